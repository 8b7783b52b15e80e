namespace ArcFuels
{
    partial class BatchConvertFSLWin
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.lblSourceFolder = new System.Windows.Forms.Label();
            this.btnBrowseTargetFolder = new System.Windows.Forms.Button();
            this.txtSourceFolder = new System.Windows.Forms.TextBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnConvert = new System.Windows.Forms.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.cboSpatialRef = new System.Windows.Forms.ComboBox();
            this.pnlHeaders = new System.Windows.Forms.Panel();
            this.txtX = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtY = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.lstFiles = new System.Windows.Forms.CheckedListBox();
            this.label4 = new System.Windows.Forms.Label();
            this.pnlWork = new System.Windows.Forms.Panel();
            this.txtWorkFolder = new System.Windows.Forms.TextBox();
            this.lblWorkFolder = new System.Windows.Forms.Label();
            this.btnBrowseWorkFolder = new System.Windows.Forms.Button();
            this.optItems = new System.Windows.Forms.RadioButton();
            this.optGdb = new System.Windows.Forms.RadioButton();
            this.lblFormat = new System.Windows.Forms.Label();
            this.chkAddToMap = new System.Windows.Forms.CheckBox();
            this.button1 = new System.Windows.Forms.Button();
            this.txtTargetFolder = new System.Windows.Forms.TextBox();
            this.lblTarget = new System.Windows.Forms.Label();
            this.pnlHeaders.SuspendLayout();
            this.pnlWork.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(436, 33);
            this.label1.TabIndex = 0;
            this.label1.Text = "You can convert several text files in a single folder at the same time.  Select the folder where the files to be converted are located, then check the files to be converted.";
            // 
            // lblSourceFolder
            // 
            this.lblSourceFolder.AutoSize = true;
            this.lblSourceFolder.Location = new System.Drawing.Point(9, 48);
            this.lblSourceFolder.Name = "lblSourceFolder";
            this.lblSourceFolder.Size = new System.Drawing.Size(73, 13);
            this.lblSourceFolder.TabIndex = 44;
            this.lblSourceFolder.Text = "Source Folder";
            // 
            // btnBrowseTargetFolder
            // 
            this.btnBrowseTargetFolder.Location = new System.Drawing.Point(459, 43);
            this.btnBrowseTargetFolder.Name = "btnBrowseTargetFolder";
            this.btnBrowseTargetFolder.Size = new System.Drawing.Size(24, 23);
            this.btnBrowseTargetFolder.TabIndex = 46;
            this.btnBrowseTargetFolder.Text = "...";
            this.btnBrowseTargetFolder.UseVisualStyleBackColor = true;
            this.btnBrowseTargetFolder.Click += new System.EventHandler(this.btnBrowseSourceFolder_Click);
            // 
            // txtSourceFolder
            // 
            this.txtSourceFolder.Location = new System.Drawing.Point(85, 45);
            this.txtSourceFolder.Name = "txtSourceFolder";
            this.txtSourceFolder.Size = new System.Drawing.Size(369, 20);
            this.txtSourceFolder.TabIndex = 45;
            this.txtSourceFolder.TextChanged += new System.EventHandler(this.txtSourceFolder_TextChanged);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnClose.Location = new System.Drawing.Point(250, 392);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(76, 23);
            this.btnClose.TabIndex = 54;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnConvert
            // 
            this.btnConvert.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnConvert.Location = new System.Drawing.Point(168, 392);
            this.btnConvert.Name = "btnConvert";
            this.btnConvert.Size = new System.Drawing.Size(76, 23);
            this.btnConvert.TabIndex = 53;
            this.btnConvert.Text = "Convert";
            this.btnConvert.UseVisualStyleBackColor = true;
            this.btnConvert.Click += new System.EventHandler(this.btnConvert_Click);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(9, 247);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(92, 13);
            this.label14.TabIndex = 93;
            this.label14.Text = "Spatial Reference";
            // 
            // cboSpatialRef
            // 
            this.cboSpatialRef.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSpatialRef.FormattingEnabled = true;
            this.cboSpatialRef.Location = new System.Drawing.Point(116, 244);
            this.cboSpatialRef.Name = "cboSpatialRef";
            this.cboSpatialRef.Size = new System.Drawing.Size(222, 21);
            this.cboSpatialRef.TabIndex = 92;
            // 
            // pnlHeaders
            // 
            this.pnlHeaders.Controls.Add(this.txtX);
            this.pnlHeaders.Controls.Add(this.label2);
            this.pnlHeaders.Controls.Add(this.txtY);
            this.pnlHeaders.Controls.Add(this.label5);
            this.pnlHeaders.Location = new System.Drawing.Point(60, 201);
            this.pnlHeaders.Name = "pnlHeaders";
            this.pnlHeaders.Size = new System.Drawing.Size(266, 26);
            this.pnlHeaders.TabIndex = 108;
            this.pnlHeaders.Visible = false;
            // 
            // txtX
            // 
            this.txtX.Location = new System.Drawing.Point(58, 3);
            this.txtX.Name = "txtX";
            this.txtX.Size = new System.Drawing.Size(62, 20);
            this.txtX.TabIndex = 105;
            this.txtX.Text = "XPos";
            this.txtX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtX.TextChanged += new System.EventHandler(this.txtX_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(0, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(52, 13);
            this.label2.TabIndex = 107;
            this.label2.Text = "X Header";
            // 
            // txtY
            // 
            this.txtY.Location = new System.Drawing.Point(200, 3);
            this.txtY.Name = "txtY";
            this.txtY.Size = new System.Drawing.Size(62, 20);
            this.txtY.TabIndex = 106;
            this.txtY.Text = "YPos";
            this.txtY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtY.TextChanged += new System.EventHandler(this.txtY_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(142, 6);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(52, 13);
            this.label5.TabIndex = 108;
            this.label5.Text = "Y Header";
            // 
            // lstFiles
            // 
            this.lstFiles.CheckOnClick = true;
            this.lstFiles.FormattingEnabled = true;
            this.lstFiles.Location = new System.Drawing.Point(152, 71);
            this.lstFiles.Name = "lstFiles";
            this.lstFiles.Size = new System.Drawing.Size(228, 124);
            this.lstFiles.TabIndex = 114;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 71);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(137, 13);
            this.label4.TabIndex = 113;
            this.label4.Text = "Check files to be converted";
            // 
            // pnlWork
            // 
            this.pnlWork.Controls.Add(this.txtWorkFolder);
            this.pnlWork.Controls.Add(this.lblWorkFolder);
            this.pnlWork.Controls.Add(this.btnBrowseWorkFolder);
            this.pnlWork.Location = new System.Drawing.Point(2, 332);
            this.pnlWork.Name = "pnlWork";
            this.pnlWork.Size = new System.Drawing.Size(481, 23);
            this.pnlWork.TabIndex = 173;
            this.pnlWork.Visible = false;
            // 
            // txtWorkFolder
            // 
            this.txtWorkFolder.Location = new System.Drawing.Point(84, 1);
            this.txtWorkFolder.Name = "txtWorkFolder";
            this.txtWorkFolder.Size = new System.Drawing.Size(368, 20);
            this.txtWorkFolder.TabIndex = 126;
            // 
            // lblWorkFolder
            // 
            this.lblWorkFolder.AutoSize = true;
            this.lblWorkFolder.Location = new System.Drawing.Point(7, 4);
            this.lblWorkFolder.Name = "lblWorkFolder";
            this.lblWorkFolder.Size = new System.Drawing.Size(62, 13);
            this.lblWorkFolder.TabIndex = 125;
            this.lblWorkFolder.Text = "Work folder";
            // 
            // btnBrowseWorkFolder
            // 
            this.btnBrowseWorkFolder.Location = new System.Drawing.Point(458, -1);
            this.btnBrowseWorkFolder.Name = "btnBrowseWorkFolder";
            this.btnBrowseWorkFolder.Size = new System.Drawing.Size(24, 23);
            this.btnBrowseWorkFolder.TabIndex = 127;
            this.btnBrowseWorkFolder.Text = "...";
            this.btnBrowseWorkFolder.UseVisualStyleBackColor = true;
            this.btnBrowseWorkFolder.Click += new System.EventHandler(this.btnBrowseWorkFolder_Click);
            // 
            // optItems
            // 
            this.optItems.AutoSize = true;
            this.optItems.Checked = true;
            this.optItems.Location = new System.Drawing.Point(89, 282);
            this.optItems.Name = "optItems";
            this.optItems.Size = new System.Drawing.Size(97, 17);
            this.optItems.TabIndex = 172;
            this.optItems.TabStop = true;
            this.optItems.Text = "Individual items";
            this.optItems.UseVisualStyleBackColor = true;
            this.optItems.CheckedChanged += new System.EventHandler(this.optSeparate_CheckedChanged);
            // 
            // optGdb
            // 
            this.optGdb.AutoSize = true;
            this.optGdb.Location = new System.Drawing.Point(189, 282);
            this.optGdb.Name = "optGdb";
            this.optGdb.Size = new System.Drawing.Size(89, 17);
            this.optGdb.TabIndex = 171;
            this.optGdb.Text = "Geodatabase";
            this.optGdb.UseVisualStyleBackColor = true;
            this.optGdb.CheckedChanged += new System.EventHandler(this.optGdb_CheckedChanged);
            // 
            // lblFormat
            // 
            this.lblFormat.AutoSize = true;
            this.lblFormat.Location = new System.Drawing.Point(9, 284);
            this.lblFormat.Name = "lblFormat";
            this.lblFormat.Size = new System.Drawing.Size(74, 13);
            this.lblFormat.TabIndex = 170;
            this.lblFormat.Text = "Output format:";
            // 
            // chkAddToMap
            // 
            this.chkAddToMap.AutoSize = true;
            this.chkAddToMap.Checked = true;
            this.chkAddToMap.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAddToMap.Location = new System.Drawing.Point(12, 361);
            this.chkAddToMap.Name = "chkAddToMap";
            this.chkAddToMap.Size = new System.Drawing.Size(146, 17);
            this.chkAddToMap.TabIndex = 169;
            this.chkAddToMap.Text = "Add feature layers to map";
            this.chkAddToMap.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(459, 303);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(24, 23);
            this.button1.TabIndex = 168;
            this.button1.Text = "...";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.btnBrowseTargetFolder_Click);
            // 
            // txtTargetFolder
            // 
            this.txtTargetFolder.Location = new System.Drawing.Point(85, 305);
            this.txtTargetFolder.Name = "txtTargetFolder";
            this.txtTargetFolder.Size = new System.Drawing.Size(368, 20);
            this.txtTargetFolder.TabIndex = 167;
            // 
            // lblTarget
            // 
            this.lblTarget.AutoSize = true;
            this.lblTarget.Location = new System.Drawing.Point(9, 308);
            this.lblTarget.Name = "lblTarget";
            this.lblTarget.Size = new System.Drawing.Size(67, 13);
            this.lblTarget.TabIndex = 166;
            this.lblTarget.Text = "Target folder";
            // 
            // BatchConvertFSLWin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(488, 427);
            this.Controls.Add(this.pnlHeaders);
            this.Controls.Add(this.pnlWork);
            this.Controls.Add(this.optItems);
            this.Controls.Add(this.optGdb);
            this.Controls.Add(this.lblFormat);
            this.Controls.Add(this.chkAddToMap);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.txtTargetFolder);
            this.Controls.Add(this.lblTarget);
            this.Controls.Add(this.lstFiles);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.cboSpatialRef);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnConvert);
            this.Controls.Add(this.btnBrowseTargetFolder);
            this.Controls.Add(this.txtSourceFolder);
            this.Controls.Add(this.lblSourceFolder);
            this.Controls.Add(this.label1);
            this.Name = "BatchConvertFSLWin";
            this.Text = "Batch Convert Fire Size List";
            this.pnlHeaders.ResumeLayout(false);
            this.pnlHeaders.PerformLayout();
            this.pnlWork.ResumeLayout(false);
            this.pnlWork.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblSourceFolder;
        private System.Windows.Forms.Button btnBrowseTargetFolder;
        private System.Windows.Forms.TextBox txtSourceFolder;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnConvert;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox cboSpatialRef;
        private System.Windows.Forms.Panel pnlHeaders;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtX;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtY;
        private System.Windows.Forms.CheckedListBox lstFiles;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel pnlWork;
        private System.Windows.Forms.TextBox txtWorkFolder;
        private System.Windows.Forms.Label lblWorkFolder;
        private System.Windows.Forms.Button btnBrowseWorkFolder;
        private System.Windows.Forms.RadioButton optItems;
        protected internal System.Windows.Forms.RadioButton optGdb;
        private System.Windows.Forms.Label lblFormat;
        private System.Windows.Forms.CheckBox chkAddToMap;
        private System.Windows.Forms.Button button1;
        protected internal System.Windows.Forms.TextBox txtTargetFolder;
        private System.Windows.Forms.Label lblTarget;
    }
}
