/*
 * Lets the user pick a stand from the key and out files in the project output folder and lists the
 * chosen file's lines, with the option buttons switching between the .key and .out file. Paths are
 * built by appending the stand name and extension directly to AFProject.OutputFolder, so that
 * value needs its trailing separator. The buttons pass the same path, or a spreadsheet path, to
 * Utils.OpenIfFound with the Notepad or Excel path.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace ArcFuels
{
    internal partial class ViewFVSFilesWin : Form
    {
        #region Private vars
        private Label label9;
        private ComboBox cboStand;
        private Button btnOpen;
        private RadioButton optKey;
        private RadioButton optOut;
        private Button btnSpreadsheet;
        private ListBox lstDisplay;
        private IContainer components = null;
        #endregion

        #region Constructor
        internal ViewFVSFilesWin()
        {
            InitializeComponent();
        }
        #endregion

        #region Public functions
        /// <summary>
        /// Setting cboStand.Text fires cboStand_Changed when the text changes, which reads the file
        /// and enables both buttons; when there is no current stand the branch below clears the
        /// list and disables them again.
        /// </summary>
        internal void SetupForm()
        {
            LoadStandFiles();

            string sStand = CurrentCell.StandID;

            cboStand.Text = sStand;
            if (string.IsNullOrEmpty(sStand))
            {
                lstDisplay.Items.Clear();
                btnOpen.Enabled = false;
                btnSpreadsheet.Enabled = false;
            }
            else
            {
                btnOpen.Enabled = true;
                btnSpreadsheet.Enabled = true;
            }
        }
        #endregion

        #region Private functions
        private void LoadStandFiles()
        {
            //get all the keyfiles in the output folder and add them to the list
            cboStand.Items.Clear();

            // With no output folder set, the method returns with the stand list already cleared.
            if (AFProject.OutputFolder == "")
            {
                return;
            }

            System.IO.DirectoryInfo dir = new DirectoryInfo(AFProject.OutputFolder);
            if (dir.Exists)
            {
                foreach (FileInfo file in dir.GetFiles())
                {
                    //check the extensions
                    if (file.Name.EndsWith(".key") || file.Name.EndsWith(".out"))
                    {
                        // Drops the four-character extension, so S12.key and S12.out both yield
                        // S12 and the Contains check adds it once; the extension test is
                        // case-sensitive, so .KEY files are skipped.
                        string sStand = file.Name.Substring(0, file.Name.Length - 4);
                        //if the stand is already in the list, don't add it
                        if (!cboStand.Items.Contains(sStand))
                        {
                            cboStand.Items.Add(sStand);
                        }
                    }
                }
            }
        }

        private void cboStand_Changed(object sender, EventArgs e)
        {
            //try to read the initial file (key file)
            if (optKey.Checked)
            {
                ReadFile(AFProject.OutputFolder + cboStand.Text + ".key");
            }
            else
            {
                ReadFile(AFProject.OutputFolder + cboStand.Text + ".out");
            }
            btnOpen.Enabled = true;
            btnSpreadsheet.Enabled = true;
        }

        /// <summary>
        /// Both option handlers fire when the selection moves; each reads only when its own button
        /// becomes checked, so one switch reads one file.
        /// </summary>
        private void optKey_CheckedChanged(object sender, EventArgs e)
        {
            if (optKey.Checked)
            {
                ReadFile(AFProject.OutputFolder + cboStand.Text + ".key");
            }
        }

        private void optOut_CheckedChanged(object sender, EventArgs e)
        {
            if (optOut.Checked)
            {
                ReadFile(AFProject.OutputFolder + cboStand.Text + ".out");
            }
        }

        /// <summary>
        /// The list is cleared first, so a missing file shows an empty list; read errors are
        /// swallowed, leaving whatever lines were added before the failure.
        /// </summary>
        private void ReadFile(string sPath)
        {
            lstDisplay.Items.Clear();

            if (File.Exists(sPath))
            {
                try
                {
                    using (StreamReader sr = new StreamReader(sPath))
                    {
                        string line;

                        // Read and display lines from the file until the end of the file is reached.
                        while ((line = sr.ReadLine()) != null)
                        {
                            lstDisplay.Items.Add(line);
                        }
                    }
                }
                catch
                {
                }
            }
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            if (optKey.Checked)
            {
                Utils.OpenIfFound(AFProject.NotepadPath, AFProject.OutputFolder + cboStand.Text + ".key");
            }
            else
            {
                Utils.OpenIfFound(AFProject.NotepadPath, AFProject.OutputFolder + cboStand.Text + ".out");
            }
        }

        /// <summary>
        /// For S12A this tries S12.xls first and, if that file does not exist, falls back to
        /// S12A.xls.
        /// </summary>
        private void btnSpreadsheet_Click(object sender, EventArgs e)
        {
            // cut off A and B, if there is an EA/EB file
            string sFile = cboStand.Text;
            if (sFile.EndsWith("A") || sFile.EndsWith("B"))
            {
                sFile = sFile.Substring(0, sFile.Length - 1);
            }

            if (File.Exists(AFProject.OutputFolder + sFile + ".xls"))
            {
                Utils.OpenIfFound(AFProject.ExcelPath, AFProject.OutputFolder + sFile + ".xls");
            }
            else
            {
                Utils.OpenIfFound(AFProject.ExcelPath, AFProject.OutputFolder + cboStand.Text + ".xls");
            }
        }

        private void btnClose_Click()
        {
            Close();
        }
        #endregion
    }
}
