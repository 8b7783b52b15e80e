using ESRI.ArcGIS.Desktop.AddIns;

namespace ArcFuels
{
    internal class JoinBtn : Button
    {
        protected override void OnClick()
        {
            JoinWin frm = new JoinWin();
            frm.SetupForm();
            frm.ShowDialog();
        }
    }
}
