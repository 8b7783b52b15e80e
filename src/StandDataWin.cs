/*
 * Shows details for the stand under CurrentCell: its tree records and fuel loads read from the FVS
 * input database, plus the landscape values of the cell. SetupForm is the entry point. With no
 * stand ID it clears the stand fields; otherwise it queries both tables. The landscape list is
 * always rebuilt. Each query opens its own DataServer connection, selects rows whose ID field
 * equals the quoted stand ID, and fills one list. Closing the window sets
 * FVSOptions.StandDataWindow back to null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;

namespace ArcFuels
{
    class StandDataWin : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblStandID;
        private System.Windows.Forms.Label lblStand;
        private System.Windows.Forms.Label lblTreeList;
        private System.Windows.Forms.Label lblFuelsData;
        private System.Windows.Forms.Label lblLandscapeData;
        private System.Windows.Forms.Label lblUTM;
        private System.Windows.Forms.Label lblUTM1;
        private System.Windows.Forms.ListView lstTreeList;
        private System.Windows.Forms.ListView lstLCP;
        private System.Windows.Forms.ListView lstFuelsData;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader Category;
        private System.Windows.Forms.ColumnHeader Value;
        private System.Windows.Forms.ColumnHeader columnHeader13;
        private System.Windows.Forms.ColumnHeader columnHeader14;
        internal System.Windows.Forms.Button btnClose;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the controls. The tree and landscape lists select whole rows, and the 31-pixel
        /// bottom padding leaves room for the bottom-anchored Close button.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblUTM = new System.Windows.Forms.Label();
            this.lblUTM1 = new System.Windows.Forms.Label();
            this.lblLandscapeData = new System.Windows.Forms.Label();
            this.lstLCP = new System.Windows.Forms.ListView();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
            this.lstFuelsData = new System.Windows.Forms.ListView();
            this.Category = new System.Windows.Forms.ColumnHeader();
            this.Value = new System.Windows.Forms.ColumnHeader();
            this.lstTreeList = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.lblStand = new System.Windows.Forms.Label();
            this.lblFuelsData = new System.Windows.Forms.Label();
            this.lblTreeList = new System.Windows.Forms.Label();
            this.lblStandID = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblUTM
            // 
            this.lblUTM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUTM.Location = new System.Drawing.Point(214, 18);
            this.lblUTM.Name = "lblUTM";
            this.lblUTM.Size = new System.Drawing.Size(219, 13);
            this.lblUTM.TabIndex = 9;
            // 
            // lblUTM1
            // 
            this.lblUTM1.AutoSize = true;
            this.lblUTM1.Location = new System.Drawing.Point(174, 18);
            this.lblUTM1.Name = "lblUTM1";
            this.lblUTM1.Size = new System.Drawing.Size(34, 13);
            this.lblUTM1.TabIndex = 8;
            this.lblUTM1.Text = "UTM:";
            this.lblUTM1.Visible = false;
            // 
            // lblLandscapeData
            // 
            this.lblLandscapeData.AutoSize = true;
            this.lblLandscapeData.Location = new System.Drawing.Point(9, 272);
            this.lblLandscapeData.Name = "lblLandscapeData";
            this.lblLandscapeData.Size = new System.Drawing.Size(86, 13);
            this.lblLandscapeData.TabIndex = 7;
            this.lblLandscapeData.Text = "Landscape Data";
            // 
            // lstLCP
            // 
            this.lstLCP.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader13,
            this.columnHeader14});
            this.lstLCP.FullRowSelect = true;
            this.lstLCP.Location = new System.Drawing.Point(12, 288);
            this.lstLCP.Name = "lstLCP";
            this.lstLCP.Size = new System.Drawing.Size(258, 141);
            this.lstLCP.TabIndex = 6;
            this.lstLCP.UseCompatibleStateImageBehavior = false;
            this.lstLCP.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "Layer";
            this.columnHeader13.Width = 150;
            // 
            // columnHeader14
            // 
            this.columnHeader14.Text = "Value";
            this.columnHeader14.Width = 90;
            // 
            // lstFuelsData
            // 
            this.lstFuelsData.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Category,
            this.Value});
            this.lstFuelsData.Location = new System.Drawing.Point(288, 55);
            this.lstFuelsData.Name = "lstFuelsData";
            this.lstFuelsData.Size = new System.Drawing.Size(161, 374);
            this.lstFuelsData.TabIndex = 5;
            this.lstFuelsData.UseCompatibleStateImageBehavior = false;
            this.lstFuelsData.View = System.Windows.Forms.View.Details;
            // 
            // Category
            // 
            this.Category.Text = "Category";
            this.Category.Width = 78;
            // 
            // Value
            // 
            this.Value.Text = "tons/acre";
            this.Value.Width = 78;
            // 
            // lstTreeList
            // 
            this.lstTreeList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.lstTreeList.FullRowSelect = true;
            this.lstTreeList.Location = new System.Drawing.Point(12, 55);
            this.lstTreeList.Name = "lstTreeList";
            this.lstTreeList.Size = new System.Drawing.Size(258, 206);
            this.lstTreeList.TabIndex = 4;
            this.lstTreeList.UseCompatibleStateImageBehavior = false;
            this.lstTreeList.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "stand";
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "#trees";
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "species";
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "dbh";
            // 
            // lblStand
            // 
            this.lblStand.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStand.Location = new System.Drawing.Point(67, 18);
            this.lblStand.Name = "lblStand";
            this.lblStand.Size = new System.Drawing.Size(101, 13);
            this.lblStand.TabIndex = 3;
            // 
            // lblFuelsData
            // 
            this.lblFuelsData.AutoSize = true;
            this.lblFuelsData.Location = new System.Drawing.Point(285, 39);
            this.lblFuelsData.Name = "lblFuelsData";
            this.lblFuelsData.Size = new System.Drawing.Size(58, 13);
            this.lblFuelsData.TabIndex = 2;
            this.lblFuelsData.Text = "Fuels Data";
            // 
            // lblTreeList
            // 
            this.lblTreeList.AutoSize = true;
            this.lblTreeList.Location = new System.Drawing.Point(9, 39);
            this.lblTreeList.Name = "lblTreeList";
            this.lblTreeList.Size = new System.Drawing.Size(48, 13);
            this.lblTreeList.TabIndex = 1;
            this.lblTreeList.Text = "Tree List";
            // 
            // lblStandID
            // 
            this.lblStandID.AutoSize = true;
            this.lblStandID.Location = new System.Drawing.Point(9, 18);
            this.lblStandID.Name = "lblStandID";
            this.lblStandID.Size = new System.Drawing.Size(52, 13);
            this.lblStandID.TabIndex = 0;
            this.lblStandID.Text = "Stand ID:";
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnClose.Location = new System.Drawing.Point(199, 447);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(65, 23);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // StandDataWin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(462, 476);
            this.Controls.Add(this.lblStand);
            this.Controls.Add(this.lblStandID);
            this.Controls.Add(this.lblUTM);
            this.Controls.Add(this.lblUTM1);
            this.Controls.Add(this.lstTreeList);
            this.Controls.Add(this.lblTreeList);
            this.Controls.Add(this.lstLCP);
            this.Controls.Add(this.lblLandscapeData);
            this.Controls.Add(this.lstFuelsData);
            this.Controls.Add(this.lblFuelsData);
            this.Controls.Add(this.btnClose);
            this.Name = "StandDataWin";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 0, 31);
            this.Text = "Select Stand: Display Details";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.StandDataWin_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Only builds the controls; nothing is filled until SetupForm is called.
        /// </summary>
        internal StandDataWin()
        {
            InitializeComponent();
        }

        internal void SetupForm()
        {
            // Without a stand, the label and both stand lists are emptied, but the landscape list
            // is still filled because it comes from CurrentCell alone.
            if (string.IsNullOrEmpty(CurrentCell.StandID))
            {
                lblStand.Text = "";
                lstTreeList.Items.Clear();
                lstFuelsData.Items.Clear();
            }
            else
            {
                lblStand.Text = CurrentCell.StandID;
                ShowTreeList(CurrentCell.StandID);
                ShowFuelsData(CurrentCell.StandID);
            }
            ShowLandscapeData();
        }

        void ShowTreeList(string stnd)
        {
            try
            {
                DataServer server = new DataServer();
                // If the connection fails, nothing changes and the list keeps its previous rows.
                // The list is only cleared once a query has returned.
                if (server.MakeConnection(AFProject.FVSInputDB))
                {
                    // Single quotes in the ID are doubled before it is placed inside the quoted
                    // literal, so A'1 becomes 'A''1'. The ID is compared as text.
                    string sql = "SELECT * FROM " + AFProject.TreeTable + " WHERE " + AFProject.TreeListIDField + " = '" + stnd.Replace("'", "''") + "'";
                    DataTable dt = server.GetSelectedData(sql);
                    lstTreeList.Items.Clear();
                    foreach (DataRow theRow in dt.Rows)
                    {
                        var item = new ListViewItem(stnd);
                        item.SubItems.Add(theRow["tree_count"].ToString());
                        item.SubItems.Add(theRow["species"].ToString());
                        // Checked for each row: the diameter comes from "dbh" if the table has it,
                        // otherwise from "Diameter", otherwise "." is shown, so every row has four
                        // columns.
                        if (server.bFieldExists("dbh", AFProject.TreeTable))
                        {
                            item.SubItems.Add(theRow["dbh"].ToString());
                        }
                        else if (server.bFieldExists("Diameter", AFProject.TreeTable))
                        {
                            item.SubItems.Add(theRow["Diameter"].ToString());
                        }
                        else
                        {
                            item.SubItems.Add(".");
                        }
                        lstTreeList.Items.Add(item);
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Rebuilds the list from CurrentCell's values in a fixed order, showing them exactly as
        /// given.
        /// </summary>
        internal void ShowLandscapeData()
        {
            lstLCP.Items.Clear();
            AddLCPRow("Elevation:", CurrentCell.Elevation);
            AddLCPRow("Slope:", CurrentCell.Slope);
            AddLCPRow("Aspect:", CurrentCell.Aspect);
            AddLCPRow("Fuel Model:", CurrentCell.FuelModel);
            AddLCPRow("Canopy:", CurrentCell.CC);
            AddLCPRow("Height:", CurrentCell.CH);
            AddLCPRow("CBH:", CurrentCell.CBH);
            AddLCPRow("CBD:", CurrentCell.CBD);            
        }

        void AddLCPRow(string sName, string sValue)
        {
            var item = new ListViewItem(sName);
            item.SubItems.Add(sValue);
            lstLCP.Items.Add(item);
        }

        void ShowFuelsData(string stnd)
        {
            try
            {
                DataServer server = new DataServer();
                if (server.MakeConnection(AFProject.FVSInputDB))
                {
                    string sql = "SELECT * FROM " + AFProject.StandTable + " WHERE " + AFProject.StandIDField + " = '" + stnd.Replace("'", "''") + "'";
                    DataTable dt = server.GetSelectedData(sql);
                    lstFuelsData.Items.Clear();
                    foreach (DataRow theRow in dt.Rows)
                    {
                        // The detail rows show each raw value as text, so a DBNull appears blank.
                        // The summary rows below go through GetValue instead.
                        AddFuelRow("0-.25 h", theRow["Fuel_0_25_H"].ToString());
                        AddFuelRow(".25-1 h",theRow["Fuel_25_1_H"].ToString());
                        AddFuelRow("1-3 h", theRow["Fuel_1_3_H"].ToString());
                        AddFuelRow("3-6 h", theRow["Fuel_3_6_H"].ToString());
                        AddFuelRow("6-12 h", theRow["Fuel_6_12_H"].ToString());
                        AddFuelRow("12-20 h", theRow["Fuel_12_20_H"].ToString());
                        AddFuelRow("20-35 h", theRow["Fuel_20_35_H"].ToString());
                        AddFuelRow("35-50 h", theRow["Fuel_35_50_H"].ToString());
                        AddFuelRow(">50 h", theRow["Fuel_gt_50_H"].ToString());
                        AddFuelRow("0-.25 s", theRow["Fuel_0_25_S"].ToString());
                        AddFuelRow(".25-1 s", theRow["Fuel_25_1_S"].ToString());
                        AddFuelRow("1-3 s", theRow["Fuel_1_3_S"].ToString());
                        AddFuelRow("3-6 s", theRow["Fuel_3_6_S"].ToString());
                        AddFuelRow("6-12 s", theRow["Fuel_6_12_S"].ToString());
                        AddFuelRow("12-20 s", theRow["Fuel_12_20_S"].ToString());
                        AddFuelRow("20-35 s", theRow["Fuel_20_35_S"].ToString());
                        AddFuelRow("35-50 s", theRow["Fuel_35_50_S"].ToString());
                        AddFuelRow(">50 s", theRow["Fuel_gt_50_S"].ToString());
                        AddFuelRow("litter", theRow["Fuel_Litter"].ToString());
                        AddFuelRow("duff", theRow["Fuel_Duff"].ToString());
                        // A "Summary" item with no value separates the detail rows from the
                        // totals.
                        lstFuelsData.Items.Add("Summary");
                        // Each total adds the H and S columns of a class, with nulls counted as 0;
                        // for example, 0.4 and 0.1 give a 1-hr total of 0.5.
                        float x = (GetValue(theRow, "Fuel_0_25_H") + GetValue(theRow, "Fuel_0_25_S"));
                        AddFuelRow("1-hr", x.ToString());
                        x = GetValue(theRow, "Fuel_25_1_H") + GetValue(theRow, "Fuel_25_1_S");
                        AddFuelRow("10-hr", x.ToString());
                        x = (GetValue(theRow, "Fuel_1_3_H") + GetValue(theRow, "Fuel_1_3_S"));
                        AddFuelRow("100-hr", x.ToString());   
                        // The 1000-hr total adds all twelve columns from the 3-6 class up to >50,
                        // in both H and S.
                        x = (GetValue(theRow, "Fuel_3_6_H") + GetValue(theRow, "Fuel_3_6_S") +
                            GetValue(theRow, "Fuel_6_12_H") + GetValue(theRow, "Fuel_6_12_S") +
                            GetValue(theRow, "Fuel_12_20_H") + GetValue(theRow, "Fuel_12_20_S") +
                            GetValue(theRow, "Fuel_20_35_H") + GetValue(theRow, "Fuel_20_35_S") +
                            GetValue(theRow, "Fuel_35_50_H") + GetValue(theRow, "Fuel_35_50_S") +
                            GetValue(theRow, "Fuel_gt_50_H") + GetValue(theRow, "Fuel_gt_50_S"));
                        AddFuelRow("1000-hr", x.ToString());   
                    }
                }
            }
            catch
            {
            }
        }

        void AddFuelRow(string sName, string sValue)
        {
            var item = new ListViewItem(sName);
            item.SubItems.Add(sValue);
            lstFuelsData.Items.Add(item);
        }

        /// <summary>
        /// Returns 0 for a null row or a DBNull field. Otherwise it converts with Convert.ToSingle,
        /// which throws on non-numeric text, and a missing field name throws when indexed. Inside
        /// ShowFuelsData both exceptions end in its catch.
        /// </summary>
        internal static float GetValue(DataRow row, string field)
        {
            if (row == null) return 0;
            if (Convert.IsDBNull(row[field])) return 0;
            return Convert.ToSingle(row[field]);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void StandDataWin_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clears the shared reference so that FVSOptions.StandDataWindow is null once this
            // window is closed.
            FVSOptions.StandDataWindow = null;
        }
    }
}
