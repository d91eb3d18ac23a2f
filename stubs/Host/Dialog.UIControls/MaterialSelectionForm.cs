// Part of the stand-in for the CAD host's API: the material selection dialog: a list of the given
// materials' names; OK takes the chosen one as SelectedMaterial (the old material stays chosen when
// nothing else is picked).
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Tekla.Structures.Catalogs;

namespace Tekla.Structures.Dialog.UIControls
{
    public class MaterialSelectionForm : Form
    {
        private readonly ListBox list = new ListBox { Dock = DockStyle.Fill, Name = "materialList" };

        public MaterialSelectionForm(List<MaterialItem> materials, string oldMaterial)
        {
            Text = "Material";
            Width = 260;
            Height = 320;
            StartPosition = FormStartPosition.CenterParent;
            SelectedMaterial = oldMaterial;
            list.Items.AddRange((materials ?? new List<MaterialItem>()).Select(m => (object)m.MaterialName).ToArray());
            list.SelectedItem = oldMaterial;
            var ok = new Button { Text = "OK", Name = "okButton", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            Controls.Add(list);
            Controls.Add(ok);
            AcceptButton = ok;
            list.SelectedIndexChanged += (sender, e) => SelectedMaterial = (string)list.SelectedItem ?? oldMaterial;
            list.DoubleClick += (sender, e) => DialogResult = DialogResult.OK;
        }

        public string SelectedMaterial { get; private set; }
    }
}
