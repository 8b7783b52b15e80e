/*
 * Presents three ways to write one chosen KCP file into a stand-table field: clicking stands with
 * a map tool, updating the stands already selected, or thresholding a TOM raster. Each input's
 * change handler copies its value straight into the shared FVSOptions settings, so those settings
 * change with every edit. SetupForm must be called before use to fill the subforms and the raster
 * list. Every assign path first checks FVSOptions.InvalidAssignDataMsg and stops with a message
 * box if it returns any text.
 */
using System;
using System.Windows.Forms;
using ESRI.ArcGIS.Framework;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.DataSourcesRaster;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geoprocessor;

namespace ArcFuels {
    internal partial class AssignPrescriptionForm : UserControl {
        #region Constructors

        internal AssignPrescriptionForm() {
            InitializeComponent();
        }

        #endregion Constructors

        #region Initialize Components

        /// <summary>
        /// Programmatic changes here are bracketed by StartDisplayMode and EndDisplayMode; the
        /// layer handler writes FVSOptions.TOMRaster only when UIMode.bUserMode is set.
        /// </summary>
        internal void SetupForm() {
            UIMode.StartDisplayMode();
            standRxForm1.SetupForm();
            standRxForm2.SetupForm();
            tomRxForm1.SetupForm();
            Utils.LoadRasterLayerNames(cboTOMLayer);
            cboTOMLayer.SelectedItem = FVSOptions.TOMRaster;
            UIMode.EndDisplayMode();
        }

        #endregion Initialize Components

        #region UI Event Handlers

        /// <summary>
        /// Re-runs SetupForm on the subform of the page being shown, so each page is refreshed
        /// whenever it is selected.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender,System.EventArgs e) {
            UIMode.StartDisplayMode();
            if (tabControl1.SelectedTab == tabStand) {
                standRxForm1.SetupForm();
            } else if (tabControl1.SelectedTab == tabSelected) {
                standRxForm2.SetupForm();
            } else if (tabControl1.SelectedTab == tabTOM) {
                tomRxForm1.SetupForm();
            }
            UIMode.EndDisplayMode();
        }

        /// <summary>
        /// Assigns nothing itself; it only sets the stand click mode so later clicks with the stand
        /// tool do the assignment.
        /// </summary>
        private void btnStandTool_Click(object sender,EventArgs e) {
            string msg = FVSOptions.InvalidAssignDataMsg();
            if (msg == "") {
                FVSOptions.StandClickMode = FVSOptions.ClickAction.Assign;
            } else {
                MessageBox.Show("Unable to proceed:\n" + msg);
            }
        }

        /// <summary>
        /// Updates one stand per SQL statement against the FVS input database. With zero stands
        /// selected, the loop is skipped and the result reads 0 out of 0.
        /// </summary>
        private void btnAssignSelected_Click(object sender, EventArgs e) {
            string msg = FVSOptions.InvalidAssignDataMsg();
            if (msg != "") {
                MessageBox.Show("Unable to assign prescription:\n" + msg);
                return;
            }
            StandsDataServer server = new StandsDataServer();
            server.bAssignSelected = true;
            int nSelected = server.SelectStandsToProcess();
            ProgressMeter progress = new ProgressMeter();
            progress.Initialize("Assign Prescription",nSelected);
            progress.Message = "Assigning";

            DataServer dataRx = new DataServer();
            if (dataRx.MakeConnection(AFProject.FVSInputDB)) {
                int nAssigned = 0;
                for (int i = 0; i <= nSelected - 1; i++) {
                    server.SelectStand(i);
                    if (dataRx.ExecuteSQL(AssignRxSQL(server.SelectedStandID))) nAssigned++;
                    // DoEvents lets the progress dialog handle a Cancel click; cancelling breaks
                    // after the current stand's update, so that stand is already counted.
                    Application.DoEvents();
                    if (progress.bCancel) break;
                    progress.Message = "Assigned " + nAssigned;
                    progress.PerformStep();
                }
                progress.Close();
                MessageBox.Show("Total prescriptions assigned: " + nAssigned +
                      " out of " + nSelected + " selected");
            }
        }

        /// <summary>
        /// Sets the stand table's prescription field to the chosen KCP file for one stand.
        /// </summary>
        internal static string AssignRxSQL(string standID) {
            // Both the KCP file name and the stand ID pass through SqlQuote, so a quote inside
            // either cannot end the SQL string literal.
            return "UPDATE " + AFProject.StandTable + " SET " +
                FVSOptions.AssignRxField + " = '" + SqlQuote(FVSOptions.AssignKcpFile) + "' WHERE " +
                AFProject.StandIDField + " = '" + SqlQuote(standID) + "'";
        }

