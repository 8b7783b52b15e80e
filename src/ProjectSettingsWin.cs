/*
 * Lets the user view and edit the project's program executable paths and working folders, which
 * live as values on AFProject. The constructor builds the controls and tooltips, and SetupForm
 * must then be called to copy the current AFProject values into the text boxes inside a UIMode
 * display-mode bracket. After that, each text change writes straight back to the matching
 * AFProject property while UIMode.bUserMode is set, so edits take effect keystroke by keystroke
 * and there is no commit or cancel step. Browse buttons pass the target text box to
 * Utils.BrowseForFile or Utils.BrowseForFolder together with AFProject.ArcFuelsFolder.
 */
using System;
using System.Windows.Forms;

namespace ArcFuels
{
    /// <summary>
    /// Form that contains project settings.
    /// </summary>
    partial class ProjectSettingsWin : Form
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        internal ProjectSettingsWin()
        {
            // InitializeComponent must run first because it creates the controls that the tooltip
            // calls below refer to; before it runs those fields are still null.
            InitializeComponent();

            // A single ToolTip instance holds the hint text for the path boxes and browse buttons
            // registered below.
            ToolTip toolTip = new ToolTip();
            toolTip.SetToolTip(this.txtFVSPath, "Path to the FVS program's executable (exe) file.");
            toolTip.SetToolTip(this.txtSVSPath, "Path to the SVS program's executable (exe) file.");
            toolTip.SetToolTip(this.txtPPEPath, "Path to the PPE program's executable (exe) file.");
            toolTip.SetToolTip(this.txtLTDPath, "Path to the LTD program's executable (exe) file.");
            toolTip.SetToolTip(this.txtFlamMapPath, "Path to the FlamMap program's executable (exe) file.");
            toolTip.SetToolTip(this.txtNexusPath, "Path to the Nexus program's executable (exe) file.");
            toolTip.SetToolTip(this.txtBehavePath, "Path to the Behave program's executable (exe) file.");
            toolTip.SetToolTip(this.txtFarsitePath, "Path to the FARSITE program's executable (exe) file.");
            toolTip.SetToolTip(this.txtFOFEMPath, "Path to the FOFEM program's executable (exe) file.");
            toolTip.SetToolTip(this.txtFireFamilyPath, "Path to the Fire Family Plus program's executable (exe) file.");
            toolTip.SetToolTip(this.txtFSProPath, "Path to the FSPro program's executable (exe) file.");

            toolTip.SetToolTip(this.btnBrowseFVSPath, "Browse to locate the FVS program's executable (exe) file.");
            toolTip.SetToolTip(this.btnBrowseSVSPath, "Browse to locate the SVS program's executable (exe) file.");
            toolTip.SetToolTip(this.btnBrowsePPEPath, "Browse to locate the PPE program's executable (exe) file.");
            toolTip.SetToolTip(this.btnBrowseFlamMapPath, "Browse to locate the FlamMap program's executable (exe) file.");
            toolTip.SetToolTip(this.btnBrowseNexusPath, "Browse to locate the Nexus program's executable (exe) file.");
            toolTip.SetToolTip(this.btnBrowseBehavePath, "Browse to locate the Behave program's executable (exe) file.");
            toolTip.SetToolTip(this.btnBrowseFarsitePath, "Browse to locate the FARSITE program's executable (exe) file.");
            toolTip.SetToolTip(this.btnBrowseFOFEMPath, "Browse to locate the FOFEM program's executable (exe) file.");
            toolTip.SetToolTip(this.btnBrowseFireFamilyPath, "Browse to locate the Fire Family Plus program's executable (exe) file.");
            toolTip.SetToolTip(this.btnBrowseFSProPath, "Browse to locate the FSPro program's executable (exe) file.");

            toolTip.SetToolTip(this.btnBrowseArcFuelsFolder, "Browse to locate the ArcFuels folder.");
            toolTip.SetToolTip(this.btnBrowseDataFolder, "Browse to locate the data folder.");
            toolTip.SetToolTip(this.btnBrowseKcpFolder, "Browse to locate the KCP folder.");
            toolTip.SetToolTip(this.btnBrowseOutputFolder, "Browse to locate the output folder.");
            toolTip.SetToolTip(this.btnBrowseNexusFolder, "Browse to locate the Nexus work folder.");
        }

