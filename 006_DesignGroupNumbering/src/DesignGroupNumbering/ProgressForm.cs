using System;
using System.Windows.Forms;

namespace DesignGroupNumbering
{
    /// <summary>
    /// PROGRESS WINDOW SHOWN WHILE PARTS ARE GROUPED AND NUMBERED
    /// </summary>
    public class ProgressForm : Form
    {
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.ProgressBar progressBar;

        public ProgressForm()
        {
            this.lblMessage = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.lblMessage.Location = new System.Drawing.Point(12, 12);
            this.lblMessage.Size = new System.Drawing.Size(320, 20);
            this.progressBar.Location = new System.Drawing.Point(12, 40);
            this.progressBar.Size = new System.Drawing.Size(320, 20);
            this.progressBar.Step = 1;
            this.ClientSize = new System.Drawing.Size(344, 72);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.progressBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.ControlBox = false;
            this.ShowInTaskbar = false;
            this.Text = "CS Design Group Numbering";
        }

        public void SetProgressBarMessage(string message)
        {
            this.lblMessage.Text = message;
        }

        /// <summary>
        /// THE BAR RESTARTS AT ZERO WITH THE NEW MAXIMUM
        /// </summary>
        public void SetProgressBarMaximun(int maximum)
        {
            this.progressBar.Maximum = maximum;
            this.progressBar.Value = 0;
        }

        /// <summary>
        /// ONE STEP FORWARD; THE BAR STOPS AT ITS MAXIMUM
        /// </summary>
        public void UpdateProgressBar()
        {
            this.progressBar.PerformStep();
            Application.DoEvents();
        }
    }
}
