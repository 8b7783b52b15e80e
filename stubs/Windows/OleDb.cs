// Stand-in for System.Data.OleDb with the Jet 4.0 provider (Microsoft.Jet.OLEDB.4.0), compiled into the
// add-in when not building on Windows. Here an .mdb file is a SQLite database, reached through
// Mono.Data.Sqlite. The SQL is kept as given ([brackets] are SQLite syntax too); the Jet-only forms
// SELECT ... INTO and ALTER TABLE ... ALTER COLUMN are rewritten. Text comparison ignores case as in
// Jet: every string literal in a SELECT/UPDATE/DELETE/INSERT gets COLLATE NOCASE (the collation of a
// comparison follows either side), and the text columns of tables made here are COLLATE NOCASE.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>
    /// Only the Data Source key is read, and Provider and every other key are ignored. The real
    /// OleDbConnection throws ArgumentException when the connection string names no Provider.
    /// </summary>
    internal enum OleDbType
    {
        SmallInt = 2, Integer = 3, Double = 5, Date = 7, Boolean = 11, Variant = 12,
        UnsignedTinyInt = 17, BigInt = 20, Binary = 128, Char = 129, WChar = 130, VarWChar = 202
    }

    internal static class OleDbSchemaGuid
    {
        public static readonly Guid Tables = new Guid("c8b52229-5cf3-11ce-ade5-00aa0044773d");
        public static readonly Guid Columns = new Guid("c8b52214-5cf3-11ce-ade5-00aa0044773d");
    }

    internal sealed class OleDbConnection : IDisposable
    {
        private SqliteConnection mDb;

        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
            foreach (string part in (connectionString ?? "").Split(';'))
            {
                int eq = part.IndexOf('=');
                if (eq > 0 && part.Substring(0, eq).Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                    DataSource = part.Substring(eq + 1).Trim().Trim('"');
            }
            if (string.IsNullOrEmpty(DataSource)) throw new ArgumentException("No Data Source in the connection string.");
        }

        public string ConnectionString { get; private set; }
        public string DataSource { get; private set; }
        public ConnectionState State { get { return mDb == null ? ConnectionState.Closed : ConnectionState.Open; } }

        public void Open()
        {
            if (mDb != null) throw new InvalidOperationException("The connection is already open.");
            string path = LocalPath(DataSource);
            // A missing .mdb gives FileNotFoundException here, whereas the Jet provider reports it
            // as an OleDbException from Open.
            if (!File.Exists(path)) throw new FileNotFoundException("Could not find file '" + DataSource + "'.", DataSource);
            var csb = new SqliteConnectionStringBuilder { DataSource = path, FailIfMissing = true, Version = 3 };
            var db = new SqliteConnection(csb.ConnectionString);
            db.Open();
            mDb = db;
        }

        public void Close()
        {
            if (mDb == null) return;
            mDb.Close();
            mDb.Dispose();
            mDb = null;
        }

        public void Dispose() { Close(); }

        /// <summary>
        /// Only the Tables and Columns rowsets exist here, each with a subset of the real columns
        /// (no TABLE_GUID, DATE_CREATED, CHARACTER_MAXIMUM_LENGTH and the like), and any other Guid
        /// throws ArgumentException. The real method serves many more schema rowsets. Restrictions
        /// 0 and 1 (catalog and schema) are ignored; only 2 and 3 filter.
        /// </summary>
        public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions)
        {
            Func<int, string> restriction = i => restrictions != null && i < restrictions.Length && restrictions[i] != null && !(restrictions[i] is DBNull) ? restrictions[i].ToString() : null;
            string table = restriction(2);
            var tables = new List<KeyValuePair<string, string>>();
            using (var cmd = Command("SELECT name, type FROM sqlite_master WHERE type IN ('table', 'view') AND name NOT LIKE 'sqlite!_%' ESCAPE '!'"))
            using (var r = cmd.ExecuteReader())
                while (r.Read())
                    if (table == null || string.Equals(table, r.GetString(0), StringComparison.OrdinalIgnoreCase))
                        tables.Add(new KeyValuePair<string, string>(r.GetString(0), r.GetString(1) == "view" ? "VIEW" : "TABLE"));
            var dt = new DataTable(schema == OleDbSchemaGuid.Tables ? "Tables" : "Columns");
            foreach (string c in new[] { "TABLE_CATALOG", "TABLE_SCHEMA", "TABLE_NAME" }) dt.Columns.Add(c, typeof(string));
            if (schema == OleDbSchemaGuid.Tables)
            {
                string type = restriction(3);
                dt.Columns.Add("TABLE_TYPE", typeof(string));
                dt.Columns.Add("DESCRIPTION", typeof(string));
                // TABLE_TYPE is only TABLE or VIEW, and SQLite's own sqlite_ tables are left out,
                // while Jet also lists its MSys tables as SYSTEM TABLE or ACCESS TABLE.
                foreach (var t in tables.OrderBy(t => t.Value, StringComparer.Ordinal).ThenBy(t => t.Key, StringComparer.OrdinalIgnoreCase))
                    if (type == null || string.Equals(type, t.Value, StringComparison.OrdinalIgnoreCase))
                        dt.Rows.Add(null, null, t.Key, t.Value, null);
                return dt;
            }
            if (schema != OleDbSchemaGuid.Columns) throw new ArgumentException("Only the Tables and Columns schema rowsets are available.");
            string column = restriction(3);
            dt.Columns.Add("COLUMN_NAME", typeof(string));
            dt.Columns.Add("ORDINAL_POSITION", typeof(long));
            dt.Columns.Add("COLUMN_HASDEFAULT", typeof(bool));
            dt.Columns.Add("COLUMN_DEFAULT", typeof(string));
            dt.Columns.Add("IS_NULLABLE", typeof(bool));
            dt.Columns.Add("DATA_TYPE", typeof(int));
            var rows = new List<object[]>();
            foreach (var t in tables)
                foreach (var c in TableInfo(t.Key))
                    if (column == null || string.Equals(column, c.Name, StringComparison.OrdinalIgnoreCase))
                        rows.Add(new object[] { null, null, t.Key, c.Name, (long)c.Ordinal + 1, c.Default != null, c.Default, !c.NotNull, (int)Map(c.Type).Value });
            foreach (var row in rows.OrderBy(x => (string)x[2], StringComparer.OrdinalIgnoreCase).ThenBy(x => (string)x[3], StringComparer.OrdinalIgnoreCase))
                dt.Rows.Add(row);
            return dt;
        }

        private static readonly Regex SelectInto = new Regex(@"^\s*SELECT\s+(?<cols>.+?)\s+INTO\s+(?<t>\[[^\]]+\]|""(?:[^""]|"""")+""|`[^`]+`|[^\s\[""`(]+)\s+(?<rest>FROM\b.*?)\s*;?\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private static readonly Regex AlterColumn = new Regex(@"^\s*ALTER\s+TABLE\s+(?<t>\[[^\]]+\]|""(?:[^""]|"""")+""|`[^`]+`|[^\s\[""`]+)\s+ALTER\s+COLUMN\s+(?<c>\[[^\]]+\]|""(?:[^""]|"""")+""|`[^`]+`|[^\s\[""`]+)\s+(?<type>[^;]+?)\s*;?\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);

        internal int ExecuteNonQuery(string sql)
        {
            Match m = SelectInto.Match(sql);
            if (m.Success) return MakeTable(Unquote(m.Groups["t"].Value), "SELECT " + m.Groups["cols"].Value + " " + m.Groups["rest"].Value);
            m = AlterColumn.Match(sql);
            if (m.Success) return ChangeColumnType(Unquote(m.Groups["t"].Value), Unquote(m.Groups["c"].Value), m.Groups["type"].Value.Trim());
            using (var cmd = Command(NoCase(sql))) return cmd.ExecuteNonQuery();
        }

        internal int Fill(string sql, DataTable dt)
        {
            using (var cmd = Command(NoCase(sql)))
            using (var r = cmd.ExecuteReader())
            {
                int n = r.FieldCount, count = 0;
                var cols = new DataColumn[n];
                var types = new Type[n];
                for (int i = 0; i < n; i++)
                {
                    string name = r.GetName(i);
                    cols[i] = dt.Columns.Contains(name) ? dt.Columns[name] : null;
                    if (cols[i] == null || Array.IndexOf(cols, cols[i]) < i)
                    {
                        string unique = name;
                        for (int k = 1; dt.Columns.Contains(unique); k++) unique = name + k;
                        cols[i] = dt.Columns.Add(unique, Map(DeclaredType(r, i)).Key);
                    }
                    types[i] = cols[i].DataType;
                }
                dt.BeginLoadData();
                while (r.Read())
                {
                    DataRow row = dt.NewRow();
                    for (int i = 0; i < n; i++) row[cols[i]] = Read(r, i, types[i]);
                    dt.Rows.Add(row);
                    count++;
                }
                dt.EndLoadData();
                dt.AcceptChanges();
                return count;
            }
        }

        private SqliteCommand Command(string sql)
        {
            if (mDb == null) throw new InvalidOperationException("The connection is not open.");
            return new SqliteCommand(sql, mDb);
        }

        private int MakeTable(string table, string select)
        {
            select = NoCase(select);
            var defs = new List<string>();
            using (var cmd = Command(select))
            using (var r = cmd.ExecuteReader())
                for (int i = 0; i < r.FieldCount; i++)
                    defs.Add(Quote(r.GetName(i)) + " " + NoCaseType(DeclaredType(r, i)));
            using (var tx = mDb.BeginTransaction())
            {
                Run("CREATE TABLE " + Quote(table) + " (" + string.Join(", ", defs) + ")", tx);
                int n = Run("INSERT INTO " + Quote(table) + " " + select, tx);
                tx.Commit();
                return n;
            }
        }

        private int ChangeColumnType(string table, string column, string type)
        {
            var cols = TableInfo(table);
            if (cols.Count == 0) throw new InvalidOperationException("No table " + table + ".");
            if (!cols.Any(c => c.Name.Equals(column, StringComparison.OrdinalIgnoreCase))) throw new InvalidOperationException("No field " + column + " in " + table + ".");
            string jet = Regex.Replace(type, @"\s*\(.*$", "").ToUpperInvariant();
            if (jet == "NUMBER" || jet == "DOUBLE" || jet == "FLOAT" || jet == "FLOAT8" || jet == "IEEEDOUBLE") type = "DOUBLE";
            var indexes = new List<string>();
            using (var cmd = Command("SELECT sql FROM sqlite_master WHERE type = 'index' AND sql IS NOT NULL AND tbl_name = " + Literal(table) + " COLLATE NOCASE"))
            using (var r = cmd.ExecuteReader())
                while (r.Read()) indexes.Add(r.GetString(0));
            var defs = cols.Select(c => Quote(c.Name) + " " + NoCaseType(c.Name.Equals(column, StringComparison.OrdinalIgnoreCase) ? type : c.Type)
                + (c.NotNull ? " NOT NULL" : "") + (c.Default != null ? " DEFAULT " + c.Default : "")).ToList();
            var keys = cols.Where(c => c.Key > 0).OrderBy(c => c.Key).Select(c => Quote(c.Name)).ToList();
            if (keys.Count > 0) defs.Add("PRIMARY KEY (" + string.Join(", ", keys) + ")");
            string names = string.Join(", ", cols.Select(c => Quote(c.Name)));
            string tmp = "temp." + Quote("altered_" + Guid.NewGuid().ToString("N"));
            using (var tx = mDb.BeginTransaction())
            {
                Run("CREATE TABLE " + tmp + " AS SELECT * FROM " + Quote(table), tx);
                Run("DROP TABLE " + Quote(table), tx);
                Run("CREATE TABLE " + Quote(table) + " (" + string.Join(", ", defs) + ")", tx);
                Run("INSERT INTO " + Quote(table) + " (" + names + ") SELECT " + names + " FROM " + tmp, tx);
                Run("DROP TABLE " + tmp, tx);
                foreach (string ix in indexes) Run(ix, tx);
                tx.Commit();
            }
            return 0;
        }

        private int Run(string sql, SqliteTransaction tx)
        {
            using (var cmd = Command(sql))
            {
                cmd.Transaction = tx;
                return cmd.ExecuteNonQuery();
            }
        }

        private sealed class ColumnInfo { public int Ordinal, Key; public string Name, Type, Default; public bool NotNull; }

        private List<ColumnInfo> TableInfo(string table)
        {
            var list = new List<ColumnInfo>();
            using (var cmd = Command("PRAGMA table_info(" + Quote(table) + ")"))
            using (var r = cmd.ExecuteReader())
                while (r.Read())
                    list.Add(new ColumnInfo
                    {
                        Ordinal = Convert.ToInt32(r.GetValue(0)), Name = r.GetString(1), Type = r.IsDBNull(2) ? "" : r.GetString(2),
                        NotNull = Convert.ToInt32(r.GetValue(3)) != 0, Default = r.IsDBNull(4) ? null : Convert.ToString(r.GetValue(4), CultureInfo.InvariantCulture),
                        Key = Convert.ToInt32(r.GetValue(5))
                    });
            return list;
        }

        private static string DeclaredType(SqliteDataReader r, int i)
        {
            return r.GetDataTypeName(i) ?? "";
        }

        // Declared SQLite type -> the .NET type Jet gives such a column, and its OLE DB type code.
        private static KeyValuePair<Type, OleDbType> Map(string decl)
        {
            string d = (decl ?? "").ToUpperInvariant();
            Func<Type, OleDbType, KeyValuePair<Type, OleDbType>> kv = (t, o) => new KeyValuePair<Type, OleDbType>(t, o);
            if (d.Contains("CHAR") || d.Contains("CLOB") || d.Contains("TEXT") || d.Contains("MEMO") || d.Contains("STRING")) return kv(typeof(string), OleDbType.WChar);
            if (d.Contains("BIT") || d.Contains("BOOL") || d.Contains("YESNO") || d.Contains("LOGICAL")) return kv(typeof(bool), OleDbType.Boolean);
            if (d.Contains("DATE") || d.Contains("TIME")) return kv(typeof(DateTime), OleDbType.Date);
            if (d.Contains("BLOB") || d.Contains("BINARY") || d.Contains("IMAGE") || d.Contains("OLE")) return kv(typeof(byte[]), OleDbType.Binary);
            if (d.Contains("TINYINT") || d == "BYTE") return kv(typeof(byte), OleDbType.UnsignedTinyInt);
            if (d.Contains("SMALLINT") || d == "SHORT") return kv(typeof(short), OleDbType.SmallInt);
            // A column declared INTEGER reads as Int64 here. In Jet, INTEGER is the 32-bit Long
            // Integer, which OleDb returns as Int32.
            if (d.Contains("BIGINT") || d == "INTEGER") return kv(typeof(long), OleDbType.BigInt);
            if (d.Contains("INT") || d == "LONG" || d == "COUNTER" || d == "AUTOINCREMENT") return kv(typeof(int), OleDbType.Integer);
            // Currency and decimal columns come back as double here, whereas OleDb returns Jet's
            // Currency and Decimal columns as System.Decimal.
            if (d.Contains("REAL") || d.Contains("FLOA") || d.Contains("DOUB") || d.Contains("NUM") || d.Contains("DEC") || d.Contains("SINGLE") || d.Contains("CURRENCY") || d.Contains("MONEY"))
                return kv(typeof(double), OleDbType.Double);
            return kv(typeof(object), OleDbType.Variant);
        }

        private static object Read(SqliteDataReader r, int i, Type type)
        {
            if (r.IsDBNull(i)) return DBNull.Value;
            object v = null;
            if (type == typeof(double)) try { v = r.GetDouble(i); } catch (InvalidCastException) { }
            if (v == null) try { v = r.GetValue(i); } catch (FormatException) { } catch (InvalidCastException) { }
            if (v == null) try { v = r.GetString(i); } catch (InvalidCastException) { }
            if (v == null || v is DBNull) return DBNull.Value;
            if (type == typeof(object) || type.IsInstanceOfType(v)) return v;
            try
            {
                if (type == typeof(string)) return Convert.ToString(v, CultureInfo.InvariantCulture);
                if (type == typeof(DateTime) && v is string) return DateTime.Parse((string)v, CultureInfo.InvariantCulture);
                if (type == typeof(bool) && v is string) { long b; return long.TryParse((string)v, out b) ? b != 0 : bool.Parse((string)v); }
                return Convert.ChangeType(v, type, CultureInfo.InvariantCulture);
            }
            catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException) { return DBNull.Value; }
        }

        private static string NoCaseType(string type)
        {
            return Map(type).Key == typeof(string) && type.IndexOf("COLLATE", StringComparison.OrdinalIgnoreCase) < 0 ? type + " COLLATE NOCASE" : type;
        }

        // Appends COLLATE NOCASE to each string literal of a SELECT/UPDATE/DELETE/INSERT statement.
        internal static string NoCase(string sql)
        {
            Match first = Regex.Match(sql, @"^\s*(\w+)");
            if (!first.Success || !new[] { "SELECT", "UPDATE", "DELETE", "INSERT", "WITH" }.Contains(first.Groups[1].Value.ToUpperInvariant())) return sql;
            var sb = new StringBuilder(sql.Length + 32);
            string word = null;
            int i = 0;
            while (i < sql.Length)
            {
                char ch = sql[i];
                if (ch == '\'' || ch == '"' || ch == '`' || ch == '[')
                {
                    int j = QuotedEnd(sql, i);
                    if (j < 0) { sb.Append(sql, i, sql.Length - i); break; }
                    sb.Append(sql, i, j - i + 1);
                    bool blob = word == "X" && i > 0 && char.ToUpperInvariant(sql[i - 1]) == 'X';
                    if (ch == '\'' && word != "AS" && !blob && !Regex.IsMatch(sql.Substring(j + 1), @"^\s*COLLATE\b", RegexOptions.IgnoreCase)) sb.Append(" COLLATE NOCASE");
                    word = null;
                    i = j + 1;
                }
                else if (char.IsLetterOrDigit(ch) || ch == '_')
                {
                    int j = i;
                    while (j < sql.Length && (char.IsLetterOrDigit(sql[j]) || sql[j] == '_' || sql[j] == '$')) j++;
                    word = sql.Substring(i, j - i).ToUpperInvariant();
                    sb.Append(sql, i, j - i);
                    i = j;
                }
                else
                {
                    if (!char.IsWhiteSpace(ch)) word = null;
                    sb.Append(ch);
                    i++;
                }
            }
            return sb.ToString();
        }

        private static int QuotedEnd(string s, int i)
        {
            char close = s[i] == '[' ? ']' : s[i];
            for (int j = i + 1; j < s.Length; j++)
                if (s[j] == close) { if (close != ']' && j + 1 < s.Length && s[j + 1] == close) j++; else return j; }
            return -1;
        }

        private static string Quote(string name) { return "\"" + name.Replace("\"", "\"\"") + "\""; }

        private static string Literal(string s) { return "'" + s.Replace("'", "''") + "'"; }

        private static string Unquote(string name)
        {
            if (name.Length >= 2 && (name[0] == '[' || name[0] == '"' || name[0] == '`'))
                return name[0] == '"' ? name.Substring(1, name.Length - 2).Replace("\"\"", "\"") : name.Substring(1, name.Length - 2);
            return name;
        }

        // The add-in joins Windows paths with '\'; native SQLite needs the real, case-exact path here.
        private static string LocalPath(string path)
        {
            if (Path.DirectorySeparatorChar != '/') return path;
            path = Path.GetFullPath(path.Replace('\\', '/'));
            string cur = "/";
            foreach (string seg in path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string next = Path.Combine(cur, seg);
                if (Directory.Exists(cur))
                {
                    string[] entries = Directory.GetFileSystemEntries(cur);
                    if (!entries.Contains(next)) next = entries.FirstOrDefault(e => string.Equals(Path.GetFileName(e), seg, StringComparison.OrdinalIgnoreCase)) ?? next;
                }
                cur = next;
            }
            return cur;
        }
    }

    internal sealed class OleDbCommand : IDisposable
    {
        public OleDbCommand(string commandText, OleDbConnection connection) { CommandText = commandText; Connection = connection; }

        public string CommandText { get; set; }
        public OleDbConnection Connection { get; set; }

        public int ExecuteNonQuery()
        {
            if (Connection == null || Connection.State != ConnectionState.Open) throw new InvalidOperationException("ExecuteNonQuery requires an open connection.");
            return Connection.ExecuteNonQuery(CommandText);
        }

        public void Dispose() { }
    }

    internal sealed class OleDbDataAdapter : IDisposable
    {
        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection) { SelectCommand = new OleDbCommand(selectCommandText, selectConnection); }

        public OleDbCommand SelectCommand { get; set; }

        public int Fill(DataTable dataTable)
        {
            OleDbConnection conn = SelectCommand.Connection;
            if (conn == null) throw new InvalidOperationException("Fill needs a connection.");
            bool open = conn.State == ConnectionState.Open;
            if (!open) conn.Open();
            try { return conn.Fill(SelectCommand.CommandText, dataTable); }
            finally { if (!open) conn.Close(); }
        }

        public void Dispose() { }
    }
}
