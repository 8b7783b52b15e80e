namespace ArcFuels
{
    partial class BuildLCP_FVSForm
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cboElevation = new System.Windows.Forms.ComboBox();
            this.lblElevation = new System.Windows.Forms.Label();
            this.cboSlope = new System.Windows.Forms.ComboBox();
            this.lblSlope = new System.Windows.Forms.Label();
            this.cboAspect = new System.Windows.Forms.ComboBox();
            this.lblAspect = new System.Windows.Forms.Label();
            this.lblUnits1 = new System.Windows.Forms.Label();
            this.cboAspectUnits = new System.Windows.Forms.ComboBox();
            this.cboElevationUnits = new System.Windows.Forms.ComboBox();
            this.cboSlopeUnits = new System.Windows.Forms.ComboBox();
            this.lblDistanceUnits = new System.Windows.Forms.Label();
            this.cboDistanceUnits = new System.Windows.Forms.ComboBox();
            this.lblRasterLayers = new System.Windows.Forms.Label();
            this.cboStandIDRaster = new System.Windows.Forms.ComboBox();
            this.cboYear = new System.Windows.Forms.ComboBox();
            this.lblYear = new System.Windows.Forms.Label();
            this.cboFVSTable = new System.Windows.Forms.ComboBox();
            this.lblOutputTable = new System.Windows.Forms.Label();
            this.cboStandIDField = new System.Windows.Forms.ComboBox();
            this.lblStandIDFld = new System.Windows.Forms.Label();
            this.cboScenario = new System.Windows.Forms.ComboBox();
            this.lblScenario = new System.Windows.Forms.Label();
            this.cboCBH = new System.Windows.Forms.ComboBox();
            this.lblCBH = new System.Windows.Forms.Label();
            this.cboCH = new System.Windows.Forms.ComboBox();
            this.cboFM = new System.Windows.Forms.ComboBox();
            this.lblFM = new System.Windows.Forms.Label();
            this.cboCC = new System.Windows.Forms.ComboBox();
            this.lblCC = new System.Windows.Forms.Label();
            this.lblCH = new System.Windows.Forms.Label();
            this.cboCBD = new System.Windows.Forms.ComboBox();
            this.lblCBD = new System.Windows.Forms.Label();
            this.chkUseFMRaster = new System.Windows.Forms.CheckBox();
            this.cboFMRaster = new System.Windows.Forms.ComboBox();
            this.lblUnits2 = new System.Windows.Forms.Label();
            this.cboCBDUnits = new System.Windows.Forms.ComboBox();
            this.cboCBHUnits = new System.Windows.Forms.ComboBox();
            this.cboCHUnits = new System.Windows.Forms.ComboBox();
            this.cboCCUnits = new System.Windows.Forms.ComboBox();
            this.lblFVSDB = new System.Windows.Forms.Label();
            this.txtFVSOutputDB = new System.Windows.Forms.TextBox();
            this.btnBrowseOutputDB = new System.Windows.Forms.Button();
            this.lblTrtDB = new System.Windows.Forms.Label();
            this.txtTreatDB = new System.Windows.Forms.TextBox();
            this.btnBrowseTreatDB = new System.Windows.Forms.Button();
            this.chkTreat = new System.Windows.Forms.CheckBox();
            this.optStandIDRaster = new System.Windows.Forms.RadioButton();
            this.optStandShapefile = new System.Windows.Forms.RadioButton();
            this.cboStandShapefile = new System.Windows.Forms.ComboBox();
            this.lblStandIDAttribute = new System.Windows.Forms.Label();
            this.cboStandIDAttribute = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // cboElevation
            // 
            this.cboElevation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboElevation.FormattingEnabled = true;
            this.cboElevation.Location = new System.Drawing.Point(95, 22);
            this.cboElevation.Name = "cboElevation";
            this.cboElevation.Size = new System.Drawing.Size(147, 21);
            this.cboElevation.TabIndex = 3;
            this.cboElevation.SelectedIndexChanged += new System.EventHandler(this.cboElevation_SelectedIndexChanged);
            // 
            // lblElevation
            // 
            this.lblElevation.AutoSize = true;
            this.lblElevation.Location = new System.Drawing.Point(20, 25);
            this.lblElevation.Name = "lblElevation";
            this.lblElevation.Size = new System.Drawing.Size(51, 13);
            this.lblElevation.TabIndex = 2;
            this.lblElevation.Text = "Elevation";
            // 
            // cboSlope
            // 
            this.cboSlope.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSlope.FormattingEnabled = true;
            this.cboSlope.Location = new System.Drawing.Point(95, 47);
            this.cboSlope.Name = "cboSlope";
            this.cboSlope.Size = new System.Drawing.Size(147, 21);
            this.cboSlope.TabIndex = 6;
            this.cboSlope.SelectedIndexChanged += new System.EventHandler(this.cboSlope_SelectedIndexChanged);
            // 
            // lblSlope
            // 
            this.lblSlope.AutoSize = true;
            this.lblSlope.Location = new System.Drawing.Point(20, 50);
            this.lblSlope.Name = "lblSlope";
            this.lblSlope.Size = new System.Drawing.Size(34, 13);
            this.lblSlope.TabIndex = 5;
            this.lblSlope.Text = "Slope";
            // 
            // cboAspect
            // 
            this.cboAspect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAspect.FormattingEnabled = true;
            this.cboAspect.Location = new System.Drawing.Point(95, 72);
            this.cboAspect.Name = "cboAspect";
            this.cboAspect.Size = new System.Drawing.Size(147, 21);
            this.cboAspect.TabIndex = 9;
            this.cboAspect.SelectedIndexChanged += new System.EventHandler(this.cboAspect_SelectedIndexChanged);
            // 
            // lblAspect
            // 
            this.lblAspect.AutoSize = true;
            this.lblAspect.Location = new System.Drawing.Point(20, 75);
            this.lblAspect.Name = "lblAspect";
            this.lblAspect.Size = new System.Drawing.Size(40, 13);
            this.lblAspect.TabIndex = 8;
            this.lblAspect.Text = "Aspect";
            // 
            // lblUnits1
            // 
            this.lblUnits1.AutoSize = true;
            this.lblUnits1.Location = new System.Drawing.Point(245, 6);
            this.lblUnits1.Name = "lblUnits1";
            this.lblUnits1.Size = new System.Drawing.Size(31, 13);
            this.lblUnits1.TabIndex = 1;
            this.lblUnits1.Text = "Units";
            // 
            // cboAspectUnits
            // 
            this.cboAspectUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAspectUnits.FormattingEnabled = true;
            this.cboAspectUnits.Location = new System.Drawing.Point(248, 72);
            this.cboAspectUnits.Name = "cboAspectUnits";
            this.cboAspectUnits.Size = new System.Drawing.Size(97, 21);
            this.cboAspectUnits.TabIndex = 10;
            this.cboAspectUnits.SelectedIndexChanged += new System.EventHandler(this.cboAspectUnits_SelectedIndexChanged);
            // 
            // cboElevationUnits
            // 
            this.cboElevationUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboElevationUnits.FormattingEnabled = true;
            this.cboElevationUnits.Location = new System.Drawing.Point(248, 22);
            this.cboElevationUnits.Name = "cboElevationUnits";
            this.cboElevationUnits.Size = new System.Drawing.Size(97, 21);
            this.cboElevationUnits.TabIndex = 4;
            this.cboElevationUnits.SelectedIndexChanged += new System.EventHandler(this.cboElevationUnits_SelectedIndexChanged);
            // 
            // cboSlopeUnits
            // 
            this.cboSlopeUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSlopeUnits.FormattingEnabled = true;
            this.cboSlopeUnits.Location = new System.Drawing.Point(248, 47);
            this.cboSlopeUnits.Name = "cboSlopeUnits";
            this.cboSlopeUnits.Size = new System.Drawing.Size(97, 21);
            this.cboSlopeUnits.TabIndex = 7;
            this.cboSlopeUnits.SelectedIndexChanged += new System.EventHandler(this.cboSlopeUnits_SelectedIndexChanged);
            // 
            // lblDistanceUnits
            // 
            this.lblDistanceUnits.AutoSize = true;
            this.lblDistanceUnits.Location = new System.Drawing.Point(166, 100);
            this.lblDistanceUnits.Name = "lblDistanceUnits";
            this.lblDistanceUnits.Size = new System.Drawing.Size(76, 13);
            this.lblDistanceUnits.TabIndex = 11;
            this.lblDistanceUnits.Text = "Distance Units";
            // 
            // cboDistanceUnits
            // 
            this.cboDistanceUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDistanceUnits.FormattingEnabled = true;
            this.cboDistanceUnits.Location = new System.Drawing.Point(248, 97);
            this.cboDistanceUnits.Name = "cboDistanceUnits";
            this.cboDistanceUnits.Size = new System.Drawing.Size(97, 21);
            this.cboDistanceUnits.TabIndex = 12;
            this.cboDistanceUnits.SelectedIndexChanged += new System.EventHandler(this.cboDistanceUnits_SelectedIndexChanged);
            // 
            // lblRasterLayers
            // 
            this.lblRasterLayers.AutoSize = true;
            this.lblRasterLayers.Location = new System.Drawing.Point(92, 6);
            this.lblRasterLayers.Name = "lblRasterLayers";
            this.lblRasterLayers.Size = new System.Drawing.Size(72, 13);
            this.lblRasterLayers.TabIndex = 0;
            this.lblRasterLayers.Text = "Raster Layers";
            // 
            // cboStandIDRaster
            // 
            this.cboStandIDRaster.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStandIDRaster.FormattingEnabled = true;
            this.cboStandIDRaster.Location = new System.Drawing.Point(129, 133);
            this.cboStandIDRaster.Name = "cboStandIDRaster";
            this.cboStandIDRaster.Size = new System.Drawing.Size(147, 21);
            this.cboStandIDRaster.TabIndex = 14;
            this.cboStandIDRaster.SelectedIndexChanged += new System.EventHandler(this.cboStandIDRaster_SelectedIndexChanged);
            // 
            // cboYear
            // 
            this.cboYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboYear.FormattingEnabled = true;
            this.cboYear.Location = new System.Drawing.Point(155, 244);
            this.cboYear.Name = "cboYear";
            this.cboYear.Size = new System.Drawing.Size(68, 21);
            this.cboYear.TabIndex = 23;
            this.cboYear.SelectedIndexChanged += new System.EventHandler(this.cboYear_SelectedIndexChanged);
            // 
            // lblYear
            // 
            this.lblYear.AutoSize = true;
            this.lblYear.Location = new System.Drawing.Point(120, 247);
            this.lblYear.Name = "lblYear";
            this.lblYear.Size = new System.Drawing.Size(29, 13);
            this.lblYear.TabIndex = 22;
            this.lblYear.Text = "Year";
            // 
            // cboFVSTable
            // 
            this.cboFVSTable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFVSTable.FormattingEnabled = true;
            this.cboFVSTable.Location = new System.Drawing.Point(107, 217);
            this.cboFVSTable.Name = "cboFVSTable";
            this.cboFVSTable.Size = new System.Drawing.Size(114, 21);
            this.cboFVSTable.TabIndex = 19;
            this.cboFVSTable.SelectedIndexChanged += new System.EventHandler(this.cboFVSTable_SelectedIndexChanged);
            // 
            // lblOutputTable
            // 
            this.lblOutputTable.AutoSize = true;
            this.lblOutputTable.Location = new System.Drawing.Point(28, 220);
            this.lblOutputTable.Name = "lblOutputTable";
            this.lblOutputTable.Size = new System.Drawing.Size(69, 13);
            this.lblOutputTable.TabIndex = 18;
            this.lblOutputTable.Text = "Output Table";
            // 
            // cboStandIDField
            // 
            this.cboStandIDField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStandIDField.FormattingEnabled = true;
            this.cboStandIDField.Location = new System.Drawing.Point(401, 217);
            this.cboStandIDField.Name = "cboStandIDField";
            this.cboStandIDField.Size = new System.Drawing.Size(147, 21);
            this.cboStandIDField.TabIndex = 21;
            this.cboStandIDField.SelectedIndexChanged += new System.EventHandler(this.cboStandIDField_SelectedIndexChanged);
            // 
            // lblStandIDFld
            // 
            this.lblStandIDFld.AutoSize = true;
            this.lblStandIDFld.Location = new System.Drawing.Point(319, 220);
            this.lblStandIDFld.Name = "lblStandIDFld";
            this.lblStandIDFld.Size = new System.Drawing.Size(74, 13);
            this.lblStandIDFld.TabIndex = 20;
            this.lblStandIDFld.Text = "Stand ID Field";
            // 
            // cboScenario
            // 
            this.cboScenario.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboScenario.FormattingEnabled = true;
            this.cboScenario.Location = new System.Drawing.Point(299, 244);
            this.cboScenario.Name = "cboScenario";
            this.cboScenario.Size = new System.Drawing.Size(107, 21);
            this.cboScenario.TabIndex = 25;
            this.cboScenario.SelectedIndexChanged += new System.EventHandler(this.cboScenario_SelectedIndexChanged);
            // 
            // lblScenario
            // 
            this.lblScenario.AutoSize = true;
            this.lblScenario.Location = new System.Drawing.Point(244, 247);
            this.lblScenario.Name = "lblScenario";
            this.lblScenario.Size = new System.Drawing.Size(49, 13);
            this.lblScenario.TabIndex = 24;
            this.lblScenario.Text = "Scenario";
            // 
            // cboCBH
            // 
            this.cboCBH.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCBH.FormattingEnabled = true;
            this.cboCBH.Location = new System.Drawing.Point(107, 365);
            this.cboCBH.Name = "cboCBH";
            this.cboCBH.Size = new System.Drawing.Size(114, 21);
            this.cboCBH.TabIndex = 38;
            this.cboCBH.SelectedIndexChanged += new System.EventHandler(this.cboCBH_SelectedIndexChanged);
            // 
            // lblCBH
            // 
            this.lblCBH.AutoSize = true;
            this.lblCBH.Location = new System.Drawing.Point(28, 368);
            this.lblCBH.Name = "lblCBH";
            this.lblCBH.Size = new System.Drawing.Size(29, 13);
            this.lblCBH.TabIndex = 37;
            this.lblCBH.Text = "CBH";
            // 
            // cboCH
            // 
            this.cboCH.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCH.FormattingEnabled = true;
            this.cboCH.Location = new System.Drawing.Point(107, 340);
            this.cboCH.Name = "cboCH";
            this.cboCH.Size = new System.Drawing.Size(114, 21);
            this.cboCH.TabIndex = 35;
            this.cboCH.SelectedIndexChanged += new System.EventHandler(this.cboCH_SelectedIndexChanged);
            // 
            // cboFM
            // 
            this.cboFM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFM.FormattingEnabled = true;
            this.cboFM.Location = new System.Drawing.Point(107, 276);
            this.cboFM.Name = "cboFM";
            this.cboFM.Size = new System.Drawing.Size(114, 21);
            this.cboFM.TabIndex = 27;
            this.cboFM.SelectedIndexChanged += new System.EventHandler(this.cboFM_SelectedIndexChanged);
            // 
            // lblFM
            // 
            this.lblFM.AutoSize = true;
            this.lblFM.Location = new System.Drawing.Point(28, 279);
            this.lblFM.Name = "lblFM";
            this.lblFM.Size = new System.Drawing.Size(59, 13);
            this.lblFM.TabIndex = 26;
            this.lblFM.Text = "Fuel Model";
            // 
            // cboCC
            // 
            this.cboCC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCC.FormattingEnabled = true;
            this.cboCC.Location = new System.Drawing.Point(107, 315);
            this.cboCC.Name = "cboCC";
            this.cboCC.Size = new System.Drawing.Size(114, 21);
            this.cboCC.TabIndex = 32;
            this.cboCC.SelectedIndexChanged += new System.EventHandler(this.cboCC_SelectedIndexChanged);
            // 
            // lblCC
            // 
            this.lblCC.AutoSize = true;
            this.lblCC.Location = new System.Drawing.Point(28, 318);
            this.lblCC.Name = "lblCC";
            this.lblCC.Size = new System.Drawing.Size(74, 13);
            this.lblCC.TabIndex = 31;
            this.lblCC.Text = "Canopy Cover";
            // 
            // lblCH
            // 
            this.lblCH.AutoSize = true;
            this.lblCH.Location = new System.Drawing.Point(28, 343);
            this.lblCH.Name = "lblCH";
            this.lblCH.Size = new System.Drawing.Size(77, 13);
            this.lblCH.TabIndex = 34;
            this.lblCH.Text = "Canopy Height";
            // 
            // cboCBD
            // 
            this.cboCBD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCBD.FormattingEnabled = true;
            this.cboCBD.Location = new System.Drawing.Point(107, 390);
            this.cboCBD.Name = "cboCBD";
            this.cboCBD.Size = new System.Drawing.Size(114, 21);
            this.cboCBD.TabIndex = 41;
            this.cboCBD.SelectedIndexChanged += new System.EventHandler(this.cboCBD_SelectedIndexChanged);
            // 
            // lblCBD
            // 
            this.lblCBD.AutoSize = true;
            this.lblCBD.Location = new System.Drawing.Point(28, 393);
            this.lblCBD.Name = "lblCBD";
            this.lblCBD.Size = new System.Drawing.Size(29, 13);
            this.lblCBD.TabIndex = 40;
            this.lblCBD.Text = "CBD";
            // 
            // chkUseFMRaster
            // 
            this.chkUseFMRaster.AutoSize = true;
            this.chkUseFMRaster.Location = new System.Drawing.Point(248, 278);
            this.chkUseFMRaster.Name = "chkUseFMRaster";
            this.chkUseFMRaster.Size = new System.Drawing.Size(145, 17);
            this.chkUseFMRaster.TabIndex = 28;
            this.chkUseFMRaster.Text = "Use ArcGIS Raster Layer";
            this.chkUseFMRaster.UseVisualStyleBackColor = true;
            this.chkUseFMRaster.CheckedChanged += new System.EventHandler(this.chkUseFMRaster_CheckedChanged);
            // 
            // cboFMRaster
            // 
            this.cboFMRaster.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFMRaster.FormattingEnabled = true;
            this.cboFMRaster.Location = new System.Drawing.Point(399, 276);
            this.cboFMRaster.Name = "cboFMRaster";
            this.cboFMRaster.Size = new System.Drawing.Size(136, 21);
            this.cboFMRaster.TabIndex = 29;
            this.cboFMRaster.SelectedIndexChanged += new System.EventHandler(this.cboFMRaster_SelectedIndexChanged);
            // 
            // lblUnits2
            // 
            this.lblUnits2.AutoSize = true;
            this.lblUnits2.Location = new System.Drawing.Point(227, 299);
            this.lblUnits2.Name = "lblUnits2";
            this.lblUnits2.Size = new System.Drawing.Size(31, 13);
            this.lblUnits2.TabIndex = 30;
            this.lblUnits2.Text = "Units";
            // 
            // cboCBDUnits
            // 
            this.cboCBDUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCBDUnits.FormattingEnabled = true;
            this.cboCBDUnits.Location = new System.Drawing.Point(227, 390);
            this.cboCBDUnits.Name = "cboCBDUnits";
            this.cboCBDUnits.Size = new System.Drawing.Size(97, 21);
            this.cboCBDUnits.TabIndex = 42;
            this.cboCBDUnits.SelectedIndexChanged += new System.EventHandler(this.cboCBDUnits_SelectedIndexChanged);
            // 
            // cboCBHUnits
            // 
            this.cboCBHUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCBHUnits.FormattingEnabled = true;
            this.cboCBHUnits.Location = new System.Drawing.Point(227, 365);
            this.cboCBHUnits.Name = "cboCBHUnits";
            this.cboCBHUnits.Size = new System.Drawing.Size(97, 21);
            this.cboCBHUnits.TabIndex = 39;
            this.cboCBHUnits.SelectedIndexChanged += new System.EventHandler(this.cboCBHUnits_SelectedIndexChanged);
            // 
            // cboCHUnits
            // 
            this.cboCHUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCHUnits.FormattingEnabled = true;
            this.cboCHUnits.Location = new System.Drawing.Point(227, 340);
            this.cboCHUnits.Name = "cboCHUnits";
            this.cboCHUnits.Size = new System.Drawing.Size(97, 21);
            this.cboCHUnits.TabIndex = 36;
            this.cboCHUnits.SelectedIndexChanged += new System.EventHandler(this.cboCHUnits_SelectedIndexChanged);
            // 
            // cboCCUnits
            // 
            this.cboCCUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCCUnits.FormattingEnabled = true;
            this.cboCCUnits.Location = new System.Drawing.Point(227, 315);
            this.cboCCUnits.Name = "cboCCUnits";
            this.cboCCUnits.Size = new System.Drawing.Size(97, 21);
            this.cboCCUnits.TabIndex = 33;
            this.cboCCUnits.SelectedIndexChanged += new System.EventHandler(this.cboCCUnits_SelectedIndexChanged);
            // 
            // lblFVSDB
            // 
            this.lblFVSDB.AutoSize = true;
            this.lblFVSDB.Location = new System.Drawing.Point(20, 194);
            this.lblFVSDB.Name = "lblFVSDB";
            this.lblFVSDB.Size = new System.Drawing.Size(111, 13);
            this.lblFVSDB.TabIndex = 15;
            this.lblFVSDB.Text = "FVS Output Database";
            // 
            // txtFVSOutputDB
            // 
            this.txtFVSOutputDB.Location = new System.Drawing.Point(155, 191);
            this.txtFVSOutputDB.Name = "txtFVSOutputDB";
            this.txtFVSOutputDB.Size = new System.Drawing.Size(363, 20);
            this.txtFVSOutputDB.TabIndex = 16;
            this.txtFVSOutputDB.TextChanged += new System.EventHandler(this.txtFVSOutputDB_TextChanged);
            this.txtFVSOutputDB.DoubleClick += new System.EventHandler(this.txtFVSOutputDB_DoubleClick);
            // 
            // btnBrowseOutputDB
            // 
            this.btnBrowseOutputDB.Location = new System.Drawing.Point(524, 189);
            this.btnBrowseOutputDB.Name = "btnBrowseOutputDB";
            this.btnBrowseOutputDB.Size = new System.Drawing.Size(24, 23);
            this.btnBrowseOutputDB.TabIndex = 17;
            this.btnBrowseOutputDB.Text = "...";
            this.btnBrowseOutputDB.UseVisualStyleBackColor = true;
            this.btnBrowseOutputDB.Click += new System.EventHandler(this.btnBrowseFVSDB_Click);
            // 
            // lblTrtDB
            // 
            this.lblTrtDB.AutoSize = true;
            this.lblTrtDB.Location = new System.Drawing.Point(20, 444);
            this.lblTrtDB.Name = "lblTrtDB";
            this.lblTrtDB.Size = new System.Drawing.Size(129, 13);
            this.lblTrtDB.TabIndex = 44;
            this.lblTrtDB.Text = "Treated Stands Database";
            // 
            // txtTreatDB
            // 
            this.txtTreatDB.Location = new System.Drawing.Point(155, 441);
            this.txtTreatDB.Name = "txtTreatDB";
            this.txtTreatDB.Size = new System.Drawing.Size(363, 20);
            this.txtTreatDB.TabIndex = 45;
            this.txtTreatDB.TextChanged += new System.EventHandler(this.txtTreatDB_TextChanged);
            this.txtTreatDB.DoubleClick += new System.EventHandler(this.txtTreatDB_DoubleClick);
            // 
            // btnBrowseTreatDB
            // 
            this.btnBrowseTreatDB.Location = new System.Drawing.Point(524, 439);
            this.btnBrowseTreatDB.Name = "btnBrowseTreatDB";
            this.btnBrowseTreatDB.Size = new System.Drawing.Size(24, 23);
            this.btnBrowseTreatDB.TabIndex = 46;
            this.btnBrowseTreatDB.Text = "...";
            this.btnBrowseTreatDB.UseVisualStyleBackColor = true;
            this.btnBrowseTreatDB.Click += new System.EventHandler(this.btnBrowseTreatDB_Click);
            // 
            // chkTreat
            // 
            this.chkTreat.AutoSize = true;
            this.chkTreat.Location = new System.Drawing.Point(23, 418);
            this.chkTreat.Name = "chkTreat";
            this.chkTreat.Size = new System.Drawing.Size(108, 17);
            this.chkTreat.TabIndex = 43;
            this.chkTreat.Text = "Apply Treatments";
            this.chkTreat.UseVisualStyleBackColor = true;
            this.chkTreat.CheckedChanged += new System.EventHandler(this.chkTreat_CheckedChanged);
            // 
            // optStandIDRaster
            // 
            this.optStandIDRaster.AutoSize = true;
            this.optStandIDRaster.Checked = true;
            this.optStandIDRaster.Location = new System.Drawing.Point(23, 134);
            this.optStandIDRaster.Name = "optStandIDRaster";
            this.optStandIDRaster.Size = new System.Drawing.Size(101, 17);
            this.optStandIDRaster.TabIndex = 47;
            this.optStandIDRaster.TabStop = true;
            this.optStandIDRaster.Text = "Stand ID Raster";
            this.optStandIDRaster.UseVisualStyleBackColor = true;
            this.optStandIDRaster.CheckedChanged += new System.EventHandler(this.optStandIDRaster_CheckedChanged);
            // 
            // optStandShapefile
            // 
            this.optStandShapefile.AutoSize = true;
            this.optStandShapefile.Location = new System.Drawing.Point(23, 161);
            this.optStandShapefile.Name = "optStandShapefile";
            this.optStandShapefile.Size = new System.Drawing.Size(100, 17);
            this.optStandShapefile.TabIndex = 49;
            this.optStandShapefile.Text = "Stand Shapefile";
            this.optStandShapefile.UseVisualStyleBackColor = true;
            this.optStandShapefile.CheckedChanged += new System.EventHandler(this.optStandShapefile_CheckedChanged);
            // 
            // cboStandShapefile
            // 
            this.cboStandShapefile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStandShapefile.FormattingEnabled = true;
            this.cboStandShapefile.Location = new System.Drawing.Point(129, 160);
            this.cboStandShapefile.Name = "cboStandShapefile";
            this.cboStandShapefile.Size = new System.Drawing.Size(147, 21);
            this.cboStandShapefile.TabIndex = 48;
            this.cboStandShapefile.SelectedIndexChanged += new System.EventHandler(this.cboStandShapefile_SelectedIndexChanged);
            // 
            // lblStandIDAttribute
            // 
            this.lblStandIDAttribute.AutoSize = true;
            this.lblStandIDAttribute.Location = new System.Drawing.Point(302, 163);
            this.lblStandIDAttribute.Name = "lblStandIDAttribute";
            this.lblStandIDAttribute.Size = new System.Drawing.Size(91, 13);
            this.lblStandIDAttribute.TabIndex = 50;
            this.lblStandIDAttribute.Text = "Stand ID Attribute";
            // 
            // cboStandIDAttribute
            // 
            this.cboStandIDAttribute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStandIDAttribute.FormattingEnabled = true;
            this.cboStandIDAttribute.Location = new System.Drawing.Point(401, 160);
            this.cboStandIDAttribute.Name = "cboStandIDAttribute";
            this.cboStandIDAttribute.Size = new System.Drawing.Size(147, 21);
            this.cboStandIDAttribute.TabIndex = 51;
            this.cboStandIDAttribute.SelectedIndexChanged += new System.EventHandler(this.cboStandIDAttribute_SelectedIndexChanged);
            // 
            // BuildLCP_FVSForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cboStandIDAttribute);
            this.Controls.Add(this.lblStandIDAttribute);
            this.Controls.Add(this.optStandShapefile);
            this.Controls.Add(this.cboStandShapefile);
            this.Controls.Add(this.optStandIDRaster);
            this.Controls.Add(this.cboElevation);
            this.Controls.Add(this.cboElevationUnits);
            this.Controls.Add(this.lblElevation);
            this.Controls.Add(this.cboSlope);
            this.Controls.Add(this.cboSlopeUnits);
            this.Controls.Add(this.lblSlope);
            this.Controls.Add(this.cboAspect);
            this.Controls.Add(this.cboAspectUnits);
            this.Controls.Add(this.lblAspect);
            this.Controls.Add(this.lblRasterLayers);
            this.Controls.Add(this.lblUnits1);
            this.Controls.Add(this.cboDistanceUnits);
            this.Controls.Add(this.lblDistanceUnits);
            this.Controls.Add(this.cboStandIDRaster);
            this.Controls.Add(this.txtFVSOutputDB);
            this.Controls.Add(this.btnBrowseOutputDB);
            this.Controls.Add(this.lblFVSDB);
            this.Controls.Add(this.cboFMRaster);
            this.Controls.Add(this.chkUseFMRaster);
            this.Controls.Add(this.cboScenario);
            this.Controls.Add(this.lblScenario);
            this.Controls.Add(this.cboYear);
            this.Controls.Add(this.lblYear);
            this.Controls.Add(this.cboFVSTable);
            this.Controls.Add(this.lblOutputTable);
            this.Controls.Add(this.cboStandIDField);
            this.Controls.Add(this.lblStandIDFld);
            this.Controls.Add(this.cboFM);
            this.Controls.Add(this.lblFM);
            this.Controls.Add(this.cboCC);
            this.Controls.Add(this.cboCCUnits);
            this.Controls.Add(this.lblCC);
            this.Controls.Add(this.cboCH);
            this.Controls.Add(this.cboCHUnits);
            this.Controls.Add(this.lblCH);
            this.Controls.Add(this.cboCBH);
            this.Controls.Add(this.cboCBHUnits);
            this.Controls.Add(this.lblCBH);
            this.Controls.Add(this.cboCBD);
            this.Controls.Add(this.cboCBDUnits);
            this.Controls.Add(this.lblCBD);
            this.Controls.Add(this.lblUnits2);
            this.Controls.Add(this.chkTreat);
            this.Controls.Add(this.txtTreatDB);
            this.Controls.Add(this.btnBrowseTreatDB);
            this.Controls.Add(this.lblTrtDB);
            this.Name = "BuildLCP_FVSForm";
            this.Size = new System.Drawing.Size(580, 469);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblRasterLayers;
        private System.Windows.Forms.Label lblUnits1;
        private System.Windows.Forms.Label lblElevation;
        private System.Windows.Forms.ComboBox cboElevation;
        private System.Windows.Forms.ComboBox cboElevationUnits;
        private System.Windows.Forms.Label lblSlope;
        private System.Windows.Forms.ComboBox cboSlope;
        private System.Windows.Forms.ComboBox cboSlopeUnits;
        private System.Windows.Forms.Label lblAspect;
        private System.Windows.Forms.ComboBox cboAspect;
        private System.Windows.Forms.ComboBox cboAspectUnits;
        private System.Windows.Forms.Label lblDistanceUnits;
        private System.Windows.Forms.ComboBox cboDistanceUnits;
        private System.Windows.Forms.ComboBox cboStandIDRaster;
        private System.Windows.Forms.Label lblFVSDB;
        private System.Windows.Forms.TextBox txtFVSOutputDB;
        private System.Windows.Forms.Button btnBrowseOutputDB;
        private System.Windows.Forms.Label lblOutputTable;
        private System.Windows.Forms.ComboBox cboFVSTable;
        private System.Windows.Forms.Label lblStandIDFld;
        private System.Windows.Forms.ComboBox cboStandIDField;
        private System.Windows.Forms.Label lblYear;
        private System.Windows.Forms.ComboBox cboYear;
        private System.Windows.Forms.Label lblScenario;
        private System.Windows.Forms.ComboBox cboScenario;
        private System.Windows.Forms.Label lblFM;
        private System.Windows.Forms.ComboBox cboFM;
        private System.Windows.Forms.CheckBox chkUseFMRaster;
        private System.Windows.Forms.ComboBox cboFMRaster;
        private System.Windows.Forms.Label lblUnits2;
        private System.Windows.Forms.Label lblCC;
        private System.Windows.Forms.ComboBox cboCC;
        private System.Windows.Forms.ComboBox cboCCUnits;
        private System.Windows.Forms.Label lblCH;
        private System.Windows.Forms.ComboBox cboCH;
        private System.Windows.Forms.ComboBox cboCHUnits;
        private System.Windows.Forms.Label lblCBH;
        private System.Windows.Forms.ComboBox cboCBH;
        private System.Windows.Forms.ComboBox cboCBHUnits;
        private System.Windows.Forms.Label lblCBD;
        private System.Windows.Forms.ComboBox cboCBD;
        private System.Windows.Forms.ComboBox cboCBDUnits;
        private System.Windows.Forms.CheckBox chkTreat;
        private System.Windows.Forms.Label lblTrtDB;
        private System.Windows.Forms.TextBox txtTreatDB;
        private System.Windows.Forms.Button btnBrowseTreatDB;
        private System.Windows.Forms.RadioButton optStandIDRaster;
        private System.Windows.Forms.RadioButton optStandShapefile;
        private System.Windows.Forms.ComboBox cboStandShapefile;
        private System.Windows.Forms.Label lblStandIDAttribute;
        private System.Windows.Forms.ComboBox cboStandIDAttribute;
    }
}
