/*
 * Copies parsed RUIAN features into Oracle tables, one private method per target table. Each
 * method first logs its own name, then builds a fresh column list. Each entry names a column and
 * its type and size, plus either a literal such as "90", "0" or "N", or a dotted property path
 * such as "Ulice.Kod". The method then picks its rows, either a feature list from the shared
 * Ruian.ruianXML object or a list flattened from parent objects passed in. It hands columns, rows
 * and its own method name as the table name to Write2Table and returns false exactly when that
 * call does. The _B methods map a definition point into GEOM, while the _P methods map the
 * boundary MultiSurface from the same feature list.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Xml.Serialization;
using Oracle.DataAccess.Client;
using Oracle.DataAccess.Types;
using RUIANLibrary.Properties;

namespace RUIANLibrary
{
  internal partial class RuianOracle : IDisposable
  {
    /// <summary>
    /// \detail RN_ADRESNI_MISTO
    /// </summary>
    /// <param name="connection">Připojení do ODS</param>
    /// <returns>True, pokud se zápis do tabulky podařil</returns>
    private bool RN_ADRESNI_MISTO_B(OracleConnection connection, bool bPuvodObec)
    {
      // The logged name comes from the same reflection call used for the table name below, so the
      // log line and the target table always match.
      Ruian.log.WriteToLog(Resources.STR_STORING2DB, MethodBase.GetCurrentMethod().Name, Log.LOG_TYPE.INFO);
      // A new list is built on every call and passed by ref to Write2Table, so whatever that
      // method does to it cannot leak into a later call. Here FID has neither a literal nor a
      // path, unlike the other point tables, where FID gets "0". GEOM reads the deeper path
      // DefinicniBod.AdresniBod.Point rather than DefinicniBod.Point. PUVOD is the only column
      // driven by the parameter: bPuvodObec true gives "1", false gives "0".
      List<COLUMN_DEFINITION> column_definition = new List<COLUMN_DEFINITION>
                {
                    new COLUMN_DEFINITION("FID", COLUMN_TYPE.NUMBER, 10, null, null),
                    new COLUMN_DEFINITION("GEOM", COLUMN_TYPE.GEOM, 0,null,"Geometrie.DefinicniBod.AdresniBod.Point"),
                    new COLUMN_DEFINITION("ORIENTATION", COLUMN_TYPE.NUMBER, 6,"90"),
                    new COLUMN_DEFINITION("Z", COLUMN_TYPE.NUMBER, 20,"0"),
                    new COLUMN_DEFINITION("QUALITY", COLUMN_TYPE.NUMBER, 10,"1"),
                    new COLUMN_DEFINITION("ADRP_PSC", COLUMN_TYPE.NUMBER, 5, null,"Psc"),
                    new COLUMN_DEFINITION("CISLO_DOMOVNI", COLUMN_TYPE.NUMBER, 4, null,"CisloDomovni"),
                    new COLUMN_DEFINITION("CISLO_ORIENTACNI_HODNOTA", COLUMN_TYPE.NUMBER, 3, null,"CisloOrientacni"),
                    new COLUMN_DEFINITION("CISLO_ORIENTACNI_PISMENO", COLUMN_TYPE.CHAR, 1, null,"CisloOrientacniPismeno"),
                    new COLUMN_DEFINITION("ID_TRANS_RUIAN", COLUMN_TYPE.NUMBER, 18, null,"IdTransakce"),
                    new COLUMN_DEFINITION("KOD", COLUMN_TYPE.NUMBER, 9, null,"Kod"),
                    new COLUMN_DEFINITION("NESPRAVNY", COLUMN_TYPE.CHAR_BOOL_A_NULL, 1, null,"Nespravny"),
                    new COLUMN_DEFINITION("NZ_ID_GLOBALNI", COLUMN_TYPE.NUMBER, 18, null,"GlobalniIdNavrhuZmeny"),
                    new COLUMN_DEFINITION("PLATI_OD", COLUMN_TYPE.DATE, 1, null,"PlatiOd"),
                    new COLUMN_DEFINITION("STAVOBJ_KOD", COLUMN_TYPE.NUMBER, 9, null,"StavebniObjekt.Kod"),
                    new COLUMN_DEFINITION("ULICE_KOD", COLUMN_TYPE.NUMBER, 7, null,"Ulice.Kod"),
                    new COLUMN_DEFINITION("ZMENA_GRAFIKY", COLUMN_TYPE.CHAR, 1,"N"),
                    new COLUMN_DEFINITION("PUVOD", COLUMN_TYPE.NUMBER, 1,bPuvodObec?"1":"0")
                };
      // This is the shared list on Ruian.ruianXML, not a copy. The method reads whatever the
      // parser already left in featuresAdresniMisto and loads nothing itself.
      List<AdresniMistoGMLType> data = Ruian.ruianXML.featuresAdresniMisto;
      // The table name is taken from the method name by reflection, so renaming this method
      // also changes the name sent to Write2Table and written to the log. The _B suffix is part of
      // that name.
      string strTableName = MethodBase.GetCurrentMethod().Name;
      // The last argument is true for every method that writes a Ruian.ruianXML feature list and
      // false for the two that write flattened child lists. The if and the two returns together
      // just pass on Write2Table's result.
      if (!Write2Table(connection, strTableName, ref column_definition, data, true))
      {
        return false;
      }
      return true;
    }
    /// <summary>
    /// \detail RN_BONIT_DILY_PARCEL
    /// </summary>
    /// <param name="connection">Připojení do ODS</param>
    /// <returns>True, pokud se zápis do tabulky podařil</returns>
    private bool RN_BONIT_DILY_PARCEL(OracleConnection connection, bool bPuvodObec, List<ParcelaGMLType> parcely)
    {
      // Unlike the feature tables, this one has no FID, GEOM or PUVOD column, so bPuvodObec is
      // accepted but not used. The rows come from the parcely argument instead of shared state.
      Ruian.log.WriteToLog(Resources.STR_STORING2DB, MethodBase.GetCurrentMethod().Name, Log.LOG_TYPE.INFO);
      // PARCELA_ID is read as "ParcelaId" from each child item itself, not from the parent parcel,
      // so each part must carry its own parcel id for the link to be stored.
      List<COLUMN_DEFINITION> column_definition = new List<COLUMN_DEFINITION>{
                    new COLUMN_DEFINITION("PARCELA_ID", COLUMN_TYPE.NUMBER, 18,null,"ParcelaId"),
                    new COLUMN_DEFINITION("VYMERA", COLUMN_TYPE.NUMBER, 9,null,"Vymera"),
                    new COLUMN_DEFINITION("BPEJ_KOD", COLUMN_TYPE.NUMBER, 5,null,"BonitovanaJednotkaKod"),
                    new COLUMN_DEFINITION("ID_TRANS_RUIAN", COLUMN_TYPE.NUMBER, 18,null,"IdTransakce"),
                    new COLUMN_DEFINITION("RIZENI_ID", COLUMN_TYPE.NUMBER, 18,null,"RizeniId")
                };
      // Flattens the parts of all parcels into one list in parcel order. For example, parcels with
      // 3 and 1 parts give 4 rows: the first parcel's 3 and then the second's 1. An empty parcely
      // gives an empty list.
      List<BonitovanyDilType> data = new List<BonitovanyDilType>();
      foreach (var item in parcely)
      {
        // BonitovaneDily and its BonitovanyDil collection are dereferenced on every parcel, so
        // each parcel passed in needs both set; foreach on a null reference throws.
        foreach (var item2 in item.BonitovaneDily.BonitovanyDil)
        {
          data.Add(item2);
        }
      }
      string strTableName = MethodBase.GetCurrentMethod().Name;
      // false here, as for the other flattened list in RN_DETAILNI_TEA.
      if (!Write2Table(connection, strTableName, ref column_definition, data, false))
      {
        return false;
      }
      return true;
    }
    /// <summary>
    /// \detail RN_CAST_OBCE
    /// </summary>
    /// <param name="connection">Připojení do ODS</param>
    /// <returns>True, pokud se zápis do tabulky podařil</returns>
    private bool RN_CAST_OBCE_B(OracleConnection connection, bool bPuvodObec)
    {
      // Point table for the parts of municipalities, written from featuresCastObce; the name ends
      // in _B like the other definition-point tables.
      Ruian.log.WriteToLog(Resources.STR_STORING2DB, MethodBase.GetCurrentMethod().Name, Log.LOG_TYPE.INFO);
      // MLUV_CHAR_PAD_2 to MLUV_CHAR_PAD_7 are declared with no literal and no path, so this list
      // maps nothing from the feature into them. Only NAZEV is read from "Nazev". OBEC_KOD follows
      // the nested path "Obec.Kod" into the referenced municipality.
      List<COLUMN_DEFINITION> column_definition = new List<COLUMN_DEFINITION>
                {
                    new COLUMN_DEFINITION("FID", COLUMN_TYPE.NUMBER, 10, "0"),
                    new COLUMN_DEFINITION("GEOM", COLUMN_TYPE.GEOM, 0, null, "Geometrie.DefinicniBod.Point"),
                    new COLUMN_DEFINITION("ORIENTATION", COLUMN_TYPE.NUMBER, 6, "90"),
                    new COLUMN_DEFINITION("Z", COLUMN_TYPE.NUMBER, 20, "0"),
                    new COLUMN_DEFINITION("QUALITY", COLUMN_TYPE.NUMBER, 10, "1"),
                    new COLUMN_DEFINITION("ID_TRANS_RUIAN", COLUMN_TYPE.NUMBER, 18, null, "IdTransakce"),
                    new COLUMN_DEFINITION("KOD", COLUMN_TYPE.NUMBER, 9, null, "Kod"),
                    new COLUMN_DEFINITION("MLUV_CHAR_PAD_2", COLUMN_TYPE.STRING, 48, null),
                    new COLUMN_DEFINITION("MLUV_CHAR_PAD_3", COLUMN_TYPE.STRING, 48, null),
                    new COLUMN_DEFINITION("MLUV_CHAR_PAD_4", COLUMN_TYPE.STRING, 48, null),
                    new COLUMN_DEFINITION("MLUV_CHAR_PAD_5", COLUMN_TYPE.STRING, 48, null),
                    new COLUMN_DEFINITION("MLUV_CHAR_PAD_6", COLUMN_TYPE.STRING, 48, null),
                    new COLUMN_DEFINITION("MLUV_CHAR_PAD_7", COLUMN_TYPE.STRING, 48, null),
                    new COLUMN_DEFINITION("NAZEV", COLUMN_TYPE.STRING, 48, null,"Nazev"),
                    new COLUMN_DEFINITION("NESPRAVNY", COLUMN_TYPE.CHAR_BOOL_A_NULL, 1, null,"Nespravny"),
                    new COLUMN_DEFINITION("NZ_ID_GLOBALNI", COLUMN_TYPE.NUMBER, 18, null,"GlobalniIdNavrhuZmeny"),
                    new COLUMN_DEFINITION("OBEC_KOD", COLUMN_TYPE.NUMBER, 6, null,"Obec.Kod"),
                    new COLUMN_DEFINITION("PLATI_OD", COLUMN_TYPE.DATE, 1, null,"PlatiOd"),
                    new COLUMN_DEFINITION("ZMENA_GRAFIKY", COLUMN_TYPE.CHAR, 1, "N"),
                    new COLUMN_DEFINITION("PUVOD", COLUMN_TYPE.NUMBER, 1,bPuvodObec?"1":"0")
                };
      // Shared parsed list, read in place.
      List<CastObceGMLType> data = Ruian.ruianXML.featuresCastObce;
      string strTableName = MethodBase.GetCurrentMethod().Name;
      if (!Write2Table(connection, strTableName, ref column_definition, data, true))
      {
        return false;
      }
      return true;
    }
    /// <summary>
    /// \detail RN_DETAILNI_TEA
    /// </summary>
    /// <param name="connection">Připojení do ODS</param>
    /// <returns>True, pokud se zápis do tabulky podařil</returns>
    private bool RN_DETAILNI_TEA(OracleConnection connection, bool bPuvodObec, List<StavebniObjektGMLType> objekty)
    {
      // Like RN_BONIT_DILY_PARCEL, this writes child records gathered from the objekty argument
      // and ignores bPuvodObec, since there is no PUVOD column.
      Ruian.log.WriteToLog(Resources.STR_STORING2DB, MethodBase.GetCurrentMethod().Name, Log.LOG_TYPE.INFO);
      // STAVOBJ_KOD is filled from the child's "ObjektId" path rather than from the parent
      // object's code. The link therefore depends on each DetailTEA item carrying that id. KOD is
      // sized 8 here against 9 for the address-point code.
      List<COLUMN_DEFINITION> column_definition = new List<COLUMN_DEFINITION>{
                    new COLUMN_DEFINITION("KOD", COLUMN_TYPE.NUMBER, 8, null,"Kod"),
                    new COLUMN_DEFINITION("PLATI_OD", COLUMN_TYPE.DATE, 1, null,"PlatiOd"),
                    new COLUMN_DEFINITION("NESPRAVNY", COLUMN_TYPE.CHAR_BOOL_A_NULL, 1, null,"Nespravny"),
                    new COLUMN_DEFINITION("NZ_ID_GLOBALNI", COLUMN_TYPE.NUMBER, 18, null,"GlobalniIdNavrhuZmeny"),
                    new COLUMN_DEFINITION("DRUH_KONSTRUKCE_KOD", COLUMN_TYPE.NUMBER, 4, null,"DruhKonstrukceKod"),
                    new COLUMN_DEFINITION("POCET_BYTU", COLUMN_TYPE.NUMBER, 4, null,"PocetBytu"),
                    new COLUMN_DEFINITION("POCET_PODLAZI", COLUMN_TYPE.NUMBER, 4, null,"PocetPodlazi"),
                    new COLUMN_DEFINITION("PRIPOJ_KANAL_SIT_KOD", COLUMN_TYPE.NUMBER, 4, null,"PripojeniKanalizaceKod"),
                    new COLUMN_DEFINITION("PRIPOJ_PLYN_KOD", COLUMN_TYPE.NUMBER, 4, null,"PripojeniPlynKod"),
                    new COLUMN_DEFINITION("PRIPOJ_VODOVOD_KOD", COLUMN_TYPE.NUMBER, 4, null,"PripojeniVodovodKod"),
                    new COLUMN_DEFINITION("ZPUSOB_VYTAPENI_KOD", COLUMN_TYPE.NUMBER, 4, null,"ZpusobVytapeniKod"),
                    new COLUMN_DEFINITION("STAVOBJ_KOD", COLUMN_TYPE.NUMBER, 9, null,"ObjektId")
                };
      // Collects every DetailTEA of every object, outer order first. For example, objects holding
      // 2, 0 and 1 details give 3 rows. An object whose DetailniTEA or DetailTEA is null makes the
      // loop throw.
      List<DetailTEAType> data = new List<DetailTEAType>();
      foreach (var item in objekty)
      {
        foreach (var item2 in item.DetailniTEA.DetailTEA)
        {
          data.Add(item2);
        }
      }
      string strTableName = MethodBase.GetCurrentMethod().Name;
      // Uses the same flattened-list mode (false) as the other child table.
      if (!Write2Table(connection, strTableName, ref column_definition, data, false))
      {
        return false;
      }
      return true;
    }
    /// <summary>
    /// \detail RN_KATASTRALNI_UZEMI_B
    /// </summary>
    /// <param name="connection">Připojení do ODS</param>
    /// <returns>True, pokud se zápis do tabulky podařil</returns>
    private bool RN_KATASTRALNI_UZEMI_B(OracleConnection connection, bool bPuvodObec)
    {
      // Point variant for cadastral areas. This table has no ZMENA_GRAFIKY column, unlike the
      // address, part-of-municipality and Kraj point tables.
      Ruian.log.WriteToLog(Resources.STR_STORING2DB, MethodBase.GetCurrentMethod().Name, Log.LOG_TYPE.INFO);
      // MA_DKM uses COLUMN_TYPE.BOOL while NESPRAVNY uses CHAR_BOOL_A_NULL, so the two flag
      // columns go through different conversions in Write2Table. RIZENI_ID is present here but
      // absent from the Kraj tables. KOD is sized 6.
      List<COLUMN_DEFINITION> column_definition = new List<COLUMN_DEFINITION>
                {
                    new COLUMN_DEFINITION("FID", COLUMN_TYPE.NUMBER, 10, "0"),
                    new COLUMN_DEFINITION("GEOM", COLUMN_TYPE.GEOM, 0, null, "Geometrie.DefinicniBod.Point"),
                    new COLUMN_DEFINITION("ORIENTATION", COLUMN_TYPE.NUMBER, 6, "90"),
                    new COLUMN_DEFINITION("Z", COLUMN_TYPE.NUMBER, 20, "0"),
                    new COLUMN_DEFINITION("QUALITY", COLUMN_TYPE.NUMBER, 10, "1"),
                    new COLUMN_DEFINITION("ID_TRANS_RUIAN", COLUMN_TYPE.NUMBER, 18, null, "IdTransakce"),
                    new COLUMN_DEFINITION("KOD", COLUMN_TYPE.NUMBER, 6, null,"Kod"),
                    new COLUMN_DEFINITION("MA_DKM", COLUMN_TYPE.BOOL, 1, null,"ExistujeDigitalniMapa"),
                    new COLUMN_DEFINITION("MLUV_CHAR_PAD_2", COLUMN_TYPE.STRING, 48, null),
                    new COLUMN_DEFINITION("MLUV_CHAR_PAD_3", COLUMN_TYPE.STRING, 48, null),
                    new COLUMN_DEFINITION("MLUV_CHAR_PAD_4", COLUMN_TYPE.STRING, 48, null),
                    new COLUMN_DEFINITION("MLUV_CHAR_PAD_5", COLUMN_TYPE.STRING, 48, null),
                    new COLUMN_DEFINITION("MLUV_CHAR_PAD_6", COLUMN_TYPE.STRING, 48, null),
                    new COLUMN_DEFINITION("MLUV_CHAR_PAD_7", COLUMN_TYPE.STRING, 48, null),
                    new COLUMN_DEFINITION("NAZEV", COLUMN_TYPE.STRING, 48, null,"Nazev"),
                    new COLUMN_DEFINITION("NESPRAVNY", COLUMN_TYPE.CHAR_BOOL_A_NULL, 1, null,"Nespravny"),
                    new COLUMN_DEFINITION("NZ_ID_GLOBALNI", COLUMN_TYPE.NUMBER, 18, null,"GlobalniIdNavrhuZmeny"),
                    new COLUMN_DEFINITION("OBEC_KOD", COLUMN_TYPE.NUMBER, 6, null,"Obec.Kod"),
                    new COLUMN_DEFINITION("PLATI_OD", COLUMN_TYPE.DATE, 1, null,"PlatiOd"),
                    new COLUMN_DEFINITION("RIZENI_ID", COLUMN_TYPE.NUMBER, 18, null,"RizeniId"),
                    new COLUMN_DEFINITION("PUVOD", COLUMN_TYPE.NUMBER, 1,bPuvodObec?"1":"0")
                };
      // Beru pouze 1. bod pro celý objekt, jinak bych musel do každé tabulky se souřadnicemi opisovat i další atributy
      List<KatastralniUzemiGMLType> data = Ruian.ruianXML.featuresKatastralniUzemi;
      // Both the _B and _P variants read the same featuresKatastralniUzemi list. The method-name
      // suffix is what makes the target table different.
      string strTableName = MethodBase.GetCurrentMethod().Name;
      // Same result handling as the other methods: a failed write turns into false for the caller.
      if (!Write2Table(connection, strTableName, ref column_definition, data, true))
      {
        return false;
      }
      return true;
    }
    /// <summary>
    /// \detail RN_KATASTRALNI_UZEMI_P
    /// </summary>
    /// <param name="connection">Připojení do ODS</param>
    /// <returns>True, pokud se zápis do tabulky podařil</returns>
    private bool RN_KATASTRALNI_UZEMI_P(OracleConnection connection, bool bPuvodObec)
    {
      // Polygon variant for cadastral areas, fed from the same featuresKraj-style shared list as
      // its _B partner, featuresKatastralniUzemi.
      Ruian.log.WriteToLog(Resources.STR_STORING2DB, MethodBase.GetCurrentMethod().Name, Log.LOG_TYPE.INFO);
      // ORIENTATION, Z and QUALITY from the point table are replaced by a single AREA column fixed
      // at "0". GEOM reads the boundary path Geometrie.Hranice.MultiSurface. All descriptive
      // columns from NAZEV to PUVOD match the _B list, so the two tables hold the same attributes
      // for each feature.
      List<COLUMN_DEFINITION> column_definition = new List<COLUMN_DEFINITION>
                {
                    new COLUMN_DEFINITION("FID", COLUMN_TYPE.NUMBER, 10, "0"),
                    new COLUMN_DEFINITION("GEOM", COLUMN_TYPE.GEOM, 0, null, "Geometrie.Hranice.MultiSurface"),
                    new COLUMN_DEFINITION("AREA", COLUMN_TYPE.NUMBER, 20, "0"),
                    new COLUMN_DEFINITION("ID_TRANS_RUIAN", COLUMN_TYPE.NUMBER, 18, null, "IdTransakce"),
                    new COLUMN_DEFINITION("KOD", COLUMN_TYPE.NUMBER, 6, null,"Kod"),
                    new COLUMN_DEFINITION("MA_DKM", COLUMN_TYPE.BOOL, 1, null,"ExistujeDigitalniMapa"),
                    new COLUMN_DEFINITION("MLUV_CHAR_PAD_2", COLUMN_TYPE.STRING, 48, null),
                    new COLUMN_DEFINITION("MLUV_CHAR_PAD_3", COLUMN_TYPE.STRING, 48, null),
                    new COLUMN_DEFINITION("MLUV_CHAR_PAD_4", COLUMN_TYPE.STRING, 48, null),
                    new COLUMN_DEFINITION("MLUV_CHAR_PAD_5", COLUMN_TYPE.STRING, 48, null),
                    new COLUMN_DEFINITION("MLUV_CHAR_PAD_6", COLUMN_TYPE.STRING, 48, null),
                    new COLUMN_DEFINITION("MLUV_CHAR_PAD_7", COLUMN_TYPE.STRING, 48, null),
                    new COLUMN_DEFINITION("NAZEV", COLUMN_TYPE.STRING, 48, null,"Nazev"),
                    new COLUMN_DEFINITION("NESPRAVNY", COLUMN_TYPE.CHAR_BOOL_A_NULL, 1, null,"Nespravny"),
                    new COLUMN_DEFINITION("NZ_ID_GLOBALNI", COLUMN_TYPE.NUMBER, 18, null,"GlobalniIdNavrhuZmeny"),
                    new COLUMN_DEFINITION("OBEC_KOD", COLUMN_TYPE.NUMBER, 6, null,"Obec.Kod"),
                    new COLUMN_DEFINITION("PLATI_OD", COLUMN_TYPE.DATE, 1, null,"PlatiOd"),
                    new COLUMN_DEFINITION("RIZENI_ID", COLUMN_TYPE.NUMBER, 18, null,"RizeniId"),
                    new COLUMN_DEFINITION("PUVOD", COLUMN_TYPE.NUMBER, 1,bPuvodObec?"1":"0")
                };
      // Reads the same list as RN_KATASTRALNI_UZEMI_B, so running both writes every cadastral area
      // twice: once with its point and once with its boundary.
      List<KatastralniUzemiGMLType> data = Ruian.ruianXML.featuresKatastralniUzemi;
      string strTableName = MethodBase.GetCurrentMethod().Name;
      // Geometry-carrying feature list, so the last argument is true as in the _B variant.
      if (!Write2Table(connection, strTableName, ref column_definition, data, true))
      {
        return false;
      }
      return true;
    }
    /// <summary>
    /// \detail RN_KRAJ_1960_B
    /// </summary>
    /// <param name="connection">Připojení do ODS</param>
    /// <returns>True, pokud se zápis do tabulky podařil</returns>
    private bool RN_KRAJ_1960_B(OracleConnection connection, bool bPuvodObec)
    {
      // Point table for the featuresKraj list. KOD is sized 3 and STAT_KOD 2, the smallest codes
      // in this file.
      Ruian.log.WriteToLog(Resources.STR_STORING2DB, MethodBase.GetCurrentMethod().Name, Log.LOG_TYPE.INFO);
      // NUTS_LAU is a 6-character string read from "NutsLau". ZMENA_GRAFIKY is fixed at "N" and is
      // not read from the feature.
      List<COLUMN_DEFINITION> column_definition = new List<COLUMN_DEFINITION>
                {
                    new COLUMN_DEFINITION("FID", COLUMN_TYPE.NUMBER, 10, "0"),
                    new COLUMN_DEFINITION("GEOM", COLUMN_TYPE.GEOM, 0, null, "Geometrie.DefinicniBod.Point"),
                    new COLUMN_DEFINITION("ORIENTATION", COLUMN_TYPE.NUMBER, 6, "90"),
                    new COLUMN_DEFINITION("Z", COLUMN_TYPE.NUMBER, 20, "0"),
                    new COLUMN_DEFINITION("QUALITY", COLUMN_TYPE.NUMBER, 10, "1"),
                    new COLUMN_DEFINITION("ID_TRANS_RUIAN", COLUMN_TYPE.NUMBER, 18, null, "IdTransakce"),
                    new COLUMN_DEFINITION("KOD", COLUMN_TYPE.NUMBER, 3, null,"Kod"),
                    new COLUMN_DEFINITION("NAZEV", COLUMN_TYPE.STRING, 32, null,"Nazev"),
                    new COLUMN_DEFINITION("NESPRAVNY", COLUMN_TYPE.CHAR_BOOL_A_NULL, 1, null,"Nespravny"),
                    new COLUMN_DEFINITION("NUTS_LAU", COLUMN_TYPE.STRING, 6, null,"NutsLau"),
                    new COLUMN_DEFINITION("NZ_ID_GLOBALNI", COLUMN_TYPE.NUMBER, 18, null,"GlobalniIdNavrhuZmeny"),
                    new COLUMN_DEFINITION("PLATI_OD", COLUMN_TYPE.DATE, 1, null,"PlatiOd"),
                    new COLUMN_DEFINITION("STAT_KOD", COLUMN_TYPE.NUMBER, 2, null,"Stat.Kod"),
                    new COLUMN_DEFINITION("ZMENA_GRAFIKY", COLUMN_TYPE.CHAR, 1, "N"),
                    new COLUMN_DEFINITION("PUVOD", COLUMN_TYPE.NUMBER, 1,bPuvodObec?"1":"0")
                };
      // Beru pouze 1. bod pro celý objekt, jinak bych musel do každé tabulky se souřadnicemi opisovat i další atributy
      List<KrajGMLType> data = Ruian.ruianXML.featuresKraj;
      // The table name ends in _B, which separates it from the polygon write of the same
      // featuresKraj list.
      string strTableName = MethodBase.GetCurrentMethod().Name;
      // On false the caller gets false, and no further step runs in this method.
      if (!Write2Table(connection, strTableName, ref column_definition, data, true))
      {
        return false;
      }
      return true;
    }
    /// <summary>
    /// \detail RN_KRAJ_1960_P
    /// </summary>
    /// <param name="connection">Připojení do ODS</param>
    /// <returns>True, pokud se zápis do tabulky podařil</returns>
    private bool RN_KRAJ_1960_P(OracleConnection connection, bool bPuvodObec)
    {
      // Polygon counterpart of RN_KRAJ_1960_B, writing the same features with boundary geometry.
      Ruian.log.WriteToLog(Resources.STR_STORING2DB, MethodBase.GetCurrentMethod().Name, Log.LOG_TYPE.INFO);
      // The point-only columns ORIENTATION, Z and QUALITY are dropped in favour of AREA fixed at
      // "0". GEOM takes Geometrie.Hranice.MultiSurface, and the remaining columns match the _B
      // list one for one, including ZMENA_GRAFIKY "N" and PUVOD from bPuvodObec.
      List<COLUMN_DEFINITION> column_definition = new List<COLUMN_DEFINITION>{
                    new COLUMN_DEFINITION("FID", COLUMN_TYPE.NUMBER, 10, "0"),
                    new COLUMN_DEFINITION("GEOM", COLUMN_TYPE.GEOM, 0, null, "Geometrie.Hranice.MultiSurface"),
                    new COLUMN_DEFINITION("AREA", COLUMN_TYPE.NUMBER, 20, "0"),
                    new COLUMN_DEFINITION("ID_TRANS_RUIAN", COLUMN_TYPE.NUMBER, 18, null, "IdTransakce"),
                    new COLUMN_DEFINITION("KOD", COLUMN_TYPE.NUMBER, 3, null,"Kod"),
                    new COLUMN_DEFINITION("NAZEV", COLUMN_TYPE.STRING, 32, null,"Nazev"),
                    new COLUMN_DEFINITION("NESPRAVNY", COLUMN_TYPE.CHAR_BOOL_A_NULL, 1, null,"Nespravny"),
                    new COLUMN_DEFINITION("NUTS_LAU", COLUMN_TYPE.STRING, 6, null,"NutsLau"),
                    new COLUMN_DEFINITION("NZ_ID_GLOBALNI", COLUMN_TYPE.NUMBER, 18, null,"GlobalniIdNavrhuZmeny"),
                    new COLUMN_DEFINITION("PLATI_OD", COLUMN_TYPE.DATE, 1, null,"PlatiOd"),
                    new COLUMN_DEFINITION("STAT_KOD", COLUMN_TYPE.NUMBER, 2, null,"Stat.Kod"),
                    new COLUMN_DEFINITION("ZMENA_GRAFIKY", COLUMN_TYPE.CHAR, 1, "N"),
                    new COLUMN_DEFINITION("PUVOD", COLUMN_TYPE.NUMBER, 1,bPuvodObec?"1":"0")
                };
      // Same shared featuresKraj list as the _B method, read in place, so each feature ends up in
      // both tables.
      List<KrajGMLType> data = Ruian.ruianXML.featuresKraj;
      string strTableName = MethodBase.GetCurrentMethod().Name;
      // The table name passed here is the reflected method name with its _P suffix, which keeps
      // these rows apart from the _B point rows.
      if (!Write2Table(connection, strTableName, ref column_definition, data, true))
      {
        return false;
      }
      return true;
    }
  }
}
