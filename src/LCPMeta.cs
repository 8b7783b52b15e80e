/*
 * Tracks the range and the distinct values seen in one layer's cells, keeping the values sorted in
 * a fixed array. Callers feed cells through AddToCategories and afterwards read Minimum, Maximum
 * and the category list.
 */
using ESRI.ArcGIS.Geodatabase;

namespace ArcFuels
{
    /// <summary>
    /// Gather metadata from merge, gathering min, max and unique values
    /// </summary>
    class LCPMeta
    {
        /// <summary>
        /// Maximum starts at the lowest 16-bit value and Minimum at the highest, so the first
        /// qualifying cell replaces both. Slot 0 is not a category; categories occupy slots 1 to
        /// mCategoryCount.
        /// </summary>
        internal LCPMeta(short noDat, short unt)
        {
            mNoData = noDat;
            mUnits = unt;
            mMaximum = -32768;
            mMinimum = 32767;
            mCategories[0] = 0;
        }
        internal string Filepath
        {
            get
            {
                return "ArcFuels";
            }
        }

        internal short Units
        {
            get
            {
                return mUnits;
            }
        }
        private short mNoData;
        /// <summary>
        /// Reports -1 once 99 distinct values are held, meaning the list stopped growing and may be
        /// incomplete.
        /// </summary>
        internal int CategoryCount
        {
            get
            {
                if (mCategoryCount < 99)
                {
                    return mCategoryCount;
                }
                else
                {
                    return -1;
                }
            }
        }
        /// <summary>
        /// i is 1-based; index 0 returns the placeholder 0.
        /// </summary>
        internal int CategoryValue(int i)
        {
            return mCategories[i];
        }
        internal int Minimum
        {
            get
            {
                return mMinimum;
            }
        }
        internal int Maximum
        {
            get
            {
                return mMaximum;
            }
        }
        private short mUnits;
        private int[] mCategories = new int[101];
        private int mCategoryCount;
        private int mMinimum;
        private int mMaximum;
        /// <summary>
        /// Maximum takes any value, but Minimum takes only non-negative values, so negative codes
        /// never lower it. While fewer than 99 categories are held, a new value is inserted in
        /// ascending order. With 3 and 7 stored, adding 5 moves 7 to slot 3 and puts 5 in slot 2;
        /// adding 9 then appends it at slot 4; adding 5 again changes nothing.
        /// </summary>
        internal void AddToCategories(int cellData)
        {
            bool found = false;
            if (mMaximum < cellData) mMaximum = cellData;
            if ((cellData >= 0) && (mMinimum > cellData)) mMinimum = cellData;
            // This check keeps the highest index written at 99, inside the 101-slot array.
            if (mCategoryCount < 99)
            {
                for (int i = 1; i <= mCategoryCount; i++)
                {
                    if (mCategories[i] == cellData)
                    {
                        found = true;
                        break;
                    }
                    if (mCategories[i] > cellData)
                    {
                        for (int j = mCategoryCount; j >= i; j--)
                        {
                            mCategories[j + 1] = mCategories[j];
                        }
                        mCategories[i] = cellData;
                        mCategoryCount++;
                        found = true;
                        break;
                    }
                }
                if (found == false)
                {
                    mCategoryCount++;
                    mCategories[mCategoryCount] = cellData;
                }
            }
        }
    }
}
