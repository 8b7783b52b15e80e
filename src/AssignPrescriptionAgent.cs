using System.Windows.Forms;

namespace ArcFuels
{
    /// <summary>
    /// Assigns the chosen prescription (KCP file) to the stand under the last map click.
    /// </summary>
    class AssignPrescriptionAgent
    {
        internal void AssignPrescription()
        {
            string msg = FVSOptions.InvalidAssignDataMsg();
            if (msg != "")
            {
                MessageBox.Show("Unable to assign prescription:\n" + msg);
                return;
            }
            DataServer dataRx = new DataServer();
            if (dataRx.MakeConnection(AFProject.FVSInputDB) &&
                dataRx.ExecuteSQL(AssignPrescriptionForm.AssignRxSQL(CurrentCell.StandID)))
            {
                MessageBox.Show("Prescription " + FVSOptions.AssignKcpFile + " assigned to stand " + CurrentCell.StandID);
            }
        }
    }
}
