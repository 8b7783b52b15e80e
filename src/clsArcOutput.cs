/*
 * Two small dialog windows, each holding one embedded control in most of the client area and a
 * Close button anchored to the bottom that closes the window. Neither window keeps state of its
 * own. SetupForm on each window only passes the call on to the embedded control's own SetupForm.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Geoprocessor;
using ESRI.ArcGIS.DataSourcesRaster;
using ESRI.ArcGIS.Geoprocessing;

namespace ArcFuels
{
    internal class FlameLengthsWin : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose( bool disposing )
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        internal FlameLengthsWin()
        {
            InitializeComponent();
        }

		private FlameLengthsForm flameLengthsForm1;
		private System.Windows.Forms.Button btnClose;

        private void InitializeComponent()
        {
            this.flameLengthsForm1 = new ArcFuels.FlameLengthsForm();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnClose.Location = new System.Drawing.Point(139, 345);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(65, 23);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // flameLengthsForm1
            // 
            this.flameLengthsForm1.Location = new System.Drawing.Point(0, 0);
            this.flameLengthsForm1.Name = "flameLengthsForm1";
            this.flameLengthsForm1.Size = new System.Drawing.Size(340, 339);
            this.flameLengthsForm1.TabIndex = 0;
            // 
            // FlameLengthsWin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(343, 383);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.flameLengthsForm1);
            this.Name = "FlameLengthsWin";
            this.Text = "Conditional Flame Lengths";
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Passes the call to the embedded control, which InitializeComponent creates in the
        /// constructor, so it works on any constructed window.
        /// </summary>
        internal void SetupForm()
        {
            flameLengthsForm1.SetupForm();
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
	}

    internal class JoinWin : System.Windows.Forms.Form
    {
        private JoinForm joinForm1;
        private System.Windows.Forms.Button btnClose;
        private System.ComponentModel.IContainer components = null;

        internal JoinWin()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passes the call on in the same way as FlameLengthsWin.SetupForm, here to the join
        /// control.
        /// </summary>
        internal void SetupForm()
        {
            joinForm1.SetupForm();
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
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
            this.joinForm1 = new ArcFuels.JoinForm();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // joinForm1
            // 
            this.joinForm1.Location = new System.Drawing.Point(0, 0);
            this.joinForm1.Name = "joinForm1";
            this.joinForm1.Size = new System.Drawing.Size(486, 269);
            this.joinForm1.TabIndex = 0;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnClose.Location = new System.Drawing.Point(210, 275);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(65, 23);
            this.btnClose.TabIndex = 118;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // JoinWin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(485, 302);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.joinForm1);
            this.Name = "JoinWin";
            this.Text = "Join FVS Outputs";
            this.ResumeLayout(false);

        }
}
}
