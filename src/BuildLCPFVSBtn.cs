/*
 * Add-in button that opens the LCP build window set up for FVS input, as a modal dialog.
 */
using ESRI.ArcGIS.Desktop.AddIns;

namespace ArcFuels
{
    class BuildLCPFVSBtn : Button
    {
        protected override void OnClick()
        {
            BuildLCPWin win = new BuildLCPWin();
            win.SetupForm_FVS();
            win.ShowDialog();
        }
    }
}
