using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.DataSourcesRaster;
using System.Windows.Forms;

namespace ArcFuels
{
    //Reads a raster band within the raster mask into a 2D array
    internal class RasterData
    {
        #region Variables

        //Raster Variables
        IRasterProps mRasterProps = null;
        /// <summary>
        /// Reads the first band into a float grid that covers exactly the RasterMask, with one
        /// array cell per mask cell.
        /// </summary>
        IEnvelope mEnvelope = null;

        //A 2D float array holding the input and output data
        protected float[,] mCells = null;
        //the "nodata" value of the raster
        protected float mNoData = -9999;

        #endregion

        /// <summary>
        /// Initializes setupvariables
        /// </summary>
        /// <param name="ras">Input raster</param>
        internal bool SetupRaster(IRaster ras)
        {
            try
            {

                //the raster is read
                IRasterBandCollection tRasBC = (IRasterBandCollection)ras;
                IRasterBand tRasB = tRasBC.Item(0);
                mRasterProps = (IRasterProps)tRasB;
                mEnvelope = mRasterProps.Extent;

                //the raster is read into a  2D array
                return ReadLayerData(tRasB);
            }
            catch
            {
                // Any exception during setup is reported only as false.
                return false;
            }
        }

        /// <summary>
        /// Reads the raster into a 2D array
        /// </summary>
        /// <param name="pRasB"></param>
        /// <returns>True for success</returns>
        private bool ReadLayerData(IRasterBand pRasB)
        {
            //the raster is read into a IPixelBlock
            IRawPixels xRaw = (IRawPixels)pRasB;
            //the IPixelBlock is anchored at the upper left corner of the RasterMask
            IPnt xAnchor = new DblPntClass();
            // The read always starts at the mask's upper-left corner, given in pixels of this
            // raster. This assumes both use the same cell size, because the anchor is divided by
            // the mask cell size.
            xAnchor.X = (RasterMask.West - mEnvelope.LowerLeft.X) / RasterMask.CellSize;
            xAnchor.Y = (mEnvelope.UpperLeft.Y - RasterMask.North) / RasterMask.CellSize;
            float xval;
            if (mRasterProps.NoDataValue == null)
            {
                mNoData = -9999;
            }
            else if (float.TryParse(mRasterProps.NoDataValue.ToString(), out xval))
            {
                mNoData = xval;
            }
            else
            {
                // If the nodata text cannot be parsed as a float, it is shown to the user and
                // -9999 is used instead.
                MessageBox.Show("mRasterProps.NoDataValue = " + mRasterProps.NoDataValue.ToString());
                mNoData = -9999;
            }
            try
            {
                // Allocating a full mask-sized grid can fail for a very large mask, so the failure
                // is caught and reported.
                mCells = new float[RasterMask.Rows, RasterMask.Columns];
            }
            catch
            {
                MessageBox.Show("Error creating array");
                return false;
            }
            IPnt xSize = new DblPntClass();
            xSize.SetCoords(RasterMask.Columns, RasterMask.Rows);
            try
            {
                IPixelBlock block = xRaw.CreatePixelBlock(xSize);
                xRaw.Read(xAnchor, block);

                //the 2D array is filled and matched
                for (int row = 0; row < RasterMask.Rows; row++)
                {
                    for (int col = 0; col < RasterMask.Columns; col++)
                    {
                        // Pixels with no value, such as those outside the raster's extent, are
                        // stored as nodata so that later comparisons skip them.
                        if (block.GetVal(0, col, row) == null)
                            mCells[row, col] = mNoData;
                        else
                            mCells[row, col] = float.Parse(block.GetVal(0, col, row).ToString());
                    }
                }
                return true;
            }
            catch
            {
                MessageBox.Show("Error reading data");
                return false;
            }
        }

        internal float NoDataValue
        {
            get { return mNoData; }
        }

        /// <summary>
        /// Returns the value of the 2D array at [row,col]
        /// </summary>
        /// <param name="row"></param>
        /// <param name="col"></param>
        /// <returns></returns>
        internal virtual float CellValue(int row, int col)
        {
            return mCells[row, col];
        }
    }
}
