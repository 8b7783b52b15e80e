using System.Collections.Generic;
using ESRI.ArcGIS.DataSourcesRaster;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;
using System.Windows.Forms;

namespace ArcFuels
{
    // AdjustmentRow (singular) is not the same as TreatmentCell (which is related to substitute keyfiles) - different uses
    internal class AdjustmentRow
    {
        private IRasterProps mRasterProps;          // "Raster properties - for this raster": envelope, East, North, cellsize, NoData value, height/width
        private IEnvelope mEnvelope;                // Raster envelope - upper left X,Y coords, cell x/y size, number of columns and rows
        private RasterDataRow mStandRaster;         // RasterDataRow has PixelType, Direction, Skip, ByteValues, ShortValues, UshortValues, IntValues, FloatValues, DblValues, plus PixelArray
        private Dictionary<int, float> mAdjustDataForStands;// "TreatmentData that corresponds to a single treatment value in adjustment raster - used to transfer to AdjustmentRow"

        private float mNoData = -1f;                 // Raster "NoData" value
        private float[] mCells;                     // Single-dimension array holding values from last raster read

        // Helper function to assign the key RasterProps object and the Envelope from that props object - the envelope needed for pixel reads
        internal AdjustmentRow(IRaster ras, RasterDataRow src, TreatmentData dat)
        {
            IRasterBandCollection rasterBandCollection = (IRasterBandCollection)ras;
            IRasterBand rasterBand = rasterBandCollection.Item(0);
            mRasterProps = (IRasterProps)rasterBand;
            mEnvelope = mRasterProps.Extent;     // IEnvelope ("Extent" of raster is same as "Envelope" - supplies ilLower, upperleft, x/y cellsize, nrows, ncolumns

            ReadLayerData(rasterBand);

            mStandRaster = src;
            mAdjustDataForStands = dat.AdjustData;      // Dictionary (nvp)

            TransferAdjustments();
        }
        
        /// <summary>
        /// Reads one row of Columns cells, taken from where RasterMask's top-left falls in this
        /// raster. Example: West 1000, LowerLeft.X 970, cell size 30 gives column 1; UpperLeft.Y
        /// 5000, North 4940 gives row 2.
        /// </summary>
        private void ReadLayerData(IRasterBand pRasB)
        {
            IRawPixels pixel = (IRawPixels)pRasB;

            // pPnt is upperleft coordinate into which these cell values will be read; IPriRasterServer is deprecated - now use pixel block
            IPnt pPnt = new DblPnt();
            pPnt.X = (RasterMask.West - mEnvelope.LowerLeft.X) / RasterMask.CellSize;          // ILowerLeftX must be valid for input layer
            pPnt.Y = (mEnvelope.UpperLeft.Y - RasterMask.North) / RasterMask.CellSize;         // IUpperLeftY must be valid for input layer

            // A null or unparsable NoData falls back to 0. That changes nothing extra, because
            // cells at or below zero are masked anyway.
            if ( mRasterProps.NoDataValue == null )
            {
                mNoData = 0f;
            }
            else
            {
                float f;
                if (float.TryParse(mRasterProps.NoDataValue.ToString(), out f))
                {
                    mNoData = f;
                }
                else
                {
                    mNoData = 0f;
                }
            }

            try
            {
                mCells = new float[RasterMask.Columns];
            }
            catch 
            {
                MessageBox.Show("Error dimensioning mCells");
            }

            IPnt PixelBSize = new DblPnt();
            PixelBSize.SetCoords(RasterMask.Columns, 1);   
            try
  	        {
                IPixelBlock3 PixelB;

                PixelB = (IPixelBlock3) pixel.CreatePixelBlock(PixelBSize);
                pixel.Read(pPnt, (IPixelBlock)PixelB);

                float vall;

                // At this stage mCells is a mask: 1 for a positive valid cell, -1 for null, NoData
                // or non-positive.
                for (int i = 0; i < RasterMask.Columns; i++)
                {
                    if (PixelB.GetVal(0, i, 0) == null)
                        mCells[i] = -1;
                    else
                    {
                        vall = float.Parse(PixelB.GetVal(0, i, 0).ToString());

                        if (vall == mNoData || vall <= 0)
                            mCells[i] = -1;
                        else
                            mCells[i] = 1;
                    }
                }
                PixelB = null;
            }
            catch 
            {
                MessageBox.Show("Error creating PixelBlock\n");
                if (mCells != null)
                {
                    for (int i = 0; i < mCells.Length; i++)
                        if (mCells[i] == 0) mCells[i] = -1;
                }
            }
               
        }

        // For each cell in the row, assign the adjustment value of the stand it belongs to
        private void TransferAdjustments()
        {
            int j;

            for (int i = 0; i < RasterMask.Columns; i++)
            {
                if (mCells[i] > 0)
                {
                    j = (int) mStandRaster.CellValue(i);
                    if (j > 0 && mAdjustDataForStands.ContainsKey(j))
                        mCells[i] = mAdjustDataForStands[j];
                    else
                        mCells[i] = -1;
                }
            }
        }

        // The standard, strictly-old-school
        internal float SubstituteValue(int i, float inVal, int mlt)
        {
            // -1 means "keep the input", so an adjustment of exactly -1 also keeps the input.
            // Results are capped at short.MaxValue, for example 400 * 100 = 40000 becomes 32767.
            // There is no lower cap.
            if (mCells[i] == -1) return inVal;
            else if (mCells[i] * mlt > short.MaxValue) return short.MaxValue;
            else return mCells[i] * mlt;
        }

        internal float AdjustedValue(int i, float inVal)
        {
            // The adjustment is a multiplier, for example 0.8 * 50 gives 40.
            if (mCells[i] == -1) return inVal;      // retain original value
            else return inVal * mCells[i];
        }
    }

}
