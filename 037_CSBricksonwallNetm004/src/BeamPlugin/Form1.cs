using System;
using System.Windows.Forms;

using Tekla.Structures.Dialog;
using Tekla.Structures.Dialog.UIControls;

namespace BeamPlugin
{
    /// <summary>
    /// The dialog of BeamPlugin: the length factor (textBox1) and the rbut switch, bound to the
    /// StructuresData attributes of the same names, with the save/load and OK/Apply bars.
    /// </summary>
    public class Form1 : PluginFormBase
    {
        private SaveLoad saveLoad1;
        private Label label1;
        private TextBox textBox1;
        private RadioButton rbut;
        private OkApplyModifyGetOnOffCancel okApplyModifyGetOnOffCancel1;

        public Form1()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.saveLoad1 = new SaveLoad();
            this.label1 = new Label();
            this.textBox1 = new TextBox();
            this.rbut = new RadioButton();
            this.okApplyModifyGetOnOffCancel1 = new OkApplyModifyGetOnOffCancel();
            this.SuspendLayout();

            this.saveLoad1.Dock = DockStyle.Top;
            this.saveLoad1.Name = "saveLoad1";

            this.label1.Location = new System.Drawing.Point(12, 52);
            this.label1.Size = new System.Drawing.Size(110, 20);
            this.label1.Name = "label1";
            this.label1.Text = "Length factor";

            this.textBox1.Location = new System.Drawing.Point(130, 50);
            this.textBox1.Size = new System.Drawing.Size(100, 20);
            this.textBox1.Name = "textBox1";
            this.structuresExtender.SetAttributeName(this.textBox1, "textBox1");
            this.structuresExtender.SetAttributeTypeName(this.textBox1, "Double");
            this.structuresExtender.SetBindPropertyName(this.textBox1, "Text");

            this.rbut.Location = new System.Drawing.Point(130, 80);
            this.rbut.Size = new System.Drawing.Size(100, 20);
            this.rbut.Name = "rbut";
            this.rbut.Text = "rbut";
            this.structuresExtender.SetAttributeName(this.rbut, "rbut");
            this.structuresExtender.SetAttributeTypeName(this.rbut, "Integer");
            this.structuresExtender.SetBindPropertyName(this.rbut, "Checked");

            this.okApplyModifyGetOnOffCancel1.Dock = DockStyle.Bottom;
            this.okApplyModifyGetOnOffCancel1.Name = "okApplyModifyGetOnOffCancel1";
            this.okApplyModifyGetOnOffCancel1.OkClicked += new EventHandler(this.okApplyModifyGetOnOffCancel1_OkClicked);
            this.okApplyModifyGetOnOffCancel1.ApplyClicked += new EventHandler(this.okApplyModifyGetOnOffCancel1_ApplyClicked);
            this.okApplyModifyGetOnOffCancel1.ModifyClicked += new EventHandler(this.okApplyModifyGetOnOffCancel1_ModifyClicked);
            this.okApplyModifyGetOnOffCancel1.GetClicked += new EventHandler(this.okApplyModifyGetOnOffCancel1_GetClicked);
            this.okApplyModifyGetOnOffCancel1.OnOffClicked += new EventHandler(this.okApplyModifyGetOnOffCancel1_OnOffClicked);
            this.okApplyModifyGetOnOffCancel1.CancelClicked += new EventHandler(this.okApplyModifyGetOnOffCancel1_CancelClicked);

            this.ClientSize = new System.Drawing.Size(470, 160);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.rbut);
            this.Controls.Add(this.okApplyModifyGetOnOffCancel1);
            this.Controls.Add(this.saveLoad1);
            this.Name = "Form1";
            this.Text = "BeamPlugin";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void okApplyModifyGetOnOffCancel1_OkClicked(object sender, EventArgs e)
        {
            this.Apply();
            this.Close();
        }

        private void okApplyModifyGetOnOffCancel1_ApplyClicked(object sender, EventArgs e)
        {
            this.Apply();
        }

        private void okApplyModifyGetOnOffCancel1_ModifyClicked(object sender, EventArgs e)
        {
            this.Modify();
        }

        private void okApplyModifyGetOnOffCancel1_GetClicked(object sender, EventArgs e)
        {
            this.Get();
        }

        private void okApplyModifyGetOnOffCancel1_OnOffClicked(object sender, EventArgs e)
        {
            this.ToggleSelection();
        }

        private void okApplyModifyGetOnOffCancel1_CancelClicked(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
