/*
 * Converts one ASCII grid file to a raster through AsciiToRasterAgent, from a window whose
 * controls are built in code. SetupForm fills the spatial reference list and the name-to-reference
 * map that the convert click reads, and sets the default target folder. Choosing a file proposes
 * the raster name. The convert click checks the inputs, gets the final name from
 * Utils.GetValidTargetRasterName, runs the agent and can add the result to the map.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using ESRI.ArcGIS.Geometry;

namespace ArcFuels
{
    /// <summary>
    /// Converts one ASCII grid to a GRID raster, with the options of BatchConvertAsciiWin: target
    /// folder, integer or floating point, spatial reference, and adding the raster to the map.
    /// </summary>
    internal class ConvertAsciiWin : Form
    {
        /// <summary>
        /// Keyed by the text shown in cboSpatialRef, so the convert click can look up the chosen
        /// entry by its name.
        /// </summary>
        private Dictionary<string, ISpatialReference> mSpatialRefs;

        private TextBox txtAsciiFile, txtRasterName, txtTargetFolder;
        private RadioButton optInteger, optFloat;
        private ComboBox cboSpatialRef;
        private CheckBox chkAddToMap;
        private Button btnConvert, btnClose;

        internal ConvertAsciiWin()
        {
            InitializeComponent();
        }

        internal void SetupForm()
        {
            // A new map on each call, filled by LoadSpatialReferences together with the combo box.
            mSpatialRefs = new Dictionary<string, ISpatialReference>();
            Utils.LoadSpatialReferences(cboSpatialRef, mSpatialRefs);
            txtTargetFolder.Text = AFProject.OutputFolder;
        }

        private void btnBrowseAsciiFile_Click(object sender, EventArgs e)
        {
            Utils.BrowseForFile("Select ASCII File", "ASCII Files (*.asc;*.txt)|*.asc;*.txt|All files (*.*)|*.*", AFProject.OutputFolder, txtAsciiFile);
        }

        /// <summary>
        /// The raster name follows the file name without its extension: "fuelmodel.asc" gives
        /// "fuelmodel".
        /// </summary>
        private void txtAsciiFile_TextChanged(object sender, EventArgs e)
        {
            // Each edit overwrites any name typed earlier, and an emptied file box clears the
            // name, since an empty path gives an empty name.
            txtRasterName.Text = Path.GetFileNameWithoutExtension(txtAsciiFile.Text);
        }

        private void txtAsciiFile_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking the file box hands its path and the Notepad path setting to
            // Utils.OpenIfFound.
            Utils.OpenIfFound(AFProject.NotepadPath, txtAsciiFile.Text);
        }

        private void btnBrowseTargetFolder_Click(object sender, EventArgs e)
        {
            Utils.BrowseForFolder("Select Target Folder", AFProject.ArcFuelsFolder, txtTargetFolder);
        }

        /// <summary>
        /// The target folder needs a trailing backslash, because the raster path is built by
        /// joining strings. A name over 10 characters is refused, as the batch window asks again.
        /// </summary>
        private void btnConvert_Click(object sender, EventArgs e)
        {
            // An empty folder is left empty, so the missing-data check below reports it instead of
            // accepting a lone backslash.
            if (txtTargetFolder.Text != "" && !txtTargetFolder.Text.EndsWith(@"\"))
            {
                txtTargetFolder.Text += @"\";
            }
            // The messages from every check are joined, so all problems show together in one box.
            string msg = Utils.InvalidFileMsg(txtAsciiFile.Text, "ASCII File") +
                Utils.MissingDataMsg(txtTargetFolder.Text, "Target Folder") +
                Utils.MissingDataMsg(txtRasterName.Text, "Raster Name");
            if (txtRasterName.Text.Length > 10)
            {
                msg += "The raster name must have 10 or fewer characters\n";
            }
            if (msg != "")
            {
                MessageBox.Show(msg, "Invalid Inputs");
                return;
            }
            string targetName = Utils.GetValidTargetRasterName(txtTargetFolder.Text, txtRasterName.Text);
            // An empty name from the helper ends the click with nothing converted.
            if (targetName == "")
            {
                return;
            }
            AsciiToRasterAgent atr = new AsciiToRasterAgent();
            atr.AsciiFileName = txtAsciiFile.Text;
            atr.TargetFolder = txtTargetFolder.Text;
            atr.RasterName = targetName;
            // An unchecked Integer means floating point, because the two radio buttons share this
            // form as their container and so exclude each other.
            atr.bInteger = optInteger.Checked;
            // With no spatial reference chosen the raster is written without one.
            if (cboSpatialRef.Text != "")
            {
                // The list is a drop-down list, so any non-empty text is one of the names loaded
                // into the map.
                atr.SpatialReference = mSpatialRefs[cboSpatialRef.Text];
            }
            if (atr.ConvertAsciiToRaster())
            {
                if (chkAddToMap.Checked)
                {
                    // The path joins the folder and the name the helper returned, which may differ
                    // from the one typed.
                    Utils.CreateLayerFromRaster(txtTargetFolder.Text + targetName, "Conversion Results");
                }
                MessageBox.Show("Successfully converted " + Path.GetFileName(txtAsciiFile.Text) + " to " + targetName, "Finished");
            }
            else
            {
                MessageBox.Show("No file was converted.", "Finished");
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Lays out rows 30 pixels apart. Labels and browse buttons are placed but not kept in
        /// fields, and Integer and Add Raster to Map start checked.
        /// </summary>
        private void InitializeComponent()
        {
            Place(new Label(), "ASCII File", 12, 15, 80);
            txtAsciiFile = Place(new TextBox(), "", 110, 12, 308);
            txtAsciiFile.TextChanged += txtAsciiFile_TextChanged;
            txtAsciiFile.DoubleClick += txtAsciiFile_DoubleClick;
            Place(new Button(), "...", 424, 10, 24).Click += btnBrowseAsciiFile_Click;
            Place(new Label(), "Raster Name", 12, 45, 80);
            txtRasterName = Place(new TextBox(), "", 110, 42, 120);
            Place(new Label(), "Data Type", 12, 75, 80);
            optInteger = Place(new RadioButton(), "Integer", 110, 73, 80);
            optInteger.Checked = true;
            optFloat = Place(new RadioButton(), "Floating point", 200, 73, 100);
            Place(new Label(), "Spatial Reference", 12, 105, 95);
            cboSpatialRef = Place(new ComboBox(), "", 110, 102, 222);
            cboSpatialRef.DropDownStyle = ComboBoxStyle.DropDownList;
            Place(new Label(), "Target Folder", 12, 135, 80);
            txtTargetFolder = Place(new TextBox(), "", 110, 132, 308);
            Place(new Button(), "...", 424, 130, 24).Click += btnBrowseTargetFolder_Click;
            chkAddToMap = Place(new CheckBox(), "Add Raster to Map", 12, 165, 150);
            chkAddToMap.Checked = true;
            btnConvert = Place(new Button(), "Convert", 155, 200, 76);
            btnConvert.Click += btnConvert_Click;
            btnClose = Place(new Button(), "Close", 237, 200, 76);
            btnClose.Click += btnClose_Click;
            this.ClientSize = new System.Drawing.Size(463, 240);
            this.Name = "ConvertAsciiWin";
            this.Text = "Convert ASCII to Raster";
        }

        /// <summary>
        /// Returns the control with the type it was given, so a caller can keep it in a field or
        /// attach a handler in the same expression. Heights stay at each control's default.
        /// </summary>
        private T Place<T>(T ctl, string text, int x, int y, int width) where T : Control
        {
            ctl.Text = text;
            ctl.Location = new System.Drawing.Point(x, y);
            ctl.Width = width;
            this.Controls.Add(ctl);
            return ctl;
        }
    }
}
