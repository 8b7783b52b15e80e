/*
 * Converts one ASCII grid file into a raster dataset in a target folder. The caller sets its
 * fields before calling ConvertAsciiToRaster, which can also apply a spatial reference to the new
 * raster.
 */
using System.IO;
using System.Windows.Forms;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;

namespace ArcFuels
{
    class AsciiToRasterAgent
    {
        internal string AsciiFileName;
        internal string TargetFolder;
        internal string RasterName;
        internal bool bInteger;
        internal ISpatialReference SpatialReference;

        /// <summary>
        /// Returns true only when Utils.AsciiToRaster yields a dataset. A missing source file shows
        /// a message and returns false before the target folder is created.
        /// </summary>
        internal bool ConvertAsciiToRaster()
        {
            if (!File.Exists(AsciiFileName))
            {
                MessageBox.Show("File not found: " + AsciiFileName);
                return false;
            }
            Utils.EnsureFolderExists(TargetFolder);
            IRasterDataset raster = Utils.AsciiToRaster(AsciiFileName, TargetFolder, RasterName, bInteger);
            if (raster != null)
            {
                if (SpatialReference != null)
                {
                    Utils.SetSpatialReference(raster, SpatialReference);
                }
                return true;
            }
            return false;
        }
    }
}
