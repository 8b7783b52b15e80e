/*
 * Runs a treatment analysis for one stand by repeating the single-stand FVS run over a range of
 * keyword parameter values. For each value it rewrites a temporary KCP file with the analysis
 * keyword line, runs FVS under a tag built from that value, and adds a "Parameter = value" heading
 * block to the shared spreadsheet. After the last run it deletes the temporary KCP file and builds
 * carbon, potential fire and summary graphs from the run count. InvalidTargetMsg is overridden so
 * the target is always an Excel spreadsheet.
 */
using System;
using System.IO;
using System.Windows.Forms;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.DataSourcesRaster;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.ArcMapUI;
using Microsoft.Office.Interop.Excel;

namespace ArcFuels
{
    class FVSStandAnalysisAgent : FVSStandAgent
    {

        internal void RunTreatmentAnalysis()
        {
            if (bValidAnalysisData())
            {
                
                FVSExcelAgent excelAgent = new FVSExcelAgent();
                // Label example: keyword "THINBBA" with parameter 2 gives "THINBBA2"; a shorter
                // keyword is kept whole, as in the landscape analysis.
                FVSOptions.AnalysisVarLabel = FVSOptions.Keyword.Substring(0, Math.Min(7, FVSOptions.Keyword.Length)) + FVSOptions.nParameter;
                // These are parsed with the current culture, and float.Parse throws on text that
                // is not a number.
                float nParamMin = float.Parse(FVSOptions.PrmMin);
                float nParamMax = float.Parse(FVSOptions.PrmMax);
                float nParamStep = float.Parse(FVSOptions.PrmStep);
                int nRunsCompleted = 0;
                // The values are counted as whole steps, so the float step cannot drift past PrmMax.
                int nSteps = (int)((nParamMax - nParamMin) / nParamStep + 0.001f);
                for (int i = 0; i <= nSteps; i++)
                {
                    // Each value is computed from the step index instead of by repeated addition,
                    // so rounding errors do not accumulate across runs.
                    float nParam = nParamMin + i * nParamStep;
                    nRunsCompleted++;
                    // Heading placement depends on the run number. After run 1, headings for run 1
                    // and run 2 are inserted together. Run 2 adds nothing. From run 3 on, a
                    // heading is appended before the run. Example with 10, 15, 20: after run 1
                    // "Parameter = 10" and "Parameter = 15" are inserted, and before run 3
                    // "Parameter = 20" is appended.
                    if (nRunsCompleted > 2) // Build headings for whole run
                    {
                        excelAgent.OpenSpreadsheet(FVSOptions.SSPathName);
                        excelAgent.AppendHeading("FVS_PotFire", "Parameter = " + nParam);
                        excelAgent.AppendHeading("FVS_Carbon", "Parameter = " + nParam);
                        excelAgent.AppendHeading("FVS_Summary", "Parameter = " + nParam);
                        excelAgent.CloseSpreadsheet();
                    }
                    // The KCP file is rewritten before every run so that FVS reads the current
                    // parameter value; AnalysisValue is set for the same run.
                    WriteAnalysisKCPFile(nParam); // create KCP file for this run
                    FVSOptions.AnalysisValue = nParam.ToString();
                    // The decimal point is removed from the tag, so 2.5 becomes "25" in the
                    // stand's file names.
                    RunSingleStandFVS(nParam.ToString().Replace(".", ""));  //remove decimal to protect file operations
                    if (nRunsCompleted == 1) // Build headings for data insertion of FIRST run
                    {
                        float nNextParam = nParam + nParamStep;
                        excelAgent.OpenSpreadsheet(FVSOptions.SSPathName);
                        excelAgent.InsertHeadings("FVS_PotFire", "Parameter = " + nParam, "Parameter = " + nNextParam);
                        excelAgent.InsertHeadings("FVS_Carbon", "Parameter = " + nParam, "Parameter = " + nNextParam);
                        excelAgent.InsertHeadings("FVS_Summary", "Parameter = " + nParam, "Parameter = " + nNextParam);
                        excelAgent.CloseSpreadsheet();
                    }
                }
                // This is the same temporary name, with its trailing underscore, that
                // WriteAnalysisKCPFile creates.
                string analysisKeywordKC = AFProject.KcpFolder + FVSOptions.AnalysisKCP +"_";
                if (File.Exists(analysisKeywordKC)) File.Delete(analysisKeywordKC);  //clean up: not needed outside of ArcFuels
                // The graph builders receive the number of completed runs, which equals nSteps +
                // 1.
                excelAgent.GenerateCarbonAnalysisGraphs(nRunsCompleted);
                excelAgent.GeneratePotfireAnalysisGraphs(nRunsCompleted);
                excelAgent.GenerateSummaryAnalysisGraphs(nRunsCompleted);
                excelAgent.Quit();
                Utils.OpenIfFound(AFProject.ExcelPath, FVSOptions.SSPathName);
            }
        }

        /// <summary>
        /// Stand data, analysis settings and output target are checked together, so every problem
        /// shows in one message.
        /// </summary>
        private bool bValidAnalysisData()
        {
            string sMsg = FVSOptions.InvalidFVSStandDataMsg() + FVSOptions.InvalidAnalysisDataMsg();
            sMsg += InvalidTargetMsg();
            if (sMsg == "")
                return true;
            else
            {
                System.Windows.Forms.MessageBox.Show("Unable to run Treatment Analysis:\n" + sMsg);
                return false;
            }
        }

        /// <summary>
        /// Only the .xls file is checked, because analysis output always goes to Excel; as in the
        /// base class, an existing file is deleted and a failed delete is reported.
        /// </summary>
        protected override string InvalidTargetMsg()
        {
            string sMsg = "";
            string sFilePath = AFProject.OutputFolder + CurrentCell.StandID + ".xls";  // Always result in Excel spreadsheet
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
            return sMsg;
        }

        /// <summary>
        /// Mirrors RunStandFVS, but every file is named by stand ID plus parameter tag, for example
        /// "S1_25", and a StandTAKeyWriter writes the key file.
        /// </summary>
        private bool RunSingleStandFVS(string tag)
        {
            string sTag =  CurrentCell.StandID + "_" + tag;
            CreateFVSInFile(sTag);
            CreateBatFile(sTag, AFProject.FVSPath,FVSOptions.bPauseStand);
            mKeyWriter = new StandTAKeyWriter();
            mKeyWriter.InitializeVariables();
            mKeyWriter.CreateKeyFile(sTag);
            mKeyWriter.WriteOneStandSection();
            mKeyWriter.StopCloseKeyfile();
            bool bComplete = ExecuteBatFile(sTag, "FVS",false);
            return bComplete;
        }


        private void WriteAnalysisKCPFile(float nValue)
        {
            string fullFileName = AFProject.KcpFolder + FVSOptions.AnalysisKCP+"_";
            using (FileStream fs = new FileStream(fullFileName, FileMode.Create, System.IO.FileAccess.Write))
            {
                using (StreamWriter sw = new StreamWriter(fs))
                {
                    for (int i = 0; i < FVSOptions.nAnalysisLine; i++)
                    {
                        sw.WriteLine(FVSOptions.KcpLines[i]); // all lines before the FVS-Introduced keyword
                    }
                    sw.WriteLine(AnalysisKeyLine(nValue));  // with the Analysis line
                    for (int i = FVSOptions.nAnalysisLine + 1 ; i < FVSOptions.KcpLines.Count; i++)
                    {
                        sw.WriteLine(FVSOptions.KcpLines[i]);  // and all lines after it
                    }
                }
            }
        }
    }
}
