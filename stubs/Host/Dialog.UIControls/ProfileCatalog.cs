// Part of the stand-in for the CAD host's API: the profile catalog button of a dialog. It lists the
// model's <profile> entries; choosing one sets SelectedProfile and raises SelectionDone.
using System;
using System.Windows.Forms;

namespace Tekla.Structures.Dialog.UIControls
{
    public class ProfileCatalog : Button
    {
        public event EventHandler SelectionDone;

        public ProfileCatalog()
        {
            Text = "...";
        }

        public string SelectedProfile { get; set; } = string.Empty;

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            string chosen = CatalogChooser.Choose("profile", SelectedProfile);
            if (chosen == null) return;
            SelectedProfile = chosen;
            SelectionDone?.Invoke(this, EventArgs.Empty);
        }
    }
}
