/*
 * A WinForms user control for editing the settings of FVS and PPE runs and for starting those
 * runs. SetupForm copies values from the static FVSOptions and AFProject stores into the controls,
 * bracketed by UIMode.StartDisplayMode and EndDisplayMode. Each control's change handler then
 * writes edits back to one of those stores; some handlers write only while UIMode.bUserMode is
 * true, others write every time. The Run buttons refresh the stand selection, gather validation
 * messages into one string, and start an FVSAgent or PPEAgent only when stands were found and that
 * string is empty. The Scan button reads the out file and reports lines containing "ERROR:".
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ArcFuels
{
    internal class LandscapeFVSForm : UserControl
    {
        private IContainer components = null;

        private GroupBox grpOptions;
        private Label label6;
        private TextBox txtCycles;
        private Label label5;
        private TextBox txtCycleLength;
        private Label label4;
        private ComboBox cboFMSet;
        private CheckBox chkWestwide;
        private CheckBox chkTreeLists;
        private TextBox txtTreeListYear;
        private CheckBox chkCutLists;
        private CheckBox chkOverridePretreatFM;
        private CheckBox chkOverridePostCutFM;
        private CheckBox chkOverridePostFireFM;
        private Label label11;
        private TextBox txtPriority;
        private Label label16;
        private TextBox txtProportion;
        private GroupBox grpProcess;
        private Label label19;
        private TextBox txtOutputFolder;
        private Button btnBrowseOutputFolder;
        private Label label8;
        private TextBox txtScenario;
        private Label label7;
        private TextBox txtKeyFile;
        private Label label10;
        private TextBox txtOutFile;
        private Label label1;
        private TextBox txtScenarioIndex;
        private CheckBox chkPause;
        private CheckBox chkExecute;
        private CheckBox chkMinimize;
        private CheckBox chkOverwriteDB;
        private CheckBox chkSuppressFFE;
        private CheckBox chkCarbon;
        private Label label3;
        private TextBox txtFVSOutputDB;
        private Button btnBrowseOutputDB;
        private Button btnFVS;
        private Button btnPPE;
        private Button btnScan;
        private Label label2;
        private ComboBox cboFMPostFire;
        private ComboBox cboFMPostCut;
        private ComboBox cboFMPreTreat;

        internal LandscapeFVSForm()
        {
            InitializeComponent();

            ToolTip toolTip1 = new ToolTip();
            toolTip1.SetToolTip(this.btnScan, "Scan FVS Out File for errors");
        }

        /// <summary>
        /// Releases the designer container only when called from Dispose() rather than a finalizer,
        /// then lets the base class dispose its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Default texts and check states are assigned before each control's handler is attached,
        /// so building the control writes nothing into FVSOptions or AFProject. txtKeyFile and
        /// txtOutFile have no handlers; their text is driven by txtScenario_TextChanged.
        /// chkWestwide is hidden but still loaded and wired like the other options.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpOptions = new GroupBox();
            this.cboFMPostFire = new ComboBox();
            this.cboFMPostCut = new ComboBox();
            this.cboFMPreTreat = new ComboBox();
            this.label2 = new Label();
            this.txtCycles = new TextBox();
            this.label6 = new Label();
            this.txtCycleLength = new TextBox();
            this.label5 = new Label();
            this.cboFMSet = new ComboBox();
            this.label4 = new Label();
            this.chkWestwide = new CheckBox();
            this.txtTreeListYear = new TextBox();
            this.chkTreeLists = new CheckBox();
            this.chkCutLists = new CheckBox();
            this.chkOverridePostFireFM = new CheckBox();
            this.chkOverridePostCutFM = new CheckBox();
            this.chkOverridePretreatFM = new CheckBox();
            this.txtPriority = new TextBox();
            this.label11 = new Label();
            this.txtProportion = new TextBox();
            this.label16 = new Label();
            this.grpProcess = new GroupBox();
            this.label1 = new Label();
            this.txtScenarioIndex = new TextBox();
            this.btnBrowseOutputFolder = new Button();
            this.chkCarbon = new CheckBox();
            this.txtOutputFolder = new TextBox();
            this.label19 = new Label();
            this.chkSuppressFFE = new CheckBox();
            this.chkOverwriteDB = new CheckBox();
            this.chkMinimize = new CheckBox();
            this.chkExecute = new CheckBox();
            this.chkPause = new CheckBox();
            this.label10 = new Label();
            this.label3 = new Label();
            this.txtOutFile = new TextBox();
            this.txtFVSOutputDB = new TextBox();
            this.label7 = new Label();
            this.btnBrowseOutputDB = new Button();
            this.txtKeyFile = new TextBox();
            this.txtScenario = new TextBox();
            this.label8 = new Label();
            this.btnPPE = new Button();
            this.btnFVS = new Button();
            this.btnScan = new Button();
            this.grpOptions.SuspendLayout();
            this.grpProcess.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpOptions
            // 
            this.grpOptions.Controls.Add(this.cboFMPostFire);
            this.grpOptions.Controls.Add(this.cboFMPostCut);
            this.grpOptions.Controls.Add(this.cboFMPreTreat);
            this.grpOptions.Controls.Add(this.label2);
            this.grpOptions.Controls.Add(this.txtCycles);
            this.grpOptions.Controls.Add(this.label6);
            this.grpOptions.Controls.Add(this.txtCycleLength);
            this.grpOptions.Controls.Add(this.label5);
            this.grpOptions.Controls.Add(this.cboFMSet);
            this.grpOptions.Controls.Add(this.label4);
            this.grpOptions.Controls.Add(this.chkWestwide);
            this.grpOptions.Controls.Add(this.txtTreeListYear);
            this.grpOptions.Controls.Add(this.chkTreeLists);
            this.grpOptions.Controls.Add(this.chkCutLists);
            this.grpOptions.Controls.Add(this.chkOverridePostFireFM);
            this.grpOptions.Controls.Add(this.chkOverridePostCutFM);
            this.grpOptions.Controls.Add(this.chkOverridePretreatFM);
            this.grpOptions.Controls.Add(this.txtPriority);
            this.grpOptions.Controls.Add(this.label11);
            this.grpOptions.Controls.Add(this.txtProportion);
            this.grpOptions.Controls.Add(this.label16);
            this.grpOptions.Location = new Point(3, 3);
            this.grpOptions.Name = "grpOptions";
            this.grpOptions.Size = new Size(508, 162);
            this.grpOptions.TabIndex = 90;
            this.grpOptions.TabStop = false;
            this.grpOptions.Text = "FVS Options";
            // 
            // cboFMPostFire
            // 
            this.cboFMPostFire.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboFMPostFire.FormattingEnabled = true;
            this.cboFMPostFire.Location = new Point(380, 101);
            this.cboFMPostFire.Name = "cboFMPostFire";
            this.cboFMPostFire.Size = new Size(109, 21);
            this.cboFMPostFire.TabIndex = 118;
            this.cboFMPostFire.SelectedIndexChanged += new EventHandler(this.cboFMPostFire_SelectedIndexChanged);
            // 
            // cboFMPostCut
            // 
            this.cboFMPostCut.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboFMPostCut.FormattingEnabled = true;
            this.cboFMPostCut.Location = new Point(380, 78);
            this.cboFMPostCut.Name = "cboFMPostCut";
            this.cboFMPostCut.Size = new Size(109, 21);
            this.cboFMPostCut.TabIndex = 117;
            this.cboFMPostCut.SelectedIndexChanged += new EventHandler(this.cboFMPostCut_SelectedIndexChanged);
            // 
            // cboFMPreTreat
            // 
            this.cboFMPreTreat.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboFMPreTreat.FormattingEnabled = true;
            this.cboFMPreTreat.Location = new Point(380, 55);
            this.cboFMPreTreat.Name = "cboFMPreTreat";
            this.cboFMPreTreat.Size = new Size(109, 21);
            this.cboFMPreTreat.TabIndex = 116;
            this.cboFMPreTreat.SelectedIndexChanged += new EventHandler(this.cboFMPreTreat_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(25, 89);
            this.label2.Name = "label2";
            this.label2.Size = new Size(81, 13);
            this.label2.TabIndex = 114;
            this.label2.Text = "after year/cycle";
            // 
            // txtCycles
            // 
            this.txtCycles.Location = new Point(50, 19);
            this.txtCycles.Name = "txtCycles";
            this.txtCycles.Size = new Size(42, 20);
            this.txtCycles.TabIndex = 79;
            this.txtCycles.Text = "10";
            this.txtCycles.TextAlign = HorizontalAlignment.Center;
            this.txtCycles.TextChanged += new EventHandler(this.txtCycles_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(6, 22);
            this.label6.Name = "label6";
            this.label6.Size = new Size(38, 13);
            this.label6.TabIndex = 78;
            this.label6.Text = "Cycles";
            // 
            // txtCycleLength
            // 
            this.txtCycleLength.Location = new Point(197, 19);
            this.txtCycleLength.Name = "txtCycleLength";
            this.txtCycleLength.Size = new Size(42, 20);
            this.txtCycleLength.TabIndex = 81;
            this.txtCycleLength.Text = "1";
            this.txtCycleLength.TextAlign = HorizontalAlignment.Center;
            this.txtCycleLength.TextChanged += new EventHandler(this.txtCycleLength_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(110, 22);
            this.label5.Name = "label5";
            this.label5.Size = new Size(81, 13);
            this.label5.TabIndex = 80;
            this.label5.Text = "Years per Cycle";
            // 
            // cboFMSet
            // 
            this.cboFMSet.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboFMSet.FormattingEnabled = true;
            this.cboFMSet.Location = new Point(363, 19);
            this.cboFMSet.Name = "cboFMSet";
            this.cboFMSet.Size = new Size(67, 21);
            this.cboFMSet.TabIndex = 77;
            this.cboFMSet.SelectedIndexChanged += new EventHandler(this.cboFMSet_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(279, 22);
            this.label4.Name = "label4";
            this.label4.Size = new Size(78, 13);
            this.label4.TabIndex = 82;
            this.label4.Text = "Fuel Model Set";
            // 
            // chkWestwide
            // 
            this.chkWestwide.AutoSize = true;
            this.chkWestwide.Location = new Point(9, 46);
            this.chkWestwide.Name = "chkWestwide";
            this.chkWestwide.Size = new Size(129, 17);
            this.chkWestwide.TabIndex = 83;
            this.chkWestwide.Text = "Include westwide.kcp";
            this.chkWestwide.UseVisualStyleBackColor = true;
            this.chkWestwide.Visible = false;
            this.chkWestwide.CheckedChanged += new EventHandler(this.chkWestwide_CheckedChanged);
            // 
            // txtTreeListYear
            // 
            this.txtTreeListYear.Location = new Point(112, 86);
            this.txtTreeListYear.Name = "txtTreeListYear";
            this.txtTreeListYear.Size = new Size(42, 20);
            this.txtTreeListYear.TabIndex = 92;
            this.txtTreeListYear.TextAlign = HorizontalAlignment.Center;
            this.txtTreeListYear.TextChanged += new EventHandler(this.txtTreeListYear_TextChanged);
            // 
            // chkTreeLists
            // 
            this.chkTreeLists.AutoSize = true;
            this.chkTreeLists.Location = new Point(9, 69);
            this.chkTreeLists.Name = "chkTreeLists";
            this.chkTreeLists.Size = new Size(111, 17);
            this.chkTreeLists.TabIndex = 84;
            this.chkTreeLists.Text = "Generate tree lists";
            this.chkTreeLists.UseVisualStyleBackColor = true;
            this.chkTreeLists.CheckedChanged += new EventHandler(this.chkTreeLists_CheckedChanged);
            // 
            // chkCutLists
            // 
            this.chkCutLists.AutoSize = true;
            this.chkCutLists.Location = new Point(9, 112);
            this.chkCutLists.Name = "chkCutLists";
            this.chkCutLists.Size = new Size(108, 17);
            this.chkCutLists.TabIndex = 93;
            this.chkCutLists.Text = "Generate cut lists";
            this.chkCutLists.UseVisualStyleBackColor = true;
            this.chkCutLists.CheckedChanged += new EventHandler(this.chkCutLists_CheckedChanged);
            // 
            // chkOverridePostFireFM
            // 
            this.chkOverridePostFireFM.AutoSize = true;
            this.chkOverridePostFireFM.Location = new Point(184, 103);
            this.chkOverridePostFireFM.Name = "chkOverridePostFireFM";
            this.chkOverridePostFireFM.Size = new Size(189, 17);
            this.chkOverridePostFireFM.TabIndex = 91;
            this.chkOverridePostFireFM.Text = "Override FFE Fuel Model - post fire";
            this.chkOverridePostFireFM.UseVisualStyleBackColor = true;
            this.chkOverridePostFireFM.CheckedChanged += new EventHandler(this.chkOverridePostFireFM_CheckedChanged);
            // 
            // chkOverridePostCutFM
            // 
            this.chkOverridePostCutFM.AutoSize = true;
            this.chkOverridePostCutFM.Location = new Point(184, 80);
            this.chkOverridePostCutFM.Name = "chkOverridePostCutFM";
            this.chkOverridePostCutFM.Size = new Size(190, 17);
            this.chkOverridePostCutFM.TabIndex = 90;
            this.chkOverridePostCutFM.Text = "Override FFE Fuel Model - post cut";
            this.chkOverridePostCutFM.UseVisualStyleBackColor = true;
            this.chkOverridePostCutFM.CheckedChanged += new EventHandler(this.chkOverridePostCutFM_CheckedChanged);
            // 
            // chkOverridePretreatFM
            // 
            this.chkOverridePretreatFM.AutoSize = true;
            this.chkOverridePretreatFM.Location = new Point(184, 57);
            this.chkOverridePretreatFM.Name = "chkOverridePretreatFM";
            this.chkOverridePretreatFM.Size = new Size(188, 17);
            this.chkOverridePretreatFM.TabIndex = 89;
            this.chkOverridePretreatFM.Text = "Override FFE Fuel Model - pretreat";
            this.chkOverridePretreatFM.UseVisualStyleBackColor = true;
            this.chkOverridePretreatFM.CheckedChanged += new EventHandler(this.chkOverridePretreatFM_CheckedChanged);
            // 
            // txtPriority
            // 
            this.txtPriority.Location = new Point(166, 136);
            this.txtPriority.Name = "txtPriority";
            this.txtPriority.Size = new Size(76, 20);
            this.txtPriority.TabIndex = 86;
            this.txtPriority.Text = "BSDI";
            this.txtPriority.TextAlign = HorizontalAlignment.Center;
            this.txtPriority.TextChanged += new EventHandler(this.txtPriority_TextChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new Point(6, 139);
            this.label11.Name = "label11";
            this.label11.Size = new Size(154, 13);
            this.label11.TabIndex = 85;
            this.label11.Text = "PPE Treatment Priority Variable";
            // 
            // txtProportion
            // 
            this.txtProportion.Location = new Point(397, 136);
            this.txtProportion.Name = "txtProportion";
            this.txtProportion.Size = new Size(42, 20);
            this.txtProportion.TabIndex = 88;
            this.txtProportion.Text = "1";
            this.txtProportion.TextAlign = HorizontalAlignment.Center;
            this.txtProportion.TextChanged += new EventHandler(this.txtProportion_TextChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new Point(261, 139);
            this.label16.Name = "label16";
            this.label16.Size = new Size(130, 13);
            this.label16.TabIndex = 87;
            this.label16.Text = "PPE Treatment Proportion";
            // 
            // grpProcess
            // 
            this.grpProcess.Controls.Add(this.label1);
            this.grpProcess.Controls.Add(this.txtScenarioIndex);
            this.grpProcess.Controls.Add(this.btnBrowseOutputFolder);
            this.grpProcess.Controls.Add(this.chkCarbon);
            this.grpProcess.Controls.Add(this.txtOutputFolder);
            this.grpProcess.Controls.Add(this.label19);
            this.grpProcess.Controls.Add(this.chkSuppressFFE);
            this.grpProcess.Controls.Add(this.chkOverwriteDB);
            this.grpProcess.Controls.Add(this.chkMinimize);
            this.grpProcess.Controls.Add(this.chkExecute);
            this.grpProcess.Controls.Add(this.chkPause);
            this.grpProcess.Controls.Add(this.label10);
            this.grpProcess.Controls.Add(this.label3);
            this.grpProcess.Controls.Add(this.txtOutFile);
            this.grpProcess.Controls.Add(this.txtFVSOutputDB);
            this.grpProcess.Controls.Add(this.label7);
            this.grpProcess.Controls.Add(this.btnBrowseOutputDB);
            this.grpProcess.Controls.Add(this.txtKeyFile);
            this.grpProcess.Controls.Add(this.txtScenario);
            this.grpProcess.Controls.Add(this.label8);
            this.grpProcess.Location = new Point(3, 171);
            this.grpProcess.Name = "grpProcess";
            this.grpProcess.Size = new Size(508, 181);
            this.grpProcess.TabIndex = 91;
            this.grpProcess.TabStop = false;
            this.grpProcess.Text = "FVS Process and Outputs";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(6, 75);
            this.label1.Name = "label1";
            this.label1.Size = new Size(78, 13);
            this.label1.TabIndex = 106;
            this.label1.Text = "Scenario Index";
            // 
            // txtScenarioIndex
            // 
            this.txtScenarioIndex.Location = new Point(92, 72);
            this.txtScenarioIndex.Name = "txtScenarioIndex";
            this.txtScenarioIndex.Size = new Size(36, 20);
            this.txtScenarioIndex.TabIndex = 107;
            this.txtScenarioIndex.Text = "1";
            this.txtScenarioIndex.TextAlign = HorizontalAlignment.Center;
            this.txtScenarioIndex.TextChanged += new EventHandler(this.txtScenarioIndex_TextChanged);
            // 
            // btnBrowseOutputFolder
            // 
            this.btnBrowseOutputFolder.Location = new Point(455, 17);
            this.btnBrowseOutputFolder.Name = "btnBrowseOutputFolder";
            this.btnBrowseOutputFolder.Size = new Size(24, 23);
            this.btnBrowseOutputFolder.TabIndex = 105;
            this.btnBrowseOutputFolder.Text = "...";
            this.btnBrowseOutputFolder.UseVisualStyleBackColor = true;
            this.btnBrowseOutputFolder.Click += new EventHandler(this.btnBrowseOutputFolder_Click);
            // 
            // chkCarbon
            // 
            this.chkCarbon.AutoSize = true;
            this.chkCarbon.Location = new Point(338, 121);
            this.chkCarbon.Name = "chkCarbon";
            this.chkCarbon.Size = new Size(95, 17);
            this.chkCarbon.TabIndex = 94;
            this.chkCarbon.Text = "Carbon reports";
            this.chkCarbon.UseVisualStyleBackColor = true;
            this.chkCarbon.CheckedChanged += new EventHandler(this.chkCarbon_CheckedChanged);
            // 
            // txtOutputFolder
            // 
            this.txtOutputFolder.Location = new Point(86, 19);
            this.txtOutputFolder.Name = "txtOutputFolder";
            this.txtOutputFolder.Size = new Size(364, 20);
            this.txtOutputFolder.TabIndex = 104;
            this.txtOutputFolder.TextChanged += new EventHandler(this.txtOutputFolder_TextChanged);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new Point(3, 22);
            this.label19.Name = "label19";
            this.label19.Size = new Size(71, 13);
            this.label19.TabIndex = 103;
            this.label19.Text = "Output Folder";
            // 
            // chkSuppressFFE
            // 
            this.chkSuppressFFE.AutoSize = true;
            this.chkSuppressFFE.Location = new Point(338, 98);
            this.chkSuppressFFE.Name = "chkSuppressFFE";
            this.chkSuppressFFE.Size = new Size(127, 17);
            this.chkSuppressFFE.TabIndex = 93;
            this.chkSuppressFFE.Text = "Suppress FFE reports";
            this.chkSuppressFFE.UseVisualStyleBackColor = true;
            this.chkSuppressFFE.CheckedChanged += new EventHandler(this.chkSuppressFFE_CheckedChanged);
            // 
            // chkOverwriteDB
            // 
            this.chkOverwriteDB.AutoSize = true;
            this.chkOverwriteDB.Checked = true;
            this.chkOverwriteDB.CheckState = CheckState.Checked;
            this.chkOverwriteDB.Location = new Point(169, 121);
            this.chkOverwriteDB.Name = "chkOverwriteDB";
            this.chkOverwriteDB.Size = new Size(89, 17);
            this.chkOverwriteDB.TabIndex = 92;
            this.chkOverwriteDB.Text = "Overwrite DB";
            this.chkOverwriteDB.UseVisualStyleBackColor = true;
            this.chkOverwriteDB.CheckedChanged += new EventHandler(this.chkOverwriteDB_CheckedChanged);
            // 
            // chkMinimize
            // 
            this.chkMinimize.AutoSize = true;
            this.chkMinimize.Checked = true;
            this.chkMinimize.CheckState = CheckState.Checked;
            this.chkMinimize.Location = new Point(169, 98);
            this.chkMinimize.Name = "chkMinimize";
            this.chkMinimize.Size = new Size(128, 17);
            this.chkMinimize.TabIndex = 91;
            this.chkMinimize.Text = "Minimize FVS window";
            this.chkMinimize.UseVisualStyleBackColor = true;
            this.chkMinimize.CheckedChanged += new EventHandler(this.chkMinimize_CheckedChanged);
            // 
            // chkExecute
            // 
            this.chkExecute.AutoSize = true;
            this.chkExecute.Checked = true;
            this.chkExecute.CheckState = CheckState.Checked;
            this.chkExecute.Location = new Point(6, 121);
            this.chkExecute.Name = "chkExecute";
            this.chkExecute.Size = new Size(65, 17);
            this.chkExecute.TabIndex = 90;
            this.chkExecute.Text = "Execute";
            this.chkExecute.UseVisualStyleBackColor = true;
            this.chkExecute.CheckedChanged += new EventHandler(this.chkExecute_CheckedChanged);
            // 
            // chkPause
            // 
            this.chkPause.AutoSize = true;
            this.chkPause.Location = new Point(6, 98);
            this.chkPause.Name = "chkPause";
            this.chkPause.Size = new Size(134, 17);
            this.chkPause.TabIndex = 89;
            this.chkPause.Text = "Add pause in batch file";
            this.chkPause.UseVisualStyleBackColor = true;
            this.chkPause.CheckedChanged += new EventHandler(this.chkPause_CheckedChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new Point(6, 49);
            this.label10.Name = "label10";
            this.label10.Size = new Size(80, 13);
            this.label10.TabIndex = 83;
            this.label10.Text = "Scenario Name";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(2, 148);
            this.label3.Name = "label3";
            this.label3.Size = new Size(80, 13);
            this.label3.TabIndex = 74;
            this.label3.Text = "FVS Output DB";
            // 
            // txtOutFile
            // 
            this.txtOutFile.Location = new Point(388, 46);
            this.txtOutFile.Name = "txtOutFile";
            this.txtOutFile.Size = new Size(84, 20);
            this.txtOutFile.TabIndex = 88;
            this.txtOutFile.Text = "run.out";
            this.txtOutFile.TextAlign = HorizontalAlignment.Center;
            // 
            // txtFVSOutputDB
            // 
            this.txtFVSOutputDB.Location = new Point(86, 145);
            this.txtFVSOutputDB.Name = "txtFVSOutputDB";
            this.txtFVSOutputDB.Size = new Size(363, 20);
            this.txtFVSOutputDB.TabIndex = 75;
            this.txtFVSOutputDB.TextChanged += new EventHandler(this.txtFVSOutputDB_TextChanged);
            this.txtFVSOutputDB.DoubleClick += new EventHandler(this.txtFVSOutputDB_DoubleClick);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(339, 49);
            this.label7.Name = "label7";
            this.label7.Size = new Size(43, 13);
            this.label7.TabIndex = 87;
            this.label7.Text = "Out File";
            // 
            // btnBrowseOutputDB
            // 
            this.btnBrowseOutputDB.Location = new Point(455, 143);
            this.btnBrowseOutputDB.Name = "btnBrowseOutputDB";
            this.btnBrowseOutputDB.Size = new Size(24, 23);
            this.btnBrowseOutputDB.TabIndex = 76;
            this.btnBrowseOutputDB.Text = "...";
            this.btnBrowseOutputDB.UseVisualStyleBackColor = true;
            this.btnBrowseOutputDB.Click += new EventHandler(this.btnBrowseOutputDB_Click);
            // 
            // txtKeyFile
            // 
            this.txtKeyFile.Location = new Point(231, 46);
            this.txtKeyFile.Name = "txtKeyFile";
            this.txtKeyFile.Size = new Size(84, 20);
            this.txtKeyFile.TabIndex = 86;
            this.txtKeyFile.Text = "run.key";
            this.txtKeyFile.TextAlign = HorizontalAlignment.Center;
            // 
            // txtScenario
            // 
            this.txtScenario.Location = new Point(92, 46);
            this.txtScenario.Name = "txtScenario";
            this.txtScenario.Size = new Size(62, 20);
            this.txtScenario.TabIndex = 84;
            this.txtScenario.Text = "run";
            this.txtScenario.TextAlign = HorizontalAlignment.Center;
            this.txtScenario.TextChanged += new EventHandler(this.txtScenario_TextChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(181, 49);
            this.label8.Name = "label8";
            this.label8.Size = new Size(44, 13);
            this.label8.TabIndex = 85;
            this.label8.Text = "Key File";
            // 
            // btnPPE
            // 
            this.btnPPE.Location = new Point(101, 358);
            this.btnPPE.Name = "btnPPE";
            this.btnPPE.Size = new Size(86, 23);
            this.btnPPE.TabIndex = 72;
            this.btnPPE.Text = "Run PPE";
            this.btnPPE.UseVisualStyleBackColor = true;
            this.btnPPE.Click += new EventHandler(this.btnPPE_Click);
            // 
            // btnFVS
            // 
            this.btnFVS.Location = new Point(9, 358);
            this.btnFVS.Name = "btnFVS";
            this.btnFVS.Size = new Size(86, 23);
            this.btnFVS.TabIndex = 71;
            this.btnFVS.Text = "Run FVS";
            this.btnFVS.UseVisualStyleBackColor = true;
            this.btnFVS.Click += new EventHandler(this.btnFVS_Click);
            // 
            // btnScan
            // 
            this.btnScan.Location = new Point(338, 359);
            this.btnScan.Name = "btnScan";
            this.btnScan.Size = new Size(144, 23);
            this.btnScan.TabIndex = 73;
            this.btnScan.Text = "Scan Out File for Errors";
            this.btnScan.UseVisualStyleBackColor = true;
            this.btnScan.Click += new EventHandler(this.btnScan_Click);
            // 
            // LandscapeFVSForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.grpProcess);
            this.Controls.Add(this.grpOptions);
            this.Controls.Add(this.btnScan);
            this.Controls.Add(this.btnPPE);
            this.Controls.Add(this.btnFVS);
            this.Name = "LandscapeFVSForm";
            this.Size = new Size(514, 416);
            this.grpOptions.ResumeLayout(false);
            this.grpOptions.PerformLayout();
            this.grpProcess.ResumeLayout(false);
            this.grpProcess.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Control assignments fire the change handlers, so handlers without a bUserMode guard
        /// write back the value just loaded. txtScenario's handler also rewrites the key and out
        /// file names here.
        /// </summary>
        internal void SetupForm()
        {
            UIMode.StartDisplayMode();

            txtCycles.Text = FVSOptions.Cycles;
            txtCycleLength.Text = FVSOptions.CycleLength;
            LoadFuelModelSets();
            chkWestwide.Checked = FVSOptions.bWestwide;

            chkTreeLists.Checked = FVSOptions.bTreeLists;
            txtTreeListYear.Text = FVSOptions.TreeListYear;
            chkCutLists.Checked = FVSOptions.bCutLists;

            // The fuel model combos are filled and selected before the override boxes are set. In
            // user mode a combo selection ticks its override box, so setting the boxes afterwards
            // makes the stored FVSOptions flags win.
            LoadFMOverrides();
            chkOverridePretreatFM.Checked = FVSOptions.bOverrideFMpre;
            chkOverridePostCutFM.Checked = FVSOptions.bOverrideFMcut;
            chkOverridePostFireFM.Checked = FVSOptions.bOverrideFMfire;
            txtPriority.Text = FVSOptions.Priority;
            txtProportion.Text = FVSOptions.Proportion;

            txtOutputFolder.Text = AFProject.OutputFolder;
            txtScenario.Text = AFProject.Scenario;
            txtScenarioIndex.Text = FVSOptions.ScenarioIndex;
            chkPause.Checked = FVSOptions.bPause;
            chkExecute.Checked = FVSOptions.bExecute;
            chkMinimize.Checked = FVSOptions.bMinimize;
            chkOverwriteDB.Checked = FVSOptions.bOverwriteDB;
            chkSuppressFFE.Checked = FVSOptions.bSuppressFFE;
            chkCarbon.Checked = FVSOptions.bCarbonReports;
            txtFVSOutputDB.Text = FVSOptions.FVSOutputDB;

            UIMode.EndDisplayMode();
        }

        /// <summary>
        /// Same loading as SetupForm, but the run and scan buttons are hidden, leaving only the
        /// settings editable.
        /// </summary>
        internal void SetupForAnalysis()
        {
            SetupForm();
            btnFVS.Visible = false;
            btnPPE.Visible = false;
            btnScan.Visible = false;
        }

        /// <summary>
        /// AFProject.FVSFuelModelSet holds a list index, not the label, so "0", "1" and "2" select
        /// "13", "40" and "53". For example, "1" selects "40". A non-numeric value makes int.Parse
        /// throw, and an index outside -1..2 makes the SelectedIndex setter throw.
        /// </summary>
        private void LoadFuelModelSets()
        {
            cboFMSet.Items.Clear();
            cboFMSet.Items.Add("13");
            cboFMSet.Items.Add("40");
            cboFMSet.Items.Add("53");
            cboFMSet.SelectedIndex = int.Parse(AFProject.FVSFuelModelSet);
        }

        /// <summary>
        /// Each of the three combos is filled with the field list of AFProject.StandTable in
        /// AFProject.FVSInputDB. The saved field name is selected only if it appears in that list;
        /// otherwise the combo is left as LoadFields leaves it.
        /// </summary>
        private void LoadFMOverrides()
        {
            DataServer DS = new DataServer();
            DS.LoadFields(AFProject.StandTable, AFProject.FVSInputDB, this.cboFMPreTreat);
            if (this.cboFMPreTreat.Items.Contains(AFProject.PreTreatFMField))
            {
                this.cboFMPreTreat.SelectedItem = AFProject.PreTreatFMField;
            }

            DS.LoadFields(AFProject.StandTable, AFProject.FVSInputDB, this.cboFMPostCut);
            if (this.cboFMPostCut.Items.Contains(AFProject.PostCutFMField))
            {
                this.cboFMPostCut.SelectedItem = AFProject.PostCutFMField;
            }

            DS.LoadFields(AFProject.StandTable, AFProject.FVSInputDB, this.cboFMPostFire);
            if (this.cboFMPostFire.Items.Contains(AFProject.PostFireFMField))
            {
                this.cboFMPostFire.SelectedItem = AFProject.PostFireFMField;
            }
        }

        private void txtCycles_TextChanged(object sender, EventArgs e)
        {
            FVSOptions.Cycles = txtCycles.Text;
        }

        private void txtCycleLength_TextChanged(object sender, EventArgs e)
        {
            FVSOptions.CycleLength = txtCycleLength.Text;
        }

        private void cboFMSet_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the selected index as text, the reverse of the parse in LoadFuelModelSets.
            if (UIMode.bUserMode) { AFProject.FVSFuelModelSet = cboFMSet.SelectedIndex.ToString(); }
        }

        private void chkWestwide_CheckedChanged(object sender, EventArgs e)
        {
            FVSOptions.bWestwide = chkWestwide.Checked;
        }

        private void chkTreeLists_CheckedChanged(object sender, EventArgs e)
        {
            FVSOptions.bTreeLists = chkTreeLists.Checked;
        }

        private void txtTreeListYear_TextChanged(object sender, EventArgs e)
        {
            FVSOptions.TreeListYear = txtTreeListYear.Text;
        }

        private void chkCutLists_CheckedChanged(object sender, EventArgs e)
        {
            FVSOptions.bCutLists = chkCutLists.Checked;
        }

        private void chkOverridePretreatFM_CheckedChanged(object sender, EventArgs e)
        {
            FVSOptions.bOverrideFMpre = chkOverridePretreatFM.Checked;
        }

        /// <summary>
        /// Picking a field in user mode also ticks the pretreat override box. That fires
        /// chkOverridePretreatFM_CheckedChanged, which sets FVSOptions.bOverrideFMpre. The user can
        /// untick the box afterwards and keep the field.
        /// </summary>
        private void cboFMPreTreat_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (UIMode.bUserMode) 
            { 
                AFProject.PreTreatFMField = this.cboFMPreTreat.Text;
                this.chkOverridePretreatFM.Checked = true;
            }
        }

        private void chkOverridePostCutFM_CheckedChanged(object sender, EventArgs e)
        {
            FVSOptions.bOverrideFMcut = chkOverridePostCutFM.Checked;
        }

        /// <summary>
        /// Same pattern as the pretreat combo: the chosen field name goes to AFProject and the post
        /// cut override is ticked.
        /// </summary>
        private void cboFMPostCut_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (UIMode.bUserMode) 
            { 
                AFProject.PostCutFMField = this.cboFMPostCut.Text;
                this.chkOverridePostCutFM.Checked = true;
            }
        }

        private void chkOverridePostFireFM_CheckedChanged(object sender, EventArgs e)
        {
            FVSOptions.bOverrideFMfire = chkOverridePostFireFM.Checked;
        }

        /// <summary>
        /// Same pattern for the post fire field and its override flag.
        /// </summary>
        private void cboFMPostFire_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (UIMode.bUserMode) 
            { 
                AFProject.PostFireFMField = this.cboFMPostFire.Text;
                this.chkOverridePostFireFM.Checked = true;
            }
        }

        private void txtPriority_TextChanged(object sender, EventArgs e)
        {
            FVSOptions.Priority = txtPriority.Text;
        }

        private void txtProportion_TextChanged(object sender, EventArgs e)
        {
            FVSOptions.Proportion = txtProportion.Text;
        }

        /// <summary>
        /// Guarded so that SetupForm's assignment does not write back into AFProject.
        /// </summary>
        private void txtOutputFolder_TextChanged(object sender, EventArgs e)
        {
            if (UIMode.bUserMode) { AFProject.OutputFolder = txtOutputFolder.Text; }
        }

        private void btnBrowseOutputFolder_Click(object sender, EventArgs e)
        {
            Utils.BrowseForFolder("Output Folder", AFProject.ArcFuelsFolder, this.txtOutputFolder);
        }

        /// <summary>
        /// Only the AFProject write is guarded. The key and out file names always follow the
        /// scenario name, so "run" gives "run.key" and "run.out". btnScan_Click reads txtOutFile to
        /// build the path it scans.
        /// </summary>
        private void txtScenario_TextChanged(object sender, EventArgs e)
        {
            if (UIMode.bUserMode) { AFProject.Scenario = txtScenario.Text; }
            this.txtKeyFile.Text = txtScenario.Text + ".key";
            this.txtOutFile.Text = txtScenario.Text + ".out";
        }

        /// <summary>
        /// An emptied box stores "1" rather than an empty string. Any other text is stored as
        /// typed, without checking that it is a number.
        /// </summary>
        private void txtScenarioIndex_TextChanged(object sender, EventArgs e)
        {
            if (txtScenarioIndex.Text == "")
            {
                FVSOptions.ScenarioIndex = "1";
            }
            else
            {
                FVSOptions.ScenarioIndex = txtScenarioIndex.Text;
            }
        }

        private void chkPause_CheckedChanged(object sender, EventArgs e)
        {
            FVSOptions.bPause = chkPause.Checked;
        }

        private void chkExecute_CheckedChanged(object sender, EventArgs e)
        {
            FVSOptions.bExecute = chkExecute.Checked;
        }

        private void chkMinimize_CheckedChanged(object sender, EventArgs e)
        {
            FVSOptions.bMinimize = chkMinimize.Checked;
        }

        private void chkOverwriteDB_CheckedChanged(object sender, EventArgs e)
        {
            FVSOptions.bOverwriteDB = chkOverwriteDB.Checked;
        }

        private void chkSuppressFFE_CheckedChanged(object sender, EventArgs e)
        {
            FVSOptions.bSuppressFFE = chkSuppressFFE.Checked;
        }

        private void chkCarbon_CheckedChanged(object sender, EventArgs e)
        {
            FVSOptions.bCarbonReports = chkCarbon.Checked;
        }

        /// <summary>
        /// Written only in user mode, so loading the form or filling the box by other means outside
        /// user mode leaves FVSOptions.FVSOutputDB unchanged.
        /// </summary>
        private void txtFVSOutputDB_TextChanged(object sender, EventArgs e)
        {
            if (UIMode.bUserMode) { FVSOptions.FVSOutputDB = txtFVSOutputDB.Text; }
        }

        /// <summary>
        /// Opens the output-file picker in AFProject.OutputFolder, restricted to .mdb files, and
        /// puts the chosen path into txtFVSOutputDB.
        /// </summary>
        private void btnBrowseOutputDB_Click(object sender, EventArgs e)
        {
            Utils.BrowseForOutputFile("FVS Output DB", "FVS Output DB (*.mdb)|*.mdb", AFProject.OutputFolder, "mdb", this.txtFVSOutputDB);
        }

        /// <summary>
        /// Uses the stored FVSOptions.FVSOutputDB, not the current box text, and hands it to
        /// Utils.OpenIfFound together with AFProject.AccessPath.
        /// </summary>
        private void txtFVSOutputDB_DoubleClick(object sender, EventArgs e)
        {
            Utils.OpenIfFound(AFProject.AccessPath, FVSOptions.FVSOutputDB);
        }

        /// <summary>
        /// ProcessStands runs first so that nStands reflects the current stand selection. With zero
        /// stands the &amp;&amp; short-circuits, which skips validation, its message box and any
        /// blank-database creation in InvalidTargetMsg.
        /// </summary>
        private void btnFVS_Click(object sender, EventArgs e)
        {         
            FVSOptions.ProcessStands();
            if (FVSOptions.nStands > 0 && bValidFVSData())
            {
                FVSAgent FVS = new FVSAgent();

                FVS.RunFVS();
            }
        }

        /// <summary>
        /// Each helper returns an empty string when its check passes and newline-terminated message
        /// lines otherwise. An empty total means every check passed. This path requires the FVS
        /// program and input database at their configured locations.
        /// </summary>
        private bool bValidFVSData()
        {
            string sInvalidData = Utils.InvalidFileMsg(AFProject.FVSPath, "FVS program");
            sInvalidData += Utils.InvalidFileMsg(AFProject.FVSInputDB, "Input database");
            sInvalidData += InvalidInputsMsg();
            sInvalidData += InvalidTargetMsg();

            if (sInvalidData == "")
            {
                return true;
            }
            else
            {
                MessageBox.Show("Unable to proceed:\n" + sInvalidData);
                return false;
            }
        }

        /// <summary>
        /// Same order as btnFVS_Click: stands are refreshed, and validation runs only when at least
        /// one stand was selected.
        /// </summary>
        private void btnPPE_Click(object sender, EventArgs e)
        {
            FVSOptions.ProcessStands();
            if (FVSOptions.nStands > 0 && bValidPPEData())
            {
                PPEAgent PPE = new PPEAgent();
                PPE.RunPPE();
            }
        }

        /// <summary>
        /// Unlike FVS, PPE checks for the input database and every kcp file under
        /// AFProject.OutputFolder, by file name. The names are joined by plain string
        /// concatenation, so OutputFolder must end with a path separator for the result to name a
        /// file inside that folder.
        /// </summary>
        private bool bValidPPEData()
        {
            string sInvalidData = Utils.InvalidFileMsg(AFProject.PPEPath, "PPE program");
            sInvalidData += InvalidInputsMsg();
            sInvalidData += Utils.InvalidFileMsg(AFProject.OutputFolder + Utils.GetFileFromPath(AFProject.FVSInputDB), "Input database");
            foreach (string kcp in AFProject.KcpList)
            {
                sInvalidData += Utils.InvalidFileMsg(AFProject.OutputFolder + kcp, "kcp file");
            }
            sInvalidData += InvalidTargetMsg();

            if (sInvalidData == "")
            {
                return true;
            }
            else
            {
                MessageBox.Show("Unable to proceed:\n" + sInvalidData);
                return false;
            }
        }

        /// <summary>
        /// Messages accumulate in a fixed order, and any number may be reported together. iValue is
        /// reused by both integer checks. Cycles "10" passes, while "0", "-2" or "abc" each add the
        /// cycles message; years per cycle follows the same rule.
        /// </summary>
        private string InvalidInputsMsg ()
        {
        	int iValue;
            string sInvalidInputs = Utils.MissingDataMsg(AFProject.StandTable, "Stand Table");
            sInvalidInputs += Utils.MissingDataMsg(AFProject.StandIDField, "Stand ID Field");
            sInvalidInputs += Utils.MissingDataMsg(AFProject.TreeTable, "Tree Table");
            sInvalidInputs += Utils.MissingDataMsg(AFProject.TreeListIDField, "Tree List ID Field");
            // Running only treated stands requires at least one prescription field. Running a
            // single stand requires its ID.
            if (FVSOptions.StandsToRun == FVSOptions.RunStands.Treated && FVSOptions.RxFieldList.Count == 0)
            {
                sInvalidInputs += "Prescription Source must include Database Field(s) to Run stands with prescriptions\n";
            }
            if (FVSOptions.StandsToRun == FVSOptions.RunStands.Single && String.IsNullOrEmpty(FVSOptions.SingleStand))
            {
                sInvalidInputs += "Specify which stand to run\n";
            }
            if (FVSOptions.bMaxStands && FVSOptions.MaxStands == 0)
            {
                sInvalidInputs += "Specify number of stands to run\n";
            }

            if (!Int32.TryParse(FVSOptions.Cycles, out iValue) || iValue <= 0)
            {
                sInvalidInputs += "Cycles must be integer greater than 0\n";
            }
            if (!Int32.TryParse(FVSOptions.CycleLength, out iValue) || iValue <= 0)
            {
                sInvalidInputs += "Years per cycle must be integer greater than 0\n";
            }
            // The tree list year is required only when tree lists are on. Each fuel model field
            // below is required only when its override is ticked.
            if (FVSOptions.bTreeLists)
            {
                sInvalidInputs += Utils.MissingDataMsg(FVSOptions.TreeListYear, "Tree List Year");
            }

            if (FVSOptions.bOverrideFMpre)
            {
                sInvalidInputs += Utils.MissingDataMsg(AFProject.PreTreatFMField, "Pretreat FM Field");
            }
            if (FVSOptions.bOverrideFMcut)
            {
                sInvalidInputs += Utils.MissingDataMsg(AFProject.PostCutFMField, "Post cut FM Field");
            }
            if (FVSOptions.bOverrideFMfire)
            {
                sInvalidInputs += Utils.MissingDataMsg(AFProject.PostFireFMField, "Post fire FM Field");
            }

            sInvalidInputs += Utils.InvalidFolderMsg(AFProject.OutputFolder, "Output Folder");
            sInvalidInputs += Utils.MissingDataMsg(AFProject.Scenario, "Scenario Name");

            return sInvalidInputs;
        }

        /// <summary>
        /// The path check comes first, and the extension test runs only if the path passed. The
        /// test is case-sensitive, so a name ending in ".MDB" is rejected.
        /// </summary>
        private string InvalidTargetMsg()
        {
            string sInvalidTarget = Utils.InvalidOutputFileMsg(FVSOptions.FVSOutputDB, "Output Database");
            if (sInvalidTarget == "" && !FVSOptions.FVSOutputDB.EndsWith(".mdb"))
            {
                sInvalidTarget = "Output Database must end with .mdb\n";
            }
            // With Overwrite DB ticked, the existing database is checked for conflicts. With it
            // unticked, a missing database is created as a blank copy. That creation happens
            // during validation, even when other checks in the same call report errors and the run
            // does not start.
            if (sInvalidTarget == "")
            {
                if (this.chkOverwriteDB.Checked)
                { 
                    sInvalidTarget += Utils.DBConflictMsg(FVSOptions.FVSOutputDB);
                }
                else
                {
                    EnsureOutputDBExists(FVSOptions.FVSOutputDB);
                }
            }

            return sInvalidTarget;
        }

        /// <summary>
        /// An existing file is left untouched. Otherwise the folder is ensured and a blank database
        /// is copied to the path.
        /// </summary>
        private void EnsureOutputDBExists (string sPath)
        {
            if (!File.Exists(sPath))
            {
                Utils.EnsureFolderExists(sPath);
                Utils.CopyBlankDB(sPath);
            }
        }

        private void btnScan_Click(object sender, EventArgs e)
        {
            bool bFound = false;
            // The out file name is appended directly to OutputFolder, so the folder text needs a
            // trailing separator.
            string sPath = AFProject.OutputFolder + this.txtOutFile.Text;
            if (File.Exists(sPath))
            {
                try
                {                    
                    using (StreamReader sr = new StreamReader(sPath))
                    {
                        string sLine;
                        // The file is read one line at a time, and every line containing "ERROR:"
                        // is shown.
                        while ((sLine = sr.ReadLine()) != null)
                        {
                            if (sLine.Contains("ERROR:"))
                            {
                                bFound = true;
                                // Yes continues to the next matching line. No returns at once,
                                // closing the reader and skipping the "no errors" message.
                                DialogResult dr = MessageBox.Show(sLine + "\n>>>>>>  CONTINUE?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                if (dr == DialogResult.No)
                                {
                                    return;
                                }
                            }
                        }
                    }

                    if (!bFound)
                    {
                        MessageBox.Show("Search complete, no errors found");
                    }
                }
                catch
                {
                    MessageBox.Show("Unable to read file " + sPath);
                }
            }
            else
            {
                MessageBox.Show(sPath + " not found");
            }
        }
        
    }
}
