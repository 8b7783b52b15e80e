 using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace ArcFuels
{
    partial class StandRxForm
    {
        private IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            this.lblStandShapefile = new System.Windows.Forms.Label();
            this.cboStandShapefile = new System.Windows.Forms.ComboBox();
            this.lblStandIDAttribute = new System.Windows.Forms.Label();
            this.cboStandIDAttribute = new System.Windows.Forms.ComboBox();
            this.lblFVSInputDB = new System.Windows.Forms.Label();
            this.txtFVSInputDB = new System.Windows.Forms.TextBox();
            this.btnBrowseFVSInputDB = new System.Windows.Forms.Button();
            this.lblStandTable = new System.Windows.Forms.Label();
            this.cboStandTable = new System.Windows.Forms.ComboBox();
            this.lblStandIDField = new System.Windows.Forms.Label();
            this.cboStandIDField = new System.Windows.Forms.ComboBox();
            this.lblKCPFolder = new System.Windows.Forms.Label();
            this.txtKcpFolder = new System.Windows.Forms.TextBox();
            this.btnBrowseKcpFolder = new System.Windows.Forms.Button();
            this.lblKCPFilename = new System.Windows.Forms.Label();
            this.cboRxFile = new System.Windows.Forms.ComboBox();
            this.lblTargetField = new System.Windows.Forms.Label();
            this.cboRxField = new System.Windows.Forms.ComboBox();
            this.btnClear = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // cboStandTable
            // 
            this.cboStandTable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStandTable.FormattingEnabled = true;
            this.cboStandTable.Location = new System.Drawing.Point(86, 97);
            this.cboStandTable.Name = "cboStandTable";
            this.cboStandTable.Size = new System.Drawing.Size(147, 21);
            this.cboStandTable.TabIndex = 8;
            this.cboStandTable.SelectedIndexChanged += new System.EventHandler(this.cboStandTable_SelectedIndexChanged);
            // 
            // lblStandTable
            // 
            this.lblStandTable.AutoSize = true;
            this.lblStandTable.Location = new System.Drawing.Point(19, 100);
            this.lblStandTable.Name = "lblStandTable";
            this.lblStandTable.Size = new System.Drawing.Size(65, 13);
            this.lblStandTable.TabIndex = 7;
            this.lblStandTable.Text = "Stand Table";
            // 
            // cboStandIDField
            // 
            this.cboStandIDField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStandIDField.FormattingEnabled = true;
            this.cboStandIDField.Location = new System.Drawing.Point(333, 97);
            this.cboStandIDField.Name = "cboStandIDField";
            this.cboStandIDField.Size = new System.Drawing.Size(147, 21);
            this.cboStandIDField.TabIndex = 10;
            this.cboStandIDField.SelectedIndexChanged += new System.EventHandler(this.cboStandIDField_SelectedIndexChanged);
            // 
            // lblStandIDField
            // 
            this.lblStandIDField.AutoSize = true;
            this.lblStandIDField.Location = new System.Drawing.Point(247, 100);
            this.lblStandIDField.Name = "lblStandIDField";
            this.lblStandIDField.Size = new System.Drawing.Size(74, 13);
            this.lblStandIDField.TabIndex = 9;
            this.lblStandIDField.Text = "Stand ID Field";
            // 
            // lblStandIDAttribute
            // 
            this.lblStandIDAttribute.AutoSize = true;
            this.lblStandIDAttribute.Location = new System.Drawing.Point(262, 20);
            this.lblStandIDAttribute.Name = "lblStandIDAttribute";
            this.lblStandIDAttribute.Size = new System.Drawing.Size(91, 13);
            this.lblStandIDAttribute.TabIndex = 2;
            this.lblStandIDAttribute.Text = "Stand ID Attribute";
            // 
            // cboStandIDAttribute
            // 
            this.cboStandIDAttribute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStandIDAttribute.FormattingEnabled = true;
            this.cboStandIDAttribute.Location = new System.Drawing.Point(358, 17);
            this.cboStandIDAttribute.Name = "cboStandIDAttribute";
            this.cboStandIDAttribute.Size = new System.Drawing.Size(122, 21);
            this.cboStandIDAttribute.TabIndex = 3;
            this.cboStandIDAttribute.SelectedIndexChanged += new System.EventHandler(this.cboStandIDAttribute_SelectedIndexChanged);
            // 
            // lblStandShapefile
            // 
            this.lblStandShapefile.AutoSize = true;
            this.lblStandShapefile.Location = new System.Drawing.Point(3, 20);
            this.lblStandShapefile.Name = "lblStandShapefile";
            this.lblStandShapefile.Size = new System.Drawing.Size(82, 13);
            this.lblStandShapefile.TabIndex = 0;
            this.lblStandShapefile.Text = "Stand Shapefile";
            // 
            // cboStandShapefile
            // 
            this.cboStandShapefile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStandShapefile.FormattingEnabled = true;
            this.cboStandShapefile.Location = new System.Drawing.Point(91, 17);
            this.cboStandShapefile.Name = "cboStandShapefile";
            this.cboStandShapefile.Size = new System.Drawing.Size(147, 21);
            this.cboStandShapefile.TabIndex = 1;
            this.cboStandShapefile.SelectedIndexChanged += new System.EventHandler(this.cboStandShapefile_SelectedIndexChanged);
            // 
            // btnBrowseFVSInputDB
            // 
            this.btnBrowseFVSInputDB.Location = new System.Drawing.Point(456, 60);
            this.btnBrowseFVSInputDB.Name = "btnBrowseFVSInputDB";
            this.btnBrowseFVSInputDB.Size = new System.Drawing.Size(24, 23);
            this.btnBrowseFVSInputDB.TabIndex = 6;
            this.btnBrowseFVSInputDB.Text = "...";
            this.btnBrowseFVSInputDB.UseVisualStyleBackColor = true;
            this.btnBrowseFVSInputDB.Click += new System.EventHandler(this.btnBrowseFVSInputDB_Click);
            // 
            // txtFVSInputDB
            // 
            this.txtFVSInputDB.Location = new System.Drawing.Point(86, 62);
            this.txtFVSInputDB.Name = "txtFVSInputDB";
            this.txtFVSInputDB.Size = new System.Drawing.Size(364, 20);
            this.txtFVSInputDB.TabIndex = 5;
            this.txtFVSInputDB.DoubleClick += new System.EventHandler(this.txtFVSInputDB_DoubleClick);
            this.txtFVSInputDB.TextChanged += new System.EventHandler(this.txtFVSInputDB_TextChanged);
            // 
            // lblFVSInputDB
            // 
            this.lblFVSInputDB.AutoSize = true;
            this.lblFVSInputDB.Location = new System.Drawing.Point(3, 65);
            this.lblFVSInputDB.Name = "lblFVSInputDB";
            this.lblFVSInputDB.Size = new System.Drawing.Size(72, 13);
            this.lblFVSInputDB.TabIndex = 4;
            this.lblFVSInputDB.Text = "FVS Input DB";
            // 
            // cboRxField
            // 
            this.cboRxField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRxField.FormattingEnabled = true;
            this.cboRxField.Location = new System.Drawing.Point(155, 237);
            this.cboRxField.Name = "cboRxField";
            this.cboRxField.Size = new System.Drawing.Size(147, 21);
            this.cboRxField.TabIndex = 17;
            this.cboRxField.SelectedIndexChanged += new System.EventHandler(this.cboRxField_SelectedIndexChanged);
            // 
            // lblTargetField
            // 
            this.lblTargetField.AutoSize = true;
            this.lblTargetField.Location = new System.Drawing.Point(3, 240);
            this.lblTargetField.Name = "lblTargetField";
            this.lblTargetField.Size = new System.Drawing.Size(135, 13);
            this.lblTargetField.TabIndex = 16;
            this.lblTargetField.Text = "Target Field in Stand Table";
            // 
            // cboRxFile
            // 
            this.cboRxFile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRxFile.FormattingEnabled = true;
            this.cboRxFile.Location = new System.Drawing.Point(155, 180);
            this.cboRxFile.Name = "cboRxFile";
            this.cboRxFile.Size = new System.Drawing.Size(147, 21);
            this.cboRxFile.TabIndex = 15;
            this.cboRxFile.SelectedIndexChanged += new System.EventHandler(this.cboRxFile_SelectedIndexChanged);
            // 
            // lblKCPFilename
            // 
            this.lblKCPFilename.AutoSize = true;
            this.lblKCPFilename.Location = new System.Drawing.Point(3, 183);
            this.lblKCPFilename.Name = "lblKCPFilename";
            this.lblKCPFilename.Size = new System.Drawing.Size(146, 13);
            this.lblKCPFilename.TabIndex = 14;
            this.lblKCPFilename.Text = "KCP Filename to be Assigned";
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(308, 235);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(172, 23);
            this.btnClear.TabIndex = 18;
            this.btnClear.Text = "Clear Existing Data From Field";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnBrowseKcpFolder
            // 
            this.btnBrowseKcpFolder.Location = new System.Drawing.Point(456, 144);
            this.btnBrowseKcpFolder.Name = "btnBrowseKcpFolder";
            this.btnBrowseKcpFolder.Size = new System.Drawing.Size(24, 23);
            this.btnBrowseKcpFolder.TabIndex = 13;
            this.btnBrowseKcpFolder.Text = "...";
            this.btnBrowseKcpFolder.UseVisualStyleBackColor = true;
            this.btnBrowseKcpFolder.Click += new System.EventHandler(this.btnBrowseKcpFolder_Click);
            // 
            // txtKcpFolder
            // 
            this.txtKcpFolder.Location = new System.Drawing.Point(86, 146);
            this.txtKcpFolder.Name = "txtKcpFolder";
            this.txtKcpFolder.Size = new System.Drawing.Size(364, 20);
            this.txtKcpFolder.TabIndex = 12;
            this.txtKcpFolder.TextChanged += new System.EventHandler(this.txtKcpFolder_TextChanged);
            // 
            // lblKCPFolder
            // 
            this.lblKCPFolder.AutoSize = true;
            this.lblKCPFolder.Location = new System.Drawing.Point(3, 149);
            this.lblKCPFolder.Name = "lblKCPFolder";
            this.lblKCPFolder.Size = new System.Drawing.Size(60, 13);
            this.lblKCPFolder.TabIndex = 11;
            this.lblKCPFolder.Text = "KCP Folder";
            // 
            // StandRxForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cboStandShapefile);
            this.Controls.Add(this.lblStandShapefile);
            this.Controls.Add(this.cboStandIDAttribute);
            this.Controls.Add(this.lblStandIDAttribute);
            this.Controls.Add(this.txtFVSInputDB);
            this.Controls.Add(this.btnBrowseFVSInputDB);
            this.Controls.Add(this.lblFVSInputDB);
            this.Controls.Add(this.cboStandTable);
            this.Controls.Add(this.lblStandTable);
            this.Controls.Add(this.cboStandIDField);
            this.Controls.Add(this.lblStandIDField);
            this.Controls.Add(this.txtKcpFolder);
            this.Controls.Add(this.btnBrowseKcpFolder);
            this.Controls.Add(this.lblKCPFolder);
            this.Controls.Add(this.cboRxFile);
            this.Controls.Add(this.lblKCPFilename);
            this.Controls.Add(this.cboRxField);
            this.Controls.Add(this.lblTargetField);
            this.Controls.Add(this.btnClear);
            this.Name = "StandRxForm";
            this.Size = new System.Drawing.Size(495, 272);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        protected Label lblStandShapefile;
        protected ComboBox cboStandShapefile;
        protected Label lblStandIDAttribute;
        protected ComboBox cboStandIDAttribute;
        protected Label lblFVSInputDB;
        protected TextBox txtFVSInputDB;
        protected Button btnBrowseFVSInputDB;
        protected Label lblStandTable;
        protected ComboBox cboStandTable;
        protected Label lblStandIDField;
        protected ComboBox cboStandIDField;
        protected Label lblKCPFolder;
        protected TextBox txtKcpFolder;
        protected Button btnBrowseKcpFolder;
        protected Label lblKCPFilename;
        protected ComboBox cboRxFile;
        protected Label lblTargetField;
        protected ComboBox cboRxField;
        protected Button btnClear;
    }
}
