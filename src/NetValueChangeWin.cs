/*
 * Builds one HVRA from the form, either a raster layer or a feature layer with an attribute, plus
 * one response per flame length row, and turns it into a net value change raster. Calculate
 * validates the inputs, makes a fresh WNVCAgent holding only this HVRA, sets up its rasters,
 * computes the values and hands the HVRAData to a RasterWriter. Output goes either straight into
 * the target folder, adding a map layer and keeping the window open, or into a work folder and
 * then into a file geodatabase, after which the window closes. The agent, the progress meter and
 * the work raster folder are the state that these steps share.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;

namespace ArcFuels
{
    /// <summary>
    /// Net value change of one HVRA: the FLP layer's flame length classes and burn probability,
    /// made rasters by the WNVCAgent, give each HVRA cell (value 1) the sum of FIL times response
    /// over the classes, times BP (HVRAData.CalculateExpectedNVC), with no importance weighting.
    /// The result is a raster in a folder or a file geodatabase, as in WeightedNVCWin.
    /// </summary>
    internal class NetValueChangeWin : Form
    {
        /// <summary>
        /// Created in SetupForm before cboFLP is filled, because the FLP selection handler and
        /// bValidInputs both read from it.
        /// </summary>
        private WNVCAgent mWNVCAgent = null;
        /// <summary>
        /// Keyed by the text shown in cboSpatialRef, so SelectedSpatialReference can look up the
        /// choice by the combo's text.
        /// </summary>
        private Dictionary<string, ISpatialReference> mSpatialRefs = null;
        /// <summary>
        /// Set only by EnsureValidTargets, so it holds a value only in geodatabase mode;
        /// WriteToGeodatabase and ClearFolders use it.
        /// </summary>
        private string mRasterFolder;
        private ProgressMeter mProgressMeter = new ProgressMeter();

        private Label lblFLP, lblLayer, lblAttribute, lblGrid, lblResponses, lblName, lblSpatialRef, lblTarget, lblWorkFolder;
        private ComboBox cboFLP, cboLayer, cboAttribute, cboGrid, cboSpatialRef;
        private RadioButton optRaster, optFeature, optItems, optGdb;
        private DataGridView grdResponses;
        private GroupBox grpHVRA, grpRasters;
        private TextBox txtNVCName, txtTargetFolder, txtWorkFolder;
        private Panel pnlWork;
        private Button btnBrowseTargetFolder, btnBrowseWorkFolder, btnCalculate, btnClose;

        internal NetValueChangeWin()
        {
            InitializeComponent();
        }

        #region Initializations

        internal void SetupForm()
        {
            UIMode.StartDisplayMode();
            // Setting cboFLP.SelectedItem below raises SelectedIndexChanged, whose handler uses
            // this agent, so the agent must exist first.
            mWNVCAgent = new WNVCAgent(mProgressMeter);
            Utils.LoadFeatureLayerNames(cboFLP);
            // The FLP layer chosen earlier in the session is preselected, as in WeightedNVCWin.
            if (RiskOptions.ShapeTable != null)
            {
                cboFLP.SelectedItem = RiskOptions.FLPLayerName;
            }
            Utils.LoadRasterLayerNames(cboGrid);
            LoadLayers();

            mSpatialRefs = new Dictionary<string, ISpatialReference>();
            Utils.LoadSpatialReferences(cboSpatialRef, mSpatialRefs);

            // Geodatabase mode later appends "results.gdb" to the same folder, e.g. "C:\out\"
            // gives "C:\out\results.gdb".
            txtTargetFolder.Text = AFProject.OutputFolder;
            txtWorkFolder.Text = AFProject.OutputFolder;
            UIMode.EndDisplayMode();
        }

        private void cboFLP_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A new FLP layer resizes the response grid from the agent's FILCount, which discards
            // any responses already typed.
            mWNVCAgent.FLPLayerName = cboFLP.Text;
            HVRAWin.LoadResponses(grdResponses, mWNVCAgent.FILCount);
        }

        private void LoadLayers()
        {
            HVRAWin.LoadLayers(optRaster.Checked, cboLayer, cboAttribute, lblAttribute);
        }

        private void optRaster_CheckedChanged(object sender, EventArgs e)
        {
            LoadLayers();
        }

        private void cboLayer_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A feature HVRA needs an attribute from its own layer; a raster HVRA preselects the
            // same layer as the grid, which the user may still change.
            if (optFeature.Checked)
            {
                IFeatureLayer layer = Utils.GetLayerByName(cboLayer.Text) as IFeatureLayer;
                if (layer != null)
                {
                    Utils.LoadAttributes(layer.FeatureClass, cboAttribute);
                }
            }
            else
            {
                cboGrid.SelectedItem = cboLayer.Text;
            }
        }

        private void optGdb_CheckedChanged(object sender, EventArgs e)
        {
            if (optGdb.Checked)
            {
                // The work panel appears because geodatabase output is first written as a raster
                // in the work folder.
                lblTarget.Text = "Geodatabase";
                txtTargetFolder.Text = AFProject.OutputFolder + "results.gdb";
                pnlWork.Visible = true;
            }
            else
            {
                lblTarget.Text = "Target folder";
                txtTargetFolder.Text = AFProject.OutputFolder;
                pnlWork.Visible = false;
            }
        }

        private void btnBrowseTargetFolder_Click(object sender, EventArgs e)
        {
            if (optItems.Checked)
                Utils.BrowseForFolder("Select Target Folder", AFProject.ArcFuelsFolder, txtTargetFolder);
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
            List<float> responses;
            if (!bValidInputs(out responses))
            {
                return;
            }
            // The raster name is appended directly to the target folder, so a trailing backslash
            // is added, e.g. "C:\out" becomes "C:\out\" and the layer path becomes "C:\out\nvc".
            if (optGdb.Checked)
            {
                EnsureValidTargets();
            }
            else if (!txtTargetFolder.Text.EndsWith(@"\"))
            {
                txtTargetFolder.Text = txtTargetFolder.Text + @"\";
            }

            // A new agent for each run, so it holds this one HVRA only.
            mWNVCAgent = new WNVCAgent(mProgressMeter);
            // The new agent starts without a layer name, so it is set again from the combo.
            mWNVCAgent.FLPLayerName = cboFLP.Text;
            HVRAData hvra = new HVRAData();
            hvra.Name = txtNVCName.Text;
            if (optRaster.Checked)
            {
                hvra.HVRARasterLayer = cboLayer.Text;
            }
            else
            {
                hvra.SetHVRAFeatureLayerAndAttribute(cboLayer.Text, cboAttribute.Text);
            }
            hvra.Proportions = responses;
            mWNVCAgent.AddHVRA(hvra);

            // This runs after AddHVRA, so the HVRA is already registered with the agent when its
            // rasters are set up, and the NVC is computed only afterwards.
            mWNVCAgent.SetupRasters();
            mProgressMeter.Message = "Calculating NVC";
            hvra.CalculateExpectedNVC();
            mProgressMeter.PerformStep();

            if (optGdb.Checked)
            {
                WriteToGeodatabase(hvra);
            }
            else
            {
                WriteToSeparateItems(hvra);
            }
        }

        /// <summary>
        /// Checks the inputs, then sets up the grid; the message lists everything missing.
        /// </summary>
        private bool bValidInputs(out List<float> responses)
        {
            // Each check appends its own line, so one message reports every problem; the FLP field
            // check runs only once a layer is named and relies on the agent set by the selection
            // handler.
            string msg = Utils.MissingDataMsg(cboFLP.Text, "FLP layer");
            if (cboFLP.Text != "" && mWNVCAgent.FLPFeatureClass == null)
            {
                msg += "FLP layer " + cboFLP.Text + " has no flame length probability fields\n";
            }
            msg += Utils.MissingDataMsg(cboLayer.Text, "HVRA layer");
            if (optFeature.Checked)
            {
                msg += Utils.MissingDataMsg(cboAttribute.Text, "HVRA attribute");
            }
            // The responses are read even when other inputs are missing, and any problems in the
            // grid are appended to msg through the reference.
            responses = HVRAWin.ReadResponses(grdResponses, ref msg);
            msg += Utils.MissingDataMsg(cboGrid.Text, "Grid layer");
            msg += Utils.MissingDataMsg(txtNVCName.Text, "NVC raster name");
            msg += Utils.MissingDataMsg(txtTargetFolder.Text, optGdb.Checked ? "Geodatabase" : "Target folder");
            if (optGdb.Checked)
            {
                msg += Utils.MissingDataMsg(txtWorkFolder.Text, "Work folder");
                msg += Utils.GeodatabaseConflictMsg(txtTargetFolder.Text);
            }
            if (msg == "")
            {
                // SetupGrid runs only once every other check passes, and any text it returns
                // becomes the error message.
                msg = HVRAWin.SetupGrid(cboGrid.Text);
            }
            if (msg == "")
            {
                return true;
            }
            MessageBox.Show("Unable to calculate net value change:\n" + msg);
            return false;
        }

        private void EnsureValidTargets()
        {
            // A trailing backslash after ".gdb" is dropped, e.g. "C:\out\results.gdb\" becomes
            // "C:\out\results.gdb", so the path splits into a parent folder and a geodatabase
            // name.
            if (txtTargetFolder.Text.EndsWith(".gdb\\"))
            {
                txtTargetFolder.Text = txtTargetFolder.Text.Substring(0, txtTargetFolder.Text.Length - 1);
            }
            if (!txtWorkFolder.Text.EndsWith(@"\"))
            {
                txtWorkFolder.Text = txtWorkFolder.Text + @"\";
            }
            // The raster goes into an "r" subfolder of the work folder, e.g. "C:\work\" gives
            // "C:\work\r\", which ClearFolders deletes afterwards.
            mRasterFolder = txtWorkFolder.Text + "r\\";
            Utils.EnsureFolderExists(mRasterFolder);
            // The file geodatabase is created through its COM ProgID only when no conflict is
            // reported and nothing exists at that path yet.
            if (Utils.GeodatabaseConflictMsg(txtTargetFolder.Text) == "" && !System.IO.Directory.Exists(txtTargetFolder.Text))
            {
                IWorkspaceFactory workspaceFactory = (IWorkspaceFactory)Interaction.CreateObject("esriDataSourcesGDB.FileGDBWorkspaceFactory");
                workspaceFactory.Create(Utils.GetFolderFromPath(txtTargetFolder.Text), Utils.GetFileFromPath(txtTargetFolder.Text), null, 0);
            }
        }

        private ISpatialReference SelectedSpatialReference()
        {
            // With no spatial reference chosen, null is passed on to CreateRasterDataset.
            if (cboSpatialRef.Text != "")
            {
                return mSpatialRefs[cboSpatialRef.Text];
            }
            return null;
        }

        /// <summary>
        /// Writes the raster into the work folder and moves it into the geodatabase; the work
        /// folder is cleared whether or not that succeeded, and the window closes.
        /// </summary>
        private void WriteToGeodatabase(HVRAData nvc)
        {
            mProgressMeter.Message = "Saving NVC";
            RasterWriter writer = new RasterWriter();
            // Each successful stage advances the meter once, and a failure skips every later
            // stage.
            bool rasterOK = writer.CreateRasterDataset(mRasterFolder, txtNVCName.Text, nvc.NoDataValue, SelectedSpatialReference(), false);
            if (rasterOK)
            {
                mProgressMeter.PerformStep();
                rasterOK = writer.PopulateAllRows(nvc, false);
                writer.Close();
            }
            if (rasterOK)
            {
                mProgressMeter.PerformStep();
                GeoAgent.MoveRasterToGDB(txtNVCName.Text, mRasterFolder, txtTargetFolder.Text);
            }
            // Cleanup runs whether or not the raster reached the geodatabase, then the form
            // closes, followed by the meter.
            ClearFolders();
            Utils.ClearTempFolder();
            Close();
            mProgressMeter.Close();
        }

        private void ClearFolders()
        {
            try
            {
                Application.DoEvents();
                // The work raster is deleted as a dataset before its folder is removed, and a
                // failure at either step is ignored.
                IDataset dataset = (IDataset)Utils.OpenRasterDataset(mRasterFolder, txtNVCName.Text);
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
                System.IO.Directory.Delete(mRasterFolder, true);
            }
            catch
            {
                // Ignored exception
            }
        }

        /// <summary>
        /// Writes the raster into the target folder and adds it to the map; the window stays open.
        /// </summary>
        private void WriteToSeparateItems(HVRAData nvc)
        {
            mProgressMeter.Message = "Saving NVC";
            Utils.EnsureFolderExists(txtTargetFolder.Text);
            RasterWriter writer = new RasterWriter();
            // In this mode the raster is written straight into the target folder, with no work
            // copy.
            bool rasterOK = writer.CreateRasterDataset(txtTargetFolder.Text, txtNVCName.Text, nvc.NoDataValue, SelectedSpatialReference(), false);
            if (rasterOK)
            {
                mProgressMeter.PerformStep();
                rasterOK = writer.PopulateAllRows(nvc, false);
                writer.Close();
            }
            Utils.ClearTempFolder();
            mProgressMeter.Close();
            if (rasterOK)
            {
                // A map layer is added only when the raster was created and filled, and its path
                // is the folder plus the raster name.
                Utils.CreateLayerFromRaster(txtTargetFolder.Text + txtNVCName.Text, "NVC Results");
            }
            // The meter is closed for good, so a further run gets a new one.
            mProgressMeter = new ProgressMeter();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Raster HVRA and individual-item output are checked by default, so the attribute controls
        /// and the work panel start hidden until the handlers wired below show them.
        /// </summary>
        private void InitializeComponent()
        {
            lblFLP = new Label { Text = "FLP Layer", Location = new System.Drawing.Point(12, 15), AutoSize = true };
            cboFLP = new ComboBox { Name = "cboFLP", DropDownStyle = ComboBoxStyle.DropDownList, Location = new System.Drawing.Point(120, 12), Size = new System.Drawing.Size(150, 21) };
            grpHVRA = new GroupBox { Text = "HVRA", Location = new System.Drawing.Point(12, 42), Size = new System.Drawing.Size(520, 200) };
            optRaster = new RadioButton { Name = "optRaster", Text = "Raster layer", Checked = true, Location = new System.Drawing.Point(8, 20), AutoSize = true };
            optFeature = new RadioButton { Name = "optFeature", Text = "Feature layer", Location = new System.Drawing.Point(108, 20), AutoSize = true };
            lblLayer = new Label { Text = "HVRA layer", Location = new System.Drawing.Point(8, 50), AutoSize = true };
            cboLayer = new ComboBox { Name = "cboLayer", DropDownStyle = ComboBoxStyle.DropDownList, Location = new System.Drawing.Point(108, 47), Size = new System.Drawing.Size(150, 21) };
            lblAttribute = new Label { Text = "Attribute (1 = HVRA)", Location = new System.Drawing.Point(8, 77), AutoSize = true, Visible = false };
            cboAttribute = new ComboBox { Name = "cboAttribute", DropDownStyle = ComboBoxStyle.DropDownList, Location = new System.Drawing.Point(108, 74), Size = new System.Drawing.Size(150, 21), Visible = false };
            lblGrid = new Label { Text = "Grid (raster layer)", Location = new System.Drawing.Point(8, 104), AutoSize = true };
            cboGrid = new ComboBox { Name = "cboGrid", DropDownStyle = ComboBoxStyle.DropDownList, Location = new System.Drawing.Point(108, 101), Size = new System.Drawing.Size(150, 21) };
            lblResponses = new Label { Text = "Response by flame length", Location = new System.Drawing.Point(280, 14), AutoSize = true };
            grdResponses = new DataGridView
            {
                Name = "grdResponses", Location = new System.Drawing.Point(280, 32), Size = new System.Drawing.Size(230, 160),
                AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false
            };
            grdResponses.Columns.Add("colClass", "Flame length");
            grdResponses.Columns.Add("colResponse", "Response");
            grdResponses.Columns[0].ReadOnly = true;
            grpHVRA.Controls.AddRange(new Control[] { optRaster, optFeature, lblLayer, cboLayer, lblAttribute, cboAttribute, lblGrid, cboGrid, lblResponses, grdResponses });

            grpRasters = new GroupBox { Text = "Raster output", Location = new System.Drawing.Point(12, 250), Size = new System.Drawing.Size(520, 145) };
            lblName = new Label { Text = "NVC raster name", Location = new System.Drawing.Point(8, 25), AutoSize = true };
            txtNVCName = new TextBox { Name = "txtNVCName", Location = new System.Drawing.Point(120, 22), Size = new System.Drawing.Size(140, 20) };
            lblSpatialRef = new Label { Text = "Spatial reference", Location = new System.Drawing.Point(8, 55), AutoSize = true };
            cboSpatialRef = new ComboBox { Name = "cboSpatialRef", DropDownStyle = ComboBoxStyle.DropDownList, Location = new System.Drawing.Point(120, 52), Size = new System.Drawing.Size(222, 21) };
            optItems = new RadioButton { Name = "optItems", Text = "Individual items", Checked = true, Location = new System.Drawing.Point(8, 85), AutoSize = true };
            optGdb = new RadioButton { Name = "optGdb", Text = "Geodatabase", Location = new System.Drawing.Point(8, 110), AutoSize = true };
            lblTarget = new Label { Text = "Target folder", Location = new System.Drawing.Point(120, 85), AutoSize = true };
            txtTargetFolder = new TextBox { Name = "txtTargetFolder", Location = new System.Drawing.Point(200, 82), Size = new System.Drawing.Size(280, 20) };
            btnBrowseTargetFolder = new Button { Text = "...", Location = new System.Drawing.Point(485, 80), Size = new System.Drawing.Size(24, 23) };
            pnlWork = new Panel { Location = new System.Drawing.Point(116, 108), Size = new System.Drawing.Size(400, 26), Visible = false };
            lblWorkFolder = new Label { Text = "Work folder", Location = new System.Drawing.Point(4, 6), AutoSize = true };
            txtWorkFolder = new TextBox { Name = "txtWorkFolder", Location = new System.Drawing.Point(84, 3), Size = new System.Drawing.Size(280, 20) };
            btnBrowseWorkFolder = new Button { Text = "...", Location = new System.Drawing.Point(369, 1), Size = new System.Drawing.Size(24, 23) };
            pnlWork.Controls.AddRange(new Control[] { lblWorkFolder, txtWorkFolder, btnBrowseWorkFolder });
            grpRasters.Controls.AddRange(new Control[] { lblName, txtNVCName, lblSpatialRef, cboSpatialRef, optItems, optGdb, lblTarget, txtTargetFolder, btnBrowseTargetFolder, pnlWork });

            btnCalculate = new Button { Name = "btnCalculate", Text = "Calculate NVC", Location = new System.Drawing.Point(190, 405), Size = new System.Drawing.Size(95, 23) };
            btnClose = new Button { Name = "btnClose", Text = "Close", Location = new System.Drawing.Point(291, 405), Size = new System.Drawing.Size(65, 23) };

            cboFLP.SelectedIndexChanged += new EventHandler(cboFLP_SelectedIndexChanged);
            optRaster.CheckedChanged += new EventHandler(optRaster_CheckedChanged);
            cboLayer.SelectedIndexChanged += new EventHandler(cboLayer_SelectedIndexChanged);
            optGdb.CheckedChanged += new EventHandler(optGdb_CheckedChanged);
            btnBrowseTargetFolder.Click += new EventHandler(btnBrowseTargetFolder_Click);
            btnBrowseWorkFolder.Click += new EventHandler(btnBrowseWorkFolder_Click);
            btnCalculate.Click += new EventHandler(btnCalculate_Click);
            btnClose.Click += new EventHandler(btnClose_Click);

            SuspendLayout();
            Controls.AddRange(new Control[] { lblFLP, cboFLP, grpHVRA, grpRasters, btnCalculate, btnClose });
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(544, 440);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = "NetValueChangeWin";
            Text = "Net Value Change";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
