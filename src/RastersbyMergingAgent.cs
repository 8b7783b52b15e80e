/*
 * Builds five rasters from source lists configured in LCPOptions: fuel model, canopy cover, canopy
 * height, canopy base height and canopy bulk density. MakeRasters stores a source list and a unit
 * factor in fields before each MakeRaster call. The SetupSourceRow override reads those fields, so
 * they must be set before each call.
 */
namespace ArcFuels
{
    class RastersbyMergingAgent : RastersAgent
    {
        SourceList mSourceList;
        float mFactor;

        internal void MakeRasters()
        {
            mProgressMeter = new ProgressMeter();

            SaveMaskValues();

            // The sequence stops at the first raster that fails. Fuel model is always built as
            // integer with factor 1.
            SetParameters(LCPOptions.FMSources, 1.0f);
            bool bOK = MakeRaster(RasterOptions.FMRasterName, true);
            if (bOK)
            {
                SetParameters(LCPOptions.CCSources, 1.0f);
                bOK = MakeRaster(RasterOptions.CCRasterName, RasterOptions.bCCInteger);
            }
            if (bOK)
            {
                SetParameters(LCPOptions.CHSources, LCPUnits.HeightFactor(RasterOptions.CHUnitsIndex));
                bOK = MakeRaster(RasterOptions.CHRasterName, RasterOptions.bCHInteger);
            }
            if (bOK)
            {
                SetParameters(LCPOptions.CBHSources, LCPUnits.CBHFactor(RasterOptions.CBHUnitsIndex));
                bOK = MakeRaster(RasterOptions.CBHRasterName, RasterOptions.bCBHInteger);
            }
            if (bOK)
            {
                SetParameters(LCPOptions.CBDSources, LCPUnits.CBDFactor(RasterOptions.CBDUnitsIndex));
                bOK = MakeRaster(RasterOptions.CBDRasterName, RasterOptions.bCBDInteger);
            }
            mProgressMeter.Close();
        }

        private void SetParameters(SourceList lst, float nFactor)
        {
            mSourceList = lst;
            mFactor = nFactor;
        }
        protected override float NoDataValue { get { return -9999.0f; } }

        protected override bool SetupSourceRow()
        {
            // Canopy cover sources are recognised by the list caption and get a MergeCCRow; all
            // other lists use MergeDataRow.
            if (mSourceList.Caption == "Canopy Cover")
                mSourceRow = new MergeCCRow(mSourceList, mFactor);
            else
                mSourceRow = new MergeDataRow(mSourceList, mFactor);

            return ((MergeDataRow)mSourceRow).SetupRow();
        }
    }
}
