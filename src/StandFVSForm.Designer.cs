namespace ArcFuels
{
    partial class StandFVSForm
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.chkPause = new System.Windows.Forms.CheckBox();
            this.txtTreeListYear = new System.Windows.Forms.TextBox();
            this.chkTreeLists = new System.Windows.Forms.CheckBox();
            this.chkOverridePostFireFM = new System.Windows.Forms.CheckBox();
            this.chkOverridePostCutFM = new System.Windows.Forms.CheckBox();
            this.chkOverridePretreatFM = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtCycleLength = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtCycles = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cboFMSet = new System.Windows.Forms.ComboBox();
            this.btnBrowseOutputFolder = new System.Windows.Forms.Button();
            this.txtOutputFolder = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.grpOut = new System.Windows.Forms.GroupBox();
            this.btnNexus = new System.Windows.Forms.Button();
            this.chkInsectRisks = new System.Windows.Forms.CheckBox();
            this.chkNexus = new System.Windows.Forms.CheckBox();
            this.chkOpenSpreadsheet = new System.Windows.Forms.CheckBox();
            this.chkGraphs = new System.Windows.Forms.CheckBox();
            this.chkSpreadsheet = new System.Windows.Forms.CheckBox();
            this.chkSVS = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cboFMPostFire = new System.Windows.Forms.ComboBox();
            this.cboFMPostCut = new System.Windows.Forms.ComboBox();
            this.cboFMPreTreat = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.chkCutLists = new System.Windows.Forms.CheckBox();
            this.btnBrowseSVSPath = new System.Windows.Forms.Button();
            this.txtSVSPath = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.btnBrowseFVSPath = new System.Windows.Forms.Button();
            this.txtFVSPath = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.pnlNexus = new System.Windows.Forms.Panel();
            this.grpOut.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.pnlNexus.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkPause
            // 
            this.chkPause.AutoSize = true;
            this.chkPause.Location = new System.Drawing.Point(9, 114);
            this.chkPause.Name = "chkPause";
            this.chkPause.Size = new System.Drawing.Size(135, 17);
            this.chkPause.TabIndex = 110;
            this.chkPause.Text = "Add Pause in batch file";
            this.chkPause.UseVisualStyleBackColor = true;
            this.chkPause.CheckedChanged += new System.EventHandler(this.chkPause_CheckedChanged);
            // 
            // txtTreeListYear
            // 
            this.txtTreeListYear.Location = new System.Drawing.Point(111, 65);
            this.txtTreeListYear.Name = "txtTreeListYear";
            this.txtTreeListYear.Size = new System.Drawing.Size(42, 20);
            this.txtTreeListYear.TabIndex = 109;
            this.txtTreeListYear.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtTreeListYear.TextChanged += new System.EventHandler(this.txtTreeListYear_TextChanged);
            // 
            // chkTreeLists
            // 
            this.chkTreeLists.AutoSize = true;
            this.chkTreeLists.Location = new System.Drawing.Point(9, 48);
            this.chkTreeLists.Name = "chkTreeLists";
            this.chkTreeLists.Size = new System.Drawing.Size(111, 17);
            this.chkTreeLists.TabIndex = 108;
            this.chkTreeLists.Text = "Generate tree lists";
            this.chkTreeLists.UseVisualStyleBackColor = true;
            this.chkTreeLists.CheckedChanged += new System.EventHandler(this.chkTreeLists_CheckedChanged);
            // 
            // chkOverridePostFireFM
            // 
            this.chkOverridePostFireFM.AutoSize = true;
            this.chkOverridePostFireFM.Location = new System.Drawing.Point(180, 105);
            this.chkOverridePostFireFM.Name = "chkOverridePostFireFM";
            this.chkOverridePostFireFM.Size = new System.Drawing.Size(189, 17);
            this.chkOverridePostFireFM.TabIndex = 107;
            this.chkOverridePostFireFM.Text = "Override FFE Fuel Model - post fire";
            this.chkOverridePostFireFM.UseVisualStyleBackColor = true;
            this.chkOverridePostFireFM.CheckedChanged += new System.EventHandler(this.chkOverridePostFireFM_CheckedChanged);
            // 
            // chkOverridePostCutFM
            // 
            this.chkOverridePostCutFM.AutoSize = true;
            this.chkOverridePostCutFM.Location = new System.Drawing.Point(180, 82);
            this.chkOverridePostCutFM.Name = "chkOverridePostCutFM";
            this.chkOverridePostCutFM.Size = new System.Drawing.Size(190, 17);
            this.chkOverridePostCutFM.TabIndex = 106;
            this.chkOverridePostCutFM.Text = "Override FFE Fuel Model - post cut";
            this.chkOverridePostCutFM.UseVisualStyleBackColor = true;
            this.chkOverridePostCutFM.CheckedChanged += new System.EventHandler(this.chkOverridePostCutFM_CheckedChanged);
            // 
            // chkOverridePretreatFM
            // 
            this.chkOverridePretreatFM.AutoSize = true;
            this.chkOverridePretreatFM.Location = new System.Drawing.Point(180, 59);
            this.chkOverridePretreatFM.Name = "chkOverridePretreatFM";
            this.chkOverridePretreatFM.Size = new System.Drawing.Size(188, 17);
            this.chkOverridePretreatFM.TabIndex = 105;
            this.chkOverridePretreatFM.Text = "Override FFE Fuel Model - pretreat";
            this.chkOverridePretreatFM.UseVisualStyleBackColor = true;
            this.chkOverridePretreatFM.CheckedChanged += new System.EventHandler(this.chkOverridePretreatFM_CheckedChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(335, 25);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(78, 13);
            this.label4.TabIndex = 103;
            this.label4.Text = "Fuel Model Set";
            // 
            // txtCycleLength
            // 
            this.txtCycleLength.Location = new System.Drawing.Point(242, 22);
            this.txtCycleLength.Name = "txtCycleLength";
            this.txtCycleLength.Size = new System.Drawing.Size(42, 20);
            this.txtCycleLength.TabIndex = 102;
            this.txtCycleLength.TextChanged += new System.EventHandler(this.txtCycleLength_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(156, 25);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(81, 13);
            this.label3.TabIndex = 101;
            this.label3.Text = "Years per Cycle";
            // 
            // txtCycles
            // 
            this.txtCycles.Location = new System.Drawing.Point(63, 22);
            this.txtCycles.Name = "txtCycles";
            this.txtCycles.Size = new System.Drawing.Size(42, 20);
            this.txtCycles.TabIndex = 100;
            this.txtCycles.TextChanged += new System.EventHandler(this.txtCycles_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(38, 13);
            this.label2.TabIndex = 99;
            this.label2.Text = "Cycles";
            // 
            // cboFMSet
            // 
            this.cboFMSet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFMSet.FormattingEnabled = true;
            this.cboFMSet.Location = new System.Drawing.Point(418, 22);
            this.cboFMSet.Name = "cboFMSet";
            this.cboFMSet.Size = new System.Drawing.Size(67, 21);
            this.cboFMSet.TabIndex = 98;
            this.cboFMSet.SelectedIndexChanged += new System.EventHandler(this.cboFMSet_SelectedIndexChanged);
            // 
            // btnBrowseOutputFolder
            // 
            this.btnBrowseOutputFolder.Location = new System.Drawing.Point(462, 213);
            this.btnBrowseOutputFolder.Name = "btnBrowseOutputFolder";
            this.btnBrowseOutputFolder.Size = new System.Drawing.Size(24, 23);
            this.btnBrowseOutputFolder.TabIndex = 113;
            this.btnBrowseOutputFolder.Text = "...";
            this.btnBrowseOutputFolder.UseVisualStyleBackColor = true;
            this.btnBrowseOutputFolder.Click += new System.EventHandler(this.btnBrowseOutputFolder_Click);
            // 
            // txtOutputFolder
            // 
            this.txtOutputFolder.Location = new System.Drawing.Point(92, 215);
            this.txtOutputFolder.Name = "txtOutputFolder";
            this.txtOutputFolder.Size = new System.Drawing.Size(364, 20);
            this.txtOutputFolder.TabIndex = 112;
            this.txtOutputFolder.TextChanged += new System.EventHandler(this.txtOutputFolder_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 218);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 13);
            this.label1.TabIndex = 111;
            this.label1.Text = "Output Folder";
            // 
            // grpOut
            // 
            this.grpOut.Controls.Add(this.pnlNexus);
            this.grpOut.Controls.Add(this.chkInsectRisks);
            this.grpOut.Controls.Add(this.chkOpenSpreadsheet);
            this.grpOut.Controls.Add(this.chkGraphs);
            this.grpOut.Controls.Add(this.chkSpreadsheet);
            this.grpOut.Controls.Add(this.chkSVS);
            this.grpOut.Location = new System.Drawing.Point(3, 250);
            this.grpOut.Name = "grpOut";
            this.grpOut.Size = new System.Drawing.Size(496, 119);
            this.grpOut.TabIndex = 114;
            this.grpOut.TabStop = false;
            this.grpOut.Text = "FVS Outputs to Produce / Display";
            // 
            // btnNexus
            // 
            this.btnNexus.Location = new System.Drawing.Point(25, 28);
            this.btnNexus.Name = "btnNexus";
            this.btnNexus.Size = new System.Drawing.Size(110, 23);
            this.btnNexus.TabIndex = 5;
            this.btnNexus.Text = "Edit Default Inputs";
            this.btnNexus.UseVisualStyleBackColor = true;
            this.btnNexus.Click += new System.EventHandler(this.btnNexus_Click);
            // 
            // chkInsectRisks
            // 
            this.chkInsectRisks.AutoSize = true;
            this.chkInsectRisks.Location = new System.Drawing.Point(270, 74);
            this.chkInsectRisks.Name = "chkInsectRisks";
            this.chkInsectRisks.Size = new System.Drawing.Size(114, 17);
            this.chkInsectRisks.TabIndex = 6;
            this.chkInsectRisks.Text = "Insect Risk Report";
            this.chkInsectRisks.Visible = false;
            this.chkInsectRisks.CheckedChanged += new System.EventHandler(this.chkInsectRisks_CheckedChanged);
            // 
            // chkNexus
            // 
            this.chkNexus.AutoSize = true;
            this.chkNexus.Location = new System.Drawing.Point(9, 9);
            this.chkNexus.Name = "chkNexus";
            this.chkNexus.Size = new System.Drawing.Size(135, 17);
            this.chkNexus.TabIndex = 4;
            this.chkNexus.Text = "Generate Nexus Inputs";
            this.chkNexus.UseVisualStyleBackColor = true;
            this.chkNexus.CheckedChanged += new System.EventHandler(this.chkNexus_CheckedChanged);
            // 
            // chkOpenSpreadsheet
            // 
            this.chkOpenSpreadsheet.AutoSize = true;
            this.chkOpenSpreadsheet.Location = new System.Drawing.Point(27, 97);
            this.chkOpenSpreadsheet.Name = "chkOpenSpreadsheet";
            this.chkOpenSpreadsheet.Size = new System.Drawing.Size(115, 17);
            this.chkOpenSpreadsheet.TabIndex = 3;
            this.chkOpenSpreadsheet.Text = "Open Spreadsheet";
            this.chkOpenSpreadsheet.CheckedChanged += new System.EventHandler(this.chkOpenSpreadsheet_CheckedChanged);
            // 
            // chkGraphs
            // 
            this.chkGraphs.AutoSize = true;
            this.chkGraphs.Location = new System.Drawing.Point(27, 74);
            this.chkGraphs.Name = "chkGraphs";
            this.chkGraphs.Size = new System.Drawing.Size(170, 17);
            this.chkGraphs.TabIndex = 2;
            this.chkGraphs.Text = "Generate Spreadsheet Graphs";
            this.chkGraphs.UseVisualStyleBackColor = true;
            this.chkGraphs.CheckedChanged += new System.EventHandler(this.chkGraphs_CheckedChanged);
            // 
            // chkSpreadsheet
            // 
            this.chkSpreadsheet.AutoSize = true;
            this.chkSpreadsheet.Location = new System.Drawing.Point(27, 51);
            this.chkSpreadsheet.Name = "chkSpreadsheet";
            this.chkSpreadsheet.Size = new System.Drawing.Size(133, 17);
            this.chkSpreadsheet.TabIndex = 1;
            this.chkSpreadsheet.Text = "Generate Spreadsheet";
            this.chkSpreadsheet.CheckedChanged += new System.EventHandler(this.chkSpreadsheet_CheckedChanged);
            // 
            // chkSVS
            // 
            this.chkSVS.AutoSize = true;
            this.chkSVS.Checked = true;
            this.chkSVS.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSVS.Location = new System.Drawing.Point(27, 28);
            this.chkSVS.Name = "chkSVS";
            this.chkSVS.Size = new System.Drawing.Size(122, 17);
            this.chkSVS.TabIndex = 0;
            this.chkSVS.Text = "View Results in SVS";
            this.chkSVS.UseVisualStyleBackColor = true;
            this.chkSVS.CheckedChanged += new System.EventHandler(this.chkSVS_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cboFMPostFire);
            this.groupBox1.Controls.Add(this.cboFMPostCut);
            this.groupBox1.Controls.Add(this.cboFMPreTreat);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.chkCutLists);
            this.groupBox1.Controls.Add(this.chkPause);
            this.groupBox1.Controls.Add(this.cboFMSet);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtCycles);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txtCycleLength);
            this.groupBox1.Controls.Add(this.txtTreeListYear);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.chkTreeLists);
            this.groupBox1.Controls.Add(this.chkOverridePretreatFM);
            this.groupBox1.Controls.Add(this.chkOverridePostFireFM);
            this.groupBox1.Controls.Add(this.chkOverridePostCutFM);
            this.groupBox1.Location = new System.Drawing.Point(3, 65);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(496, 135);
            this.groupBox1.TabIndex = 115;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "FVS Options";
            // 
            // cboFMPostFire
            // 
            this.cboFMPostFire.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFMPostFire.FormattingEnabled = true;
            this.cboFMPostFire.Location = new System.Drawing.Point(376, 103);
            this.cboFMPostFire.Name = "cboFMPostFire";
            this.cboFMPostFire.Size = new System.Drawing.Size(109, 21);
            this.cboFMPostFire.TabIndex = 115;
            this.cboFMPostFire.SelectedIndexChanged += new System.EventHandler(this.cboFMPostFire_SelectedIndexChanged);
            // 
            // cboFMPostCut
            // 
            this.cboFMPostCut.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFMPostCut.FormattingEnabled = true;
            this.cboFMPostCut.Location = new System.Drawing.Point(376, 80);
            this.cboFMPostCut.Name = "cboFMPostCut";
            this.cboFMPostCut.Size = new System.Drawing.Size(109, 21);
            this.cboFMPostCut.TabIndex = 114;
            this.cboFMPostCut.SelectedIndexChanged += new System.EventHandler(this.cboFMPostCut_SelectedIndexChanged);
            // 
            // cboFMPreTreat
            // 
            this.cboFMPreTreat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFMPreTreat.FormattingEnabled = true;
            this.cboFMPreTreat.Location = new System.Drawing.Point(376, 57);
            this.cboFMPreTreat.Name = "cboFMPreTreat";
            this.cboFMPreTreat.Size = new System.Drawing.Size(109, 21);
            this.cboFMPreTreat.TabIndex = 113;
            this.cboFMPreTreat.SelectedIndexChanged += new System.EventHandler(this.cboFMPreTreat_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(24, 68);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(81, 13);
            this.label5.TabIndex = 112;
            this.label5.Text = "after year/cycle";
            // 
            // chkCutLists
            // 
            this.chkCutLists.AutoSize = true;
            this.chkCutLists.Location = new System.Drawing.Point(9, 91);
            this.chkCutLists.Name = "chkCutLists";
            this.chkCutLists.Size = new System.Drawing.Size(108, 17);
            this.chkCutLists.TabIndex = 111;
            this.chkCutLists.Text = "Generate cut lists";
            this.chkCutLists.UseVisualStyleBackColor = true;
            this.chkCutLists.CheckedChanged += new System.EventHandler(this.chkCutLists_CheckedChanged);
            // 
            // btnBrowseSVSPath
            // 
            this.btnBrowseSVSPath.Location = new System.Drawing.Point(464, 27);
            this.btnBrowseSVSPath.Name = "btnBrowseSVSPath";
            this.btnBrowseSVSPath.Size = new System.Drawing.Size(24, 23);
            this.btnBrowseSVSPath.TabIndex = 121;
            this.btnBrowseSVSPath.Text = "...";
            this.btnBrowseSVSPath.UseVisualStyleBackColor = true;
            this.btnBrowseSVSPath.Click += new System.EventHandler(this.btnBrowseSVSPath_Click);
            // 
            // txtSVSPath
            // 
            this.txtSVSPath.Location = new System.Drawing.Point(94, 29);
            this.txtSVSPath.Name = "txtSVSPath";
            this.txtSVSPath.Size = new System.Drawing.Size(364, 20);
            this.txtSVSPath.TabIndex = 120;
            this.txtSVSPath.TextChanged += new System.EventHandler(this.txtSVSPath_TextChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(11, 32);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(70, 13);
            this.label7.TabIndex = 119;
            this.label7.Text = "SVS Program";
            // 
            // btnBrowseFVSPath
            // 
            this.btnBrowseFVSPath.Location = new System.Drawing.Point(464, 1);
            this.btnBrowseFVSPath.Name = "btnBrowseFVSPath";
            this.btnBrowseFVSPath.Size = new System.Drawing.Size(24, 23);
            this.btnBrowseFVSPath.TabIndex = 118;
            this.btnBrowseFVSPath.Text = "...";
            this.btnBrowseFVSPath.UseVisualStyleBackColor = true;
            this.btnBrowseFVSPath.Click += new System.EventHandler(this.btnBrowseFVSPath_Click);
            // 
            // txtFVSPath
            // 
            this.txtFVSPath.Location = new System.Drawing.Point(94, 3);
            this.txtFVSPath.Name = "txtFVSPath";
            this.txtFVSPath.Size = new System.Drawing.Size(364, 20);
            this.txtFVSPath.TabIndex = 117;
            this.txtFVSPath.TextChanged += new System.EventHandler(this.txtFVSPath_TextChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(11, 6);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(69, 13);
            this.label8.TabIndex = 116;
            this.label8.Text = "FVS Program";
            // 
            // pnlNexus
            // 
            this.pnlNexus.Controls.Add(this.chkNexus);
            this.pnlNexus.Controls.Add(this.btnNexus);
            this.pnlNexus.Location = new System.Drawing.Point(261, 19);
            this.pnlNexus.Name = "pnlNexus";
            this.pnlNexus.Size = new System.Drawing.Size(163, 56);
            this.pnlNexus.TabIndex = 122;
            // 
            // StandFVSForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnBrowseSVSPath);
            this.Controls.Add(this.txtSVSPath);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.btnBrowseFVSPath);
            this.Controls.Add(this.txtFVSPath);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnBrowseOutputFolder);
            this.Controls.Add(this.txtOutputFolder);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.grpOut);
            this.Name = "StandFVSForm";
            this.Size = new System.Drawing.Size(503, 372);
            this.grpOut.ResumeLayout(false);
            this.grpOut.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.pnlNexus.ResumeLayout(false);
            this.pnlNexus.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.CheckBox chkPause;
        private System.Windows.Forms.TextBox txtTreeListYear;
        private System.Windows.Forms.CheckBox chkTreeLists;
        private System.Windows.Forms.CheckBox chkOverridePostFireFM;
        private System.Windows.Forms.CheckBox chkOverridePostCutFM;
        private System.Windows.Forms.CheckBox chkOverridePretreatFM;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtCycleLength;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtCycles;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cboFMSet;
        private System.Windows.Forms.Button btnBrowseOutputFolder;
        private System.Windows.Forms.TextBox txtOutputFolder;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox grpOut;
        private System.Windows.Forms.Button btnNexus;
        private System.Windows.Forms.CheckBox chkInsectRisks;
        private System.Windows.Forms.CheckBox chkNexus;
        private System.Windows.Forms.CheckBox chkOpenSpreadsheet;
        private System.Windows.Forms.CheckBox chkGraphs;
        private System.Windows.Forms.CheckBox chkSpreadsheet;
        private System.Windows.Forms.CheckBox chkSVS;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnBrowseSVSPath;
        private System.Windows.Forms.TextBox txtSVSPath;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btnBrowseFVSPath;
        private System.Windows.Forms.TextBox txtFVSPath;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.CheckBox chkCutLists;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cboFMPostFire;
        private System.Windows.Forms.ComboBox cboFMPostCut;
        private System.Windows.Forms.ComboBox cboFMPreTreat;
        private System.Windows.Forms.Panel pnlNexus;
    }
}
