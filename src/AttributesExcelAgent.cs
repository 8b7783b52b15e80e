/*
 * Exports a feature layer's attribute table to an Excel worksheet named "Attributes", and can add
 * columns from a DataTable matched to each feature by stand ID. Both export methods first set the
 * shared feature class and field fields, then call SetupWorksheet, then the matching WriteHeadings
 * overload. They then walk a cursor over all features, writing one spreadsheet row per feature,
 * and finally save the workbook and release the worksheet. Headings go in row 1 and features start
 * in row 2. The heading loops and the data loops skip the same columns (the "Shape" field and the
 * "Standid" table column), which keeps each value under its own heading.
 */
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geodatabase;
using Excel = Microsoft.Office.Interop.Excel;
using System.Data;
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace ArcFuels
{
    /// <summary>
    /// Provides methods for exporting data to Excel spreadsheets
    /// </summary>
    class AttributesExcelAgent : ExcelAgent
    {
        /// <summary>
        /// Set at the start of each export method. WriteHeadings and the row loops read it, so it
        /// must be assigned before either is called.
        /// </summary>
        private IFeatureClass mFeatureClass;
        private IFields mFields;
        /// <summary>
        /// Assigned by SetupWorksheet, and released with Marshal.ReleaseComObject after the save at
        /// the end of each export.
        /// </summary>
        private Excel.Worksheet  mWorksheet;

        /// <summary>
        /// Exports attributes from a feature layer to a worksheet
        /// </summary>
        /// <param name="lyr">The feature layer containing attributes to be exported</param>
        /// <param name="sprdPath">The path to the output spreadsheet</param>
        internal void CopyAttributesToSpreadsheet(IFeatureLayer lyr, string sprdPath)
        {
            mFeatureClass = lyr.FeatureClass;
            mFields = mFeatureClass.Fields;

            // set up progress meter
            ProgressMeter pm = new ProgressMeter(false);
            // The meter total is one step per feature plus three extra steps. One extra step is
            // used once the headings are written, and one step is used per feature row.
            pm.Initialize("Export data", mFeatureClass.FeatureCount(null) + 3);

            pm.Message = "Setting up spreadsheet";
            SetupWorksheet(sprdPath);
            WriteHeadings();

            pm.PerformStep();

            // write data rows
            pm.Message = "Writing to spreadsheet";

            // A null query filter makes Search return every feature. Passing false gives a
            // non-recycling cursor, so each NextFeature call returns a separate feature object.
            IFeatureCursor fCursor = mFeatureClass.Search(null, false);
            IFeature aFeature = fCursor.NextFeature();
            // rw starts at the heading row and is incremented before any write, so the first
            // feature lands in row 2.
            int rw = 1;
            while (aFeature != null)
            {
                rw += 1;
                // cl counts only the fields that are written, so it drifts from the field index i
                // once the Shape field is passed. For example, fields FID, Shape, AREA go to
                // columns 1 and 2.
                int cl = 0;
                for (int i = 0; i < mFields.FieldCount; i++)
                {
                    if (mFields.get_Field(i).Name != "Shape")
                    {
                        cl += 1;
                        WriteToCell(rw, cl, aFeature.get_Value(i).ToString(), mWorksheet);
                    }
                }
                pm.PerformStep();
                aFeature = fCursor.NextFeature();
            }

            pm.Close();

            SaveSpreadsheet();
            // Releases the worksheet's COM reference once the workbook has been saved.
            Marshal.ReleaseComObject(mWorksheet);
        }

        /// <summary>
        /// Writes attributes of a feature layer along with FVS attributes to an Excel spreadsheet
        /// </summary>
        /// <param name="lyr">A feature layer containing attributes</param>
        /// <param name="dt">A data table containing FVS attributes</param>
        /// <param name="sprdPath">The path to the output spreadsheet</param>
        internal void CopyJoinToSpreadsheet(IFeatureLayer lyr, DataTable dt, string sprdPath)
        {
            mFeatureClass = lyr.FeatureClass;
            mFields = mFeatureClass.Fields;
            // Index of the stand ID field in the feature class. It is used below to look up each
            // feature's matching table row.
            int standField = mFields.FindField(AFProject.StandIDAttribute);

            // set up progress meter
            ProgressMeter pm = new ProgressMeter(false);
            pm.Initialize("Export data", mFeatureClass.FeatureCount(null) + 3);

            pm.Message = "Setting up spreadsheet";
            SetupWorksheet(sprdPath);
            // This overload writes the feature field headings and then the table column headings,
            // in the same order as the data written below.
            WriteHeadings(dt);

            pm.PerformStep();

            // write data rows
            pm.Message = "Writing to spreadsheet";

            IFeatureCursor fCursor = mFeatureClass.Search(null, false);
            IFeature aFeature = fCursor.NextFeature();
            int rw = 1;
            while (aFeature != null)
            {
                rw += 1;
                int cl = 0;
                for (int i = 0; i < mFields.FieldCount; i++)
                {
                    if (mFields.get_Field(i).Name != "Shape")
                    {
                        cl += 1;
                        WriteToCell(rw, cl, aFeature.get_Value(i).ToString(), mWorksheet);
                    }
                }

                string standValue = aFeature.get_Value(standField).ToString();
                // A feature with an empty stand ID gets no lookup, so its row holds only the
                // feature columns.
                if (standValue != "")
                {
                    // A null result (no match or more than one match) leaves the table columns for
                    // this row blank.
                    DataRow aRow = GetRow(standValue, dt);
                    if (aRow != null)
                    {
                        for (int i = 0; i < dt.Columns.Count; i++)
                        {
                            // The Standid column is skipped here and in WriteHeadings(dt), so the
                            // table values stay aligned with their headings.
                            if (dt.Columns[i].ColumnName != "Standid")
                            {
                                cl += 1;
                                WriteToCell(rw, cl, aRow[i].ToString(), mWorksheet);
                            }
                        }
                    }
                }

                pm.PerformStep();
                aFeature = fCursor.NextFeature();
            }

            pm.Close();

            SaveSpreadsheet();
            Marshal.ReleaseComObject(mWorksheet);
        }

        /// <summary>
        /// Calls the base class CreateSpreadsheet, which supplies mWorkbook. It then reuses
        /// "Sheet1" if it exists, otherwise adds a new sheet, and in both cases renames that sheet
        /// to "Attributes".
        /// </summary>
        internal void SetupWorksheet(string sprdPath)
        {
            CreateSpreadsheet(sprdPath);
            if (WorksheetExists("Sheet1"))
            {
                mWorksheet = (Excel.Worksheet)mWorkbook.Worksheets.get_Item("Sheet1");
            }
            else
            {
                mWorksheet = (Excel.Worksheet)mWorkbook.Worksheets.Add(Missing.Value, Missing.Value, Missing.Value, Missing.Value);
            }
            mWorksheet.Name = "Attributes";
        }

        /// <summary>
        /// Writes one heading per non-Shape field into row 1, counting columns the same way the row
        /// loop does.
        /// </summary>
        internal void WriteHeadings()
        {
            int cl = 0;
            for (int i = 0; i < mFields.FieldCount; i++)
            {
                if (mFields.get_Field(i).Name != "Shape")
                {
                    cl += 1;
                    WriteToCell(1, cl, mFields.get_Field(i).Name, mWorksheet);
                }
            }
        }

        internal void WriteHeadings(DataTable dt)
        {
            int cl = 0;
            for (int i = 0; i < mFields.FieldCount; i++)
            {
                if (mFields.get_Field(i).Name != "Shape")
                {
                    cl += 1;
                    WriteToCell(1, cl, mFields.get_Field(i).Name, mWorksheet);
                }
            }

            for (int i = 0; i < dt.Columns.Count; i++)
            {
                if (dt.Columns[i].ColumnName != "Standid")
                {
                    cl += 1;
                    WriteToCell(1, cl, dt.Columns[i].ColumnName, mWorksheet);
                }
            }
        }

        /// <summary>
        /// Builds a DataTable.Select filter on the Standid column, doubling any single quote so
        /// that an ID like O'Neil becomes 'O''Neil'. It returns the row only when exactly one row
        /// matches, and null for zero matches or for duplicates.
        /// </summary>
        private DataRow GetRow(string id, DataTable dt)
        {
            string expr = "Standid = '" + id.Replace("'", "''") + "'";
            DataRow[] rows = dt.Select(expr);

            if (rows.Length == 1)
            {
                return rows[0];
            }
            return null;
        }
    }
}
