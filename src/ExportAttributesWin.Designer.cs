namespace ArcFuels
{
    partial class ExportAttributesWin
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtSSPath = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.btnBrowseSpreadsheet = new System.Windows.Forms.Button();
            this.cboLayer = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.chkIncludeJoin = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // txtSSPath
            // 
            this.txtSSPath.Location = new System.Drawing.Point(85, 135);
            this.txtSSPath.Name = "txtSSPath";
            this.txtSSPath.Size = new System.Drawing.Size(364, 20);
            this.txtSSPath.TabIndex = 95;
            this.txtSSPath.DoubleClick += new System.EventHandler(this.txtSSPath_DoubleClick);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 138);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(67, 13);
            this.label9.TabIndex = 94;
            this.label9.Text = "Spreadsheet";
            // 
            // btnBrowseSpreadsheet
            // 
            this.btnBrowseSpreadsheet.Location = new System.Drawing.Point(455, 133);
            this.btnBrowseSpreadsheet.Name = "btnBrowseSpreadsheet";
            this.btnBrowseSpreadsheet.Size = new System.Drawing.Size(24, 23);
            this.btnBrowseSpreadsheet.TabIndex = 96;
            this.btnBrowseSpreadsheet.Text = "...";
            this.btnBrowseSpreadsheet.UseVisualStyleBackColor = true;
            this.btnBrowseSpreadsheet.Click += new System.EventHandler(this.btnBrowseSpreadsheet_Click);
            // 
            // cboLayer
            // 
            this.cboLayer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLayer.FormattingEnabled = true;
            this.cboLayer.Location = new System.Drawing.Point(90, 38);
            this.cboLayer.Name = "cboLayer";
            this.cboLayer.Size = new System.Drawing.Size(183, 21);
            this.cboLayer.TabIndex = 97;
            this.cboLayer.SelectedIndexChanged += new System.EventHandler(this.cboLayer_SelectedIndexChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(12, 41);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(72, 13);
            this.label12.TabIndex = 98;
            this.label12.Text = "Feature Layer";
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnClose.Location = new System.Drawing.Point(253, 186);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(76, 23);
            this.btnClose.TabIndex = 100;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnExport
            // 
            this.btnExport.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnExport.Location = new System.Drawing.Point(171, 186);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(76, 23);
            this.btnExport.TabIndex = 99;
            this.btnExport.Text = "Export";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // chkIncludeJoin
            // 
            this.chkIncludeJoin.AutoSize = true;
            this.chkIncludeJoin.Checked = true;
            this.chkIncludeJoin.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIncludeJoin.Location = new System.Drawing.Point(90, 65);
            this.chkIncludeJoin.Name = "chkIncludeJoin";
            this.chkIncludeJoin.Size = new System.Drawing.Size(134, 17);
            this.chkIncludeJoin.TabIndex = 101;
            this.chkIncludeJoin.Text = "Include joined columns";
            this.chkIncludeJoin.UseVisualStyleBackColor = true;
            this.chkIncludeJoin.Visible = false;
            // 
            // ExportAttributesWin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(489, 234);
            this.Controls.Add(this.chkIncludeJoin);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.cboLayer);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.txtSSPath);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.btnBrowseSpreadsheet);
            this.Name = "ExportAttributesWin";
            this.Text = "Export Shapefile Attributes";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion


    }
}
