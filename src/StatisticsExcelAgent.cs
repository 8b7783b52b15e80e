/*
 * Writes fire and attribute summary statistics into an Excel workbook through the ExcelAgent
 * helpers. Each public method creates the workbook at the given path and takes its first sheet
 * from Sheet1 when that exists, otherwise adding one. It renames the sheet, writes headings in row
 * 1 and one row per summary group from row 2, then releases the worksheet COM object and saves.
 * After each group the row writers pump Windows messages, stop if the meter was cancelled, and
 * step the meter. When at least two groups were written they add an overall row below the data.
 */
using System.Collections.Generic;
using Microsoft.Office.Interop.Excel;

namespace ArcFuels
{
    class StatisticsExcelAgent : ExcelAgent
    {
        /// <summary>
        /// Used by the public methods and by the row writers; each public method replaces it with a
        /// new meter, so the row writers rely on one of those callers having set it.
        /// </summary>
        ProgressMeter mProgressMeter;

        internal void WriteFLPStatisticsToSpreadsheet(List<string> BPNames, List<string> FLPNames, Dictionary<string, FLPSummaryGroup> FLPSummaries, string sprdPath)
        {
            mProgressMeter = new ProgressMeter();
            // One meter step per group for each sheet that may be written: conditional, expected
            // and, in some cases, CFL; 4 groups give 12 steps.
            int nGroups = FLPSummaries.Count * 3; 
            mProgressMeter.Initialize("Calculate Summary Statistics", nGroups);

            //Write Conditional FL
            mProgressMeter.Message = "Writing conditional averages to spreadsheet";

            CreateSpreadsheet(sprdPath);
            Worksheet ws;
            // Reuses the workbook's Sheet1 if present, otherwise adds a new sheet with default
            // placement.
            if (WorksheetExists("Sheet1"))
            {
                ws = (Worksheet)mWorkbook.Worksheets["Sheet1"];
            }
            else
            {
                ws = (Worksheet)mWorkbook.Worksheets.Add(System.Reflection.Missing.Value,
                System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
            }
            ws.Name = "Conditional";

            // Passing true selects the conditional layout: burn probability, conditional flame
            // length probability and CFL columns.
            WriteHeadingsForFLPStatistics(BPNames, FLPNames, true, ws);
            WriteDataForFLPStatistics(BPNames, FLPNames, FLPSummaries, true, ws);
            // Released before ws is pointed at the next sheet, so this worksheet's COM reference
            // is not held.
            System.Runtime.InteropServices.Marshal.ReleaseComObject(ws);

            // Write Expected FL
            if (WorksheetExists("Sheet2"))
            {
                ws = (Worksheet)mWorkbook.Worksheets["Sheet2"];
            }
            else
            {
                ws = (Worksheet)mWorkbook.Worksheets.Add(System.Reflection.Missing.Value,
                System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
            }
            mProgressMeter.Message = "Writing expected averages to spreadsheet";

            ws.Name = "Expected";

            // Passing false selects the expected layout, which uses expected flame length
            // probabilities and has no CFL columns.
            WriteHeadingsForFLPStatistics(BPNames, FLPNames, false, ws);
            WriteDataForFLPStatistics(BPNames, FLPNames, FLPSummaries, false, ws);

            // Write CFL if just one flp file                
            if (BPNames.Count == 1)
            {
                if (WorksheetExists("Sheet3"))
                {
                    ws = (Worksheet)mWorkbook.Worksheets["Sheet3"];
                }
                else
                {
                    ws = (Worksheet)mWorkbook.Worksheets.Add(System.Reflection.Missing.Value,
                    System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
                }
                mProgressMeter.Message = "Writing CFL Statistics to spreadsheet";

                ws.Name = "CFL Statistics";
                WriteToCell("A1", "Polygon ID", ws);
                WriteToCell("B1", "Minimum CFL", ws);
                WriteToCell("C1", "Maximum CFL", ws);
                WriteToCell("D1", "Average CFL", ws);
                WriteCFLData(FLPSummaries, ws);
            }
            // Releases whichever worksheet ws last referred to, then saves the workbook and closes
            // the meter.
            System.Runtime.InteropServices.Marshal.ReleaseComObject(ws);
            SaveSpreadsheet();
            mProgressMeter.Close();
        }

        // Write all Column headings for statistics in row 1 starting at Column A:
        // polygon ID, burn probability names, flame length probability names,
        // and CFL columns for the conditional sheet.
        private void WriteHeadingsForFLPStatistics(List<string> BPNames, List<string> FLPNames, bool bCndFL, Worksheet ws)
        {
            int nCol = 1;
            WriteToCell("A1", "Polygon ID", ws);

            for (int b = 0; b < BPNames.Count; b++)
            {
                nCol++;
                WriteToCell(1, nCol, BPNames[b], ws);
            }
            for (int b = 0; b < FLPNames.Count; b++)
            {
                nCol++;
                WriteToCell(1, nCol, FLPNames[b], ws);
            }
            if (bCndFL)
            {
                for (int b = 0; b < BPNames.Count; b++)
                {
                    nCol++;
                    WriteToCell(1, nCol, "CFL", ws);
                }
            }
        }
        // write stats in each Row, loop over patch outputs for each potential flame length, and CFL if present
        private void WriteDataForFLPStatistics(List<string> BPNames, List<string> FLPNames,
            Dictionary<string, FLPSummaryGroup> statsList, bool bCndFL, Worksheet ws)
        {
            // Indexed by flame length column. It sums each group's conditional or expected value
            // so the overall row can average them.
            float[] sumCndFLP = new float[FLPNames.Count]; //collects total by column
            int nRow = 1;

            foreach (FLPSummaryGroup aStats in statsList.Values)
            {
                nRow++;
                int nCol = 1;
                // Cells go in the same column order as WriteHeadingsForFLPStatistics, so each
                // value lands under its heading.
                WriteToCell(nRow, nCol, aStats.GroupName, ws);

                // burning probability columns
                for (int b = 0; b < BPNames.Count; b++)
                {
                    nCol++;
                    WriteToCell(nRow, nCol, aStats.GetPBurn(b), ws);
                }
                // conditional probability columns
                if (bCndFL)
                {
                    for (int f = 0; f < FLPNames.Count; f++)
                    {
                        nCol++;
                        WriteToCell(nRow, nCol, aStats.GetCndPFL(f), ws);
                        sumCndFLP[f] += aStats.GetCndPFL(f);
                    }
                    for (int b = 0; b < BPNames.Count; b++)
                    {
                        nCol++;
                        WriteToCell(nRow, nCol, aStats.GetCFL(b), ws);
                    }
                }
                // expected probability columns
                else
                {
                    for (int f = 0; f < FLPNames.Count; f++)
                    {
                        nCol++;
                        WriteToCell(nRow, nCol, aStats.GetExpPFL(f), ws);
                        sumCndFLP[f] += aStats.GetExpPFL(f);
                    }
                }
                System.Windows.Forms.Application.DoEvents();
                // Cancelling returns at once, so a cancelled sheet gets no overall row.
                if (mProgressMeter.bCancel)
                    return;
                mProgressMeter.PerformStep();
            }

            // nRow is 1 plus the number of groups written, so the overall row appears only with
            // two or more groups.
            if (nRow > 2)
            {
                // Write average across all polygons.
                nRow++;
                int nCol = 1;
                WriteToCell(nRow, nCol, "Overall Average", ws);
                // Skipping the burn probability columns puts the averages under the flame length
                // headings; with 2 burn names the first average lands in column D. Each average is
                // the column sum over the number of groups, so 0.2 and 0.4 give 0.3.
                nCol += BPNames.Count;  // skip burning probability columns
                for (int f = 0; f < FLPNames.Count; f++)
                {
                    nCol++;
                    WriteToCell(nRow, nCol, sumCndFLP[f] / statsList.Count, ws);
                }
            }
        }
        // Minimum, maximum and Average CFL for each polygon
        internal void WriteCFLData(Dictionary<string, FLPSummaryGroup> stats, Worksheet ws)
        {
            float flpSum = 0; // for overall average cfl
            // Seeding the minimum with float.MaxValue and the maximum with float.MinValue makes
            // the first group's values replace them.
            float flpMin = float.MaxValue; //smallest minimum cfl
            float flpMax = float.MinValue; //largest maximum cfl
            int row = 1;
            foreach (FLPSummaryGroup aStats in stats.Values)
            {
                row++;
                int col = 1;
                WriteToCell(row, col, aStats.GroupName, ws);
                col++;
                WriteToCell(row, col, aStats.MinimumCFL, ws);
                col++;
                WriteToCell(row, col, aStats.MaximumCFL, ws);
                col++;
                WriteToCell(row, col, aStats.AverageCFL, ws);
                if (aStats.MinimumCFL < flpMin)
                    flpMin = aStats.MinimumCFL;
                if (aStats.MaximumCFL > flpMax)
                    flpMax = aStats.MaximumCFL;
                flpSum += aStats.AverageCFL;

                System.Windows.Forms.Application.DoEvents();
                if (mProgressMeter.bCancel)
                    break;
                mProgressMeter.PerformStep();
            }

            // write overall averages
            if (row > 2)
            {
                row++;
                int col = 1;
                WriteToCell(row, col, "Overall", ws);
                col++;
                WriteToCell(row, col, flpMin, ws);
                col++;
                WriteToCell(row, col, flpMax, ws);
                col++;
                // The overall average is the plain mean of group averages, not weighted by group
                // size: averages 2 and 4 give 3.
                WriteToCell(row, col, flpSum / stats.Count, ws);
            }
        }
        internal void WriteFireSizeStatisticsToSpreadsheet(Dictionary<string, AttributeSummaryGroup> stats, string sprdPath)
        {
            // Write Statistics
            mProgressMeter = new ProgressMeter();
            int nGroups = stats.Count;
            // Rows take one step per group; the meter range allows five more.
            mProgressMeter.Initialize("Calculate Summary Statistics", nGroups + 5);
            mProgressMeter.Message = "Writing fire size statistics to spreadsheet";

            CreateSpreadsheet(sprdPath);
            Worksheet ws;
            if (WorksheetExists("Sheet1"))
            {
                ws = (Worksheet)mWorkbook.Worksheets["Sheet1"];
            }
            else
            {
                ws = (Worksheet)mWorkbook.Worksheets.Add(System.Reflection.Missing.Value,
                System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
            }
            ws.Name = "Fire Size Statistics";

            WriteToCell("A1", "Polygon ID", ws);
            WriteToCell("B1", "Minimum size", ws);
            WriteToCell("C1", "Maximum size", ws);
            WriteToCell("D1", "Total", ws);
            WriteToCell("E1", "Average size", ws);

            // Fills rows from 2 downward under the five headings written above.
            WriteDataToSpreadsheet(stats, ws);
            System.Runtime.InteropServices.Marshal.ReleaseComObject(ws);
            SaveSpreadsheet();
            mProgressMeter.Close();
        }
        internal void WriteAttributeStatisticsToSpreadsheet(Dictionary<string, AttributeSummaryGroup> stats, string sprdPath)
        {
            // Write Statistics
            mProgressMeter = new ProgressMeter();
            int nGroups = stats.Count;
            mProgressMeter.Initialize("Calculate Summary Statistics", nGroups + 5);
            mProgressMeter.Message = "Writing statistics to spreadsheet";

            CreateSpreadsheet(sprdPath);
            Worksheet ws;
            if (WorksheetExists("Sheet1"))
            {
                ws = (Worksheet)mWorkbook.Worksheets["Sheet1"];
            }
            else
            {
                ws = (Worksheet)mWorkbook.Worksheets.Add(System.Reflection.Missing.Value,
                System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
            }
            ws.Name = "Summary Statistics";

            WriteToCell("A1", "Polygon ID", ws);
            WriteToCell("B1", "Minimum", ws);
            WriteToCell("C1", "Maximum", ws);
            WriteToCell("D1", "Total", ws);
            WriteToCell("E1", "Average", ws);

            WriteDataToSpreadsheet(stats, ws);
            System.Runtime.InteropServices.Marshal.ReleaseComObject(ws);
            SaveSpreadsheet();
            mProgressMeter.Close();
        }

        /// <summary>
        /// Used by both the fire size and the attribute sheets. It writes ID, minimum, maximum,
        /// total and average per group in columns A to E, then an overall row.
        /// </summary>
        internal void WriteDataToSpreadsheet(Dictionary<string, AttributeSummaryGroup> stats, Worksheet ws)
        {
            float sumTotal = 0; //for overall average
            int count = 0;  //for overall average
            float minmin = float.MaxValue; //group with smallest min size
            float maxmax = float.MinValue; //group with best max size

            int row = 1;
            foreach (AttributeSummaryGroup aStats in stats.Values)
            {
                row++;
                int col = 1;
                WriteToCell(row, col, aStats.GroupName, ws);
                col++;
                WriteToCell(row, col, aStats.Minimum, ws);
                col++;
                WriteToCell(row, col, aStats.Maximum, ws);
                col++;
                WriteToCell(row, col, aStats.Total, ws);
                col++;
                WriteToCell(row, col, aStats.Average, ws);

                if (aStats.Minimum < minmin)
                    minmin = aStats.Minimum;
                if (aStats.Maximum > maxmax)
                    maxmax = aStats.Maximum;
                sumTotal += aStats.Total;
                // Accumulates each group's item count, not the number of groups, for the overall
                // average.
                count += aStats.Count;
                System.Windows.Forms.Application.DoEvents();
                if (mProgressMeter.bCancel)
                    break;
                mProgressMeter.PerformStep();
            }

            // write overall averages
            if (row > 2)
            {
                row++;
                int col = 1;
                WriteToCell(row, col, "Overall", ws);
                col++;
                WriteToCell(row, col, minmin, ws);
                col++;
                WriteToCell(row, col, maxmax, ws);
                col++;
                WriteToCell(row, col, sumTotal, ws);
                col++;
                // The overall average is the grand total over the summed counts, so each group is
                // weighted by its size: totals 10 and 20 with counts 2 and 3 give 30/5 = 6.
                WriteToCell(row, col, sumTotal / count, ws);
            }
        }
        internal void WriteAllStatisticsToSpreadsheet(List<string> lstNames, Dictionary<string, MultiAttributeSummaryGroup> stats, string sprdPath)
        {
            // Write Statistics
            mProgressMeter = new ProgressMeter();
            int nGroups = stats.Count;
            mProgressMeter.Initialize("Calculate Summary Statistics", nGroups + 5);
            mProgressMeter.Message = "Writing statistics to spreadsheet";

            CreateSpreadsheet(sprdPath);
            Worksheet ws;
            if (WorksheetExists("Sheet1"))
            {
                ws = (Worksheet)mWorkbook.Worksheets["Sheet1"];
            }
            else
            {
                ws = (Worksheet)mWorkbook.Worksheets.Add(System.Reflection.Missing.Value,
                System.Reflection.Missing.Value, System.Reflection.Missing.Value,
                System.Reflection.Missing.Value);
            }

            // Writes one worksheet per name. The first reuses the sheet obtained above and each
            // later one is newly added; n selects which attribute of each group is written.
            for (int n = 0; n < lstNames.Count; n++)
            {
                if (n > 0)
                {
                    // Add a new worksheet
                    ws = (Worksheet)mWorkbook.Worksheets.Add(
                    System.Reflection.Missing.Value,
                    System.Reflection.Missing.Value, System.Reflection.Missing.Value,
                    System.Reflection.Missing.Value);

                }
                // Sheet names come straight from lstNames, so each must be a name Excel accepts
                // and not already used in the workbook.
                ws.Name = lstNames[n];

                WriteToCell("A1", "Polygon ID", ws);
                WriteToCell("B1", "Minimum", ws);
                WriteToCell("C1", "Maximum", ws);
                WriteToCell("D1", "Total", ws);
                WriteToCell("E1", "Average", ws);

                WriteMultiDataToSpreadsheet(n, stats, ws);

            }
            System.Runtime.InteropServices.Marshal.ReleaseComObject(ws);
            SaveSpreadsheet();
            mProgressMeter.Close();
        }
        /// <summary>
        /// Same layout and overall row as WriteDataToSpreadsheet, but reads the idx-th attribute
        /// from each multi-attribute group.
        /// </summary>
        internal void WriteMultiDataToSpreadsheet(int idx, Dictionary<string, MultiAttributeSummaryGroup> stats, Worksheet ws)
        {
            float sumTotal = 0; //for overall average
            int count = 0;  //for overall average
            float minmin = float.MaxValue; //group with smallest min size
            float maxmax = float.MinValue; //group with best max size

            int row = 1;
            foreach (MultiAttributeSummaryGroup aStats in stats.Values)
            {
                row++;
                int col = 1;
                WriteToCell(row, col, aStats.GroupName, ws);
                col++;
                WriteToCell(row, col, aStats.GetMinimum(idx), ws);
                col++;
                WriteToCell(row, col, aStats.GetMaximum(idx), ws);
                col++;
                WriteToCell(row, col, aStats.GetTotal(idx), ws);
                col++;
                WriteToCell(row, col, aStats.GetAverage(idx), ws);

                if (aStats.GetMinimum(idx) < minmin)
                    minmin = aStats.GetMinimum(idx);
                if (aStats.GetMaximum(idx) > maxmax)
                    maxmax = aStats.GetMaximum(idx);
                sumTotal += aStats.GetTotal(idx);
                // aStats.Count does not depend on idx, so every sheet's overall average divides by
                // the same summed group counts.
                count += aStats.Count;
                System.Windows.Forms.Application.DoEvents();
                if (mProgressMeter.bCancel)
                    break;
                mProgressMeter.PerformStep();
            }

            // write overall averages
            if (row > 2)
            {
                row++;
                int col = 1;
                WriteToCell(row, col, "Overall", ws);
                col++;
                WriteToCell(row, col, minmin, ws);
                col++;
                WriteToCell(row, col, maxmax, ws);
                col++;
                WriteToCell(row, col, sumTotal, ws);
                col++;
                WriteToCell(row, col, sumTotal / count, ws);
            }
        }
    }
}
