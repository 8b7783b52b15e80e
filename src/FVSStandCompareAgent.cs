using System.IO;

namespace ArcFuels
{
    /// <summary>
    /// Compares two prescription sets for the stand in CurrentCell: FVS runs once with the kcp
    /// files of list A (AFProject.KcpList) and once with list B (FVSOptions.KcpListB), both into
    /// the stand's spreadsheet, which then gets the B - A differences and the comparison graphs.
    /// </summary>
    class FVSStandCompareAgent : FVSStandAgent
    {
        internal void RunTreatmentComparison()
        {
            if (!bValidCompareData()) return;
            if (!RunCompareRound("A")) return;

            // Round B is appended below the "Scenario B" heading, under round A's rows.
            CompareExcelAgent excelAgent = new CompareExcelAgent();
            bool bComplete = excelAgent.OpenSpreadsheet(FVSOptions.SSPathName);
            if (bComplete)
            {
                excelAgent.InsertABHeadings();
                excelAgent.CloseSpreadsheet();
                bComplete = RunCompareRound("B") && excelAgent.OpenSpreadsheet(FVSOptions.SSPathName);
            }
            if (bComplete)
            {
                int nCycles = int.Parse(FVSOptions.Cycles);
                // The carbon columns go in before the differences, which then cover them too;
                // the summary sheet has one more row per scenario than there are cycles.
                excelAgent.InsertCarbonColumns();
                excelAgent.ComputeDifferences("FVS_Summary", 5, nCycles + 1);
                excelAgent.ComputeDifferences("FVS_Compute", 4, nCycles);
                excelAgent.ComputeDifferences("FVS_Carbon", 4, nCycles);
                excelAgent.AddCompareCarbonWorksheet(nCycles);
                excelAgent.GenerateSummaryDiffGraphs("FVS_Summary");
                excelAgent.GenerateComputeDiffGraphs("FVS_Compute");
                excelAgent.GenerateCarbonDiffGraphs("FVS_Carbon");
                excelAgent.CloseSpreadsheet();
            }
            excelAgent.Quit();
            if (bComplete) Utils.OpenIfFound(AFProject.ExcelPath, FVSOptions.SSPathName);
        }

        private bool bValidCompareData()
        {
            string sMsg = FVSOptions.InvalidFVSStandDataMsg() + FVSOptions.InvalidCompareDataMsg();
            sMsg += InvalidTargetMsg();
            if (sMsg == "")
                return true;
            System.Windows.Forms.MessageBox.Show("Unable to run Treatment Comparison:\n" + sMsg);
            return false;
        }

        /// <summary>
        /// Both rounds always write the stand's spreadsheet; a leftover one is deleted first, and
        /// one that cannot be deleted is open.
        /// </summary>
        protected override string InvalidTargetMsg()
        {
            string sFilePath = AFProject.OutputFolder + CurrentCell.StandID + ".xls";
            if (File.Exists(sFilePath))
            {
                try
                {
                    File.Delete(sFilePath);
                }
                catch
                {
                    return "Existing Excel spreadsheet is open.\n";
                }
            }
            return "";
        }

        /// <summary>
        /// One FVS run of the stand with the round's kcp list; its files are tagged with the stand
        /// ID and the round letter.
        /// </summary>
        private bool RunCompareRound(string sRound)
        {
            FVSOptions.ComparisonRound = sRound;
            string sTag = CurrentCell.StandID + sRound;
            CreateFVSInFile(sTag);
            CreateBatFile(sTag, AFProject.FVSPath, FVSOptions.bPauseStand);
            mKeyWriter = new StandCompareKeyWriter();
            mKeyWriter.InitializeVariables();
            mKeyWriter.CreateKeyFile(sTag);
            mKeyWriter.WriteOneStandSection();
            mKeyWriter.StopCloseKeyfile();
            return ExecuteBatFile(sTag, "FVS", false);
        }
    }
}
