/*
 * A modal dialog that asks for one user-defined attribute name and returns it through GetText. Its
 * captions are translated through the parent form's Localization during construction. Semicolons
 * are kept out of the name both when they are typed and when they are pasted.
 */
using System;
using System.Windows.Forms;
using Tekla.Structures.Dialog;

namespace BranoTec
{
    public class UserDefinedDialog : ApplicationFormBase
    {
        public UserDefinedDialog(Form1 parent)
        {
            InitializeComponent();

            Text = parent.Localization.GetText(Text);
            buttonUserOk.Text = parent.Localization.GetText(buttonUserOk.Text);
            buttonUserCancel.Text = parent.Localization.GetText(buttonUserCancel.Text);
            labelUserDefined.Text = parent.Localization.GetText(labelUserDefined.Text);
        }

        /// <summary>
        /// The designer gives this button DialogResult.Cancel, and WinForms applies that before
        /// raising Click. Setting OK here is therefore what makes the dialog report OK.
        /// </summary>
        private void OnDialogOk(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        public string GetText()
        {
            return UserAttributeName.Text;
        }

        private void OnShown(object sender, EventArgs eventArgs)
        {
            UserAttributeName.Focus();
        }

        void UserAttributeName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Swallows a typed ';' before it reaches the text box.
            if (e.KeyChar == ';')
            {
                e.Handled = true;
            }
        }

        void OnTextChanged(object sender, EventArgs e)
        {
            // Removes one ';' per pass until none remain. This covers pasted text, which KeyPress
            // never sees.
            while (UserAttributeName.Text.IndexOf(';') >= 0)
            {
                UserAttributeName.Text = UserAttributeName.Text.Remove(UserAttributeName.Text.IndexOf(';'), 1);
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
            this.labelUserDefined = new System.Windows.Forms.Label();
            this.buttonUserOk = new System.Windows.Forms.Button();
            this.buttonUserCancel = new System.Windows.Forms.Button();
            this.UserAttributeName = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // labelUserDefined
            // 
            this.labelUserDefined.AutoSize = true;
            this.structuresExtender.SetAttributeName(this.labelUserDefined, null);
            this.structuresExtender.SetAttributeTypeName(this.labelUserDefined, null);
            this.structuresExtender.SetBindPropertyName(this.labelUserDefined, null);
            this.labelUserDefined.Location = new System.Drawing.Point(10, 14);
            this.labelUserDefined.Name = "labelUserDefined";
            this.labelUserDefined.Size = new System.Drawing.Size(136, 13);
            this.labelUserDefined.TabIndex = 0;
            this.labelUserDefined.Text = "User defined attribute name";
            // 
            // buttonUserOk
            // 
            this.structuresExtender.SetAttributeName(this.buttonUserOk, null);
            this.structuresExtender.SetAttributeTypeName(this.buttonUserOk, null);
            this.structuresExtender.SetBindPropertyName(this.buttonUserOk, null);
            this.buttonUserOk.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonUserOk.Location = new System.Drawing.Point(13, 56);
            this.buttonUserOk.Name = "buttonUserOk";
            this.buttonUserOk.Size = new System.Drawing.Size(92, 23);
            this.buttonUserOk.TabIndex = 1;
            this.buttonUserOk.Text = "&Dodaj";
            this.buttonUserOk.UseVisualStyleBackColor = true;
            this.buttonUserOk.Click += new System.EventHandler(this.OnDialogOk);
            // 
            // buttonUserCancel
            // 
            this.structuresExtender.SetAttributeName(this.buttonUserCancel, null);
            this.structuresExtender.SetAttributeTypeName(this.buttonUserCancel, null);
            this.structuresExtender.SetBindPropertyName(this.buttonUserCancel, null);
            this.buttonUserCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonUserCancel.Location = new System.Drawing.Point(108, 56);
            this.buttonUserCancel.Name = "buttonUserCancel";
            this.buttonUserCancel.Size = new System.Drawing.Size(92, 23);
            this.buttonUserCancel.TabIndex = 2;
            this.buttonUserCancel.Text = "&Poništi";
            this.buttonUserCancel.UseVisualStyleBackColor = true;
            // 
            // UserAttributeName
            // 
            this.structuresExtender.SetAttributeName(this.UserAttributeName, null);
            this.structuresExtender.SetAttributeTypeName(this.UserAttributeName, null);
            this.structuresExtender.SetBindPropertyName(this.UserAttributeName, null);
            this.UserAttributeName.Location = new System.Drawing.Point(13, 30);
            this.UserAttributeName.Name = "UserAttributeName";
            this.UserAttributeName.Size = new System.Drawing.Size(187, 20);
            this.UserAttributeName.TabIndex = 3;
            this.UserAttributeName.TextChanged += new System.EventHandler(this.OnTextChanged);
            this.UserAttributeName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.UserAttributeName_KeyPress);
            // 
            // UserDefinedDialog
            // 
            this.AcceptButton = this.buttonUserOk;
            this.structuresExtender.SetAttributeName(this, null);
            this.structuresExtender.SetAttributeTypeName(this, null);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.structuresExtender.SetBindPropertyName(this, null);
            this.CancelButton = this.buttonUserCancel;
            this.ClientSize = new System.Drawing.Size(212, 80);
            this.Controls.Add(this.UserAttributeName);
            this.Controls.Add(this.buttonUserCancel);
            this.Controls.Add(this.buttonUserOk);
            this.Controls.Add(this.labelUserDefined);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserDefinedDialog";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "User defined attrbute name";
            this.Shown += new System.EventHandler(this.OnShown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #region Fields

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labelUserDefined;
        private System.Windows.Forms.Button buttonUserOk;
        private System.Windows.Forms.Button buttonUserCancel;        
        private System.Windows.Forms.TextBox UserAttributeName;

        #endregion

    }
}
