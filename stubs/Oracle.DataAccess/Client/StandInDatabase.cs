// Stand-in for the Oracle database server behind the ODP.NET client: a plain, small database, so that
// the Oracle jobs run here and what they wrote can be read back. It is not a SQL engine; it knows
// the statement shapes the program sends, each matched by one pattern (names are case-insensitive,
// comments are ignored):
//   CREATE TABLE t (column type[(n[,s])] ..., [CONSTRAINT ...])   NUMBER/INTEGER/FLOAT -> number,
//       VARCHAR2/CHAR/... -> text (length enforced), DATE/TIMESTAMP -> date, BLOB -> bytes,
//       any other type (MDSYS.SDO_GEOMETRY) -> its value's constructor text
//   INSERT INTO t (c, ...) VALUES (:bind | 'text' | number | NULL | constructor(...), ...)
//   UPDATE t SET c = literal, ... [WHERE ...]
//   TRUNCATE TABLE t
//   DELETE FROM t WHERE k IN (SELECT DISTINCT k FROM t GROUP BY k HAVING COUNT(k) > 1) AND ...
//   SELECT * | c, ... | literal | COUNT(*) | COUNT(c) | MAX(c) FROM t [WHERE ...]
//   CREATE OR REPLACE PROCEDURE p IS ... (kept; the tables it updates must exist) and its call
//   CREATE INDEX ... ON t, COMMENT ON TABLE/COLUMN t..., GRANT ... ON t: accepted, nothing kept
// WHERE is a chain of "a op b" joined by AND (op: = <> != < > <= >=, IS [NOT] NULL), a and b
// being columns or literals. Anything else, an unknown table or column, and a value that does not
// fit its column give an OracleException with an Oracle-style message.
// Geometry repair (the RectifyGeom procedure of SDO_UTIL calls) is the database's own function:
// the stand-in accepts the procedure and its call and changes nothing.
// Data: the connection string's Data Source names an existing directory; the database is the one
// file oracle-standin.xml in it (a DataSet written with its schema, so readable), written on every
// commit. User Id and Password are not checked. An Open without Data Source or with a directory
// that does not exist gives ORA-12154. Every database has USER_SDO_GEOM_METADATA (TABLE_NAME,
// COLUMN_NAME, DIMINFO, SRID) as a table (in Oracle a view one inserts into) and USER_SOURCE (NAME,
// TEXT) holding the procedures. DDL commits the running transaction, as in Oracle. A connection
// works on the data as it was at its Open (or last rollback); the last commit wins.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Oracle.DataAccess.Types;

namespace Oracle.DataAccess.Client
{
    internal sealed class StandInDatabase
    {
        internal sealed class Result
        {
            internal int RowsAffected = -1;
            internal string[] Columns;
            internal List<object[]> Rows;
        }

        const string FILE_NAME = "oracle-standin.xml";
        const RegexOptions OPTIONS = RegexOptions.IgnoreCase | RegexOptions.Singleline;
        static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;

        readonly string path;
        DataSet data;

        StandInDatabase(string path)
        {
            this.path = path;
            Load();
        }

        internal static StandInDatabase Open(string connectionString)
        {
            object dataSource = null;
            try
            {
                new DbConnectionStringBuilder { ConnectionString = connectionString }.TryGetValue("Data Source", out dataSource);
            }
            catch (ArgumentException)
            {
            }
            if (string.IsNullOrEmpty(dataSource as string) || !Directory.Exists((string)dataSource))
                throw new OracleException("ORA-12154: TNS:could not resolve the connect identifier specified");
            return new StandInDatabase(Path.Combine(Path.GetFullPath((string)dataSource), FILE_NAME));
        }

        /// <summary>Reads the committed state (a new database has only the built-in tables).</summary>
        internal void Load()
        {
            data = new DataSet("ORACLE");
            if (File.Exists(path))
            {
                data.ReadXml(path, XmlReadMode.ReadSchema);
                return;
            }
            CreateTable("USER_SDO_GEOM_METADATA", "TABLE_NAME VARCHAR2(32), COLUMN_NAME VARCHAR2(1024), DIMINFO MDSYS.SDO_DIM_ARRAY, SRID NUMBER");
            CreateTable("USER_SOURCE", "NAME VARCHAR2(128), TEXT CLOB");
        }

