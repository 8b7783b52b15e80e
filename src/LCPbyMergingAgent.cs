/*
 * Builds the eight landscape layers, each merged from its own list of sources, and hands the
 * resulting rows to the LCP writer. Setup creates one merge row and its metadata per layer;
 * writing passes all rows in a fixed order. The base agent decides when these overrides run.
 */
using System.Linq;
using System.Windows.Forms;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.DataSourcesRaster;
using ESRI.ArcGIS.Geodatabase;

namespace ArcFuels
{
    /// <summary>
    /// Records and performs operations on data rows from the merge layers
    /// </summary>
    class LCPbyMergingAgent:LCPAgent
    {
        protected override void SetParameters()
        {
            // Distance units come from the project settings.
            mDistanceUnits = AFProject.DistanceUnits;
        }
        LCPMergeRow mElevationMergeRow;
        LCPMergeRow mSlopeMergeRow;
        LCPMergeRow mAspectMergeRow;
        LCPMergeRow mFMDataRow;
        LCPMergeRow mCCDataRow;
        LCPMergeRow mCHDataRow;
        LCPMergeRow mCBHDataRow;
        LCPMergeRow mCBDDataRow;

        /// <summary>
        /// An exception while creating any row stops setup: a message is shown and false is
        /// returned.
        /// </summary>
        protected override bool SetupDataRows()
        {
            try
            {
                mElevationMergeRow = NewRasterDataRow(LCPOptions.ElevationSources, ref mElevMeta);
                mSlopeMergeRow = NewRasterDataRow(LCPOptions.SlopeSources, ref mSlopeMeta);
                mAspectMergeRow = NewRasterDataRow(LCPOptions.AspectSources,ref mAspectMeta);
                mFMDataRow = NewRasterDataRow(LCPOptions.FMSources,ref mFMMeta);
                mCCDataRow = NewRasterDataRow(LCPOptions.CCSources,ref mCCMeta);
                mCHDataRow = NewRasterDataRow(LCPOptions.CHSources,ref mCHMeta);
                mCBHDataRow = NewRasterDataRow(LCPOptions.CBHSources,ref mCBHMeta);
                mCBDDataRow = NewRasterDataRow(LCPOptions.CBDSources,ref mCBDMeta);
                
                return true;
            }
            catch
            {
                MessageBox.Show("Error setting up data rows.", "Error");
                return false;
            }
        }

 
        /// <summary>
        /// Creates the layer's metadata only when none exists yet, from the list's output NoData
        /// and units; an existing object is kept and shared with the new row. The row is prepared
        /// before it is returned.
        /// </summary>
        private LCPMergeRow NewRasterDataRow(SourceList lst, ref LCPMeta meta)
        {
            if (meta == null)
            {
                meta = new LCPMeta(lst.OutputNoData, lst.OutputUnits);
            }
            LCPMergeRow row = new LCPMergeRow(lst, meta);
            row.SetupRow();
            return row;
        }

        /// <summary>
        /// The rows go in the parameter order of WriteLCPData, and the writer's success flag is
        /// returned.
        /// </summary>
        protected override bool WriteRowToLCP(LCPWriter wrt)
        {
            return wrt.WriteLCPData(LCPOptions.TargetLCPPath,
                mElevationMergeRow,
                mSlopeMergeRow,
                mAspectMergeRow,
                mFMDataRow, mCCDataRow,mCHDataRow,
                mCBHDataRow, mCBDDataRow);
        }
    }
}
