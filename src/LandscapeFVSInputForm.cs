using System;
using System.Windows.Forms;
using System.Collections.Generic;

namespace ArcFuels
{
    internal partial class LandscapeFVSInputForm : System.Windows.Forms.UserControl
    {
        internal LandscapeFVSInputForm()
        {
            this.InitializeComponent();

            //create tool tips to use when mouse hovers
            ToolTip toolTip = new ToolTip();
            toolTip.SetToolTip(this.lblRxFields, "Field(s) in Stand Table containing names of kcp files");
            toolTip.SetToolTip(this.lstRxFields, "Field(s) in Stand Table containing names of kcp files");
        }

        /// <summary>
        /// Loads FVSPath and ArcFuels FVS-related options on the form
        /// </summary>
        internal void SetupForm()
        {
            // Display mode keeps the TextChanged handlers below from writing the loaded values
            // back into AFProject and FVSOptions while the form fills itself. Setting the input DB
            // text still reloads the table lists.
            UIMode.StartDisplayMode();

            //fill in FVSmodel path
            this.txtFVSPath.Text = AFProject.FVSPath;
            this.txtPPEPath.Text = AFProject.PPEPath;
            
            ////////////////////////////////////////////
            //ArcFuels FVS-Related Options
            ////////////////////////////////////////////
            //fill in FVS Input database 
            this.txtFVSInputDB.Text = AFProject.FVSInputDB;

            //fill in options for stands to run
            if (FVSOptions.StandsToRun == FVSOptions.RunStands.All)
                this.optAll.Checked = true;
            else if (FVSOptions.StandsToRun == FVSOptions.RunStands.Selected)
                this.optSelected.Checked = true;
            else if (FVSOptions.StandsToRun == FVSOptions.RunStands.Treated)
                this.optTreated.Checked = true;
            else
                this.optSingle.Checked = true;
            // Filling this box in display mode does not force the Single option, because
            // txtSingleStand_TextChanged only acts in user mode.
            this.txtSingleStand.Text = FVSOptions.SingleStand;
            this.chkMax.Checked = FVSOptions.bMaxStands;
            // While display mode is on, txtStandCount_TextChanged does not run its parse. A stored
            // MaxStands of 0 is shown as "0" without changing chkMax.
            this.txtStandCount.Text = FVSOptions.MaxStands.ToString();

            //get kcp files that are part of project
            LoadSelectedKcpFiles();

            //get prescription fields that are part of this project
            LoadSelectedKcpFields();

            UIMode.EndDisplayMode();
        }

        #region FVS and PPE Locations

        private void txtFVSPath_TextChanged(object sender, EventArgs e)
        {
            // Only user edits are stored. The text set by SetupForm does not write back.
            if (UIMode.bUserMode)
            {
                //make sure UIMode is not in effect, which occurs when form loads

                AFProject.FVSPath = this.txtFVSPath.Text;
            }
        }

        private void btnBrowseFVSPath_Click(object sender, EventArgs e)
        {
            Utils.BrowseForFile("FVS", "FVS (*.exe)|*.exe", AFProject.FVSPath, this.txtFVSPath);
        }

        private void txtPPEPath_TextChanged(object sender, EventArgs e)
        {
            if (UIMode.bUserMode)
            {
                //make sure UIMode is not in effect, which occurs when form loads

                AFProject.PPEPath = this.txtPPEPath.Text;
            }
        }

        private void btnBrowsePPEPath_Click(object sender, EventArgs e)
        {
            Utils.BrowseForFile("PPE", "PPE (*.exe)|*.exe", AFProject.PPEPath, this.txtPPEPath);
        }
        #endregion

        #region FVS DB, Tables, and Fields

        /// <summary>
        /// The database path is stored only for user edits, but the reload below always runs.
        /// </summary>
        private void txtFVSInputDB_TextChanged(object sender, EventArgs e)
        {
            //update FVS Input database path if necessary
            if (UIMode.bUserMode)
            {
                //make sure UIMode is not in effect, which occurs when form loads

                AFProject.FVSInputDB = this.txtFVSInputDB.Text;
            }

            //if changed need to refresh the tables 
                UIMode.StartDisplayMode();

                // This reload runs in both modes, so the table lists follow the database path
                // whether it was typed by the user or loaded by SetupForm. Display mode is turned
                // on around it because restoring a selection fires the table combo handlers.
                // Without it, they would write the combo text back into AFProject.StandTable and
                // TreeTable while the lists are being rebuilt.
                LoadDBTables();

                UIMode.EndDisplayMode();
        }

        private void txtFVSInputDB_DoubleClick(object sender, EventArgs e)
        {
            Utils.OpenIfFound(AFProject.AccessPath, AFProject.FVSInputDB);
        }

