/*
 * Runs an FVS analysis once for each value in a numeric range. It first processes the stands,
 * validates the inputs and parses the minimum, maximum and step. For each value in the range it
 * stores the value in FVSOptions.AnalysisValue and then takes one of three paths: write a PPE key
 * file and run it, add to an analysis key file, or write an FVS key file and run it. In append
 * mode a SubstituteKeyWriter from CreateKeyWriter writes and closes the combined key file after
 * the loop. SubstituteVariablePPE sets the PPE flag and then takes the same path.
 */
using ESRI.ArcGIS.Geoprocessor;
using ESRI.ArcGIS.Geoprocessing;
using ESRI.ArcGIS.AnalysisTools;
using System.Windows.Forms;

namespace ArcFuels
{
    /// <summary>
    /// Uses a stand variable keyword in a keyword file to generate multiple output datasets
    /// </summary>
    class SubstituteAgent : LandscapeAnalysisAgent
    {
        internal void SubstituteVariable()
        {
            FVSOptions.ProcessStands();
            // Nothing runs, and no message is shown, when processing finds no stands.
            if (FVSOptions.nStands > 0)
            {
                if (bValidInputs())
                {
                    InitializeTreatmentAnalysis();
                    float min = float.Parse(FVSOptions.SubMin),
                        max = float.Parse(FVSOptions.SubMax), stp = float.Parse(FVSOptions.SubStep);
                    // The 0.001 absorbs float error in the division. For example, min 0, max 1 and
                    // step 0.25 give exactly 4, so five values run (0, 0.25, 0.5, 0.75, 1). A
                    // quotient of 2.9999998 still truncates to 3.
                    int nSteps = (int)((max - min) / stp + 0.001f);

                    // setup progress meter
                    mProgressMeter = new ProgressMeter();
                    mProgressMeter.Initialize("Analyze Treatments", nSteps + 3);
                    // The values are counted as whole steps, so the float step cannot drift past max.
                    for (int i = 0; i <= nSteps; i++)
                    {
                        float val = min + i * stp;
                        FVSOptions.AnalysisValue = val.ToString();

                        // setup FVS input files
                        if (bPPE)
                        {
                            WritePPEKeyFile(AFProject.Scenario);
                            ExecuteBatFile(AFProject.Scenario, "PPE", FVSOptions.bMinimize);
                        }
                        else if (FVSOptions.bAppendKeyfile)
                        {
                            // In append mode no run is started here; each value only adds to the
                            // analysis key file.
                            SetupAnalysisKeyfile();
                        }
                        else
                        {
                            WriteFVSKeyFile(AFProject.Scenario);
                            ExecuteBatFile(AFProject.Scenario, "FVS", FVSOptions.bMinimize);
                        }
                    }
                    if (FVSOptions.bAppendKeyfile)
                    {
                        // Uses the override below, so the combined file is written by a
                        // SubstituteKeyWriter.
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
        }

        internal void SubstituteVariablePPE()
        {
            // The flag is not reset here, so later calls on the same instance also take the PPE
            // branch.
            bPPE = true;
            SubstituteVariable();
        }

        protected override FVSKeyWriter CreateKeyWriter()
        {
            return new SubstituteKeyWriter();
        }

        /// <summary>
        /// Collects every problem into one message. The range checks run only when the program
        /// path, the KCP file and the three numbers are all valid, so float.Parse does not fail on
        /// the values it reads. The minimum must be strictly less than the maximum, and the step
        /// must be positive. The target check is added in every case, and a non-empty message
        /// blocks the run.
        /// </summary>
        protected override bool bValidInputs()
        {
            string msg = InvalidProgramPathMsg();
            msg += Utils.MissingDataMsg(FVSOptions.AnalysisKCP, "KCP File");
            msg += Utils.NonNumericMsg(FVSOptions.SubMin, "Minimum Value")
                + Utils.NonNumericMsg(FVSOptions.SubMax, "Maximum Value")
                + Utils.NonNumericMsg(FVSOptions.SubStep, "Step Amount");
            if (msg == "")
            {
                if (float.Parse(FVSOptions.SubMin) >= float.Parse(FVSOptions.SubMax))
                {
                    msg += "Maximum must be greater than Minimum\n";
                }
                if (float.Parse(FVSOptions.SubStep) <= 0)
                {
                    msg += "Step must be greater than 0\n";
                }
            }

            msg += InvalidTargetMsg();
            if (msg == "")
            {
                return true;
            }
            MessageBox.Show("Unable to proceed with Treatment Analysis:\n" + msg);
            return false;
        }
    }
}
