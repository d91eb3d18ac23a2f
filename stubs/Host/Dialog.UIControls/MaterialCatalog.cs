// Part of the stand-in for the CAD host's API: the material catalog button of a dialog. It lists the
// model's <material> entries; choosing one sets SelectedMaterial and raises SelectionDone.
using System;
using System.Windows.Forms;

namespace Tekla.Structures.Dialog.UIControls
{
    public class MaterialCatalog : Button
    {
        public event EventHandler SelectionDone;

        public MaterialCatalog()
        {
            Text = "...";
        }

        public string SelectedMaterial { get; set; } = string.Empty;

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            string chosen = CatalogChooser.Choose("material", SelectedMaterial);
            if (chosen == null) return;
            SelectedMaterial = chosen;
            SelectionDone?.Invoke(this, EventArgs.Empty);
        }
    }
}
