using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ESRI.ArcGIS.Carto;

namespace ArcFuels
{
    /// <summary>
    /// Defines the HVRAs (highly valued resources and assets) of a weighted net value change: each
    /// has a name, a source (a raster layer, or a feature layer and attribute, whose cells equal to
    /// 1 mark the HVRA), a relative importance and one response per flame length class of the FLP
    /// layer. Each HVRA added goes to the WNVCAgent at once, and a removed one leaves it, so the
    /// calling window lists exactly the agent's HVRAs.
    /// </summary>
    internal class HVRAWin : Form
    {
        /// <summary>
        /// The FLP rasters are made at this cell size (WNVCAgent.SetupRasters), so the grid must
        /// have it too: RasterData reads every raster on the grid's cells.
        /// </summary>
        internal const int GRID_CELL_SIZE = 30;

        private WNVCAgent mWNVCAgent;

        private Label lblName, lblLayer, lblAttribute, lblImportance, lblGrid, lblResponses, lblHVRAs;
        private TextBox txtName, txtImportance;
        private RadioButton optRaster, optFeature;
        private ComboBox cboLayer, cboAttribute, cboGrid;
        private DataGridView grdResponses;
        private ListBox lstHVRAs;
        private Button btnAdd, btnRemove, btnClose;

        internal HVRAWin()
        {
            InitializeComponent();
        }

        #region Initializations

        internal void SetupForm(WNVCAgent agent)
        {
            mWNVCAgent = agent;
            UIMode.StartDisplayMode();
            Utils.LoadRasterLayerNames(cboGrid);
            LoadLayers();
            LoadResponses(grdResponses, mWNVCAgent.FILCount);
            ListHVRAs();
            UIMode.EndDisplayMode();
        }

        /// <summary>
        /// The first HVRA fixes the grid that every later HVRA and the FLP rasters are read on.
        /// </summary>
        private void ListHVRAs()
        {
            lstHVRAs.Items.Clear();
            foreach (HVRAData hvra in mWNVCAgent.HVRAs)
            {
                lstHVRAs.Items.Add(hvra);
            }
            cboGrid.Enabled = mWNVCAgent.HVRAs.Count == 0;
        }

        private void LoadLayers()
        {
            LoadLayers(optRaster.Checked, cboLayer, cboAttribute, lblAttribute);
        }

        /// <summary>
        /// Lists the raster or the feature layers; only a feature layer needs an attribute.
        /// </summary>
        internal static void LoadLayers(bool bRaster, ComboBox cboLayer, ComboBox cboAttribute, Label lblAttribute)
        {
            if (bRaster)
            {
                Utils.LoadRasterLayerNames(cboLayer);
            }
            else
            {
                Utils.LoadFeatureLayerNames(cboLayer);
            }
            cboAttribute.Items.Clear();
            lblAttribute.Visible = !bRaster;
            cboAttribute.Visible = !bRaster;
        }

        private void optRaster_CheckedChanged(object sender, EventArgs e)
        {
            LoadLayers();
        }

        private void cboLayer_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (optFeature.Checked)
            {
                IFeatureLayer layer = Utils.GetLayerByName(cboLayer.Text) as IFeatureLayer;
                if (layer != null)
                {
                    Utils.LoadAttributes(layer.FeatureClass, cboAttribute);
                }
            }
            else if (cboGrid.Enabled)
            {
                // An HVRA raster is the natural grid.
                cboGrid.SelectedItem = cboLayer.Text;
            }
        }

        #endregion

        #region Shared with NetValueChangeWin

        /// <summary>
        /// The flame length classes of an FLP layer: 20 classes of 0.5 m, or 6 classes in feet
        /// (the CFL rule of TxtToFLPAgent).
        /// </summary>
        internal static string FlameLengthClassName(int num, int count)
        {
            if (count == 20)
            {
                return num == 20 ? "> 9.5 m" : ((num - 1) * 0.5) + " - " + (num * 0.5) + " m";
            }
            string[] feet = { "0 - 2 ft", "2 - 4 ft", "4 - 6 ft", "6 - 8 ft", "8 - 12 ft", "> 12 ft" };
            return num <= feet.Length ? feet[num - 1] : "Class " + num;
        }

