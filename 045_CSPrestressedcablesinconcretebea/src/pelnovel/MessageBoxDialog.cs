/*
 * Shows a fixed-size, always-on-top dialog with a message line, a second text line, a hidden
 * warning-type label, an OK button and a don't-show-again checkbox. Button and checkbox captions
 * live in two-slot arrays: slot 0 is shown and slot 1 is the fallback. Setting Localization
 * translates slot 0 and may then swap in the fallback. Callers set the texts, show the form, and
 * read CheckShow after it returns.
 */
using System;
using System.Windows.Forms;
using Tekla.Structures.Model;
using TSM = Tekla.Structures.Model;
using TSMUI = Tekla.Structures.Model.UI;
using TSD = Tekla.Structures.Dialog;
using Tekla.Structures.Model.UI;
using Tekla.Structures;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Dialog;
using Tekla.Structures.Datatype;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using Tekla.Structures.Dialog.UIControls;

namespace pelnovel
                   {
    public class MessageBoxDialog: System.Windows.Forms.Form
    {
        private string strMessageBoxText = "";
        private TSD.Localization localization;
        /// <summary>
        /// Slot 0 is the displayed caption and is overwritten by translation, while slot 1 keeps
        /// the untranslated fallback.
        /// </summary>
        private string[] okButtonText;
        private string[] dontShowAgainText;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox checkBoxShowAgain;
        private System.Windows.Forms.Label label_Type;
        private System.Windows.Forms.Label label2;

        public MessageBoxDialog()
        {
            okButtonText = new string[] { "OK", "OK" };
            dontShowAgainText = new string[] { "Don`t show again", "Don`t show again" };

            // The controls must exist before their Text is set below, so InitializeComponent runs
            // first.
            InitializeComponent();
            InitializeProperties();

            okButton.Text = okButtonText[0];
            checkBoxShowAgain.Text = dontShowAgainText[0];

            TopMost = true;
        }

        private void okButton_Click(object sender, System.EventArgs e)
        {
            // Setting DialogResult before Close lets a ShowDialog caller receive OK.
            DialogResult = DialogResult.OK;
            Close();
        }

        public string EmailText
        {
            get { return this.label2.Text; }
            set { this.label2.Text = value; }
        }

        public string MessageText
        {
            get { return this.label1.Text; }
            set { this.label1.Text = value; }
        }

        /// <summary>
        /// label_Type is created hidden, so this text is stored but not displayed.
        /// </summary>
        public string TypeOfWarning
        {
            get { return this.label_Type.Text; }
            set { this.label_Type.Text = value; }
        }

        public TSD.Localization Localization
        {
            set
            {
                localization = value;

                if (localization != null)
                {
                    okButtonText[0] = localization.GetText(okButtonText[0]);
                    dontShowAgainText[0] = localization.GetText(dontShowAgainText[0]);
                }

                // These run even when localization is null, so a caption of five characters or
                // fewer still falls back to slot 1.
                SetArabicTexts(okButtonText);
                SetArabicTexts(dontShowAgainText);

                checkBoxShowAgain.Text = dontShowAgainText[0];
                okButton.Text = okButtonText[0];
            }
        }

        public bool CheckShow
        {
            // Returns the live checkbox state, so callers read it after the dialog returns to
            // learn the user's choice.
            get { return checkBoxShowAgain.Checked; }
        }

        public void InitializeProperties()
        {
            strMessageBoxText = string.Empty;
        }

        void SetArabicTexts(string[] _okButtonText)
        {
            int len = _okButtonText[0].Length;
            int num = 5;

            if (len > num)
            {
                string str = _okButtonText[0].Substring(0, 5);

                if (str == "@ENU@")
                {
                    _okButtonText[0] = _okButtonText[1];
                }

                return;
            }

            _okButtonText[0] = _okButtonText[1];
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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

        /// <summary>
        /// Builds and places the controls. The two text labels and the checkbox AutoSize, so their
        /// width follows whatever text is assigned later.
        /// </summary>
        private void InitializeComponent()
        {
            this.okButton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBoxShowAgain = new System.Windows.Forms.CheckBox();
            this.label_Type = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(12, 113);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(90, 26);
            this.okButton.TabIndex = 0;
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 13);
            this.label1.TabIndex = 4;
            // 
            // checkBoxShowAgain
            // 
            this.checkBoxShowAgain.AutoSize = true;
            this.checkBoxShowAgain.Location = new System.Drawing.Point(12, 90);
            this.checkBoxShowAgain.Name = "checkBoxShowAgain";
            this.checkBoxShowAgain.Size = new System.Drawing.Size(15, 14);
            this.checkBoxShowAgain.TabIndex = 5;
            this.checkBoxShowAgain.UseVisualStyleBackColor = true;
            // 
            // label_Type
            // 
            this.label_Type.AutoSize = true;
            this.label_Type.Location = new System.Drawing.Point(108, 120);
            this.label_Type.Name = "label_Type";
            this.label_Type.Size = new System.Drawing.Size(82, 13);
            this.label_Type.TabIndex = 6;
            this.label_Type.Text = "TYPE OF WARNING";
            this.label_Type.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0, 13);
            this.label2.TabIndex = 7;
            // 
            // MessageBoxDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(417, 145);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label_Type);
            this.Controls.Add(this.checkBoxShowAgain);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "MessageBoxDialog";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
