/*
 * Edits the settings for FVS runs: SetupForm copies AFProject and FVSOptions values into the
 * controls, and each event handler writes a user's edit back to one of those two stores. Loading
 * is bracketed by UIMode display mode, so handlers that test UIMode.bUserMode neither write
 * project values nor open dialogs while the controls are being filled. Handlers without that test
 * run during loading too. The output check boxes are linked: graphs, open spreadsheet and insect
 * risk each force the spreadsheet on, clearing the spreadsheet clears graphs and open spreadsheet,
 * and Nexus and spreadsheet turn each other off.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace ArcFuels
{
    internal partial class StandFVSForm : UserControl
    {
        internal StandFVSForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs after SetupForm so the saved values cannot undo the forced spreadsheet outputs.
        /// Checking chkSpreadsheet here also clears chkNexus through its handler, and hiding
        /// pnlNexus keeps it from being turned back on.
        /// </summary>
        internal void SetupFormForAnalysis()
        {
            SetupForm();
            chkSpreadsheet.Checked = true;
            chkSpreadsheet.Enabled = false;
            chkGraphs.Checked = true;
            chkGraphs.Enabled = false;
            chkOpenSpreadsheet.Checked = true;
            chkOpenSpreadsheet.Enabled = false;
            pnlNexus.Visible = false;
        }

        /// <summary>
        /// The output boxes are set in the order SVS, spreadsheet, graphs, open, Nexus, and their
        /// linking handlers fire as each one is set. For example, saved bNexus true with
        /// bFVStoExcel true ends with the spreadsheet, graphs and open spreadsheet all cleared,
        /// because Nexus is set last.
        /// </summary>
        internal void SetupForm()
        {
            UIMode.StartDisplayMode();
            txtFVSPath.Text = AFProject.FVSPath;
            txtSVSPath.Text = AFProject.SVSPath;

            txtCycles.Text = FVSOptions.Cycles;
            txtCycleLength.Text = FVSOptions.CycleLength;
            LoadFuelModelSets();
            chkTreeLists.Checked = FVSOptions.bTreeLists;
            txtTreeListYear.Text = FVSOptions.TreeListYear;
            chkCutLists.Checked = FVSOptions.bCutLists;
            chkPause.Checked = FVSOptions.bPauseStand;
            // The override check boxes are set after this call, so the stored flags are their
            // final values.
            LoadFMOverrides();
            chkOverridePretreatFM.Checked = FVSOptions.bOverrideFMpre;
            chkOverridePostCutFM.Checked = FVSOptions.bOverrideFMcut;
            chkOverridePostFireFM.Checked = FVSOptions.bOverrideFMfire;

            txtOutputFolder.Text = AFProject.OutputFolder;
            chkSVS.Checked = FVSOptions.bFVStoSVS;
            chkSpreadsheet.Checked = FVSOptions.bFVStoExcel;
            chkGraphs.Checked = FVSOptions.bFVStoGraphs;
            chkOpenSpreadsheet.Checked = FVSOptions.bShowExcel;
            chkNexus.Checked = FVSOptions.bNexus;

            chkInsectRisks.Checked = FVSOptions.bInsectRisks;

            UIMode.EndDisplayMode();
        }

        /// <summary>
        /// The list position, not the label, is what AFProject.FVSFuelModelSet stores. A stored "1"
        /// selects "40", and cboFMSet_SelectedIndexChanged writes the index back, so reordering the
        /// items would change the meaning of saved values. A stored value that is not an integer
        /// makes int.Parse throw.
        /// </summary>
        private void LoadFuelModelSets()
        {
            cboFMSet.Items.Clear();
            cboFMSet.Items.Add("13"); // don't change order of these items
            cboFMSet.Items.Add("40");
            cboFMSet.Items.Add("53");
            cboFMSet.SelectedIndex = int.Parse(AFProject.FVSFuelModelSet);
        }

        /// <summary>
        /// Fills each combo with the stand table's field names from the FVS input database. The
        /// saved field is selected only if it is among them; otherwise the selection stays as
        /// LoadFields left it.
        /// </summary>
        private void LoadFMOverrides()
        {
            DataServer ds = new DataServer();
            ds.LoadFields(AFProject.StandTable, AFProject.FVSInputDB, cboFMPreTreat);
            if (cboFMPreTreat.Items.Contains(AFProject.PreTreatFMField))
                cboFMPreTreat.SelectedItem = AFProject.PreTreatFMField;
            ds.LoadFields(AFProject.StandTable, AFProject.FVSInputDB, cboFMPostCut);
            if (cboFMPostCut.Items.Contains(AFProject.PostCutFMField))
                cboFMPostCut.SelectedItem = AFProject.PostCutFMField;
            ds.LoadFields(AFProject.StandTable, AFProject.FVSInputDB, cboFMPostFire);
            if (cboFMPostFire.Items.Contains(AFProject.PostFireFMField))
                cboFMPostFire.SelectedItem = AFProject.PostFireFMField;
        }
        #region UI events

        private void txtFVSPath_TextChanged(object sender, EventArgs e)
        {
            if (UIMode.bUserMode)
                AFProject.FVSPath = txtFVSPath.Text;
        }

        private void btnBrowseFVSPath_Click(object sender, EventArgs e)
        {
            // The FVS browse starts at the current FVS path, while the SVS and output browses
            // start in the ArcFuels folder.
            Utils.BrowseForFile("FVS", "FVS (*.exe)|*.exe", AFProject.FVSPath, txtFVSPath);
        }

        private void txtSVSPath_TextChanged(object sender, EventArgs e)
        {
            if (UIMode.bUserMode)
                AFProject.SVSPath = txtSVSPath.Text;
        }

        private void btnBrowseSVSPath_Click(object sender, EventArgs e)
        {
            Utils.BrowseForFile("SVS", "SVS (*.exe)|*.exe", AFProject.ArcFuelsFolder, txtSVSPath);
        }

        /// <summary>
        /// Not guarded by bUserMode, so it also runs when SetupForm loads the text. The value is
        /// stored as raw text with no check that it is numeric.
        /// </summary>
        private void txtCycles_TextChanged(object sender, EventArgs e)
        {
            FVSOptions.Cycles = txtCycles.Text;
        }

        private void txtCycleLength_TextChanged(object sender, EventArgs e)
        {
            FVSOptions.CycleLength = txtCycleLength.Text;
        }

        private void cboFMSet_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the position as a string, the same form LoadFuelModelSets parses.
            if (UIMode.bUserMode)
                AFProject.FVSFuelModelSet = cboFMSet.SelectedIndex.ToString();
        }

        private void chkTreeLists_CheckedChanged(object sender, EventArgs e)
        {
            FVSOptions.bTreeLists = chkTreeLists.Checked;
        }

        private void txtTreeListYear_TextChanged(object sender, EventArgs e)
        {
            FVSOptions.TreeListYear = txtTreeListYear.Text;
        }

        private void chkCutLists_CheckedChanged(object sender, EventArgs e)
        {
            FVSOptions.bCutLists = chkCutLists.Checked;
        }

        private void chkPause_CheckedChanged(object sender, EventArgs e)
        {
            FVSOptions.bPauseStand = chkPause.Checked;
        }

        private void chkOverridePretreatFM_CheckedChanged(object sender, EventArgs e)
        {
            FVSOptions.bOverrideFMpre = chkOverridePretreatFM.Checked;
        }

        /// <summary>
        /// Choosing a field also ticks the matching override box, and that box's handler then sets
        /// FVSOptions.bOverrideFMpre. Nothing is ticked during loading because of the user-mode
        /// guard.
        /// </summary>
        private void cboFMPreTreat_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (UIMode.bUserMode)
            {
                AFProject.PreTreatFMField = cboFMPreTreat.Text;
                chkOverridePretreatFM.Checked = true;
            }
        }

        private void chkOverridePostCutFM_CheckedChanged(object sender, EventArgs e)
        {
            FVSOptions.bOverrideFMcut = chkOverridePostCutFM.Checked;
        }

        private void cboFMPostCut_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (UIMode.bUserMode)
            {
                AFProject.PostCutFMField = cboFMPostCut.Text;
                chkOverridePostCutFM.Checked = true;
            }
        }

        private void chkOverridePostFireFM_CheckedChanged(object sender, EventArgs e)
        {
            FVSOptions.bOverrideFMfire = chkOverridePostFireFM.Checked;
        }

        private void cboFMPostFire_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (UIMode.bUserMode)
            {
                AFProject.PostFireFMField = cboFMPostFire.Text;
                chkOverridePostFireFM.Checked = true;
            }
        }

        private void txtOutputFolder_TextChanged(object sender, EventArgs e)
        {
            if (UIMode.bUserMode)
                AFProject.OutputFolder = txtOutputFolder.Text;
        }

        private void btnBrowseOutputFolder_Click(object sender, EventArgs e)
        {
            Utils.BrowseForFolder("Output Folder", AFProject.ArcFuelsFolder, txtOutputFolder);
        }

        private void chkSVS_CheckedChanged(object sender, EventArgs e)
        {
            FVSOptions.bFVStoSVS = chkSVS.Checked;
        }

        /// <summary>
        /// Unchecking the spreadsheet clears graphs and open spreadsheet. Their handlers see an
        /// unchecked box and do not re-check the spreadsheet, so the chain stops.
        /// </summary>
        private void chkSpreadsheet_CheckedChanged(object sender, EventArgs e)
        {
            FVSOptions.bFVStoExcel = chkSpreadsheet.Checked;
            if (chkSpreadsheet.Checked)
            {
                chkNexus.Checked = false;
            }
            else
            {
                chkGraphs.Checked = false;
                FVSOptions.bFVStoGraphs = false;
                chkOpenSpreadsheet.Checked = false;
                FVSOptions.bShowExcel = false;
            }
        }

        /// <summary>
        /// Graphs need the spreadsheet, so checking this box forces the spreadsheet on. Because
        /// chkSpreadsheet's handler then clears chkNexus, checking graphs also turns Nexus off.
        /// </summary>
        private void chkGraphs_CheckedChanged(object sender, EventArgs e)
        {
            FVSOptions.bFVStoGraphs = chkGraphs.Checked;
            if (chkGraphs.Checked)
            {
                chkSpreadsheet.Checked = true;
                FVSOptions.bFVStoExcel = true;
            }
        }

        /// <summary>
        /// Same rule as graphs: opening the spreadsheet requires generating it.
        /// </summary>
        private void chkOpenSpreadsheet_CheckedChanged(object sender, EventArgs e)
        {
            FVSOptions.bShowExcel = chkOpenSpreadsheet.Checked;
            if (chkOpenSpreadsheet.Checked)
            {
                chkSpreadsheet.Checked = true;
                FVSOptions.bFVStoExcel = true;
            }
        }

        private void chkFuelsReport_Click()
        {
        }

        /// <summary>
        /// Checking Nexus unchecks the spreadsheet, and the spreadsheet handler then also clears
        /// graphs and open spreadsheet.
        /// </summary>
        private void chkNexus_CheckedChanged(object sender, EventArgs e)
        {
            FVSOptions.bNexus = chkNexus.Checked;
            // The dialog is guarded by bUserMode, so a saved bNexus of true does not open it while
            // SetupForm is loading values.
            if (chkNexus.Checked)
            {
                chkSpreadsheet.Checked = false;
                if (UIMode.bUserMode)
                {
                    NexusPrepWin f = new NexusPrepWin();
                    f.SetupForm();
                    f.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Opens the defaults dialog whether or not chkNexus is checked.
        /// </summary>
        private void btnNexus_Click(object sender, EventArgs e)
        {
            NexusPrepWin f = new NexusPrepWin();
            f.SetupForm();
            f.ShowDialog();
        }

        /// <summary>
        /// The designer hides this box, but the handler still runs when SetupForm loads a saved
        /// bInsectRisks of true, forcing the spreadsheet on.
        /// </summary>
        private void chkInsectRisks_CheckedChanged(object sender, EventArgs e)
        {
            FVSOptions.bInsectRisks = chkInsectRisks.Checked;
            if (chkInsectRisks.Checked)
            {
                chkSpreadsheet.Checked = true;
                FVSOptions.bFVStoExcel = true;
            }
        }
        #endregion
    }
}
