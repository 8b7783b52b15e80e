/*
 * Computes per-feature wildfire impact values on a flame length probability (FLP) feature class by
 * combining its flame-length bin probabilities with impact values read from an FVS output
 * database. Choosing the FLP layer checks it for bin fields and stores it in
 * RiskOptions.ShapeTable, and it sets mFILPrefix and mFILCount, which the calculation later reads.
 * Choosing the database fills the table, year and field lists, and the user moves input fields
 * into a list that pairs each one with an expected and a conditional output name. Calculate checks
 * the inputs and, when requested, intersects the FLP layer with a stand ID layer into a shapefile
 * that replaces ShapeTable. It then adds any missing output fields, loads the impacts into
 * mImpacts and writes the results through an update cursor.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;

using ESRI.ArcGIS;
using ESRI.ArcGIS.DataSourcesRaster;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geoprocessor;
using ESRI.ArcGIS.Geoprocessing;
using ESRI.ArcGIS.AnalysisTools;
using ESRI.ArcGIS.Carto;

namespace ArcFuels
{
    /// <summary>
    /// User control hosting the impact workflow; SetupForm must run before use so the layer combos
    /// are filled.
    /// </summary>
    internal class ImpactsForm : UserControl
    {
        /// <summary>
        /// Also the item preselected in the stand ID attribute combo each time an FLP layer is
        /// chosen.
        /// </summary>
        const string STAND_FIELD = "RASTERVALU"; //used when no other options for Stand ID attribute
        const string CFL_M = "CFL_m";  //computed flame length in meters
        const string CFL_FT = "CFL_ft"; //computed flame length in feet

        private System.ComponentModel.IContainer components = null;
        private Button btnRemove;
        private Button btnSelect;
        private ListBox lstFields;
        private Label lblSelected;
        private Label label3;
        private Label label1;
        private Label label2;
        private TextBox txtFVSOutputDB;
        private Button btnBrowseOutputDB;
        private ComboBox cboFLP;
        private Label lblFLPLayer;
        private ComboBox cboStandIDAttribute;
        private ComboBox cboTable;
        private Label label5;
        private ComboBox cboYear;
        private Label label6;
        private ComboBox cboFLField;
        private Label label7;
        private CheckBox chkFeet;
        private CheckBox chkMeters;
        private Button btnCalculate;
        private ListView lstSelectedFields;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private Panel pnlCFL;
        private Label lblStandIDAttribute;
        private Label label4;
        private ComboBox cboStandIDLayer;
        private CheckBox chkStandIDLayer;
        private Button btnBrowseFolder;
        private TextBox txtFolder;
        private Label lblFolder;
        private TextBox txtTargetName;
        private Label lblName;
        private Panel pnlIntersect;

        /// <summary>
        /// Created fresh for each calculation run; its step total must match the steps taken in
        /// EnsureSummaryFields and CalculateExpectedImpacts.
        /// </summary>
        private ProgressMeter mProgressMeter;
        /// <summary>
        /// Keyed "standID_category_field", for example "123_4_BA" for stand 123, flame length
        /// category 4 and input field BA; rebuilt on every calculation.
        /// </summary>
        private Dictionary<string, float> mImpacts;
        /// <summary>
        /// Field name prefix of the bin probability fields, refreshed by GetFILCount from
        /// RiskOptions.GetFILPrefix.
        /// </summary>
        private string mFILPrefix = "FIL";
        /// <summary>
        /// Number of flame length bins on the FLP layer: 0 (none found), 6 or 20; it sets both the
        /// loop bound and the unit handling of the computed flame length.
        /// </summary>
        private int mFILCount = 0;
        /// <summary>
        /// Feature class of the chosen stand ID layer, or null when none is chosen or the lookup
        /// failed.
        /// </summary>
        private IFeatureClass mStandIDs = null;

        internal ImpactsForm()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnRemove = new Button();
            this.btnSelect = new Button();
            this.lstFields = new ListBox();
            this.lblSelected = new Label();
            this.label3 = new Label();
            this.label1 = new Label();
            this.label2 = new Label();
            this.txtFVSOutputDB = new TextBox();
            this.btnBrowseOutputDB = new Button();
            this.cboFLP = new ComboBox();
            this.lblFLPLayer = new Label();
            this.cboStandIDAttribute = new ComboBox();
            this.cboTable = new ComboBox();
            this.label5 = new Label();
            this.cboYear = new ComboBox();
            this.label6 = new Label();
            this.cboFLField = new ComboBox();
            this.label7 = new Label();
            this.chkFeet = new CheckBox();
            this.chkMeters = new CheckBox();
            this.btnCalculate = new Button();
            this.lstSelectedFields = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
            this.pnlCFL = new Panel();
            this.lblStandIDAttribute = new Label();
            this.label4 = new Label();
            this.cboStandIDLayer = new ComboBox();
            this.chkStandIDLayer = new CheckBox();
            this.btnBrowseFolder = new Button();
            this.txtFolder = new TextBox();
            this.lblFolder = new Label();
            this.txtTargetName = new TextBox();
            this.lblName = new Label();
            this.pnlIntersect = new Panel();
            this.pnlCFL.SuspendLayout();
            this.pnlIntersect.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new Point(290, 453);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new Size(96, 23);
            this.btnRemove.TabIndex = 14;
            this.btnRemove.Text = "< Remove Field";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new EventHandler(this.btnRemove_Click);
            // 
            // btnSelect
            // 
            this.btnSelect.Location = new Point(50, 453);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new Size(96, 23);
            this.btnSelect.TabIndex = 13;
            this.btnSelect.Text = "Select Field >";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new EventHandler(this.btnSelect_Click);
            // 
            // lstFields
            // 
            this.lstFields.FormattingEnabled = true;
            this.lstFields.Location = new Point(17, 313);
            this.lstFields.Name = "lstFields";
            this.lstFields.Size = new Size(157, 134);
            this.lstFields.TabIndex = 11;
            // 
            // lblSelected
            // 
            this.lblSelected.AutoSize = true;
            this.lblSelected.Location = new Point(177, 297);
            this.lblSelected.Name = "lblSelected";
            this.lblSelected.Size = new Size(241, 13);
            this.lblSelected.TabIndex = 10;
            this.lblSelected.Text = "Selected fields (2 output fields for each input field)";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(14, 297);
            this.label3.Name = "label3";
            this.label3.Size = new Size(77, 13);
            this.label3.TabIndex = 9;
            this.label3.Text = "Available fields";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(14, 273);
            this.label1.Name = "label1";
            this.label1.Size = new Size(232, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Select fields to be included in the computations.";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(14, 192);
            this.label2.Name = "label2";
            this.label2.Size = new Size(78, 13);
            this.label2.TabIndex = 77;
            this.label2.Text = "FVS output DB";
            // 
            // txtFVSOutputDB
            // 
            this.txtFVSOutputDB.Location = new Point(98, 189);
            this.txtFVSOutputDB.Name = "txtFVSOutputDB";
            this.txtFVSOutputDB.Size = new Size(363, 20);
            this.txtFVSOutputDB.TabIndex = 78;
            this.txtFVSOutputDB.TextChanged += new EventHandler(this.txtFVSOutputDB_TextChanged);
            this.txtFVSOutputDB.DoubleClick += new EventHandler(this.txtFVSOutputDB_DoubleClick);
            // 
            // btnBrowseOutputDB
            // 
            this.btnBrowseOutputDB.Location = new Point(467, 187);
            this.btnBrowseOutputDB.Name = "btnBrowseOutputDB";
            this.btnBrowseOutputDB.Size = new Size(24, 23);
            this.btnBrowseOutputDB.TabIndex = 79;
            this.btnBrowseOutputDB.Text = "...";
            this.btnBrowseOutputDB.UseVisualStyleBackColor = true;
            this.btnBrowseOutputDB.Click += new EventHandler(this.btnBrowseOutputDB_Click);
            // 
            // cboFLP
            // 
            this.cboFLP.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboFLP.FormattingEnabled = true;
            this.cboFLP.Location = new Point(78, 16);
            this.cboFLP.Name = "cboFLP";
            this.cboFLP.Size = new Size(147, 21);
            this.cboFLP.TabIndex = 80;
            this.cboFLP.SelectedIndexChanged += new EventHandler(this.cboFLP_SelectedIndexChanged);
            // 
            // lblFLPLayer
            // 
            this.lblFLPLayer.AutoSize = true;
            this.lblFLPLayer.Location = new Point(14, 19);
            this.lblFLPLayer.Name = "lblFLPLayer";
            this.lblFLPLayer.Size = new Size(55, 13);
            this.lblFLPLayer.TabIndex = 81;
            this.lblFLPLayer.Text = "FLP Layer";
            // 
            // cboStandIDAttribute
            // 
            this.cboStandIDAttribute.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboStandIDAttribute.FormattingEnabled = true;
            this.cboStandIDAttribute.Location = new Point(111, 156);
            this.cboStandIDAttribute.Name = "cboStandIDAttribute";
            this.cboStandIDAttribute.Size = new Size(147, 21);
            this.cboStandIDAttribute.TabIndex = 82;
            // 
            // cboTable
            // 
            this.cboTable.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboTable.FormattingEnabled = true;
            this.cboTable.Location = new Point(78, 215);
            this.cboTable.Name = "cboTable";
            this.cboTable.Size = new Size(147, 21);
            this.cboTable.TabIndex = 84;
            this.cboTable.SelectedIndexChanged += new EventHandler(this.cboTable_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(38, 218);
            this.label5.Name = "label5";
            this.label5.Size = new Size(34, 13);
            this.label5.TabIndex = 85;
            this.label5.Text = "Table";
            // 
            // cboYear
            // 
            this.cboYear.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboYear.FormattingEnabled = true;
            this.cboYear.Location = new Point(304, 215);
            this.cboYear.Name = "cboYear";
            this.cboYear.Size = new Size(63, 21);
            this.cboYear.TabIndex = 86;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(269, 218);
            this.label6.Name = "label6";
            this.label6.Size = new Size(29, 13);
            this.label6.TabIndex = 87;
            this.label6.Text = "Year";
            // 
            // cboFLField
            // 
            this.cboFLField.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboFLField.FormattingEnabled = true;
            this.cboFLField.Location = new Point(207, 242);
            this.cboFLField.Name = "cboFLField";
            this.cboFLField.Size = new Size(147, 21);
            this.cboFLField.TabIndex = 88;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(38, 245);
            this.label7.Name = "label7";
            this.label7.Size = new Size(163, 13);
            this.label7.TabIndex = 89;
            this.label7.Text = "Field with Flame Length Category";
            // 
            // chkFeet
            // 
            this.chkFeet.AutoSize = true;
            this.chkFeet.Location = new Point(17, 27);
            this.chkFeet.Name = "chkFeet";
            this.chkFeet.Size = new Size(217, 17);
            this.chkFeet.TabIndex = 93;
            this.chkFeet.Text = "Compute Conditional Flame Length (feet)";
            this.chkFeet.UseVisualStyleBackColor = true;
            // 
            // chkMeters
            // 
            this.chkMeters.AutoSize = true;
            this.chkMeters.Location = new Point(17, 4);
            this.chkMeters.Name = "chkMeters";
            this.chkMeters.Size = new Size(230, 17);
            this.chkMeters.TabIndex = 92;
            this.chkMeters.Text = "Compute Conditional Flame Length (meters)";
            this.chkMeters.UseVisualStyleBackColor = true;
            // 
            // btnCalculate
            // 
            this.btnCalculate.Location = new Point(17, 541);
            this.btnCalculate.Name = "btnCalculate";
            this.btnCalculate.Size = new Size(110, 23);
            this.btnCalculate.TabIndex = 94;
            this.btnCalculate.Text = "Calculate Impacts";
            this.btnCalculate.UseVisualStyleBackColor = true;
            this.btnCalculate.Click += new EventHandler(this.btnCalculate_Click);
            // 
            // lstSelectedFields
            // 
            this.lstSelectedFields.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.lstSelectedFields.FullRowSelect = true;
            this.lstSelectedFields.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.lstSelectedFields.Location = new Point(180, 313);
            this.lstSelectedFields.Name = "lstSelectedFields";
            this.lstSelectedFields.ShowGroups = false;
            this.lstSelectedFields.Size = new Size(311, 134);
            this.lstSelectedFields.TabIndex = 135;
            this.lstSelectedFields.UseCompatibleStateImageBehavior = false;
            this.lstSelectedFields.View = View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Input Field";
            this.columnHeader1.Width = 145;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Expected";
            this.columnHeader2.Width = 80;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Conditional";
            this.columnHeader3.Width = 80;
            // 
            // pnlCFL
            // 
            this.pnlCFL.Controls.Add(this.chkFeet);
            this.pnlCFL.Controls.Add(this.chkMeters);
            this.pnlCFL.Location = new Point(3, 487);
            this.pnlCFL.Name = "pnlCFL";
            this.pnlCFL.Size = new Size(508, 48);
            this.pnlCFL.TabIndex = 136;
            this.pnlCFL.Visible = false;
            // 
            // lblStandIDAttribute
            // 
            this.lblStandIDAttribute.AutoSize = true;
            this.lblStandIDAttribute.Location = new Point(14, 159);
            this.lblStandIDAttribute.Name = "lblStandIDAttribute";
            this.lblStandIDAttribute.Size = new Size(91, 13);
            this.lblStandIDAttribute.TabIndex = 137;
            this.lblStandIDAttribute.Text = "Stand ID Attribute";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(14, 53);
            this.label4.Name = "label4";
            this.label4.Size = new Size(414, 13);
            this.label4.TabIndex = 139;
            this.label4.Text = "If FLP layer does not have a Stand ID attribute, intersect FLP layer with Stand ID layer.";
            // 
            // cboStandIDLayer
            // 
            this.cboStandIDLayer.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboStandIDLayer.FormattingEnabled = true;
            this.cboStandIDLayer.Location = new Point(189, 69);
            this.cboStandIDLayer.Name = "cboStandIDLayer";
            this.cboStandIDLayer.Size = new Size(147, 21);
            this.cboStandIDLayer.TabIndex = 140;
            this.cboStandIDLayer.SelectedIndexChanged += new EventHandler(this.cboStandIDLayer_SelectedIndexChanged);
            // 
            // chkStandIDLayer
            // 
            this.chkStandIDLayer.AutoSize = true;
            this.chkStandIDLayer.Checked = true;
            this.chkStandIDLayer.CheckState = CheckState.Checked;
            this.chkStandIDLayer.Location = new Point(17, 71);
            this.chkStandIDLayer.Name = "chkStandIDLayer";
            this.chkStandIDLayer.Size = new Size(166, 17);
            this.chkStandIDLayer.TabIndex = 141;
            this.chkStandIDLayer.Text = "Intersect with Stand ID Layer:";
            this.chkStandIDLayer.UseVisualStyleBackColor = true;
            this.chkStandIDLayer.CheckedChanged += new EventHandler(this.chkStandIDLayer_CheckedChanged);
            // 
            // btnBrowseFolder
            // 
            this.btnBrowseFolder.Location = new Point(467, 27);
            this.btnBrowseFolder.Name = "btnBrowseFolder";
            this.btnBrowseFolder.Size = new Size(24, 23);
            this.btnBrowseFolder.TabIndex = 146;
            this.btnBrowseFolder.Text = "...";
            this.btnBrowseFolder.UseVisualStyleBackColor = true;
            this.btnBrowseFolder.Click += new EventHandler(this.btnBrowseFolder_Click);
            // 
            // txtFolder
            // 
            this.txtFolder.Location = new Point(152, 29);
            this.txtFolder.Name = "txtFolder";
            this.txtFolder.Size = new Size(309, 20);
            this.txtFolder.TabIndex = 145;
            // 
            // lblFolder
            // 
            this.lblFolder.AutoSize = true;
            this.lblFolder.Location = new Point(38, 32);
            this.lblFolder.Name = "lblFolder";
            this.lblFolder.Size = new Size(109, 13);
            this.lblFolder.TabIndex = 144;
            this.lblFolder.Text = "Intersect Layer Folder";
            // 
            // txtTargetName
            // 
            this.txtTargetName.Location = new Point(152, 3);
            this.txtTargetName.Name = "txtTargetName";
            this.txtTargetName.Size = new Size(133, 20);
            this.txtTargetName.TabIndex = 143;
            this.txtTargetName.TextAlign = HorizontalAlignment.Center;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new Point(38, 6);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(108, 13);
            this.lblName.TabIndex = 142;
            this.lblName.Text = "Intersect Layer Name";
            // 
            // pnlIntersect
            // 
            this.pnlIntersect.Controls.Add(this.lblName);
            this.pnlIntersect.Controls.Add(this.btnBrowseFolder);
            this.pnlIntersect.Controls.Add(this.txtTargetName);
            this.pnlIntersect.Controls.Add(this.txtFolder);
            this.pnlIntersect.Controls.Add(this.lblFolder);
            this.pnlIntersect.Location = new Point(0, 96);
            this.pnlIntersect.Name = "pnlIntersect";
            this.pnlIntersect.Size = new Size(508, 54);
            this.pnlIntersect.TabIndex = 147;
            // 
            // ImpactsForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.pnlIntersect);
            this.Controls.Add(this.chkStandIDLayer);
            this.Controls.Add(this.cboStandIDLayer);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lblStandIDAttribute);
            this.Controls.Add(this.cboStandIDAttribute);
            this.Controls.Add(this.pnlCFL);
            this.Controls.Add(this.lstSelectedFields);
            this.Controls.Add(this.btnCalculate);
            this.Controls.Add(this.cboFLField);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cboTable);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cboYear);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.cboFLP);
            this.Controls.Add(this.lblFLPLayer);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtFVSOutputDB);
            this.Controls.Add(this.btnBrowseOutputDB);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.lstFields);
            this.Controls.Add(this.lblSelected);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Name = "ImpactsForm";
            this.Size = new Size(508, 567);
            this.pnlCFL.ResumeLayout(false);
            this.pnlCFL.PerformLayout();
            this.pnlIntersect.ResumeLayout(false);
            this.pnlIntersect.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Refills both layer combos from the map and restores the previously used FLP layer when
        /// RiskOptions still holds a shape table; setting SelectedItem there fires
        /// cboFLP_SelectedIndexChanged.
        /// </summary>
        internal void SetupForm()
        {
            Utils.LoadFeatureLayerNames(cboFLP);
            if (RiskOptions.ShapeTable != null)
            {
                cboFLP.SelectedItem = RiskOptions.FLPLayerName;
            }

            Utils.LoadFeatureLayerNames(cboStandIDLayer);
            txtFolder.Text = AFProject.OutputFolder;
        }

        /// <summary>
        /// On a real selection, validates the layer and rebuilds the stand ID attribute list from
        /// the FLP attributes, plus the stand layer's attributes when intersecting is on, since
        /// after an intersect either layer's fields may hold the stand ID.
        /// </summary>
        private void cboFLP_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboFLP.SelectedIndex > -1)
            {
                GetFeatureClass();
                Utils.LoadAttributes(RiskOptions.ShapeTable, cboStandIDAttribute);
                if (chkStandIDLayer.Checked && mStandIDs != null)
                {
                    Utils.AppendAttributes(mStandIDs, cboStandIDAttribute);
                }
                cboStandIDAttribute.SelectedItem = STAND_FIELD;
            }            
            else
            {
                RiskOptions.ShapeTable = null;
            }
        }

        /// <summary>
        /// Sets ShapeTable only when the layer has bin fields; any exception, such as a name that
        /// matches no layer or a layer that is not a feature layer, is reported with the same
        /// message and leaves ShapeTable null.
        /// </summary>
        private void GetFeatureClass()
        {
            try
            {
                IFeatureLayer pFeatureLayer = (IFeatureLayer)Utils.GetLayerByName(cboFLP.Text);
                mFILCount = GetFILCount(pFeatureLayer.FeatureClass);

                if (mFILCount > 0)
                {
                    RiskOptions.ShapeTable = pFeatureLayer.FeatureClass;
                    RiskOptions.FLPLayerName = cboFLP.Text;
                    
                }
                else
                {
                    RiskOptions.ShapeTable = null;
                    MessageBox.Show("Selected layer does not contain FLP data");
                }
            }
            catch
            {
                RiskOptions.ShapeTable = null;
                MessageBox.Show("Selected layer does not contain FLP data");                
            }
        }

        /// <summary>
        /// Returns the bin count by probing field names. With prefix "FL_m" the layer has 6 bins
        /// only if a field named FL_5m_1 exists, otherwise 0. With any other non-empty prefix, a
        /// field named prefix + "20" (for example "FIL20") means 20 bins, and its absence means 6.
        /// An empty prefix gives 0, which makes GetFeatureClass reject the layer.
        /// </summary>
        private int GetFILCount(IFeatureClass fc)
        {
            mFILPrefix = RiskOptions.GetFILPrefix(fc);
            if (mFILPrefix == "")
            {
                return 0;
            }
            else 
            {
                int idx; 
                if (mFILPrefix == "FL_m")
                {
                    idx = fc.FindField("FL_5m_1");
                    if (idx > -1)
                    {
                        return 6;
                    }
                    else
                    {
                        return 0;
                    }
                }
                else
                {
                    idx = fc.FindField(mFILPrefix + "20");
                    if (idx > -1)
                    {
                        return 20;
                    }
                    else
                    {
                       return 6;
                    }
                }
            }           
        }

        /// <summary>
        /// Rebuilds the attribute list so the stand layer's fields appear only while intersecting
        /// is on.
        /// </summary>
        private void chkStandIDLayer_CheckedChanged(object sender, EventArgs e)
        {
            Utils.LoadAttributes(RiskOptions.ShapeTable, cboStandIDAttribute);
            if (chkStandIDLayer.Checked && mStandIDs != null)
            {
                Utils.AppendAttributes(mStandIDs, cboStandIDAttribute);
            }
        }

        /// <summary>
        /// A valid stand layer turns intersecting on, which also fires
        /// chkStandIDLayer_CheckedChanged, and then the list is rebuilt again here. A failed lookup
        /// clears the selection, which re-enters this handler with index -1 and sets mStandIDs to
        /// null.
        /// </summary>
        private void cboStandIDLayer_SelectedIndexChanged(object sender, EventArgs e)
        {
            GetStandIDClass();
            if (mStandIDs != null)
            {
                chkStandIDLayer.Checked = true;
                Utils.LoadAttributes(RiskOptions.ShapeTable, cboStandIDAttribute);
                Utils.AppendAttributes(mStandIDs, cboStandIDAttribute);
            }
            else
            {
                cboStandIDLayer.SelectedIndex = -1;
                cboStandIDAttribute.Items.Clear(); ;
            }
        }

        /// <summary>
        /// Any exception during the layer lookup or the dataset and workspace casts leaves
        /// mStandIDs null and shows a message.
        /// </summary>
        private void GetStandIDClass()
        {
            try
            {
                if (cboStandIDLayer.SelectedIndex > -1)
                {
                    IFeatureLayer pFeatureLayer = (IFeatureLayer)Utils.GetLayerByName(cboStandIDLayer.Text);
                    mStandIDs = pFeatureLayer.FeatureClass;
                    IDataset pStandIDData = (IDataset)mStandIDs;
                    IDataset pStandIDDataset = (IDataset)pStandIDData.Workspace;
                    IWorkspaceName pStandIDWrkName = (IWorkspaceName)pStandIDDataset.FullName;                 
                }
                else
                {
                    mStandIDs = null;
                }
            }
            catch
            {
                mStandIDs = null;
                MessageBox.Show("Selected layer is not Feature layer");
            }
        }

        /// <summary>
        /// Starts browsing from the folder already typed, which SetupForm seeds with the project
        /// output folder.
        /// </summary>
        private void btnBrowseFolder_Click(object sender, EventArgs e)
        {
            Utils.BrowseForFolder("Intersect Layer Folder", txtFolder.Text, txtFolder);       
        }

        private void btnBrowseOutputDB_Click(object sender, EventArgs e)
        {
            Utils.BrowseForFile("FVS Output Database", "FVS Output database (*.mdb)|*.mdb", "", txtFVSOutputDB);            
        }

        /// <summary>
        /// Runs on every text change, including each keystroke, so the table list only fills once
        /// the text names a database that connects; FVS_Compute is preselected when that table
        /// exists.
        /// </summary>
        private void txtFVSOutputDB_TextChanged(object sender, EventArgs e)
        {
            DataServer pDataServer = new DataServer();
            if (pDataServer.MakeConnection(txtFVSOutputDB.Text))
            {
                pDataServer.LoadTables(txtFVSOutputDB.Text, cboTable);
                cboTable.SelectedItem = "FVS_Compute";
            }         
        }

        /// <summary>
        /// Opens the typed database with the Access path from the project settings.
        /// </summary>
        private void txtFVSOutputDB_DoubleClick(object sender, EventArgs e)
        {
            Utils.OpenIfFound(AFProject.AccessPath, txtFVSOutputDB.Text);
        }

        /// <summary>
        /// Fills the year list with the table's distinct Year values, selecting it automatically
        /// when there is only one. It then loads the same field names into both the flame length
        /// category combo and the available fields list.
        /// </summary>
        private void cboTable_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboTable.Text != "")
            {
                Utils.LoadUniqueValues(txtFVSOutputDB.Text, cboTable.Text, "Year", cboYear);
                if (cboYear.Items.Count == 1)
                {
                    cboYear.SelectedIndex = 0;
                }
                DataServer pDataServer = new DataServer();
                if (pDataServer.MakeConnection(txtFVSOutputDB.Text))
                {
                    pDataServer.LoadFields(cboTable.Text, txtFVSOutputDB.Text, cboFLField);
                    pDataServer.LoadFields(cboTable.Text, txtFVSOutputDB.Text, lstFields);
                }
            }
        }

        /// <summary>
        /// Moves the selected field into the selected list with an expected and a conditional
        /// output name. Short names without spaces get the suffixes "_e" and "_c", so an
        /// 8-character name such as TOTAL_BA becomes TOTAL_BA_e, 10 characters, the shapefile dBASE
        /// limit. Longer or spaced names need names entered in a dialog, and cancelling it leaves
        /// both lists unchanged.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            if (lstFields.SelectedIndex > -1)
            {
                if (lstFields.Text.Length > 8 || lstFields.Text.Contains(" "))
                {
                    //either a long variable name or containing space(s), user must set output name
                    AttributeNamesWin pAttributeNamesWin = new AttributeNamesWin();
                    pAttributeNamesWin.SetupForm(lstFields.Text);
                    DialogResult res = pAttributeNamesWin.ShowDialog();
                    if (res == DialogResult.OK)
                    {
                        ListViewItem pItem = new ListViewItem(lstFields.Text);
                        pItem.SubItems.Add(pAttributeNamesWin.ExpectedName);
                        pItem.SubItems.Add(pAttributeNamesWin.ConditionalName);
                        lstSelectedFields.Items.Add(pItem);
                        lstFields.Items.Remove(lstFields.SelectedItem);
                        lstFields.SelectedIndex = -1;
                    }
                }
                else
                {
                    ListViewItem pItem = new ListViewItem(lstFields.Text);
                    pItem.SubItems.Add(lstFields.Text + "_e");
                    pItem.SubItems.Add(lstFields.Text + "_c");
                    lstSelectedFields.Items.Add(pItem);
                    lstFields.Items.Remove(lstFields.SelectedItem);
                    lstFields.SelectedIndex = -1;
                }                
            }
        }

        /// <summary>
        /// Only the first selected row is moved back; InsertInList puts the input field name back
        /// into the available list.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (lstSelectedFields.SelectedIndices.Count > 0)
            {
                Utils.InsertInList(lstSelectedFields.SelectedItems[0].Text, lstFields);
                lstSelectedFields.Items.Remove(lstSelectedFields.SelectedItems[0]);
                lstFields.SelectedIndex =-1;
            }
        }

        /// <summary>
        /// Runs the calculation after validation. When intersecting, the intersect output found by
        /// name replaces ShapeTable, but mFILCount and mFILPrefix keep the values read from the FLP
        /// layer, so the output must carry the same bin fields.
        /// </summary>
        private void btnCalculate_Click(object sender, EventArgs e)
        {
            if (bValidInputs())
            {
                if (chkStandIDLayer.Checked)
                {
                    IntersectLayers();
                    // An empty name means the user cancelled the name conflict prompt, and
                    // nothing is calculated.
                    if (txtTargetName.Text != "")
                    {
                        try
                        {
                            IFeatureLayer pFeatureLayer = (IFeatureLayer)Utils.GetLayerByName(txtTargetName.Text);
                            RiskOptions.ShapeTable = pFeatureLayer.FeatureClass;
                            RiskOptions.FLPLayerName = cboFLP.Text;
                        }
                        catch
                        {
                            RiskOptions.ShapeTable = null;
                            MessageBox.Show("Unable to use intersect layer");
                        }
                    }
                    else
                    {
                        return;
                    }
                }
                // Covers both a failed intersect lookup and an FLP layer that GetFeatureClass
                // rejected.
                if (RiskOptions.ShapeTable == null)
                {
                    return;
                }
                IFields pFields = RiskOptions.ShapeTable.Fields;
                int bpIdx = RiskOptions.GetBPFieldIndex(RiskOptions.ShapeTable);
                int totalRecs = RiskOptions.ShapeTable.FeatureCount(null); 
                // One step per 10,000 records plus two per selected field. For example, 25,000
                // records and 3 fields give 2 + 6 = 8 steps, 9 with meters checked, and the meter
                // is initialized with 2 more.
                int totalSteps = (int)(totalRecs / 10000) + lstSelectedFields.Items.Count * 2; //weighted steps
                if (chkMeters.Checked)
                {
                    totalSteps += 1;
                }
                if (chkFeet.Checked)
                {
                    totalSteps += 1;
                }
                
                mProgressMeter = new ProgressMeter();
                mProgressMeter.Initialize("Calculate", totalSteps + 2);
                mProgressMeter.Message = "Adding fields";
                EnsureSummaryFields();
                mProgressMeter.Message = "Calculating";
                CalculateExpectedImpacts();
            }
        }

        /// <summary>
        /// Collects one message per missing input into a single dialog and returns true only when
        /// nothing is missing; the intersect name and folder are required only when intersecting.
        /// </summary>
        private bool bValidInputs()
        {            
            string missing = Utils.MissingDataMsg(cboFLP.Text, "FLP Layer name");
            if (chkStandIDLayer.Checked)
            {
                missing += Utils.MissingDataMsg(cboStandIDLayer.Text, "Stand ID Layer name");
                missing += Utils.MissingDataMsg(txtTargetName.Text, "Intersect Layer Name");
                missing += Utils.MissingDataMsg(txtFolder.Text, "Intersect Layer Folder");
            }
            missing += Utils.MissingDataMsg(cboStandIDAttribute.Text, "Stand ID attribute");
            missing += Utils.MissingDataMsg(txtFVSOutputDB.Text, "FVS Output Database");
            missing += Utils.MissingDataMsg(cboTable.Text, "FVS output table");
            missing += Utils.MissingDataMsg(cboYear.Text, "Year");
            missing += Utils.MissingDataMsg(cboFLField.Text, "Field w/ Flame Length Category");
            
            if (lstSelectedFields.Items.Count == 0)
            {
                missing += "No fields selected\n";
            }
          
            if (missing == "")
            {
                return true;
            }
            else
            {
                MessageBox.Show("Unable to calculate expected impacts:\n" + missing);
                return false;
            }
        }

        /// <summary>
        /// Writes the name returned by GpIntersect back into txtTargetName, so a cancelled name
        /// prompt leaves it empty and btnCalculate_Click stops.
        /// </summary>
        private void IntersectLayers()
        {
            ProgressMeter pm = new ProgressMeter(false);
            pm.Initialize("Intersecting Layers", 3);
            IFeatureLayer pFL1 = (IFeatureLayer)Utils.GetLayerByName(cboFLP.Text);
            IFeatureLayer pFL2 = (IFeatureLayer)Utils.GetLayerByName(cboStandIDLayer.Text);
            pm.PerformStep();
            txtTargetName.Text = GpIntersect(pFL1, pFL2, txtTargetName.Text);
            pm.Close();
        }

        /// <summary>
        /// Asks for a new name as long as a shapefile with that name exists in the target folder.
        /// Cancelling the prompt returns an empty name; an empty InputBox answer also ends the loop
        /// and skips the intersect. A failed Execute is only shown in a message, and the name is
        /// still returned.
        /// </summary>
        private string GpIntersect(IFeatureLayer lyr1, IFeatureLayer lyr2, string sName)
        {
            while (File.Exists(Path.Combine(txtFolder.Text, sName + ".shp")))
            {
                DialogResult res = MessageBox.Show("The shapefile already exists, try another name?", "Name conflict", MessageBoxButtons.OKCancel);
                if (res == DialogResult.OK)
                {
                    sName = Microsoft.VisualBasic.Interaction.InputBox("Enter the output shapefile name:", "Shapefile Name", sName, 100, 100);
                }
                else
                {
                    return "";                    
                }
            }
            if (sName != "")
            {
                ESRI.ArcGIS.Geoprocessor.Geoprocessor pGPTool = new ESRI.ArcGIS.Geoprocessor.Geoprocessor();

                // Two-column value table for the tool's input: each row holds a feature class and
                // its rank, set to 1 here.
                IGpValueTableObject layers = new GpValueTableObjectClass();
                layers.SetColumns(2);

                object Value = lyr1.FeatureClass;

                layers.AddRow(ref Value);
      
                object Weight = 1;

                layers.SetValue(0, 1, ref Weight);

                Value = lyr2.FeatureClass;
                layers.AddRow(ref Value);

                layers.SetValue(1, 1, ref Weight);

                layers.SetValue(0, 1, ref Weight);

                ESRI.ArcGIS.AnalysisTools.Intersect par = new ESRI.ArcGIS.AnalysisTools.Intersect();
                par.in_features = layers;         
                // The geoprocessor writes the output as a shapefile in the chosen folder, which is
                // why the existence check above looks for sName + ".shp".
                par.out_feature_class = Path.Combine(txtFolder.Text, sName);

                try
                {

                    pGPTool.Execute(par, null);                
                    
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                }

                
             
            }
            return sName;
        }

        /// <summary>
        /// Adds each output field as a double only if it is missing, so existing values are
        /// overwritten rather than duplicated. It takes one progress step per checked flame length
        /// box and two per selected field, whether or not a field was added, matching the count in
        /// btnCalculate_Click.
        /// </summary>
        private void EnsureSummaryFields()
        {
            if (chkMeters.Checked)
            {
                if (RiskOptions.ShapeTable.FindField(CFL_M) == -1)
                {
                    Utils.AddAttribute(CFL_M, esriFieldType.esriFieldTypeDouble, (ITable)RiskOptions.ShapeTable);
                }
                mProgressMeter.PerformStep();
            }
            if (chkFeet.Checked)
            {
                if (RiskOptions.ShapeTable.FindField(CFL_FT) == -1)
                {
                    Utils.AddAttribute(CFL_FT, esriFieldType.esriFieldTypeDouble, (ITable)RiskOptions.ShapeTable);
                }
                mProgressMeter.PerformStep();
            }
            for (int i = 0; i < lstSelectedFields.Items.Count; i++)
            {
                string fldName = lstSelectedFields.Items[i].SubItems[1].Text; //expected
                if (RiskOptions.ShapeTable.FindField(fldName) == -1)
                {
                    Utils.AddAttribute(fldName, esriFieldType.esriFieldTypeDouble, (ITable)RiskOptions.ShapeTable);
                }
                mProgressMeter.PerformStep();
                fldName = lstSelectedFields.Items[i].SubItems[2].Text; //conditional
                if (RiskOptions.ShapeTable.FindField(fldName) == -1)
                {
                    Utils.AddAttribute(fldName, esriFieldType.esriFieldTypeDouble, (ITable)RiskOptions.ShapeTable);
                }
                mProgressMeter.PerformStep();
            }
        }

        /// <summary>
        /// Walks every feature with an update cursor and writes the computed flame length and, for
        /// each selected field, the conditional and expected impacts. The arrays are indexed from 1
        /// so that bin numbers and list positions line up with the categories in mImpacts keys;
        /// index 0 of totalImpacts holds the flame length sum.
        /// </summary>
        private void CalculateExpectedImpacts()
        {
            IFields pFields = RiskOptions.ShapeTable.Fields;
            int[] pFIL = new int[mFILCount + 1];
            for (int i = 1; i <= mFILCount; i++)
            {
                // A bin field that is not found gives index -1, which GetFeatureValue reads as 0.
                pFIL[i] = RiskOptions.GetFILFieldIndex(mFILPrefix, i, RiskOptions.ShapeTable);
                
            }
            int standIdx = pFields.FindField(cboStandIDAttribute.Text);
            int bpIdx = RiskOptions.GetBPFieldIndex(RiskOptions.ShapeTable);
            
            int cflmidx = -1;
            if (chkMeters.Checked)
            {
                cflmidx = pFields.FindField(CFL_M);
            }
            int cflftidx = -1;
            if (chkFeet.Checked)
            {
                cflftidx = pFields.FindField(CFL_FT);
            }

            float[] totalImpacts = new float[lstSelectedFields.Items.Count + 1]; //total for each input type
            int[] eIdx = new int[lstSelectedFields.Items.Count + 1]; //for expected impacts
            int[] cIdx = new int[lstSelectedFields.Items.Count + 1]; //for conditional impacts
            for (int i = 1; i <= lstSelectedFields.Items.Count; i++)
            {
                eIdx[i] = pFields.FindField(lstSelectedFields.Items[i - 1].SubItems[1].Text);
                cIdx[i] = pFields.FindField(lstSelectedFields.Items[i - 1].SubItems[2].Text);
            }
            
            // A null filter updates every feature; GetImpacts then fills mImpacts before the loop
            // reads it.
            IFeatureCursor pCursor = RiskOptions.ShapeTable.Update(null, false);
            GetImpacts(cboTable.Text, cboYear.Text, cboFLField.Text);
                       
            float fil, impact;
            string impactID;
            int recordsCompleted = 0;
            IFeature pFeature = pCursor.NextFeature();
            while (pFeature != null)
            {
                // Sums are reset per feature so nothing carries over between features.
                for (int i = 0; i <= lstSelectedFields.Items.Count; i++) //zero is for accumulated impacts
                {
                    totalImpacts[i] = 0;
                }
                string standID = pFeature.get_Value(standIdx).ToString();
               
                for (int filNumber = 1; filNumber <= mFILCount; filNumber++)
                {
                    fil = GetFeatureValue(pFIL[filNumber], pFeature);
                    if (mFILCount == 20) //compute cfl using 0.5m bins
                    {
                        // With 20 bins each bin is 0.5 m wide and counts at its midpoint: bin 1
                        // gives 0.25 m and bin 20 gives 9.75 m, so the sum is in meters.
                        totalImpacts[0] += fil * (((float)filNumber * 0.5f) - 0.25f);
                    }
                    else
                    {
                        // With 6 bins the values are in feet: bins 1 to 4 give 1, 3, 5 and 7,
                        // while bins 5 and 6 are overridden to 10 and 20.
                        int iTemp = (filNumber * 2) - 1;
                        if (filNumber == 5)
                        {
                            iTemp = 10; //10ft bin
                        }
                        if (filNumber == 6)
                        {
                            iTemp = 20; //20 ft bin
                        }
                        totalImpacts[0] += fil * iTemp;
                    }

                    // A stand and category with no impact row count as 0, so missing data lowers
                    // the sums rather than stopping the run.
                    impactID = standID + "_" + filNumber + "_";
                    for (int i = 1; i <= lstSelectedFields.Items.Count; i++)
                    {
                        string impactField = impactID + lstSelectedFields.Items[i - 1].Text;
                        if (mImpacts.ContainsKey(impactField))
                        {
                            impact = mImpacts[impactField];
                        }
                        else
                        {
                            impact = 0;
                        }
                        totalImpacts[i] += fil * impact;
                    }
                }
                if (chkMeters.Checked)
                {
                    if (mFILCount == 20)
                    {
                        pFeature.set_Value(cflmidx, totalImpacts[0]);
                    }
                    else
                    {
                        // The 6-bin sum is in feet, so meters need 0.3048; the 20-bin sum is
                        // already in meters.
                        pFeature.set_Value(cflmidx, totalImpacts[0] * 0.3048); //convert to meters
                    }
                }
                if (chkFeet.Checked)
                {
                    if (mFILCount == 20)
                    {
                        // The 20-bin sum is in meters, so feet multiply by 3.28.
                        pFeature.set_Value(cflftidx, totalImpacts[0] * 3.28);  //convert to feet
                    }
                    else
                    {
                        pFeature.set_Value(cflftidx, totalImpacts[0]);
                    }
                }
                // Complement of the burn probability; a missing BP field or unreadable value gives
                // BP 0 and a complement of 1.
                fil = 1f - GetFeatureValue(bpIdx, pFeature);
                impactID = standID + "_0_";
                for (int i = 1; i <= lstSelectedFields.Items.Count; i++)
                {
                    pFeature.set_Value(cIdx[i], totalImpacts[i]); //set conditional impacts
                    string impactField = impactID + lstSelectedFields.Items[i - 1].Text;
                    if (mImpacts.ContainsKey(impactField))
                    {
                        impact = mImpacts[impactField];
                    }
                    else
                    {
                        impact = 0;
                    }
                    // Expected = conditional × BP + category-0 impact × (1 − BP). For example, BP
                    // 0.1, conditional 50 and category-0 impact 5 give 5 + 4.5 = 9.5.
                    pFeature.set_Value(eIdx[i], totalImpacts[i] * GetFeatureValue(bpIdx, pFeature) + impact * fil); 

                }
                pCursor.UpdateFeature(pFeature);
                pFeature = pCursor.NextFeature();
                recordsCompleted++;
                Application.DoEvents();
                // Cancelling stops after the current feature; features already updated keep their
                // new values and the rest keep their old ones.
                if (mProgressMeter.bCancel)
                {
                    break;
                }
                // One step per 10,000 records, matching the record share of totalSteps.
                if (recordsCompleted % 10000 == 0)
                {
                    mProgressMeter.PerformStep();
                }
            }
            mProgressMeter.Close();
            MessageBox.Show("Completed calculations for " + recordsCompleted + " records");         
        }

        /// <summary>
        /// Rebuilds mImpacts from the rows of the chosen year whose category field is 0 or more,
        /// storing one entry per selected field. An unparsable year leaves the dictionary empty, so
        /// all impacts read as 0. Dictionary.Add throws if the table holds two rows for the same
        /// stand and category.
        /// </summary>
        private void GetImpacts(string tbl, string yr, string fld)
        {
            mImpacts = new Dictionary<string, float>();
            int year;
            if (!int.TryParse(yr, out year))
            {
                return;
            }
            DataServer pDataServer = new DataServer();
            if (pDataServer.MakeConnection(txtFVSOutputDB.Text))
            {
                // Closing brackets are removed so the table name stays inside the bracketed
                // identifier, and the year goes in as a parsed integer.
                string sql = "SELECT * FROM [" + tbl.Replace("]", "") + "] WHERE Year = " + year;
                DataTable pTable = pDataServer.GetSelectedData(sql);
                foreach (DataRow pRow in pTable.Rows)
                {
                    if (Utils.DBReadInteger(pRow, fld) >= 0)
                    {
                        string impactID = Utils.DBReadString(pRow, "StandID") + "_" + Utils.DBReadString(pRow, fld) + "_";
                        for (int i = 0; i < lstSelectedFields.Items.Count; i++)
                        {
                            float impact = Utils.DBReadFloat(pRow, lstSelectedFields.Items[i].Text); 
                            string impactField = impactID + lstSelectedFields.Items[i].Text;
                            mImpacts.Add(impactField, impact);                            
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads a field as float by parsing its string form; an index of -1 or a value that does
        /// not parse, such as a null, gives 0.
        /// </summary>
        private float GetFeatureValue(int idx, IFeature pFeature)
        {
            if (idx > -1)
            {
                float fVal;
                string sVal = pFeature.get_Value(idx).ToString();
                if (Single.TryParse(sVal, out fVal))
                {
                    return fVal;
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                return 0;
            }
        }
    }
}