        /// <summary>
        /// One row per flame length class; the response is the relative change of value of the
        /// HVRA when it burns at that flame length (for example -0.5 for a loss of half).
        /// </summary>
        internal static void LoadResponses(DataGridView grd, int count)
        {
            grd.Rows.Clear();
            for (int i = 1; i <= count; i++)
            {
                grd.Rows.Add(FlameLengthClassName(i, count), "0");
            }
        }

        /// <summary>
        /// Reads the responses in class order, adding a message for each one that is not a number.
        /// </summary>
        internal static List<float> ReadResponses(DataGridView grd, ref string msg)
        {
            List<float> lst = new List<float>();
            foreach (DataGridViewRow row in grd.Rows)
            {
                if (row.IsNewRow) continue;
                float val;
                string txt = Convert.ToString(row.Cells[1].Value);
                if (float.TryParse(txt, out val))
                {
                    lst.Add(val);
                }
                else
                {
                    msg += "Response for " + row.Cells[0].Value + " is not a valid number\n";
                }
            }
            if (lst.Count == 0 && grd.Rows.Count == 0)
            {
                msg += "FLP layer has no flame length classes\n";
            }
            return lst;
        }

        /// <summary>
        /// Makes the raster layer's extent and cells the RasterMask every risk raster is read and
        /// written on, through the one-layer mask source of the modify tool. That tool's layer
        /// name and the shared extent mode are restored afterwards, so the other tools keep their
        /// choices. Returns "" or what is wrong.
        /// </summary>
        internal static string SetupGrid(string sLayer)
        {
            if (Utils.GetLayerByName(sLayer) as IRasterLayer == null)
            {
                return "Grid layer " + sLayer + " is not a raster layer in the map\n";
            }
            string modifyLayer = ModifyOptions.ModifyLayerName;
            RasterMask.ExtentType extentMode = LCPOptions.ExtentMode;
            ModifyOptions.ModifyLayerName = sLayer;
            LCPOptions.ExtentMode = RasterMask.ExtentType.DataLayers;
            RasterMask.DataSource = RasterMask.MaskDataSource.Modify;
            RasterMask.SetupMask();
            ModifyOptions.ModifyLayerName = modifyLayer;
            LCPOptions.ExtentMode = extentMode;
            if (RasterMask.Error != "")
            {
                return RasterMask.Error + "\n";
            }
            if (RasterMask.CellSize != GRID_CELL_SIZE)
            {
                return "Cell size of grid layer " + sLayer + " is " + RasterMask.CellSize +
                       ", not the " + GRID_CELL_SIZE + " of the FLP rasters\n";
            }
            return "";
        }

        #endregion

        #region Processing

