/*
 * Add-in button that opens the value modification window, after its setup, as a modal dialog.
 */
using ESRI.ArcGIS.Desktop.AddIns;

namespace ArcFuels
{
    class ModifyValuesBtn : ESRI.ArcGIS.Desktop.AddIns.Button
    {
        protected override void OnClick()
        {
            ModifyValuesWin frm = new ModifyValuesWin();
            frm.SetupForm();
            frm.ShowDialog();
        }
    }
}
