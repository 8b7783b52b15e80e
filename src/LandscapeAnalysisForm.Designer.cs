namespace ArcFuels
{
    partial class LandscapeAnalysisForm
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabParameter = new System.Windows.Forms.TabPage();
            this.TAParameterForm1 = new ArcFuels.TAParameterForm();
            this.tabSubstitute = new System.Windows.Forms.TabPage();
            this.substituteForm1 = new ArcFuels.SubstituteForm();
            this.tabFLP = new System.Windows.Forms.TabPage();
            this.FLPAnalysisForm1 = new ArcFuels.FLPAnalysisForm();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.chkAppend = new System.Windows.Forms.CheckBox();
            this.btnFVS = new System.Windows.Forms.Button();
            this.btnPPE = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabParameter.SuspendLayout();
            this.tabSubstitute.SuspendLayout();
            this.tabFLP.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Appearance = System.Windows.Forms.TabAppearance.Buttons;
            this.tabControl1.Controls.Add(this.tabParameter);
            this.tabControl1.Controls.Add(this.tabSubstitute);
            this.tabControl1.Controls.Add(this.tabFLP);
            this.tabControl1.Location = new System.Drawing.Point(4, 4);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(504, 297);
            this.tabControl1.TabIndex = 112;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabParameter
            // 
            this.tabParameter.Controls.Add(this.TAParameterForm1);
            this.tabParameter.Location = new System.Drawing.Point(4, 25);
            this.tabParameter.Name = "tabParameter";
            this.tabParameter.Size = new System.Drawing.Size(496, 268);
            this.tabParameter.TabIndex = 0;
            this.tabParameter.Text = "Vary Parameter";
            this.tabParameter.UseVisualStyleBackColor = true;
            // 
            // TAParameterForm1
            // 
            this.TAParameterForm1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TAParameterForm1.Location = new System.Drawing.Point(0, 0);
            this.TAParameterForm1.Name = "TAParameterForm1";
            this.TAParameterForm1.Size = new System.Drawing.Size(496, 268);
            this.TAParameterForm1.TabIndex = 0;
            // 
            // tabSubstitute
            // 
            this.tabSubstitute.Controls.Add(this.substituteForm1);
            this.tabSubstitute.Location = new System.Drawing.Point(4, 25);
            this.tabSubstitute.Name = "tabSubstitute";
            this.tabSubstitute.Size = new System.Drawing.Size(496, 268);
            this.tabSubstitute.TabIndex = 1;
            this.tabSubstitute.Text = "Substitute Value";
            this.tabSubstitute.UseVisualStyleBackColor = true;
            // 
            // substituteForm1
            // 
            this.substituteForm1.Location = new System.Drawing.Point(4, 4);
            this.substituteForm1.Name = "substituteForm1";
            this.substituteForm1.Size = new System.Drawing.Size(455, 264);
            this.substituteForm1.TabIndex = 0;
            // 
            // tabFLP
            // 
            this.tabFLP.Controls.Add(this.FLPAnalysisForm1);
            this.tabFLP.Location = new System.Drawing.Point(4, 25);
            this.tabFLP.Name = "tabFLP";
            this.tabFLP.Size = new System.Drawing.Size(496, 268);
            this.tabFLP.TabIndex = 2;
            this.tabFLP.Text = "FLP Specific";
            this.tabFLP.UseVisualStyleBackColor = true;
            // 
            // FLPAnalysisForm1
            // 
            this.FLPAnalysisForm1.Location = new System.Drawing.Point(12, 12);
            this.FLPAnalysisForm1.Name = "FLPAnalysisForm1";
            this.FLPAnalysisForm1.Size = new System.Drawing.Size(466, 207);
            this.FLPAnalysisForm1.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.tabControl1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(2, 50);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(2);
            this.panel1.Size = new System.Drawing.Size(514, 302);
            this.panel1.TabIndex = 117;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(451, 36);
            this.label1.TabIndex = 113;
            this.label1.Text = "Each button represents a different method of treatment analysis.  Select a single" +
                " method and fill in the data required for that method in the space below.";
            // 
            // chkAppend
            // 
            this.chkAppend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkAppend.AutoSize = true;
            this.chkAppend.Location = new System.Drawing.Point(17, 358);
            this.chkAppend.Name = "chkAppend";
            this.chkAppend.Size = new System.Drawing.Size(259, 17);
            this.chkAppend.TabIndex = 114;
            this.chkAppend.Text = "Create a single Key File and do not run (FVS only)";
            this.chkAppend.UseVisualStyleBackColor = true;
            this.chkAppend.CheckedChanged += new System.EventHandler(this.chkAppend_CheckedChanged);
            // 
            // btnFVS
            // 
            this.btnFVS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnFVS.Location = new System.Drawing.Point(104, 381);
            this.btnFVS.Name = "btnFVS";
            this.btnFVS.Size = new System.Drawing.Size(110, 23);
            this.btnFVS.TabIndex = 115;
            this.btnFVS.Text = "Run FVS Analysis";
            this.btnFVS.UseVisualStyleBackColor = true;
            this.btnFVS.Click += new System.EventHandler(this.btnFVS_Click);
            // 
            // btnPPE
            // 
            this.btnPPE.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPPE.Location = new System.Drawing.Point(257, 381);
            this.btnPPE.Name = "btnPPE";
            this.btnPPE.Size = new System.Drawing.Size(110, 23);
            this.btnPPE.TabIndex = 116;
            this.btnPPE.Text = "Run PPE Analysis";
            this.btnPPE.UseVisualStyleBackColor = true;
            this.btnPPE.Click += new System.EventHandler(this.btnPPE_Click);
            // 
            // LandscapeAnalysisForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnPPE);
            this.Controls.Add(this.btnFVS);
            this.Controls.Add(this.chkAppend);
            this.Controls.Add(this.label1);
            this.Name = "LandscapeAnalysisForm";
            this.Padding = new System.Windows.Forms.Padding(2, 50, 2, 60);
            this.Size = new System.Drawing.Size(518, 412);
            this.tabControl1.ResumeLayout(false);
            this.tabParameter.ResumeLayout(false);
            this.tabSubstitute.ResumeLayout(false);
            this.tabFLP.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabParameter;
        private System.Windows.Forms.TabPage tabSubstitute;
        private System.Windows.Forms.Label label1;
        private TAParameterForm TAParameterForm1;
        private System.Windows.Forms.TabPage tabFLP;
        private System.Windows.Forms.CheckBox chkAppend;
        private System.Windows.Forms.Button btnPPE;
        private System.Windows.Forms.Button btnFVS;
        private SubstituteForm substituteForm1;
        private System.Windows.Forms.Panel panel1;
        private FLPAnalysisForm FLPAnalysisForm1;
    }
}
