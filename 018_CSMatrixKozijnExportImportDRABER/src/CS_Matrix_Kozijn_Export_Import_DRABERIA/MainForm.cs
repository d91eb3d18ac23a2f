/*
 * Shows a Tekla Structures dialog that collects export settings and runs the export on a
 * background thread. GetDialogData copies the combo selection, export path and five name text
 * boxes into a DialogData on the UI thread. A BackgroundWorker passes that object to a new Core,
 * and reports any exception in a message box when the run finishes. The form registers for the
 * Tekla Structures exit event and closes itself through Invoke. On load it localizes itself and
 * shows every tab page once.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Tekla.Structures;
using Tekla.Structures.Dialog;
using Tekla.Structures.Dialog.UIControls;
using Tekla.Structures.Model;
using pelnovel;
using Model = Tekla.Structures.Model.Model;


namespace CS_Matrix_Kozijn_Export_Import_DRABERIA
{
    public class MainForm : Tekla.Structures.Dialog.ApplicationFormBase
    {
        /// <summary>
        /// Set in the constructor before the exit handler is registered; that handler calls
        /// whatever this field holds when the event fires.
        /// </summary>
        public MainForm.CloseDialog closeDialogDelegate;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private Tekla.Structures.Dialog.UIControls.SaveLoad saveLoad;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPage_Export;
        private System.Windows.Forms.TabPage tabPage_Info;
        private System.Windows.Forms.Panel buttonPanel;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.Button exportButton;
        private System.Windows.Forms.Label developerLabel;
        private System.Windows.Forms.Label versionLabel;
        private System.Windows.Forms.Label localLabel;
        private System.Windows.Forms.Label pluginLabel;
        private System.Windows.Forms.PictureBox pictureBox;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.TabPage tabPage_Names;
        private System.Windows.Forms.Label panelNamesLabel;
        private System.Windows.Forms.Label panelNamesInfoLabel;
        private System.Windows.Forms.TextBox txtBoxPanelNames;
        private System.Windows.Forms.Label windowNamesInfoLabel;
        private System.Windows.Forms.TextBox txtBoxWindowNames;
        private System.Windows.Forms.Label windowNamesLabel;
        private System.Windows.Forms.Label innerFrameNamesInfoLabel;
        private System.Windows.Forms.TextBox txtBoxIframeNames;
        private System.Windows.Forms.Label innerFrameNamesLabel;
        private System.Windows.Forms.Label outerFrameNamesInfoLabel;
        private System.Windows.Forms.Label descriptionHeaderLabel;
        private System.Windows.Forms.Label valueHeaderLabel;
        private System.Windows.Forms.TextBox txtBoxOframeNames;
        private System.Windows.Forms.Label outerFrameNamesLabel;
        private System.Windows.Forms.Label nameHeaderLabel;
        private System.Windows.Forms.GroupBox exportPathGroupBox;
        private System.Windows.Forms.Button browseButton;
        private System.Windows.Forms.TextBox txtBoxExportPath;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.TextBox txtBoxDoorNames;
        private System.Windows.Forms.Label doorNamesLabel;
        private System.Windows.Forms.Label doorNamesInfoLabel;
        private System.Windows.Forms.ComboBox exportOptions_MenuList;
        private System.Windows.Forms.Label exportOptionsLabel;
        /// <summary>
        /// Kept as a field so the registration made in the constructor lives as long as the form.
        /// </summary>
        private Events tsEvents;

        public Events TSEvents
        {
            get { return tsEvents; }
            protected set { tsEvents = value; }
        }
        
        public MainForm()
        {
            InitializeComponent();
            this.InitializeForm();
            // The delegate must be assigned before Register, or an early exit event would invoke a
            // null delegate.
            this.closeDialogDelegate = new MainForm.CloseDialog(CloseAppDialog);
            this.TSEvents = new Events();
            this.TSEvents.TeklaStructuresExit += (Events.TeklaStructuresExitDelegate)(() => closeDialogDelegate());
            this.TSEvents.Register();

            localLabel.Text = StringDecoder.LookupString(32966);
            versionLabel.Text = Constants.GetTSVersion();
            developerLabel.Text = this.Localization.GetText(StringDecoder.LookupString(32827));

        }


        private void CloseButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Handler for the export button, wired in InitializeComponent.
        /// </summary>
        private void whatIsDoingButton_Click(object sender, EventArgs e)
        {
            // RunWorkerAsync throws if the worker is already running, so a second click during an
            // export is ignored.
            if (!backgroundWorker1.IsBusy)
            {
                // The settings are read here on the UI thread, so the worker never touches the
                // controls.
                backgroundWorker1.RunWorkerAsync(GetDialogData());
            }
        }

        /// <summary>
        /// Runs on a background thread; any exception thrown by the export is captured by the
        /// worker and shown by the RunWorkerCompleted handler.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // A new Core is built for each run from the snapshot passed as the worker argument.
            Core mlCore = new Core((DialogData)e.Argument, this.Localization);
            mlCore.DoExport();
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Only failures are reported; a successful run shows nothing here.
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message);
            }
        }

        private void LoadLanguage()
        {
            string languageFile = "";
            // Settings are reset before the language value is read from Tekla Structures.
            Tekla.Structures.Dialog.Dialogs.SetSettings(string.Empty);
            // get language from TS
            this.Localization.Language = (string)Tekla.Structures.Datatype.Settings.GetValue(StringDecoder.LookupString(35334));
            // languageFile starts empty and is filled by reference with the advanced option's
            // value, then joined with a file name.
            Tekla.Structures.TeklaStructuresSettings.GetAdvancedOption(StringDecoder.LookupString(35449), ref languageFile);
            languageFile = System.IO.Path.Combine(languageFile, StringDecoder.LookupString(32800));
            // The same file is loaded twice: into the shared LocalizeForm instance, which
            // localizes the controls, and into this form's own Localization.
            Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.LoadFile(languageFile);
            Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.Localize((Control)this);
            this.Localization.LoadFile(languageFile);
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            this.LoadLanguage();
            TabPage selectedTab = this.tabControl.SelectedTab;
            // Selecting each tab in turn makes every page display once so its controls are
            // created; the original selection is then restored.
            foreach (TabPage tp in this.tabControl.TabPages) this.tabControl.SelectedTab = tp;
            this.tabControl.SelectedTab = selectedTab;
        }
        
        public void CloseAppDialog() 
        { 
           // Invoke runs Close on the thread that owns the form and waits for it, so this can be
           // called from any thread.
           Invoke(new MethodInvoker(Close));
        }

        // Checking/Getting Values from Form
        private DialogData GetDialogData()
        {
            DialogData mlDialogOptions = new DialogData();

            // SelectedIndex is -1 when nothing is chosen, which maps to 0; choosing the second
            // item gives 1.
            mlDialogOptions.exportSelection = (exportOptions_MenuList.SelectedIndex >= 0) ? exportOptions_MenuList.SelectedIndex : 0;

            // File/Path information
            mlDialogOptions.exportPath = txtBoxExportPath.Text;

            //Names
            mlDialogOptions.panelNames = txtBoxPanelNames.Text;
            // Text is passed as typed, with no trimming or checks; an empty box gives an empty
            // string.
            mlDialogOptions.doorNames = txtBoxDoorNames.Text;
            mlDialogOptions.windowNames = txtBoxWindowNames.Text;
            mlDialogOptions.outerFrameNames = txtBoxOframeNames.Text;
            mlDialogOptions.innerFrameNames = txtBoxIframeNames.Text;

            return mlDialogOptions;
        }


        private void OpenFileDialog_Click(object sender, EventArgs e)
        {

            Model model = new Model();
            Tekla.Structures.Model.ModelInfo modelInfo = model.GetInfo();
            // Plain string concatenation, not Path.Combine, so the looked-up suffix must supply
            // its own separator.
            string exportFolder = modelInfo.ModelPath + StringDecoder.LookupString(33659);
            // Falls back to the model folder when the export subfolder does not exist.
            saveFileDialog.InitialDirectory = (System.IO.Directory.Exists(exportFolder))
               ?
                exportFolder :
               modelInfo.ModelPath;
            saveFileDialog.Filter = StringDecoder.LookupString(32874);
            saveFileDialog.FileName = txtBoxExportPath.Text;
            saveFileDialog.FilterIndex = 1;
            // The dialog result is ignored; the path reaches the text box only through the FileOk
            // handler.
            saveFileDialog.ShowDialog();
        }

        private void saveFileDialog1_FileOk(object sender, CancelEventArgs e)
        {
            // FileOk fires only when the user confirms a file, so cancelling leaves the previous
            // path untouched.
            txtBoxExportPath.Text = saveFileDialog.FileName;
            txtBoxExportPath.Select();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a three-row table: a 30-pixel save/load bar, the tab control filling the middle,
        /// and a 30-pixel button row. The export path box, the five name boxes and the export combo
        /// are the only controls given non-null attribute names through structuresExtender. The
        /// export button is wired to whatIsDoingButton_Click and browse to OpenFileDialog_Click.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.saveLoad = new Tekla.Structures.Dialog.UIControls.SaveLoad();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPage_Export = new System.Windows.Forms.TabPage();
            this.exportPathGroupBox = new System.Windows.Forms.GroupBox();
            this.browseButton = new System.Windows.Forms.Button();
            this.txtBoxExportPath = new System.Windows.Forms.TextBox();
            this.tabPage_Names = new System.Windows.Forms.TabPage();
            this.doorNamesLabel = new System.Windows.Forms.Label();
            this.doorNamesInfoLabel = new System.Windows.Forms.Label();
            this.txtBoxDoorNames = new System.Windows.Forms.TextBox();
            this.panelNamesLabel = new System.Windows.Forms.Label();
            this.panelNamesInfoLabel = new System.Windows.Forms.Label();
            this.txtBoxPanelNames = new System.Windows.Forms.TextBox();
            this.windowNamesInfoLabel = new System.Windows.Forms.Label();
            this.txtBoxWindowNames = new System.Windows.Forms.TextBox();
            this.windowNamesLabel = new System.Windows.Forms.Label();
            this.innerFrameNamesInfoLabel = new System.Windows.Forms.Label();
            this.txtBoxIframeNames = new System.Windows.Forms.TextBox();
            this.innerFrameNamesLabel = new System.Windows.Forms.Label();
            this.outerFrameNamesInfoLabel = new System.Windows.Forms.Label();
            this.descriptionHeaderLabel = new System.Windows.Forms.Label();
            this.valueHeaderLabel = new System.Windows.Forms.Label();
            this.txtBoxOframeNames = new System.Windows.Forms.TextBox();
            this.outerFrameNamesLabel = new System.Windows.Forms.Label();
            this.nameHeaderLabel = new System.Windows.Forms.Label();
            this.tabPage_Info = new System.Windows.Forms.TabPage();
            this.developerLabel = new System.Windows.Forms.Label();
            this.versionLabel = new System.Windows.Forms.Label();
            this.localLabel = new System.Windows.Forms.Label();
            this.pluginLabel = new System.Windows.Forms.Label();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.buttonPanel = new System.Windows.Forms.Panel();
            this.closeButton = new System.Windows.Forms.Button();
            this.exportButton = new System.Windows.Forms.Button();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.exportOptionsLabel = new System.Windows.Forms.Label();
            this.exportOptions_MenuList = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabPage_Export.SuspendLayout();
            this.exportPathGroupBox.SuspendLayout();
            this.tabPage_Names.SuspendLayout();
            this.tabPage_Info.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.buttonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.structuresExtender.SetAttributeName(this.tableLayoutPanel, null);
            this.structuresExtender.SetAttributeTypeName(this.tableLayoutPanel, null);
            this.structuresExtender.SetBindPropertyName(this.tableLayoutPanel, null);
            this.tableLayoutPanel.ColumnCount = 1;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.saveLoad, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.tabControl, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.buttonPanel, 0, 2);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Name = StringDecoder.LookupString(32850);
            this.tableLayoutPanel.RowCount = 3;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(587, 314);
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
            this.saveLoad.Name = StringDecoder.LookupString(33213);
            this.saveLoad.SaveAsText = "";
            this.saveLoad.Size = new System.Drawing.Size(581, 24);
            this.saveLoad.TabIndex = 0;
            this.saveLoad.UserDefinedHelpFilePath = null;
            // 
            // tabControl
            // 
            this.structuresExtender.SetAttributeName(this.tabControl, null);
            this.structuresExtender.SetAttributeTypeName(this.tabControl, null);
            this.structuresExtender.SetBindPropertyName(this.tabControl, null);
            this.tabControl.Controls.Add(this.tabPage_Export);
            this.tabControl.Controls.Add(this.tabPage_Names);
            this.tabControl.Controls.Add(this.tabPage_Info);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(3, 33);
            this.tabControl.Name = StringDecoder.LookupString(33207);
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(581, 248);
            this.tabControl.TabIndex = 1;
            // 
            // tabPage_Export
            // 
            this.structuresExtender.SetAttributeName(this.tabPage_Export, null);
            this.structuresExtender.SetAttributeTypeName(this.tabPage_Export, null);
            this.structuresExtender.SetBindPropertyName(this.tabPage_Export, null);
            this.tabPage_Export.Controls.Add(this.exportOptions_MenuList);
            this.tabPage_Export.Controls.Add(this.exportOptionsLabel);
            this.tabPage_Export.Controls.Add(this.exportPathGroupBox);
            this.tabPage_Export.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Export.Name = StringDecoder.LookupString(33192);
            this.tabPage_Export.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Export.Size = new System.Drawing.Size(573, 222);
            this.tabPage_Export.TabIndex = 0;
            this.tabPage_Export.Text = StringDecoder.LookupString(33181);
            this.tabPage_Export.UseVisualStyleBackColor = true;
            // 
            // exportPathGroupBox
            // 
            this.structuresExtender.SetAttributeName(this.exportPathGroupBox, null);
            this.structuresExtender.SetAttributeTypeName(this.exportPathGroupBox, null);
            this.structuresExtender.SetBindPropertyName(this.exportPathGroupBox, null);
            this.exportPathGroupBox.Controls.Add(this.browseButton);
            this.exportPathGroupBox.Controls.Add(this.txtBoxExportPath);
            this.exportPathGroupBox.Location = new System.Drawing.Point(6, 104);
            this.exportPathGroupBox.Name = StringDecoder.LookupString(33168);
            this.exportPathGroupBox.Size = new System.Drawing.Size(561, 44);
            this.exportPathGroupBox.TabIndex = 0;
            this.exportPathGroupBox.TabStop = false;
            this.exportPathGroupBox.Text = StringDecoder.LookupString(33158);
            // 
            // browseButton
            // 
            this.structuresExtender.SetAttributeName(this.browseButton, null);
            this.structuresExtender.SetAttributeTypeName(this.browseButton, null);
            this.structuresExtender.SetBindPropertyName(this.browseButton, null);
            this.browseButton.Location = new System.Drawing.Point(517, 16);
            this.browseButton.Name = StringDecoder.LookupString(33265);
            this.browseButton.Size = new System.Drawing.Size(38, 23);
            this.browseButton.TabIndex = 1;
            this.browseButton.Text = StringDecoder.LookupString(35958);
            this.browseButton.UseVisualStyleBackColor = true;
            this.browseButton.Click += new System.EventHandler(this.OpenFileDialog_Click);
            // 
            // txtBoxExportPath
            // 
            this.structuresExtender.SetAttributeName(this.txtBoxExportPath, StringDecoder.LookupString(33257));
            this.structuresExtender.SetAttributeTypeName(this.txtBoxExportPath, StringDecoder.LookupString(33250));
            this.structuresExtender.SetBindPropertyName(this.txtBoxExportPath, StringDecoder.LookupString(33243));
            this.txtBoxExportPath.Location = new System.Drawing.Point(6, 18);
            this.txtBoxExportPath.Name = StringDecoder.LookupString(33238);
            this.txtBoxExportPath.Size = new System.Drawing.Size(505, 20);
            this.txtBoxExportPath.TabIndex = 0;
            // 
            // tabPage_Names
            // 
            this.structuresExtender.SetAttributeName(this.tabPage_Names, null);
            this.structuresExtender.SetAttributeTypeName(this.tabPage_Names, null);
            this.structuresExtender.SetBindPropertyName(this.tabPage_Names, null);
            this.tabPage_Names.Controls.Add(this.doorNamesLabel);
            this.tabPage_Names.Controls.Add(this.doorNamesInfoLabel);
            this.tabPage_Names.Controls.Add(this.txtBoxDoorNames);
            this.tabPage_Names.Controls.Add(this.panelNamesLabel);
            this.tabPage_Names.Controls.Add(this.panelNamesInfoLabel);
            this.tabPage_Names.Controls.Add(this.txtBoxPanelNames);
            this.tabPage_Names.Controls.Add(this.windowNamesInfoLabel);
            this.tabPage_Names.Controls.Add(this.txtBoxWindowNames);
            this.tabPage_Names.Controls.Add(this.windowNamesLabel);
            this.tabPage_Names.Controls.Add(this.innerFrameNamesInfoLabel);
            this.tabPage_Names.Controls.Add(this.txtBoxIframeNames);
            this.tabPage_Names.Controls.Add(this.innerFrameNamesLabel);
            this.tabPage_Names.Controls.Add(this.outerFrameNamesInfoLabel);
            this.tabPage_Names.Controls.Add(this.descriptionHeaderLabel);
            this.tabPage_Names.Controls.Add(this.valueHeaderLabel);
            this.tabPage_Names.Controls.Add(this.txtBoxOframeNames);
            this.tabPage_Names.Controls.Add(this.outerFrameNamesLabel);
            this.tabPage_Names.Controls.Add(this.nameHeaderLabel);
            this.tabPage_Names.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Names.Name = StringDecoder.LookupString(33221);
            this.tabPage_Names.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Names.Size = new System.Drawing.Size(573, 222);
            this.tabPage_Names.TabIndex = 2;
            this.tabPage_Names.Text = StringDecoder.LookupString(33080);
            this.tabPage_Names.UseVisualStyleBackColor = true;
            // 
            // doorNamesLabel
            // 
            this.structuresExtender.SetAttributeName(this.doorNamesLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.doorNamesLabel, null);
            this.doorNamesLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.doorNamesLabel, null);
            this.doorNamesLabel.Location = new System.Drawing.Point(6, 117);
            this.doorNamesLabel.Name = StringDecoder.LookupString(33057);
            this.doorNamesLabel.Size = new System.Drawing.Size(52, 13);
            this.doorNamesLabel.TabIndex = 20;
            this.doorNamesLabel.Text = StringDecoder.LookupString(33049);
            // 
            // doorNamesInfoLabel
            // 
            this.structuresExtender.SetAttributeName(this.doorNamesInfoLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.doorNamesInfoLabel, null);
            this.doorNamesInfoLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.doorNamesInfoLabel, null);
            this.doorNamesInfoLabel.Location = new System.Drawing.Point(141, 117);
            this.doorNamesInfoLabel.Name = StringDecoder.LookupString(33043);
            this.doorNamesInfoLabel.Size = new System.Drawing.Size(39, 13);
            this.doorNamesInfoLabel.TabIndex = 19;
            this.doorNamesInfoLabel.Text = StringDecoder.LookupString(35918);
            // 
            // txtBoxDoorNames
            // 
            this.structuresExtender.SetAttributeName(this.txtBoxDoorNames, StringDecoder.LookupString(33035));
            this.structuresExtender.SetAttributeTypeName(this.txtBoxDoorNames, StringDecoder.LookupString(33250));
            this.structuresExtender.SetBindPropertyName(this.txtBoxDoorNames, StringDecoder.LookupString(33243));
            this.txtBoxDoorNames.Location = new System.Drawing.Point(307, 114);
            this.txtBoxDoorNames.Name = StringDecoder.LookupString(33149);
            this.txtBoxDoorNames.Size = new System.Drawing.Size(260, 20);
            this.txtBoxDoorNames.TabIndex = 18;
            // 
            // panelNamesLabel
            // 
            this.structuresExtender.SetAttributeName(this.panelNamesLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.panelNamesLabel, null);
            this.panelNamesLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.panelNamesLabel, null);
            this.panelNamesLabel.Location = new System.Drawing.Point(6, 143);
            this.panelNamesLabel.Name = StringDecoder.LookupString(33137);
            this.panelNamesLabel.Size = new System.Drawing.Size(56, 13);
            this.panelNamesLabel.TabIndex = 17;
            this.panelNamesLabel.Text = StringDecoder.LookupString(33129);
            // 
            // panelNamesInfoLabel
            // 
            this.structuresExtender.SetAttributeName(this.panelNamesInfoLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.panelNamesInfoLabel, null);
            this.panelNamesInfoLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.panelNamesInfoLabel, null);
            this.panelNamesInfoLabel.Location = new System.Drawing.Point(141, 143);
            this.panelNamesInfoLabel.Name = StringDecoder.LookupString(33122);
            this.panelNamesInfoLabel.Size = new System.Drawing.Size(42, 13);
            this.panelNamesInfoLabel.TabIndex = 16;
            this.panelNamesInfoLabel.Text = StringDecoder.LookupString(35909);
            // 
            // txtBoxPanelNames
            // 
            this.structuresExtender.SetAttributeName(this.txtBoxPanelNames, StringDecoder.LookupString(33114));
            this.structuresExtender.SetAttributeTypeName(this.txtBoxPanelNames, StringDecoder.LookupString(33250));
            this.structuresExtender.SetBindPropertyName(this.txtBoxPanelNames, StringDecoder.LookupString(33243));
            this.txtBoxPanelNames.Location = new System.Drawing.Point(307, 140);
            this.txtBoxPanelNames.Name = StringDecoder.LookupString(33103);
            this.txtBoxPanelNames.Size = new System.Drawing.Size(260, 20);
            this.txtBoxPanelNames.TabIndex = 15;
            // 
            // windowNamesInfoLabel
            // 
            this.structuresExtender.SetAttributeName(this.windowNamesInfoLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.windowNamesInfoLabel, null);
            this.windowNamesInfoLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.windowNamesInfoLabel, null);
            this.windowNamesInfoLabel.Location = new System.Drawing.Point(141, 91);
            this.windowNamesInfoLabel.Name = StringDecoder.LookupString(33090);
            this.windowNamesInfoLabel.Size = new System.Drawing.Size(56, 13);
            this.windowNamesInfoLabel.TabIndex = 11;
            this.windowNamesInfoLabel.Text = StringDecoder.LookupString(35921);
            // 
            // txtBoxWindowNames
            // 
            this.structuresExtender.SetAttributeName(this.txtBoxWindowNames, StringDecoder.LookupString(34490));
            this.structuresExtender.SetAttributeTypeName(this.txtBoxWindowNames, StringDecoder.LookupString(33250));
            this.structuresExtender.SetBindPropertyName(this.txtBoxWindowNames, StringDecoder.LookupString(33243));
            this.txtBoxWindowNames.Location = new System.Drawing.Point(307, 88);
            this.txtBoxWindowNames.Name = StringDecoder.LookupString(34478);
            this.txtBoxWindowNames.Size = new System.Drawing.Size(260, 20);
            this.txtBoxWindowNames.TabIndex = 10;
            // 
            // windowNamesLabel
            // 
            this.structuresExtender.SetAttributeName(this.windowNamesLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.windowNamesLabel, null);
            this.windowNamesLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.windowNamesLabel, null);
            this.windowNamesLabel.Location = new System.Drawing.Point(6, 91);
            this.windowNamesLabel.Name = StringDecoder.LookupString(34460);
            this.windowNamesLabel.Size = new System.Drawing.Size(68, 13);
            this.windowNamesLabel.TabIndex = 9;
            this.windowNamesLabel.Text = StringDecoder.LookupString(34453);
            // 
            // innerFrameNamesInfoLabel
            // 
            this.structuresExtender.SetAttributeName(this.innerFrameNamesInfoLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.innerFrameNamesInfoLabel, null);
            this.innerFrameNamesInfoLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.innerFrameNamesInfoLabel, null);
            this.innerFrameNamesInfoLabel.Location = new System.Drawing.Point(141, 65);
            this.innerFrameNamesInfoLabel.Name = StringDecoder.LookupString(34441);
            this.innerFrameNamesInfoLabel.Size = new System.Drawing.Size(81, 13);
            this.innerFrameNamesInfoLabel.TabIndex = 8;
            this.innerFrameNamesInfoLabel.Text = StringDecoder.LookupString(35933);
            // 
            // txtBoxIframeNames
            // 
            this.structuresExtender.SetAttributeName(this.txtBoxIframeNames, StringDecoder.LookupString(34438));
            this.structuresExtender.SetAttributeTypeName(this.txtBoxIframeNames, StringDecoder.LookupString(33250));
            this.structuresExtender.SetBindPropertyName(this.txtBoxIframeNames, StringDecoder.LookupString(33243));
            this.txtBoxIframeNames.Location = new System.Drawing.Point(307, 62);
            this.txtBoxIframeNames.Name = StringDecoder.LookupString(34549);
            this.txtBoxIframeNames.Size = new System.Drawing.Size(260, 20);
            this.txtBoxIframeNames.TabIndex = 7;
            // 
            // innerFrameNamesLabel
            // 
            this.structuresExtender.SetAttributeName(this.innerFrameNamesLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.innerFrameNamesLabel, null);
            this.innerFrameNamesLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.innerFrameNamesLabel, null);
            this.innerFrameNamesLabel.Location = new System.Drawing.Point(6, 65);
            this.innerFrameNamesLabel.Name = StringDecoder.LookupString(34538);
            this.innerFrameNamesLabel.Size = new System.Drawing.Size(88, 13);
            this.innerFrameNamesLabel.TabIndex = 6;
            this.innerFrameNamesLabel.Text = StringDecoder.LookupString(34531);
            // 
            // outerFrameNamesInfoLabel
            // 
            this.structuresExtender.SetAttributeName(this.outerFrameNamesInfoLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.outerFrameNamesInfoLabel, null);
            this.outerFrameNamesInfoLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.outerFrameNamesInfoLabel, null);
            this.outerFrameNamesInfoLabel.Location = new System.Drawing.Point(141, 39);
            this.outerFrameNamesInfoLabel.Name = StringDecoder.LookupString(34514);
            this.outerFrameNamesInfoLabel.Size = new System.Drawing.Size(85, 13);
            this.outerFrameNamesInfoLabel.TabIndex = 5;
            this.outerFrameNamesInfoLabel.Text = StringDecoder.LookupString(35945);
            // 
            // descriptionHeaderLabel
            // 
            this.structuresExtender.SetAttributeName(this.descriptionHeaderLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.descriptionHeaderLabel, null);
            this.descriptionHeaderLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.descriptionHeaderLabel, null);
            this.descriptionHeaderLabel.Location = new System.Drawing.Point(141, 3);
            this.descriptionHeaderLabel.Name = StringDecoder.LookupString(34507);
            this.descriptionHeaderLabel.Size = new System.Drawing.Size(119, 13);
            this.descriptionHeaderLabel.TabIndex = 4;
            this.descriptionHeaderLabel.Text = StringDecoder.LookupString(34496);
            // 
            // valueHeaderLabel
            // 
            this.structuresExtender.SetAttributeName(this.valueHeaderLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.valueHeaderLabel, null);
            this.valueHeaderLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.valueHeaderLabel, null);
            this.valueHeaderLabel.Location = new System.Drawing.Point(304, 3);
            this.valueHeaderLabel.Name = StringDecoder.LookupString(34350);
            this.valueHeaderLabel.Size = new System.Drawing.Size(92, 13);
            this.valueHeaderLabel.TabIndex = 3;
            this.valueHeaderLabel.Text = StringDecoder.LookupString(34343);
            // 
            // txtBoxOframeNames
            // 
            this.structuresExtender.SetAttributeName(this.txtBoxOframeNames, StringDecoder.LookupString(34326));
            this.structuresExtender.SetAttributeTypeName(this.txtBoxOframeNames, StringDecoder.LookupString(33250));
            this.structuresExtender.SetBindPropertyName(this.txtBoxOframeNames, StringDecoder.LookupString(33243));
            this.txtBoxOframeNames.Location = new System.Drawing.Point(307, 36);
            this.txtBoxOframeNames.Name = StringDecoder.LookupString(34308);
            this.txtBoxOframeNames.Size = new System.Drawing.Size(260, 20);
            this.txtBoxOframeNames.TabIndex = 2;
            // 
            // outerFrameNamesLabel
            // 
            this.structuresExtender.SetAttributeName(this.outerFrameNamesLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.outerFrameNamesLabel, null);
            this.outerFrameNamesLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.outerFrameNamesLabel, null);
            this.outerFrameNamesLabel.Location = new System.Drawing.Point(6, 39);
            this.outerFrameNamesLabel.Name = StringDecoder.LookupString(34420);
            this.outerFrameNamesLabel.Size = new System.Drawing.Size(90, 13);
            this.outerFrameNamesLabel.TabIndex = 1;
            this.outerFrameNamesLabel.Text = StringDecoder.LookupString(34413);
            // 
            // nameHeaderLabel
            // 
            this.structuresExtender.SetAttributeName(this.nameHeaderLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.nameHeaderLabel, null);
            this.nameHeaderLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.nameHeaderLabel, null);
            this.nameHeaderLabel.Location = new System.Drawing.Point(6, 3);
            this.nameHeaderLabel.Name = StringDecoder.LookupString(34396);
            this.nameHeaderLabel.Size = new System.Drawing.Size(98, 13);
            this.nameHeaderLabel.TabIndex = 0;
            this.nameHeaderLabel.Text = StringDecoder.LookupString(34389);
            // 
            // tabPage_Info
            // 
            this.structuresExtender.SetAttributeName(this.tabPage_Info, null);
            this.structuresExtender.SetAttributeTypeName(this.tabPage_Info, null);
            this.structuresExtender.SetBindPropertyName(this.tabPage_Info, null);
            this.tabPage_Info.Controls.Add(this.developerLabel);
            this.tabPage_Info.Controls.Add(this.versionLabel);
            this.tabPage_Info.Controls.Add(this.localLabel);
            this.tabPage_Info.Controls.Add(this.pluginLabel);
            this.tabPage_Info.Controls.Add(this.pictureBox);
            this.tabPage_Info.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Info.Name = StringDecoder.LookupString(34375);
            this.tabPage_Info.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Info.Size = new System.Drawing.Size(573, 222);
            this.tabPage_Info.TabIndex = 1;
            this.tabPage_Info.Text = StringDecoder.LookupString(34750);
            this.tabPage_Info.UseVisualStyleBackColor = true;
            // 
            // developerLabel
            // 
            this.structuresExtender.SetAttributeName(this.developerLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.developerLabel, null);
            this.developerLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.developerLabel, null);
            this.developerLabel.Location = new System.Drawing.Point(226, 15);
            this.developerLabel.Name = StringDecoder.LookupString(34739);
            this.developerLabel.Size = new System.Drawing.Size(16, 13);
            this.developerLabel.TabIndex = 4;
            this.developerLabel.Text = StringDecoder.LookupString(35958);
            // 
            // versionLabel
            // 
            this.structuresExtender.SetAttributeName(this.versionLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.versionLabel, null);
            this.versionLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.versionLabel, null);
            this.versionLabel.Location = new System.Drawing.Point(143, 15);
            this.versionLabel.Name = StringDecoder.LookupString(34726);
            this.versionLabel.Size = new System.Drawing.Size(21, 13);
            this.versionLabel.TabIndex = 3;
            this.versionLabel.Text = StringDecoder.LookupString(34709);
            // 
            // localLabel
            // 
            this.structuresExtender.SetAttributeName(this.localLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.localLabel, null);
            this.localLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.localLabel, null);
            this.localLabel.Location = new System.Drawing.Point(64, 15);
            this.localLabel.Name = StringDecoder.LookupString(34710);
            this.localLabel.Size = new System.Drawing.Size(61, 13);
            this.localLabel.TabIndex = 2;
            this.localLabel.Text = StringDecoder.LookupString(34702);
            // 
            // pluginLabel
            // 
            this.structuresExtender.SetAttributeName(this.pluginLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.pluginLabel, null);
            this.pluginLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.pluginLabel, null);
            this.pluginLabel.Location = new System.Drawing.Point(6, 15);
            this.pluginLabel.Name = StringDecoder.LookupString(34691);
            this.pluginLabel.Size = new System.Drawing.Size(52, 13);
            this.pluginLabel.TabIndex = 1;
            this.pluginLabel.Text = StringDecoder.LookupString(34808);
            // 
            // pictureBox
            // 
            this.structuresExtender.SetAttributeName(this.pictureBox, null);
            this.structuresExtender.SetAttributeTypeName(this.pictureBox, null);
            this.structuresExtender.SetBindPropertyName(this.pictureBox, null);
            this.pictureBox.Image = ((System.Drawing.Image)(resources.GetObject(StringDecoder.LookupString(34802))));
            this.pictureBox.Location = new System.Drawing.Point(6, 54);
            this.pictureBox.Name = StringDecoder.LookupString(34777);
            this.pictureBox.Size = new System.Drawing.Size(202, 151);
            this.pictureBox.TabIndex = 0;
            this.pictureBox.TabStop = false;
            // 
            // buttonPanel
            // 
            this.structuresExtender.SetAttributeName(this.buttonPanel, null);
            this.structuresExtender.SetAttributeTypeName(this.buttonPanel, null);
            this.structuresExtender.SetBindPropertyName(this.buttonPanel, null);
            this.buttonPanel.Controls.Add(this.closeButton);
            this.buttonPanel.Controls.Add(this.exportButton);
            this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonPanel.Location = new System.Drawing.Point(3, 287);
            this.buttonPanel.Name = StringDecoder.LookupString(34766);
            this.buttonPanel.Size = new System.Drawing.Size(581, 24);
            this.buttonPanel.TabIndex = 2;
            // 
            // closeButton
            // 
            this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.structuresExtender.SetAttributeName(this.closeButton, null);
            this.structuresExtender.SetAttributeTypeName(this.closeButton, null);
            this.structuresExtender.SetBindPropertyName(this.closeButton, null);
            this.closeButton.Location = new System.Drawing.Point(505, 1);
            this.closeButton.Name = StringDecoder.LookupString(34617);
            this.closeButton.Size = new System.Drawing.Size(75, 23);
            this.closeButton.TabIndex = 4;
            this.closeButton.Text = StringDecoder.LookupString(34611);
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // exportButton
            // 
            this.exportButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.structuresExtender.SetAttributeName(this.exportButton, null);
            this.structuresExtender.SetAttributeTypeName(this.exportButton, null);
            this.structuresExtender.SetBindPropertyName(this.exportButton, null);
            this.exportButton.Location = new System.Drawing.Point(3, 1);
            this.exportButton.Name = StringDecoder.LookupString(34596);
            this.exportButton.Size = new System.Drawing.Size(75, 23);
            this.exportButton.TabIndex = 3;
            this.exportButton.Text = StringDecoder.LookupString(34585);
            this.exportButton.UseVisualStyleBackColor = true;
            this.exportButton.Click += new System.EventHandler(this.whatIsDoingButton_Click);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.saveFileDialog1_FileOk);
            // 
            // exportOptionsLabel
            // 
            this.structuresExtender.SetAttributeName(this.exportOptionsLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.exportOptionsLabel, null);
            this.exportOptionsLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.exportOptionsLabel, null);
            this.exportOptionsLabel.Location = new System.Drawing.Point(9, 21);
            this.exportOptionsLabel.Name = StringDecoder.LookupString(34573);
            this.exportOptionsLabel.Size = new System.Drawing.Size(59, 13);
            this.exportOptionsLabel.TabIndex = 1;
            this.exportOptionsLabel.Text = StringDecoder.LookupString(34585);
            // 
            // exportOptions_MenuList
            // 
            this.structuresExtender.SetAttributeName(this.exportOptions_MenuList, StringDecoder.LookupString(34565));
            this.structuresExtender.SetAttributeTypeName(this.exportOptions_MenuList, StringDecoder.LookupString(34677));
            this.structuresExtender.SetBindPropertyName(this.exportOptions_MenuList, StringDecoder.LookupString(34669));
            this.exportOptions_MenuList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.exportOptions_MenuList.FormattingEnabled = true;
            this.exportOptions_MenuList.Items.AddRange(new object[] {
            StringDecoder.LookupString(34659),
            StringDecoder.LookupString(34639)});
            this.exportOptions_MenuList.Location = new System.Drawing.Point(74, 18);
            this.exportOptions_MenuList.Name = StringDecoder.LookupString(33980);
            this.exportOptions_MenuList.Size = new System.Drawing.Size(121, 21);
            this.exportOptions_MenuList.TabIndex = 2;
            // 
            // MainForm
            // 
            this.structuresExtender.SetAttributeName(this, null);
            this.structuresExtender.SetAttributeTypeName(this, null);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.structuresExtender.SetBindPropertyName(this, null);
            this.ClientSize = new System.Drawing.Size(587, 314);
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = StringDecoder.LookupString(33966);
            this.Text = StringDecoder.LookupString(33953);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.tabPage_Export.ResumeLayout(false);
            this.tabPage_Export.PerformLayout();
            this.exportPathGroupBox.ResumeLayout(false);
            this.exportPathGroupBox.PerformLayout();
            this.tabPage_Names.ResumeLayout(false);
            this.tabPage_Names.PerformLayout();
            this.tabPage_Info.ResumeLayout(false);
            this.tabPage_Info.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.buttonPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Parameterless signature for closeDialogDelegate, matching CloseAppDialog.
        /// </summary>
        public delegate void CloseDialog();
    }
}
