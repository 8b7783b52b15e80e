/*
 * Runs a treatment analysis that sweeps one keyword parameter from a minimum to a maximum in fixed
 * steps. For each value it writes a copy of the analysis KCP file with the keyword line replaced,
 * then either runs PPE or FVS through a batch file or, in append mode, adds stand sections to one
 * shared key file that is finished after the loop. VaryParameterPPE only sets bPPE before
 * delegating to VaryParameter, and that flag picks the program path, the in file and the run step.
 * Settings come from the static FVSOptions and AFProject, and validation must pass before any file
 * is created.
 */
using System;
using System.IO;
using System.Windows.Forms;
using ESRI.ArcGIS.Framework;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Desktop.AddIns;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.DataSourcesRaster;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.DataManagementTools;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.AnalysisTools;
using ESRI.ArcGIS.GeoAnalyst;
using ESRI.ArcGIS.Geoprocessor;
using ESRI.ArcGIS.Geoprocessing;

using Excel = Microsoft.Office.Interop.Excel;

using Path = System.IO.Path;
using Point = System.Drawing.Point;
using Size = System.Drawing.Size;

namespace ArcFuels
{
    class LandscapeAnalysisAgent : PPEAgent
    {
        /// <summary>
        /// Never reset in this class, so once VaryParameterPPE has run, later VaryParameter calls
        /// on the same instance stay in PPE mode.
        /// </summary>
        protected bool bPPE = false;

        internal void VaryParameter()
        {
            // First find selected PPE stands
            FVSOptions.ProcessStands();
            if (FVSOptions.nStands > 0 && bValidInputs())
            {
                // set prefix for in files to scenario name (so you know where they came from) and create
                InitializeTreatmentAnalysis();

                // define the parameter to change with KCP editing string
                if (FVSOptions.Keyword.Length > 7)
                {
                    // The label keeps at most seven characters of the keyword before the parameter
                    // number, so a nine-letter keyword with parameter 2 gives its first seven
                    // letters followed by 2.
                    FVSOptions.AnalysisVarLabel = FVSOptions.Keyword.Substring(0, 7) + FVSOptions.nParameter;
                }
                else
                {
                    FVSOptions.AnalysisVarLabel = FVSOptions.Keyword + FVSOptions.nParameter;
                }

                float nMin = float.Parse(FVSOptions.PrmMin);
                float nMax = float.Parse(FVSOptions.PrmMax);
                float nStep = float.Parse(FVSOptions.PrmStep);
                // Counts the steps after the first value, with 0.001 absorbing a float quotient
                // that lands just under a whole number; min 0, max 1, step 0.25 gives 4, so the
                // loop runs i = 0 to 4 for five values.
                int nValues = (int)((nMax - nMin) / nStep + 0.001f);
                mProgressMeter = new ProgressMeter();
                mProgressMeter.Initialize("Analyze Treatments", nValues+3);
                for (int i = 0; i <= nValues; i++)
                {
                    // Each value is computed from the minimum rather than accumulated, so rounding
                    // errors do not build up across steps.
                    float nVal = nMin + i * nStep;
                    // create kcp file
                    WriteAnalysisKCPFile(nVal);
                    // create FVS key file
                    FVSOptions.AnalysisValue = nVal.ToString();

                    // In append mode nothing is executed per value; each pass only adds stand
                    // sections to the key file that InitializeTreatmentAnalysis cleared.
                    if (bPPE)
                    {
                        WritePPEKeyFile(AFProject.Scenario);
                        ExecuteBatFile(AFProject.Scenario, "PPE", FVSOptions.bMinimize);
                    }
                    else if (FVSOptions.bAppendKeyfile)
                    {
                        SetupAnalysisKeyfile();
                    }
                    else
                    {
                        WriteFVSKeyFile(AFProject.Scenario);
                        ExecuteBatFile(AFProject.Scenario, "FVS", FVSOptions.bMinimize);
                    }
                }

                // A final writer appends once more and closes the key file with StopCloseKeyfile,
                // completing the file built up by SetupAnalysisKeyfile in the loop.
                if (FVSOptions.bAppendKeyfile)
                {
                    // loop back through with stand sections only
                    mKeyWriter = CreateKeyWriter();
                    mKeyWriter.AppendKeyFile(AFProject.Scenario);
                    mKeyWriter.StopCloseKeyfile();

                }
                mProgressMeter.Close();
                if (FVSOptions.bAppendKeyfile)
                {
                    MessageBox.Show("Key file created in output folder");
                }
                else
                {
                    MessageBox.Show("Treatment Analysis runs completed");
                }
            
            }
 
        }
        internal void VaryParameterPPE()
        {
            bPPE = true;
            VaryParameter();
        }

