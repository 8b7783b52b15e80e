// Stand-in for ESRI ArcObjects' feature classes, features, fields, cursors, selections and text tables
// (ESRI.ArcGIS.Geodatabase), written for this add-in. A feature class holds its fields (the OID field
// first, then Shape, then the attributes) and its rows in memory. A shapefile's class reads and writes
// its .shp/.shx/.dbf through NetTopologySuite.IO.Esri.Shapefile and its .prj as WKT; the OID of a
// shapefile row is its record's index (0 for the first record), read as the FID field, as in ArcMap.
// Shapefiles hold no nulls: a blank number reads as 0 and a blank text as "".
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using ESRI.ArcGIS.DataSourcesRaster;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;
using NetTopologySuite.IO.Esri;
using NetTopologySuite.IO.Esri.Dbf;
using NetTopologySuite.IO.Esri.Dbf.Fields;
using NetTopologySuite.IO.Esri.Shapefiles.Readers;
using NetTopologySuite.IO.Esri.Shapefiles.Writers;
using Nts = NetTopologySuite.Geometries;
using ShpType = NetTopologySuite.IO.Esri.ShapeType;

namespace ESRI.ArcGIS.Geodatabase
{
    public class FieldsClass : IFields
    {
        public readonly List<FieldClass> List;
        public FieldsClass(List<FieldClass> list) { List = list; }
        public int FieldCount { get { return List.Count; } }
        public IField get_Field(int Index) { return List[Index]; }
        /// <summary>Field names match without regard to case; -1 when missing.</summary>
        public int FindField(string Name) { return List.FindIndex(f => string.Equals(f.Name, Name, StringComparison.OrdinalIgnoreCase)); }
    }

    /// <summary>One row: its values in field order (Values[0] the OID; the shape is Geometry).</summary>
    public class Feature : IFeature, IRow, IFeatureValues
    {
        public readonly FeatureClass Class;
        public readonly List<object> Values;
        public Nts.Geometry Geometry;
        public Feature(FeatureClass fc, List<object> values, Nts.Geometry geometry) { Class = fc; Values = values; Geometry = geometry; }
        public int OID { get { return (int)Values[0]; } }
        public IFields Fields { get { return Class.Fields; } }
        public object get_Value(int Index) { return Index == 1 ? Shape : Values[Index]; }
        /// <summary>Sets the value as the field's type holds it; the row changes on UpdateFeature.</summary>
        public void set_Value(int Index, object Value) { Values[Index] = FeatureClass.As(Class.FieldList[Index].Type, Value); }
        public IFeatureValues Value { get { return this; } }
        public object this[int index] { get { return get_Value(index); } }
        private IGeometry Shape
        {
            get
            {
                Nts.Point p = Geometry as Nts.Point;
                // Any shape that is not a point, polylines and multipoints included, comes back as
                // a PolygonClass, whereas ArcObjects returns a geometry of the feature class's own
                // shape type.
                return p != null ? new PointClass { X = p.X, Y = p.Y, SpatialReference = Class.SpatialReference } : (IGeometry)new PolygonClass(Geometry);
            }
        }
        internal Feature Copy() { return new Feature(Class, new List<object>(Values), Geometry); }
    }

    /// <summary>A feature class in memory; row i has OID i.</summary>
    public class FeatureClass : IFeatureClass, IDataset, IGeoDataset, ITable
    {
        public string Name;
        public esriGeometryType ShapeType;
        public readonly List<FieldClass> FieldList = new List<FieldClass>();
        public readonly List<Feature> Rows = new List<Feature>();
        public ISpatialReference SpatialReference { get; set; }

        public FeatureClass(string name, esriGeometryType shapeType, string oidField, ISpatialReference sr)
        {
            Name = name; ShapeType = shapeType; SpatialReference = sr ?? new UnknownCoordinateSystemClass();
            FieldList.Add(new FieldClass { Name = oidField, Type = esriFieldType.esriFieldTypeOID, IsNullable = false });
            FieldList.Add(new FieldClass { Name = "Shape", Type = esriFieldType.esriFieldTypeGeometry });
        }

