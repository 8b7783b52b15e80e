/*
 * Links a landscape-input panel to project settings: it fills drop-downs with map layers, FVS
 * output tables, fields, years and scenarios, restores saved choices, and writes each user choice
 * back to AFProject or LCPOptions. SetupForm has to run before the panel is used; it loads layers
 * and units and sets the output database path last, and that path's TextChanged event loads the
 * tables, which in turn loads fields, years and scenarios. Most handlers save only while
 * UIMode.bUserMode is true, and the loading code runs between StartDisplayMode and EndDisplayMode
 * so that selections made by code are not saved as user edits. The two validation methods return a
 * concatenated message that is empty when inputs are complete, and CreateStandRaster turns the
 * stand shapefile into a raster at the elevation cell size.
 */
using System;
using System.Windows.Forms;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.DataSourcesRaster;

namespace ArcFuels
{
    internal partial class BuildLCP_FVSForm : UserControl
    {
        internal BuildLCP_FVSForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills and restores the whole panel from saved settings; call it before showing the
        /// panel, and again whenever the map layers or settings may have changed.
        /// </summary>
        internal void SetupForm()
        {
            // Handlers that check UIMode.bUserMode skip saving from here until EndDisplayMode, so
            // restoring saved selections does not write them back or overwrite them with partial
            // values.
            UIMode.StartDisplayMode();
            // Layer lists are filled before SelectDefaultLayers, because a saved name can only be
            // selected once it is present in the list.
            LoadLayers();
            SelectDefaultLayers();

            //set raster/StandShapefile
            if (LCPOptions.StandIDSource == "")
            {
                // With no saved choice, the source is inferred from the project: a saved stand
                // raster wins, then a saved shapefile, and raster is the fallback, which matches
                // the designer's default checked radio button.
                if (AFProject.StandIDRaster != "")
                {
                    LCPOptions.StandIDSource = "raster";
                }
                else if (AFProject.StandShapefile != "")
                {
                    // Checking this radio also raises optStandShapefile_CheckedChanged, which sets
                    // the same value without a bUserMode check; the next line only makes the
                    // result explicit.
                    this.optStandShapefile.Checked = true;
                    LCPOptions.StandIDSource = "shapefile";
                }
                else
                {
                    LCPOptions.StandIDSource = "raster";
                }
            }
            else if (LCPOptions.StandIDSource == "shapefile")
            {
                // Only the shapefile case needs handling, because the raster radio button is
                // already checked by default.
                this.optStandShapefile.Checked = true;
            }

            SetupUnits();
            // UseFMRaster is stored as text and compared with "True", the value that bool.ToString
            // produces in chkUseFMRaster_CheckedChanged.
            if (AFProject.UseFMRaster == "True")
            {
                chkUseFMRaster.Checked = true;
            }

            // This is set last on purpose: if the text changes, txtFVSOutputDB_TextChanged loads
            // the tables, and selecting the saved table then loads fields, years and scenarios,
            // all of which depend on the controls above.
            this.txtFVSOutputDB.Text = LCPOptions.FVSOutputDB;
            UIMode.EndDisplayMode();
        }

        private void LoadLayers()
        {
            Utils.LoadRasterLayerNames(cboElevation);
            Utils.LoadRasterLayerNames(cboSlope);
            Utils.LoadRasterLayerNames(cboAspect);
            Utils.LoadRasterLayerNames(cboStandIDRaster);
            Utils.LoadRasterLayerNames(this.cboFMRaster);
            Utils.LoadFeatureLayerNames(this.cboStandShapefile);
        }

        /// <summary>
        /// A saved name that is not in a box's item list leaves that box's selection as it was, so
        /// a missing layer shows up as an empty choice.
        /// </summary>
        private void SelectDefaultLayers()
        {
            cboElevation.SelectedItem = AFProject.ElevationLayer;
            cboSlope.SelectedItem = AFProject.SlopeLayer;
            cboAspect.SelectedItem = AFProject.AspectLayer;
            cboStandIDRaster.SelectedItem = AFProject.StandIDRaster;
            cboFMRaster.SelectedItem = AFProject.FMRaster;
            this.cboStandShapefile.SelectedItem = AFProject.StandShapefile;
        }

