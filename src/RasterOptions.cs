/*
 * Holds static settings for the fuel rasters. These are a folder path kept with a trailing
 * backslash, plus raster names, unit indices and integer flags for the FM, CC, CH, CBH and CBD
 * rasters.
 */
using System;

namespace ArcFuels
{
    /// <summary>
    /// Summary description for RasterOptions.
    /// </summary>
    class RasterOptions
    {
        private static string mRastersFolder;
        internal static string RastersFolder
        {
            get
            {
                return mRastersFolder;
            }
            // A missing trailing backslash is added, so "C:\r" is stored as "C:\r\" and file names
            // can be appended directly. A null value throws.
            set
            {
                if (value.EndsWith("\\"))
                {
                    mRastersFolder = value;
                }
                else
                {
                    mRastersFolder = value + "\\";
                }
            }
        }

        internal static string FMRasterName;

        internal static string CCRasterName;

        internal static string CHRasterName;

        /// <summary>
        /// The unit indices start at -1, a value no list position takes.
        /// </summary>
        internal static int CHUnitsIndex = -1;

        internal static int CBHUnitsIndex = -1;

        internal static int CBDUnitsIndex = -1;

        internal static string CBHRasterName;

        internal static string CBDRasterName;

        /// <summary>
        /// Of these flags, only CC starts as integer.
        /// </summary>
        internal static bool bCCInteger = true;
        internal static bool bCHInteger = false;
        internal static bool bCBHInteger = false;
        internal static bool bCBDInteger = false;
    }
}
