/*
 * Dialog that proposes two output attribute names from a copied field name, lets the user edit
 * them, and checks them on OK. SetupForm fills both text boxes, each TextChanged handler copies
 * its box into a field, and callers read those fields through ExpectedName and ConditionalName
 * after ShowDialog returns.
 */
using System;
using System.Windows.Forms;

namespace ArcFuels
{
    /// <summary>
    /// Windows form to enter data attribute names
    /// </summary>
    internal class AttributeNamesWin : System.Windows.Forms.Form
    {
        private Label label1;
        private TextBox txtExpected;
        private Label label8;
        private TextBox txtConditional;
        private Label label2;
        private Button btnOK;
        private Button btnCancel;
        /// <summary>
        /// Both names stay null until the matching text box first changes; SetupForm always causes
        /// that because it sets non-empty text.
        /// </summary>
        private string mExpectedName;
        private string mConditionalName;

        #region Windows Form Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txtExpected = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtConditional = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(227, 47);
            this.label1.TabIndex = 0;
            this.label1.Text = "Attribute names must be 10 characters or less with no spaces. Two output attribute" +
    "s are produced for each input field.";
            // 
            // txtExpected
            // 
            this.txtExpected.Location = new System.Drawing.Point(94, 82);
            this.txtExpected.Name = "txtExpected";
            this.txtExpected.Size = new System.Drawing.Size(95, 20);
            this.txtExpected.TabIndex = 88;
            this.txtExpected.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtExpected.TextChanged += new System.EventHandler(this.txtExpected_TextChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(29, 85);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(52, 13);
            this.label8.TabIndex = 87;
            this.label8.Text = "Expected";
            // 
            // txtConditional
            // 
            this.txtConditional.Location = new System.Drawing.Point(94, 108);
            this.txtConditional.Name = "txtConditional";
            this.txtConditional.Size = new System.Drawing.Size(95, 20);
            this.txtConditional.TabIndex = 90;
            this.txtConditional.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtConditional.TextChanged += new System.EventHandler(this.txtConditional_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(29, 111);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 13);
            this.label2.TabIndex = 89;
            this.label2.Text = "Conditional";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(44, 142);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(76, 23);
            this.btnOK.TabIndex = 91;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(126, 142);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(76, 23);
            this.btnCancel.TabIndex = 92;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // AttributeNamesWin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(242, 177);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtConditional);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtExpected);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label1);
            this.Name = "AttributeNamesWin";
            this.Text = "Attribute Names";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Windows form to enter data attribute names
        /// </summary>
        internal AttributeNamesWin()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Setup the form
        /// </summary>
        internal void SetupForm(string txt)
        {
            // txt is the copied field name
            txtExpected.Text = txt.Substring(0, Math.Min(8, txt.Length)) + "_e";
            // Keeping at most 8 characters leaves room for the 2-character suffix, so each
            // proposal has at most 10 characters; for example "CanopyCover" becomes "CanopyCo_c"
            // and "CBD" becomes "CBD_c".
            txtConditional.Text = txt.Substring(0, Math.Min(8, txt.Length)) + "_c";
        }

        private void txtExpected_TextChanged(object sender, EventArgs e)
        {
            mExpectedName = txtExpected.Text;
        }

        private void txtConditional_TextChanged(object sender, EventArgs e)
        {
            mConditionalName = txtConditional.Text;
        }

        /// <summary>
        /// Returns the last text in the box even when the dialog was cancelled, because Cancel
        /// closes without validation.
        /// </summary>
        internal string ExpectedName
        {
            get
            {
                return mExpectedName;
            }
        }

        internal string ConditionalName
        {
            get
            {
                return mConditionalName;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Length must be <= 10 to work with dbase
            if (txtExpected.Text.Length > 10 || txtConditional.Text.Length > 10 ||
                txtExpected.Text.Contains(" ") || txtConditional.Text.Contains(" "))
            {
                MessageBox.Show("Attribute names must be 10 characters or less with no spaces.");
                // btnOK's DialogResult is OK, which would close the modal dialog; resetting it to
                // None keeps the dialog open so the names can be corrected.
                this.DialogResult = DialogResult.None;
            }
            else
            {
                Close();
            }
        }
    }
}
