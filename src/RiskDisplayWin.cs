/*
 * Turns a numeric attribute of a polygon feature layer into a raster file and then sets how a
 * raster layer is drawn in ArcMap. Picking a layer in cboFLP stores its feature class in the
 * shared RiskOptions.ShapeTable and fills cboConvert with its fields; picking a field enables
 * btnCreateRaster, which validates the inputs, builds the raster through AttributeToRasterAgent,
 * adds it as a layer and refreshes cboDisplayLayer. Picking a display layer sets mRasterLayer,
 * which the two radio buttons then draw as a green-to-red stretch or as a two-class threshold
 * driven by txtBreak. SetupForm must run after construction, because it creates mSpatialRefs and
 * fills every combo box.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.DataSourcesRaster;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.Framework;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.Geoprocessor;

namespace ArcFuels
{
    internal partial class RiskDisplayWin : Form
    {
        /// <summary>
        /// The layer the display options act on; it is set both by creating a raster and by
        /// choosing a name in cboDisplayLayer, and stays null when neither has found a layer.
        /// </summary>
        private IRasterLayer mRasterLayer = null;
        /// <summary>
        /// Maps each spatial reference name shown in cboSpatialRef to its object;
        /// btnCreateRaster_Click looks it up by the combo's current text.
        /// </summary>
        private Dictionary<String, ISpatialReference> mSpatialRefs;
        /// <summary>
        /// Holds the two-class renderer from the latest HighlightRisk call, so UpdateBreak can move
        /// its break without building a new one.
        /// </summary>
        private IRasterClassifyColorRampRenderer mClassRenderer = null;

        internal RiskDisplayWin()
        {
            InitializeComponent();
        }

        internal void SetupForm()
        {
            Utils.LoadFeatureLayerNames(cboFLP);
            // Reselects the layer kept from an earlier visit; setting SelectedItem raises
            // cboFLP_SelectedIndexChanged, which fills cboConvert again.
            if (RiskOptions.ShapeTable != null)                
            {
                cboFLP.SelectedItem = RiskOptions.FLPLayerName;
            }

            txtFolder.Text = AFProject.OutputFolder + @"rasters\";

            mSpatialRefs = new Dictionary<string, ISpatialReference>();
            Utils.LoadSpatialReferences(cboSpatialRef, mSpatialRefs);            
            if (cboSpatialRef.Items.Count > 0)
            {
                cboSpatialRef.SelectedIndex = 0;
            }

            Utils.LoadRasterLayerNames(cboDisplayLayer);
            if (cboDisplayLayer.Text == "" &&
                mRasterLayer != null)
            {
                cboDisplayLayer.SelectedItem = mRasterLayer;
            }
        }
  
        /// <summary>
        /// When no feature class can be taken from the choice, the selection and field list are
        /// cleared; setting SelectedIndex to -1 raises this handler again, and GetFeatureClass then
        /// leaves ShapeTable null.
        /// </summary>
        private void cboFLP_SelectedIndexChanged(object sender, EventArgs e)
        {
            GetFeatureClass();
            if (RiskOptions.ShapeTable == null)
            {
                cboFLP.SelectedIndex = -1;
                cboConvert.Items.Clear();
            }
            else
            {
                Utils.LoadAttributes(RiskOptions.ShapeTable, cboConvert);
            }
        }

        /// <summary>
        /// A layer that cannot be cast to a feature layer lands in the catch, which clears
        /// ShapeTable and reports that the layer holds no FLP data.
        /// </summary>
        private void GetFeatureClass()
        {
            try
            {
                if (cboFLP.SelectedIndex > -1)
                {
                    var fl = (IFeatureLayer)(Utils.GetLayerByName(cboFLP.Text));
                    RiskOptions.ShapeTable = fl.FeatureClass;
                    RiskOptions.FLPLayerName = cboFLP.Text;
                }
                else
                {
                    RiskOptions.ShapeTable = null;
                }                
            }
            catch
            {
                RiskOptions.ShapeTable = null;
                MessageBox.Show("Selected layer does not contain FLP data");
            }
        }

        /// <summary>
        /// The create button is enabled only while an output field is chosen.
        /// </summary>
        private void cboConvert_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboConvert.SelectedIndex < 0)
            {
                btnCreateRaster.Enabled = false;
            }
            else 
            {
                btnCreateRaster.Enabled = true;
            }
        }

        private void btnBrowseFolder_Click(object sender, EventArgs e)
        {
            Utils.BrowseForFolder("Target Folder", txtFolder.Text, txtFolder);
        }

        private void btnCreateRaster_Click(object sender, EventArgs e)
        {
            if (bValidInputs()) 
            {
                try
                {
                    // Appends the separator before the folder is created or used, writing it back
                    // into the text box so later joins see it too.
                    if (!txtFolder.Text.EndsWith("\\")) txtFolder.Text += "\\";
                    Utils.EnsureFolderExists(txtFolder.Text);
                    String rasName = Utils.GetValidTargetRasterName(txtFolder.Text, cboConvert.Text);
                    // An empty name from GetValidTargetRasterName skips all work, with no message
                    // from this method.
                    if (rasName != "")
                    {
                        ProgressMeter pm = new ProgressMeter(false);
                        pm.Initialize("Create Raster", 4);
                        pm.Message = "Creating Raster: " + rasName;
                        
                        ISpatialReference spatialRef = null;                    
                        // Falls back to UnknownCoordinateSystem when no reference is chosen or the
                        // dictionary holds null for the chosen name.
                        if (cboSpatialRef.Text != "")
                        {
                            spatialRef = mSpatialRefs[cboSpatialRef.Text];                        
                        }
                        if (spatialRef == null)
                        {
                            spatialRef = new UnknownCoordinateSystem();                            
                        }
                       
                        double cellSize = 30;
                        // TryParse writes cellSize on every call, giving 0 when the text does not
                        // parse; bValidInputs runs NonNumericMsg over the same text beforehand.
                        double.TryParse(txtCellSize.Text, out cellSize);
                        AttributeToRasterAgent ra = new AttributeToRasterAgent(cboConvert.Text, cboFLP.Text, spatialRef, cellSize);
                        pm.PerformStep();
                        IRaster aRaster = ra.MakeRaster(rasName, txtFolder.Text);
                        pm.PerformStep();
                        if (aRaster != null)
                        {
                            // The path is the folder text joined straight onto the name, so the
                            // folder text ends with the separator added above.
                            mRasterLayer = Utils.CreateLayerFromRaster(txtFolder.Text + rasName, "Risk Results");
                        }  
                        else
                        {
                            // A null raster clears mRasterLayer, so the options below cannot act
                            // on an older layer.
                            mRasterLayer = null;
                        }
                        Utils.ClearTempFolder();

                        Utils.LoadRasterLayerNames(cboDisplayLayer);
                        // The new raster is selected only when nothing is selected yet, which
                        // leaves an existing choice in place.
                        if (cboDisplayLayer.Text == "" &&
                            mRasterLayer != null)
                        {
                            cboDisplayLayer.SelectedItem = rasName;
                        }                        
                        pm.Close();
                    }
                }
                catch
                {
                    MessageBox.Show("Error creating Raster file\n" + cboConvert.Text, "Error");
                }
            }            
        }       

        /// <summary>
        /// Gathers every message before showing any, so one dialog lists all missing or non-numeric
        /// inputs; an empty total means the inputs pass.
        /// </summary>
        private bool bValidInputs()
        {            
            String errorMessage = Utils.MissingDataMsg(cboFLP.Text, "FLP Layer");            
            errorMessage += Utils.MissingDataMsg(cboConvert.Text, "Output Field");
            errorMessage += Utils.NonNumericMsg(txtCellSize.Text, "Cell Size");
            errorMessage += Utils.MissingDataMsg(txtFolder.Text, "Target Folder");            
            if (errorMessage == "")
            {                
                return true;
            }
            else
            {                
                MessageBox.Show("Unable to create raster layer:\n" + errorMessage);                
                return false;
            }
        }

        private void cboDisplayLayer_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboDisplayLayer.Text != "")
            {
                mRasterLayer = (IRasterLayer)Utils.GetLayerByName(cboDisplayLayer.Text);
                // Both radios are unchecked before the break text is cleared: their handlers act
                // only when checked, so neither unchecking nor the TextChanged from clearing the
                // text redraws the layer.
                optRamp.Checked = false;
                optThreshold.Checked = false;
                txtBreak.Text = "";
                // A name that finds no raster layer disables every display option, so nothing can
                // render a null layer.
                if (mRasterLayer == null)
                {
                    optRamp.Enabled = false;
                    optThreshold.Enabled = false;
                    txtBreak.Enabled = false;
                }
                else
                {
                    optRamp.Enabled = true;
                    optThreshold.Enabled = true;
                }
            }
        }

        private void optRamp_CheckedChanged(object sender, EventArgs e)
        {
            // Acts only on becoming checked, so the CheckedChanged raised when the radio clears
            // does not redraw.
            if (mRasterLayer != null && optRamp.Checked)
            {
                RenderLayer(mRasterLayer);                
                txtBreak.Enabled = false;
            }
        }

        private void optThreshold_CheckedChanged(object sender, EventArgs e)
        {
            if (mRasterLayer != null && optThreshold.Checked)
            {
                HighlightRisk();
                txtBreak.Enabled = true;
            }
        }

        /// <summary>
        /// The raster is attached and Update called before the ramp is set, then Update runs again
        /// so the stretch uses band 0 with a 255-step ramp from pure green for low values to pure
        /// red for high ones; the view and table of contents are refreshed afterwards.
        /// </summary>
        private void RenderLayer(IRasterLayer lyr)
        {
            IRaster raster = lyr.Raster;
            IRasterStretchColorRampRenderer stretchRenderer = new RasterStretchColorRampRenderer();
            IRasterRenderer rasterRenderer = (IRasterRenderer)(stretchRenderer);
            rasterRenderer.Raster = raster;
            rasterRenderer.Update();

            IColor lowerRiskColor = GetRGBColor(0, 255, 0);
            IColor higherRiskColor = GetRGBColor(255, 0, 0);
            var algorithmicColorRamp = new AlgorithmicColorRamp();
            algorithmicColorRamp.Size = 255;
            algorithmicColorRamp.FromColor = lowerRiskColor;
            algorithmicColorRamp.ToColor = higherRiskColor;
            bool ok;
            algorithmicColorRamp.CreateRamp(out ok);

            stretchRenderer.BandIndex = 0;
            stretchRenderer.ColorRamp = algorithmicColorRamp;
            rasterRenderer.Update();
            lyr.Renderer = (IRasterRenderer)stretchRenderer;

            ArcMap.Document.ActiveView.Refresh();
            ArcMap.Document.UpdateContents();
        }

        private void txtBreak_TextChanged(object sender, EventArgs e)
        {
            if (optThreshold.Checked)
            {
                float burnBreak;
                if (float.TryParse(txtBreak.Text, out burnBreak))
                {
                    // A negative break is replaced by 0 and the box reset to "0.00"; this raises
                    // TextChanged again, and as "0.00" parses to 0 that second pass does not reset
                    // the text again.
                    if (burnBreak < 0)
                    {
                        burnBreak = 0;
                        txtBreak.Text = "0.00";
                    }
                }
                else
                {
                    burnBreak = 0;
                }                
                // Each edit rebuilds the whole renderer, reading txtBreak.Text itself inside
                // HighlightRisk.
                HighlightRisk();
            }
        }

        /// <summary>
        /// Builds a fresh renderer each call and replaces mClassRenderer; mRasterLayer must be set,
        /// and any failure, a null layer included, is shown in a message box and not thrown.
        /// </summary>
        private void HighlightRisk()
        {
            try
            {
                mClassRenderer = new RasterClassifyColorRampRenderer();
                IRasterRenderer rasterRenderer = (IRasterRenderer)mClassRenderer;
                // Two classes: class 0 (green, "Low") is bounded by the typed break and class 1
                // (red, "High") holds every value above it. Text that does not parse gives a break
                // of 0.
                mClassRenderer.ClassCount = 2;
                rasterRenderer.Update();

                ISimpleFillSymbol fill = new SimpleFillSymbol();
                fill.Color = GetRGBColor(0, 245, 0);
                mClassRenderer.set_Symbol(0, (ISymbol)fill);
                double brk;
                if (double.TryParse(txtBreak.Text, out brk))
                {
                    mClassRenderer.set_Break(0, brk);
                }
                else
                {
                    mClassRenderer.set_Break(0, 0);
                }
                mClassRenderer.set_Label(0, "Low");

                fill.Color = GetRGBColor(245, 0, 0);
                mClassRenderer.set_Symbol(1, (ISymbol)fill);
                mClassRenderer.set_Break(1, double.MaxValue);
                mClassRenderer.set_Label(1, "High");

                // The raster is attached only after breaks and symbols are set; the second Update
                // makes the renderer take up that raster before it is given to the layer.
                rasterRenderer.Raster = mRasterLayer.Raster;
                rasterRenderer.Update();
                mRasterLayer.Renderer = (IRasterRenderer)mClassRenderer;
                ArcMap.Document.ActiveView.Refresh();
                ArcMap.Document.UpdateContents();
            }            
            catch (Exception ex)
            {
                MessageBox.Show("Error rendering raster:\n" + ex.Message);
            }
        }

        /// <summary>
        /// Moves only the low class's upper break on the renderer kept by HighlightRisk, so that
        /// method must have run first.
        /// </summary>
        private void UpdateBreak(double brk)
        {
            mClassRenderer.set_Break(0, brk);

            IRasterRenderer rasterRenderer = (IRasterRenderer)mClassRenderer;
            rasterRenderer.Update();
            ArcMap.Document.ActiveView.Refresh();
            ArcMap.Document.UpdateContents();
        }

        /// <summary>
        /// Builds an RGB color from three channel values with Windows dithering turned on.
        /// </summary>
        private IRgbColor GetRGBColor(int yourRed, int yourGreen, int yourBlue)
        {
            IRgbColor color = new RgbColor(); // constructor accepts no args
            color.Red = yourRed;     // 0 to 255
            color.Green = yourGreen; // 0 to 255
            color.Blue = yourBlue;   // 0 to 255
            color.UseWindowsDithering = true;
            return color;
        }

        /// <summary>
        /// Returns the field at idx as a double, with 0 for a negative index or text that does not
        /// parse; for example a stored "12.5" gives 12.5 and "n/a" gives 0.
        /// </summary>
        private double GetFeatureValue(int idx, IFeature pFeature)
        {            
            if (idx > -1)
            {
                double val;
                String attrString = pFeature.get_Value(idx).ToString();
                if (double.TryParse(attrString, out val))
                {
                    return val;
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                return 0;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Makes three classes from the dataset's default raster, colors them from a three-step
        /// algorithmic ramp and labels them "0", "1" and "2"; any exception gives null.
        /// </summary>
        public IRasterRenderer ClassifyRenderer(IRasterDataset rasterDataset)
        {
            try
            {
                IRasterClassifyColorRampRenderer classRenderer = new RasterClassifyColorRampRenderer();
                IRasterRenderer rasterRenderer = (IRasterRenderer)classRenderer;

                IRaster raster = rasterDataset.CreateDefaultRaster();
                rasterRenderer.Raster = raster;
                classRenderer.ClassCount = 3;
                rasterRenderer.Update();
                IAlgorithmicColorRamp ramp = new AlgorithmicColorRamp();
                ramp.Size = 3;
                bool ok;
                ramp.CreateRamp(out ok);
                IFillSymbol fill = new SimpleFillSymbol();
                for (int i = 0; i < classRenderer.ClassCount; i++)
                {
                    fill.Color = ramp.get_Color(i);
                    classRenderer.set_Symbol(i, (ISymbol)fill);
                    classRenderer.set_Label(i, System.Convert.ToString(i));
                }
                return rasterRenderer;
            }
            catch (System.Exception)
            {
                return null;
            }
        }  
    }
}
