/*
 * Shows a topmost, fixed-size message dialog with a message, a second text line, an OK button and
 * a check box whose state callers read through CheckShow after it closes. The button and check box
 * captions are kept as two-entry arrays: the first entry is shown and the second is a fallback.
 * Setting Localization translates the first entry and then swaps in the fallback when needed. The
 * warning type is kept in a hidden label.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace pelnovel
{
    public class MessageBoxDialog : Form
    {
        private string _memo;
        private Tekla.Structures.Dialog.Localization _loc;
        /// <summary>
        /// Index 0 is the displayed caption and index 1 is the fallback used by ReplaceShortText.
        /// </summary>
        private string[] _okbutton;
        private string[] _showAnswCaptionText;

        private System.ComponentModel.IContainer components;
        private Button _buttonOk;
        private Label _messageText;
        private CheckBox _showAnswCaption;
        private Label _warningType;
        private Label _emailBody;

        public MessageBoxDialog()
        {
            _okbutton = new string[] {"OK", "hidd"};
            _showAnswCaptionText = new string[] { "do not show next time", "upok" };

            // Must run before the captions are assigned below, since it creates the button and the
            // check box.
            InitializeComponent();
            InitializeProperties();
            _buttonOk.Text = _okbutton[0];
            _showAnswCaption.Text = _showAnswCaptionText[0];
            this.TopMost = true;
        }

        // event handler for "OK" button...
        void okButton_Click(object sender, EventArgs e)
        {
            // Setting DialogResult makes ShowDialog return OK to the caller.
            DialogResult = DialogResult.OK;
            Close();
        }

        /** data for dialog, specify: email body, message text, warning type */
        public string EmailText
        {
            get
            {
                return _emailBody.Text;
            }
            set
            {
                this._emailBody.Text = value;
            }
        }
        public string MessageText
        {
            get
            {
                return _messageText.Text;
            }
            set
            {
                this._messageText.Text = value;
            }
        }

        public string TypeOfWarning
        {
            get
            {
                return _warningType.Text;
            }
            set
            {
                this._warningType.Text = value;
            }
        }

        /// <summary>
        /// The setter changes the arrays in place, so setting it again passes already translated
        /// text to GetText. The fallback check runs even when the value is null.
        /// </summary>
        public Tekla.Structures.Dialog.Localization Localization
        {
            set
            {
                _loc = value;
                if (null != _loc)
                {
                    _okbutton[0] = _loc.GetText(_okbutton[0]);
                    _showAnswCaptionText[0] = _loc.GetText(_showAnswCaptionText[0]);
                }
                ReplaceShortText(_okbutton);
                ReplaceShortText(_showAnswCaptionText);
                _showAnswCaption.Text = _showAnswCaptionText[0];
                _buttonOk.Text = _okbutton[0];
            }
        }

        // return "Show answer" check box state 
        public bool CheckShow
        {
            get
            {
                return _showAnswCaption.Checked;
            }
        }

        /// <summary>
        /// initial initialization.
        /// </summary>
        public void InitializeProperties()
        {
            _memo = string.Empty;

        }

        // replaces the first text by the second one when it is too short or still untranslated
        private void ReplaceShortText(string[] texts)
        {
            // A first entry of five characters or fewer is always replaced by the second entry.
            if (texts[0].Length > 5)
            {
                string str = texts[0].Substring(0, 5);
                if (str == "upok")
                {
                    texts[0] = texts[1];
                }
            }
            else
            {
                texts[0] = texts[1];
            }
        }

        /** dispose() is implemented to dispose components in the designed window..
            */
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and hooks the OK button's Click to okButton_Click; the warning type
        /// label is added but hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this._buttonOk = new Button();
            this._messageText = new Label();
            this._showAnswCaption = new CheckBox();
            this._warningType = new Label();
            this._emailBody = new Label();
            this.SuspendLayout();
            // 
            // _buttonOk
            // 
            this._buttonOk.Location = new Point(12, 113);
            this._buttonOk.Name = "_buttonOk";
            this._buttonOk.Size = new Size(90, 26);
            this._buttonOk.TabIndex = 0;
            this._buttonOk.UseVisualStyleBackColor = true;
            this._buttonOk.Click += new EventHandler(this.okButton_Click);
            // 
            // _messageText
            // 
            this._messageText.AutoSize = true;
            this._messageText.Location = new Point(12, 25);
            this._messageText.Name = "_messageText";
            this._messageText.Size = new Size(0, 13);
            this._messageText.TabIndex = 4;
            // 
            // _showAnswCaption
            // 
            this._showAnswCaption.AutoSize = true;
            this._showAnswCaption.Location = new Point(12, 90);
            this._showAnswCaption.Name = "_showAnswCaption";
            this._showAnswCaption.Size = new Size(15, 14);
            this._showAnswCaption.TabIndex = 5;
            this._showAnswCaption.UseVisualStyleBackColor = true;
            // 
            // _warningType
            // 
            this._warningType.AutoSize = true;
            this._warningType.Location = new Point(108, 120);
            this._warningType.Name = "_warningType";
            this._warningType.Size = new Size(82, 13);
            this._warningType.TabIndex = 6;
            this._warningType.Text = "warning type";
            this._warningType.Visible = false;
            // 
            // _emailBody
            // 
            this._emailBody.AutoSize = true;
            this._emailBody.Location = new Point(12, 48);
            this._emailBody.Name = "_emailBody";
            this._emailBody.Size = new Size(0, 13);
            this._emailBody.TabIndex = 7;
            // 
            // MessageBoxDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(417, 145);
            this.Controls.Add(this._emailBody);
            this.Controls.Add(this._warningType);
            this.Controls.Add(this._showAnswCaption);
            this.Controls.Add(this._messageText);
            this.Controls.Add(this._buttonOk);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "MessageBoxDialog";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
