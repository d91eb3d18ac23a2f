/*
 * Builds a Tekla Structures dialog that collects export options, packs them into an ExportSettings
 * object and runs a ModelExporter on a BackgroundWorker. The constructor needs a live model
 * connection and ends the process otherwise. Dialog_Load then localizes the form, looks for a help
 * file and gives every bound control a default through SetAttributeValue. btnLoad_Click either
 * cancels a running export, or reads the controls, recreates two missing support files beside the
 * application folder, loads label rules from one of them and starts the worker. Progress comes
 * back through SetProgress and the worker's ProgressChanged event, and RunWorkerCompleted restores
 * the button and reports success, cancellation or the error.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using pelnovel;
using IniFile;
using Tekla.Structures.Dialog;
using Tekla.Structures.Model;
using Tekla.Structures.Datatype;
using Model = Tekla.Structures.Model.Model;

namespace CS_Scia_Steel_Export_ML026
{
    /// <summary>
    /// Inherits from ApplicationFormBase; the structuresExtender that InitializeComponent uses to
    /// bind controls to attribute names is not declared in this class, so it comes from the base.
    /// </summary>
    public class MainDialog : ApplicationFormBase
    {
        // The host's shared form localization (a property, so it can't be named by a using alias).
        private static Localization FormLocalization { get { return Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization; } }

        /// <summary>
        /// Model connection created in the constructor; the dialog reads ModelPath from it and
        /// passes it to ModelExporter.
        /// </summary>
        private Model MyModel
        {
            get;
            set;
        }

        /// <summary>
        /// Rebuilt on every export start in btnLoad_Click and read from the worker thread in DoWork
        /// and RunWorkerCompleted, so it must not be replaced while the worker runs.
        /// </summary>
        private ExportSettings _userSettings;
        /// <summary>
        /// Default output file name, joined to the model folder in Dialog_Load and offered as the
        /// suggested name in the save dialog.
        /// </summary>
        private readonly string _filename = ResourceLoader.LookupString(10472);
        /// <summary>
        /// Set when the user cancels; RunWorkerCompleted uses it to choose between the finished and
        /// cancelled status texts.
        /// </summary>
        private bool _abortProcess;

        /// <summary>
        /// Assigned SetProgress in the constructor; it is public so code that holds the dialog can
        /// update the status label and widen the progress range.
        /// </summary>
        public MainDialog.SetProgres setProgresDelegate;
        /// <summary>
        /// Full output path: set in Dialog_Load, replaced by the save dialog and copied into the
        /// settings on each export.
        /// </summary>
        private string _modelPath;
        /// <summary>
        /// Process started after an export when opening is enabled; it is kept so that the next
        /// export can kill it before starting a new one.
        /// </summary>
        private Process _excelAppProcess;
        /// <summary>
        /// Folder given to the constructor; both support files are read from it or created in it.
        /// </summary>
        private string _currentPath;

        /// <summary>
        /// Host event subscription whose exit event closes this form.
        /// </summary>
        readonly Events _eventHandler;

        private IContainer components = null;
        private BackgroundWorker backgroundWorker1;
        private HelpProvider txtHelpFile;
        private Tekla.Structures.Dialog.UIControls.SaveLoad HelpFile;
        private TableLayoutPanel tableLayoutPanel1;
        private TabControl tab_ML026;
        private TabPage tabGeneral;
        private TabPage tabAbout;
        private PictureBox pictureBox1;
        private Label label8;
        private Label label7;
        private Label label10;
        private Label label9;
        private TableLayoutPanel tableLayoutPanel2;
        private Button btnClose;
        private Button btnLoad;
        private GroupBox grpOutput;
        private Button buttonSelectFile1;
        private TextBox textBox5;
        private TableLayoutPanel tableLayoutPanel3;
        private Label lblProgress;
        private ProgressBar progressBar1;
        private Label lblScmLetter;
        private Label lblSciaLetter;
        private ComboBox cbxLocationSciaXXX;
        private TextBox txtScmLetter;
        private TextBox txtSciaLetter;
        private GroupBox grpScia;
        private Label lblExportScia;
        private Label lblLocationScia;
        private ComboBox cbxSCIA;
        private GroupBox grpLetters;
        private ComboBox cbxExportOption;
        private Label lblExportOption;
        private TabPage tabSettings;
        private Label lblExtra;
        private TextBox txtExtra;
        private ComboBox cbxExtra;
        private TextBox txtName1;
        private ComboBox cbxName1;
        private TextBox txtMark1;
        private ComboBox cbxMark1;
        private ComboBox cbxDisplay3;
        private ComboBox cbxDisplay2;
        private ComboBox cbxDisplay1;
        private Label lblDisplay3;
        private Label lblDisplay2;
        private Label lblDisplay1;
        private GroupBox grpSettings;
        private Label lblCustom;
        private GroupBox grpDisplay;
        private Label lblOpenExcel;
        private ComboBox cbxOpenExcel;
        private Label lblDate;
        private ComboBox cbxDate;
        private GroupBox grpName;
        private Label lblName3;
        private ComboBox cbxName3;
        private TextBox txtName3;
        private ComboBox cbxName2;
        private TextBox txtName2;
        private GroupBox grpMark;
        private Label lblMark1;
        private Label lblMark3;
        private ComboBox cbxMark3;
        private TextBox txtMark3;
        private TextBox txtMark2;
        private Label lblMark2;
        private ComboBox cbxMark2;
        private TabPage tabScia;
        private Label lblName2;
        private Label lblName1;
        private GroupBox grpSciaNames;
        private GroupBox grpSciaExtra;
        private ComboBox cbxSciaExtra;
        private TextBox txtSciaExtra;
        private GroupBox grpSciaSource;
        private ComboBox cbxSciaSubSource2;
        private Label lblSciaSource1;
        private TextBox txtSciaSource1;
        private ComboBox cbxSciaSource1;
        private TextBox txtSciaSource2;
        private Label lblSciaSource2;
        private ComboBox cbxSciaSource2;
        private Label lblSciaCustom;
        private ComboBox cbxSciaSubSource1;
        private Label label16;
        private TabPage tabLength;
        private Label lblUserDefined;
        private Label lblLength;
        private TextBox txtLength;
        private ComboBox cbxLength;
        private Label lblUnit;
        private Label lblLineInfo;
        private TextBox txtLineInfo;

        /// <summary>
        /// Order matters: controls must exist before InitializeForm runs and before label8 is set,
        /// and the model connection is checked before the exit event is registered. With no
        /// connection, an error box is shown and Environment.Exit(-1) ends the whole process rather
        /// than only closing the form.
        /// </summary>
        public MainDialog(string path)
        {

            _currentPath = path;
            InitializeComponent();
            InitializeForm();

            var position = new UIPosition(this);

            this.label8.Text = pelnovel.Constants.GetTSVersion();

            MyModel = new Model();

            if (!MyModel.GetConnectionStatus())
            {
                MessageBox.Show(ResourceLoader.LookupString(10372), ResourceLoader.LookupString(10587), MessageBoxButtons.OK, MessageBoxIcon.Error);
                Environment.Exit(-1);
            }

            setProgresDelegate = SetProgress;

            _eventHandler = new Events();
            _eventHandler.TeklaStructuresExit += _eventHandler_TeklaStructuresExit;
            _eventHandler.Register();
        }

        /// <summary>
        /// Runs once when the form loads, before it is first shown.
        /// </summary>
        private void Dialog_Load(object sender, EventArgs e)
        {
            // Selects each tab from the second-to-last down to the first. With five tabs this
            // visits indexes 3, 2, 1 and 0, so the About tab is never selected and the General tab
            // ends up active.
            for (int i = tab_ML026.TabPages.Count - 2; i >= 0; --i)
            {
                tab_ML026.SelectedIndex = i;
            }

            // company starts empty and is filled by GetTeklaAdvancedOption through ref; joined
            // with a fixed name, it gives the localization file path.
            string company = string.Empty;
            Dialogs.SetSettings(string.Empty);
            // Sets the static localization language from a host setting before the shared form
            // localization loads its file.
            Localization.Language = (string)Tekla.Structures.Datatype.Settings.GetValue(ResourceLoader.LookupString(8839));

            pelnovel.Misc.GetTeklaAdvancedOption(ResourceLoader.LookupString(8844), ref company);
            company = System.IO.Path.Combine(company, ResourceLoader.LookupString(10568));
            FormLocalization.LoadFile(company);
            FormLocalization.Localize(this);


            label16.Text = pelnovel.Constants.GetProtectedVersion();


            // Gets location of the help file
            string header = ResourceLoader.LookupString(10521);
            // Tries up to three candidate paths for the help file. The first two join an advanced
            // option directly with the header name, and the third adds a subfolder. Each later
            // candidate is tried only if the one before it does not exist.
            string applicationData = string.Empty;
            pelnovel.Misc.GetTeklaAdvancedOption(ResourceLoader.LookupString(10506), ref applicationData);
            string photo = System.IO.Path.Combine(applicationData, header);
            if (!File.Exists(photo))
            {
                pelnovel.Misc.GetTeklaAdvancedOption(ResourceLoader.LookupString(10559), ref applicationData);
                photo = System.IO.Path.Combine(applicationData, header);
            }
            if (!File.Exists(photo))
            {
                pelnovel.Misc.GetTeklaAdvancedOption(ResourceLoader.LookupString(10710), ref applicationData);
                photo = System.IO.Path.Combine(applicationData, ResourceLoader.LookupString(10705));
                photo = System.IO.Path.Combine(photo, header);
            }
            // When no candidate exists, the help provider keeps the namespace set in
            // InitializeComponent, and HelpFile keeps its empty URL and keyword.
            if (File.Exists(photo))
            {
                txtHelpFile.HelpNamespace = photo;
                this.txtHelpFile.SetHelpNavigator(this, HelpNavigator.Topic);
                this.txtHelpFile.SetHelpKeyword(this, ResourceLoader.LookupString(10690));
                HelpFile.HelpUrl = photo;
                HelpFile.HelpKeyword = this.txtHelpFile.GetHelpKeyword(this);
            }

            // The default output path is the model folder plus _filename. textBox5 is disabled, so
            // the user can change this path only through buttonSelectFile1.
            _modelPath = System.IO.Path.Combine(MyModel.GetInfo().ModelPath, _filename);
            textBox5.Text = _modelPath;

            // Set all fields
            SetAttributeValue(cbxLocationSciaXXX, 0);
            // Default values for the bound controls: combo boxes take an item index and text boxes
            // a string. Setting an index raises SelectedIndexChanged, so the handlers below also
            // set the enabled state of the custom text boxes.
            SetAttributeValue(txtSciaLetter, ResourceLoader.LookupString(10366));
            SetAttributeValue(txtScmLetter, string.Empty);

            SetAttributeValue(cbxSCIA, 0);
            SetAttributeValue(cbxExportOption, 0);
            SetAttributeValue(cbxMark1, 0);
            SetAttributeValue(cbxMark2, 0);
            SetAttributeValue(cbxMark3, 0);
            SetAttributeValue(txtMark1, string.Empty);
            SetAttributeValue(txtMark2, string.Empty);
            SetAttributeValue(txtMark3, string.Empty);

            // The name combos start at index 1, which leaves txtName1 to txtName3 disabled, since
            // only indexes 8 to 12 enable them.
            SetAttributeValue(cbxName1, 1);
            SetAttributeValue(cbxName2, 1);
            SetAttributeValue(cbxName3, 1);


            SetAttributeValue(txtName1, string.Empty);
            SetAttributeValue(txtName2, string.Empty);
            SetAttributeValue(txtName3, string.Empty);

            // Index 1 is outside the 6 to 10 range that enables txtExtra, so the extra text starts
            // disabled.
            SetAttributeValue(cbxExtra, 1);
            SetAttributeValue(txtExtra, string.Empty);


            // Index 1 maps to Partial for displays 1 and 2; cbxDisplay3 has only two items, so for
            // it index 1 maps to All.
            SetAttributeValue(cbxDisplay1, 1);
            SetAttributeValue(cbxDisplay2, 1);
            SetAttributeValue(cbxDisplay3, 1);


            SetAttributeValue(cbxOpenExcel, 0);
            SetAttributeValue(cbxDate, 0);
            SetAttributeValue(cbxSciaSource1, 0);
            SetAttributeValue(txtSciaSource1, string.Empty);
            SetAttributeValue(cbxSciaSubSource1, 0);
            SetAttributeValue(cbxSciaSource2, 0);
            SetAttributeValue(cbxSciaSubSource2, string.Empty);
            SetAttributeValue(cbxSciaSubSource2, 0);

            SetAttributeValue(cbxSciaExtra, 0);
            SetAttributeValue(txtSciaExtra, string.Empty);
            SetAttributeValue(cbxLength, 0);
            SetAttributeValue(txtLength, string.Empty);
            SetAttributeValue(txtLineInfo, string.Empty);
        }

        // Localize menu based on language
        private void MainDialog_Shown(object sender, EventArgs e)
        {
            // Localizes a second time through the static Localization class, after the pass in
            // Dialog_Load through FormLocalization.
            Localization.Localize(this);
        }

        /// <summary>
        /// Invoke runs Close on the UI thread; it is needed because the host exit event can be
        /// raised outside that thread.
        /// </summary>
        private void CloseForm()
        {
            Invoke(new MethodInvoker(Close));
        }


        #region Button Routines

        // Close form 
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }


        // Start or cancel the export
        private void btnLoad_Click(object sender, EventArgs e)
        {
            // One button serves for both start and cancel. While the worker runs, a click requests
            // cancellation and sets the button back to its start text. DoWork checks
            // CancellationPending after Execute returns and skips opening the output when it is
            // set.
            if (backgroundWorker1.IsBusy)
            {
                _abortProcess = true;
                backgroundWorker1.CancelAsync();

                btnLoad.Text = FormLocalization.GetText(ResourceLoader.LookupString(10634));
                lblProgress.Text = FormLocalization.GetText(ResourceLoader.LookupString(10686));
            }
            else
            {
                _abortProcess = false;
                // A new settings object is built for every run, so nothing carries over from the
                // previous export.
                _userSettings = new ExportSettings();

                // If the first support file is missing, it is written from the Base64 constant
                // PrimaryLookupKey, and the user is told where it was created. A file that already
                // exists is left as it is.
                string licXlsm = Path.Combine(_currentPath, ResourceLoader.LookupString(10659));
                FileInfo fileInfo = new FileInfo(licXlsm);
                if (!fileInfo.Exists)
                {
                    File.WriteAllBytes(licXlsm, Convert.FromBase64String(GeometryHelpers.PrimaryLookupKey));

                    string message = FormLocalization.GetText(ResourceLoader.LookupString(11851));
                    message = message + ResourceLoader.LookupString(11881) + licXlsm;

                    MessageBox.Show(message, Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                // The second support file is recreated the same way from SecondaryLookupKey,
                // without a message. It is loaded further down as XML for the label rules.
                string licDll = Path.Combine(_currentPath, ResourceLoader.LookupString(11799));
                fileInfo = new FileInfo(licDll);
                if (!fileInfo.Exists)
                {
                    File.WriteAllBytes(licDll, Convert.FromBase64String(GeometryHelpers.SecondaryLookupKey));
                }


                // The settings read the first support file through an IniFile wrapper.
                _userSettings.SettingPath = new IniFile.IniFile(licXlsm);

                // Combo indexes go through the ExportSettings translation helpers instead of being
                // stored raw. The Scia sources use _2 and their sub-sources use _3, the marks and
                // the extra use the plain helper, and the names use _2.
                _userSettings.SciaSource1 = ExportSettings.TranslateBoxRefIndex_2(cbxSciaSource1.SelectedIndex);
                _userSettings.SciaText1 = txtSciaSource1.Text;
                _userSettings.SciaSubSource1 = ExportSettings.TranslateBoxRefIndex_3(cbxSciaSubSource1.SelectedIndex);

                _userSettings.SciaSource2 = ExportSettings.TranslateBoxRefIndex_2(cbxSciaSource2.SelectedIndex);
                _userSettings.SciaText2 = txtSciaSource2.Text;
                _userSettings.SciaSubSource2 = ExportSettings.TranslateBoxRefIndex_3(cbxSciaSubSource2.SelectedIndex);

                _userSettings.MarkSource1 = ExportSettings.TranslateBoxRefIndex(cbxMark1.SelectedIndex);
                _userSettings.MarkSource2 = ExportSettings.TranslateBoxRefIndex(cbxMark2.SelectedIndex);
                _userSettings.MarkSource3 = ExportSettings.TranslateBoxRefIndex(cbxMark3.SelectedIndex);
                _userSettings.NameSource1 = ExportSettings.TranslateBoxRefIndex_2(cbxName1.SelectedIndex);
                _userSettings.NameSource2 = ExportSettings.TranslateBoxRefIndex_2(cbxName2.SelectedIndex);
                _userSettings.NameSource3 = ExportSettings.TranslateBoxRefIndex_2(cbxName3.SelectedIndex);

                _userSettings.MarkText1 = txtMark1.Text;
                _userSettings.MarkText2 = txtMark2.Text;
                _userSettings.MarkText3 = txtMark3.Text;
                _userSettings.NameText1 = txtName1.Text;
                _userSettings.NameText2 = txtName2.Text;
                _userSettings.NameText3 = txtName3.Text;
                _userSettings.ExtraText = txtExtra.Text;
                _userSettings.ExtraSource = ExportSettings.TranslateBoxRefIndex(cbxExtra.SelectedIndex);

                // Displays 1 and 2 map index 0 to None and index 2 to All. Any other index,
                // including -1 when nothing is selected, maps to Partial.
                if (cbxDisplay1.SelectedIndex == 0)
                {
                    _userSettings.DisplayOption1 = ExportSettings.DisplayOption.None;
                }
                else
                {
                    if (cbxDisplay1.SelectedIndex == 2)
                    {
                        _userSettings.DisplayOption1 = ExportSettings.DisplayOption.All;
                    }
                    else
                    {
                        _userSettings.DisplayOption1 = ExportSettings.DisplayOption.Partial;
                    }
                }
                if (cbxDisplay2.SelectedIndex == 0)
                {
                    _userSettings.DisplayOption2 = ExportSettings.DisplayOption.None;
                }
                else
                {
                    if (cbxDisplay2.SelectedIndex == 2)
                    {
                        _userSettings.DisplayOption2 = ExportSettings.DisplayOption.All;
                    }
                    else
                    {
                        _userSettings.DisplayOption2 = ExportSettings.DisplayOption.Partial;
                    }
                }
                // cbxDisplay3 has two items, so any index other than 0 gives All; this display has
                // no Partial case.
                if (cbxDisplay3.SelectedIndex == 0)
                {
                    _userSettings.DisplayOption3 = ExportSettings.DisplayOption.None;
                }
                else
                {
                    _userSettings.DisplayOption3 = ExportSettings.DisplayOption.All;
                }
                // Indexes 0 to 3 map to None, Current, Modified and Custom. Any other value,
                // including -1, falls through to Custom.
                if (cbxDate.SelectedIndex == 0)
                {
                    _userSettings.DateType = ExportSettings.DateKind.None;
                }
                else if (cbxDate.SelectedIndex == 1)
                {
                    _userSettings.DateType = ExportSettings.DateKind.Current;
                }
                else if (cbxDate.SelectedIndex == 2)
                {
                    _userSettings.DateType = ExportSettings.DateKind.Modified;
                }
                else
                {
                    _userSettings.DateType = ExportSettings.DateKind.Custom;
                }

                // Index 1 turns the option off; index 0 or no selection leaves it on. For example,
                // cbxOpenExcel at 0 gives OpenAfterExport true.
                _userSettings.OpenAfterExport = !(cbxOpenExcel.SelectedIndex == 1);
                _userSettings.ExportOption = !(cbxExportOption.SelectedIndex == 1);

                _userSettings.FlXLSM_Path = _modelPath;
                if (_userSettings.FlXLSM_Path == null)
                {
                    _modelPath = System.IO.Path.Combine(MyModel.GetInfo().ModelPath, _filename);
                    textBox5.Text = _modelPath;
                }

                // These two flags are true only for index 1, the reverse of the two flags above,
                // where index 1 gives false.
                _userSettings.Option_Location_SciaXXX = cbxLocationSciaXXX.SelectedIndex == 1;
                _userSettings.ExportToSCIAXXX = cbxSCIA.SelectedIndex == 1;


                // An empty Scia letter box leaves FlScia_Letter at the value ExportSettings starts
                // with, while FlSCM_Letter is copied even when it is empty.
                if (txtSciaLetter.Text != string.Empty)
                {
                    _userSettings.FlScia_Letter = txtSciaLetter.Text;
                }

                _userSettings.FlSCM_Letter = txtScmLetter.Text;

                _userSettings.UserLiftingLengthPerLine = ExportSettings.TranslateLengthIndex(cbxLength.SelectedIndex);
                _userSettings.UserLiftingLengthOpening = txtLength.Text;
                _userSettings.OpenAdditionPerLine = txtLineInfo.Text;

                // With XmlResolver set to null, Load does not fetch external entities or DTDs.
                // Malformed XML throws here, in the click handler before the worker starts, so
                // RunWorkerCompleted never reports it.
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(licDll);

                // Only the element children of the document's last node become label rules;
                // comment, text and whitespace nodes are skipped. If the last node is a trailing
                // comment, for example, it has no children and no rules are added.
                XmlNode sectionRootNode = doc.LastChild;
                foreach (XmlNode item in sectionRootNode.ChildNodes)
                {
                    if (item.NodeType == XmlNodeType.Element)
                    {
                        _userSettings.LabelRules.Add(new ExportSettings.LabelRule(item));
                    }
                }

                // The bar starts with range 0 to 1. Each SetProgress call widens Maximum by its
                // value, so the scale grows as stages are announced.
                progressBar1.Minimum = 0;
                progressBar1.Value = 0;
                progressBar1.Maximum = 1;
                
                if (backgroundWorker1.IsBusy)
                {
                    return;
                }

                // The button keeps its running-state text until RunWorkerCompleted or a cancel
                // click restores it. The form itself is passed as the worker argument.
                btnLoad.Text = FormLocalization.GetText(ResourceLoader.LookupString(11835));
                
                backgroundWorker1.RunWorkerAsync(this);
            }
        }

        // File Location Selector
        private void buttonSelectFile1_Click(object sender, EventArgs e)
        {
            // The save dialog opens in the model folder with the default name. Cancelling it keeps
            // the previous path.
            SaveFileDialog fileOpen = new SaveFileDialog
                                          {
                                                  Filter = ResourceLoader.LookupString(11822),
                                                  FilterIndex = 1,
                                                  Title = FormLocalization.GetText(ResourceLoader.LookupString(12006)),
                                                  FileName = _filename,
                                                  InitialDirectory =
                                                          MyModel.GetInfo().ModelPath
                                          };

            if (fileOpen.ShowDialog() == DialogResult.OK)
            {
                _modelPath = fileOpen.FileName;
                textBox5.Text = _modelPath;
            }
        }
        #endregion

        /// <summary>
        /// Custom mark text is enabled only for indexes 7 to 11; cbxMark1 has 12 items, so these
        /// are its last five.
        /// </summary>
        private void cbxMark1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbxMark1.SelectedIndex == 7 || cbxMark1.SelectedIndex == 8 || cbxMark1.SelectedIndex == 9 ||
                cbxMark1.SelectedIndex == 10 || cbxMark1.SelectedIndex == 11)
                txtMark1.Enabled = true;
            else
                txtMark1.Enabled = false;
         }

        /// <summary>
        /// Same rule as mark 1. cbxMark2 has a thirteenth entry at index 12, which keeps the text
        /// box disabled.
        /// </summary>
        private void cbxMark2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbxMark2.SelectedIndex == 7 || cbxMark2.SelectedIndex == 8 || cbxMark2.SelectedIndex == 9 ||
                cbxMark2.SelectedIndex == 10 || cbxMark2.SelectedIndex == 11)
                    txtMark2.Enabled = true;
            else
                txtMark2.Enabled = false;
        }

        /// <summary>
        /// Same rule as mark 1. cbxMark3's extra entry at index 12 also keeps txtMark3 disabled.
        /// </summary>
        private void cbxMark3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbxMark3.SelectedIndex == 7 || cbxMark3.SelectedIndex == 8 || cbxMark3.SelectedIndex == 9 ||
                cbxMark3.SelectedIndex == 10 || cbxMark3.SelectedIndex == 11)
                txtMark3.Enabled = true;
            else
                txtMark3.Enabled = false;
        }

        /// <summary>
        /// The name lists have one more entry at index 2 than the mark lists. The same trailing
        /// entries therefore sit at 8 to 12 here instead of 7 to 11; for example, mark index 7 and
        /// name index 8 are the same entry.
        /// </summary>
        private void cbxName1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbxName1.SelectedIndex == 8 || cbxName1.SelectedIndex == 9 || cbxName1.SelectedIndex == 10 ||
                cbxName1.SelectedIndex == 11 || cbxName1.SelectedIndex == 12)
                txtName1.Enabled = true;
            else
                txtName1.Enabled = false;
        }

        /// <summary>
        /// Same rule as name 1. cbxName2 has a fourteenth entry at index 13, which keeps txtName2
        /// disabled.
        /// </summary>
        private void cbxName2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbxName2.SelectedIndex == 8 || cbxName2.SelectedIndex == 9 || cbxName2.SelectedIndex == 10 ||
                cbxName2.SelectedIndex == 11 || cbxName2.SelectedIndex == 12)
                txtName2.Enabled = true;
            else
                txtName2.Enabled = false;
        }

        /// <summary>
        /// Same rule as name 1; index 13 in cbxName3 keeps txtName3 disabled.
        /// </summary>
        private void cbxName3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbxName3.SelectedIndex == 8 || cbxName3.SelectedIndex == 9 || cbxName3.SelectedIndex == 10 ||
                cbxName3.SelectedIndex == 11 || cbxName3.SelectedIndex == 12)
                txtName3.Enabled = true;
            else
                txtName3.Enabled = false;
        }

        /// <summary>
        /// cbxExtra has 11 items and lacks one entry that the mark lists hold at index 6. The five
        /// trailing entries therefore fall at 6 to 10.
        /// </summary>
        private void cbxExtra_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbxExtra.SelectedIndex == 6 || cbxExtra.SelectedIndex == 7 || cbxExtra.SelectedIndex == 8 ||
                cbxExtra.SelectedIndex == 9 || cbxExtra.SelectedIndex == 10)
                txtExtra.Enabled = true;
            else
                txtExtra.Enabled = false;
        }

        /// <summary>
        /// cbxSciaExtra has six items. Only the last two, at indexes 4 and 5, enable txtSciaExtra.
        /// </summary>
        private void cbxSciaExtra_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbxSciaExtra.SelectedIndex == 4 || cbxSciaExtra.SelectedIndex == 5)
                txtSciaExtra.Enabled = true;
            else
                txtSciaExtra.Enabled = false;
        }

        /// <summary>
        /// Indexes 10, 11 and 12 enable the custom text. Index 14 shows the sub-source combo, and
        /// the text box then follows the sub-source rule instead. Sub-source indexes 9 and 10 are
        /// the same entries as source indexes 10 and 12. Any other index hides and disables the
        /// sub-source combo but keeps its selection, which btnLoad_Click still reads and
        /// translates.
        /// </summary>
        private void cbxSciaSource1_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtSciaSource1.Enabled = cbxSciaSource1.SelectedIndex == 10 || cbxSciaSource1.SelectedIndex == 11 ||
                                     cbxSciaSource1.SelectedIndex == 12;

            if (cbxSciaSource1.SelectedIndex == 14)
            {
                cbxSciaSubSource1.Enabled = true;
                cbxSciaSubSource1.Visible = true;
                txtSciaSource1.Enabled = cbxSciaSubSource1.SelectedIndex == 9 || cbxSciaSubSource1.SelectedIndex == 10;
            }
            else
            {
                cbxSciaSubSource1.Enabled = false;
                cbxSciaSubSource1.Visible = false;
            }
        }

        /// <summary>
        /// Applies the sub-source rule whenever its index changes: the custom text is editable only
        /// for its last two entries, at indexes 9 and 10 of 11.
        /// </summary>
        private void cbxSciaSubSource1_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtSciaSource1.Enabled = cbxSciaSubSource1.SelectedIndex == 9 || cbxSciaSubSource1.SelectedIndex == 10;
        }

        /// <summary>
        /// Same rules as source 1, applied to txtSciaSource2 and cbxSciaSubSource2.
        /// </summary>
        private void cbxSciaSource2_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtSciaSource2.Enabled = cbxSciaSource2.SelectedIndex == 10 || cbxSciaSource2.SelectedIndex == 11 ||
                                     cbxSciaSource2.SelectedIndex == 12;

            if (cbxSciaSource2.SelectedIndex == 14)
            {
                cbxSciaSubSource2.Enabled = true;
                cbxSciaSubSource2.Visible = true;
                txtSciaSource2.Enabled = cbxSciaSubSource2.SelectedIndex == 9 || cbxSciaSubSource2.SelectedIndex == 10;
            }
            else
            {
                cbxSciaSubSource2.Enabled = false;
                cbxSciaSubSource2.Visible = false;
            }
        }

        /// <summary>
        /// Same rule as sub-source 1, applied to txtSciaSource2.
        /// </summary>
        private void cbxSciaSubSource2_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtSciaSource2.Enabled = cbxSciaSubSource2.SelectedIndex == 9 || cbxSciaSubSource2.SelectedIndex == 10;
        }
     
        /// <summary>
        /// Sets the status label to localized text, resets the bar to 0 and widens Maximum by
        /// value. For example, after btnLoad_Click sets Maximum to 1, SetProgress with 10 and then
        /// with 5 gives a range of 0 to 16. It touches controls directly, so it has to run on the
        /// UI thread.
        /// </summary>
        public void SetProgress(string text, int value)
        {
            this.lblProgress.Text = FormLocalization.GetText(text);
            this.progressBar1.Minimum = 0;
            this.progressBar1.Value = 0;

            this.progressBar1.Maximum = this.progressBar1.Maximum + value;
        }
            

        #region BackgroundWorker

        /// <summary>
        /// Runs on a worker thread. ModelExporter receives the model, the settings built in
        /// btnLoad_Click, the worker for progress and cancellation, and the dialog passed as the
        /// argument. After Execute returns, the output is opened only when opening is enabled and
        /// no cancel was requested.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            ModelExporter wClass = new ModelExporter(MyModel, _userSettings, backgroundWorker1, e.Argument as MainDialog);

            wClass.Execute();

            if (!_userSettings.OpenAfterExport || backgroundWorker1.CancellationPending)
            {
                return;
            }

            // Any failure while killing or starting the process is swallowed, so the run still
            // completes without an error.
            try
            {
                // Kills the running process with the looked-up name whose Id matches the one
                // started last time, then kills the stored process directly if it is still alive.
                // This keeps a single opened copy.
                Process[] procsScd = Process.GetProcessesByName(ResourceLoader.LookupString(11930));
                foreach (Process proc in procsScd)
                    if (null != _excelAppProcess && proc.Id == _excelAppProcess.Id && !proc.HasExited)
                        proc.Kill();

                if (null != _excelAppProcess && !_excelAppProcess.HasExited)
                {
                   _excelAppProcess.Kill();
                }

                // Starts a new process whose arguments are the output path placed between two
                // copies of the same looked-up string.
                _excelAppProcess = new System.Diagnostics.Process();
                _excelAppProcess.StartInfo.FileName = ResourceLoader.LookupString(11906);
                _excelAppProcess.StartInfo.Arguments = ResourceLoader.LookupString(11958) + _userSettings.FlXLSM_Path + ResourceLoader.LookupString(11958);
                _excelAppProcess.Start();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Exceptions are swallowed. This includes the ArgumentOutOfRangeException a ProgressBar
        /// throws when the value lies outside Minimum to Maximum; in that case the bar keeps its
        /// last value.
        /// </summary>
        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
               this.progressBar1.Value = e.ProgressPercentage;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs on the UI thread. An error takes priority over cancellation for the status text.
        /// The bar is filled to Maximum whenever there is no error, even after a cancel.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                lblProgress.Text = e.Error.Message;
                MessageBox.Show(e.Error.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (!_abortProcess)
            {
                lblProgress.Text = FormLocalization.GetText(ResourceLoader.LookupString(11956));
            }
            else
            {
                lblProgress.Text = FormLocalization.GetText(ResourceLoader.LookupString(10686));
            }

            btnLoad.Text = FormLocalization.GetText(ResourceLoader.LookupString(10634));
            if (e.Error == null)
            {
                progressBar1.Value = progressBar1.Maximum;
            }
        }

        #endregion

        /// <summary>
        /// txtLength is editable only for index 2, the last of the three entries in cbxLength.
        /// </summary>
        private void cbxLength_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtLength.Enabled = (cbxLength.SelectedIndex == 2);
        }

        /// <summary>
        /// Raised through the host Events object; it goes through CloseForm so that the form closes
        /// on the UI thread.
        /// </summary>
        private void _eventHandler_TeklaStructuresExit()
        {
            CloseForm();
        }

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Creates and lays out every control, binds the data controls to attribute names through
        /// structuresExtender, and wires the worker, button, form and SelectedIndexChanged events
        /// used above. The worker is set to report progress and support cancellation, which DoWork
        /// and btnLoad_Click depend on. Every custom text box starts disabled, except txtLineInfo.
        /// The display, date, export-option and open combos have no handler; their indexes are read
        /// only in btnLoad_Click.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MainDialog));
            this.backgroundWorker1 = new BackgroundWorker();
            this.txtHelpFile = new HelpProvider();
            this.HelpFile = new Tekla.Structures.Dialog.UIControls.SaveLoad();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.tab_ML026 = new TabControl();
            this.tabGeneral = new TabPage();
            this.cbxExportOption = new ComboBox();
            this.lblExportOption = new Label();
            this.grpLetters = new GroupBox();
            this.lblSciaLetter = new Label();
            this.lblScmLetter = new Label();
            this.txtScmLetter = new TextBox();
            this.txtSciaLetter = new TextBox();
            this.grpScia = new GroupBox();
            this.cbxSCIA = new ComboBox();
            this.lblExportScia = new Label();
            this.lblLocationScia = new Label();
            this.cbxLocationSciaXXX = new ComboBox();
            this.tabSettings = new TabPage();
            this.grpSettings = new GroupBox();
            this.grpName = new GroupBox();
            this.lblName3 = new Label();
            this.cbxName3 = new ComboBox();
            this.txtName3 = new TextBox();
            this.lblName2 = new Label();
            this.cbxName2 = new ComboBox();
            this.txtName2 = new TextBox();
            this.lblName1 = new Label();
            this.cbxName1 = new ComboBox();
            this.txtName1 = new TextBox();
            this.grpMark = new GroupBox();
            this.lblMark1 = new Label();
            this.lblMark3 = new Label();
            this.txtMark1 = new TextBox();
            this.cbxMark3 = new ComboBox();
            this.cbxMark1 = new ComboBox();
            this.txtMark3 = new TextBox();
            this.txtMark2 = new TextBox();
            this.lblMark2 = new Label();
            this.cbxMark2 = new ComboBox();
            this.lblDate = new Label();
            this.cbxDate = new ComboBox();
            this.lblCustom = new Label();
            this.lblExtra = new Label();
            this.txtExtra = new TextBox();
            this.cbxExtra = new ComboBox();
            this.grpDisplay = new GroupBox();
            this.lblDisplay1 = new Label();
            this.cbxDisplay3 = new ComboBox();
            this.lblDisplay2 = new Label();
            this.cbxDisplay2 = new ComboBox();
            this.lblDisplay3 = new Label();
            this.cbxDisplay1 = new ComboBox();
            this.tabScia = new TabPage();
            this.grpSciaNames = new GroupBox();
            this.grpSciaExtra = new GroupBox();
            this.cbxSciaExtra = new ComboBox();
            this.txtSciaExtra = new TextBox();
            this.grpSciaSource = new GroupBox();
            this.cbxSciaSubSource1 = new ComboBox();
            this.cbxSciaSubSource2 = new ComboBox();
            this.lblSciaSource1 = new Label();
            this.txtSciaSource1 = new TextBox();
            this.cbxSciaSource1 = new ComboBox();
            this.txtSciaSource2 = new TextBox();
            this.lblSciaSource2 = new Label();
            this.cbxSciaSource2 = new ComboBox();
            this.lblSciaCustom = new Label();
            this.tabLength = new TabPage();
            this.lblUserDefined = new Label();
            this.lblLength = new Label();
            this.txtLength = new TextBox();
            this.cbxLength = new ComboBox();
            this.tabAbout = new TabPage();
            this.label16 = new Label();
            this.pictureBox1 = new PictureBox();
            this.label8 = new Label();
            this.label7 = new Label();
            this.label10 = new Label();
            this.label9 = new Label();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.btnClose = new Button();
            this.btnLoad = new Button();
            this.grpOutput = new GroupBox();
            this.cbxOpenExcel = new ComboBox();
            this.buttonSelectFile1 = new Button();
            this.lblOpenExcel = new Label();
            this.textBox5 = new TextBox();
            this.tableLayoutPanel3 = new TableLayoutPanel();
            this.lblProgress = new Label();
            this.progressBar1 = new ProgressBar();
            this.lblLineInfo = new Label();
            this.txtLineInfo = new TextBox();
            this.lblUnit = new Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.tab_ML026.SuspendLayout();
            this.tabGeneral.SuspendLayout();
            this.grpLetters.SuspendLayout();
            this.grpScia.SuspendLayout();
            this.tabSettings.SuspendLayout();
            this.grpSettings.SuspendLayout();
            this.grpName.SuspendLayout();
            this.grpMark.SuspendLayout();
            this.grpDisplay.SuspendLayout();
            this.tabScia.SuspendLayout();
            this.grpSciaNames.SuspendLayout();
            this.grpSciaExtra.SuspendLayout();
            this.grpSciaSource.SuspendLayout();
            this.tabLength.SuspendLayout();
            this.tabAbout.SuspendLayout();
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.grpOutput.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // txtHelpFile
            // 
            this.txtHelpFile.HelpNamespace = ResourceLoader.LookupString(11950);
            // 
            // HelpFile
            // 
            this.structuresExtender.SetAttributeName(this.HelpFile, null);
            this.structuresExtender.SetAttributeTypeName(this.HelpFile, null);
            this.HelpFile.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.structuresExtender.SetBindPropertyName(this.HelpFile, null);
            this.HelpFile.Dock = DockStyle.Top;
            this.HelpFile.HelpKeyword = "";
            this.HelpFile.HelpUrl = "";
            this.HelpFile.Location = new Point(0, 0);
            this.HelpFile.Name = ResourceLoader.LookupString(12108);
            this.HelpFile.SaveAsText = "";
            this.HelpFile.Size = new Size(518, 43);
            this.HelpFile.TabIndex = 2;
            // 
            // tableLayoutPanel1
            // 
            this.structuresExtender.SetAttributeName(this.tableLayoutPanel1, null);
            this.structuresExtender.SetAttributeTypeName(this.tableLayoutPanel1, null);
            this.structuresExtender.SetBindPropertyName(this.tableLayoutPanel1, null);
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tab_ML026, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.grpOutput, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 0, 2);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 43);
            this.tableLayoutPanel1.Name = ResourceLoader.LookupString(12146);
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 70F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
            this.tableLayoutPanel1.Size = new Size(518, 625);
            this.tableLayoutPanel1.TabIndex = 4;
            // 
            // tab_ML026
            // 
            this.structuresExtender.SetAttributeName(this.tab_ML026, null);
            this.structuresExtender.SetAttributeTypeName(this.tab_ML026, null);
            this.structuresExtender.SetBindPropertyName(this.tab_ML026, null);
            this.tab_ML026.Controls.Add(this.tabGeneral);
            this.tab_ML026.Controls.Add(this.tabSettings);
            this.tab_ML026.Controls.Add(this.tabScia);
            this.tab_ML026.Controls.Add(this.tabLength);
            this.tab_ML026.Controls.Add(this.tabAbout);
            this.tab_ML026.Dock = DockStyle.Fill;
            this.tab_ML026.Location = new Point(3, 3);
            this.tab_ML026.Name = ResourceLoader.LookupString(12128);
            this.tab_ML026.SelectedIndex = 0;
            this.tab_ML026.Size = new Size(512, 464);
            this.tab_ML026.TabIndex = 1;
            // 
            // tabGeneral
            // 
            this.structuresExtender.SetAttributeName(this.tabGeneral, null);
            this.structuresExtender.SetAttributeTypeName(this.tabGeneral, null);
            this.structuresExtender.SetBindPropertyName(this.tabGeneral, null);
            this.tabGeneral.Controls.Add(this.cbxExportOption);
            this.tabGeneral.Controls.Add(this.lblExportOption);
            this.tabGeneral.Controls.Add(this.grpLetters);
            this.tabGeneral.Controls.Add(this.grpScia);
            this.tabGeneral.Location = new Point(4, 22);
            this.tabGeneral.Name = ResourceLoader.LookupString(12052);
            this.tabGeneral.Padding = new Padding(3);
            this.tabGeneral.Size = new Size(504, 438);
            this.tabGeneral.TabIndex = 0;
            this.tabGeneral.Text = ResourceLoader.LookupString(12036);
            this.tabGeneral.UseVisualStyleBackColor = true;
            // 
            // cbxExportOption
            // 
            this.structuresExtender.SetAttributeName(this.cbxExportOption, ResourceLoader.LookupString(12086));
            this.structuresExtender.SetAttributeTypeName(this.cbxExportOption, ResourceLoader.LookupString(12093));
            this.structuresExtender.SetBindPropertyName(this.cbxExportOption, ResourceLoader.LookupString(12069));
            this.cbxExportOption.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxExportOption.FormattingEnabled = true;
            this.cbxExportOption.Items.AddRange(new object[] {
                ResourceLoader.LookupString(12247),
                ResourceLoader.LookupString(12230)});
            this.cbxExportOption.Location = new Point(145, 257);
            this.cbxExportOption.Name = ResourceLoader.LookupString(12086);
            this.cbxExportOption.Size = new Size(300, 21);
            this.cbxExportOption.TabIndex = 3;
            // 
            // lblExportOption
            // 
            this.structuresExtender.SetAttributeName(this.lblExportOption, null);
            this.structuresExtender.SetAttributeTypeName(this.lblExportOption, null);
            this.lblExportOption.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblExportOption, null);
            this.lblExportOption.Location = new Point(54, 260);
            this.lblExportOption.Name = ResourceLoader.LookupString(12261);
            this.lblExportOption.Size = new Size(85, 13);
            this.lblExportOption.TabIndex = 9;
            this.lblExportOption.Text = ResourceLoader.LookupString(12268);
            // 
            // grpLetters
            // 
            this.structuresExtender.SetAttributeName(this.grpLetters, null);
            this.structuresExtender.SetAttributeTypeName(this.grpLetters, null);
            this.structuresExtender.SetBindPropertyName(this.grpLetters, null);
            this.grpLetters.Controls.Add(this.lblSciaLetter);
            this.grpLetters.Controls.Add(this.lblScmLetter);
            this.grpLetters.Controls.Add(this.txtScmLetter);
            this.grpLetters.Controls.Add(this.txtSciaLetter);
            this.grpLetters.Location = new Point(48, 120);
            this.grpLetters.Name = ResourceLoader.LookupString(12189);
            this.grpLetters.Size = new Size(397, 91);
            this.grpLetters.TabIndex = 2;
            this.grpLetters.TabStop = false;
            this.grpLetters.Text = ResourceLoader.LookupString(12163);
            // 
            // lblSciaLetter
            // 
            this.structuresExtender.SetAttributeName(this.lblSciaLetter, null);
            this.structuresExtender.SetAttributeTypeName(this.lblSciaLetter, null);
            this.lblSciaLetter.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblSciaLetter, null);
            this.lblSciaLetter.Location = new Point(18, 26);
            this.lblSciaLetter.Name = ResourceLoader.LookupString(12211);
            this.lblSciaLetter.Size = new Size(122, 13);
            this.lblSciaLetter.TabIndex = 4;
            this.lblSciaLetter.Text = ResourceLoader.LookupString(12218);
            // 
            // lblScmLetter
            // 
            this.structuresExtender.SetAttributeName(this.lblScmLetter, null);
            this.structuresExtender.SetAttributeTypeName(this.lblScmLetter, null);
            this.lblScmLetter.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblScmLetter, null);
            this.lblScmLetter.Location = new Point(18, 58);
            this.lblScmLetter.Name = ResourceLoader.LookupString(11346);
            this.lblScmLetter.Size = new Size(94, 13);
            this.lblScmLetter.TabIndex = 6;
            this.lblScmLetter.Text = ResourceLoader.LookupString(11357);
            // 
            // txtScmLetter
            // 
            this.structuresExtender.SetAttributeName(this.txtScmLetter, ResourceLoader.LookupString(11339));
            this.structuresExtender.SetAttributeTypeName(this.txtScmLetter, ResourceLoader.LookupString(11387));
            this.structuresExtender.SetBindPropertyName(this.txtScmLetter, ResourceLoader.LookupString(11362));
            this.txtScmLetter.Location = new Point(159, 55);
            this.txtScmLetter.Name = ResourceLoader.LookupString(11339);
            this.txtScmLetter.Size = new Size(216, 20);
            this.txtScmLetter.TabIndex = 2;
            // 
            // txtSciaLetter
            // 
            this.structuresExtender.SetAttributeName(this.txtSciaLetter, ResourceLoader.LookupString(11375));
            this.structuresExtender.SetAttributeTypeName(this.txtSciaLetter, ResourceLoader.LookupString(11387));
            this.structuresExtender.SetBindPropertyName(this.txtSciaLetter, ResourceLoader.LookupString(11362));
            this.txtSciaLetter.Location = new Point(159, 23);
            this.txtSciaLetter.Name = ResourceLoader.LookupString(11375);
            this.txtSciaLetter.Size = new Size(216, 20);
            this.txtSciaLetter.TabIndex = 1;
            // 
            // grpScia
            // 
            this.structuresExtender.SetAttributeName(this.grpScia, null);
            this.structuresExtender.SetAttributeTypeName(this.grpScia, null);
            this.structuresExtender.SetBindPropertyName(this.grpScia, null);
            this.grpScia.Controls.Add(this.cbxSCIA);
            this.grpScia.Controls.Add(this.lblExportScia);
            this.grpScia.Controls.Add(this.lblLocationScia);
            this.grpScia.Controls.Add(this.cbxLocationSciaXXX);
            this.grpScia.Location = new Point(48, 14);
            this.grpScia.Name = ResourceLoader.LookupString(11284);
            this.grpScia.Size = new Size(397, 91);
            this.grpScia.TabIndex = 1;
            this.grpScia.TabStop = false;
            this.grpScia.Text = ResourceLoader.LookupString(11290);
            // 
            // cbxSCIA
            // 
            this.structuresExtender.SetAttributeName(this.cbxSCIA, ResourceLoader.LookupString(11264));
            this.structuresExtender.SetAttributeTypeName(this.cbxSCIA, ResourceLoader.LookupString(12093));
            this.structuresExtender.SetBindPropertyName(this.cbxSCIA, ResourceLoader.LookupString(12069));
            this.cbxSCIA.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxSCIA.Items.AddRange(new object[] {
                ResourceLoader.LookupString(11327),
                ResourceLoader.LookupString(11304)});
            this.cbxSCIA.Location = new Point(159, 55);
            this.cbxSCIA.Name = ResourceLoader.LookupString(11264);
            this.cbxSCIA.Size = new Size(216, 21);
            this.cbxSCIA.TabIndex = 2;
            // 
            // lblExportScia
            // 
            this.structuresExtender.SetAttributeName(this.lblExportScia, null);
            this.structuresExtender.SetAttributeTypeName(this.lblExportScia, null);
            this.lblExportScia.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblExportScia, null);
            this.lblExportScia.Location = new Point(18, 58);
            this.lblExportScia.Name = ResourceLoader.LookupString(11459);
            this.lblExportScia.Size = new Size(82, 13);
            this.lblExportScia.TabIndex = 3;
            this.lblExportScia.Text = ResourceLoader.LookupString(11466);
            // 
            // lblLocationScia
            // 
            this.structuresExtender.SetAttributeName(this.lblLocationScia, null);
            this.structuresExtender.SetAttributeTypeName(this.lblLocationScia, null);
            this.lblLocationScia.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblLocationScia, null);
            this.lblLocationScia.Location = new Point(18, 26);
            this.lblLocationScia.Name = ResourceLoader.LookupString(11515);
            this.lblLocationScia.Size = new Size(94, 13);
            this.lblLocationScia.TabIndex = 2;
            this.lblLocationScia.Text = ResourceLoader.LookupString(11490);
            // 
            // cbxLocationSciaXXX
            // 
            this.structuresExtender.SetAttributeName(this.cbxLocationSciaXXX, ResourceLoader.LookupString(11408));
            this.structuresExtender.SetAttributeTypeName(this.cbxLocationSciaXXX, ResourceLoader.LookupString(12093));
            this.structuresExtender.SetBindPropertyName(this.cbxLocationSciaXXX, ResourceLoader.LookupString(12069));
            this.cbxLocationSciaXXX.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxLocationSciaXXX.Items.AddRange(new object[] {
                ResourceLoader.LookupString(11327),
                ResourceLoader.LookupString(11304)});
            this.cbxLocationSciaXXX.Location = new Point(159, 23);
            this.cbxLocationSciaXXX.Name = ResourceLoader.LookupString(11408);
            this.cbxLocationSciaXXX.Size = new Size(216, 21);
            this.cbxLocationSciaXXX.TabIndex = 1;
            // 
            // tabSettings
            // 
            this.structuresExtender.SetAttributeName(this.tabSettings, null);
            this.structuresExtender.SetAttributeTypeName(this.tabSettings, null);
            this.structuresExtender.SetBindPropertyName(this.tabSettings, null);
            this.tabSettings.Controls.Add(this.grpSettings);
            this.tabSettings.Controls.Add(this.grpDisplay);
            this.tabSettings.Location = new Point(4, 22);
            this.tabSettings.Name = ResourceLoader.LookupString(11396);
            this.tabSettings.Size = new Size(504, 438);
            this.tabSettings.TabIndex = 2;
            this.tabSettings.Text = ResourceLoader.LookupString(11444);
            this.tabSettings.UseVisualStyleBackColor = true;
            // 
            // grpSettings
            // 
            this.structuresExtender.SetAttributeName(this.grpSettings, null);
            this.structuresExtender.SetAttributeTypeName(this.grpSettings, null);
            this.structuresExtender.SetBindPropertyName(this.grpSettings, null);
            this.grpSettings.Controls.Add(this.grpName);
            this.grpSettings.Controls.Add(this.grpMark);
            this.grpSettings.Controls.Add(this.lblDate);
            this.grpSettings.Controls.Add(this.cbxDate);
            this.grpSettings.Controls.Add(this.lblCustom);
            this.grpSettings.Controls.Add(this.lblExtra);
            this.grpSettings.Controls.Add(this.txtExtra);
            this.grpSettings.Controls.Add(this.cbxExtra);
            this.grpSettings.Location = new Point(5, 3);
            this.grpSettings.Name = ResourceLoader.LookupString(11430);
            this.grpSettings.Size = new Size(494, 314);
            this.grpSettings.TabIndex = 1;
            this.grpSettings.TabStop = false;
            // 
            // grpName
            // 
            this.structuresExtender.SetAttributeName(this.grpName, null);
            this.structuresExtender.SetAttributeTypeName(this.grpName, null);
            this.structuresExtender.SetBindPropertyName(this.grpName, null);
            this.grpName.Controls.Add(this.lblName3);
            this.grpName.Controls.Add(this.cbxName3);
            this.grpName.Controls.Add(this.txtName3);
            this.grpName.Controls.Add(this.lblName2);
            this.grpName.Controls.Add(this.cbxName2);
            this.grpName.Controls.Add(this.txtName2);
            this.grpName.Controls.Add(this.lblName1);
            this.grpName.Controls.Add(this.cbxName1);
            this.grpName.Controls.Add(this.txtName1);
            this.grpName.Location = new Point(7, 133);
            this.grpName.Name = ResourceLoader.LookupString(11436);
            this.grpName.Size = new Size(481, 110);
            this.grpName.TabIndex = 2;
            this.grpName.TabStop = false;
            this.grpName.Text = ResourceLoader.LookupString(11466);
            // 
            // lblName3
            // 
            this.structuresExtender.SetAttributeName(this.lblName3, null);
            this.structuresExtender.SetAttributeTypeName(this.lblName3, null);
            this.lblName3.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblName3, null);
            this.lblName3.Location = new Point(25, 80);
            this.lblName3.Name = ResourceLoader.LookupString(11602);
            this.lblName3.Size = new Size(82, 13);
            this.lblName3.TabIndex = 26;
            this.lblName3.Text = ResourceLoader.LookupString(11610);
            // 
            // cbxName3
            // 
            this.structuresExtender.SetAttributeName(this.cbxName3, ResourceLoader.LookupString(11595));
            this.structuresExtender.SetAttributeTypeName(this.cbxName3, ResourceLoader.LookupString(12093));
            this.structuresExtender.SetBindPropertyName(this.cbxName3, ResourceLoader.LookupString(12069));
            this.cbxName3.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxName3.FormattingEnabled = true;
            this.cbxName3.Items.AddRange(new object[] {
                ResourceLoader.LookupString(11643),
                ResourceLoader.LookupString(11617),
                ResourceLoader.LookupString(11543),
                ResourceLoader.LookupString(11525),
                ResourceLoader.LookupString(11531),
                ResourceLoader.LookupString(11583),
                ResourceLoader.LookupString(11555),
                ResourceLoader.LookupString(11735),
                ResourceLoader.LookupString(11725),
                ResourceLoader.LookupString(11750),
                ResourceLoader.LookupString(11668),
                ResourceLoader.LookupString(11653),
                ResourceLoader.LookupString(11703),
                ResourceLoader.LookupString(11709)});
            this.cbxName3.Location = new Point(133, 77);
            this.cbxName3.Name = ResourceLoader.LookupString(11595);
            this.cbxName3.Size = new Size(217, 21);
            this.cbxName3.TabIndex = 5;
            this.cbxName3.SelectedIndexChanged += new EventHandler(this.cbxName3_SelectedIndexChanged);
            // 
            // txtName3
            // 
            this.structuresExtender.SetAttributeName(this.txtName3, ResourceLoader.LookupString(11688));
            this.structuresExtender.SetAttributeTypeName(this.txtName3, ResourceLoader.LookupString(11387));
            this.structuresExtender.SetBindPropertyName(this.txtName3, ResourceLoader.LookupString(11362));
            this.txtName3.Enabled = false;
            this.txtName3.Location = new Point(358, 77);
            this.txtName3.Name = ResourceLoader.LookupString(11688);
            this.txtName3.Size = new Size(116, 20);
            this.txtName3.TabIndex = 6;
            // 
            // lblName2
            // 
            this.structuresExtender.SetAttributeName(this.lblName2, null);
            this.structuresExtender.SetAttributeTypeName(this.lblName2, null);
            this.lblName2.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblName2, null);
            this.lblName2.Location = new Point(25, 53);
            this.lblName2.Name = ResourceLoader.LookupString(12890);
            this.lblName2.Size = new Size(61, 13);
            this.lblName2.TabIndex = 23;
            this.lblName2.Text = ResourceLoader.LookupString(12869);
            // 
            // cbxName2
            // 
            this.structuresExtender.SetAttributeName(this.cbxName2, ResourceLoader.LookupString(12872));
            this.structuresExtender.SetAttributeTypeName(this.cbxName2, ResourceLoader.LookupString(12093));
            this.structuresExtender.SetBindPropertyName(this.cbxName2, ResourceLoader.LookupString(12069));
            this.cbxName2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxName2.FormattingEnabled = true;
            this.cbxName2.Items.AddRange(new object[] {
                ResourceLoader.LookupString(11643),
                ResourceLoader.LookupString(11617),
                ResourceLoader.LookupString(11543),
                ResourceLoader.LookupString(11525),
                ResourceLoader.LookupString(11531),
                ResourceLoader.LookupString(11583),
                ResourceLoader.LookupString(11555),
                ResourceLoader.LookupString(11735),
                ResourceLoader.LookupString(11725),
                ResourceLoader.LookupString(11750),
                ResourceLoader.LookupString(11668),
                ResourceLoader.LookupString(11653),
                ResourceLoader.LookupString(11703),
                ResourceLoader.LookupString(12920)});
            this.cbxName2.Location = new Point(133, 50);
            this.cbxName2.Name = ResourceLoader.LookupString(12872);
            this.cbxName2.Size = new Size(217, 21);
            this.cbxName2.TabIndex = 3;
            this.cbxName2.SelectedIndexChanged += new EventHandler(this.cbxName2_SelectedIndexChanged);
            // 
            // txtName2
            // 
            this.structuresExtender.SetAttributeName(this.txtName2, ResourceLoader.LookupString(12819));
            this.structuresExtender.SetAttributeTypeName(this.txtName2, ResourceLoader.LookupString(11387));
            this.structuresExtender.SetBindPropertyName(this.txtName2, ResourceLoader.LookupString(11362));
            this.txtName2.Enabled = false;
            this.txtName2.Location = new Point(358, 50);
            this.txtName2.Name = ResourceLoader.LookupString(12819);
            this.txtName2.Size = new Size(116, 20);
            this.txtName2.TabIndex = 4;
            // 
            // lblName1
            // 
            this.structuresExtender.SetAttributeName(this.lblName1, null);
            this.structuresExtender.SetAttributeTypeName(this.lblName1, null);
            this.lblName1.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblName1, null);
            this.lblName1.Location = new Point(25, 26);
            this.lblName1.Name = ResourceLoader.LookupString(12805);
            this.lblName1.Size = new Size(44, 13);
            this.lblName1.TabIndex = 20;
            this.lblName1.Text = ResourceLoader.LookupString(12812);
            // 
            // cbxName1
            // 
            this.structuresExtender.SetAttributeName(this.cbxName1, ResourceLoader.LookupString(12852));
            this.structuresExtender.SetAttributeTypeName(this.cbxName1, ResourceLoader.LookupString(12093));
            this.structuresExtender.SetBindPropertyName(this.cbxName1, ResourceLoader.LookupString(12069));
            this.cbxName1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxName1.FormattingEnabled = true;
            this.cbxName1.Items.AddRange(new object[] {
                ResourceLoader.LookupString(11643),
                ResourceLoader.LookupString(11617),
                ResourceLoader.LookupString(11543),
                ResourceLoader.LookupString(11525),
                ResourceLoader.LookupString(11531),
                ResourceLoader.LookupString(11583),
                ResourceLoader.LookupString(11555),
                ResourceLoader.LookupString(11735),
                ResourceLoader.LookupString(11725),
                ResourceLoader.LookupString(11750),
                ResourceLoader.LookupString(11668),
                ResourceLoader.LookupString(11653),
                ResourceLoader.LookupString(11703)});
            this.cbxName1.Location = new Point(133, 23);
            this.cbxName1.Name = ResourceLoader.LookupString(12852);
            this.cbxName1.Size = new Size(217, 21);
            this.cbxName1.TabIndex = 1;
            this.cbxName1.SelectedIndexChanged += new EventHandler(this.cbxName1_SelectedIndexChanged);
            // 
            // txtName1
            // 
            this.structuresExtender.SetAttributeName(this.txtName1, ResourceLoader.LookupString(12836));
            this.structuresExtender.SetAttributeTypeName(this.txtName1, ResourceLoader.LookupString(11387));
            this.structuresExtender.SetBindPropertyName(this.txtName1, ResourceLoader.LookupString(11362));
            this.txtName1.Enabled = false;
            this.txtName1.Location = new Point(358, 23);
            this.txtName1.Name = ResourceLoader.LookupString(12836);
            this.txtName1.Size = new Size(116, 20);
            this.txtName1.TabIndex = 2;
            // 
            // grpMark
            // 
            this.structuresExtender.SetAttributeName(this.grpMark, null);
            this.structuresExtender.SetAttributeTypeName(this.grpMark, null);
            this.structuresExtender.SetBindPropertyName(this.grpMark, null);
            this.grpMark.Controls.Add(this.lblMark1);
            this.grpMark.Controls.Add(this.lblMark3);
            this.grpMark.Controls.Add(this.txtMark1);
            this.grpMark.Controls.Add(this.cbxMark3);
            this.grpMark.Controls.Add(this.cbxMark1);
            this.grpMark.Controls.Add(this.txtMark3);
            this.grpMark.Controls.Add(this.txtMark2);
            this.grpMark.Controls.Add(this.lblMark2);
            this.grpMark.Controls.Add(this.cbxMark2);
            this.grpMark.Location = new Point(7, 28);
            this.grpMark.Name = ResourceLoader.LookupString(13014);
            this.grpMark.Size = new Size(481, 104);
            this.grpMark.TabIndex = 1;
            this.grpMark.TabStop = false;
            this.grpMark.Text = ResourceLoader.LookupString(13020);
            // 
            // lblMark1
            // 
            this.structuresExtender.SetAttributeName(this.lblMark1, null);
            this.structuresExtender.SetAttributeTypeName(this.lblMark1, null);
            this.lblMark1.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblMark1, null);
            this.lblMark1.Location = new Point(26, 20);
            this.lblMark1.Name = ResourceLoader.LookupString(13002);
            this.lblMark1.Size = new Size(44, 13);
            this.lblMark1.TabIndex = 19;
            this.lblMark1.Text = ResourceLoader.LookupString(12812);
            // 
            // lblMark3
            // 
            this.structuresExtender.SetAttributeName(this.lblMark3, null);
            this.structuresExtender.SetAttributeTypeName(this.lblMark3, null);
            this.lblMark3.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblMark3, null);
            this.lblMark3.Location = new Point(26, 76);
            this.lblMark3.Name = ResourceLoader.LookupString(13042);
            this.lblMark3.Size = new Size(82, 13);
            this.lblMark3.TabIndex = 25;
            this.lblMark3.Text = ResourceLoader.LookupString(11610);
            // 
            // txtMark1
            // 
            this.structuresExtender.SetAttributeName(this.txtMark1, ResourceLoader.LookupString(13050));
            this.structuresExtender.SetAttributeTypeName(this.txtMark1, ResourceLoader.LookupString(11387));
            this.structuresExtender.SetBindPropertyName(this.txtMark1, ResourceLoader.LookupString(11362));
            this.txtMark1.Enabled = false;
            this.txtMark1.Location = new Point(359, 17);
            this.txtMark1.Name = ResourceLoader.LookupString(13050);
            this.txtMark1.Size = new Size(116, 20);
            this.txtMark1.TabIndex = 2;
            // 
            // cbxMark3
            // 
            this.structuresExtender.SetAttributeName(this.cbxMark3, ResourceLoader.LookupString(13036));
            this.structuresExtender.SetAttributeTypeName(this.cbxMark3, ResourceLoader.LookupString(12093));
            this.structuresExtender.SetBindPropertyName(this.cbxMark3, ResourceLoader.LookupString(12069));
            this.cbxMark3.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxMark3.FormattingEnabled = true;
            this.cbxMark3.Items.AddRange(new object[] {
                ResourceLoader.LookupString(11643),
                ResourceLoader.LookupString(11617),
                ResourceLoader.LookupString(11525),
                ResourceLoader.LookupString(11531),
                ResourceLoader.LookupString(11583),
                ResourceLoader.LookupString(11555),
                ResourceLoader.LookupString(11735),
                ResourceLoader.LookupString(11725),
                ResourceLoader.LookupString(11750),
                ResourceLoader.LookupString(11668),
                ResourceLoader.LookupString(11653),
                ResourceLoader.LookupString(11703),
                ResourceLoader.LookupString(11709)});
            this.cbxMark3.Location = new Point(133, 73);
            this.cbxMark3.Name = ResourceLoader.LookupString(13036);
            this.cbxMark3.Size = new Size(218, 21);
            this.cbxMark3.TabIndex = 5;
            this.cbxMark3.SelectedIndexChanged += new EventHandler(this.cbxMark3_SelectedIndexChanged);
            // 
            // cbxMark1
            // 
            this.structuresExtender.SetAttributeName(this.cbxMark1, ResourceLoader.LookupString(12949));
            this.structuresExtender.SetAttributeTypeName(this.cbxMark1, ResourceLoader.LookupString(12093));
            this.structuresExtender.SetBindPropertyName(this.cbxMark1, ResourceLoader.LookupString(12069));
            this.cbxMark1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxMark1.FormattingEnabled = true;
            this.cbxMark1.Items.AddRange(new object[] {
                ResourceLoader.LookupString(11643),
                ResourceLoader.LookupString(11617),
                ResourceLoader.LookupString(11525),
                ResourceLoader.LookupString(11531),
                ResourceLoader.LookupString(11583),
                ResourceLoader.LookupString(11555),
                ResourceLoader.LookupString(11735),
                ResourceLoader.LookupString(11725),
                ResourceLoader.LookupString(11750),
                ResourceLoader.LookupString(11668),
                ResourceLoader.LookupString(11653),
                ResourceLoader.LookupString(11703)});
            this.cbxMark1.Location = new Point(133, 17);
            this.cbxMark1.Name = ResourceLoader.LookupString(12949);
            this.cbxMark1.Size = new Size(218, 21);
            this.cbxMark1.TabIndex = 1;
            this.cbxMark1.SelectedIndexChanged += new EventHandler(this.cbxMark1_SelectedIndexChanged);
            // 
            // txtMark3
            // 
            this.structuresExtender.SetAttributeName(this.txtMark3, ResourceLoader.LookupString(12954));
            this.structuresExtender.SetAttributeTypeName(this.txtMark3, ResourceLoader.LookupString(11387));
            this.structuresExtender.SetBindPropertyName(this.txtMark3, ResourceLoader.LookupString(11362));
            this.txtMark3.Enabled = false;
            this.txtMark3.Location = new Point(359, 73);
            this.txtMark3.Name = ResourceLoader.LookupString(12954);
            this.txtMark3.Size = new Size(116, 20);
            this.txtMark3.TabIndex = 6;
            // 
            // txtMark2
            // 
            this.structuresExtender.SetAttributeName(this.txtMark2, ResourceLoader.LookupString(12940));
            this.structuresExtender.SetAttributeTypeName(this.txtMark2, ResourceLoader.LookupString(11387));
            this.structuresExtender.SetBindPropertyName(this.txtMark2, ResourceLoader.LookupString(11362));
            this.txtMark2.Enabled = false;
            this.txtMark2.Location = new Point(359, 44);
            this.txtMark2.Name = ResourceLoader.LookupString(12940);
            this.txtMark2.Size = new Size(116, 20);
            this.txtMark2.TabIndex = 4;
            // 
            // lblMark2
            // 
            this.structuresExtender.SetAttributeName(this.lblMark2, null);
            this.structuresExtender.SetAttributeTypeName(this.lblMark2, null);
            this.lblMark2.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblMark2, null);
            this.lblMark2.Location = new Point(26, 47);
            this.lblMark2.Name = ResourceLoader.LookupString(12990);
            this.lblMark2.Size = new Size(61, 13);
            this.lblMark2.TabIndex = 22;
            this.lblMark2.Text = ResourceLoader.LookupString(12869);
            // 
            // cbxMark2
            // 
            this.structuresExtender.SetAttributeName(this.cbxMark2, ResourceLoader.LookupString(12966));
            this.structuresExtender.SetAttributeTypeName(this.cbxMark2, ResourceLoader.LookupString(12093));
            this.structuresExtender.SetBindPropertyName(this.cbxMark2, ResourceLoader.LookupString(12069));
            this.cbxMark2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxMark2.FormattingEnabled = true;
            this.cbxMark2.Items.AddRange(new object[] {
                ResourceLoader.LookupString(11643),
                ResourceLoader.LookupString(11617),
                ResourceLoader.LookupString(11525),
                ResourceLoader.LookupString(11531),
                ResourceLoader.LookupString(11583),
                ResourceLoader.LookupString(11555),
                ResourceLoader.LookupString(11735),
                ResourceLoader.LookupString(11725),
                ResourceLoader.LookupString(11750),
                ResourceLoader.LookupString(11668),
                ResourceLoader.LookupString(11653),
                ResourceLoader.LookupString(11703),
                ResourceLoader.LookupString(12920)});
            this.cbxMark2.Location = new Point(133, 44);
            this.cbxMark2.Name = ResourceLoader.LookupString(12966);
            this.cbxMark2.Size = new Size(218, 21);
            this.cbxMark2.TabIndex = 3;
            this.cbxMark2.SelectedIndexChanged += new EventHandler(this.cbxMark2_SelectedIndexChanged);
            // 
            // lblDate
            // 
            this.structuresExtender.SetAttributeName(this.lblDate, null);
            this.structuresExtender.SetAttributeTypeName(this.lblDate, null);
            this.lblDate.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblDate, null);
            this.lblDate.Location = new Point(7, 283);
            this.lblDate.Name = ResourceLoader.LookupString(12975);
            this.lblDate.Size = new Size(52, 13);
            this.lblDate.TabIndex = 18;
            this.lblDate.Text = ResourceLoader.LookupString(13143);
            // 
            // cbxDate
            // 
            this.structuresExtender.SetAttributeName(this.cbxDate, ResourceLoader.LookupString(13149));
            this.structuresExtender.SetAttributeTypeName(this.cbxDate, ResourceLoader.LookupString(12093));
            this.structuresExtender.SetBindPropertyName(this.cbxDate, ResourceLoader.LookupString(12069));
            this.cbxDate.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxDate.FormattingEnabled = true;
            this.cbxDate.Items.AddRange(new object[] {
                ResourceLoader.LookupString(13125),
                ResourceLoader.LookupString(13171),
                ResourceLoader.LookupString(13166),
                ResourceLoader.LookupString(13143)});
            this.cbxDate.Location = new Point(202, 280);
            this.cbxDate.Name = ResourceLoader.LookupString(13149);
            this.cbxDate.Size = new Size(155, 21);
            this.cbxDate.TabIndex = 5;
            // 
            // lblCustom
            // 
            this.structuresExtender.SetAttributeName(this.lblCustom, null);
            this.structuresExtender.SetAttributeTypeName(this.lblCustom, null);
            this.lblCustom.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblCustom, null);
            this.lblCustom.Location = new Point(368, 15);
            this.lblCustom.Name = ResourceLoader.LookupString(13087);
            this.lblCustom.Size = new Size(69, 13);
            this.lblCustom.TabIndex = 17;
            this.lblCustom.Text = ResourceLoader.LookupString(13062);
            // 
            // lblExtra
            // 
            this.structuresExtender.SetAttributeName(this.lblExtra, null);
            this.structuresExtender.SetAttributeTypeName(this.lblExtra, null);
            this.lblExtra.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblExtra, null);
            this.lblExtra.Location = new Point(7, 254);
            this.lblExtra.Name = ResourceLoader.LookupString(13067);
            this.lblExtra.Size = new Size(184, 13);
            this.lblExtra.TabIndex = 2;
            this.lblExtra.Text = ResourceLoader.LookupString(13106);
            // 
            // txtExtra
            // 
            this.structuresExtender.SetAttributeName(this.txtExtra, ResourceLoader.LookupString(13278));
            this.structuresExtender.SetAttributeTypeName(this.txtExtra, ResourceLoader.LookupString(11387));
            this.structuresExtender.SetBindPropertyName(this.txtExtra, ResourceLoader.LookupString(11362));
            this.txtExtra.Enabled = false;
            this.txtExtra.Location = new Point(365, 251);
            this.txtExtra.Name = ResourceLoader.LookupString(13278);
            this.txtExtra.Size = new Size(116, 20);
            this.txtExtra.TabIndex = 4;
            // 
            // cbxExtra
            // 
            this.structuresExtender.SetAttributeName(this.cbxExtra, ResourceLoader.LookupString(13251));
            this.structuresExtender.SetAttributeTypeName(this.cbxExtra, ResourceLoader.LookupString(12093));
            this.structuresExtender.SetBindPropertyName(this.cbxExtra, ResourceLoader.LookupString(12069));
            this.cbxExtra.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxExtra.FormattingEnabled = true;
            this.cbxExtra.Items.AddRange(new object[] {
                ResourceLoader.LookupString(11643),
                ResourceLoader.LookupString(11617),
                ResourceLoader.LookupString(11525),
                ResourceLoader.LookupString(11531),
                ResourceLoader.LookupString(11583),
                ResourceLoader.LookupString(11555),
                ResourceLoader.LookupString(11725),
                ResourceLoader.LookupString(11750),
                ResourceLoader.LookupString(11668),
                ResourceLoader.LookupString(11653),
                ResourceLoader.LookupString(11703)});
            this.cbxExtra.Location = new Point(202, 251);
            this.cbxExtra.Name = ResourceLoader.LookupString(13251);
            this.cbxExtra.Size = new Size(155, 21);
            this.cbxExtra.TabIndex = 3;
            this.cbxExtra.SelectedIndexChanged += new EventHandler(this.cbxExtra_SelectedIndexChanged);
            // 
            // grpDisplay
            // 
            this.structuresExtender.SetAttributeName(this.grpDisplay, null);
            this.structuresExtender.SetAttributeTypeName(this.grpDisplay, null);
            this.structuresExtender.SetBindPropertyName(this.grpDisplay, null);
            this.grpDisplay.Controls.Add(this.lblDisplay1);
            this.grpDisplay.Controls.Add(this.cbxDisplay3);
            this.grpDisplay.Controls.Add(this.lblDisplay2);
            this.grpDisplay.Controls.Add(this.cbxDisplay2);
            this.grpDisplay.Controls.Add(this.lblDisplay3);
            this.grpDisplay.Controls.Add(this.cbxDisplay1);
            this.grpDisplay.Location = new Point(5, 323);
            this.grpDisplay.Name = ResourceLoader.LookupString(13259);
            this.grpDisplay.Size = new Size(494, 108);
            this.grpDisplay.TabIndex = 2;
            this.grpDisplay.TabStop = false;
            this.grpDisplay.Text = ResourceLoader.LookupString(13297);
            // 
            // lblDisplay1
            // 
            this.structuresExtender.SetAttributeName(this.lblDisplay1, null);
            this.structuresExtender.SetAttributeTypeName(this.lblDisplay1, null);
            this.lblDisplay1.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblDisplay1, null);
            this.lblDisplay1.Location = new Point(10, 23);
            this.lblDisplay1.Name = ResourceLoader.LookupString(13289);
            this.lblDisplay1.Size = new Size(130, 13);
            this.lblDisplay1.TabIndex = 10;
            this.lblDisplay1.Text = ResourceLoader.LookupString(13201);
            // 
            // cbxDisplay3
            // 
            this.structuresExtender.SetAttributeName(this.cbxDisplay3, ResourceLoader.LookupString(13239));
            this.structuresExtender.SetAttributeTypeName(this.cbxDisplay3, ResourceLoader.LookupString(12093));
            this.structuresExtender.SetBindPropertyName(this.cbxDisplay3, ResourceLoader.LookupString(12069));
            this.cbxDisplay3.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxDisplay3.FormattingEnabled = true;
            this.cbxDisplay3.Items.AddRange(new object[] {
                ResourceLoader.LookupString(13242),
                ResourceLoader.LookupString(12380)});
            this.cbxDisplay3.Location = new Point(206, 76);
            this.cbxDisplay3.Name = ResourceLoader.LookupString(13239);
            this.cbxDisplay3.Size = new Size(228, 21);
            this.cbxDisplay3.TabIndex = 3;
            // 
            // lblDisplay2
            // 
            this.structuresExtender.SetAttributeName(this.lblDisplay2, null);
            this.structuresExtender.SetAttributeTypeName(this.lblDisplay2, null);
            this.lblDisplay2.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblDisplay2, null);
            this.lblDisplay2.Location = new Point(10, 51);
            this.lblDisplay2.Name = ResourceLoader.LookupString(12405);
            this.lblDisplay2.Size = new Size(121, 13);
            this.lblDisplay2.TabIndex = 11;
            this.lblDisplay2.Text = ResourceLoader.LookupString(12413);
            // 
            // cbxDisplay2
            // 
            this.structuresExtender.SetAttributeName(this.cbxDisplay2, ResourceLoader.LookupString(12308));
            this.structuresExtender.SetAttributeTypeName(this.cbxDisplay2, ResourceLoader.LookupString(12093));
            this.structuresExtender.SetBindPropertyName(this.cbxDisplay2, ResourceLoader.LookupString(12069));
            this.cbxDisplay2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxDisplay2.FormattingEnabled = true;
            this.cbxDisplay2.Items.AddRange(new object[] {
                ResourceLoader.LookupString(13242),
                ResourceLoader.LookupString(12312),
                ResourceLoader.LookupString(12380)});
            this.cbxDisplay2.Location = new Point(206, 48);
            this.cbxDisplay2.Name = ResourceLoader.LookupString(12308);
            this.cbxDisplay2.Size = new Size(228, 21);
            this.cbxDisplay2.TabIndex = 2;
            // 
            // lblDisplay3
            // 
            this.structuresExtender.SetAttributeName(this.lblDisplay3, null);
            this.structuresExtender.SetAttributeTypeName(this.lblDisplay3, null);
            this.lblDisplay3.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblDisplay3, null);
            this.lblDisplay3.Location = new Point(10, 79);
            this.lblDisplay3.Name = ResourceLoader.LookupString(12339);
            this.lblDisplay3.Size = new Size(150, 13);
            this.lblDisplay3.TabIndex = 12;
            this.lblDisplay3.Text = ResourceLoader.LookupString(12347);
            // 
            // cbxDisplay1
            // 
            this.structuresExtender.SetAttributeName(this.cbxDisplay1, ResourceLoader.LookupString(12508));
            this.structuresExtender.SetAttributeTypeName(this.cbxDisplay1, ResourceLoader.LookupString(12093));
            this.structuresExtender.SetBindPropertyName(this.cbxDisplay1, ResourceLoader.LookupString(12069));
            this.cbxDisplay1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxDisplay1.FormattingEnabled = true;
            this.cbxDisplay1.Items.AddRange(new object[] {
                ResourceLoader.LookupString(13242),
                ResourceLoader.LookupString(12312),
                ResourceLoader.LookupString(12380)});
            this.cbxDisplay1.Location = new Point(206, 20);
            this.cbxDisplay1.Name = ResourceLoader.LookupString(12508);
            this.cbxDisplay1.Size = new Size(228, 21);
            this.cbxDisplay1.TabIndex = 1;
            // 
            // tabScia
            // 
            this.structuresExtender.SetAttributeName(this.tabScia, null);
            this.structuresExtender.SetAttributeTypeName(this.tabScia, null);
            this.structuresExtender.SetBindPropertyName(this.tabScia, null);
            this.tabScia.Controls.Add(this.grpSciaNames);
            this.tabScia.Location = new Point(4, 22);
            this.tabScia.Name = ResourceLoader.LookupString(12494);
            this.tabScia.Padding = new Padding(3);
            this.tabScia.Size = new Size(504, 438);
            this.tabScia.TabIndex = 3;
            this.tabScia.Text = ResourceLoader.LookupString(12540);
            this.tabScia.UseVisualStyleBackColor = true;
            // 
            // grpSciaNames
            // 
            this.structuresExtender.SetAttributeName(this.grpSciaNames, null);
            this.structuresExtender.SetAttributeTypeName(this.grpSciaNames, null);
            this.structuresExtender.SetBindPropertyName(this.grpSciaNames, null);
            this.grpSciaNames.Controls.Add(this.grpSciaExtra);
            this.grpSciaNames.Controls.Add(this.grpSciaSource);
            this.grpSciaNames.Controls.Add(this.lblSciaCustom);
            this.grpSciaNames.Location = new Point(4, 6);
            this.grpSciaNames.Name = ResourceLoader.LookupString(12522);
            this.grpSciaNames.Size = new Size(494, 454);
            this.grpSciaNames.TabIndex = 2;
            this.grpSciaNames.TabStop = false;
            // 
            // grpSciaExtra
            // 
            this.structuresExtender.SetAttributeName(this.grpSciaExtra, null);
            this.structuresExtender.SetAttributeTypeName(this.grpSciaExtra, null);
            this.structuresExtender.SetBindPropertyName(this.grpSciaExtra, null);
            this.grpSciaExtra.Controls.Add(this.cbxSciaExtra);
            this.grpSciaExtra.Controls.Add(this.txtSciaExtra);
            this.grpSciaExtra.Location = new Point(7, 174);
            this.grpSciaExtra.Name = ResourceLoader.LookupString(12432);
            this.grpSciaExtra.Size = new Size(481, 83);
            this.grpSciaExtra.TabIndex = 2;
            this.grpSciaExtra.TabStop = false;
            this.grpSciaExtra.Text = ResourceLoader.LookupString(12422);
            // 
            // cbxSciaExtra
            // 
            this.structuresExtender.SetAttributeName(this.cbxSciaExtra, ResourceLoader.LookupString(12476));
            this.structuresExtender.SetAttributeTypeName(this.cbxSciaExtra, ResourceLoader.LookupString(12093));
            this.structuresExtender.SetBindPropertyName(this.cbxSciaExtra, ResourceLoader.LookupString(12069));
            this.cbxSciaExtra.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxSciaExtra.FormattingEnabled = true;
            this.cbxSciaExtra.Items.AddRange(new object[] {
                ResourceLoader.LookupString(11643),
                ResourceLoader.LookupString(12453),
                ResourceLoader.LookupString(12457),
                ResourceLoader.LookupString(11750),
                ResourceLoader.LookupString(11653),
                ResourceLoader.LookupString(11703)});
            this.cbxSciaExtra.Location = new Point(83, 23);
            this.cbxSciaExtra.Name = ResourceLoader.LookupString(12476);
            this.cbxSciaExtra.Size = new Size(217, 21);
            this.cbxSciaExtra.TabIndex = 1;
            this.cbxSciaExtra.SelectedIndexChanged += new EventHandler(this.cbxSciaExtra_SelectedIndexChanged);
            // 
            // txtSciaExtra
            // 
            this.structuresExtender.SetAttributeName(this.txtSciaExtra, ResourceLoader.LookupString(12636));
            this.structuresExtender.SetAttributeTypeName(this.txtSciaExtra, ResourceLoader.LookupString(11387));
            this.structuresExtender.SetBindPropertyName(this.txtSciaExtra, ResourceLoader.LookupString(11362));
            this.txtSciaExtra.Enabled = false;
            this.txtSciaExtra.Location = new Point(307, 23);
            this.txtSciaExtra.Name = ResourceLoader.LookupString(12636);
            this.txtSciaExtra.Size = new Size(167, 20);
            this.txtSciaExtra.TabIndex = 2;
            // 
            // grpSciaSource
            // 
            this.structuresExtender.SetAttributeName(this.grpSciaSource, null);
            this.structuresExtender.SetAttributeTypeName(this.grpSciaSource, null);
            this.structuresExtender.SetBindPropertyName(this.grpSciaSource, null);
            this.grpSciaSource.Controls.Add(this.cbxSciaSubSource1);
            this.grpSciaSource.Controls.Add(this.cbxSciaSubSource2);
            this.grpSciaSource.Controls.Add(this.lblSciaSource1);
            this.grpSciaSource.Controls.Add(this.txtSciaSource1);
            this.grpSciaSource.Controls.Add(this.cbxSciaSource1);
            this.grpSciaSource.Controls.Add(this.txtSciaSource2);
            this.grpSciaSource.Controls.Add(this.lblSciaSource2);
            this.grpSciaSource.Controls.Add(this.cbxSciaSource2);
            this.grpSciaSource.Location = new Point(7, 28);
            this.grpSciaSource.Name = ResourceLoader.LookupString(12622);
            this.grpSciaSource.Size = new Size(481, 140);
            this.grpSciaSource.TabIndex = 1;
            this.grpSciaSource.TabStop = false;
            this.grpSciaSource.Text = ResourceLoader.LookupString(11444);
            // 
            // cbxSciaSubSource1
            // 
            this.structuresExtender.SetAttributeName(this.cbxSciaSubSource1, ResourceLoader.LookupString(12661));
            this.structuresExtender.SetAttributeTypeName(this.cbxSciaSubSource1, ResourceLoader.LookupString(12093));
            this.structuresExtender.SetBindPropertyName(this.cbxSciaSubSource1, ResourceLoader.LookupString(12069));
            this.cbxSciaSubSource1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxSciaSubSource1.Enabled = false;
            this.cbxSciaSubSource1.FormattingEnabled = true;
            this.cbxSciaSubSource1.Items.AddRange(new object[] {
                ResourceLoader.LookupString(11643),
                ResourceLoader.LookupString(11617),
                ResourceLoader.LookupString(11543),
                ResourceLoader.LookupString(11525),
                ResourceLoader.LookupString(11531),
                ResourceLoader.LookupString(11583),
                ResourceLoader.LookupString(11555),
                ResourceLoader.LookupString(11735),
                ResourceLoader.LookupString(11725),
                ResourceLoader.LookupString(11668),
                ResourceLoader.LookupString(11703)});
            this.cbxSciaSubSource1.Location = new Point(307, 20);
            this.cbxSciaSubSource1.Name = ResourceLoader.LookupString(12661);
            this.cbxSciaSubSource1.Size = new Size(167, 21);
            this.cbxSciaSubSource1.TabIndex = 3;
            this.cbxSciaSubSource1.Visible = false;
            this.cbxSciaSubSource1.SelectedIndexChanged += new EventHandler(this.cbxSciaSubSource1_SelectedIndexChanged);
            // 
            // cbxSciaSubSource2
            // 
            this.structuresExtender.SetAttributeName(this.cbxSciaSubSource2, ResourceLoader.LookupString(12640));
            this.structuresExtender.SetAttributeTypeName(this.cbxSciaSubSource2, ResourceLoader.LookupString(12093));
            this.structuresExtender.SetBindPropertyName(this.cbxSciaSubSource2, ResourceLoader.LookupString(12069));
            this.cbxSciaSubSource2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxSciaSubSource2.Enabled = false;
            this.cbxSciaSubSource2.FormattingEnabled = true;
            this.cbxSciaSubSource2.Items.AddRange(new object[] {
                ResourceLoader.LookupString(11643),
                ResourceLoader.LookupString(11617),
                ResourceLoader.LookupString(11543),
                ResourceLoader.LookupString(11525),
                ResourceLoader.LookupString(11531),
                ResourceLoader.LookupString(11583),
                ResourceLoader.LookupString(11555),
                ResourceLoader.LookupString(11735),
                ResourceLoader.LookupString(11725),
                ResourceLoader.LookupString(11668),
                ResourceLoader.LookupString(11703)});
            this.cbxSciaSubSource2.Location = new Point(307, 76);
            this.cbxSciaSubSource2.Name = ResourceLoader.LookupString(12640);
            this.cbxSciaSubSource2.Size = new Size(167, 21);
            this.cbxSciaSubSource2.TabIndex = 6;
            this.cbxSciaSubSource2.Visible = false;
            this.cbxSciaSubSource2.SelectedIndexChanged += new EventHandler(this.cbxSciaSubSource2_SelectedIndexChanged);
            // 
            // lblSciaSource1
            // 
            this.structuresExtender.SetAttributeName(this.lblSciaSource1, null);
            this.structuresExtender.SetAttributeTypeName(this.lblSciaSource1, null);
            this.lblSciaSource1.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblSciaSource1, null);
            this.lblSciaSource1.Location = new Point(78, 20);
            this.lblSciaSource1.Name = ResourceLoader.LookupString(12574);
            this.lblSciaSource1.Size = new Size(147, 13);
            this.lblSciaSource1.TabIndex = 19;
            this.lblSciaSource1.Text = ResourceLoader.LookupString(12550);
            // 
            // txtSciaSource1
            // 
            this.structuresExtender.SetAttributeName(this.txtSciaSource1, ResourceLoader.LookupString(12602));
            this.structuresExtender.SetAttributeTypeName(this.txtSciaSource1, ResourceLoader.LookupString(11387));
            this.structuresExtender.SetBindPropertyName(this.txtSciaSource1, ResourceLoader.LookupString(11362));
            this.txtSciaSource1.Enabled = false;
            this.txtSciaSource1.Location = new Point(307, 46);
            this.txtSciaSource1.Name = ResourceLoader.LookupString(12602);
            this.txtSciaSource1.Size = new Size(167, 20);
            this.txtSciaSource1.TabIndex = 2;
            // 
            // cbxSciaSource1
            // 
            this.structuresExtender.SetAttributeName(this.cbxSciaSource1, ResourceLoader.LookupString(12585));
            this.structuresExtender.SetAttributeTypeName(this.cbxSciaSource1, ResourceLoader.LookupString(12093));
            this.structuresExtender.SetBindPropertyName(this.cbxSciaSource1, ResourceLoader.LookupString(12069));
            this.cbxSciaSource1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxSciaSource1.FormattingEnabled = true;
            this.cbxSciaSource1.Items.AddRange(new object[] {
                ResourceLoader.LookupString(11643),
                ResourceLoader.LookupString(11617),
                ResourceLoader.LookupString(11543),
                ResourceLoader.LookupString(11525),
                ResourceLoader.LookupString(11531),
                ResourceLoader.LookupString(11583),
                ResourceLoader.LookupString(11555),
                ResourceLoader.LookupString(11735),
                ResourceLoader.LookupString(11725),
                ResourceLoader.LookupString(11750),
                ResourceLoader.LookupString(11668),
                ResourceLoader.LookupString(11653),
                ResourceLoader.LookupString(11703),
                ResourceLoader.LookupString(12920),
                ResourceLoader.LookupString(12762)});
            this.cbxSciaSource1.Location = new Point(80, 46);
            this.cbxSciaSource1.Name = ResourceLoader.LookupString(12585);
            this.cbxSciaSource1.Size = new Size(218, 21);
            this.cbxSciaSource1.TabIndex = 1;
            this.cbxSciaSource1.SelectedIndexChanged += new EventHandler(this.cbxSciaSource1_SelectedIndexChanged);
            // 
            // txtSciaSource2
            // 
            this.structuresExtender.SetAttributeName(this.txtSciaSource2, ResourceLoader.LookupString(12795));
            this.structuresExtender.SetAttributeTypeName(this.txtSciaSource2, ResourceLoader.LookupString(11387));
            this.structuresExtender.SetBindPropertyName(this.txtSciaSource2, ResourceLoader.LookupString(11362));
            this.txtSciaSource2.Enabled = false;
            this.txtSciaSource2.Location = new Point(307, 103);
            this.txtSciaSource2.Name = ResourceLoader.LookupString(12795);
            this.txtSciaSource2.Size = new Size(167, 20);
            this.txtSciaSource2.TabIndex = 5;
            // 
            // lblSciaSource2
            // 
            this.structuresExtender.SetAttributeName(this.lblSciaSource2, null);
            this.structuresExtender.SetAttributeTypeName(this.lblSciaSource2, null);
            this.lblSciaSource2.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblSciaSource2, null);
            this.lblSciaSource2.Location = new Point(78, 75);
            this.lblSciaSource2.Name = ResourceLoader.LookupString(12777);
            this.lblSciaSource2.Size = new Size(183, 13);
            this.lblSciaSource2.TabIndex = 22;
            this.lblSciaSource2.Text = ResourceLoader.LookupString(12689);
            // 
            // cbxSciaSource2
            // 
            this.structuresExtender.SetAttributeName(this.cbxSciaSource2, ResourceLoader.LookupString(12735));
            this.structuresExtender.SetAttributeTypeName(this.cbxSciaSource2, ResourceLoader.LookupString(12093));
            this.structuresExtender.SetBindPropertyName(this.cbxSciaSource2, ResourceLoader.LookupString(12069));
            this.cbxSciaSource2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxSciaSource2.FormattingEnabled = true;
            this.cbxSciaSource2.Items.AddRange(new object[] {
                ResourceLoader.LookupString(11643),
                ResourceLoader.LookupString(11617),
                ResourceLoader.LookupString(11543),
                ResourceLoader.LookupString(11525),
                ResourceLoader.LookupString(11531),
                ResourceLoader.LookupString(11583),
                ResourceLoader.LookupString(11555),
                ResourceLoader.LookupString(11735),
                ResourceLoader.LookupString(11725),
                ResourceLoader.LookupString(11750),
                ResourceLoader.LookupString(11668),
                ResourceLoader.LookupString(11653),
                ResourceLoader.LookupString(11703),
                ResourceLoader.LookupString(12920),
                ResourceLoader.LookupString(12762)});
            this.cbxSciaSource2.Location = new Point(80, 103);
            this.cbxSciaSource2.Name = ResourceLoader.LookupString(12735);
            this.cbxSciaSource2.Size = new Size(218, 21);
            this.cbxSciaSource2.TabIndex = 4;
            this.cbxSciaSource2.SelectedIndexChanged += new EventHandler(this.cbxSciaSource2_SelectedIndexChanged);
            // 
            // lblSciaCustom
            // 
            this.structuresExtender.SetAttributeName(this.lblSciaCustom, null);
            this.structuresExtender.SetAttributeTypeName(this.lblSciaCustom, null);
            this.lblSciaCustom.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblSciaCustom, null);
            this.lblSciaCustom.Location = new Point(318, 15);
            this.lblSciaCustom.Name = ResourceLoader.LookupString(12718);
            this.lblSciaCustom.Size = new Size(69, 13);
            this.lblSciaCustom.TabIndex = 17;
            this.lblSciaCustom.Text = ResourceLoader.LookupString(13062);
            // 
            // tabLength
            // 
            this.structuresExtender.SetAttributeName(this.tabLength, null);
            this.structuresExtender.SetAttributeTypeName(this.tabLength, null);
            this.structuresExtender.SetBindPropertyName(this.tabLength, null);
            this.tabLength.Controls.Add(this.lblUnit);
            this.tabLength.Controls.Add(this.lblLineInfo);
            this.tabLength.Controls.Add(this.txtLineInfo);
            this.tabLength.Controls.Add(this.lblUserDefined);
            this.tabLength.Controls.Add(this.lblLength);
            this.tabLength.Controls.Add(this.txtLength);
            this.tabLength.Controls.Add(this.cbxLength);
            this.tabLength.Location = new Point(4, 22);
            this.tabLength.Name = ResourceLoader.LookupString(13910);
            this.tabLength.Padding = new Padding(3);
            this.tabLength.Size = new Size(504, 438);
            this.tabLength.TabIndex = 4;
            this.tabLength.Text = ResourceLoader.LookupString(13915);
            this.tabLength.UseVisualStyleBackColor = true;
            // 
            // lblUserDefined
            // 
            this.structuresExtender.SetAttributeName(this.lblUserDefined, null);
            this.structuresExtender.SetAttributeTypeName(this.lblUserDefined, null);
            this.lblUserDefined.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblUserDefined, null);
            this.lblUserDefined.Location = new Point(379, 31);
            this.lblUserDefined.Name = ResourceLoader.LookupString(13902);
            this.lblUserDefined.Size = new Size(52, 13);
            this.lblUserDefined.TabIndex = 23;
            this.lblUserDefined.Text = ResourceLoader.LookupString(13942);
            // 
            // lblLength
            // 
            this.structuresExtender.SetAttributeName(this.lblLength, null);
            this.structuresExtender.SetAttributeTypeName(this.lblLength, null);
            this.lblLength.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblLength, null);
            this.lblLength.Location = new Point(23, 65);
            this.lblLength.Name = ResourceLoader.LookupString(13951);
            this.lblLength.Size = new Size(57, 13);
            this.lblLength.TabIndex = 22;
            this.lblLength.Text = ResourceLoader.LookupString(11643);
            // 
            // txtLength
            // 
            this.structuresExtender.SetAttributeName(this.txtLength, ResourceLoader.LookupString(13927));
            this.structuresExtender.SetAttributeTypeName(this.txtLength, ResourceLoader.LookupString(11387));
            this.structuresExtender.SetBindPropertyName(this.txtLength, ResourceLoader.LookupString(11362));
            this.txtLength.Enabled = false;
            this.txtLength.Location = new Point(379, 62);
            this.txtLength.Name = ResourceLoader.LookupString(13927);
            this.txtLength.Size = new Size(116, 20);
            this.txtLength.TabIndex = 2;
            // 
            // cbxLength
            // 
            this.structuresExtender.SetAttributeName(this.cbxLength, ResourceLoader.LookupString(13929));
            this.structuresExtender.SetAttributeTypeName(this.cbxLength, ResourceLoader.LookupString(12093));
            this.structuresExtender.SetBindPropertyName(this.cbxLength, ResourceLoader.LookupString(12069));
            this.cbxLength.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxLength.FormattingEnabled = true;
            this.cbxLength.Items.AddRange(new object[] {
                ResourceLoader.LookupString(13854),
                ResourceLoader.LookupString(13839),
                ResourceLoader.LookupString(13942)});
            this.cbxLength.Location = new Point(214, 62);
            this.cbxLength.Name = ResourceLoader.LookupString(13929);
            this.cbxLength.Size = new Size(149, 21);
            this.cbxLength.TabIndex = 1;
            this.cbxLength.SelectedIndexChanged += new EventHandler(this.cbxLength_SelectedIndexChanged);
            // 
            // tabAbout
            // 
            this.structuresExtender.SetAttributeName(this.tabAbout, null);
            this.structuresExtender.SetAttributeTypeName(this.tabAbout, null);
            this.structuresExtender.SetBindPropertyName(this.tabAbout, null);
            this.tabAbout.Controls.Add(this.label16);
            this.tabAbout.Controls.Add(this.pictureBox1);
            this.tabAbout.Controls.Add(this.label8);
            this.tabAbout.Controls.Add(this.label7);
            this.tabAbout.Controls.Add(this.label10);
            this.tabAbout.Controls.Add(this.label9);
            this.tabAbout.Location = new Point(4, 22);
            this.tabAbout.Name = ResourceLoader.LookupString(13879);
            this.tabAbout.Padding = new Padding(3);
            this.tabAbout.Size = new Size(504, 438);
            this.tabAbout.TabIndex = 1;
            this.tabAbout.Text = ResourceLoader.LookupString(13880);
            this.tabAbout.UseVisualStyleBackColor = true;
            // 
            // label16
            // 
            this.structuresExtender.SetAttributeName(this.label16, null);
            this.structuresExtender.SetAttributeTypeName(this.label16, null);
            this.label16.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label16, null);
            this.label16.Location = new Point(333, 14);
            this.label16.Name = ResourceLoader.LookupString(13871);
            this.label16.Size = new Size(0, 13);
            this.label16.TabIndex = 16;
            // 
            // pictureBox1
            // 
            this.structuresExtender.SetAttributeName(this.pictureBox1, null);
            this.structuresExtender.SetAttributeTypeName(this.pictureBox1, null);
            this.structuresExtender.SetBindPropertyName(this.pictureBox1, null);
            this.pictureBox1.Image = (Image)resources.GetObject(ResourceLoader.LookupString(14046));
            this.pictureBox1.Location = new Point(15, 30);
            this.pictureBox1.Name = ResourceLoader.LookupString(14028);
            this.pictureBox1.Size = new Size(155, 155);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 15;
            this.pictureBox1.TabStop = false;
            // 
            // label8
            // 
            this.structuresExtender.SetAttributeName(this.label8, null);
            this.structuresExtender.SetAttributeTypeName(this.label8, null);
            this.label8.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label8, null);
            this.label8.Location = new Point(102, 14);
            this.label8.Name = ResourceLoader.LookupString(14064);
            this.label8.Size = new Size(21, 13);
            this.label8.TabIndex = 14;
            this.label8.Text = ResourceLoader.LookupString(14053);
            // 
            // label7
            // 
            this.structuresExtender.SetAttributeName(this.label7, null);
            this.structuresExtender.SetAttributeTypeName(this.label7, null);
            this.label7.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label7, null);
            this.label7.Location = new Point(32, 14);
            this.label7.Name = ResourceLoader.LookupString(14048);
            this.label7.Size = new Size(70, 13);
            this.label7.TabIndex = 13;
            this.label7.Text = ResourceLoader.LookupString(14057);
            // 
            // label10
            // 
            this.structuresExtender.SetAttributeName(this.label10, null);
            this.structuresExtender.SetAttributeTypeName(this.label10, null);
            this.label10.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label10, null);
            this.label10.Location = new Point(239, 14);
            this.label10.Name = ResourceLoader.LookupString(13979);
            this.label10.Size = new Size(61, 13);
            this.label10.TabIndex = 12;
            this.label10.Text = ResourceLoader.LookupString(13953);
            // 
            // label9
            // 
            this.structuresExtender.SetAttributeName(this.label9, null);
            this.structuresExtender.SetAttributeTypeName(this.label9, null);
            this.label9.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label9, null);
            this.label9.Location = new Point(181, 14);
            this.label9.Name = ResourceLoader.LookupString(14004);
            this.label9.Size = new Size(52, 13);
            this.label9.TabIndex = 11;
            this.label9.Text = ResourceLoader.LookupString(13143);
            // 
            // tableLayoutPanel2
            // 
            this.structuresExtender.SetAttributeName(this.tableLayoutPanel2, null);
            this.structuresExtender.SetAttributeTypeName(this.tableLayoutPanel2, null);
            this.structuresExtender.SetBindPropertyName(this.tableLayoutPanel2, null);
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 104F));
            this.tableLayoutPanel2.Controls.Add(this.btnClose, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnLoad, 0, 0);
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.Location = new Point(3, 593);
            this.tableLayoutPanel2.Name = ResourceLoader.LookupString(14010);
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new Size(512, 29);
            this.tableLayoutPanel2.TabIndex = 3;
            // 
            // btnClose
            // 
            this.structuresExtender.SetAttributeName(this.btnClose, null);
            this.structuresExtender.SetAttributeTypeName(this.btnClose, null);
            this.structuresExtender.SetBindPropertyName(this.btnClose, null);
            this.btnClose.Dock = DockStyle.Right;
            this.btnClose.Location = new Point(434, 3);
            this.btnClose.Name = ResourceLoader.LookupString(13992);
            this.btnClose.Size = new Size(75, 23);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = ResourceLoader.LookupString(14172);
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // btnLoad
            // 
            this.structuresExtender.SetAttributeName(this.btnLoad, null);
            this.structuresExtender.SetAttributeTypeName(this.btnLoad, null);
            this.structuresExtender.SetBindPropertyName(this.btnLoad, null);
            this.btnLoad.Location = new Point(3, 3);
            this.btnLoad.Name = ResourceLoader.LookupString(14147);
            this.btnLoad.Size = new Size(75, 23);
            this.btnLoad.TabIndex = 1;
            this.btnLoad.Text = ResourceLoader.LookupString(10634);
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Click += new EventHandler(this.btnLoad_Click);
            // 
            // grpOutput
            // 
            this.structuresExtender.SetAttributeName(this.grpOutput, null);
            this.structuresExtender.SetAttributeTypeName(this.grpOutput, null);
            this.structuresExtender.SetBindPropertyName(this.grpOutput, null);
            this.grpOutput.Controls.Add(this.cbxOpenExcel);
            this.grpOutput.Controls.Add(this.buttonSelectFile1);
            this.grpOutput.Controls.Add(this.lblOpenExcel);
            this.grpOutput.Controls.Add(this.textBox5);
            this.grpOutput.Dock = DockStyle.Fill;
            this.grpOutput.Location = new Point(3, 473);
            this.grpOutput.Name = ResourceLoader.LookupString(14196);
            this.grpOutput.Size = new Size(512, 64);
            this.grpOutput.TabIndex = 2;
            this.grpOutput.TabStop = false;
            this.grpOutput.Text = ResourceLoader.LookupString(14202);
            // 
            // cbxOpenExcel
            // 
            this.structuresExtender.SetAttributeName(this.cbxOpenExcel, ResourceLoader.LookupString(14187));
            this.structuresExtender.SetAttributeTypeName(this.cbxOpenExcel, ResourceLoader.LookupString(12093));
            this.structuresExtender.SetBindPropertyName(this.cbxOpenExcel, ResourceLoader.LookupString(12069));
            this.cbxOpenExcel.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxOpenExcel.FormattingEnabled = true;
            this.cbxOpenExcel.Items.AddRange(new object[] {
                ResourceLoader.LookupString(14110),
                ResourceLoader.LookupString(14087)});
            this.cbxOpenExcel.Location = new Point(240, 41);
            this.cbxOpenExcel.Name = ResourceLoader.LookupString(14187);
            this.cbxOpenExcel.Size = new Size(98, 21);
            this.cbxOpenExcel.TabIndex = 16;
            // 
            // buttonSelectFile1
            // 
            this.structuresExtender.SetAttributeName(this.buttonSelectFile1, null);
            this.structuresExtender.SetAttributeTypeName(this.buttonSelectFile1, null);
            this.structuresExtender.SetBindPropertyName(this.buttonSelectFile1, ResourceLoader.LookupString(14095));
            this.buttonSelectFile1.Location = new Point(472, 17);
            this.buttonSelectFile1.Name = ResourceLoader.LookupString(14135);
            this.buttonSelectFile1.Size = new Size(27, 20);
            this.buttonSelectFile1.TabIndex = 2;
            this.buttonSelectFile1.Text = ResourceLoader.LookupString(9399);
            this.buttonSelectFile1.UseVisualStyleBackColor = true;
            this.buttonSelectFile1.Click += new EventHandler(this.buttonSelectFile1_Click);
            // 
            // lblOpenExcel
            // 
            this.structuresExtender.SetAttributeName(this.lblOpenExcel, null);
            this.structuresExtender.SetAttributeTypeName(this.lblOpenExcel, null);
            this.lblOpenExcel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblOpenExcel, null);
            this.lblOpenExcel.Location = new Point(30, 44);
            this.lblOpenExcel.Name = ResourceLoader.LookupString(14136);
            this.lblOpenExcel.Size = new Size(185, 13);
            this.lblOpenExcel.TabIndex = 15;
            this.lblOpenExcel.Text = ResourceLoader.LookupString(14112);
            // 
            // textBox5
            // 
            this.structuresExtender.SetAttributeName(this.textBox5, null);
            this.structuresExtender.SetAttributeTypeName(this.textBox5, null);
            this.structuresExtender.SetBindPropertyName(this.textBox5, null);
            this.textBox5.Enabled = false;
            this.textBox5.Location = new Point(29, 18);
            this.textBox5.Name = ResourceLoader.LookupString(14287);
            this.textBox5.Size = new Size(435, 20);
            this.textBox5.TabIndex = 1;
            // 
            // tableLayoutPanel3
            // 
            this.structuresExtender.SetAttributeName(this.tableLayoutPanel3, null);
            this.structuresExtender.SetAttributeTypeName(this.tableLayoutPanel3, null);
            this.structuresExtender.SetBindPropertyName(this.tableLayoutPanel3, null);
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel3.Controls.Add(this.lblProgress, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.progressBar1, 0, 1);
            this.tableLayoutPanel3.Dock = DockStyle.Fill;
            this.tableLayoutPanel3.Location = new Point(3, 543);
            this.tableLayoutPanel3.Name = ResourceLoader.LookupString(14320);
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel3.Size = new Size(512, 44);
            this.tableLayoutPanel3.TabIndex = 14;
            // 
            // lblProgress
            // 
            this.structuresExtender.SetAttributeName(this.lblProgress, null);
            this.structuresExtender.SetAttributeTypeName(this.lblProgress, null);
            this.lblProgress.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblProgress, null);
            this.lblProgress.Location = new Point(3, 0);
            this.lblProgress.Name = ResourceLoader.LookupString(14318);
            this.lblProgress.Size = new Size(0, 13);
            this.lblProgress.TabIndex = 9;
            // 
            // progressBar1
            // 
            this.structuresExtender.SetAttributeName(this.progressBar1, null);
            this.structuresExtender.SetAttributeTypeName(this.progressBar1, null);
            this.structuresExtender.SetBindPropertyName(this.progressBar1, null);
            this.progressBar1.Dock = DockStyle.Bottom;
            this.progressBar1.Location = new Point(3, 26);
            this.progressBar1.Name = ResourceLoader.LookupString(14229);
            this.progressBar1.Size = new Size(506, 15);
            this.progressBar1.TabIndex = 4;
            // 
            // lblLineInfo
            // 
            this.structuresExtender.SetAttributeName(this.lblLineInfo, null);
            this.structuresExtender.SetAttributeTypeName(this.lblLineInfo, null);
            this.lblLineInfo.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblLineInfo, null);
            this.lblLineInfo.Location = new Point(86, 31);
            this.lblLineInfo.Name = ResourceLoader.LookupString(14233);
            this.lblLineInfo.Size = new Size(55, 13);
            this.lblLineInfo.TabIndex = 25;
            this.lblLineInfo.Text = ResourceLoader.LookupString(14209);
            // 
            // txtLineInfo
            // 
            this.structuresExtender.SetAttributeName(this.txtLineInfo, ResourceLoader.LookupString(14261));
            this.structuresExtender.SetAttributeTypeName(this.txtLineInfo, ResourceLoader.LookupString(11387));
            this.structuresExtender.SetBindPropertyName(this.txtLineInfo, ResourceLoader.LookupString(11362));
            this.txtLineInfo.Location = new Point(86, 62);
            this.txtLineInfo.Name = ResourceLoader.LookupString(14261);
            this.txtLineInfo.Size = new Size(90, 20);
            this.txtLineInfo.TabIndex = 24;
            // 
            // lblUnit
            // 
            this.structuresExtender.SetAttributeName(this.lblUnit, null);
            this.structuresExtender.SetAttributeTypeName(this.lblUnit, null);
            this.lblUnit.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblUnit, null);
            this.lblUnit.Location = new Point(188, 65);
            this.lblUnit.Name = ResourceLoader.LookupString(14264);
            this.lblUnit.Size = new Size(13, 13);
            this.lblUnit.TabIndex = 26;
            this.lblUnit.Text = ResourceLoader.LookupString(14240);
            // 
            // MainDialog
            // 
            this.structuresExtender.SetAttributeName(this, null);
            this.structuresExtender.SetAttributeTypeName(this, null);
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.structuresExtender.SetBindPropertyName(this, null);
            this.ClientSize = new Size(518, 668);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.HelpFile);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.txtHelpFile.SetHelpKeyword(this, ResourceLoader.LookupString(14254));
            this.txtHelpFile.SetHelpNavigator(this, HelpNavigator.Topic);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = ResourceLoader.LookupString(13410);
            this.txtHelpFile.SetShowHelp(this, true);
            this.Text = ResourceLoader.LookupString(13417);
            this.Load += new EventHandler(this.Dialog_Load);
            this.Shown += new EventHandler(this.MainDialog_Shown);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tab_ML026.ResumeLayout(false);
            this.tabGeneral.ResumeLayout(false);
            this.tabGeneral.PerformLayout();
            this.grpLetters.ResumeLayout(false);
            this.grpLetters.PerformLayout();
            this.grpScia.ResumeLayout(false);
            this.grpScia.PerformLayout();
            this.tabSettings.ResumeLayout(false);
            this.grpSettings.ResumeLayout(false);
            this.grpSettings.PerformLayout();
            this.grpName.ResumeLayout(false);
            this.grpName.PerformLayout();
            this.grpMark.ResumeLayout(false);
            this.grpMark.PerformLayout();
            this.grpDisplay.ResumeLayout(false);
            this.grpDisplay.PerformLayout();
            this.tabScia.ResumeLayout(false);
            this.grpSciaNames.ResumeLayout(false);
            this.grpSciaNames.PerformLayout();
            this.grpSciaExtra.ResumeLayout(false);
            this.grpSciaExtra.PerformLayout();
            this.grpSciaSource.ResumeLayout(false);
            this.grpSciaSource.PerformLayout();
            this.tabLength.ResumeLayout(false);
            this.tabLength.PerformLayout();
            this.tabAbout.ResumeLayout(false);
            this.tabAbout.PerformLayout();
            ((ISupportInitialize)this.pictureBox1).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.grpOutput.ResumeLayout(false);
            this.grpOutput.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Matches the signature of SetProgress; it is the type of setProgresDelegate.
        /// </summary>
        public delegate void SetProgres(string text, int number);
    }
}
