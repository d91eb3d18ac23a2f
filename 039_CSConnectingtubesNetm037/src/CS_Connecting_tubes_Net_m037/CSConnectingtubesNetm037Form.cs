using System;
using System.Windows.Forms;
using Tekla.Structures.Dialog;
using Tekla.Structures.Dialog.UIControls;

namespace CS_Connecting_tubes_Net_m037
{
    /// <summary>
    /// Plug-in dialog: one text box per StructuresData attribute, the save/load bar and the
    /// OK/Apply/Modify/Get/On-Off/Cancel bar.
    /// </summary>
    public class CSConnectingtubesNetm037Form : PluginFormBase
    {
        // attribute name, label, attribute type ("" for text)
        private static readonly string[,] fields =
        {
            { "embedsProfile", "Embed profile", "" },
            { "embedsMaterial", "Embed material", "" },
            { "nameEmbeds", "Embed name", "" },
            { "classEmbeds", "Embed class", "" },
            { "prefixEmbeds", "Part prefix", "" },
            { "startNumEmbeds", "Part start number", "Integer" },
            { "prefix2Embeds", "Assembly prefix", "" },
            { "startNum2Embeds", "Assembly start number", "Integer" },
            { "commentEmbeds", "Comment", "" },
            { "cutoutsProfile", "Cut-out profile", "" },
            { "offsetX", "Offsets X (n*value)", "" },
            { "offsetY", "Offsets Y (n*value)", "" },
        };

        private TableLayoutPanel fieldLayout;
        private SaveLoad saveLoad;
        private OkApplyModifyGetOnOffCancel okApplyModifyGetOnOffCancel;

        public CSConnectingtubesNetm037Form()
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
            this.fieldLayout.ColumnCount = 2;
            this.fieldLayout.Name = "fieldLayout";
            for (int i = 0; i < fields.GetLength(0); i++)
            {
                Label label = new Label();
                label.Text = fields[i, 1];
                label.AutoSize = true;
                label.Anchor = AnchorStyles.Left;

                TextBox box = new TextBox();
                box.Name = fields[i, 0];
                box.Width = 200;
                this.structuresExtender.SetAttributeName(box, fields[i, 0]);
                if (fields[i, 2] != "")
                    this.structuresExtender.SetAttributeTypeName(box, fields[i, 2]);
                this.structuresExtender.SetBindPropertyName(box, "Text");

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
            this.ClientSize = new System.Drawing.Size(520, 440);
            this.Name = "CSConnectingtubesNetm037Form";
            this.Text = "CS_Connecting_tubes_Net_m037";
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
