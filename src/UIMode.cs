/*
 * Holds small shared helpers: a counter that shows a wait cursor while display work is in
 * progress, a rule that tests a pixel value and computes its replacement, and fixed fuel-model
 * tables. The fuel-model methods convert between three forms of the same model: its text code, an
 * integer code, and a zero-based position. That position matches the order of FuelModelList and of
 * the first 53 combo box entries. MoistureCorrection is separate: it builds a short text key from
 * month, shading, aspect, slope and elevation, then reads an integer from a fixed table. The
 * UIMode state is static, so every caller in the process shares one counter.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.DataSourcesRaster;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.Framework;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Geoprocessor;
using ESRI.ArcGIS.Geoprocessing;

namespace ArcFuels
{ 
    /// <summary>
    /// Tracks whether code is inside a display operation, using a counter rather than a flag so
    /// that display operations can nest. Each StartDisplayMode must be matched by exactly one
    /// EndDisplayMode, or the cursor and both properties stay in the wrong state.
    /// </summary>
    internal class UIMode
    {
        /// <summary>
        /// Nesting depth of display operations. Zero means none is running; the properties treat
        /// any value above zero as display mode.
        /// </summary>
        static private int mDisplayCount = 0;
        /// <summary>
        /// Set by the first StartDisplayMode and never cleared, so bUserMode stays false until at
        /// least one display operation has started and ended.
        /// </summary>
        static private bool mbInitialized = false;

        /// <summary>
        /// Enters one level of display mode and shows the wait cursor. A nested call only raises
        /// the count; the cursor is already set.
        /// </summary>
        internal static void StartDisplayMode()
        {
            // Marking the class as initialized here is what later lets bUserMode return true once
            // the count drops back to zero.
            mbInitialized = true;
            Cursor.Current = Cursors.WaitCursor;
            mDisplayCount++;
        }

        /// <summary>
        /// True while at least one StartDisplayMode has not yet been matched by an EndDisplayMode.
        /// </summary>
        internal static bool bDisplayMode
        {
            get { if (mDisplayCount > 0) return true; else return false; }
        }

        internal static bool bUserMode
        {
            // only return true if we have been initialized and not in display mode
            get 
            { 
                // Before the first StartDisplayMode, user mode is reported false even though the
                // count is zero.
                if (!mbInitialized) return false; 
                else if (mDisplayCount > 0) return false; 
                else return true; 
            }
        }

        /// <summary>
        /// Leaves one level of display mode. The cursor is restored only when the outermost level
        /// ends; for example, two starts followed by one end leave the count at 1 and keep the wait
        /// cursor.
        /// </summary>
        internal static void EndDisplayMode()
        {
            mDisplayCount--;
            // The check is for exactly zero, so an extra EndDisplayMode that drives the count
            // negative does not reset the cursor. A negative count is still read as not in display
            // mode by both properties.
            if (mDisplayCount == 0) Cursor.Current = Cursors.Default;
        }

    }

    /// <summary>
    /// One rule for changing raster values. A pixel value is first tested against either a single
    /// comparison or a low/high range, and on a match NewValue gives the replacement. Fields not
    /// set by the chosen constructor keep their defaults and are ignored: a single-comparison item
    /// never reads mHighValue or mHighCompare.
    /// </summary>
    internal class ModificationItem
    {
        /// <summary>
        /// Threshold for a single comparison, or the lower bound of a range.
        /// </summary>
        private float mValue = 0;
        /// <summary>
        /// Operator text for the single comparison or the lower bound. Only "&lt;" is treated as
        /// strict for the lower bound; any other text means inclusive.
        /// </summary>
        private string mCompare = "=";
        /// <summary>
        /// Chooses between the single-comparison form and the range form in both ValuesString and
        /// bMatch.
        /// </summary>
        private bool mbBetween = false;
        private float mHighValue = 0;
        /// <summary>
        /// Upper-bound operator. Only "&lt;" is strict; any other text means inclusive (&lt;=).
        /// </summary>
        private string mHighCompare = "<=";
        /// <summary>
        /// "+" adds, "*" multiplies, and any other text, including the default "-&gt;", replaces
        /// the pixel with mChangeValue.
        /// </summary>
        private string mChangeType = "->";
        private float mChangeValue = 0;

        /// <summary>
        /// Builds a single-comparison rule. For example, (5, "&gt;=", "+", 2) matches pixel values
        /// of 5 or more and adds 2 to them.
        /// </summary>
        internal ModificationItem(float val, string cmp, string chg, float chgval)
        {
            mValue = val;
            mCompare = cmp;
            mChangeType = chg;
            mChangeValue = chgval;
        }

        /// <summary>
        /// Builds a range rule. For example, (12, "&lt;", 15, "&lt;=", "-&gt;", 0) matches 12 &lt;
        /// x &lt;= 15 and sets those pixels to 0.
        /// </summary>
        internal ModificationItem(float lval, string lcmp, float hval, string hcmp, string chg, float chgval)
        {
            mbBetween = true;
            mValue = lval;
            mCompare = lcmp;
            mHighValue = hval;
            mHighCompare = hcmp;
            mChangeType = chg;
            mChangeValue = chgval;
        }

        /// <summary>
        /// Display text for the condition. The range form has no spaces and puts the lower bound
        /// first; the example above shows as "12&lt;x&lt;=15", while a single rule shows as "x
        /// &gt;= 5".
        /// </summary>
        internal string ValuesString
        {
            get
            {
                // The float values are formatted with the current culture by string concatenation,
                // so the decimal separator follows the user's locale.
                if (!mbBetween) return "x " + mCompare + " " + mValue;
                else return mValue + mCompare + "x" + mHighCompare + mHighValue;
            }
        }

        /// <summary>
        /// Display text for the change. Any change type other than "+" or "*" is shown as a
        /// replacement "-&gt;", which matches how NewValue treats it.
        /// </summary>
        internal string ChangeString
        {
            get
            {
                if (mChangeType == "+") return "+ " + mChangeValue;
                if (mChangeType == "*") return "* " + mChangeValue;
                else return "-> " + mChangeValue;
            }
        }

        /// <summary>
        /// Returns the replacement for a pixel that bMatch accepted; it does not check the match
        /// itself. For example, with "*" and 1.5, a pixel of 10 becomes 15; with "+" and 1.5 it
        /// becomes 11.5; with "-&gt;" and 1.5 it becomes 1.5 whatever its old value.
        /// </summary>
        internal float NewValue(float pixelval)
        {
            if (mChangeType == "*") return pixelval*mChangeValue;
            else if (mChangeType == "+") return pixelval + mChangeValue;
            else return mChangeValue;
        }

        /// <summary>
        /// Tests one pixel value against the rule. A single rule uses the operator in mCompare. A
        /// range rule requires both bounds to hold, with each bound's strictness taken from its own
        /// operator.
        /// </summary>
        internal bool bMatch(float pixelval)
        {
            if (!mbBetween)
            {
                // Each recognised operator falls through to the return false after the switch when
                // its test fails.
                switch (mCompare)
                {
                    case ">=": if (pixelval >= mValue) return true; break;
                    case ">": if (pixelval > mValue) return true; break;
                    case "<=": if (pixelval <= mValue) return true; break;
                    case "<": if (pixelval < mValue) return true; break;
                    // "=", and any operator text not listed above, means exact float equality, so
                    // 2.0 matches 2.0 but not 1.9999999.
                    default: return pixelval == mValue;
                }
                return false;
            }
            else
            {
                //compare x mCompare mValue && x mHighCompare mHighValue
                //x > 12 && x <= 15
                bool bRetVal = false;
                // The low operator is written as it reads from the left (value < x), so "<" means
                // the pixel must be strictly greater than mValue. For example, with 12 "<", a
                // pixel of 12 fails and 12.5 passes.
                if (mCompare == "<") bRetVal = pixelval > mValue;
                else bRetVal = pixelval >= mValue;

                // With "<=" and 15 as the upper bound, a pixel of 15 passes; with "<", a pixel of
                // 15 fails.
                if (mHighCompare == "<") return bRetVal && (pixelval < mHighValue);
                else return bRetVal && (pixelval <= mHighValue);
            }
        }

    }

    /// <summary>
    /// Static tables for fuel models. Codes "1" to "13" have integer codes 1 to 13, and each
    /// lettered family has its own block of integer codes (GR 101–109, GS 121–124, SH 141–149, TU
    /// 161–165, TL 181–189, SB 201–204). Positions 0 to 52 follow the same order in every method
    /// here.
    /// </summary>
    internal class FuelModelData
    {
        /// <summary>
        /// Returns a FuelModel filled with the fixed parameter set for the given text code.
        /// Initialize takes the parameters by position, so a new entry must keep the same argument
        /// order as its neighbours. Matching is exact and case-sensitive: "gr1", " GR1" and the NB
        /// codes match no case, and the model is returned as its constructor left it.
        /// </summary>
        internal static FuelModel GetFuelModel(string code)
        {
            FuelModel retModel = new FuelModel();

            // Only the 53 codes in FuelModelList have entries here; LoadFuelModels also offers NB1
            // to NB5, and selecting one of those leads to the default-constructed model.
            switch (code)
            {
                // anderson 12, 13
                case "1":   retModel.Initialize("1", 0.034, 0.0, 0.0, 0.0, 0.0, false, 3500, 99.0, 99.0, 1.0, 0.12, 8000); break;
                case "2":   retModel.Initialize("2", 0.092, 0.046, 0.023, 0.023, 0.0, false, 3000, 1500, 99.0, 1.0, 0.15, 8000); break;
                case "3":   retModel.Initialize("3", 0.138, 0.0, 0.0, 0.0, 0.0, false, 1500, 99.0, 99.0, 2.5, 0.25, 8000); break;
                case "4":   retModel.Initialize("4", 0.230, 0.184, 0.092, 0.0, 0.230, false, 2000, 99.0, 1500, 6.0, 0.2, 8000); break;
                case "5":   retModel.Initialize("5", 0.046, 0.023, 0.0, 0.0, 0.092, false, 2000, 99.0, 1500, 2.0, 0.2, 8000); break;
                case "6":   retModel.Initialize("6", 0.069, 0.115, 0.092, 0.0, 0.0, false, 1750, 99.0, 99.0, 2.5, 0.25, 8000); break;
                case "7":   retModel.Initialize("7", 0.052, 0.086, 0.069, 0.0, 0.017, false, 1750, 99.0, 1500, 2.5, 0.4, 8000); break;
                case "8":   retModel.Initialize("8", 0.069, 0.046, 0.115, 0.0, 0.0, false, 2000, 99.0, 99.0, 0.2, 0.3, 8000); break;
                case "9":   retModel.Initialize("9", 0.134, 0.019, 0.007, 0.0, 0.0, false, 2500, 99.0, 99.0, 0.2, 0.25, 8000); break;
                case "10":  retModel.Initialize("10", 0.138, 0.092, 0.230, 0.0, 0.092, false, 2000, 99.0, 1500, 1.0, 0.25, 8000); break;
                case "11":  retModel.Initialize("11", 0.069, 0.207, 0.253, 0.0, 0.0, false, 1500, 99.0, 99.0, 1.0, 0.15, 8000); break;
                case "12":  retModel.Initialize("12", 0.184, 0.644, 0.759, 0.0, 0.0, false, 1500, 99.0, 99.0, 2.3, 0.2, 8000); break;
                case "13":  retModel.Initialize("13", 0.322, 1.058, 1.288, 0.0, 0.0, false, 1500, 99.0, 99.0, 3.0, 0.25, 8000); break;
            
            //scott and burgan
                // grass
                case "GR1": retModel.Initialize("GR1", 0.100, 0.0, 0.0, 0.300, 0.0, true, 2200, 2000, 9999, 0.4, 15, 8000); break;
                // The lettered entries pass true or false as the sixth argument according to the
                // table itself; the value is fixed per code and is not derived from anything here.
                case "GR2": retModel.Initialize("GR2", 0.100, 0.0, 0.0, 1.000, 0.0, true, 2000, 1800, 9999, 1.0, 15, 8000); break;
                case "GR3": retModel.Initialize("GR3", 0.100, 0.400, 0.0, 1.500, 0.0, true, 1500, 1300, 9999, 2.0, 30, 8000); break;
                case "GR4": retModel.Initialize("GR4", 0.250, 0.0, 0.0, 1.900, 0.0, true, 2000, 1800, 9999, 2.0, 15, 8000); break;
                case "GR5": retModel.Initialize("GR5", 0.400, 0.0, 0.0, 2.500, 0.0, true, 1800, 1600, 9999, 1.5, 40, 8000); break;
                case "GR6": retModel.Initialize("GR6", 0.100, 0.0, 0.0, 3.400, 0.0, true, 2200, 2000, 9999, 1.5, 40, 9000); break;
                case "GR7": retModel.Initialize("GR7", 1.000, 0.0, 0.0, 5.400, 0.0, true, 2000, 1800, 9999, 3.0, 15, 8000); break;
                case "GR8": retModel.Initialize("GR8", 0.500, 1.000, 0.0, 7.300, 0.0, true, 1500, 1300, 9999, 4.0, 30, 8000); break;
                case "GR9": retModel.Initialize("GR9", 1.000, 1.000, 0.0, 9.000, 0.0, true, 1800, 1600, 9999, 5.0, 40, 8000); break;

                // grass-shrub
                case "GS1": retModel.Initialize("GS1", 0.200, 0.0, 0.0, 0.5, 0.65, true, 2000, 1800, 1800, 0.9, 15, 8000); break;
                case "GS2": retModel.Initialize("GS2", 0.500, 0.5, 0.0, 0.6, 1.0, true, 2000, 1800, 1800, 1.5, 15, 8000); break;
                case "GS3": retModel.Initialize("GS3", 0.300, 0.25, 0.0, 1.45, 1.25, true, 1800, 1600, 1600, 1.8, 40, 8000); break;
                case "GS4": retModel.Initialize("GS4", 1.9, 0.3, 0.1, 3.4, 7.1, true, 1800, 1600, 1600, 2.1, 40, 8000); break;

                //shrub
                case "SH1": retModel.Initialize("SH1", 0.25, 0.25, 0.0, 0.15, 1.3, true, 2000, 1800, 1600, 1.0, 15, 8000); break;
                case "SH2": retModel.Initialize("SH2", 1.35, 2.4, 0.75, 0.0, 3.85, false, 2000, 9999, 1600, 1.0, 15, 8000); break;
                case "SH3": retModel.Initialize("SH3", 0.45, 3.0, 0.0, 0.0, 6.2, false, 1600, 9999, 1400, 2.4, 40, 8000); break;
                case "SH4": retModel.Initialize("SH4", 0.85, 1.15, 0.2, 0.0, 2.55, false, 2000, 1800, 1600, 3.0, 30, 8000); break;
                case "SH5": retModel.Initialize("SH5", 3.6, 2.1, 0.0, 0.0, 2.9, false, 750, 9999, 1600, 6.0, 15, 8000); break;
                case "SH6": retModel.Initialize("SH6", 2.9, 1.45, 0.0, 0.0, 1.4, false, 750, 9999, 1600, 2.0, 30, 8000); break;
                case "SH7": retModel.Initialize("SH7", 3.5, 5.3, 2.2, 0.0, 3.4, false, 750, 9999, 1600, 6.0, 15, 8000); break;
                case "SH8": retModel.Initialize("SH8", 2.05, 3.4, 0.85, 0.0, 4.35, false, 750, 9999, 1600, 3.0, 40, 8000); break;
                case "SH9": retModel.Initialize("SH9", 4.5, 2.45, 0.0, 1.55, 7.0, true, 750, 1800, 1500, 4.4, 40, 8000); break;

                //timber-shrub
                case "TU1": retModel.Initialize("TU1", 0.2, 0.9, 1.5, 0.2, 0.9, true, 2000, 1800, 1600, 0.6, 20, 8000); break;
                case "TU2": retModel.Initialize("TU2", 0.95, 1.8, 1.25, 0.0, 0.2, false, 2000, 9999, 1600, 1.0, 30, 8000); break;
                case "TU3": retModel.Initialize("TU3", 1.1, 0.15, 0.25, 0.65, 1.1, true, 1800, 1600, 1400, 1.3, 30, 8000); break;
                case "TU4": retModel.Initialize("TU4", 4.5, 0.0, 0.0, 0.0, 2.0, false, 2300, 9999, 2000, 0.5, 12, 8000); break;
                case "TU5": retModel.Initialize("TU5", 4.0, 4.0, 3.0, 0.0, 3.0, false, 1500, 9999, 750, 1.0, 25, 8000); break;

                //timber litter
                case "TL1": retModel.Initialize("TL1", 1.0, 2.2, 3.6, 0.0, 0.0, false, 2000, 9999, 9999, 0.2, 30, 8000); break;
                case "TL2": retModel.Initialize("TL2", 1.4, 2.3, 2.2, 0.0, 0.0, false, 2000, 9999, 9999, 0.2, 25, 8000); break;
                case "TL3": retModel.Initialize("TL3", 0.5, 2.2, 2.8, 0.0, 0.0, false, 2000, 9999, 9999, 0.3, 20, 8000); break;
                case "TL4": retModel.Initialize("TL4", 0.5, 1.5, 4.2, 0.0, 0.0, false, 2000, 9999, 9999, 0.4, 25, 8000); break;
                case "TL5": retModel.Initialize("TL5", 1.15, 2.5, 4.4, 0.0, 0.0, false, 2000, 9999, 1600, 0.6, 25, 8000); break;
                case "TL6": retModel.Initialize("TL6", 2.4, 1.2, 1.2, 0.0, 0.0, false, 2000, 9999, 9999, 0.3, 25, 8000); break;
                case "TL7": retModel.Initialize("TL7", 0.3, 1.4, 8.1, 0.0, 0.0, false, 2000, 9999, 9999, 0.4, 25, 8000); break;
                case "TL8": retModel.Initialize("TL8", 5.8, 1.4, 1.1, 0.0, 0.0, false, 1800, 9999, 9999, 0.3, 35, 8000); break;
                case "TL9": retModel.Initialize("TL9", 6.65, 3.3, 4.15, 0.0, 0.0, false, 1800, 9999, 1600, 0.6, 35, 8000); break;

                //slash-blowdown
                case "SB1": retModel.Initialize("SB1", 1.5, 3.0, 11.0, 0.0, 0.0, false, 2000, 9999, 9999, 1.0, 25, 8000); break;
                case "SB2": retModel.Initialize("SB2", 4.5, 4.25, 4.0, 0.0, 0.0, false, 2000, 9999, 9999, 1.0, 25, 8000); break;
                case "SB3": retModel.Initialize("SB3", 5.5, 2.75, 3.0, 0.0, 0.0, false, 2000, 9999, 9999, 1.2, 25, 8000); break;
                case "SB4": retModel.Initialize("SB4", 5.25, 3.5, 5.25, 0.0, 0.0, false, 2000, 9999, 9999, 2.7, 25, 8000); break;

            }

            // A new FuelModel is created on every call, so callers may change the returned object
            // without affecting later lookups.
            return retModel;
        }

        /// <summary>
        /// Lists the 53 text codes in the same order as FuelModelIndex positions 0 to 52. For
        /// example, "GR1" is at position 13, which is what FuelModelIndex(101) returns. A new code
        /// must be added here, in GetFuelModel, FuelModelNumber, FuelModelCode, FuelModelIndex and
        /// LoadFuelModels at matching positions.
        /// </summary>
        internal static List<string> FuelModelList()
        {
            // A new list is built on each call, so changes made by a caller do not carry over.
            List<string> retList = new List<string>();
            retList.Add("1");
            retList.Add("2");
            retList.Add("3");
            retList.Add("4");
            retList.Add("5");
            retList.Add("6");
            retList.Add("7");
            retList.Add("8");
            retList.Add("9");
            retList.Add("10");
            retList.Add("11");
            retList.Add("12");
            retList.Add("13");
            retList.Add("GR1");
            retList.Add("GR2");
            retList.Add("GR3");
            retList.Add("GR4");
            retList.Add("GR5");
            retList.Add("GR6");
            retList.Add("GR7");
            retList.Add("GR8");
            retList.Add("GR9");
            retList.Add("GS1");
            retList.Add("GS2");
            retList.Add("GS3");
            retList.Add("GS4");
            retList.Add("SH1");
            retList.Add("SH2");
            retList.Add("SH3");
            retList.Add("SH4");
            retList.Add("SH5");
            retList.Add("SH6");
            retList.Add("SH7");
            retList.Add("SH8");
            retList.Add("SH9");
            retList.Add("TU1");
            retList.Add("TU2");
            retList.Add("TU3");
            retList.Add("TU4");
            retList.Add("TU5");
            retList.Add("TL1");
            retList.Add("TL2");
            retList.Add("TL3");
            retList.Add("TL4");
            retList.Add("TL5");
            retList.Add("TL6");
            retList.Add("TL7");
            retList.Add("TL8");
            retList.Add("TL9");
            retList.Add("SB1");
            retList.Add("SB2");
            retList.Add("SB3");
            retList.Add("SB4");
            return retList;
        }

        /// <summary>
        /// Fills a combo box with a description for each code, replacing any existing items. The
        /// first 53 items line up with FuelModelList, so a SelectedIndex below 53 is also a
        /// FuelModelIndex position. Each item begins with its code padded to four characters, for
        /// example "10  Timber" and "GR1 Short".
        /// </summary>
        internal static void LoadFuelModels(System.Windows.Forms.ComboBox Combo1)
        {
            Combo1.Items.Clear();
            // Order matters here: code that maps between SelectedIndex and fuel model numbers
            // through FuelModelIndex relies on this sequence.
            Combo1.Items.Add("1   Short grass (1 ft)");
            Combo1.Items.Add("2   Timber (grass and understory)");
            Combo1.Items.Add("3   Tall grass (2.5 ft)");
            Combo1.Items.Add("4   Chaparral (6 ft)");
            Combo1.Items.Add("5   Brush (2 ft)");
            Combo1.Items.Add("6   Dormant brush, hardwood slash");
            Combo1.Items.Add("7   Southern rough");
            Combo1.Items.Add("8   Closed timber litter");
            Combo1.Items.Add("9   Hardwood litter");
            Combo1.Items.Add("10  Timber (litter and understory)");
            Combo1.Items.Add("11  Light logging slash");
            Combo1.Items.Add("12  Medium logging slash");
            Combo1.Items.Add("13  Heavy logging slash");
            Combo1.Items.Add("GR1 Short, sparse dry climate grass");
            Combo1.Items.Add("GR2 Low load, dry climate grass");
            Combo1.Items.Add("GR3 Low load, very coarse, humid climate grass");
            Combo1.Items.Add("GR4 Moderate load, dry climate grass");
            Combo1.Items.Add("GR5 Low load, humid climate grass");
            Combo1.Items.Add("GR6 Moderate load, humid climate grass");
            Combo1.Items.Add("GR7 High load, dry climate grass");
            Combo1.Items.Add("GR8 High load, very coarse, humid climate grass");
            Combo1.Items.Add("GR9 Very high load, humid climate grass");
            Combo1.Items.Add("GS1 Low load, dry climate grass-shrub");
            Combo1.Items.Add("GS2 Moderate load, dry climate grass-shrub");
            Combo1.Items.Add("GS3 Moderate load, humid climate grass-shrub");
            Combo1.Items.Add("GS4 High load, humid climate grass-shrub");
            Combo1.Items.Add("SH1 Low load, dry climate shrub");
            Combo1.Items.Add("SH2 Moderate load, dry climate shrub");
            Combo1.Items.Add("SH3 Moderate load, humid climate shrub");
            Combo1.Items.Add("SH4 Low load, humid climate timber-shrub");
            Combo1.Items.Add("SH5 High load, dry climate shrub");
            Combo1.Items.Add("SH6 Low load, humid climate shrub");
            Combo1.Items.Add("SH7 Very high load, dry climate shrub");
            Combo1.Items.Add("SH8 High load, humid climate shrub");
            Combo1.Items.Add("SH9 Very high load, humid climate shrub");
            Combo1.Items.Add("TU1 Low load, dry climate timber-grass-shrub");
            Combo1.Items.Add("TU2 Moderate load, humid climate timber-shrub");
            Combo1.Items.Add("TU3 Moderate load, humid climate timber-grass-shrub");
            Combo1.Items.Add("TU4 Dwarf conifer with moss");
            Combo1.Items.Add("TU5 Very high load, dry climate timber-shrub");
            Combo1.Items.Add("TL1 Low load, compact conifer litter");
            Combo1.Items.Add("TL2 Low load, broadleaf litter");
            Combo1.Items.Add("TL3 Moderate load, conifer litter");
            Combo1.Items.Add("TL4 Small downed logs");
            Combo1.Items.Add("TL5 High load, conifer litter");
            Combo1.Items.Add("TL6 High load, broadleaf litter");
            Combo1.Items.Add("TL7 Large downed logs");
            Combo1.Items.Add("TL8 Long-needle litter");
            Combo1.Items.Add("TL9 Very high load, broadleaf litter");
            Combo1.Items.Add("SB1 Low load activity fuel");
            Combo1.Items.Add("SB2 Moderate load slash or low load blowdown");
            Combo1.Items.Add("SB3 High load slash or moderate load blowdown");
            Combo1.Items.Add("SB4 High load blowdown");
            // The five NB entries sit at positions 53 to 57. FuelModelIndex never returns those
            // positions, and GetFuelModel has no parameters for them.
            Combo1.Items.Add("NB1 water");
            Combo1.Items.Add("NB2 urban/developed");
            Combo1.Items.Add("NB3 bare ground");
            Combo1.Items.Add("NB4 agriculture");
            Combo1.Items.Add("NB5 snow/ice");
        }

        /// <summary>
        /// Converts a text code to its integer code, for example "SH3" to 143. Codes from both
        /// FuelModelList and the NB entries are accepted; anything else falls through to 0.
        /// </summary>
        internal static int FuelModelNumber(string code)
        {
            switch (code)
            {
                case "1": return 1;
                case "2": return 2;
                case "3": return 3;
                case "4": return 4;
                case "5": return 5;
                case "6": return 6;
                case "7": return 7;
                case "8": return 8;
                case "9": return 9;
                case "10":return 10;
                case "11":return 11;
                case "12":return 12;
                case "13":return 13;
                case "GR1": return 101;
                case "GR2": return 102;
                case "GR3": return 103;
                case "GR4": return 104;
                case "GR5": return 105;
                case "GR6": return 106;
                case "GR7": return 107;
                case "GR8": return 108;
                case "GR9": return 109;

                case "GS1": return 121;
                case "GS2": return 122;
                case "GS3": return 123;
                case "GS4": return 124;

                case "SH1": return 141;
                case "SH2": return 142;
                case "SH3": return 143;
                case "SH4": return 144;
                case "SH5": return 145;
                case "SH6": return 146;
                case "SH7": return 147;
                case "SH8": return 148;
                case "SH9": return 149;

                case "TU1": return 161;
                case "TU2": return 162;
                case "TU3": return 163;
                case "TU4": return 164;
                case "TU5": return 165;

                case "TL1": return 181;
                case "TL2": return 182;
                case "TL3": return 183;
                case "TL4": return 184;
                case "TL5": return 185;
                case "TL6": return 186;
                case "TL7": return 187;
                case "TL8": return 188;
                case "TL9": return 189;

                case "SB1": return 201;
                case "SB2": return 202;
                case "SB3": return 203;
                case "SB4": return 204;

                // The NB integer codes are not in the order of their labels: NB1 is 99, NB2 is 91,
                // NB3 is 98, NB4 is 93 and NB5 is 92.
                case "NB1": return 99;
                case "NB2": return 91;
                case "NB3": return 98;
                case "NB4": return 93;
                case "NB5": return 92;
            }

            // 0 is not used by any known code, so callers can treat it as not found.
            return 0;
        }

        /// <summary>
        /// Converts an integer code back to its text code, for example 124 to "GS4". For codes 1 to
        /// 13 and the lettered families, FuelModelNumber(FuelModelCode(n)) gives n back; unknown
        /// numbers give an empty string.
        /// </summary>
        internal static string FuelModelCode(int num)
        {
            switch (num)
            {
                case 1: return "1";
                case 2: return "2";
                case 3: return "3";
                case 4: return "4";
                case 5: return "5";
                case 6: return "6";
                case 7: return "7";             
                case 8: return "8";
                case 9: return "9";
                case 10: return "10";
                case 11: return "11";
                case 12: return "12";
                case 13: return "13";

                // The integer codes 91, 92, 93, 98 and 99 map to the texts shown here, which are
                // not the same pairs FuelModelNumber uses for the NB codes. For example,
                // FuelModelNumber("NB1") gives 99, while FuelModelCode(99) gives "NB9".
                case 91: return "NB1";
                case 92: return "NB2";
                case 93: return "NB3";
                case 98: return "NB8";
                case 99: return "NB9";

                case 101: return "GR1";
                case 102: return "GR2";
                case 103: return "GR3";
                case 104: return "GR4";
                case 105: return "GR5";
                case 106: return "GR6";
                case 107: return "GR7";
                case 108: return "GR8";
                case 109: return "GR9";
                case 121: return "GS1";
                case 122: return "GS2";
                case 123: return "GS3";
                case 124: return "GS4";
                case 141: return "SH1";
                case 142: return "SH2";
                case 143: return "SH3";
                case 144: return "SH4";
                case 145: return "SH5";
                case 146: return "SH6";
                case 147: return "SH7";                
                case 148: return "SH8";
                case 149: return "SH9";
                case 161: return "TU1";
                case 162: return "TU2";
                case 163: return "TU3";
                case 164: return "TU4";
                case 165: return "TU5";
                case 181: return "TL1";
                case 182: return "TL2";
                case 183: return "TL3";
                case 184: return "TL4";
                case 185: return "TL5";
                case 186: return "TL6";                
                case 187: return "TL7";
                case 188: return "TL8";
                case 189: return "TL9";
                case 201: return "SB1";
                case 202: return "SB2";
                case 203: return "SB3";
                case 204: return "SB4";
            }

            // An empty string is the not-found result for any integer outside the cases above.
            return "";
        }

        /// <summary>
        /// Converts an integer code to its zero-based position in FuelModelList and in the combo
        /// box, for example 1 to 0, 101 to 13 and 204 to 52. NB codes and unknown numbers give -1,
        /// so callers must check the result before using it as an index.
        /// </summary>
        internal static int FuelModelIndex(int num)
        {
            switch (num)
            {
                case 1: return 0;
                case 2: return 1;
                case 3: return 2;
                case 4: return 3;
                case 5: return 4;
                case 6: return 5;
                case 7: return 6;
                case 8: return 7;
                case 9: return 8;
                case 10: return 9;
                case 11: return 10;
                case 12: return 11;
                case 13: return 12;
                case 101: return 13;
                case 102: return 14;
                case 103: return 15;
                case 104: return 16;
                case 105: return 17;
                case 106: return 18;
                case 107: return 19;
                case 108: return 20;
                case 109: return 21;
                case 121: return 22;
                case 122: return 23;
                case 123: return 24;
                case 124: return 25;
                case 141: return 26;
                case 142: return 27;
                case 143: return 28;
                case 144: return 29;
                case 145: return 30;
                case 146: return 31;
                case 147: return 32;
                case 148: return 33;
                case 149: return 34;
                case 161: return 35;
                case 162: return 36;
                case 163: return 37;
                case 164: return 38;
                case 165: return 39;
                case 181: return 40;
                case 182: return 41;
                case 183: return 42;
                case 184: return 43;
                case 185: return 44;
                case 186: return 45;
                case 187: return 46;
                case 188: return 47;
                case 189: return 48;
                case 201: return 49;
                case 202: return 50;
                case 203: return 51;
                case 204: return 52;
            }

            // -1 is returned rather than throwing, so a caller that sets SelectedIndex from this
            // result clears the selection for an unmatched code.
            return -1;
        }

        /// <summary>
        /// Builds a five-character key and returns the integer stored for it, or -1 if the key is
        /// not in the table. Character 1 comes from the month, character 2 from the source and
        /// shading, character 3 is the aspect as passed, character 4 is "_" or "/" for the slope,
        /// and character 5 is the elevation as passed. Aspect and elevation are not checked, so
        /// only the letters used in the table can match.
        /// </summary>
        internal static int MoistureCorrection(string src, int month, string sShade, string sAspect, int iSlope, string sElevation)
        {
            string key = "";
            // A month outside 1 to 12 adds no letter, so the key is one character short and can
            // never match; the result is -1.
            switch (month)
            {
                case 5:
                case 6:
                case 7: key = "A"; break;

                case 2:
                case 3:
                case 4:
                case 8:
                case 9:
                case 10: key = "B"; break;

                case 1:
                case 11:
                case 12: key = "C"; break;
            } 

            //A-May, Jun, Jul. strong regime
            //B-Feb, Mar, Apr, Aug, Sep, Oct
            //C-Jan, Nov, Dec. weak regime

            //selected
            //unselected
            if (src == "S") key += sShade;
            else key += "U";

            //north, east, south, west
            key += sAspect;

            //Slope<31, slope>30
            if (sShade == "U")
            {
                // The slope character is chosen from sShade, not src: a slope of 31 or more gives
                // "/" only when sShade is "U", and any other shading always gives "_". For
                // example, month 1, src "U", sShade "U", aspect "N", slope 40, elevation "A"
                // builds "CUN/A", which returns 6.
                if (iSlope < 31) key += "_";
                else key += "/";
            }
            else key += "_";

            //low, mid, high
            key += sElevation;

            // Keys with "/" appear only for the "U" second character, which fits the slope rule
            // above. A traced example: month 6, src "S", sShade "S", aspect "N", slope ignored,
            // elevation "B" builds "ASN_B" and returns 3.
            switch (key)
            {
                case "AUN_B": return 0;
                case "AUN_L": return 0;
                case "AUN_A": return 1;
                case "AUN/B": return 1;
                case "AUN/L": return 1;
                case "AUN/A": return 2;
                case "AUE_B": return 0;
                case "AUE_L": return 0;
                case "AUE_A": return 1;
                case "AUE/B": return 1;
                case "AUE/L": return 1;
                case "AUE/A": return 2;
                case "AUS_B": return 0;
                case "AUS_L": return 0;
                case "AUS_A": return 1;
                case "AUS/B": return 0;
                case "AUS/L": return 1;
                case "AUS/A": return 1;
                case "AUW_B": return 0;
                case "AUW_L": return 0;
                case "AUW_A": return 1;
                case "AUW/B": return 0;
                case "AUW/L": return 0;
                case "AUW/A": return 1;
                case "ASN_B": return 3;
                case "ASN_L": return 3;
                case "ASN_A": return 4;
                case "ASE_B": return 3;
                case "ASE_L": return 4;
                case "ASE_A": return 4;
                case "ASS_B": return 3;
                case "ASS_L": return 3;
                case "ASS_A": return 4;
                case "ASW_B": return 3;
                case "ASW_L": return 3;
                case "ASW_A": return 4;
                case "BUN_B": return 1;
                case "BUN_L": return 1;
                case "BUN_A": return 2;
                case "BUN/B": return 2;
                case "BUN/L": return 3;
                case "BUN/A": return 4;
                case "BUE_B": return 1;
                case "BUE_L": return 1;
                case "BUE_A": return 2;
                case "BUE/B": return 1;
                case "BUE/L": return 2;
                case "BUE/A": return 3;
                case "BUS_B": return 1;
                case "BUS_L": return 1;
                case "BUS_A": return 1;
                case "BUS/B": return 0;
                case "BUS/L": return 1;
                case "BUS/A": return 1;
                case "BUW_B": return 1;
                case "BUW_L": return 1;
                case "BUW_A": return 1;
                case "BUW/B": return 1;
                case "BUW/L": return 1;
                case "BUW/A": return 1;
                case "BSN_B": return 3;
                case "BSN_L": return 4;
                case "BSN_A": return 5;
                case "BSE_B": return 3;
                case "BSE_L": return 4;
                case "BSE_A": return 5;
                case "BSS_B": return 3;
                case "BSS_L": return 4;
                case "BSS_A": return 5;
                case "BSW_B": return 3;
                case "BSW_L": return 4;
                case "BSW_A": return 5;
                    //line 3, weak
                case "CUN_B": return 2;
                case "CUN_L": return 3;
                case "CUN_A": return 4;
                case "CUN/B": return 4;
                case "CUN/L": return 5;
                case "CUN/A": return 6;
                case "CUE_B": return 2;
                case "CUE_L": return 3;
                case "CUE_A": return 3;
                case "CUE/B": return 3;
                case "CUE/L": return 4;
                case "CUE/A": return 4;
                case "CUS_B": return 2;
                case "CUS_L": return 2;
                case "CUS_A": return 3;
                case "CUS/B": return 1;
                case "CUS/L": return 1;
                case "CUS/A": return 2;
                case "CUW_B": return 2;
                case "CUW_L": return 3;
                case "CUW_A": return 3;
                case "CUW/B": return 2;
                case "CUW/L": return 2;
                case "CUW/A": return 3;
                case "CSN_B": return 4;
                case "CSN_L": return 5;
                case "CSN_A": return 6;
                case "CSE_B": return 4;
                case "CSE_L": return 5;
                case "CSE_A": return 6;
                case "CSS_B": return 4;
                case "CSS_L": return 5;
                case "CSS_A": return 6;
                case "CSW_B": return 4;
                case "CSW_L": return 5;
                case "CSW_A": return 6;
                // Any key not listed, including lowercase letters or shading values other than
                // those in the table, returns -1, so callers must check for it before using the
                // result as a correction.
                default: return -1;
            }
        }
    }
}
