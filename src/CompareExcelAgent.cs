/*
 * Adds scenario-comparison columns, sheets and charts to an open Excel workbook through the
 * inherited mWorkbook and cell helpers. Each compared sheet holds scenario A in rows 3 to nRows+2,
 * one spare row, then scenario B in rows nRows+4 to 2*nRows+3, so row i in A pairs with row
 * i+nRows+1 in B. RangeDiff writes the B minus A block from row 2*nRows+5, which
 * CreateCarbonDifferenceSummaryGraph later charts, so differences must exist before those graphs
 * are drawn. Every COM reference obtained here is passed to Marshal.ReleaseComObject once used,
 * and the public methods end by saving the workbook.
 */
using System;
using System.Data.SqlTypes;
using Excel = Microsoft.Office.Interop.Excel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml.XPath;
using System.Linq.Expressions;

namespace ArcFuels
{
    // derived class for extending parsed output to calculate side-by-side comparison for things like rxcsarb amdk3
    // and non-calculated ones like rxcomp01
    internal class CompareExcelAgent : ExcelAgent
    {
        /// <summary>
        /// Extends FVS_Carbon with derived columns N and R to V, and with harvested-carbon columns
        /// P and Q copied from FVS_Hrv_Carbon. It does nothing unless both sheets exist. Every
        /// derived value is computed separately for the A block and the B block.
        /// </summary>
        internal void InsertCarbonColumns()
        {
            if (WorksheetExists("FVS_Carbon") && WorksheetExists("FVS_Hrv_Carbon"))
            {
                // Parses the cycle count as the number of rows per scenario block; int.Parse
                // throws if the option is not an integer.
                int nRows = int.Parse(FVSOptions.Cycles);
                Excel.Worksheet wsUntreated = (Excel.Worksheet)mWorkbook.Worksheets["FVS_Carbon"];
                // Inserting at N shifts the old column N and everything to its right one place
                // over, so every later column letter refers to the shifted layout.
                InsertColumn("N", wsUntreated);
                WriteToCell("N1", "Running Total Removed Carbon", wsUntreated);
                Excel.Worksheet wsTreated = (Excel.Worksheet)mWorkbook.Worksheets["FVS_Hrv_Carbon"];
                Excel.Range target = wsUntreated.get_Range("P1", "P1");
                // Covers the header row and both blocks. For nRows = 10 this is H1:I23, which
                // lands in P1:Q23 on the untreated sheet.
                Excel.Range treated = wsTreated.get_Range("H1", "I" + (nRows*2+3).ToString());
                treated.Copy(target);
                Marshal.ReleaseComObject(target);
                Marshal.ReleaseComObject(treated);
                float runSum = 0.0f;
                float runSum2 = 0.0f;
                // Two accumulators keep the totals of the two blocks apart. For nRows = 10, i runs
                // 3..12 and j runs 14..23, so B's total restarts at its own first row instead of
                // carrying on from A.
                for (int i = 3; i <= nRows + 2; i++)
                {
                    int j = i + nRows + 1;
                    runSum += ValueFromCell("M" + i, wsUntreated);
                    WriteToCell("N" + i, runSum, wsUntreated);
                    runSum2 += ValueFromCell("M" + j, wsUntreated);
                    WriteToCell("N" + j, runSum2, wsUntreated);
                }
                WriteToCell("R1", "Non-Merch_Carbon_Removed", wsUntreated);
                for (int i = 3; i <= nRows + 2; i++)
                {
                    int j = i + nRows + 1;
                    // Passes N and Q as the inputs and R as the output for the same row, once in
                    // each block.
                    DiffCells(i, "N", "Q", "R", wsUntreated);
                    DiffCells(j, "N", "Q", "R", wsUntreated);
                }
                WriteToCell("S1", "Running Total Emissions (Case 1)", wsUntreated);
                runSum = 0.0f;
                runSum2 = 0.0f;
                for (int i = 3; i <= nRows + 2; i++)
                {
                    int j = i + nRows + 1;
                    runSum += ValueFromCell("O" + i, wsUntreated);
                    // S adds only the current row's R to the running total of O, not a running
                    // total of R.
                    WriteToCell("S" + i, runSum + ValueFromCell("R" + i, wsUntreated), wsUntreated);
                    runSum2 += ValueFromCell("O" + j, wsUntreated);
                    WriteToCell("S" + j, runSum2 + ValueFromCell("R" + j, wsUntreated), wsUntreated);
                }
                WriteToCell("T1", "Running Total Stocks (Case 1)", wsUntreated);
                for (int i = 3; i <= nRows + 2; i++)
                {
                    int j = i + nRows + 1;
                    // Passes L and P as the inputs and T as the output for each row of both
                    // blocks.
                    SumCells(i, "L", "P", "T", wsUntreated);
                    SumCells(j, "L", "P", "T", wsUntreated);
                }
                WriteToCell("U1", "Running Total Emissions (Case 2)", wsUntreated);
                runSum = 0.0f;
                runSum2 = 0.0f;
                for (int i = 3; i <= nRows + 2; i++)
                {
                    int j = i + nRows + 1;
                    // U is the same running total of O as S but without R.
                    runSum += ValueFromCell("O" + i, wsUntreated);
                    WriteToCell("U" + i, runSum, wsUntreated);
                    runSum2 += ValueFromCell("O" + j, wsUntreated);
                    WriteToCell("U" + j, runSum2, wsUntreated);
                }
                WriteToCell("V1", "Running Total Stocks (Case 2)", wsUntreated);
                for (int i = 3; i <= nRows + 2; i++)
                {
                    int j = i + nRows + 1;
                    // V is a per-row sum of L, P and R, with no running total.
                    WriteToCell("V" + i, ValueFromCell("L" + i, wsUntreated) + ValueFromCell("P" + i, wsUntreated) + ValueFromCell("R" + i, wsUntreated), wsUntreated);
                    WriteToCell("V" + j, ValueFromCell("L" + j, wsUntreated) + ValueFromCell("P" + j, wsUntreated) + ValueFromCell("R" + j, wsUntreated), wsUntreated);
                }
            }
        }

