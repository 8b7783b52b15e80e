/*
 * Drives the risk job windows end to end. Each test builds a landscape in its own temporary
 * folder, opens a job by its button and fills and presses the window's controls. It then checks
 * the messages shown and the grids, shapefile fields, workbook cells or join the job left behind.
 * Each test calls Start first, since it writes the inputs, loads them into a new Host and sets the
 * static AFProject and RiskOptions values the jobs read. Ctl, Press, Pick and Responses reach
 * controls by name, and Cells and Values read outputs back rounded to four decimals so float
 * results compare exactly.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ArcMapHost;
using ESRI.ArcGIS.Geodatabase;
using Microsoft.Office.Interop.Excel;
using NetTopologySuite.Geometries;
using NetTopologySuite.IO.Esri;
using Xunit;

namespace ArcFuels.Tests
{
    /// <summary>
    /// The risk jobs from their buttons, on one landscape of 30 m cells from x 1000 and y 2000: three
    /// FLP points on cell centres (A and B in the top row, C below A), an HVRA raster of 3 x 2 cells,
    /// an HVRA polygon layer (Present = 1 on the first column), stands (top row 12, bottom row 11)
    /// and fire points.
    /// </summary>
    [Collection("AFProject")]
    public class RiskJobTests : IDisposable
    {
        /// <summary>
        /// Every test gets its own folder, since xUnit makes a new instance per test, and the
        /// trailing slash lets file names be appended directly; Dispose removes it with everything
        /// the jobs wrote.
        /// </summary>
        readonly string mDir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "afrisk" + Guid.NewGuid().ToString("N"))).FullName + "/";
        public void Dispose() { Directory.Delete(mDir, true); }

        /// <summary>
        /// NetTopologySuite's Envelope takes x0, x1, y0, y1, so the arguments are reordered here;
        /// Box(1000, 2000, 1030, 2060) is the 30 x 60 m rectangle over the first column.
        /// </summary>
        static Geometry Box(double x0, double y0, double x1, double y1) { return new GeometryFactory().ToGeometry(new Envelope(x0, x1, y0, y1)); }
        static Geometry Pt(double x, double y) { return new GeometryFactory().CreatePoint(new Coordinate(x, y)); }

        /// <summary>
        /// Writes name.shp in the test folder with one feature per row; the i-th value of each row
        /// goes to fields[i], so every row must give at least as many values as there are fields,
        /// in field order.
        /// </summary>
        void Shp(string name, string[] fields, params Tuple<Geometry, object[]>[] rows)
        {
            Shapefile.WriteAllFeatures(rows.Select(r =>
            {
                var a = new NetTopologySuite.Features.AttributesTable();
                for (int i = 0; i < fields.Length; i++) a.Add(fields[i], r.Item2[i]);
                return new NetTopologySuite.Features.Feature(r.Item1, a);
            }), mDir + name + ".shp");
        }
        /// <summary>
        /// Pairs a geometry with its attribute values, in the order of the field names later passed
        /// to Shp.
        /// </summary>
        static Tuple<Geometry, object[]> R(Geometry g, params object[] v) { return Tuple.Create(g, v); }

        Host Start()
        {
            // the FLP points through the FLP conversion's own code path (CFL_ft is added there)
            File.WriteAllLines(mDir + "flp.txt", new[] { "XPos,YPos,PBurn,FIL1,FIL2,FIL3,FIL4,FIL5,FIL6,StandID",
                "1015,2045,0.5,0.1,0.2,0.3,0.2,0.1,0.1,11", "1045,2045,0.25,1,0,0,0,0,0,11", "1015,2015,0.75,0,0,0,0,0,1,12" });
            // A at 1015,2045 is the centre of the top-left cell, B of the top-middle one and C of
            // the bottom-left one; the StandID column puts A and B in 11 and C in 12, the reverse
            // of what the stands layer gives.
            Assert.True(new TxtToFLPAgent(mDir, mDir).ConvertXYFile("flp.txt", "XPos", "YPos", "flp", null));
            // Cells skips the six header lines; rows run top first, so the trailing 0 is the
            // bottom-right cell, which holds no HVRA.
            File.WriteAllText(mDir + "hvra.asc", "ncols 3\nnrows 2\nxllcorner 1000\nyllcorner 2000\ncellsize 30\nNODATA_value -9999\n1 1 1\n1 1 0\n");
            // Only the first column, x 1000 to 1030, has Present = 1, so a polygon NVC can be
            // non-zero only in the cells of A and C.
            Shp("hvrapoly", new[] { "Present" }, R(Box(1000, 2000, 1030, 2060), 1), R(Box(1030, 2000, 1090, 2060), 0));
            // Top row is stand 12 and bottom row 11, so with the intersect A and B fall in 12 and
            // C in 11.
            Shp("stands", new[] { "STAND" }, R(Box(1000, 2030, 1060, 2060), 12), R(Box(1000, 2000, 1060, 2030), 11));
            // Two fires in STAND 1 (sizes 10 and 30, burn days 3 and 5) and one in STAND 2 (size
            // 5, day 4) give the group statistics checked below.
            Shp("fires", new[] { "STAND", "FireSize", "BurnDay" },
                R(Pt(1010, 2010), 1, 10.0, 3), R(Pt(1020, 2020), 1, 30.0, 5), R(Pt(1050, 2050), 2, 5.0, 4));
            // These settings are static and shared by every test in the collection, so they are
            // cleared here before the Host is built.
            AFProject.AllSettings = new Dictionary<string, string>();
            Host host = new Host(AppDomain.CurrentDomain.BaseDirectory, null,
                new[] { "flp.shp", "hvra.asc", "hvrapoly.shp", "stands.shp", "fires.shp" }.Select(f => mDir + f).ToArray());
            AFProject.OutputFolder = mDir + "out";
            // No FLP table is preselected, and the top flame length class counts as 20 ft, which
            // is where A's 6.6 ft and C's 20 ft come from.
            RiskOptions.ShapeTable = null;
            RiskOptions.TopFIL6Value = 20;
            return host;
        }

        /// <summary>
        /// Finds the control by name among those Modal.All returns for the form; First throws when
        /// no control has the name and the cast throws on another type, so a renamed control fails
        /// the test at once.
        /// </summary>
        static T Ctl<T>(Form f, string name) where T : Control { return (T)Modal.All(f).First(c => c.Name == name); }
        static void Press(Form f, string name) { Ctl<System.Windows.Forms.Button>(f, name).PerformClick(); }
        static void Pick(Form f, string combo, string item) { Ctl<ComboBox>(f, combo).SelectedItem = item; }
        /// <summary>
        /// Writes one response per flame length class into the grid's second column; the row count
        /// is checked first, and the invariant culture keeps the decimal separator a dot.
        /// </summary>
        static void Responses(Form f, params double[] v)
        {
            DataGridView g = Ctl<DataGridView>(f, "grdResponses");
            Assert.Equal(v.Length, g.Rows.Count);
            for (int i = 0; i < v.Length; i++) g.Rows[i].Cells[1].Value = v[i].ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>A grid's cells, row by row, rounded.</summary>
        static double[] Cells(string asc)
        {
            // All rows are flattened in file order, top row first, so a 3 x 2 grid gives six
            // values.
            return File.ReadAllLines(asc).Skip(6).SelectMany(l => l.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                .Select(s => Math.Round(double.Parse(s, CultureInfo.InvariantCulture), 4)).ToArray();
        }

        static double[] Values(string folder, string shapefile, string field)
        {
            IFeatureClass fc = Utils.OpenFeatureClass(folder, shapefile);
            List<double> v = new List<double>();
            IFeatureCursor c = fc.Search(null, false);
            // Reads the field of every feature in the order the cursor returns them; rounding lets
            // 6.6 x 0.3048 = 2.01168 match 2.0117.
            for (IFeature f = c.NextFeature(); f != null; f = c.NextFeature()) v.Add(Math.Round(Convert.ToDouble(f.get_Value(fc.FindField(field))), 4));
            return v.ToArray();
        }

        [Fact]
        public void NetValueChangeOfOneHVRAInAFolderAndInAGeodatabase()
        {
            Host host = Start();
            // The list Click returns holds the messages shown while the callback drove the window;
            // the first Press, with nothing chosen, puts the missing inputs into said[0].
            List<string> said = HostTests.Click(host, "NetValueChangeBtn", f =>
            {
                Press(f, "btnCalculate");
                Pick(f, "cboFLP", "flp");
                Pick(f, "cboLayer", "hvra");
                Responses(f, -0.1, -0.2, -0.3, -0.5, -0.8, -1);
                Ctl<TextBox>(f, "txtNVCName").Text = "nvc";
                Press(f, "btnCalculate");
                // the polygon HVRA on the HVRA raster's grid, into a geodatabase (the window then closes)
                Ctl<RadioButton>(f, "optFeature").Checked = true;
                Pick(f, "cboLayer", "hvrapoly");
                Pick(f, "cboAttribute", "Present");
                Pick(f, "cboGrid", "hvra");
                // With every response -1 and each point's FIL values summing to 1, a cell gets
                // -PBurn: A -0.5, C -0.75, while B's cell lies outside the Present = 1 column.
                Responses(f, -1, -1, -1, -1, -1, -1);
                Ctl<RadioButton>(f, "optGdb").Checked = true;
                Ctl<TextBox>(f, "txtNVCName").Text = "nvcpoly";
                Ctl<TextBox>(f, "txtTargetFolder").Text = Directory.CreateDirectory(mDir + "plain").FullName;
                Press(f, "btnCalculate");
                Ctl<TextBox>(f, "txtTargetFolder").Text = AFProject.OutputFolder + "results.gdb";
                Press(f, "btnCalculate");
            });
            Assert.StartsWith("Unable to calculate net value change:\nFLP layer is missing\nHVRA layer is missing\n", said[0]);
            // a folder that is not a geodatabase is refused
            Assert.Equal("Unable to calculate net value change:\n" + mDir + "plain is a folder, not a valid geodatabase. Please enter another name.\n", said[1]);
            // Only the two refusals are messages; the successful runs add none.
            Assert.Equal(2, said.Count);
            // A: (0.1*0.1 + 0.2*0.2 + 0.3*0.3 + 0.5*0.2 + 0.8*0.1 + 1*0.1) * 0.5, B: 0.1 * 0.25, C: 1 * 0.75;
            // the third column has no FLP point and the last cell is no HVRA
            Assert.Equal(new[] { -0.21, -0.025, 0, -0.75, 0, 0 }, Cells(mDir + "out/nvc/nvc.asc"));
            Assert.Equal(new[] { -0.5, 0, 0, -0.75, 0, 0 }, Cells(mDir + "out/results.gdb/nvcpoly/nvcpoly.asc"));
            // The folder result is also placed on the map as a raster layer named nvc.
            Assert.NotNull(Utils.GetLayerByName("nvc") as ESRI.ArcGIS.Carto.IRasterLayer);
        }

        [Fact]
        public void WeightedNetValueChangeSumsTheHVRAsByImportance()
        {
            Host host = Start();
            // the FLP layer of an earlier risk job is preselected
            RiskOptions.FLPLayerName = "flp";
            RiskOptions.ShapeTable = ((ESRI.ArcGIS.Carto.IFeatureLayer)Utils.GetLayerByName("flp")).FeatureClass;
            List<string> said = HostTests.Click(host, "WeightedNVCBtn", f =>
            {
                // With the FLP layer preselected, the Add HVRA button is enabled before anything
                // else is chosen.
                Assert.True(Ctl<System.Windows.Forms.Button>(f, "btnAddHVRA").Enabled);
                Press(f, "btnAddHVRA");
                // The HVRAs are listed in the order the second callback added them.
                Assert.Equal(new[] { "raster", "polygons" }, Ctl<ListBox>(f, "lstHVRANames").Items.Cast<object>().Select(o => o.ToString()));
                Ctl<TextBox>(f, "txtWNVCname").Text = "wnvc";
                Press(f, "btnCalculate");
                Ctl<RadioButton>(f, "optGdb").Checked = true;
                // a folder that is not a geodatabase is refused before anything is calculated
                Ctl<TextBox>(f, "txtTargetFolder").Text = Directory.CreateDirectory(mDir + "plain").FullName;
                Press(f, "btnCalculate");
                Ctl<TextBox>(f, "txtTargetFolder").Text = AFProject.OutputFolder + "results.gdb";
                Press(f, "btnCalculate");
            }, f =>
            {
                // The second callback fills the window btnAddHVRA opens; this first btnAdd, with
                // nothing entered, gives the Unable to add HVRA message.
                Press(f, "btnAdd");
                Ctl<TextBox>(f, "txtName").Text = "raster";
                Pick(f, "cboLayer", "hvra");
                Ctl<TextBox>(f, "txtImportance").Text = "2";
                Responses(f, -0.1, -0.2, -0.3, -0.5, -0.8, -1);
                Press(f, "btnAdd");
                Assert.False(Ctl<ComboBox>(f, "cboGrid").Enabled);
                Ctl<TextBox>(f, "txtName").Text = "polygons";
                Ctl<RadioButton>(f, "optFeature").Checked = true;
                Pick(f, "cboLayer", "hvrapoly");
                Pick(f, "cboAttribute", "Present");
                Ctl<TextBox>(f, "txtImportance").Text = "1";
                Responses(f, -1, -1, -1, -1, -1, -1);
                Press(f, "btnAdd");
                Press(f, "btnClose");
            });
            Assert.Equal(new[] { "Unable to add HVRA:\nHVRA name is missing\nHVRA layer is missing\nGrid layer is missing\n",
                "Unable to calculate weighted NVC:\n" + mDir + "plain is a folder, not a valid geodatabase. Please enter another name.\n" }, said);
            Assert.Empty(Directory.GetFileSystemEntries(mDir + "plain"));
            // 2 x the raster HVRA's NVC (as in the test above) + 1 x the polygons' (A -0.5, C -0.75)
            double[] wnvc = { -0.92, -0.05, 0, -2.25, 0, 0 };
            // A: 2 x -0.21 + -0.5 = -0.92, B: 2 x -0.025 = -0.05, C: 2 x -0.75 + -0.75 = -2.25.
            Assert.Equal(wnvc, Cells(mDir + "out/wnvc/wnvc.asc"));
            Assert.Equal(wnvc, Cells(mDir + "out/results.gdb/wnvc/wnvc.asc"));
        }

        /// <summary>Impacts of FVS_Compute's TCF by flame length class (0 = no fire) for stands 11 and 12.</summary>
        string ImpactsDB()
        {
            // Stand 11 falls from 100 at class 0 to 10 at class 6 and stand 12 holds half of each
            // value; the returned path is given to the impacts window.
            return Db.Make(mDir + "fvsout.mdb", "CREATE TABLE FVS_Compute (StandID TEXT, Year INTEGER, FLClass INTEGER, TCF REAL)",
                "INSERT INTO FVS_Compute VALUES ('11',2010,0,100), ('11',2010,1,90), ('11',2010,2,80), ('11',2010,3,60), ('11',2010,4,40), ('11',2010,5,20), ('11',2010,6,10)",
                "INSERT INTO FVS_Compute VALUES ('12',2010,0,50), ('12',2010,1,45), ('12',2010,2,40), ('12',2010,3,30), ('12',2010,4,20), ('12',2010,5,10), ('12',2010,6,5)");
        }

        [Fact]
        public void ImpactsWithAndWithoutTheStandIntersect()
        {
            Host host = Start();
            string db = ImpactsDB();
            // fill takes the stand ID either from the FLP layer's own StandID with the stand layer
            // check box cleared, or from the stands layer's STAND, then calculates TCF impacts
            // with meters added.
            Action<Form, bool> fill = (f, intersect) =>
            {
                Pick(f, "cboFLP", "flp");
                if (intersect) Pick(f, "cboStandIDLayer", "stands"); else Ctl<CheckBox>(f, "chkStandIDLayer").Checked = false;
                Pick(f, "cboStandIDAttribute", intersect ? "STAND" : "StandID");
                Ctl<TextBox>(f, "txtTargetName").Text = "flpstands";
                Ctl<TextBox>(f, "txtFolder").Text = mDir;
                Ctl<TextBox>(f, "txtFVSOutputDB").Text = db;
                Pick(f, "cboFLField", "FLClass");
                Ctl<ListBox>(f, "lstFields").SelectedItem = "TCF";
                Press(f, "btnSelect");
                Ctl<CheckBox>(f, "chkMeters").Checked = true;
                Press(f, "btnCalculate");
            };
            // The empty press gives the missing-input message, and the run without intersect gives
            // the completion message.
            List<string> said = HostTests.Click(host, "ImpactsBtn", f => { Press(f, "btnCalculate"); fill(f, false); f.Close(); });
            Assert.StartsWith("Unable to calculate expected impacts:\nFLP Layer name is missing\nStand ID Layer name is missing\n", said[0]);
            Assert.Equal("Completed calculations for 3 records", said[1]);
            // conditional = sum of FIL x TCF(class); expected = conditional x BP + TCF(class 0) x (1 - BP)
            Assert.Equal(new[] { 54, 90, 5.0 }, Values(mDir, "flp", "TCF_c"));
            // A: 0.1 x 90 + 0.2 x 80 + 0.3 x 60 + 0.2 x 40 + 0.1 x 20 + 0.1 x 10 = 54, expected 54
            // x 0.5 + 100 x 0.5 = 77; C uses stand 12, so 5 x 0.75 + 50 x 0.25 = 16.25.
            Assert.Equal(new[] { 77, 97.5, 16.25 }, Values(mDir, "flp", "TCF_e"));
            // CFL_m is CFL_ft x 0.3048, so A's 6.6 ft gives 2.0117.
            Assert.Equal(new[] { 2.0117, 0.3048, 6.096 }, Values(mDir, "flp", "CFL_m"));

            // the stand layer's IDs (A and B in 12, C in 11) go into an intersect shapefile
            said = HostTests.Click(host, "ImpactsBtn", f => { fill(f, true); f.Close(); });
            Assert.Equal("Completed calculations for 3 records", said.Single());
            // A now in stand 12: 0.1 x 45 + 0.2 x 40 + 0.3 x 30 + 0.2 x 20 + 0.1 x 10 + 0.1 x 5 =
            // 27, expected 27 x 0.5 + 50 x 0.5 = 38.5; C in 11 gets 10 and 10 x 0.75 + 100 x 0.25
            // = 32.5.
            Assert.Equal(new[] { 27, 45, 10.0 }, Values(mDir, "flpstands", "TCF_c"));
            Assert.Equal(new[] { 38.5, 48.75, 32.5 }, Values(mDir, "flpstands", "TCF_e"));
            // Flame lengths are per point, so they do not change with the stand source.
            Assert.Equal(new[] { 2.0117, 0.3048, 6.096 }, Values(mDir, "flpstands", "CFL_m"));
        }

        [Fact]
        public void ConditionalFlameLengthsInMetersAndFeet()
        {
            Host host = Start();
            List<string> said = HostTests.Click(host, "FlameLengthsBtn", f =>
            {
                Press(f, "btnCalculate");
                Pick(f, "cboFLP", "flp");
                // Feet are checked by default; meters are added alongside.
                Assert.True(Ctl<CheckBox>(f, "chkFeet").Checked);
                Ctl<CheckBox>(f, "chkMeters").Checked = true;
                // 25 replaces Start's 20 ft for the top class, and the new value stays in
                // RiskOptions.TopFIL6Value.
                Ctl<TextBox>(f, "txtFlameLength").Text = "25";
                Press(f, "btnCalculate");
                f.Close();
            });
            Assert.StartsWith("Unable to calculate conditional flame lengths:\nFLP Layer name is missing\n", said[0]);
            Assert.Equal("Completed conditional flame lengths for 3 records", said[1]);
            // 0.1*1 + 0.2*3 + 0.3*5 + 0.2*7 + 0.1*10 + 0.1*25, 1*1, 1*25 (the top class now 25 ft)
            Assert.Equal(new[] { 7.1, 1, 25 }, Values(mDir, "flp", "CFL_ft"));
            // Feet x 0.3048: 7.1 gives 2.1641 and 25 gives 7.62.
            Assert.Equal(new[] { 2.1641, 0.3048, 7.62 }, Values(mDir, "flp", "CFL_m"));
            Assert.Equal(25, RiskOptions.TopFIL6Value);
        }

        [Fact]
        public void StatisticsOfFLPFireSizesAndAttributesByGroup()
        {
            Host host = Start();
            // run opens the statistics window, lets choose set the inputs, gives the workbook path
            // with backslashes and calculates, returning that window's messages.
            Func<string, Action<Form>, List<string>> run = (book, choose) => HostTests.Click(host, "StatisticsBtn", f =>
            {
                choose(f);
                Ctl<TextBox>(f, "txtSpreadsheet").Text = (mDir + book).Replace('/', '\\');
                Press(f, "btnCalculate");
                f.Close();
            });
            // Grouping by the StandID attribute puts A and B in 11 and C in 12.
            List<string> said = run("flp.xlsx", f => { Pick(f, "cboLayer", "flp"); Pick(f, "cboGroup", "StandID"); });
            Assert.DoesNotContain(said, s => s.StartsWith("Unable"));
            said = run("sizes.xlsx", f =>
            {
                Ctl<RadioButton>(f, "optFireSize").Checked = true;
                Pick(f, "cboLayer", "fires");
                Pick(f, "cboGroup", "STAND");
                // Choosing fire sizes fills the attribute with FireSize without a pick.
                Assert.Equal("FireSize", Ctl<ComboBox>(f, "cboAttribute").Text);
            });
            Assert.DoesNotContain(said, s => s.StartsWith("Unable"));
            said = run("all.xlsx", f =>
            {
                Ctl<RadioButton>(f, "optAll").Checked = true;
                // Pressed before anything is chosen, so said[0] lists the missing point layer and
                // spreadsheet.
                Press(f, "btnCalculate");
                Pick(f, "cboLayer", "fires");
                Pick(f, "cboGroup", "STAND");
                CheckedListBox l = Ctl<CheckedListBox>(f, "lstAttributes");
                l.SetItemChecked(l.Items.IndexOf("FireSize"), true);
                l.SetItemChecked(l.Items.IndexOf("BurnDay"), true);
            });
            Assert.Equal("Unable to calculate statistics:\nPoint layer is missing\nSpreadsheet is missing\n", said[0]);

            ExcelAgent agt = new ExcelAgent();
            // rows opens the workbook, reads column A cells as text labels and the others as
            // numbers rounded to four decimals, and closes it again, so each call stands alone;
            // the one ExcelAgent is quit at the end.
            Func<string, string, string[], object[]> rows = (book, sheet, cells) =>
            {
                Assert.True(agt.OpenSpreadsheet(mDir + book));
                Worksheet ws = agt.GetWorksheet(sheet);
                object[] v = cells.Select(c => c[0] == 'A' ? (object)agt.StringFromCell(c, ws) : Math.Round(agt.ValueFromCell(c, ws), 4)).ToArray();
                agt.CloseSpreadsheet();
                return v;
            };
            // stand 11 (A, B): burn probability 0.375, conditional FIL1 (0.1 + 1) / 2, CFL (6.6 + 1) / 2; stand 12 (C)
            Assert.Equal(new object[] { "11", 0.375, 0.55, 3.8, "12", 0.75, 0.0, 20.0 }, rows("flp.xlsx", "Conditional", new[] { "A2", "B2", "C2", "I2", "A3", "B3", "C3", "I3" }));
            // Expected FIL1 is FIL1 x PBurn: (0.1 x 0.5 + 1 x 0.25) / 2 = 0.15.
            Assert.Equal(new object[] { "11", 0.15, 0.025 }, rows("flp.xlsx", "Expected", new[] { "A2", "C2", "H2" }));
            // For stand 11 the CFL minimum is B's 1 ft, the maximum A's 6.6 and the mean 3.8.
            Assert.Equal(new object[] { "11", 1.0, 6.6, 3.8 }, rows("flp.xlsx", "CFL Statistics", new[] { "A2", "B2", "C2", "D2" }));
            // count 2: minimum, maximum, total, average; then the overall row
            Assert.Equal(new object[] { "1", 10.0, 30.0, 40.0, 20.0, "Overall", 5.0, 30.0, 45.0, 15.0 },
                rows("sizes.xlsx", "Fire Size Statistics", new[] { "A2", "B2", "C2", "D2", "E2", "A4", "B4", "C4", "D4", "E4" }));
            // STAND 1's days 3 and 5 give minimum 3, maximum 5, total 8, average 4; STAND 2's
            // single fire averages 4.
            Assert.Equal(new object[] { "1", 3.0, 5.0, 8.0, 4.0, "2", 4.0 }, rows("all.xlsx", "BurnDay", new[] { "A2", "B2", "C2", "D2", "E2", "A3", "E3" }));
            // The three fire sizes 10, 30 and 5 average 15.
            Assert.Equal(new object[] { "Overall", 15.0 }, rows("all.xlsx", "FireSize", new[] { "A4", "E4" }));
            agt.Quit();
        }
    

        [Fact]
        public void JoinOneYearAndScenarioOfAnFVSTableToTheStandLayerAndRemoveIt()
        {
            Host host = Start();
            // GetStandLayer and the join find the stand layer and its ID through these settings,
            // so they are set before either runs.
            AFProject.StandShapefile = "stands";
            AFProject.StandIDAttribute = "STAND";
            string db = Db.Make(mDir + "join.mdb", "CREATE TABLE FVS_Compute (StandID TEXT, Year INTEGER, Scenario INTEGER, TCF REAL)",
                "INSERT INTO FVS_Compute VALUES ('11',2010,1,100), ('12',2010,1,50), ('11',2020,1,80), ('11',2010,2,999)");
            var layer = (ESRI.ArcGIS.Carto.IDisplayRelationshipClass)Utils.GetStandLayer();
            ESRI.ArcGIS.Geodatabase.MemoryRelationshipClass join = null;
            object[] choices = null;
            List<string> said = HostTests.Click(host, "JoinBtn", f =>
            {
                Ctl<TextBox>(f, "txtFVSOutputDB").Text = db;
                // The offered years and scenarios are read before any pick.
                choices = new[] { "cboYear", "cboScenario" }.SelectMany(c => Ctl<ComboBox>(f, c).Items.Cast<object>()).ToArray();
                Pick(f, "cboYear", "2010");
                Pick(f, "cboScenario", "1");
                Press(f, "btnJoin");
                // The relationship class is kept before btnRemove, after which the layer no longer
                // has one.
                join = (ESRI.ArcGIS.Geodatabase.MemoryRelationshipClass)layer.RelationshipClass;
                Press(f, "btnRemove");
                f.Close();
            });
            Assert.Equal(new[] { "Join completed", "Join has been removed" }, said);
            // the years and scenarios offered are the table's distinct values
            Assert.Equal(new object[] { "2010", "2020", "1", "2" }, choices);
            // the stand features (top 12, bottom 11) get their row of FVS_Compute2010, scenario 1
            Assert.Equal(new[] { 50.0, 100.0 }, new[] { 0, 1 }.Select(oid => Convert.ToDouble(join.Value(oid, "TCF"))));
            // The joined table's name is the table name followed by the chosen year.
            Assert.Equal("FVS_Compute2010", join.Table.Name);
            Assert.Null(layer.RelationshipClass);
        }
    }
}