        private void btnBrowseFVSInputDB_Click(object sender, EventArgs e)
        {
            Utils.BrowseForFile("FVS Input DB", "FVS Input DB (*.mdb)|*.mdb", AFProject.ArcFuelsFolder, this.txtFVSInputDB);
        }

        private void LoadDBTables()
        {
            DataServer ds = new DataServer();

            //load tables into Stand ID combo box
            ds.LoadTables(AFProject.FVSInputDB, this.cboStandTable);
            // The saved table is restored only if the new database has it. Otherwise the combo is
            // left with no selection and AFProject.StandTable keeps its old value. Setting
            // SelectedItem fires cboStandTable_SelectedIndexChanged, which in turn loads the ID
            // fields.
            if (this.cboStandTable.Items.Contains(AFProject.StandTable))
            {
                this.cboStandTable.SelectedItem = AFProject.StandTable;
            }

            //load tables into Tree List ID combo box
            ds.LoadTables(AFProject.FVSInputDB, this.cboTreeTable);
            if (this.cboTreeTable.Items.Contains(AFProject.TreeTable))
            {
                this.cboTreeTable.SelectedItem = AFProject.TreeTable;
            }
        }

        private void cboStandTable_SelectedIndexChanged(object sender, EventArgs e)
        {
            //update selected stand table if necessary
            if (UIMode.bUserMode)
            {
                // Only a user selection is stored. During reloads, AFProject keeps the previous
                // table name even when the new database lacks it.
                AFProject.StandTable = this.cboStandTable.Text;
            }

            // Fields are reloaded in both modes, so the ID field list always matches the table
            // shown, including during SetupForm.
            DataServer ds = new DataServer();

            //load fields into Stand ID combo box using selected stand table
            ds.LoadFields(this.cboStandTable.Text, AFProject.FVSInputDB, this.cboStandIDField);
            
            //get field that user has selected
            if (this.cboStandIDField.Items.Contains(AFProject.StandIDField))
            {
                this.cboStandIDField.SelectedItem = AFProject.StandIDField;
            }
        }

        private void cboStandIDField_SelectedIndexChanged(object sender, EventArgs e)
        {
            //update stand ID field if necessary
            if (UIMode.bUserMode)
            {
                AFProject.StandIDField = this.cboStandIDField.Text;
            }
        }

        private void cboTreeTable_SelectedIndexChanged(object sender, EventArgs e)
        {
            //update selected tree table if necessary
            if (UIMode.bUserMode)
            {
                AFProject.TreeTable = this.cboTreeTable.Text;
            }

            DataServer ds = new DataServer();

            //load fields into Tree List ID combo box usinf selected tree table
            ds.LoadFields(this.cboTreeTable.Text, AFProject.FVSInputDB, this.cboTreeIDField);
            // As with the stand table, the saved ID field is restored only when the selected tree
            // table contains it.
            if (this.cboTreeIDField.Items.Contains(AFProject.TreeListIDField))
            {
                this.cboTreeIDField.SelectedItem = AFProject.TreeListIDField;
            }
        }

        private void cboTreeListIDField_SelectedIndexChanged(object sender, EventArgs e)
        {
            //update tree list ID field if necessary
            if (UIMode.bUserMode)
            {
                AFProject.TreeListIDField = this.cboTreeIDField.Text;
            }
        }
        #endregion

        #region Stand Options

        /// <summary>
        /// Depending on user choice, sets the option to run all stands
        /// </summary>
        private void optAll_CheckedChanged(object sender, EventArgs e)
        {
            //if checked, set stands to run to all
            if (this.optAll.Checked)
            {
                // CheckedChanged also fires on the radio button being unchecked. Only the button
                // that became checked writes StandsToRun, so exactly one value is stored per
                // switch.
                FVSOptions.StandsToRun = FVSOptions.RunStands.All;
            }
        }

        /// <summary>
        /// Depending on user choice, sets the option to run stands selected in ArcMap
        /// </summary>
        private void optSelected_CheckedChanged(object sender, EventArgs e)
        {
            //if checked, set stands to run to selected
            if (this.optSelected.Checked)
            {
                FVSOptions.StandsToRun = FVSOptions.RunStands.Selected;
            }
        }

        /// <summary>
        /// Depending on user choice, sets the option to run all stands that have 
        ///  a prescription specified in the Stand Table
        /// </summary>
        private void optTreated_CheckedChanged(object sender, EventArgs e)
        {
            //if checked, set stands to run to treated
            if (this.optTreated.Checked)
            {
                FVSOptions.StandsToRun = FVSOptions.RunStands.Treated;
            }
        }

