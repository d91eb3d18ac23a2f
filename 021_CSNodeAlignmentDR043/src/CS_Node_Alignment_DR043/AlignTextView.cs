using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Tekla.Structures.Drawing;

namespace CS_Node_Alignment_DR043
{
    /// <summary>
    /// Asked when the selection holds both views and texts or marks: which of the two to align.
    /// OK answers DialogResult.OK with Texts or Views checked; Cancel aligns nothing.
    /// </summary>
    public class AlignTextView : Form
    {
        public AlignTextView()
        {
            InitializeComponent();
        }

        private TextModule textModule;

        public TextModule AlignmentService
        {
            get { return textModule; }
            set { textModule = value; }
        }

        private void OnFormLoad(object sender, EventArgs e)
        {
            if (textModule != null && textModule.TSLocalization != null)
            {
                textModule.TSLocalization.Localize(this);
            }
        }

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

        private IContainer components;
        public RadioButton Texts;
        public RadioButton Views;
        private Button okButton;
        private Button cancelButton;

        private void InitializeComponent()
        {
            Texts = new RadioButton();
            Views = new RadioButton();
            okButton = new Button();
            cancelButton = new Button();
            SuspendLayout();
            Texts.Checked = true;
            Texts.Location = new Point(12, 12);
            Texts.Name = "Texts";
            Texts.Size = new Size(156, 20);
            Texts.TabIndex = 0;
            Texts.TabStop = true;
            Texts.Text = "Texts and marks";
            Views.Location = new Point(12, 36);
            Views.Name = "Views";
            Views.Size = new Size(156, 20);
            Views.TabIndex = 1;
            Views.Text = "Views";
            okButton.DialogResult = DialogResult.OK;
            okButton.Location = new Point(12, 66);
            okButton.Name = "ok";
            okButton.Size = new Size(75, 23);
            okButton.TabIndex = 2;
            okButton.Text = "&OK";
            okButton.UseVisualStyleBackColor = true;
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Location = new Point(93, 66);
            cancelButton.Name = "cancel";
            cancelButton.Size = new Size(75, 23);
            cancelButton.TabIndex = 3;
            cancelButton.Text = "&Cancel";
            cancelButton.UseVisualStyleBackColor = true;
            AcceptButton = okButton;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = cancelButton;
            ClientSize = new Size(180, 100);
            Controls.Add(Texts);
            Controls.Add(Views);
            Controls.Add(okButton);
            Controls.Add(cancelButton);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AlignTextView";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Align";
            Load += new EventHandler(OnFormLoad);
            ResumeLayout(false);
        }
    }
}
