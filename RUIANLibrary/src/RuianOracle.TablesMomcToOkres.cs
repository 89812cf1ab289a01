/*
 * Seven private methods of the partial RuianOracle class each store one kind of parsed feature
 * into its own Oracle table, and all of them follow the same three steps. Each logs an
 * informational entry, builds a fresh list of column definitions, and passes that list with a
 * feature list from Ruian.ruianXML to Write2Table, whose boolean result it returns. Point variants
 * (suffix _B) and polygon variants (suffix _P) for the same feature read the same feature list.
 * They differ only in their geometry path and in the extra columns placed after GEOM. The
 * bPuvodObec flag only changes the fixed value of the PUVOD column, so no state is kept between
 * calls.
 */
using Oracle.DataAccess.Client;
using System;
using System.Collections.Generic;


namespace RUIANLibrary
{
    /// <summary>
    /// Zpracování dat do databáze ORACLE
    /// </summary>
    partial class RuianOracle : IDisposable
    {
        /// <summary>
        /// Transakce do tabulky obojetne momc
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="bPuvodObec">TRUE-inicializace tabulky s daty puvodniho obojetneho momc</param>
        /// <returns></returns>
        private bool RN_MOMC_B(OracleConnection connection, bool bPuvodObec)
        {
            // The log entry is written before any column or data work, so it appears even when
            // Write2Table later fails. Reflection supplies the method name, which here is
            // "RN_MOMC_B".
            Ruian.log.WriteToLog(Properties.Resources.STR_STORING2DB, System.Reflection.MethodBase.GetCurrentMethod().Name, Log.LOG_TYPE.INFO);

            // In every entry of this list, the fourth argument holds a fixed text (such as "0",
            // "90" or "N") and the fifth holds a dotted path into the feature (such as
            // "Obec.Kod"). No entry sets both of them, and the MLUV_CHAR_PAD_2 to MLUV_CHAR_PAD_7
            // entries and POU_KOD set neither. The geometry comes from the definition point, and
            // the point-only columns ORIENTATION, Z and QUALITY follow it with the fixed texts
            // "90", "0" and "1". PUVOD is the only entry that depends on the parameter: true gives
            // "1" and false gives "0".
            List<COLUMN_DEFINITION> listCOLUMN_DEFINITION = new List<COLUMN_DEFINITION>
            {
                new COLUMN_DEFINITION("FID",                COLUMN_TYPE.NUMBER, 10,  "0", null),
                new COLUMN_DEFINITION("GEOM",               COLUMN_TYPE.GEOM,    0, null, "Geometrie.DefinicniBod.Point"),
                new COLUMN_DEFINITION("ORIENTATION",        COLUMN_TYPE.NUMBER,  6, "90", null),
                new COLUMN_DEFINITION("Z",                  COLUMN_TYPE.NUMBER, 20, "0" , null),
                new COLUMN_DEFINITION("QUALITY",            COLUMN_TYPE.NUMBER, 10, "1" , null),
                new COLUMN_DEFINITION("ID_TRANS_RUIAN",     COLUMN_TYPE.NUMBER, 18, null, "IdTransakce"),
                new COLUMN_DEFINITION("KOD",                COLUMN_TYPE.NUMBER,  6, null, "Kod"),
                new COLUMN_DEFINITION("MLUV_CHAR_PAD_2",    COLUMN_TYPE.STRING, 48, null, null),                
                new COLUMN_DEFINITION("MLUV_CHAR_PAD_3",    COLUMN_TYPE.STRING, 48, null, null),
                new COLUMN_DEFINITION("MLUV_CHAR_PAD_4",    COLUMN_TYPE.STRING, 48, null, null),
                new COLUMN_DEFINITION("MLUV_CHAR_PAD_5",    COLUMN_TYPE.STRING, 48, null, null),
                new COLUMN_DEFINITION("MLUV_CHAR_PAD_6",    COLUMN_TYPE.STRING, 48, null, null),
                new COLUMN_DEFINITION("MLUV_CHAR_PAD_7",    COLUMN_TYPE.STRING, 48, null, null),
                new COLUMN_DEFINITION("MOP_KOD",            COLUMN_TYPE.NUMBER,  3, null, "Mop.Kod"),
                new COLUMN_DEFINITION("NAZEV",              COLUMN_TYPE.STRING, 48, null, "Nazev"),
                new COLUMN_DEFINITION("NESPRAVNY",          COLUMN_TYPE.CHAR_BOOL_A_NULL, 1, null, "Nespravny"),
                new COLUMN_DEFINITION("NZ_ID_GLOBALNI",     COLUMN_TYPE.NUMBER, 18, null, "GlobalniIdNavrhuZmeny"),
                new COLUMN_DEFINITION("OBEC_KOD",           COLUMN_TYPE.NUMBER,  6, null, "Obec.Kod"),
                new COLUMN_DEFINITION("PLATI_OD",           COLUMN_TYPE.DATE,    1, null, "PlatiOd"),
                new COLUMN_DEFINITION("POU_KOD",            COLUMN_TYPE.NUMBER,  4, null, null),
                new COLUMN_DEFINITION("SPRAVOBV_KOD",       COLUMN_TYPE.NUMBER,  3, null, "SpravniObvod.Kod"),
                new COLUMN_DEFINITION("VLAJKA_OBRAZEK",     COLUMN_TYPE.BLOB,    1, null, "VlajkaObrazek"),
                new COLUMN_DEFINITION("VLAJKA_TEXT",        COLUMN_TYPE.STRING, 4000, null, "VlajkaText"),
                new COLUMN_DEFINITION("ZMENA_GRAFIKY",      COLUMN_TYPE.CHAR,    1,  "N", null),
                new COLUMN_DEFINITION("ZNAK_OBRAZEK",       COLUMN_TYPE.BLOB,    1, null, "ZnakObrazek"),
                new COLUMN_DEFINITION("ZNAK_TEXT",          COLUMN_TYPE.STRING, 4000, null, "ZnakText"),
                new COLUMN_DEFINITION("PUVOD",              COLUMN_TYPE.NUMBER,  1, bPuvodObec ? "1" : "0", null)
            };

            // The same featuresMomc list is also read by RN_MOMC_P, so the point and polygon
            // tables receive the same features and differ only in their column lists.
            List<MomcGMLType> lst = Ruian.ruianXML.featuresMomc;
            // The name is taken at run time, so renaming the method changes the string that is
            // passed to Write2Table. The same holds for every other method here.
            string sMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            // The column list is passed by ref, so Write2Table may alter or replace it. It is
            // rebuilt on every call, so no such change carries over to a later call. The last
            // argument is true in every call in this class part.
            if (!Write2Table(connection, sMethodName, ref listCOLUMN_DEFINITION, lst, true)) { return false; }
            // The result is exactly what Write2Table returned: false on its failure and true
            // otherwise, with nothing done after the write.
            return true;
        }

