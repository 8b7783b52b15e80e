using System;
using System.Windows.Forms;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Geodatabase;

namespace ArcFuels
{
    /// <summary>
    /// Panel of FlameLengthsWin: writes the conditional flame length of each point of an FLP
    /// layer into CFL_m and/or CFL_ft. The CFL is the rule of TxtToFLPAgent: the sum over the
    /// flame length classes of FIL times the class midpoint, 0.5 m classes (0.25, 0.75, ...) with
    /// TopFIL20Value for class 20, or 2 ft classes (1, 3, 5, 7), 10 for class 5 and TopFIL6Value
    /// for class 6; then converted, as ImpactsForm does, when the other unit is asked for.
    /// </summary>
    internal class FlameLengthsForm : UserControl
    {
        const string CFL_M = "CFL_m";
        const string CFL_FT = "CFL_ft";

        private System.ComponentModel.IContainer components = null;
        private Label lblFLPLayer, lblFlameLength, lblUnits, lblFields;
        private ComboBox cboFLP;
        private TextBox txtFlameLength;
        private CheckBox chkMeters, chkFeet;
        private Button btnCalculate;

        private IFeatureClass mFLP = null;
        /// <summary>
        /// Zero means no FLP layer has been accepted.
        /// </summary>
        private int mFILCount = 0;

        internal FlameLengthsForm()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        internal void SetupForm()
        {
            Utils.LoadFeatureLayerNames(cboFLP);
            // Restores the FLP layer chosen earlier in the session.
            if (RiskOptions.ShapeTable != null)
            {
                cboFLP.SelectedItem = RiskOptions.FLPLayerName;
            }
        }

        private void cboFLP_SelectedIndexChanged(object sender, EventArgs e)
        {
            mFLP = null;
            mFILCount = 0;
            IFeatureLayer layer = Utils.GetLayerByName(cboFLP.Text) as IFeatureLayer;
            // A layer with no FIL fields leaves mFLP null, and bValidInputs reports it when
            // Calculate is pressed.
            if (layer != null && RiskOptions.GetFILCount(layer.FeatureClass) > 0)
            {
                mFLP = layer.FeatureClass;
                mFILCount = RiskOptions.GetFILCount(mFLP);
                // Kept for the session, so this window and NetValueChangeWin preselect the same
                // layer next time.
                RiskOptions.ShapeTable = mFLP;
                RiskOptions.FLPLayerName = cboFLP.Text;
            }
            // The layer's own unit is offered first.
            chkMeters.Checked = mFILCount == 20;
            // Any count other than 20 is handled as the 6-class layer in feet.
            chkFeet.Checked = mFILCount > 0 && mFILCount != 20;
            // The top class value is that of the layer's class count, in its units.
            if (mFILCount == 20)
            {
                lblFlameLength.Text = "Flame length to use for FIL20:";
                txtFlameLength.Text = RiskOptions.TopFIL20Value.ToString();
                lblUnits.Text = "meters";
            }
            else
            {
                lblFlameLength.Text = "Flame length to use for FIL6:";
                txtFlameLength.Text = RiskOptions.TopFIL6Value.ToString();
                lblUnits.Text = "feet";
            }
        }

        private void txtFlameLength_TextChanged(object sender, EventArgs e)
        {
            float newValue;
            // Text that does not parse leaves the stored value unchanged, and bValidInputs reports
            // it. With no FLP layer accepted, nothing is stored.
            if (float.TryParse(txtFlameLength.Text, out newValue))
            {
                if (mFILCount == 20)
                { RiskOptions.TopFIL20Value = newValue; }
                else if (mFILCount > 0)
                { RiskOptions.TopFIL6Value = newValue; }
            }
        }

        private void btnCalculate_Click(object sender, EventArgs e)
        {
            if (bValidInputs())
            {
                // A field is added only when it is missing. Existing values in CFL_m or CFL_ft are
                // overwritten.
                if (chkMeters.Checked && mFLP.FindField(CFL_M) == -1)
                {
                    Utils.AddAttribute(CFL_M, esriFieldType.esriFieldTypeDouble, (ITable)mFLP);
                }
                if (chkFeet.Checked && mFLP.FindField(CFL_FT) == -1)
                {
                    Utils.AddAttribute(CFL_FT, esriFieldType.esriFieldTypeDouble, (ITable)mFLP);
                }
                int n = CalculateCFL();
                MessageBox.Show("Completed conditional flame lengths for " + n + " records");
            }
        }

        private bool bValidInputs()
        {
            string msg = Utils.MissingDataMsg(cboFLP.Text, "FLP Layer name");
            if (cboFLP.Text != "" && mFLP == null)
            {
                msg += "FLP Layer " + cboFLP.Text + " has no flame length probability fields\n";
            }
            msg += Utils.NonNumericMsg(txtFlameLength.Text, lblFlameLength.Text.TrimEnd(':'));
            if (!chkMeters.Checked && !chkFeet.Checked)
            {
                msg += "No output units selected\n";
            }
            if (msg == "")
            {
                return true;
            }
            MessageBox.Show("Unable to calculate conditional flame lengths:\n" + msg);
            return false;
        }

