using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ArcFuels.Tests
{
    public class JetTests : IDisposable
    {
        readonly string mDir = Path.Combine(Path.GetTempPath(), "afjet" + Guid.NewGuid().ToString("N"));
        public JetTests() { Directory.CreateDirectory(mDir); }
        public void Dispose() { Directory.Delete(mDir, true); }

        [Fact]
        public void LegacyImportSetsTheProjectPaths()
        {
            string db = Db.Make(Path.Combine(mDir, "ARCFUELS_Projects.mdb"),
                "CREATE TABLE GDB_Items (id INTEGER)",
                "CREATE TABLE Ridge (parameter TEXT, path TEXT)",
                "INSERT INTO Ridge VALUES ('fvspath', 'C:\\FVS\\FVSie.exe')",
                "INSERT INTO Ridge VALUES ('standdatatable', 'FVS_StandInit')",
                "INSERT INTO Ridge VALUES ('unknown', 'x')");
            var host = new ArcMapHost.Host(AppDomain.CurrentDomain.BaseDirectory, null, new string[0]);
            AFProject.AllSettings = new System.Collections.Generic.Dictionary<string, string>();
            object[] tables = null;
            HostTests.Click(host, "LegacyImportBtn", f =>
            {
                Modal.All(f).OfType<TextBox>().Single().Text = db;
                ComboBox cbo = Modal.All(f).OfType<ComboBox>().Single();
                tables = cbo.Items.Cast<object>().ToArray();
                cbo.SelectedItem = "Ridge";
                Modal.Click(f, "Import");
            });
            Assert.Equal(new object[] { "Ridge" }, tables);
            Assert.Equal("C:\\FVS\\FVSie.exe", AFProject.FVSPath);
            Assert.Equal("FVS_StandInit", AFProject.StandTable);
            Assert.Equal(2, AFProject.AllSettings.Count);
        }

        [Fact]
        public void AMissingDatabaseIsReported()
        {
            string missing = Path.Combine(mDir, "none.mdb");
            bool ok = true;
            var said = Modal.Run(() => ok = new DataServer().MakeConnection(missing, "Project Database"));
            Assert.False(ok);
            Assert.Equal("Project Database " + missing + " not found", said.Single());
        }
    }
}
