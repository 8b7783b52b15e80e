/*
 * Writes keyword-file lines for the PPE run by overriding the FVSKeyWriter hooks. A run takes
 * three steps: WritePPEIntroSection writes the master cycle settings, the inherited stand flow
 * writes each stand (opened with ADDSTAND and closed with PROCESS), and WritePPEFinalSection
 * writes the policy block. The per-stand SPLABEL "All" and the final MSPLABEL = All use the same
 * label. Several base sections are overridden with empty bodies so they are not written.
 */
namespace ArcFuels
{
    // derived class for writing PPE keyword files
    internal class PPEKeyWriter : FVSKeyWriter
    {
        /// <summary>
        /// Writes the cycle count and cycle length. Only when bWestwide is set does it also pull in
        /// westwide.kcp through unit 81, opened, added and closed in that order.
        /// </summary>
        internal void WritePPEIntroSection()
        {
            mWriter.WriteLine("MSTRCYCS          " + mCycles);
            mWriter.WriteLine("MSTRINT             " + mCycleLength);
            if (FVSOptions.bWestwide)
            {
                mWriter.WriteLine("OPEN              81");
                mWriter.WriteLine("westwide.kcp");
                mWriter.WriteLine("ADDFILE           81");
                mWriter.WriteLine("CLOSE             81");
            }
        }

        // FVSKeyWriter overrides and implementations
        protected override string sInputDB
        {
            get
            {
                return Utils.GetFileFromPath(AFProject.FVSInputDB);
            }
        }

        protected override string sqlStandCn
        {
            get
            {
                // Returns the same fixed quoted text for every stand, not a stand's identifier.
                return "'%stand_cn%'";
            }
        }

        protected override string sqlTreeSelectLine1
        {
            get
            {
                string treelistID = AFProject.TreeListIDField;
                // Leaves the subquery's opening parenthesis unclosed, so the text is not a
                // complete clause on its own. For example, an ID field X and table T give "WHERE X
                // IN (SELECT X FROM T".
                return "WHERE " + treelistID + " IN (SELECT " + treelistID + " FROM " + AFProject.StandTable;
            }
        }

        /// <summary>
        /// The separator and ADDSTAND come before the base class's stand lines.
        /// </summary>
        protected override void WriteStartStandSection()
        {
            mWriter.WriteLine("******************************************************************");
            mWriter.WriteLine("ADDSTAND");
            base.WriteStartStandSection();
        }

        // omit statements that apply to FVS but not FVS-PPE
        protected override void WriteCycleLines() { }
        /// <summary>
        /// These empty overrides keep the listed sections out of the output.
        /// </summary>
        protected override void WriteScreenLine() { }
        protected override void WriteCutListLines() { }
        protected override void WritePotLines() { }
        protected override void WriteScenarioIndex() { }
        protected override void WriteFFEReportLines() { }
        protected override void WriteStructureClassLine() { }

        /// <summary>
        /// Writes only the file name of the output database, with its directory dropped.
        /// </summary>
        protected override void WriteDataDestination()
        {
            mWriter.WriteLine(Utils.GetFileFromPath(FVSOptions.FVSOutputDB));
        }

        protected override void WriteOutputReportLines() { }

        /// <summary>
        /// Adds the prescription file through unit 81, in the same open, add, close order as the
        /// intro section.
        /// </summary>
        protected override void WriteStandPrescription(string kcp)
        {
            mWriter.WriteLine("OPEN              81");
            mWriter.WriteLine(kcp);
            mWriter.WriteLine("ADDFILE           81");
            mWriter.WriteLine("CLOSE             81");
        }

        /// <summary>
        /// Does not call the base method. It ends the stand with the "All" label and PROCESS.
        /// </summary>
        protected override void WriteEndStandSection()
        {
            mWriter.WriteLine("SPLABEL");
            mWriter.WriteLine("All");
            mWriter.WriteLine("PROCESS"); 
        }

        /// <summary>
        /// The target is the total weight times the Proportion option, and both Proportion and
        /// Priority are written as their option text unchanged.
        /// </summary>
        internal void WritePPEFinalSection()
        {
            mWriter.WriteLine("************************* PPE statements *************************");
            mWriter.WriteLine("NotExact");
            mWriter.WriteLine("MSPolicy                     1                   0");
            mWriter.WriteLine("MSPLABEL = All");
            mWriter.WriteLine("Target = TotalWt * " + FVSOptions.Proportion);
            mWriter.WriteLine("Priority =  " + FVSOptions.Priority);
            mWriter.WriteLine("Credit = StandWt * Cut");
            mWriter.WriteLine("End");
            mWriter.WriteLine("Project");
            mWriter.WriteLine("Yields");
        }
    }
}
