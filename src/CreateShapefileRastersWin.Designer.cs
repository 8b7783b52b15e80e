namespace ArcFuels
{
    partial class CreateShapefileRastersWin
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblFolder = new System.Windows.Forms.Label();
            this.txtFolder = new System.Windows.Forms.TextBox();
            this.btnBrowseFolder = new System.Windows.Forms.Button();
            this.lblInteger = new System.Windows.Forms.Label();
            this.lblFM = new System.Windows.Forms.Label();
            this.txtFM = new System.Windows.Forms.TextBox();
            this.lblCC = new System.Windows.Forms.Label();
            this.txtCC = new System.Windows.Forms.TextBox();
            this.chkIntCC = new System.Windows.Forms.CheckBox();
            this.lblCH = new System.Windows.Forms.Label();
            this.txtCH = new System.Windows.Forms.TextBox();
            this.chkIntCH = new System.Windows.Forms.CheckBox();
            this.lblCBH = new System.Windows.Forms.Label();
            this.txtCBH = new System.Windows.Forms.TextBox();
            this.chkIntCBH = new System.Windows.Forms.CheckBox();
            this.lblCBD = new System.Windows.Forms.Label();
            this.txtCBD = new System.Windows.Forms.TextBox();
            this.chkIntCBD = new System.Windows.Forms.CheckBox();
            this.lblSpatRef = new System.Windows.Forms.Label();
            this.cboSpatialRef = new System.Windows.Forms.ComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblFolder
            // 
            this.lblFolder.AutoSize = true;
            this.lblFolder.Location = new System.Drawing.Point(12, 20);
            this.lblFolder.Name = "lblFolder";
            this.lblFolder.Size = new System.Drawing.Size(36, 13);
            this.lblFolder.TabIndex = 111;
            this.lblFolder.Text = "Folder";
            // 
            // txtFolder
            // 
            this.txtFolder.Location = new System.Drawing.Point(54, 17);
            this.txtFolder.Name = "txtFolder";
            this.txtFolder.Size = new System.Drawing.Size(281, 20);
            this.txtFolder.TabIndex = 112;
            this.txtFolder.TextChanged += new System.EventHandler(this.txtFolder_TextChanged);
            // 
            // btnBrowseFolder
            // 
            this.btnBrowseFolder.Location = new System.Drawing.Point(341, 15);
            this.btnBrowseFolder.Name = "btnBrowseFolder";
            this.btnBrowseFolder.Size = new System.Drawing.Size(24, 23);
            this.btnBrowseFolder.TabIndex = 113;
            this.btnBrowseFolder.Text = "...";
            this.btnBrowseFolder.UseVisualStyleBackColor = true;
            this.btnBrowseFolder.Click += new System.EventHandler(this.btnBrowseFolder_Click);
            // 
            // lblInteger
            // 
            this.lblInteger.AutoSize = true;
            this.lblInteger.Location = new System.Drawing.Point(310, 41);
            this.lblInteger.Name = "lblInteger";
            this.lblInteger.Size = new System.Drawing.Size(40, 13);
            this.lblInteger.TabIndex = 165;
            this.lblInteger.Text = "Integer";
            // 
            // lblFM
            // 
            this.lblFM.AutoSize = true;
            this.lblFM.Location = new System.Drawing.Point(40, 53);
            this.lblFM.Name = "lblFM";
            this.lblFM.Size = new System.Drawing.Size(93, 13);
            this.lblFM.TabIndex = 114;
            this.lblFM.Text = "Fuel Model Raster";
            // 
            // txtFM
            // 
            this.txtFM.Location = new System.Drawing.Point(185, 50);
            this.txtFM.Name = "txtFM";
            this.txtFM.Size = new System.Drawing.Size(114, 20);
            this.txtFM.TabIndex = 115;
            this.txtFM.TextChanged += new System.EventHandler(this.txtFM_TextChanged);
            // 
            // lblCC
            // 
            this.lblCC.AutoSize = true;
            this.lblCC.Location = new System.Drawing.Point(40, 79);
            this.lblCC.Name = "lblCC";
            this.lblCC.Size = new System.Drawing.Size(108, 13);
            this.lblCC.TabIndex = 116;
            this.lblCC.Text = "Canopy Cover Raster";
            // 
            // txtCC
            // 
            this.txtCC.Location = new System.Drawing.Point(185, 76);
            this.txtCC.Name = "txtCC";
            this.txtCC.Size = new System.Drawing.Size(114, 20);
            this.txtCC.TabIndex = 117;
            this.txtCC.TextChanged += new System.EventHandler(this.txtCC_TextChanged);
            // 
            // chkIntCC
            // 
            this.chkIntCC.AutoSize = true;
            this.chkIntCC.Checked = true;
            this.chkIntCC.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIntCC.Location = new System.Drawing.Point(326, 78);
            this.chkIntCC.Name = "chkIntCC";
            this.chkIntCC.Size = new System.Drawing.Size(15, 14);
            this.chkIntCC.TabIndex = 167;
            this.chkIntCC.UseVisualStyleBackColor = true;
            this.chkIntCC.CheckedChanged += new System.EventHandler(this.chkIntCC_CheckedChanged);
            // 
            // lblCH
            // 
            this.lblCH.AutoSize = true;
            this.lblCH.Location = new System.Drawing.Point(40, 105);
            this.lblCH.Name = "lblCH";
            this.lblCH.Size = new System.Drawing.Size(111, 13);
            this.lblCH.TabIndex = 118;
            this.lblCH.Text = "Canopy Height Raster";
            // 
            // txtCH
            // 
            this.txtCH.Location = new System.Drawing.Point(185, 102);
            this.txtCH.Name = "txtCH";
            this.txtCH.Size = new System.Drawing.Size(114, 20);
            this.txtCH.TabIndex = 119;
            this.txtCH.TextChanged += new System.EventHandler(this.txtCH_TextChanged);
            // 
            // chkIntCH
            // 
            this.chkIntCH.AutoSize = true;
            this.chkIntCH.Location = new System.Drawing.Point(326, 104);
            this.chkIntCH.Name = "chkIntCH";
            this.chkIntCH.Size = new System.Drawing.Size(15, 14);
            this.chkIntCH.TabIndex = 166;
            this.chkIntCH.UseVisualStyleBackColor = true;
            this.chkIntCH.CheckedChanged += new System.EventHandler(this.chkIntCH_CheckedChanged);
            // 
            // lblCBH
            // 
            this.lblCBH.AutoSize = true;
            this.lblCBH.Location = new System.Drawing.Point(40, 131);
            this.lblCBH.Name = "lblCBH";
            this.lblCBH.Size = new System.Drawing.Size(138, 13);
            this.lblCBH.TabIndex = 120;
            this.lblCBH.Text = "Canopy Base Height Raster";
            // 
            // txtCBH
            // 
            this.txtCBH.Location = new System.Drawing.Point(185, 128);
            this.txtCBH.Name = "txtCBH";
            this.txtCBH.Size = new System.Drawing.Size(114, 20);
            this.txtCBH.TabIndex = 121;
            this.txtCBH.TextChanged += new System.EventHandler(this.txtCBH_TextChanged);
            // 
            // chkIntCBH
            // 
            this.chkIntCBH.AutoSize = true;
            this.chkIntCBH.Location = new System.Drawing.Point(326, 130);
            this.chkIntCBH.Name = "chkIntCBH";
            this.chkIntCBH.Size = new System.Drawing.Size(15, 14);
            this.chkIntCBH.TabIndex = 169;
            this.chkIntCBH.UseVisualStyleBackColor = true;
            this.chkIntCBH.CheckedChanged += new System.EventHandler(this.chkIntCBH_CheckedChanged);
            // 
            // lblCBD
            // 
            this.lblCBD.AutoSize = true;
            this.lblCBD.Location = new System.Drawing.Point(40, 157);
            this.lblCBD.Name = "lblCBD";
            this.lblCBD.Size = new System.Drawing.Size(139, 13);
            this.lblCBD.TabIndex = 122;
            this.lblCBD.Text = "Canopy Bulk Density Raster";
            // 
            // txtCBD
            // 
            this.txtCBD.Location = new System.Drawing.Point(185, 154);
            this.txtCBD.Name = "txtCBD";
            this.txtCBD.Size = new System.Drawing.Size(114, 20);
            this.txtCBD.TabIndex = 123;
            this.txtCBD.TextChanged += new System.EventHandler(this.txtCBD_TextChanged);
            // 
            // chkIntCBD
            // 
            this.chkIntCBD.AutoSize = true;
            this.chkIntCBD.Location = new System.Drawing.Point(326, 157);
            this.chkIntCBD.Name = "chkIntCBD";
            this.chkIntCBD.Size = new System.Drawing.Size(15, 14);
            this.chkIntCBD.TabIndex = 168;
            this.chkIntCBD.UseVisualStyleBackColor = true;
            this.chkIntCBD.CheckedChanged += new System.EventHandler(this.chkIntCBD_CheckedChanged);
            // 
            // lblSpatRef
            // 
            this.lblSpatRef.AutoSize = true;
            this.lblSpatRef.Location = new System.Drawing.Point(12, 200);
            this.lblSpatRef.Name = "lblSpatRef";
            this.lblSpatRef.Size = new System.Drawing.Size(92, 13);
            this.lblSpatRef.TabIndex = 161;
            this.lblSpatRef.Text = "Spatial Reference";
            // 
            // cboSpatialRef
            // 
            this.cboSpatialRef.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSpatialRef.FormattingEnabled = true;
            this.cboSpatialRef.Location = new System.Drawing.Point(119, 197);
            this.cboSpatialRef.Name = "cboSpatialRef";
            this.cboSpatialRef.Size = new System.Drawing.Size(222, 21);
            this.cboSpatialRef.TabIndex = 160;
            this.cboSpatialRef.SelectedIndexChanged += new System.EventHandler(this.cboSpatialRef_SelectedIndexChanged);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(100, 244);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(78, 23);
            this.btnOK.TabIndex = 135;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(193, 244);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(78, 23);
            this.btnCancel.TabIndex = 136;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // CreateShapefileRastersWin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(375, 279);
            this.Controls.Add(this.txtFolder);
            this.Controls.Add(this.btnBrowseFolder);
            this.Controls.Add(this.lblFolder);
            this.Controls.Add(this.lblInteger);
            this.Controls.Add(this.txtFM);
            this.Controls.Add(this.lblFM);
            this.Controls.Add(this.txtCC);
            this.Controls.Add(this.chkIntCC);
            this.Controls.Add(this.lblCC);
            this.Controls.Add(this.txtCH);
            this.Controls.Add(this.chkIntCH);
            this.Controls.Add(this.lblCH);
            this.Controls.Add(this.txtCBH);
            this.Controls.Add(this.chkIntCBH);
            this.Controls.Add(this.lblCBH);
            this.Controls.Add(this.txtCBD);
            this.Controls.Add(this.chkIntCBD);
            this.Controls.Add(this.lblCBD);
            this.Controls.Add(this.cboSpatialRef);
            this.Controls.Add(this.lblSpatRef);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Name = "CreateShapefileRastersWin";
            this.Text = "Create Rasters from Shapefile Data";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

		#endregion
    }

	internal partial class CreateShapefileRastersWin
	{
		//Required by the Windows Form Designer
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
		private System.Windows.Forms.Label lblInteger;
		private System.Windows.Forms.CheckBox chkIntCC;
		private System.Windows.Forms.CheckBox chkIntCH;
		private System.Windows.Forms.CheckBox chkIntCBH;
		private System.Windows.Forms.CheckBox chkIntCBD;
		private System.Windows.Forms.Label lblSpatRef;
		private System.Windows.Forms.ComboBox cboSpatialRef;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
	}
}
