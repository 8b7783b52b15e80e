/*
 * Add-in button that opens the LCP build window set up for shapefile input, as a modal dialog.
 */
using ESRI.ArcGIS.Desktop.AddIns;

namespace ArcFuels
{
    class BuildLCPShapefileBtn : Button
    {
        protected override void OnClick()
        {
            BuildLCPWin win = new BuildLCPWin();
            win.SetupForm_Shapefile();
            win.ShowDialog();
        }
    }
}
