using System.IO;
using System.Windows.Forms;

namespace ArcFuels
{
    /// <summary>
    /// Base of the Create Rasters agents. Each raster is written one mask row at a time to an
    /// ASCII grid in RasterOptions.RastersFolder through RasterRowWriter, then imported as a GRID
    /// and added to the map. A subclass chooses its source before each MakeRaster call and builds
    /// the row for the current mask band in SetupSourceRow.
    /// </summary>
    abstract class RastersAgent
    {
        protected ProgressMeter mProgressMeter;
        protected SourceRow mSourceRow;

        // The mask edges that the row loop moves, kept so each raster starts from the full mask.
        private double mNorth;
        private double mSouth;

        /// <summary>
        /// NoData value written in the ASCII header; cells the source row has no value for must
        /// hold it.
        /// </summary>
        protected abstract float NoDataValue { get; }

        /// <summary>
        /// Called once per mask row, after the mask has been moved to that row's band.
        /// </summary>
        protected abstract bool SetupSourceRow();

        /// <summary>
        /// Remembers the mask extent. Every raster is written with this extent and cell size.
        /// </summary>
        protected void SaveMaskValues()
        {
            mNorth = RasterMask.North;
            mSouth = RasterMask.South;
        }

        /// <summary>
        /// Writes one raster named sName in RasterOptions.RastersFolder. The ASCII file is the
        /// raster name plus a five-character suffix, which RasterRowWriter.MakeRaster strips to
        /// get the raster name back; it is deleted once the GRID exists. Returns false on an error
        /// or a cancel, and the mask is restored either way.
        /// </summary>
        protected bool MakeRaster(string sName, bool bInteger)
        {
            RasterMask.North = mNorth;
            RasterMask.South = mSouth;
            double cellSize = RasterMask.CellSize;
            int rows = RasterMask.Rows;
            string sAsciiPath = RasterOptions.RastersFolder + sName + "_.asc";

            // One step per mask row plus two steps of slack, as for the LCP build.
            mProgressMeter.Initialize("Create Raster " + sName, rows + 2);

            RasterRowWriter wrt = new RasterRowWriter();
            // The header takes the full mask, so the file is started before the mask moves.
            bool bOK = wrt.StartAsciiFile(sAsciiPath, NoDataValue);

            for (int n = 0; n < rows && bOK; n++)
            {
                mProgressMeter.Message = sName + " (" + (n + 1) + "/" + rows + ")";
                // The mask is moved down one cell-height band per row, as in LCPAgent.
                RasterMask.North = mNorth - n * cellSize;
                RasterMask.South = mNorth - (n + 1) * cellSize;
                bOK = SetupSourceRow();
                if (bOK)
                    bOK = wrt.WriteRow(mSourceRow);

                Application.DoEvents();
                if (mProgressMeter.bCancel)
                    bOK = false;
                mProgressMeter.PerformStep();
            }

            RasterMask.North = mNorth;
            RasterMask.South = mSouth;

            if (bOK)
            {
                bOK = wrt.MakeRaster(bInteger);
                try
                {
                    File.Delete(sAsciiPath);
                }
                catch
                {
                    // The GRID is made; a leftover ASCII file does no harm.
                }
            }
            return bOK;
        }
    }
}
