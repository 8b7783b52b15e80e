/*
 * A map tool that, on each click, selects the cell under the pointer and then does whatever the
 * shared FVSOptions.StandClickMode setting names. That can mean running a stand, treatment
 * analysis, treatment comparison or prescription assignment agent, or showing cell data. Cell data
 * goes into one StandDataWin held in FVSOptions.StandDataWindow, which is created on first use and
 * reused by later clicks.
 */
using System;
using System.Windows.Forms;

namespace ArcFuels
{
    class StandTool : ESRI.ArcGIS.Desktop.AddIns.Tool
    {
        protected override void OnActivate()
        {
            base.OnActivate();
            // This only warns on activation; clicks still reach ProcessMapClick, where the None
            // mode does nothing.
            if (FVSOptions.StandClickMode == FVSOptions.ClickAction.None)
            {
                MessageBox.Show("No Action selected; clicking on map will have no effect.");
            }
        }
        protected override void OnMouseDown(ESRI.ArcGIS.Desktop.AddIns.Tool.MouseEventArgs arg)
        {
            //Get the raster at the mouse location:
            ESRI.ArcGIS.ArcMapUI.IMxDocument doc = ArcMap.Document;
            ESRI.ArcGIS.Carto.IActiveView activeView = (ESRI.ArcGIS.Carto.IActiveView)doc.FocusMap;
            ESRI.ArcGIS.Geometry.IPoint pPoint = activeView.ScreenDisplay.DisplayTransformation.ToMapPoint(arg.X, arg.Y);

            ProcessMapClick(arg.X, arg.Y);
        }
        private void ProcessMapClick(int x, int y)
        {
            // SelectPoint must run first because the CurrentCell.StandID check below, and the
            // agents, read the cell picked here.
            CurrentCell.SelectPoint(x, y);
            // A cell with no stand ID still opens the data window in CellData mode; every other
            // mode stops here without running an agent.
            if (String.IsNullOrEmpty(CurrentCell.StandID))
            {
                if (FVSOptions.StandClickMode == FVSOptions.ClickAction.CellData)
                {
                    ShowStandDataWin();
                }
                return;
            }
            switch (FVSOptions.StandClickMode)
            {
                case FVSOptions.ClickAction.Single:
                    FVSStandAgent standAgent = new FVSStandAgent();
                    standAgent.ProcessCurrentStand();
                    break;
                case FVSOptions.ClickAction.Analysis:
                    FVSStandAnalysisAgent saAgent = new FVSStandAnalysisAgent();
                    saAgent.RunTreatmentAnalysis();
                    break;
                case FVSOptions.ClickAction.Compare:
                    FVSStandCompareAgent scAgent = new FVSStandCompareAgent();
                    scAgent.RunTreatmentComparison();
                    break;
                case FVSOptions.ClickAction.Assign:
                    AssignPrescriptionAgent apAgent = new AssignPrescriptionAgent();
                    apAgent.AssignPrescription();
                    break;
                case FVSOptions.ClickAction.CellData:
                    ShowStandDataWin();
                    break;
                case FVSOptions.ClickAction.None:
                    break;
                // Any other mode processes the stand as Single.
                default:
                    FVSStandAgent singleAgent = new FVSStandAgent();
                    singleAgent.ProcessCurrentStand();
                    break;
            }
        }
        private void ShowStandDataWin()
        {
            // Creating the window once and keeping it in FVSOptions means repeated clicks reuse
            // one window instead of opening new ones.
            if (FVSOptions.StandDataWindow == null)
            {
                FVSOptions.StandDataWindow = new StandDataWin();
                FVSOptions.StandDataWindow.Show();
            }
            else
            {
                FVSOptions.StandDataWindow.BringToFront();
            }

            // SetupForm runs on both paths, so an existing window also refreshes for the newly
            // selected cell.
            FVSOptions.StandDataWindow.SetupForm();
        }
    }
}
