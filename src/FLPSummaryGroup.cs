using ESRI.ArcGIS.Geodatabase;

namespace ArcFuels
{
    /// <summary>
    /// Aggregate group for foliage light penetration results
    /// </summary>
    //the group holds aggregate information for one entire run of the Foliage Light Penetration tool
    //it calculates the average burn, the conditional and expected values of the PFL for each set of five stratum and the crown fraction burned
    internal class FLPSummaryGroup
    {
        /// <summary>
        /// Sums are stored per burn-value set (bpsize) and per PFL field (prbsize). The getters
        /// divide by the row counts, so they must only be called after AddRow.
        /// </summary>
        internal string GroupName;
        int mSetCount;
        int mRowCount;  //total plot lists in dbf
        int mCFLCount;  //total plot lists with a burn value >0

        int[] mCndCount;
        int[] mSetCndCount;  //plot lists with a burn value >0, per burn-value set
        float[] sumPBurn;
        float[] sumCndPFL;
        float[] sumExpPFL;
        float[] sumCFL;
        float mCFLrow = 0;
        float mCFLmin = float.MaxValue;
        /// <summary>
        /// Min and max start at their extreme values, so their properties return 0 until a row with
        /// a burn value greater than 0 has been added.
        /// </summary>
        float mCFLmax = float.MinValue;
        float mCFLsum = 0;
        int mCFLsumCount = 0;

        /// <summary>
        /// Sets the group array sizes
        /// </summary>
        /// <param name="bpsize"></param>
        /// <param name="prbsize"></param>
        internal void SetSize(int bpsize, int prbsize)
        {
            mSetCount = bpsize;
            mCndCount = new int[prbsize];
            mSetCndCount = new int[bpsize];
            sumPBurn = new float[bpsize];
            sumCndPFL = new float[prbsize];
            sumExpPFL = new float[prbsize];
            sumCFL = new float[bpsize];
        }

        /// <summary>
        /// Processes a single IFeature PtPFL
        /// </summary>
        //The foliage light penetration information is stored in a PtPFL[x] dbf in the Plot Light Conditions (lightconditions.gdb;FLP_(GroupName)_PtPFL) geodatabase
        //The first field is always the Fccs Number followed by the burn value for each set of five (depth) starting at the bottom and working up.
        //Followed by the PFL for the upper stratum (points 1 to 5) all the way up to the nth stratum
        //The AddRow method needs the feature to be processed and two integer arrays containing the field numbers for the burn value sets and PFL set
        //The burn value field numbers are stored in idxbp and the PFL field numbers are stored in idxPrb
        internal void AddRow(IFeature pFeature, int[] idxbp, int[] idxPrb)
        {
            mRowCount++;  
            // The fields are processed from the top down, starting with the last burn-value set.
            int ibp = idxbp.Length - 1;
            
            //get the burn value
            float bpFloat = float.Parse(pFeature.get_Value(idxbp[ibp]).ToString());
            //check if the burn value is >0
            if (bpFloat > 0)
            {
                mCFLCount++;
                mSetCndCount[ibp]++;
            }
            mCFLrow = 0;
            sumPBurn[ibp] += bpFloat;
            float fil = RiskOptions.TopFIL20Value;
            for (int i = idxPrb.Length - 1; i >= 0; i--)
            {
                // The field indexes must be in ascending order in the table. When a PFL field
                // comes before the current burn field, it belongs to the next lower set, so the
                // burn value and the fill weight are reset.
                if (idxPrb[i] < idxbp[ibp])
                {
                    ibp--;
                    bpFloat = float.Parse(pFeature.get_Value(idxbp[ibp]).ToString());
                    sumPBurn[ibp] += bpFloat;
                    if (bpFloat > 0) mSetCndCount[ibp]++;
                    fil = RiskOptions.TopFIL20Value;
                }
                if (bpFloat > 0)
                {
                    mCndCount[i]++;
                }
                sumCndPFL[i] += float.Parse(pFeature.get_Value(idxPrb[i]).ToString());
                sumExpPFL[i] += float.Parse(pFeature.get_Value(idxPrb[i]).ToString()) * bpFloat;
                sumCFL[ibp] += float.Parse(pFeature.get_Value(idxPrb[i]).ToString()) * fil;
                mCFLrow += float.Parse(pFeature.get_Value(idxPrb[i]).ToString()) * fil;
                // Each lower point in the set is weighted 0.5 less than the one above, counting
                // down from TopFIL20Value.
                fil -= .5f;
            }
            // bpFloat now holds the lowest set's burn value, so the min, max and sum only count
            // rows where that value is greater than 0.
            if (bpFloat > 0)
            {
                mCFLsumCount++;
                if (mCFLrow < mCFLmin) mCFLmin = mCFLrow;
                if (mCFLrow > mCFLmax) mCFLmax = mCFLrow;
                mCFLsum += mCFLrow;
            }
        }

