/*
 * Converts an FLP text file of point records into a point dataset and, optionally, per-class FIL
 * rasters, a PBurn raster and a CFL raster. Output goes either straight into a target folder as
 * separate items, or into a file geodatabase through scratch folders that are emptied afterwards.
 * SetupForFLP must run before the form is used, because it fills the spatial-reference lookup that
 * both conversion paths read. The first line of the input file sets mFILCount (20 or 6), which
 * drives loop counts, progress totals, the CFL field and the flame-length setting. OK first
 * normalizes the target paths, then validates, then dispatches on the output format.
 */
using System;
using Microsoft.VisualBasic;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;

namespace ArcFuels
{
	class ConvertFLPWin : Form
	{
		#region Fixed Variables
		/// <summary>
		/// Keyed by the text shown in cboSpatialRef; both conversion methods index it with that
		/// text, so a missing key would throw rather than yield null.
		/// </summary>
		Dictionary<string, ISpatialReference> mSpatialRefs;
		/// <summary>
		/// Holds the temp folder in geodatabase mode or the target folder in items mode; in
		/// geodatabase mode ClearFolders deletes it recursively, so it must only point at scratch
		/// space there.
		/// </summary>
		string mShapefileFolder;
		/// <summary>
		/// Holds the work folder plus "r\\" in geodatabase mode or the target folder in items mode;
		/// in geodatabase mode ClearFolders deletes it recursively.
		/// </summary>
		string mRasterFolder;
		#endregion

		internal ConvertFLPWin()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Must be called before the form is shown: without it mSpatialRefs stays null and a
		/// conversion with a chosen spatial reference fails.
		/// </summary>
		internal void SetupForFLP()
		{
			UIMode.StartDisplayMode();

			mSpatialRefs = new Dictionary<string, ISpatialReference>();
			Utils.LoadSpatialReferences(cboSpatialRef, mSpatialRefs);

			// Gives the same target default as optGdb_CheckedChanged and
			// optSeparate_CheckedChanged, so the first display matches the selected format.
			if (optGdb.Checked)
			{ txtTargetFolder.Text = AFProject.OutputFolder + "results.gdb"; }
			else
			{ txtTargetFolder.Text = AFProject.OutputFolder; }
			txtWorkFolder.Text = AFProject.OutputFolder;

			UIMode.EndDisplayMode();
		}

		#region Event Handlers

		private void btnBrowseFilePath_Click(object sender, EventArgs e)
		{
			Utils.BrowseForFile("FLP Text File", "FLP Text Files (*.txt)|*.txt|All files (*.*)|*.*", AFProject.ArcFuelsFolder, txtFilePath);
		}

		/// <summary>
		/// Either 20 or 6, set from the input file's first line; it picks the FIL loop count, the
		/// CFL field, the flame-length label and units, and which RiskOptions value txtFlameLength
		/// edits.
		/// </summary>
		int mFILCount = 20;
		private void txtFilePath_TextChanged(object sender, EventArgs e)
		{
			if (File.Exists(txtFilePath.Text))
			{
				using (StreamReader r = new StreamReader(txtFilePath.Text))
				{
					// Any occurrence of "20" anywhere in the first line selects 20-class mode in
					// metres; every other header selects 6-class mode in feet.
					string header = r.ReadLine();
					if (header.Contains("20"))
					{
						mFILCount = 20;
						lblFlameLength.Text = "Flame length to use for FIL20:";
						// Setting this text fires txtFlameLength_TextChanged, which writes the
						// same value back to RiskOptions under the mode just chosen.
						txtFlameLength.Text = RiskOptions.TopFIL20Value.ToString();
						lblUnits.Text = "meters";
					}
					else
					{
						mFILCount = 6;
						lblFlameLength.Text = "Flame length to use for FIL6:";
						txtFlameLength.Text = RiskOptions.TopFIL6Value.ToString();
						lblUnits.Text = "feet";
					}
				}
			}
		}

		private void txtFilePath_DoubleClick(object sender, EventArgs e)
		{
			Utils.OpenIfFound(AFProject.NotepadPath, txtFilePath.Text);
		}
		private void txtFlameLength_TextChanged(object sender, EventArgs e)
		{
			float newValue;
			// Text that does not parse is ignored, so the last valid value stays in RiskOptions;
			// valid edits are stored immediately and persist beyond this form.
			if (float.TryParse(txtFlameLength.Text, out newValue))
			{
				if (mFILCount == 20)
				{ RiskOptions.TopFIL20Value = newValue; }
				else
				{ RiskOptions.TopFIL6Value = newValue; }
			}
		}