        /// <summary>Commits: writes the whole database to its file.</summary>
        internal void Save()
        {
            data.WriteXml(path, XmlWriteMode.WriteSchema);
        }

        internal Result Execute(OracleConnection connection, string text, List<OracleParameter> parameters, int arrayBindCount, bool inTransaction)
        {
            string sql = Regex.Replace(text ?? "", @"/\*.*?\*/|--[^\n]*", " ", RegexOptions.Singleline).Trim();
            Match m;
            Result result = new Result();
            if ((m = Regex.Match(sql, @"^SELECT\s+(.+?)\s+FROM\s+(\w+)(?:\s+WHERE\s+(.+))?$", OPTIONS)).Success)
                return Select(m.Groups[1].Value, Table(m.Groups[2].Value), m.Groups[3].Value);

            if ((m = Regex.Match(sql, @"^INSERT\s+INTO\s+(\w+)\s*\(([^)]*)\)\s*VALUES\s*\((.*)\)$", OPTIONS)).Success)
                result.RowsAffected = Insert(connection, Table(m.Groups[1].Value), m.Groups[2].Value, m.Groups[3].Value, parameters, arrayBindCount);
            else if ((m = Regex.Match(sql, @"^UPDATE\s+(\w+)\s+SET\s+(.+?)(?:\s+WHERE\s+(.+))?$", OPTIONS)).Success)
                result.RowsAffected = Update(Table(m.Groups[1].Value), m.Groups[2].Value, m.Groups[3].Value);
            else if ((m = Regex.Match(sql, @"^DELETE\s+FROM\s+(\w+)\s+WHERE\s+(\w+)\s+IN\s*\(\s*SELECT\s+DISTINCT\s+(\w+)\s+FROM\s+(\w+)\s+GROUP\s+BY\s+(\w+)\s+HAVING\s+COUNT\s*\(\s*(\w+)\s*\)\s*>\s*1\s*\)\s+AND\s+(.+)$", OPTIONS)).Success
                && new[] { 3, 5, 6 }.All(i => Same(m.Groups[i].Value, m.Groups[2].Value)) && Same(m.Groups[4].Value, m.Groups[1].Value))
                result.RowsAffected = DeleteDuplicates(Table(m.Groups[1].Value), m.Groups[2].Value, m.Groups[7].Value);
            else
            {
                // DDL and procedure calls; DDL commits, as in Oracle
                if ((m = Regex.Match(sql, @"^CREATE\s+TABLE\s+(\w+)\s*\((.*)\)$", OPTIONS)).Success)
                    CreateTable(m.Groups[1].Value, m.Groups[2].Value);
                else if ((m = Regex.Match(sql, @"^TRUNCATE\s+TABLE\s+(\w+)$", OPTIONS)).Success)
                    Table(m.Groups[1].Value).Rows.Clear();
                else if ((m = Regex.Match(sql, @"^CREATE\s+OR\s+REPLACE\s+PROCEDURE\s+(\w+)\s+(?:IS|AS)\s+(.*)$", OPTIONS)).Success)
                    CreateProcedure(m.Groups[1].Value.ToUpperInvariant(), sql, m.Groups[2].Value);
                else if ((m = Regex.Match(sql, @"^(?:CREATE\s+(?:UNIQUE\s+)?INDEX\s+\w+\s+ON|COMMENT\s+ON\s+(?:TABLE|COLUMN)|GRANT\s+.+?\s+ON)\s+(\w+)", OPTIONS)).Success)
                    Table(m.Groups[1].Value);
                else if ((m = Regex.Match(sql, @"^CALL\s+(\w+)$", OPTIONS)).Success)
                {
                    // geometry repair is the database's own function: the call changes nothing
                    if (!Table("USER_SOURCE").Rows.Cast<DataRow>().Any(r => Same((string)r["NAME"], m.Groups[1].Value)))
                        throw new OracleException("ORA-06550: line 1, column 7: PLS-00201: identifier '" + m.Groups[1].Value.ToUpperInvariant() + "' must be declared");
                    return result;
                }
                else
                    throw new OracleException("ORA-00900: invalid SQL statement: " + sql);
                Save();
                return result;
            }
            if (!inTransaction)
                Save();
            return result;
        }

