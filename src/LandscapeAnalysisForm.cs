/*
 * Hosts three treatment analysis tabs and two run buttons. The selected tab decides which agent
 * runs, and the button decides whether its FVS or PPE variant runs. Switching tabs calls that
 * tab's SetupTab. The append check box mirrors the shared FVSOptions.bAppendKeyfile setting.
 */
using System;
using System.Windows.Forms;

namespace ArcFuels
{
    internal partial class LandscapeAnalysisForm : UserControl
    {
        internal LandscapeAnalysisForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only the parameter tab gets SetupForm here. Loading the check box from FVSOptions raises
        /// chkAppend_CheckedChanged when the value changes, which sets the PPE button state.
        /// </summary>
        internal void SetupForm()
        {
            TAParameterForm1.SetupForm();
            chkAppend.Checked = FVSOptions.bAppendKeyfile;
        }

        internal void SetupTab()
        {
            if (tabControl1.SelectedTab == tabParameter)
                TAParameterForm1.SetupTab();
            else if (tabControl1.SelectedTab == tabSubstitute)
                substituteForm1.SetupTab();
            else if (tabControl1.SelectedTab == tabFLP)
                this.FLPAnalysisForm1.SetupTab();
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetupTab();
        }

        private void chkAppend_CheckedChanged(object sender, EventArgs e)
        {
            // Writes the choice back to FVSOptions immediately. Because the single key file option
            // is FVS only, PPE runs are disabled while it is checked.
            FVSOptions.bAppendKeyfile = chkAppend.Checked;
            if (chkAppend.Checked)
                btnPPE.Enabled = false;
            else
                btnPPE.Enabled = true;

        }

        private void btnFVS_Click(object sender, EventArgs e)
        {
            // Each click creates a new agent, so no state is carried between runs through these
            // objects.
            if (tabControl1.SelectedTab == tabParameter)
            {

                LandscapeAnalysisAgent lada = new LandscapeAnalysisAgent();
                lada.VaryParameter();
            }
            else if (tabControl1.SelectedTab == tabSubstitute)
            {
                SubstituteAgent sa = new SubstituteAgent();
                sa.SubstituteVariable();
            }
            else if (tabControl1.SelectedTab == tabFLP)
            {
                FLPAnalysisAgent flp = new FLPAnalysisAgent();
                flp.VaryFlameLength();
            }
        }

        private void btnPPE_Click(object sender, EventArgs e)
        {
            if (tabControl1.SelectedTab == tabParameter)
            {

                LandscapeAnalysisAgent lada = new LandscapeAnalysisAgent();
                lada.VaryParameterPPE();
            }
            else if (tabControl1.SelectedTab == tabSubstitute)
            {
                SubstituteAgent sa = new SubstituteAgent();
                sa.SubstituteVariablePPE();
            }
            else if (tabControl1.SelectedTab == tabFLP)
            {
                FLPAnalysisAgent flp = new FLPAnalysisAgent();
                flp.VaryFlameLengthPPE();
            }
        }
    }
}
