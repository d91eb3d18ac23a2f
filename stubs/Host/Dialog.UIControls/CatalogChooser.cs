// Part of the stand-in for the CAD host's API: the list of a model's catalog entries (profile,
// material, ...) that the catalog buttons of a dialog open; OK takes the chosen name.
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Tekla.Structures.Dialog.UIControls
{
    internal static class CatalogChooser
    {
        /// <summary>The name the user chose, or null when cancelled.</summary>
        public static string Choose(string kind, string current)
        {
            XElement root = Tekla.Structures.Model.ModelStore.Root;
            string[] names = root == null ? new string[0] : root.Elements(kind).Select(e => (string)e.Attribute("name")).Where(n => n != null).ToArray();
            using (var form = new Form { Text = kind, Width = 260, Height = 320, StartPosition = FormStartPosition.CenterParent })
            {
                var list = new ListBox { Dock = DockStyle.Fill, Name = "catalogList" };
                list.Items.AddRange(names);
                list.SelectedItem = current;
                var ok = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
                form.Controls.Add(list);
                form.Controls.Add(ok);
                form.AcceptButton = ok;
                list.DoubleClick += (sender, e) => form.DialogResult = DialogResult.OK;
                if (form.ShowDialog() != DialogResult.OK || list.SelectedItem == null) return null;
                return (string)list.SelectedItem;
            }
        }
    }
}
