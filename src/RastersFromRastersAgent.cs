using System.Windows.Forms;
using ESRI.ArcGIS.Geodatabase;

namespace ArcFuels
{
    /// <summary>
    /// Creates the FM, CC, CH, CBH and CBD rasters from the project's raster layers chosen on
    /// BuildLCP_RastersForm, optionally with the treatment adjustments of TreatmentAdjustmentForm.
    /// Values keep the units of their input layers; only the treatments change them.
    /// </summary>
    internal class RastersFromRastersAgent : RastersAgent
    {
        // Layer and treatment of the raster being made; set before each MakeRaster call.
        private string mLayerName;
        private TreatmentData mTreat;

        // Treatment type raster row (database treatments) and the rasterized treatment shapefile
        private RasterDataRow mTreatTypeDataRow = null;
        private IRaster mShapeRaster = null;

        /// <summary>
        /// Rasters are made in the order FM, CC, CH, CBH, CBD; the first failure skips the rest.
        /// FM is always written as integer.
        /// </summary>
        internal void MakeRasters()
        {
            mProgressMeter = new ProgressMeter();
            SaveMaskValues();

            // As in LCPfromRastersAgent, the shapefile is rasterized once, at the mask cell size,
            // and serves every treated layer.
            if (LCPOptions.bTreatRasters && LCPOptions.bTreatShape)
            {
                try
                {
                    ESRI.ArcGIS.DataSourcesRaster.RasterDataset shapeCreateRaster =
                        Utils.ConvertFeatureLayerToRaster(LCPOptions.TreatmentShapefile,
                        Utils.TempFolder, Utils.NewTempRasterName, RasterMask.CellSize);
                    mShapeRaster = ((IRasterDataset2)shapeCreateRaster).CreateFullRaster();
                }
                catch
                {
                    mProgressMeter.Close();
                    MessageBox.Show("Error creating Raster file from\n" + LCPOptions.TreatmentShapefile, "Error");
                    return;
                }
            }

            bool bOK = SetParameters(AFProject.FMLayer, LCPOptions.FMData) &&
                MakeRaster(RasterOptions.FMRasterName, true);
            if (bOK)
            {
                bOK = SetParameters(AFProject.CCLayer, LCPOptions.CCData) &&
                    MakeRaster(RasterOptions.CCRasterName, RasterOptions.bCCInteger);
            }
            if (bOK)
            {
                bOK = SetParameters(AFProject.CHLayer, LCPOptions.CHData) &&
                    MakeRaster(RasterOptions.CHRasterName, RasterOptions.bCHInteger);
            }
            if (bOK)
            {
                bOK = SetParameters(AFProject.CBHLayer, LCPOptions.CBHData) &&
                    MakeRaster(RasterOptions.CBHRasterName, RasterOptions.bCBHInteger);
            }
            if (bOK)
            {
                bOK = SetParameters(AFProject.CBDLayer, LCPOptions.CBDData) &&
                    MakeRaster(RasterOptions.CBDRasterName, RasterOptions.bCBDInteger);
            }

            if (mShapeRaster != null)
            {
                mShapeRaster = null;
                Utils.ClearTempFolder();
            }
            mProgressMeter.Close();
        }

        /// <summary>
        /// Chooses the layer and, when treating, fetches its treatment values; a layer whose
        /// adjust type is "none" gets no treatment. The first row is read here so that the layer's
        /// own NoData value is known before the ASCII header is written.
        /// </summary>
        private bool SetParameters(string sLayerName, TreatmentData dat)
        {
            mLayerName = sLayerName;
            mTreat = null;
            if (LCPOptions.bTreatRasters && dat.AdjustType != "none")
            {
                mTreat = dat;
                if (LCPOptions.bTreatShape)
                {
                    mTreat.FetchStandData(LCPOptions.TreatmentAttribute);
                }
                else
                {
                    mTreat.FetchStandData(LCPOptions.TreatmentDBForRasters,
                        LCPOptions.AdjustmentTable, LCPOptions.TreatTypeIDField);
                }
            }
            // GetRasterByName reports a layer that is not on the map.
            IRaster ras = Utils.GetRasterByName(mLayerName);
            if (ras == null)
                return false;
            mSourceRow = new RasterDataRow();
            return ((RasterDataRow)mSourceRow).SetupRow(ras);
        }

        /// <summary>
        /// The input layer's NoData: RasterDataRow gives NoData cells that value, so the ASCII
        /// header must declare the same one.
        /// </summary>
        protected override float NoDataValue
        {
            get { return mSourceRow.NoDataValue; }
        }

        /// <summary>
        /// Reads the layer's row for the current mask band, then applies the treatment: "replace"
        /// substitutes the treatment value and "multiply" scales the cell by it; fuel model supports
        /// only "replace". NoData cells are left as they are. A treatment failure is reported and
        /// stops this raster.
        /// </summary>
        protected override bool SetupSourceRow()
        {
            RasterDataRow row = new RasterDataRow();
            mSourceRow = row;
            bool bOK = row.SetupRow(Utils.GetRasterByName(mLayerName));
            if (bOK && mTreat != null)
            {
                try
                {
                    bool bFM = mTreat == LCPOptions.FMData;
                    if (LCPOptions.bTreatShape)
                    {
                        ShapeTreatRow map = new ShapeTreatRow();
                        map.SetupRow(mShapeRaster, mTreat);
                        if (mTreat.AdjustType == "replace")
                            row.ApplyShapeSubstitution(map);
                        else if (mTreat.AdjustType == "multiply" && !bFM)
                            row.ApplyShapeAdjustment(map);
                    }
                    else
                    {
                        mTreatTypeDataRow = new RasterDataRow();
                        mTreatTypeDataRow.SetupRow(Utils.GetRasterByName(LCPOptions.TreatType));
                        AdjustmentRow table = new AdjustmentRow(
                            Utils.GetRasterByName(LCPOptions.TreatLocation), mTreatTypeDataRow, mTreat);
                        if (mTreat.AdjustType == "replace")
                            row.ApplyDBSubstitution(table);
                        else if (mTreat.AdjustType == "multiply" && !bFM)
                            row.ApplyDBAdjustment(table);
                    }
                }
                catch
                {
                    MessageBox.Show("Unable to create rasters:\nError applying the treatments to " + mLayerName, "Error");
                    bOK = false;
                }
            }
            return bOK;
        }
    }
}
