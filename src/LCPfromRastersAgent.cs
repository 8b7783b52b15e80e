/*
 * Builds an LCP file from raster layers alone, with optional treatment changes applied to the fuel
 * and canopy rasters. SetParameters copies units and multipliers from the project. When raster
 * treatments are on, it also reads the treatment data for each component whose adjust type is not
 * "none". In shapefile mode it turns the treatment shapefile into one temporary raster.
 * SetupDataRows then builds the topography rows and the five fuel and canopy raster rows, stopping
 * at the first failure, and applies "replace" or "multiply" treatments through either that shape
 * raster or a treatment-type raster plus database. SetupDataRows reads the treatment fields and
 * shape raster that SetParameters fills in, so SetParameters has to run first; WriteRowToLCP hands
 * every row to the writer, and CleanUp releases them.
 */
using System;
using System.Windows.Forms;
//Arcmap
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Framework;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.DataSourcesRaster;
using ESRI.ArcGIS.Geoprocessor;
using ESRI.ArcGIS.DataManagementTools;
using ESRI.ArcGIS.Geometry;

namespace ArcFuels
{
    /// <summary>
    /// LCPfromRastersAgent
    /// Coordinate the creation a LCP file using grid data only.
    /// Not intended for use with shape file treatments of saved treatment.
    /// </summary>
    class LCPfromRastersAgent : LCPAgent
    {
        // Units for site data variables
        private short mCCUnits = 1;  // percent
        /// <summary>
        /// These starting values only last until SetParameters replaces every unit and multiplier
        /// with the project's raster settings.
        /// </summary>
        private short mCHUnits = 3;
        private short mCHMult = 1;
        private short mCBHUnits = 3;
        private short mCBHMult = 1;
        private short mCBDUnits = 1;
        private short mCBDMult = 100;

        // Parameters for each site data component.
        private LCPRasterRow mFMDataRow = null;
        /// <summary>
        /// Each stays null until SetupDataRows reaches its component, so an early failure can leave
        /// later rows unset.
        /// </summary>
        private LCPRasterRow mCCDataRow = null;
        private LCPRasterRow mCHDataRow = null;
        private LCPRasterRow mCBHDataRow = null;
        private LCPRasterRow mCBDDataRow = null;

        // Treatment type raster and treatment data for each component
        private RasterDataRow mTreatTypeDataRow = null;
        /// <summary>
        /// A treatment field stays null unless that component's adjust type is something other than
        /// "none". The apply steps are only reached for "replace" or "multiply", so they never see
        /// a null here.
        /// </summary>
        private TreatmentData mFMTreat = null;
        private TreatmentData mCCTreat = null;
        private TreatmentData mCHTreat = null;
        private TreatmentData mCBHTreat = null;
        private TreatmentData mCBDTreat = null;

        // Raster used with Shape substitution
        private ESRI.ArcGIS.Geodatabase.IRaster mShapeRaster = null;

        /// <summary>
        /// Copy the selected parameters to the LCP agent
        /// </summary>
        protected override void SetParameters()
        {
            mDistanceUnits = AFProject.DistanceUnits;
            mCCUnits = AFProject.CCUnits;
            mCHUnits = AFProject.CHUnits;
            mCHMult = LCPUnits.CHMultiplier(AFProject.CHUnitsIndex);
            mCBHUnits = AFProject.CBHUnits;
            mCBHMult = LCPUnits.CBHMultiplier(AFProject.CBHUnitsIndex);
            mCBDUnits = AFProject.CBDUnits;
            mCBDMult = LCPUnits.CBDMultiplier(AFProject.CBDUnitsIndex);
            // Treatment data is loaded here, before SetupDataRows runs, so the apply steps there
            // can use it.
            if (LCPOptions.bTreatRasters)
            {
                if (LCPOptions.bTreatRasters && LCPOptions.bTreatShape)
                {
                    // only need to do this once, not for each data element
                    ESRI.ArcGIS.DataSourcesRaster.RasterDataset shapeCreateRaster =
                        Utils.ConvertFeatureLayerToRaster(
                        LCPOptions.TreatmentShapefile,
                        Utils.TempFolder,
                        Utils.NewTempRasterName,
                        RasterMask.CellSize);
                    // The converted dataset is opened once as a full raster. Every
                    // ApplyShapeSubstitution and ApplyShapeAdjustment call shares it, so the
                    // shapefile is rasterized only once, at the raster mask cell size.
                    mShapeRaster = ((ESRI.ArcGIS.Geodatabase.IRasterDataset2)shapeCreateRaster).CreateFullRaster();
                }
                // The adjust type is compared as an exact string, so only the literal "none" skips
                // loading treatment data.
                if (LCPOptions.FMData.AdjustType != "none")
                {
                    mFMTreat = LCPOptions.FMData;
                    FetchStandData(mFMTreat);
                }
                if (LCPOptions.CCData.AdjustType != "none")
                {
                    mCCTreat = LCPOptions.CCData;
                    FetchStandData(mCCTreat);
                }

                if (LCPOptions.CHData.AdjustType != "none")
                {
                    mCHTreat = LCPOptions.CHData;
                    FetchStandData(mCHTreat);
                }
                if (LCPOptions.CBHData.AdjustType != "none")
                {
                    mCBHTreat = LCPOptions.CBHData;
                    FetchStandData(mCBHTreat);
                }
                if (LCPOptions.CBDData.AdjustType != "none")
                {                    
                    mCBDTreat = LCPOptions.CBDData;
                    FetchStandData(mCBDTreat);
                }
            }
        }