        /// <summary>
        /// Transakce do tabulky obojetne momc
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="bPuvodObec">TRUE-inicializace tabulky s daty puvodniho obojetneho momc</param>
        /// <returns></returns>
        private bool RN_MOMC_P(OracleConnection connection, bool bPuvodObec)
        {
            // This logs the same resource text as the point variant, but with the name
            // "RN_MOMC_P", so the two writes can be told apart in the log.
            Ruian.log.WriteToLog(Properties.Resources.STR_STORING2DB, System.Reflection.MethodBase.GetCurrentMethod().Name, Log.LOG_TYPE.INFO);

            // The columns match RN_MOMC_B except for the geometry part. GEOM reads the boundary
            // path "Geometrie.Hranice.MultiSurface" instead of the definition point. A single AREA
            // column with the fixed text "0" replaces ORIENTATION, Z and QUALITY. As in the point
            // list, POU_KOD has neither a fixed text nor a path, unlike the POU_KOD entries in the
            // OBEC lists, which read "Pou.Kod".
            List<COLUMN_DEFINITION> listCOLUMN_DEFINITION = new List<COLUMN_DEFINITION>
            {
                new COLUMN_DEFINITION("FID",                COLUMN_TYPE.NUMBER, 10,  "0", null),
                new COLUMN_DEFINITION("GEOM",               COLUMN_TYPE.GEOM,    0, null, "Geometrie.Hranice.MultiSurface"),
                new COLUMN_DEFINITION("AREA",               COLUMN_TYPE.NUMBER, 20, "0" , null),
                new COLUMN_DEFINITION("ID_TRANS_RUIAN",     COLUMN_TYPE.NUMBER, 18, null, "IdTransakce"),
                new COLUMN_DEFINITION("KOD",                COLUMN_TYPE.NUMBER,  6, null, "Kod"),
                new COLUMN_DEFINITION("MLUV_CHAR_PAD_2",    COLUMN_TYPE.STRING, 48, null, null),                
                new COLUMN_DEFINITION("MLUV_CHAR_PAD_3",    COLUMN_TYPE.STRING, 48, null, null),
                new COLUMN_DEFINITION("MLUV_CHAR_PAD_4",    COLUMN_TYPE.STRING, 48, null, null),
                new COLUMN_DEFINITION("MLUV_CHAR_PAD_5",    COLUMN_TYPE.STRING, 48, null, null),
                new COLUMN_DEFINITION("MLUV_CHAR_PAD_6",    COLUMN_TYPE.STRING, 48, null, null),
                new COLUMN_DEFINITION("MLUV_CHAR_PAD_7",    COLUMN_TYPE.STRING, 48, null, null),
                new COLUMN_DEFINITION("MOP_KOD",            COLUMN_TYPE.NUMBER,  3, null, "Mop.Kod"),
                new COLUMN_DEFINITION("NAZEV",              COLUMN_TYPE.STRING, 48, null, "Nazev"),
                new COLUMN_DEFINITION("NESPRAVNY",          COLUMN_TYPE.CHAR_BOOL_A_NULL, 1, null, "Nespravny"),
                new COLUMN_DEFINITION("NZ_ID_GLOBALNI",     COLUMN_TYPE.NUMBER, 18, null, "GlobalniIdNavrhuZmeny"),
                new COLUMN_DEFINITION("OBEC_KOD",           COLUMN_TYPE.NUMBER,  6, null, "Obec.Kod"),
                new COLUMN_DEFINITION("PLATI_OD",           COLUMN_TYPE.DATE,    1, null, "PlatiOd"),
                new COLUMN_DEFINITION("POU_KOD",            COLUMN_TYPE.NUMBER,  4, null, null),
                new COLUMN_DEFINITION("SPRAVOBV_KOD",       COLUMN_TYPE.NUMBER,  3, null, "SpravniObvod.Kod"),
                new COLUMN_DEFINITION("VLAJKA_OBRAZEK",     COLUMN_TYPE.BLOB,    1, null, "VlajkaObrazek"),
                new COLUMN_DEFINITION("VLAJKA_TEXT",        COLUMN_TYPE.STRING, 4000, null, "VlajkaText"),
                new COLUMN_DEFINITION("ZMENA_GRAFIKY",      COLUMN_TYPE.CHAR,    1,  "N", null),
                new COLUMN_DEFINITION("ZNAK_OBRAZEK",       COLUMN_TYPE.BLOB,    1, null, "ZnakObrazek"),
                new COLUMN_DEFINITION("ZNAK_TEXT",          COLUMN_TYPE.STRING, 4000, null, "ZnakText"),
                new COLUMN_DEFINITION("PUVOD",              COLUMN_TYPE.NUMBER,  1, bPuvodObec ? "1" : "0", null)
            };

            // The features come from the same featuresMomc list that RN_MOMC_B reads. Only the
            // column definitions decide whether the point or the boundary is stored.
            List<MomcGMLType> lst = Ruian.ruianXML.featuresMomc;
            string sMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            // Same write step and failure handling as in RN_MOMC_B, with "RN_MOMC_P" as the name
            // passed.
            if (!Write2Table(connection, sMethodName, ref listCOLUMN_DEFINITION, lst, true)) { return false; }
            return true;
        }

