/*
 * Builds a landscape (LCP) file one raster row at a time, using the shared RasterMask extent.
 * BuildLCPFile calls the subclass hooks in a fixed order. SetParameters and SetupVegSources run
 * once each. Then SetupDataRows and WriteRowToLCP run for each mask row. Last, the header is
 * written with the metadata objects that row setup filled in. SetupTopoRows and NewRasterDataRow
 * are helpers for building the per-row readers, and NewRasterDataRow replaces a reader on every
 * call but keeps the metadata it created first.
 */
using System;
using ESRI.ArcGIS.Geodatabase;
using System.Windows.Forms;

namespace ArcFuels
{
    abstract class LCPAgent
    {
        protected ProgressMeter mProgressMeter;
        protected LCPRasterRow mElevationDataRow;
        protected LCPRasterRow mSlopeDataRow;
        protected LCPRasterRow mAspectDataRow;

        /// <summary>
        /// Metadata for each layer, handed to WriteLCPHeader after all rows are written.
        /// NewRasterDataRow creates one only while it is null, so the no-data value and units from
        /// the first row persist for the whole file.
        /// </summary>
        protected LCPMeta mElevMeta;
        protected LCPMeta mSlopeMeta;
        protected LCPMeta mAspectMeta;
        protected LCPMeta mFMMeta;
        protected LCPMeta mCCMeta;
        protected LCPMeta mCHMeta;
        protected LCPMeta mCBHMeta;
        protected LCPMeta mCBDMeta;

        /// <summary>
        /// Passed unchanged to WriteLCPHeader; subclasses can change it before the header is
        /// written.
        /// </summary>
        protected short mDistanceUnits = 1;

        protected abstract void SetParameters();
        protected abstract bool SetupDataRows();
        protected abstract bool WriteRowToLCP(LCPWriter wrt);

        internal void BuildLCPFile()
        {
            mProgressMeter = new ProgressMeter();
            // The loop performs one step per row; the meter is sized with two extra steps.
            mProgressMeter.Initialize("Build LCP", RasterMask.Rows + 2);

            // The full extent is saved here because the loop narrows the mask to single rows; it
            // is restored before the header and again in finally.
            double north = RasterMask.North;
            double south = RasterMask.South;
            double cellSize = RasterMask.CellSize;
            int rows = RasterMask.Rows;

            // Called outside the try, so an exception here skips the error message and the finally
            // block.
            SetParameters();

            try
            {
                DateTime startTime = DateTime.Now;

                // first make source rasters if required
                bool bOK = SetupVegSources();
                if (!bOK)
                    return;

                // Then Start the LCP file

                LCPWriter wrt = new LCPWriter();
                // The result of starting the file goes into bOK, so a failure here skips setup and
                // writing for every row.
                bOK = wrt.StartLCPFile(LCPOptions.TargetLCPPath);

                // Once bOK turns false, later rows skip setup and writing but still advance the
                // meter and check for cancel.
                for (int n = 0; n < rows; n++)
                {
                    mProgressMeter.Message = "Overall Progress (" + (n + 1) + "/" + rows + ")";
                    if (bOK)
                    {
                        // Narrows the mask to one cell-high strip for row n: with north 1000 and
                        // cellSize 30, row 0 spans 1000 to 970 and row 1 spans 970 to 940.
                        RasterMask.North = north - n * cellSize;
                        RasterMask.South = north - (n + 1) * cellSize;
                        bOK = SetupDataRows();
                    }
                    if (bOK)
                        bOK = WriteRowToLCP(wrt);

                    Application.DoEvents();
                    // On cancel the return writes no header; finally still restores the mask
                    // extent and closes the meter.
                    if (mProgressMeter.bCancel)
                        return;
                    mProgressMeter.PerformStep();

                }
                // then write the header
                RasterMask.North = north;
                RasterMask.South = south;
                // Latitude is parsed as an integer; a non-integer string throws and is reported by
                // the catch below.
                wrt.WriteLCPHeader(LCPOptions.TargetLCPPath, int.Parse(LCPOptions.Latitude), mDistanceUnits,
                    mElevMeta, mSlopeMeta, mAspectMeta, mFMMeta, mCCMeta, mCHMeta, mCBHMeta, mCBDMeta);

                TimeSpan elapsed = DateTime.Now.Subtract(startTime);
                // Shows whole minutes and two-digit seconds, so 125 seconds reads 2:05.
                string timeMsg = "Total time: " + (int)elapsed.TotalMinutes + ":" + elapsed.Seconds.ToString("00");
                if (bOK)
                    MessageBox.Show("Success writing to file " + LCPOptions.TargetLCPPath + "\n" + timeMsg);
                else
                    MessageBox.Show("Error writing to file " + LCPOptions.TargetLCPPath + "\n" + timeMsg);
            }
            catch
            {
                MessageBox.Show("Error building LCP file.", "Error");
            }
            finally
            {
                RasterMask.North = north;
                RasterMask.South = south;
                mProgressMeter.Close();
            }

        }

