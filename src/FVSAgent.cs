using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace ArcFuels
{
    /// <summary>
    /// Runs FVS for the landscape's selected stands, and writes the run files (.in, .bat, .key)
    /// in the output folder that every FVS and PPE run uses.
    /// </summary>
    class FVSAgent
    {
        protected FVSKeyWriter mKeyWriter;
        protected ProgressMeter mProgressMeter;

        /// <summary>
        /// The landscape run for the current scenario. Without bExecute only the files are written;
        /// with bOverwriteDB the output database starts again from a blank copy.
        /// </summary>
        internal void RunFVS()
        {
            string sTag = AFProject.Scenario;
            CreateFVSInFile(sTag);
            CreateBatFile(sTag, AFProject.FVSPath, FVSOptions.bPause);
            WriteFVSKeyFile(sTag);
            RunBatFile(sTag, "FVS", FVSOptions.FVSOutputDB);
        }

        internal static void ViewKeywordGuide()
        {
            // The keyword guide is the PDF beside the FVS program.
            Utils.OpenIfFound(AFProject.AcrobatPath, Utils.GetFolderFromPath(AFProject.FVSPath) + "keyword_guide.pdf");
        }

        protected void RunBatFile(string sTag, string sProgram, string sOutputDB)
        {
            if (!FVSOptions.bExecute)
            {
                MessageBox.Show("Key file created in output folder");
                return;
            }
            if (FVSOptions.bOverwriteDB)
            {
                Utils.CopyBlankDB(sOutputDB);
            }
            if (ExecuteBatFile(sTag, sProgram, FVSOptions.bMinimize))
            {
                MessageBox.Show(sProgram + " run completed");
            }
        }

        protected virtual FVSKeyWriter CreateKeyWriter()
        {
            return new FVSKeyWriter();
        }

        protected void WriteFVSKeyFile(string sName)
        {
            mKeyWriter = CreateKeyWriter();
            mKeyWriter.InitializeVariables();
            mKeyWriter.CreateKeyFile(sName);
            mKeyWriter.WriteStandSections();
            mKeyWriter.StopCloseKeyfile();
        }

        /// <summary>
        /// The file names FVS reads from its standard input: keyword file, tree data, main output,
        /// tree list and summary output.
        /// </summary>
        protected void CreateFVSInFile(string sTag)
        {
            File.WriteAllLines(AFProject.OutputFolder + sTag + ".in",
                new string[] { sTag + ".key", sTag + ".tre", sTag + ".out", sTag + ".trl", sTag + ".sum" });
        }

        /// <summary>
        /// The batch file feeds the .in file to the program; a pause keeps its window open.
        /// </summary>
        protected void CreateBatFile(string sTag, string sProgram, bool bPause)
        {
            using (StreamWriter writer = new StreamWriter(AFProject.OutputFolder + sTag + ".bat"))
            {
                writer.WriteLine("@echo off");
                writer.WriteLine("\"" + sProgram + "\" < " + sTag + ".in");
                if (bPause) writer.WriteLine("pause");
            }
        }

        /// <summary>
        /// Runs the batch file in the output folder and waits for it; true when the program
        /// finished without error.
        /// </summary>
        protected bool ExecuteBatFile(string sTag, string sProgram, bool bMinimize)
        {
            ProcessStartInfo info = new ProcessStartInfo("cmd.exe", "/c " + sTag + ".bat");
            // The folder is set by the system itself, without the path mapping of file access.
            info.WorkingDirectory = AFProject.OutputFolder.Replace('\\', Path.DirectorySeparatorChar);
            info.UseShellExecute = false;
            info.WindowStyle = bMinimize ? ProcessWindowStyle.Minimized : ProcessWindowStyle.Normal;
            try
            {
                using (Process proc = Process.Start(info))
                {
                    proc.WaitForExit();
                    if (proc.ExitCode == 0) return true;
                    MessageBox.Show(sProgram + " did not complete; see " + AFProject.OutputFolder + sTag + ".out");
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("Unable to run " + sProgram + ":\n" + e.Message);
            }
            return false;
        }

        /// <summary>
        /// The KCP keyword line with the chosen parameter (1 to 8) set to value.
        /// </summary>
        protected string AnalysisKeyLine(float value)
        {
            string[] prms = { FVSOptions.Parameter1, FVSOptions.Parameter2, FVSOptions.Parameter3, FVSOptions.Parameter4,
                FVSOptions.Parameter5, FVSOptions.Parameter6, FVSOptions.Parameter7, FVSOptions.Parameter8 };
            prms[FVSOptions.nParameter - 1] = value.ToString();
            // FVS keyword records: the keyword in columns 1-10, then eight fields of 10 columns
            string line = FVSOptions.Keyword.PadRight(10);
            foreach (string prm in prms) line += prm.PadLeft(10);
            return line.TrimEnd();
        }
    }
}
