// Stand-in for ESRI ArcObjects' rasters (ESRI.ArcGIS.DataSourcesRaster: workspaces, datasets, rasters,
// bands, pixel blocks), written for this add-in. A raster is ESRI ASCII grid text: a GRID named N in
// folder F is the folder F/N holding N.asc (and prj.adf with the WKT of its spatial reference); a file
// F/N.asc (with F/N.prj) opens as a raster too. Pixels are addressed [col,row] from the upper left.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;

namespace ESRI.ArcGIS.DataSourcesRaster
{
    /// <summary>One ASCII grid: its header, its cells (NaN for NoData) and its spatial reference.</summary>
    public class AsciiGrid
    {
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        public string AscPath, PrjPath;
        public int Cols, Rows;
        public double XLL, YLL, CellSize = 1, NoData = -9999;
        public bool IsInteger;
        public double[,] V = new double[0, 0];
        public ISpatialReference SpatialReference;

        /// <summary>The code joins Windows paths with backslashes.</summary>
        public static string Native(string path)
        {
            string p = path.Replace('\\', Path.DirectorySeparatorChar);
            return p.Length > 1 ? p.TrimEnd(Path.DirectorySeparatorChar) : p;
        }

        public static AsciiGrid Read(string ascPath, string prjPath)
        {
            string[] t = File.ReadAllText(ascPath).Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            AsciiGrid g = new AsciiGrid { AscPath = ascPath, PrjPath = prjPath, SpatialReference = CoordinateSystemClass.FromFile(prjPath) };
            int i = 0;
            bool center = false;
            for (; i + 1 < t.Length && char.IsLetter(t[i][0]); i += 2)
            {
                string key = t[i].ToLowerInvariant();
                double v = double.Parse(t[i + 1], Inv);
                if (key == "ncols") g.Cols = (int)v; else if (key == "nrows") g.Rows = (int)v;
                else if (key.StartsWith("xll")) { g.XLL = v; center = key == "xllcenter"; }
                else if (key.StartsWith("yll")) g.YLL = v;
                else if (key == "cellsize") g.CellSize = v; else if (key == "nodata_value") g.NoData = v;
            }
            if (center) { g.XLL -= g.CellSize / 2; g.YLL -= g.CellSize / 2; }
            g.V = new double[g.Cols, g.Rows];
            g.IsInteger = true;
            for (int k = 0; k < g.Cols * g.Rows; k++)
            {
                string s = t[i + k];
                double v = double.Parse(s, Inv);
                g.V[k % g.Cols, k / g.Cols] = v == g.NoData ? double.NaN : v;
                if (s.IndexOfAny(new[] { '.', 'e', 'E' }) >= 0) g.IsInteger = false;
            }
            return g;
        }

        /// <summary>Writes the grid (float cells always with a decimal point, so the type survives) and its WKT.</summary>
        public void Write()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat(Inv, "ncols         {0}\nnrows         {1}\nxllcorner     {2:R}\nyllcorner     {3:R}\ncellsize      {4:R}\nNODATA_value  {5}\n",
                Cols, Rows, XLL, YLL, CellSize, Format(NoData));
            for (int r = 0; r < Rows; r++)
            {
                for (int c = 0; c < Cols; c++) sb.Append(c > 0 ? " " : "").Append(Format(double.IsNaN(V[c, r]) ? NoData : V[c, r]));
                sb.Append('\n');
            }
            Directory.CreateDirectory(Path.GetDirectoryName(AscPath));
            File.WriteAllText(AscPath, sb.ToString());
            CoordinateSystemClass.ToFile(SpatialReference, PrjPath);
        }

        private string Format(double v)
        {
            if (IsInteger) return Math.Round(v).ToString("0", Inv);
            string s = ((float)v).ToString("R", Inv);
            return s.IndexOfAny(new[] { '.', 'E' }) >= 0 ? s : s + ".0";
        }

        /// <summary>The cell, or NaN outside the grid.</summary>
        public double At(int c, int r) { return c >= 0 && r >= 0 && c < Cols && r < Rows ? V[c, r] : double.NaN; }