        /// <summary>
        /// fetch the appropriate stand data
        /// </summary>
        /// <param name="dat"></param>
        private void FetchStandData(TreatmentData dat)
        {
            // The treatment source follows the shape option: a shapefile attribute, or a database
            // adjustment table keyed by the treatment type ID field.
            if (LCPOptions.bTreatShape)
            {
                dat.FetchStandData(LCPOptions.TreatmentAttribute);
            }
            else
            {
                dat.FetchStandData(LCPOptions.TreatmentDBForRasters,
                    LCPOptions.AdjustmentTable, LCPOptions.TreatTypeIDField);
            }
        }

        /// <summary>
        /// create all the data objects and associated layers, as well as
        /// optionally substituting (and eventually adjusting) data
        /// use the data objects to create a LCP
        /// </summary>
        protected override bool SetupDataRows()
        {
            // Each failure message is this prefix plus the name of the component that failed, so
            // the user sees which data object could not be built.
            string messString =
                "Unable to build LCP:\nError setting up data rows.\nFailed to create ";
            // Topography rows come first. Each later block runs only while bResult is still true,
            // so the first failure skips every later component and only one error message appears.
            bool bResult = SetupTopoRows();
            ESRI.ArcGIS.Geodatabase.IRaster rastLayer;
            if (bResult)
            {
                try
                {
                    // The fuel model row passes 99 where the canopy rows pass 0, and it uses no
                    // units and a multiplier of 1, matching the fuel model metadata built
                    // elsewhere in this code.
                    rastLayer = Utils.GetRasterByName(AFProject.FMLayer);
                    bResult = NewRasterDataRow(rastLayer, 99, 0, 1,
                        ref mFMMeta, ref mFMDataRow);
                }
                catch
                {
                    MessageBox.Show(messString + "Fuel Model data object.", "Error");
                    bResult = false;
                }
            }
            if (bResult)
            {
                try
                {
                    rastLayer = Utils.GetRasterByName(AFProject.CCLayer);
                    // Canopy cover keeps a multiplier of 1 even though its units come from the
                    // project, unlike height, base height and density.
                    bResult = NewRasterDataRow(rastLayer, 0, mCCUnits, 1,
                        ref mCCMeta, ref mCCDataRow);
                }
                catch
                {
                    MessageBox.Show(messString + "Canopy Cover data object.", "Error");
                    bResult = false;
                }
            }
            if (bResult)
            {
                try
                {
                    rastLayer = Utils.GetRasterByName(AFProject.CHLayer);
                    // The height multiplier comes from the project's units index. The same
                    // multiplier is passed again when this row gets a "replace" treatment, so
                    // substituted values are scaled the same way as the source raster.
                    bResult = NewRasterDataRow(rastLayer, 0, mCHUnits, mCHMult,
                        ref mCHMeta, ref mCHDataRow);
                }
                catch
                {
                    MessageBox.Show(messString + "Canopy Height data object.", "Error");
                    bResult = false;
                }
            }
            if (bResult)
            {
                try
                {
                    rastLayer = Utils.GetRasterByName(AFProject.CBHLayer);
                    bResult = NewRasterDataRow(rastLayer, 0, mCBHUnits, mCBHMult,
                        ref mCBHMeta, ref mCBHDataRow);
                }
                catch
                {
                    MessageBox.Show(messString + "CBH data object.", "Error");
                    bResult = false;
                }
            }
            if (bResult)
            {
                try
                {
                    rastLayer = Utils.GetRasterByName(AFProject.CBDLayer);
                    bResult = NewRasterDataRow(rastLayer, 0, mCBDUnits, mCBDMult,
                        ref mCBDMeta, ref mCBDDataRow);
                }
                catch
                {
                    MessageBox.Show(messString + "CBD data object.", "Error");
                    bResult = false;
                }
            }
            // Treatments are applied only after all five rows exist, since each apply step changes
            // a row already built.
            if (bResult && LCPOptions.bTreatRasters)
            {
                // place holder data object for the Treatment Type raster
                // only if the shape option has not been chosen.   
                try
                {
                    // In shapefile mode every change is made through the shared shape raster;
                    // otherwise a treatment-type raster row is built once here and shared by every
                    // database apply step.
                    if (LCPOptions.bTreatShape)
                    {
                        // apply treatments using shapefile
                        if (LCPOptions.FMData.AdjustType == "replace")
                        {
                            // The fuel model is only ever replaced, never multiplied, and uses a
                            // multiplier of 1 so substituted fuel model codes are written
                            // unscaled.
                            ApplyShapeSubstitution(mFMDataRow, mFMTreat, 1);
                        }
                        if (LCPOptions.CCData.AdjustType == "replace")
                        {
                            ApplyShapeSubstitution(mCCDataRow, mCCTreat, 1);
                        }
                        else if (LCPOptions.CCData.AdjustType == "multiply")
                        {
                            ApplyShapeAdjustment(mCCDataRow, mCCTreat);
                        }

                        if (LCPOptions.CHData.AdjustType == "replace")
                        {
                            ApplyShapeSubstitution(mCHDataRow, mCHTreat, mCHMult);
                        }
                        else if (LCPOptions.CHData.AdjustType == "multiply")
                        {
                            ApplyShapeAdjustment(mCHDataRow, mCHTreat);
                        }

                        if (LCPOptions.CBHData.AdjustType == "replace")
                        {
                            ApplyShapeSubstitution(mCBHDataRow, mCBHTreat, mCBHMult);
                        }
                        else if (LCPOptions.CBHData.AdjustType == "multiply")
                        {
                            ApplyShapeAdjustment(mCBHDataRow, mCBHTreat);
                        }
                        if (LCPOptions.CBDData.AdjustType == "replace")
                        {
                            ApplyShapeSubstitution(mCBDDataRow, mCBDTreat, mCBDMult);
                        }
                        else if (LCPOptions.CBDData.AdjustType == "multiply")
                        {
                            ApplyShapeAdjustment(mCBDDataRow, mCBDTreat);
                        }
                    }
                    else
                    {
                        // apply treatments using database and raster
                        mTreatTypeDataRow = new RasterDataRow();
                        // The treatment-type raster row is kept in a field because each
                        // ApplyDBSubstitution and ApplyDBAdjustment call builds its AdjustmentRow
                        // from it.
                        rastLayer = Utils.GetRasterByName(LCPOptions.TreatType);
                        mTreatTypeDataRow.SetupRow(rastLayer);

                        if (LCPOptions.FMData.AdjustType == "replace")
                        {
                            ApplyDBSubstitution(mFMDataRow, mFMTreat, 1);
                        }

                        if (LCPOptions.CCData.AdjustType == "replace")
                        {
                            ApplyDBSubstitution(mCCDataRow, mCCTreat, 1);
                        }
                        else if (LCPOptions.CCData.AdjustType == "multiply")
                        {
                            ApplyDBAdjustment(mCCDataRow, mCCTreat);
                        }

                        if (LCPOptions.CHData.AdjustType == "replace")
                        {
                            ApplyDBSubstitution(mCHDataRow, mCHTreat, mCHMult);
                        }
                        else if (LCPOptions.CHData.AdjustType == "multiply")
                        {
                            ApplyDBAdjustment(mCHDataRow, mCHTreat);
                        }

                        if (LCPOptions.CBHData.AdjustType == "replace")
                        {
                            ApplyDBSubstitution(mCBHDataRow, mCBHTreat, mCBHMult);
                        }
                        else if (LCPOptions.CBHData.AdjustType == "multiply")
                        {
                            ApplyDBAdjustment(mCBHDataRow, mCBHTreat);
                        }
                        if (LCPOptions.CBDData.AdjustType == "replace")
                        {
                            ApplyDBSubstitution(mCBDDataRow, mCBDTreat, mCBDMult);
                        }
                        else if (LCPOptions.CBDData.AdjustType == "multiply")
                        {
                            ApplyDBAdjustment(mCBDDataRow, mCBDTreat);
                        }
                    }
                }
                catch
                {
                    MessageBox.Show(messString + "Treatment Type data object.", "Error");
                }
            }
            return bResult;
        }