        /// <summary>
        /// Only the four canopy unit boxes are set here from AFProject's FVS-specific indexes; the
        /// terrain unit boxes are left as the LCPUnits setup calls arrange them.
        /// </summary>
        private void SetupUnits()
        {
            LCPUnits.SetupDistanceUnits(cboDistanceUnits);
            LCPUnits.SetupElevationUnits(cboElevationUnits);
            LCPUnits.SetupSlopeUnits(cboSlopeUnits);
            LCPUnits.SetupAspectUnits(cboAspectUnits);
            LCPUnits.SetupCCUnits(cboCCUnits);
            // This runs in display mode, so cboCCUnits_SelectedIndexChanged does not write the
            // index back; the same holds for the next three.
            cboCCUnits.SelectedIndex = AFProject.CCUnitsFVSIndex;
            LCPUnits.SetupCHUnits(cboCHUnits);
            cboCHUnits.SelectedIndex = AFProject.CHUnitsFVSIndex;
            LCPUnits.SetupCBHUnits(cboCBHUnits);
            cboCBHUnits.SelectedIndex = AFProject.CBHUnitsFVSIndex;
            LCPUnits.SetupCBDUnits(cboCBDUnits);
            cboCBDUnits.SelectedIndex = AFProject.CBDUnitsFVSIndex;
        }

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

        /// <summary>
        /// Not guarded by bUserMode, so changes made by code during SetupForm still update
        /// StandIDSource; the unchecked side of a radio pair does nothing.
        /// </summary>
        private void optStandIDRaster_CheckedChanged(object sender, EventArgs e)
        {
            if (this.optStandIDRaster.Checked)
            {
                LCPOptions.StandIDSource = "raster";
            }
        }

        private void optStandShapefile_CheckedChanged(object sender, EventArgs e)
        {
            if (this.optStandShapefile.Checked)
            {
                LCPOptions.StandIDSource = "shapefile";
            }
        }

        /// <summary>
        /// Choosing a stand raster also switches the source to raster, but not when the selection
        /// is cleared (index -1).
        /// </summary>
        private void cboStandIDRaster_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (UIMode.bUserMode)
            {
                AFProject.StandIDRaster = cboStandIDRaster.Text;
                if (cboStandIDRaster.SelectedIndex > -1)
                {
                    this.optStandIDRaster.Checked = true;
                }
            }
        }

