/*
 * Collects the inputs for building an LCP from elevation, slope and aspect rasters plus a polygon
 * layer whose attribute fields supply fuel model and canopy values. SetupForm fills the combo
 * boxes between UIMode.StartDisplayMode and EndDisplayMode, so handlers that test UIMode.bUserMode
 * do not write back into AFProject or LCPOptions while the form is being filled. Later user
 * selections update those shared settings. Choosing a polygon layer stores its feature class in
 * LCPOptions.ShapeTable, which the attribute handlers then query for field indices. The validation
 * methods return a newline-terminated message that is empty when all checks pass, and
 * CreateFidRaster rasterizes the polygon layer at the elevation cell size.
 */
using System;
using System.Windows.Forms;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.DataSourcesRaster;
using ESRI.ArcGIS.Framework;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.Geoprocessor;
using ESRI.ArcGIS.Geoprocessing;
using ESRI.ArcGIS.AnalysisTools;
using ESRI.ArcGIS.DataManagementTools;

namespace ArcFuels
{
    internal partial class BuildLCP_ShapefileForm : UserControl
    {
        internal BuildLCP_ShapefileForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lists are loaded before defaults are selected, because a saved name can only be selected
        /// once it is an item in the list.
        /// </summary>
        internal void SetupForm()
        {
            UIMode.StartDisplayMode();

            SetupLayers();
            SelectDefaultLayers();
            SetupUnits();
            SetupShapefile();

            UIMode.EndDisplayMode();
        }

        private void SetupLayers()
        {
            Utils.LoadRasterLayerNames(cboElevation);
            Utils.LoadRasterLayerNames(cboSlope);
            Utils.LoadRasterLayerNames(cboAspect);
            Utils.LoadFeatureLayerNames(cboShapefile);
        }

        private void SelectDefaultLayers()
        {
            cboElevation.SelectedItem = AFProject.ElevationLayer;
            cboSlope.SelectedItem = AFProject.SlopeLayer;
            cboAspect.SelectedItem = AFProject.AspectLayer;
        }

        private void SetupUnits()
        {
            // Distance
            LCPUnits.SetupDistanceUnits(cboDistanceUnits);

            // Elevation
            LCPUnits.SetupElevationUnits(cboElevationUnits);

            // Slope
            LCPUnits.SetupSlopeUnits(cboSlopeUnits);

            // Aspect
            LCPUnits.SetupAspectUnits(cboAspectUnits);

            // Canopy Cover
            LCPUnits.SetupCCUnits(cboCCUnits);
            // The saved index is restored here, and the guarded units handler ignores this change
            // because display mode is active.
            cboCCUnits.SelectedIndex = LCPOptions.CCUnitsIndex;

            // Canopy Height
            LCPUnits.SetupCHUnits(cboCHUnits);
            cboCHUnits.SelectedIndex = LCPOptions.CHUnitsIndex;

            // Canopy Base Height
            LCPUnits.SetupCBHUnits(cboCBHUnits);
            cboCBHUnits.SelectedIndex = LCPOptions.CBHUnitsIndex;

            // Canopy Bulk Density
            LCPUnits.SetupCBDUnits(cboCBDUnits);
            cboCBDUnits.SelectedIndex = LCPOptions.CBDUnitsIndex;
        }

        private void SetupShapefile()
        {
            // Selecting the layer fires the unguarded cboShapefile_SelectedIndexChanged, which
            // loads ShapeTable and fills the attribute lists. That must happen before the saved
            // attribute names below can be matched as items.
            if (LCPOptions.ShapefileLayer != "")
            {
                cboShapefile.SelectedItem = LCPOptions.ShapefileLayer;
                // During display mode the attribute handlers store the name but skip the
                // field-index lookup, so FMIndex and the other indices keep their stored values.
                cboFM.SelectedItem = LCPOptions.FMAttribute;
                cboCC.SelectedItem = LCPOptions.CCAttribute;
                cboCH.SelectedItem = LCPOptions.CHAttribute;
                cboCBH.SelectedItem = LCPOptions.CBHAttribute;
                cboCBD.SelectedItem = LCPOptions.CBDAttribute;
            }
        }

        /// <summary>
        /// Only user changes are copied to AFProject; the default selection made in
        /// SelectDefaultLayers is not written back.
        /// </summary>
        private void cboElevation_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (UIMode.bUserMode)
            {
                AFProject.ElevationLayer = cboElevation.Text;
            }
        }