        /// <summary>
        /// Transakce do bodove tabulky mestskych obvodu Prahy
        /// </summary>
        /// <param name="connection"></param>
        ///<param name="bPuvodObec">TRUE-inicializace tabulky s daty puvodniho obce</param>
        /// <returns></returns>
        private bool RN_MOP_B(OracleConnection connection, bool bPuvodObec)
        {
            // The log entry carries the name "RN_MOP_B".
            Ruian.log.WriteToLog(Properties.Resources.STR_STORING2DB, System.Reflection.MethodBase.GetCurrentMethod().Name, Log.LOG_TYPE.INFO);

            // This list is shorter than the MOMC and OBEC lists. It has no MLUV_CHAR_PAD, VLAJKA,
            // ZNAK, MOP_KOD, SPRAVOBV_KOD or POU_KOD entries. KOD has size 3 instead of 6, and
            // NAZEV has size 32 instead of 48. The point-only columns ORIENTATION, Z and QUALITY
            // again carry "90", "0" and "1". OBEC_KOD is the only reference to a parent feature,
            // read from "Obec.Kod".
            List<COLUMN_DEFINITION> listCOLUMN_DEFINITION = new List<COLUMN_DEFINITION>
            {
                new COLUMN_DEFINITION("FID",                COLUMN_TYPE.NUMBER, 10,  "0", null),
                new COLUMN_DEFINITION("GEOM",               COLUMN_TYPE.GEOM,    0, null, "Geometrie.DefinicniBod.Point"),
                new COLUMN_DEFINITION("ORIENTATION",        COLUMN_TYPE.NUMBER,  6, "90", null),
                new COLUMN_DEFINITION("Z",                  COLUMN_TYPE.NUMBER, 20, "0" , null),
                new COLUMN_DEFINITION("QUALITY",            COLUMN_TYPE.NUMBER, 10, "1" , null),
                new COLUMN_DEFINITION("ID_TRANS_RUIAN",     COLUMN_TYPE.NUMBER, 18, null, "IdTransakce"),
                new COLUMN_DEFINITION("KOD",                COLUMN_TYPE.NUMBER,  3, null, "Kod"),
                new COLUMN_DEFINITION("NAZEV",              COLUMN_TYPE.STRING, 32, null, "Nazev"),                
                new COLUMN_DEFINITION("NESPRAVNY",          COLUMN_TYPE.CHAR_BOOL_A_NULL, 1, null, "Nespravny"),
                new COLUMN_DEFINITION("NZ_ID_GLOBALNI",     COLUMN_TYPE.NUMBER, 18, null, "GlobalniIdNavrhuZmeny"),
                new COLUMN_DEFINITION("OBEC_KOD",           COLUMN_TYPE.NUMBER,  6, null, "Obec.Kod"),
                new COLUMN_DEFINITION("PLATI_OD",           COLUMN_TYPE.DATE,    1, null, "PlatiOd"),                
                new COLUMN_DEFINITION("ZMENA_GRAFIKY",      COLUMN_TYPE.CHAR,    1,  "N", null),
                new COLUMN_DEFINITION("PUVOD",              COLUMN_TYPE.NUMBER,  1, bPuvodObec ? "1" : "0", null)
            };

            // The features come from featuresMop, a list with a different element type from the
            // MOMC methods. RN_MOP_P reads the same list.
            List<MopGMLType> lst = Ruian.ruianXML.featuresMop;
            string sMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            // Same write step and failure handling, with the name "RN_MOP_B". A false result ends
            // the method at once.
            if (!Write2Table(connection, sMethodName, ref listCOLUMN_DEFINITION, lst, true)) { return false; }
            return true;
        }

