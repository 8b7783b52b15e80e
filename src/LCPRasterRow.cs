using System.Linq;
using System.Windows.Forms;
using ESRI.ArcGIS.DataSourcesRaster;
using ESRI.ArcGIS.Geodatabase;

namespace ArcFuels
{
    class LCPRasterRow : RasterDataRow
    { 
        private float mNoDataIn = -9999;  //nodata of the input layer

        /// <summary>
        /// Landscape rows keep two nodata values: mNoData is the output value passed in, and
        /// mNoDataIn is whatever the input layer declares.
        /// </summary>
        internal bool SetupRow(IRaster ras, short noDat, int mlt, LCPMeta meta)
        {
            //pass critical values into properties
            //the call to base.SetupRow will invoke ReadLayerData and ReadValues
            //Those two methods require nodata values before dimensioning
            mNoData = noDat;  //this member belongs to SourceRow, but requires file reads for setting
            mMultiplier = mlt;
            mMeta = meta;
            return SetupRow(ras);
        }
        /// <summary>
        /// This override sets only mNoDataIn, so the caller-supplied output mNoData is never
        /// overwritten by the layer's own value.
        /// </summary>
        protected override void SetNoDataValue()
        { 
            if (mRasterProps.NoDataValue == null)
            {
                mNoDataIn = -9999;  //if input is null, do not have to actually set it, but don't want to dig down in too deep for null values
            }
            else
            { 
                float input;
                string strInput = mRasterProps.NoDataValue.ToString();
                if (float.TryParse(strInput, out input))
                {
                    mNoDataIn = input;
                }
                else
                {
                    MessageBox.Show("mRasterProps.NoDataValue = " + strInput);
                    mNoDataIn = -9999;
                }
            }
        }
        /// <summary>
        /// Mapping per pixel: -1 becomes 0, other negatives and the layer's nodata become mNoData,
        /// and everything else is scaled and capped at 32767. For example, 120 with multiplier 10
        /// gives 1200, while 4000 gives 40000 and is stored as 32767.
        /// </summary>
        protected override bool ReadValues(IPixelBlock pBlock)
        {
            try
            {
                float input = 0;
                for (int i = 0; i < RasterMask.Columns; i++)
                {
                    if (pBlock.GetVal(0, i, 0) == null)
                    {
                        mCells[i] = mNoData;   //already confirmed no null, patched by exception
                    }
                    else
                    {
                        input = float.Parse(pBlock.GetVal(0, i, 0).ToString());
                        if (input == -1)
                        {
                            mCells[i] = 0;
                        }
                        else if (input < 0 || input == mNoDataIn)
                        {
                            mCells[i] = mNoData;
                        }
                        else if (input * mMultiplier > 32767)  //short max
                        {
                            mCells[i] = 32767;
                        }
                        else
                        {
                            mCells[i] = input * mMultiplier;  //all lcp layers are type SHORT_SIGN
                        }
                    }
                    // Every cell is counted as a category, nodata and clamped values included.
                    mMeta.AddToCategories((int)mCells[i]);
                }
                return true;
            }
            catch
            {
                MessageBox.Show("Error reading data from source\n");
                return false;
            }
        }
        internal void ApplyDBSubstitution(AdjustmentRow adj, int mlt)
        {
            for (int i = 0; i < RasterMask.Columns; i++)
            {
                if (mCells[i] != mNoData)
                {
                    // Cells are cast to int before substitution, so any fractional part is dropped
                    // first.
                    mCells[i] = adj.SubstituteValue(i, (int)mCells[i], mlt);
                    mMeta.AddToCategories((int)mCells[i]);
                }
            }
        }
        /// <summary>
        /// After each adjustment the new value is registered as a category, so the metadata covers
        /// post-treatment values.
        /// </summary>
        internal override void ApplyDBAdjustment(AdjustmentRow adj)
        {
            for (int i = 0; i < RasterMask.Columns; i++)
            {
                if (mCells[i] != mNoData)
                {
                    mCells[i] = adj.AdjustedValue(i, mCells[i]);
                    mMeta.AddToCategories((int)mCells[i]);
                }
            }
        }
        internal void ApplyShapeSubstitution(ShapeTreatRow adj, int mlt)
        {
            for (int i = 0; i < RasterMask.Columns; i++)
            {
                if (mCells[i] != mNoData)
                {
                    mCells[i] = adj.SubstituteValue(i, (int)mCells[i], mlt);
                    mMeta.AddToCategories((int)mCells[i]);  //because we are overwriting LCPMeta with Setup instead of LoadExisting, we have to add categories
                }
            }
        }

        internal override void ApplyShapeAdjustment(ShapeTreatRow adj)
        {
            for (int i = 0; i < RasterMask.Columns; i++)
            {
                if (mCells[i] != mNoData)
                {
                    mCells[i] = adj.AdjustedValue(i, mCells[i]);
                    mMeta.AddToCategories((int)mCells[i]);  //because we are overwriting LCPMeta with Setup instead of LoadExisting, we have to add categories
                }
            }
        }
    }
}