        /// <summary>
        /// Labels and fills a B minus A block under the existing data of the named sheet, starting
        /// at column firstCol. A missing sheet is skipped silently.
        /// </summary>
        internal void ComputeDifferences(string sWorkSheet, int firstCol, int nRows)
        {
            if (WorksheetExists(sWorkSheet))
            {
                Excel.Worksheet ws = (Excel.Worksheet)mWorkbook.Worksheets[sWorkSheet];
                // If the last used row is 2*nRows+3, the label goes on row 2*nRows+4, directly
                // above the first row RangeDiff writes.
                int diffRow = LastRow(ws);
                Excel.Range cell = (Excel.Range)ws.Cells[diffRow + 1, "A"];
                cell.Value2 = "Differences (B - A)";
                RangeDiff(firstCol, LastColumn(ws), nRows, ws);
            }
        }

        /// <summary>
        /// For each cycle row i of block A, it subtracts A from B in every column from firstCol to
        /// lastCol. The result goes to row i+2+2*nRows. For nRows = 10, i = 3 reads rows 14 and 3
        /// and writes row 25, and i = 12 writes row 34.
        /// </summary>
        internal void RangeDiff(int firstCol, int lastCol, int nRows, Excel.Worksheet ws)
        {
            // iterate through the two sets of data to be compared (treated, untreated)
            for (int i = 3; i <= nRows + 2; i++)
            {
                // iterate through the columns of data to be subtracted
                int row = i + 2 + 2 * nRows;
                for (int j = firstCol; j <= lastCol; j++)
                {
                    WriteToCell(row, j, ValueFromCell(i + nRows + 1, j, ws) - ValueFromCell(i, j, ws), ws);
                }
            }
        }