        /// <summary>
        /// Transakce do polygonove tabulky mestskych obvodu Prahy
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="bPuvodObec">TRUE-inicializace tabulky s daty puvodniho obce</param>
        /// <returns></returns>
        private bool RN_MOP_P(OracleConnection connection, bool bPuvodObec)
        {
            // The log entry carries the name "RN_MOP_P".
            Ruian.log.WriteToLog(Properties.Resources.STR_STORING2DB, System.Reflection.MethodBase.GetCurrentMethod().Name, Log.LOG_TYPE.INFO);

            // The columns match RN_MOP_B except for the geometry part. GEOM reads
            // "Geometrie.Hranice.MultiSurface", and the single fixed AREA "0" takes the place of
            // ORIENTATION, Z and QUALITY. KOD keeps size 3 and NAZEV keeps size 32, as in the
            // point list.
            List<COLUMN_DEFINITION> listCOLUMN_DEFINITION = new List<COLUMN_DEFINITION>
            {
                new COLUMN_DEFINITION("FID",                COLUMN_TYPE.NUMBER, 10,  "0", null),
                new COLUMN_DEFINITION("GEOM",               COLUMN_TYPE.GEOM,    0, null, "Geometrie.Hranice.MultiSurface"),
                new COLUMN_DEFINITION("AREA",               COLUMN_TYPE.NUMBER, 20, "0" , null),
                new COLUMN_DEFINITION("ID_TRANS_RUIAN",     COLUMN_TYPE.NUMBER, 18, null, "IdTransakce"),
                new COLUMN_DEFINITION("KOD",                COLUMN_TYPE.NUMBER,  3, null, "Kod"),
                new COLUMN_DEFINITION("NAZEV",              COLUMN_TYPE.STRING, 32, null, "Nazev"),
                new COLUMN_DEFINITION("NESPRAVNY",          COLUMN_TYPE.CHAR_BOOL_A_NULL, 1, null, "Nespravny"),
                new COLUMN_DEFINITION("NZ_ID_GLOBALNI",     COLUMN_TYPE.NUMBER, 18, null, "GlobalniIdNavrhuZmeny"),
                new COLUMN_DEFINITION("OBEC_KOD",           COLUMN_TYPE.NUMBER,  6, null, "Obec.Kod"),
                new COLUMN_DEFINITION("PLATI_OD",           COLUMN_TYPE.DATE,    1, null, "PlatiOd"),
                new COLUMN_DEFINITION("ZMENA_GRAFIKY",      COLUMN_TYPE.CHAR,    1,  "N", null),
                new COLUMN_DEFINITION("PUVOD",              COLUMN_TYPE.NUMBER,  1, bPuvodObec ? "1" : "0", null)
            };

            // The features come from the same featuresMop list as RN_MOP_B, so the point and
            // polygon tables are filled from the same features.
            List<MopGMLType> lst = Ruian.ruianXML.featuresMop;
            string sMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            if (!Write2Table(connection, sMethodName, ref listCOLUMN_DEFINITION, lst, true)) { return false; }
            return true;
        }

