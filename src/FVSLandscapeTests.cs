/*
 * Drives a single FVS landscape run. It sets the shared FVSOptions fields for tree-list output and
 * processes the stands, then starts an FVSAgent run only when stands were found.
 */
using System.IO.Compression;
using System.Data.OleDb;
using System.Windows.Forms;

using ESRI.ArcGIS.Framework;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.DataManagementTools;
using IPoint = ESRI.ArcGIS.Geometry.IPoint;


namespace ArcFuels
{
    /// <summary>
    /// Summary description for FVSLandscapeTests.
    /// </summary>
    class FVSLandscapeTests
    {
        internal void RunStandardTests()
        {

            RunFVSLandscapeTest();
        }

        internal void RunFVSLandscapeTest()
        {
            // These options are static fields, so their values stay set for any later code that
            // reads FVSOptions.
            FVSOptions.bTreeLists = true;  //get the trees out of the output db
            FVSOptions.TreeListYear = "3";
            FVSOptions.FVSOutputDB = @"C:\Users\SampleUser\Documents\ArcFuels\ArcFuelsRun\SampleProject\outputs\NoTreatList.mdb";
            FVSOptions.ProcessStands();

            // No FVS run is started when processing leaves zero stands.
            if (FVSOptions.nStands > 0)
            {
                FVSAgent theFVSAgent = new FVSAgent();
                theFVSAgent.RunFVS();
            }

        }

    }
}
