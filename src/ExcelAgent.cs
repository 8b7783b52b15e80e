/*
 * Drives an Excel COM instance to build and edit workbooks. The constructor starts Excel.
 * CreateSpreadsheet or OpenSpreadsheet then sets the current workbook and remembers its path. The
 * cell, row, heading and chart helpers work on that workbook or on worksheets passed to them.
 * SaveSpreadsheet or CloseSpreadsheet writes and releases the workbook, and Quit shuts Excel and
 * releases the application, so calls follow that order. Most helpers release each COM range, sheet
 * or chart they obtain before returning, while worksheets returned by GetWorksheet or
 * CreateWorksheet stay with the caller, who frees them through ReleaseWorksheet.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace ArcFuels
{
    class ExcelAgent
    {
        /// <summary>
        /// Layout constants, in Excel points, for ArrangeCharts and ArrangeDiffCharts. Charts are
        /// placed CHART_Columns per row and CHART_Height apart vertically. Horizontally they are
        /// CHART_Width apart in the plain layout, or CHART_DiffWidth apart after the first column
        /// in the difference layout.
        /// </summary>
        protected const int CHART_Left = 1;
        protected const int CHART_Columns = 3;
        protected const int CHART_DiffWidth = 250;
        protected const int CHART_Width = 275;
        protected const int CHART_Height = 185;
        /// <summary>
        /// Owned from construction until Quit releases it; Quit does not reset it, so an instance
        /// cannot be reused after Quit.
        /// </summary>
        private Excel.Application mApp;
        /// <summary>
        /// The path given to the last CreateSpreadsheet or OpenSpreadsheet call, set even if that
        /// call fails; SaveSpreadsheet saves under this name.
        /// </summary>
        private string mPath;
        /// <summary>
        /// The current workbook, null before the first create or open and after a save or close;
        /// helpers that enumerate or look up sheets dereference it directly.
        /// </summary>
        protected Excel.Workbook mWorkbook;

        /// <summary>
        /// Launches a new Excel process through COM; if mApp comes back null only a message is
        /// shown and construction carries on with mApp null.
        /// </summary>
        internal ExcelAgent()
        {
            //create an intance of Excel
            mApp = new Excel.ApplicationClass();
            //make sure app started
            if (mApp == null)
                MessageBox.Show("EXCEL could not be started. Check that your office installation and project references are correct.");
        }

        //create new spreadsheet
        internal bool CreateSpreadsheet(string pth)
        {
            //save for later
            mPath = pth;

            //add new workbook
            try
            {
                // The xlWBATWorksheet template makes a workbook holding a single worksheet; any
                // exception from here to the return is caught below and reported as false.
                mWorkbook = mApp.Workbooks.Add(Excel.XlWBATemplate.xlWBATWorksheet);
                if (mWorkbook == null)
                {
                    MessageBox.Show("Workbook could not be created. Check that your office installation and project references are correct.");
                    return false;
                }

                //grab the worksheet so we can do stuff
                Excel.Worksheet mWorksheet = (Excel.Worksheet)mWorkbook.Worksheets.get_Item(1);
                // The first sheet is fetched only to confirm it exists and is released at once
                // without being written to.
                if (mWorksheet == null)
                {
                    MessageBox.Show("Worksheet could not be created. Check that your office installation and project references are correct.");
                    return false;
                }

                System.Runtime.InteropServices.Marshal.ReleaseComObject(mWorksheet);
                return true;
            }
            catch
            {
                MessageBox.Show("Error creating Workbook. Check that your office installation and project references are correct.");
                return false;
            }
        }

        //open an existing spreadsheet
        internal bool OpenSpreadsheet(string pth)
        {
            //save for later
            mPath = pth;

            try
            {
                // Arguments follow Workbooks.Open's positional order; ReadOnly is false so
                // CloseSpreadsheet can later save back to the same file.
                mWorkbook = mApp.Workbooks.Open(pth, 0, false, 5, "", "", false, Excel.XlPlatform.xlWindows, "", true, false, 0, true, false, false);
                if (mWorkbook == null)
                {
                    MessageBox.Show("Workbook could not be opened. Check that your office installation and project references are correct.");
                    return false;
                }
                return true;
            }
            catch
            {
                MessageBox.Show("Error opening Workbook. Check that your office installation and project references are correct.");
                return false;
            }
        }

        //save and close off
        internal void SaveSpreadsheet()
        {
            // CheckCompatibility false keeps Excel's compatibility checker from prompting during
            // the save; Close(true, mPath) saves under the remembered path, and nulling the field
            // stops Quit from releasing it a second time.
            mWorkbook.CheckCompatibility = false;
            mWorkbook.Close(true, mPath, System.Reflection.Missing.Value);
            System.Runtime.InteropServices.Marshal.ReleaseComObject(mWorkbook);
            mWorkbook = null;
        }

        //close and leave open
        internal void CloseSpreadsheet()
        {
            // Unlike SaveSpreadsheet this saves in place with Save and then closes without saving
            // again; Excel itself stays running for further workbooks.
            mWorkbook.CheckCompatibility = false;
            mWorkbook.Save();
            mWorkbook.Close(false, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
            System.Runtime.InteropServices.Marshal.ReleaseComObject(mWorkbook);
            mWorkbook = null;
        }

        //release objects and get out
        internal void Quit()
        {
            // The application is quit before the remaining references are released, with mApp
            // released last.
            mApp.Quit();
            // mWorkbook is released here only if SaveSpreadsheet or CloseSpreadsheet has not
            // already released it.
            if (mWorkbook != null)
                System.Runtime.InteropServices.Marshal.ReleaseComObject(mWorkbook);
            mWorkbook = null;
            System.Runtime.InteropServices.Marshal.ReleaseComObject(mApp);
        }

        //worksheet exists?
        internal bool WorksheetExists(string sName)
        {
            // Names are compared with C# string equality, which is ordinal and case-sensitive, so
            // "Data" does not match a sheet named "data".
            Excel.Worksheet ws;

            //loop through the worksheets in the workbook
            foreach (Excel.Worksheet sheet in mWorkbook.Worksheets)
            {
                ws = sheet;
                if (ws.Name == sName)
                {
                    // Each enumerated sheet is released whether or not it matches, so no sheet
                    // reference outlives the loop.
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(ws);
                    return true;
                }
                System.Runtime.InteropServices.Marshal.ReleaseComObject(ws);
            }

            return false;
        }

        //get the sheet by name
        internal Excel.Worksheet GetWorksheet(string sName)
        {
            // Returns a live worksheet reference the caller must pass to ReleaseWorksheet, or null
            // when no sheet has that exact name.
            if (WorksheetExists(sName))
                return (Excel.Worksheet)mWorkbook.Worksheets.get_Item(sName);
            else
                return null;
        }

        //create a new worksheet with a specifc name
        internal Excel.Worksheet CreateWorksheet(string sName, Excel.Worksheet wsPre)
        {
            //add new after the specified worksheet
            Excel.Worksheet ws = (Excel.Worksheet)mWorkbook.Worksheets.Add(System.Reflection.Missing.Value, wsPre, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
            // The new sheet is placed after wsPre; Excel raises an error if sName is already used
            // by another sheet. The returned reference belongs to the caller.
            ws.Name = sName;

            return ws;
        }

        /// <summary>
        /// Counterpart to GetWorksheet and CreateWorksheet for releasing the sheets they hand out.
        /// </summary>
        internal void ReleaseWorksheet(Excel.Worksheet ws)
        {
            System.Runtime.InteropServices.Marshal.ReleaseComObject(ws);
        }

        //hide the unused worksheets
        internal void RemoveExtraWorksheets(string pth)
        {
            // Reopens the file at pth, hides the default-named sheets that are present, and saves
            // in place through CloseSpreadsheet. Any workbook still held in mWorkbook is replaced,
            // so the previous one should already be saved or closed.
            if (this.OpenSpreadsheet(pth))
            {
                this.HideWorksheetIfFound("Sheet1");
                this.HideWorksheetIfFound("Sheet2");
                this.HideWorksheetIfFound("Sheet3");
                this.CloseSpreadsheet();
            }
        }

        /// <summary>
        /// Hides only the first sheet whose name matches exactly; with no match the workbook is
        /// left unchanged.
        /// </summary>
        internal void HideWorksheetIfFound(string sName)
        {
            Excel.Worksheet ws;

            //loop through the worksheets in the workbook
            foreach (Excel.Worksheet sheet in mWorkbook.Worksheets)
            {
                ws = sheet;
                if (ws.Name == sName)
                {
                    ws.Visible = Excel.XlSheetVisibility.xlSheetHidden;
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(ws);
                    return;
                }
                System.Runtime.InteropServices.Marshal.ReleaseComObject(ws);
            }

            return;
        }

        //row count in the worksheet
        internal int LastRow(Excel.Worksheet ws)
        {
            // xlCellTypeLastCell is the bottom-right cell of the used area, so the row count of A1
            // to that cell equals its row number, e.g. last cell D17 gives 17. An empty sheet
            // gives 1 because its last cell is A1.
            Excel.Range lastCell = ws.Cells.SpecialCells(Excel.XlCellType.xlCellTypeLastCell, System.Reflection.Missing.Value);
            Excel.Range used = ws.get_Range("A1", lastCell);
            int iNum = used.Rows.Count;
            System.Runtime.InteropServices.Marshal.ReleaseComObject(lastCell);
            System.Runtime.InteropServices.Marshal.ReleaseComObject(used);
            return iNum;
        }

        /// <summary>
        /// Same approach as LastRow but counts columns, e.g. last cell D17 gives 4.
        /// </summary>
        internal int LastColumn(Excel.Worksheet ws)
        {
            Excel.Range lastCell = ws.Cells.SpecialCells(Excel.XlCellType.xlCellTypeLastCell, System.Reflection.Missing.Value);
            Excel.Range used = ws.get_Range("A1", lastCell);
            int iNum = used.Columns.Count;
            System.Runtime.InteropServices.Marshal.ReleaseComObject(lastCell);
            System.Runtime.InteropServices.Marshal.ReleaseComObject(used);
            return iNum;
        }

        /// <summary>
        /// For every worksheet, one row is inserted at row 2 and "Scenario A" is written there,
        /// then "Scenario B" goes in column A just below the used area. With data in rows 1 to 10,
        /// the insert pushes it to row 11 and "Scenario B" lands in A12. LastRow must be read after
        /// the insert for this to line up.
        /// </summary>
        internal void InsertABHeadings()
        {
            Excel.Worksheet ws;
            Excel.Range rng;

            //loop through all worksheets in the workbook
            foreach (Excel.Worksheet sheet in mWorkbook.Worksheets)
            {
                ws = sheet;
                this.InsertRows(2, 1, ws);
                this.WriteToCell("A2", "Scenario A", ws);
                rng = (Excel.Range)ws.Cells[this.LastRow(ws) + 1, "A"];
                rng.Value2 = "Scenario B";
                System.Runtime.InteropServices.Marshal.ReleaseComObject(rng);
                System.Runtime.InteropServices.Marshal.ReleaseComObject(ws);
            }
        }

        /// <summary>
        /// Same steps as InsertABHeadings but for one named sheet with caller-supplied headings;
        /// nothing happens if the sheet is not found by WorksheetExists.
        /// </summary>
        internal void InsertHeadings(string sWorkSheet, string headingA, string headingB)
        {
            Excel.Worksheet ws;
            Excel.Range rng;

            //get named worksheet
            if (this.WorksheetExists(sWorkSheet))
            {
                ws = (Excel.Worksheet)mWorkbook.Worksheets.get_Item(sWorkSheet);
                this.InsertRows(2, 1, ws);
                this.WriteToCell("A2", headingA, ws);
                rng = (Excel.Range)ws.Cells[this.LastRow(ws) + 1, "A"];
                rng.Value2 = headingB;
                System.Runtime.InteropServices.Marshal.ReleaseComObject(rng);
                System.Runtime.InteropServices.Marshal.ReleaseComObject(ws);
            }
       }

        /// <summary>
        /// Writes hdg in column A of the first row below the used area, e.g. A12 when the last used
        /// cell is in row 11.
        /// </summary>
        internal void AppendHeading(string sWorkSheet, string hdg)
        {
            Excel.Worksheet ws;
            Excel.Range rng;

            //get named worksheet
            if (this.WorksheetExists(sWorkSheet))
            {
                ws = (Excel.Worksheet)mWorkbook.Worksheets.get_Item(sWorkSheet);
                rng = (Excel.Range)ws.Cells[this.LastRow(ws) + 1, "A"];
                rng.Value2 = hdg;
                System.Runtime.InteropServices.Marshal.ReleaseComObject(rng);
                System.Runtime.InteropServices.Marshal.ReleaseComObject(ws);
            }
        }

        //insert some rows
        internal void InsertRows(int numRows, Excel.Worksheet ws)
        {
            // Inserts numRows whole rows at the top, shifting existing rows down; numRows 3
            // selects A1:A3, so numRows must be at least 1 to give a valid address.
            Excel.Range rng1 = ws.get_Range("A1", "A" + numRows);
            Excel.Range rng2 = rng1.EntireRow;
            rng2.Insert(Excel.XlInsertShiftDirection.xlShiftDown, System.Reflection.Missing.Value);
            System.Runtime.InteropServices.Marshal.ReleaseComObject(rng1);
            System.Runtime.InteropServices.Marshal.ReleaseComObject(rng2);
        }

        //insert numRows rows starting at atRow
        internal void InsertRows(int atRow, int numRows, Excel.Worksheet ws)
        {
            // The range spans atRow to atRow + numRows - 1, e.g. atRow 2 and numRows 1 give A2:A2,
            // and whole rows there are pushed down.
            Excel.Range rng1 = ws.get_Range("A" + atRow, "A" + (atRow - 1 + numRows));
            Excel.Range rng2 = rng1.EntireRow;
            rng2.Insert(Excel.XlInsertShiftDirection.xlShiftDown, System.Reflection.Missing.Value);
            System.Runtime.InteropServices.Marshal.ReleaseComObject(rng1);
            System.Runtime.InteropServices.Marshal.ReleaseComObject(rng2);
        }

        //insert column
        internal void InsertColumn(string atCol, Excel.Worksheet ws)
        {
            // atCol is a column letter; the whole column at that position shifts right and a blank
            // column takes its place.
            Excel.Range rng1 = (Excel.Range)ws.Cells["1", atCol];
            Excel.Range rng2 = rng1.EntireColumn;
            rng2.Insert(Excel.XlInsertShiftDirection.xlShiftToRight, System.Reflection.Missing.Value);
            System.Runtime.InteropServices.Marshal.ReleaseComObject(rng1);
            System.Runtime.InteropServices.Marshal.ReleaseComObject(rng2);
        }

        //set the column width for a specific column
        protected void SetColumnWidth(string colID, int iWidth, Excel.Worksheet ws)
        {
            // Setting ColumnWidth through the row-1 cell sets the width of that entire column.
            Excel.Range rng = (Excel.Range)ws.Cells["1", colID];
            rng.ColumnWidth = iWidth;
            System.Runtime.InteropServices.Marshal.ReleaseComObject(rng);
        }

        /// <summary>
        /// Both inputs go through ValueFromCell, so blank or non-numeric cells count as 0 and the
        /// float sum is written to cellIDtgt.
        /// </summary>
        protected void SumCells(string cellID1, string cellID2, string cellIDtgt, Excel.Worksheet ws)
        {
            WriteToCell(cellIDtgt, this.ValueFromCell(cellID1, ws) + this.ValueFromCell(cellID2, ws), ws);
        }

        /// <summary>
        /// Addresses are built by appending the row to the column letter, e.g. col1 "B" and row 5
        /// give "B5".
        /// </summary>
        protected void SumCells(int row, string col1, string col2, string colTgt, Excel.Worksheet ws)
        {
            WriteToCell(colTgt + row, this.ValueFromCell(col1 + row, ws) + this.ValueFromCell(col2 + row, ws), ws);
        }

        /// <summary>
        /// Writes col1 minus col2 for the given row, with non-numeric cells counted as 0.
        /// </summary>
        protected void DiffCells(int row, string col1, string col2, string colTgt, Excel.Worksheet ws)
        {
            WriteToCell(colTgt + row, this.ValueFromCell(col1 + row, ws) - this.ValueFromCell(col2 + row, ws), ws);
        }

        //some display helper fns
        internal void WriteToCell(string cellID, string txt, Excel.Worksheet ws)
        {
            // A range from cellID to itself addresses one cell; the text goes into Value2 as is.
            Excel.Range rng = ws.get_Range(cellID, cellID);
            rng.Value2 = txt;
            System.Runtime.InteropServices.Marshal.ReleaseComObject(rng);
        }

        /// <summary>
        /// row and col are 1-based indices into Cells, so (1, 1) is A1.
        /// </summary>
        internal void WriteToCell(int row, int col, string txt, Excel.Worksheet ws)
        {
            Excel.Range rng = (Excel.Range)ws.Cells[row, col];
            rng.Value2 = txt;
            System.Runtime.InteropServices.Marshal.ReleaseComObject(rng);
        }

        /// <summary>
        /// Same as the plain text overload, and also sets bold on or off explicitly.
        /// </summary>
        internal void WriteToCell(string cellID, string txt, Excel.Worksheet ws, bool bBold)
        {
            Excel.Range rng = ws.get_Range(cellID, cellID);
            rng.Value2 = txt;
            rng.Font.Bold = bBold;
            System.Runtime.InteropServices.Marshal.ReleaseComObject(rng);
        }

        /// <summary>
        /// The float is stored as a numeric cell value rather than text.
        /// </summary>
        internal void WriteToCell(string cellID, float nval, Excel.Worksheet ws)
        {
            Excel.Range rng = ws.get_Range(cellID, cellID);
            rng.Value2 = nval;
            System.Runtime.InteropServices.Marshal.ReleaseComObject(rng);
        }

        /// <summary>
        /// Numeric overload addressed by 1-based row and column.
        /// </summary>
        internal void WriteToCell(int row, int col, float nval, Excel.Worksheet ws)
        {
            Excel.Range rng = (Excel.Range)ws.Cells[row, col];
            rng.Value2 = nval;
            System.Runtime.InteropServices.Marshal.ReleaseComObject(rng);
        }

        internal string StringFromCell(string cellID, Excel.Worksheet ws)
        {
            Excel.Range rng = ws.get_Range(cellID, cellID);
            // Requires a non-empty cell: Value2 is null for an empty cell and calling ToString on
            // it would throw.
            string strVal = rng.Value2.ToString();
            System.Runtime.InteropServices.Marshal.ReleaseComObject(rng);
            return strVal;
        }

        internal string StringFromCell(int row, int col, Excel.Worksheet ws)
        {
            Excel.Range rng = (Excel.Range)ws.Cells[row, col];
            // Convert.ToString turns a null Value2 into an empty string, so an empty cell gives ""
            // here.
            string strVal = Convert.ToString(rng.Value2);
            System.Runtime.InteropServices.Marshal.ReleaseComObject(rng);
            return strVal;
        }

        /// <summary>
        /// Value2 is turned to text and parsed as a float with the current culture. Empty,
        /// non-numeric or unparsable cells all return 0, so a blank cell and a real zero look the
        /// same to callers.
        /// </summary>
        internal float ValueFromCell(string cellID, Excel.Worksheet ws)
        {
            float nfVal;

            Excel.Range rng = ws.get_Range(cellID, cellID);
            if (float.TryParse(Convert.ToString(rng.Value2), out nfVal)) //check that there is a number there
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(rng);
                return nfVal;
            }
            else
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(rng);
                return 0;
            }
        }

        /// <summary>
        /// Same parsing rules as the address-based overload, with a 1-based row and column.
        /// </summary>
        internal float ValueFromCell(int row, int col, Excel.Worksheet ws)
        {
            float nfVal;
            Excel.Range rng = (Excel.Range)ws.Cells[row, col];

            if (float.TryParse(Convert.ToString(rng.Value2), out nfVal)) //check that there is a number there
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(rng);
                return nfVal;
            }
            else
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(rng);
                return 0;
            }
        }

        //create a chart
        protected void CreateChart(int xcol, int ycol, int lastrow, Excel.Worksheet ws)
        {
            //get the column header name to use as chart title
            Excel.Range rng = (Excel.Range)ws.Cells[1, ycol];
            // Text is the header as displayed in row 1 of the Y column; an empty header means no
            // chart is made.
            string hdg = (string)rng.Text;
            System.Runtime.InteropServices.Marshal.ReleaseComObject(rng);

            //only create a chart if we have a valid column heading to use as the chart title
            if (string.IsNullOrEmpty(hdg) == false)
            {
                //create a chart
                Excel.ChartObjects charts = (Excel.ChartObjects)ws.ChartObjects(Missing.Value);
                // The position is temporary until ArrangeCharts places it.
                Excel.ChartObject oGraph = charts.Add(15, 15, CHART_Width, CHART_Height);
                // One series is plotted from rows 2 to lastrow, with ycol as Y and xcol as X,
                // because row 1 holds headings; lastrow should be at least 2.
                Excel.SeriesCollection sc = (Excel.SeriesCollection)oGraph.Chart.SeriesCollection(Missing.Value);
                Excel.Series vAA = sc.NewSeries();

                vAA.Values = ws.get_Range(ws.Cells[2, ycol], ws.Cells[lastrow, ycol]);
                vAA.XValues = ws.get_Range(ws.Cells[2, xcol], ws.Cells[lastrow, xcol]);

                // The chart is a smooth scatter without markers. With a single series the legend
                // is deleted, and the column heading becomes the title.
                oGraph.Chart.ChartType = Excel.XlChartType.xlXYScatterSmoothNoMarkers;
                oGraph.Chart.Legend.Delete();

                oGraph.Chart.HasTitle = true;
                oGraph.Chart.ChartTitle.Font.Size = 10;
                oGraph.Chart.ChartTitle.Font.Bold = false;
                oGraph.Chart.ChartTitle.Text = hdg;

                System.Runtime.InteropServices.Marshal.ReleaseComObject(vAA);
                System.Runtime.InteropServices.Marshal.ReleaseComObject(sc);
                System.Runtime.InteropServices.Marshal.ReleaseComObject(oGraph);
                System.Runtime.InteropServices.Marshal.ReleaseComObject(charts);
            }
        }

        //move charts to positions under the chart area (3 across)
        protected void ArrangeCharts(int iTop, int iFirst, Excel.Worksheet ws)
        {
            // Repositions and resizes charts from 1-based index iFirst to the last one, leaving
            // earlier charts alone. With k = i - iFirst, row is k / 3 and column is k % 3, so
            // iFirst 1 and i 5 give k 4, top iTop + 185 and left 1 + 275 = 276.
            Excel.ChartObjects charts = (Excel.ChartObjects)ws.ChartObjects(Missing.Value);

            for(int i = iFirst; i <= charts.Count; i++)
            {
                Excel.ChartObject oGraph = (Excel.ChartObject)ws.ChartObjects(i);
                oGraph.Height = CHART_Height;
                oGraph.Width = CHART_Width;
                oGraph.Top = iTop + ((i-iFirst)/CHART_Columns)*CHART_Height;
                oGraph.Left = CHART_Left + ((i-iFirst)%CHART_Columns)*CHART_Width;
                System.Runtime.InteropServices.Marshal.ReleaseComObject(oGraph);
            }

            System.Runtime.InteropServices.Marshal.ReleaseComObject(charts);
        }

        //create a chart
        protected void CreateDiffChart(int xcol, int ycol, int nRows, Excel.Worksheet ws)
        {
            // Data is in three stacked blocks of nRows rows, each followed by one spare row. With
            // nRows 10, Scenario A is rows 3 to 12, Scenario B rows 14 to 23 and Difference rows
            // 25 to 34.
            int firstrow_A, firstrow_B, firstrow_Diff;

            //get the column header name to use as chart title
            Excel.Range rng = (Excel.Range)ws.Cells[1, ycol];
            string hdg = (string)rng.Text;
            System.Runtime.InteropServices.Marshal.ReleaseComObject(rng);

            //only create a chart if we have a valid column heading to use as the chart title
            if (string.IsNullOrEmpty(hdg) == false)
            {
                //SCENARIO A is in row 3
                //SCENARIO B is in row 3 + nRows + 1
                //Difference is in row 3 + (nRows+1)*2
                firstrow_A = 3;
                firstrow_B = firstrow_A + nRows + 1;
                firstrow_Diff = firstrow_B + nRows + 1;

                //create a chart
                Excel.ChartObjects charts = (Excel.ChartObjects)ws.ChartObjects(Missing.Value);
                // The 330-point width matches the width ArrangeDiffCharts gives charts in the
                // first column; the position is replaced there.
                Excel.ChartObject oGraph = charts.Add(1, 15, 330, 185);
                Excel.SeriesCollection sc = (Excel.SeriesCollection)oGraph.Chart.SeriesCollection(Missing.Value);
                Excel.Series vAA = sc.NewSeries();

                //chart first scenario
                vAA.Values = ws.get_Range(ws.Cells[firstrow_A, ycol], ws.Cells[firstrow_A + nRows - 1, ycol]);
                // X values always come from the Scenario A rows 3 to nRows + 2 of xcol, the same
                // length as each block's Y range, and all three series share them.
                vAA.XValues = ws.get_Range(ws.Cells[3, xcol], ws.Cells[nRows + 2, xcol]);
                vAA.Name = "Scenario A";
                System.Runtime.InteropServices.Marshal.ReleaseComObject(vAA);

                //chart second scenario
                vAA = sc.NewSeries();
                vAA.Values = ws.get_Range(ws.Cells[firstrow_B, ycol], ws.Cells[firstrow_B + nRows - 1, ycol]);
                vAA.XValues = ws.get_Range(ws.Cells[3, xcol], ws.Cells[nRows + 2, xcol]);
                vAA.Name = "Scenario B";
                System.Runtime.InteropServices.Marshal.ReleaseComObject(vAA);

                //chart diff
                vAA = sc.NewSeries();
                vAA.Values = ws.get_Range(ws.Cells[firstrow_Diff, ycol], ws.Cells[firstrow_Diff + nRows - 1, ycol]);
                vAA.XValues = ws.get_Range(ws.Cells[3, xcol], ws.Cells[nRows + 2, xcol]);
                vAA.Name = "Difference";
                System.Runtime.InteropServices.Marshal.ReleaseComObject(vAA);

                // Unlike CreateChart the legend is kept here to label the three series;
                // ArrangeDiffCharts removes it from charts outside the first column.
                oGraph.Chart.ChartType = Excel.XlChartType.xlXYScatterSmoothNoMarkers;
                oGraph.Chart.HasTitle = true;
                oGraph.Chart.ChartTitle.Font.Size = 10;
                oGraph.Chart.ChartTitle.Font.Bold = false;
                oGraph.Chart.ChartTitle.Text = hdg;

                System.Runtime.InteropServices.Marshal.ReleaseComObject(sc);
                System.Runtime.InteropServices.Marshal.ReleaseComObject(oGraph);
                System.Runtime.InteropServices.Marshal.ReleaseComObject(charts);
            }
        }

        //first chart (diff) is wider
        protected void ArrangeDiffCharts(int iTop, int iFirst, Excel.Worksheet ws)
        {
            // Rows follow the same k / 3 rule as ArrangeCharts. A chart in column 0 sits at left 1
            // with width 330. Columns 1 and 2 sit at 81 + column * 250, giving 331 and 581, each
            // 250 wide, so they start right after the wider first chart (1 + 330 = 331).
            Excel.ChartObjects charts = (Excel.ChartObjects)ws.ChartObjects(Missing.Value);

            for (int i = iFirst; i <= charts.Count; i++)
            {
                Excel.ChartObject oGraph = (Excel.ChartObject)ws.ChartObjects(i);
                oGraph.Height = CHART_Height;
                oGraph.Top = iTop + ((i-iFirst) / CHART_Columns) * CHART_Height;
                if ((i-iFirst) % CHART_Columns == 0)
                {
                    oGraph.Left = CHART_Left;
                    oGraph.Width = 330;
                }
                else
                {
                    oGraph.Left = 81 + ((i-iFirst) % CHART_Columns) * CHART_DiffWidth;
                    // Legends are deleted on the narrower charts only, leaving the first chart in
                    // each row as the one that labels the series.
                    oGraph.Chart.Legend.Delete();
                    oGraph.Width = CHART_DiffWidth;
                }

                System.Runtime.InteropServices.Marshal.ReleaseComObject(oGraph);
            }

            System.Runtime.InteropServices.Marshal.ReleaseComObject(charts);
        }
    }
}