        /// <summary>
        /// Builds FVS_Compare_Carbon from four rows of FVS_Carbon: the first and last rows of each
        /// scenario block. It adds an Offset row and a stacked column chart, then saves. It does
        /// nothing unless both carbon sheets exist.
        /// </summary>
        internal void AddCompareCarbonWorksheet(int nCycles)
        {
            if (WorksheetExists("FVS_Carbon") && WorksheetExists("FVS_Hrv_Carbon"))
            {
                // add the new worksheet
                Excel.Worksheet ws2 = mWorkbook.Worksheets.Add(
                   System.Reflection.Missing.Value, 
                   System.Reflection.Missing.Value, 
                   System.Reflection.Missing.Value, 
                   System.Reflection.Missing.Value);
                // Assigning a name that already exists in the workbook makes Excel raise an error,
                // so this method can succeed only once per workbook.
                ws2.Name = "FVS_Compare_Carbon";
                SetColumnWidth("A", 20, ws2);
                // write the header
                WriteToCell("B1", "Year", ws2);
                WriteToCell("C1", "Live Merch", ws2);
                WriteToCell("D1", "Live NonMerch", ws2);
                WriteToCell("E1", "Below Live", ws2);
                WriteToCell("F1", "Below Dead", ws2);
                WriteToCell("G1", "Dead and Down", ws2);
                WriteToCell("H1", "Forest Floor", ws2);
                WriteToCell("I1", "Merch Stored", ws2);
                WriteToCell("J1", "NonMerch Removed", ws2);
                WriteToCell("K1", "Fixed/decay Emissions", ws2);
                WriteToCell("L1", "Underburn Emissions", ws2);
                WriteToCell("M1", "Wildfire Emission", ws2);

                // populate the data rows
                Excel.Worksheet wsUntreated = (Excel.Worksheet)mWorkbook.Worksheets["FVS_Carbon"];
                CopyCompareRow("3", "2", "Untreated, Before Fire", wsUntreated, ws2);
                // For nCycles = 10 the source rows are 3 and 12 (first and last of block A), then
                // 14 and 23 (first and last of block B), written to rows 2 to 5.
                string after = (3 + nCycles - 1).ToString();
                CopyCompareRow(after, "3", "Untreated, After Fire", wsUntreated, ws2);
                string before = (3 + nCycles + 1).ToString();
                CopyCompareRow(before, "4", "Treated, Before Fire", wsUntreated, ws2);
                after = (3 + 2 * nCycles).ToString();
                CopyCompareRow(after, "5", "Treated, After Fire", wsUntreated, ws2);
                WriteToCell("A6", "Offset", ws2);
                // Offset is row 3 minus row 5 for columns C to M (indices 3 to 13), which skips
                // the Year column B.
                for (int i = 3; i <= 13; i++)
                    WriteToCell(6, i, ValueFromCell(3, i, ws2) - ValueFromCell(5, i, ws2), ws2);

                // The chart is created before the rows are inserted, so its Top is reset to 15
                // afterwards to keep it at the top of the sheet.
                CreateStackedCarbonSummaryGraph(ws2);
                InsertRows(24, ws2);
                Excel.ChartObject chartObject = (Excel.ChartObject)ws2.ChartObjects(1);
                chartObject.Top = 15;
                Marshal.ReleaseComObject(chartObject);
                Marshal.ReleaseComObject(wsUntreated);
                Marshal.ReleaseComObject(ws2);
                mWorkbook.Save();
            }
        }

