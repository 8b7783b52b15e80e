/*
 * Holds one fuel model's parameters, set by a single Initialize call and read through read-only
 * properties or by position through Parameter. Initialize checks whether the model code parses as
 * an integer. Integer codes keep the five load values and the extinction value exactly as passed.
 * Any other code has each load multiplied by .046 and the extinction value divided by 100. For
 * example, code "GR1" with hr1 = 2 and xm = 15 stores 0.092 and 0.15, while code "101" stores 2
 * and 15. The remaining values are stored unchanged in both cases.
 */
namespace ArcFuels
{
    class FuelModel
    {
        /// <summary>
        /// Whether this code parses as an integer decides the scaling applied in Initialize.
        /// </summary>
        private string mCode;
        private double mOneHour;
        private double mTenHour;
        private double mHundredHour;
        private double mHerbaceous;
        private double mWoody;
        private bool mbDynamic;
        private double mSigma1;
        private double mSigmaH;
        private double mSigmaW;
        private double mDepth;
        private double mHeat;
        private double mXMExt;

        internal void Initialize(string modCode, double hr1, double hr10, double hr100, 
                double herb, double wood, bool bDynamic, double s1, double sh, double sw, 
                double Depth, double xm, double Heat)
        {
            mCode = modCode;
            int intCode;
            // TryParse succeeds for codes such as "101" and fails for any code containing letters,
            // such as "GR1".
            bool bInt = int.TryParse(mCode, out intCode);
            if (bInt)
            {
                mOneHour = hr1;
                mTenHour = hr10;
                mHundredHour = hr100;
                mHerbaceous = herb;
                mWoody = wood;
            }
            else
            {
                // Non-integer codes: each load is scaled by .046, so an input of 2 is stored as
                // 0.092.
                mOneHour = hr1 * .046;
                mTenHour = hr10 * .046;
                mHundredHour = hr100 * .046;
                mHerbaceous = herb * .046;
                mWoody = wood * .046;
            }
            mbDynamic = bDynamic;
            mSigma1 = s1;
            mSigmaH = sh;
            mSigmaW = sw;
            mDepth = Depth;
            mHeat = Heat;
            if (bInt)
            {
                mXMExt = xm;
            }
            else
            {
                // Non-integer codes: the extinction value is divided by 100, so 25 becomes 0.25.
                mXMExt = xm / 100.0;
            }
        }

        internal string ModelCode
        {
            get { return mCode; }
        }

        /// <summary>
        /// Positions 1 to 5 map to the one-hour, ten-hour, hundred-hour, herbaceous and woody
        /// loads. Any other index, including 0, returns 0.
        /// </summary>
        internal double Parameter(int idx)
        {
            switch (idx)
            {
                case 1: return mOneHour;
                case 2: return mTenHour;
                case 3: return mHundredHour;
                case 4: return mHerbaceous;
                case 5: return mWoody;
                default: return 0;
            }
        }

        internal double OneHour
        {
            get { return mOneHour; }
        }
        internal double TenHour
        {
            get { return mTenHour; }
        }
        internal double HundredHour
        {
            get { return mHundredHour; }
        }
        internal double Herbaceous
        {
            get { return mHerbaceous; }
        }
        internal double Woody
        {
            get { return mWoody; }
        }
        internal bool bDynamic
        {
            get { return mbDynamic; }
        }
        internal double Sigma1
        {
            get { return mSigma1; }
        }
        internal double SigmaH
        {
            get { return mSigmaH; }
        }
        internal double SigmaW
        {
            get { return mSigmaW; }
        }
        internal double Depth
        {
            get { return mDepth; }
        }
        internal double Heat
        {
            get { return mHeat; }
        }
        internal double XMExt
        {
            get { return mXMExt; }
        }
    }
}
