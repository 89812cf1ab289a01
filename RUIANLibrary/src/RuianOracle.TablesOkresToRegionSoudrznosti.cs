/*
 * Copies the features already parsed into Ruian.ruianXML into Oracle tables, with one method per
 * table. Each method logs a storing message and builds a column list that gives Write2Table an
 * Oracle column name, type and size plus either a literal value or a dotted path into the feature.
 * It then passes that list and the matching feature list to Write2Table. The table name is the
 * method's own name, read by reflection, so a method name and its table name must stay identical.
 * Methods ending in _B write a definition point and methods ending in _P write a boundary, and for
 * the same unit both read the same feature list.
 */
using Oracle.DataAccess.Client;
using Oracle.DataAccess.Types;
using RUIANLibrary.Properties;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;

namespace RUIANLibrary
{
  internal partial class RuianOracle : IDisposable
  {
    #region Okres

    /// <summary>
    /// Writes the Okres boundary table. GEOM comes from the multisurface boundary and AREA is the
    /// literal "0". KRAJ_1960_KOD and VUSC_KOD are taken from the nested Kraj and Vusc codes. PUVOD
    /// gets "1" when bPuvodObec is true and "0" otherwise, and the flag affects nothing else.
    /// </summary>
    private bool RN_OKRES_P(OracleConnection connection, bool bPuvodObec)
    {
      //Info
      Ruian.log.WriteToLog(Resources.STR_STORING2DB, MethodBase.GetCurrentMethod().Name, Log.LOG_TYPE.INFO);

      //Columns
      List<COLUMN_DEFINITION> columns = new List<COLUMN_DEFINITION>()
      {
        //https://docs.oracle.com/cloud/help/en/analytics-cloud/ACSDS/GUID-C4E69A45-E3F9-4E3F-8934-921655CA5C1C.htm#ACSDS28219
        new COLUMN_DEFINITION("FID", 					COLUMN_TYPE.NUMBER, 10, "0", null),
        new COLUMN_DEFINITION("GEOM", 					COLUMN_TYPE.GEOM, 0, null, "Geometrie.Hranice.MultiSurface") ,
        new COLUMN_DEFINITION("AREA", 					COLUMN_TYPE.NUMBER, 20, "0", null),
        new COLUMN_DEFINITION("ID_TRANS_RUIAN", 		COLUMN_TYPE.NUMBER, 18, null, "IdTransakce") ,
        new COLUMN_DEFINITION("KOD", 					COLUMN_TYPE.NUMBER, 6, null, "Kod") ,
        new COLUMN_DEFINITION("KRAJ_1960_KOD", 			COLUMN_TYPE.NUMBER, 3, null, "Kraj.Kod") ,
        new COLUMN_DEFINITION("NAZEV", 					COLUMN_TYPE.STRING, 48, null, "Nazev") ,
        new COLUMN_DEFINITION("NESPRAVNY", 				COLUMN_TYPE.CHAR_BOOL_A_NULL, 1, null, "Nespravny") ,
        new COLUMN_DEFINITION("NUTS_LAU", 				COLUMN_TYPE.STRING, 6, null, "NutsLau") ,
        new COLUMN_DEFINITION("NZ_ID_GLOBALNI", 		COLUMN_TYPE.NUMBER, 18, null, "GlobalniIdNavrhuZmeny") ,
        new COLUMN_DEFINITION("PLATI_OD", 				COLUMN_TYPE.DATE, 1, null, "PlatiOd") ,
        new COLUMN_DEFINITION("VUSC_KOD", 				COLUMN_TYPE.NUMBER, 2, null, "Vusc.Kod") ,
        new COLUMN_DEFINITION("ZMENA_GRAFIKY", 			COLUMN_TYPE.CHAR, 1, "N", null) ,
        new COLUMN_DEFINITION("PUVOD", 					COLUMN_TYPE.NUMBER, 1, bPuvodObec ? "1" : "0", null),
      };

      // The list is read as it is from the parsed result, so the parse has to run before this
      // method for any rows to be written.
      List<OkresGMLType> featuresOkresTemp = Ruian.ruianXML.featuresOkres;
      // GetCurrentMethod().Name yields "RN_OKRES_P", which is used as the table name, so renaming
      // this method changes the table being written.
      string strTableName = (MethodBase.GetCurrentMethod().Name);
      // columns is passed by ref, so Write2Table may change or replace the list; this method
      // doesn't read it again.
      if (!Write2Table(connection, strTableName, ref columns, featuresOkresTemp, true))
      {
        // The caller learns of a failed write only through this false; no exception handling wraps
        // the call here.
        return false;
      }
      // Reached only when Write2Table reported success, so the method returns exactly
      // Write2Table's result.
      return true;
    }
    #endregion

