/*
 * Writes feature lists held in the shared Ruian.ruianXML object into Oracle tables, one method per
 * table. Each method logs its own name, builds a column list for its table, reads the matching
 * feature list and passes both to Write2Table, using the method name as the table name. B methods
 * store a definition point with fixed ORIENTATION, Z and QUALITY columns. P methods store a
 * boundary multisurface with an AREA column, and the L method stores a definition line with a
 * LENGTH column. The bPuvodObec flag affects the tables only through the PUVOD column, and only
 * RN_STAVEBNI_OBJEKT_B goes on to write dependent tables from the same features.
 */
using System.Collections.Generic;
using System.Reflection;
using Oracle.DataAccess.Client;
using Oracle.DataAccess.Types;

using RUIANLibrary.Properties;

namespace RUIANLibrary
{
    partial class RuianOracle
    {
        /// <summary>
        /// Writes the definition point of each administrative district. The
        /// P variant below writes the boundary of the same features.
        /// </summary>
        private bool RN_SPRAVNI_OBVOD_B(OracleConnection connection, bool bPuvodObec)
        {

            // Logs STR_STORING2DB with the current method name. The same name is used below as the
            // table name, so each log entry names the table being written.
            Ruian.log.WriteToLog(Resources.STR_STORING2DB, MethodInfo.GetCurrentMethod().Name, Log.LOG_TYPE.INFO);

            
            // The entries run FID and GEOM first, then the point extras, then the attribute
            // columns, with PUVOD last. Entries with a null fifth argument, such as FID "0" or
            // ZMENA_GRAFIKY "N", give only a literal and no dotted path into SpravniObvodGMLType.
            // PUVOD is the only entry that depends on an argument: it is "1" when bPuvodObec is
            // true and "0" when it is false.
            List<COLUMN_DEFINITION> columnDefinitions = new List<COLUMN_DEFINITION>
            {
                new COLUMN_DEFINITION("FID", COLUMN_TYPE.NUMBER,10,"0",null),
                new COLUMN_DEFINITION("GEOM", COLUMN_TYPE.GEOM, 0, null, "Geometrie.DefinicniBod.Point"),
                new COLUMN_DEFINITION("ORIENTATION", COLUMN_TYPE.NUMBER,6,"90",null),
                new COLUMN_DEFINITION("Z", COLUMN_TYPE.NUMBER,20,"0",null),
                new COLUMN_DEFINITION("QUALITY", COLUMN_TYPE.NUMBER,10,"1",null),
                new COLUMN_DEFINITION("ID_TRANS_RUIAN", COLUMN_TYPE.NUMBER,18,null, "IdTransakce"),
                new COLUMN_DEFINITION("KOD", COLUMN_TYPE.NUMBER,3,null,"Kod"),
                new COLUMN_DEFINITION("NAZEV", COLUMN_TYPE.STRING,32,null,"Nazev"),
                new COLUMN_DEFINITION("NESPRAVNY", COLUMN_TYPE.CHAR_BOOL_A_NULL,1,null,"Nespravny"),
                new COLUMN_DEFINITION("NZ_ID_GLOBALNI", COLUMN_TYPE.NUMBER,18,null,"GlobalniIdNavrhuZmeny"),
                new COLUMN_DEFINITION("OBEC_KOD", COLUMN_TYPE.NUMBER,6,null,"Obec.Kod"),
                new COLUMN_DEFINITION("PLATI_OD", COLUMN_TYPE.DATE,1,null,"PlatiOd"),
                new COLUMN_DEFINITION("SPRAVNI_MOMC_KOD", COLUMN_TYPE.NUMBER,6,null,"SpravniMomcKod"),
                new COLUMN_DEFINITION("ZMENA_GRAFIKY", COLUMN_TYPE.CHAR,1,"N",null),
                new COLUMN_DEFINITION("PUVOD", COLUMN_TYPE.NUMBER,1,bPuvodObec ? "1":"0",null)
            };


            // The list is read from shared state and not passed in, so whatever it holds at call
            // time is what gets written. RN_SPRAVNI_OBVOD_P reads the same list.
            List<SpravniObvodGMLType> features = Ruian.ruianXML.featuresSpravniObvod;
            // Reflection gives "RN_SPRAVNI_OBVOD_B" here, so renaming the method changes the
            // target table.
            string STR_TABLE_NAME = MethodInfo.GetCurrentMethod().Name;
            // columnDefinitions is passed by ref, so Write2Table may replace the list, which is
            // not read again here. A false result ends the method with false at once.
            if (!Write2Table<SpravniObvodGMLType>(connection, STR_TABLE_NAME, ref columnDefinitions, features, true)) { return false; }

            // Reached only after Write2Table has returned true.
            return true;
        }

