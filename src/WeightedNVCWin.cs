/*
 * Collects an FLP feature layer, a list of HVRAs and raster output settings, hands the layer name
 * and HVRAs to a WNVCAgent, asks it for a weighted NVC grid and writes that grid as one raster.
 * SetupForm must run after construction and before the form is used, because it creates the agent
 * that the combo handler, Add HVRA and Calculate all rely on. The two radio buttons switch between
 * writing straight into a target folder and writing into a work folder's r\ subfolder, then moving
 * the raster into a file geodatabase. The geodatabase path clears its temporary folders and closes
 * the form afterwards; the folder path adds the raster to the map and leaves the form open.
 */
using System;
using Microsoft.VisualBasic;
using System.Collections.Generic;
using System.Windows.Forms;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Framework;
using ESRI.ArcGIS.DataSourcesRaster;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.GeoAnalyst;

namespace ArcFuels
{
    internal partial class WeightedNVCWin : Form
    {
        /// <summary>
        /// Null until SetupForm runs; it holds the FLP layer name and the HVRA list, which HVRAWin
        /// edits through the same instance.
        /// </summary>
        private WNVCAgent mWNVCAgent = null;
        /// <summary>
        /// Keyed by the display text shown in cboSpatialRef, so the writers look the reference up
        /// by the combo's current text.
        /// </summary>
        private Dictionary<string, ISpatialReference> mSpatialRefs = null;
        /// <summary>
        /// Set only in EnsureValidTargets, so it has a value only on the geodatabase path.
        /// </summary>
        private string mRasterFolder;

        public WeightedNVCWin()
        {
            InitializeComponent();
        }

        #region Initializations

        internal void SetupForm()
        {
            mWNVCAgent = new WNVCAgent(mProgressMeter);
            // Fill combo with feature layer names
            Utils.LoadFeatureLayerNames(cboFLP);
            if (RiskOptions.ShapeTable != null)
            {
                // Setting SelectedItem raises SelectedIndexChanged when the name is among the
                // loaded items, which passes the name to the agent and enables Add HVRA.
                cboFLP.SelectedItem = RiskOptions.FLPLayerName;
            }

            UIMode.StartDisplayMode();
            // Fill combo with spatial references
            mSpatialRefs = new Dictionary<string, ISpatialReference>();
            Utils.LoadSpatialReferences(cboSpatialRef, mSpatialRefs);

            // Rasters
            if (optGdb.Checked)
                txtTargetFolder.Text = AFProject.OutputFolder + "results.gdb";
            else
                txtTargetFolder.Text = AFProject.OutputFolder;

            // The work folder defaults to the output folder whichever format is selected.
            txtWorkFolder.Text = AFProject.OutputFolder;

            UIMode.EndDisplayMode();
        }
        private void cboFLP_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An index of -1 means nothing is selected, so Add HVRA stays disabled and HVRAWin
            // never opens without a layer name on the agent.
            if (cboFLP.SelectedIndex == -1)
            {
                btnAddHVRA.Enabled = false;
            }
            else
            {
                // SetupForm creates mWNVCAgent before its preselection, which fires this.
                mWNVCAgent.FLPLayerName = cboFLP.Text;
                btnAddHVRA.Enabled = true;
            }
        }
        private void btnAddHVRA_Click(object sender, EventArgs e)
        {
            HVRAWin form = new HVRAWin();
            form.SetupForm(mWNVCAgent);
            form.ShowDialog();
            // The list is rebuilt from the agent after the modal dialog closes, so any additions
            // or removals made there show up; each entry displays through HVRAData's string form.
            lstHVRANames.Items.Clear();
            foreach (HVRAData aHVRA in mWNVCAgent.HVRAs)
            {
                lstHVRANames.Items.Add(aHVRA);
            }
        }
        private void optSeparate_CheckedChanged(object sender, EventArgs e)
        {
            // A switch raises CheckedChanged on both radio buttons, and each handler acts only
            // when its own button is checked; the target text is reset to the default, which
            // replaces any browsed path.
            if (optItems.Checked)
            {
                lblTarget.Text = "Target folder";
                txtTargetFolder.Text = AFProject.OutputFolder;
                pnlWork.Visible = false;
                chkAddToMap.Visible = true;
            }
        }
        private void optGdb_CheckedChanged(object sender, EventArgs e)
        {
            if (optGdb.Checked)
            {
                lblTarget.Text = "Geodatabase";
                // Plain concatenation, so an OutputFolder of C:\Out\ gives C:\Out\results.gdb.
                txtTargetFolder.Text = AFProject.OutputFolder + "results.gdb";
                pnlWork.Visible = true;
                chkAddToMap.Visible = false;
            }
        }
        private void btnBrowseTargetFolder_Click(object sender, EventArgs e)
        {
            if (optItems.Checked)
            {
                Utils.BrowseForFolder("Select Target Folder", AFProject.ArcFuelsFolder, txtTargetFolder);
                // In folder mode the work folder follows the chosen target.
                txtWorkFolder.Text = txtTargetFolder.Text;
            }
            else
                Utils.BrowseForFolder("Select Target Geodatabase", AFProject.ArcFuelsFolder, txtTargetFolder);
        }
        private void btnBrowseWorkFolder_Click(object sender, EventArgs e)
        {
            Utils.BrowseForFolder("Select Work Folder", AFProject.ArcFuelsFolder, txtWorkFolder);
        }
        #endregion