        /// <summary>
        /// Maps one source row onto one summary row. Some columns are copied straight across (C to
        /// B, E to C, F to E, G to F, P to I, R to J), D is D minus E, G is H plus I, and H is J
        /// plus K.
        /// </summary>
        private void CopyCompareRow(string row1, string row2, string hdr, Excel.Worksheet ws1, Excel.Worksheet ws2)
        {
            WriteToCell("A" + row2, hdr, ws2);
            CopyCompareCell("C" + row1, "B" + row2, ws1, ws2);
            CopyCompareCell("E" + row1, "C" + row2, ws1, ws2);
            DiffCarbonCells("D" + row1, "E" + row1, "D" + row2, ws1, ws2);
            CopyCompareCell("F" + row1, "E" + row2, ws1, ws2);
            CopyCompareCell("G" + row1, "F" + row2, ws1, ws2);
            SumCarbonCells("H" + row1, "I" + row1, "G" + row2, ws1, ws2);
            SumCarbonCells("J" + row1, "K" + row1, "H" + row2, ws1, ws2);
            CopyCompareCell("P" + row1, "I" + row2, ws1, ws2);
            CopyCompareCell("R" + row1, "J" + row2, ws1, ws2);
            // Summary rows 3 and 5 put column O in Wildfire (M) and zero Underburn (L); rows 2 and
            // 4 do the reverse. The rows are recognised only by their string numbers.
            if (row2 == "3" || row2 == "5")
            {
                WriteToCell("L" + row2, 0.0f, ws2);
                CopyCompareCell("O" + row1, "M" + row2, ws1, ws2);
            }
            else
            {
                CopyCompareCell("O" + row1, "L" + row2, ws1, ws2);
                WriteToCell("M" + row2, 0.0f, ws2);
            }
            // K is zeroed before the totals below are taken, because the loop reads column 11 (K)
            // of this row and must not count a value left from earlier.
            WriteToCell("K" + row2, 0.0f, ws2);
            // Row 2 keeps K at zero. Every other row gets the sum of row 2's columns C to M minus
            // the sum of its own. For example, totals of 100 and 80 give K = 20.
            if (row2 != "2")
            {
                float treatedCarbon = 0.0f; float unTreatedCarbon = 0.0f;
                // beware of hard-coded column indices
                for (int i = 3; i <= 13; i++)
                {
                    treatedCarbon += ValueFromCell(2, i, ws2);
                    unTreatedCarbon += ValueFromCell(int.Parse(row2), i, ws2);
                }
                WriteToCell("K" + row2, treatedCarbon - unTreatedCarbon, ws2);
            }
        }

        /// <summary>
        /// Range.Copy with a destination carries the cell's formatting along with its value, unlike
        /// WriteToCell.
        /// </summary>
        private void CopyCompareCell(string cellFrom, string cellTo, Excel.Worksheet ws1, Excel.Worksheet ws2)
        {
            Excel.Range source = ws1.get_Range(cellFrom, cellFrom);
            Excel.Range target = ws2.get_Range(cellTo, cellTo);
            source.Copy(target);
            Marshal.ReleaseComObject(source);
            Marshal.ReleaseComObject(target);
        }

        /// <summary>
        /// Reads both inputs from the source sheet and writes their sum to the target sheet.
        /// </summary>
        private void SumCarbonCells(string cell1, string cell2, string cellSum, Excel.Worksheet ws1, Excel.Worksheet ws2)
        {
            WriteToCell(cellSum, ValueFromCell(cell1, ws1) + ValueFromCell(cell2, ws1), ws2);
        }

        /// <summary>
        /// Writes cell1 minus cell2 from the source sheet to the target sheet.
        /// </summary>
        private void DiffCarbonCells(string cell1, string cell2, string cellDif, Excel.Worksheet ws1, Excel.Worksheet ws2)
        {
            WriteToCell(cellDif, ValueFromCell(cell1, ws1) - ValueFromCell(cell2, ws1), ws2);
        }

