/*
 * A dialog that gathers the settings for building fuel model and canopy rasters by merging data:
 * an output folder, five raster names, unit choices, per-raster integer flags and a spatial
 * reference. Every control's change handler writes straight into the static RasterOptions or
 * LCPOptions, so those shared settings mirror the form and nothing is read back from the controls
 * later. SetupForm must run after construction, and because InitializeComponent has already wired
 * the handlers, the defaults it assigns also reach the shared settings. OK normalizes the folder
 * and validates, and only then calls RastersbyMergingAgent.MakeRasters, which gets no arguments
 * and so works from those settings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace ArcFuels
{
    class CreateMergeRastersWin : Form
    {
        /// <summary>
        /// Maps each spatial reference name shown in cboSpatialRef to its object; the selection
        /// handler looks up the combo's text here, so every item loaded into the combo needs a key
        /// of the same name.
        /// </summary>
        Dictionary<string, ESRI.ArcGIS.Geometry.ISpatialReference> mSpatialRefs;

        internal CreateMergeRastersWin()
        {
            InitializeComponent();
        }

        internal void SetupForm()
        {
            UIMode.StartDisplayMode();
            // Set defaults for the form
            if (!String.IsNullOrEmpty(AFProject.OutputFolder))
                txtFolder.Text = AFProject.OutputFolder + "rasters\\";
            // Each assignment fires the matching TextChanged handler, so
            // RasterOptions.FMRasterName becomes "FM" even if the user never edits the box; the
            // folder default above is set only when a project output folder exists.
            txtFM.Text = "FM";
            txtCC.Text = "CC";
            txtCH.Text = "CH";
            txtCBH.Text = "CBH";
            txtCBD.Text = "CBD";
            LCPUnits.SetupCHUnits(cboCHUnits);
            LCPUnits.SetupCBHUnits(cboCBHUnits);
            LCPUnits.SetupCBDUnits(cboCBDUnits);
            // The check boxes start from the stored RasterOptions flags, so they show whatever
            // those flags last held; assigning a box the value it already has fires no
            // CheckedChanged.
            chkIntCC.Checked = RasterOptions.bCCInteger;
            chkIntCH.Checked = RasterOptions.bCHInteger;
            chkIntCBH.Checked = RasterOptions.bCBHInteger;
            chkIntCBD.Checked = RasterOptions.bCBDInteger;
            // Created before the combo is filled so that any SelectedIndexChanged raised while
            // loading finds the dictionary.
            mSpatialRefs = new Dictionary<string, ESRI.ArcGIS.Geometry.ISpatialReference>();
            Utils.LoadSpatialReferences(cboSpatialRef, mSpatialRefs);
            // Reselects the current spatial reference by name; if that changes the selection,
            // cboSpatialRef_SelectedIndexChanged reassigns LCPOptions.SpatialRef from
            // mSpatialRefs.
            if (LCPOptions.SpatialRef != null)
            {
               cboSpatialRef.SelectedItem = LCPOptions.SpatialRef.Name;
            }
            UIMode.EndDisplayMode();
            return;
        }

        private void btnBrowseFolder_Click(object sender, EventArgs e)
        {
            // txtFolder is passed in so the chosen path can land in it, and any change to its text
            // reaches RasterOptions.RastersFolder through txtFolder_TextChanged.
            Utils.BrowseForFolder("Target Folder for Rasters", AFProject.OutputFolder, txtFolder);

        }

        private void txtFolder_TextChanged(object sender, EventArgs e)
        {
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

        private void cboCHUnits_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The stored value is the combo's index, not its text, so it depends on the item order
            // that LCPUnits.SetupCHUnits loads; the CBH and CBD handlers follow the same rule.
            RasterOptions.CHUnitsIndex = cboCHUnits.SelectedIndex;
        }

        private void cboCBHUnits_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            RasterOptions.CBHUnitsIndex = cboCBHUnits.SelectedIndex;
        }

        private void cboCBDUnits_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            RasterOptions.CBDUnitsIndex = cboCBDUnits.SelectedIndex;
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
        private void cboSpatialRef_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Empty text is skipped so a cleared selection does not lead to a dictionary lookup
            // that would throw KeyNotFoundException.
            if (cboSpatialRef.Text != "")
            {
                LCPOptions.SpatialRef = mSpatialRefs[cboSpatialRef.Text];
            }
        }


        // OK and Cancel button processing
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // Adds the trailing backslash that later folder-plus-name joins need, so out becomes
            // out\, and the assignment also fires txtFolder_TextChanged. An empty folder stays
            // empty so validation can report it.
            if (txtFolder.Text != "" && !txtFolder.Text.EndsWith("\\"))
            {
                txtFolder.Text = txtFolder.Text + "\\";
            }
            if (bValidInputs())
            {

                RastersbyMergingAgent mAgent = new RastersbyMergingAgent();
                mAgent.MakeRasters();
                this.Close();
            }
            else
            {
                // btnOK's DialogResult is OK, which would close the modal dialog after this
                // handler; resetting it to None keeps the form open so the user can correct the
                // inputs.
                this.DialogResult = DialogResult.None;
            }
        }
        private bool bValidInputs()
        {
            // trap blank and pre-existing filenames
            string Msg =    Utils.MissingDataMsg(txtFolder.Text, "Output Folder")
                        +  Utils.MissingDataMsg(txtFM.Text, "Fuel Model") +
                        Utils.MissingDataMsg(txtCC.Text, "Canopy Cover") +
                        Utils.MissingDataMsg(txtCH.Text, "Canopy Height") +
                        Utils.MissingDataMsg(txtCBH.Text, "Canopy Base Height") +
                        Utils.MissingDataMsg(txtCBD.Text, "Canopy Bulk Density");

            // File conflict checks run only once every box is filled, so none is made with a blank
            // folder or name. Each helper's text is appended, and an empty total means the inputs
            // pass.
            if (Msg == "")
            {
                Msg += Utils.FileConflictMsg(txtFolder.Text, txtFM.Text);
                Msg += Utils.FileConflictMsg(txtFolder.Text, txtCC.Text);
                Msg += Utils.FileConflictMsg(txtFolder.Text, txtCH.Text);
                Msg += Utils.FileConflictMsg(txtFolder.Text, txtCBH.Text);
                Msg += Utils.FileConflictMsg(txtFolder.Text, txtCBD.Text);
            }


            if (Msg == "")
                return true;
            else
            {
                MessageBox.Show("Unable to proceed:\n" + Msg);
                return false;
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancel = new System.Windows.Forms.Button();

            this.btnOK = new System.Windows.Forms.Button();
            this.lblCBD = new System.Windows.Forms.Label();
            this.txtCBD = new System.Windows.Forms.TextBox();
            this.lblCBH = new System.Windows.Forms.Label();
            this.txtCBH = new System.Windows.Forms.TextBox();
            this.lblCH = new System.Windows.Forms.Label();
            this.txtCH = new System.Windows.Forms.TextBox();
            this.lblCC = new System.Windows.Forms.Label();
            this.txtCC = new System.Windows.Forms.TextBox();
            this.lblFM = new System.Windows.Forms.Label();
            this.txtFM = new System.Windows.Forms.TextBox();
            this.lblFolder = new System.Windows.Forms.Label();
            this.txtFolder = new System.Windows.Forms.TextBox();
            this.btnBrowseFolder = new System.Windows.Forms.Button();
            this.cboCBDUnits = new System.Windows.Forms.ComboBox();
            this.cboCBHUnits = new System.Windows.Forms.ComboBox();
            this.cboCHUnits = new System.Windows.Forms.ComboBox();
            this.lblSpatRef = new System.Windows.Forms.Label();
            this.cboSpatialRef = new System.Windows.Forms.ComboBox();
            this.lblPercent = new System.Windows.Forms.Label();
            this.lblUnits = new System.Windows.Forms.Label();
            this.lblInteger = new System.Windows.Forms.Label();
            this.chkIntCH = new System.Windows.Forms.CheckBox();
            this.chkIntCC = new System.Windows.Forms.CheckBox();
            this.chkIntCBH = new System.Windows.Forms.CheckBox();
            this.chkIntCBD = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location =
                new System.Drawing.Point(232, 243);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(78, 23);
            this.btnCancel.TabIndex = 151;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location =
                new System.Drawing.Point(139, 243);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(78, 23);
            this.btnOK.TabIndex = 150;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);

            // lblCBD
            // 
            this.lblCBD.AutoSize = true;
            this.lblCBD.Location = new System.Drawing.Point(40, 165);
            this.lblCBD.Name = "lblCBD";
            this.lblCBD.Size = new System.Drawing.Size(139, 13);
            this.lblCBD.TabIndex = 148;
            this.lblCBD.Text = "Canopy Bulk Density Raster";
            // 
            // txtCBD
            // 
            this.txtCBD.Location = new System.Drawing.Point(185, 162);
            this.txtCBD.Name = "txtCBD";
            this.txtCBD.Size = new System.Drawing.Size(114, 20);
            this.txtCBD.TabIndex = 149;
            this.txtCBD.TextChanged += new System.EventHandler(this.txtCBD_TextChanged);
            // 
            // lblCBH
            // 
            this.lblCBH.AutoSize = true;
            this.lblCBH.Location = new System.Drawing.Point(40, 139);
            this.lblCBH.Name = "lblCBH";
            this.lblCBH.Size = new System.Drawing.Size(138, 13);
            this.lblCBH.TabIndex = 146;
            this.lblCBH.Text = "Canopy Base Height Raster";
            // 
            // txtCBH
            // 
            this.txtCBH.Location = new System.Drawing.Point(185, 136);
            this.txtCBH.Name = "txtCBH";
            this.txtCBH.Size = new System.Drawing.Size(114, 20);
            this.txtCBH.TabIndex = 147;
            this.txtCBH.TextChanged += new System.EventHandler(this.txtCBH_TextChanged);
            // 
            // lblCH
            // 
            this.lblCH.AutoSize = true;
            this.lblCH.Location = new System.Drawing.Point(40, 113);
            this.lblCH.Name = "lblCH";
            this.lblCH.Size = new System.Drawing.Size(111, 13);
            this.lblCH.TabIndex = 144;
            this.lblCH.Text = "Canopy Height Raster";
            // 
            // txtCH
            // 
            this.txtCH.Location = new System.Drawing.Point(185, 110);
            this.txtCH.Name = "txtCH";
            this.txtCH.Size = new System.Drawing.Size(114, 20);
            this.txtCH.TabIndex = 145;
            this.txtCH.TextChanged += new System.EventHandler(this.txtCH_TextChanged);
            // 
            // lblCC
            // 
            this.lblCC.AutoSize = true;
            this.lblCC.Location = new System.Drawing.Point(40, 87);
            this.lblCC.Name = "lblCC";
            this.lblCC.Size = new System.Drawing.Size(108, 13);
            this.lblCC.TabIndex = 142;
            this.lblCC.Text = "Canopy Cover Raster";
            // 
            // txtCC
            // 
            this.txtCC.Location = new System.Drawing.Point(185, 84);
            this.txtCC.Name = "txtCC";
            this.txtCC.Size = new System.Drawing.Size(114, 20);
            this.txtCC.TabIndex = 143;
            this.txtCC.TextChanged += new System.EventHandler(this.txtCC_TextChanged);
            // 
            // lblFM
            // 
            this.lblFM.AutoSize = true;
            this.lblFM.Location = new System.Drawing.Point(40, 61);
            this.lblFM.Name = "lblFM";
            this.lblFM.Size = new System.Drawing.Size(93, 13);
            this.lblFM.TabIndex = 140;
            this.lblFM.Text = "Fuel Model Raster";
            // 
            // txtFM
            // 
            this.txtFM.Location = new System.Drawing.Point(185, 58);
            this.txtFM.Name = "txtFM";
            this.txtFM.Size = new System.Drawing.Size(114, 20);
            this.txtFM.TabIndex = 141;
            this.txtFM.TextChanged += new System.EventHandler(this.txtFM_TextChanged);
            // 
            // lblFolder
            // 
            this.lblFolder.AutoSize = true;
            this.lblFolder.Location = new System.Drawing.Point(12, 19);
            this.lblFolder.Name = "lblFolder";
            this.lblFolder.Size = new System.Drawing.Size(36, 13);
            this.lblFolder.TabIndex = 137;
            this.lblFolder.Text = "Folder";
            // 
            // txtFolder
            // 
            this.txtFolder.Location = new System.Drawing.Point(54, 16);
            this.txtFolder.Name = "txtFolder";
            this.txtFolder.Size = new System.Drawing.Size(281, 20);
            this.txtFolder.TabIndex = 138;
            this.txtFolder.TextChanged += new System.EventHandler(this.txtFolder_TextChanged);
            // 
            // btnBrowseFolder
            // 
            this.btnBrowseFolder.Location = new System.Drawing.Point(341, 14);
            this.btnBrowseFolder.Name = "btnBrowseFolder";
            this.btnBrowseFolder.Size = new System.Drawing.Size(24, 23);
            this.btnBrowseFolder.TabIndex = 139;
            this.btnBrowseFolder.Text = "...";
            this.btnBrowseFolder.UseVisualStyleBackColor = true;
            this.btnBrowseFolder.Click += new System.EventHandler(this.btnBrowseFolder_Click);
            // 
            // cboCBDUnits
            // 
            this.cboCBDUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCBDUnits.FormattingEnabled = true;
            this.cboCBDUnits.Location = new System.Drawing.Point(305, 162);
            this.cboCBDUnits.Name = "cboCBDUnits";
            this.cboCBDUnits.Size = new System.Drawing.Size(97, 21);
            this.cboCBDUnits.TabIndex = 155;
            this.cboCBDUnits.SelectedIndexChanged += new System.EventHandler(this.cboCBDUnits_SelectedIndexChanged);
            // 
            // cboCBHUnits
            // 
            this.cboCBHUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCBHUnits.FormattingEnabled = true;
            this.cboCBHUnits.Location = new System.Drawing.Point(305, 136);
            this.cboCBHUnits.Name = "cboCBHUnits";
            this.cboCBHUnits.Size = new System.Drawing.Size(97, 21);
            this.cboCBHUnits.TabIndex = 154;
            this.cboCBHUnits.SelectedIndexChanged += new System.EventHandler(this.cboCBHUnits_SelectedIndexChanged);
            // 
            // cboCHUnits
            // 
            this.cboCHUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCHUnits.FormattingEnabled = true;
            this.cboCHUnits.Location = new System.Drawing.Point(305, 110);
            this.cboCHUnits.Name = "cboCHUnits";
            this.cboCHUnits.Size = new System.Drawing.Size(97, 21);
            this.cboCHUnits.TabIndex = 153;
            this.cboCHUnits.SelectedIndexChanged += new System.EventHandler(this.cboCHUnits_SelectedIndexChanged);
            // 
            // lblSpatRef
            // 
            this.lblSpatRef.AutoSize = true;
            this.lblSpatRef.Location = new System.Drawing.Point(12, 204);
            this.lblSpatRef.Name = "lblSpatRef";
            this.lblSpatRef.Size = new System.Drawing.Size(92, 13);
            this.lblSpatRef.TabIndex = 157;
            this.lblSpatRef.Text = "Spatial Reference";
            //
            // cboSpatialRef
            //
            this.cboSpatialRef.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSpatialRef.FormattingEnabled = true;
            this.cboSpatialRef.Location = new System.Drawing.Point(119, 201);
            this.cboSpatialRef.Name = "cboSpatialRef";
            this.cboSpatialRef.Size = new System.Drawing.Size(222, 21);
            this.cboSpatialRef.TabIndex = 156;
            this.cboSpatialRef.SelectedIndexChanged += new System.EventHandler(this.cboSpatialRef_SelectedIndexChanged);
            //
            // lblPercent
            //
            this.lblPercent.AutoSize = true;
            this.lblPercent.Location = new System.Drawing.Point(305, 87);
            this.lblPercent.Name = "lblPercent";
            this.lblPercent.Size = new System.Drawing.Size(44, 13);
            this.lblPercent.TabIndex = 158;
            this.lblPercent.Text = "Percent";
            //
            // lblUnits
            // 
            this.lblUnits.AutoSize = true;
            this.lblUnits.Location = new System.Drawing.Point(305, 46);
            this.lblUnits.Name = "lblUnits";
            this.lblUnits.Size = new System.Drawing.Size(64, 13);
            this.lblUnits.TabIndex = 159;
            this.lblUnits.Text = "Output units";
            // 
            // lblInteger
            // 
            this.lblInteger.AutoSize = true;
            this.lblInteger.Location = new System.Drawing.Point(396, 46);
            this.lblInteger.Name = "lblInteger";
            this.lblInteger.Size = new System.Drawing.Size(40, 13);
            this.lblInteger.TabIndex = 160;
            this.lblInteger.Text = "Integer";
            // 
            // chkIntCH
            // 
            this.chkIntCH.AutoSize = true;
            this.chkIntCH.Location = new System.Drawing.Point(408, 112);
            this.chkIntCH.Name = "chkIntCH";
            this.chkIntCH.Size = new System.Drawing.Size(15, 14);
            this.chkIntCH.TabIndex = 161;
            this.chkIntCH.UseVisualStyleBackColor = true;
            this.chkIntCH.CheckedChanged += new System.EventHandler(this.chkIntCH_CheckedChanged);
            // 
            // chkIntCC
            // 
            this.chkIntCC.AutoSize = true;
            this.chkIntCC.Checked = true;
            this.chkIntCC.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIntCC.Location = new System.Drawing.Point(408, 86);
            this.chkIntCC.Name = "chkIntCC";
            this.chkIntCC.Size = new System.Drawing.Size(15, 14);
            this.chkIntCC.TabIndex = 162;
            this.chkIntCC.UseVisualStyleBackColor = true;
            this.chkIntCC.CheckedChanged += new System.EventHandler(this.chkIntCC_CheckedChanged);
            // 
            // chkIntCBH
            // 
            this.chkIntCBH.AutoSize = true;
            this.chkIntCBH.Location = new System.Drawing.Point(408, 138);
            this.chkIntCBH.Name = "chkIntCBH";
            this.chkIntCBH.Size = new System.Drawing.Size(15, 14);
            this.chkIntCBH.TabIndex = 164;
            this.chkIntCBH.UseVisualStyleBackColor = true;
            this.chkIntCBH.CheckedChanged += new System.EventHandler(this.chkIntCBH_CheckedChanged);
            // 
            // chkIntCBD
            // 
            this.chkIntCBD.AutoSize = true;
            this.chkIntCBD.Location = new System.Drawing.Point(408, 165);
            this.chkIntCBD.Name = "chkIntCBD";
            this.chkIntCBD.Size = new System.Drawing.Size(15, 14);
            this.chkIntCBD.TabIndex = 163;
            this.chkIntCBD.UseVisualStyleBackColor = true;
            this.chkIntCBD.CheckedChanged += new System.EventHandler(this.chkIntCBD_CheckedChanged);
            // 
            // CreateMergeRastersWin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(445, 278);
            this.Controls.Add(this.txtFolder);
            this.Controls.Add(this.btnBrowseFolder);
            this.Controls.Add(this.lblFolder);
            this.Controls.Add(this.lblUnits);
            this.Controls.Add(this.lblInteger);
            this.Controls.Add(this.txtFM);
            this.Controls.Add(this.lblFM);
            this.Controls.Add(this.txtCC);
            this.Controls.Add(this.lblPercent);
            this.Controls.Add(this.chkIntCC);
            this.Controls.Add(this.lblCC);
            this.Controls.Add(this.txtCH);
            this.Controls.Add(this.cboCHUnits);
            this.Controls.Add(this.chkIntCH);

            this.Controls.Add(this.lblCH);
            this.Controls.Add(this.txtCBH);
            this.Controls.Add(this.cboCBHUnits);
            this.Controls.Add(this.chkIntCBH);
            this.Controls.Add(this.lblCBH);
            this.Controls.Add(this.txtCBD);
            this.Controls.Add(this.cboCBDUnits);
            this.Controls.Add(this.chkIntCBD);
            this.Controls.Add(this.lblCBD);
            this.Controls.Add(this.cboSpatialRef);
            this.Controls.Add(this.lblSpatRef);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);

            this.Name = "CreateMergeRastersWin";
            this.Text = "Create Rasters by Merging Data";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
   
            // Main buttons
        private Button btnCancel;
        private Button btnOK;

        // Form labels
        private Label lblFolder;
        private Label lblCC;

        // Form text and select controls
        private TextBox txtFolder;
        private Button btnBrowseFolder;
        private Label lblFM;
        private TextBox txtFM;
        private TextBox txtCC;
        private TextBox txtCH;
        private ComboBox cboCHUnits;
        private TextBox txtCBH;
        private TextBox txtCBD;
        private ComboBox cboCBHUnits;
        private ComboBox cboCBDUnits;

        private IContainer components = null;
        private Label lblSpatRef;
        private ComboBox cboSpatialRef;
        private Label lblPercent;

        private Label lblUnits;
        private Label lblInteger;
        private CheckBox chkIntCH;
        private CheckBox chkIntCC;
        private Label lblCH;
        private Label lblCBH;
        private CheckBox chkIntCBH;
        private CheckBox chkIntCBD;
        private Label lblCBD;
    }
}
