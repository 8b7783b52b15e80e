using System.Windows.Forms;
using ESRI.ArcGIS.Desktop.AddIns;

namespace ArcFuels
{
    /// <summary>
    /// ArcFuels Analyze Stand button. 
    /// When clicked, this button opens the StandOptionsWin 
    /// form.
    /// </summary>
    public class StandAnalysisBtn : ESRI.ArcGIS.Desktop.AddIns.Button
    {
        /// <summary>
        /// When clicked, this button opens the StandOptionsWin 
        /// form.
        /// </summary>
        protected override void OnClick()
        {
            // SetupForAnalysis must run before ShowDialog so the form opens in analysis mode; the
            // dialog stays modal until closed.
            StandOptionsWin frm = new StandOptionsWin();
            frm.SetupForAnalysis();
            frm.ShowDialog();
        }
    }
}
