/*
 * Hosts the Tekla Structures dialog that gathers export settings from five tabs, runs the export
 * and shows its report in a separate log window. The constructor builds the controls and the log
 * window, hooks the platform exit event and ends the process when no model connection exists. Load
 * then localizes the form and fills in a default export path under the model folder. Apply runs
 * the base Apply and then packs every control into a DialogData, which CutGeometryHelper exports
 * while handing back a ReportFile through an out parameter. The helper receives the form itself;
 * the public members let other code update the progress bar, the error label and the log, whose
 * lines are filtered and coloured by their first character.
 */
using System;
using System.Collections.Generic;
using Tekla.Structures;
using Tekla.Structures.Dialog;
using Tekla.Structures.Model;
using System.IO;
using System.Windows.Forms;
using pelnovel;
using Model = Tekla.Structures.Model.Model;

namespace RenraRio
{
    public class MainForm : ApplicationFormBase
    {
        /// <summary>
        /// Platform event hub created in the constructor; only its exit event is used, to close
        /// this dialog when Tekla Structures shuts down.
        /// </summary>
        public Events TSEvents { get; protected set; }
        /// <summary>
        /// Model connection opened in the constructor and checked there; Load and
        /// SetDefaultExportPath read the model folder from it.
        /// </summary>
        private Model dataModel { get; set; }
        public delegate void CloseDialog();
        /// <summary>
        /// Holds CloseMyDialog so the exit event handler can close the form through a single
        /// delegate.
        /// </summary>
        public CloseDialog closeDialogDelegate;

        /// <summary>
        /// Index of the show-log option in cmbShowLog, whose items are added with the show choice
        /// second, so index 1 means visible.
        /// </summary>
        private const int LOG_SHOW = 1;
        private const int LOG_HIDE = 0;

        /// <summary>
        /// Separate tool window holding error_log; it is created before the rich text box because
        /// initializeRichTextBox adds the box to its controls.
        /// </summary>
        private ToolWindowForm logForm;
        /// <summary>
        /// Set at the end of the constructor, so TryToGetInstance returns null until a form has
        /// been fully built.
        /// </summary>
        private static MainForm instance;
        /// <summary>
        /// Report of the latest export, set through the out parameter in btnApply_Click; null
        /// before the first export and reset at the start of each one.
        /// </summary>
        private ReportFile reportFile;

        /// <summary>
        /// Read-only rich text box inside logForm that shows the filtered report lines in colour.
        /// </summary>
        private RichTextBox error_log;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private Tekla.Structures.Dialog.UIControls.SaveLoad saveLoad;
        private System.Windows.Forms.TabControl mainTab;
        private System.Windows.Forms.TabPage tabGeneral;
        private System.Windows.Forms.CheckBox chkPartFilter;
        private System.Windows.Forms.ComboBox cmbPartFilter;
        private System.Windows.Forms.Label lblPartFilter;
        private System.Windows.Forms.TabPage tabAbout;
        private System.Windows.Forms.Label lblVersionTS;
        private System.Windows.Forms.Label lblVersionTSCaption;
        private System.Windows.Forms.TableLayoutPanel tableLayoutMain;
        private System.Windows.Forms.PictureBox pictureLogo;
        private System.Windows.Forms.GroupBox grpExportPath;
        private System.Windows.Forms.TextBox txtExportPath;
        private System.Windows.Forms.Button btnExportPath;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.Label lblProtectedLicense;
        private System.Windows.Forms.Label lblProductVersion;
        private System.Windows.Forms.Label lblProductVersionCaption;
        private System.Windows.Forms.ProgressBar progressBarGeneral;
        private System.Windows.Forms.Label lblState;
        private System.Windows.Forms.TabPage tabDrilling;
        private System.Windows.Forms.CheckBox chkDrillMaxDiameter;
        private System.Windows.Forms.TextBox txtDrillMaxDiameter;
        private System.Windows.Forms.Label lblDrillMaxDiameter;
        private System.Windows.Forms.CheckBox chkDrillSectionPrefix;
        private System.Windows.Forms.TextBox txtDrillSectionPrefix;
        private System.Windows.Forms.Label lblDrillSectionPrefix;
        private System.Windows.Forms.GroupBox grpDrilling;
        private System.Windows.Forms.TabPage tabProcessings;
        private System.Windows.Forms.Label lblCutValley;
        private System.Windows.Forms.Label lblCutRidge;
        private System.Windows.Forms.Label lblCutLong;
        private System.Windows.Forms.Label lblCutDouble;
        private System.Windows.Forms.Label lblCut;
        private System.Windows.Forms.Label lblSeparator;
        private System.Windows.Forms.Label lblSlot;
        private System.Windows.Forms.Label lblDrilling;
        private System.Windows.Forms.Label lblProcessing;
        private System.Windows.Forms.CheckBox cbDrilling;
        private System.Windows.Forms.CheckBox cbCutValley;
        private System.Windows.Forms.CheckBox cbCutRidge;
        private System.Windows.Forms.CheckBox cbCutLong;
        private System.Windows.Forms.CheckBox cbCutDouble;
        private System.Windows.Forms.CheckBox cbCut;
        private System.Windows.Forms.CheckBox cbSlot;
        private System.Windows.Forms.TabPage tabExtraParameters;
        /// <summary>
        /// The five extra-parameter rows each pair a name box, a type combo and a value box;
        /// getControlInfo reads them into the numbered extParBVX fields of DialogData.
        /// </summary>
        private System.Windows.Forms.TextBox txtBVXValue1;
        private System.Windows.Forms.CheckBox chkBVXValue1;
        private System.Windows.Forms.CheckBox chkExtBVX1;
        private System.Windows.Forms.ComboBox cmbExtBVX1;
        private System.Windows.Forms.Label lblExtraParameter;
        private System.Windows.Forms.TextBox txtExtParBVX5;
        private System.Windows.Forms.CheckBox chkExtParBVX5;
        private System.Windows.Forms.TextBox txtBVXValue5;
        private System.Windows.Forms.CheckBox chkBVXValue5;
        private System.Windows.Forms.CheckBox chkExtBVX5;
        private System.Windows.Forms.ComboBox cmbExtBVX5;
        private System.Windows.Forms.TextBox txtExtParBVX4;
        private System.Windows.Forms.CheckBox chkExtParBVX4;
        private System.Windows.Forms.TextBox txtBVXValue4;
        private System.Windows.Forms.CheckBox chkBVXValue4;
        private System.Windows.Forms.CheckBox chkExtBVX4;
        private System.Windows.Forms.ComboBox cmbExtBVX4;
        private System.Windows.Forms.TextBox txtExtParBVX3;
        private System.Windows.Forms.CheckBox chkExtParBVX3;
        private System.Windows.Forms.TextBox txtBVXValue3;
        private System.Windows.Forms.CheckBox chkBVXValue3;
        private System.Windows.Forms.CheckBox chkExtBVX3;
        private System.Windows.Forms.ComboBox cmbExtBVX3;
        private System.Windows.Forms.TextBox txtExtParBVX2;
        private System.Windows.Forms.CheckBox chkExtParBVX2;
        private System.Windows.Forms.TextBox txtBVXValue2;
        private System.Windows.Forms.CheckBox chkBVXValue2;
        private System.Windows.Forms.CheckBox chkExtBVX2;
        private System.Windows.Forms.ComboBox cmbExtBVX2;
        private System.Windows.Forms.Label lblExtraValue;
        private System.Windows.Forms.TextBox txtExtParBVX1;
        private System.Windows.Forms.CheckBox chkExtParBVX1;
        private System.Windows.Forms.CheckBox cbLap;
        private System.Windows.Forms.Label lblLap;
        private System.Windows.Forms.CheckBox cbBirdsmouth;
        private System.Windows.Forms.Label lblBirdsmouth;
        private System.Windows.Forms.Label lblHousing;
        private System.Windows.Forms.CheckBox cbHousing;
        /// <summary>
        /// The class text boxes hold the class filter text per processing; getControlInfo copies
        /// them as entered, without splitting or checking them.
        /// </summary>
        private System.Windows.Forms.TextBox txtClassCutDouble;
        private System.Windows.Forms.CheckBox chkClassHousing;
        private System.Windows.Forms.TextBox txtClassHousing;
        private System.Windows.Forms.CheckBox chkClassBirdsmouth;
        private System.Windows.Forms.TextBox txtClassBirdsmouth;
        private System.Windows.Forms.CheckBox chkClassLap;
        private System.Windows.Forms.TextBox txtClassLap;
        private System.Windows.Forms.CheckBox chkClassSlot;
        private System.Windows.Forms.TextBox txtClassSlot;
        private System.Windows.Forms.CheckBox chkClassDrilling;
        private System.Windows.Forms.TextBox txtClassDrilling;
        private System.Windows.Forms.CheckBox chkClassCutValley;
        private System.Windows.Forms.TextBox txtClassCutValley;
        private System.Windows.Forms.CheckBox chkClassCutRidge;
        private System.Windows.Forms.TextBox txtClassCutRidge;
        private System.Windows.Forms.CheckBox chkClassCutLong;
        private System.Windows.Forms.TextBox txtClassCutLong;
        private System.Windows.Forms.CheckBox chkClassCutDouble;
        private System.Windows.Forms.Label lblCodeHousing;
        private System.Windows.Forms.Label lblCodeBirdsmouth;
        private System.Windows.Forms.Label lblCodeLap;
        private System.Windows.Forms.Label lblCodeSlot;
        private System.Windows.Forms.Label lblCodeDrilling;
        private System.Windows.Forms.Label lblCodes;
        private System.Windows.Forms.Label lblCodeCutValley;
        private System.Windows.Forms.Label lblCodeCutRidge;
        private System.Windows.Forms.Label lblCodeCutLong;
        private System.Windows.Forms.Label lblCodeCutDouble;
        private System.Windows.Forms.Label lblCodeCut;
        private System.Windows.Forms.Label lblClasses;
        private System.Windows.Forms.Panel panelButtons;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Label lblErrorMessage;
        private System.Windows.Forms.CheckBox cbBlockhouseHL;
        private System.Windows.Forms.Label lblBlockhouseHL;
        private System.Windows.Forms.Label lblCodeBlockhouseHL;
        private System.Windows.Forms.CheckBox chkBlockhouseHLClasses;
        private System.Windows.Forms.TextBox txtBlockhouseHLClasses;
        private System.Windows.Forms.ComboBox cmbShowLog;
        private System.Windows.Forms.CheckBox chkShowLog;
        private System.Windows.Forms.Label lblShowLog;
        private System.Windows.Forms.Label lblLogTypes;
        private System.Windows.Forms.CheckBox chkLogTypes;
        private System.Windows.Forms.ComboBox cmbLogTypes;
        private System.Windows.Forms.Button btnShowFile;
        private System.Windows.Forms.CheckBox chkOverWrite;
        private System.Windows.Forms.ComboBox cmbOverWrite;
        private System.Windows.Forms.Label lblOverWrite;
        private System.Windows.Forms.ComboBox cmbAxis;
        private System.Windows.Forms.Label lblAxis;
        private System.Windows.Forms.CheckBox chkAxis;

        public MainForm()
        {

            // The log window must exist before initializeRichTextBox runs, because that method
            // adds the box to logForm.Controls.
            logForm = new ToolWindowForm();
            error_log = this.initializeRichTextBox();
            // InitializeComponent builds the controls, and InitializeForm from the base class runs
            // after it so the controls exist when it works on them.
            InitializeComponent();
            this.InitializeForm();
            closeDialogDelegate = CloseMyDialog;

            TSEvents = new Events();
            // When Tekla Structures exits, the form closes through the delegate, which marshals
            // Close onto the form's thread with Invoke.
            TSEvents.TeklaStructuresExit += (() =>
            {
                closeDialogDelegate();
            });
            TSEvents.Register();

            dataModel = new Model();
            // Appends one item per eventType name after the single item added in
            // InitializeComponent, so index 0 is that first item and the enum names start at index
            // 1.
            foreach (ExportConstants.eventType eventType in Enum.GetValues(typeof(ExportConstants.eventType)))
                cmbLogTypes.Items.Add(eventType.ToString());

            // Without a live model connection, a localized error is shown and the whole process
            // exits with code -1 before the form is ever shown.
            if (!dataModel.GetConnectionStatus())
            {
                MessageBox.Show(ResourceBootstrap.LookupString(27461), ResourceBootstrap.LookupString(27518), MessageBoxButtons.OK, MessageBoxIcon.Error);
                Environment.Exit(-1);
            }

            // Runs once here so the value boxes and the log window match the combo selections
            // before the form appears.
            SetActionStatusLog();
            lblProductVersion.Text = ResourceBootstrap.LookupString(27409);
            lblVersionTS.Text = Constants.GetTSVersion();
            // Publishes this form to the static accessor only after every earlier step has
            // succeeded.
            instance = this;

        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // Localization is loaded first, because the log window title on the next line is
            // looked up through Localization.GetText.
            SetModelInfo();
            logForm.SetTitle(Localization.GetText(ResourceBootstrap.LookupString(27418)));
            logForm.Show(TeklaStructures.MainWindow);
            SetActionStatusLog();
            // Builds the export folder path from the model path plus a fixed subfolder and creates
            // the folder if needed; the default file name is appended only after that check.
            string exportPath = dataModel.GetInfo().ModelPath + ResourceBootstrap.LookupString(27587);
            if (!Directory.Exists(exportPath))
                Directory.CreateDirectory(exportPath);
            exportPath += ResourceBootstrap.LookupString(27626);
            // Only a text box still holding the default marker gets the generated path, so a path
            // loaded from saved settings is kept.
            if (txtExportPath.Text == Constants.DEF_STR)
            {
                SetAttributeValue(txtExportPath, exportPath);
                txtExportPath.Text = exportPath;
                txtExportPath.Select();
            }
            // Selecting every tab once in turn, then going back to the first, makes WinForms
            // create the controls of each tab page, which are otherwise created only when a page
            // is first shown.
            mainTab.SelectedIndex = 1;
            mainTab.SelectedIndex = 2;
            mainTab.SelectedIndex = 3;
            mainTab.SelectedIndex = 4;
            mainTab.SelectedIndex = 0;
        }

        /// <summary>
        /// Control for closes main form and log form
        /// </summary>
        public void CloseMyDialog()
        {
            // Invoke runs Close on the thread that owns the form, so this works even when the
            // caller runs on another thread, as the exit event handler may.
            Invoke(new MethodInvoker(Close));
        }

        /// <summary>
        /// The Apply button also calls btnApply2_Click, which is subscribed first in
        /// InitializeComponent, so the base Apply runs before this export.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            try
            {
                error_log.Clear();
                // Clearing the report ensures the finally block never saves the report of an
                // earlier run.
                reportFile = null;

                // Fills in the default path if the box still holds the default marker, so the
                // export never receives that marker as its path.
                SetDefaultExportPath();

                Model dataModel = new Model();

                // The helper gets the dialog values, a fresh model connection and this form.
                // Because reportFile is passed as out, it holds whatever the helper assigned even
                // if ExportToSc1 throws later, and the finally block then still saves it.
                new CutGeometryHelper(getControlInfo(), dataModel, this, out reportFile).ExportToSc1();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                // Runs on success and failure alike: focus goes back to the Tekla Structures main
                // window and any report is written to disk.
                TeklaStructures.MainWindow.Activate();
                if (reportFile != null)
                    reportFile.Save();
            }
        }

        /// <summary>
        /// Shows only the newest report line, so it must be called once after each line is added.
        /// The box is widened to 8 pixels per character of the longest line, e.g. 60 characters
        /// give 480 pixels.
        /// </summary>
        public void AddLogFormText(bool isSummary)
        {
            if (reportFile != null)
            {
                logForm.SuspendLayout();
                error_log.Size = new System.Drawing.Size(reportFile.MaxLineLength * 8, error_log.Height);
                string text = reportFile.Lines[reportFile.Lines.Count - 1];
                ShowLogMessage(text, isSummary);
                logForm.ResumeLayout();
            }
        }

        public void ShowLogMessage(string message, bool isSummary = false)
        {

            // Filters by the selected log type: index 0 shows every line not starting with '*',
            // index 1 only lines starting with 'I', and index 2 only lines starting with 'E'.
            if ((cmbLogTypes.SelectedIndex == 0 
                && message[0] != '*')
                || (cmbLogTypes.SelectedIndex == 1 
                && message[0] == 'I')
                || (cmbLogTypes.SelectedIndex == 2 
                && message[0] == 'E'))
            {
                if (isSummary)
                {
                    // A summary line is split at '['. For "Done [path]" the part before is
                    // appended in green and " [path]" in blue, followed by a newline.
                    string[] texts = message.Split('[');
                    error_log.SelectionColor = System.Drawing.Color.Green;
                    error_log.AppendText(texts[0]);
                    if (texts.Length > 1)
                    {
                        error_log.SelectionColor = System.Drawing.Color.Blue;
                        error_log.AppendText(" [" + texts[1] + Environment.NewLine);
                    }
                }
                else
                {
                    // Lines starting with 'I' are green and all others red; SelectionColor set at
                    // the end of the text colours the text appended next.
                    error_log.SelectionColor = (message[0] == 'I') ? System.Drawing.Color.Green : System.Drawing.Color.Red;
                    error_log.AppendText(message + Environment.NewLine);
                }
            }
        }

        /// <summary>
        /// Refresh log form info
        /// </summary>
        public void RefreshLogFormText()
        {
            // Rebuilds the whole log from the report, used when the log window is shown or the
            // type filter changes. Nothing happens before the first export.
            if (reportFile != null)
            {
                logForm.SuspendLayout();
                error_log.Size = new System.Drawing.Size(reportFile.MaxLineLength * 8, error_log.Height);
                error_log.Clear();

                for (int i = 0; i < reportFile.Lines.Count; ++i)
                {
                    string text = reportFile.Lines[i];
                    // Only the second-to-last line, when it starts with 'I', is drawn as a
                    // summary; with 10 lines that is index 8.
                    ShowLogMessage(text, text[0] == 'I' && i == reportFile.Lines.Count - 2);
                }
                logForm.ResumeLayout();
            }
        }

        /// <summary>
        /// Go to the end of the content of the log form
        /// </summary>
        private void error_log_TextChanged(object sender, EventArgs e)
        {
            // Moving the caret to the end and scrolling to it keeps the newest appended line in
            // view.
            error_log.SelectionStart = error_log.Text.Length;
            error_log.ScrollToCaret();
        }