        /// <summary>Adds a row with the attributes in field order (after OID and Shape).</summary>
        public Feature AddRow(Nts.Geometry g, IEnumerable<object> attributes)
        {
            List<object> v = new List<object> { Rows.Count, null };
            v.AddRange(attributes.Select((a, i) => As(FieldList[i + 2].Type, a)));
            Feature f = new Feature(this, v, g);
            Rows.Add(f);
            return f;
        }

        /// <summary>A value as a field of the type holds it; nothing reads as 0 or "".</summary>
        internal static object As(esriFieldType type, object v)
        {
            // For number and text fields, a null or DBNull becomes 0 or "", and only dates keep
            // null. ArcObjects instead keeps DBNull in a nullable field.
            if (v is DBNull) v = null;
            switch (type)
            {
                case esriFieldType.esriFieldTypeOID: case esriFieldType.esriFieldTypeSmallInteger: case esriFieldType.esriFieldTypeInteger:
                    return v == null || v as string == "" ? 0 : Convert.ToInt32(v, CultureInfo.InvariantCulture);
                case esriFieldType.esriFieldTypeSingle: case esriFieldType.esriFieldTypeDouble:
                    return v == null || v as string == "" ? 0.0 : Convert.ToDouble(v, CultureInfo.InvariantCulture);
                case esriFieldType.esriFieldTypeDate: return v == null ? (object)null : Convert.ToDateTime(v, CultureInfo.InvariantCulture);
                default: return v == null ? "" : Convert.ToString(v, CultureInfo.InvariantCulture);
            }
        }

        public string AliasName { get { return Name; } }
        /// <summary>
        /// The filter is ignored here and the count is of all rows, whereas ArcObjects counts only
        /// the rows the filter matches.
        /// </summary>
        public int FeatureCount(IQueryFilter QueryFilter) { return Rows.Count; }
        public IFields Fields { get { return new FieldsClass(FieldList); } }
        public int FindField(string Name) { return Fields.FindField(Name); }
        /// <summary>
        /// Here Search and Update both ignore the filter and Recycling, and give every row as a
        /// fresh copy. ArcObjects applies the query filter and, with Recycling true, reuses one row
        /// object for each fetch.
        /// </summary>
        public IFeatureCursor Search(IQueryFilter filter, bool Recycling) { return new FeatureCursor(this, Rows); }
        public IFeatureCursor Update(IQueryFilter filter, bool Recycling) { return new FeatureCursor(this, Rows); }

        /// <summary>Keeps the feature's attribute values as its row's.</summary>
        public virtual void Store(Feature f)
        {
            // Only attribute values are written back. A feature's changed Geometry never reaches
            // the row, nor the .shp of a shapefile, whereas ArcObjects also stores a changed
            // shape.
            for (int i = 2; i < f.Values.Count; i++) Rows[f.OID].Values[i] = f.Values[i];
        }

        /// <summary>A new field; every row gets 0 or "" in it.</summary>
        public virtual void AddField(IField Field)
        {
            FieldClass f = (FieldClass)Field;
            if (FindField(f.Name) >= 0) throw new ArgumentException("Field already exists: " + f.Name);
            FieldList.Add(new FieldClass { Name = f.Name, Type = f.Type, IsNullable = f.IsNullable });
            foreach (Feature row in Rows) row.Values.Add(As(f.Type, null));
        }

        public bool CanCopy() { return true; }
        /// <summary>Copies the class as a shapefile into the folder workspace (a folder or a .gdb).</summary>
        public IDataset Copy(string copyName, IWorkspace copyWorkspace) { return ShapefileClass.Write(this, ((FolderWorkspace)copyWorkspace).Folder, copyName); }
        public virtual void Delete() { throw new NotSupportedException("An in-memory feature class has nothing to delete: " + Name); }
        public virtual IName FullName { get { return new FeatureClassNameClass { Name = Name, Target = this }; } }
        public virtual IWorkspace Workspace { get { return null; } }
    }

    /// <summary>Point features made from a table's X and Y columns.</summary>
    public class XYEventSourceClass : FeatureClass, IXYEventSource
    {
        public XYEventSourceClass(string name, ISpatialReference sr) : base(name, esriGeometryType.esriGeometryPoint, "OBJECTID", sr) { }
    }