        /// <summary>
        /// Transakce do bodove tabulky obci
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="bPuvodObec">TRUE-inicializace tabulky s daty puvodniho obce</param>
        /// <returns></returns>
        private bool RN_OBEC_B(OracleConnection connection, bool bPuvodObec)
        {
            // The log entry carries the name "RN_OBEC_B".
            Ruian.log.WriteToLog(Properties.Resources.STR_STORING2DB, System.Reflection.MethodBase.GetCurrentMethod().Name, Log.LOG_TYPE.INFO);

            // Unlike the MOMC lists, this list adds CLENENI_SM_ROZSAH_KOD, CLENENI_SM_TYP_KOD and
            // STATUS_KOD, each of size 2 and read from its own path. It reads the parent district
            // through "Okres.Kod" instead of OBEC_KOD, MOP_KOD and SPRAVOBV_KOD. POU_KOD here is
            // read from "Pou.Kod" rather than left without a source. VLAJKA_TEXT and ZNAK_TEXT
            // allow 4000 characters, while the name columns allow 48.
            List<COLUMN_DEFINITION> listCOLUMN_DEFINITION = new List<COLUMN_DEFINITION>
            {
                new COLUMN_DEFINITION("FID",                    COLUMN_TYPE.NUMBER, 10,  "0", null),
                new COLUMN_DEFINITION("GEOM",                   COLUMN_TYPE.GEOM,    0, null, "Geometrie.DefinicniBod.Point"),
                new COLUMN_DEFINITION("ORIENTATION",            COLUMN_TYPE.NUMBER,  6, "90", null),
                new COLUMN_DEFINITION("Z",                      COLUMN_TYPE.NUMBER, 20, "0" , null),
                new COLUMN_DEFINITION("QUALITY",                COLUMN_TYPE.NUMBER, 10, "1" , null),
                new COLUMN_DEFINITION("CLENENI_SM_ROZSAH_KOD",  COLUMN_TYPE.NUMBER,  2, null, "CleneniSMRozsahKod"),
                new COLUMN_DEFINITION("CLENENI_SM_TYP_KOD",     COLUMN_TYPE.NUMBER,  2, null, "CleneniSMTypKod"),
                new COLUMN_DEFINITION("ID_TRANS_RUIAN",         COLUMN_TYPE.NUMBER, 18, null, "IdTransakce"),
                new COLUMN_DEFINITION("KOD",                    COLUMN_TYPE.NUMBER,  6, null, "Kod"),
                new COLUMN_DEFINITION("MLUV_CHAR_PAD_2",        COLUMN_TYPE.STRING, 48, null, null),                
                new COLUMN_DEFINITION("MLUV_CHAR_PAD_3",        COLUMN_TYPE.STRING, 48, null, null),
                new COLUMN_DEFINITION("MLUV_CHAR_PAD_4",        COLUMN_TYPE.STRING, 48, null, null),
                new COLUMN_DEFINITION("MLUV_CHAR_PAD_5",        COLUMN_TYPE.STRING, 48, null, null),
                new COLUMN_DEFINITION("MLUV_CHAR_PAD_6",        COLUMN_TYPE.STRING, 48, null, null),
                new COLUMN_DEFINITION("MLUV_CHAR_PAD_7",        COLUMN_TYPE.STRING, 48, null, null),                
                new COLUMN_DEFINITION("NAZEV",                  COLUMN_TYPE.STRING, 48, null, "Nazev"),
                new COLUMN_DEFINITION("NESPRAVNY",              COLUMN_TYPE.CHAR_BOOL_A_NULL, 1, null, "Nespravny"),
                new COLUMN_DEFINITION("NZ_ID_GLOBALNI",         COLUMN_TYPE.NUMBER, 18, null, "GlobalniIdNavrhuZmeny"),
                new COLUMN_DEFINITION("OKRES_KOD",              COLUMN_TYPE.NUMBER,  4, null, "Okres.Kod"),
                new COLUMN_DEFINITION("PLATI_OD",               COLUMN_TYPE.DATE,    1, null, "PlatiOd"),
                new COLUMN_DEFINITION("POU_KOD",                COLUMN_TYPE.NUMBER,  4, null, "Pou.Kod"),
                new COLUMN_DEFINITION("STATUS_KOD",             COLUMN_TYPE.NUMBER,  2, null, "StatusKod"),
                new COLUMN_DEFINITION("VLAJKA_OBRAZEK",         COLUMN_TYPE.BLOB,    1, null, "VlajkaObrazek"),
                new COLUMN_DEFINITION("VLAJKA_TEXT",            COLUMN_TYPE.STRING, 4000, null, "VlajkaText"),
                new COLUMN_DEFINITION("ZMENA_GRAFIKY",          COLUMN_TYPE.CHAR,    1,  "N", null),
                new COLUMN_DEFINITION("ZNAK_OBRAZEK",           COLUMN_TYPE.BLOB,    1, null, "ZnakObrazek"),
                new COLUMN_DEFINITION("ZNAK_TEXT",              COLUMN_TYPE.STRING, 4000, null, "ZnakText"),
                new COLUMN_DEFINITION("PUVOD",                  COLUMN_TYPE.NUMBER,  1, bPuvodObec ? "1" : "0", null)
            };

            // The features come from featuresObec. RN_OBEC_P reads the same list.
            List<ObecGMLType> lst = Ruian.ruianXML.featuresObec;
            string sMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            // Same write step and failure handling, with the name "RN_OBEC_B".
            if (!Write2Table(connection, sMethodName, ref listCOLUMN_DEFINITION, lst, true)) { return false; }
            return true;
        }

