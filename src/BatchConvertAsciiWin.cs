/*
 * Lets the user pick ASCII grid files (.asc and .txt) from a source folder, move them into a
 * conversion list, and convert each one into a raster in a target folder. Changing the source path
 * reloads the folder listing and empties the conversion list. Convert first settles raster base
 * names of ten characters or fewer, one per queued file in list order, then passes each file to an
 * AsciiToRasterAgent. SetupForm must run before Convert, because it creates the spatial reference
 * map that the conversion reads.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using Microsoft.VisualBasic;

using ESRI.ArcGIS.Geometry;

namespace ArcFuels
{
    internal partial class BatchConvertAsciiWin : Form
    {
        /// <summary>
        /// Maps each entry shown in cboSpatialRef to its spatial reference. It is filled by
        /// Utils.LoadSpatialReferences in SetupForm, not in the constructor.
        /// </summary>
        Dictionary<string, ISpatialReference> mSpatialRefs;
        /// <summary>
        /// Set while code appends a trailing backslash to txtSourceFolder, so the TextChanged
        /// handler does not clear lstConvert or reload the listing for that edit.
        /// </summary>
        private bool mAppendingSlash;

        internal BatchConvertAsciiWin()
        {
            InitializeComponent();

            ToolTip tt = new ToolTip();
            tt.SetToolTip(lblSourceFolder, "Folder containing the ASCII files to be converted");
            tt.SetToolTip(txtSourceFolder, "Folder containing the ASCII files to be converted");
        }

        internal void SetupForm()
        {
            mSpatialRefs = new Dictionary<string, ISpatialReference>();
            Utils.LoadSpatialReferences(cboSpatialRef, mSpatialRefs);
            txtTargetFolder.Text = AFProject.OutputFolder;
        }

        private void btnBrowseSourceFolder_Click(object sender, EventArgs e)
        {
            Utils.BrowseForFolder("Select Source Folder", AFProject.OutputFolder, txtSourceFolder);
        }

        private void txtSourceFolder_TextChanged(object sender, EventArgs e)
        {
            if (mAppendingSlash)
            {
                return;
            }
            // Queued names are cleared because they are joined to the current source path at
            // conversion time.
            lstConvert.Items.Clear();
            LoadAsciiFiles();
        }

        internal void LoadAsciiFiles()
        {
            lstFiles.Items.Clear();
            List<string> itemList = GetAsciiFiles(txtSourceFolder.Text);
            if (itemList != null)
            {
                foreach (string item in itemList)
                {
                    lstFiles.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Returns file names only, sorted, from both .asc and .txt files. When the folder does not
        /// exist it returns null, and the caller then leaves the list empty; a message says so
        /// unless the path is still being typed into the box.
        /// </summary>
        private List<string> GetAsciiFiles(string sFolder)
        {
            // A blank or whitespace-only path returns null without a message, so the file list
            // stays empty.
            if (sFolder.Trim() == "") return null;
            if (Directory.Exists(sFolder))
            {
                DirectoryInfo di = new DirectoryInfo(sFolder);
                List<string> fileList = new List<string>();
                // The pattern needs at least one character before the extension. The .txt names
                // are appended after the .asc names, and the whole list is then sorted together.
                foreach (FileInfo fi in di.GetFiles("*?.asc"))
                {
                    fileList.Add(fi.Name);
                }
                foreach (FileInfo fi in di.GetFiles("*?.txt"))
                {
                    fileList.Add(fi.Name);
                }
                fileList.Sort();
                return fileList;
            }
            else
            {
                if (!txtSourceFolder.Focused) MessageBox.Show("Source Folder not found:\n" + sFolder);
                return null;
            }
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            if (lstFiles.SelectedIndex > -1)
            {
                lstConvert.Items.Add(lstFiles.Text);
                lstFiles.Items.Remove(lstFiles.SelectedItem);
                lstFiles.SelectedIndex = -1;
            }
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (lstConvert.SelectedIndex > -1)
            {
                Utils.InsertInList(lstConvert.Text, lstFiles);
                lstFiles.SelectedIndex = -1;
                lstConvert.Items.Remove(lstConvert.SelectedItem);
            }
        }

        private void lstFiles_DoubleClick(object sender, EventArgs e)
        {
            // The path must end in a backslash before the file name is joined to it.
            // mAppendingSlash keeps this edit from wiping the conversion list.
            if (!txtSourceFolder.Text.EndsWith(@"\"))
            {
                mAppendingSlash = true;
                txtSourceFolder.Text += @"\";
                mAppendingSlash = false;
            }
            if (lstFiles.SelectedIndex > -1)
            {
                Utils.OpenIfFound(AFProject.NotepadPath, txtSourceFolder.Text + lstFiles.Text);
            }
        }

        private void lstConvert_DoubleClick(object sender, EventArgs e)
        {
            if (!txtSourceFolder.Text.EndsWith(@"\"))
            {
                mAppendingSlash = true;
                txtSourceFolder.Text += @"\";
                mAppendingSlash = false;
            }
            if (lstConvert.SelectedIndex > -1)
            {
                Utils.OpenIfFound(AFProject.NotepadPath, txtSourceFolder.Text + lstConvert.Text);
            }
        }

        private void btnBrowseTargetFolder_Click(object sender, EventArgs e)
        {
            Utils.BrowseForFolder("Select Target Folder", AFProject.ArcFuelsFolder, txtTargetFolder);
        }

        private void btnConvert_Click(object sender, EventArgs e)
        {
            if (!txtSourceFolder.Text.EndsWith(@"\"))
            {
                mAppendingSlash = true;
                txtSourceFolder.Text += @"\";
                mAppendingSlash = false;
            }
            // The target folder needs no mAppendingSlash guard because txtTargetFolder has no
            // TextChanged handler. The trailing backslash lets the raster name be joined directly
            // when the layer is added.
            if (!txtTargetFolder.Text.EndsWith(@"\"))
            {
                txtTargetFolder.Text += @"\";
            }
            EnsureValidOutputNames();
            BatchConvert();
        }

        private void EnsureValidOutputNames()
        {
            // Rebuilt on every Convert, with one entry per lstConvert item at the same index. The
            // last four characters are dropped as the extension. For example, "elevation_2.asc"
            // gives "elevation_2" (11 characters), so the user is asked for a new name with
            // "elevation_" offered as the default.
            mBaseNames = new List<string>();
            for (int i = 0; i < lstConvert.Items.Count; i++)
            {
                string baseName;
                string gridName = lstConvert.Items[i].ToString();
                baseName = gridName.Substring(0, gridName.Length - 4);
                if (baseName.Length > 10)
                {
                    mBaseNames.Add(NewNameQuery(baseName));
                }
                else
                {
                    mBaseNames.Add(baseName);
                }
            }
        }

        private string NewNameQuery(string oldName)
        {
            // An empty reply, which is also what InputBox returns on cancel, yields "". A new name
            // is checked only against the names gathered for earlier items, and the prompt repeats
            // until the name differs from all of them.
            string newName = Interaction.InputBox("The name " + oldName + " is too long.\n" +
                "Please provide a new name with 10 or fewer characters.", "Name too long",
                oldName.Substring(0, 10), 100, 100);
            if (newName == "")
            {
                return "";
            }
            while (mBaseNames.Contains(newName))
            {
                newName = Interaction.InputBox("That name is already in use.\nPlease provide a new name with 10 or fewer characters.",
                    "New name", newName, 100, 100);
                if (newName == "")
                {
                    return "";
                }
            }
            return newName;
        }

        private List<string> mBaseNames;

        private void BatchConvert()
        {
            int nGoodFiles = 0;
            int nBadFiles = 0;
            ProgressMeter prgForm = new ProgressMeter();
            // The meter is sized for one step per queued file plus two, and each file takes one
            // PerformStep.
            prgForm.Initialize("Convert ASCII Files", lstConvert.Items.Count + 2);
            prgForm.Message = "Converting ASCII files to rasters";

            ISpatialReference sr = null;
            // An empty combo text leaves sr null, so no spatial reference is applied. Otherwise
            // the text must be a key in mSpatialRefs.
            if (cboSpatialRef.Text != "")
            {
                sr = mSpatialRefs[cboSpatialRef.Text];
            }
            for (int i = 0; i < lstConvert.Items.Count; i++)
            {
                string file = lstConvert.Items[i].ToString();
                string sourceFile = txtSourceFolder.Text + file;
                if (Utils.InvalidFileMsg(sourceFile, "ASCII File") != "")
                {
                    nBadFiles += 1;
                }
                else
                {
                    string targetName = mBaseNames[i];

                    // An empty result counts as a failure. Otherwise the returned name, not
                    // mBaseNames[i], is used for both the raster and the map layer path.
                    targetName = Utils.GetValidTargetRasterName(txtTargetFolder.Text, targetName);
                    if (targetName == "")
                    {
                        nBadFiles += 1;
                    }
                    else
                    {
                        AsciiToRasterAgent atr = new AsciiToRasterAgent();
                        atr.AsciiFileName = sourceFile;
                        atr.TargetFolder = txtTargetFolder.Text;
                        atr.RasterName = targetName;
                        atr.bInteger = optInteger.Checked;
                        if (sr != null)
                        {
                            atr.SpatialReference = sr;
                        }
                        if (atr.ConvertAsciiToRaster())
                        {
                            if (chkAddToMap.Checked)
                            {
                                Utils.CreateLayerFromRaster(txtTargetFolder.Text + targetName, "Conversion Results");
                            }
                            nGoodFiles += 1;
                        }
                        else
                        {
                            nBadFiles += 1;
                        }
                    }
                }
                // DoEvents lets the progress form handle a Cancel click. The check runs after the
                // current file has finished, so only later files are skipped.
                System.Windows.Forms.Application.DoEvents();
                if (prgForm.bCancel)
                {
                    break;
                }
                prgForm.PerformStep();
            }
            prgForm.Close();
            // The list is emptied even after a cancel, which also drops the files that were never
            // reached.
            lstConvert.Items.Clear();
            string msg = "";
            // For example, 3 converted and 1 failed gives "Successfully converted 3 files" and
            // then "Unable to convert 1 files" on a new line.
            if (nGoodFiles > 0)
            {
                msg = "Successfully converted " + nGoodFiles + " files";
            }
            else
            {
                msg = "No files were converted.";
            }
            if (nBadFiles > 0)
            {
                msg = msg + "\nUnable to convert " + nBadFiles + " files";
            }
            MessageBox.Show(msg, "Finished");
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
