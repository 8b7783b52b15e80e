/*
 * Lets the user export a chosen feature layer's attribute table to an Excel workbook, optionally
 * with the rows of a joined FVS table. SetupForm fills the layer list. Picking a layer shows the
 * join checkbox only for the stand shapefile while a join exists. Export checks the inputs, runs
 * an AttributesExcelAgent, quits it and opens the result.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ESRI.ArcGIS.Carto;

namespace ArcFuels
{
    internal partial class ExportAttributesWin : Form
    {
        private TextBox txtSSPath;
        private Label label9;
        private Button btnBrowseSpreadsheet;
        private ComboBox cboLayer;
        private Label label12;
        private Button btnClose;
        private Button btnExport;
        private CheckBox chkIncludeJoin;

        internal ExportAttributesWin()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must be called after construction, because the constructor only builds the controls and
        /// leaves the layer list empty.
        /// </summary>
        internal void SetupForm()
        {
            Utils.LoadFeatureLayerNames(cboLayer);
        }

        private void cboLayer_SelectedIndexChanged(object sender, EventArgs e)
        {
            // only offer to export join if the join is to the stand shapefile
            // and a join is active
            string path = cboLayer.Text;
            // Hiding the box also unchecks it, so btnExport_Click never takes the join path for a
            // layer where the box cannot be seen.
            if (path == AFProject.StandShapefile && JoinAgent.JoinExists())
            {
                chkIncludeJoin.Checked = true;
                chkIncludeJoin.Visible = true;
            }
            else
            {
                chkIncludeJoin.Checked = false;
                chkIncludeJoin.Visible = false;
            }
        }

        private void btnBrowseSpreadsheet_Click(object sender, EventArgs e)
        {
            Utils.BrowseForOutputFile("Output Spreadsheet", "Excel spreadsheet (*.xlsx)|*.xlsx|All files (*.*)|*.*", AFProject.OutputFolder, "xlsx", txtSSPath);
        }

        private void txtSSPath_DoubleClick(object sender, EventArgs e)
        {
            Utils.OpenIfFound(AFProject.ExcelPath, txtSSPath.Text);
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            if (bValidInputs())
            {
                // The combo holds only names, so the layer is looked up again by name when Export
                // is pressed.
                IFeatureLayer fl = (IFeatureLayer)Utils.GetLayerByName(cboLayer.Text);
                AttributesExcelAgent agt = new AttributesExcelAgent();
                if (chkIncludeJoin.Checked)
                {
                    // get joined FVS table
                    DataTable dt = GetJoinedTable();
                    // A null table means the join database connection failed, and the export stops
                    // before any copy is made or any file is opened.
                    if (dt != null)
                    {
                        agt.CopyJoinToSpreadsheet(fl, dt, txtSSPath.Text);
                    }
                    else
                    {
                        MessageBox.Show("Unable to display joined table.\nTry removing and establishing the join again.");
                        return;
                    }
                }
                else
                {
                    agt.CopyAttributesToSpreadsheet(fl, txtSSPath.Text);
                }
                // The agent quits before the workbook is reopened through the configured Excel
                // path.
                agt.Quit();
                Utils.OpenIfFound(AFProject.ExcelPath, txtSSPath.Text);
            }
        }
        
        /// <summary>
        /// Each helper's text is appended and only an empty total passes, so a single message lists
        /// every problem found.
        /// </summary>
        private bool bValidInputs()
        {
            string sErrorMsg = "";    // start from scratch
            // feature layer
            sErrorMsg += Utils.MissingDataMsg(cboLayer.Text, "Feature Layer");
            sErrorMsg += Utils.InvalidOutputFileMsg(txtSSPath.Text, "Spreadsheet");
            if (sErrorMsg == "")
            {
                return true;
            }
            else
            {
                MessageBox.Show("Unable to copy attributes to spreadsheet:\n" + sErrorMsg);
                return false;
            }

        }

        private DataTable GetJoinedTable()
        {
            DataServer ds = new DataServer();
            if (ds.MakeConnection(FVSOptions.JoinDB))
            {
                // For join year Y and scenario S the query reads SELECT * FROM table WHERE YEAR =
                // Y AND SCENARIO = S, and the scenario clause is left off when the scenario is
                // empty.
                string sSQL = "SELECT * FROM " + FVSOptions.JoinTable + " WHERE YEAR = " + FVSOptions.JoinYear;
                if (FVSOptions.JoinScenario != "")
                {
                    sSQL += " AND SCENARIO = " + FVSOptions.JoinScenario;
                }
                return ds.GetSelectedData(sSQL);
            }
            else
            {
                return null;
            }
        }


        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
