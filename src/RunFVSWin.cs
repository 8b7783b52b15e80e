/*
 * Shows three landscape sub-forms (FVS inputs, FVS options and treatment analysis) as tabs above a
 * Close button. The constructor builds every control, so a caller then picks a mode with
 * SetupForAnalysis or SetupForFVS. The analysis sub-form is prepared again each time its tab is
 * selected.
 */
namespace ArcFuels
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    internal class RunFVSWin : Form
    {
        private IContainer components = null;
        private TabControl tabControl1;
        private TabPage tabFVSInput;
        private LandscapeFVSInputForm landscapeFVSInputForm1;
        private TabPage tabFVSOptions;
        private LandscapeFVSForm landscapeFVSForm1;
        private TabPage tabAnalysis;
        private LandscapeAnalysisForm landscapeAnalysisForm1;
        private Button btnClose;

        internal RunFVSWin()
        {
            this.InitializeComponent();
            new ToolTip();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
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
            this.tabControl1 = new TabControl();
            this.tabFVSInput = new TabPage();
            this.landscapeFVSInputForm1 = new LandscapeFVSInputForm();
            this.tabFVSOptions = new TabPage();
            this.landscapeFVSForm1 = new LandscapeFVSForm();
            this.tabAnalysis = new TabPage();
            this.landscapeAnalysisForm1 = new LandscapeAnalysisForm();
            this.btnClose = new Button();
            this.tabControl1.SuspendLayout();
            this.tabFVSInput.SuspendLayout();
            this.tabFVSOptions.SuspendLayout();
            this.tabAnalysis.SuspendLayout();
            base.SuspendLayout();
            this.tabControl1.Controls.Add(this.tabFVSInput);
            this.tabControl1.Controls.Add(this.tabFVSOptions);
            this.tabControl1.Controls.Add(this.tabAnalysis);
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.Location = new Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(0x211, 0x1bd);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.SelectedIndexChanged += new EventHandler(this.tabControl1_SelectedIndexChanged);
            this.tabFVSInput.BackColor = Color.Transparent;
            this.tabFVSInput.Controls.Add(this.landscapeFVSInputForm1);
            this.tabFVSInput.Location = new Point(4, 0x16);
            this.tabFVSInput.Name = "tabFVSInput";
            this.tabFVSInput.Padding = new Padding(3);
            this.tabFVSInput.Size = new Size(0x209, 0x191);
            this.tabFVSInput.TabIndex = 0;
            this.tabFVSInput.Text = " FVS Inputs";
            this.tabFVSInput.UseVisualStyleBackColor = true;
            this.landscapeFVSInputForm1.AutoSize = true;
            this.landscapeFVSInputForm1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.landscapeFVSInputForm1.Location = new Point(6, 0x19);
            this.landscapeFVSInputForm1.Name = "landscapeFVSInputForm1";
            this.landscapeFVSInputForm1.Size = new Size(0x1eb, 0x146);
            this.landscapeFVSInputForm1.TabIndex = 0;
            this.tabFVSOptions.BackColor = Color.Transparent;
            this.tabFVSOptions.Controls.Add(this.landscapeFVSForm1);
            this.tabFVSOptions.Location = new Point(4, 0x16);
            this.tabFVSOptions.Name = "tabFVSOptions";
            this.tabFVSOptions.Size = new Size(0x209, 0x191);
            this.tabFVSOptions.TabIndex = 3;
            this.tabFVSOptions.Text = "FVS Options";
            this.tabFVSOptions.UseVisualStyleBackColor = true;
            this.landscapeFVSForm1.Location = new Point(3, 20);
            this.landscapeFVSForm1.Name = "landscapeFVSForm1";
            this.landscapeFVSForm1.Size = new Size(0x203, 0x18c);
            this.landscapeFVSForm1.TabIndex = 0;
            this.tabAnalysis.BackColor = Color.Transparent;
            this.tabAnalysis.Controls.Add(this.landscapeAnalysisForm1);
            this.tabAnalysis.Location = new Point(4, 0x16);
            this.tabAnalysis.Name = "tabAnalysis";
            this.tabAnalysis.Padding = new Padding(3);
            this.tabAnalysis.Size = new Size(0x209, 0x191);
            this.tabAnalysis.TabIndex = 1;
            this.tabAnalysis.Text = "Treatment Analysis";
            this.tabAnalysis.UseVisualStyleBackColor = true;
            this.landscapeAnalysisForm1.BackColor = SystemColors.Control;
            this.landscapeAnalysisForm1.Dock = DockStyle.Fill;
            this.landscapeAnalysisForm1.Location = new Point(3, 3);
            this.landscapeAnalysisForm1.Name = "landscapeAnalysisForm1";
            this.landscapeAnalysisForm1.Padding = new Padding(0, 50, 0, 60);
            this.landscapeAnalysisForm1.Size = new Size(0x203, 0x19d);
            this.landscapeAnalysisForm1.TabIndex = 0;
            this.btnClose.Anchor = AnchorStyles.Bottom;
            this.btnClose.Location = new Point(0xe8, 0x1bf);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(0x41, 0x17);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x211, 0x1dc);
            base.Controls.Add(this.btnClose);
            base.Controls.Add(this.tabControl1);
            base.Name = "RunFVSWin";
            base.Padding = new Padding(0, 0, 0, 0x1f);
            this.Text = "Run FVS";
            this.tabControl1.ResumeLayout(false);
            this.tabFVSInput.ResumeLayout(false);
            this.tabFVSInput.PerformLayout();
            this.tabFVSOptions.ResumeLayout(false);
            this.tabAnalysis.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Keeps all three tabs and prepares each sub-form for analysis, then retitles the window.
        /// </summary>
        internal void SetupForAnalysis()
        {
            this.Text = "FVS Treatment Analysis";
            this.landscapeFVSInputForm1.SetupForm();
            this.landscapeFVSForm1.SetupForAnalysis();
            this.landscapeAnalysisForm1.SetupForm();
        }

        internal void SetupForFVS()
        {
            // Rebuilds the tab set with only the inputs and options pages, so the analysis page
            // stays built but hidden from the user in this mode.
            this.tabControl1.TabPages.Clear();
            this.tabControl1.TabPages.Add(this.tabFVSInput);
            this.landscapeFVSInputForm1.SetupForm();
            this.tabControl1.TabPages.Add(this.tabFVSOptions);
            this.landscapeFVSForm1.SetupForm();
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The analysis tab is set up each time it becomes the selected tab, so it reflects
            // inputs changed on the other tabs since the last visit.
            if (this.tabControl1.SelectedTab == this.tabAnalysis)
            {
                this.landscapeAnalysisForm1.SetupTab();
            }
        }
    }
}