        /// <summary>
        /// The midpoint of a flame length class, in meters for 20 classes and feet for 6.
        /// </summary>
        private float ClassFlameLength(int i)
        {
            if (mFILCount == 20)
            {
                // Class 1 gives 0.25 m, class 2 gives 0.75 m, and class 19 gives 9.25 m.
                return i == 20 ? RiskOptions.TopFIL20Value : i * 0.5F - 0.25F;
            }
            if (i == 6) return RiskOptions.TopFIL6Value;
            if (i == 5) return 10F;
            // Class 1 gives 1 ft, class 2 gives 3 ft, and class 4 gives 7 ft.
            return i * 2 - 1;
        }

        private int CalculateCFL()
        {
            string prefix = RiskOptions.GetFILPrefix(mFLP);
            // Slot 0 is unused, so the array is indexed by class number 1 to mFILCount.
            int[] filIdx = new int[mFILCount + 1];
            for (int i = 1; i <= mFILCount; i++)
            {
                filIdx[i] = RiskOptions.GetFILFieldIndex(prefix, i, mFLP);
            }
            // Looked up after the fields were added. A field that is absent gives -1, but it is
            // only written when its box is checked, which ensured it exists.
            int mIdx = mFLP.FindField(CFL_M);
            int ftIdx = mFLP.FindField(CFL_FT);
            ProgressMeter meter = new ProgressMeter();
            int nRecords = mFLP.FeatureCount(null);
            // One step per 10000 records, plus 2. For example, 25000 records give 4 steps, of
            // which 2 are performed.
            meter.Initialize("Conditional Flame Lengths", nRecords / 10000 + 2);
            meter.Message = "Calculating";

            int count = 0;
            IFeatureCursor cursor = mFLP.Update(null, false);
            IFeature feature = cursor.NextFeature();
            while (feature != null)
            {
                float cfl = 0;
                for (int i = 1; i <= mFILCount; i++)
                {
                    // With 6 classes, FIL1 = 0.5 and FIL2 = 0.5 give 0.5 * 1 + 0.5 * 3 = 2 ft.
                    cfl += GetFeatureValue(filIdx[i], feature) * ClassFlameLength(i);
                }
                if (chkMeters.Checked)
                {
                    // A 6-class sum is in feet: 10 ft * 0.3048 = 3.048 m.
                    feature.set_Value(mIdx, mFILCount == 20 ? cfl : cfl * 0.3048);
                }
                if (chkFeet.Checked)
                {
                    // A 20-class sum is in meters: 2 m * 3.28 = 6.56 ft.
                    feature.set_Value(ftIdx, mFILCount == 20 ? cfl * 3.28 : cfl);
                }
                // The update cursor writes each feature back before moving to the next one.
                cursor.UpdateFeature(feature);
                feature = cursor.NextFeature();
                count++;
                if (count % 10000 == 0)
                {
                    meter.PerformStep();
                }
            }
            meter.Close();
            return count;
        }

        /// <summary>
        /// A missing field or a value that is not a number counts as 0, as in TxtToFLPAgent.
        /// </summary>
        private float GetFeatureValue(int idx, IFeature feature)
        {
            float val;
            if (idx > -1 && float.TryParse(feature.get_Value(idx).ToString(), out val))
            {
                return val;
            }
            return 0F;
        }

        private void InitializeComponent()
        {
            lblFLPLayer = new Label { Text = "FLP Layer", Location = new System.Drawing.Point(14, 19), AutoSize = true };
            cboFLP = new ComboBox { Name = "cboFLP", DropDownStyle = ComboBoxStyle.DropDownList, Location = new System.Drawing.Point(78, 16), Size = new System.Drawing.Size(200, 21) };
            lblFlameLength = new Label { Text = "Flame length to use for FIL6:", Location = new System.Drawing.Point(14, 55), AutoSize = true };
            txtFlameLength = new TextBox { Name = "txtFlameLength", Location = new System.Drawing.Point(180, 52), Size = new System.Drawing.Size(50, 20), TextAlign = HorizontalAlignment.Center };
            lblUnits = new Label { Text = "feet", Location = new System.Drawing.Point(236, 55), AutoSize = true };
            lblFields = new Label { Text = "Fields written into the FLP layer:", Location = new System.Drawing.Point(14, 95), AutoSize = true };
            chkMeters = new CheckBox { Name = "chkMeters", Text = "Conditional flame length, meters (CFL_m)", Location = new System.Drawing.Point(17, 118), AutoSize = true };
            chkFeet = new CheckBox { Name = "chkFeet", Text = "Conditional flame length, feet (CFL_ft)", Location = new System.Drawing.Point(17, 141), AutoSize = true };
            btnCalculate = new Button { Name = "btnCalculate", Text = "Calculate CFL", Location = new System.Drawing.Point(17, 185), Size = new System.Drawing.Size(110, 23) };
            cboFLP.SelectedIndexChanged += new EventHandler(cboFLP_SelectedIndexChanged);
            txtFlameLength.TextChanged += new EventHandler(txtFlameLength_TextChanged);
            btnCalculate.Click += new EventHandler(btnCalculate_Click);
            SuspendLayout();
            Controls.AddRange(new Control[] { lblFLPLayer, cboFLP, lblFlameLength, txtFlameLength, lblUnits, lblFields, chkMeters, chkFeet, btnCalculate });
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Name = "FlameLengthsForm";
            Size = new System.Drawing.Size(340, 339);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
