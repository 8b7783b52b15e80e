using System.Windows.Forms;
//Arcmap
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.DataSourcesRaster;
using ESRI.ArcGIS.Geoprocessor;
using ESRI.ArcGIS.DataManagementTools;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.Framework;
using ESRI.ArcGIS.Geoprocessing;

namespace ArcFuels
{
    /// <summary>
    /// LCPfromFVSAgent 
    /// Coordinate the creation a LCP file using FVS Raster Data only
    /// Not intended for use with saved treatment outputs.
    /// </summary>
    class LCPfromFVSAgent : LCPAgent
    {
        // Units for site data variables
        private short mCCUnits = 1;  // percent
        /// <summary>
        /// Canopy height units code for stand output; SetParameters replaces it from the project
        /// settings before any source is built.
        /// </summary>
        private short mCHUnits = 0;
        /// <summary>
        /// Canopy height scale factor passed to the stand source; replaced in SetParameters by the
        /// multiplier looked up for the project's unit index.
        /// </summary>
        private short mCHMult = 10;

        private short mCBHUnits = 0;
        private short mCBHMult = 10;

        private short mCBDUnits = 0;
        private short mCBDMult = 100;

        // Parameters for each site data component.
        protected RasterDataRow mStandRaster;
        /// <summary>
        /// Typed as SourceRow because it holds either an LCPFVSRow or an LCPRasterRow, depending on
        /// the project's fuel model raster choice.
        /// </summary>
        private SourceRow mFMData = null;
        private LCPFVSRow mCCData = null;
        private LCPFVSRow mCHData = null;
        private LCPFVSRow mCBHData = null;
        private LCPFVSRow mCBDData = null;

        /// <summary>
        /// set units for all the common site variables
        /// </summary>
        protected override void SetParameters()
        {
            mDistanceUnits = AFProject.DistanceUnits;
            mCCUnits = AFProject.CCFVSUnits;
            mCHUnits = AFProject.CHFVSUnits;
            mCHMult = LCPUnits.CHMultiplier(AFProject.CHUnitsFVSIndex);
            mCBHUnits = AFProject.CBHFVSUnits;
            mCBHMult = LCPUnits.CBHMultiplier(AFProject.CBHUnitsFVSIndex);
            mCBDUnits = AFProject.CBDFVSUnits;
            mCBDMult = LCPUnits.CBDMultiplier(AFProject.CBDUnitsFVSIndex);
        }

        /// <summary>
        /// use the FVS data to set up the various sources of site variables
        /// </summary>
        /// <returns>false on error</returns>
        protected override bool SetupVegSources()
        {
            try
            {
                // The setting is compared as the exact string "True", so any other spelling takes
                // the stand output path.
                if (AFProject.UseFMRaster == "True")
                {
                    // delay until file is opened
                }
                else
                {
                    // FMData Source
                    mFMMeta = new LCPMeta(99, 0);
                    // Fuel model uses 99 as its no-data value and a multiplier of 1, so fuel model
                    // codes are passed on unscaled.
                    mFMData = NewFVSSource(AFProject.FMField, 99, 1, mFMMeta);
                }
                // CC Source
                mCCMeta = new LCPMeta(0, mCCUnits);
                // Canopy cover uses a multiplier of 1 and only its units code is recorded in the
                // metadata; height, base height and density also get a scale factor.
                mCCData = NewFVSSource(AFProject.CCField, 0, 1, mCCMeta);
                // CH Source
                mCHMeta = new LCPMeta(0, mCHUnits);
                mCHData = NewFVSSource(AFProject.CHField, 0, mCHMult, mCHMeta);
                // CBH Source
                mCBHMeta = new LCPMeta(0, mCBHUnits);
                mCBHData = NewFVSSource(AFProject.CBHField, 0, mCBHMult, mCBHMeta);
                // CBD Source
                mCBDMeta = new LCPMeta(0, mCBDUnits);
                mCBDData = NewFVSSource(AFProject.CBDField, 0, mCBDMult, mCBDMeta);
                return true;
            }
            catch
            {
                // Any failure while building a source stops setup here, and sources created before
                // the failure stay assigned.
                MessageBox.Show("Error setting up Veg data", "Error");
                return false;
            }
        }

