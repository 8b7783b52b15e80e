using System.Windows.Forms;

using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.DataSourcesRaster;

namespace ArcFuels
{
    /// <summary>
    /// Reads the first band of a raster into a -1/1 selection grid sized and aligned to RasterMask,
    /// so CellValue(row, col) uses the mask's row and column numbers.
    /// </summary>
    internal class SelectRasterData
    {
        #region Variables

        //raster properties
        protected IRasterProps mRasterProps = null;
        IEnvelope mEnvelope = null;
        //A 2D integer array holding the input data
        protected int[,] mInputCells = null;
        //A 2D integer array holding the output data
        int[,] mCells = null;
        //The pixel block containing the input raster
        protected IPixelBlock mBlock = null;
        //number of rows
        protected int mRows = 0;
        // number of columns
        protected int mColumns = 0;

        //top coordinate of raster
        double mTop = 0d;
        //left coordinate of raster
        double mLeft = 0d;

        #endregion

        /// <summary>
        /// Initializes setupvariables
        /// </summary>
        /// <param name="ras">Input raster</param>
        internal void SetupRaster(IRaster ras)
        {
            //the output cell array is set to the same number of rows and columns as the raster mask, and initialized to -1
            mCells = new int[RasterMask.Rows, RasterMask.Columns];
            // Every mask cell starts as -1 (unselected); only cells that overlap the layer are
            // overwritten later by ShiftData.
            for (int i = 0; i < RasterMask.Rows; i++)
            {
                for (int j = 0; j < RasterMask.Columns; j++)
                {
                    mCells[i, j] = -1;
                }
            }

            //the input raster is read
            IRasterBandCollection tRasBC = (IRasterBandCollection)ras;
            // Only the first band is read; any further bands are ignored.
            IRasterBand tRasB = tRasBC.Item(0);
            mRasterProps = (IRasterProps)tRasB;
            mEnvelope = mRasterProps.Extent;

            //the pixel block is created to read the data
            mBlock = NewBlock(tRasB);
            //the input raster is read into a  2D array
            ReadLayerData();

            //if the raster mask and the layer don't have the same origins (upper left coordinates) the output array needs to be shifted.
            ShiftData();
        }

        /// <summary>
        /// Reads the raster
        /// </summary>
        /// <param name="pRasB">The raster to be read</param>
        /// <returns></returns>
        private IPixelBlock NewBlock(IRasterBand pRasB)
        {
            IRawPixels xRaw = (IRawPixels)pRasB;
            IPnt xAnchor = new DblPntClass();
            if (RasterMask.West > mEnvelope.LowerLeft.X)
            {
                mLeft = RasterMask.West;
                // The anchor is in pixels: a mask 300 units east of the raster edge with a cell
                // size of 30 starts reading at pixel column 10.
                xAnchor.X = (RasterMask.West - mEnvelope.LowerLeft.X) / RasterMask.CellSize;
            }
            else
            {
                mLeft = mEnvelope.LowerLeft.X;
                xAnchor.X = 0d;
            }
            if (RasterMask.East < mEnvelope.LowerRight.X)
            {
                // The column count is rounded up, so a partial cell at the east edge still gets a
                // column. For example, 95 units at cell size 30 gives 3 plus 1, which is 4
                // columns.
                mColumns = (int)((RasterMask.East - mLeft) / RasterMask.CellSize);
                if (((RasterMask.East - mLeft) % RasterMask.CellSize) > 0d)
                {
                    mColumns++;
                }
            }
            else
            {
                // When the layer ends before the mask's east edge, the read runs to the layer's
                // last column.
                mColumns = (int)(mRasterProps.Width - xAnchor.X);
            }

            // Y values grow northward while pixel rows grow southward, so the row anchor is
            // measured down from the layer's top edge.
            if (RasterMask.North < mEnvelope.UpperLeft.Y)
            {
                mTop = RasterMask.North;
                xAnchor.Y = (mEnvelope.UpperLeft.Y - RasterMask.North) / RasterMask.CellSize;
            }
            else
            {
                mTop = mEnvelope.UpperLeft.Y;
                xAnchor.Y = 0d;
            }
            if (RasterMask.South > mEnvelope.LowerLeft.Y)
            {
                // This rounds up in the same way as the column count, measured down from mTop.
                mRows = (int)((mTop - RasterMask.South) / RasterMask.CellSize);
                if (((mTop - RasterMask.South)  % RasterMask.CellSize) > 0d)
                {
                    mRows++;
                }
            }
            else
            {
                mRows = (int)(mRasterProps.Height - xAnchor.Y);
            }
            IPnt xSize = new DblPntClass();
            xSize.SetCoords(mColumns, mRows);

            // The block covers only the overlap of the layer and the mask, not the whole layer.
            IPixelBlock block = xRaw.CreatePixelBlock(xSize);
            xRaw.Read(xAnchor, block);
            return block;
        }