        /// <summary>
        /// Writes the boundary of each administrative district from the same featuresSpravniObvod
        /// list as the B variant. GEOM comes from Geometrie.Hranice.MultiSurface, and an AREA
        /// column with literal "0" replaces ORIENTATION, Z and QUALITY.
        /// </summary>
        private bool RN_SPRAVNI_OBVOD_P(OracleConnection connection, bool bPuvodObec)
        {

            // Logs "RN_SPRAVNI_OBVOD_P", which also becomes the table name below.
            Ruian.log.WriteToLog(Resources.STR_STORING2DB, MethodInfo.GetCurrentMethod().Name, Log.LOG_TYPE.INFO);

            
            // The attribute columns and widths match RN_SPRAVNI_OBVOD_B, with KOD at 3 digits, so
            // the point table and the boundary table carry the same attributes for each district.
            List<COLUMN_DEFINITION> columnDefinitions = new List<COLUMN_DEFINITION>
            {
                new COLUMN_DEFINITION("FID", COLUMN_TYPE.NUMBER,10,"0",null),
                new COLUMN_DEFINITION("GEOM", COLUMN_TYPE.GEOM, 0, null, "Geometrie.Hranice.MultiSurface"),
                new COLUMN_DEFINITION("AREA", COLUMN_TYPE.NUMBER,20,"0",null),
                new COLUMN_DEFINITION("ID_TRANS_RUIAN", COLUMN_TYPE.NUMBER,18,null, "IdTransakce"),
                new COLUMN_DEFINITION("KOD", COLUMN_TYPE.NUMBER,3,null,"Kod"),
                new COLUMN_DEFINITION("NAZEV", COLUMN_TYPE.STRING,32,null,"Nazev"),
                new COLUMN_DEFINITION("NESPRAVNY", COLUMN_TYPE.CHAR_BOOL_A_NULL,1,null,"Nespravny"),
                new COLUMN_DEFINITION("NZ_ID_GLOBALNI", COLUMN_TYPE.NUMBER,18,null,"GlobalniIdNavrhuZmeny"),
                new COLUMN_DEFINITION("OBEC_KOD", COLUMN_TYPE.NUMBER,6,null,"Obec.Kod"),
                new COLUMN_DEFINITION("PLATI_OD", COLUMN_TYPE.DATE,1,null,"PlatiOd"),
                new COLUMN_DEFINITION("SPRAVNI_MOMC_KOD", COLUMN_TYPE.NUMBER,6,null,"SpravniMomcKod"),
                new COLUMN_DEFINITION("ZMENA_GRAFIKY", COLUMN_TYPE.CHAR,1,"N",null),
                new COLUMN_DEFINITION("PUVOD", COLUMN_TYPE.NUMBER,1,bPuvodObec ? "1":"0",null)
            };

            // This is the same list that the B variant writes, so both tables get one row set from
            // one source.
            List<SpravniObvodGMLType> features = Ruian.ruianXML.featuresSpravniObvod;
            // The table name resolves to "RN_SPRAVNI_OBVOD_P".
            string STR_TABLE_NAME = MethodInfo.GetCurrentMethod().Name;
            // On failure, false is returned and no later step runs.
            if (!Write2Table<SpravniObvodGMLType>(connection, STR_TABLE_NAME, ref columnDefinitions, features, true)) { return false; }

            // Reached only when the write succeeded.
            return true;
        }

