/*
 * Converts a delimited text file of point coordinates into either a shapefile in a chosen folder
 * or a feature class in a file geodatabase. Choosing the input file reads its first line to settle
 * which columns hold X and Y, storing them in RiskOptions.XHeader and YHeader, and sets
 * mAddFSimHeader when that line is data rather than headers. The OK handler validates the form,
 * then calls ConvertToGeodatabase or ConvertToSeparateItems according to the radio choice.
 * Geodatabase output first writes a temporary shapefile into mShapefileFolder, which
 * EnsureValidTargets must set, then moves it into the geodatabase. SetupForSize must run before
 * OK, because it fills mSpatialRefs, which both convert methods look up by the combo box text.
 */
using System;
using Microsoft.VisualBasic;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.esriSystem;

namespace ArcFuels
{

	internal class ConvertFSLWin : Form
	{

		/// <summary>
		/// Maps each spatial reference name listed in cboSpatialRef to its object; filled by
		/// SetupForSize and read by both convert methods.
		/// </summary>
		private Dictionary<string, ISpatialReference> mSpatialRefs;
		/// <summary>
		/// Temporary folder for the intermediate shapefile in geodatabase mode; set only by
		/// EnsureValidTargets.
		/// </summary>
		private string mShapefileFolder;
		/// <summary>
		/// When true, the convert methods copy the input through Utils.CopyFSimFile to a
		/// "_"-prefixed file and read that copy instead.
		/// </summary>
		private bool mAddFSimHeader = false;

		#region WINDOWS FORM CODE 

		private Button btnBrowseFilePath;
		private TextBox txtFilePath;
		private Label label1;
		private Button btnCancel;
		private Button btnOK;

		private Panel pnlHeaders;
		private Label label5;
		private TextBox txtX;
		private Label label3;
		private TextBox txtY;
		private TextBox txtFeatureClassName;
		private Panel pnlWork;
		private TextBox txtWorkFolder;
		private Label lblWorkFolder;
		private Button btnBrowseWorkFolder;
		private Label lblFCName;
		private RadioButton optItem;
		protected internal RadioButton optGdb;
		private Label lblFormat;
		private CheckBox chkAddToMap;
		private Label label14;
		private ComboBox cboSpatialRef;
		private Button btnBrowseTargetFolder;
		protected internal TextBox txtTargetFolder;
		private Label lblTarget;
		private System.ComponentModel.IContainer components = null;

		internal ConvertFSLWin()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Hides the header panel, loads spatial references into both the combo and the dictionary,
		/// and defaults the target and work folders to the project output folder, adding
		/// results.gdb when geodatabase output is selected.
		/// </summary>
		internal void SetupForSize()
		{
			UIMode.StartDisplayMode();
			pnlHeaders.Visible = false;
			mSpatialRefs = new Dictionary<string, ISpatialReference>();
			Utils.LoadSpatialReferences(cboSpatialRef, mSpatialRefs);

			if (optGdb.Checked)
				txtTargetFolder.Text = AFProject.OutputFolder + "results.gdb";
			else
				txtTargetFolder.Text = AFProject.OutputFolder;

			txtWorkFolder.Text = AFProject.OutputFolder;
			UIMode.EndDisplayMode();
		}

		private void btnBrowseFilePath_Click(System.Object sender, System.EventArgs e)
		{
			Utils.BrowseForFile("XY Text File", "XY Text Files (*.txt)|*.txt|All files (*.*)|*.*", AFProject.ArcFuelsFolder, txtFilePath);
		}

