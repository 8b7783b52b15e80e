using System;

namespace ArcFuels
{
    /// <summary>
    /// Creates an FM raster.  Optional rasters are CC, CH, CBH, CBD
    /// </summary>
    internal class RastersFromShapefileAgent : RastersAgent
    {
        private RasterDataRow mStandRasterRow;

        internal void MakeRasters()
        {
            // The meter is closed at the end, but not if an exception escapes before then.
            mProgressMeter = new ProgressMeter();

            // Remembers the selected cell size of the stand ID raster.  This same cell size and
            // extent are used when writing new rasters.  Assumes the stand ID raster is in the
            // project's spatial reference.  OK until we can override spatial reference of the
            // stand ID raster.
            SaveMaskValues();

            // Fuel model raster.
            bool bOK = SetParameters(LCPOptions.FMIndex);
            // The fuel model raster is always written as integer. Each later raster is made only
            // if every earlier one succeeded.
            bOK = bOK && MakeRaster(RasterOptions.FMRasterName, true);

            // Canopy Cover raster.
            if (bOK)
            {
                // A failed stand setup in SetParameters skips MakeRaster.
                bOK = SetParameters(LCPOptions.CCIndex) &&
                    MakeRaster(RasterOptions.CCRasterName, RasterOptions.bCCInteger);
            }

            // Canopy Height raster.
            if (bOK)
            {
                bOK = SetParameters(LCPOptions.CHIndex) &&
                    MakeRaster(RasterOptions.CHRasterName, RasterOptions.bCHInteger);
            }

            // Crown Base Height raster.
            if (bOK)
            {
                bOK = SetParameters(LCPOptions.CBHIndex) &&
                    MakeRaster(RasterOptions.CBHRasterName, RasterOptions.bCBHInteger);
            }

            // Crown Bulk Density raster.
            if (bOK)
            {
                bOK = SetParameters(LCPOptions.CBDIndex) &&
                    MakeRaster(RasterOptions.CBDRasterName, RasterOptions.bCBDInteger);
            }

            mProgressMeter.Close();
        }

        private bool SetParameters(int idxAtt)
        {
            return GetShapefileSource(idxAtt);
        }

        private bool GetShapefileSource(int idxAtt)
        {
            // For now, the StandIDRaster is the current mask.  Later we'll want to allow a mask
            // in another cell size and extent, in which case it should be copied to the project
            // here, otherwise this code may not work.  Don't know at this point whether we'll be
            // allowing rasters to be other than 'current mask' and have a corresponding mask.

            mSourceRow = new ShapefileDataRow();
            // Stands are keyed by the ID attribute, and idxAtt selects which attribute value is
            // rasterized.
            bool bOK = ((ShapefileDataRow)mSourceRow).SetupStands((int)LCPOptions.IDIndex, idxAtt);

            return bOK;
        }

        /// <summary>
        /// Returns the new null value as a float.
        /// </summary>
        protected override Single NoDataValue
        {
            get
            {
                // -9999 is used as the NoData value in every raster this agent writes.
                return -9999;
            }
        }

        /// <summary>
        /// Sets up the source row using the ID  raster for masking only. Subclasses want to use
        /// this same setup, but then overwrite the StandDataRow, and set some other parameters.
        ///
        /// Stand raster row is in the project spatial reference.
        /// </summary>
        protected override bool SetupSourceRow()
        {
            // The stand ID raster supplies the cell grid. It is hooked onto the shapefile row
            // created in GetShapefileSource, so that must have run first.
            mStandRasterRow = new RasterDataRow();
            bool bOK = mStandRasterRow.SetupRow(LCPOptions.StandIDRaster);
            ((ShapefileDataRow)mSourceRow).StandDataRow = mStandRasterRow;

            return bOK;
        }
    } // Class RastersFromShapefileAgent
} // Namespace ArcFuels