        /// <summary>
        /// Writes the definition point of each state from featuresStat. Unlike the district tables,
        /// KOD is 9 digits wide, and NUTS_LAU (string, 6) takes the place of OBEC_KOD and
        /// SPRAVNI_MOMC_KOD.
        /// </summary>
        private bool RN_STAT_B(OracleConnection connection, bool bPuvodObec)
        {

            // Logs "RN_STAT_B", the same value used as the table name.
            Ruian.log.WriteToLog(Resources.STR_STORING2DB, MethodInfo.GetCurrentMethod().Name, Log.LOG_TYPE.INFO);

            // ORIENTATION "90", Z "0" and QUALITY "1" are literals with no feature path, so every
            // row gets the same values in these columns.
            List<COLUMN_DEFINITION> columnDefinitions = new List<COLUMN_DEFINITION>
            {
                new COLUMN_DEFINITION("FID", COLUMN_TYPE.NUMBER,10,"0",null),
                new COLUMN_DEFINITION("GEOM", COLUMN_TYPE.GEOM, 0, null, "Geometrie.DefinicniBod.Point"),
                new COLUMN_DEFINITION("ORIENTATION", COLUMN_TYPE.NUMBER,6,"90",null),
                new COLUMN_DEFINITION("Z", COLUMN_TYPE.NUMBER,20,"0",null),
                new COLUMN_DEFINITION("QUALITY", COLUMN_TYPE.NUMBER,10,"1",null),
                new COLUMN_DEFINITION("ID_TRANS_RUIAN", COLUMN_TYPE.NUMBER,18,null, "IdTransakce"),
                new COLUMN_DEFINITION("KOD", COLUMN_TYPE.NUMBER,9,null,"Kod"),
                new COLUMN_DEFINITION("NAZEV", COLUMN_TYPE.STRING,32,null,"Nazev"),
                new COLUMN_DEFINITION("NESPRAVNY", COLUMN_TYPE.CHAR_BOOL_A_NULL,1,null,"Nespravny"),
                new COLUMN_DEFINITION("NUTS_LAU", COLUMN_TYPE.STRING,6,null,"NutsLau"),
                new COLUMN_DEFINITION("NZ_ID_GLOBALNI", COLUMN_TYPE.NUMBER,18,null,"GlobalniIdNavrhuZmeny"),
                new COLUMN_DEFINITION("PLATI_OD", COLUMN_TYPE.DATE,1,null,"PlatiOd"),
                new COLUMN_DEFINITION("ZMENA_GRAFIKY", COLUMN_TYPE.CHAR,1,"N",null),
                new COLUMN_DEFINITION("PUVOD", COLUMN_TYPE.NUMBER,1,bPuvodObec ? "1":"0",null)
            };

            // Taken from shared state; RN_STAT_P writes the same list as a boundary.
            List<StatGMLType> features = Ruian.ruianXML.featuresStat;
            // Resolves to "RN_STAT_B".
            string STR_TABLE_NAME = MethodInfo.GetCurrentMethod().Name;
            // Returns false as soon as Write2Table reports failure.
            if (!Write2Table<StatGMLType>(connection, STR_TABLE_NAME, ref columnDefinitions, features, true)) { return false; }

            // Reached only after a successful write.
            return true;
        }

