// Part of the FVS stand-in (Forest Vegetation Simulator): the output database named by DSNOUT. Rows are
// kept per destination and table, then written either into an .mdb (here a SQLite file, as the add-in's Jet
// stand-in reads it) or into an .xls/.xlsx workbook (NPOI; one sheet per table, headings in row 1). Existing
// tables and sheets are appended to, with any new column added.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Mono.Data.Sqlite;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace FVSStandIn
{
    // One output row: column names and values (string, int, double or null), in column order.
    internal class Row : List<KeyValuePair<string, object>>
    {
        internal Row(params object[] pairs)
        {
            for (int i = 0; i + 1 < pairs.Length; i += 2) Add((string)pairs[i], pairs[i + 1]);
        }

        internal void Add(string name, object value)
        {
            Add(new KeyValuePair<string, object>(name, value));
        }
    }

    internal class Output
    {
        private readonly Dictionary<string, Dictionary<string, List<Row>>> mDest =
            new Dictionary<string, Dictionary<string, List<Row>>>(StringComparer.OrdinalIgnoreCase);

        internal void Add(string dest, string table, Row row)
        {
            if (!mDest.ContainsKey(dest)) mDest[dest] = new Dictionary<string, List<Row>>();
            if (!mDest[dest].ContainsKey(table)) mDest[dest][table] = new List<Row>();
            mDest[dest][table].Add(row);
        }

        // Writes every destination; returns the error messages.
        internal List<string> Flush()
        {
            var errors = new List<string>();
            foreach (var d in mDest)
            {
                try
                {
                    string ext = Path.GetExtension(d.Key).ToLowerInvariant();
                    if (ext == ".xls" || ext == ".xlsx") WriteWorkbook(d.Key, d.Value); else WriteDatabase(d.Key, d.Value);
                }
                catch (Exception e)
                {
                    errors.Add("cannot write output " + d.Key + ": " + e.Message);
                }
            }
            mDest.Clear();
            return errors;
        }

        private static List<string> Columns(List<Row> rows)
        {
            var cols = new List<string>();
            foreach (Row r in rows)
                foreach (var kv in r)
                    if (!cols.Contains(kv.Key, StringComparer.OrdinalIgnoreCase)) cols.Add(kv.Key);
            return cols;
        }

        private static object Value(Row r, string col)
        {
            foreach (var kv in r) if (string.Equals(kv.Key, col, StringComparison.OrdinalIgnoreCase)) return kv.Value;
            return null;
        }

        private static string SqlType(List<Row> rows, string col)
        {
            object v = rows.Select(r => Value(r, col)).FirstOrDefault(x => x != null);
            return v is string ? "TEXT COLLATE NOCASE" : v is int ? "INT" : "DOUBLE";
        }

        private static void WriteDatabase(string path, Dictionary<string, List<Row>> tables)
        {
            using (var db = new SqliteConnection("Data Source=" + path + ";Version=3;"))
            {
                db.Open();
                using (SqliteTransaction tx = db.BeginTransaction())
                {
                    foreach (var t in tables)
                    {
                        List<string> cols = Columns(t.Value);
                        var have = new List<string>();
                        using (var cmd = new SqliteCommand("PRAGMA table_info([" + t.Key + "])", db, tx))
                        using (SqliteDataReader r = cmd.ExecuteReader())
                            while (r.Read()) have.Add(r["name"].ToString());
                        if (have.Count == 0)
                            Exec(db, tx, "CREATE TABLE [" + t.Key + "] (" + string.Join(", ", cols.Select(c => "[" + c + "] " + SqlType(t.Value, c))) + ")");
                        foreach (string c in cols.Where(c => !have.Contains(c, StringComparer.OrdinalIgnoreCase)))
                            if (have.Count > 0) Exec(db, tx, "ALTER TABLE [" + t.Key + "] ADD COLUMN [" + c + "] " + SqlType(t.Value, c));
                        string sql = "INSERT INTO [" + t.Key + "] (" + string.Join(", ", cols.Select(c => "[" + c + "]")) + ") VALUES ("
                                     + string.Join(", ", cols.Select((c, i) => "@p" + i)) + ")";
                        foreach (Row row in t.Value)
                            using (var cmd = new SqliteCommand(sql, db, tx))
                            {
                                for (int i = 0; i < cols.Count; i++) cmd.Parameters.AddWithValue("@p" + i, Value(row, cols[i]) ?? DBNull.Value);
                                cmd.ExecuteNonQuery();
                            }
                    }
                    tx.Commit();
                }
            }
        }

        private static void Exec(SqliteConnection db, SqliteTransaction tx, string sql)
        {
            using (var cmd = new SqliteCommand(sql, db, tx)) cmd.ExecuteNonQuery();
        }

        private static void WriteWorkbook(string path, Dictionary<string, List<Row>> tables)
        {
            IWorkbook wb;
            if (File.Exists(path) && new FileInfo(path).Length > 0)
                using (FileStream fs = File.OpenRead(path)) wb = WorkbookFactory.Create(fs);
            else
                wb = path.EndsWith(".xlsx", StringComparison.OrdinalIgnoreCase) ? (IWorkbook)new XSSFWorkbook() : new HSSFWorkbook();
            foreach (var t in tables)
            {
                ISheet sh = wb.GetSheet(t.Key) ?? wb.CreateSheet(t.Key);
                bool empty = sh.PhysicalNumberOfRows == 0;
                IRow head = sh.GetRow(0) ?? sh.CreateRow(0);
                var colIndex = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
                for (int c = 0; c < head.LastCellNum; c++)
                {
                    ICell cell = head.GetCell(c);
                    if (cell != null && cell.CellType == CellType.String && !colIndex.ContainsKey(cell.StringCellValue)) colIndex[cell.StringCellValue] = c;
                }
                foreach (string col in Columns(t.Value).Where(c => !colIndex.ContainsKey(c)))
                {
                    int c = Math.Max((int)head.LastCellNum, 0);
                    head.CreateCell(c).SetCellValue(col);
                    colIndex[col] = c;
                }
                int next = empty ? 1 : sh.LastRowNum + 1;
                foreach (Row row in t.Value)
                {
                    IRow xr = sh.CreateRow(next++);
                    foreach (var kv in row)
                    {
                        if (kv.Value == null) continue;
                        ICell cell = xr.CreateCell(colIndex[kv.Key]);
                        if (kv.Value is string) cell.SetCellValue((string)kv.Value); else cell.SetCellValue(Convert.ToDouble(kv.Value));
                    }
                }
            }
            using (var fs = new FileStream(path, FileMode.Create, FileAccess.Write)) wb.Write(fs);
        }
    }
}
