using System;
using System.Windows.Forms;
using Tekla.Structures.Dialog;

namespace SoldaLix
{
    /// <summary>
    /// Asks for the symbol of a symbol mark item: the symbol file and the symbol's number, given
    /// and taken as "file.number" (RGMarking reads the two parts after the item's code). Written from SoldaLixForm's calls.
    /// </summary>
    public class SymbolDialog : ApplicationFormBase
    {
        public SymbolDialog(SoldaLixForm parent)
        {
            InitializeComponent();

            Text = Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.GetText(Text);
            okButton.Text = Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.GetText(okButton.Text);
            cancelButton.Text = Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.GetText(cancelButton.Text);
            fileCombo.Items.AddRange(Tekla.Structures.Drawing.SymbolLibrary.GetSymbolLibraries(true).ToArray());
        }

        /// <summary>"file.number"; empty when no file is given.</summary>
        public string GetText()
        {
            if (fileCombo.Text == "")
            {
                return "";
            }
            return fileCombo.Text + "." + (int)numberBox.Value;
        }

        /// <summary>Shows the "file.number" text of an item; a number that does not parse gives 0.</summary>
        public void SetText(string text)
        {
            string[] parts = text.Split('.');
            fileCombo.Text = parts[0];
            int number = 0;
            if (parts.Length > 1 && int.TryParse(parts[1], out number) && number >= 0 && number <= numberBox.Maximum)
            {
                numberBox.Value = number;
            }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.fileCombo = new System.Windows.Forms.ComboBox();
            this.numberBox = new System.Windows.Forms.NumericUpDown();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numberBox)).BeginInit();
            this.SuspendLayout();
            this.fileCombo.Location = new System.Drawing.Point(13, 14);
            this.fileCombo.Name = "fileCombo";
            this.fileCombo.Size = new System.Drawing.Size(130, 21);
            this.fileCombo.TabIndex = 0;
            this.numberBox.Location = new System.Drawing.Point(150, 14);
            this.numberBox.Maximum = 999;
            this.numberBox.Name = "numberBox";
            this.numberBox.Size = new System.Drawing.Size(50, 20);
            this.numberBox.TabIndex = 1;
            this.okButton.Location = new System.Drawing.Point(13, 44);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(92, 23);
            this.okButton.TabIndex = 2;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(108, 44);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(92, 23);
            this.cancelButton.TabIndex = 3;
            this.cancelButton.Text = "Cancel";
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(212, 78);
            this.Controls.Add(this.fileCombo);
            this.Controls.Add(this.numberBox);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SymbolDialog";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Symbol";
            ((System.ComponentModel.ISupportInitialize)(this.numberBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ComboBox fileCombo;
        private System.Windows.Forms.NumericUpDown numberBox;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
    }
}
