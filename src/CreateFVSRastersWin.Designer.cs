namespace ArcFuels
{
    partial class CreateFVSRastersWin
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblFolder = new System.Windows.Forms.Label();
            this.txtFolder = new System.Windows.Forms.TextBox();
            this.btnBrowseFolder = new System.Windows.Forms.Button();
            this.lblFM = new System.Windows.Forms.Label();
            this.txtFM = new System.Windows.Forms.TextBox();
            this.lblCC = new System.Windows.Forms.Label();
            this.txtCC = new System.Windows.Forms.TextBox();
            this.lblCH = new System.Windows.Forms.Label();
            this.txtCH = new System.Windows.Forms.TextBox();
            this.lblCBH = new System.Windows.Forms.Label();
            this.txtCBH = new System.Windows.Forms.TextBox();
            this.lblCBD = new System.Windows.Forms.Label();
            this.txtCBD = new System.Windows.Forms.TextBox();
            this.lblSpatRef = new System.Windows.Forms.Label();
            this.cboSpatialRef = new System.Windows.Forms.ComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // lblFolder
            //
            this.lblFolder.AutoSize = true;
            this.lblFolder.Location = new System.Drawing.Point(12, 26);
            this.lblFolder.Name = "lblFolder";
            this.lblFolder.Size = new System.Drawing.Size(36, 13);
            this.lblFolder.TabIndex = 0;
            this.lblFolder.Text = "Folder";
            //
            // txtFolder
            //
            this.txtFolder.Location = new System.Drawing.Point(54, 23);
            this.txtFolder.Name = "txtFolder";
            this.txtFolder.Size = new System.Drawing.Size(281, 20);
            this.txtFolder.TabIndex = 1;
            this.txtFolder.TextChanged += new System.EventHandler(this.txtFolder_TextChanged);
            //
            // btnBrowseFolder
            //
            this.btnBrowseFolder.Location = new System.Drawing.Point(341, 21);
            this.btnBrowseFolder.Name = "btnBrowseFolder";
            this.btnBrowseFolder.Size = new System.Drawing.Size(24, 23);
            this.btnBrowseFolder.TabIndex = 2;
            this.btnBrowseFolder.Text = "...";
            this.btnBrowseFolder.UseVisualStyleBackColor = true;
            this.btnBrowseFolder.Click += new System.EventHandler(this.btnBrowseFolder_Click);
            //
            // lblFM
            //
            this.lblFM.AutoSize = true;
            this.lblFM.Location = new System.Drawing.Point(40, 53);
            this.lblFM.Name = "lblFM";
            this.lblFM.Size = new System.Drawing.Size(93, 13);
            this.lblFM.TabIndex = 3;
            this.lblFM.Text = "Fuel Model Raster";
            //
            // txtFM
            //
            this.txtFM.Location = new System.Drawing.Point(185, 50);
            this.txtFM.Name = "txtFM";
            this.txtFM.Size = new System.Drawing.Size(114, 20);
            this.txtFM.TabIndex = 4;
            this.txtFM.TextChanged += new System.EventHandler(this.txtFM_TextChanged);
            //
            // lblCC
            //
            this.lblCC.AutoSize = true;
            this.lblCC.Location = new System.Drawing.Point(40, 79);
            this.lblCC.Name = "lblCC";
            this.lblCC.Size = new System.Drawing.Size(108, 13);
            this.lblCC.TabIndex = 5;
            this.lblCC.Text = "Canopy Cover Raster";
            //
            // txtCC
            //
            this.txtCC.Location = new System.Drawing.Point(185, 76);
            this.txtCC.Name = "txtCC";
            this.txtCC.Size = new System.Drawing.Size(114, 20);
            this.txtCC.TabIndex = 6;
            this.txtCC.TextChanged += new System.EventHandler(this.txtCC_TextChanged);
            //
            // lblCH
            //
            this.lblCH.AutoSize = true;
            this.lblCH.Location = new System.Drawing.Point(40, 105);
            this.lblCH.Name = "lblCH";
            this.lblCH.Size = new System.Drawing.Size(111, 13);
            this.lblCH.TabIndex = 7;
            this.lblCH.Text = "Canopy Height Raster";
            //
            // txtCH
            //
            this.txtCH.Location = new System.Drawing.Point(185, 102);
            this.txtCH.Name = "txtCH";
            this.txtCH.Size = new System.Drawing.Size(114, 20);
            this.txtCH.TabIndex = 8;
            this.txtCH.TextChanged += new System.EventHandler(this.txtCH_TextChanged);
            //
            // lblCBH
            //
            this.lblCBH.AutoSize = true;
            this.lblCBH.Location = new System.Drawing.Point(40, 131);
            this.lblCBH.Name = "lblCBH";
            this.lblCBH.Size = new System.Drawing.Size(138, 13);
            this.lblCBH.TabIndex = 9;
            this.lblCBH.Text = "Canopy Base Height Raster";
            //
            // txtCBH
            //
            this.txtCBH.Location = new System.Drawing.Point(185, 128);
            this.txtCBH.Name = "txtCBH";
            this.txtCBH.Size = new System.Drawing.Size(114, 20);
            this.txtCBH.TabIndex = 10;
            this.txtCBH.TextChanged += new System.EventHandler(this.txtCBH_TextChanged);
            //
            // lblCBD
            //
            this.lblCBD.AutoSize = true;
            this.lblCBD.Location = new System.Drawing.Point(40, 157);
            this.lblCBD.Name = "lblCBD";
            this.lblCBD.Size = new System.Drawing.Size(139, 13);
            this.lblCBD.TabIndex = 11;
            this.lblCBD.Text = "Canopy Bulk Density Raster";
            //
            // txtCBD
            //
            this.txtCBD.Location = new System.Drawing.Point(185, 154);
            this.txtCBD.Name = "txtCBD";
            this.txtCBD.Size = new System.Drawing.Size(114, 20);
            this.txtCBD.TabIndex = 12;
            this.txtCBD.TextChanged += new System.EventHandler(this.txtCBD_TextChanged);
            //
            // lblSpatRef
            //
            this.lblSpatRef.AutoSize = true;
            this.lblSpatRef.Location = new System.Drawing.Point(12, 199);
            this.lblSpatRef.Name = "lblSpatRef";
            this.lblSpatRef.Size = new System.Drawing.Size(92, 13);
            this.lblSpatRef.TabIndex = 13;
            this.lblSpatRef.Text = "Spatial Reference";
            //
            // cboSpatialRef
            //
            this.cboSpatialRef.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSpatialRef.FormattingEnabled = true;
            this.cboSpatialRef.Location = new System.Drawing.Point(119, 196);
            this.cboSpatialRef.Name = "cboSpatialRef";
            this.cboSpatialRef.Size = new System.Drawing.Size(222, 21);
            this.cboSpatialRef.TabIndex = 14;
            this.cboSpatialRef.SelectedIndexChanged += new System.EventHandler(this.cboSpatialRef_SelectedIndexChanged);
            //
            // btnOK
            //
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(100, 243);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(78, 23);
            this.btnOK.TabIndex = 15;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            //
            // btnCancel
            //
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(193, 243);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(78, 23);
            this.btnCancel.TabIndex = 16;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            //
            // CreateFVSRastersWin
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(375, 278);
            this.Controls.Add(this.txtFolder);
            this.Controls.Add(this.btnBrowseFolder);
            this.Controls.Add(this.lblFolder);
            this.Controls.Add(this.txtFM);
            this.Controls.Add(this.lblFM);
            this.Controls.Add(this.txtCC);
            this.Controls.Add(this.lblCC);
            this.Controls.Add(this.txtCH);
            this.Controls.Add(this.lblCH);
            this.Controls.Add(this.txtCBH);
            this.Controls.Add(this.lblCBH);
            this.Controls.Add(this.txtCBD);
            this.Controls.Add(this.lblCBD);
            this.Controls.Add(this.lblSpatRef);
            this.Controls.Add(this.cboSpatialRef);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Name = "CreateFVSRastersWin";
            this.Text = "Create Rasters from FVS Data";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblFolder;
        private System.Windows.Forms.TextBox txtFolder;
        private System.Windows.Forms.Button btnBrowseFolder;
        private System.Windows.Forms.Label lblFM;
        private System.Windows.Forms.TextBox txtFM;
        private System.Windows.Forms.Label lblCC;
        private System.Windows.Forms.TextBox txtCC;
        private System.Windows.Forms.Label lblCH;
        private System.Windows.Forms.TextBox txtCH;
        private System.Windows.Forms.Label lblCBH;
        private System.Windows.Forms.TextBox txtCBH;
        private System.Windows.Forms.Label lblCBD;
        private System.Windows.Forms.TextBox txtCBD;
        private System.Windows.Forms.Label lblSpatRef;
        private System.Windows.Forms.ComboBox cboSpatialRef;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