        /// <summary>
        /// Boundary counterpart of RN_STAT_B over the same featuresStat list. GEOM comes from
        /// Geometrie.Hranice.MultiSurface, and AREA replaces the three point columns.
        /// </summary>
        private bool RN_STAT_P(OracleConnection connection, bool bPuvodObec)
        {

            // Logs "RN_STAT_P", which is also the table name.
            Ruian.log.WriteToLog(Resources.STR_STORING2DB, MethodInfo.GetCurrentMethod().Name, Log.LOG_TYPE.INFO);

            
            // Apart from AREA, the columns and widths are those of RN_STAT_B, including KOD at 9
            // digits and NUTS_LAU.
            List<COLUMN_DEFINITION> columnDefinitions = new List<COLUMN_DEFINITION>
            {
                new COLUMN_DEFINITION("FID", COLUMN_TYPE.NUMBER,10,"0",null),
                new COLUMN_DEFINITION("GEOM", COLUMN_TYPE.GEOM, 0, null, "Geometrie.Hranice.MultiSurface"),
                new COLUMN_DEFINITION("AREA", COLUMN_TYPE.NUMBER,20,"0",null),
                new COLUMN_DEFINITION("ID_TRANS_RUIAN", COLUMN_TYPE.NUMBER,18,null, "IdTransakce"),
                new COLUMN_DEFINITION("KOD", COLUMN_TYPE.NUMBER,9,null,"Kod"),
                new COLUMN_DEFINITION("NAZEV", COLUMN_TYPE.STRING,32,null,"Nazev"),
                new COLUMN_DEFINITION("NESPRAVNY", COLUMN_TYPE.CHAR_BOOL_A_NULL,1,null,"Nespravny"),
                new COLUMN_DEFINITION("NUTS_LAU", COLUMN_TYPE.STRING,6,null,"NutsLau"),
                new COLUMN_DEFINITION("NZ_ID_GLOBALNI", COLUMN_TYPE.NUMBER,18,null,"GlobalniIdNavrhuZmeny"),
                new COLUMN_DEFINITION("PLATI_OD", COLUMN_TYPE.DATE,1,null,"PlatiOd"),
                new COLUMN_DEFINITION("ZMENA_GRAFIKY", COLUMN_TYPE.CHAR,1,"N",null),
                new COLUMN_DEFINITION("PUVOD", COLUMN_TYPE.NUMBER,1,bPuvodObec ? "1":"0",null)
            };

            // This is the same list read by RN_STAT_B.
            List<StatGMLType> features = Ruian.ruianXML.featuresStat;
            // Resolves to "RN_STAT_P".
            string STR_TABLE_NAME = MethodInfo.GetCurrentMethod().Name;
            // Failure here makes the method return false.
            if (!Write2Table<StatGMLType>(connection, STR_TABLE_NAME, ref columnDefinitions, features, true)) { return false; }

            // Reached only after a successful write.
            return true;
        }

