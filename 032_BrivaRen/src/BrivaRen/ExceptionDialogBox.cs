/*
 * Error prompt shown over the main form. SetParentForm takes the parent and localizes every
 * caption, and SetExceptionTextAndButtons sets the message and picks which buttons are visible.
 * The continue-and-cancel button also stops the parent's numbering background worker.
 * SetParentForm must run before that button can be clicked, because its handler reads parentForm.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BrivaRen
{
    public class ExceptionDialogBox : Form
    {
        MainForm parentForm;
        public enum ExceptionDialogBoxButtons
        {
            CancelAndContinue,
            OnlyCancel
        }

        public ExceptionDialogBox()
        {
            this.InitializeComponent();
        }

        public void SetParentForm(MainForm parent)
        {
            this.parentForm = parent;
            this.Text = parent.Text + ": " + parent.Localization.GetText("Error");
            // Each control's current text is used as the lookup key, so calling this a second time
            // would look up text that is already translated.
            this.labelErrorText.Text = parent.Localization.GetText(this.labelErrorText.Text);
            this.buttonCancelAndContinue.Text = parent.Localization.GetText(this.buttonCancelAndContinue.Text);
            this.buttonOnlyCancel.Text = parent.Localization.GetText(this.buttonOnlyCancel.Text);
        }

        public void SetExceptionTextAndButtons(string text, ExceptionDialogBoxButtons buttons)
        {
            this.labelErrorText.Text = text;
            switch (buttons)
            {
                case ExceptionDialogBoxButtons.CancelAndContinue:
                    this.buttonCancelAndContinue.Show();
                    this.buttonOnlyCancel.Show();
                    break;
                case ExceptionDialogBoxButtons.OnlyCancel:
                    this.buttonCancelAndContinue.Show();
                    this.buttonOnlyCancel.Hide();
                    break;
                default: break;
            }
        }

        /// <summary>
        /// The dialog closes first and then asks the worker to cancel. CancelAsync only sets a
        /// cancellation request, and it throws InvalidOperationException if the worker was not set
        /// up to support cancellation.
        /// </summary>
        private void buttonCancelAndContinue_Click(object sender, EventArgs e)
        {
            this.Close();
            this.parentForm.backgroundWorkerUDANumbering.CancelAsync();
        }

        private void buttonOnlyCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelErrorText = new Label();
            this.buttonCancelAndContinue = new Button();
            this.buttonOnlyCancel = new Button();
            this.SuspendLayout();
            // 
            // labelErrorText
            // 
            this.labelErrorText.AutoSize = true;
            this.labelErrorText.Location = new System.Drawing.Point(12, 9);
            this.labelErrorText.Name = EmbeddedPayloadLoader.LookupCachedString(24519);
            this.labelErrorText.Size = new System.Drawing.Size(69, 13);
            this.labelErrorText.TabIndex = 0;
            this.labelErrorText.Text = "Error";
            // 
            // buttonCancelAndContinue
            // 
            this.buttonCancelAndContinue.Location = new System.Drawing.Point(55, 103);
            this.buttonCancelAndContinue.Name = EmbeddedPayloadLoader.LookupCachedString(24530);
            this.buttonCancelAndContinue.Size = new System.Drawing.Size(140, 25);
            this.buttonCancelAndContinue.TabIndex = 1;
            this.buttonCancelAndContinue.Text = EmbeddedPayloadLoader.LookupCachedString(24566);
            this.buttonCancelAndContinue.UseVisualStyleBackColor = true;
            this.buttonCancelAndContinue.Visible = false;
            this.buttonCancelAndContinue.Click += new System.EventHandler(this.buttonCancelAndContinue_Click);
            // 
            // buttonOnlyCancel
            // 
            this.buttonOnlyCancel.Location = new System.Drawing.Point(205, 103);
            this.buttonOnlyCancel.Name = EmbeddedPayloadLoader.LookupCachedString(24458);
            this.buttonOnlyCancel.Size = new System.Drawing.Size(140, 25);
            this.buttonOnlyCancel.TabIndex = 2;
            this.buttonOnlyCancel.Text = EmbeddedPayloadLoader.LookupCachedString(24492);
            this.buttonOnlyCancel.UseVisualStyleBackColor = true;
            this.buttonOnlyCancel.Click += new System.EventHandler(this.buttonOnlyCancel_Click);
            // 
            // ExceptionDialogBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(394, 138);
            this.ControlBox = false;
            this.Controls.Add(this.buttonOnlyCancel);
            this.Controls.Add(this.buttonCancelAndContinue);
            this.Controls.Add(this.labelErrorText);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = EmbeddedPayloadLoader.LookupCachedString(24510);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Error";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private IContainer components = null;
        private Label labelErrorText;
        private Button buttonCancelAndContinue;
        private Button buttonOnlyCancel;
    }
}
