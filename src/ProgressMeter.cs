/*
 * Shows a small progress window. Initialize sets the title and range and shows the form,
 * PerformStep advances the bar by one, and Message updates the text line. Each update calls
 * Refresh so the window repaints at once. The Cancel button only sets a flag, which the calling
 * code must poll through bCancel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ArcFuels
{
    internal class ProgressMeter : Form
    {
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Button btnCancel;
        private System.ComponentModel.IContainer components = null;

        internal ProgressMeter()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passing false hides the Cancel button; the parameterless constructor leaves it as the
        /// designer set it.
        /// </summary>
        internal ProgressMeter(bool showCancel)
        {
            InitializeComponent();

            btnCancel.Visible = showCancel;
        }

        /// <summary>
        /// Shows the form and takes a first step at once, so after Initialize with max 10 the bar
        /// already reads 1 of 10.
        /// </summary>
        internal void Initialize(string sTitle, int max)
        {
            lblTitle.Text = sTitle;
            progressBar1.Minimum = 0;
            progressBar1.Maximum = max;
            progressBar1.Value = 0;
            progressBar1.Step = 1;
            this.Show();
            PerformStep();
        }

        internal void PerformStep() 
        {
            progressBar1.PerformStep();
            this.Refresh();
        }

        internal string Message
        {
            set 
            {
                lblMessage.Text = value;
                this.Refresh();
            }
            get { return lblMessage.Text; }
        }

        protected void btnCancel_Click(object sender, EventArgs e)
        {
            mbCancel = true;
        }

        internal bool bCancel
        {
            get { return mbCancel; }
        }
        bool mbCancel = false;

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
            this.lblTitle =          new System.Windows.Forms.Label();
            this.lblMessage =        new System.Windows.Forms.Label();
            this.progressBar1 =      new System.Windows.Forms.ProgressBar();
            this.btnCancel =         new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(77, 18);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(229, 23);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Build Landscape (LCP) File";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.Location = new System.Drawing.Point(30, 53);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(56, 13);
            this.lblMessage.TabIndex = 1;
            this.lblMessage.Text = "Working...";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(33, 80);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(317, 23);
            this.progressBar1.TabIndex = 2;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(154, 123);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // ProgressMeter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(382, 161);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.lblTitle);
            this.Name = "ProgressMeter";
            this.Text = "Progress Meter";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
