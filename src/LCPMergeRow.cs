/*
 * Converts one row of a raster block into landscape cell values. Each value is checked against
 * no-data, scaled by the multiplier and capped at 32767, and every resulting value is recorded in
 * the shared metadata's categories.
 */
using ESRI.ArcGIS.DataSourcesRaster;

namespace ArcFuels
{
    class LCPMergeRow : MergeDataRow
    {
        internal LCPMergeRow(SourceList lst, LCPMeta meta) : base(lst, 1)
        {
            // The output no-data value comes from the source list, and the metadata object
            // collects categories across rows.
            mNoData = lst.OutputNoData;
            mMeta = meta;
        }

        protected override void SetMultiplierValue(float cvf)
        {
            mMultiplier = cvf;
        }

        protected override void ReadValues()
        {
            object arVals = null;

            float fVal = 0;

            for (int nCol = 0; nCol < mColumns; nCol++)
            {
                arVals = mBlock.GetVal(0, nCol, 0);
                if (arVals == null)
                {
                    mInputCells[nCol] = mNoData;
                }
                else
                {
                    fVal = float.Parse(arVals.ToString());
                    // A value of -1 becomes 0, not no-data, while other negatives and the input
                    // no-data value become the output no-data. With a multiplier of 100, 2.5 gives
                    // 250, while 400 gives 32767 because 40000 exceeds the cap.
                    if (fVal == -1)
                    {
                        mInputCells[nCol] = 0;
                    }
                    else if (fVal < 0 || fVal == mNoDataIn)
                    {
                        mInputCells[nCol] = mNoData;
                    }
                    else if (fVal * mMultiplier > 32767)
                    {
                        mInputCells[nCol] = 32767;
                    }
                    else
                    {
                        mInputCells[nCol] = fVal * mMultiplier;
                    }
                }

                // The category is the cell value truncated to int, so no-data cells are added as a
                // category too.
                mMeta.AddToCategories((int) mInputCells[nCol]);
            }
        }

    }
}