        /// <summary>
        /// Copies the current AFProject values into the text boxes, so call it after construction
        /// and before the form is shown. Setting Text raises TextChanged for each box whose value
        /// differs, so the handlers below also run during this load.
        /// </summary>
        internal void SetupForm()
        {
            // The assignments are bracketed by StartDisplayMode and EndDisplayMode because the
            // TextChanged handlers store into AFProject only when UIMode.bUserMode is set. That
            // flag decides whether loading the boxes echoes each value back into AFProject.
            UIMode.StartDisplayMode();

            this.txtFVSPath.Text = AFProject.FVSPath;
            this.txtSVSPath.Text = AFProject.SVSPath;
            this.txtPPEPath.Text = AFProject.PPEPath;
            this.txtLTDPath.Text = AFProject.LTDPath;
            this.txtFlamMapPath.Text = AFProject.FlamMapPath;
            this.txtNexusPath.Text = AFProject.NexusPath;
            this.txtBehavePath.Text = AFProject.BehavePath;
            this.txtFarsitePath.Text = AFProject.FARSITEPath;
            this.txtFOFEMPath.Text = AFProject.FOFEMPath;
            this.txtFireFamilyPath.Text = AFProject.FireFamilyPlusPath;
            this.txtFSProPath.Text = AFProject.FSProPath;

            this.txtArcFuelsFolder.Text = AFProject.ArcFuelsFolder;
            this.txtDataFolder.Text = AFProject.DataFolder;
            this.txtKcpFolder.Text = AFProject.KcpFolder;
            this.txtOutputFolder.Text = AFProject.OutputFolder;
            this.txtNexusFolder.Text = AFProject.NexusFolder;

            UIMode.EndDisplayMode();
        }

        // browse for programs
        private void txtFVSPath_TextChanged(object sender, EventArgs e)
        {
            // Stores on every keystroke, so AFProject holds partial text while the user types.
            // Clearing the box stores an empty string.
            if (UIMode.bUserMode) AFProject.FVSPath = this.txtFVSPath.Text;
        }

        private void btnBrowseFVSPath_Click(object sender, EventArgs e)
        {
            // The second argument is a standard dialog filter in "description|pattern" form that
            // limits the choice to .exe files. The text box is passed so the helper can place the
            // chosen path there; if it does, txtFVSPath_TextChanged stores that path in AFProject.
            Utils.BrowseForFile("FVS", "FVS (*.exe)|*.exe", AFProject.ArcFuelsFolder, this.txtFVSPath);
        }

        private void txtSVSPath_TextChanged(object sender, EventArgs e)
        {
            if (UIMode.bUserMode) AFProject.SVSPath = this.txtSVSPath.Text;
        }

        private void btnBrowseSVSPath_Click(object sender, EventArgs e)
        {
            Utils.BrowseForFile("SVS", "SVS (*.exe)|*.exe", AFProject.ArcFuelsFolder, this.txtSVSPath);
        }

        private void txtPPEPath_TextChanged(object sender, EventArgs e)
        {
            if (UIMode.bUserMode) AFProject.PPEPath = this.txtPPEPath.Text;
        }

        private void btnBrowsePPEPath_Click(object sender, EventArgs e)
        {
            Utils.BrowseForFile("PPE", "PPE (*.exe)|*.exe", AFProject.ArcFuelsFolder, this.txtPPEPath);
        }

        private void txtLTDPath_TextChanged(object sender, EventArgs e)
        {
            if (UIMode.bUserMode) AFProject.LTDPath = this.txtLTDPath.Text;
        }

        private void btnBrowseLTDPath_Click(object sender, EventArgs e)
        {
            Utils.BrowseForFile("LTD", "LTD (*.exe)|*.exe", AFProject.ArcFuelsFolder, this.txtLTDPath);
        }

        private void txtFlamMapPath_TextChanged(object sender, EventArgs e)
        {
            if (UIMode.bUserMode) AFProject.FlamMapPath = this.txtFlamMapPath.Text;
        }

        private void btnBrowseFlamMapPath_Click(object sender, EventArgs e)
        {
            Utils.BrowseForFile("FlamMap", "FlamMap (*.exe)|*.exe", AFProject.ArcFuelsFolder, this.txtFlamMapPath);
        }

        private void txtNexusPath_TextChanged(object sender, EventArgs e)
        {
            if (UIMode.bUserMode) AFProject.NexusPath = this.txtNexusPath.Text;
        }

        private void btnBrowseNexusPath_Click(object sender, EventArgs e)
        {
            Utils.BrowseForFile("Nexus", "Nexus (*.exe)|*.exe", AFProject.ArcFuelsFolder, this.txtNexusPath);
        }

        private void txtBehavePath_TextChanged(object sender, EventArgs e)
        {
            if (UIMode.bUserMode) AFProject.BehavePath = this.txtBehavePath.Text;
        }

        private void btnBrowseBehavePath_Click(object sender, EventArgs e)
        {
            Utils.BrowseForFile("Behave", "Behave (*.exe)|*.exe", AFProject.ArcFuelsFolder, this.txtBehavePath);
        }

        private void txtFarsitePath_TextChanged(object sender, EventArgs e)
        {
            if (UIMode.bUserMode) AFProject.FARSITEPath = this.txtFarsitePath.Text;
        }

        private void btnBrowseFarsitePath_Click(object sender, EventArgs e)
        {
            Utils.BrowseForFile("FARSITE", "FARSITE (*.exe)|*.exe", AFProject.ArcFuelsFolder, this.txtFarsitePath);
        }