    #region Orp
    /// <summary>
    /// Point table for ORP. GEOM takes the definition point, and ORIENTATION, Z and QUALITY are
    /// fixed at "90", "0" and "1" rather than read from the feature. SPRAVNI_OBEC_KOD and VUSC_KOD
    /// are read from the feature.
    /// </summary>
    private bool RN_ORP_B(OracleConnection connection, bool bPuvodObec)
    {
      // The method name is passed as the log argument, so the log entry names the table being
      // filled.
      Ruian.log.WriteToLog(Resources.STR_STORING2DB, MethodBase.GetCurrentMethod().Name, Log.LOG_TYPE.INFO);

      // Entries with a literal in the fourth argument and null in the fifth, such as FID "0" or
      // ZMENA_GRAFIKY "N", hold the same value in every row; the others name a member path on
      // OrpGMLType.
      List<COLUMN_DEFINITION> columns = new List<COLUMN_DEFINITION>()
      {
        new COLUMN_DEFINITION("FID", 			        COLUMN_TYPE.NUMBER, 10, "0", null) ,
        new COLUMN_DEFINITION("GEOM", 			      COLUMN_TYPE.GEOM, 0, null, "Geometrie.DefinicniBod.Point") ,
        new COLUMN_DEFINITION("ORIENTATION", 		  COLUMN_TYPE.NUMBER, 6, "90", null),
        new COLUMN_DEFINITION("Z", 			          COLUMN_TYPE.NUMBER, 20, "0", null),
        new COLUMN_DEFINITION("QUALITY", 		      COLUMN_TYPE.NUMBER, 10, "1", null),
        new COLUMN_DEFINITION("ID_TRANS_RUIAN", 	COLUMN_TYPE.NUMBER, 18, null, "IdTransakce") ,
        new COLUMN_DEFINITION("KOD", 			        COLUMN_TYPE.NUMBER, 6, null, "Kod") ,
        new COLUMN_DEFINITION("NAZEV", 			      COLUMN_TYPE.STRING, 48, null, "Nazev") ,
        new COLUMN_DEFINITION("NESPRAVNY", 		    COLUMN_TYPE.CHAR_BOOL_A_NULL, 1, null, "Nespravny") ,
        new COLUMN_DEFINITION("NUTS_LAU", 		    COLUMN_TYPE.STRING, 6, null, "NutsLau") ,
        new COLUMN_DEFINITION("NZ_ID_GLOBALNI", 	COLUMN_TYPE.NUMBER, 18, null, "GlobalniIdNavrhuZmeny") ,
        new COLUMN_DEFINITION("PLATI_OD", 		    COLUMN_TYPE.DATE, 1, null, "PlatiOd") ,
        new COLUMN_DEFINITION("SPRAVNI_OBEC_KOD", 	COLUMN_TYPE.NUMBER, 6, null, "SpravniObecKod") ,
        new COLUMN_DEFINITION("VUSC_KOD", 		    COLUMN_TYPE.NUMBER, 2, null, "Vusc.Kod") ,
        new COLUMN_DEFINITION("ZMENA_GRAFIKY", 		COLUMN_TYPE.CHAR, 1, "N", null) ,
        new COLUMN_DEFINITION("PUVOD", 			      COLUMN_TYPE.NUMBER, 1, bPuvodObec ? "1" : "0", null),
      };

      // RN_ORP_P reads this same list, so each ORP feature produces a row in both the point table
      // and the boundary table.
      List<OrpGMLType> featuresOrp = Ruian.ruianXML.featuresOrp;
      // Resolves to "RN_ORP_B", which is the target table.
      string strTableName = (MethodBase.GetCurrentMethod().Name);
      // Apart from the table name and the geometry-related columns, this is the same call that
      // RN_ORP_P makes.
      if (!Write2Table(connection, strTableName, ref columns, featuresOrp, true))
      {
        // Returning here leaves the boundary table untouched; whoever calls these methods decides
        // whether RN_ORP_P still runs.
        return false;
      }
      // True only after Write2Table has succeeded for the point table.
      return true;
    }

