/*
 * Wraps AssignPrescriptionForm in a dialog, and passes SetupForm through to it so the tabs are
 * loaded before the window is shown.
 */
using System.Windows.Forms;

namespace ArcFuels
{
    /// <summary>
    /// Hosts the prescription assignment tabs (selected stands, clearing, TOM raster).
    /// </summary>
    internal class AssignPrescriptionWin : Form
    {
        private AssignPrescriptionForm assignPrescriptionForm1;

        internal AssignPrescriptionWin()
        {
            assignPrescriptionForm1 = new AssignPrescriptionForm();
            assignPrescriptionForm1.Dock = DockStyle.Fill;
            // The window takes the control's designed size, and Fill docking then keeps the
            // control matched to the window.
            ClientSize = assignPrescriptionForm1.Size;
            Controls.Add(assignPrescriptionForm1);
            Text = "Assign Prescriptions";
        }

        internal void SetupForm()
        {
            assignPrescriptionForm1.SetupForm();
        }
    }
}