        /// <summary>
        /// Doubles each single quote, so a'b becomes a''b; null stays null, and concatenating null
        /// adds nothing to the statement.
        /// </summary>
        private static string SqlQuote(string value) {
            return value == null ? null : value.Replace("'", "''");
        }

        private void cboTOMLayer_SelectedIndexChanged(object sender,EventArgs e) {
            if (UIMode.bUserMode) {
                FVSOptions.TOMRaster = cboTOMLayer.Text;
            }
            // An empty layer name clears both compare paths, which through their own handlers also
            // clears the matching FVSOptions paths.
            if (cboTOMLayer.Text == "") {
                txtCompareTxt.Text = "";
                txtCompareAsc.Text = "";
            } else {
                // Drops the first three characters of the layer name, so a layer "tomA" gives
                // "CmpA.txt" and "CmpA.asc"; a name under three characters gives "Cmp.txt".
                txtCompareTxt.Text = AFProject.OutputFolder + "Cmp" + 
                    cboTOMLayer.Text.Substring(Math.Min(3, cboTOMLayer.Text.Length)) + ".txt";
                txtCompareAsc.Text = AFProject.OutputFolder + "Cmp" +
                    cboTOMLayer.Text.Substring(Math.Min(3, cboTOMLayer.Text.Length)) + ".asc";
            }
        }

        private void txtThreshold_TextChanged(object sender,EventArgs e) {
            FVSOptions.TOMThreshold = txtThreshold.Text;
        }

        private void chkCompare_CheckedChanged(object sender,EventArgs e) {
            FVSOptions.bTOMSummary = chkCompare.Checked;
        }

        private void txtCompareTxt_TextChanged(object sender, EventArgs e) {
            FVSOptions.TOMSummaryPath = txtCompareTxt.Text;
        }

        private void btnBrowseCompareTxt_Click(object sender,EventArgs e) {
            Utils.BrowseForOutputFile("Text summary file",
                @"Text files (*.txt)|*.txt|All files (*.*)|*.*",
                AFProject.OutputFolder,"txt",txtCompareTxt);
        }

        private void txtCompareAsc_TextChanged(object sender, EventArgs e) {
            FVSOptions.TOMAsciiPath = txtCompareAsc.Text;
        }

        private void btnBrowseCompareAsc_Click(object sender,EventArgs e) {
            Utils.BrowseForOutputFile("ASCII file",
                @"ASCII files (*.asc)|*.asc",
                AFProject.OutputFolder, "asc", txtCompareAsc);
        }

        private void btnAssignTOM_Click(object sender, EventArgs e) {
            if (bValidInputs()) {
                TOM TOMModel = new TOM();
                TOMModel.AssignPrescription();
            }
        }

        /// <summary>
        /// Collects every problem into one message before showing it, so the user sees all errors
        /// at once rather than one per click.
        /// </summary>
        private bool bValidInputs() {
            string msg = "";
            msg += FVSOptions.InvalidAssignDataMsg();
            msg += Utils.MissingDataMsg(cboTOMLayer.Text,"TOM Raster");
            string nonNum = Utils.NonNumericMsg(txtThreshold.Text,"Threshold");
            if (nonNum == "") {
                // The threshold is a percent and must lie from 0 to 100 inclusive; for example,
                // 101 or -1 adds the invalid-threshold line.
                if (int.Parse(txtThreshold.Text) < 0 ||
                    int.Parse(txtThreshold.Text) > 100) {
                    msg += "Invalid threshold value\n";
                }
            } else {
                msg += nonNum;
            }
            msg += RasterMask.Error;
            // The two output files are checked only when comparison is turned on; otherwise their
            // paths may be empty or invalid.
            if (chkCompare.Checked) {
                msg += Utils.InvalidOutputFileMsg(txtCompareTxt.Text,"Text Summary File");
                msg += Utils.InvalidOutputFileMsg(txtCompareAsc.Text,"ASCII file");
            }
            if (msg != "") {
                MessageBox.Show("Unable to assign prescription:\n" + msg);
                return false;
            } else {
                return true;
            }
        }

        #endregion UI Event Handlers

    } // End of class
}