    /// <summary>
    /// Boundary counterpart of RN_ORP_B. It swaps the point and its ORIENTATION, Z and QUALITY
    /// constants for the multisurface boundary and an AREA of "0". The remaining columns keep the
    /// same names and sizes.
    /// </summary>
    private bool RN_ORP_P(OracleConnection connection, bool bPuvodObec)
    {
      // The log argument is "RN_ORP_P", which tells this entry apart from the point table's entry.
      Ruian.log.WriteToLog(Resources.STR_STORING2DB, MethodBase.GetCurrentMethod().Name, Log.LOG_TYPE.INFO);
      
      // The shared columns keep the sizes used in RN_ORP_B, for example KOD NUMBER 6 and NAZEV
      // STRING 48, so one feature's values fit both tables alike.
      List<COLUMN_DEFINITION> columns = new List<COLUMN_DEFINITION>()
      {
        new COLUMN_DEFINITION("FID", 					    COLUMN_TYPE.NUMBER, 10, "0", null),
        new COLUMN_DEFINITION("GEOM", 					  COLUMN_TYPE.GEOM, 0, null, "Geometrie.Hranice.MultiSurface") ,
        new COLUMN_DEFINITION("AREA", 					  COLUMN_TYPE.NUMBER, 20, "0", null),
        new COLUMN_DEFINITION("ID_TRANS_RUIAN", 		COLUMN_TYPE.NUMBER, 18, null, "IdTransakce") ,
        new COLUMN_DEFINITION("KOD", 					    COLUMN_TYPE.NUMBER, 6, null, "Kod") ,
        new COLUMN_DEFINITION("NAZEV", 					  COLUMN_TYPE.STRING, 48, null, "Nazev") ,
        new COLUMN_DEFINITION("NESPRAVNY", 				  COLUMN_TYPE.CHAR_BOOL_A_NULL, 1, null, "Nespravny") ,
        new COLUMN_DEFINITION("NUTS_LAU", 				  COLUMN_TYPE.STRING, 6, null, "NutsLau") ,
        new COLUMN_DEFINITION("NZ_ID_GLOBALNI", 		COLUMN_TYPE.NUMBER, 18, null, "GlobalniIdNavrhuZmeny") ,
        new COLUMN_DEFINITION("PLATI_OD", 				  COLUMN_TYPE.DATE, 1, null, "PlatiOd") ,
        new COLUMN_DEFINITION("SPRAVNI_OBEC_KOD", 	COLUMN_TYPE.NUMBER, 6, null, "SpravniObecKod") ,
        new COLUMN_DEFINITION("VUSC_KOD", 				  COLUMN_TYPE.NUMBER, 2, null, "Vusc.Kod") ,
        new COLUMN_DEFINITION("ZMENA_GRAFIKY", 			COLUMN_TYPE.CHAR, 1, "N", null) ,
        new COLUMN_DEFINITION("PUVOD", 					    COLUMN_TYPE.NUMBER, 1, bPuvodObec ? "1" : "0", null),
      };
      
      // Same feature list as RN_ORP_B. The two methods differ only in which columns they take from
      // it.
      List<OrpGMLType> featuresOrp = Ruian.ruianXML.featuresOrp;
      // Resolves to "RN_ORP_P".
      string strTableName = (MethodBase.GetCurrentMethod().Name);
      // Passing columns by ref leaves any change Write2Table makes visible only in this local
      // list, which is discarded afterwards.
      if (!Write2Table(connection, strTableName, ref columns, featuresOrp, true))
      {
        // The failure is passed up unchanged.
        return false;
      }
      // The boundary rows for ORP are written once this is reached.
      return true;
    }
    #endregion

