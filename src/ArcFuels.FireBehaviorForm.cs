/*
 * Shows a panel for choosing a fire behavior program file and, for elevation, slope, aspect, fuel
 * model and canopy values, a raster layer drop-down beside a units drop-down. The constructor
 * builds every control through InitializeComponent, which also wires up the path box and the
 * browse button. Edits to the path text reach AFProject.FireBehaviorPath only while
 * UIMode.bUserMode is set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ESRI.ArcGIS.Framework;

namespace ArcFuels
{
    internal class FireBehaviorForm : UserControl
    {
        private IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on a managed dispose, while the base call runs
            // in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label15 = new System.Windows.Forms.Label();
            this.txtFireBehaviorPath = new System.Windows.Forms.TextBox();
            this.btnBrowseFireBehaviorPath = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cboAspectUnits = new System.Windows.Forms.ComboBox();
            this.cboElevationUnits = new System.Windows.Forms.ComboBox();
            this.cboSlopeUnits = new System.Windows.Forms.ComboBox();
            this.cboAspect = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cboElevation = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cboSlope = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cboCBDUnits = new System.Windows.Forms.ComboBox();
            this.cboCBHUnits = new System.Windows.Forms.ComboBox();
            this.cboCHUnits = new System.Windows.Forms.ComboBox();
            this.cboCCUnits = new System.Windows.Forms.ComboBox();
            this.cboCBD = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.cboCBH = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cboCH = new System.Windows.Forms.ComboBox();
            this.cboFM = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cboCC = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(3, 13);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(111, 13);
            this.label15.TabIndex = 151;
            this.label15.Text = "Fire Behavior Program";
            // 
            // txtFireBehaviorPath
            // 
            this.txtFireBehaviorPath.Location = new System.Drawing.Point(120, 10);
            this.txtFireBehaviorPath.Name = "txtFireBehaviorPath";
            this.txtFireBehaviorPath.Size = new System.Drawing.Size(363, 20);
            this.txtFireBehaviorPath.TabIndex = 152;
            this.txtFireBehaviorPath.TextChanged += new System.EventHandler(this.txtFireBehaviorPath_TextChanged);
            // 
            // btnBrowseFireBehaviorPath
            // 
            this.btnBrowseFireBehaviorPath.Location = new System.Drawing.Point(489, 8);
            this.btnBrowseFireBehaviorPath.Name = "btnBrowseFireBehaviorPath";
            this.btnBrowseFireBehaviorPath.Size = new System.Drawing.Size(24, 23);
            this.btnBrowseFireBehaviorPath.TabIndex = 153;
            this.btnBrowseFireBehaviorPath.Text = "...";
            this.btnBrowseFireBehaviorPath.UseVisualStyleBackColor = true;
            this.btnBrowseFireBehaviorPath.Click += new System.EventHandler(this.btnBrowseFireBehaviorPath_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(79, 62);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(97, 13);
            this.label4.TabIndex = 164;
            this.label4.Text = "Raster Layers";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(232, 62);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(31, 13);
            this.label1.TabIndex = 163;
            this.label1.Text = "Units";
            // 
            // cboAspectUnits
            // 
            this.cboAspectUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAspectUnits.FormattingEnabled = true;
            this.cboAspectUnits.Location = new System.Drawing.Point(235, 132);
            this.cboAspectUnits.Name = "cboAspectUnits";
            this.cboAspectUnits.Size = new System.Drawing.Size(97, 21);
            this.cboAspectUnits.TabIndex = 162;
            // 
            // cboElevationUnits
            // 
            this.cboElevationUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboElevationUnits.FormattingEnabled = true;
            this.cboElevationUnits.Location = new System.Drawing.Point(235, 78);
            this.cboElevationUnits.Name = "cboElevationUnits";
            this.cboElevationUnits.Size = new System.Drawing.Size(97, 21);
            this.cboElevationUnits.TabIndex = 160;
            // 
            // cboSlopeUnits
            // 
            this.cboSlopeUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSlopeUnits.FormattingEnabled = true;
            this.cboSlopeUnits.Location = new System.Drawing.Point(235, 105);
            this.cboSlopeUnits.Name = "cboSlopeUnits";
            this.cboSlopeUnits.Size = new System.Drawing.Size(97, 21);
            this.cboSlopeUnits.TabIndex = 161;
            // 
            // cboAspect
            // 
            this.cboAspect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAspect.FormattingEnabled = true;
            this.cboAspect.Location = new System.Drawing.Point(82, 132);
            this.cboAspect.Name = "cboAspect";
            this.cboAspect.Size = new System.Drawing.Size(147, 21);
            this.cboAspect.TabIndex = 158;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 137);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 13);
            this.label3.TabIndex = 159;
            this.label3.Text = "Aspect";
            // 
            // cboElevation
            // 
            this.cboElevation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboElevation.FormattingEnabled = true;
            this.cboElevation.Location = new System.Drawing.Point(82, 78);
            this.cboElevation.Name = "cboElevation";
            this.cboElevation.Size = new System.Drawing.Size(147, 21);
            this.cboElevation.TabIndex = 154;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(3, 81);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(51, 13);
            this.label11.TabIndex = 155;
            this.label11.Text = "Elevation";
            // 
            // cboSlope
            // 
            this.cboSlope.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSlope.FormattingEnabled = true;
            this.cboSlope.Location = new System.Drawing.Point(82, 105);
            this.cboSlope.Name = "cboSlope";
            this.cboSlope.Size = new System.Drawing.Size(147, 21);
            this.cboSlope.TabIndex = 156;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 108);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(34, 13);
            this.label2.TabIndex = 157;
            this.label2.Text = "Slope";
            // 
            // cboCBDUnits
            // 
            this.cboCBDUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCBDUnits.FormattingEnabled = true;
            this.cboCBDUnits.Location = new System.Drawing.Point(235, 267);
            this.cboCBDUnits.Name = "cboCBDUnits";
            this.cboCBDUnits.Size = new System.Drawing.Size(97, 21);
            this.cboCBDUnits.TabIndex = 178;
            // 
            // cboCBHUnits
            // 
            this.cboCBHUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCBHUnits.FormattingEnabled = true;
            this.cboCBHUnits.Location = new System.Drawing.Point(235, 240);
            this.cboCBHUnits.Name = "cboCBHUnits";
            this.cboCBHUnits.Size = new System.Drawing.Size(97, 21);
            this.cboCBHUnits.TabIndex = 177;
            // 
            // cboCHUnits
            // 
            this.cboCHUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCHUnits.FormattingEnabled = true;
            this.cboCHUnits.Location = new System.Drawing.Point(235, 213);
            this.cboCHUnits.Name = "cboCHUnits";
            this.cboCHUnits.Size = new System.Drawing.Size(97, 21);
            this.cboCHUnits.TabIndex = 176;
            // 
            // cboCCUnits
            // 
            this.cboCCUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCCUnits.FormattingEnabled = true;
            this.cboCCUnits.Location = new System.Drawing.Point(235, 186);
            this.cboCCUnits.Name = "cboCCUnits";
            this.cboCCUnits.Size = new System.Drawing.Size(97, 21);
            this.cboCCUnits.TabIndex = 175;
            // 
            // cboCBD
            // 
            this.cboCBD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCBD.FormattingEnabled = true;
            this.cboCBD.Location = new System.Drawing.Point(82, 267);
            this.cboCBD.Name = "cboCBD";
            this.cboCBD.Size = new System.Drawing.Size(147, 21);
            this.cboCBD.TabIndex = 173;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(3, 270);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(29, 13);
            this.label14.TabIndex = 174;
            this.label14.Text = "CBD";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(0, 216);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(77, 13);
            this.label13.TabIndex = 172;
            this.label13.Text = "Canopy Height";
            // 
            // cboCBH
            // 
            this.cboCBH.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCBH.FormattingEnabled = true;
            this.cboCBH.Location = new System.Drawing.Point(82, 240);
            this.cboCBH.Name = "cboCBH";
            this.cboCBH.Size = new System.Drawing.Size(147, 21);
            this.cboCBH.TabIndex = 170;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(3, 243);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(29, 13);
            this.label9.TabIndex = 171;
            this.label9.Text = "CBH";
            // 
            // cboCH
            // 
            this.cboCH.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCH.FormattingEnabled = true;
            this.cboCH.Location = new System.Drawing.Point(82, 213);
            this.cboCH.Name = "cboCH";
            this.cboCH.Size = new System.Drawing.Size(147, 21);
            this.cboCH.TabIndex = 169;
            // 
            // cboFM
            // 
            this.cboFM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFM.FormattingEnabled = true;
            this.cboFM.Location = new System.Drawing.Point(82, 159);
            this.cboFM.Name = "cboFM";
            this.cboFM.Size = new System.Drawing.Size(147, 21);
            this.cboFM.TabIndex = 165;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(3, 162);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(59, 13);
            this.label10.TabIndex = 166;
            this.label10.Text = "Fuel Model";
            // 
            // cboCC
            // 
            this.cboCC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCC.FormattingEnabled = true;
            this.cboCC.Location = new System.Drawing.Point(82, 186);
            this.cboCC.Name = "cboCC";
            this.cboCC.Size = new System.Drawing.Size(147, 21);
            this.cboCC.TabIndex = 167;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(3, 189);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(74, 13);
            this.label12.TabIndex = 168;
            this.label12.Text = "Canopy Cover";
            // 
            // FireBehaviorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cboCBDUnits);
            this.Controls.Add(this.cboCBHUnits);
            this.Controls.Add(this.cboCHUnits);
            this.Controls.Add(this.cboCCUnits);
            this.Controls.Add(this.cboCBD);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.cboCBH);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.cboCH);
            this.Controls.Add(this.cboFM);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.cboCC);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cboAspectUnits);
            this.Controls.Add(this.cboElevationUnits);
            this.Controls.Add(this.cboSlopeUnits);
            this.Controls.Add(this.cboAspect);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cboElevation);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.cboSlope);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.txtFireBehaviorPath);
            this.Controls.Add(this.btnBrowseFireBehaviorPath);
            this.Name = "FireBehaviorForm";
            this.Size = new System.Drawing.Size(514, 312);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private Label label15;
        private TextBox txtFireBehaviorPath;
        private Button btnBrowseFireBehaviorPath;
        private Label label4;
        private Label label1;
        private ComboBox cboAspectUnits;
        private ComboBox cboElevationUnits;
        private ComboBox cboSlopeUnits;
        private ComboBox cboAspect;
        private Label label3;
        private ComboBox cboElevation;
        private Label label11;
        private ComboBox cboSlope;
        private Label label2;
        private ComboBox cboCBDUnits;
        private ComboBox cboCBHUnits;
        private ComboBox cboCHUnits;
        private ComboBox cboCCUnits;
        private ComboBox cboCBD;
        private Label label14;
        private Label label13;
        private ComboBox cboCBH;
        private Label label9;
        private ComboBox cboCH;
        private ComboBox cboFM;
        private Label label10;
        private ComboBox cboCC;
        private Label label12;


        internal FireBehaviorForm()
        {
            InitializeComponent();
        }

        private void txtFireBehaviorPath_TextChanged(object sender, EventArgs e)
        {
            // When UIMode.bUserMode is false, the text still changes but AFProject keeps its
            // previous path.
            if (UIMode.bUserMode)
            {
                AFProject.FireBehaviorPath = txtFireBehaviorPath.Text;
            }
        }

        private void btnBrowseFireBehaviorPath_Click(object sender, EventArgs e)
        {
            // Passes the text box itself, with an .xls-only filter and AFProject.ArcFuelsFolder as
            // the starting folder.
            Utils.BrowseForFile("Fire Behavior", "Fire Behavior (*.xls)|*.xls", AFProject.ArcFuelsFolder, txtFireBehaviorPath);
        }



    }
}
