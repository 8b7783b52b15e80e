/*
 * Reuses the stand prescription form's controls and handlers, only moving them into a shorter
 * layout in which the KCP filename row sits above the KCP folder row.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace ArcFuels
{
    internal class TOMRxForm : StandRxForm
    {
        private IContainer components = null;

        /// <summary>
        /// The base constructor has already created the controls, so this InitializeComponent only
        /// repositions them.
        /// </summary>
        internal TOMRxForm()
        {
            InitializeComponent();
        }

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

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // lblStandShapefile
            // 
            this.lblStandShapefile.Location = new System.Drawing.Point(3, 9);
            // 
            // cboStandShapefile
            // 
            this.cboStandShapefile.Location = new System.Drawing.Point(91, 6);
            // 
            // lblStandIDAttribute
            // 
            this.lblStandIDAttribute.Location = new System.Drawing.Point(262, 9);
            // 
            // cboStandIDAttribute
            // 
            this.cboStandIDAttribute.Location = new System.Drawing.Point(358, 6);
            // 
            // lblFVSInputDB
            // 
            this.lblFVSInputDB.Location = new System.Drawing.Point(3, 43);
            // 
            // txtFVSInputDB
            // 
            this.txtFVSInputDB.Location = new System.Drawing.Point(86, 40);
            // 
            // btnBrowseFVSInputDB
            // 
            this.btnBrowseFVSInputDB.Location = new System.Drawing.Point(456, 38);
            // 
            // lblStandTable
            // 
            this.lblStandTable.Location = new System.Drawing.Point(19, 69);
            // 
            // cboStandTable
            // 
            this.cboStandTable.Location = new System.Drawing.Point(86, 66);
            // 
            // cboStandIDField
            // 
            this.cboStandIDField.Location = new System.Drawing.Point(333, 66);
            // 
            // lblStandIDField
            // 
            this.lblStandIDField.Location = new System.Drawing.Point(247, 69);
            // 
            // lblKCPFolder
            // 
            this.lblKCPFolder.Location = new System.Drawing.Point(3, 132);
            // 
            // txtKcpFolder
            // 
            this.txtKcpFolder.Location = new System.Drawing.Point(86, 129);
            // 
            // btnBrowseKcpFolder
            // 
            this.btnBrowseKcpFolder.Location = new System.Drawing.Point(456, 127);
            // 
            // lblKCPFilename
            // 
            this.lblKCPFilename.Location = new System.Drawing.Point(3, 103);
            // 
            // cboRxFile
            // 
            this.cboRxFile.Location = new System.Drawing.Point(155, 100);
            // 
            // lblTargetField
            // 
            this.lblTargetField.Location = new System.Drawing.Point(3, 166);
            // 
            // cboRxField
            // 
            this.cboRxField.Location = new System.Drawing.Point(155, 163);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(308, 161);
            // 
            // TOMRxForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "TOMRxForm";
            this.Size = new System.Drawing.Size(487, 191);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
