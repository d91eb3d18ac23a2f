namespace pelnovel
{
    #region Using Directives

    using System;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Drawing;

    using Tekla.Structures.Dialog;

    #endregion

    /// <summary>
    /// Message dialog with an OK button and a 'do not show again' check box
    /// </summary>
    public class MessageBoxDialog : Form
    {
        #region Private Fields

        /// <summary>
        /// Text in the email label, default string.Empty
        /// </summary>
        private string emailText;

        /// <summary>
        /// Instance of localization used for the texts of this dialog
        /// </summary>
        private Localization localization;

        /// <summary>
        /// Text of the OK button, the second item is the default text
        /// </summary>
        private string[] buttonText;

        /// <summary>
        /// Text of the check box, the second item is the default text
        /// </summary>
        private string[] checkBoxText;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// OK button that closes the dialog
        /// </summary>
        private Button okClose;

        /// <summary>
        /// Displays the message of the dialog
        /// </summary>
        private Label messageText;

        /// <summary>
        /// Checkbox for not showing this dialog anymore
        /// </summary>
        private CheckBox checkShow;

        /// <summary>
        /// Holds the type of the message, not visible
        /// </summary>
        private Label warningTypeLabel;

        /// <summary>
        /// Label to output the email
        /// </summary>
        private Label emailLabel;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructs a new instance of this class
        /// </summary>
        public MessageBoxDialog()
        {
            // Item 0 is the text shown and item 1 is the fallback that UseDefaultText copies into
            // item 0, so the arrays must always hold exactly two entries.
            this.buttonText = new string[] { "Øℬℬ", "ح" };
            this.checkBoxText = new string[] { "Do not show this dialog again.", "The type of warning." };
            
            // InitializeComponent must run first: it creates okClose and checkShow, which are
            // dereferenced just below.
            this.InitializeComponent();
            this.InitializeProperties();

            this.okClose.Text = this.buttonText[0];
            this.checkShow.Text = this.checkBoxText[0];

            // Kept above other windows so the message is not hidden behind the host application.
            this.TopMost = true;
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Called after the user has clicked to 'OK' button
        /// </summary>
        /// <param name="sender">Object reference to the object that constructed this event</param>
        /// <param name="e">Standard events object</param>
        private void CloseDialog(Object sender, EventArgs e)
        {
            // Setting DialogResult lets a ShowDialog caller read OK after the form closes.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        #endregion

        #region Public Fields

        /// <summary>
        /// Gets and sets the email text
        /// </summary>
        public string EmailText
        {
            get { return this.emailLabel.Text; }
            set { this.emailLabel.Text = value; }
        }

        /// <summary>
        /// Gets and sets the message text of the dialog
        /// </summary>
        public string MessageText
        {
            get { return this.messageText.Text; }
            set { this.messageText.Text = value; }
        }

        /// <summary>
        /// Gets and sets the type of the message
        /// </summary>
        public string TypeOfWarning
        {
            get { return this.warningTypeLabel.Text; }
            set { this.warningTypeLabel.Text = value; }
        }

        /// <summary>
        /// Instance of localization for this class
        /// </summary>
        public Localization Localization
        {
            // Each assignment translates item 0 in place, so assigning more than once feeds
            // already translated text back into GetText.
            set
            {
                this.localization = value;

                if (this.localization != null)
                {
                    this.buttonText[0] = this.localization.GetText(this.buttonText[0]);
                    this.checkBoxText[0] = this.localization.GetText(this.checkBoxText[0]);
                }

                // Runs even with a null localization, so texts of five characters or fewer fall
                // back to their defaults either way.
                UseDefaultText(this.buttonText);
                UseDefaultText(this.checkBoxText);

                // The controls were filled in the constructor; they only change here if
                // reassigned.
                this.checkShow.Text = this.checkBoxText[0];
                this.okClose.Text = this.buttonText[0];
            }
        }

        /// <summary>
        /// Gets the checked state of the check box
        /// </summary>
        public bool CheckShow
        {
            // The caller reads this after the dialog closes to decide whether to show it again.
            get { return this.checkShow.Checked; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Initializes the private fields of this class
        /// </summary>
        public void InitializeProperties()
        {
            this.emailText = string.Empty;
        }

        /// <summary>
        /// Replaces the text with its default when it is too short or starts with the untranslated prefix
        /// </summary>
        /// <param name="strArray">Text and its default value</param>
        private void UseDefaultText(string[] strArray)
        {
            // A null item 0 throws here; both arrays are filled with non-null strings in the
            // constructor.
            int n = strArray[0].Length;
            int limit = 5;

            // Any text of five characters or fewer is treated as untranslated, so a short real
            // translation is also replaced.
            if (n <= limit)
            {
                strArray[0] = strArray[1];
                return;
            }

            // Safe only because n is above five here; the first five characters are compared with
            // the prefix.
            string preT = strArray[0].Substring(0, 5);

            if (preT == "Øℬℬ")
            {
                strArray[0] = strArray[1];
            }
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed</param>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed on the explicit dispose path, not from the finalizer.
            if (disposing)
            {
                if (this.components != null)
                    this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.okClose = new Button();
            this.messageText = new Label();
            this.checkShow = new CheckBox();
            this.warningTypeLabel = new Label();
            this.emailLabel = new Label();
            this.SuspendLayout();

            //
            // okClose
            //
            this.okClose.Location = new System.Drawing.Point(12, 113);
            this.okClose.Name = "okClose";
            this.okClose.Size = new System.Drawing.Size(90, 26);
            this.okClose.TabIndex = 0;
            this.okClose.UseVisualStyleBackColor = true;
            this.okClose.Click += new System.EventHandler(this.CloseDialog);

            //
            // messageText
            //
            this.messageText.AutoSize = true;
            this.messageText.Location = new System.Drawing.Point(12, 25);
            this.messageText.Name = "messageText";
            this.messageText.Size = new System.Drawing.Size(0, 13);
            this.messageText.TabIndex = 4;

            //
            // checkShow
            //
            this.checkShow.AutoSize = true;
            this.checkShow.Location = new System.Drawing.Point(12, 90);
            this.checkShow.Name = "checkShow";
            this.checkShow.Size = new System.Drawing.Size(15, 14);
            this.checkShow.TabIndex = 5;
            this.checkShow.UseVisualStyleBackColor = true;

            //
            // warningTypeLabel
            //
            this.warningTypeLabel.AutoSize = true;
            this.warningTypeLabel.Location = new System.Drawing.Point(108, 120);
            this.warningTypeLabel.Name = "label2";
            this.warningTypeLabel.Size = new System.Drawing.Size(82, 13);
            this.warningTypeLabel.TabIndex = 6;
            this.warningTypeLabel.Text = "TypeOfWarning";
            this.warningTypeLabel.Visible = false;

            //
            // emailLabel
            //
            this.emailLabel.AutoSize = true;
            this.emailLabel.Location = new System.Drawing.Point(12, 48);
            this.emailLabel.Name = "label1";
            this.emailLabel.Size = new System.Drawing.Size(0, 13);
            this.emailLabel.TabIndex = 7;

            //
            // MessageBoxDialog
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(417, 145);
            this.Controls.Add(this.emailLabel);
            this.Controls.Add(this.warningTypeLabel);
            this.Controls.Add(this.checkShow);
            this.Controls.Add(this.messageText);
            this.Controls.Add(this.okClose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "MessageBoxDialog";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