		/// <summary>
		/// Acts only when optItems becomes checked; the opposite transition is handled by
		/// optGdb_CheckedChanged, so each handler covers one direction. The work panel is hidden
		/// because items mode writes directly to the target.
		/// </summary>
		private void optSeparate_CheckedChanged(object sender, EventArgs e)
		{
			if (optItems.Checked)
			{
				lblTarget.Text = "Target folder";
				txtTargetFolder.Text = AFProject.OutputFolder;
				pnlWork.Visible = false;
				chkAddToMap.Visible = true;
			}
		}
		private void optGdb_CheckedChanged(object sender, EventArgs e)
		{
			if (optGdb.Checked)
			{
				lblTarget.Text = "Geodatabase";
				txtTargetFolder.Text = AFProject.OutputFolder + "results.gdb";
				pnlWork.Visible = true;
				chkAddToMap.Visible = false;
			}
		}
		private void btnBrowseTargetFolder_Click(object sender, EventArgs e)
		{
			if (optItems.Checked)
			{
				Utils.BrowseForFolder("Select Target Folder", AFProject.ArcFuelsFolder, txtTargetFolder);
				// In items mode the work folder mirrors the target folder.
				txtWorkFolder.Text = txtTargetFolder.Text;
			}
			else
			{
				Utils.BrowseForFolder("Select Target Geodatabase", AFProject.ArcFuelsFolder, txtTargetFolder);
			}
		}
		private void btnBrowseWorkFolder_Click(object sender, EventArgs e)
		{
			Utils.BrowseForFolder("Select Work Folder", AFProject.ArcFuelsFolder, txtWorkFolder);
		}

		/// <summary>
		/// Paths are normalized before bValidInputs so the conflict checks see the final paths; in
		/// geodatabase mode EnsureValidTargets also creates the scratch folders and the geodatabase
		/// before validation runs.
		/// </summary>
		protected internal void btnOK_Click(object sender, EventArgs e)
		{
			if (optGdb.Checked)
			{ EnsureValidTargets(); }
			else
			{
				// Items mode needs a trailing backslash because output paths are built by plain
				// concatenation, e.g. target + base + "_1".
				if (!txtTargetFolder.Text.EndsWith("\\")) { txtTargetFolder.Text += "\\"; }
			}

			if (bValidInputs())
			{
				if (optGdb.Checked)
				{ ConvertToGeodatabase(); }
				else
				{ ConvertToSeparateItems(); }
			}
		}
		#endregion

		#region Support Functions
		private void EnsureValidTargets()
		{
			// Strips the trailing backslash from a geodatabase path, e.g. "out\\results.gdb\\"
			// becomes "out\\results.gdb".
			if (txtTargetFolder.Text.EndsWith(".gdb\\")) 
			{ txtTargetFolder.Text = txtTargetFolder.Text.Substring(0, txtTargetFolder.Text.Length - 1); }
			if (!txtWorkFolder.Text.EndsWith("\\")) { txtWorkFolder.Text += "\\"; }

			mShapefileFolder = Utils.TempFolder;
			Utils.EnsureFolderExists(mShapefileFolder);

			// Intermediate rasters are built here before being moved into the geodatabase;
			// ClearFolders later deletes the whole folder.
			mRasterFolder = txtWorkFolder.Text + "r\\";
			Utils.EnsureFolderExists(mRasterFolder);

			// The geodatabase is created only when no conflict is reported; otherwise bValidInputs
			// reports the same conflict and stops the run.
			if (Utils.GeodatabaseConflictMsg(txtTargetFolder.Text) == "")
			{ EnsureGeodatabaseExists(txtTargetFolder.Text); }
		}

		/// <summary>
		/// Creates a file geodatabase only when no directory exists at the target path, splitting
		/// that path into its parent folder and its name.
		/// </summary>
		private void EnsureGeodatabaseExists(string gdbPath)
		{
			if (!Directory.Exists(txtTargetFolder.Text))
			{
				string folder = Utils.GetFolderFromPath(txtTargetFolder.Text);
				string name = Utils.GetFileFromPath(txtTargetFolder.Text);
				// The workspace factory is created by ProgID through late binding.
				IWorkspaceFactory workspaceFactory = (IWorkspaceFactory)Interaction.CreateObject("esriDataSourcesGDB.FileGDBWorkspaceFactory");
				workspaceFactory.Create(folder, name, null, 0);
			}
		}

		/// <summary>
		/// Collects every problem into one message and treats an empty result as valid; each helper
		/// is expected to return an empty string when its check passes. Conflict checks use the
		/// base name plus "_FLP", the name of the point output.
		/// </summary>
		private bool bValidInputs()
		{
			string msg = Utils.MissingDataMsg(txtFilePath.Text, "Input File");
			msg += Utils.NonNumericMsg(txtFlameLength.Text, "Flame length for top FIL");
			if (chkFLP.Checked || chkFIL.Checked || chkBP.Checked || chkCFLraster.Checked)
			{ msg += Utils.MissingDataMsg(txtBaseName.Text, "Base name for outputs"); }
			msg += Utils.NonNumericMsg(txtCellSize.Text, "Cell size");
			msg += Utils.MissingDataMsg(txtTargetFolder.Text, "Target Folder");

			string newItemName = txtBaseName.Text + "_FLP";
			if (optItems.Checked)
			{
				msg += Utils.ShapefileConflictMsg(txtTargetFolder.Text, newItemName);
			}
			if (optGdb.Checked)
			{
				msg += Utils.GeodatabaseConflictMsg(txtTargetFolder.Text);
				msg += Utils.DatasetConflictMsg(txtTargetFolder.Text, newItemName);
			}

			if (msg == "")
			{ return true; }
			else
			{ MessageBox.Show("Unable to convert:\n" + msg); return false; }
		}