        /// <summary>The pixel holding a pixel coordinate (a hair under a whole number counts as that number).</summary>
        public static int Pixel(double x) { return (int)Math.Floor(x + 1e-6); }

        /// <summary>Integer cells hold whole numbers.</summary>
        public void MakeInteger()
        {
            IsInteger = true;
            for (int c = 0; c < Cols; c++) for (int r = 0; r < Rows; r++) V[c, r] = Math.Round(V[c, r], MidpointRounding.AwayFromZero);
        }
    }

    /// <summary>A folder of rasters: a raster workspace, or a file geodatabase (.gdb folder).</summary>
    public partial class FolderWorkspace : IWorkspace, IRasterWorkspace, IRasterWorkspace2, IRasterWorkspaceEx
    {
        public readonly string Folder;
        public FolderWorkspace(string folder)
        {
            Folder = AsciiGrid.Native(folder);
            if (!Directory.Exists(Folder)) throw new DirectoryNotFoundException("Workspace not found: " + folder);
        }

        public IRasterDataset OpenRasterDataset(string Name) { return RasterDataset.Open(Path.Combine(Folder, Name), this); }

        /// <summary>Saves the grid as the GRID Name in this folder.</summary>
        public RasterDataset Add(string Name, AsciiGrid g)
        {
            string dir = Path.Combine(Folder, Name);
            if (Directory.Exists(dir)) throw new IOException("Raster already exists: " + dir);
            g.AscPath = Path.Combine(dir, Name + ".asc");
            g.PrjPath = Path.Combine(dir, "prj.adf");
            g.Write();
            return new RasterDataset(Name, g, this);
        }

        public IRasterDataset CreateRasterDataset(string Name, string Format, IPoint Origin, int ColumnCount, int RowCount, double cellSizeX, double cellSizeY, int numBands, rstPixelType PixelType, ISpatialReference SpatialReference, bool Permanent)
        {
            AsciiGrid g = new AsciiGrid { Cols = ColumnCount, Rows = RowCount, XLL = Origin.X, YLL = Origin.Y, CellSize = cellSizeX,
                IsInteger = PixelType != rstPixelType.PT_FLOAT && PixelType != rstPixelType.PT_DOUBLE, SpatialReference = SpatialReference, V = new double[ColumnCount, RowCount] };
            for (int c = 0; c < ColumnCount; c++) for (int r = 0; r < RowCount; r++) g.V[c, r] = double.NaN;
            return Add(Name, g);
        }

        /// <summary>A geodatabase raster starts empty at the storage origin (lower left) and takes its size from what is written.</summary>
        public IRasterDataset CreateRasterDataset(string Name, int numBands, rstPixelType PixelType, IRasterStorageDef storageDef, string configKeyword, IRasterDef rasterDef, IGeometryDef geometryDef)
        {
            double cellSize = storageDef.CellSize == null ? 1 : storageDef.CellSize.X;
            return CreateRasterDataset(Name, "GRID", storageDef.Origin ?? new PointClass(), 0, 0, cellSize, cellSize, numBands, PixelType, rasterDef == null ? null : ((RasterDefClass)rasterDef).SpatialReference, true);
        }

    }

    public class Raster : IRaster, IRasterBandCollection, IRasterEdit
    {
        public readonly RasterDataset Dataset;
        public Raster(RasterDataset dataset) { Dataset = dataset; }
        public IRasterBand Item(int Index) { return Dataset.Item(Index); }
        public IPixelBlock CreatePixelBlock(IPnt tlc) { return new PixelBlock((int)tlc.X, (int)tlc.Y, Dataset.Grid.NoData); }

        /// <summary>Puts the block's cells at the top-left pixel (a geodatabase raster grows to hold them) and saves the file.</summary>
        public void Write(IPnt tlc, IPixelBlock pixelBlock)
        {
            AsciiGrid g = Dataset.Grid;
            double[,] b = ((PixelBlock)pixelBlock).V;
            int x0 = AsciiGrid.Pixel(tlc.X), y0 = AsciiGrid.Pixel(tlc.Y);
            int cols = Math.Max(g.Cols, x0 + b.GetLength(0)), rows = Math.Max(g.Rows, y0 + b.GetLength(1));
            if (cols > g.Cols || rows > g.Rows)
            {
                double[,] v = new double[cols, rows];
                for (int c = 0; c < cols; c++) for (int r = 0; r < rows; r++) v[c, r] = g.At(c, r);
                g.V = v; g.Cols = cols; g.Rows = rows;
            }
            for (int c = 0; c < b.GetLength(0); c++) for (int r = 0; r < b.GetLength(1); r++) g.V[x0 + c, y0 + r] = b[c, r];
            g.Write();
        }
    }

    public class RasterBand : IRasterBand, IRasterProps, IRawPixels
    {
        public readonly AsciiGrid Grid;
        public double Minimum, Maximum, Mean;
        public RasterBand(AsciiGrid grid) { Grid = grid; }

        public void ComputeStatsAndHist()
        {
            double[] v = Grid.V.Cast<double>().Where(x => !double.IsNaN(x)).ToArray();
            if (v.Length > 0) { Minimum = v.Min(); Maximum = v.Max(); Mean = v.Average(); }
            Grid.Write();
        }

        public IEnvelope Extent { get { return new EnvelopeClass(Grid.XLL, Grid.YLL, Grid.XLL + Grid.Cols * Grid.CellSize, Grid.YLL + Grid.Rows * Grid.CellSize, Grid.SpatialReference); } }
        public int Height { get { return Grid.Rows; } }
        public int Width { get { return Grid.Cols; } }
        public bool IsInteger { get { return Grid.IsInteger; } }
        public IPnt MeanCellSize() { return new DblPnt { X = Grid.CellSize, Y = Grid.CellSize }; }
        public object NoDataValue { get { return Grid.NoData; } set { if (value != null) Grid.NoData = Convert.ToDouble(value); } }
        public ISpatialReference SpatialReference { get { return Grid.SpatialReference; } }

        public IPixelBlock CreatePixelBlock(IPnt Size) { return new PixelBlock((int)Size.X, (int)Size.Y, Grid.NoData); }

        /// <summary>Fills the block from the top-left pixel; cells outside the raster are NoData.</summary>
        public void Read(IPnt tlc, IPixelBlock pixelBlock)
        {
            double[,] b = ((PixelBlock)pixelBlock).V;
            int x0 = AsciiGrid.Pixel(tlc.X), y0 = AsciiGrid.Pixel(tlc.Y);
            for (int c = 0; c < b.GetLength(0); c++) for (int r = 0; r < b.GetLength(1); r++) b[c, r] = Grid.At(x0 + c, y0 + r);
        }
    }

    /// <summary>Cells [col,row], NaN for NoData. Values come boxed as double; PixelData holds NoData as its value.</summary>
    public class PixelBlock : IPixelBlock, IPixelBlock3
    {
        public readonly double[,] V;
        private readonly double mNoData;
        public PixelBlock(int cols, int rows, double noData)
        {
            V = new double[cols, rows];
            mNoData = noData;
            for (int c = 0; c < cols; c++) for (int r = 0; r < rows; r++) V[c, r] = double.NaN;
        }

        public object GetVal(int plane, int X, int Y) { return double.IsNaN(V[X, Y]) ? null : (object)V[X, Y]; }

        public object get_PixelData(int plane)
        {
            double[,] a = new double[V.GetLength(0), V.GetLength(1)];
            for (int c = 0; c < a.GetLength(0); c++) for (int r = 0; r < a.GetLength(1); r++) a[c, r] = double.IsNaN(V[c, r]) ? mNoData : V[c, r];
            return a;
        }

        public void set_PixelData(int plane, object value)
        {
            Array a = (Array)value;
            for (int c = 0; c < V.GetLength(0); c++)
                for (int r = 0; r < V.GetLength(1); r++)
                {
                    double v = Convert.ToDouble(a.GetValue(c, r));
                    V[c, r] = v == mNoData ? double.NaN : v;
                }
        }
    }
}
