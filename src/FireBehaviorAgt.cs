/*
 * Copies the current cell's slope, aspect, fuel model and canopy values into fixed cells of the
 * fire behavior workbook's Main worksheet, then closes Excel and opens that workbook for the user.
 */
using System.IO;
using ESRI.ArcGIS.Carto;
using Microsoft.Office.Interop.Excel;

namespace ArcFuels
{
    class FireBehaviorAgt
    {
        // perform a cell-based fire behavior calculation
        internal void ProcessCell()
        {
            // A missing workbook or a missing Main sheet ends the call silently, with no message.
            if (File.Exists(AFProject.FireBehaviorPath) == false)
            {
                return;
            }
            // open sheet
            ExcelAgent agt = new ExcelAgent();
            agt.OpenSpreadsheet(AFProject.FireBehaviorPath);
            // get sheet
            Worksheet ws = agt.GetWorksheet("Main");
            if (ws == null)
            {
                return;
            }
            // set the fuel parameters / stand conditions
            agt.WriteToCell("C10", CurrentCell.Slope, ws);
            agt.WriteToCell("C11", CurrentCell.Aspect, ws);
            agt.WriteToCell("C5", CurrentCell.FuelModel, ws);
            agt.WriteToCell("C8", CurrentCell.CC, ws);
            agt.WriteToCell("C9", CurrentCell.CH, ws);
            agt.WriteToCell("C7", CurrentCell.CBH, ws);
            agt.WriteToCell("C6", CurrentCell.CBD, ws);
            // release sheet
            agt.ReleaseWorksheet(ws);
            // close sheet
            agt.CloseSpreadsheet();
            // quit
            agt.Quit();
            // open
            Utils.OpenIfFound(AFProject.ExcelPath, AFProject.FireBehaviorPath);
        }
    }
}