		/// <summary>
		/// The progress total is 4 plus 2 per raster (build, then move), e.g. 20-class mode with
		/// all rasters checked gives 4 + 40 + 2 + 2 = 48 steps.
		/// </summary>
		private void ConvertToGeodatabase()
		{
			ProgressMeter p = new ProgressMeter(false);
			
			int stepTotal = 4;
			if (chkFIL.Checked) { stepTotal += mFILCount * 2; }
			if (chkBP.Checked) { stepTotal += 2; }
			if (chkCFLraster.Checked) { stepTotal += 2; }
			p.Initialize("Convert FLPs", stepTotal);

			p.Message = "Converting text file to feature class";
			string txtPath = Utils.GetFolderFromPath(txtFilePath.Text);
			string txtFile = Utils.GetFileFromPath(txtFilePath.Text);
			string fcName = Utils.NewTempShapefileName;
			string baseName = txtBaseName.Text + "_FLP";
			string bpName = txtBaseName.Text + "_BP";
			string cflName = txtBaseName.Text + "_CFL";
			
			ISpatialReference sr = null;
			// An empty selection leaves sr null, and null is passed on to the import and to every
			// raster.
			if (cboSpatialRef.Text != "") { sr = mSpatialRefs[cboSpatialRef.Text]; }

			// Safe to parse here because bValidInputs already rejected non-numeric cell sizes.
			double cellSize = double.Parse(txtCellSize.Text);

			TxtToFLPAgent importAgent = new TxtToFLPAgent(txtPath, mShapefileFolder);
			// If the import fails, only the progress meter closes and the form stays open.
			if (importAgent.ConvertXYFile(txtFile, "XPos", "YPos", fcName, sr))
			{
				p.PerformStep();
				p.TopMost = true;

				// The imported shapefile keeps its temp name in the temp folder and is copied into
				// the geodatabase as base + "_FLP"; on failure the form stays open so another name
				// can be entered.
				bool bOk = GeoAgent.MoveShapefileToGDB(fcName, mShapefileFolder, baseName, txtTargetFolder.Text);
				if (!bOk)
				{
					MessageBox.Show("Error writing to geodatabase.\nPlease enter another name and try again.");
					p.Close();
					return;
				}

				// Rasters are built from the temp shapefile, not from the geodatabase copy.
				IFeatureClass rasterSource = Utils.OpenFeatureClass(mShapefileFolder, fcName);

				if (chkFIL.Checked)
				{
					// Raster i reads the field prefix + i and is named base + "_" + i, e.g. prefix
					// + "3" becomes base_3.
					string filPrefix = RiskOptions.GetFILPrefix(rasterSource);
					for (int i = 1; i <= mFILCount; i++)
					{
						AttributeToRasterAgent filAgent = new AttributeToRasterAgent(filPrefix + i, rasterSource, sr, cellSize);
						filAgent.MakeRaster(txtBaseName.Text + "_" + i, mRasterFolder);
						p.PerformStep();
						
						GeoAgent.MoveRasterToGDB(txtBaseName.Text + "_" + i, mRasterFolder, txtTargetFolder.Text);
						p.PerformStep();
					}
				}
				if (chkBP.Checked)
				{
					AttributeToRasterAgent bpAgent = new AttributeToRasterAgent("PBurn", rasterSource, sr, cellSize);
					bpAgent.MakeRaster(bpName, mRasterFolder);
					p.PerformStep();

					GeoAgent.MoveRasterToGDB(bpName, mRasterFolder, txtTargetFolder.Text);
					p.PerformStep();
				}

				if (chkCFLraster.Checked)
				{
					string cflField;
					// The field follows the mode, so its units match the label: metres for 20
					// classes, feet for 6.
					if (mFILCount == 20)
					{ cflField = "CFL_m"; }
					else
					{ cflField = "CFL_ft"; }
					AttributeToRasterAgent cflAgent = new AttributeToRasterAgent(cflField, rasterSource, sr, cellSize);
					cflAgent.MakeRaster(cflName, mRasterFolder);
					p.PerformStep();

					GeoAgent.MoveRasterToGDB(cflName, mRasterFolder, txtTargetFolder.Text);
					p.PerformStep();
				}

				// chkAddToMap is hidden in geodatabase mode and is not consulted here; only the
				// point layer is added, and only when chkFLP is checked.
				if (chkFLP.Checked)
				{ 
					Utils.CreateFeatureLayerFromGDB(baseName, txtTargetFolder.Text, null); 
				}

				// Scratch cleanup runs only after every raster has been moved into the
				// geodatabase.
				ClearFolders();
				Utils.ClearTempFolder();
				Close();
			}
			p.Close();
		}

