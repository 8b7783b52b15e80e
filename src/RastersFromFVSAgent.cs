using System.Windows.Forms;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.DataSourcesRaster;
using ESRI.ArcGIS.Geometry;

namespace ArcFuels
{
    /// <summary>
    /// Manage raster creation for FVS form
    /// </summary>
    internal class RastersFromFVSAgent : RastersAgent
    {
        private RasterDataRow mStandRasterRow;
        /// <summary>
        /// Chooses what SetupSourceRow builds: the fuel model raster when true, FVS stand rows when
        /// false. It is set before each MakeRaster call.
        /// </summary>
        private bool mbFMRaster = false;

        /// <summary>
        /// Make the rasters
        /// </summary>
        internal void MakeRasters()
        {
            // Rasters are made in the order fuel model, CC, CH, CBH, CBD. The first failure skips
            // the rest, and the meter is closed either way.
            mProgressMeter = new ProgressMeter();
            SaveMaskValues();

            // Use the fuel model raster if selected, otherwise
            // the fuel model field
            bool bSuccess = SetFMParameters();

            // The fuel model raster is always written as integer.
            bSuccess = bSuccess && MakeRaster(RasterOptions.FMRasterName, true);

            // If there is a problem, stop.  Otherwise
            // make the remaining rasters
            if (bSuccess)
            {
                bSuccess = SetParameters(AFProject.CCField) &&
                    MakeRaster(RasterOptions.CCRasterName, 
                    RasterOptions.bCCInteger);
            }

            if (bSuccess)
            {
                bSuccess = SetParameters(AFProject.CHField) &&
                    MakeRaster(RasterOptions.CHRasterName, 
                    RasterOptions.bCHInteger);
                
            }

            if (bSuccess)
            {
                bSuccess = SetParameters(AFProject.CBHField) &&
                    MakeRaster(RasterOptions.CBHRasterName, 
                    RasterOptions.bCBHInteger);
            }
            
            if (bSuccess)
            {
                bSuccess = SetParameters(AFProject.CBDField) &&
                    MakeRaster(RasterOptions.CBDRasterName, 
                    RasterOptions.bCBDInteger);
            }

            mProgressMeter.Close();
        }

        // First decides whether to use the fuel model field or the 
        // FM raster depending on the project setting
        private bool SetFMParameters()
        {
            // This is an exact, case-sensitive match; any other value, including "true", uses the
            // fuel model field.
            if (AFProject.UseFMRaster == "True")
            {
                mbFMRaster = true;
                return true;
            }
            else
            {
                return GetFVSSource(AFProject.FMField);
            }
            
        }

        private bool SetParameters(string fld)
        {
            // Clears the raster flag so the canopy rasters always read FVS data, even when the
            // fuel model came from a raster.
            mbFMRaster = false;
            return GetFVSSource(fld);
        }

        private bool GetFVSSource(string sDataField)
        {
            // Assign current data to source
            mSourceRow = new FVSDataRow();
            // A new FVSDataRow is built for every field. When treatment is on, treated values
            // overwrite the base values, and a failure in either step returns false.
            bool bSuccess = ((FVSDataRow)mSourceRow).SetupStands(AFProject.LCPStandIDField,
                sDataField, AFProject.FVSOutputTable, LCPOptions.FVSOutputDB,
                LCPOptions.Year, LCPOptions.Scenario);

            if (bSuccess && LCPOptions.bTreatFVS)
            {
                // Replace source values with treated values. May or 
                // may not be treated.
                bSuccess = ((FVSDataRow)mSourceRow).UpdateTreatedStands(
                    AFProject.LCPStandIDField, sDataField, AFProject.FVSOutputTable,
                    LCPOptions.TreatmentDBForFVS, LCPOptions.Year, LCPOptions.Scenario);
            }

            return bSuccess;
        }

        protected override float NoDataValue
        {
            get
            {
                // Constant for writing -9999 values not found in stand table
                return -9999;
            }
        }

        protected override bool SetupSourceRow()
        {
            // See if fuel model is from raster or from FVS parameters
            // using the FVS data field values
            if (mbFMRaster)
            {

                // In this mode the source row is replaced by the fuel model raster's row, and no
                // FVS data is read.
                mSourceRow = new RasterDataRow();

                // Assign the source row OutRow to this new row
                IRaster pRaster = Utils.GetRasterByName(AFProject.FMRaster);
                return ((RasterDataRow)mSourceRow).SetupRow(pRaster);
                
            }
            else
            {
                // Fill the stand raster row
                mStandRasterRow = new RasterDataRow();
                // The cast below relies on GetFVSSource having just set mSourceRow to an
                // FVSDataRow.
                bool bTemp = mStandRasterRow.SetupRow(LCPOptions.StandIDRaster);

                // Assign as the fuels row's raster reference
                ((FVSDataRow)mSourceRow).StandDataRow = mStandRasterRow;

                return bTemp;

            }
        }
    }
}
