/*
 * Accumulates the count, sum, minimum and maximum of one numeric attribute over features passed
 * one by one to AddRow. The average is worked out from the sum and count when it is read.
 */
using ESRI.ArcGIS.Geodatabase;

namespace ArcFuels
{
    class AttributeSummaryGroup
    {
        internal string GroupName;
        private int mCount = 0;
        private float mTotal = 0;
        /// <summary>
        /// Min and max start at the opposite float extremes, so the first value added replaces
        /// both; with no rows they stay at those extremes.
        /// </summary>
        private float mMin = float.MaxValue;
        private float mMax = float.MinValue;

        internal void AddRow(IFeature pFeature, int idxAttr)
        {
            this.mCount++;
            // single-type cast because that's the highest resolution raster-related float fields can be
            float fValue = float.Parse(pFeature.get_Value(idxAttr).ToString());
            this.mTotal += fValue;
            if (fValue < mMin)
            {
                this.mMin = fValue;
            }
            if (fValue > mMax)
            {
                this.mMax = fValue;
            }
        }

        internal float Minimum
        {
            get { return mMin; }
        }

        internal float Maximum
        {
            get { return mMax; }
        }

        internal float Total
        {
            get { return mTotal; }
        }

        internal int Count
        {
            get { return mCount; }
        }

        internal float Average
        {
            // With no rows this is 0f/0f, which gives NaN rather than an exception.
            get { return mTotal / mCount; }
        }
    }
}
