/*
 * These tests check that ArcFuelsExtension carries AFProject.AllSettings through its saved state.
 * AddIn.Saved captures what the extension writes; the static is then changed, and OnLoad is called
 * with that data. A null value and an empty string stay distinct, and a null dictionary comes back
 * as null, not as an empty one.
 */
using System.Collections.Generic;
using Xunit;

namespace ArcFuels.Tests
{
    [Collection("AFProject")]
    public class SettingsTests
    {
        [Fact]
        public void ExtensionSavesAndLoadsTheSettings()
        {
            ArcFuelsExtension ext = new ArcFuelsExtension();
            AFProject.AllSettings = new Dictionary<string, string> { { "FVSPath", @"C:\FVS\fvsie.exe" }, { "Empty", null }, { "Blank", "" } };
            var saved = AddIn.Saved(ext);
            // Clearing the dictionary first proves that the loaded values come from the saved
            // data.
            AFProject.AllSettings = null;
            AddIn.Call(ext, "OnLoad", saved);
            Assert.Equal(3, AFProject.AllSettings.Count);
            Assert.Equal(@"C:\FVS\fvsie.exe", AFProject.FVSPath);
            Assert.Null(AFProject.AllSettings["Empty"]);
            Assert.Equal("", AFProject.AllSettings["Blank"]);
        }

        [Fact]
        public void NoSettingsComeBackAsNone()
        {
            ArcFuelsExtension ext = new ArcFuelsExtension();
            AFProject.AllSettings = null;
            var saved = AddIn.Saved(ext);
            AFProject.AllSettings = new Dictionary<string, string>();
            AddIn.Call(ext, "OnLoad", saved);
            Assert.Null(AFProject.AllSettings);
        }
    }
}
