using System;
using System.Windows.Forms;
using Tekla.Structures.Dialog;
using Tekla.Structures.Dialog.UIControls;

namespace CS_Spiral_concrete_stairs_Net_m006
{
    /// <summary>
    /// Plug-in dialog: one control per PluginData attribute (text boxes for values, drop-down
    /// lists for the modes, check boxes for the options), the save/load bar and the
    /// OK/Apply/Modify/Get/On-Off/Cancel bar.
    /// </summary>
    public class MainForm : PluginFormBase
    {
        // attribute name, label, attribute type ("" for text), choices of a drop-down list ("check" for a check box)
        private static readonly string[,] fields =
        {
            { "bottomComboBoxIndex", "Bottom level", "Integer", "Picked point|Level" },
            { "bottomBoxValue", "Bottom level value", "Double", "" },
            { "bottomOffsetBoxValue", "Bottom offset", "Double", "" },
            { "topComboBoxIndex", "Top level", "Integer", "Picked point|Level|Height above bottom|Step level" },
            { "topBoxValue", "Top level value", "Double", "" },
            { "topOffsetBoxValue", "Top offset", "Double", "" },
            { "stepLevelBoxValue", "Step level", "Double", "" },
            { "firstStepBoxValue", "First step", "Double", "" },
            { "lastStepBoxValue", "Last step", "Double", "" },
            { "depthBoxValue", "Depth", "Double", "" },
            { "materialBoxString", "Material", "", "" },
            { "classBoxString", "Class", "", "" },
            { "nameBoxString", "Name", "", "" },
            { "prefixBoxValue", "Assembly prefix", "", "" },
            { "startNumberBoxValue", "Assembly start number", "Integer", "" },
            { "antiScrtCboxValue", "Create anti-slip", "Integer", "check" },
            { "profileBoxValue", "Anti-slip profile", "", "" },
            { "antiSMatBoxValue", "Anti-slip material", "", "" },
            { "antiSClassBoxValue", "Anti-slip class", "", "" },
            { "antiSNameBoxValue", "Anti-slip name", "", "" },
            { "antiSPrefixBoxValue", "Anti-slip part prefix", "", "" },
            { "antiSStartNBoxValue", "Anti-slip part start number", "Integer", "" },
            { "rotationCBoxValue", "Anti-slip rotation", "Integer", "Front|Top|Back|Below" },
            { "planeOffBox", "Anti-slip plane offset", "Double", "" },
            { "depthOffBoxValue", "Anti-slip depth offset", "Double", "" },
            { "noseStartOffBoxValue", "Nose start offset", "Double", "" },
            { "noseEndOffBoxValue", "Nose end offset", "Double", "" },
            { "footAntiBoxValue", "Anti-slip on the foot step", "Integer", "check" },
            { "cutOutBoxValue", "Cut anti-slip into the steps", "Integer", "check" },
            { "incInCastUBoxValue", "Anti-slip in the cast unit", "Integer", "check" },
            { "crtAsmblyBoxValue", "Create assembly", "Integer", "check" },
        };

        private TableLayoutPanel fieldLayout;
        private SaveLoad saveLoad;
        private OkApplyModifyGetOnOffCancel okApplyModifyGetOnOffCancel;

        public MainForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.saveLoad = new SaveLoad();
            this.fieldLayout = new TableLayoutPanel();
            this.okApplyModifyGetOnOffCancel = new OkApplyModifyGetOnOffCancel();
            this.SuspendLayout();

            this.saveLoad.Dock = DockStyle.Top;
            this.saveLoad.Name = "saveLoad";

            this.fieldLayout.Dock = DockStyle.Fill;
            this.fieldLayout.AutoScroll = true;
            this.fieldLayout.ColumnCount = 2;
            this.fieldLayout.Name = "fieldLayout";
            for (int i = 0; i < fields.GetLength(0); i++)
            {
                Label label = new Label();
                label.Text = fields[i, 1];
                label.AutoSize = true;
                label.Anchor = AnchorStyles.Left;

                Control box;
                if (fields[i, 3] == "check")
                {
                    box = new CheckBox();
                }
                else if (fields[i, 3] != "")
                {
                    ComboBox combo = new ComboBox();
                    combo.DropDownStyle = ComboBoxStyle.DropDownList;
                    combo.Items.AddRange(fields[i, 3].Split('|'));
                    combo.SelectedIndex = 0;
                    box = combo;
                }
                else
                {
                    box = new TextBox();
                }
                box.Name = fields[i, 0];
                box.Width = 200;
                this.structuresExtender.SetAttributeName(box, fields[i, 0]);
                if (fields[i, 2] != "")
                    this.structuresExtender.SetAttributeTypeName(box, fields[i, 2]);

                this.fieldLayout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
                this.fieldLayout.Controls.Add(label, 0, i);
                this.fieldLayout.Controls.Add(box, 1, i);
            }

            this.fieldLayout.RowCount = fields.GetLength(0) + 1;
            this.fieldLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));

            this.okApplyModifyGetOnOffCancel.Dock = DockStyle.Bottom;
            this.okApplyModifyGetOnOffCancel.Name = "okApplyModifyGetOnOffCancel";
            this.okApplyModifyGetOnOffCancel.OkClicked += new EventHandler(this.OnOkClicked);
            this.okApplyModifyGetOnOffCancel.ApplyClicked += new EventHandler(this.OnApplyClicked);
            this.okApplyModifyGetOnOffCancel.ModifyClicked += new EventHandler(this.OnModifyClicked);
            this.okApplyModifyGetOnOffCancel.GetClicked += new EventHandler(this.OnGetClicked);
            this.okApplyModifyGetOnOffCancel.OnOffClicked += new EventHandler(this.OnOnOffClicked);
            this.okApplyModifyGetOnOffCancel.CancelClicked += new EventHandler(this.OnCancelClicked);

            this.Controls.Add(this.fieldLayout);
            this.Controls.Add(this.okApplyModifyGetOnOffCancel);
            this.Controls.Add(this.saveLoad);
            this.ClientSize = new System.Drawing.Size(520, 640);
            this.Name = "MainForm";
            this.Text = "CS_Spiral_concrete_stairs_Net_m006";
            this.ResumeLayout(false);
        }

        private void OnOkClicked(object sender, EventArgs e)
        {
            this.Apply();
            this.Close();
        }

        private void OnApplyClicked(object sender, EventArgs e)
        {
            this.Apply();
        }

        private void OnModifyClicked(object sender, EventArgs e)
        {
            this.Modify();
        }

        private void OnGetClicked(object sender, EventArgs e)
        {
            this.Get();
        }

        private void OnOnOffClicked(object sender, EventArgs e)
        {
            this.ToggleSelection();
        }

        private void OnCancelClicked(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
