/*
 * Writes FVS keyword files as plain text. CreateKeyFile or AppendKeyFile opens mWriter on a .key
 * file in the project output folder, WriteStandSections writes one block per stand, and
 * StopCloseKeyfile or CloseKeyfile closes the file. InitializeVariables copies the settings from
 * the static AFProject and FVSOptions into fields, and it must run before any writing. Each stand
 * block is a fixed sequence of sections, and most lines come from protected virtual methods so a
 * subclass can change one part of the output. SubstituteKeyWriter overrides only the analysis line
 * of the compute section.
 */
using System;
using System.IO;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using ESRI.ArcGIS.Geoprocessor;

namespace ArcFuels
{
    // ----------------------------------
    // AF Key Writer Class
    // ----------------------------------
    internal class FVSKeyWriter
    {
        // Class Variables
        protected StreamWriter mWriter;

        /// <summary>
        /// InitializePrescriptions sets these flags when the matching list has entries.
        /// WritePrescriptionSection tests the flags rather than the lists, which stay null until
        /// they are assigned.
        /// </summary>
        protected bool mbKCP = false;
        protected bool mbFieldRx = false;

        /// <summary>
        /// These fields point to the lists that AFProject and FVSOptions hold, not to copies, so
        /// later changes to those lists show up in the stand blocks written afterwards.
        /// </summary>
        protected List<string> mKCPs;
        protected List<string> mRxFields;
        
        // Output parameters
        protected bool mbTreeLists = false;
        protected bool mbCutLists = false;
        protected bool mbOverrideFMpre = false;
        protected bool mbOverrideFMcut = false;
        protected bool mbOverrideFMfire = false;
        protected bool mbSuppressFFE = false;
        protected bool mbCarbonReports = false;

        // Compute variables
        protected string mCycles;
        protected string mCycleLength;
        protected string mTreeListYear;
        protected string mScenario;
        protected string mScenarioIndex;

        /// <summary>
        /// Must run before any section is written: the Write methods take their options only from
        /// these fields, and mbKCP/mbFieldRx guard lists that stay null until this call sets them.
        /// Calling it again picks up changed options.
        /// </summary>
        internal virtual void InitializeVariables()
        {
            InitializeIDs();
            InitializeFVSOptions();
            InitializePrescriptions();
            InitializeOutputs();
        }

        protected virtual void InitializeIDs()
        {
            mScenario = AFProject.Scenario;
            mScenarioIndex = FVSOptions.ScenarioIndex;
        }
        protected virtual void InitializeFVSOptions()
        {
            mCycles = FVSOptions.Cycles;
            mCycleLength = FVSOptions.CycleLength;
            mbTreeLists = FVSOptions.bTreeLists;
            mTreeListYear = FVSOptions.TreeListYear;
            mbCutLists = FVSOptions.bCutLists;
            mbOverrideFMpre = FVSOptions.bOverrideFMpre;
            mbOverrideFMcut = FVSOptions.bOverrideFMcut;
            mbOverrideFMfire = FVSOptions.bOverrideFMfire;
        }
        protected virtual void InitializePrescriptions()
        {
            if (AFProject.KcpList.Count > 0)
            {
                mbKCP = true;
                mKCPs = AFProject.KcpList;                                      // From options
            }
            else mbKCP = false;

            if (FVSOptions.RxFieldList.Count > 0)
            {
                mbFieldRx = true;
                mRxFields = FVSOptions.RxFieldList;
            }
            else mbFieldRx = false;
        }
        protected virtual void InitializeOutputs()
        {
            mbCarbonReports = FVSOptions.bCarbonReports;
            mbSuppressFFE = FVSOptions.bSuppressFFE;
        }

