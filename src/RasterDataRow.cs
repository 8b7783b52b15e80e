using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ESRI.ArcGIS.DataSourcesRaster;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.Carto;

namespace ArcFuels
{
    class RasterDataRow : SourceRow
    {
        //data members
        protected IRasterProps mRasterProps;
        protected IEnvelope mEnvelope;

        /// <summary>
        /// Props and extent must be set before ReadLayerData, because the offset maths and
        /// SetNoDataValue read them. They are released right after the read, so neither can be used
        /// once this method returns.
        /// </summary>
        internal bool SetupRow(IRaster ras)
        {
            //create objects for raster properties
            IRasterBandCollection collection = (IRasterBandCollection)ras;
            IRasterBand rBand = collection.Item(0);
            mRasterProps = (IRasterProps)rBand;
            mEnvelope = mRasterProps.Extent;

            //get the data for this layer
            bool bRet = ReadLayerData(rBand);

            //clean up references and properties
            Marshal.ReleaseComObject(mRasterProps);
            Marshal.ReleaseComObject(mEnvelope);
            mRasterProps = null;
            mEnvelope = null;

            //pass the return value up
            return bRet;
        }
        private bool ReadLayerData(IRasterBand pRasB)
        {
            //get the interface for raw pixels
            IRawPixels pPixel = (IRawPixels)pRasB;

            //get offset into raster from upper left of extent to start of mask
            IPnt pRaster = new DblPntClass();
            // Cell offset of the mask's upper-left corner inside this layer. For example, mask
            // West 1000, layer left 900, cell size 50 gives column 2. North 4900 under a layer top
            // of 5000 gives row 2.
            pRaster.X = (RasterMask.West - mEnvelope.LowerLeft.X) / RasterMask.CellSize;
            pRaster.Y = (mEnvelope.UpperLeft.Y - RasterMask.North) / RasterMask.CellSize;

            //set nodata value
            SetNoDataValue();

            //dimension data row to length of mask
            try
            {
                // One value per mask column. The row is always exactly the mask width, whatever
                // the layer width is.
                mCells = new float[RasterMask.Columns];
            }
            catch
            {
                MessageBox.Show("Error dimensioning mCells");
                return false;
            }

            //define orientation and size of the block to be read
            IPnt pBlockSize = new DblPntClass();
            // The block is the full mask width and one row high, so each SetupRow reads a single
            // raster row.
            pBlockSize.SetCoords(RasterMask.Columns, 1);

            //read the pixels 
            try
            {
                IPixelBlock block = pPixel.CreatePixelBlock(pBlockSize); 
                pPixel.Read(pRaster, block);

                //perform the transfer to mCells
                bool bRet = ReadValues(block);

                //clean up objects
                Marshal.ReleaseComObject(pPixel);
                Marshal.ReleaseComObject(block);

                //return status of pixel reads
                return bRet;
            }
            catch (Exception e)
            {
                MessageBox.Show("Error creating PixelBlock: " + e.Message + "\n");
                return false;
            }
        }
        protected virtual void SetNoDataValue()
        {
            // A layer with no nodata defined falls back to -9999, the same value used when the
            // text cannot be parsed as a float.
            if (mRasterProps.NoDataValue == null)
            {
                mNoData = -9999;  //if input is null, do not have to actually set it, but don't want to dig down in too deep for null values
            }
            else
            {
                float input;
                if (float.TryParse(mRasterProps.NoDataValue.ToString(), out input))
                {
                    mNoData = input;
                }
                else
                {
                    MessageBox.Show("mRasterProps.NoDataValue = " + mRasterProps.NoDataValue.ToString());
                    mNoData = -9999;
                }
            }
        }
        /// <summary>
        /// Null pixels become mNoData. Any value that does not parse aborts the whole row with a
        /// message and returns false, leaving mCells partly filled.
        /// </summary>
        protected virtual bool ReadValues(IPixelBlock pBlock)
        {
            try
            {
                for (int i = 0; i < RasterMask.Columns; i++)
                {   //already confirmed no null, patched by exception
                    if (pBlock.GetVal(0, i, 0) == null)
                    {
                        mCells[i] = mNoData;
                    }
                    else
                    {
                        mCells[i] = float.Parse(pBlock.GetVal(0, i, 0).ToString());
                    }    
                }
                return true;
            }
            catch
            {
                MessageBox.Show("Error reading data from source\n");
                return false;
            }
        }
        internal void ApplyDBSubstitution(AdjustmentRow adj)
        {
            for (int i = 0; i < RasterMask.Columns; i++)
            {
                // Cells holding mNoData are skipped, so nodata passes through every substitution
                // and adjustment unchanged.
                if (mCells[i] != mNoData)   //do not adjust null values
                {
                    // The multiplier passed here is always 1 for plain rasters. LCPRasterRow
                    // passes its own multiplier.
                    mCells[i] = adj.SubstituteValue(i, mCells[i], 1);
                }
            }
        }
        internal virtual void ApplyDBAdjustment(AdjustmentRow adj)
        {
            for (int i = 0; i < RasterMask.Columns; i++)
            {
                if (mCells[i] != mNoData)  //do not adjust null values
                {
                    mCells[i] = adj.AdjustedValue(i, mCells[i]);
                }
            }
        }
        internal void ApplyShapeSubstitution(ShapeTreatRow adj)
        {
            for (int i = 0; i < RasterMask.Columns; i++)
            {
                if (mCells[i] != mNoData)   //do not adjust null values
                {
                    mCells[i] = adj.SubstituteValue(i, mCells[i]);
                }
            }
        }

        internal virtual void ApplyShapeAdjustment(ShapeTreatRow adj)
        {
            for (int i = 0; i < RasterMask.Columns; i++)
            {
                if (mCells[i] != mNoData)   //do not adjust null values
                {
                    mCells[i] = adj.AdjustedValue(i, mCells[i]);
                }
            }
        }
    }
}
