/*
 * Prepares input files for the external Nexus program and then opens Nexus on a scenario file.
 * Each entry point checks the Nexus program path and work folder before writing anything. Scenario
 * (.scn) files are always written to the Nexus work folder. Stand runs also write a run (.run)
 * file there that lists scenarios. RunNexusForSelectedStand reads per-year fuel values from the
 * FVS_Compute table of an .mdb named after the current stand ID, and takes slope from the current
 * cell.
 */
using System;
using System.IO;
using System.Data;
using ESRI.ArcGIS.Geodatabase;
using System.Windows.Forms;

namespace ArcFuels
{
    class NexusAgent
    {
        internal void RunNexusForSelectedStand()
        {
            string id = CurrentCell.StandID;
            DataServer svr = new DataServer();
            // The database path is built by plain concatenation, so OutputFolder must end with a
            // separator; a failed connection ends the run without further action.
            if (!svr.MakeConnection(AFProject.OutputFolder + id + ".mdb"))
                return;

            DataTable db = svr.AllDataFromTable("FVS_Compute");

            string invalidPaths = InvalidNexusPathsMsg();
            if (invalidPaths != "")
            {
                MessageBox.Show("Unable to run Nexus:\n" + invalidPaths);
                return;
            }

            string slp = CurrentCell.Slope;
            // ndx is 1-based so it can be compared directly with db.Rows.Count when picking the
            // last two rows.
            int ndx = 1;
            string firstScn = "";
            string scnList = "";
            foreach (DataRow dr in db.Rows)
            {
                string fm = Utils.DBReadString(dr, "FML");
                string cbd = Utils.DBReadString(dr, "CBD");
                string cbh = Utils.DBReadString(dr, "CBH");
                string yr = Utils.DBReadString(dr, "YR");
                // A scenario file is written for every row, but only some of them are listed in
                // the run file.
                WriteScenarioFile(id + "_" + yr + ".scn", fm, cbd, cbh, slp, id + "_" + yr);
                if (ndx == 1)
                {
                    firstScn = id + "_" + yr + ".scn";
                    scnList = id + "_" + yr + ".scn";
                }
                else if (ndx == 2 || db.Rows.Count <= 4 || ndx == db.Rows.Count - 1 || ndx == db.Rows.Count)
                    // first two years + last two rows
                    scnList += "|+|" + id + "_" + yr + ".scn";
                ndx++;
            }

            WriteRunFile(id, scnList);
            // Nexus is opened on the first year's scenario file, not on the run file.
            Utils.OpenIfFound(AFProject.NexusPath, AFProject.NexusFolder + firstScn);
        }
        internal void WriteNexusStandData(string stnd)
        {
            string invalidPaths = InvalidNexusPathsMsg();
            if (invalidPaths != "")
            {
                MessageBox.Show("Unable to proceed:\n" + invalidPaths);
                return;
            }

            // An empty stand name falls back to ArcFuels, giving ArcFuels.run and ArcFuels.scn.
            if (stnd == "")
                stnd = "ArcFuels";

            WriteRunFile(stnd, stnd + ".scn");
            // Fuel model, canopy bulk density, canopy base height and slope are all written as 0.
            WriteScenarioFile(stnd + ".scn", "0", "0", "0", "0", stnd);
            Utils.OpenIfFound(AFProject.NexusPath + " ", AFProject.NexusFolder + stnd + ".scn");
        }
        /// <summary>
        /// Joins the messages for the program file and the work folder; callers treat any non-empty
        /// result as a reason to stop.
        /// </summary>
        private string InvalidNexusPathsMsg()
        {
            string retMsg = Utils.InvalidFileMsg(AFProject.NexusPath, "Nexus program");
            retMsg += Utils.InvalidFolderMsg(AFProject.NexusFolder, "Nexus work folder");
            return retMsg;
        }
        // Writes RESULT file for the NEXUS run. Named <stnd>.run
        private void WriteRunFile(string stnd, string scns)
        {
            string pth = AFProject.NexusFolder + stnd + ".run";
            using (FileStream fs = new FileStream(pth, FileMode.Create, FileAccess.Write))
            {
                using (StreamWriter sw = new StreamWriter(fs))
                {
                    sw.WriteLine("Name:" + stnd);
                    sw.WriteLine("Date:" + System.DateTime.Now);
                    sw.WriteLine("Project:ArcFuels");
                    sw.WriteLine("Analyst:ArcFuels Example");
                    sw.WriteLine("Unt:");

                    sw.WriteLine("Fmd:");
                    sw.WriteLine("Scn:" + scns); //scenario files
                    sw.WriteLine("Tbl Vars:9|+|0|+|40|+|2|+|1|+|1");
                    sw.WriteLine("Haz Vars:10|+|0|+|40|+|2|+|6|+|0");
                    sw.WriteLine("Fire Vars:0|+|0");
                }
            }
        }
        // Writes Nexus scenario File from FVS table values
        private void WriteScenarioFile(string sFile, string fm, string cbd, string cbh, string slp, string sName)
        {
            string pth = AFProject.NexusFolder + sFile;
            using (FileStream fs = new FileStream(pth, FileMode.Create, FileAccess.Write))
            {
                using (StreamWriter sw = new StreamWriter(fs))
                {
                    sw.WriteLine("#SIMT FMlow WNDRlow ROSMlow  LADMlow FLIMlow FMhigh  " +
                        "WNDRhigh ROSMhigh LADMhigh FLIMhigh MC01 MC10 MC100 MCLH MCLW ACBD CABH  ACFL FOMC  STFL  OWND   SLOP   WDIR   SCNname");
                    // A separator line of 400 characters that starts with #.
                    sw.WriteLine("#".PadRight(400, '-'));
                    // A single data line whose space-separated fields follow the header order. The
                    // same fm fills both the low and high fuel model columns, and the wind
                    // reduction, spread, load and intensity settings are repeated for both.
                    sw.WriteLine(FVSOptions.NexusSimulationType + " " + fm + " " + FVSOptions.NexusWindReductionFactor + " " +
                        FVSOptions.NexusROSMultiplier + " " + FVSOptions.NexusLoadDepthMultiplier + " " +
                        FVSOptions.NexusFirelineIntensityMultiplier + " " + fm + " " +
                        FVSOptions.NexusWindReductionFactor + " " + FVSOptions.NexusROSMultiplier + " " +
                        FVSOptions.NexusLoadDepthMultiplier + " " + FVSOptions.NexusFirelineIntensityMultiplier + " " +
                        FVSOptions.NexusOneHour + " " + FVSOptions.NexusTenHour + " " +
                        FVSOptions.NexusHundredHour + " " + FVSOptions.NexusHerbaceous + " " +
                        FVSOptions.NexusWoody + " " + cbd + " " + cbh + " " +
                        FVSOptions.NexusCanopyFuelLoad + " " + FVSOptions.NexusFoliarMoistureContent + " " +
                        FVSOptions.NexusShrubTransitionFlameLength + " " + FVSOptions.NexusOpenWindSpeed + " " +
                        slp + " " + FVSOptions.NexusWindDirection + " " +
                        sName);
                }
            }
        }
        /// <summary>
        /// Writes ArcFuels.scn with the same two header lines used for stand scenarios. It then
        /// hands the writer to WriteScenarioLines and opens Nexus on the file.
        /// </summary>
        internal void WriteNexusBatchFile()
        {
            string invalidPaths = InvalidNexusPathsMsg();
            if (invalidPaths != "")
            {
                MessageBox.Show("Unable to proceed:\n" + invalidPaths);
                return;
            }

            string pth = AFProject.NexusFolder + "ArcFuels.scn"; 
            using (FileStream fs = new FileStream(pth, FileMode.Create, FileAccess.Write))
            {
                using (StreamWriter sw = new StreamWriter(fs))
                {
                    sw.WriteLine("#SIMT FMlow WNDRlow ROSMlow  LADMlow FLIMlow FMhigh  " +
                        "WNDRhigh ROSMhigh LADMhigh FLIMhigh MC01 MC10 MC100 MCLH MCLW ACBD CABH  ACFL FOMC  STFL  OWND   SLOP   WDIR   SCNname");
                    sw.WriteLine("#".PadRight(400, '-'));
                    WriteScenarioLines(sw);
                }
            }
            Utils.OpenIfFound(AFProject.NexusPath, AFProject.NexusFolder + "ArcFuels.scn");
        }
        private void WriteScenarioLines(StreamWriter sw)
        {
        }
        private void WriteScenarioLine(StreamWriter sw)
        {
        }
    }
}
