/*
 * Lets the user choose raster layers for elevation, slope, aspect, fuel model, canopy cover,
 * canopy height, CBH and CBD, plus a unit for each and a distance unit, and keeps the choices on
 * AFProject. SetupForm fills the combo boxes, preselects the layer names already stored on
 * AFProject and loads the unit lists, all between UIMode.StartDisplayMode and EndDisplayMode.
 * Every SelectedIndexChanged handler writes back to AFProject only while UIMode.bUserMode is true.
 * The raster accessors resolve the stored names to IRaster objects through Utils.GetRasterByName.
 * The validation methods build an error string, where an empty string means the inputs passed,
 * checking missing selections first, then unresolvable rasters, then spatial references.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ESRI.ArcGIS.Geodatabase;

namespace ArcFuels
{
    internal class BuildLCP_RastersForm : UserControl
    {
        #region Class Variables

        private Label lblRasterLayers1;
        private Label lblUnits1;
        private Label lblElevation;
        private ComboBox cboElevation;
        private ComboBox cboElevationUnits;
        private Label lblSlope;
        private ComboBox cboSlope;
        private ComboBox cboSlopeUnits;
        private Label lblAspect;
        private ComboBox cboAspect;
        private ComboBox cboAspectUnits;
        private Label lblDistUnits;
        private ComboBox cboDistanceUnits;
        private Label lblRasterLayers2;
        private Label lblUnits2;
        private ComboBox cboCBD;
        private Label lblCBD;
        private Label lblCH;
        private ComboBox cboCBH;
        private Label lblCBH;
        private ComboBox cboCH;
        private ComboBox cboFM;
        private Label lblFM;
        private ComboBox cboCC;
        private Label lblCC;
        private ComboBox cboCBDUnits;
        private ComboBox cboCBHUnits;
        private ComboBox cboCHUnits;
        private ComboBox cboCCUnits;

        /// <summary>
        /// Designer container; Dispose releases it only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. Every combo box uses DropDownList, so its Text is either an item
        /// from the list or empty, never free typing. TabIndex runs top to bottom through the
        /// label, layer box and unit box of each row.
        /// </summary>
        private void InitializeComponent()
        {
            this.cboElevation = new ComboBox();
            this.lblElevation = new Label();
            this.cboSlope = new ComboBox();
            this.lblSlope = new Label();
            this.cboAspect = new ComboBox();
            this.lblAspect = new Label();
            this.lblUnits1 = new Label();
            this.lblRasterLayers1 = new Label();
            this.cboDistanceUnits = new ComboBox();
            this.lblDistUnits = new Label();
            this.cboFM = new ComboBox();
            this.lblFM = new Label();
            this.cboCC = new ComboBox();
            this.cboCCUnits = new ComboBox();
            this.lblCC = new Label();
            this.cboCH = new ComboBox();
            this.cboCHUnits = new ComboBox();
            this.lblCH = new Label();
            this.cboCBH = new ComboBox();
            this.cboCBHUnits = new ComboBox();
            this.lblCBH = new Label();
            this.cboCBD = new ComboBox();
            this.cboCBDUnits = new ComboBox();
            this.lblCBD = new Label();
            this.cboAspectUnits = new ComboBox();
            this.cboElevationUnits = new ComboBox();
            this.cboSlopeUnits = new ComboBox();
            this.lblRasterLayers2 = new Label();
            this.lblUnits2 = new Label();
            this.SuspendLayout();
            // 
            // cboElevation
            // 
            this.cboElevation.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboElevation.FormattingEnabled = true;
            this.cboElevation.Location = new Point(109, 56);
            this.cboElevation.Name = "cboElevation";
            this.cboElevation.Size = new Size(147, 21);
            this.cboElevation.TabIndex = 3;
            this.cboElevation.SelectedIndexChanged += new EventHandler(this.cboElevation_SelectedIndexChanged);
            // 
            // lblElevation
            // 
            this.lblElevation.AutoSize = true;
            this.lblElevation.Location = new Point(30, 59);
            this.lblElevation.Name = "lblElevation";
            this.lblElevation.Size = new Size(51, 13);
            this.lblElevation.TabIndex = 2;
            this.lblElevation.Text = "Elevation";
            // 
            // cboSlope
            // 
            this.cboSlope.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboSlope.FormattingEnabled = true;
            this.cboSlope.Location = new Point(109, 83);
            this.cboSlope.Name = "cboSlope";
            this.cboSlope.Size = new Size(147, 21);
            this.cboSlope.TabIndex = 6;
            this.cboSlope.SelectedIndexChanged += new EventHandler(this.cboSlope_SelectedIndexChanged);
            // 
            // lblSlope
            // 
            this.lblSlope.AutoSize = true;
            this.lblSlope.Location = new Point(30, 83);
            this.lblSlope.Name = "lblSlope";
            this.lblSlope.Size = new Size(34, 13);
            this.lblSlope.TabIndex = 5;
            this.lblSlope.Text = "Slope";
            // 
            // cboAspect
            // 
            this.cboAspect.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboAspect.FormattingEnabled = true;
            this.cboAspect.Location = new Point(109, 110);
            this.cboAspect.Name = "cboAspect";
            this.cboAspect.Size = new Size(147, 21);
            this.cboAspect.TabIndex = 9;
            this.cboAspect.SelectedIndexChanged += new EventHandler(this.cboAspect_SelectedIndexChanged);
            // 
            // lblAspect
            // 
            this.lblAspect.AutoSize = true;
            this.lblAspect.Location = new Point(30, 109);
            this.lblAspect.Name = "lblAspect";
            this.lblAspect.Size = new Size(40, 13);
            this.lblAspect.TabIndex = 8;
            this.lblAspect.Text = "Aspect";
            // 
            // lblUnits1
            // 
            this.lblUnits1.AutoSize = true;
            this.lblUnits1.Location = new Point(259, 40);
            this.lblUnits1.Name = "lblUnits1";
            this.lblUnits1.Size = new Size(31, 13);
            this.lblUnits1.TabIndex = 1;
            this.lblUnits1.Text = "Units";
            // 
            // lblRasterLayers1
            // 
            this.lblRasterLayers1.AutoSize = true;
            this.lblRasterLayers1.Location = new Point(106, 40);
            this.lblRasterLayers1.Name = "lblRasterLayers1";
            this.lblRasterLayers1.Size = new Size(72, 13);
            this.lblRasterLayers1.TabIndex = 0;
            this.lblRasterLayers1.Text = "Raster Layers";
            // 
            // cboDistanceUnits
            // 
            this.cboDistanceUnits.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboDistanceUnits.FormattingEnabled = true;
            this.cboDistanceUnits.Location = new Point(262, 137);
            this.cboDistanceUnits.Name = "cboDistanceUnits";
            this.cboDistanceUnits.Size = new Size(97, 21);
            this.cboDistanceUnits.TabIndex = 12;
            this.cboDistanceUnits.SelectedIndexChanged += new EventHandler(this.cboDistanceUnits_SelectedIndexChanged);
            // 
            // lblDistUnits
            // 
            this.lblDistUnits.AutoSize = true;
            this.lblDistUnits.Location = new Point(180, 140);
            this.lblDistUnits.Name = "lblDistUnits";
            this.lblDistUnits.Size = new Size(76, 13);
            this.lblDistUnits.TabIndex = 11;
            this.lblDistUnits.Text = "Distance Units";
            // 
            // cboFM
            // 
            this.cboFM.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboFM.FormattingEnabled = true;
            this.cboFM.Location = new Point(109, 223);
            this.cboFM.Name = "cboFM";
            this.cboFM.Size = new Size(147, 21);
            this.cboFM.TabIndex = 18;
            this.cboFM.SelectedIndexChanged += new EventHandler(this.cboFM_SelectedIndexChanged);
            // 
            // lblFM
            // 
            this.lblFM.AutoSize = true;
            this.lblFM.Location = new Point(30, 226);
            this.lblFM.Name = "lblFM";
            this.lblFM.Size = new Size(59, 13);
            this.lblFM.TabIndex = 17;
            this.lblFM.Text = "Fuel Model";
            // 
            // cboCC
            // 
            this.cboCC.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboCC.FormattingEnabled = true;
            this.cboCC.Location = new Point(110, 250);
            this.cboCC.Name = "cboCC";
            this.cboCC.Size = new Size(147, 21);
            this.cboCC.TabIndex = 20;
            this.cboCC.SelectedIndexChanged += new EventHandler(this.cboCC_SelectedIndexChanged);
            // 
            // cboCCUnits
            // 
            this.cboCCUnits.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboCCUnits.FormattingEnabled = true;
            this.cboCCUnits.Location = new Point(262, 250);
            this.cboCCUnits.Name = "cboCCUnits";
            this.cboCCUnits.Size = new Size(97, 21);
            this.cboCCUnits.TabIndex = 21;
            this.cboCCUnits.SelectedIndexChanged += new EventHandler(this.cboCCUnits_SelectedIndexChanged);
            // 
            // lblCC
            // 
            this.lblCC.AutoSize = true;
            this.lblCC.Location = new Point(30, 253);
            this.lblCC.Name = "lblCC";
            this.lblCC.Size = new Size(74, 13);
            this.lblCC.TabIndex = 19;
            this.lblCC.Text = "Canopy Cover";
            // 
            // cboCH
            // 
            this.cboCH.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboCH.FormattingEnabled = true;
            this.cboCH.Location = new Point(110, 277);
            this.cboCH.Name = "cboCH";
            this.cboCH.Size = new Size(147, 21);
            this.cboCH.TabIndex = 23;
            this.cboCH.SelectedIndexChanged += new EventHandler(this.cboCH_SelectedIndexChanged);
            // 
            // cboCHUnits
            // 
            this.cboCHUnits.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboCHUnits.FormattingEnabled = true;
            this.cboCHUnits.Location = new Point(262, 277);
            this.cboCHUnits.Name = "cboCHUnits";
            this.cboCHUnits.Size = new Size(97, 21);
            this.cboCHUnits.TabIndex = 24;
            this.cboCHUnits.SelectedIndexChanged += new EventHandler(this.cboCHUnits_SelectedIndexChanged);
            // 
            // lblCH
            // 
            this.lblCH.AutoSize = true;
            this.lblCH.Location = new Point(30, 280);
            this.lblCH.Name = "lblCH";
            this.lblCH.Size = new Size(77, 13);
            this.lblCH.TabIndex = 22;
            this.lblCH.Text = "Canopy Height";
            // 
            // cboCBH
            // 
            this.cboCBH.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboCBH.FormattingEnabled = true;
            this.cboCBH.Location = new Point(109, 304);
            this.cboCBH.Name = "cboCBH";
            this.cboCBH.Size = new Size(147, 21);
            this.cboCBH.TabIndex = 26;
            this.cboCBH.SelectedIndexChanged += new EventHandler(this.cboCBH_SelectedIndexChanged);
            // 
            // cboCBHUnits
            // 
            this.cboCBHUnits.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboCBHUnits.FormattingEnabled = true;
            this.cboCBHUnits.Location = new Point(262, 304);
            this.cboCBHUnits.Name = "cboCBHUnits";
            this.cboCBHUnits.Size = new Size(97, 21);
            this.cboCBHUnits.TabIndex = 27;
            this.cboCBHUnits.SelectedIndexChanged += new EventHandler(this.cboCBHUnits_SelectedIndexChanged);
            // 
            // lblCBH
            // 
            this.lblCBH.AutoSize = true;
            this.lblCBH.Location = new Point(30, 307);
            this.lblCBH.Name = "lblCBH";
            this.lblCBH.Size = new Size(29, 13);
            this.lblCBH.TabIndex = 25;
            this.lblCBH.Text = "CBH";
            // 
            // cboCBD
            // 
            this.cboCBD.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboCBD.FormattingEnabled = true;
            this.cboCBD.Location = new Point(109, 331);
            this.cboCBD.Name = "cboCBD";
            this.cboCBD.Size = new Size(147, 21);
            this.cboCBD.TabIndex = 29;
            this.cboCBD.SelectedIndexChanged += new EventHandler(this.cboCBD_SelectedIndexChanged);
            // 
            // cboCBDUnits
            // 
            this.cboCBDUnits.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboCBDUnits.FormattingEnabled = true;
            this.cboCBDUnits.Location = new Point(262, 331);
            this.cboCBDUnits.Name = "cboCBDUnits";
            this.cboCBDUnits.Size = new Size(97, 21);
            this.cboCBDUnits.TabIndex = 30;
            this.cboCBDUnits.SelectedIndexChanged += new EventHandler(this.cboCBDUnits_SelectedIndexChanged);
            // 
            // lblCBD
            // 
            this.lblCBD.AutoSize = true;
            this.lblCBD.Location = new Point(30, 334);
            this.lblCBD.Name = "lblCBD";
            this.lblCBD.Size = new Size(29, 13);
            this.lblCBD.TabIndex = 28;
            this.lblCBD.Text = "CBD";
            // 
            // cboAspectUnits
            // 
            this.cboAspectUnits.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboAspectUnits.FormattingEnabled = true;
            this.cboAspectUnits.Location = new Point(262, 110);
            this.cboAspectUnits.Name = "cboAspectUnits";
            this.cboAspectUnits.Size = new Size(97, 21);
            this.cboAspectUnits.TabIndex = 10;
            this.cboAspectUnits.SelectedIndexChanged += new EventHandler(this.cboAspectUnits_SelectedIndexChanged);
            // 
            // cboElevationUnits
            // 
            this.cboElevationUnits.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboElevationUnits.FormattingEnabled = true;
            this.cboElevationUnits.Location = new Point(262, 56);
            this.cboElevationUnits.Name = "cboElevationUnits";
            this.cboElevationUnits.Size = new Size(97, 21);
            this.cboElevationUnits.TabIndex = 4;
            this.cboElevationUnits.SelectedIndexChanged += new EventHandler(this.cboElevationUnits_SelectedIndexChanged);
            // 
            // cboSlopeUnits
            // 
            this.cboSlopeUnits.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboSlopeUnits.FormattingEnabled = true;
            this.cboSlopeUnits.Location = new Point(262, 83);
            this.cboSlopeUnits.Name = "cboSlopeUnits";
            this.cboSlopeUnits.Size = new Size(97, 21);
            this.cboSlopeUnits.TabIndex = 7;
            this.cboSlopeUnits.SelectedIndexChanged += new EventHandler(this.cboSlopeUnits_SelectedIndexChanged);
            // 
            // lblRasterLayers2
            // 
            this.lblRasterLayers2.AutoSize = true;
            this.lblRasterLayers2.Location = new Point(107, 207);
            this.lblRasterLayers2.Name = "lblRasterLayers2";
            this.lblRasterLayers2.Size = new Size(72, 13);
            this.lblRasterLayers2.TabIndex = 15;
            this.lblRasterLayers2.Text = "Raster Layers";
            // 
            // lblUnits2
            // 
            this.lblUnits2.AutoSize = true;
            this.lblUnits2.Location = new Point(259, 207);
            this.lblUnits2.Name = "lblUnits2";
            this.lblUnits2.Size = new Size(31, 13);
            this.lblUnits2.TabIndex = 16;
            this.lblUnits2.Text = "Units";
            // 
            // BuildLCP_RastersForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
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
            this.Controls.Add(this.lblRasterLayers2);
            this.Controls.Add(this.lblUnits2);
            this.Name = "BuildLCP_RastersForm";
            this.Size = new Size(602, 424);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Builds the controls only; the lists stay empty until SetupForm is called.
        /// </summary>
        internal BuildLCP_RastersForm()
        {
            InitializeComponent();
        }

        #endregion

        #region Custom functions

        /// <summary>
        /// Order matters: layer lists must be filled before SelectDefaultLayers can match
        /// AFProject's names against their items. The loading happens between StartDisplayMode and
        /// EndDisplayMode, and the handlers write to AFProject only when UIMode.bUserMode is true.
        /// </summary>
        internal void SetupForm()
        {
            UIMode.StartDisplayMode();
            SetupLayers();
            SelectDefaultLayers();
            SetupUnits();
            UIMode.EndDisplayMode();
        }

        /// <summary>
        /// Each of the eight layer boxes gets its own copy of the raster layer names from the same
        /// loader.
        /// </summary>
        private void SetupLayers()
        {
            Utils.LoadRasterLayerNames(cboElevation);
            Utils.LoadRasterLayerNames(cboSlope);
            Utils.LoadRasterLayerNames(cboAspect);
            Utils.LoadRasterLayerNames(cboFM);
            Utils.LoadRasterLayerNames(cboCC);
            Utils.LoadRasterLayerNames(cboCH);
            Utils.LoadRasterLayerNames(cboCBH);
            Utils.LoadRasterLayerNames(cboCBD);
        }

        /// <summary>
        /// Selects by item value, so a stored layer name only shows as selected if it is one of the
        /// names just loaded.
        /// </summary>
        private void SelectDefaultLayers()
        {
            cboElevation.SelectedItem = AFProject.ElevationLayer;
            cboSlope.SelectedItem = AFProject.SlopeLayer;
            cboAspect.SelectedItem = AFProject.AspectLayer;
            cboFM.SelectedItem = AFProject.FMLayer;
            cboCC.SelectedItem = AFProject.CCLayer;
            cboCH.SelectedItem = AFProject.CHLayer;
            cboCBH.SelectedItem = AFProject.CBHLayer;
            cboCBD.SelectedItem = AFProject.CBDLayer;
        }

        /// <summary>
        /// The distance unit box has no matching raster box; the other seven unit boxes pair with
        /// the layer rows.
        /// </summary>
        private void SetupUnits()
        {
            LCPUnits.SetupDistanceUnits(cboDistanceUnits);
            LCPUnits.SetupElevationUnits(cboElevationUnits);
            LCPUnits.SetupSlopeUnits(cboSlopeUnits);
            LCPUnits.SetupAspectUnits(cboAspectUnits);
            LCPUnits.SetupCCUnits(cboCCUnits);
            LCPUnits.SetupCHUnits(cboCHUnits);
            LCPUnits.SetupCBHUnits(cboCBHUnits);
            LCPUnits.SetupCBDUnits(cboCBDUnits);
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// Stores the layer by its displayed name, which ElevationRaster later resolves; the same
        /// pattern is used by the seven layer handlers below.
        /// </summary>
        private void cboElevation_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (UIMode.bUserMode)
            {
                AFProject.ElevationLayer = cboElevation.Text;
            }
        }

        private void cboSlope_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (UIMode.bUserMode)
            {
                AFProject.SlopeLayer = cboSlope.Text;
            }
        }
        
        private void cboAspect_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (UIMode.bUserMode)
            {
                AFProject.AspectLayer = cboAspect.Text;
            }
        }
        
        private void cboFM_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (UIMode.bUserMode)
            {
                AFProject.FMLayer = cboFM.Text;
            }
        }
        
        private void cboCC_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (UIMode.bUserMode)
            {
                AFProject.CCLayer = cboCC.Text;
            }
        }
        
        private void cboCH_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (UIMode.bUserMode)
            {
                AFProject.CHLayer = cboCH.Text;
            }
        }

        private void cboCBH_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (UIMode.bUserMode)
            {
                AFProject.CBHLayer = cboCBH.Text;
            }
        }
        
        private void cboCBD_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (UIMode.bUserMode)
            {
                AFProject.CBDLayer = cboCBD.Text;
            }
        }

        /// <summary>
        /// Unit handlers store the position in the list, not the text, so the meaning of the saved
        /// index depends on the item order that LCPUnits puts into each box; the same holds for the
        /// unit handlers below.
        /// </summary>
        private void cboDistanceUnits_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (UIMode.bUserMode)
            {
                AFProject.DistanceUnitsIndex = cboDistanceUnits.SelectedIndex;
            }
        }
        
        private void cboElevationUnits_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (UIMode.bUserMode)
            {
                AFProject.ElevationUnitsIndex = cboElevationUnits.SelectedIndex;
            }
        }
        
        private void cboSlopeUnits_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (UIMode.bUserMode)
            {
                AFProject.SlopeUnitsIndex = cboSlopeUnits.SelectedIndex;
            }
        }
        
        private void cboAspectUnits_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (UIMode.bUserMode)
            {
                AFProject.AspectUnitsIndex = cboAspectUnits.SelectedIndex;
            }
        }

        private void cboCCUnits_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (UIMode.bUserMode)
            {
                AFProject.CCUnitsIndex = cboCCUnits.SelectedIndex;
            }
        }

        private void cboCHUnits_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (UIMode.bUserMode)
            {
                AFProject.CHUnitsIndex = cboCHUnits.SelectedIndex;
            }
        }

        private void cboCBHUnits_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (UIMode.bUserMode)
            {
                AFProject.CBHUnitsIndex = cboCBHUnits.SelectedIndex;
            }
        }
        
        private void cboCBDUnits_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (UIMode.bUserMode)
            {
                AFProject.CBDUnitsIndex = cboCBDUnits.SelectedIndex;
            }
        }
        #endregion

        /// <summary>
        /// Looks the raster up again on every call from the name held on AFProject, not from the
        /// combo box, so it reflects whatever AFProject currently holds.
        /// </summary>
        internal IRaster ElevationRaster()
        {
            return Utils.GetRasterByName(AFProject.ElevationLayer);
        }

        internal IRaster SlopeRaster()
        {
            return Utils.GetRasterByName(AFProject.SlopeLayer);
        }

        internal IRaster AspectRaster()
        {
            return Utils.GetRasterByName(AFProject.AspectLayer);
        }

        internal IRaster FuelModelRaster()
        {
            return Utils.GetRasterByName(AFProject.FMLayer);
        }

        internal IRaster CanopyRaster()
        {
            return Utils.GetRasterByName(AFProject.CCLayer);
        }

        internal IRaster HeightRaster()
        {
            return Utils.GetRasterByName(AFProject.CHLayer);
        }

        internal IRaster CBHRaster()
        {
            return Utils.GetRasterByName(AFProject.CBHLayer);
        }

        internal IRaster CBDRaster()
        {
            return Utils.GetRasterByName(AFProject.CBDLayer);
        }

        /// <summary>
        /// Adds the terrain checks for elevation, slope and aspect in front of the shared checks.
        /// The missing-data texts are simply concatenated, so several missing items are reported
        /// together.
        /// </summary>
        internal string InvalidLCPInputsMsg()
        {
            string msg = Utils.MissingDataMsg(cboElevation.Text, "Elevation") +
                         Utils.MissingDataMsg(cboSlope.Text, "Slope") +
                         Utils.MissingDataMsg(cboAspect.Text, "Aspect");

            msg += InvalidSharedInputsMsg();

            return msg;
        }

        /// <summary>
        /// Checks are staged: the raster lookups only run when all five canopy and fuel layers are
        /// selected, and the spatial reference check only runs when every raster resolved. Example:
        /// if CBH is blank, the result is only its missing-data text, and no raster is fetched.
        /// Callers treat "" as valid.
        /// </summary>
        internal string InvalidSharedInputsMsg()
        {
            string msg = Utils.MissingDataMsg(cboFM.Text, "Fuel Model") +
                         Utils.MissingDataMsg(cboCC.Text, "Canopy Cover") +
                         Utils.MissingDataMsg(cboCH.Text, "Canopy Height") +
                         Utils.MissingDataMsg(cboCBH.Text, "Canopy Base Height") +
                         Utils.MissingDataMsg(cboCBD.Text, "Canopy Bulk Density");
            
            if (msg == "")
            {
                msg = InvalidRastersMsg();
            }

            if (msg == "")
            {
                msg = DifferentSpatialReferencesMsg();
            }

            return msg;
        }

        /// <summary>
        /// Tests all eight rasters, including the terrain ones, and adds one line per raster that
        /// did not resolve, so a single call can report several failures.
        /// </summary>
        private string InvalidRastersMsg()
        {
            string msg = "";

            if ((ElevationRaster() == null)) msg += "Elevation is not a valid Raster\n";
            if ((SlopeRaster() == null)) msg += "Slope is not a valid Raster\n";
            if ((AspectRaster() == null)) msg += "Aspect is not a valid Raster\n";

            if ((FuelModelRaster() == null)) msg += "Fuel Model is not a valid Raster\n";
            if ((CanopyRaster() == null)) msg += "Canopy is not a valid Raster\n";
            if ((HeightRaster() == null)) msg += "Height is not a valid Raster\n";
            if ((CBHRaster() == null)) msg += "CBH is not a valid Raster\n";
            if ((CBDRaster() == null)) msg += "CBD is not a valid Raster\n";
            
            return msg;
        }

        /// <summary>
        /// Uses the elevation raster's spatial reference as the reference value; every other raster
        /// is compared with it, not with each other.
        /// </summary>
        private string DifferentSpatialReferencesMsg()
        {
            var checkSR = Utils.GetSpatialReference(ElevationRaster());

            // The || chains short-circuit, so the first mismatch found stops the remaining
            // lookups; both branches return the same text.
            if (Utils.SpatialReferencesMismatch(checkSR, SlopeRaster()) ||
                Utils.SpatialReferencesMismatch(checkSR, AspectRaster()) ||
                Utils.SpatialReferencesMismatch(checkSR, FuelModelRaster()) ||
                Utils.SpatialReferencesMismatch(checkSR, CanopyRaster()))
            {
                return ("Spatial References do not match\n");
            }
            else if (Utils.SpatialReferencesMismatch(checkSR, HeightRaster()) ||
                     Utils.SpatialReferencesMismatch(checkSR, CBHRaster()) ||
                     Utils.SpatialReferencesMismatch(checkSR, CBDRaster()))
            {
                return ("Spatial References do not match\n");
            }

            // Reached only when all seven comparisons report no mismatch.
            return "";

        }
    }
}
