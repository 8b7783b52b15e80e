using System;
using Microsoft.VisualBasic;
using ESRI.ArcGIS.Geodatabase;

namespace ArcFuels
{
    /// <summary>
    /// Moves the outputs that the converters build in a work folder into a file geodatabase: a
    /// shapefile becomes a feature class and a GRID a raster dataset there.
    /// </summary>
    static class GeoAgent
    {
        /// <summary>
        /// Copies the shapefile into the geodatabase as targetFCName. The shapefile stays in its
        /// folder, because the callers go on to read it and clear the work folder afterwards.
        /// Any failure, including a name already in the geodatabase, returns false.
        /// </summary>
        internal static bool MoveShapefileToGDB(string shapefileName, string shapefileFolder, string targetFCName, string gdbPath)
        {
            try
            {
                IDataset fcDataset = (IDataset)Utils.OpenFeatureClass(shapefileFolder, shapefileName);
                if (fcDataset == null || !fcDataset.CanCopy()) return false;
                fcDataset.Copy(targetFCName, OpenGeodatabase(gdbPath));
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Copies the GRID rasterName of the folder into the geodatabase under the same name. The
        /// callers ignore the result; false means the raster was not found or not copied.
        /// </summary>
        internal static bool MoveRasterToGDB(string rasterName, string rasterFolder, string gdbPath)
        {
            try
            {
                IDataset rasDataset = (IDataset)Utils.OpenRasterDataset(rasterFolder, rasterName);
                if (rasDataset == null || !rasDataset.CanCopy()) return false;
                rasDataset.Copy(rasterName, OpenGeodatabase(gdbPath));
                return true;
            }
            catch
            {
                return false;
            }
        }

        private static IWorkspace OpenGeodatabase(string gdbPath)
        {
            IWorkspaceFactory workspaceFactory = (IWorkspaceFactory)Interaction.CreateObject("esriDataSourcesGDB.FileGDBWorkspaceFactory");
            return workspaceFactory.OpenFromFile(gdbPath, 0);
        }
    }
}