		private void txtFilePath_TextChanged(System.Object sender, System.EventArgs e)
		{
			string name = Utils.GetFileFromPath(txtFilePath.Text);
			// Drops the last four characters as the extension, so "fires.txt" gives "fires"; names
			// of four characters or fewer are used whole.
			txtFeatureClassName.Text = name.Length > 4 ? name.Substring(0, name.Length - 4) : name; 

			if (File.Exists(txtFilePath.Text))
			{
				using (StreamReader st = new StreamReader(txtFilePath.Text)) 
				{
					string[] parts;
					mAddFSimHeader = false;
					string header = st.ReadLine();
					// Known header pairs need no user input, so the method returns with the header
					// panel still hidden; XStart/YStart is checked before XPos/YPos.
					if (header.Contains("XStart") && header.Contains("YStart"))
					{
						RiskOptions.XHeader = "XStart";
						RiskOptions.YHeader = "YStart";
						return;
					}

					if (header.Contains("XPos") && header.Contains("YPos"))
					{
						RiskOptions.XHeader = "XPos";
						RiskOptions.YHeader = "YPos";
						return;
					}

					// Splits on commas and spaces; a first line such as nine numeric fields
					// starting with an integer counts as headerless data, and XStart/YStart are
					// used for the copied file.
					parts = header.Split(char.Parse(","), char.Parse(" "));
					int a;
					if (int.TryParse(parts[0], out a) && parts.Length == 9)
					{
						mAddFSimHeader = true;
						RiskOptions.XHeader = "XStart";
						RiskOptions.YHeader = "YStart";
						return;
					}

					// Otherwise the panel is shown and prefilled with the first adjacent pair
					// whose names contain X then Y, e.g. "ID,Easting_X,Northing_Y" gives Easting_X
					// and Northing_Y; with no match the boxes keep their earlier text.
					pnlHeaders.Visible = true;
					for (int i = 0; i < parts.Length - 1; i++)
					{
						if ((parts[i].Contains("X") || parts[i].Contains("x")) && (parts[i+1].Contains("Y") || parts[i+1].Contains("y")))
						{
							txtX.Text = parts[i];
							txtY.Text = parts[i + 1];
							break;
						}
					}
				}
			}
		}

		private void txtFilePath_DoubleClick(System.Object sender, System.EventArgs e)
		{
			Utils.OpenIfFound(AFProject.NotepadPath, txtFilePath.Text);
		}

		/// <summary>
		/// Text set while UIMode.bUserMode is false does not reach RiskOptions.
		/// </summary>
		private void txtX_TextChanged(System.Object sender, System.EventArgs e)
		{
			if (UIMode.bUserMode)
				RiskOptions.XHeader = txtX.Text;
		}

		private void txtY_TextChanged(System.Object sender, System.EventArgs e)
		{
			if (UIMode.bUserMode)
				RiskOptions.YHeader = txtY.Text;
		}

		/// <summary>
		/// Wired to optItem; switching to individual output resets the target to the output folder
		/// and hides the work-folder panel.
		/// </summary>
		private void optSeparate_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			if (optItem.Checked)
			{
				lblTarget.Text = "Target folder";
				txtTargetFolder.Text = AFProject.OutputFolder;
				pnlWork.Visible = false;
			}
		}