        private void txtFOFEMPath_TextChanged(object sender, EventArgs e)
        {
            if (UIMode.bUserMode)
            {
                // When the box holds exactly "jsa", ArcFuelsTests.RunTests runs and nothing is
                // stored, so AFProject.FOFEMPath keeps the value from the previous keystroke. For
                // example, typing j, s, a leaves "js" stored. The comparison is case-sensitive, so
                // "JSA" is stored as a path.
                if (this.txtFOFEMPath.Text == "jsa")
                    ArcFuelsTests.RunTests();
                else
                    AFProject.FOFEMPath = this.txtFOFEMPath.Text;
            }
        }

        private void btnBrowseFOFEMPath_Click(object sender, EventArgs e)
        {
            Utils.BrowseForFile("FOFEM", "FOFEM (*.exe)|*.exe", AFProject.ArcFuelsFolder, this.txtFOFEMPath);
        }

        private void txtFireFamilyPath_TextChanged(object sender, EventArgs e)
        {
            // The Fire Family box maps to AFProject.FireFamilyPlusPath; the other program boxes
            // map to the property with the matching name.
            if (UIMode.bUserMode) AFProject.FireFamilyPlusPath = this.txtFireFamilyPath.Text;
        }

        private void btnBrowseFireFamilyPath_Click(object sender, EventArgs e)
        {
            Utils.BrowseForFile("Fire Family Plus", "Fire Family Plus (*.exe)|*.exe", AFProject.ArcFuelsFolder, this.txtFireFamilyPath);
        }

        private void txtFSProPath_TextChanged(object sender, EventArgs e)
        {
            // The designer sets the FSPro label, box and button to Visible = false, so the user
            // cannot type here. SetupForm still fills the box, and that assignment can reach this
            // handler.
            if (UIMode.bUserMode) AFProject.FSProPath = this.txtFSProPath.Text;
        }

        private void btnBrowseFSProPath_Click(object sender, EventArgs e)
        {
            Utils.BrowseForFile("FSPro", "FSPro (*.exe)|*.exe", AFProject.ArcFuelsFolder, this.txtFSProPath);
        }

        // Folders
        private void txtArcFuelsFolder_TextChanged(object sender, EventArgs e)
        {
            // The browse buttons read AFProject.ArcFuelsFolder when they are clicked, so a change
            // here alters the folder value that every later file and folder browse receives.
            if (UIMode.bUserMode) AFProject.ArcFuelsFolder = this.txtArcFuelsFolder.Text;
        }

        private void btnBrowseArcFuelsFolder_Click(object sender, EventArgs e)
        {
            // Folder browses take no filter. Their arguments are a title, the current
            // ArcFuelsFolder and the box that should receive the result.
            Utils.BrowseForFolder("ArcFuels Folder", AFProject.ArcFuelsFolder, this.txtArcFuelsFolder);
        }

        private void txtDataFolder_TextChanged(object sender, EventArgs e)
        {
            if (UIMode.bUserMode) AFProject.DataFolder = this.txtDataFolder.Text;
        }

        private void btnBrowseDataFolder_Click(object sender, EventArgs e)
        {
            // The Data, KCP, Output and Nexus folder browses all pass ArcFuelsFolder rather than
            // their own box's current value.
            Utils.BrowseForFolder("Data Folder", AFProject.ArcFuelsFolder, this.txtDataFolder);
        }

        private void txtKcpFolder_TextChanged(object sender, EventArgs e)
        {
            if (UIMode.bUserMode) AFProject.KcpFolder = this.txtKcpFolder.Text;
        }

        private void btnBrowseKcpFolder_Click(object sender, EventArgs e)
        {
            Utils.BrowseForFolder("KCP Folder", AFProject.ArcFuelsFolder, this.txtKcpFolder);
        }

        private void txtOutputFolder_TextChanged(object sender, EventArgs e)
        {
            if (UIMode.bUserMode) AFProject.OutputFolder = this.txtOutputFolder.Text;
        }

        private void btnBrowseOutputFolder_Click(object sender, EventArgs e)
        {
            Utils.BrowseForFolder("Output Folder", AFProject.ArcFuelsFolder, this.txtOutputFolder);
        }

        private void txtNexusFolder_TextChanged(object sender, EventArgs e)
        {
            // This is the Nexus work folder, which is stored separately from AFProject.NexusPath,
            // the Nexus executable set on the Programs tab.
            if (UIMode.bUserMode) AFProject.NexusFolder = this.txtNexusFolder.Text;
        }

        private void btnBrowseNexusFolder_Click(object sender, EventArgs e)
        {
            Utils.BrowseForFolder("Nexus Folder", AFProject.ArcFuelsFolder, this.txtNexusFolder);
        }


        /// <summary>
        /// Only closes the form. Every edit was already written to AFProject as it was typed, so
        /// closing neither saves nor discards anything.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
