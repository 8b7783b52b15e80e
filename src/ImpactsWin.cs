using System;
using System.Windows.Forms;

namespace ArcFuels
{
    /// <summary>
    /// Windows form to show expected values of impact measures
    /// </summary>
    internal class ImpactsWin : System.Windows.Forms.Form
    {
        private ImpactsForm impactsForm1;
        private Button btnClose;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Windows form to show expected values of impact measures
        /// </summary>
        internal ImpactsWin()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Setup the form
        /// </summary>
        internal void SetupForm()
        {
            // Passes setup to the embedded ImpactsForm. Call it after construction, since
            // impactsForm1 is created in InitializeComponent.
            impactsForm1.SetupForm();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // For a window shown with ShowDialog, Close hides it and leaves disposal to the
            // caller; for one shown with Show, Close also disposes it.
            Close();
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.impactsForm1 = new ArcFuels.ImpactsForm();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // impactsForm1
            // 
            this.impactsForm1.Location = new System.Drawing.Point(0, 2);
            this.impactsForm1.Name = "impactsForm1";
            this.impactsForm1.Size = new System.Drawing.Size(508, 582);
            this.impactsForm1.TabIndex = 0;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnClose.Location = new System.Drawing.Point(221, 581);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(65, 23);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ImpactsWin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(506, 610);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.impactsForm1);
            this.Name = "ImpactsWin";
            this.Text = "Expected Impacts";
            this.ResumeLayout(false);

        }

        #endregion

    }
}
