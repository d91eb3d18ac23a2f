// Part of the stand-in for the CAD host's API: the component catalog button of a dialog. It lists the
// model's <component name=".." number=".."/> entries; choosing one sets SelectedName and SelectedNumber
// and raises SelectionDone.
using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Tekla.Structures.Dialog.UIControls
{
    public class ComponentCatalog : Button
    {
        public event EventHandler SelectionDone;

        public ComponentCatalog()
        {
            Text = "...";
        }

        public string SelectedName { get; set; } = string.Empty;

        public int SelectedNumber { get; set; } = int.MinValue;

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            string chosen = CatalogChooser.Choose("component", SelectedName);
            if (chosen == null) return;
            SelectedName = chosen;
            XElement entry = Tekla.Structures.Model.ModelStore.Root.Elements("component").First(c => (string)c.Attribute("name") == chosen);
            SelectedNumber = (int?)entry.Attribute("number") ?? int.MinValue;
            SelectionDone?.Invoke(this, EventArgs.Empty);
        }
    }
}
