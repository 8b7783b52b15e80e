/*
 * Opens ImportSettingsWin as a modal dialog without any other setup.
 */
using ESRI.ArcGIS.Desktop.AddIns;

namespace ArcFuels
{
    internal class LegacyImportBtn : Button
    {
        protected override void OnClick()
        {
            ImportSettingsWin form = new ImportSettingsWin();
            form.ShowDialog();
        }
    }
}