        // Cell/pixel alignment for conversion to an LCP file
        // The top left corner of the mask extent (North, West) is the top left corner of the first transferred cell.
        // The bottom left corner of the mask extent (South, West) is the,
        //     bottom left corner of the last transferred cell.

        protected virtual bool SetupVegSources()
        {
            // The default has no vegetation sources to prepare; a false result from an override
            // ends the build before the file is started.
            return true;
        }


        /// <summary>
        /// Elevation, slope and aspect are set up in that order; each later one is tried only if
        /// the earlier one succeeded. An exception shows a message and returns false.
        /// </summary>
        protected bool SetupTopoRows()
        {
            bool bResult = false;
            // Every topo row uses -9999 as its no-data value and a multiplier of 1.
            short sNoData = -9999;
            string errMsg = "Unable to build LCP:\n" +
                "Error setting up data rows.\n" +
                "Failed to create ";

            IRaster pRas;
            try
            {
                pRas = Utils.GetRasterByName(AFProject.ElevationLayer);
                bResult = NewRasterDataRow(pRas, sNoData, AFProject.ElevationUnits, 1, ref mElevMeta, ref mElevationDataRow);
            }
            catch
            {
                MessageBox.Show(errMsg + "Elevation data object.", "Error");
            }

            if (bResult)
            {
                try
                {
                    pRas = Utils.GetRasterByName(AFProject.SlopeLayer);
                    bResult = NewRasterDataRow(pRas, sNoData, AFProject.SlopeUnits, 1, ref mSlopeMeta, ref mSlopeDataRow);
                }
                catch
                {
                    MessageBox.Show(errMsg + "Slope data object.", "Error");
                    bResult = false;
                }
            }
            if (bResult)
            {
                try
                {
                    pRas = Utils.GetRasterByName(AFProject.AspectLayer);
                    bResult = NewRasterDataRow(pRas, sNoData, AFProject.AspectUnits, 1, ref mAspectMeta, ref mAspectDataRow);
                }
                catch
                {
                    MessageBox.Show(errMsg + "Aspect data object.", "Error");
                    bResult = false;
                }
            }
            return bResult;
        }

        /// <summary>
        /// Cleans up any previous reader in src, then builds a new one for the current mask extent.
        /// Returns false without a new reader when the raster is null or the user has cancelled.
        /// meta is created only while null, so later calls reuse it.
        /// </summary>
        protected bool NewRasterDataRow(IRaster ras, short nodat, short unt, int mlt, ref LCPMeta meta, ref LCPRasterRow src)
        {
            if (src != null)
                src.CleanUp();

            if (ras == null)
                return false;

            if (mProgressMeter.bCancel)
                return false;

            if (meta == null)
                meta = new LCPMeta(nodat, unt);

            src = new LCPRasterRow();
            src.SetupRow(ras, nodat, mlt, meta);

            return true;
        }
    }
}
