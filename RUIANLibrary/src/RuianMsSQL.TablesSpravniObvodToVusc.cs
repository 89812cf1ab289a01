/*
 * Copies the parsed feature lists for SpravniObvod, Stat, StavebniObjekt, Ulice and Vusc into SQL
 * Server tables, with one private method per target table. Each method takes the same path: it
 * logs the start, builds a list of COLUMN_DEFINITION entries that pair a database column with a
 * type, a size, a fixed string value and a dotted property path, takes the matching list from
 * Ruian.ruianXML, and hands both to Write2Table with the open connection. The table name comes
 * from the running method's own name, so each method name must stay equal to its table name. Every
 * method turns the bPuvodObec flag into the PUVOD column value. The StavebniObjekt point method
 * also fills two dependent tables from the same feature list after its main write.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Reflection;
using RUIANLibrary.Properties;

namespace RUIANLibrary
{
    internal partial class RuianMsSQL : IDisposable
    {
        #region Storing to database of exchangefile

        /// <summary>
        /// Stores data to database for file VYM_SpravniObvod.xml
        /// </summary>
        private bool RN_SPRAVNI_OBVOD_P(SqlConnection connection, bool bPuvodObec)
        {
            // The log entry uses the method name, which doubles as the table name below. In each
            // COLUMN_DEFINITION the fourth argument is a fixed string value and the fifth a dotted
            // path such as Geometrie.Hranice.MultiSurface or Obec.Kod; FID, AREA and ZMENA_GRAFIKY
            // carry only a fixed value, and the other rows carry only a path. PUVOD turns the flag
            // into text: bPuvodObec true gives "1", false gives "0", and that one value is built
            // once for the whole call. The features come from featuresSpravniObvod, and the
            // geometry is the boundary surface.
            Ruian.log.WriteToLog(Resources.STR_STORING2DB, MethodBase.GetCurrentMethod().Name, Log.LOG_TYPE.INFO);

            //define columns and their values for insert into database
            List<COLUMN_DEFINITION> lstColumns = new List<COLUMN_DEFINITION>()
                {
                    new COLUMN_DEFINITION("FID",              COLUMN_TYPE.BIGINT,              10,   "0",  null),
                    new COLUMN_DEFINITION("GEOM",             COLUMN_TYPE.GEOM,                0,    null, "Geometrie.Hranice.MultiSurface"),
                    new COLUMN_DEFINITION("AREA",             COLUMN_TYPE.DECIMAL,             20,   "0",  null),
                    new COLUMN_DEFINITION("ID_TRANS_RUIAN",   COLUMN_TYPE.BIGINT,              18,   null, "IdTransakce"),
                    new COLUMN_DEFINITION("KOD",              COLUMN_TYPE.SMALLINT,            3,    null, "Kod"),
                    new COLUMN_DEFINITION("NAZEV",            COLUMN_TYPE.STRING,              32,   null, "Nazev"),
                    new COLUMN_DEFINITION("NESPRAVNY",        COLUMN_TYPE.CHAR_BOOL_A_NULL,    1,    null, "Nespravny"),
                    new COLUMN_DEFINITION("NZ_ID_GLOBALNI",   COLUMN_TYPE.BIGINT,              18,   null, "GlobalniIdNavrhuZmeny"),
                    new COLUMN_DEFINITION("OBEC_KOD",         COLUMN_TYPE.INT,                 6,    null, "Obec.Kod"),
                    new COLUMN_DEFINITION("PLATI_OD",         COLUMN_TYPE.DATE,                1,    null, "PlatiOd"),
                    new COLUMN_DEFINITION("SPRAVNI_MOMC_KOD", COLUMN_TYPE.INT,                 6,    null, "SpravniMomcKod"),
                    new COLUMN_DEFINITION("ZMENA_GRAFIKY",    COLUMN_TYPE.CHAR,                1,    "N",  null),
                    new COLUMN_DEFINITION("PUVOD",            COLUMN_TYPE.SMALLINT,            1,    (bPuvodObec? "1": "0"),  null)
                };
            //instance for iteration of features in objects model
            List<SpravniObvodGMLType> lstFeatures = Ruian.ruianXML.featuresSpravniObvod;
            //table name in database
            string sTableName = MethodBase.GetCurrentMethod().Name;
            //storing to the table RN_SPRAVNI_OBVOD_P
            if (!Write2Table(connection, sTableName, ref lstColumns, lstFeatures, true)) return false;

            // Write2Table rethrows on failure, so reaching this line means the table write
            // succeeded.
            return true;
        }

        /// <summary>
        /// Stores data to database for files VYM_Stat_DOD_B.xml and VYM_Stat_AKT_B.xml
        /// </summary>
        private bool RN_STAT_B(SqlConnection connection, bool bPuvodObec)
        {
            // Writes the Stat features as point rows: GEOM reads Geometrie.DefinicniBod.Point, and
            // ORIENTATION, Z and QUALITY have no path and are fixed at "90", "0" and "1".
            // RN_STAT_P reads the same featuresStat list, so one Stat feature can give both a
            // point row here and a boundary row there. The two column lists must be kept in step
            // when a shared attribute such as NUTS_LAU or KOD is added or resized. Because
            // sTableName comes from MethodBase.GetCurrentMethod().Name, renaming this method
            // changes the target table to RN_STAT_B's new name.
            Ruian.log.WriteToLog(Resources.STR_STORING2DB, MethodBase.GetCurrentMethod().Name, Log.LOG_TYPE.INFO);
            //define columns and their values for insert into database
            List<COLUMN_DEFINITION> lstColumns = new List<COLUMN_DEFINITION>()
                {
                    new COLUMN_DEFINITION("FID",            COLUMN_TYPE.BIGINT,              10,   "0",  null),
                    new COLUMN_DEFINITION("GEOM",           COLUMN_TYPE.GEOM,                0,    null, "Geometrie.DefinicniBod.Point"),
                    new COLUMN_DEFINITION("ORIENTATION",    COLUMN_TYPE.DECIMAL,             6,    "90", null),
                    new COLUMN_DEFINITION("Z",              COLUMN_TYPE.DECIMAL,             20,   "0",  null),
                    new COLUMN_DEFINITION("QUALITY",        COLUMN_TYPE.BIGINT,              10,   "1",  null),
                    new COLUMN_DEFINITION("ID_TRANS_RUIAN", COLUMN_TYPE.BIGINT,              18,   null, "IdTransakce"),
                    new COLUMN_DEFINITION("KOD",            COLUMN_TYPE.SMALLINT,            9,    null, "Kod"),
                    new COLUMN_DEFINITION("NAZEV",          COLUMN_TYPE.STRING,              32,   null, "Nazev"),
                    new COLUMN_DEFINITION("NESPRAVNY",      COLUMN_TYPE.CHAR_BOOL_A_NULL,    1,    null, "Nespravny"),
                    new COLUMN_DEFINITION("NUTS_LAU",       COLUMN_TYPE.STRING,              6,    null, "NutsLau"),
                    new COLUMN_DEFINITION("NZ_ID_GLOBALNI", COLUMN_TYPE.BIGINT,              18,   null, "GlobalniIdNavrhuZmeny"),
                    new COLUMN_DEFINITION("PLATI_OD",       COLUMN_TYPE.DATE,                1,    null, "PlatiOd"),
                    new COLUMN_DEFINITION("ZMENA_GRAFIKY",  COLUMN_TYPE.CHAR,                1,    "N",  null),
                    new COLUMN_DEFINITION("PUVOD",          COLUMN_TYPE.SMALLINT,            1,    (bPuvodObec? "1": "0"),  null)
                };
            //instance for iteration of features in objects model
            List<StatGMLType> lstFeatures = Ruian.ruianXML.featuresStat;
            //table name in database
            string sTableName = MethodBase.GetCurrentMethod().Name;
            //storing to the table RN_STAT_B
            if (!Write2Table(connection, sTableName, ref lstColumns, lstFeatures, true)) return false;

            // This line runs only when Write2Table returned true, because a false result has
            // already left the method with false. The bool a caller sees is therefore the result
            // of this single table write.
            return true;
        }

        /// <summary>
        /// Stores data to database for files VYM_Stat_DOD_P.xml and VYM_Stat_AKT_P.xml
        /// </summary>
        private bool RN_STAT_P(SqlConnection connection, bool bPuvodObec)
        {
            // Uses the same featuresStat list as RN_STAT_B but takes GEOM from
            // Geometrie.Hranice.MultiSurface. The single AREA column, fixed at "0", replaces the
            // three point columns ORIENTATION, Z and QUALITY. The attribute columns from
            // ID_TRANS_RUIAN to PUVOD match the point list one for one, including the KOD size of
            // 9 and NUTS_LAU with size 6. If the flag is false, PUVOD is written as "0" for this
            // call.
            Ruian.log.WriteToLog(Resources.STR_STORING2DB, MethodBase.GetCurrentMethod().Name, Log.LOG_TYPE.INFO);

            //define columns and their values for insert into database
            List<COLUMN_DEFINITION> lstColumns = new List<COLUMN_DEFINITION>()
                {
                    new COLUMN_DEFINITION("FID",            COLUMN_TYPE.BIGINT,              10,   "0",  null),
                    new COLUMN_DEFINITION("GEOM",           COLUMN_TYPE.GEOM,                0,    null, "Geometrie.Hranice.MultiSurface"),
                    new COLUMN_DEFINITION("AREA",           COLUMN_TYPE.DECIMAL,             20,   "0",  null),
                    new COLUMN_DEFINITION("ID_TRANS_RUIAN", COLUMN_TYPE.BIGINT,              18,   null, "IdTransakce"),
                    new COLUMN_DEFINITION("KOD",            COLUMN_TYPE.SMALLINT,            9,    null, "Kod"),
                    new COLUMN_DEFINITION("NAZEV",          COLUMN_TYPE.STRING,              32,   null, "Nazev"),
                    new COLUMN_DEFINITION("NESPRAVNY",      COLUMN_TYPE.CHAR_BOOL_A_NULL,    1,    null, "Nespravny"),
                    new COLUMN_DEFINITION("NUTS_LAU",       COLUMN_TYPE.STRING,              6,    null, "NutsLau"),
                    new COLUMN_DEFINITION("NZ_ID_GLOBALNI", COLUMN_TYPE.BIGINT,              18,   null, "GlobalniIdNavrhuZmeny"),
                    new COLUMN_DEFINITION("PLATI_OD",       COLUMN_TYPE.DATE,                1,    null, "PlatiOd"),
                    new COLUMN_DEFINITION("ZMENA_GRAFIKY",  COLUMN_TYPE.CHAR,                1,    "N",  null),
                    new COLUMN_DEFINITION("PUVOD",          COLUMN_TYPE.SMALLINT,            1,    (bPuvodObec? "1": "0"),  null)
                };
            //instance for iteration of features in objects model
            List<StatGMLType> lstFeatures = Ruian.ruianXML.featuresStat;
            //table name in database
            string sTableName = MethodBase.GetCurrentMethod().Name;
            //storing to the table RN_STAT_P
            if (!Write2Table(connection, sTableName, ref lstColumns, lstFeatures, true)) return false;
            
            // The method ends here with true only after a successful boundary table write. An
            // earlier false from Write2Table has already returned false, and nothing else in this
            // method can change the outcome.
            return true;
        }

        /// <summary>
        /// Stores data to database for files VYM_StavebniObjekt_DOD_B.xml and VYM_StavebniObjekt_AKT_B.xml
        /// </summary>
        private bool RN_STAVEBNI_OBJEKT_B(SqlConnection connection, bool bPuvodObec)
        {
            // This is the longest list, for featuresStavebniObjekt as points. BUDOVA_ID and
            // COBCE_KOD are the only rows that carry both a fixed value "1" and a path, so
            // Write2Table decides which of the two reaches the column. PRIPOJ_EL_ENERGIE carries
            // neither a value nor a path. ZMENA_DETAILU and ZMENA_GRAFIKY are fixed at "N". The
            // same list in RN_STAVEBNI_OBJEKT_P differs only in its geometry columns and in
            // MOMC_KOD, which has size 6 here and 8 there, so edits to shared attributes must be
            // made in both methods.
            Ruian.log.WriteToLog(Resources.STR_STORING2DB, MethodBase.GetCurrentMethod().Name, Log.LOG_TYPE.INFO);

            //define columns and their values for insert into database
            List<COLUMN_DEFINITION> lstColumns = new List<COLUMN_DEFINITION>()
                {
                    new COLUMN_DEFINITION("FID",                      COLUMN_TYPE.BIGINT,              10,  "0",  null),
                    new COLUMN_DEFINITION("GEOM",                     COLUMN_TYPE.GEOM,                0,   null, "Geometrie.DefinicniBod.Point"),
                    new COLUMN_DEFINITION("ORIENTATION",              COLUMN_TYPE.DECIMAL,             6,   "90", null),
                    new COLUMN_DEFINITION("Z",                        COLUMN_TYPE.DECIMAL,             20,  "0",  null),
                    new COLUMN_DEFINITION("QUALITY",                  COLUMN_TYPE.BIGINT,              10,  "1",  null),
                    new COLUMN_DEFINITION("BUDOVA_ID",                COLUMN_TYPE.BIGINT,              18,  "1",  "IsknBudovaId"),
                    new COLUMN_DEFINITION("COBCE_KOD",                COLUMN_TYPE.INT,                 6,   "1",  "CastObce.Kod"),
                    new COLUMN_DEFINITION("DOKONCENI",                COLUMN_TYPE.DATE,                1,   null, "Dokonceni"),
                    new COLUMN_DEFINITION("DRUH_KONSTRUKCE_KOD",      COLUMN_TYPE.SMALLINT,            4,   null, "DruhKonstrukceKod"),
                    new COLUMN_DEFINITION("ID_TRANS_RUIAN",           COLUMN_TYPE.BIGINT,              18,  null, "IdTransakce"),
                    new COLUMN_DEFINITION("IDENTIFIKACNI_PARCELA_ID", COLUMN_TYPE.BIGINT,              18,  null, "IdentifikacniParcela.Id"),
                    new COLUMN_DEFINITION("JE_VYTAH_KOD",             COLUMN_TYPE.SMALLINT,            4,   null, "VybaveniVytahemKod"),
                    new COLUMN_DEFINITION("KOD",                      COLUMN_TYPE.INT,                 9,   null, "Kod"),
                    new COLUMN_DEFINITION("MOMC_KOD",                 COLUMN_TYPE.INT,                 6,   null, "Momc.Kod"),
                    new COLUMN_DEFINITION("NESPRAVNY",                COLUMN_TYPE.CHAR_BOOL_A_NULL,    1,   null, "Nespravny"),
                    new COLUMN_DEFINITION("NZ_ID_GLOBALNI",           COLUMN_TYPE.BIGINT,              18,  null, "GlobalniIdNavrhuZmeny"),
                    new COLUMN_DEFINITION("OBESTAVENY_PROSTOR",       COLUMN_TYPE.INT,                 8,   null, "ObestavenyProstor"),
                    new COLUMN_DEFINITION("PLATI_OD",                 COLUMN_TYPE.DATE,                1,   null, "PlatiOd"),
                    new COLUMN_DEFINITION("POCET_BYTU",               COLUMN_TYPE.SMALLINT,            4,   null, "PocetBytu"),
                    new COLUMN_DEFINITION("POCET_PODLAZI",            COLUMN_TYPE.SMALLINT,            4,   null, "PocetPodlazi"),
                    new COLUMN_DEFINITION("PODLAHOVA_PLOCHA",         COLUMN_TYPE.INT,                 6,   null, "PodlahovaPlocha"),
                    new COLUMN_DEFINITION("PRIPOJ_EL_ENERGIE",        COLUMN_TYPE.STRING,              1,   null, null),
                    new COLUMN_DEFINITION("PRIPOJ_KANAL_SIT_KOD",     COLUMN_TYPE.SMALLINT,            1,   null, "PripojeniKanalizaceKod"),
                    new COLUMN_DEFINITION("PRIPOJ_PLYN_KOD",          COLUMN_TYPE.SMALLINT,            4,   null, "PripojeniPlynKod"),
                    new COLUMN_DEFINITION("PRIPOJ_VODOVOD_KOD",       COLUMN_TYPE.SMALLINT,            4,   null, "PripojeniVodovodKod"),
                    new COLUMN_DEFINITION("TYP_KOD",                  COLUMN_TYPE.SMALLINT,            1,   null, "TypStavebnihoObjektuKod"),
                    new COLUMN_DEFINITION("ZASTAVENA_PLOCHA",         COLUMN_TYPE.INT,                 6,   null, "ZastavenaPlocha"),
                    new COLUMN_DEFINITION("ZMENA_DETAILU",            COLUMN_TYPE.CHAR,                1,   "N",  null),
                    new COLUMN_DEFINITION("ZMENA_GRAFIKY",            COLUMN_TYPE.CHAR,                1,   "N",  null),
                    new COLUMN_DEFINITION("ZPUSOB_VYTAPENI_KOD",      COLUMN_TYPE.SMALLINT,            4,   null, "ZpusobVytapeniKod"),
                    new COLUMN_DEFINITION("ZPUSOB_VYUZITI_KOD",       COLUMN_TYPE.SMALLINT,            4,   null, "ZpusobVyuzitiKod"),
                    new COLUMN_DEFINITION("PUVOD",                    COLUMN_TYPE.SMALLINT,            1,   (bPuvodObec? "1": "0"),  null)
                };
            //instance for iteration of features in objects model
            List<StavebniObjektGMLType> lstFeatures = Ruian.ruianXML.featuresStavebniObjekt;
            //table name in database
            string sTableName = MethodBase.GetCurrentMethod().Name;
            //storing to the table RN_STAVEBNI_OBJEKT_B
            if (!Write2Table(connection, sTableName, ref lstColumns, lstFeatures, true)) return false;

            //storing to the table RN_ZPUSOB_OCHRANY_OBJEKTU
            RN_ZPUSOB_OCHRANY_OBJEKTU(connection, bPuvodObec, lstFeatures);

            //storing to the table RN_DETAILNI_TEA
            RN_DETAILNI_TEA(connection, bPuvodObec, lstFeatures);

            // This line runs only after the main RN_STAVEBNI_OBJEKT_B write returned true, because
            // a false result returns before the dependent calls. RN_ZPUSOB_OCHRANY_OBJEKTU and
            // RN_DETAILNI_TEA therefore run in that order, only after the main table is stored,
            // and both receive the same lstFeatures and flag. Whatever those two calls produce
            // does not change the true returned here.
            return true;
        }

        /// <summary>
        /// Stores data to database for files VYM_StavebniObjekt_DOD_P.xml and VYM_StavebniObjekt_AKT_P.xml
        /// </summary>
        private bool RN_STAVEBNI_OBJEKT_P(SqlConnection connection, bool bPuvodObec)
        {
            // This is the boundary form of the StavebniObjekt table. It reads the same
            // featuresStavebniObjekt list as the point method, takes GEOM from
            // Geometrie.Hranice.MultiSurface, and puts AREA "0" in place of ORIENTATION, Z and
            // QUALITY. Unlike RN_STAVEBNI_OBJEKT_B, it does not call RN_ZPUSOB_OCHRANY_OBJEKTU or
            // RN_DETAILNI_TEA, so running only this method leaves those two tables unwritten.
            // BUDOVA_ID and COBCE_KOD again carry both a fixed "1" and a path.
            Ruian.log.WriteToLog(Resources.STR_STORING2DB, MethodBase.GetCurrentMethod().Name, Log.LOG_TYPE.INFO);

            //define columns and their values for insert into database
            List<COLUMN_DEFINITION> lstColumns = new List<COLUMN_DEFINITION>()
                {
                    new COLUMN_DEFINITION("FID",                      COLUMN_TYPE.BIGINT,              10,  "0",  null),
                    new COLUMN_DEFINITION("GEOM",                     COLUMN_TYPE.GEOM,                0,   null, "Geometrie.Hranice.MultiSurface"),
                    new COLUMN_DEFINITION("AREA",                     COLUMN_TYPE.DECIMAL,             20,  "0",  null),
                    new COLUMN_DEFINITION("BUDOVA_ID",                COLUMN_TYPE.BIGINT,              18,  "1",  "IsknBudovaId"),
                    new COLUMN_DEFINITION("COBCE_KOD",                COLUMN_TYPE.INT,                 6,   "1",  "CastObce.Kod"),
                    new COLUMN_DEFINITION("DOKONCENI",                COLUMN_TYPE.DATE,                1,   null, "Dokonceni"),
                    new COLUMN_DEFINITION("DRUH_KONSTRUKCE_KOD",      COLUMN_TYPE.SMALLINT,            4,   null, "DruhKonstrukceKod"),
                    new COLUMN_DEFINITION("ID_TRANS_RUIAN",           COLUMN_TYPE.BIGINT,              18,  null, "IdTransakce"),
                    new COLUMN_DEFINITION("IDENTIFIKACNI_PARCELA_ID", COLUMN_TYPE.BIGINT,              18,  null, "IdentifikacniParcela.Id"),
                    new COLUMN_DEFINITION("JE_VYTAH_KOD",             COLUMN_TYPE.SMALLINT,            4,   null, "VybaveniVytahemKod"),
                    new COLUMN_DEFINITION("KOD",                      COLUMN_TYPE.INT,                 9,   null, "Kod"),
                    new COLUMN_DEFINITION("MOMC_KOD",                 COLUMN_TYPE.INT,                 8,   null, "Momc.Kod"),
                    new COLUMN_DEFINITION("NESPRAVNY",                COLUMN_TYPE.CHAR_BOOL_A_NULL,    1,   null, "Nespravny"),
                    new COLUMN_DEFINITION("NZ_ID_GLOBALNI",           COLUMN_TYPE.BIGINT,              18,  null, "GlobalniIdNavrhuZmeny"),
                    new COLUMN_DEFINITION("OBESTAVENY_PROSTOR",       COLUMN_TYPE.INT,                 8,   null, "ObestavenyProstor"),
                    new COLUMN_DEFINITION("PLATI_OD",                 COLUMN_TYPE.DATE,                1,   null, "PlatiOd"),
                    new COLUMN_DEFINITION("POCET_BYTU",               COLUMN_TYPE.SMALLINT,            4,   null, "PocetBytu"),
                    new COLUMN_DEFINITION("POCET_PODLAZI",            COLUMN_TYPE.SMALLINT,            4,   null, "PocetPodlazi"),
                    new COLUMN_DEFINITION("PODLAHOVA_PLOCHA",         COLUMN_TYPE.INT,                 6,   null, "PodlahovaPlocha"),
                    new COLUMN_DEFINITION("PRIPOJ_EL_ENERGIE",        COLUMN_TYPE.STRING,              1,   null, null),
                    new COLUMN_DEFINITION("PRIPOJ_KANAL_SIT_KOD",     COLUMN_TYPE.SMALLINT,            1,   null, "PripojeniKanalizaceKod"),
                    new COLUMN_DEFINITION("PRIPOJ_PLYN_KOD",          COLUMN_TYPE.SMALLINT,            4,   null, "PripojeniPlynKod"),
                    new COLUMN_DEFINITION("PRIPOJ_VODOVOD_KOD",       COLUMN_TYPE.SMALLINT,            4,   null, "PripojeniVodovodKod"),
                    new COLUMN_DEFINITION("TYP_KOD",                  COLUMN_TYPE.SMALLINT,            1,   null, "TypStavebnihoObjektuKod"),
                    new COLUMN_DEFINITION("ZASTAVENA_PLOCHA",         COLUMN_TYPE.INT,                 6,   null, "ZastavenaPlocha"),
                    new COLUMN_DEFINITION("ZMENA_DETAILU",            COLUMN_TYPE.CHAR,                1,   "N",  null),
                    new COLUMN_DEFINITION("ZMENA_GRAFIKY",            COLUMN_TYPE.CHAR,                1,   "N",  null),
                    new COLUMN_DEFINITION("ZPUSOB_VYTAPENI_KOD",      COLUMN_TYPE.SMALLINT,            4,   null, "ZpusobVytapeniKod"),
                    new COLUMN_DEFINITION("ZPUSOB_VYUZITI_KOD",       COLUMN_TYPE.SMALLINT,            4,   null, "ZpusobVyuzitiKod"),
                    new COLUMN_DEFINITION("PUVOD",                    COLUMN_TYPE.SMALLINT,            1,   (bPuvodObec? "1": "0"),  null)
                };
            //instance for iteration of features in objects model
            List<StavebniObjektGMLType> lstFeatures = Ruian.ruianXML.featuresStavebniObjekt;
            //table name in database
            string sTableName = MethodBase.GetCurrentMethod().Name;
            //storing to the table RN_STAVEBNI_OBJEKT_P
            if (!Write2Table(connection, sTableName, ref lstColumns, lstFeatures, true)) return false;

            // Returns true once the single boundary table write has succeeded. No dependent tables
            // are written on this path, so nothing after Write2Table can fail.
            return true;
        }

        /// <summary>
        /// Stores data to database for files VYM_Ulice_DOD_L.xml and VYM_Ulice_AKT_L.xml
        /// </summary>
        private bool RN_ULICE_L(SqlConnection connection, bool bPuvodObec)
        {
            // Writes street features from featuresUlice as lines. GEOM reads
            // Geometrie.DefinicniCara.MultiCurve, and LENGTH, fixed at "0", takes the place that
            // AREA has in the boundary lists. KOD is an INT of size 7 and OBEC_KOD follows the
            // Obec.Kod path. This is the only method here for that list, so no second column list
            // has to be kept in step with it. For example, a call with bPuvodObec true stores
            // PUVOD "1" in the RN_ULICE_L table.
            Ruian.log.WriteToLog(Resources.STR_STORING2DB, MethodBase.GetCurrentMethod().Name, Log.LOG_TYPE.INFO);

            //define columns and their values for insert into database
            List<COLUMN_DEFINITION> lstColumns = new List<COLUMN_DEFINITION>()
                {
                    new COLUMN_DEFINITION("FID",                COLUMN_TYPE.BIGINT,              10,  "0",  null),
                    new COLUMN_DEFINITION("GEOM",               COLUMN_TYPE.GEOM,                0,   null, "Geometrie.DefinicniCara.MultiCurve"),
                    new COLUMN_DEFINITION("LENGTH",             COLUMN_TYPE.DECIMAL,             20,  "0",  null),
                    new COLUMN_DEFINITION("ID_TRANS_RUIAN",     COLUMN_TYPE.BIGINT,              18,  null, "IdTransakce"),
                    new COLUMN_DEFINITION("KOD",                COLUMN_TYPE.INT,                 7,   null, "Kod"),
                    new COLUMN_DEFINITION("NAZEV",              COLUMN_TYPE.STRING,              32,  null, "Nazev"),
                    new COLUMN_DEFINITION("NESPRAVNY",          COLUMN_TYPE.CHAR_BOOL_A_NULL,    1,   null, "Nespravny"),
                    new COLUMN_DEFINITION("NZ_ID_GLOBALNI",     COLUMN_TYPE.BIGINT,              18,  null, "GlobalniIdNavrhuZmeny"),
                    new COLUMN_DEFINITION("OBEC_KOD",           COLUMN_TYPE.INT,                 6,   null, "Obec.Kod"),
                    new COLUMN_DEFINITION("PLATI_OD",           COLUMN_TYPE.DATE,                1,   null, "PlatiOd"),
                    new COLUMN_DEFINITION("ZMENA_GRAFIKY",      COLUMN_TYPE.CHAR,                1,   "N",  null),
                    new COLUMN_DEFINITION("PUVOD",              COLUMN_TYPE.SMALLINT,            1,   (bPuvodObec? "1": "0"),  null)
                };
            //instance for iteration of features in objects model
            List<UliceGMLType> lstFeatures = Ruian.ruianXML.featuresUlice;
            //table name in database
            string sTableName = MethodBase.GetCurrentMethod().Name;
            //storing to the table RN_ULICE_L
            if (!Write2Table(connection, sTableName, ref lstColumns, lstFeatures, true)) return false;

            // Reaching this line means Write2Table returned true for RN_ULICE_L. The false case
            // has already returned false above.
            return true;
        }

        /// <summary>
        /// Stores data to database for files VYM_VUSC_DOD_B.xml and VYM_VUSC_AKT_B.xml
        /// </summary>
        private bool RN_VUSC_B(SqlConnection connection, bool bPuvodObec)
        {
            // Writes featuresVusc as point rows with the same fixed ORIENTATION "90", Z "0" and
            // QUALITY "1" as the other point tables. REGSOUDR_KOD follows the
            // RegionSoudrznosti.Kod path, and KOD here is a SMALLINT of size 3. RN_VUSC_P reads
            // the same featuresVusc list and repeats every attribute column, so a change to
            // REGSOUDR_KOD or NUTS_LAU must be made in both methods.
            Ruian.log.WriteToLog(Resources.STR_STORING2DB, MethodBase.GetCurrentMethod().Name, Log.LOG_TYPE.INFO);

            //define columns and their values for insert into database
            List<COLUMN_DEFINITION> lstColumns = new List<COLUMN_DEFINITION>()
                {
                    new COLUMN_DEFINITION("FID",                COLUMN_TYPE.BIGINT,              10,  "0",  null),
                    new COLUMN_DEFINITION("GEOM",               COLUMN_TYPE.GEOM,                0,   null, "Geometrie.DefinicniBod.Point"),
                    new COLUMN_DEFINITION("ORIENTATION",        COLUMN_TYPE.DECIMAL,             6,   "90", null),
                    new COLUMN_DEFINITION("Z",                  COLUMN_TYPE.DECIMAL,             20,  "0",  null),
                    new COLUMN_DEFINITION("QUALITY",            COLUMN_TYPE.BIGINT,              10,  "1",  null),
                    new COLUMN_DEFINITION("ID_TRANS_RUIAN",     COLUMN_TYPE.BIGINT,              18,  null, "IdTransakce"),
                    new COLUMN_DEFINITION("KOD",                COLUMN_TYPE.SMALLINT,            3,   null, "Kod"),
                    new COLUMN_DEFINITION("NAZEV",              COLUMN_TYPE.STRING,              32,  null, "Nazev"),
                    new COLUMN_DEFINITION("NESPRAVNY",          COLUMN_TYPE.CHAR_BOOL_A_NULL,    1,   null, "Nespravny"),
                    new COLUMN_DEFINITION("NUTS_LAU",           COLUMN_TYPE.STRING,              6,   null, "NutsLau"),
                    new COLUMN_DEFINITION("NZ_ID_GLOBALNI",     COLUMN_TYPE.BIGINT,              18,  null, "GlobalniIdNavrhuZmeny"),
                    new COLUMN_DEFINITION("PLATI_OD",           COLUMN_TYPE.DATE,                1,   null, "PlatiOd"),
                    new COLUMN_DEFINITION("REGSOUDR_KOD",       COLUMN_TYPE.SMALLINT,            3,   null, "RegionSoudrznosti.Kod"),
                    new COLUMN_DEFINITION("ZMENA_GRAFIKY",      COLUMN_TYPE.CHAR,                1,   "N",  null),
                    new COLUMN_DEFINITION("PUVOD",              COLUMN_TYPE.SMALLINT,            1,   (bPuvodObec? "1": "0"),  null)
                };
            //instance for iteration of features in objects model
            List<VuscGMLType> lstFeatures = Ruian.ruianXML.featuresVusc;
            //table name in database
            string sTableName = MethodBase.GetCurrentMethod().Name;
            //storing to the table RN_VUSC_B
            if (!Write2Table(connection, sTableName, ref lstColumns, lstFeatures, true)) return false;

            // Returns true only when the point table write succeeded. A false from Write2Table has
            // already ended the method with false.
            return true;
        }

       /// <summary>
        /// Stores data to database for files VYM_VUSC_DOD_P.xml and VYM_VUSC_AKT_P.xml
        /// </summary>
        private bool RN_VUSC_P(SqlConnection connection, bool bPuvodObec)
        {
            // This is the boundary counterpart of RN_VUSC_B over the same featuresVusc list. GEOM
            // comes from Geometrie.Hranice.MultiSurface, and AREA "0" replaces the three point
            // columns. The remaining columns, including REGSOUDR_KOD and NUTS_LAU, keep the same
            // order, types and sizes as the point list. As in every method here, the table name is
            // the method name, so RN_VUSC_P is the table written.
            Ruian.log.WriteToLog(Resources.STR_STORING2DB, MethodBase.GetCurrentMethod().Name, Log.LOG_TYPE.INFO);

            //define columns and their values for insert into database
            List<COLUMN_DEFINITION> lstColumns = new List<COLUMN_DEFINITION>()
                {
                    new COLUMN_DEFINITION("FID",                COLUMN_TYPE.BIGINT,              10,  "0",  null),
                    new COLUMN_DEFINITION("GEOM",               COLUMN_TYPE.GEOM,                0,   null, "Geometrie.Hranice.MultiSurface"),
                    new COLUMN_DEFINITION("AREA",               COLUMN_TYPE.DECIMAL,             20,  "0",  null),
                    new COLUMN_DEFINITION("ID_TRANS_RUIAN",     COLUMN_TYPE.BIGINT,              18,  null, "IdTransakce"),
                    new COLUMN_DEFINITION("KOD",                COLUMN_TYPE.SMALLINT,            3,   null, "Kod"),
                    new COLUMN_DEFINITION("NAZEV",              COLUMN_TYPE.STRING,              32,  null, "Nazev"),
                    new COLUMN_DEFINITION("NESPRAVNY",          COLUMN_TYPE.CHAR_BOOL_A_NULL,    1,   null, "Nespravny"),
                    new COLUMN_DEFINITION("NUTS_LAU",           COLUMN_TYPE.STRING,              6,   null, "NutsLau"),
                    new COLUMN_DEFINITION("NZ_ID_GLOBALNI",     COLUMN_TYPE.BIGINT,              18,  null, "GlobalniIdNavrhuZmeny"),
                    new COLUMN_DEFINITION("PLATI_OD",           COLUMN_TYPE.DATE,                1,   null, "PlatiOd"),
                    new COLUMN_DEFINITION("REGSOUDR_KOD",       COLUMN_TYPE.SMALLINT,            3,   null, "RegionSoudrznosti.Kod"),
                    new COLUMN_DEFINITION("ZMENA_GRAFIKY",      COLUMN_TYPE.CHAR,                1,   "N",  null),
                    new COLUMN_DEFINITION("PUVOD",              COLUMN_TYPE.SMALLINT,            1,   (bPuvodObec? "1": "0"),  null)
                };
            //instance for iteration of features in objects model
            List<VuscGMLType> lstFeatures = Ruian.ruianXML.featuresVusc;
            //table name in database
            string sTableName = MethodBase.GetCurrentMethod().Name;
            //storing to the table RN_VUSC_P
            if (!Write2Table(connection, sTableName, ref lstColumns, lstFeatures, true)) return false;

            // The last table method returns true after a successful boundary write and false
            // earlier otherwise. A caller running several of these methods in a row can check each
            // result before going on to the next.
            return true;
        }
        #endregion
    }
}
