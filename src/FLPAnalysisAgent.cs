/*
 * Runs the treatment analysis once per flame-length class. Each class either gets its own key file
 * written and executed, or, in append mode, the classes are gathered into one key file written at
 * the end. The base agent supplies setup, key-file writing and batch execution; this class adds
 * its own key writer and input checks.
 */
using System.IO;
using System.Windows.Forms;
namespace ArcFuels
{
    class FLPAnalysisAgent:LandscapeAnalysisAgent
    {
        /// <summary>
        /// Does nothing when no stands were processed or the inputs are invalid. It runs classes 0
        /// through CategoryCount inclusive, so a count of "4" gives five passes with a progress
        /// meter sized to 7. A non-numeric count makes int.Parse throw.
        /// </summary>
        internal void VaryFlameLength()
        {
            FVSOptions.ProcessStands();
            if (FVSOptions.nStands > 0 && bValidInputs())
            {
                InitializeTreatmentAnalysis();
                int nCackleBars = int.Parse(FVSOptions.CategoryCount);
                mProgressMeter = new ProgressMeter();
                mProgressMeter.Initialize("Analyze Treatments", nCackleBars + 3);
                for (int i = 0; i <= nCackleBars; i++)
                {
                    // The class is stored in FVSOptions as text, for the key file written in this
                    // pass.
                    FVSOptions.FLClassValue = i.ToString();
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
                // In append mode the passes only set up the key file; appending and closing happen
                // once, here.
                if (FVSOptions.bAppendKeyfile)
                {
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
        /// <summary>
        /// Sets bPPE and leaves it set, so later VaryFlameLength calls on this instance also take
        /// the PPE branch.
        /// </summary>
        internal void VaryFlameLengthPPE()
        {
            bPPE = true;
            VaryFlameLength();
        }

        /// <summary>
        /// Supplies the flame-length key writer used by the append step.
        /// </summary>
        protected override FVSKeyWriter CreateKeyWriter()
        {
            return new FLPKeyWriter(); ;
        }
        /// <summary>
        /// Joins the messages from the program path, KCP file and target checks. An empty result
        /// means the inputs are valid; otherwise all the messages are shown together.
        /// </summary>
        protected override bool bValidInputs()
        {
            string sErrors = InvalidProgramPathMsg();
            sErrors += Utils.MissingDataMsg(FVSOptions.AnalysisKCP, "KCP File");
            sErrors += InvalidTargetMsg();
            if (sErrors == "")
            {
                return true;
            }
            else
            {
                MessageBox.Show("Unable to proceed with Treatment Analysis:\n" + sErrors);
                return false;
            }
        }
    }
}
