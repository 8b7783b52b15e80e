/*
 * These tests cover prescription assignment, legacy project import and database connection against
 * Jet .mdb files that Db.Make builds. RxProject lays out three stands, a TOM grid, two kcp files
 * and a stand table in a per-instance folder, then starts a Host on the shapefile and the grid. Rx
 * reads the prescription column back in Stand_ID order, so each assertion compares three values,
 * one per stand. Tests set the static AFProject and FVSOptions values directly, and Dispose
 * restores the one a test changes away from its usual value.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ArcMapHost;
using Xunit;
using static ArcFuels.Tests.FeatureTests;

namespace ArcFuels.Tests
{
    /// <summary>
    /// Tests in the same collection never run at the same time, and this collection is shared with
    /// SettingsTests, which also writes AFProject.AllSettings.
    /// </summary>
    [Collection("AFProject")]
    public class JetTests : IDisposable
    {
        /// <summary>
        /// The trailing "/" lets the tests build paths by plain concatenation, as in mDir +
        /// "tom.asc".
        /// </summary>
        readonly string mDir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "afjet" + Guid.NewGuid().ToString("N"))).FullName + "/";
        /// <summary>
        /// StandsToRun is static and the selection test sets it to Single, so it is reset here to
        /// keep that choice out of later tests.
        /// </summary>
        public void Dispose() { Directory.Delete(mDir, true); FVSOptions.StandsToRun = FVSOptions.RunStands.All; }

        /// <summary>Stands 11, 12 and 13 (west to east, 30 m square) on a 90 x 30 pixel map, a TOM grid of 15 m cells, the stand table and two kcp files.</summary>
        Host RxProject()
        {
            // The grid covers x 1000 to 1090 (6 columns of 15 m) and y 2000 to 2030 (2 rows), the
            // same ground as the three stands; each stand spans two columns of both rows, so it
            // holds four cells.
            File.WriteAllText(mDir + "tom.asc", "ncols 6\nnrows 2\nxllcorner 1000\nyllcorner 2000\ncellsize 15\nNODATA_value -9999\n1 1 0 0 1 1\n0 0 1 0 1 1\n");
            // For stand index i the box runs from 1000 + 30i to 1030 + 30i; for example, i = 1
            // gives stand 12 at x 1030 to 1060.
            string shp = Shp(mDir + "stands.shp", "STAND", new[] { 11, 12, 13 }.Select((id, i) => Row(Box(1000 + 30 * i, 2000, 1030 + 30 * i, 2030), id)).ToArray());
            AFProject.AllSettings = new System.Collections.Generic.Dictionary<string, string>();
            Host host = new Host(AppDomain.CurrentDomain.BaseDirectory, null, new[] { shp, mDir + "tom.asc" });
            // With a 90 by 30 pixel device, the first test's mouse-down at pixel (45, 15) lands on
            // stand 12.
            host.Document.Map.Display.Transformation.DeviceWidth = 90;
            host.Document.Map.Display.Transformation.DeviceHeight = 30;
            AFProject.OutputFolder = W(mDir + "out");
            File.WriteAllText(mDir + "thin.kcp", "THINBBA"); File.WriteAllText(mDir + "burn.kcp", "SIMFIRE");
            // Every Rx value starts as NULL, so any assignment shows in Rx(); the Trees table
            // gives the table list a second entry.
            Db.Make(mDir + "in.mdb", "CREATE TABLE Stands (Stand_ID TEXT, Rx TEXT)", "INSERT INTO Stands VALUES ('11', NULL), ('12', NULL), ('13', NULL)", "CREATE TABLE Trees (Stand_ID TEXT)");
            // session state other windows set
            FVSOptions.RxFieldList.Clear(); LCPOptions.ExtentMode = RasterMask.ExtentType.DataLayers;
            return host;
        }

        /// <summary>The stand table's prescription field, stands 11 to 13.</summary>
        string[] Rx()
        {
            DataServer ds = new DataServer();
            Assert.True(ds.MakeConnection(mDir + "in.mdb"));
            // The `as string` cast turns DBNull into null, so unassigned stands compare equal to
            // null.
            return ds.GetSelectedData("SELECT Rx FROM Stands ORDER BY Stand_ID").Rows.Cast<DataRow>().Select(r => r[0] as string).ToArray();
        }

        /// <summary>
        /// The items are copied before the selection is made, so a test can check what the combo
        /// offered.
        /// </summary>
        static object[] Pick(Control c, string combo, object item)
        {
            ComboBox cbo = Ctl<ComboBox>(c, combo);
            object[] items = cbo.Items.Cast<object>().ToArray();
            cbo.SelectedItem = item;
            return items;
        }

        [Fact]
        public void AssignAPrescriptionByClickingAStandAfterPickingTheTableAndFieldsFromTheDatabasesLists()
        {
            Host host = RxProject();
            // The lists are captured inside the answer because the window is closed before the
            // asserts run.
            object[][] lists = new object[3][];
            HostTests.Click(host, "AssignPrescriptionBtn", f =>
            {
                StandRxForm rx = Ctl<StandRxForm>(f, "standRxForm1");
                Pick(rx, "cboStandShapefile", "stands");
                Pick(rx, "cboStandIDAttribute", "STAND");
                // The database path goes in before the table is picked, since the table combo
                // lists that database's tables.
                Ctl<TextBox>(rx, "txtFVSInputDB").Text = mDir + "in.mdb";
                lists[0] = Pick(rx, "cboStandTable", "Stands");
                lists[1] = Pick(rx, "cboStandIDField", "Stand_ID");
                lists[2] = Pick(rx, "cboRxField", "Rx");
                Ctl<TextBox>(rx, "txtKcpFolder").Text = W(mDir);
                Pick(rx, "cboRxFile", "thin.kcp");
                // Pressing the stand-tool button only arms the map tool; the assignment happens on
                // the later map click.
                Press(f, "btnStandTool");
                f.Close();
            });
            Assert.Equal(new object[] { "Stands", "Trees" }, lists[0]);
            Assert.Equal(new object[] { "Rx", "Stand_ID" }, lists[1]);  // as Jet lists them, by name
            // The prescription field combo offers the same fields as the ID field combo.
            Assert.Equal(lists[1], lists[2]);
            Command tool = host.Toolbar.First(c => c.ClassName == "ArcFuels.StandTool");
            // The tool is selected first, then pressed at the map's centre, x 1045, which lies
            // inside stand 12.
            Assert.Equal(new[] { "Prescription thin.kcp assigned to stand 12" }, Modal.Run(() => { host.Click(tool); host.MouseDown(tool, 45, 15); }));
            Assert.Equal(new[] { null, "thin.kcp", null }, Rx());
        }

        [Fact]
        public void AssignPrescriptionsToTheSelectedStandsClearThemAndAssignByTOMThreshold()
        {
            Host host = RxProject();
            // These values are set directly rather than through the window, because the first test
            // already covers the window path.
            AFProject.StandShapefile = "stands"; AFProject.StandIDAttribute = "STAND"; AFProject.FVSInputDB = mDir + "in.mdb";
            AFProject.StandTable = "Stands"; AFProject.StandIDField = "Stand_ID"; AFProject.KcpFolder = W(mDir);
            FVSOptions.AssignRxField = "Rx"; FVSOptions.AssignKcpFile = "thin.kcp";
            // the landscape run window last chose one stand: the selection still decides
            FVSOptions.StandsToRun = FVSOptions.RunStands.Single; FVSOptions.SingleStand = "13";
            ((ESRI.ArcGIS.Geodatabase.SelectionSetClass)((ESRI.ArcGIS.Carto.IFeatureSelection)Utils.GetStandLayer()).SelectionSet).OIDs.Add(1);
            // Each snapshot is read while the window is still open: rx[0] after assigning, rx[1]
            // after clearing.
            string[][] rx = new string[2][];
            var said = HostTests.Click(host, "AssignPrescriptionBtn", f =>
            {
                TabControl tabs = Ctl<TabControl>(f, "tabControl1");
                tabs.SelectedTab = Ctl<TabPage>(f, "tabSelected");
                // Shapefile feature ids start at 0, so OID 1 is stand 12, not the single stand
                // "13" set above.
                Press(f, "btnAssignSelected");
                rx[0] = Rx();
                // Clear empties the column for all three stands, not just the selected one.
                Press(Ctl<StandRxForm>(f, "standRxForm2"), "btnClear");
                rx[1] = Rx();
                tabs.SelectedTab = Ctl<TabPage>(f, "tabTOM");
                Pick(Ctl<StandRxForm>(f, "tomRxForm1"), "cboRxFile", "burn.kcp");
                Pick(f, "cboTOMLayer", "tom");
                Ctl<TextBox>(f, "txtThreshold").Text = "50";
                Press(f, "btnAssignTOM");
                f.Close();
            });
            // Only two message boxes appear; the TOM assignment reports nothing.
            Assert.Equal(new[] { "Total prescriptions assigned: 1 out of 1 selected", "Success removing data from field" }, said);
            Assert.Equal(new[] { null, "thin.kcp", null }, rx[0]);
            Assert.Equal(new string[3], rx[1]);
            // TOM marks 2 of stand 11's four cells, 1 of 12's and all of 13's: at least 50% treats 11 and 13
            Assert.Equal(new[] { "burn.kcp", null, "burn.kcp" }, Rx());
        }

        [Fact]
        public void LegacyImportSetsTheProjectPaths()
        {
            // Of the two tables, only Ridge is offered in the list, so GDB_Items is not a choice.
            string db = Db.Make(Path.Combine(mDir, "ARCFUELS_Projects.mdb"),
                "CREATE TABLE GDB_Items (id INTEGER)",
                "CREATE TABLE Ridge (parameter TEXT, path TEXT)",
                "INSERT INTO Ridge VALUES ('fvspath', 'C:\\FVS\\FVSie.exe')",
                "INSERT INTO Ridge VALUES ('standdatatable', 'FVS_StandInit')",
                "INSERT INTO Ridge VALUES ('unknown', 'x')");
            // The Host is built before AllSettings is emptied, so the count checked at the end
            // includes only what the import adds.
            var host = new ArcMapHost.Host(AppDomain.CurrentDomain.BaseDirectory, null, new string[0]);
            AFProject.AllSettings = new System.Collections.Generic.Dictionary<string, string>();
            object[] tables = null;
            HostTests.Click(host, "LegacyImportBtn", f =>
            {
                // Single() also checks that the window holds exactly one text box and one combo.
                Modal.All(f).OfType<TextBox>().Single().Text = db;
                ComboBox cbo = Modal.All(f).OfType<ComboBox>().Single();
                tables = cbo.Items.Cast<object>().ToArray();
                cbo.SelectedItem = "Ridge";
                Modal.Click(f, "Import");
            });
            Assert.Equal(new object[] { "Ridge" }, tables);
            Assert.Equal("C:\\FVS\\FVSie.exe", AFProject.FVSPath);
            Assert.Equal("FVS_StandInit", AFProject.StandTable);
            // Two of the three rows are kept; the 'unknown' parameter is not stored.
            Assert.Equal(2, AFProject.AllSettings.Count);
        }

        [Fact]
        public void AMissingDatabaseIsReported()
        {
            string missing = Path.Combine(mDir, "none.mdb");
            bool ok = true;
            // Here ok starts as true, so asserting false proves the call returned false rather
            // than never running.
            var said = Modal.Run(() => ok = new DataServer().MakeConnection(missing, "Project Database"));
            Assert.False(ok);
            // The message reads as the label, then the path, then " not found".
            Assert.Equal("Project Database " + missing + " not found", said.Single());
        }
    }
}
