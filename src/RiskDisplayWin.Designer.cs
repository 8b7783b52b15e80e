namespace ArcFuels
{
    partial class RiskDisplayWin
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
            this.label3 = new System.Windows.Forms.Label();
            this.cboConvert = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cboSpatialRef = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnCreateRaster = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.cboDisplayLayer = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.optRamp = new System.Windows.Forms.RadioButton();
            this.optThreshold = new System.Windows.Forms.RadioButton();
            this.txtBreak = new System.Windows.Forms.TextBox();
            this.cboFLP = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblCellSize = new System.Windows.Forms.Label();
            this.txtCellSize = new System.Windows.Forms.TextBox();
            this.btnBrowseFolder = new System.Windows.Forms.Button();
            this.txtFolder = new System.Windows.Forms.TextBox();
            this.lblFolder = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(24, 21);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(247, 13);
            this.label3.TabIndex = 98;
            this.label3.Text = "1. Select an output field to be converted to a raster";
            // 
            // cboConvert
            // 
            this.cboConvert.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboConvert.FormattingEnabled = true;
            this.cboConvert.Location = new System.Drawing.Point(121, 81);
            this.cboConvert.Name = "cboConvert";
            this.cboConvert.Size = new System.Drawing.Size(147, 21);
            this.cboConvert.TabIndex = 94;
            this.cboConvert.SelectedIndexChanged += new System.EventHandler(this.cboConvert_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(48, 84);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 13);
            this.label1.TabIndex = 95;
            this.label1.Text = "Output Field";
            // 
            // cboSpatialRef
            // 
            this.cboSpatialRef.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSpatialRef.FormattingEnabled = true;
            this.cboSpatialRef.Location = new System.Drawing.Point(146, 119);
            this.cboSpatialRef.Name = "cboSpatialRef";
            this.cboSpatialRef.Size = new System.Drawing.Size(211, 21);
            this.cboSpatialRef.TabIndex = 96;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(48, 122);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(92, 13);
            this.label2.TabIndex = 97;
            this.label2.Text = "Spatial Reference";
            // 
            // btnCreateRaster
            // 
            this.btnCreateRaster.AutoSize = true;
            this.btnCreateRaster.Location = new System.Drawing.Point(51, 210);
            this.btnCreateRaster.Name = "btnCreateRaster";
            this.btnCreateRaster.Size = new System.Drawing.Size(111, 23);
            this.btnCreateRaster.TabIndex = 141;
            this.btnCreateRaster.Text = "Create Raster Layer";
            this.btnCreateRaster.UseVisualStyleBackColor = true;
            this.btnCreateRaster.Click += new System.EventHandler(this.btnCreateRaster_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(24, 250);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(243, 13);
            this.label4.TabIndex = 144;
            this.label4.Text = "2. Specify the display properties for the raster layer";
            // 
            // cboDisplayLayer
            // 
            this.cboDisplayLayer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDisplayLayer.FormattingEnabled = true;
            this.cboDisplayLayer.Location = new System.Drawing.Point(121, 276);
            this.cboDisplayLayer.Name = "cboDisplayLayer";
            this.cboDisplayLayer.Size = new System.Drawing.Size(147, 21);
            this.cboDisplayLayer.TabIndex = 142;
            this.cboDisplayLayer.SelectedIndexChanged += new System.EventHandler(this.cboDisplayLayer_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(48, 279);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(67, 13);
            this.label5.TabIndex = 143;
            this.label5.Text = "Raster Layer";
            // 
            // optRamp
            // 
            this.optRamp.AutoSize = true;
            this.optRamp.Location = new System.Drawing.Point(51, 320);
            this.optRamp.Name = "optRamp";
            this.optRamp.Size = new System.Drawing.Size(163, 17);
            this.optRamp.TabIndex = 145;
            this.optRamp.TabStop = true;
            this.optRamp.Text = "Show values from low to high";
            this.optRamp.UseVisualStyleBackColor = true;
            this.optRamp.CheckedChanged += new System.EventHandler(this.optRamp_CheckedChanged);
            // 
            // optThreshold
            // 
            this.optThreshold.AutoSize = true;
            this.optThreshold.Location = new System.Drawing.Point(51, 343);
            this.optThreshold.Name = "optThreshold";
            this.optThreshold.Size = new System.Drawing.Size(159, 17);
            this.optThreshold.TabIndex = 146;
            this.optThreshold.TabStop = true;
            this.optThreshold.Text = "Show where value exceeds:";
            this.optThreshold.UseVisualStyleBackColor = true;
            this.optThreshold.CheckedChanged += new System.EventHandler(this.optThreshold_CheckedChanged);
            // 
            // txtBreak
            // 
            this.txtBreak.Location = new System.Drawing.Point(216, 342);
            this.txtBreak.Name = "txtBreak";
            this.txtBreak.Size = new System.Drawing.Size(46, 20);
            this.txtBreak.TabIndex = 147;
            this.txtBreak.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtBreak.TextChanged += new System.EventHandler(this.txtBreak_TextChanged);
            // 
            // cboFLP
            // 
            this.cboFLP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFLP.FormattingEnabled = true;
            this.cboFLP.Location = new System.Drawing.Point(121, 54);
            this.cboFLP.Name = "cboFLP";
            this.cboFLP.Size = new System.Drawing.Size(147, 21);
            this.cboFLP.TabIndex = 148;
            this.cboFLP.SelectedIndexChanged += new System.EventHandler(this.cboFLP_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(48, 57);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(55, 13);
            this.label6.TabIndex = 149;
            this.label6.Text = "FLP Layer";
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom));
            this.btnClose.Location = new System.Drawing.Point(189, 377);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(65, 23);
            this.btnClose.TabIndex = 150;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblCellSize
            // 
            this.lblCellSize.AutoSize = true;
            this.lblCellSize.Location = new System.Drawing.Point(48, 149);
            this.lblCellSize.Name = "lblCellSize";
            this.lblCellSize.Size = new System.Drawing.Size(47, 13);
            this.lblCellSize.TabIndex = 151;
            this.lblCellSize.Text = "Cell Size";
            // 
            // txtCellSize
            // 
            this.txtCellSize.Location = new System.Drawing.Point(115, 146);
            this.txtCellSize.Name = "txtCellSize";
            this.txtCellSize.Size = new System.Drawing.Size(46, 20);
            this.txtCellSize.TabIndex = 152;
            this.txtCellSize.Text = "30";
            this.txtCellSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnBrowseFolder
            // 
            this.btnBrowseFolder.Location = new System.Drawing.Point(408, 178);
            this.btnBrowseFolder.Name = "btnBrowseFolder";
            this.btnBrowseFolder.Size = new System.Drawing.Size(24, 23);
            this.btnBrowseFolder.TabIndex = 155;
            this.btnBrowseFolder.Text = "...";
            this.btnBrowseFolder.UseVisualStyleBackColor = true;
            this.btnBrowseFolder.Click += new System.EventHandler(this.btnBrowseFolder_Click);
            // 
            // txtFolder
            // 
            this.txtFolder.Location = new System.Drawing.Point(100, 180);
            this.txtFolder.Name = "txtFolder";
            this.txtFolder.Size = new System.Drawing.Size(302, 20);
            this.txtFolder.TabIndex = 154;
            // 
            // lblFolder
            // 
            this.lblFolder.AutoSize = true;
            this.lblFolder.Location = new System.Drawing.Point(24, 183);
            this.lblFolder.Name = "lblFolder";
            this.lblFolder.Size = new System.Drawing.Size(70, 13);
            this.lblFolder.TabIndex = 153;
            this.lblFolder.Text = "Target Folder";
            // 
            // RiskDisplayWin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(443, 412);
            this.Controls.Add(this.btnBrowseFolder);
            this.Controls.Add(this.txtFolder);
            this.Controls.Add(this.lblFolder);
            this.Controls.Add(this.txtCellSize);
            this.Controls.Add(this.lblCellSize);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.cboFLP);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtBreak);
            this.Controls.Add(this.optThreshold);
            this.Controls.Add(this.optRamp);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cboDisplayLayer);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.btnCreateRaster);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cboConvert);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cboSpatialRef);
            this.Controls.Add(this.label2);
            this.Name = "RiskDisplayWin";
            this.Text = "Display Results";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cboConvert;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cboSpatialRef;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnCreateRaster;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cboDisplayLayer;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.RadioButton optRamp;
        private System.Windows.Forms.RadioButton optThreshold;
        private System.Windows.Forms.TextBox txtBreak;
        private System.Windows.Forms.ComboBox cboFLP;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblCellSize;
        private System.Windows.Forms.TextBox txtCellSize;
        private System.Windows.Forms.Button btnBrowseFolder;
        private System.Windows.Forms.TextBox txtFolder;
        private System.Windows.Forms.Label lblFolder;
    }
}
