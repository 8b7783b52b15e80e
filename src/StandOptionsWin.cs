/*
 * Shows a tabbed dialog that collects stand options for one of three modes: a plain FVS run, a
 * treatment analysis or a treatment comparison. One SetupFor method must be called before the
 * dialog is shown. Each records the mode in mMode, titles the window and prepares the hosted
 * forms; the FVS and comparison setups also remove the Treatment Analysis tab. On OK the mode
 * decides which FVSOptions checks run, and the window closes only when those checks return no
 * messages.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ArcFuels
{
    internal class StandOptionsWin :Form
    {
        internal System.Windows.Forms.Button btnCancel;
        internal System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabInputs;
        private System.Windows.Forms.TabPage tabFVSOptions;
        private System.Windows.Forms.TabPage tabAnalysis;
        private StandInputForm standInputForm1;
        private StandFVSForm standFVSForm1;
        private TAParameterForm taParameterForm1;
        /// <summary>
        /// Defaults to fvs, so OK validates as an FVS run if no setup method was called.
        /// </summary>
        private string mMode = "fvs";
        private System.ComponentModel.IContainer components = null;

        internal StandOptionsWin()
        {
            InitializeComponent();
        }

        internal void SetupForFVS()
        {
            mMode = "fvs";
            this.Text = "Select Stand: Run FVS";
            tabControl1.TabPages.Remove(tabAnalysis);
            standInputForm1.SetupFVS();
            standFVSForm1.SetupForm();
        }

        internal void SetupForAnalysis()
        {
            mMode = "analysis";
            this.Text = "Select Stand: FVS Treatment Analysis";
            standInputForm1.SetupAnalysis();
            standFVSForm1.SetupFormForAnalysis();
            taParameterForm1.SetupForm();
        }

        internal void SetupForComparison()
        {
            mMode = "compare";
            this.Text = "Select Stand: FVS Compare Treatments";
            tabControl1.TabPages.Remove(tabAnalysis);
            standInputForm1.SetupCompare();
            standFVSForm1.SetupFormForAnalysis();
        }

        /// <summary>
        /// Reloads the KCP list each time the inputs tab is entered and rebuilds the analysis tab
        /// each time it is entered, not only the first time.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl1.SelectedTab == tabInputs)
            {
                standInputForm1.LoadSelectedKcpFiles();
            }
            if (tabControl1.SelectedTab == tabAnalysis)
            {
                taParameterForm1.SetupTab();
            }
        }

        /// <summary>
        /// Analysis mode runs the full FVS check plus the analysis check and joins them into one
        /// message; compare mode runs only the shorter compare check. On failure the dialog stays
        /// open and lists every problem in one message box.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            string sErrorMsg = "";
            if (mMode == "fvs")
            {
                FVSOptions.StandClickMode = FVSOptions.ClickAction.Single;
                sErrorMsg = FVSOptions.InvalidFVSStandDataMsg();
            }
            else if (mMode == "analysis")
            {
                FVSOptions.StandClickMode = FVSOptions.ClickAction.Analysis;
                sErrorMsg = FVSOptions.InvalidFVSStandDataMsg()
                    + FVSOptions.InvalidAnalysisDataMsg();
            }
            else if (mMode == "compare")
            {
                FVSOptions.StandClickMode = FVSOptions.ClickAction.Compare;
                sErrorMsg = FVSOptions.InvalidCompareDataMsg();
            }

            if (sErrorMsg == "")
            {
                this.Close();
            }
            else MessageBox.Show("Unable to proceed:\n" + sErrorMsg);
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
            this.btnCancel =       new System.Windows.Forms.Button();
            this.btnOK =           new System.Windows.Forms.Button();
            this.tabControl1 =     new System.Windows.Forms.TabControl();
            this.tabInputs =       new System.Windows.Forms.TabPage();
            this.standInputForm1 = new ArcFuels.StandInputForm();
            this.tabFVSOptions =   new System.Windows.Forms.TabPage();
            this.standFVSForm1 =   new ArcFuels.StandFVSForm();
            this.tabAnalysis =     new System.Windows.Forms.TabPage();
            this.taParameterForm1 = new ArcFuels.TAParameterForm();
            this.tabControl1.SuspendLayout();
            this.tabInputs.SuspendLayout();
            this.tabFVSOptions.SuspendLayout();
            this.tabAnalysis.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(263, 420);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(65, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom));
            this.btnOK.Location = new System.Drawing.Point(185, 420);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(65, 23);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabInputs);
            this.tabControl1.Controls.Add(this.tabFVSOptions);
            this.tabControl1.Controls.Add(this.tabAnalysis);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(512, 414);
            this.tabControl1.TabIndex = 7;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabInputs
            // 
            this.tabInputs.Controls.Add(this.standInputForm1);
            this.tabInputs.Location = new System.Drawing.Point(4, 22);
            this.tabInputs.Name = "tabInputs";
            this.tabInputs.Padding = new System.Windows.Forms.Padding(3);
            this.tabInputs.Size = new System.Drawing.Size(504, 388);
            this.tabInputs.TabIndex = 0;
            this.tabInputs.Text = "FVS Inputs";
            this.tabInputs.UseVisualStyleBackColor = true;
            // 
            // standInputForm1
            // 
            this.standInputForm1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.standInputForm1.Location = new System.Drawing.Point(3, 3);
            this.standInputForm1.Name = "standInputForm1";
            this.standInputForm1.Size = new System.Drawing.Size(498, 382);
            this.standInputForm1.TabIndex = 0;
            // 
            // tabFVSOptions
            // 
            this.tabFVSOptions.Controls.Add(this.standFVSForm1);
            this.tabFVSOptions.Location = new System.Drawing.Point(4, 22);
            this.tabFVSOptions.Name = "tabFVSOptions";
            this.tabFVSOptions.Padding = new System.Windows.Forms.Padding(3);
            this.tabFVSOptions.Size = new System.Drawing.Size(504, 388);
            this.tabFVSOptions.TabIndex = 1;
            this.tabFVSOptions.Text = "FVS Options";
            this.tabFVSOptions.UseVisualStyleBackColor = true;
            // 
            // standFVSForm1
            // 
            this.standFVSForm1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.standFVSForm1.Location = new System.Drawing.Point(3, 3);
            this.standFVSForm1.Name = "standFVSForm1";
            this.standFVSForm1.Size = new System.Drawing.Size(498, 382);
            this.standFVSForm1.TabIndex = 0;
            // 
            // tabAnalysis
            // 
            this.tabAnalysis.Controls.Add(this.taParameterForm1);
            this.tabAnalysis.Location = new System.Drawing.Point(4, 22);
            this.tabAnalysis.Name = "tabAnalysis";
            this.tabAnalysis.Size = new System.Drawing.Size(504, 388);
            this.tabAnalysis.TabIndex = 2;
            this.tabAnalysis.Text = "Treatment Analysis";
            this.tabAnalysis.UseVisualStyleBackColor = true;
            // 
            // taParameterForm1
            // 
            this.taParameterForm1.Location = new System.Drawing.Point(0, 0);
            this.taParameterForm1.Name = "taParameterForm1";
            this.taParameterForm1.Size = new System.Drawing.Size(495, 260);
            this.taParameterForm1.TabIndex = 0;
            // 
            // StandOptionsWin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(512, 446);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Name = "StandOptionsWin";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 0, 32);
            this.Text = "Select Stand: Run FVS";
            this.tabControl1.ResumeLayout(false);
            this.tabInputs.ResumeLayout(false);
            this.tabFVSOptions.ResumeLayout(false);
            this.tabAnalysis.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
