/*
 * Copies RUIAN features that are already parsed into Ruian.ruianXML into SQL Server tables, one
 * method per target table. Each method logs a start message, builds the column list for its table,
 * takes the matching feature list and hands both to Write2Table, using its own method name as the
 * table name. The _B methods store a definition point with constant ORIENTATION, Z and QUALITY
 * values, and the _P methods store a boundary with a constant AREA of "0". Every table ends with a
 * PUVOD column set from bPuvodObec. RN_PARCELA_B also fills two dependent tables from the same
 * parcel list once its own write has succeeded.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace RUIANLibrary
{
    partial class RuianMsSQL : IDisposable
    {
        /// <summary>
        /// Writes the definition points of the municipalities with extended powers (ORP) into the
        /// table named after this method, one row per feature, with PUVOD set from bPuvodObec.
        /// Returns false as soon as Write2Table reports failure.
        /// </summary>
        private bool RN_ORP_B(System.Data.SqlClient.SqlConnection connection, bool bPuvodObec)
        {
            // The method name from reflection, here "RN_ORP_B", is passed as the second logging
            // argument, so each log entry names the table being filled.
            Ruian.log.WriteToLog(RUIANLibrary.Properties.Resources.STR_STORING2DB, System.Reflection.MethodBase.GetCurrentMethod().Name, Log.LOG_TYPE.INFO);

            // Each column is defined either by a constant text in the fourth argument, such as
            // "90" for ORIENTATION, or by a dotted path in the fifth argument that names a feature
            // property, such as "Vusc.Kod". PUVOD takes "1" when bPuvodObec is true and "0" when
            // it is false, and that value is the same for every row of this call.
            List<COLUMN_DEFINITION> cols = new List<COLUMN_DEFINITION>()
                    {
                        new COLUMN_DEFINITION("FID",COLUMN_TYPE.BIGINT,10,"0"),
                        new COLUMN_DEFINITION("GEOM",COLUMN_TYPE.GEOM,0,null,"Geometrie.DefinicniBod.Point"),
                        new COLUMN_DEFINITION("ORIENTATION",COLUMN_TYPE.DECIMAL,6,"90"),
                        new COLUMN_DEFINITION("Z",COLUMN_TYPE.DECIMAL,20,"0"),
                        new COLUMN_DEFINITION("QUALITY",COLUMN_TYPE.BIGINT,10,"1"),
                        new COLUMN_DEFINITION("ID_TRANS_RUIAN",COLUMN_TYPE.BIGINT,18,null,"IdTransakce"),
                        new COLUMN_DEFINITION("KOD",COLUMN_TYPE.SMALLINT,6,null,"Kod"),
                        new COLUMN_DEFINITION("NAZEV",COLUMN_TYPE.STRING,48,null,"Nazev"),
                        new COLUMN_DEFINITION("NESPRAVNY",COLUMN_TYPE.CHAR_BOOL_A_NULL,1,null,"Nespravny"),
                        new COLUMN_DEFINITION("NUTS_LAU",COLUMN_TYPE.STRING,6,null,"NutsLau"),
                        new COLUMN_DEFINITION("NZ_ID_GLOBALNI",COLUMN_TYPE.BIGINT,18,null,"GlobalniIdNavrhuZmeny"),
                        new COLUMN_DEFINITION("PLATI_OD",COLUMN_TYPE.DATE,1,null,"PlatiOd"),
                        new COLUMN_DEFINITION("SPRAVNI_OBEC_KOD",COLUMN_TYPE.INT,6,null,"SpravniObecKod"),
                        new COLUMN_DEFINITION("VUSC_KOD",COLUMN_TYPE.SMALLINT,2,null,"Vusc.Kod"),
                        new COLUMN_DEFINITION("ZMENA_GRAFIKY",COLUMN_TYPE.CHAR,1,"N"),
                        new COLUMN_DEFINITION("PUVOD",COLUMN_TYPE.SMALLINT,1,bPuvodObec == true?"1":"0")
                    };

            // RN_ORP_P reads this same list, so both ORP tables are filled from one set of parsed
            // features, with different geometry columns.
            List<OrpGMLType> features = Ruian.ruianXML.featuresOrp;
            // The table name comes from reflection, so renaming this method also changes the table
            // it writes to. Here the name is "RN_ORP_B".
            string tableName = System.Reflection.MethodBase.GetCurrentMethod().Name;

            // cols is passed by ref, so Write2Table may change or replace the list; the list is
            // rebuilt on each call, so no later call sees those changes.
            if (!Write2Table(connection, tableName, ref cols, features))
                return false;

            // This point is reached only when Write2Table returned true.
            return true;
        }
        /// <summary>
        /// Stores the ORP boundaries in a table named after this method. GEOM is read from
        /// Geometrie.Hranice.MultiSurface, and a constant AREA column replaces the ORIENTATION, Z
        /// and QUALITY columns of the point variant. Returns false if Write2Table fails, otherwise
        /// true.
        /// </summary>
        private bool RN_ORP_P(System.Data.SqlClient.SqlConnection connection, bool bPuvodObec)
        {
            // Logs the same resource message as the point variant, but with this method's name,
            // "RN_ORP_P".
            Ruian.log.WriteToLog(RUIANLibrary.Properties.Resources.STR_STORING2DB, System.Reflection.MethodBase.GetCurrentMethod().Name, Log.LOG_TYPE.INFO);

            // Apart from the geometry columns, these definitions match RN_ORP_B: KOD has size 6,
            // NAZEV has size 48, and the link to the region is VUSC_KOD, read from Vusc.Kod.
            List<COLUMN_DEFINITION> cols = new List<COLUMN_DEFINITION>()
                    {
                        new COLUMN_DEFINITION("FID",COLUMN_TYPE.BIGINT,10,"0"),
                        new COLUMN_DEFINITION("GEOM",COLUMN_TYPE.GEOM,0,null,"Geometrie.Hranice.MultiSurface"),
                        new COLUMN_DEFINITION("AREA",COLUMN_TYPE.DECIMAL,20,"0"),
                        new COLUMN_DEFINITION("ID_TRANS_RUIAN",COLUMN_TYPE.BIGINT,18,null,"IdTransakce"),
                        new COLUMN_DEFINITION("KOD",COLUMN_TYPE.SMALLINT,6,null,"Kod"),
                        new COLUMN_DEFINITION("NAZEV",COLUMN_TYPE.STRING,48,null,"Nazev"),
                        new COLUMN_DEFINITION("NESPRAVNY",COLUMN_TYPE.CHAR_BOOL_A_NULL,1,null,"Nespravny"),
                        new COLUMN_DEFINITION("NUTS_LAU",COLUMN_TYPE.STRING,6,null,"NutsLau"),
                        new COLUMN_DEFINITION("NZ_ID_GLOBALNI",COLUMN_TYPE.BIGINT,18,null,"GlobalniIdNavrhuZmeny"),
                        new COLUMN_DEFINITION("PLATI_OD",COLUMN_TYPE.DATE,1,null,"PlatiOd"),
                        new COLUMN_DEFINITION("SPRAVNI_OBEC_KOD",COLUMN_TYPE.INT,6,null,"SpravniObecKod"),
                        new COLUMN_DEFINITION("VUSC_KOD",COLUMN_TYPE.SMALLINT,2,null,"Vusc.Kod"),
                        new COLUMN_DEFINITION("ZMENA_GRAFIKY",COLUMN_TYPE.CHAR,1,"N"),
                        new COLUMN_DEFINITION("PUVOD",COLUMN_TYPE.SMALLINT,1,bPuvodObec == true?"1":"0")
                    };

            // This is the same featuresOrp list that RN_ORP_B reads.
            List<OrpGMLType> features = Ruian.ruianXML.featuresOrp;
            // Resolves to "RN_ORP_P", so the polygon rows go to a separate table from the point
            // rows.
            string tableName = System.Reflection.MethodBase.GetCurrentMethod().Name;

            // As in the point variant, a false return ends the method at once.
            if (!Write2Table(connection, tableName, ref cols, features))
                return false;

            // Reached only after a successful write.
            return true;
        }
        /// <summary>
        /// Stores the parcel definition points in a table named after this method, then fills the
        /// soil quality parts and the land protection modes from the same parcels. Returns false
        /// only when the main write fails, and in that case neither dependent table is touched.
        /// </summary>
        private bool RN_PARCELA_B(SqlConnection connection, bool bPuvodObec)
        {
            // Logs "RN_PARCELA_B" as the table being stored; the two dependent methods receive no
            // separate log call here.
            Ruian.log.WriteToLog(RUIANLibrary.Properties.Resources.STR_STORING2DB, System.Reflection.MethodBase.GetCurrentMethod().Name, Log.LOG_TYPE.INFO);

            // Unlike the other point tables in this file, there is no KOD, NAZEV or ZMENA_GRAFIKY
            // column. The parcel is identified by ID, read from Id, and linked to its area through
            // KATUZ_KOD, read from KatastralniUzemi.Kod. ZPUSOB_VYU_POZ_KOD is read from a
            // property named ZpusobyVyuzitiPozemku.
            List<COLUMN_DEFINITION> cols = new List<COLUMN_DEFINITION>()
                    {
                        new COLUMN_DEFINITION("FID",COLUMN_TYPE.BIGINT,10,"0"),
                        new COLUMN_DEFINITION("GEOM",COLUMN_TYPE.GEOM,0,null,"Geometrie.DefinicniBod.Point"),
                        new COLUMN_DEFINITION("ORIENTATION",COLUMN_TYPE.DECIMAL,6,"90"),
                        new COLUMN_DEFINITION("Z",COLUMN_TYPE.DECIMAL,20,"0"),
                        new COLUMN_DEFINITION("QUALITY",COLUMN_TYPE.BIGINT,10,"1"),
                        new COLUMN_DEFINITION("DRUH_CISLOVANI_KOD",COLUMN_TYPE.SMALLINT,2,null,"DruhCislovaniKod"),
                        new COLUMN_DEFINITION("DRUH_POZEMKU_KOD",COLUMN_TYPE.SMALLINT,2,null,"DruhPozemkuKod"),
                        new COLUMN_DEFINITION("ID",COLUMN_TYPE.BIGINT,18,null,"Id"),
                        new COLUMN_DEFINITION("ID_TRANS_RUIAN",COLUMN_TYPE.BIGINT,18,null,"IdTransakce"),
                        new COLUMN_DEFINITION("KATUZ_KOD",COLUMN_TYPE.INT,6,null,"KatastralniUzemi.Kod"),
                        new COLUMN_DEFINITION("KMENOVE_CISLO",COLUMN_TYPE.INT,6,null,"KmenoveCislo"),
                        new COLUMN_DEFINITION("NESPRAVNY",COLUMN_TYPE.CHAR_BOOL_A_NULL,1,null,"Nespravny"),
                        new COLUMN_DEFINITION("PLATI_OD",COLUMN_TYPE.DATE,1,null,"PlatiOd"),
                        new COLUMN_DEFINITION("PODDELENI_CISLA",COLUMN_TYPE.SMALLINT,3,null,"PododdeleniCisla"),
                        new COLUMN_DEFINITION("RIZENI_ID",COLUMN_TYPE.BIGINT,18,null,"RizeniId"),
                        new COLUMN_DEFINITION("VYMERA_PARCELY",COLUMN_TYPE.BIGINT,18,null,"VymeraParcely"),
                        new COLUMN_DEFINITION("ZPUSOB_VYU_POZ_KOD",COLUMN_TYPE.SMALLINT,4,null,"ZpusobyVyuzitiPozemku"),
                        new COLUMN_DEFINITION("PUVOD",COLUMN_TYPE.SMALLINT,1,bPuvodObec == true?"1":"0")
                    };

            // The same list is passed on to RN_BONIT_DILY_PARCEL and RN_ZPUSOB_OCHRANY_POZEMKU, so
            // all three tables describe one parsed parcel set.
            List<ParcelaGMLType> features = Ruian.ruianXML.featuresParcela;
            // Resolves to "RN_PARCELA_B". The two dependent methods receive only the connection,
            // the flag and the list, not this name.
            string tableName = System.Reflection.MethodBase.GetCurrentMethod().Name;

            // If this write fails, the method returns before the dependent tables are written, so
            // they are never filled for parcels whose main rows were not stored.
            if (!Write2Table(connection, tableName, ref cols, features))
                return false;

            // The soil quality parts and protection modes come from the same parcel list. Their
            // return values are not checked; a failure in them throws out of this method.
            RN_BONIT_DILY_PARCEL(connection, bPuvodObec, features);
            // Runs after RN_BONIT_DILY_PARCEL. Both calls receive the same bPuvodObec value, so
            // they can mark their rows with the same origin as the parcel rows.
            RN_ZPUSOB_OCHRANY_POZEMKU(connection, bPuvodObec, features);

            // Reports success even if either dependent call returned false, because their results
            // are discarded.
            return true;
        }
        /// <summary>
        /// Stores the parcel boundaries in a table named after this method. It has the same columns
        /// as RN_PARCELA_B except the geometry columns, and it does not touch the dependent parcel
        /// tables.
        /// </summary>
        private bool RN_PARCELA_P(SqlConnection connection, bool bPuvodObec)
        {
            // Logs the start of the store for "RN_PARCELA_P".
            Ruian.log.WriteToLog(RUIANLibrary.Properties.Resources.STR_STORING2DB, System.Reflection.MethodBase.GetCurrentMethod().Name, Log.LOG_TYPE.INFO);

            // GEOM is read from Geometrie.Hranice with no .MultiSurface suffix, unlike the other
            // boundary tables in this file. AREA is the constant "0" and is not read from the
            // feature.
            List<COLUMN_DEFINITION> cols = new List<COLUMN_DEFINITION>()
                    {
                        new COLUMN_DEFINITION("FID",COLUMN_TYPE.BIGINT,10,"0"),
                        new COLUMN_DEFINITION("GEOM",COLUMN_TYPE.GEOM,0,null,"Geometrie.Hranice"),
                        new COLUMN_DEFINITION("AREA",COLUMN_TYPE.DECIMAL,20,"0"),
                        new COLUMN_DEFINITION("DRUH_CISLOVANI_KOD",COLUMN_TYPE.SMALLINT,2,null,"DruhCislovaniKod"),
                        new COLUMN_DEFINITION("DRUH_POZEMKU_KOD",COLUMN_TYPE.SMALLINT,2,null,"DruhPozemkuKod"),
                        new COLUMN_DEFINITION("ID",COLUMN_TYPE.BIGINT,18,null,"Id"),
                        new COLUMN_DEFINITION("ID_TRANS_RUIAN",COLUMN_TYPE.BIGINT,18,null,"IdTransakce"),
                        new COLUMN_DEFINITION("KATUZ_KOD",COLUMN_TYPE.INT,6,null,"KatastralniUzemi.Kod"),
                        new COLUMN_DEFINITION("KMENOVE_CISLO",COLUMN_TYPE.INT,6,null,"KmenoveCislo"),
                        new COLUMN_DEFINITION("NESPRAVNY",COLUMN_TYPE.CHAR_BOOL_A_NULL,1,null,"Nespravny"),
                        new COLUMN_DEFINITION("PLATI_OD",COLUMN_TYPE.DATE,1,null,"PlatiOd"),
                        new COLUMN_DEFINITION("PODDELENI_CISLA",COLUMN_TYPE.SMALLINT,3,null,"PododdeleniCisla"),
                        new COLUMN_DEFINITION("RIZENI_ID",COLUMN_TYPE.BIGINT,18,null,"RizeniId"),
                        new COLUMN_DEFINITION("VYMERA_PARCELY",COLUMN_TYPE.BIGINT,18,null,"VymeraParcely"),
                        new COLUMN_DEFINITION("ZPUSOB_VYU_POZ_KOD",COLUMN_TYPE.SMALLINT,4,null,"ZpusobyVyuzitiPozemku"),
                        new COLUMN_DEFINITION("PUVOD",COLUMN_TYPE.SMALLINT,1,bPuvodObec == true?"1":"0")
                    };

            // This is the same featuresParcela list that RN_PARCELA_B reads.
            List<ParcelaGMLType> features = Ruian.ruianXML.featuresParcela;
            // Resolves to "RN_PARCELA_P".
            string tableName = System.Reflection.MethodBase.GetCurrentMethod().Name;

            // Only the boundary table is written here; the soil quality and protection tables are
            // filled only through RN_PARCELA_B.
            if (!Write2Table(connection, tableName, ref cols, features))
                return false;

            // Reached only after a successful write.
            return true;
        }
        /// <summary>
        /// Stores the definition points of the POU features in a table named after this method,
        /// using the shared point columns plus codes and names. Returns false if Write2Table fails,
        /// otherwise true.
        /// </summary>
        private bool RN_POU_B(System.Data.SqlClient.SqlConnection connection, bool bPuvodObec)
        {
            // Logs the start of the store for "RN_POU_B".
            Ruian.log.WriteToLog(RUIANLibrary.Properties.Resources.STR_STORING2DB, System.Reflection.MethodBase.GetCurrentMethod().Name, Log.LOG_TYPE.INFO);

            // KOD has size 4 here, not 6 as in the ORP tables. The parent link is ORP_KOD, read
            // from Orp.Kod, and SPRAVNI_OBEC_KOD is read from SpravniObecKod. There is no NUTS_LAU
            // column.
            List<COLUMN_DEFINITION> cols = new List<COLUMN_DEFINITION>()
                    {
                        new COLUMN_DEFINITION("FID",COLUMN_TYPE.BIGINT,10,"0"),
                        new COLUMN_DEFINITION("GEOM",COLUMN_TYPE.GEOM,0,null,"Geometrie.DefinicniBod.Point"),
                        new COLUMN_DEFINITION("ORIENTATION",COLUMN_TYPE.DECIMAL,6,"90"),
                        new COLUMN_DEFINITION("Z",COLUMN_TYPE.DECIMAL,20,"0"),
                        new COLUMN_DEFINITION("QUALITY",COLUMN_TYPE.BIGINT,10,"1"),
                        new COLUMN_DEFINITION("ID_TRANS_RUIAN",COLUMN_TYPE.BIGINT,18,null,"IdTransakce"),
                        new COLUMN_DEFINITION("KOD",COLUMN_TYPE.SMALLINT,4,null,"Kod"),
                        new COLUMN_DEFINITION("NAZEV",COLUMN_TYPE.STRING,48,null,"Nazev"),
                        new COLUMN_DEFINITION("NESPRAVNY",COLUMN_TYPE.CHAR_BOOL_A_NULL,1,null,"Nespravny"),
                        new COLUMN_DEFINITION("NZ_ID_GLOBALNI",COLUMN_TYPE.BIGINT,18,null,"GlobalniIdNavrhuZmeny"),
                        new COLUMN_DEFINITION("ORP_KOD",COLUMN_TYPE.SMALLINT,4,null,"Orp.Kod"),
                        new COLUMN_DEFINITION("PLATI_OD",COLUMN_TYPE.DATE,1,null,"PlatiOd"),
                        new COLUMN_DEFINITION("SPRAVNI_OBEC_KOD",COLUMN_TYPE.INT,6,null,"SpravniObecKod"),
                        new COLUMN_DEFINITION("ZMENA_GRAFIKY",COLUMN_TYPE.CHAR,1,"N"),
                        new COLUMN_DEFINITION("PUVOD",COLUMN_TYPE.SMALLINT,1,bPuvodObec == true?"1":"0"),
                    };

            // RN_POU_P reads this same featuresPou list.
            List<PouGMLType> features = Ruian.ruianXML.featuresPou;
            // Resolves to "RN_POU_B".
            string tableName = System.Reflection.MethodBase.GetCurrentMethod().Name;

            // A false result is passed straight back to the caller.
            if (!Write2Table(connection, tableName, ref cols, features))
                return false;

            // Reached only after a successful write.
            return true;
        }
        /// <summary>
        /// Stores the POU boundaries in a table named after this method. It has the same attribute
        /// columns as RN_POU_B, with a multi-surface GEOM and a constant AREA in place of the point
        /// columns.
        /// </summary>
        private bool RN_POU_P(System.Data.SqlClient.SqlConnection connection, bool bPuvodObec)
        {
            // Logs the start of the store for "RN_POU_P".
            Ruian.log.WriteToLog(RUIANLibrary.Properties.Resources.STR_STORING2DB, System.Reflection.MethodBase.GetCurrentMethod().Name, Log.LOG_TYPE.INFO);

            // Except for GEOM and AREA, the column order and sizes match RN_POU_B, so the two
            // tables line up column for column after their geometry columns.
            List<COLUMN_DEFINITION> cols = new List<COLUMN_DEFINITION>()
                    {
                        new COLUMN_DEFINITION("FID",COLUMN_TYPE.BIGINT,10,"0"),
                        new COLUMN_DEFINITION("GEOM",COLUMN_TYPE.GEOM,0,null,"Geometrie.Hranice.MultiSurface"),
                        new COLUMN_DEFINITION("AREA",COLUMN_TYPE.DECIMAL,20,"0"),
                        new COLUMN_DEFINITION("ID_TRANS_RUIAN",COLUMN_TYPE.BIGINT,18,null,"IdTransakce"),
                        new COLUMN_DEFINITION("KOD",COLUMN_TYPE.SMALLINT,4,null,"Kod"),
                        new COLUMN_DEFINITION("NAZEV",COLUMN_TYPE.STRING,48,null,"Nazev"),
                        new COLUMN_DEFINITION("NESPRAVNY",COLUMN_TYPE.CHAR_BOOL_A_NULL,1,null,"Nespravny"),
                        new COLUMN_DEFINITION("NZ_ID_GLOBALNI",COLUMN_TYPE.BIGINT,18,null,"GlobalniIdNavrhuZmeny"),
                        new COLUMN_DEFINITION("ORP_KOD",COLUMN_TYPE.SMALLINT,4,null,"Orp.Kod"),
                        new COLUMN_DEFINITION("PLATI_OD",COLUMN_TYPE.DATE,1,null,"PlatiOd"),
                        new COLUMN_DEFINITION("SPRAVNI_OBEC_KOD",COLUMN_TYPE.INT,6,null,"SpravniObecKod"),
                        new COLUMN_DEFINITION("ZMENA_GRAFIKY",COLUMN_TYPE.CHAR,1,"N"),
                        new COLUMN_DEFINITION("PUVOD",COLUMN_TYPE.SMALLINT,1,bPuvodObec == true?"1":"0")
                    };

            // This is the same featuresPou list that RN_POU_B reads.
            List<PouGMLType> features = Ruian.ruianXML.featuresPou;
            // Resolves to "RN_POU_P".
            string tableName = System.Reflection.MethodBase.GetCurrentMethod().Name;

            // A false result is passed straight back to the caller.
            if (!Write2Table(connection, tableName, ref cols, features))
                return false;

            // Reached only after a successful write.
            return true;
        }
        /// <summary>
        /// Stores the definition points of the cohesion regions in a table named after this method.
        /// Returns false if Write2Table fails, otherwise true.
        /// </summary>
        private bool RN_REGION_SOUDRZNOSTI_B(System.Data.SqlClient.SqlConnection connection, bool bPuvodObec)
        {
            // Logs the start of the store for "RN_REGION_SOUDRZNOSTI_B".
            Ruian.log.WriteToLog(RUIANLibrary.Properties.Resources.STR_STORING2DB, System.Reflection.MethodBase.GetCurrentMethod().Name, Log.LOG_TYPE.INFO);

            // KOD has size 3 and NAZEV has size 32, both smaller than in the ORP and POU tables.
            // The parent link is STAT_KOD, read from Stat.Kod, and NUTS_LAU is kept.
            List<COLUMN_DEFINITION> cols = new List<COLUMN_DEFINITION>()
                    {
                        new COLUMN_DEFINITION("FID",COLUMN_TYPE.BIGINT,10,"0"),
                        new COLUMN_DEFINITION("GEOM",COLUMN_TYPE.GEOM,0,null,"Geometrie.DefinicniBod.Point"),
                        new COLUMN_DEFINITION("ORIENTATION",COLUMN_TYPE.DECIMAL,6,"90"),
                        new COLUMN_DEFINITION("Z",COLUMN_TYPE.DECIMAL,20,"0"),
                        new COLUMN_DEFINITION("QUALITY",COLUMN_TYPE.BIGINT,10,"1"),
                        new COLUMN_DEFINITION("ID_TRANS_RUIAN",COLUMN_TYPE.BIGINT,18,null,"IdTransakce"),
                        new COLUMN_DEFINITION("KOD",COLUMN_TYPE.SMALLINT,3,null,"Kod"),
                        new COLUMN_DEFINITION("NAZEV",COLUMN_TYPE.STRING,32,null,"Nazev"),
                        new COLUMN_DEFINITION("NESPRAVNY",COLUMN_TYPE.CHAR_BOOL_A_NULL,1,null,"Nespravny"),
                        new COLUMN_DEFINITION("NUTS_LAU",COLUMN_TYPE.STRING,6,null,"NutsLau"),
                        new COLUMN_DEFINITION("NZ_ID_GLOBALNI",COLUMN_TYPE.BIGINT,18,null,"GlobalniIdNavrhuZmeny"),
                        new COLUMN_DEFINITION("PLATI_OD",COLUMN_TYPE.DATE,1,null,"PlatiOd"),
                        new COLUMN_DEFINITION("STAT_KOD",COLUMN_TYPE.SMALLINT,2,null,"Stat.Kod"),
                        new COLUMN_DEFINITION("ZMENA_GRAFIKY",COLUMN_TYPE.CHAR,1,"N"),
                        new COLUMN_DEFINITION("PUVOD",COLUMN_TYPE.SMALLINT,1,bPuvodObec == true?"1":"0")
                    };

            // RN_REGION_SOUDRZNOSTI_P reads this same list.
            List<RegionSoudrznostiGMLType> features = Ruian.ruianXML.featuresRegionSoudrznosti;
            // Resolves to "RN_REGION_SOUDRZNOSTI_B".
            string tableName = System.Reflection.MethodBase.GetCurrentMethod().Name;

            // A false result is passed straight back to the caller.
            if (!Write2Table(connection, tableName, ref cols, features))
                return false;

            // Reached only after a successful write.
            return true;
        }
        /// <summary>
        /// Stores the cohesion region boundaries, read from Geometrie.Hranice.MultiSurface, with
        /// the same attribute columns as the point variant. Returns false if Write2Table fails,
        /// otherwise true.
        /// </summary>
        private bool RN_REGION_SOUDRZNOSTI_P(System.Data.SqlClient.SqlConnection connection, bool bPuvodObec)
        {
            // Logs the start of the store for "RN_REGION_SOUDRZNOSTI_P".
            Ruian.log.WriteToLog(RUIANLibrary.Properties.Resources.STR_STORING2DB, System.Reflection.MethodBase.GetCurrentMethod().Name, Log.LOG_TYPE.INFO);

            // The attribute sizes repeat RN_REGION_SOUDRZNOSTI_B (KOD 3, NAZEV 32, STAT_KOD 2), so
            // a size change has to be made in both lists to keep the tables consistent.
            List<COLUMN_DEFINITION> cols = new List<COLUMN_DEFINITION>()
                    {
                        new COLUMN_DEFINITION("FID",COLUMN_TYPE.BIGINT,10,"0"),
                        new COLUMN_DEFINITION("GEOM",COLUMN_TYPE.GEOM,0,null,"Geometrie.Hranice.MultiSurface"),
                        new COLUMN_DEFINITION("AREA",COLUMN_TYPE.DECIMAL,20,"0"),
                        new COLUMN_DEFINITION("ID_TRANS_RUIAN",COLUMN_TYPE.BIGINT,18,null,"IdTransakce"),
                        new COLUMN_DEFINITION("KOD",COLUMN_TYPE.SMALLINT,3,null,"Kod"),
                        new COLUMN_DEFINITION("NAZEV",COLUMN_TYPE.STRING,32,null,"Nazev"),
                        new COLUMN_DEFINITION("NESPRAVNY",COLUMN_TYPE.CHAR_BOOL_A_NULL,1,null,"Nespravny"),
                        new COLUMN_DEFINITION("NUTS_LAU",COLUMN_TYPE.STRING,6,null,"NutsLau"),
                        new COLUMN_DEFINITION("NZ_ID_GLOBALNI",COLUMN_TYPE.BIGINT,18,null,"GlobalniIdNavrhuZmeny"),
                        new COLUMN_DEFINITION("PLATI_OD",COLUMN_TYPE.DATE,1,null,"PlatiOd"),
                        new COLUMN_DEFINITION("STAT_KOD",COLUMN_TYPE.SMALLINT,2,null,"Stat.Kod"),
                        new COLUMN_DEFINITION("ZMENA_GRAFIKY",COLUMN_TYPE.CHAR,1,"N"),
                        new COLUMN_DEFINITION("PUVOD",COLUMN_TYPE.SMALLINT,1,bPuvodObec == true?"1":"0")
                    };

            // This is the same featuresRegionSoudrznosti list that the point variant reads.
            List<RegionSoudrznostiGMLType> features = Ruian.ruianXML.featuresRegionSoudrznosti;
            // Resolves to "RN_REGION_SOUDRZNOSTI_P".
            string tableName = System.Reflection.MethodBase.GetCurrentMethod().Name;

            // A false result is passed straight back to the caller.
            if (!Write2Table(connection, tableName, ref cols, features))
                return false;

            // Reached only after a successful write.
            return true;
        }
        /// <summary>
        /// Stores the definition points of the administrative districts in a table named after this
        /// method. Returns false if Write2Table fails, otherwise true.
        /// </summary>
        private bool RN_SPRAVNI_OBVOD_B(System.Data.SqlClient.SqlConnection connection, bool bPuvodObec)
        {
            // Logs the start of the store for "RN_SPRAVNI_OBVOD_B".
            Ruian.log.WriteToLog(RUIANLibrary.Properties.Resources.STR_STORING2DB, System.Reflection.MethodBase.GetCurrentMethod().Name, Log.LOG_TYPE.INFO);

            // The links here are OBEC_KOD, read from Obec.Kod, and SPRAVNI_MOMC_KOD, read from
            // SpravniMomcKod, in place of the ORP or region links used in the other tables. There
            // is no NUTS_LAU column.
            List<COLUMN_DEFINITION> cols = new List<COLUMN_DEFINITION>()
                    {
                        new COLUMN_DEFINITION("FID",COLUMN_TYPE.BIGINT,10,"0"),
                        new COLUMN_DEFINITION("GEOM",COLUMN_TYPE.GEOM,0,null,"Geometrie.DefinicniBod.Point"),
                        new COLUMN_DEFINITION("ORIENTATION",COLUMN_TYPE.DECIMAL,6,"90"),
                        new COLUMN_DEFINITION("Z",COLUMN_TYPE.DECIMAL,20,"0"),
                        new COLUMN_DEFINITION("QUALITY",COLUMN_TYPE.BIGINT,10,"1"),
                        new COLUMN_DEFINITION("ID_TRANS_RUIAN",COLUMN_TYPE.BIGINT,18,null,"IdTransakce"),
                        new COLUMN_DEFINITION("KOD",COLUMN_TYPE.SMALLINT,3,null,"Kod"),
                        new COLUMN_DEFINITION("NAZEV",COLUMN_TYPE.STRING,32,null,"Nazev"),
                        new COLUMN_DEFINITION("NESPRAVNY",COLUMN_TYPE.CHAR_BOOL_A_NULL,1,null,"Nespravny"),
                        new COLUMN_DEFINITION("NZ_ID_GLOBALNI",COLUMN_TYPE.BIGINT,18,null,"GlobalniIdNavrhuZmeny"),
                        new COLUMN_DEFINITION("OBEC_KOD",COLUMN_TYPE.INT,6,null,"Obec.Kod"),
                        new COLUMN_DEFINITION("PLATI_OD",COLUMN_TYPE.DATE,1,null,"PlatiOd"),
                        new COLUMN_DEFINITION("SPRAVNI_MOMC_KOD",COLUMN_TYPE.INT,6,null,"SpravniMomcKod"),
                        new COLUMN_DEFINITION("ZMENA_GRAFIKY",COLUMN_TYPE.CHAR,1,"N"),
                        new COLUMN_DEFINITION("PUVOD",COLUMN_TYPE.SMALLINT,1,bPuvodObec == true?"1":"0")
                    };

            // Only the point table in this file reads featuresSpravniObvod.
            List<SpravniObvodGMLType> features = Ruian.ruianXML.featuresSpravniObvod;
            // Resolves to "RN_SPRAVNI_OBVOD_B".
            string tableName = System.Reflection.MethodBase.GetCurrentMethod().Name;

            // A false result is passed straight back to the caller.
            if (!Write2Table(connection, tableName, ref cols, features))
                return false;

            // Reached only after a successful write.
            return true;
        }
    }
}
