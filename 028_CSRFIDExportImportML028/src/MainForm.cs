/*
 * Runs one of four operations against the open Tekla Structures model on a single
 * BackgroundWorker, and shows the reference objects it loads in a sortable grid. EXPORT loads
 * model data into the RFID tool and passes it to the tool's CSV export for the export path. IMPORT
 * loads model data and then merges the chosen CSV file into it. UPDATE writes the merged values
 * back, and AUTO does an import and an update in one run. Buttons, a repeating countdown timer and
 * a time-of-day timer all start the worker with an Operations value, and none of them starts it
 * while it is busy. DoWork records the operation in lastOperationDone, and RunWorkerCompleted
 * reads that value with the cancel and error state to refresh the grid, move the processed CSV
 * aside and flush the log file.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Tekla.Structures.Dialog;
using Tekla.Structures.Dialog.UIControls;
using Tekla.Structures.Model;

using TeklaForm = Tekla.Structures.Dialog.UIControls;

using System.IO;
using System.ComponentModel;
using System.Threading;
using System.Diagnostics;
using System.Drawing;
using Tekla.Structures;

namespace CS_RFID_Export_Import_ML028
{
    /// <summary>
    /// Localization, structuresExtender and the dialog plumbing come from ApplicationFormBase; the
    /// RFID tool is only created in the Shown handler, which runs after Load.
    /// </summary>
    public class MainForm : Tekla.Structures.Dialog.ApplicationFormBase
    {
        /// <summary>
        /// The value passed to RunWorkerAsync and stored in lastOperationDone; NONE marks that no
        /// usable run has finished yet, or that the last run threw.
        /// </summary>
        public enum Operations {EXPORT = 0, IMPORT, UPDATE, AUTO, NONE};

        /// <summary>
        /// Holds the model connection and the ReferenceObjectsData list that the grid rows index
        /// into through their Tag values.
        /// </summary>
        RFIDTool myRFIDTool;
        /// <summary>
        /// Set at the end of every worker run, cancelled or not; a run that failed with an exception
        /// is recorded as NONE. UPDATE checks it for IMPORT, and
        /// the completion handler uses it to decide the follow-up steps.
        /// </summary>
        Operations lastOperationDone;

        /// <summary>
        /// Seconds left before the repeating timer starts an AUTO run; it is reset to duration * 60
        /// whenever the frequency is re-read.
        /// </summary>
        int countDown;
        /// <summary>
        /// Repeat interval in minutes taken from frequencyTextBox, never below 0; it starts at 60
        /// until the text is parsed.
        /// </summary>
        int duration;
        /// <summary>
        /// Seconds until today's scheduled start time, decremented once per timer2 tick.
        /// </summary>
        long nextStart;
        /// <summary>
        /// Replaced at the start of every worker run, then written and closed by the completion
        /// handler of that run.
        /// </summary>
        LogFile myLogFile;

        /// <summary>
        /// Snapshot of the dialog inputs, taken on the UI thread just before each run, so that
        /// DoWork reads these values instead of the controls.
        /// </summary>
        DialogData data;
        Model model;
        /// <summary>
        /// Model folder joined by plain string concatenation with a resource string, so the
        /// separator must come from that string.
        /// </summary>
        string logFilePath;
        LogForm newLogForm;
        /// <summary>
        /// Midnight of the day the form was created.
        /// </summary>
        public static DateTime startDayTime;
        /// <summary>
        /// True while today's scheduled start time is still ahead; timer2 only keeps counting, and
        /// only fires the AUTO run, while this flag is set.
        /// </summary>
        bool Cancelled;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage importTabPage;
        private System.Windows.Forms.TabPage aboutTabPage;
        private System.Windows.Forms.OpenFileDialog importOpenFileDialog;
        private System.Windows.Forms.PictureBox pictureBox;
        private System.Windows.Forms.Label version;
        private System.Windows.Forms.Label versionCaptionLabel;
        private System.Windows.Forms.Label processData;
        private System.Windows.Forms.Label processDataLabel;
        private System.Windows.Forms.Label aboutCaptionLabel;
        private System.Windows.Forms.TableLayoutPanel main_tableLayoutPanel;
        private System.Windows.Forms.SaveFileDialog exportSaveFileDialog;
        private System.Windows.Forms.TabPage exportTabPage;
        private System.Windows.Forms.TableLayoutPanel export_tableLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel exportPath_tableLayoutPanel;
        private System.Windows.Forms.TextBox exportPathTxtBx;
        private System.Windows.Forms.Label exportPathLabel;
        private System.Windows.Forms.Button exportButton;
        private System.Windows.Forms.TableLayoutPanel AutoCheckGroupBox;
        private System.Windows.Forms.Button exportClearButton;
        private System.Windows.Forms.Button searchExportButton;
        private System.Windows.Forms.TableLayoutPanel operation_tableLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel importPath_tableLayoutPanel;
        private System.Windows.Forms.TextBox importPathTxtBx;
        private System.Windows.Forms.Label importPathLabel;
        private System.Windows.Forms.Button searchImportButton;
        private System.Windows.Forms.TableLayoutPanel textLine1;
        private System.Windows.Forms.Button startButton;
        private System.Windows.Forms.Button autoButton;
        private System.Windows.Forms.DataGridView dataGridView;
        private TeklaForm.SaveLoad saveLoad;
        private System.Windows.Forms.ProgressBar progressBar1;
        /// <summary>
        /// Single worker shared by every operation; its IsBusy flag is the only guard against two
        /// runs overlapping.
        /// </summary>
        private System.ComponentModel.BackgroundWorker Start_ApplyChangesButton;
        private System.Windows.Forms.CheckBox zoomCheckBox;
        /// <summary>
        /// Repeating timer enabled by checkBox1; it ticks once per second and fires an AUTO run
        /// when countDown reaches zero.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Panel timerPanel;
        private System.Windows.Forms.TextBox timerCounter;
        /// <summary>
        /// Enables the repeating timer; UpdateTimerStatus reads it.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.TextBox frequencyTextBox;
        private System.Windows.Forms.Label frequencyUnitLabel;
        private System.Windows.Forms.Label countDownLabel;
        private System.Windows.Forms.Button clearButton;
        private System.Windows.Forms.Label countDownUnitLabel;
        private System.Windows.Forms.Label processStatusCaptionLabel;
        private System.Windows.Forms.Label statusLabel;
        private System.Windows.Forms.Panel selectionPanel;
        private System.Windows.Forms.CheckBox selectionCheckBox;
        private System.Windows.Forms.ComboBox selectionComboBox;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button timerOperations;
        private System.Windows.Forms.CheckBox showLog;
        /// <summary>
        /// The fifteen grid columns take the string arrays from GetUDAValuesAsStringArray
        /// positionally; column 0 has a numeric-aware sort.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn udaColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn udaColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn udaColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn udaColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn udaColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn udaColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn udaColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn udaColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn udaColumn9;
        private System.Windows.Forms.DataGridViewTextBoxColumn udaColumn10;
        private System.Windows.Forms.DataGridViewTextBoxColumn udaColumn11;
        private System.Windows.Forms.DataGridViewTextBoxColumn udaColumn12;
        private System.Windows.Forms.DataGridViewTextBoxColumn udaColumn13;
        private System.Windows.Forms.DataGridViewTextBoxColumn udaColumn14;
        private System.Windows.Forms.DataGridViewTextBoxColumn udaColumn15;
        private System.Windows.Forms.Label secondsLabel;
        private System.Windows.Forms.Label minutesLabel;
        private System.Windows.Forms.Label hoursLabel;
        /// <summary>
        /// Hour, minute and second of the scheduled start are textBox1, textBox2 and textBox3, read
        /// by updateScheduledStart.
        /// </summary>
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.TextBox textBox1;
        /// <summary>
        /// Enables the time-of-day timer; UpdateTimerStatus2 reads it.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox3;
        /// <summary>
        /// Time-of-day timer: it counts nextStart down once per second and fires one AUTO run, then
        /// stays stopped until UpdateTimerStatus2 restarts it.
        /// </summary>
        private System.Windows.Forms.Timer timer2;

        /// <summary>
        /// The log form is created before InitializeComponent, because handlers wired there
        /// (LocationChanged, tab layout) reference it. The image recolouring needs pictureBox,
        /// which InitializeComponent creates.
        /// </summary>
        public MainForm() : base()
        {
            newLogForm = new LogForm();
            InitializeComponent();
            InitializeForm();
            removeInvalidBackgroundPixels();
            // Hooked here rather than in InitializeComponent; it only overrides comparison for
            // column 0.
            dataGridView.SortCompare += this.dataGridView_SortCompare;
            version.Text = pelnovel.Constants.GetTSVersion();
            processDataLabel.Text = ResourceStringLoader.LookupString(14251);
            countDown = 0;
            nextStart = 0;
            duration = 60;
            startDayTime = DateTime.Today;
            startDayTime = new DateTime(startDayTime.Year, startDayTime.Month, startDayTime.Day, 0, 0, 0);
            Cancelled = false;
            timerCounter.Text = ResourceStringLoader.LookupString(13806);
            // The model connection is needed here only to build the log path; model work in the
            // worker goes through myRFIDTool.
            model = new Model();
            logFilePath = model.GetInfo().ModelPath + ResourceStringLoader.LookupString(14224);
            lastOperationDone = Operations.NONE;
            processData.Text = Localization.GetText(ResourceStringLoader.LookupString(12661));
            myLogFile = null;
        }

        /// <summary>
        /// Rebuilds the grid from scratch, one row per object in list order. Each row's Tag keeps
        /// the list index, so that after the user sorts the grid a row still maps back to its
        /// object. For example, the object at index 3 keeps Tag 3 even when sorting moves it to row
        /// 0.
        /// </summary>
        public void AddRFIDObjectDataToDataGridView(List<RFIDObjectData> objectsData)
        {
            // Layout is suspended so that adding many rows does not relayout the grid once per
            // row.
            dataGridView.SuspendLayout();
            dataGridView.Rows.Clear();
            for (int i = 0; i < objectsData.Count; i++)
            {
                RFIDObjectData myObjectData = objectsData[i];
                string[] UDAValuesAsStringArray = myObjectData.GetUDAValuesAsStringArray();
                dataGridView.Rows.Add(UDAValuesAsStringArray);
                dataGridView.Rows[dataGridView.RowCount - 1].Tag = i;//Mantain the correlation between the line number and the objectsData index. The different returned value is based on sorting
            }
            dataGridView.ResumeLayout();
        }

        /// <summary>
        /// One button both starts and cancels an export. When the worker is idle, the click starts
        /// an EXPORT run; when a run is in progress, the click requests cancellation and restores
        /// the button text.
        /// </summary>
        private void exportButton_Click(object sender, EventArgs e)
        {
            if (!Start_ApplyChangesButton.IsBusy)
            {
                exportButton.Text = Localization.GetText(ResourceStringLoader.LookupString(14442));
                newLogForm.ResetAllText();
                // Inputs are captured before RunWorkerAsync so that DoWork never touches the
                // controls.
                data = GetDataForTool();
                Start_ApplyChangesButton.RunWorkerAsync(Operations.EXPORT);
                return;
            }
            // A cancel already requested is left alone, so repeated clicks during shutdown of a
            // run do nothing.
            if (Start_ApplyChangesButton.CancellationPending)
                return;
            exportButton.Text = Localization.GetText(ResourceStringLoader.LookupString(14403));
            Start_ApplyChangesButton.CancelAsync();
        }
        private void showWaitOnStartButton()
        {
            this.startButton.Text = this.Localization.GetText(ResourceStringLoader.LookupString(14442));
        }
        /// <summary>
        /// Toggle for the start button: the first click launches an IMPORT run and a second click
        /// while it runs requests cancellation. The completion handler resets the button text
        /// afterwards either way.
        /// </summary>
        private void importButton_Click(object sender, EventArgs e)
        {
            if (!Start_ApplyChangesButton.IsBusy)
            {
                startButton.Text = Localization.GetText(ResourceStringLoader.LookupString(14442)); //Do not call showWaitOnStartButton() to force an immediate change
                newLogForm.ResetAllText();
                data = GetDataForTool();
                Start_ApplyChangesButton.RunWorkerAsync(Operations.IMPORT);
                return;
            }
            if (Start_ApplyChangesButton.CancellationPending)
                return;
            startButton.Text = Localization.GetText(ResourceStringLoader.LookupString(14423));
            Start_ApplyChangesButton.CancelAsync();
        }

        /// <summary>
        /// Ignored while the worker runs, because the worker fills and reads the reference data
        /// that this clears; both Clear buttons are wired here.
        /// </summary>
        private void clearButton_Click(object sender, EventArgs e)
        {
            if (Start_ApplyChangesButton.IsBusy)
                return;
            newLogForm.ResetAllText();
            myRFIDTool.ClearReferenceObjectsData();
            dataGridView.SuspendLayout();
            dataGridView.Rows.Clear();
            dataGridView.ResumeLayout();
        }

        /// <summary>
        /// Treats the colour of the top-left pixel as the image background and repaints every pixel
        /// of exactly that colour with the system control colour, so the picture blends into the
        /// tab. A copy is edited so that the image loaded from resources is not altered.
        /// </summary>
        private void removeInvalidBackgroundPixels()
        {
            Bitmap bmp = new Bitmap(pictureBox.Image);
            Color ColorToReplaceWithControlColor = bmp.GetPixel(0, 0);
            for (int x = 0; x < bmp.Width; x++)
            {
                for (int y = 0; y < bmp.Height; y++)
                {
                    if (bmp.GetPixel(x, y) == ColorToReplaceWithControlColor)
                    {
                        bmp.SetPixel(x, y, SystemColors.Control);
                    }
                }
            }
            pictureBox.Image = bmp;
        }

        /// <summary>
        /// Starts an UPDATE run and has no cancel toggle. DoWork cancels that run at once unless
        /// the previous completed run was an IMPORT.
        /// </summary>
        private void autoButton_Click(object sender, EventArgs e)
        {
            if (Start_ApplyChangesButton.IsBusy)
                return;

            newLogForm.ResetAllText();
            data = GetDataForTool();
            Start_ApplyChangesButton.RunWorkerAsync(Operations.UPDATE);
        }

        /// <summary>
        /// Order matters here. The language is set first, then the translation file path is built
        /// from the advanced-option folder. The same file is then loaded into the form localizer,
        /// which relabels the controls, and into Localization, which serves the GetText calls made
        /// at run time.
        /// </summary>
        private void loadSettings()
        {
            string modelFolder = "";
            Dialogs.SetSettings(string.Empty);
            // Load Language
            Localization.Language = (string) Tekla.Structures.Datatype.Settings.GetValue(ResourceStringLoader.LookupString(12493));
            Tekla.Structures.TeklaStructuresSettings.GetAdvancedOption(ResourceStringLoader.LookupString(12468), ref modelFolder);
            string translationFilePath = System.IO.Path.Combine(modelFolder, ResourceStringLoader.LookupString(14415));
            TeklaForm.LocalizeForm.Localization.LoadFile(translationFilePath);
            TeklaForm.LocalizeForm.Localization.Localize(this);
            Localization.LoadFile(translationFilePath);
        }

        /// <summary>
        /// Load handler. It shows the log form owned by the Tekla main window and docks it, then
        /// snapshots the inputs, localizes the form, and computes both timer states from the loaded
        /// text box values.
        /// </summary>
        private void mainForm_LoadSettings(object sender, EventArgs e)
        {
            newLogForm.Show((IWin32Window)TeklaStructures.MainWindow);
            mainForm_LocationChanged(sender, e);
            data = GetDataForTool();
            this.timer1.Interval = 1000;
            this.timer2.Interval = 1000;
            loadSettings();
            updateTabLayout();
            UpdateFrequencyInSeconds();
            updateScheduledStart();
            newLogForm.ResetAllText();
        }

        /// <summary>
        /// The grid, progress bar and option panel exist once and are moved between tabs, so every
        /// tab switch must re-run the layout.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            updateTabLayout();
        }

        /// <summary>
        /// Reparents the shared controls into the selected tab. Tab 0 shows the log form only if
        /// showLog is checked and keeps the checkbox visible. Every other tab, the about tab
        /// included, hides both the log form and the checkbox.
        /// </summary>
        private void updateTabLayout()
        {
            switch(tabControl1.SelectedIndex)
            {
                case 0:
                    dataGridView.Parent = operation_tableLayoutPanel;
                    progressBar1.Parent = operation_tableLayoutPanel;
                    panel2.Parent = textLine1;
                    newLogForm.Visible = showLog.Checked;
                    showLog.Visible = true;
                    // Returning here skips the showLog.Visible = false after the switch, which
                    // only the other tabs need.
                    return;
                default:
                    dataGridView.Parent = export_tableLayoutPanel;
                    progressBar1.Parent = export_tableLayoutPanel;
                    panel2.Parent = AutoCheckGroupBox;
                    newLogForm.Visible = false;
                    break;
            }

            showLog.Visible = false;
        }

        /// <summary>
        /// Opens in the model folder and preselects the current export name without its extension;
        /// the chosen full path is written back to the text box.
        /// </summary>
        private void searchExportButton_Click(object sender, EventArgs e)
        {
            exportSaveFileDialog.Title = Localization.GetText(ResourceStringLoader.LookupString(14366));
            exportSaveFileDialog.InitialDirectory = myRFIDTool.TSModel.GetInfo().ModelPath;
            exportSaveFileDialog.Filter = ResourceStringLoader.LookupString(14579);
            exportSaveFileDialog.FileName = Path.GetFileNameWithoutExtension(exportPathTxtBx.Text);
            if (exportSaveFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                exportPathTxtBx.Text = exportSaveFileDialog.FileName;
                exportPathTxtBx.Select();
            }
        }

        private void searchImportButton_Click(object sender, EventArgs e)
        {
            importOpenFileDialog.Title = Localization.GetText(ResourceStringLoader.LookupString(14366));
            importOpenFileDialog.InitialDirectory = myRFIDTool.TSModel.GetInfo().ModelPath;
            importOpenFileDialog.Filter = ResourceStringLoader.LookupString(14579);
            // Unlike export, the file name keeps its extension when it is preselected.
            importOpenFileDialog.FileName = Path.GetFileName(importPathTxtBx.Text);

            if (importOpenFileDialog.ShowDialog(this) == DialogResult.OK)
                importPathTxtBx.Text = importOpenFileDialog.FileName;
        }

        /// <summary>
        /// Non-positive values reset the bar to 0; positive values are shown as they are reported.
        /// </summary>
        private void Start_ApplyChangesButton_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.ProgressPercentage > 0)
                progressBar1.Value = e.ProgressPercentage;
            else
                progressBar1.Value = 0;
        }

        /// <summary>
        /// Runs on the worker thread, so every UI change goes through Invoke. A new log file is
        /// opened for each run, the bar is reset, and the repeating timer is stopped on the UI
        /// thread so it cannot fire during the run. The completion handler restarts it.
        /// </summary>
        private void Start_ApplyChangesButton_DoWork(object sender, DoWorkEventArgs e)
        {
            myLogFile = new LogFile(logFilePath, ResourceStringLoader.LookupString(14563), false);
            BackgroundWorker worker = Start_ApplyChangesButton;
            worker.ReportProgress(0);
            timerCounter.Invoke(new MethodInvoker(stopTimerTemporary));

            switch ((Operations)e.Argument)
            {
                case Operations.EXPORT:
                    // Each branch does nothing when the tool reports that no model is open, yet
                    // lastOperationDone is still set below.
                    if (myRFIDTool.IsTeklaRunningAndModelOpened())
                    {
                        myLogFile.AddEvent(new LogLine(Localization.GetText(ResourceStringLoader.LookupString(14557)), RFIDConstants.eventType.INFO, DateTime.Now, ""));
                        //get the data from Tekla Structures
                        myRFIDTool.ImportInitialDataFromTeklaIntoMemory(Start_ApplyChangesButton, Operations.EXPORT, data.selection);
                        myRFIDTool.ExportRFIDDataIntoCSVFile(data.exportPath);
                    }
                    break;
                case Operations.IMPORT:
                    // A missing import file also skips the whole branch silently, with no cancel.
                    if (myRFIDTool.IsTeklaRunningAndModelOpened() &&
                    File.Exists(data.importPath))
                    {
                        myLogFile.AddEvent(new LogLine(Localization.GetText(ResourceStringLoader.LookupString(14517)), RFIDConstants.eventType.INFO, DateTime.Now, ""));
                        updateProcessDataLabel(Localization.GetText(ResourceStringLoader.LookupString(14509))); //modify the label in the GUI to indicate when the program is importing data
                        myRFIDTool.ImportInitialDataFromTeklaIntoMemory(Start_ApplyChangesButton, Operations.IMPORT, data.selection); //Moves the initial data from TS (without any change) into myRFIDTool.ReferenceObjectsData 
                        bool importRFIDSuccess = myRFIDTool.ImportRFIDDataFromCSVFile(data.importPath, Start_ApplyChangesButton, Localization, ref myLogFile, newLogForm);  //Updates myRFIDTool.ReferenceObjectsData with the values imported from the CSV file
                        // A failed CSV import is turned into a cancellation, so the completion
                        // handler reports it as a cancelled run rather than a finished one.
                        if (!importRFIDSuccess && !Start_ApplyChangesButton.CancellationPending) Start_ApplyChangesButton.CancelAsync();
                    }
                    break;
                case Operations.AUTO:
                    if (myRFIDTool.IsTeklaRunningAndModelOpened() &&
                        File.Exists(data.importPath))
                    {
                        // AUTO runs are usually started by a timer, so the button text is changed
                        // here through Invoke.
                        startButton.Invoke(new MethodInvoker(showWaitOnStartButton));
                        myLogFile.AddEvent(new LogLine(Localization.GetText(ResourceStringLoader.LookupString(14466)), RFIDConstants.eventType.INFO, DateTime.Now, ""));
                        updateProcessDataLabel(Localization.GetText(ResourceStringLoader.LookupString(14509))); //modify the label in the GUI to indicate when the program is importing data
                        // The model is loaded with the IMPORT mode even for AUTO runs.
                        myRFIDTool.ImportInitialDataFromTeklaIntoMemory(Start_ApplyChangesButton, Operations.IMPORT, data.selection); //Moves the initial data from TS (without any change) into myRFIDTool.ReferenceObjectsData 
                        //Try to import the CSV file
                        bool importRFIDSuccess = myRFIDTool.ImportRFIDDataFromCSVFile(data.importPath, Start_ApplyChangesButton, Localization, ref myLogFile, newLogForm);
                        if (importRFIDSuccess)
                        {
                            updateProcessDataLabel(Localization.GetText(ResourceStringLoader.LookupString(14688))); //modify the label in the GUI to indicate when the program is updating data
                            // The model is written only when the CSV merge succeeded; otherwise
                            // the run is cancelled and the file stays in place for a retry.
                            myRFIDTool.UpdateUDAInTS(Start_ApplyChangesButton);
                        }
                        else if (!Start_ApplyChangesButton.CancellationPending) Start_ApplyChangesButton.CancelAsync();
                    }
                    break;
                // Reached by UPDATE; NONE is never passed as an argument in this form.
                default: //UPDATE
                    if (myRFIDTool.IsTeklaRunningAndModelOpened())
                    {
                        // Writing needs merged data from an IMPORT run just before. For example,
                        // IMPORT then UPDATE writes the data, but a second UPDATE sees UPDATE as
                        // the last operation and cancels itself.
                        if(lastOperationDone == Operations.IMPORT)
                        {
                            myLogFile.AddEvent(new LogLine(Localization.GetText(ResourceStringLoader.LookupString(14680)), RFIDConstants.eventType.INFO, DateTime.Now, ""));
                            updateProcessDataLabel(Localization.GetText(ResourceStringLoader.LookupString(14688))); //modify the label in the GUI to indicate when the program is updating data
                            myRFIDTool.UpdateUDAInTS(Start_ApplyChangesButton);
                        }
                        else if (!Start_ApplyChangesButton.CancellationPending) Start_ApplyChangesButton.CancelAsync();
                    }
                    break;
            }
            // Recorded even for cancelled or skipped runs; a run that throws never gets here, and
            // the completion handler maps it to NONE.
            lastOperationDone = (Operations)e.Argument;
            // Mirrors the pending cancel into the result, which sets e.Cancelled in
            // RunWorkerCompleted.
            e.Cancel = Start_ApplyChangesButton.CancellationPending;
        }

        /// <summary>
        /// Runs on the UI thread after the worker has stopped, so IsBusy is already false and
        /// UpdateTimerStatus can restart the repeating timer with a fresh countdown.
        /// </summary>
        private void Start_ApplyChangesButton_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            updateProcessDataLabel(Localization.GetText(ResourceStringLoader.LookupString(14640)));
            startButton.Text = Localization.GetText(ResourceStringLoader.LookupString(14423));

            exportButton.Text = Localization.GetText(ResourceStringLoader.LookupString(14403));
            UpdateTimerStatus();
            // A run that threw is downgraded to NONE, so it falls through to the final else branch
            // and is logged there.
            if (e.Error != null)
                lastOperationDone = Operations.NONE;

            if (e.Cancelled)
            {
                progressBar1.Value = 0;
            }

            // The CSV is moved aside only after a successful AUTO run or UPDATE. A
            // cancelled AUTO leaves it in place, so the next run retries it.
            if (lastOperationDone == Operations.AUTO)
            {
                if (!e.Cancelled)
                {
                    moveCSVFileToSubFolder(data.importPath);

                    // The grid is refreshed with the merged data and the current selection is
                    // highlighted again.
                    AddRFIDObjectDataToDataGridView(myRFIDTool.ReferenceObjectsData);
                    selectedObjectChangedInGrid();
                    myLogFile.AddEvent(new LogLine(Localization.GetText(ResourceStringLoader.LookupString(14654)), RFIDConstants.eventType.INFO, DateTime.Now, ""));
                }
                else
                {
                    myLogFile.AddEvent(new LogLine(Localization.GetText(ResourceStringLoader.LookupString(14595)), RFIDConstants.eventType.INFO, DateTime.Now, ""));
                }
            }
            else if (lastOperationDone == Operations.UPDATE)
            {
                if (!e.Cancelled)
                {
                    moveCSVFileToSubFolder(data.importPath);
                    myLogFile.AddEvent(new LogLine(Localization.GetText(ResourceStringLoader.LookupString(14846)), RFIDConstants.eventType.INFO, DateTime.Now, ""));
                }
                else
                {
                    myLogFile.AddEvent(new LogLine(Localization.GetText(ResourceStringLoader.LookupString(14595)), RFIDConstants.eventType.INFO, DateTime.Now, ""));
                }
            }
            else if (lastOperationDone == Operations.EXPORT)
            {
                // EXPORT refreshes the grid even when cancelled, showing whatever was loaded
                // before the cancel.
                AddRFIDObjectDataToDataGridView(myRFIDTool.ReferenceObjectsData);
                selectedObjectChangedInGrid();
                if (!e.Cancelled)
                {
                    myLogFile.AddEvent(new LogLine(Localization.GetText(ResourceStringLoader.LookupString(14805)), RFIDConstants.eventType.INFO, DateTime.Now, ""));
                }
                else
                {
                    myLogFile.AddEvent(new LogLine(Localization.GetText(ResourceStringLoader.LookupString(14796)), RFIDConstants.eventType.INFO, DateTime.Now, ""));
                }
            }
            else if (!e.Cancelled && e.Error == null)
            {
                // Successful IMPORT runs land in this branch, since IMPORT has no branch of its
                // own: the merged data is shown but nothing is written to the model.
                myLogFile.AddEvent(new LogLine(Localization.GetText(ResourceStringLoader.LookupString(14767)), RFIDConstants.eventType.INFO, DateTime.Now, ""));
                AddRFIDObjectDataToDataGridView(myRFIDTool.ReferenceObjectsData);
                selectedObjectChangedInGrid();
            }
            else
            {
                // Reached by cancelled or failed IMPORT runs and by runs that threw.
                myLogFile.AddEvent(new LogLine(Localization.GetText(ResourceStringLoader.LookupString(14595)), RFIDConstants.eventType.INFO, DateTime.Now, ""));
            }
            // The separator is added, then the entries are written and the file is closed, in that
            // order, once per run.
            if (myLogFile != null)
            {
                myLogFile.AddSeparator(ResourceStringLoader.LookupString(14726));
                myLogFile.WriteLogFile();
                myLogFile.CloseLogFile();
            }
        }

        /// <summary>
        /// Moves the processed CSV into a subfolder next to it, creating the folder if needed. The
        /// new name is the original base name, a resource string, the current time formatted by a
        /// resource pattern, and a closing resource string. Any IO failure is swallowed, so
        /// completion carries on and the file simply stays where it was.
        /// </summary>
        private void moveCSVFileToSubFolder(string fileToMovePath)
        {
            if (File.Exists(fileToMovePath))
            {
                try
                {
                    string dirName = Path.GetDirectoryName(fileToMovePath);
                    if (Directory.Exists(dirName))
                    {
                        String subDirectoryPath = Path.Combine(dirName, ResourceStringLoader.LookupString(14730));
                        if (!Directory.Exists(subDirectoryPath))
                        {
                            Directory.CreateDirectory(subDirectoryPath);
                        }
                        string newFilePath = Path.Combine(subDirectoryPath, Path.GetFileNameWithoutExtension(fileToMovePath) + ResourceStringLoader.LookupString(14960) + string.Format(ResourceStringLoader.LookupString(14966), DateTime.Now) + ResourceStringLoader.LookupString(14958));
                        File.Move(fileToMovePath, newFilePath);
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Only requests cancellation and does not wait for the worker; the log form is closed with
        /// this form.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            Start_ApplyChangesButton.CancelAsync();
            newLogForm.Close();
        }        

        /// <summary>
        /// Turns the selected cells into distinct object indexes through the row Tags, so several
        /// selected cells in one row give a single index.
        /// </summary>
        private List<int> getSelectedRowsInDataGrid()
        {
            List<int> selectedObjectIndex = new List<int>();
            foreach (DataGridViewCell selectedCell in dataGridView.SelectedCells)
            {
                int indexOfSelectedRIDObject = (int)dataGridView.Rows[selectedCell.RowIndex].Tag;
                if (!selectedObjectIndex.Contains(indexOfSelectedRIDObject))
                    selectedObjectIndex.Add(indexOfSelectedRIDObject);
            }
            return selectedObjectIndex;
        }

        private void dataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            selectedObjectChangedInGrid();
        }

        /// <summary>
        /// Skipped while a run is active, because the worker is using the same tool and data.
        /// </summary>
        private void selectedObjectChangedInGrid()
        {
            if (!Start_ApplyChangesButton.IsBusy)
            {
                List<int> selectedCells = getSelectedRowsInDataGrid();
                myRFIDTool.HighlightObject(selectedCells, zoomCheckBox.Checked);
            }
        }

        /// <summary>
        /// Custom sorting for column 0 only: other columns keep the default comparison. When both
        /// values parse as integers they compare numerically, so "9" sorts before "10". A text
        /// value against a number returns 1 when the grid's SortOrder is Ascending and -1
        /// otherwise, and two text values count as equal.
        /// </summary>
        private void dataGridView_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            if (e.Column.Index == 0)
            {
                int integerCellValue1;
                bool isInt1 = Int32.TryParse(e.CellValue1.ToString(), out integerCellValue1);
                int integerCellValue2;
                bool isInt2 = Int32.TryParse(e.CellValue2.ToString(), out integerCellValue2);
                if (isInt1 && isInt2)
                    e.SortResult = integerCellValue1.CompareTo(integerCellValue2);
                else if (!isInt1 && isInt2)
                {
                    if (dataGridView.SortOrder == SortOrder.Ascending)
                        e.SortResult = 1;
                    else
                        e.SortResult = -1;
                }
                else if (isInt1 && !isInt2)
                {
                    if (dataGridView.SortOrder == SortOrder.Ascending)
                        e.SortResult = -1;
                    else
                        e.SortResult = 1;
                }
                else
                {
                    e.SortResult = 0;
                }
                e.Handled = true;
            }
        }

        /// <summary>
        /// Re-reads the frequency, which always resets the countdown, and then runs the timer only
        /// when it is enabled, the interval is above zero and no run is active.
        /// </summary>
        public void UpdateTimerStatus()
        {
            UpdateFrequencyInSeconds();
            timerCounter.Text = countDown.ToString();
            if (checkBox1.Checked && duration > 0 && !Start_ApplyChangesButton.IsBusy)
            {
                timer1.Start();
                return;
            }
            timer1.Stop();
        }

        /// <summary>
        /// Counts down once a second; a 2-minute interval gives 120 ticks. At zero the timer stops,
        /// the countdown resets, and an AUTO run starts if the worker is idle. If the worker is
        /// busy, the tick is dropped and the timer stays stopped until the next completion calls
        /// UpdateTimerStatus.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            countDown--;
            timerCounter.Text = countDown.ToString();

            if (countDown > 0)
                return;

            timer1.Stop();
            UpdateFrequencyInSeconds();
            if (!Start_ApplyChangesButton.IsBusy)
            {
                newLogForm.ResetAllText();
                data = GetDataForTool();
                Start_ApplyChangesButton.RunWorkerAsync(Operations.AUTO);
            }
        }

        private void checkbox1_CheckedChanged(object sender, EventArgs e)
        {
            UpdateTimerStatus();
        }

        private void frequencyTextBox_TextChanged(object sender, EventArgs e)
        {
            UpdateFrequencyInSeconds();
            UpdateTimerStatus();
        }

        /// <summary>
        /// Text that does not parse leaves duration unchanged; negative numbers clamp to 0. The
        /// countdown becomes minutes * 60, so "5" gives 300 seconds and "0" gives 0, which also
        /// keeps the timer from starting.
        /// </summary>
        private void UpdateFrequencyInSeconds()
        {
            try
            {
                //Integer value between 0 and +∞
                int newDurationInMinutes;
                if (int.TryParse(frequencyTextBox.Text, out newDurationInMinutes))
                {
                    if (newDurationInMinutes >= 0)
                        this.duration = newDurationInMinutes;
                    else
                        this.duration = 0;
                }
                this.countDown = this.duration * 60;
                timerCounter.Text = this.countDown.ToString();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Invoked on the UI thread from DoWork, so timer1 is stopped from its own thread; the
        /// countdown is refilled from the frequency box.
        /// </summary>
        private void stopTimerTemporary()
        {
            this.countDown = 0;
            UpdateFrequencyInSeconds();
            if(timer1.Enabled)
                timer1.Stop();
        }

        /// <summary>
        /// Invoke blocks the worker until the UI thread has set the text.
        /// </summary>
        private void updateProcessDataLabel(string text)
        {
            statusLabel.Invoke(new MethodInvoker(delegate { statusLabel.Text = text; }));
        }

        /// <summary>
        /// Non-numeric frequency text becomes 60. selection is the combo box index, which is -1
        /// when nothing is selected.
        /// </summary>
        private DialogData GetDataForTool()
        {
            DialogData data = new DialogData();
            data.zoom = zoomCheckBox.Checked;
            data.importPath = importPathTxtBx.Text;
            data.autoCheck = checkBox1.Checked;
            int interval;
            if (int.TryParse(frequencyTextBox.Text, out interval))
                data.checkInterval = interval;
            else
                data.checkInterval = 60;
            data.exportPath = exportPathTxtBx.Text;
            data.selection = selectionComboBox.SelectedIndex;
            return data;
        }

        /// <summary>
        /// Shown handler: the tool is created only after Load has finished, so handlers that use
        /// myRFIDTool depend on this having run.
        /// </summary>
        private void MainForm_Automatic_Initialization(object sender, EventArgs e)
        {
            myRFIDTool = new RFIDTool();
        }

        /// <summary>
        /// Opens the log file with the shell's default handler, and only when the file exists.
        /// </summary>
        private void timerOperations_Click(object sender, EventArgs e)
        {
            if (File.Exists(logFilePath))
                Process.Start(logFilePath);
        }

        /// <summary>
        /// Keeps the visible log form docked to the right edge of this form. A form at (100, 50)
        /// that is 1366 wide puts the log form at (1466, 50).
        /// </summary>
        private void mainForm_LocationChanged(object sender, EventArgs e)
        {
            //Move the other dialog as this move around the screen
            if (newLogForm != null)
            {
                if (newLogForm.Visible)
                {
                    newLogForm.Location = new Point(this.Location.X + this.Width, this.Location.Y);
                }
            }
        }

        private void showLog_CheckedChanged(object sender, EventArgs e)
        {
            updateTabLayout();
        }

        /// <summary>
        /// Once the scheduled time has passed, Cancelled is false and the timer just stops.
        /// Otherwise it waits for nextStart to reach zero, starts an AUTO run if idle, and clears
        /// Cancelled. The timer stays stopped, so it fires at most once until UpdateTimerStatus2
        /// runs again.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            nextStart--;
            if (!Cancelled)
            {
                timer2.Stop();
                return;
            }
            if (nextStart > 0)
                return;

            timer2.Stop();
            if (!Start_ApplyChangesButton.IsBusy)
            {
                newLogForm.ResetAllText();
                data = GetDataForTool();
                Start_ApplyChangesButton.RunWorkerAsync(Operations.AUTO);
            }
            Cancelled = false;
        }

        private void checkBox3_CheckedChanged(object sender, EventArgs e)
        {
            UpdateTimerStatus2();
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            updateScheduledStart();
            UpdateTimerStatus2();
        }

        private void textBox2_TextChanged(object sender, EventArgs e)
        {
            updateScheduledStart();
            UpdateTimerStatus2();
        }

        private void textBox3_TextChanged(object sender, EventArgs e)
        {
            updateScheduledStart();
            UpdateTimerStatus2();
        }

        /// <summary>
        /// Recomputes the schedule first, so the timer starts only while the target time is still
        /// ahead, the option is checked and no run is active.
        /// </summary>
        public void UpdateTimerStatus2()
        {
            updateScheduledStart();
            if (checkBox3.Checked && Cancelled && !Start_ApplyChangesButton.IsBusy)
            {
                timer2.Start();
                return;
            }
            timer2.Stop();
        }

        /// <summary>
        /// Builds today's date at the entered hour, minute and second; a field that does not parse
        /// counts as 0. Out-of-range input such as hour 25 makes the DateTime constructor throw,
        /// and the catch leaves Cancelled and nextStart unchanged. Example: at 09:15:00 with a
        /// target of 10:00:00, nextStart = 36000 - 33300 = 2700 seconds.
        /// </summary>
        private void updateScheduledStart()
        {
            try
            {
                int hour;
                bool intH = int.TryParse(textBox1.Text, out hour);

                int minute;
                bool intM = int.TryParse(textBox2.Text, out minute);

                int second;
                bool intS = int.TryParse(textBox3.Text, out second);
                DateTime current = DateTime.Now;

                var start = new DateTime(current.Year, current.Month, current.Day, hour, minute, second);

                // The current time carries milliseconds and the target does not, so a target equal
                // to the current second already counts as passed.
                if(current.CompareTo(start) > 0)
                {
                    Cancelled = false;
                }
                else
                {
                    Cancelled = true;
                    int currentSeconds = current.Hour*3600 + current.Minute * 60 +  current.Second;
                    int startSeconds = start.Hour*3600 + start.Minute * 60 + start.Second;
                    nextStart = startSeconds - currentSeconds;
                }
            } catch (Exception)
            {
            }
        }

        /// <summary>
        /// Disposes the designer container, which owns both timers.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out every control and wires the event handlers. Controls given a
        /// non-null attribute name on structuresExtender are the ones that take part in the
        /// dialog's attribute binding. Load runs mainForm_LoadSettings, and Shown later creates the
        /// RFID tool.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            tabControl1 = new System.Windows.Forms.TabControl();
            importTabPage = new System.Windows.Forms.TabPage();
            operation_tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            importPath_tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            importPathTxtBx = new System.Windows.Forms.TextBox();
            importPathLabel = new System.Windows.Forms.Label();
            searchImportButton = new System.Windows.Forms.Button();
            textLine1 = new System.Windows.Forms.TableLayoutPanel();
            startButton = new System.Windows.Forms.Button();
            autoButton = new System.Windows.Forms.Button();
            clearButton = new System.Windows.Forms.Button();
            timerPanel = new System.Windows.Forms.Panel();
            secondsLabel = new System.Windows.Forms.Label();
            minutesLabel = new System.Windows.Forms.Label();
            hoursLabel = new System.Windows.Forms.Label();
            textBox3 = new System.Windows.Forms.TextBox();
            textBox2 = new System.Windows.Forms.TextBox();
            textBox1 = new System.Windows.Forms.TextBox();
            checkBox3 = new System.Windows.Forms.CheckBox();
            countDownUnitLabel = new System.Windows.Forms.Label();
            countDownLabel = new System.Windows.Forms.Label();
            timerCounter = new System.Windows.Forms.TextBox();
            checkBox1 = new System.Windows.Forms.CheckBox();
            frequencyTextBox = new System.Windows.Forms.TextBox();
            frequencyUnitLabel = new System.Windows.Forms.Label();
            processStatusCaptionLabel = new System.Windows.Forms.Label();
            statusLabel = new System.Windows.Forms.Label();
            dataGridView = new System.Windows.Forms.DataGridView();
            udaColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            udaColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            udaColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            udaColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            udaColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            udaColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            udaColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            udaColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            udaColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            udaColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            udaColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            udaColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            udaColumn13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            udaColumn14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            udaColumn15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            progressBar1 = new System.Windows.Forms.ProgressBar();
            exportTabPage = new System.Windows.Forms.TabPage();
            export_tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            exportPath_tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            exportPathTxtBx = new System.Windows.Forms.TextBox();
            exportPathLabel = new System.Windows.Forms.Label();
            searchExportButton = new System.Windows.Forms.Button();
            AutoCheckGroupBox = new System.Windows.Forms.TableLayoutPanel();
            exportButton = new System.Windows.Forms.Button();
            exportClearButton = new System.Windows.Forms.Button();
            selectionPanel = new System.Windows.Forms.Panel();
            selectionComboBox = new System.Windows.Forms.ComboBox();
            selectionCheckBox = new System.Windows.Forms.CheckBox();
            panel2 = new System.Windows.Forms.Panel();
            showLog = new System.Windows.Forms.CheckBox();
            zoomCheckBox = new System.Windows.Forms.CheckBox();
            timerOperations = new System.Windows.Forms.Button();
            aboutTabPage = new System.Windows.Forms.TabPage();
            processData = new System.Windows.Forms.Label();
            processDataLabel = new System.Windows.Forms.Label();
            aboutCaptionLabel = new System.Windows.Forms.Label();
            version = new System.Windows.Forms.Label();
            versionCaptionLabel = new System.Windows.Forms.Label();
            pictureBox = new System.Windows.Forms.PictureBox();
            importOpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            main_tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            saveLoad = new TeklaForm.SaveLoad();
            exportSaveFileDialog = new System.Windows.Forms.SaveFileDialog();
            Start_ApplyChangesButton = new System.ComponentModel.BackgroundWorker();
            timer1 = new System.Windows.Forms.Timer(components);
            timer2 = new System.Windows.Forms.Timer(components);
            tabControl1.SuspendLayout();
            importTabPage.SuspendLayout();
            operation_tableLayoutPanel.SuspendLayout();
            importPath_tableLayoutPanel.SuspendLayout();
            textLine1.SuspendLayout();
            timerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridView).BeginInit();
            exportTabPage.SuspendLayout();
            export_tableLayoutPanel.SuspendLayout();
            exportPath_tableLayoutPanel.SuspendLayout();
            AutoCheckGroupBox.SuspendLayout();
            selectionPanel.SuspendLayout();
            panel2.SuspendLayout();
            aboutTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox).BeginInit();
            main_tableLayoutPanel.SuspendLayout();
            SuspendLayout();
            // 
            // tabControl1
            // 
            structuresExtender.SetAttributeName(tabControl1, null);
            structuresExtender.SetAttributeTypeName(tabControl1, null);
            structuresExtender.SetBindPropertyName(tabControl1, null);
            tabControl1.Controls.Add(importTabPage);
            tabControl1.Controls.Add(exportTabPage);
            tabControl1.Controls.Add(aboutTabPage);
            tabControl1.Dock = DockStyle.Fill;
            tabControl1.Location = new Point(3, 31);
            tabControl1.Name = ResourceStringLoader.LookupString(14928);
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new Size(1360, 463);
            tabControl1.TabIndex = 1;
            tabControl1.SelectedIndexChanged += new EventHandler(tabControl1_SelectedIndexChanged);
            // 
            // importTabPage
            // 
            structuresExtender.SetAttributeName(importTabPage, null);
            structuresExtender.SetAttributeTypeName(importTabPage, null);
            importTabPage.BackColor = SystemColors.Control;
            structuresExtender.SetBindPropertyName(importTabPage, null);
            importTabPage.Controls.Add(operation_tableLayoutPanel);
            importTabPage.Location = new Point(4, 22);
            importTabPage.Name = ResourceStringLoader.LookupString(14940);
            importTabPage.Padding = new Padding(3);
            importTabPage.Size = new Size(1352, 437);
            importTabPage.TabIndex = 0;
            importTabPage.Text = ResourceStringLoader.LookupString(14423);
            // 
            // operation_tableLayoutPanel
            // 
            structuresExtender.SetAttributeName(operation_tableLayoutPanel, null);
            structuresExtender.SetAttributeTypeName(operation_tableLayoutPanel, null);
            operation_tableLayoutPanel.BackColor = SystemColors.Control;
            structuresExtender.SetBindPropertyName(operation_tableLayoutPanel, null);
            operation_tableLayoutPanel.ColumnCount = 1;
            operation_tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            operation_tableLayoutPanel.Controls.Add(importPath_tableLayoutPanel, 0, 0);
            operation_tableLayoutPanel.Controls.Add(textLine1, 0, 1);
            operation_tableLayoutPanel.Controls.Add(dataGridView, 0, 2);
            operation_tableLayoutPanel.Controls.Add(progressBar1, 0, 3);
            operation_tableLayoutPanel.Dock = DockStyle.Fill;
            operation_tableLayoutPanel.Location = new Point(3, 3);
            operation_tableLayoutPanel.Name = ResourceStringLoader.LookupString(14926);
            operation_tableLayoutPanel.RowCount = 4;
            operation_tableLayoutPanel.RowStyles.Add(new RowStyle());
            operation_tableLayoutPanel.RowStyles.Add(new RowStyle());
            operation_tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            operation_tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            operation_tableLayoutPanel.Size = new Size(1346, 431);
            operation_tableLayoutPanel.TabIndex = 0;
            // 
            // importPath_tableLayoutPanel
            // 
            structuresExtender.SetAttributeName(importPath_tableLayoutPanel, null);
            structuresExtender.SetAttributeTypeName(importPath_tableLayoutPanel, null);
            importPath_tableLayoutPanel.AutoSize = true;
            importPath_tableLayoutPanel.BackColor = SystemColors.Control;
            structuresExtender.SetBindPropertyName(importPath_tableLayoutPanel, null);
            importPath_tableLayoutPanel.ColumnCount = 3;
            importPath_tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            importPath_tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            importPath_tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            importPath_tableLayoutPanel.Controls.Add(importPathTxtBx, 1, 0);
            importPath_tableLayoutPanel.Controls.Add(importPathLabel, 0, 0);
            importPath_tableLayoutPanel.Controls.Add(searchImportButton, 2, 0);
            importPath_tableLayoutPanel.Dock = DockStyle.Fill;
            importPath_tableLayoutPanel.Location = new Point(3, 3);
            importPath_tableLayoutPanel.Name = ResourceStringLoader.LookupString(14887);
            importPath_tableLayoutPanel.RowCount = 1;
            importPath_tableLayoutPanel.RowStyles.Add(new RowStyle());
            importPath_tableLayoutPanel.Size = new Size(1340, 29);
            importPath_tableLayoutPanel.TabIndex = 0;
            // 
            // importPathTxtBx
            // 
            importPathTxtBx.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            structuresExtender.SetAttributeName(importPathTxtBx, ResourceStringLoader.LookupString(14878));
            structuresExtender.SetAttributeTypeName(importPathTxtBx, ResourceStringLoader.LookupString(14859));
            structuresExtender.SetBindPropertyName(importPathTxtBx, ResourceStringLoader.LookupString(14860));
            importPathTxtBx.Location = new Point(88, 4);
            importPathTxtBx.Name = ResourceStringLoader.LookupString(15095);
            importPathTxtBx.Size = new Size(1148, 20);
            importPathTxtBx.TabIndex = 0;
            // 
            // importPathLabel
            // 
            importPathLabel.Anchor = AnchorStyles.Left;
            structuresExtender.SetAttributeName(importPathLabel, null);
            structuresExtender.SetAttributeTypeName(importPathLabel, null);
            importPathLabel.AutoSize = true;
            structuresExtender.SetBindPropertyName(importPathLabel, null);
            importPathLabel.Location = new Point(3, 8);
            importPathLabel.Name = ResourceStringLoader.LookupString(15073);
            importPathLabel.Size = new Size(79, 13);
            importPathLabel.TabIndex = 1;
            importPathLabel.Text = ResourceStringLoader.LookupString(15059);
            // 
            // searchImportButton
            // 
            structuresExtender.SetAttributeName(searchImportButton, null);
            structuresExtender.SetAttributeTypeName(searchImportButton, null);
            structuresExtender.SetBindPropertyName(searchImportButton, null);
            searchImportButton.Location = new Point(1242, 3);
            searchImportButton.Name = ResourceStringLoader.LookupString(15068);
            searchImportButton.Size = new Size(95, 23);
            searchImportButton.TabIndex = 2;
            searchImportButton.Text = ResourceStringLoader.LookupString(15053);
            searchImportButton.UseVisualStyleBackColor = true;
            searchImportButton.Click += new EventHandler(searchImportButton_Click);
            // 
            // textLine1
            // 
            structuresExtender.SetAttributeName(textLine1, null);
            structuresExtender.SetAttributeTypeName(textLine1, null);
            textLine1.AutoSize = true;
            textLine1.BackColor = SystemColors.Control;
            structuresExtender.SetBindPropertyName(textLine1, null);
            textLine1.ColumnCount = 7;
            textLine1.ColumnStyles.Add(new ColumnStyle());
            textLine1.ColumnStyles.Add(new ColumnStyle());
            textLine1.ColumnStyles.Add(new ColumnStyle());
            textLine1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 52.07729f));
            textLine1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14.87923f));
            textLine1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8.985507f));
            textLine1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 24.34783f));
            textLine1.Controls.Add(startButton, 0, 0);
            textLine1.Controls.Add(autoButton, 1, 0);
            textLine1.Controls.Add(clearButton, 2, 0);
            textLine1.Controls.Add(timerPanel, 3, 0);
            textLine1.Controls.Add(processStatusCaptionLabel, 4, 0);
            textLine1.Controls.Add(statusLabel, 5, 0);
            textLine1.Dock = DockStyle.Fill;
            textLine1.Location = new Point(3, 38);
            textLine1.Name = ResourceStringLoader.LookupString(15036);
            textLine1.RowCount = 1;
            textLine1.RowStyles.Add(new RowStyle(SizeType.Absolute, 55f));
            textLine1.Size = new Size(1340, 55);
            textLine1.TabIndex = 1;
            // 
            // startButton
            // 
            startButton.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            structuresExtender.SetAttributeName(startButton, null);
            structuresExtender.SetAttributeTypeName(startButton, null);
            startButton.AutoSize = true;
            structuresExtender.SetBindPropertyName(startButton, null);
            startButton.Location = new Point(3, 14);
            startButton.MinimumSize = new Size(75, 0);
            startButton.Name = ResourceStringLoader.LookupString(15006);
            startButton.Size = new Size(75, 27);
            startButton.TabIndex = 0;
            startButton.Text = ResourceStringLoader.LookupString(14423);
            startButton.UseVisualStyleBackColor = true;
            startButton.Click += new EventHandler(importButton_Click);
            // 
            // autoButton
            // 
            autoButton.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            structuresExtender.SetAttributeName(autoButton, null);
            structuresExtender.SetAttributeTypeName(autoButton, null);
            autoButton.AutoSize = true;
            structuresExtender.SetBindPropertyName(autoButton, null);
            autoButton.Location = new Point(84, 14);
            autoButton.MinimumSize = new Size(106, 0);
            autoButton.Name = ResourceStringLoader.LookupString(14980);
            autoButton.Size = new Size(137, 27);
            autoButton.TabIndex = 3;
            autoButton.Text = ResourceStringLoader.LookupString(15223);
            autoButton.UseVisualStyleBackColor = true;
            autoButton.Click += new EventHandler(autoButton_Click);
            // 
            // clearButton
            // 
            clearButton.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            structuresExtender.SetAttributeName(clearButton, null);
            structuresExtender.SetAttributeTypeName(clearButton, null);
            clearButton.AutoSize = true;
            structuresExtender.SetBindPropertyName(clearButton, null);
            clearButton.Location = new Point(227, 14);
            clearButton.MinimumSize = new Size(75, 0);
            clearButton.Name = ResourceStringLoader.LookupString(15209);
            clearButton.Size = new Size(75, 27);
            clearButton.TabIndex = 1;
            clearButton.Text = ResourceStringLoader.LookupString(15191);
            clearButton.UseVisualStyleBackColor = true;
            clearButton.Click += new EventHandler(clearButton_Click);
            // 
            // timerPanel
            // 
            structuresExtender.SetAttributeName(timerPanel, null);
            structuresExtender.SetAttributeTypeName(timerPanel, null);
            structuresExtender.SetBindPropertyName(timerPanel, null);
            timerPanel.Controls.Add(secondsLabel);
            timerPanel.Controls.Add(minutesLabel);
            timerPanel.Controls.Add(hoursLabel);
            timerPanel.Controls.Add(textBox3);
            timerPanel.Controls.Add(textBox2);
            timerPanel.Controls.Add(textBox1);
            timerPanel.Controls.Add(checkBox3);
            timerPanel.Controls.Add(countDownUnitLabel);
            timerPanel.Controls.Add(countDownLabel);
            timerPanel.Controls.Add(timerCounter);
            timerPanel.Controls.Add(checkBox1);
            timerPanel.Controls.Add(frequencyTextBox);
            timerPanel.Controls.Add(frequencyUnitLabel);
            timerPanel.Dock = DockStyle.Fill;
            timerPanel.Location = new Point(308, 3);
            timerPanel.Name = ResourceStringLoader.LookupString(15196);
            timerPanel.Size = new Size(531, 49);
            timerPanel.TabIndex = 4;
            // 
            // secondsLabel
            // 
            structuresExtender.SetAttributeName(secondsLabel, null);
            structuresExtender.SetAttributeTypeName(secondsLabel, null);
            secondsLabel.AutoSize = true;
            structuresExtender.SetBindPropertyName(secondsLabel, null);
            secondsLabel.Location = new Point(506, 27);
            secondsLabel.Name = ResourceStringLoader.LookupString(15173);
            secondsLabel.Size = new Size(34, 13);
            secondsLabel.TabIndex = 35;
            secondsLabel.Text = ResourceStringLoader.LookupString(15182);
            // 
            // minutesLabel
            // 
            structuresExtender.SetAttributeName(minutesLabel, null);
            structuresExtender.SetAttributeTypeName(minutesLabel, null);
            minutesLabel.AutoSize = true;
            structuresExtender.SetBindPropertyName(minutesLabel, null);
            minutesLabel.Location = new Point(435, 27);
            minutesLabel.Name = ResourceStringLoader.LookupString(15159);
            minutesLabel.Size = new Size(37, 13);
            minutesLabel.TabIndex = 34;
            minutesLabel.Text = ResourceStringLoader.LookupString(15160);
            // 
            // hoursLabel
            // 
            structuresExtender.SetAttributeName(hoursLabel, null);
            structuresExtender.SetAttributeTypeName(hoursLabel, null);
            hoursLabel.AutoSize = true;
            structuresExtender.SetBindPropertyName(hoursLabel, null);
            hoursLabel.Location = new Point(362, 27);
            hoursLabel.Name = ResourceStringLoader.LookupString(15137);
            hoursLabel.Size = new Size(35, 13);
            hoursLabel.TabIndex = 33;
            hoursLabel.Text = ResourceStringLoader.LookupString(15146);
            // 
            // textBox3
            // 
            structuresExtender.SetAttributeName(textBox3, ResourceStringLoader.LookupString(15123));
            structuresExtender.SetAttributeTypeName(textBox3, ResourceStringLoader.LookupString(15135));
            structuresExtender.SetBindPropertyName(textBox3, ResourceStringLoader.LookupString(14860));
            textBox3.Location = new Point(453, 24);
            textBox3.Name = ResourceStringLoader.LookupString(15111);
            textBox3.Size = new Size(50, 20);
            textBox3.TabIndex = 32;
            textBox3.TextChanged += new EventHandler(textBox3_TextChanged);
            // 
            // textBox2
            // 
            structuresExtender.SetAttributeName(textBox2, ResourceStringLoader.LookupString(15344));
            structuresExtender.SetAttributeTypeName(textBox2, ResourceStringLoader.LookupString(15135));
            structuresExtender.SetBindPropertyName(textBox2, ResourceStringLoader.LookupString(14860));
            textBox2.Location = new Point(382, 24);
            textBox2.Name = ResourceStringLoader.LookupString(15329);
            textBox2.Size = new Size(50, 20);
            textBox2.TabIndex = 31;
            textBox2.TextChanged += new EventHandler(textBox2_TextChanged);
            // 
            // textBox1
            // 
            structuresExtender.SetAttributeName(textBox1, ResourceStringLoader.LookupString(15319));
            structuresExtender.SetAttributeTypeName(textBox1, ResourceStringLoader.LookupString(15135));
            structuresExtender.SetBindPropertyName(textBox1, ResourceStringLoader.LookupString(14860));
            textBox1.Location = new Point(310, 24);
            textBox1.Name = ResourceStringLoader.LookupString(15298);
            textBox1.Size = new Size(50, 20);
            textBox1.TabIndex = 30;
            textBox1.TextChanged += new EventHandler(textBox1_TextChanged);
            // 
            // checkBox3
            // 
            structuresExtender.SetAttributeName(checkBox3, ResourceStringLoader.LookupString(15282));
            structuresExtender.SetAttributeTypeName(checkBox3, ResourceStringLoader.LookupString(15135));
            checkBox3.AutoSize = true;
            structuresExtender.SetBindPropertyName(checkBox3, ResourceStringLoader.LookupString(15289));
            checkBox3.Location = new Point(310, 4);
            checkBox3.Name = ResourceStringLoader.LookupString(15265);
            checkBox3.Size = new Size(201, 17);
            checkBox3.TabIndex = 29;
            checkBox3.Text = ResourceStringLoader.LookupString(15277);
            checkBox3.UseVisualStyleBackColor = true;
            checkBox3.CheckedChanged += new EventHandler(checkBox3_CheckedChanged);
            // 
            // countDownUnitLabel
            // 
            structuresExtender.SetAttributeName(countDownUnitLabel, null);
            structuresExtender.SetAttributeTypeName(countDownUnitLabel, null);
            countDownUnitLabel.AutoSize = true;
            structuresExtender.SetBindPropertyName(countDownUnitLabel, null);
            countDownUnitLabel.Location = new Point(234, 27);
            countDownUnitLabel.Name = ResourceStringLoader.LookupString(15474);
            countDownUnitLabel.Size = new Size(69, 13);
            countDownUnitLabel.TabIndex = 28;
            countDownUnitLabel.Text = ResourceStringLoader.LookupString(15483);
            // 
            // countDownLabel
            // 
            countDownLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            structuresExtender.SetAttributeName(countDownLabel, null);
            structuresExtender.SetAttributeTypeName(countDownLabel, null);
            countDownLabel.AutoSize = true;
            structuresExtender.SetBindPropertyName(countDownLabel, null);
            countDownLabel.Location = new Point(3, 27);
            countDownLabel.Name = ResourceStringLoader.LookupString(15462);
            countDownLabel.Padding = new Padding(16, 0, 0, 0);
            countDownLabel.Size = new Size(146, 13);
            countDownLabel.TabIndex = 27;
            countDownLabel.Text = ResourceStringLoader.LookupString(15471);
            // 
            // timerCounter
            // 
            structuresExtender.SetAttributeName(timerCounter, null);
            structuresExtender.SetAttributeTypeName(timerCounter, null);
            structuresExtender.SetBindPropertyName(timerCounter, null);
            timerCounter.Location = new Point(182, 24);
            timerCounter.Name = ResourceStringLoader.LookupString(15428);
            timerCounter.ReadOnly = true;
            timerCounter.Size = new Size(50, 20);
            timerCounter.TabIndex = 26;
            // 
            // checkBox1
            // 
            structuresExtender.SetAttributeName(checkBox1, ResourceStringLoader.LookupString(15414));
            structuresExtender.SetAttributeTypeName(checkBox1, ResourceStringLoader.LookupString(15135));
            checkBox1.AutoSize = true;
            structuresExtender.SetBindPropertyName(checkBox1, ResourceStringLoader.LookupString(15289));
            checkBox1.Location = new Point(3, 3);
            checkBox1.Name = ResourceStringLoader.LookupString(15420);
            checkBox1.Size = new Size(182, 17);
            checkBox1.TabIndex = 24;
            checkBox1.Text = ResourceStringLoader.LookupString(15407);
            checkBox1.UseVisualStyleBackColor = true;
            checkBox1.CheckedChanged += new EventHandler(checkbox1_CheckedChanged);
            // 
            // frequencyTextBox
            // 
            structuresExtender.SetAttributeName(frequencyTextBox, ResourceStringLoader.LookupString(15374));
            structuresExtender.SetAttributeTypeName(frequencyTextBox, ResourceStringLoader.LookupString(15135));
            structuresExtender.SetBindPropertyName(frequencyTextBox, ResourceStringLoader.LookupString(14860));
            frequencyTextBox.Location = new Point(182, 1);
            frequencyTextBox.Name = ResourceStringLoader.LookupString(15608);
            frequencyTextBox.Size = new Size(50, 20);
            frequencyTextBox.TabIndex = 23;
            frequencyTextBox.TextChanged += new EventHandler(frequencyTextBox_TextChanged);
            // 
            // frequencyUnitLabel
            // 
            structuresExtender.SetAttributeName(frequencyUnitLabel, null);
            structuresExtender.SetAttributeTypeName(frequencyUnitLabel, null);
            frequencyUnitLabel.AutoSize = true;
            structuresExtender.SetBindPropertyName(frequencyUnitLabel, null);
            frequencyUnitLabel.Location = new Point(234, 4);
            frequencyUnitLabel.Name = ResourceStringLoader.LookupString(15599);
            frequencyUnitLabel.Size = new Size(65, 13);
            frequencyUnitLabel.TabIndex = 22;
            frequencyUnitLabel.Text = ResourceStringLoader.LookupString(15568);
            // 
            // processStatusCaptionLabel
            // 
            processStatusCaptionLabel.Anchor = AnchorStyles.Left;
            structuresExtender.SetAttributeName(processStatusCaptionLabel, null);
            structuresExtender.SetAttributeTypeName(processStatusCaptionLabel, null);
            processStatusCaptionLabel.AutoSize = true;
            structuresExtender.SetBindPropertyName(processStatusCaptionLabel, null);
            processStatusCaptionLabel.Location = new Point(845, 21);
            processStatusCaptionLabel.Name = ResourceStringLoader.LookupString(15555);
            processStatusCaptionLabel.Size = new Size(97, 13);
            processStatusCaptionLabel.TabIndex = 5;
            processStatusCaptionLabel.Text = ResourceStringLoader.LookupString(15538);
            // 
            // statusLabel
            // 
            statusLabel.Anchor = AnchorStyles.Left;
            structuresExtender.SetAttributeName(statusLabel, null);
            structuresExtender.SetAttributeTypeName(statusLabel, null);
            statusLabel.AutoSize = true;
            structuresExtender.SetBindPropertyName(statusLabel, null);
            statusLabel.ForeColor = Color.Blue;
            statusLabel.Location = new Point(998, 21);
            statusLabel.Name = ResourceStringLoader.LookupString(15526);
            statusLabel.Size = new Size(46, 13);
            statusLabel.TabIndex = 6;
            statusLabel.Text = ResourceStringLoader.LookupString(14640);
            // 
            // dataGridView
            // 
            dataGridView.AllowUserToAddRows = false;
            dataGridView.AllowUserToDeleteRows = false;
            structuresExtender.SetAttributeName(dataGridView, null);
            structuresExtender.SetAttributeTypeName(dataGridView, null);
            dataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            structuresExtender.SetBindPropertyName(dataGridView, null);
            dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView.Columns.AddRange(new DataGridViewColumn[] {
                udaColumn1,
                udaColumn2,
                udaColumn3,
                udaColumn4,
                udaColumn5,
                udaColumn6,
                udaColumn7,
                udaColumn8,
                udaColumn9,
                udaColumn10,
                udaColumn11,
                udaColumn12,
                udaColumn13,
                udaColumn14,
                udaColumn15});
            dataGridView.Dock = DockStyle.Fill;
            dataGridView.Location = new Point(3, 99);
            dataGridView.Name = ResourceStringLoader.LookupString(15532);
            dataGridView.ReadOnly = true;
            dataGridView.ScrollBars = ScrollBars.Vertical;
            dataGridView.Size = new Size(1340, 309);
            dataGridView.TabIndex = 2;
            dataGridView.CellClick += new DataGridViewCellEventHandler(dataGridView_CellClick);
            // 
            // udaColumn1
            // 
            udaColumn1.HeaderText = ResourceStringLoader.LookupString(15491);
            udaColumn1.Name = ResourceStringLoader.LookupString(15735);
            udaColumn1.ReadOnly = true;
            // 
            // udaColumn2
            // 
            udaColumn2.FillWeight = 220f;
            udaColumn2.HeaderText = ResourceStringLoader.LookupString(15739);
            udaColumn2.Name = ResourceStringLoader.LookupString(15722);
            udaColumn2.ReadOnly = true;
            // 
            // udaColumn3
            // 
            udaColumn3.HeaderText = ResourceStringLoader.LookupString(15725);
            udaColumn3.Name = ResourceStringLoader.LookupString(15680);
            udaColumn3.ReadOnly = true;
            // 
            // udaColumn4
            // 
            udaColumn4.HeaderText = ResourceStringLoader.LookupString(15675);
            udaColumn4.Name = ResourceStringLoader.LookupString(15657);
            udaColumn4.ReadOnly = true;
            // 
            // udaColumn5
            // 
            udaColumn5.HeaderText = ResourceStringLoader.LookupString(15647);
            udaColumn5.Name = ResourceStringLoader.LookupString(15629);
            udaColumn5.ReadOnly = true;
            // 
            // udaColumn6
            // 
            udaColumn6.HeaderText = ResourceStringLoader.LookupString(15843);
            udaColumn6.Name = ResourceStringLoader.LookupString(15827);
            udaColumn6.ReadOnly = true;
            // 
            // udaColumn7
            // 
            udaColumn7.HeaderText = ResourceStringLoader.LookupString(15811);
            udaColumn7.Name = ResourceStringLoader.LookupString(15792);
            udaColumn7.ReadOnly = true;
            // 
            // udaColumn8
            // 
            udaColumn8.HeaderText = ResourceStringLoader.LookupString(15781);
            udaColumn8.Name = ResourceStringLoader.LookupString(15745);
            udaColumn8.ReadOnly = true;
            // 
            // udaColumn9
            // 
            udaColumn9.HeaderText = ResourceStringLoader.LookupString(15989);
            udaColumn9.Name = ResourceStringLoader.LookupString(15955);
            udaColumn9.ReadOnly = true;
            // 
            // udaColumn10
            // 
            udaColumn10.HeaderText = ResourceStringLoader.LookupString(15943);
            udaColumn10.Name = ResourceStringLoader.LookupString(15933);
            udaColumn10.ReadOnly = true;
            // 
            // udaColumn11
            // 
            udaColumn11.HeaderText = ResourceStringLoader.LookupString(15890);
            udaColumn11.Name = ResourceStringLoader.LookupString(15882);
            udaColumn11.ReadOnly = true;
            // 
            // udaColumn12
            // 
            udaColumn12.HeaderText = ResourceStringLoader.LookupString(16127);
            udaColumn12.Name = ResourceStringLoader.LookupString(16105);
            udaColumn12.ReadOnly = true;
            // 
            // udaColumn13
            // 
            udaColumn13.HeaderText = ResourceStringLoader.LookupString(16091);
            udaColumn13.Name = ResourceStringLoader.LookupString(16065);
            udaColumn13.ReadOnly = true;
            // 
            // udaColumn14
            // 
            udaColumn14.HeaderText = ResourceStringLoader.LookupString(16079);
            udaColumn14.Name = ResourceStringLoader.LookupString(16053);
            udaColumn14.ReadOnly = true;
            // 
            // udaColumn15
            // 
            udaColumn15.HeaderText = ResourceStringLoader.LookupString(16035);
            udaColumn15.Name = ResourceStringLoader.LookupString(16016);
            udaColumn15.ReadOnly = true;
            // 
            // progressBar1
            // 
            structuresExtender.SetAttributeName(progressBar1, null);
            structuresExtender.SetAttributeTypeName(progressBar1, null);
            structuresExtender.SetBindPropertyName(progressBar1, null);
            progressBar1.Dock = DockStyle.Fill;
            progressBar1.Location = new Point(3, 414);
            progressBar1.Name = ResourceStringLoader.LookupString(16005);
            progressBar1.Size = new Size(1340, 14);
            progressBar1.TabIndex = 3;
            // 
            // exportTabPage
            // 
            structuresExtender.SetAttributeName(exportTabPage, null);
            structuresExtender.SetAttributeTypeName(exportTabPage, null);
            exportTabPage.BackColor = SystemColors.Control;
            structuresExtender.SetBindPropertyName(exportTabPage, null);
            exportTabPage.Controls.Add(export_tableLayoutPanel);
            exportTabPage.Location = new Point(4, 22);
            exportTabPage.Name = ResourceStringLoader.LookupString(16240);
            exportTabPage.Padding = new Padding(3);
            exportTabPage.Size = new Size(1352, 437);
            exportTabPage.TabIndex = 3;
            exportTabPage.Text = ResourceStringLoader.LookupString(14403);
            // 
            // export_tableLayoutPanel
            // 
            structuresExtender.SetAttributeName(export_tableLayoutPanel, null);
            structuresExtender.SetAttributeTypeName(export_tableLayoutPanel, null);
            export_tableLayoutPanel.BackColor = SystemColors.Control;
            structuresExtender.SetBindPropertyName(export_tableLayoutPanel, null);
            export_tableLayoutPanel.ColumnCount = 1;
            export_tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            export_tableLayoutPanel.Controls.Add(exportPath_tableLayoutPanel, 0, 0);
            export_tableLayoutPanel.Controls.Add(AutoCheckGroupBox, 0, 1);
            export_tableLayoutPanel.Dock = DockStyle.Fill;
            export_tableLayoutPanel.Location = new Point(3, 3);
            export_tableLayoutPanel.Name = ResourceStringLoader.LookupString(16255);
            export_tableLayoutPanel.RowCount = 4;
            export_tableLayoutPanel.RowStyles.Add(new RowStyle());
            export_tableLayoutPanel.RowStyles.Add(new RowStyle());
            export_tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            export_tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            export_tableLayoutPanel.Size = new Size(1346, 431);
            export_tableLayoutPanel.TabIndex = 0;
            // 
            // exportPath_tableLayoutPanel
            // 
            structuresExtender.SetAttributeName(exportPath_tableLayoutPanel, null);
            structuresExtender.SetAttributeTypeName(exportPath_tableLayoutPanel, null);
            exportPath_tableLayoutPanel.AutoSize = true;
            exportPath_tableLayoutPanel.BackColor = SystemColors.Control;
            structuresExtender.SetBindPropertyName(exportPath_tableLayoutPanel, null);
            exportPath_tableLayoutPanel.ColumnCount = 3;
            exportPath_tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            exportPath_tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            exportPath_tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            exportPath_tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
            exportPath_tableLayoutPanel.Controls.Add(exportPathTxtBx, 1, 0);
            exportPath_tableLayoutPanel.Controls.Add(exportPathLabel, 0, 0);
            exportPath_tableLayoutPanel.Controls.Add(searchExportButton, 2, 0);
            exportPath_tableLayoutPanel.Dock = DockStyle.Fill;
            exportPath_tableLayoutPanel.Location = new Point(3, 3);
            exportPath_tableLayoutPanel.Name = ResourceStringLoader.LookupString(16208);
            exportPath_tableLayoutPanel.RowCount = 1;
            exportPath_tableLayoutPanel.RowStyles.Add(new RowStyle());
            exportPath_tableLayoutPanel.Size = new Size(1340, 29);
            exportPath_tableLayoutPanel.TabIndex = 0;
            // 
            // exportPathTxtBx
            // 
            exportPathTxtBx.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            structuresExtender.SetAttributeName(exportPathTxtBx, ResourceStringLoader.LookupString(16198));
            structuresExtender.SetAttributeTypeName(exportPathTxtBx, ResourceStringLoader.LookupString(14859));
            structuresExtender.SetBindPropertyName(exportPathTxtBx, ResourceStringLoader.LookupString(14860));
            exportPathTxtBx.Location = new Point(88, 4);
            exportPathTxtBx.Name = ResourceStringLoader.LookupString(16179);
            exportPathTxtBx.Size = new Size(1148, 20);
            exportPathTxtBx.TabIndex = 0;
            // 
            // exportPathLabel
            // 
            exportPathLabel.Anchor = AnchorStyles.Left;
            structuresExtender.SetAttributeName(exportPathLabel, null);
            structuresExtender.SetAttributeTypeName(exportPathLabel, null);
            exportPathLabel.AutoSize = true;
            structuresExtender.SetBindPropertyName(exportPathLabel, null);
            exportPathLabel.Location = new Point(3, 8);
            exportPathLabel.Name = ResourceStringLoader.LookupString(14110);
            exportPathLabel.Size = new Size(79, 13);
            exportPathLabel.TabIndex = 1;
            exportPathLabel.Text = ResourceStringLoader.LookupString(15059);
            // 
            // searchExportButton
            // 
            structuresExtender.SetAttributeName(searchExportButton, null);
            structuresExtender.SetAttributeTypeName(searchExportButton, null);
            structuresExtender.SetBindPropertyName(searchExportButton, null);
            searchExportButton.Location = new Point(1242, 3);
            searchExportButton.Name = ResourceStringLoader.LookupString(16189);
            searchExportButton.Size = new Size(95, 23);
            searchExportButton.TabIndex = 2;
            searchExportButton.Text = ResourceStringLoader.LookupString(15053);
            searchExportButton.UseVisualStyleBackColor = true;
            searchExportButton.Click += new EventHandler(searchExportButton_Click);
            // 
            // AutoCheckGroupBox
            // 
            structuresExtender.SetAttributeName(AutoCheckGroupBox, null);
            structuresExtender.SetAttributeTypeName(AutoCheckGroupBox, null);
            AutoCheckGroupBox.AutoSize = true;
            AutoCheckGroupBox.BackColor = SystemColors.Control;
            structuresExtender.SetBindPropertyName(AutoCheckGroupBox, null);
            AutoCheckGroupBox.ColumnCount = 7;
            AutoCheckGroupBox.ColumnStyles.Add(new ColumnStyle());
            AutoCheckGroupBox.ColumnStyles.Add(new ColumnStyle());
            AutoCheckGroupBox.ColumnStyles.Add(new ColumnStyle());
            AutoCheckGroupBox.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 51.20069f));
            AutoCheckGroupBox.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14.15094f));
            AutoCheckGroupBox.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10.63465f));
            AutoCheckGroupBox.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 23.92796f));
            AutoCheckGroupBox.Controls.Add(exportButton, 0, 0);
            AutoCheckGroupBox.Controls.Add(exportClearButton, 2, 0);
            AutoCheckGroupBox.Controls.Add(selectionPanel, 3, 0);
            AutoCheckGroupBox.Controls.Add(panel2, 6, 0);
            AutoCheckGroupBox.Dock = DockStyle.Fill;
            AutoCheckGroupBox.Location = new Point(3, 38);
            AutoCheckGroupBox.Name = ResourceStringLoader.LookupString(16169);
            AutoCheckGroupBox.RowCount = 1;
            AutoCheckGroupBox.RowStyles.Add(new RowStyle(SizeType.Absolute, 55f));
            AutoCheckGroupBox.Size = new Size(1340, 55);
            AutoCheckGroupBox.TabIndex = 1;
            // 
            // exportButton
            // 
            exportButton.Anchor = AnchorStyles.Left;
            structuresExtender.SetAttributeName(exportButton, null);
            structuresExtender.SetAttributeTypeName(exportButton, null);
            exportButton.AutoSize = true;
            structuresExtender.SetBindPropertyName(exportButton, null);
            exportButton.Location = new Point(3, 14);
            exportButton.MinimumSize = new Size(87, 0);
            exportButton.Name = ResourceStringLoader.LookupString(16139);
            exportButton.Size = new Size(87, 27);
            exportButton.TabIndex = 2;
            exportButton.Text = ResourceStringLoader.LookupString(14403);
            exportButton.UseVisualStyleBackColor = true;
            exportButton.Click += new EventHandler(exportButton_Click);
            // 
            // exportClearButton
            // 
            exportClearButton.Anchor = AnchorStyles.Left;
            structuresExtender.SetAttributeName(exportClearButton, null);
            structuresExtender.SetAttributeTypeName(exportClearButton, null);
            exportClearButton.AutoSize = true;
            structuresExtender.SetBindPropertyName(exportClearButton, null);
            exportClearButton.Location = new Point(96, 14);
            exportClearButton.MinimumSize = new Size(75, 0);
            exportClearButton.Name = ResourceStringLoader.LookupString(16369);
            exportClearButton.Size = new Size(75, 27);
            exportClearButton.TabIndex = 1;
            exportClearButton.Text = ResourceStringLoader.LookupString(15191);
            exportClearButton.UseVisualStyleBackColor = true;
            exportClearButton.Click += new EventHandler(clearButton_Click);
            // 
            // selectionPanel
            // 
            structuresExtender.SetAttributeName(selectionPanel, null);
            structuresExtender.SetAttributeTypeName(selectionPanel, null);
            structuresExtender.SetBindPropertyName(selectionPanel, null);
            selectionPanel.Controls.Add(selectionComboBox);
            selectionPanel.Controls.Add(selectionCheckBox);
            selectionPanel.Dock = DockStyle.Fill;
            selectionPanel.Location = new Point(177, 3);
            selectionPanel.Name = ResourceStringLoader.LookupString(16383);
            selectionPanel.Size = new Size(591, 49);
            selectionPanel.TabIndex = 9;
            // 
            // selectionComboBox
            // 
            structuresExtender.SetAttributeName(selectionComboBox, ResourceStringLoader.LookupString(16352));
            structuresExtender.SetAttributeTypeName(selectionComboBox, ResourceStringLoader.LookupString(15135));
            structuresExtender.SetBindPropertyName(selectionComboBox, ResourceStringLoader.LookupString(16366));
            selectionComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            selectionComboBox.FormattingEnabled = true;
            selectionComboBox.Items.AddRange(new object[] {
                ResourceStringLoader.LookupString(16344),
                ResourceStringLoader.LookupString(16329)});
            selectionComboBox.Location = new Point(49, 15);
            selectionComboBox.Name = ResourceStringLoader.LookupString(16317);
            selectionComboBox.Size = new Size(186, 21);
            selectionComboBox.TabIndex = 1;
            // 
            // selectionCheckBox
            // 
            structuresExtender.SetAttributeName(selectionCheckBox, ResourceStringLoader.LookupString(16352));
            structuresExtender.SetAttributeTypeName(selectionCheckBox, null);
            selectionCheckBox.AutoSize = true;
            structuresExtender.SetBindPropertyName(selectionCheckBox, null);
            structuresExtender.SetIsFilter(selectionCheckBox, true);
            selectionCheckBox.Location = new Point(3, 18);
            selectionCheckBox.Name = ResourceStringLoader.LookupString(16297);
            selectionCheckBox.Padding = new Padding(25, 0, 0, 0);
            selectionCheckBox.Size = new Size(40, 14);
            selectionCheckBox.TabIndex = 0;
            selectionCheckBox.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            structuresExtender.SetAttributeName(panel2, null);
            structuresExtender.SetAttributeTypeName(panel2, null);
            structuresExtender.SetBindPropertyName(panel2, null);
            panel2.Controls.Add(showLog);
            panel2.Controls.Add(zoomCheckBox);
            panel2.Controls.Add(timerOperations);
            panel2.Dock = DockStyle.Fill;
            panel2.Location = new Point(1063, 3);
            panel2.Name = ResourceStringLoader.LookupString(16276);
            panel2.Size = new Size(274, 49);
            panel2.TabIndex = 10;
            // 
            // showLog
            // 
            showLog.Anchor = AnchorStyles.Right;
            structuresExtender.SetAttributeName(showLog, ResourceStringLoader.LookupString(16260));
            structuresExtender.SetAttributeTypeName(showLog, ResourceStringLoader.LookupString(15135));
            showLog.AutoSize = true;
            structuresExtender.SetBindPropertyName(showLog, ResourceStringLoader.LookupString(15289));
            showLog.CheckAlign = ContentAlignment.MiddleRight;
            showLog.Location = new Point(92, 26);
            showLog.Name = ResourceStringLoader.LookupString(16269);
            showLog.RightToLeft = RightToLeft.No;
            showLog.Size = new Size(99, 17);
            showLog.TabIndex = 10;
            showLog.Text = ResourceStringLoader.LookupString(8314);
            showLog.UseVisualStyleBackColor = true;
            showLog.CheckedChanged += new EventHandler(showLog_CheckedChanged);
            // 
            // zoomCheckBox
            // 
            zoomCheckBox.Anchor = AnchorStyles.Right;
            structuresExtender.SetAttributeName(zoomCheckBox, ResourceStringLoader.LookupString(16260));
            structuresExtender.SetAttributeTypeName(zoomCheckBox, ResourceStringLoader.LookupString(15135));
            zoomCheckBox.AutoSize = true;
            structuresExtender.SetBindPropertyName(zoomCheckBox, ResourceStringLoader.LookupString(15289));
            zoomCheckBox.CheckAlign = ContentAlignment.MiddleRight;
            zoomCheckBox.Location = new Point(87, 3);
            zoomCheckBox.Name = ResourceStringLoader.LookupString(8292);
            zoomCheckBox.RightToLeft = RightToLeft.No;
            zoomCheckBox.Size = new Size(184, 17);
            zoomCheckBox.TabIndex = 8;
            zoomCheckBox.Text = ResourceStringLoader.LookupString(8300);
            zoomCheckBox.UseVisualStyleBackColor = true;
            // 
            // timerOperations
            // 
            timerOperations.Anchor = AnchorStyles.Right;
            structuresExtender.SetAttributeName(timerOperations, null);
            structuresExtender.SetAttributeTypeName(timerOperations, null);
            structuresExtender.SetBindPropertyName(timerOperations, null);
            timerOperations.Location = new Point(197, 22);
            timerOperations.MaximumSize = new Size(92, 23);
            timerOperations.Name = ResourceStringLoader.LookupString(8270);
            timerOperations.Size = new Size(74, 23);
            timerOperations.TabIndex = 9;
            timerOperations.Text = ResourceStringLoader.LookupString(8247);
            timerOperations.UseVisualStyleBackColor = true;
            timerOperations.Click += new EventHandler(timerOperations_Click);
            // 
            // aboutTabPage
            // 
            structuresExtender.SetAttributeName(aboutTabPage, null);
            structuresExtender.SetAttributeTypeName(aboutTabPage, null);
            aboutTabPage.BackColor = Color.Transparent;
            structuresExtender.SetBindPropertyName(aboutTabPage, null);
            aboutTabPage.Controls.Add(processData);
            aboutTabPage.Controls.Add(processDataLabel);
            aboutTabPage.Controls.Add(aboutCaptionLabel);
            aboutTabPage.Controls.Add(version);
            aboutTabPage.Controls.Add(versionCaptionLabel);
            aboutTabPage.Controls.Add(pictureBox);
            aboutTabPage.Location = new Point(4, 22);
            aboutTabPage.Name = ResourceStringLoader.LookupString(8225);
            aboutTabPage.Padding = new Padding(3);
            aboutTabPage.Size = new Size(1352, 437);
            aboutTabPage.TabIndex = 1;
            aboutTabPage.Text = ResourceStringLoader.LookupString(8236);
            // 
            // processData
            // 
            structuresExtender.SetAttributeName(processData, null);
            structuresExtender.SetAttributeTypeName(processData, null);
            processData.AutoSize = true;
            structuresExtender.SetBindPropertyName(processData, null);
            processData.Location = new Point(362, 16);
            processData.Name = ResourceStringLoader.LookupString(8217);
            processData.Size = new Size(0, 13);
            processData.TabIndex = 5;
            // 
            // processDataLabel
            // 
            structuresExtender.SetAttributeName(processDataLabel, null);
            structuresExtender.SetAttributeTypeName(processDataLabel, null);
            processDataLabel.AutoSize = true;
            structuresExtender.SetBindPropertyName(processDataLabel, null);
            processDataLabel.Location = new Point(230, 16);
            processDataLabel.Name = ResourceStringLoader.LookupString(8197);
            processDataLabel.Size = new Size(61, 13);
            processDataLabel.TabIndex = 4;
            processDataLabel.Text = ResourceStringLoader.LookupString(8205);
            // 
            // aboutCaptionLabel
            // 
            structuresExtender.SetAttributeName(aboutCaptionLabel, null);
            structuresExtender.SetAttributeTypeName(aboutCaptionLabel, null);
            aboutCaptionLabel.AutoSize = true;
            structuresExtender.SetBindPropertyName(aboutCaptionLabel, null);
            aboutCaptionLabel.Location = new Point(172, 16);
            aboutCaptionLabel.Name = ResourceStringLoader.LookupString(14145);
            aboutCaptionLabel.Size = new Size(52, 13);
            aboutCaptionLabel.TabIndex = 3;
            aboutCaptionLabel.Text = ResourceStringLoader.LookupString(8442);
            // 
            // version
            // 
            structuresExtender.SetAttributeName(version, null);
            structuresExtender.SetAttributeTypeName(version, null);
            version.AutoSize = true;
            structuresExtender.SetBindPropertyName(version, null);
            version.Location = new Point(92, 16);
            version.Name = ResourceStringLoader.LookupString(8416);
            version.Size = new Size(21, 13);
            version.TabIndex = 2;
            version.Text = ResourceStringLoader.LookupString(8429);
            // 
            // versionCaptionLabel
            // 
            structuresExtender.SetAttributeName(versionCaptionLabel, null);
            structuresExtender.SetAttributeTypeName(versionCaptionLabel, null);
            versionCaptionLabel.AutoSize = true;
            structuresExtender.SetBindPropertyName(versionCaptionLabel, null);
            versionCaptionLabel.Location = new Point(22, 16);
            versionCaptionLabel.Name = ResourceStringLoader.LookupString(14183);
            versionCaptionLabel.Size = new Size(64, 13);
            versionCaptionLabel.TabIndex = 1;
            versionCaptionLabel.Text = ResourceStringLoader.LookupString(8402);
            // 
            // pictureBox
            // 
            structuresExtender.SetAttributeName(pictureBox, null);
            structuresExtender.SetAttributeTypeName(pictureBox, null);
            structuresExtender.SetBindPropertyName(pictureBox, null);
            pictureBox.Image = (Image)resources.GetObject(ResourceStringLoader.LookupString(8413));
            pictureBox.Location = new Point(25, 32);
            pictureBox.Name = ResourceStringLoader.LookupString(8371);
            pictureBox.Size = new Size(199, 171);
            pictureBox.TabIndex = 0;
            pictureBox.TabStop = false;
            // 
            // importOpenFileDialog
            // 
            importOpenFileDialog.FileName = ResourceStringLoader.LookupString(8383);
            // 
            // main_tableLayoutPanel
            // 
            structuresExtender.SetAttributeName(main_tableLayoutPanel, null);
            structuresExtender.SetAttributeTypeName(main_tableLayoutPanel, null);
            structuresExtender.SetBindPropertyName(main_tableLayoutPanel, null);
            main_tableLayoutPanel.ColumnCount = 1;
            main_tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            main_tableLayoutPanel.Controls.Add(tabControl1, 0, 1);
            main_tableLayoutPanel.Controls.Add(saveLoad, 0, 0);
            main_tableLayoutPanel.Dock = DockStyle.Fill;
            main_tableLayoutPanel.Location = new Point(0, 0);
            main_tableLayoutPanel.Name = ResourceStringLoader.LookupString(8367);
            main_tableLayoutPanel.RowCount = 2;
            main_tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 28f));
            main_tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            main_tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            main_tableLayoutPanel.Size = new Size(1366, 497);
            main_tableLayoutPanel.TabIndex = 2;
            // 
            // saveLoad
            // 
            structuresExtender.SetAttributeName(saveLoad, null);
            structuresExtender.SetAttributeTypeName(saveLoad, null);
            saveLoad.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            structuresExtender.SetBindPropertyName(saveLoad, null);
            saveLoad.Dock = DockStyle.Top;
            saveLoad.HelpFileType = TeklaForm.SaveLoad.HelpFileTypeEnum.General;
            saveLoad.HelpKeyword = "";
            saveLoad.HelpUrl = "";
            saveLoad.Location = new Point(3, 3);
            saveLoad.Name = ResourceStringLoader.LookupString(8349);
            saveLoad.SaveAsText = "";
            saveLoad.Size = new Size(1360, 22);
            saveLoad.TabIndex = 2;
            saveLoad.UserDefinedHelpFilePath = null;
            // 
            // Start_ApplyChangesButton
            // 
            Start_ApplyChangesButton.WorkerReportsProgress = true;
            Start_ApplyChangesButton.WorkerSupportsCancellation = true;
            Start_ApplyChangesButton.DoWork += new DoWorkEventHandler(Start_ApplyChangesButton_DoWork);
            Start_ApplyChangesButton.ProgressChanged += new ProgressChangedEventHandler(Start_ApplyChangesButton_ProgressChanged);
            Start_ApplyChangesButton.RunWorkerCompleted += new RunWorkerCompletedEventHandler(Start_ApplyChangesButton_RunWorkerCompleted);
            // 
            // timer1
            // 
            timer1.Interval = 1000;
            timer1.Tick += new EventHandler(timer1_Tick);
            // 
            // timer2
            // 
            timer2.Interval = 1000;
            timer2.Tick += new EventHandler(timer2_Tick);
            // 
            // MainForm
            // 
            structuresExtender.SetAttributeName(this, null);
            structuresExtender.SetAttributeTypeName(this, null);
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            structuresExtender.SetBindPropertyName(this, null);
            ClientSize = new Size(1366, 497);
            Controls.Add(main_tableLayoutPanel);
            MinimumSize = new Size(1005, 535);
            Name = ResourceStringLoader.LookupString(8331);
            Text = ResourceStringLoader.LookupString(8562);
            FormClosing += new FormClosingEventHandler(MainForm_FormClosing);
            Load += new EventHandler(mainForm_LoadSettings);
            Shown += new EventHandler(MainForm_Automatic_Initialization);
            LocationChanged += new EventHandler(mainForm_LocationChanged);
            tabControl1.ResumeLayout(false);
            importTabPage.ResumeLayout(false);
            operation_tableLayoutPanel.ResumeLayout(false);
            operation_tableLayoutPanel.PerformLayout();
            importPath_tableLayoutPanel.ResumeLayout(false);
            importPath_tableLayoutPanel.PerformLayout();
            textLine1.ResumeLayout(false);
            textLine1.PerformLayout();
            timerPanel.ResumeLayout(false);
            timerPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridView).EndInit();
            exportTabPage.ResumeLayout(false);
            export_tableLayoutPanel.ResumeLayout(false);
            export_tableLayoutPanel.PerformLayout();
            exportPath_tableLayoutPanel.ResumeLayout(false);
            exportPath_tableLayoutPanel.PerformLayout();
            AutoCheckGroupBox.ResumeLayout(false);
            AutoCheckGroupBox.PerformLayout();
            selectionPanel.ResumeLayout(false);
            selectionPanel.PerformLayout();
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            aboutTabPage.ResumeLayout(false);
            aboutTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox).EndInit();
            main_tableLayoutPanel.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