        /// <summary>
        /// Attributes reload even in display mode, so the attribute list matches the selected
        /// shapefile during setup as well; only saving the shapefile name and switching the source
        /// radio need user mode.
        /// </summary>
        private void cboStandShapefile_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cboStandShapefile.SelectedIndex > -1)
            {
                // Looks up the map layer by its displayed name and keeps its feature class in
                // LCPOptions.ShapeTable, which is the table the attribute list is read from.
                IFeatureLayer pFeatLayer = Utils.GetLayerByName(this.cboStandShapefile.Text) as IFeatureLayer;
                LCPOptions.ShapeTable = pFeatLayer.FeatureClass;
                Utils.LoadAttributes(LCPOptions.ShapeTable, this.cboStandIDAttribute);
                // Restores the saved attribute after the list is refilled; in user mode this
                // selection fires cboStandIDAttribute_SelectedIndexChanged and saves it again.
                this.cboStandIDAttribute.SelectedItem = AFProject.StandIDAttribute;
                if (UIMode.bUserMode)
                {
                    AFProject.StandShapefile = this.cboStandShapefile.Text;
                    this.optStandShapefile.Checked = true;
                }
            }
        }

        /// <summary>
        /// Picking an attribute implies the shapefile source, so the shapefile radio is checked as
        /// well.
        /// </summary>
        private void cboStandIDAttribute_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (UIMode.bUserMode)
            {
                AFProject.StandIDAttribute = this.cboStandIDAttribute.Text;
                this.optStandShapefile.Checked = true;
            }
        }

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
                AFProject.CCUnitsFVSIndex = cboCCUnits.SelectedIndex;
            }
        }

        private void cboCHUnits_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (UIMode.bUserMode)
            {
                AFProject.CHUnitsFVSIndex = cboCHUnits.SelectedIndex;
            }
        }

        private void cboCBHUnits_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (UIMode.bUserMode)
            {
                AFProject.CBHUnitsFVSIndex = cboCBHUnits.SelectedIndex;
            }
        }

        private void cboCBDUnits_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (UIMode.bUserMode)
            {
                AFProject.CBDUnitsFVSIndex = cboCBDUnits.SelectedIndex;
            }
        }

        /// <summary>
        /// Opens a file dialog filtered to .mdb files, starting in the project output folder; the
        /// text box is handed over as the target for the chosen path.
        /// </summary>
        private void btnBrowseFVSDB_Click(object sender, EventArgs e)
        {
            Utils.BrowseForFile("FVS Output Database", "FVS output database (*.mdb)|*.mdb", AFProject.OutputFolder, this.txtFVSOutputDB);
        }

        /// <summary>
        /// The tables reload on every text change, in user mode or not, so typing a partial path
        /// simply clears the table list until the path names a valid file.
        /// </summary>
        private void txtFVSOutputDB_TextChanged(object sender, EventArgs e)
        {
            if (UIMode.bUserMode)
            {
                LCPOptions.FVSOutputDB = txtFVSOutputDB.Text;
            }
            UIMode.StartDisplayMode();
            GetOutputTables();
            UIMode.EndDisplayMode();
        }

        private void txtFVSOutputDB_DoubleClick(object sender, EventArgs e)
        {
            // Opens the path stored in LCPOptions with the configured Access program, so in
            // display mode it can differ from the text box contents.
            Utils.OpenIfFound(AFProject.AccessPath, LCPOptions.FVSOutputDB);
        }

        /// <summary>
        /// Utils.InvalidFileMsg returning an empty string is taken to mean the path is usable.
        /// </summary>
        private void GetOutputTables()
        {
            if (string.IsNullOrEmpty(Utils.InvalidFileMsg(this.txtFVSOutputDB.Text, "")))
            {
                DataServer pDataServer = new DataServer();
                pDataServer.LoadTables(txtFVSOutputDB.Text, cboFVSTable);
                // Restores the saved table; a change in selection then raises
                // cboFVSTable_SelectedIndexChanged, which loads years, scenarios and fields.
                cboFVSTable.SelectedItem = AFProject.FVSOutputTable;
            }
            else
            {
                cboFVSTable.Items.Clear();
            }
        }

        /// <summary>
        /// Reloading years, scenarios and fields runs in display mode so that the saved field
        /// choices are restored rather than overwritten.
        /// </summary>
        private void cboFVSTable_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (UIMode.bUserMode)
            {
                AFProject.FVSOutputTable = cboFVSTable.Text;
            }
            UIMode.StartDisplayMode();
            LoadYearsAndScenarios();
            GetComputeFields();
            UIMode.EndDisplayMode();
        }

        /// <summary>
        /// Re-checks the file, because this also runs while the table list is being cleared for an
        /// invalid path.
        /// </summary>
        private void LoadYearsAndScenarios()
        {
            if (string.IsNullOrEmpty(Utils.InvalidFileMsg(this.txtFVSOutputDB.Text, "")))
            {
                LoadYears();
                LoadScenarios();
            }
        }

        /// <summary>
        /// Fills cboYear with the distinct values of the table's Year column. The box and its label
        /// are hidden when there are none, and InvalidSharedInputsMsg then stops requiring a year.
        /// </summary>
        private void LoadYears()
        {
            Utils.LoadUniqueValues(txtFVSOutputDB.Text, cboFVSTable.Text, "Year", cboYear);
            if (cboYear.Items.Count > 0)
            {
                lblYear.Visible = true;
                cboYear.Visible = true;
                if (cboYear.Items.Count == 1)
                {
                    // With a single year there is nothing to choose, so it is selected
                    // automatically. For example, if a table holds only 2010,
                    // cboYear_SelectedIndexChanged sets LCPOptions.Year to "2010", even in display
                    // mode.
                    cboYear.SelectedIndex = 0;
                }
                else if (LCPOptions.Year != "")
                {
                    cboYear.SelectedItem = LCPOptions.Year;
                }
            }
            else
            {
                lblYear.Visible = false;
                cboYear.Visible = false;
            }
        }

        /// <summary>
        /// Same pattern as LoadYears, applied to the SCENARIO column.
        /// </summary>
        private void LoadScenarios()
        {
            Utils.LoadUniqueValues(txtFVSOutputDB.Text, cboFVSTable.Text, "SCENARIO", cboScenario);
            if (cboScenario.Items.Count > 0)
            {
                lblScenario.Visible = true;
                cboScenario.Visible = true;
                if (cboScenario.Items.Count == 1)
                {
                    cboScenario.SelectedIndex = 0;
                }
                else if (LCPOptions.Scenario != "")
                {
                    cboScenario.SelectedItem = LCPOptions.Scenario;
                }
            }
            else
            {
                lblScenario.Visible = false;
                cboScenario.Visible = false;
            }
        }

        private void GetComputeFields()
        {
            if (string.IsNullOrEmpty(Utils.InvalidFileMsg(this.txtFVSOutputDB.Text, "")))
            {
                DataServer pDataServer = new DataServer();
                // The six field boxes are all filled from the same table's fields, so any column
                // can be mapped to any role.
                pDataServer.LoadFields(cboFVSTable.Text, txtFVSOutputDB.Text, cboStandIDField);
                pDataServer.LoadFields(cboFVSTable.Text, txtFVSOutputDB.Text, cboFM);
                pDataServer.LoadFields(cboFVSTable.Text, txtFVSOutputDB.Text, cboCC);
                pDataServer.LoadFields(cboFVSTable.Text, txtFVSOutputDB.Text, cboCH);
                pDataServer.LoadFields(cboFVSTable.Text, txtFVSOutputDB.Text, cboCBH);
                pDataServer.LoadFields(cboFVSTable.Text, txtFVSOutputDB.Text, cboCBD);
                SelectDefaultFieldNames();
            }
            else
            {
                cboStandIDField.Items.Clear();
                cboFM.Items.Clear();
                cboCC.Items.Clear();
                cboCH.Items.Clear();
                cboCBH.Items.Clear();
                cboCBD.Items.Clear();
            }
        }

        private void SelectDefaultFieldNames()
        {
            cboStandIDField.SelectedItem = AFProject.LCPStandIDField;
            cboFM.SelectedItem = AFProject.FMField;
            cboCC.SelectedItem = AFProject.CCField;
            cboCH.SelectedItem = AFProject.CHField;
            cboCBH.SelectedItem = AFProject.CBHField;
            cboCBD.SelectedItem = AFProject.CBDField;
        }

        private void cboStandIDField_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (UIMode.bUserMode)
            {
                AFProject.LCPStandIDField = cboStandIDField.Text;
            }
        }

        /// <summary>
        /// Not guarded by bUserMode, so the year picked automatically in LoadYears is stored as
        /// well; the same applies to the scenario handler below.
        /// </summary>
        private void cboYear_SelectedIndexChanged(object sender, EventArgs e)
        {
            LCPOptions.Year = cboYear.Text;
        }

        private void cboScenario_SelectedIndexChanged(object sender, EventArgs e)
        {
            LCPOptions.Scenario = cboScenario.Text;
        }

        /// <summary>
        /// Switching the mode also saves whatever the now-active control currently shows, because
        /// the handlers for cboFM and cboFMRaster save only while their own mode is active.
        /// </summary>
        private void chkUseFMRaster_CheckedChanged(object sender, EventArgs e)
        {
            if (UIMode.bUserMode)
            {
                // Saves "True" or "False", the exact text SetupForm compares against.
                AFProject.UseFMRaster = this.chkUseFMRaster.Checked.ToString();
                if (this.chkUseFMRaster.Checked)
                {
                    AFProject.FMRaster = this.cboFMRaster.Text;
                }
                else
                {
                    AFProject.FMField = this.cboFM.Text;
                }
            }
        }

        private void cboFM_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A fuel model field is saved only while the raster option is off, so browsing fields
            // in raster mode does not change AFProject.FMField.
            if ((UIMode.bUserMode) & (!chkUseFMRaster.Checked))
            {
                AFProject.FMField = this.cboFM.Text;
            }
        }

        private void cboFMRaster_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((UIMode.bUserMode) & (this.chkUseFMRaster.Checked))
            {
                AFProject.FMRaster = this.cboFMRaster.Text;
            }
        }

        private void cboCC_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (UIMode.bUserMode)
            {
                AFProject.CCField = cboCC.Text;
            }
        }

        private void cboCH_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (UIMode.bUserMode)
            {
                AFProject.CHField = cboCH.Text;
            }
        }

        private void cboCBH_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (UIMode.bUserMode)
            {
                AFProject.CBHField = cboCBH.Text;
            }
        }

        private void cboCBD_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (UIMode.bUserMode)
            {
                AFProject.CBDField = cboCBD.Text;
            }

        }

        /// <summary>
        /// The treatment options are not guarded by bUserMode and go straight to LCPOptions, not to
        /// the project.
        /// </summary>
        private void chkTreat_CheckedChanged(object sender, EventArgs e)
        {
            LCPOptions.bTreatFVS = this.chkTreat.Checked;
        }

        private void btnBrowseTreatDB_Click(object sender, EventArgs e)
        {
            Utils.BrowseForFile("FVS Treatment Database", "FVS treatment database (*.mdb)|*.mdb", AFProject.OutputFolder, this.txtTreatDB);
        }

        private void txtTreatDB_TextChanged(object sender, EventArgs e)
        {
            LCPOptions.TreatmentDBForFVS = this.txtTreatDB.Text;
        }

        private void txtTreatDB_DoubleClick(object sender, EventArgs e)
        {
            Utils.OpenIfFound(AFProject.AccessPath, LCPOptions.TreatmentDBForFVS);
        }

        /// <summary>
        /// Takes its cell size from the elevation raster, so the rasterized stands line up cell for
        /// cell with the terrain layers; InvalidSharedInputsMsg demands an elevation raster in
        /// shapefile mode for this reason.
        /// </summary>
        internal void CreateStandRaster()
        {
            IRaster pRaster = Utils.GetRasterByName(cboElevation.Text);
            IRasterBandCollection pRasterBandCol = (IRasterBandCollection)pRaster;
            // Properties come from the first band only.
            IRasterProps pRasterProps = (IRasterProps)pRasterBandCol.Item(0);
            ISpatialReference pSpatRef = pRasterProps.SpatialReference;
            if (pSpatRef == null)
            {
                pSpatRef = new UnknownCoordinateSystemClass();
            }

            // Only the X cell size is used, so square cells are assumed; for example, a 30 by 30
            // elevation grid gives 30.
            double pCellSize = pRasterProps.MeanCellSize().X;
            AttributeToRasterMapAgent pStandAtt2Raster = new AttributeToRasterMapAgent(AFProject.StandIDAttribute, AFProject.StandShapefile, pCellSize);
            // The new stand raster and its lookup table are kept in LCPOptions for later steps,
            // not in AFProject.
            LCPOptions.StandIDRaster = pStandAtt2Raster.MakeRasterAndMap();
            LCPOptions.StandLookupTable = pStandAtt2Raster.LookupTable;
        }

        /// <summary>
        /// Each Utils.MissingDataMsg call contributes text only for an empty value, so an empty
        /// result means every required input is set.
        /// </summary>
        internal string InvalidLCPInputsMsg()
        {
            //make sure required inputs are there for landscape display
            string msg = Utils.MissingDataMsg(cboElevation.Text, "Elevation");
            msg = msg + Utils.MissingDataMsg(cboSlope.Text, "Slope");
            msg = msg + Utils.MissingDataMsg(cboAspect.Text, "Aspect");
            msg = msg + InvalidSharedInputsMsg();
            // The fuel model comes either from an FVS field or from a raster layer, and only the
            // active one is required.
            if (!(chkUseFMRaster.Checked))
            {
                msg = msg + Utils.MissingDataMsg(cboFM.Text, "Fuel Model");
            }
            else
            {
                msg = msg + Utils.MissingDataMsg(cboFMRaster.Text, "Fuel Model Layer");
            }
            // Spatial references are checked only after every name is present, so layer lookups by
            // name are never made with an empty name.
            if (String.IsNullOrEmpty(msg))
            {
                msg = msg + DifferentSpatialReferencesMsg();
            }
            return msg;
        }

        /// <summary>
        /// Checks the inputs that apply to both the raster path and the shapefile path, using the
        /// same append-if-missing pattern.
        /// </summary>
        internal string InvalidSharedInputsMsg()
        {
            string msg = "";
            if (this.optStandIDRaster.Checked)
            {
                msg = msg + Utils.MissingDataMsg(cboStandIDRaster.Text, "Stand ID Raster");
            }
            else
            {
                if (String.IsNullOrEmpty(cboElevation.Text))
                {
                     // A shapefile source has no cell size of its own, so the elevation raster is
                     // required even here; the message ends with a newline so that later messages
                     // start on their own line.
                     msg = msg + "Elevation raster is required to determine cell size" + "\n";
                }
                msg = msg + Utils.MissingDataMsg(cboStandShapefile.Text, "Stand Shapefile") +
                       Utils.MissingDataMsg(cboStandIDAttribute.Text, "Stand ID Attribute");
            }
            msg = msg + Utils.MissingDataMsg(cboStandIDField.Text, "Stand ID Field") +
                Utils.MissingDataMsg(cboCC.Text, "Canopy Cover") +
                Utils.MissingDataMsg(cboCH.Text, "Canopy Height") +
                Utils.MissingDataMsg(cboCBH.Text, "Canopy Base Height") +
                Utils.MissingDataMsg(cboCBD.Text, "Canopy Bulk Density");
            // Year and scenario are required only when the table offers values, which matches
            // LoadYears and LoadScenarios hiding the empty boxes.
            if (cboYear.Items.Count > 0)
            {
                msg = msg + Utils.MissingDataMsg(cboYear.Text, "Year");
            }
            if (cboScenario.Items.Count > 0)
            {
                msg = msg + Utils.MissingDataMsg(cboScenario.Text, "Scenario");
            }
            if (this.chkTreat.Checked)
            {
                msg = msg + Utils.MissingDataMsg(txtTreatDB.Text, "Treatment Database");
            }
            return msg;
        }

        /// <summary>
        /// Compares slope, aspect and (in raster mode only) the stand raster with elevation; a
        /// shapefile is not compared here because it is rasterized from the elevation grid.
        /// </summary>
        private string DifferentSpatialReferencesMsg()
        {
            ISpatialReference pElevSpatialRef = Utils.GetSpatialReference(cboElevation.Text);
            if (Utils.SpatialReferencesMismatch(pElevSpatialRef, cboSlope.Text) ||
                Utils.SpatialReferencesMismatch(pElevSpatialRef, cboAspect.Text) ||
                (optStandIDRaster.Checked && (Utils.SpatialReferencesMismatch(pElevSpatialRef, cboStandIDRaster.Text))))
            {
                return "Spatial References do not match";
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Test helper that builds text stand IDs by putting "T" in front of the numeric ones in
        /// both the FVS_Compute table and the stand shapefile; for example, stand 123 becomes
        /// "T123".
        /// </summary>
        private void CreateTestDataForTextStandID()
        {
            //Utility for creating data for testing text standids

            //create label
            DataServer pDataServer = new DataServer();
            if (pDataServer.MakeConnection(LCPOptions.FVSOutputDB))
            {
                // Runs only if the connection opens; the shapefile part below runs in either case.
                pDataServer.ExecuteSQL("UPDATE FVS_Compute SET StandID_Text = 'T' + StandID");
            }

            //create new stand shapefile
            IFeatureLayer pFeatLayer = Utils.GetLayerByName(this.cboStandShapefile.Text) as IFeatureLayer;
            IFeatureClass pInFC = pFeatLayer.FeatureClass;
            // Adds a string field to hold the prefixed IDs before the field indexes are looked up.
            Utils.AddAttribute("StandID_T", esriFieldType.esriFieldTypeString, pFeatLayer as ITable);
            int standIdField = pInFC.FindField("standid");
            int standIdField_T = pInFC.FindField("StandID_T");
            // An update cursor with no filter visits every feature, writing each change back
            // through UpdateFeature.
            IFeatureCursor pFeatureCursor = pInFC.Update(null, false);
            IFeature pFeat = pFeatureCursor.NextFeature();
            string standId = "";
            while (pFeat != null)
            {
                standId = pFeat.get_Value(standIdField).ToString();
                pFeat.set_Value(standIdField_T, "T" + standId);
                pFeatureCursor.UpdateFeature(pFeat);
                pFeat = pFeatureCursor.NextFeature();
            }
        }
    }
}
