/*
 * Lists the ids held in the parent MainDialog's repetivePartsId collection in a fixed read-only
 * dialog, along with how many there are. On Load it finds the folder named by the XS_FIRM advanced
 * option, loads a localization file from under it and translates the form. On Shown it translates
 * again, refills the list box in sorted order and updates the count label. The parent handle given
 * to the constructor must not be null, since Shown reads from it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Tekla.Structures.Model;
using Tekla.Structures;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Datatype;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Dialog;
using Tekla.Structures.Dialog.UIControls;
using System.IO;
using pelnovel;

namespace BelriRen
{
    public class RepetivePartsDialog : ApplicationFormBase
    {
        private MainDialog mDialogParrent;

        private System.ComponentModel.IContainer components = null;

        private ListBox tRepetivePartsId;
        private Label label1;
        private Button bCancel;
        private Label label2;
        private Label lCount;

        public RepetivePartsDialog(MainDialog parrentHandle)
        {
            InitializeComponent();

            this.mDialogParrent = parrentHandle;
        }

        private void RepetivePartsDialog_Load(object sender, EventArgs e)
        {
            String path = "";

            int loc = Dialogs.SetSettings(string.Empty);
            Localization.Language = (string)Tekla.Structures.Datatype.Settings.GetValue("XS_LANGUAGE");
            Misc.GetTeklaAdvancedOption("XS_FIRM", ref path);
            // Path.Combine joins the firm folder with DIRECTORY\Localization\FILE_LOCALIZATION; if
            // XS_FIRM yields an empty folder, the result is that relative part alone.
            path = Path.Combine(path, Constants.DIRECTORY + @"\Localization\" + Constants.FILE_LOCALIZATION);
            LocalizeForm.Localization.LoadFile(path);

            LocalizeForm.Localization.Localize(this);
        }

        private void RepetivePartsDialog_Shown(object sender, EventArgs e)
        {
            Localization.Localize(this);
            // Clearing first keeps the list box to exactly the parent's entries.
            tRepetivePartsId.Items.Clear();
            // Sort is called on the parent's own collection rather than on a copy, so the parent
            // also keeps the sorted order.
            mDialogParrent.repetivePartsId.Sort();
            foreach (int line in mDialogParrent.repetivePartsId)
            {
                tRepetivePartsId.Items.Add(line);
            }
            // The count comes from the list box after filling, so it equals the number of ids,
            // duplicates included.
            lCount.Text = tRepetivePartsId.Items.Count.ToString();
        }

        private void bCancel_Click(object sender, EventArgs e)
        {
            this.Close();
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
            this.tRepetivePartsId = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.bCancel = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.lCount = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // tRepetivePartsId
            // 
            this.structuresExtender.SetAttributeName(this.tRepetivePartsId, null);
            this.structuresExtender.SetAttributeTypeName(this.tRepetivePartsId, null);
            this.structuresExtender.SetBindPropertyName(this.tRepetivePartsId, null);
            this.tRepetivePartsId.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tRepetivePartsId.FormattingEnabled = true;
            this.tRepetivePartsId.ItemHeight = 16;
            this.tRepetivePartsId.Location = new System.Drawing.Point(38, 60);
            this.tRepetivePartsId.Name = "tRepetivePartsId";
            this.tRepetivePartsId.Size = new System.Drawing.Size(212, 132);
            this.tRepetivePartsId.TabIndex = 1;
            // 
            // label1
            // 
            this.structuresExtender.SetAttributeName(this.label1, null);
            this.structuresExtender.SetAttributeTypeName(this.label1, null);
            this.label1.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label1, null);
            this.label1.Location = new System.Drawing.Point(25, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(240, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Lista DEF id pierwszych wystąpień element powtórzonych";
            // 
            // bCancel
            // 
            this.structuresExtender.SetAttributeName(this.bCancel, null);
            this.structuresExtender.SetAttributeTypeName(this.bCancel, null);
            this.structuresExtender.SetBindPropertyName(this.bCancel, null);
            this.bCancel.Location = new System.Drawing.Point(103, 240);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(75, 23);
            this.bCancel.TabIndex = 3;
            this.bCancel.Text = "Zamknij";
            this.bCancel.UseVisualStyleBackColor = true;
            this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
            // 
            // label2
            // 
            this.structuresExtender.SetAttributeName(this.label2, null);
            this.structuresExtender.SetAttributeTypeName(this.label2, null);
            this.label2.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label2, null);
            this.label2.Location = new System.Drawing.Point(25, 205);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(86, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Ilość powtórzeń:";
            // 
            // lCount
            // 
            this.structuresExtender.SetAttributeName(this.lCount, null);
            this.structuresExtender.SetAttributeTypeName(this.lCount, null);
            this.lCount.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lCount, null);
            this.lCount.Location = new System.Drawing.Point(191, 205);
            this.lCount.Name = "lCount";
            this.lCount.Size = new System.Drawing.Size(13, 13);
            this.lCount.TabIndex = 5;
            this.lCount.Text = "0";
            // 
            // RepetivePartsDialog
            // 
            this.structuresExtender.SetAttributeName(this, null);
            this.structuresExtender.SetAttributeTypeName(this, null);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.structuresExtender.SetBindPropertyName(this, null);
            this.ClientSize = new System.Drawing.Size(294, 282);
            this.Controls.Add(this.lCount);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tRepetivePartsId);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RepetivePartsDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Powtórzenia";
            this.Load += new System.EventHandler(this.RepetivePartsDialog_Load);
            this.Shown += new System.EventHandler(this.RepetivePartsDialog_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
