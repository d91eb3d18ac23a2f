// Part of the stand-in for the CAD host's API: the profile selection dialog: a list of the given
// library profiles' names and parametric profiles' prefixes; OK takes the chosen one as
// SelectedProfile (the old profile stays chosen when nothing else is picked).
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Tekla.Structures.Catalogs;

namespace Tekla.Structures.Dialog.UIControls
{
    public class ProfileSelectionForm : Form
    {
        private readonly ListBox list = new ListBox { Dock = DockStyle.Fill, Name = "profileList" };

        public ProfileSelectionForm(List<LibraryProfileItem> libraryProfiles, List<ParametricProfileItem> parametricProfiles, string oldProfile)
        {
            Text = "Profile";
            Width = 260;
            Height = 320;
            StartPosition = FormStartPosition.CenterParent;
            SelectedProfile = oldProfile;
            list.Items.AddRange((libraryProfiles ?? new List<LibraryProfileItem>()).Select(p => (object)p.ProfileName)
                .Concat((parametricProfiles ?? new List<ParametricProfileItem>()).Select(p => (object)p.ProfilePrefix)).ToArray());
            list.SelectedItem = oldProfile;
            var ok = new Button { Text = "OK", Name = "okButton", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            Controls.Add(list);
            Controls.Add(ok);
            AcceptButton = ok;
            list.SelectedIndexChanged += (sender, e) => SelectedProfile = (string)list.SelectedItem ?? oldProfile;
            list.DoubleClick += (sender, e) => DialogResult = DialogResult.OK;
        }

        public string SelectedProfile { get; private set; }
    }
}
