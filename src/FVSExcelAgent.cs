/*
 * Builds Excel line charts from FVS output worksheets in the spreadsheet named by
 * FVSOptions.SSPathName, using workbook helpers inherited from ExcelAgent. GenerateGraphs handles
 * the per-run output sheets: for each known sheet that exists, it charts a fixed column span and
 * arranges the charts below a row offset scaled by the cycle count. The GenerateXAnalysisGraphs
 * wrappers feed one sheet's parameters into GenerateAnalysisGraphs. That method charts each titled
 * column of stacked scenario tables, inserts empty rows at the top for the charts and arranges
 * them. Each COM object obtained is released with Marshal.ReleaseComObject once it has been used.
 */
namespace ArcFuels
{
    class FVSExcelAgent : ExcelAgent
    {
        internal void GenerateGraphs()
        {
            // The cycle count from FVSOptions.Cycles sets how many data rows each chart covers and
            // how far down charts are placed. int.Parse throws if it is not a number.
            OpenSpreadsheet(FVSOptions.SSPathName);
            int nCycles = int.Parse(FVSOptions.Cycles);
            //  FVS_Summary
            if (WorksheetExists("FVS_Summary"))
            {
                Microsoft.Office.Interop.Excel.Worksheet ws = (Microsoft.Office.Interop.Excel.Worksheet)mWorkbook.Worksheets["FVS_Summary"];
                //  Process columns starting at E (5) through Y (25)
                for (int i = 5; i <= 25; i++)
                {
                    //  Chart columns 5 - 25
                    CreateChart(3, i, nCycles + 2, ws);
                }
                // The offset grows with the cycle count; for example, 10 cycles gives 10 * 12 + 60
                // = 180.
                ArrangeCharts(nCycles * 12 + 60, 1, ws);
            }
            //  FVS_Fuels
            if (WorksheetExists("FVS_Fuels"))
            {
                Microsoft.Office.Interop.Excel.Worksheet ws = (Microsoft.Office.Interop.Excel.Worksheet)mWorkbook.Worksheets["FVS_Fuels"];
                //  Process columns starting at D (4) through V (22)
                for (int i = 4; i <= 22; i++)
                {
                    //  Chart columns 4 - 22
                    CreateChart(3, i, nCycles + 2, ws);
                }
                ArrangeCharts(nCycles * 12 + 50, 1, ws);
            }
            //  FVS_PotFire
            if (WorksheetExists("FVS_PotFire"))
            {
                Microsoft.Office.Interop.Excel.Worksheet ws = (Microsoft.Office.Interop.Excel.Worksheet)mWorkbook.Worksheets["FVS_PotFire"];
                //  Process columns starting at D (4) through G (7)
                for (int i = 4; i <= 7; i++)
                {
                    //  Chart columns 4 - 7
                    CreateChart(3, i, nCycles + 2, ws);
                }
                //  Process columns starting at J (10) through AC (29)
                for (int i = 10; i <= 29; i++)
                {
                    //  Chart columns 10 - 29
                    CreateChart(3, i, nCycles + 2, ws);
                }
                ArrangeCharts(nCycles * 12 + 50, 1, ws);
            }
            //  FVS_Carbon
            if (WorksheetExists("FVS_Carbon"))
            {
                Microsoft.Office.Interop.Excel.Worksheet ws = (Microsoft.Office.Interop.Excel.Worksheet)mWorkbook.Worksheets["FVS_Carbon"];
                // The combined carbon chart is created before the per-column charts. Its own top
                // position uses the same nCycles * 12 + 50 offset as the other sheets.
                CreateCarbonSummaryGraph(nCycles, ws);
                //  Process columns starting at D (4) through S (19)
                for (int i = 4; i <= 19; i++)
                {
                    //  Chart columns 4 - 19
                    CreateChart(3, i, nCycles + 2, ws);
                }
                // The carbon sheet uses a much larger offset (for example, 520 for 10 cycles) and
                // passes 2 instead of 1, unlike the other sheets.
                ArrangeCharts(nCycles * 12 + 400, 2, ws);
            }
            //  FVS_Hrv_Carbon
            if (WorksheetExists("FVS_Hrv_Carbon"))
            {
                Microsoft.Office.Interop.Excel.Worksheet ws = (Microsoft.Office.Interop.Excel.Worksheet)mWorkbook.Worksheets["FVS_Hrv_Carbon"];
                //  Process columns starting at D (4) through I (9)
                for (int i = 4; i <= 9; i++)
                {
                    //  Chart columns 4 - 9
                    CreateChart(3, i, nCycles + 2, ws);
                }
                ArrangeCharts(nCycles * 12 + 50, 1, ws);
            }
            CloseSpreadsheet();
        }

