/*
 * Runs the add-in's FVS commands from the toolbar of a Host and checks what they leave on disk and
 * in Access databases. Stand runs start from AnalysisTests.StandProject and a stand click: they
 * write the stand's key, database or workbook, SVS and Nexus files, and insect-risk sheet.
 * Landscape runs start from LcpTests' stands with matching FVS input IDs and go through RunFVSWin
 * for FVS or PPE; one of these databases then feeds the LCP build. Other tests cover the run.in
 * and run.bat files that feed FVS, the rewriting of one keyword field, and the reporting of a
 * missing program or a locked output database. All state passes through the static AFProject,
 * FVSOptions and LCPOptions fields, which is why the class runs in the AFProject collection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ArcMapHost;
using Xunit;

namespace ArcFuels.Tests
{
    /// <summary>
    /// The FVS jobs from the toolbar: a clicked stand (its database or workbook, SVS, Nexus, its
    /// files), the landscape through FVS and PPE, and the rules of the run files and checks.
    /// </summary>
    [Collection("AFProject")]
    public class FvsTests : IDisposable
    {
        /// <summary>
        /// The Viewer program is given as both the SVS and the Nexus path; each test expects a
        /// ".viewed" file to appear beside the file it was handed.
        /// </summary>
        static readonly string Viewer = AnalysisTests.Repo + "stubs/Viewer/bin/Debug/net48/Viewer.exe";
        /// <summary>
        /// The trailing slash lets paths be built with plain concatenation. The folder is created
        /// by this initializer, since there is no constructor.
        /// </summary>
        readonly string mDir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "affvs" + Guid.NewGuid().ToString("N"))).FullName + "/";
        public void Dispose() { Directory.Delete(mDir, true); }

        static T Ctl<T>(Control parent, string name) where T : Control { return AnalysisTests.Ctl<T>(parent, name); }

        static string[] Rows(string db, string sql)
        {
            // Each row's fields are joined with spaces. A null field prints as an empty string, so
            // a row can end with a trailing space, as in "S2 2020 ".
            return AnalysisTests.Query(db, sql).Rows.Cast<DataRow>().Select(r => string.Join(" ", r.ItemArray)).ToArray();
        }

        /// <summary>A program started without waiting leaves its file a moment later.</summary>
        static bool Appears(string path)
        {
            // Polls every 100 ms for about ten seconds, then reports whether the file exists.
            for (int i = 0; i < 100 && !File.Exists(path); i++) System.Threading.Thread.Sleep(100);
            return File.Exists(path);
        }

        /// <summary>The landscape's stands on the map (LcpTests), with the FVS project's stands renamed id + 1 and id + 2 to match.</summary>
        Host Landscape(string id = "")
        {
            LcpTests.Reset();
            Host host = LcpTests.Start(mDir, LcpTests.Stands(mDir, id));
            AnalysisTests.FvsProject(mDir);
            DataServer ds = new DataServer();
            ds.MakeConnection(AFProject.FVSInputDB);
            // SUBSTR(Stand_ID, 2) drops the first character and the prefix replaces it, in both
            // tables so trees still match their stands. With id "" the stands become 1 and 2; with
            // "S" they become S1 and S2.
            foreach (string t in new[] { "Stands", "Trees" }) Assert.True(ds.ExecuteSQL("UPDATE " + t + " SET Stand_ID = '" + id + "' || SUBSTR(Stand_ID, 2)"));
            AFProject.StandShapefile = "stands"; AFProject.StandIDAttribute = "standid";
            return host;
        }

        /// <summary>RunFVSWin: any other settings (and the windows they open), the output database, then a run button.</summary>
        static List<string> RunLandscape(Host host, string db, string button, Action<Form> set = null, params Action<Form>[] more)
        {
            // The optional set step runs first, because it may open windows that are handled by
            // the later more actions. The output database is filled in on the FVS Options tab just
            // before the run button is pressed.
            Action<Form> run = f =>
            {
                if (set != null) set(f);
                Ctl<TabControl>(f, "tabControl1").SelectedTab = Ctl<TabPage>(f, "tabFVSOptions");
                Ctl<TextBox>(f, "txtFVSOutputDB").Text = db;
                Modal.Click(f, button);
                f.Close();
            };
            // The run action handles the first window and the more actions handle later ones in
            // order; the messages shown are returned.
            return HostTests.Click(host, "RunFVSBtn", new[] { run }.Concat(more).ToArray());
        }

        [Fact]
        public void StandRunGoesToTheStandsDatabaseAndToSvsAndNexus()
        {
            Func<List<string>> clickS1;
            Host host = AnalysisTests.StandProject(mDir, out clickS1);
            AFProject.SVSPath = AFProject.NexusPath = Viewer;
            AFProject.NexusFolder = Directory.CreateDirectory(mDir + "nexus").FullName + "/";
            // with no click action a click on the stand runs nothing
            FVSOptions.StandClickMode = FVSOptions.ClickAction.None;
            // With ClickAction.None the click only warns, and no key file is written for S1.
            Assert.Equal(new[] { "No Action selected; clicking on map will have no effect." }, clickS1());
            Assert.False(File.Exists(AFProject.OutputFolder + "S1.key"));
            FVSOptions.StandClickMode = FVSOptions.ClickAction.Single;
            Assert.Empty(HostTests.Click(host, "StandFVSBtn", f =>
            {
                Ctl<CheckBox>(f, "chkNexus").Checked = true;
                Modal.Click(f, "OK");
            }, f => { Ctl<TextBox>(f, "txtNexusOneHour").Text = "6"; Modal.Click(f, "OK"); }));
            Assert.Empty(clickS1());

            string outDir = AFProject.OutputFolder;
            Assert.Contains(outDir + "S1.mdb", File.ReadAllLines(outDir + "S1.key"));
            string[] rows = Rows(outDir + "S1.mdb", "SELECT StandID, YR, FML, CBD, CBH FROM FVS_Compute ORDER BY YR");
            // Only StandID and year are compared here, since the fuel values are used further on.
            Assert.Equal(new[] { "S1 2010", "S1 2020" }, rows.Select(r => string.Join(" ", r.Split(' ').Take(2))));
            Assert.True(Appears(outDir + "S1_index.svs.viewed"));
            // one scenario per year with that year's fuel model, CBD and CBH, the first handed to Nexus
            foreach (string[] r in rows.Select(r => r.Split(' ')))
                Assert.Equal("3 " + r[2] + " 0.1 1 1 1 " + r[2] + " 0.1 1 1 1 6 1 1 30 30 " + r[3] + " " + r[4] + " 1 100 1 0 n/a 0 S1_" + r[1],
                    File.ReadAllLines(AFProject.NexusFolder + "S1_" + r[1] + ".scn").Last());
            // The run file lists every year's scenario joined by "|+|", in year order.
            Assert.Contains("Scn:S1_2010.scn|+|S1_2020.scn", File.ReadAllLines(AFProject.NexusFolder + "S1.run"));
            Assert.True(Appears(AFProject.NexusFolder + "S1_2010.scn.viewed"));
        }

        [Fact]
        public void StandRunGoesToTheStandsWorkbookWithGraphsAndInsectRisks()
        {
            Func<List<string>> clickS1;
            Host host = AnalysisTests.StandProject(mDir, out clickS1);
            // The kcp defines the COMPUTE variables that the insect-risk sheet reads.
            File.WriteAllLines(mDir + "InsectRisks.kcp", new[] { "COMPUTE            0", "TOT_ABA = ABA", "BBQMD = BQMD",
                "TOT_ATPA = ATPA", "PP_ATPA = SPMCDBH(1,PP,0)", "PP_AQMD = SPMCDBH(6,PP,0)", "END" });
            AFProject.KcpList = new List<string> { "InsectRisks.kcp" };
            Assert.Empty(HostTests.Click(host, "StandFVSBtn", f =>
            {
                Ctl<CheckBox>(f, "chkSVS").Checked = false;
                Ctl<CheckBox>(f, "chkGraphs").Checked = true;
                Ctl<CheckBox>(f, "chkInsectRisks").Checked = true;
                Modal.Click(f, "OK");
            }));
            Assert.Empty(clickS1());

            // The graphs are built on the workbook FVS wrote (the Excel stand-in holds charts, it does not save them).
            Assert.Equal(new[] { 2010f, 2020f, 2030f }, AnalysisTests.Sheet("FVS_Summary", "Year").Skip(1).Select(r => r.Item2));
            float qmd = AnalysisTests.Sheet("FVS_Compute", "BBQMD")[1].Item2, ppQmd = AnalysisTests.Sheet("FVS_Compute", "PP_AQMD")[1].Item2;
            // 43560 square feet in an acre divided by trees per acre, square-rooted, gives the
            // average spacing between pines in feet.
            float spacing = (float)Math.Sqrt(43560 / AnalysisTests.Sheet("FVS_Compute", "PP_ATPA")[1].Item2);
            // budworm from the first year's QMD (aspect 0, no fir or spruce); pine beetle from the pines' spacing and QMD
            ExcelAgent xl = new ExcelAgent();
            Assert.True(xl.OpenSpreadsheet(FVSOptions.SSPathName));
            Microsoft.Office.Interop.Excel.Worksheet ws = xl.GetWorksheet("InsectRisks");
            Assert.Equal(new[] { "SprcBdwm", "FirEngrv", "PPMtPnB", "SprucBtl", "TussockM" }, Enumerable.Range(1, 5).Select(c => xl.StringFromCell(1, c, ws)));
            float[] risks = Enumerable.Range(1, 5).Select(c => xl.ValueFromCell(2, c, ws)).ToArray();
            xl.CloseSpreadsheet();
            xl.Quit();
            // The budworm risk is checked to three decimals against a formula in the first year's
            // QMD.
            Assert.Equal(-28.5 + 18.58 + 3.93 * 2 * qmd, risks[0], 3);
            // Fir engraver, spruce beetle and tussock moth are 0. Pine beetle is 3, 2 or 1
            // depending on where spacing falls against the two QMD thresholds.
            Assert.Equal(new float[] { 0, spacing <= 1.5 * ppQmd + 1 ? 3 : spacing < 1.75 * ppQmd + 1.61 ? 2 : 1, 0, 0 }, risks.Skip(1));
        }

        [Fact]
        public void ViewFvsFilesShowsTheStandsKeyAndOutFiles()
        {
            Func<List<string>> clickS1;
            Host host = AnalysisTests.StandProject(mDir, out clickS1);
            HostTests.Click(host, "StandFVSBtn", f => { Ctl<CheckBox>(f, "chkSVS").Checked = false; Modal.Click(f, "OK"); });
            clickS1();
            string outDir = AFProject.OutputFolder;
            List<object> stands = null, output = null, key = null;
            var said = HostTests.Click(host, "ViewFVSFilesBtn", f =>
            {
                ListBox shown = Ctl<ListBox>(f, "lstDisplay");
                // The combo's items are followed by its current text, so the assert covers both
                // the list and the stand shown.
                stands = Ctl<ComboBox>(f, "cboStand").Items.Cast<object>().Append(Ctl<ComboBox>(f, "cboStand").Text).ToList();
                output = shown.Items.Cast<object>().ToList();
                // Checking optKey switches the list to the key file; the lines were already read
                // before the switch.
                Ctl<RadioButton>(f, "optKey").Checked = true;
                key = shown.Items.Cast<object>().ToList();
                Modal.Click(f, "Open Spreadsheet");
                f.Close();
            });
            // the stands with run files, the clicked one shown: its main output, then its key file
            Assert.Equal(new object[] { "S1", "S1" }, stands);
            Assert.Equal(File.ReadAllLines(outDir + "S1.out"), output);
            Assert.Equal(File.ReadAllLines(outDir + "S1.key"), key);
            // No workbook was written for S1, so opening it ends in this single message.
            Assert.Equal(new[] { "Unable to open file, " + outDir + "S1.xls not found." }, said);
        }

        [Fact]
        public void LandscapeFvsRunsAllStandsIntoTheDatabaseThatBuildsTheLcp()
        {
            Host host = Landscape();
            string db = AFProject.OutputFolder + "land.mdb";
            Assert.Equal(new[] { "FVS run completed" }, RunLandscape(host, db, "Run FVS"));
            // Only 2010 and scenario 1 are read, giving one row per stand, ordered 1 then 2.
            string[] rows = Rows(db, "SELECT StandID, FML, CC, CHT, CBH, CBD FROM FVS_Compute WHERE Year = 2010 AND Scenario = 1 ORDER BY StandID");
            Assert.Equal(new[] { "1", "2" }, rows.Select(r => r.Split(' ')[0]));

            LCPOptions.FVSOutputDB = db; LCPOptions.Year = "2010"; LCPOptions.Scenario = "1";
            AFProject.FVSOutputTable = "FVS_Compute"; AFProject.LCPStandIDField = "StandID";
            AFProject.FMField = "FML"; AFProject.CCField = "CC"; AFProject.CHField = "CHT"; AFProject.CBHField = "CBH"; AFProject.CBDField = "CBD";
            // The backslash is part of the expected path in the success message.
            string lcp = mDir + "\\land.lcp";
            var said = HostTests.Click(host, "BuildLCPFVSBtn", f => { LcpTests.Output(f, lcp, "Build LCP"); f.Close(); });
            Assert.StartsWith("Success writing to file " + lcp, said.Single());
            // stand 1 the west column, stand 2 the two east ones; height and base x 10, density x 100
            double[] mult = { 1, 1, 10, 10, 100 };
            string[] fuels = Enumerable.Range(0, 5).Select(k =>
            {
                // Each value is rounded after scaling, so it matches the whole numbers in the LCP.
                double[] v = rows.Select(r => Math.Round(double.Parse(r.Split(' ')[k + 1]) * mult[k])).ToArray();
                // Two rows of three cells each: stand 1's value in the west column, stand 2's in
                // the other two.
                return v[0] + " " + v[1] + " " + v[1] + "\n" + v[0] + " " + v[1] + " " + v[1];
            }).ToArray();
            // The first three themes come unchanged from LcpTests.Cells, followed by the five fuel
            // themes.
            Assert.Equal(LcpTests.Expected(LcpTests.Cells.Take(3).Concat(fuels).ToArray()), LcpTests.LcpCells(File.ReadAllBytes(lcp)));
        }

        [Fact]
        public void LandscapePpeRunsTheSelectedTextIdStandsIntoTheDatabase()
        {
            Host host = Landscape("S");
            // stand 2's prescription is in the stand table's Rx field, chosen through SelectRxFields
            DataServer ds = new DataServer();
            ds.MakeConnection(AFProject.FVSInputDB);
            Assert.True(ds.ExecuteSQL("ALTER TABLE Stands ADD COLUMN Rx TEXT") && ds.ExecuteSQL("UPDATE Stands SET Rx = 'thin.kcp' WHERE Stand_ID = 'S2'"));
            // The kcp list is emptied so the Rx field is the only source of a prescription.
            AFProject.KcpList = new List<string>();
            // PPE reads the input database (named after its last backslash) and the kcp files from the output folder
            AFProject.FVSInputDB = mDir + "\\in.mdb";
            // Copies of the input database and thin.kcp go into the output folder, where the PPE
            // run reads them.
            File.Copy(AFProject.FVSInputDB, AFProject.OutputFolder + "in.mdb");
            File.Copy(mDir + "thin.kcp", AFProject.OutputFolder + "thin.kcp");
            ((ESRI.ArcGIS.Geodatabase.SelectionSetClass)((ESRI.ArcGIS.Carto.IFeatureSelection)Utils.GetStandLayer()).SelectionSet).OIDs.Add(1);
            string db = AFProject.OutputFolder + "ppe.mdb";
            Assert.Equal(new[] { "PPE run completed" }, RunLandscape(host, db, "Run PPE", f =>
            {
                Ctl<RadioButton>(f, "optSelected").Checked = true;
                Modal.Click(f, "Add/Change Fields");
            }, f => { Ctl<ListBox>(f, "lstFields").SelectedItem = "Rx"; Modal.Click(f, ">"); Modal.Click(f, "OK"); }));
            // only stand S2, thinned to 60 by its prescription in its first year
            Assert.Equal(new[] { "S2 2010 60", "S2 2020 ", "S2 2030 " },
                Rows(db, "SELECT StandID, Year, CASE WHEN Year = 2010 THEN ROUND(ATBA, 2) ELSE '' END FROM FVS_Summary ORDER BY Year"));
        }

        [Fact]
        public void TheInAndBatFilesFeedTheRunFilesToTheProgram()
        {
            Host host = AnalysisTests.Project(mDir);
            var said = RunLandscape(host, AFProject.OutputFolder + "land.mdb", "Run FVS", f =>
            {
                Ctl<CheckBox>(f, "chkExecute").Checked = false;
                // With execution off nothing runs, and pause adds a pause line to the batch file.
                Ctl<CheckBox>(f, "chkPause").Checked = true;
            });
            Assert.Equal(new[] { "Key file created in output folder" }, said);
            // FVS reads from its standard input the keyword, tree data, main output, tree list and summary file names
            Assert.Equal(new[] { "run.key", "run.tre", "run.out", "run.trl", "run.sum" }, File.ReadAllLines(AFProject.OutputFolder + "run.in"));
            // The batch file pipes run.in into FVS's standard input.
            Assert.Equal(new[] { "@echo off", "\"" + AFProject.FVSPath + "\" < run.in", "pause" }, File.ReadAllLines(AFProject.OutputFolder + "run.bat"));
            Assert.True(File.Exists(AFProject.OutputFolder + "run.key"));
            // No output exists, which shows FVS was not started.
            Assert.False(File.Exists(AFProject.OutputFolder + "run.out"));
        }

        [Fact]
        public void AnalysisKeyLineReplacesOnlyTheChosenField()
        {
            Host host = AnalysisTests.Project(mDir);
            // THINDBH: year, lowest DBH left blank, highest DBH, cutting efficiency
            Func<string, string, string> line = (top, eff) => "THINDBH   " + "2010".PadLeft(10) + "".PadLeft(10) + top.PadLeft(10) + eff.PadLeft(10);
            File.WriteAllLines(mDir + "thin.kcp", new[] { "* thin by diameter", line("12", "0.8"), "* end" });
            Assert.Equal(new[] { "Key file created in output folder" }, HostTests.Click(host, "TreatmentAnalysisBtn", f =>
            {
                Ctl<TextBox>(f, "txtFVSOutputDB").Text = AFProject.OutputFolder + "keys.mdb";
                // With these arguments the file named for the value 10 changes only the third
                // field of the keyword line.
                AnalysisTests.VaryParameter(f, "10", "11", "5", 3);
                Ctl<CheckBox>(f, "chkAppend").Checked = true;
                Modal.Click(f, "Run FVS Analysis");
                f.Close();
            }));
            // Comment lines and every other field are copied unchanged into thin.kcp_10.
            Assert.Equal(new[] { "* thin by diameter", line("10", "0.8"), "* end" }, File.ReadAllLines(mDir + "thin.kcp_10"));
        }

        [Fact]
        public void AMissingProgramOrAnOpenOutputDatabaseIsReported()
        {
            Host host = AnalysisTests.Project(mDir);
            string fvs = AFProject.FVSPath, db = AFProject.OutputFolder + "land.mdb", lockFile = AFProject.OutputFolder + "land.ldb";
            AFProject.FVSPath = mDir + "gone\\FVS.exe";
            // The check fails before any key file is written.
            Assert.Equal(new[] { "Unable to proceed:\nFVS program " + AFProject.FVSPath + " not found\n" }, RunLandscape(host, db, "Run FVS"));
            Assert.False(File.Exists(AFProject.OutputFolder + "run.key"));

            // a lock file beside the database: asked (and answered yes), the database starts again from a blank one
            AFProject.FVSPath = fvs;
            Db.Make(db, "CREATE TABLE Old (x INTEGER)");
            // An empty .ldb beside the database is enough to make it count as locked.
            File.WriteAllText(lockFile, "");
            Assert.Equal(new[] { "Target output database appears to be locked;\ndo you want to overwrite the existing file?", "FVS run completed" },
                RunLandscape(host, db, "Run FVS"));
            Assert.False(File.Exists(lockFile));
            // After overwriting, the database holds exactly the two stands of this run.
            Assert.Equal(new[] { "2" }, Rows(db, "SELECT COUNT(*) FROM FVS_Cases"));
            // The table made before the run is gone, so the database was rebuilt from the blank
            // one rather than appended to.
            Assert.False(new DataServer().bTableExists("Old", db));
        }
    }
}
