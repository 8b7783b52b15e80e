// Stand-in for the ESRI.ArcGIS.DataSourcesRaster part of ESRI ArcObjects, written for this add-in.
using System;
using System.IO;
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
        public readonly string Name;
        public readonly AsciiGrid Grid;
        private readonly IWorkspace mWorkspace;
        public RasterDataset(string name, AsciiGrid grid, IWorkspace workspace) { Name = name; Grid = grid; mWorkspace = workspace; }

        /// <summary>Opens a GRID folder, an .asc file, or the .asc file the path names without its extension.</summary>
        public static RasterDataset Open(string path, IWorkspace ws = null)
        {
            string p = AsciiGrid.Native(path), name = Path.GetFileName(p);
            string grid = Path.Combine(p, name + ".asc"), asc = p.EndsWith(".asc", StringComparison.OrdinalIgnoreCase) ? p : p + ".asc";
            if (File.Exists(grid)) return new RasterDataset(name, AsciiGrid.Read(grid, Path.Combine(p, "prj.adf")), ws);
            if (!File.Exists(asc)) throw new FileNotFoundException("Raster not found: " + path);
            return new RasterDataset(Path.GetFileNameWithoutExtension(asc), AsciiGrid.Read(asc, Path.ChangeExtension(asc, ".prj")), ws);
        }

        public IRaster CreateDefaultRaster() { return new Raster(this); }
        public IRaster CreateFullRaster() { return new Raster(this); }
        public bool CanCopy() { return true; }
        /// <summary>Copies the raster as the GRID copyName into the folder workspace (a folder or a .gdb).</summary>
        public IDataset Copy(string copyName, IWorkspace copyWorkspace) { return ((FolderWorkspace)copyWorkspace).Add(copyName, AsciiGrid.Read(Grid.AscPath, Grid.PrjPath)); }
        /// <summary>
        /// FullName throws NotImplementedException in this stub, whereas ArcObjects returns the
        /// name object of the raster dataset.
        /// </summary>
        public IName FullName { get { throw new NotImplementedException(); } }

        /// <summary>A GRID goes with its folder; an .asc raster with its .prj.</summary>
        public void Delete()
        {
            if (IsGrid) Directory.Delete(Path.GetDirectoryName(Grid.AscPath), true);
            else { File.Delete(Grid.AscPath); if (File.Exists(Grid.PrjPath)) File.Delete(Grid.PrjPath); }
        }

        private bool IsGrid { get { return Path.GetFileName(Grid.PrjPath) == "prj.adf"; } }
        public IWorkspace Workspace
        {
            get { string dir = Path.GetDirectoryName(Grid.AscPath); return mWorkspace ?? new FolderWorkspace(IsGrid ? Path.GetDirectoryName(dir) : dir); }
        }
        /// <summary>
        /// Index is ignored here: every index gives a band over the one grid, whereas ArcObjects
        /// returns the band at that position of the dataset.
        /// </summary>
        public IRasterBand Item(int Index) { return new RasterBand(Grid); }
        public void AlterSpatialReference(ISpatialReference spatialReference)
        {
            Grid.SpatialReference = spatialReference;
            CoordinateSystemClass.ToFile(spatialReference, Grid.PrjPath);
        }
        public ISpatialReference SpatialReference { get { return Grid.SpatialReference; } }
    }

    [ComVisible(true), ProgId("esriDataSourcesRaster.RasterWorkspaceFactory")]
    public class RasterWorkspaceFactory : IWorkspaceFactory
    {
        public IWorkspaceName Create(string parentDirectory, string Name, IPropertySet ConnectionProperties, int hWnd) { throw new NotImplementedException(); }
        public bool IsWorkspace(string fileName) { return Directory.Exists(AsciiGrid.Native(fileName)); }
        public IWorkspace OpenFromFile(string fileName, int hWnd) { return new FolderWorkspace(fileName); }
    }
}
