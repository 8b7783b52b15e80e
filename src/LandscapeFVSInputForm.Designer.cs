using System;
namespace ArcFuels
{
    partial class LandscapeFVSInputForm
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
            this.label14 = new System.Windows.Forms.Label();
            this.cboTreeIDField = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.cboTreeTable = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.cboStandIDField = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.cboStandTable = new System.Windows.Forms.ComboBox();
            this.btnBrowseFVSInputDB = new System.Windows.Forms.Button();
            this.txtFVSInputDB = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtSingleStand = new System.Windows.Forms.TextBox();
            this.optSingle = new System.Windows.Forms.RadioButton();
            this.optTreated = new System.Windows.Forms.RadioButton();
            this.optSelected = new System.Windows.Forms.RadioButton();
            this.optAll = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.txtStandCount = new System.Windows.Forms.TextBox();
            this.chkMax = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lstRxFiles = new System.Windows.Forms.ListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnChangeFiles = new System.Windows.Forms.Button();
            this.lstRxFields = new System.Windows.Forms.ListBox();
            this.lblRxFields = new System.Windows.Forms.Label();
            this.btnChangeFields = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnBrowseFVSPath = new System.Windows.Forms.Button();
            this.txtFVSPath = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.btnBrowsePPEPath = new System.Windows.Forms.Button();
            this.txtPPEPath = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(240, 80);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(87, 13);
            this.label14.TabIndex = 68;
            this.label14.Text = "Tree List ID Field";
            // 
            // cboTreeIDField
            // 
            this.cboTreeIDField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTreeIDField.FormattingEnabled = true;
            this.cboTreeIDField.Location = new System.Drawing.Point(333, 77);
            this.cboTreeIDField.Name = "cboTreeIDField";
            this.cboTreeIDField.Size = new System.Drawing.Size(147, 21);
            this.cboTreeIDField.TabIndex = 67;
            this.cboTreeIDField.SelectedIndexChanged += new System.EventHandler(this.cboTreeListIDField_SelectedIndexChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(12, 80);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(59, 13);
            this.label15.TabIndex = 66;
            this.label15.Text = "Tree Table";
            // 
            // cboTreeTable
            // 
            this.cboTreeTable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTreeTable.FormattingEnabled = true;
            this.cboTreeTable.Location = new System.Drawing.Point(83, 77);
            this.cboTreeTable.Name = "cboTreeTable";
            this.cboTreeTable.Size = new System.Drawing.Size(147, 21);
            this.cboTreeTable.TabIndex = 65;
            this.cboTreeTable.SelectedIndexChanged += new System.EventHandler(this.cboTreeTable_SelectedIndexChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(240, 53);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(74, 13);
            this.label13.TabIndex = 64;
            this.label13.Text = "Stand ID Field";
            // 
            // cboStandIDField
            // 
            this.cboStandIDField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStandIDField.FormattingEnabled = true;
            this.cboStandIDField.Location = new System.Drawing.Point(333, 50);
            this.cboStandIDField.Name = "cboStandIDField";
            this.cboStandIDField.Size = new System.Drawing.Size(147, 21);
            this.cboStandIDField.TabIndex = 63;
            this.cboStandIDField.SelectedIndexChanged += new System.EventHandler(this.cboStandIDField_SelectedIndexChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(12, 53);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(65, 13);
            this.label12.TabIndex = 62;
            this.label12.Text = "Stand Table";
            // 
            // cboStandTable
            // 
            this.cboStandTable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStandTable.FormattingEnabled = true;
            this.cboStandTable.Location = new System.Drawing.Point(83, 50);
            this.cboStandTable.Name = "cboStandTable";
            this.cboStandTable.Size = new System.Drawing.Size(147, 21);
            this.cboStandTable.TabIndex = 61;
            this.cboStandTable.SelectedIndexChanged += new System.EventHandler(this.cboStandTable_SelectedIndexChanged);
            // 
            // btnBrowseFVSInputDB
            // 
            this.btnBrowseFVSInputDB.Location = new System.Drawing.Point(449, 19);
            this.btnBrowseFVSInputDB.Name = "btnBrowseFVSInputDB";
            this.btnBrowseFVSInputDB.Size = new System.Drawing.Size(24, 23);
            this.btnBrowseFVSInputDB.TabIndex = 60;
            this.btnBrowseFVSInputDB.Text = "...";
            this.btnBrowseFVSInputDB.UseVisualStyleBackColor = true;
            this.btnBrowseFVSInputDB.Click += new System.EventHandler(this.btnBrowseFVSInputDB_Click);
            // 
            // txtFVSInputDB
            // 
            this.txtFVSInputDB.Location = new System.Drawing.Point(79, 21);
            this.txtFVSInputDB.Name = "txtFVSInputDB";
            this.txtFVSInputDB.Size = new System.Drawing.Size(364, 20);
            this.txtFVSInputDB.TabIndex = 59;
            this.txtFVSInputDB.TextChanged += new System.EventHandler(this.txtFVSInputDB_TextChanged);
            this.txtFVSInputDB.DoubleClick += new System.EventHandler(this.txtFVSInputDB_DoubleClick);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(2, 24);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(72, 13);
            this.label9.TabIndex = 58;
            this.label9.Text = "FVS Input DB";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtSingleStand);
            this.groupBox1.Controls.Add(this.optSingle);
            this.groupBox1.Controls.Add(this.optTreated);
            this.groupBox1.Controls.Add(this.optSelected);
            this.groupBox1.Controls.Add(this.optAll);
            this.groupBox1.Location = new System.Drawing.Point(3, 164);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(164, 127);
            this.groupBox1.TabIndex = 69;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Select Stands to Run";
            // 
            // txtSingleStand
            // 
            this.txtSingleStand.Location = new System.Drawing.Point(99, 87);
            this.txtSingleStand.Name = "txtSingleStand";
            this.txtSingleStand.Size = new System.Drawing.Size(46, 20);
            this.txtSingleStand.TabIndex = 70;
            this.txtSingleStand.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSingleStand.TextChanged += new System.EventHandler(this.txtSingleStand_TextChanged);
            // 
            // optSingle
            // 
            this.optSingle.AutoSize = true;
            this.optSingle.Location = new System.Drawing.Point(6, 88);
            this.optSingle.Name = "optSingle";
            this.optSingle.Size = new System.Drawing.Size(86, 17);
            this.optSingle.TabIndex = 3;
            this.optSingle.Text = "Single stand:";
            this.optSingle.UseVisualStyleBackColor = true;
            this.optSingle.CheckedChanged += new System.EventHandler(this.optSingle_CheckedChanged);
            // 
            // optTreated
            // 
            this.optTreated.AutoSize = true;
            this.optTreated.Location = new System.Drawing.Point(6, 65);
            this.optTreated.Name = "optTreated";
            this.optTreated.Size = new System.Drawing.Size(142, 17);
            this.optTreated.TabIndex = 2;
            this.optTreated.Text = "Stands with prescriptions";
            this.optTreated.UseVisualStyleBackColor = true;
            this.optTreated.CheckedChanged += new System.EventHandler(this.optTreated_CheckedChanged);
            // 
            // optSelected
            // 
            this.optSelected.AutoSize = true;
            this.optSelected.Location = new System.Drawing.Point(6, 42);
            this.optSelected.Name = "optSelected";
            this.optSelected.Size = new System.Drawing.Size(139, 17);
            this.optSelected.TabIndex = 1;
            this.optSelected.Text = "ArcMap selected stands";
            this.optSelected.UseVisualStyleBackColor = true;
            this.optSelected.CheckedChanged += new System.EventHandler(this.optSelected_CheckedChanged);
            // 
            // optAll
            // 
            this.optAll.AutoSize = true;
            this.optAll.Checked = true;
            this.optAll.Location = new System.Drawing.Point(6, 19);
            this.optAll.Name = "optAll";
            this.optAll.Size = new System.Drawing.Size(70, 17);
            this.optAll.TabIndex = 0;
            this.optAll.TabStop = true;
            this.optAll.Text = "All stands";
            this.optAll.UseVisualStyleBackColor = true;
            this.optAll.CheckedChanged += new System.EventHandler(this.optAll_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(123, 303);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 13);
            this.label1.TabIndex = 73;
            this.label1.Text = "stands";
            // 
            // txtStandCount
            // 
            this.txtStandCount.Location = new System.Drawing.Point(80, 300);
            this.txtStandCount.Name = "txtStandCount";
            this.txtStandCount.Size = new System.Drawing.Size(37, 20);
            this.txtStandCount.TabIndex = 72;
            this.txtStandCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtStandCount.TextChanged += new System.EventHandler(this.txtStandCount_TextChanged);
            // 
            // chkMax
            // 
            this.chkMax.AutoSize = true;
            this.chkMax.Location = new System.Drawing.Point(9, 302);
            this.chkMax.Name = "chkMax";
            this.chkMax.Size = new System.Drawing.Size(65, 17);
            this.chkMax.TabIndex = 71;
            this.chkMax.Text = "Only run";
            this.chkMax.UseVisualStyleBackColor = true;
            this.chkMax.CheckedChanged += new System.EventHandler(this.chkMax_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lstRxFiles);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.btnChangeFiles);
            this.groupBox2.Controls.Add(this.lstRxFields);
            this.groupBox2.Controls.Add(this.lblRxFields);
            this.groupBox2.Controls.Add(this.btnChangeFields);
            this.groupBox2.Location = new System.Drawing.Point(178, 164);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(310, 159);
            this.groupBox2.TabIndex = 70;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Prescription Source(s)";
            // 
            // lstRxFiles
            // 
            this.lstRxFiles.FormattingEnabled = true;
            this.lstRxFiles.Location = new System.Drawing.Point(2, 32);
            this.lstRxFiles.Name = "lstRxFiles";
            this.lstRxFiles.Size = new System.Drawing.Size(145, 95);
            this.lstRxFiles.TabIndex = 41;
            this.lstRxFiles.DoubleClick += new System.EventHandler(this.lstRxFiles_DblClick);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(52, 13);
            this.label2.TabIndex = 74;
            this.label2.Text = "KCP Files";
            // 
            // btnChangeFiles
            // 
            this.btnChangeFiles.Location = new System.Drawing.Point(19, 132);
            this.btnChangeFiles.Name = "btnChangeFiles";
            this.btnChangeFiles.Size = new System.Drawing.Size(110, 23);
            this.btnChangeFiles.TabIndex = 42;
            this.btnChangeFiles.Text = "Add/Change Files";
            this.btnChangeFiles.UseVisualStyleBackColor = true;
            this.btnChangeFiles.Click += new System.EventHandler(this.btnChangeFiles_Click);
            // 
            // lstRxFields
            // 
            this.lstRxFields.FormattingEnabled = true;
            this.lstRxFields.Location = new System.Drawing.Point(153, 32);
            this.lstRxFields.Name = "lstRxFields";
            this.lstRxFields.Size = new System.Drawing.Size(145, 95);
            this.lstRxFields.TabIndex = 40;
            this.lstRxFields.Tag = "";
            // 
            // lblRxFields
            // 
            this.lblRxFields.AutoSize = true;
            this.lblRxFields.Location = new System.Drawing.Point(150, 16);
            this.lblRxFields.Name = "lblRxFields";
            this.lblRxFields.Size = new System.Drawing.Size(92, 13);
            this.lblRxFields.TabIndex = 75;
            this.lblRxFields.Tag = "";
            this.lblRxFields.Text = "Prescription Fields";
            // 
            // btnChangeFields
            // 
            this.btnChangeFields.Location = new System.Drawing.Point(170, 132);
            this.btnChangeFields.Name = "btnChangeFields";
            this.btnChangeFields.Size = new System.Drawing.Size(110, 23);
            this.btnChangeFields.TabIndex = 43;
            this.btnChangeFields.Text = "Add/Change Fields";
            this.btnChangeFields.UseVisualStyleBackColor = true;
            this.btnChangeFields.Click += new System.EventHandler(this.btnChangeFields_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.txtFVSInputDB);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.btnBrowseFVSInputDB);
            this.groupBox3.Controls.Add(this.cboStandTable);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Controls.Add(this.cboStandIDField);
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Controls.Add(this.cboTreeTable);
            this.groupBox3.Controls.Add(this.label15);
            this.groupBox3.Controls.Add(this.cboTreeIDField);
            this.groupBox3.Controls.Add(this.label14);
            this.groupBox3.Location = new System.Drawing.Point(3, 58);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(485, 100);
            this.groupBox3.TabIndex = 89;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Data Source";
            // 
            // btnBrowseFVSPath
            // 
            this.btnBrowseFVSPath.Location = new System.Drawing.Point(458, 4);
            this.btnBrowseFVSPath.Name = "btnBrowseFVSPath";
            this.btnBrowseFVSPath.Size = new System.Drawing.Size(24, 23);
            this.btnBrowseFVSPath.TabIndex = 99;
            this.btnBrowseFVSPath.Text = "...";
            this.btnBrowseFVSPath.UseVisualStyleBackColor = true;
            this.btnBrowseFVSPath.Click += new System.EventHandler(this.btnBrowseFVSPath_Click);
            // 
            // txtFVSPath
            // 
            this.txtFVSPath.Location = new System.Drawing.Point(88, 6);
            this.txtFVSPath.Name = "txtFVSPath";
            this.txtFVSPath.Size = new System.Drawing.Size(364, 20);
            this.txtFVSPath.TabIndex = 98;
            this.txtFVSPath.TextChanged += new System.EventHandler(this.txtFVSPath_TextChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(5, 9);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(69, 13);
            this.label17.TabIndex = 97;
            this.label17.Text = "FVS Program";
            // 
            // btnBrowsePPEPath
            // 
            this.btnBrowsePPEPath.Location = new System.Drawing.Point(458, 30);
            this.btnBrowsePPEPath.Name = "btnBrowsePPEPath";
            this.btnBrowsePPEPath.Size = new System.Drawing.Size(24, 23);
            this.btnBrowsePPEPath.TabIndex = 102;
            this.btnBrowsePPEPath.Text = "...";
            this.btnBrowsePPEPath.UseVisualStyleBackColor = true;
            this.btnBrowsePPEPath.Click += new System.EventHandler(this.btnBrowsePPEPath_Click);
            // 
            // txtPPEPath
            // 
            this.txtPPEPath.Location = new System.Drawing.Point(88, 32);
            this.txtPPEPath.Name = "txtPPEPath";
            this.txtPPEPath.Size = new System.Drawing.Size(364, 20);
            this.txtPPEPath.TabIndex = 101;
            this.txtPPEPath.TextChanged += new System.EventHandler(this.txtPPEPath_TextChanged);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(5, 35);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(70, 13);
            this.label18.TabIndex = 100;
            this.label18.Text = "PPE Program";
            // 
            // LandscapeFVSInputForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnBrowsePPEPath);
            this.Controls.Add(this.txtStandCount);
            this.Controls.Add(this.txtPPEPath);
            this.Controls.Add(this.chkMax);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.btnBrowseFVSPath);
            this.Controls.Add(this.txtFVSPath);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "LandscapeFVSInputForm";
            this.Size = new System.Drawing.Size(496, 381);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox cboTreeIDField;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox cboTreeTable;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox cboStandIDField;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox cboStandTable;
        private System.Windows.Forms.Button btnBrowseFVSInputDB;
        private System.Windows.Forms.TextBox txtFVSInputDB;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton optAll;
        private System.Windows.Forms.TextBox txtStandCount;
        private System.Windows.Forms.CheckBox chkMax;
        private System.Windows.Forms.TextBox txtSingleStand;
        private System.Windows.Forms.RadioButton optSingle;
        private System.Windows.Forms.RadioButton optTreated;
        private System.Windows.Forms.RadioButton optSelected;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label lblRxFields;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnChangeFields;
        private System.Windows.Forms.Button btnChangeFiles;
        private System.Windows.Forms.ListBox lstRxFiles;
        private System.Windows.Forms.ListBox lstRxFields;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btnBrowseFVSPath;
        private System.Windows.Forms.TextBox txtFVSPath;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Button btnBrowsePPEPath;
        private System.Windows.Forms.TextBox txtPPEPath;
        private System.Windows.Forms.Label label18;
    }
}
