/*
 * Hosts a Tekla Structures dialog that collects drawing attribute choices and runs the
 * load-drawing job on a background worker. At construction it checks the model connection, hooks
 * the Tekla exit event, localizes the form and fills the combo boxes. Each combo box and text box
 * change handler copies its value straight into the shared LoadsDrawings object, so that object
 * carries the dialog's settings. The OK button starts the worker, whose DoWork handler validates
 * the symbol size, initializes LoadsDrawings with a drawing handler, the model and a localization
 * object, and calls LoadDraw, which reports progress to the progress bar. Cancel and form closing
 * request worker cancellation, and closing also unregisters the Tekla events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using pelnovel;

using Tekla.Structures;
using Tekla.Structures.Model;
using Tekla.Structures.Dialog.UIControls;
using Tekla.Structures.Dialog;
using Tekla.Structures.Drawing;
using Model = Tekla.Structures.Model.Model;

using System.IO;

namespace CS_Loads_On_Drawings_DR006
{
    public class MainDialog : ApplicationFormBase
    {        
        /// <summary>
        /// Model connection opened in the constructor; it is also handed to LoadsDrawingsInit and
        /// committed by the OK handler.
        /// </summary>
        public Model model;
        /// <summary>
        /// Set to CloseMyDialog only when the model connection succeeds, in the same branch that
        /// registers the exit event; OnTeklaModelExit calls it without a null check.
        /// </summary>
        public CloseDialog closeDialogDelegate;
        /// <summary>
        /// Shared settings object that the change handlers write into on the UI thread; the worker
        /// then initializes it and runs LoadDraw on it. It exists only when the model connection
        /// succeeds.
        /// </summary>
        public LoadsDrawings loadsDraw;
        public Operations previousOperation;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.Button button9;
        private System.Windows.Forms.CheckBox checkBox1;
        private Tekla.Structures.Dialog.UIControls.ProfileCatalog profileCatalog1;
        private System.Windows.Forms.TextBox textBox3;
        private Tekla.Structures.Dialog.UIControls.MaterialCatalog materialCatalog1;
        private Tekla.Structures.Dialog.UIControls.SaveLoad saveLoad1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label btnTSVersion;
        private System.Windows.Forms.Label lblTSVersion;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label btnTSLanguage;
        private System.Windows.Forms.Label lblTSLanguage;
        private System.Windows.Forms.Label btnAddonRelease;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.HelpProvider _helpProvider;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblNameTextAttributes;
        private System.Windows.Forms.ComboBox cmbNameLineAttributes;
        private System.Windows.Forms.Label lblNameLineAttributes;
        private System.Windows.Forms.ComboBox cmbNamePolygonAttributes;
        private System.Windows.Forms.Label lblNamePolygonAttributes;
        private System.Windows.Forms.ComboBox cmbNameTextAttributes;
        private System.Windows.Forms.Label lblNameSymbolAttributes;
        private System.Windows.Forms.ComboBox cmbNameSymbolAttributes;
        private System.Windows.Forms.Label lblSymbolName;
        private System.Windows.Forms.ComboBox cmbSymbolColor;
        private System.Windows.Forms.ComboBox cmbNumberSymbolAttributes;
        private System.Windows.Forms.Label lblSymbolSize;
        private System.Windows.Forms.TextBox txtSymbolSize;
        private System.Windows.Forms.Label lblSymbolColor;
        private System.Windows.Forms.Label lblSymbolNumber;
        private System.Windows.Forms.ComboBox cmbSelectView;
        private System.Windows.Forms.Label lblSelectView;
        private System.Windows.Forms.ComboBox cmbGroupName;
        private System.Windows.Forms.Label lblGroupName;
        public System.Windows.Forms.ProgressBar progressBar1;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;

        private Tekla.Structures.Model.Events _tsEvents;
        /// <summary>
        /// Stays null when no model connection was made; FormClosed checks for that before
        /// unregistering.
        /// </summary>
        public Tekla.Structures.Model.Events TSEvents
        {
            get
            {
                return _tsEvents;
            }
            protected set
            {
                _tsEvents = value;
            }
        }

        /// <summary>
        /// Signature of closeDialogDelegate; it takes and returns nothing, so the exit event
        /// handler can call it directly.
        /// </summary>
        public delegate void CloseDialog();

        public enum Operations
        {
            SEARCH,
            DRAW,
            NONE,

        }
        /// <summary>
        /// The order matters. InitializeForm and the help setup need the designer-created controls.
        /// The combo boxes are filled only after loadsDraw exists, because their change handlers
        /// write into it. InitializeForm puts the saved standard values into them, so it comes
        /// last. Without a model connection the process exits with code -1 after showing the error.
        /// </summary>
        public MainDialog()
        {
            InitializeComponent();
            InitializeHelp();
            new UIPosition(this);
            btnTSVersion.Text = Constants.GetTSVersion();
            btnTSLanguage.Text = "-";
            btnAddonRelease.Text = "-";
            model = new Model();
            if (model.GetConnectionStatus())
            {
                closeDialogDelegate = CloseMyDialog;
                TSEvents = new Tekla.Structures.Model.Events();
                TSEvents.TeklaStructuresExit += new Tekla.Structures.Model.Events.TeklaStructuresExitDelegate(OnTeklaModelExit);
                TSEvents.Register();                
                LocalizeDialog();
                loadsDraw = new LoadsDrawings();
                InitializeMainDialogComboBoxes();
                InitializeForm();
            }
            else
            {
                MessageBox.Show(ResourceLoader.LookupString(38382), ResourceLoader.LookupString(38315), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                Environment.Exit(-1);
            }
        }

        public void CloseMyDialog()
        {
            // Close must run on the thread that owns the form; Invoke marshals it there and blocks
            // until it returns, so this works when reached from the Tekla exit callback.
            this.Invoke(new MethodInvoker(this.Close));
        }

        private void OnTeklaModelExit()
        {
            // Raised by the registered Tekla events when Tekla Structures exits; it routes through
            // the delegate to close the form.
            closeDialogDelegate();
        }

        private void buttonOkClick(object sender, EventArgs e)
        {
            try
            {
                // A second click while a run is in progress is ignored, because RunWorkerAsync
                // throws InvalidOperationException on a busy worker.
                if (!backgroundWorker1.IsBusy)
                {
                    backgroundWorker1.RunWorkerAsync();

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                // RunWorkerAsync returns at once, so this commit runs on the UI thread right after
                // the run is queued, not after LoadDraw finishes. It also runs when the worker was
                // busy or the start threw.
                this.model.CommitChanges();
            }
        }
        #region Localization
        /// <summary>
        /// Sets the form's language from XS_LANGUAGE and loads translations from the Config folder
        /// under XS_USER_APPLICATION_DIR. They go first into the shared UI-control localization,
        /// which then translates this form's controls, and then into the form's own Localization,
        /// which FormClosed later uses through GetText.
        /// </summary>
        private void LocalizeDialog()
        {
            string fullpath = "";
            Tekla.Structures.Dialog.Dialogs.SetSettings(string.Empty);
            base.Localization.Language = (string)Tekla.Structures.Datatype.Settings.GetValue("XS_LANGUAGE");
            TeklaStructuresSettings.GetAdvancedOption("XS_USER_APPLICATION_DIR", ref fullpath);
            fullpath = Path.Combine(fullpath, "Config");

            Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.LoadFile(fullpath);
            Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.Localize(this);

            base.Localization.LoadFile(fullpath);
        }
        #endregion
        #region Help
        public void InitializeHelp()
        {
            string thisLocation = ResourceLoader.LookupString(38524);
            string path = string.Empty;
            string advancedOption = "XS_USER_APPLICATION_DIR";
            // The help file is searched in order: XS_USER_APPLICATION_DIR, then XS_FIRM, then the
            // Bmp\Help folder under XS_SYSTEM. Each later step runs only if the earlier candidate
            // file is missing.
            Misc.GetTeklaAdvancedOption(advancedOption, ref path);
            string fullpath = Path.Combine(path, thisLocation);
            if (!File.Exists(fullpath))
            {
                Misc.GetTeklaAdvancedOption("XS_FIRM", ref path);
                fullpath = Path.Combine(path, thisLocation);
            }
            if (!File.Exists(fullpath))
            {
                Misc.GetTeklaAdvancedOption("XS_SYSTEM", ref path);
                fullpath = Path.Combine(path, @"Bmp\Help");
                fullpath = Path.Combine(fullpath, thisLocation);
            }
            // When no candidate file exists, the help provider gets no namespace and no topic is
            // attached to the form.
            if (File.Exists(fullpath))
            {
                _helpProvider.HelpNamespace = fullpath;
                _helpProvider.SetHelpNavigator(this, HelpNavigator.Topic);
                _helpProvider.SetHelpKeyword(this, "html/Assembly_Bill_of_Material.htm");
            }
        }
        #endregion
        #region Events
        private void buttonCancelClick(object sender, EventArgs e)
        {
            // Focus goes back to the Tekla main window before the dialog closes.
            Tekla.Structures.IMainWindow mainWindow = Tekla.Structures.TeklaStructures.MainWindow;
            mainWindow.Activate();
            // CancelAsync only sets CancellationPending. The run stops only if LoadDraw checks the
            // worker it was given, and Close does not wait for it.
            this.backgroundWorker1.CancelAsync();
            this.Close();
        }

        private void MainDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                var worker = backgroundWorker1;
                // This is also reached when the form closes through the exit callback or the
                // window's close box, so cancellation is requested here too. It does not throw
                // when nothing is running, because WorkerSupportsCancellation is true.
                worker.CancelAsync();
                // Unregistering drops the TeklaStructuresExit subscription made in the
                // constructor.
                if (this.TSEvents != null)
                {
                    TSEvents.UnRegister();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(Localization.GetText(ResourceLoader.LookupString(38543) + ex.Message));
            }
        }
        private void InitializeMainDialogComboBoxes()
        {
            // The same pattern repeats for text, line and polygon attribute files. Each box is
            // cleared and filled with every matching file name from all standard property
            // directories, then its first entry is selected. That raises SelectedIndexChanged and
            // copies the name into loadsDraw. With no files, the box is only blanked.
            List<string> standardPropertyPaths = EnvironmentFiles.GetStandardPropertyFileDirectories();
            List<string> filenames = EnvironmentFiles.GetMultiDirectoryFileList(standardPropertyPaths, "*.tplTextAttributes");
            cmbNameTextAttributes.Items.Clear();
            foreach (string filename in filenames)
            {
                cmbNameTextAttributes.Items.Add(filename);
            }
            if (cmbNameTextAttributes.Items.Count > 0)
            {
                cmbNameTextAttributes.SelectedIndex = 0;
            }
            else
            {
                cmbNameTextAttributes.Text = "";
            }

            filenames = EnvironmentFiles.GetMultiDirectoryFileList(standardPropertyPaths, "*.tplLineAttributes");
            cmbNameLineAttributes.Items.Clear();
            foreach (string filename in filenames)
            {
                cmbNameLineAttributes.Items.Add(filename);
            }
            if (cmbNameLineAttributes.Items.Count > 0)
            {
                cmbNameLineAttributes.SelectedIndex = 0;
            }
            else
            {
                cmbNameLineAttributes.Text = "";
            }

            filenames = EnvironmentFiles.GetMultiDirectoryFileList(standardPropertyPaths, "*.tplPolygonAttributes");
            cmbNamePolygonAttributes.Items.Clear();
            foreach (string filename in filenames)
            {
                cmbNamePolygonAttributes.Items.Add(filename);
            }
            if (cmbNamePolygonAttributes.Items.Count > 0)
            {
                cmbNamePolygonAttributes.SelectedIndex = 0;
            }
            else
            {
                cmbNamePolygonAttributes.Text = "";
            }

            // Symbol libraries come from the symbol library list rather than from files, but
            // follow the same select-first rule.
            StringList libraries = SymbolLibrary.GetSymbolLibraries(true);
            cmbNameSymbolAttributes.Items.Clear();
            foreach (string lib in libraries)
            {
                cmbNameSymbolAttributes.Items.Add(lib);
            }
            if (cmbNameSymbolAttributes.Items.Count > 0)
            {
                cmbNameSymbolAttributes.SelectedIndex = 0;
            }
            else
            {
                cmbNameSymbolAttributes.Text = "";
            }

            // Offers the numbers 0 to 255. Item i holds value i, so the handler can store
            // SelectedIndex as the number; for example, picking 17 stores 17.
            object[] items = new object[256];
            for (int i = 0; i < items.Length; i++)
            {
                items[i] = i;
            }
            cmbNumberSymbolAttributes.Items.AddRange(items);
            cmbNumberSymbolAttributes.SelectedIndex = 0;

            // The color names array supplies both the items and the number of rows the drop-down
            // shows.
            cmbSymbolColor.Items.AddRange(loadsDraw.m_SymbolColorComboboxColorNames);
            cmbSymbolColor.MaxDropDownItems = loadsDraw.m_SymbolColorComboboxColorNames.Length;
            // Owner drawing passes each item's painting to DrawCombBoxColor through the DrawItem
            // handler. DropDownList blocks free text, so SelectedIndex is either a color index or
            // -1.
            cmbSymbolColor.DrawMode = DrawMode.OwnerDrawFixed;
            cmbSymbolColor.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbSymbolColor.Text = "";
            // Needs at least four color names, otherwise setting the index throws
            // ArgumentOutOfRangeException; the change handler stores the index in
            // indexSymbolColor.
            cmbSymbolColor.SelectedIndex = 3;

            // Both lists got two items in InitializeComponent; their handlers map index 0 to
            // false.
            cmbSelectView.SelectedIndex = 0;
            cmbGroupName.SelectedIndex = 0;
        }
        
        private void cmbNameTextAttributes_SelectedIndexChanged(object sender, EventArgs e)
        {
            loadsDraw.nameTextAttributes = cmbNameTextAttributes.Text;
        }

        private void cmbNameLineAttributes_SelectedIndexChanged(object sender, EventArgs e)
        {
            loadsDraw.nameLineAttributes = cmbNameLineAttributes.Text;
        }

        private void cmbNamePolygonAttributes_SelectedIndexChanged(object sender, EventArgs e)
        {
            loadsDraw.namePolygonAttributes = cmbNamePolygonAttributes.Text;
        }

        private void cmbNameSymbolAttributes_SelectedIndexChanged(object sender, EventArgs e)
        {
            loadsDraw.nameSymbolAttributes = cmbNameSymbolAttributes.Text;
        }

        private void cmbSourceColors_DrawItem(object sender, DrawItemEventArgs e)
        {
            DrawCombBoxColor(e);
        }

        private void cmbNumberSymbolAttributes_SelectedIndexChanged(object sender, EventArgs e)
        {
            loadsDraw.numberSymbolAttributes = cmbNumberSymbolAttributes.SelectedIndex;
        }

        private void DrawCombBoxColor(DrawItemEventArgs e)
        {
            // The swatch is inset 5 pixels from the item's left edge.
            int i_bleft = 5;
            // Guards the array lookups below: -1 arrives when nothing is selected, and an index
            // past the color array would throw.
            if (e.Index < 0)
                return;
            if (e.Index >= this.loadsDraw.m_SymbolColorComboboxColorNames.Length)
                return;
            System.Drawing.Rectangle bounds = new System.Drawing.Rectangle();
            bounds.X = e.Bounds.X + i_bleft;
            // Centres the swatch vertically. For example, an item 21 pixels high with a swatch 11
            // high gives Y = top + (21 - 11) / 2 = top + 5; integer division drops any odd pixel.
            bounds.Y = e.Bounds.Y + ((e.Bounds.Height - loadsDraw.COLOR_COMBOBOX_ITEM_SIZE.Height) / 2);
            bounds.Size = loadsDraw.COLOR_COMBOBOX_ITEM_SIZE;
            // The edit area and the disabled state get the swatch, plus a focus rectangle when
            // focused. List rows instead get the swatch and a one-pixel outline in the row's
            // background color.
            if ((e.State & DrawItemState.Disabled) == DrawItemState.Disabled ||
                (e.State & DrawItemState.ComboBoxEdit) == DrawItemState.ComboBoxEdit)
            {
                e.Graphics.FillRectangle(new SolidBrush(loadsDraw.m_SymbolColorComboboxColors[e.Index]), bounds);

                // Only item 0 gets a dotted black border, with a custom dash pattern of 1 on and 3
                // off. Its corners lie one pixel outside the filled swatch on all four sides,
                // since Right and Bottom are already past the last filled pixel.
                if (e.Index == 0)
                {
                    Pen dashPen;
                    dashPen = new Pen(System.Drawing.Color.Black, 1.0f);
                    dashPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Custom;
                    dashPen.DashPattern = new float[] { 1, 3 };


                    System.Drawing.Point[] rectPoint = {
                                     new System.Drawing.Point(bounds.Left-1, bounds.Top-1),
								     new System.Drawing.Point(bounds.Right, bounds.Top-1),
								     new System.Drawing.Point(bounds.Right, bounds.Bottom ),
								     new System.Drawing.Point(bounds.Left-1,  bounds.Bottom)
									};
                    e.Graphics.DrawLine(dashPen, rectPoint[0], rectPoint[1]);
                    e.Graphics.DrawLine(dashPen, rectPoint[1], rectPoint[2]);
                    e.Graphics.DrawLine(dashPen, rectPoint[2], rectPoint[3]);
                    e.Graphics.DrawLine(dashPen, rectPoint[3], rectPoint[0]);


                }

                if ((e.State & DrawItemState.Focus) == DrawItemState.Focus)
                    e.DrawFocusRectangle();
            }
            else
            {
                e.Graphics.FillRectangle(new SolidBrush(loadsDraw.m_SymbolColorComboboxColors[e.Index]), bounds);
                // Outlines the full row bounds in e.BackColor, which is the background the system
                // chose for this row's current state.
                e.Graphics.DrawRectangle(new Pen(e.BackColor), e.Bounds.X, e.Bounds.Y, e.Bounds.Width - 1, e.Bounds.Height - 1);

                if (e.Index == 0)
                {
                    Pen dashPen;
                    dashPen = new Pen(System.Drawing.Color.Black, 1.0f);
                    dashPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Custom;
                    dashPen.DashPattern = new float[] { 1, 3 };


                    System.Drawing.Point[] rectPoint = {
                                     new System.Drawing.Point(bounds.Left-1, bounds.Top-1),
								     new System.Drawing.Point(bounds.Right, bounds.Top-1),
								     new System.Drawing.Point(bounds.Right, bounds.Bottom ),
								     new System.Drawing.Point(bounds.Left-1,  bounds.Bottom)
									};
                    e.Graphics.DrawLine(dashPen, rectPoint[0], rectPoint[1]);
                    e.Graphics.DrawLine(dashPen, rectPoint[1], rectPoint[2]);
                    e.Graphics.DrawLine(dashPen, rectPoint[2], rectPoint[3]);
                    e.Graphics.DrawLine(dashPen, rectPoint[3], rectPoint[0]);
                }

            }

        }
        private void cmbSymbolColor_SelectedIndexChanged(object sender, EventArgs e)
        {
            loadsDraw.indexSymbolColor = cmbSymbolColor.SelectedIndex;
        }

        private void txtSymbolSize_TextChanged(object sender, EventArgs e)
        {
            loadsDraw.symbolSize = txtSymbolSize.Text;
        }

        private void cmbSelectView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 clears onlySelectingView and any other index sets it; with two items, index
            // 1 gives true. The group-name handler below follows the same rule.
            loadsDraw.onlySelectingView = ((cmbSelectView.SelectedIndex) == 0 ? false : true);

        }

        private void cmbGroupName_SelectedIndexChanged(object sender, EventArgs e)
        {
            loadsDraw.addLoadGroupName = ((cmbGroupName.SelectedIndex) == 0 ? false : true);
        }
        #endregion
        #region Methods
        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Clamps the reported value into the bar's range, 0 to Maximum (1000 from
            // InitializeComponent), so setting Value never throws. For example, -5 becomes 0, 420
            // stays 420 and 1500 becomes 1000.
            int min = 0;
            int progress = e.ProgressPercentage;
            if (progress <= min)
            {
                this.progressBar1.Value = 0;
            }
            else if (e.ProgressPercentage <= this.progressBar1.Maximum)
            {
                this.progressBar1.Value = e.ProgressPercentage;
            }
            else
            {
                this.progressBar1.Value = this.progressBar1.Maximum;
            }

        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.ToString());
            }
            // A cancelled run resets the bar to 0; a finished run keeps its last reported value.
            if (e.Cancelled == true)
            {
                this.progressBar1.Value = 0;
            }
        }

        private void lDrawingGeometry(object sender, DoWorkEventArgs e)
        {
            // Runs as the worker's DoWork handler, off the UI thread. It builds its own
            // localization from XS_LANGUAGE and the Config folder under XS_USER_APPLICATION_DIR
            // for its messages.
            Tekla.Structures.Drawing.DrawingHandler drawing_handler = new Tekla.Structures.Drawing.DrawingHandler();
            string modelPath = "";
            Tekla.Structures.Dialog.Dialogs.SetSettings(string.Empty);
            string m_sLanguageSetting = (string)Tekla.Structures.Datatype.Settings.GetValue("XS_LANGUAGE");
            TeklaStructuresSettings.GetAdvancedOption("XS_USER_APPLICATION_DIR", ref modelPath);
            modelPath = Path.Combine(modelPath, "Config");
            Tekla.Structures.Dialog.Localization localization = new Tekla.Structures.Dialog.Localization(modelPath, m_sLanguageSetting);

            double symbolHeight;
            // Nothing happens, and no message is shown, when the drawing connection is missing or
            // the size text does not parse as a number in the current culture, such as "abc".
            if (drawing_handler.GetConnectionStatus() && double.TryParse(this.txtSymbolSize.Text, out symbolHeight))
            {
                // A zero or negative size shows a message and returns before loadsDraw is touched;
                // a size of 2.5 goes on and is stored as symbolHeight.
                if (symbolHeight <= 0.0)
                {
                    MessageBox.Show(localization.GetText(ResourceLoader.LookupString(38566)));
                    return;
                }
                loadsDraw.symbolHeight = symbolHeight;

                // Init comes first to give loadsDraw the drawing handler, model and localization.
                // LoadDraw then gets backgroundWorker1, the worker whose progress reports reach
                // backgroundWorker1_ProgressChanged.
                loadsDraw.LoadsDrawingsInit(drawing_handler, model, localization);
                int result = loadsDraw.LoadDraw(backgroundWorker1);
                // Results 1 and 2 each show their own message; any other result ends the run
                // silently.
                if (result == 1)
                {
                    MessageBox.Show(localization.GetText(ResourceLoader.LookupString(38732)));
                }
                if (result == 2)
                {
                    MessageBox.Show(localization.GetText(ResourceLoader.LookupString(38760)));
                }
            }
        }

        /// <summary>
        /// Frees the designer's components container only on an explicit dispose, then lets the
        /// base form clean up.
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
        /// Designer layout code that creates and positions the controls and fixes the form at one
        /// size, with equal minimum and maximum. It also gives the progress bar a maximum of 1000,
        /// enables progress reporting and cancellation on the worker, and wires the change, draw,
        /// click, worker and FormClosed handlers used above.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainDialog));
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.button6 = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.button9 = new System.Windows.Forms.Button();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.profileCatalog1 = new Tekla.Structures.Dialog.UIControls.ProfileCatalog();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.materialCatalog1 = new Tekla.Structures.Dialog.UIControls.MaterialCatalog();
            this.saveLoad1 = new Tekla.Structures.Dialog.UIControls.SaveLoad();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.cmbNameTextAttributes = new System.Windows.Forms.ComboBox();
            this.lblSelectView = new System.Windows.Forms.Label();
            this.lblSymbolSize = new System.Windows.Forms.Label();
            this.cmbGroupName = new System.Windows.Forms.ComboBox();
            this.lblNameTextAttributes = new System.Windows.Forms.Label();
            this.txtSymbolSize = new System.Windows.Forms.TextBox();
            this.lblGroupName = new System.Windows.Forms.Label();
            this.lblSymbolName = new System.Windows.Forms.Label();
            this.lblSymbolColor = new System.Windows.Forms.Label();
            this.cmbSelectView = new System.Windows.Forms.ComboBox();
            this.cmbNameSymbolAttributes = new System.Windows.Forms.ComboBox();
            this.lblSymbolNumber = new System.Windows.Forms.Label();
            this.lblNameSymbolAttributes = new System.Windows.Forms.Label();
            this.cmbSymbolColor = new System.Windows.Forms.ComboBox();
            this.cmbNumberSymbolAttributes = new System.Windows.Forms.ComboBox();
            this.lblNamePolygonAttributes = new System.Windows.Forms.Label();
            this.cmbNameLineAttributes = new System.Windows.Forms.ComboBox();
            this.cmbNamePolygonAttributes = new System.Windows.Forms.ComboBox();
            this.lblNameLineAttributes = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.btnAddonRelease = new System.Windows.Forms.Label();
            this.btnTSLanguage = new System.Windows.Forms.Label();
            this.lblTSLanguage = new System.Windows.Forms.Label();
            this.btnTSVersion = new System.Windows.Forms.Label();
            this.lblTSVersion = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnOk = new System.Windows.Forms.Button();
            this._helpProvider = new System.Windows.Forms.HelpProvider();
            this.btnCancel = new System.Windows.Forms.Button();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.structuresExtender.SetAttributeName(this.button1, null);
            this.structuresExtender.SetAttributeTypeName(this.button1, null);
            this.structuresExtender.SetBindPropertyName(this.button1, null);
            this.button1.Location = new System.Drawing.Point(-323, 17);
            this.button1.Name = ResourceLoader.LookupString(38661);
            this.button1.Size = new System.Drawing.Size(96, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = ResourceLoader.LookupString(38674);
            this.button1.UseVisualStyleBackColor = true;
            // 
            // button2
            // 
            this.structuresExtender.SetAttributeName(this.button2, null);
            this.structuresExtender.SetAttributeTypeName(this.button2, null);
            this.structuresExtender.SetBindPropertyName(this.button2, null);
            this.button2.Location = new System.Drawing.Point(-196, 16);
            this.button2.Name = ResourceLoader.LookupString(38686);
            this.button2.Size = new System.Drawing.Size(134, 24);
            this.button2.TabIndex = 1;
            this.button2.Text = ResourceLoader.LookupString(38707);
            this.button2.UseVisualStyleBackColor = true;
            // 
            // button3
            // 
            this.structuresExtender.SetAttributeName(this.button3, null);
            this.structuresExtender.SetAttributeTypeName(this.button3, null);
            this.structuresExtender.SetBindPropertyName(this.button3, null);
            this.button3.Location = new System.Drawing.Point(170, 12);
            this.button3.Name = ResourceLoader.LookupString(38854);
            this.button3.Size = new System.Drawing.Size(126, 23);
            this.button3.TabIndex = 3;
            this.button3.Text = ResourceLoader.LookupString(38869);
            this.button3.UseVisualStyleBackColor = true;
            // 
            // button4
            // 
            this.structuresExtender.SetAttributeName(this.button4, null);
            this.structuresExtender.SetAttributeTypeName(this.button4, null);
            this.structuresExtender.SetBindPropertyName(this.button4, null);
            this.button4.Location = new System.Drawing.Point(22, 12);
            this.button4.Name = ResourceLoader.LookupString(38890);
            this.button4.Size = new System.Drawing.Size(126, 23);
            this.button4.TabIndex = 4;
            this.button4.Text = ResourceLoader.LookupString(38904);
            this.button4.UseVisualStyleBackColor = true;
            // 
            // button5
            // 
            this.structuresExtender.SetAttributeName(this.button5, null);
            this.structuresExtender.SetAttributeTypeName(this.button5, null);
            this.structuresExtender.SetBindPropertyName(this.button5, null);
            this.button5.Location = new System.Drawing.Point(320, 12);
            this.button5.Name = ResourceLoader.LookupString(38803);
            this.button5.Size = new System.Drawing.Size(75, 23);
            this.button5.TabIndex = 5;
            this.button5.Text = ResourceLoader.LookupString(38803);
            this.button5.UseVisualStyleBackColor = true;
            // 
            // textBox1
            // 
            this.structuresExtender.SetAttributeName(this.textBox1, null);
            this.structuresExtender.SetAttributeTypeName(this.textBox1, null);
            this.structuresExtender.SetBindPropertyName(this.textBox1, null);
            this.textBox1.Location = new System.Drawing.Point(-313, -178);
            this.textBox1.Name = ResourceLoader.LookupString(38804);
            this.textBox1.Size = new System.Drawing.Size(136, 20);
            this.textBox1.TabIndex = 7;
            // 
            // textBox2
            // 
            this.structuresExtender.SetAttributeName(this.textBox2, null);
            this.structuresExtender.SetAttributeTypeName(this.textBox2, null);
            this.structuresExtender.SetBindPropertyName(this.textBox2, null);
            this.textBox2.Location = new System.Drawing.Point(-106, -178);
            this.textBox2.Name = ResourceLoader.LookupString(38812);
            this.textBox2.Size = new System.Drawing.Size(142, 20);
            this.textBox2.TabIndex = 8;
            // 
            // label1
            // 
            this.structuresExtender.SetAttributeName(this.label1, null);
            this.structuresExtender.SetAttributeTypeName(this.label1, null);
            this.label1.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label1, null);
            this.label1.Location = new System.Drawing.Point(-309, -200);
            this.label1.Name = ResourceLoader.LookupString(38820);
            this.label1.Size = new System.Drawing.Size(69, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = ResourceLoader.LookupString(38829);
            // 
            // label2
            // 
            this.structuresExtender.SetAttributeName(this.label2, null);
            this.structuresExtender.SetAttributeTypeName(this.label2, null);
            this.label2.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label2, null);
            this.label2.Location = new System.Drawing.Point(-109, -200);
            this.label2.Name = ResourceLoader.LookupString(38842);
            this.label2.Size = new System.Drawing.Size(69, 13);
            this.label2.TabIndex = 10;
            this.label2.Text = ResourceLoader.LookupString(36931);
            // 
            // button6
            // 
            this.structuresExtender.SetAttributeName(this.button6, null);
            this.structuresExtender.SetAttributeTypeName(this.button6, null);
            this.structuresExtender.SetBindPropertyName(this.button6, null);
            this.button6.Location = new System.Drawing.Point(-321, -134);
            this.button6.Name = ResourceLoader.LookupString(36936);
            this.button6.Size = new System.Drawing.Size(75, 23);
            this.button6.TabIndex = 12;
            this.button6.Text = ResourceLoader.LookupString(36944);
            this.button6.UseVisualStyleBackColor = true;
            // 
            // button7
            // 
            this.structuresExtender.SetAttributeName(this.button7, null);
            this.structuresExtender.SetAttributeTypeName(this.button7, null);
            this.structuresExtender.SetBindPropertyName(this.button7, null);
            this.button7.Location = new System.Drawing.Point(-323, -87);
            this.button7.Name = ResourceLoader.LookupString(36959);
            this.button7.Size = new System.Drawing.Size(75, 23);
            this.button7.TabIndex = 13;
            this.button7.Text = ResourceLoader.LookupString(36966);
            this.button7.UseVisualStyleBackColor = true;
            // 
            // button8
            // 
            this.structuresExtender.SetAttributeName(this.button8, null);
            this.structuresExtender.SetAttributeTypeName(this.button8, null);
            this.structuresExtender.SetBindPropertyName(this.button8, null);
            this.button8.Location = new System.Drawing.Point(-204, -87);
            this.button8.Name = ResourceLoader.LookupString(36972);
            this.button8.Size = new System.Drawing.Size(118, 23);
            this.button8.TabIndex = 15;
            this.button8.Text = ResourceLoader.LookupString(36866);
            this.button8.UseVisualStyleBackColor = true;
            // 
            // button9
            // 
            this.structuresExtender.SetAttributeName(this.button9, null);
            this.structuresExtender.SetAttributeTypeName(this.button9, null);
            this.structuresExtender.SetBindPropertyName(this.button9, null);
            this.button9.Location = new System.Drawing.Point(-204, -42);
            this.button9.Name = ResourceLoader.LookupString(36887);
            this.button9.Size = new System.Drawing.Size(142, 23);
            this.button9.TabIndex = 16;
            this.button9.Text = ResourceLoader.LookupString(36900);
            this.button9.UseVisualStyleBackColor = true;
            // 
            // checkBox1
            // 
            this.structuresExtender.SetAttributeName(this.checkBox1, null);
            this.structuresExtender.SetAttributeTypeName(this.checkBox1, null);
            this.checkBox1.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.checkBox1, null);
            this.checkBox1.Location = new System.Drawing.Point(-44, -42);
            this.checkBox1.Name = ResourceLoader.LookupString(36927);
            this.checkBox1.Size = new System.Drawing.Size(102, 17);
            this.checkBox1.TabIndex = 17;
            this.checkBox1.Text = ResourceLoader.LookupString(37070);
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // profileCatalog1
            // 
            this.structuresExtender.SetAttributeName(this.profileCatalog1, null);
            this.structuresExtender.SetAttributeTypeName(this.profileCatalog1, null);
            this.profileCatalog1.BackColor = System.Drawing.Color.Transparent;
            this.structuresExtender.SetBindPropertyName(this.profileCatalog1, null);
            this.profileCatalog1.Location = new System.Drawing.Point(231, -106);
            this.profileCatalog1.Name = ResourceLoader.LookupString(37086);
            this.profileCatalog1.SelectedProfile = "";
            this.profileCatalog1.Size = new System.Drawing.Size(88, 27);
            this.profileCatalog1.TabIndex = 18;
            // 
            // textBox3
            // 
            this.structuresExtender.SetAttributeName(this.textBox3, null);
            this.structuresExtender.SetAttributeTypeName(this.textBox3, null);
            this.structuresExtender.SetBindPropertyName(this.textBox3, null);
            this.textBox3.Location = new System.Drawing.Point(121, -99);
            this.textBox3.Name = ResourceLoader.LookupString(37102);
            this.textBox3.Size = new System.Drawing.Size(100, 20);
            this.textBox3.TabIndex = 19;
            // 
            // materialCatalog1
            // 
            this.structuresExtender.SetAttributeName(this.materialCatalog1, null);
            this.structuresExtender.SetAttributeTypeName(this.materialCatalog1, null);
            this.materialCatalog1.BackColor = System.Drawing.Color.Transparent;
            this.structuresExtender.SetBindPropertyName(this.materialCatalog1, null);
            this.materialCatalog1.Location = new System.Drawing.Point(241, -41);
            this.materialCatalog1.Name = ResourceLoader.LookupString(37109);
            this.materialCatalog1.SelectedMaterial = "";
            this.materialCatalog1.Size = new System.Drawing.Size(88, 27);
            this.materialCatalog1.TabIndex = 20;
            // 
            // saveLoad1
            // 
            this.structuresExtender.SetAttributeName(this.saveLoad1, null);
            this.structuresExtender.SetAttributeTypeName(this.saveLoad1, null);
            this.saveLoad1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.structuresExtender.SetBindPropertyName(this.saveLoad1, null);
            this.saveLoad1.Dock = System.Windows.Forms.DockStyle.Top;
            this.saveLoad1.HelpFileType = Tekla.Structures.Dialog.UIControls.SaveLoad.HelpFileTypeEnum.General;
            this.saveLoad1.HelpKeyword = "";
            this.saveLoad1.HelpUrl = "";
            this.saveLoad1.Location = new System.Drawing.Point(0, 0);
            this.saveLoad1.Name = ResourceLoader.LookupString(36996);
            this.saveLoad1.SaveAsText = "";
            this.saveLoad1.Size = new System.Drawing.Size(543, 43);
            this.saveLoad1.TabIndex = 21;
            this.saveLoad1.UserDefinedHelpFilePath = null;
            // 
            // tabControl1
            // 
            this.structuresExtender.SetAttributeName(this.tabControl1, null);
            this.structuresExtender.SetAttributeTypeName(this.tabControl1, null);
            this.structuresExtender.SetBindPropertyName(this.tabControl1, null);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabControl1.Location = new System.Drawing.Point(0, 43);
            this.tabControl1.Name = ResourceLoader.LookupString(37010);
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(543, 320);
            this.tabControl1.TabIndex = 24;
            // 
            // tabPage1
            // 
            this.structuresExtender.SetAttributeName(this.tabPage1, null);
            this.structuresExtender.SetAttributeTypeName(this.tabPage1, null);
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.structuresExtender.SetBindPropertyName(this.tabPage1, null);
            this.tabPage1.Controls.Add(this.progressBar1);
            this.tabPage1.Controls.Add(this.cmbNameTextAttributes);
            this.tabPage1.Controls.Add(this.lblSelectView);
            this.tabPage1.Controls.Add(this.lblSymbolSize);
            this.tabPage1.Controls.Add(this.cmbGroupName);
            this.tabPage1.Controls.Add(this.lblNameTextAttributes);
            this.tabPage1.Controls.Add(this.txtSymbolSize);
            this.tabPage1.Controls.Add(this.lblGroupName);
            this.tabPage1.Controls.Add(this.lblSymbolName);
            this.tabPage1.Controls.Add(this.button1);
            this.tabPage1.Controls.Add(this.lblSymbolColor);
            this.tabPage1.Controls.Add(this.cmbSelectView);
            this.tabPage1.Controls.Add(this.cmbNameSymbolAttributes);
            this.tabPage1.Controls.Add(this.lblSymbolNumber);
            this.tabPage1.Controls.Add(this.button2);
            this.tabPage1.Controls.Add(this.lblNameSymbolAttributes);
            this.tabPage1.Controls.Add(this.materialCatalog1);
            this.tabPage1.Controls.Add(this.cmbSymbolColor);
            this.tabPage1.Controls.Add(this.textBox1);
            this.tabPage1.Controls.Add(this.cmbNumberSymbolAttributes);
            this.tabPage1.Controls.Add(this.textBox3);
            this.tabPage1.Controls.Add(this.lblNamePolygonAttributes);
            this.tabPage1.Controls.Add(this.textBox2);
            this.tabPage1.Controls.Add(this.cmbNameLineAttributes);
            this.tabPage1.Controls.Add(this.profileCatalog1);
            this.tabPage1.Controls.Add(this.cmbNamePolygonAttributes);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.lblNameLineAttributes);
            this.tabPage1.Controls.Add(this.checkBox1);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.button9);
            this.tabPage1.Controls.Add(this.button6);
            this.tabPage1.Controls.Add(this.button8);
            this.tabPage1.Controls.Add(this.button7);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = ResourceLoader.LookupString(37022);
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(535, 294);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = ResourceLoader.LookupString(37029);
            // 
            // progressBar1
            // 
            this.structuresExtender.SetAttributeName(this.progressBar1, null);
            this.structuresExtender.SetAttributeTypeName(this.progressBar1, null);
            this.structuresExtender.SetBindPropertyName(this.progressBar1, null);
            this.progressBar1.Location = new System.Drawing.Point(6, 274);
            this.progressBar1.Maximum = 1000;
            this.progressBar1.Name = ResourceLoader.LookupString(37040);
            this.progressBar1.Size = new System.Drawing.Size(521, 14);
            this.progressBar1.TabIndex = 63;
            // 
            // cmbNameTextAttributes
            // 
            this.structuresExtender.SetAttributeName(this.cmbNameTextAttributes, ResourceLoader.LookupString(37187));
            this.structuresExtender.SetAttributeTypeName(this.cmbNameTextAttributes, ResourceLoader.LookupString(37196));
            this.structuresExtender.SetBindPropertyName(this.cmbNameTextAttributes, ResourceLoader.LookupString(37205));
            this.cmbNameTextAttributes.FormattingEnabled = true;
            this.cmbNameTextAttributes.Location = new System.Drawing.Point(121, 93);
            this.cmbNameTextAttributes.Name = ResourceLoader.LookupString(37208);
            this.cmbNameTextAttributes.Size = new System.Drawing.Size(129, 21);
            this.cmbNameTextAttributes.TabIndex = 32;
            this.cmbNameTextAttributes.SelectedIndexChanged += new System.EventHandler(this.cmbNameTextAttributes_SelectedIndexChanged);
            // 
            // lblSelectView
            // 
            this.structuresExtender.SetAttributeName(this.lblSelectView, null);
            this.structuresExtender.SetAttributeTypeName(this.lblSelectView, null);
            this.lblSelectView.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblSelectView, null);
            this.lblSelectView.Location = new System.Drawing.Point(7, 20);
            this.lblSelectView.Name = ResourceLoader.LookupString(37229);
            this.lblSelectView.Size = new System.Drawing.Size(200, 13);
            this.lblSelectView.TabIndex = 59;
            this.lblSelectView.Text = ResourceLoader.LookupString(37237);
            // 
            // lblSymbolSize
            // 
            this.structuresExtender.SetAttributeName(this.lblSymbolSize, null);
            this.structuresExtender.SetAttributeTypeName(this.lblSymbolSize, null);
            this.lblSymbolSize.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblSymbolSize, null);
            this.lblSymbolSize.Location = new System.Drawing.Point(450, 126);
            this.lblSymbolSize.Name = ResourceLoader.LookupString(37150);
            this.lblSymbolSize.Size = new System.Drawing.Size(60, 13);
            this.lblSymbolSize.TabIndex = 58;
            this.lblSymbolSize.Text = ResourceLoader.LookupString(37159);
            // 
            // cmbGroupName
            // 
            this.structuresExtender.SetAttributeName(this.cmbGroupName, ResourceLoader.LookupString(37171));
            this.structuresExtender.SetAttributeTypeName(this.cmbGroupName, ResourceLoader.LookupString(37196));
            this.structuresExtender.SetBindPropertyName(this.cmbGroupName, ResourceLoader.LookupString(37205));
            this.cmbGroupName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroupName.FormattingEnabled = true;
            this.cmbGroupName.Items.AddRange(new object[] {
            ResourceLoader.LookupString(37182),
            ResourceLoader.LookupString(37318)});
            this.cmbGroupName.Location = new System.Drawing.Point(223, 49);
            this.cmbGroupName.Name = ResourceLoader.LookupString(37325);
            this.cmbGroupName.Size = new System.Drawing.Size(66, 21);
            this.cmbGroupName.TabIndex = 62;
            this.cmbGroupName.SelectedIndexChanged += new System.EventHandler(this.cmbGroupName_SelectedIndexChanged);
            // 
            // lblNameTextAttributes
            // 
            this.structuresExtender.SetAttributeName(this.lblNameTextAttributes, null);
            this.structuresExtender.SetAttributeTypeName(this.lblNameTextAttributes, null);
            this.lblNameTextAttributes.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblNameTextAttributes, null);
            this.lblNameTextAttributes.Location = new System.Drawing.Point(7, 96);
            this.lblNameTextAttributes.Name = ResourceLoader.LookupString(37344);
            this.lblNameTextAttributes.Size = new System.Drawing.Size(94, 13);
            this.lblNameTextAttributes.TabIndex = 21;
            this.lblNameTextAttributes.Text = ResourceLoader.LookupString(37353);
            // 
            // txtSymbolSize
            // 
            this.structuresExtender.SetAttributeName(this.txtSymbolSize, ResourceLoader.LookupString(37373));
            this.structuresExtender.SetAttributeTypeName(this.txtSymbolSize, ResourceLoader.LookupString(37263));
            this.structuresExtender.SetBindPropertyName(this.txtSymbolSize, ResourceLoader.LookupString(37205));
            this.txtSymbolSize.Location = new System.Drawing.Point(453, 146);
            this.txtSymbolSize.Name = ResourceLoader.LookupString(37270);
            this.txtSymbolSize.Size = new System.Drawing.Size(67, 20);
            this.txtSymbolSize.TabIndex = 57;
            this.txtSymbolSize.TextChanged += new System.EventHandler(this.txtSymbolSize_TextChanged);
            // 
            // lblGroupName
            // 
            this.structuresExtender.SetAttributeName(this.lblGroupName, null);
            this.structuresExtender.SetAttributeTypeName(this.lblGroupName, null);
            this.lblGroupName.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblGroupName, null);
            this.lblGroupName.Location = new System.Drawing.Point(7, 52);
            this.lblGroupName.Name = ResourceLoader.LookupString(37285);
            this.lblGroupName.Size = new System.Drawing.Size(139, 13);
            this.lblGroupName.TabIndex = 61;
            this.lblGroupName.Text = ResourceLoader.LookupString(37293);
            // 
            // lblSymbolName
            // 
            this.structuresExtender.SetAttributeName(this.lblSymbolName, null);
            this.structuresExtender.SetAttributeTypeName(this.lblSymbolName, null);
            this.lblSymbolName.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblSymbolName, null);
            this.lblSymbolName.Location = new System.Drawing.Point(122, 126);
            this.lblSymbolName.Name = ResourceLoader.LookupString(37445);
            this.lblSymbolName.Size = new System.Drawing.Size(45, 13);
            this.lblSymbolName.TabIndex = 23;
            this.lblSymbolName.Text = ResourceLoader.LookupString(37454);
            // 
            // lblSymbolColor
            // 
            this.structuresExtender.SetAttributeName(this.lblSymbolColor, null);
            this.structuresExtender.SetAttributeTypeName(this.lblSymbolColor, null);
            this.lblSymbolColor.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblSymbolColor, null);
            this.lblSymbolColor.Location = new System.Drawing.Point(343, 126);
            this.lblSymbolColor.Name = ResourceLoader.LookupString(37460);
            this.lblSymbolColor.Size = new System.Drawing.Size(53, 13);
            this.lblSymbolColor.TabIndex = 56;
            this.lblSymbolColor.Text = ResourceLoader.LookupString(37469);
            // 
            // cmbSelectView
            // 
            this.structuresExtender.SetAttributeName(this.cmbSelectView, ResourceLoader.LookupString(37482));
            this.structuresExtender.SetAttributeTypeName(this.cmbSelectView, ResourceLoader.LookupString(37196));
            this.structuresExtender.SetBindPropertyName(this.cmbSelectView, ResourceLoader.LookupString(37205));
            this.cmbSelectView.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSelectView.FormattingEnabled = true;
            this.cmbSelectView.Items.AddRange(new object[] {
            ResourceLoader.LookupString(37182),
            ResourceLoader.LookupString(37318)});
            this.cmbSelectView.Location = new System.Drawing.Point(223, 17);
            this.cmbSelectView.Name = ResourceLoader.LookupString(37499);
            this.cmbSelectView.Size = new System.Drawing.Size(66, 21);
            this.cmbSelectView.TabIndex = 60;
            this.cmbSelectView.SelectedIndexChanged += new System.EventHandler(this.cmbSelectView_SelectedIndexChanged);
            // 
            // cmbNameSymbolAttributes
            // 
            this.structuresExtender.SetAttributeName(this.cmbNameSymbolAttributes, ResourceLoader.LookupString(37389));
            this.structuresExtender.SetAttributeTypeName(this.cmbNameSymbolAttributes, ResourceLoader.LookupString(37196));
            this.structuresExtender.SetBindPropertyName(this.cmbNameSymbolAttributes, ResourceLoader.LookupString(37205));
            this.cmbNameSymbolAttributes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNameSymbolAttributes.FormattingEnabled = true;
            this.cmbNameSymbolAttributes.Location = new System.Drawing.Point(121, 146);
            this.cmbNameSymbolAttributes.Name = ResourceLoader.LookupString(37403);
            this.cmbNameSymbolAttributes.Size = new System.Drawing.Size(129, 21);
            this.cmbNameSymbolAttributes.TabIndex = 27;
            this.cmbNameSymbolAttributes.SelectedIndexChanged += new System.EventHandler(this.cmbNameSymbolAttributes_SelectedIndexChanged);
            // 
            // lblSymbolNumber
            // 
            this.structuresExtender.SetAttributeName(this.lblSymbolNumber, null);
            this.structuresExtender.SetAttributeTypeName(this.lblSymbolNumber, null);
            this.lblSymbolNumber.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblSymbolNumber, null);
            this.lblSymbolNumber.Location = new System.Drawing.Point(262, 126);
            this.lblSymbolNumber.Name = ResourceLoader.LookupString(37408);
            this.lblSymbolNumber.Size = new System.Drawing.Size(63, 13);
            this.lblSymbolNumber.TabIndex = 55;
            this.lblSymbolNumber.Text = ResourceLoader.LookupString(37417);
            // 
            // lblNameSymbolAttributes
            // 
            this.structuresExtender.SetAttributeName(this.lblNameSymbolAttributes, null);
            this.structuresExtender.SetAttributeTypeName(this.lblNameSymbolAttributes, null);
            this.lblNameSymbolAttributes.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblNameSymbolAttributes, null);
            this.lblNameSymbolAttributes.Location = new System.Drawing.Point(7, 149);
            this.lblNameSymbolAttributes.Name = ResourceLoader.LookupString(37429);
            this.lblNameSymbolAttributes.Size = new System.Drawing.Size(97, 13);
            this.lblNameSymbolAttributes.TabIndex = 30;
            this.lblNameSymbolAttributes.Text = ResourceLoader.LookupString(37437);
            // 
            // cmbSymbolColor
            // 
            this.structuresExtender.SetAttributeName(this.cmbSymbolColor, ResourceLoader.LookupString(37584));
            this.structuresExtender.SetAttributeTypeName(this.cmbSymbolColor, ResourceLoader.LookupString(37596));
            this.structuresExtender.SetBindPropertyName(this.cmbSymbolColor, ResourceLoader.LookupString(37604));
            this.cmbSymbolColor.FormattingEnabled = true;
            this.cmbSymbolColor.Location = new System.Drawing.Point(346, 146);
            this.cmbSymbolColor.Name = ResourceLoader.LookupString(37622);
            this.cmbSymbolColor.Size = new System.Drawing.Size(95, 21);
            this.cmbSymbolColor.TabIndex = 54;
            this.cmbSymbolColor.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbSourceColors_DrawItem);
            this.cmbSymbolColor.SelectedIndexChanged += new System.EventHandler(this.cmbSymbolColor_SelectedIndexChanged);
            // 
            // cmbNumberSymbolAttributes
            // 
            this.structuresExtender.SetAttributeName(this.cmbNumberSymbolAttributes, ResourceLoader.LookupString(37510));
            this.structuresExtender.SetAttributeTypeName(this.cmbNumberSymbolAttributes, ResourceLoader.LookupString(37596));
            this.structuresExtender.SetBindPropertyName(this.cmbNumberSymbolAttributes, ResourceLoader.LookupString(37205));
            this.cmbNumberSymbolAttributes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNumberSymbolAttributes.FormattingEnabled = true;
            this.cmbNumberSymbolAttributes.Location = new System.Drawing.Point(265, 146);
            this.cmbNumberSymbolAttributes.Name = ResourceLoader.LookupString(37522);
            this.cmbNumberSymbolAttributes.Size = new System.Drawing.Size(65, 21);
            this.cmbNumberSymbolAttributes.TabIndex = 53;
            this.cmbNumberSymbolAttributes.SelectedIndexChanged += new System.EventHandler(this.cmbNumberSymbolAttributes_SelectedIndexChanged);
            // 
            // lblNamePolygonAttributes
            // 
            this.structuresExtender.SetAttributeName(this.lblNamePolygonAttributes, null);
            this.structuresExtender.SetAttributeTypeName(this.lblNamePolygonAttributes, null);
            this.lblNamePolygonAttributes.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblNamePolygonAttributes, null);
            this.lblNamePolygonAttributes.Location = new System.Drawing.Point(7, 235);
            this.lblNamePolygonAttributes.Name = ResourceLoader.LookupString(37537);
            this.lblNamePolygonAttributes.Size = new System.Drawing.Size(111, 13);
            this.lblNamePolygonAttributes.TabIndex = 38;
            this.lblNamePolygonAttributes.Text = ResourceLoader.LookupString(37545);
            // 
            // cmbNameLineAttributes
            // 
            this.structuresExtender.SetAttributeName(this.cmbNameLineAttributes, ResourceLoader.LookupString(37698));
            this.structuresExtender.SetAttributeTypeName(this.cmbNameLineAttributes, ResourceLoader.LookupString(37196));
            this.structuresExtender.SetBindPropertyName(this.cmbNameLineAttributes, ResourceLoader.LookupString(37205));
            this.cmbNameLineAttributes.FormattingEnabled = true;
            this.cmbNameLineAttributes.Location = new System.Drawing.Point(121, 189);
            this.cmbNameLineAttributes.Name = ResourceLoader.LookupString(37715);
            this.cmbNameLineAttributes.Size = new System.Drawing.Size(129, 21);
            this.cmbNameLineAttributes.TabIndex = 52;
            this.cmbNameLineAttributes.SelectedIndexChanged += new System.EventHandler(this.cmbNameLineAttributes_SelectedIndexChanged);
            // 
            // cmbNamePolygonAttributes
            // 
            this.structuresExtender.SetAttributeName(this.cmbNamePolygonAttributes, ResourceLoader.LookupString(37728));
            this.structuresExtender.SetAttributeTypeName(this.cmbNamePolygonAttributes, ResourceLoader.LookupString(37196));
            this.structuresExtender.SetBindPropertyName(this.cmbNamePolygonAttributes, ResourceLoader.LookupString(37205));
            this.cmbNamePolygonAttributes.FormattingEnabled = true;
            this.cmbNamePolygonAttributes.Location = new System.Drawing.Point(121, 232);
            this.cmbNamePolygonAttributes.Name = ResourceLoader.LookupString(37744);
            this.cmbNamePolygonAttributes.Size = new System.Drawing.Size(129, 21);
            this.cmbNamePolygonAttributes.TabIndex = 41;
            this.cmbNamePolygonAttributes.SelectedIndexChanged += new System.EventHandler(this.cmbNamePolygonAttributes_SelectedIndexChanged);
            // 
            // lblNameLineAttributes
            // 
            this.structuresExtender.SetAttributeName(this.lblNameLineAttributes, null);
            this.structuresExtender.SetAttributeTypeName(this.lblNameLineAttributes, null);
            this.lblNameLineAttributes.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblNameLineAttributes, null);
            this.lblNameLineAttributes.Location = new System.Drawing.Point(7, 192);
            this.lblNameLineAttributes.Name = ResourceLoader.LookupString(37642);
            this.lblNameLineAttributes.Size = new System.Drawing.Size(93, 13);
            this.lblNameLineAttributes.TabIndex = 49;
            this.lblNameLineAttributes.Text = ResourceLoader.LookupString(37650);
            // 
            // tabPage2
            // 
            this.structuresExtender.SetAttributeName(this.tabPage2, null);
            this.structuresExtender.SetAttributeTypeName(this.tabPage2, null);
            this.structuresExtender.SetBindPropertyName(this.tabPage2, null);
            this.tabPage2.Controls.Add(this.btnAddonRelease);
            this.tabPage2.Controls.Add(this.btnTSLanguage);
            this.tabPage2.Controls.Add(this.lblTSLanguage);
            this.tabPage2.Controls.Add(this.btnTSVersion);
            this.tabPage2.Controls.Add(this.lblTSVersion);
            this.tabPage2.Controls.Add(this.pictureBox1);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = ResourceLoader.LookupString(37670);
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(535, 294);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = ResourceLoader.LookupString(37672);
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // btnAddonRelease
            // 
            this.structuresExtender.SetAttributeName(this.btnAddonRelease, null);
            this.structuresExtender.SetAttributeTypeName(this.btnAddonRelease, null);
            this.btnAddonRelease.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.btnAddonRelease, null);
            this.btnAddonRelease.Location = new System.Drawing.Point(280, 19);
            this.btnAddonRelease.Name = ResourceLoader.LookupString(37685);
            this.btnAddonRelease.Size = new System.Drawing.Size(0, 13);
            this.btnAddonRelease.TabIndex = 5;
            // 
            // btnTSLanguage
            // 
            this.structuresExtender.SetAttributeName(this.btnTSLanguage, null);
            this.structuresExtender.SetAttributeTypeName(this.btnTSLanguage, null);
            this.btnTSLanguage.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.btnTSLanguage, null);
            this.btnTSLanguage.Location = new System.Drawing.Point(187, 19);
            this.btnTSLanguage.Name = ResourceLoader.LookupString(37830);
            this.btnTSLanguage.Size = new System.Drawing.Size(55, 13);
            this.btnTSLanguage.TabIndex = 4;
            this.btnTSLanguage.Text = ResourceLoader.LookupString(37845);
            // 
            // lblTSLanguage
            // 
            this.structuresExtender.SetAttributeName(this.lblTSLanguage, null);
            this.structuresExtender.SetAttributeTypeName(this.lblTSLanguage, null);
            this.lblTSLanguage.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblTSLanguage, null);
            this.lblTSLanguage.Location = new System.Drawing.Point(151, 19);
            this.lblTSLanguage.Name = ResourceLoader.LookupString(37858);
            this.lblTSLanguage.Size = new System.Drawing.Size(52, 13);
            this.lblTSLanguage.TabIndex = 3;
            this.lblTSLanguage.Text = ResourceLoader.LookupString(37867);
            // 
            // btnTSVersion
            // 
            this.structuresExtender.SetAttributeName(this.btnTSVersion, null);
            this.structuresExtender.SetAttributeTypeName(this.btnTSVersion, null);
            this.btnTSVersion.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.btnTSVersion, null);
            this.btnTSVersion.Location = new System.Drawing.Point(72, 19);
            this.btnTSVersion.Name = ResourceLoader.LookupString(37873);
            this.btnTSVersion.Size = new System.Drawing.Size(21, 13);
            this.btnTSVersion.TabIndex = 2;
            this.btnTSVersion.Text = ResourceLoader.LookupString(37767);
            // 
            // lblTSVersion
            // 
            this.structuresExtender.SetAttributeName(this.lblTSVersion, null);
            this.structuresExtender.SetAttributeTypeName(this.lblTSVersion, null);
            this.lblTSVersion.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblTSVersion, null);
            this.lblTSVersion.Location = new System.Drawing.Point(24, 19);
            this.lblTSVersion.Name = ResourceLoader.LookupString(37764);
            this.lblTSVersion.Size = new System.Drawing.Size(64, 13);
            this.lblTSVersion.TabIndex = 1;
            this.lblTSVersion.Text = ResourceLoader.LookupString(37773);
            // 
            // pictureBox1
            // 
            this.structuresExtender.SetAttributeName(this.pictureBox1, null);
            this.structuresExtender.SetAttributeTypeName(this.pictureBox1, null);
            this.structuresExtender.SetBindPropertyName(this.pictureBox1, null);
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject(ResourceLoader.LookupString(37784))));
            this.pictureBox1.Location = new System.Drawing.Point(27, 35);
            this.pictureBox1.Name = ResourceLoader.LookupString(37806);
            this.pictureBox1.Size = new System.Drawing.Size(150, 150);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // btnOk
            // 
            this.structuresExtender.SetAttributeName(this.btnOk, null);
            this.structuresExtender.SetAttributeTypeName(this.btnOk, null);
            this.structuresExtender.SetBindPropertyName(this.btnOk, null);
            this.btnOk.Location = new System.Drawing.Point(24, 368);
            this.btnOk.Name = ResourceLoader.LookupString(37818);
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 25;
            this.btnOk.Text = ResourceLoader.LookupString(40003);
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.buttonOkClick);
            // 
            // btnCancel
            // 
            this.structuresExtender.SetAttributeName(this.btnCancel, null);
            this.structuresExtender.SetAttributeTypeName(this.btnCancel, null);
            this.structuresExtender.SetBindPropertyName(this.btnCancel, null);
            this.btnCancel.Location = new System.Drawing.Point(445, 369);
            this.btnCancel.Name = ResourceLoader.LookupString(40015);
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 26;
            this.btnCancel.Text = ResourceLoader.LookupString(40023);
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.buttonCancelClick);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.lDrawingGeometry);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // MainDialog
            // 
            this.structuresExtender.SetAttributeName(this, null);
            this.structuresExtender.SetAttributeTypeName(this, null);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.structuresExtender.SetBindPropertyName(this, null);
            this.ClientSize = new System.Drawing.Size(543, 399);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.saveLoad1);
            this.Controls.Add(this.button5);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.button3);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(559, 437);
            this.MinimumSize = new System.Drawing.Size(559, 437);
            this.Name = ResourceLoader.LookupString(40028);
            this.Text = ResourceLoader.LookupString(40041);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainDialog_FormClosed);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
