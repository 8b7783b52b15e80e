/*
 * Builds one raster row of per-stand treatment values aligned to the mask's columns, so that
 * callers can replace or scale landscape cell values column by column. SetupRow reads one row of
 * stand IDs from the input raster over the mask's horizontal extent. ReadValues maps each ID
 * through TreatmentData.AdjustData, and ShiftData copies the results into mCells by mask column.
 * In mCells, -1 marks a column with no treatment, and the SubstituteValue and AdjustedValue
 * methods pass the caller's value through unchanged there. SetupRow must run first, because it
 * allocates mCells.
 */
using System.Collections.Generic;

using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.DataSourcesRaster;
using ESRI.ArcGIS.Geoprocessor;
using ESRI.ArcGIS.DataManagementTools;
using ESRI.ArcGIS.Geometry;

namespace ArcFuels
{
    class ShapeTreatRow
    {
        // store treatment stand IDs and values, so that they can be resubstituted
        private IFeatureClass mFeatureClass;
        /// <summary>
        /// Maps a stand ID read from the raster to that stand's treatment value.
        /// </summary>
        private Dictionary<int, float> mAdjustDataForStands;
        private IRasterProps mRasterProps;
        private IEnvelope mEnvelope;
        private float mNoDataIn;
        /// <summary>
        /// Treatment values indexed by mask column, where -1 means the incoming value is used as
        /// is.
        /// </summary>
        private float[] mCells;
        private float[] mInputCells;
        private IPixelBlock mBlock;
        private int mColumns;
        /// <summary>
        /// World X of the first raster column read, either the mask's west edge or the raster's.
        /// </summary>
        private double mLeft;

