/*
 * A scripted check that drives the single FLP conversion window as a user would. It fills in a
 * fixed sample input path, selects geodatabase output and calls the OK handler twice with a null
 * sender and null arguments.
 */
using System.Windows.Forms;

using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.Framework;
using ESRI.ArcGIS.ArcMapUI;
using Microsoft.Office.Interop.Excel;
using ESRI.ArcGIS.DataSourcesRaster;

namespace ArcFuels
{
    class RiskTests
    {
        /// <summary>
        /// Runs the FLP conversion check only.
        /// </summary>
        internal void RunStandardTests()
        {
            RunConvertFLPTest();
        }
        internal void RunConvertFLPTest()
        {
            ConvertFLPWin win = new ConvertFLPWin();
            win.SetupForFLP();
            win.txtFilePath.Text = @"C:\Users\analyst\Documents\ArcFuels\AFRun\SampleProject\Data\DemoData\FLP_English_SubArea150.txt";
            win.optGdb.Checked = true;
            win.btnOK_Click(null, null);
            win.btnOK_Click(null, null);
        }
    }
}