        /// <summary>
        /// Reads the raster value for all matching cells into the input array
        /// </summary>
        protected virtual void ReadLayerData()
        {
            // -9999 is used when the raster reports no nodata value.
            float nodata = -9999;
            if (mRasterProps.NoDataValue != null) nodata = float.Parse(mRasterProps.NoDataValue.ToString());
            float fval = 0;
            mInputCells = new int[mRows, mColumns];
            for (int row = 0; row < mRows; row++)
            {
                for (int col = 0; col < mColumns; col++)
                {
                    if (mBlock.GetVal(0, col, row) == null)
                    {
                        mInputCells[row, col] = -1;
                    }
                    else
                    {
                        fval = float.Parse(mBlock.GetVal(0, col, row).ToString());
                        // Negative values and nodata both count as unselected (-1). Every other
                        // value, including zero, becomes 1, so the actual value is not kept.
                        if (fval < 0 || fval == nodata)
                        {
                            mInputCells[row, col] = -1;
                        }
                        else
                        {
                            mInputCells[row, col] = 1;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shifts the output arrays for matching origins
        /// </summary>
        private void ShiftData()
        {
            // This is the offset in cells between the mask origin and the block origin. It is
            // truncated toward zero, so a misalignment of less than one cell is dropped.
            int shiftcol = (int)((RasterMask.West - mLeft) / RasterMask.CellSize);
            int shiftrow = (int)((mTop - RasterMask.North) / RasterMask.CellSize);
            int startcol = 0;
            int startrow = 0;
            // A negative offset means the mask cells start further in, so the loop skips them.
            // Those cells stay -1.
            if (shiftcol < 0) startcol = -shiftcol;
            if (shiftrow < 0) startrow = -shiftrow;
            // The loop stops at whichever ends first, the remaining block cells or the mask size,
            // so neither array is indexed past its end.
            int endcol = UpperLimit(shiftcol, mColumns, RasterMask.Columns);
            int endrow = UpperLimit(shiftrow, mRows, RasterMask.Rows);
            for (int row = startrow; row < endrow; row++)
            {
                for (int col = startcol; col < endcol; col++)
                {
                    mCells[row, col] = mInputCells[row + shiftrow, col + shiftcol];
                }
            }
        }

        /// <summary>
        /// Returns the count minus the offset, unless this surpasses the mask count, then returns the mask count
        /// </summary>
        /// <param name="offset"></param>
        /// <param name="mCount"></param>
        /// <param name="maskCount"></param>
        /// <returns></returns>
        private int UpperLimit(int offset, int mCount, int maskCount)
        {
            // If the block extends beyond the mask, the mask size caps the loop.
            if (maskCount < mCount - offset)
            {
                return maskCount;
            }
            else
            {
                return mCount - offset;
            }
        }

        /// <summary>
        /// Returns the value of the output array cell
        /// </summary>
        /// <param name="row"></param>
        /// <param name="col"></param>
        /// <returns></returns>
        internal int CellValue(int row, int col)
        {
            // row and col are mask coordinates and must be within RasterMask.Rows and
            // RasterMask.Columns.
            return mCells[row, col];
        }
    }
}
