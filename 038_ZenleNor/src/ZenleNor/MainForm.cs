using System;
using System.Reflection;
using System.Windows.Forms;

using Tekla.Structures.Dialog;
using Tekla.Structures.Dialog.UIControls;
using Tekla.Structures.Plugins;

namespace ZenleNor
{
    /// <summary>
    /// The dialog of the ZenleNor plug-in: one labelled box per PluginData attribute (bound by its
    /// StructuresField name; an empty box leaves the attribute unset), with the save/load and
    /// OK/Apply bars.
    /// </summary>
    public class MainForm : PluginFormBase
    {
        private const int Rows = 20;

        private SaveLoad saveLoad1;
        private Panel fieldPanel;
        private OkApplyModifyGetOnOffCancel okApplyModifyGetOnOffCancel1;

        public MainForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.saveLoad1 = new SaveLoad();
            this.fieldPanel = new Panel();
            this.okApplyModifyGetOnOffCancel1 = new OkApplyModifyGetOnOffCancel();
            this.SuspendLayout();

            this.saveLoad1.Dock = DockStyle.Top;
            this.saveLoad1.Name = "saveLoad1";

            this.fieldPanel.Dock = DockStyle.Fill;
            this.fieldPanel.AutoScroll = true;
            this.fieldPanel.Name = "fieldPanel";
            int index = 0;
            foreach (FieldInfo field in typeof(PluginData).GetFields())
            {
                StructuresFieldAttribute attribute = (StructuresFieldAttribute)Attribute.GetCustomAttribute(field, typeof(StructuresFieldAttribute));
                if (attribute == null)
                    continue;
                int x = 8 + (index / Rows) * 260;
                int y = 8 + (index % Rows) * 24;
                Label label = new Label();
                label.Location = new System.Drawing.Point(x, y + 3);
                label.Size = new System.Drawing.Size(110, 20);
                label.Text = attribute.AttributeName;
                TextBox box = new TextBox();
                box.Location = new System.Drawing.Point(x + 115, y);
                box.Size = new System.Drawing.Size(130, 20);
                box.Name = attribute.AttributeName;
                this.structuresExtender.SetAttributeName(box, attribute.AttributeName);
                this.structuresExtender.SetAttributeTypeName(box, field.FieldType == typeof(int) ? "Integer" : field.FieldType == typeof(double) ? "Double" : "String");
                this.structuresExtender.SetBindPropertyName(box, "Text");
                this.fieldPanel.Controls.Add(label);
                this.fieldPanel.Controls.Add(box);
                index++;
            }

            this.okApplyModifyGetOnOffCancel1.Dock = DockStyle.Bottom;
            this.okApplyModifyGetOnOffCancel1.Name = "okApplyModifyGetOnOffCancel1";
            this.okApplyModifyGetOnOffCancel1.OkClicked += new EventHandler(this.okApplyModifyGetOnOffCancel1_OkClicked);
            this.okApplyModifyGetOnOffCancel1.ApplyClicked += new EventHandler(this.okApplyModifyGetOnOffCancel1_ApplyClicked);
            this.okApplyModifyGetOnOffCancel1.ModifyClicked += new EventHandler(this.okApplyModifyGetOnOffCancel1_ModifyClicked);
            this.okApplyModifyGetOnOffCancel1.GetClicked += new EventHandler(this.okApplyModifyGetOnOffCancel1_GetClicked);
            this.okApplyModifyGetOnOffCancel1.OnOffClicked += new EventHandler(this.okApplyModifyGetOnOffCancel1_OnOffClicked);
            this.okApplyModifyGetOnOffCancel1.CancelClicked += new EventHandler(this.okApplyModifyGetOnOffCancel1_CancelClicked);

            this.ClientSize = new System.Drawing.Size(800, 560);
            this.Controls.Add(this.fieldPanel);
            this.Controls.Add(this.okApplyModifyGetOnOffCancel1);
            this.Controls.Add(this.saveLoad1);
            this.Name = "MainForm";
            this.Text = "ZenleNor";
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
