/*
 * Dialog that collects an output folder, five raster names, four integer flags and a spatial
 * reference, then builds the rasters. Each change handler writes its control's value straight into
 * the shared RasterOptions or LCPOptions statics, so those statics always mirror the form, even
 * after Cancel. SetupForm must run once after construction to fill in the defaults. On OK the
 * folder gets a trailing backslash, the inputs are checked, and a RastersFromRastersAgent is run.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Geometry;

namespace ArcFuels
{
    partial class CreateRasterRastersWin : Form
    {
        /// <summary>
        /// Maps each name shown in cboSpatialRef to its spatial reference. It is filled in
        /// SetupForm and used by the combo handler to turn the selected text back into an object,
        /// so it stays null until SetupForm runs.
        /// </summary>
        private Dictionary<string, ISpatialReference> mSpatialRefs;

        internal CreateRasterRastersWin()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Run this after setting the form's Owner property.
        /// </summary>
        internal void SetupForm()
        {
            // No handler in this class checks any mode. Each assignment below that changes a
            // control still fires its handler and writes to RasterOptions or LCPOptions.
            UIMode.StartDisplayMode();

            // Default to the Rasters folder in the output folder.
            if (!String.IsNullOrEmpty(AFProject.OutputFolder))
            {
                // Plain concatenation, so OutputFolder needs a trailing separator: "D:\Work\"
                // gives "D:\Work\rasters\".
                txtFolder.Text = AFProject.OutputFolder + "rasters\\";
            }

            // Default raster names.
            txtFM.Text  = "FM";
            // These fixed names overwrite the names held in RasterOptions each time the form is
            // set up, while the integer flags below are read back from RasterOptions.
            txtCC.Text  = "CC";
            txtCH.Text  = "CH";
            txtCBH.Text = "CBH";
            txtCBD.Text = "CBD";

            // Spatial references.
            mSpatialRefs = new Dictionary<string, ISpatialReference>();
            // The combo handler looks up the selected text in mSpatialRefs, so every name this
            // call lists must also be a key there.
            Utils.LoadSpatialReferences(cboSpatialRef, mSpatialRefs);
            if (LCPOptions.SpatialRef != null)
            {
                // Changing the selection fires cboSpatialRef_SelectedIndexChanged, which stores
                // the matching reference back into LCPOptions.SpatialRef.
                cboSpatialRef.SelectedItem = LCPOptions.SpatialRef.Name;
            }

            // A box whose state actually changes fires its CheckedChanged handler, which writes
            // the same value back to RasterOptions.
            chkIntCC.Checked = RasterOptions.bCCInteger;
            chkIntCH.Checked = RasterOptions.bCHInteger;
            chkIntCBH.Checked = RasterOptions.bCBHInteger;
            chkIntCBD.Checked = RasterOptions.bCBDInteger;

            UIMode.EndDisplayMode();
        }

        /// <summary>
        /// txtFolder is passed in, so any text the browser puts there reaches
        /// RasterOptions.RastersFolder through txtFolder_TextChanged.
        /// </summary>
        private void btnBrowseFolder_Click(object sender, EventArgs e)
        {
            // Start the Browse for Folder dialog in the Output Folder.
            Utils.BrowseForFolder("Target Folder for Rasters", AFProject.OutputFolder, txtFolder);
        }

        private void txtFolder_TextChanged(object sender, EventArgs e)
        {
            // Runs on every keystroke. Cancelling the dialog does not undo values already written
            // here or in the other handlers.
            RasterOptions.RastersFolder = txtFolder.Text;
        }

        private void txtFM_TextChanged(object sender, EventArgs e)
        {
            RasterOptions.FMRasterName = txtFM.Text;
        }

        private void txtCC_TextChanged(object sender, EventArgs e)
        {
            RasterOptions.CCRasterName = txtCC.Text;
        }

        private void txtCH_TextChanged(object sender, EventArgs e)
        {
            RasterOptions.CHRasterName = txtCH.Text;
        }

        private void txtCBH_TextChanged(object sender, EventArgs e)
        {
            RasterOptions.CBHRasterName = txtCBH.Text;
        }

        private void txtCBD_TextChanged(object sender, EventArgs e)
        {
            RasterOptions.CBDRasterName = txtCBD.Text;
        }

        /// <summary>
        /// SetupForm checks each box from RasterOptions, and toggling a box updates its flag.
        /// </summary>
        private void chkIntCC_CheckedChanged(object sender, EventArgs e)
        {
            RasterOptions.bCCInteger = chkIntCC.Checked;
        }

        private void chkIntCH_CheckedChanged(object sender, EventArgs e)
        {
            RasterOptions.bCHInteger = chkIntCH.Checked;
        }

        private void chkIntCBH_CheckedChanged(object sender, EventArgs e)
        {
            RasterOptions.bCBHInteger = chkIntCBH.Checked;
        }

        private void chkIntCBD_CheckedChanged(object sender, EventArgs e)
        {
            RasterOptions.bCBDInteger = chkIntCBD.Checked;
        }

        private void cboSpatialRef_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With the DropDownList style, Text is empty when nothing is selected, and the check
            // skips the lookup then. A non-empty name missing from mSpatialRefs would throw
            // KeyNotFoundException.
            if (cboSpatialRef.Text != "")
            {
                LCPOptions.SpatialRef = mSpatialRefs[cboSpatialRef.Text];
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // "D:\out" becomes "D:\out\". Setting Text also fires txtFolder_TextChanged, so
            // RasterOptions.RastersFolder has the separator before the agent runs. An empty folder
            // is left empty so validation can report it.
            if (txtFolder.Text != "" && !txtFolder.Text.EndsWith("\\"))
            {
                txtFolder.Text = txtFolder.Text + "\\";
            }

            if (bValidInputs())
            {
                // The agent gets no arguments; everything the dialog gathered is already in
                // RasterOptions and LCPOptions.
                RastersFromRastersAgent agent = new RastersFromRastersAgent();
                agent.MakeRasters();
                this.Close();
            }
            else
            {
                // btnOK has DialogResult.OK from the designer, which would close the form; setting
                // None keeps it open for corrections.
                this.DialogResult = DialogResult.None;
            }
        }

        /// <summary>
        /// Runs in two stages. Missing-value messages for all six fields are joined first.
        /// File-conflict checks run only when nothing is missing, so a blank folder or name never
        /// reaches FileConflictMsg. Any non-empty text is shown and yields false.
        /// </summary>
        private bool bValidInputs()
        {
            // Missing Data.
            String sMissingMsg =
                Utils.MissingDataMsg(txtFolder.Text, "Output Folder") +
                Utils.MissingDataMsg(txtFM.Text,     "Fuel Model") +
                Utils.MissingDataMsg(txtCC.Text,     "Canopy Cover") +
                Utils.MissingDataMsg(txtCH.Text,     "Canopy Height") +
                Utils.MissingDataMsg(txtCBH.Text,    "Canopy Base Height") +
                Utils.MissingDataMsg(txtCBD.Text,    "Canopy Bulk Density");

            // Missing and conflicting raster names.
            if (sMissingMsg == "")
            {
                sMissingMsg +=
                    Utils.FileConflictMsg(txtFolder.Text, txtFM.Text) +
                    Utils.FileConflictMsg(txtFolder.Text, txtCC.Text) +
                    Utils.FileConflictMsg(txtFolder.Text, txtCH.Text) +
                    Utils.FileConflictMsg(txtFolder.Text, txtCBH.Text) +
                    Utils.FileConflictMsg(txtFolder.Text, txtCBD.Text);
            }

            if (sMissingMsg == "")
            {
                return true;
            }
            else
            {
                MessageBox.Show("Unable to proceed:\n" + sMissingMsg);
                return false;
            }
        }
        
    } // Class CreateRasterRastersWin
} // Namespace ArcFuels