        /// <summary>
        /// Create a new LCPDataSource for the given FVS data
        /// </summary>
        protected virtual LCPFVSRow NewFVSSource(string sName, short nodat, int mlt,
            LCPMeta meta)
        {
            LCPFVSRow dataRow = new LCPFVSRow();
            // Stand values are loaded first for the chosen year and scenario; the treatment update
            // below then overwrites the treated stands, so the two calls must stay in this order.
            dataRow.SetupStands(AFProject.LCPStandIDField, sName,
                AFProject.FVSOutputTable, meta, LCPOptions.FVSOutputDB,
                LCPOptions.Year, LCPOptions.Scenario, nodat, mlt);
            if (LCPOptions.bTreatFVS)
            {
                dataRow.UpdateTreatedStands(AFProject.LCPStandIDField, sName,
                    AFProject.FVSOutputTable, LCPOptions.TreatmentDBForFVS,
                    LCPOptions.Year, LCPOptions.Scenario);
            }
            return dataRow;
        }

        /// <summary>
        /// build the data objects used to create the LCP
        /// This is a two step process because the data objects that
        /// use FVS data need a raster to tell which stands are associated
        /// with which grid cells.  The raster is created first, and is
        /// then passed in to build the FVS data objects.
        /// </summary>
        protected override bool SetupDataRows()
        {
            // The topography rows must succeed first; on failure the stand raster is never built
            // and the vegetation sources never get a stand mapping.
            if (SetupTopoRows())
            {
                mStandRaster = new RasterDataRow();
                // The stand ID raster maps each grid cell to its stand, and every stand-based
                // source reads it to find the stand value for a cell.
                mStandRaster.SetupRow(LCPOptions.StandIDRaster);
                // Has to run after the stand raster exists, because it passes that raster to each
                // stand-based source.
                if (UpdateVegSources())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Update the sources of site data that use FVS data as a source.
        /// Update the raster of LCP component data, if the appropriate
        /// one has been selected in the project options page.
        /// This two step matches the need to load stand data in the presence
        /// of treatments (Update Stands).
        /// </summary>
        protected bool UpdateVegSources()
        {
            try
            {
                if (AFProject.UseFMRaster == "True")
                {
                    // The fuel model metadata is created here only if SetupVegSources skipped it
                    // in raster mode, so existing metadata is reused.
                    if (mFMMeta == null) { mFMMeta = new LCPMeta(99, 0); }
                    // In raster mode the fuel model source is built only at this point, so mFMData
                    // is null until UpdateVegSources has run.
                    mFMData = new LCPRasterRow();
                    ((LCPRasterRow)mFMData).SetupRow(Utils.GetRasterByName(AFProject.FMRaster),
                        99, 1, mFMMeta);
                }
                else
                {
                    ((LCPFVSRow)mFMData).StandDataRow = mStandRaster;
                }
                // The same stand raster is shared by every stand-based source, so all of them
                // resolve a cell to the same stand.
                mCCData.StandDataRow = mStandRaster;
                mCHData.StandDataRow = mStandRaster;
                mCBHData.StandDataRow = mStandRaster;
                mCBDData.StandDataRow = mStandRaster;
                return true;
            }
            catch
            {
                MessageBox.Show("Error updating Veg data", "Error");
                return false;
            }
        }

        /// <summary>
        /// Write a single row of the LCP file
        /// </summary>
        protected override bool WriteRowToLCP(LCPWriter lcpwr)
        {
            // The fuel model argument may be either a raster row or a stand row, depending on the
            // project setting.
            return lcpwr.WriteLCPData(LCPOptions.TargetLCPPath,
                mElevationDataRow, mSlopeDataRow, mAspectDataRow, mFMData,
                mCCData, mCHData, mCBHData, mCBDData);
        }
    }
}
