using System;
using System.Windows.Forms;
using Tekla.Structures.Dialog;

namespace SoldaLix
{
    /// <summary>
    /// Asks for the text of a free-text mark item (count prefix, user text or user attribute name);
    /// the caller sets the title. Written from SoldaLixForm's calls.
    /// </summary>
    public class UserDefinedDialog : ApplicationFormBase
    {
        public UserDefinedDialog(SoldaLixForm parent)
        {
            InitializeComponent();

            okButton.Text = Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.GetText(okButton.Text);
            cancelButton.Text = Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.GetText(cancelButton.Text);
        }

        public string GetText()
        {
            return textBox.Text;
        }

        public void SetText(string text)
        {
            textBox.Text = text;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.textBox = new System.Windows.Forms.TextBox();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.textBox.Location = new System.Drawing.Point(13, 14);
            this.textBox.Name = "textBox";
            this.textBox.Size = new System.Drawing.Size(187, 20);
            this.textBox.TabIndex = 0;
            this.okButton.Location = new System.Drawing.Point(13, 44);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(92, 23);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(108, 44);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(92, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Cancel";
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(212, 78);
            this.Controls.Add(this.textBox);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserDefinedDialog";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox textBox;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
    }
}
