// Stand-in for the ESRI.ArcGIS.DataSourcesRaster part of ESRI ArcObjects, written for this add-in.
using System;
using System.Runtime.InteropServices;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;

namespace ESRI.ArcGIS.DataSourcesRaster
{
    public interface IPixelBlock3
    {
        object get_PixelData(int plane);
        object GetVal(int plane, int X, int Y);
        void set_PixelData(int plane, object value);
    }

    public interface IRasterBand { void ComputeStatsAndHist(); }

    public interface IRasterBandCollection { IRasterBand Item(int Index); }

    public interface IRasterEdit { void Write(IPnt tlc, IPixelBlock pixelBlock); }

    public interface IRasterImportOp2
    {
        IRasterDataset ImportFromASCII(string inFile, IWorkspace outWorkspace, string outName, string outFormat, bool isInteger);
    }

    public interface IRasterProps
    {
        IEnvelope Extent { get; }
        int Height { get; }
        bool IsInteger { get; }
        IPnt MeanCellSize();
        object NoDataValue { get; set; }
        ISpatialReference SpatialReference { get; }
        int Width { get; }
    }

    public interface IRasterWorkspace { IRasterDataset OpenRasterDataset(string Name); }

    public interface IRasterWorkspace2
    {
        IRasterDataset CreateRasterDataset(string Name, string Format, IPoint Origin, int ColumnCount, int RowCount, double cellSizeX, double cellSizeY, int numBands, rstPixelType PixelType, ISpatialReference SpatialReference, bool Permanent);
    }

    public interface IRawPixels
    {
        IPixelBlock CreatePixelBlock(IPnt Size);
        void Read(IPnt tlc, IPixelBlock pixelBlock);
    }

    public class RasterDataset : IRasterDataset, IRasterDataset2, IDataset, IRasterBandCollection, IGeoDatasetSchemaEdit2, IGeoDataset
    {
        public IRaster CreateDefaultRaster() { throw new NotImplementedException(); }
        public IRaster CreateFullRaster() { throw new NotImplementedException(); }
        public bool CanCopy() { throw new NotImplementedException(); }
        public IDataset Copy(string copyName, IWorkspace copyWorkspace) { throw new NotImplementedException(); }
        public void Delete() { throw new NotImplementedException(); }
        public IName FullName { get { throw new NotImplementedException(); } }
        public IWorkspace Workspace { get { throw new NotImplementedException(); } }
        public IRasterBand Item(int Index) { throw new NotImplementedException(); }
        public void AlterSpatialReference(ISpatialReference spatialReference) { throw new NotImplementedException(); }
        public ISpatialReference SpatialReference { get { throw new NotImplementedException(); } }
    }

    [ComVisible(true), ProgId("esriDataSourcesRaster.RasterWorkspaceFactory")]
    public class RasterWorkspaceFactory : IWorkspaceFactory
    {
        public IWorkspaceName Create(string parentDirectory, string Name, IPropertySet ConnectionProperties, int hWnd) { throw new NotImplementedException(); }
        public bool IsWorkspace(string fileName) { throw new NotImplementedException(); }
        public IWorkspace OpenFromFile(string fileName, int hWnd) { throw new NotImplementedException(); }
    }
}
