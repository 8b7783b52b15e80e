using System;
using System.Windows.Forms;

namespace ArcFuels
{
    partial class JoinForm
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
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
            this.label3 = new System.Windows.Forms.Label();
            this.txtFVSOutputDB = new System.Windows.Forms.TextBox();
            this.btnBrowseOutputDB = new System.Windows.Forms.Button();
            this.cboFVSTable = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cboScenario = new System.Windows.Forms.ComboBox();
            this.lblScenario = new System.Windows.Forms.Label();
            this.cboYear = new System.Windows.Forms.ComboBox();
            this.lblYear = new System.Windows.Forms.Label();
            this.btnJoin = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 28);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 13);
            this.label3.TabIndex = 77;
            this.label3.Text = "FVS Output DB";
            // 
            // txtFVSOutputDB
            // 
            this.txtFVSOutputDB.Location = new System.Drawing.Point(87, 25);
            this.txtFVSOutputDB.Name = "txtFVSOutputDB";
            this.txtFVSOutputDB.Size = new System.Drawing.Size(363, 20);
            this.txtFVSOutputDB.TabIndex = 78;
            this.txtFVSOutputDB.TextChanged += new System.EventHandler(this.txtFVSOutputDB_TextChanged);
            this.txtFVSOutputDB.DoubleClick += new System.EventHandler(this.txtFVSOutputDB_DoubleClick);
            // 
            // btnBrowseOutputDB
            // 
            this.btnBrowseOutputDB.Location = new System.Drawing.Point(456, 23);
            this.btnBrowseOutputDB.Name = "btnBrowseOutputDB";
            this.btnBrowseOutputDB.Size = new System.Drawing.Size(24, 23);
            this.btnBrowseOutputDB.TabIndex = 79;
            this.btnBrowseOutputDB.Text = "...";
            this.btnBrowseOutputDB.UseVisualStyleBackColor = true;
            this.btnBrowseOutputDB.Click += new System.EventHandler(this.btnBrowseFVSDB_Click);
            // 
            // cboFVSTable
            // 
            this.cboFVSTable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFVSTable.FormattingEnabled = true;
            this.cboFVSTable.Location = new System.Drawing.Point(199, 60);
            this.cboFVSTable.Name = "cboFVSTable";
            this.cboFVSTable.Size = new System.Drawing.Size(128, 21);
            this.cboFVSTable.TabIndex = 90;
            this.cboFVSTable.SelectedIndexChanged += new System.EventHandler(this.cboFVSTable_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(26, 63);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(167, 13);
            this.label6.TabIndex = 91;
            this.label6.Text = "Table to Join from FVS Output DB";
            // 
            // cboScenario
            // 
            this.cboScenario.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboScenario.FormattingEnabled = true;
            this.cboScenario.Location = new System.Drawing.Point(115, 123);
            this.cboScenario.Name = "cboScenario";
            this.cboScenario.Size = new System.Drawing.Size(107, 21);
            this.cboScenario.TabIndex = 98;
            this.cboScenario.SelectedIndexChanged += new System.EventHandler(this.cboScenario_SelectedIndexChanged);
            // 
            // lblScenario
            // 
            this.lblScenario.AutoSize = true;
            this.lblScenario.Location = new System.Drawing.Point(46, 126);
            this.lblScenario.Name = "lblScenario";
            this.lblScenario.Size = new System.Drawing.Size(49, 13);
            this.lblScenario.TabIndex = 99;
            this.lblScenario.Text = "Scenario";
            // 
            // cboYear
            // 
            this.cboYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboYear.FormattingEnabled = true;
            this.cboYear.Location = new System.Drawing.Point(115, 91);
            this.cboYear.Name = "cboYear";
            this.cboYear.Size = new System.Drawing.Size(68, 21);
            this.cboYear.TabIndex = 96;
            this.cboYear.SelectedIndexChanged += new System.EventHandler(this.cboYear_SelectedIndexChanged);
            // 
            // lblYear
            // 
            this.lblYear.AutoSize = true;
            this.lblYear.Location = new System.Drawing.Point(46, 94);
            this.lblYear.Name = "lblYear";
            this.lblYear.Size = new System.Drawing.Size(63, 13);
            this.lblYear.TabIndex = 97;
            this.lblYear.Text = "Year to Join";
            // 
            // btnJoin
            // 
            this.btnJoin.Location = new System.Drawing.Point(206, 198);
            this.btnJoin.Name = "btnJoin";
            this.btnJoin.Size = new System.Drawing.Size(75, 23);
            this.btnJoin.TabIndex = 100;
            this.btnJoin.Text = "Join";
            this.btnJoin.UseVisualStyleBackColor = true;
            this.btnJoin.Click += new System.EventHandler(this.btnJoin_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(201, 227);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(84, 23);
            this.btnRemove.TabIndex = 101;
            this.btnRemove.Text = "Remove Joins";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // JoinForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnJoin);
            this.Controls.Add(this.cboScenario);
            this.Controls.Add(this.lblScenario);
            this.Controls.Add(this.cboYear);
            this.Controls.Add(this.lblYear);
            this.Controls.Add(this.cboFVSTable);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtFVSOutputDB);
            this.Controls.Add(this.btnBrowseOutputDB);
            this.Name = "JoinForm";
            this.Size = new System.Drawing.Size(486, 265);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Label label3;
        private TextBox txtFVSOutputDB;
        private Button btnBrowseOutputDB;
        private ComboBox cboFVSTable;
        private Label label6;
        private ComboBox cboScenario;
        private Label lblScenario;
        private ComboBox cboYear;
        private Label lblYear;
        private Button btnJoin;
        private Button btnRemove;
    }
}
