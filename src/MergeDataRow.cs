using System.Linq;
using System.Windows.Forms;
using ESRI.ArcGIS.DataSourcesRaster;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;

namespace ArcFuels
{
    class MergeDataRow : SourceRow
    {
        //data members
        protected SourceList mSourceList;
        protected IRasterProps mRasterProps;
        protected IEnvelope mEnvelope;
        private float mOutputFactor;
        //in SourceRow base: mCells;

        protected float mNoDataIn;  //nodata of current input layer

        protected float[] mInputCells;
        protected IPixelBlock mBlock;
        protected int mColumns;
        protected double mLeft;

        //constructor
        internal MergeDataRow(SourceList lst, float nFactor)
        {
            mSourceList = lst;
            mNoData = -9999;  //we know we are not merging LCP files; hopefully, we will move this into SourceRow constructors
            mOutputFactor = nFactor;
        }
        internal bool SetupRow()
        {
            try
            {
                //establish an empty row across mask 
                mCells = new float[RasterMask.Columns + 1]; //dimension will be short, use 0 in place of mNoData; last field is for end not yet copied
                for (int i = 0; i < RasterMask.Columns; i++)
                {
                    mCells[i] = mNoData;
                }
                //step through each layer, transferring data we need to this empty row
                for (int i = 0; i < mSourceList.LayerNameCount; i++)
                {
                    IRaster pRas = Utils.GetRasterByName(mSourceList.LayerName(i));
                    SetMultiplierValue(mSourceList.ConversionFactor(i));
                    AddLayer(pRas);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        protected virtual void SetMultiplierValue(float cvf)
        {
            // Reciprocal unit pairs are forced to exactly 1, because their float product, for
            // example 3.048 × 0.3281, is only close to 1.
            if (cvf == 3.048f && mOutputFactor == 0.3281f ||
                cvf == 0.3048f && mOutputFactor == 3.281f ||
                cvf == 1602 && mOutputFactor == 0.0006242f ||
                cvf == 1.602f && mOutputFactor == 0.6242f)
            {
                mMultiplier = 1;
            }
            else if (cvf == 3.048 && mOutputFactor == 3.281)
            {
                mMultiplier = 10;  //round up to avoid inexact float
            }
            else if (cvf == 0.3048 && mOutputFactor == 0.3281)
            {
                mMultiplier = 0.1F;
            }
            else if (cvf == 1602 && mOutputFactor == 0.6242)
            {
                mMultiplier = 1000;
            }
            else if (cvf == 1.602 && mOutputFactor == 0.0006242)
            {
                mMultiplier = 0.001F;
            }
            else
            {
                // Any other pair uses the raw product of input conversion and output factor.
                mMultiplier = mOutputFactor * cvf;  //our categories are always two digit
            }
        }
        private void AddLayer(IRaster ras)
        {
            //create two objects for raster properties for this layer
            IRasterBandCollection collection = (IRasterBandCollection)ras;
            IRasterBand rBand = collection.Item(0);
            mRasterProps = (IRasterProps)rBand;
            mEnvelope = mRasterProps.Extent;
            // A layer that does not overlap the mask row is skipped and leaves no trace
            // in mCells.
            if (mEnvelope.LowerLeft.Y <= RasterMask.North && mEnvelope.UpperLeft.Y >= RasterMask.South &&
                mEnvelope.LowerLeft.X < RasterMask.East && mEnvelope.LowerRight.X > RasterMask.West)  //first check to see if layer overlaps row
            {
                mBlock = NewBlock(rBand);
                ReadLayerData();
                ShiftData();
            }
        }

        private IPixelBlock NewBlock(IRasterBand pRasB)
        {
            //get the interface for raw pixels
            IRawPixels pPixel = (IRawPixels)pRasB;

            //get offset into raster from upper left of extent to start of mask
            IPnt pBlockStart = new DblPntClass();
            // mLeft is the later of mask West and layer left edge, so reading starts where both
            // exist.
            if (RasterMask.West > mEnvelope.LowerLeft.X)
            {
                mLeft = RasterMask.West;
                pBlockStart.X = (RasterMask.West - mEnvelope.LowerLeft.X) / RasterMask.CellSize;  //array start is 0
            }
            else
            {
                mLeft = mEnvelope.LowerLeft.X;
                pBlockStart.X = 0;
            }
            if (RasterMask.East < mEnvelope.LowerRight.X)
            {
                // A partial trailing cell counts as a whole column. For example, East − mLeft = 95
                // with cell size 30 gives 3, plus 1 for the remainder, so 4.
                mColumns = (int)((RasterMask.East - mLeft) / RasterMask.CellSize);
                if ((RasterMask.East - mLeft) % RasterMask.CellSize > 0)
                { mColumns++; }
            }
            else
            {
                // When the layer ends inside the mask, the read runs to the layer's last column.
                mColumns = (int)(mRasterProps.Width - pBlockStart.X);   //array length
            }
            pBlockStart.Y = (mEnvelope.UpperLeft.Y - RasterMask.North) / RasterMask.CellSize;
            //if input extent does not match output extent, then input might be truncated

            //define orientation and size of the block to be read
            IPnt pBlockSize = new DblPntClass();
            pBlockSize.SetCoords(mColumns, 1);
            IPixelBlock block = pPixel.CreatePixelBlock(pBlockSize);
            pPixel.Read(pBlockStart, block);
            return block;
        }

        private void ReadLayerData()
        {
            //read nodata from input layer
            mNoDataIn = -9999;  //if input is null, we don't have to set it, but we won't try to drill down into it
            if (mRasterProps.NoDataValue != null)
            {
                // A nodata value that does not parse throws here. SetupRow catches it and returns
                // false.
                mNoDataIn = float.Parse(mRasterProps.NoDataValue.ToString());
            }
            
            //mBlock array is offset by difference between mask west and layer west
            //and it may be limited, but mColumns holds how much is left
            
            //perform the transfer to mInputCells
            mInputCells = new float[mColumns];
            ReadValues();
        }
 
        /// <summary>
        /// Layer nodata becomes the merged mNoData, and real values are scaled by mMultiplier.
        /// </summary>
        protected virtual void ReadValues()
        {
            float input = 0;
            for (int i = 0; i < mColumns; i++)
            {
                if (mBlock.GetVal(0, i, 0) == null)
                {
                    mInputCells[i] = mNoData;   //already confirmed no null, patched by exception
                }
                else
                {
                    input = float.Parse(mBlock.GetVal(0, i, 0).ToString());  //remember, we need to normalize to output raster mNoData
                    if (input == mNoDataIn)
                    {
                        mInputCells[i] = mNoData;
                    }
                    else
                    {
                        mInputCells[i] = input * mMultiplier;
                    }
                }
            }
        }

        private void ShiftData() 
        {
            // nStart is never positive, because mLeft is never west of the mask. For a layer
            // starting 3 cells east of West, nStart is −3, mStart is 3, and mask cell i takes
            // layer cell i − 3.
            int nStart = int.Parse(((RasterMask.West - mLeft) / RasterMask.CellSize).ToString("0"));
            int mStart = 0;
            if (nStart < 0) { mStart = -nStart; }  //both values are short anyway
            // Caps the loop at the smaller of the mask width and mColumns − nStart, so neither
            // array is indexed past its end.
            int mLimit = UpperLimit(nStart, mColumns, RasterMask.Columns);   //for swampy clumping results

            //slide across the raster mask, copying data heredity if the mask cell is still empty
            //but don't copy anything for row indeces if the mask is a different extent
            //mask is indexed from ZERO
            for (int i = mStart; i < mLimit; i++)
            {
                //a straight check for equal mNoData can be thrown off by floating point exacts
                //therefore, we will check for a range difference less than the granularity of any real data
                //mCells are floats because SourceRow supports merged sources of differing data types

                //SourceRow is instantiated with mNoData = 0 or mNoData = -9999
                //mNoData must be dealt with come final output to KCP, LCP, or desired raster

                if (mCells[i] == mNoData)  //only copy empty mask cells     
                { 
                    mCells[i] = mInputCells[i + nStart];  //array index within layer bounds, but outside of mask
                }
            }
        }

        /// <summary>
        /// Returns min(maskCount, mCount − offset). With offset −3 and mCount 10, the result is 13
        /// unless the mask is narrower.
        /// </summary>
        private int UpperLimit(int offset, int mCount, int maskCount)  //for swampy clumping results
        {
            if (maskCount < mCount - offset) { return maskCount; }
            else { return mCount - offset; }
        }

    }
}
