/*
 * Wraps the statistics subform in a closable window; SetupForm passes setup straight to that
 * subform, and the Close button closes the window.
 */
using System;
using System.Windows.Forms;

namespace ArcFuels {
    internal partial class StatisticsWin : Form {
        #region Constructors

        internal StatisticsWin() {
            InitializeComponent();
        }

        #endregion

        internal void SetupForm() {
            statisticsForm1.SetupForm();
        }

        private void btnClose_Click(object sender,EventArgs e) {
            this.Close();
        }

    } // End of class
}