        /// <summary>
        /// All information from a control
        /// </summary>
        private DialogData getControlInfo()
        {
            // Snapshot of all dialog settings, taken on the UI thread just before the export
            // starts.
            DialogData data = new DialogData();
            
            string assembl = System.Reflection.Assembly.GetAssembly(this.GetType()).FullName;
            // Assembly.FullName has the form "Name, Version=..., Culture=..., PublicKeyToken=...",
            // so the first comma-separated part is the plain assembly name.
            string versionProject = assembl.Split(',')[0];

            // The project info text joins the assembly name, the Tekla Structures version label
            // and the product version label, with the same looked-up separator between each.
            data.projectInfo = new TSProjectInfo(versionProject + ResourceBootstrap.LookupString(25837) + this.lblVersionTS.Text + ResourceBootstrap.LookupString(25837) + this.lblProductVersion.Text);
            data.exportPath = this.txtExportPath.Text;
            data.partFilter = this.cmbPartFilter.SelectedIndex;
            data.showLog = this.cmbShowLog.SelectedIndex;
            data.logEventTypes = this.cmbLogTypes.SelectedIndex;
            data.overwriteLog = this.cmbOverWrite.SelectedIndex;
            data.drawAxes = this.cmbAxis.SelectedIndex;

            data.extParBVX1Name = this.txtExtParBVX1.Text;
            data.extParBVX1Value = this.txtBVXValue1.Text;
            // Combo indexes 1 to 6 map to the parameter types in the order of the combo items.
            // Index 0, or -1 when nothing is selected, gives Empty. The same mapping repeats for
            // all five rows.
            if (cmbExtBVX1.SelectedIndex == 1)
                data.extraParBVX1Type = ExportConstants.ExtraParameterTypes.Class;
            else if (cmbExtBVX1.SelectedIndex == 2)
                data.extraParBVX1Type = ExportConstants.ExtraParameterTypes.Phase;
            else if (cmbExtBVX1.SelectedIndex == 3)
                data.extraParBVX1Type = ExportConstants.ExtraParameterTypes.LotNumber;
            else if (cmbExtBVX1.SelectedIndex == 4)
                data.extraParBVX1Type = ExportConstants.ExtraParameterTypes.GUIDNumber;
            else if (cmbExtBVX1.SelectedIndex == 5)
                data.extraParBVX1Type = ExportConstants.ExtraParameterTypes.UDA;
            else if (cmbExtBVX1.SelectedIndex == 6)
                data.extraParBVX1Type = ExportConstants.ExtraParameterTypes.Text;
            else
                data.extraParBVX1Type = ExportConstants.ExtraParameterTypes.Empty;

            data.extParBVX2Name = this.txtExtParBVX2.Text;
            data.extParBVX2Value = this.txtBVXValue2.Text;
            if (cmbExtBVX2.SelectedIndex == 1)
                data.extraParBVX2Type = ExportConstants.ExtraParameterTypes.Class;
            else if (cmbExtBVX2.SelectedIndex == 2)
                data.extraParBVX2Type = ExportConstants.ExtraParameterTypes.Phase;
            else if (cmbExtBVX2.SelectedIndex == 3)
                data.extraParBVX2Type = ExportConstants.ExtraParameterTypes.LotNumber;
            else if (cmbExtBVX2.SelectedIndex == 4)
                data.extraParBVX2Type = ExportConstants.ExtraParameterTypes.GUIDNumber;
            else if (cmbExtBVX2.SelectedIndex == 5)
                data.extraParBVX2Type = ExportConstants.ExtraParameterTypes.UDA;
            else if (cmbExtBVX2.SelectedIndex == 6)
                data.extraParBVX2Type = ExportConstants.ExtraParameterTypes.Text;
            else
                data.extraParBVX2Type = ExportConstants.ExtraParameterTypes.Empty;

            data.extParBVX3Name = this.txtExtParBVX3.Text;
            data.extParBVX3Value = this.txtBVXValue3.Text;
            if (cmbExtBVX3.SelectedIndex == 1)
                data.extraParBVX3Type = ExportConstants.ExtraParameterTypes.Class;
            else if (cmbExtBVX3.SelectedIndex == 2)
                data.extraParBVX3Type = ExportConstants.ExtraParameterTypes.Phase;
            else if (cmbExtBVX3.SelectedIndex == 3)
                data.extraParBVX3Type = ExportConstants.ExtraParameterTypes.LotNumber;
            else if (cmbExtBVX3.SelectedIndex == 4)
                data.extraParBVX3Type = ExportConstants.ExtraParameterTypes.GUIDNumber;
            else if (cmbExtBVX3.SelectedIndex == 5)
                data.extraParBVX3Type = ExportConstants.ExtraParameterTypes.UDA;
            else if (cmbExtBVX3.SelectedIndex == 6)
                data.extraParBVX3Type = ExportConstants.ExtraParameterTypes.Text;
            else
                data.extraParBVX3Type = ExportConstants.ExtraParameterTypes.Empty;

            data.extParBVX4Name = this.txtExtParBVX4.Text;
            data.extParBVX4Value = this.txtBVXValue4.Text;
            if (cmbExtBVX4.SelectedIndex == 1)
                data.extraParBVX4Type = ExportConstants.ExtraParameterTypes.Class;
            else if (cmbExtBVX4.SelectedIndex == 2)
                data.extraParBVX4Type = ExportConstants.ExtraParameterTypes.Phase;
            else if (cmbExtBVX4.SelectedIndex == 3)
                data.extraParBVX4Type = ExportConstants.ExtraParameterTypes.LotNumber;
            else if (cmbExtBVX4.SelectedIndex == 4)
                data.extraParBVX4Type = ExportConstants.ExtraParameterTypes.GUIDNumber;
            else if (cmbExtBVX4.SelectedIndex == 5)
                data.extraParBVX4Type = ExportConstants.ExtraParameterTypes.UDA;
            else if (cmbExtBVX4.SelectedIndex == 6)
                data.extraParBVX4Type = ExportConstants.ExtraParameterTypes.Text;
            else
                data.extraParBVX4Type = ExportConstants.ExtraParameterTypes.Empty;

            data.extParBVX5Name = this.txtExtParBVX5.Text;
            data.extParBVX5Value = this.txtBVXValue5.Text;
            if (cmbExtBVX5.SelectedIndex == 1)
                data.extraParBVX5Type = ExportConstants.ExtraParameterTypes.Class;
            else if (cmbExtBVX5.SelectedIndex == 2)
                data.extraParBVX5Type = ExportConstants.ExtraParameterTypes.Phase;
            else if (cmbExtBVX5.SelectedIndex == 3)
                data.extraParBVX5Type = ExportConstants.ExtraParameterTypes.LotNumber;
            else if (cmbExtBVX5.SelectedIndex == 4)
                data.extraParBVX5Type = ExportConstants.ExtraParameterTypes.GUIDNumber;
            else if (cmbExtBVX5.SelectedIndex == 5)
                data.extraParBVX5Type = ExportConstants.ExtraParameterTypes.UDA;
            else if (cmbExtBVX5.SelectedIndex == 6)
                data.extraParBVX5Type = ExportConstants.ExtraParameterTypes.Text;
            else
                data.extraParBVX5Type = ExportConstants.ExtraParameterTypes.Empty;

            // The processing check boxes switch each export type on or off, independently of the
            // class text boxes below.
            data.exportDrilling = this.cbDrilling.Checked;
            data.exportSlot = this.cbSlot.Checked;
            data.exportCut = this.cbCut.Checked;
            data.exportDoubleCut = this.cbCutDouble.Checked;
            data.exportLongCut = this.cbCutLong.Checked;
            data.exportRidgeCut = this.cbCutRidge.Checked;
            data.exportValleyCut = this.cbCutValley.Checked;
            
            data.exportLap = this.cbLap.Checked;
            data.exportBirdsMouth = this.cbBirdsmouth.Checked;
            data.exportHousing = this.cbHousing.Checked;
            data.exportBlockHouseHL = this.cbBlockhouseHL.Checked;

            data.drillingNames = this.txtClassDrilling.Text;
            data.slotNames = this.txtClassSlot.Text;
            data.lapNames = this.txtClassLap.Text;
            data.birdsMouthNames = this.txtClassBirdsmouth.Text;
            data.housingNames = this.txtClassHousing.Text;
            data.doubleCutNames = this.txtClassCutDouble.Text;
            data.longCutNames = this.txtClassCutLong.Text;
            data.ridgeCutNames = this.txtClassCutRidge.Text;
            data.valleyCutNames = this.txtClassCutValley.Text;
            data.blockHouseHLNames = this.txtBlockhouseHLClasses.Text;

            data.drillSectionPrefix = this.txtDrillSectionPrefix.Text;
            // The default marker in the diameter box maps to Constants.DEF instead of being
            // parsed.
            if (txtDrillMaxDiameter.Text != Constants.DEF_STR)
            {
                double drillMaxDiameter;
                // Commas are turned into dots and the text is parsed with the invariant culture,
                // so "12.5" and "12,5" both give 12.5 under any system culture. If parsing
                // fails, drillMaxDiameter keeps whatever default DialogData gives it.
                if (double.TryParse(txtDrillMaxDiameter.Text.Replace(',', '.'), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out drillMaxDiameter))
                    data.drillMaxDiameter = drillMaxDiameter;
            }
            else
                data.drillMaxDiameter = Constants.DEF;

            // The returned object is built afresh on each call, so later edits to the dialog do
            // not affect an export that is already running.
            return data;
        }

        /// <summary>
        /// Sets the appropriate localized texts into the dialog
        /// </summary>
        private void SetModelInfo()
        {
            // The advanced option fills path by reference; the empty string is the starting value
            // passed in.
            string path = "";
            Dialogs.SetSettings(string.Empty);
            // The language comes from the XS_LANGUAGE setting and must be set before the
            // localization file is loaded and applied.
            Localization.Language = (string)Tekla.Structures.Datatype.Settings.GetValue("XS_LANGUAGE");
            TeklaStructuresSettings.GetAdvancedOption(ResourceBootstrap.LookupString(24717), ref path);
            path = Path.Combine(path, ResourceBootstrap.LookupString(27521));
            // The same file is loaded into two localizers: the UIControls one translates this
            // form's controls now, and the Localization one serves later GetText calls such as the
            // log window title.
            Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.LoadFile(path);
            Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.Localize(this);
            Localization.LoadFile(path);
            lblProtectedLicense.Text = Constants.GetProtectedVersion();

        }

        /// <summary>
        /// On click - button "Close"
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Applies the dialog values
        /// </summary>
        private void btnApply2_Click(object sender, EventArgs e)
        {
            this.Apply();
        }

        /// <summary>
        /// On click - button "..."
        /// </summary>
        private void btnExportPath_Click(object sender, EventArgs e)
        {
            // The starting folder is the process's current directory plus the export subfolder,
            // not the model folder that Load uses.
            saveFileDialog.InitialDirectory = Directory.GetCurrentDirectory() + ResourceBootstrap.LookupString(27587);
            saveFileDialog.Filter = ResourceBootstrap.LookupString(27573);
            // Presets the chosen file to the current export path so the dialog opens on it; the
            // value comes back only through saveFileDialog_FileOk.
            saveFileDialog.FileName = txtExportPath.Text;
            saveFileDialog.FilterIndex = 1;
            saveFileDialog.ShowDialog();
        }

