// Part of the SQL Server stand-in (see Program.cs): tables, sequences and procedures in memory, and
// one recogniser per statement shape it understands. Anything else is an error ("Incorrect
// syntax"), as are unknown tables and columns. Changes made inside a transaction are undone on
// rollback; there is no isolation between connections. Stored procedures: CREATE PROCEDURE only
// records the name (sys.procedures); the one body it can run is the library's ID-range procedure
// TB_UFID_S_INCREMENT_BY_AND_RETURN(@amount, @value OUTPUT): @value gets the current value of
// dbo.TB_UFID_S, which then moves on by @amount.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServerStandIn
{
    /// <summary>
    /// Execute tries the statement against each pattern in the order the constructor adds them, and
    /// the first match runs. Tables keep rows as object arrays in column order. Each change also
    /// hands an undo action to the session's Undo list, which Log skips when that list is null. Sql
    /// supplies the batch splitting, name and literal parsing, and the NULL-aware comparisons that
    /// the handlers share.
    /// </summary>
    class Table
    {
        public string Name;
        public List<Column> Columns = new List<Column>();
        public List<object[]> Rows = new List<object[]>();
    }

    class Result
    {
        public List<Column> Columns;                        // null: no result set
        public List<object[]> Rows = new List<object[]>();
        public long Count = -1;                             // rows affected or read; -1: none
        public string Then;                                 // a statement that followed without ';'
    }

    class Sequence
    {
        public string Type;
        public long Value, Increment;
    }

    class Database
    {
        const string IdentityProcedure = "TB_UFID_S_INCREMENT_BY_AND_RETURN";
        const RegexOptions Options = RegexOptions.IgnoreCase | RegexOptions.Singleline;
        readonly Dictionary<string, Table> tables = new Dictionary<string, Table>(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<string, Sequence> sequences = new Dictionary<string, Sequence>(StringComparer.OrdinalIgnoreCase);
        readonly HashSet<string> procedures = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        readonly List<KeyValuePair<Regex, Func<Match, Session, Result>>> shapes = new List<KeyValuePair<Regex, Func<Match, Session, Result>>>();

        public Database()
        {
            Shape(@"create table NAME ?\((.*)\)", CreateTable);
            Shape(@"create sequence NAME(.*)", CreateSequence);
            Shape(@"alter sequence NAME restart with (-?\d+).*", AlterSequence);
            Shape(@"select next value for NAME", NextValue);
            Shape(@"create (?:procedure|proc) NAME.*", CreateProcedure);
            Shape(@"insert into NAME ?(?:\(([^)]*)\))? ?values ?(.*)", Insert);
            Shape(@"insert bulk NAME.*", InsertBulk);
            Shape(@"truncate table NAME", Truncate);
            Shape(@"delete from NAME where (\w+) in ?\(select distinct (\w+) from NAME group by (\w+) having count\((\w+)\) ?> ?1\) and (\w+) ?= ?(\S+)", DeleteDuplicates);
            Shape(@"update NAME set (\w+) ?= ?\w+\.MakeValid\(\) where .*", MakeValid);
            Shape(@"update NAME set (\w+) ?= ?('(?:[^']|'')*'|[^ ]+)(?: where (.+))?", Update);
            Shape(@"select @@trancount", (m, s) => Scalar("int", s.TranCount));
            Shape(@"set fmtonly on select \* from NAME set fmtonly off(?: (.+))?", (m, s) => new Result { Columns = GetTable(m.Groups[1].Value).Columns, Count = 0, Then = m.Groups[2].Success ? m.Groups[2].Value : null });
            Shape(@"exec(?:ute)? [\w\.\[\]]*sp_tablecollations_100 N?'(.*)'", TableCollations);
            Shape(@"select case when exists ?\( ?\((select .*)\) ?\) then 1 else 0 end", (m, s) => Scalar("int", Execute(m.Groups[1].Value, s).Rows.Count > 0 ? 1 : 0));
            Shape(@"select (.+?) from (.+?)(?: where (.+))?", Select);
            // These statements are accepted and do nothing. Unlike SQL Server, ALTER TABLE and
            // CREATE INDEX change no table here, GRANT and REVOKE set no permissions, and SET
            // options have no effect.
            Shape(@"(?:create (?:unique |clustered |nonclustered |spatial )*index|alter table|grant|revoke|exec(?:ute)? (?:sys\.)?sp_addextendedproperty|set|print) .*", (m, s) => new Result());
        }

        void Shape(string pattern, Func<Match, Session, Result> run)
        {
            var regex = new Regex("^" + pattern.Replace("NAME", @"([\w\.\[\]]+)") + "$", Options);
            shapes.Add(new KeyValuePair<Regex, Func<Match, Session, Result>>(regex, run));
        }

        /// <summary>Runs one statement (comments removed, white space collapsed).</summary>
        public Result Execute(string statement, Session s)
        {
            foreach (var shape in shapes)
            {
                var m = shape.Key.Match(statement);
                if (!m.Success)
                    continue;
                try
                {
                    return shape.Value(m, s);
                }
                catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException)
                {
                    throw new StandInException(245, "Conversion failed: " + e.Message);
                }
            }
            throw new StandInException(102, "Incorrect syntax: the SQL Server stand-in does not understand '" + statement + "'.");
        }

        #region statements

        Result CreateTable(Match m, Session s)
        {
            string name = Sql.Unquote(m.Groups[1].Value);
            if (tables.ContainsKey(name))
                throw new StandInException(2714, "There is already an object named '" + name + "' in the database.");
            var table = new Table { Name = name };
            foreach (string part in Sql.SplitTopLevel(m.Groups[2].Value, ','))
            {
                // Constraint and index clauses are skipped, so, unlike SQL Server, no primary key,
                // unique, foreign key or check rule is enforced on later inserts and updates.
                if (Regex.IsMatch(part, @"^(constraint|primary|unique|foreign|check|index)\b", Options))
                    continue;
                var d = Regex.Match(part, @"^\[?(\w+)\]? \[?(\w+)\]? ?(?:\( ?(max|\d+) ?(?:, ?(\d+) ?)?\))?(.*)$", Options);
                if (!d.Success)
                    throw new StandInException(102, "Incorrect syntax near '" + part + "'.");
                table.Columns.Add(NewColumn(d.Groups[1].Value, d.Groups[2].Value.ToLowerInvariant(), d.Groups[3].Value.ToLowerInvariant(), d.Groups[4].Value, d.Groups[5].Value));
            }
            tables.Add(name, table);
            Log(s, () => tables.Remove(name));
            return new Result();
        }

        static Column NewColumn(string name, string type, string size, string scale, string rest)
        {
            // char and nchar become varchar and nvarchar, so stored values are not padded with
            // blanks as SQL Server pads fixed-length columns.
            type = type == "decimal" ? "numeric" : type == "char" ? "varchar" : type == "nchar" ? "nvarchar" : type;
            // Only NOT NULL and PRIMARY KEY are read from the rest of the column definition.
            // IDENTITY and DEFAULT are ignored, so such columns get no generated or default value,
            // unlike SQL Server.
            var c = new Column { Name = name, Type = type, Nullable = !Regex.IsMatch(rest, @"\b(not null|primary key)\b", Options) };
            switch (type)
            {
                case "numeric":
                    c.Precision = size == "" ? (byte)18 : byte.Parse(size);
                    c.Scale = scale == "" ? (byte)0 : byte.Parse(scale);
                    break;
                case "varchar":
                case "nvarchar":
                case "varbinary":
                    c.Length = size == "max" ? -1 : size == "" ? 1 : int.Parse(size);
                    break;
                case "bigint": case "int": case "smallint": case "tinyint": case "date": case "datetime": case "geometry":
                    break;
                default:
                    // Any type not listed above is refused here, although SQL Server accepts many
                    // more, such as float, bit and uniqueidentifier.
                    throw new StandInException(2715, "Cannot find data type " + type + " (column " + name + ").");
            }
            return c;
        }

        Result CreateSequence(Match m, Session s)
        {
            string name = Sql.Unquote(m.Groups[1].Value), options = m.Groups[2].Value;
            if (sequences.ContainsKey(name))
                throw new StandInException(2714, "There is already an object named '" + name + "' in the database.");
            var type = Regex.Match(options, @"\bas (\w+)", Options);
            // Without START WITH the sequence begins at 1. SQL Server instead starts an ascending
            // sequence at the minimum value of its type.
            var start = Regex.Match(options, @"\bstart with (-?\d+)", Options);
            var step = Regex.Match(options, @"\bincrement by (-?\d+)", Options);
            sequences.Add(name, new Sequence
            {
                Type = type.Success ? type.Groups[1].Value.ToLowerInvariant() : "bigint",
                Value = start.Success ? long.Parse(start.Groups[1].Value) : 1,
                Increment = step.Success ? long.Parse(step.Groups[1].Value) : 1
            });
            Log(s, () => sequences.Remove(name));
            return new Result();
        }

        Result AlterSequence(Match m, Session s)
        {
            var sequence = GetSequence(m.Groups[1].Value);
            long old = sequence.Value;
            sequence.Value = long.Parse(m.Groups[2].Value);
            Log(s, () => sequence.Value = old);
            return new Result();
        }

        // As in SQL Server, a value once given out is not given back on rollback.
        Result NextValue(Match m, Session s)
        {
            var sequence = GetSequence(m.Groups[1].Value);
            long value = sequence.Value;
            sequence.Value += sequence.Increment;
            return Scalar(sequence.Type, value);
        }

        Result CreateProcedure(Match m, Session s)
        {
            string name = Sql.Unquote(m.Groups[1].Value);
            if (!procedures.Add(name))
                throw new StandInException(2714, "There is already an object named '" + name + "' in the database.");
            Log(s, () => procedures.Remove(name));
            return new Result();
        }

        Result Insert(Match m, Session s)
        {
            var table = GetTable(m.Groups[1].Value);
            var names = m.Groups[2].Success ? Sql.SplitTopLevel(m.Groups[2].Value, ',') : table.Columns.Select(c => c.Name).ToList();
            var rows = new List<object[]>();
            foreach (Match tuple in Regex.Matches(m.Groups[3].Value, @"\(((?:'(?:[^']|'')*'|[^'()])*)\)"))
            {
                var values = Sql.SplitTopLevel(tuple.Groups[1].Value, ',').Select(v => Sql.Value(v, s)).ToList();
                if (values.Count != names.Count)
                    throw new StandInException(110, "There are fewer columns in the INSERT statement than values specified in the VALUES clause, or the other way round.");
                rows.Add(values.ToArray());
            }
            BulkInsert(table.Name, names.ToArray(), rows, s);
            return new Result { Count = rows.Count };
        }

        Result InsertBulk(Match m, Session s)
        {
            s.BulkTable = GetTable(m.Groups[1].Value).Name;
            return new Result();
        }

        Result Truncate(Match m, Session s)
        {
            var table = GetTable(m.Groups[1].Value);
            var old = table.Rows;
            table.Rows = new List<object[]>();
            Log(s, () => table.Rows = old);
            return new Result();
        }

        // DELETE FROM T WHERE K in (SELECT distinct K FROM T GROUP BY K having count(K) > 1) and C = v
        Result DeleteDuplicates(Match m, Session s)
        {
            var table = GetTable(m.Groups[1].Value);
            string key = m.Groups[2].Value;
            if (!string.Equals(table.Name, Sql.Unquote(m.Groups[4].Value), StringComparison.OrdinalIgnoreCase)
                || new[] { 3, 5, 6 }.Any(g => !string.Equals(m.Groups[g].Value, key, StringComparison.OrdinalIgnoreCase)))
                throw new StandInException(102, "Incorrect syntax: the stand-in only deletes duplicates of one key of one table.");
            int k = Index(table, key), c = Index(table, m.Groups[7].Value);
            object value = Sql.Value(m.Groups[8].Value, s);
            var duplicates = new HashSet<object>(table.Rows.Where(r => r[k] != null).GroupBy(r => r[k]).Where(g => g.Count() > 1).Select(g => g.Key));
            var old = table.Rows;
            table.Rows = old.Where(r => !(r[k] != null && duplicates.Contains(r[k]) && Sql.Equal(r[c], value))).ToList();
            Log(s, () => table.Rows = old);
            return new Result { Count = old.Count - table.Rows.Count };
        }

        // MakeValid/STIsValid are the database's own functions: here every geometry is valid.
        Result MakeValid(Match m, Session s)
        {
            var table = GetTable(m.Groups[1].Value);
            if (table.Columns[Index(table, m.Groups[2].Value)].Type != "geometry")
                throw new StandInException(258, "MakeValid needs a geometry column.");
            // Nothing changes, and the count is always 0. SQL Server reports every row that the
            // WHERE clause matches as affected.
            return new Result { Count = 0 };
        }

        Result Update(Match m, Session s)
        {
            var table = GetTable(m.Groups[1].Value);
            int i = Index(table, m.Groups[2].Value);
            object value = Convert(Sql.Value(m.Groups[3].Value, s), table.Columns[i]);
            var columns = table.Columns.Select(c => new KeyValuePair<string, Column>(table.Name, c)).ToList();
            var matched = new HashSet<object[]>(m.Groups[4].Success ? Where(table.Rows, columns, m.Groups[4].Value, s) : table.Rows);
            var old = table.Rows;
            table.Rows = old.Select(r => matched.Contains(r) ? r.Select((v, j) => j == i ? value : v).ToArray() : r).ToList();
            Log(s, () => table.Rows = old);
            return new Result { Count = matched.Count };
        }

        Result TableCollations(Match m, Session s)
        {
            var table = GetTable(m.Groups[1].Value);
            var result = new Result
            {
                Columns = new List<Column>
                {
                    new Column { Name = "colid", Type = "int" },
                    new Column { Name = "name", Type = "nvarchar", Length = 128 },
                    new Column { Name = "tds_collation_100", Type = "varbinary", Length = 5 },
                    new Column { Name = "collation_name", Type = "nvarchar", Length = 128 }
                }
            };
            for (int i = 0; i < table.Columns.Count; i++)
            {
                bool text = table.Columns[i].Type.EndsWith("char");
                result.Rows.Add(new object[] { i + 1, table.Columns[i].Name, text ? Tds.Collation : null, text ? Tds.CollationName : null });
            }
            result.Count = result.Rows.Count;
            return result;
        }

        // select <*, columns, COUNT(*), MAX(c), MIN(c)> from T [a] [inner join T2 b on (a.x = b.y)]... [where c = v and ...]
        Result Select(Match m, Session s)
        {
            var from = Regex.Match(m.Groups[2].Value, @"^([\w\.\[\]]+)(?: (?!inner\b)(\w+))?((?: inner join [\w\.\[\]]+ \w+ on \(?[\w\.]+ ?= ?[\w\.]+\)?)*)$", Options);
            if (!from.Success)
                throw new StandInException(102, "Incorrect syntax: the stand-in does not understand the FROM clause '" + m.Groups[2].Value + "'.");
            var first = GetTable(from.Groups[1].Value);
            var columns = first.Columns.Select(c => new KeyValuePair<string, Column>(from.Groups[2].Success ? from.Groups[2].Value : first.Name, c)).ToList();
            var rows = first.Rows;
            foreach (Match join in Regex.Matches(from.Groups[3].Value, @"inner join ([\w\.\[\]]+) (\w+) on \(?([\w\.]+) ?= ?([\w\.]+)\)?", Options))
            {
                var table = GetTable(join.Groups[1].Value);
                columns.AddRange(table.Columns.Select(c => new KeyValuePair<string, Column>(join.Groups[2].Value, c)));
                int a = Resolve(columns, join.Groups[3].Value), b = Resolve(columns, join.Groups[4].Value);
                rows = (from l in rows from r in table.Rows let row = l.Concat(r).ToArray() where Sql.Equal(row[a], row[b]) select row).ToList();
            }
            if (m.Groups[3].Success)
                rows = Where(rows, columns, m.Groups[3].Value, s);
            var result = new Result { Columns = new List<Column>() };
            var project = new List<Func<object[], object>>();
            var aggregate = new List<Func<List<object[]>, object>>();
            foreach (string item in Sql.SplitTopLevel(m.Groups[1].Value, ','))
            {
                if (item == "*")
                {
                    for (int i = 0; i < columns.Count; i++)
                    {
                        int index = i;
                        result.Columns.Add(columns[i].Value);
                        project.Add(r => r[index]);
                    }
                    continue;
                }
                var e = Regex.Match(item, @"^(?:(count)\(\*\)|(max|min)\(([\w\.]+)\)|([\w\.]+))(?: (?:as )?(\w+))?$", Options);
                if (!e.Success)
                    throw new StandInException(102, "Incorrect syntax: the stand-in does not understand '" + item + "'.");
                string alias = e.Groups[5].Value;
                if (e.Groups[1].Success)
                {
                    result.Columns.Add(new Column { Name = alias, Type = "int" });
                    aggregate.Add(r => r.Count);
                    continue;
                }
                int n = Resolve(columns, e.Groups[e.Groups[3].Success ? 3 : 4].Value);
                var source = columns[n].Value;
                result.Columns.Add(new Column { Name = e.Groups[4].Success && alias == "" ? source.Name : alias, Type = source.Type, Length = source.Length, Precision = source.Precision, Scale = source.Scale, Nullable = true });
                if (e.Groups[4].Success)
                    project.Add(r => r[n]);
                else
                {
                    int sign = e.Groups[2].Value.ToLowerInvariant() == "max" ? 1 : -1;
                    aggregate.Add(r => r.Select(x => x[n]).Where(x => x != null).Aggregate((object)null, (best, x) => best == null || sign * Sql.Compare(x, best) > 0 ? x : best));
                }
            }
            if (aggregate.Count > 0 && project.Count > 0)
                throw new StandInException(8120, "The stand-in cannot mix aggregates and columns (no GROUP BY).");
            if (aggregate.Count > 0)
                result.Rows.Add(aggregate.Select(a => a(rows)).ToArray());
            else
                result.Rows.AddRange(rows.Select(r => project.Select(p => p(r)).ToArray()));
            result.Count = result.Rows.Count;
            return result;
        }


        // ... where c = v and c2 like 'x%' and c3 is [not] null
        static List<object[]> Where(List<object[]> rows, List<KeyValuePair<string, Column>> columns, string where, Session s)
        {
            foreach (string condition in Regex.Split(where, " and ", Options))
            {
                var c = Regex.Match(condition, @"^([\w\.]+) ?(=|<>|like|is not|is) ?(.+)$", Options);
                if (!c.Success)
                    throw new StandInException(102, "Incorrect syntax: the stand-in does not understand the condition '" + condition + "'.");
                int i = Resolve(columns, c.Groups[1].Value);
                string op = c.Groups[2].Value.ToLowerInvariant();
                object value = Sql.Value(c.Groups[3].Value, s);
                rows = rows.Where(r => op == "=" ? Sql.Equal(r[i], value)
                    : op == "<>" ? r[i] != null && value != null && !Sql.Equal(r[i], value)
                    : op == "like" ? r[i] != null && Sql.Like(System.Convert.ToString(r[i], CultureInfo.InvariantCulture), (string)value)
                    : op == "is" ? r[i] == null : r[i] != null).ToList();
            }
            return rows;
        }

        #endregion

        /// <summary>Adds rows given by column names (literal INSERT or bulk load).</summary>
        public void BulkInsert(string tableName, string[] names, List<object[]> values, Session s)
        {
            if (tableName == null)
                throw new StandInException(4816, "Bulk load without a preceding INSERT BULK.");
            var table = GetTable(tableName);
            var map = names.Select(n => Index(table, n)).ToArray();
            var rows = new List<object[]>();
            try
            {
                foreach (var value in values)
                {
                    var row = new object[table.Columns.Count];
                    for (int i = 0; i < map.Length; i++)
                        row[map[i]] = Convert(value[i], table.Columns[map[i]]);
                    for (int i = 0; i < row.Length; i++)
                        if (row[i] == null && !table.Columns[i].Nullable)
                            throw new StandInException(515, "Cannot insert the value NULL into column '" + table.Columns[i].Name + "', table '" + table.Name + "'.");
                    rows.Add(row);
                }
            }
            catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException)
            {
                throw new StandInException(245, "Conversion failed: " + e.Message);
            }
            table.Rows.AddRange(rows);
            var added = new HashSet<object[]>(rows);
            Log(s, () => table.Rows.RemoveAll(added.Contains));
        }

        public Dictionary<string, object> CallProcedure(string name, List<string> names, List<object> values, Session s)
        {
            if (!procedures.Contains(name))
                throw new StandInException(2812, "Could not find stored procedure '" + name + "'.");
            if (!name.Equals(IdentityProcedure, StringComparison.OrdinalIgnoreCase) || !names.Contains("@amount") || !names.Contains("@value"))
                throw new StandInException(2812, "The stand-in cannot run procedure '" + name + "'.");
            var sequence = GetSequence("TB_UFID_S");
            long value = sequence.Value;
            sequence.Value += System.Convert.ToInt64(values[names.IndexOf("@amount")]) * sequence.Increment;
            return new Dictionary<string, object> { { "@value", value } };
        }

        static object Convert(object v, Column c)
        {
            var inv = CultureInfo.InvariantCulture;
            if (v == null)
                return null;
            switch (c.Type)
            {
                case "bigint": return System.Convert.ToInt64(v, inv);
                case "int": return System.Convert.ToInt32(v, inv);
                case "smallint": return System.Convert.ToInt16(v, inv);
                case "tinyint": return System.Convert.ToByte(v, inv);
                // Values are rounded to the column's scale, as in SQL Server, but the precision is
                // not checked. A value that SQL Server rejects with an arithmetic overflow is
                // stored here.
                case "numeric": return Math.Round(System.Convert.ToDecimal(v, inv), c.Scale);
                case "date": return System.Convert.ToDateTime(v, inv).Date;
                case "datetime": return System.Convert.ToDateTime(v, inv);
                case "varchar":
                case "nvarchar":
                    string text = System.Convert.ToString(v, inv);
                    if (c.Length > 0 && text.Length > c.Length)
                        throw new StandInException(8152, "String or binary data would be truncated (column '" + c.Name + "').");
                    return text;
                default:
                    // Binary and geometry values are kept as given, with no varbinary length
                    // check. SQL Server refuses binary data that would be truncated.
                    if (v is byte[])
                        return v;
                    throw new StandInException(257, "Implicit conversion to " + c.Type + " is not allowed (column '" + c.Name + "').");
            }
        }

        Table GetTable(string name)
        {
            string plain = name.Replace("[", "").Replace("]", "").ToLowerInvariant();
            // These catalog views carry only the columns built here: one for sys.procedures, and
            // two for INFORMATION_SCHEMA.TABLES, with every schema given as dbo. SQL Server's
            // views have more columns.
            if (plain.EndsWith("sys.procedures"))
                return new Table
                {
                    Columns = { new Column { Name = "name", Type = "nvarchar", Length = 128 } },
                    Rows = procedures.Select(p => new object[] { p }).ToList()
                };
            if (plain.EndsWith("information_schema.tables"))
                return new Table
                {
                    Columns = { new Column { Name = "table_schema", Type = "nvarchar", Length = 128 }, new Column { Name = "table_name", Type = "nvarchar", Length = 128 } },
                    Rows = tables.Keys.Select(t => new object[] { "dbo", t }).ToList()
                };
            if (tables.TryGetValue(Sql.Unquote(name), out Table table))
                return table;
            throw new StandInException(208, "Invalid object name '" + name + "'.");
        }

        Sequence GetSequence(string name)
        {
            if (sequences.TryGetValue(Sql.Unquote(name), out Sequence sequence))
                return sequence;
            throw new StandInException(208, "Invalid object name '" + name + "'.");
        }

        static int Index(Table table, string name)
        {
            int i = table.Columns.FindIndex(c => c.Name.Equals(Sql.Unquote(name), StringComparison.OrdinalIgnoreCase));
            if (i < 0)
                throw new StandInException(207, "Invalid column name '" + name + "'.");
            return i;
        }

        static int Resolve(List<KeyValuePair<string, Column>> columns, string reference)
        {
            string[] parts = reference.Split('.');
            int i = columns.FindIndex(c => c.Value.Name.Equals(parts[parts.Length - 1], StringComparison.OrdinalIgnoreCase)
                && (parts.Length == 1 || c.Key.Equals(parts[0], StringComparison.OrdinalIgnoreCase)));
            if (i < 0)
                throw new StandInException(207, "Invalid column name '" + reference + "'.");
            return i;
        }

        static Result Scalar(string type, object value) =>
            new Result { Columns = new List<Column> { new Column { Name = "", Type = type } }, Rows = { new[] { value } }, Count = 1 };

        static void Log(Session s, Action undo) => s.Undo?.Add(undo);
    }

    /// <summary>Text helpers: statements of a batch, lists, names and literals.</summary>
    static class Sql
    {
        /// <summary>Splits a batch at ';' and drops comments and surplus white space. CREATE
        /// PROCEDURE takes the whole batch, as in SQL Server.</summary>
        public static List<string> Statements(string batch)
        {
            var sb = new StringBuilder();
            bool space = false;
            for (int i = 0; i < batch.Length; i++)
            {
                char c = batch[i];
                if (c == '\'')
                {
                    int j = i + 1;
                    while (j < batch.Length && !(batch[j] == '\'' && (j + 1 == batch.Length || batch[j + 1] != '\'')))
                        j += batch[j] == '\'' ? 2 : 1;
                    Append(sb, ref space, batch.Substring(i, Math.Min(j + 1, batch.Length) - i));
                    i = j;
                    continue;
                }
                if (c == '-' && i + 1 < batch.Length && batch[i + 1] == '-')
                {
                    while (i < batch.Length && batch[i] != '\n') i++;
                    space = true;
                    continue;
                }
                if (c == '/' && i + 1 < batch.Length && batch[i + 1] == '*')
                {
                    int end = batch.IndexOf("*/", i + 2, StringComparison.Ordinal);
                    i = end < 0 ? batch.Length : end + 1;
                    space = true;
                    continue;
                }
                if (char.IsWhiteSpace(c))
                    space = true;
                else
                    Append(sb, ref space, c.ToString());
            }
            string text = sb.ToString();
            if (Regex.IsMatch(text, @"^create proc", RegexOptions.IgnoreCase))
                return new List<string> { text };
            return SplitTopLevel(text, ';').Where(t => t != "").ToList();
        }

        static void Append(StringBuilder sb, ref bool space, string text)
        {
            if (space && sb.Length > 0)
                sb.Append(' ');
            space = false;
            sb.Append(text);
        }

        /// <summary>Splits at separators outside quotes and parentheses; parts are trimmed.</summary>
        public static List<string> SplitTopLevel(string text, char separator)
        {
            var parts = new List<string>();
            int depth = 0, start = 0;
            bool quoted = false;
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (c == '\'') quoted = !quoted;
                else if (quoted) continue;
                else if (c == '(') depth++;
                else if (c == ')') depth--;
                else if (c == separator && depth == 0)
                {
                    parts.Add(text.Substring(start, i - start).Trim());
                    start = i + 1;
                }
            }
            parts.Add(text.Substring(start).Trim());
            return parts;
        }

        /// <summary>[db].dbo.[NAME] -> NAME</summary>
        public static string Unquote(string name)
        {
            string[] parts = name.Split('.');
            return parts[parts.Length - 1].Trim('[', ']');
        }

        /// <summary>A literal ('text', N'text', number, NULL) or an @parameter.</summary>
        public static object Value(string token, Session s)
        {
            token = token.Trim();
            if (token.StartsWith("@"))
            {
                if (s.Parameters.TryGetValue(token, out object v))
                    return v;
                throw new StandInException(137, "Must declare the scalar variable \"" + token + "\".");
            }
            if (token.Equals("null", StringComparison.OrdinalIgnoreCase))
                return null;
            var text = Regex.Match(token, @"^N?'((?:[^']|'')*)'$", RegexOptions.Singleline);
            if (text.Success)
                return text.Groups[1].Value.Replace("''", "'");
            if (long.TryParse(token, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out long l))
                return l;
            // Only integer and plain decimal literals are read. Exponent forms such as 1E5 and 0x
            // binary literals, which SQL Server accepts, end in the syntax error below.
            if (decimal.TryParse(token, NumberStyles.Number, CultureInfo.InvariantCulture, out decimal d))
                return d;
            throw new StandInException(102, "Incorrect syntax near '" + token + "': the stand-in expects a literal here.");
        }

        public static int Compare(object a, object b)
        {
            // Strings compare ordinally, ignoring case. SQL Server compares by collation and
            // ignores trailing blanks, so 'a' and 'a ' differ here but are equal there.
            if (a is string x && b is string y)
                return string.Compare(x, y, StringComparison.OrdinalIgnoreCase);
            if (a is DateTime || b is DateTime)
                return System.Convert.ToDateTime(a, CultureInfo.InvariantCulture).CompareTo(System.Convert.ToDateTime(b, CultureInfo.InvariantCulture));
            return System.Convert.ToDecimal(a, CultureInfo.InvariantCulture).CompareTo(System.Convert.ToDecimal(b, CultureInfo.InvariantCulture));
        }

        /// <summary>SQL equality: NULL equals nothing.</summary>
        public static bool Equal(object a, object b) => a != null && b != null && Compare(a, b) == 0;

        /// <summary>
        /// Only % and _ act as wildcards. Bracket ranges and ESCAPE are not supported, so a bracket
        /// matches itself, unlike in SQL Server.
        /// </summary>
        public static bool Like(string text, string pattern) =>
            Regex.IsMatch(text, "^" + Regex.Escape(pattern).Replace("%", ".*").Replace("_", ".") + "$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
    }
}
