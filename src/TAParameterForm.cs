/*
 * Lets the user pick one keyword line of the analysis kcp file and one of its parameter fields to
 * vary, plus the minimum, maximum and step, storing every choice in FVSOptions. All state lives in
 * FVSOptions: SetupTab and the kcp selector fill KcpLines from the file, and RefreshDetails
 * redraws every control from the stored values inside display mode. The list handlers write back
 * only in user mode, so the redraw does not feed its own values in again. Choosing a line parses
 * it with ParseKeywordLine into a keyword and eight parameters and clears the chosen parameter.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace ArcFuels
{
    /// <summary>
    /// Tab that picks, in the analysis kcp file, the keyword line and the parameter on it to vary,
    /// with the minimum, maximum and step of its values, and keeps them in FVSOptions.
    /// </summary>
    class TAParameterForm : TAForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblLines;
        private System.Windows.Forms.ListBox lstLines;
        private System.Windows.Forms.Label lblKeyword;
        private System.Windows.Forms.TextBox txtKeyword;
        private System.Windows.Forms.Label lblParameter;
        private System.Windows.Forms.ComboBox cboParameter;
        private System.Windows.Forms.Label lblStep;
        private System.Windows.Forms.Label lblMax;
        private System.Windows.Forms.Label lblMin;
        private System.Windows.Forms.TextBox txtStep;
        private System.Windows.Forms.TextBox txtMax;
        private System.Windows.Forms.TextBox txtMin;

        internal TAParameterForm()
        {
            InitializeComponent();
        }

        internal void SetupForm()
        {
            SetupTab();
        }

        internal override void SetupTab()
        {
            base.SetupTab();
            // The lines of a kcp file chosen earlier (or the only one) are read when none are held.
            if (FVSOptions.KcpLines.Count == 0 && FVSOptions.AnalysisKCP != "")
            {
                LoadKcpLines();
            }
            RefreshDetails();
        }

        protected override void cboRxFile_SelectedIndexChanged(object sender, EventArgs e)
        {
            base.cboRxFile_SelectedIndexChanged(sender, e);
            // Only a choice made by the user reloads the file; a selection set while displaying
            // keeps the lines already held.
            if (UIMode.bUserMode)
            {
                LoadKcpLines();
                RefreshDetails();
            }
        }

        private void LoadKcpLines()
        {
            // The lines are cleared first, so a missing file leaves both the stored lines and the
            // on-screen list empty.
            FVSOptions.KcpLines.Clear();
            // The folder and file name are joined by plain concatenation, so KcpFolder must end
            // with a path separator.
            string sPath = AFProject.KcpFolder + FVSOptions.AnalysisKCP;
            if (File.Exists(sPath))
            {
                FVSOptions.KcpLines.AddRange(File.ReadAllLines(sPath));
            }
            else
            {
                MessageBox.Show(sPath + " not found");
            }
        }

        /// <summary>
        /// Shows the values held in FVSOptions; display mode keeps the handlers from writing back.
        /// </summary>
        private void RefreshDetails()
        {
            UIMode.StartDisplayMode();
            lstLines.Items.Clear();
            foreach (string sLine in FVSOptions.KcpLines)
            {
                lstLines.Items.Add(sLine);
            }
            // An index past the loaded lines, as after loading a shorter file, selects nothing.
            lstLines.SelectedIndex = FVSOptions.nAnalysisLine < lstLines.Items.Count ? FVSOptions.nAnalysisLine : -1;
            txtKeyword.Text = FVSOptions.Keyword;
            string[] prms = { FVSOptions.Parameter1, FVSOptions.Parameter2, FVSOptions.Parameter3, FVSOptions.Parameter4,
                FVSOptions.Parameter5, FVSOptions.Parameter6, FVSOptions.Parameter7, FVSOptions.Parameter8 };
            cboParameter.Items.Clear();
            // With no keyword, as for a comment or blank line, the list stays empty and no
            // parameter can be chosen.
            if (FVSOptions.Keyword != "")
            {
                for (int i = 0; i < prms.Length; i++)
                {
                    cboParameter.Items.Add("Field " + (i + 1) + ": " + prms[i]);
                }
            }
            // nParameter is 1-based, with 0 meaning none: 0 gives index -1 and 3 gives index 2
            // (Field 3); a value past the item count selects nothing.
            cboParameter.SelectedIndex = FVSOptions.nParameter <= cboParameter.Items.Count ? FVSOptions.nParameter - 1 : -1;
            txtMin.Text = FVSOptions.PrmMin;
            txtMax.Text = FVSOptions.PrmMax;
            txtStep.Text = FVSOptions.PrmStep;
            UIMode.EndDisplayMode();
        }

        /// <summary>
        /// A keyword record: the keyword in columns 1-10 and the parameters in 10-column fields
        /// from column 11, as AnalysisKeyLine writes them back; a record with tabs, or with a value
        /// across a field boundary, is read as blank-separated values. Blank and comment lines
        /// (* or !) give no keyword.
        /// </summary>
        private static string[] ParseKeywordLine(string sLine)
        {
            // Nine slots, the keyword followed by eight parameters, all left empty unless filled
            // below.
            string[] fields = { "", "", "", "", "", "", "", "", "" };
            if (sLine.Trim() == "" || sLine.StartsWith("*") || sLine.StartsWith("!")) return fields;
            bool bFree = sLine.IndexOf('\t') >= 0;
            // Checks each 10-column boundary up to column 80; characters on both sides of a
            // boundary mean a value crosses it. Example: "ESTAB" padded to 10 characters has a
            // blank at index 9, so that boundary keeps the line fixed-format.
            for (int b = 10; b < sLine.Length && b <= 80; b += 10)
            {
                if (sLine[b - 1] != ' ' && sLine[b] != ' ') bFree = true;
            }
            if (bFree)
            {
                string[] values = sLine.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < fields.Length && i < values.Length; i++) fields[i] = values[i];
            }
            else
            {
                // Only the first blank-separated word of columns 1-10 is kept as the keyword.
                fields[0] = sLine.Substring(0, Math.Min(10, sLine.Length)).Trim().Split(' ')[0];
                // Field i is taken from indexes i*10 to i*10+9 and trimmed; a shorter line leaves
                // the later fields empty. Example: a 25-character line fills field 1 from indexes
                // 10-19 and field 2 from 20-24.
                for (int i = 1; i < fields.Length && i * 10 < sLine.Length; i++)
                {
                    fields[i] = sLine.Substring(i * 10, Math.Min(10, sLine.Length - i * 10)).Trim();
                }
            }
            return fields;
        }

        private void lstLines_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Selections made by RefreshDetails are ignored because it runs in display mode;
            // otherwise the line would be reparsed and the parameter reset.
            if (!UIMode.bUserMode || lstLines.SelectedIndex < 0) return;
            FVSOptions.nAnalysisLine = lstLines.SelectedIndex;
            string[] fields = ParseKeywordLine(FVSOptions.KcpLines[lstLines.SelectedIndex]);
            FVSOptions.Keyword = fields[0];
            FVSOptions.Parameter1 = fields[1];
            FVSOptions.Parameter2 = fields[2];
            FVSOptions.Parameter3 = fields[3];
            FVSOptions.Parameter4 = fields[4];
            FVSOptions.Parameter5 = fields[5];
            FVSOptions.Parameter6 = fields[6];
            FVSOptions.Parameter7 = fields[7];
            FVSOptions.Parameter8 = fields[8];
            // A new line has other parameters, so the parameter is chosen again.
            FVSOptions.nParameter = 0;
            // The redraw shows the new keyword and the parameter fields for this line.
            RefreshDetails();
        }

        private void cboParameter_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!UIMode.bUserMode) return;
            // Stored 1-based, so no selection (index -1) stores 0.
            FVSOptions.nParameter = cboParameter.SelectedIndex + 1;
        }

        private void txtMin_TextChanged(object sender, EventArgs e)
        {
            // This handler writes back even in display mode, but RefreshDetails sets the box from
            // PrmMin, so the write stores the value just shown.
            FVSOptions.PrmMin = txtMin.Text;
        }

        private void txtMax_TextChanged(object sender, EventArgs e)
        {
            FVSOptions.PrmMax = txtMax.Text;
        }

        private void txtStep_TextChanged(object sender, EventArgs e)
        {
            FVSOptions.PrmStep = txtStep.Text;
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
            this.lblLines = new System.Windows.Forms.Label();
            this.lstLines = new System.Windows.Forms.ListBox();
            this.lblKeyword = new System.Windows.Forms.Label();
            this.txtKeyword = new System.Windows.Forms.TextBox();
            this.lblParameter = new System.Windows.Forms.Label();
            this.cboParameter = new System.Windows.Forms.ComboBox();
            this.lblStep = new System.Windows.Forms.Label();
            this.lblMax = new System.Windows.Forms.Label();
            this.lblMin = new System.Windows.Forms.Label();
            this.txtStep = new System.Windows.Forms.TextBox();
            this.txtMax = new System.Windows.Forms.TextBox();
            this.txtMin = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lblLines
            // 
            this.lblLines.AutoSize = true;
            this.lblLines.Location = new System.Drawing.Point(10, 58);
            this.lblLines.Name = "lblLines";
            this.lblLines.Size = new System.Drawing.Size(226, 13);
            this.lblLines.TabIndex = 100;
            this.lblLines.Text = "Select the keyword line with the parameter to vary:";
            // 
            // lstLines
            // 
            this.lstLines.Font = new System.Drawing.Font("Courier New", 8.25F);
            this.lstLines.FormattingEnabled = true;
            this.lstLines.HorizontalScrollbar = true;
            this.lstLines.Location = new System.Drawing.Point(13, 74);
            this.lstLines.Name = "lstLines";
            this.lstLines.Size = new System.Drawing.Size(440, 82);
            this.lstLines.TabIndex = 101;
            this.lstLines.SelectedIndexChanged += new System.EventHandler(this.lstLines_SelectedIndexChanged);
            // 
            // lblKeyword
            // 
            this.lblKeyword.AutoSize = true;
            this.lblKeyword.Location = new System.Drawing.Point(10, 169);
            this.lblKeyword.Name = "lblKeyword";
            this.lblKeyword.Size = new System.Drawing.Size(48, 13);
            this.lblKeyword.TabIndex = 102;
            this.lblKeyword.Text = "Keyword";
            // 
            // txtKeyword
            // 
            this.txtKeyword.Location = new System.Drawing.Point(64, 166);
            this.txtKeyword.Name = "txtKeyword";
            this.txtKeyword.ReadOnly = true;
            this.txtKeyword.Size = new System.Drawing.Size(90, 20);
            this.txtKeyword.TabIndex = 103;
            // 
            // lblParameter
            // 
            this.lblParameter.AutoSize = true;
            this.lblParameter.Location = new System.Drawing.Point(172, 169);
            this.lblParameter.Name = "lblParameter";
            this.lblParameter.Size = new System.Drawing.Size(92, 13);
            this.lblParameter.TabIndex = 104;
            this.lblParameter.Text = "Parameter to vary";
            // 
            // cboParameter
            // 
            this.cboParameter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboParameter.FormattingEnabled = true;
            this.cboParameter.Location = new System.Drawing.Point(270, 166);
            this.cboParameter.Name = "cboParameter";
            this.cboParameter.Size = new System.Drawing.Size(146, 21);
            this.cboParameter.TabIndex = 105;
            this.cboParameter.SelectedIndexChanged += new System.EventHandler(this.cboParameter_SelectedIndexChanged);
            // 
            // lblMin
            // 
            this.lblMin.AutoSize = true;
            this.lblMin.Location = new System.Drawing.Point(10, 203);
            this.lblMin.Name = "lblMin";
            this.lblMin.Size = new System.Drawing.Size(78, 13);
            this.lblMin.TabIndex = 106;
            this.lblMin.Text = "Minimum Value";
            // 
            // txtMin
            // 
            this.txtMin.Location = new System.Drawing.Point(94, 200);
            this.txtMin.Name = "txtMin";
            this.txtMin.Size = new System.Drawing.Size(47, 20);
            this.txtMin.TabIndex = 107;
            this.txtMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtMin.TextChanged += new System.EventHandler(this.txtMin_TextChanged);
            // 
            // lblMax
            // 
            this.lblMax.AutoSize = true;
            this.lblMax.Location = new System.Drawing.Point(152, 203);
            this.lblMax.Name = "lblMax";
            this.lblMax.Size = new System.Drawing.Size(81, 13);
            this.lblMax.TabIndex = 108;
            this.lblMax.Text = "Maximum Value";
            // 
            // txtMax
            // 
            this.txtMax.Location = new System.Drawing.Point(239, 200);
            this.txtMax.Name = "txtMax";
            this.txtMax.Size = new System.Drawing.Size(47, 20);
            this.txtMax.TabIndex = 109;
            this.txtMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtMax.TextChanged += new System.EventHandler(this.txtMax_TextChanged);
            // 
            // lblStep
            // 
            this.lblStep.AutoSize = true;
            this.lblStep.Location = new System.Drawing.Point(295, 203);
            this.lblStep.Name = "lblStep";
            this.lblStep.Size = new System.Drawing.Size(68, 13);
            this.lblStep.TabIndex = 110;
            this.lblStep.Text = "Step Amount";
            // 
            // txtStep
            // 
            this.txtStep.Location = new System.Drawing.Point(369, 200);
            this.txtStep.Name = "txtStep";
            this.txtStep.Size = new System.Drawing.Size(47, 20);
            this.txtStep.TabIndex = 111;
            this.txtStep.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtStep.TextChanged += new System.EventHandler(this.txtStep_TextChanged);
            // 
            // TAParameterForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblLines);
            this.Controls.Add(this.lstLines);
            this.Controls.Add(this.lblKeyword);
            this.Controls.Add(this.txtKeyword);
            this.Controls.Add(this.lblParameter);
            this.Controls.Add(this.cboParameter);
            this.Controls.Add(this.lblMin);
            this.Controls.Add(this.txtMin);
            this.Controls.Add(this.lblMax);
            this.Controls.Add(this.txtMax);
            this.Controls.Add(this.lblStep);
            this.Controls.Add(this.txtStep);
            this.Name = "TAParameterForm";
            this.Size = new System.Drawing.Size(466, 230);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
