/*
 * Checks the add-in's Excel code against workbooks the tests write themselves. Each test gets its
 * own temporary folder, which is created in the constructor and deleted with everything in it by
 * Dispose. The first test uses ExcelAgent directly. The other two reach Excel through toolbar
 * buttons on a Host and then reopen the saved workbook with a fresh agent to read it back. Sheet
 * does that reading: it asserts the exact used range before returning its text, so any extra row
 * or column written fails the test.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ArcMapHost;
using Microsoft.Office.Interop.Excel;
using Xunit;
using static ArcFuels.Tests.FeatureTests;

namespace ArcFuels.Tests
{
    /// <summary>The add-in's Excel code on workbooks the tests write, through the Excel stand-in.</summary>
    [Collection("AFProject")]
    public class ExcelTests : IDisposable
    {
        /// <summary>
        /// A Guid in "N" form gives a new folder name for each test instance, so runs never share
        /// files.
        /// </summary>
        readonly string mDir = Path.Combine(Path.GetTempPath(), "afexcel" + Guid.NewGuid().ToString("N"));
        public ExcelTests() { Directory.CreateDirectory(mDir); }
        public void Dispose() { Directory.Delete(mDir, true); }

        [Fact]
        public void ExcelAgentFindsTheLastCellAndInsertsHeadingsAndColumns()
        {
            string book = Path.Combine(mDir, "rules.xlsx");
            ExcelAgent agt = new ExcelAgent();
            Assert.True(agt.CreateSpreadsheet(book));
            Worksheet ws = agt.GetWorksheet("Sheet1");
            // An empty sheet reports row 1 as its last row, not 0.
            Assert.Equal(1, agt.LastRow(ws));
            agt.WriteToCell(1, 1, "Year", ws);
            agt.WriteToCell(1, 2, "Carbon", ws);
            // Rows 2 to 4 hold the years 2002 to 2004 and the values 20, 30 and 40.
            for (int r = 2; r <= 4; r++) { agt.WriteToCell(r, 1, 2000f + r, ws); agt.WriteToCell(r, 2, r * 10f, ws); }
            Assert.Equal(4, agt.LastRow(ws));
            Assert.Equal(2, agt.LastColumn(ws));
            // Row 2 is inserted for the A heading; the B heading goes below the last used row.
            agt.InsertHeadings("Sheet1", "Scenario A", "Scenario B");
            // The old row 2 moves down, so the year 2002 is now in A3.
            Assert.Equal("Scenario A", agt.StringFromCell("A2", ws));
            Assert.Equal(2002f, agt.ValueFromCell("A3", ws));
            // The data now fills rows 3 to 5, so the B heading lands in row 6.
            Assert.Equal("Scenario B", agt.StringFromCell(6, 1, ws));
            // Inserting at B shifts Carbon from B to C and widens the used range to three columns.
            agt.InsertColumn("B", ws);
            Assert.Equal("Carbon", agt.StringFromCell("C1", ws));
            Assert.Equal(3, agt.LastColumn(ws));
            agt.SaveSpreadsheet();

            // Reopening from disk shows that the inserts and headings were saved, not only held in
            // memory.
            Assert.True(agt.OpenSpreadsheet(book));
            ws = agt.GetWorksheet("Sheet1");
            // The value 40 written at row 4, column 2 ends up at C5: one row down for the heading
            // and one column right for the insert.
            Assert.Equal(40f, agt.ValueFromCell("C5", ws));
            Assert.Equal(6, agt.LastRow(ws));
            agt.CloseSpreadsheet();
            agt.Quit();
        }

        /// <summary>Rows 1..rows, columns 1..cols of a sheet as text.</summary>
        static string[][] Sheet(string book, string sheet, int rows, int cols)
        {
            // The agent reads whole sheets through its own instance and quits before returning, so
            // no workbook stays open between calls.
            Assert.True(File.Exists(book));
            ExcelAgent agt = new ExcelAgent();
            Assert.True(agt.OpenSpreadsheet(book));
            Worksheet ws = agt.GetWorksheet(sheet);
            // Both counts are asserted before reading, so a sheet larger than rows by cols cannot
            // pass on its first cells alone.
            Assert.Equal(new[] { rows, cols }, new[] { agt.LastRow(ws), agt.LastColumn(ws) });
            string[][] v = Enumerable.Range(1, rows).Select(r => Enumerable.Range(1, cols).Select(c => agt.StringFromCell(r, c, ws)).ToArray()).ToArray();
            agt.CloseSpreadsheet();
            agt.Quit();
            return v;
        }

        [Fact]
        public void ExportAttributesWritesAHeadingAndARowPerFeatureWithTheFVSJoinColumns()
        {
            // Two adjoining 30-by-30 squares with STAND values 11 and 12 get FIDs 0 and 1.
            string shp = Shp(Path.Combine(mDir, "stands.shp"), "STAND", Row(Box(1000, 2000, 1030, 2030), 11), Row(Box(1030, 2000, 1060, 2030), 12));
            // Settings are reset to an empty dictionary so values left by earlier tests do not
            // reach the export form.
            AFProject.AllSettings = new System.Collections.Generic.Dictionary<string, string>();
            Host host = new Host(AppDomain.CurrentDomain.BaseDirectory, null, new[] { shp });
            AFProject.StandShapefile = "stands"; AFProject.StandIDAttribute = "STAND";
            // Stand 11 has rows for both 2010 and 2020, so the join has to pick by year: 100 for
            // 2010, not 80.
            string db = Db.Make(Path.Combine(mDir, "out.mdb"), "CREATE TABLE FVS_Compute (StandID TEXT, Year INTEGER, TCF REAL)",
                "INSERT INTO FVS_Compute VALUES ('11',2010,100), ('12',2010,50.5), ('11',2020,80)");
            // Each export opens the form again, picks the stand layer and a workbook path, then
            // exports and closes.
            Action<string> export = book => HostTests.Click(host, "ExportAttributesBtn", f =>
            {
                Ctl<ComboBox>(f, "cboLayer").SelectedItem = "stands";
                Ctl<TextBox>(f, "txtSSPath").Text = W(Path.Combine(mDir, book));
                Press(f, "btnExport");
                f.Close();
            });
            export("plain.xlsx");
            // Without a join the sheet holds only the layer's own fields, one row per feature in
            // FID order.
            Assert.Equal(new[] { new[] { "FID", "STAND" }, new[] { "0", "11" }, new[] { "1", "12" } }, Sheet(Path.Combine(mDir, "plain.xlsx"), "Attributes", 3, 2));

            // with 2010 of FVS_Compute joined to the stand layer, its columns follow each stand's own
            HostTests.Click(host, "JoinBtn", f =>
            {
                Ctl<TextBox>(f, "txtFVSOutputDB").Text = db;
                // Only the 2010 rows are joined, so each stand gets exactly one FVS_Compute row.
                Ctl<ComboBox>(f, "cboYear").SelectedItem = "2010";
                Press(f, "btnJoin");
                f.Close();
            });
            export("joined.xlsx");
            // The joined fields follow the layer's own, and 50.5 comes back unrounded.
            Assert.Equal(new[] { new[] { "FID", "STAND", "StandID", "Year", "TCF" }, new[] { "0", "11", "11", "2010", "100" }, new[] { "1", "12", "12", "2010", "50.5" } },
                Sheet(Path.Combine(mDir, "joined.xlsx"), "Attributes", 3, 5));
        }

        [Fact]
        public void FireBehaviorWritesTheClickedCellIntoTheMainSheet()
        {
            string book = Path.Combine(mDir, "fb.xls");
            ExcelAgent agt = new ExcelAgent();
            agt.CreateSpreadsheet(book);
            // A Main sheet with a label in B10 lets the test check that the button writes only
            // column C.
            Worksheet main = agt.CreateWorksheet("Main", agt.GetWorksheet("Sheet1"));
            agt.WriteToCell("B10", "Slope", main);
            agt.SaveSpreadsheet();

            // a two-cell raster per input, in the order of the cells C5..C11: fuel model, CBD, CBH, cover, height, slope, aspect
            string[] layers = { "fm", "cbd", "cbh", "cc", "ch", "slope", "aspect" };
            // The east cell's value for each of the seven inputs, in the order of C5 to C11.
            double[] east = { 102, 0.125, 3, 45, 20, 12, 180 };
            for (int i = 0; i < 7; i++)
                File.WriteAllText(Path.Combine(mDir, layers[i] + ".asc"), "ncols 2\nnrows 1\nxllcorner 1000\nyllcorner 2000\ncellsize 30\nNODATA_value -9999\n1 " + east[i].ToString(System.Globalization.CultureInfo.InvariantCulture) + "\n");
            AFProject.AllSettings = new System.Collections.Generic.Dictionary<string, string>();
            Host host = new Host(AppDomain.CurrentDomain.BaseDirectory, null, layers.Select(l => Path.Combine(mDir, l + ".asc")).ToArray());
            AFProject.FMLayer = "fm"; AFProject.CBDLayer = "cbd"; AFProject.CBHLayer = "cbh"; AFProject.CCLayer = "cc";
            AFProject.CHLayer = "ch"; AFProject.SlopeLayer = "slope"; AFProject.AspectLayer = "aspect";
            AFProject.FireBehaviorPath = book;
            // The 60-by-30 device matches the grid's 60-by-30 extent, so pixel 45 falls in the
            // east cell, which spans 1030 to 1060.
            host.Document.Map.Display.Transformation.DeviceWidth = 60;
            host.Document.Map.Display.Transformation.DeviceHeight = 30;
            // the stand tool clicks the east cell; the button is then pressed from the window's own
            // loop, so the message box it ends with is answered too
            HostTests.Click(host, "DisplayInfoBtn");
            Command tool = host.Toolbar.First(c => c.ClassName == "ArcFuels.StandTool");
            // Modal.Run lets windows raised by the click and mouse-down be handled instead of
            // blocking the test.
            Modal.Run(() => { host.Click(tool); host.MouseDown(tool, 45, 15); });
            // The click opens the stand data window, which has to be closed before the next
            // button.
            FVSOptions.StandDataWindow.Close();
            HostTests.Click(host, "FireBehaviorBtn", f => f.BeginInvoke((Action)(() => { Modal.Click(f, "Process Current Cell"); f.Close(); })));

            Assert.True(agt.OpenSpreadsheet(book));
            main = agt.GetWorksheet("Main");
            // numbers, as Excel takes the text it is given
            Assert.Equal(east.Cast<object>(), Enumerable.Range(5, 7).Select(r => main.get_Range("C" + r, "C" + r).Value2));
            Assert.Equal("Slope", agt.StringFromCell("B10", main));
            agt.CloseSpreadsheet();
        }
    }
}
