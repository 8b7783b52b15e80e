/*
 * User control that chooses the output extent and latitude: the intersection of the selected data
 * layers, the extent of another raster layer, or manually entered bounds. Each SetupFor method
 * sets RasterMask.DataSource and calls RasterMask.SetupMask, then SharedSetupForm shows the
 * result; all except SetupForModify also fill the latitude. Every control change is written to the
 * static LCPOptions settings before SetupMask is called again, and the Invalid*Msg methods build
 * error text for the host form.
 */
using System;
using System.Windows.Forms;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.DataSourcesRaster;
using ESRI.ArcGIS.Geometry;

namespace ArcFuels
{
    /// <summary>
    /// Shared extent control
    /// </summary>
    internal class ExtentForm : System.Windows.Forms.UserControl
    {
        private RadioButton optLayer;
        private RadioButton optManual;
        private ComboBox cboLayer;
        /// <summary>
        /// Protected rather than private so a derived control can move them; ExtentWideForm
        /// repositions these boxes and labels.
        /// </summary>
        protected TextBox txtLatitude;
        protected Label label1;
        protected TextBox txtWest;
        protected Label labelW;
        protected TextBox txtNorth;
        protected Label labelN;
        protected TextBox txtEast;
        protected Label labelE;
        protected TextBox txtSouth;
        protected Label labelS;
        /// <summary>
        /// Checked by default in the designer, so DataLayers is the starting choice until
        /// SharedSetupForm applies LCPOptions.ExtentMode.
        /// </summary>
        internal System.Windows.Forms.RadioButton optSelected;
        private System.ComponentModel.IContainer components = null;

        internal ExtentForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Extent form set up for FVS data
        /// </summary>
        internal void SetupForFVS()
        {
            RasterMask.DataSource = RasterMask.MaskDataSource.FVS;
            RasterMask.SetupMask();
            SharedSetupForm();
            txtLatitude.Text = GetLatitude();
        }

        /// <summary>
        /// Extent form set up for rasters
        /// </summary>
        internal void SetupForRasters()
        {
            RasterMask.DataSource = RasterMask.MaskDataSource.Rasters;
            RasterMask.SetupMask();
            SharedSetupForm();
            txtLatitude.Text = GetLatitude();
        }

        /// <summary>
        /// Extent form set up for a shapefile
        /// </summary>
        internal void SetupForShapefile()
        {
            RasterMask.DataSource = RasterMask.MaskDataSource.Shapefile;
            RasterMask.SetupMask();
            SharedSetupForm();
            txtLatitude.Text = GetLatitude();
        }

        /// <summary>
        /// Extent form set up for merging
        /// </summary>
        internal void SetupForMerge()
        {
            RasterMask.DataSource = RasterMask.MaskDataSource.Merge;
            RasterMask.SetupMask();
            SharedSetupForm();
            txtLatitude.Text = GetLatitude();
        }

        /// <summary>
        /// Extent form set up for Modify Ascii
        /// </summary>
        internal void SetupForModify()
        {
            RasterMask.DataSource = RasterMask.MaskDataSource.Modify;
            RasterMask.SetupMask();
            // No latitude is filled here, so txtLatitude keeps its previous text.
            SharedSetupForm();
        }

        private void SharedSetupForm()
        {
            // Controls are refreshed only when the mask computation reported no error; otherwise
            // the user is told the extent waits for all layers, and the boxes keep their old
            // values.
            if (RasterMask.Error == "")
            {
                // Checking radio buttons and setting text below raises their change handlers,
                // which run their user-only branches only when UIMode.bUserMode is set; this
                // bracket marks the updates as programmatic, though the text handlers still copy
                // each bound into LCPOptions.
                UIMode.StartDisplayMode();
                Utils.LoadRasterLayerNames(cboLayer);

                if (LCPOptions.ExtentMode == RasterMask.ExtentType.DataLayers)
                {
                    // If optSelected was not checked yet, its handler runs SetupMask and
                    // SharedSetupForm once more; the nested call finds it already checked and goes
                    // no deeper.
                    optSelected.Checked = true;
                }
                else if (LCPOptions.ExtentMode == RasterMask.ExtentType.Layer)
                {
                    optLayer.Checked = true;
                    cboLayer.Text = LCPOptions.ExtentLayer;
                }
                else if (LCPOptions.ExtentMode == RasterMask.ExtentType.Manual)
                {
                    optManual.Checked = true;
                }

                // Shows the bounds RasterMask just computed whatever the mode, so manual mode
                // starts from the computed extent.
                txtNorth.Text = RasterMask.North.ToString();
                txtEast.Text = RasterMask.East.ToString();
                txtSouth.Text = RasterMask.South.ToString();
                txtWest.Text = RasterMask.West.ToString();

                UIMode.EndDisplayMode();
            }
            else
            {
                MessageBox.Show("Extent is computed when all layers are determined");
            }
        }

