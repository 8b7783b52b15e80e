using ESRI.ArcGIS.Geodatabase;

namespace ArcFuels
{
    /// <summary>
    /// The several-attribute version of AttributeSummaryGroup: one group of features (for example
    /// the points of one polygon) with the minimum, maximum and total of each attribute, indexed
    /// in the order of the field indexes given to AddRow.
    /// </summary>
    class MultiAttributeSummaryGroup
    {
        internal string GroupName;
        private int mCount = 0;
        private float[] mTotal;
        /// <summary>
        /// As in AttributeSummaryGroup, the bounds start at the opposite extremes so the first row
        /// replaces both.
        /// </summary>
        private float[] mMin;
        private float[] mMax;

        internal MultiAttributeSummaryGroup(int nAttributes)
        {
            mTotal = new float[nAttributes];
            mMin = new float[nAttributes];
            mMax = new float[nAttributes];
            for (int i = 0; i < nAttributes; i++)
            {
                mMin[i] = float.MaxValue;
                mMax[i] = float.MinValue;
            }
        }

        /// <summary>
        /// Adds one feature: idxAttr[i] is the field index of attribute i. Throws, before anything
        /// is added, when a value is not a number.
        /// </summary>
        internal void AddRow(IFeature pFeature, int[] idxAttr)
        {
            float[] values = new float[idxAttr.Length];
            for (int i = 0; i < idxAttr.Length; i++)
            {
                values[i] = float.Parse(pFeature.get_Value(idxAttr[i]).ToString());
            }
            mCount++;
            for (int i = 0; i < idxAttr.Length; i++)
            {
                mTotal[i] += values[i];
                if (values[i] < mMin[i])
                {
                    mMin[i] = values[i];
                }
                if (values[i] > mMax[i])
                {
                    mMax[i] = values[i];
                }
            }
        }

        internal int Count
        {
            get { return mCount; }
        }

        internal float GetMinimum(int idx)
        {
            return mMin[idx];
        }

        internal float GetMaximum(int idx)
        {
            return mMax[idx];
        }

        internal float GetTotal(int idx)
        {
            return mTotal[idx];
        }

        internal float GetAverage(int idx)
        {
            // With Count at 0 this is NaN, as in AttributeSummaryGroup.
            return mTotal[idx] / mCount;
        }
    }
}
