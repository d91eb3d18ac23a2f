/*
 * A fixed-size, topmost dialog that shows a message line, a second text line, a hidden
 * warning-type label, a check box and an OK button. Button and check box captions come from
 * two-entry arrays: the first entry is shown and the second is a fallback. Setting Localization
 * translates the first entries, then uses the fallback wherever a caption looks unusable.
 * CheckShow exposes the check box state for reading.
 */
using System;
using System.Windows.Forms;
using Tekla.Structures.Dialog;

namespace pelnovel {
    public class MessageBoxDialog : Form {

        private string GUID;
        private Localization _Localization;
        private string[] _MsgBtn;
        private string[] _MsgCB;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button bMessageBoxOK;
        private System.Windows.Forms.Label lMessageLine;
        private System.Windows.Forms.CheckBox bCheckShow;
        private System.Windows.Forms.Label lTypeOfWarning;
        private System.Windows.Forms.Label lEmailLine;
               
        public MessageBoxDialog() {      
            // Entry 0 is the displayed caption and entry 1 the replacement used by RemoveFormat.
            _MsgBtn            = new string[]{ResourceStrings.LookupString(27558), ResourceStrings.LookupString(27550)};
            _MsgCB             = new string[]{ResourceStrings.LookupString(27549), ResourceStrings.LookupString(27521)};
            InitializeComponent();
            InitializeProperties();
            bMessageBoxOK.Text = _MsgBtn[0];
            bCheckShow.Text    = _MsgCB[0];
            this.TopMost       = true;
        }

        private void bMessageBoxOK_Click(object sender, EventArgs e) {
            // Setting DialogResult to OK before Close lets a ShowDialog caller tell the OK button
            // apart from closing the window another way.
            DialogResult = DialogResult.OK;
            Close();
        }

        public string EmailText {
            get {
                return lEmailLine.Text;
            }
            set {
                lEmailLine.Text = value;
            }
        }

        public string MessageText {
            get {
                return lMessageLine.Text;
            }
            set {
                lMessageLine.Text = value;
            }
        }

        public string TypeOfWarning {
            get {
                return lTypeOfWarning.Text;
            }
            set {
                lTypeOfWarning.Text = value;
            }
        }

        public Localization Localization {
            set {
                _Localization = value;
                // With a null Localization the captions are not translated, but RemoveFormat still
                // runs and may swap in the fallbacks.
                if (_Localization != null) {
                    _MsgBtn[0] = _Localization.GetText(_MsgBtn[0]);
                    _MsgCB[0]  = _Localization.GetText(_MsgCB[0]);
                }
                RemoveFormat(_MsgBtn);
                RemoveFormat(_MsgCB);
                bCheckShow.Text = _MsgCB[0];
                bMessageBoxOK.Text = _MsgBtn[0];
            }
        }

        public bool CheckShow {
            get {
                return bCheckShow.Checked;
            }
        }

        public void InitializeProperties() {
            GUID = string.Empty;
        }

        private void RemoveFormat(string[] inputString) {
              // Entry 0 is replaced by entry 1 when it has five characters or fewer, such as
              // "abc", or when its first five characters equal a looked-up marker; otherwise it is
              // kept.
              int strLength = inputString[0].Length;
              if (strLength <= 5) {
                  inputString[0] = inputString[1];
                  return;
              }
              string str = inputString[0].Substring(0, 5);
              if (str == ResourceStrings.LookupString(27627)) {
                  inputString[0] = inputString[1];
              }
        }

        protected override void Dispose(Boolean disposing){
            if (disposing){
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.bMessageBoxOK = new System.Windows.Forms.Button();
            this.lMessageLine = new System.Windows.Forms.Label();
            this.bCheckShow = new System.Windows.Forms.CheckBox();
            this.lTypeOfWarning = new System.Windows.Forms.Label();
            this.lEmailLine = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // bMessageBoxOK
            // 
            this.bMessageBoxOK.Location = new System.Drawing.Point(12, 113);
            this.bMessageBoxOK.Name = ResourceStrings.LookupString(27621);
            this.bMessageBoxOK.Size = new System.Drawing.Size(90, 26);
            this.bMessageBoxOK.TabIndex = 0;
            this.bMessageBoxOK.UseVisualStyleBackColor = true;
            this.bMessageBoxOK.Click += new System.EventHandler(this.bMessageBoxOK_Click);
            // 
            // lMessageLine
            // 
            this.lMessageLine.AutoSize = true;
            this.lMessageLine.Location = new System.Drawing.Point(12, 25);
            this.lMessageLine.Name = ResourceStrings.LookupString(27607);
            this.lMessageLine.Size = new System.Drawing.Size(0, 13);
            this.lMessageLine.TabIndex = 4;
            // 
            // bCheckShow
            // 
            this.bCheckShow.AutoSize = true;
            this.bCheckShow.Location = new System.Drawing.Point(12, 90);
            this.bCheckShow.Name = ResourceStrings.LookupString(27595);
            this.bCheckShow.Size = new System.Drawing.Size(15, 14);
            this.bCheckShow.TabIndex = 5;
            this.bCheckShow.UseVisualStyleBackColor = true;
            // 
            // lTypeOfWarning
            // 
            this.lTypeOfWarning.AutoSize = true;
            this.lTypeOfWarning.Location = new System.Drawing.Point(108, 120);
            this.lTypeOfWarning.Name = ResourceStrings.LookupString(27585);
            this.lTypeOfWarning.Size = new System.Drawing.Size(82, 13);
            this.lTypeOfWarning.TabIndex = 6;
            this.lTypeOfWarning.Text = ResourceStrings.LookupString(27443);
            this.lTypeOfWarning.Visible = false;
            // 
            // lEmailLine
            // 
            this.lEmailLine.AutoSize = true;
            this.lEmailLine.Location = new System.Drawing.Point(12, 48);
            this.lEmailLine.Name = ResourceStrings.LookupString(27429);
            this.lEmailLine.Size = new System.Drawing.Size(0, 13);
            this.lEmailLine.TabIndex = 7;
            // 
            // MessageBoxDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(417, 145);
            this.Controls.Add(this.lEmailLine);
            this.Controls.Add(this.lTypeOfWarning);
            this.Controls.Add(this.bCheckShow);
            this.Controls.Add(this.lMessageLine);
            this.Controls.Add(this.bMessageBoxOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = ResourceStrings.LookupString(27419);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
