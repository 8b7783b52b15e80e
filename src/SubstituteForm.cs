/*
 * A TAForm tab that edits the minimum, maximum and step for the series of values replacing a
 * variable in a kcp file. The three text boxes mirror FVSOptions.SubMin, SubMax and SubStep in
 * both directions. RefreshDetails copies the stored values into the boxes when the tab is set up
 * or the Rx file selection changes. Each TextChanged handler writes the box straight back. Values
 * are kept as text and are not parsed here.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ArcFuels
{
    class SubstituteForm : TAForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblStep;
        private System.Windows.Forms.Label lblMax;
        private System.Windows.Forms.Label lblMin;
        private System.Windows.Forms.TextBox txtStep;
        private System.Windows.Forms.TextBox txtMax;
        private System.Windows.Forms.TextBox txtMin;
        private System.Windows.Forms.Label lblIntro;

        internal SubstituteForm()
        {
            InitializeComponent();
        }

        internal override void SetupTab()
        {
            base.SetupTab();
            // Runs after base.SetupTab, so the boxes are filled once the base setup has finished.
            RefreshDetails();
        }

        protected override void cboRxFile_SelectedIndexChanged(object sender, EventArgs e)
        {
            base.cboRxFile_SelectedIndexChanged(sender, e);
            RefreshDetails();
        }

        void RefreshDetails()
        {
            // Any TextChanged this raises stores the same string straight back into FVSOptions.
            txtMin.Text = FVSOptions.SubMin;
            txtMax.Text = FVSOptions.SubMax;
            txtStep.Text = FVSOptions.SubStep;
        }

        private void txtMin_TextChanged(object sender, EventArgs e)
        {
            // Stores every edit as typed, so empty or non-numeric text reaches FVSOptions
            // unchanged.
            FVSOptions.SubMin = txtMin.Text;
        }

        private void txtMax_TextChanged(object sender, EventArgs e)
        {
            FVSOptions.SubMax = txtMax.Text;
        }

        private void txtStep_TextChanged(object sender, EventArgs e)
        {
            FVSOptions.SubStep = txtStep.Text;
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
            this.lblStep = new System.Windows.Forms.Label();
            this.lblMax = new System.Windows.Forms.Label();
            this.lblMin = new System.Windows.Forms.Label();
            this.txtStep = new System.Windows.Forms.TextBox();
            this.txtMax = new System.Windows.Forms.TextBox();
            this.txtMin = new System.Windows.Forms.TextBox();
            this.lblIntro = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblStep
            // 
            this.lblStep.AutoSize = true;
            this.lblStep.Location = new System.Drawing.Point(295, 135);
            this.lblStep.Name = "lblStep";
            this.lblStep.Size = new System.Drawing.Size(68, 13);
            this.lblStep.TabIndex = 114;
            this.lblStep.Text = "Step Amount";
            // 
            // lblMax
            // 
            this.lblMax.AutoSize = true;
            this.lblMax.Location = new System.Drawing.Point(152, 135);
            this.lblMax.Name = "lblMax";
            this.lblMax.Size = new System.Drawing.Size(81, 13);
            this.lblMax.TabIndex = 113;
            this.lblMax.Text = "Maximum Value";
            // 
            // lblMin
            // 
            this.lblMin.AutoSize = true;
            this.lblMin.Location = new System.Drawing.Point(10, 135);
            this.lblMin.Name = "lblMin";
            this.lblMin.Size = new System.Drawing.Size(78, 13);
            this.lblMin.TabIndex = 112;
            this.lblMin.Text = "Minimum Value";
            // 
            // txtStep
            // 
            this.txtStep.Location = new System.Drawing.Point(369, 132);
            this.txtStep.Name = "txtStep";
            this.txtStep.Size = new System.Drawing.Size(47, 20);
            this.txtStep.TabIndex = 111;
            this.txtStep.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtStep.TextChanged += new System.EventHandler(this.txtStep_TextChanged);
            // 
            // txtMax
            // 
            this.txtMax.Location = new System.Drawing.Point(239, 132);
            this.txtMax.Name = "txtMax";
            this.txtMax.Size = new System.Drawing.Size(47, 20);
            this.txtMax.TabIndex = 110;
            this.txtMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtMax.TextChanged += new System.EventHandler(this.txtMax_TextChanged);
            // 
            // txtMin
            // 
            this.txtMin.Location = new System.Drawing.Point(94, 132);
            this.txtMin.Name = "txtMin";
            this.txtMin.Size = new System.Drawing.Size(47, 20);
            this.txtMin.TabIndex = 109;
            this.txtMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtMin.TextChanged += new System.EventHandler(this.txtMin_TextChanged);
            // 
            // lblIntro
            // 
            this.lblIntro.AutoSize = true;
            this.lblIntro.Location = new System.Drawing.Point(10, 102);
            this.lblIntro.Name = "lblIntro";
            this.lblIntro.Size = new System.Drawing.Size(392, 13);
            this.lblIntro.TabIndex = 115;
            this.lblIntro.Text = "The variable <_> in the kcp file will be replaced with the following series of values:";
            // 
            // SubstituteForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblIntro);
            this.Controls.Add(this.txtMin);
            this.Controls.Add(this.lblMin);
            this.Controls.Add(this.txtMax);
            this.Controls.Add(this.lblMax);
            this.Controls.Add(this.txtStep);
            this.Controls.Add(this.lblStep);
            this.Name = "SubstituteForm";
            this.Size = new System.Drawing.Size(435, 219);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
