namespace ArcFuels
{
    partial class ProjectSettingsWin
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

        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPrograms = new System.Windows.Forms.TabPage();
            this.btnBrowseFVSPath = new System.Windows.Forms.Button();
            this.txtFVSPath = new System.Windows.Forms.TextBox();
            this.lblFVS = new System.Windows.Forms.Label();
            this.btnBrowseSVSPath = new System.Windows.Forms.Button();
            this.txtSVSPath = new System.Windows.Forms.TextBox();
            this.lblSVS = new System.Windows.Forms.Label();
            this.btnBrowsePPEPath = new System.Windows.Forms.Button();
            this.txtPPEPath = new System.Windows.Forms.TextBox();
            this.lblPPE = new System.Windows.Forms.Label();
            this.btnBrowseLTD = new System.Windows.Forms.Button();
            this.txtLTDPath = new System.Windows.Forms.TextBox();
            this.lblLTD = new System.Windows.Forms.Label();
            this.btnBrowseFlamMapPath = new System.Windows.Forms.Button();
            this.txtFlamMapPath = new System.Windows.Forms.TextBox();
            this.lblFlamMap = new System.Windows.Forms.Label();
            this.btnBrowseNexusPath = new System.Windows.Forms.Button();
            this.txtNexusPath = new System.Windows.Forms.TextBox();
            this.lblNexus = new System.Windows.Forms.Label();
            this.btnBrowseBehavePath = new System.Windows.Forms.Button();
            this.txtBehavePath = new System.Windows.Forms.TextBox();
            this.lblBehave = new System.Windows.Forms.Label();
            this.btnBrowseFarsitePath = new System.Windows.Forms.Button();
            this.txtFarsitePath = new System.Windows.Forms.TextBox();
            this.lblFarsite = new System.Windows.Forms.Label();
            this.btnBrowseFOFEMPath = new System.Windows.Forms.Button();
            this.txtFOFEMPath = new System.Windows.Forms.TextBox();
            this.lblFOFEM = new System.Windows.Forms.Label();
            this.btnBrowseFireFamilyPath = new System.Windows.Forms.Button();
            this.txtFireFamilyPath = new System.Windows.Forms.TextBox();
            this.lblFireFamily = new System.Windows.Forms.Label();
            this.btnBrowseFSProPath = new System.Windows.Forms.Button();
            this.txtFSProPath = new System.Windows.Forms.TextBox();
            this.lblFSPro = new System.Windows.Forms.Label();
            this.tabFolders = new System.Windows.Forms.TabPage();
            this.btnBrowseNexusFolder = new System.Windows.Forms.Button();
            this.txtNexusFolder = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.btnBrowseOutputFolder = new System.Windows.Forms.Button();
            this.txtOutputFolder = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btnBrowseKcpFolder = new System.Windows.Forms.Button();
            this.txtKcpFolder = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnBrowseDataFolder = new System.Windows.Forms.Button();
            this.txtDataFolder = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnBrowseArcFuelsFolder = new System.Windows.Forms.Button();
            this.txtArcFuelsFolder = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPrograms.SuspendLayout();
            this.tabFolders.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPrograms);
            this.tabControl1.Controls.Add(this.tabFolders);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(522, 318);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPrograms
            // 
            this.tabPrograms.BackColor = System.Drawing.SystemColors.Control;
            this.tabPrograms.Controls.Add(this.btnBrowseFVSPath);
            this.tabPrograms.Controls.Add(this.txtFVSPath);
            this.tabPrograms.Controls.Add(this.lblFVS);
            this.tabPrograms.Controls.Add(this.btnBrowseSVSPath);
            this.tabPrograms.Controls.Add(this.txtSVSPath);
            this.tabPrograms.Controls.Add(this.lblSVS);
            this.tabPrograms.Controls.Add(this.btnBrowsePPEPath);
            this.tabPrograms.Controls.Add(this.txtPPEPath);
            this.tabPrograms.Controls.Add(this.lblPPE);
            this.tabPrograms.Controls.Add(this.btnBrowseLTD);
            this.tabPrograms.Controls.Add(this.txtLTDPath);
            this.tabPrograms.Controls.Add(this.lblLTD);
            this.tabPrograms.Controls.Add(this.btnBrowseFlamMapPath);
            this.tabPrograms.Controls.Add(this.txtFlamMapPath);
            this.tabPrograms.Controls.Add(this.lblFlamMap);
            this.tabPrograms.Controls.Add(this.btnBrowseNexusPath);
            this.tabPrograms.Controls.Add(this.txtNexusPath);
            this.tabPrograms.Controls.Add(this.lblNexus);
            this.tabPrograms.Controls.Add(this.btnBrowseBehavePath);
            this.tabPrograms.Controls.Add(this.txtBehavePath);
            this.tabPrograms.Controls.Add(this.lblBehave);
            this.tabPrograms.Controls.Add(this.btnBrowseFarsitePath);
            this.tabPrograms.Controls.Add(this.txtFarsitePath);
            this.tabPrograms.Controls.Add(this.lblFarsite);
            this.tabPrograms.Controls.Add(this.btnBrowseFOFEMPath);
            this.tabPrograms.Controls.Add(this.txtFOFEMPath);
            this.tabPrograms.Controls.Add(this.lblFOFEM);
            this.tabPrograms.Controls.Add(this.btnBrowseFireFamilyPath);
            this.tabPrograms.Controls.Add(this.txtFireFamilyPath);
            this.tabPrograms.Controls.Add(this.lblFireFamily);
            this.tabPrograms.Controls.Add(this.btnBrowseFSProPath);
            this.tabPrograms.Controls.Add(this.txtFSProPath);
            this.tabPrograms.Controls.Add(this.lblFSPro);
            this.tabPrograms.Location = new System.Drawing.Point(4, 22);
            this.tabPrograms.Name = "tabPrograms";
            this.tabPrograms.Padding = new System.Windows.Forms.Padding(3);
            this.tabPrograms.Size = new System.Drawing.Size(514, 292);
            this.tabPrograms.TabIndex = 1;
            this.tabPrograms.Text = "Programs";
            // 
            // btnBrowseFVSPath
            // 
            this.btnBrowseFVSPath.Location = new System.Drawing.Point(484, 4);
            this.btnBrowseFVSPath.Name = "btnBrowseFVSPath";
            this.btnBrowseFVSPath.Size = new System.Drawing.Size(24, 23);
            this.btnBrowseFVSPath.TabIndex = 2;
            this.btnBrowseFVSPath.Text = "...";
            this.btnBrowseFVSPath.UseVisualStyleBackColor = true;
            this.btnBrowseFVSPath.Click += new System.EventHandler(this.btnBrowseFVSPath_Click);
            // 
            // txtFVSPath
            // 
            this.txtFVSPath.Location = new System.Drawing.Point(89, 6);
            this.txtFVSPath.Name = "txtFVSPath";
            this.txtFVSPath.Size = new System.Drawing.Size(389, 20);
            this.txtFVSPath.TabIndex = 1;
            this.txtFVSPath.TextChanged += new System.EventHandler(this.txtFVSPath_TextChanged);
            // 
            // lblFVS
            // 
            this.lblFVS.AutoSize = true;
            this.lblFVS.Location = new System.Drawing.Point(8, 9);
            this.lblFVS.Name = "lblFVS";
            this.lblFVS.Size = new System.Drawing.Size(27, 13);
            this.lblFVS.TabIndex = 0;
            this.lblFVS.Text = "FVS";
            // 
            // btnBrowseSVSPath
            // 
            this.btnBrowseSVSPath.Location = new System.Drawing.Point(484, 30);
            this.btnBrowseSVSPath.Name = "btnBrowseSVSPath";
            this.btnBrowseSVSPath.Size = new System.Drawing.Size(24, 23);
            this.btnBrowseSVSPath.TabIndex = 5;
            this.btnBrowseSVSPath.Text = "...";
            this.btnBrowseSVSPath.UseVisualStyleBackColor = true;
            this.btnBrowseSVSPath.Click += new System.EventHandler(this.btnBrowseSVSPath_Click);
            // 
            // txtSVSPath
            // 
            this.txtSVSPath.Location = new System.Drawing.Point(89, 32);
            this.txtSVSPath.Name = "txtSVSPath";
            this.txtSVSPath.Size = new System.Drawing.Size(389, 20);
            this.txtSVSPath.TabIndex = 4;
            this.txtSVSPath.TextChanged += new System.EventHandler(this.txtSVSPath_TextChanged);
            // 
            // lblSVS
            // 
            this.lblSVS.AutoSize = true;
            this.lblSVS.Location = new System.Drawing.Point(8, 35);
            this.lblSVS.Name = "lblSVS";
            this.lblSVS.Size = new System.Drawing.Size(28, 13);
            this.lblSVS.TabIndex = 3;
            this.lblSVS.Text = "SVS";
            // 
            // btnBrowsePPEPath
            // 
            this.btnBrowsePPEPath.Location = new System.Drawing.Point(484, 56);
            this.btnBrowsePPEPath.Name = "btnBrowsePPEPath";
            this.btnBrowsePPEPath.Size = new System.Drawing.Size(24, 23);
            this.btnBrowsePPEPath.TabIndex = 8;
            this.btnBrowsePPEPath.Text = "...";
            this.btnBrowsePPEPath.UseVisualStyleBackColor = true;
            this.btnBrowsePPEPath.Click += new System.EventHandler(this.btnBrowsePPEPath_Click);
            // 
            // txtPPEPath
            // 
            this.txtPPEPath.Location = new System.Drawing.Point(89, 58);
            this.txtPPEPath.Name = "txtPPEPath";
            this.txtPPEPath.Size = new System.Drawing.Size(389, 20);
            this.txtPPEPath.TabIndex = 7;
            this.txtPPEPath.TextChanged += new System.EventHandler(this.txtPPEPath_TextChanged);
            // 
            // lblPPE
            // 
            this.lblPPE.AutoSize = true;
            this.lblPPE.Location = new System.Drawing.Point(8, 61);
            this.lblPPE.Name = "lblPPE";
            this.lblPPE.Size = new System.Drawing.Size(28, 13);
            this.lblPPE.TabIndex = 6;
            this.lblPPE.Text = "PPE";
            // 
            // btnBrowseLTD
            // 
            this.btnBrowseLTD.Location = new System.Drawing.Point(484, 82);
            this.btnBrowseLTD.Name = "btnBrowseLTD";
            this.btnBrowseLTD.Size = new System.Drawing.Size(24, 23);
            this.btnBrowseLTD.TabIndex = 29;
            this.btnBrowseLTD.Text = "...";
            this.btnBrowseLTD.UseVisualStyleBackColor = true;
            this.btnBrowseLTD.Click += new System.EventHandler(this.btnBrowseLTDPath_Click);
            // 
            // txtLTDPath
            // 
            this.txtLTDPath.Location = new System.Drawing.Point(89, 84);
            this.txtLTDPath.Name = "txtLTDPath";
            this.txtLTDPath.Size = new System.Drawing.Size(389, 20);
            this.txtLTDPath.TabIndex = 28;
            this.txtLTDPath.TextChanged += new System.EventHandler(this.txtLTDPath_TextChanged);
            // 
            // lblLTD
            // 
            this.lblLTD.AutoSize = true;
            this.lblLTD.Location = new System.Drawing.Point(8, 87);
            this.lblLTD.Name = "lblLTD";
            this.lblLTD.Size = new System.Drawing.Size(28, 13);
            this.lblLTD.TabIndex = 27;
            this.lblLTD.Text = "LTD";
            // 
            // btnBrowseFlamMapPath
            // 
            this.btnBrowseFlamMapPath.Location = new System.Drawing.Point(484, 108);
            this.btnBrowseFlamMapPath.Name = "btnBrowseFlamMapPath";
            this.btnBrowseFlamMapPath.Size = new System.Drawing.Size(24, 23);
            this.btnBrowseFlamMapPath.TabIndex = 11;
            this.btnBrowseFlamMapPath.Text = "...";
            this.btnBrowseFlamMapPath.UseVisualStyleBackColor = true;
            this.btnBrowseFlamMapPath.Click += new System.EventHandler(this.btnBrowseFlamMapPath_Click);
            // 
            // txtFlamMapPath
            // 
            this.txtFlamMapPath.Location = new System.Drawing.Point(89, 110);
            this.txtFlamMapPath.Name = "txtFlamMapPath";
            this.txtFlamMapPath.Size = new System.Drawing.Size(389, 20);
            this.txtFlamMapPath.TabIndex = 10;
            this.txtFlamMapPath.TextChanged += new System.EventHandler(this.txtFlamMapPath_TextChanged);
            // 
            // lblFlamMap
            // 
            this.lblFlamMap.AutoSize = true;
            this.lblFlamMap.Location = new System.Drawing.Point(8, 113);
            this.lblFlamMap.Name = "lblFlamMap";
            this.lblFlamMap.Size = new System.Drawing.Size(50, 13);
            this.lblFlamMap.TabIndex = 9;
            this.lblFlamMap.Text = "FlamMap";
            // 
            // btnBrowseNexusPath
            // 
            this.btnBrowseNexusPath.Location = new System.Drawing.Point(484, 134);
            this.btnBrowseNexusPath.Name = "btnBrowseNexusPath";
            this.btnBrowseNexusPath.Size = new System.Drawing.Size(24, 23);
            this.btnBrowseNexusPath.TabIndex = 14;
            this.btnBrowseNexusPath.Text = "...";
            this.btnBrowseNexusPath.UseVisualStyleBackColor = true;
            this.btnBrowseNexusPath.Click += new System.EventHandler(this.btnBrowseNexusPath_Click);
            // 
            // txtNexusPath
            // 
            this.txtNexusPath.Location = new System.Drawing.Point(89, 136);
            this.txtNexusPath.Name = "txtNexusPath";
            this.txtNexusPath.Size = new System.Drawing.Size(389, 20);
            this.txtNexusPath.TabIndex = 13;
            this.txtNexusPath.TextChanged += new System.EventHandler(this.txtNexusPath_TextChanged);
            // 
            // lblNexus
            // 
            this.lblNexus.AutoSize = true;
            this.lblNexus.Location = new System.Drawing.Point(8, 139);
            this.lblNexus.Name = "lblNexus";
            this.lblNexus.Size = new System.Drawing.Size(37, 13);
            this.lblNexus.TabIndex = 12;
            this.lblNexus.Text = "Nexus";
            // 
            // btnBrowseBehavePath
            // 
            this.btnBrowseBehavePath.Location = new System.Drawing.Point(484, 160);
            this.btnBrowseBehavePath.Name = "btnBrowseBehavePath";
            this.btnBrowseBehavePath.Size = new System.Drawing.Size(24, 23);
            this.btnBrowseBehavePath.TabIndex = 17;
            this.btnBrowseBehavePath.Text = "...";
            this.btnBrowseBehavePath.UseVisualStyleBackColor = true;
            this.btnBrowseBehavePath.Click += new System.EventHandler(this.btnBrowseBehavePath_Click);
            // 
            // txtBehavePath
            // 
            this.txtBehavePath.Location = new System.Drawing.Point(89, 162);
            this.txtBehavePath.Name = "txtBehavePath";
            this.txtBehavePath.Size = new System.Drawing.Size(389, 20);
            this.txtBehavePath.TabIndex = 16;
            this.txtBehavePath.TextChanged += new System.EventHandler(this.txtBehavePath_TextChanged);
            // 
            // lblBehave
            // 
            this.lblBehave.AutoSize = true;
            this.lblBehave.Location = new System.Drawing.Point(8, 165);
            this.lblBehave.Name = "lblBehave";
            this.lblBehave.Size = new System.Drawing.Size(44, 13);
            this.lblBehave.TabIndex = 15;
            this.lblBehave.Text = "Behave";
            // 
            // btnBrowseFarsitePath
            // 
            this.btnBrowseFarsitePath.Location = new System.Drawing.Point(484, 186);
            this.btnBrowseFarsitePath.Name = "btnBrowseFarsitePath";
            this.btnBrowseFarsitePath.Size = new System.Drawing.Size(24, 23);
            this.btnBrowseFarsitePath.TabIndex = 20;
            this.btnBrowseFarsitePath.Text = "...";
            this.btnBrowseFarsitePath.UseVisualStyleBackColor = true;
            this.btnBrowseFarsitePath.Click += new System.EventHandler(this.btnBrowseFarsitePath_Click);
            // 
            // txtFarsitePath
            // 
            this.txtFarsitePath.Location = new System.Drawing.Point(89, 188);
            this.txtFarsitePath.Name = "txtFarsitePath";
            this.txtFarsitePath.Size = new System.Drawing.Size(389, 20);
            this.txtFarsitePath.TabIndex = 19;
            this.txtFarsitePath.TextChanged += new System.EventHandler(this.txtFarsitePath_TextChanged);
            // 
            // lblFarsite
            // 
            this.lblFarsite.AutoSize = true;
            this.lblFarsite.Location = new System.Drawing.Point(8, 191);
            this.lblFarsite.Name = "lblFarsite";
            this.lblFarsite.Size = new System.Drawing.Size(52, 13);
            this.lblFarsite.TabIndex = 18;
            this.lblFarsite.Text = "FARSITE";
            // 
            // btnBrowseFOFEMPath
            // 
            this.btnBrowseFOFEMPath.Location = new System.Drawing.Point(484, 212);
            this.btnBrowseFOFEMPath.Name = "btnBrowseFOFEMPath";
            this.btnBrowseFOFEMPath.Size = new System.Drawing.Size(24, 23);
            this.btnBrowseFOFEMPath.TabIndex = 23;
            this.btnBrowseFOFEMPath.Text = "...";
            this.btnBrowseFOFEMPath.UseVisualStyleBackColor = true;
            this.btnBrowseFOFEMPath.Click += new System.EventHandler(this.btnBrowseFOFEMPath_Click);
            // 
            // txtFOFEMPath
            // 
            this.txtFOFEMPath.Location = new System.Drawing.Point(89, 214);
            this.txtFOFEMPath.Name = "txtFOFEMPath";
            this.txtFOFEMPath.Size = new System.Drawing.Size(389, 20);
            this.txtFOFEMPath.TabIndex = 22;
            this.txtFOFEMPath.TextChanged += new System.EventHandler(this.txtFOFEMPath_TextChanged);
            // 
            // lblFOFEM
            // 
            this.lblFOFEM.AutoSize = true;
            this.lblFOFEM.Location = new System.Drawing.Point(8, 217);
            this.lblFOFEM.Name = "lblFOFEM";
            this.lblFOFEM.Size = new System.Drawing.Size(43, 13);
            this.lblFOFEM.TabIndex = 21;
            this.lblFOFEM.Text = "FOFEM";
            // 
            // btnBrowseFireFamilyPath
            // 
            this.btnBrowseFireFamilyPath.Location = new System.Drawing.Point(484, 238);
            this.btnBrowseFireFamilyPath.Name = "btnBrowseFireFamilyPath";
            this.btnBrowseFireFamilyPath.Size = new System.Drawing.Size(24, 23);
            this.btnBrowseFireFamilyPath.TabIndex = 26;
            this.btnBrowseFireFamilyPath.Text = "...";
            this.btnBrowseFireFamilyPath.UseVisualStyleBackColor = true;
            this.btnBrowseFireFamilyPath.Click += new System.EventHandler(this.btnBrowseFireFamilyPath_Click);
            // 
            // txtFireFamilyPath
            // 
            this.txtFireFamilyPath.Location = new System.Drawing.Point(89, 240);
            this.txtFireFamilyPath.Name = "txtFireFamilyPath";
            this.txtFireFamilyPath.Size = new System.Drawing.Size(389, 20);
            this.txtFireFamilyPath.TabIndex = 25;
            this.txtFireFamilyPath.TextChanged += new System.EventHandler(this.txtFireFamilyPath_TextChanged);
            // 
            // lblFireFamily
            // 
            this.lblFireFamily.AutoSize = true;
            this.lblFireFamily.Location = new System.Drawing.Point(8, 243);
            this.lblFireFamily.Name = "lblFireFamily";
            this.lblFireFamily.Size = new System.Drawing.Size(65, 13);
            this.lblFireFamily.TabIndex = 24;
            this.lblFireFamily.Text = "Fire Family +";
            // 
            // btnBrowseFSProPath
            // 
            this.btnBrowseFSProPath.Location = new System.Drawing.Point(484, 264);
            this.btnBrowseFSProPath.Name = "btnBrowseFSProPath";
            this.btnBrowseFSProPath.Size = new System.Drawing.Size(24, 23);
            this.btnBrowseFSProPath.TabIndex = 32;
            this.btnBrowseFSProPath.Text = "...";
            this.btnBrowseFSProPath.UseVisualStyleBackColor = true;
            this.btnBrowseFSProPath.Visible = false;
            this.btnBrowseFSProPath.Click += new System.EventHandler(this.btnBrowseFSProPath_Click);
            // 
            // txtFSProPath
            // 
            this.txtFSProPath.Location = new System.Drawing.Point(89, 266);
            this.txtFSProPath.Name = "txtFSProPath";
            this.txtFSProPath.Size = new System.Drawing.Size(389, 20);
            this.txtFSProPath.TabIndex = 31;
            this.txtFSProPath.Visible = false;
            this.txtFSProPath.TextChanged += new System.EventHandler(this.txtFSProPath_TextChanged);
            // 
            // lblFSPro
            // 
            this.lblFSPro.AutoSize = true;
            this.lblFSPro.Location = new System.Drawing.Point(8, 269);
            this.lblFSPro.Name = "lblFSPro";
            this.lblFSPro.Size = new System.Drawing.Size(36, 13);
            this.lblFSPro.TabIndex = 30;
            this.lblFSPro.Text = "FSPro";
            this.lblFSPro.Visible = false;
            // 
            // tabFolders
            // 
            this.tabFolders.BackColor = System.Drawing.SystemColors.Control;
            this.tabFolders.Controls.Add(this.btnBrowseNexusFolder);
            this.tabFolders.Controls.Add(this.txtNexusFolder);
            this.tabFolders.Controls.Add(this.label5);
            this.tabFolders.Controls.Add(this.btnBrowseOutputFolder);
            this.tabFolders.Controls.Add(this.txtOutputFolder);
            this.tabFolders.Controls.Add(this.label4);
            this.tabFolders.Controls.Add(this.btnBrowseKcpFolder);
            this.tabFolders.Controls.Add(this.txtKcpFolder);
            this.tabFolders.Controls.Add(this.label3);
            this.tabFolders.Controls.Add(this.btnBrowseDataFolder);
            this.tabFolders.Controls.Add(this.txtDataFolder);
            this.tabFolders.Controls.Add(this.label2);
            this.tabFolders.Controls.Add(this.btnBrowseArcFuelsFolder);
            this.tabFolders.Controls.Add(this.txtArcFuelsFolder);
            this.tabFolders.Controls.Add(this.label1);
            this.tabFolders.Location = new System.Drawing.Point(4, 22);
            this.tabFolders.Name = "tabFolders";
            this.tabFolders.Padding = new System.Windows.Forms.Padding(3);
            this.tabFolders.Size = new System.Drawing.Size(514, 292);
            this.tabFolders.TabIndex = 0;
            this.tabFolders.Text = "Folders";
            // 
            // btnBrowseNexusFolder
            // 
            this.btnBrowseNexusFolder.Location = new System.Drawing.Point(476, 119);
            this.btnBrowseNexusFolder.Name = "btnBrowseNexusFolder";
            this.btnBrowseNexusFolder.Size = new System.Drawing.Size(24, 23);
            this.btnBrowseNexusFolder.TabIndex = 14;
            this.btnBrowseNexusFolder.Text = "...";
            this.btnBrowseNexusFolder.UseVisualStyleBackColor = true;
            this.btnBrowseNexusFolder.Click += new System.EventHandler(this.btnBrowseNexusFolder_Click);
            // 
            // txtNexusFolder
            // 
            this.txtNexusFolder.Location = new System.Drawing.Point(93, 121);
            this.txtNexusFolder.Name = "txtNexusFolder";
            this.txtNexusFolder.Size = new System.Drawing.Size(377, 20);
            this.txtNexusFolder.TabIndex = 13;
            this.txtNexusFolder.TextChanged += new System.EventHandler(this.txtNexusFolder_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 124);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(69, 13);
            this.label5.TabIndex = 12;
            this.label5.Text = "Nexus Folder";
            // 
            // btnBrowseOutputFolder
            // 
            this.btnBrowseOutputFolder.Location = new System.Drawing.Point(476, 93);
            this.btnBrowseOutputFolder.Name = "btnBrowseOutputFolder";
            this.btnBrowseOutputFolder.Size = new System.Drawing.Size(24, 23);
            this.btnBrowseOutputFolder.TabIndex = 11;
            this.btnBrowseOutputFolder.Text = "...";
            this.btnBrowseOutputFolder.UseVisualStyleBackColor = true;
            this.btnBrowseOutputFolder.Click += new System.EventHandler(this.btnBrowseOutputFolder_Click);
            // 
            // txtOutputFolder
            // 
            this.txtOutputFolder.Location = new System.Drawing.Point(93, 95);
            this.txtOutputFolder.Name = "txtOutputFolder";
            this.txtOutputFolder.Size = new System.Drawing.Size(377, 20);
            this.txtOutputFolder.TabIndex = 10;
            this.txtOutputFolder.TextChanged += new System.EventHandler(this.txtOutputFolder_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 98);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(71, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "Output Folder";
            // 
            // btnBrowseKcpFolder
            // 
            this.btnBrowseKcpFolder.Location = new System.Drawing.Point(476, 67);
            this.btnBrowseKcpFolder.Name = "btnBrowseKcpFolder";
            this.btnBrowseKcpFolder.Size = new System.Drawing.Size(24, 23);
            this.btnBrowseKcpFolder.TabIndex = 8;
            this.btnBrowseKcpFolder.Text = "...";
            this.btnBrowseKcpFolder.UseVisualStyleBackColor = true;
            this.btnBrowseKcpFolder.Click += new System.EventHandler(this.btnBrowseKcpFolder_Click);
            // 
            // txtKcpFolder
            // 
            this.txtKcpFolder.Location = new System.Drawing.Point(93, 69);
            this.txtKcpFolder.Name = "txtKcpFolder";
            this.txtKcpFolder.Size = new System.Drawing.Size(377, 20);
            this.txtKcpFolder.TabIndex = 7;
            this.txtKcpFolder.TextChanged += new System.EventHandler(this.txtKcpFolder_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 72);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(60, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "KCP Folder";
            // 
            // btnBrowseDataFolder
            // 
            this.btnBrowseDataFolder.Location = new System.Drawing.Point(476, 41);
            this.btnBrowseDataFolder.Name = "btnBrowseDataFolder";
            this.btnBrowseDataFolder.Size = new System.Drawing.Size(24, 23);
            this.btnBrowseDataFolder.TabIndex = 5;
            this.btnBrowseDataFolder.Text = "...";
            this.btnBrowseDataFolder.UseVisualStyleBackColor = true;
            this.btnBrowseDataFolder.Click += new System.EventHandler(this.btnBrowseDataFolder_Click);
            // 
            // txtDataFolder
            // 
            this.txtDataFolder.Location = new System.Drawing.Point(93, 43);
            this.txtDataFolder.Name = "txtDataFolder";
            this.txtDataFolder.Size = new System.Drawing.Size(377, 20);
            this.txtDataFolder.TabIndex = 4;
            this.txtDataFolder.TextChanged += new System.EventHandler(this.txtDataFolder_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 46);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(62, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Data Folder";
            // 
            // btnBrowseArcFuelsFolder
            // 
            this.btnBrowseArcFuelsFolder.Location = new System.Drawing.Point(476, 15);
            this.btnBrowseArcFuelsFolder.Name = "btnBrowseArcFuelsFolder";
            this.btnBrowseArcFuelsFolder.Size = new System.Drawing.Size(24, 23);
            this.btnBrowseArcFuelsFolder.TabIndex = 2;
            this.btnBrowseArcFuelsFolder.Text = "...";
            this.btnBrowseArcFuelsFolder.UseVisualStyleBackColor = true;
            this.btnBrowseArcFuelsFolder.Click += new System.EventHandler(this.btnBrowseArcFuelsFolder_Click);
            // 
            // txtArcFuelsFolder
            // 
            this.txtArcFuelsFolder.Location = new System.Drawing.Point(93, 17);
            this.txtArcFuelsFolder.Name = "txtArcFuelsFolder";
            this.txtArcFuelsFolder.Size = new System.Drawing.Size(377, 20);
            this.txtArcFuelsFolder.TabIndex = 1;
            this.txtArcFuelsFolder.TextChanged += new System.EventHandler(this.txtArcFuelsFolder_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "ArcFuels Folder";
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(216, 320);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 23);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ProjectSettingsWin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(522, 349);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.tabControl1);
            this.Name = "ProjectSettingsWin";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 0, 31);
            this.Text = "Project Settings";
            this.tabControl1.ResumeLayout(false);
            this.tabPrograms.ResumeLayout(false);
            this.tabPrograms.PerformLayout();
            this.tabFolders.ResumeLayout(false);
            this.tabFolders.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPrograms;
        private System.Windows.Forms.Button btnBrowseFVSPath;
        private System.Windows.Forms.TextBox txtFVSPath;
        private System.Windows.Forms.Label lblFVS;
        private System.Windows.Forms.Button btnBrowseFlamMapPath;
        private System.Windows.Forms.TextBox txtFlamMapPath;
        private System.Windows.Forms.Label lblFlamMap;
        private System.Windows.Forms.Button btnBrowseSVSPath;
        private System.Windows.Forms.TextBox txtSVSPath;
        private System.Windows.Forms.Label lblSVS;
        private System.Windows.Forms.Button btnBrowsePPEPath;
        private System.Windows.Forms.TextBox txtPPEPath;
        private System.Windows.Forms.Label lblPPE;
        private System.Windows.Forms.Button btnBrowseLTD;
        private System.Windows.Forms.TextBox txtLTDPath;
        private System.Windows.Forms.Label lblLTD;
        private System.Windows.Forms.Button btnBrowseNexusPath;
        private System.Windows.Forms.TextBox txtNexusPath;
        private System.Windows.Forms.Label lblNexus;
        private System.Windows.Forms.Button btnBrowseBehavePath;
        private System.Windows.Forms.TextBox txtBehavePath;
        private System.Windows.Forms.Label lblBehave;
        private System.Windows.Forms.Button btnBrowseFarsitePath;
        private System.Windows.Forms.TextBox txtFarsitePath;
        private System.Windows.Forms.Label lblFarsite;
        private System.Windows.Forms.Button btnBrowseFOFEMPath;
        private System.Windows.Forms.TextBox txtFOFEMPath;
        private System.Windows.Forms.Label lblFOFEM;
        private System.Windows.Forms.Button btnBrowseFireFamilyPath;
        private System.Windows.Forms.TextBox txtFireFamilyPath;
        private System.Windows.Forms.Label lblFireFamily;
        private System.Windows.Forms.Button btnBrowseFSProPath;
        private System.Windows.Forms.TextBox txtFSProPath;
        private System.Windows.Forms.Label lblFSPro;
        private System.Windows.Forms.TabPage tabFolders;
        private System.Windows.Forms.Button btnBrowseArcFuelsFolder;
        private System.Windows.Forms.TextBox txtArcFuelsFolder;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnBrowseDataFolder;
        private System.Windows.Forms.TextBox txtDataFolder;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnBrowseKcpFolder;
        private System.Windows.Forms.TextBox txtKcpFolder;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnBrowseOutputFolder;
        private System.Windows.Forms.TextBox txtOutputFolder;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnBrowseNexusFolder;
        private System.Windows.Forms.TextBox txtNexusFolder;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnClose;
    }
}
