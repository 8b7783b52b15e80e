/*
 * Lets the user pick FVS input sources (stand shapefile and ID attribute, input database, stand
 * and tree tables with their ID fields) and shows the chosen KCP files and prescription fields.
 * Picks cascade: a new database path reloads both table lists, and selecting a table reloads its
 * field list. After each reload, the saved AFProject value is reselected. Handlers write a pick
 * back to AFProject only while UIMode.bUserMode is set; SetupForm does its own loading between
 * StartDisplayMode and EndDisplayMode. One of SetupAnalysis, SetupCompare or SetupFVS picks which
 * prescription panel is shown.
 */
namespace ArcFuels
{
    using ESRI.ArcGIS.Carto;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    internal class StandInputForm : UserControl
    {
        private GroupBox grpIn;
        private ComboBox cboStandTable;
        private Label lblStandTbl;
        private ComboBox cboStandIDField;
        private Label lblStandIDFld;
        private ComboBox cboTreeTable;
        private Label lblTreeTbl;
        private ComboBox cboTreeIDField;
        private Label lblTreeIDFld;
        private Label lblStandAtt;
        private ComboBox cboStandIDAttribute;
        private Label lblShapefile;
        private ComboBox cboStandShapefile;
        private Button btnBrowseFVSInputDB;
        private TextBox txtFVSInputDB;
        private Label lblDB;
        private GroupBox grpRxSources;
        private Label lblKCP;
        private Label lblRxB;
        private ListBox lstKCPFiles;
        private ListBox lstKCPFilesB;
        private Button btnChangeFiles;
        private Button btnChangeFilesB;
        private Panel pnlFields;
        private ListBox lstRxFields;
        private Label lblFields;
        private Button btnChangeFields;
        private Panel pnlRxB;
        private IContainer components = null;

        internal StandInputForm()
        {
            this.InitializeComponent();
            new ToolTip().SetToolTip(this.lstKCPFilesB, "Field(s) in Stand table containing names of kcp files");
        }

        private void btnBrowseFVSInputDB_Click(object sender, EventArgs e)
        {
            Utils.BrowseForFile("FVS Input DB", "FVS Input DB (*.mdb)|*.mdb", AFProject.DataFolder, this.txtFVSInputDB);
        }

        /// <summary>
        /// The field list is reloaded from FVSOptions.RxFieldList only when the dialog returns OK;
        /// a cancelled dialog leaves the list as shown.
        /// </summary>
        private void btnChangeFields_Click(object sender, EventArgs e)
        {
            SelectRxFields fields = new SelectRxFields();
            fields.SetupForm();
            if (fields.ShowDialog() == DialogResult.OK)
            {
                this.LoadSelectedKcpFields();
            }
        }

        private void btnChangeFiles_Click(object sender, EventArgs e)
        {
            SelectKcpFiles files = new SelectKcpFiles();
            files.SetupForm();
            if (files.ShowDialog() == DialogResult.OK)
            {
                this.LoadSelectedKcpFiles();
            }
        }

        /// <summary>
        /// Same as the A button but opens the dialog through SetupFormB; LoadSelectedKcpFiles
        /// refreshes both the A and B lists.
        /// </summary>
        private void btnChangeFilesB_Click(object sender, EventArgs e)
        {
            SelectKcpFiles files = new SelectKcpFiles();
            files.SetupFormB();
            if (files.ShowDialog() == DialogResult.OK)
            {
                this.LoadSelectedKcpFiles();
            }
        }

        /// <summary>
        /// The write-back guard here follows the same rule as the other combo handlers, so
        /// selections made while SetupForm loads can be kept from overwriting AFProject.
        /// </summary>
        private void cboStandIDAttribute_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (UIMode.bUserMode)
            {
                AFProject.StandIDAttribute = this.cboStandIDAttribute.Text;
            }
        }

