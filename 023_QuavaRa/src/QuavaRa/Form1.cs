/*
 * Runs an export dialog inside Tekla Structures. On OK it copies the dialog's settings into static
 * fields of ExportController, rebuilds the LineProperties redefinition map and runs
 * ExportController.RunExport on a worker thread. When the worker ends, ThreadEnd runs on the UI
 * thread, passes the collected parts to XmlExporter if the export completed, and restores the work
 * plane captured in the constructor. While inProgress is set, the OK button acts as an abort
 * button. The worker reports progress through the ProgressBar methods, which marshal each call
 * onto the UI thread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Tekla.Structures.Model;
using Tekla.Structures.Dialog;
using pelnovel;
using System.Threading;
namespace QuavaRa
{
    public partial class Form1 : ApplicationFormBase
    {
        /// <summary>
        /// Shared by every Form1 instance and read by the worker through the form, so all model
        /// access in this class goes through this one connection.
        /// </summary>
        public static Tekla.Structures.Model.Model model = new Tekla.Structures.Model.Model();
        private Events m_TSEvents;
        public Events TSEvents
        {
            get { return this.m_TSEvents; }
            protected set { this.m_TSEvents = value; }
        }

        /// <summary>
        /// Progress units given to each object; SetProgressBar and MakeStep both scale by it, so
        /// changing it rescales the whole bar.
        /// </summary>
        private const int PROGRESSSTEP = 10000;
        /// <summary>
        /// True from the moment a worker is started until ThreadEnd or an abort; btnOk_Click uses
        /// it to choose between starting and aborting.
        /// </summary>
        private bool inProgress = false;
        private ExportController prod;
        public delegate void CloseDialog();
        public CloseDialog closeDialogDelegate;
        public int method;
        private Thread thread;
        /// <summary>
        /// Transformation plane current when the dialog opened; both the abort path and ThreadEnd
        /// set it back so the model is left in its original plane.
        /// </summary>
        public TransformationPlane savePlane;
        
        public Form1()
        {
            InitializeComponent();
            // InitializeComponent must run first, because the header labels and combo boxes set
            // below are created there.
            InitializeForm();

            // Make application remember the last position and load it on next application start 
            UIPosition position = new UIPosition(this);

            // Header
            this.label_FormMFR.Text = StringResources.LookupString(17757);
            this.label_FormVR.Text = Constants.GetTSVersion();

            closeDialogDelegate = CloseMyDialog;

            // Without a model connection the process exits with code -1 right after the message
            // box, so no later code in the constructor runs.
            if (!Form1.model.GetConnectionStatus())
            {
                MessageBox.Show(StringResources.LookupString(17750), StringResources.LookupString(17043), MessageBoxButtons.OK, MessageBoxIcon.Error);
                Environment.Exit(-1);
                return;
            }

            this.savePlane = Form1.model.GetWorkPlaneHandler().GetCurrentTransformationPlane();

            this.TSEvents = new Events();
            // The exit event is routed through closeDialogDelegate, which calls CloseMyDialog, so
            // the form closes on its own thread even when the event is raised on another.
            this.TSEvents.TeklaStructuresExit += delegate { closeDialogDelegate(); };
            this.TSEvents.Register();
        }

        /// <summary>
        /// Splits the text into runs of digits separated by whitespace and returns them as strings.
        /// Other characters are dropped without ending a run, so "12 a3b4  56" yields "12", "34",
        /// "56". Repeated spaces add nothing, and empty or digit-free text gives an empty list.
        /// </summary>
        private List<string> TextBoxToIntArr(System.Windows.Forms.TextBox tx)
        {
            List<string> result = new List<string>();
            string s = tx.Text;
            string numberPart = "";

            foreach (char c in s.ToCharArray())
            {
                if (char.IsWhiteSpace(c))
                {
                    if (numberPart.Length > 0)
                    {
                        result.Add(numberPart);
                        numberPart = "";
                    }
                }
                else if (char.IsNumber(c))
                {
                    // char.IsNumber also accepts Unicode numeric characters, not only 0 to 9.
                    numberPart += c;
                }
            } // foreach char

            // Flushes the last run, which has no trailing whitespace to end it.
            if (numberPart.Length > 0)
            {
                result.Add(numberPart);
            }

            return result;
        }

        public void CloseMyDialog()
        {
            // Invoke blocks until Close has run on the thread that owns the form.
            this.Invoke(new MethodInvoker(this.Close));
        }

        private void SetSettings()
        {
            Dialogs.SetSettings(string.Empty);
            localize();

        }

        private void localize()
        {
            // Both localization objects below load the same resource file under the macro
            // directory, chosen by the XS_LANGUAGE setting.
            this.Localization.Language = (string)Tekla.Structures.Datatype.Settings.GetValue("XS_LANGUAGE");
            string path = "";
            Tekla.Structures.TeklaStructuresSettings.GetAdvancedOption("XS_MACRO_DIRECTORY", ref path);
            path = System.IO.Path.Combine(path, "Environment/CS_PXML-Export_ELLELIN_Resource.cs_strings");
            Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.LoadFile(path);
            Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.Localize(this);
            this.Localization.LoadFile(path);
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // Settings are loaded and the form localized before help is set up and the tabs are
            // shown.
            this.SetSettings();
            this.InitializeHelp();

            this.tabPageProduct.Show();
            this.tabPageGroups.Show();
            this.tabPageAbout.Show();
            this.tabPageGeneral.Show();
            this.tabPageLevels.Show();
        }

        /// <summary>
        /// Sets up the help file and keyword used for F1
        /// </summary>
        public void InitializeHelp()
        {
            // Looks for the help file first under XSDATADIR, then under a help subfolder of
            // XSSAFTEY. If no candidate exists, F1 help is left unset.
            string teklastructures = @"TeklaStructures.chm";
            string text = string.Empty;
            string pi = @"XSDATADIR";
            Misc.GetTeklaAdvancedOption(pi, ref text);

            string help = Path.Combine(text, teklastructures);
            if (!File.Exists(help))
            {
                Misc.GetTeklaAdvancedOption("XSDATADIR", ref text);
                help = Path.Combine(text, teklastructures);
            }
            if (!File.Exists(help))
            {
                Misc.GetTeklaAdvancedOption("XSSAFTEY", ref text);
                help = Path.Combine(text, @".\help");
                help = Path.Combine(help, teklastructures);
            }
            if (File.Exists(help))
            {
                ApplicationFormHelp.HelpNamespace = help;
                ApplicationFormHelp.SetHelpNavigator(this, HelpNavigator.Topic);
                ApplicationFormHelp.SetHelpKeyword(this, "versions_and_export_dependencies_511578942.htm");
            }
        }

        private void Form1_Shown(object sender, EventArgs e)
        {
            // Called once at first display so that cmbGroupType's enabled state matches the
            // checkbox value loaded with the settings, not the designer default.
            checkTimeseriesConvert_CheckedChanged(null, null);
        }

        private void Save_As(object sender, EventArgs e)
        {
            saveFileDialog.DefaultExt = StringResources.LookupString(17341);
            saveFileDialog.Filter = StringResources.LookupString(17328);
            saveFileDialog.InitialDirectory = Form1.model.GetInfo().ModelPath;
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                this.textBoxFilePath.Text = saveFileDialog.FileName;
                // Writes the path through SetAttributeValue as well as Text, so the bound
                // attribute holds the chosen file and not only the visible box.
                this.SetAttributeValue(this.textBoxFilePath, saveFileDialog.FileName);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Abort path: stops the worker, resets the bar, restores and commits the saved work
            // plane, and puts the button and label back to their idle text.
            if (inProgress)
            {
                thread.Abort();
                progressBar.Value = 0;
                Form1.model.GetWorkPlaneHandler().SetCurrentTransformationPlane(this.savePlane);
                Form1.model.CommitChanges();
                inProgress = false;
                this.label1.Text = this.Localization.GetText("Form1_info_start");
                btnOk.Text = this.Localization.GetText("Form1_OK_button");
                return;
            }

            // An empty output path stops the run before any static export setting is changed.
            if (textBoxFilePath.Text == "")
            {
                string message = this.Localization.GetText("Form1_SaveFile_msg");
                string caption = this.Localization.GetText("Form1_SaveFile_caption");
                MessageBox.Show(this, message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The four free-text fields are reduced to digit lists by TextBoxToIntArr before
            // export; any other text in them is lost.
            ExportController.ExcludedClasses = TextBoxToIntArr(textBoxProductGeometry);
            ExportController.ClassNames = TextBoxToIntArr(textBoxProductUser);
            ExportController.SelectedPartNames = TextBoxToIntArr(textBoxProductIfcObject);
            ExportController.IgnoredClasses = TextBoxToIntArr(textBoxProductAttributes);

            ExportController.IsFirstRun = this.checkTimeseriesConvert.Checked;

            // For these combo boxes, index 0 and no selection (-1) both mean false and every other
            // index means true.
            ExportController.UseClassFilter = this.cmbAutoplane.SelectedIndex == 0 || this.cmbAutoplane.SelectedIndex == -1 ? false : true;
            ExportController.IsDrawing = this.cmbCenterline.SelectedIndex == 0 || this.cmbCenterline.SelectedIndex == -1 ? false : true;
            // No selection is treated as mode 0; any other index is passed on unchanged.
            ExportController.MountGroupMode = this.cmbCalculationPrecision.SelectedIndex == -1 ? 0 : this.cmbCalculationPrecision.SelectedIndex;
            ExportController.SkipUnselected = this.cmbFileCompression.SelectedIndex == 0 || this.cmbFileCompression.SelectedIndex == -1 ? false : true;
            // Inverted: a checked box turns this option off.
            ExportController.DoubleWallEnabled = !this.checkExportSubassemblies.Checked;
            ExportController.DrawContours = this.checkOriginalPosition.Checked;
            ExportController.DrawDetails = this.checkLeveledSubassemblies.Checked;
            // The index is cast directly, so no selection gives the GroupType value -1.
            ExportController.CurrentGroupType = (GroupType)cmbGroupType.SelectedIndex;
            ExportController.RotationIndex = this.comboBoxDLPColor.SelectedIndex;
        
            // Each mode is the raw combo index (-1 when nothing is selected). Each attribute text
            // is passed whether or not its box is enabled, and the lvl*_SelectedIndexChanged
            // handlers decide which boxes are editable.
            ExportController.SlabNumberingMode = this.cmbSecondaryAssemblyLevel.SelectedIndex;
            ExportController.TransportNumberMode = this.cmbMainPartLevel.SelectedIndex;
            ExportController.TransportNumberAttribute = this.textBoxLevel16Attribute.Text;
            ExportController.TransportSequenceMode = this.cmbSubassemblyLevel.SelectedIndex;
            ExportController.TransportSequenceAttribute = this.textBoxLevel15Attribute.Text;
            ExportController.ItemDesignationMode = this.cmbPartLevel.SelectedIndex;
            ExportController.ItemDesignationAttribute = this.textBoxLevel14Attribute.Text;
            ExportController.GenericInfo1Mode = this.cmbCastUnitPosLevel.SelectedIndex;
            ExportController.GenericInfo1Attribute = this.textBoxLevel13Attribute.Text;
            ExportController.GenericInfo2Mode = this.cmbCastUnitBottomLevel.SelectedIndex;
            ExportController.GenericInfo2Attribute = this.textBoxLevel12Attribute.Text;
            ExportController.GenericInfo3Mode = this.cmbCastUnitTopLevel.SelectedIndex;
            ExportController.GenericInfo3Attribute = this.textBoxLevel11Attribute.Text;
            ExportController.GenericInfo4Mode = this.cmbErectionUpperLevel.SelectedIndex;
            ExportController.GenericInfo4Attribute = this.textBoxLevel10Attribute.Text;

            // Runs before inProgress is set, so a hex parse error here leaves the dialog in its
            // idle state.
            generateLineList();
            this.label1.Text = this.Localization.GetText("Form1_info_work");
            btnOk.Text = this.Localization.GetText("Form1_Abort_button");
            inProgress = true;
            progressBar.Value = 0;
            // The controller receives the form so it can call the progress methods below from the
            // worker thread.
            prod = new ExportController(this);
            thread = new Thread(new ParameterizedThreadStart(Start));

            ThreadEndCallback CloseThreadDelegate = new ThreadEndCallback(ThreadEnd);
            // The tuple carries the controller, the completion callback and the form that the
            // callback is invoked on; Start unpacks it in the same order.
            Tuple<ExportController, ThreadEndCallback, Form1> arguments = new Tuple<ExportController, ThreadEndCallback, Form1>(prod, CloseThreadDelegate, this);
            thread.Start(arguments);
            return;
        }

        public void Start(object obj)
        {
            Tuple<ExportController, ThreadEndCallback, Form1> arg = obj as Tuple<ExportController, ThreadEndCallback, Form1>;
            if (arg.Item1 != null)
            {
                // Runs on the worker thread; RunExport does the long work and reports progress
                // through this form.
                arg.Item1.RunExport();
            }
            if (arg.Item2 != null)
            {
                // Invoke moves ThreadEnd onto the UI thread and blocks the worker until it
                // returns.
                arg.Item3.Invoke(arg.Item2);
            }
        }

        public void ThreadEnd()
        {
            // Output is written only if the controller reports a completed export; otherwise the
            // dialog is just reset.
            if (prod.ExportCompleted)
            {
                // The output path is a static field, so it must be set before the XmlExporter is
                // built.
                XmlExporter.outputPath = textBoxFilePath.Text;
                new XmlExporter(prod.CollectedParts, this);
            }
            btnOk.Text = this.Localization.GetText("Form1_OK_button");
            this.label1.Text = this.Localization.GetText(StringResources.LookupString(17152));
            inProgress = false;
            Form1.model.GetWorkPlaneHandler().SetCurrentTransformationPlane(this.savePlane);
        }
        #region ProgressBar
        /// <summary>
        /// Sets the maximum value of the progress bar
        /// </summary>
        /// <param name="value"></param>
        public void SetProgressMax(int value)
        {
            // Each progress accessor follows the same pattern: when called from the worker it
            // marshals through Invoke, otherwise it touches the bar directly.
            SetProgressMaxCallback callback = delegate(int newValue) { progressBar.Maximum = newValue; };

            if (progressBar.InvokeRequired)
                progressBar.Invoke(callback, value);
            else
                progressBar.Maximum = value;
        }

        /// <summary>
        /// Sets the minimum value of the progress bar
        /// </summary>
        /// <param name="value"></param>
        public void SetProgressMin(int value)
        {
            SetProgressMinCallback callback = delegate(int newValue) { progressBar.Minimum = newValue; };

            if (progressBar.InvokeRequired)
                progressBar.Invoke(callback, value);
            else
                progressBar.Minimum = value;
        }

        /// <summary>
        /// Sets the current value of the progress bar
        /// </summary>
        /// <param name="value"></param>
        public void SetProgress(int value)
        {
            SetProgressCallback callback = delegate(int newValue) { progressBar.Value = newValue; };

            // ProgressBar throws ArgumentOutOfRangeException for values outside Minimum..Maximum,
            // so callers must stay in range.
            if (progressBar.InvokeRequired)
                progressBar.Invoke(callback, value);
            else
                progressBar.Value = value;
        }

        /// <summary>
        /// Gets the current value of the progress bar
        /// </summary>
        /// <returns></returns>        
        public int GetProgressValue()
        {
            GetProgressValueCallback callback = delegate() { return progressBar.Value; };

            // Invoke returns object, so the delegate's int result is unboxed here.
            if (progressBar.InvokeRequired)
                return (int)progressBar.Invoke(callback);
            else
                return progressBar.Value;
        }

        /// <summary>
        /// Gets the maximum value of the progress bar
        /// </summary>
        /// <returns></returns>
        public int GetProgressMax()
        {
            GetProgressMaxCallback callback = delegate() { return progressBar.Maximum; };

            if (progressBar.InvokeRequired)
                return (int)progressBar.Invoke(callback);
            else
                return progressBar.Maximum;
        }
        /// <summary>
        /// Sets the progress bar step value
        /// </summary>
        /// <param name="value"></param>
        public void SetProgressStep(int value)
        {
            SetProgressStepCallback callback = delegate(int newValue) { progressBar.Step = newValue; };

            if (progressBar.InvokeRequired)
                progressBar.Invoke(callback, value);
            else
                progressBar.Step = value;
        }

        /// <summary>
        /// Sets progress bar scale according to the number of objects
        /// </summary>
        /// <param name="count">Amount of objects</param>
        public void SetProgressBar(int count)
        {
            ClearProgressbar();
            // Gives each object PROGRESSSTEP units plus 200 left for SetComplete; for example, 5
            // objects give 5 * 10000 + 200 = 50200. A count above 214748 overflows int.
            int ext_count = count * PROGRESSSTEP + 200;
            maxProgressBar = ext_count;
            currentProgressBarStep = 0;
            SetProgressMin(0);
            SetProgressMax(maxProgressBar);
            SetProgressStep(1);
        }

        /// <summary>
        /// Makes a step forwards in progress bar.
        /// </summary>
        public void MakeStep()
        {
            // The new value comes from currentProgressBarStep, not from the bar, so any substep
            // progress is replaced at the next full step.
            SetProgress(currentProgressBarStep + PROGRESSSTEP);
            currentProgressBarStep = currentProgressBarStep + PROGRESSSTEP;
        }

        /// <summary>
        /// Makes a partial step forwards in progress bar.
        /// </summary>
        public void MakeSubStep(int count)
        {
            // Adds PROGRESSSTEP / count with integer division, for example 10000 / 3 = 3333; count
            // must be non-zero and currentProgressBarStep is not advanced.
            SetProgress(this.GetProgressValue() + PROGRESSSTEP / count);
        }


        /// <summary>
        /// Sets the progress bar minimum to 0
        /// </summary>
        public void ClearProgressbar()
        {
            // Only the minimum is reset; the current value and maximum stay as they were.
            SetProgressMin(0);
        }
        /// <summary>
        /// Sets progress bar value to maximum
        /// </summary>
        public void SetComplete()
        {
            SetProgress(this.GetProgressMax());
        }
        #endregion

        private void button_Cancel_Click(object sender, EventArgs e)
        {
            if (inProgress)
            {
                thread.Abort();
            }
            Close();
        }
        /// <summary>
        /// Both counters are set only by SetProgressBar and MakeStep.
        /// </summary>
        int maxProgressBar; // Progress bar's max value
        int currentProgressBarStep; // Progress bar's current value

        #region ProgressBar-helpers
        private delegate void SetProgressMaxCallback(int value);
        private delegate void SetProgressMinCallback(int value);
        private delegate void SetProgressCallback(int value);
        private delegate int GetProgressValueCallback();
        private delegate int GetProgressMaxCallback();
        private delegate void SetProgressStepCallback(int value);
        private delegate void ThreadEndCallback();
        #endregion

        private void checkTimeseriesConvert_CheckedChanged(object sender, EventArgs e)
        {
            // The group type choice is editable only while the checkbox is checked.
            cmbGroupType.Enabled = checkTimeseriesConvert.Checked;
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any worker ever started is aborted when the form closes.
            if (this.thread != null)
            {
                this.thread.Abort();
            }
        }

        private void comboBoxDLPColor_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Item text is never drawn; each row shows the imageList2 image with the same index,
            // inset 3 pixels from the row corner.
            e.DrawBackground();
            e.DrawFocusRectangle();
            // A negative index, such as an empty selection area, gets only background and focus
            // drawing.
            if (e.Index < 0 || this.imageList2.Images.Count < e.Index)
                return;
            e.Graphics.DrawImage(this.imageList2.Images[e.Index], new System.Drawing.PointF(e.Bounds.X + 3, e.Bounds.Y + 3));
        }

        private void generateLineList()
        {
            // A fresh map is built on every run, so only the current text boxes count.
            LineProperties.userRedefinedAtributes = new Dictionary<short, short>();
            short i;
            // Each text box is paired with a default code; these twelve defaults are all
            // different, so Add below can never meet a duplicate key.
            List<Tuple<TextBox, short>> test = new List<Tuple<TextBox, short>>();
            test.Add(new Tuple<TextBox, short>(this.blockedUpAtributeList3, 256));
            test.Add(new Tuple<TextBox, short>(this.blockedUpAtributeList2, 8));
            test.Add(new Tuple<TextBox, short>(this.blockedUpAtributeList1, 1));
            test.Add(new Tuple<TextBox, short>(this.blockedUpAttributeList, 0));
            test.Add(new Tuple<TextBox, short>(this.bluteClosedAtributeList3, 41));
            test.Add(new Tuple<TextBox, short>(this.bluteClosedAtributeList2, 40));
            test.Add(new Tuple<TextBox, short>(this.bluteClosedAtributeList1, 33));
            test.Add(new Tuple<TextBox, short>(this.bluteClosedAttributeList, 32));
            test.Add(new Tuple<TextBox, short>(this.bluteOpenAtributeList3, 73));
            test.Add(new Tuple<TextBox, short>(this.bluteOpenAtributeList2, 72));
            test.Add(new Tuple<TextBox, short>(this.bluteOpenAtributeList1, 65));
            test.Add(new Tuple<TextBox, short>(this.bluteOpenAttributeList, 64));

            foreach (Tuple<TextBox, short> pair in test)
            {
                i = pair.Item2;
                if (pair.Item1.Text != "")
                {
                    // Non-empty text is parsed as hexadecimal; text that is not hex throws
                    // FormatException, and more than four hex digits throws OverflowException.
                    i = Convert.ToInt16(pair.Item1.Text, 16);
                    // A code is recorded only when it differs from the default; for example, "21"
                    // in the box whose default is 33 parses to 33 and is skipped, while "2A" adds
                    // 33 mapped to 42.
                    if (pair.Item2 != i)
                    {
                        LineProperties.userRedefinedAtributes.Add(pair.Item2, i);
                    }
                }

            }
        }

        private void SymbolsForm_Click(object sender, EventArgs e)
        {
            // Opens the form modelessly and passes this dialog to it; the button that raises this
            // event is created hidden.
            SAForm saf = new SAForm(this);
            saf.Show();
        }

        private void lvl1Type_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The attribute box is usable only for mode index 0, the first of the two items.
            this.textBoxLevel16Attribute.Enabled = this.cmbMainPartLevel.SelectedIndex == 0;
        }

        private void lvl2Type_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.textBoxLevel15Attribute.Enabled = this.cmbSubassemblyLevel.SelectedIndex == 0;
        }

        private void lvl3Type_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only index 7, the last of the eight part modes, uses the attribute text.
            this.textBoxLevel14Attribute.Enabled = this.cmbPartLevel.SelectedIndex == 7;
        }

        private void lvl4Type_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Cast-unit modes 2 and 13 (the last of fourteen) are the two that take an attribute
            // name; the next three handlers apply the same rule to their own pairs.
            this.textBoxLevel13Attribute.Enabled = this.cmbCastUnitPosLevel.SelectedIndex == 13 || this.cmbCastUnitPosLevel.SelectedIndex == 2;
        }

        private void lvl5Type_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Top-level combo drives textBoxLevel11, matching the GenericInfo3 pair in
            // btnOk_Click.
            this.textBoxLevel11Attribute.Enabled = this.cmbCastUnitTopLevel.SelectedIndex == 13 || this.cmbCastUnitTopLevel.SelectedIndex == 2;
        }

        private void lvl6Type_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Bottom-level combo drives textBoxLevel12, matching the GenericInfo2 pair in
            // btnOk_Click.
            this.textBoxLevel12Attribute.Enabled = this.cmbCastUnitBottomLevel.SelectedIndex == 13 || this.cmbCastUnitBottomLevel.SelectedIndex == 2;
        }

        private void lvl7Type_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.textBoxLevel10Attribute.Enabled = this.cmbErectionUpperLevel.SelectedIndex == 13 || this.cmbErectionUpperLevel.SelectedIndex == 2;
        }
    }
}