		/// <summary>
		/// Each deletion has its own try block, so one failure does not stop the rest. Each raster
		/// is first deleted as a dataset, and any directory left behind is removed afterwards. This
		/// runs only in geodatabase mode, where both folder fields point at scratch space.
		/// </summary>
		private void ClearFolders()
		{
			if (chkFIL.Checked)
			{
				for (int i = 1; i <= mFILCount; i++)
				{
					try
					{
						// Pumps pending messages before each raster is opened and deleted.
						Application.DoEvents();
						IDataset rasDS = (IDataset)Utils.OpenRasterDataset(mRasterFolder, txtBaseName.Text + "_" + i);
						if (rasDS != null) { rasDS.Delete(); }
					}
					catch { }
					try
					{
						if (Directory.Exists(mRasterFolder + txtBaseName.Text + "_" + i))
						{ Directory.Delete(mRasterFolder + txtBaseName.Text + "_" + i, true); }
					}
					catch { }
				}
			}
			if (chkBP.Checked)
			{
				string bpName = txtBaseName.Text + "_BP";
				try
				{
					Application.DoEvents();
					IDataset rasDS = (IDataset)Utils.OpenRasterDataset(mRasterFolder, bpName);
					if (rasDS != null) { rasDS.Delete(); }
				}
				catch { }
				try
				{
					if (Directory.Exists(mRasterFolder + bpName))
					{ Directory.Delete(mRasterFolder + bpName, true); }
				}
				catch { }
			}
			if (chkCFLraster.Checked)
			{
				string cflName = txtBaseName.Text + "_CFL";
				try
				{
					Application.DoEvents();
					IDataset rasDS = (IDataset)Utils.OpenRasterDataset(mRasterFolder, cflName);
					if (rasDS != null) { rasDS.Delete(); }
				}
				catch { }
				try
				{
					if (Directory.Exists(mRasterFolder + cflName))
					{ Directory.Delete(mRasterFolder + cflName, true); }
				}
				catch { }
			}
			// The "info" subfolder is removed before the raster folder itself.
			try
			{ Directory.Delete(mRasterFolder + "info", true); }
			catch { }
			try
			{ Directory.Delete(mRasterFolder, true); }
			catch { }
			try
			{
				IFeatureDataset shpDS = (IFeatureDataset)Utils.OpenShapefileDataset(mShapefileFolder, txtBaseName.Text + "_FLP");
				if (shpDS != null) { shpDS.Delete(); }
			}
			catch { }
			// Recursively removes the temp shapefile folder together with whatever the import
			// wrote there.
			try
			{ Directory.Delete(mShapefileFolder, true); }
			catch { }
		}

