/*
 * Dialog that gathers an output folder, five raster names and a spatial reference for building
 * rasters from FVS data. SetupForm must run before the dialog is shown: it pre-fills the controls
 * from AFProject and LCPOptions and loads the spatial-reference list. Each edit is written at once
 * into the static RasterOptions and LCPOptions holders. When OK is pressed, RastersFromFVSAgent
 * reads those holders rather than taking arguments from the form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ESRI.ArcGIS.Geometry;

namespace ArcFuels
{
    internal partial class CreateFVSRastersWin : Form
    {
        /// <summary>
        /// Maps each combo entry's display name to its spatial reference object; filled in
        /// SetupForm and looked up on each selection change.
        /// </summary>
        private Dictionary<string, ISpatialReference> mSpatialRefs;

        internal CreateFVSRastersWin()
        {
            InitializeComponent();
        }

        internal void SetupForm()
        {
            UIMode.StartDisplayMode();
            if (!string.IsNullOrEmpty(AFProject.OutputFolder))
            {
                // The project folder is joined directly with the subfolder name, e.g. "C:\\proj\\"
                // becomes "C:\\proj\\rasters\\".
                txtFolder.Text = AFProject.OutputFolder + "rasters\\";
            }
            // Assigning text that differs from the current value raises the TextChanged handlers,
            // which copies these defaults into RasterOptions.
            txtFM.Text = AFProject.FMField;
            txtCC.Text = AFProject.CCField;
            txtCH.Text = AFProject.CHField;
            txtCBH.Text = AFProject.CBHField;
            txtCBD.Text = AFProject.CBDField;

            mSpatialRefs = new Dictionary<string, ISpatialReference>();
            Utils.LoadSpatialReferences(cboSpatialRef, mSpatialRefs);
            if (LCPOptions.SpatialRef != null)
                cboSpatialRef.SelectedItem = LCPOptions.SpatialRef.Name;
            UIMode.EndDisplayMode();
        }

        private void btnBrowseFolder_Click(object sender, EventArgs e)
        {
            Utils.BrowseForFolder("Target Folder for Rasters", AFProject.OutputFolder, txtFolder);
        }

        private void txtFolder_TextChanged(object sender, EventArgs e)
        {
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

        private void cboSpatialRef_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An empty selection is skipped; the dictionary indexer would throw for a name it does
            // not hold.
            if (cboSpatialRef.Text != "")
                LCPOptions.SpatialRef = mSpatialRefs[cboSpatialRef.Text];
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The trailing backslash is added before validation so the conflict checks and the
            // agent see a complete folder path. The assignment also fires txtFolder_TextChanged,
            // which updates RastersFolder.
            if (txtFolder.Text != "" && !txtFolder.Text.EndsWith("\\"))
                txtFolder.Text = txtFolder.Text + "\\";
            if (bValidInputs())
            {
                RastersFromFVSAgent theAgent = new RastersFromFVSAgent();
                theAgent.MakeRasters();
                Close();
            }
            else
            {
                // btnOK carries DialogResult.OK, so this reset keeps the dialog open after failed
                // validation and lets the user correct the inputs.
                this.DialogResult = DialogResult.None;
            }
        }

        private bool bValidInputs()
        {
            string msg = Utils.MissingDataMsg(txtFolder.Text, "Output Folder")
                       + Utils.MissingDataMsg(txtFM.Text, "Fuel Model")
                       + Utils.MissingDataMsg(txtCC.Text, "Canopy Cover")
                       + Utils.MissingDataMsg(txtCH.Text, "Canopy Height")
                       + Utils.MissingDataMsg(txtCBH.Text, "Canopy Base Height")
                       + Utils.MissingDataMsg(txtCBD.Text, "Canopy Bulk Density");
            if (msg == "")
            {
                // The file-conflict checks run only when every field is filled, so they never
                // receive an empty folder or name.
                msg = msg + Utils.FileConflictMsg(txtFolder.Text, txtFM.Text)
                          + Utils.FileConflictMsg(txtFolder.Text, txtCC.Text)
                          + Utils.FileConflictMsg(txtFolder.Text, txtCH.Text)
                          + Utils.FileConflictMsg(txtFolder.Text, txtCBH.Text)
                          + Utils.FileConflictMsg(txtFolder.Text, txtCBD.Text);
            }
            if (msg == "")
            {
                return true;
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Unable to proceed:\n" + msg);
                return false;
            }
        }
    }
}
