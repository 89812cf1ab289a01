/*
 * Maps parsed register features onto SQL Server insert rows. Four table methods each log, describe
 * their columns as a COLUMN_DEFINITION list and pass a feature list to Write2Table under their own
 * method name. GetGeometry turns a feature's nested GML geometry into an SqlGeometry in two steps:
 * RuianOracle.GetSDOGEOMETRY first fills an SDO-style structure of ordinates and element-info
 * triplets, which is then written out as WKT text for SqlGeometry.Parse. CheckGeometry wraps
 * GetGeometry so the stop-on-error setting decides whether a failure propagates. CreateInsertSQL
 * and PrepareCommandParams build the INSERT text and its typed parameters from the same column
 * list, position for position, so both must be given the same list in the same order.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using System.Xml.Serialization;
using Microsoft.SqlServer.Types;
using System.Data.SqlClient;
using RUIANLibrary.Properties;

namespace RUIANLibrary
{
    internal partial class RuianMsSQL : IDisposable
    {
        /// <summary>
        /// Gathers the protection entries of all given building objects into one flat list, in
        /// input order, so Write2Table gets one row per entry rather than one per object. Returns
        /// false exactly when Write2Table does.
        /// </summary>
        private bool RN_ZPUSOB_OCHRANY_OBJEKTU(SqlConnection connection, bool bPuvodObec, List<StavebniObjektGMLType> objekty)
        {
            Ruian.log.WriteToLog(Resources.STR_STORING2DB, MethodBase.GetCurrentMethod().Name, Log.LOG_TYPE.INFO);
            List<COLUMN_DEFINITION> column_definitions = new List<COLUMN_DEFINITION>
            {
                new COLUMN_DEFINITION("FID", COLUMN_TYPE.BIGINT, 10, null, null),
                new COLUMN_DEFINITION("ID_TRANS_RUIAN", COLUMN_TYPE.BIGINT, 18, null, "IdTransakce"),
                new COLUMN_DEFINITION("RIZENI_ID", COLUMN_TYPE.BIGINT, 18, null, "RizeniId"),
                new COLUMN_DEFINITION("STAVOBJ_KOD", COLUMN_TYPE.INT, 8, null, "ObjektId"),
                new COLUMN_DEFINITION("ZPUSOB_OCHRANY_KOD", COLUMN_TYPE.SMALLINT, 4, null, "Kod")
            };

            List<ZpusobOchranyObjektuType> features = new List<ZpusobOchranyObjektuType>();
            foreach (StavebniObjektGMLType obj in objekty)
            {
                foreach (ZpusobOchranyObjektuType f in obj.ZpusobyOchrany.ZpusobOchrany)
                    features.Add(f);
            }

            // The method's own name, here "RN_ZPUSOB_OCHRANY_OBJEKTU", is what Write2Table
            // receives, so renaming the method changes that argument.
            string funcName = MethodBase.GetCurrentMethod().Name;
            if (!Write2Table(connection, funcName, ref column_definitions, features, false))
                return false;
            return true;
        }
        /// <summary>
        /// Same pattern as the building-object method, but flattens the protection entries of every
        /// parcel and adds a PARCELA_ID column in place of STAVOBJ_KOD.
        /// </summary>
        private bool RN_ZPUSOB_OCHRANY_POZEMKU(SqlConnection connection, bool bPuvodObec, List<ParcelaGMLType> parcely)
        {
            Ruian.log.WriteToLog(Resources.STR_STORING2DB, MethodBase.GetCurrentMethod().Name, Log.LOG_TYPE.INFO);
            List<COLUMN_DEFINITION> column_definitions = new List<COLUMN_DEFINITION>
            {
                new COLUMN_DEFINITION("FID", COLUMN_TYPE.BIGINT, 10, null, null),
                new COLUMN_DEFINITION("ID_TRANS_RUIAN", COLUMN_TYPE.BIGINT, 18, null, "IdTransakce"),
                new COLUMN_DEFINITION("PARCELA_ID", COLUMN_TYPE.BIGINT, 18, null, "ParcelaId"),
                new COLUMN_DEFINITION("RIZENI_ID", COLUMN_TYPE.BIGINT, 18, null, "RizeniId"),
                new COLUMN_DEFINITION("ZPUSOB_OCHRANY_KOD", COLUMN_TYPE.SMALLINT, 4, null, "Kod")
            };

            List<ZpusobOchranyPozemkuType> features = new List<ZpusobOchranyPozemkuType>();
            foreach (ParcelaGMLType par in parcely)
            {
                foreach (ZpusobOchranyPozemkuType f in par.ZpusobyOchranyPozemku.ZpusobOchrany)
                    features.Add(f);
            }

            // Passes "RN_ZPUSOB_OCHRANY_POZEMKU"; a rename of this method changes the value
            // Write2Table sees.
            string funcName = MethodBase.GetCurrentMethod().Name;
            if (!Write2Table(connection, funcName, ref column_definitions, features, false))
                return false;
            return true;
        }
        /// <summary>
        /// Writes the shared feature list with its definition point as geometry. ORIENTATION, Z,
        /// QUALITY and ZMENA_GRAFIKY carry fixed strings, and PUVOD is fixed per call: "1" when
        /// bPuvodObec is true, otherwise "0".
        /// </summary>
        private bool RN_ZSJ_B(SqlConnection connection, bool bPuvodObec)
        {
            Ruian.log.WriteToLog(Resources.STR_STORING2DB, MethodBase.GetCurrentMethod().Name, Log.LOG_TYPE.INFO);
            List<COLUMN_DEFINITION> column_definitions = new List<COLUMN_DEFINITION>
            {
                new COLUMN_DEFINITION("FID", COLUMN_TYPE.BIGINT, 10, "0", null),
                new COLUMN_DEFINITION("GEOM", COLUMN_TYPE.GEOM, 0, null, "Geometrie.DefinicniBod.Point"),
                new COLUMN_DEFINITION("ORIENTATION", COLUMN_TYPE.DECIMAL, 6, "90", null),
                new COLUMN_DEFINITION("Z", COLUMN_TYPE.DECIMAL, 20, "0", null),
                new COLUMN_DEFINITION("QUALITY", COLUMN_TYPE.BIGINT, 10, "1", null),
                new COLUMN_DEFINITION("CHARAKTER_ZSJ_KOD", COLUMN_TYPE.SMALLINT, 4, null, "CharakterZsjKod"),
                new COLUMN_DEFINITION("ID_TRANS_RUIAN", COLUMN_TYPE.BIGINT, 18, null, "IdTransakce"),
                new COLUMN_DEFINITION("KATUZ_KOD", COLUMN_TYPE.INT, 6, null, "KatastralniUzemi.Kod"),
                new COLUMN_DEFINITION("KOD", COLUMN_TYPE.INT, 6, null, "Kod"),
                new COLUMN_DEFINITION("MLUV_CHAR_PAD_2", COLUMN_TYPE.STRING, 48, null, null),
                new COLUMN_DEFINITION("MLUV_CHAR_PAD_3", COLUMN_TYPE.STRING, 48, null, null),
                new COLUMN_DEFINITION("MLUV_CHAR_PAD_4", COLUMN_TYPE.STRING, 48, null, null),
                new COLUMN_DEFINITION("MLUV_CHAR_PAD_5", COLUMN_TYPE.STRING, 48, null, null),
                new COLUMN_DEFINITION("MLUV_CHAR_PAD_6", COLUMN_TYPE.STRING, 48, null, null),
                new COLUMN_DEFINITION("MLUV_CHAR_PAD_7", COLUMN_TYPE.STRING, 48, null, null),
                new COLUMN_DEFINITION("NAZEV", COLUMN_TYPE.STRING, 48, null, "Nazev"),
                new COLUMN_DEFINITION("NESPRAVNY", COLUMN_TYPE.CHAR_BOOL_A_NULL, 1, null, "Nespravny"),
                new COLUMN_DEFINITION("NZ_ID_GLOBALNI", COLUMN_TYPE.BIGINT, 18, null, "GlobalniIdNavrhuZmeny"),
                new COLUMN_DEFINITION("PLATI_OD", COLUMN_TYPE.DATE, 1, null, "PlatiOd"),
                new COLUMN_DEFINITION("VYMERA", COLUMN_TYPE.BIGINT, 18, null, "Vymera"),
                new COLUMN_DEFINITION("ZMENA_GRAFIKY", COLUMN_TYPE.CHAR, 1, "N", null),
                new COLUMN_DEFINITION("PUVOD", COLUMN_TYPE.SMALLINT, 1, bPuvodObec ? "1" : "0", null)
            };

            // RN_ZSJ_P reads this same list, so both tables get one row per feature and differ
            // mainly in the geometry column.
            List<ZsjGMLType> features = Ruian.ruianXML.featuresZsj;

            string funcName = MethodBase.GetCurrentMethod().Name;
            if (!Write2Table(connection, funcName, ref column_definitions, features, true))
                return false;
            return true;
        }

        /// <summary>
        /// Same features as RN_ZSJ_B, but GEOM uses the boundary path
        /// "Geometrie.Hranice.MultiSurface", which GetGeometry routes to its multipolygon branch.
        /// An AREA column also replaces ORIENTATION, Z and QUALITY.
        /// </summary>
        private bool RN_ZSJ_P(SqlConnection connection, bool bPuvodObec)
        {
            Ruian.log.WriteToLog(Resources.STR_STORING2DB, MethodBase.GetCurrentMethod().Name, Log.LOG_TYPE.INFO);
            List<COLUMN_DEFINITION> column_definitions = new List<COLUMN_DEFINITION>
            {
                new COLUMN_DEFINITION("FID", COLUMN_TYPE.BIGINT, 10, "0", null),
                new COLUMN_DEFINITION("GEOM", COLUMN_TYPE.GEOM, 0, null, "Geometrie.Hranice.MultiSurface"),
                new COLUMN_DEFINITION("AREA", COLUMN_TYPE.DECIMAL, 20, "0", null),
                new COLUMN_DEFINITION("CHARAKTER_ZSJ_KOD", COLUMN_TYPE.SMALLINT, 4, null, "CharakterZsjKod"),
                new COLUMN_DEFINITION("ID_TRANS_RUIAN", COLUMN_TYPE.BIGINT, 18, null, "IdTransakce"),
                new COLUMN_DEFINITION("KATUZ_KOD", COLUMN_TYPE.INT, 6, null, "KatastralniUzemi.Kod"),
                new COLUMN_DEFINITION("KOD", COLUMN_TYPE.INT, 6, null, "Kod"),
                new COLUMN_DEFINITION("MLUV_CHAR_PAD_2", COLUMN_TYPE.STRING, 48, null, null),
                new COLUMN_DEFINITION("MLUV_CHAR_PAD_3", COLUMN_TYPE.STRING, 48, null, null),
                new COLUMN_DEFINITION("MLUV_CHAR_PAD_4", COLUMN_TYPE.STRING, 48, null, null),
                new COLUMN_DEFINITION("MLUV_CHAR_PAD_5", COLUMN_TYPE.STRING, 48, null, null),
                new COLUMN_DEFINITION("MLUV_CHAR_PAD_6", COLUMN_TYPE.STRING, 48, null, null),
                new COLUMN_DEFINITION("MLUV_CHAR_PAD_7", COLUMN_TYPE.STRING, 48, null, null),
                new COLUMN_DEFINITION("NAZEV", COLUMN_TYPE.STRING, 48, null, "Nazev"),
                new COLUMN_DEFINITION("NESPRAVNY", COLUMN_TYPE.CHAR_BOOL_A_NULL, 1, null, "Nespravny"),
                new COLUMN_DEFINITION("NZ_ID_GLOBALNI", COLUMN_TYPE.BIGINT, 18, null, "GlobalniIdNavrhuZmeny"),
                new COLUMN_DEFINITION("PLATI_OD", COLUMN_TYPE.DATE, 1, null, "PlatiOd"),
                new COLUMN_DEFINITION("VYMERA", COLUMN_TYPE.BIGINT, 18, null, "Vymera"),
                new COLUMN_DEFINITION("ZMENA_GRAFIKY", COLUMN_TYPE.CHAR, 1, "N", null),
                new COLUMN_DEFINITION("PUVOD", COLUMN_TYPE.SMALLINT, 1, bPuvodObec ? "1" : "0", null)
            };

            List<ZsjGMLType> features = Ruian.ruianXML.featuresZsj;

            string funcName = MethodBase.GetCurrentMethod().Name;
            if (!Write2Table(connection, funcName, ref column_definitions, features, true))
                return false;
            return true;
        }

        /// <summary>
        /// Picks a conversion branch from substrings of the lower-cased property path. It reads the
        /// nested value with Utils.GetNestedPropertyValue and casts it to the GML type that branch
        /// expects. Returns null when no branch matches, when the reader reports failure, or when
        /// the result holds neither a point nor ordinates. Any exception is logged, sets _bError
        /// and is rethrown.
        /// </summary>
        private SqlGeometry GetGeometry(object feature, string propName)
        {
            // These codes are only stored in Sdo_Gtype; the WKT form written below is chosen by
            // the branch, not read back from them.
            int SDO_POINT_TYPE = 2001;
            int SDO_LINE_TYPE = 2002;
            int SDO_MULTICURVE_TYPE = 2006;
            int SDO_MULTISURFACE_TYPE = 2007;
            int SDO_POLYGON_TYPE = 2003;

            Geo.SdoGeometry geomSdo = null;
            SqlGeometry result = null;
            // Only lowerPropName is tested, so matching ignores case, while propName keeps its
            // case for the property lookup.
            string lowerPropName = propName.ToLower();
            try
            {

                // This test sits outside the else-if chain below. After a successful point read
                // the chain still tests lowerPropName for the curve, line, surface, hranice and
                // polygon substrings, so a point path must contain none of them or result is
                // replaced.
                if (lowerPropName.Contains(".point"))
                {
                    geomSdo = new Geo.SdoGeometry();
                    geomSdo.Sdo_Gtype = SDO_POINT_TYPE;
                    geomSdo.Sdo_Srid = _SDO_SRID;
                    geomSdo.OrdinatesArray = null;

                    Geo.SdoPoint geomPoint = new Geo.SdoPoint();
                    List<decimal> lstElem = new List<decimal>();

                    if (RuianOracle.GetSDOGEOMETRY((PointType)Utils.GetNestedPropertyValue(feature, propName), ref geomPoint, ref lstElem))
                    {
                        geomSdo.Point = geomPoint;
                        geomSdo.ElemArray = lstElem.ToArray();
                        // decimal.ToString follows the current culture, which may write a comma as
                        // the decimal separator, while WKT needs a dot; hence the Replace. A point
                        // result sets Point and leaves OrdinatesArray null, which the final check
                        // accepts.
                        result = SqlGeometry.Parse(string.Format("POINT ({0} {1})", geomSdo.Point.X.ToString().Replace(',', '.'), geomSdo.Point.Y.ToString().Replace(',', '.')));
                        result.STSrid = (int)_SDO_SRID.Value;
                    }
                    else
                    {
                        // If the single point cannot be read, the property path is rewritten so
                        // that the multipoint branch below tries the same feature again. Every "Point"
                        // in the path is replaced (the paths used hold only one). That branch returns
                        // null if it fails as well.
                        propName = propName.Replace("Point", "MultiPoint");
                        lowerPropName = propName.ToLower();
                    }

                }
                // Starts a new if/else-if chain, reached directly for multipoint paths and after a
                // failed single-point read. Only the one point returned in geomPoint is written,
                // as a WKT POINT rather than a MULTIPOINT.
                if (lowerPropName.Contains(".multipoint"))
                {
                    geomSdo = new Geo.SdoGeometry();
                    geomSdo.Sdo_Gtype = SDO_POINT_TYPE;
                    geomSdo.Sdo_Srid = _SDO_SRID;
                    geomSdo.OrdinatesArray = null;

                    Geo.SdoPoint geomPoint = new Geo.SdoPoint();
                    List<decimal> lstElem = new List<decimal>();
                    if (RuianOracle.GetSDOGEOMETRY((MultiPointType)Utils.GetNestedPropertyValue(feature, propName), ref geomPoint, ref lstElem))
                    {
                        geomSdo.Point = geomPoint;
                        geomSdo.ElemArray = lstElem.ToArray();
                    }
                    else
                        return null;


                    result = SqlGeometry.Parse(string.Format("POINT ({0} {1})", geomSdo.Point.X.ToString().Replace(',', '.'), geomSdo.Point.Y.ToString().Replace(',', '.')));
                    result.STSrid = (int)_SDO_SRID.Value;
                }
                else if (lowerPropName.Contains(".curve") || lowerPropName.Contains(".line"))
                {
                    geomSdo = new Geo.SdoGeometry();
                    geomSdo.Sdo_Gtype = SDO_LINE_TYPE;
                    geomSdo.Sdo_Srid = _SDO_SRID;
                    geomSdo.Point = null;

                    List<decimal> lstOrdinates = new List<decimal>();
                    List<decimal> lstElem = new List<decimal>();

                    if (RuianOracle.GetSDOGEOMETRY((CurveType)Utils.GetNestedPropertyValue(feature, propName), ref lstOrdinates, ref lstElem, true, true, false, false))
                    {
                        geomSdo.OrdinatesArray = lstOrdinates.ToArray();
                        geomSdo.ElemArray = lstElem.ToArray();
                    }
                    else
                        return null;

                    StringBuilder sbWKT = new StringBuilder();
                    sbWKT.Append("LINESTRING (");
                    // Element info comes in triplets whose first value is a 1-based offset into
                    // OrdinatesArray. This loop skips the first triplet, and for each later one
                    // writes x/y pairs from its offset minus one up to the next triplet's offset
                    // minus one, or to the array end. Example: second and third triplets at
                    // offsets 1 and 7 over 10 ordinates write indices 0–5, then 6–9, giving five
                    // points in one LINESTRING.
                    for (int i = 3; i < geomSdo.ElemArray.Length; i += 3)
                    {
                        int j = (int)geomSdo.ElemArray[i] - 1;
                        int endIndex = geomSdo.OrdinatesArray.Length;
                        if (i + 3 < geomSdo.ElemArray.Length)
                            endIndex = (int)geomSdo.ElemArray[i + 3] - 1;
                        for (; j < endIndex; j += 2)
                            sbWKT.Append(string.Format("{0} {1},", geomSdo.OrdinatesArray[j].ToString().Replace(',', '.'), geomSdo.OrdinatesArray[j + 1].ToString().Replace(',', '.')));
                    }
                    // Drops the comma after the last coordinate pair before the list is closed.
                    sbWKT.Remove(sbWKT.Length - 1, 1);
                    sbWKT.Append(")");
                    result = SqlGeometry.Parse(sbWKT.ToString());
                    result.STSrid = (int)_SDO_SRID.Value;
                }
                else if (lowerPropName.Contains(".multicurve") || lowerPropName.Contains(".multiline"))
                {
                    geomSdo = new Geo.SdoGeometry();
                    geomSdo.Sdo_Gtype = SDO_MULTICURVE_TYPE;
                    geomSdo.Sdo_Srid = _SDO_SRID;
                    geomSdo.Point = null;

                    List<decimal> lstOrdinates = new List<decimal>();
                    List<decimal> lstElem = new List<decimal>();
                    if (RuianOracle.GetSDOGEOMETRY((MultiCurveType)Utils.GetNestedPropertyValue(feature, propName), ref lstOrdinates, ref lstElem, true, true, false))
                    {
                        geomSdo.OrdinatesArray = lstOrdinates.ToArray();
                        geomSdo.ElemArray = lstElem.ToArray();
                    }
                    else
                        return null;

                    StringBuilder sbWKT = new StringBuilder();
                    sbWKT.Append("MULTILINESTRING (");
                    // Unlike the line branch, every triplet is used here and each becomes its own
                    // parenthesised part, giving e.g. "MULTILINESTRING ((x y,x y),(x y,x y))".
                    for (int i = 0; i < geomSdo.ElemArray.Length; i += 3)
                    {
                        sbWKT.Append("(");
                        int j = (int)geomSdo.ElemArray[i] - 1;
                        int endIndex = geomSdo.OrdinatesArray.Length;
                        if (i + 3 < geomSdo.ElemArray.Length)
                            endIndex = (int)geomSdo.ElemArray[i + 3] - 1;
                        for (; j < endIndex; j += 2)
                            sbWKT.Append(string.Format("{0} {1},", geomSdo.OrdinatesArray[j].ToString().Replace(',', '.'), geomSdo.OrdinatesArray[j + 1].ToString().Replace(',', '.')));
                        // Replaces the last pair's comma with the part's closing parenthesis; the
                        // comma after the final part is removed once the loop ends.
                        sbWKT.Remove(sbWKT.Length - 1, 1);
                        sbWKT.Append("),");
                    }
                    sbWKT.Remove(sbWKT.Length - 1, 1);
                    sbWKT.Append(")");
                    result = SqlGeometry.Parse(sbWKT.ToString());
                    result.STSrid = (int)_SDO_SRID.Value;
                }
                else if (lowerPropName.Contains(".multisurface") || lowerPropName.Contains(".multipolygon"))
                {
                    geomSdo = new Geo.SdoGeometry();
                    geomSdo.Sdo_Gtype = SDO_MULTISURFACE_TYPE;
                    geomSdo.Sdo_Srid = _SDO_SRID;
                    geomSdo.Point = null;


                    List<decimal> lstOrdinates = new List<decimal>();
                    List<decimal> lstElem = new List<decimal>();
                    if (RuianOracle.GetSDOGEOMETRY((MultiSurfaceType)Utils.GetNestedPropertyValue(feature, propName), ref lstOrdinates, ref lstElem))
                    {
                        geomSdo.OrdinatesArray = lstOrdinates.ToArray();
                        // Walks the triplets from the end in steps of three, so a removal never
                        // shifts a triplet not yet visited; i-1 is the middle value of the triplet
                        // ending at i. Triplets whose middle value is below 1000 are dropped, e.g.
                        // [1,1003,1, 1,2,1] becomes [1,1003,1]. OrdinatesArray is left as is, so
                        // the kept offsets still index it and each ring runs up to the next kept
                        // offset.
                        for (int i = lstElem.Count - 1; i >= 0; i -= 3)
                        {
                            if (lstElem[i - 1] < 1000)
                            {
                                lstElem.RemoveAt(i);
                                lstElem.RemoveAt(i - 1);
                                lstElem.RemoveAt(i - 2);
                            }
                        }
                        geomSdo.ElemArray = lstElem.ToArray();
                    }
                    else
                        return null;

                    StringBuilder sbWKT = new StringBuilder();
                    sbWKT.Append("MULTIPOLYGON (");
                    for (int i = 0; i < geomSdo.ElemArray.Length; i += 3)
                    {
                        // Only elements whose type is below 2000 (exterior rings, 1003) open a new
                        // polygon; interior rings (2003) add another ring to the polygon already
                        // open. Before each new polygon after the first, the trailing comma is
                        // dropped and the open polygon is closed with "),".
                        if (geomSdo.ElemArray[i + 1] < 2000)
                        {
                            if (i != 0)
                            {
                                sbWKT.Remove(sbWKT.Length - 1, 1);
                                sbWKT.Append("),");
                            }
                            sbWKT.Append("(");
                        }
                        sbWKT.Append("(");
                        // Ring bounds work as in the line branches: from this triplet's offset
                        // minus one up to the next kept triplet's offset minus one, or to the end
                        // of OrdinatesArray.
                        int j = (int)geomSdo.ElemArray[i] - 1;
                        int endIndex = geomSdo.OrdinatesArray.Length;
                        if (i + 3 < geomSdo.ElemArray.Length)
                            endIndex = (int)geomSdo.ElemArray[i + 3] - 1;
                        for (; j < endIndex; j += 2)
                            sbWKT.Append(string.Format("{0} {1},", Utils.TruncateReplace(geomSdo.OrdinatesArray[j]), Utils.TruncateReplace(geomSdo.OrdinatesArray[j + 1])));
                        sbWKT.Remove(sbWKT.Length - 1, 1);
                        sbWKT.Append("),");
                    }
                    sbWKT.Remove(sbWKT.Length - 1, 1);
                    // The two closing parentheses end the last open polygon and then the
                    // multipolygon list.
                    sbWKT.Append("))");
                    result = SqlGeometry.Parse(sbWKT.ToString());
                    result.STSrid = (int)_SDO_SRID.Value;

                }
                else if (lowerPropName.Contains(".hranice") || lowerPropName.Contains(".polygon"))
                {
                    // This branch comes after the multisurface test, so
                    // "Geometrie.Hranice.MultiSurface", which contains both ".hranice" and
                    // ".multisurface", goes to the multipolygon branch. Moving this test earlier
                    // would send that path here and cast its value to SurfacePropertyType.
                    geomSdo = new Geo.SdoGeometry();
                    geomSdo.Sdo_Gtype = SDO_POLYGON_TYPE;
                    geomSdo.Sdo_Srid = _SDO_SRID;
                    geomSdo.Point = null;

                    List<decimal> lstOrdinates = new List<decimal>();
                    List<decimal> lstElem = new List<decimal>();
                    if (RuianOracle.GetSDOGEOMETRY((SurfacePropertyType)Utils.GetNestedPropertyValue(feature, propName), ref lstOrdinates, ref lstElem))
                    {
                        geomSdo.OrdinatesArray = lstOrdinates.ToArray();
                        // Same filter as the multisurface branch: triplets with a middle value
                        // below 1000 are removed, working from the end.
                        for (int i = lstElem.Count - 1; i >= 0; i -= 3)
                        {
                            if (lstElem[i - 1] < 1000)
                            {
                                lstElem.RemoveAt(i);
                                lstElem.RemoveAt(i - 1);
                                lstElem.RemoveAt(i - 2);
                            }
                        }
                        geomSdo.ElemArray = lstElem.ToArray();
                    }
                    else
                        return null;

                    StringBuilder sbWKT = new StringBuilder();
                    sbWKT.Append("POLYGON (");
                    for (int i = 0; i < geomSdo.ElemArray.Length; i += 3)
                    {
                        sbWKT.Append("(");
                        // Unlike the other branches, the end index is inclusive: the next offset
                        // minus two, or the last index. With offsets 1 and 9 over 14 ordinates,
                        // the first ring writes indices 0–7 (four points) and the second ring
                        // writes 8–13 (three points).
                        int startIndex = (int)geomSdo.ElemArray[i] - 1;
                        int endIndex = geomSdo.OrdinatesArray.Length - 1;
                        if (i + 3 < geomSdo.ElemArray.Length)
                            endIndex = (int)geomSdo.ElemArray[i + 3] - 2;
                        for (int j = startIndex; j <= endIndex; j += 2)
                            sbWKT.Append(string.Format("{0} {1},", Utils.TruncateReplace(geomSdo.OrdinatesArray[j]), Utils.TruncateReplace(geomSdo.OrdinatesArray[j + 1])));
                        // A WKT polygon ring must end on its starting point, so the ring's first
                        // pair is written again to close it.
                        sbWKT.Append(string.Format("{0} {1},", Utils.TruncateReplace(geomSdo.OrdinatesArray[startIndex]), Utils.TruncateReplace(geomSdo.OrdinatesArray[startIndex + 1])));

                        sbWKT.Remove(sbWKT.Length - 1, 1);
                        sbWKT.Append("),");
                    }

                    sbWKT.Remove(sbWKT.Length - 1, 1);
                    sbWKT.Append(")");

                    result = SqlGeometry.Parse(sbWKT.ToString());
                    result.STSrid = (int)_SDO_SRID.Value;

                }
            }
            catch (SqlException ex)
            {
                // Both handlers set the shared _bError flag and log the error before rethrowing,
                // so the caller still receives the exception.
                _bError = true;
                Ruian.log.WriteToLog(Resources.STR_ERR_WRITE2DB, Convert.ToString(ex.Number) + " " + ex.Message, Log.LOG_TYPE.ERROR);
                throw ex;
            }
            catch (Exception ex)
            {
                _bError = true;
                Ruian.log.WriteToLog(Resources.STR_ERR_WRITE2DB, ex.Message, Log.LOG_TYPE.ERROR);
                throw ex;
            }

            // Null when no branch matched (geomSdo never created), or when the SDO structure ended
            // with no point and no ordinates. A point result passes because Point is set.
            if (geomSdo == null || (geomSdo.OrdinatesArray == null && geomSdo.Point == null) || (geomSdo.OrdinatesArray != null && geomSdo.OrdinatesArray.Length == 0))
                return null;
            return result;
        }

        /// <summary>
        /// Returns true whenever GetGeometry completes, even if geom is null for an unmatched or
        /// empty geometry. It returns false only when GetGeometry threw and _bStopOnError is false;
        /// that error was already logged inside GetGeometry and geom stays null. With _bStopOnError
        /// true the exception propagates.
        /// </summary>
        private bool CheckGeometry(object feature, COLUMN_DEFINITION column_definition, out SqlGeometry geom)
        {
            bool bRet = false;
            geom = null;
            try
            {
                geom = GetGeometry(feature, column_definition.FeaturePropertyName);
                bRet = true;
            }
            catch (Exception ex)
            {
                if (_bStopOnError)
                    throw ex;
            }
            return bRet;
        }

        /// <summary>
        /// The cast to object makes this a plain reference check that bypasses any equality
        /// operator on SqlGeometry. A non-null SqlGeometry whose IsNull is true counts as not empty
        /// here.
        /// </summary>
        private bool IsEmptyGeometry(SqlGeometry geom)
        {
            try
            {
                if ((object)geom == null)
                    return true;
            }
            catch { }
            return false;
        }

        private string CreateInsertSQL(string strTableName, ref List<COLUMN_DEFINITION> column_definitions)
        {
            StringBuilder sbCommandText = new StringBuilder();
            sbCommandText.Append("INSERT INTO ");
            sbCommandText.Append(strTableName);
            sbCommandText.Append(" (");
            for (int i = 0; i < column_definitions.Count; i++)
            {
                sbCommandText.Append(column_definitions[i].ColumnName);
                if (i != column_definitions.Count - 1)
                    sbCommandText.Append(',');
            }
            sbCommandText.Append(") VALUES (");
            for (int i = 0; i < column_definitions.Count; i++)
            {
                sbCommandText.Append('@');
                sbCommandText.Append(column_definitions[i].ColumnName);
                if (i != column_definitions.Count - 1)
                    sbCommandText.Append(',');
            }
            sbCommandText.Append(")");
            return sbCommandText.ToString();
        }

        /// <summary>
        /// Adds one parameter per column to command.Parameters, named by the bare column name and
        /// typed from COLUMN_TYPE. The returned array is parallel to column_definitions, in the
        /// same order CreateInsertSQL uses. A COLUMN_TYPE with no case here leaves a null entry at
        /// its index.
        /// </summary>
        private SqlParameter[] PrepareCommandParams(ref List<COLUMN_DEFINITION> column_definitions, SqlCommand command)
        {
            SqlParameter[] commandParams = new SqlParameter[column_definitions.Count];

            //PARAMS DEFINITION
            for (int i = 0; i < column_definitions.Count; i++)
            {
                COLUMN_DEFINITION column_definition = column_definitions[i];
                switch (column_definition.ColumnType)
                {
                    // STRING columns become VarChar sized by ColumnLength, for example 48 for
                    // NAZEV and each MLUV_CHAR_PAD column.
                    case COLUMN_TYPE.STRING:
                        commandParams[i] = command.Parameters.Add(column_definition.ColumnName, System.Data.SqlDbType.VarChar, column_definition.ColumnLength);
                        break;
                    case COLUMN_TYPE.DECIMAL:
                        commandParams[i] = command.Parameters.Add(column_definition.ColumnName, System.Data.SqlDbType.Decimal);
                        // Every DECIMAL parameter gets precision 6 and scale 3 whatever its
                        // ColumnLength (6 for ORIENTATION, 20 for Z and AREA), so it holds at most
                        // three digits before the point, up to 999.999.
                        commandParams[i].Precision = 6;
                        commandParams[i].Scale = 3;
                        commandParams[i].Size = 64;
                        break;
                    // DATE maps to DateTime2, with ColumnLength (1 for PLATI_OD) passed as the
                    // size argument.
                    case COLUMN_TYPE.DATE:
                        commandParams[i] = command.Parameters.Add(column_definition.ColumnName, System.Data.SqlDbType.DateTime2, column_definition.ColumnLength);
                        break;
                    case COLUMN_TYPE.GEOM:
                        commandParams[i] = command.Parameters.Add(column_definition.ColumnName, System.Data.SqlDbType.Udt, column_definition.ColumnLength);
                        // "geometry" names the SQL Server spatial UDT that matches the SqlGeometry
                        // values built by GetGeometry. GEOM columns have ColumnLength 0, and the
                        // explicit Size set next overrides it.
                        commandParams[i].UdtTypeName = "geometry";
                        commandParams[i].Size = 64535;
                        break;
                    // BOOL, CHAR and CHAR_BOOL_A_NULL are all sent as VarChar of ColumnLength,
                    // which is 1 for NESPRAVNY and ZMENA_GRAFIKY.
                    case COLUMN_TYPE.BOOL:
                        commandParams[i] = command.Parameters.Add(column_definition.ColumnName, System.Data.SqlDbType.VarChar, column_definition.ColumnLength);
                        break;
                    case COLUMN_TYPE.CHAR:
                        commandParams[i] = command.Parameters.Add(column_definition.ColumnName, System.Data.SqlDbType.VarChar, column_definition.ColumnLength);
                        break;
                    case COLUMN_TYPE.CHAR_BOOL_A_NULL:
                        commandParams[i] = command.Parameters.Add(column_definition.ColumnName, System.Data.SqlDbType.VarChar, column_definition.ColumnLength);
                        break;
                    case COLUMN_TYPE.BLOB:
                        commandParams[i] = command.Parameters.Add(column_definition.ColumnName, System.Data.SqlDbType.VarBinary, column_definition.ColumnLength);
                        break;
                    // Integer types do not use ColumnLength: widths such as 18 for ID_TRANS_RUIAN
                    // never reach the parameter, which gets a fixed Size instead.
                    case COLUMN_TYPE.BIGINT:
                        commandParams[i] = command.Parameters.Add(column_definition.ColumnName, System.Data.SqlDbType.BigInt);
                        commandParams[i].Size = 64;
                        break;
                    case COLUMN_TYPE.SMALLINT:
                        commandParams[i] = command.Parameters.Add(column_definition.ColumnName, System.Data.SqlDbType.SmallInt);
                        commandParams[i].Size = 16;
                        break;
                    case COLUMN_TYPE.INT:
                        commandParams[i] = command.Parameters.Add(column_definition.ColumnName, System.Data.SqlDbType.Int);
                        commandParams[i].Size = 32;
                        break;
                }

            }
            // Entries in this array are the same objects held in command.Parameters, so setting a
            // Value here sets it on the command.
            return commandParams;
        }
    }
}