        /// <summary>
        /// Adds one stacked-column series per column C to M. Each series uses rows 2 to 6,
        /// including the Offset row, with the row labels in A2:A6 as categories and the row-1
        /// header as its name.
        /// </summary>
        private void CreateStackedCarbonSummaryGraph(Excel.Worksheet ws)
        {
            Excel.ChartObjects charts = (Excel.ChartObjects)ws.ChartObjects(System.Reflection.Missing.Value);
            Excel.ChartObject chartObject = charts.Add(1, 15, 485, 275);
            Excel.SeriesCollection seriesCollection = chartObject.Chart.SeriesCollection(System.Reflection.Missing.Value);
            for (int i = 3; i <= 13; i++)
            {
                Excel.Series series = seriesCollection.NewSeries();
                Excel.Range range = ws.get_Range(ws.Cells[2, i], ws.Cells[6, i]);
                series.Values = range;
                Marshal.ReleaseComObject(range);
                range = ws.get_Range("A2", "A6");
                series.XValues = range;
                Marshal.ReleaseComObject(range);
                series.Name = StringFromCell(1, i, ws);
                Marshal.ReleaseComObject(series);
            }
            chartObject.Chart.ChartType = Excel.XlChartType.xlColumnStacked;
            chartObject.Chart.HasTitle = true;
            chartObject.Chart.ChartTitle.Font.Size = 10;
            chartObject.Chart.ChartTitle.Font.Bold = false;
            chartObject.Chart.ChartTitle.Text = "Carbon Distribution Summary";
            Marshal.ReleaseComObject(seriesCollection);
            Marshal.ReleaseComObject(chartObject);
            Marshal.ReleaseComObject(charts);
            mWorkbook.Save();
        }

        /// <summary>
        /// Adds four summary charts first and then one difference chart per column from D.
        /// ArrangeCarbonDiffCharts positions charts by index 1 to 4, so this creation order must be
        /// kept.
        /// </summary>
        internal void GenerateCarbonDiffGraphs(string sWorksheet)
        {
            if (WorksheetExists(sWorksheet))
            {
                Excel.Worksheet ws = (Excel.Worksheet)mWorkbook.Worksheets[sWorksheet];
                int nRows = int.Parse(FVSOptions.Cycles);
                CreateCarbonSummaryGraph(nRows, ws);
                CreateSplitCarbonSummaryGraph("A", nRows, ws);
                CreateSplitCarbonSummaryGraph("B", nRows, ws);
                CreateCarbonDifferenceSummaryGraph(nRows, ws);
                for (int i = 4; i <= LastColumn(ws); i++)
                {
                    CreateDiffChart(3, i, nRows, ws);
                }
                // The inserted rows make room for the charts above the data, and the "Data"
                // heading is written at row 176 to mark where the data now begins.
                InsertRows(176, ws);
                WriteToCell("A1", "Comparison Graphs", ws, true);
                WriteToCell("A" + 176, "Data", ws, true);
                ArrangeCarbonDiffCharts(ws);
                Marshal.ReleaseComObject(ws);
                mWorkbook.Save();
            }
        }

        /// <summary>
        /// Plots column D of both scenarios as two smooth lines against the years in column C of
        /// block A. For nRows = 10, A uses rows 3 to 12 and B uses rows 14 to 23.
        /// </summary>
        private void CreateCarbonSummaryGraph(int nRows, Excel.Worksheet ws)
        {
            int row1 = 3;
            int row2 = row1 + nRows + 1;
            Excel.ChartObjects charts = (Excel.ChartObjects)ws.ChartObjects(System.Reflection.Missing.Value);
            Excel.ChartObject chartObject = charts.Add(1, 15, 725, 375);
            Excel.SeriesCollection seriesCollection = chartObject.Chart.SeriesCollection(System.Reflection.Missing.Value);
            // This loop runs only for column D (index 4).
            for (int i = 4; i <= 4; i++)
            {
                Excel.Series series = seriesCollection.NewSeries();
                Excel.Range range = ws.get_Range(ws.Cells[row1, i], ws.Cells[row1 + nRows - 1, i]);
                series.Values = range;
                Marshal.ReleaseComObject(range);
                range = ws.get_Range(ws.Cells[row1, 3], ws.Cells[row1 + nRows - 1, 3]);
                series.XValues = range;
                Marshal.ReleaseComObject(range);
                series.Name = "A: " + StringFromCell(1, i, ws);
                Marshal.ReleaseComObject(series);
                series = seriesCollection.NewSeries();
                range = ws.get_Range(ws.Cells[row2, i], ws.Cells[row2 + nRows - 1, i]);
                series.Values = range;
                Marshal.ReleaseComObject(range);
                range = ws.get_Range(ws.Cells[row1, 3], ws.Cells[row1 + nRows - 1, 3]);
                series.XValues = range;
                Marshal.ReleaseComObject(range);
                series.Name = "B: " + StringFromCell(1, i, ws);
                Marshal.ReleaseComObject(series);
                mWorkbook.Save();
            }
            chartObject.Chart.ChartType = Excel.XlChartType.xlXYScatterSmoothNoMarkers;
            chartObject.Chart.HasTitle = true;
            chartObject.Chart.ChartTitle.Font.Size = 10;
            chartObject.Chart.ChartTitle.Text = "Carbon Summary";
            Marshal.ReleaseComObject(seriesCollection);
            Marshal.ReleaseComObject(chartObject);
            Marshal.ReleaseComObject(charts);
            mWorkbook.Save();
        }

