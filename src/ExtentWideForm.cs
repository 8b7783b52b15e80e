namespace ArcFuels
{
    /// <summary>
    /// extent control set up for wide display
    /// </summary>
    internal class ExtentWideForm : ExtentForm
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Extent control set up for wide display
        /// </summary>
        internal ExtentWideForm()
        {
            // The base constructor has already created the controls, so this only moves the edge
            // and latitude boxes and shrinks the control to 570 by 110.
            InitializeComponent();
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
            this.SuspendLayout();
            this.txtLatitude.Location = new System.Drawing.Point(526, 12);
            this.label1.Location = new System.Drawing.Point(475, 15);
            this.txtWest.Location = new System.Drawing.Point(81, 75);
            this.labelW.Location = new System.Drawing.Point(57, 78);
            this.txtNorth.Location = new System.Drawing.Point(234, 61);
            this.labelN.Location = new System.Drawing.Point(210, 64);
            this.txtEast.Location = new System.Drawing.Point(386, 75);
            this.labelE.Location = new System.Drawing.Point(362, 78);
            this.txtSouth.Location = new System.Drawing.Point(234, 87);
            this.labelS.Location = new System.Drawing.Point(210, 90);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ExtentWideForm";
            this.Size = new System.Drawing.Size(570, 110);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
