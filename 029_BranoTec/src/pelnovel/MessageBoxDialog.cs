/*
 * Shows a fixed-size, always-on-top message dialog with a message label, an email label, a hidden
 * type label, an OK button and a "don't show this message again" check box. Callers set the texts
 * through properties, may set Localization to translate the button and check box captions, and
 * read CheckShow after the dialog closes.
 */
using System;

using System.Windows.Forms;

namespace pelnovel
{
    public class MessageBoxDialog : Form
    {
        string userLogin;
        Tekla.Structures.Dialog.Localization _localization;
        string[] _log;
        string[] logTxt;
        System.ComponentModel.IContainer components;
        Button button1;
        Label label1;
        CheckBox checkBox1;
        Label labelType;
        Label labelEnail;
        public MessageBoxDialog()
        {
            // In each caption array, element 0 is the text shown and may be translated; element 1
            // is the fallback that deleteAt restores.
            _log = new string[] { "OK", "OK" };
            logTxt = new string[] { "Don't show this message again", "Don't show this message again" };
            this.InitializeComponent();
            this.InitializeProperties();
            button1.Text = _log[0];
            checkBox1.Text = logTxt[0];
            this.TopMost = true;
        }

        private void OK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        public string EmailText
        {
            get { return this.labelEnail.Text; }
            set { this.labelEnail.Text = value; }        
        }

        public string MessageText
        {
            get { return this.label1.Text; }
            set { this.label1.Text = value; }
        }

        public string TypeOfWarning
        {
            get { return this.labelType.Text; }
            set { this.labelType.Text = value; }    
        }

        /// <summary>
        /// Translation runs only when a localization is given, but deleteAt runs either way, so
        /// both captions always pass through its fallback rule.
        /// </summary>
        public Tekla.Structures.Dialog.Localization Localization
        {
            set
            {
                this._localization = value;
                if (this._localization != null)
                {
                    _log[0] = this._localization.GetText(_log[0]);
                    logTxt[0] = this._localization.GetText(logTxt[0]);
                }
                deleteAt(_log);
                deleteAt(logTxt);
                checkBox1.Text = logTxt[0];
                button1.Text = _log[0];
            }
        }

        public bool CheckShow { get { return checkBox1.Checked; } }
        public void InitializeProperties()
        {
            userLogin = String.Empty;
        }
        /// <summary>
        /// Replaces element 0 with element 1 when it is five characters or shorter, or when it
        /// starts with "Form_". For example "OK" (length 2) is always replaced by element 1, while
        /// the check box text stays as translated unless it begins with "Form_".
        /// </summary>
        void deleteAt(String[] _Txt)
        {
            int len = _Txt[0].Length;
            int z = 5;
            if (len > z)
            {
                String tmp = _Txt[0].Substring(0, z);
                if (tmp == "Form_")
                {
                    _Txt[0] = _Txt[1];
                }
                return;
            }
            _Txt[0] = _Txt[1];
            return;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// labelType is created hidden, so TypeOfWarning holds text without displaying it.
        /// </summary>
        private void InitializeComponent()
        {
            this.button1 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.labelType = new System.Windows.Forms.Label();
            this.labelEnail = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(12, 113);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(90, 26);
            this.button1.TabIndex = 0;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.OK_Click);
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
            // labelType
            // 
            this.labelType.AutoSize = true;
            this.labelType.Location = new System.Drawing.Point(108, 120);
            this.labelType.Name = "labelType";
            this.labelType.Size = new System.Drawing.Size(82, 13);
            this.labelType.TabIndex = 6;
            this.labelType.Text = ""; 
            this.labelType.Visible = false;
            // 
            // labelEnail
            // 
            this.labelEnail.AutoSize = true;
            this.labelEnail.Location = new System.Drawing.Point(12, 48);
            this.labelEnail.Name = "labelEnail";
            this.labelEnail.Size = new System.Drawing.Size(0, 13);
            this.labelEnail.TabIndex = 7;
            // 
            // MessageBoxDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(417, 145);
            this.Controls.Add(this.labelEnail);
            this.Controls.Add(this.labelType);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "Form_MessageBoxDialog";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