		/// <summary>
		/// Both folder fields point at the target, so outputs are written in place and nothing is
		/// moved or cleaned up. There is one step per raster, e.g. 6-class mode with all rasters
		/// checked gives 4 + 6 + 1 + 1 = 12.
		/// </summary>
		private void ConvertToSeparateItems()
		{
			// Overwrites any values EnsureValidTargets left from an earlier geodatabase attempt.
			mRasterFolder = txtTargetFolder.Text;
			mShapefileFolder = txtTargetFolder.Text;
			
			ProgressMeter p = new ProgressMeter(false);

			int stepTotal = 4;
			if (chkFIL.Checked) { stepTotal += mFILCount; }
			if (chkBP.Checked) { stepTotal+= 1; }
			if (chkCFLraster.Checked) { stepTotal += 1; }
			p.Initialize("Convert FLPs", stepTotal);
			p.Message = "Converting text file to shapefile";
			string txtPath = Utils.GetFolderFromPath(txtFilePath.Text);
			string txtFile = Utils.GetFileFromPath(txtFilePath.Text);
			string flpName = txtBaseName.Text + "_FLP";
			string bpName = txtBaseName.Text + "_BP";
			string cflName = txtBaseName.Text + "_CFL";

			ISpatialReference sr = null;
			if (cboSpatialRef.Text != "") { sr = mSpatialRefs[cboSpatialRef.Text]; }

			double cellSize = double.Parse(txtCellSize.Text);

			TxtToFLPAgent importAgent = new TxtToFLPAgent(txtPath, mShapefileFolder);
			if (importAgent.ConvertXYFile(txtFile, "XPos", "YPos", flpName, sr))
			{
				p.PerformStep();
				p.TopMost = true;

				IFeatureClass rasterSource = Utils.OpenFeatureClass(mShapefileFolder, flpName);

				if (chkFIL.Checked)
				{
					string filPrefix = RiskOptions.GetFILPrefix(rasterSource);
					for (int i = 1; i <= mFILCount; i++)
					{
						AttributeToRasterAgent filAgent = new AttributeToRasterAgent(filPrefix + i, rasterSource, sr, cellSize);
						filAgent.MakeRaster(txtBaseName.Text + "_" + i, mRasterFolder);
						p.PerformStep();
					}
				}
				if (chkBP.Checked)
				{
					AttributeToRasterAgent bpAgent = new AttributeToRasterAgent("PBurn", rasterSource, sr, cellSize);
					bpAgent.MakeRaster(bpName, mRasterFolder);
					p.PerformStep();
				}
				if (chkCFLraster.Checked)
				{
					string cflField;
					if (mFILCount == 20)
					{ cflField = "CFL_m"; }
					else
					{ cflField = "CFL_ft"; }
					AttributeToRasterAgent cflAgent = new AttributeToRasterAgent(cflField, rasterSource, sr, cellSize);
					cflAgent.MakeRaster(cflName, mRasterFolder);
					p.PerformStep();
				}

				if (chkAddToMap.Checked)
				{
					if (chkFLP.Checked)
					{ Utils.CreateLayerFromShapefile(mShapefileFolder, flpName, "Conversion Results"); }
					if (chkFIL.Checked)
					{
						for (int i = 1; i <= mFILCount; i++)
						{ Utils.CreateLayerFromRaster(mRasterFolder + txtBaseName.Text + "_" + i, "Conversion Results"); }
					}
					if (chkBP.Checked) { Utils.CreateLayerFromRaster(mRasterFolder + bpName, "Conversion Results"); }
					if (chkCFLraster.Checked) { Utils.CreateLayerFromRaster(mRasterFolder + cflName, "Conversion Results"); }
					// The temp folder is cleared only when outputs are added to the map; otherwise
					// a success message is shown instead.
					Utils.ClearTempFolder();
				}
				else { MessageBox.Show("Successfully converted " + flpName); }
				Close();
			}
			p.Close();
		}
		#endregion

