using System;
using System.IO;
using System.Linq;
using ArcMapHost;
using Xunit;

namespace ArcFuels.Tests
{
    public class HostTests : IDisposable
    {
        readonly string mDir = Path.Combine(Path.GetTempPath(), "afhost" + Guid.NewGuid().ToString("N"));
        public HostTests() { Directory.CreateDirectory(mDir); }
        public void Dispose() { Directory.Delete(mDir, true); }

        static Host Start(string doc)
        {
            AFProject.AllSettings = new System.Collections.Generic.Dictionary<string, string>();
            return new Host(AppDomain.CurrentDomain.BaseDirectory, doc, new string[0]);
        }

        internal static System.Collections.Generic.List<string> Click(Host host, string cls, params Action<System.Windows.Forms.Form>[] answers)
        {
            Command c = host.Toolbar.First(x => x.ClassName == "ArcFuels." + cls);
            return Modal.Run(() => host.Click(c), answers);
        }

        [Fact]
        public void SettingsRoundTripThroughTheFileAndTheDocument()
        {
            string doc = Path.Combine(mDir, "my.mxd"), file = Path.Combine(mDir, "settings.txt"), copy = Path.Combine(mDir, "copy.txt");
            File.WriteAllLines(file, new[] { @"FVSPath: C:\FVS\fvsie.exe", "OutputFolder: /data/out/", "no separator here" });
            Host host = Start(doc);
            Click(host, "ImportSettingsBtn", Modal.FileName(file));
            Assert.Equal(@"C:\FVS\fvsie.exe", AFProject.FVSPath);
            Click(host, "ExportSettingsBtn", Modal.FileName(copy));
            Assert.Equal(new[] { @"FVSPath: C:\FVS\fvsie.exe", "OutputFolder: /data/out/" }, File.ReadAllLines(copy).OrderBy(l => l));
            host.Save();

            Start(doc);
            Assert.Equal(@"C:\FVS\fvsie.exe", AFProject.FVSPath);
            Assert.Equal(2, AFProject.AllSettings.Count);
        }

        [Fact]
        public void DisplayInfoSetsTheClickModeAndSaysSo()
        {
            Host host = Start(null);
            FVSOptions.StandClickMode = FVSOptions.ClickAction.None;
            var said = Click(host, "DisplayInfoBtn");
            Assert.Equal(FVSOptions.ClickAction.CellData, FVSOptions.StandClickMode);
            Assert.Contains("information about that map point and stand will be displayed", said.Single());
        }
    }
}