        private void saveFileDialog_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The export path box is read-only, so this handler is the only way the dialog lets
            // the user change the path.
            txtExportPath.Text = saveFileDialog.FileName;
            txtExportPath.Select();
        }

        /// <summary>
        /// Returns the form published at the end of the constructor, or null before that.
        /// </summary>
        public static MainForm TryToGetInstance()
        {
            if (instance != null)
                return instance;
            return null;
        }

        /// <summary>
        /// Show the number of exported parts to label
        /// </summary>
        public void SetExportLabel(int partsExported, int allPartsCount)
        {
            // Shows counts such as 3 and 10 joined by a looked-up separator; the bar is then set
            // to 3 out of 10.
            lblState.Text = partsExported.ToString() + ResourceBootstrap.LookupString(27742) + allPartsCount.ToString();
            lblState.Select();
            // Maximum is set before Value so that Value never exceeds the current maximum, which a
            // ProgressBar rejects with an exception.
            progressBarGeneral.Maximum = allPartsCount;
            progressBarGeneral.Value = partsExported;
            progressBarGeneral.Select();
            // Repaints the form at once so progress stays visible while the export runs on this
            // thread.
            this.Refresh();
        }

        /// <summary>
        /// Enables the extra value fields and shows or hides the log form
        /// </summary>
        private void SetActionStatusLog()
        {
            // The value box of each extra parameter is enabled only for combo indexes 5 and 6,
            // which getControlInfo maps to UDA and Text; every other type needs no typed value.
            if (cmbExtBVX1.SelectedIndex == 5 || cmbExtBVX1.SelectedIndex == 6)
                txtBVXValue1.Enabled = true;
            else
                txtBVXValue1.Enabled = false;
            if (cmbExtBVX2.SelectedIndex == 5 || cmbExtBVX2.SelectedIndex == 6)
                txtBVXValue2.Enabled = true;
            else
                txtBVXValue2.Enabled = false;
            if (cmbExtBVX3.SelectedIndex == 5 || cmbExtBVX3.SelectedIndex == 6)
                txtBVXValue3.Enabled = true;
            else
                txtBVXValue3.Enabled = false;
            if (cmbExtBVX4.SelectedIndex == 5 || cmbExtBVX4.SelectedIndex == 6)
                txtBVXValue4.Enabled = true;
            else
                txtBVXValue4.Enabled = false;
            if (cmbExtBVX5.SelectedIndex == 5 || cmbExtBVX5.SelectedIndex == 6)
                txtBVXValue5.Enabled = true;
            else
                txtBVXValue5.Enabled = false;

            // Showing the log places its window just right of this form; a form at (100, 50) that
            // is 660 wide puts the log at (760, 50).
            if (cmbShowLog.SelectedIndex == LOG_SHOW)
            {
                logForm.Location = new System.Drawing.Point(Location.X + Size.Width, Location.Y);
                cmbLogTypes.Enabled = true;
                chkLogTypes.Enabled = true;
                logForm.Visible = true;
                // The log is rebuilt on showing, because lines added while it was hidden may not
                // be on screen yet.
                this.RefreshLogFormText();
            }
            else
            {
                // With the log hidden, the log-type controls are disabled since the filter has
                // nothing to act on.
                cmbLogTypes.Enabled = false;
                chkLogTypes.Enabled = false;
                logForm.Visible = false;
            }
        }

        /// <param name="inputText">Text from exception</param>
        public void SetErrorLabelText(string inputText)
        {
            // Shows the given text on the button row; selecting the label is the same step
            // SetExportLabel performs on its label.
            lblErrorMessage.Text = inputText;
            lblErrorMessage.Select();
        }

        private void cmbShowLog_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A change in the show-log choice shows or hides the log window and updates the
            // controls that depend on it.
            SetActionStatusLog();
        }

        /// <summary>
        /// On change - cmb "Type of logs...": create log in log form
        /// </summary>
        private void cmbLogFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A new filter choice redraws the whole log from the stored report lines.
            RefreshLogFormText();
        }

        /// <summary>
        /// On change - combo box "Extra parameter 1"
        /// </summary>
        private void cmbExtBVX1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Recomputes the enabled state of all five value boxes, not only the first.
            SetActionStatusLog();
        }
        
        /// <summary>
        /// On change - combo box "Extra parameter 2"
        /// </summary>
        private void cmbExtBVX2_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetActionStatusLog();
        }

        /// <summary>
        /// On change - combo box "Extra parameter 3"
        /// </summary>
        private void cmbExtBVX3_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetActionStatusLog();
        }

        /// <summary>
        /// On change - combo box "Extra parameter 4"
        /// </summary>
        private void cmbExtBVX4_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetActionStatusLog();
        }

        /// <summary>
        /// On change - combo box "Extra parameter 5"
        /// </summary>
        private void cmbExtBVX5_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetActionStatusLog();
        }

        /// <summary>
        /// Like the combo handlers, this re-runs the shared enable and show logic.
        /// </summary>
        private void Extra_CheckedChanged(object sender, EventArgs e)
        {
            SetActionStatusLog();
        }

        private void Extra_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetActionStatusLog();
        }

        /// <summary>
        /// On click - button "Show file"
        /// Opens the report file of the export in its associated application
        /// </summary>
        private void btnShowFile_Click(object sender, EventArgs e)
        {
            ShowSMFFile();
        }

        /// <summary>
        /// Uses the latest report's own path when one exists; otherwise it derives the path from
        /// the export path, e.g. "C:\m\out\a.ext" becomes the folder "C:\m\out" plus "a" and a
        /// fixed suffix.
        /// </summary>
        private void ShowSMFFile()
        {
            string filePath;
            if (reportFile != null)
            {
                filePath = reportFile.FilePath;
            }

            else
            {
                string argPath = Path.GetDirectoryName(txtExportPath.Text);
                string argFileName = Path.GetFileNameWithoutExtension(txtExportPath.Text) + ResourceBootstrap.LookupString(26482);
                filePath = Path.Combine(argPath, argFileName);
            }
            // Nothing is opened when no report file exists yet at that path.
            if (File.Exists(filePath))
            {
                System.Diagnostics.Process.Start(filePath);
            }
        }

        /// <summary>
        /// The log window is a separate form, so it is disposed here to close it together with this
        /// dialog.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (logForm != null)
            {
                this.Focus();
                logForm.Dispose();
            }
        }

        private void MainForm_Shown(object sender, EventArgs e)
        {
            // Runs again after the form is shown, so the default path is set even when Load left
            // the default marker in place.
            SetDefaultExportPath();
        }

        /// <summary>
        /// Sets the export path into the model folder when no path is given
        /// </summary>
        private void SetDefaultExportPath()
        {
            // Builds the same path as MainForm_Load but does not create the folder, so the folder
            // comes only from Load.
            string exportPath = dataModel.GetInfo().ModelPath + ResourceBootstrap.LookupString(27587);
            exportPath = exportPath + ResourceBootstrap.LookupString(27626);
            if (txtExportPath.Text == Constants.DEF_STR)
            {
                SetAttributeValue(txtExportPath, exportPath);
                txtExportPath.Text = exportPath;
                txtExportPath.Select();
            }
        }

        /// <summary>
        /// Initialize rich text box for differet log types.
        /// </summary>
        /// <returns>Rich text box.</returns>
        private RichTextBox initializeRichTextBox()
        {
            // The box is sized and styled here in code, not in InitializeComponent, because it
            // lives on the separate log window.
            RichTextBox error_log = new RichTextBox();

            error_log.Location = new System.Drawing.Point(0, 0);
            error_log.MinimumSize = new System.Drawing.Size(330, 420);
            error_log.BackColor = System.Drawing.Color.White;
            error_log.ForeColor = System.Drawing.Color.Black;
            error_log.Name = "error_log";
            error_log.Font = new System.Drawing.Font("Arial", 9F);
            // Hooks the auto-scroll handler so each appended line scrolls into view.
            error_log.TextChanged += new System.EventHandler(this.error_log_TextChanged);

            error_log.TabStop = false;
            error_log.ReadOnly = true;
            error_log.Cursor = System.Windows.Forms.Cursors.Arrow;
            error_log.Multiline = true;
            error_log.ScrollBars = RichTextBoxScrollBars.Vertical;

            // Adds the box to the log window and returns it to the constructor, which stores it in
            // error_log.
            logForm.Controls.Add(error_log);
            return error_log;
        }

        private void Extra_TextChanged(object sender, EventArgs e)
        {
            SetActionStatusLog();
        }

        /// <summary>
        /// This function is used for resizing log form together with window.
        /// </summary>
        private void MainForm_Resize(object sender, EventArgs e)
        {
            // Minimizing or restoring this form does the same to the log window. A maximized state
            // is not mirrored, and the form disables its maximize box.
            FormWindowState currentState = WindowState;
            switch (currentState)
            {
                case FormWindowState.Minimized:
                    logForm.WindowState = FormWindowState.Minimized;
                    break;
                case FormWindowState.Normal:
                    logForm.WindowState = FormWindowState.Normal;
                    break;
            };
        }

        /// <summary>
        /// Disposes the designer components container before the base form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the five tabs in the order General, Extra parameters, Processings, Drilling and
        /// About, which are indexes 0 to 4. The structuresExtender calls give the value controls
        /// attribute, type and bind-property names, and SetIsFilter marks the check boxes paired
        /// with them. The Apply button gets btnApply2_Click and then btnApply_Click, and handlers
        /// run in that order.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.saveLoad = new Tekla.Structures.Dialog.UIControls.SaveLoad();
            this.mainTab = new System.Windows.Forms.TabControl();
            this.tabGeneral = new System.Windows.Forms.TabPage();
            this.lblAxis = new System.Windows.Forms.Label();
            this.chkAxis = new System.Windows.Forms.CheckBox();
            this.cmbAxis = new System.Windows.Forms.ComboBox();
            this.chkOverWrite = new System.Windows.Forms.CheckBox();
            this.cmbOverWrite = new System.Windows.Forms.ComboBox();
            this.lblOverWrite = new System.Windows.Forms.Label();
            this.lblLogTypes = new System.Windows.Forms.Label();
            this.chkLogTypes = new System.Windows.Forms.CheckBox();
            this.cmbLogTypes = new System.Windows.Forms.ComboBox();
            this.cmbShowLog = new System.Windows.Forms.ComboBox();
            this.chkShowLog = new System.Windows.Forms.CheckBox();
            this.lblShowLog = new System.Windows.Forms.Label();
            this.lblState = new System.Windows.Forms.Label();
            this.progressBarGeneral = new System.Windows.Forms.ProgressBar();
            this.grpExportPath = new System.Windows.Forms.GroupBox();
            this.btnExportPath = new System.Windows.Forms.Button();
            this.txtExportPath = new System.Windows.Forms.TextBox();
            this.chkPartFilter = new System.Windows.Forms.CheckBox();
            this.cmbPartFilter = new System.Windows.Forms.ComboBox();
            this.lblPartFilter = new System.Windows.Forms.Label();
            this.tabExtraParameters = new System.Windows.Forms.TabPage();
            this.txtExtParBVX5 = new System.Windows.Forms.TextBox();
            this.chkExtParBVX5 = new System.Windows.Forms.CheckBox();
            this.txtBVXValue5 = new System.Windows.Forms.TextBox();
            this.chkBVXValue5 = new System.Windows.Forms.CheckBox();
            this.chkExtBVX5 = new System.Windows.Forms.CheckBox();
            this.cmbExtBVX5 = new System.Windows.Forms.ComboBox();
            this.txtExtParBVX4 = new System.Windows.Forms.TextBox();
            this.chkExtParBVX4 = new System.Windows.Forms.CheckBox();
            this.txtBVXValue4 = new System.Windows.Forms.TextBox();
            this.chkBVXValue4 = new System.Windows.Forms.CheckBox();
            this.chkExtBVX4 = new System.Windows.Forms.CheckBox();
            this.cmbExtBVX4 = new System.Windows.Forms.ComboBox();
            this.txtExtParBVX3 = new System.Windows.Forms.TextBox();
            this.chkExtParBVX3 = new System.Windows.Forms.CheckBox();
            this.txtBVXValue3 = new System.Windows.Forms.TextBox();
            this.chkBVXValue3 = new System.Windows.Forms.CheckBox();
            this.chkExtBVX3 = new System.Windows.Forms.CheckBox();
            this.cmbExtBVX3 = new System.Windows.Forms.ComboBox();
            this.txtExtParBVX2 = new System.Windows.Forms.TextBox();
            this.chkExtParBVX2 = new System.Windows.Forms.CheckBox();
            this.txtBVXValue2 = new System.Windows.Forms.TextBox();
            this.chkBVXValue2 = new System.Windows.Forms.CheckBox();
            this.chkExtBVX2 = new System.Windows.Forms.CheckBox();
            this.cmbExtBVX2 = new System.Windows.Forms.ComboBox();
            this.lblExtraValue = new System.Windows.Forms.Label();
            this.txtExtParBVX1 = new System.Windows.Forms.TextBox();
            this.chkExtParBVX1 = new System.Windows.Forms.CheckBox();
            this.txtBVXValue1 = new System.Windows.Forms.TextBox();
            this.chkBVXValue1 = new System.Windows.Forms.CheckBox();
            this.chkExtBVX1 = new System.Windows.Forms.CheckBox();
            this.cmbExtBVX1 = new System.Windows.Forms.ComboBox();
            this.lblExtraParameter = new System.Windows.Forms.Label();
            this.tabProcessings = new System.Windows.Forms.TabPage();
            this.cbBlockhouseHL = new System.Windows.Forms.CheckBox();
            this.lblBlockhouseHL = new System.Windows.Forms.Label();
            this.lblCodeBlockhouseHL = new System.Windows.Forms.Label();
            this.chkBlockhouseHLClasses = new System.Windows.Forms.CheckBox();
            this.txtBlockhouseHLClasses = new System.Windows.Forms.TextBox();
            this.lblClasses = new System.Windows.Forms.Label();
            this.lblCodeCutValley = new System.Windows.Forms.Label();
            this.lblCodeCutRidge = new System.Windows.Forms.Label();
            this.lblCodeCutLong = new System.Windows.Forms.Label();
            this.lblCodeCutDouble = new System.Windows.Forms.Label();
            this.lblCodeCut = new System.Windows.Forms.Label();
            this.lblCodeHousing = new System.Windows.Forms.Label();
            this.lblCodeBirdsmouth = new System.Windows.Forms.Label();
            this.lblCodeLap = new System.Windows.Forms.Label();
            this.lblCodeSlot = new System.Windows.Forms.Label();
            this.lblCodeDrilling = new System.Windows.Forms.Label();
            this.lblCodes = new System.Windows.Forms.Label();
            this.chkClassCutValley = new System.Windows.Forms.CheckBox();
            this.txtClassCutValley = new System.Windows.Forms.TextBox();
            this.chkClassCutRidge = new System.Windows.Forms.CheckBox();
            this.txtClassCutRidge = new System.Windows.Forms.TextBox();
            this.chkClassCutLong = new System.Windows.Forms.CheckBox();
            this.txtClassCutLong = new System.Windows.Forms.TextBox();
            this.chkClassCutDouble = new System.Windows.Forms.CheckBox();
            this.txtClassCutDouble = new System.Windows.Forms.TextBox();
            this.chkClassHousing = new System.Windows.Forms.CheckBox();
            this.txtClassHousing = new System.Windows.Forms.TextBox();
            this.chkClassBirdsmouth = new System.Windows.Forms.CheckBox();
            this.txtClassBirdsmouth = new System.Windows.Forms.TextBox();
            this.chkClassLap = new System.Windows.Forms.CheckBox();
            this.txtClassLap = new System.Windows.Forms.TextBox();
            this.chkClassSlot = new System.Windows.Forms.CheckBox();
            this.txtClassSlot = new System.Windows.Forms.TextBox();
            this.chkClassDrilling = new System.Windows.Forms.CheckBox();
            this.txtClassDrilling = new System.Windows.Forms.TextBox();
            this.lblHousing = new System.Windows.Forms.Label();
            this.cbHousing = new System.Windows.Forms.CheckBox();
            this.cbBirdsmouth = new System.Windows.Forms.CheckBox();
            this.lblBirdsmouth = new System.Windows.Forms.Label();
            this.cbLap = new System.Windows.Forms.CheckBox();
            this.lblLap = new System.Windows.Forms.Label();
            this.lblCutValley = new System.Windows.Forms.Label();
            this.cbCutValley = new System.Windows.Forms.CheckBox();
            this.lblCutRidge = new System.Windows.Forms.Label();
            this.cbCutRidge = new System.Windows.Forms.CheckBox();
            this.lblCutLong = new System.Windows.Forms.Label();
            this.cbCutLong = new System.Windows.Forms.CheckBox();
            this.lblCutDouble = new System.Windows.Forms.Label();
            this.cbCutDouble = new System.Windows.Forms.CheckBox();
            this.cbCut = new System.Windows.Forms.CheckBox();
            this.lblCut = new System.Windows.Forms.Label();
            this.lblSeparator = new System.Windows.Forms.Label();
            this.cbSlot = new System.Windows.Forms.CheckBox();
            this.lblSlot = new System.Windows.Forms.Label();
            this.cbDrilling = new System.Windows.Forms.CheckBox();
            this.lblDrilling = new System.Windows.Forms.Label();
            this.lblProcessing = new System.Windows.Forms.Label();
            this.tabDrilling = new System.Windows.Forms.TabPage();
            this.grpDrilling = new System.Windows.Forms.GroupBox();
            this.lblDrillSectionPrefix = new System.Windows.Forms.Label();
            this.chkDrillMaxDiameter = new System.Windows.Forms.CheckBox();
            this.txtDrillSectionPrefix = new System.Windows.Forms.TextBox();
            this.txtDrillMaxDiameter = new System.Windows.Forms.TextBox();
            this.chkDrillSectionPrefix = new System.Windows.Forms.CheckBox();
            this.lblDrillMaxDiameter = new System.Windows.Forms.Label();
            this.tabAbout = new System.Windows.Forms.TabPage();
            this.lblProtectedLicense = new System.Windows.Forms.Label();
            this.lblProductVersion = new System.Windows.Forms.Label();
            this.lblProductVersionCaption = new System.Windows.Forms.Label();
            this.pictureLogo = new System.Windows.Forms.PictureBox();
            this.lblVersionTS = new System.Windows.Forms.Label();
            this.lblVersionTSCaption = new System.Windows.Forms.Label();
            this.tableLayoutMain = new System.Windows.Forms.TableLayoutPanel();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.btnShowFile = new System.Windows.Forms.Button();
            this.lblErrorMessage = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.mainTab.SuspendLayout();
            this.tabGeneral.SuspendLayout();
            this.grpExportPath.SuspendLayout();
            this.tabExtraParameters.SuspendLayout();
            this.tabProcessings.SuspendLayout();
            this.tabDrilling.SuspendLayout();
            this.grpDrilling.SuspendLayout();
            this.tabAbout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureLogo)).BeginInit();
            this.tableLayoutMain.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.structuresExtender.SetAttributeName(this.tableLayoutPanel, null);
            this.structuresExtender.SetAttributeTypeName(this.tableLayoutPanel, null);
            this.structuresExtender.SetBindPropertyName(this.tableLayoutPanel, null);
            this.tableLayoutPanel.ColumnCount = 4;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Name = ResourceBootstrap.LookupString(27649);
            this.tableLayoutPanel.RowCount = 8;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(200, 100);
            this.tableLayoutPanel.TabIndex = 0;
            // 
            // saveLoad
            // 
            this.structuresExtender.SetAttributeName(this.saveLoad, null);
            this.structuresExtender.SetAttributeTypeName(this.saveLoad, null);
            this.saveLoad.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.structuresExtender.SetBindPropertyName(this.saveLoad, null);
            this.saveLoad.Dock = System.Windows.Forms.DockStyle.Top;
            this.saveLoad.HelpFileType = Tekla.Structures.Dialog.UIControls.SaveLoad.HelpFileTypeEnum.General;
            this.saveLoad.HelpKeyword = "";
            this.saveLoad.HelpUrl = "";
            this.saveLoad.Location = new System.Drawing.Point(3, 3);
            this.saveLoad.Name = ResourceBootstrap.LookupString(27667);
            this.saveLoad.SaveAsText = "";
            this.saveLoad.Size = new System.Drawing.Size(648, 24);
            this.saveLoad.TabIndex = 0;
            this.saveLoad.UserDefinedHelpFilePath = null;
            // 
            // mainTab
            // 
            this.structuresExtender.SetAttributeName(this.mainTab, null);
            this.structuresExtender.SetAttributeTypeName(this.mainTab, null);
            this.structuresExtender.SetBindPropertyName(this.mainTab, null);
            this.mainTab.Controls.Add(this.tabGeneral);
            this.mainTab.Controls.Add(this.tabExtraParameters);
            this.mainTab.Controls.Add(this.tabProcessings);
            this.mainTab.Controls.Add(this.tabDrilling);
            this.mainTab.Controls.Add(this.tabAbout);
            this.mainTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTab.Location = new System.Drawing.Point(3, 33);
            this.mainTab.Name = ResourceBootstrap.LookupString(27677);
            this.mainTab.SelectedIndex = 0;
            this.mainTab.Size = new System.Drawing.Size(648, 348);
            this.mainTab.TabIndex = 18;
            // 
            // tabGeneral
            // 
            this.structuresExtender.SetAttributeName(this.tabGeneral, null);
            this.structuresExtender.SetAttributeTypeName(this.tabGeneral, null);
            this.structuresExtender.SetBindPropertyName(this.tabGeneral, null);
            this.tabGeneral.Controls.Add(this.lblAxis);
            this.tabGeneral.Controls.Add(this.chkAxis);
            this.tabGeneral.Controls.Add(this.cmbAxis);
            this.tabGeneral.Controls.Add(this.chkOverWrite);
            this.tabGeneral.Controls.Add(this.cmbOverWrite);
            this.tabGeneral.Controls.Add(this.lblOverWrite);
            this.tabGeneral.Controls.Add(this.lblLogTypes);
            this.tabGeneral.Controls.Add(this.chkLogTypes);
            this.tabGeneral.Controls.Add(this.cmbLogTypes);
            this.tabGeneral.Controls.Add(this.cmbShowLog);
            this.tabGeneral.Controls.Add(this.chkShowLog);
            this.tabGeneral.Controls.Add(this.lblShowLog);
            this.tabGeneral.Controls.Add(this.lblState);
            this.tabGeneral.Controls.Add(this.progressBarGeneral);
            this.tabGeneral.Controls.Add(this.grpExportPath);
            this.tabGeneral.Controls.Add(this.chkPartFilter);
            this.tabGeneral.Controls.Add(this.cmbPartFilter);
            this.tabGeneral.Controls.Add(this.lblPartFilter);
            this.tabGeneral.Location = new System.Drawing.Point(4, 22);
            this.tabGeneral.Name = ResourceBootstrap.LookupString(27689);
            this.tabGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tabGeneral.Size = new System.Drawing.Size(640, 322);
            this.tabGeneral.TabIndex = 2;
            this.tabGeneral.Text = ResourceBootstrap.LookupString(27703);
            this.tabGeneral.UseVisualStyleBackColor = true;
            // 
            // lblAxis
            // 
            this.structuresExtender.SetAttributeName(this.lblAxis, null);
            this.structuresExtender.SetAttributeTypeName(this.lblAxis, null);
            this.lblAxis.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblAxis, null);
            this.lblAxis.Location = new System.Drawing.Point(12, 36);
            this.lblAxis.Name = ResourceBootstrap.LookupString(27847);
            this.lblAxis.Size = new System.Drawing.Size(82, 13);
            this.lblAxis.TabIndex = 21;
            this.lblAxis.Text = ResourceBootstrap.LookupString(27859);
            // 
            // chkAxis
            // 
            this.structuresExtender.SetAttributeName(this.chkAxis, ResourceBootstrap.LookupString(27872));
            this.structuresExtender.SetAttributeTypeName(this.chkAxis, null);
            this.chkAxis.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.chkAxis, null);
            this.chkAxis.Checked = true;
            this.chkAxis.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.chkAxis, true);
            this.chkAxis.Location = new System.Drawing.Point(137, 36);
            this.chkAxis.Name = ResourceBootstrap.LookupString(27883);
            this.chkAxis.Size = new System.Drawing.Size(15, 14);
            this.chkAxis.TabIndex = 20;
            this.chkAxis.UseVisualStyleBackColor = true;
            // 
            // cmbAxis
            // 
            this.structuresExtender.SetAttributeName(this.cmbAxis, ResourceBootstrap.LookupString(27872));
            this.structuresExtender.SetAttributeTypeName(this.cmbAxis, ResourceBootstrap.LookupString(27895));
            this.structuresExtender.SetBindPropertyName(this.cmbAxis, ResourceBootstrap.LookupString(27903));
            this.cmbAxis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAxis.FormattingEnabled = true;
            this.cmbAxis.Items.AddRange(new object[] {
            ResourceBootstrap.LookupString(27789),
            ResourceBootstrap.LookupString(27796)});
            this.cmbAxis.Location = new System.Drawing.Point(158, 33);
            this.cmbAxis.Name = ResourceBootstrap.LookupString(27804);
            this.cmbAxis.Size = new System.Drawing.Size(101, 21);
            this.cmbAxis.TabIndex = 19;
            // 
            // chkOverWrite
            // 
            this.structuresExtender.SetAttributeName(this.chkOverWrite, ResourceBootstrap.LookupString(27817));
            this.structuresExtender.SetAttributeTypeName(this.chkOverWrite, null);
            this.chkOverWrite.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.chkOverWrite, null);
            this.chkOverWrite.Checked = true;
            this.chkOverWrite.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.chkOverWrite, true);
            this.chkOverWrite.Location = new System.Drawing.Point(137, 137);
            this.chkOverWrite.Name = ResourceBootstrap.LookupString(27828);
            this.chkOverWrite.Size = new System.Drawing.Size(15, 14);
            this.chkOverWrite.TabIndex = 18;
            this.chkOverWrite.UseVisualStyleBackColor = true;
            // 
            // cmbOverWrite
            // 
            this.structuresExtender.SetAttributeName(this.cmbOverWrite, ResourceBootstrap.LookupString(27817));
            this.structuresExtender.SetAttributeTypeName(this.cmbOverWrite, ResourceBootstrap.LookupString(27895));
            this.structuresExtender.SetBindPropertyName(this.cmbOverWrite, ResourceBootstrap.LookupString(27903));
            this.cmbOverWrite.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOverWrite.FormattingEnabled = true;
            this.cmbOverWrite.Items.AddRange(new object[] {
            ResourceBootstrap.LookupString(27789),
            ResourceBootstrap.LookupString(27796)});
            this.cmbOverWrite.Location = new System.Drawing.Point(158, 134);
            this.cmbOverWrite.Name = ResourceBootstrap.LookupString(27972);
            this.cmbOverWrite.Size = new System.Drawing.Size(101, 21);
            this.cmbOverWrite.TabIndex = 17;
            // 
            // lblOverWrite
            // 
            this.structuresExtender.SetAttributeName(this.lblOverWrite, null);
            this.structuresExtender.SetAttributeTypeName(this.lblOverWrite, null);
            this.lblOverWrite.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblOverWrite, null);
            this.lblOverWrite.Location = new System.Drawing.Point(12, 137);
            this.lblOverWrite.Name = ResourceBootstrap.LookupString(27989);
            this.lblOverWrite.Size = new System.Drawing.Size(113, 13);
            this.lblOverWrite.TabIndex = 16;
            this.lblOverWrite.Text = ResourceBootstrap.LookupString(27993);
            // 
            // lblLogTypes
            // 
            this.structuresExtender.SetAttributeName(this.lblLogTypes, null);
            this.structuresExtender.SetAttributeTypeName(this.lblLogTypes, null);
            this.lblLogTypes.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblLogTypes, null);
            this.lblLogTypes.Location = new System.Drawing.Point(12, 110);
            this.lblLogTypes.Name = ResourceBootstrap.LookupString(28017);
            this.lblLogTypes.Size = new System.Drawing.Size(120, 13);
            this.lblLogTypes.TabIndex = 15;
            this.lblLogTypes.Text = ResourceBootstrap.LookupString(28022);
            // 
            // chkLogTypes
            // 
            this.structuresExtender.SetAttributeName(this.chkLogTypes, ResourceBootstrap.LookupString(27916));
            this.structuresExtender.SetAttributeTypeName(this.chkLogTypes, null);
            this.chkLogTypes.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.chkLogTypes, null);
            this.chkLogTypes.Checked = true;
            this.chkLogTypes.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.chkLogTypes, true);
            this.chkLogTypes.Location = new System.Drawing.Point(138, 110);
            this.chkLogTypes.Name = ResourceBootstrap.LookupString(27930);
            this.chkLogTypes.Size = new System.Drawing.Size(15, 14);
            this.chkLogTypes.TabIndex = 14;
            this.chkLogTypes.UseVisualStyleBackColor = true;
            // 
            // cmbLogTypes
            // 
            this.structuresExtender.SetAttributeName(this.cmbLogTypes, ResourceBootstrap.LookupString(27916));
            this.structuresExtender.SetAttributeTypeName(this.cmbLogTypes, ResourceBootstrap.LookupString(27895));
            this.structuresExtender.SetBindPropertyName(this.cmbLogTypes, ResourceBootstrap.LookupString(27903));
            this.cmbLogTypes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLogTypes.FormattingEnabled = true;
            this.cmbLogTypes.Items.AddRange(new object[] {
            ResourceBootstrap.LookupString(27949)});
            this.cmbLogTypes.Location = new System.Drawing.Point(159, 107);
            this.cmbLogTypes.Name = ResourceBootstrap.LookupString(27956);
            this.cmbLogTypes.Size = new System.Drawing.Size(100, 21);
            this.cmbLogTypes.TabIndex = 13;
            this.cmbLogTypes.SelectedIndexChanged += new System.EventHandler(this.cmbLogFilter_SelectedIndexChanged);
            // 
            // cmbShowLog
            // 
            this.structuresExtender.SetAttributeName(this.cmbShowLog, ResourceBootstrap.LookupString(28100));
            this.structuresExtender.SetAttributeTypeName(this.cmbShowLog, ResourceBootstrap.LookupString(27895));
            this.structuresExtender.SetBindPropertyName(this.cmbShowLog, ResourceBootstrap.LookupString(27903));
            this.cmbShowLog.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbShowLog.FormattingEnabled = true;
            this.cmbShowLog.Items.AddRange(new object[] {
            ResourceBootstrap.LookupString(27796),
            ResourceBootstrap.LookupString(27789)});
            this.cmbShowLog.Location = new System.Drawing.Point(158, 80);
            this.cmbShowLog.Name = ResourceBootstrap.LookupString(28108);
            this.cmbShowLog.Size = new System.Drawing.Size(101, 21);
            this.cmbShowLog.TabIndex = 12;
            this.cmbShowLog.SelectedIndexChanged += new System.EventHandler(this.cmbShowLog_SelectedIndexChanged);
            // 
            // chkShowLog
            // 
            this.structuresExtender.SetAttributeName(this.chkShowLog, ResourceBootstrap.LookupString(28100));
            this.structuresExtender.SetAttributeTypeName(this.chkShowLog, null);
            this.chkShowLog.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.chkShowLog, null);
            this.chkShowLog.Checked = true;
            this.chkShowLog.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.chkShowLog, true);
            this.chkShowLog.Location = new System.Drawing.Point(138, 83);
            this.chkShowLog.Name = ResourceBootstrap.LookupString(28118);
            this.chkShowLog.Size = new System.Drawing.Size(15, 14);
            this.chkShowLog.TabIndex = 11;
            this.chkShowLog.UseVisualStyleBackColor = true;
            // 
            // lblShowLog
            // 
            this.structuresExtender.SetAttributeName(this.lblShowLog, null);
            this.structuresExtender.SetAttributeTypeName(this.lblShowLog, null);
            this.lblShowLog.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblShowLog, null);
            this.lblShowLog.Location = new System.Drawing.Point(12, 83);
            this.lblShowLog.Name = ResourceBootstrap.LookupString(28131);
            this.lblShowLog.Size = new System.Drawing.Size(76, 13);
            this.lblShowLog.TabIndex = 10;
            this.lblShowLog.Text = ResourceBootstrap.LookupString(28140);
            // 
            // lblState
            // 
            this.structuresExtender.SetAttributeName(this.lblState, null);
            this.structuresExtender.SetAttributeTypeName(this.lblState, null);
            this.lblState.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblState, null);
            this.lblState.Location = new System.Drawing.Point(306, 285);
            this.lblState.Name = ResourceBootstrap.LookupString(28154);
            this.lblState.Size = new System.Drawing.Size(30, 13);
            this.lblState.TabIndex = 9;
            this.lblState.Text = ResourceBootstrap.LookupString(28036);
            // 
            // progressBarGeneral
            // 
            this.structuresExtender.SetAttributeName(this.progressBarGeneral, null);
            this.structuresExtender.SetAttributeTypeName(this.progressBarGeneral, null);
            this.structuresExtender.SetBindPropertyName(this.progressBarGeneral, null);
            this.progressBarGeneral.Location = new System.Drawing.Point(15, 259);
            this.progressBarGeneral.Name = ResourceBootstrap.LookupString(28042);
            this.progressBarGeneral.Size = new System.Drawing.Size(613, 23);
            this.progressBarGeneral.Step = 1;
            this.progressBarGeneral.TabIndex = 8;
            // 
            // grpExportPath
            // 
            this.structuresExtender.SetAttributeName(this.grpExportPath, null);
            this.structuresExtender.SetAttributeTypeName(this.grpExportPath, null);
            this.structuresExtender.SetBindPropertyName(this.grpExportPath, null);
            this.grpExportPath.Controls.Add(this.btnExportPath);
            this.grpExportPath.Controls.Add(this.txtExportPath);
            this.grpExportPath.Location = new System.Drawing.Point(9, 205);
            this.grpExportPath.Name = ResourceBootstrap.LookupString(28059);
            this.grpExportPath.Size = new System.Drawing.Size(625, 48);
            this.grpExportPath.TabIndex = 9;
            this.grpExportPath.TabStop = false;
            this.grpExportPath.Text = ResourceBootstrap.LookupString(28073);
            // 
            // btnExportPath
            // 
            this.structuresExtender.SetAttributeName(this.btnExportPath, null);
            this.structuresExtender.SetAttributeTypeName(this.btnExportPath, null);
            this.structuresExtender.SetBindPropertyName(this.btnExportPath, null);
            this.btnExportPath.Location = new System.Drawing.Point(585, 17);
            this.btnExportPath.Name = ResourceBootstrap.LookupString(28088);
            this.btnExportPath.Size = new System.Drawing.Size(34, 23);
            this.btnExportPath.TabIndex = 2;
            this.btnExportPath.Text = ResourceBootstrap.LookupString(26258);
            this.btnExportPath.UseVisualStyleBackColor = true;
            this.btnExportPath.Click += new System.EventHandler(this.btnExportPath_Click);
            // 
            // txtExportPath
            // 
            this.structuresExtender.SetAttributeName(this.txtExportPath, ResourceBootstrap.LookupString(28224));
            this.structuresExtender.SetAttributeTypeName(this.txtExportPath, ResourceBootstrap.LookupString(28237));
            this.structuresExtender.SetBindPropertyName(this.txtExportPath, ResourceBootstrap.LookupString(28242));
            this.txtExportPath.Location = new System.Drawing.Point(6, 19);
            this.txtExportPath.Name = ResourceBootstrap.LookupString(28249);
            this.txtExportPath.ReadOnly = true;
            this.txtExportPath.Size = new System.Drawing.Size(567, 20);
            this.txtExportPath.TabIndex = 1;
            // 
            // chkPartFilter
            // 
            this.structuresExtender.SetAttributeName(this.chkPartFilter, ResourceBootstrap.LookupString(28263));
            this.structuresExtender.SetAttributeTypeName(this.chkPartFilter, null);
            this.chkPartFilter.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.chkPartFilter, null);
            this.chkPartFilter.Checked = true;
            this.chkPartFilter.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.chkPartFilter, true);
            this.chkPartFilter.Location = new System.Drawing.Point(138, 9);
            this.chkPartFilter.Name = ResourceBootstrap.LookupString(28272);
            this.chkPartFilter.Size = new System.Drawing.Size(15, 14);
            this.chkPartFilter.TabIndex = 1;
            this.chkPartFilter.UseVisualStyleBackColor = true;
            // 
            // cmbPartFilter
            // 
            this.structuresExtender.SetAttributeName(this.cmbPartFilter, ResourceBootstrap.LookupString(28263));
            this.structuresExtender.SetAttributeTypeName(this.cmbPartFilter, ResourceBootstrap.LookupString(27895));
            this.structuresExtender.SetBindPropertyName(this.cmbPartFilter, ResourceBootstrap.LookupString(27903));
            this.cmbPartFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPartFilter.FormattingEnabled = true;
            this.cmbPartFilter.Items.AddRange(new object[] {
            ResourceBootstrap.LookupString(28286),
            ResourceBootstrap.LookupString(28178)});
            this.cmbPartFilter.Location = new System.Drawing.Point(158, 6);
            this.cmbPartFilter.Name = ResourceBootstrap.LookupString(28195);
            this.cmbPartFilter.Size = new System.Drawing.Size(101, 21);
            this.cmbPartFilter.TabIndex = 2;
            // 
            // lblPartFilter
            // 
            this.structuresExtender.SetAttributeName(this.lblPartFilter, null);
            this.structuresExtender.SetAttributeTypeName(this.lblPartFilter, null);
            this.lblPartFilter.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblPartFilter, null);
            this.lblPartFilter.Location = new System.Drawing.Point(12, 9);
            this.lblPartFilter.Name = ResourceBootstrap.LookupString(28206);
            this.lblPartFilter.Size = new System.Drawing.Size(59, 13);
            this.lblPartFilter.TabIndex = 0;
            this.lblPartFilter.Text = ResourceBootstrap.LookupString(28220);
            // 
            // tabExtraParameters
            // 
            this.structuresExtender.SetAttributeName(this.tabExtraParameters, null);
            this.structuresExtender.SetAttributeTypeName(this.tabExtraParameters, null);
            this.structuresExtender.SetBindPropertyName(this.tabExtraParameters, null);
            this.tabExtraParameters.Controls.Add(this.txtExtParBVX5);
            this.tabExtraParameters.Controls.Add(this.chkExtParBVX5);
            this.tabExtraParameters.Controls.Add(this.txtBVXValue5);
            this.tabExtraParameters.Controls.Add(this.chkBVXValue5);
            this.tabExtraParameters.Controls.Add(this.chkExtBVX5);
            this.tabExtraParameters.Controls.Add(this.cmbExtBVX5);
            this.tabExtraParameters.Controls.Add(this.txtExtParBVX4);
            this.tabExtraParameters.Controls.Add(this.chkExtParBVX4);
            this.tabExtraParameters.Controls.Add(this.txtBVXValue4);
            this.tabExtraParameters.Controls.Add(this.chkBVXValue4);
            this.tabExtraParameters.Controls.Add(this.chkExtBVX4);
            this.tabExtraParameters.Controls.Add(this.cmbExtBVX4);
            this.tabExtraParameters.Controls.Add(this.txtExtParBVX3);
            this.tabExtraParameters.Controls.Add(this.chkExtParBVX3);
            this.tabExtraParameters.Controls.Add(this.txtBVXValue3);
            this.tabExtraParameters.Controls.Add(this.chkBVXValue3);
            this.tabExtraParameters.Controls.Add(this.chkExtBVX3);
            this.tabExtraParameters.Controls.Add(this.cmbExtBVX3);
            this.tabExtraParameters.Controls.Add(this.txtExtParBVX2);
            this.tabExtraParameters.Controls.Add(this.chkExtParBVX2);
            this.tabExtraParameters.Controls.Add(this.txtBVXValue2);
            this.tabExtraParameters.Controls.Add(this.chkBVXValue2);
            this.tabExtraParameters.Controls.Add(this.chkExtBVX2);
            this.tabExtraParameters.Controls.Add(this.cmbExtBVX2);
            this.tabExtraParameters.Controls.Add(this.lblExtraValue);
            this.tabExtraParameters.Controls.Add(this.txtExtParBVX1);
            this.tabExtraParameters.Controls.Add(this.chkExtParBVX1);
            this.tabExtraParameters.Controls.Add(this.txtBVXValue1);
            this.tabExtraParameters.Controls.Add(this.chkBVXValue1);
            this.tabExtraParameters.Controls.Add(this.chkExtBVX1);
            this.tabExtraParameters.Controls.Add(this.cmbExtBVX1);
            this.tabExtraParameters.Controls.Add(this.lblExtraParameter);
            this.tabExtraParameters.Location = new System.Drawing.Point(4, 22);
            this.tabExtraParameters.Name = ResourceBootstrap.LookupString(28360);
            this.tabExtraParameters.Size = new System.Drawing.Size(640, 322);
            this.tabExtraParameters.TabIndex = 6;
            this.tabExtraParameters.Text = ResourceBootstrap.LookupString(28380);
            this.tabExtraParameters.UseVisualStyleBackColor = true;
            // 
            // txtExtParBVX5
            // 
            this.structuresExtender.SetAttributeName(this.txtExtParBVX5, ResourceBootstrap.LookupString(28401));
            this.structuresExtender.SetAttributeTypeName(this.txtExtParBVX5, ResourceBootstrap.LookupString(28237));
            this.structuresExtender.SetBindPropertyName(this.txtExtParBVX5, ResourceBootstrap.LookupString(28242));
            this.txtExtParBVX5.Location = new System.Drawing.Point(36, 188);
            this.txtExtParBVX5.Name = ResourceBootstrap.LookupString(28401);
            this.txtExtParBVX5.Size = new System.Drawing.Size(128, 20);
            this.txtExtParBVX5.TabIndex = 26;
            // 
            // chkExtParBVX5
            // 
            this.structuresExtender.SetAttributeName(this.chkExtParBVX5, ResourceBootstrap.LookupString(28401));
            this.structuresExtender.SetAttributeTypeName(this.chkExtParBVX5, null);
            this.chkExtParBVX5.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.chkExtParBVX5, null);
            this.chkExtParBVX5.Checked = true;
            this.chkExtParBVX5.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.chkExtParBVX5, true);
            this.chkExtParBVX5.Location = new System.Drawing.Point(15, 190);
            this.chkExtParBVX5.Name = ResourceBootstrap.LookupString(28414);
            this.chkExtParBVX5.Size = new System.Drawing.Size(15, 14);
            this.chkExtParBVX5.TabIndex = 25;
            this.chkExtParBVX5.UseVisualStyleBackColor = true;
            // 
            // txtBVXValue5
            // 
            this.structuresExtender.SetAttributeName(this.txtBVXValue5, ResourceBootstrap.LookupString(28311));
            this.structuresExtender.SetAttributeTypeName(this.txtBVXValue5, ResourceBootstrap.LookupString(28237));
            this.structuresExtender.SetBindPropertyName(this.txtBVXValue5, ResourceBootstrap.LookupString(28242));
            this.txtBVXValue5.Location = new System.Drawing.Point(388, 188);
            this.txtBVXValue5.Name = ResourceBootstrap.LookupString(28311);
            this.txtBVXValue5.Size = new System.Drawing.Size(128, 20);
            this.txtBVXValue5.TabIndex = 30;
            // 
            // chkBVXValue5
            // 
            this.structuresExtender.SetAttributeName(this.chkBVXValue5, ResourceBootstrap.LookupString(28311));
            this.structuresExtender.SetAttributeTypeName(this.chkBVXValue5, null);
            this.chkBVXValue5.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.chkBVXValue5, null);
            this.chkBVXValue5.Checked = true;
            this.chkBVXValue5.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.chkBVXValue5, true);
            this.chkBVXValue5.Location = new System.Drawing.Point(367, 190);
            this.chkBVXValue5.Name = ResourceBootstrap.LookupString(28327);
            this.chkBVXValue5.Size = new System.Drawing.Size(15, 14);
            this.chkBVXValue5.TabIndex = 29;
            this.chkBVXValue5.UseVisualStyleBackColor = true;
            // 
            // chkExtBVX5
            // 
            this.structuresExtender.SetAttributeName(this.chkExtBVX5, ResourceBootstrap.LookupString(28351));
            this.structuresExtender.SetAttributeTypeName(this.chkExtBVX5, null);
            this.chkExtBVX5.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.chkExtBVX5, null);
            this.chkExtBVX5.Checked = true;
            this.chkExtBVX5.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.chkExtBVX5, true);
            this.chkExtBVX5.Location = new System.Drawing.Point(191, 190);
            this.chkExtBVX5.Name = ResourceBootstrap.LookupString(28492);
            this.chkExtBVX5.Size = new System.Drawing.Size(15, 14);
            this.chkExtBVX5.TabIndex = 27;
            this.chkExtBVX5.UseVisualStyleBackColor = true;
            // 
            // cmbExtBVX5
            // 
            this.structuresExtender.SetAttributeName(this.cmbExtBVX5, ResourceBootstrap.LookupString(28351));
            this.structuresExtender.SetAttributeTypeName(this.cmbExtBVX5, ResourceBootstrap.LookupString(27895));
            this.structuresExtender.SetBindPropertyName(this.cmbExtBVX5, ResourceBootstrap.LookupString(27903));
            this.cmbExtBVX5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExtBVX5.FormattingEnabled = true;
            this.cmbExtBVX5.Items.AddRange(new object[] {
            ResourceBootstrap.LookupString(28517),
            ResourceBootstrap.LookupString(28526),
            ResourceBootstrap.LookupString(28539),
            ResourceBootstrap.LookupString(28420),
            ResourceBootstrap.LookupString(28436),
            ResourceBootstrap.LookupString(28455),
            ResourceBootstrap.LookupString(28462)});
            this.cmbExtBVX5.Location = new System.Drawing.Point(212, 187);
            this.cmbExtBVX5.Name = ResourceBootstrap.LookupString(28351);
            this.cmbExtBVX5.Size = new System.Drawing.Size(128, 21);
            this.cmbExtBVX5.TabIndex = 28;
            this.cmbExtBVX5.SelectedIndexChanged += new System.EventHandler(this.cmbExtBVX5_SelectedIndexChanged);
            // 
            // txtExtParBVX4
            // 
            this.structuresExtender.SetAttributeName(this.txtExtParBVX4, ResourceBootstrap.LookupString(28472));
            this.structuresExtender.SetAttributeTypeName(this.txtExtParBVX4, ResourceBootstrap.LookupString(28237));
            this.structuresExtender.SetBindPropertyName(this.txtExtParBVX4, ResourceBootstrap.LookupString(28242));
            this.txtExtParBVX4.Location = new System.Drawing.Point(36, 151);
            this.txtExtParBVX4.Name = ResourceBootstrap.LookupString(28472);
            this.txtExtParBVX4.Size = new System.Drawing.Size(128, 20);
            this.txtExtParBVX4.TabIndex = 20;
            // 
            // chkExtParBVX4
            // 
            this.structuresExtender.SetAttributeName(this.chkExtParBVX4, ResourceBootstrap.LookupString(28472));
            this.structuresExtender.SetAttributeTypeName(this.chkExtParBVX4, null);
            this.chkExtParBVX4.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.chkExtParBVX4, null);
            this.chkExtParBVX4.Checked = true;
            this.chkExtParBVX4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.chkExtParBVX4, true);
            this.chkExtParBVX4.Location = new System.Drawing.Point(15, 153);
            this.chkExtParBVX4.Name = ResourceBootstrap.LookupString(28617);
            this.chkExtParBVX4.Size = new System.Drawing.Size(15, 14);
            this.chkExtParBVX4.TabIndex = 19;
            this.chkExtParBVX4.UseVisualStyleBackColor = true;
            // 
            // txtBVXValue4
            // 
            this.structuresExtender.SetAttributeName(this.txtBVXValue4, ResourceBootstrap.LookupString(28638));
            this.structuresExtender.SetAttributeTypeName(this.txtBVXValue4, ResourceBootstrap.LookupString(28237));
            this.structuresExtender.SetBindPropertyName(this.txtBVXValue4, ResourceBootstrap.LookupString(28242));
            this.txtBVXValue4.Location = new System.Drawing.Point(388, 151);
            this.txtBVXValue4.Name = ResourceBootstrap.LookupString(28638);
            this.txtBVXValue4.Size = new System.Drawing.Size(128, 20);
            this.txtBVXValue4.TabIndex = 24;
            // 
            // chkBVXValue4
            // 
            this.structuresExtender.SetAttributeName(this.chkBVXValue4, ResourceBootstrap.LookupString(28638));
            this.structuresExtender.SetAttributeTypeName(this.chkBVXValue4, null);
            this.chkBVXValue4.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.chkBVXValue4, null);
            this.chkBVXValue4.Checked = true;
            this.chkBVXValue4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.chkBVXValue4, true);
            this.chkBVXValue4.Location = new System.Drawing.Point(367, 153);
            this.chkBVXValue4.Name = ResourceBootstrap.LookupString(28654);
            this.chkBVXValue4.Size = new System.Drawing.Size(15, 14);
            this.chkBVXValue4.TabIndex = 23;
            this.chkBVXValue4.UseVisualStyleBackColor = true;
            // 
            // chkExtBVX4
            // 
            this.structuresExtender.SetAttributeName(this.chkExtBVX4, ResourceBootstrap.LookupString(28550));
            this.structuresExtender.SetAttributeTypeName(this.chkExtBVX4, null);
            this.chkExtBVX4.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.chkExtBVX4, null);
            this.chkExtBVX4.Checked = true;
            this.chkExtBVX4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.chkExtBVX4, true);
            this.chkExtBVX4.Location = new System.Drawing.Point(191, 153);
            this.chkExtBVX4.Name = ResourceBootstrap.LookupString(28567);
            this.chkExtBVX4.Size = new System.Drawing.Size(15, 14);
            this.chkExtBVX4.TabIndex = 21;
            this.chkExtBVX4.UseVisualStyleBackColor = true;
            // 
            // cmbExtBVX4
            // 
            this.structuresExtender.SetAttributeName(this.cmbExtBVX4, ResourceBootstrap.LookupString(28550));
            this.structuresExtender.SetAttributeTypeName(this.cmbExtBVX4, ResourceBootstrap.LookupString(27895));
            this.structuresExtender.SetBindPropertyName(this.cmbExtBVX4, ResourceBootstrap.LookupString(27903));
            this.cmbExtBVX4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExtBVX4.FormattingEnabled = true;
            this.cmbExtBVX4.Items.AddRange(new object[] {
            ResourceBootstrap.LookupString(28517),
            ResourceBootstrap.LookupString(28526),
            ResourceBootstrap.LookupString(28539),
            ResourceBootstrap.LookupString(28420),
            ResourceBootstrap.LookupString(28436),
            ResourceBootstrap.LookupString(28455),
            ResourceBootstrap.LookupString(28462)});
            this.cmbExtBVX4.Location = new System.Drawing.Point(212, 150);
            this.cmbExtBVX4.Name = ResourceBootstrap.LookupString(28550);
            this.cmbExtBVX4.Size = new System.Drawing.Size(128, 21);
            this.cmbExtBVX4.TabIndex = 22;
            this.cmbExtBVX4.SelectedIndexChanged += new System.EventHandler(this.cmbExtBVX4_SelectedIndexChanged);
            // 
            // txtExtParBVX3
            // 
            this.structuresExtender.SetAttributeName(this.txtExtParBVX3, ResourceBootstrap.LookupString(28588));
            this.structuresExtender.SetAttributeTypeName(this.txtExtParBVX3, ResourceBootstrap.LookupString(28237));
            this.structuresExtender.SetBindPropertyName(this.txtExtParBVX3, ResourceBootstrap.LookupString(28242));
            this.txtExtParBVX3.Location = new System.Drawing.Point(36, 115);
            this.txtExtParBVX3.Name = ResourceBootstrap.LookupString(28588);
            this.txtExtParBVX3.Size = new System.Drawing.Size(128, 20);
            this.txtExtParBVX3.TabIndex = 14;
            // 
            // chkExtParBVX3
            // 
            this.structuresExtender.SetAttributeName(this.chkExtParBVX3, ResourceBootstrap.LookupString(28588));
            this.structuresExtender.SetAttributeTypeName(this.chkExtParBVX3, null);
            this.chkExtParBVX3.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.chkExtParBVX3, null);
            this.chkExtParBVX3.Checked = true;
            this.chkExtParBVX3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.chkExtParBVX3, true);
            this.chkExtParBVX3.Location = new System.Drawing.Point(15, 117);
            this.chkExtParBVX3.Name = ResourceBootstrap.LookupString(28605);
            this.chkExtParBVX3.Size = new System.Drawing.Size(15, 14);
            this.chkExtParBVX3.TabIndex = 13;
            this.chkExtParBVX3.UseVisualStyleBackColor = true;
            // 
            // txtBVXValue3
            // 
            this.structuresExtender.SetAttributeName(this.txtBVXValue3, ResourceBootstrap.LookupString(28754));
            this.structuresExtender.SetAttributeTypeName(this.txtBVXValue3, ResourceBootstrap.LookupString(28237));
            this.structuresExtender.SetBindPropertyName(this.txtBVXValue3, ResourceBootstrap.LookupString(28242));
            this.txtBVXValue3.Location = new System.Drawing.Point(388, 115);
            this.txtBVXValue3.Name = ResourceBootstrap.LookupString(28754);
            this.txtBVXValue3.Size = new System.Drawing.Size(128, 20);
            this.txtBVXValue3.TabIndex = 18;
            // 
            // chkBVXValue3
            // 
            this.structuresExtender.SetAttributeName(this.chkBVXValue3, ResourceBootstrap.LookupString(28754));
            this.structuresExtender.SetAttributeTypeName(this.chkBVXValue3, null);
            this.chkBVXValue3.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.chkBVXValue3, null);
            this.chkBVXValue3.Checked = true;
            this.chkBVXValue3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.chkBVXValue3, true);
            this.chkBVXValue3.Location = new System.Drawing.Point(367, 117);
            this.chkBVXValue3.Name = ResourceBootstrap.LookupString(28770);
            this.chkBVXValue3.Size = new System.Drawing.Size(15, 14);
            this.chkBVXValue3.TabIndex = 17;
            this.chkBVXValue3.UseVisualStyleBackColor = true;
            // 
            // chkExtBVX3
            // 
            this.structuresExtender.SetAttributeName(this.chkExtBVX3, ResourceBootstrap.LookupString(28794));
            this.structuresExtender.SetAttributeTypeName(this.chkExtBVX3, null);
            this.chkExtBVX3.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.chkExtBVX3, null);
            this.chkExtBVX3.Checked = true;
            this.chkExtBVX3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.chkExtBVX3, true);
            this.chkExtBVX3.Location = new System.Drawing.Point(191, 117);
            this.chkExtBVX3.Name = ResourceBootstrap.LookupString(28683);
            this.chkExtBVX3.Size = new System.Drawing.Size(15, 14);
            this.chkExtBVX3.TabIndex = 15;
            this.chkExtBVX3.UseVisualStyleBackColor = true;
            // 
            // cmbExtBVX3
            // 
            this.structuresExtender.SetAttributeName(this.cmbExtBVX3, ResourceBootstrap.LookupString(28794));
            this.structuresExtender.SetAttributeTypeName(this.cmbExtBVX3, ResourceBootstrap.LookupString(27895));
            this.structuresExtender.SetBindPropertyName(this.cmbExtBVX3, ResourceBootstrap.LookupString(27903));
            this.cmbExtBVX3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExtBVX3.FormattingEnabled = true;
            this.cmbExtBVX3.Items.AddRange(new object[] {
            ResourceBootstrap.LookupString(28517),
            ResourceBootstrap.LookupString(28526),
            ResourceBootstrap.LookupString(28539),
            ResourceBootstrap.LookupString(28420),
            ResourceBootstrap.LookupString(28436),
            ResourceBootstrap.LookupString(28455),
            ResourceBootstrap.LookupString(28462)});
            this.cmbExtBVX3.Location = new System.Drawing.Point(212, 114);
            this.cmbExtBVX3.Name = ResourceBootstrap.LookupString(28794);
            this.cmbExtBVX3.Size = new System.Drawing.Size(128, 21);
            this.cmbExtBVX3.TabIndex = 16;
            this.cmbExtBVX3.SelectedIndexChanged += new System.EventHandler(this.cmbExtBVX3_SelectedIndexChanged);
            // 
            // txtExtParBVX2
            // 
            this.structuresExtender.SetAttributeName(this.txtExtParBVX2, ResourceBootstrap.LookupString(28704));
            this.structuresExtender.SetAttributeTypeName(this.txtExtParBVX2, ResourceBootstrap.LookupString(28237));
            this.structuresExtender.SetBindPropertyName(this.txtExtParBVX2, ResourceBootstrap.LookupString(28242));
            this.txtExtParBVX2.Location = new System.Drawing.Point(36, 82);
            this.txtExtParBVX2.Name = ResourceBootstrap.LookupString(28704);
            this.txtExtParBVX2.Size = new System.Drawing.Size(128, 20);
            this.txtExtParBVX2.TabIndex = 8;
            // 
            // chkExtParBVX2
            // 
            this.structuresExtender.SetAttributeName(this.chkExtParBVX2, ResourceBootstrap.LookupString(28704));
            this.structuresExtender.SetAttributeTypeName(this.chkExtParBVX2, null);
            this.chkExtParBVX2.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.chkExtParBVX2, null);
            this.chkExtParBVX2.Checked = true;
            this.chkExtParBVX2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.chkExtParBVX2, true);
            this.chkExtParBVX2.Location = new System.Drawing.Point(15, 84);
            this.chkExtParBVX2.Name = ResourceBootstrap.LookupString(28721);
            this.chkExtParBVX2.Size = new System.Drawing.Size(15, 14);
            this.chkExtParBVX2.TabIndex = 7;
            this.chkExtParBVX2.UseVisualStyleBackColor = true;
            // 
            // txtBVXValue2
            // 
            this.structuresExtender.SetAttributeName(this.txtBVXValue2, ResourceBootstrap.LookupString(28870));
            this.structuresExtender.SetAttributeTypeName(this.txtBVXValue2, ResourceBootstrap.LookupString(28237));
            this.structuresExtender.SetBindPropertyName(this.txtBVXValue2, ResourceBootstrap.LookupString(28242));
            this.txtBVXValue2.Location = new System.Drawing.Point(388, 82);
            this.txtBVXValue2.Name = ResourceBootstrap.LookupString(28870);
            this.txtBVXValue2.Size = new System.Drawing.Size(128, 20);
            this.txtBVXValue2.TabIndex = 12;
            // 
            // chkBVXValue2
            // 
            this.structuresExtender.SetAttributeName(this.chkBVXValue2, ResourceBootstrap.LookupString(28870));
            this.structuresExtender.SetAttributeTypeName(this.chkBVXValue2, null);
            this.chkBVXValue2.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.chkBVXValue2, null);
            this.chkBVXValue2.Checked = true;
            this.chkBVXValue2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.chkBVXValue2, true);
            this.chkBVXValue2.Location = new System.Drawing.Point(367, 84);
            this.chkBVXValue2.Name = ResourceBootstrap.LookupString(28886);
            this.chkBVXValue2.Size = new System.Drawing.Size(15, 14);
            this.chkBVXValue2.TabIndex = 11;
            this.chkBVXValue2.UseVisualStyleBackColor = true;
            // 
            // chkExtBVX2
            // 
            this.structuresExtender.SetAttributeName(this.chkExtBVX2, ResourceBootstrap.LookupString(28910));
            this.structuresExtender.SetAttributeTypeName(this.chkExtBVX2, null);
            this.chkExtBVX2.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.chkExtBVX2, null);
            this.chkExtBVX2.Checked = true;
            this.chkExtBVX2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.chkExtBVX2, true);
            this.chkExtBVX2.Location = new System.Drawing.Point(191, 84);
            this.chkExtBVX2.Name = ResourceBootstrap.LookupString(28927);
            this.chkExtBVX2.Size = new System.Drawing.Size(15, 14);
            this.chkExtBVX2.TabIndex = 9;
            this.chkExtBVX2.UseVisualStyleBackColor = true;
            // 
            // cmbExtBVX2
            // 
            this.structuresExtender.SetAttributeName(this.cmbExtBVX2, ResourceBootstrap.LookupString(28910));
            this.structuresExtender.SetAttributeTypeName(this.cmbExtBVX2, ResourceBootstrap.LookupString(27895));
            this.structuresExtender.SetBindPropertyName(this.cmbExtBVX2, ResourceBootstrap.LookupString(27903));
            this.cmbExtBVX2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExtBVX2.FormattingEnabled = true;
            this.cmbExtBVX2.Items.AddRange(new object[] {
            ResourceBootstrap.LookupString(28517),
            ResourceBootstrap.LookupString(28526),
            ResourceBootstrap.LookupString(28539),
            ResourceBootstrap.LookupString(28420),
            ResourceBootstrap.LookupString(28436),
            ResourceBootstrap.LookupString(28455),
            ResourceBootstrap.LookupString(28462)});
            this.cmbExtBVX2.Location = new System.Drawing.Point(212, 81);
            this.cmbExtBVX2.Name = ResourceBootstrap.LookupString(28910);
            this.cmbExtBVX2.Size = new System.Drawing.Size(128, 21);
            this.cmbExtBVX2.TabIndex = 10;
            this.cmbExtBVX2.SelectedIndexChanged += new System.EventHandler(this.cmbExtBVX2_SelectedIndexChanged);
            // 
            // lblExtraValue
            // 
            this.structuresExtender.SetAttributeName(this.lblExtraValue, null);
            this.structuresExtender.SetAttributeTypeName(this.lblExtraValue, null);
            this.lblExtraValue.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblExtraValue, null);
            this.lblExtraValue.Location = new System.Drawing.Point(385, 22);
            this.lblExtraValue.Name = ResourceBootstrap.LookupString(28820);
            this.lblExtraValue.Size = new System.Drawing.Size(84, 13);
            this.lblExtraValue.TabIndex = 29;
            this.lblExtraValue.Text = ResourceBootstrap.LookupString(28829);
            // 
            // txtExtParBVX1
            // 
            this.structuresExtender.SetAttributeName(this.txtExtParBVX1, ResourceBootstrap.LookupString(28843));
            this.structuresExtender.SetAttributeTypeName(this.txtExtParBVX1, ResourceBootstrap.LookupString(28237));
            this.structuresExtender.SetBindPropertyName(this.txtExtParBVX1, ResourceBootstrap.LookupString(28242));
            this.txtExtParBVX1.Location = new System.Drawing.Point(36, 52);
            this.txtExtParBVX1.Name = ResourceBootstrap.LookupString(28843);
            this.txtExtParBVX1.Size = new System.Drawing.Size(128, 20);
            this.txtExtParBVX1.TabIndex = 2;
            // 
            // chkExtParBVX1
            // 
            this.structuresExtender.SetAttributeName(this.chkExtParBVX1, ResourceBootstrap.LookupString(28843));
            this.structuresExtender.SetAttributeTypeName(this.chkExtParBVX1, null);
            this.chkExtParBVX1.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.chkExtParBVX1, null);
            this.chkExtParBVX1.Checked = true;
            this.chkExtParBVX1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.chkExtParBVX1, true);
            this.chkExtParBVX1.Location = new System.Drawing.Point(15, 54);
            this.chkExtParBVX1.Name = ResourceBootstrap.LookupString(28856);
            this.chkExtParBVX1.Size = new System.Drawing.Size(15, 14);
            this.chkExtParBVX1.TabIndex = 1;
            this.chkExtParBVX1.UseVisualStyleBackColor = true;
            // 
            // txtBVXValue1
            // 
            this.structuresExtender.SetAttributeName(this.txtBVXValue1, ResourceBootstrap.LookupString(29009));
            this.structuresExtender.SetAttributeTypeName(this.txtBVXValue1, ResourceBootstrap.LookupString(28237));
            this.structuresExtender.SetBindPropertyName(this.txtBVXValue1, ResourceBootstrap.LookupString(28242));
            this.txtBVXValue1.Location = new System.Drawing.Point(388, 52);
            this.txtBVXValue1.Name = ResourceBootstrap.LookupString(29009);
            this.txtBVXValue1.Size = new System.Drawing.Size(128, 20);
            this.txtBVXValue1.TabIndex = 6;
            // 
            // chkBVXValue1
            // 
            this.structuresExtender.SetAttributeName(this.chkBVXValue1, ResourceBootstrap.LookupString(29009));
            this.structuresExtender.SetAttributeTypeName(this.chkBVXValue1, null);
            this.chkBVXValue1.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.chkBVXValue1, null);
            this.chkBVXValue1.Checked = true;
            this.chkBVXValue1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.chkBVXValue1, true);
            this.chkBVXValue1.Location = new System.Drawing.Point(367, 54);
            this.chkBVXValue1.Name = ResourceBootstrap.LookupString(29025);
            this.chkBVXValue1.Size = new System.Drawing.Size(15, 14);
            this.chkBVXValue1.TabIndex = 5;
            this.chkBVXValue1.UseVisualStyleBackColor = true;
            // 
            // chkExtBVX1
            // 
            this.structuresExtender.SetAttributeName(this.chkExtBVX1, ResourceBootstrap.LookupString(29049));
            this.structuresExtender.SetAttributeTypeName(this.chkExtBVX1, null);
            this.chkExtBVX1.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.chkExtBVX1, null);
            this.chkExtBVX1.Checked = true;
            this.chkExtBVX1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.chkExtBVX1, true);
            this.chkExtBVX1.Location = new System.Drawing.Point(191, 54);
            this.chkExtBVX1.Name = ResourceBootstrap.LookupString(28934);
            this.chkExtBVX1.Size = new System.Drawing.Size(15, 14);
            this.chkExtBVX1.TabIndex = 3;
            this.chkExtBVX1.UseVisualStyleBackColor = true;
            // 
            // cmbExtBVX1
            // 
            this.structuresExtender.SetAttributeName(this.cmbExtBVX1, ResourceBootstrap.LookupString(29049));
            this.structuresExtender.SetAttributeTypeName(this.cmbExtBVX1, ResourceBootstrap.LookupString(27895));
            this.structuresExtender.SetBindPropertyName(this.cmbExtBVX1, ResourceBootstrap.LookupString(27903));
            this.cmbExtBVX1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExtBVX1.FormattingEnabled = true;
            this.cmbExtBVX1.Items.AddRange(new object[] {
            ResourceBootstrap.LookupString(28517),
            ResourceBootstrap.LookupString(28526),
            ResourceBootstrap.LookupString(28539),
            ResourceBootstrap.LookupString(28420),
            ResourceBootstrap.LookupString(28436),
            ResourceBootstrap.LookupString(28455),
            ResourceBootstrap.LookupString(28462)});
            this.cmbExtBVX1.Location = new System.Drawing.Point(212, 51);
            this.cmbExtBVX1.Name = ResourceBootstrap.LookupString(29049);
            this.cmbExtBVX1.Size = new System.Drawing.Size(128, 21);
            this.cmbExtBVX1.TabIndex = 4;
            this.cmbExtBVX1.SelectedIndexChanged += new System.EventHandler(this.cmbExtBVX1_SelectedIndexChanged);
            // 
            // lblExtraParameter
            // 
            this.structuresExtender.SetAttributeName(this.lblExtraParameter, null);
            this.structuresExtender.SetAttributeTypeName(this.lblExtraParameter, null);
            this.lblExtraParameter.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblExtraParameter, null);
            this.lblExtraParameter.Location = new System.Drawing.Point(34, 22);
            this.lblExtraParameter.Name = ResourceBootstrap.LookupString(28959);
            this.lblExtraParameter.Size = new System.Drawing.Size(101, 13);
            this.lblExtraParameter.TabIndex = 22;
            this.lblExtraParameter.Text = ResourceBootstrap.LookupString(28964);
            // 
            // tabProcessings
            // 
            this.structuresExtender.SetAttributeName(this.tabProcessings, null);
            this.structuresExtender.SetAttributeTypeName(this.tabProcessings, null);
            this.structuresExtender.SetBindPropertyName(this.tabProcessings, null);
            this.tabProcessings.Controls.Add(this.cbBlockhouseHL);
            this.tabProcessings.Controls.Add(this.lblBlockhouseHL);
            this.tabProcessings.Controls.Add(this.lblCodeBlockhouseHL);
            this.tabProcessings.Controls.Add(this.chkBlockhouseHLClasses);
            this.tabProcessings.Controls.Add(this.txtBlockhouseHLClasses);
            this.tabProcessings.Controls.Add(this.lblClasses);
            this.tabProcessings.Controls.Add(this.lblCodeCutValley);
            this.tabProcessings.Controls.Add(this.lblCodeCutRidge);
            this.tabProcessings.Controls.Add(this.lblCodeCutLong);
            this.tabProcessings.Controls.Add(this.lblCodeCutDouble);
            this.tabProcessings.Controls.Add(this.lblCodeCut);
            this.tabProcessings.Controls.Add(this.lblCodeHousing);
            this.tabProcessings.Controls.Add(this.lblCodeBirdsmouth);
            this.tabProcessings.Controls.Add(this.lblCodeLap);
            this.tabProcessings.Controls.Add(this.lblCodeSlot);
            this.tabProcessings.Controls.Add(this.lblCodeDrilling);
            this.tabProcessings.Controls.Add(this.lblCodes);
            this.tabProcessings.Controls.Add(this.chkClassCutValley);
            this.tabProcessings.Controls.Add(this.txtClassCutValley);
            this.tabProcessings.Controls.Add(this.chkClassCutRidge);
            this.tabProcessings.Controls.Add(this.txtClassCutRidge);
            this.tabProcessings.Controls.Add(this.chkClassCutLong);
            this.tabProcessings.Controls.Add(this.txtClassCutLong);
            this.tabProcessings.Controls.Add(this.chkClassCutDouble);
            this.tabProcessings.Controls.Add(this.txtClassCutDouble);
            this.tabProcessings.Controls.Add(this.chkClassHousing);
            this.tabProcessings.Controls.Add(this.txtClassHousing);
            this.tabProcessings.Controls.Add(this.chkClassBirdsmouth);
            this.tabProcessings.Controls.Add(this.txtClassBirdsmouth);
            this.tabProcessings.Controls.Add(this.chkClassLap);
            this.tabProcessings.Controls.Add(this.txtClassLap);
            this.tabProcessings.Controls.Add(this.chkClassSlot);
            this.tabProcessings.Controls.Add(this.txtClassSlot);
            this.tabProcessings.Controls.Add(this.chkClassDrilling);
            this.tabProcessings.Controls.Add(this.txtClassDrilling);
            this.tabProcessings.Controls.Add(this.lblHousing);
            this.tabProcessings.Controls.Add(this.cbHousing);
            this.tabProcessings.Controls.Add(this.cbBirdsmouth);
            this.tabProcessings.Controls.Add(this.lblBirdsmouth);
            this.tabProcessings.Controls.Add(this.cbLap);
            this.tabProcessings.Controls.Add(this.lblLap);
            this.tabProcessings.Controls.Add(this.lblCutValley);
            this.tabProcessings.Controls.Add(this.cbCutValley);
            this.tabProcessings.Controls.Add(this.lblCutRidge);
            this.tabProcessings.Controls.Add(this.cbCutRidge);
            this.tabProcessings.Controls.Add(this.lblCutLong);
            this.tabProcessings.Controls.Add(this.cbCutLong);
            this.tabProcessings.Controls.Add(this.lblCutDouble);
            this.tabProcessings.Controls.Add(this.cbCutDouble);
            this.tabProcessings.Controls.Add(this.cbCut);
            this.tabProcessings.Controls.Add(this.lblCut);
            this.tabProcessings.Controls.Add(this.lblSeparator);
            this.tabProcessings.Controls.Add(this.cbSlot);
            this.tabProcessings.Controls.Add(this.lblSlot);
            this.tabProcessings.Controls.Add(this.cbDrilling);
            this.tabProcessings.Controls.Add(this.lblDrilling);
            this.tabProcessings.Controls.Add(this.lblProcessing);
            this.tabProcessings.Location = new System.Drawing.Point(4, 22);
            this.tabProcessings.Name = ResourceBootstrap.LookupString(28986);
            this.tabProcessings.Padding = new System.Windows.Forms.Padding(3);
            this.tabProcessings.Size = new System.Drawing.Size(640, 322);
            this.tabProcessings.TabIndex = 5;
            this.tabProcessings.Text = ResourceBootstrap.LookupString(29134);
            this.tabProcessings.UseVisualStyleBackColor = true;
            // 
            // cbBlockhouseHL
            // 
            this.structuresExtender.SetAttributeName(this.cbBlockhouseHL, null);
            this.structuresExtender.SetAttributeTypeName(this.cbBlockhouseHL, null);
            this.cbBlockhouseHL.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.cbBlockhouseHL, null);
            this.cbBlockhouseHL.Checked = true;
            this.cbBlockhouseHL.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbBlockhouseHL.Location = new System.Drawing.Point(173, 168);
            this.cbBlockhouseHL.Name = ResourceBootstrap.LookupString(29159);
            this.cbBlockhouseHL.Size = new System.Drawing.Size(15, 14);
            this.cbBlockhouseHL.TabIndex = 58;
            this.cbBlockhouseHL.UseVisualStyleBackColor = true;
            // 
            // lblBlockhouseHL
            // 
            this.structuresExtender.SetAttributeName(this.lblBlockhouseHL, null);
            this.structuresExtender.SetAttributeTypeName(this.lblBlockhouseHL, null);
            this.lblBlockhouseHL.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblBlockhouseHL, null);
            this.lblBlockhouseHL.Location = new System.Drawing.Point(6, 168);
            this.lblBlockhouseHL.Name = ResourceBootstrap.LookupString(29173);
            this.lblBlockhouseHL.Size = new System.Drawing.Size(142, 13);
            this.lblBlockhouseHL.TabIndex = 57;
            this.lblBlockhouseHL.Text = ResourceBootstrap.LookupString(29178);
            // 
            // lblCodeBlockhouseHL
            // 
            this.structuresExtender.SetAttributeName(this.lblCodeBlockhouseHL, null);
            this.structuresExtender.SetAttributeTypeName(this.lblCodeBlockhouseHL, null);
            this.lblCodeBlockhouseHL.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblCodeBlockhouseHL, null);
            this.lblCodeBlockhouseHL.Location = new System.Drawing.Point(221, 168);
            this.lblCodeBlockhouseHL.Name = ResourceBootstrap.LookupString(29076);
            this.lblCodeBlockhouseHL.Size = new System.Drawing.Size(111, 13);
            this.lblCodeBlockhouseHL.TabIndex = 56;
            this.lblCodeBlockhouseHL.Text = ResourceBootstrap.LookupString(26388);
            // 
            // chkBlockhouseHLClasses
            // 
            this.structuresExtender.SetAttributeName(this.chkBlockhouseHLClasses, ResourceBootstrap.LookupString(29097));
            this.structuresExtender.SetAttributeTypeName(this.chkBlockhouseHLClasses, null);
            this.chkBlockhouseHLClasses.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.chkBlockhouseHLClasses, null);
            this.chkBlockhouseHLClasses.Checked = true;
            this.chkBlockhouseHLClasses.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.chkBlockhouseHLClasses, true);
            this.chkBlockhouseHLClasses.Location = new System.Drawing.Point(354, 168);
            this.chkBlockhouseHLClasses.Name = ResourceBootstrap.LookupString(29113);
            this.chkBlockhouseHLClasses.Size = new System.Drawing.Size(15, 14);
            this.chkBlockhouseHLClasses.TabIndex = 55;
            this.chkBlockhouseHLClasses.UseVisualStyleBackColor = true;
            // 
            // txtBlockhouseHLClasses
            // 
            this.structuresExtender.SetAttributeName(this.txtBlockhouseHLClasses, ResourceBootstrap.LookupString(29097));
            this.structuresExtender.SetAttributeTypeName(this.txtBlockhouseHLClasses, ResourceBootstrap.LookupString(28237));
            this.structuresExtender.SetBindPropertyName(this.txtBlockhouseHLClasses, ResourceBootstrap.LookupString(28242));
            this.txtBlockhouseHLClasses.Location = new System.Drawing.Point(375, 165);
            this.txtBlockhouseHLClasses.Name = ResourceBootstrap.LookupString(29258);
            this.txtBlockhouseHLClasses.Size = new System.Drawing.Size(259, 20);
            this.txtBlockhouseHLClasses.TabIndex = 54;
            // 
            // lblClasses
            // 
            this.structuresExtender.SetAttributeName(this.lblClasses, null);
            this.structuresExtender.SetAttributeTypeName(this.lblClasses, null);
            this.lblClasses.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblClasses, null);
            this.lblClasses.Location = new System.Drawing.Point(372, 9);
            this.lblClasses.Name = ResourceBootstrap.LookupString(29279);
            this.lblClasses.Size = new System.Drawing.Size(90, 13);
            this.lblClasses.TabIndex = 53;
            this.lblClasses.Text = ResourceBootstrap.LookupString(29293);
            // 
            // lblCodeCutValley
            // 
            this.structuresExtender.SetAttributeName(this.lblCodeCutValley, null);
            this.structuresExtender.SetAttributeTypeName(this.lblCodeCutValley, null);
            this.lblCodeCutValley.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblCodeCutValley, null);
            this.lblCodeCutValley.Location = new System.Drawing.Point(221, 300);
            this.lblCodeCutValley.Name = ResourceBootstrap.LookupString(29308);
            this.lblCodeCutValley.Size = new System.Drawing.Size(54, 13);
            this.lblCodeCutValley.TabIndex = 52;
            this.lblCodeCutValley.Text = ResourceBootstrap.LookupString(26435);
            // 
            // lblCodeCutRidge
            // 
            this.structuresExtender.SetAttributeName(this.lblCodeCutRidge, null);
            this.structuresExtender.SetAttributeTypeName(this.lblCodeCutRidge, null);
            this.lblCodeCutRidge.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblCodeCutRidge, null);
            this.lblCodeCutRidge.Location = new System.Drawing.Point(221, 273);
            this.lblCodeCutRidge.Name = ResourceBootstrap.LookupString(29195);
            this.lblCodeCutRidge.Size = new System.Drawing.Size(54, 13);
            this.lblCodeCutRidge.TabIndex = 51;
            this.lblCodeCutRidge.Text = ResourceBootstrap.LookupString(26297);
            // 
            // lblCodeCutLong
            // 
            this.structuresExtender.SetAttributeName(this.lblCodeCutLong, null);
            this.structuresExtender.SetAttributeTypeName(this.lblCodeCutLong, null);
            this.lblCodeCutLong.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblCodeCutLong, null);
            this.lblCodeCutLong.Location = new System.Drawing.Point(221, 247);
            this.lblCodeCutLong.Name = ResourceBootstrap.LookupString(29211);
            this.lblCodeCutLong.Size = new System.Drawing.Size(83, 13);
            this.lblCodeCutLong.TabIndex = 50;
            this.lblCodeCutLong.Text = ResourceBootstrap.LookupString(26269);
            // 
            // lblCodeCutDouble
            // 
            this.structuresExtender.SetAttributeName(this.lblCodeCutDouble, null);
            this.structuresExtender.SetAttributeTypeName(this.lblCodeCutDouble, null);
            this.lblCodeCutDouble.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblCodeCutDouble, null);
            this.lblCodeCutDouble.Location = new System.Drawing.Point(221, 221);
            this.lblCodeCutDouble.Name = ResourceBootstrap.LookupString(29232);
            this.lblCodeCutDouble.Size = new System.Drawing.Size(60, 13);
            this.lblCodeCutDouble.TabIndex = 49;
            this.lblCodeCutDouble.Text = ResourceBootstrap.LookupString(26284);
            // 
            // lblCodeCut
            // 
            this.structuresExtender.SetAttributeName(this.lblCodeCut, null);
            this.structuresExtender.SetAttributeTypeName(this.lblCodeCut, null);
            this.lblCodeCut.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblCodeCut, null);
            this.lblCodeCut.Location = new System.Drawing.Point(221, 195);
            this.lblCodeCut.Name = ResourceBootstrap.LookupString(29379);
            this.lblCodeCut.Size = new System.Drawing.Size(23, 13);
            this.lblCodeCut.TabIndex = 48;
            this.lblCodeCut.Text = ResourceBootstrap.LookupString(29388);
            // 
            // lblCodeHousing
            // 
            this.structuresExtender.SetAttributeName(this.lblCodeHousing, null);
            this.structuresExtender.SetAttributeTypeName(this.lblCodeHousing, null);
            this.lblCodeHousing.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblCodeHousing, null);
            this.lblCodeHousing.Location = new System.Drawing.Point(221, 142);
            this.lblCodeHousing.Name = ResourceBootstrap.LookupString(29392);
            this.lblCodeHousing.Size = new System.Drawing.Size(46, 13);
            this.lblCodeHousing.TabIndex = 47;
            this.lblCodeHousing.Text = ResourceBootstrap.LookupString(26474);
            // 
            // lblCodeBirdsmouth
            // 
            this.structuresExtender.SetAttributeName(this.lblCodeBirdsmouth, null);
            this.structuresExtender.SetAttributeTypeName(this.lblCodeBirdsmouth, null);
            this.lblCodeBirdsmouth.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblCodeBirdsmouth, null);
            this.lblCodeBirdsmouth.Location = new System.Drawing.Point(221, 116);
            this.lblCodeBirdsmouth.Name = ResourceBootstrap.LookupString(29409);
            this.lblCodeBirdsmouth.Size = new System.Drawing.Size(63, 13);
            this.lblCodeBirdsmouth.TabIndex = 46;
            this.lblCodeBirdsmouth.Text = ResourceBootstrap.LookupString(26462);
            // 
            // lblCodeLap
            // 
            this.structuresExtender.SetAttributeName(this.lblCodeLap, null);
            this.structuresExtender.SetAttributeTypeName(this.lblCodeLap, null);
            this.lblCodeLap.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblCodeLap, null);
            this.lblCodeLap.Location = new System.Drawing.Point(221, 90);
            this.lblCodeLap.Name = ResourceBootstrap.LookupString(29427);
            this.lblCodeLap.Size = new System.Drawing.Size(25, 13);
            this.lblCodeLap.TabIndex = 45;
            this.lblCodeLap.Text = ResourceBootstrap.LookupString(26458);
            // 
            // lblCodeSlot
            // 
            this.structuresExtender.SetAttributeName(this.lblCodeSlot, null);
            this.structuresExtender.SetAttributeTypeName(this.lblCodeSlot, null);
            this.lblCodeSlot.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblCodeSlot, null);
            this.lblCodeSlot.Location = new System.Drawing.Point(221, 64);
            this.lblCodeSlot.Name = ResourceBootstrap.LookupString(29436);
            this.lblCodeSlot.Size = new System.Drawing.Size(25, 13);
            this.lblCodeSlot.TabIndex = 44;
            this.lblCodeSlot.Text = ResourceBootstrap.LookupString(26455);
            // 
            // lblCodeDrilling
            // 
            this.structuresExtender.SetAttributeName(this.lblCodeDrilling, null);
            this.structuresExtender.SetAttributeTypeName(this.lblCodeDrilling, null);
            this.lblCodeDrilling.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblCodeDrilling, null);
            this.lblCodeDrilling.Location = new System.Drawing.Point(221, 38);
            this.lblCodeDrilling.Name = ResourceBootstrap.LookupString(29320);
            this.lblCodeDrilling.Size = new System.Drawing.Size(38, 13);
            this.lblCodeDrilling.TabIndex = 43;
            this.lblCodeDrilling.Text = ResourceBootstrap.LookupString(26444);
            // 
            // lblCodes
            // 
            this.structuresExtender.SetAttributeName(this.lblCodes, null);
            this.structuresExtender.SetAttributeTypeName(this.lblCodes, null);
            this.lblCodes.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblCodes, null);
            this.lblCodes.Location = new System.Drawing.Point(221, 9);
            this.lblCodes.Name = ResourceBootstrap.LookupString(29336);
            this.lblCodes.Size = new System.Drawing.Size(117, 13);
            this.lblCodes.TabIndex = 42;
            this.lblCodes.Text = ResourceBootstrap.LookupString(29357);
            // 
            // chkClassCutValley
            // 
            this.structuresExtender.SetAttributeName(this.chkClassCutValley, ResourceBootstrap.LookupString(29507));
            this.structuresExtender.SetAttributeTypeName(this.chkClassCutValley, null);
            this.chkClassCutValley.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.chkClassCutValley, null);
            this.chkClassCutValley.Checked = true;
            this.chkClassCutValley.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.chkClassCutValley, true);
            this.chkClassCutValley.Location = new System.Drawing.Point(354, 300);
            this.chkClassCutValley.Name = ResourceBootstrap.LookupString(29520);
            this.chkClassCutValley.Size = new System.Drawing.Size(15, 14);
            this.chkClassCutValley.TabIndex = 41;
            this.chkClassCutValley.UseVisualStyleBackColor = true;
            // 
            // txtClassCutValley
            // 
            this.structuresExtender.SetAttributeName(this.txtClassCutValley, ResourceBootstrap.LookupString(29507));
            this.structuresExtender.SetAttributeTypeName(this.txtClassCutValley, ResourceBootstrap.LookupString(28237));
            this.structuresExtender.SetBindPropertyName(this.txtClassCutValley, ResourceBootstrap.LookupString(28242));
            this.txtClassCutValley.Location = new System.Drawing.Point(375, 296);
            this.txtClassCutValley.Name = ResourceBootstrap.LookupString(29538);
            this.txtClassCutValley.Size = new System.Drawing.Size(259, 20);
            this.txtClassCutValley.TabIndex = 40;
            // 
            // chkClassCutRidge
            // 
            this.structuresExtender.SetAttributeName(this.chkClassCutRidge, ResourceBootstrap.LookupString(29556));
            this.structuresExtender.SetAttributeTypeName(this.chkClassCutRidge, null);
            this.chkClassCutRidge.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.chkClassCutRidge, null);
            this.chkClassCutRidge.Checked = true;
            this.chkClassCutRidge.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.chkClassCutRidge, true);
            this.chkClassCutRidge.Location = new System.Drawing.Point(354, 273);
            this.chkClassCutRidge.Name = ResourceBootstrap.LookupString(29442);
            this.chkClassCutRidge.Size = new System.Drawing.Size(15, 14);
            this.chkClassCutRidge.TabIndex = 39;
            this.chkClassCutRidge.UseVisualStyleBackColor = true;
            // 
            // txtClassCutRidge
            // 
            this.structuresExtender.SetAttributeName(this.txtClassCutRidge, ResourceBootstrap.LookupString(29556));
            this.structuresExtender.SetAttributeTypeName(this.txtClassCutRidge, ResourceBootstrap.LookupString(28237));
            this.structuresExtender.SetBindPropertyName(this.txtClassCutRidge, ResourceBootstrap.LookupString(28242));
            this.txtClassCutRidge.Location = new System.Drawing.Point(375, 270);
            this.txtClassCutRidge.Name = ResourceBootstrap.LookupString(29461);
            this.txtClassCutRidge.Size = new System.Drawing.Size(259, 20);
            this.txtClassCutRidge.TabIndex = 38;
            // 
            // chkClassCutLong
            // 
            this.structuresExtender.SetAttributeName(this.chkClassCutLong, ResourceBootstrap.LookupString(29476));
            this.structuresExtender.SetAttributeTypeName(this.chkClassCutLong, null);
            this.chkClassCutLong.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.chkClassCutLong, null);
            this.chkClassCutLong.Checked = true;
            this.chkClassCutLong.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.chkClassCutLong, true);
            this.chkClassCutLong.Location = new System.Drawing.Point(354, 247);
            this.chkClassCutLong.Name = ResourceBootstrap.LookupString(29491);
            this.chkClassCutLong.Size = new System.Drawing.Size(15, 14);
            this.chkClassCutLong.TabIndex = 37;
            this.chkClassCutLong.UseVisualStyleBackColor = true;
            // 
            // txtClassCutLong
            // 
            this.structuresExtender.SetAttributeName(this.txtClassCutLong, ResourceBootstrap.LookupString(29476));
            this.structuresExtender.SetAttributeTypeName(this.txtClassCutLong, ResourceBootstrap.LookupString(28237));
            this.structuresExtender.SetBindPropertyName(this.txtClassCutLong, ResourceBootstrap.LookupString(28242));
            this.txtClassCutLong.Location = new System.Drawing.Point(375, 244);
            this.txtClassCutLong.Name = ResourceBootstrap.LookupString(29635);
            this.txtClassCutLong.Size = new System.Drawing.Size(259, 20);
            this.txtClassCutLong.TabIndex = 36;
            // 
            // chkClassCutDouble
            // 
            this.structuresExtender.SetAttributeName(this.chkClassCutDouble, ResourceBootstrap.LookupString(29651));
            this.structuresExtender.SetAttributeTypeName(this.chkClassCutDouble, null);
            this.chkClassCutDouble.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.chkClassCutDouble, null);
            this.chkClassCutDouble.Checked = true;
            this.chkClassCutDouble.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.chkClassCutDouble, true);
            this.chkClassCutDouble.Location = new System.Drawing.Point(354, 221);
            this.chkClassCutDouble.Name = ResourceBootstrap.LookupString(29664);
            this.chkClassCutDouble.Size = new System.Drawing.Size(15, 14);
            this.chkClassCutDouble.TabIndex = 35;
            this.chkClassCutDouble.UseVisualStyleBackColor = true;
            // 
            // txtClassCutDouble
            // 
            this.structuresExtender.SetAttributeName(this.txtClassCutDouble, ResourceBootstrap.LookupString(29651));
            this.structuresExtender.SetAttributeTypeName(this.txtClassCutDouble, ResourceBootstrap.LookupString(28237));
            this.structuresExtender.SetBindPropertyName(this.txtClassCutDouble, ResourceBootstrap.LookupString(28242));
            this.txtClassCutDouble.Location = new System.Drawing.Point(375, 218);
            this.txtClassCutDouble.Name = ResourceBootstrap.LookupString(29682);
            this.txtClassCutDouble.Size = new System.Drawing.Size(259, 20);
            this.txtClassCutDouble.TabIndex = 34;
            // 
            // chkClassHousing
            // 
            this.structuresExtender.SetAttributeName(this.chkClassHousing, ResourceBootstrap.LookupString(29572));
            this.structuresExtender.SetAttributeTypeName(this.chkClassHousing, null);
            this.chkClassHousing.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.chkClassHousing, null);
            this.chkClassHousing.Checked = true;
            this.chkClassHousing.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.chkClassHousing, true);
            this.chkClassHousing.Location = new System.Drawing.Point(354, 143);
            this.chkClassHousing.Name = ResourceBootstrap.LookupString(29587);
            this.chkClassHousing.Size = new System.Drawing.Size(15, 14);
            this.chkClassHousing.TabIndex = 31;
            this.chkClassHousing.UseVisualStyleBackColor = true;
            // 
            // txtClassHousing
            // 
            this.structuresExtender.SetAttributeName(this.txtClassHousing, ResourceBootstrap.LookupString(29572));
            this.structuresExtender.SetAttributeTypeName(this.txtClassHousing, ResourceBootstrap.LookupString(28237));
            this.structuresExtender.SetBindPropertyName(this.txtClassHousing, ResourceBootstrap.LookupString(28242));
            this.txtClassHousing.Location = new System.Drawing.Point(375, 139);
            this.txtClassHousing.Name = ResourceBootstrap.LookupString(29603);
            this.txtClassHousing.Size = new System.Drawing.Size(259, 20);
            this.txtClassHousing.TabIndex = 30;
            // 
            // chkClassBirdsmouth
            // 
            this.structuresExtender.SetAttributeName(this.chkClassBirdsmouth, ResourceBootstrap.LookupString(29619));
            this.structuresExtender.SetAttributeTypeName(this.chkClassBirdsmouth, null);
            this.chkClassBirdsmouth.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.chkClassBirdsmouth, null);
            this.chkClassBirdsmouth.Checked = true;
            this.chkClassBirdsmouth.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.chkClassBirdsmouth, true);
            this.chkClassBirdsmouth.Location = new System.Drawing.Point(354, 118);
            this.chkClassBirdsmouth.Name = ResourceBootstrap.LookupString(29763);
            this.chkClassBirdsmouth.Size = new System.Drawing.Size(15, 14);
            this.chkClassBirdsmouth.TabIndex = 29;
            this.chkClassBirdsmouth.UseVisualStyleBackColor = true;
            // 
            // txtClassBirdsmouth
            // 
            this.structuresExtender.SetAttributeName(this.txtClassBirdsmouth, ResourceBootstrap.LookupString(29619));
            this.structuresExtender.SetAttributeTypeName(this.txtClassBirdsmouth, ResourceBootstrap.LookupString(28237));
            this.structuresExtender.SetBindPropertyName(this.txtClassBirdsmouth, ResourceBootstrap.LookupString(28242));
            this.txtClassBirdsmouth.Location = new System.Drawing.Point(375, 113);
            this.txtClassBirdsmouth.Name = ResourceBootstrap.LookupString(29780);
            this.txtClassBirdsmouth.Size = new System.Drawing.Size(259, 20);
            this.txtClassBirdsmouth.TabIndex = 28;
            // 
            // chkClassLap
            // 
            this.structuresExtender.SetAttributeName(this.chkClassLap, ResourceBootstrap.LookupString(29801));
            this.structuresExtender.SetAttributeTypeName(this.chkClassLap, null);
            this.chkClassLap.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.chkClassLap, null);
            this.chkClassLap.Checked = true;
            this.chkClassLap.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.chkClassLap, true);
            this.chkClassLap.Location = new System.Drawing.Point(354, 90);
            this.chkClassLap.Name = ResourceBootstrap.LookupString(29808);
            this.chkClassLap.Size = new System.Drawing.Size(15, 14);
            this.chkClassLap.TabIndex = 27;
            this.chkClassLap.UseVisualStyleBackColor = true;
            // 
            // txtClassLap
            // 
            this.structuresExtender.SetAttributeName(this.txtClassLap, ResourceBootstrap.LookupString(29801));
            this.structuresExtender.SetAttributeTypeName(this.txtClassLap, ResourceBootstrap.LookupString(28237));
            this.structuresExtender.SetBindPropertyName(this.txtClassLap, ResourceBootstrap.LookupString(28242));
            this.txtClassLap.Location = new System.Drawing.Point(375, 87);
            this.txtClassLap.Name = ResourceBootstrap.LookupString(29820);
            this.txtClassLap.Size = new System.Drawing.Size(259, 20);
            this.txtClassLap.TabIndex = 26;
            // 
            // chkClassSlot
            // 
            this.structuresExtender.SetAttributeName(this.chkClassSlot, ResourceBootstrap.LookupString(29704));
            this.structuresExtender.SetAttributeTypeName(this.chkClassSlot, null);
            this.chkClassSlot.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.chkClassSlot, null);
            this.chkClassSlot.Checked = true;
            this.chkClassSlot.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.chkClassSlot, true);
            this.chkClassSlot.Location = new System.Drawing.Point(354, 64);
            this.chkClassSlot.Name = ResourceBootstrap.LookupString(29714);
            this.chkClassSlot.Size = new System.Drawing.Size(15, 14);
            this.chkClassSlot.TabIndex = 25;
            this.chkClassSlot.UseVisualStyleBackColor = true;
            // 
            // txtClassSlot
            // 
            this.structuresExtender.SetAttributeName(this.txtClassSlot, ResourceBootstrap.LookupString(29704));
            this.structuresExtender.SetAttributeTypeName(this.txtClassSlot, ResourceBootstrap.LookupString(28237));
            this.structuresExtender.SetBindPropertyName(this.txtClassSlot, ResourceBootstrap.LookupString(28242));
            this.txtClassSlot.Location = new System.Drawing.Point(375, 61);
            this.txtClassSlot.Name = ResourceBootstrap.LookupString(29729);
            this.txtClassSlot.Size = new System.Drawing.Size(259, 20);
            this.txtClassSlot.TabIndex = 24;
            // 
            // chkClassDrilling
            // 
            this.structuresExtender.SetAttributeName(this.chkClassDrilling, ResourceBootstrap.LookupString(29740));
            this.structuresExtender.SetAttributeTypeName(this.chkClassDrilling, null);
            this.chkClassDrilling.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.chkClassDrilling, null);
            this.chkClassDrilling.Checked = true;
            this.chkClassDrilling.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.chkClassDrilling, true);
            this.chkClassDrilling.Location = new System.Drawing.Point(354, 38);
            this.chkClassDrilling.Name = ResourceBootstrap.LookupString(29754);
            this.chkClassDrilling.Size = new System.Drawing.Size(15, 14);
            this.chkClassDrilling.TabIndex = 23;
            this.chkClassDrilling.UseVisualStyleBackColor = true;
            // 
            // txtClassDrilling
            // 
            this.structuresExtender.SetAttributeName(this.txtClassDrilling, ResourceBootstrap.LookupString(29740));
            this.structuresExtender.SetAttributeTypeName(this.txtClassDrilling, ResourceBootstrap.LookupString(28237));
            this.structuresExtender.SetBindPropertyName(this.txtClassDrilling, ResourceBootstrap.LookupString(28242));
            this.txtClassDrilling.Location = new System.Drawing.Point(375, 35);
            this.txtClassDrilling.Name = ResourceBootstrap.LookupString(29901);
            this.txtClassDrilling.Size = new System.Drawing.Size(259, 20);
            this.txtClassDrilling.TabIndex = 22;
            // 
            // lblHousing
            // 
            this.structuresExtender.SetAttributeName(this.lblHousing, null);
            this.structuresExtender.SetAttributeTypeName(this.lblHousing, null);
            this.lblHousing.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblHousing, null);
            this.lblHousing.Location = new System.Drawing.Point(6, 142);
            this.lblHousing.Name = ResourceBootstrap.LookupString(29916);
            this.lblHousing.Size = new System.Drawing.Size(68, 13);
            this.lblHousing.TabIndex = 21;
            this.lblHousing.Text = ResourceBootstrap.LookupString(29929);
            // 
            // cbHousing
            // 
            this.structuresExtender.SetAttributeName(this.cbHousing, null);
            this.structuresExtender.SetAttributeTypeName(this.cbHousing, null);
            this.cbHousing.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.cbHousing, null);
            this.cbHousing.Checked = true;
            this.cbHousing.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbHousing.Location = new System.Drawing.Point(173, 142);
            this.cbHousing.Name = ResourceBootstrap.LookupString(29940);
            this.cbHousing.Size = new System.Drawing.Size(15, 14);
            this.cbHousing.TabIndex = 20;
            this.cbHousing.UseVisualStyleBackColor = true;
            // 
            // cbBirdsmouth
            // 
            this.structuresExtender.SetAttributeName(this.cbBirdsmouth, null);
            this.structuresExtender.SetAttributeTypeName(this.cbBirdsmouth, null);
            this.cbBirdsmouth.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.cbBirdsmouth, null);
            this.cbBirdsmouth.Checked = true;
            this.cbBirdsmouth.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbBirdsmouth.Location = new System.Drawing.Point(173, 116);
            this.cbBirdsmouth.Name = ResourceBootstrap.LookupString(29825);
            this.cbBirdsmouth.Size = new System.Drawing.Size(15, 14);
            this.cbBirdsmouth.TabIndex = 19;
            this.cbBirdsmouth.UseVisualStyleBackColor = true;
            // 
            // lblBirdsmouth
            // 
            this.structuresExtender.SetAttributeName(this.lblBirdsmouth, null);
            this.structuresExtender.SetAttributeTypeName(this.lblBirdsmouth, null);
            this.lblBirdsmouth.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblBirdsmouth, null);
            this.lblBirdsmouth.Location = new System.Drawing.Point(6, 116);
            this.lblBirdsmouth.Name = ResourceBootstrap.LookupString(29839);
            this.lblBirdsmouth.Size = new System.Drawing.Size(88, 13);
            this.lblBirdsmouth.TabIndex = 18;
            this.lblBirdsmouth.Text = ResourceBootstrap.LookupString(29853);
            // 
            // cbLap
            // 
            this.structuresExtender.SetAttributeName(this.cbLap, null);
            this.structuresExtender.SetAttributeTypeName(this.cbLap, null);
            this.cbLap.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.cbLap, null);
            this.cbLap.Checked = true;
            this.cbLap.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbLap.Location = new System.Drawing.Point(173, 90);
            this.cbLap.Name = ResourceBootstrap.LookupString(29868);
            this.cbLap.Size = new System.Drawing.Size(15, 14);
            this.cbLap.TabIndex = 17;
            this.cbLap.UseVisualStyleBackColor = true;
            // 
            // lblLap
            // 
            this.structuresExtender.SetAttributeName(this.lblLap, null);
            this.structuresExtender.SetAttributeTypeName(this.lblLap, null);
            this.lblLap.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblLap, null);
            this.lblLap.Location = new System.Drawing.Point(6, 90);
            this.lblLap.Name = ResourceBootstrap.LookupString(29883);
            this.lblLap.Size = new System.Drawing.Size(47, 13);
            this.lblLap.TabIndex = 16;
            this.lblLap.Text = ResourceBootstrap.LookupString(30016);
            // 
            // lblCutValley
            // 
            this.structuresExtender.SetAttributeName(this.lblCutValley, null);
            this.structuresExtender.SetAttributeTypeName(this.lblCutValley, null);
            this.lblCutValley.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblCutValley, null);
            this.lblCutValley.Location = new System.Drawing.Point(6, 299);
            this.lblCutValley.Name = ResourceBootstrap.LookupString(30027);
            this.lblCutValley.Size = new System.Drawing.Size(78, 13);
            this.lblCutValley.TabIndex = 15;
            this.lblCutValley.Text = ResourceBootstrap.LookupString(30044);
            // 
            // cbCutValley
            // 
            this.structuresExtender.SetAttributeName(this.cbCutValley, null);
            this.structuresExtender.SetAttributeTypeName(this.cbCutValley, null);
            this.cbCutValley.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.cbCutValley, null);
            this.cbCutValley.Checked = true;
            this.cbCutValley.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbCutValley.Location = new System.Drawing.Point(173, 299);
            this.cbCutValley.Name = ResourceBootstrap.LookupString(30060);
            this.cbCutValley.Size = new System.Drawing.Size(15, 14);
            this.cbCutValley.TabIndex = 14;
            this.cbCutValley.UseVisualStyleBackColor = true;
            // 
            // lblCutRidge
            // 
            this.structuresExtender.SetAttributeName(this.lblCutRidge, null);
            this.structuresExtender.SetAttributeTypeName(this.lblCutRidge, null);
            this.lblCutRidge.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblCutRidge, null);
            this.lblCutRidge.Location = new System.Drawing.Point(6, 273);
            this.lblCutRidge.Name = ResourceBootstrap.LookupString(29953);
            this.lblCutRidge.Size = new System.Drawing.Size(78, 13);
            this.lblCutRidge.TabIndex = 13;
            this.lblCutRidge.Text = ResourceBootstrap.LookupString(29971);
            // 
            // cbCutRidge
            // 
            this.structuresExtender.SetAttributeName(this.cbCutRidge, null);
            this.structuresExtender.SetAttributeTypeName(this.cbCutRidge, null);
            this.cbCutRidge.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.cbCutRidge, null);
            this.cbCutRidge.Checked = true;
            this.cbCutRidge.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbCutRidge.Location = new System.Drawing.Point(173, 273);
            this.cbCutRidge.Name = ResourceBootstrap.LookupString(29984);
            this.cbCutRidge.Size = new System.Drawing.Size(15, 14);
            this.cbCutRidge.TabIndex = 12;
            this.cbCutRidge.UseVisualStyleBackColor = true;
            // 
            // lblCutLong
            // 
            this.structuresExtender.SetAttributeName(this.lblCutLong, null);
            this.structuresExtender.SetAttributeTypeName(this.lblCutLong, null);
            this.lblCutLong.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblCutLong, null);
            this.lblCutLong.Location = new System.Drawing.Point(6, 247);
            this.lblCutLong.Name = ResourceBootstrap.LookupString(30002);
            this.lblCutLong.Size = new System.Drawing.Size(107, 13);
            this.lblCutLong.TabIndex = 11;
            this.lblCutLong.Text = ResourceBootstrap.LookupString(30149);
            // 
            // cbCutLong
            // 
            this.structuresExtender.SetAttributeName(this.cbCutLong, null);
            this.structuresExtender.SetAttributeTypeName(this.cbCutLong, null);
            this.cbCutLong.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.cbCutLong, null);
            this.cbCutLong.Checked = true;
            this.cbCutLong.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbCutLong.Location = new System.Drawing.Point(173, 247);
            this.cbCutLong.Name = ResourceBootstrap.LookupString(30171);
            this.cbCutLong.Size = new System.Drawing.Size(15, 14);
            this.cbCutLong.TabIndex = 10;
            this.cbCutLong.UseVisualStyleBackColor = true;
            // 
            // lblCutDouble
            // 
            this.structuresExtender.SetAttributeName(this.lblCutDouble, null);
            this.structuresExtender.SetAttributeTypeName(this.lblCutDouble, null);
            this.lblCutDouble.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblCutDouble, null);
            this.lblCutDouble.Location = new System.Drawing.Point(6, 221);
            this.lblCutDouble.Name = ResourceBootstrap.LookupString(30186);
            this.lblCutDouble.Size = new System.Drawing.Size(84, 13);
            this.lblCutDouble.TabIndex = 9;
            this.lblCutDouble.Text = ResourceBootstrap.LookupString(30207);
            // 
            // cbCutDouble
            // 
            this.structuresExtender.SetAttributeName(this.cbCutDouble, null);
            this.structuresExtender.SetAttributeTypeName(this.cbCutDouble, null);
            this.cbCutDouble.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.cbCutDouble, null);
            this.cbCutDouble.Checked = true;
            this.cbCutDouble.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbCutDouble.Location = new System.Drawing.Point(173, 221);
            this.cbCutDouble.Name = ResourceBootstrap.LookupString(30095);
            this.cbCutDouble.Size = new System.Drawing.Size(15, 14);
            this.cbCutDouble.TabIndex = 8;
            this.cbCutDouble.UseVisualStyleBackColor = true;
            // 
            // cbCut
            // 
            this.structuresExtender.SetAttributeName(this.cbCut, null);
            this.structuresExtender.SetAttributeTypeName(this.cbCut, null);
            this.cbCut.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.cbCut, null);
            this.cbCut.Checked = true;
            this.cbCut.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbCut.Location = new System.Drawing.Point(173, 195);
            this.cbCut.Name = ResourceBootstrap.LookupString(30112);
            this.cbCut.Size = new System.Drawing.Size(15, 14);
            this.cbCut.TabIndex = 7;
            this.cbCut.UseVisualStyleBackColor = true;
            // 
            // lblCut
            // 
            this.structuresExtender.SetAttributeName(this.lblCut, null);
            this.structuresExtender.SetAttributeTypeName(this.lblCut, null);
            this.lblCut.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblCut, null);
            this.lblCut.Location = new System.Drawing.Point(6, 195);
            this.lblCut.Name = ResourceBootstrap.LookupString(30127);
            this.lblCut.Size = new System.Drawing.Size(45, 13);
            this.lblCut.TabIndex = 6;
            this.lblCut.Text = ResourceBootstrap.LookupString(30138);
            // 
            // lblSeparator
            // 
            this.structuresExtender.SetAttributeName(this.lblSeparator, null);
            this.structuresExtender.SetAttributeTypeName(this.lblSeparator, null);
            this.lblSeparator.AutoSize = true;
            this.lblSeparator.BackColor = System.Drawing.Color.Black;
            this.structuresExtender.SetBindPropertyName(this.lblSeparator, null);
            this.lblSeparator.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSeparator.Location = new System.Drawing.Point(204, 35);
            this.lblSeparator.MaximumSize = new System.Drawing.Size(2, 280);
            this.lblSeparator.MinimumSize = new System.Drawing.Size(2, 280);
            this.lblSeparator.Name = ResourceBootstrap.LookupString(30277);
            this.lblSeparator.Size = new System.Drawing.Size(2, 280);
            this.lblSeparator.TabIndex = 5;
            // 
            // cbSlot
            // 
            this.structuresExtender.SetAttributeName(this.cbSlot, null);
            this.structuresExtender.SetAttributeTypeName(this.cbSlot, null);
            this.cbSlot.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.cbSlot, null);
            this.cbSlot.Checked = true;
            this.cbSlot.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbSlot.Location = new System.Drawing.Point(173, 64);
            this.cbSlot.Name = ResourceBootstrap.LookupString(30291);
            this.cbSlot.Size = new System.Drawing.Size(15, 14);
            this.cbSlot.TabIndex = 4;
            this.cbSlot.UseVisualStyleBackColor = true;
            // 
            // lblSlot
            // 
            this.structuresExtender.SetAttributeName(this.lblSlot, null);
            this.structuresExtender.SetAttributeTypeName(this.lblSlot, null);
            this.lblSlot.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblSlot, null);
            this.lblSlot.Location = new System.Drawing.Point(6, 64);
            this.lblSlot.Name = ResourceBootstrap.LookupString(30305);
            this.lblSlot.Size = new System.Drawing.Size(47, 13);
            this.lblSlot.TabIndex = 3;
            this.lblSlot.Text = ResourceBootstrap.LookupString(30319);
            // 
            // cbDrilling
            // 
            this.structuresExtender.SetAttributeName(this.cbDrilling, null);
            this.structuresExtender.SetAttributeTypeName(this.cbDrilling, null);
            this.cbDrilling.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.cbDrilling, null);
            this.cbDrilling.Checked = true;
            this.cbDrilling.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbDrilling.Location = new System.Drawing.Point(173, 38);
            this.cbDrilling.Name = ResourceBootstrap.LookupString(30329);
            this.cbDrilling.Size = new System.Drawing.Size(15, 14);
            this.cbDrilling.TabIndex = 2;
            this.cbDrilling.UseVisualStyleBackColor = true;
            // 
            // lblDrilling
            // 
            this.structuresExtender.SetAttributeName(this.lblDrilling, null);
            this.structuresExtender.SetAttributeTypeName(this.lblDrilling, null);
            this.lblDrilling.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblDrilling, null);
            this.lblDrilling.Location = new System.Drawing.Point(6, 38);
            this.lblDrilling.Name = ResourceBootstrap.LookupString(30219);
            this.lblDrilling.Size = new System.Drawing.Size(60, 13);
            this.lblDrilling.TabIndex = 1;
            this.lblDrilling.Text = ResourceBootstrap.LookupString(30237);
            // 
            // lblProcessing
            // 
            this.structuresExtender.SetAttributeName(this.lblProcessing, null);
            this.structuresExtender.SetAttributeTypeName(this.lblProcessing, null);
            this.lblProcessing.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblProcessing, null);
            this.lblProcessing.Location = new System.Drawing.Point(6, 9);
            this.lblProcessing.Name = ResourceBootstrap.LookupString(30251);
            this.lblProcessing.Size = new System.Drawing.Size(130, 13);
            this.lblProcessing.TabIndex = 0;
            this.lblProcessing.Text = ResourceBootstrap.LookupString(30401);
            // 
            // tabDrilling
            // 
            this.structuresExtender.SetAttributeName(this.tabDrilling, null);
            this.structuresExtender.SetAttributeTypeName(this.tabDrilling, null);
            this.structuresExtender.SetBindPropertyName(this.tabDrilling, null);
            this.tabDrilling.Controls.Add(this.grpDrilling);
            this.tabDrilling.Location = new System.Drawing.Point(4, 22);
            this.tabDrilling.Name = ResourceBootstrap.LookupString(30427);
            this.tabDrilling.Padding = new System.Windows.Forms.Padding(3);
            this.tabDrilling.Size = new System.Drawing.Size(640, 322);
            this.tabDrilling.TabIndex = 3;
            this.tabDrilling.Text = ResourceBootstrap.LookupString(30441);
            this.tabDrilling.UseVisualStyleBackColor = true;
            // 
            // grpDrilling
            // 
            this.structuresExtender.SetAttributeName(this.grpDrilling, null);
            this.structuresExtender.SetAttributeTypeName(this.grpDrilling, null);
            this.structuresExtender.SetBindPropertyName(this.grpDrilling, null);
            this.grpDrilling.Controls.Add(this.lblDrillSectionPrefix);
            this.grpDrilling.Controls.Add(this.chkDrillMaxDiameter);
            this.grpDrilling.Controls.Add(this.txtDrillSectionPrefix);
            this.grpDrilling.Controls.Add(this.txtDrillMaxDiameter);
            this.grpDrilling.Controls.Add(this.chkDrillSectionPrefix);
            this.grpDrilling.Controls.Add(this.lblDrillMaxDiameter);
            this.grpDrilling.Location = new System.Drawing.Point(6, 6);
            this.grpDrilling.Name = ResourceBootstrap.LookupString(30457);
            this.grpDrilling.Size = new System.Drawing.Size(283, 89);
            this.grpDrilling.TabIndex = 7;
            this.grpDrilling.TabStop = false;
            this.grpDrilling.Text = ResourceBootstrap.LookupString(30339);
            // 
            // lblDrillSectionPrefix
            // 
            this.structuresExtender.SetAttributeName(this.lblDrillSectionPrefix, null);
            this.structuresExtender.SetAttributeTypeName(this.lblDrillSectionPrefix, null);
            this.lblDrillSectionPrefix.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblDrillSectionPrefix, null);
            this.lblDrillSectionPrefix.Location = new System.Drawing.Point(6, 26);
            this.lblDrillSectionPrefix.Name = ResourceBootstrap.LookupString(30385);
            this.lblDrillSectionPrefix.Size = new System.Drawing.Size(96, 13);
            this.lblDrillSectionPrefix.TabIndex = 1;
            this.lblDrillSectionPrefix.Text = ResourceBootstrap.LookupString(30531);
            // 
            // chkDrillMaxDiameter
            // 
            this.structuresExtender.SetAttributeName(this.chkDrillMaxDiameter, ResourceBootstrap.LookupString(30551));
            this.structuresExtender.SetAttributeTypeName(this.chkDrillMaxDiameter, null);
            this.chkDrillMaxDiameter.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.chkDrillMaxDiameter, null);
            this.chkDrillMaxDiameter.Checked = true;
            this.chkDrillMaxDiameter.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.chkDrillMaxDiameter, true);
            this.chkDrillMaxDiameter.Location = new System.Drawing.Point(136, 52);
            this.chkDrillMaxDiameter.Name = ResourceBootstrap.LookupString(30566);
            this.chkDrillMaxDiameter.Size = new System.Drawing.Size(15, 14);
            this.chkDrillMaxDiameter.TabIndex = 6;
            this.chkDrillMaxDiameter.UseVisualStyleBackColor = true;
            // 
            // txtDrillSectionPrefix
            // 
            this.structuresExtender.SetAttributeName(this.txtDrillSectionPrefix, ResourceBootstrap.LookupString(30586));
            this.structuresExtender.SetAttributeTypeName(this.txtDrillSectionPrefix, ResourceBootstrap.LookupString(28237));
            this.structuresExtender.SetBindPropertyName(this.txtDrillSectionPrefix, ResourceBootstrap.LookupString(28242));
            this.txtDrillSectionPrefix.Location = new System.Drawing.Point(157, 23);
            this.txtDrillSectionPrefix.Name = ResourceBootstrap.LookupString(30475);
            this.txtDrillSectionPrefix.Size = new System.Drawing.Size(70, 20);
            this.txtDrillSectionPrefix.TabIndex = 2;
            // 
            // txtDrillMaxDiameter
            // 
            this.structuresExtender.SetAttributeName(this.txtDrillMaxDiameter, ResourceBootstrap.LookupString(30551));
            this.structuresExtender.SetAttributeTypeName(this.txtDrillMaxDiameter, ResourceBootstrap.LookupString(30493));
            this.structuresExtender.SetBindPropertyName(this.txtDrillMaxDiameter, ResourceBootstrap.LookupString(28242));
            this.txtDrillMaxDiameter.Location = new System.Drawing.Point(157, 49);
            this.txtDrillMaxDiameter.Name = ResourceBootstrap.LookupString(30500);
            this.txtDrillMaxDiameter.Size = new System.Drawing.Size(70, 20);
            this.txtDrillMaxDiameter.TabIndex = 5;
            // 
            // chkDrillSectionPrefix
            // 
            this.structuresExtender.SetAttributeName(this.chkDrillSectionPrefix, ResourceBootstrap.LookupString(30586));
            this.structuresExtender.SetAttributeTypeName(this.chkDrillSectionPrefix, null);
            this.chkDrillSectionPrefix.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.chkDrillSectionPrefix, null);
            this.chkDrillSectionPrefix.Checked = true;
            this.chkDrillSectionPrefix.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.chkDrillSectionPrefix, true);
            this.chkDrillSectionPrefix.Location = new System.Drawing.Point(136, 26);
            this.chkDrillSectionPrefix.Name = ResourceBootstrap.LookupString(30520);
            this.chkDrillSectionPrefix.Size = new System.Drawing.Size(15, 14);
            this.chkDrillSectionPrefix.TabIndex = 3;
            this.chkDrillSectionPrefix.UseVisualStyleBackColor = true;
            // 
            // lblDrillMaxDiameter
            // 
            this.structuresExtender.SetAttributeName(this.lblDrillMaxDiameter, null);
            this.structuresExtender.SetAttributeTypeName(this.lblDrillMaxDiameter, null);
            this.lblDrillMaxDiameter.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblDrillMaxDiameter, null);
            this.lblDrillMaxDiameter.Location = new System.Drawing.Point(6, 52);
            this.lblDrillMaxDiameter.Name = ResourceBootstrap.LookupString(30666);
            this.lblDrillMaxDiameter.Size = new System.Drawing.Size(95, 13);
            this.lblDrillMaxDiameter.TabIndex = 4;
            this.lblDrillMaxDiameter.Text = ResourceBootstrap.LookupString(30686);
            // 
            // tabAbout
            // 
            this.structuresExtender.SetAttributeName(this.tabAbout, null);
            this.structuresExtender.SetAttributeTypeName(this.tabAbout, null);
            this.structuresExtender.SetBindPropertyName(this.tabAbout, null);
            this.tabAbout.Controls.Add(this.lblProtectedLicense);
            this.tabAbout.Controls.Add(this.lblProductVersion);
            this.tabAbout.Controls.Add(this.lblProductVersionCaption);
            this.tabAbout.Controls.Add(this.pictureLogo);
            this.tabAbout.Controls.Add(this.lblVersionTS);
            this.tabAbout.Controls.Add(this.lblVersionTSCaption);
            this.tabAbout.Location = new System.Drawing.Point(4, 22);
            this.tabAbout.Name = ResourceBootstrap.LookupString(30704);
            this.tabAbout.Size = new System.Drawing.Size(640, 322);
            this.tabAbout.TabIndex = 0;
            this.tabAbout.Text = ResourceBootstrap.LookupString(30715);
            this.tabAbout.UseVisualStyleBackColor = true;
            // 
            // lblProtectedLicense
            // 
            this.structuresExtender.SetAttributeName(this.lblProtectedLicense, null);
            this.structuresExtender.SetAttributeTypeName(this.lblProtectedLicense, null);
            this.lblProtectedLicense.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblProtectedLicense, null);
            this.lblProtectedLicense.Location = new System.Drawing.Point(333, 14);
            this.lblProtectedLicense.Name = ResourceBootstrap.LookupString(30596);
            this.lblProtectedLicense.Size = new System.Drawing.Size(16, 13);
            this.lblProtectedLicense.TabIndex = 5;
            this.lblProtectedLicense.Text = ResourceBootstrap.LookupString(26258);
            // 
            // lblProductVersion
            // 
            this.structuresExtender.SetAttributeName(this.lblProductVersion, null);
            this.structuresExtender.SetAttributeTypeName(this.lblProductVersion, null);
            this.lblProductVersion.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblProductVersion, null);
            this.lblProductVersion.Location = new System.Drawing.Point(239, 14);
            this.lblProductVersion.Name = ResourceBootstrap.LookupString(30613);
            this.lblProductVersion.Size = new System.Drawing.Size(61, 13);
            this.lblProductVersion.TabIndex = 4;
            this.lblProductVersion.Text = ResourceBootstrap.LookupString(30621);
            // 
            // lblProductVersionCaption
            // 
            this.structuresExtender.SetAttributeName(this.lblProductVersionCaption, null);
            this.structuresExtender.SetAttributeTypeName(this.lblProductVersionCaption, null);
            this.lblProductVersionCaption.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblProductVersionCaption, null);
            this.lblProductVersionCaption.Location = new System.Drawing.Point(181, 14);
            this.lblProductVersionCaption.Name = ResourceBootstrap.LookupString(30630);
            this.lblProductVersionCaption.Size = new System.Drawing.Size(52, 13);
            this.lblProductVersionCaption.TabIndex = 3;
            this.lblProductVersionCaption.Text = ResourceBootstrap.LookupString(30639);
            // 
            // pictureLogo
            // 
            this.structuresExtender.SetAttributeName(this.pictureLogo, null);
            this.structuresExtender.SetAttributeTypeName(this.pictureLogo, null);
            this.structuresExtender.SetBindPropertyName(this.pictureLogo, null);
            this.pictureLogo.Image = ((System.Drawing.Image)(resources.GetObject(ResourceBootstrap.LookupString(30649))));
            this.pictureLogo.Location = new System.Drawing.Point(15, 30);
            this.pictureLogo.Name = ResourceBootstrap.LookupString(30795);
            this.pictureLogo.Size = new System.Drawing.Size(155, 155);
            this.pictureLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureLogo.TabIndex = 2;
            this.pictureLogo.TabStop = false;
            // 
            // lblVersionTS
            // 
            this.structuresExtender.SetAttributeName(this.lblVersionTS, null);
            this.structuresExtender.SetAttributeTypeName(this.lblVersionTS, null);
            this.lblVersionTS.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblVersionTS, null);
            this.lblVersionTS.Location = new System.Drawing.Point(102, 14);
            this.lblVersionTS.Name = ResourceBootstrap.LookupString(30807);
            this.lblVersionTS.Size = new System.Drawing.Size(45, 13);
            this.lblVersionTS.TabIndex = 1;
            this.lblVersionTS.Text = ResourceBootstrap.LookupString(30816);
            // 
            // lblVersionTSCaption
            // 
            this.structuresExtender.SetAttributeName(this.lblVersionTSCaption, null);
            this.structuresExtender.SetAttributeTypeName(this.lblVersionTSCaption, null);
            this.lblVersionTSCaption.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblVersionTSCaption, null);
            this.lblVersionTSCaption.Location = new System.Drawing.Point(32, 14);
            this.lblVersionTSCaption.Name = ResourceBootstrap.LookupString(30824);
            this.lblVersionTSCaption.Size = new System.Drawing.Size(64, 13);
            this.lblVersionTSCaption.TabIndex = 0;
            this.lblVersionTSCaption.Text = ResourceBootstrap.LookupString(30833);
            // 
            // tableLayoutMain
            // 
            this.structuresExtender.SetAttributeName(this.tableLayoutMain, null);
            this.structuresExtender.SetAttributeTypeName(this.tableLayoutMain, null);
            this.structuresExtender.SetBindPropertyName(this.tableLayoutMain, null);
            this.tableLayoutMain.ColumnCount = 1;
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutMain.Controls.Add(this.mainTab, 0, 1);
            this.tableLayoutMain.Controls.Add(this.saveLoad, 0, 0);
            this.tableLayoutMain.Controls.Add(this.panelButtons, 0, 2);
            this.tableLayoutMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutMain.Name = ResourceBootstrap.LookupString(30844);
            this.tableLayoutMain.RowCount = 3;
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutMain.Size = new System.Drawing.Size(654, 419);
            this.tableLayoutMain.TabIndex = 0;
            // 
            // panelButtons
            // 
            this.structuresExtender.SetAttributeName(this.panelButtons, null);
            this.structuresExtender.SetAttributeTypeName(this.panelButtons, null);
            this.structuresExtender.SetBindPropertyName(this.panelButtons, null);
            this.panelButtons.Controls.Add(this.btnShowFile);
            this.panelButtons.Controls.Add(this.lblErrorMessage);
            this.panelButtons.Controls.Add(this.btnClose);
            this.panelButtons.Controls.Add(this.btnApply);
            this.panelButtons.Location = new System.Drawing.Point(3, 387);
            this.panelButtons.Name = ResourceBootstrap.LookupString(30734);
            this.panelButtons.Size = new System.Drawing.Size(648, 29);
            this.panelButtons.TabIndex = 19;
            // 
            // btnShowFile
            // 
            this.structuresExtender.SetAttributeName(this.btnShowFile, null);
            this.structuresExtender.SetAttributeTypeName(this.btnShowFile, null);
            this.structuresExtender.SetBindPropertyName(this.btnShowFile, null);
            this.btnShowFile.Location = new System.Drawing.Point(453, 3);
            this.btnShowFile.Name = ResourceBootstrap.LookupString(30743);
            this.btnShowFile.Size = new System.Drawing.Size(110, 23);
            this.btnShowFile.TabIndex = 4;
            this.btnShowFile.Text = ResourceBootstrap.LookupString(30752);
            this.btnShowFile.UseVisualStyleBackColor = true;
            this.btnShowFile.Click += new System.EventHandler(this.btnShowFile_Click);
            // 
            // lblErrorMessage
            // 
            this.structuresExtender.SetAttributeName(this.lblErrorMessage, null);
            this.structuresExtender.SetAttributeTypeName(this.lblErrorMessage, null);
            this.lblErrorMessage.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblErrorMessage, null);
            this.lblErrorMessage.Location = new System.Drawing.Point(165, 8);
            this.lblErrorMessage.Name = ResourceBootstrap.LookupString(30773);
            this.lblErrorMessage.Size = new System.Drawing.Size(0, 13);
            this.lblErrorMessage.TabIndex = 3;
            // 
            // btnClose
            // 
            this.structuresExtender.SetAttributeName(this.btnClose, null);
            this.structuresExtender.SetAttributeTypeName(this.btnClose, null);
            this.structuresExtender.SetBindPropertyName(this.btnClose, null);
            this.btnClose.Location = new System.Drawing.Point(569, 3);
            this.btnClose.Name = ResourceBootstrap.LookupString(30915);
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = ResourceBootstrap.LookupString(30925);
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnApply
            // 
            this.structuresExtender.SetAttributeName(this.btnApply, null);
            this.structuresExtender.SetAttributeTypeName(this.btnApply, null);
            this.structuresExtender.SetBindPropertyName(this.btnApply, null);
            this.btnApply.Location = new System.Drawing.Point(3, 3);
            this.btnApply.Name = ResourceBootstrap.LookupString(30934);
            this.btnApply.Size = new System.Drawing.Size(75, 23);
            this.btnApply.TabIndex = 0;
            this.btnApply.Text = ResourceBootstrap.LookupString(28220);
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply2_Click);
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = ResourceBootstrap.LookupString(30940);
            this.saveFileDialog.FileName = ResourceBootstrap.LookupString(30944);
            this.saveFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.saveFileDialog_FileOk);
            // 
            // MainForm
            // 
            this.structuresExtender.SetAttributeName(this, null);
            this.structuresExtender.SetAttributeTypeName(this, null);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.structuresExtender.SetBindPropertyName(this, null);
            this.ClientSize = new System.Drawing.Size(654, 419);
            this.Controls.Add(this.tableLayoutMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(660, 447);
            this.MinimumSize = new System.Drawing.Size(660, 447);
            this.Name = ResourceBootstrap.LookupString(30958);
            this.Text = ResourceBootstrap.LookupString(30969);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.Resize += new System.EventHandler(this.MainForm_Resize);
            this.mainTab.ResumeLayout(false);
            this.tabGeneral.ResumeLayout(false);
            this.tabGeneral.PerformLayout();
            this.grpExportPath.ResumeLayout(false);
            this.grpExportPath.PerformLayout();
            this.tabExtraParameters.ResumeLayout(false);
            this.tabExtraParameters.PerformLayout();
            this.tabProcessings.ResumeLayout(false);
            this.tabProcessings.PerformLayout();
            this.tabDrilling.ResumeLayout(false);
            this.grpDrilling.ResumeLayout(false);
            this.grpDrilling.PerformLayout();
            this.tabAbout.ResumeLayout(false);
            this.tabAbout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureLogo)).EndInit();
            this.tableLayoutMain.ResumeLayout(false);
            this.panelButtons.ResumeLayout(false);
            this.panelButtons.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
