/*
 * Imports path and field settings from a legacy projects database into AFProject. Typing or
 * browsing a database path refills the project table list, and choosing a table enables Import.
 * Import reads every parameter/path pair from that table, assigns the known ones to AFProject
 * properties and closes the form.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ESRI.ArcGIS.Carto;

namespace ArcFuels
{
    internal partial class ImportSettingsWin : Form
    {
        private Label label9;
        private TextBox txtProjectsDB;
        private Button btnBrowseProjectsDB;
        private ComboBox cboProjectTable;
        private Label label12;
        private Button btnImport;

        internal ImportSettingsWin()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fires on every change to the text, including each keystroke and the browse result, so
        /// the table list is rebuilt for every partial path.
        /// </summary>
        private void txtProjectsDB_TextChanged(object sender, EventArgs e)
        {
            DataServer ds = new DataServer();
            ds.LoadTables(txtProjectsDB.Text, cboProjectTable);
        }

        private void btnBrowseProjectsDB_Click(object sender, EventArgs e)
        {
            // The browse dialog starts in the fixed C:\ArcFuels folder and is given txtProjectsDB
            // as its target, so a chosen file also triggers the table reload.
            Utils.BrowseForFile("ARCFUELS_Projects", "Projects DB (*.mdb)|*.mdb", "C:\\ArcFuels", txtProjectsDB);
        }

        private void cboProjectTable_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when no table is chosen, and that disables Import.
            if (cboProjectTable.SelectedIndex > -1)
            {
                btnImport.Enabled = true;
            }
            else
            {
                btnImport.Enabled = false;
            }
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            // The form closes after the import whether or not the connection succeeded.
            ImportSettings();
            Close();
        }

        protected void ImportSettings()
        {
            DataServer ds = new DataServer();
            if (ds.MakeConnection(txtProjectsDB.Text, "Project Database"))
            {
                // The selected table must have columns named parameter and path. The table name
                // comes from the combo text as it stands.
                string sSQL = "SELECT parameter, path FROM " + cboProjectTable.Text;
                DataTable dt = ds.GetSelectedData(sSQL);

                // Rows are applied in table order, so if a parameter appears twice the later row's
                // path wins.
                foreach (DataRow dr in dt.Rows)
                {
                    string sSetting = dr["parameter"].ToString();
                    // Matching is exact and case-sensitive. A parameter with no case here, such as
                    // one written in capitals, is skipped without notice.
                    switch (sSetting)
                    {
                        case "fvspath":
                            // A database null in path becomes an empty string through ToString, so
                            // it clears the setting instead of keeping the old value.
                            AFProject.FVSPath = dr["path"].ToString();
                            break;
                        case "svspath":
                            AFProject.SVSPath = dr["path"].ToString();
                            break;
                        case "ppepath":
                            AFProject.PPEPath = dr["path"].ToString();
                            break;
                        case "flammappath":
                            AFProject.FlamMapPath = dr["path"].ToString();
                            break;
                        case "farsitepath":
                            AFProject.FARSITEPath = dr["path"].ToString();
                            break;
                        case "kcppath":
                            // Several keys map to properties with different names; for example,
                            // kcppath sets KcpFolder and workpath sets OutputFolder.
                            AFProject.KcpFolder = dr["path"].ToString();
                            break;
                        case "workpath":
                            AFProject.OutputFolder = dr["path"].ToString();
                            break;
                        case "datapath":
                            AFProject.DataFolder = dr["path"].ToString();
                            break;
                        case "fofemworkpath":
                            AFProject.FOFEMFolder = dr["path"].ToString();
                            break;
                        case "nexususerfilepath":
                            AFProject.NexusFolder = dr["path"].ToString();
                            break;
                        case "nexuspath":
                            AFProject.NexusPath = dr["path"].ToString();
                            break;
                        case "behaveworkpath":
                            AFProject.BehaveFolder = dr["path"].ToString();
                            break;
                        case "behavepath":
                            AFProject.BehavePath = dr["path"].ToString();
                            break;
                        case "fofempath":
                            AFProject.FOFEMPath = dr["path"].ToString();
                            break;
                        case "stand_layer":
                            // stand_layer sets the stand shapefile that ExportAttributesWin
                            // compares against when it decides whether to offer joined columns.
                            AFProject.StandShapefile = dr["path"].ToString();
                            break;
                        case "landscapeinputdb":
                            AFProject.FVSInputDB = dr["path"].ToString();
                            break;
                        case "gis_fieldname":
                            // gis_fieldname feeds StandIDAttribute, while standfieldname below
                            // feeds StandIDField; these are separate settings.
                            AFProject.StandIDAttribute = dr["path"].ToString();
                            break;
                        case "standdatatable":
                            AFProject.StandTable = dr["path"].ToString();
                            break;
                        case "standfieldname":
                            AFProject.StandIDField = dr["path"].ToString();
                            break;
                        case "treedatatable":
                            AFProject.TreeTable = dr["path"].ToString();
                            break;
                        case "treelistfieldname":
                            AFProject.TreeListIDField = dr["path"].ToString();
                            break;
                        case "lcpveg":
                            // The lcp keys set the landscape layer paths; lcpveg fills
                            // StandIDRaster and lcphttolive fills CBHLayer.
                            AFProject.StandIDRaster = dr["path"].ToString();
                            break;
                        case "lcpelev":
                            AFProject.ElevationLayer = dr["path"].ToString();
                            break;
                        case "lcpslope":
                            AFProject.SlopeLayer = dr["path"].ToString();
                            break;
                        case "lcpaspect":
                            AFProject.AspectLayer = dr["path"].ToString();
                            break;
                        case "lcpfml":
                            AFProject.FMLayer = dr["path"].ToString();
                            break;
                        case "lcpcanopy":
                            AFProject.CCLayer = dr["path"].ToString();
                            break;
                        case "lcpht":
                            AFProject.CHLayer = dr["path"].ToString();
                            break;
                        case "lcphttolive":
                            AFProject.CBHLayer = dr["path"].ToString();
                            break;
                        case "lcpcbd":
                            AFProject.CBDLayer = dr["path"].ToString();
                            break;
                    }
                }
                // The success message appears once the connection is made, however many rows
                // matched a known parameter.
                MessageBox.Show("Successfully imported settings");
            }
        }
    }
}
