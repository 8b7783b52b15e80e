using System.Windows.Forms;
using ESRI.ArcGIS.Desktop.AddIns;

namespace ArcFuels
{
    /// <summary>
    /// ArcFuels View FVS button.
    /// When clicked, this button shows the ViewFVSFilesWin 
    /// form.
    /// </summary>
    internal class ViewFVSFilesBtn : ESRI.ArcGIS.Desktop.AddIns.Button
    {
        /// <summary>
        /// When clicked, this button opens the ViewFVSFilesWin 
        /// form.
        /// </summary>
        protected override void OnClick()
        {
            // SetupForm fills the window before ShowDialog opens it; the dialog stays modal until
            // the user closes it.
            ViewFVSFilesWin frm = new ViewFVSFilesWin();
            frm.SetupForm();
            frm.ShowDialog();
        }
    }
}
