/*
 * Runs FVS for the currently selected stand and then shows its outputs. ProcessCurrentStand chains
 * three steps, and each runs only if the one before it succeeded: validation, then the FVS run,
 * then presenting results. The run writes the FVS input file, the batch file and the keyword file
 * before it executes the batch file, all named by the stand ID. InvalidTargetMsg is virtual so
 * that a derived agent can change which output file is checked.
 */
using System.IO;
using System.Windows.Forms;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.DataSourcesRaster;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.ArcMapUI;
using Microsoft.Office.Interop.Excel;
using Microsoft.VisualBasic;

namespace ArcFuels
{
    class FVSStandAgent : FVSAgent
    {
        #region Public Methods

        internal void ProcessCurrentStand()
        {
            if (bValidInputs())
            {
                if (RunStandFVS())
                {
                    PresentResults();
                }
            }
        }

        #endregion Public Methods

        #region Private methods 

        /// <summary>
        /// Validation problems are gathered as concatenated text, and an empty string means the
        /// inputs are valid; otherwise they are shown together in one message box.
        /// </summary>
        private bool bValidInputs()
        {
            string sMsg = FVSOptions.InvalidFVSStandDataMsg();
            sMsg += InvalidTargetMsg();
            if (sMsg == "")
                return true;
            else
            {
                System.Windows.Forms.MessageBox.Show("Unable to run FVS:\n" + sMsg);
                return false;
            }
        }

        /// <summary>
        /// Validation has a side effect here: an existing spreadsheet for the stand is deleted so
        /// the run starts clean. Any failure to delete it is reported as an open spreadsheet. When
        /// output goes to Access instead, the .mdb conflict check is left to Utils.DBConflictMsg.
        /// </summary>
        protected virtual string InvalidTargetMsg()
        {
            string sMsg = "";
            string sFilePath;
            if (FVSOptions.bFVStoExcel) // Check for conflicting Excel spreadsheet
            {
                sFilePath = AFProject.OutputFolder + CurrentCell.StandID + ".xls";
                if (File.Exists(sFilePath))
                {
                    try
                    {
                        File.Delete(sFilePath);
                    }
                    catch
                    {
                        sMsg += "Existing Excel spreadsheet is open.\n";
                    }
                }
            }
            else  //  Check for conflicting Access database
            {
                sFilePath = AFProject.OutputFolder + CurrentCell.StandID + ".mdb";
                sMsg += Utils.DBConflictMsg(sFilePath);
            }
            return sMsg;
        }

        /// <summary>
        /// The keyword writer's calls must run in this order, initialise, create, write the stand
        /// section, then stop and close, so the key file is complete before the batch file starts
        /// FVS. The writer is kept in the inherited mKeyWriter field.
        /// </summary>
        protected bool RunStandFVS()
        {
            string sTag = CurrentCell.StandID;
            CreateFVSInFile(sTag);
            CreateBatFile(sTag, AFProject.FVSPath,FVSOptions.bPauseStand);
            mKeyWriter = new StandKeyWriter();
            mKeyWriter.InitializeVariables();
            mKeyWriter.CreateKeyFile(sTag);
            mKeyWriter.WriteOneStandSection();
            mKeyWriter.StopCloseKeyfile();
            bool bComplete = ExecuteBatFile(sTag, "FVS",false);
            return bComplete;
        }

        /// <summary>
        /// Each output is controlled by its own option flag and runs independently of the others;
        /// insect risks are computed before graphs are built or the spreadsheet is opened.
        /// </summary>
        private void PresentResults()
        {
            if (FVSOptions.bInsectRisks)
            {
                InsectRisks insects = new InsectRisks();
                insects.ComputeInsectRisks();
            }
            if (FVSOptions.bFVStoGraphs)
                GenerateGraphs();
            if (FVSOptions.bShowExcel)
            {
               Utils.OpenIfFound(AFProject.ExcelPath, FVSOptions.SSPathName);
            }
            // The SVS executable and index file paths are wrapped in quotes so that folders
            // containing spaces reach the program as single arguments.
            if (FVSOptions.bFVStoSVS)
                Interaction.Shell("\"" + AFProject.SVSPath + "\" /N \"" + AFProject.OutputFolder + CurrentCell.StandID + "_index.svs\"", AppWinStyle.NormalFocus);
            if (FVSOptions.bNexus)
            {
                NexusAgent nexus = new NexusAgent();
                nexus.RunNexusForSelectedStand();
            }
        }

        /// <summary>
        /// Quit is called once the graphs exist so this agent's Excel instance is released before
        /// the spreadsheet is reopened for display.
        /// </summary>
        private void GenerateGraphs()
        {
            FVSExcelAgent excelAgent = new FVSExcelAgent();
            excelAgent.GenerateGraphs();
            excelAgent.Quit();
        }

        #endregion private methods

    }
}