        /// <summary>
        /// Returns the latitude, rounded to whole degrees, at the north-south middle of the mask,
        /// or an empty string when the elevation raster is missing or its spatial reference is not
        /// projected.
        /// </summary>
        private string GetLatitude()
        {
            IRaster pRaster = Utils.GetRasterByName(AFProject.ElevationLayer);

            if (pRaster == null)
            {
                return "";
            }

            ISpatialReference pSpRef = Utils.GetSpatialReference(pRaster);

            if (pSpRef is IProjectedCoordinateSystem)
            {
                IRasterBandCollection pRackBand = (IRasterBandCollection)pRaster;
                IRasterProps pRackProp = (IRasterProps)pRackBand.Item(0);
                IEnvelope pRE = pRackProp.Extent;
                IPoint pPoint = new PointClass();
                // X stays at the lower-left easting of the first band while Y moves to the mask's
                // midpoint; for North 5,000,000 and South 4,900,000, Y becomes 4,950,000 before
                // projection.
                pPoint = pRE.LowerLeft;            
                pPoint.Y = (RasterMask.North + RasterMask.South) / 2.0;

                ISpatialReferenceFactory pSpF2 = new SpatialReferenceEnvironmentClass();
                IGeographicCoordinateSystem pGCoorsys = pSpF2.CreateGeographicCoordinateSystem(4269);

                ISpatialReference pSpR = pGCoorsys as ISpatialReference;
                pSpR.SetFalseOriginAndUnits(-180.0, -90.0, 1000000.0);

                // project our centroid to geographic (lat/longs)
                pPoint.Project(pSpR);
                // return the latitude
                return pPoint.Y.ToString("0");
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// CheckedChanged fires for both the button being cleared and the one being set, so each
        /// option handler acts only when its own button becomes checked.
        /// </summary>
        private void optSelected_CheckedChanged(object sender, EventArgs e)
        {
            if (optSelected.Checked)
            {
                LCPOptions.ExtentMode = RasterMask.ExtentType.DataLayers;
                RasterMask.SetupMask();
                SharedSetupForm();
            }
        }

        private void optLayer_CheckedChanged(object sender, EventArgs e)
        {
            if (optLayer.Checked)
            {
                LCPOptions.ExtentMode = RasterMask.ExtentType.Layer;

                // Without a layer name nothing is recomputed yet; choosing a layer in cboLayer
                // triggers the recomputation.
                if (cboLayer.Text != "")
                {
                    RasterMask.SetupMask();
                    SharedSetupForm();
                }
            }
        }

        private void optManual_CheckedChanged(object sender, EventArgs e)
        {
            // Manual mode only records the choice; the bounds come from the text boxes, which
            // already copy into LCPOptions.
            if (optManual.Checked)
            {
                // user option
                LCPOptions.ExtentMode = RasterMask.ExtentType.Manual;
            }
        }

        private void cboLayer_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stored even in display mode, when the list is loaded or the saved name restored.
            LCPOptions.ExtentLayer = cboLayer.Text;

            if (UIMode.bUserMode)
            {
                // user option
                optLayer.Checked = true;
                // If optLayer was not already checked, its handler has already recomputed the
                // mask, so SetupMask and SharedSetupForm run twice in that case.
                RasterMask.SetupMask();
                SharedSetupForm();
            }
        }

        private void txtNorth_TextChanged(object sender, EventArgs e)
        {
            // Every edit, programmatic or typed, updates LCPOptions; only a typed edit switches to
            // manual mode, whose handler sets ExtentMode to Manual.
            LCPOptions.North = txtNorth.Text;

            if (UIMode.bUserMode)
            {
                // user option
                optManual.Checked = true;
            }
        }

        private void txtEast_TextChanged(object sender, EventArgs e)
        {
            LCPOptions.East = txtEast.Text;

            if (UIMode.bUserMode)
            {
                // user option
                optManual.Checked = true;
            }
        }

        private void txtSouth_TextChanged(object sender, EventArgs e)
        {
            LCPOptions.South = txtSouth.Text;

            if (UIMode.bUserMode)
            {
                // user option
                optManual.Checked = true;
            }
        }

        private void txtWest_TextChanged(object sender, EventArgs e)
        {
            LCPOptions.West = txtWest.Text;

            if (UIMode.bUserMode)
            {
                // user option
                optManual.Checked = true;
            }
        }

        private void txtLatitude_TextChanged(object sender, EventArgs e)
        {
            LCPOptions.Latitude = txtLatitude.Text;
        }

        // === Data validation ===

        internal string InvalidDataMsg()
        {
            return InvalidExtentMsg() + InvalidLatitudeMsg();
        }

        internal string InvalidExtentMsg()
        {
            string sMsg = "";

            // A layer name is required only in layer mode, but all four bounds must be numeric in
            // every mode.
            if (optLayer.Checked)
            {
                sMsg += Utils.MissingDataMsg(cboLayer.Text, "Extent Layer");
            }

            sMsg += Utils.NonNumericMsg(txtNorth.Text, "UTM North") +
                Utils.NonNumericMsg(txtEast.Text, "UTM East") +
                Utils.NonNumericMsg(txtSouth.Text, "UTM South") +
                Utils.NonNumericMsg(txtWest.Text, "UTM West");

            return sMsg;
        }

        internal string InvalidLatitudeMsg()
        {
            return Utils.NonNumericMsg(txtLatitude.Text, "Latitude");
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtWest = new System.Windows.Forms.TextBox();
            this.labelW = new System.Windows.Forms.Label();
            this.optSelected = new System.Windows.Forms.RadioButton();
            this.optLayer = new System.Windows.Forms.RadioButton();
            this.optManual = new System.Windows.Forms.RadioButton();
            this.txtNorth = new System.Windows.Forms.TextBox();
            this.labelN = new System.Windows.Forms.Label();
            this.txtEast = new System.Windows.Forms.TextBox();
            this.labelE = new System.Windows.Forms.Label();
            this.txtSouth = new System.Windows.Forms.TextBox();
            this.labelS = new System.Windows.Forms.Label();
            this.cboLayer = new System.Windows.Forms.ComboBox();
            this.txtLatitude = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // txtWest
            // 
            this.txtWest.Location = new System.Drawing.Point(54, 98);
            this.txtWest.Name = "txtWest";
            this.txtWest.Size = new System.Drawing.Size(122, 20);
            this.txtWest.TabIndex = 106;
            this.txtWest.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtWest.TextChanged += new System.EventHandler(this.txtWest_TextChanged);
            // 
            // labelW
            // 
            this.labelW.AutoSize = true;
            this.labelW.Location = new System.Drawing.Point(30, 101);
            this.labelW.Name = "labelW";
            this.labelW.Size = new System.Drawing.Size(18, 13);
            this.labelW.TabIndex = 105;
            this.labelW.Text = "W";
            // 
            // optSelected
            // 
            this.optSelected.AutoSize = true;
            this.optSelected.Checked = true;
            this.optSelected.Location = new System.Drawing.Point(3, 3);
            this.optSelected.Name = "optSelected";
            this.optSelected.Size = new System.Drawing.Size(279, 17);
            this.optSelected.TabIndex = 104;
            this.optSelected.TabStop = true;
            this.optSelected.Text = "Default extent: Intersection of the selected data layers";
            this.optSelected.UseVisualStyleBackColor = true;
            this.optSelected.CheckedChanged += new System.EventHandler(this.optSelected_CheckedChanged);
            // 
            // optLayer
            // 
            this.optLayer.AutoSize = true;
            this.optLayer.Location = new System.Drawing.Point(3, 26);
            this.optLayer.Name = "optLayer";
            this.optLayer.Size = new System.Drawing.Size(190, 17);
            this.optLayer.TabIndex = 107;
            this.optLayer.Text = "Use another layer to limit the extent";
            this.optLayer.UseVisualStyleBackColor = true;
            this.optLayer.CheckedChanged += new System.EventHandler(this.optLayer_CheckedChanged);
            // 
            // optManual
            // 
            this.optManual.AutoSize = true;
            this.optManual.Location = new System.Drawing.Point(3, 49);
            this.optManual.Name = "optManual";
            this.optManual.Size = new System.Drawing.Size(200, 17);
            this.optManual.TabIndex = 108;
            this.optManual.Text = "Manually limit the extent of the output";
            this.optManual.UseVisualStyleBackColor = true;
            this.optManual.CheckedChanged += new System.EventHandler(this.optManual_CheckedChanged);
            // 
            // txtNorth
            // 
            this.txtNorth.Location = new System.Drawing.Point(143, 72);
            this.txtNorth.Name = "txtNorth";
            this.txtNorth.Size = new System.Drawing.Size(122, 20);
            this.txtNorth.TabIndex = 111;
            this.txtNorth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtNorth.TextChanged += new System.EventHandler(this.txtNorth_TextChanged);
            // 
            // labelN
            // 
            this.labelN.AutoSize = true;
            this.labelN.Location = new System.Drawing.Point(119, 75);
            this.labelN.Name = "labelN";
            this.labelN.Size = new System.Drawing.Size(15, 13);
            this.labelN.TabIndex = 110;
            this.labelN.Text = "N";
            // 
            // txtEast
            // 
            this.txtEast.Location = new System.Drawing.Point(218, 98);
            this.txtEast.Name = "txtEast";
            this.txtEast.Size = new System.Drawing.Size(122, 20);
            this.txtEast.TabIndex = 113;
            this.txtEast.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtEast.TextChanged += new System.EventHandler(this.txtEast_TextChanged);
            // 
            // labelE
            // 
            this.labelE.AutoSize = true;
            this.labelE.Location = new System.Drawing.Point(194, 101);
            this.labelE.Name = "labelE";
            this.labelE.Size = new System.Drawing.Size(14, 13);
            this.labelE.TabIndex = 112;
            this.labelE.Text = "E";
            // 
            // txtSouth
            // 
            this.txtSouth.Location = new System.Drawing.Point(143, 124);
            this.txtSouth.Name = "txtSouth";
            this.txtSouth.Size = new System.Drawing.Size(122, 20);
            this.txtSouth.TabIndex = 115;
            this.txtSouth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSouth.TextChanged += new System.EventHandler(this.txtSouth_TextChanged);
            // 
            // labelS
            // 
            this.labelS.AutoSize = true;
            this.labelS.Location = new System.Drawing.Point(119, 127);
            this.labelS.Name = "labelS";
            this.labelS.Size = new System.Drawing.Size(14, 13);
            this.labelS.TabIndex = 114;
            this.labelS.Text = "S";
            // 
            // cboLayer
            // 
            this.cboLayer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLayer.FormattingEnabled = true;
            this.cboLayer.Location = new System.Drawing.Point(199, 25);
            this.cboLayer.Name = "cboLayer";
            this.cboLayer.Size = new System.Drawing.Size(132, 21);
            this.cboLayer.TabIndex = 116;
            this.cboLayer.SelectedIndexChanged += new System.EventHandler(this.cboLayer_SelectedIndexChanged);
            // 
            // txtLatitude
            // 
            this.txtLatitude.Location = new System.Drawing.Point(54, 165);
            this.txtLatitude.Name = "txtLatitude";
            this.txtLatitude.Size = new System.Drawing.Size(38, 20);
            this.txtLatitude.TabIndex = 118;
            this.txtLatitude.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtLatitude.TextChanged += new System.EventHandler(this.txtLatitude_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 168);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(45, 13);
            this.label1.TabIndex = 117;
            this.label1.Text = "Latitude";
            // 
            // ExtentForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtLatitude);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cboLayer);
            this.Controls.Add(this.txtSouth);
            this.Controls.Add(this.labelS);
            this.Controls.Add(this.txtEast);
            this.Controls.Add(this.labelE);
            this.Controls.Add(this.txtNorth);
            this.Controls.Add(this.labelN);
            this.Controls.Add(this.optManual);
            this.Controls.Add(this.optLayer);
            this.Controls.Add(this.txtWest);
            this.Controls.Add(this.labelW);
            this.Controls.Add(this.optSelected);
            this.Name = "ExtentForm";
            this.Size = new System.Drawing.Size(351, 193);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
