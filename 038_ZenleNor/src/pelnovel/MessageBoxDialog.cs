/*
 * A fixed-size WinForms dialog that stays on top and shows a message, a second text line, an OK
 * button and a don't-show-again check box. Each button caption is a two-entry array with English
 * first and Russian second. The Localization setter translates the first entry and, under the rule
 * in LocalizeString, may fall back to the second. Callers set the text properties, show the
 * dialog, then read CheckShow.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Dialog;

namespace pelnovel
{
    public class MessageBoxDialog : Form
    {
		private string mess;
		private Localization localizator;
		/// <summary>
		/// Index 0 holds the caption in use and index 1 the fallback. Both arrays belong to the
		/// instance, so LocalizeString edits persist.
		/// </summary>
		private string[] ok = { "OK", "ОК" };
		private string[] neverShow = { "Don't show again", "Больше не показывать" };

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.CheckBox checkNeverShow;
		private System.Windows.Forms.Label warningText;
		private System.Windows.Forms.Label label2;
		
        public MessageBoxDialog()
        {
            InitializeComponent();
			InitializeProperties();
			
			this.buttonOK.Text = ok[0];
			this.checkNeverShow.Text = neverShow[0];
			
			this.TopMost = true;
        }
		
        /// <summary>
        /// Setting DialogResult to OK makes ShowDialog return OK before the form closes.
        /// </summary>
        void Button_Click(object sender, EventArgs e)
        {
			this.DialogResult = DialogResult.OK;
            this.Close();
			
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
        /// The warningText label is created hidden, so setting this text alone does not make it
        /// appear.
        /// </summary>
        public string TypeOfWarning
        {
            get { return this.warningText.Text; }
            set { this.warningText.Text = value; }
        }

		/// <summary>
		/// LocalizeString runs even when the value is null, so index 0 may still be replaced by
		/// index 1 without any translation.
		/// </summary>
		public Localization Localization
        {
            set
            {
				localizator = value;
				
				if (localizator != null)
                {
					ok[0] = localizator.GetText(ok[0]);
					neverShow[0] = localizator.GetText(neverShow[0]);
                }
				
				LocalizeString(ok);
				LocalizeString(neverShow);
				
				this.checkNeverShow.Text = neverShow[0];
				this.buttonOK.Text = ok[0];
            }
        }
		
		public bool CheckShow
		{
			get { return this.checkNeverShow.Checked; }
		}
		
		public void  InitializeProperties()
		{
			mess = string.Empty;
		}
		
		/// <summary>
		/// Index 0 is replaced by index 1 when it is five characters or shorter, or when it is
		/// longer and starts with "HREF_". For example, "OK" (2 characters) becomes "ОК", while
		/// "Don't show again" is kept.
		/// </summary>
		private void LocalizeString(string[] str)
		{
			int length = str[0].Length;
			
			int decl = 5;
			if (length > decl)
			{
				string substr = str[0].Substring(0, 5);
				
				if (substr == "HREF_")
				{
					str[0] = str[1];
				}
			}
			else
			{
				str[0] = str[1];
			}
		}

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
			this.buttonOK = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.checkNeverShow = new System.Windows.Forms.CheckBox();
			this.warningText = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(12, 113);
			this.buttonOK.Name = StringResources.so(28661);
			this.buttonOK.Size = new System.Drawing.Size(90, 26);
			this.buttonOK.TabIndex = 0;
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.Button_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 25);
			this.label1.Name = StringResources.so(28762);
			this.label1.Size = new System.Drawing.Size(0, 13);
			this.label1.TabIndex = 4;
			// 
			// checkNeverShow
			// 
			this.checkNeverShow.AutoSize = true;
			this.checkNeverShow.Location = new System.Drawing.Point(12, 90);
			this.checkNeverShow.Name = StringResources.so(28718);
			this.checkNeverShow.Size = new System.Drawing.Size(15, 14);
			this.checkNeverShow.TabIndex = 5;
			this.checkNeverShow.UseVisualStyleBackColor = true;
			// 
			// warningText
			// 
			this.warningText.AutoSize = true;
			this.warningText.Location = new System.Drawing.Point(108, 120);
			this.warningText.Name = StringResources.so(28724);
			this.warningText.Size = new System.Drawing.Size(82, 13);
			this.warningText.TabIndex = 6;
			this.warningText.Text = StringResources.so(28678);
			this.warningText.Visible = false;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 48);
			this.label2.Name = StringResources.so(28680);
			this.label2.Size = new System.Drawing.Size(0, 13);
			this.label2.TabIndex = 7;
			// 
			// MessageBoxDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(417, 145);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.warningText);
			this.Controls.Add(this.checkNeverShow);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.buttonOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = StringResources.so(28702);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
    }
}