    /// <summary>A shapefile Folder/Name.shp with its .shx, .dbf and .prj; also its own feature dataset.</summary>
    public class ShapefileClass : FeatureClass, IFeatureDataset
    {
        static readonly string[] Parts = { ".shp", ".shx", ".dbf", ".prj", ".cpg", ".sbn", ".sbx", ".shp.xml" };
        public readonly string Folder;
        private List<DbfField> mDbf = new List<DbfField>();
        private ShpType mShapeType;
        private Encoding mEncoding;
        private ShapefileClass(string folder, string name, ISpatialReference sr) : base(name, esriGeometryType.esriGeometryNull, "FID", sr) { Folder = folder; }

        private string ShpPath { get { return Path.Combine(Folder, Name + ".shp"); } }
        internal static string Strip(string name) { return name.EndsWith(".shp", StringComparison.OrdinalIgnoreCase) ? name.Substring(0, name.Length - 4) : name; }

        public static ShapefileClass Open(string folder, string name)
        {
            ShapefileClass fc = new ShapefileClass(AsciiGrid.Native(folder), Strip(name), null);
            if (!File.Exists(fc.ShpPath)) throw new FileNotFoundException("Shapefile not found: " + fc.ShpPath);
            fc.SpatialReference = CoordinateSystemClass.FromFile(Path.ChangeExtension(fc.ShpPath, ".prj"));
            fc.mShapeType = Shapefile.GetShapeType(fc.ShpPath);
            fc.ShapeType = ToEsri(fc.mShapeType);
            using (ShapefileReader r = Shapefile.OpenRead(fc.ShpPath))
            {
                fc.mEncoding = r.Encoding;
                fc.mDbf = r.Fields.ToList();
                foreach (DbfField d in fc.mDbf) fc.FieldList.Add(new FieldClass { Name = d.Name, Type = ToEsri(d) });
                while (r.Read()) fc.AddRow(r.Geometry, fc.mDbf.Select(d => d.Value));
            }
            return fc;
        }

        /// <summary>Writes the feature class as the shapefile Folder/Name and opens it.</summary>
        public static ShapefileClass Write(FeatureClass fc, string folder, string name)
        {
            string dir = AsciiGrid.Native(folder), shp = Path.Combine(dir, Strip(name) + ".shp");
            if (!Directory.Exists(dir)) throw new DirectoryNotFoundException("Workspace not found: " + folder);
            if (File.Exists(shp)) throw new IOException("Shapefile already exists: " + shp);
            ShapefileClass from = fc as ShapefileClass;
            List<DbfField> defs = from != null ? from.mDbf : fc.FieldList.Skip(2).Select((f, i) => Def(f, fc.Rows.Select(r => r.Values[i + 2]))).ToList();
            Save(shp, from != null ? from.mShapeType : ToShp(fc.ShapeType), defs, fc.Rows, fc.SpatialReference, from == null ? null : from.mEncoding);
            return Open(dir, name);
        }

        private static void Save(string shp, ShpType type, List<DbfField> defs, List<Feature> rows, ISpatialReference sr, Encoding enc)
        {
            ShapefileWriterOptions options = new ShapefileWriterOptions(type, defs.ToArray());
            if (enc != null) options.Encoding = enc;
            using (ShapefileWriter w = Shapefile.OpenWrite(shp, options))
                foreach (Feature row in rows)
                {
                    w.Geometry = row.Geometry;
                    for (int i = 0; i < defs.Count; i++) w.Fields[i].Value = row.Values[i + 2];
                    w.Write();
                }
            CoordinateSystemClass.ToFile(sr, Path.ChangeExtension(shp, ".prj"));
        }

