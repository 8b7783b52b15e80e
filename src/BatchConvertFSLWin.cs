/*
 * Converts a chosen set of fire size list text files into point data, either as shapefiles in a
 * folder or as feature classes in a file geodatabase. SetupForSize must run before the form is
 * used, because it fills the spatial reference dictionary that ConvertFiles looks up by the combo
 * box text. The Convert button appends trailing separators to the paths, prepares the geodatabase
 * and a temp folder when that target is chosen, and validates the inputs. It then loops over the
 * checked files. For each one, DetectFileType works out the coordinate column names and stores
 * them in the shared RiskOptions.XHeader and YHeader, which the conversion helpers read next.
 * Files without a header are first copied to a "_"-prefixed file, and the run ends with a message
 * that counts successes and failures.
 */
using System;
using Microsoft.VisualBasic;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ESRI.ArcGIS;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.Geoprocessing;
using ESRI.ArcGIS.Geoprocessor;

namespace ArcFuels
{
    internal partial class BatchConvertFSLWin : Form
    {
        /// <summary>
        /// The conversion helpers receive this value. ConvertFiles assigns it only when a spatial
        /// reference is selected in the combo box.
        /// </summary>
        ISpatialReference mSpatialRef = null;
        /// <summary>
        /// Keyed by the display text that Utils.LoadSpatialReferences puts into cboSpatialRef. It
        /// stays null until SetupForSize runs.
        /// </summary>
        Dictionary<string, ISpatialReference> mSpatialRefs;
        /// <summary>
        /// Assigned only in EnsureValidTargets, so it has a value only for geodatabase runs, where
        /// each file becomes a temp shapefile here before being moved.
        /// </summary>
        string mShapefileFolder;
        /// <summary>
        /// Output name for the current file: the checked file name without ".txt". ConvertFiles
        /// sets it on each pass before calling either converter.
        /// </summary>
        string mFCName;

        //***** Form setup

        internal BatchConvertFSLWin()
        {
            InitializeComponent();

            ToolTip tt = new ToolTip();
            tt.SetToolTip(lblSourceFolder, "Folder containing the FSL text files to be converted");
            tt.SetToolTip(txtSourceFolder, "Folder containing the FSL text files to be converted");
        }

        /// <summary>
        /// Wrapped in UIMode display-mode calls. The txtX and txtY handlers write to RiskOptions
        /// only while UIMode.bUserMode is set.
        /// </summary>
        internal void SetupForSize()
        {
            UIMode.StartDisplayMode();
            this.Text = "Batch Convert Fire Size Lists";
            
            // populate collections
            mSpatialRefs = new Dictionary<string, ISpatialReference>();

            // load connected layers, spatial references
            Utils.LoadSpatialReferences(cboSpatialRef, mSpatialRefs);

            // optItems is checked in the designer, so the folder branch is the usual one here. The
            // geodatabase default is "results.gdb" appended directly to the output folder.
            if (optGdb.Checked)
            {
                txtTargetFolder.Text = AFProject.OutputFolder + "results.gdb";
            }
            else
            {
                txtTargetFolder.Text = AFProject.OutputFolder;
            }

            // The work folder defaults to the project output folder. It is shown only in
            // geodatabase mode.
            txtWorkFolder.Text = AFProject.OutputFolder;
            UIMode.EndDisplayMode();
        }
        
        //***** Control actions
        #region
        private void btnBrowseSourceFolder_Click(object sender, EventArgs e)
        {
            // The text box is passed in so the chosen path can be written into it. Changing its
            // text fires txtSourceFolder_TextChanged, which reloads the file list.
            Utils.BrowseForFolder("Select Source Folder", AFProject.ArcFuelsFolder, txtSourceFolder);
        }

        /// <summary>
        /// Rebuilds the file list on every keystroke; a missing folder is reported unless the path
        /// is still being typed into the box. Any check marks are lost when the list reloads.
        /// </summary>
        private void txtSourceFolder_TextChanged(object sender, EventArgs e)
        {
            lstFiles.Items.Clear();
            if (txtSourceFolder.Text.Trim() == "") return;
            if (Directory.Exists(txtSourceFolder.Text))
            {
                // Only names matching *.txt are listed, and without their folder. ConvertFiles
                // joins each name back onto txtSourceFolder.Text.
                foreach (FileInfo fi in new DirectoryInfo(txtSourceFolder.Text).GetFiles("*.txt"))
                {
                    lstFiles.Items.Add(fi.Name);
                }
            }
            else if (!txtSourceFolder.Focused)
            {
                // Shown only when the box has lost focus, for example after text is set by code,
                // so typing a partial path produces no message.
                MessageBox.Show("Folder not found:\n" + txtSourceFolder.Text);
            }
        }

