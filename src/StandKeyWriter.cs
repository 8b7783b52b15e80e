/*
 * Writes FVS keywords for a single stand, taking values from that stand's row in the FVS input
 * database. The stand ID is captured from CurrentCell once. Prescriptions and the three fuel-model
 * overrides are read field by field through ReadStandData and are written only when non-empty.
 * Output goes to an .xls or .mdb named after the stand in AFProject.OutputFolder, and no scenario
 * index is written.
 */
using System.Data;
using System.Windows.Forms;

namespace ArcFuels 
{
    class StandKeyWriter : FVSKeyWriter
    {
        private string mStandID;

        protected override void InitializeIDs()
        {
            mStandID = CurrentCell.StandID;
            mScenario = "  ";
        } 
        protected override void InitializeOutputs()
        {
            mbCarbonReports = true;
            mbSuppressFFE = false;
        }
        protected override string GetStandID()
        {
            return mStandID;
        }
        protected override void WriteSVSOption()
        { 
            if (FVSOptions.bFVStoSVS)
            {
                // FVS keywords use fixed columns, so the spacing in this line matters.
                mWriter.WriteLine("SVS                0         1         0         0");
            }
        }
        protected override void GetKCPFromFields()
        {
            // Each field is queried separately. Every non-empty value is written, so several
            // fields can produce several prescriptions.
            foreach (string field in mRxFields)
            {
                string sKCP = ReadStandData(field);
                if (!string.IsNullOrEmpty(sKCP))
                {
                    WriteStandPrescription(sKCP);  //will check for logging costs
                }
            }
        }
        protected override void WriteScenarioIndex()
        { 
            return;  //no scenarios for standard FVS
        }
        protected override void OverrideFuelModelPre()
        {
            // An empty or missing value means the base override is not written. The two methods
            // below follow the same pattern.
            string fm = ReadStandData(AFProject.PreTreatFMField);
            if (!string.IsNullOrEmpty(fm))
            {
                WritePreTreatFMOverride(fm);
            }
        }
        protected override void OverrideFuelModelPostCut()
        {
            string fm = ReadStandData(AFProject.PostCutFMField);
            if (!string.IsNullOrEmpty(fm))
            {
                WritePostCutFMOverride(fm);
            }
        }
        protected override void OverrideFuelModelPostFire()
        {
            string fm = ReadStandData(AFProject.PostFireFMField);
            if (!string.IsNullOrEmpty(fm))
            {
                WritePostFireFMOverride(fm);
            }
        }
        protected override void WriteDataDestination()
        {
            if (FVSOptions.bFVStoExcel)
            {
                // The folder and ID are concatenated directly, so OutputFolder must end with a
                // separator; for example, "out\" and "S12" give "out\S12.xls". This branch uses
                // CurrentCell.StandID, while the .mdb branch uses the ID captured in
                // InitializeIDs.
                string pathname = AFProject.OutputFolder + CurrentCell.StandID + ".xls";
                mWriter.WriteLine(pathname);
            }
            else
            {
                mWriter.WriteLine(AFProject.OutputFolder + mStandID + ".mdb");
            }
        }
        protected string ReadStandData(string sField)  //strip and trim string only if it is an arbitrary field
        {
            // A new connection is made on each call. The method returns "" when the connection
            // fails or no row matches, and otherwise the first row's value.
            DataServer ds = new DataServer();
            if (ds.MakeConnection(AFProject.FVSInputDB))
            {
                string sql = "SELECT " + sField + " FROM " + AFProject.StandTable +
                             " WHERE " + AFProject.StandIDField + " = '" + EscapeQuotes(CurrentCell.StandID) + "'";
                DataTable values = ds.GetSelectedData(sql);
                if (values.Rows.Count > 0)
                {
                    return Utils.DBReadString(values.Rows[0], sField);
                }
                else
                {
                    return "";
                }
            }
            else
            {
                return "";
            }
        }
        private static string EscapeQuotes(string value)
        {
            // Doubling single quotes keeps an ID such as O'Brien inside the SQL literal. A null ID
            // stays null.
            return value == null ? null : value.Replace("'", "''");
        }
 
    }
}
