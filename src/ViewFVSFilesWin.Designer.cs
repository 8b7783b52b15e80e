using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace ArcFuels
{
    partial class ViewFVSFilesWin
    {
        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label9 = new System.Windows.Forms.Label();
            this.cboStand = new System.Windows.Forms.ComboBox();
            this.btnOpen = new System.Windows.Forms.Button();
            this.optKey = new System.Windows.Forms.RadioButton();
            this.optOut = new System.Windows.Forms.RadioButton();
            this.btnSpreadsheet = new System.Windows.Forms.Button();
            this.lstDisplay = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(7, 9);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(35, 13);
            this.label9.TabIndex = 137;
            this.label9.Text = "Stand";
            // 
            // cboStand
            // 
            this.cboStand.FormattingEnabled = true;
            this.cboStand.Location = new System.Drawing.Point(48, 6);
            this.cboStand.Name = "cboStand";
            this.cboStand.Size = new System.Drawing.Size(97, 21);
            this.cboStand.TabIndex = 136;
            this.cboStand.TextChanged += new System.EventHandler(this.cboStand_Changed);
            // 
            // btnOpen
            // 
            this.btnOpen.Location = new System.Drawing.Point(337, 4);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(128, 23);
            this.btnOpen.TabIndex = 138;
            this.btnOpen.Text = "Open File in Notepad";
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // optKey
            // 
            this.optKey.AutoSize = true;
            this.optKey.Location = new System.Drawing.Point(151, 7);
            this.optKey.Name = "optKey";
            this.optKey.Size = new System.Drawing.Size(62, 17);
            this.optKey.TabIndex = 140;
            this.optKey.Text = "Key File";
            this.optKey.UseVisualStyleBackColor = true;
            this.optKey.CheckedChanged += new System.EventHandler(this.optKey_CheckedChanged);
            // 
            // optOut
            // 
            this.optOut.AutoSize = true;
            this.optOut.Checked = true;
            this.optOut.Location = new System.Drawing.Point(219, 7);
            this.optOut.Name = "optOut";
            this.optOut.Size = new System.Drawing.Size(61, 17);
            this.optOut.TabIndex = 141;
            this.optOut.TabStop = true;
            this.optOut.Text = "Out File";
            this.optOut.UseVisualStyleBackColor = true;
            this.optOut.CheckedChanged += new System.EventHandler(this.optOut_CheckedChanged);
            // 
            // btnSpreadsheet
            // 
            this.btnSpreadsheet.Location = new System.Drawing.Point(482, 4);
            this.btnSpreadsheet.Name = "btnSpreadsheet";
            this.btnSpreadsheet.Size = new System.Drawing.Size(118, 23);
            this.btnSpreadsheet.TabIndex = 142;
            this.btnSpreadsheet.Text = "Open Spreadsheet";
            this.btnSpreadsheet.UseVisualStyleBackColor = true;
            this.btnSpreadsheet.Click += new System.EventHandler(this.btnSpreadsheet_Click);
            // 
            // lstDisplay
            // 
            this.lstDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstDisplay.FormattingEnabled = true;
            this.lstDisplay.Location = new System.Drawing.Point(4, 32);
            this.lstDisplay.Name = "lstDisplay";
            this.lstDisplay.Size = new System.Drawing.Size(599, 368);
            this.lstDisplay.TabIndex = 143;
            // 
            // ViewFVSFilesWin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(607, 404);
            this.Controls.Add(this.lstDisplay);
            this.Controls.Add(this.btnSpreadsheet);
            this.Controls.Add(this.optOut);
            this.Controls.Add(this.optKey);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.btnOpen);
            this.Controls.Add(this.cboStand);
            this.Name = "ViewFVSFilesWin";
            this.Padding = new System.Windows.Forms.Padding(4, 32, 4, 4);
            this.Text = "View FVS Files";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
