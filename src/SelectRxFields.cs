/*
 * Lets the user move stand table fields between two lists to choose which fields hold each stand's
 * prescription, and in what order. SetupForm must run before the dialog is shown: it fills the
 * left list from the FVS input database, fills the right list from FVSOptions.RxFieldList, and
 * then passes both lists to Utils.RemoveDuplicates. The arrow buttons move one selected field at a
 * time. OK copies the right list back to FVSOptions.RxFieldList in its displayed order, while
 * Cancel leaves the setting untouched.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ArcFuels
{
    /// <summary>
    /// Dialog for choosing the stand table fields that hold each stand's prescription (KCP file
    /// name), and their order.
    /// </summary>
    class SelectRxFields : Form
    {
        private Label label1;
        private Label label2;
        private ListBox lstFields;
        private ListBox lstRxFields;
        private Button btnSelect;
        private Button btnRemove;
        private Button btnOK;
        private Button btnCancel;

        internal SelectRxFields()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The left list holds the stand table's fields not yet chosen, the right list the chosen ones.
        /// </summary>
        internal void SetupForm()
        {
            DataServer ds = new DataServer();
            ds.LoadFields(AFProject.StandTable, AFProject.FVSInputDB, lstFields);

            lstRxFields.Items.Clear();
            foreach (string field in FVSOptions.RxFieldList)
                lstRxFields.Items.Add(field);

            Utils.RemoveDuplicates(lstRxFields, lstFields);
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            if (lstFields.SelectedIndex > -1)
            {
                // The guard above ensures lstFields.Text is the selected field's text; it is
                // appended, so a newly chosen field goes last in the order.
                lstRxFields.Items.Add(lstFields.Text);
                lstFields.Items.Remove(lstFields.SelectedItem);
                lstFields.SelectedIndex = -1;
            }
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (lstRxFields.SelectedIndex > -1)
            {
                // The text is read before the item is removed below, because removing the selected
                // item clears the selection and its Text.
                Utils.InsertInList(lstRxFields.Text, lstFields);
                lstFields.SelectedIndex = -1;
                lstRxFields.Items.Remove(lstRxFields.SelectedItem);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The fields are kept in their displayed order, the order the prescriptions are applied.
            List<string> rxFields = new List<string>();
            for (int i = 0; i < lstRxFields.Items.Count; i++)
                rxFields.Add(lstRxFields.Items[i].ToString());
            // A new list replaces the setting, so an emptied right list stores an empty list
            // rather than keeping the old fields.
            FVSOptions.RxFieldList = rxFields;
        }

        private void InitializeComponent()
        {
            this.label1 = new Label { Text = "Stand Table Fields", Location = new Point(12, 9), AutoSize = true };
            this.label2 = new Label { Text = "Prescription Fields", Location = new Point(232, 9), AutoSize = true };
            this.lstFields = new ListBox { Name = "lstFields", Location = new Point(12, 28), Size = new Size(160, 186) };
            this.lstRxFields = new ListBox { Name = "lstRxFields", Location = new Point(232, 28), Size = new Size(160, 186) };
            this.btnSelect = new Button { Name = "btnSelect", Text = ">", Location = new Point(184, 80), Size = new Size(36, 23) };
            this.btnRemove = new Button { Name = "btnRemove", Text = "<", Location = new Point(184, 115), Size = new Size(36, 23) };
            this.btnOK = new Button { Name = "btnOK", Text = "OK", DialogResult = DialogResult.OK, Location = new Point(236, 226), Size = new Size(75, 23) };
            this.btnCancel = new Button { Name = "btnCancel", Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(317, 226), Size = new Size(75, 23) };
            this.btnSelect.Click += new EventHandler(this.btnSelect_Click);
            this.btnRemove.Click += new EventHandler(this.btnRemove_Click);
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.Controls.AddRange(new Control[] { label1, label2, lstFields, lstRxFields, btnSelect, btnRemove, btnOK, btnCancel });
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
            this.ClientSize = new Size(404, 261);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Select Prescription Fields";
        }
    }
}
