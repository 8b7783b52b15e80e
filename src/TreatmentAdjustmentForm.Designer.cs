namespace ArcFuels {
    partial class TreatmentAdjustmentForm {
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

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.optShapefile = new System.Windows.Forms.RadioButton();
            this.optDB = new System.Windows.Forms.RadioButton();
            this.pnlTreatment1Shape = new System.Windows.Forms.Panel();
            this.cboShapefile = new System.Windows.Forms.ComboBox();
            this.cboAttribute = new System.Windows.Forms.ComboBox();
            this.lblSelectAtt = new System.Windows.Forms.Label();
            this.lblShapefile = new System.Windows.Forms.Label();
            this.chkTreat = new System.Windows.Forms.CheckBox();
            this.pnlTreatment1DB = new System.Windows.Forms.Panel();
            this.cboAdjustTable = new System.Windows.Forms.ComboBox();
            this.lblTrtAdjTbl = new System.Windows.Forms.Label();
            this.cboTreatTypeIDField = new System.Windows.Forms.ComboBox();
            this.lblTrtTypeIDFld = new System.Windows.Forms.Label();
            this.cboTreatLocation = new System.Windows.Forms.ComboBox();
            this.lblTrtLocRaster = new System.Windows.Forms.Label();
            this.cboTreatType = new System.Windows.Forms.ComboBox();
            this.lblTrtTypeRaster = new System.Windows.Forms.Label();
            this.lblTrtTypDB = new System.Windows.Forms.Label();
            this.txtTreatDB = new System.Windows.Forms.TextBox();
            this.btnBrowseTreatDB = new System.Windows.Forms.Button();
            this.pnlTreatment2 = new System.Windows.Forms.Panel();
            this.pnlCBD = new System.Windows.Forms.Panel();
            this.optAllCBD = new System.Windows.Forms.RadioButton();
            this.pnlRelativeCBD = new System.Windows.Forms.Panel();
            this.lblValue1CBD = new System.Windows.Forms.Label();
            this.cboRelativeCBD = new System.Windows.Forms.ComboBox();
            this.txtRelativeCBD = new System.Windows.Forms.TextBox();
            this.lblCBD = new System.Windows.Forms.Label();
            this.pnlBetweenCBD = new System.Windows.Forms.Panel();
            this.cboHighCBD = new System.Windows.Forms.ComboBox();
            this.lblValue2CBD = new System.Windows.Forms.Label();
            this.cboLowCBD = new System.Windows.Forms.ComboBox();
            this.txtHighCBD = new System.Windows.Forms.TextBox();
            this.txtLowCBD = new System.Windows.Forms.TextBox();
            this.optRelativeCBD = new System.Windows.Forms.RadioButton();
            this.optBetweenCBD = new System.Windows.Forms.RadioButton();
            this.pnlCBH = new System.Windows.Forms.Panel();
            this.optAllCBH = new System.Windows.Forms.RadioButton();
            this.pnlRelativeCBH = new System.Windows.Forms.Panel();
            this.lblValue1CBH = new System.Windows.Forms.Label();
            this.cboRelativeCBH = new System.Windows.Forms.ComboBox();
            this.txtRelativeCBH = new System.Windows.Forms.TextBox();
            this.lblCBH = new System.Windows.Forms.Label();
            this.pnlBetweenCBH = new System.Windows.Forms.Panel();
            this.cboHighCBH = new System.Windows.Forms.ComboBox();
            this.lblValue2CBH = new System.Windows.Forms.Label();
            this.cboLowCBH = new System.Windows.Forms.ComboBox();
            this.txtHighCBH = new System.Windows.Forms.TextBox();
            this.txtLowCBH = new System.Windows.Forms.TextBox();
            this.optRelativeCBH = new System.Windows.Forms.RadioButton();
            this.optBetweenCBH = new System.Windows.Forms.RadioButton();
            this.pnlCH = new System.Windows.Forms.Panel();
            this.optAllCH = new System.Windows.Forms.RadioButton();
            this.pnlRelativeCH = new System.Windows.Forms.Panel();
            this.lblValue1CH = new System.Windows.Forms.Label();
            this.cboRelativeCH = new System.Windows.Forms.ComboBox();
            this.txtRelativeCH = new System.Windows.Forms.TextBox();
            this.lblCH = new System.Windows.Forms.Label();
            this.pnlBetweenCH = new System.Windows.Forms.Panel();
            this.cboHighCH = new System.Windows.Forms.ComboBox();
            this.lblValue2CH = new System.Windows.Forms.Label();
            this.cboLowCH = new System.Windows.Forms.ComboBox();
            this.txtHighCH = new System.Windows.Forms.TextBox();
            this.txtLowCH = new System.Windows.Forms.TextBox();
            this.optRelativeCH = new System.Windows.Forms.RadioButton();
            this.optBetweenCH = new System.Windows.Forms.RadioButton();
            this.pnlCC = new System.Windows.Forms.Panel();
            this.optAllCC = new System.Windows.Forms.RadioButton();
            this.pnlRelativeCC = new System.Windows.Forms.Panel();
            this.lblValue1CC = new System.Windows.Forms.Label();
            this.cboRelativeCC = new System.Windows.Forms.ComboBox();
            this.txtRelativeCC = new System.Windows.Forms.TextBox();
            this.lblCC = new System.Windows.Forms.Label();
            this.pnlBetweenCC = new System.Windows.Forms.Panel();
            this.cboHighCC = new System.Windows.Forms.ComboBox();
            this.lblValue2CC = new System.Windows.Forms.Label();
            this.cboLowCC = new System.Windows.Forms.ComboBox();
            this.txtHighCC = new System.Windows.Forms.TextBox();
            this.txtLowCC = new System.Windows.Forms.TextBox();
            this.optRelativeCC = new System.Windows.Forms.RadioButton();
            this.optBetweenCC = new System.Windows.Forms.RadioButton();
            this.pnlFM = new System.Windows.Forms.Panel();
            this.optAllFM = new System.Windows.Forms.RadioButton();
            this.pnlRelativeFM = new System.Windows.Forms.Panel();
            this.lblValue1FM = new System.Windows.Forms.Label();
            this.cboRelativeFM = new System.Windows.Forms.ComboBox();
            this.txtRelativeFM = new System.Windows.Forms.TextBox();
            this.lblFM = new System.Windows.Forms.Label();
            this.pnlBetweenFM = new System.Windows.Forms.Panel();
            this.cboHighFM = new System.Windows.Forms.ComboBox();
            this.lblValue2FM = new System.Windows.Forms.Label();
            this.cboLowFM = new System.Windows.Forms.ComboBox();
            this.txtHighFM = new System.Windows.Forms.TextBox();
            this.txtLowFM = new System.Windows.Forms.TextBox();
            this.optRelativeFM = new System.Windows.Forms.RadioButton();
            this.optBetweenFM = new System.Windows.Forms.RadioButton();
            this.lblSelect = new System.Windows.Forms.Label();
            this.cboFMAdj = new System.Windows.Forms.ComboBox();
            this.cboCCAdj = new System.Windows.Forms.ComboBox();
            this.cboCHAdj = new System.Windows.Forms.ComboBox();
            this.cboCBHAdj = new System.Windows.Forms.ComboBox();
            this.cboCBDAdj = new System.Windows.Forms.ComboBox();
            this.lblAdj = new System.Windows.Forms.Label();
            this.cboCBDAdjFld = new System.Windows.Forms.ComboBox();
            this.cboCBHAdjFld = new System.Windows.Forms.ComboBox();
            this.cboCHAdjFld = new System.Windows.Forms.ComboBox();
            this.cboFMAdjFld = new System.Windows.Forms.ComboBox();
            this.cboCCAdjFld = new System.Windows.Forms.ComboBox();
            this.lblTrtAdjFlds = new System.Windows.Forms.Label();
            this.pnlTreatment1Shape.SuspendLayout();
            this.pnlTreatment1DB.SuspendLayout();
            this.pnlTreatment2.SuspendLayout();
            this.pnlCBD.SuspendLayout();
            this.pnlRelativeCBD.SuspendLayout();
            this.pnlBetweenCBD.SuspendLayout();
            this.pnlCBH.SuspendLayout();
            this.pnlRelativeCBH.SuspendLayout();
            this.pnlBetweenCBH.SuspendLayout();
            this.pnlCH.SuspendLayout();
            this.pnlRelativeCH.SuspendLayout();
            this.pnlBetweenCH.SuspendLayout();
            this.pnlCC.SuspendLayout();
            this.pnlRelativeCC.SuspendLayout();
            this.pnlBetweenCC.SuspendLayout();
            this.pnlFM.SuspendLayout();
            this.pnlRelativeFM.SuspendLayout();
            this.pnlBetweenFM.SuspendLayout();
            this.SuspendLayout();
            // 
            // optShapefile
            // 
            this.optShapefile.AutoSize = true;
            this.optShapefile.Location = new System.Drawing.Point(286, 44);
            this.optShapefile.Name = "optShapefile";
            this.optShapefile.Size = new System.Drawing.Size(67, 17);
            this.optShapefile.TabIndex = 40;
            this.optShapefile.Text = "shapefile";
            this.optShapefile.UseVisualStyleBackColor = true;
            this.optShapefile.CheckedChanged += new System.EventHandler(this.optShapefile_CheckedChanged);
            // 
            // optDB
            // 
            this.optDB.AutoSize = true;
            this.optDB.Checked = true;
            this.optDB.Location = new System.Drawing.Point(211, 44);
            this.optDB.Name = "optDB";
            this.optDB.Size = new System.Drawing.Size(69, 17);
            this.optDB.TabIndex = 39;
            this.optDB.TabStop = true;
            this.optDB.Text = "database";
            this.optDB.UseVisualStyleBackColor = true;
            this.optDB.CheckedChanged += new System.EventHandler(this.optDB_CheckedChanged);
            // 
            // pnlTreatment1Shape
            // 
            this.pnlTreatment1Shape.Controls.Add(this.cboShapefile);
            this.pnlTreatment1Shape.Controls.Add(this.cboAttribute);
            this.pnlTreatment1Shape.Controls.Add(this.lblSelectAtt);
            this.pnlTreatment1Shape.Controls.Add(this.lblShapefile);
            this.pnlTreatment1Shape.Location = new System.Drawing.Point(356, 6);
            this.pnlTreatment1Shape.Name = "pnlTreatment1Shape";
            this.pnlTreatment1Shape.Size = new System.Drawing.Size(338, 56);
            this.pnlTreatment1Shape.TabIndex = 38;
            this.pnlTreatment1Shape.Visible = false;
            // 
            // cboShapefile
            // 
            this.cboShapefile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboShapefile.FormattingEnabled = true;
            this.cboShapefile.Location = new System.Drawing.Point(153, 1);
            this.cboShapefile.Name = "cboShapefile";
            this.cboShapefile.Size = new System.Drawing.Size(177, 21);
            this.cboShapefile.TabIndex = 4;
            this.cboShapefile.SelectedIndexChanged += new System.EventHandler(this.cboShapefile_SelectedIndexChanged);
            // 
            // cboAttribute
            // 
            this.cboAttribute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAttribute.FormattingEnabled = true;
            this.cboAttribute.Location = new System.Drawing.Point(153, 28);
            this.cboAttribute.Name = "cboAttribute";
            this.cboAttribute.Size = new System.Drawing.Size(177, 21);
            this.cboAttribute.TabIndex = 8;
            this.cboAttribute.SelectedIndexChanged += new System.EventHandler(this.cboAttribute_SelectedIndexChanged);
            // 
            // lblSelectAtt
            // 
            this.lblSelectAtt.AutoSize = true;
            this.lblSelectAtt.Location = new System.Drawing.Point(14, 31);
            this.lblSelectAtt.Name = "lblSelectAtt";
            this.lblSelectAtt.Size = new System.Drawing.Size(93, 13);
            this.lblSelectAtt.TabIndex = 7;
            this.lblSelectAtt.Text = "Selecting Attribute";
            // 
            // lblShapefile
            // 
            this.lblShapefile.AutoSize = true;
            this.lblShapefile.Location = new System.Drawing.Point(14, 4);
            this.lblShapefile.Name = "lblShapefile";
            this.lblShapefile.Size = new System.Drawing.Size(102, 13);
            this.lblShapefile.TabIndex = 0;
            this.lblShapefile.Text = "Treatment Shapefile";
            // 
            // chkTreat
            // 
            this.chkTreat.AutoSize = true;
            this.chkTreat.Location = new System.Drawing.Point(19, 45);
            this.chkTreat.Name = "chkTreat";
            this.chkTreat.Size = new System.Drawing.Size(181, 17);
            this.chkTreat.TabIndex = 35;
            this.chkTreat.Text = "Apply treatment adjustments from";
            this.chkTreat.UseVisualStyleBackColor = true;
            this.chkTreat.CheckedChanged += new System.EventHandler(this.chkTreat_CheckedChanged);
            // 
            // pnlTreatment1DB
            // 
            this.pnlTreatment1DB.Controls.Add(this.cboAdjustTable);
            this.pnlTreatment1DB.Controls.Add(this.lblTrtAdjTbl);
            this.pnlTreatment1DB.Controls.Add(this.cboTreatTypeIDField);
            this.pnlTreatment1DB.Controls.Add(this.lblTrtTypeIDFld);
            this.pnlTreatment1DB.Controls.Add(this.cboTreatLocation);
            this.pnlTreatment1DB.Controls.Add(this.lblTrtLocRaster);
            this.pnlTreatment1DB.Controls.Add(this.cboTreatType);
            this.pnlTreatment1DB.Controls.Add(this.lblTrtTypeRaster);
            this.pnlTreatment1DB.Controls.Add(this.lblTrtTypDB);
            this.pnlTreatment1DB.Controls.Add(this.txtTreatDB);
            this.pnlTreatment1DB.Controls.Add(this.btnBrowseTreatDB);
            this.pnlTreatment1DB.Location = new System.Drawing.Point(2, 68);
            this.pnlTreatment1DB.Name = "pnlTreatment1DB";
            this.pnlTreatment1DB.Size = new System.Drawing.Size(589, 77);
            this.pnlTreatment1DB.TabIndex = 36;
            this.pnlTreatment1DB.Visible = false;
            // 
            // cboAdjustTable
            // 
            this.cboAdjustTable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAdjustTable.FormattingEnabled = true;
            this.cboAdjustTable.Location = new System.Drawing.Point(453, 30);
            this.cboAdjustTable.Name = "cboAdjustTable";
            this.cboAdjustTable.Size = new System.Drawing.Size(131, 21);
            this.cboAdjustTable.TabIndex = 6;
            this.cboAdjustTable.SelectedIndexChanged += new System.EventHandler(this.cboAdjustTable_SelectedIndexChanged);
            // 
            // lblTrtAdjTbl
            // 
            this.lblTrtAdjTbl.AutoSize = true;
            this.lblTrtAdjTbl.Location = new System.Drawing.Point(307, 33);
            this.lblTrtAdjTbl.Name = "lblTrtAdjTbl";
            this.lblTrtAdjTbl.Size = new System.Drawing.Size(140, 13);
            this.lblTrtAdjTbl.TabIndex = 5;
            this.lblTrtAdjTbl.Text = "Treatment Adjustment Table";
            // 
            // cboTreatTypeIDField
            // 
            this.cboTreatTypeIDField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTreatTypeIDField.FormattingEnabled = true;
            this.cboTreatTypeIDField.Location = new System.Drawing.Point(453, 55);
            this.cboTreatTypeIDField.Name = "cboTreatTypeIDField";
            this.cboTreatTypeIDField.Size = new System.Drawing.Size(131, 21);
            this.cboTreatTypeIDField.TabIndex = 10;
            this.cboTreatTypeIDField.SelectedIndexChanged += new System.EventHandler(this.cboTreatTypeIDField_SelectedIndexChanged);
            // 
            // lblTrtTypeIDFld
            // 
            this.lblTrtTypeIDFld.AutoSize = true;
            this.lblTrtTypeIDFld.Location = new System.Drawing.Point(307, 58);
            this.lblTrtTypeIDFld.Name = "lblTrtTypeIDFld";
            this.lblTrtTypeIDFld.Size = new System.Drawing.Size(121, 13);
            this.lblTrtTypeIDFld.TabIndex = 9;
            this.lblTrtTypeIDFld.Text = "Treatment Type ID Field";
            // 
            // cboTreatLocation
            // 
            this.cboTreatLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTreatLocation.FormattingEnabled = true;
            this.cboTreatLocation.Location = new System.Drawing.Point(153, 30);
            this.cboTreatLocation.Name = "cboTreatLocation";
            this.cboTreatLocation.Size = new System.Drawing.Size(147, 21);
            this.cboTreatLocation.TabIndex = 4;
            this.cboTreatLocation.SelectedIndexChanged += new System.EventHandler(this.cboTreatLocation_SelectedIndexChanged);
            // 
            // lblTrtLocRaster
            // 
            this.lblTrtLocRaster.AutoSize = true;
            this.lblTrtLocRaster.Location = new System.Drawing.Point(14, 33);
            this.lblTrtLocRaster.Name = "lblTrtLocRaster";
            this.lblTrtLocRaster.Size = new System.Drawing.Size(133, 13);
            this.lblTrtLocRaster.TabIndex = 3;
            this.lblTrtLocRaster.Text = "Treatment Location Raster";
            // 
            // cboTreatType
            // 
            this.cboTreatType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTreatType.FormattingEnabled = true;
            this.cboTreatType.Location = new System.Drawing.Point(153, 55);
            this.cboTreatType.Name = "cboTreatType";
            this.cboTreatType.Size = new System.Drawing.Size(147, 21);
            this.cboTreatType.TabIndex = 8;
            this.cboTreatType.SelectedIndexChanged += new System.EventHandler(this.cboTreatType_SelectedIndexChanged);
            // 
            // lblTrtTypeRaster
            // 
            this.lblTrtTypeRaster.AutoSize = true;
            this.lblTrtTypeRaster.Location = new System.Drawing.Point(14, 58);
            this.lblTrtTypeRaster.Name = "lblTrtTypeRaster";
            this.lblTrtTypeRaster.Size = new System.Drawing.Size(116, 13);
            this.lblTrtTypeRaster.TabIndex = 7;
            this.lblTrtTypeRaster.Text = "Treatment Type Raster";
            // 
            // lblTrtTypDB
            // 
            this.lblTrtTypDB.AutoSize = true;
            this.lblTrtTypDB.Location = new System.Drawing.Point(14, 9);
            this.lblTrtTypDB.Name = "lblTrtTypDB";
            this.lblTrtTypDB.Size = new System.Drawing.Size(131, 13);
            this.lblTrtTypDB.TabIndex = 0;
            this.lblTrtTypDB.Text = "Treatment Type Database";
            // 
            // txtTreatDB
            // 
            this.txtTreatDB.Location = new System.Drawing.Point(153, 6);
            this.txtTreatDB.Name = "txtTreatDB";
            this.txtTreatDB.Size = new System.Drawing.Size(363, 20);
            this.txtTreatDB.TabIndex = 1;
            this.txtTreatDB.TextChanged += new System.EventHandler(this.txtTreatDB_TextChanged);
            this.txtTreatDB.DoubleClick += new System.EventHandler(this.txtTreatDB_DoubleClick);
            // 
            // btnBrowseTreatDB
            // 
            this.btnBrowseTreatDB.Location = new System.Drawing.Point(522, 4);
            this.btnBrowseTreatDB.Name = "btnBrowseTreatDB";
            this.btnBrowseTreatDB.Size = new System.Drawing.Size(24, 23);
            this.btnBrowseTreatDB.TabIndex = 2;
            this.btnBrowseTreatDB.Text = "...";
            this.btnBrowseTreatDB.UseVisualStyleBackColor = true;
            this.btnBrowseTreatDB.Click += new System.EventHandler(this.btnBrowseTreatDB_Click);
            // 
            // pnlTreatment2
            // 
            this.pnlTreatment2.Controls.Add(this.pnlCBD);
            this.pnlTreatment2.Controls.Add(this.pnlCBH);
            this.pnlTreatment2.Controls.Add(this.pnlCH);
            this.pnlTreatment2.Controls.Add(this.pnlCC);
            this.pnlTreatment2.Controls.Add(this.pnlFM);
            this.pnlTreatment2.Controls.Add(this.lblSelect);
            this.pnlTreatment2.Controls.Add(this.cboFMAdj);
            this.pnlTreatment2.Controls.Add(this.cboCCAdj);
            this.pnlTreatment2.Controls.Add(this.cboCHAdj);
            this.pnlTreatment2.Controls.Add(this.cboCBHAdj);
            this.pnlTreatment2.Controls.Add(this.cboCBDAdj);
            this.pnlTreatment2.Controls.Add(this.lblAdj);
            this.pnlTreatment2.Controls.Add(this.cboCBDAdjFld);
            this.pnlTreatment2.Controls.Add(this.cboCBHAdjFld);
            this.pnlTreatment2.Controls.Add(this.cboCHAdjFld);
            this.pnlTreatment2.Controls.Add(this.cboFMAdjFld);
            this.pnlTreatment2.Controls.Add(this.cboCCAdjFld);
            this.pnlTreatment2.Controls.Add(this.lblTrtAdjFlds);
            this.pnlTreatment2.Location = new System.Drawing.Point(3, 151);
            this.pnlTreatment2.Name = "pnlTreatment2";
            this.pnlTreatment2.Size = new System.Drawing.Size(588, 287);
            this.pnlTreatment2.TabIndex = 37;
            this.pnlTreatment2.Visible = false;
            // 
            // pnlCBD
            // 
            this.pnlCBD.Controls.Add(this.optAllCBD);
            this.pnlCBD.Controls.Add(this.pnlRelativeCBD);
            this.pnlCBD.Controls.Add(this.lblCBD);
            this.pnlCBD.Controls.Add(this.pnlBetweenCBD);
            this.pnlCBD.Controls.Add(this.optRelativeCBD);
            this.pnlCBD.Controls.Add(this.optBetweenCBD);
            this.pnlCBD.Location = new System.Drawing.Point(0, 232);
            this.pnlCBD.Name = "pnlCBD";
            this.pnlCBD.Size = new System.Drawing.Size(340, 50);
            this.pnlCBD.TabIndex = 127;
            // 
            // optAllCBD
            // 
            this.optAllCBD.AutoSize = true;
            this.optAllCBD.Checked = true;
            this.optAllCBD.Location = new System.Drawing.Point(101, 3);
            this.optAllCBD.Name = "optAllCBD";
            this.optAllCBD.Size = new System.Drawing.Size(36, 17);
            this.optAllCBD.TabIndex = 126;
            this.optAllCBD.TabStop = true;
            this.optAllCBD.Text = "All";
            this.optAllCBD.UseVisualStyleBackColor = true;
            this.optAllCBD.CheckedChanged += new System.EventHandler(this.optAllCBD_CheckedChanged);
            // 
            // pnlRelativeCBD
            // 
            this.pnlRelativeCBD.Controls.Add(this.lblValue1CBD);
            this.pnlRelativeCBD.Controls.Add(this.cboRelativeCBD);
            this.pnlRelativeCBD.Controls.Add(this.txtRelativeCBD);
            this.pnlRelativeCBD.Location = new System.Drawing.Point(3, 21);
            this.pnlRelativeCBD.Name = "pnlRelativeCBD";
            this.pnlRelativeCBD.Size = new System.Drawing.Size(138, 25);
            this.pnlRelativeCBD.TabIndex = 121;
            this.pnlRelativeCBD.Visible = false;
            // 
            // lblValue1CBD
            // 
            this.lblValue1CBD.AutoSize = true;
            this.lblValue1CBD.Location = new System.Drawing.Point(3, 5);
            this.lblValue1CBD.Name = "lblValue1CBD";
            this.lblValue1CBD.Size = new System.Drawing.Size(33, 13);
            this.lblValue1CBD.TabIndex = 119;
            this.lblValue1CBD.Text = "value";
            // 
            // cboRelativeCBD
            // 
            this.cboRelativeCBD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRelativeCBD.FormattingEnabled = true;
            this.cboRelativeCBD.Items.AddRange(new object[] {
            "=",
            ">=",
            ">",
            "<=",
            "<"});
            this.cboRelativeCBD.Location = new System.Drawing.Point(42, 2);
            this.cboRelativeCBD.Name = "cboRelativeCBD";
            this.cboRelativeCBD.Size = new System.Drawing.Size(40, 21);
            this.cboRelativeCBD.TabIndex = 118;
            this.cboRelativeCBD.SelectedIndexChanged += new System.EventHandler(this.cboRelativeCBD_SelectedIndexChanged);
            // 
            // txtRelativeCBD
            // 
            this.txtRelativeCBD.Location = new System.Drawing.Point(88, 2);
            this.txtRelativeCBD.Name = "txtRelativeCBD";
            this.txtRelativeCBD.Size = new System.Drawing.Size(44, 20);
            this.txtRelativeCBD.TabIndex = 105;
            this.txtRelativeCBD.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtRelativeCBD.TextChanged += new System.EventHandler(this.txtRelativeCBD_TextChanged);
            // 
            // lblCBD
            // 
            this.lblCBD.AutoSize = true;
            this.lblCBD.Location = new System.Drawing.Point(18, 5);
            this.lblCBD.Name = "lblCBD";
            this.lblCBD.Size = new System.Drawing.Size(29, 13);
            this.lblCBD.TabIndex = 124;
            this.lblCBD.Text = "CBD";
            // 
            // pnlBetweenCBD
            // 
            this.pnlBetweenCBD.Controls.Add(this.cboHighCBD);
            this.pnlBetweenCBD.Controls.Add(this.lblValue2CBD);
            this.pnlBetweenCBD.Controls.Add(this.cboLowCBD);
            this.pnlBetweenCBD.Controls.Add(this.txtHighCBD);
            this.pnlBetweenCBD.Controls.Add(this.txtLowCBD);
            this.pnlBetweenCBD.Location = new System.Drawing.Point(143, 21);
            this.pnlBetweenCBD.Name = "pnlBetweenCBD";
            this.pnlBetweenCBD.Size = new System.Drawing.Size(233, 25);
            this.pnlBetweenCBD.TabIndex = 119;
            this.pnlBetweenCBD.Visible = false;
            // 
            // cboHighCBD
            // 
            this.cboHighCBD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboHighCBD.FormattingEnabled = true;
            this.cboHighCBD.Items.AddRange(new object[] {
            "<=",
            "<"});
            this.cboHighCBD.Location = new System.Drawing.Point(142, 2);
            this.cboHighCBD.Name = "cboHighCBD";
            this.cboHighCBD.Size = new System.Drawing.Size(40, 21);
            this.cboHighCBD.TabIndex = 118;
            this.cboHighCBD.SelectedIndexChanged += new System.EventHandler(this.cboHighCBD_SelectedIndexChanged);
            // 
            // lblValue2CBD
            // 
            this.lblValue2CBD.AutoSize = true;
            this.lblValue2CBD.Location = new System.Drawing.Point(103, 5);
            this.lblValue2CBD.Name = "lblValue2CBD";
            this.lblValue2CBD.Size = new System.Drawing.Size(33, 13);
            this.lblValue2CBD.TabIndex = 104;
            this.lblValue2CBD.Text = "value";
            // 
            // cboLowCBD
            // 
            this.cboLowCBD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLowCBD.FormattingEnabled = true;
            this.cboLowCBD.Items.AddRange(new object[] {
            "<=",
            "<"});
            this.cboLowCBD.Location = new System.Drawing.Point(57, 2);
            this.cboLowCBD.Name = "cboLowCBD";
            this.cboLowCBD.Size = new System.Drawing.Size(40, 21);
            this.cboLowCBD.TabIndex = 117;
            this.cboLowCBD.SelectedIndexChanged += new System.EventHandler(this.cboLowCBD_SelectedIndexChanged);
            // 
            // txtHighCBD
            // 
            this.txtHighCBD.Location = new System.Drawing.Point(188, 2);
            this.txtHighCBD.Name = "txtHighCBD";
            this.txtHighCBD.Size = new System.Drawing.Size(44, 20);
            this.txtHighCBD.TabIndex = 105;
            this.txtHighCBD.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtHighCBD.TextChanged += new System.EventHandler(this.txtHighCBD_TextChanged);
            // 
            // txtLowCBD
            // 
            this.txtLowCBD.Location = new System.Drawing.Point(7, 2);
            this.txtLowCBD.Name = "txtLowCBD";
            this.txtLowCBD.Size = new System.Drawing.Size(44, 20);
            this.txtLowCBD.TabIndex = 115;
            this.txtLowCBD.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtLowCBD.TextChanged += new System.EventHandler(this.txtLowCBD_TextChanged);
            // 
            // optRelativeCBD
            // 
            this.optRelativeCBD.AutoSize = true;
            this.optRelativeCBD.Location = new System.Drawing.Point(143, 3);
            this.optRelativeCBD.Name = "optRelativeCBD";
            this.optRelativeCBD.Size = new System.Drawing.Size(76, 17);
            this.optRelativeCBD.TabIndex = 114;
            this.optRelativeCBD.Text = "Relative to";
            this.optRelativeCBD.UseVisualStyleBackColor = true;
            this.optRelativeCBD.CheckedChanged += new System.EventHandler(this.optRelativeCBD_CheckedChanged);
            // 
            // optBetweenCBD
            // 
            this.optBetweenCBD.AutoSize = true;
            this.optBetweenCBD.Location = new System.Drawing.Point(225, 3);
            this.optBetweenCBD.Name = "optBetweenCBD";
            this.optBetweenCBD.Size = new System.Drawing.Size(67, 17);
            this.optBetweenCBD.TabIndex = 116;
            this.optBetweenCBD.Text = "Between";
            this.optBetweenCBD.UseVisualStyleBackColor = true;
            this.optBetweenCBD.CheckedChanged += new System.EventHandler(this.optBetweenCBD_CheckedChanged);
            // 
            // pnlCBH
            // 
            this.pnlCBH.Controls.Add(this.optAllCBH);
            this.pnlCBH.Controls.Add(this.pnlRelativeCBH);
            this.pnlCBH.Controls.Add(this.lblCBH);
            this.pnlCBH.Controls.Add(this.pnlBetweenCBH);
            this.pnlCBH.Controls.Add(this.optRelativeCBH);
            this.pnlCBH.Controls.Add(this.optBetweenCBH);
            this.pnlCBH.Location = new System.Drawing.Point(0, 182);
            this.pnlCBH.Name = "pnlCBH";
            this.pnlCBH.Size = new System.Drawing.Size(340, 50);
            this.pnlCBH.TabIndex = 125;
            // 
            // optAllCBH
            // 
            this.optAllCBH.AutoSize = true;
            this.optAllCBH.Checked = true;
            this.optAllCBH.Location = new System.Drawing.Point(101, 3);
            this.optAllCBH.Name = "optAllCBH";
            this.optAllCBH.Size = new System.Drawing.Size(36, 17);
            this.optAllCBH.TabIndex = 126;
            this.optAllCBH.TabStop = true;
            this.optAllCBH.Text = "All";
            this.optAllCBH.UseVisualStyleBackColor = true;
            this.optAllCBH.CheckedChanged += new System.EventHandler(this.optAllCBH_CheckedChanged);
            // 
            // pnlRelativeCBH
            // 
            this.pnlRelativeCBH.Controls.Add(this.lblValue1CBH);
            this.pnlRelativeCBH.Controls.Add(this.cboRelativeCBH);
            this.pnlRelativeCBH.Controls.Add(this.txtRelativeCBH);
            this.pnlRelativeCBH.Location = new System.Drawing.Point(3, 21);
            this.pnlRelativeCBH.Name = "pnlRelativeCBH";
            this.pnlRelativeCBH.Size = new System.Drawing.Size(138, 25);
            this.pnlRelativeCBH.TabIndex = 121;
            this.pnlRelativeCBH.Visible = false;
            // 
            // lblValue1CBH
            // 
            this.lblValue1CBH.AutoSize = true;
            this.lblValue1CBH.Location = new System.Drawing.Point(3, 5);
            this.lblValue1CBH.Name = "lblValue1CBH";
            this.lblValue1CBH.Size = new System.Drawing.Size(33, 13);
            this.lblValue1CBH.TabIndex = 119;
            this.lblValue1CBH.Text = "value";
            // 
            // cboRelativeCBH
            // 
            this.cboRelativeCBH.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRelativeCBH.FormattingEnabled = true;
            this.cboRelativeCBH.Items.AddRange(new object[] {
            "=",
            ">=",
            ">",
            "<=",
            "<"});
            this.cboRelativeCBH.Location = new System.Drawing.Point(42, 2);
            this.cboRelativeCBH.Name = "cboRelativeCBH";
            this.cboRelativeCBH.Size = new System.Drawing.Size(40, 21);
            this.cboRelativeCBH.TabIndex = 118;
            this.cboRelativeCBH.SelectedIndexChanged += new System.EventHandler(this.cboRelativeCBH_SelectedIndexChanged);
            // 
            // txtRelativeCBH
            // 
            this.txtRelativeCBH.Location = new System.Drawing.Point(88, 2);
            this.txtRelativeCBH.Name = "txtRelativeCBH";
            this.txtRelativeCBH.Size = new System.Drawing.Size(44, 20);
            this.txtRelativeCBH.TabIndex = 105;
            this.txtRelativeCBH.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtRelativeCBH.TextChanged += new System.EventHandler(this.txtRelativeCBH_TextChanged);
            // 
            // lblCBH
            // 
            this.lblCBH.AutoSize = true;
            this.lblCBH.Location = new System.Drawing.Point(18, 5);
            this.lblCBH.Name = "lblCBH";
            this.lblCBH.Size = new System.Drawing.Size(29, 13);
            this.lblCBH.TabIndex = 124;
            this.lblCBH.Text = "CBH";
            // 
            // pnlBetweenCBH
            // 
            this.pnlBetweenCBH.Controls.Add(this.cboHighCBH);
            this.pnlBetweenCBH.Controls.Add(this.lblValue2CBH);
            this.pnlBetweenCBH.Controls.Add(this.cboLowCBH);
            this.pnlBetweenCBH.Controls.Add(this.txtHighCBH);
            this.pnlBetweenCBH.Controls.Add(this.txtLowCBH);
            this.pnlBetweenCBH.Location = new System.Drawing.Point(143, 21);
            this.pnlBetweenCBH.Name = "pnlBetweenCBH";
            this.pnlBetweenCBH.Size = new System.Drawing.Size(233, 25);
            this.pnlBetweenCBH.TabIndex = 119;
            this.pnlBetweenCBH.Visible = false;
            // 
            // cboHighCBH
            // 
            this.cboHighCBH.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboHighCBH.FormattingEnabled = true;
            this.cboHighCBH.Items.AddRange(new object[] {
            "<=",
            "<"});
            this.cboHighCBH.Location = new System.Drawing.Point(142, 2);
            this.cboHighCBH.Name = "cboHighCBH";
            this.cboHighCBH.Size = new System.Drawing.Size(40, 21);
            this.cboHighCBH.TabIndex = 118;
            this.cboHighCBH.SelectedIndexChanged += new System.EventHandler(this.cboHighCBH_SelectedIndexChanged);
            // 
            // lblValue2CBH
            // 
            this.lblValue2CBH.AutoSize = true;
            this.lblValue2CBH.Location = new System.Drawing.Point(103, 5);
            this.lblValue2CBH.Name = "lblValue2CBH";
            this.lblValue2CBH.Size = new System.Drawing.Size(33, 13);
            this.lblValue2CBH.TabIndex = 104;
            this.lblValue2CBH.Text = "value";
            // 
            // cboLowCBH
            // 
            this.cboLowCBH.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLowCBH.FormattingEnabled = true;
            this.cboLowCBH.Items.AddRange(new object[] {
            "<=",
            "<"});
            this.cboLowCBH.Location = new System.Drawing.Point(57, 2);
            this.cboLowCBH.Name = "cboLowCBH";
            this.cboLowCBH.Size = new System.Drawing.Size(40, 21);
            this.cboLowCBH.TabIndex = 117;
            this.cboLowCBH.SelectedIndexChanged += new System.EventHandler(this.cboLowCBH_SelectedIndexChanged);
            // 
            // txtHighCBH
            // 
            this.txtHighCBH.Location = new System.Drawing.Point(188, 2);
            this.txtHighCBH.Name = "txtHighCBH";
            this.txtHighCBH.Size = new System.Drawing.Size(44, 20);
            this.txtHighCBH.TabIndex = 105;
            this.txtHighCBH.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtHighCBH.TextChanged += new System.EventHandler(this.txtHighCBH_TextChanged);
            // 
            // txtLowCBH
            // 
            this.txtLowCBH.Location = new System.Drawing.Point(7, 2);
            this.txtLowCBH.Name = "txtLowCBH";
            this.txtLowCBH.Size = new System.Drawing.Size(44, 20);
            this.txtLowCBH.TabIndex = 115;
            this.txtLowCBH.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtLowCBH.TextChanged += new System.EventHandler(this.txtLowCBH_TextChanged);
            // 
            // optRelativeCBH
            // 
            this.optRelativeCBH.AutoSize = true;
            this.optRelativeCBH.Location = new System.Drawing.Point(143, 3);
            this.optRelativeCBH.Name = "optRelativeCBH";
            this.optRelativeCBH.Size = new System.Drawing.Size(76, 17);
            this.optRelativeCBH.TabIndex = 114;
            this.optRelativeCBH.Text = "Relative to";
            this.optRelativeCBH.UseVisualStyleBackColor = true;
            this.optRelativeCBH.CheckedChanged += new System.EventHandler(this.optRelativeCBH_CheckedChanged);
            // 
            // optBetweenCBH
            // 
            this.optBetweenCBH.AutoSize = true;
            this.optBetweenCBH.Location = new System.Drawing.Point(225, 3);
            this.optBetweenCBH.Name = "optBetweenCBH";
            this.optBetweenCBH.Size = new System.Drawing.Size(67, 17);
            this.optBetweenCBH.TabIndex = 116;
            this.optBetweenCBH.Text = "Between";
            this.optBetweenCBH.UseVisualStyleBackColor = true;
            this.optBetweenCBH.CheckedChanged += new System.EventHandler(this.optBetweenCBH_CheckedChanged);
            // 
            // pnlCH
            // 
            this.pnlCH.Controls.Add(this.optAllCH);
            this.pnlCH.Controls.Add(this.pnlRelativeCH);
            this.pnlCH.Controls.Add(this.lblCH);
            this.pnlCH.Controls.Add(this.pnlBetweenCH);
            this.pnlCH.Controls.Add(this.optRelativeCH);
            this.pnlCH.Controls.Add(this.optBetweenCH);
            this.pnlCH.Location = new System.Drawing.Point(0, 132);
            this.pnlCH.Name = "pnlCH";
            this.pnlCH.Size = new System.Drawing.Size(340, 50);
            this.pnlCH.TabIndex = 126;
            // 
            // optAllCH
            // 
            this.optAllCH.AutoSize = true;
            this.optAllCH.Checked = true;
            this.optAllCH.Location = new System.Drawing.Point(101, 3);
            this.optAllCH.Name = "optAllCH";
            this.optAllCH.Size = new System.Drawing.Size(36, 17);
            this.optAllCH.TabIndex = 126;
            this.optAllCH.TabStop = true;
            this.optAllCH.Text = "All";
            this.optAllCH.UseVisualStyleBackColor = true;
            this.optAllCH.CheckedChanged += new System.EventHandler(this.optAllCH_CheckedChanged);
            // 
            // pnlRelativeCH
            // 
            this.pnlRelativeCH.Controls.Add(this.lblValue1CH);
            this.pnlRelativeCH.Controls.Add(this.cboRelativeCH);
            this.pnlRelativeCH.Controls.Add(this.txtRelativeCH);
            this.pnlRelativeCH.Location = new System.Drawing.Point(3, 21);
            this.pnlRelativeCH.Name = "pnlRelativeCH";
            this.pnlRelativeCH.Size = new System.Drawing.Size(138, 25);
            this.pnlRelativeCH.TabIndex = 121;
            this.pnlRelativeCH.Visible = false;
            // 
            // lblValue1CH
            // 
            this.lblValue1CH.AutoSize = true;
            this.lblValue1CH.Location = new System.Drawing.Point(3, 5);
            this.lblValue1CH.Name = "lblValue1CH";
            this.lblValue1CH.Size = new System.Drawing.Size(33, 13);
            this.lblValue1CH.TabIndex = 119;
            this.lblValue1CH.Text = "value";
            // 
            // cboRelativeCH
            // 
            this.cboRelativeCH.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRelativeCH.FormattingEnabled = true;
            this.cboRelativeCH.Items.AddRange(new object[] {
            "=",
            ">=",
            ">",
            "<=",
            "<"});
            this.cboRelativeCH.Location = new System.Drawing.Point(42, 2);
            this.cboRelativeCH.Name = "cboRelativeCH";
            this.cboRelativeCH.Size = new System.Drawing.Size(40, 21);
            this.cboRelativeCH.TabIndex = 118;
            this.cboRelativeCH.SelectedIndexChanged += new System.EventHandler(this.cboRelativeCH_SelectedIndexChanged);
            // 
            // txtRelativeCH
            // 
            this.txtRelativeCH.Location = new System.Drawing.Point(88, 2);
            this.txtRelativeCH.Name = "txtRelativeCH";
            this.txtRelativeCH.Size = new System.Drawing.Size(44, 20);
            this.txtRelativeCH.TabIndex = 105;
            this.txtRelativeCH.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtRelativeCH.TextChanged += new System.EventHandler(this.txtRelativeCH_TextChanged);
            // 
            // lblCH
            // 
            this.lblCH.AutoSize = true;
            this.lblCH.Location = new System.Drawing.Point(18, 5);
            this.lblCH.Name = "lblCH";
            this.lblCH.Size = new System.Drawing.Size(77, 13);
            this.lblCH.TabIndex = 124;
            this.lblCH.Text = "Canopy Height";
            // 
            // pnlBetweenCH
            // 
            this.pnlBetweenCH.Controls.Add(this.cboHighCH);
            this.pnlBetweenCH.Controls.Add(this.lblValue2CH);
            this.pnlBetweenCH.Controls.Add(this.cboLowCH);
            this.pnlBetweenCH.Controls.Add(this.txtHighCH);
            this.pnlBetweenCH.Controls.Add(this.txtLowCH);
            this.pnlBetweenCH.Location = new System.Drawing.Point(143, 21);
            this.pnlBetweenCH.Name = "pnlBetweenCH";
            this.pnlBetweenCH.Size = new System.Drawing.Size(233, 25);
            this.pnlBetweenCH.TabIndex = 119;
            this.pnlBetweenCH.Visible = false;
            // 
            // cboHighCH
            // 
            this.cboHighCH.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboHighCH.FormattingEnabled = true;
            this.cboHighCH.Items.AddRange(new object[] {
            "<=",
            "<"});
            this.cboHighCH.Location = new System.Drawing.Point(142, 2);
            this.cboHighCH.Name = "cboHighCH";
            this.cboHighCH.Size = new System.Drawing.Size(40, 21);
            this.cboHighCH.TabIndex = 118;
            this.cboHighCH.SelectedIndexChanged += new System.EventHandler(this.cboHighCH_SelectedIndexChanged);
            // 
            // lblValue2CH
            // 
            this.lblValue2CH.AutoSize = true;
            this.lblValue2CH.Location = new System.Drawing.Point(103, 5);
            this.lblValue2CH.Name = "lblValue2CH";
            this.lblValue2CH.Size = new System.Drawing.Size(33, 13);
            this.lblValue2CH.TabIndex = 104;
            this.lblValue2CH.Text = "value";
            // 
            // cboLowCH
            // 
            this.cboLowCH.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLowCH.FormattingEnabled = true;
            this.cboLowCH.Items.AddRange(new object[] {
            "<=",
            "<"});
            this.cboLowCH.Location = new System.Drawing.Point(57, 2);
            this.cboLowCH.Name = "cboLowCH";
            this.cboLowCH.Size = new System.Drawing.Size(40, 21);
            this.cboLowCH.TabIndex = 117;
            this.cboLowCH.SelectedIndexChanged += new System.EventHandler(this.cboLowCH_SelectedIndexChanged);
            // 
            // txtHighCH
            // 
            this.txtHighCH.Location = new System.Drawing.Point(188, 2);
            this.txtHighCH.Name = "txtHighCH";
            this.txtHighCH.Size = new System.Drawing.Size(44, 20);
            this.txtHighCH.TabIndex = 105;
            this.txtHighCH.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtHighCH.TextChanged += new System.EventHandler(this.txtHighCH_TextChanged);
            // 
            // txtLowCH
            // 
            this.txtLowCH.Location = new System.Drawing.Point(7, 2);
            this.txtLowCH.Name = "txtLowCH";
            this.txtLowCH.Size = new System.Drawing.Size(44, 20);
            this.txtLowCH.TabIndex = 115;
            this.txtLowCH.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtLowCH.TextChanged += new System.EventHandler(this.txtLowCH_TextChanged);
            // 
            // optRelativeCH
            // 
            this.optRelativeCH.AutoSize = true;
            this.optRelativeCH.Location = new System.Drawing.Point(143, 3);
            this.optRelativeCH.Name = "optRelativeCH";
            this.optRelativeCH.Size = new System.Drawing.Size(76, 17);
            this.optRelativeCH.TabIndex = 114;
            this.optRelativeCH.Text = "Relative to";
            this.optRelativeCH.UseVisualStyleBackColor = true;
            this.optRelativeCH.CheckedChanged += new System.EventHandler(this.optRelativeCH_CheckedChanged);
            // 
            // optBetweenCH
            // 
            this.optBetweenCH.AutoSize = true;
            this.optBetweenCH.Location = new System.Drawing.Point(225, 3);
            this.optBetweenCH.Name = "optBetweenCH";
            this.optBetweenCH.Size = new System.Drawing.Size(67, 17);
            this.optBetweenCH.TabIndex = 116;
            this.optBetweenCH.Text = "Between";
            this.optBetweenCH.UseVisualStyleBackColor = true;
            this.optBetweenCH.CheckedChanged += new System.EventHandler(this.optBetweenCH_CheckedChanged);
            // 
            // pnlCC
            // 
            this.pnlCC.Controls.Add(this.optAllCC);
            this.pnlCC.Controls.Add(this.pnlRelativeCC);
            this.pnlCC.Controls.Add(this.lblCC);
            this.pnlCC.Controls.Add(this.pnlBetweenCC);
            this.pnlCC.Controls.Add(this.optRelativeCC);
            this.pnlCC.Controls.Add(this.optBetweenCC);
            this.pnlCC.Location = new System.Drawing.Point(0, 82);
            this.pnlCC.Name = "pnlCC";
            this.pnlCC.Size = new System.Drawing.Size(340, 50);
            this.pnlCC.TabIndex = 125;
            // 
            // optAllCC
            // 
            this.optAllCC.AutoSize = true;
            this.optAllCC.Checked = true;
            this.optAllCC.Location = new System.Drawing.Point(101, 3);
            this.optAllCC.Name = "optAllCC";
            this.optAllCC.Size = new System.Drawing.Size(36, 17);
            this.optAllCC.TabIndex = 126;
            this.optAllCC.TabStop = true;
            this.optAllCC.Text = "All";
            this.optAllCC.UseVisualStyleBackColor = true;
            this.optAllCC.CheckedChanged += new System.EventHandler(this.optAllCC_CheckedChanged);
            // 
            // pnlRelativeCC
            // 
            this.pnlRelativeCC.Controls.Add(this.lblValue1CC);
            this.pnlRelativeCC.Controls.Add(this.cboRelativeCC);
            this.pnlRelativeCC.Controls.Add(this.txtRelativeCC);
            this.pnlRelativeCC.Location = new System.Drawing.Point(3, 21);
            this.pnlRelativeCC.Name = "pnlRelativeCC";
            this.pnlRelativeCC.Size = new System.Drawing.Size(138, 25);
            this.pnlRelativeCC.TabIndex = 121;
            this.pnlRelativeCC.Visible = false;
            // 
            // lblValue1CC
            // 
            this.lblValue1CC.AutoSize = true;
            this.lblValue1CC.Location = new System.Drawing.Point(3, 5);
            this.lblValue1CC.Name = "lblValue1CC";
            this.lblValue1CC.Size = new System.Drawing.Size(33, 13);
            this.lblValue1CC.TabIndex = 119;
            this.lblValue1CC.Text = "value";
            // 
            // cboRelativeCC
            // 
            this.cboRelativeCC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRelativeCC.FormattingEnabled = true;
            this.cboRelativeCC.Items.AddRange(new object[] {
            "=",
            ">=",
            ">",
            "<=",
            "<"});
            this.cboRelativeCC.Location = new System.Drawing.Point(42, 2);
            this.cboRelativeCC.Name = "cboRelativeCC";
            this.cboRelativeCC.Size = new System.Drawing.Size(40, 21);
            this.cboRelativeCC.TabIndex = 118;
            this.cboRelativeCC.SelectedIndexChanged += new System.EventHandler(this.cboRelativeCC_SelectedIndexChanged);
            // 
            // txtRelativeCC
            // 
            this.txtRelativeCC.Location = new System.Drawing.Point(88, 2);
            this.txtRelativeCC.Name = "txtRelativeCC";
            this.txtRelativeCC.Size = new System.Drawing.Size(44, 20);
            this.txtRelativeCC.TabIndex = 105;
            this.txtRelativeCC.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtRelativeCC.TextChanged += new System.EventHandler(this.txtRelativeCC_TextChanged);
            // 
            // lblCC
            // 
            this.lblCC.AutoSize = true;
            this.lblCC.Location = new System.Drawing.Point(18, 5);
            this.lblCC.Name = "lblCC";
            this.lblCC.Size = new System.Drawing.Size(74, 13);
            this.lblCC.TabIndex = 124;
            this.lblCC.Text = "Canopy Cover";
            // 
            // pnlBetweenCC
            // 
            this.pnlBetweenCC.Controls.Add(this.cboHighCC);
            this.pnlBetweenCC.Controls.Add(this.lblValue2CC);
            this.pnlBetweenCC.Controls.Add(this.cboLowCC);
            this.pnlBetweenCC.Controls.Add(this.txtHighCC);
            this.pnlBetweenCC.Controls.Add(this.txtLowCC);
            this.pnlBetweenCC.Location = new System.Drawing.Point(143, 21);
            this.pnlBetweenCC.Name = "pnlBetweenCC";
            this.pnlBetweenCC.Size = new System.Drawing.Size(233, 25);
            this.pnlBetweenCC.TabIndex = 119;
            this.pnlBetweenCC.Visible = false;
            // 
            // cboHighCC
            // 
            this.cboHighCC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboHighCC.FormattingEnabled = true;
            this.cboHighCC.Items.AddRange(new object[] {
            "<=",
            "<"});
            this.cboHighCC.Location = new System.Drawing.Point(142, 2);
            this.cboHighCC.Name = "cboHighCC";
            this.cboHighCC.Size = new System.Drawing.Size(40, 21);
            this.cboHighCC.TabIndex = 118;
            this.cboHighCC.SelectedIndexChanged += new System.EventHandler(this.cboHighCC_SelectedIndexChanged);
            // 
            // lblValue2CC
            // 
            this.lblValue2CC.AutoSize = true;
            this.lblValue2CC.Location = new System.Drawing.Point(103, 5);
            this.lblValue2CC.Name = "lblValue2CC";
            this.lblValue2CC.Size = new System.Drawing.Size(33, 13);
            this.lblValue2CC.TabIndex = 104;
            this.lblValue2CC.Text = "value";
            // 
            // cboLowCC
            // 
            this.cboLowCC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLowCC.FormattingEnabled = true;
            this.cboLowCC.Items.AddRange(new object[] {
            "<=",
            "<"});
            this.cboLowCC.Location = new System.Drawing.Point(57, 2);
            this.cboLowCC.Name = "cboLowCC";
            this.cboLowCC.Size = new System.Drawing.Size(40, 21);
            this.cboLowCC.TabIndex = 117;
            this.cboLowCC.SelectedIndexChanged += new System.EventHandler(this.cboLowCC_SelectedIndexChanged);
            // 
            // txtHighCC
            // 
            this.txtHighCC.Location = new System.Drawing.Point(188, 2);
            this.txtHighCC.Name = "txtHighCC";
            this.txtHighCC.Size = new System.Drawing.Size(44, 20);
            this.txtHighCC.TabIndex = 105;
            this.txtHighCC.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtHighCC.TextChanged += new System.EventHandler(this.txtHighCC_TextChanged);
            // 
            // txtLowCC
            // 
            this.txtLowCC.Location = new System.Drawing.Point(7, 2);
            this.txtLowCC.Name = "txtLowCC";
            this.txtLowCC.Size = new System.Drawing.Size(44, 20);
            this.txtLowCC.TabIndex = 115;
            this.txtLowCC.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtLowCC.TextChanged += new System.EventHandler(this.txtLowCC_TextChanged);
            // 
            // optRelativeCC
            // 
            this.optRelativeCC.AutoSize = true;
            this.optRelativeCC.Location = new System.Drawing.Point(143, 3);
            this.optRelativeCC.Name = "optRelativeCC";
            this.optRelativeCC.Size = new System.Drawing.Size(76, 17);
            this.optRelativeCC.TabIndex = 114;
            this.optRelativeCC.Text = "Relative to";
            this.optRelativeCC.UseVisualStyleBackColor = true;
            this.optRelativeCC.CheckedChanged += new System.EventHandler(this.optRelativeCC_CheckedChanged);
            // 
            // optBetweenCC
            // 
            this.optBetweenCC.AutoSize = true;
            this.optBetweenCC.Location = new System.Drawing.Point(225, 3);
            this.optBetweenCC.Name = "optBetweenCC";
            this.optBetweenCC.Size = new System.Drawing.Size(67, 17);
            this.optBetweenCC.TabIndex = 116;
            this.optBetweenCC.Text = "Between";
            this.optBetweenCC.UseVisualStyleBackColor = true;
            this.optBetweenCC.CheckedChanged += new System.EventHandler(this.optBetweenCC_CheckedChanged);
            // 
            // pnlFM
            // 
            this.pnlFM.Controls.Add(this.optAllFM);
            this.pnlFM.Controls.Add(this.pnlRelativeFM);
            this.pnlFM.Controls.Add(this.lblFM);
            this.pnlFM.Controls.Add(this.pnlBetweenFM);
            this.pnlFM.Controls.Add(this.optRelativeFM);
            this.pnlFM.Controls.Add(this.optBetweenFM);
            this.pnlFM.Location = new System.Drawing.Point(0, 32);
            this.pnlFM.Name = "pnlFM";
            this.pnlFM.Size = new System.Drawing.Size(340, 50);
            this.pnlFM.TabIndex = 123;
            // 
            // optAllFM
            // 
            this.optAllFM.AutoSize = true;
            this.optAllFM.Checked = true;
            this.optAllFM.Location = new System.Drawing.Point(101, 3);
            this.optAllFM.Name = "optAllFM";
            this.optAllFM.Size = new System.Drawing.Size(36, 17);
            this.optAllFM.TabIndex = 125;
            this.optAllFM.TabStop = true;
            this.optAllFM.Text = "All";
            this.optAllFM.UseVisualStyleBackColor = true;
            this.optAllFM.CheckedChanged += new System.EventHandler(this.optAllFM_CheckedChanged);
            // 
            // pnlRelativeFM
            // 
            this.pnlRelativeFM.Controls.Add(this.lblValue1FM);
            this.pnlRelativeFM.Controls.Add(this.cboRelativeFM);
            this.pnlRelativeFM.Controls.Add(this.txtRelativeFM);
            this.pnlRelativeFM.Location = new System.Drawing.Point(3, 21);
            this.pnlRelativeFM.Name = "pnlRelativeFM";
            this.pnlRelativeFM.Size = new System.Drawing.Size(138, 25);
            this.pnlRelativeFM.TabIndex = 121;
            this.pnlRelativeFM.Visible = false;
            // 
            // lblValue1FM
            // 
            this.lblValue1FM.AutoSize = true;
            this.lblValue1FM.Location = new System.Drawing.Point(3, 5);
            this.lblValue1FM.Name = "lblValue1FM";
            this.lblValue1FM.Size = new System.Drawing.Size(33, 13);
            this.lblValue1FM.TabIndex = 119;
            this.lblValue1FM.Text = "value";
            // 
            // cboRelativeFM
            // 
            this.cboRelativeFM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRelativeFM.FormattingEnabled = true;
            this.cboRelativeFM.Items.AddRange(new object[] {
            "=",
            ">=",
            ">",
            "<=",
            "<"});
            this.cboRelativeFM.Location = new System.Drawing.Point(42, 2);
            this.cboRelativeFM.Name = "cboRelativeFM";
            this.cboRelativeFM.Size = new System.Drawing.Size(40, 21);
            this.cboRelativeFM.TabIndex = 118;
            this.cboRelativeFM.SelectedIndexChanged += new System.EventHandler(this.cboRelativeFM_SelectedIndexChanged);
            // 
            // txtRelativeFM
            // 
            this.txtRelativeFM.Location = new System.Drawing.Point(88, 2);
            this.txtRelativeFM.Name = "txtRelativeFM";
            this.txtRelativeFM.Size = new System.Drawing.Size(44, 20);
            this.txtRelativeFM.TabIndex = 105;
            this.txtRelativeFM.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtRelativeFM.TextChanged += new System.EventHandler(this.txtRelativeFM_TextChanged);
            // 
            // lblFM
            // 
            this.lblFM.AutoSize = true;
            this.lblFM.Location = new System.Drawing.Point(18, 5);
            this.lblFM.Name = "lblFM";
            this.lblFM.Size = new System.Drawing.Size(59, 13);
            this.lblFM.TabIndex = 124;
            this.lblFM.Text = "Fuel Model";
            // 
            // pnlBetweenFM
            // 
            this.pnlBetweenFM.Controls.Add(this.cboHighFM);
            this.pnlBetweenFM.Controls.Add(this.lblValue2FM);
            this.pnlBetweenFM.Controls.Add(this.cboLowFM);
            this.pnlBetweenFM.Controls.Add(this.txtHighFM);
            this.pnlBetweenFM.Controls.Add(this.txtLowFM);
            this.pnlBetweenFM.Location = new System.Drawing.Point(143, 21);
            this.pnlBetweenFM.Name = "pnlBetweenFM";
            this.pnlBetweenFM.Size = new System.Drawing.Size(233, 25);
            this.pnlBetweenFM.TabIndex = 119;
            this.pnlBetweenFM.Visible = false;
            // 
            // cboHighFM
            // 
            this.cboHighFM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboHighFM.FormattingEnabled = true;
            this.cboHighFM.Items.AddRange(new object[] {
            "<=",
            "<"});
            this.cboHighFM.Location = new System.Drawing.Point(142, 2);
            this.cboHighFM.Name = "cboHighFM";
            this.cboHighFM.Size = new System.Drawing.Size(40, 21);
            this.cboHighFM.TabIndex = 118;
            this.cboHighFM.SelectedIndexChanged += new System.EventHandler(this.cboHighFM_SelectedIndexChanged);
            // 
            // lblValue2FM
            // 
            this.lblValue2FM.AutoSize = true;
            this.lblValue2FM.Location = new System.Drawing.Point(103, 5);
            this.lblValue2FM.Name = "lblValue2FM";
            this.lblValue2FM.Size = new System.Drawing.Size(33, 13);
            this.lblValue2FM.TabIndex = 104;
            this.lblValue2FM.Text = "value";
            // 
            // cboLowFM
            // 
            this.cboLowFM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLowFM.FormattingEnabled = true;
            this.cboLowFM.Items.AddRange(new object[] {
            "<=",
            "<"});
            this.cboLowFM.Location = new System.Drawing.Point(57, 2);
            this.cboLowFM.Name = "cboLowFM";
            this.cboLowFM.Size = new System.Drawing.Size(40, 21);
            this.cboLowFM.TabIndex = 117;
            this.cboLowFM.SelectedIndexChanged += new System.EventHandler(this.cboLowFM_SelectedIndexChanged);
            // 
            // txtHighFM
            // 
            this.txtHighFM.Location = new System.Drawing.Point(188, 2);
            this.txtHighFM.Name = "txtHighFM";
            this.txtHighFM.Size = new System.Drawing.Size(44, 20);
            this.txtHighFM.TabIndex = 105;
            this.txtHighFM.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtHighFM.TextChanged += new System.EventHandler(this.txtHighFM_TextChanged);
            // 
            // txtLowFM
            // 
            this.txtLowFM.Location = new System.Drawing.Point(7, 2);
            this.txtLowFM.Name = "txtLowFM";
            this.txtLowFM.Size = new System.Drawing.Size(44, 20);
            this.txtLowFM.TabIndex = 115;
            this.txtLowFM.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtLowFM.TextChanged += new System.EventHandler(this.txtLowFM_TextChanged);
            // 
            // optRelativeFM
            // 
            this.optRelativeFM.AutoSize = true;
            this.optRelativeFM.Location = new System.Drawing.Point(143, 3);
            this.optRelativeFM.Name = "optRelativeFM";
            this.optRelativeFM.Size = new System.Drawing.Size(76, 17);
            this.optRelativeFM.TabIndex = 114;
            this.optRelativeFM.Text = "Relative to";
            this.optRelativeFM.UseVisualStyleBackColor = true;
            this.optRelativeFM.CheckedChanged += new System.EventHandler(this.optRelativeFM_CheckedChanged);
            // 
            // optBetweenFM
            // 
            this.optBetweenFM.AutoSize = true;
            this.optBetweenFM.Location = new System.Drawing.Point(225, 3);
            this.optBetweenFM.Name = "optBetweenFM";
            this.optBetweenFM.Size = new System.Drawing.Size(67, 17);
            this.optBetweenFM.TabIndex = 116;
            this.optBetweenFM.Text = "Between";
            this.optBetweenFM.UseVisualStyleBackColor = true;
            this.optBetweenFM.CheckedChanged += new System.EventHandler(this.optBetweenFM_CheckedChanged);
            // 
            // lblSelect
            // 
            this.lblSelect.AutoSize = true;
            this.lblSelect.Location = new System.Drawing.Point(13, 16);
            this.lblSelect.Name = "lblSelect";
            this.lblSelect.Size = new System.Drawing.Size(91, 13);
            this.lblSelect.TabIndex = 122;
            this.lblSelect.Text = "Values to Change";
            // 
            // cboFMAdj
            // 
            this.cboFMAdj.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFMAdj.FormattingEnabled = true;
            this.cboFMAdj.Items.AddRange(new object[] {
            "replace",
            "none"});
            this.cboFMAdj.Location = new System.Drawing.Point(357, 40);
            this.cboFMAdj.Name = "cboFMAdj";
            this.cboFMAdj.Size = new System.Drawing.Size(73, 21);
            this.cboFMAdj.TabIndex = 2;
            this.cboFMAdj.SelectedIndexChanged += new System.EventHandler(this.cboFMAdj_SelectedIndexChanged);
            // 
            // cboCCAdj
            // 
            this.cboCCAdj.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCCAdj.FormattingEnabled = true;
            this.cboCCAdj.Items.AddRange(new object[] {
            "multiply",
            "replace",
            "none"});
            this.cboCCAdj.Location = new System.Drawing.Point(357, 90);
            this.cboCCAdj.Name = "cboCCAdj";
            this.cboCCAdj.Size = new System.Drawing.Size(73, 21);
            this.cboCCAdj.TabIndex = 4;
            this.cboCCAdj.SelectedIndexChanged += new System.EventHandler(this.cboCCAdj_SelectedIndexChanged);
            // 
            // cboCHAdj
            // 
            this.cboCHAdj.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCHAdj.FormattingEnabled = true;
            this.cboCHAdj.Items.AddRange(new object[] {
            "multiply",
            "replace",
            "none"});
            this.cboCHAdj.Location = new System.Drawing.Point(357, 140);
            this.cboCHAdj.Name = "cboCHAdj";
            this.cboCHAdj.Size = new System.Drawing.Size(73, 21);
            this.cboCHAdj.TabIndex = 6;
            this.cboCHAdj.SelectedIndexChanged += new System.EventHandler(this.cboCHAdj_SelectedIndexChanged);
            // 
            // cboCBHAdj
            // 
            this.cboCBHAdj.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCBHAdj.FormattingEnabled = true;
            this.cboCBHAdj.Items.AddRange(new object[] {
            "multiply",
            "replace",
            "none"});
            this.cboCBHAdj.Location = new System.Drawing.Point(357, 190);
            this.cboCBHAdj.Name = "cboCBHAdj";
            this.cboCBHAdj.Size = new System.Drawing.Size(73, 21);
            this.cboCBHAdj.TabIndex = 8;
            this.cboCBHAdj.SelectedIndexChanged += new System.EventHandler(this.cboCBHAdj_SelectedIndexChanged);
            // 
            // cboCBDAdj
            // 
            this.cboCBDAdj.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCBDAdj.FormattingEnabled = true;
            this.cboCBDAdj.Items.AddRange(new object[] {
            "multiply",
            "replace",
            "none"});
            this.cboCBDAdj.Location = new System.Drawing.Point(357, 240);
            this.cboCBDAdj.Name = "cboCBDAdj";
            this.cboCBDAdj.Size = new System.Drawing.Size(73, 21);
            this.cboCBDAdj.TabIndex = 10;
            this.cboCBDAdj.SelectedIndexChanged += new System.EventHandler(this.cboCBDAdj_SelectedIndexChanged);
            // 
            // lblAdj
            // 
            this.lblAdj.AutoSize = true;
            this.lblAdj.Location = new System.Drawing.Point(354, 12);
            this.lblAdj.Name = "lblAdj";
            this.lblAdj.Size = new System.Drawing.Size(64, 13);
            this.lblAdj.TabIndex = 0;
            this.lblAdj.Text = "Adjustments";
            // 
            // cboCBDAdjFld
            // 
            this.cboCBDAdjFld.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCBDAdjFld.FormattingEnabled = true;
            this.cboCBDAdjFld.Location = new System.Drawing.Point(436, 240);
            this.cboCBDAdjFld.Name = "cboCBDAdjFld";
            this.cboCBDAdjFld.Size = new System.Drawing.Size(147, 21);
            this.cboCBDAdjFld.TabIndex = 11;
            this.cboCBDAdjFld.SelectedIndexChanged += new System.EventHandler(this.cboCBDAdjFld_SelectedIndexChanged);
            // 
            // cboCBHAdjFld
            // 
            this.cboCBHAdjFld.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCBHAdjFld.FormattingEnabled = true;
            this.cboCBHAdjFld.Location = new System.Drawing.Point(436, 190);
            this.cboCBHAdjFld.Name = "cboCBHAdjFld";
            this.cboCBHAdjFld.Size = new System.Drawing.Size(147, 21);
            this.cboCBHAdjFld.TabIndex = 9;
            this.cboCBHAdjFld.SelectedIndexChanged += new System.EventHandler(this.cboCBHAdjFld_SelectedIndexChanged);
            // 
            // cboCHAdjFld
            // 
            this.cboCHAdjFld.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCHAdjFld.FormattingEnabled = true;
            this.cboCHAdjFld.Location = new System.Drawing.Point(436, 140);
            this.cboCHAdjFld.Name = "cboCHAdjFld";
            this.cboCHAdjFld.Size = new System.Drawing.Size(147, 21);
            this.cboCHAdjFld.TabIndex = 7;
            this.cboCHAdjFld.SelectedIndexChanged += new System.EventHandler(this.cboCHAdjFld_SelectedIndexChanged);
            // 
            // cboFMAdjFld
            // 
            this.cboFMAdjFld.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFMAdjFld.FormattingEnabled = true;
            this.cboFMAdjFld.Location = new System.Drawing.Point(436, 40);
            this.cboFMAdjFld.Name = "cboFMAdjFld";
            this.cboFMAdjFld.Size = new System.Drawing.Size(147, 21);
            this.cboFMAdjFld.TabIndex = 3;
            this.cboFMAdjFld.SelectedIndexChanged += new System.EventHandler(this.cboFMAdjFld_SelectedIndexChanged);
            // 
            // cboCCAdjFld
            // 
            this.cboCCAdjFld.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCCAdjFld.FormattingEnabled = true;
            this.cboCCAdjFld.Location = new System.Drawing.Point(436, 90);
            this.cboCCAdjFld.Name = "cboCCAdjFld";
            this.cboCCAdjFld.Size = new System.Drawing.Size(147, 21);
            this.cboCCAdjFld.TabIndex = 5;
            this.cboCCAdjFld.SelectedIndexChanged += new System.EventHandler(this.cboCCAdjFld_SelectedIndexChanged);
            // 
            // lblTrtAdjFlds
            // 
            this.lblTrtAdjFlds.AutoSize = true;
            this.lblTrtAdjFlds.Location = new System.Drawing.Point(433, 12);
            this.lblTrtAdjFlds.Name = "lblTrtAdjFlds";
            this.lblTrtAdjFlds.Size = new System.Drawing.Size(140, 13);
            this.lblTrtAdjFlds.TabIndex = 1;
            this.lblTrtAdjFlds.Text = "Treatment Adjustment Fields";
            // 
            // TreatmentAdjustmentForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.optShapefile);
            this.Controls.Add(this.optDB);
            this.Controls.Add(this.pnlTreatment1Shape);
            this.Controls.Add(this.chkTreat);
            this.Controls.Add(this.pnlTreatment1DB);
            this.Controls.Add(this.pnlTreatment2);
            this.Name = "TreatmentAdjustmentForm";
            this.Size = new System.Drawing.Size(606, 446);
            this.pnlTreatment1Shape.ResumeLayout(false);
            this.pnlTreatment1Shape.PerformLayout();
            this.pnlTreatment1DB.ResumeLayout(false);
            this.pnlTreatment1DB.PerformLayout();
            this.pnlTreatment2.ResumeLayout(false);
            this.pnlTreatment2.PerformLayout();
            this.pnlCBD.ResumeLayout(false);
            this.pnlCBD.PerformLayout();
            this.pnlRelativeCBD.ResumeLayout(false);
            this.pnlRelativeCBD.PerformLayout();
            this.pnlBetweenCBD.ResumeLayout(false);
            this.pnlBetweenCBD.PerformLayout();
            this.pnlCBH.ResumeLayout(false);
            this.pnlCBH.PerformLayout();
            this.pnlRelativeCBH.ResumeLayout(false);
            this.pnlRelativeCBH.PerformLayout();
            this.pnlBetweenCBH.ResumeLayout(false);
            this.pnlBetweenCBH.PerformLayout();
            this.pnlCH.ResumeLayout(false);
            this.pnlCH.PerformLayout();
            this.pnlRelativeCH.ResumeLayout(false);
            this.pnlRelativeCH.PerformLayout();
            this.pnlBetweenCH.ResumeLayout(false);
            this.pnlBetweenCH.PerformLayout();
            this.pnlCC.ResumeLayout(false);
            this.pnlCC.PerformLayout();
            this.pnlRelativeCC.ResumeLayout(false);
            this.pnlRelativeCC.PerformLayout();
            this.pnlBetweenCC.ResumeLayout(false);
            this.pnlBetweenCC.PerformLayout();
            this.pnlFM.ResumeLayout(false);
            this.pnlFM.PerformLayout();
            this.pnlRelativeFM.ResumeLayout(false);
            this.pnlRelativeFM.PerformLayout();
            this.pnlBetweenFM.ResumeLayout(false);
            this.pnlBetweenFM.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        private System.Windows.Forms.CheckBox chkTreat;
        private System.Windows.Forms.RadioButton optDB;
        private System.Windows.Forms.RadioButton optShapefile;
        private System.Windows.Forms.Panel pnlTreatment1Shape;
        private System.Windows.Forms.ComboBox cboShapefile;
        private System.Windows.Forms.Label lblShapefile;
        private System.Windows.Forms.ComboBox cboAttribute;
        private System.Windows.Forms.Label lblSelectAtt;
        private System.Windows.Forms.Panel pnlTreatment1DB;
        private System.Windows.Forms.Button btnBrowseTreatDB;
        private System.Windows.Forms.TextBox txtTreatDB;
        private System.Windows.Forms.Label lblTrtTypDB;
        private System.Windows.Forms.ComboBox cboAdjustTable;
        private System.Windows.Forms.Label lblTrtAdjTbl;
        private System.Windows.Forms.ComboBox cboTreatTypeIDField;
        private System.Windows.Forms.Label lblTrtTypeIDFld;
        private System.Windows.Forms.ComboBox cboTreatLocation;
        private System.Windows.Forms.Label lblTrtLocRaster;
        private System.Windows.Forms.ComboBox cboTreatType;
        private System.Windows.Forms.Label lblTrtTypeRaster;
        private System.Windows.Forms.Panel pnlTreatment2;
        private System.Windows.Forms.Label lblSelect;
        private System.Windows.Forms.Label lblAdj;
        private System.Windows.Forms.Label lblTrtAdjFlds;
        private System.Windows.Forms.Panel pnlFM;
        private System.Windows.Forms.Label lblFM;
        private System.Windows.Forms.RadioButton optRelativeFM;
        private System.Windows.Forms.RadioButton optBetweenFM;
        private System.Windows.Forms.Panel pnlRelativeFM;
        private System.Windows.Forms.Label lblValue1FM;
        private System.Windows.Forms.ComboBox cboRelativeFM;
        private System.Windows.Forms.TextBox txtRelativeFM;
        private System.Windows.Forms.Panel pnlBetweenFM;
        private System.Windows.Forms.ComboBox cboHighFM;
        private System.Windows.Forms.Label lblValue2FM;
        private System.Windows.Forms.ComboBox cboLowFM;
        private System.Windows.Forms.TextBox txtHighFM;
        private System.Windows.Forms.TextBox txtLowFM;
        private System.Windows.Forms.RadioButton optAllFM;
        private System.Windows.Forms.ComboBox cboFMAdj;
        private System.Windows.Forms.ComboBox cboFMAdjFld;
        private System.Windows.Forms.Panel pnlCC;
        private System.Windows.Forms.Panel pnlRelativeCC;
        private System.Windows.Forms.Label lblValue1CC;
        private System.Windows.Forms.RadioButton optAllCC;
        private System.Windows.Forms.RadioButton optRelativeCC;
        private System.Windows.Forms.RadioButton optBetweenCC;
        private System.Windows.Forms.ComboBox cboRelativeCC;
        private System.Windows.Forms.TextBox txtRelativeCC;
        private System.Windows.Forms.Label lblCC;
        private System.Windows.Forms.Panel pnlBetweenCC;
        private System.Windows.Forms.ComboBox cboHighCC;
        private System.Windows.Forms.Label lblValue2CC;
        private System.Windows.Forms.ComboBox cboLowCC;
        private System.Windows.Forms.TextBox txtHighCC;
        private System.Windows.Forms.TextBox txtLowCC;
        private System.Windows.Forms.ComboBox cboCCAdj;
        private System.Windows.Forms.ComboBox cboCCAdjFld;
        private System.Windows.Forms.Panel pnlCH;
        private System.Windows.Forms.RadioButton optAllCH;
        private System.Windows.Forms.RadioButton optRelativeCH;
        private System.Windows.Forms.RadioButton optBetweenCH;
        private System.Windows.Forms.Panel pnlRelativeCH;
        private System.Windows.Forms.Label lblValue1CH;
        private System.Windows.Forms.ComboBox cboRelativeCH;
        private System.Windows.Forms.TextBox txtRelativeCH;
        private System.Windows.Forms.Label lblCH;
        private System.Windows.Forms.Panel pnlBetweenCH;
        private System.Windows.Forms.ComboBox cboHighCH;
        private System.Windows.Forms.Label lblValue2CH;
        private System.Windows.Forms.ComboBox cboLowCH;
        private System.Windows.Forms.TextBox txtHighCH;
        private System.Windows.Forms.TextBox txtLowCH;
        private System.Windows.Forms.ComboBox cboCHAdj;
        private System.Windows.Forms.ComboBox cboCHAdjFld;
        private System.Windows.Forms.Panel pnlCBH;
        private System.Windows.Forms.Label lblCBH;
        private System.Windows.Forms.RadioButton optAllCBH;
        private System.Windows.Forms.RadioButton optRelativeCBH;
        private System.Windows.Forms.RadioButton optBetweenCBH;
        private System.Windows.Forms.Panel pnlRelativeCBH;
        private System.Windows.Forms.Label lblValue1CBH;
        private System.Windows.Forms.ComboBox cboRelativeCBH;
        private System.Windows.Forms.TextBox txtRelativeCBH;
        private System.Windows.Forms.Panel pnlBetweenCBH;
        private System.Windows.Forms.ComboBox cboHighCBH;
        private System.Windows.Forms.Label lblValue2CBH;
        private System.Windows.Forms.ComboBox cboLowCBH;
        private System.Windows.Forms.TextBox txtHighCBH;
        private System.Windows.Forms.TextBox txtLowCBH;
        private System.Windows.Forms.ComboBox cboCBHAdj;
        private System.Windows.Forms.ComboBox cboCBHAdjFld;
        private System.Windows.Forms.Panel pnlCBD;
        private System.Windows.Forms.Label lblCBD;
        private System.Windows.Forms.RadioButton optAllCBD;
        private System.Windows.Forms.RadioButton optRelativeCBD;
        private System.Windows.Forms.RadioButton optBetweenCBD;
        private System.Windows.Forms.Panel pnlRelativeCBD;
        private System.Windows.Forms.Label lblValue1CBD;
        private System.Windows.Forms.ComboBox cboRelativeCBD;
        private System.Windows.Forms.TextBox txtRelativeCBD;
        private System.Windows.Forms.Panel pnlBetweenCBD;
        private System.Windows.Forms.ComboBox cboHighCBD;
        private System.Windows.Forms.Label lblValue2CBD;
        private System.Windows.Forms.ComboBox cboLowCBD;
        private System.Windows.Forms.TextBox txtHighCBD;
        private System.Windows.Forms.TextBox txtLowCBD;
        private System.Windows.Forms.ComboBox cboCBDAdj;
        private System.Windows.Forms.ComboBox cboCBDAdjFld;
    }
}