        // --------------------------
        // Keyfile output functions
        // --------------------------
        internal void CreateKeyFile(string sName)
        {
            // The path is built by plain concatenation, so OutputFolder must end with a directory
            // separator: folder "out\" and name "A" give "out\A.key". FileMode.Create replaces any
            // existing file.
            string sPath = AFProject.OutputFolder + sName + ".key";
            FileStream aFile = new FileStream(sPath, FileMode.Create, FileAccess.Write);
            mWriter = new StreamWriter(aFile);
        }
        /// <summary>
        /// Opens the same path as CreateKeyFile but keeps the existing content and creates the file
        /// if it is absent, so new stand blocks follow what an earlier writer left after
        /// CloseKeyfile.
        /// </summary>
        internal void AppendKeyFile(string sName)
        {
            string sPath = AFProject.OutputFolder + sName + ".key";
            FileStream aFile = new FileStream(sPath, FileMode.Append, FileAccess.Write);
            mWriter = new StreamWriter(aFile);
            mWriter.BaseStream.Seek(0, SeekOrigin.End);
        }

        /// <summary>
        /// SelectStand changes the current stand in the shared StandsServer. Every per-stand value
        /// read in WriteOneStandSection (stand ID, fuel model overrides, prescription fields) comes
        /// from that stand, so the selection has to come first. Indices run from 0 to nStands-1,
        /// and with nStands 0 nothing is written.
        /// </summary>
        internal void WriteStandSections()
        {
            for (int i = 0; i <= FVSOptions.nStands - 1; i++)
            {
                FVSOptions.StandsServer.SelectStand(i);
                WriteOneStandSection();
            }
        }

        /// <summary>
        /// The call order is the order of the blocks in the keyword file. PROCESS, written by
        /// WriteEndStandSection, closes the stand, so nothing for this stand may be written after
        /// it.
        /// </summary>
        internal void WriteOneStandSection()
        {
            WriteStartStandSection();
            WriteInputSection();
            WriteComputeSection();
            WriteFFESection();
            WriteOutputSection();
            WritePrescriptionSection();
            WriteEndStandSection();
        }

        /// <summary>
        /// The stand ID is written under both STDIDENT and STANDCN. The cycle, SVS, SCREEN and list
        /// lines follow, all before the database input section.
        /// </summary>
        protected virtual void WriteStartStandSection()
        {
            string sStandID = GetStandID();

            mWriter.WriteLine("STDIDENT");
            mWriter.WriteLine(sStandID);
            mWriter.WriteLine("STANDCN");
            mWriter.WriteLine(sStandID);
            mWriter.WriteLine("MGMTID");
            mWriter.WriteLine(mScenario);

            WriteCycleLines();
            WriteSVSOption();
            WriteScreenLine();
            WriteCutListLines();
        }

        protected virtual string GetStandID()
        {
            return FVSOptions.StandsServer.SelectedStandID;
        }

        protected virtual void WriteCycleLines()
        {
            // Each value is appended after a fixed run of spaces that sets the column where the
            // value starts, so changing the spacing moves the value.
            mWriter.WriteLine("NUMCYCLE       " + mCycles);
            mWriter.WriteLine("TIMEINT         0        " + mCycleLength);
        }

        /// <summary>
        /// Writes nothing here; a subclass can override it to add lines at this point in the stand
        /// header.
        /// </summary>
        protected virtual void WriteSVSOption()
        {
        }

        protected virtual void WriteScreenLine()
        {
            mWriter.WriteLine("SCREEN");
        }

        protected virtual void WriteCutListLines()
        {
            if (mbTreeLists)
            {
                mWriter.WriteLine("TREELIST     " + mTreeListYear);
            }
            if (mbCutLists)
            {
                mWriter.WriteLine("CUTLIST       0");
            }
        }


        protected void WriteInputSection()
        {
            WriteStandSql();
            WriteTreeSql();
        }

        /// <summary>
        /// Opens the DATABASE block that WriteTreeSql later closes with END, so the two methods
        /// must run together and in this order. The stand is matched with the literal quoted token
        /// from sqlStandCn, not with the selected stand ID.
        /// </summary>
        protected void WriteStandSql()
        {
            mWriter.WriteLine("DATABASE");
            mWriter.WriteLine("DSNIN");
            mWriter.WriteLine(sInputDB);

            mWriter.WriteLine("StandSQL");
            mWriter.WriteLine("SELECT * FROM " + AFProject.StandTable);
            mWriter.WriteLine("WHERE " + AFProject.StandIDField + " = " + sqlStandCn);

            mWriter.WriteLine("EndSQL");
        }