		private void optGdb_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			if (optGdb.Checked)
			{
				lblTarget.Text = "Geodatabase";
				txtTargetFolder.Text = AFProject.OutputFolder + "results.gdb";
				pnlWork.Visible = true;
			}
		}

		private void btnBrowseTargetFolder_Click(System.Object sender, System.EventArgs e)
		{
			// In folder mode the work folder follows the chosen target.
			if (optItem.Checked)
			{
				Utils.BrowseForFolder("Select Target Folder", AFProject.ArcFuelsFolder, txtTargetFolder);
				txtWorkFolder.Text = txtTargetFolder.Text;
			}
			else
				Utils.BrowseForFolder("Select Target Geodatabase", AFProject.ArcFuelsFolder, txtTargetFolder);
		}

		private void btnBrowseWorkFolder_Click(System.Object sender, System.EventArgs e)
		{
			Utils.BrowseForFolder("Select Work Folder", AFProject.ArcFuelsFolder, txtWorkFolder);
		}

		private void btnOK_Click(System.Object sender, System.EventArgs e)
		{
			// Target normalisation runs before validation, so the checks see the trimmed
			// geodatabase path and a geodatabase that now exists.
			if (optGdb.Checked)
				EnsureValidTargets();
		
			if (bValidInputs())
			{
				if (optGdb.Checked)
					ConvertToGeodatabase();
				else
					ConvertToSeparateItems();
			}
		}

		#endregion

		#region PRIVATE METHODS

		/// <summary>
		/// Appends one message per missing field and per name conflict, with conflict checks
		/// depending on the output mode; an empty result means valid, otherwise every problem is
		/// shown in one box.
		/// </summary>
		private bool bValidInputs()
		{
			string sMsg = Utils.MissingDataMsg(txtFilePath.Text, "Input File") + Utils.MissingDataMsg(txtFeatureClassName.Text, "Feature class name");
			sMsg += Utils.MissingDataMsg(txtTargetFolder.Text, "Target folder");			
			string fileName = Utils.GetFileFromPath(txtFilePath.Text);


			if (optItem.Checked)
			{
				sMsg += Utils.ShapefileConflictMsg(txtTargetFolder.Text, txtFeatureClassName.Text);
			}
			if (optGdb.Checked)
			{
				sMsg += Utils.GeodatabaseConflictMsg(txtTargetFolder.Text);
				sMsg += Utils.DatasetConflictMsg(txtTargetFolder.Text, txtFeatureClassName.Text);
			}

			if (sMsg == "")
				return true;
			else
			{
				MessageBox.Show("Unable to convert:\n" + sMsg);
				return false;
			}
		}

		private void EnsureValidTargets()
		{
			// Trims a trailing backslash from a geodatabase path, e.g. "C:\out\results.gdb\"
			// becomes "C:\out\results.gdb".
			if (txtTargetFolder.Text.EndsWith(".gdb\\"))
				txtTargetFolder.Text = txtTargetFolder.Text.Substring(0, txtTargetFolder.Text.Length - 1);

			if (!txtWorkFolder.Text.EndsWith("\\"))
				txtWorkFolder.Text += "\\";

			mShapefileFolder = Utils.TempFolder;
			Utils.EnsureFolderExists(mShapefileFolder);

			// The geodatabase is created only when GeodatabaseConflictMsg reports nothing.
			if (Utils.GeodatabaseConflictMsg(txtTargetFolder.Text) == "")
				EnsureGeodatabaseExists(txtTargetFolder.Text);
		}

		private void EnsureGeodatabaseExists(string gdbPath)
		{
			if (!Directory.Exists(txtTargetFolder.Text))
			{
				string folder = Utils.GetFolderFromPath(txtTargetFolder.Text);
				string file = Utils.GetFileFromPath(txtTargetFolder.Text);
				// Splits the target into parent folder and name and creates a file geodatabase
				// through the ArcObjects FileGDBWorkspaceFactory.
				IWorkspaceFactory workspaceFactory = (IWorkspaceFactory)Interaction.CreateObject("esriDataSourcesGDB.FileGDBWorkspaceFactory");
				workspaceFactory.Create(folder, file, null, 0);
			}
		}

		/// <summary>
		/// On success the layer is optionally added, the temp folder cleared and deleted, and the
		/// form closed; a failed move shows a message and leaves the form open for another name.
		/// </summary>
		private void ConvertToGeodatabase()
		{
			bool continueConverting = true;
			ProgressMeter m = new ProgressMeter(false);
			m.Initialize("Convert File", 8);
			m.Message = "Converting text file to feature class";

			string inFolder = Utils.GetFolderFromPath(txtFilePath.Text);
			string inFile = Utils.GetFileFromPath(txtFilePath.Text);
			string tempSF = Utils.NewTempShapefileName;
			string targetFC = txtFeatureClassName.Text;

			if (mAddFSimHeader)
			{
				continueConverting = Utils.CopyFSimFile(inFolder + inFile, inFolder + "_" + inFile);
				inFile = "_" + inFile;
			}

			// A blank combo leaves sr null for ConvertXYFile.
			ISpatialReference sr = null;
			if (cboSpatialRef.Text != "")
				sr = mSpatialRefs[cboSpatialRef.Text];

			if (continueConverting & Utils.ConvertXYFile(inFolder, inFile, mShapefileFolder, tempSF, RiskOptions.XHeader, RiskOptions.YHeader, sr))
			{
				m.PerformStep();
				m.TopMost = true;
				continueConverting = GeoAgent.MoveShapefileToGDB(tempSF, mShapefileFolder, targetFC, txtTargetFolder.Text);
				if (!continueConverting)
				{
					MessageBox.Show("Error writing to geodatabase.\nPlease enter another name and try again.");
					m.Close();
					return;
				}

				if (chkAddToMap.Checked)
					Utils.CreateFeatureLayerFromGDB(targetFC, txtTargetFolder.Text, "Conversion Results");

				Utils.ClearTempFolder();
				Utils.DeleteTempFolder();
				Close();
			}
			m.Close();
		}

		private void ClearFolders()
		{
			try
			{
				IFeatureDataset fds = Utils.OpenShapefileDataset(mShapefileFolder, txtFeatureClassName.Text);
				if (fds != null)
					fds.Delete();
			}
			catch
			{
			}

			try
			{
				Directory.Delete(mShapefileFolder, true);
			}
			catch
			{ }
		}

		private void ConvertToSeparateItems()
		{
			bool continueConverting = true;
			string inFolder = Utils.GetFolderFromPath(txtFilePath.Text);
			string inFile = Utils.GetFileFromPath(txtFilePath.Text);
			string shapefile = txtFeatureClassName.Text;

			// Ensures the folder ends in a backslash, e.g. C:\out becomes C:\out\, before it is
			// passed as the output folder.
			if (!txtTargetFolder.Text.EndsWith("\\"))
				txtTargetFolder.Text += "\\";

			ISpatialReference sr = null;
			if (cboSpatialRef.Text != "")
				sr = mSpatialRefs[cboSpatialRef.Text];

			ProgressMeter m = new ProgressMeter(false);
			m.Initialize("Convert to Shapefile", 2);
			m.Message = "Converting text file to shapefile";

			if (mAddFSimHeader)
			{
				continueConverting = Utils.CopyFSimFile(inFolder + inFile, inFolder + "_" + inFile);
				inFile = "_" + inFile;

			}

			// On success the form either adds the layer or shows a confirmation, then closes; on
			// failure it stays open.
			if (continueConverting && Utils.ConvertXYFile(inFolder, inFile, txtTargetFolder.Text, shapefile, RiskOptions.XHeader, RiskOptions.YHeader, sr))
			{
				m.PerformStep();
				string sfOnly = shapefile;
				if (chkAddToMap.Checked)
					Utils.CreateLayerFromShapefile(txtTargetFolder.Text, sfOnly, "Conversion Results");
				else
					MessageBox.Show("Successfully converted " + sfOnly);

				Close();
			}
			m.Close();
		}
		#endregion

		#region Windows Forms

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Designer layout: optItem starts checked, so the form opens in shapefile mode with
		/// pnlWork hidden, txtX and txtY default to XPos and YPos, and adding to the map is on.
		/// </summary>
		private void InitializeComponent()
		{
			btnBrowseFilePath = new System.Windows.Forms.Button();
			txtFilePath = new System.Windows.Forms.TextBox();
			label1 = new System.Windows.Forms.Label();
			btnCancel = new System.Windows.Forms.Button();
			btnOK = new System.Windows.Forms.Button();
			pnlHeaders = new System.Windows.Forms.Panel();
			label5 = new System.Windows.Forms.Label();
			txtX = new System.Windows.Forms.TextBox();
			label3 = new System.Windows.Forms.Label();
			txtY = new System.Windows.Forms.TextBox();
			txtFeatureClassName = new System.Windows.Forms.TextBox();
			pnlWork = new System.Windows.Forms.Panel();
			txtWorkFolder = new System.Windows.Forms.TextBox();
			lblWorkFolder = new System.Windows.Forms.Label();
			btnBrowseWorkFolder = new System.Windows.Forms.Button();
			lblFCName = new System.Windows.Forms.Label();
			optItem = new System.Windows.Forms.RadioButton();
			optGdb = new System.Windows.Forms.RadioButton();
			lblFormat = new System.Windows.Forms.Label();
			chkAddToMap = new System.Windows.Forms.CheckBox();
			label14 = new System.Windows.Forms.Label();
			cboSpatialRef = new System.Windows.Forms.ComboBox();
			btnBrowseTargetFolder = new System.Windows.Forms.Button();
			txtTargetFolder = new System.Windows.Forms.TextBox();
			lblTarget = new System.Windows.Forms.Label();
			pnlHeaders.SuspendLayout();
			pnlWork.SuspendLayout();
			SuspendLayout();
			// btnBrowseFilePath
			btnBrowseFilePath.Location = new System.Drawing.Point(462, 10);
			btnBrowseFilePath.Name = "btnBrowseFilePath";
			btnBrowseFilePath.Size = new System.Drawing.Size(24, 23);
			btnBrowseFilePath.TabIndex = 17;
			btnBrowseFilePath.Text = "...";
			btnBrowseFilePath.UseVisualStyleBackColor = true;
			btnBrowseFilePath.Click += new System.EventHandler(btnBrowseFilePath_Click);
			// txtFilePath
			txtFilePath.Location = new System.Drawing.Point(88, 12);
			txtFilePath.Name = "txtFilePath";
			txtFilePath.Size = new System.Drawing.Size(368, 20);
			txtFilePath.TabIndex = 16;
			txtFilePath.TextChanged += new System.EventHandler(txtFilePath_TextChanged);
			txtFilePath.DoubleClick += new System.EventHandler(txtFilePath_DoubleClick);
			// label1
			label1.AutoSize = true;
			label1.Location = new System.Drawing.Point(12, 15);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(50, 13);
			label1.TabIndex = 15;
			label1.Text = "Input File";
			// btnCancel
			btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			btnCancel.Location = new System.Drawing.Point(251, 255);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new System.Drawing.Size(76, 23);
			btnCancel.TabIndex = 53;
			btnCancel.Text = "Cancel";
			btnCancel.UseVisualStyleBackColor = true;
			// btnOK
			btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			btnOK.Location = new System.Drawing.Point(169, 255);
			btnOK.Name = "btnOK";
			btnOK.Size = new System.Drawing.Size(76, 23);
			btnOK.TabIndex = 52;
			btnOK.Text = "OK";
			btnOK.UseVisualStyleBackColor = true;
			btnOK.Click += new System.EventHandler(btnOK_Click);
			// pnlHeaders
			pnlHeaders.Controls.Add(label5);
			pnlHeaders.Controls.Add(txtX);
			pnlHeaders.Controls.Add(label3);
			pnlHeaders.Controls.Add(txtY);
			pnlHeaders.Location = new System.Drawing.Point(60, 38);
			pnlHeaders.Name = "pnlHeaders";
			pnlHeaders.Size = new System.Drawing.Size(332, 25);
			pnlHeaders.TabIndex = 108;
			pnlHeaders.Visible = false;
			// label5
			label5.AutoSize = true;
			label5.Location = new System.Drawing.Point(169, 6);
			label5.Name = "label5";
			label5.Size = new System.Drawing.Size(52, 13);
			label5.TabIndex = 108;
			label5.Text = "Y Header";
			// txtX
			txtX.Location = new System.Drawing.Point(58, 3);
			txtX.Name = "txtX";
			txtX.Size = new System.Drawing.Size(62, 20);
			txtX.TabIndex = 105;
			txtX.Text = "XPos";
			txtX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			txtX.TextChanged += new System.EventHandler(txtX_TextChanged);
			// label3
			label3.AutoSize = true;
			label3.Location = new System.Drawing.Point(0, 6);
			label3.Name = "label3";
			label3.Size = new System.Drawing.Size(52, 13);
			label3.TabIndex = 107;
			label3.Text = "X Header";
			// txtY
			txtY.Location = new System.Drawing.Point(227, 3);
			txtY.Name = "txtY";
			txtY.Size = new System.Drawing.Size(62, 20);
			txtY.TabIndex = 106;
			txtY.Text = "YPos";
			txtY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			txtY.TextChanged += new System.EventHandler(txtY_TextChanged);
			// txtFeatureClassName
			txtFeatureClassName.Location = new System.Drawing.Point(129, 73);
			txtFeatureClassName.Name = "txtFeatureClassName";
			txtFeatureClassName.Size = new System.Drawing.Size(203, 20);
			txtFeatureClassName.TabIndex = 166;
			// pnlWork
			pnlWork.Controls.Add(txtWorkFolder);
			pnlWork.Controls.Add(lblWorkFolder);
			pnlWork.Controls.Add(btnBrowseWorkFolder);
			pnlWork.Location = new System.Drawing.Point(5, 192);
			pnlWork.Name = "pnlWork";
			pnlWork.Size = new System.Drawing.Size(481, 23);
			pnlWork.TabIndex = 165;
			pnlWork.Visible = false;
			// txtWorkFolder
			txtWorkFolder.Location = new System.Drawing.Point(84, 1);
			txtWorkFolder.Name = "txtWorkFolder";
			txtWorkFolder.Size = new System.Drawing.Size(368, 20);
			txtWorkFolder.TabIndex = 126;
			// lblWorkFolder
			lblWorkFolder.AutoSize = true;
			lblWorkFolder.Location = new System.Drawing.Point(7, 4);
			lblWorkFolder.Name = "lblWorkFolder";
			lblWorkFolder.Size = new System.Drawing.Size(62, 13);
			lblWorkFolder.TabIndex = 125;
			lblWorkFolder.Text = "Work folder";
			// btnBrowseWorkFolder
			btnBrowseWorkFolder.Location = new System.Drawing.Point(458, -1);
			btnBrowseWorkFolder.Name = "btnBrowseWorkFolder";
			btnBrowseWorkFolder.Size = new System.Drawing.Size(24, 23);
			btnBrowseWorkFolder.TabIndex = 127;
			btnBrowseWorkFolder.Text = "...";
			btnBrowseWorkFolder.UseVisualStyleBackColor = true;
			btnBrowseWorkFolder.Click += new System.EventHandler(btnBrowseWorkFolder_Click);
			// lblFCName
			lblFCName.AutoSize = true;
			lblFCName.Location = new System.Drawing.Point(12, 76);
			lblFCName.Name = "lblFCName";
			lblFCName.Size = new System.Drawing.Size(99, 13);
			lblFCName.TabIndex = 164;
			lblFCName.Text = "Feature class name";
			// optItem
			optItem.AutoSize = true;
			optItem.Checked = true;
			optItem.Location = new System.Drawing.Point(92, 142);
			optItem.Name = "optItem";
			optItem.Size = new System.Drawing.Size(92, 17);
			optItem.TabIndex = 163;
			optItem.TabStop = true;
			optItem.Text = "Individual item";
			optItem.UseVisualStyleBackColor = true;
			optItem.CheckedChanged += new System.EventHandler(optSeparate_CheckedChanged);
			// optGdb
			optGdb.AutoSize = true;
			optGdb.Location = new System.Drawing.Point(192, 142);
			optGdb.Name = "optGdb";
			optGdb.Size = new System.Drawing.Size(89, 17);
			optGdb.TabIndex = 162;
			optGdb.Text = "Geodatabase";
			optGdb.UseVisualStyleBackColor = true;
			optGdb.CheckedChanged += new System.EventHandler(optGdb_CheckedChanged);
			// lblFormat
			lblFormat.AutoSize = true;
			lblFormat.Location = new System.Drawing.Point(12, 144);
			lblFormat.Name = "lblFormat";
			lblFormat.Size = new System.Drawing.Size(74, 13);
			lblFormat.TabIndex = 161;
			lblFormat.Text = "Output format:";
			// chkAddToMap
			chkAddToMap.AutoSize = true;
			chkAddToMap.Checked = true;
			chkAddToMap.CheckState = System.Windows.Forms.CheckState.Checked;
			chkAddToMap.Location = new System.Drawing.Point(15, 221);
			chkAddToMap.Name = "chkAddToMap";
			chkAddToMap.Size = new System.Drawing.Size(141, 17);
			chkAddToMap.TabIndex = 160;
			chkAddToMap.Text = "Add feature layer to map";
			chkAddToMap.UseVisualStyleBackColor = true;
			// label14
			label14.AutoSize = true;
			label14.Location = new System.Drawing.Point(12, 114);
			label14.Name = "label14";
			label14.Size = new System.Drawing.Size(87, 13);
			label14.TabIndex = 159;
			label14.Text = "Spatial reference";
			// cboSpatialRef
			cboSpatialRef.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cboSpatialRef.FormattingEnabled = true;
			cboSpatialRef.Location = new System.Drawing.Point(110, 111);
			cboSpatialRef.Name = "cboSpatialRef";
			cboSpatialRef.Size = new System.Drawing.Size(222, 21);
			cboSpatialRef.TabIndex = 158;
			// btnBrowseTargetFolder
			btnBrowseTargetFolder.Location = new System.Drawing.Point(462, 163);
			btnBrowseTargetFolder.Name = "btnBrowseTargetFolder";
			btnBrowseTargetFolder.Size = new System.Drawing.Size(24, 23);
			btnBrowseTargetFolder.TabIndex = 157;
			btnBrowseTargetFolder.Text = "...";
			btnBrowseTargetFolder.UseVisualStyleBackColor = true;
			btnBrowseTargetFolder.Click += new System.EventHandler(btnBrowseTargetFolder_Click);
			// txtTargetFolder
			txtTargetFolder.Location = new System.Drawing.Point(88, 165);
			txtTargetFolder.Name = "txtTargetFolder";
			txtTargetFolder.Size = new System.Drawing.Size(368, 20);
			txtTargetFolder.TabIndex = 156;
			// lblTarget
			lblTarget.AutoSize = true;
			lblTarget.Location = new System.Drawing.Point(12, 168);
			lblTarget.Name = "lblTarget";
			lblTarget.Size = new System.Drawing.Size(67, 13);
			lblTarget.TabIndex = 155;
			lblTarget.Text = "Target folder";
			// ConvertFSLWin
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(495, 284);
			Controls.Add(pnlHeaders);
			Controls.Add(txtFeatureClassName);
			Controls.Add(pnlWork);
			Controls.Add(lblFCName);
			Controls.Add(optItem);
			Controls.Add(optGdb);
			Controls.Add(lblFormat);
			Controls.Add(chkAddToMap);
			Controls.Add(label14);
			Controls.Add(cboSpatialRef);
			Controls.Add(btnBrowseTargetFolder);
			Controls.Add(txtTargetFolder);
			Controls.Add(lblTarget);
			Controls.Add(btnCancel);
			Controls.Add(btnOK);
			Controls.Add(btnBrowseFilePath);
			Controls.Add(txtFilePath);
			Controls.Add(label1);
			Name = "ConvertFSLWin";
			Text = "Convert Fire Size List";
			pnlHeaders.ResumeLayout(false);
			pnlHeaders.PerformLayout();
			pnlWork.ResumeLayout(false);
			pnlWork.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}
		#endregion
	}

} 
