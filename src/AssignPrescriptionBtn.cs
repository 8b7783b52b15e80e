/*
 * Toolbar button that builds the prescription window, fills it through SetupForm, then shows it as
 * a modal dialog.
 */
using ESRI.ArcGIS.Desktop.AddIns;

namespace ArcFuels
{
    internal class AssignPrescriptionBtn : Button
    {
        protected override void OnClick()
        {
            AssignPrescriptionWin frm = new AssignPrescriptionWin();
            frm.SetupForm();
            frm.ShowDialog();
        }
    }
}
