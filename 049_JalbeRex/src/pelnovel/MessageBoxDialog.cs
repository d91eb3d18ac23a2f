/*
 * A fixed-size, top-most WinForms dialog that shows a message, an extra text line and a hidden
 * warning-type label, with an OK button and a check box whose state the caller reads after
 * closing. Callers fill the texts through properties; assigning Localization translates the button
 * and check box captions, falling back to the built-in English text when a translation looks
 * unresolved.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Tekla.Structures.Dialog;
using Tekla.Structures.Plugins;
using Tekla.Structures.Model;

namespace pelnovel
{
    public class MessageBoxDialog : System.Windows.Forms.Form
    {
        private string m_MessageText;
        private Tekla.Structures.Dialog.Localization myLocalization;

        /// <summary>
        /// Each array holds the shown caption at index 0 and the default caption at index 1;
        /// translation overwrites only index 0, so index 1 stays available as the fallback.
        /// </summary>
        string[] myTextLatin = { "OK", "OK" };
        string[] myTextPortuguese = { "Don't show this message again.", "Don't show this message again." };

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Label messageTextLabel;
        private System.Windows.Forms.CheckBox dontShowAgainCheckBox;
        private System.Windows.Forms.Label typeOfWarinningLabel;
        private System.Windows.Forms.Label emailNameLabel;

        public MessageBoxDialog()
        {
            InitializeComponent();
            InitializeProperties();

            okButton.Text = myTextLatin[0];
            dontShowAgainCheckBox.Text = myTextPortuguese[0];
            TopMost = true;
        }

        private void ButtonOKClick(object sender, System.EventArgs e)
        {
            // Setting DialogResult before closing makes ShowDialog return OK.
            DialogResult = DialogResult.OK;
            Close();
        }



        public string EmailText
        {
            set { emailNameLabel.Text = value; }
            get { return emailNameLabel.Text; }
        }

        public string MessageText
        {
            set { messageTextLabel.Text = value; }
            get { return messageTextLabel.Text; }
        }

        public string TypeOfWarning
        {
            set { typeOfWarinningLabel.Text = value; }
            get { return typeOfWarinningLabel.Text; }
        }

        //language for message box
        public Tekla.Structures.Dialog.Localization Localization
        {
            set
            {
                myLocalization = value;
                // Even with a null localization the captions are still cleaned and reapplied.
                if (myLocalization != null)
                {
                    myTextLatin[0] = myLocalization.GetText(myTextLatin[0]);
                    myTextPortuguese[0] = myLocalization.GetText(myTextPortuguese[0]);
                }
                CleanResultsFromTranslate(myTextLatin);
                CleanResultsFromTranslate(myTextPortuguese);
                dontShowAgainCheckBox.Text = myTextPortuguese[0];
                okButton.Text = myTextLatin[0];

            }
        }

        /// <summary>
        /// True when the user ticked the check box; read it after the dialog closes.
        /// </summary>
        public bool CheckShow
        {
            get { return dontShowAgainCheckBox.Checked; }
        }

        public void InitializeProperties()
        {
            m_MessageText = string.Empty;
        }

        //falls back to the default text when the translation was not found
        private void CleanResultsFromTranslate(string[] results)
        {
            // A caption of five characters or fewer, or one whose first five characters match the
            // looked-up resource string, is replaced by the default at index 1; for example "OK"
            // (length 2) always falls back to "OK".
            if (results[0].Length > 5)
            {
                if (results[0].Substring(0, 5) == ResourceLoader.LookupString(6372))
                {
                    results[0] = results[1];
                }
            }
            else
            {
                results[0] = results[1];
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.okButton = new System.Windows.Forms.Button();
            this.messageTextLabel = new System.Windows.Forms.Label();
            this.dontShowAgainCheckBox = new System.Windows.Forms.CheckBox();
            this.typeOfWarinningLabel = new System.Windows.Forms.Label();
            this.emailNameLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(12, 113);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(90, 26);
            this.okButton.TabIndex = 0;
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.ButtonOKClick);

            // 
            // messageTextLabel
            // 
            this.messageTextLabel.AutoSize = true;
            this.messageTextLabel.Location = new System.Drawing.Point(12, 25);
            this.messageTextLabel.Name = "messageTextLabel";
            this.messageTextLabel.Size = new System.Drawing.Size(0, 13);
            this.messageTextLabel.TabIndex = 4;

            this.dontShowAgainCheckBox.AutoSize = true;
            this.dontShowAgainCheckBox.Location = new System.Drawing.Point(12, 90);
            this.dontShowAgainCheckBox.Name = "dontShowAgainCheckBox";
            this.dontShowAgainCheckBox.Size = new System.Drawing.Size(15, 14);
            this.dontShowAgainCheckBox.TabIndex = 5;
            this.dontShowAgainCheckBox.UseVisualStyleBackColor = true;
            // 
            // typeOfWarinningLabel
            // 
            this.typeOfWarinningLabel.AutoSize = true;
            this.typeOfWarinningLabel.Location = new System.Drawing.Point(108, 120);
            this.typeOfWarinningLabel.Name = "typeOfWarinningLabel";
            this.typeOfWarinningLabel.Size = new System.Drawing.Size(82, 13);
            this.typeOfWarinningLabel.TabIndex = 6;
            this.typeOfWarinningLabel.Text = "Warning Type";
            this.typeOfWarinningLabel.Visible = false;
            // 
            // emailNameLabel
            // 
            this.emailNameLabel.AutoSize = true;
            this.emailNameLabel.Location = new System.Drawing.Point(12, 48);
            this.emailNameLabel.Name = "emailNameLabel";
            this.emailNameLabel.Size = new System.Drawing.Size(0, 13);
            this.emailNameLabel.TabIndex = 7;
            // 
            // MessageBoxDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(417, 145);
            this.Controls.Add(this.emailNameLabel);
            this.Controls.Add(this.typeOfWarinningLabel);
            this.Controls.Add(this.dontShowAgainCheckBox);
            this.Controls.Add(this.messageTextLabel);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "MessageBoxDialog";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
