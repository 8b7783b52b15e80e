/*
 * Writes the eight landscape themes as 3 x 2 ASCII grids with a .prj, opens them in the host, and
 * drives the build forms through HostTests.Click. The expected .lcp cells are compared with bytes
 * parsed by LcpCells and Theme, and the expected rasters with Grid. The form options are static,
 * so the constructor runs Reset before each test. Start then empties the project settings and
 * names the eight layers the forms read. Output selects the last tab before any build button is
 * pressed. Some tests change settings or source lists between two runs on one host, so their order
 * within a test matters.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ArcMapHost;
using Xunit;

namespace ArcFuels.Tests
{
    /// <summary>
    /// The landscape jobs from the toolbar: Build LCP and Create Rasters in the raster, FVS and
    /// merge modes, Convert ASCII and Modify Values, on 3 x 2 grids of 30 m cells.
    /// </summary>
    [Collection("AFProject")]
    public class LcpTests : IDisposable
    {
        /// <summary>
        /// The WKT of NAD 1983 UTM zone 11N. It is written as the .prj of every grid and of the
        /// stand shapefile, so all layers share it, and the spatial-reference checks expect its
        /// name.
        /// </summary>
        const string Utm11 = "PROJCS[\"NAD_1983_UTM_Zone_11N\",GEOGCS[\"GCS_North_American_1983\",DATUM[\"D_North_American_1983\",SPHEROID[\"GRS_1980\",6378137.0,298.257222101]],PRIMEM[\"Greenwich\",0.0],UNIT[\"Degree\",0.0174532925199433]],PROJECTION[\"Transverse_Mercator\"],PARAMETER[\"False_Easting\",500000.0],PARAMETER[\"False_Northing\",0.0],PARAMETER[\"Central_Meridian\",-117.0],PARAMETER[\"Scale_Factor\",0.9996],PARAMETER[\"Latitude_Of_Origin\",0.0],UNIT[\"Meter\",1.0]]";
        /// <summary>
        /// A new folder for each test instance, with a trailing slash so that names can be
        /// appended.
        /// </summary>
        readonly string mDir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "aflcp" + Guid.NewGuid().ToString("N"))).FullName + "/";

        // elevation, slope, aspect, fuel model, cover, height, base height, bulk density
        static readonly string[] Themes = { "elev", "slope", "aspect", "fuel", "cover", "height", "base", "density" };
        /// <summary>
        /// One 3 x 2 grid per theme, in Themes order, rows north to south. The themes' values
        /// differ, so a theme written to the wrong slot shows up.
        /// </summary>
        internal static readonly string[] Cells = { "100 110 120\n130 140 150", "5 10 15\n20 25 30", "0 90 180\n270 45 135",
            "1 2 3\n4 5 6", "10 20 30\n40 50 60", "100 120 140\n160 180 200", "10 20 30\n40 50 60", "5 10 15\n20 25 30" };

        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts from Reset.
        /// </summary>
        public LcpTests() { Reset(); }

        /// <summary>The options are static: each job starts from the state the add-in starts in.</summary>
        internal static void Reset()
        {
            // Reset is internal so that other test classes can put the same static options back.
            LCPOptions.StandIDSource = ""; LCPOptions.StandIDRaster = null; LCPOptions.Year = ""; LCPOptions.Scenario = "";
            LCPOptions.bTreatRasters = LCPOptions.bTreatShape = LCPOptions.bTreatFVS = false;
            LCPOptions.ExtentMode = RasterMask.ExtentType.DataLayers;
            LCPOptions.SpatialRef = null;
            LCPOptions.FMData = new TreatmentData(); LCPOptions.CCData = new TreatmentData(); LCPOptions.CHData = new TreatmentData();
            LCPOptions.CBHData = new TreatmentData(); LCPOptions.CBDData = new TreatmentData();
            // Empties the merge sources of all eight themes, so that no sources from another test
            // are kept.
            foreach (SourceList s in Merge()) s.Clear();
            // These are the unit indexes the tests rely on: cover 0, and height, base height and
            // density 1. The stand shapefile test leaves base height at 1.
            LCPOptions.ShapefileLayer = ""; LCPOptions.CCUnitsIndex = 0; LCPOptions.CHUnitsIndex = LCPOptions.CBHUnitsIndex = LCPOptions.CBDUnitsIndex = 1;
            RasterOptions.bCCInteger = true;
            RasterOptions.bCHInteger = RasterOptions.bCBHInteger = RasterOptions.bCBDInteger = false;
        }
        public void Dispose() { Directory.Delete(mDir, true); }

        static SourceList[] Merge()
        {
            // The eight merge source lists, in theme order from elevation to bulk density.
            return new[] { LCPOptions.ElevationSources, LCPOptions.SlopeSources, LCPOptions.AspectSources, LCPOptions.FMSources,
                LCPOptions.CCSources, LCPOptions.CHSources, LCPOptions.CBHSources, LCPOptions.CBDSources };
        }

        /// <summary>A grid of 30 m cells (or the given size) from (500000, 5000000) in UTM 11, rows north to south.</summary>
        internal static string Asc(string dir, string name, string cells, string cellSize = "30")
        {
            string[] rows = cells.Split('\n');
            // ncols counts the first row's blank-separated values and nrows the lines. "1 2 3\n4 5
            // 6" gives ncols 3 and nrows 2, covering x 500000 to 500090 and y 5000000 to 5000060
            // at 30 m.
            File.WriteAllText(dir + name + ".asc", "ncols " + rows[0].Split(' ').Length + "\nnrows " + rows.Length +
                "\nxllcorner 500000\nyllcorner 5000000\ncellsize " + cellSize + "\nNODATA_value -9999\n" + cells + "\n");
            // The .prj beside the grid gives the layer the UTM 11 reference.
            File.WriteAllText(dir + name + ".prj", Utm11);
            return dir + name + ".asc";
        }

        /// <summary>
        /// Two stands over the grid: FID 0 covers the west column, FID 1 the two east columns and is
        /// the one selected (sel 1).
        /// </summary>
        internal static string Stands(string dir, string id = "")
        {
            string[] names = { "standid", "fml", "cc", "ch", "cbh", "cbd", "sel", "newfm", "ccmult" };
            // Row 0 is the west stand with sel 0; row 1 is the east stand with sel 1. Both have
            // the same newfm and ccmult, so only sel decides which stand a treatment changes.
            object[][] values = { new object[] { id + "1", 10, 45, 6.5, 1.2, 0.1, 0, 9, 0.5 }, new object[] { id + "2", 165, 70, 20.0, 4.0, 0.25, 1, 9, 0.5 } };
            // West spans one 30 m column and east spans two; both polygons span the grid's two
            // rows.
            double[] west = { 500000, 500030 }, east = { 500030, 500090 };
            NetTopologySuite.Geometries.GeometryFactory gf = new NetTopologySuite.Geometries.GeometryFactory();
            NetTopologySuite.IO.Esri.Shapefile.WriteAllFeatures(Enumerable.Range(0, 2).Select(i =>
            {
                NetTopologySuite.Features.AttributesTable a = new NetTopologySuite.Features.AttributesTable();
                for (int k = 0; k < names.Length; k++) a.Add(names[k], values[i][k]);
                // Envelope takes x1, x2, y1, y2.
                return new NetTopologySuite.Features.Feature(gf.ToGeometry(new NetTopologySuite.Geometries.Envelope(west[i], east[i], 5000000, 5000060)), a);
            }), dir + "stands.shp");
            File.WriteAllText(dir + "stands.prj", Utm11);
            return dir + "stands.shp";
        }

        /// <summary>The host with the eight landscape layers (and any others) on the map.</summary>
        internal static Host Start(string dir, params string[] more)
        {
            // The eight theme grids are written and passed first, then any extra paths. Each
            // becomes a map layer named after its file.
            Host host = new Host(AppDomain.CurrentDomain.BaseDirectory, null, Themes.Select((t, i) => Asc(dir, t, Cells[i])).Concat(more).ToArray());
            // Settings are emptied after the host is made, then the eight layer names the build
            // forms need are set. The missing-layer test shows that a wrong name is reported.
            AFProject.AllSettings = new Dictionary<string, string>();
            // Outputs such as the rasters folder land in dir.
            AFProject.OutputFolder = dir;
            AFProject.ElevationLayer = "elev"; AFProject.SlopeLayer = "slope"; AFProject.AspectLayer = "aspect";
            AFProject.FMLayer = "fuel"; AFProject.CCLayer = "cover"; AFProject.CHLayer = "height";
            AFProject.CBHLayer = "base"; AFProject.CBDLayer = "density";
            return host;
        }

        static T Ctl<T>(Form f, string name) where T : Control { return (T)Modal.All(f).First(c => c.Name == name); }

        /// <summary>Shows the Output tab (which sets up the extent), names the .lcp and presses a button.</summary>
        internal static void Output(Form f, string lcp, string button)
        {
            TabControl tabs = Ctl<TabControl>(f, "tabControl1");
            tabs.SelectedIndex = tabs.TabCount - 1;
            Ctl<TextBox>(f, "txtLCPPath").Text = lcp;
            // Modal.Click finds the button by its text, such as "Build LCP" or "Create Rasters".
            Modal.Click(f, button);
        }

        /// <summary>
        /// Unlike the feature tests' Group, the layers are returned in the group's own order.
        /// </summary>
        static IEnumerable<ESRI.ArcGIS.Carto.ILayer> Group(string name) { return ((ESRI.ArcGIS.Carto.GroupLayer)Utils.GetLayerByName(name)).Layers; }

        /// <summary>
        /// Parses a cell string in row order; float.Parse uses the current culture.
        /// </summary>
        static float[] Values(string cells) { return cells.Split(' ', '\n').Select(float.Parse).ToArray(); }

        /// <summary>The cells of a GRID the add-in wrote, row by row.</summary>
        static float[] Grid(string folder, string name)
        {
            // Reads folder/name/name.asc, skipping its six header lines.
            return File.ReadAllLines(folder + name + "/" + name + ".asc").Skip(6).SelectMany(l => l.Split(' ')).Select(float.Parse).ToArray();
        }

        /// <summary>One theme of the header: low, high, count, then its count category values.</summary>
        static int[] Theme(byte[] lcp, int k)
        {
            // Theme blocks start at byte 44 and are 412 bytes each, so k = 2 starts at 868. The
            // third int is the count of category values that follow low and high.
            int at = 44 + k * 412, count = BitConverter.ToInt32(lcp, at + 8);
            // Math.Max keeps a negative count from making Range throw. With a count of 0 only low,
            // high and count are returned.
            return Enumerable.Range(0, 3 + Math.Max(count, 0)).Select(i => BitConverter.ToInt32(lcp, at + 4 * i)).ToArray();
        }

        /// <summary>The cells of an .lcp: for each cell, north to south, its eight themes.</summary>
        const int Header = 7316;
        /// <summary>
        /// Cells follow a 7316-byte header, 16 bytes each (eight 16-bit values), so a 3 x 2
        /// landscape file is 7316 + 96 = 7412 bytes.
        /// </summary>
        internal static short[][] LcpCells(byte[] lcp)
        {
            // The integer division drops any trailing bytes short of a whole cell.
            return Enumerable.Range(0, (lcp.Length - Header) / 16)
                .Select(c => Enumerable.Range(0, 8).Select(t => BitConverter.ToInt16(lcp, Header + c * 16 + t * 2)).ToArray()).ToArray();
        }

        internal static short[][] Expected(params string[] themeCells)
        {
            // Turns themes x cells into cells x themes, truncating each float to a short, and
            // assumes six cells per theme. Expected(Cells)[0] is {100, 5, 0, 1, 10, 100, 10, 5}.
            float[][] v = themeCells.Select(Values).ToArray();
            return Enumerable.Range(0, 6).Select(c => v.Select(t => (short)t[c]).ToArray()).ToArray();
        }

        [Fact]
        public void BuildLcpFromRastersWritesTheHeaderAndTheCellsNorthToSouth()
        {
            Host host = Start(mDir);
            // The path is given with a backslash; the success message repeats it unchanged.
            string lcp = mDir + "out\\land.lcp";
            var said = HostTests.Click(host, "BuildLCPRastersBtn", f => { Output(f, lcp, "Build LCP"); f.Close(); });
            Assert.StartsWith("Success writing to file " + lcp, said.Single());

            byte[] b = File.ReadAllBytes(lcp);
            // Six cells of eight 2-byte values follow the header.
            Assert.Equal(Header + 6 * 8 * 2, b.Length);
            Assert.Equal(new[] { 21, 20, 45 }, new[] { 0, 4, 8 }.Select(o => BitConverter.ToInt32(b, o)));
            // Four doubles from byte 12 give the grid's west, east, south and north edges.
            Assert.Equal(new[] { 500000.0, 500090, 5000000, 5000060 }, new[] { 12, 20, 28, 36 }.Select(o => BitConverter.ToDouble(b, o)));
            // Elevation has low 100, high 150, six values, then those values ascending. Aspect's
            // values come sorted, not in cell order.
            Assert.Equal(new[] { 100, 150, 6, 100, 110, 120, 130, 140, 150 }, Theme(b, 0));
            Assert.Equal(new[] { 0, 270, 6, 0, 45, 90, 135, 180, 270 }, Theme(b, 2));
            Assert.Equal(new[] { 1, 6, 6, 1, 2, 3, 4, 5, 6 }, Theme(b, 3));
            // Theme 8, past the eight themes, is all zeros.
            Assert.Equal(new[] { 0, 0, 0 }, Theme(b, 8));
            // Columns 3 and rows 2 come next, then the edges in east, west, north, south order,
            // and then the 30 m cell width and height.
            Assert.Equal(new[] { 3, 2 }, new[] { 4164, 4168 }.Select(o => BitConverter.ToInt32(b, o)));
            Assert.Equal(new[] { 500090.0, 500000, 5000060, 5000000 }, new[] { 4172, 4180, 4188, 4196 }.Select(o => BitConverter.ToDouble(b, o)));
            Assert.Equal(0, BitConverter.ToInt32(b, 4204));
            Assert.Equal(new[] { 30.0, 30 }, new[] { 4208, 4216 }.Select(o => BitConverter.ToDouble(b, o)));
            // units: elevation m, slope degrees, aspect azimuth, fuel option, cover %, height and base m*10, density kg/m3*100
            Assert.Equal(new short[] { 0, 0, 2, 0, 1, 3, 3, 3, 0, 0 }, Enumerable.Range(0, 10).Select(i => BitConverter.ToInt16(b, 4224 + 2 * i)));
            Assert.Equal("ArcFuels", System.Text.Encoding.ASCII.GetString(b, 4244, 8));
            Assert.Equal(Expected(Cells), LcpCells(b));
        }

        [Fact]
        public void DatabaseTreatmentsChangeTheLcpAndTheFiveFuelRasters()
        {
            // treated where the location raster is positive; the type raster picks the table row
            Host host = Start(mDir, Asc(mDir, "treatloc", "1 0 1\n0 1 0"), Asc(mDir, "treattype", "1 1 2\n2 1 2"));
            // Type 1 sets fuel 8 and halves cover; type 2 sets fuel 9 and doubles cover.
            string db = Db.Make(mDir + "treat.mdb", "CREATE TABLE Adjust (TypeID INTEGER, NewFM INTEGER, CCMult REAL)",
                "INSERT INTO Adjust VALUES (1, 8, 0.5)", "INSERT INTO Adjust VALUES (2, 9, 2)");
            string lcp = mDir + "\\treated.lcp";
            var said = HostTests.Click(host, "BuildLCPRastersBtn", f =>
            {
                Ctl<CheckBox>(f, "chkTreat").Checked = true;
                Ctl<TextBox>(f, "txtTreatDB").Text = db;
                Ctl<ComboBox>(f, "cboAdjustTable").SelectedItem = "Adjust";
                Ctl<ComboBox>(f, "cboTreatTypeIDField").SelectedItem = "TypeID";
                Ctl<ComboBox>(f, "cboTreatLocation").SelectedItem = "treatloc";
                Ctl<ComboBox>(f, "cboTreatType").SelectedItem = "treattype";
                Ctl<ComboBox>(f, "cboFMAdj").SelectedItem = "replace";
                Ctl<ComboBox>(f, "cboFMAdjFld").SelectedItem = "NewFM";
                Ctl<ComboBox>(f, "cboCCAdj").SelectedItem = "multiply";
                Ctl<ComboBox>(f, "cboCCAdjFld").SelectedItem = "CCMult";
                Output(f, lcp, "Build LCP");
                // After the build, the same form makes the five fuel rasters. The second handler
                // answers the spatial reference form that follows by picking UTM 11.
                Modal.Click(f, "Create Rasters");
                f.Close();
            }, f => { Ctl<ComboBox>(f, "cboSpatialRef").SelectedItem = "NAD_1983_UTM_Zone_11N"; Modal.Click(f, "OK"); });
            Assert.StartsWith("Success writing to file " + lcp, said.Single());

            // Cells 0, 2 and 4 are treated. Cell 0 (type 1) becomes fuel 8 and cover 10 * 0.5 = 5;
            // cell 2 (type 2) becomes 9 and 30 * 2 = 60; cell 4 (type 1) becomes 8 and 25. Cells
            // 1, 3 and 5 keep 2/20, 4/40 and 6/60.
            string fm = "8 2 9\n4 8 6", cc = "5 20 60\n40 25 60";
            Assert.Equal(Expected(Cells[0], Cells[1], Cells[2], fm, cc, Cells[5], Cells[6], Cells[7]), LcpCells(File.ReadAllBytes(lcp)));
            string rasters = mDir + "rasters/";
            Assert.Equal(Values(fm), Grid(rasters, "FM"));
            Assert.Equal(Values(cc), Grid(rasters, "CC"));
            // Canopy height, base height and density pass through unchanged.
            Assert.Equal(Values(Cells[5]), Grid(rasters, "CH"));
            Assert.Equal(Values(Cells[6]), Grid(rasters, "CBH"));
            Assert.Equal(Values(Cells[7]), Grid(rasters, "CBD"));
            Assert.Equal(new[] { "CBD", "CBH", "CH", "CC", "FM" }, Group("Results").Select(l => l.Name).ToArray());
            // The spatial reference picked in the second form is set on the rasters.
            Assert.Equal("NAD_1983_UTM_Zone_11N", Utils.GetSpatialReference("CBD").Name);
            // No FM_.asc is left in the rasters folder.
            Assert.False(File.Exists(rasters + "FM_.asc"));
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void FvsOutputsBuildTheLcpWithUnitMultipliersAndTheRawRasters(bool standShapefile)
        {
            // stand 1 in the west column, stand 2 in the two east columns, from a raster or the stand polygons
            Host host = Start(mDir, Asc(mDir, "standgrid", "1 2 2\n1 2 2"), Stands(mDir));
            // Each stand has one 2010 row. The 2020 row of 99s and 1s must be ignored, because
            // Year is set to 2010.
            LCPOptions.FVSOutputDB = Db.Make(mDir + "fvsout.mdb",
                "CREATE TABLE FVS_Compute (StandID TEXT, Year INTEGER, Scenario INTEGER, FML REAL, CC REAL, CHT REAL, CBH REAL, CBD REAL)",
                "INSERT INTO FVS_Compute VALUES ('1', 2010, 1, 10, 45, 60, 5.5, 0.08)",
                "INSERT INTO FVS_Compute VALUES ('2', 2010, 1, 165, 70, 80.4, 3.2, 0.15)",
                "INSERT INTO FVS_Compute VALUES ('1', 2020, 1, 99, 1, 1, 1, 1)");
            LCPOptions.Year = "2010";
            // Stand IDs come from the standid attribute in one run and from the stand raster in
            // the other. Both map stand 1 to the west column.
            if (standShapefile) { AFProject.StandShapefile = "stands"; AFProject.StandIDAttribute = "standid"; }
            else AFProject.StandIDRaster = "standgrid";
            AFProject.FVSOutputTable = "FVS_Compute"; AFProject.LCPStandIDField = "StandID";
            AFProject.FMField = "FML"; AFProject.CCField = "CC"; AFProject.CHField = "CHT"; AFProject.CBHField = "CBH"; AFProject.CBDField = "CBD";
            string lcp = mDir + "\\fvs.lcp";
            var said = HostTests.Click(host, "BuildLCPFVSBtn", f =>
            {
                Output(f, lcp, "Build LCP");
                Modal.Click(f, "Create Rasters");
                f.Close();
            }, f => Modal.Click(f, "OK"));
            Assert.StartsWith("Success writing to file " + lcp, said.Single());

            // the FVS units default to feet (height and base x 10) and kg/m3 (density x 100), rounded
            byte[] b = File.ReadAllBytes(lcp);
            // Worked: height 60 becomes 600 and 80.4 becomes 804; base height 5.5 becomes 55 and
            // 3.2 becomes 32; density 0.08 becomes 8 and 0.15 becomes 15.
            Assert.Equal(Expected(Cells[0], Cells[1], Cells[2], "10 165 165\n10 165 165", "45 70 70\n45 70 70",
                "600 804 804\n600 804 804", "55 32 32\n55 32 32", "8 15 15\n8 15 15"), LcpCells(b));
            // The fuel theme header: low 10, high 165, two values, 10 and 165.
            Assert.Equal(new[] { 10, 165, 2, 10, 165 }, Theme(b, 3));
            string rasters = mDir + "rasters/";
            // The rasters are named after the FVS fields and keep the values as stored.
            Assert.Equal(Values("10 165 165\n10 165 165"), Grid(rasters, "FML"));
            Assert.Equal(Values("45 70 70\n45 70 70"), Grid(rasters, "CC"));
            Assert.Equal(Values("60 80.4 80.4\n60 80.4 80.4"), Grid(rasters, "CHT"));
            Assert.Equal(Values("5.5 3.2 3.2\n5.5 3.2 3.2"), Grid(rasters, "CBH"));
            Assert.Equal(Values("0.08 0.15 0.15\n0.08 0.15 0.15"), Grid(rasters, "CBD"));
        }

        /// <summary>
        /// Merges two sources for elevation and for fuel, each in its own units. It then checks
        /// that a second, wider fuel source fills out the extent.
        /// </summary>
        [Fact]
        public void MergedSourcesFillEachOtherInOrderInTheUnitsPickedForEach()
        {
            // fuelA and elevM have NoData at positions 1 and 3. narrow is one column wide and wide
            // is three; both have 30.004 m cells.
            Host host = Start(mDir, Asc(mDir, "narrow", "7\n7", "30.004"), Asc(mDir, "wide", "8 8 8\n8 8 8", "30.004"), Asc(mDir, "fuelA", "1 -9999 3\n-9999 5 6"), Asc(mDir, "fuelB", "9 9 9\n9 9 9"),
                Asc(mDir, "elevM", "1200 -9999 1200\n-9999 1200 1200"), Asc(mDir, "elevFt", "2500 2500 2500\n2500 2500 2500"),
                Asc(mDir, "heightM", "12.5 10 15\n20 25 30"), Asc(mDir, "densityKg", "0.11 0.1 0.15\n0.2 0.25 0.3"));
            string lcp = mDir + "\\merged.lcp";
            var said = HostTests.Click(host, "BuildLCPMergeBtn", f =>
            {
                ComboBox layer = Ctl<ComboBox>(f, "cboLayer"), source = Ctl<ComboBox>(f, "cboSource"), units = Ctl<ComboBox>(f, "cboUnits");
                // elevation meters then feet, cover percent, height meters, base height meters * 10, density kg/m^3
                string[][] sources = { new[] { "elevM", "elevFt" }, new[] { "slope" }, new[] { "aspect" }, new[] { "fuelA", "fuelB" },
                    new[] { "cover" }, new[] { "heightM" }, new[] { "base" }, new[] { "densityKg" } };
                // The unit index for each source, shaped like sources; base height uses index 1.
                int[][] unit = { new[] { 0, 1 }, new[] { 0 }, new[] { 0 }, new[] { 0, 0 }, new[] { 0 }, new[] { 0 }, new[] { 1 }, new[] { 0 } };
                // For each theme, the theme is chosen in cboLayer and its sources are added in
                // order; that order decides which source fills which cell.
                for (int t = 0; t < 8; t++)
                {
                    layer.SelectedIndex = t;
                    for (int k = 0; k < sources[t].Length; k++)
                    {
                        source.SelectedItem = sources[t][k];
                        units.SelectedIndex = unit[t][k];
                        Modal.Click(f, "Add");
                    }
                }
                layer.SelectedIndex = 0;
                // Reselecting the elevation theme lists its sources with their units, in the order
                // added.
                Assert.Equal(new object[] { "elevM (meters)", "elevFt (feet)" }, Ctl<ListBox>(f, "lstSources").Items.Cast<object>());
                Output(f, lcp, "Build LCP");
                Modal.Click(f, "Create Rasters");
                f.Close();
            }, f =>
            {
                // The next form gets index 0 for the height, base height and density raster units.
                foreach (string u in new[] { "CH", "CBH", "CBD" }) Ctl<ComboBox>(f, "cbo" + u + "Units").SelectedIndex = 0;
                Modal.Click(f, "OK");
            });
            Assert.StartsWith("Success writing to file " + lcp, said.Single());

            // 2500 ft is 762 m; height and base height in meters * 10, density in kg/m^3 * 100
            string fm = "1 9 3\n9 5 6";
            byte[] b = File.ReadAllBytes(lcp);
            // elevM's empty cells come from elevFt: 2500 * 0.3048 = 762. Height 12.5 m becomes 125
            // and density 0.11 becomes 11.
            Assert.Equal(Expected("1200 762 1200\n762 1200 1200", Cells[1], Cells[2], fm, Cells[4], "125 100 150\n200 250 300",
                Cells[6], "11 10 15\n20 25 30"), LcpCells(b));
            Assert.Equal(0, BitConverter.ToInt32(b, 4204));
            string rasters = mDir + "rasters/";
            Assert.Equal(Values(fm), Grid(rasters, "FM"));
            Assert.Equal(Values(Cells[4]), Grid(rasters, "CC"));
            // With index 0 the rasters hold meters and kg/m3, so base height entered as meters *
            // 10 (10..60) comes out as 1..6.
            Assert.Equal(Values("12.5 10 15\n20 25 30"), Grid(rasters, "CH"));
            Assert.Equal(Values("1 2 3\n4 5 6"), Grid(rasters, "CBH"));
            Assert.Equal(Values("0.11 0.1 0.15\n0.2 0.25 0.3"), Grid(rasters, "CBD"));

            // two fuel sources whose cells are a little over 30 m: the second widens the fuel extent too
            LCPOptions.FMSources.Clear();
            // Only FMSources was cleared; the other seven themes keep the sources from the first
            // build.
            string lcp2 = mDir + "\\fuels.lcp";
            said = HostTests.Click(host, "BuildLCPMergeBtn", f =>
            {
                Ctl<ComboBox>(f, "cboLayer").SelectedIndex = 3;
                foreach (string g in new[] { "narrow", "wide" }) { Ctl<ComboBox>(f, "cboSource").SelectedItem = g; Modal.Click(f, "Add"); }
                Output(f, lcp2, "Build LCP");
                f.Close();
            });
            Assert.StartsWith("Success writing to file " + lcp2, said.Single());
            // The fuel slot of each cell is 7 in the west column, from narrow, and 8 from wide
            // elsewhere.
            Assert.Equal(new short[] { 7, 8, 8, 7, 8, 8 }, LcpCells(File.ReadAllBytes(lcp2)).Select(c => c[3]));
        }

        [Fact]
        public void StandShapefileAttributesBuildTheLcpAndTheFuelRasters()
        {
            Host host = Start(mDir, Stands(mDir));
            string lcp = mDir + "\\stands.lcp";
            var said = HostTests.Click(host, "BuildLCPShapefileBtn", f =>
            {
                Ctl<ComboBox>(f, "cboShapefile").SelectedItem = "stands";
                // FM reads the fml attribute; the other themes read their lowercase names.
                foreach (string a in new[] { "FM", "CC", "CH", "CBH", "CBD" }) Ctl<ComboBox>(f, "cbo" + a).SelectedItem = a == "FM" ? "fml" : a.ToLower();
                // height in meters and density in kg/m3: x 10 and x 100 into the landscape
                Ctl<ComboBox>(f, "cboCHUnits").SelectedIndex = 0;
                Ctl<ComboBox>(f, "cboCBDUnits").SelectedIndex = 0;
                Output(f, lcp, "Build LCP");
                Modal.Click(f, "Create Rasters");
                f.Close();
            }, f => Modal.Click(f, "OK"));
            Assert.StartsWith("Success writing to file " + lcp, said.Single());

            // Worked: height 6.5 becomes 65 and 20 becomes 200. Base height, left at index 1,
            // gives 1.2 as 1, and 4. Density 0.1 becomes 10 and 0.25 becomes 25. Stand 0 is the
            // west column.
            Assert.Equal(Expected(Cells[0], Cells[1], Cells[2], "10 165 165\n10 165 165", "45 70 70\n45 70 70",
                "65 200 200\n65 200 200", "1 4 4\n1 4 4", "10 25 25\n10 25 25"), LcpCells(File.ReadAllBytes(lcp)));
            string rasters = mDir + "rasters/";
            Assert.Equal(Values("10 165 165\n10 165 165"), Grid(rasters, "FM"));
            Assert.Equal(Values("45 70 70\n45 70 70"), Grid(rasters, "CC"));
            // The rasters keep the attribute values.
            Assert.Equal(Values("6.5 20 20\n6.5 20 20"), Grid(rasters, "CH"));
            Assert.Equal(Values("1.2 4 4\n1.2 4 4"), Grid(rasters, "CBH"));
            Assert.Equal(Values("0.1 0.25 0.25\n0.1 0.25 0.25"), Grid(rasters, "CBD"));
        }

        [Fact]
        public void ShapefileTreatmentsChangeTheLcpAndTheFuelRasters()
        {
            Host host = Start(mDir, Stands(mDir));
            string lcp = mDir + "\\shapetreat.lcp";
            var said = HostTests.Click(host, "BuildLCPRastersBtn", f =>
            {
                Ctl<CheckBox>(f, "chkTreat").Checked = true;
                Ctl<RadioButton>(f, "optShapefile").Checked = true;
                Ctl<ComboBox>(f, "cboShapefile").SelectedItem = "stands";
                // The sel attribute chooses which polygons are treated.
                Ctl<ComboBox>(f, "cboAttribute").SelectedItem = "sel";
                Ctl<ComboBox>(f, "cboFMAdj").SelectedItem = "replace";
                Ctl<ComboBox>(f, "cboFMAdjFld").SelectedItem = "newfm";
                Ctl<ComboBox>(f, "cboCCAdj").SelectedItem = "multiply";
                Ctl<ComboBox>(f, "cboCCAdjFld").SelectedItem = "ccmult";
                Output(f, lcp, "Build LCP");
                Modal.Click(f, "Create Rasters");
                f.Close();
            }, f => Modal.Click(f, "OK"));
            Assert.StartsWith("Success writing to file " + lcp, said.Single());

            // only the selected stand, the two east columns, is treated
            string fm = "1 9 9\n4 9 9", cc = "10 10 15\n40 25 30";
            // East cells get fuel 9 and half their cover: 20 becomes 10, 30 becomes 15, 50 becomes
            // 25 and 60 becomes 30. West cells 1/10 and 4/40 stay.
            Assert.Equal(Expected(Cells[0], Cells[1], Cells[2], fm, cc, Cells[5], Cells[6], Cells[7]), LcpCells(File.ReadAllBytes(lcp)));
            Assert.Equal(Values(fm), Grid(mDir + "rasters/", "FM"));
            Assert.Equal(Values(cc), Grid(mDir + "rasters/", "CC"));
            Assert.Equal(Values(Cells[5]), Grid(mDir + "rasters/", "CH"));
        }

        [Fact]
        public void MissingInputLayersAreReportedAndNothingIsWritten()
        {
            Host host = Start(mDir);
            // Names a layer that is not on the map.
            AFProject.CBDLayer = "gone";
            string lcp = mDir + "\\none.lcp";
            var said = HostTests.Click(host, "BuildLCPRastersBtn", f => { Output(f, lcp, "Build LCP"); f.Close(); });
            Assert.StartsWith("Unable to build LCP:\nCanopy Bulk Density is missing\n", said.Last());
            // In merge mode no sources were added, because Reset cleared them, so Create Rasters
            // lists the five fuel themes as missing.
            said = HostTests.Click(host, "BuildLCPMergeBtn", f => { Output(f, lcp, "Create Rasters"); f.Close(); });
            Assert.StartsWith("Unable to proceed:\nFuel Model is missing\nCanopy Cover is missing\nCanopy Height is missing\n" +
                "Canopy Base Height is missing\nCanopy Bulk Density is missing\n", said.Last());
            // Neither attempt writes the .lcp.
            Assert.False(File.Exists(lcp));
        }

        [Fact]
        public void ConvertAsciiMakesOneGridOnTheMap()
        {
            Host host = Start(mDir);
            Directory.CreateDirectory(mDir + "grids");
            var said = HostTests.Click(host, "ConvertAsciiBtn", f =>
            {
                // The form's first text box takes the input grid and its last the output folder.
                Modal.All(f).OfType<TextBox>().First().Text = mDir + "cover.asc";
                Modal.All(f).OfType<TextBox>().Last().Text = mDir + "grids";
                Modal.Click(f, "Convert");
                f.Close();
            });
            Assert.Equal("Successfully converted cover.asc to cover", said.Single());
            // The grid is written to grids/cover/cover.asc and matches the cover cells.
            Assert.Equal(Values(Cells[4]), Grid(mDir + "grids/", "cover"));
            Assert.Equal("cover", Group("Conversion Results").Single().Name);
        }

        /// <summary>
        /// Replace 2 with 7, multiply 3 to 4 by 10, add 100 to 5, over all cells or inside the
        /// polygons whose "sel" is set.
        /// </summary>
        static Action<Form> Modify(string raster, bool inPolygons)
        {
            // Worked on fuel "1 2 3\n4 5 6": 2 becomes 7, 3 and 4 become 30 and 40, and 5 becomes
            // 105.
            return f =>
            {
                Ctl<ComboBox>(f, "cboModify").SelectedItem = "fuel";
                ComboBox change = Ctl<ComboBox>(f, "cboChange");
                // As the results show, index 0 of cboChange replaces, 1 multiplies and 2 adds.
                Ctl<TextBox>(f, "txtRelative").Text = "2"; change.SelectedIndex = 0; Ctl<TextBox>(f, "txtChange").Text = "7";
                Modal.Click(f, "Add to List >");
                // The first rule matches one value through txtRelative; the next two use a
                // low-to-high range.
                Ctl<RadioButton>(f, "optBetween").Checked = true;
                Ctl<TextBox>(f, "txtLow").Text = "3"; Ctl<TextBox>(f, "txtHigh").Text = "4"; change.SelectedIndex = 1; Ctl<TextBox>(f, "txtChange").Text = "10";
                Modal.Click(f, "Add to List >");
                Ctl<TextBox>(f, "txtLow").Text = "5"; Ctl<TextBox>(f, "txtHigh").Text = "5"; change.SelectedIndex = 2; Ctl<TextBox>(f, "txtChange").Text = "100";
                Modal.Click(f, "Add to List >");
                if (inPolygons)
                {
                    // Limits the changes to polygons of stands whose sel attribute is set.
                    Ctl<ComboBox>(f, "cboShapeSelect").SelectedItem = "stands";
                    Ctl<ComboBox>(f, "cboAttribute").SelectedItem = "sel";
                }
                Ctl<TextBox>(f, "txtRaster").Text = raster;
                Modal.Click(f, "Create Raster");
                f.Close();
            };
        }

        [Fact]
        public void ModifyValuesReplacesMultipliesAndAddsOverAllCellsOrInsidePolygons()
        {
            Host host = Start(mDir, Stands(mDir));
            Assert.Empty(HostTests.Click(host, "ModifyValuesBtn", Modify("modall", false)));
            Assert.Empty(HostTests.Click(host, "ModifyValuesBtn", Modify("modsel", true)));
            // In modsel the cell holding 4 lies in the west stand, whose sel is 0, so it stays 4.
            Assert.Equal(Values("1 7 30\n40 105 6"), Grid(mDir, "modall"));
            Assert.Equal(Values("1 7 30\n4 105 6"), Grid(mDir, "modsel"));
            // Both outputs share one group, listed modsel first.
            Assert.Equal(new[] { "modsel", "modall" }, Group("Modified Results").Select(l => l.Name));
            // The output takes the input grid's spatial reference.
            Assert.Equal("NAD_1983_UTM_Zone_11N", Utils.GetSpatialReference("modall").Name);
        }
    }
}
