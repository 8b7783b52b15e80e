/*
 * Holds the FVS run settings as static fields shared by the option forms and the code that runs
 * stands, and checks them before a run. Forms write the fields, and a dialog's OK handler then
 * calls one of the Invalid...Msg methods. Each of these appends one message per problem and
 * returns an empty string when nothing is wrong. ProcessStands builds a new stands server and
 * records how many stands it selected. ClearAnalysis resets the treatment-analysis fields to the
 * same unset values that InvalidAnalysisDataMsg rejects.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ESRI.ArcGIS.Geodatabase;

namespace ArcFuels
{
    /// <summary>
    /// Every member is static, so there is one set of options per process, and a value set by one
    /// form stays in force for every later run until something changes it.
    /// </summary>
    internal class FVSOptions
    {
        internal enum ClickAction
        {
            None,
            Single,
            Analysis,
            Compare,
            Assign,
            CellData
        }
        /// <summary>
        /// Starts as Single; StandOptionsWin's OK handler switches it to Single, Analysis or
        /// Compare to match the dialog's mode.
        /// </summary>
        internal static ClickAction StandClickMode = ClickAction.Single;

        internal static IRaster StandIDRaster;
        internal static StandDataWin StandDataWindow = null;
        internal static List<string> RxFieldList = new List<string>();
        /// <summary>
        /// Cycles and CycleLength are kept as text, and the validators pass them to MissingDataMsg
        /// rather than NonNumericMsg.
        /// </summary>
        internal static string Cycles = "10";
        internal static string CycleLength = "1";

        /// <summary>
        /// Built by plain concatenation with no separator added, so OutputFolder must end with one:
        /// folder Out\ and stand 12 give Out\12.xls. CurrentCell.StandID is read again on every
        /// access.
        /// </summary>
        internal static string SSPathName
        {
            get
            {
                return AFProject.OutputFolder + CurrentCell.StandID + ".xls";
            }
        }
        internal static string TOMRaster;
        internal static string TOMThreshold;
        internal static bool bTOMSummary;
        internal static string TOMSummaryPath;
        internal static string TOMAsciiPath;

        internal static bool bTreeLists = false;
        internal static string TreeListYear = "";   
        internal static bool bCutLists = false;

        internal static bool bOverrideFMpre = false;
        internal static bool bOverrideFMcut = false;
        internal static bool bOverrideFMfire = false;

        internal enum RunStands
        {
            All,
            Selected,
            Treated,
            Single
        };
        internal static RunStands StandsToRun;
        internal static string SingleStand;

        internal static bool bPauseStand = false;
        internal static bool bFVStoSVS = true;
        internal static bool bFVStoExcel = false;
        internal static bool bFVStoGraphs = false;
        internal static bool bShowExcel = false;

        internal static bool bNexus = false;
        internal static bool bNexusInitialized = false;

        internal static bool bInsectRisks = false;

        internal static List<string> KcpListB = new List<string>();

        internal static string ComparisonRound = "";

        internal static string AssignKcpFile = "";
        internal static string AssignRxField = "";

        internal static bool bMaxStands = false;
        internal static Int32 MaxStands = 10;
        /// <summary>
        /// Set by ProcessStands from the count SelectStandsToProcess returns, and stays 0 until
        /// that has run.
        /// </summary>
        internal static int nStands = 0;

        internal static bool bWestwide = false;
        internal static string Priority = "BSDI";
        internal static string Proportion = "1";
        internal static bool bOverwriteDB = true;
        internal static bool bMinimize = true;
        internal static bool bPause = false;
        internal static bool bExecute = true;
        internal static bool bSuppressFFE = false;
        internal static bool bCarbonReports = false;

        internal static string ScenarioIndex = "1";
        internal static string FVSOutputDB = "";

        internal static StandsDataServer StandsServer;

        /// <summary>
        /// Builds the full list of problems for an FVS run by concatenating one message per check,
        /// so every problem is reported at once instead of stopping at the first. Optional checks
        /// run only when their flag is set: the SVS path with bFVStoSVS, the InsectRisks KCP with
        /// bInsectRisks, the tree list year with bTreeLists, and each fuel model field with its
        /// override flag. An empty result means the run may go ahead.
        /// </summary>
        internal static string InvalidFVSStandDataMsg()
        {
            string sMsg = "";

            // Check Program Paths
            sMsg = Utils.InvalidFileMsg(AFProject.FVSPath, "FVS Program");
            if (bFVStoSVS)
            {
                sMsg = sMsg + Utils.InvalidFileMsg(AFProject.SVSPath, "SVS Program");
            }

            // Stand Shapefile in ProjClass
            sMsg = sMsg + Utils.MissingDataMsg(AFProject.StandShapefile,
                                                    "Stand Shapefile");
            sMsg = sMsg + Utils.MissingDataMsg(AFProject.StandIDAttribute,
                                                    "Stand ID Attribute");
            // Input Database
            sMsg = sMsg + Utils.InvalidFileMsg(AFProject.FVSInputDB, "Input Database");
            sMsg = sMsg + Utils.MissingDataMsg(AFProject.StandTable, "Stand Table");
            sMsg = sMsg + Utils.MissingDataMsg(AFProject.StandIDField, "Stand ID Field");
            sMsg = sMsg + Utils.MissingDataMsg(AFProject.TreeTable, "Tree Table");
            sMsg = sMsg + Utils.MissingDataMsg(AFProject.TreeListIDField,
                                                    "Tree List ID Field");

            // Insect Risk Report needs KCP file active
            if (bInsectRisks)
            {
                sMsg = sMsg + MissingInsectRiskKcpMsg();
            }

            // Required FVS ==> General Settings
            sMsg = sMsg + Utils.MissingDataMsg(Cycles, "Cycles");
            sMsg = sMsg + Utils.MissingDataMsg(CycleLength, "Years per Cycle");
            // FVS => Tree Lists
            if (bTreeLists)
            {
                sMsg = sMsg + Utils.MissingDataMsg(TreeListYear, "Tree list year/cycle");
            }
            // FVS => Advanced - Generate Fuel Models
            if (bOverrideFMpre)
            {
               sMsg = sMsg + Utils.MissingDataMsg(AFProject.PreTreatFMField, 
                                                        "Pretreat FM Field");
            }
            if (bOverrideFMcut)
            {
               sMsg = sMsg + Utils.MissingDataMsg(AFProject.PostCutFMField,
                                                        "Post cut FM Field");
            }
            if (bOverrideFMfire)
            {
                sMsg = sMsg + Utils.MissingDataMsg(AFProject.PostFireFMField, 
                                                        "Post fire FM Field");
            }
            sMsg = sMsg + Utils.InvalidFolderMsg(AFProject.OutputFolder,
                                                  "Output Folder");
            return sMsg;
        }

        /// <summary>
        /// Upper-cases each KcpList entry and compares it with the bare file name, so letter case
        /// is ignored but the entry must be exactly that name; an entry holding a full path does
        /// not match. An empty list returns the message.
        /// </summary>
        private static string MissingInsectRiskKcpMsg()
        {
            foreach (string sKcpFile in AFProject.KcpList)
            {
                if (sKcpFile.ToUpper() == "INSECTRISKS.KCP")
                {
                    return "";
                }
            }
            return "Must include InsectRisks.kcp in KCP files for Insect Risk Report";
        }

        /// <summary>
        /// Compare mode needs the cycle settings and at least one prescription. The message is
        /// added only when both AFProject.KcpList and KcpListB are empty, so one non-empty list is
        /// enough.
        /// </summary>
        internal static string InvalidCompareDataMsg()
        {
            string sMsg = Utils.MissingDataMsg(Cycles, "Cycles");
            sMsg = sMsg + Utils.MissingDataMsg(CycleLength, "Years per Cycle");

            if (AFProject.KcpList.Count == 0 && KcpListB.Count == 0)
            {
                sMsg = sMsg + "No prescriptions to compare.\n";
            }

            return sMsg;
        }

        /// <summary>
        /// Unlike the FVS check, this one requires a KCP folder, a KCP file name and a target
        /// field, but does not look at the FVS program path or the output folder.
        /// </summary>
        internal static string InvalidAssignDataMsg()
        {
            string sMsg = Utils.MissingDataMsg(AFProject.StandShapefile, "Stand Shapefile");
            sMsg = sMsg + Utils.MissingDataMsg(AFProject.StandIDAttribute, "Stand ID Attribute");
            sMsg = sMsg + Utils.InvalidFileMsg(AFProject.FVSInputDB, "Input Database");
            sMsg = sMsg + Utils.MissingDataMsg(AFProject.StandTable, "Stand Table");
            sMsg = sMsg + Utils.MissingDataMsg(AFProject.StandIDField, "Stand ID Field");
            sMsg = sMsg + Utils.MissingDataMsg(AFProject.KcpFolder, "KCP Folder");
            sMsg = sMsg + Utils.MissingDataMsg(AssignKcpFile, "KCP Filename");
            sMsg = sMsg + Utils.MissingDataMsg(AssignRxField, "Target Field");
            return sMsg;
        }

        /// <summary>
        /// Replaces StandsServer with a new instance on every call, so the earlier instance is no
        /// longer referenced here. nStands then receives the count that SelectStandsToProcess
        /// returns.
        /// </summary>
        internal static void ProcessStands()
        {
            StandsServer= new StandsDataServer();
            nStands = StandsServer.SelectStandsToProcess();
        }

        #region Analysis Parameters
        #region Analysis Method
        internal static string CategoryCount = "20";
        #endregion

        #region Output Options

        internal static string AnalysisVarLabel = "";
        internal static string AnalysisValue = "";
        internal static string FLClassValue = "0";
        #endregion

        #region Joining Analysis Results

        internal static bool bAppendKeyfile = false;
        internal static string JoinDB = "";
        internal static string JoinTable = "";
        internal static string JoinYear = "";
        internal static string JoinScenario = "";
        #endregion

        #region Nexus Parameters

        internal static string NexusSimulationType = "3";
        internal static string NexusWindReductionFactor = "0.1";
        internal static string NexusROSMultiplier = "1";
        internal static string NexusLoadDepthMultiplier = "1";
        internal static string NexusFirelineIntensityMultiplier = "1";
        internal static string NexusOneHour = "1";
        internal static string NexusTenHour = "1";
        internal static string NexusHundredHour = "1";
        internal static string NexusHerbaceous = "30";
        internal static string NexusWoody = "30";
        internal static string NexusCanopyFuelLoad = "1";
        internal static string NexusFoliarMoistureContent = "100";
        internal static string NexusShrubTransitionFlameLength = "1";
        internal static string NexusOpenWindSpeed = "0";
        internal static string NexusWindDirection = "0";
        #endregion

        #endregion

        #region Treatment Analysis Parameters
        internal static string AnalysisKCP = "";
        internal static List<string> KcpLines = new List<string>();
        /// <summary>
        /// -1 means no KCP line has been chosen; InvalidAnalysisDataMsg treats any negative value
        /// as unset.
        /// </summary>
        internal static int nAnalysisLine = -1;
        internal static string Keyword = "";
        internal static string Parameter1 = "";
        internal static string Parameter2 = "";
        internal static string Parameter3 = "";
        internal static string Parameter4 = "";
        internal static string Parameter5 = "";
        internal static string Parameter6 = "";
        internal static string Parameter7 = "";
        internal static string Parameter8 = "";
        /// <summary>
        /// 0 means unset; InvalidAnalysisDataMsg rejects values below 1, so valid choices start at
        /// 1.
        /// </summary>
        internal static int nParameter = 0; // determines which parameter to use
        internal static string PrmMin = "";
        internal static string PrmMax = "";
        internal static string PrmStep = "";
        internal static string SubMin = "";
        internal static string SubMax = "";
        internal static string SubStep = "";

        /// <summary>
        /// Returns every treatment-analysis field to its declared starting value, including the -1
        /// and 0 sentinels, so a following InvalidAnalysisDataMsg call reports each of them as
        /// unset. KcpLines is cleared in place rather than replaced, so any code holding the list
        /// sees it empty.
        /// </summary>
        internal static void ClearAnalysis()
        {
            AnalysisKCP = "";
            KcpLines.Clear();
            nAnalysisLine = -1;
            Keyword = "";
            Parameter1 = "";
            Parameter2 = "";
            Parameter3 = "";
            Parameter4 = "";
            Parameter5 = "";
            Parameter6 = "";
            Parameter7 = "";
            Parameter8 = "";
            nParameter = 0;
            PrmMin = "";
            PrmMax = "";
            PrmStep = "";
            SubMin = "";
            SubMax = "";
            SubStep = "";
        }

        /// <summary>
        /// Reports each unset item (KCP file, analysis line, keyword and variable parameter), then
        /// checks the numeric range.
        /// </summary>
        internal static string InvalidAnalysisDataMsg()
        {
            string sMsg = Utils.MissingDataMsg(AnalysisKCP, "KCP File");
            if (nAnalysisLine < 0)
            {
                sMsg = sMsg + "Select an Analysis Line\n";
            }
            sMsg = sMsg + Utils.MissingDataMsg(Keyword, "Keyword");
            if (nParameter < 1)
            {
                sMsg = sMsg + "Select the Variable Parameter\n";
            }
            // The three numeric messages are collected separately so that the range checks below
            // run only when none of them reported a problem. This keeps Single.Parse from being
            // reached with text those checks rejected.
            string sPMsg = Utils.NonNumericMsg(PrmMin, "Minimum Value")
                + Utils.NonNumericMsg(PrmMax, "Maximum Value")
                + Utils.NonNumericMsg(PrmStep, "Step Amount");
            sMsg = sMsg + sPMsg;
            if (sPMsg == "")
            {
                // Equal bounds also fail because the test is >=: a minimum of 5 and a maximum of 5
                // add the Maximum message.
                if (Single.Parse(PrmMin) >= Single.Parse(PrmMax))
                {
                    sMsg = sMsg + "Maximum must be greater than Minimum\n";
                }
                // A step of 0 or any negative value is rejected.
                if (Single.Parse(PrmStep) <= 0)
                {
                    sMsg = sMsg + "Step must be greater than 0\n";
                }
            }
            return sMsg;
        }
        #endregion
    }
}
