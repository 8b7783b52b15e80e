// Stand-in for the ESRI.ArcGIS.Geodatabase part of ESRI ArcObjects, written for this add-in.
using System;
using System.Globalization;
using System.Linq;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geometry;

namespace ESRI.ArcGIS.Geodatabase
{
    public enum esriDatasetType { esriDTAny, esriDTFeatureDataset, esriDTFeatureClass, esriDTTable, esriDTRasterDataset }
    public enum esriFeatureType { esriFTSimple }
    public enum esriFieldType { esriFieldTypeSmallInteger, esriFieldTypeInteger, esriFieldTypeSingle, esriFieldTypeDouble, esriFieldTypeString, esriFieldTypeDate, esriFieldTypeOID, esriFieldTypeGeometry }
    public enum esriJoinType { esriLeftInnerJoin, esriLeftOuterJoin }
    public enum esriRelCardinality { esriRelCardinalityOneToOne, esriRelCardinalityOneToMany, esriRelCardinalityManyToMany }
    public enum rstPixelType { PT_U1, PT_U2, PT_U4, PT_UCHAR, PT_CHAR, PT_USHORT, PT_SHORT, PT_ULONG, PT_LONG, PT_FLOAT, PT_DOUBLE, PT_COMPLEX, PT_DCOMPLEX, PT_CSHORT, PT_CLONG, PT_UNKNOWN }

    public interface ICursor { }
    public interface IGeometryDef { }
    public interface IObjectClass { }
    public interface IQueryFilter { }
    public interface IRasterStorageDef
    {
        IPoint Origin { get; set; }
        IPnt CellSize { get; set; }
    }
    public interface IRelationshipClass { }
    public interface IRow { }
    public interface IXYEventProperties { }
    public interface IXYEventSource { }

    public interface IDataset
    {
        bool CanCopy();
        IDataset Copy(string copyName, IWorkspace copyWorkspace);
        void Delete();
        IName FullName { get; }
        IWorkspace Workspace { get; }
    }

    public interface IDatasetName
    {
        string Name { get; set; }
        IWorkspaceName WorkspaceName { set; }
    }

    public interface IEnumDatasetName
    {
        IDatasetName Next();
        void Reset();
    }

    // Stands for the COM indexed property IFeature.Value[i].
    public interface IFeatureValues
    {
        object this[int index] { get; }
    }

    public interface IFeature
    {
        IFields Fields { get; }
        object get_Value(int Index);
        void set_Value(int Index, object Value);
        IFeatureValues Value { get; }
    }

    public interface IFeatureClass : IObjectClass
    {
        string AliasName { get; }
        int FeatureCount(IQueryFilter QueryFilter);
        IFields Fields { get; }
        int FindField(string Name);
        IFeatureCursor Search(IQueryFilter filter, bool Recycling);
        IFeatureCursor Update(IQueryFilter filter, bool Recycling);
    }

    public interface IFeatureClassName
    {
        esriFeatureType FeatureType { set; }
        string ShapeFieldName { set; }
        esriGeometryType ShapeType { set; }
    }

    public interface IFeatureCursor
    {
        IFeature NextFeature();
        void UpdateFeature(IFeature Object);
    }

    public interface IFeatureDataset { void Delete(); }

    public interface IFeatureWorkspace
    {
        IFeatureClass OpenFeatureClass(string Name);
        IFeatureDataset OpenFeatureDataset(string Name);
        ITable OpenTable(string Name);
    }

    public interface IField { string Name { get; } }

    public interface IFieldEdit
    {
        bool IsNullable_2 { set; }
        string Name_2 { set; }
        esriFieldType Type_2 { set; }
    }

    public interface IFields
    {
        int FieldCount { get; }
        int FindField(string Name);
        IField get_Field(int Index);
    }

    public interface IGeoDataset { ISpatialReference SpatialReference { get; } }

    public interface IGeoDatasetSchemaEdit2 { void AlterSpatialReference(ISpatialReference spatialReference); }

    public interface IMemoryRelationshipClassFactory
    {
        IRelationshipClass Open(string Name, IObjectClass OriginClass, string OriginPrimaryKey, IObjectClass DestinationClass, string OriginForeignKey, string forwardLabel, string backwardLabel, esriRelCardinality Cardinality);
    }

    public interface IPixelBlock { object GetVal(int iBand, int X, int Y); }

    public interface IPnt
    {
        void SetCoords(double dX, double dY);
        double X { get; set; }
        double Y { get; set; }
    }

    public interface IRaster { IPixelBlock CreatePixelBlock(IPnt tlc); }

    public interface IRasterDataset { IRaster CreateDefaultRaster(); }

    public interface IRasterDataset2
    {
        IRaster CreateDefaultRaster();
        IRaster CreateFullRaster();
    }

    public interface IRasterDef { ISpatialReference SpatialReference { set; } }