		#region Non-Event Generated Code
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

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.btnBrowseFilePath = new System.Windows.Forms.Button();
			this.txtFilePath = new System.Windows.Forms.TextBox();
			this.lblInputFile = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.chkAddToMap = new System.Windows.Forms.CheckBox();
			this.label14 = new System.Windows.Forms.Label();
			this.cboSpatialRef = new System.Windows.Forms.ComboBox();
			this.btnBrowseTargetFolder = new System.Windows.Forms.Button();
			this.txtTargetFolder = new System.Windows.Forms.TextBox();
			this.lblTarget = new System.Windows.Forms.Label();
			this.btnBrowseWorkFolder = new System.Windows.Forms.Button();
			this.txtWorkFolder = new System.Windows.Forms.TextBox();
			this.lblWorkFolder = new System.Windows.Forms.Label();
			this.lblFormat = new System.Windows.Forms.Label();
			this.optGdb = new System.Windows.Forms.RadioButton();
			this.optItems = new System.Windows.Forms.RadioButton();
			this.lblOutputs = new System.Windows.Forms.Label();
			this.chkFLP = new System.Windows.Forms.CheckBox();
			this.lblBaseName = new System.Windows.Forms.Label();
			this.chkFIL = new System.Windows.Forms.CheckBox();
			this.chkCFLraster = new System.Windows.Forms.CheckBox();
			this.chkBP = new System.Windows.Forms.CheckBox();
			this.pnlWork = new System.Windows.Forms.Panel();
			this.txtBaseName = new System.Windows.Forms.TextBox();
			this.txtFlameLength = new System.Windows.Forms.TextBox();
			this.lblFlameLength = new System.Windows.Forms.Label();
			this.lblUnits = new System.Windows.Forms.Label();
			this.txtCellSize = new System.Windows.Forms.TextBox();
			this.lblCellSize = new System.Windows.Forms.Label();
			this.pnlWork.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnBrowseFilePath
			// 
			this.btnBrowseFilePath.Location = new System.Drawing.Point(462, 10);
			this.btnBrowseFilePath.Name = "btnBrowseFilePath";
			this.btnBrowseFilePath.Size = new System.Drawing.Size(24, 23);
			this.btnBrowseFilePath.TabIndex = 17;
			this.btnBrowseFilePath.Text = "...";
			this.btnBrowseFilePath.UseVisualStyleBackColor = true;
			this.btnBrowseFilePath.Click += new System.EventHandler(this.btnBrowseFilePath_Click);
			// 
			// txtFilePath
			// 
			this.txtFilePath.Location = new System.Drawing.Point(88, 12);
			this.txtFilePath.Name = "txtFilePath";
			this.txtFilePath.Size = new System.Drawing.Size(368, 20);
			this.txtFilePath.TabIndex = 16;
			this.txtFilePath.TextChanged += new System.EventHandler(this.txtFilePath_TextChanged);
			this.txtFilePath.DoubleClick += new System.EventHandler(this.txtFilePath_DoubleClick);
			// 
			// lblInputFile
			// 
			this.lblInputFile.AutoSize = true;
			this.lblInputFile.Location = new System.Drawing.Point(12, 15);
			this.lblInputFile.Name = "lblInputFile";
			this.lblInputFile.Size = new System.Drawing.Size(50, 13);
			this.lblInputFile.TabIndex = 15;
			this.lblInputFile.Text = "Input File";
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(251, 330);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(76, 23);
			this.btnCancel.TabIndex = 53;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnOK.Location = new System.Drawing.Point(169, 330);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(76, 23);
			this.btnOK.TabIndex = 52;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// chkAddToMap
			// 
			this.chkAddToMap.AutoSize = true;
			this.chkAddToMap.Checked = true;
			this.chkAddToMap.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkAddToMap.Location = new System.Drawing.Point(15, 294);
			this.chkAddToMap.Name = "chkAddToMap";
			this.chkAddToMap.Size = new System.Drawing.Size(118, 17);
			this.chkAddToMap.TabIndex = 120;
			this.chkAddToMap.Text = "Add outputs to map";
			this.chkAddToMap.UseVisualStyleBackColor = true;
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(12, 172);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(87, 13);
			this.label14.TabIndex = 119;
			this.label14.Text = "Spatial reference";
			// 
			// cboSpatialRef
			// 
			this.cboSpatialRef.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboSpatialRef.FormattingEnabled = true;
			this.cboSpatialRef.Location = new System.Drawing.Point(110, 169);
			this.cboSpatialRef.Name = "cboSpatialRef";
			this.cboSpatialRef.Size = new System.Drawing.Size(222, 21);
			this.cboSpatialRef.TabIndex = 118;
			// 
			// btnBrowseTargetFolder
			// 
			this.btnBrowseTargetFolder.Location = new System.Drawing.Point(462, 245);
			this.btnBrowseTargetFolder.Name = "btnBrowseTargetFolder";
			this.btnBrowseTargetFolder.Size = new System.Drawing.Size(24, 23);
			this.btnBrowseTargetFolder.TabIndex = 117;
			this.btnBrowseTargetFolder.Text = "...";
			this.btnBrowseTargetFolder.UseVisualStyleBackColor = true;
			this.btnBrowseTargetFolder.Click += new System.EventHandler(this.btnBrowseTargetFolder_Click);
			// 
			// txtTargetFolder
			// 
			this.txtTargetFolder.Location = new System.Drawing.Point(88, 247);
			this.txtTargetFolder.Name = "txtTargetFolder";
			this.txtTargetFolder.Size = new System.Drawing.Size(368, 20);
			this.txtTargetFolder.TabIndex = 116;
			// 
			// lblTarget
			// 
			this.lblTarget.AutoSize = true;
			this.lblTarget.Location = new System.Drawing.Point(12, 250);
			this.lblTarget.Name = "lblTarget";
			this.lblTarget.Size = new System.Drawing.Size(67, 13);
			this.lblTarget.TabIndex = 115;
			this.lblTarget.Text = "Target folder";
			// 
			// btnBrowseWorkFolder
			// 
			this.btnBrowseWorkFolder.Location = new System.Drawing.Point(458, -1);
			this.btnBrowseWorkFolder.Name = "btnBrowseWorkFolder";
			this.btnBrowseWorkFolder.Size = new System.Drawing.Size(24, 23);
			this.btnBrowseWorkFolder.TabIndex = 127;
			this.btnBrowseWorkFolder.Text = "...";
			this.btnBrowseWorkFolder.UseVisualStyleBackColor = true;
			this.btnBrowseWorkFolder.Click += new System.EventHandler(this.btnBrowseWorkFolder_Click);
			// 
			// txtWorkFolder
			// 
			this.txtWorkFolder.Location = new System.Drawing.Point(84, 1);
			this.txtWorkFolder.Name = "txtWorkFolder";
			this.txtWorkFolder.Size = new System.Drawing.Size(368, 20);
			this.txtWorkFolder.TabIndex = 126;
			// 
			// lblWorkFolder
			// 
			this.lblWorkFolder.AutoSize = true;
			this.lblWorkFolder.Location = new System.Drawing.Point(7, 4);
			this.lblWorkFolder.Name = "lblWorkFolder";
			this.lblWorkFolder.Size = new System.Drawing.Size(62, 13);
			this.lblWorkFolder.TabIndex = 125;
			this.lblWorkFolder.Text = "Work folder";
			// 
			// lblFormat
			// 
			this.lblFormat.AutoSize = true;
			this.lblFormat.Location = new System.Drawing.Point(12, 226);
			this.lblFormat.Name = "lblFormat";
			this.lblFormat.Size = new System.Drawing.Size(74, 13);
			this.lblFormat.TabIndex = 128;
			this.lblFormat.Text = "Output format:";
			// 
			// optGdb
			// 
			this.optGdb.AutoSize = true;
			this.optGdb.Location = new System.Drawing.Point(192, 224);
			this.optGdb.Name = "optGdb";
			this.optGdb.Size = new System.Drawing.Size(89, 17);
			this.optGdb.TabIndex = 129;
			this.optGdb.Text = "Geodatabase";
			this.optGdb.UseVisualStyleBackColor = true;
			this.optGdb.CheckedChanged += new System.EventHandler(this.optGdb_CheckedChanged);
			// 
			// optItems
			// 
			this.optItems.AutoSize = true;
			this.optItems.Checked = true;
			this.optItems.Location = new System.Drawing.Point(92, 224);
			this.optItems.Name = "optItems";
			this.optItems.Size = new System.Drawing.Size(97, 17);
			this.optItems.TabIndex = 130;
			this.optItems.TabStop = true;
			this.optItems.Text = "Individual items";
			this.optItems.UseVisualStyleBackColor = true;
			this.optItems.CheckedChanged += new System.EventHandler(this.optSeparate_CheckedChanged);
			// 
			// lblOutputs
			// 
			this.lblOutputs.AutoSize = true;
			this.lblOutputs.Location = new System.Drawing.Point(12, 46);
			this.lblOutputs.Name = "lblOutputs";
			this.lblOutputs.Size = new System.Drawing.Size(47, 13);
			this.lblOutputs.TabIndex = 131;
			this.lblOutputs.Text = "Outputs:";
			// 
			// chkFLP
			// 
			this.chkFLP.AutoSize = true;
			this.chkFLP.Checked = true;
			this.chkFLP.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkFLP.Location = new System.Drawing.Point(27, 62);
			this.chkFLP.Name = "chkFLP";
			this.chkFLP.Size = new System.Drawing.Size(116, 17);
			this.chkFLP.TabIndex = 132;
			this.chkFLP.Text = "FLP point shapefile";
			this.chkFLP.UseVisualStyleBackColor = true;
			// 
			// lblBaseName
			// 
			this.lblBaseName.AutoSize = true;
			this.lblBaseName.Location = new System.Drawing.Point(24, 129);
			this.lblBaseName.Name = "lblBaseName";
			this.lblBaseName.Size = new System.Drawing.Size(99, 13);
			this.lblBaseName.TabIndex = 133;
			this.lblBaseName.Text = "Outputs base name";
			// 
			// chkFIL
			// 
			this.chkFIL.AutoSize = true;
			this.chkFIL.Checked = true;
			this.chkFIL.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkFIL.Location = new System.Drawing.Point(149, 62);
			this.chkFIL.Name = "chkFIL";
			this.chkFIL.Size = new System.Drawing.Size(75, 17);
			this.chkFIL.TabIndex = 137;
			this.chkFIL.Text = "FIL rasters";
			this.chkFIL.UseVisualStyleBackColor = true;
			// 
			// chkCFLraster
			// 
			this.chkCFLraster.AutoSize = true;
			this.chkCFLraster.Checked = true;
			this.chkCFLraster.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkCFLraster.Location = new System.Drawing.Point(305, 62);
			this.chkCFLraster.Name = "chkCFLraster";
			this.chkCFLraster.Size = new System.Drawing.Size(74, 17);
			this.chkCFLraster.TabIndex = 143;
			this.chkCFLraster.Text = "CFL raster";
			this.chkCFLraster.UseVisualStyleBackColor = true;
			// 
			// chkBP
			// 
			this.chkBP.AutoSize = true;
			this.chkBP.Checked = true;
			this.chkBP.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkBP.Location = new System.Drawing.Point(230, 62);
			this.chkBP.Name = "chkBP";
			this.chkBP.Size = new System.Drawing.Size(69, 17);
			this.chkBP.TabIndex = 140;
			this.chkBP.Text = "BP raster";
			this.chkBP.UseVisualStyleBackColor = true;
			// 
			// pnlWork
			// 
			this.pnlWork.Controls.Add(this.txtWorkFolder);
			this.pnlWork.Controls.Add(this.lblWorkFolder);
			this.pnlWork.Controls.Add(this.btnBrowseWorkFolder);
			this.pnlWork.Location = new System.Drawing.Point(5, 274);
			this.pnlWork.Name = "pnlWork";
			this.pnlWork.Size = new System.Drawing.Size(481, 23);
			this.pnlWork.TabIndex = 145;
			this.pnlWork.Visible = false;
			// 
			// txtBaseName
			// 
			this.txtBaseName.Location = new System.Drawing.Point(129, 127);
			this.txtBaseName.MaxLength = 9;
			this.txtBaseName.Name = "txtBaseName";
			this.txtBaseName.Size = new System.Drawing.Size(71, 20);
			this.txtBaseName.TabIndex = 146;
			this.txtBaseName.Text = "demo";
			// 
			// txtFlameLength
			// 
			this.txtFlameLength.Location = new System.Drawing.Point(175, 92);
			this.txtFlameLength.Name = "txtFlameLength";
			this.txtFlameLength.Size = new System.Drawing.Size(42, 20);
			this.txtFlameLength.TabIndex = 148;
			this.txtFlameLength.Text = "20";
			this.txtFlameLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtFlameLength.TextChanged += new System.EventHandler(this.txtFlameLength_TextChanged);
			// 
			// lblFlameLength
			// 
			this.lblFlameLength.AutoSize = true;
			this.lblFlameLength.Location = new System.Drawing.Point(24, 95);
			this.lblFlameLength.Name = "lblFlameLength";
			this.lblFlameLength.Size = new System.Drawing.Size(141, 13);
			this.lblFlameLength.TabIndex = 147;
			this.lblFlameLength.Text = "Flame length to use for FIL6:";
			// 
			// lblUnits
			// 
			this.lblUnits.AutoSize = true;
			this.lblUnits.Location = new System.Drawing.Point(223, 95);
			this.lblUnits.Name = "lblUnits";
			this.lblUnits.Size = new System.Drawing.Size(25, 13);
			this.lblUnits.TabIndex = 149;
			this.lblUnits.Text = "feet";
			// 
			// txtCellSize
			// 
			this.txtCellSize.Location = new System.Drawing.Point(110, 196);
			this.txtCellSize.Name = "txtCellSize";
			this.txtCellSize.Size = new System.Drawing.Size(46, 20);
			this.txtCellSize.TabIndex = 154;
			this.txtCellSize.Text = "30";
			this.txtCellSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblCellSize
			// 
			this.lblCellSize.AutoSize = true;
			this.lblCellSize.Location = new System.Drawing.Point(13, 199);
			this.lblCellSize.Name = "lblCellSize";
			this.lblCellSize.Size = new System.Drawing.Size(45, 13);
			this.lblCellSize.TabIndex = 153;
			this.lblCellSize.Text = "Cell size";
			// 
			// ConvertFLPWin
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(495, 359);
			this.Controls.Add(this.txtCellSize);
			this.Controls.Add(this.lblCellSize);
			this.Controls.Add(this.lblUnits);
			this.Controls.Add(this.txtFlameLength);
			this.Controls.Add(this.lblFlameLength);
			this.Controls.Add(this.txtBaseName);
			this.Controls.Add(this.pnlWork);
			this.Controls.Add(this.chkCFLraster);
			this.Controls.Add(this.chkBP);
			this.Controls.Add(this.chkFIL);
			this.Controls.Add(this.lblBaseName);
			this.Controls.Add(this.chkFLP);
			this.Controls.Add(this.lblOutputs);
			this.Controls.Add(this.optItems);
			this.Controls.Add(this.optGdb);
			this.Controls.Add(this.lblFormat);
			this.Controls.Add(this.chkAddToMap);
			this.Controls.Add(this.label14);
			this.Controls.Add(this.cboSpatialRef);
			this.Controls.Add(this.btnBrowseTargetFolder);
			this.Controls.Add(this.txtTargetFolder);
			this.Controls.Add(this.lblTarget);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnBrowseFilePath);
			this.Controls.Add(this.txtFilePath);
			this.Controls.Add(this.lblInputFile);
			this.Name = "ConvertFLPWin";
			this.Text = "Convert FLPs";
			this.pnlWork.ResumeLayout(false);
			this.pnlWork.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion


		#endregion

		#region Components and Controls
		/// <summary>
		/// Stays null unless components are added to it, so Dispose checks it before disposing.
		/// </summary>
		private IContainer components = null;


		private Button btnBrowseFilePath;
		protected internal TextBox txtFilePath;
		private Label lblInputFile;
		private Button btnCancel;
		private Button btnOK;
		private CheckBox chkAddToMap;
		private Label label14;
		private ComboBox cboSpatialRef;
		private Button btnBrowseTargetFolder;
		protected internal TextBox txtTargetFolder;
		private Label lblTarget;
		private Button btnBrowseWorkFolder;
		private TextBox txtWorkFolder;
		private Label lblWorkFolder;
		private Label lblFormat;
		protected internal RadioButton optGdb;
		private RadioButton optItems;
		private Label lblOutputs;
		private CheckBox chkFLP;
		private Label lblBaseName;
		private CheckBox chkFIL;
		private CheckBox chkCFLraster;
		private CheckBox chkBP;
		private Panel pnlWork;
		private TextBox txtBaseName;
		private TextBox txtFlameLength;
		private Label lblFlameLength;
		private Label lblUnits;
		private TextBox txtCellSize;
		private Label lblCellSize;
		#endregion
	}
}
