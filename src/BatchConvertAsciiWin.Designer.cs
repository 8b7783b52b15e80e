namespace ArcFuels
{
    partial class BatchConvertAsciiWin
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BatchConvertAsciiWin));
            this.label1 = new System.Windows.Forms.Label();
            this.lblSourceFolder = new System.Windows.Forms.Label();
            this.btnBrowseSourceFolder = new System.Windows.Forms.Button();
            this.txtSourceFolder = new System.Windows.Forms.TextBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnConvert = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnSelect = new System.Windows.Forms.Button();
            this.lstConvert = new System.Windows.Forms.ListBox();
            this.lstFiles = new System.Windows.Forms.ListBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.chkAddToMap = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.optFloat = new System.Windows.Forms.RadioButton();
            this.optInteger = new System.Windows.Forms.RadioButton();
            this.label14 = new System.Windows.Forms.Label();
            this.cboSpatialRef = new System.Windows.Forms.ComboBox();
            this.btnBrowseTargetFolder = new System.Windows.Forms.Button();
            this.txtTargetFolder = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(436, 55);
            this.label1.TabIndex = 0;
            this.label1.Text = resources.GetString("label1.Text");
            // 
            // lblSourceFolder
            // 
            this.lblSourceFolder.AutoSize = true;
            this.lblSourceFolder.Location = new System.Drawing.Point(12, 90);
            this.lblSourceFolder.Name = "lblSourceFolder";
            this.lblSourceFolder.Size = new System.Drawing.Size(73, 13);
            this.lblSourceFolder.TabIndex = 44;
            this.lblSourceFolder.Text = "Source Folder";
            // 
            // btnBrowseSourceFolder
            // 
            this.btnBrowseSourceFolder.Location = new System.Drawing.Point(424, 85);
            this.btnBrowseSourceFolder.Name = "btnBrowseSourceFolder";
            this.btnBrowseSourceFolder.Size = new System.Drawing.Size(24, 23);
            this.btnBrowseSourceFolder.TabIndex = 46;
            this.btnBrowseSourceFolder.Text = "...";
            this.btnBrowseSourceFolder.UseVisualStyleBackColor = true;
            this.btnBrowseSourceFolder.Click += new System.EventHandler(this.btnBrowseSourceFolder_Click);
            // 
            // txtSourceFolder
            // 
            this.txtSourceFolder.Location = new System.Drawing.Point(91, 87);
            this.txtSourceFolder.Name = "txtSourceFolder";
            this.txtSourceFolder.Size = new System.Drawing.Size(327, 20);
            this.txtSourceFolder.TabIndex = 45;
            this.txtSourceFolder.TextChanged += new System.EventHandler(this.txtSourceFolder_TextChanged);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(237, 475);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(76, 23);
            this.btnClose.TabIndex = 54;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnConvert
            // 
            this.btnConvert.Location = new System.Drawing.Point(155, 475);
            this.btnConvert.Name = "btnConvert";
            this.btnConvert.Size = new System.Drawing.Size(76, 23);
            this.btnConvert.TabIndex = 53;
            this.btnConvert.Text = "Convert";
            this.btnConvert.UseVisualStyleBackColor = true;
            this.btnConvert.Click += new System.EventHandler(this.btnConvert_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(301, 291);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(96, 23);
            this.btnRemove.TabIndex = 52;
            this.btnRemove.Text = "< Remove File";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnSelect
            // 
            this.btnSelect.Location = new System.Drawing.Point(74, 291);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(96, 23);
            this.btnSelect.TabIndex = 51;
            this.btnSelect.Text = "Select File >";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // lstConvert
            // 
            this.lstConvert.FormattingEnabled = true;
            this.lstConvert.Location = new System.Drawing.Point(240, 151);
            this.lstConvert.Name = "lstConvert";
            this.lstConvert.Size = new System.Drawing.Size(210, 134);
            this.lstConvert.TabIndex = 50;
            // 
            // lstFiles
            // 
            this.lstFiles.FormattingEnabled = true;
            this.lstFiles.Location = new System.Drawing.Point(12, 151);
            this.lstFiles.Name = "lstFiles";
            this.lstFiles.Size = new System.Drawing.Size(210, 134);
            this.lstFiles.TabIndex = 49;
            this.lstFiles.DoubleClick += new System.EventHandler(this.lstFiles_DoubleClick);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(237, 135);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(106, 13);
            this.label4.TabIndex = 48;
            this.label4.Text = "Files to be converted";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 135);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(86, 13);
            this.label3.TabIndex = 47;
            this.label3.Text = "Files in the folder";
            // 
            // chkAddToMap
            // 
            this.chkAddToMap.AutoSize = true;
            this.chkAddToMap.Checked = true;
            this.chkAddToMap.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAddToMap.Location = new System.Drawing.Point(12, 443);
            this.chkAddToMap.Name = "chkAddToMap";
            this.chkAddToMap.Size = new System.Drawing.Size(120, 17);
            this.chkAddToMap.TabIndex = 97;
            this.chkAddToMap.Text = "Add Rasters to Map";
            this.chkAddToMap.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 339);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(57, 13);
            this.label2.TabIndex = 96;
            this.label2.Text = "Data Type";
            // 
            // optFloat
            // 
            this.optFloat.AutoSize = true;
            this.optFloat.Location = new System.Drawing.Point(192, 337);
            this.optFloat.Name = "optFloat";
            this.optFloat.Size = new System.Drawing.Size(88, 17);
            this.optFloat.TabIndex = 95;
            this.optFloat.Text = "Floating point";
            this.optFloat.UseVisualStyleBackColor = true;
            // 
            // optInteger
            // 
            this.optInteger.AutoSize = true;
            this.optInteger.Checked = true;
            this.optInteger.Location = new System.Drawing.Point(92, 337);
            this.optInteger.Name = "optInteger";
            this.optInteger.Size = new System.Drawing.Size(58, 17);
            this.optInteger.TabIndex = 94;
            this.optInteger.TabStop = true;
            this.optInteger.Text = "Integer";
            this.optInteger.UseVisualStyleBackColor = true;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(12, 373);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(92, 13);
            this.label14.TabIndex = 93;
            this.label14.Text = "Spatial Reference";
            // 
            // cboSpatialRef
            // 
            this.cboSpatialRef.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSpatialRef.FormattingEnabled = true;
            this.cboSpatialRef.Location = new System.Drawing.Point(119, 370);
            this.cboSpatialRef.Name = "cboSpatialRef";
            this.cboSpatialRef.Size = new System.Drawing.Size(222, 21);
            this.cboSpatialRef.TabIndex = 92;
            // 
            // btnBrowseTargetFolder
            // 
            this.btnBrowseTargetFolder.Location = new System.Drawing.Point(424, 406);
            this.btnBrowseTargetFolder.Name = "btnBrowseTargetFolder";
            this.btnBrowseTargetFolder.Size = new System.Drawing.Size(24, 23);
            this.btnBrowseTargetFolder.TabIndex = 114;
            this.btnBrowseTargetFolder.Text = "...";
            this.btnBrowseTargetFolder.UseVisualStyleBackColor = true;
            this.btnBrowseTargetFolder.Click += new System.EventHandler(this.btnBrowseTargetFolder_Click);
            // 
            // txtTargetFolder
            // 
            this.txtTargetFolder.Location = new System.Drawing.Point(91, 408);
            this.txtTargetFolder.Name = "txtTargetFolder";
            this.txtTargetFolder.Size = new System.Drawing.Size(327, 20);
            this.txtTargetFolder.TabIndex = 113;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 411);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(70, 13);
            this.label7.TabIndex = 112;
            this.label7.Text = "Target Folder";
            // 
            // BatchConvertAsciiWin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(463, 519);
            this.Controls.Add(this.btnBrowseTargetFolder);
            this.Controls.Add(this.txtTargetFolder);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.chkAddToMap);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.optFloat);
            this.Controls.Add(this.optInteger);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.cboSpatialRef);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnConvert);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.lstConvert);
            this.Controls.Add(this.lstFiles);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnBrowseSourceFolder);
            this.Controls.Add(this.txtSourceFolder);
            this.Controls.Add(this.lblSourceFolder);
            this.Controls.Add(this.label1);
            this.Name = "BatchConvertAsciiWin";
            this.Text = "Batch Convert ASCII to Raster";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblSourceFolder;
        private System.Windows.Forms.Button btnBrowseSourceFolder;
        private System.Windows.Forms.TextBox txtSourceFolder;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnConvert;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.ListBox lstConvert;
        private System.Windows.Forms.ListBox lstFiles;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox chkAddToMap;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton optFloat;
        private System.Windows.Forms.RadioButton optInteger;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox cboSpatialRef;
        private System.Windows.Forms.Button btnBrowseTargetFolder;
        private System.Windows.Forms.TextBox txtTargetFolder;
        private System.Windows.Forms.Label label7;
    }
}
