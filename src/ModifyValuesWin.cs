/*
 * Collects a list of value changes for a chosen raster layer and builds a new raster from them.
 * Each handler writes its choice straight into the static ModifyOptions fields, so there is no
 * separate submit step: layer names, selection type, attribute, integer flag, target folder,
 * raster name and ChangeList. SetupForm must run after construction to fill the layer lists, set
 * defaults and start an empty ChangeList. Add and Remove keep ChangeList and the lstChanges rows
 * in the same order. Create Raster first adds any pending entry, then checks the inputs, sets up
 * RasterMask and calls ModifyAgent.MakeRaster.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Framework;
using ESRI.ArcGIS.DataSourcesRaster ;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.GeoAnalyst;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geoprocessor;
using ESRI.ArcGIS.Geoprocessing;
using ESRI.ArcGIS.DataManagementTools;
#endregion

namespace ArcFuels
{
    class ModifyValuesWin : Form
    {
        private ComboBox cboModify;
        private Label lblLayer;
        private GroupBox grpValues;
        private RadioButton optRelative;
        private RadioButton optBetween;
        private Panel pnlRelative;
        private ComboBox cboRelative;
        private TextBox txtRelative;
        private Label lblValue1;
        private Panel pnlBetween;
        private TextBox txtLow;
        private ComboBox cboLow;
        private ComboBox cboHigh;
        private TextBox txtHigh;
        private Label lblValue2;
        private ComboBox cboChange;
        private TextBox txtChange;
        private Label lblChange;
        private Button btnAdd;
        private Label lblList;
        private ListView lstChanges;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private Button btnRemove;
        private GroupBox grpSelect;
        private RadioButton optAll;
        private RadioButton optRasterSelect;
        private ComboBox cboRasterSelect;
        private RadioButton optShapeSelect;
        private ComboBox cboShapeSelect;
        private Label lblAttribute;
        private ComboBox cboAttribute;
        private GroupBox grpDataType;
        private Label lblDataType;
        private RadioButton optInteger;
        private RadioButton optFloat;
        private GroupBox grpExtent;
        private ExtentForm extentForm1;
        private TextBox txtFolder;
        private Label lblFolder;
        private Button btnBrowseFolder;
        private TextBox txtRaster;
        private Label lblRaster;
        private Button btnNewRaster;
        private Button btnClose;
        private IContainer components = null;

        internal ModifyValuesWin()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Call once before showing the form; the combo and radio defaults set here fire their
        /// change handlers, which fill ModifyOptions.
        /// </summary>
        internal void SetupForm()
        {
            UIMode.StartDisplayMode();
            Utils.LoadRasterLayerNames(cboModify);
            Utils.LoadRasterLayerNames(cboRasterSelect);
            Utils.LoadFeatureLayerNames(cboShapeSelect);
            cboRelative.SelectedIndex = 0;
            // The designer places pnlBetween at x 165, while pnlRelative sits at x 30; moving it
            // here stacks both panels in one spot, and the radio handlers show only one of them.
            pnlBetween.Left = 30;
            cboLow.SelectedIndex = 0;
            cboHigh.SelectedIndex = 0;
            cboChange.SelectedIndex = 0;
            // Restores the last data-type choice; checking either button fires its handler, which
            // writes the same value back to bInteger.
            if (ModifyOptions.bInteger)
                optInteger.Checked = true;
            else
                optFloat.Checked = true;
            extentForm1.optSelected.Text = "Extent of the Layer to Modify";
            txtFolder.Text = AFProject.OutputFolder;
            // Starts the shared change list empty, so its indexes line up with lstChanges rows
            // added afterwards.
            ModifyOptions.ChangeList = new List<ModificationItem>();
            UIMode.EndDisplayMode();
        }

        /// <summary>
        /// Choosing the layer to modify also presets the output data type and refreshes the extent
        /// controls for it.
        /// </summary>
        private void cboModify_SelectedIndexChanged(object sender, EventArgs e)
        {
            ModifyOptions.ModifyLayerName = cboModify.Text;
            SetDataTypeFromLayer(cboModify.Text);
            ShowExtent();
        }

        private void SetDataTypeFromLayer(string sName)
        {
            IRaster modifyRaster = Utils.GetRasterByName(sName);
            if (modifyRaster != null)
            {
                IRasterBandCollection bands = (IRasterBandCollection) modifyRaster;
                // Only the first band decides the type: an integer band checks Integer, anything
                // else checks Floating Point. Nothing changes when no raster has that name.
                IRasterProps props = (IRasterProps) bands.Item(0);
                if (props.IsInteger)
                    optInteger.Checked = true;
                else
                    optFloat.Checked = true;
            }  // if layer found
        }  // SetDataTypeFromLayer()

        private void ShowExtent()
        {
            string sMsg = Utils.MissingDataMsg(cboModify.Text, "");
            // Extent controls are set up only when MissingDataMsg reports nothing, which is an
            // empty string.
            if (sMsg == "")
                extentForm1.SetupForModify();
        }




        private void optRelative_CheckedChanged(object sender, EventArgs e)
        {
            if (optRelative.Checked)
                pnlRelative.Visible = true;
            else
                pnlRelative.Visible = false;
        }  // optRelative_CheckedChanged()

        private void optBetween_CheckedChanged(object sender, EventArgs e)
        {
            if (optBetween.Checked)
                pnlBetween.Visible = true;
            else
                pnlBetween.Visible = false;
        }  // optBetween_CheckedChanged()

        /// <summary>
        /// Builds one ModificationItem from the visible value panel and the change fields. Any text
        /// that fails float parsing leaves item null, so nothing is added and no message is shown.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            ModificationItem item = null;
            // cboChange order is Replace with, Multiply by, Add, giving operators "->", "*" and
            // "+" for indexes 0, 1 and 2.
            string sOperator = "->";
            if (cboChange.SelectedIndex == 1)
                sOperator = "*";
            if (cboChange.SelectedIndex == 2)
                sOperator = "+";
            float fHigh;
            float fLow;
            float fChange;
            if (optRelative.Checked)  // relative
            {
                if (float.TryParse(txtRelative.Text, out fLow))
                    if (float.TryParse(txtChange.Text, out fChange))
                    {
                        // Example: "=" with value 5 and Multiply by 2 gives ModificationItem(5,
                        // "=", "*", 2). Only the value box is cleared, so the same change can be
                        // reused.
                        item = new ModificationItem(fLow, cboRelative.Text, sOperator, fChange);
                        txtRelative.Text = "";
                    }
            }
            else if (float.TryParse(txtLow.Text, out fLow))
                     if (float.TryParse(txtHigh.Text, out fHigh))
                         if (float.TryParse(txtChange.Text, out fChange))
                         {
                             // Example: 10 "<" value "<=" 20 and Add 3 gives ModificationItem(10,
                             // "<", 20, "<=", "+", 3).
                             item = new ModificationItem(fLow, cboLow.Text, fHigh, cboHigh.Text, sOperator, fChange);
                             txtLow.Text = "";
                             txtHigh.Text = "";
                         }
            if (item != null)  // add to list
            {
                // The list entry and the display row are added together, which keeps row n
                // matching ChangeList[n].
                ModifyOptions.ChangeList.Add(item);
                ListViewItem viewItem = new ListViewItem(item.ValuesString);
                viewItem.SubItems.Add(item.ChangeString);
                lstChanges.Items.Add(viewItem);
            }  // if itemAdd
        }  // btnAdd_Click()

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (lstChanges.SelectedIndices.Count > 0)
            {
                // The index is read before the row is removed, because removing the row clears the
                // selection. MultiSelect is off, so there is at most one selected row.
                int iIndex = lstChanges.SelectedIndices[0];
                lstChanges.Items.Remove(lstChanges.SelectedItems[0]);
                ModifyOptions.ChangeList.RemoveAt(iIndex);               
            }
        }  // btnRemove_Click


        /// <summary>
        /// Clearing the two combos sets their index to -1, and their handlers ignore -1, so they do
        /// not re-check their radio buttons.
        /// </summary>
        private void optAll_CheckedChanged(object sender, EventArgs e)
        {
            if (optAll.Checked)
            {
                cboRasterSelect.SelectedIndex = -1;
                cboShapeSelect.SelectedIndex = -1;
                cboAttribute.Items.Clear();
                ModifyOptions.SelectType = "all";
                ModifyOptions.SelectLayerName = "";
            }
        }  // optAll_CheckedChanged


        private void optRasterSelect_CheckedChanged(object sender, EventArgs e)
        {
            if (optRasterSelect.Checked)
                ModifyOptions.SelectType = "raster";
        }  // optRasterSelect_CheckedChanged

        /// <summary>
        /// Picking a raster also checks its radio button, and that button's handler then sets
        /// SelectType to "raster".
        /// </summary>
        private void cboRasterSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboRasterSelect.SelectedIndex > -1)
            {
                ModifyOptions.SelectLayerName = cboRasterSelect.Text;
                optRasterSelect.Checked = true;
            }
        }  // cboRasterSelect_SelectedIndexChanged



        private void optShapeSelect_CheckedChanged(object sender, EventArgs e)
        {
            if (optShapeSelect.Checked)
                ModifyOptions.SelectType = "shape";
        }  // optShapeSelect_CheckedChanged


        /// <summary>
        /// Picking a polygon layer reloads cboAttribute with that layer's attributes, then checks
        /// optShapeSelect, which sets SelectType to "shape".
        /// </summary>
        private void cboShapeSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboShapeSelect.SelectedIndex > -1)
            {
                ModifyOptions.SelectLayerName = cboShapeSelect.Text;
                IFeatureLayer  featLayer = (IFeatureLayer) Utils.GetLayerByName(cboShapeSelect.Text);
                Utils.LoadAttributes(featLayer.FeatureClass, cboAttribute);
                optShapeSelect.Checked = true;
                
            }
        }  // cboShapeSelect_SelectedIndexChanged


        private void cboAttribute_SelectedIndexChanged(object sender, EventArgs e)
        {
            ModifyOptions.SelectAttribute = cboAttribute.Text;
        }  // cboAttribute_SelectedIndexChanged

        /// <summary>
        /// This handler and optFloat's both read optInteger. The two buttons share a group, so
        /// either event leaves bInteger true only when Integer is checked.
        /// </summary>
        private void optInteger_CheckedChanged(object sender, EventArgs e)
        {
            ModifyOptions.bInteger = optInteger.Checked;
        }  // optInteger_CheckedChanged

        private void optFloat_CheckedChanged(object sender, EventArgs e)
        {
            // Reads optInteger on purpose; see the note on optInteger_CheckedChanged.
            ModifyOptions.bInteger = optInteger.Checked;
        }  // optFloat_CheckedChanged


        private void btnBrowseFolder_Click(object sender, EventArgs e)
        {
            // The picked folder lands in txtFolder, and its TextChanged handler copies it into
            // ModifyOptions.TargetFolder.
            Utils.BrowseForFolder("Select Target Folder", AFProject.ArcFuelsFolder, txtFolder);
        }

        private void txtFolder_TextChanged(object sender, EventArgs e)
        {
            ModifyOptions.TargetFolder = txtFolder.Text;
        }  // txtFolder_TextChanged

        private void txtRaster_TextChanged(object sender, EventArgs e)
        {
            ModifyOptions.RasterName = txtRaster.Text;
        }  // txtRaster_TextChanged

        private void btnNewRaster_Click(object sender, EventArgs e)
        {
            // Parsing fails on the empty value boxes left by a completed Add, so this call adds
            // only an entry that is typed in full but not yet added.
            btnAdd_Click(null, null);  // if item entered in list but Add button not pressed
            if (bValidInputs())
            {
                // RasterMask is set up before the agent is created and MakeRaster runs; both steps
                // happen only after every input check passes.
                RasterMask.SetupMask();
                ModifyAgent agent = new ModifyAgent();
                agent.MakeRaster();
            }
        }  // btnNewRaster_Click()


        /// <summary>
        /// Appends one line per problem and shows them all in one box. Each check adds text only
        /// when it fails, so an empty result means every check passed and nothing is built.
        /// </summary>
        private bool bValidInputs()
        {
            string sMsg = Utils.MissingDataMsg(cboModify.Text, "Layer to Modify");
            if (lstChanges.Items.Count == 0)
                sMsg += "No values to modify\n";
            // The selection layer and the attribute are checked only for the selection mode that
            // is currently on.
            if (optRasterSelect.Checked)
                sMsg += Utils.MissingDataMsg(cboRasterSelect.Text, "Selected pixels layer");
            if (optShapeSelect.Checked)
            {
                sMsg += Utils.MissingDataMsg(cboShapeSelect.Text, "Selected polygons layer");
                sMsg += Utils.MissingDataMsg(cboAttribute.Text, "Selecting attribute");
            }
            // The extent control and the target fields add their own messages to the same list.
            sMsg += extentForm1.InvalidExtentMsg();
            sMsg += InvalidTargetMsg();
            if (sMsg == "")
                return true;
            MessageBox.Show("Unable to create raster:\n" + sMsg);
            return false;
        } // bValidInputs()

        /// <summary>
        /// Checks the target folder and raster name and returns their problems as text, empty when
        /// there are none.
        /// </summary>
        private string InvalidTargetMsg()
        {
            string sMsg = Utils.MissingDataMsg(txtFolder.Text, "Target Folder");
            sMsg += Utils.MissingDataMsg(txtRaster.Text, "Raster Name");
            // A name of 13 characters passes; 14 or more adds this message.
            if (txtRaster.Text.Length > 13)
                sMsg += "Raster Name cannot have more than 13 characters\n";
            if (Utils.bUnresolvedFileConflict(txtFolder.Text, txtRaster.Text))
                sMsg = "File name conflict not resolved";
            return sMsg;
        }  // InvalidTargetMsg

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then lets the base form
        /// release its controls.
        /// </summary>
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
            this.cboModify = new System.Windows.Forms.ComboBox();
            this.lblLayer = new System.Windows.Forms.Label();
            this.grpValues = new System.Windows.Forms.GroupBox();
            this.pnlRelative = new System.Windows.Forms.Panel();
            this.lblValue1 = new System.Windows.Forms.Label();
            this.cboRelative = new System.Windows.Forms.ComboBox();
            this.txtRelative = new System.Windows.Forms.TextBox();
            this.pnlBetween = new System.Windows.Forms.Panel();
            this.cboHigh = new System.Windows.Forms.ComboBox();
            this.lblValue2 = new System.Windows.Forms.Label();
            this.cboLow = new System.Windows.Forms.ComboBox();
            this.txtHigh = new System.Windows.Forms.TextBox();
            this.txtLow = new System.Windows.Forms.TextBox();
            this.optBetween = new System.Windows.Forms.RadioButton();
            this.optRelative = new System.Windows.Forms.RadioButton();
            this.lblChange = new System.Windows.Forms.Label();
            this.cboChange = new System.Windows.Forms.ComboBox();
            this.txtChange = new System.Windows.Forms.TextBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.lblList = new System.Windows.Forms.Label();
            this.lstChanges = new System.Windows.Forms.ListView();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.btnRemove = new System.Windows.Forms.Button();
            this.grpSelect = new System.Windows.Forms.GroupBox();
            this.optAll = new System.Windows.Forms.RadioButton();
            this.cboRasterSelect = new System.Windows.Forms.ComboBox();
            this.optRasterSelect = new System.Windows.Forms.RadioButton();
            this.cboShapeSelect = new System.Windows.Forms.ComboBox();
            this.optShapeSelect = new System.Windows.Forms.RadioButton();
            this.cboAttribute = new System.Windows.Forms.ComboBox();
            this.lblAttribute = new System.Windows.Forms.Label();
            this.grpDataType = new System.Windows.Forms.GroupBox();
            this.lblDataType = new System.Windows.Forms.Label();
            this.optFloat = new System.Windows.Forms.RadioButton();
            this.optInteger = new System.Windows.Forms.RadioButton();
            this.grpExtent = new System.Windows.Forms.GroupBox();
            this.extentForm1 = new ExtentForm();
            this.txtFolder = new System.Windows.Forms.TextBox();
            this.lblFolder = new System.Windows.Forms.Label();
            this.btnBrowseFolder = new System.Windows.Forms.Button();
            this.txtRaster = new System.Windows.Forms.TextBox();
            this.lblRaster = new System.Windows.Forms.Label();
            this.btnNewRaster = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.grpValues.SuspendLayout();
            this.pnlRelative.SuspendLayout();
            this.pnlBetween.SuspendLayout();
            this.grpSelect.SuspendLayout();
            this.grpDataType.SuspendLayout();
            this.grpExtent.SuspendLayout();
            this.SuspendLayout();
            // 
            // cboModify
            // 
            this.cboModify.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboModify.FormattingEnabled = true;
            this.cboModify.Location = new System.Drawing.Point(100, 12);
            this.cboModify.Name = "cboModify";
            this.cboModify.Size = new System.Drawing.Size(164, 21);
            this.cboModify.TabIndex = 86;
            this.cboModify.SelectedIndexChanged += new System.EventHandler(this.cboModify_SelectedIndexChanged);
            // 
            // lblLayer
            // 
            this.lblLayer.AutoSize = true;
            this.lblLayer.Location = new System.Drawing.Point(15, 15);
            this.lblLayer.Name = "lblLayer";
            this.lblLayer.Size = new System.Drawing.Size(79, 13);
            this.lblLayer.TabIndex = 87;
            this.lblLayer.Text = "Layer to Modify";
            // 
            // grpValues
            // 
            this.grpValues.Controls.Add(this.pnlRelative);
            this.grpValues.Controls.Add(this.pnlBetween);
            this.grpValues.Controls.Add(this.optBetween);
            this.grpValues.Controls.Add(this.optRelative);
            this.grpValues.Location = new System.Drawing.Point(12, 39);
            this.grpValues.Name = "grpValues";
            this.grpValues.Size = new System.Drawing.Size(408, 74);
            this.grpValues.TabIndex = 120;
            this.grpValues.TabStop = false;
            this.grpValues.Text = "Value(s) to change:";
            // 
            // pnlRelative
            // 
            this.pnlRelative.Controls.Add(this.lblValue1);
            this.pnlRelative.Controls.Add(this.cboRelative);
            this.pnlRelative.Controls.Add(this.txtRelative);
            this.pnlRelative.Location = new System.Drawing.Point(30, 40);
            this.pnlRelative.Name = "pnlRelative";
            this.pnlRelative.Size = new System.Drawing.Size(138, 28);
            this.pnlRelative.TabIndex = 121;
            // 
            // lblValue1
            // 
            this.lblValue1.AutoSize = true;
            this.lblValue1.Location = new System.Drawing.Point(3, 5);
            this.lblValue1.Name = "lblValue1";
            this.lblValue1.Size = new System.Drawing.Size(33, 13);
            this.lblValue1.TabIndex = 119;
            this.lblValue1.Text = "value";
            // 
            // cboRelative
            // 
            this.cboRelative.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRelative.FormattingEnabled = true;
            this.cboRelative.Items.AddRange(new object[] {
            "=",
            ">=",
            ">",
            "<=",
            "<"});
            this.cboRelative.Location = new System.Drawing.Point(42, 2);
            this.cboRelative.Name = "cboRelative";
            this.cboRelative.Size = new System.Drawing.Size(40, 21);
            this.cboRelative.TabIndex = 118;
            // 
            // txtRelative
            // 
            this.txtRelative.Location = new System.Drawing.Point(88, 2);
            this.txtRelative.Name = "txtRelative";
            this.txtRelative.Size = new System.Drawing.Size(44, 20);
            this.txtRelative.TabIndex = 105;
            this.txtRelative.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // pnlBetween
            // 
            this.pnlBetween.Controls.Add(this.cboHigh);
            this.pnlBetween.Controls.Add(this.lblValue2);
            this.pnlBetween.Controls.Add(this.cboLow);
            this.pnlBetween.Controls.Add(this.txtHigh);
            this.pnlBetween.Controls.Add(this.txtLow);
            this.pnlBetween.Location = new System.Drawing.Point(165, 40);
            this.pnlBetween.Name = "pnlBetween";
            this.pnlBetween.Size = new System.Drawing.Size(233, 28);
            this.pnlBetween.TabIndex = 119;
            this.pnlBetween.Visible = false;
            // 
            // cboHigh
            // 
            this.cboHigh.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboHigh.FormattingEnabled = true;
            this.cboHigh.Items.AddRange(new object[] {
            "<=",
            "<"});
            this.cboHigh.Location = new System.Drawing.Point(142, 2);
            this.cboHigh.Name = "cboHigh";
            this.cboHigh.Size = new System.Drawing.Size(40, 21);
            this.cboHigh.TabIndex = 118;
            // 
            // lblValue2
            // 
            this.lblValue2.AutoSize = true;
            this.lblValue2.Location = new System.Drawing.Point(103, 5);
            this.lblValue2.Name = "lblValue2";
            this.lblValue2.Size = new System.Drawing.Size(33, 13);
            this.lblValue2.TabIndex = 104;
            this.lblValue2.Text = "value";
            // 
            // cboLow
            // 
            this.cboLow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLow.FormattingEnabled = true;
            this.cboLow.Items.AddRange(new object[] {
            "<=",
            "<"});
            this.cboLow.Location = new System.Drawing.Point(57, 2);
            this.cboLow.Name = "cboLow";
            this.cboLow.Size = new System.Drawing.Size(40, 21);
            this.cboLow.TabIndex = 117;
            // 
            // txtHigh
            // 
            this.txtHigh.Location = new System.Drawing.Point(188, 2);
            this.txtHigh.Name = "txtHigh";
            this.txtHigh.Size = new System.Drawing.Size(44, 20);
            this.txtHigh.TabIndex = 105;
            this.txtHigh.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtLow
            // 
            this.txtLow.Location = new System.Drawing.Point(7, 2);
            this.txtLow.Name = "txtLow";
            this.txtLow.Size = new System.Drawing.Size(44, 20);
            this.txtLow.TabIndex = 115;
            this.txtLow.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // optBetween
            // 
            this.optBetween.AutoSize = true;
            this.optBetween.Location = new System.Drawing.Point(94, 19);
            this.optBetween.Name = "optBetween";
            this.optBetween.Size = new System.Drawing.Size(67, 17);
            this.optBetween.TabIndex = 116;
            this.optBetween.Text = "Between";
            this.optBetween.UseVisualStyleBackColor = true;
            this.optBetween.CheckedChanged += new System.EventHandler(this.optBetween_CheckedChanged);
            // 
            // optRelative
            // 
            this.optRelative.AutoSize = true;
            this.optRelative.Checked = true;
            this.optRelative.Location = new System.Drawing.Point(12, 19);
            this.optRelative.Name = "optRelative";
            this.optRelative.Size = new System.Drawing.Size(76, 17);
            this.optRelative.TabIndex = 114;
            this.optRelative.TabStop = true;
            this.optRelative.Text = "Relative to";
            this.optRelative.UseVisualStyleBackColor = true;
            this.optRelative.CheckedChanged += new System.EventHandler(this.optRelative_CheckedChanged);
            // 
            // lblChange
            // 
            this.lblChange.AutoSize = true;
            this.lblChange.Location = new System.Drawing.Point(18, 124);
            this.lblChange.Name = "lblChange";
            this.lblChange.Size = new System.Drawing.Size(88, 13);
            this.lblChange.TabIndex = 113;
            this.lblChange.Text = "Change to make:";
            // 
            // cboChange
            // 
            this.cboChange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboChange.FormattingEnabled = true;
            this.cboChange.Items.AddRange(new object[] {
            "Replace with",
            "Multiply by",
            "Add"});
            this.cboChange.Location = new System.Drawing.Point(112, 121);
            this.cboChange.Name = "cboChange";
            this.cboChange.Size = new System.Drawing.Size(93, 21);
            this.cboChange.TabIndex = 114;
            // 
            // txtChange
            // 
            this.txtChange.Location = new System.Drawing.Point(211, 121);
            this.txtChange.Name = "txtChange";
            this.txtChange.Size = new System.Drawing.Size(44, 20);
            this.txtChange.TabIndex = 115;
            this.txtChange.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(326, 119);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(94, 23);
            this.btnAdd.TabIndex = 106;
            this.btnAdd.Text = "Add to List >";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // lblList
            // 
            this.lblList.AutoSize = true;
            this.lblList.Location = new System.Drawing.Point(470, 24);
            this.lblList.Name = "lblList";
            this.lblList.Size = new System.Drawing.Size(79, 13);
            this.lblList.TabIndex = 107;
            this.lblList.Text = "List of changes";
            // 
            // lstChanges
            // 
            this.lstChanges.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lstChanges.FullRowSelect = true;
            this.lstChanges.LabelWrap = false;
            this.lstChanges.Location = new System.Drawing.Point(432, 40);
            this.lstChanges.MultiSelect = false;
            this.lstChanges.Name = "lstChanges";
            this.lstChanges.Size = new System.Drawing.Size(160, 248);
            this.lstChanges.TabIndex = 108;
            this.lstChanges.UseCompatibleStateImageBehavior = false;
            this.lstChanges.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Value(s)";
            this.columnHeader1.Width = 95;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Change";
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(454, 294);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(116, 23);
            this.btnRemove.TabIndex = 109;
            this.btnRemove.Text = "Remove from List";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // grpSelect
            // 
            this.grpSelect.Controls.Add(this.optAll);
            this.grpSelect.Controls.Add(this.cboRasterSelect);
            this.grpSelect.Controls.Add(this.optRasterSelect);
            this.grpSelect.Controls.Add(this.cboShapeSelect);
            this.grpSelect.Controls.Add(this.optShapeSelect);
            this.grpSelect.Controls.Add(this.cboAttribute);
            this.grpSelect.Controls.Add(this.lblAttribute);
            this.grpSelect.Location = new System.Drawing.Point(12, 144);
            this.grpSelect.Name = "grpSelect";
            this.grpSelect.Size = new System.Drawing.Size(408, 115);
            this.grpSelect.TabIndex = 119;
            this.grpSelect.TabStop = false;
            // 
            // optAll
            // 
            this.optAll.AutoSize = true;
            this.optAll.Checked = true;
            this.optAll.Location = new System.Drawing.Point(12, 11);
            this.optAll.Name = "optAll";
            this.optAll.Size = new System.Drawing.Size(105, 17);
            this.optAll.TabIndex = 89;
            this.optAll.TabStop = true;
            this.optAll.Text = "Apply to all pixels";
            this.optAll.UseVisualStyleBackColor = true;
            this.optAll.CheckedChanged += new System.EventHandler(this.optAll_CheckedChanged);
            // 
            // cboRasterSelect
            // 
            this.cboRasterSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRasterSelect.FormattingEnabled = true;
            this.cboRasterSelect.Location = new System.Drawing.Point(228, 33);
            this.cboRasterSelect.Name = "cboRasterSelect";
            this.cboRasterSelect.Size = new System.Drawing.Size(164, 21);
            this.cboRasterSelect.TabIndex = 98;
            this.cboRasterSelect.SelectedIndexChanged += new System.EventHandler(this.cboRasterSelect_SelectedIndexChanged);
            // 
            // optRasterSelect
            // 
            this.optRasterSelect.AutoSize = true;
            this.optRasterSelect.Location = new System.Drawing.Point(12, 34);
            this.optRasterSelect.Name = "optRasterSelect";
            this.optRasterSelect.Size = new System.Drawing.Size(205, 17);
            this.optRasterSelect.TabIndex = 97;
            this.optRasterSelect.Text = "Apply to selected pixels ( >0 ) in raster:";
            this.optRasterSelect.UseVisualStyleBackColor = true;
            this.optRasterSelect.CheckedChanged += new System.EventHandler(this.optRasterSelect_CheckedChanged);
            // 
            // cboShapeSelect
            // 
            this.cboShapeSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboShapeSelect.FormattingEnabled = true;
            this.cboShapeSelect.Location = new System.Drawing.Point(228, 60);
            this.cboShapeSelect.Name = "cboShapeSelect";
            this.cboShapeSelect.Size = new System.Drawing.Size(164, 21);
            this.cboShapeSelect.TabIndex = 100;
            this.cboShapeSelect.SelectedIndexChanged += new System.EventHandler(this.cboShapeSelect_SelectedIndexChanged);
            // 
            // optShapeSelect
            // 
            this.optShapeSelect.AutoSize = true;
            this.optShapeSelect.Location = new System.Drawing.Point(12, 61);
            this.optShapeSelect.Name = "optShapeSelect";
            this.optShapeSelect.Size = new System.Drawing.Size(190, 17);
            this.optShapeSelect.TabIndex = 99;
            this.optShapeSelect.Text = "Apply to selected polygons in layer:";
            this.optShapeSelect.UseVisualStyleBackColor = true;
            this.optShapeSelect.CheckedChanged += new System.EventHandler(this.optShapeSelect_CheckedChanged);
            // 
            // cboAttribute
            // 
            this.cboAttribute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAttribute.FormattingEnabled = true;
            this.cboAttribute.Location = new System.Drawing.Point(228, 87);
            this.cboAttribute.Name = "cboAttribute";
            this.cboAttribute.Size = new System.Drawing.Size(164, 21);
            this.cboAttribute.TabIndex = 101;
            this.cboAttribute.SelectedIndexChanged += new System.EventHandler(this.cboAttribute_SelectedIndexChanged);
            // 
            // lblAttribute
            // 
            this.lblAttribute.AutoSize = true;
            this.lblAttribute.Location = new System.Drawing.Point(41, 89);
            this.lblAttribute.Name = "lblAttribute";
            this.lblAttribute.Size = new System.Drawing.Size(95, 13);
            this.lblAttribute.TabIndex = 114;
            this.lblAttribute.Text = "Selecting attribute:";
            // 
            // grpDataType
            // 
            this.grpDataType.Controls.Add(this.lblDataType);
            this.grpDataType.Controls.Add(this.optFloat);
            this.grpDataType.Controls.Add(this.optInteger);
            this.grpDataType.Location = new System.Drawing.Point(12, 259);
            this.grpDataType.Name = "grpDataType";
            this.grpDataType.Size = new System.Drawing.Size(408, 37);
            this.grpDataType.TabIndex = 88;
            this.grpDataType.TabStop = false;
            // 
            // lblDataType
            // 
            this.lblDataType.AutoSize = true;
            this.lblDataType.Location = new System.Drawing.Point(6, 16);
            this.lblDataType.Name = "lblDataType";
            this.lblDataType.Size = new System.Drawing.Size(130, 13);
            this.lblDataType.TabIndex = 114;
            this.lblDataType.Text = "Data type of output raster:\r\n";
            // 
            // optFloat
            // 
            this.optFloat.AutoSize = true;
            this.optFloat.Location = new System.Drawing.Point(278, 14);
            this.optFloat.Name = "optFloat";
            this.optFloat.Size = new System.Drawing.Size(89, 17);
            this.optFloat.TabIndex = 2;
            this.optFloat.Text = "Floating Point";
            this.optFloat.UseVisualStyleBackColor = true;
            this.optFloat.CheckedChanged += new System.EventHandler(this.optFloat_CheckedChanged);
            // 
            // optInteger
            // 
            this.optInteger.AutoSize = true;
            this.optInteger.Checked = true;
            this.optInteger.Location = new System.Drawing.Point(180, 14);
            this.optInteger.Name = "optInteger";
            this.optInteger.Size = new System.Drawing.Size(58, 17);
            this.optInteger.TabIndex = 1;
            this.optInteger.TabStop = true;
            this.optInteger.Text = "Integer";
            this.optInteger.UseVisualStyleBackColor = true;
            this.optInteger.CheckedChanged += new System.EventHandler(this.optInteger_CheckedChanged);
            // 
            // grpExtent
            // 
            this.grpExtent.Controls.Add(this.extentForm1);
            this.grpExtent.Location = new System.Drawing.Point(12, 302);
            this.grpExtent.Name = "grpExtent";
            this.grpExtent.Size = new System.Drawing.Size(408, 167);
            this.grpExtent.TabIndex = 112;
            this.grpExtent.TabStop = false;
            this.grpExtent.Text = "Extent of output raster";
            // 
            // extentForm1
            // 
            this.extentForm1.Location = new System.Drawing.Point(12, 14);
            this.extentForm1.Name = "extentForm1";
            this.extentForm1.Size = new System.Drawing.Size(380, 151);
            this.extentForm1.TabIndex = 111;
            // 
            // txtFolder
            // 
            this.txtFolder.Location = new System.Drawing.Point(93, 475);
            this.txtFolder.Name = "txtFolder";
            this.txtFolder.Size = new System.Drawing.Size(364, 20);
            this.txtFolder.TabIndex = 95;
            this.txtFolder.TextChanged += new System.EventHandler(this.txtFolder_TextChanged);
            // 
            // lblFolder
            // 
            this.lblFolder.AutoSize = true;
            this.lblFolder.Location = new System.Drawing.Point(15, 478);
            this.lblFolder.Name = "lblFolder";
            this.lblFolder.Size = new System.Drawing.Size(70, 13);
            this.lblFolder.TabIndex = 94;
            this.lblFolder.Text = "Target Folder";
            // 
            // btnBrowseFolder
            // 
            this.btnBrowseFolder.Location = new System.Drawing.Point(463, 473);
            this.btnBrowseFolder.Name = "btnBrowseFolder";
            this.btnBrowseFolder.Size = new System.Drawing.Size(24, 23);
            this.btnBrowseFolder.TabIndex = 96;
            this.btnBrowseFolder.Text = "...";
            this.btnBrowseFolder.UseVisualStyleBackColor = true;
            this.btnBrowseFolder.Click += new System.EventHandler(this.btnBrowseFolder_Click);
            // 
            // txtRaster
            // 
            this.txtRaster.Location = new System.Drawing.Point(93, 501);
            this.txtRaster.Name = "txtRaster";
            this.txtRaster.Size = new System.Drawing.Size(133, 20);
            this.txtRaster.TabIndex = 91;
            this.txtRaster.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtRaster.TextChanged += new System.EventHandler(this.txtRaster_TextChanged);
            // 
            // lblRaster
            // 
            this.lblRaster.AutoSize = true;
            this.lblRaster.Location = new System.Drawing.Point(15, 504);
            this.lblRaster.Name = "lblRaster";
            this.lblRaster.Size = new System.Drawing.Size(69, 13);
            this.lblRaster.TabIndex = 90;
            this.lblRaster.Text = "Raster Name";
            // 
            // btnNewRaster
            // 
            this.btnNewRaster.Location = new System.Drawing.Point(18, 540);
            this.btnNewRaster.Name = "btnNewRaster";
            this.btnNewRaster.Size = new System.Drawing.Size(94, 23);
            this.btnNewRaster.TabIndex = 101;
            this.btnNewRaster.Text = "Create Raster";
            this.btnNewRaster.UseVisualStyleBackColor = true;
            this.btnNewRaster.Click += new System.EventHandler(this.btnNewRaster_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnClose.Location = new System.Drawing.Point(270, 540);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(65, 23);
            this.btnClose.TabIndex = 110;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ModifyValuesWin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(604, 575);
            this.Controls.Add(this.cboModify);
            this.Controls.Add(this.lblLayer);
            this.Controls.Add(this.grpValues);
            this.Controls.Add(this.txtChange);
            this.Controls.Add(this.cboChange);
            this.Controls.Add(this.lblChange);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.lstChanges);
            this.Controls.Add(this.lblList);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.grpSelect);
            this.Controls.Add(this.grpDataType);
            this.Controls.Add(this.grpExtent);
            this.Controls.Add(this.txtFolder);
            this.Controls.Add(this.lblFolder);
            this.Controls.Add(this.btnBrowseFolder);
            this.Controls.Add(this.txtRaster);
            this.Controls.Add(this.lblRaster);
            this.Controls.Add(this.btnNewRaster);
            this.Controls.Add(this.btnClose);
            this.Name = "ModifyValuesWin";
            this.Text = "Modify Raster Values";
            this.grpValues.ResumeLayout(false);
            this.grpValues.PerformLayout();
            this.pnlRelative.ResumeLayout(false);
            this.pnlRelative.PerformLayout();
            this.pnlBetween.ResumeLayout(false);
            this.pnlBetween.PerformLayout();
            this.grpSelect.ResumeLayout(false);
            this.grpSelect.PerformLayout();
            this.grpDataType.ResumeLayout(false);
            this.grpDataType.PerformLayout();
            this.grpExtent.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