    #region Parcela
    /// <summary>
    /// Point table for parcels. The parcel has no KOD or NAZEV; its identity columns are ID,
    /// KATUZ_KOD, KMENOVE_CISLO and PODDELENI_CISLA. Once the main table is written, two dependent
    /// tables are filled from the same parcel list. Those extra writes run only on this point path
    /// and not in RN_PARCELA_P.
    /// </summary>
    private bool RN_PARCELA_B(OracleConnection connection, bool bPuvodObec)
    {
      // This entry is logged before the dependent writes, which log on their own if they log at
      // all.
      Ruian.log.WriteToLog(Resources.STR_STORING2DB, MethodBase.GetCurrentMethod().Name, Log.LOG_TYPE.INFO);

      // ZPUSOB_VYU_POZ_KOD reads the path "ZpusobyVyuzitiPozemku", and PODDELENI_CISLA reads
      // "PododdeleniCisla"; the column names and the paths differ in spelling.
      List<COLUMN_DEFINITION> columns = new List<COLUMN_DEFINITION>()
      {
        new COLUMN_DEFINITION("FID", 							COLUMN_TYPE.NUMBER, 10, "0", null) ,
        new COLUMN_DEFINITION("GEOM", 							COLUMN_TYPE.GEOM, 0, null, "Geometrie.DefinicniBod.Point") ,
        new COLUMN_DEFINITION("ORIENTATION", 					COLUMN_TYPE.NUMBER, 6, "90", null),
        new COLUMN_DEFINITION("Z", 								COLUMN_TYPE.NUMBER, 20, "0", null),
        new COLUMN_DEFINITION("QUALITY", 						COLUMN_TYPE.NUMBER, 10, "1", null),
        new COLUMN_DEFINITION("DRUH_CISLOVANI_KOD", 				COLUMN_TYPE.NUMBER, 2, null, "DruhCislovaniKod") ,
        new COLUMN_DEFINITION("DRUH_POZEMKU_KOD", 				COLUMN_TYPE.NUMBER, 2, null, "DruhPozemkuKod") ,
        new COLUMN_DEFINITION("ID", 							COLUMN_TYPE.NUMBER, 18, null, "Id") ,
        new COLUMN_DEFINITION("ID_TRANS_RUIAN", 				COLUMN_TYPE.NUMBER, 18, null, "IdTransakce") ,
        new COLUMN_DEFINITION("KATUZ_KOD", 						COLUMN_TYPE.NUMBER, 6, null, "KatastralniUzemi.Kod") ,
        new COLUMN_DEFINITION("KMENOVE_CISLO", 					COLUMN_TYPE.NUMBER, 6, null, "KmenoveCislo") ,
        new COLUMN_DEFINITION("NESPRAVNY", 						COLUMN_TYPE.CHAR_BOOL_A_NULL, 1, null, "Nespravny") ,
        new COLUMN_DEFINITION("PLATI_OD", 						COLUMN_TYPE.DATE, 1, null, "PlatiOd") ,
        new COLUMN_DEFINITION("PODDELENI_CISLA", 				COLUMN_TYPE.NUMBER, 3, null, "PododdeleniCisla") ,
        new COLUMN_DEFINITION("RIZENI_ID", 						COLUMN_TYPE.NUMBER, 18, null, "RizeniId") ,
        new COLUMN_DEFINITION("VYMERA_PARCELY", 				COLUMN_TYPE.NUMBER, 18, null, "VymeraParcely") ,
        new COLUMN_DEFINITION("ZPUSOB_VYU_POZ_KOD", 			COLUMN_TYPE.NUMBER, 4, null, "ZpusobyVyuzitiPozemku") ,
        new COLUMN_DEFINITION("PUVOD", 							COLUMN_TYPE.NUMBER, 1, bPuvodObec ? "1" : "0", null),
      };

      // This list is also handed to the two calls below, so the dependent tables are built from
      // exactly the parcels just written.
      List<ParcelaGMLType> featuresParcelaTemp = Ruian.ruianXML.featuresParcela;
      // Resolves to "RN_PARCELA_B".
      string strTableName = (MethodBase.GetCurrentMethod().Name);
      // The main table must be written first. The calls below depend on that, because a failure
      // here returns before they run.
      if (!Write2Table(connection, strTableName, ref columns, featuresParcelaTemp, true))
      {
        // Returning here skips both the bonitni dily and the zpusob ochrany writes.
        return false;
      }

      //Bonitni dily parcely
      RN_BONIT_DILY_PARCEL(connection, bPuvodObec, featuresParcelaTemp);

      //ZPUSOB_OCHRANY_POZEMKU
      RN_ZPUSOB_OCHRANY_POZEMKU(connection, bPuvodObec, featuresParcelaTemp);
      
     // The result reflects only the main Write2Table call. Nothing the two calls above return is
     // used.
     return true;
    }
    /// <summary>
    /// Boundary table for parcels. Unlike the other boundary methods, GEOM uses the path
    /// "Geometrie.Hranice" without the ".MultiSurface" suffix. The dependent tables are not written
    /// here.
    /// </summary>
    private bool RN_PARCELA_P(OracleConnection connection, bool bPuvodObec)
    {
      // Logs the method name "RN_PARCELA_P" as the table being stored.
      Ruian.log.WriteToLog(Resources.STR_STORING2DB, MethodBase.GetCurrentMethod().Name, Log.LOG_TYPE.INFO);

      // The non-geometry columns match RN_PARCELA_B one for one, so a parcel gets the same
      // attribute values in both tables.
      List<COLUMN_DEFINITION> columns = new List<COLUMN_DEFINITION>()
      {
        //https://docs.oracle.com/cloud/help/en/analytics-cloud/ACSDS/GUID-C4E69A45-E3F9-4E3F-8934-921655CA5C1C.htm#ACSDS28219
        new COLUMN_DEFINITION("FID", 						    COLUMN_TYPE.NUMBER, 10, "0", null) ,
        new COLUMN_DEFINITION("GEOM", 						  COLUMN_TYPE.GEOM, 0, null, "Geometrie.Hranice") ,
        new COLUMN_DEFINITION("AREA", 						  COLUMN_TYPE.NUMBER, 20, "0", null),
        new COLUMN_DEFINITION("DRUH_CISLOVANI_KOD", 	COLUMN_TYPE.NUMBER, 2, null, "DruhCislovaniKod") ,
        new COLUMN_DEFINITION("DRUH_POZEMKU_KOD", 		COLUMN_TYPE.NUMBER, 2, null, "DruhPozemkuKod") ,
        new COLUMN_DEFINITION("ID", 					      COLUMN_TYPE.NUMBER, 18, null, "Id") ,
        new COLUMN_DEFINITION("ID_TRANS_RUIAN", 		  COLUMN_TYPE.NUMBER, 18, null, "IdTransakce") ,
        new COLUMN_DEFINITION("KATUZ_KOD", 				  COLUMN_TYPE.NUMBER, 6, null, "KatastralniUzemi.Kod") ,
        new COLUMN_DEFINITION("KMENOVE_CISLO", 			COLUMN_TYPE.NUMBER, 6, null, "KmenoveCislo") ,
        new COLUMN_DEFINITION("NESPRAVNY", 				  COLUMN_TYPE.CHAR_BOOL_A_NULL, 1, null, "Nespravny") ,
        new COLUMN_DEFINITION("PLATI_OD", 				  COLUMN_TYPE.DATE, 1, null, "PlatiOd") ,
        new COLUMN_DEFINITION("PODDELENI_CISLA", 		COLUMN_TYPE.NUMBER, 3, null, "PododdeleniCisla") ,
        new COLUMN_DEFINITION("RIZENI_ID", 				  COLUMN_TYPE.NUMBER, 18, null, "RizeniId") ,
        new COLUMN_DEFINITION("VYMERA_PARCELY", 		COLUMN_TYPE.NUMBER, 18, null, "VymeraParcely") ,
        new COLUMN_DEFINITION("ZPUSOB_VYU_POZ_KOD", COLUMN_TYPE.NUMBER, 4, null, "ZpusobyVyuzitiPozemku") ,
        new COLUMN_DEFINITION("PUVOD", 					    COLUMN_TYPE.NUMBER, 1, bPuvodObec ? "1" : "0", null),
      };

      // RN_PARCELA_B reads this same parcel list, so each parcel appears in both tables.
      List<ParcelaGMLType> featuresParcelaTemp = Ruian.ruianXML.featuresParcela;
      // Resolves to "RN_PARCELA_P".
      string strTableName = (MethodBase.GetCurrentMethod().Name);
      // The attribute columns are the same as in the point call; only the geometry columns and the
      // table name differ.
      if (!Write2Table(connection, strTableName, ref columns, featuresParcelaTemp, true))
      {
        // Failure is returned without any further writes.
        return false;
      }
      // Success means only that the boundary table was written.
      return true;
    }
    #endregion Parcela

