/*
 * Supplies the LCPAgent hooks for building a landscape file from a stand ID raster plus per-stand
 * values taken from shapefile attributes. SetParameters copies the unit codes and multipliers
 * chosen in LCPOptions. SetupVegSources then creates one shapefile-backed source per vegetation
 * theme, using those units and multipliers. SetupDataRows builds the topography rows and the stand
 * raster row, then attaches that one stand row to every vegetation source. WriteRowToLCP passes
 * the topography and vegetation rows to the writer, targeting LCPOptions.TargetLCPPath. Failures
 * in source setup or attachment show a message and return false instead of throwing.
 */
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.DataSourcesRaster;
using System.Windows.Forms;

namespace ArcFuels
{
    class LCPfromShapefileAgent : LCPAgent
    {
        protected RasterDataRow mStandRaster;
        private SourceRow mFMData;
        private LCPShapefileRow mCCData, mCHData, mCBHData, mCBDData;
        /// <summary>
        /// Defaults stay in effect unless SetParameters runs first: canopy height and base height
        /// multiply by 10, and bulk density by 100.
        /// </summary>
        private short mCCUnits = 1;
        private short mCHUnits = 0, mCHMult = 10;
        private short mCBHUnits = 0, mCBHMult = 10;
        private short mCBDUnits = 0, mCBDMult = 100;

        /// <summary>
        /// SetupVegSources reads these fields, so the values chosen in LCPOptions apply only if
        /// this method runs before it.
        /// </summary>
        protected override void SetParameters()
        {
            mDistanceUnits = AFProject.DistanceUnits;
            mCCUnits = LCPOptions.CCUnits;
            mCHUnits = LCPOptions.CHUnits;
            mCHMult = LCPUnits.CHMultiplier(LCPOptions.CHUnitsIndex);
            mCBHUnits = LCPOptions.CBHUnits;
            mCBHMult = LCPUnits.CBHMultiplier(LCPOptions.CBHUnitsIndex);
            mCBDUnits = LCPOptions.CBDUnits;
            mCBDMult = LCPUnits.CBDMultiplier(LCPOptions.CBDUnitsIndex);
        }

        /// <summary>
        /// Sets up data sources for each vegetation data item
        /// </summary>
        /// <returns>True if successful</returns>
        protected override bool SetupVegSources()
        {
            try
            {
                // The fuel model source uses 99 as its no-data value and a multiplier of 1; the
                // canopy sources use 0 as their no-data value.
                mFMMeta = new LCPMeta(99, 0);
                mFMData = NewShapefileSource(LCPOptions.FMIndex, 99, 1, mFMMeta);
                mCCMeta = new LCPMeta(0, mCCUnits);
                mCCData = NewShapefileSource(LCPOptions.CCIndex, 0, 1, mCCMeta);
                mCHMeta = new LCPMeta(0, mCHUnits);
                mCHData = NewShapefileSource(LCPOptions.CHIndex, 0, mCHMult, mCHMeta);
                mCBHMeta = new LCPMeta(0, mCBHUnits);
                mCBHData = NewShapefileSource(LCPOptions.CBHIndex, 0, mCBHMult, mCBHMeta);
                mCBDMeta = new LCPMeta(0, mCBDUnits);
                mCBDData = NewShapefileSource(LCPOptions.CBDIndex, 0, mCBDMult, mCBDMeta);
                return true;
            }
            catch
            {
                MessageBox.Show("Error setting up Veg data", "Error");
                return false;
            }
        }

        /// <summary>
        /// Each source is keyed on the stand ID field LCPOptions.IDIndex and reads the given
        /// attribute index. It is virtual so that a derived agent can build the sources
        /// differently.
        /// </summary>
        protected virtual LCPShapefileRow NewShapefileSource(int idxAtt, short nodat, int mlt, LCPMeta meta)
        {
            LCPShapefileRow source = new LCPShapefileRow();
            source.SetupStands(LCPOptions.IDIndex, idxAtt, meta, nodat, mlt);
            return source;
        }

        /// <summary>
        /// Sets up stand ID rows
        /// </summary>
        /// <returns>True if successful</returns>
        protected override bool SetupDataRows()
        {
            if (SetupTopoRows())
            {
                // The stand row is built from LCPOptions.StandIDRaster, and only after the
                // topography rows have been set up successfully.
                mStandRaster = new RasterDataRow();
                mStandRaster.SetupRow(LCPOptions.StandIDRaster);
                if (UpdateVegSources()) return true;
            }
            return false;
        }

        /// <summary>
        /// Gives all five vegetation sources the same stand raster row. If the sources have not
        /// been created yet, the resulting exception is caught, a message is shown and false is
        /// returned.
        /// </summary>
        protected bool UpdateVegSources()
        {
            try
            {
                ((LCPShapefileRow)mFMData).StandDataRow = mStandRaster;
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
        /// Out data to LCP
        /// </summary>
        /// <param name="lcpwr"></param>
        /// <returns>True if successful</returns>
        protected override bool WriteRowToLCP(LCPWriter lcpwr)
        {
            // Returns whatever WriteLCPData reports for this write.
            return lcpwr.WriteLCPData(LCPOptions.TargetLCPPath, mElevationDataRow, mSlopeDataRow,
                            mAspectDataRow, mFMData, mCCData, mCHData, mCBHData, mCBDData);
        }
    }
}