        /// <summary>
        /// The tree query filters through a subquery on the stand table. With tree list field TL,
        /// stand table S and stand ID field ID, the lines read "WHERE TL = (SELECT TL FROM S" and
        /// "WHERE ID = '%stand_cn%')". The closing parenthesis here matches the one opened in
        /// sqlTreeSelectLine1.
        /// </summary>
        protected void WriteTreeSql()
        {
            mWriter.WriteLine("DSNIN");
            mWriter.WriteLine(sInputDB);

            mWriter.WriteLine("TreeSQL");
            mWriter.WriteLine("SELECT * FROM " + AFProject.TreeTable);
            mWriter.WriteLine(sqlTreeSelectLine1);
            mWriter.WriteLine("WHERE " + AFProject.StandIDField + " = " + sqlStandCn + ")");

            mWriter.WriteLine("EndSQL");
            mWriter.WriteLine("END");
        }

        // Provides inputdb path as standalone content
        protected virtual string sInputDB
        {
            get
            {
                return AFProject.FVSInputDB;
            }
        }

        /// <summary>
        /// The value is in quotes, so the stand ID field is compared as text in both queries.
        /// </summary>
        protected virtual string sqlStandCn
        {
            get
            {
                return "'%stand_cn%'";
            }
        }

        /// <summary>
        /// An override must keep the open parenthesis, because WriteTreeSql always appends the
        /// matching closing one.
        /// </summary>
        protected virtual string sqlTreeSelectLine1
        {
            get
            {
                // First tree select line - use the tree list ID field
                string sTreeFld = AFProject.TreeListIDField;

                return "WHERE " + sTreeFld + " = (SELECT " + sTreeFld + " FROM " + AFProject.StandTable;
            }
        }

        /// <summary>
        /// The block starts with COMPUTE 0 and ends with END. The lines from the pot, scenario and
        /// analysis hooks all fall inside it, so anything an override writes becomes part of this
        /// COMPUTE block.
        /// </summary>
        protected void WriteComputeSection()
        {
            mWriter.WriteLine("COMPUTE            0");

            WritePotLines();                                // Write lines giving crown fire potential variables to be included in stand summary reports

            WriteScenarioIndex();                           // Write scenario index variable if applicable

            mWriter.WriteLine("CC = acancov");
            mWriter.WriteLine("FML = fuelmods(1,1)");
            mWriter.WriteLine("CHT = ATOPHT");
            mWriter.WriteLine("CBH = crbaseht");
            mWriter.WriteLine("CBD = crbulkdn");
            mWriter.WriteLine("YR = year");

            WriteTreatmentAnalysisVariable();                     // Write analysis value for substitute key

            mWriter.WriteLine("END");
        }

        protected virtual void WritePotLines()
        {
            mWriter.WriteLine("SEV_FL = POTFLEN(1)");                
            mWriter.WriteLine("MOD_FL = POTFLEN(2)");          
        }

        protected virtual void WriteScenarioIndex()
        {
            mWriter.WriteLine("scenario = " + mScenarioIndex);            
        }

        /// <summary>
        /// Empty here. SubstituteKeyWriter overrides it to add its analysis variable before the
        /// block's END.
        /// </summary>
        protected virtual void WriteTreatmentAnalysisVariable()
        {

        }

