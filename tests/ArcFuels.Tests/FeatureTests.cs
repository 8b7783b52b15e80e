/*
 * Runs the add-in's conversion, risk display, stand details and rasterizing features on small
 * hand-made inputs, each test in its own temp folder, and checks the shapefiles, ASCII grids, map
 * groups and messages that result. Start empties the static project settings and opens the host
 * with the given files as layers. Flp and Shp write the inputs. HostTests.Click presses a toolbar
 * button, runs handlers that fill and press the form's controls through Ctl and Press, and returns
 * the messages shown. Values, Cells and Group read the results back. The tests share static
 * AFProject and RiskOptions settings, so the class is in the AFProject collection, which xUnit
 * does not run in parallel.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ArcMapHost;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Geodatabase;
using NetTopologySuite.Geometries;
using NetTopologySuite.IO.Esri;
using Xunit;

namespace ArcFuels.Tests
{
    [Collection("AFProject")]
    public class FeatureTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own folder named with a
        /// fresh GUID. The trailing slash lets callers append names directly, as in mDir + "out".
        /// </summary>
        readonly string mDir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "affea" + Guid.NewGuid().ToString("N"))).FullName + "/";
        /// <summary>
        /// Deletes the folder and everything the add-in wrote into it.
        /// </summary>
        public void Dispose() { Directory.Delete(mDir, true); }

        Host Start(params string[] data)
        {
            // Static project settings outlive a test, so they are emptied before the host is made.
            // The paths in data become map layers named after their files; for example, flp.shp
            // becomes "flp".
            AFProject.AllSettings = new Dictionary<string, string>();
            Host host = new Host(AppDomain.CurrentDomain.BaseDirectory, null, data);
            // Geodatabase outputs land under this folder, in mDir + "out/results.gdb".
            AFProject.OutputFolder = mDir + "out";
            // Fixes the top-class flame lengths so that CFL sums are predictable: a row with FIL6
            // = 1 gives CFL_ft 20, and one with FIL20 = 1 gives CFL_m 9.75.
            RiskOptions.TopFIL6Value = 20; RiskOptions.TopFIL20Value = 9.75f;
            return host;
        }

        /// <summary>An FLP text file: XPos, YPos, PBurn and FIL1..FILn per row.</summary>
        string Flp(string file, int classes, params double[][] rows)
        {
            // Creates any subfolder in the name, such as src/ for the batch tests.
            Directory.CreateDirectory(Path.GetDirectoryName(mDir + file));
            // The header has one FIL column per class; classes 6 gives
            // "XPos,YPos,PBurn,FIL1,...,FIL6". Values use the invariant culture, so decimals
            // always use a point. Each row should carry 3 + classes values, but nothing checks
            // this.
            File.WriteAllLines(mDir + file, new[] { "XPos,YPos,PBurn," + string.Join(",", Enumerable.Range(1, classes).Select(i => "FIL" + i)) }
                .Concat(rows.Select(r => string.Join(",", r.Select(v => v.ToString(CultureInfo.InvariantCulture))))));
            return mDir + file;
        }

        /// <summary>A shapefile of the given shapes with one attribute.</summary>
        internal static string Shp(string path, string field, params Tuple<Geometry, object>[] rows)
        {
            // Each row becomes one feature whose attribute table holds only the given field.
            Shapefile.WriteAllFeatures(rows.Select(r => new NetTopologySuite.Features.Feature(r.Item1, new NetTopologySuite.Features.AttributesTable { { field, r.Item2 } })), path);
            return path;
        }

        internal static Tuple<Geometry, object> Row(Geometry g, object v) { return Tuple.Create(g, v); }
        /// <summary>
        /// Envelope's constructor takes x1, x2, y1, y2, so the corners are reordered. Box(1000,
        /// 2000, 1030, 2030) is the 30 m square whose south-west corner is (1000, 2000).
        /// </summary>
        internal static Geometry Box(double x0, double y0, double x1, double y1) { return new GeometryFactory().ToGeometry(new Envelope(x0, x1, y0, y1)); }
        /// <summary>
        /// Looks among Modal.All's controls for the first one with this Name. First throws if none
        /// matches and the cast throws on a different type, so a renamed control fails the test.
        /// </summary>
        internal static T Ctl<T>(Control f, string name) where T : Control { return (T)Modal.All(f).First(c => c.Name == name); }
        internal static void Press(Control f, string name) { Ctl<System.Windows.Forms.Button>(f, name).PerformClick(); }

        /// <summary>A grid's cells, row by row, NoData as NaN.</summary>
        static double[] Cells(string asc)
        {
            // Skips the six header lines of an ESRI ASCII grid and splits the rows on single
            // blanks. -9999 becomes NaN, and double.Equals treats NaN as equal to NaN, so expected
            // arrays can hold NaN for empty cells.
            return File.ReadAllLines(asc).Skip(6).SelectMany(l => l.Split(' ')).Select(s => double.Parse(s, CultureInfo.InvariantCulture)).Select(v => v == -9999 ? double.NaN : v).ToArray();
        }

        static double[] Values(string folder, string shapefile, string field)
        {
            IFeatureClass fc = Utils.OpenFeatureClass(folder, shapefile);
            List<double> v = new List<double>();
            // A null query filter returns every feature, in the cursor's order.
            IFeatureCursor c = fc.Search(null, false);
            for (IFeature f = c.NextFeature(); f != null; f = c.NextFeature()) v.Add(Convert.ToDouble(f.get_Value(fc.FindField(field))));
            return v.ToArray();
        }

        /// <summary>The add-in splits paths at backslashes (Mono's MONO_IOMAP reads them).</summary>
        internal static string W(string path) { return path.Replace('/', '\\'); }

        static IEnumerable<string> Group(string name)
        {
            // A missing group or a layer that is not a group fails the cast. Reverse turns the
            // group's layer list around, and the tests write their expected names in that reversed
            // order.
            return ((GroupLayer)Utils.GetLayerByName(name)).Layers.Select(l => l.Name).Reverse();
        }

        /// <summary>
        /// Checks both outputs: a folder of shapefile and grids, then a file geodatabase. First it
        /// checks that pressing OK with no input path is refused.
        /// </summary>
        [Fact]
        public void ConvertFLPMakesPointsAndRastersInAFolderAndInAGeodatabase()
        {
            // three FLP points on 30 m cell centres; CFL_ft = 0.1*1 + 0.2*3 + 0.3*5 + 0.2*7 + 0.1*10 + 0.1*20, 1*1 and 1*20
            string flp = Flp("flp.txt", 6, new[] { 1015, 2045, 0.5, 0.1, 0.2, 0.3, 0.2, 0.1, 0.1 }, new[] { 1045, 2045, 0.25, 1.0, 0, 0, 0, 0, 0 }, new[] { 1015, 2015, 0.75, 0.0, 0, 0, 0, 0, 1 });
            Host host = Start();
            List<string> said = HostTests.Click(host, "ConvertFLPBtn", f =>
            {
                // Pressing OK before any path is typed gives the one message asserted below and
                // leaves the form open for the second press.
                Press(f, "btnOK");
                Ctl<TextBox>(f, "txtFilePath").Text = W(flp);
                Ctl<TextBox>(f, "txtTargetFolder").Text = mDir;
                Press(f, "btnOK");
            });
            Assert.Equal("Unable to convert:\nInput File is missing\n", said.Single());
            // Values come in the FLP rows' order. Rounding to 4 places hides float error in the
            // sums.
            Assert.Equal(new[] { 6.6, 1, 20 }, Values(mDir, "demo_FLP", "CFL_ft").Select(v => Math.Round(v, 4)));
            // The points lie on the centres of a 2 x 2 grid of 30 m cells (x 1015 or 1045, y 2045
            // or 2015). Read north row first, the cell at (1045, 2015) has no point and stays
            // NoData.
            Assert.Equal(new[] { 6.6, 1, 20, double.NaN }, Cells(mDir + "demo_CFL/demo_CFL.asc").Select(v => Math.Round(v, 4)));
            Assert.Equal(new[] { 0.5, 0.25, 0.75, double.NaN }, Cells(mDir + "demo_BP/demo_BP.asc"));
            // demo_3 holds each point's FIL3 value: 0.3, 0 and 0.
            Assert.Equal(new[] { 0.3, 0, 0, double.NaN }, Cells(mDir + "demo_3/demo_3.asc"));
            // With no base name typed, outputs get the prefix demo_. There is one raster per FIL
            // class, plus BP and CFL.
            Assert.Equal(new[] { "demo_FLP", "demo_1", "demo_2", "demo_3", "demo_4", "demo_5", "demo_6", "demo_BP", "demo_CFL" }, Group("Conversion Results"));

            // the second way: a file geodatabase, built through a work folder that is cleared afterwards
            said = HostTests.Click(host, "ConvertFLPBtn", f =>
            {
                Ctl<RadioButton>(f, "optGdb").Checked = true;
                Ctl<TextBox>(f, "txtFilePath").Text = W(flp);
                Ctl<TextBox>(f, "txtBaseName").Text = "gdb";
                Ctl<TextBox>(f, "txtWorkFolder").Text = mDir + "work";
                Press(f, "btnOK");
            });
            Assert.Empty(said);
            // Geodatabase results go under OutputFolder set by Start, not under the dialog's
            // target folder. Rasters are kept there as folders of .asc grids.
            string gdb = mDir + "out/results.gdb/";
            Assert.Equal(new[] { 6.6, 1, 20 }, Values(gdb, "gdb_FLP", "CFL_ft").Select(v => Math.Round(v, 4)));
            Assert.Equal(new[] { 6.6, 1, 20, double.NaN }, Cells(gdb + "gdb_CFL/gdb_CFL.asc").Select(v => Math.Round(v, 4)));
            Assert.True(Enumerable.Range(1, 6).All(i => File.Exists(gdb + "gdb_" + i + "/gdb_" + i + ".asc")) && File.Exists(gdb + "gdb_BP/gdb_BP.asc"));
            Assert.False(Directory.Exists(mDir + "work/r"));
            // The new point layer is at index 0 of the focus map.
            Assert.Equal("gdb_FLP", host.Document.FocusMap.get_Layer(0).Name);
        }

        /// <summary>
        /// Converts a 6-class feet file and a 20-class metric file in one batch into the target
        /// folder.
        /// </summary>
        [Fact]
        public void BatchConvertFLPConvertsEachFileOfAFolder()
        {
            Flp("src/feet.txt", 6, new[] { 1015, 2015, 0.5, 0, 0, 0, 0, 1, 0 });
            // The 20-class row has PBurn 0.1, FIL1 0.5, FIL3 0.25, FIL4..FIL19 zero and FIL20
            // 0.25. That is 3 + 3 + 16 + 1 = 23 values: three, plus one per class.
            double[] metric = new[] { 1015, 2015, 0.1, 0.5, 0, 0.25 }.Concat(new double[16]).Concat(new[] { 0.25 }).ToArray();
            // The second row has PBurn 0.2, FIL1 1 and 19 zeros.
            Flp("src/metric_flp_run.txt", 20, metric, new[] { 1045, 2015, 0.2, 1.0 }.Concat(new double[19]).ToArray());
            Host host = Start();
            List<string> said = HostTests.Click(host, "BatchConvertFLPBtn", f =>
            {
                // typed into the box: a partly typed folder says nothing
                TextBox source = Ctl<TextBox>(f, "txtSourceFolder");
                // Focus is set first so that the two text changes count as typing. The first text
                // names a folder that does not exist.
                source.Focus();
                source.Text = W(mDir + "sr");
                source.Text = W(mDir + "src");
                CheckedListBox files = Ctl<CheckedListBox>(f, "lstFiles");
                for (int i = 0; i < files.Items.Count; i++) files.SetItemChecked(i, true);
                Ctl<TextBox>(f, "txtTargetFolder").Text = mDir;
                Press(f, "btnConvert");
                // Closing the form lets the button's handling return, so that the next handler and
                // the assertions run.
                f.Close();
            }, f =>
            {
                // The second handler answers the next modal form. It sets the form's first text
                // box to "metric" and clicks OK, and the metric file's outputs carry that name.
                Modal.All(f).OfType<TextBox>().First().Text = "metric";
                Modal.Click(f, "OK");
            });
            Assert.Contains("Successfully converted 2 files", said);
            Assert.DoesNotContain(said, m => m.StartsWith("Folder not found"));
            // FIL5 = 1 in the 6-class file gives 1 * 10 = 10.
            Assert.Equal(new[] { 10.0 }, Values(mDir, "feet_FLP", "CFL_ft"));
            // CFL_m: 0.5*0.25 + 0.25*1.25 + 0.25*9.75 and 1*0.25
            Assert.Equal(new[] { 2.875, 0.25 }, Values(mDir, "metric_FLP", "CFL_m"));
            // The BP raster holds each point's PBurn: 0.1 and 0.2 for the two points on one row.
            Assert.Equal(new[] { 0.1, 0.2 }, Cells(mDir + "metric_BP/metric_BP.asc"));
            // Each file gets one raster per class in its own header: metric_20 exists, and the
            // 6-class file stops at feet_6.
            Assert.True(File.Exists(mDir + "metric_20/metric_20.asc") && File.Exists(mDir + "feet_6/feet_6.asc") && !Directory.Exists(mDir + "feet_7"));
            Assert.Contains("metric_CFL", Group("Conversion Results"));
        }

        /// <summary>
        /// A raw FSim line has nine blank-separated numbers and no header; the second file names
        /// its columns. Both must give points with FireSize.
        /// </summary>
        [Fact]
        public void ConvertFireSizesReadsHeadedAndRawFSimFiles()
        {
            // In each raw line the fifth number is the fire size: 35.5 and 120.25.
            File.WriteAllText(mDir + "fsim.txt", "1 1015 2045 12 35.5 1 180 75 600\n2 1045 2015 20 120.25 1 190 80 700\n");
            File.WriteAllText(mDir + "fires.txt", "Thread,XStart,YStart,FireSize\n1,1015,2045,3.5\n");
            Host host = Start();
            HostTests.Click(host, "ConvertSizeBtn", f =>
            {
                Ctl<TextBox>(f, "txtFilePath").Text = W(mDir + "fsim.txt");
                Ctl<TextBox>(f, "txtTargetFolder").Text = mDir;
                Press(f, "btnOK");
            });
            // The raw file is first rewritten beside itself, with a leading underscore and a
            // comma-separated header.
            Assert.StartsWith("Thread, XStart, YStart, BurnDay, FireSize", File.ReadAllLines(mDir + "_fsim.txt")[0]);
            Assert.Equal(new[] { 35.5, 120.25 }, Values(mDir, "fsim", "FireSize"));
            Assert.Equal(new[] { "fsim" }, Group("Conversion Results"));

            // No target folder is typed for the geodatabase run; the result goes to results.gdb
            // under OutputFolder.
            HostTests.Click(host, "ConvertSizeBtn", f =>
            {
                Ctl<RadioButton>(f, "optGdb").Checked = true;
                Ctl<TextBox>(f, "txtFilePath").Text = W(mDir + "fires.txt");
                Press(f, "btnOK");
            });
            Assert.Equal(new[] { 3.5 }, Values(mDir + "out/results.gdb", "fires", "FireSize"));
            // The second conversion adds its layer to the same group.
            Assert.Equal(new[] { "fsim", "fires" }, Group("Conversion Results"));
        }

        /// <summary>
        /// One headed XPos/YPos file and one raw FSim file are both written as feature classes in
        /// results.gdb.
        /// </summary>
        [Fact]
        public void BatchConvertFireSizesFillsAGeodatabase()
        {
            Directory.CreateDirectory(mDir + "src");
            File.WriteAllText(mDir + "src/cs2.txt", "XPos,YPos,FireSize\n1015,2045,7\n1045,2015,9\n");
            File.WriteAllText(mDir + "src/raw.txt", "3 1015 2015 12 42.5 2 180 75 600\n");
            Host host = Start();
            List<string> said = HostTests.Click(host, "BatchConvertSizeBtn", f =>
            {
                TextBox source = Ctl<TextBox>(f, "txtSourceFolder");
                source.Focus();
                source.Text = W(mDir + "sr");
                source.Text = W(mDir + "src");
                CheckedListBox files = Ctl<CheckedListBox>(f, "lstFiles");
                for (int i = 0; i < files.Items.Count; i++) files.SetItemChecked(i, true);
                Ctl<RadioButton>(f, "optGdb").Checked = true;
                Press(f, "btnConvert");
                f.Close();
            });
            Assert.Contains("Successfully converted 2 files", said);
            Assert.DoesNotContain(said, m => m.StartsWith("Folder not found"));
            Assert.Equal(new[] { 7.0, 9 }, Values(mDir + "out/results.gdb", "cs2", "FireSize"));
            Assert.Equal(new[] { 42.5 }, Values(mDir + "out/results.gdb", "raw", "FireSize"));
            // The names are sorted because the test does not fix the order in which the files are
            // converted.
            Assert.Equal(new[] { "cs2", "raw" }, Group("Conversion Results").OrderBy(n => n));
        }

        /// <summary>
        /// Rasterizes CFL_ft from a point layer, then switches the layer between a ramp renderer
        /// and a two-class threshold renderer.
        /// </summary>
        [Fact]
        public void RiskDisplayRasterizesAnFLPAttributeAndSetsItsRenderer()
        {
            // The points sit on the centres (1015, 2045) and (1045, 2015) of a 2 x 2 grid of 30 m
            // cells.
            Host host = Start(Shp(mDir + "flp.shp", "CFL_ft", Row(new Point(1015, 2045), 2.5), Row(new Point(1045, 2015), 7.5)));
            IRasterRenderer ramp = null;
            HostTests.Click(host, "RiskDisplayBtn", f =>
            {
                Ctl<ComboBox>(f, "cboFLP").SelectedItem = "flp";
                Ctl<ComboBox>(f, "cboConvert").SelectedItem = "CFL_ft";
                Ctl<TextBox>(f, "txtFolder").Text = W(mDir + "rasters/");
                Press(f, "btnCreateRaster");
                Ctl<RadioButton>(f, "optRamp").Checked = true;
                // The ramp renderer is captured now, because choosing the threshold option
                // replaces the layer's renderer.
                ramp = ((RasterLayerClass)Utils.GetLayerByName("CFL_ft")).Renderer;
                Ctl<RadioButton>(f, "optThreshold").Checked = true;
                Ctl<TextBox>(f, "txtBreak").Text = "5";
                f.Close();
            });
            // Read north row first: 2.5 in the north-west cell, 7.5 in the south-east cell, and
            // NaN in the two cells with no point.
            Assert.Equal(new[] { 2.5, double.NaN, double.NaN, 7.5 }, Cells(mDir + "rasters/CFL_ft/CFL_ft.asc"));
            Assert.Equal(new[] { "CFL_ft" }, Group("Risk Results"));
            Assert.Equal(255, ((ESRI.ArcGIS.Display.AlgorithmicColorRamp)((RasterStretchColorRampRenderer)ramp).ColorRamp).Colors.Length);
            RasterClassifyColorRampRenderer classes = (RasterClassifyColorRampRenderer)((RasterLayerClass)Utils.GetLayerByName("CFL_ft")).Renderer;
            // A break of 5 gives two classes: up to 5, then up to double.MaxValue.
            Assert.Equal(new[] { 5.0, double.MaxValue }, new[] { classes.Breaks[0], classes.Breaks[1] });
            Assert.Equal("High", classes.Labels[1]);
            // The two classes' fill colours differ in green: 245 for class 0 and 0 for High.
            Assert.Equal(new[] { 245, 0 }, new[] { 0, 1 }.Select(k => ((ESRI.ArcGIS.Display.RgbColor)((ESRI.ArcGIS.Display.SimpleFillSymbol)classes.Symbols[k]).Color).Green));
        }

        /// <summary>
        /// Clicks the stand tool on a stand and off every stand, and reads the details window's
        /// labels and lists.
        /// </summary>
        [Fact]
        public void DisplayDetailsShowsTheClickedStandsTreesAndFuelsBesideTheCellValues()
        {
            // One row of three 30 m cells over x 1000 to 1090 and y 2000 to 2030, holding 1200,
            // 1250 and 1300 from west to east.
            File.WriteAllText(mDir + "elev.asc", "ncols 3\nnrows 1\nxllcorner 1000\nyllcorner 2000\ncellsize 30\nNODATA_value -9999\n1200 1250 1300\n");
            // S1 covers the first elevation cell and S2 the second; the third cell lies outside
            // both stands.
            Host host = Start(Shp(mDir + "stands.shp", "STANDID", Row(Box(1000, 2000, 1030, 2030), "S1"), Row(Box(1030, 2000, 1060, 2030), "S2")), mDir + "elev.asc");
            AFProject.StandShapefile = "stands"; AFProject.StandIDAttribute = "STANDID"; AFProject.ElevationLayer = "elev";
            // the FVS input database: fuel loads 1..20 in the stand table's column order, two trees of S2
            string[] fuels = new[] { "H", "S" }.SelectMany(k => new[] { "0_25", "25_1", "1_3", "3_6", "6_12", "12_20", "20_35", "35_50", "gt_50" }.Select(c => "Fuel_" + c + "_" + k)).Concat(new[] { "Fuel_Litter", "Fuel_Duff" }).ToArray();
            // Stands holds S2 with 1..20 in column order, so Fuel_0_25_H = 1, Fuel_Litter = 19 and
            // Fuel_Duff = 20. Trees holds one tree for S1 and two for S2.
            AFProject.FVSInputDB = Db.Make(mDir + "in.mdb", "CREATE TABLE Stands (Stand_ID TEXT, " + string.Join(", ", fuels.Select(c => c + " REAL")) + ")",
                "INSERT INTO Stands VALUES ('S2', " + string.Join(", ", Enumerable.Range(1, 20)) + ")", "CREATE TABLE Trees (Stand_ID TEXT, Species TEXT, Tree_Count REAL, DBH REAL)",
                "INSERT INTO Trees VALUES ('S1','DF',9,9), ('S2','PP',100,6), ('S2','DF',30,18)");
            AFProject.StandTable = "Stands"; AFProject.StandIDField = "Stand_ID"; AFProject.TreeTable = "Trees"; AFProject.TreeListIDField = "Stand_ID";
            var t = host.Document.Map.Display.Transformation;
            // Sets the display's pixel size. As the assertions below show, pixel (45, 10) then
            // lands on S2 over the 1250 cell, and pixel (80, 29) lands on the 1300 cell outside
            // both stands.
            t.DeviceWidth = 90; t.DeviceHeight = 30;
            Command tool = host.Toolbar.First(c => c.ClassName == "ArcFuels.StandTool");
            // This button opens the static StandDataWindow, which the tool's clicks then fill.
            HostTests.Click(host, "DisplayInfoBtn");
            // Flattens one list view of the window into one string per item, with the subitem
            // texts joined by blanks, as in "S2 100 PP 6".
            Func<string, IEnumerable<string>> list = name => Ctl<ListView>(FVSOptions.StandDataWindow, name).Items.Cast<ListViewItem>().Select(i => string.Join(" ", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text)));
            try
            {
                // Activates the tool and clicks; no message may be shown.
                Assert.Empty(Modal.Run(() => { host.Click(tool); host.MouseDown(tool, 45, 10); }));
                Assert.Equal("S2", Ctl<Label>(FVSOptions.StandDataWindow, "lblStand").Text);
                Assert.Equal(new[] { "S2 100 PP 6", "S2 30 DF 18" }, list("lstTreeList"));
                // 1-hr 1 + 10, 10-hr 2 + 11, 100-hr 3 + 12, 1000-hr 4..9 + 13..18
                Assert.Equal(new[] { "0-.25 h 1", "duff 20", "Summary", "1-hr 11", "10-hr 13", "100-hr 15", "1000-hr 132" }, list("lstFuelsData").Where((r, i) => i == 0 || i >= 19));
                Assert.Equal("Elevation: 1250", list("lstLCP").First());
                // off every stand the same window shows only the cell
                Assert.Equal(new[] { "No stand selected" }, Modal.Run(() => host.MouseDown(tool, 80, 29)));
                Assert.Equal("", Ctl<Label>(FVSOptions.StandDataWindow, "lblStand").Text);
                Assert.Empty(list("lstTreeList").Concat(list("lstFuelsData")));
                // No slope layer is set, so slope shows n/a.
                Assert.Equal(new[] { "Elevation: 1300", "Slope: n/a" }, list("lstLCP").Take(2));
            }
            finally { FVSOptions.StandDataWindow?.Close(); }
        }

        /// <summary>
        /// Checks that the form takes its units from the number of FIL columns, and checks the CFL
        /// sums for a feet file and a metric file.
        /// </summary>
        [Fact]
        public void FLPRulesHeaderPicksClassesAndCFLSumsFILTimesClassMidpoints()
        {
            // FIL1..FIL5 are 0.1 each and FIL6 is 0.5.
            string feet = Flp("feet.txt", 6, new[] { 0, 0, 1, 0.1, 0.1, 0.1, 0.1, 0.1, 0.5 });
            string metric = Flp("metric.txt", 20, new[] { 0, 0, 1.0 }.Concat(Enumerable.Repeat(0.05, 20)).ToArray());
            Host host = Start();
            string[] units = new string[4];
            HostTests.Click(host, "ConvertFLPBtn", f =>
            {
                // Typing a path makes the form read the header: 20 FIL columns mean meters and
                // FIL20, 6 mean feet and FIL6.
                Ctl<TextBox>(f, "txtFilePath").Text = W(metric);
                units[0] = Ctl<Label>(f, "lblUnits").Text; units[1] = Ctl<Label>(f, "lblFlameLength").Text;
                Ctl<TextBox>(f, "txtFilePath").Text = W(feet);
                units[2] = Ctl<Label>(f, "lblUnits").Text; units[3] = Ctl<Label>(f, "lblFlameLength").Text;
                f.Close();
            });
            Assert.Equal(new[] { "meters", "Flame length to use for FIL20:", "feet", "Flame length to use for FIL6:" }, units);
            Assert.True(new TxtToFLPAgent(mDir, mDir).ConvertXYFile("feet.txt", "XPos", "YPos", "", null));
            Assert.True(new TxtToFLPAgent(mDir, mDir).ConvertXYFile("metric.txt", "XPos", "YPos", "", null));
            // feet: 0.1 * (1 + 3 + 5 + 7 + 10) + 0.5 * TopFIL6Value; metres: 0.05 * (0.25 + 0.75 + ... + 9.25) + 0.05 * TopFIL20Value
            Assert.Equal(12.6, Values(mDir, "feet", "CFL_ft").Single(), 4);
            // Worked: the sum over i = 1..19 of (0.5i - 0.25) is 95 - 4.75 = 90.25. Adding 9.75
            // gives 100, and 0.05 * 100 = 5.
            Assert.Equal(0.05 * (Enumerable.Range(1, 19).Sum(i => i * 0.5 - 0.25) + 9.75), Values(mDir, "metric", "CFL_m").Single(), 4);
        }

        /// <summary>
        /// Rasterizes polygon FIDs at a 10 m cell size and checks that a centre on a shared or
        /// slanted edge is counted as inside.
        /// </summary>
        [Fact]
        public void RasterizingGivesEachCellWhoseCentreLiesInAPolygonOrOnItsEdgeThatPolygonsID()
        {
            // a square and a triangle whose slanted edge passes through the centre (1015, 2015)
            Geometry triangle = new GeometryFactory().CreatePolygon(new[] { new Coordinate(1010, 2000), new Coordinate(1030, 2000), new Coordinate(1010, 2020), new Coordinate(1010, 2000) });
            // FID 0 is the square x 1000 to 1010, y 2000 to 2020; FID 1 is the triangle.
            Start(Shp(mDir + "edges.shp", "NAME", Row(Box(1000, 2000, 1010, 2020), "square"), Row(triangle, "triangle")));
            // The grid over the layer's extent, x 1000 to 1030 and y 2000 to 2020, is 3 x 2 cells
            // of 10 m.
            Utils.ConvertFeatureLayerToRaster("edges", W(mDir), "fid", 10);
            // North row (y 2015): 1005 is in the square (0); 1015 is on the slanted edge x + y =
            // 3030 (1); 1025 is past it (NaN). South row (y 2005): 1005 gives 0; 1015 is inside
            // (1); 1025 is on the edge since 1025 + 2005 = 3030 (1).
            Assert.Equal(new[] { 0, 1, double.NaN, 0, 1, 1 }, Cells(mDir + "fid/fid.asc"));
            // The third header line is xllcorner, padded with blanks. It is the west edge of the
            // polygons, 1000.
            Assert.Equal("xllcorner     1000", File.ReadAllLines(mDir + "fid/fid.asc")[2]);
        }
    }
}
