/*
 * Shows a fixed-size, always-on-top WinForms message box with a message line, a second text line,
 * a hidden warning label, a check box and one button that closes it with DialogResult.OK. The
 * button and check-box captions start as resource keys and are replaced when the Localization
 * property is set. After the dialog closes, CheckShow reports the check box state to the caller.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Tekla.Structures;
using Tekla.Structures.Dialog;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Plugins;
using Tekla.Structures.Catalogs;
using Tekla.Structures.Filtering;
using Tekla.Structures.Filtering.Categories;
using Tekla.Structures.Model.UI;

namespace pelnovel
{
	public class MessageBoxDialog : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.CheckBox PrefixCheckBox;
		private System.Windows.Forms.Label lblTypeOfWarning;
		private System.Windows.Forms.Label label2;

		public MessageBoxDialog()
		{
			// Each array holds a key to translate in slot 0 and a fallback key in slot 1, which
			// SetToolTip can copy into slot 0.
			this.ConstructButtonOK = new string[2] { "MESSAGE_YES", "MESSAGE_OK" };
			this.ConstructCheckBoxText = new string[2] { "MESSAGE_DISABLED_MESSAGE_BOX", "MESSAGE_DISABLE_MESSAGE_BOX" };

			InitializeComponent();

			InitializeProperties();

			this.buttonOK.Text = this.ConstructButtonOK[0];
			this.PrefixCheckBox.Text = this.ConstructCheckBoxText[0];


			TopMost = true;
		}

		#region Attributes
		#region PrivateAttributes
		private string CurrentDeveloperDialog;
		private Tekla.Structures.Dialog.Localization localization = null;
		private string[] ConstructButtonOK;
		private string[] ConstructCheckBoxText;
		#endregion

		#region PublicAttributes
		public string EmailText
		{ get { return this.label2.Text; } set { this.label2.Text = value; } }
		public string MessageText
		{ get { return this.label1.Text; } set { this.label1.Text = value; } }
		public string TypeOfWarning
		{ get { return this.lblTypeOfWarning.Text; } set { this.lblTypeOfWarning.Text = value; } }
		/// <summary>
		/// Translates slot 0 of each array when a localization is given, after which SetToolTip may
		/// swap in slot 1. Setting it a second time works on the already translated text rather
		/// than on the keys.
		/// </summary>
		public Tekla.Structures.Dialog.Localization Localization
		{ set	{		this.localization = value;
			if (localization != null){
				ConstructButtonOK[0] = localization.GetText(ConstructButtonOK[0]);
				ConstructCheckBoxText[0] = localization.GetText(ConstructCheckBoxText[0]);
			}
			SetToolTip(ConstructButtonOK);
			SetToolTip(ConstructCheckBoxText);
			this.PrefixCheckBox.Text = ConstructCheckBoxText[0];
			this.buttonOK.Text = ConstructButtonOK[0]; } }
		public bool CheckShow
		{ get { return this.PrefixCheckBox.Checked; } }
		#endregion

		#endregion
		#region Methods
		public void InitializeProperties()
		{
			this.CurrentDeveloperDialog = string.Empty;
		}
		/// <summary>
		/// Changes the array in place: slot 0 is replaced by slot 1 when it starts with "DEVL_" and
		/// is longer than 5 characters, or when it is 5 characters or shorter. E.g. a translated
		/// "OK" becomes "MESSAGE_OK", while "MESSAGE_YES" stays as it is.
		/// </summary>
		void SetToolTip( string[] str)
		{
			int strLength = str[0].Length;
			int strRemove = 5;
			if (strLength > strRemove)
			{
				string prefix = str[0].Substring(0,strRemove);
				if (prefix == "DEVL_") {str[0]=str[1];return;}
			}
			else
			{
				str[0]=str[1];
			}
		}
		#endregion




		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if ( (this.components != null) )
					(this.components).Dispose();
			}

			base.Dispose( disposing );
		}
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.buttonOK = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.PrefixCheckBox = new System.Windows.Forms.CheckBox();
			this.lblTypeOfWarning = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(12, 113);
			this.buttonOK.Name = "buttonClose";
			this.buttonOK.Size = new System.Drawing.Size(90, 26);
			this.buttonOK.TabIndex = 0;
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonCloseClick);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 25);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(0, 13);
			this.label1.TabIndex = 4;
			// 
			// PrefixCheckBox
			// 
			this.PrefixCheckBox.AutoSize = true;
			this.PrefixCheckBox.Location = new System.Drawing.Point(12, 90);
			this.PrefixCheckBox.Name = "PrefixCheckBox";
			this.PrefixCheckBox.Size = new System.Drawing.Size(15, 14);
			this.PrefixCheckBox.TabIndex = 5;
			this.PrefixCheckBox.UseVisualStyleBackColor = true;
			// 
			// lblTypeOfWarning
			// 
			this.lblTypeOfWarning.AutoSize = true;
			this.lblTypeOfWarning.Location = new System.Drawing.Point(108, 120);
			this.lblTypeOfWarning.Name = "label3";
			this.lblTypeOfWarning.Size = new System.Drawing.Size(82, 13);
			this.lblTypeOfWarning.TabIndex = 6;
			this.lblTypeOfWarning.Text = "lblTypeOfWarning";
			this.lblTypeOfWarning.Visible = false;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 48);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(0, 13);
			this.label2.TabIndex = 7;
			// 
			// Msgbox
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(417, 145);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.lblTypeOfWarning);
			this.Controls.Add(this.PrefixCheckBox);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.buttonOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "MsgBox_Warning";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// The form's one button closes it with an OK result, and the caller reads CheckShow
		/// afterwards.
		/// </summary>
		private void buttonCloseClick(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
			Close();
		}


	}
}
