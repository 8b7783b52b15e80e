/*
 * Opens ProjectSettingsWin modally, calling its SetupForm before ShowDialog.
 */
using ESRI.ArcGIS.Desktop.AddIns;

namespace ArcFuels
{
    internal class ProjectSettingsBtn : Button
    {
        protected override void OnClick()
        {
            ProjectSettingsWin form = new ProjectSettingsWin();
            form.SetupForm();
            form.ShowDialog();
        }
    }
}