        // graph summary for one of the scenarios
        private void CreateSplitCarbonSummaryGraph(string scn, int nRows, Excel.Worksheet ws)
        {
            // Any scenario other than "B" reads block A. "B" starts at row nRows+4 and uses a
            // narrower 345-point chart so it fits beside A's 485-point one.
            int row1 = 3;
            int row2 = 3;
            int width = 485;
            if (scn == "B")
            {
                row2 = row1 + nRows + 1;
                width = 345;
            }
            Excel.ChartObjects charts = (Excel.ChartObjects)ws.ChartObjects(System.Reflection.Missing.Value);
            Excel.ChartObject chartObject = charts.Add(1, 15, width, 275);
            Excel.SeriesCollection seriesCollection = chartObject.Chart.SeriesCollection(System.Reflection.Missing.Value);
            for (int i = 4; i <= 6; i++)
            {
                Excel.Series series = seriesCollection.NewSeries();
                Excel.Range range = ws.get_Range(ws.Cells[row2, i], ws.Cells[row2 + nRows - 1, i]);
                series.Values = range;
                Marshal.ReleaseComObject(range);
                range = ws.get_Range(ws.Cells[row1, 3], ws.Cells[row1 + nRows - 1, 3]);
                series.XValues = range;
                Marshal.ReleaseComObject(range);
                series.Name = StringFromCell(1, i, ws);
                Marshal.ReleaseComObject(series);
            }
            // Only scenario A keeps a legend; both charts name their series from the same headers
            // in row 1.
            if (scn == "B")
            {
                chartObject.Chart.Legend.Delete();
            }
            chartObject.Chart.ChartType = Excel.XlChartType.xlXYScatterSmoothNoMarkers;
            chartObject.Chart.HasTitle = true;
            chartObject.Chart.ChartTitle.Font.Size = 10;
            chartObject.Chart.ChartTitle.Text = "Carbon Summary for Scenario " + scn;
            Marshal.ReleaseComObject(seriesCollection);
            Marshal.ReleaseComObject(chartObject);
            Marshal.ReleaseComObject(charts);
            mWorkbook.Save();
        }

        private void CreateCarbonDifferenceSummaryGraph(int nRows, Excel.Worksheet ws)
        {
            int row1 = 3;
            // 2*nRows+5 is the first row RangeDiff writes, so this charts columns S and T (19 and
            // 20) of the B minus A block. For nRows = 10 that is rows 25 to 34.
            int row2 = row1 + 2 * nRows + 2;
            Excel.ChartObjects charts = (Excel.ChartObjects)ws.ChartObjects(System.Reflection.Missing.Value);
            Excel.ChartObject chartObject = charts.Add(1, 15, 600, 275);
            Excel.SeriesCollection seriesCollection = chartObject.Chart.SeriesCollection(System.Reflection.Missing.Value);
            for (int i = 19; i <= 20; i++)
            {
                Excel.Series series = seriesCollection.NewSeries();
                Excel.Range range = ws.get_Range(ws.Cells[row2, i], ws.Cells[row2 + nRows - 1, i]);
                series.Values = range;
                Marshal.ReleaseComObject(range);
                range = ws.get_Range(ws.Cells[row1, 3], ws.Cells[row1 + nRows - 1, 3]);
                series.XValues = range;
                Marshal.ReleaseComObject(range);
                series.Name = StringFromCell(1, i, ws);
                Marshal.ReleaseComObject(series);
            }
            chartObject.Chart.ChartType = Excel.XlChartType.xlXYScatterSmoothNoMarkers;
            chartObject.Chart.HasTitle = true;
            chartObject.Chart.ChartTitle.Font.Size = 10;
            chartObject.Chart.ChartTitle.Text = "Carbon Difference Summary";
            Marshal.ReleaseComObject(seriesCollection);
            Marshal.ReleaseComObject(chartObject);
            Marshal.ReleaseComObject(charts);
            mWorkbook.Save();
        }

