using System.Windows.Forms;

namespace QuavaRa
{
    /// <summary>
    /// The symbols window: lists each edge attribute with the hexadecimal code it is written
    /// under, for filling in the redefined codes on the main dialog.
    /// </summary>
    public class SAForm : Form
    {
        private Form1 parent;
        private ListView listSymbols;

        public SAForm(Form1 parent)
        {
            this.parent = parent;
            this.Owner = parent;
            this.Text = parent.Localization.GetText("SAForm_caption");
            this.listSymbols = new ListView();
            this.listSymbols.View = View.Details;
            this.listSymbols.Dock = DockStyle.Fill;
            this.listSymbols.Columns.Add(parent.Localization.GetText("SAForm_symbol"), 160);
            this.listSymbols.Columns.Add(parent.Localization.GetText("SAForm_code"), 80);
            foreach (string name in Dictionaries.LineAttributeStrings.Keys)
            {
                short code = LineProperties.attributeCodes[Dictionaries.LineAttributeStrings[name]];
                this.listSymbols.Items.Add(new ListViewItem(new string[] { name, code.ToString("X") }));
            }
            this.Controls.Add(this.listSymbols);
            this.ClientSize = new System.Drawing.Size(260, 240);
            this.StartPosition = FormStartPosition.CenterParent;
        }
    }
}
