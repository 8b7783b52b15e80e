namespace ArcFuels
{
    partial class ImportSettingsWin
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
            this.label9 = new System.Windows.Forms.Label();
            this.txtProjectsDB = new System.Windows.Forms.TextBox();
            this.btnBrowseProjectsDB = new System.Windows.Forms.Button();
            this.cboProjectTable = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.btnImport = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 26);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(123, 13);
            this.label9.TabIndex = 80;
            this.label9.Text = "ARCFUELS_Projects file";
            // 
            // txtProjectsDB
            // 
            this.txtProjectsDB.Location = new System.Drawing.Point(141, 23);
            this.txtProjectsDB.Name = "txtProjectsDB";
            this.txtProjectsDB.Size = new System.Drawing.Size(364, 20);
            this.txtProjectsDB.TabIndex = 81;
            this.txtProjectsDB.TextChanged += new System.EventHandler(this.txtProjectsDB_TextChanged);
            // 
            // btnBrowseProjectsDB
            // 
            this.btnBrowseProjectsDB.Location = new System.Drawing.Point(511, 21);
            this.btnBrowseProjectsDB.Name = "btnBrowseProjectsDB";
            this.btnBrowseProjectsDB.Size = new System.Drawing.Size(24, 23);
            this.btnBrowseProjectsDB.TabIndex = 82;
            this.btnBrowseProjectsDB.Text = "...";
            this.btnBrowseProjectsDB.UseVisualStyleBackColor = true;
            this.btnBrowseProjectsDB.Click += new System.EventHandler(this.btnBrowseProjectsDB_Click);
            // 
            // cboProjectTable
            // 
            this.cboProjectTable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboProjectTable.FormattingEnabled = true;
            this.cboProjectTable.Location = new System.Drawing.Point(95, 49);
            this.cboProjectTable.Name = "cboProjectTable";
            this.cboProjectTable.Size = new System.Drawing.Size(147, 21);
            this.cboProjectTable.TabIndex = 86;
            this.cboProjectTable.SelectedIndexChanged += new System.EventHandler(this.cboProjectTable_SelectedIndexChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(28, 52);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(40, 13);
            this.label12.TabIndex = 87;
            this.label12.Text = "Project";
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(15, 101);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(75, 23);
            this.btnImport.TabIndex = 88;
            this.btnImport.Text = "Import";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // ImportSettingsWin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(549, 266);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.cboProjectTable);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtProjectsDB);
            this.Controls.Add(this.btnBrowseProjectsDB);
            this.Name = "ImportSettingsWin";
            this.Text = "Import Legacy Settings";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion


    }
}
