/*
 * Converts the FLP text files checked in a source folder into point shapefiles, and optionally
 * into per-FIL, burn probability and CFL rasters, which are written either straight to a target
 * folder or into a file geodatabase by way of work folders. SetupForFLP fills in the defaults, and
 * choosing a source folder fills the checklist. Convert then normalizes the paths, builds one base
 * name per checked file, picks the output folders, validates the inputs and runs ConvertFiles.
 * ConvertFiles loops over the checked files and calls ConvertToGeodatabase or
 * ConvertToSeparateItems for each one. The fields set before that loop (base names, folders,
 * spatial reference, cell size and the text agent) are state that both converters share.
 */
using System;
using Microsoft.VisualBasic;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.DataSourcesRaster;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;

namespace ArcFuels
{
  internal class BatchConvertFLPWin : Form
  {
    /// <summary>
    /// Stays null until a spatial reference is picked in the combo. It is then passed unchanged to
    /// the text conversion and to every raster agent.
    /// </summary>
    private ISpatialReference mSpatialRef = null;
    /// <summary>
    /// Keyed by the combo's display text, filled by Utils.LoadSpatialReferences, and looked up with
    /// cboSpatialRef.Text in ConvertFiles.
    /// </summary>
    private Dictionary<string, ISpatialReference> mSpatialRefs;
    private double mCellSize;
    /// <summary>
    /// Holds one base name per checked item, in the same order as lstFiles.CheckedItems, so index i
    /// in ConvertFiles matches the i-th checked file. An empty string marks a rename prompt that
    /// was cancelled.
    /// </summary>
    private List<string> mBaseNames;
    /// <summary>
    /// Set to the target folder for individual items, or to Utils.TempFolder for the geodatabase
    /// option.
    /// </summary>
    private string mShapefileFolder;
    /// <summary>
    /// Set to the target folder for individual items, or to the work folder plus "r\" for the
    /// geodatabase option.
    /// </summary>
    private string mRasterFolder;
    /// <summary>
    /// Created again on each Convert run from the source folder and mShapefileFolder, so it must be
    /// built after those folders are chosen.
    /// </summary>
    private TxtToFLPAgent mTxtToFLPAgent;
    private Label label1;
    private Label lblSourceFolder;
    private Button btnBrowseSourceFolder;
    private TextBox txtSourceFolder;
    private Button btnClose;
    private Button btnConvert;
    private Label label4;
    private CheckBox chkAddToMap;
    private Label label14;
    private ComboBox cboSpatialRef;
    private CheckedListBox lstFiles;
    private System.ComponentModel.IContainer components = null;
    private Panel pnlWork;
    private TextBox txtWorkFolder;
    private Label lblWorkFolder;
    private Button btnBrowseWorkFolder;
    private RadioButton optItems;
    protected internal RadioButton optGdb;
    private Label lblFormat;
    private Button btnBrowseTargetFolder;
    protected internal TextBox txtTargetFolder;
    private Label lblTarget;
    private Label lblUnits;
    private TextBox txtFlameLength6;
    private Label lblFlameLength;
    private Label label2;
    private TextBox txtFlameLength20;
    private Label label3;
    private CheckBox chkCFLraster;
    private CheckBox chkBP;
    private CheckBox chkFIL;
    private CheckBox chkFLP;
    private Label lblOutputs;
    private TextBox txtCellSize;
    private Label lblCellSize;

    internal BatchConvertFLPWin()
    {
      InitializeComponent();

      ToolTip tt = new System.Windows.Forms.ToolTip();
      tt.SetToolTip(lblSourceFolder, "Folder containing the FLP text files to be converted");
      tt.SetToolTip(txtSourceFolder, "Folder containing the FLP text files to be converted");
    }

    /// <summary>
    /// Must run before the form is shown, because the spatial reference dictionary is created only
    /// here. The display-mode calls bracket the setup. optItems is checked by the designer, so the
    /// target normally starts as the plain output folder.
    /// </summary>
    internal void SetupForFLP()
    {
      UIMode.StartDisplayMode();

      //set defaults for raster inputs
      this.txtFlameLength6.Text = RiskOptions.TopFIL6Value.ToString();
      this.txtFlameLength20.Text = RiskOptions.TopFIL20Value.ToString();

      //set up spatial references
      this.mSpatialRefs = new Dictionary<string, ISpatialReference>();
      Utils.LoadSpatialReferences(cboSpatialRef, mSpatialRefs);

      //set up for geodatabase option by default
      if (optGdb.Checked)
      {
        // The string is appended with no separator added.
        txtTargetFolder.Text = AFProject.OutputFolder + "results.gdb";
      }
      else
      {
        txtTargetFolder.Text = AFProject.OutputFolder; 
      }
      // The work folder is used only by the geodatabase option, where rasters go to its "r\"
      // subfolder.
      txtWorkFolder.Text = AFProject.OutputFolder;
	  
      UIMode.EndDisplayMode();
    }


    private void btnBrowseSourceFolder_Click(object sender, EventArgs e)
    {
      Utils.BrowseForFolder("Select Source Folder", AFProject.ArcFuelsFolder, txtSourceFolder);
    }

    /// <summary>
    /// The file list is rebuilt on every edit, so any checks made earlier are lost. A missing
    /// folder is reported unless the path is still being typed into the box.
    /// </summary>
    private void txtSourceFolder_TextChanged(object sender, EventArgs e)
    {
      this.lstFiles.Items.Clear();
      // Blank text leaves the list empty and shows no message.
      if (txtSourceFolder.Text.Trim() == "") return;

      if (Directory.Exists(txtSourceFolder.Text))
      {
        // Only top-level *.txt files are listed, by name only; ConvertFiles joins each name back
        // onto the source folder text.
        foreach (FileInfo fi in new DirectoryInfo(txtSourceFolder.Text).GetFiles("*.txt"))
        {
          this.lstFiles.Items.Add(fi.Name);
        }
      }
      else if (!txtSourceFolder.Focused)
      {
        MessageBox.Show("Folder not found:\n" + this.txtSourceFolder.Text);
      }
    }

