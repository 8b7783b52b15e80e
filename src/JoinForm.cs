/*
 * A user control that picks an FVS output .mdb, a table in it, and optionally a year and scenario,
 * then asks JoinAgent to join or remove joins. Each change feeds the next step: editing the path
 * reloads the table list, choosing a table reloads the year and scenario lists, and each selection
 * is written straight into FVSOptions. The Year and Scenario combos are hidden when the table has
 * no values for them, and validation then ignores them.
 */
using System;
using System.Windows.Forms;

namespace ArcFuels
{
    internal partial class JoinForm : UserControl
    {
        internal JoinForm()
        {
            InitializeComponent();
        }
        internal void SetupForm()
        {
            // Assigning a different value raises TextChanged, so this reloads the table list the
            // same way typing does.
            txtFVSOutputDB.Text = FVSOptions.JoinDB;
        }

        private void btnBrowseFVSDB_Click(object sender, EventArgs e)
        {
            Utils.BrowseForFile("FVS Output Database", "FVS output database (*.mdb)|*.mdb", AFProject.OutputFolder, txtFVSOutputDB);
        }
        private void txtFVSOutputDB_TextChanged(object sender, EventArgs e)
        {
            // This runs on every edit, so a partly typed path is stored and checked as well.
            FVSOptions.JoinDB = txtFVSOutputDB.Text;
            UIMode.StartDisplayMode();
            GetOutputTables();
            UIMode.EndDisplayMode();
        }
        private void txtFVSOutputDB_DoubleClick(object sender, EventArgs e)
        {
            Utils.OpenIfFound(AFProject.AccessPath, FVSOptions.JoinDB);
        }
        private void GetOutputTables()
        {
            // An empty message means the path passed the file check.
            string msg = Utils.InvalidFileMsg(txtFVSOutputDB.Text, "");
            if (msg == "")
            {
                DataServer ds = new DataServer();
                ds.LoadTables(txtFVSOutputDB.Text, cboFVSTable);
                // If FVS_Compute is in the list, selecting it raises SelectedIndexChanged, which
                // loads its years and scenarios.
                cboFVSTable.SelectedItem = "FVS_Compute";
                
            }
            else 
            {
                // Clearing the list keeps a table from an earlier file from staying selectable.
                cboFVSTable.Items.Clear();
            }
        }

        private void cboFVSTable_SelectedIndexChanged(object sender, EventArgs e)
        {
            FVSOptions.JoinTable = cboFVSTable.Text;
            UIMode.StartDisplayMode();
            LoadYearsAndScenarios();
            UIMode.EndDisplayMode();
        }
        private void LoadYearsAndScenarios()
        {
            // The path is checked again because a table change can arrive independently of a path
            // edit.
            if (Utils.InvalidFileMsg(txtFVSOutputDB.Text, "") == "")
            {
                LoadYears();
                LoadScenarios();
            }
        }
        private void LoadYears()
        {
            Utils.LoadUniqueValues(txtFVSOutputDB.Text, cboFVSTable.Text, "Year", cboYear);
            if (cboYear.Items.Count > 0)
            {
                lblYear.Visible = true;
                cboYear.Visible = true;
                // With exactly one year, it is selected automatically, and its change handler
                // stores it in FVSOptions.JoinYear.
                if (cboYear.Items.Count == 1) { cboYear.SelectedIndex = 0; }
            }
            else
            {
                lblYear.Visible = false;
                cboYear.Visible = false;
                // The year is cleared so a value from an earlier table is not kept.
                FVSOptions.JoinYear = "";
            }
        }
       
        private void LoadScenarios()
        {
            // This follows the same show, auto-select or hide-and-clear pattern as LoadYears,
            // using the SCENARIO column.
            Utils.LoadUniqueValues(txtFVSOutputDB.Text, cboFVSTable.Text, "SCENARIO", cboScenario);
            if (cboScenario.Items.Count > 0)
            {
                lblScenario.Visible = true;
                cboScenario.Visible = true;
                if (cboScenario.Items.Count == 1)
                {
                    cboScenario.SelectedIndex = 0;
                }
            }
            else
            {
                lblScenario.Visible = false;
                cboScenario.Visible = false;
                FVSOptions.JoinScenario = "";
            }
        }

        private void cboYear_SelectedIndexChanged(object sender, EventArgs e)
        {
            FVSOptions.JoinYear = cboYear.Text;
        }

        private void cboScenario_SelectedIndexChanged(object sender, EventArgs e)
        {
            FVSOptions.JoinScenario = cboScenario.Text;
        }

        private void btnJoin_Click(object sender, EventArgs e)
        {
            if (bValidInputs())
            {
                JoinAgent.JoinFVSOutputs();
            }

        }
        private bool bValidInputs()
        {
            // Messages from each check are appended. For example, with a table chosen and a blank
            // visible Year, only the Year message remains, and the join is refused.
            string msg = Utils.MissingDataMsg(cboFVSTable.Text, "Table");
            if (cboYear.Visible) 
            {
                msg += Utils.MissingDataMsg(cboYear.Text, "Year");
            }
            if (cboScenario.Visible)
            {
                msg += Utils.MissingDataMsg(cboScenario.Text, "Scenario");
            }
            if (msg == "") 
            { 
                return true; 
            }
            else
            {
                MessageBox.Show("Unable to Join:\n" + msg);
                return false;
            }
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            JoinAgent.RemoveJoins();
            // The message is shown whatever RemoveJoins did.
            MessageBox.Show("Join has been removed");
        }
    }
}