    #region Pou
    /// <summary>
    /// Point table for POU. KOD is limited to 4 digits here, against 6 for Okres and ORP. ORP_KOD
    /// links the unit to its ORP through the nested Orp.Kod path.
    /// </summary>
    private bool RN_POU_B(OracleConnection connection, bool bPuvodObec)
    {
      // Logs before any data is touched, so the entry appears even if Write2Table then fails.
      Ruian.log.WriteToLog(Resources.STR_STORING2DB, MethodBase.GetCurrentMethod().Name, Log.LOG_TYPE.INFO);

      // POU has no NUTS_LAU column, unlike Okres, ORP and RegionSoudrznosti.
      List<COLUMN_DEFINITION> columns = new List<COLUMN_DEFINITION>()
      {
        new COLUMN_DEFINITION("FID", 							COLUMN_TYPE.NUMBER, 10, "0", null) ,
        new COLUMN_DEFINITION("GEOM", 							COLUMN_TYPE.GEOM, 0, null, "Geometrie.DefinicniBod.Point") ,
        new COLUMN_DEFINITION("ORIENTATION", 					COLUMN_TYPE.NUMBER, 6, "90", null),
        new COLUMN_DEFINITION("Z", 								COLUMN_TYPE.NUMBER, 20, "0", null),
        new COLUMN_DEFINITION("QUALITY", 						COLUMN_TYPE.NUMBER, 10, "1", null),
        new COLUMN_DEFINITION("ID_TRANS_RUIAN", 				COLUMN_TYPE.NUMBER, 18, null, "IdTransakce") ,
        new COLUMN_DEFINITION("KOD", 							COLUMN_TYPE.NUMBER, 4, null, "Kod") ,
        new COLUMN_DEFINITION("NAZEV", 							COLUMN_TYPE.STRING, 48, null, "Nazev") ,
        new COLUMN_DEFINITION("NESPRAVNY", 						COLUMN_TYPE.CHAR_BOOL_A_NULL, 1, null, "Nespravny") ,
        new COLUMN_DEFINITION("NZ_ID_GLOBALNI", 				COLUMN_TYPE.NUMBER, 18, null, "GlobalniIdNavrhuZmeny") ,
        new COLUMN_DEFINITION("ORP_KOD", 						COLUMN_TYPE.NUMBER, 4, null, "Orp.Kod") ,
        new COLUMN_DEFINITION("PLATI_OD", 						COLUMN_TYPE.DATE, 1, null, "PlatiOd") ,
        new COLUMN_DEFINITION("SPRAVNI_OBEC_KOD", 				COLUMN_TYPE.NUMBER, 6, null, "SpravniObecKod") ,
        new COLUMN_DEFINITION("ZMENA_GRAFIKY", 				    COLUMN_TYPE.CHAR, 1, "N", null) ,
        new COLUMN_DEFINITION("PUVOD", 							COLUMN_TYPE.NUMBER, 1, bPuvodObec ? "1" : "0", null),
      };

      // RN_POU_P reads this same list for the boundary table.
      List<PouGMLType> featuresPou = Ruian.ruianXML.featuresPou;
      // Resolves to "RN_POU_B".
      string strTableName = (MethodBase.GetCurrentMethod().Name);
      // The table name and the feature list must belong to the same unit; here both are POU.
      if (!Write2Table(connection, strTableName, ref columns, featuresPou, true))
      {
        // The failure is passed up to the caller.
        return false;
      }
      // Reached only after a successful write.
      return true;
    }
    /// <summary>
    /// Boundary table for POU. It replaces the point and its fixed ORIENTATION, Z and QUALITY with
    /// the multisurface and AREA "0", and keeps KOD at 4 digits.
    /// </summary>
    private bool RN_POU_P(OracleConnection connection, bool bPuvodObec)
    {
      // The log entry names "RN_POU_P".
      Ruian.log.WriteToLog(Resources.STR_STORING2DB, MethodBase.GetCurrentMethod().Name, Log.LOG_TYPE.INFO);

      //https://docs.oracle.com/cd/B13789_01/appdev.101/b10779/adfns_vs.htm#:~:text=VARCHAR2%20column%20specified%20in,or%20Unicode%20characters.
      //https://docs.oracle.com/cloud/help/en/analytics-cloud/ACSDS/GUID-C4E69A45-E3F9-4E3F-8934-921655CA5C1C.htm#ACSDS28219
      List<COLUMN_DEFINITION> columns = new List<COLUMN_DEFINITION>()
      {
        new COLUMN_DEFINITION("FID", 					    COLUMN_TYPE.NUMBER, 10, "0", null) ,
        new COLUMN_DEFINITION("GEOM", 					  COLUMN_TYPE.GEOM, 0, null, "Geometrie.Hranice.MultiSurface") ,
        new COLUMN_DEFINITION("AREA", 					  COLUMN_TYPE.NUMBER, 20, "0", null),
        new COLUMN_DEFINITION("ID_TRANS_RUIAN", 		COLUMN_TYPE.NUMBER, 18, null, "IdTransakce") ,
        new COLUMN_DEFINITION("KOD", 					    COLUMN_TYPE.NUMBER, 4, null, "Kod") ,
        new COLUMN_DEFINITION("NAZEV", 					  COLUMN_TYPE.STRING, 48, null, "Nazev") ,
        new COLUMN_DEFINITION("NESPRAVNY", 				  COLUMN_TYPE.CHAR_BOOL_A_NULL, 1, null, "Nespravny") ,
        new COLUMN_DEFINITION("NZ_ID_GLOBALNI", 		COLUMN_TYPE.NUMBER, 18, null, "GlobalniIdNavrhuZmeny") ,
        new COLUMN_DEFINITION("ORP_KOD", 				    COLUMN_TYPE.NUMBER, 4, null, "Orp.Kod") ,
        new COLUMN_DEFINITION("PLATI_OD", 				  COLUMN_TYPE.DATE, 1, null, "PlatiOd") ,
        new COLUMN_DEFINITION("SPRAVNI_OBEC_KOD", 	COLUMN_TYPE.NUMBER, 6, null, "SpravniObecKod") ,
        new COLUMN_DEFINITION("ZMENA_GRAFIKY", 			COLUMN_TYPE.CHAR, 1, "N", null) ,
        new COLUMN_DEFINITION("PUVOD", 					    COLUMN_TYPE.NUMBER, 1, bPuvodObec ? "1" : "0", null),
      };

      // Same POU list as RN_POU_B.
      List<PouGMLType> featuresPou = Ruian.ruianXML.featuresPou;
      // Resolves to "RN_POU_P".
      string strTableName = (MethodBase.GetCurrentMethod().Name);
      // Write2Table gets the boundary column list for the POU table.
      if (!Write2Table(connection, strTableName, ref columns, featuresPou, true))
      {
        // Failure is returned unchanged.
        return false;
      }
      // True once the boundary rows are written.
      return true;
    }
    #endregion Pou