        /// <summary>
        /// The FMIN block holds the FFE reports, the carbon reports and FIRECALC. The fuel model
        /// overrides are written after its END as separate blocks. With mbSuppressFFE set and
        /// carbon reports off, an FMIN/END pair with nothing between is still written.
        /// </summary>
        protected void WriteFFESection()
        {
            mWriter.WriteLine("FMIN");

            if (!mbSuppressFFE)
            {
                WriteFFEReportLines();
            }

            if (mbCarbonReports)
            {
                mWriter.WriteLine("CARBREPT");
                mWriter.WriteLine("CARBCUT");
            }

            if (!mbSuppressFFE)
            {
                // The number 1 is joined into the fixed-width text as a literal, followed by the
                // project's fuel model set.
                mWriter.WriteLine("FIRECALC           0         " + 1 + "         " + AFProject.FVSFuelModelSet);
            }

            mWriter.WriteLine("END");          // End of FMIN structure

            if (mbOverrideFMpre)
            {
                OverrideFuelModelPre();
            }

            if (mbOverrideFMcut)
            {
                OverrideFuelModelPostCut();
            }

            if (mbOverrideFMfire)
            {
                OverrideFuelModelPostFire();
            }
        }

        protected virtual void WriteFFEReportLines()
        {
            mWriter.WriteLine("FUELOUT");
            mWriter.WriteLine("POTFIRE");
            mWriter.WriteLine("BURNREPT");
            mWriter.WriteLine("FUELREPT");
            mWriter.WriteLine("MORTREPT");
        }

        /// <summary>
        /// Each override reads a named field of the currently selected stand. A null or empty value
        /// writes nothing, so the option flag only takes effect for stands that have a value in
        /// that field.
        /// </summary>
        protected virtual void OverrideFuelModelPre()
        {
            string sFM = FVSOptions.StandsServer.GetFieldValue("PreTreatFM");               // This is Key FM, not the raster value
            if (!String.IsNullOrEmpty(sFM))
            {
                WritePreTreatFMOverride(sFM);
            }
        }

        protected virtual void OverrideFuelModelPostCut()
        {
            string sFM = FVSOptions.StandsServer.GetFieldValue("PostCutFM");               // This is Key FM, not the raster value
            if (!String.IsNullOrEmpty(sFM))
            {
                WritePostCutFMOverride(sFM);
            }
        }

        protected virtual void OverrideFuelModelPostFire()
        {
            string sFM = FVSOptions.StandsServer.GetFieldValue("PostFireFM");               // This is Key FM, not the raster value
            if (!String.IsNullOrEmpty(sFM))
            {
                WritePostFireFMOverride(sFM);
            }
        }

        protected void WritePreTreatFMOverride(string fm)
        {
            mWriter.WriteLine("FMIN");
            mWriter.WriteLine("FUELMODL      1          " + fm);
            mWriter.WriteLine(" ");
            mWriter.WriteLine("END");
        }

        /// <summary>
        /// The override is wrapped in IF/THEN/ENDIF with the condition RTPA gt 0, so this fuel
        /// model is set only when that holds. The post-fire version uses FIRE gt 0 in the same way.
        /// </summary>
        protected void WritePostCutFMOverride(string fm)
        {
            mWriter.WriteLine("IF           0");
            mWriter.WriteLine("RTPA gt 0");
            mWriter.WriteLine("THEN");
            mWriter.WriteLine("FMIN");
            mWriter.WriteLine("FUELMODL     0           " + fm);

            mWriter.WriteLine(" ");
            mWriter.WriteLine("END");
            mWriter.WriteLine("ENDIF");
        }

        protected void WritePostFireFMOverride(string fm)
        {
            mWriter.WriteLine("IF           0");
            mWriter.WriteLine("FIRE gt 0");
            mWriter.WriteLine("THEN");
            mWriter.WriteLine("FMIN");
            mWriter.WriteLine("FUELMODL     0           " + fm);
            mWriter.WriteLine(" ");            
            mWriter.WriteLine("END");
            mWriter.WriteLine("ENDIF");
        }

        /// <summary>
        /// The STRCLASS line comes before the DATABASE block. The destination follows DSNOUT, then
        /// come the report keywords, and END closes the block.
        /// </summary>
        protected void WriteOutputSection()
        {
            WriteStructureClassLine();

            mWriter.WriteLine("DATABASE");
            mWriter.WriteLine("DSNOUT");

            WriteDataDestination();

            WriteOutputReportLines();
            WriteCutListOutputLines();

            if (mbCarbonReports)
            {
                mWriter.WriteLine("CARBRPTS");
            }

            mWriter.WriteLine("END");
        }

