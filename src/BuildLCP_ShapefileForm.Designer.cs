namespace ArcFuels
{
    partial class BuildLCP_ShapefileForm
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
            this.lblRasterLayers1 = new System.Windows.Forms.Label();
            this.cboDistanceUnits = new System.Windows.Forms.ComboBox();
            this.lblDistUnits = new System.Windows.Forms.Label();
            this.cboShapefile = new System.Windows.Forms.ComboBox();
            this.lblShapefile = new System.Windows.Forms.Label();
            this.cboFM = new System.Windows.Forms.ComboBox();
            this.lblFM = new System.Windows.Forms.Label();
            this.cboCC = new System.Windows.Forms.ComboBox();
            this.cboCCUnits = new System.Windows.Forms.ComboBox();
            this.lblCC = new System.Windows.Forms.Label();
            this.cboCH = new System.Windows.Forms.ComboBox();
            this.cboCHUnits = new System.Windows.Forms.ComboBox();
            this.lblCH = new System.Windows.Forms.Label();
            this.cboCBH = new System.Windows.Forms.ComboBox();
            this.cboCBHUnits = new System.Windows.Forms.ComboBox();
            this.lblCBH = new System.Windows.Forms.Label();
            this.cboCBD = new System.Windows.Forms.ComboBox();
            this.cboCBDUnits = new System.Windows.Forms.ComboBox();
            this.lblCBD = new System.Windows.Forms.Label();
            this.cboAspectUnits = new System.Windows.Forms.ComboBox();
            this.cboElevationUnits = new System.Windows.Forms.ComboBox();
            this.cboSlopeUnits = new System.Windows.Forms.ComboBox();
            this.lblAttributes = new System.Windows.Forms.Label();
            this.lblUnits2 = new System.Windows.Forms.Label();
            this.chkTreat = new System.Windows.Forms.CheckBox();
            this.txtTreatDB = new System.Windows.Forms.TextBox();
            this.btnBrowseTreatDB = new System.Windows.Forms.Button();
            this.lblTrtDB = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cboElevation
            // 
            this.cboElevation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboElevation.FormattingEnabled = true;
            this.cboElevation.Location = new System.Drawing.Point(108, 21);
            this.cboElevation.Name = "cboElevation";
            this.cboElevation.Size = new System.Drawing.Size(147, 21);
            this.cboElevation.TabIndex = 3;
            this.cboElevation.SelectedIndexChanged += new System.EventHandler(this.cboElevation_SelectedIndexChanged);
            // 
            // lblElevation
            // 
            this.lblElevation.AutoSize = true;
            this.lblElevation.Location = new System.Drawing.Point(19, 26);
            this.lblElevation.Name = "lblElevation";
            this.lblElevation.Size = new System.Drawing.Size(51, 13);
            this.lblElevation.TabIndex = 2;
            this.lblElevation.Text = "Elevation";
            // 
            // cboSlope
            // 
            this.cboSlope.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSlope.FormattingEnabled = true;
            this.cboSlope.Location = new System.Drawing.Point(108, 45);
            this.cboSlope.Name = "cboSlope";
            this.cboSlope.Size = new System.Drawing.Size(147, 21);
            this.cboSlope.TabIndex = 6;
            this.cboSlope.SelectedIndexChanged += new System.EventHandler(this.cboSlope_SelectedIndexChanged);
            // 
            // lblSlope
            // 
            this.lblSlope.AutoSize = true;
            this.lblSlope.Location = new System.Drawing.Point(19, 48);
            this.lblSlope.Name = "lblSlope";
            this.lblSlope.Size = new System.Drawing.Size(34, 13);
            this.lblSlope.TabIndex = 5;
            this.lblSlope.Text = "Slope";
            // 
            // cboAspect
            // 
            this.cboAspect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAspect.FormattingEnabled = true;
            this.cboAspect.Location = new System.Drawing.Point(108, 69);
            this.cboAspect.Name = "cboAspect";
            this.cboAspect.Size = new System.Drawing.Size(147, 21);
            this.cboAspect.TabIndex = 9;
            this.cboAspect.SelectedIndexChanged += new System.EventHandler(this.cboAspect_SelectedIndexChanged);
            // 
            // lblAspect
            // 
            this.lblAspect.AutoSize = true;
            this.lblAspect.Location = new System.Drawing.Point(19, 76);
            this.lblAspect.Name = "lblAspect";
            this.lblAspect.Size = new System.Drawing.Size(40, 13);
            this.lblAspect.TabIndex = 8;
            this.lblAspect.Text = "Aspect";
            // 
            // lblUnits1
            // 
            this.lblUnits1.AutoSize = true;
            this.lblUnits1.Location = new System.Drawing.Point(258, 5);
            this.lblUnits1.Name = "lblUnits1";
            this.lblUnits1.Size = new System.Drawing.Size(31, 13);
            this.lblUnits1.TabIndex = 1;
            this.lblUnits1.Text = "Units";
            // 
            // lblRasterLayers1
            // 
            this.lblRasterLayers1.AutoSize = true;
            this.lblRasterLayers1.Location = new System.Drawing.Point(105, 5);
            this.lblRasterLayers1.Name = "lblRasterLayers1";
            this.lblRasterLayers1.Size = new System.Drawing.Size(72, 13);
            this.lblRasterLayers1.TabIndex = 0;
            this.lblRasterLayers1.Text = "Raster Layers";
            // 
            // cboDistanceUnits
            // 
            this.cboDistanceUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDistanceUnits.FormattingEnabled = true;
            this.cboDistanceUnits.Location = new System.Drawing.Point(261, 93);
            this.cboDistanceUnits.Name = "cboDistanceUnits";
            this.cboDistanceUnits.Size = new System.Drawing.Size(97, 21);
            this.cboDistanceUnits.TabIndex = 12;
            this.cboDistanceUnits.SelectedIndexChanged += new System.EventHandler(this.cboDistanceUnits_SelectedIndexChanged);
            // 
            // lblDistUnits
            // 
            this.lblDistUnits.AutoSize = true;
            this.lblDistUnits.Location = new System.Drawing.Point(179, 96);
            this.lblDistUnits.Name = "lblDistUnits";
            this.lblDistUnits.Size = new System.Drawing.Size(76, 13);
            this.lblDistUnits.TabIndex = 11;
            this.lblDistUnits.Text = "Distance Units";
            // 
            // cboShapefile
            // 
            this.cboShapefile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboShapefile.FormattingEnabled = true;
            this.cboShapefile.Location = new System.Drawing.Point(108, 161);
            this.cboShapefile.Name = "cboShapefile";
            this.cboShapefile.Size = new System.Drawing.Size(147, 21);
            this.cboShapefile.TabIndex = 33;
            this.cboShapefile.SelectedIndexChanged += new System.EventHandler(this.cboShapefile_SelectedIndexChanged);
            // 
            // lblShapefile
            // 
            this.lblShapefile.AutoSize = true;
            this.lblShapefile.Location = new System.Drawing.Point(19, 164);
            this.lblShapefile.Name = "lblShapefile";
            this.lblShapefile.Size = new System.Drawing.Size(51, 13);
            this.lblShapefile.TabIndex = 32;
            this.lblShapefile.Text = "Shapefile";
            // 
            // cboFM
            // 
            this.cboFM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFM.FormattingEnabled = true;
            this.cboFM.Location = new System.Drawing.Point(108, 223);
            this.cboFM.Name = "cboFM";
            this.cboFM.Size = new System.Drawing.Size(147, 21);
            this.cboFM.TabIndex = 19;
            this.cboFM.SelectedIndexChanged += new System.EventHandler(this.cboFM_SelectedIndexChanged);
            // 
            // lblFM
            // 
            this.lblFM.AutoSize = true;
            this.lblFM.Location = new System.Drawing.Point(19, 228);
            this.lblFM.Name = "lblFM";
            this.lblFM.Size = new System.Drawing.Size(59, 13);
            this.lblFM.TabIndex = 18;
            this.lblFM.Text = "Fuel Model";
            // 
            // cboCC
            // 
            this.cboCC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCC.FormattingEnabled = true;
            this.cboCC.Location = new System.Drawing.Point(108, 248);
            this.cboCC.Name = "cboCC";
            this.cboCC.Size = new System.Drawing.Size(147, 21);
            this.cboCC.TabIndex = 21;
            this.cboCC.SelectedIndexChanged += new System.EventHandler(this.cboCC_SelectedIndexChanged);
            // 
            // cboCCUnits
            // 
            this.cboCCUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCCUnits.FormattingEnabled = true;
            this.cboCCUnits.Location = new System.Drawing.Point(261, 248);
            this.cboCCUnits.Name = "cboCCUnits";
            this.cboCCUnits.Size = new System.Drawing.Size(97, 21);
            this.cboCCUnits.TabIndex = 22;
            this.cboCCUnits.SelectedIndexChanged += new System.EventHandler(this.cboCCUnits_SelectedIndexChanged);
            // 
            // lblCC
            // 
            this.lblCC.AutoSize = true;
            this.lblCC.Location = new System.Drawing.Point(19, 253);
            this.lblCC.Name = "lblCC";
            this.lblCC.Size = new System.Drawing.Size(74, 13);
            this.lblCC.TabIndex = 20;
            this.lblCC.Text = "Canopy Cover";
            // 
            // cboCH
            // 
            this.cboCH.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCH.FormattingEnabled = true;
            this.cboCH.Location = new System.Drawing.Point(108, 273);
            this.cboCH.Name = "cboCH";
            this.cboCH.Size = new System.Drawing.Size(147, 21);
            this.cboCH.TabIndex = 24;
            this.cboCH.SelectedIndexChanged += new System.EventHandler(this.cboCH_SelectedIndexChanged);
            // 
            // cboCHUnits
            // 
            this.cboCHUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCHUnits.FormattingEnabled = true;
            this.cboCHUnits.Location = new System.Drawing.Point(261, 273);
            this.cboCHUnits.Name = "cboCHUnits";
            this.cboCHUnits.Size = new System.Drawing.Size(97, 21);
            this.cboCHUnits.TabIndex = 25;
            this.cboCHUnits.SelectedIndexChanged += new System.EventHandler(this.cboCHUnits_SelectedIndexChanged);
            // 
            // lblCH
            // 
            this.lblCH.AutoSize = true;
            this.lblCH.Location = new System.Drawing.Point(19, 276);
            this.lblCH.Name = "lblCH";
            this.lblCH.Size = new System.Drawing.Size(77, 13);
            this.lblCH.TabIndex = 23;
            this.lblCH.Text = "Canopy Height";
            // 
            // cboCBH
            // 
            this.cboCBH.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCBH.FormattingEnabled = true;
            this.cboCBH.Location = new System.Drawing.Point(108, 298);
            this.cboCBH.Name = "cboCBH";
            this.cboCBH.Size = new System.Drawing.Size(147, 21);
            this.cboCBH.TabIndex = 27;
            this.cboCBH.SelectedIndexChanged += new System.EventHandler(this.cboCBH_SelectedIndexChanged);
            // 
            // cboCBHUnits
            // 
            this.cboCBHUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCBHUnits.FormattingEnabled = true;
            this.cboCBHUnits.Location = new System.Drawing.Point(261, 298);
            this.cboCBHUnits.Name = "cboCBHUnits";
            this.cboCBHUnits.Size = new System.Drawing.Size(97, 21);
            this.cboCBHUnits.TabIndex = 28;
            this.cboCBHUnits.SelectedIndexChanged += new System.EventHandler(this.cboCBHUnits_SelectedIndexChanged);
            // 
            // lblCBH
            // 
            this.lblCBH.AutoSize = true;
            this.lblCBH.Location = new System.Drawing.Point(19, 303);
            this.lblCBH.Name = "lblCBH";
            this.lblCBH.Size = new System.Drawing.Size(29, 13);
            this.lblCBH.TabIndex = 26;
            this.lblCBH.Text = "CBH";
            // 
            // cboCBD
            // 
            this.cboCBD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCBD.FormattingEnabled = true;
            this.cboCBD.Location = new System.Drawing.Point(108, 323);
            this.cboCBD.Name = "cboCBD";
            this.cboCBD.Size = new System.Drawing.Size(147, 21);
            this.cboCBD.TabIndex = 30;
            this.cboCBD.SelectedIndexChanged += new System.EventHandler(this.cboCBD_SelectedIndexChanged);
            // 
            // cboCBDUnits
            // 
            this.cboCBDUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCBDUnits.FormattingEnabled = true;
            this.cboCBDUnits.Location = new System.Drawing.Point(261, 323);
            this.cboCBDUnits.Name = "cboCBDUnits";
            this.cboCBDUnits.Size = new System.Drawing.Size(97, 21);
            this.cboCBDUnits.TabIndex = 31;
            this.cboCBDUnits.SelectedIndexChanged += new System.EventHandler(this.cboCBDUnits_SelectedIndexChanged);
            // 
            // lblCBD
            // 
            this.lblCBD.AutoSize = true;
            this.lblCBD.Location = new System.Drawing.Point(19, 328);
            this.lblCBD.Name = "lblCBD";
            this.lblCBD.Size = new System.Drawing.Size(29, 13);
            this.lblCBD.TabIndex = 29;
            this.lblCBD.Text = "CBD";
            // 
            // cboAspectUnits
            // 
            this.cboAspectUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAspectUnits.FormattingEnabled = true;
            this.cboAspectUnits.Location = new System.Drawing.Point(261, 69);
            this.cboAspectUnits.Name = "cboAspectUnits";
            this.cboAspectUnits.Size = new System.Drawing.Size(97, 21);
            this.cboAspectUnits.TabIndex = 10;
            this.cboAspectUnits.SelectedIndexChanged += new System.EventHandler(this.cboAspectUnits_SelectedIndexChanged);
            // 
            // cboElevationUnits
            // 
            this.cboElevationUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboElevationUnits.FormattingEnabled = true;
            this.cboElevationUnits.Location = new System.Drawing.Point(261, 21);
            this.cboElevationUnits.Name = "cboElevationUnits";
            this.cboElevationUnits.Size = new System.Drawing.Size(97, 21);
            this.cboElevationUnits.TabIndex = 4;
            this.cboElevationUnits.SelectedIndexChanged += new System.EventHandler(this.cboElevationUnits_SelectedIndexChanged);
            // 
            // cboSlopeUnits
            // 
            this.cboSlopeUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSlopeUnits.FormattingEnabled = true;
            this.cboSlopeUnits.Location = new System.Drawing.Point(261, 45);
            this.cboSlopeUnits.Name = "cboSlopeUnits";
            this.cboSlopeUnits.Size = new System.Drawing.Size(97, 21);
            this.cboSlopeUnits.TabIndex = 7;
            this.cboSlopeUnits.SelectedIndexChanged += new System.EventHandler(this.cboSlopeUnits_SelectedIndexChanged);
            // 
            // lblAttributes
            // 
            this.lblAttributes.AutoSize = true;
            this.lblAttributes.Location = new System.Drawing.Point(105, 207);
            this.lblAttributes.Name = "lblAttributes";
            this.lblAttributes.Size = new System.Drawing.Size(51, 13);
            this.lblAttributes.TabIndex = 15;
            this.lblAttributes.Text = "Attributes";
            // 
            // lblUnits2
            // 
            this.lblUnits2.AutoSize = true;
            this.lblUnits2.Location = new System.Drawing.Point(258, 207);
            this.lblUnits2.Name = "lblUnits2";
            this.lblUnits2.Size = new System.Drawing.Size(31, 13);
            this.lblUnits2.TabIndex = 16;
            this.lblUnits2.Text = "Units";
            // 
            // chkTreat
            // 
            this.chkTreat.AutoSize = true;
            this.chkTreat.Location = new System.Drawing.Point(22, 384);
            this.chkTreat.Name = "chkTreat";
            this.chkTreat.Size = new System.Drawing.Size(108, 17);
            this.chkTreat.TabIndex = 47;
            this.chkTreat.Text = "Apply Treatments";
            this.chkTreat.UseVisualStyleBackColor = true;
            this.chkTreat.Visible = false;
            // 
            // txtTreatDB
            // 
            this.txtTreatDB.Location = new System.Drawing.Point(154, 407);
            this.txtTreatDB.Name = "txtTreatDB";
            this.txtTreatDB.Size = new System.Drawing.Size(363, 20);
            this.txtTreatDB.TabIndex = 49;
            this.txtTreatDB.Visible = false;
            // 
            // btnBrowseTreatDB
            // 
            this.btnBrowseTreatDB.Location = new System.Drawing.Point(523, 405);
            this.btnBrowseTreatDB.Name = "btnBrowseTreatDB";
            this.btnBrowseTreatDB.Size = new System.Drawing.Size(24, 23);
            this.btnBrowseTreatDB.TabIndex = 50;
            this.btnBrowseTreatDB.Text = "...";
            this.btnBrowseTreatDB.UseVisualStyleBackColor = true;
            this.btnBrowseTreatDB.Visible = false;
            // 
            // lblTrtDB
            // 
            this.lblTrtDB.AutoSize = true;
            this.lblTrtDB.Location = new System.Drawing.Point(19, 410);
            this.lblTrtDB.Name = "lblTrtDB";
            this.lblTrtDB.Size = new System.Drawing.Size(129, 13);
            this.lblTrtDB.TabIndex = 48;
            this.lblTrtDB.Text = "Treated Stands Database";
            this.lblTrtDB.Visible = false;
            // 
            // BuildLCP_ShapefileForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cboElevation);
            this.Controls.Add(this.cboElevationUnits);
            this.Controls.Add(this.lblElevation);
            this.Controls.Add(this.cboSlope);
            this.Controls.Add(this.cboSlopeUnits);
            this.Controls.Add(this.lblSlope);
            this.Controls.Add(this.cboAspect);
            this.Controls.Add(this.cboAspectUnits);
            this.Controls.Add(this.lblAspect);
            this.Controls.Add(this.cboDistanceUnits);
            this.Controls.Add(this.lblDistUnits);
            this.Controls.Add(this.cboShapefile);
            this.Controls.Add(this.lblShapefile);
            this.Controls.Add(this.lblRasterLayers1);
            this.Controls.Add(this.lblUnits1);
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
            this.Controls.Add(this.lblAttributes);
            this.Controls.Add(this.lblUnits2);
            this.Controls.Add(this.chkTreat);
            this.Controls.Add(this.txtTreatDB);
            this.Controls.Add(this.btnBrowseTreatDB);
            this.Controls.Add(this.lblTrtDB);
            this.Name = "BuildLCP_ShapefileForm";
            this.Size = new System.Drawing.Size(602, 439);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblRasterLayers1;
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
        private System.Windows.Forms.Label lblDistUnits;
        private System.Windows.Forms.ComboBox cboDistanceUnits;
        private System.Windows.Forms.Label lblShapefile;
        private System.Windows.Forms.ComboBox cboShapefile;
        private System.Windows.Forms.Label lblAttributes;
        private System.Windows.Forms.Label lblUnits2;
        private System.Windows.Forms.ComboBox cboFM;
        private System.Windows.Forms.Label lblFM;
        private System.Windows.Forms.ComboBox cboCC;
        private System.Windows.Forms.Label lblCC;
        private System.Windows.Forms.ComboBox cboCH;
        private System.Windows.Forms.Label lblCH;
        private System.Windows.Forms.ComboBox cboCBH;
        private System.Windows.Forms.Label lblCBH;
        private System.Windows.Forms.ComboBox cboCBD;
        private System.Windows.Forms.Label lblCBD;
        private System.Windows.Forms.ComboBox cboCBDUnits;
        private System.Windows.Forms.ComboBox cboCBHUnits;
        private System.Windows.Forms.ComboBox cboCHUnits;
        private System.Windows.Forms.ComboBox cboCCUnits;
        private System.Windows.Forms.CheckBox chkTreat;
        private System.Windows.Forms.TextBox txtTreatDB;
        private System.Windows.Forms.Button btnBrowseTreatDB;
        private System.Windows.Forms.Label lblTrtDB;
    }
}
