using System.Windows.Forms;
using ESRI.ArcGIS.Desktop.AddIns;

namespace ArcFuels
{
    /// <summary>
    /// ArcFuels Compare button.
    /// When clicked, this button opens the StandOptionsWin 
    /// form
    /// </summary>
    public class CompareBtn : ESRI.ArcGIS.Desktop.AddIns.Button
    {
        /// <summary>
        /// When clicked, this button opens the StandOptionsWin 
        /// form.
        /// </summary>
        protected override void OnClick()
        {
            // SetupForComparison must run before ShowDialog so the form opens for comparison; the
            // dialog stays modal until closed.
            StandOptionsWin frm = new StandOptionsWin();
            frm.SetupForComparison();
            frm.ShowDialog();
        }
    }
}
