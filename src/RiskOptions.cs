/*
 * Finds fields in a feature class by trying several known names in turn. FindField returns -1 when
 * a name is absent, so each lookup falls through to the next name and returns -1 when none match.
 * GetFILCount builds on GetFILPrefix, and GetFILFieldIndex turns a prefix and number from those
 * into a field index.
 */
namespace ArcFuels
{
    /// <summary>
    /// Summary description for RiskOptions.
    /// </summary>
    class RiskOptions
    {
        internal static ESRI.ArcGIS.Geodatabase.IFeatureClass ShapeTable = null;

        internal static string XHeader = "XPos";
        internal static string YHeader = "YPos";

        internal static string FLPLayerName;


        /// <summary>
        /// Names are tried in a fixed order, so a class with both "X" and "XPos" resolves to "X";
        /// the Y and BP lookups follow the same rule.
        /// </summary>
        internal static int GetXFieldIndex(ESRI.ArcGIS.Geodatabase.IFeatureClass fc)
        {
            int nIndex = fc.FindField("X");
            if (nIndex == -1)
                nIndex = fc.FindField("XPT");
            if (nIndex == -1)
                nIndex = fc.FindField("XPos");
            if (nIndex == -1)
                nIndex = fc.FindField("XStart");
            if (nIndex == -1)
                nIndex = fc.FindField("Point_X");

            return nIndex;
        }
        internal static int GetYFieldIndex(ESRI.ArcGIS.Geodatabase.IFeatureClass fc)
        {
            int nIndex = fc.FindField("Y");
            if (nIndex == -1)
                nIndex = fc.FindField("YPT");
            if (nIndex == -1)
                nIndex = fc.FindField("YPos");
            if (nIndex == -1)
                nIndex = fc.FindField("YStart");
            if (nIndex == -1)
                nIndex = fc.FindField("Point_Y");

            return nIndex;
        }


        internal static int GetBPFieldIndex(ESRI.ArcGIS.Geodatabase.IFeatureClass fc)
        {
            int nIndex = fc.FindField("BP");
            if (nIndex == -1)
                nIndex = fc.FindField("PBurn");
            if (nIndex == -1)
                nIndex = fc.FindField("BurnProb");
            if (nIndex == -1)
                nIndex = fc.FindField("BurnProbab");

            return nIndex;
        }

        internal static float TopFIL6Value = 20;
        internal static float TopFIL20Value = 9.75f;

        /// <summary>
        /// For the "FL_m" prefix, number 6 maps to "FL_5m_1" and other numbers to
        /// "FL_&lt;num&gt;m", so 3 gives "FL_3m". Other prefixes just get the number appended, so
        /// "FIL_" and 2 give "FIL_2".
        /// </summary>
        internal static int GetFILFieldIndex(string pfx, int num, ESRI.ArcGIS.Geodatabase.IFeatureClass fc)
        {
            if (pfx == "FL_m")
            {
                if (num == 6)
                    return fc.FindField("FL_5m_1");
                else
                    return fc.FindField("FL_" + num + "m");
            }
            else
                return fc.FindField(pfx + num);
        }

        /// <summary>
        /// "FIL1" is checked before "FL1", so the first matching name decides the prefix. An empty
        /// string means none of these first-field names exists.
        /// </summary>
        internal static string GetFILPrefix(ESRI.ArcGIS.Geodatabase.IFeatureClass fc)
        {
            //find prefix of FIL names
            int nFIL = fc.FindField("FIL1");
            if (nFIL > -1)
                return "FIL";
            nFIL = fc.FindField("FL1");     
            if (nFIL > -1)
                return "FL";
            nFIL = fc.FindField("FIL_1");
            if (nFIL > -1)
                return "FIL_";
            nFIL = fc.FindField("FL_1");
            if (nFIL > -1)
                return "FL_";
            nFIL = fc.FindField("FL_1m");
            if (nFIL > -1)
                return "FL_m";

            return "";
        }
        /// <summary>
        /// With no prefix the count is 0. For "FL_m" it is 6 when "FL_5m_1" exists, else 0.
        /// Otherwise it is 20 when a field such as "FIL20" exists and 6 when it doesn't, without
        /// checking the fields in between.
        /// </summary>
        internal static int GetFILCount(ESRI.ArcGIS.Geodatabase.IFeatureClass fc)
        {
            string pFL = GetFILPrefix(fc);
            if (pFL == "")
                return 0;

            if (pFL == "FL_m")
            {
                int nFIL = fc.FindField("FL_5m_1");
                if (nFIL > -1)
                    return 6;
                return 0;
            }
            else
            {
                int nFIL = fc.FindField(pFL + "20");
                if (nFIL > -1)
                    return 20;
                return 6;
            }
        }
    }
}