        /// <summary>
        /// discard the data objects used to create the LCP
        /// this prevents locks on some of the input layers
        /// </summary>
        internal void CleanUp()
        {
            // Every row is null-checked because SetupDataRows may have stopped before building
            // later components. Releasing them frees locks on the input layers, and setting the
            // fields and metadata to null drops the references.
            if (mElevationDataRow != null) mElevationDataRow.CleanUp();
            if (mSlopeDataRow != null) mSlopeDataRow.CleanUp();
            if (mAspectDataRow != null) mAspectDataRow.CleanUp();
            if (mFMDataRow != null) mFMDataRow.CleanUp();
            if (mCCDataRow != null) mCCDataRow.CleanUp();
            if (mCHDataRow != null) mCHDataRow.CleanUp();
            if (mCBHDataRow != null) mCBHDataRow.CleanUp();
            if (mCBDDataRow != null) mCBDDataRow.CleanUp();
            mElevationDataRow = null;
            mSlopeDataRow = null;
            mAspectDataRow = null;
            mFMDataRow = null;
            mCCDataRow = null;
            mCHDataRow = null;
            mCBHDataRow = null;
            mCBDDataRow = null;
            mElevMeta = null;
            mSlopeMeta = null;
            mAspectMeta = null;
            mFMMeta = null;
            mCCMeta = null;
            mCHMeta = null;
            mCBHMeta = null;
            mCBDMeta = null;
            // The temporary folder is cleared only in shapefile treatment mode, because only then
            // did SetParameters write a converted raster there.
            if (LCPOptions.bTreatRasters && LCPOptions.bTreatShape)
            {
                mShapeRaster = null;
                Utils.ClearTempFolder();
            }
        }

