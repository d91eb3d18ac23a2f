// Part of the stand-in for the CAD host's API: the reinforcing bar selection dialog: a list of the
// given bars as "grade size"; OK takes the chosen bar's size, grade and bending radius (the old
// ones stay chosen when nothing else is picked).
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Tekla.Structures.Catalogs;

namespace Tekla.Structures.Dialog.UIControls
{
    public class ReinforcementSelectionForm : Form
    {
        private readonly ListBox list = new ListBox { Dock = DockStyle.Fill, Name = "rebarList" };

        public ReinforcementSelectionForm(List<RebarItem> rebars, string oldSize, string oldGrade, double oldBendingRadius)
        {
            Text = "Reinforcement";
            Width = 260;
            Height = 320;
            StartPosition = FormStartPosition.CenterParent;
            SelectedSize = oldSize;
            SelectedGrade = oldGrade;
            SelectedBendingRadius = oldBendingRadius;
            List<RebarItem> items = rebars ?? new List<RebarItem>();
            list.Items.AddRange(items.Select(r => (object)(r.Grade + " " + r.Size)).ToArray());
            list.SelectedItem = oldGrade + " " + oldSize;
            var ok = new Button { Text = "OK", Name = "okButton", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            Controls.Add(list);
            Controls.Add(ok);
            AcceptButton = ok;
            list.SelectedIndexChanged += (sender, e) =>
            {
                if (list.SelectedIndex < 0) return;
                SelectedSize = items[list.SelectedIndex].Size;
                SelectedGrade = items[list.SelectedIndex].Grade;
                SelectedBendingRadius = items[list.SelectedIndex].BendRadius;
            };
            list.DoubleClick += (sender, e) => DialogResult = DialogResult.OK;
        }

        public string SelectedSize { get; private set; }

        public string SelectedGrade { get; private set; }

        public double SelectedBendingRadius { get; private set; }
    }
}