        private void ArrangeCarbonDiffCharts(Excel.Worksheet ws)
        {
            // first arrange the regular charts
            Excel.ChartObjects charts = (Excel.ChartObjects)ws.ChartObjects(System.Reflection.Missing.Value);
            // Stacks the charts by creation index. Chart 1 (375 high) spans 15 to 390. Charts 2
            // and 3 sit side by side at 390, with chart 3 at left 486, just past chart 2's
            // 485-point width. Chart 4 (275 high) starts at 665.
            Excel.ChartObject chartObject = (Excel.ChartObject)ws.ChartObjects(1);
            chartObject.Top = 15;
            Marshal.ReleaseComObject(chartObject);
            chartObject = (Excel.ChartObject)ws.ChartObjects(2);
            chartObject.Top = 390;
            Marshal.ReleaseComObject(chartObject);
            chartObject = (Excel.ChartObject)ws.ChartObjects(3);
            chartObject.Top = 390;
            chartObject.Left = 486;
            Marshal.ReleaseComObject(chartObject);
            chartObject = (Excel.ChartObject)ws.ChartObjects(4);
            chartObject.Top = 665;
            Marshal.ReleaseComObject(chartObject);
            // 940 is 665 + 275, the bottom of chart 4. 5 is the index of the first difference
            // chart created by GenerateCarbonDiffGraphs.
            ArrangeDiffCharts(940, 5, ws);
            Marshal.ReleaseComObject(charts);
            mWorkbook.Save();
        }

        /// <summary>
        /// Draws one difference chart per column from E and passes nRows+1 rather than nRows to
        /// CreateDiffChart. The data heading then moves to row 133.
        /// </summary>
        internal void GenerateSummaryDiffGraphs(string sWorksheet)
        {
            if (WorksheetExists(sWorksheet))
            {
                Excel.Worksheet ws = (Excel.Worksheet)mWorkbook.Worksheets[sWorksheet];
                int nRows = int.Parse(FVSOptions.Cycles);
                for (int i = 5; i <= LastColumn(ws); i++)
                {
                    CreateDiffChart(3, i, nRows + 1, ws);
                }
                InsertRows(133, ws);
                WriteToCell("A1", "Comparison Graphs", ws, true);
                WriteToCell("A" + 133, "Data", ws, true);
                ArrangeDiffCharts(15, 1, ws);
                Marshal.ReleaseComObject(ws);
                mWorkbook.Save();
            }
        }

        /// <summary>
        /// Same flow as GenerateSummaryDiffGraphs but starting at column D with nRows rows; the
        /// data heading lands at row 46.
        /// </summary>
        internal void GenerateComputeDiffGraphs(string sWorksheet)
        {
            if (WorksheetExists(sWorksheet))
            {
                Excel.Worksheet ws = (Excel.Worksheet)mWorkbook.Worksheets[sWorksheet];
                int nRows = int.Parse(FVSOptions.Cycles);
                for (int i = 4; i <= LastColumn(ws); i++)
                {
                    CreateDiffChart(3, i, nRows, ws);
                }
                InsertRows(46, ws);
                WriteToCell("A1", "Comparison Graphs", ws, true);
                WriteToCell("A" + 46, "Data", ws, true);
                ArrangeDiffCharts(15, 1, ws);
                Marshal.ReleaseComObject(ws);
                mWorkbook.Save();
            }
        }
    }
}
