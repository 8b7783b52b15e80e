/*
 * These tests drive an ArcMap host through its toolbar commands and answer the windows each click
 * opens through Modal.Run. xUnit builds a fresh instance for each test, so each test gets its own
 * temporary folder, which the constructor creates and Dispose deletes. Start empties
 * AFProject.AllSettings before building a Host, so values that show up afterwards were loaded, not
 * left over.
 */
using System;
using System.IO;
using System.Linq;
using ArcMapHost;
using Xunit;

namespace ArcFuels.Tests
{
    public class HostTests : IDisposable
    {
        /// <summary>
        /// The "N" format gives the Guid as 32 hex digits with no hyphens, so the folder name is a
        /// single plain token.
        /// </summary>
        readonly string mDir = Path.Combine(Path.GetTempPath(), "afhost" + Guid.NewGuid().ToString("N"));
        public HostTests() { Directory.CreateDirectory(mDir); }
        /// <summary>
        /// The delete is recursive, so the imported, exported and saved files go with the folder.
        /// </summary>
        public void Dispose() { Directory.Delete(mDir, true); }

        /// <summary>
        /// A null doc starts the host with no map document, as the second test does.
        /// </summary>
        static Host Start(string doc)
        {
            AFProject.AllSettings = new System.Collections.Generic.Dictionary<string, string>();
            return new Host(AppDomain.CurrentDomain.BaseDirectory, doc, new string[0]);
        }

        /// <summary>
        /// Click finds the command whose ClassName is "ArcFuels." followed by cls; First throws if
        /// there is none. It returns the message texts and leftover window titles that Modal.Run
        /// collects, and it hands the answers in order to the other windows that open.
        /// </summary>
        internal static System.Collections.Generic.List<string> Click(Host host, string cls, params Action<System.Windows.Forms.Form>[] answers)
        {
            Command c = host.Toolbar.First(x => x.ClassName == "ArcFuels." + cls);
            return Modal.Run(() => host.Click(c), answers);
        }

        [Fact]
        public void SettingsRoundTripThroughTheWindowTheFileAndTheDocument()
        {
            string doc = Path.Combine(mDir, "my.mxd"), file = Path.Combine(mDir, "settings.txt"), copy = Path.Combine(mDir, "copy.txt");
            // The third line has no "name: value" separator, and the export checked later holds no
            // such line, so it is not kept.
            File.WriteAllLines(file, new[] { @"FVSPath: C:\FVS\fvsie.exe", "OutputFolder: /data/out/", "no separator here" });
            Host host = Start(doc);
            Click(host, "ImportSettingsBtn", Modal.FileName(file));
            Assert.Equal(@"C:\FVS\fvsie.exe", AFProject.FVSPath);
            // typed into the project settings window: a program path, and a folder (kept with its closing backslash)
            Click(host, "ProjectSettingsBtn", f =>
            {
                Modal.All(f).First(c => c.Name == "txtPPEPath").Text = @"C:\FVS\ppe.exe";
                Modal.All(f).First(c => c.Name == "txtKcpFolder").Text = @"C:\kcp";
                f.Close();
            });
            Click(host, "ExportSettingsBtn", Modal.FileName(copy));
            // The lines are sorted before comparing, so the order the export writes them in does
            // not matter; "C:\kcp" was typed and comes back as "C:\kcp\".
            Assert.Equal(new[] { @"FVSPath: C:\FVS\fvsie.exe", @"KcpFolder: C:\kcp\", "OutputFolder: /data/out/", @"PPEPath: C:\FVS\ppe.exe" }, File.ReadAllLines(copy).OrderBy(l => l));
            host.Save();

            // Start empties AllSettings again, so the values the window shows next must come from
            // the document saved just before.
            host = Start(doc);
            string[] shown = null;
            Click(host, "ProjectSettingsBtn", f =>
            {
                shown = new[] { "txtFVSPath", "txtPPEPath", "txtKcpFolder", "txtOutputFolder" }.Select(n => Modal.All(f).First(c => c.Name == n).Text).ToArray();
                f.Close();
            });
            Assert.Equal(new[] { @"C:\FVS\fvsie.exe", @"C:\FVS\ppe.exe", @"C:\kcp\", "/data/out/" }, shown);
            // Four keys: two imported and two typed; opening the window adds none.
            Assert.Equal(4, AFProject.AllSettings.Count);
        }

        [Fact]
        public void DisplayInfoSetsTheClickModeAndTheToolWarnsWithoutOne()
        {
            Host host = Start(null);
            Command tool = host.Toolbar.First(c => c.ClassName == "ArcFuels.StandTool");
            // The mode is set to None directly, so clicking the tool takes its warning branch.
            FVSOptions.StandClickMode = FVSOptions.ClickAction.None;
            // No answers are passed, so the warning can only be a message box that is read and
            // closed.
            Assert.Equal(new[] { "No Action selected; clicking on map will have no effect." }, Modal.Run(() => host.Click(tool)));
            var said = Click(host, "DisplayInfoBtn");
            Assert.Equal(FVSOptions.ClickAction.CellData, FVSOptions.StandClickMode);
            Assert.Contains("information about that map point and stand will be displayed", said.Single());
            // With the CellData mode set, selecting the tool opens no window at all.
            Assert.Empty(Modal.Run(() => host.Click(tool)));
        }
    }
}