    public interface IRasterWorkspaceEx
    {
        IRasterDataset CreateRasterDataset(string Name, int numBands, rstPixelType PixelType, IRasterStorageDef storageDef, string configKeyword, IRasterDef rasterDef, IGeometryDef geometryDef);
        IRasterDataset OpenRasterDataset(string Name);
    }

    public interface ISelectionSet
    {
        int Count { get; }
        void Search(IQueryFilter QueryFilter, bool Recycling, out ICursor Cursor);
    }

    public interface ITable { void AddField(IField Field); }

    public interface IWorkspace { IEnumDatasetName get_DatasetNames(esriDatasetType DatasetType); }

    public interface IWorkspaceFactory
    {
        IWorkspaceName Create(string parentDirectory, string Name, IPropertySet ConnectionProperties, int hWnd);
        bool IsWorkspace(string fileName);
        IWorkspace OpenFromFile(string fileName, int hWnd);
    }

    public interface IWorkspaceName
    {
        string PathName { set; }
        string WorkspaceFactoryProgID { set; }
    }

    public interface IXYEvent2FieldsProperties : IXYEventProperties
    {
        string XFieldName { set; }
        string YFieldName { set; }
    }

    public interface IXYEventSourceName
    {
        IXYEventProperties EventProperties { set; }
        IName EventTableName { set; }
        ISpatialReference SpatialReference { set; }
    }

    public class DblPnt : IPnt
    {
        public double X { get; set; }
        public double Y { get; set; }
        public void SetCoords(double dX, double dY) { X = dX; Y = dY; }
    }

    public class DblPntClass : DblPnt { }

    public class PntClass : IPnt
    {
        public double X { get; set; }
        public double Y { get; set; }
        public void SetCoords(double dX, double dY) { X = dX; Y = dY; }
    }

    public class FieldClass : IField, IFieldEdit
    {
        public string Name { get; set; }
        public esriFieldType Type { get; set; }
        public bool IsNullable { get; set; } = true;
        public string Name_2 { set { Name = value; } }
        public esriFieldType Type_2 { set { Type = value; } }
        public bool IsNullable_2 { set { IsNullable = value; } }
    }

    public class FeatureClassNameClass : IFeatureClassName, IDatasetName, IName
    {
        public esriFeatureType FeatureType { get; set; }
        public string ShapeFieldName { get; set; }
        public esriGeometryType ShapeType { get; set; }
        public string Name { get; set; }
        public IWorkspaceName WorkspaceName { get; set; }
        // the class an in-memory feature class names (an XY event source); else it opens from its workspace
        public FeatureClass Target;
        public object Open() { return Target ?? ((IFeatureWorkspace)((IName)WorkspaceName).Open()).OpenFeatureClass(Name); }
    }

    /// <summary>Names a folder workspace: a raster, shapefile or text folder, or a .gdb folder.</summary>
    public class WorkspaceNameClass : IWorkspaceName, IName
    {
        public string PathName { get; set; }
        public string WorkspaceFactoryProgID { get; set; }
        /// <summary>
        /// Opens a folder workspace from PathName no matter what WorkspaceFactoryProgID holds. In
        /// ArcObjects the name opens through the workspace factory that the ProgID names.
        /// </summary>
        public object Open() { return new DataSourcesRaster.FolderWorkspace(PathName); }
    }

    public class RasterDefClass : IRasterDef
    {
        public ISpatialReference SpatialReference { get; set; }
    }

    public class RasterStorageDefClass : IRasterStorageDef
    {
        public IPoint Origin { get; set; }
        public IPnt CellSize { get; set; }
    }

    public class XYEvent2FieldsPropertiesClass : IXYEvent2FieldsProperties
    {
        public string XFieldName { get; set; }
        public string YFieldName { get; set; }
    }

    public class XYEventSourceNameClass : IXYEventSourceName, IName
    {
        public IXYEventProperties EventProperties { get; set; }
        public IName EventTableName { get; set; }
        public ISpatialReference SpatialReference { get; set; }

        /// <summary>Point features at the X and Y columns of the event table; rows whose X or Y is no number are left out.</summary>
        public object Open()
        {
            TextTableClass table = (TextTableClass)EventTableName.Open();
            XYEvent2FieldsPropertiesClass props = (XYEvent2FieldsPropertiesClass)EventProperties;
            int x = table.FindField(props.XFieldName), y = table.FindField(props.YFieldName);
            if (x < 0 || y < 0) throw new ArgumentException("No X or Y column " + props.XFieldName + ", " + props.YFieldName + " in " + table.Name);
            XYEventSourceClass fc = new XYEventSourceClass(table.Name + " Events", SpatialReference);
            fc.FieldList.AddRange(table.Columns.Select(c => new FieldClass { Name = c.Name, Type = c.Type }));
            foreach (object[] row in table.Rows)
            {
                double px, py;
                if (double.TryParse(Convert.ToString(row[x], CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture, out px) &&
                    double.TryParse(Convert.ToString(row[y], CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture, out py))
                    fc.AddRow(new NetTopologySuite.Geometries.Point(px, py), row);
            }
            return fc;
        }
    }
}
