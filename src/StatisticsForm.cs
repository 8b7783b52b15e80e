/*
 * Summarizes the features of a chosen point layer into per-group statistics and writes them to an
 * Excel workbook. Choosing a layer in cboLayer sets mFeatureClass, the one piece of state the
 * other methods share, and refills the group and attribute lists from it; the type radio buttons
 * only switch which attribute controls are visible. On Calculate, bValidInputs checks the choices
 * first. One of SummarizeFLP, SummarizeAttributes or SummarizeAttribute then walks every feature
 * once, filing each under its GroupOf key in a dictionary. StatisticsExcelAgent writes the
 * resulting dictionary, and the workbook is then opened.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Geodatabase;

namespace ArcFuels
{
    /// <summary>
    /// Panel of StatisticsWin: summary statistics of a point layer's features, grouped by the
    /// value of one of its attributes (a polygon ID, for example after intersecting with a stand
    /// layer) or all together, written to a workbook by StatisticsExcelAgent:
    /// flame length probabilities (burn probability, conditional and expected FIL, CFL; one
    /// FLPSummaryGroup per group), fire sizes or one attribute (count, minimum, maximum, total,
    /// average; AttributeSummaryGroup), or several attributes (one sheet each;
    /// MultiAttributeSummaryGroup).
    /// </summary>
    internal class StatisticsForm : UserControl
    {
        /// <summary>
        /// First entry of cboGroup: GroupIndex maps it to -1, which GroupOf turns into a single
        /// group named "All".
        /// </summary>
        const string ALL_POINTS = "(All points)";

        private System.ComponentModel.IContainer components = null;
        private GroupBox grpType;
        private RadioButton optFLP, optFireSize, optAttribute, optAll;
        private Label lblLayer, lblGroup, lblAttribute, lblSpreadsheet;
        private ComboBox cboLayer, cboGroup, cboAttribute;
        private CheckedListBox lstAttributes;
        private TextBox txtSpreadsheet;
        private Button btnBrowseSpreadsheet, btnCalculate;

        /// <summary>
        /// Feature class of the layer picked in cboLayer, or null when that name finds no feature
        /// layer; only cboLayer_SelectedIndexChanged sets it, and validation and all three
        /// summaries read it.
        /// </summary>
        private IFeatureClass mFeatureClass = null;

        internal StatisticsForm()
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

        internal void SetupForm()
        {
            Utils.LoadFeatureLayerNames(cboLayer);
            // The FLP layer chosen earlier in the session is preselected.
            if (RiskOptions.ShapeTable != null)
            {
                // A selection change here raises cboLayer_SelectedIndexChanged, which loads
                // mFeatureClass and the field lists for that layer.
                cboLayer.SelectedItem = RiskOptions.FLPLayerName;
            }
            // Called here as well because, when no layer gets selected, the layer handler that
            // also calls it does not run.
            ShowTypeControls();
        }

        #region Choices

        private void optType_CheckedChanged(object sender, EventArgs e)
        {
            ShowTypeControls();
        }

        /// <summary>
        /// FLP statistics find their fields themselves; the others need one or several attributes.
        /// </summary>
        private void ShowTypeControls()
        {
            lblAttribute.Visible = !optFLP.Checked;
            // cboAttribute and lstAttributes sit at the same location, so at most one of them is
            // shown; FLP shows neither.
            cboAttribute.Visible = optFireSize.Checked || optAttribute.Checked;
            lstAttributes.Visible = optAll.Checked;
            lblAttribute.Text = optFireSize.Checked ? "Fire size attribute" : optAll.Checked ? "Attributes" : "Attribute";
            // Fire sizes preselect an attribute named FireSize when the list holds one; otherwise
            // the attribute chosen earlier stays selected.
            if (optFireSize.Checked && cboAttribute.Items.Contains("FireSize"))
            {
                cboAttribute.SelectedItem = "FireSize";
            }
        }

        private void cboLayer_SelectedIndexChanged(object sender, EventArgs e)
        {
            IFeatureLayer layer = Utils.GetLayerByName(cboLayer.Text) as IFeatureLayer;
            mFeatureClass = layer == null ? null : layer.FeatureClass;
            // The group list is rebuilt with ALL_POINTS first and selected, so a newly chosen
            // layer defaults to one group over all points.
            cboGroup.Items.Clear();
            cboGroup.Items.Add(ALL_POINTS);
            Utils.AppendAttributes(mFeatureClass, cboGroup);
            cboGroup.SelectedIndex = 0;
            Utils.LoadAttributes(mFeatureClass, cboAttribute);
            Utils.LoadAttributes(mFeatureClass, lstAttributes);
            ShowTypeControls();
        }

        private void btnBrowseSpreadsheet_Click(object sender, EventArgs e)
        {
            Utils.BrowseForOutputFile("Output Spreadsheet", "Excel spreadsheet (*.xlsx)|*.xlsx|All files (*.*)|*.*", AFProject.OutputFolder, "xlsx", txtSpreadsheet);
        }

        private void txtSpreadsheet_DoubleClick(object sender, EventArgs e)
        {
            Utils.OpenIfFound(AFProject.ExcelPath, txtSpreadsheet.Text);
        }

        #endregion

        #region Processing

        private void btnCalculate_Click(object sender, EventArgs e)
        {
            if (!bValidInputs())
            {
                return;
            }
            // The summary step fills bpNames and names for the writer: for FLP, names holds the
            // FIL field names; for several attributes, it holds the checked attributes in checked
            // order.
            List<string> bpNames = new List<string>();
            List<string> names = new List<string>();
            // Only the dictionary for the chosen type gets a value, and the writing step below
            // picks its method by which dictionary is not null.
            Dictionary<string, FLPSummaryGroup> flpStats = null;
            Dictionary<string, MultiAttributeSummaryGroup> multiStats = null;
            Dictionary<string, AttributeSummaryGroup> stats = null;
            try
            {
                if (optFLP.Checked)
                {
                    flpStats = SummarizeFLP(bpNames, names);
                }
                else if (optAll.Checked)
                {
                    foreach (object item in lstAttributes.CheckedItems)
                    {
                        names.Add(item.ToString());
                    }
                    multiStats = SummarizeAttributes(names);
                }
                else
                {
                    // Fire sizes and a single attribute share this summary; they differ only in
                    // the writer method used.
                    stats = SummarizeAttribute(cboAttribute.Text);
                }
            }
            catch (FormatException)
            {
                // A value that is not a number stops the summary before Excel is started.
                MessageBox.Show("Unable to calculate statistics:\nThe fields used of " + cboLayer.Text + " must hold numbers");
                return;
            }

            StatisticsExcelAgent agt = new StatisticsExcelAgent();
            if (flpStats != null)
                agt.WriteFLPStatisticsToSpreadsheet(bpNames, names, flpStats, txtSpreadsheet.Text);
            else if (multiStats != null)
                agt.WriteAllStatisticsToSpreadsheet(names, multiStats, txtSpreadsheet.Text);
            else if (optFireSize.Checked)
                agt.WriteFireSizeStatisticsToSpreadsheet(stats, txtSpreadsheet.Text);
            else
                agt.WriteAttributeStatisticsToSpreadsheet(stats, txtSpreadsheet.Text);
            // Excel is quit before the file is opened through the configured Excel path.
            agt.Quit();
            Utils.OpenIfFound(AFProject.ExcelPath, txtSpreadsheet.Text);
        }

        private bool bValidInputs()
        {
            // Each problem adds its own line to msg, so all problems are reported together; an
            // empty msg means every check passed.
            string msg = Utils.MissingDataMsg(cboLayer.Text, "Point layer");
            // The field checks need a feature class, so they are skipped when the layer name found
            // none.
            if (mFeatureClass != null)
            {
                msg += Utils.MissingDataMsg(cboGroup.Text, "Group attribute");
                if (optFLP.Checked)
                {
                    msg += InvalidFLPMsg();
                }
                else if (optAll.Checked)
                {
                    if (lstAttributes.CheckedItems.Count == 0)
                    {
                        msg += "No attributes selected\n";
                    }
                }
                else
                {
                    msg += Utils.MissingDataMsg(cboAttribute.Text, lblAttribute.Text);
                }
            }
            msg += Utils.InvalidOutputFileMsg(txtSpreadsheet.Text, "Spreadsheet");
            if (msg == "")
            {
                return true;
            }
            MessageBox.Show("Unable to calculate statistics:\n" + msg);
            return false;
        }

        /// <summary>
        /// FLPSummaryGroup reads the burn probability field first and the FIL fields after it.
        /// </summary>
        private string InvalidFLPMsg()
        {
            // Example: burn probability at field index 3 with six FIL fields at indexes 4 to 9
            // passes; a FIL field at index 3 or lower fails the check.
            int bpIdx = RiskOptions.GetBPFieldIndex(mFeatureClass);
            int count = RiskOptions.GetFILCount(mFeatureClass);
            if (bpIdx == -1 || count == 0)
            {
                return "Layer " + cboLayer.Text + " has no burn probability and flame length probability fields\n";
            }
            string prefix = RiskOptions.GetFILPrefix(mFeatureClass);
            for (int i = 1; i <= count; i++)
            {
                if (RiskOptions.GetFILFieldIndex(prefix, i, mFeatureClass) <= bpIdx)
                {
                    return "Layer " + cboLayer.Text + " needs its FIL fields after the burn probability field\n";
                }
            }
            return "";
        }

        /// <summary>
        /// The group of a feature: the text of its group attribute, or "All".
        /// </summary>
        private string GroupOf(IFeature feature, int groupIdx)
        {
            if (groupIdx == -1)
            {
                return "All";
            }
            // A null attribute comes back as DBNull, whose text is empty, so all such features
            // form one group with an empty name.
            return feature.get_Value(groupIdx).ToString();
        }

        private int GroupIndex()
        {
            // FindField returns -1 for a name that is not in the class, which GroupOf also treats
            // as all points.
            return cboGroup.Text == ALL_POINTS ? -1 : mFeatureClass.FindField(cboGroup.Text);
        }

        private Dictionary<string, FLPSummaryGroup> SummarizeFLP(List<string> bpNames, List<string> filNames)
        {
            IFields fields = mFeatureClass.Fields;
            int count = RiskOptions.GetFILCount(mFeatureClass);
            string prefix = RiskOptions.GetFILPrefix(mFeatureClass);
            // The burn probability index is held in a one-element array, so each group is sized by
            // its length (1) and receives it with the FIL indexes in AddRow.
            int[] bpIdx = { RiskOptions.GetBPFieldIndex(mFeatureClass) };
            int[] filIdx = new int[count];
            bpNames.Add(fields.get_Field(bpIdx[0]).Name);
            // The FIL fields are taken in number order, 1 to count, so filIdx[i] and filNames[i]
            // refer to the same field.
            for (int i = 0; i < count; i++)
            {
                filIdx[i] = RiskOptions.GetFILFieldIndex(prefix, i + 1, mFeatureClass);
                filNames.Add(fields.get_Field(filIdx[i]).Name);
            }
            int groupIdx = GroupIndex();

            Dictionary<string, FLPSummaryGroup> stats = new Dictionary<string, FLPSummaryGroup>();
            // A null filter returns every feature, and a non-recycling cursor returns each one as
            // a separate object.
            IFeatureCursor cursor = mFeatureClass.Search(null, false);
            for (IFeature feature = cursor.NextFeature(); feature != null; feature = cursor.NextFeature())
            {
                string key = GroupOf(feature, groupIdx);
                FLPSummaryGroup group;
                // The first feature of a group value creates that group, and later features add to
                // it, so each dictionary key is one distinct group value.
                if (!stats.TryGetValue(key, out group))
                {
                    group = new FLPSummaryGroup();
                    group.GroupName = key;
                    group.SetSize(bpIdx.Length, count);
                    stats.Add(key, group);
                }
                // 20 classes are 0.5 m classes; 6 classes are the feet classes.
                if (count == 20)
                    group.AddRow(feature, bpIdx, filIdx);
                else
                    group.AddFPARow(feature, bpIdx, filIdx);
            }
            return stats;
        }

        private Dictionary<string, AttributeSummaryGroup> SummarizeAttribute(string attribute)
        {
            // FindField gives -1 for an absent name; validation only checks that a name was chosen
            // from the list loaded from this class.
            int idx = mFeatureClass.FindField(attribute);
            int groupIdx = GroupIndex();
            Dictionary<string, AttributeSummaryGroup> stats = new Dictionary<string, AttributeSummaryGroup>();
            IFeatureCursor cursor = mFeatureClass.Search(null, false);
            for (IFeature feature = cursor.NextFeature(); feature != null; feature = cursor.NextFeature())
            {
                string key = GroupOf(feature, groupIdx);
                AttributeSummaryGroup group;
                if (!stats.TryGetValue(key, out group))
                {
                    group = new AttributeSummaryGroup();
                    group.GroupName = key;
                    stats.Add(key, group);
                }
                group.AddRow(feature, idx);
            }
            return stats;
        }

        private Dictionary<string, MultiAttributeSummaryGroup> SummarizeAttributes(List<string> names)
        {
            // idx is parallel to names, in checked order, and each MultiAttributeSummaryGroup is
            // sized by the same count.
            int[] idx = new int[names.Count];
            for (int i = 0; i < names.Count; i++)
            {
                idx[i] = mFeatureClass.FindField(names[i]);
            }
            int groupIdx = GroupIndex();
            Dictionary<string, MultiAttributeSummaryGroup> stats = new Dictionary<string, MultiAttributeSummaryGroup>();
            IFeatureCursor cursor = mFeatureClass.Search(null, false);
            for (IFeature feature = cursor.NextFeature(); feature != null; feature = cursor.NextFeature())
            {
                string key = GroupOf(feature, groupIdx);
                MultiAttributeSummaryGroup group;
                if (!stats.TryGetValue(key, out group))
                {
                    group = new MultiAttributeSummaryGroup(names.Count);
                    group.GroupName = key;
                    stats.Add(key, group);
                }
                group.AddRow(feature, idx);
            }
            return stats;
        }

        #endregion

        private void InitializeComponent()
        {
            grpType = new GroupBox { Text = "Statistics of", Location = new System.Drawing.Point(14, 10), Size = new System.Drawing.Size(490, 70) };
            optFLP = new RadioButton { Name = "optFLP", Text = "Flame length probabilities", Checked = true, Location = new System.Drawing.Point(10, 20), AutoSize = true };
            optFireSize = new RadioButton { Name = "optFireSize", Text = "Fire sizes", Location = new System.Drawing.Point(250, 20), AutoSize = true };
            optAttribute = new RadioButton { Name = "optAttribute", Text = "One attribute", Location = new System.Drawing.Point(10, 44), AutoSize = true };
            optAll = new RadioButton { Name = "optAll", Text = "Several attributes", Location = new System.Drawing.Point(250, 44), AutoSize = true };
            grpType.Controls.AddRange(new Control[] { optFLP, optFireSize, optAttribute, optAll });
            lblLayer = new Label { Text = "Point layer", Location = new System.Drawing.Point(14, 97), AutoSize = true };
            cboLayer = new ComboBox { Name = "cboLayer", DropDownStyle = ComboBoxStyle.DropDownList, Location = new System.Drawing.Point(140, 94), Size = new System.Drawing.Size(200, 21) };
            lblGroup = new Label { Text = "Group by (Polygon ID)", Location = new System.Drawing.Point(14, 127), AutoSize = true };
            cboGroup = new ComboBox { Name = "cboGroup", DropDownStyle = ComboBoxStyle.DropDownList, Location = new System.Drawing.Point(140, 124), Size = new System.Drawing.Size(200, 21) };
            lblAttribute = new Label { Text = "Attribute", Location = new System.Drawing.Point(14, 157), AutoSize = true };
            cboAttribute = new ComboBox { Name = "cboAttribute", DropDownStyle = ComboBoxStyle.DropDownList, Location = new System.Drawing.Point(140, 154), Size = new System.Drawing.Size(200, 21) };
            lstAttributes = new CheckedListBox { Name = "lstAttributes", CheckOnClick = true, Location = new System.Drawing.Point(140, 154), Size = new System.Drawing.Size(200, 214) };
            lblSpreadsheet = new Label { Text = "Output spreadsheet", Location = new System.Drawing.Point(14, 393), AutoSize = true };
            txtSpreadsheet = new TextBox { Name = "txtSpreadsheet", Location = new System.Drawing.Point(140, 390), Size = new System.Drawing.Size(334, 20) };
            btnBrowseSpreadsheet = new Button { Text = "...", Location = new System.Drawing.Point(480, 388), Size = new System.Drawing.Size(24, 23) };
            btnCalculate = new Button { Name = "btnCalculate", Text = "Calculate Statistics", Location = new System.Drawing.Point(14, 430), Size = new System.Drawing.Size(120, 23) };
            optFLP.CheckedChanged += new EventHandler(optType_CheckedChanged);
            optFireSize.CheckedChanged += new EventHandler(optType_CheckedChanged);
            optAttribute.CheckedChanged += new EventHandler(optType_CheckedChanged);
            optAll.CheckedChanged += new EventHandler(optType_CheckedChanged);
            cboLayer.SelectedIndexChanged += new EventHandler(cboLayer_SelectedIndexChanged);
            btnBrowseSpreadsheet.Click += new EventHandler(btnBrowseSpreadsheet_Click);
            txtSpreadsheet.DoubleClick += new EventHandler(txtSpreadsheet_DoubleClick);
            btnCalculate.Click += new EventHandler(btnCalculate_Click);
            SuspendLayout();
            Controls.AddRange(new Control[] { grpType, lblLayer, cboLayer, lblGroup, cboGroup, lblAttribute, cboAttribute, lstAttributes,
                lblSpreadsheet, txtSpreadsheet, btnBrowseSpreadsheet, btnCalculate });
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Name = "StatisticsForm";
            Size = new System.Drawing.Size(519, 517);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
