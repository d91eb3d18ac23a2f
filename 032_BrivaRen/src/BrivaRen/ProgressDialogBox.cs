/*
 * A small fixed-size dialog shows a message, a progress bar and a Cancel button while the UDA
 * numbering runs. SetParentForm must be called before the dialog is used, because it stores the
 * MainForm that the Cancel handler dereferences and localizes the title, label and button text.
 * Clicking Cancel raises the parent's cancel flag and asks the parent's background worker to stop.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Tekla.Structures.Model;
using pelnovel;

namespace BrivaRen
{
    public class ProgressDialogBox : Form
    {
        private MainForm m_ParentForm = null;

        #region Additional Controls
        private System.Windows.Forms.Label labelProcessMsg;
        private System.Windows.Forms.Button buttonCancelDialog;
        // progressBarDialog is public because it needs to be accessed from the main thread
        public System.Windows.Forms.ProgressBar progressBarDialog;
        #endregion Additional controls

        public ProgressDialogBox()
            : base()
        {
            InitializeComponent();
        }

        public void SetParentForm(MainForm parent)
        {
            m_ParentForm = parent;
            this.Text = parent.Text + MainForm.NAMESPACE_CORE_STR + parent.Localization.GetText("Cancel");
            // The designer texts serve as localization keys, so a second call would look up the
            // already translated text as a key.
            labelProcessMsg.Text = parent.Localization.GetText(labelProcessMsg.Text);
            buttonCancelDialog.Text = parent.Localization.GetText(buttonCancelDialog.Text);
        }

        // Event Handlers
        private void buttonCancelDialog_Click(object sender, EventArgs e)
        {
            // The flag is set first; CancelAsync only sets the worker's CancellationPending, and
            // the work stops only when the worker checks it.
            m_ParentForm.m_UserClickedCancelButton = true;
            m_ParentForm.backgroundWorkerUDANumbering.CancelAsync();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            this.labelProcessMsg = new System.Windows.Forms.Label();
            this.buttonCancelDialog = new System.Windows.Forms.Button();
            this.progressBarDialog = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();

            this.labelProcessMsg.AutoSize = true;
            this.labelProcessMsg.Location = new System.Drawing.Point(9, 10);
            this.labelProcessMsg.Name = "LabelProcessMsg";
            this.labelProcessMsg.Size = new System.Drawing.Size(256, 13);
            this.labelProcessMsg.TabIndex = 0;
            this.labelProcessMsg.Text = "Please Wait While UDAs Are Numbered ...";

            this.buttonCancelDialog.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancelDialog.Location = new System.Drawing.Point(110, 50);
            this.buttonCancelDialog.Name = "buttonCancelDialog";
            this.buttonCancelDialog.Size = new System.Drawing.Size(90, 25);
            this.buttonCancelDialog.TabIndex = 2;
            this.buttonCancelDialog.Text = "Cancel";
            this.buttonCancelDialog.UseVisualStyleBackColor = true;
            this.buttonCancelDialog.Click += new System.EventHandler(this.buttonCancelDialog_Click);

            this.progressBarDialog.Location = new System.Drawing.Point(12, 33);
            this.progressBarDialog.Name = "m_ProgressBarDialog";
            this.progressBarDialog.Size = new System.Drawing.Size(280, 11);
            this.progressBarDialog.Step = 1;
            this.progressBarDialog.TabIndex = 3;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(304, 80);
            this.ControlBox = false;
            this.Controls.Add(this.progressBarDialog);
            this.Controls.Add(this.buttonCancelDialog);
            this.Controls.Add(this.labelProcessMsg);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProgressDialogBox";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Cancel";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