        /// <summary>
        /// Writes the definition point of each building object and then two dependent tables that
        /// take their rows from the same features. It returns false only if the main table write
        /// fails.
        /// </summary>
        private bool RN_STAVEBNI_OBJEKT_B(OracleConnection connection, bool bPuvodObec)
        {

            // Logs "RN_STAVEBNI_OBJEKT_B", matching the table name derived below.
            Ruian.log.WriteToLog(Resources.STR_STORING2DB, MethodInfo.GetCurrentMethod().Name, Log.LOG_TYPE.INFO);

            
            // Some entries carry both a literal and a path, for example BUDOVA_ID ("1",
            // IsknBudovaId) and COBCE_KOD ("1", CastObce.Kod), while PRIPOJ_EL_ENERGIE carries
            // neither. PRIPOJ_KANAL_SIT_KOD and TYP_KOD are 1 digit wide, while the other
            // connection and type codes are 4. Both ZMENA_DETAILU and ZMENA_GRAFIKY are fixed at
            // "N".
            List<COLUMN_DEFINITION> columnDefinitions = new List<COLUMN_DEFINITION>
            {
                new COLUMN_DEFINITION("FID", COLUMN_TYPE.NUMBER,10,"0",null),
                new COLUMN_DEFINITION("GEOM", COLUMN_TYPE.GEOM, 0, null, "Geometrie.DefinicniBod.Point"),
                new COLUMN_DEFINITION("ORIENTATION", COLUMN_TYPE.NUMBER,6,"90",null),
                new COLUMN_DEFINITION("Z", COLUMN_TYPE.NUMBER,20,"0",null),
                new COLUMN_DEFINITION("QUALITY", COLUMN_TYPE.NUMBER,10,"1",null),
                new COLUMN_DEFINITION("BUDOVA_ID", COLUMN_TYPE.NUMBER,18,"1","IsknBudovaId"),
                new COLUMN_DEFINITION("COBCE_KOD", COLUMN_TYPE.NUMBER,6,"1","CastObce.Kod"),
                new COLUMN_DEFINITION("DOKONCENI", COLUMN_TYPE.DATE,1,null,"Dokonceni"),
                new COLUMN_DEFINITION("DRUH_KONSTRUKCE_KOD", COLUMN_TYPE.NUMBER,4,null,"DruhKonstrukceKod"),
                new COLUMN_DEFINITION("ID_TRANS_RUIAN", COLUMN_TYPE.NUMBER,18,null, "IdTransakce"),
                new COLUMN_DEFINITION("IDENTIFIKACNI_PARCELA_ID", COLUMN_TYPE.NUMBER,18,null,"IdentifikacniParcela.Id"),
                new COLUMN_DEFINITION("JE_VYTAH_KOD", COLUMN_TYPE.NUMBER,4,null,"VybaveniVytahemKod"),
                new COLUMN_DEFINITION("KOD", COLUMN_TYPE.NUMBER,9,null,"Kod"),
                new COLUMN_DEFINITION("MOMC_KOD", COLUMN_TYPE.NUMBER,6,null,"Momc.Kod"),
                new COLUMN_DEFINITION("NESPRAVNY", COLUMN_TYPE.CHAR_BOOL_A_NULL,1,null,"Nespravny"),
                new COLUMN_DEFINITION("NZ_ID_GLOBALNI", COLUMN_TYPE.NUMBER,18,null,"GlobalniIdNavrhuZmeny"),
                new COLUMN_DEFINITION("OBESTAVENY_PROSTOR", COLUMN_TYPE.NUMBER,8,null,"ObestavenyProstor"),
                new COLUMN_DEFINITION("PLATI_OD", COLUMN_TYPE.DATE,1,null,"PlatiOd"),
                new COLUMN_DEFINITION("POCET_BYTU", COLUMN_TYPE.NUMBER,4,null,"PocetBytu"),
                new COLUMN_DEFINITION("POCET_PODLAZI", COLUMN_TYPE.NUMBER,4,null,"PocetPodlazi"),
                new COLUMN_DEFINITION("PODLAHOVA_PLOCHA", COLUMN_TYPE.NUMBER,6,null,"PodlahovaPlocha"),
                new COLUMN_DEFINITION("PRIPOJ_EL_ENERGIE", COLUMN_TYPE.STRING,1,null,null),
                new COLUMN_DEFINITION("PRIPOJ_KANAL_SIT_KOD", COLUMN_TYPE.NUMBER,1,null,"PripojeniKanalizaceKod"),
                new COLUMN_DEFINITION("PRIPOJ_PLYN_KOD", COLUMN_TYPE.NUMBER,4,null,"PripojeniPlynKod"),
                new COLUMN_DEFINITION("PRIPOJ_VODOVOD_KOD", COLUMN_TYPE.NUMBER,4,null,"PripojeniVodovodKod"),
                new COLUMN_DEFINITION("TYP_KOD", COLUMN_TYPE.NUMBER,1,null,"TypStavebnihoObjektuKod"),
                new COLUMN_DEFINITION("ZASTAVENA_PLOCHA", COLUMN_TYPE.NUMBER,6,null,"ZastavenaPlocha"),
                new COLUMN_DEFINITION("ZMENA_DETAILU", COLUMN_TYPE.CHAR,1,"N",null),
                new COLUMN_DEFINITION("ZMENA_GRAFIKY", COLUMN_TYPE.CHAR,1,"N",null),
                new COLUMN_DEFINITION("ZPUSOB_VYTAPENI_KOD", COLUMN_TYPE.NUMBER,4,null,"ZpusobVytapeniKod"),
                new COLUMN_DEFINITION("ZPUSOB_VYUZITI_KOD", COLUMN_TYPE.NUMBER,4,null,"ZpusobVyuzitiKod"),
                new COLUMN_DEFINITION("PUVOD", COLUMN_TYPE.NUMBER,1,bPuvodObec ? "1":"0",null)
            };

            // Shared with RN_STAVEBNI_OBJEKT_P, and also passed on to the two dependent writers
            // below.
            List<StavebniObjektGMLType> features = Ruian.ruianXML.featuresStavebniObjekt;
            // Resolves to "RN_STAVEBNI_OBJEKT_B".
            string STR_TABLE_NAME = MethodInfo.GetCurrentMethod().Name;
            // If this write fails, both dependent tables are skipped and false is returned.
            if (!Write2Table<StavebniObjektGMLType>(connection, STR_TABLE_NAME, ref columnDefinitions, features, true)) { return false; }


            // objekty v RN_STAVEBNI_OBJEKT (typu B a P) mohou mit pripojeny ZpusobOchranyBudovyObjektu
            RN_ZPUSOB_OCHRANY_OBJEKTU(connection,bPuvodObec,features);
            // Runs after RN_ZPUSOB_OCHRANY_OBJEKTU with the same connection, flag and features. As
            // long as neither call throws, the method returns true however these two calls end.
            // Only this B variant makes the calls, so running both the B and P variants does not
            // write the dependent rows twice.
            RN_DETAILNI_TEA(connection, bPuvodObec, features);

            // Reached once the main write has succeeded and both dependent calls have returned.
            return true;
        }