        /// <summary>The .dbf field for a field of the type (names are cut to 10 characters).</summary>
        private static DbfField Def(FieldClass f, IEnumerable<object> values)
        {
            string n = f.Name.Length > 10 ? f.Name.Substring(0, 10) : f.Name;
            switch (f.Type)
            {
                case esriFieldType.esriFieldTypeSmallInteger: case esriFieldType.esriFieldTypeInteger: return new DbfNumericInt32Field(n);
                case esriFieldType.esriFieldTypeSingle: case esriFieldType.esriFieldTypeDouble: return new DbfNumericDoubleField(n);
                case esriFieldType.esriFieldTypeDate: return new DbfDateField(n, 8);
                default: return new DbfCharacterField(n, Math.Min(254, Math.Max(50, values.Select(v => Convert.ToString(v).Length).DefaultIfEmpty(0).Max())));
            }
        }

        private static esriFieldType ToEsri(DbfField d)
        {
            if (d is DbfNumericInt32Field || d is DbfNumericInt64Field) return esriFieldType.esriFieldTypeInteger;
            if (d.FieldType == DbfType.Numeric || d.FieldType == DbfType.Float) return esriFieldType.esriFieldTypeDouble;
            return d.FieldType == DbfType.Date ? esriFieldType.esriFieldTypeDate : esriFieldType.esriFieldTypeString;
        }

        private static esriGeometryType ToEsri(ShpType t)
        {
            if (t == ShpType.Point || t == ShpType.PointZM || t == ShpType.PointM) return esriGeometryType.esriGeometryPoint;
            if (t == ShpType.MultiPoint || t == ShpType.MultiPointZM || t == ShpType.MultiPointM) return esriGeometryType.esriGeometryMultipoint;
            if (t == ShpType.PolyLine || t == ShpType.PolyLineZM || t == ShpType.PolyLineM) return esriGeometryType.esriGeometryPolyline;
            return t == ShpType.NullShape ? esriGeometryType.esriGeometryNull : esriGeometryType.esriGeometryPolygon;
        }

        private static ShpType ToShp(esriGeometryType t)
        {
            switch (t)
            {
                case esriGeometryType.esriGeometryPoint: return ShpType.Point;
                case esriGeometryType.esriGeometryMultipoint: return ShpType.MultiPoint;
                case esriGeometryType.esriGeometryPolyline: return ShpType.PolyLine;
                case esriGeometryType.esriGeometryPolygon: return ShpType.Polygon;
                default: throw new NotSupportedException("No shapefile type for " + t);
            }
        }

        /// <summary>Keeps the values and rewrites the row's .dbf record where it lies (records have a fixed size).</summary>
        public override void Store(Feature f)
        {
            base.Store(f);
            byte[] one;
            using (MemoryStream ms = new MemoryStream())
            {
                using (DbfWriter w = new DbfWriter(ms, mDbf, mEncoding))
                {
                    for (int i = 0; i < mDbf.Count; i++) w.Fields[i].Value = f.Values[i + 2];
                    w.Write();
                }
                one = ms.ToArray();
            }
            int head = BitConverter.ToUInt16(one, 8), size = BitConverter.ToUInt16(one, 10);
            using (FileStream fs = new FileStream(Path.ChangeExtension(ShpPath, ".dbf"), FileMode.Open, FileAccess.ReadWrite))
            {
                byte[] h = new byte[12];
                fs.Read(h, 0, 12);
                if (BitConverter.ToUInt16(h, 10) != size) throw new IOException("The fields of " + ShpPath + " changed on disk");
                fs.Position = BitConverter.ToUInt16(h, 8) + (long)f.OID * size;
                fs.Write(one, head, size);
            }
        }

        /// <summary>Adds the field (its name cut to 10 characters) and rewrites the shapefile.</summary>
        public override void AddField(IField Field)
        {
            FieldClass f = (FieldClass)Field;
            FieldClass cut = new FieldClass { Name = f.Name.Length > 10 ? f.Name.Substring(0, 10) : f.Name, Type = f.Type, IsNullable = f.IsNullable };
            base.AddField(cut);
            mDbf.Add(Def(cut, Rows.Select(r => r.Values.Last())));
            Save(ShpPath, mShapeType, mDbf, Rows, SpatialReference, mEncoding);
        }

        /// <summary>Deletes every file of the shapefile.</summary>
        public override void Delete()
        {
            foreach (string ext in Parts) { string p = Path.Combine(Folder, Name + ext); if (File.Exists(p)) File.Delete(p); }
        }

