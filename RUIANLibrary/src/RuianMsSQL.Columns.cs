/*
 * Loads batches of feature objects into SQL Server tables one column at a time.
 * PrepareCommandArrays allocates one typed array per column definition, sized for the batch.
 * SetColumnValueFromFeature then fills slot i of a column's array from a feature property path or
 * from the column's default value. ProcessSqlBulkCopy reserves a block of ids, builds a DataTable
 * row by row from those arrays and bulk-writes it inside the caller's transaction;
 * AssignCommandValues instead hands whole arrays to SqlParameters. Errors set the shared _bError
 * flag, and _bStopOnError decides whether a cell failure aborts. RectifyGeom and RemoveDuplicity
 * run cleanup SQL on one table, each in its own transaction.
 */
using Microsoft.SqlServer.Types;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Text.RegularExpressions;

namespace RUIANLibrary
{
    internal partial class RuianMsSQL : IDisposable
    {
        /// <summary>
        /// One destination column. ColumnType picks both the array element type and the DataTable
        /// column type. When FeaturePropertyName is null, the STRING, CHAR, DECIMAL, BIGINT,
        /// SMALLINT and INT cases use DefaultValue instead. DATE, BOOL, CHAR_BOOL_A_NULL and GEOM
        /// always read the property path. Because this is a struct, an element read from a List is
        /// a copy, so setting a property on that copy leaves the list entry unchanged.
        /// </summary>
        public struct COLUMN_DEFINITION
        {
            /// <summary>
            /// Every field is assigned here, as a struct constructor requires; the default value
            /// and the property path are optional and default to null.
            /// </summary>
            public COLUMN_DEFINITION(string strColumnName, COLUMN_TYPE columnType, int iColumnLength, string strDefaultValue = null, string strFeaturePropertyName = null)
            {
                _strColumnName = strColumnName;
                _columnType = columnType;
                _iColumnLength = iColumnLength;
                _strDefaultValue = strDefaultValue;
                _strFeaturePropertyName = strFeaturePropertyName;
            }

            string _strColumnName;
            public string ColumnName
            {
                get { return _strColumnName; }
                set { _strColumnName = value; }
            }
            COLUMN_TYPE _columnType;
            public COLUMN_TYPE ColumnType
            {
                get { return _columnType; }
                set { _columnType = value; }
            }
            int _iColumnLength;
            public int ColumnLength
            {
                get { return _iColumnLength; }
                set { _iColumnLength = value; }
            }
            string _strDefaultValue;
            public string DefaultValue
            {
                get { return _strDefaultValue; }
                set { _strDefaultValue = value; }
            }
            string _strFeaturePropertyName;
            public string FeaturePropertyName
            {
                get { return _strFeaturePropertyName; }
                set { _strFeaturePropertyName = value; }
            }
        }

        /// <summary>
        /// Each member has a case in PrepareCommandArrays, SetColumnValueFromFeature and
        /// ProcessSqlBulkCopy, and these three switches must stay in step when a member is added.
        /// BOOL, CHAR and CHAR_BOOL_A_NULL all travel as SqlString and differ only in how the value
        /// is produced.
        /// </summary>
        public enum COLUMN_TYPE
        {
            STRING,
            DECIMAL,
            DATE,
            GEOM,
            BOOL,
            CHAR,
            CHAR_BOOL_A_NULL,
            BLOB,
            BIGINT,
            SMALLINT,
            INT
        }


