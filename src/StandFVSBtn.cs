using System.Windows.Forms;
using ESRI.ArcGIS.Desktop.AddIns;

namespace ArcFuels
{
    /// <summary>
    /// ArcFuels Select Stand button.
    /// When clicked, this button opens the StandOptionsWin 
    /// form.
    /// </summary>
    internal class StandFVSBtn : ESRI.ArcGIS.Desktop.AddIns.Button
    {
        /// <summary>
        /// When clicked, this button opens the StandOptionsWin 
        /// form.
        /// </summary>
        protected override void OnClick()
        {
            // SetupForFVS must run before ShowDialog so the form opens in FVS mode; the dialog
            // stays modal until closed.
            StandOptionsWin frm = new StandOptionsWin();
            frm.SetupForFVS();
            frm.ShowDialog();
        }

    }
}
