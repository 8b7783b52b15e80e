/*
 * A dialog that builds a landscape (.lcp) file, or a set of rasters, from one of four input
 * sources: FVS, rasters, shapefile or merged data. A SetupForm_* method must be called first. It
 * sets LCPMode and leaves only that source's input tabs plus the Output tab. Showing the Output
 * tab prepares the stand ID raster where needed and sets up the extent control for the mode. Both
 * action buttons refresh the raster mask, then gather error text from the input controls, extent,
 * mask and (for LCP) the output path. An empty result hands off to a mode-specific agent or modal
 * window; otherwise the errors are shown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS;

namespace ArcFuels
{
    internal class BuildLCPWin : Form
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Holds "FVS", "Rasters", "Shapefile" or "Merge" once a SetupForm_* method runs; before
        /// that it is null, every switch on it matches no case, and both buttons do nothing.
        /// </summary>
        private string LCPMode;
        private TabControl tabControl1;
        private TabPage tabFVSData;
        private BuildLCP_FVSForm buildLCP_FVSForm1;
        private TabPage tabRasterData;
        private BuildLCP_RastersForm buildLCP_RastersForm1;
        private TabPage tabAdjust;
        private TreatmentAdjustmentForm treatmentAdjustmentForm1;
        private TabPage tabShapefileData;
        private BuildLCP_ShapefileForm buildLCP_ShapefileForm1;
        private TabPage tabMergeData;
        private BuildLCP_MergeForm buildLCP_MergeForm1;
        private TabPage tabOutput;
        private ExtentForm extentForm1;
        private Label label1;
        private TextBox txtLCPPath;
        private Button btnBrowseLCPPath;
        private Button btnBuildLCP;
        private Button btnCreateRasters;
        private Button btnClose;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabFVSData = new System.Windows.Forms.TabPage();
            this.buildLCP_FVSForm1 = new ArcFuels.BuildLCP_FVSForm();
            this.tabRasterData = new System.Windows.Forms.TabPage();
            this.buildLCP_RastersForm1 = new ArcFuels.BuildLCP_RastersForm();
            this.tabAdjust = new System.Windows.Forms.TabPage();
            this.treatmentAdjustmentForm1 = new ArcFuels.TreatmentAdjustmentForm();
            this.tabShapefileData = new System.Windows.Forms.TabPage();
            this.buildLCP_ShapefileForm1 = new ArcFuels.BuildLCP_ShapefileForm();
            this.tabMergeData = new System.Windows.Forms.TabPage();
            this.buildLCP_MergeForm1 = new ArcFuels.BuildLCP_MergeForm();
            this.tabOutput = new System.Windows.Forms.TabPage();
            this.extentForm1 = new ArcFuels.ExtentForm();
            this.txtLCPPath = new System.Windows.Forms.TextBox();
            this.btnBrowseLCPPath = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.btnBuildLCP = new System.Windows.Forms.Button();
            this.btnCreateRasters = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabFVSData.SuspendLayout();
            this.tabRasterData.SuspendLayout();
            this.tabAdjust.SuspendLayout();
            this.tabShapefileData.SuspendLayout();
            this.tabMergeData.SuspendLayout();
            this.tabOutput.SuspendLayout();
            this.SuspendLayout();
            // tabControl1
            this.tabControl1.Controls.Add(this.tabFVSData);
            this.tabControl1.Controls.Add(this.tabRasterData);
            this.tabControl1.Controls.Add(this.tabAdjust);
            this.tabControl1.Controls.Add(this.tabShapefileData);
            this.tabControl1.Controls.Add(this.tabMergeData);
            this.tabControl1.Controls.Add(this.tabOutput);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(598, 501);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // tabFVSData
            this.tabFVSData.Controls.Add(this.buildLCP_FVSForm1);
            this.tabFVSData.Location = new System.Drawing.Point(4, 22);
            this.tabFVSData.Name = "tabFVSData";
            this.tabFVSData.Padding = new System.Windows.Forms.Padding(3);
            this.tabFVSData.Size = new System.Drawing.Size(590, 475);
            this.tabFVSData.TabIndex = 0;
            this.tabFVSData.Text = "FVS Data";
            this.tabFVSData.UseVisualStyleBackColor = true;
            // buildLCP_FVSForm1
            this.buildLCP_FVSForm1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buildLCP_FVSForm1.Location = new System.Drawing.Point(3, 3);
            this.buildLCP_FVSForm1.Name = "buildLCP_FVSForm1";
            this.buildLCP_FVSForm1.Size = new System.Drawing.Size(584, 469);
            this.buildLCP_FVSForm1.TabIndex = 0;
            // tabRasterData
            this.tabRasterData.Controls.Add(this.buildLCP_RastersForm1);
            this.tabRasterData.Location = new System.Drawing.Point(4, 22);
            this.tabRasterData.Name = "tabRasterData";
            this.tabRasterData.Padding = new System.Windows.Forms.Padding(3);
            this.tabRasterData.Size = new System.Drawing.Size(590, 475);
            this.tabRasterData.TabIndex = 1;
            this.tabRasterData.Text = "Raster Data";
            this.tabRasterData.UseVisualStyleBackColor = true;
            // buildLCP_RastersForm1
            this.buildLCP_RastersForm1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buildLCP_RastersForm1.Location = new System.Drawing.Point(3, 3);
            this.buildLCP_RastersForm1.Name = "buildLCP_RastersForm1";
            this.buildLCP_RastersForm1.Size = new System.Drawing.Size(584, 469);
            this.buildLCP_RastersForm1.TabIndex = 0;
            // tabAdjust
            this.tabAdjust.Controls.Add(this.treatmentAdjustmentForm1);
            this.tabAdjust.Location = new System.Drawing.Point(4, 22);
            this.tabAdjust.Name = "tabAdjust";
            this.tabAdjust.Size = new System.Drawing.Size(590, 475);
            this.tabAdjust.TabIndex = 8;
            this.tabAdjust.Text = "Treatment Adjustments";
            this.tabAdjust.UseVisualStyleBackColor = true;
            // treatmentAdjustmentForm1
            this.treatmentAdjustmentForm1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treatmentAdjustmentForm1.Location = new System.Drawing.Point(0, 0);
            this.treatmentAdjustmentForm1.Name = "treatmentAdjustmentForm1";
            this.treatmentAdjustmentForm1.Size = new System.Drawing.Size(590, 475);
            this.treatmentAdjustmentForm1.TabIndex = 0;
            // tabShapefileData
            this.tabShapefileData.Controls.Add(this.buildLCP_ShapefileForm1);
            this.tabShapefileData.Location = new System.Drawing.Point(4, 22);
            this.tabShapefileData.Name = "tabShapefileData";
            this.tabShapefileData.Padding = new System.Windows.Forms.Padding(3);
            this.tabShapefileData.Size = new System.Drawing.Size(590, 475);
            this.tabShapefileData.TabIndex = 7;
            this.tabShapefileData.Text = "Shapefile Data";
            this.tabShapefileData.UseVisualStyleBackColor = true;
            // buildLCP_ShapefileForm1
            this.buildLCP_ShapefileForm1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buildLCP_ShapefileForm1.Location = new System.Drawing.Point(3, 3);
            this.buildLCP_ShapefileForm1.Name = "buildLCP_ShapefileForm1";
            this.buildLCP_ShapefileForm1.Size = new System.Drawing.Size(584, 469);
            this.buildLCP_ShapefileForm1.TabIndex = 0;
            // tabMergeData
            this.tabMergeData.Controls.Add(this.buildLCP_MergeForm1);
            this.tabMergeData.Location = new System.Drawing.Point(4, 22);
            this.tabMergeData.Name = "tabMergeData";
            this.tabMergeData.Padding = new System.Windows.Forms.Padding(3);
            this.tabMergeData.Size = new System.Drawing.Size(590, 475);
            this.tabMergeData.TabIndex = 2;
            this.tabMergeData.Text = "Merge Data";
            this.tabMergeData.UseVisualStyleBackColor = true;
            // buildLCP_MergeForm1
            this.buildLCP_MergeForm1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buildLCP_MergeForm1.Location = new System.Drawing.Point(3, 3);
            this.buildLCP_MergeForm1.Name = "buildLCP_MergeForm1";
            this.buildLCP_MergeForm1.Size = new System.Drawing.Size(584, 469);
            this.buildLCP_MergeForm1.TabIndex = 0;
            // tabOutput
            this.tabOutput.Controls.Add(this.extentForm1);
            this.tabOutput.Controls.Add(this.txtLCPPath);
            this.tabOutput.Controls.Add(this.btnBrowseLCPPath);
            this.tabOutput.Controls.Add(this.label1);
            this.tabOutput.Controls.Add(this.btnBuildLCP);
            this.tabOutput.Controls.Add(this.btnCreateRasters);
            this.tabOutput.Location = new System.Drawing.Point(4, 22);
            this.tabOutput.Name = "tabOutput";
            this.tabOutput.Size = new System.Drawing.Size(590, 475);
            this.tabOutput.TabIndex = 6;
            this.tabOutput.Text = "Output";
            this.tabOutput.UseVisualStyleBackColor = true;
            // extentForm1
            this.extentForm1.Location = new System.Drawing.Point(31, 27);
            this.extentForm1.Name = "extentForm1";
            this.extentForm1.Size = new System.Drawing.Size(343, 188);
            this.extentForm1.TabIndex = 179;
            // txtLCPPath
            this.txtLCPPath.Location = new System.Drawing.Point(112, 254);
            this.txtLCPPath.Name = "txtLCPPath";
            this.txtLCPPath.Size = new System.Drawing.Size(363, 20);
            this.txtLCPPath.TabIndex = 175;
            this.txtLCPPath.TextChanged += new System.EventHandler(this.txtLCPPath_TextChanged);
            // btnBrowseLCPPath
            this.btnBrowseLCPPath.Location = new System.Drawing.Point(481, 252);
            this.btnBrowseLCPPath.Name = "btnBrowseLCPPath";
            this.btnBrowseLCPPath.Size = new System.Drawing.Size(24, 23);
            this.btnBrowseLCPPath.TabIndex = 176;
            this.btnBrowseLCPPath.Text = "...";
            this.btnBrowseLCPPath.UseVisualStyleBackColor = true;
            this.btnBrowseLCPPath.Click += new System.EventHandler(this.btnBrowseLCPPath_Click);
            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(28, 257);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(81, 13);
            this.label1.TabIndex = 174;
            this.label1.Text = "LCP Output File";
            // btnBuildLCP
            this.btnBuildLCP.Location = new System.Drawing.Point(31, 314);
            this.btnBuildLCP.Name = "btnBuildLCP";
            this.btnBuildLCP.Size = new System.Drawing.Size(110, 23);
            this.btnBuildLCP.TabIndex = 177;
            this.btnBuildLCP.Text = "Build LCP";
            this.btnBuildLCP.UseVisualStyleBackColor = true;
            this.btnBuildLCP.Click += new System.EventHandler(this.btnBuildLCP_Click);
            // btnCreateRasters
            this.btnCreateRasters.Location = new System.Drawing.Point(147, 314);
            this.btnCreateRasters.Name = "btnCreateRasters";
            this.btnCreateRasters.Size = new System.Drawing.Size(110, 23);
            this.btnCreateRasters.TabIndex = 178;
            this.btnCreateRasters.Text = "Create Rasters";
            this.btnCreateRasters.UseVisualStyleBackColor = true;
            this.btnCreateRasters.Click += new System.EventHandler(this.btnCreateRasters_Click);
            // btnClose
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnClose.Location = new System.Drawing.Point(267, 503);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(65, 23);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // BuildLCPWin
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(598, 532);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.tabControl1);
            this.Name = "BuildLCPWin";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 0, 31);
            this.Text = "Build LCP";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.BuildLCPWin_FormClosed);
            this.tabControl1.ResumeLayout(false);
            this.tabFVSData.ResumeLayout(false);
            this.tabRasterData.ResumeLayout(false);
            this.tabAdjust.ResumeLayout(false);
            this.tabShapefileData.ResumeLayout(false);
            this.tabMergeData.ResumeLayout(false);
            this.tabOutput.ResumeLayout(false);
            this.tabOutput.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        internal BuildLCPWin()
        {
            InitializeComponent();

            ToolTip tip2 = new ToolTip();
        }
        internal void SetupForm_FVS()
        {
            LCPMode = "FVS";
            this.Text = "Build LCP Using FVS or GNN Data";
            this.Height = 570;
            // The designer adds all six pages; clearing and re-adding keeps only those for the
            // chosen mode, and the page fields still hold their references, so a later SetupForm_*
            // call can add different pages.
            tabControl1.TabPages.Clear();
            tabControl1.TabPages.Add(tabFVSData);
            tabControl1.TabPages.Add(tabOutput);

            // The input control is set up after its tab is in place, so it is ready when first
            // shown.
            buildLCP_FVSForm1.SetupForm();
        }
        internal void SetupForm_Rasters()
        {
            LCPMode = "Rasters";
            this.Text = "Build LCP Using Raster Data";

            tabControl1.TabPages.Clear();
            tabControl1.TabPages.Add(tabRasterData);
            tabControl1.TabPages.Add(tabAdjust);
            tabControl1.TabPages.Add(tabOutput);

            buildLCP_RastersForm1.SetupForm();
            treatmentAdjustmentForm1.SetupForm();
        }
        internal void SetupForm_Shapefile()
        {
            LCPMode = "Shapefile";
            this.Text = "Build LCP Using Shapefile Data";
            
            tabControl1.TabPages.Clear();
            tabControl1.TabPages.Add(tabShapefileData);
            tabControl1.TabPages.Add(tabOutput);

            buildLCP_ShapefileForm1.SetupForm();
        }
        internal void SetupForm_Merge()
        {
            LCPMode = "Merge";
            this.Text = "Build LCP by Merging Data";
            
            tabControl1.TabPages.Clear();
            tabControl1.TabPages.Add(tabMergeData);
            tabControl1.TabPages.Add(tabOutput);

            buildLCP_MergeForm1.SetupForm();
        }
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each time an input tab is selected its control's SetupForm runs again; the treatment
            // adjustment tab has no branch, so selecting it does nothing here.
            if (tabControl1.SelectedTab == tabFVSData)
                buildLCP_FVSForm1.SetupForm();
            else if (tabControl1.SelectedTab == tabRasterData)
                buildLCP_RastersForm1.SetupForm();
            else if (tabControl1.SelectedTab == tabShapefileData)
                buildLCP_ShapefileForm1.SetupForm();
            else if (tabControl1.SelectedTab == tabMergeData)
                buildLCP_MergeForm1.SetupForm();
            else if (tabControl1.SelectedTab == tabOutput)
            {
                // The stand ID raster is prepared before the extent control is set up for the
                // mode.
                switch (LCPMode)
                {
                    case "FVS":
                        // With a raster source the stand raster is looked up by the project's
                        // stand raster name; any other source value makes the FVS control build
                        // it.
                        if (LCPOptions.StandIDSource == "raster")
                            LCPOptions.StandIDRaster = Utils.GetRasterByName(AFProject.StandIDRaster);
                        else
                            buildLCP_FVSForm1.CreateStandRaster();

                        extentForm1.SetupForFVS();
                        break;
                    case "Rasters":
                        extentForm1.SetupForRasters();
                        break;
                    case "Shapefile":
                        // Shapefile mode rebuilds the FID raster every time the Output tab is
                        // shown, and stores it in the shared LCPOptions.
                        LCPOptions.StandIDRaster = buildLCP_ShapefileForm1.CreateFidRaster();
                        extentForm1.SetupForShapefile();
                        break;
                    case "Merge":
                        extentForm1.SetupForMerge();
                        break;
                }
            }
        }

        private void btnBrowseLCPPath_Click(object sender, EventArgs e)
        {
            Utils.BrowseForOutputFile("Target Landscape file", "Landscape file (*.lcp)|*.lcp", AFProject.OutputFolder, "lcp", txtLCPPath);
        }
        private void txtLCPPath_TextChanged(object sender, EventArgs e)
        {
            // Every edit is copied into LCPOptions.TargetLCPPath, so the shared option always
            // matches the text box.
            LCPOptions.TargetLCPPath = txtLCPPath.Text;
        }

        private void btnBuildLCP_Click(object sender, EventArgs e)
        {
            // The mask is set up before any validation, because both validation paths read
            // RasterMask.InvalidMaskMsg.
            RasterMask.SetupMask();

            switch (LCPMode)
            {
                case "FVS":
                    BuildLCP_FVS();
                    break;
                case "Rasters":
                    BuildLCP_Rasters();
                    break;
                case "Shapefile":
                    BuildLCP_Shapefile();
                    break;
                case "Merge":
                    BuildLCPbyMerging();
                    break;
            }
        }
        private void BuildLCP_FVS()
        {
            // Nothing is built unless the combined error text is empty; the user sees the errors
            // instead.
            if (bValidFVSData())
            {
                LCPfromFVSAgent lcpAgent = new LCPfromFVSAgent();
                lcpAgent.BuildLCPFile();
            }
        }
        private void BuildLCP_Rasters()
        {
            if (bValidRasterData())
            {
                LCPfromRastersAgent lcpAgent = new LCPfromRastersAgent();
                lcpAgent.BuildLCPFile();
                // Only the raster path calls CleanUp on its agent after the build.
                lcpAgent.CleanUp();
                lcpAgent = null;
            }
        }
        private void BuildLCP_Shapefile()
        {
            if (bValidShapefileData())
            {
                // The temp folder is deleted first, then the FID raster is rebuilt and stored in
                // LCPOptions, all before the agent is created.
                Utils.DeleteTempFolder();
                LCPOptions.StandIDRaster = buildLCP_ShapefileForm1.CreateFidRaster();
                LCPfromShapefileAgent lcpAgent = new LCPfromShapefileAgent();
                lcpAgent.BuildLCPFile();
            }
        }
        private void BuildLCPbyMerging()
        {
            if (bValidMergeData())
            {
                LCPbyMergingAgent lcpAgent = new LCPbyMergingAgent();
                lcpAgent.BuildLCPFile();
            }
        }

        private bool bValidFVSData()
        {
            string msg = buildLCP_FVSForm1.InvalidLCPInputsMsg();
            return bValidOutputData(msg);
        }
        private bool bValidRasterData()
        {
            // Raster mode also needs valid treatment adjustment inputs, so both controls' messages
            // are joined.
            string msg = buildLCP_RastersForm1.InvalidLCPInputsMsg() + treatmentAdjustmentForm1.InvalidTreatmentInputsMsg();
            return bValidOutputData(msg);
        }
        private bool bValidShapefileData()
        {
            string msg = buildLCP_ShapefileForm1.InvalidLCPInputsMsg();
            return bValidOutputData(msg);
        }
        private bool bValidMergeData()
        {
            string msg = buildLCP_MergeForm1.InvalidLCPInputsMsg();
            return bValidOutputData(msg);
        }
        /// <summary>
        /// Error messages are joined as strings, and an empty total means valid. For example, if
        /// only the output path is bad, msg is just Utils' path text, shown after "Unable to build
        /// LCP:" in one box, and false is returned.
        /// </summary>
        private bool bValidOutputData(string msg)
        {
            // InvalidDataMsg is used here, while the raster path uses InvalidExtentMsg.
            msg += extentForm1.InvalidDataMsg();
            msg += RasterMask.InvalidMaskMsg();
            msg += Utils.InvalidOutputFileMsg(txtLCPPath.Text, "LCP Output File");

            if (msg == "")
                return true;
            else
            {
                MessageBox.Show("Unable to build LCP:\n" + msg);
                return false;
            }
        }

        /// <summary>
        /// Mirrors btnBuildLCP_Click, but opens a modal raster-creation window instead of building
        /// an LCP.
        /// </summary>
        private void btnCreateRasters_Click(object sender, EventArgs e)
        {
            RasterMask.SetupMask();

            switch (LCPMode)
            {
                case "FVS":
                    MakeRastersFromFVS();
                    break;
                case "Rasters":
                    MakeRastersFromRasters();
                    break;
                case "Shapefile":
                    MakeRastersFromShapefile();
                    break;
                case "Merge":
                    MakeRastersByMerging();
                    break;
            }
        }
        private void MakeRastersFromFVS()
        {
            // ShowDialog blocks until the window is closed, so only one creation window is open at
            // a time.
            if (bValidFVSRasterData())
            {
                CreateFVSRastersWin createForm = new CreateFVSRastersWin();
                createForm.SetupForm();
                createForm.ShowDialog();
            }
        }
        private void MakeRastersFromRasters()
        {
            if (bValidRasterRasterData())
            {
                CreateRasterRastersWin createForm = new CreateRasterRastersWin();
                createForm.SetupForm();
                createForm.ShowDialog();
            }
        }
        private void MakeRastersFromShapefile()
        {
            if (bValidShapefileRasterData())
            {
                Utils.DeleteTempFolder();
                // As in BuildLCP_Shapefile, the temp folder is deleted and the FID raster rebuilt
                // before the window is created.
                LCPOptions.StandIDRaster = buildLCP_ShapefileForm1.CreateFidRaster();
                CreateShapefileRastersWin createForm = new CreateShapefileRastersWin();
                createForm.SetupForm();
                createForm.ShowDialog();
            }
        }
        private void MakeRastersByMerging()
        {
            if (bValidMergeRasterData())
            {
                CreateMergeRastersWin createForm = new CreateMergeRastersWin();
                createForm.SetupForm();
                createForm.ShowDialog();
            }
        }

        /// <summary>
        /// Raster creation checks only the shared inputs, extent and mask; the LCP output path is
        /// not required here.
        /// </summary>
        private bool bValidFVSRasterData()
        {
            // InvalidSharedInputsMsg replaces InvalidLCPInputsMsg, so inputs needed only for the
            // LCP file are not checked.
            string msg = buildLCP_FVSForm1.InvalidSharedInputsMsg();
            msg += extentForm1.InvalidExtentMsg();
            msg += RasterMask.InvalidMaskMsg();

            if (msg == "")
                return true;
            else
            {
                MessageBox.Show("Unable to proceed:\n" + msg);
                return false;
            }
        }
        private bool bValidRasterRasterData()
        {
            // Unlike bValidRasterData, this check leaves out the treatment adjustment messages.
            string msg = buildLCP_RastersForm1.InvalidSharedInputsMsg();
            msg += extentForm1.InvalidExtentMsg();
            msg += RasterMask.InvalidMaskMsg();

            if (msg == "")
                return true;
            else
            {
                MessageBox.Show("Unable to proceed:\n" + msg);
                return false;
            }
        }
        private bool bValidShapefileRasterData()
        {
            string msg = buildLCP_ShapefileForm1.InvalidSharedInputsMsg();
            msg += extentForm1.InvalidExtentMsg();
            msg += RasterMask.InvalidMaskMsg();

            if (msg == "")
                return true;
            else
            {
                MessageBox.Show("Unable to proceed:\n" + msg);
                return false;
            }
        }
        private bool bValidMergeRasterData()
        {
            string msg = buildLCP_MergeForm1.InvalidSharedInputsMsg();
            msg += extentForm1.InvalidExtentMsg();
            msg += RasterMask.InvalidMaskMsg();

            if (msg == "")
                return true;
            else
            {
                MessageBox.Show("Unable to proceed:\n" + msg);
                return false;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closing by button or by the window frame both raise FormClosed, so temp cleanup
            // happens either way.
            Close();
        }

        private void BuildLCPWin_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs after every close, and clears the temp folder that the shapefile paths delete
            // before they rebuild the FID raster.
            Utils.ClearTempFolder();
        }
    }
}