        internal void AddFPARow(IFeature pFeature, int[] idxbp, int[] idxPrb)
        {
            mRowCount++;
            int ibp = idxbp.Length - 1;

            //get the burn value
            float bpFloat = float.Parse(pFeature.get_Value(idxbp[ibp]).ToString());
            //check if the burn value is >0
            if (bpFloat > 0)
            {
                mCFLCount++;
                mSetCndCount[ibp]++;
            }
            mCFLrow = 0;
            sumPBurn[ibp] += bpFloat;
            // Like AddRow, but with six strata per set. The weights are TopFIL6Value for the top
            // stratum, then 10, then 2*s-1 for s = 4 down to 1, which gives 7, 5, 3, 1.
            float fil = RiskOptions.TopFIL6Value;
            int stratum = 6;
            for (int i = idxPrb.Length - 1; i >= 0; i--)
            {
                if (idxPrb[i] < idxbp[ibp])
                {
                    ibp--;
                    bpFloat = float.Parse(pFeature.get_Value(idxbp[ibp]).ToString());
                    sumPBurn[ibp] += bpFloat;
                    if (bpFloat > 0) mSetCndCount[ibp]++;
                    fil = RiskOptions.TopFIL6Value;
                    stratum = 6;
                }
                if (bpFloat > 0)
                {
                    mCndCount[i]++;
                }
                sumCndPFL[i] += float.Parse(pFeature.get_Value(idxPrb[i]).ToString());
                sumExpPFL[i] += float.Parse(pFeature.get_Value(idxPrb[i]).ToString()) * bpFloat;
                sumCFL[ibp] += float.Parse(pFeature.get_Value(idxPrb[i]).ToString()) * fil;
                mCFLrow += float.Parse(pFeature.get_Value(idxPrb[i]).ToString()) * fil;
                stratum--;
                fil = stratum * 2 - 1;
                if (stratum == 5) fil = 10;
            }
            if (bpFloat > 0)
            {
                mCFLsumCount++;
                if (mCFLrow < mCFLmin) mCFLmin = mCFLrow;
                if (mCFLrow > mCFLmax) mCFLmax = mCFLrow;
                mCFLsum += mCFLrow;
            }
        }

        internal float GetPBurn(int idx)
        {
            // If no rows have been added, mRowCount is 0 and the float division gives NaN.
            return sumPBurn[idx] / mRowCount;
        }
        internal float GetCndPFL(int idx)
        {
            if (mCndCount[idx] == 0)
                return 0;
            else
                return sumCndPFL[idx] / mCndCount[idx];
        }
        internal float GetExpPFL(int idx)
        {
            return sumExpPFL[idx] / mRowCount;
        }
        internal float GetCFL(int idx)
        {
            // Both the sum and the count are per burn-value set.
            if (mSetCndCount[idx] == 0) 
                return 0;
            else 
                return sumCFL[idx] / mSetCndCount[idx];
        }
        internal float MinimumCFL
        {
            get
            {
                if (mCFLCount == 0)
                    return 0;
                else
                    return mCFLmin;
            }
        }
        internal float MaximumCFL
        {
            get
            {
                if (mCFLCount == 0)
                    return 0;
                else
                    return mCFLmax;
            }
        }
        internal float AverageCFL
        {
            get
            {
                if (mCFLsumCount == 0)
                    return 0;
                else
                    return mCFLsum / mCFLsumCount;
            }
        }
    }
}
