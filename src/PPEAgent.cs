namespace ArcFuels
{
    /// <summary>
    /// Runs the landscape's selected stands together through the Parallel Processing Extension.
    /// </summary>
    class PPEAgent : FVSAgent
    {
        internal void RunPPE()
        {
            string sTag = AFProject.Scenario;
            CreatePPEInFile(sTag);
            CreateBatFile(sTag, AFProject.PPEPath, FVSOptions.bPause);
            WritePPEKeyFile(sTag);
            // PPE writes the output database named in the key file into the output folder.
            RunBatFile(sTag, "PPE", AFProject.OutputFolder + Utils.GetFileFromPath(FVSOptions.FVSOutputDB));
        }

        /// <summary>
        /// PPE reads the same run-file names as FVS.
        /// </summary>
        protected void CreatePPEInFile(string sTag)
        {
            CreateFVSInFile(sTag);
        }

        protected void WritePPEKeyFile(string sName)
        {
            PPEKeyWriter writer = new PPEKeyWriter();
            mKeyWriter = writer;
            writer.InitializeVariables();
            writer.CreateKeyFile(sName);
            writer.WritePPEIntroSection();
            writer.WriteStandSections();
            writer.WritePPEFinalSection();
            writer.StopCloseKeyfile();
        }
    }
}