        /// <summary>
        /// Transakce do polygonove tabulky obci
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="bPuvodObec">TRUE-inicializace tabulky s daty puvodniho obce</param>
        /// <returns></returns>
        private bool RN_OBEC_P(OracleConnection connection, bool bPuvodObec)
        {
            // The log entry carries the name "RN_OBEC_P".
            Ruian.log.WriteToLog(Properties.Resources.STR_STORING2DB, System.Reflection.MethodBase.GetCurrentMethod().Name, Log.LOG_TYPE.INFO);

            // The columns match RN_OBEC_B except for the geometry part. GEOM reads
            // "Geometrie.Hranice.MultiSurface", and AREA with "0" takes the place of ORIENTATION,
            // Z and QUALITY. The CLENENI_SM, OKRES_KOD, POU_KOD and STATUS_KOD sources are the
            // same as in the point list.
            List<COLUMN_DEFINITION> listCOLUMN_DEFINITION = new List<COLUMN_DEFINITION>
            {
                new COLUMN_DEFINITION("FID",                COLUMN_TYPE.NUMBER, 10,  "0", null),
                new COLUMN_DEFINITION("GEOM",               COLUMN_TYPE.GEOM,    0, null, "Geometrie.Hranice.MultiSurface"),
                new COLUMN_DEFINITION("AREA",               COLUMN_TYPE.NUMBER, 20, "0" , null),
                new COLUMN_DEFINITION("CLENENI_SM_ROZSAH_KOD",    COLUMN_TYPE.NUMBER,  2, null, "CleneniSMRozsahKod"),
                new COLUMN_DEFINITION("CLENENI_SM_TYP_KOD",       COLUMN_TYPE.NUMBER,  2, null, "CleneniSMTypKod"),
                new COLUMN_DEFINITION("ID_TRANS_RUIAN",     COLUMN_TYPE.NUMBER, 18, null, "IdTransakce"),
                new COLUMN_DEFINITION("KOD",                COLUMN_TYPE.NUMBER,  6, null, "Kod"),
                new COLUMN_DEFINITION("MLUV_CHAR_PAD_2",    COLUMN_TYPE.STRING, 48, null, null),                
                new COLUMN_DEFINITION("MLUV_CHAR_PAD_3",    COLUMN_TYPE.STRING, 48, null, null),
                new COLUMN_DEFINITION("MLUV_CHAR_PAD_4",    COLUMN_TYPE.STRING, 48, null, null),
                new COLUMN_DEFINITION("MLUV_CHAR_PAD_5",    COLUMN_TYPE.STRING, 48, null, null),
                new COLUMN_DEFINITION("MLUV_CHAR_PAD_6",    COLUMN_TYPE.STRING, 48, null, null),
                new COLUMN_DEFINITION("MLUV_CHAR_PAD_7",    COLUMN_TYPE.STRING, 48, null, null),                
                new COLUMN_DEFINITION("NAZEV",              COLUMN_TYPE.STRING, 48, null, "Nazev"),
                new COLUMN_DEFINITION("NESPRAVNY",          COLUMN_TYPE.CHAR_BOOL_A_NULL, 1, null, "Nespravny"),
                new COLUMN_DEFINITION("NZ_ID_GLOBALNI",     COLUMN_TYPE.NUMBER, 18, null, "GlobalniIdNavrhuZmeny"),
                new COLUMN_DEFINITION("OKRES_KOD",          COLUMN_TYPE.NUMBER,  4, null, "Okres.Kod"),
                new COLUMN_DEFINITION("PLATI_OD",           COLUMN_TYPE.DATE,    1, null, "PlatiOd"),
                new COLUMN_DEFINITION("POU_KOD",            COLUMN_TYPE.NUMBER,  4, null, "Pou.Kod"),
                new COLUMN_DEFINITION("STATUS_KOD",         COLUMN_TYPE.NUMBER,  2, null, "StatusKod"),
                new COLUMN_DEFINITION("VLAJKA_OBRAZEK",     COLUMN_TYPE.BLOB,    1, null, "VlajkaObrazek"),
                new COLUMN_DEFINITION("VLAJKA_TEXT",        COLUMN_TYPE.STRING, 4000, null, "VlajkaText"),
                new COLUMN_DEFINITION("ZMENA_GRAFIKY",      COLUMN_TYPE.CHAR,    1,  "N", null),
                new COLUMN_DEFINITION("ZNAK_OBRAZEK",       COLUMN_TYPE.BLOB,    1, null, "ZnakObrazek"),
                new COLUMN_DEFINITION("ZNAK_TEXT",          COLUMN_TYPE.STRING, 4000, null, "ZnakText"),
                new COLUMN_DEFINITION("PUVOD",              COLUMN_TYPE.NUMBER,  1, bPuvodObec ? "1" : "0", null)
            };

            // The features come from the same featuresObec list as RN_OBEC_B.
            List<ObecGMLType> lst = Ruian.ruianXML.featuresObec;
            string sMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            // Same write step and failure handling, with the name "RN_OBEC_P".
            if (!Write2Table(connection, sMethodName, ref listCOLUMN_DEFINITION, lst, true)) { return false; }
            return true;
        }