        /// <summary>
        /// Boundary version of RN_STAVEBNI_OBJEKT_B. It has the same attribute columns, AREA in
        /// place of the point extras, GEOM from Geometrie.Hranice.MultiSurface, and no dependent
        /// tables.
        /// </summary>
        private bool RN_STAVEBNI_OBJEKT_P(OracleConnection connection, bool bPuvodObec)
        {

            // Logs "RN_STAVEBNI_OBJEKT_P", which is also the table name.
            Ruian.log.WriteToLog(Resources.STR_STORING2DB, MethodInfo.GetCurrentMethod().Name, Log.LOG_TYPE.INFO);

            
            // This column list must stay aligned with the B variant, which reads the same
            // features. The literal-plus-path entries BUDOVA_ID and COBCE_KOD and the pathless
            // PRIPOJ_EL_ENERGIE repeat here.
            List<COLUMN_DEFINITION> columnDefinitions = new List<COLUMN_DEFINITION>
            {
                new COLUMN_DEFINITION("FID", COLUMN_TYPE.NUMBER,10,"0",null),
                new COLUMN_DEFINITION("GEOM", COLUMN_TYPE.GEOM, 0, null, "Geometrie.Hranice.MultiSurface"),
                new COLUMN_DEFINITION("AREA", COLUMN_TYPE.NUMBER,20,"0",null),
                new COLUMN_DEFINITION("BUDOVA_ID", COLUMN_TYPE.NUMBER,18,"1","IsknBudovaId"),
                new COLUMN_DEFINITION("COBCE_KOD", COLUMN_TYPE.NUMBER,6,"1","CastObce.Kod"),
                new COLUMN_DEFINITION("DOKONCENI", COLUMN_TYPE.DATE,1,null,"Dokonceni"),
                new COLUMN_DEFINITION("DRUH_KONSTRUKCE_KOD", COLUMN_TYPE.NUMBER,4,null,"DruhKonstrukceKod"),
                new COLUMN_DEFINITION("ID_TRANS_RUIAN", COLUMN_TYPE.NUMBER,18,null, "IdTransakce"),
                new COLUMN_DEFINITION("IDENTIFIKACNI_PARCELA_ID", COLUMN_TYPE.NUMBER,18,null,"IdentifikacniParcela.Id"),
                new COLUMN_DEFINITION("JE_VYTAH_KOD", COLUMN_TYPE.NUMBER,4,null,"VybaveniVytahemKod"),
                new COLUMN_DEFINITION("KOD", COLUMN_TYPE.NUMBER,9,null,"Kod"),
                new COLUMN_DEFINITION("MOMC_KOD", COLUMN_TYPE.NUMBER,6,null,"Momc.Kod"),
                new COLUMN_DEFINITION("NESPRAVNY", COLUMN_TYPE.CHAR_BOOL_A_NULL,1,null,"Nespravny"),
                new COLUMN_DEFINITION("NZ_ID_GLOBALNI", COLUMN_TYPE.NUMBER,18,null,"GlobalniIdNavrhuZmeny"),
                new COLUMN_DEFINITION("OBESTAVENY_PROSTOR", COLUMN_TYPE.NUMBER,8,null,"ObestavenyProstor"),
                new COLUMN_DEFINITION("PLATI_OD", COLUMN_TYPE.DATE,1,null,"PlatiOd"),
                new COLUMN_DEFINITION("POCET_BYTU", COLUMN_TYPE.NUMBER,4,null,"PocetBytu"),
                new COLUMN_DEFINITION("POCET_PODLAZI", COLUMN_TYPE.NUMBER,4,null,"PocetPodlazi"),
                new COLUMN_DEFINITION("PODLAHOVA_PLOCHA", COLUMN_TYPE.NUMBER,6,null,"PodlahovaPlocha"),
                new COLUMN_DEFINITION("PRIPOJ_EL_ENERGIE", COLUMN_TYPE.STRING,1,null,null),
                new COLUMN_DEFINITION("PRIPOJ_KANAL_SIT_KOD", COLUMN_TYPE.NUMBER,1,null,"PripojeniKanalizaceKod"),
                new COLUMN_DEFINITION("PRIPOJ_PLYN_KOD", COLUMN_TYPE.NUMBER,4,null,"PripojeniPlynKod"),
                new COLUMN_DEFINITION("PRIPOJ_VODOVOD_KOD", COLUMN_TYPE.NUMBER,4,null,"PripojeniVodovodKod"),
                new COLUMN_DEFINITION("TYP_KOD", COLUMN_TYPE.NUMBER,1,null,"TypStavebnihoObjektuKod"),
                new COLUMN_DEFINITION("ZASTAVENA_PLOCHA", COLUMN_TYPE.NUMBER,6,null,"ZastavenaPlocha"),
                new COLUMN_DEFINITION("ZMENA_DETAILU", COLUMN_TYPE.CHAR,1,"N",null),
                new COLUMN_DEFINITION("ZMENA_GRAFIKY", COLUMN_TYPE.CHAR,1,"N",null),
                new COLUMN_DEFINITION("ZPUSOB_VYTAPENI_KOD", COLUMN_TYPE.NUMBER,4,null,"ZpusobVytapeniKod"),
                new COLUMN_DEFINITION("ZPUSOB_VYUZITI_KOD", COLUMN_TYPE.NUMBER,4,null,"ZpusobVyuzitiKod"),
                new COLUMN_DEFINITION("PUVOD", COLUMN_TYPE.NUMBER,1,bPuvodObec ? "1":"0",null)
            };

            // This is the same featuresStavebniObjekt list already written by the B variant.
            List<StavebniObjektGMLType> features = Ruian.ruianXML.featuresStavebniObjekt;
            // Resolves to "RN_STAVEBNI_OBJEKT_P".
            string STR_TABLE_NAME = MethodInfo.GetCurrentMethod().Name;
            // On failure the method returns false. Nothing follows in either case, since the
            // dependent tables are written only from the B variant.
            if (!Write2Table<StavebniObjektGMLType>(connection, STR_TABLE_NAME, ref columnDefinitions, features, true)) { return false; }

            // Reached only after a successful write.
            return true;
        }

