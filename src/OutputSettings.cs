/*
 * A dialog where the user picks whether results are written as individual items in a folder or
 * into a geodatabase, and where they go. Toggling either radio button runs its handler, which
 * relabels the target box, refills it from AFProject.OutputFolder, and swaps which of the
 * work-folder panel and the add-to-map checkbox is shown. Callers read the choices back through
 * the read-only properties. InitializeComponent checks optItems before wiring its handler, so the
 * target box starts empty until the option changes or a caller fills it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ESRI.ArcGIS.Geoprocessor;
using ESRI.ArcGIS.DataManagementTools;

namespace ArcFuels
{
    internal class OutputSettings : Form
    {
        private Panel pnlWork;
        private TextBox txtWorkFolder;
        private Label lblWorkFolder;
        private Button btnBrowseWorkFolder;
        private RadioButton optItems;
        protected internal RadioButton optGdb;
        private Label lblFormat;
        private CheckBox chkAddToMap;
        private Button btnBrowseTargetFolder;
        protected internal TextBox txtTargetFolder;
        private Label lblTarget;
        private Button btnClose;
        private IContainer components = null;

        public OutputSettings()
        {
            InitializeComponent();
        }

        private void optSeparate_CheckedChanged(object sender, EventArgs e)
        {
            if (optItems.Checked == true)
            {
                lblTarget.Text = "Target folder";
                txtTargetFolder.Text = AFProject.OutputFolder;
                pnlWork.Visible = false;
                chkAddToMap.Visible = true;
            }
        }

        private void optGdb_CheckedChanged(object sender, EventArgs e)
        {
            if (optGdb.Checked == true)
            {
                lblTarget.Text = "Geodatabase";
                // Plain concatenation adds no separator, so OutputFolder must already end with one
                // for results.gdb to sit inside it.
                txtTargetFolder.Text = AFProject.OutputFolder + "results.gdb";
                pnlWork.Visible = true;
                chkAddToMap.Visible = false;
            }
        }

        private void btnBrowseTargetFolder_Click(object sender, EventArgs e)
        {
            if (optItems.Checked == true)
            {
                Utils.BrowseForFolder("Select Target Folder", AFProject.ArcFuelsFolder, txtTargetFolder);
                // The work panel is hidden in this mode, so the work folder is kept equal to the
                // chosen target.
                txtWorkFolder.Text = txtTargetFolder.Text;
            }
            else
            {
                // The same folder browser is used for the geodatabase path, and the work folder is
                // left unchanged.
                Utils.BrowseForFolder("Select Target Geodatabase", AFProject.ArcFuelsFolder, txtTargetFolder);
            }
        }

        private void btnBrowseWorkFolder_Click(object sender, EventArgs e)
        {
            Utils.BrowseForFolder("Select Work Folder", AFProject.ArcFuelsFolder, txtWorkFolder);     
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// True only when the geodatabase option is selected; the target path then names a
        /// geodatabase rather than a folder.
        /// </summary>
        internal bool bGeodatabase
        {
            get
            {
                return optGdb.Checked;
            }
        }

        internal string TargetFolder
        {
            get
            {
                return txtTargetFolder.Text;
            }
        }

        internal string WorkFolder
        {
            get
            {
                return txtWorkFolder.Text;
            }
        }

        /// <summary>
        /// Reports the checkbox state even while it is hidden in geodatabase mode, so callers
        /// should check bGeodatabase as well.
        /// </summary>
        internal bool bAddToMap
        {
            get
            {
                return chkAddToMap.Checked;
            }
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
            this.pnlWork = new Panel();
            this.txtWorkFolder = new TextBox();
            this.lblWorkFolder = new Label();
            this.btnBrowseWorkFolder = new Button();
            this.optItems = new RadioButton();
            this.optGdb = new RadioButton();
            this.lblFormat = new Label();
            this.chkAddToMap = new CheckBox();
            this.btnBrowseTargetFolder = new Button();
            this.txtTargetFolder = new TextBox();
            this.lblTarget = new Label();
            this.btnClose = new Button();
            this.pnlWork.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlWork
            // 
            this.pnlWork.Controls.Add(this.txtWorkFolder);
            this.pnlWork.Controls.Add(this.lblWorkFolder);
            this.pnlWork.Controls.Add(this.btnBrowseWorkFolder);
            this.pnlWork.Location = new Point(5, 71);
            this.pnlWork.Name = "pnlWork";
            this.pnlWork.Size = new Size(481, 23);
            this.pnlWork.TabIndex = 153;
            this.pnlWork.Visible = false;
            // 
            // txtWorkFolder
            // 
            this.txtWorkFolder.Location = new Point(84, 1);
            this.txtWorkFolder.Name = "txtWorkFolder";
            this.txtWorkFolder.Size = new Size(368, 20);
            this.txtWorkFolder.TabIndex = 126;
            // 
            // lblWorkFolder
            // 
            this.lblWorkFolder.AutoSize = true;
            this.lblWorkFolder.Location = new Point(7, 4);
            this.lblWorkFolder.Name = "lblWorkFolder";
            this.lblWorkFolder.Size = new Size(62, 13);
            this.lblWorkFolder.TabIndex = 125;
            this.lblWorkFolder.Text = "Work folder";
            // 
            // btnBrowseWorkFolder
            // 
            this.btnBrowseWorkFolder.Location = new Point(458, -1);
            this.btnBrowseWorkFolder.Name = "btnBrowseWorkFolder";
            this.btnBrowseWorkFolder.Size = new Size(24, 23);
            this.btnBrowseWorkFolder.TabIndex = 127;
            this.btnBrowseWorkFolder.Text = "...";
            this.btnBrowseWorkFolder.UseVisualStyleBackColor = true;
            this.btnBrowseWorkFolder.Click += new EventHandler(this.btnBrowseWorkFolder_Click);
            // 
            // optItems
            // 
            this.optItems.AutoSize = true;
            this.optItems.Checked = true;
            this.optItems.Location = new Point(92, 21);
            this.optItems.Name = "optItems";
            this.optItems.Size = new Size(97, 17);
            this.optItems.TabIndex = 152;
            this.optItems.TabStop = true;
            this.optItems.Text = "Individual items";
            this.optItems.UseVisualStyleBackColor = true;
            this.optItems.CheckedChanged += new EventHandler(this.optSeparate_CheckedChanged);
            // 
            // optGdb
            // 
            this.optGdb.AutoSize = true;
            this.optGdb.Location = new Point(192, 21);
            this.optGdb.Name = "optGdb";
            this.optGdb.Size = new Size(89, 17);
            this.optGdb.TabIndex = 151;
            this.optGdb.Text = "Geodatabase";
            this.optGdb.UseVisualStyleBackColor = true;
            this.optGdb.CheckedChanged += new EventHandler(this.optGdb_CheckedChanged);
            // 
            // lblFormat
            // 
            this.lblFormat.AutoSize = true;
            this.lblFormat.Location = new Point(12, 23);
            this.lblFormat.Name = "lblFormat";
            this.lblFormat.Size = new Size(74, 13);
            this.lblFormat.TabIndex = 150;
            this.lblFormat.Text = "Output format:";
            // 
            // chkAddToMap
            // 
            this.chkAddToMap.AutoSize = true;
            this.chkAddToMap.Checked = true;
            this.chkAddToMap.CheckState = CheckState.Checked;
            this.chkAddToMap.Location = new Point(15, 91);
            this.chkAddToMap.Name = "chkAddToMap";
            this.chkAddToMap.Size = new Size(118, 17);
            this.chkAddToMap.TabIndex = 149;
            this.chkAddToMap.Text = "Add outputs to map";
            this.chkAddToMap.UseVisualStyleBackColor = true;
            // 
            // btnBrowseTargetFolder
            // 
            this.btnBrowseTargetFolder.Location = new Point(462, 42);
            this.btnBrowseTargetFolder.Name = "btnBrowseTargetFolder";
            this.btnBrowseTargetFolder.Size = new Size(24, 23);
            this.btnBrowseTargetFolder.TabIndex = 148;
            this.btnBrowseTargetFolder.Text = "...";
            this.btnBrowseTargetFolder.UseVisualStyleBackColor = true;
            this.btnBrowseTargetFolder.Click += new EventHandler(this.btnBrowseTargetFolder_Click);
            // 
            // txtTargetFolder
            // 
            this.txtTargetFolder.Location = new Point(88, 44);
            this.txtTargetFolder.Name = "txtTargetFolder";
            this.txtTargetFolder.Size = new Size(368, 20);
            this.txtTargetFolder.TabIndex = 147;
            // 
            // lblTarget
            // 
            this.lblTarget.AutoSize = true;
            this.lblTarget.Location = new Point(12, 47);
            this.lblTarget.Name = "lblTarget";
            this.lblTarget.Size = new Size(67, 13);
            this.lblTarget.TabIndex = 146;
            this.lblTarget.Text = "Target folder";
            // 
            // btnClose
            // 
            this.btnClose.Anchor = AnchorStyles.Bottom;
            this.btnClose.Location = new Point(220, 144);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(65, 23);
            this.btnClose.TabIndex = 154;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // OutputSettings
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(497, 179);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.pnlWork);
            this.Controls.Add(this.optItems);
            this.Controls.Add(this.optGdb);
            this.Controls.Add(this.lblFormat);
            this.Controls.Add(this.chkAddToMap);
            this.Controls.Add(this.btnBrowseTargetFolder);
            this.Controls.Add(this.txtTargetFolder);
            this.Controls.Add(this.lblTarget);
            this.Name = "OutputSettings";
            this.Text = "Output Settings";
            this.pnlWork.ResumeLayout(false);
            this.pnlWork.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
