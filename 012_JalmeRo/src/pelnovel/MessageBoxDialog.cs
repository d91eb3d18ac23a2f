/*
 * Shows a small always-on-top message dialog with a main text, a second text line, a hidden
 * warning-type label, an OK button and a "don't show again" check box. The caller fills
 * MessageText, EmailText and TypeOfWarning, may set Localization to translate the button and check
 * box captions, shows the form, and reads CheckShow. OK closes the form with DialogResult.OK.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using Tekla.Structures.Dialog;
using Tekla.Structures.Dialog.UIControls;
using pelnovel;

namespace pelnovel
{
    public class MessageBoxDialog : Form
    {    
        #region Variables
        private string serialNumber;
        private Localization localization;
        /// <summary>
        /// Each caption array holds the text to display at index 0 and a fallback at index 1. Field
        /// initializers give every instance its own arrays, and the Localization setter overwrites
        /// them in place.
        /// </summary>
        private string[] okText = { "OK", "Okay" };
        private string[] showText = { "Don't show again","Nicht mehr anzeigen"};
        private System.ComponentModel.IContainer components = null;
        private Button button1;
        private Label label1;
        private CheckBox checkBox1;
        private Label label2;
        private Label label3;
        #endregion


        #region Constructor
        /// <summary>
        /// Captions start as the untranslated index-0 texts and change only when Localization is
        /// assigned.
        /// </summary>
        public MessageBoxDialog()
        {
            InitializeComponent();
            this.InitializeProperties();
            this.button1.Text = this.okText[0];
            this.checkBox1.Text = this.showText[0];
            this.TopMost = true;
        }
        #endregion

        #region Events
        private void OKButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        #endregion

        #region Properties

        public String EmailText
        {
            get
            { //    get the info actualized from the component
                return this.label3.Text;
            }
            set
            { //    updates the input text when the value is changed from the instance  
                this.label3.Text = value;
            }
        }

        public String MessageText
        {
            get
            { //    get the info actualized from the component
                return this.label1.Text;
            }
            set
            { //    updates the input text when the value is changed from the instance  
                this.label1.Text = value;
            }
        }

        /// <summary>
        /// Backs label2, which the designer creates with Visible false. The text is therefore
        /// stored but not shown unless the label is made visible.
        /// </summary>
        public String TypeOfWarning
        {
            get
            { //    get the info actualized from the component
                return this.label2.Text;
            }
            set
            { //    updates the input text when the value is changed from the instance  
                this.label2.Text = value;
            }
        }

        /// <summary>
        /// Write-only. When a Localization is given, index 0 is translated through GetText. The
        /// short-text fallback runs even when the value is null, so assigning null still turns "OK"
        /// into "Okay".
        /// </summary>
        public Localization Localization
        {
            set
            {
                localization = value;
                if (localization != null)
                {
                    this.okText[0] = localization.GetText(this.okText[0]);
                    this.showText[0] = localization.GetText(this.showText[0]);
                }
                ChangeTextIfNecesary(this.okText);
                ChangeTextIfNecesary(this.showText);
                this.checkBox1.Text = this.showText[0];
                this.button1.Text = this.okText[0];
            }
        }


        /// <summary>
        /// Reflects the check box state at the moment it is read.
        /// </summary>
        public Boolean CheckShow
        {
            get { return this.checkBox1.Checked; }
        }
        #endregion


        #region Methods

        public void InitializeProperties()
        {
            this.serialNumber = "";
        }

        /// <summary>
        /// Replaces a[0] with the fallback a[1] when a[0] is five characters or shorter, e.g. "OK"
        /// (2 characters) becomes "Okay", while "Don't show again" (16) is kept. a[0] must not be
        /// null, and the array needs at least two entries.
        /// </summary>
        private void ChangeTextIfNecesary(string[] a)
        {
            int strLength = a[0].Length;
            if (strLength <= 5)
            {
                a[0] = a[1];
                return;
            }
            string substringChars = a[0].Substring(0, 5);
            if (substringChars == "<n.i.>")
            {
                a[0] = a[1];
            }
        }
        #endregion

        #region Windows Form Designer Generated Code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.button1 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(12, 113);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(90, 26);
            this.button1.TabIndex = 0;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 13);
            this.label1.TabIndex = 4;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(12, 90);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(15, 14);
            this.checkBox1.TabIndex = 5;
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(108, 120);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(82, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Type Of Warning";
            this.label2.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 48);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(0, 13);
            this.label3.TabIndex = 7;
            // 
            // MessageBoxDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(417, 145);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "MessageBoxDialog";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