        private void btnAdd_Click(object sender, EventArgs e)
        {
            string msg = Utils.MissingDataMsg(txtName.Text, "HVRA name");
            foreach (HVRAData hvra in mWNVCAgent.HVRAs)
            {
                if (hvra.Name == txtName.Text)
                {
                    msg += "HVRA " + txtName.Text + " already exists\n";
                }
            }
            msg += Utils.MissingDataMsg(cboLayer.Text, "HVRA layer");
            if (optFeature.Checked)
            {
                msg += Utils.MissingDataMsg(cboAttribute.Text, "HVRA attribute");
            }
            msg += Utils.NonIntegerMsg(txtImportance.Text, "Relative importance");
            List<float> responses = ReadResponses(grdResponses, ref msg);
            if (mWNVCAgent.HVRAs.Count == 0)
            {
                msg += Utils.MissingDataMsg(cboGrid.Text, "Grid layer");
                if (msg == "")
                {
                    msg = SetupGrid(cboGrid.Text);
                }
            }
            if (msg != "")
            {
                MessageBox.Show("Unable to add HVRA:\n" + msg);
                return;
            }

            HVRAData data = new HVRAData();
            data.Name = txtName.Text;
            if (optRaster.Checked)
            {
                data.HVRARasterLayer = cboLayer.Text;
            }
            else
            {
                data.SetHVRAFeatureLayerAndAttribute(cboLayer.Text, cboAttribute.Text);
            }
            data.Importance = int.Parse(txtImportance.Text);
            data.Proportions = responses;
            mWNVCAgent.AddHVRA(data);
            ListHVRAs();
            txtName.Text = "";
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (lstHVRAs.SelectedIndex > -1)
            {
                mWNVCAgent.HVRAs.Remove((HVRAData)lstHVRAs.SelectedItem);
                ListHVRAs();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            lblName = new Label { Text = "HVRA name", Location = new System.Drawing.Point(12, 15), AutoSize = true };
            txtName = new TextBox { Name = "txtName", Location = new System.Drawing.Point(120, 12), Size = new System.Drawing.Size(150, 20) };
            optRaster = new RadioButton { Name = "optRaster", Text = "Raster layer", Checked = true, Location = new System.Drawing.Point(12, 40), AutoSize = true };
            optFeature = new RadioButton { Name = "optFeature", Text = "Feature layer", Location = new System.Drawing.Point(120, 40), AutoSize = true };
            lblLayer = new Label { Text = "HVRA layer", Location = new System.Drawing.Point(12, 68), AutoSize = true };
            cboLayer = new ComboBox { Name = "cboLayer", DropDownStyle = ComboBoxStyle.DropDownList, Location = new System.Drawing.Point(120, 65), Size = new System.Drawing.Size(150, 21) };
            lblAttribute = new Label { Text = "Attribute (1 = HVRA)", Location = new System.Drawing.Point(12, 95), AutoSize = true, Visible = false };
            cboAttribute = new ComboBox { Name = "cboAttribute", DropDownStyle = ComboBoxStyle.DropDownList, Location = new System.Drawing.Point(120, 92), Size = new System.Drawing.Size(150, 21), Visible = false };
            lblImportance = new Label { Text = "Relative importance", Location = new System.Drawing.Point(12, 122), AutoSize = true };
            txtImportance = new TextBox { Name = "txtImportance", Text = "1", Location = new System.Drawing.Point(120, 119), Size = new System.Drawing.Size(50, 20) };
            lblGrid = new Label { Text = "Grid (raster layer)", Location = new System.Drawing.Point(12, 149), AutoSize = true };
            cboGrid = new ComboBox { Name = "cboGrid", DropDownStyle = ComboBoxStyle.DropDownList, Location = new System.Drawing.Point(120, 146), Size = new System.Drawing.Size(150, 21) };
            lblResponses = new Label { Text = "Response by flame length", Location = new System.Drawing.Point(290, 15), AutoSize = true };
            grdResponses = new DataGridView
            {
                Name = "grdResponses", Location = new System.Drawing.Point(290, 35), Size = new System.Drawing.Size(230, 230),
                AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false
            };
            grdResponses.Columns.Add("colClass", "Flame length");
            grdResponses.Columns.Add("colResponse", "Response");
            grdResponses.Columns[0].ReadOnly = true;
            lblHVRAs = new Label { Text = "HVRAs", Location = new System.Drawing.Point(12, 180), AutoSize = true };
            lstHVRAs = new ListBox { Name = "lstHVRAs", Location = new System.Drawing.Point(12, 198), Size = new System.Drawing.Size(258, 67) };
            btnAdd = new Button { Name = "btnAdd", Text = "Add HVRA", Location = new System.Drawing.Point(12, 280), Size = new System.Drawing.Size(95, 23) };
            btnRemove = new Button { Name = "btnRemove", Text = "Remove HVRA", Location = new System.Drawing.Point(113, 280), Size = new System.Drawing.Size(95, 23) };
            btnClose = new Button { Name = "btnClose", Text = "Close", Location = new System.Drawing.Point(455, 280), Size = new System.Drawing.Size(65, 23) };
            optRaster.CheckedChanged += new EventHandler(optRaster_CheckedChanged);
            cboLayer.SelectedIndexChanged += new EventHandler(cboLayer_SelectedIndexChanged);
            btnAdd.Click += new EventHandler(btnAdd_Click);
            btnRemove.Click += new EventHandler(btnRemove_Click);
            btnClose.Click += new EventHandler(btnClose_Click);
            SuspendLayout();
            Controls.AddRange(new Control[] { lblName, txtName, optRaster, optFeature, lblLayer, cboLayer, lblAttribute, cboAttribute,
                lblImportance, txtImportance, lblGrid, cboGrid, lblResponses, grdResponses, lblHVRAs, lstHVRAs, btnAdd, btnRemove, btnClose });
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(534, 315);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = "HVRAWin";
            Text = "HVRAs";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
