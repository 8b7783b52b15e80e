using ESRI.ArcGIS.Desktop.AddIns;

namespace ArcFuels
{
    /// <summary>
    /// ArcFuels landscape FVS button: opens RunFVSWin with the inputs and options tabs, whose
    /// buttons run FVS or PPE over the landscape's stands.
    /// </summary>
    public class RunFVSBtn : ESRI.ArcGIS.Desktop.AddIns.Button
    {
        protected override void OnClick()
        {
            RunFVSWin frm = new RunFVSWin();
            frm.SetupForFVS();
            frm.ShowDialog();
        }
    }
}
