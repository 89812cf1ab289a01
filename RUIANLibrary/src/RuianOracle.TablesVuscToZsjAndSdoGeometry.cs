/*
 * Loads parsed feature lists into Oracle tables and converts GML geometry into the ordinate and
 * element-info arrays of an Oracle Spatial SDO_GEOMETRY. Each RN_ method builds a
 * column-definition list and gathers its rows, either from a Ruian.ruianXML feature list or by
 * flattening protection entries out of buildings or parcels, then hands both to Write2Table. The
 * static GetSDOGEOMETRY overloads walk the geometry top-down: multi-surface, surface, ring, then
 * curve, arc string or line string. Along the way they append ordinates to one shared coords list
 * and triplets (1-based offset, element type, interpretation) to one shared elems list. Offsets
 * are read from coords.Count at entry, so parts must be converted in order into the same lists.
 * Coordinate text is parsed by ConvertCoords and GetCoords, which return null on any bad token,
 * and each converter returns false on its first failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Oracle.DataAccess.Client;
using ConnectionState = System.Data.ConnectionState;
using System.Data;
using RUIANLibrary.Properties;
using Microsoft.Win32;
using System.Runtime.InteropServices;
using Oracle.UdtBase;
using RUIANLibrary;
using System.Xml.Serialization;
using System.Reflection;
using Oracle.DataAccess.Types;
using System.Security.AccessControl;
using Geo;

namespace RUIANLibrary
{
    partial class RuianOracle : IDisposable
    {
        /// <summary>
        /// Writes the features in Ruian.ruianXML.featuresVusc. Returns false as soon as Write2Table
        /// reports failure, and true otherwise.
        /// </summary>
        bool RN_VUSC_P(OracleConnection connection, bool bPuvodObec)
        {
            Ruian.log.WriteToLog(Resources.STR_STORING2DB, MethodBase.GetCurrentMethod().Name, Log.LOG_TYPE.INFO);

            // Each entry gives a column name, a type and a size, then either a fixed value (fourth
            // argument, with the fifth null) or a dotted source member such as
            // Geometrie.Hranice.MultiSurface (fifth argument, with the fourth null). FID, AREA,
            // ZMENA_GRAFIKY and PUVOD are fixed. PUVOD is "1" when bPuvodObec is true and "0"
            // otherwise.
            List<RuianOracle.COLUMN_DEFINITION> col_def = new List<COLUMN_DEFINITION> {
                
                new COLUMN_DEFINITION("FID", RuianOracle.COLUMN_TYPE.NUMBER, 10, "0", null),
                new COLUMN_DEFINITION("GEOM", RuianOracle.COLUMN_TYPE.GEOM, 0, null, "Geometrie.Hranice.MultiSurface"),
                new COLUMN_DEFINITION("AREA", RuianOracle.COLUMN_TYPE.NUMBER, 20, "0", null),
                new COLUMN_DEFINITION("ID_TRANS_RUIAN", RuianOracle.COLUMN_TYPE.NUMBER, 18, null, "IdTransakce"),
                new COLUMN_DEFINITION("KOD", RuianOracle.COLUMN_TYPE.NUMBER, 3, null, "Kod"),
                new COLUMN_DEFINITION("NAZEV", RuianOracle.COLUMN_TYPE.STRING, 32, null, "Nazev"),
                new COLUMN_DEFINITION("NESPRAVNY", RuianOracle.COLUMN_TYPE.CHAR_BOOL_A_NULL, 1, null, "Nespravny"),
                new COLUMN_DEFINITION("NUTS_LAU", RuianOracle.COLUMN_TYPE.STRING, 6, null, "NutsLau"),
                new COLUMN_DEFINITION("NZ_ID_GLOBALNI", RuianOracle.COLUMN_TYPE.NUMBER, 18, null, "GlobalniIdNavrhuZmeny"),
                new COLUMN_DEFINITION("PLATI_OD", RuianOracle.COLUMN_TYPE.DATE, 1, null, "PlatiOd"),
                new COLUMN_DEFINITION("REGSOUDR_KOD", RuianOracle.COLUMN_TYPE.NUMBER, 3, null, "RegionSoudrznosti.Kod"),
                new COLUMN_DEFINITION("ZMENA_GRAFIKY", RuianOracle.COLUMN_TYPE.CHAR, 1, "N", null),
                new COLUMN_DEFINITION("PUVOD", RuianOracle.COLUMN_TYPE.NUMBER, 1, bPuvodObec ? "1" : "0", null),
            };

            // The feature list is passed as it stands, so an empty featuresVusc still reaches
            // Write2Table, just with no items.
            List<VuscGMLType> data_to_write = Ruian.ruianXML.featuresVusc;

            string origin_name = MethodBase.GetCurrentMethod().Name;
            // The method's own name goes in as origin_name. The final argument is true here and
            // for both ZSJ methods, but false for the two protection tables.
            if (!Write2Table<VuscGMLType>(connection, origin_name, ref col_def, data_to_write, true))
                return false;

            return true;
        }
        /// <summary>
        /// Unlike the feature tables, the rows here come from the protection entries nested inside
        /// the given building objects rather than from a Ruian.ruianXML list.
        /// </summary>
        bool RN_ZPUSOB_OCHRANY_OBJEKTU(OracleConnection connection, bool bPuvodObec, List<StavebniObjektGMLType> objekty)
        {
            Ruian.log.WriteToLog(Resources.STR_STORING2DB, MethodBase.GetCurrentMethod().Name, Log.LOG_TYPE.INFO);

            // All four columns are read from each entry: none has a fixed value, and this table
            // has no PUVOD column.
            List<RuianOracle.COLUMN_DEFINITION> col_def = new List<COLUMN_DEFINITION> {
                
                new COLUMN_DEFINITION("STAVOBJ_KOD", RuianOracle.COLUMN_TYPE.NUMBER, 18, null, "ObjektId"),
                new COLUMN_DEFINITION("ZPUSOB_OCHRANY_KOD", RuianOracle.COLUMN_TYPE.NUMBER, 4, null, "Kod"),
                new COLUMN_DEFINITION("ID_TRANS_RUIAN", RuianOracle.COLUMN_TYPE.NUMBER, 18, null, "IdTransakce"),
                new COLUMN_DEFINITION("RIZENI_ID", RuianOracle.COLUMN_TYPE.NUMBER, 18, null, "RizeniId")
            };

            List<ZpusobOchranyObjektuType> data_to_write = new List<ZpusobOchranyObjektuType>();

            // Flattens the entries of all objects into one list, keeping object order, so that a
            // single Write2Table call receives them. An object whose list is empty adds nothing.
            foreach (StavebniObjektGMLType obj in objekty)
                foreach (ZpusobOchranyObjektuType zooot in obj.ZpusobyOchrany.ZpusobOchrany)
                    data_to_write.Add(zooot);

            string origin_name = MethodBase.GetCurrentMethod().Name;
            if (!Write2Table<ZpusobOchranyObjektuType>(connection, origin_name, ref col_def, data_to_write, false))
                return false;

            return true;
        }
        /// <summary>
        /// Same scheme as RN_ZPUSOB_OCHRANY_OBJEKTU, but the protection entries are taken from the
        /// given parcels and keyed by PARCELA_ID.
        /// </summary>
        bool RN_ZPUSOB_OCHRANY_POZEMKU(OracleConnection connection, bool bPuvodObec, List<ParcelaGMLType> parcely)
        {
            Ruian.log.WriteToLog(Resources.STR_STORING2DB, MethodBase.GetCurrentMethod().Name, Log.LOG_TYPE.INFO);

            List<RuianOracle.COLUMN_DEFINITION> col_def = new List<COLUMN_DEFINITION> {
                
                new COLUMN_DEFINITION("PARCELA_ID", RuianOracle.COLUMN_TYPE.NUMBER, 18, null, "ParcelaId"),
                new COLUMN_DEFINITION("ZPUSOB_OCHRANY_KOD", RuianOracle.COLUMN_TYPE.NUMBER, 4, null, "Kod"),
                new COLUMN_DEFINITION("ID_TRANS_RUIAN", RuianOracle.COLUMN_TYPE.NUMBER, 18, null, "IdTransakce"),
                new COLUMN_DEFINITION("RIZENI_ID", RuianOracle.COLUMN_TYPE.NUMBER, 18, null, "RizeniId")
            };

            List<ZpusobOchranyPozemkuType> data_to_write = new List<ZpusobOchranyPozemkuType>();

            // Concatenates the parcels' protection entries in parcel order into one list for a
            // single Write2Table call.
            foreach (ParcelaGMLType p in parcely)
                foreach (ZpusobOchranyPozemkuType zoopt in p.ZpusobyOchranyPozemku.ZpusobOchrany)
                    data_to_write.Add(zoopt);

            string origin_name = MethodBase.GetCurrentMethod().Name;
            if (!Write2Table<ZpusobOchranyPozemkuType>(connection, origin_name, ref col_def, data_to_write, false))
                return false;

            return true;
        }
        /// <summary>
        /// Writes the featuresZsj list, as RN_ZSJ_P does, but uses the definition point
        /// (Geometrie.DefinicniBod.Point) as geometry. In place of AREA it adds the fixed columns
        /// ORIENTATION "90", Z "0" and QUALITY "1".
        /// </summary>
        bool RN_ZSJ_B(OracleConnection connection, bool bPuvodObec)
        {
            Ruian.log.WriteToLog(Resources.STR_STORING2DB, MethodBase.GetCurrentMethod().Name, Log.LOG_TYPE.INFO);

            // MLUV_CHAR_PAD_2 to MLUV_CHAR_PAD_7 have neither a fixed value nor a source member:
            // both of their last two arguments are null.
            List<RuianOracle.COLUMN_DEFINITION> col_def = new List<COLUMN_DEFINITION> {
                
                new COLUMN_DEFINITION("FID", RuianOracle.COLUMN_TYPE.NUMBER, 10, "0", null),
                new COLUMN_DEFINITION("GEOM", RuianOracle.COLUMN_TYPE.GEOM, 0, null, "Geometrie.DefinicniBod.Point"),
                new COLUMN_DEFINITION("ORIENTATION", RuianOracle.COLUMN_TYPE.NUMBER, 6, "90", null),
                new COLUMN_DEFINITION("Z", RuianOracle.COLUMN_TYPE.NUMBER, 20, "0", null),
                new COLUMN_DEFINITION("QUALITY", RuianOracle.COLUMN_TYPE.NUMBER, 10, "1", null),
                new COLUMN_DEFINITION("CHARAKTER_ZSJ_KOD", RuianOracle.COLUMN_TYPE.NUMBER, 4, null, "CharakterZsjKod"),
                new COLUMN_DEFINITION("ID_TRANS_RUIAN", RuianOracle.COLUMN_TYPE.NUMBER, 18, null, "IdTransakce"),
                new COLUMN_DEFINITION("KATUZ_KOD", RuianOracle.COLUMN_TYPE.NUMBER, 6, null, "KatastralniUzemi.Kod"),
                new COLUMN_DEFINITION("KOD", RuianOracle.COLUMN_TYPE.NUMBER, 6, null, "Kod"),
                new COLUMN_DEFINITION("MLUV_CHAR_PAD_2", RuianOracle.COLUMN_TYPE.STRING, 48, null, null),
                new COLUMN_DEFINITION("MLUV_CHAR_PAD_3", RuianOracle.COLUMN_TYPE.STRING, 48, null, null),
                new COLUMN_DEFINITION("MLUV_CHAR_PAD_4", RuianOracle.COLUMN_TYPE.STRING, 48, null, null),
                new COLUMN_DEFINITION("MLUV_CHAR_PAD_5", RuianOracle.COLUMN_TYPE.STRING, 48, null, null),
                new COLUMN_DEFINITION("MLUV_CHAR_PAD_6", RuianOracle.COLUMN_TYPE.STRING, 48, null, null),
                new COLUMN_DEFINITION("MLUV_CHAR_PAD_7", RuianOracle.COLUMN_TYPE.STRING, 48, null, null),
                new COLUMN_DEFINITION("NAZEV", RuianOracle.COLUMN_TYPE.STRING, 48, null, "Nazev"),
                new COLUMN_DEFINITION("NESPRAVNY", RuianOracle.COLUMN_TYPE.CHAR_BOOL_A_NULL, 1, null, "Nespravny"),
                new COLUMN_DEFINITION("NZ_ID_GLOBALNI", RuianOracle.COLUMN_TYPE.NUMBER, 18, null, "GlobalniIdNavrhuZmeny"),
                new COLUMN_DEFINITION("PLATI_OD", RuianOracle.COLUMN_TYPE.DATE, 1, null, "PlatiOd"),
                new COLUMN_DEFINITION("VYMERA", RuianOracle.COLUMN_TYPE.NUMBER, 18, null, "Vymera"),
                new COLUMN_DEFINITION("ZMENA_GRAFIKY", RuianOracle.COLUMN_TYPE.CHAR, 1, "N", null),
                new COLUMN_DEFINITION("PUVOD", RuianOracle.COLUMN_TYPE.NUMBER, 1, bPuvodObec ? "1" : "0", null),
            };

            List<ZsjGMLType> data_to_write = Ruian.ruianXML.featuresZsj;

            string origin_name = MethodBase.GetCurrentMethod().Name;
            if (!Write2Table<ZsjGMLType>(connection, origin_name, ref col_def, data_to_write, true))
                return false;

            return true;
        }
        /// <summary>
        /// Writes featuresZsj with the boundary multi-surface as geometry and a fixed AREA "0". The
        /// other columns match RN_ZSJ_B apart from the point-only ORIENTATION, Z and QUALITY.
        /// </summary>
        bool RN_ZSJ_P(OracleConnection connection, bool bPuvodObec)
        {
            Ruian.log.WriteToLog(Resources.STR_STORING2DB, MethodBase.GetCurrentMethod().Name, Log.LOG_TYPE.INFO);

            List<RuianOracle.COLUMN_DEFINITION> col_def = new List<COLUMN_DEFINITION> {
                
                new COLUMN_DEFINITION("FID", RuianOracle.COLUMN_TYPE.NUMBER, 10, "0", null),
                new COLUMN_DEFINITION("GEOM", RuianOracle.COLUMN_TYPE.GEOM, 0, null, "Geometrie.Hranice.MultiSurface"),
                new COLUMN_DEFINITION("AREA", RuianOracle.COLUMN_TYPE.NUMBER, 20, "0", null),
                new COLUMN_DEFINITION("CHARAKTER_ZSJ_KOD", RuianOracle.COLUMN_TYPE.NUMBER, 4, null, "CharakterZsjKod"),
                new COLUMN_DEFINITION("ID_TRANS_RUIAN", RuianOracle.COLUMN_TYPE.NUMBER, 18, null, "IdTransakce"),
                new COLUMN_DEFINITION("KATUZ_KOD", RuianOracle.COLUMN_TYPE.NUMBER, 6, null, "KatastralniUzemi.Kod"),
                new COLUMN_DEFINITION("KOD", RuianOracle.COLUMN_TYPE.NUMBER, 6, null, "Kod"),
                new COLUMN_DEFINITION("MLUV_CHAR_PAD_2", RuianOracle.COLUMN_TYPE.STRING, 48, null, null),
                new COLUMN_DEFINITION("MLUV_CHAR_PAD_3", RuianOracle.COLUMN_TYPE.STRING, 48, null, null),
                new COLUMN_DEFINITION("MLUV_CHAR_PAD_4", RuianOracle.COLUMN_TYPE.STRING, 48, null, null),
                new COLUMN_DEFINITION("MLUV_CHAR_PAD_5", RuianOracle.COLUMN_TYPE.STRING, 48, null, null),
                new COLUMN_DEFINITION("MLUV_CHAR_PAD_6", RuianOracle.COLUMN_TYPE.STRING, 48, null, null),
                new COLUMN_DEFINITION("MLUV_CHAR_PAD_7", RuianOracle.COLUMN_TYPE.STRING, 48, null, null),
                new COLUMN_DEFINITION("NAZEV", RuianOracle.COLUMN_TYPE.STRING, 48, null, "Nazev"),
                new COLUMN_DEFINITION("NESPRAVNY", RuianOracle.COLUMN_TYPE.CHAR_BOOL_A_NULL, 1, null, "Nespravny"),
                new COLUMN_DEFINITION("NZ_ID_GLOBALNI", RuianOracle.COLUMN_TYPE.NUMBER, 18, null, "GlobalniIdNavrhuZmeny"),
                new COLUMN_DEFINITION("PLATI_OD", RuianOracle.COLUMN_TYPE.DATE, 1, null, "PlatiOd"),
                new COLUMN_DEFINITION("VYMERA", RuianOracle.COLUMN_TYPE.NUMBER, 18, null, "Vymera"),
                new COLUMN_DEFINITION("ZMENA_GRAFIKY", RuianOracle.COLUMN_TYPE.CHAR, 1, "N", null),
                new COLUMN_DEFINITION("PUVOD", RuianOracle.COLUMN_TYPE.NUMBER, 1, bPuvodObec ? "1" : "0", null),
            };

            // This is the same list RN_ZSJ_B reads, so both methods pass the same ZSJ features to
            // Write2Table.
            List<ZsjGMLType> data_to_write = Ruian.ruianXML.featuresZsj;

            string origin_name = MethodBase.GetCurrentMethod().Name;
            if (!Write2Table<ZsjGMLType>(connection, origin_name, ref col_def, data_to_write, true))
                return false;

            return true;
        }

        /// <summary>
        /// Parses space-separated ordinates using the class's number style and culture. The result
        /// is all or nothing: null input, or any token that fails to parse, yields null. For
        /// example, "100 200" gives {100, 200}. Split on a single space keeps empty tokens, so a
        /// leading, trailing or doubled space produces an empty token, which fails TryParse and
        /// makes the whole result null.
        /// </summary>
        public static decimal[] ConvertCoords(string textCoords)
        {
            if (textCoords == null)
                return null;
            string[] coords = textCoords.Split(' ');

            if (coords == null)
                return null;

            int count = coords.Length;

            if (count == 0)
                return null;

            decimal[] coords_array = new decimal[count];

            for (int i = 0; i < count; i++)
            {
                // TryParse writes straight into the array slot. Returning on the first failure
                // discards the partly filled array.
                if (!decimal.TryParse(coords[i], RuianOracle._NUMBER_STYLES, RuianOracle._CULTURE_INFO, out coords_array[i]))
                    return null;
            }

            return coords_array;

        }
        /// <summary>
        /// A single position must hold exactly two ordinates. For example, "100 200 300" parses but
        /// has three values and returns null, so positions with a third coordinate are rejected.
        /// </summary>
        public static decimal[] GetCoords(DirectPositionType pos)
        {
            if (pos == null)
                return null;

            decimal[] coords = ConvertCoords(pos.Text);

            if (coords == null)
                return null;

            if (coords.Length != 2)
                return null;

            return coords;
        }
        /// <summary>
        /// Returns the ordinates of a position list, optionally with the point order reversed while
        /// each X,Y pair keeps its own order. An empty or odd-length list returns null.
        /// </summary>
        public static decimal[] GetCoords(DirectPositionListType pos, bool bReverseOrder)
        {
            if (pos == null)
                return null;

            decimal[] coords = ConvertCoords(pos.Text);

            if (coords == null)
                return null;

            int len = coords.Length;

            if (len == 0)
                return null;

            if (len % 2 != 0)
                return null;

            if (bReverseOrder)
            {
                List<decimal> new_coords = new List<decimal>();

                // Walks from the last pair back to the first, taking coords[i-1] then coords[i].
                // For example, "1 2 3 4 5 6" has len 6, visits i = 5, 3, 1 and yields {5, 6, 3, 4,
                // 1, 2}.
                for (int i = len - 1; i >= 0; i -= 2)
                {
                    new_coords.Add(coords[i-1]);
                    new_coords.Add(coords[i]);
                }

                return new_coords.ToArray();
            }
            else
                return coords;
        }
        /// <summary>
        /// Keeps the points in the order given.
        /// </summary>
        public static decimal[] GetCoords(DirectPositionListType pos)
        {
            return GetCoords(pos, false);
        }

        /// <summary>
        /// Appends every position list of the line string to coords and adds one triplet {offset,
        /// 2, 1}, which is a line string of straight segments. Returns false on a null line string
        /// or item list, an item that is not a position list, or unparsable ordinates. Ordinates
        /// added before such a failure stay in coords.
        /// </summary>
        public static bool GetSDOGEOMETRY(LineStringType line_string, ref List<decimal> coords, ref List<decimal> elems, bool bExterior, bool bNextPartInRing)
        {
            if (line_string == null)
                return false;
            if (line_string.Items == null)
                return false;

            // last_index is the 0-based index where this element's ordinates begin, which also
            // equals the number of ordinates written by earlier parts. nE is the same position as
            // a 1-based offset.
            int last_index = coords.Count;
            int nE = coords.Count + 1;

            for (int i = 0; i < line_string.Items.Count; i++)
            {
                DirectPositionListType pos = line_string.Items[i] as DirectPositionListType;

                if (pos == null)
                    return false;

                decimal[] new_coords = GetCoords(pos);

                if (new_coords == null || new_coords.Length == 0 || new_coords.Length % 2 != 0)
                    return false;
            
                coords.AddRange(new_coords);

                // For an interior part that follows another ring part, a first point equal to the
                // last point already stored (values at last_index-2 and last_index-1) is dropped,
                // so the shared vertex is kept once. last_index > 1 ensures an earlier point
                // exists. For example, coords {0,0,10,0} gives last_index 4; the new part
                // {10,0,10,10} loses its first pair, leaving {0,0,10,0,10,10}.
                if ((!bExterior) && bNextPartInRing && last_index > 1 && new_coords.Length > 1 && 
                    Utils.IsEqual((double)new_coords[0], (double)coords[last_index - 2]) &&
                    Utils.IsEqual((double)new_coords[1], (double)coords[last_index - 1]))
                {
                    // The same index is removed twice because removing the X shifts the Y into its
                    // place.
                    coords.RemoveAt(last_index);
                    coords.RemoveAt(last_index);
                    // The removed pair repeated the previous part's end point, so the element
                    // offset moves back by two ordinates and this part starts at that shared point.
                    nE -= 2;
                }
            }

            // Only one triplet is added, however many position lists the line string had.
            decimal[] elem_nfo = { nE, 2, 1 };

            elems.AddRange(elem_nfo);

            return true;
        }
        /// <summary>
        /// Collects ordinates like the line-string overload, but the triplet depends on
        /// interpolation. Linear gives {offset, 2, 1}; any other value gives {offset, 2, 2}, a
        /// string of circular arcs in which consecutive arcs share end points. bPartInRing only
        /// controls the three-point circle rewrite below.
        /// </summary>
        public static bool GetSDOGEOMETRY(ArcStringType arc_string, ref List<decimal> coords, ref List<decimal> elems, bool bExterior, bool bPartInRing, bool bNextPartInRing)
        {
            if (arc_string == null)
                return false;
            if (arc_string.Items == null)
                return false;

            int last_index = coords.Count;
            int nE = coords.Count + 1;

            for (int i = 0; i < arc_string.Items.Count; i++)
            {
                DirectPositionListType pos = arc_string.Items[i] as DirectPositionListType;

                if (pos == null)
                    return false;

                decimal[] new_coords = GetCoords(pos);

                if (new_coords == null || new_coords.Length == 0 || new_coords.Length % 2 != 0)
                    return false;

                coords.AddRange(new_coords);

                // This check does not test bExterior, so a repeated start point is removed from
                // exterior ring parts as well as interior ones.
                if (bNextPartInRing && last_index > 1 && new_coords.Length > 1 &&
                    Utils.IsEqual((double)new_coords[0], (double)coords[last_index - 2]) &&
                    Utils.IsEqual((double)new_coords[1], (double)coords[last_index - 1]))
                {
                    coords.RemoveAt(last_index);
                    coords.RemoveAt(last_index);
                    nE -= 2;
                }
            }

            // The array starts zero-filled, and each branch below sets all three values.
            decimal[] elem_nfo = { 0, 0, 0 };

            if (arc_string.interpolation == Geo.CurveInterpolationType.linear)
            {
                elem_nfo[0] = nE;
                elem_nfo[1] = 2;
                elem_nfo[2] = 1;
            }
            else
            {
                // coords.Count - last_index is the number of ordinates this call added, so 6 means
                // exactly three points. A part whose repeated start point was removed adds only 4
                // and is left as is. The rewrite also needs an arc outside a multi-member ring and
                // circularArc3Points interpolation.
                if ((!bPartInRing) && (coords.Count - last_index == 6) && (arc_string.interpolation == Geo.CurveInterpolationType.circularArc3Points))
                {
                    // In order to repair circles that have GEOM_TYPE = 2, therefore are considered as 3-point circular curves,
                    // we need to transform this invalid data to a correct format (4 so called optimar rectangles)
                    // (All circular curves with GEOM_TYPE = 3 are correct and with these no action must be taken.)

                    double x0 = (double)coords[nE - 1];
                    // nE is a 1-based offset, so nE - 1 and nE are the 0-based positions of the
                    // first point's X and Y.
                    double y0 = (double)coords[nE];

                    double x1 = (double)coords[nE + 1];
                    double y1 = (double)coords[nE + 2];

                    double x2 = (double)coords[nE + 3];
                    double y2 = (double)coords[nE + 4];

                    double xm = 0, ym = 0, rm = 0;

                    // The values returned in xm, ym and rm are used below as the circle's center
                    // and radius.
                    Utils.GetCircleCenter(x0, y0, x1, y1, x2, y2, out xm, out ym, out rm);

                    // Four points are placed at 0, 90, 180 and 270 degrees around the center, each
                    // passed through Utils.Round2Double. For example, the inputs (0,1), (1,0),
                    // (0,-1) lie on the circle with center (0,0) and radius 1, giving (1,0),
                    // (0,1), (-1,0), (0,-1) up to that rounding.
                    double alpha = 0;

                    x0 = Utils.Round2Double(xm + rm * Math.Cos(alpha));
                    y0 = Utils.Round2Double(ym + rm * Math.Sin(alpha));

                    alpha = alpha + Math.PI / 2;

                    x1 = Utils.Round2Double(xm + rm * Math.Cos(alpha));
                    y1 = Utils.Round2Double(ym + rm * Math.Sin(alpha));

                    alpha = alpha + Math.PI / 2;

                    x2 = Utils.Round2Double(xm + rm * Math.Cos(alpha));
                    y2 = Utils.Round2Double(ym + rm * Math.Sin(alpha));

                    alpha = alpha + Math.PI / 2;

                    double x3 = Utils.Round2Double(xm + rm * Math.Cos(alpha));
                    double y3 = Utils.Round2Double(ym + rm * Math.Sin(alpha));

                    // The three original points are replaced by five: the four computed points and
                    // then the first again. The arc string therefore ends where it starts and
                    // forms two three-point arcs, (p0,p1,p2) and (p2,p3,p0), that cover the full
                    // circle.
                    coords.RemoveRange(last_index, 6);

                    coords.Add((decimal)x0);
                    coords.Add((decimal)y0);
                    coords.Add((decimal)x1);
                    coords.Add((decimal)y1);
                    coords.Add((decimal)x2);
                    coords.Add((decimal)y2);
                    coords.Add((decimal)x3);
                    coords.Add((decimal)y3);
                    coords.Add((decimal)x0);
                    coords.Add((decimal)y0);

                    // The offset stays nE because the new points begin at last_index, the same
                    // index where the removed points began.
                    elem_nfo[0] = nE;
                    elem_nfo[1] = 2;
                    elem_nfo[2] = 2;
                }
                else
                {
                    elem_nfo[0] = nE;
                    elem_nfo[1] = 2;
                    elem_nfo[2] = 2;
                }
            }

            // Adds one triplet per arc string, after any compound header the caller has already
            // added.
            elems.AddRange(elem_nfo);

            return true;
        }
        /// <summary>
        /// Uses only the first position list of the circle and adds {offset, 1003, 4}, an exterior
        /// polygon ring stored as a circle through three points on its circumference. Any even,
        /// non-zero number of ordinates is accepted.
        /// </summary>
        public static bool GetSDOGEOMETRY(CircleType circle, ref List<decimal> coords, ref List<decimal> elems)
        {
            if (circle == null)
                return false;
            if (circle.Items == null)
                return false;
            if (circle.Items.Count == 0)
                return false;

            DirectPositionListType pos = circle.Items[0] as DirectPositionListType;

            if (pos == null)
                return false;

            // The offset comes from coords.Count before the new ordinates are appended, so it
            // points at the circle's first ordinate.
            decimal[] elem_nfo = { coords.Count + 1, 1003, 4 };

            decimal[] new_coords = GetCoords(pos);

            if (new_coords == null || new_coords.Length == 0 || new_coords.Length % 2 != 0)
                return false;

            coords.AddRange(new_coords);

            elems.AddRange(elem_nfo);

            return true;
        }
        /// <summary>
        /// Appends every position list of the ring with its points reversed, which flips the ring's
        /// winding. It then adds a single triplet: {offset, 1003, 1} for an exterior ring or
        /// {offset, 2003, 1} for an interior ring of straight segments.
        /// </summary>
        public static bool GetSDOGEOMETRY(LinearRingType linear_ring, ref List<decimal> coords, ref List<decimal> elems, bool bExterior)
        {
            if (linear_ring == null)
                return false;

            if (linear_ring.Items == null)
                return false;

            if (linear_ring.Items.Count == 0)
                return false;

            int first_index = coords.Count + 1;

            for (int i = 0; i < linear_ring.Items.Count; i++)
            {
                DirectPositionListType pos = linear_ring.Items[i] as DirectPositionListType;
                
                if (pos == null)
                    return false;

                // Each position list is reversed on its own. With several lists, their order stays
                // as given while the points inside each list are reversed.
                decimal[] new_coords = GetCoords(pos, true);

                if (new_coords == null || new_coords.Length == 0 || new_coords.Length % 2 != 0)
                    return false;

                coords.AddRange(new_coords);
            }

            decimal[] elem_nfo = { first_index, (decimal)(bExterior ? 1003 : 2003), 1 };
            
            elems.AddRange(elem_nfo);

            return true;
        }
        /// <summary>
        /// Builds a polygon ring from curve members into the shared lists. With more than one
        /// member it first adds a compound header {offset, 1005 for exterior or 2005 for interior,
        /// member count}, after which each member adds its own sub-element triplets. Fails if any
        /// member is neither a line string nor a curve.
        /// </summary>
        public static bool GetSDOGEOMETRY(RingType ring, ref List<decimal> coords, ref List<decimal> elems, bool bExterior)
        {
            if (ring == null)
                return false;

            if (ring.curveMember == null)
                return false;

            if (ring.curveMember.Count == 0)
                return false;

            // count records how many element values existed on entry, so the single-member fix
            // below can measure what this ring added.
            int count = elems.Count;

            if (ring.curveMember.Count > 1)
            {
                decimal[] elem_nfo = { coords.Count + 1, (decimal)(bExterior ? 1005 : 2005), ring.curveMember.Count };
                elems.AddRange(elem_nfo);
            }

            // Members after the first get bNextPartInRing set to true. This lets the line-string
            // and arc-string overloads drop a start point that repeats the previous member's end
            // point.
            for (int i = 0; i < ring.curveMember.Count; i++)
            {
                LineStringType lst = ring.curveMember[i].Item as LineStringType;

                if (lst != null)
                {
                    if (!GetSDOGEOMETRY(lst, ref coords, ref elems, bExterior, i > 0))
                        return false;
                }
                else
                {
                    CurveType curve = ring.curveMember[i].Item as CurveType;

                    if (curve != null)
                    {
                        // Curve members get no header of their own because bIncludeStartElem is
                        // false. bInRing is true only when the ring has several members, which
                        // keeps the three-point circle rewrite away from compound rings.
                        if (!GetSDOGEOMETRY(curve, ref coords, ref elems, false, bExterior, ring.curveMember.Count > 1, i > 0))
                            return false;
                    }
                    else
                        return false; // This is an error - it should be LineStringType or CurveType
                }
            }

            // With one member and no compound header, exactly one triplet (three values) was added.
            // It is changed from a line element into a polygon ring (1003 or 2003).
            if (ring.curveMember.Count == 1 && elems.Count - count == 3)
                elems[elems.Count - 2] = (decimal)(bExterior ? 1003 : 2003);

            return true;
        }
        /// <summary>
        /// Fills the geometry's SDO_POINT instead of the ordinate list, leaving coords untouched. X
        /// and Y come from a position with exactly two values, and Z is set to 0. A missing or
        /// malformed position returns false; otherwise the triplet {1, 1, 1} is added.
        /// </summary>
        public static bool GetSDOGEOMETRY(PointType point, ref SdoPoint out_point, ref List<decimal> elems)
        {
            if (point == null)
                return false;

            decimal[] new_xyz = GetCoords(point.Item);

            if (new_xyz == null)
                return false;

            out_point.X = new_xyz[0];
            out_point.Y = new_xyz[1];
            out_point.Z = 0;

            decimal[] elem_nfo = { 1, 1, 1 };

            elems.AddRange(elem_nfo);

            return true;
        }
        /// <summary>
        /// Appends each point's X,Y pair in member order and adds a single triplet {offset, 1, n},
        /// where n is the number of points.
        /// </summary>
        public static bool GetSDOGEOMETRY(MultiPointType multi_point, ref List<decimal> coords, ref List<decimal> elems)
        {
            if (multi_point == null)
                return false;
            if (multi_point.pointMembers == null)
                return false;
            if (multi_point.pointMembers.Point == null)
                return false;
            if (multi_point.pointMembers.Point.Count == 0)
                return false;

            int first_index = coords.Count + 1;

            for (int i = 0; i < multi_point.pointMembers.Point.Count; i++)
            {
                // GetCoords on a single position returns either null or exactly two values, so
                // only null can fail the check below.
                decimal[] new_coords = GetCoords(multi_point.pointMembers.Point[i].Item);

                if (new_coords == null || new_coords.Length == 0 || new_coords.Length % 2 != 0)
                    return false;

                coords.AddRange(new_coords);
            }

            // The number of added ordinates is halved to get the point count. For example, with
            // coords empty on entry, first_index is 1; three points add six ordinates, and (6 - 1
            // + 1) / 2 = 3.
            decimal[] elem_nfo = { first_index, 1, (coords.Count - first_index + 1) / 2 };

            elems.AddRange(elem_nfo);

            return true;
        }
        /// <summary>
        /// Puts only the first member into the SDO_POINT; any further points are ignored. The same
        /// {1, 1, 1} triplet is added as for a single point.
        /// </summary>
        public static bool GetSDOGEOMETRY(MultiPointType multi_point, ref SdoPoint out_point, ref List<decimal> elems)
        {
            if (multi_point == null)
                return false;
            if (multi_point.pointMembers == null)
                return false;
            if (multi_point.pointMembers.Point == null)
                return false;
            if (multi_point.pointMembers.Point.Count == 0)
                return false;

            decimal[] new_xyz = GetCoords(multi_point.pointMembers.Point[0].Item);

            if (new_xyz == null)
                return false;

            out_point.X = new_xyz[0];
            out_point.Y = new_xyz[1];
            out_point.Z = 0;

            decimal[] elem_nfo = { 1, 1, 1 };

            elems.AddRange(elem_nfo);

            return true;
        }

        /// <summary>
        /// Converts a curve's segments, each an arc string, in order into the shared lists. With
        /// bIncludeStartElem set, it first adds a compound header {offset, 4, segment count}. The
        /// ring overload passes false and writes its own compound header instead.
        /// </summary>
        public static bool GetSDOGEOMETRY(CurveType curve, ref List<decimal> coords, ref List<decimal> elems, bool bIncludeStartElem, bool bExterior, bool bInRing, bool bNextPartInRing)
        {
            if (curve == null)
                return false;

            if (curve.segments == null)
                return false;

            if (curve.segments.Items == null)
                return false;

            if (curve.segments.Items.Count == 0)
                return false;

            if (bIncludeStartElem)
            {
                decimal[] elem_nfo = { coords.Count + 1, 4, curve.segments.Items.Count };

                elems.AddRange(elem_nfo);
            }

            for (int i = 0; i < curve.segments.Items.Count; i++)
            {
                ArcStringType arc_str = curve.segments.Items[i];

                if (arc_str == null)
                    return false;

                // bNextPartInRing is passed unchanged to every segment. Each arc-string call takes
                // its own last_index at entry, so when the flag is set, each segment's start is
                // compared with the last point written before that segment.
                if (!GetSDOGEOMETRY(arc_str, ref coords, ref elems, bExterior, bInRing, bNextPartInRing))
                    return false;
            }

            return true;              
        }
        /// <summary>
        /// Every member must be a line string: any other type casts to null, and the line-string
        /// overload then returns false. bInRing is passed as bNextPartInRing, so it governs
        /// duplicate-point removal for all members, the first included.
        /// </summary>
        public static bool GetSDOGEOMETRY(MultiCurveType multi_curve, ref List<decimal> coords, ref List<decimal> elems, bool bIncludeStartElem, bool bExterior, bool bInRing)
        {
            if (multi_curve == null)
                return false;

            if (multi_curve.curveMember == null)
                return false;

            if (multi_curve.curveMember.Count == 0)
                return false;

            for (int i = 0; i < multi_curve.curveMember.Count; i++)
            {
                 LineStringType line_string = multi_curve.curveMember[i].Item as LineStringType;

                 if (!GetSDOGEOMETRY(line_string, ref coords, ref elems, bExterior, bInRing))
                    return false;
            }

            return true;
        }
        /// <summary>
        /// Converts one polygon, the exterior ring first and then each interior ring, with all
        /// ordinates going to the shared coords list. The exterior's triplets and each interior's
        /// triplets are built in separate lists, so they can be adjusted before being appended to
        /// elems. This keeps the exterior ahead of the interiors.
        /// </summary>
        public static bool GetSDOGEOMETRY(SurfacePropertyType surface, ref List<decimal> coords, ref List<decimal> elems)
        {
            if (surface == null)
                return false;
            if (surface.Item == null)
                return false;
            if (surface.Item.exterior == null)
                return false;
            if (surface.Item.exterior.Item == null)
                return false;

            List<decimal> exterior_elems = new List<decimal>();

            LinearRingType linear_ring = surface.Item.exterior.Item as LinearRingType;

            // A linear ring gives a single triplet that is already typed 1003.
            if (linear_ring != null)
            {
                if (!GetSDOGEOMETRY(linear_ring, ref coords, ref exterior_elems, true))
                    return false;
            }
            else
            {
                RingType ring = surface.Item.exterior.Item as RingType;

                if (ring != null)
                {
                    if (!GetSDOGEOMETRY(ring, ref coords, ref exterior_elems, true))
                        return false;
                }
                    
                // A ring that produced one triplet is a simple ring, and its type is set to 1003.
                // An exterior that is neither a LinearRingType nor a RingType adds nothing,
                // leaving the surface without an exterior triplet.
                if (exterior_elems.Count == 3)
                    exterior_elems[1] = 1003;
            }

            // Only triplets from the third onward are checked: i runs 0, 3, 6 and so on, and i > 3
            // skips the first two. A straight-line sub-element {offset, 2, 1} found there has its
            // offset reduced by two, so it starts one point earlier. For example, {1,1005,3,
            // 1,2,2, 7,2,1, 11,2,1} ends with offsets 5 and 9.
            if (exterior_elems.Count  > 3)
                // Interior ring with straight line and circular intepolation elements causes an error 13348 at writing to Oracle
                for (int i = 0; i < exterior_elems.Count; i += 3)
                    if (i > 3)
                        if (exterior_elems[i + 1] == 2 && exterior_elems[i + 2] == 1)
                            exterior_elems[i] -= 2;

            if (exterior_elems.Count > 0)
                elems.AddRange(exterior_elems);

            // Interiors are handled like the exterior but with bExterior false, which enables
            // duplicate-point removal in line-string members. An interior entry that is neither
            // ring type adds nothing and does not stop the loop.
            if (surface.Item.interior != null && surface.Item.interior.Count > 0)
            {
                for (int i = 0; i < surface.Item.interior.Count; i++)
                {
                    List<decimal> interior_elems = new List<decimal>();

                    LinearRingType linear_ring1 = surface.Item.interior[i].Item as LinearRingType;

                    if (linear_ring1 != null)
                    {
                        if (!GetSDOGEOMETRY(linear_ring1, ref coords, ref interior_elems, false))
                            return false;
                    }
                    else
                    {
                        RingType ring = surface.Item.interior[i].Item as RingType;

                        if (ring != null)
                        {
                            if (!GetSDOGEOMETRY(ring, ref coords, ref interior_elems, false))
                                return false;
                        }
                    }

                    // A single triplet means a simple interior ring, so its type is forced to
                    // 2003.
                    if (interior_elems.Count == 3)
                        interior_elems[1] = 2003;
                         
                    if (interior_elems.Count > 0)
                        elems.AddRange(interior_elems);
                }
            }

            return true;
        }
        /// <summary>
        /// Appends every surface member, in order, to the same coords and elems lists, so each
        /// member's offsets continue from the previous member's ordinates. A null member or any
        /// failing surface returns false, and values appended by earlier members remain in the
        /// lists.
        /// </summary>
        public static bool GetSDOGEOMETRY(MultiSurfaceType multi_surface, ref List<decimal> coords, ref List<decimal> elems)
        {
            if (multi_surface == null)
                return false;

            if (multi_surface.surfaceMember == null)
                return false;

            if (multi_surface.surfaceMember.Count == 0)
                return false;

            for (int i = 0; i < multi_surface.surfaceMember.Count; i++)
            {
                SurfacePropertyType surface_property = multi_surface.surfaceMember[i];
                
                if (surface_property == null)
                    return false;
                
                if (!GetSDOGEOMETRY(surface_property, ref coords, ref elems))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Replaces the caller's reference with the null instance provided by OracleCustomTypeBase
        /// for SdoGeometry. The previous object is not modified.
        /// </summary>
        public static void GetDefaultSDOGEOMETRY(ref Geo.SdoGeometry geom)
        {
            geom = OracleCustomTypeBase<Geo.SdoGeometry>.Null;
        }
    }
}
