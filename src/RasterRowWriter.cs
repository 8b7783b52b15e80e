using System.IO;
using System.Windows.Forms;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.DataSourcesRaster;
using ESRI.ArcGIS.Geometry;

namespace ArcFuels
{
    /// <summary>
    /// Create an ASCII raster one row at a time
    /// </summary>
    internal class RasterRowWriter
    {
        /// <summary>
        /// Set by StartAsciiFile and used by the other two methods. Call StartAsciiFile first, then
        /// WriteRow once per mask row, then MakeRaster.
        /// </summary>
        private string mPath;

        /// <summary>
        /// Create the ASCII file header
        /// </summary>
        internal bool StartAsciiFile(string sPath, float nodat)
        {
            // sPath is Raster path
            mPath = sPath;

            try
            {
                Utils.EnsureFolderExists(mPath);

                // FileMode.Create truncates any existing file, so starting again discards earlier
                // rows.
                using (FileStream fs = new FileStream(sPath, FileMode.Create,
                    FileAccess.Write))
                {
                    // Each label is padded to 14 characters, e.g. "ncols" plus 9 spaces, then the
                    // value.
                    using (StreamWriter sw = new StreamWriter(fs))
                    {
                        // 14 spaces for parameters
                        sw.WriteLine("ncols".PadRight(14) + RasterMask.Columns);
                        sw.WriteLine("nrows".PadRight(14) + RasterMask.Rows);
                        sw.WriteLine("xllcorner".PadRight(14) + RasterMask.XLLCorner);
                        sw.WriteLine("yllcorner".PadRight(14) + RasterMask.YLLCorner);
                        sw.WriteLine("cellsize".PadRight(14) + RasterMask.CellSize);
                        sw.WriteLine("NODATA_value".PadRight(14) + nodat);
                    }
                }

                return true;
            }
            catch
            {
                MessageBox.Show("Error writing to ASCII file\n" + sPath, "Error");
                return false;
            }
        }

        /// <summary>
        /// Write one ASCII row. Note that it takes a SourceRow.
        /// The SourceRow.CellValue() function must be overridden 
        /// properly in derived classes to return a cell value
        /// </summary>
        internal bool WriteRow(SourceRow src)
        {
            try
            {
                string sRow = "";

                // Writes one value per mask column, separated by spaces. With zero columns the
                // Substring below throws, and the catch reports an error.
                for (int j = 0; j < RasterMask.Columns; j++)
                {
                    sRow += src.CellValue(j) + " ";
                }

                // Add the row to file
                using (FileStream fs = new FileStream(mPath, FileMode.Append,
                    FileAccess.Write))
                {
                    // The file is reopened in append mode for each row, so rows follow the header
                    // in call order.
                    using (StreamWriter sw = new StreamWriter(fs))
                    {
                        // Remove the trailing space
                        sw.WriteLine(sRow.Substring(0, (sRow.Length - 1)));
                    }
                }

                return true;
            }
            catch
            {
                MessageBox.Show("Error writing ASCII file\n" + mPath, "Error");
                return false;
            }
        }

        /// <summary>
        /// Make a raster from the ASCII file
        /// </summary>
        internal bool MakeRaster(bool bInteger)
        {
            try
            {
                // Create the Raster from the completed ASCII file
                string sFolder = Utils.GetFolderFromPath(mPath);
                // The raster name is the ASCII file name without its last five characters.
                string sFile = Utils.GetFileFromPath(mPath.Substring(0, mPath.Length - 5));

                // Generate raster and display in map
                IRasterDataset raster = Utils.AsciiToRaster(mPath, sFolder, sFile, bInteger);

                // Without a stored spatial reference, the raster keeps whatever AsciiToRaster gave
                // it.
                if (LCPOptions.SpatialRef != null)
                {
                    Utils.SetSpatialReference(raster, LCPOptions.SpatialRef);
                }

                // Folder and name are joined directly, so this relies on sFolder ending with a
                // path separator.
                Utils.CreateLayerFromRaster(sFolder + sFile, "Results");

                return true;
            }
            catch
            {
                MessageBox.Show("Error creating Raster\n" + mPath, "Error");
                return false;
            }
        }
    }
}