        private void cboSlope_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (UIMode.bUserMode)
            {
                AFProject.SlopeLayer = cboSlope.Text;
            }
        }

        private void cboAspect_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (UIMode.bUserMode)
            {
                AFProject.AspectLayer = cboAspect.Text;
            }
        }

        private void cboShapefile_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Unlike the other handlers this one is not gated on user mode, so it also runs when
            // SetupShapefile restores the saved layer.
            LCPOptions.ShapefileLayer = cboShapefile.Text;
            GetFeatureClass();
            if (LCPOptions.ShapeTable != null)
            {
                // Shapefiles expose FID and geodatabase classes expose OBJECTID. If neither field
                // exists, IDIndex stays at -1 from FindField.
                LCPOptions.IDIndex = LCPOptions.ShapeTable.FindField("FID");
                if (LCPOptions.IDIndex == -1) LCPOptions.IDIndex = LCPOptions.ShapeTable.FindField("OBJECTID"); 
                Utils.LoadAttributes(LCPOptions.ShapeTable, cboFM);
                Utils.LoadAttributes(LCPOptions.ShapeTable, cboCC);
                Utils.LoadAttributes(LCPOptions.ShapeTable, cboCH);
                Utils.LoadAttributes(LCPOptions.ShapeTable, cboCBH);
                Utils.LoadAttributes(LCPOptions.ShapeTable, cboCBD);
            }
            else
            {
                // When the current index was not already -1, this reset re-enters the handler
                // once. That pass sets ShapefileLayer to the empty text and ShapeTable to null,
                // and it stops because the index is already -1.
                cboShapefile.SelectedIndex = -1;
                cboFM.Items.Clear();
                cboCC.Items.Clear();
                cboCH.Items.Clear();
                cboCBH.Items.Clear();
                cboCBD.Items.Clear();
            }
        }

        /// <summary>
        /// Any exception, such as a layer that cannot be cast to IFeatureLayer, leaves ShapeTable
        /// null and shows a message. The caller then clears the attribute lists.
        /// </summary>
        private void GetFeatureClass()
        {
            try
            {
                if (cboShapefile.SelectedIndex > -1)
                {
                    IFeatureLayer featureLayer = (IFeatureLayer)Utils.GetLayerByName(cboShapefile.Text);
                    LCPOptions.ShapeTable = featureLayer.FeatureClass;
                }
                else
                {
                    LCPOptions.ShapeTable = null;
                }
            }
            catch
            {
                LCPOptions.ShapeTable = null;
                MessageBox.Show("Selected layer is not valid shapefile");
            }
        }

        /// <summary>
        /// The attribute name is always stored, but FindField runs only for a real user selection,
        /// when ShapeTable is loaded. It yields -1 if the field is absent.
        /// </summary>
        private void cboFM_SelectedIndexChanged(object sender, EventArgs e)
        {
            LCPOptions.FMAttribute = cboFM.Text;
            if (UIMode.bUserMode && cboFM.SelectedIndex > -1)
            {
                LCPOptions.FMIndex = LCPOptions.ShapeTable.FindField(cboFM.Text);
            }
        }

        private void cboCC_SelectedIndexChanged(object sender, EventArgs e)
        {
            LCPOptions.CCAttribute = cboCC.Text;
            if (UIMode.bUserMode && cboCC.SelectedIndex > -1)
            {
                LCPOptions.CCIndex = LCPOptions.ShapeTable.FindField(cboCC.Text);
            }
        }

        private void cboCH_SelectedIndexChanged(object sender, EventArgs e)
        {
            LCPOptions.CHAttribute = cboCH.Text;
            if (UIMode.bUserMode && cboCH.SelectedIndex > -1)
            {
                LCPOptions.CHIndex = LCPOptions.ShapeTable.FindField(cboCH.Text);
            }
        }

        private void cboCBH_SelectedIndexChanged(object sender, EventArgs e)
        {
            LCPOptions.CBHAttribute = cboCBH.Text;
            if (UIMode.bUserMode && cboCBH.SelectedIndex > -1)
            {
                LCPOptions.CBHIndex = LCPOptions.ShapeTable.FindField(cboCBH.Text);
            }
        }

        private void cboCBD_SelectedIndexChanged(object sender, EventArgs e)
        {
            LCPOptions.CBDAttribute = cboCBD.Text;
            if (UIMode.bUserMode && cboCBD.SelectedIndex > -1)
            {
                LCPOptions.CBDIndex = LCPOptions.ShapeTable.FindField(cboCBD.Text);
            }
        }

        /// <summary>
        /// The units handlers store only the list index, so the meaning of each index depends on
        /// the order LCPUnits uses to fill the list.
        /// </summary>
        private void cboDistanceUnits_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (UIMode.bUserMode)
            {
                AFProject.DistanceUnitsIndex = cboDistanceUnits.SelectedIndex;
            }
        }

        private void cboElevationUnits_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (UIMode.bUserMode)
            {
                AFProject.ElevationUnitsIndex = cboElevationUnits.SelectedIndex;
            }
        }

        private void cboSlopeUnits_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (UIMode.bUserMode)
            {
                AFProject.SlopeUnitsIndex = cboSlopeUnits.SelectedIndex;
            }
        }

        private void cboAspectUnits_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (UIMode.bUserMode)
            {
                AFProject.AspectUnitsIndex = cboAspectUnits.SelectedIndex;
            }
        }

        private void cboCCUnits_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (UIMode.bUserMode)
            {
                LCPOptions.CCUnitsIndex = cboCCUnits.SelectedIndex;
            }
        }

        private void cboCHUnits_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (UIMode.bUserMode)
            {
                LCPOptions.CHUnitsIndex = cboCHUnits.SelectedIndex;
            }
        }

        private void cboCBHUnits_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (UIMode.bUserMode)
            {
                LCPOptions.CBHUnitsIndex = cboCBHUnits.SelectedIndex;
            }
        }

        private void cboCBDUnits_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (UIMode.bUserMode)
            {
                LCPOptions.CBDUnitsIndex = cboCBDUnits.SelectedIndex;
            }
        }

        /// <summary>
        /// Returns null after showing a message if any step throws, so callers must check the
        /// result before using it.
        /// </summary>
        internal IRaster CreateFidRaster()
        {
            try
            {
                // Get spatial reference of Elevation raster
                ISpatialReference spatialRef = null;
                spatialRef = Utils.GetSpatialReference(ElevationRaster);
                // When elevation has no spatial reference, an unknown coordinate system is
                // assigned so that later raster calculations still receive a reference.
                if (spatialRef == null) spatialRef = new UnknownCoordinateSystemClass();

                // Get cell size of Elevation raster layer
                IRasterBandCollection rasterBands = (IRasterBandCollection)ElevationRaster;
                IRasterProps rasterProps = (IRasterProps)(rasterBands.Item(0));
                // Uses the X component of the first band's mean cell size. For example, 30 by 30
                // cells give a 30-unit cell, so the stand raster lines up cell-for-cell with
                // elevation.
                double cellSize = rasterProps.MeanCellSize().X;

                // Get stand Id raster dataset
                IRasterDataset rasterDataset = Utils.ConvertFeatureLayerToRaster(cboShapefile.Text, Utils.TempFolder, Utils.NewFidRasterName, cellSize);
                Utils.SetSpatialReference(rasterDataset, spatialRef);  // critical for future raster calculations

                // Return stand Id raster
                return rasterDataset.CreateDefaultRaster();
            }
            catch
            {
                MessageBox.Show("Error creating Stand ID raster file\n", "Error");
                return null;
            }
        }

        /// <summary>
        /// Each access looks the raster up again by the name saved in AFProject, not by the current
        /// combo text. Validation therefore calls the lookup several times per check.
        /// </summary>
        internal IRaster ElevationRaster
        {
            get { return Utils.GetRasterByName(AFProject.ElevationLayer); }
        }

        internal IRaster SlopeRaster
        {
            get { return Utils.GetRasterByName(AFProject.SlopeLayer); }
        }

        internal IRaster AspectRaster
        {
            get { return Utils.GetRasterByName(AFProject.AspectLayer); }
        }

        /// <summary>
        /// Adds the elevation, slope and aspect name checks to the shared checks. All messages are
        /// concatenated, so several problems can be reported at once.
        /// </summary>
        internal string InvalidLCPInputsMsg()
        {
            string msg = Utils.MissingDataMsg(cboElevation.Text, "Elevation") +
                         Utils.MissingDataMsg(cboSlope.Text, "Slope") +
                         Utils.MissingDataMsg(cboAspect.Text, "Aspect");
            msg += InvalidSharedInputsMsg();
            return msg;
        }

        internal string InvalidSharedInputsMsg()
        {
            string msg = Utils.MissingDataMsg(cboShapefile.Text, "Shapefile") +
                         Utils.MissingDataMsg(cboFM.Text, "Fuel Model") +
                         Utils.MissingDataMsg(cboCC.Text, "Canopy Cover") +
                         Utils.MissingDataMsg(cboCH.Text, "Canopy Height") +
                         Utils.MissingDataMsg(cboCBH.Text, "Canopy Base Height")+
                         Utils.MissingDataMsg(cboCBD.Text, "Canopy Bulk Density");
            // Raster validity is checked only when every name is present.
            if (msg == "")
            {
                msg += InvalidRastersMsg();
            }
            // Spatial references are compared only after InvalidRastersMsg has confirmed that all
            // three rasters resolve, so DifferentSpatialReferencesMsg never receives a null
            // raster.
            if (msg == "")
            {
                msg += DifferentSpatialReferencesMsg();
            }
            return msg;
        }

        private string InvalidRastersMsg()
        {
            string msg = "";
            if (ElevationRaster == null) msg += "Elevation is not a valid Raster\n";
            if (SlopeRaster == null) msg += "Slope is not a valid Raster\n";
            if (AspectRaster == null) msg += "Aspect is not a valid Raster\n";
            return msg;
        }

        /// <summary>
        /// Elevation is the baseline. Slope and aspect are each compared with its reference, and
        /// one mismatch gives a single message.
        /// </summary>
        private string DifferentSpatialReferencesMsg()
        {
            ISpatialReference spatialRef = Utils.GetSpatialReference(ElevationRaster);
            if (Utils.SpatialReferencesMismatch(spatialRef, SlopeRaster) || 
                Utils.SpatialReferencesMismatch(spatialRef, AspectRaster))
            {
                return "Spatial References do not match\n";
            }
            return "";
        }
    }
}
