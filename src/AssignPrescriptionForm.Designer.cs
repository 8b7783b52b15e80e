using System.Windows.Forms;
namespace ArcFuels {
    partial class AssignPrescriptionForm {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            tabControl1 = new TabControl();
            tabStand = new TabPage();
            pictureBox1 = new PictureBox();
            lblClick1 = new Label();
            btnStandTool = new Button();
            tabSelected = new TabPage();
            lblClick2 = new Label();
            btnAssignSelected = new Button();
            tabTOM = new TabPage();
            cboTOMLayer = new ComboBox();
            lblTomRaster = new Label();
            txtThreshold = new TextBox();
            lblThreshold = new Label();
            lblPercent = new Label();
            grpCompare = new GroupBox();
            chkCompare = new CheckBox();
            btnBrowseCompareTxt = new Button();
            txtCompareTxt = new TextBox();
            lblSummaryFile = new Label();
            btnBrowseCompareAsc = new Button();
            txtCompareAsc = new TextBox();
            lblAsciiFile = new Label();
            btnAssignTOM = new Button();
            lblClick3 = new Label();
            standRxForm1 = new StandRxForm();
            standRxForm2 = new StandRxForm();
            tomRxForm1 = new TOMRxForm();
            tabControl1.SuspendLayout();
            tabStand.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            tabSelected.SuspendLayout();
            tabTOM.SuspendLayout();
            grpCompare.SuspendLayout();
            SuspendLayout();
            // 
            // tabControl1
            // 
            tabControl1.Appearance = TabAppearance.Buttons;
            tabControl1.Controls.Add(tabStand);
            tabControl1.Controls.Add(tabSelected);
            tabControl1.Controls.Add(tabTOM);
            tabControl1.Dock = DockStyle.Fill;
            tabControl1.Location = new System.Drawing.Point(0, 0);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new System.Drawing.Size(503, 435);
            tabControl1.TabIndex = 0;
            tabControl1.SelectedIndexChanged += tabControl1_SelectedIndexChanged;
            // 
            // tabStand
            // 
            tabStand.Controls.Add(pictureBox1);
            tabStand.Controls.Add(lblClick1);
            tabStand.Controls.Add(btnStandTool);
            tabStand.Controls.Add(standRxForm1);
            tabStand.Location = new System.Drawing.Point(4, 25);
            tabStand.Name = "tabStand";
            tabStand.Size = new System.Drawing.Size(495, 406);
            tabStand.TabIndex = 2;
            tabStand.Text = "Selecting Individual Stands";
            tabStand.UseVisualStyleBackColor = true;
            // 
            // pictureBox1
            // 
            pictureBox1.Image = Properties.Resources.StandTool;
            pictureBox1.Location = new System.Drawing.Point(18, 360);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(18, 18);
            pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBox1.TabIndex = 95;
            pictureBox1.TabStop = false;
            // 
            // lblClick1
            // 
            lblClick1.Location = new System.Drawing.Point(6, 290);
            lblClick1.Name = "lblClick1";
            lblClick1.Size = new System.Drawing.Size(489, 37);
            lblClick1.TabIndex = 94;
            lblClick1.Text = "After you click the Select Stand: Assign Rx button below, clicking the Select Stand Tool will assign the KCP file named above to each stand you select.";
            // 
            // btnStandTool
            // 
            btnStandTool.AutoSize = true;
            btnStandTool.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            btnStandTool.Location = new System.Drawing.Point(40, 357);
            btnStandTool.Name = "btnStandTool";
            btnStandTool.Size = new System.Drawing.Size(131, 23);
            btnStandTool.TabIndex = 93;
            btnStandTool.Text = "Select Stand: Assign Rx";
            btnStandTool.UseVisualStyleBackColor = true;
            btnStandTool.Click += btnStandTool_Click;
            // 
            // standRxForm1
            // 
            standRxForm1.Dock = DockStyle.Fill;
            standRxForm1.Location = new System.Drawing.Point(0, 0);
            standRxForm1.Name = "standRxForm1";
            standRxForm1.Size = new System.Drawing.Size(495, 406);
            standRxForm1.TabIndex = 1;
            // 
            // tabSelected
            // 
            tabSelected.Controls.Add(lblClick2);
            tabSelected.Controls.Add(btnAssignSelected);
            tabSelected.Controls.Add(standRxForm2);
            tabSelected.Location = new System.Drawing.Point(4, 25);
            tabSelected.Name = "tabSelected";
            tabSelected.Size = new System.Drawing.Size(495, 406);
            tabSelected.TabIndex = 0;
            tabSelected.Text = "Using Arc Selected Stands";
            tabSelected.UseVisualStyleBackColor = true;
            // 
            // lblClick2
            // 
            lblClick2.Location = new System.Drawing.Point(6, 290);
            lblClick2.Name = "lblClick2";
            lblClick2.Size = new System.Drawing.Size(478, 37);
            lblClick2.TabIndex = 96;
            lblClick2.Text = "Clicking the Assign Prescription button will assign the KCP file to the Stand Table field named above for all stands currently selected.";
            // 
            // btnAssignSelected
            // 
            btnAssignSelected.Location = new System.Drawing.Point(40, 357);
            btnAssignSelected.Name = "btnAssignSelected";
            btnAssignSelected.Size = new System.Drawing.Size(116, 23);
            btnAssignSelected.TabIndex = 95;
            btnAssignSelected.Text = "Assign Prescription";
            btnAssignSelected.UseVisualStyleBackColor = true;
            btnAssignSelected.Click += btnAssignSelected_Click;
            // 
            // standRxForm2
            // 
            standRxForm2.Location = new System.Drawing.Point(0, 0);
            standRxForm2.Name = "standRxForm2";
            standRxForm2.Size = new System.Drawing.Size(495, 269);
            standRxForm2.TabIndex = 1;
            // 
            // tabTOM
            // 
            tabTOM.Controls.Add(tomRxForm1);
            tabTOM.Controls.Add(cboTOMLayer);
            tabTOM.Controls.Add(lblTomRaster);
            tabTOM.Controls.Add(txtThreshold);
            tabTOM.Controls.Add(lblThreshold);
            tabTOM.Controls.Add(lblPercent);
            tabTOM.Controls.Add(grpCompare);
            tabTOM.Controls.Add(btnAssignTOM);
            tabTOM.Controls.Add(lblClick3);
            tabTOM.Location = new System.Drawing.Point(4, 25);
            tabTOM.Name = "tabTOM";
            tabTOM.Size = new System.Drawing.Size(495, 406);
            tabTOM.TabIndex = 1;
            tabTOM.Text = "Using TOM";
            tabTOM.UseVisualStyleBackColor = true;
            // 
            // tomRxForm1
            // 
            tomRxForm1.Location = new System.Drawing.Point(0, 0);
            tomRxForm1.Name = "tomRxForm1";
            tomRxForm1.Size = new System.Drawing.Size(485, 190);
            tomRxForm1.TabIndex = 104;
            // 
            // cboTOMLayer
            // 
            cboTOMLayer.DropDownStyle = ComboBoxStyle.DropDownList;
            cboTOMLayer.FormattingEnabled = true;
            cboTOMLayer.Location = new System.Drawing.Point(77, 199);
            cboTOMLayer.Name = "cboTOMLayer";
            cboTOMLayer.Size = new System.Drawing.Size(147, 21);
            cboTOMLayer.TabIndex = 99;
            cboTOMLayer.SelectedIndexChanged += cboTOMLayer_SelectedIndexChanged;
            // 
            // lblTomRaster
            // 
            lblTomRaster.AutoSize = true;
            lblTomRaster.Location = new System.Drawing.Point(6, 202);
            lblTomRaster.Name = "lblTomRaster";
            lblTomRaster.Size = new System.Drawing.Size(65, 13);
            lblTomRaster.TabIndex = 100;
            lblTomRaster.Text = "TOM Raster";
            // 
            // txtThreshold
            // 
            txtThreshold.Location = new System.Drawing.Point(173, 231);
            txtThreshold.Name = "txtThreshold";
            txtThreshold.Size = new System.Drawing.Size(25, 20);
            txtThreshold.TabIndex = 102;
            txtThreshold.TextAlign = HorizontalAlignment.Center;
            txtThreshold.TextChanged += txtThreshold_TextChanged;
            // 
            // lblThreshold
            // 
            lblThreshold.AutoSize = true;
            lblThreshold.Location = new System.Drawing.Point(3, 234);
            lblThreshold.Name = "lblThreshold";
            lblThreshold.Size = new System.Drawing.Size(164, 13);
            lblThreshold.TabIndex = 101;
            lblThreshold.Text = "Threshold: Treat stands if at least";
            // 
            // lblPercent
            // 
            lblPercent.AutoSize = true;
            lblPercent.Location = new System.Drawing.Point(200, 234);
            lblPercent.Name = "lblPercent";
            lblPercent.Size = new System.Drawing.Size(277, 13);
            lblPercent.TabIndex = 105;
            lblPercent.Text = "% of pixels are marked Treat (1) in the TOM Raster Layer.";
            // 
            // grpCompare
            // 
            grpCompare.Controls.Add(chkCompare);
            grpCompare.Controls.Add(btnBrowseCompareTxt);
            grpCompare.Controls.Add(txtCompareTxt);
            grpCompare.Controls.Add(lblSummaryFile);
            grpCompare.Controls.Add(btnBrowseCompareAsc);
            grpCompare.Controls.Add(txtCompareAsc);
            grpCompare.Controls.Add(lblAsciiFile);
            grpCompare.Location = new System.Drawing.Point(0, 264);
            grpCompare.Name = "grpCompare";
            grpCompare.Size = new System.Drawing.Size(487, 98);
            grpCompare.TabIndex = 103;
            grpCompare.TabStop = false;
            grpCompare.Text = "Optional: Compare stands selected to cells recommended";
            // 
            // chkCompare
            // 
            chkCompare.AutoSize = true;
            chkCompare.Location = new System.Drawing.Point(6, 19);
            chkCompare.Name = "chkCompare";
            chkCompare.Size = new System.Drawing.Size(369, 17);
            chkCompare.TabIndex = 0;
            chkCompare.Text = "Review how well the stands selected for treatment match the TOM raster";
            chkCompare.UseVisualStyleBackColor = true;
            chkCompare.CheckedChanged += chkCompare_CheckedChanged;
            // 
            // btnBrowseCompareTxt
            // 
            btnBrowseCompareTxt.Location = new System.Drawing.Point(456, 40);
            btnBrowseCompareTxt.Name = "btnBrowseCompareTxt";
            btnBrowseCompareTxt.Size = new System.Drawing.Size(24, 23);
            btnBrowseCompareTxt.TabIndex = 82;
            btnBrowseCompareTxt.Text = "...";
            btnBrowseCompareTxt.UseVisualStyleBackColor = true;
            btnBrowseCompareTxt.Click += btnBrowseCompareTxt_Click;
            // 
            // txtCompareTxt
            // 
            txtCompareTxt.Location = new System.Drawing.Point(105, 42);
            txtCompareTxt.Name = "txtCompareTxt";
            txtCompareTxt.Size = new System.Drawing.Size(345, 20);
            txtCompareTxt.TabIndex = 81;
            txtCompareTxt.TextChanged += txtCompareTxt_TextChanged;
            // 
            // lblSummaryFile
            // 
            lblSummaryFile.AutoSize = true;
            lblSummaryFile.Location = new System.Drawing.Point(6, 45);
            lblSummaryFile.Name = "lblSummaryFile";
            lblSummaryFile.Size = new System.Drawing.Size(93, 13);
            lblSummaryFile.TabIndex = 80;
            lblSummaryFile.Text = "Text Summary File";
            // 
            // btnBrowseCompareAsc
            // 
            btnBrowseCompareAsc.Location = new System.Drawing.Point(456, 66);
            btnBrowseCompareAsc.Name = "btnBrowseCompareAsc";
            btnBrowseCompareAsc.Size = new System.Drawing.Size(24, 23);
            btnBrowseCompareAsc.TabIndex = 85;
            btnBrowseCompareAsc.Text = "...";
            btnBrowseCompareAsc.UseVisualStyleBackColor = true;
            btnBrowseCompareAsc.Click += btnBrowseCompareAsc_Click;
            // 
            // txtCompareAsc
            // 
            txtCompareAsc.Location = new System.Drawing.Point(105, 68);
            txtCompareAsc.Name = "txtCompareAsc";
            txtCompareAsc.Size = new System.Drawing.Size(345, 20);
            txtCompareAsc.TabIndex = 84;
            txtCompareAsc.TextChanged += txtCompareAsc_TextChanged;
            // 
            // lblAsciiFile
            // 
            lblAsciiFile.AutoSize = true;
            lblAsciiFile.Location = new System.Drawing.Point(6, 71);
            lblAsciiFile.Name = "lblAsciiFile";
            lblAsciiFile.Size = new System.Drawing.Size(53, 13);
            lblAsciiFile.TabIndex = 83;
            lblAsciiFile.Text = "ASCII File";
            // 
            // btnAssignTOM
            // 
            btnAssignTOM.Location = new System.Drawing.Point(3, 368);
            btnAssignTOM.Name = "btnAssignTOM";
            btnAssignTOM.Size = new System.Drawing.Size(116, 23);
            btnAssignTOM.TabIndex = 97;
            btnAssignTOM.Text = "Assign Prescription";
            btnAssignTOM.UseVisualStyleBackColor = true;
            btnAssignTOM.Click += btnAssignTOM_Click;
            // 
            // lblClick3
            // 
            lblClick3.Location = new System.Drawing.Point(125, 368);
            lblClick3.Name = "lblClick3";
            lblClick3.Size = new System.Drawing.Size(361, 33);
            lblClick3.TabIndex = 98;
            lblClick3.Text = "Clicking the Assign Prescription button will assign the KCP file to the Target Field named above for all stands meeting the threshold criteria.";
            // 
            // AssignPrescriptionForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tabControl1);
            Name = "AssignPrescriptionForm";
            Size = new System.Drawing.Size(503, 435);
            tabControl1.ResumeLayout(false);
            tabStand.ResumeLayout(false);
            tabStand.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            tabSelected.ResumeLayout(false);
            tabTOM.ResumeLayout(false);
            tabTOM.PerformLayout();
            grpCompare.ResumeLayout(false);
            grpCompare.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        private TabControl tabControl1;
        private TabPage tabStand;
        private StandRxForm standRxForm1;
        private TabPage tabSelected;
        private StandRxForm standRxForm2;
        private TabPage tabTOM;
        private TOMRxForm tomRxForm1;
        private Label lblTomRaster;
        private ComboBox cboTOMLayer;
        private Label lblThreshold;
        private TextBox txtThreshold;
        private Label lblPercent;
        private GroupBox grpCompare;
        private CheckBox chkCompare;
        protected Label lblSummaryFile;
        protected TextBox txtCompareTxt;
        protected Button btnBrowseCompareTxt;
        protected Label lblAsciiFile;
        protected TextBox txtCompareAsc;
        protected Button btnBrowseCompareAsc;
        private Button btnAssignSelected;
        private Button btnAssignTOM;
        private Label lblClick3;
        private Button btnStandTool;
        private Label lblClick2;
        private Label lblClick1;
        private PictureBox pictureBox1;
    }
}