    #region RegionSoudrznosti
    /// <summary>
    /// Point table for RegionSoudrznosti. KOD is limited to 3 digits and NAZEV to 32 characters,
    /// and STAT_KOD is read from the nested Stat.Kod.
    /// </summary>
    private bool RN_REGION_SOUDRZNOSTI_B(OracleConnection connection, bool bPuvodObec)
    {
      // Logs "RN_REGION_SOUDRZNOSTI_B" as the table being stored.
      Ruian.log.WriteToLog(Resources.STR_STORING2DB, MethodBase.GetCurrentMethod().Name, Log.LOG_TYPE.INFO);
      // PUVOD is the only column whose value depends on a parameter. All other literals are fixed.
      List<COLUMN_DEFINITION> columns = new List<COLUMN_DEFINITION>()
      {
        new COLUMN_DEFINITION("FID", 							COLUMN_TYPE.NUMBER, 10, "0", null) ,
        new COLUMN_DEFINITION("GEOM", 							COLUMN_TYPE.GEOM, 0, null, "Geometrie.DefinicniBod.Point") ,
        new COLUMN_DEFINITION("ORIENTATION", 					COLUMN_TYPE.NUMBER, 6, "90", null),
        new COLUMN_DEFINITION("Z", 								COLUMN_TYPE.NUMBER, 20, "0", null),
        new COLUMN_DEFINITION("QUALITY", 						COLUMN_TYPE.NUMBER, 10, "1", null),
        new COLUMN_DEFINITION("ID_TRANS_RUIAN", 				COLUMN_TYPE.NUMBER, 18, null, "IdTransakce") ,
        new COLUMN_DEFINITION("KOD", 							COLUMN_TYPE.NUMBER, 3, null, "Kod") ,
        new COLUMN_DEFINITION("NAZEV", 							COLUMN_TYPE.STRING, 32, null, "Nazev") ,
        new COLUMN_DEFINITION("NESPRAVNY", 						COLUMN_TYPE.CHAR_BOOL_A_NULL, 1, null, "Nespravny") ,
        new COLUMN_DEFINITION("NUTS_LAU", 						COLUMN_TYPE.STRING, 6, null, "NutsLau") ,
        new COLUMN_DEFINITION("NZ_ID_GLOBALNI", 				COLUMN_TYPE.NUMBER, 18, null, "GlobalniIdNavrhuZmeny") ,
        new COLUMN_DEFINITION("PLATI_OD", 						COLUMN_TYPE.DATE, 1, null, "PlatiOd") ,
        new COLUMN_DEFINITION("STAT_KOD", 						COLUMN_TYPE.NUMBER, 2, null, "Stat.Kod") ,
        new COLUMN_DEFINITION("ZMENA_GRAFIKY", 					COLUMN_TYPE.CHAR, 1, "N", null) ,
        new COLUMN_DEFINITION("PUVOD", 							COLUMN_TYPE.NUMBER, 1, bPuvodObec ? "1" : "0", null),
      };

      // RN_REGION_SOUDRZNOSTI_P also reads this list.
      List<RegionSoudrznostiGMLType> featuresRegionSoudrznostiTemp = Ruian.ruianXML.featuresRegionSoudrznosti;
      // Resolves to "RN_REGION_SOUDRZNOSTI_B".
      string strTableName = (MethodBase.GetCurrentMethod().Name);
      // The point column list and the region features go to Write2Table together.
      if (!Write2Table(connection, strTableName, ref columns, featuresRegionSoudrznostiTemp, true))
      {
        // Failure ends the method with false.
        return false;
      }
      // True only after a successful write.
      return true;
    }