        /// <summary>
        /// Draws one line chart on the carbon sheet with a series for every column D through S
        /// whose row 1 header is not empty. The header becomes the series name, rows 2 to nCycles +
        /// 1 give the values, and column C over the same rows gives the x values. With 10 cycles,
        /// the series read rows 2–11 and the chart's top edge sits 170 points down.
        /// </summary>
        private void CreateCarbonSummaryGraph(int nCycles, Microsoft.Office.Interop.Excel.Worksheet ws)
        {
            Microsoft.Office.Interop.Excel.ChartObjects charts = (Microsoft.Office.Interop.Excel.ChartObjects)ws.ChartObjects();
            // Add a chart to the Chart Collection. 
            Microsoft.Office.Interop.Excel.ChartObject chartObj = charts.Add(75, nCycles * 12 + 50, 725, 350);
            Microsoft.Office.Interop.Excel.SeriesCollection series = (Microsoft.Office.Interop.Excel.SeriesCollection)chartObj.Chart.SeriesCollection();
            for (int mycol = 4; mycol <= 19; mycol++)
            {
                Microsoft.Office.Interop.Excel.Range myrange = (Microsoft.Office.Interop.Excel.Range)ws.Cells[1, mycol];
                string title = (string)myrange.Text;
                // The header cell is released as soon as its text is read, because the cell lookup
                // repeats for every column.
                System.Runtime.InteropServices.Marshal.ReleaseComObject(myrange);
                if (!string.IsNullOrEmpty(title))
                {
                    Microsoft.Office.Interop.Excel.Series s = series.NewSeries();
                    Microsoft.Office.Interop.Excel.Range r = ws.get_Range(ws.Cells[2, mycol], ws.Cells[nCycles + 1, mycol]);
                    s.Values = r;
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(r);
                    r = ws.get_Range(ws.Cells[2, 3], ws.Cells[nCycles + 1, 3]);
                    s.XValues = r;
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(r);
                    s.Name = title;
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(s);
                }
            }
            chartObj.Chart.ChartType = Microsoft.Office.Interop.Excel.XlChartType.xlLine;
            chartObj.Chart.HasTitle = true;
            chartObj.Chart.ChartTitle.Font.Size = 10;
            chartObj.Chart.ChartTitle.Text = "Carbon Summary";
            System.Runtime.InteropServices.Marshal.ReleaseComObject(series);
            System.Runtime.InteropServices.Marshal.ReleaseComObject(chartObj);
            System.Runtime.InteropServices.Marshal.ReleaseComObject(charts);
        }
        internal void GenerateCarbonAnalysisGraphs(int nRnds)
        {
            // The carbon and potential-fire sheets both start at column D with no extra data rows.
            // They differ only in how many rows are inserted above the data: 61 for carbon and 133
            // for potential fire.
            GenerateAnalysisGraphs("FVS_Carbon", nRnds, 4, 0, 61);
        }
        internal void GeneratePotfireAnalysisGraphs(int nRnds)
        {
            GenerateAnalysisGraphs("FVS_PotFire", nRnds, 4, 0, 133);
        }
        internal void GenerateSummaryAnalysisGraphs(int nRnds)
        {
            // The summary sheet's data starts one column later, at E, and each scenario table
            // holds one row more than the cycle count.
            GenerateAnalysisGraphs("FVS_Summary", nRnds, 5, 1, 133);
        }
        /// <summary>
        /// Charts each column from firstCol up to the last used column, then pushes the data down
        /// by spaceRows rows and arranges the charts. Nothing happens if the spreadsheet fails to
        /// open. sName must name an existing worksheet.
        /// </summary>
        internal void GenerateAnalysisGraphs(string sName, int nRnds, int firstCol, int extraDataRows, int spaceRows)
        {
            int nCycles = int.Parse(FVSOptions.Cycles);
            if (OpenSpreadsheet(FVSOptions.SSPathName))
            {
                Microsoft.Office.Interop.Excel.Worksheet ws = (Microsoft.Office.Interop.Excel.Worksheet)mWorkbook.Worksheets[sName];
                //  Process columns starting at firstCol through the last used column
                for (int i = firstCol; i <= LastColumn(ws); i++)
                {
                    // Each chart covers nCycles + extraDataRows rows per scenario, so 10 cycles on
                    // the summary sheet gives 11-row series.
                    CreateAnalysisChart(3, i, nRnds, nCycles + extraDataRows, ws);
                }
                // Rows are inserted only after every chart exists, so the series ranges above are
                // computed against the original, unshifted layout.
                InsertSpaceForGraphs(spaceRows, ws);
                ArrangeDiffCharts(15, 1, ws);
                System.Runtime.InteropServices.Marshal.ReleaseComObject(ws);
                CloseSpreadsheet();
            }
        }
        /// <summary>
        /// Draws one line chart for column ycol, with one series per scenario. The sheet is read as
        /// nRnds tables stacked from row 3. Each table has nRows data rows and a name in column A
        /// on the row just above it. The next table's data begins nRows + 1 rows later. With nRows
        /// 11, scenario 1 reads rows 3–13 and takes its name from A2, and scenario 2 reads rows
        /// 15–25 with its name from A14. Columns with an empty row 1 title get no chart.
        /// </summary>
        protected void CreateAnalysisChart(int xcol, int ycol, int nRnds, int nRows, Microsoft.Office.Interop.Excel.Worksheet ws)
        {
            string title = StringFromCell(1, ycol, ws);
            if (!string.IsNullOrEmpty(title))
            {
                Microsoft.Office.Interop.Excel.ChartObjects charts = (Microsoft.Office.Interop.Excel.ChartObjects)ws.ChartObjects();
                // Add a chart to the Chart Collection. 
                Microsoft.Office.Interop.Excel.ChartObject chartObj = charts.Add(1, 15, 330, 185);
                Microsoft.Office.Interop.Excel.SeriesCollection series = (Microsoft.Office.Interop.Excel.SeriesCollection)chartObj.Chart.SeriesCollection();
                //  Start at row 3 for first data row in first table
                int startrow = 3;
                for (int scenario = 1; scenario <= nRnds; scenario++)
                {
                    Microsoft.Office.Interop.Excel.Series s = series.NewSeries();
                    Microsoft.Office.Interop.Excel.Range r = ws.get_Range(ws.Cells[startrow, ycol], ws.Cells[startrow + nRows - 1, ycol]);
                    s.Values = r;
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(r);
                    r = ws.get_Range(ws.Cells[startrow, xcol], ws.Cells[startrow + nRows - 1, xcol]);
                    s.XValues = r;
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(r);
                    s.Name = StringFromCell(startrow - 1, 1, ws);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(s);
                    startrow += nRows + 1;
                }
                chartObj.Chart.ChartType = Microsoft.Office.Interop.Excel.XlChartType.xlLine;
                chartObj.Chart.HasTitle = true;
                chartObj.Chart.ChartTitle.Font.Size = 10;
                chartObj.Chart.ChartTitle.Font.Bold = false;
                chartObj.Chart.ChartTitle.Text = title;
                System.Runtime.InteropServices.Marshal.ReleaseComObject(series);
                System.Runtime.InteropServices.Marshal.ReleaseComObject(chartObj);
                System.Runtime.InteropServices.Marshal.ReleaseComObject(charts);
            }
        }
        /// <summary>
        /// Shifts the whole sheet down by inserting `rows` entire rows above row 1, then labels A1
        /// and the last inserted row. With 133, the old row 1 moves to row 134 and "Data" lands in
        /// A133, directly above it.
        /// </summary>
        protected void InsertSpaceForGraphs(int rows, Microsoft.Office.Interop.Excel.Worksheet ws)
        {
            //  Insert the requested number of rows at the top
            Microsoft.Office.Interop.Excel.Range objRng = ws.get_Range("A1", "A" + rows);
            objRng = objRng.EntireRow;
            objRng.Insert(Microsoft.Office.Interop.Excel.XlInsertShiftDirection.xlShiftDown, System.Reflection.Missing.Value);
            System.Runtime.InteropServices.Marshal.ReleaseComObject(objRng);
            objRng = (Microsoft.Office.Interop.Excel.Range)ws.Cells[1, "A"];
            WriteToCell("A1", "Analysis Graphs", ws, true);
            WriteToCell("A" + rows, "Data", ws, true);
        }
    }
}
