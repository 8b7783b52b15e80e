// Stand-in for ESRI ArcObjects' Access workspace (ESRI.ArcGIS.DataSourcesGDB) and memory relationship
// classes (ESRI.ArcGIS.Geodatabase), written for this add-in: a table of an .mdb (here the Jet stand-in's
// SQLite file) is read into memory and joined by key to a feature class, as a layer's displayed join.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geodatabase;
using Mono.Data.Sqlite;

namespace ESRI.ArcGIS.DataSourcesGDB
{
    [ComVisible(true), ProgId("esriDataSourcesGDB.AccessWorkspaceFactory")]
    public class AccessWorkspaceFactory : IWorkspaceFactory
    {
        public IWorkspaceName Create(string parentDirectory, string Name, IPropertySet ConnectionProperties, int hWnd) { throw new NotSupportedException("The stand-in opens existing .mdb files only"); }
        public bool IsWorkspace(string fileName) { return File.Exists(AccessWorkspace.Native(fileName)); }
        public IWorkspace OpenFromFile(string fileName, int hWnd) { return new AccessWorkspace(fileName); }
    }

    /// <summary>An .mdb as a workspace of tables.</summary>
    public class AccessWorkspace : IWorkspace, IFeatureWorkspace
    {
        public readonly string Path;
        public AccessWorkspace(string path)
        {
            Path = Native(path);
            if (!File.Exists(Path)) throw new FileNotFoundException("Database not found: " + path);
        }
        internal static string Native(string path) { return System.IO.Path.GetFullPath(path.Replace('\\', '/')); }

        /// <summary>The table's rows as they are now.</summary>
        public ITable OpenTable(string Name)
        {
            var csb = new SqliteConnectionStringBuilder { DataSource = Path, FailIfMissing = true, Version = 3 };
            using (var db = new SqliteConnection(csb.ConnectionString))
            {
                db.Open();
                using (var cmd = db.CreateCommand())
                {
                    cmd.CommandText = "SELECT * FROM \"" + Name.Replace("\"", "\"\"") + "\"";
                    using (var r = cmd.ExecuteReader())
                    {
                        AccessTableClass t = new AccessTableClass(Name, Enumerable.Range(0, r.FieldCount).Select(r.GetName).ToArray());
                        while (r.Read())
                        {
                            object[] row = new object[r.FieldCount];
                            r.GetValues(row);
                            t.Rows.Add(row.Select(v => v is DBNull ? null : v).ToArray());
                        }
                        return t;
                    }
                }
            }
        }

        public IFeatureClass OpenFeatureClass(string Name) { throw new NotSupportedException("No feature classes in the stand-in's .mdb: " + Name); }
        public IFeatureDataset OpenFeatureDataset(string Name) { throw new NotSupportedException("No feature datasets in the stand-in's .mdb: " + Name); }
        public IEnumDatasetName get_DatasetNames(esriDatasetType DatasetType) { throw new NotSupportedException("The stand-in lists no .mdb datasets"); }
    }

    /// <summary>A table read from an .mdb: its column names and rows.</summary>
    public class AccessTableClass : ITable, IObjectClass
    {
        public readonly string Name;
        public readonly string[] Columns;
        public readonly List<object[]> Rows = new List<object[]>();
        public AccessTableClass(string name, string[] columns) { Name = name; Columns = columns; }
        public int FindField(string name) { return Array.FindIndex(Columns, c => string.Equals(c, name, StringComparison.OrdinalIgnoreCase)); }
        public void AddField(IField Field) { throw new NotSupportedException("The stand-in's .mdb tables are read only: " + Name); }
    }
}

namespace ESRI.ArcGIS.Geodatabase
{
    using ESRI.ArcGIS.DataSourcesGDB;

    public class MemoryRelationshipClassFactoryClass : IMemoryRelationshipClassFactory
    {
        /// <summary>
        /// Joins the origin table to the destination feature class: each feature gets the first
        /// table row whose primary key equals the feature's foreign key (numbers by value, text without
        /// regard to case), or none.
        /// </summary>
        public IRelationshipClass Open(string Name, IObjectClass OriginClass, string OriginPrimaryKey, IObjectClass DestinationClass, string OriginForeignKey, string forwardLabel, string backwardLabel, esriRelCardinality Cardinality)
        {
            AccessTableClass table = (AccessTableClass)OriginClass;
            FeatureClass fc = (FeatureClass)DestinationClass;
            int pk = table.FindField(OriginPrimaryKey), fk = fc.FindField(OriginForeignKey);
            if (pk < 0) throw new ArgumentException("No field " + OriginPrimaryKey + " in " + table.Name);
            if (fk < 0) throw new ArgumentException("No field " + OriginForeignKey + " in " + fc.Name);
            MemoryRelationshipClass rel = new MemoryRelationshipClass(Name, table, fc);
            foreach (Feature f in fc.Rows)
            {
                object[] row = table.Rows.FirstOrDefault(r => SameKey(r[pk], f.Values[fk]));
                if (row != null) rel.Joined[f.OID] = row;
            }
            return rel;
        }

        private static bool SameKey(object a, object b)
        {
            if (a == null || b == null) return false;
            double x, y;
            string sa = Convert.ToString(a, CultureInfo.InvariantCulture), sb = Convert.ToString(b, CultureInfo.InvariantCulture);
            if (double.TryParse(sa, NumberStyles.Float, CultureInfo.InvariantCulture, out x) && double.TryParse(sb, NumberStyles.Float, CultureInfo.InvariantCulture, out y)) return x == y;
            return string.Equals(sa, sb, StringComparison.OrdinalIgnoreCase);
        }
    }

    /// <summary>A join held in memory: the table row of each joined feature, by the feature's OID.</summary>
    public class MemoryRelationshipClass : IRelationshipClass
    {
        public readonly string Name;
        public readonly AccessTableClass Table;
        public readonly FeatureClass Features;
        public readonly Dictionary<int, object[]> Joined = new Dictionary<int, object[]>();
        public MemoryRelationshipClass(string name, AccessTableClass table, FeatureClass features) { Name = name; Table = table; Features = features; }

        /// <summary>The joined table's value of the field for the feature, or null when it has no row.</summary>
        public object Value(int oid, string field)
        {
            object[] row;
            return Joined.TryGetValue(oid, out row) ? row[Table.FindField(field)] : null;
        }
    }
}