        /// <summary>
        /// Transakce do bodove tabulky okresu
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="bPuvodObec">TRUE-inicializace tabulky s daty puvodniho okresu</param>
        /// <returns></returns>
        private bool RN_OKRES_B(OracleConnection connection, bool bPuvodObec)
        {
            // The log entry carries the name "RN_OKRES_B". Among these methods only a point
            // variant exists for this feature.
            Ruian.log.WriteToLog(Properties.Resources.STR_STORING2DB, System.Reflection.MethodBase.GetCurrentMethod().Name, Log.LOG_TYPE.INFO);

            // Besides the shared columns, this list reads two parent codes: KRAJ_1960_KOD from
            // "Kraj.Kod" (size 3) and VUSC_KOD from "Vusc.Kod" (size 2). It also reads NUTS_LAU as
            // a 6-character string from "NutsLau". It has no MLUV_CHAR_PAD, VLAJKA or ZNAK
            // entries. The point-only columns again carry "90", "0" and "1".
            List<COLUMN_DEFINITION> listCOLUMN_DEFINITION = new List<COLUMN_DEFINITION>
            {
                new COLUMN_DEFINITION("FID",                COLUMN_TYPE.NUMBER, 10,  "0", null),
                new COLUMN_DEFINITION("GEOM",               COLUMN_TYPE.GEOM,    0, null, "Geometrie.DefinicniBod.Point"),
                new COLUMN_DEFINITION("ORIENTATION",        COLUMN_TYPE.NUMBER,  6, "90", null),
                new COLUMN_DEFINITION("Z",                  COLUMN_TYPE.NUMBER, 20, "0" , null),
                new COLUMN_DEFINITION("QUALITY",            COLUMN_TYPE.NUMBER, 10, "1" , null),
                new COLUMN_DEFINITION("ID_TRANS_RUIAN",     COLUMN_TYPE.NUMBER, 18, null, "IdTransakce"),
                new COLUMN_DEFINITION("KOD",                COLUMN_TYPE.NUMBER,  6, null, "Kod"),
                new COLUMN_DEFINITION("KRAJ_1960_KOD",      COLUMN_TYPE.NUMBER,  3, null, "Kraj.Kod"),
                new COLUMN_DEFINITION("NAZEV",              COLUMN_TYPE.STRING, 48, null, "Nazev"),                
                new COLUMN_DEFINITION("NESPRAVNY",          COLUMN_TYPE.CHAR_BOOL_A_NULL, 1, null, "Nespravny"),
                new COLUMN_DEFINITION("NUTS_LAU",           COLUMN_TYPE.STRING,  6, null, "NutsLau"),
                new COLUMN_DEFINITION("NZ_ID_GLOBALNI",     COLUMN_TYPE.NUMBER, 18, null, "GlobalniIdNavrhuZmeny"),
                new COLUMN_DEFINITION("PLATI_OD",           COLUMN_TYPE.DATE,    1, null, "PlatiOd"),
                new COLUMN_DEFINITION("VUSC_KOD",           COLUMN_TYPE.NUMBER,  2, null, "Vusc.Kod"),    
                new COLUMN_DEFINITION("ZMENA_GRAFIKY",      COLUMN_TYPE.CHAR,    1,  "N", null),
                new COLUMN_DEFINITION("PUVOD",              COLUMN_TYPE.NUMBER,  1, bPuvodObec ? "1" : "0", null)
            };

            // The features come from featuresOkres, which none of the other methods here read.
            List<OkresGMLType> lst = Ruian.ruianXML.featuresOkres;
            string sMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            // Same write step and failure handling, with the name "RN_OKRES_B". Because the column
            // list is local, a change Write2Table makes through ref is lost when the method
            // returns.
            if (!Write2Table(connection, sMethodName, ref listCOLUMN_DEFINITION, lst, true)) { return false; }
            return true;
        }
    }
}
