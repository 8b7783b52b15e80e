/*
 * Assigns a prescription to stands by how many of their pixels the TOM raster marks: a stand is
 * chosen when its share of cells with value 1 reaches a percentage threshold. AssignPrescription
 * runs the steps in a fixed order. It loads the TOM raster and rasterizes the stand shapefile at
 * its cell size, then sets up the shared RasterMask grid. Next it counts pixels per stand and
 * tallies marked pixels per stand, and finally writes the prescription field of each chosen stand
 * to the stand table. When a summary is requested, it also writes an ASCII grid that classes each
 * cell as marked and/or treated, plus a text report built from counts gathered while that grid is
 * written.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.DataSourcesRaster;
using ESRI.ArcGIS.DataManagementTools;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geoprocessor;
using ESRI.ArcGIS.Geoprocessing;

namespace ArcFuels
{
    /// <summary>
    /// Per-run state lives in instance fields; InitializeVariables recreates the dictionaries and
    /// the list, but mCounters is created once with the object and is only ever incremented.
    /// </summary>
    class TOM
    {
        #region Variable Declarations
        /// <summary>
        /// Cell counts by result class as written to the comparison grid: 0 unmarked and untreated,
        /// 1 treated only, 2 marked only, 3 both.
        /// </summary>
        private int[] mCounters = new int[4];
        #endregion

        private IRaster mTOMRaster;
        private IRasterProps mTOMProps;
        private RasterData mStandData;
        private RasterData mTOMData;
        /// <summary>
        /// Stand ID to the number of stand-raster pixels carrying that positive ID, counted over
        /// the whole stand raster.
        /// </summary>
        private Dictionary<int, int> mStandPixels;
        /// <summary>
        /// Stand ID to the number of mask-grid cells in that stand whose TOM value is exactly 1.
        /// </summary>
        private Dictionary<int, int> mTreatPixels;
        /// <summary>
        /// IDs of chosen stands stored as strings; later steps compare them against
        /// nStand.ToString().
        /// </summary>
        private List<string> mTreatStand;
        private ProgressMeter mProgressMeter;

        /// <summary>
        /// Order matters: the stand raster must exist before RasterMask setup and before its
        /// RasterData is built, and both pixel counts must be taken before stands are compared. If
        /// the user cancels in SelectStands, the database update and the summary are skipped, but
        /// temp files are still cleared and the meter is still closed.
        /// </summary>
        internal void AssignPrescription()
        {
            InitializeVariables();

            mProgressMeter = new ProgressMeter();
            // Sized from the TOM raster height with a 10% margin plus 6 fixed steps; e.g. a height
            // of 1000 gives 1106.
            int nTotalSteps = (int)(mTOMProps.Height * 1.1) + 6;
            mProgressMeter.Initialize("Assign Prescription", nTotalSteps);
            mProgressMeter.Message = "Identifying stands to treat";

            CreateStandRaster();
            mProgressMeter.PerformStep();

            // The mask source is set to TOM before either RasterData object is built; the later
            // loops walk RasterMask.Rows and Columns when reading them.
            RasterMask.DataSource = RasterMask.MaskDataSource.TOM;
            RasterMask.SetupMask();
            mTOMData = NewRasterData(mTOMRaster);
            mStandData = NewRasterData(FVSOptions.StandIDRaster);
            mProgressMeter.PerformStep();

            CountStandPixels();
            mProgressMeter.PerformStep();

            if (SelectStands())
            {
                AssignPrescriptionToSelectedStands();


                if (FVSOptions.bTOMSummary)
                {
                    mProgressMeter.Message = "Writing summary of results";
                    // Writing the grid fills mCounters, which ShowResultsSummary reads, so this
                    // call must come first.
                    WriteCompareRaster(FVSOptions.TOMAsciiPath);
                    mProgressMeter.PerformStep();

                    ShowResultsSummary(FVSOptions.TOMSummaryPath);
                    Utils.OpenIfFound(AFProject.NotepadPath, FVSOptions.TOMSummaryPath);
                }
            }

            // Reached both when the run completes and when the user cancels.
            Utils.ClearTempFolder();
            mProgressMeter.Close();
        }

        private void InitializeVariables()
        {
            mStandPixels = new Dictionary<int, int>();
            mTreatPixels = new Dictionary<int, int>();
            mTreatStand = new List<string>();

            // Only band 0 of the TOM raster supplies the size and cell size used later.
            mTOMRaster = Utils.GetRasterByName(FVSOptions.TOMRaster);
            IRasterBandCollection rasBandCol = (IRasterBandCollection)mTOMRaster;
            mTOMProps = (IRasterProps)rasBandCol.Item(0);

        }

        /// <summary>
        /// Rasterizes the stand shapefile on the stand ID attribute at the TOM raster's mean X cell
        /// size and stores the result in FVSOptions.StandIDRaster for the next steps; an unknown
        /// coordinate system is used when the TOM raster has none.
        /// </summary>
        private void CreateStandRaster()
        {
            ISpatialReference spRef = Utils.GetSpatialReference(mTOMRaster);
            if (spRef == null)
            {
                spRef = new UnknownCoordinateSystemClass();
            }
            double dCell = mTOMProps.MeanCellSize().X;

            AttributeToRasterAgent a2r = new AttributeToRasterAgent(AFProject.StandIDAttribute, AFProject.StandShapefile, 
                spRef, dCell);
            FVSOptions.StandIDRaster = a2r.MakeRaster(Utils.NewTempRasterName, Utils.TempFolder);
        }

        private RasterData NewRasterData(IRaster ras)
        {
            RasterData rd = new RasterData();
            rd.SetupRaster(ras);
            return rd;
        }

        /// <summary>
        /// Reads band 0 of the stand raster as one pixel block that covers the entire raster. Null
        /// cells, values that int.TryParse rejects (e.g. "12.5"), and IDs of 0 or less are skipped.
        /// </summary>
        private void CountStandPixels()
        {
            int nStand;

            IRasterBandCollection standBands = (IRasterBandCollection)FVSOptions.StandIDRaster;
            IRasterProps pStand = (IRasterProps)standBands.Item(0);
            IRawPixels rawPix = (IRawPixels)standBands.Item(0);
            IPnt upperLeft = new DblPntClass();
            upperLeft.SetCoords(0, 0);
            IPnt tileSize = new DblPntClass();
            tileSize.SetCoords(pStand.Width, pStand.Height);
            IPixelBlock block = rawPix.CreatePixelBlock(tileSize);
            rawPix.Read(upperLeft, block);

            for (int row = 0; row < pStand.Height; row++)
            {
                for (int col = 0; col < pStand.Width; col++)
                {
                    if (block.GetVal(0, col, row) != null)
                    {
                        if (int.TryParse(block.GetVal(0, col, row).ToString(), out nStand))
                        {
                            if (nStand > 0)
                            {
                                if (mStandPixels.ContainsKey(nStand))
                                {
                                    mStandPixels[nStand]++;
                                }
                                else
                                {
                                    mStandPixels.Add(nStand, 1);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns false when the user cancels, so nothing is selected or written. Otherwise a
        /// stand is chosen when marked pixels &gt;= stand pixels times threshold/100; e.g. a
        /// threshold of "25" with 40 stand pixels needs 10 marked pixels. Only stands with at least
        /// one marked pixel can be chosen, because the selection loop runs over mTreatPixels.
        /// </summary>
        private bool SelectStands()
        {
            int nStand;

            for (int row = 0; row < RasterMask.Rows; row++)
            {
                for (int col = 0; col < RasterMask.Columns; col++)
                {
                    // The cast happens before the NoData test, but nStand is used only after the
                    // raw value has passed that test.
                    nStand = (int)mStandData.CellValue(row, col);
                    if (mStandData.CellValue(row, col) != mStandData.NoDataValue)
                    {
                        if (nStand > 0)
                        {
                            // Only an exact value of 1 counts as marked.
                            if (mTOMData.CellValue(row, col) == 1)
                            {
                                if (mTreatPixels.ContainsKey(nStand))
                                {
                                    mTreatPixels[nStand]++;
                                }
                                else
                                {
                                    mTreatPixels.Add(nStand, 1);
                                }
                            }
                        }
                    }
                }

                // Lets the form process events on each row so that Cancel can set bCancel.
                Application.DoEvents();
                if (mProgressMeter.bCancel) return false;      // Allow user to cancel
                mProgressMeter.PerformStep();
            }

            // float.Parse uses the current culture and throws FormatException if the setting is
            // not numeric.
            float fThreshold = (float.Parse(FVSOptions.TOMThreshold) / 100.0f);
            foreach (KeyValuePair<int, int> de in mTreatPixels)
            {
                nStand = de.Key;
                // Relies on every stand tallied here also having an entry from CountStandPixels;
                // otherwise the lookup throws KeyNotFoundException.
                if ((float)de.Value >= ((float)mStandPixels[nStand]) * fThreshold)
                {
                    mTreatStand.Add(nStand.ToString());
                }
            }

            return true;
        }

        /// <summary>
        /// Writes the same prescription file name to the row of every chosen stand, one UPDATE per
        /// stand; nothing is written if the connection fails.
        /// </summary>
        private void AssignPrescriptionToSelectedStands()
        {
            DataServer ds = new DataServer();
            if (ds.MakeConnection(AFProject.FVSInputDB))
            {
                string sSQL;
                // Doubling single quotes keeps names that contain apostrophes inside the SQL
                // string literal; a null setting becomes empty text.
                string sKcpFile = (FVSOptions.AssignKcpFile ?? "").Replace("'", "''");

                foreach (string strStandID in mTreatStand)
                {
                    sSQL = "UPDATE " + AFProject.StandTable + " SET " + FVSOptions.AssignRxField + " = " + "'" + sKcpFile + "'"
                         + " WHERE " + AFProject.StandIDField + " = " + "'" + strStandID.Replace("'", "''") + "'";
                    ds.ExecuteSQL(sSQL);
                }
            }
        }

        /// <summary>
        /// Any exception while creating or writing the file is shown in a message box and
        /// swallowed, so the caller still goes on to the summary.
        /// </summary>
        private void WriteCompareRaster(string sPath)
        {
            try
            {
                using (FileStream fs = new FileStream(sPath, FileMode.Create, FileAccess.Write))
                {
                    using (StreamWriter sw = new StreamWriter(fs))
                    {
                        WriteHeader(sw);
                        WriteCellData(sw);
                    }
                }
            }
            catch
            {
                MessageBox.Show("Error generating ASCII file: " + sPath, "Error");
            }
        }

        /// <summary>
        /// Header rows follow the ESRI ASCII grid layout, with keys padded to 14 characters and
        /// -9999 as the NoData value.
        /// </summary>
        private void WriteHeader(StreamWriter sw)
        {
            sw.WriteLine("ncols".PadRight(14) + RasterMask.Columns);
            sw.WriteLine("nrows".PadRight(14) + RasterMask.Rows);
            sw.WriteLine("xllcorner".PadRight(14) + RasterMask.XLLCorner);
            sw.WriteLine("yllcorner".PadRight(14) + RasterMask.YLLCorner);
            sw.WriteLine("cellsize".PadRight(14) + RasterMask.CellSize);
            sw.WriteLine("NODATA_value".PadRight(14) + (-9999f));
        }

        /// <summary>
        /// A cell whose stand ID is not a key in mStandPixels is written as -9999. Every other cell
        /// gets 2 if marked (TOM value 1) plus 1 if its stand was chosen, so a marked cell in a
        /// chosen stand writes 3.
        /// </summary>
        private void WriteCellData(StreamWriter sw)
        {
            for (int r = 0; r < RasterMask.Rows; r++)
            {
                string strRow = "";
                for (int c = 0; c < RasterMask.Columns; c++)
                {
                    int nStand = (int)mStandData.CellValue(r, c);
                    if (!mStandPixels.ContainsKey(nStand))
                    {
                        // NoData cells are not counted in mCounters, so summary totals cover only
                        // cells of counted stands.
                        strRow += (-9999f) + " ";
                    }
                    else if (mTOMData.CellValue(r, c) == 1)
                    {
                        if (mTreatStand.Contains(nStand.ToString()))
                        {
                            strRow += "3 ";
                            mCounters[3]++;
                        }
                        else
                        {
                            strRow += "2 ";
                            mCounters[2]++;
                        }
                    }
                    else
                    {
                        if (mTreatStand.Contains(nStand.ToString()))
                        {
                            strRow += "1 ";
                            mCounters[1]++;
                        }
                        else
                        {
                            strRow += "0 ";
                            mCounters[0]++;
                        }
                    }
                }
                // Drops the trailing space left after the last cell.
                sw.WriteLine(strRow.Substring(0, strRow.Length - 1));
            }
        }

        /// <summary>
        /// Marked is classes 2+3 and treated is classes 1+3, all taken from mCounters. Ratios print
        /// with P0 as whole percentages, e.g. 30 of 120 shows as 25. The stand total counts every
        /// stand with pixels in the stand raster, not only stands inside the grid.
        /// </summary>
        private void ShowResultsSummary(string sPath)
        {
            int nTotal = mCounters[0] + mCounters[1] + mCounters[2] + mCounters[3];
            int nMarked = mCounters[2] + mCounters[3];
            int nTreat = mCounters[1] + mCounters[3];

            try
            {
                using (FileStream fs = new FileStream(sPath, FileMode.Create, FileAccess.Write))
                {
                    using (StreamWriter sw = new StreamWriter(fs))
                    {
                        sw.WriteLine("Summary of Results");
                        sw.WriteLine("");
                        sw.WriteLine("Total stand records: {0}", mStandPixels.Keys.Count);
                        sw.WriteLine("Rx assigned to: {0} stands", mTreatStand.Count);

                        sw.WriteLine("");
                        sw.WriteLine("Total pixels: {0}", nTotal);
                        sw.WriteLine(" Pixels marked by TOM: {0}  ({1:P0})", nMarked, (float)nMarked / nTotal);
                        sw.WriteLine("   Marked pixels that were treated: {0}  ({1:P0})", mCounters[3], (float)mCounters[3] / nMarked);
                        sw.WriteLine("   Marked pixels that were not treated: {0}  ({1:P0})", mCounters[2], (float)mCounters[2] / nMarked);

                        sw.WriteLine("");
                        sw.WriteLine(" Pixels treated: {0}  ({1:P0})", nTreat, (float)nTreat / nTotal);
                        sw.WriteLine("   Treated pixels that were marked: {0}  ({1:P0})", mCounters[3], (float)mCounters[3] / nTreat);
                        sw.WriteLine("   Treated pixels that were not marked: {0}  ({1:P0})", mCounters[1], (float)mCounters[1] / nTreat);

                        sw.WriteLine("");
                        sw.WriteLine(" Pixels marked and treated: {0}  ({1:P0})", mCounters[3], (float)mCounters[3] / nTotal);
                        sw.WriteLine(" Pixels unmarked and untreated: {0}  ({1:P0})", mCounters[0], (float)mCounters[0] / nTotal);
                        sw.WriteLine(" Pixels marked but not treated: {0}  ({1:P0})", mCounters[2], (float)mCounters[2] / nTotal);
                        sw.WriteLine(" Pixels unmarked but still treated: {0}  ({1:P0})", mCounters[1], (float)mCounters[1] / nTotal);

                        sw.WriteLine("");
                        sw.WriteLine("");
                        // The key lists the cell values WriteCellData writes.
                        sw.WriteLine("Key to Results Raster");
                        sw.WriteLine("0: Unmarked and untreated");
                        sw.WriteLine("1: Unmarked but treated");
                        sw.WriteLine("2: Marked but not treated");
                        sw.WriteLine("3: Marked and treated");
                    }
                }
            }
            catch
            {
                MessageBox.Show("Error generating results summary file: " + sPath, "Error");
            }
        }
    }
}