        #region Statements
        void CreateTable(string name, string body)
        {
            name = name.ToUpperInvariant();
            if (data.Tables.Contains(name))
                throw new OracleException("ORA-00955: name is already used by an existing object: " + name);
            DataTable table = new DataTable(name);
            foreach (string item in SplitTopLevel(body))
            {
                if (Regex.IsMatch(item, @"^(CONSTRAINT|PRIMARY|UNIQUE|CHECK|FOREIGN)\b", OPTIONS))
                    continue;
                Match m = Regex.Match(item, @"^(\w+)\s+([\w.]+)\s*(?:\(\s*(\d+)\s*(?:,\s*-?\d+\s*)?(?:BYTE|CHAR)?\s*\))?", OPTIONS);
                if (!m.Success)
                    throw new OracleException("ORA-00902: invalid datatype: " + item);
                string columnName = m.Groups[1].Value.ToUpperInvariant();
                if (table.Columns.Contains(columnName))
                    throw new OracleException("ORA-00957: duplicate column name: " + columnName);
                DataColumn column = table.Columns.Add(columnName, ColumnType(m.Groups[2].Value.ToUpperInvariant()));
                if (column.DataType == typeof(DateTime))
                    column.DateTimeMode = DataSetDateTime.Unspecified;
                if (column.DataType == typeof(string) && m.Groups[3].Success)
                    column.MaxLength = int.Parse(m.Groups[3].Value, Invariant);
            }
            data.Tables.Add(table);
        }

        static Type ColumnType(string type)
        {
            switch (type)
            {
                case "NUMBER":
                case "INTEGER":
                case "FLOAT":
                    return typeof(decimal);
                case "DATE":
                case "TIMESTAMP":
                    return typeof(DateTime);
                case "BLOB":
                    return typeof(byte[]);
                default:
                    // VARCHAR2, CHAR, CLOB and object types, the latter kept as constructor text
                    return typeof(string);
            }
        }

        void CreateProcedure(string name, string text, string body)
        {
            foreach (Match update in Regex.Matches(body, @"\bUPDATE\s+(\w+)", OPTIONS))
            {
                if (!data.Tables.Contains(update.Groups[1].Value.ToUpperInvariant()))
                    throw new OracleException("ORA-24344: success with compilation error: table " + update.Groups[1].Value + " does not exist");
            }
            DataTable source = Table("USER_SOURCE");
            foreach (DataRow row in source.Rows.Cast<DataRow>().Where(r => (string)r["NAME"] == name).ToList())
                source.Rows.Remove(row);
            source.Rows.Add(name, text);
        }

        int Insert(OracleConnection connection, DataTable table, string columnList, string valueList, List<OracleParameter> parameters, int arrayBindCount)
        {
            DataColumn[] columns = SplitTopLevel(columnList).Select(c => Column(table, c)).ToArray();
            List<string> values = SplitTopLevel(valueList);
            if (values.Count != columns.Length)
                throw new OracleException(values.Count > columns.Length ? "ORA-00913: too many values" : "ORA-00947: not enough values");
            // positional binding: the n-th placeholder takes the n-th parameter
            int[] bind = new int[values.Count];
            int binds = 0;
            for (int i = 0; i < values.Count; i++)
                bind[i] = values[i].StartsWith(":") ? binds++ : -1;
            if (binds != parameters.Count)
                throw new OracleException("ORA-01008: not all variables bound");

            int rows = arrayBindCount > 0 ? arrayBindCount : 1;
            for (int r = 0; r < rows; r++)
            {
                DataRow row = table.NewRow();
                for (int i = 0; i < columns.Length; i++)
                {
                    object value = bind[i] < 0 ? Literal(values[i], true) : ParameterValue(connection, parameters[bind[i]], arrayBindCount, r);
                    SetValue(row, columns[i], value);
                }
                try
                {
                    table.Rows.Add(row);
                }
                catch (ArgumentException ex)
                {
                    throw new OracleException("ORA-12899: value too large for column: " + ex.Message);
                }
            }
            return rows;
        }

        int Update(DataTable table, string setList, string where)
        {
            List<KeyValuePair<DataColumn, object>> sets = new List<KeyValuePair<DataColumn, object>>();
            foreach (string set in SplitTopLevel(setList))
            {
                Match m = Regex.Match(set, @"^(\w+)\s*=\s*(.+)$", OPTIONS);
                if (!m.Success)
                    throw new OracleException("ORA-00927: missing equal sign: " + set);
                sets.Add(new KeyValuePair<DataColumn, object>(Column(table, m.Groups[1].Value), Literal(m.Groups[2].Value, true)));
            }
            List<DataRow> rows = Rows(table, where);
            foreach (DataRow row in rows)
            {
                foreach (KeyValuePair<DataColumn, object> set in sets)
                    SetValue(row, set.Key, set.Value);
            }
            return rows.Count;
        }