        protected virtual void WriteStructureClassLine()
        {
            mWriter.WriteLine("STRCLASS           1     30.00        5.       16.     20.00       50.     35.00");
        }

        protected virtual void WriteDataDestination()
        {
            mWriter.WriteLine(FVSOptions.FVSOutputDB);
        }

        protected virtual void WriteOutputReportLines()
        {
            mWriter.WriteLine("SUMMARY");
            mWriter.WriteLine("COMPUTE");
            if (!mbSuppressFFE)
            {
                mWriter.WriteLine("FUELSOUT");
                mWriter.WriteLine("POTFIRE");
                mWriter.WriteLine("BURNREPT");
                mWriter.WriteLine("FUELREPT");
                mWriter.WriteLine("MORTREPT");
                mWriter.WriteLine("STRCLASS");
            }
        }

        /// <summary>
        /// These lines pair with the TREELIST and CUTLIST lines that WriteCutListLines writes under
        /// the same flags.
        /// </summary>
        protected virtual void WriteCutListOutputLines()
        {
            if (mbTreeLists)
            {
                mWriter.WriteLine("TREELIST");
            }
            if (mbCutLists)
            {
                mWriter.WriteLine("CUTLIST");
            }
        }

        /// <summary>
        /// When both sources are enabled, both are written, the file list first. A prescription
        /// named in both sources is added twice.
        /// </summary>
        protected void WritePrescriptionSection()
        {
            if (mbKCP)
            {
                GetKCPFiles();
            }

            if (mbFieldRx)
            {
                GetKCPFromFields();
            }
        }

        /// <summary>
        /// Empty entries are skipped. The same file list is added to every stand.
        /// </summary>
        protected void GetKCPFiles()
        {
            foreach (string KCP in mKCPs)
            {
                if (!String.IsNullOrEmpty(KCP))
                {
                    WriteStandPrescription(KCP);
                }
            }
        }

        /// <summary>
        /// Each field in the list is read in order for the current stand, and its value is used as
        /// a prescription file name.
        /// </summary>
        protected virtual void GetKCPFromFields()
        {
            foreach (string field in mRxFields)
            {
                string sKCP = FVSOptions.StandsServer.GetFieldValue(field);

                // Include stand prescription if a value exists
                if (!String.IsNullOrEmpty(sKCP))
                {
                    WriteStandPrescription(sKCP);
                }
            }
        }

        /// <summary>
        /// Each prescription is read in by opening it on unit 81, adding its contents and closing
        /// the unit, which frees unit 81 for the next file. The path is KcpFolder joined to the
        /// name, so the folder needs a trailing separator.
        /// </summary>
        protected virtual void WriteStandPrescription(string kcp)
        {
            mWriter.WriteLine("OPEN              81");
            mWriter.WriteLine(AFProject.KcpFolder + kcp);
            mWriter.WriteLine("ADDFILE           81");
            mWriter.WriteLine("CLOSE             81");
        }

        protected virtual void WriteEndStandSection()
        {
            mWriter.WriteLine("PROCESS");
        }

        /// <summary>
        /// STOP ends the keyword file. After either close method mWriter is null, so more writing
        /// needs CreateKeyFile or AppendKeyFile first.
        /// </summary>
        internal void StopCloseKeyfile()
        {
            mWriter.WriteLine("STOP");
            mWriter.Close();
            mWriter = null;
        }
        /// <summary>
        /// Closes without writing STOP, so AppendKeyFile can add more stand blocks later.
        /// </summary>
        internal void CloseKeyfile()
        {
            mWriter.Close();
            mWriter = null;
        }
    }

    /// <summary>
    /// Writes the same keyword file as its base class, plus one compute line that assigns
    /// FVSOptions.AnalysisValue to the variable written as &lt;_&gt;.
    /// </summary>
    internal class SubstituteKeyWriter : FVSKeyWriter
    {
        protected override void WriteTreatmentAnalysisVariable()
        {
            mWriter.WriteLine("<_> = " + FVSOptions.AnalysisValue);
        }
    }
}
