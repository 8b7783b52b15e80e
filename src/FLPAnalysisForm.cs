/*
 * Tab that shows and sets the number of flame length classes kept in FVSOptions.CategoryCount,
 * added to the settings of its TAForm base.
 */
using System;
using System.Windows.Forms;

namespace ArcFuels
{
    /// <summary>
    /// Tab for the flame length analysis: the kcp file, run once per flame length class, and the
    /// number of classes ("6" or "20") kept in FVSOptions.CategoryCount.
    /// </summary>
    class FLPAnalysisForm : TAForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblIntro;
        private System.Windows.Forms.Label lblCategories;
        private System.Windows.Forms.RadioButton opt6;
        private System.Windows.Forms.RadioButton opt20;

        internal FLPAnalysisForm()
        {
            InitializeComponent();
        }

        internal override void SetupTab()
        {
            base.SetupTab();
            UIMode.StartDisplayMode();
            // Inside display mode the handlers ignore these changes. A stored value other than "6"
            // or "20" leaves both buttons unchecked.
            opt6.Checked = FVSOptions.CategoryCount == "6";
            opt20.Checked = FVSOptions.CategoryCount == "20";
            UIMode.EndDisplayMode();
        }

        private void opt6_CheckedChanged(object sender, EventArgs e)
        {
            // Only the button being turned on writes the value. The other button's event also
            // fires, but with Checked false.
            if (UIMode.bUserMode && opt6.Checked) FVSOptions.CategoryCount = "6";
        }

        private void opt20_CheckedChanged(object sender, EventArgs e)
        {
            if (UIMode.bUserMode && opt20.Checked) FVSOptions.CategoryCount = "20";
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
            this.lblIntro = new System.Windows.Forms.Label();
            this.lblCategories = new System.Windows.Forms.Label();
            this.opt6 = new System.Windows.Forms.RadioButton();
            this.opt20 = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // lblIntro
            // 
            this.lblIntro.Location = new System.Drawing.Point(10, 62);
            this.lblIntro.Name = "lblIntro";
            this.lblIntro.Size = new System.Drawing.Size(440, 56);
            this.lblIntro.TabIndex = 100;
            this.lblIntro.Text = "FVS runs once for each flame length class from 0 to the number of classes, with " +
                "FLClass set to the class and FLEN to its flame length (ft) in the COMPUTE block. " +
                "Class 0 runs without the kcp file selected above.";
            // 
            // lblCategories
            // 
            this.lblCategories.AutoSize = true;
            this.lblCategories.Location = new System.Drawing.Point(10, 132);
            this.lblCategories.Name = "lblCategories";
            this.lblCategories.Size = new System.Drawing.Size(120, 13);
            this.lblCategories.TabIndex = 101;
            this.lblCategories.Text = "Flame length categories:";
            // 
            // opt6
            // 
            this.opt6.AutoSize = true;
            this.opt6.Location = new System.Drawing.Point(140, 130);
            this.opt6.Name = "opt6";
            this.opt6.Size = new System.Drawing.Size(40, 17);
            this.opt6.TabIndex = 102;
            this.opt6.Text = "6";
            this.opt6.UseVisualStyleBackColor = true;
            this.opt6.CheckedChanged += new System.EventHandler(this.opt6_CheckedChanged);
            // 
            // opt20
            // 
            this.opt20.AutoSize = true;
            this.opt20.Location = new System.Drawing.Point(190, 130);
            this.opt20.Name = "opt20";
            this.opt20.Size = new System.Drawing.Size(46, 17);
            this.opt20.TabIndex = 103;
            this.opt20.Text = "20";
            this.opt20.UseVisualStyleBackColor = true;
            this.opt20.CheckedChanged += new System.EventHandler(this.opt20_CheckedChanged);
            // 
            // FLPAnalysisForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblIntro);
            this.Controls.Add(this.lblCategories);
            this.Controls.Add(this.opt6);
            this.Controls.Add(this.opt20);
            this.Name = "FLPAnalysisForm";
            this.Size = new System.Drawing.Size(466, 207);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
