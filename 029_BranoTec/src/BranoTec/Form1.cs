/*
 * Runs a saw report from a Tekla Structures model and writes it to an Excel file, all driven from
 * a Windows Forms dialog. Construction does several things in turn: it exits if no model is
 * connected, builds and localizes the controls, snapshots the filter and level selections and the
 * current work plane, and prepares a worker thread bound to RunExport. On that thread, RunExport
 * loads a scanning-plane table into the static ReportBuilder.ScanPlanes list and has the
 * ReportBuilder generate results. It then exports them through Excel, saves the sheet with a retry
 * prompt, restores the saved work plane and shuts Excel down. The public get/set progress, label
 * and button methods route every control access through Invoke, so the worker thread can report
 * status without touching controls from the wrong thread.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Tekla.Structures;
using Tekla.Structures.Model;
using Tekla.Structures.Datatype;
using Tekla.Structures.Dialog;
using Tekla.Structures.Dialog.UIControls;

namespace BranoTec
{
    public partial class Form1 : ApplicationFormBase
    {
        private const string ReportTitle = "CS Saw Report";
        private const int FirstModeCode = 1;
        private const int SecondModeCode = 2;
        /// <summary>
        /// Produces the report data and exposes the model that RunExport hands to Excel and that
        /// CloseExcelWorkbook reads the model path from; RunExport dereferences it directly, so it
        /// has to be assigned before the export thread runs.
        /// </summary>
        private ReportBuilder exporter;
        /// <summary>
        /// Created anew on each successful generation in RunExport; it owns the Excel application,
        /// workbook and worksheet COM objects, which CloseExcelWorkbook closes and releases.
        /// </summary>
        private Excel excelReport;
        /// <summary>
        /// Bound to RunExport in InitializeDialog but not started there; a Thread object can be
        /// started only once, so a second run needs a new Thread.
        /// </summary>
        private Thread exportThread;
        /// <summary>
        /// Model event source whose TeklaStructuresExit event is routed to CloseFromUiThread.
        /// </summary>
        public Events _TSEvents;
        private Model model;
        /// <summary>
        /// Despite the name, holds a full file path once BuildDefaultOutputPath has run: the model
        /// path, a folder suffix and the default file name joined together.
        /// </summary>
        private string outputFolder;
        private TeklaMainWindow mainWindow;
        /// <summary>
        /// Work plane captured at construction; RunExport restores it after generation, so plane
        /// changes made while reporting do not stay in the model.
        /// </summary>
        public TransformationPlane savePlane;
        /// <summary>
        /// Snapshot of firstFilterCombo text taken in InitializeDialog and passed as the first
        /// filter to GenerateReport.
        /// </summary>
        private string firstFilter;
        /// <summary>
        /// Snapshot of faceAreaCombo text taken in InitializeDialog and passed as the second filter
        /// to GenerateReport.
        /// </summary>
        private string secondFilter;
        private ArrayList pendingItems;
        private ArrayList availableItems;
        private ArrayList gradeEntries;
        private ArrayList allItems;
        private bool initialized;
        private bool changed;
        private int unitIndex;
        private IContainer components;
        private SaveFileDialog saveFileDialog;
        private OpenFileDialog openFileDialog;
        private Button runButton;
        private ComboBox unitComboBox;
        private TextBox distanceTextBox;
        private ProgressBar progressBar;
        private Label statusLabel;
        private ComboBox partFilterCombo;
        private Label partFilterLabel;
        private SaveLoad saveLoad;
        private GroupBox mainGroupBox;
        private Button browseButton;
        private Button settingsButton;
        private TabControl mainTabControl;
        private TabPage generalTab;
        private TabPage profileTab;
        private TabPage materialTab;
        private PictureBox logoPictureBox;
        private Label versionLabel;
        private Label copyrightLabel;
        private Label titleLabel;
        private Label pathLabel;
        private TextBox outputFileBox;
        private GroupBox outputGroupBox;
        private Button outputBrowseButton;
        private TextBox inputFileBox;
        private Label inputFileLabel;
        private ComboBox formatCombo;
        private GroupBox optionsGroupBox;
        private CheckBox includeBeamsCheck;
        private CheckBox includeColumnsCheck;
        private CheckBox includePlatesCheck;
        private CheckBox includeBracesCheck;
        private HelpProvider helpProvider;
        private TabPage helpTab;
        private ComboBox sortCombo;
        private Label sortLabel;
        private Label widthLabel;
        private Label heightLabel;
        private TextBox widthTextBox;
        private TextBox heightTextBox;
        private ComboBox orientationCombo;
        private Label orientationLabel;
        private CheckBox openAfterExportCheck;
        private Label exportPathLabel;
        private TextBox exportPathBox;
        private Button addProfileButton;
        private Button removeProfileButton;
        private Button moveUpButton;
        private Button moveDownButton;
        private ListBox profileListBox;
        private ListBox availableListBox;
        private GroupBox spacingGroupBox;
        private NumericUpDown anglesNumeric;
        private Label spacingFirstLabel;
        private NumericUpDown spacingSecondUpDown;
        private Label spacingSecondLabel;
        private NumericUpDown spacingThirdUpDown;
        private Label spacingThirdLabel;
        private NumericUpDown lengthNumeric;
        private Label spacingFourthLabel;
        private GroupBox dimensionsGroupBox;
        private GroupBox layoutGroupBox;
        private ComboBox layoutCombo;
        private ComboBox layoutSecondCombo;
        private Label layoutLabel;
        private Label layoutSecondLabel;
        private GroupBox materialGroupBox;
        private ComboBox materialCombo;
        private Label materialLabel;
        private ComboBox gradeCombo;
        private Label gradeLabel;
        private TextBox frontFaceBox;
        private TextBox frontMiddleBox;
        private TextBox frontBackBox;
        private TextBox topFaceBox;
        private TextBox topMiddleBox;
        private TextBox topBottomBox;
        private TextBox sideFaceBox;
        private TextBox sideMiddleBox;
        private TextBox sideBackBox;
        private TextBox bottomFaceBox;
        private TextBox bottomMiddleBox;
        private TextBox bottomBackBox;
        private TextBox endFaceBox;
        private Label endLabel;
        private Label endSecondLabel;
        private TextBox endMiddleBox;
        private TextBox endBackBox;
        private TextBox extraBox;
        private TextBox extraSecondBox;
        private Label extraLabel;
        private Label extraSecondLabel;
        private NumericUpDown detailNumeric;
        private ComboBox finishCombo;
        private Label thicknessLabel;
        private ComboBox crossSectionCombo;
        private Label finishLabel;
        private ComboBox coatingCombo;
        private Label coatingLabel;
        private ComboBox captionCombo;
        private Label surfaceLabel;
        private MaterialCatalog primaryCatalog;
        private MaterialCatalog concreteCatalog;
        private MaterialCatalog boltCatalog;
        private TextBox notesBox;
        private TextBox commentBox;
        private TextBox tagBox;
        private TabPage summaryTab;
        private Label summaryLabel;
        private Label summaryTitleLabel;
        private ComboBox sortKey8OrderCombo;
        private ComboBox sortKey8Combo;
        private Label summaryThirdLabel;
        private ComboBox rowCombo;
        private ComboBox columnCombo;
        private Label rowLabel;
        private ComboBox sheetCombo;
        private ComboBox sheetSecondCombo;
        private Label sheetLabel;
        private ComboBox sheetThirdCombo;
        private ComboBox sheetFourthCombo;
        private Label sheetSecondLabel;
        private ComboBox pageCombo;
        private ComboBox pageSecondCombo;
        private Label pageLabel;
        private ComboBox printCombo;
        private ComboBox printSecondCombo;
        private Label printLabel;
        private ComboBox reportCombo;
        private ComboBox reportSecondCombo;
        private ComboBox reportThirdCombo;
        private Label reportLabel;
        private Label reportSecondLabel;
        private System.Windows.Forms.Timer loadTimer;
        private TextBox headerBox;
        private TextBox headerSecondBox;
        private TextBox footerBox;
        private TextBox footerSecondBox;
        private TextBox marginBox;
        private TextBox marginSecondBox;
        private TextBox pageNumberBox;
        private TextBox pageNumberSecondBox;
        private TextBox titleBox;
        private TextBox titleSecondBox;
        private CheckBox showGridCheck;
        private CheckBox manualCheck;
        private ComboBox fontCombo;
        private CheckBox autoCheck;
        private Label fontLabel;
        private CheckBox faceAreaCheck;
        private CheckBox autoNumberCheck;
        private PictureBox imageOne;
        private PictureBox imageTwo;
        private PictureBox imageThree;
        private PictureBox imageFour;
        private PictureBox imageFive;
        private PictureBox imageSix;
        private PictureBox imageSeven;
        private PictureBox imageEight;
        private TextBox footnoteBox;
        private TextBox noteBox;
        private TextBox remarkBox;
        private ComboBox faceAreaCombo;
        private ComboBox firstFilterCombo;
        private Label levelLabel;
        private ComboBox levelCombo;
        private int insertIndex = -1;
        /// <summary>
        /// RunExport sets this to true before each generation; if it is false after the save and
        /// the file was saved, a selection-error message is shown.
        /// </summary>
        public bool numberingValid = true;

        /// <summary>
        /// Keeps the host main window and then runs the same setup as the parameterless
        /// constructor.
        /// </summary>
        public Form1(TeklaMainWindow teklaMainWindow)
        {
            this.mainWindow = teklaMainWindow;
            this.InitializeDialog();
        }

        public Form1()
        {
            this.InitializeDialog();
        }

        /// <summary>
        /// The connection check comes first, so no controls are built when no model is open;
        /// everything after InitializeComponent depends on the controls existing.
        /// </summary>
        private void InitializeDialog()
        {
            this.model = new Model();
            this.outputFolder = string.Empty;
            // Environment.Exit ends the whole process with code -1 right after the message box is
            // closed, so nothing below runs without a model.
            if (!this.model.GetConnectionStatus())
            {
                DialogResult dialogResult = MessageBox.Show(StringTable.aey(34492), StringTable.aey(34503), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Environment.Exit(-1);
            }

            this.InitializeComponent();
            // These two calls run after InitializeComponent because they configure controls it
            // creates.
            this.userControl1_extension_UserControl_Load();
            this.InitializeForm();
            new pelnovel.UIPosition(this);
            this.versionLabel.Text = pelnovel.Constants.GetTSVersion();
            this.titleLabel.Text = "Version 5.0.1 B001";
            this.chkOutputFileOnly();
            this._TSEvents = new Events();
            // The exit handler is attached before Register subscribes the event object to the
            // model's events.
            this._TSEvents.TeklaStructuresExit += new Events.TeklaStructuresExitDelegate(this.CloseFromUiThread);
            this._TSEvents.Register();
            // These filter values are read once here; later edits to the two combos do not reach
            // RunExport through these fields unless other code refreshes them.
            this.firstFilter = this.firstFilterCombo.Text;
            this.secondFilter = this.faceAreaCombo.Text;
            // When both filter combos show the same table entry, the level choice is disabled.
            if (
                this.faceAreaCombo.Text == StringTable.aey(34531)
                &&
                this.firstFilterCombo.Text == StringTable.aey(34531))
            {
                this.levelCombo.Enabled = false;
            }

            // Read here and again on each change of the level combo; useFirstUnit in RunExport is
            // based on this value.
            this.unitIndex = this.levelCombo.SelectedIndex;
            this.savePlane = this.model.GetWorkPlaneHandler().GetCurrentTransformationPlane();
            // Only created here; the thread is started elsewhere, which makes RunExport run off
            // the UI thread.
            this.exportThread = new Thread(new ThreadStart(this.RunExport));
        }

        /// <summary>
        /// Runs on the worker thread. The inner try generates and exports the report, and the
        /// finally clears beam data and saves the sheet. After that it restores the work plane,
        /// commits, closes Excel, warns about numbering and optionally opens the saved file. Every
        /// UI access goes through the Invoke-based helpers.
        /// </summary>
        private void RunExport()
        {
            // Cleared only when an unexpected error message has been shown, and it blocks opening
            // the file afterwards.
            bool canOpenFile = true;
            // Set only by a successful SaveAs; it gates both the numbering warning and opening the
            // file.
            bool fileSaved = false;
            bool useFirstUnit;
            try
            {
                try
                {
                    // A fresh static list for each run; LoadScanningPlanesFile appends the parsed
                    // rows to it.
                    ReportBuilder.ScanPlanes = new List<ScanningPlanes>();
                    string strText = this.inputFileBox.Text;
                    // LoadScanningPlanesFile reports its own problems in message boxes and returns
                    // without throwing, so generation still runs with whatever rows were loaded,
                    // possibly none.
                    this.LoadScanningPlanesFile(strText);
                    this.numberingValid = true;
                    // Example: level index 0 gives true; index 1, or -1 when nothing is selected,
                    // gives false.
                    useFirstUnit = this.unitIndex == 0;
                    this.exporter.GenerateReport(this.firstFilter, this.secondFilter, this.faceAreaCheck.Checked, this.autoNumberCheck.Checked, useFirstUnit);
                    // Emptied right after generation, so the static table does not carry rows into
                    // later runs.
                    ReportBuilder.ScanPlanes.Clear();
                    // getForm returns this same form, going through Invoke when called from the
                    // worker thread.
                    this.excelReport = new Excel(this.exporter.TeklaModel, this.getForm());
                    this.excelReport.Export();
                    this.excelReport.finishExport = true;
                    this.setLabel1(this.Localization.GetText("Results found ...") + StringTable.aey(34879));
                    this.setButtonText(this.Localization.GetText("Close"));
                    // Fills the bar to its maximum, read from the UI thread via getProgressMax.
                    this.setProgress(this.getProgressMax());
                }
                catch (Exception ex)
                {
                    // Any failure resets the bar, shows the aborted text and turns the run button
                    // into Close before the exception kind is checked.
                    this.setProgress(0);
                    this.setLabel1(this.Localization.GetText("Aborted ...") + StringTable.aey(34879));
                    this.setButtonText(this.Localization.GetText("Close"));
                    // On a thread abort the method returns here; the finally below still runs, but
                    // the plane restore, commit and Excel shutdown after it do not.
                    if (ex.GetType().Equals(typeof(ThreadAbortException)))
                    {
                        return;
                    }

                    // Exact message text picks the outcome: the first text ends the application,
                    // the second is silent, and any other message is shown and stops the file from
                    // being opened later.
                    if (ex.Message == "Thread was being aborted.")
                    {
                        Application.Exit();
                    }
                    else if (ex.Message != "This result set was aborted.")
                    {
                        MessageBox.Show(ex.Message);
                        canOpenFile = false;
                    }
                }
            }
            finally
            {
                // Runs whether generation succeeded or not, clearing each beam held in the static
                // ReportBuilder.ReportBeams collection.
                foreach (Beam beam in ReportBuilder.ReportBeams)
                {
                    beam.Clear();
                }

                try
                {
                    // Saving needs an Excel report object; the sheet is written to the path in
                    // outputFileBox.
                    if (this.excelReport != null)
                    {
                        if (!this.HasInvalidChars(this.outputFileBox.Text))
                        {
                            string filePath = this.outputFileBox.Text;
                            // An empty output path skips saving entirely, so fileSaved stays false
                            // and nothing is opened afterwards.
                            if (filePath.Length > 0)
                            {
                                // Each failed SaveAs asks Retry or Cancel. Retry re-reads the
                                // output box and tries again, and Cancel leaves the loop with
                                // fileSaved still false.
                                while (!fileSaved)
                                {
                                    try
                                    {
                                        // Type.Missing fills the optional COM parameters of
                                        // SaveAs, leaving Excel's defaults in place.
                                        this.excelReport.xlWorkSheet.SaveAs(filePath, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                                        fileSaved = true;
                                        break;
                                    }
                                    catch
                                    {
                                        DialogResult dialogResult = MessageBox.Show(this.Localization.GetText("No script was saved because the file is open in another program. Close the script file."), this.Localization.GetText("Save Failed"), MessageBoxButtons.RetryCancel, MessageBoxIcon.Exclamation);
                                        if (dialogResult == DialogResult.Retry)
                                        {
                                            filePath = this.outputFileBox.Text;
                                            fileSaved = false;
                                        }
                                        else
                                        {
                                            fileSaved = false;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Shown instead of saving whenever HasInvalidChars reports the output
                            // path text.
                            MessageBox.Show(this.Localization.GetText("Can't save file because selected path is a folder and not a file."), StringTable.aey(34783), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                }
                catch (Exception)
                {
                }
            }

            // Puts back the plane captured at construction and commits it, then shuts Excel down
            // whether or not the save worked.
            this.model.GetWorkPlaneHandler().SetCurrentTransformationPlane(this.savePlane);
            this.model.CommitChanges();
            this.CloseExcelWorkbook();
            // The numbering warning appears only when generation cleared numberingValid and a file
            // was actually written.
            if (!this.numberingValid)
            {
                if (fileSaved)
                {
                    MessageBox.Show(this.Localization.GetText(StringTable.aey(34765)), this.Localization.GetText("Selection Error"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }

            // All four conditions must hold: saved in this run, no unexpected error shown, the
            // file is on disk, and the user asked for it to be opened.
            if (
                fileSaved
                &&
                canOpenFile
                &&
                File.Exists(this.outputFileBox.Text)
                &&
                this.openAfterExportCheck.Checked)
            {
                // Starting a process from a file path launches the program registered for that
                // file type.
                ProcessStartInfo startInfo = new ProcessStartInfo(this.outputFileBox.Text)
                {
                    WindowStyle = ProcessWindowStyle.Normal
                };
                Process.Start(startInfo);
            }
        }

        /// <summary>
        /// Called from the worker thread, Invoke runs ApplyProgress synchronously on the thread
        /// that owns the bar and then returns. On the UI thread the value is set directly. A value
        /// outside Minimum to Maximum makes ProgressBar throw ArgumentOutOfRangeException.
        /// </summary>
        public void setProgress(int value)
        {
            SetProgressDelegate method = new SetProgressDelegate(this.ApplyProgress);
            if (this.progressBar.InvokeRequired)
            {
                this.progressBar.Invoke(method, new object[]
                {
                    value
                });
                return;
            }

            this.progressBar.Value = value;
        }

        /// <summary>
        /// Invoke target for setProgress.
        /// </summary>
        private void ApplyProgress(int value)
        {
            this.progressBar.Value = value;
        }

        /// <summary>
        /// Invoke returns the delegate's result boxed as object, hence the cast back to int.
        /// </summary>
        public int getProgress()
        {
            GetProgressDelegate method = new GetProgressDelegate(this.ReadProgress);
            if (this.progressBar.InvokeRequired)
            {
                return (int)this.progressBar.Invoke(method);
            }

            return this.progressBar.Value;
        }

        private int ReadProgress()
        {
            return this.progressBar.Value;
        }

        /// <summary>
        /// Same marshalling pattern as getProgress, reading Maximum instead of Value; RunExport
        /// uses it to fill the bar at the end.
        /// </summary>
        public int getProgressMax()
        {
            GetCountHandler method = new GetCountHandler(this.ReadProgressMaximum);
            if (this.progressBar.InvokeRequired)
            {
                return (int)this.progressBar.Invoke(method);
            }

            return this.progressBar.Maximum;
        }

        private int ReadProgressMaximum()
        {
            return this.progressBar.Maximum;
        }

        /// <summary>
        /// PerformStep adds Step to Value and stops at Maximum; for example, Value 98 with Step 5
        /// and Maximum 100 ends at 100.
        /// </summary>
        public void progressStep()
        {
            CloseFormHandler method = new CloseFormHandler(this.StepProgressBar);
            if (this.progressBar.InvokeRequired)
            {
                this.progressBar.Invoke(method);
                return;
            }

            this.progressBar.PerformStep();
        }

        private void StepProgressBar()
        {
            this.progressBar.PerformStep();
        }

        /// <summary>
        /// Sets the bar's Maximum on the UI thread, directly or through Invoke.
        /// </summary>
        public void setProgressMax(int value)
        {
            SetIndexHandler method = new SetIndexHandler(this.ApplyProgressMaximum);
            if (this.progressBar.InvokeRequired)
            {
                this.progressBar.Invoke(method, new object[]
                {
                    value
                });
                return;
            }

            this.progressBar.Maximum = value;
        }

        private void ApplyProgressMaximum(int value)
        {
            this.progressBar.Maximum = value;
        }

        /// <summary>
        /// Sets how far each progressStep call advances the bar.
        /// </summary>
        public void setProgressStep(int value)
        {
            SetPositionHandler method = new SetPositionHandler(this.ApplyProgressStep);
            if (this.progressBar.InvokeRequired)
            {
                this.progressBar.Invoke(method, new object[]
                {
                    value
                });
                return;
            }

            this.progressBar.Step = value;
        }

        private void ApplyProgressStep(int value)
        {
            this.progressBar.Step = value;
        }

        /// <summary>
        /// Writes the status line; RunExport uses it for the final Results found or Aborted text.
        /// </summary>
        public void setLabel1(string text)
        {
            SetStatusTextDelegate method = new SetStatusTextDelegate(this.ApplyStatusText);
            if (this.statusLabel.InvokeRequired)
            {
                this.statusLabel.Invoke(method, new object[]
                {
                    text
                });
                return;
            }

            this.statusLabel.Text = text;
        }

        private void ApplyStatusText(string text)
        {
            this.statusLabel.Text = text;
        }

        /// <summary>
        /// Reads the status line text, through Invoke when off the UI thread.
        /// </summary>
        public string getLabel1()
        {
            GetStatusTextDelegate method = new GetStatusTextDelegate(this.ReadStatusText);
            if (this.statusLabel.InvokeRequired)
            {
                return (string)this.statusLabel.Invoke(method);
            }

            return this.statusLabel.Text;
        }

        private string ReadStatusText()
        {
            return this.statusLabel.Text;
        }

        /// <summary>
        /// Changes the run button caption; RunExport sets it to the localized Close text whether
        /// the run succeeds or fails.
        /// </summary>
        public void setButtonText(string text)
        {
            SetButtonTextDelegate method = new SetButtonTextDelegate(this.ApplyButtonText);
            if (this.runButton.InvokeRequired)
            {
                this.runButton.Invoke(method, new object[]
                {
                    text
                });
                return;
            }

            this.runButton.Text = text;
        }

        private void ApplyButtonText(string text)
        {
            this.runButton.Text = text;
        }

        /// <summary>
        /// Repaints the bar and the status label; each control checks InvokeRequired on its own, so
        /// either call can be marshalled independently.
        /// </summary>
        public void invalidate()
        {
            InvalidateProgressDelegate method = new InvalidateProgressDelegate(this.InvalidateProgressBar);
            InvalidateStatusDelegate method2 = new InvalidateStatusDelegate(this.InvalidateStatusLabel);
            if (this.progressBar.InvokeRequired)
            {
                this.progressBar.Invoke(method);
            }
            else
            {
                this.progressBar.Invalidate();
            }

            if (this.statusLabel.InvokeRequired)
            {
                this.statusLabel.Invoke(method2);
                return;
            }

            this.statusLabel.Invalidate();
        }

        private void InvalidateProgressBar()
        {
            this.progressBar.Invalidate();
        }

        private void InvalidateStatusLabel()
        {
            this.statusLabel.Invalidate();
        }

        /// <summary>
        /// Returns this same instance either way; the Invoke path blocks the caller until the UI
        /// thread runs GetThisForm.
        /// </summary>
        public Form1 getForm()
        {
            GetFormDelegate method = new GetFormDelegate(this.GetThisForm);
            if (this.GetThisForm().InvokeRequired)
            {
                return (Form1)this.Invoke(method);
            }

            return this;
        }

        private Form1 GetThisForm()
        {
            return this;
        }

        /// <summary>
        /// Environment.Exit ends the process immediately with code 0, without the usual form
        /// closing sequence.
        /// </summary>
        private void ExitApplication()
        {
            Environment.Exit(0);
        }

        /// <summary>
        /// The result starts as an empty string, so the caller gets an empty string back if the
        /// option call leaves it unchanged.
        /// </summary>
        private string ReadAdvancedOption(string _Id)
        {
            string model_path = string.Empty;
            TeklaStructuresSettings.GetAdvancedOption(_Id, ref model_path);
            return model_path;
        }

        /// <summary>
        /// Fills and defaults the dialog controls, then loads localization and the help file. The
        /// unit combo gets one entry for the current distance unit plus the saw-plane-only entry,
        /// so it normally holds two items.
        /// </summary>
        private void LoadDialogSettings(object sender, EventArgs e)
        {
            this.distanceTextBox.Visible = false;
            this.exportPathBox.Visible = false;
            int settings = Dialogs.SetSettings("");
            Distance.UnitType unitType = Distance.CurrentUnitType;
            // Distance is built from millimetres. The default 500 becomes 500 in mm, 0.5 in m, 50
            // in cm, about 19.685 in inches and about 1.640 in feet.
            Distance distance = new Distance(500d);
            if (unitType == Distance.UnitType.Millimeter)
            {
                this.unitComboBox.Items.Add(this.Localization.GetText(StringTable.aey(34570)));
                this.SetAttributeValue(this.distanceTextBox, distance.Value);
            }
            else if (unitType == Distance.UnitType.Meter)
            {
                this.unitComboBox.Items.Add(this.Localization.GetText(StringTable.aey(34616)));
                this.SetAttributeValue(this.distanceTextBox, distance.ConvertTo(Distance.UnitType.Meter));
            }
            else if (unitType == Distance.UnitType.Inch)
            {
                this.unitComboBox.Items.Add(this.Localization.GetText(StringTable.aey(34613)));
                this.SetAttributeValue(this.distanceTextBox, distance.ConvertTo(Distance.UnitType.Inch));
            }
            else if (unitType == Distance.UnitType.Foot)
            {
                this.unitComboBox.Items.Add(this.Localization.GetText(StringTable.aey(34597)));
                this.SetAttributeValue(this.distanceTextBox, distance.ConvertTo(Distance.UnitType.Foot));
            }
            else if (unitType == Distance.UnitType.Centimeter)
            {
                this.unitComboBox.Items.Add(this.Localization.GetText(StringTable.aey(34643)));
                this.SetAttributeValue(this.distanceTextBox, distance.ConvertTo(Distance.UnitType.Centimeter));
            }
            this.unitComboBox.Items.Add(this.Localization.GetText("Saw plane (top and front) only"));
            // Each SetAttributeValue call writes a default into a dialog-bound control: combos get
            // an index, text boxes a string, checkboxes true or false.
            this.SetAttributeValue(this.unitComboBox, 0);
            this.SetAttributeValue(this.gradeCombo, 0);
            this.SetAttributeValue(this.materialCombo, 0);
            this.SetAttributeValue(this.layoutCombo, 0);
            this.SetAttributeValue(this.layoutSecondCombo, 0);
            this.SetAttributeValue(this.captionCombo, 0);
            this.SetAttributeValue(this.coatingCombo, 0);
            this.SetAttributeValue(this.crossSectionCombo, 0);
            this.SetAttributeValue(this.finishCombo, 0);
            this.SetAttributeValue(this.exportPathBox, "ML_SAW_RESULT");
            this.SetAttributeValue(this.formatCombo, 0);
            this.statusLabel.Text = "";
            // The output box is cleared first so that BuildDefaultOutputPath rebuilds the default
            // path from the model folder.
            this.outputFileBox.Text = "";
            this.BuildDefaultOutputPath();
            this.SetAttributeValue(this.detailNumeric, StringTable.aey(34675));
            this.SetAttributeValue(this.lengthNumeric, StringTable.aey(34678));
            this.SetAttributeValue(this.spacingThirdUpDown, StringTable.aey(34678));
            this.SetAttributeValue(this.spacingSecondUpDown, StringTable.aey(34678));
            this.SetAttributeValue(this.anglesNumeric, StringTable.aey(35034));
            this.SetAttributeValue(this.includeBracesCheck, true);
            this.SetAttributeValue(this.includePlatesCheck, true);
            this.SetAttributeValue(this.includeColumnsCheck, true);
            this.SetAttributeValue(this.includeBeamsCheck, true);
            this.SetAttributeValue(this.sortCombo, 1);
            this.SetAttributeValue(this.orientationCombo, 1);
            this.SetAttributeValue(this.heightTextBox, "mm");
            this.SetAttributeValue(this.widthTextBox, " ");
            string empty = string.Empty;
            Dialogs.SetSettings(string.Empty);
            // The UI language comes from a Tekla setting, and the folder that holds the
            // localization file comes from an advanced option.
            this.Localization.Language = (string)Tekla.Structures.Datatype.Settings.GetValue(StringTable.aey(35907));
            TeklaStructuresSettings.GetAdvancedOption(StringTable.aey(35964), ref empty);
            try
            {
                // A missing or unreadable localization file is ignored, and the dialog keeps its
                // built-in texts.
                empty = Path.Combine(empty, "_SOLROVEL_ML_Lib.txt");
                this.Localization.LoadFile(empty);
                this.Localization.Localize(this);
            }
            catch (Exception)
            {
            }

            string helpFile = String.Empty;
            string folder = String.Empty;
            string helpPath = "\\" + "Configurations" + "\\" + "Help_File.mht";

            // Three option folders are tried in turn, and the first location where the help file
            // exists is kept.
            folder = this.ReadAdvancedOption("XS_SYSTEM");
            helpFile = Path.Combine(folder, helpPath);

            if (!File.Exists(helpFile))
            {
                folder = this.ReadAdvancedOption("XS_PROFILE_DIRECTORY");
                helpFile = Path.Combine(folder, helpPath);
            }

            if (!File.Exists(helpFile))
            {
                folder = this.ReadAdvancedOption("XS_FIRM");
                helpFile = Path.Combine(folder, "\\" + "3.0" + helpPath);
            }

            // When the file was found, the F1 help provider and the SaveLoad control's help both
            // point at it with the same keyword.
            if (File.Exists(helpFile))
            {
                this.helpProvider.HelpNamespace = helpFile;
                this.helpProvider.SetHelpNavigator(this, HelpNavigator.Topic);
                this.helpProvider.SetHelpKeyword(this, StringTable.aey(33021));
                this.saveLoad.HelpUrl = helpFile;
                this.saveLoad.HelpKeyword = this.helpProvider.GetHelpKeyword(this);
            }

            // Shows each tab page.
            this.profileTab.Show();
            this.helpTab.Show();
            this.materialTab.Show();
            this.generalTab.Show();
            this.summaryTab.Show();
        }

        /// <summary>
        /// Starts loadTimer only after the form has been displayed for the first time.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            this.loadTimer.Start();
        }

        /// <summary>
        /// Localizes the form again and then hides a fixed set of text boxes.
        /// </summary>
        private void HideUnusedControls(object sender, EventArgs e)
        {
            this.Localization.Localize(this);
            this.sideBackBox.Visible = false;
            this.topFaceBox.Visible = false;
            this.bottomFaceBox.Visible = false;
            this.frontBackBox.Visible = false;
            this.pageNumberBox.Visible = false;
            this.titleBox.Visible = false;
            this.pageNumberSecondBox.Visible = false;
            this.marginSecondBox.Visible = false;
            this.footnoteBox.Visible = false;
            this.frontFaceBox.Visible = false;
            this.frontMiddleBox.Visible = false;
            this.endFaceBox.Visible = false;
            this.marginBox.Visible = false;
            this.sideMiddleBox.Visible = false;
            this.footerSecondBox.Visible = false;
            this.topMiddleBox.Visible = false;
            this.bottomMiddleBox.Visible = false;
            this.bottomBackBox.Visible = false;
            this.sideFaceBox.Visible = false;
            this.footerBox.Visible = false;
            this.titleSecondBox.Visible = false;
            this.headerSecondBox.Visible = false;
            this.topBottomBox.Visible = false;
            this.headerBox.Visible = false;
            this.noteBox.Visible = false;
            this.remarkBox.Visible = false;
            this.endBackBox.Visible = false;
            this.endMiddleBox.Visible = false;
            this.extraBox.Visible = false;
            this.extraSecondBox.Visible = false;
        }

        /// <summary>
        /// Builds a default path only when the output box is empty: model folder plus a suffix,
        /// created on disk, then the default file name appended. CreateDirectory does nothing when
        /// the folder already exists.
        /// </summary>
        private void BuildDefaultOutputPath()
        {
            if (this.outputFileBox.Text == "")
            {
                this.outputFolder = this.model.GetInfo().ModelPath + StringTable.aey(32771);
                Directory.CreateDirectory(this.outputFolder);
                this.saveFileDialog.FileName = StringTable.aey(32817);
                this.outputFolder += this.saveFileDialog.FileName;
            }

            // When the box already held text, this overwrites it with the last built outputFolder
            // value, which is empty before any build.
            this.outputFileBox.Text = this.outputFolder;
        }

        private void LoadScanningPlanesFile(string _pt)
        {
            // The invalid-character check reads inputFileBox rather than the parameter; RunExport
            // passes that same text, so both agree there.
            if (this.HasInvalidChars(this.inputFileBox.Text))
            {
                MessageBox.Show(this.Localization.GetText(StringTable.aey(33166)), StringTable.aey(34783), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            string fileName = Path.GetFileName(_pt);
            // A file name containing this table string is reported as not found, and nothing is
            // loaded.
            if (fileName.Contains(StringTable.aey(34996)))
            {
                string[] messageParts = new string[6];
                messageParts[0] = this.Localization.GetText("The specified Script file");
                messageParts[1] = "'";
                messageParts[2] = fileName;
                messageParts[3] = "' ";
                messageParts[4] = this.Localization.GetText("can't be found.");
                messageParts[5] = StringTable.aey(34879);
                MessageBox.Show(string.Concat(messageParts));
                return;
            }

            // An empty path loads nothing and shows no message.
            if (_pt.Length > 0)
            {
                StreamReader streamReader = null;
                try
                {
                    streamReader = File.OpenText(_pt);
                    try
                    {
                        string line = "";
                        while ((line = streamReader.ReadLine()) != null)
                        {
                            ScanningPlanes scanningPlanes = new ScanningPlanes();
                            // An empty line throws here when line[0] is read, which drops into the
                            // catch below like any other parse error.
                            if (line[0] != '/' || (line[1] != '/' && line[1] != '*'))
                            {
                                line = line.Replace('\t', ' ');
                                string[] columns = Regex.Split(line, " +");
                                scanningPlanes.profileType = columns[0];
                                scanningPlanes.Front.front = Convert.ToInt32(columns[1]);
                                scanningPlanes.Front.middle = Convert.ToInt32(columns[2]);
                                scanningPlanes.Front.back = Convert.ToInt32(columns[3]);
                                scanningPlanes.Top.top = Convert.ToInt32(columns[4]);
                                scanningPlanes.Top.middle = Convert.ToInt32(columns[5]);
                                scanningPlanes.Top.bottom = Convert.ToInt32(columns[6]);
                                ReportBuilder.ScanPlanes.Add(scanningPlanes);
                            }
                        }
                        streamReader.Close();
                    }
                    catch (Exception)
                    {
                        // One bad line discards the whole table, including rows already added, and
                        // shows a single message.
                        ReportBuilder.ScanPlanes.Clear();
                        MessageBox.Show(this.Localization.GetText("Loading profile table failed. Please check your file."));
                        streamReader.Close();
                    }
                }
                catch (Exception ex2)
                {
                    // Errors from opening the file, such as a missing file, are shown with the
                    // system message.
                    MessageBox.Show(ex2.Message);
                }
            }
        }

        /// <summary>
        /// Shuts Excel down in order: release the sheet, close the workbook without saving, quit
        /// the application, and release each object. The thread culture is forced to en-US during
        /// these COM calls and then restored from the report's OldCulture. Finally a file next to
        /// the model is deleted, and every error is swallowed.
        /// </summary>
        private void CloseExcelWorkbook()
        {
            try
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                if (this.excelReport.xlWorkSheet != null)
                {
                    ReportBuilder.ReleaseCom(this.excelReport.xlWorkSheet);
                }
                if (this.excelReport.xlWorkBook != null)
                {
                    // Passing false closes the workbook without saving it; the saved copy is the
                    // one RunExport wrote with SaveAs.
                    this.excelReport.xlWorkBook.Close(false, Missing.Value, Missing.Value);
                    ReportBuilder.ReleaseCom(this.excelReport.xlWorkBook);
                }
                if (this.excelReport.xlApp != null)
                {
                    this.excelReport.xlApp.Quit();
                    ReportBuilder.ReleaseCom(this.excelReport.xlApp);
                }
                if (this.excelReport != null)
                {
                    Thread.CurrentThread.CurrentCulture = this.excelReport.OldCulture;
                }
                string modelPath = this.exporter.TeklaModel.GetInfo().ModelPath;
                // FileInfo.Delete does not throw when the file is absent, so this is harmless when
                // there is nothing to remove.
                new FileInfo(modelPath + StringTable.aey(35818)).Delete();
            }
            catch (Exception)
            {
            }
        }
    }
}