        int DeleteDuplicates(DataTable table, string keyName, string where)
        {
            DataColumn key = Column(table, keyName);
            HashSet<object> duplicates = new HashSet<object>(table.Rows.Cast<DataRow>().Where(r => r[key] != DBNull.Value)
                .GroupBy(r => r[key]).Where(g => g.Count() > 1).Select(g => g.Key));
            List<DataRow> rows = Rows(table, where).Where(r => duplicates.Contains(r[key])).ToList();
            foreach (DataRow row in rows)
                table.Rows.Remove(row);
            return rows.Count;
        }

        Result Select(string selectList, DataTable table, string where)
        {
            List<DataRow> rows = Rows(table, where);
            List<string> items = SplitTopLevel(selectList);
            Result result = new Result { Rows = new List<object[]>() };
            if (items.Count == 1 && items[0] == "*")
            {
                result.Columns = table.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray();
                result.Rows.AddRange(rows.Select(r => r.ItemArray));
                return result;
            }
            result.Columns = items.Select(i => i.ToUpperInvariant()).ToArray();
            Match[] aggregates = items.Select(i => Regex.Match(i, @"^(COUNT|MAX)\s*\(\s*(\*|\w+)\s*\)$", OPTIONS)).ToArray();
            if (aggregates.Any(a => a.Success))
            {
                result.Rows.Add(aggregates.Select(a =>
                {
                    if (!a.Success)
                        throw new OracleException("ORA-00937: not a single-group group function");
                    if (a.Groups[2].Value == "*")
                        return (object)(decimal)rows.Count;
                    DataColumn column = Column(table, a.Groups[2].Value);
                    List<object> values = rows.Select(r => r[column]).Where(v => v != DBNull.Value).ToList();
                    if (Same(a.Groups[1].Value, "COUNT"))
                        return (decimal)values.Count;
                    return values.Count == 0 ? DBNull.Value : values.Aggregate((x, y) => Compare(x, y) >= 0 ? x : y);
                }).ToArray());
                return result;
            }
            result.Rows.AddRange(rows.Select(r => items.Select(i => Operand(table, r, i)).ToArray()));
            return result;
        }
        #endregion

        #region Values and conditions
        /// <summary>The rows for which every "a op b" of the AND chain holds.</summary>
        List<DataRow> Rows(DataTable table, string where)
        {
            string[] conditions = string.IsNullOrWhiteSpace(where) ? new string[0] : Regex.Split(where.Trim(), @"\s+AND\s+", OPTIONS);
            return table.Rows.Cast<DataRow>().Where(r => conditions.All(c => Holds(table, r, c))).ToList();
        }

        bool Holds(DataTable table, DataRow row, string condition)
        {
            Match m = Regex.Match(condition, @"^(.+?)\s+IS\s+(NOT\s+)?NULL$", OPTIONS);
            if (m.Success)
                return (Operand(table, row, m.Groups[1].Value) == DBNull.Value) != m.Groups[2].Success;
            m = Regex.Match(condition, @"^(.+?)\s*(<>|!=|<=|>=|=|<|>)\s*(.+)$", OPTIONS);
            if (!m.Success)
                throw new OracleException("ORA-00920: invalid relational operator: " + condition);
            object a = Operand(table, row, m.Groups[1].Value);
            object b = Operand(table, row, m.Groups[3].Value);
            if (a == DBNull.Value || b == DBNull.Value)
                return false;
            int c = Compare(a, b);
            switch (m.Groups[2].Value)
            {
                case "=": return c == 0;
                case "<": return c < 0;
                case ">": return c > 0;
                case "<=": return c <= 0;
                case ">=": return c >= 0;
                default: return c != 0;
            }
        }

        static int Compare(object a, object b)
        {
            try
            {
                if (a is decimal || b is decimal)
                    return Convert.ToDecimal(a, Invariant).CompareTo(Convert.ToDecimal(b, Invariant));
            }
            catch (FormatException)
            {
                throw new OracleException("ORA-01722: invalid number");
            }
            if (a is DateTime && b is DateTime)
                return ((DateTime)a).CompareTo((DateTime)b);
            return string.CompareOrdinal(Convert.ToString(a, Invariant), Convert.ToString(b, Invariant));
        }

