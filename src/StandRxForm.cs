/*
 * Keeps the stand and prescription settings in a chain of dependent lists. The chosen shapefile
 * fills the attribute list, the FVS input database path fills the table list, the chosen table
 * fills both field lists, and the KCP folder fills the KCP file list. Handlers store the control's
 * value and reload the next list, then reselect its stored value, which can fire the next handler
 * in turn. Writes to AFProject happen only while UIMode.bUserMode is true.
 */
using System;
using System.Windows.Forms;

namespace ArcFuels
{
    internal partial class StandRxForm : UserControl
    {
        internal StandRxForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The shapefile list must be loaded before SelectedItem is set. Setting each control fires
        /// its change handler, which fills and reselects the dependent lists, and cboRxField is set
        /// last so the stored target field is picked from the list the table handler filled.
        /// </summary>
        internal void SetupForm()
        {
            UIMode.StartDisplayMode();

            Utils.LoadFeatureLayerNames(cboStandShapefile);

            cboStandShapefile.SelectedItem = AFProject.StandShapefile;
            txtFVSInputDB.Text = AFProject.FVSInputDB;
            txtKcpFolder.Text = AFProject.KcpFolder;

            cboRxField.SelectedItem = FVSOptions.AssignRxField;

            UIMode.EndDisplayMode();
        }

        #region Control code
        private void cboStandShapefile_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (UIMode.bUserMode)
            {
                AFProject.StandShapefile = cboStandShapefile.Text;
            }

            // This runs in either mode, so the attribute list is rebuilt both during setup and on
            // user selection; if no layer matches the name, the attribute list is not touched.
            ESRI.ArcGIS.Carto.IFeatureLayer pFl =
                (ESRI.ArcGIS.Carto.IFeatureLayer)Utils.GetLayerByName(cboStandShapefile.Text);

            if (pFl != null)
            {
                Utils.LoadAttributes(pFl.FeatureClass, cboStandIDAttribute);
                cboStandIDAttribute.SelectedItem = AFProject.StandIDAttribute;
            }
        }

        private void cboStandIDAttribute_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (UIMode.bUserMode)
            {
                AFProject.StandIDAttribute = cboStandIDAttribute.Text;
            }
        }

        private void txtFVSInputDB_TextChanged(object sender, EventArgs e)
        {
            if (UIMode.bUserMode)
            {
                AFProject.FVSInputDB = txtFVSInputDB.Text;
            }

            // The table list is reloaded on every text change in the path box, then the stored
            // table is reselected, which fires cboStandTable_SelectedIndexChanged when the
            // selection changes.
            DataServer pServ = new DataServer();
            pServ.LoadTables(txtFVSInputDB.Text, cboStandTable);
            cboStandTable.SelectedItem = AFProject.StandTable;
        }

        private void txtFVSInputDB_DoubleClick(object sender, EventArgs e)
        {
            Utils.OpenIfFound(AFProject.AccessPath, AFProject.FVSInputDB);
        }

        private void btnBrowseFVSInputDB_Click(object sender, EventArgs e)
        {
            Utils.BrowseForFile("FVS Input DB", "FVS Input DB (*.mdb)|*.mdb", AFProject.ArcFuelsFolder,
                txtFVSInputDB);
        }

        private void cboStandTable_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (UIMode.bUserMode)
            {
                AFProject.StandTable = cboStandTable.Text;
            }

            // Both field lists are loaded from the same selected table and database path.
            DataServer pServ = new DataServer();
            pServ.LoadFields(cboStandTable.Text, txtFVSInputDB.Text, cboStandIDField);
            cboStandIDField.SelectedItem = AFProject.StandIDField;

            pServ.LoadFields(cboStandTable.Text, txtFVSInputDB.Text, cboRxField);
            cboRxField.SelectedItem = FVSOptions.AssignRxField;
        }

        private void cboStandIDField_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (UIMode.bUserMode)
            {
                AFProject.StandIDField = cboStandIDField.Text;
            }
        }

        private void txtKcpFolder_TextChanged(object sender, EventArgs e)
        {
            if (UIMode.bUserMode)
            {
                AFProject.KcpFolder = txtKcpFolder.Text;
            }

            Utils.LoadKcpFiles(AFProject.KcpFolder, cboRxFile);
            cboRxFile.SelectedItem = FVSOptions.AssignKcpFile;
        }

        private void btnBrowseKcpFolder_Click(object sender, EventArgs e)
        {
            Utils.BrowseForFolder("KCP Folder", AFProject.ArcFuelsFolder, txtKcpFolder);
        }

        /// <summary>
        /// This handler and cboRxField_SelectedIndexChanged write to FVSOptions without checking
        /// UIMode.bUserMode, so reselection during setup also stores the value.
        /// </summary>
        private void cboRxFile_SelectedIndexChanged(object sender, EventArgs e)
        {
            FVSOptions.AssignKcpFile = cboRxFile.Text;
        }

        private void cboRxField_SelectedIndexChanged(object sender, EventArgs e)
        {
            FVSOptions.AssignRxField = cboRxField.Text;
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            DataServer pServ = new DataServer();

            try
            {
                if (pServ.MakeConnection(AFProject.FVSInputDB))
                {
                    // With no WHERE clause every row of the stand table is cleared; if
                    // MakeConnection returns false no message is shown.
                    string sSQL = "UPDATE " + QuoteName(AFProject.StandTable) + " SET " +
                        QuoteName(FVSOptions.AssignRxField) + " = NULL";
                    bool bSuccess = pServ.ExecuteSQL(sSQL);
                    if (bSuccess)
                    {
                        MessageBox.Show("Success removing data from field");
                    }
                    else
                    {
                        MessageBox.Show("Unable to clear field");
                    }
                }
            }
            catch
            {
                MessageBox.Show("Error clearing field");
            }
        }

        /// <summary>
        /// Doubles any closing bracket inside the name, e.g. Rx]A becomes [Rx]]A]; a null name
        /// becomes [].
        /// </summary>
        private static string QuoteName(string sName)
        {
            return "[" + (sName ?? "").Replace("]", "]]") + "]";
        }
        #endregion
    }
}