        #region Processing
        private void btnCalculate_Click(object sender, EventArgs e)
        {
            if (optGdb.Checked)
            {
                // The paths are normalised and the geodatabase created before the conflict check;
                // a non-empty message stops the run before any calculation.
                EnsureValidTargets();
                string sMsg = Utils.GeodatabaseConflictMsg(txtTargetFolder.Text);
                if (sMsg != "")
                {
                    MessageBox.Show("Unable to calculate weighted NVC:\n" + sMsg);
                    return;
                }
            }
            else
            {
                if (!(txtTargetFolder.Text.EndsWith(@"\")))
                {
                    // WriteToSeparateItems joins folder and raster name by concatenation, so the
                    // trailing backslash is required.
                    txtTargetFolder.Text = txtTargetFolder.Text + @"\";
                }
            }

            //get the rasters and let the user know what is happening.
            mWNVCAgent.SetupRasters();
            
            //do the calculation.
            WNVCData data = mWNVCAgent.CalculateWeightedNVC();

            
            //write out the data to separate items or geodatabase
            if (data != null)
            {
                // Reached only with a non-null result; a null result from the agent writes nothing
                // and leaves the form open.
                if (optGdb.Checked)
                {
                    WriteToGeodatabase(data);
                }
                else
                {
                    WriteToSeparateItems(data);
                }
            }
        }
        private void EnsureValidTargets()
        {
            if (txtTargetFolder.Text.EndsWith(".gdb\\"))
            {
                // Turns C:\Out\results.gdb\ into C:\Out\results.gdb so that the conflict check and
                // the folder and name split see the geodatabase itself.
                txtTargetFolder.Text = txtTargetFolder.Text.Substring(0, txtTargetFolder.Text.Length - 1);
            }

            if (!(txtWorkFolder.Text.EndsWith(@"\")))
            {
                txtWorkFolder.Text = txtWorkFolder.Text + @"\";
            }

            // Raster folder
            mRasterFolder = txtWorkFolder.Text + "r\\";
            // For example, a work folder of C:\Work\ gives C:\Work\r\, which ClearFolders deletes
            // afterwards.
            Utils.EnsureFolderExists(mRasterFolder);

            // The geodatabase is only created when the conflict check returns an empty message;
            // otherwise nothing is created and btnCalculate_Click stops with that message.
            if (Utils.GeodatabaseConflictMsg(txtTargetFolder.Text) == "")
            {
                EnsureGeodatabaseExists(txtTargetFolder.Text);
            }
        }
        private void EnsureGeodatabaseExists(string gdbPath)
        {
            // The existence check and the split read txtTargetFolder.Text; the only caller passes
            // that same text. A file geodatabase is a folder on disk, so an existing one is
            // detected here and left alone.
            if (!System.IO.Directory.Exists(txtTargetFolder.Text))
            {
                string gdbFolder = Utils.GetFolderFromPath(txtTargetFolder.Text);
                string gdbName = Utils.GetFileFromPath(txtTargetFolder.Text);

                IWorkspaceFactory workspaceFactory = (IWorkspaceFactory)Interaction.CreateObject("esriDataSourcesGDB.FileGDBWorkspaceFactory");
                workspaceFactory.Create(gdbFolder, gdbName, null, 0);
            }
        }
        private void WriteToGeodatabase(WNVCData wnvc)
        {
            mProgressMeter.Message = "Saving WNVC";

            // Get spatial reference
            ISpatialReference sr = null;
            if (cboSpatialRef.Text != "")
            {
                // An empty combo text leaves sr null, and the dataset is created without a spatial
                // reference.
                sr = mSpatialRefs[cboSpatialRef.Text];
            }

            double cellSize = Double.Parse(txtCellSize.Text);

            RasterWriter writer = new RasterWriter();
            // The raster is written to the temporary r\ folder first and only moved into the
            // geodatabase after it has been populated.
            bool rasterOK = writer.CreateRasterDataset(mRasterFolder, txtWNVCname.Text, wnvc.NoDataValue, sr, false);
            if (rasterOK)
            {
                mProgressMeter.PerformStep();
                rasterOK = writer.PopulateAllRows(wnvc, false);
                // The writer is closed before the move, and the progress meter advances once after
                // creation and once after population.
                writer.Close();
            }
            if (rasterOK)
            {
                mProgressMeter.PerformStep();
                //move raster to geodatabase
                GeoAgent.MoveRasterToGDB(txtWNVCname.Text, mRasterFolder, txtTargetFolder.Text);
            }
            // Cleanup, closing the form and closing the meter run whether or not writing
            // succeeded.
            ClearFolders();
            Utils.ClearTempFolder();
            Close();
            mProgressMeter.Close();
        }
        private void ClearFolders()
        {
            // Each deletion has its own try block, so a failure in one does not stop the rest. The
            // order is the raster dataset itself, a leftover folder named after it, the info
            // folder, and finally the r\ folder.
            try
            {
                // Lets pending window messages run before the dataset is opened for deletion.
                Application.DoEvents();
                IDataset dataset = (IDataset)Utils.OpenRasterDataset(mRasterFolder, txtWNVCname.Text);
                if (dataset != null)
                {
                    dataset.Delete();
                }
            }
            catch
            {
                // Ignored exception
            }
            try
            {
                if (System.IO.Directory.Exists(mRasterFolder + txtWNVCname.Text))
                {
                    System.IO.Directory.Delete(mRasterFolder + txtWNVCname.Text, true);
                }
            }
            catch
            {
                // Ignored exception
            }
            try
            {
                System.IO.Directory.Delete(mRasterFolder + "info", true);
            }
            catch
            {
                // Ignored exception
            }
            try
            {
                System.IO.Directory.Delete(mRasterFolder, true);
            }
            catch
            {
                // Ignored exception
            }
        }
        private void WriteToSeparateItems(WNVCData wnvc)
        {
            // Unlike the geodatabase path, nothing is cleaned up and the form stays open
            // afterwards.
            mProgressMeter.Message = "Saving WNVC";
            
            Utils.EnsureFolderExists(txtTargetFolder.Text);

            // Get spatial reference
            ISpatialReference sr = null;
            if (cboSpatialRef.Text != "")
            {
                sr = mSpatialRefs[cboSpatialRef.Text];
            }

            double cellSize = Double.Parse(txtCellSize.Text);

            RasterWriter writer = new RasterWriter();
            bool rasterOK = writer.CreateRasterDataset(txtTargetFolder.Text, txtWNVCname.Text, wnvc.NoDataValue, sr, false);
            if (rasterOK)
            {
                mProgressMeter.PerformStep();
                rasterOK = writer.PopulateAllRows(wnvc, false);
                writer.Close();
            }
            if (rasterOK)
            {
                mProgressMeter.PerformStep();
                
                string rasterPath = txtTargetFolder.Text + txtWNVCname.Text;
                // The raster is added as a layer named Weighted NVC Results.
                Utils.CreateLayerFromRaster(rasterPath, "Weighted NVC Results");
            }
        }
        #endregion

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
