// Part of the stand-in for the CAD host's API: the reinforcement catalog button of a dialog. It lists
// the model's <rebar grade=".." size=".."/> entries as "grade size"; choosing one sets
// SelectedRebarGrade, SelectedRebarSize and SelectedRebarBendingRadius (its bendRadius) and raises
// SelectionDone.
using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Tekla.Structures.Dialog.UIControls
{
    public class ReinforcementCatalog : Button
    {
        public event EventHandler SelectionDone;

        public ReinforcementCatalog()
        {
            Text = "...";
        }

        public string SelectedRebarGrade { get; set; } = string.Empty;

        public string SelectedRebarSize { get; set; } = string.Empty;

        public double SelectedRebarBendingRadius { get; set; }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            XElement root = Tekla.Structures.Model.ModelStore.Root;
            XElement[] entries = root == null ? new XElement[0] : root.Elements("rebar").ToArray();
            using (var form = new Form { Text = "rebar", Width = 260, Height = 320, StartPosition = FormStartPosition.CenterParent })
            {
                var list = new ListBox { Dock = DockStyle.Fill, Name = "catalogList" };
                list.Items.AddRange(entries.Select(r => (object)((string)r.Attribute("grade") + " " + (string)r.Attribute("size"))).ToArray());
                list.SelectedItem = SelectedRebarGrade + " " + SelectedRebarSize;
                var ok = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
                form.Controls.Add(list);
                form.Controls.Add(ok);
                form.AcceptButton = ok;
                list.DoubleClick += (sender, args) => form.DialogResult = DialogResult.OK;
                if (form.ShowDialog() != DialogResult.OK || list.SelectedIndex < 0) return;
                SelectedRebarGrade = (string)entries[list.SelectedIndex].Attribute("grade") ?? string.Empty;
                SelectedRebarSize = (string)entries[list.SelectedIndex].Attribute("size") ?? string.Empty;
                SelectedRebarBendingRadius = Tekla.Structures.Model.ModelStore.ParseDouble((string)entries[list.SelectedIndex].Attribute("bendRadius"));
            }
            SelectionDone?.Invoke(this, EventArgs.Empty);
        }
    }
}
