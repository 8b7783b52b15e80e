/*
 * Add-in button that opens the LCP build window set up for raster input, as a modal dialog.
 */
using ESRI.ArcGIS.Desktop.AddIns;

namespace ArcFuels
{
    class BuildLCPRastersBtn : ESRI.ArcGIS.Desktop.AddIns.Button
    {
        protected override void OnClick()
        {
            BuildLCPWin win = new BuildLCPWin();
            win.SetupForm_Rasters();
            win.ShowDialog();
        }
    }
}