        /// <summary>A column of the row, or a literal.</summary>
        object Operand(DataTable table, DataRow row, string operand)
        {
            operand = operand.Trim();
            if (Regex.IsMatch(operand, @"^[A-Za-z_]\w*$") && !Same(operand, "NULL"))
                return row[Column(table, operand)];
            return Literal(operand, false);
        }

        /// <summary>NULL, 'text', a number, or (in VALUES and SET) a constructor call kept as its text.</summary>
        static object Literal(string literal, bool allowConstructor)
        {
            literal = literal.Trim();
            if (Same(literal, "NULL"))
                return DBNull.Value;
            if (Regex.IsMatch(literal, @"^'(?:[^']|'')*'$"))
                return literal.Substring(1, literal.Length - 2).Replace("''", "'");
            decimal number;
            if (decimal.TryParse(literal, NumberStyles.Float, Invariant, out number))
                return number;
            if (allowConstructor && Regex.IsMatch(literal, @"^[\w.]+\s*\(.*\)$", OPTIONS))
                return literal;
            throw new OracleException("ORA-00984: column not allowed here: " + literal);
        }

        /// <summary>The value of a bound parameter for row r, as stored.</summary>
        static object ParameterValue(OracleConnection connection, OracleParameter parameter, int arrayBindCount, int r)
        {
            object value = parameter.Value;
            if (arrayBindCount > 0)
            {
                Array array = value as Array;
                if (array == null || array.Length < arrayBindCount)
                    throw new OracleException("ORA-01008: not all variables bound (array shorter than ArrayBindCount)");
                value = array.GetValue(r);
            }
            if (parameter.OracleDbType == OracleDbType.Object)
            {
                string text = OracleUdt.ToText(connection, parameter.UdtTypeName, value);
                return text == "NULL" ? (object)DBNull.Value : text;
            }
            if (value == null || (value is INullable && ((INullable)value).IsNull))
                return DBNull.Value;
            if (value is OracleString)
                return ((OracleString)value).Value;
            if (value is OracleDecimal)
                return ((OracleDecimal)value).Value;
            if (value is OracleDate)
                return ((OracleDate)value).Value;
            return value;
        }

        static void SetValue(DataRow row, DataColumn column, object value)
        {
            try
            {
                row[column] = value == DBNull.Value || column.DataType.IsInstanceOfType(value) ? value : Convert.ChangeType(value, column.DataType, Invariant);
            }
            catch (ArgumentException ex)
            {
                throw new OracleException("ORA-12899: value too large for column " + column.ColumnName + ": " + ex.Message);
            }
            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException)
            {
                throw new OracleException("ORA-00932: inconsistent datatypes: column " + column.ColumnName + ", value " + value);
            }
        }
        #endregion

        #region Names
        DataTable Table(string name)
        {
            DataTable table = data.Tables[name.ToUpperInvariant()];
            if (table == null)
                throw new OracleException("ORA-00942: table or view does not exist: " + name.ToUpperInvariant());
            return table;
        }

        static DataColumn Column(DataTable table, string name)
        {
            DataColumn column = table.Columns[name.Trim().ToUpperInvariant()];
            if (column == null)
                throw new OracleException("ORA-00904: \"" + name.Trim().ToUpperInvariant() + "\": invalid identifier");
            return column;
        }

        static bool Same(string a, string b)
        {
            return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>Splits at the commas outside parentheses and quotes.</summary>
        static List<string> SplitTopLevel(string text)
        {
            List<string> items = new List<string>();
            StringBuilder item = new StringBuilder();
            int depth = 0;
            bool quoted = false;
            foreach (char c in text)
            {
                if (c == '\'')
                    quoted = !quoted;
                else if (!quoted && c == '(')
                    depth++;
                else if (!quoted && c == ')')
                    depth--;
                else if (!quoted && depth == 0 && c == ',')
                {
                    items.Add(item.ToString().Trim());
                    item.Clear();
                    continue;
                }
                item.Append(c);
            }
            items.Add(item.ToString().Trim());
            return items;
        }
        #endregion
    }
}
