/*
 * Writes parsed features into database tables, one method per table, each taking an open
 * SqlConnection and returning false as soon as the shared Write2Table helper reports failure. Each
 * method logs its own name and builds an ordered list of column definitions. It takes its rows
 * from a feature collection on Ruian.ruianXML, or, for RN_DETAILNI_TEA, from records flattened out
 * of a passed-in list. It then hands both to Write2Table, using its own method name as the table
 * name. Paired _B and _P methods read the same collection: _B fills GEOM from a definition point
 * with fixed ORIENTATION, Z and QUALITY values, while _P fills it from a boundary multi-surface
 * with a fixed AREA. Where a table has a PUVOD column, bPuvodObec decides its value.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlTypes; //SqlDouble, SqlString, SqlInt16, SqlInt32, SqlInt64, SqlChars, SqlBinary, SqlXml, SqlByte, SqlDecimal, SqlDateTime, SqlFileStream, SqlGuid, SqlMoney
using System.Data.SqlClient; //SqlConnection, SqlCommand, SqlDataReader
using System.Reflection;

namespace RUIANLibrary
{
    internal partial class RuianMsSQL : IDisposable
    {
        #region RN_CAST_OBCE_B

        /// <summary>
        /// Fills RN_CAST_OBCE_B from featuresCastObce and returns true only when Write2Table
        /// succeeds. The flag is folded into the PUVOD column's fixed value before the list is
        /// handed on, so bPuvodObec true gives every row PUVOD "1" and false gives "0".
        /// </summary>
        private Boolean RN_CAST_OBCE_B(SqlConnection connection, Boolean bPuvodObec)
        {
            // Logs the store step at INFO level, naming the method through reflection so the log
            // line carries the same text that later becomes the table name.
            Ruian.log.WriteToLog(Properties.Resources.STR_STORING2DB, MethodInfo.GetCurrentMethod().Name,
                Log.LOG_TYPE.INFO);

            // Each entry pairs a column with either a fixed value (the fourth argument) or a
            // dotted path into the source feature (strFeaturePropertyName). Columns with neither,
            // such as the MLUV_CHAR_PAD_* columns, get no value from the feature.
            List<COLUMN_DEFINITION> columns = new List<COLUMN_DEFINITION>
            {
                new COLUMN_DEFINITION("FID", COLUMN_TYPE.BIGINT, 10, "0"),
                new COLUMN_DEFINITION("GEOM", COLUMN_TYPE.GEOM, 0, strFeaturePropertyName: "Geometrie.DefinicniBod.Point"),
                new COLUMN_DEFINITION("ORIENTATION", COLUMN_TYPE.DECIMAL, 6, "90"),
                new COLUMN_DEFINITION("Z", COLUMN_TYPE.DECIMAL, 20, "0"),
                new COLUMN_DEFINITION("QUALITY", COLUMN_TYPE.BIGINT, 10, "1"),
                new COLUMN_DEFINITION("ID_TRANS_RUIAN", COLUMN_TYPE.BIGINT, 18, strFeaturePropertyName: "IdTransakce"),
                new COLUMN_DEFINITION("KOD", COLUMN_TYPE.INT, 9, strFeaturePropertyName: "Kod"),
                new COLUMN_DEFINITION("MLUV_CHAR_PAD_2", COLUMN_TYPE.STRING, 48),
                new COLUMN_DEFINITION("MLUV_CHAR_PAD_3", COLUMN_TYPE.STRING, 48),
                new COLUMN_DEFINITION("MLUV_CHAR_PAD_4", COLUMN_TYPE.STRING, 48),
                new COLUMN_DEFINITION("MLUV_CHAR_PAD_5", COLUMN_TYPE.STRING, 48),
                new COLUMN_DEFINITION("MLUV_CHAR_PAD_6", COLUMN_TYPE.STRING, 48),
                new COLUMN_DEFINITION("MLUV_CHAR_PAD_7", COLUMN_TYPE.STRING, 48),
                new COLUMN_DEFINITION("NAZEV", COLUMN_TYPE.STRING, 48, strFeaturePropertyName: "Nazev"),
                new COLUMN_DEFINITION("NESPRAVNY", COLUMN_TYPE.CHAR_BOOL_A_NULL, 1, strFeaturePropertyName: "Nespravny"),
                new COLUMN_DEFINITION("NZ_ID_GLOBALNI", COLUMN_TYPE.BIGINT, 18,
                    strFeaturePropertyName: "GlobalniIdNavrhuZmeny"),
                new COLUMN_DEFINITION("OBEC_KOD", COLUMN_TYPE.INT, 6, strFeaturePropertyName: "Obec.Kod"),
                new COLUMN_DEFINITION("PLATI_OD", COLUMN_TYPE.DATE, 1, strFeaturePropertyName: "PlatiOd"),
                new COLUMN_DEFINITION("ZMENA_GRAFIKY", COLUMN_TYPE.CHAR, 1, "N"),
                new COLUMN_DEFINITION("PUVOD", COLUMN_TYPE.SMALLINT, 1, bPuvodObec ? "1" : "0")
            };

            // Reads the collection from the shared Ruian.ruianXML object, so whatever that object
            // holds when this method runs is exactly what gets written.
            var features = Ruian.ruianXML.featuresCastObce;
            // The table name is the method's own name read at runtime, here "RN_CAST_OBCE_B", so
            // renaming the method silently changes which table receives the rows.
            var tableName = MethodInfo.GetCurrentMethod().Name;
            // columns is passed by ref, so Write2Table may replace the list; nothing after the
            // call reads it here. The last argument, true, is the same for every call in this file
            // except the one in RN_DETAILNI_TEA.
            if (!Write2Table(connection, tableName, ref columns, features, true))
                return false;

            // Success means only that Write2Table returned true for this table; no further check
            // is made here.
            return true;
        }

        #endregion RN_CAST_OBCE_B

        #region RN_DETAILNI_TEA

        /// <summary>
        /// Fills RN_DETAILNI_TEA from the DetailTEA records nested inside each object of objekty
        /// rather than from a Ruian.ruianXML collection. Each entry of objekty must have a non-null
        /// DetailniTEA whose DetailTEA can be enumerated, or the loop below throws before anything
        /// is written.
        /// </summary>
        private Boolean RN_DETAILNI_TEA(SqlConnection connection, Boolean bPuvodObec, List<StavebniObjektGMLType> objekty)
        {
            // Same INFO log as the other tables, so a run's log shows which table was in progress
            // if the write below fails.
            Ruian.log.WriteToLog(Properties.Resources.STR_STORING2DB, MethodInfo.GetCurrentMethod().Name, Log.LOG_TYPE.INFO);

            // Unlike every other list in this file, FID here has neither a fixed value nor a
            // feature path, and there is no GEOM or PUVOD column. STAVOBJ_KOD is filled from each
            // record's ObjektId, and the codes and flags come straight from the DetailTEA record.
            var columns = new List<COLUMN_DEFINITION>
            {
                new COLUMN_DEFINITION("FID", COLUMN_TYPE.BIGINT, 10),
                new COLUMN_DEFINITION("DRUH_KONSTRUKCE_KOD", COLUMN_TYPE.SMALLINT, 4, strFeaturePropertyName: "DruhKonstrukceKod"),
                new COLUMN_DEFINITION("ID_TRANS_RUIAN", COLUMN_TYPE.BIGINT, 18, strFeaturePropertyName: "IdTransakce"),
                new COLUMN_DEFINITION("KOD", COLUMN_TYPE.INT, 8, strFeaturePropertyName: "Kod"),
                new COLUMN_DEFINITION("NESPRAVNY", COLUMN_TYPE.CHAR_BOOL_A_NULL, 1, strFeaturePropertyName: "Nespravny"),
                new COLUMN_DEFINITION("NZ_ID_GLOBALNI", COLUMN_TYPE.BIGINT, 18,
                    strFeaturePropertyName: "GlobalniIdNavrhuZmeny"),
                new COLUMN_DEFINITION("PLATI_OD", COLUMN_TYPE.DATE, 1, strFeaturePropertyName: "PlatiOd"),
                new COLUMN_DEFINITION("POCET_BYTU", COLUMN_TYPE.SMALLINT, 4, strFeaturePropertyName: "PocetBytu"),
                new COLUMN_DEFINITION("POCET_PODLAZI", COLUMN_TYPE.SMALLINT, 4, strFeaturePropertyName: "PocetPodlazi"),
                new COLUMN_DEFINITION("PRIPOJ_EL_ENERGIE", COLUMN_TYPE.CHAR_BOOL_A_NULL, 1,
                    strFeaturePropertyName: "PripojeniElEnergie"),
                new COLUMN_DEFINITION("PRIPOJ_KANAL_SIT_KOD", COLUMN_TYPE.SMALLINT, 4,
                    strFeaturePropertyName: "PripojeniKanalizaceKod"),
                new COLUMN_DEFINITION("PRIPOJ_PLYN_KOD", COLUMN_TYPE.SMALLINT, 4,
                    strFeaturePropertyName: "PripojeniPlynKod"),
                new COLUMN_DEFINITION("PRIPOJ_VODOVOD_KOD", COLUMN_TYPE.SMALLINT, 4,
                    strFeaturePropertyName: "PripojeniVodovodKod"),
                new COLUMN_DEFINITION("STAVOBJ_KOD", COLUMN_TYPE.INT, 8, strFeaturePropertyName: "ObjektId"),
                new COLUMN_DEFINITION("ZPUSOB_VYTAPENI_KOD", COLUMN_TYPE.SMALLINT, 4,
                    strFeaturePropertyName: "ZpusobVytapeniKod")
            };

            // Collects all nested records into one flat list. For example, two objects holding 3
            // and 2 DetailTEA records give 5 rows, in object order and then record order. An empty
            // objekty gives an empty list, which is still passed to Write2Table.
            var features = new List<DetailTEAType>();

            // The foreach with an explicit DetailTEAType variable casts each element, so an
            // element of another type would raise InvalidCastException instead of being skipped.
            foreach (var item in objekty)
                foreach (DetailTEAType dTEA in item.DetailniTEA.DetailTEA)
                    features.Add(dTEA);

            // Table name again comes from the method name, so it must stay "RN_DETAILNI_TEA" for
            // rows to reach that table.
            var tableName = MethodInfo.GetCurrentMethod().Name;
            // This is the only call in this file that passes false as the last argument to
            // Write2Table.
            if (!Write2Table(connection, tableName, ref columns, features, false))
                return false;

            // Reached only when Write2Table reported success for the flattened list.
            return true;
        }

        #endregion RN_DETAILNI_TEA

        #region RN_KATASTRALNI_UZEMI_B

        /// <summary>
        /// Writes one point row per feature in featuresKatastralniUzemi into
        /// RN_KATASTRALNI_UZEMI_B. RN_KATASTRALNI_UZEMI_P reads the same collection, so both tables
        /// are built from one source list.
        /// </summary>
        private Boolean RN_KATASTRALNI_UZEMI_B(SqlConnection connection, Boolean bPuvodObec)
        {
            // INFO log carrying the method name, matching the table name used below.
            Ruian.log.WriteToLog(Properties.Resources.STR_STORING2DB, MethodInfo.GetCurrentMethod().Name,
                Log.LOG_TYPE.INFO);

            // Compared with RN_CAST_OBCE_B, this list adds MA_DKM, a BOOL taken from
            // ExistujeDigitalniMapa, and RIZENI_ID from RizeniId, narrows KOD to size 6 and has no
            // ZMENA_GRAFIKY column. The fixed FID, ORIENTATION, Z and QUALITY values are the same.
            List<COLUMN_DEFINITION> columns = new List<COLUMN_DEFINITION>
            {
                new COLUMN_DEFINITION("FID", COLUMN_TYPE.BIGINT, 10, "0"),
                new COLUMN_DEFINITION("GEOM", COLUMN_TYPE.GEOM, 0, strFeaturePropertyName: "Geometrie.DefinicniBod.Point"),
                new COLUMN_DEFINITION("ORIENTATION", COLUMN_TYPE.DECIMAL, 6, "90"),
                new COLUMN_DEFINITION("Z", COLUMN_TYPE.DECIMAL, 20, "0"),
                new COLUMN_DEFINITION("QUALITY", COLUMN_TYPE.BIGINT, 10, "1"),
                new COLUMN_DEFINITION("ID_TRANS_RUIAN", COLUMN_TYPE.BIGINT, 18, strFeaturePropertyName: "IdTransakce"),
                new COLUMN_DEFINITION("KOD", COLUMN_TYPE.INT, 6, strFeaturePropertyName: "Kod"),
                new COLUMN_DEFINITION("MA_DKM", COLUMN_TYPE.BOOL, 1, strFeaturePropertyName: "ExistujeDigitalniMapa"),
                new COLUMN_DEFINITION("MLUV_CHAR_PAD_2", COLUMN_TYPE.STRING, 48),
                new COLUMN_DEFINITION("MLUV_CHAR_PAD_3", COLUMN_TYPE.STRING, 48),
                new COLUMN_DEFINITION("MLUV_CHAR_PAD_4", COLUMN_TYPE.STRING, 48),
                new COLUMN_DEFINITION("MLUV_CHAR_PAD_5", COLUMN_TYPE.STRING, 48),
                new COLUMN_DEFINITION("MLUV_CHAR_PAD_6", COLUMN_TYPE.STRING, 48),
                new COLUMN_DEFINITION("MLUV_CHAR_PAD_7", COLUMN_TYPE.STRING, 48),
                new COLUMN_DEFINITION("NAZEV", COLUMN_TYPE.STRING, 48, strFeaturePropertyName: "Nazev"),
                new COLUMN_DEFINITION("NESPRAVNY", COLUMN_TYPE.CHAR_BOOL_A_NULL, 1, strFeaturePropertyName: "Nespravny"),
                new COLUMN_DEFINITION("NZ_ID_GLOBALNI", COLUMN_TYPE.BIGINT, 18,
                    strFeaturePropertyName: "GlobalniIdNavrhuZmeny"),
                new COLUMN_DEFINITION("OBEC_KOD", COLUMN_TYPE.INT, 6, strFeaturePropertyName: "Obec.Kod"),
                new COLUMN_DEFINITION("PLATI_OD", COLUMN_TYPE.DATE, 1, strFeaturePropertyName: "PlatiOd"),
                new COLUMN_DEFINITION("RIZENI_ID", COLUMN_TYPE.BIGINT, 18, strFeaturePropertyName: "RizeniId"),

                new COLUMN_DEFINITION("PUVOD", COLUMN_TYPE.SMALLINT, 1, bPuvodObec ? "1" : "0")
            };

            // Same collection as RN_KATASTRALNI_UZEMI_P, so changes to featuresKatastralniUzemi
            // affect both tables.
            var features = Ruian.ruianXML.featuresKatastralniUzemi;

            // Resolves to "RN_KATASTRALNI_UZEMI_B".
            var tableName = MethodInfo.GetCurrentMethod().Name;
            // Any failure in Write2Table ends this table with false; the caller decides whether to
            // continue.
            if (!Write2Table(connection, tableName, ref columns, features, true))
                return false;

            // Reached only when Write2Table succeeded.
            return true;
        }

        #endregion RN_KATASTRALNI_UZEMI_B

        #region RN_KATASTRALNI_UZEMI_P

        /// <summary>
        /// Writes the boundary of each feature in featuresKatastralniUzemi into
        /// RN_KATASTRALNI_UZEMI_P, with GEOM taken from Geometrie.Hranice.MultiSurface instead of
        /// the definition point.
        /// </summary>
        private Boolean RN_KATASTRALNI_UZEMI_P(SqlConnection connection, Boolean bPuvodObec)
        {
            // INFO log naming this method, and so this table.
            Ruian.log.WriteToLog(Properties.Resources.STR_STORING2DB, MethodInfo.GetCurrentMethod().Name,
                Log.LOG_TYPE.INFO);

            // The point-only ORIENTATION, Z and QUALITY columns are replaced by one AREA column
            // fixed at "0". All other columns match RN_KATASTRALNI_UZEMI_B in name, type, size and
            // order, apart from the GEOM path.
            List<COLUMN_DEFINITION> columns = new List<COLUMN_DEFINITION>
            {
                new COLUMN_DEFINITION("FID", COLUMN_TYPE.BIGINT, 10, "0"),
                new COLUMN_DEFINITION("GEOM", COLUMN_TYPE.GEOM, 0, strFeaturePropertyName: "Geometrie.Hranice.MultiSurface"),
                new COLUMN_DEFINITION("AREA", COLUMN_TYPE.DECIMAL, 20, "0"),
                new COLUMN_DEFINITION("ID_TRANS_RUIAN", COLUMN_TYPE.BIGINT, 18, strFeaturePropertyName: "IdTransakce"),
                new COLUMN_DEFINITION("KOD", COLUMN_TYPE.INT, 6, strFeaturePropertyName: "Kod"),
                new COLUMN_DEFINITION("MA_DKM", COLUMN_TYPE.BOOL, 1, strFeaturePropertyName: "ExistujeDigitalniMapa"),
                new COLUMN_DEFINITION("MLUV_CHAR_PAD_2", COLUMN_TYPE.STRING, 48),
                new COLUMN_DEFINITION("MLUV_CHAR_PAD_3", COLUMN_TYPE.STRING, 48),
                new COLUMN_DEFINITION("MLUV_CHAR_PAD_4", COLUMN_TYPE.STRING, 48),
                new COLUMN_DEFINITION("MLUV_CHAR_PAD_5", COLUMN_TYPE.STRING, 48),
                new COLUMN_DEFINITION("MLUV_CHAR_PAD_6", COLUMN_TYPE.STRING, 48),
                new COLUMN_DEFINITION("MLUV_CHAR_PAD_7", COLUMN_TYPE.STRING, 48),
                new COLUMN_DEFINITION("NAZEV", COLUMN_TYPE.STRING, 48, strFeaturePropertyName: "Nazev"),
                new COLUMN_DEFINITION("NESPRAVNY", COLUMN_TYPE.CHAR_BOOL_A_NULL, 1, strFeaturePropertyName: "Nespravny"),
                new COLUMN_DEFINITION("NZ_ID_GLOBALNI", COLUMN_TYPE.BIGINT, 18,
                    strFeaturePropertyName: "GlobalniIdNavrhuZmeny"),
                new COLUMN_DEFINITION("OBEC_KOD", COLUMN_TYPE.INT, 6, strFeaturePropertyName: "Obec.Kod"),
                new COLUMN_DEFINITION("PLATI_OD", COLUMN_TYPE.DATE, 1, strFeaturePropertyName: "PlatiOd"),
                new COLUMN_DEFINITION("RIZENI_ID", COLUMN_TYPE.BIGINT, 18, strFeaturePropertyName: "RizeniId"),

                new COLUMN_DEFINITION("PUVOD", COLUMN_TYPE.SMALLINT, 1, bPuvodObec ? "1" : "0")
            };

            // Same collection as RN_KATASTRALNI_UZEMI_B.
            var features = Ruian.ruianXML.featuresKatastralniUzemi;

            // Resolves to "RN_KATASTRALNI_UZEMI_P".
            var tableName = MethodInfo.GetCurrentMethod().Name;
            // A false from Write2Table is passed straight back to the caller.
            if (!Write2Table(connection, tableName, ref columns, features, true))
                return false;

            // Reached only when Write2Table succeeded.
            return true;
        }

        #endregion RN_KATASTRALNI_UZEMI_P

        #region RN_KRAJ_1960_B

        /// <summary>
        /// Writes one point row per feature in featuresKraj into RN_KRAJ_1960_B; RN_KRAJ_1960_P
        /// reads the same collection.
        /// </summary>
        private Boolean RN_KRAJ_1960_B(SqlConnection connection, Boolean bPuvodObec)
        {
            // INFO log naming this method, and so this table.
            Ruian.log.WriteToLog(Properties.Resources.STR_STORING2DB, MethodInfo.GetCurrentMethod().Name,
                Log.LOG_TYPE.INFO);

            // This list has no MLUV_CHAR_PAD_* columns. It uses narrower sizes (SMALLINT KOD of 3,
            // NAZEV of 32) and adds NUTS_LAU, a 6-character string. STAT_KOD follows the nested
            // path Stat.Kod on each feature.
            List<COLUMN_DEFINITION> columns = new List<COLUMN_DEFINITION>
            {
                new COLUMN_DEFINITION("FID", COLUMN_TYPE.BIGINT, 10, "0"),
                new COLUMN_DEFINITION("GEOM", COLUMN_TYPE.GEOM, 0, strFeaturePropertyName: "Geometrie.DefinicniBod.Point"),
                new COLUMN_DEFINITION("ORIENTATION", COLUMN_TYPE.DECIMAL, 6, "90"),
                new COLUMN_DEFINITION("Z", COLUMN_TYPE.DECIMAL, 20, "0"),
                new COLUMN_DEFINITION("QUALITY", COLUMN_TYPE.BIGINT, 10, "1"),
                new COLUMN_DEFINITION("ID_TRANS_RUIAN", COLUMN_TYPE.BIGINT, 18, strFeaturePropertyName: "IdTransakce"),
                new COLUMN_DEFINITION("KOD", COLUMN_TYPE.SMALLINT, 3, strFeaturePropertyName: "Kod"),
                new COLUMN_DEFINITION("NAZEV", COLUMN_TYPE.STRING, 32, strFeaturePropertyName: "Nazev"),
                new COLUMN_DEFINITION("NESPRAVNY", COLUMN_TYPE.CHAR_BOOL_A_NULL, 1, strFeaturePropertyName: "Nespravny"),
                new COLUMN_DEFINITION("NUTS_LAU", COLUMN_TYPE.STRING, 6, strFeaturePropertyName: "NutsLau"),
                new COLUMN_DEFINITION("NZ_ID_GLOBALNI", COLUMN_TYPE.BIGINT, 18,
                    strFeaturePropertyName: "GlobalniIdNavrhuZmeny"),
                new COLUMN_DEFINITION("PLATI_OD", COLUMN_TYPE.DATE, 1, strFeaturePropertyName: "PlatiOd"),
                new COLUMN_DEFINITION("STAT_KOD", COLUMN_TYPE.SMALLINT, 2, strFeaturePropertyName: "Stat.Kod"),
                new COLUMN_DEFINITION("ZMENA_GRAFIKY", COLUMN_TYPE.CHAR, 1, "N"),

                new COLUMN_DEFINITION("PUVOD", COLUMN_TYPE.SMALLINT, 1, bPuvodObec ? "1" : "0")
            };

            // featuresKraj is shared with RN_KRAJ_1960_P.
            var features = Ruian.ruianXML.featuresKraj;

            // Resolves to "RN_KRAJ_1960_B".
            var tableName = MethodInfo.GetCurrentMethod().Name;
            // A false from Write2Table is passed straight back to the caller.
            if (!Write2Table(connection, tableName, ref columns, features, true))
                return false;

            // Reached only when Write2Table succeeded.
            return true;
        }

        #endregion RN_KRAJ_1960_B

        #region RN_KRAJ_1960_P

        /// <summary>
        /// Writes the boundary of each feature in featuresKraj into RN_KRAJ_1960_P, taking GEOM
        /// from Geometrie.Hranice.MultiSurface.
        /// </summary>
        private Boolean RN_KRAJ_1960_P(SqlConnection connection, Boolean bPuvodObec)
        {
            // INFO log naming this method, and so this table.
            Ruian.log.WriteToLog(Properties.Resources.STR_STORING2DB, MethodInfo.GetCurrentMethod().Name,
                Log.LOG_TYPE.INFO);

            // Matches RN_KRAJ_1960_B column for column, except for the GEOM path and a single AREA
            // column fixed at "0" in place of ORIENTATION, Z and QUALITY.
            List<COLUMN_DEFINITION> columns = new List<COLUMN_DEFINITION>
            {
                new COLUMN_DEFINITION("FID", COLUMN_TYPE.BIGINT, 10, "0"),
                new COLUMN_DEFINITION("GEOM", COLUMN_TYPE.GEOM, 0, strFeaturePropertyName: "Geometrie.Hranice.MultiSurface"),
                new COLUMN_DEFINITION("AREA", COLUMN_TYPE.DECIMAL, 20, "0"),
                new COLUMN_DEFINITION("ID_TRANS_RUIAN", COLUMN_TYPE.BIGINT, 18, strFeaturePropertyName: "IdTransakce"),
                new COLUMN_DEFINITION("KOD", COLUMN_TYPE.SMALLINT, 3, strFeaturePropertyName: "Kod"),
                new COLUMN_DEFINITION("NAZEV", COLUMN_TYPE.STRING, 32, strFeaturePropertyName: "Nazev"),
                new COLUMN_DEFINITION("NESPRAVNY", COLUMN_TYPE.CHAR_BOOL_A_NULL, 1, strFeaturePropertyName: "Nespravny"),
                new COLUMN_DEFINITION("NUTS_LAU", COLUMN_TYPE.STRING, 6, strFeaturePropertyName: "NutsLau"),
                new COLUMN_DEFINITION("NZ_ID_GLOBALNI", COLUMN_TYPE.BIGINT, 18,
                    strFeaturePropertyName: "GlobalniIdNavrhuZmeny"),
                new COLUMN_DEFINITION("PLATI_OD", COLUMN_TYPE.DATE, 1, strFeaturePropertyName: "PlatiOd"),
                new COLUMN_DEFINITION("STAT_KOD", COLUMN_TYPE.SMALLINT, 2, strFeaturePropertyName: "Stat.Kod"),
                new COLUMN_DEFINITION("ZMENA_GRAFIKY", COLUMN_TYPE.CHAR, 1, "N"),

                new COLUMN_DEFINITION("PUVOD", COLUMN_TYPE.SMALLINT, 1, bPuvodObec ? "1" : "0")
            };

            // Same collection as RN_KRAJ_1960_B.
            var features = Ruian.ruianXML.featuresKraj;

            // Resolves to "RN_KRAJ_1960_P".
            var tableName = MethodInfo.GetCurrentMethod().Name;
            // A false from Write2Table is passed straight back to the caller.
            if (!Write2Table(connection, tableName, ref columns, features, true))
                return false;

            // Reached only when Write2Table succeeded.
            return true;
        }

        #endregion RN_KRAJ_1960_P

        #region RN_MOMC_B

        /// <summary>
        /// Writes one point row per feature in featuresMomc into RN_MOMC_B. It has the widest
        /// column list in this file, including image and text columns.
        /// </summary>
        private Boolean RN_MOMC_B(SqlConnection connection, Boolean bPuvodObec)
        {
            // INFO log naming this method, and so this table.
            Ruian.log.WriteToLog(Properties.Resources.STR_STORING2DB, MethodInfo.GetCurrentMethod().Name,
                Log.LOG_TYPE.INFO);

            // VLAJKA_OBRAZEK and ZNAK_OBRAZEK are BLOB columns declared with size 1, and
            // VLAJKA_TEXT and ZNAK_TEXT allow up to 4000 characters. POU_KOD, like the
            // MLUV_CHAR_PAD_* columns, has no source in the feature. MOP_KOD and SPRAVOBV_KOD
            // follow the nested paths Mop.Kod and SpravniObvod.Kod.
            List<COLUMN_DEFINITION> columns = new List<COLUMN_DEFINITION>
            {
                new COLUMN_DEFINITION("FID", COLUMN_TYPE.BIGINT, 10, "0"),
                new COLUMN_DEFINITION("GEOM", COLUMN_TYPE.GEOM, 0, strFeaturePropertyName: "Geometrie.DefinicniBod.Point"),
                new COLUMN_DEFINITION("ORIENTATION", COLUMN_TYPE.DECIMAL, 6, "90"),
                new COLUMN_DEFINITION("Z", COLUMN_TYPE.DECIMAL, 20, "0"),
                new COLUMN_DEFINITION("QUALITY", COLUMN_TYPE.BIGINT, 10, "1"),
                new COLUMN_DEFINITION("ID_TRANS_RUIAN", COLUMN_TYPE.BIGINT, 18, strFeaturePropertyName: "IdTransakce"),
                new COLUMN_DEFINITION("KOD", COLUMN_TYPE.INT, 6, strFeaturePropertyName: "Kod"),
                new COLUMN_DEFINITION("MLUV_CHAR_PAD_2", COLUMN_TYPE.STRING, 48),
                new COLUMN_DEFINITION("MLUV_CHAR_PAD_3", COLUMN_TYPE.STRING, 48),
                new COLUMN_DEFINITION("MLUV_CHAR_PAD_4", COLUMN_TYPE.STRING, 48),
                new COLUMN_DEFINITION("MLUV_CHAR_PAD_5", COLUMN_TYPE.STRING, 48),
                new COLUMN_DEFINITION("MLUV_CHAR_PAD_6", COLUMN_TYPE.STRING, 48),
                new COLUMN_DEFINITION("MLUV_CHAR_PAD_7", COLUMN_TYPE.STRING, 48),
                new COLUMN_DEFINITION("MOP_KOD", COLUMN_TYPE.SMALLINT, 3, strFeaturePropertyName: "Mop.Kod"),
                new COLUMN_DEFINITION("NAZEV", COLUMN_TYPE.STRING, 48, strFeaturePropertyName: "Nazev"),
                new COLUMN_DEFINITION("NESPRAVNY", COLUMN_TYPE.CHAR_BOOL_A_NULL, 1, strFeaturePropertyName: "Nespravny"),
                new COLUMN_DEFINITION("NZ_ID_GLOBALNI", COLUMN_TYPE.BIGINT, 18,
                    strFeaturePropertyName: "GlobalniIdNavrhuZmeny"),
                new COLUMN_DEFINITION("OBEC_KOD", COLUMN_TYPE.INT, 6, strFeaturePropertyName: "Obec.Kod"),
                new COLUMN_DEFINITION("PLATI_OD", COLUMN_TYPE.DATE, 1, strFeaturePropertyName: "PlatiOd"),
                new COLUMN_DEFINITION("POU_KOD", COLUMN_TYPE.SMALLINT, 4),
                new COLUMN_DEFINITION("SPRAVOBV_KOD", COLUMN_TYPE.SMALLINT, 3, strFeaturePropertyName: "SpravniObvod.Kod"),
                new COLUMN_DEFINITION("VLAJKA_OBRAZEK", COLUMN_TYPE.BLOB, 1, strFeaturePropertyName: "VlajkaObrazek"),
                new COLUMN_DEFINITION("VLAJKA_TEXT", COLUMN_TYPE.STRING, 4000, strFeaturePropertyName: "VlajkaText"),
                new COLUMN_DEFINITION("ZMENA_GRAFIKY", COLUMN_TYPE.CHAR, 1, "N"),
                new COLUMN_DEFINITION("ZNAK_OBRAZEK", COLUMN_TYPE.BLOB, 1, strFeaturePropertyName: "ZnakObrazek"),
                new COLUMN_DEFINITION("ZNAK_TEXT", COLUMN_TYPE.STRING, 4000, strFeaturePropertyName: "ZnakText"),

                new COLUMN_DEFINITION("PUVOD", COLUMN_TYPE.SMALLINT, 1, bPuvodObec ? "1" : "0")
            };

            // Reads featuresMomc from the shared Ruian.ruianXML object, so whatever it holds at
            // call time is what gets written.
            var features = Ruian.ruianXML.featuresMomc;
            // Resolves to "RN_MOMC_B".
            var tableName = MethodInfo.GetCurrentMethod().Name;
            // Passed with true, like every other call in this file except the one in
            // RN_DETAILNI_TEA.
            if (!Write2Table(connection, tableName, ref columns, features, true))
                return false;

            // Reached only when Write2Table succeeded for RN_MOMC_B.
            return true;
        }

        #endregion RN_MOMC_B
    }
}
