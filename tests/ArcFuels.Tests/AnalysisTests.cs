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
    /// <summary>Treatment analysis and comparison through the toolbar, run by the FVS and cmd stand-ins.</summary>
    [Collection("AFProject")]
    public class AnalysisTests : IDisposable
    {
        internal static readonly string Repo = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../"));
        /// <summary>
        /// A kcp keyword line in fixed 10-character fields: the keyword left-aligned, then field 1
        /// "0" and field 2 "60" right-aligned. VaryParameter's default field 2 is the 60, so a
        /// sweep rewrites that field, for example to 40 in thin.kcp_40.
        /// </summary>
        static readonly string ThinLine = "THINBBA".PadRight(10) + "0".PadLeft(10) + "60".PadLeft(10);
        /// <summary>
        /// A unique folder per test instance, so runs never share files. The trailing "/" lets file
        /// names be appended directly, and Dispose deletes the folder with everything in it.
        /// </summary>
        readonly string mDir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "afana" + Guid.NewGuid().ToString("N"))).FullName + "/";
        public void Dispose() { Directory.Delete(mDir, true); }

        /// <summary>The host with the data layers, and the FVS project of <see cref="FvsProject"/>.</summary>
        internal static Host Project(string dir, params string[] data)
        {
            // A fresh dictionary, so that no setting saved by an earlier test carries into this
            // one.
            AFProject.AllSettings = new Dictionary<string, string>();
            Host host = new Host(AppDomain.CurrentDomain.BaseDirectory, null, data);
            FvsProject(dir);
            return host;
        }

        /// <summary>Two stands with their trees (basal area 73.1 and 70.5), thin.kcp thinning to 60 in the first cycle.</summary>
        internal static void FvsProject(string dir)
        {
            Environment.SetEnvironmentVariable("PATH", Repo + "stubs/cmd/bin/Debug/net48:" + Environment.GetEnvironmentVariable("PATH"));
            AFProject.FVSPath = AFProject.PPEPath = Repo + "stubs/FVS/bin/Debug/net48/FVS.exe";
            // Basal area per acre is 0.005454 × DBH² × trees. For S1 that is 100 trees at 6 in.
            // giving 19.63 plus 50 trees at 14 in. giving 53.45, for 73.1. For S2 it is 200 at 4
            // in. giving 17.45 plus 30 at 18 in. giving 53.01, for 70.5. These are the untreated
            // values the tests compare against.
            AFProject.FVSInputDB = Db.Make(dir + "in.mdb",
                "CREATE TABLE Stands (Stand_ID TEXT, Inv_Year INTEGER)",
                "CREATE TABLE Trees (Stand_ID TEXT, Species TEXT, Tree_Count REAL, DBH REAL, Ht REAL)",
                "INSERT INTO Stands VALUES ('S1', 2010), ('S2', 2010)",
                "INSERT INTO Trees VALUES ('S1','PP',100,6,40), ('S1','PP',50,14,80), ('S2','DF',200,4,30), ('S2','DF',30,18,90)");
            AFProject.StandTable = "Stands"; AFProject.StandIDField = "Stand_ID";
            AFProject.TreeTable = "Trees"; AFProject.TreeListIDField = "Stand_ID";
            AFProject.OutputFolder = Directory.CreateDirectory(dir + "out").FullName;
            AFProject.KcpFolder = dir;
            File.WriteAllLines(dir + "thin.kcp", new[] { "* thin from below", ThinLine });
            AFProject.KcpList = new List<string> { "thin.kcp" };
            // These options are static and persist across tests, so each one is set back to a
            // known value here.
            FVSOptions.ClearAnalysis();
            FVSOptions.RxFieldList.Clear();
            FVSOptions.StandsToRun = FVSOptions.RunStands.All;
            FVSOptions.Cycles = "2"; FVSOptions.CycleLength = "10";
            FVSOptions.bAppendKeyfile = false;
            // the run and output choices as the add-in starts
            FVSOptions.bFVStoExcel = FVSOptions.bFVStoGraphs = FVSOptions.bShowExcel = FVSOptions.bNexus = FVSOptions.bInsectRisks = FVSOptions.bPause = false;
            FVSOptions.bFVStoSVS = FVSOptions.bExecute = FVSOptions.bOverwriteDB = true;
        }

        /// <summary>The project with the stand layer (S1 west, S2 east) on a 60 x 30 pixel map; the stand tool clicks S1.</summary>
        internal static Host StandProject(string dir, out Func<List<string>> clickS1)
        {
            // Each stand is a 30 × 30 square with y from 2000 to 2030: S1 spans x 1000–1030 and S2
            // spans x 1030–1060. The layer is therefore 60 × 30 map units, the same shape as the
            // 60 × 30 pixel display set below. Pixel (15, 15) lies a quarter of the way across,
            // inside S1.
            Func<double, NetTopologySuite.Geometries.Geometry> box = x => new NetTopologySuite.Geometries.GeometryFactory().ToGeometry(new NetTopologySuite.Geometries.Envelope(x, x + 30, 2000, 2030));
            NetTopologySuite.IO.Esri.Shapefile.WriteAllFeatures(new[] { "S1", "S2" }.Select((id, i) => new NetTopologySuite.Features.Feature(box(1000 + 30 * i),
                new NetTopologySuite.Features.AttributesTable { { "Stand_ID", id } })), dir + "stands.shp");
            Host host = Project(dir, dir + "stands.shp");
            AFProject.StandShapefile = "stands"; AFProject.StandIDAttribute = "Stand_ID";
            host.Document.Map.Display.Transformation.DeviceWidth = 60;
            host.Document.Map.Display.Transformation.DeviceHeight = 30;
            // First throws if the toolbar has no command with this class name.
            Command tool = host.Toolbar.First(c => c.ClassName == "ArcFuels.StandTool");
            // Nothing is clicked until the test calls clickS1. The tool is then activated and
            // pressed at pixel (15, 15) inside Modal.Run. The list Modal.Run returns is what the
            // tests compare with the add-in's messages.
            clickS1 = () => Modal.Run(() => { host.Click(tool); host.MouseDown(tool, 15, 15); });
            return host;
        }

        /// <summary>
        /// Keeps the non-empty column A texts that do not parse as a Guid. Data rows whose column A
        /// holds a case id are dropped, leaving headings such as "Data", "CaseID" and "Parameter =
        /// 40".
        /// </summary>
        static IEnumerable<string> Labels(List<Tuple<string, float>> rows)
        {
            Guid id;
            return rows.Select(r => r.Item1).Where(a => a != "" && !Guid.TryParse(a, out id));
        }

        /// <summary>Column A of a sheet of the stand's workbook, and from the CaseID heading row on, the value under heading col.</summary>
        internal static List<Tuple<string, float>> Sheet(string sheet, string col)
        {
            ExcelAgent agt = new ExcelAgent();
            Assert.True(agt.OpenSpreadsheet(FVSOptions.SSPathName));
            Microsoft.Office.Interop.Excel.Worksheet ws = agt.GetWorksheet(sheet);
            var rows = new List<Tuple<string, float>>();
            int head = 0, c = 0;
            for (int r = 1; r <= agt.LastRow(ws); r++)
            {
                object a = ((Microsoft.Office.Interop.Excel.Range)ws.Cells[r, 1]).Value2;
                // The inner loop walks the CaseID row from column 1 until it finds the heading
                // col; c keeps that column for every later row.
                if (head == 0 && "CaseID".Equals(a)) { head = r; for (c = 1; !col.Equals(((Microsoft.Office.Interop.Excel.Range)ws.Cells[r, c]).Value2); c++) { } }
                if (a != null || head > 0 && r > head) rows.Add(Tuple.Create(Convert.ToString(a), head > 0 ? agt.ValueFromCell(r, c, ws) : 0));
            }
            agt.CloseSpreadsheet();
            agt.Quit();
            return rows;
        }

        internal static T Ctl<T>(Control parent, string name) where T : Control
        {
            return Modal.All(parent).OfType<T>().First(c => c.Name == name);
        }

        /// <summary>On the landscape analysis tab: the kcp line, the parameter (2 unless told) and its range.</summary>
        internal static void VaryParameter(Form f, string min, string max, string step, int field = 2)
        {
            // The landscape form hosts exactly one TAParameterForm (Single throws otherwise), and
            // the line, parameter and range controls are looked up inside it.
            Ctl<TabControl>(f, "tabControl1").SelectedTab = Ctl<TabPage>(f, "tabAnalysis");
            TAParameterForm ta = Modal.All(f).OfType<TAParameterForm>().Single();
            Ctl<ListBox>(ta, "lstLines").SelectedIndex = 1;
            // Parameters are numbered from 1 and the combo from 0, so the default field 2 selects
            // index 1, the "60" field of ThinLine.
            Ctl<ComboBox>(ta, "cboParameter").SelectedIndex = field - 1;
            Ctl<TextBox>(ta, "txtMin").Text = min;
            Ctl<TextBox>(ta, "txtMax").Text = max;
            Ctl<TextBox>(ta, "txtStep").Text = step;
        }

        internal static DataTable Query(string db, string sql)
        {
            DataServer ds = new DataServer();
            // Fails the test at once if the output database cannot be opened, instead of failing
            // later on an empty result.
            Assert.True(ds.MakeConnection(db));
            return ds.GetSelectedData(sql);
        }

        [Fact]
        public void LandscapeAnalysisRunsEachVariantIntoTheOutputDatabase()
        {
            Host host = Project(mDir);
            // Windows-style paths, as the add-in takes its folder from the last backslash.
            string param = AFProject.OutputFolder + "param.mdb", subst = AFProject.OutputFolder + "subst.mdb", flp = AFProject.OutputFolder + "flp.mdb";
            // The three runs in this one dialog each write to their own database, set through
            // txtFVSOutputDB just before each Run click. The three messages are counted below.
            var said = HostTests.Click(host, "TreatmentAnalysisBtn", f =>
            {
                TextBox outDb = Ctl<TextBox>(f, "txtFVSOutputDB");
                VaryParameter(f, "40", "60", "20");
                outDb.Text = param;
                Modal.Click(f, "Run FVS Analysis");
                // The method tabs (parameter, substitute, FLP) sit in the LandscapeAnalysisForm's
                // own tabControl1, not the dialog's.
                TabControl methods = Ctl<TabControl>(Modal.All(f).OfType<LandscapeAnalysisForm>().Single(), "tabControl1");
                methods.SelectedTab = Ctl<TabPage>(f, "tabSubstitute");
                SubstituteForm sf = Modal.All(f).OfType<SubstituteForm>().Single();
                Ctl<TextBox>(sf, "txtMin").Text = "1"; Ctl<TextBox>(sf, "txtMax").Text = "2"; Ctl<TextBox>(sf, "txtStep").Text = "1";
                outDb.Text = subst;
                Modal.Click(f, "Run FVS Analysis");
                methods.SelectedTab = Ctl<TabPage>(f, "tabFLP");
                Ctl<RadioButton>(f, "opt6").Checked = true;
                outDb.Text = flp;
                Modal.Click(f, "Run FVS Analysis");
                f.Close();
            });
            Assert.Equal(new[] { "Treatment Analysis runs completed" }, said.Distinct());
            Assert.Equal(3, said.Count);

            // Parameter: one kcp copy and one run per value, the value in the THINBBA2 column; the thin leaves that basal area.
            Assert.Equal("THINBBA".PadRight(10) + "0".PadLeft(10) + "40".PadLeft(10), File.ReadAllLines(mDir + "thin.kcp_40")[1]);
            DataTable t = Query(param, "SELECT c.StandID, c.THINBBA2, s.ATBA FROM FVS_Compute c, FVS_Summary s " +
                "WHERE c.CaseID = s.CaseID AND c.Year = s.Year AND c.Year = 2010 ORDER BY c.StandID, c.THINBBA2");
            // A sweep of 40 to 60 by 20 gives two values. Both stands thinned to 40 or 60 show
            // exactly that basal area in 2010, down from 73.1 and 70.5.
            Assert.Equal(new[] { "S1 40 40", "S1 60 60", "S2 40 40", "S2 60 60" },
                t.Rows.Cast<DataRow>().Select(r => r[0] + " " + r[1] + " " + Math.Round(Convert.ToDouble(r[2]), 2)));

            // Substitution: the <_> variable takes each value.
            t = Query(subst, "SELECT DISTINCT [<_>] FROM FVS_Compute ORDER BY 1");
            Assert.Equal(new[] { 1.0, 2.0 }, t.Rows.Cast<DataRow>().Select(r => Convert.ToDouble(r[0])));

            // Flame lengths: classes 0 to 6 with their flame lengths; class 0 runs without the thinning.
            t = Query(flp, "SELECT c.FLClass, c.FLEN, s.ATBA FROM FVS_Compute c, FVS_Summary s " +
                "WHERE c.CaseID = s.CaseID AND c.Year = s.Year AND c.Year = 2010 AND c.StandID = 'S1' ORDER BY c.FLClass");
            // Class 0 runs without the thin, so S1 keeps its untreated 73.1. Every other class
            // shows the thinned 60.
            Assert.Equal(new[] { "0 0 73.1", "1 1 60", "2 3 60", "3 5 60", "4 7 60", "5 10 60", "6 20 60" },
                t.Rows.Cast<DataRow>().Select(r => r[0] + " " + r[1] + " " + Math.Round(Convert.ToDouble(r[2]), 1)));
        }

        [Fact]
        public void TheSweepRunsFromMinimumByADecimalStepUpToMaximum()
        {
            Host host = Project(mDir);
            var said = HostTests.Click(host, "TreatmentAnalysisBtn", f =>
            {
                Ctl<TextBox>(f, "txtFVSOutputDB").Text = AFProject.OutputFolder + "keys.mdb";
                // The step 0.1 from 0.6 to 0.8 must give exactly the names 0.6, 0.7 and 0.8. In
                // double arithmetic 0.7 + 0.1 is 0.7999999999999999, so these file names check
                // that the values come out as decimals, with the maximum included.
                VaryParameter(f, "0.6", "0.8", "0.1");
                // With chkAppend checked, the only message is that the key file was created, so
                // the test checks run.key and the kcp copies instead of output databases.
                Ctl<CheckBox>(f, "chkAppend").Checked = true;
                Modal.Click(f, "Run FVS Analysis");
                f.Close();
            });
            Assert.Equal(new[] { "Key file created in output folder" }, said);
            Assert.Equal(new[] { "thin.kcp_0.6", "thin.kcp_0.7", "thin.kcp_0.8" }, Directory.GetFiles(mDir, "thin.kcp_*").Select(Path.GetFileName).OrderBy(n => n));
            // One stand section per stand and value, each with its value and its kcp copy, then STOP.
            string[] key = File.ReadAllLines(AFProject.OutputFolder + "run.key");
            // Two stands times three values give six stand sections, each value appearing once per
            // stand in stand order.
            Assert.Equal(new[] { "THINBBA2 = 0.6", "THINBBA2 = 0.6", "THINBBA2 = 0.7", "THINBBA2 = 0.7", "THINBBA2 = 0.8", "THINBBA2 = 0.8" },
                key.Where(l => l.StartsWith("THINBBA2")));
            // Each line that names a kcp copy ends in the three characters of its value, for
            // example "thin.kcp_0.7".
            Assert.Equal(new[] { "0.6", "0.6", "0.7", "0.7", "0.8", "0.8" }, key.Where(l => l.Contains("thin.kcp_")).Select(l => l.Substring(l.Length - 3)));
            Assert.Equal("STOP", key.Last());
        }

        [Fact]
        public void AnInvalidAnalysisSetupIsReported()
        {
            Host host = Project(mDir);
            bool closed = false;
            var said = HostTests.Click(host, "StandAnalysisBtn", f =>
            {
                Ctl<TabControl>(f, "tabControl1").SelectedTab = Ctl<TabPage>(f, "tabAnalysis");
                Ctl<ListBox>(f, "lstLines").SelectedIndex = 1;
                // Minimum 60 above maximum 40, together with step 0, raises two of the three
                // listed errors. The third, "Select the Variable Parameter", follows from
                // cboParameter being left unset.
                Ctl<TextBox>(f, "txtMin").Text = "60";
                Ctl<TextBox>(f, "txtMax").Text = "40";
                Ctl<TextBox>(f, "txtStep").Text = "0";
                Modal.Click(f, "OK");
                // After OK the form must still be visible, meaning the invalid setup kept it open.
                closed = !f.Visible;
                f.Close();
            });
            Assert.False(closed);
            string msg = said.Single(m => m.StartsWith("Unable to proceed:\n"));
            Assert.EndsWith("Select the Variable Parameter\nMaximum must be greater than Minimum\nStep must be greater than 0\n", msg);
        }

        [Fact]
        public void StandAnalysisRunsEachValueIntoTheStandsWorkbook()
        {
            Func<List<string>> clickS1;
            Host host = StandProject(mDir, out clickS1);
            HostTests.Click(host, "StandAnalysisBtn", f =>
            {
                // With SVS unchecked, the single message after the click is the workbook one.
                Ctl<CheckBox>(f, "chkSVS").Checked = false;
                Ctl<TabControl>(f, "tabControl1").SelectedTab = Ctl<TabPage>(f, "tabAnalysis");
                Ctl<ListBox>(f, "lstLines").SelectedIndex = 1;
                Ctl<ComboBox>(f, "cboParameter").SelectedIndex = 1;
                Ctl<TextBox>(f, "txtMin").Text = "40"; Ctl<TextBox>(f, "txtMax").Text = "60"; Ctl<TextBox>(f, "txtStep").Text = "20";
                Modal.Click(f, "OK");
            });
            // OK only arms the stand tool in Analysis mode; the runs happen when clickS1 presses
            // on S1.
            Assert.Equal(FVSOptions.ClickAction.Analysis, FVSOptions.StandClickMode);
            var said = clickS1();
            // No program is found to open S1.xls, yet the workbook was written, since Sheet reads
            // it below.
            Assert.Equal(new[] { "Program to open " + AFProject.OutputFolder + "S1.xls was not found." }, said);
            Assert.True(File.Exists(AFProject.OutputFolder + "S1_40.key") && File.Exists(AFProject.OutputFolder + "S1_60.key"));
            // Graphs above the data; each run's block under its heading, thinned to its value in the first year.
            var rows = Sheet("FVS_Summary", "ATBA");
            Assert.Equal(new[] { "Analysis Graphs", "Data", "CaseID", "Parameter = 40", "Parameter = 60" }, Labels(rows));
            // For each "Parameter = v" heading, the row under it is the run's first year. Its
            // ATBA, rounded to 2 places, equals v: 40 and 60.
            Assert.Equal(new[] { 40f, 60f }, rows.Where(r => r.Item1.StartsWith("Parameter")).Select(r => (float)Math.Round(rows[rows.IndexOf(r) + 1].Item2, 2)));
        }

        [Fact]
        public void CompareRunsBothSetsAndAddsTheDifferences()
        {
            Func<List<string>> clickS1;
            Host host = StandProject(mDir, out clickS1);
            // Set A gets no kcp and set B gets the thin, so A is untreated and B is thinned; the
            // key file checks below confirm this.
            AFProject.KcpList = new List<string>();
            FVSOptions.KcpListB = new List<string> { "thin.kcp" };
            HostTests.Click(host, "CompareBtn", f => { Ctl<CheckBox>(f, "chkSVS").Checked = false; Modal.Click(f, "OK"); });
            Assert.Equal(FVSOptions.ClickAction.Compare, FVSOptions.StandClickMode);
            var said = clickS1();
            Assert.Equal(new[] { "Program to open " + AFProject.OutputFolder + "S1.xls was not found." }, said);
            Assert.DoesNotContain("thin.kcp", File.ReadAllText(AFProject.OutputFolder + "S1A.key"));
            Assert.Contains("thin.kcp", File.ReadAllText(AFProject.OutputFolder + "S1B.key"));
            // A (untreated) and B (thinned to 60 in 2010) for the 3 summary years, then B - A.
            var rows = Sheet("FVS_Summary", "ATBA");
            Assert.Equal(new[] { "Comparison Graphs", "Data", "CaseID", "Scenario A", "Scenario B", "Differences (B - A)" }, Labels(rows));
            // The rows after "Scenario A" are: A's three years at 0–2, the "Scenario B" heading at
            // 3, B's years at 4–6, the "Differences" heading at 7 and the differences at 8–10. So
            // ba[4] is B's thinned first year (60), and ba[8 + i] must equal ba[4 + i] − ba[i].
            float[] ba = rows.Skip(rows.FindIndex(r => r.Item1 == "Scenario A") + 1).Select(r => r.Item2).ToArray();
            Assert.Equal(60f, ba[4], 2);
            for (int i = 0; i < 3; i++) Assert.Equal(ba[4 + i] - ba[i], ba[8 + i], 2);
            // The carbon comparison sheet is checked only by its column A labels, in order.
            Assert.Equal(new[] { "Untreated, Before Fire", "Untreated, After Fire", "Treated, Before Fire", "Treated, After Fire", "Offset" },
                Sheet("FVS_Compare_Carbon", null).Select(r => r.Item1));
        }
    }
}