        /// <summary>
        /// Writes each street as a line. GEOM comes from Geometrie.DefinicniCara.MultiCurve, with a
        /// LENGTH column fixed at "0" in the position where B tables have ORIENTATION and P tables
        /// have AREA.
        /// </summary>
        private bool RN_ULICE_L(OracleConnection connection, bool bPuvodObec)
        {

            // Logs "RN_ULICE_L", the same string used as the table name.
            Ruian.log.WriteToLog(Resources.STR_STORING2DB, MethodInfo.GetCurrentMethod().Name, Log.LOG_TYPE.INFO);

            // KOD is 7 digits wide here, between the 3 used for districts and regions and the 9
            // used for states and building objects. OBEC_KOD comes from Obec.Kod, as in the
            // district tables.
            List<COLUMN_DEFINITION> columnDefinitions = new List<COLUMN_DEFINITION>
            {
                new COLUMN_DEFINITION("FID", COLUMN_TYPE.NUMBER,10,"0",null),
                new COLUMN_DEFINITION("GEOM", COLUMN_TYPE.GEOM, 0, null, "Geometrie.DefinicniCara.MultiCurve"),
                new COLUMN_DEFINITION("LENGTH", COLUMN_TYPE.NUMBER,20,"0",null),
                new COLUMN_DEFINITION("ID_TRANS_RUIAN", COLUMN_TYPE.NUMBER,18,null, "IdTransakce"),
                new COLUMN_DEFINITION("KOD", COLUMN_TYPE.NUMBER,7,null,"Kod"),
                new COLUMN_DEFINITION("NAZEV", COLUMN_TYPE.STRING,32,null,"Nazev"),
                new COLUMN_DEFINITION("NESPRAVNY", COLUMN_TYPE.CHAR_BOOL_A_NULL,1,null,"Nespravny"),
                new COLUMN_DEFINITION("NZ_ID_GLOBALNI", COLUMN_TYPE.NUMBER,18,null,"GlobalniIdNavrhuZmeny"),
                new COLUMN_DEFINITION("OBEC_KOD", COLUMN_TYPE.NUMBER,6,null,"Obec.Kod"),
                new COLUMN_DEFINITION("PLATI_OD", COLUMN_TYPE.DATE,1,null,"PlatiOd"),
                new COLUMN_DEFINITION("ZMENA_GRAFIKY", COLUMN_TYPE.CHAR,1,"N",null),
                new COLUMN_DEFINITION("PUVOD", COLUMN_TYPE.NUMBER,1,bPuvodObec ? "1":"0",null)
            };

            // This is the only method in the class that reads featuresUlice.
            List<UliceGMLType> features = Ruian.ruianXML.featuresUlice;
            // Resolves to "RN_ULICE_L".
            string STR_TABLE_NAME = MethodInfo.GetCurrentMethod().Name;
            // A false result from Write2Table is returned unchanged.
            if (!Write2Table<UliceGMLType>(connection, STR_TABLE_NAME, ref columnDefinitions, features, true)) { return false; }

            // Reached only after a successful write.
            return true;
        }