        /// <summary>
        /// Returns an array parallel to column_definitions: element j is an empty typed array of
        /// length count for column j. Every row index later passed to SetColumnValueFromFeature,
        /// and the iCount given to ProcessSqlBulkCopy, must stay below count. The list is passed by
        /// ref but is only read.
        /// </summary>
        private Object[] PrepareCommandArrays(ref List<COLUMN_DEFINITION> column_definitions, int count)
        {
            Object[] command_arrays = new Object[column_definitions.Count];

            for (int j = 0; j < column_definitions.Count; j++)
            {
                COLUMN_DEFINITION column_definition = column_definitions[j];
                COLUMN_TYPE columnType = column_definition.ColumnType;

                // Example: definitions [BIGINT id, STRING name, GEOM shape] with count 3 give {
                // SqlInt64[3], SqlString[3], SqlGeometry[3] }. An undefined enum value falls to
                // default and leaves element j null.
                switch (columnType)
                {
                    case COLUMN_TYPE.STRING:
                        command_arrays[j] = new SqlString[count];
                        break;
                    case COLUMN_TYPE.DECIMAL:
                        command_arrays[j] = new SqlDecimal[count];
                        break;
                    case COLUMN_TYPE.DATE:
                        // DATE uses plain DateTime rather than a nullable Sql type, so an unset
                        // slot holds DateTime.MinValue. ProcessSqlBulkCopy turns that value into
                        // NULL.
                        command_arrays[j] = new DateTime[count];
                        break;
                    case COLUMN_TYPE.GEOM:
                        command_arrays[j] = new SqlGeometry[count];
                        break;
                    case COLUMN_TYPE.BOOL:
                        command_arrays[j] = new SqlString[count];
                        break;
                    case COLUMN_TYPE.CHAR:
                        command_arrays[j] = new SqlString[count];
                        break;
                    case COLUMN_TYPE.CHAR_BOOL_A_NULL:
                        command_arrays[j] = new SqlString[count];
                        break;
                    case COLUMN_TYPE.BLOB:
                        command_arrays[j] = new SqlBinary[count];
                        break;
                    case COLUMN_TYPE.BIGINT:
                        command_arrays[j] = new SqlInt64[count];
                        break;
                    case COLUMN_TYPE.SMALLINT:
                        command_arrays[j] = new SqlInt16[count];
                        break;
                    case COLUMN_TYPE.INT:
                        command_arrays[j] = new SqlInt32[count];
                        break;
                    default:
                        break;
                }
            }

            return command_arrays;
        }

