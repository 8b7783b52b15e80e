namespace ArcFuels
{
    partial class WeightedNVCWin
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
            this.cboFLP = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnCalculate = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnAddHVRA = new System.Windows.Forms.Button();
            this.lstHVRAs = new System.Windows.Forms.ListView();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colSource = new System.Windows.Forms.ColumnHeader();
            this.colRI = new System.Windows.Forms.ColumnHeader();
            this.colFL1 = new System.Windows.Forms.ColumnHeader();
            this.colFL2 = new System.Windows.Forms.ColumnHeader();
            this.colFL3 = new System.Windows.Forms.ColumnHeader();
            this.colFL4 = new System.Windows.Forms.ColumnHeader();
            this.colFL5 = new System.Windows.Forms.ColumnHeader();
            this.colFL6 = new System.Windows.Forms.ColumnHeader();
            this.lstHVRANames = new System.Windows.Forms.ListBox();
            this.grpRasters = new System.Windows.Forms.GroupBox();
            this.txtWNVCname = new System.Windows.Forms.TextBox();
            this.lblWNVC = new System.Windows.Forms.Label();
            this.txtCellSize = new System.Windows.Forms.TextBox();
            this.lblCellSize = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.cboSpatialRef = new System.Windows.Forms.ComboBox();
            this.pnlWork = new System.Windows.Forms.Panel();
            this.txtWorkFolder = new System.Windows.Forms.TextBox();
            this.lblWorkFolder = new System.Windows.Forms.Label();
            this.btnBrowseWorkFolder = new System.Windows.Forms.Button();
            this.chkAddToMap = new System.Windows.Forms.CheckBox();
            this.lblFormat = new System.Windows.Forms.Label();
            this.optItems = new System.Windows.Forms.RadioButton();
            this.optGdb = new System.Windows.Forms.RadioButton();
            this.btnBrowseTargetFolder = new System.Windows.Forms.Button();
            this.txtTargetFolder = new System.Windows.Forms.TextBox();
            this.lblTarget = new System.Windows.Forms.Label();
            this.grpRasters.SuspendLayout();
            this.pnlWork.SuspendLayout();
            this.SuspendLayout();
            // 
            // cboFLP
            // 
            this.cboFLP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFLP.FormattingEnabled = true;
            this.cboFLP.Location = new System.Drawing.Point(148, 16);
            this.cboFLP.Name = "cboFLP";
            this.cboFLP.Size = new System.Drawing.Size(147, 21);
            this.cboFLP.TabIndex = 3;
            this.cboFLP.SelectedIndexChanged += new System.EventHandler(this.cboFLP_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "FLP Layer";
            // 
            // btnCalculate
            // 
            this.btnCalculate.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCalculate.AutoSize = true;
            this.btnCalculate.Location = new System.Drawing.Point(237, 459);
            this.btnCalculate.Name = "btnCalculate";
            this.btnCalculate.Size = new System.Drawing.Size(95, 23);
            this.btnCalculate.TabIndex = 176;
            this.btnCalculate.Text = "Calculate NVC";
            this.btnCalculate.UseVisualStyleBackColor = true;
            this.btnCalculate.Click += new System.EventHandler(this.btnCalculate_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnClose.Location = new System.Drawing.Point(338, 459);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(65, 23);
            this.btnClose.TabIndex = 177;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnAddHVRA
            // 
            this.btnAddHVRA.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnAddHVRA.AutoSize = true;
            this.btnAddHVRA.Enabled = false;
            this.btnAddHVRA.Location = new System.Drawing.Point(15, 54);
            this.btnAddHVRA.Name = "btnAddHVRA";
            this.btnAddHVRA.Size = new System.Drawing.Size(95, 23);
            this.btnAddHVRA.TabIndex = 178;
            this.btnAddHVRA.Text = "Add HVRA";
            this.btnAddHVRA.UseVisualStyleBackColor = true;
            this.btnAddHVRA.Click += new System.EventHandler(this.btnAddHVRA_Click);
            // 
            // lstHVRAs
            // 
            this.lstHVRAs.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colName,
            this.colSource,
            this.colRI,
            this.colFL1,
            this.colFL2,
            this.colFL3,
            this.colFL4,
            this.colFL5,
            this.colFL6});
            this.lstHVRAs.FullRowSelect = true;
            this.lstHVRAs.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lstHVRAs.Location = new System.Drawing.Point(161, 83);
            this.lstHVRAs.MultiSelect = false;
            this.lstHVRAs.Name = "lstHVRAs";
            this.lstHVRAs.Size = new System.Drawing.Size(453, 214);
            this.lstHVRAs.TabIndex = 179;
            this.lstHVRAs.UseCompatibleStateImageBehavior = false;
            this.lstHVRAs.View = System.Windows.Forms.View.Details;
            this.lstHVRAs.Visible = false;
            // 
            // colName
            // 
            this.colName.Text = "HVRA Name";
            this.colName.Width = 120;
            // 
            // colSource
            // 
            this.colSource.Text = "Source Layer";
            this.colSource.Width = 200;
            // 
            // colRI
            // 
            this.colRI.Text = "RI";
            this.colRI.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colRI.Width = 30;
            // 
            // colFL1
            // 
            this.colFL1.Text = "FL1";
            this.colFL1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colFL1.Width = 30;
            // 
            // colFL2
            // 
            this.colFL2.Text = "FL2";
            this.colFL2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colFL2.Width = 30;
            // 
            // colFL3
            // 
            this.colFL3.Text = "FL3";
            this.colFL3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colFL3.Width = 30;
            // 
            // colFL4
            // 
            this.colFL4.Text = "FL4";
            this.colFL4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colFL4.Width = 30;
            // 
            // colFL5
            // 
            this.colFL5.Text = "FL5";
            this.colFL5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colFL5.Width = 30;
            // 
            // colFL6
            // 
            this.colFL6.Text = "FL6";
            this.colFL6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colFL6.Width = 30;
            // 
            // lstHVRANames
            // 
            this.lstHVRANames.FormattingEnabled = true;
            this.lstHVRANames.Location = new System.Drawing.Point(12, 83);
            this.lstHVRANames.Name = "lstHVRANames";
            this.lstHVRANames.Size = new System.Drawing.Size(143, 212);
            this.lstHVRANames.TabIndex = 180;
            // 
            // grpRasters
            // 
            this.grpRasters.Controls.Add(this.txtWNVCname);
            this.grpRasters.Controls.Add(this.lblWNVC);
            this.grpRasters.Controls.Add(this.txtCellSize);
            this.grpRasters.Controls.Add(this.lblCellSize);
            this.grpRasters.Controls.Add(this.label14);
            this.grpRasters.Controls.Add(this.cboSpatialRef);
            this.grpRasters.Controls.Add(this.pnlWork);
            this.grpRasters.Controls.Add(this.chkAddToMap);
            this.grpRasters.Controls.Add(this.lblFormat);
            this.grpRasters.Controls.Add(this.optItems);
            this.grpRasters.Controls.Add(this.optGdb);
            this.grpRasters.Controls.Add(this.btnBrowseTargetFolder);
            this.grpRasters.Controls.Add(this.txtTargetFolder);
            this.grpRasters.Controls.Add(this.lblTarget);
            this.grpRasters.Location = new System.Drawing.Point(12, 308);
            this.grpRasters.Name = "grpRasters";
            this.grpRasters.Size = new System.Drawing.Size(613, 145);
            this.grpRasters.TabIndex = 181;
            this.grpRasters.TabStop = false;
            this.grpRasters.Text = "Raster outputs";
            // 
            // txtWNVCname
            // 
            this.txtWNVCname.Location = new System.Drawing.Point(149, 22);
            this.txtWNVCname.Name = "txtWNVCname";
            this.txtWNVCname.Size = new System.Drawing.Size(141, 20);
            this.txtWNVCname.TabIndex = 179;
            // 
            // lblWNVC
            // 
            this.lblWNVC.AutoSize = true;
            this.lblWNVC.Location = new System.Drawing.Point(8, 25);
            this.lblWNVC.Name = "lblWNVC";
            this.lblWNVC.Size = new System.Drawing.Size(136, 13);
            this.lblWNVC.TabIndex = 176;
            this.lblWNVC.Text = "Weighted NVC raster name";
            // 
            // txtCellSize
            // 
            this.txtCellSize.Location = new System.Drawing.Point(507, 52);
            this.txtCellSize.Name = "txtCellSize";
            this.txtCellSize.Size = new System.Drawing.Size(46, 20);
            this.txtCellSize.TabIndex = 175;
            this.txtCellSize.Text = "30";
            this.txtCellSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblCellSize
            // 
            this.lblCellSize.AutoSize = true;
            this.lblCellSize.Location = new System.Drawing.Point(410, 55);
            this.lblCellSize.Name = "lblCellSize";
            this.lblCellSize.Size = new System.Drawing.Size(45, 13);
            this.lblCellSize.TabIndex = 174;
            this.lblCellSize.Text = "Cell size";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(8, 55);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(87, 13);
            this.label14.TabIndex = 173;
            this.label14.Text = "Spatial reference";
            // 
            // cboSpatialRef
            // 
            this.cboSpatialRef.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSpatialRef.FormattingEnabled = true;
            this.cboSpatialRef.Location = new System.Drawing.Point(106, 52);
            this.cboSpatialRef.Name = "cboSpatialRef";
            this.cboSpatialRef.Size = new System.Drawing.Size(222, 21);
            this.cboSpatialRef.TabIndex = 172;
            // 
            // pnlWork
            // 
            this.pnlWork.Controls.Add(this.txtWorkFolder);
            this.pnlWork.Controls.Add(this.lblWorkFolder);
            this.pnlWork.Controls.Add(this.btnBrowseWorkFolder);
            this.pnlWork.Location = new System.Drawing.Point(120, 110);
            this.pnlWork.Name = "pnlWork";
            this.pnlWork.Size = new System.Drawing.Size(481, 23);
            this.pnlWork.TabIndex = 171;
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
            // chkAddToMap
            // 
            this.chkAddToMap.AutoSize = true;
            this.chkAddToMap.Checked = true;
            this.chkAddToMap.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAddToMap.Location = new System.Drawing.Point(132, 124);
            this.chkAddToMap.Name = "chkAddToMap";
            this.chkAddToMap.Size = new System.Drawing.Size(118, 17);
            this.chkAddToMap.TabIndex = 167;
            this.chkAddToMap.Text = "Add outputs to map";
            this.chkAddToMap.UseVisualStyleBackColor = true;
            // 
            // lblFormat
            // 
            this.lblFormat.AutoSize = true;
            this.lblFormat.Location = new System.Drawing.Point(5, 81);
            this.lblFormat.Name = "lblFormat";
            this.lblFormat.Size = new System.Drawing.Size(74, 13);
            this.lblFormat.TabIndex = 168;
            this.lblFormat.Text = "Output format:";
            // 
            // optItems
            // 
            this.optItems.AutoSize = true;
            this.optItems.Checked = true;
            this.optItems.Location = new System.Drawing.Point(8, 97);
            this.optItems.Name = "optItems";
            this.optItems.Size = new System.Drawing.Size(97, 17);
            this.optItems.TabIndex = 170;
            this.optItems.TabStop = true;
            this.optItems.Text = "Individual items";
            this.optItems.UseVisualStyleBackColor = true;
            this.optItems.CheckedChanged += new System.EventHandler(this.optSeparate_CheckedChanged);
            // 
            // optGdb
            // 
            this.optGdb.AutoSize = true;
            this.optGdb.Location = new System.Drawing.Point(8, 120);
            this.optGdb.Name = "optGdb";
            this.optGdb.Size = new System.Drawing.Size(89, 17);
            this.optGdb.TabIndex = 169;
            this.optGdb.Text = "Geodatabase";
            this.optGdb.UseVisualStyleBackColor = true;
            this.optGdb.CheckedChanged += new System.EventHandler(this.optGdb_CheckedChanged);
            // 
            // btnBrowseTargetFolder
            // 
            this.btnBrowseTargetFolder.Location = new System.Drawing.Point(577, 81);
            this.btnBrowseTargetFolder.Name = "btnBrowseTargetFolder";
            this.btnBrowseTargetFolder.Size = new System.Drawing.Size(24, 23);
            this.btnBrowseTargetFolder.TabIndex = 166;
            this.btnBrowseTargetFolder.Text = "...";
            this.btnBrowseTargetFolder.UseVisualStyleBackColor = true;
            this.btnBrowseTargetFolder.Click += new System.EventHandler(this.btnBrowseTargetFolder_Click);
            // 
            // txtTargetFolder
            // 
            this.txtTargetFolder.Location = new System.Drawing.Point(204, 83);
            this.txtTargetFolder.Name = "txtTargetFolder";
            this.txtTargetFolder.Size = new System.Drawing.Size(368, 20);
            this.txtTargetFolder.TabIndex = 165;
            // 
            // lblTarget
            // 
            this.lblTarget.AutoSize = true;
            this.lblTarget.Location = new System.Drawing.Point(127, 86);
            this.lblTarget.Name = "lblTarget";
            this.lblTarget.Size = new System.Drawing.Size(67, 13);
            this.lblTarget.TabIndex = 164;
            this.lblTarget.Text = "Target folder";
            // 
            // WeightedNVCWin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(639, 494);
            this.Controls.Add(this.grpRasters);
            this.Controls.Add(this.lstHVRANames);
            this.Controls.Add(this.lstHVRAs);
            this.Controls.Add(this.btnAddHVRA);
            this.Controls.Add(this.btnCalculate);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.cboFLP);
            this.Controls.Add(this.label1);
            this.Name = "WeightedNVCWin";
            this.Text = "WeightedNVCWin";
            this.grpRasters.ResumeLayout(false);
            this.grpRasters.PerformLayout();
            this.pnlWork.ResumeLayout(false);
            this.pnlWork.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private ProgressMeter mProgressMeter = new ProgressMeter();
        private System.Windows.Forms.ComboBox cboFLP;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnCalculate;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnAddHVRA;
        private System.Windows.Forms.ListView lstHVRAs;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.ColumnHeader colSource;
        private System.Windows.Forms.ColumnHeader colRI;
        private System.Windows.Forms.ColumnHeader colFL1;
        private System.Windows.Forms.ColumnHeader colFL2;
        private System.Windows.Forms.ColumnHeader colFL3;
        private System.Windows.Forms.ColumnHeader colFL4;
        private System.Windows.Forms.ColumnHeader colFL5;
        private System.Windows.Forms.ColumnHeader colFL6;
        private System.Windows.Forms.ListBox lstHVRANames;
        private System.Windows.Forms.GroupBox grpRasters;
        protected internal System.Windows.Forms.TextBox txtWNVCname;
        private System.Windows.Forms.Label lblWNVC;
        private System.Windows.Forms.TextBox txtCellSize;
        private System.Windows.Forms.Label lblCellSize;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox cboSpatialRef;
        private System.Windows.Forms.Panel pnlWork;
        private System.Windows.Forms.TextBox txtWorkFolder;
        private System.Windows.Forms.Label lblWorkFolder;
        private System.Windows.Forms.Button btnBrowseWorkFolder;
        private System.Windows.Forms.CheckBox chkAddToMap;
        private System.Windows.Forms.Label lblFormat;
        private System.Windows.Forms.RadioButton optItems;
        protected internal System.Windows.Forms.RadioButton optGdb;
        private System.Windows.Forms.Button btnBrowseTargetFolder;
        protected internal System.Windows.Forms.TextBox txtTargetFolder;
        private System.Windows.Forms.Label lblTarget;
    }
}
