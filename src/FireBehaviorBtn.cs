using ESRI.ArcGIS.Desktop.AddIns;

namespace ArcFuels
{
    /// <summary>
    /// ArcFuels Fire Behavior button. When clicked, this button shows the FireBehaviorWin form, from
    /// which the current cell's values go into the fire-behaviour workbook.
    /// </summary>
    internal class FireBehaviorBtn : ESRI.ArcGIS.Desktop.AddIns.Button
    {
        protected override void OnClick()
        {
            FireBehaviorWin frm = new FireBehaviorWin();
            frm.SetupForm();
            frm.ShowDialog();
        }
    }
}
