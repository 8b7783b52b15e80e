using System.Windows.Forms;

namespace ArcFuels {
    partial class StatisticsWin {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            statisticsForm1 = new StatisticsForm();
            btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // statisticsForm1
            // 
            statisticsForm1.Dock = DockStyle.Fill;
            statisticsForm1.Location = new System.Drawing.Point(0,0);
            statisticsForm1.Name = "statisticsForm1";
            statisticsForm1.Size = new System.Drawing.Size(519,517);
            statisticsForm1.TabIndex = 0;
            // 
            // btnClose
            // 
            btnClose.Anchor = AnchorStyles.Bottom;
            btnClose.Location = new System.Drawing.Point(227,519);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(65,23);
            btnClose.TabIndex = 2;
            btnClose.Text = "Close";
            btnClose.UseVisualStyleBackColor = true;
            btnClose.Click += new System.EventHandler(btnClose_Click);
            // 
            // StatisticsWin
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F,13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(519,549);
            Controls.Add(this.statisticsForm1);
            Controls.Add(btnClose);
            Name = "StatisticsWin";
            Padding = new System.Windows.Forms.Padding(0,0,0,32);
            Text = "Summary Statistics";
            this.ResumeLayout(false);

        }

        #endregion

        private StatisticsForm statisticsForm1;
        private Button btnClose;
    }
}
