using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;

namespace CS_Exchange_Coordinate_Points_m003
{
    /// <summary>
    /// The program's window: the import from a file and the export to a file, each with its list of
    /// the model's user coordinate systems, and the unit, decimal and separator options they share.
    /// </summary>
    public partial class Form1 : Form
    {
        /// <summary>
        /// The UCSs of the model as the lists show them, in the same order.
        /// </summary>
        public List<UCSData> listUCSData = new List<UCSData>();

        private readonly Tekla.Structures.Model.Model model;
        private readonly ImportExport importExport;

        public Form1()
        {
            InitializeComponent();
            model = new Tekla.Structures.Model.Model();
            importExport = new ImportExport(this, model);
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            comboBoxUnits.SelectedIndex = 0;
            comboBoxDecimalSeparator.SelectedIndex = 0;
            comboBoxSignSeparator.SelectedIndex = 0;
            FillCheckListsUCS();
        }

        /// <summary>
        /// Reads the model's UCSs again into both checked lists; the names that were checked stay
        /// checked.
        /// </summary>
        public void FillCheckListsUCS()
        {
            List<string> importChecked = checkedListBoxImport.CheckedItems.Cast<object>().Select(i => i.ToString()).ToList();
            List<string> exportChecked = checkedListBoxExport.CheckedItems.Cast<object>().Select(i => i.ToString()).ToList();
            listUCSData = new List<UCSData>();
            importExport.SelectAllUCS(ref listUCSData);
            checkedListBoxImport.Items.Clear();
            checkedListBoxExport.Items.Clear();
            foreach (UCSData ucsData in listUCSData)
            {
                string name = ucsData.GetFullName();
                checkedListBoxImport.Items.Add(name, importChecked.Contains(name));
                checkedListBoxExport.Items.Add(name, exportChecked.Contains(name));
            }
        }

        /// <summary>
        /// Lists the sheets of the chosen spreadsheet in the sheet box, the first one chosen.
        /// </summary>
        private void FillSheetNames()
        {
            comboBoxSheet.Items.Clear();
            if (!textBoxImportFile.Text.Contains(".xls"))
                return;
            ArrayList sheets = importExport.ReadSheetsNames(textBoxImportFile.Text);
            foreach (object sheet in sheets)
                comboBoxSheet.Items.Add(sheet);
            if (comboBoxSheet.Items.Count > 0)
                comboBoxSheet.SelectedIndex = 0;
        }

        private void buttonImportBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "Import files (*.xls;*.xlsx;*.txt;*.file)|*.xls;*.xlsx;*.txt;*.file|All files (*.*)|*.*";
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                textBoxImportFile.Text = dialog.FileName;
            }
            FillSheetNames();
        }

        private void comboBoxSheet_DropDown(object sender, EventArgs e)
        {
            FillSheetNames();
        }

        private void buttonExportBrowse_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "Text files (*.txt;*.csv)|*.txt;*.csv|Spreadsheets (*.xlsx;*.xls)|*.xlsx;*.xls|All files (*.*)|*.*";
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    textBoxExportFile.Text = dialog.FileName;
            }
        }

        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            FillCheckListsUCS();
        }

        /// <summary>
        /// Asks for the object to copy to the file's points, then imports; an interrupted pick
        /// imports nothing.
        /// </summary>
        private void buttonImport_Click(object sender, EventArgs e)
        {
            AllOk allOk = new AllOk();
            try
            {
                importExport.selectedBeam = new Picker().PickObject(Picker.PickObjectEnum.PICK_ONE_PART, "Pick the object to copy to the points") as Beam;
            }
            catch (Exception)
            {
                return;
            }
            if (importExport.selectedBeam == null)
                return;
            importExport.ImportData(ref allOk, textBoxImportFile.Text, comboBoxSheet.Text, textBoxStartRow.Text, textBoxEndRow.Text,
                checkedListBoxImport, checkedListBoxExport, checkBoxWriteToUDA, comboBoxUnits.SelectedIndex, checkBoxUnits.Checked, textBoxDecimalNumber.Text);
        }

        private void buttonExport_Click(object sender, EventArgs e)
        {
            importExport.WriteToFile(textBoxExportFile.Text, checkBoxTime, checkBoxDate, checkedListBoxExport, textBoxDecimalNumber.Text,
                comboBoxDecimalSeparator.SelectedIndex, comboBoxUnits.SelectedIndex, comboBoxSignSeparator.SelectedIndex,
                checkBoxUnits.Checked, checkBoxDecimalNumber.Checked, checkBoxDecimalSeparator.Checked,
                radioButtonSelected.Checked, radioButtonAll.Checked);
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