    /// <summary>
    /// Boundary table for RegionSoudrznosti, with the same 3-digit KOD and 32-character NAZEV as
    /// the point table, plus the multisurface and AREA "0".
    /// </summary>
    private bool RN_REGION_SOUDRZNOSTI_P(OracleConnection connection, bool bPuvodObec)
    {
      // Logs "RN_REGION_SOUDRZNOSTI_P".
      Ruian.log.WriteToLog(Resources.STR_STORING2DB, MethodBase.GetCurrentMethod().Name, Log.LOG_TYPE.INFO);
      
      // The columns match RN_REGION_SOUDRZNOSTI_B except for the geometry group.
      List<COLUMN_DEFINITION> columns = new List<COLUMN_DEFINITION>()
      {
        new COLUMN_DEFINITION("FID", 							        COLUMN_TYPE.NUMBER, 10, "0", null) ,
        new COLUMN_DEFINITION("GEOM", 							      COLUMN_TYPE.GEOM, 0, null, "Geometrie.Hranice.MultiSurface") ,
        new COLUMN_DEFINITION("AREA", 						    	  COLUMN_TYPE.NUMBER, 20, "0", null),
        new COLUMN_DEFINITION("ID_TRANS_RUIAN", 				    	COLUMN_TYPE.NUMBER, 18, null, "IdTransakce") ,
        new COLUMN_DEFINITION("KOD", 							          COLUMN_TYPE.NUMBER, 3, null, "Kod") ,
        new COLUMN_DEFINITION("NAZEV", 							        COLUMN_TYPE.STRING, 32, null, "Nazev") ,
        new COLUMN_DEFINITION("NESPRAVNY", 						      COLUMN_TYPE.CHAR_BOOL_A_NULL, 1, null, "Nespravny") ,
        new COLUMN_DEFINITION("NUTS_LAU", 						      COLUMN_TYPE.STRING, 6, null, "NutsLau") ,
        new COLUMN_DEFINITION("NZ_ID_GLOBALNI", 				      COLUMN_TYPE.NUMBER, 18, null, "GlobalniIdNavrhuZmeny") ,
        new COLUMN_DEFINITION("PLATI_OD", 						      COLUMN_TYPE.DATE, 1, null, "PlatiOd") ,
        new COLUMN_DEFINITION("STAT_KOD", 						      COLUMN_TYPE.NUMBER, 2, null, "Stat.Kod") ,
        new COLUMN_DEFINITION("ZMENA_GRAFIKY", 					      COLUMN_TYPE.CHAR, 1, "N", null) ,
        new COLUMN_DEFINITION("PUVOD", 							        COLUMN_TYPE.NUMBER, 1, bPuvodObec ? "1" : "0", null),
      };

      // This is the same region list the point method reads.
      List<RegionSoudrznostiGMLType> featuresRegionSoudrznostiTemp = Ruian.ruianXML.featuresRegionSoudrznosti;
      // Resolves to "RN_REGION_SOUDRZNOSTI_P".
      string strTableName = (MethodBase.GetCurrentMethod().Name);
      // Passes the boundary columns and the region features to Write2Table.
      if (!Write2Table(connection, strTableName, ref columns, featuresRegionSoudrznostiTemp, true))
      {
        // Failure is passed up as false.
        return false;
      }
      // True once the boundary rows are written.
      return true;
    }
    #endregion RegionSoudrznosti
  }
}
