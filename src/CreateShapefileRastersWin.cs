/*
 * Dialog that collects an output folder, five raster names, four integer flags and a spatial
 * reference for building rasters from shapefile data. Every edit handler writes its control's
 * value straight into the static RasterOptions or LCPOptions, so those hold the dialog's live
 * state. SetupForm must run before the dialog is shown, to fill in defaults and the spatial
 * reference map. OK validates the inputs and then runs RastersFromShapefileAgent.MakeRasters.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace ArcFuels
{
    partial class CreateShapefileRastersWin : System.Windows.Forms.Form
    {
        internal CreateShapefileRastersWin()
        {
            InitializeComponent();
        }

        // Reference to a collection of spatial reference options
        Dictionary<string, ISpatialReference> mSpatialRefs;

        /// <summary>
        /// The constructor has already wired the handlers, so each value set here also flows into
        /// RasterOptions or LCPOptions.
        /// </summary>
        internal void SetupForm()
        {
            UIMode.StartDisplayMode();

            // Set the default folder to "rasters"
            if (!string.IsNullOrEmpty(AFProject.OutputFolder))
            {
                // OutputFolder is joined directly to "rasters\", so it is expected to already end
                // with a backslash; an empty OutputFolder leaves the box and RastersFolder
                // untouched.
                this.txtFolder.Text = AFProject.OutputFolder + @"rasters\";
            }

            // default raster names are same as shapefile attribute field names
            this.txtFM.Text = "FM";
            this.txtCC.Text = "CC";
            this.txtCH.Text = "CH";
            this.txtCBH.Text = "CBH";
            this.txtCBD.Text = "CBD";

            // create the dictionary
            mSpatialRefs = new Dictionary<string, ISpatialReference>();

            // load the combo box
            Utils.LoadSpatialReferences(this.cboSpatialRef, mSpatialRefs);

            // User LCP settings settings
            if (LCPOptions.SpatialRef != null)
            {
                // The dictionary must be loaded before this line, because this selection raises
                // SelectedIndexChanged, which looks the name up in mSpatialRefs.
                this.cboSpatialRef.SelectedItem = LCPOptions.SpatialRef.Name;
            }
            chkIntCC.Checked = RasterOptions.bCCInteger;
            chkIntCH.Checked = RasterOptions.bCHInteger;
            chkIntCBH.Checked = RasterOptions.bCBHInteger;
            chkIntCBD.Checked = RasterOptions.bCBDInteger;

            UIMode.EndDisplayMode();
        }

        private void btnBrowseFolder_Click(object sender, System.EventArgs e)
        {
            Utils.BrowseForFolder("Target Folder for Rasters", AFProject.OutputFolder, txtFolder);
        }

        private void txtFolder_TextChanged(object sender, System.EventArgs e)
        {
            // The trailing backslash is added only in btnOK_Click; that reassignment raises this
            // handler again, so RastersFolder ends up with the path that ends in a backslash.
            RasterOptions.RastersFolder = txtFolder.Text;
        }

        private void txtFM_TextChanged(object sender, System.EventArgs e)
        {
            RasterOptions.FMRasterName = txtFM.Text;
        }

        private void txtCC_TextChanged(object sender, System.EventArgs e)
        {
            RasterOptions.CCRasterName = txtCC.Text;
        }

        private void txtCH_TextChanged(object sender, System.EventArgs e)
        {
            RasterOptions.CHRasterName = txtCH.Text;
        }

        private void txtCBH_TextChanged(object sender, System.EventArgs e)
        {
            RasterOptions.CBHRasterName = txtCBH.Text;
        }

        private void txtCBD_TextChanged(object sender, System.EventArgs e)
        {
            RasterOptions.CBDRasterName = txtCBD.Text;
        }

        private void chkIntCC_CheckedChanged(object sender, System.EventArgs e)
        {
            RasterOptions.bCCInteger = chkIntCC.Checked;
        }

        private void chkIntCH_CheckedChanged(object sender, System.EventArgs e)
        {
            RasterOptions.bCHInteger = chkIntCH.Checked;
        }

        private void chkIntCBH_CheckedChanged(object sender, System.EventArgs e)
        {
            RasterOptions.bCBHInteger = chkIntCBH.Checked;
        }

        private void chkIntCBD_CheckedChanged(object sender, System.EventArgs e)
        {
            RasterOptions.bCBDInteger = chkIntCBD.Checked;
        }

        private void cboSpatialRef_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (cboSpatialRef.Text != "")
            {
                // The combo's display text is used as the dictionary key, so the items and keys
                // loaded by LoadSpatialReferences must match; the empty check covers the state
                // before anything is selected.
                LCPOptions.SpatialRef = mSpatialRefs[cboSpatialRef.Text];
            }
        }

        /// <summary>
        /// btnOK carries DialogResult.OK, so a modal dialog would close on this click unless
        /// DialogResult is reset to None, as the invalid-input branch does.
        /// </summary>
        private void btnOK_Click(System.Object sender, System.EventArgs e)
        {
            // add "\" if needed
            if (txtFolder.Text != "" && !txtFolder.Text.EndsWith(@"\"))
            {
                txtFolder.Text = txtFolder.Text + @"\";
            }

            // Validation runs after the backslash is appended, so the conflict checks see the
            // final folder path.
            if (bValidInputs())
            {
                // initiate the agent
                RastersFromShapefileAgent agent = new RastersFromShapefileAgent();
                // The form closes only after MakeRasters returns.
                agent.MakeRasters();

                // close form
                this.Close();
            }
            else
            {
                this.DialogResult = DialogResult.None;
            }
        }

        // Check form data
        private bool bValidInputs()
        {
            string sMessage;

            // Test for missing data and file naming conflicts
            sMessage = Utils.MissingDataMsg(txtFolder.Text, "Output Folder")
                 + Utils.MissingDataMsg(txtFM.Text, "Fuel Model")
                 + Utils.MissingDataMsg(txtCC.Text, "Canopy Cover")
                 + Utils.MissingDataMsg(txtCH.Text, "Canopy Height")
                 + Utils.MissingDataMsg(txtCBH.Text, "Canopy Base Height")
                 + Utils.MissingDataMsg(txtCBD.Text, "Canopy Bulk Density");
            // Each helper returns message text, and an empty result means no problem. File
            // conflicts are checked only when no field is missing, so missing fields are reported
            // first.
            if (string.IsNullOrEmpty(sMessage))
            {
                sMessage = sMessage
                     + Utils.FileConflictMsg(txtFolder.Text, txtFM.Text)
                     + Utils.FileConflictMsg(txtFolder.Text, txtCC.Text)
                     + Utils.FileConflictMsg(txtFolder.Text, txtCH.Text)
                     + Utils.FileConflictMsg(txtFolder.Text, txtCBH.Text)
                     + Utils.FileConflictMsg(txtFolder.Text, txtCBD.Text);
            }

            if (string.IsNullOrEmpty(sMessage))
            {
                return true;
            }
            else
            {
                // All the collected messages are shown together; returning false makes btnOK_Click
                // keep the dialog open.
                MessageBox.Show("Unable to proceed:\n" + sMessage);
                return false;
            }
        }
	}
}