        public override IName FullName
        {
            get { return new FeatureClassNameClass { Name = Name, WorkspaceName = new WorkspaceNameClass { PathName = Folder, WorkspaceFactoryProgID = "esriDataSourcesFile.ShapefileWorkspaceFactory" } }; }
        }
        public override IWorkspace Workspace { get { return new FolderWorkspace(Folder); } }
    }

    /// <summary>A cursor over copies of the rows; UpdateFeature stores a copy back.</summary>
    public class FeatureCursor : IFeatureCursor, ICursor
    {
        private readonly FeatureClass mClass;
        private readonly List<Feature> mRows;
        private int mNext;
        public FeatureCursor(FeatureClass fc, IEnumerable<Feature> rows) { mClass = fc; mRows = rows.ToList(); }
        public IFeature NextFeature() { return mNext < mRows.Count ? mRows[mNext++].Copy() : null; }
        public void UpdateFeature(IFeature Object) { mClass.Store((Feature)Object); }
    }

    /// <summary>A layer's selected features by OID. The host has no selection tool: whoever holds the layer fills OIDs.</summary>
    public class SelectionSetClass : ISelectionSet
    {
        public readonly FeatureClass Class;
        public readonly List<int> OIDs = new List<int>();
        public SelectionSetClass(FeatureClass fc) { Class = fc; }
        public int Count { get { return OIDs.Count; } }
        /// <summary>
        /// The filter and Recycling are ignored here: the cursor walks every selected OID, whereas
        /// ArcObjects gives only the selected rows that the filter matches.
        /// </summary>
        public void Search(IQueryFilter QueryFilter, bool Recycling, out ICursor Cursor) { Cursor = new FeatureCursor(Class, OIDs.Select(i => Class.Rows[i])); }
    }

    /// <summary>A comma- or tab-separated text table with a header row (a text workspace's table).</summary>
    public class TextTableClass : ITable, IDataset, IObjectClass
    {
        public readonly string Folder, Name;
        public readonly List<FieldClass> Columns = new List<FieldClass>();
        public readonly List<object[]> Rows = new List<object[]>();

        /// <summary>Reads the table; a column whose cells all read as whole numbers is Integer, as numbers Double, else String.</summary>
        public TextTableClass(string folder, string name)
        {
            Folder = AsciiGrid.Native(folder); Name = name;
            string[] lines = File.ReadAllLines(Path.Combine(Folder, name)).Where(l => l.Trim() != "").ToArray();
            char sep = lines[0].IndexOf('\t') >= 0 ? '\t' : ',';
            string[][] cells = lines.Select(l => l.Split(sep).Select(c => c.Trim().Trim('"')).ToArray()).ToArray();
            for (int c = 0; c < cells[0].Length; c++)
            {
                string[] col = cells.Skip(1).Select(r => c < r.Length ? r[c] : "").ToArray();
                int n; double d;
                esriFieldType t = col.All(s => s == "" || int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out n)) ? esriFieldType.esriFieldTypeInteger
                    : col.All(s => s == "" || double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d)) ? esriFieldType.esriFieldTypeDouble : esriFieldType.esriFieldTypeString;
                Columns.Add(new FieldClass { Name = cells[0][c], Type = t });
            }
            foreach (string[] r in cells.Skip(1)) Rows.Add(Columns.Select((f, c) => FeatureClass.As(f.Type, c < r.Length ? r[c] : null)).ToArray());
        }

        public int FindField(string name) { return new FieldsClass(Columns).FindField(name); }
        public void AddField(IField Field) { throw new NotSupportedException("A text table is read only: " + Name); }
        public bool CanCopy() { return false; }
        public IDataset Copy(string copyName, IWorkspace copyWorkspace) { throw new NotSupportedException("A text table is not copied: " + Name); }
        public void Delete() { throw new NotSupportedException("A text table is not deleted: " + Name); }
        public IName FullName { get { return new TableNameClass { Name = Name, WorkspaceName = new WorkspaceNameClass { PathName = Folder, WorkspaceFactoryProgID = "esriDataSourcesFile.TextFileWorkspaceFactory" } }; } }
        public IWorkspace Workspace { get { return new FolderWorkspace(Folder); } }
    }

    public class TableNameClass : IDatasetName, IName
    {
        public string Name { get; set; }
        public IWorkspaceName WorkspaceName { get; set; }
        public object Open() { return ((IFeatureWorkspace)((IName)WorkspaceName).Open()).OpenTable(Name); }
    }

    public class RasterDatasetNameClass : IDatasetName, IName
    {
        public string Name { get; set; }
        public IWorkspaceName WorkspaceName { get; set; }
        public object Open() { return ((IRasterWorkspace)((IName)WorkspaceName).Open()).OpenRasterDataset(Name); }
    }

    public class EnumDatasetName : IEnumDatasetName
    {
        private readonly List<IDatasetName> mNames;
        private int mNext;
        public EnumDatasetName(List<IDatasetName> names) { mNames = names; }
        public IDatasetName Next() { return mNext < mNames.Count ? mNames[mNext++] : null; }
        public void Reset() { mNext = 0; }
    }
}

