/*
 * A dialog for choosing an ordered set of KCP files from a folder. SetupForm loads the project's
 * list and SetupFormB loads FVSOptions.KcpListB into the selected list, and the two buttons move
 * names between the available and selected lists. Clicking OK writes the selected list back to
 * whichever store was loaded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace ArcFuels
{
    class SelectKcpFiles : Form
    {
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private ListBox lstFiles;
        private ListBox lstRxFiles;
        private Button btnSelect;
        private Button btnRemove;
        private Button btnOK;
        private Button btnCancel;
        private Button btnViewGuide;
        private Button btnBrowseKcpFolder;
        private TextBox txtKcpFolder;
        private Label label5;

        /// <summary>
        /// Set by SetupFormB, so that btnOK_Click saves to FVSOptions.KcpListB instead of
        /// AFProject.KcpList.
        /// </summary>
        bool mbFileSetB = false;

        private IContainer components = null;

        internal SelectKcpFiles()
        {
            InitializeComponent();

            ToolTip toolTip = new ToolTip();

            toolTip.SetToolTip(this.btnBrowseKcpFolder, "Browse to locate the KCP folder.");
        }

        internal void SetupForm()
        {
            // The text change handler copies the folder back to the project only when
            // UIMode.bUserMode is set, and this bracket surrounds the fill done in code.
            UIMode.StartDisplayMode();

            // A changed value fires txtKcpFolder_TextChanged, which reloads lstFiles and clears
            // lstRxFiles. The selected list must therefore be filled after this line, or it would
            // be emptied.
            this.txtKcpFolder.Text = AFProject.KcpFolder;

            lstRxFiles.Items.Clear();

            foreach (string rxFile in AFProject.KcpList)
                lstRxFiles.Items.Add(rxFile);

            Utils.RemoveDuplicates(lstRxFiles, lstFiles);

            UIMode.EndDisplayMode();
        }

        internal void SetupFormB()
        {
            this.txtKcpFolder.Text = AFProject.KcpFolder;

            mbFileSetB = true;

            lstRxFiles.Items.Clear();

            foreach (string rxFile in FVSOptions.KcpListB)
                lstRxFiles.Items.Add(rxFile);

            Utils.RemoveDuplicates(lstRxFiles, lstFiles);
        }

        private void txtKcpFolder_TextChanged(object sender, EventArgs e)
        {
            if (UIMode.bUserMode)
                AFProject.KcpFolder = txtKcpFolder.Text;

            // Loads from AFProject.KcpFolder, not from the text box, so outside user mode it still
            // lists the project's folder.
            Utils.LoadKcpFiles(AFProject.KcpFolder, lstFiles);

            // Names already selected belonged to the previous folder, so the selection starts
            // over.
            lstRxFiles.Items.Clear();
        }

        private void btnBrowseKcpFolder_Click(object sender, EventArgs e)
        {
            Utils.BrowseForFolder("KCP Folder", AFProject.ArcFuelsFolder, txtKcpFolder);
        }

        private void btnViewGuide_Click(object sender, System.EventArgs e)
        {
            FVSAgent.ViewKeywordGuide();
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            if (lstFiles.SelectedIndex > -1) // file selected in list?
            {
                // Appending at the end keeps the selected list in click order, which is the order
                // the files are applied.
                lstRxFiles.Items.Add(lstFiles.Text);
                lstFiles.Items.Remove(lstFiles.SelectedItem);
                lstFiles.SelectedIndex = -1;
            }
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (lstRxFiles.SelectedIndex > -1) // the user has selected a value in the List
            {
                // insert (alphabetically) into the other list
                Utils.InsertInList(lstRxFiles.Text, lstFiles);

                lstFiles.SelectedIndex = -1;    // clear the lst selection
                lstRxFiles.Items.Remove(lstRxFiles.SelectedItem);
            }
        }

        private void lstFiles_DoubleClick(object sender, EventArgs e)
        {
            // The path is joined by plain concatenation, so KcpFolder must already end with a
            // separator.
            Utils.OpenIfFound(AFProject.NotepadPath, AFProject.KcpFolder + lstFiles.Text);
        }

        private void lstRXFiles_DoubleClick(object sender, System.EventArgs e)
        {
            Utils.OpenIfFound(AFProject.NotepadPath, AFProject.KcpFolder + lstRxFiles.Text);
        }

        /// <summary>
        /// Runs as the dialog closes with OK. Cancel has no handler, so neither stored list changes
        /// on Cancel.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            int i;

            if (mbFileSetB)
            {
                FVSOptions.KcpListB.Clear();
                for (i = 0; i < lstRxFiles.Items.Count; i++)
                    FVSOptions.KcpListB.Add(lstRxFiles.Items[i].ToString());
            }
            else
            {
                List<string> rxFileList = new List<string>();
                for (i = 0; i < lstRxFiles.Items.Count; i++)
                    rxFileList.Add(lstRxFiles.Items[i].ToString());

                // The project list is replaced by a new list rather than refilled, and only this
                // branch clears the analysis.
                AFProject.KcpList = rxFileList;

                FVSOptions.ClearAnalysis();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.lstFiles = new ListBox();
            this.lstRxFiles = new ListBox();
            this.btnSelect = new Button();
            this.btnRemove = new Button();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.btnViewGuide = new Button();
            this.btnBrowseKcpFolder = new Button();
            this.txtKcpFolder = new TextBox();
            this.label5 = new Label();
            this.SuspendLayout();
            //
            // label1
            //
            this.label1.Location = new Point(9, 43);
            this.label1.Name = "label1";
            this.label1.Size = new Size(446, 29);
            this.label1.TabIndex = 0;
            this.label1.Text = "Select kcp files from the list on the left.  Selected files appear in the list on the right in the order they will be applied.";
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Location = new Point(9, 72);
            this.label2.Name = "label2";
            this.label2.Size = new Size(193, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Double-click to edit a file from either list.";
            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.Location = new Point(9, 113);
            this.label3.Name = "label3";
            this.label3.Size = new Size(95, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Available KCP files";
            //
            // label4
            //
            this.label4.AutoSize = true;
            this.label4.Location = new Point(237, 113);
            this.label4.Name = "label4";
            this.label4.Size = new Size(94, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "Selected KCP files";
            //
            // lstFiles
            //
            this.lstFiles.FormattingEnabled = true;
            this.lstFiles.Location = new Point(12, 129);
            this.lstFiles.Name = "lstFiles";
            this.lstFiles.Size = new Size(210, 134);
            this.lstFiles.TabIndex = 4;
            this.lstFiles.DoubleClick += new EventHandler(this.lstFiles_DoubleClick);
            //
            // lstRxFiles
            //
            this.lstRxFiles.FormattingEnabled = true;
            this.lstRxFiles.Location = new Point(240, 129);
            this.lstRxFiles.Name = "lstRxFiles";
            this.lstRxFiles.Size = new Size(210, 134);
            this.lstRxFiles.TabIndex = 5;
            this.lstRxFiles.DoubleClick += new EventHandler(this.lstRXFiles_DoubleClick);
            //
            // btnSelect
            //
            this.btnSelect.Location = new Point(74, 269);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new Size(96, 23);
            this.btnSelect.TabIndex = 6;
            this.btnSelect.Text = "Select File >";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new EventHandler(this.btnSelect_Click);
            //
            // btnRemove
            //
            this.btnRemove.Location = new Point(301, 269);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new Size(96, 23);
            this.btnRemove.TabIndex = 7;
            this.btnRemove.Text = "< Remove File";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new EventHandler(this.btnRemove_Click);
            //
            // btnOK
            //
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(155, 318);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(76, 23);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            //
            // btnCancel
            //
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(237, 318);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(76, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            //
            // btnViewGuide
            //
            this.btnViewGuide.Location = new Point(327, 67);
            this.btnViewGuide.Name = "btnViewGuide";
            this.btnViewGuide.Size = new Size(123, 23);
            this.btnViewGuide.TabIndex = 10;
            this.btnViewGuide.Text = "View Keyword Guide";
            this.btnViewGuide.UseVisualStyleBackColor = true;
            this.btnViewGuide.Click += new EventHandler(this.btnViewGuide_Click);
            //
            // btnBrowseKcpFolder
            //
            this.btnBrowseKcpFolder.Location = new Point(434, 10);
            this.btnBrowseKcpFolder.Name = "btnBrowseKcpFolder";
            this.btnBrowseKcpFolder.Size = new Size(24, 23);
            this.btnBrowseKcpFolder.TabIndex = 13;
            this.btnBrowseKcpFolder.Text = "...";
            this.btnBrowseKcpFolder.UseVisualStyleBackColor = true;
            this.btnBrowseKcpFolder.Click += new EventHandler(this.btnBrowseKcpFolder_Click);
            //
            // txtKcpFolder
            //
            this.txtKcpFolder.Location = new Point(74, 12);
            this.txtKcpFolder.Name = "txtKcpFolder";
            this.txtKcpFolder.Size = new Size(354, 20);
            this.txtKcpFolder.TabIndex = 12;
            this.txtKcpFolder.TextChanged += new EventHandler(this.txtKcpFolder_TextChanged);
            //
            // label5
            //
            this.label5.AutoSize = true;
            this.label5.Location = new Point(8, 15);
            this.label5.Name = "label5";
            this.label5.Size = new Size(60, 13);
            this.label5.TabIndex = 11;
            this.label5.Text = "KCP Folder";
            //
            // SelectKcpFiles
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(470, 349);
            this.Controls.Add(this.btnBrowseKcpFolder);
            this.Controls.Add(this.txtKcpFolder);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.btnViewGuide);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.lstRxFiles);
            this.Controls.Add(this.lstFiles);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "SelectKcpFiles";
            this.Text = "Select KCP Files";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