        private void cboStandIDField_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (UIMode.bUserMode)
            {
                AFProject.StandIDField = this.cboStandIDField.Text;
            }
        }

        private void cboStandShapefile_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (UIMode.bUserMode)
            {
                AFProject.StandShapefile = this.cboStandShapefile.Text;
            }
            // A null layer passes the cast and skips the attribute reload, leaving the old
            // attribute list; a layer that is not an IFeatureLayer makes the hard cast throw.
            IFeatureLayer layerByName = (IFeatureLayer)Utils.GetLayerByName(this.cboStandShapefile.Text);
            if (layerByName != null)
            {
                Utils.LoadAttributes(layerByName.FeatureClass, this.cboStandIDAttribute);
                this.cboStandIDAttribute.SelectedItem = AFProject.StandIDAttribute;
            }
        }

        private void cboStandTable_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (UIMode.bUserMode)
            {
                AFProject.StandTable = this.cboStandTable.Text;
            }
            // Fields are read from the table named in the combo inside the database path currently
            // in the text box, so that path must already be set for this to find the table.
            new DataServer().LoadFields(this.cboStandTable.Text, this.txtFVSInputDB.Text, this.cboStandIDField);
            this.cboStandIDField.SelectedItem = AFProject.StandIDField;
        }

        private void cboTreeIDField_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (UIMode.bUserMode)
            {
                AFProject.TreeListIDField = this.cboTreeIDField.Text;
            }
        }

        private void cboTreeTable_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (UIMode.bUserMode)
            {
                AFProject.TreeTable = this.cboTreeTable.Text;
            }
            new DataServer().LoadFields(this.cboTreeTable.Text, this.txtFVSInputDB.Text, this.cboTreeIDField);
            this.cboTreeIDField.SelectedItem = AFProject.TreeListIDField;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.grpIn = new GroupBox();
            this.cboStandShapefile = new ComboBox();
            this.lblShapefile = new Label();
            this.cboStandIDAttribute = new ComboBox();
            this.lblStandAtt = new Label();
            this.txtFVSInputDB = new TextBox();
            this.btnBrowseFVSInputDB = new Button();
            this.lblDB = new Label();
            this.cboStandTable = new ComboBox();
            this.lblStandTbl = new Label();
            this.cboStandIDField = new ComboBox();
            this.lblStandIDFld = new Label();
            this.cboTreeTable = new ComboBox();
            this.lblTreeTbl = new Label();
            this.cboTreeIDField = new ComboBox();
            this.lblTreeIDFld = new Label();
            this.grpRxSources = new GroupBox();
            this.pnlRxB = new Panel();
            this.lstKCPFilesB = new ListBox();
            this.lblRxB = new Label();
            this.btnChangeFilesB = new Button();
            this.pnlFields = new Panel();
            this.lstRxFields = new ListBox();
            this.lblFields = new Label();
            this.btnChangeFields = new Button();
            this.lstKCPFiles = new ListBox();
            this.lblKCP = new Label();
            this.btnChangeFiles = new Button();
            this.grpIn.SuspendLayout();
            this.grpRxSources.SuspendLayout();
            this.pnlRxB.SuspendLayout();
            this.pnlFields.SuspendLayout();
            base.SuspendLayout();
            this.grpIn.Controls.Add(this.cboStandShapefile);
            this.grpIn.Controls.Add(this.lblShapefile);
            this.grpIn.Controls.Add(this.cboStandIDAttribute);
            this.grpIn.Controls.Add(this.lblStandAtt);
            this.grpIn.Controls.Add(this.txtFVSInputDB);
            this.grpIn.Controls.Add(this.btnBrowseFVSInputDB);
            this.grpIn.Controls.Add(this.lblDB);
            this.grpIn.Controls.Add(this.cboStandTable);
            this.grpIn.Controls.Add(this.lblStandTbl);
            this.grpIn.Controls.Add(this.cboStandIDField);
            this.grpIn.Controls.Add(this.lblStandIDFld);
            this.grpIn.Controls.Add(this.cboTreeTable);
            this.grpIn.Controls.Add(this.lblTreeTbl);
            this.grpIn.Controls.Add(this.cboTreeIDField);
            this.grpIn.Controls.Add(this.lblTreeIDFld);
            this.grpIn.Location = new Point(3, 3);
            this.grpIn.Name = "grpIn";
            this.grpIn.Size = new Size(0x1f0, 0x90);
            this.grpIn.TabIndex = 6;
            this.grpIn.TabStop = false;
            this.grpIn.Text = "FVS Input Sources";
            this.cboStandShapefile.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboStandShapefile.FormattingEnabled = true;
            this.cboStandShapefile.Location = new Point(0x60, 0x17);
            this.cboStandShapefile.Name = "cboStandShapefile";
            this.cboStandShapefile.Size = new Size(0x93, 0x15);
            this.cboStandShapefile.TabIndex = 1;
            this.cboStandShapefile.SelectedIndexChanged += new EventHandler(this.cboStandShapefile_SelectedIndexChanged);
            this.lblShapefile.AutoSize = true;
            this.lblShapefile.Location = new Point(8, 0x1a);
            this.lblShapefile.Name = "lblShapefile";
            this.lblShapefile.Size = new Size(0x52, 13);
            this.lblShapefile.TabIndex = 0;
            this.lblShapefile.Text = "Stand Shapefile";
            this.cboStandIDAttribute.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboStandIDAttribute.FormattingEnabled = true;
            this.cboStandIDAttribute.Location = new Point(0x16b, 0x17);
            this.cboStandIDAttribute.Name = "cboStandIDAttribute";
            this.cboStandIDAttribute.Size = new Size(0x7a, 0x15);
            this.cboStandIDAttribute.TabIndex = 3;
            this.cboStandIDAttribute.SelectedIndexChanged += new EventHandler(this.cboStandIDAttribute_SelectedIndexChanged);
            this.lblStandAtt.AutoSize = true;
            this.lblStandAtt.Location = new Point(0x10a, 0x1a);
            this.lblStandAtt.Name = "lblStandAtt";
            this.lblStandAtt.Size = new Size(0x5b, 13);
            this.lblStandAtt.TabIndex = 2;
            this.lblStandAtt.Text = "Stand ID Attribute";
            this.txtFVSInputDB.Location = new Point(0x5b, 60);
            this.txtFVSInputDB.Name = "txtFVSInputDB";
            this.txtFVSInputDB.Size = new Size(0x16c, 20);
            this.txtFVSInputDB.TabIndex = 5;
            this.txtFVSInputDB.TextChanged += new EventHandler(this.txtFVSInputDB_TextChanged);
            this.txtFVSInputDB.DoubleClick += new EventHandler(this.txtFVSInputDB_DoubleClick);
            this.btnBrowseFVSInputDB.Location = new Point(0x1cd, 0x3a);
            this.btnBrowseFVSInputDB.Name = "btnBrowseFVSInputDB";
            this.btnBrowseFVSInputDB.Size = new Size(0x18, 0x17);
            this.btnBrowseFVSInputDB.TabIndex = 6;
            this.btnBrowseFVSInputDB.Text = "...";
            this.btnBrowseFVSInputDB.UseVisualStyleBackColor = true;
            this.btnBrowseFVSInputDB.Click += new EventHandler(this.btnBrowseFVSInputDB_Click);
            this.lblDB.AutoSize = true;
            this.lblDB.Location = new Point(8, 0x3f);
            this.lblDB.Name = "lblDB";
            this.lblDB.Size = new Size(0x48, 13);
            this.lblDB.TabIndex = 4;
            this.lblDB.Text = "FVS Input DB";
            this.cboStandTable.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboStandTable.FormattingEnabled = true;
            this.cboStandTable.Location = new Point(0x5b, 0x57);
            this.cboStandTable.Name = "cboStandTable";
            this.cboStandTable.Size = new Size(0x93, 0x15);
            this.cboStandTable.TabIndex = 8;
            this.cboStandTable.SelectedIndexChanged += new EventHandler(this.cboStandTable_SelectedIndexChanged);
            this.lblStandTbl.AutoSize = true;
            this.lblStandTbl.Location = new Point(0x18, 90);
            this.lblStandTbl.Name = "lblStandTbl";
            this.lblStandTbl.Size = new Size(0x41, 13);
            this.lblStandTbl.TabIndex = 7;
            this.lblStandTbl.Text = "Stand Table";
            this.cboStandIDField.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboStandIDField.FormattingEnabled = true;
            this.cboStandIDField.Location = new Point(0x152, 0x57);
            this.cboStandIDField.Name = "cboStandIDField";
            this.cboStandIDField.Size = new Size(0x93, 0x15);
            this.cboStandIDField.TabIndex = 10;
            this.cboStandIDField.SelectedIndexChanged += new EventHandler(this.cboStandIDField_SelectedIndexChanged);
            this.lblStandIDFld.AutoSize = true;
            this.lblStandIDFld.Location = new Point(0xf5, 90);
            this.lblStandIDFld.Name = "lblStandIDFld";
            this.lblStandIDFld.Size = new Size(0x4a, 13);
            this.lblStandIDFld.TabIndex = 9;
            this.lblStandIDFld.Text = "Stand ID Field";
            this.cboTreeTable.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboTreeTable.FormattingEnabled = true;
            this.cboTreeTable.Location = new Point(0x5b, 0x72);
            this.cboTreeTable.Name = "cboTreeTable";
            this.cboTreeTable.Size = new Size(0x93, 0x15);
            this.cboTreeTable.TabIndex = 12;
            this.cboTreeTable.SelectedIndexChanged += new EventHandler(this.cboTreeTable_SelectedIndexChanged);
            this.lblTreeTbl.AutoSize = true;
            this.lblTreeTbl.Location = new Point(0x18, 0x75);
            this.lblTreeTbl.Name = "lblTreeTbl";
            this.lblTreeTbl.Size = new Size(0x3b, 13);
            this.lblTreeTbl.TabIndex = 11;
            this.lblTreeTbl.Text = "Tree Table";
            this.cboTreeIDField.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboTreeIDField.FormattingEnabled = true;
            this.cboTreeIDField.Location = new Point(0x152, 0x72);
            this.cboTreeIDField.Name = "cboTreeIDField";
            this.cboTreeIDField.Size = new Size(0x93, 0x15);
            this.cboTreeIDField.TabIndex = 14;
            this.cboTreeIDField.SelectedIndexChanged += new EventHandler(this.cboTreeIDField_SelectedIndexChanged);
            this.lblTreeIDFld.AutoSize = true;
            this.lblTreeIDFld.Location = new Point(0xf5, 0x75);
            this.lblTreeIDFld.Name = "lblTreeIDFld";
            this.lblTreeIDFld.Size = new Size(0x57, 13);
            this.lblTreeIDFld.TabIndex = 13;
            this.lblTreeIDFld.Text = "Tree List ID Field";
            this.grpRxSources.Controls.Add(this.pnlRxB);
            this.grpRxSources.Controls.Add(this.pnlFields);
            this.grpRxSources.Controls.Add(this.lstKCPFiles);
            this.grpRxSources.Controls.Add(this.lblKCP);
            this.grpRxSources.Controls.Add(this.btnChangeFiles);
            this.grpRxSources.Location = new Point(3, 0x99);
            this.grpRxSources.Name = "grpRxSources";
            this.grpRxSources.Size = new Size(0x1f0, 0xd4);
            this.grpRxSources.TabIndex = 0x69;
            this.grpRxSources.TabStop = false;
            this.grpRxSources.Text = "Prescription Source(s)";
            this.pnlRxB.Controls.Add(this.lstKCPFilesB);
            this.pnlRxB.Controls.Add(this.lblRxB);
            this.pnlRxB.Controls.Add(this.btnChangeFilesB);
            this.pnlRxB.Location = new Point(340, 0x10);
            this.pnlRxB.Name = "pnlRxB";
            this.pnlRxB.Size = new Size(0xe8, 0xc6);
            this.pnlRxB.TabIndex = 0x4e;
            this.pnlRxB.Visible = false;
            this.lstKCPFilesB.FormattingEnabled = true;
            this.lstKCPFilesB.Location = new Point(7, 0x19);
            this.lstKCPFilesB.Name = "lstKCPFilesB";
            this.lstKCPFilesB.Size = new Size(210, 0x86);
            this.lstKCPFilesB.TabIndex = 0x24;
            this.lstKCPFilesB.Tag = "";
            this.lstKCPFilesB.DoubleClick += new EventHandler(this.lstKCPFilesB_DblClick);
            this.lblRxB.AutoSize = true;
            this.lblRxB.Location = new Point(6, 9);
            this.lblRxB.Name = "lblRxB";
            this.lblRxB.Size = new Size(0x7b, 13);
            this.lblRxB.TabIndex = 0x4d;
            this.lblRxB.Tag = "";
            this.lblRxB.Text = "Treatment Prescription B";
            this.btnChangeFilesB.Location = new Point(0x39, 0xa5);
            this.btnChangeFilesB.Name = "btnChangeFilesB";
            this.btnChangeFilesB.Size = new Size(110, 0x17);
            this.btnChangeFilesB.TabIndex = 0x27;
            this.btnChangeFilesB.Text = "Add/Change Files";
            this.btnChangeFilesB.UseVisualStyleBackColor = true;
            this.btnChangeFilesB.Click += new EventHandler(this.btnChangeFilesB_Click);
            this.pnlFields.Controls.Add(this.lstRxFields);
            this.pnlFields.Controls.Add(this.lblFields);
            this.pnlFields.Controls.Add(this.btnChangeFields);
            this.pnlFields.Location = new Point(0xef, 0x10);
            this.pnlFields.Name = "pnlFields";
            this.pnlFields.Size = new Size(0xe8, 0xc6);
            this.pnlFields.TabIndex = 0x4f;
            this.pnlFields.Visible = false;
            this.lstRxFields.FormattingEnabled = true;
            this.lstRxFields.Location = new Point(7, 0x19);
            this.lstRxFields.Name = "lstRxFields";
            this.lstRxFields.Size = new Size(210, 0x86);
            this.lstRxFields.TabIndex = 0x24;
            this.lstRxFields.Tag = "";
            this.lblFields.AutoSize = true;
            this.lblFields.Location = new Point(6, 9);
            this.lblFields.Name = "lblFields";
            this.lblFields.Size = new Size(0x5c, 13);
            this.lblFields.TabIndex = 0x4d;
            this.lblFields.Tag = "";
            this.lblFields.Text = "Prescription Fields";
            this.btnChangeFields.Location = new Point(0x39, 0xa5);
            this.btnChangeFields.Name = "btnChangeFields";
            this.btnChangeFields.Size = new Size(110, 0x17);
            this.btnChangeFields.TabIndex = 0x27;
            this.btnChangeFields.Text = "Add/Change Fields";
            this.btnChangeFields.UseVisualStyleBackColor = true;
            this.btnChangeFields.Click += new EventHandler(this.btnChangeFields_Click);
            this.lstKCPFiles.FormattingEnabled = true;
            this.lstKCPFiles.Location = new Point(0x12, 0x29);
            this.lstKCPFiles.Name = "lstKCPFiles";
            this.lstKCPFiles.Size = new Size(210, 0x86);
            this.lstKCPFiles.TabIndex = 0x25;
            this.lstKCPFiles.DoubleClick += new EventHandler(this.lstKCPFiles_DblClick);
            this.lblKCP.AutoSize = true;
            this.lblKCP.Location = new Point(15, 0x19);
            this.lblKCP.Name = "lblKCP";
            this.lblKCP.Size = new Size(0x34, 13);
            this.lblKCP.TabIndex = 0x4c;
            this.lblKCP.Text = "KCP Files";
            this.btnChangeFiles.Location = new Point(0x44, 0xb5);
            this.btnChangeFiles.Name = "btnChangeFiles";
            this.btnChangeFiles.Size = new Size(110, 0x17);
            this.btnChangeFiles.TabIndex = 0x26;
            this.btnChangeFiles.Text = "Add/Change Files";
            this.btnChangeFiles.UseVisualStyleBackColor = true;
            this.btnChangeFiles.Click += new EventHandler(this.btnChangeFiles_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.grpRxSources);
            base.Controls.Add(this.grpIn);
            base.Name = "StandInputForm";
            base.Size = new Size(0x1f8, 0x173);
            this.grpIn.ResumeLayout(false);
            this.grpIn.PerformLayout();
            this.grpRxSources.ResumeLayout(false);
            this.grpRxSources.PerformLayout();
            this.pnlRxB.ResumeLayout(false);
            this.pnlRxB.PerformLayout();
            this.pnlFields.ResumeLayout(false);
            this.pnlFields.PerformLayout();
            base.ResumeLayout(false);
        }

        private void lstKCPFiles_DblClick(object sender, EventArgs e)
        {
            if (this.lstKCPFiles.SelectedIndex > -1)
            {
                // The file path is the KCP folder and list text joined by plain concatenation,
                // with no separator inserted between them.
                Utils.OpenIfFound(AFProject.NotepadPath, AFProject.KcpFolder + this.lstKCPFiles.Text);
            }
        }

        private void lstKCPFilesB_DblClick(object sender, EventArgs e)
        {
            if (this.lstKCPFilesB.SelectedIndex > -1)
            {
                Utils.OpenIfFound(AFProject.NotepadPath, AFProject.KcpFolder + this.lstKCPFilesB.Text);
            }
        }

        /// <summary>
        /// Both lists are rebuilt from scratch on every call; the B list is filled even while its
        /// panel is hidden.
        /// </summary>
        internal void LoadSelectedKcpFiles()
        {
            string fileName;
            this.lstKCPFiles.Items.Clear();
            foreach (string item in AFProject.KcpList)
            {
                fileName = item;
                this.lstKCPFiles.Items.Add(fileName);
            }
            this.lstKCPFilesB.Items.Clear();
            foreach (string item in FVSOptions.KcpListB)
            {
                fileName = item;
                this.lstKCPFilesB.Items.Add(fileName);
            }
        }

        private void LoadSelectedKcpFields()
        {
            this.lstRxFields.Items.Clear();
            foreach (string fields in FVSOptions.RxFieldList)
            {
                this.lstRxFields.Items.Add(fields);
            }
        }

        /// <summary>
        /// Same steps as SetupFVS: common setup, then the prescription-fields panel is filled and
        /// shown.
        /// </summary>
        internal void SetupAnalysis()
        {
            this.SetupForm();
            this.LoadSelectedKcpFields();
            this.pnlFields.Visible = true;
        }

        /// <summary>
        /// Moves the B panel to the fields panel's position (left 0xef instead of 340) and hides
        /// the fields panel, so prescriptions A and B sit side by side.
        /// </summary>
        internal void SetupCompare()
        {
            this.SetupForm();
            this.grpRxSources.Text = "Prescription Sources";
            this.lblKCP.Text = "Treatment Prescription A";
            this.pnlRxB.Left = this.pnlFields.Left;
            this.pnlRxB.Visible = true;
            this.pnlFields.Visible = false;
        }

        internal void SetupFVS()
        {
            this.SetupForm();
            this.LoadSelectedKcpFields();
            this.pnlFields.Visible = true;
        }

        /// <summary>
        /// Order matters. Selecting the shapefile triggers its attribute reload, and setting the
        /// database text triggers the table and field reloads through TextChanged, before the KCP
        /// lists are filled.
        /// </summary>
        private void SetupForm()
        {
            UIMode.StartDisplayMode();
            Utils.LoadFeatureLayerNames(this.cboStandShapefile);
            this.cboStandShapefile.SelectedItem = AFProject.StandShapefile;
            this.txtFVSInputDB.Text = AFProject.FVSInputDB;
            this.LoadSelectedKcpFiles();
            UIMode.EndDisplayMode();
        }

        private void txtFVSInputDB_DoubleClick(object sender, EventArgs e)
        {
            // Opens the path stored in AFProject, not the box text; they match after user edits
            // because TextChanged copies the text in user mode.
            Utils.OpenIfFound(AFProject.AccessPath, AFProject.FVSInputDB);
        }

        private void txtFVSInputDB_TextChanged(object sender, EventArgs e)
        {
            if (UIMode.bUserMode)
            {
                AFProject.FVSInputDB = this.txtFVSInputDB.Text;
            }
            // Setting SelectedItem on each table combo can raise its SelectedIndexChanged handler,
            // which in turn reloads that table's ID-field combo.
            DataServer server = new DataServer();
            server.LoadTables(this.txtFVSInputDB.Text, this.cboStandTable);
            this.cboStandTable.SelectedItem = AFProject.StandTable;
            server.LoadTables(this.txtFVSInputDB.Text, this.cboTreeTable);
            this.cboTreeTable.SelectedItem = AFProject.TreeTable;
        }
    }
}