        /// <summary>
        /// apply substitution of treatment raster vales
        /// </summary>
        /// <param name="src"></param>
        /// <param name="dat"></param>
        /// <param name="mlt"></param>
        private void ApplyDBSubstitution(LCPRasterRow src, TreatmentData dat, int mlt)
        {
            // The treatment location raster is looked up again on every call. It is combined with
            // the shared treatment-type row and this component's treatment data into a new
            // AdjustmentRow, which the source row then uses to substitute values scaled by mlt.
            ESRI.ArcGIS.Geodatabase.IRaster rastLayer =
                Utils.GetRasterByName(LCPOptions.TreatLocation);
            AdjustmentRow table = new AdjustmentRow(
                rastLayer, mTreatTypeDataRow, dat);
            src.ApplyDBSubstitution(table, mlt);
        }

        /// <summary>
        /// apply adjustment of treatment raster values
        /// </summary>
        /// <param name="src"></param>
        /// <param name="dat"></param>
        private void ApplyDBAdjustment(LCPRasterRow src, TreatmentData dat)
        {
            // Builds the same kind of AdjustmentRow as substitution, but the source row applies it
            // as an adjustment with no multiplier argument.
            ESRI.ArcGIS.Geodatabase.IRaster rastLayer =
                Utils.GetRasterByName(LCPOptions.TreatLocation);
            AdjustmentRow table = new AdjustmentRow(
                rastLayer, mTreatTypeDataRow, dat);
            src.ApplyDBAdjustment(table);
        }

        /// <summary>
        /// apply substitution of values using the treatment shapefile
        /// </summary>
        /// <param name="src"></param>
        /// <param name="dat"></param>
        /// <param name="mlt"></param>
        private void ApplyShapeSubstitution(LCPRasterRow src, TreatmentData dat, int mlt)
        {
            // A new ShapeTreatRow is set up per component over the shared shape raster, pairing
            // the raster's cells with that component's treatment data before the source row
            // substitutes values scaled by mlt.
            ShapeTreatRow map = new ShapeTreatRow();
            map.SetupRow(mShapeRaster, dat);
            src.ApplyShapeSubstitution(map, mlt);
        }

        /// <summary>
        /// apply adjustment of values using the treatment shapefile
        /// </summary>
        /// <param name="src"></param>
        /// <param name="dat"></param>
        private void ApplyShapeAdjustment(LCPRasterRow src, TreatmentData dat)
        {
            // Mirrors shape substitution, but the source row adjusts its values through the map
            // instead of replacing them, with no multiplier argument.
            ShapeTreatRow map = new ShapeTreatRow();
            map.SetupRow(mShapeRaster, dat);
            src.ApplyShapeAdjustment(map);
        }

        /// <summary>
        /// write a single LCP row
        /// </summary>
        /// <param name="wrt"></param>
        protected override bool WriteRowToLCP(LCPWriter wrt)
        {
            // Rows are passed in a fixed order: elevation, slope and aspect from the base
            // topography setup, then fuel model, canopy cover, canopy height, base height and bulk
            // density. The writer's result is returned unchanged.
            return wrt.WriteLCPData(LCPOptions.TargetLCPPath,
                mElevationDataRow, mSlopeDataRow, mAspectDataRow, mFMDataRow,
                mCCDataRow, mCHDataRow, mCBHDataRow, mCBDDataRow);
        }
    }
}