        /// <summary>
        /// Resets every mask column to -1, then reads the raster only when its vertical extent
        /// overlaps the mask. Any exception makes the method return false.
        /// </summary>
        internal bool SetupRow(IRaster ras, TreatmentData dat)
        {
            try
            {
                IFeatureLayer ftLayer = (IFeatureLayer)Utils.GetLayerByName(LCPOptions.TreatmentShapefile);
                mFeatureClass = ftLayer.FeatureClass;

                mAdjustDataForStands = dat.AdjustData;
                mCells = new float[RasterMask.Columns + 1];

                for (var i = 0; i < RasterMask.Columns; i++)
                {
                    mCells[i] = -1;
                }
                IRasterBandCollection rasBands = (IRasterBandCollection)ras;
                IRasterBand rasBand = rasBands.Item(0);
                mRasterProps = (IRasterProps)rasBand;
                mEnvelope = mRasterProps.Extent;
                if ((mEnvelope.LowerLeft.Y <= RasterMask.North) && (mEnvelope.UpperLeft.Y >= RasterMask.South))
                {
                    mBlock = NewBlock(rasBand);
                    ReadData();
                    ShiftData();
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Reads a one-row pixel block starting at the mask's west edge or the raster's, whichever
        /// is further east. Where the mask ends inside the raster, the width is rounded up to whole
        /// cells: for example, 250 map units with 30-unit cells gives 8 columns plus 1 for the
        /// remainder, so 9.
        /// </summary>
        private IPixelBlock NewBlock(IRasterBand pRasB)
        {
            IRawPixels rawPix = (IRawPixels)pRasB;
            IPnt blockTopLeft = new DblPntClass();
            IPnt blockBottomRight = new DblPntClass();

            if (RasterMask.West > mEnvelope.LowerLeft.X)
            {
                mLeft = RasterMask.West;
                blockTopLeft.X = (RasterMask.West - mEnvelope.LowerLeft.X) / RasterMask.CellSize;
            }
            else
            {
                mLeft = mEnvelope.LowerLeft.X;
                blockTopLeft.X = 0;
            }
            if (RasterMask.East < mEnvelope.LowerRight.X)
            {
                mColumns = (int)((RasterMask.East - mLeft) / RasterMask.CellSize);
                if ((RasterMask.East - mLeft) % RasterMask.CellSize > 0)
                {
                    mColumns++;
                }
            }
            else
            {
                mColumns = (int)(mRasterProps.Width - blockTopLeft.X);
            }
            // Row offset of the mask's north edge below the raster's top, in cells.
            blockTopLeft.Y = (mEnvelope.UpperLeft.Y - RasterMask.North) / RasterMask.CellSize;

            // (mColumns, 1) is the size of the block to create, one row tall.
            blockBottomRight.SetCoords(mColumns, 1);
            IPixelBlock pixBlock = rawPix.CreatePixelBlock(blockBottomRight);
            rawPix.Read(blockTopLeft, pixBlock);
            return pixBlock;
        }

        private void ReadData()
        {
            // -9999 is used when the band declares no NoData value.
            mNoDataIn = -9999;
            if (mRasterProps.NoDataValue != null)
            {
                mNoDataIn = float.Parse(mRasterProps.NoDataValue.ToString());
            }
            mInputCells = new float[mColumns];
            ReadValues();
        }
        /// <summary>
        /// Cell values are parsed as integer stand IDs. NoData cells, empty cells and stands absent
        /// from the adjustment map all become -1.
        /// </summary>
        private void ReadValues()
        {
            int val = 0;
            for (int c = 0; c < mColumns; c++)
            {
                if (mBlock.GetVal(0, c, 0) == null)
                {
                    mInputCells[c] = -1;
                }
                else
                {
                    val = int.Parse(mBlock.GetVal(0, c, 0).ToString());
                    if (val == mNoDataIn)
                    {
                        mInputCells[c] = -1;
                    }
                    else if (mAdjustDataForStands.ContainsKey(val))
                    {
                        mInputCells[c] = mAdjustDataForStands[val];
                    }
                    else
                    {
                        mInputCells[c] = -1;
                    }
                }
            }
        }
        private void ShiftData()
        {
            // Because mLeft is never west of the mask's west edge, this offset is zero or
            // negative. For example, a raster starting 3 cells east of the mask gives -3, so mask
            // columns from 3 onward take mInputCells[c - 3].
            int lOffset = int.Parse(((RasterMask.West - mLeft) / RasterMask.CellSize).ToString("0"));
            int c1 = 0;
            if (lOffset < 0) { c1 = -lOffset; }
            int c2 = UpperLimit(lOffset, mColumns, RasterMask.Columns);

            for (int c = c1; c < c2; c++)
            {
                // Only columns still at -1 are filled.
                if (mCells[c] == -1)
                {
                    mCells[c] = mInputCells[c + lOffset];
                }
            }
        }
        /// <summary>
        /// Returns the smaller of the mask width and the read width shifted by the offset, so
        /// neither array is indexed past its end.
        /// </summary>
        private int UpperLimit(int offset, int mCount, int maskCount)
        {
            if (maskCount < mCount - offset)
            {
                return maskCount;
            }
            else
            {
                return mCount - offset;
            }
        }
        internal float SubstituteValue(int idx, float inVal)
        {
            if (mCells[idx] == -1)
            {
                return inVal;
            }
            else
            {
                return mCells[idx];
            }
        }
        /// <summary>
        /// Scales the stored value by mlt and caps the result at 32767, the largest short. For
        /// example, 5000 × 10 = 50000 is returned as 32767.
        /// </summary>
        internal float SubstituteValue(int idx, float inVal, int mlt)
        {
            if (mCells[idx] == -1)
            {
                return inVal;
            }
            else if (mCells[idx] * mlt > 32767)
            {
                return 32767;
            }
            else
            {
                return ((float)mCells[idx] * (float)mlt);
            }
        }
        /// <summary>
        /// Multiplies the incoming value by the stored factor for treated columns.
        /// </summary>
        internal float AdjustedValue(int idx, float inVal)
        {
            if (mCells[idx] == -1)
            {
                return inVal;
            }
            else
            {
                return mCells[idx] * inVal;
            }
        }
    }
}
