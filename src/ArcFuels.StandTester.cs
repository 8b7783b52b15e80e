/*
 * Runs a scripted stand check: it selects a fixed map point as the current cell, then has a new
 * FVSStandAgent process the current stand.
 */
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Framework;
using ESRI.ArcGIS.Geoprocessor;
using ESRI.ArcGIS.DataManagementTools;
using System.Windows.Forms;
using ESRI.ArcGIS.Geoprocessing;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.DataSourcesRaster;

namespace ArcFuels
{
    class StandTests
    {



        internal void RunStandardTests()
        {
            RunFVSStandTest();
        }

        internal void RunFVSStandTest()
        {
            // Selecting point 500, 300 comes first because ProcessCurrentStand works on whatever
            // stand is current.
            CurrentCell.SelectPoint(500, 300);
            FVSStandAgent fsa = new FVSStandAgent();
            fsa.ProcessCurrentStand();
        }




    }
}
