using ESRI.ArcGIS.Desktop.AddIns;

namespace ArcFuels
{
    /// <summary>
    /// ArcFuels landscape treatment analysis button: opens RunFVSWin with the inputs, options and
    /// treatment analysis tabs.
    /// </summary>
    public class TreatmentAnalysisBtn : ESRI.ArcGIS.Desktop.AddIns.Button
    {
        protected override void OnClick()
        {
            RunFVSWin frm = new RunFVSWin();
            frm.SetupForAnalysis();
            frm.ShowDialog();
        }
    }
}