        protected override FVSKeyWriter CreateKeyWriter()
        {
            return new FVSTAKeyWriter();
        }
 
        ///////////////////////////////////////////////////////////////////////////
        //////////////////  VALIDATE USER INPUTS AND PATHS  ///////////////////////
        ///////////////////////////////////////////////////////////////////////////
        protected virtual bool bValidInputs()
        {
            // Every check runs and the messages are joined, so the user sees all problems at once;
            // an empty result means the inputs pass.
            string Msg = InvalidProgramPathMsg();
            Msg += FVSOptions.InvalidAnalysisDataMsg();
            Msg += InvalidTargetMsg();

            if (Msg == "")
                return true;
            else
            {
                MessageBox.Show("Unable to proceed with Treatment Analysis:\n" + Msg);
                return false;
            }
        }

        protected string InvalidProgramPathMsg()
        {
            if (bPPE)
            {
                return Utils.InvalidFileMsg(AFProject.PPEPath, "PPE Program");
            }
            else
            {
                return Utils.InvalidFileMsg(AFProject.FVSPath, "FVS Program");
            }
        }
        protected string InvalidTargetMsg()
        {
        string Msg = "";
            // The .mdb test is a case-sensitive suffix check, and the database conflict check runs
            // only after the name passes both tests.
            if (FVSOptions.FVSOutputDB == "")
            {
                Msg += "Output Database is missing\n";
            }
            else if (!FVSOptions.FVSOutputDB.EndsWith(".mdb"))
            {
                Msg += "Output database must end with .mdb\n";
            }
        if (Msg == "")
        {
            Msg += Utils.DBConflictMsg(FVSOptions.FVSOutputDB);
        }
        return Msg;
        }

        protected void InitializeTreatmentAnalysis()
        {
            string ShortFileName = AFProject.Scenario;
            // create in file in output folder with name of scenario
            if (bPPE)
            {
                CreatePPEInFile(ShortFileName);
            }
            else
            {
                CreateFVSInFile(ShortFileName);
            }
            // create Batch file based on Scenario settings
            CreateBatFile(ShortFileName, bPPE ? AFProject.PPEPath : AFProject.FVSPath, FVSOptions.bPause);

            if (FVSOptions.bAppendKeyfile)
            {
                // Cleared first so the appending passes below do not start from a key file left by
                // an earlier run.
                Utils.DeleteIfFound(AFProject.OutputFolder + AFProject.Scenario + ".key");
            }

            // don't overwrite database between treatments, add treatment ID field
            FVSOptions.bOverwriteDB = false;
        }

        protected void SetupAnalysisKeyfile()
        {
            // Each call makes a fresh FVSTAKeyWriter through CreateKeyWriter and closes the file
            // again before the next parameter value.
            mKeyWriter = CreateKeyWriter();
            mKeyWriter.InitializeVariables();
            mKeyWriter.AppendKeyFile(AFProject.Scenario);
            mKeyWriter.WriteStandSections();
            mKeyWriter.CloseKeyfile();
        }

        protected void WriteAnalysisKCPFile(float nValue)
        {
            // add value to end of KCP filename
            string kcpFilePath = AFProject.KcpFolder + FVSOptions.AnalysisKCP + "_" + nValue;
            // FileMode.Create overwrites a KCP file already written for the same value; the name
            // ends in the value as text, so AnalysisKCP thin with 0.25 gives thin_0.25.
            using (FileStream mKCPFile = new FileStream(kcpFilePath, FileMode.Create, FileAccess.Write))
            {
                using (StreamWriter SWriter = new StreamWriter(mKCPFile))
                {
                    //copy lines preceding analysis keyword
                    for (int i = 0; i < FVSOptions.nAnalysisLine; i++)
                    {
                        SWriter.WriteLine(FVSOptions.KcpLines[i]);
                    }

                    // write new keyword line
                    SWriter.WriteLine(AnalysisKeyLine(nValue));

                    //copy lines after keyword
                    for (int i = FVSOptions.nAnalysisLine + 1; i < FVSOptions.KcpLines.Count; i++)
                    {
                        SWriter.WriteLine(FVSOptions.KcpLines[i]);
                    }
                }
            }
        }

    }
}