    /// <summary>
    /// Text that cannot be parsed, such as "2x", leaves the last good RiskOptions value in place.
    /// bValidInputs reports the bad text when Convert is pressed.
    /// </summary>
    private void txtFlameLength6_TextChanged(object sender, EventArgs e)
    {
      float result;
      if (float.TryParse(txtFlameLength6.Text, out result))
      {
        RiskOptions.TopFIL6Value = result;
      }
    }

    private void txtFlameLength20_TextChanged(object sender, EventArgs e)
    {
      float result;
      if (float.TryParse(txtFlameLength20.Text, out result))
      {
        RiskOptions.TopFIL20Value = result;
      }
    }

    /// <summary>
    /// Both radio handlers fire when the choice switches, so each acts only for the button that
    /// became checked. Switching resets the target text and discards any path that was browsed.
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
        // In item mode the work folder follows the target folder.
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

    private void btnConvert_Click(object sender, EventArgs e)
    {
      // Detaching the handler stops the appended backslash from firing
      // txtSourceFolder_TextChanged, which would rebuild the list and lose every check.
      txtSourceFolder.TextChanged -= txtSourceFolder_TextChanged;
      if (!txtSourceFolder.Text.EndsWith(@"\"))
      {
        txtSourceFolder.Text += @"\";
      }
      txtSourceFolder.TextChanged += txtSourceFolder_TextChanged;
      // For the geodatabase option, EnsureValidTargets strips this backslash again after ".gdb".
      if (!txtTargetFolder.Text.EndsWith(@"\"))
      {
        txtTargetFolder.Text += @"\";
      }
      // Names are settled first, because the rename prompts must finish before any output path is
      // used. Targets are set before validation, so the folders exist when conversion starts.
      EnsureValidOutputNames();
      if (optGdb.Checked)
      {
        EnsureValidTargets();
      }
      else
      {
        // Item mode writes the shapefile and rasters straight into the target folder.
        mShapefileFolder = txtTargetFolder.Text;
        mRasterFolder = txtTargetFolder.Text;
      }
      if (bValidInputs())
      {
        ConvertFiles();
      }
    }

    /// <summary>
    /// Drops the last four characters, which is the ".txt" extension of every listed file. A rename
    /// is prompted only when the name is longer than 10 characters and a raster output is checked.
    /// For example, "ridge_north.txt" gives "ridge_north" (11 characters), which prompts with
    /// "ridge_nort" as the default. With only the FLP output checked, the long name is kept.
    /// </summary>
    private void EnsureValidOutputNames()
    {
      mBaseNames = new List<string>();

      for (int i = 0; i < this.lstFiles.CheckedItems.Count; i++)
      {
        string sName = this.lstFiles.CheckedItems[i].ToString();
        sName = sName.Substring(0, sName.Length - 4);

        if (sName.Length > 10 && (this.chkFIL.Checked ||
                                  this.chkBP.Checked  ||
                                  this.chkCFLraster.Checked))
        {
          mBaseNames.Add(NewNameQuery(sName));
        }
        else
        {
          mBaseNames.Add(sName);
        }
      }
    }
    /// <summary>
    /// InputBox returns "" on Cancel, and that empty name makes ConvertFiles count the file as a
    /// failure. The duplicate loop checks only the names already added, which belong to earlier
    /// checked files, and asks again until the name is unused or the prompt is cancelled.
    /// </summary>
    private string NewNameQuery(string oldName)
    {
      string newName = Microsoft.VisualBasic.Interaction.InputBox(
        "The name " + oldName + " is too long.\nPlease provide a new name with 10 or fewer characters.",
        "Name too long", oldName.Substring(0, 10), 100, 100);
      if (newName == "")
      {
        //cancelled
        return "";
      }
      else
      {
        while (mBaseNames.Contains(newName))
        {
          newName = Microsoft.VisualBasic.Interaction.InputBox(
            "That name is already in use.\nPlease provide a new name with 10 or fewer characters.",
            "New name", newName, 100, 100);
          if (newName == "")
          {
            //cancelled
            return "";
          }
        }
        return newName;
      }
    }

    /// <summary>
    /// Trimming the trailing backslash makes the path name the geodatabase itself, for example
    /// "C:\out\results.gdb\" becomes "C:\out\results.gdb". The temporary shapefile and raster
    /// folders are deleted at the end of ConvertFiles.
    /// </summary>
    private void EnsureValidTargets()
    {
      //make sure target is in proper form
      if (txtTargetFolder.Text.EndsWith(".gdb\\"))
      {
        txtTargetFolder.Text = txtTargetFolder.Text.Substring(0, txtTargetFolder.Text.Length - 1);
      }
      if (!txtWorkFolder.Text.EndsWith(@"\"))
      {
        txtWorkFolder.Text += @"\";
      }
      
      //set the temporary folders to use for intermediate outputs
      mShapefileFolder = Utils.TempFolder;
      Utils.EnsureFolderExists(mShapefileFolder);
      mRasterFolder = txtWorkFolder.Text + "r\\";
      Utils.EnsureFolderExists(mRasterFolder);
      
      //see if the target exists, before trying to create it
      if (Utils.GeodatabaseConflictMsg(txtTargetFolder.Text) == "")
      {
        //create the target if needed
        EnsureGeodatabaseExists(txtTargetFolder.Text);
      }
    }

    /// <summary>
    /// Splits the target text into its parent folder and name, then creates a file geodatabase
    /// through an ArcObjects factory made from its ProgID. If a directory already exists at that
    /// path, nothing is done.
    /// </summary>
    private void EnsureGeodatabaseExists(string gdbPath)
    {
      if (!System.IO.Directory.Exists(txtTargetFolder.Text))
      {
        string folderPath = Utils.GetFolderFromPath(txtTargetFolder.Text);
        string gdbName = Utils.GetFileFromPath(txtTargetFolder.Text);
        IWorkspaceFactory workspaceFactory = (IWorkspaceFactory)Interaction.CreateObject("esriDataSourcesGDB.FileGDBWorkspaceFactory");
        workspaceFactory.Create(folderPath, gdbName, null, 0);
      }
    }

    /// <summary>
    /// Every check appends its message, so one box lists all problems at once. The method returns
    /// true only when every message is empty.
    /// </summary>
    private bool bValidInputs()
    {
      //variables for testing valid inputs
      string sMsg = "";

      //source folder must be a valid path
      sMsg += Utils.MissingDataMsg(txtSourceFolder.Text, "Source Folder");
 
      //test for valid flame length 6
      sMsg += Utils.NonNumericMsg(this.txtFlameLength6.Text, "Flame length for top English FIL");

      //test for valid flame length 20
      sMsg += Utils.NonNumericMsg(this.txtFlameLength20.Text, "Flame length for top Metric FIL");

      //test for missing target folder or geodatabase
      sMsg += Utils.MissingDataMsg(txtTargetFolder.Text, "Target Folder");

      //test for valid cell size
      sMsg += Utils.NonNumericMsg(this.txtCellSize.Text, "Cell size");

      //target geodatabase can't already exist
      if (optGdb.Checked)
      {
        // This check applies only in geodatabase mode; item mode checks shapefile conflicts for
        // each file inside ConvertFiles.
        sMsg += Utils.GeodatabaseConflictMsg(txtTargetFolder.Text);
      }

      if (sMsg == "")
      {
        return true;
      }
      else
      {
        MessageBox.Show("Unable to convert:\n" + sMsg);
        return false;
      }
    }

    private void ConvertFiles()
    {
      int nSuccess = 0;
      int nFailures = 0;
      string badNames = "";

      ProgressMeter pm = new ProgressMeter();
      // Sized to the checked count plus 2, and PerformStep advances once per processed file.
      pm.Initialize("Convert to Shapefiles", this.lstFiles.CheckedItems.Count + 2);
      pm.Message = "Converting text files to shapefiles";

      if (cboSpatialRef.Text != "")
      {
        // If nothing is selected, mSpatialRef keeps whatever it already held, which is null on the
        // first run.
        mSpatialRef = mSpatialRefs[cboSpatialRef.Text];
      }
      // Parsing here cannot fail on non-numeric text, because bValidInputs has already rejected
      // it.
      mCellSize = double.Parse(txtCellSize.Text);
      mTxtToFLPAgent = new TxtToFLPAgent(this.txtSourceFolder.Text, mShapefileFolder);

      for (int i = 0; i < this.lstFiles.CheckedItems.Count; i++)
      {
        string filename = this.lstFiles.CheckedItems[i].ToString();
        string sFilename = txtSourceFolder.Text + filename;
        // An empty base name comes from a cancelled rename prompt.
        if (mBaseNames[i] == "")
        {
          badNames += filename + " has too many chars\n";
          nFailures++;
        }
        else if (Utils.InvalidFileMsg(sFilename, "FLP Text") != "")
        {
          badNames += Utils.InvalidFileMsg(sFilename, "FLP Text") + "\n";
          nFailures++;
        }
        else
        {
          string sOutputName1 = mBaseNames[i] + "_FLP";
        
          if (optGdb.Checked)
          {
            //geodatabase option
            if (ConvertToGeodatabase(filename, mBaseNames[i]))
            {
              nSuccess++;
            }
            else
            {
              badNames += filename + " could not be converted\n";
              nFailures++;
            }
          }
          else
          {
            //Shapefile option
            if (Utils.ShapefileConflictMsg(mShapefileFolder, sOutputName1) != "")
            {
              badNames += Utils.ShapefileConflictMsg(mShapefileFolder, sOutputName1) + "\n";
              nFailures++;
            }
            else
            {
              if (ConvertToSeparateItems(filename, mBaseNames[i]))
              {
                nSuccess++;
              }
              else
              {
                badNames += filename + " could not be converted\n";
                nFailures++;
              }
            }
          }
        }

        // DoEvents lets the progress meter's cancel request be processed. A cancel stops the loop
        // before that file's step, and the summary counts only the files handled so far.
        System.Windows.Forms.Application.DoEvents();
        if (pm.bCancel)
        {
          break;
        }
        pm.PerformStep();
        pm.TopMost = true;
      }
      pm.Close();

      string outString = "";
      // For example, 3 successes and 1 failure give "Successfully converted 3 files", then "Unable
      // to convert 1 files:" followed by the reasons collected in badNames.
      if (nSuccess > 0)
      {
        outString = "Successfully converted " + nSuccess + " files";
      }
      else
      {
        outString = "No files were converted.";
      }
      if (nFailures > 0)
      {
        outString = outString + "\nUnable to convert " + nFailures + " files:\n" + badNames;
      }

      MessageBox.Show(outString, "Finished");

      // In geodatabase mode the temporary raster and shapefile folders are removed, and any
      // failure to delete them is ignored.
      if (optGdb.Checked)
      {
        try
        {
          System.IO.Directory.Delete(mRasterFolder, true);
        }
        catch
        {
        }
        try
        {
          System.IO.Directory.Delete(mShapefileFolder, true);
        }
        catch
        {
        }
      }
    }

    /// <summary>
    /// Converts the XY text into a temporary shapefile, moves it into the geodatabase as base_FLP,
    /// then builds the checked rasters in mRasterFolder and moves each one into the geodatabase.
    /// Returns false if the text conversion or the move fails, and ConvertFiles then records the
    /// file as not converted.
    /// </summary>
    private bool ConvertToGeodatabase(string inFilename, string sBaseName)
    {
      //name the temp shapefile
      string sTempName = Utils.NewTempShapefileName;

      //name the outputs
      string sOutputName1 = sBaseName + "_FLP";
      string sOutputName2 = sBaseName + "_BP";
      string sOutputName3 = sBaseName + "_CFL";
      // For a 10-character base name the CFL raster name drops the underscore, so "ridge_nort"
      // gives "ridge_nortCFL" rather than "ridge_nort_CFL".
      if (sBaseName.Length == 10)
      {
        //need to eliminate the underscore
        sOutputName3 = sBaseName + "CFL";
      }


      // The text file is read through the agent's source folder, using its "XPos" and "YPos"
      // columns as point coordinates.
      if (mTxtToFLPAgent.ConvertXYFile(inFilename, "XPos", "YPos", sTempName, mSpatialRef))
      {
        //move temp shapefile to gdb
        bool bSuccess = GeoAgent.MoveShapefileToGDB(sTempName, mShapefileFolder, sOutputName1, txtTargetFolder.Text);
        if (!bSuccess)
        {
          MessageBox.Show("Error writing to geodatabase.\nPlease enter another name and try again.");
          return false;
        }

        //get max fil, field prefix
        IFeatureClass pFLPfc = Utils.OpenFeatureClass(mShapefileFolder, sTempName);
        // The FIL count taken from the temporary shapefile sets how many FIL rasters are made and
        // which CFL field is used: 20 selects "CFL_m", and any other count selects "CFL_ft".
        int nFILCount = RiskOptions.GetFILCount(pFLPfc);

        if (this.chkFIL.Checked)
        {
          string sPrefix = RiskOptions.GetFILPrefix(pFLPfc);

          //convert each fil to an output raster
          for (int i = 1; i <= nFILCount; i++)
          {
            // FIL fields are numbered from 1, so a prefix "FIL" and a count of 6 give rasters
            // base_1 through base_6.
            AttributeToRasterAgent filToRaster = new AttributeToRasterAgent(sPrefix + i, pFLPfc, mSpatialRef, mCellSize);
            filToRaster.MakeRaster(sBaseName + "_" + i, mRasterFolder);
            GeoAgent.MoveRasterToGDB(sBaseName + "_" + i, mRasterFolder, txtTargetFolder.Text);
          }
        }

        if (this.chkBP.Checked)
        {
          //convert PBURN to output raster
          AttributeToRasterAgent bpToRaster = new AttributeToRasterAgent("PBurn", pFLPfc, mSpatialRef, mCellSize);
          bpToRaster.MakeRaster(sOutputName2, mRasterFolder);
          GeoAgent.MoveRasterToGDB(sOutputName2, mRasterFolder, txtTargetFolder.Text);
        }

        if (this.chkCFLraster.Checked)
        {
          //convert cfl to output raster
          string sCFLfield;
          if (nFILCount == 20)
          {
            sCFLfield = "CFL_m";
          }
          else
          {
            sCFLfield = "CFL_ft";
          }
          AttributeToRasterAgent cflRaster = new AttributeToRasterAgent(sCFLfield, pFLPfc, mSpatialRef, mCellSize);
          cflRaster.MakeRaster(sOutputName3, mRasterFolder);
          GeoAgent.MoveRasterToGDB(sOutputName3, mRasterFolder, txtTargetFolder.Text);
        }

        //get .lyr files created and added to toc
        if (this.chkFLP.Checked)
        {
          // In geodatabase mode only the FLP feature class gets a layer; rasters are not added to
          // the map here.
          Utils.CreateFeatureLayerFromGDB(sOutputName1, txtTargetFolder.Text, null);  //accept default .lyr output name
        }

        //clear the temp folder
        Utils.ClearTempFolder();

        //delete unnecessary outputs
        ClearFolders(sBaseName, nFILCount);

        return true;
      }
      else
      {
        return false;
      }
    }

    /// <summary>
    /// For each raster output that is checked, deletes the dataset through ArcObjects and then any
    /// directory of the same name left in mRasterFolder. Each step has its own try block, so one
    /// failure does not stop the rest. It also removes the "info" folder and the base_FLP shapefile
    /// dataset in mShapefileFolder.
    /// </summary>
    private void ClearFolders(string sBaseName, int nFILCount)
    {
      //delete existing raster datasets and folders
      if (this.chkFIL.Checked)
      {
        for (int i = 1; i <= nFILCount; i++)
        {
          try
          {
            // DoEvents keeps the form responsive between dataset deletions.
            System.Windows.Forms.Application.DoEvents();
            IDataset pDS = (IDataset)Utils.OpenRasterDataset(mRasterFolder, sBaseName + "_" + i);
            if (pDS != null) { pDS.Delete(); }
          }
          catch
          {
          }
          try
          {
            if (System.IO.Directory.Exists(mRasterFolder + sBaseName + "_" + i))
            {
              System.IO.Directory.Delete(mRasterFolder + sBaseName + "_" + i, true);
            }
          }
          catch
          {
          }
        }
      }
      if (this.chkBP.Checked)
      {
        string sOutputName2 = sBaseName + "_BP";
        try
        {
          System.Windows.Forms.Application.DoEvents();
          IDataset pDS = (IDataset)Utils.OpenRasterDataset(mRasterFolder, sOutputName2);
          if (pDS != null) { pDS.Delete(); }
        }
        catch
        {
        }
        try
        {
          if (System.IO.Directory.Exists(mRasterFolder + sOutputName2))
          {
            System.IO.Directory.Delete(mRasterFolder + sOutputName2, true);
          }
        }
        catch
        {
        }
      }
      if (this.chkCFLraster.Checked)
      {
        string sOutputName3 = sBaseName + "_CFL";
        try
        {
          System.Windows.Forms.Application.DoEvents();
          IDataset pDS = (IDataset)Utils.OpenRasterDataset(mRasterFolder, sOutputName3);
          if (pDS != null) { pDS.Delete(); }
        }
        catch
        {
        }
        try
        {
          if (System.IO.Directory.Exists(mRasterFolder + sOutputName3))
          {
            System.IO.Directory.Delete(mRasterFolder + sOutputName3, true);
          }
        }
        catch
        {
        }
      }
      //delete raster info folder if it exists
      try
      {
        System.IO.Directory.Delete(mRasterFolder + "info", true);
      }
      catch
      {
      }

      //delete FLP dataset
      try
      {
        IFeatureDataset pDS = Utils.OpenShapefileDataset(mShapefileFolder, sBaseName + "_FLP");
        if (pDS != null) { pDS.Delete(); }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Writes the FLP shapefile and rasters directly into the target folder. The temporary folder
    /// is cleared only after layers are added to the map. Tells whether the conversion succeeded.
    /// </summary>
    private bool ConvertToSeparateItems(string inFilename, string sBaseName)
    {
      string sOutputName1 = sBaseName + "_FLP";
      string sOutputName2 = sBaseName + "_BP";
      string sOutputName3 = sBaseName + "_CFL";
      if (sBaseName.Length == 10)
      {
        //need to eliminate the underscore
        sOutputName3 = sBaseName + "CFL";
      }

      // In this mode the shapefile is written directly as base_FLP in the target folder, with no
      // temporary name.
      if (mTxtToFLPAgent.ConvertXYFile(inFilename, "XPos", "YPos", sOutputName1, mSpatialRef))
      {
        //get max fil, field prefix
        IFeatureClass pFLPfc = Utils.OpenFeatureClass(mShapefileFolder, sOutputName1);
        int nFILCount = RiskOptions.GetFILCount(pFLPfc);

        if (this.chkFIL.Checked)
        {
          string sPrefix = RiskOptions.GetFILPrefix(pFLPfc);

          //convert each fil to an output raster
          for (int i = 1; i <= nFILCount; i++)
          {
            AttributeToRasterAgent filToRaster = new AttributeToRasterAgent(sPrefix + i, pFLPfc, mSpatialRef, mCellSize);
            // Rasters are made in mRasterFolder, which is the target folder in this mode, and are
            // not moved afterwards.
            filToRaster.MakeRaster(sBaseName + "_" + i, mRasterFolder);
          }
        }

        if (this.chkBP.Checked)
        {
          //convert PBURN to output raster
          AttributeToRasterAgent bpToRaster = new AttributeToRasterAgent("PBurn", pFLPfc, mSpatialRef, mCellSize);
          bpToRaster.MakeRaster(sOutputName2, mRasterFolder);
        }

        if (this.chkCFLraster.Checked)
        {
          //convert cfl to output raster
          string sCFLfield;
          if (nFILCount == 20)
          {
            sCFLfield = "CFL_m";
          }
          else
          {
            sCFLfield = "CFL_ft";
          }
          AttributeToRasterAgent cflRaster = new AttributeToRasterAgent(sCFLfield, pFLPfc, mSpatialRef, mCellSize);
          cflRaster.MakeRaster(sOutputName3, mRasterFolder);
        }

        //if the option is checked, add all outputs to map
        if (this.chkAddToMap.Checked)
        {
          if (this.chkFLP.Checked)
          {
            //create new group layer in TOC
            Utils.CreateLayerFromShapefile(mShapefileFolder, sOutputName1, "Conversion Results");  //pass the groupLayerName
          }
          if (this.chkFIL.Checked)
          {
            for (int i = 1; i <= nFILCount; i++)
            {
              Utils.CreateLayerFromRaster(mRasterFolder + sBaseName + "_" + i, "Conversion Results");
            }
          }
          if (this.chkBP.Checked)
          {
            Utils.CreateLayerFromRaster(mRasterFolder + sOutputName2, "Conversion Results");
          }
          if (this.chkCFLraster.Checked)
          {
            Utils.CreateLayerFromRaster(mRasterFolder + sOutputName3, "Conversion Results");
          }
        }

        // The temp folder is cleared only after the layers have been created from the output
        // paths.
        Utils.ClearTempFolder();
        return true;
      }
      return false;
    }

    private void btnClose_Click(object sender, EventArgs e)
    {
      this.Close();
    }

    #region Windows Form Designer generated code

    protected override void Dispose( bool disposing )
    {
      // The designer's components container is disposed only when disposing is true and the
      // container exists.
      if( disposing && components != null) components.Dispose();
      base.Dispose( disposing );
    }

    /// <summary>
    /// Designer defaults: optItems is checked, every output checkbox and "Add outputs to map" are
    /// checked, cell size is 30, flame lengths are 20 feet and 9.75 meters, and the work-folder
    /// panel is hidden until the geodatabase option is chosen.
    /// </summary>
    private void InitializeComponent()
    {
      this.label1 = new System.Windows.Forms.Label();
      this.lblSourceFolder = new System.Windows.Forms.Label();
      this.btnBrowseSourceFolder = new System.Windows.Forms.Button();
      this.txtSourceFolder = new System.Windows.Forms.TextBox();
      this.btnClose = new System.Windows.Forms.Button();
      this.btnConvert = new System.Windows.Forms.Button();
      this.label4 = new System.Windows.Forms.Label();
      this.chkAddToMap = new System.Windows.Forms.CheckBox();
      this.label14 = new System.Windows.Forms.Label();
      this.cboSpatialRef = new System.Windows.Forms.ComboBox();
      this.lstFiles = new System.Windows.Forms.CheckedListBox();
      this.pnlWork = new System.Windows.Forms.Panel();
      this.txtWorkFolder = new System.Windows.Forms.TextBox();
      this.lblWorkFolder = new System.Windows.Forms.Label();
      this.btnBrowseWorkFolder = new System.Windows.Forms.Button();
      this.optItems = new System.Windows.Forms.RadioButton();
      this.optGdb = new System.Windows.Forms.RadioButton();
      this.lblFormat = new System.Windows.Forms.Label();
      this.btnBrowseTargetFolder = new System.Windows.Forms.Button();
      this.txtTargetFolder = new System.Windows.Forms.TextBox();
      this.lblTarget = new System.Windows.Forms.Label();
      this.lblUnits = new System.Windows.Forms.Label();
      this.txtFlameLength6 = new System.Windows.Forms.TextBox();
      this.lblFlameLength = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.txtFlameLength20 = new System.Windows.Forms.TextBox();
      this.label3 = new System.Windows.Forms.Label();
      this.chkCFLraster = new System.Windows.Forms.CheckBox();
      this.chkBP = new System.Windows.Forms.CheckBox();
      this.chkFIL = new System.Windows.Forms.CheckBox();
      this.chkFLP = new System.Windows.Forms.CheckBox();
      this.lblOutputs = new System.Windows.Forms.Label();
      this.txtCellSize = new System.Windows.Forms.TextBox();
      this.lblCellSize = new System.Windows.Forms.Label();
      this.pnlWork.SuspendLayout();
      this.SuspendLayout();
      // 
      // label1
      // 
      this.label1.Location = new System.Drawing.Point(12, 9);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(442, 33);
      this.label1.TabIndex = 0;
      this.label1.Text = "You can convert several FLP text files in a single folder at the same time.  Sele" +
          "ct the folder where the files to be converted are located, then check the files" +
          " to be converted.";
      // 
      // lblSourceFolder
      // 
      this.lblSourceFolder.AutoSize = true;
      this.lblSourceFolder.Location = new System.Drawing.Point(9, 48);
      this.lblSourceFolder.Name = "lblSourceFolder";
      this.lblSourceFolder.Size = new System.Drawing.Size(73, 13);
      this.lblSourceFolder.TabIndex = 44;
      this.lblSourceFolder.Text = "Source Folder";
      // 
      // btnBrowseSourceFolder
      // 
      this.btnBrowseSourceFolder.Location = new System.Drawing.Point(459, 43);
      this.btnBrowseSourceFolder.Name = "btnBrowseSourceFolder";
      this.btnBrowseSourceFolder.Size = new System.Drawing.Size(24, 23);
      this.btnBrowseSourceFolder.TabIndex = 46;
      this.btnBrowseSourceFolder.Text = "...";
      this.btnBrowseSourceFolder.UseVisualStyleBackColor = true;
      this.btnBrowseSourceFolder.Click += new System.EventHandler(this.btnBrowseSourceFolder_Click);
      // 
      // txtSourceFolder
      // 
      this.txtSourceFolder.Location = new System.Drawing.Point(88, 45);
      this.txtSourceFolder.Name = "txtSourceFolder";
      this.txtSourceFolder.Size = new System.Drawing.Size(369, 20);
      this.txtSourceFolder.TabIndex = 45;
      this.txtSourceFolder.TextChanged += new System.EventHandler(this.txtSourceFolder_TextChanged);
      // 
      // btnClose
      // 
      this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
      this.btnClose.Location = new System.Drawing.Point(251, 423);
      this.btnClose.Name = "btnClose";
      this.btnClose.Size = new System.Drawing.Size(76, 23);
      this.btnClose.TabIndex = 54;
      this.btnClose.Text = "Close";
      this.btnClose.UseVisualStyleBackColor = true;
      this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
      // 
      // btnConvert
      // 
      this.btnConvert.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
      this.btnConvert.Location = new System.Drawing.Point(169, 423);
      this.btnConvert.Name = "btnConvert";
      this.btnConvert.Size = new System.Drawing.Size(76, 23);
      this.btnConvert.TabIndex = 53;
      this.btnConvert.Text = "Convert";
      this.btnConvert.UseVisualStyleBackColor = true;
      this.btnConvert.Click += new System.EventHandler(this.btnConvert_Click);
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.Location = new System.Drawing.Point(9, 71);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(137, 13);
      this.label4.TabIndex = 48;
      this.label4.Text = "Check files to be converted";
      // 
      // chkAddToMap
      // 
      this.chkAddToMap.AutoSize = true;
      this.chkAddToMap.Checked = true;
      this.chkAddToMap.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkAddToMap.Location = new System.Drawing.Point(12, 396);
      this.chkAddToMap.Name = "chkAddToMap";
      this.chkAddToMap.Size = new System.Drawing.Size(118, 17);
      this.chkAddToMap.TabIndex = 97;
      this.chkAddToMap.Text = "Add outputs to map";
      this.chkAddToMap.UseVisualStyleBackColor = true;
      // 
      // label14
      // 
      this.label14.AutoSize = true;
      this.label14.Location = new System.Drawing.Point(9, 273);
      this.label14.Name = "label14";
      this.label14.Size = new System.Drawing.Size(92, 13);
      this.label14.TabIndex = 93;
      this.label14.Text = "Spatial Reference";
      // 
      // cboSpatialRef
      // 
      this.cboSpatialRef.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cboSpatialRef.FormattingEnabled = true;
      this.cboSpatialRef.Location = new System.Drawing.Point(119, 270);
      this.cboSpatialRef.Name = "cboSpatialRef";
      this.cboSpatialRef.Size = new System.Drawing.Size(222, 21);
      this.cboSpatialRef.TabIndex = 92;
      // 
      // lstFiles
      // 
      this.lstFiles.CheckOnClick = true;
      this.lstFiles.FormattingEnabled = true;
      this.lstFiles.Location = new System.Drawing.Point(152, 71);
      this.lstFiles.Name = "lstFiles";
      this.lstFiles.Size = new System.Drawing.Size(228, 124);
      this.lstFiles.TabIndex = 112;
      // 
      // pnlWork
      // 
      this.pnlWork.Controls.Add(this.txtWorkFolder);
      this.pnlWork.Controls.Add(this.lblWorkFolder);
      this.pnlWork.Controls.Add(this.btnBrowseWorkFolder);
      this.pnlWork.Location = new System.Drawing.Point(2, 376);
      this.pnlWork.Name = "pnlWork";
      this.pnlWork.Size = new System.Drawing.Size(481, 23);
      this.pnlWork.TabIndex = 152;
      this.pnlWork.Visible = false;
      // 
      // txtWorkFolder
      // 
      this.txtWorkFolder.Location = new System.Drawing.Point(86, 1);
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
      // btnBrowseWorkFolder
      // 
      this.btnBrowseWorkFolder.Location = new System.Drawing.Point(457, -1);
      this.btnBrowseWorkFolder.Name = "btnBrowseWorkFolder";
      this.btnBrowseWorkFolder.Size = new System.Drawing.Size(24, 23);
      this.btnBrowseWorkFolder.TabIndex = 127;
      this.btnBrowseWorkFolder.Text = "...";
      this.btnBrowseWorkFolder.UseVisualStyleBackColor = true;
      this.btnBrowseWorkFolder.Click += new System.EventHandler(this.btnBrowseWorkFolder_Click);
      // 
      // optItems
      // 
      this.optItems.AutoSize = true;
      this.optItems.Checked = true;
      this.optItems.Location = new System.Drawing.Point(89, 326);
      this.optItems.Name = "optItems";
      this.optItems.Size = new System.Drawing.Size(97, 17);
      this.optItems.TabIndex = 151;
      this.optItems.TabStop = true;
      this.optItems.Text = "Individual items";
      this.optItems.UseVisualStyleBackColor = true;
      this.optItems.CheckedChanged += new System.EventHandler(this.optSeparate_CheckedChanged);
      // 
      // optGdb
      // 
      this.optGdb.AutoSize = true;
      this.optGdb.Location = new System.Drawing.Point(192, 326);
      this.optGdb.Name = "optGdb";
      this.optGdb.Size = new System.Drawing.Size(89, 17);
      this.optGdb.TabIndex = 150;
      this.optGdb.Text = "Geodatabase";
      this.optGdb.UseVisualStyleBackColor = true;
      this.optGdb.CheckedChanged += new System.EventHandler(this.optGdb_CheckedChanged);
      // 
      // lblFormat
      // 
      this.lblFormat.AutoSize = true;
      this.lblFormat.Location = new System.Drawing.Point(9, 328);
      this.lblFormat.Name = "lblFormat";
      this.lblFormat.Size = new System.Drawing.Size(74, 13);
      this.lblFormat.TabIndex = 149;
      this.lblFormat.Text = "Output format:";
      // 
      // btnBrowseTargetFolder
      // 
      this.btnBrowseTargetFolder.Location = new System.Drawing.Point(459, 347);
      this.btnBrowseTargetFolder.Name = "btnBrowseTargetFolder";
      this.btnBrowseTargetFolder.Size = new System.Drawing.Size(24, 23);
      this.btnBrowseTargetFolder.TabIndex = 148;
      this.btnBrowseTargetFolder.Text = "...";
      this.btnBrowseTargetFolder.UseVisualStyleBackColor = true;
      this.btnBrowseTargetFolder.Click += new System.EventHandler(this.btnBrowseTargetFolder_Click);
      // 
      // txtTargetFolder
      // 
      this.txtTargetFolder.Location = new System.Drawing.Point(88, 349);
      this.txtTargetFolder.Name = "txtTargetFolder";
      this.txtTargetFolder.Size = new System.Drawing.Size(368, 20);
      this.txtTargetFolder.TabIndex = 147;
      // 
      // lblTarget
      // 
      this.lblTarget.AutoSize = true;
      this.lblTarget.Location = new System.Drawing.Point(9, 352);
      this.lblTarget.Name = "lblTarget";
      this.lblTarget.Size = new System.Drawing.Size(67, 13);
      this.lblTarget.TabIndex = 146;
      this.lblTarget.Text = "Target folder";
      // 
      // lblUnits
      // 
      this.lblUnits.AutoSize = true;
      this.lblUnits.Location = new System.Drawing.Point(244, 243);
      this.lblUnits.Name = "lblUnits";
      this.lblUnits.Size = new System.Drawing.Size(25, 13);
      this.lblUnits.TabIndex = 155;
      this.lblUnits.Text = "feet";
      // 
      // txtFlameLength6
      // 
      this.txtFlameLength6.Location = new System.Drawing.Point(196, 240);
      this.txtFlameLength6.Name = "txtFlameLength6";
      this.txtFlameLength6.Size = new System.Drawing.Size(42, 20);
      this.txtFlameLength6.TabIndex = 154;
      this.txtFlameLength6.Text = "20";
      this.txtFlameLength6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.txtFlameLength6.TextChanged += new System.EventHandler(this.txtFlameLength6_TextChanged);
      // 
      // lblFlameLength
      // 
      this.lblFlameLength.AutoSize = true;
      this.lblFlameLength.Location = new System.Drawing.Point(9, 243);
      this.lblFlameLength.Name = "lblFlameLength";
      this.lblFlameLength.Size = new System.Drawing.Size(178, 13);
      this.lblFlameLength.TabIndex = 153;
      this.lblFlameLength.Text = "Flame length to use for English FIL6:";
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(427, 243);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(38, 13);
      this.label2.TabIndex = 158;
      this.label2.Text = "meters";
      // 
      // txtFlameLength20
      // 
      this.txtFlameLength20.Location = new System.Drawing.Point(379, 240);
      this.txtFlameLength20.Name = "txtFlameLength20";
      this.txtFlameLength20.Size = new System.Drawing.Size(42, 20);
      this.txtFlameLength20.TabIndex = 157;
      this.txtFlameLength20.Text = "9.75";
      this.txtFlameLength20.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.txtFlameLength20.TextChanged += new System.EventHandler(this.txtFlameLength20_TextChanged);
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(304, 243);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(69, 13);
      this.label3.TabIndex = 156;
      this.label3.Text = "Metric FIL20:";
      // 
      // chkCFLraster
      // 
      this.chkCFLraster.AutoSize = true;
      this.chkCFLraster.Checked = true;
      this.chkCFLraster.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkCFLraster.Location = new System.Drawing.Point(343, 214);
      this.chkCFLraster.Name = "chkCFLraster";
      this.chkCFLraster.Size = new System.Drawing.Size(74, 17);
      this.chkCFLraster.TabIndex = 163;
      this.chkCFLraster.Text = "CFL raster";
      this.chkCFLraster.UseVisualStyleBackColor = true;
      // 
      // chkBP
      // 
      this.chkBP.AutoSize = true;
      this.chkBP.Checked = true;
      this.chkBP.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkBP.Location = new System.Drawing.Point(268, 214);
      this.chkBP.Name = "chkBP";
      this.chkBP.Size = new System.Drawing.Size(69, 17);
      this.chkBP.TabIndex = 162;
      this.chkBP.Text = "BP raster";
      this.chkBP.UseVisualStyleBackColor = true;
      // 
      // chkFIL
      // 
      this.chkFIL.AutoSize = true;
      this.chkFIL.Checked = true;
      this.chkFIL.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkFIL.Location = new System.Drawing.Point(187, 214);
      this.chkFIL.Name = "chkFIL";
      this.chkFIL.Size = new System.Drawing.Size(75, 17);
      this.chkFIL.TabIndex = 161;
      this.chkFIL.Text = "FIL rasters";
      this.chkFIL.UseVisualStyleBackColor = true;
      // 
      // chkFLP
      // 
      this.chkFLP.AutoSize = true;
      this.chkFLP.Checked = true;
      this.chkFLP.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkFLP.Location = new System.Drawing.Point(65, 214);
      this.chkFLP.Name = "chkFLP";
      this.chkFLP.Size = new System.Drawing.Size(116, 17);
      this.chkFLP.TabIndex = 160;
      this.chkFLP.Text = "FLP point shapefile";
      this.chkFLP.UseVisualStyleBackColor = true;
      // 
      // lblOutputs
      // 
      this.lblOutputs.AutoSize = true;
      this.lblOutputs.Location = new System.Drawing.Point(9, 215);
      this.lblOutputs.Name = "lblOutputs";
      this.lblOutputs.Size = new System.Drawing.Size(47, 13);
      this.lblOutputs.TabIndex = 159;
      this.lblOutputs.Text = "Outputs:";
      // 
      // txtCellSize
      // 
      this.txtCellSize.Location = new System.Drawing.Point(109, 295);
      this.txtCellSize.Name = "txtCellSize";
      this.txtCellSize.Size = new System.Drawing.Size(46, 20);
      this.txtCellSize.TabIndex = 165;
      this.txtCellSize.Text = "30";
      this.txtCellSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // lblCellSize
      // 
      this.lblCellSize.AutoSize = true;
      this.lblCellSize.Location = new System.Drawing.Point(9, 298);
      this.lblCellSize.Name = "lblCellSize";
      this.lblCellSize.Size = new System.Drawing.Size(45, 13);
      this.lblCellSize.TabIndex = 164;
      this.lblCellSize.Text = "Cell size";
      // 
      // BatchConvertFLPWin
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(490, 458);
      this.Controls.Add(this.txtCellSize);
      this.Controls.Add(this.lblCellSize);
      this.Controls.Add(this.chkCFLraster);
      this.Controls.Add(this.chkBP);
      this.Controls.Add(this.chkFIL);
      this.Controls.Add(this.chkFLP);
      this.Controls.Add(this.lblOutputs);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.txtFlameLength20);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.lblUnits);
      this.Controls.Add(this.txtFlameLength6);
      this.Controls.Add(this.lblFlameLength);
      this.Controls.Add(this.pnlWork);
      this.Controls.Add(this.optItems);
      this.Controls.Add(this.optGdb);
      this.Controls.Add(this.lblFormat);
      this.Controls.Add(this.btnBrowseTargetFolder);
      this.Controls.Add(this.txtTargetFolder);
      this.Controls.Add(this.lblTarget);
      this.Controls.Add(this.lstFiles);
      this.Controls.Add(this.chkAddToMap);
      this.Controls.Add(this.label14);
      this.Controls.Add(this.cboSpatialRef);
      this.Controls.Add(this.btnClose);
      this.Controls.Add(this.btnConvert);
      this.Controls.Add(this.label4);
      this.Controls.Add(this.btnBrowseSourceFolder);
      this.Controls.Add(this.txtSourceFolder);
      this.Controls.Add(this.lblSourceFolder);
      this.Controls.Add(this.label1);
      this.Name = "BatchConvertFLPWin";
      this.Text = "Batch Convert FLPs";
      this.pnlWork.ResumeLayout(false);
      this.pnlWork.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion
  }
}
