/*
 * Turns feature objects into column values for Oracle array-bound inserts, and runs cleanup SQL on
 * tables after loading. Each COLUMN_DEFINITION names a target column, its type and length, and
 * either the nested feature property to read or a default value. For a batch, CreateInsertSQL
 * builds the statement, PrepareCommandParams adds one parameter per definition, and
 * PrepareCommandArrays allocates one typed array per definition sized to the batch.
 * SetColumnValueFromFeature then fills slot i of each array per feature, and AssignCommandValues
 * attaches the arrays to the parameters. All four use the definition list's order as the shared
 * index, and geometry columns are built into SDO_GEOMETRY by GetGeometry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Oracle.DataAccess.Client;
using System.Data;
using Oracle.DataAccess.Types;
using System.Globalization;
using System.Windows.Forms;
using System.IO.Compression;
using Geo;


namespace RUIANLibrary
{
    partial class RuianOracle: IDisposable
    {
        #region Priprava

        /// <summary>
        /// Used only to parse numeric default values. NumberStyles.Number allows whitespace, a
        /// leading or trailing sign, a decimal point and thousands separators.
        /// </summary>
        private static NumberStyles _NUMBER_STYLES = NumberStyles.Number;
        /// <summary>
        /// en-GB makes '.' the decimal separator and ',' the group separator, whatever the
        /// machine's current culture is.
        /// </summary>
        private static CultureInfo _CULTURE_INFO = CultureInfo.CreateSpecificCulture("en-GB");


        /// <summary>
        /// The type decides three things: the Oracle parameter type, the element type of the value
        /// array, and how SetColumnValueFromFeature reads the feature. BOOL is stored as "A" or
        /// "N". CHAR_BOOL_A_NULL is stored as "A" or null.
        /// </summary>
        public enum COLUMN_TYPE
        {
            STRING = 0,
            NUMBER = 1,
            DATE = 2,
            GEOM = 3,
            BOOL = 4,
            CHAR = 5,
            CHAR_BOOL_A_NULL = 6,
            BLOB = 7
        }

        /// <summary>
        /// Being a struct, a definition read from a List is a copy, so setting its properties does
        /// not change the list entry.
        /// </summary>
        public struct COLUMN_DEFINITION
        {

            private String _strColumnName;
            private COLUMN_TYPE _columnType;
            private int _iColumnLength;
            private String _strDefaultValue;
            private String _strFeaturePropertyName;

            /// <summary>
            /// When strFeaturePropertyName is null, STRING, NUMBER and CHAR columns take
            /// strDefaultValue instead. The other types always read the property path.
            /// </summary>
            public COLUMN_DEFINITION(String strColumnName, COLUMN_TYPE columnType, int iColumnLength, String strDefaultValue = null, String strFeaturePropertyName = null)
            {
                this._strColumnName = strColumnName;
                this._columnType = columnType;
                this._iColumnLength = iColumnLength;
                this._strDefaultValue = strDefaultValue;
                this._strFeaturePropertyName = strFeaturePropertyName;
            }

            public String ColumnName
            {
                get { return _strColumnName; }
                set { _strColumnName = value; }
            }

            public COLUMN_TYPE ColumnType
            {
                get { return _columnType; }
                set { _columnType = value; }
            }

            public int ColumnLength
            {
                get { return _iColumnLength; }
                set { _iColumnLength = value; }
            }

            public String DefaultValue
            {
                get { return _strDefaultValue; }
                set { _strDefaultValue = value; }
            }

            public String FeaturePropertyName
            {
                get { return _strFeaturePropertyName; }
                set { _strFeaturePropertyName = value; }
            }
        }

        #endregion

        #region Nahrani geometrie

        /// <summary>
        /// Picks the geometry kind by substring tests on the lower-cased property path, in the
        /// order point, multipoint, curve/line, multicurve/multiline, multisurface/multipolygon,
        /// hranice/polygon. The GTYPE constants are the standard two-dimensional Oracle Spatial
        /// codes.
        /// </summary>
        private SdoGeometry GetGeometry(object feature, string propName)
        {
            int SDO_GTYPE_POINT = 2001;
            int SDO_GTYPE_LINE = 2002;
            int SDO_GTYPE_POLYGON = 2003;
            int SDO_GTYPE_MULTILINE = 2006;
            int SDO_GTYPE_MULTIPOLYGON = 2007;

            SdoGeometry geom = null;
            // The lower-cased copy is used only for matching; the original-case propName is what
            // goes to GetNestedPropertyValue.
            string propN = propName.ToLower();
            try
            {

                //POINT
                if (propN.Contains(".point"))
                {
                    // A ".point" path first tries to read a single PointType. If that conversion
                    // fails, the path is rewritten so the multipoint test just below handles it
                    // instead.
                    geom = new SdoGeometry();
                    geom.Sdo_Gtype = SDO_GTYPE_POINT;
                    geom.Sdo_Srid = _SDO_SRID;
                    geom.OrdinatesArray = null;
                    SdoPoint point = new SdoPoint();
                    List<decimal> elem_array = new List<decimal>();

                    if (GetSDOGEOMETRY((PointType)Utils.GetNestedPropertyValue(feature, propName), ref point, ref elem_array))
                    {
                        geom.Point = point;
                        geom.ElemArray = elem_array.ToArray();
                    }
                    else
                    {
                        // The Replace is case-sensitive and affects every "Point" in the path. For
                        // example, "Geom.Point" becomes "Geom.MultiPoint", and its lower-cased
                        // form then matches ".multipoint".
                        propName = propName.Replace("Point", "MultiPoint");
                        propN = propName.ToLower();
                    }
                }
                // This is a plain if, not an else-if, so it also runs after the point branch. The
                // else-if chain below hangs off this test only, not off the point test.
                if (propN.Contains(".multipoint"))
                {
                    geom = new SdoGeometry();
                    // A multipoint is still stored with the point GTYPE, filled through SdoPoint
                    // and the element array rather than an ordinate array.
                    geom.Sdo_Gtype = SDO_GTYPE_POINT;
                    geom.Sdo_Srid = _SDO_SRID;
                    geom.OrdinatesArray = null;
                    SdoPoint point = new SdoPoint();
                    List<decimal> elem_array = new List<decimal>();

                    if (GetSDOGEOMETRY((MultiPointType)Utils.GetNestedPropertyValue(feature, propName), ref point, ref elem_array))
                    {
                        geom.Point = point;
                        geom.ElemArray = elem_array.ToArray();
                    }
                    else
                        return null;
                }

                // CURVE
                else if (propN.Contains(".curve") || propN.Contains(".line"))
                {
                    geom = new SdoGeometry();
                    geom.Sdo_Gtype = SDO_GTYPE_LINE;
                    geom.Sdo_Srid = _SDO_SRID;
                    geom.Point = null;
                    List<decimal> ordinats_array = new List<decimal>();
                    List<decimal> elem_array = new List<decimal>();

                    // The overload fills the ordinate list and element-info list. It returns false
                    // when nothing usable was produced, and then the column gets null.
                    if (GetSDOGEOMETRY((CurveType)Utils.GetNestedPropertyValue(feature, propName), ref ordinats_array, ref elem_array, true, true, false, false))
                    {
                        geom.OrdinatesArray = ordinats_array.ToArray();
                        geom.ElemArray = elem_array.ToArray();
                    }
                    else
                        return null;
                }

                // multiline
                else if (propN.Contains(".multicurve") || propN.Contains(".multiline"))
                {
                    geom = new SdoGeometry();
                    geom.Sdo_Gtype = SDO_GTYPE_MULTILINE;
                    geom.Sdo_Srid = _SDO_SRID;
                    geom.Point = null;
                    List<decimal> ordinats_array = new List<decimal>();
                    List<decimal> elem_array = new List<decimal>();

                    if (GetSDOGEOMETRY((MultiCurveType)Utils.GetNestedPropertyValue(feature, propName), ref ordinats_array, ref elem_array, true, true, false))
                    {
                        geom.OrdinatesArray = ordinats_array.ToArray();
                        geom.ElemArray = elem_array.ToArray();
                        // The ordinate count is checked against 4 and 6. For example, a multicurve
                        // yielding x1,y1,x2,y2 has 4 ordinates and is stored as a single line.
                        if (ordinats_array.Count == 4 || ordinats_array.Count == 6)
                            geom.Sdo_Gtype = SDO_GTYPE_LINE; // kresli krátká polygony místo linií jako SDO_GTYPE_MULTILINE

                    }
                    else
                        return null;
                }
                // POLYGON/HOLE
                else if (propN.Contains(".multisurface") || propN.Contains(".multipolygon"))
                {
                    geom = new SdoGeometry();
                    geom.Sdo_Gtype = SDO_GTYPE_MULTIPOLYGON;
                    geom.Sdo_Srid = _SDO_SRID;
                    geom.Point = null;
                    List<decimal> ordinats_array = new List<decimal>();
                    List<decimal> elem_array = new List<decimal>();

                    if (GetSDOGEOMETRY((MultiSurfaceType)Utils.GetNestedPropertyValue(feature, propName), ref ordinats_array, ref elem_array))
                    {
                        geom.OrdinatesArray = ordinats_array.ToArray();
                        geom.ElemArray = elem_array.ToArray();

                        // Element info comes in triplets, so a length of 3 means exactly one ring
                        // with no holes, and it is stored as a simple polygon instead of a
                        // multipolygon.
                        if (geom.ElemArray.Length == 3)
                            geom.Sdo_Gtype = SDO_GTYPE_POLYGON;
                    }
                    else
                        return null;
                }
                // hranice
                else if (propN.Contains(".hranice") || propN.Contains(".polygon"))
                {
                    // ".multipolygon" does not contain ".polygon", because the dot must directly
                    // precede it. In any case, the multisurface test runs first.
                    geom = new SdoGeometry();
                    geom.Sdo_Gtype = SDO_GTYPE_POLYGON;
                    geom.Sdo_Srid = _SDO_SRID;
                    geom.Point = null;
                    List<decimal> ordinats_array = new List<decimal>();
                    List<decimal> elem_array = new List<decimal>();


                    if (GetSDOGEOMETRY((SurfacePropertyType)Utils.GetNestedPropertyValue(feature, propName), ref ordinats_array, ref elem_array))
                    {
                        geom.OrdinatesArray = ordinats_array.ToArray();
                        geom.ElemArray = elem_array.ToArray();
                    }
                    else
                        return null;
                }
            } // try
            catch (Exception ex)
            {
                // Any exception, including an invalid cast when the property holds another
                // geometry type, becomes a null result. Callers therefore cannot tell a failure
                // from a missing geometry.
                return null;
            }
            // A path matching no branch leaves geom null. A geometry with neither ordinates nor a
            // point is also reported as null.
            return (geom != null && !(geom.OrdinatesArray == null && geom.Point == null)) ? geom : null;

        } // GetGeometry

        /// <summary>
        /// Returns true whenever GetGeometry returns, even when the geometry is null. It returns
        /// false only for exceptions thrown outside GetGeometry's own try, such as a null
        /// FeaturePropertyName failing at ToLower.
        /// </summary>
        bool CheckGeometry(object feature, COLUMN_DEFINITION column_definition, out SdoGeometry geom)
        {
            geom = null;
            try
            {
                geom = GetGeometry(feature, column_definition.FeaturePropertyName);
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        bool IsEmptyGeometry(SdoGeometry geom)
        {
            try
            {
                // Null geometry, a null element array and an empty element array all count as
                // empty.
                if (geom == null || geom.ElemArray == null || geom.ElemArray.Length == 0)
                    return true;
            }
            catch
            {
                ;
            }
            return false;
        } // IsEmptyGeometry

        #endregion

        #region pro writeAsColumn
        string CreateInsertSQL(string strTableName, ref List<COLUMN_DEFINITION> column_definitions)
        {
            // The three-argument overload never reads strColumnName, so passing null changes
            // nothing.
            return CreateInsertSQL(strTableName, ref column_definitions, null);
        } // CreateInsertSQL

        /// <summary>
        /// Bind names equal column names. For example, table T with columns A, B gives "INSERT INTO
        /// T (A,B) VALUES (:A,:B)". An empty list yields empty parentheses.
        /// </summary>
        string CreateInsertSQL(string strTableName, ref List<COLUMN_DEFINITION> column_definitions, string strColumnName)
        {

            StringBuilder sb = new StringBuilder();

            sb.Append("INSERT ");
            sb.Append("INTO ");
            sb.Append(strTableName);
            sb.Append(" (");

            for (int i = 0; i < column_definitions.Count; i++)
            {
                sb.Append(column_definitions[i].ColumnName);

                if (i != (column_definitions.Count - 1))
                {
                    sb.Append(',');
                }
            }
            sb.Append(") VALUES (");
            for (int i = 0; i < column_definitions.Count; i++)
            {
                sb.Append(':');
                sb.Append(column_definitions[i].ColumnName);
                if (i != (column_definitions.Count - 1))
                {
                    sb.Append(',');
                }
            }
            sb.Append(")");

            return sb.ToString();

        } // CreateInsertSQL

        /// <summary>
        /// Adds one parameter per definition, in list order, matching the placeholder order of
        /// CreateInsertSQL and the array order of PrepareCommandArrays. The returned array is
        /// index-aligned with the definitions.
        /// </summary>
        OracleParameter[] PrepareCommandParams(ref List<COLUMN_DEFINITION> column_definitions, OracleCommand command)
        {
            OracleParameter[] oracle_parameters = new OracleParameter[column_definitions.Count];

            for (int i = 0; i < column_definitions.Count; i++)
            {
                COLUMN_DEFINITION column_definition = column_definitions[i];
                OracleParameter oraParam = new OracleParameter();
                // A fresh SDO_GEOMETRY object parameter is prepared on every pass, but it is added
                // to the command only for GEOM columns.
                oraParam.OracleDbType = OracleDbType.Object;

                oraParam.UdtTypeName = "MDSYS.SDO_GEOMETRY";
                switch (column_definition.ColumnType)
                {
                    case COLUMN_TYPE.STRING:
                        // ColumnLength becomes the parameter size. BOOL, CHAR and CHAR_BOOL_A_NULL
                        // are also bound as Varchar2, since their values are strings.
                        oracle_parameters[i] = command.Parameters.Add(column_definition.ColumnName, OracleDbType.Varchar2, column_definition.ColumnLength);
                        break;
                    case COLUMN_TYPE.NUMBER:
                        oracle_parameters[i] = command.Parameters.Add(column_definition.ColumnName, OracleDbType.Decimal, column_definition.ColumnLength);
                        break;
                    case COLUMN_TYPE.DATE:
                        oracle_parameters[i] = command.Parameters.Add(column_definition.ColumnName, OracleDbType.Date, column_definition.ColumnLength);
                        break;
                    case COLUMN_TYPE.GEOM:
                        oracle_parameters[i] = command.Parameters.Add(oraParam);
                        break;
                    case COLUMN_TYPE.BOOL:
                        oracle_parameters[i] = command.Parameters.Add(column_definition.ColumnName, OracleDbType.Varchar2, column_definition.ColumnLength);
                        break;
                    case COLUMN_TYPE.CHAR:
                        oracle_parameters[i] = command.Parameters.Add(column_definition.ColumnName, OracleDbType.Varchar2, column_definition.ColumnLength);
                        break;
                    case COLUMN_TYPE.CHAR_BOOL_A_NULL:
                        oracle_parameters[i] = command.Parameters.Add(column_definition.ColumnName, OracleDbType.Varchar2, column_definition.ColumnLength);
                        break;
                    case COLUMN_TYPE.BLOB:
                        oracle_parameters[i] = command.Parameters.Add(column_definition.ColumnName, OracleDbType.Blob, column_definition.ColumnLength);
                        break;
                }

            }

            return oracle_parameters;
        } // PrepareCommandParams

        /// <summary>
        /// count is the number of rows in the batch, so every column array has count slots. A row
        /// index i in SetColumnValueFromFeature must stay below count.
        /// </summary>
        object[] PrepareCommandArrays(ref List<COLUMN_DEFINITION> column_definitions, int count)
        {

            object[] column_command_arrays = new object[column_definitions.Count];

            for (int i = 0; i < column_definitions.Count; i++)
            {
                COLUMN_DEFINITION column_definition = column_definitions[i];
                COLUMN_TYPE columnType = column_definition.ColumnType;

                // Each element type here must match the cast in SetColumnValueFromFeature. With a
                // mismatch, the 'as' cast yields null and writing the slot throws into that
                // method's catch.
                switch (columnType)
                {
                    case COLUMN_TYPE.STRING:
                        OracleString[] arrOracleString = new OracleString[count];
                        column_command_arrays[i] = arrOracleString;
                        break;
                    case COLUMN_TYPE.NUMBER:
                        OracleDecimal[] arrOracleDecimal = new OracleDecimal[count];
                        column_command_arrays[i] = arrOracleDecimal;
                        break;
                    case COLUMN_TYPE.DATE:
                        OracleDate[] arrOracleDate = new OracleDate[count];
                        column_command_arrays[i] = arrOracleDate;
                        break;
                    case COLUMN_TYPE.GEOM:
                        SdoGeometry[] arrSdoGeometry = new SdoGeometry[count];
                        column_command_arrays[i] = arrSdoGeometry;
                        break;
                    case COLUMN_TYPE.BOOL:
                        OracleString[] arrBoolString = new OracleString[count];
                        column_command_arrays[i] = arrBoolString;
                        break;
                    case COLUMN_TYPE.CHAR:
                        OracleString[] arrCharString = new OracleString[count];
                        column_command_arrays[i] = arrCharString;
                        break;
                    case COLUMN_TYPE.CHAR_BOOL_A_NULL:
                        OracleString[] arrCharBoolANullString = new OracleString[count];
                        column_command_arrays[i] = arrCharBoolANullString;
                        break;
                    case COLUMN_TYPE.BLOB:
                        OracleBlob[] arrOracleBlob = new OracleBlob[count];
                        column_command_arrays[i] = arrOracleBlob;
                        break;
                }
            }

            return column_command_arrays;

        } // PrepareCommandArrays

        // returns false on exception only
        bool SetColumnValueFromFeature(ref COLUMN_DEFINITION column_definition, ref object column_command_array, object feature, int i)
        {
            try
            {

                // Writes only slot i of this one column. It reads the feature's nested property or
                // falls back to the definition's default.
                switch (column_definition.ColumnType)
                {
                    case COLUMN_TYPE.STRING:
                        OracleString[] strColumn = (column_command_array as OracleString[]);
                        if (column_definition.FeaturePropertyName != null)
                        {
                            object oPropertyValue = Utils.GetNestedPropertyValue(feature, column_definition.FeaturePropertyName);
                            if (oPropertyValue == null)
                            {

                                // A missing property value becomes an explicit Oracle NULL rather
                                // than an empty string.
                                strColumn[i] = OracleString.Null;
                            }
                            else
                            {
                                // Convert.ToString formats non-string values, such as numbers,
                                // with the current culture, unlike the fixed culture used for
                                // numeric defaults.
                                strColumn[i] = (OracleString)Convert.ToString(oPropertyValue);
                            }
                        }
                        else
                        {
                            strColumn[i] = (OracleString)column_definition.DefaultValue;
                        }
                        break;
                    case COLUMN_TYPE.NUMBER:
                        OracleDecimal[] decimalColumn = (column_command_array as OracleDecimal[]);
                        if (column_definition.FeaturePropertyName != null)
                        {
                            object oPropertyValue = Utils.GetNestedPropertyValue(feature, column_definition.FeaturePropertyName);
                            if (oPropertyValue == null)
                            {
                                decimalColumn[i] = OracleDecimal.Null;
                            }
                            else
                            {
                                // Convert.ToDecimal on a non-numeric string throws, so the row
                                // goes through the catch below.
                                decimalColumn[i] = (OracleDecimal)Convert.ToDecimal(oPropertyValue);
                            }
                        }
                        else
                        {
                            if (column_definition.DefaultValue != null)
                            {
                                decimal decimalValue = default(decimal);
                                // When parsing fails, TryParse sets the value to 0, so a bad
                                // default writes 0 rather than NULL. For example, "12.5" gives
                                // 12.5, "abc" gives 0, and "12,5" gives 125 because the comma is
                                // read as a group separator.
                                decimal.TryParse(column_definition.DefaultValue, _NUMBER_STYLES, _CULTURE_INFO, out decimalValue);
                                decimalColumn[i] = (OracleDecimal)decimalValue;
                            }
                            else
                            {
                                decimalColumn[i] = OracleDecimal.Null;
                            }
                        }
                        break;
                    case COLUMN_TYPE.DATE:
                        OracleDate[] dateColumn = (column_command_array as OracleDate[]);
                        object date_value = Utils.GetNestedPropertyValue(feature, column_definition.FeaturePropertyName);
                        // When the property is null, or reads as the default of an optional date
                        // such as Dokonceni, the slot is not written and keeps whatever the array
                        // already held for this index.
                        if (date_value != null && Convert.ToDateTime(date_value) != default(DateTime))
                            dateColumn[i] = new OracleDate(Convert.ToDateTime(date_value));
                        break;
                    case COLUMN_TYPE.GEOM:
                        // GetGeometry absorbs its own conversion errors and returns null, so a bad
                        // geometry usually leaves the slot null without setting _bError.
                        SdoGeometry sdo_geometry = GetGeometry(feature, column_definition.FeaturePropertyName);
                        SdoGeometry[] arrSdoGeometry = (column_command_array as SdoGeometry[]);
                        arrSdoGeometry[i] = sdo_geometry;
                        break;
                    case COLUMN_TYPE.BOOL:
                        OracleString[] arrBoolColumn = (column_command_array as OracleString[]);
                        // Convert.ToBoolean(null) is false, so a missing property is stored as
                        // "N". A string other than "true" or "false" throws.
                        arrBoolColumn[i] = Convert.ToBoolean(Utils.GetNestedPropertyValue(feature, column_definition.FeaturePropertyName)) ? (OracleString)"A" : (OracleString)"N";
                        break;
                    case COLUMN_TYPE.CHAR:
                        OracleString[] arrCharColumn = (column_command_array as OracleString[]);
                        // Unlike STRING, a null property value here goes through Convert.ToString,
                        // which returns an empty string rather than OracleString.Null.
                        arrCharColumn[i] = column_definition.FeaturePropertyName != null ? (OracleString)Convert.ToString(Utils.GetNestedPropertyValue(feature, column_definition.FeaturePropertyName)) : (OracleString)column_definition.DefaultValue;
                        break;
                    case COLUMN_TYPE.CHAR_BOOL_A_NULL:
                        OracleString[] arrCharBoolANullColumn = (column_command_array as OracleString[]);
                        // Only true produces "A". Both false and a missing value produce null.
                        arrCharBoolANullColumn[i] = (OracleString)(Convert.ToBoolean(Utils.GetNestedPropertyValue(feature, column_definition.FeaturePropertyName)) ? "A" : null);
                        break;
                    case COLUMN_TYPE.BLOB:
                        OracleBlob[] arrOracleBlob = (column_command_array as OracleBlob[]);
                        // Blob columns are never filled from the feature; the slot is always null.
                        arrOracleBlob[i] = null;
                        break;
                }
            }
            catch (Exception ex)
            {
                // With stop-on-error the exception is passed up and the whole load stops.
                // Otherwise the error is logged and flagged, this row's slot is set to null and the
                // row continues with the column empty.
                if (_bStopOnError)
                    throw ex;
                // _bError is class-level state that stays set after this call, so the caller can
                // see that at least one value failed.
                _bError = true;
                Ruian.log.WriteToLog(Properties.Resources.STR_ERR_WRITE2DB, ex.Message, Log.LOG_TYPE.ERROR);
                // For arrays of struct elements such as OracleString, Array.SetValue(null, i)
                // stores the element type's default value.
                Array column_array = column_command_array as Array;
                if (column_array != null)
                    column_array.SetValue(null, i);
                return false;
            }

            return true;

        } // SetColumnValueFromFeature

        /// <summary>
        /// Parameter i receives array i. Both arrays must come from the same definition list, or
        /// values land in the wrong columns or the index runs past the end.
        /// </summary>
        void AssignCommandValues(ref OracleParameter[] oracle_parameters, ref object[] command_arrays)
        {
            for (int i = 0; i < oracle_parameters.Length; i++)
            {
                oracle_parameters[i].Value = command_arrays[i];
            }

        }

        #endregion pro writeAsColumn

        #region pro writeToSQL
        /// <summary>
        /// Accepts a name or schema.name where each part starts with a letter followed by letters,
        /// digits, _, $ or #. The name is later formatted directly into SQL text. For example,
        /// "RN_OBEC_P" and "S.RN_OBEC_P" pass, while names with spaces or quotes do not.
        /// </summary>
        private static bool IsSafeIdentifier(string strName)
        {
            return Regex.IsMatch(strName, @"^[A-Za-z][A-Za-z0-9_$#]*(\.[A-Za-z][A-Za-z0-9_$#]*)?$");
        } // IsSafeIdentifier

        /// <summary>
        /// Empty names are skipped and invalid names throw. Only tables whose name ends in "_P" or
        /// "_L" (case-sensitive) are processed. A one-character name passes the identifier check
        /// but makes Substring throw ArgumentOutOfRangeException.
        /// </summary>
        public void RectifyGeom(OracleConnection connection, string strTableName)
        {
            if (String.IsNullOrEmpty(strTableName))
                return;
            if (!IsSafeIdentifier(strTableName))
                throw new ArgumentException("Invalid table name.", "strTableName");

            string strTypTable = strTableName.Substring(strTableName.Length - 2, 2);
            // jen polyline a polygon - body a tak ne
            if (strTypTable == "_P" || strTypTable == "_L")
            {
                using (OracleTransaction oracleTransaction = connection.BeginTransaction())
                {
                    try
                    {
                        // Recreates a stored procedure named RectifyGeom with this table name
                        // built in. The first UPDATE removes duplicate vertices, at tolerance
                        // 0.005, from non-null geometries that fail the validation check. The
                        // second rectifies those still failing. CREATE OR REPLACE is DDL, which
                        // Oracle commits implicitly, and the procedure commits itself, so the
                        // Rollback below cannot undo work already committed.
                        using (OracleCommand cmd = new OracleCommand(String.Format(@"CREATE OR REPLACE
PROCEDURE RectifyGeom
IS
BEGIN
UPDATE {0} SET GEOM = SDO_UTIL.REMOVE_DUPLICATE_VERTICES(GEOM, 0.005) WHERE GEOM IS NOT NULL AND SDO_GEOM.VALIDATE_GEOMETRY(GEOM,0.005) <> 'True';
UPDATE {0} SET GEOM = sdo_util.rectify_geometry(GEOM,0.005) WHERE GEOM IS NOT NULL AND SDO_GEOM.VALIDATE_GEOMETRY(GEOM,0.005) <> 'True';
COMMIT;
END RectifyGeom;", strTableName), connection))
                        {
                            cmd.CommandType = CommandType.Text;
                            cmd.Transaction = oracleTransaction;
                            cmd.ExecuteNonQuery();
                        }

                        // Must run after the create, because the procedure body is rewritten for
                        // each table name.
                        using (OracleCommand oracle_command = new OracleCommand("RectifyGeom", connection))
                        {
                            oracle_command.CommandType = CommandType.StoredProcedure;
                            oracle_command.Transaction = oracleTransaction;
                            oracle_command.ExecuteNonQuery();
                        }

                        oracleTransaction.Commit();
                    }
                    catch
                    {
                        oracleTransaction.Rollback();
                        throw;
                    }
                }
            }
        } // RectifyGeom


        public void RemoveDuplicity(OracleConnection connection, string strTableName)
        {

            if (String.IsNullOrEmpty(strTableName))
                return;
            if (!IsSafeIdentifier(strTableName))
                throw new ArgumentException("Invalid table name.", "strTableName");
            // Empty names are skipped and invalid names throw, as in RectifyGeom.
            using (OracleTransaction oracleTransaction = connection.BeginTransaction())
            {
                try
                {

                    // Deletes every row with PUVOD = 0 whose KOD occurs more than once. For
                    // example, if KOD 5 has one row with PUVOD 0 and one with PUVOD 1, only the
                    // PUVOD 0 row goes. If both have PUVOD 0, both are deleted.
                    using (OracleCommand cmd = new OracleCommand(String.Format(
                        @"DELETE FROM {0} WHERE KOD in (SELECT distinct KOD FROM {0} GROUP BY kod having count(KOD) > 1) and PUVOD = 0", strTableName), connection))
                    {
                        cmd.ExecuteNonQuery();
                    }

                    oracleTransaction.Commit();
                }
                catch
                {
                    oracleTransaction.Rollback();
                    throw;
                }
            }
        } // RemoveDuplicity
        #endregion pro writeToSQL

        #region Zapis do ORACLE; OPTIMALIZACE
        /// <summary>
        /// Lists 37 table names. Those ending in _P or _L are the kind RectifyGeom processes; names
        /// ending in _B or with no such suffix are skipped by it.
        /// </summary>
        private List<string> Tables = new List<string>()
        {
            "RN_ADRESNI_MISTO_B",
            "RN_BONIT_DILY_PARCEL",
            "RN_CAST_OBCE_B",
            "RN_DETAILNI_TEA",
            "RN_KATASTRALNI_UZEMI_B",
            "RN_KATASTRALNI_UZEMI_P",
            "RN_KRAJ_1960_B",
            "RN_KRAJ_1960_P",
            "RN_MOMC_B",
            "RN_MOMC_P",
            "RN_MOP_B",
            "RN_MOP_P",
            "RN_OBEC_B",
            "RN_OBEC_P",
            "RN_OKRES_B",
            "RN_OKRES_P",
            "RN_ORP_B",
            "RN_ORP_P",
            "RN_PARCELA_B",
            "RN_PARCELA_P",
            "RN_POU_B",
            "RN_POU_P",
            "RN_REGION_SOUDRZNOSTI_B",
            "RN_REGION_SOUDRZNOSTI_P",
            "RN_SPRAVNI_OBVOD_B",
            "RN_SPRAVNI_OBVOD_P",
            "RN_STAT_B",
            "RN_STAT_P",
            "RN_STAVEBNI_OBJEKT_B",
            "RN_STAVEBNI_OBJEKT_P",
            "RN_ULICE_L",
            "RN_VUSC_B",
            "RN_VUSC_P",
            "RN_ZPUSOB_OCHRANY_OBJEKTU",
            "RN_ZPUSOB_OCHRANY_POZEMKU",
            "RN_ZSJ_B",
            "RN_ZSJ_P",
        };
        #endregion Zapis do ORACLE; OPTIMALIZACE
    }
}
