/*
 * Tests the raster features against real files: each test writes small ASCII grids into its own
 * temp folder, builds a fresh map of raster layers with NewMap, then drives conversion, masking,
 * import or layer listing and checks cell values, files and map contents. NewMap resets the static
 * host document, application and settings that the code under test reads. MaskOn must run before
 * RasterData or RasterDataRow reads a masked window. The tests share static state in RasterMask
 * and LCPOptions, so they run one at a time and put that state back when they change it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.DataSourcesRaster;
using ESRI.ArcGIS.Desktop.AddIns;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Framework;
using ESRI.ArcGIS.Geometry;
using Xunit;

namespace ArcFuels.Tests
{
    /// <summary>
    /// Putting the class in the "AFProject" collection keeps it from running alongside other tests
    /// in that collection that touch the same static state.
    /// </summary>
    [Collection("AFProject")]
    public class RasterTests : IDisposable
    {
        const string Utm11 = "PROJCS[\"NAD_1983_UTM_Zone_11N\",GEOGCS[\"GCS_North_American_1983\",DATUM[\"D_North_American_1983\",SPHEROID[\"GRS_1980\",6378137.0,298.257222101]],PRIMEM[\"Greenwich\",0.0],UNIT[\"Degree\",0.0174532925199433]],PROJECTION[\"Transverse_Mercator\"],PARAMETER[\"False_Easting\",500000.0],PARAMETER[\"False_Northing\",0.0],PARAMETER[\"Central_Meridian\",-117.0],PARAMETER[\"Scale_Factor\",0.9996],PARAMETER[\"Latitude_Of_Origin\",0.0],UNIT[\"Meter\",1.0]]";
        /// <summary>
        /// xUnit makes a new instance for each test, so every test gets an empty folder; the
        /// trailing slash lets file names be appended directly.
        /// </summary>
        readonly string mDir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "afras" + Guid.NewGuid().ToString("N"))).FullName + "/";
        public void Dispose() { Directory.Delete(mDir, true); }

        /// <summary>An ASCII grid at (1000, 2000) with 10 m cells; rows are lines of cells.</summary>
        string Asc(string file, string cells, string prj = null, int nodata = -9999)
        {
            // The column count comes from the first row's space-separated values and the row count
            // from the line count, so "1 2 3\n4 -9999 6" gives ncols 3 and nrows 2 under six
            // header lines.
            string[] rows = cells.Split('\n');
            File.WriteAllText(mDir + file, "ncols " + rows[0].Split(' ').Length + "\nnrows " + rows.Length +
                "\nxllcorner 1000\nyllcorner 2000\ncellsize 10\nNODATA_value " + nodata + "\n" + cells + "\n");
            // A projection is written only when given, beside the grid: "ref.asc" gets "ref.prj".
            if (prj != null) File.WriteAllText(mDir + Path.ChangeExtension(file, ".prj"), prj);
            return mDir + file;
        }

        static MxDocument NewMap(params string[] rasters)
        {
            MxDocument doc = new MxDocument();
            AddInHost.Document = doc;
            AddInHost.Application = new HostApplication(doc);
            // Empty settings keep values a previous test saved from leaking in.
            AFProject.AllSettings = new Dictionary<string, string>();
            foreach (string r in rasters)
            {
                RasterLayerClass lyr = new RasterLayerClass();
                lyr.CreateFromFilePath(r);
                doc.FocusMap.AddLayer(lyr);
            }
            return doc;
        }

        /// <summary>The processing extent from one raster layer, cut by manual bounds when given.</summary>
        static void MaskOn(string layer, params string[] westEastNorthSouth)
        {
            ModifyOptions.ModifyLayerName = layer;
            RasterMask.DataSource = RasterMask.MaskDataSource.Modify;
            // Manual bounds are used only when they are passed; with none, the extent comes from
            // the data layers.
            LCPOptions.ExtentMode = westEastNorthSouth.Length == 0 ? RasterMask.ExtentType.DataLayers : RasterMask.ExtentType.Manual;
            if (westEastNorthSouth.Length == 4)
            {
                LCPOptions.West = westEastNorthSouth[0]; LCPOptions.East = westEastNorthSouth[1];
                LCPOptions.North = westEastNorthSouth[2]; LCPOptions.South = westEastNorthSouth[3];
            }
            RasterMask.SetupMask();
            // Put back to DataLayers after the mask is built, so a later test doesn't inherit
            // manual bounds.
            LCPOptions.ExtentMode = RasterMask.ExtentType.DataLayers;
        }

        /// <summary>
        /// Searches nested controls by Name; First throws when the name is missing, which fails the
        /// test.
        /// </summary>
        static T Ctl<T>(Form f, string name) where T : Control { return (T)Modal.All(f).First(c => c.Name == name); }

        [Fact]
        public void BatchConvertAsciiMakesGridsWithTheChosenReferenceOnTheMap()
        {
            Directory.CreateDirectory(mDir + "src");
            Asc("src/fuel.asc", "1 2 3\n4 -9999 6");
            Asc("src/canopycover.asc", "10 20 30\n40 50 60");
            MxDocument doc = NewMap(Asc("ref.asc", "0 0 0", Utm11));
            string asked = null;
            // The first answer drives the conversion dialog; the second answers the window it
            // opens asking for a shorter name, typing "canopy" for "canopycover".
            List<string> seen = Modal.Run(() => AddIn.Call(new BatchConvertAsciiBtn(), "OnClick"), f =>
            {
                // typed into the box: a partly typed folder says nothing
                TextBox source = Ctl<TextBox>(f, "txtSourceFolder");
                source.Focus();
                source.Text = mDir + "sr";
                // Setting the text through "sr" first checks that a partial folder shows no
                // "Source Folder not found" message.
                source.Text = mDir + "src";
                ListBox files = Ctl<ListBox>(f, "lstFiles");
                // Items are copied first so selecting files can't change the list being walked.
                foreach (object file in files.Items.Cast<object>().ToList()) { files.SelectedItem = file; Ctl<System.Windows.Forms.Button>(f, "btnSelect").PerformClick(); }
                Ctl<ComboBox>(f, "cboSpatialRef").SelectedItem = "NAD_1983_UTM_Zone_11N";
                Ctl<TextBox>(f, "txtTargetFolder").Text = mDir + "out";
                Ctl<System.Windows.Forms.Button>(f, "btnConvert").PerformClick();
                f.Close();
            }, f =>
            {
                asked = f.Text;
                Modal.All(f).OfType<TextBox>().First().Text = "canopy";
                Modal.Click(f, "OK");
            });
            Assert.Equal("Name too long", asked);
            Assert.Contains("Successfully converted 2 files", seen);
            Assert.DoesNotContain(seen, m => m.StartsWith("Source Folder not found"));
            // Skip(6) passes over the six header lines, so only the cells are compared, with -9999
            // kept as written.
            Assert.Equal(new[] { "1 2 3", "4 -9999 6" }, File.ReadAllLines(mDir + "out/fuel/fuel.asc").Skip(6));
            Assert.Equal(new[] { "10 20 30", "40 50 60" }, File.ReadAllLines(mDir + "out/canopy/canopy.asc").Skip(6));
            Assert.Equal(Utm11, File.ReadAllText(mDir + "out/fuel/prj.adf"));
            Assert.Equal(Utm11, File.ReadAllText(mDir + "out/canopy/prj.adf"));
            // The "Conversion Results" group is expected at index 0 of the map.
            GroupLayer results = (GroupLayer)doc.FocusMap.get_Layer(0);
            Assert.Equal("Conversion Results", results.Name);
            Assert.Equal(new[] { "fuel", "canopy" }, results.Layers.Select(l => l.Name));
            Assert.Equal("NAD_1983_UTM_Zone_11N", Utils.GetSpatialReference("fuel").Name);
        }

        [Fact]
        public void NoDataCellsReadAsNoDataAndStayOutOfTheMask()
        {
            NewMap(Asc("nd.asc", "5 -1 7\n-1 8 9", nodata: -1));
            MaskOn("nd");
            RasterData data = new RasterData();
            Assert.True(data.SetupRaster(Utils.GetRasterByName("nd")));
            Assert.Equal(-1f, data.NoDataValue);
            // These cell indexes start at 0, and a NoData cell returns the raw value -1.
            Assert.Equal(new[] { 5f, -1, 7, -1, 8, 9 }, new[] { 0, 1 }.SelectMany(r => new[] { 0, 1, 2 }.Select(c => data.CellValue(r, c))));
            RasterMask.UseLayerAsMask("nd");
            // The mask's indexes start at 1 (rows 1–2, columns 1–3) and give false exactly where
            // the grid holds -1.
            Assert.Equal(new[] { true, false, true, false, true, true }, new[] { 1, 2 }.SelectMany(r => new[] { 1, 2, 3 }.Select(c => RasterMask.CellValue(r, c))));
            // Turned off so later tests don't read through this mask.
            RasterMask.bMask = false;
        }

        [Fact]
        public void ImportKeepsIntegerOrFloatCells()
        {
            string asc = Asc("f.asc", "1.4 2.6 3\n4 5 6.5");
            Utils.AsciiToRaster(asc, mDir, "int", true);
            Utils.AsciiToRaster(asc, mDir, "flt", false);
            IRaster i = Utils.OpenRasterDataset(mDir, "int").CreateDefaultRaster(), f = Utils.OpenRasterDataset(mDir, "flt").CreateDefaultRaster();
            Assert.True(((IRasterProps)((IRasterBandCollection)i).Item(0)).IsInteger);
            Assert.False(((IRasterProps)((IRasterBandCollection)f).Item(0)).IsInteger);
            IPoint cell = new PointClass { X = 1015, Y = 2015 };
            // Point (1015, 2015) is column (1015-1000)/10 = 1.5 → 1 and row (2020-2015)/10 = 0.5 →
            // 0, the cell holding 2.6; the integer grid reads 3 there, so import rounds rather
            // than truncates.
            Assert.Equal(3f, new PointData(i).GetPointValue(cell));
            Assert.Equal(2.6f, new PointData(f).GetPointValue(cell));
        }

        [Fact]
        public void ReadsTheMaskWindowAtItsOffset()
        {
            NewMap(Asc("big.asc", "1 2 3 4\n5 6 7 8\n9 10 11 12"));
            // On the 4×3 grid spanning x 1000–1040 and y 2000–2030, these bounds keep columns 1–2
            // and rows 1–2, the cells 6, 7, 10 and 11.
            MaskOn("big", "1010", "1030", "2020", "2000");
            Assert.Equal(2, RasterMask.Columns);
            RasterData data = new RasterData();
            Assert.True(data.SetupRaster(Utils.GetRasterByName("big")));
            // Index (0, 0) here is the mask window's corner, not the grid's.
            Assert.Equal(new[] { 6f, 7, 10, 11 }, new[] { data.CellValue(0, 0), data.CellValue(0, 1), data.CellValue(1, 0), data.CellValue(1, 1) });
            RasterDataRow row = new RasterDataRow();
            Assert.True(row.SetupRow(Utils.GetRasterByName("big")));
            Assert.Equal(new[] { 6f, 7 }, new[] { row.CellValue(0), row.CellValue(1) });
        }

        [Fact]
        public void MapListsShowTheLoadedRasters()
        {
            NewMap(Asc("elev.asc", "1 2", Utm11), Asc("fm.asc", "3 4"));
            Utils.AsciiToRaster(mDir + "fm.asc", mDir, "fmgrid", true);
            Utils.CreateLayerFromRaster(mDir + "fmgrid", "Results");
            ComboBox names = new ComboBox(), refs = new ComboBox();
            Utils.LoadRasterLayerNames(names);
            // The layer added last is listed first.
            Assert.Equal(new[] { "fmgrid", "fm", "elev" }, names.Items.Cast<string>());
            Dictionary<string, ISpatialReference> srs = new Dictionary<string, ISpatialReference>();
            Utils.LoadSpatialReferences(refs, srs);
            // Both layers without a projection give a single "Unknown" entry, so names appear once
            // each.
            Assert.Equal(new[] { "Unknown", "NAD_1983_UTM_Zone_11N" }, refs.Items.Cast<string>());
            Assert.True(srs["NAD_1983_UTM_Zone_11N"] is IProjectedCoordinateSystem);
        }
    }
}