namespace ESRI.ArcGIS.Geometry
{
    /// <summary>A feature's polygon (or other non-point shape), held as its NetTopologySuite geometry.</summary>
    public class PolygonClass : IGeometry
    {
        public readonly NetTopologySuite.Geometries.Geometry Geometry;
        public PolygonClass(NetTopologySuite.Geometries.Geometry geometry) { Geometry = geometry; }
    }
}

namespace ESRI.ArcGIS.DataSourcesRaster
{
    /// <summary>A folder (or a .gdb folder) as a feature workspace: its shapefiles, text tables and rasters.</summary>
    public partial class FolderWorkspace : IFeatureWorkspace, IDataset
    {
        public IFeatureClass OpenFeatureClass(string Name) { return ShapefileClass.Open(Folder, Name); }
        public IFeatureDataset OpenFeatureDataset(string Name) { return ShapefileClass.Open(Folder, Name); }

        /// <summary>A text file by its file name, else a shapefile's attribute table.</summary>
        public ITable OpenTable(string Name)
        {
            bool text = File.Exists(Path.Combine(Folder, Name)) && !Name.EndsWith(".shp", StringComparison.OrdinalIgnoreCase);
            return text ? (ITable)new TextTableClass(Folder, Name) : ShapefileClass.Open(Folder, Name);
        }

        /// <summary>The shapefiles (feature classes) and rasters (GRID folders, .asc files) here.</summary>
        public IEnumDatasetName get_DatasetNames(esriDatasetType DatasetType)
        {
            List<IDatasetName> names = new List<IDatasetName>();
            // Only feature classes and rasters are listed. esriDTTable, or any other type, gives
            // an empty list, and esriDTAny leaves out text tables, whereas ArcObjects also lists
            // the tables of a folder.
            bool any = DatasetType == esriDatasetType.esriDTAny;
            if (any || DatasetType == esriDatasetType.esriDTFeatureClass)
                foreach (string f in Directory.GetFiles(Folder, "*.shp").OrderBy(f => f))
                    names.Add(new FeatureClassNameClass { Name = Path.GetFileNameWithoutExtension(f), WorkspaceName = (IWorkspaceName)FullName });
            if (any || DatasetType == esriDatasetType.esriDTRasterDataset)
            {
                IEnumerable<string> grids = Directory.GetDirectories(Folder).Where(d => File.Exists(Path.Combine(d, Path.GetFileName(d) + ".asc"))).Select(Path.GetFileName);
                foreach (string g in grids.Concat(Directory.GetFiles(Folder, "*.asc").Select(Path.GetFileName)).OrderBy(g => g))
                    names.Add(new RasterDatasetNameClass { Name = g, WorkspaceName = (IWorkspaceName)FullName });
            }
            return new EnumDatasetName(names);
        }

        public bool CanCopy() { return false; }
        public IDataset Copy(string copyName, IWorkspace copyWorkspace) { throw new NotSupportedException("A workspace is not copied: " + Folder); }
        public void Delete() { throw new NotSupportedException("A workspace is not deleted: " + Folder); }
        public IName FullName { get { return new WorkspaceNameClass { PathName = Folder }; } }
        public IWorkspace Workspace { get { return this; } }
    }
}
