using System;
using System.Windows.Forms;

namespace ArcFuels
{
    class TAForm : System.Windows.Forms.UserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        internal TAForm()
        {

            InitializeComponent();
        }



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

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.lblRxFile = new System.Windows.Forms.Label();
            this.cboRxFile = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();

            //lblRxFile
            this.lblRxFile.AutoSize = true;
            this.lblRxFile.Location = new System.Drawing.Point(10, 10);
            this.lblRxFile.Name = "lblRxFile";
            this.lblRxFile.Size = new System.Drawing.Size(365, 13);
            this.lblRxFile.TabIndex = 88;
            this.lblRxFile.Text = "Specify kcp treatment file(s) on the FVS Inputs tab, then select one file here.";

            // cboRxFile
            this.cboRxFile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRxFile.FormattingEnabled = true;
            this.cboRxFile.Location = new System.Drawing.Point(13, 28);
            this.cboRxFile.Name = "cboRxFile";
            this.cboRxFile.Size = new System.Drawing.Size(147, 21);
            this.cboRxFile.TabIndex = 87;

            this.cboRxFile.SelectedIndexChanged += new System.EventHandler(this.cboRxFile_SelectedIndexChanged);

            // TAForm
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cboRxFile);
            this.Controls.Add(this.lblRxFile);
            this.Name = "TAForm";
            this.Size = new System.Drawing.Size(466, 279);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        internal virtual void SetupTab()
        {
            UIMode.StartDisplayMode();
            LoadRxFiles();
            UIMode.EndDisplayMode();
        }
        private void LoadRxFiles()
        {
            cboRxFile.Items.Clear();
            foreach (String rxFile in AFProject.KcpList)
            {
                cboRxFile.Items.Add(rxFile);
            }

            if (cboRxFile.Items.Count == 1)
            {
                // With just one selection, we'll always highlight it
                cboRxFile.SelectedIndex = 0;
                if (FVSOptions.AnalysisKCP != cboRxFile.Text) { FVSOptions.ClearAnalysis(); FVSOptions.AnalysisKCP = cboRxFile.Text; }
            }
            else
                // Otherwise, remember what they chose last time
                cboRxFile.SelectedItem = FVSOptions.AnalysisKCP;

        }

        protected virtual void cboRxFile_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!UIMode.bUserMode)
            {
                return;
            }
            FVSOptions.ClearAnalysis();
            FVSOptions.AnalysisKCP = (string)cboRxFile.Text;
        }
        protected System.Windows.Forms.Label lblRxFile;
        protected System.Windows.Forms.ComboBox cboRxFile;
    }
}
