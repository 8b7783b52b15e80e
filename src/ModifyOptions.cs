/*
 * Holds static settings for modifying a raster layer: the target layer and its change list, the
 * selection criteria, and the new raster's name, integer flag and output folder. The TargetFolder
 * setter always stores the path with a trailing backslash, so "out" becomes "out\" while "out\" is
 * kept as it is.
 */
using System.Collections.Generic;

namespace ArcFuels
{
    class ModifyOptions
    {
        internal static string ModifyLayerName;
        internal static List<ModificationItem> ChangeList;

        /// <summary>
        /// SelectType defaults to "all".
        /// </summary>
        internal static string SelectLayerName, SelectAttribute, SelectType = "all";

        internal static string RasterName;  // name of 'new' raster
        internal static bool bInteger = true;

        private static string mTargetFolder;
        internal static string TargetFolder
        {
            get { return mTargetFolder; }
            set
            {
                // A null value throws here, because EndsWith is called on it.
                if (value.EndsWith("\\"))
                {
                    mTargetFolder = value;
                }
                else
                {
                    mTargetFolder = value + "\\";
                }
            }
        }
    }
}