        /// <summary>
        /// Writes the definition point of each region. REGSOUDR_KOD is taken from
        /// RegionSoudrznosti.Kod, as in RN_VUSC_P.
        /// </summary>
        private bool RN_VUSC_B(OracleConnection connection, bool bPuvodObec)
        {

            // Logs "RN_VUSC_B", which also becomes the table name.
            Ruian.log.WriteToLog(Resources.STR_STORING2DB, MethodInfo.GetCurrentMethod().Name, Log.LOG_TYPE.INFO);

            
            // The shape matches RN_STAT_B plus REGSOUDR_KOD (3 digits), but KOD here is 3 digits
            // instead of 9. Feature values wider than these columns are left to Write2Table and
            // the database to handle.
            List<COLUMN_DEFINITION> columnDefinitions = new List<COLUMN_DEFINITION>
            {
                new COLUMN_DEFINITION("FID", COLUMN_TYPE.NUMBER,10,"0",null),
                new COLUMN_DEFINITION("GEOM", COLUMN_TYPE.GEOM, 0, null, "Geometrie.DefinicniBod.Point"),
                new COLUMN_DEFINITION("ORIENTATION", COLUMN_TYPE.NUMBER,6,"90",null),
                new COLUMN_DEFINITION("Z", COLUMN_TYPE.NUMBER,20,"0",null),
                new COLUMN_DEFINITION("QUALITY", COLUMN_TYPE.NUMBER,10,"1",null),
                new COLUMN_DEFINITION("ID_TRANS_RUIAN", COLUMN_TYPE.NUMBER,18,null, "IdTransakce"),
                new COLUMN_DEFINITION("KOD", COLUMN_TYPE.NUMBER,3,null,"Kod"),
                new COLUMN_DEFINITION("NAZEV", COLUMN_TYPE.STRING,32,null,"Nazev"),
                new COLUMN_DEFINITION("NESPRAVNY", COLUMN_TYPE.CHAR_BOOL_A_NULL,1,null,"Nespravny"),
                new COLUMN_DEFINITION("NUTS_LAU", COLUMN_TYPE.STRING,6,null,"NutsLau"),
                new COLUMN_DEFINITION("NZ_ID_GLOBALNI", COLUMN_TYPE.NUMBER,18,null,"GlobalniIdNavrhuZmeny"),
                new COLUMN_DEFINITION("PLATI_OD", COLUMN_TYPE.DATE,1,null,"PlatiOd"),
                new COLUMN_DEFINITION("REGSOUDR_KOD", COLUMN_TYPE.NUMBER,3,null,"RegionSoudrznosti.Kod"),
                new COLUMN_DEFINITION("ZMENA_GRAFIKY", COLUMN_TYPE.CHAR,1,"N",null),
                new COLUMN_DEFINITION("PUVOD", COLUMN_TYPE.NUMBER,1,bPuvodObec ? "1":"0",null)
            };

            // Read from shared state at call time; RN_VUSC_P writes the same list as a boundary.
            List<VuscGMLType> features = Ruian.ruianXML.featuresVusc;
            // Resolves to "RN_VUSC_B".
            string STR_TABLE_NAME = MethodInfo.GetCurrentMethod().Name;
            // Failure returns false immediately.
            if (!Write2Table<VuscGMLType>(connection, STR_TABLE_NAME, ref columnDefinitions, features, true)) { return false; }

            // Reached only when the region points were written successfully.
            return true;
        }
    }
}