        /// <summary>
        /// Sets the option to run a single stand (this method must be used because
        ///  we don't run stands for Treated or Single options at DB level and my need
        ///  to .kcp to run stand desired)
        /// </summary>
        private void optSingle_CheckedChanged(object sender, EventArgs e)
        {
            //if checked, set stands to run to single
            if (this.optSingle.Checked)
            {
                // This runs in both modes. When SetupForm checks this button, it rewrites the same
                // value it read.
                FVSOptions.StandsToRun = FVSOptions.RunStands.Single;
            }
        }

        /// <summary>
        /// Depending on user input, updates the stand ID to run if that option
        ///  has been selected.
        /// </summary>
        private void txtSingleStand_TextChanged(object sender, EventArgs e)
        {
            //update single stand to run if necessary
            if (UIMode.bUserMode)
            {
                FVSOptions.SingleStand = this.txtSingleStand.Text;
                // Typing a stand ID also switches the choice to Single. This fires
                // optSingle_CheckedChanged, so StandsToRun becomes Single even when the text is
                // cleared.
                this.optSingle.Checked = true;
            }
        }

        private void chkMax_CheckedChanged(object sender, EventArgs e)
        {
            // This is not gated by UIMode. During SetupForm it writes back the same value it was
            // loaded from.
            FVSOptions.bMaxStands = this.chkMax.Checked;
        }

        /// <summary>
        /// Depending on user input, sets the number of stands to run in FVS if
        ///  this option is selected.
        /// </summary>
        private void txtStandCount_TextChanged(object sender, EventArgs e)
        {
            //update max stand count to run
            if (UIMode.bUserMode)
            {
                int iMaxStands;
                // Empty, non-numeric, zero, negative or out-of-range text fails this test. That
                // stores 0 and unchecks the limit. For example, "25" gives MaxStands 25 with
                // chkMax checked, and "abc" or "0" gives 0 with chkMax unchecked.
                if (int.TryParse(this.txtStandCount.Text, out iMaxStands) && iMaxStands > 0)
                {
                    FVSOptions.MaxStands = Convert.ToInt32(this.txtStandCount.Text);
                    // Checking the box here fires chkMax_CheckedChanged, which copies the state
                    // into FVSOptions.bMaxStands.
                    this.chkMax.Checked = true;
                }
                else
                {
                    FVSOptions.MaxStands = 0;
                    this.chkMax.Checked = false;
                }
            }
        }

        #endregion

        #region KCP Files and Fields

        private void btnChangeFiles_Click(object sender, EventArgs e)
        {
            //Create the SelectKcpFiles form to allow the user to select kcp files
            SelectKcpFiles frmSelectKcpFiles = new SelectKcpFiles();
            frmSelectKcpFiles.SetupForm();

            DialogResult result;
            result = frmSelectKcpFiles.ShowDialog();
            // On Cancel the list is not refreshed, so it keeps showing the files loaded before the
            // dialog opened.
            if (result == DialogResult.OK)
            {
                //trap the user hitting okay, and get the files selected
                LoadSelectedKcpFiles();
            }
        }

        private void lstRxFiles_DblClick(object sender, EventArgs e)
        {
            // The index test skips the call when nothing is selected. The path is a plain string
            // join, so KcpFolder must already end with a path separator.
            if (this.lstRxFiles.SelectedIndex > -1) Utils.OpenIfFound(AFProject.NotepadPath, AFProject.KcpFolder + this.lstRxFiles.Text);
        }

        private void btnChangeFields_Click(object sender, EventArgs e)
        {
            //Create the SelectRxFields form to allow the user to select kcp fields
            SelectRxFields frmSelectRxFields = new SelectRxFields();
            frmSelectRxFields.SetupForm();

            DialogResult result;
            result = frmSelectRxFields.ShowDialog();
            // On Cancel the fields list keeps its previous contents.
            if (result == DialogResult.OK)
            {
                //trap the user hitting okay, and get the fields selected
                LoadSelectedKcpFields();
            }
        }

        /// <summary>
        /// Load kcp filenames to list box
        /// </summary>
        private void LoadSelectedKcpFiles()
        {
            //recall the selected kcp files from AFProject object and populate list box
            lstRxFiles.Items.Clear();
            // The list is cleared first so that reloading after the dialog closes does not
            // duplicate entries.
            foreach (string kcp in AFProject.KcpList)
            {
                this.lstRxFiles.Items.Add(kcp);
            }
        }

        /// <summary>
        /// Load rx fields to list box
        /// </summary>
        private void LoadSelectedKcpFields()
        {
            //recall the selected fields from FVSOptions object and populate list box
            lstRxFields.Items.Clear();
            // Items are shown in the order FVSOptions.RxFieldList holds them. An empty list leaves
            // the box empty.
            foreach (string field in FVSOptions.RxFieldList)
            {
                this.lstRxFields.Items.Add(field);
            }
        }

        #endregion
    }
}