        /// <summary>
        /// Writes one cell, row i of one column, into that column's array. column_command_array
        /// must be the array PrepareCommandArrays built for this same definition; with any other
        /// element type the `as` cast yields null and the write throws into the catch below. Call
        /// once per column for each feature before ProcessSqlBulkCopy reads the arrays.
        /// </summary>
        private void SetColumnValueFromFeature(ref COLUMN_DEFINITION column_definition, ref Object column_command_array, Object feature, int i)
        {
            try
            {
                COLUMN_TYPE columnType = column_definition.ColumnType;

                switch (columnType)
                {
                    case COLUMN_TYPE.STRING:
                        {
                            // STRING: a missing property becomes SqlString.Null, and any other
                            // value is stored through Convert.ToString. With no property path,
                            // DefaultValue is used as is.
                            SqlString[] arrValue = column_command_array as SqlString[];
                            if (column_definition.FeaturePropertyName != null)
                            {
                                object value = Utils.GetNestedPropertyValue(feature, column_definition.FeaturePropertyName);
                                if (value == null)
                                    arrValue[i] = SqlString.Null;
                                else
                                    arrValue[i] = new SqlString(Convert.ToString(value));
                            }
                            else
                            {
                                arrValue[i] = new SqlString(column_definition.DefaultValue);
                            }
                        }
                        break;

                    case COLUMN_TYPE.DECIMAL:
                        {
                            // DECIMAL: the property is converted with Convert.ToDecimal, and a
                            // default is parsed with the invariant culture so "12.5" reads the
                            // same on any machine. An unparsable default such as "abc" makes
                            // TryParse return false with value 0, so 0 is stored.
                            SqlDecimal[] arrValue = column_command_array as SqlDecimal[];
                            if (column_definition.FeaturePropertyName != null)
                            {
                                object value = Utils.GetNestedPropertyValue(feature, column_definition.FeaturePropertyName);
                                if (value == null)
                                    arrValue[i] = SqlDecimal.Null;
                                else
                                    arrValue[i] = new SqlDecimal(Convert.ToDecimal(value));
                            }
                            else
                            if (column_definition.DefaultValue == null)
                                arrValue[i] = SqlDecimal.Null;
                            else
                            {
                                decimal value = 0.0m;
                                decimal.TryParse(column_definition.DefaultValue, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out value);

                                arrValue[i] = new SqlDecimal(value);
                            }
                        }
                        break;

                    case COLUMN_TYPE.DATE:
                        {
                            // DATE has no default-value branch: FeaturePropertyName is always used
                            // as the path.
                            DateTime[] arrValue = column_command_array as DateTime[];

                            // When the property is null the slot keeps default(DateTime), which is
                            // DateTime.MinValue, which is also what a missing optional date such as
                            // Dokonceni reads as. ProcessSqlBulkCopy writes that value as NULL.
                            var value = Utils.GetNestedPropertyValue(feature, column_definition.FeaturePropertyName);
                            if (value != null)
                            {
                                arrValue[i] = Convert.ToDateTime(value);
                            }
                        }
                        break;

                    case COLUMN_TYPE.GEOM:
                        {
                            // GEOM: whatever GetGeometry returns for the feature and path is
                            // stored unchanged.
                            SqlGeometry geom = GetGeometry(feature, column_definition.FeaturePropertyName);
                            (column_command_array as SqlGeometry[])[i] = geom;
                        }
                        break;

                    case COLUMN_TYPE.BOOL:
                        {
                            // BOOL: true becomes "A" and false becomes "N".
                            // Convert.ToBoolean(null) returns false, so a missing property also
                            // gives "N". A string other than "True" or "False" throws
                            // FormatException, which the catch handles.
                            SqlString[] arrValue = column_command_array as SqlString[];

                            arrValue[i] = new SqlString(Convert.ToBoolean(Utils.GetNestedPropertyValue(feature, column_definition.FeaturePropertyName)) ? "A" : "N");
                        }
                        break;

                    case COLUMN_TYPE.CHAR:
                        {
                            // CHAR: Convert.ToString(null) returns an empty string, so a missing
                            // property yields "" here, where STRING would yield SqlString.Null.
                            SqlString[] arrValue = column_command_array as SqlString[];
                            arrValue[i] = new SqlString(column_definition.FeaturePropertyName != null ? (Convert.ToString(Utils.GetNestedPropertyValue(feature, column_definition.FeaturePropertyName))) : column_definition.DefaultValue);

                        }
                        break;

                    case COLUMN_TYPE.CHAR_BOOL_A_NULL:
                        {
                            SqlString[] arrValue = column_command_array as SqlString[];

                            // CHAR_BOOL_A_NULL: true gives "A"; false or a missing property passes
                            // a null string instead of "N".
                            arrValue[i] = new SqlString(Convert.ToBoolean(Utils.GetNestedPropertyValue(feature, column_definition.FeaturePropertyName)) ? "A" : null);
                        }
                        break;

                    case COLUMN_TYPE.BLOB:
                        {
                            SqlBinary[] arrValue = column_command_array as SqlBinary[];

                            // BLOB: the feature is not read; every row gets SqlBinary.Null.
                            arrValue[i] = SqlBinary.Null;
                        }
                        break;

                    case COLUMN_TYPE.BIGINT:
                        {
                            // BIGINT: a default is parsed as a decimal first, then Convert.ToInt64
                            // rounds half to even, so "2.5" stores 2 and "3.5" stores 4. Overflow
                            // throws OverflowException into the catch.
                            SqlInt64[] arrValue = column_command_array as SqlInt64[];
                            if (column_definition.FeaturePropertyName != null)
                            {
                                object value = Utils.GetNestedPropertyValue(feature, column_definition.FeaturePropertyName);
                                if (value == null)
                                    arrValue[i] = SqlInt64.Null;
                                else
                                    arrValue[i] = new SqlInt64(Convert.ToInt64(value));
                            }
                            else
                            if (column_definition.DefaultValue == null)
                                arrValue[i] = SqlInt64.Null;
                            else
                            {
                                decimal value = 0m;
                                decimal.TryParse(column_definition.DefaultValue, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out value);

                                arrValue[i] = new SqlInt64(Convert.ToInt64(value));
                            }
                        }
                        break;

                    case COLUMN_TYPE.SMALLINT:
                        {
                            // SMALLINT: same path as BIGINT but narrowed with Convert.ToInt16, so
                            // a value or default such as 40000 throws OverflowException and is
                            // handled by the catch.
                            SqlInt16[] arrValue = column_command_array as SqlInt16[];
                            if (column_definition.FeaturePropertyName != null)
                            {
                                object value = Utils.GetNestedPropertyValue(feature, column_definition.FeaturePropertyName);
                                if (value == null)
                                    arrValue[i] = SqlInt16.Null;
                                else
                                    arrValue[i] = new SqlInt16(Convert.ToInt16(value));
                            }
                            else
                            if (column_definition.DefaultValue == null)
                                arrValue[i] = SqlInt16.Null;
                            else
                            {
                                decimal value = 0m;
                                decimal.TryParse(column_definition.DefaultValue, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out value);

                                arrValue[i] = new SqlInt16(Convert.ToInt16(value));
                            }
                        }
                        break;

                    case COLUMN_TYPE.INT:
                        {
                            // INT: same path as BIGINT, narrowed with Convert.ToInt32.
                            SqlInt32[] arrValue = column_command_array as SqlInt32[];
                            if (column_definition.FeaturePropertyName != null)
                            {
                                object value = Utils.GetNestedPropertyValue(feature, column_definition.FeaturePropertyName);
                                if (value == null)
                                    arrValue[i] = SqlInt32.Null;
                                else
                                    arrValue[i] = new SqlInt32(Convert.ToInt32(value));
                            }
                            else
                            if (column_definition.DefaultValue == null)
                                arrValue[i] = SqlInt32.Null;
                            else
                            {
                                decimal value = 0m;
                                decimal.TryParse(column_definition.DefaultValue, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out value);

                                arrValue[i] = new SqlInt32(Convert.ToInt32(value));
                            }
                        }
                        break;

                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // When _bStopOnError is off, the error is logged and flagged, the failed slot is
                // cleared and the row is still written. Reference-type arrays get null, and
                // value-type arrays get the type's default value.
                if (_bStopOnError)
                    throw ex;
                _bError = true;
                Ruian.log.WriteToLog(Properties.Resources.STR_ERR_WRITE2DB, ex.Message, Log.LOG_TYPE.ERROR);

                // For the DATE column, clearing resets the slot to DateTime.MinValue, which
                // ProcessSqlBulkCopy then writes as NULL.
                Array arrValues = column_command_array as Array;
                if (arrValues != null)
                    arrValues.SetValue(null, i);
            }
        }

        /// <summary>
        /// Each parameter j receives the whole array j as its Value, not a single element. The
        /// parameters must be in the same order as the column definitions, and command_arrays must
        /// have at least as many entries as there are parameters.
        /// </summary>
        private void AssignCommandValues(ref SqlParameter[] Sql_parameters, ref Object[] command_arrays)
        {
            for (int j = 0; j < Sql_parameters.Length; j++)
                Sql_parameters[j].Value = (command_arrays[j]);
        }

        /// <summary>
        /// Bracket-quotes a name for use in SQL text, doubling any ']' so that "a]b" becomes
        /// "[a]]b]". Null is returned as null, and "" becomes "[]".
        /// </summary>
        private static string QuoteDatabaseName(string strName)
        {
            if (strName == null)
                return strName;

            return "[" + strName.Replace("]", "]]") + "]";
        }

        /// <summary>
        /// Table names are spliced into SQL text, so only letters, digits, '_', '.', '[' and ']'
        /// are accepted. "dbo.RN_OBEC_P" passes, while "RN OBEC" or "" throws ArgumentException;
        /// Regex.IsMatch throws ArgumentNullException for null.
        /// </summary>
        private static void ValidateTableName(string strTableName)
        {
            if (!Regex.IsMatch(strTableName, @"^[A-Za-z0-9_\.\[\]]+$"))
                throw new ArgumentException("Invalid table name.", "strTableName");
        }

        /// <summary>
        /// Writes the first iCount rows of command_arrays into strTableName. It reserves iCount
        /// ids, fills column 0 with them, copies the other columns from the arrays and bulk-inserts
        /// the result. Every command runs on connection inside tran, which is not committed here.
        /// SQL errors and other errors are logged, set _bError and are rethrown whatever
        /// _bStopOnError says.
        /// </summary>
        private void ProcessSqlBulkCopy(string strTableName, SqlConnection connection, SqlTransaction tran, ref List<COLUMN_DEFINITION> column_definitions, ref Object[] command_arrays, int iCount)
        {
            // An empty batch returns before any id is reserved or any query runs.
            if (iCount == 0)
                return;

            try
            {
                // get generated sequence value
                string query = string.Format("select COUNT(*) EXIST from {0}.sys.procedures where name like 'TB_UFID_S_INCREMENT_BY_AND_RETURN'", QuoteDatabaseName(connection.Database));
                bool useCallProc = false;
                try
                {
                    using (SqlCommand cmd = new SqlCommand(query, connection))
                    {
                        cmd.Transaction = tran;
                        using (SqlDataReader dataReader = cmd.ExecuteReader())
                        {
                            if (dataReader.Read())
                            {
                                var val = dataReader["EXIST"].ToString();
                                if (!string.IsNullOrEmpty(val))
                                {
                                    useCallProc = val == "1";
                                }
                            }
                        }
                    }
                }
                catch
                { throw; }

                long nextValue = 0;
                // Procedure path: asks for iCount ids through @amount and reads the starting value
                // from @value. If that output cannot be parsed, TryParse leaves nextValue at 0, so
                // the rows get ids 1 to iCount.
                if (useCallProc)
                {
                    using (SqlCommand dbCmdSP = new SqlCommand("TB_UFID_S_INCREMENT_BY_AND_RETURN", connection))
                    {
                        dbCmdSP.Parameters.Add(new SqlParameter("@amount", iCount));

                        SqlParameter parReturnVal = new SqlParameter("@value", SqlDbType.BigInt);
                        parReturnVal.Direction = ParameterDirection.Output;
                        dbCmdSP.Parameters.Add(parReturnVal);

                        dbCmdSP.CommandType = CommandType.StoredProcedure;
                        dbCmdSP.Transaction = tran;

                        dbCmdSP.ExecuteNonQuery();
                        long.TryParse(parReturnVal.Value.ToString(), out nextValue);
                    }
                }
                else
                {
                    #region Sequence fallback
                    try
                    {
                        // get next val
                        query = string.Format("select next value for {0}.dbo.TB_UFID_S", QuoteDatabaseName(connection.Database));
                        using (SqlCommand cmd = new SqlCommand(query, connection))
                        {
                            cmd.Transaction = tran;
                            long? val = (long?)cmd.ExecuteScalar();
                            // A null scalar is reported as an Exception whose message is the query
                            // text.
                            if (!val.HasValue)
                                throw new Exception(query);

                            nextValue = val.Value;
                        }

                        query = string.Format("ALTER SEQUENCE dbo.TB_UFID_S RESTART WITH {0} NO MAXVALUE", nextValue + iCount);
                        using (SqlCommand cmd = new SqlCommand(query, connection))
                        {
                            cmd.Transaction = tran;
                            cmd.ExecuteNonQuery();
                        }
                    }
                    catch { throw; }
                    #endregion Sequence fallback
                }

                // fill in DataTable
                DataTable tableFeatures = new DataTable();
                // Column 0 is always the generated id, typed long, and command_arrays[0] is never
                // read. The first column definition must therefore be the id column, and the loops
                // below start at j = 1.
                tableFeatures.Columns.Add(column_definitions[0].ColumnName, typeof(long));
                tableFeatures.Columns[0].AllowDBNull = true;
                for (int j = 1; j < column_definitions.Count; j++)
                {
                    COLUMN_DEFINITION column_definition = column_definitions[j];
                    COLUMN_TYPE columnType = column_definition.ColumnType;
                    // Column types mirror PrepareCommandArrays, so each array element can be
                    // assigned straight into its cell.
                    switch (columnType)
                    {
                        case COLUMN_TYPE.STRING:
                            tableFeatures.Columns.Add(column_definition.ColumnName, typeof(System.Data.SqlTypes.SqlString));
                            break;
                        case COLUMN_TYPE.DECIMAL:
                            tableFeatures.Columns.Add(column_definition.ColumnName, typeof(System.Data.SqlTypes.SqlDecimal));
                            break;
                        case COLUMN_TYPE.DATE:
                            tableFeatures.Columns.Add(column_definition.ColumnName, typeof(System.DateTime));
                            break;
                        case COLUMN_TYPE.GEOM:
                            tableFeatures.Columns.Add(column_definition.ColumnName, typeof(SqlGeometry));
                            break;
                        case COLUMN_TYPE.BOOL:
                            tableFeatures.Columns.Add(column_definition.ColumnName, typeof(System.Data.SqlTypes.SqlString));
                            break;
                        case COLUMN_TYPE.CHAR:
                            tableFeatures.Columns.Add(column_definition.ColumnName, typeof(System.Data.SqlTypes.SqlString));
                            break;
                        case COLUMN_TYPE.CHAR_BOOL_A_NULL:
                            tableFeatures.Columns.Add(column_definition.ColumnName, typeof(System.Data.SqlTypes.SqlString));
                            break;
                        case COLUMN_TYPE.BLOB:
                            tableFeatures.Columns.Add(column_definition.ColumnName, typeof(System.Data.SqlTypes.SqlBinary));
                            break;
                        case COLUMN_TYPE.BIGINT:
                            tableFeatures.Columns.Add(column_definition.ColumnName, typeof(System.Data.SqlTypes.SqlInt64));
                            break;
                        case COLUMN_TYPE.SMALLINT:
                            tableFeatures.Columns.Add(column_definition.ColumnName, typeof(System.Data.SqlTypes.SqlInt16));
                            break;
                        case COLUMN_TYPE.INT:
                            tableFeatures.Columns.Add(column_definition.ColumnName, typeof(System.Data.SqlTypes.SqlInt32));
                            break;

                        default:
                            break;
                    }
                }

                // Row i reads slot i of every array, the same index SetColumnValueFromFeature
                // wrote, so iCount must not exceed the length the arrays were created with.
                for (int i = 0; i < iCount; i++)
                {
                    DataRow dr = tableFeatures.NewRow();

                    // Pre-increment: the first row gets nextValue + 1, matching the reservation
                    // arithmetic above.
                    dr[0] = ++nextValue;

                    for (int j = 1; j < column_definitions.Count; j++)
                    {
                        COLUMN_DEFINITION column_definition = column_definitions[j];
                        COLUMN_TYPE columnType = column_definition.ColumnType;
                        switch (columnType)
                        {
                            case COLUMN_TYPE.STRING:
                                SqlString[] arrStrValues = command_arrays[j] as SqlString[];
                                dr[j] = arrStrValues[i];
                                break;
                            case COLUMN_TYPE.DECIMAL:
                                SqlDecimal[] arrDecValues = command_arrays[j] as SqlDecimal[];
                                dr[j] = arrDecValues[i];
                                break;
                            case COLUMN_TYPE.DATE:
                                DateTime[] arrDateValues = command_arrays[j] as DateTime[];
                                // DateTime.MinValue, whether left unset or actually read from a
                                // feature, is written as DBNull.
                                dr[j] = arrDateValues[i] == default(DateTime) ? (object)DBNull.Value : arrDateValues[i];
                                break;
                            case COLUMN_TYPE.GEOM:
                                SqlGeometry[] arrGeomValues = command_arrays[j] as SqlGeometry[];
                                dr[j] = arrGeomValues[i];
                                break;
                            case COLUMN_TYPE.BOOL:
                                SqlString[] arrBoolValues = command_arrays[j] as SqlString[];
                                dr[j] = arrBoolValues[i];
                                break;
                            case COLUMN_TYPE.CHAR:
                                SqlString[] arrCharValues = command_arrays[j] as SqlString[];
                                dr[j] = arrCharValues[i];
                                break;
                            case COLUMN_TYPE.CHAR_BOOL_A_NULL:
                                SqlString[] arrCharBoolANullValues = command_arrays[j] as SqlString[];
                                dr[j] = arrCharBoolANullValues[i];
                                break;
                            case COLUMN_TYPE.BLOB:
                                SqlBinary[] arrBlobValues = command_arrays[j] as SqlBinary[];
                                dr[j] = arrBlobValues[i];
                                break;
                            case COLUMN_TYPE.BIGINT:
                                SqlInt64[] arrInt64Values = command_arrays[j] as SqlInt64[];
                                dr[j] = arrInt64Values[i];
                                break;
                            case COLUMN_TYPE.SMALLINT:
                                SqlInt16[] arrInt16Values = command_arrays[j] as SqlInt16[];
                                dr[j] = arrInt16Values[i];
                                break;
                            case COLUMN_TYPE.INT:
                                SqlInt32[] arrInt32Values = command_arrays[j] as SqlInt32[];
                                dr[j] = arrInt32Values[i];
                                break;

                            default:
                                break;
                        }
                    }

                    tableFeatures.Rows.Add(dr);
                }

                // write data from DataTable to the database
                using (var bulkCopy = new SqlBulkCopy(connection, SqlBulkCopyOptions.FireTriggers, tran))
                {
                    bulkCopy.DestinationTableName = strTableName;
                    bulkCopy.WriteToServer(tableFeatures);
                }

                // Reached only after a successful write; on an exception the DataTable is left to
                // the garbage collector.
                tableFeatures.Dispose();
                tableFeatures = null;
            }
            catch (SqlException ex)
            {
                _bError = true;
                Ruian.log.WriteToLog(Properties.Resources.STR_ERR_WRITE2DB, ex.Message, Log.LOG_TYPE.ERROR);
                throw ex;
            }
            catch (Exception ex)
            {
                _bError = true;
                Ruian.log.WriteToLog(Properties.Resources.STR_ERR_WRITE2DB, ex.Message, Log.LOG_TYPE.ERROR);
                throw ex;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// fix invalid geometry
        /// </summary>
        /// <param name="connection"></param>
        public void RectifyGeom(SqlConnection connection, string strTableName)
        {
            if (string.IsNullOrEmpty(strTableName))
                return;

            char[] tableSurfix = strTableName.Substring(strTableName.Length - 2, 2).ToCharArray();
            if (tableSurfix[0] == '_' &&
                (tableSurfix[1] == 'P' || tableSurfix[1] == 'L') )
            {
                // The name is checked only after the suffix test, just before it is spliced into
                // the UPDATE text.
                ValidateTableName(strTableName);

                using (SqlTransaction transaction = connection.BeginTransaction())
                {
                    try
                    {
                        string strSql = string.Format("update {0} set GEOM = geom.MakeValid() where GEOM is not null and geom.STIsValid() = 0", strTableName);
                        using (SqlCommand command = new SqlCommand(strSql, connection))
                        {
                            command.CommandType = CommandType.Text;
                            command.CommandTimeout = 0;
                            command.Transaction = transaction;
                            command.ExecuteNonQuery();
                        }

                        transaction.Commit();
                    }
                    catch
                    {
                        transaction.Rollback();
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// remove duplicate records
        /// </summary>
        /// <param name="connection"></param>
        public void RemoveDuplicity(SqlConnection connection, string strTableName)
        {
            if (string.IsNullOrEmpty(strTableName))
                return;

            ValidateTableName(strTableName);

            using (SqlTransaction transaction = connection.BeginTransaction())
            {
                try
                {
                    string strSql = string.Format("DELETE FROM {0} WHERE KOD in (SELECT distinct KOD FROM {0} GROUP BY kod having count(KOD) > 1) and PUVOD = 0", strTableName);
                    using (SqlCommand command = new SqlCommand(strSql, connection))
                    {
                        command.CommandType = CommandType.Text;
                        command.Transaction = transaction;
                        command.ExecuteNonQuery();
                    }

                    transaction.Commit();
                }
                catch
                {
                    transaction.Rollback();
                    throw;
                }
            }
        }

        /// <summary>
        /// Among these names, only those ending in "_P" or "_L", such as RN_OBEC_P or RN_ULICE_L,
        /// pass RectifyGeom's suffix check.
        /// </summary>
        List<string> Tables = new List<string>() { "RN_ADRESNI_MISTO_B", "RN_BONIT_DILY_PARCEL", "RN_CAST_OBCE_B", "RN_DETAILNI_TEA"
                , "RN_KATASTRALNI_UZEMI_B", "RN_KATASTRALNI_UZEMI_P", "RN_KRAJ_1960_B", "RN_KRAJ_1960_P", "RN_MOMC_B", "RN_MOMC_P"
                , "RN_MOP_B", "RN_MOP_P", "RN_OBEC_B", "RN_OBEC_P", "RN_OKRES_B", "RN_OKRES_P", "RN_ORP_B", "RN_ORP_P", "RN_PARCELA_B"
                , "RN_PARCELA_P", "RN_POU_B", "RN_POU_P", "RN_REGION_SOUDRZNOSTI_B", "RN_REGION_SOUDRZNOSTI_P", "RN_SPRAVNI_OBVOD_B"
                , "RN_SPRAVNI_OBVOD_P", "RN_STAT_B", "RN_STAT_P", "RN_STAVEBNI_OBJEKT_B", "RN_STAVEBNI_OBJEKT_P", "RN_ULICE_L", "RN_VUSC_B"
                , "RN_VUSC_P", "RN_ZPUSOB_OCHRANY_OBJEKTU", "RN_ZPUSOB_OCHRANY_POZEMKU", "RN_ZSJ_B", "RN_ZSJ_P" };
    }
}
