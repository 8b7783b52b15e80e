/*
 * Add-in button that opens the LCP build window set up for merging, as a modal dialog.
 */
using ESRI.ArcGIS.Desktop.AddIns;

namespace ArcFuels
{
    class BuildLCPMergeBtn : ESRI.ArcGIS.Desktop.AddIns.Button
    {
        protected override void OnClick()
        {
            BuildLCPWin win = new BuildLCPWin();
            win.SetupForm_Merge();
            win.ShowDialog();
        }
    }
}