        /// <summary>
        /// pnlHeaders starts hidden. DetectFileType also overwrites RiskOptions.XHeader for every
        /// file it checks.
        /// </summary>
        private void txtX_TextChanged(object sender, EventArgs e)
        {
            if (UIMode.bUserMode)
            {
                RiskOptions.XHeader = txtX.Text;
            }            
        }

        private void txtY_TextChanged(object sender, EventArgs e)
        {
            if (UIMode.bUserMode)
            {
                RiskOptions.YHeader = txtY.Text;
            }    
        }

        /// <summary>
        /// Both radio handlers run whenever either button changes. Each acts only when its own
        /// button has become checked, so a switch runs exactly one branch and resets the target
        /// path to its default.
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
            // In folder mode the work folder follows the chosen target. In geodatabase mode the
            // picked folder is expected to be the .gdb itself.
            if (optItems.Checked)
            {
                Utils.BrowseForFolder("Select Target Folder", AFProject.ArcFuelsFolder, txtTargetFolder);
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

        #endregion

        //***** Convert files
        #region
        private void btnConvert_Click(object sender, EventArgs e)
        {
            // Ensure terminal slash
            txtSourceFolder.TextChanged -= txtSourceFolder_TextChanged;
            // The handler is detached during this edit because it clears lstFiles. Reloading the
            // list would drop every check mark before ConvertFiles reads CheckedItems.
            if (!txtSourceFolder.Text.EndsWith("\\")) txtSourceFolder.Text += "\\";
            txtSourceFolder.TextChanged += txtSourceFolder_TextChanged;
            // In geodatabase mode EnsureValidTargets removes this separator again from a path
            // ending in ".gdb\".
            if (!txtTargetFolder.Text.EndsWith("\\")) txtTargetFolder.Text += "\\";            

            // Ensure valid targets (create new geodatabase if necessary...
            if (optGdb.Checked) EnsureValidTargets();

            // ... then verify that file names don't conflict with existing geodatabase and shapefiles
            // and create temp and shapefile folders if needed
            if (bValidInputs())
            {
                // Runs only after the geodatabase and temp folder are prepared and bValidInputs
                // has reported no problems.
                ConvertFiles(); // The workhorse  
            }
        }

        /// <summary>
        /// Example: "results.gdb\" is trimmed to "results.gdb" so it names the geodatabase itself.
        /// The work folder, by contrast, keeps a trailing separator.
        /// </summary>
        private void EnsureValidTargets()
        {
            // if Gdb selected, remove the terminal slash from the geodatabase path
            if (txtTargetFolder.Text.EndsWith(".gdb\\"))
                txtTargetFolder.Text = txtTargetFolder.Text.Substring(0, txtTargetFolder.Text.Length - 1);

            // Ensure work folder path is valid
            if (!txtWorkFolder.Text.EndsWith("\\")) txtWorkFolder.Text += "\\";

            // shapefiles will be converted to feature classes
            // make temp folder that ArcGIS can track if needed - it will get deleted
            mShapefileFolder = Utils.TempFolder;
            // This temp folder holds the intermediate shapefiles for geodatabase output.
            // ConvertToGeodatabase recreates it before each file.
            Utils.EnsureFolderExists(mShapefileFolder);

            // if the target geodatabase does not exist, we need to create it
            if (Utils.GeodatabaseConflictMsg(txtTargetFolder.Text) == "")
                EnsureGeodatabaseExists(txtTargetFolder.Text);
        }

        /// <summary>
        /// Returns early when the path already exists, since a file geodatabase is a folder on
        /// disk. Otherwise it splits txtTargetFolder.Text into a parent folder and a name.
        /// </summary>
        private void EnsureGeodatabaseExists(string gdbPath)
        {
            if (Directory.Exists(txtTargetFolder.Text)) return;

            // create this geodatabase
            string gdb = Utils.GetFolderFromPath(txtTargetFolder.Text);
            string sub = Utils.GetFileFromPath(txtTargetFolder.Text);
            // Late-bound COM creation from the FileGDBWorkspaceFactory ProgID. Create then makes
            // the geodatabase named sub inside the folder gdb.
            IWorkspaceFactory workspaceFactory = (IWorkspaceFactory)Interaction.CreateObject("esriDataSourcesGDB.FileGDBWorkspaceFactory");
            workspaceFactory.Create(gdb, sub, null, 0);      
        }

        /// <summary>
        /// Each helper returns "" when its check passes. Any non-empty text blocks the run, and all
        /// messages are shown together.
        /// </summary>
        private bool bValidInputs()
        {
            string msg = "";
            msg += Utils.MissingDataMsg(txtSourceFolder.Text, "Source Folder");
            msg += Utils.MissingDataMsg(txtTargetFolder.Text, "Target Folder");
            if (optGdb.Checked) msg += Utils.GeodatabaseConflictMsg(txtTargetFolder.Text);

            // if all inputs are verified
            if (msg == "")
            {
                return true;
            }
            else
            {
                MessageBox.Show("Unable to convert:\n" + msg);
                return false;
            }
        }

        private void ConvertFiles()
        {            
            int nGood = 0;
            int nBad = 0;
            string sMsg = "";

            ProgressMeter mProgressMeter = new ProgressMeter();
            // Steps are the number of checked files plus two. The loop advances one step per file
            // processed.
            mProgressMeter.Initialize("Convert to Shapefiles", lstFiles.CheckedItems.Count + 2);
            mProgressMeter.Message = "Converting text files to shapefiles";

            if (cboSpatialRef.Text != "")
            {
                // cboSpatialRef is a DropDownList, so its text is one of the keys loaded into
                // mSpatialRefs.
                mSpatialRef = mSpatialRefs[cboSpatialRef.Text];
            }
            int fileCount = 0;
            for (; fileCount < lstFiles.CheckedItems.Count; fileCount++)
            {
                string sDir = txtSourceFolder.Text;
                string sName = lstFiles.CheckedItems[fileCount].ToString();
                string filename = sDir + sName;

                if (Utils.InvalidFileMsg(filename, "FSL Text") != "")
                {
                    sMsg += Utils.InvalidFileMsg(filename, "FSL Text") + "\n";
                    nBad++;
                }
                else
                {
                    // Example: "fires.txt" gives mFCName "fires". This works because only *.txt
                    // names are listed.
                    mFCName = sName.Substring(0, sName.Length - 4); // remove ".txt"

                    // make sure file is valid before proceeding
                    bool bValidFile = true;
                    // Besides returning the file type, this sets RiskOptions.XHeader and YHeader,
                    // which the converters read.
                    string filetype = DetectFileType(filename);
                    if (filetype == "")
                    {
                        sMsg += sName + " does not appear to be a valid FSL text file\n";
                        bValidFile = false;
                    }
                    else if (filetype == "Add headers")
                    {
                        // add headers if needed
                        bValidFile = Utils.CopyFSimFile(sDir + sName, sDir + "_" + sName);
                        // The converter now reads the copy, for example "_fires.txt", while
                        // mFCName still names the output "fires".
                        sName = "_" + sName;

                        if (!bValidFile)
                        {
                            sMsg += sName + " does not appear to be a valid FSL text file\n";
                        }
                    }

                    // ready to convert
                    if (bValidFile)
                    {
                       if (optGdb.Checked) // target is a geodatabase
                       {
                           // The conflict check uses mFCName, the name the feature class will
                           // have.
                           if (Utils.DatasetConflictMsg(txtTargetFolder.Text, mFCName) != "")
                           {
                               string msg = Utils.DatasetConflictMsg(txtTargetFolder.Text, mFCName);
                               sMsg += msg;
                               nBad++;
                           }
                           else
                           {
                               // A failed geodatabase write counts as not converted.
                               if (ConvertToGeodatabase(sName))
                               {
                                   nGood++;
                               }
                               else
                               {
                                   sMsg += sName + " could not be converted\n";
                                   nBad++;
                               }
                           }
                       }
                       else // shapefiles are target
                       {
                           if (Utils.ShapefileConflictMsg(txtTargetFolder.Text, mFCName) != "")
                           {
                               sMsg += Utils.ShapefileConflictMsg(txtTargetFolder.Text, mFCName) + "\n";
                               nBad++;
                           }
                           else
                           {
                               if (ConvertToSeparateItems(sName))
                               {
                                   nGood++;
                               }
                               else
                               {
                                   sMsg += sName + " could not be converted\n";
                                   nBad++;
                               }
                           }
                       }
                    }
                }

                // Lets the progress meter's cancel request be handled. Cancel is checked only
                // after the current file finishes.
                Application.DoEvents();
                if (mProgressMeter.bCancel == true) break;
                mProgressMeter.PerformStep();
                mProgressMeter.TopMost = true;                
            }
            mProgressMeter.Close();

            // tell the user what we did
            string msgEnd = "";
            if (nGood > 0)
            {
                msgEnd = "Successfully converted " + nGood + " files";
            }
            else
            {
                msgEnd = "No files were converted.";
            }

            if (nBad > 0)
            {
                // Example: 3 good and 1 bad gives "Successfully converted 3 files", then "Unable
                // to convert 1 files:" followed by the collected reasons.
                msgEnd = msgEnd + "\nUnable to convert " + nBad + " files:\n" + sMsg;
            }

            MessageBox.Show(msgEnd, "Finished");
        }

        // default headers are "XPos" and "YPos"
        // optional headers are "XStart" and "YStart", but
        // possible legacy headers are "X" and "Y" or "x" & "y" or...
        private string DetectFileType(string sFilepath)
        {
            // Cleared first, so a file that matches no layout leaves both headers empty.
            RiskOptions.XHeader = "";
            RiskOptions.YHeader = "";

            if (File.Exists(sFilepath))
            {
                using (StreamReader sr = new StreamReader(sFilepath))
                {
                    string line = sr.ReadLine();
                    // Only the first line is read. The XStart/YStart test runs before XPos/YPos,
                    // so a line containing both pairs is treated as XStart/YStart.
                    if (line.Contains("XStart") && line.Contains("YStart")) // cs files
                    {
                        RiskOptions.XHeader = "XStart";
                        RiskOptions.YHeader = "YStart";
                        return "ok";
                    }
                    else if (line.Contains("XPos") && line.Contains("YPos")) // cs2 files
                    {
                        RiskOptions.XHeader = "XPos";
                        RiskOptions.YHeader = "YPos";
                        return "ok";
                    }
                    else
                    {
                        // Fields are split on commas and spaces.
                        string[] fields = line.Split(char.Parse(","), char.Parse(" "));
                        int x;
                        // A first field that parses as an integer, together with exactly 9 fields,
                        // is taken as a headerless file. The headers it will get are XStart and
                        // YStart.
                        if (int.TryParse(fields[0], out x) && fields.Length == 9) //wfs cs files have no headers
                        {
                            RiskOptions.XHeader = "XStart";
                            RiskOptions.YHeader = "YStart";
                            return "Add headers";
                        }
                        else // other headers
                        {
                            for (int i = 0; i < fields.Length - 1; i++)
                            {
                                // Matches adjacent columns where the second equals the first with
                                // X changed to Y, in either case. Example: "PointX" and "PointY",
                                // or "x" and "y". The first matching pair wins.
                                if ((fields[i].Contains("X") || fields[i].Contains("x")) &&
                                    (fields[i+1] == fields[i].Replace("X", "Y") || fields[i+1] == fields[i].Replace("x", "y")))
                                {
                                    RiskOptions.XHeader = fields[i];
                                    RiskOptions.YHeader = fields[i + 1];
                                    return "ok";
                                }
                            }

                            return "";
                        }
                    }
                }
            }
            return "";
        }

        private bool ConvertToGeodatabase(string inFilename)
        {
            bool bSuccess = true;
            Utils.EnsureFolderExists(mShapefileFolder);

            string sDir = txtSourceFolder.Text;
            // Each file gets a new temp shapefile name, so intermediate files do not collide
            // within the batch.
            string shapeName = Utils.NewTempShapefileName;
            if (bSuccess && (Utils.ConvertXYFile(sDir, inFilename, 
                mShapefileFolder, shapeName, RiskOptions.XHeader, RiskOptions.YHeader, mSpatialRef)))
            {
                // Moves the temp shapefile into the geodatabase as a feature class named mFCName.
                bSuccess = GeoAgent.MoveShapefileToGDB(shapeName, mShapefileFolder, mFCName, txtTargetFolder.Text);

                if (!bSuccess)
                {
                    // Besides this dialog, ConvertFiles also records the file as "could not be
                    // converted".
                    MessageBox.Show("Error writing to geodatabase.\nPlease enter another name and try again.");
                    return false;
                }
                else
                {
                    // add the Feature Class into the project
                    if (chkAddToMap.Checked)
                    {
                        Utils.CreateFeatureLayerFromGDB(mFCName, txtTargetFolder.Text, "Conversion Results");
                    }

                    // Deletes the temp folder that EnsureValidTargets created. The next file in
                    // the same batch makes it again.
                    Utils.ClearTempFolder();
                    Utils.DeleteTempFolder();
                    return true;
                }                
            }
            return false;            
        }

        /// <summary>
        /// Writes the shapefile straight into the target folder, named mFCName, and tells whether
        /// the conversion succeeded.
        /// </summary>
        private bool ConvertToSeparateItems(string inFilename)
        {
            // The shapefile is written with the headers DetectFileType found and the selected
            // spatial reference.
            if (Utils.ConvertXYFile(txtSourceFolder.Text, inFilename, txtTargetFolder.Text, mFCName,
                RiskOptions.XHeader, RiskOptions.YHeader, mSpatialRef))
            {
                if (chkAddToMap.Checked)
                    {
                        Utils.CreateLayerFromShapefile(txtTargetFolder.Text, mFCName, "Conversion Results");
                    }                
                return true;
            }
            return false;
        }

        #endregion

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

      

    }

}
