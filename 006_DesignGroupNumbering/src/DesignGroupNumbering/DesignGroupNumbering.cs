/*
 * Provides a Tekla Structures dialog for editing a grid of numbering settings, saving and loading
 * them as named ".tsdgn" files, and handing the numbering and report work to a DGNControl object.
 * On load it has DGNControl build and bind the settings table, then scans several folders for
 * settings files, fills the dropdown, and loads "standard" if that file exists. The dictionary
 * fileDescriptionKeyVal maps each setting name to the folder it came from, and both the load and
 * save handlers share it. The numbering and report buttons first copy the form values into fields
 * through GetUserSettings, then call GroupSelectedParts before PerformNumbering or
 * CreateDGNReport, with a ProgressForm shown meanwhile. The form also registers for the Tekla exit
 * event so it closes with the application, and unregisters when it closes.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Collections.Generic;

using Tekla.Structures.Model;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Datatype;

using pelnovel;    // Separate dll file located in current application folder


namespace DesignGroupNumbering {
    /// <summary>
    /// MAIN FORM
    /// </summary>
    public class DesignGroupNumbering : Form {
        /// <summary>
        /// Returns pf, which is null until the first numbering or report run, and afterwards refers
        /// to the form that run created and closed.
        /// </summary>
        public ProgressForm ProgressBarWindow {
            get {
                return pf;
            }
        }

        #region GLOBAL VARIABLE DEFINITIONS
        // TITLE AND HELP FILE CONSTANTS AND VARIABLES
        private const string ProgramExtension = ".tsdgn";
        /// <summary>
        /// Help file name looked for by openHelp in the folders named by advanced options.
        /// </summary>
        private const string htmHelpFile = "ALDETRO.chm";
        /// <summary>
        /// Topic path inside the compiled help file, with spaces written as %20, used for both F1
        /// help and the Help button.
        /// </summary>
        private const string htmHelpTopic = "ML002%20-%20Design%20Group%20Numbering/ML002%20-%20Design%20Group%20Numbering.htm";
        /// <summary>
        /// Name of the settings file loaded at startup, and the name placed in the save-as box when
        /// it is empty.
        /// </summary>
        private const string DefaultSettingsName = "standard";

        // OTHER CONSTANTS AND VARIABLES
        private readonly string defaultSettingsPath;
        /// <summary>
        /// Search folders in order: model attributes, model devlib, then the folders from advanced
        /// options. Because the first file found for a name is kept, an earlier folder wins over a
        /// later one.
        /// </summary>
        private List<string> lstAllModelDGNPaths = null;
        /// <summary>
        /// Maps a setting name (the file name without ".tsdgn") to the folder holding it;
        /// loadSetting combines the two to rebuild the file path.
        /// </summary>
        private Dictionary<string, string> fileDescriptionKeyVal = null;
        /// <summary>
        /// Parsed from the Starting Value box and becomes 0 when that text is not a number.
        /// </summary>
        private double perspectiveDistance = 0.0;
        /// <summary>
        /// These four flags and fixedChars are refreshed by GetUserSettings just before each run,
        /// so edits to the form take effect only when a button starts a run.
        /// </summary>
        private bool zeroPad = false;
        private bool numberAssemblies = false;
        private bool useFixedChars = false;
        private string fixedChars = "";
        /// <summary>
        /// A new ProgressForm is created for each run and closed when the run finishes.
        /// </summary>
        ProgressForm pf = null;

        // DECLARE EVENTS
        private Tekla.Structures.Model.Events teklaEvents = null;
        #endregion

        #region DECLARE FORM CONTROLS
        private System.Windows.Forms.ComboBox cmbPermSettings;
        private System.Windows.Forms.GroupBox group;
        private System.Windows.Forms.DataGrid dataGrid;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnGo;
        private System.Windows.Forms.Label startVal;
        private System.Windows.Forms.TextBox tbStartVal;
        private System.Windows.Forms.Button btnSelectParts;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnRename;
        private System.Windows.Forms.Button btnRetrieve;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.Button btnCopy;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.TextBox tbStartingValue;
        private System.Windows.Forms.Label lblSettings;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox tbSettingsCopyName;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.RadioButton radioYes;
        private System.Windows.Forms.RadioButton radioNo;
        private System.Windows.Forms.Panel pnIgnoreAssemblies;
        private System.Windows.Forms.Label labelIgnoreAssemblies;
        private System.Windows.Forms.RadioButton radioYesIgnoreAssemblies;
        private System.Windows.Forms.RadioButton radioNoIgnoreAssemblies;
        private System.Windows.Forms.Panel pnUseValidChar;
        private System.Windows.Forms.Label labelUseValidChars;
        private System.Windows.Forms.RadioButton radioYesUseValidChars;
        private System.Windows.Forms.RadioButton radioNoUseValidChars;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.Button btnOpenHelp;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Passed by ref to DGNControl, which may build or replace the instance when formatting it,
        /// and bound to dataGrid by CreateSettingsTable.
        /// </summary>
        DataTable dataTableSettings = null;
        /// <summary>
        /// Set only in Common_Load; every grid, settings and run handler calls through it, so none
        /// of them can work before the form has loaded.
        /// </summary>
        DGNControl mainCode = null;
        Tekla.Structures.Model.Model tslModel = null;     // Tekla Structures model
        Tekla.Structures.Model.ModelInfo tslModelInfo = null;
        /// <summary>
        /// Holds the row most recently added by btnAdd_Click.
        /// </summary>
        protected System.Data.DataRow DGNRow;
        #endregion

        #region CLASS FUNCTIONS

        /// <summary>
        /// CONSTRUCTOR
        /// </summary>
        public DesignGroupNumbering() {
            InitializeComponent();
            ShowInTaskbar = false;

            // Connects to the model currently open in Tekla Structures; its ModelInfo supplies the
            // folders used for settings.
            this.tslModel = new Tekla.Structures.Model.Model();
            this.tslModelInfo = tslModel.GetInfo();
            // Saves from Save and Save As always go to this model's attributes folder, whichever
            // folder a setting was loaded from.
            defaultSettingsPath = tslModelInfo.ModelPath + @"\attributes";

            // APPEND PROGRAM VERSION TO TITLE AND UPDATE FORM POSITION
            this.Text = "CS Design Group Numbering (ML002 TS" + pelnovel.Constants.GetTSVersion() + ")";
            UIPosition uIPosition = new pelnovel.UIPosition(this);
        }

        /// <summary>
        /// DISPOSE OF AVAILABLE RESOURCES
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing) {
            // Designer-created components are disposed only on an explicit Dispose, not during
            // finalization.
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// INITIALISE COMPONENTS
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DesignGroupNumbering));
            this.cmbPermSettings = new System.Windows.Forms.ComboBox();
            this.tbSettingsCopyName = new System.Windows.Forms.TextBox();
            this.group = new System.Windows.Forms.GroupBox();
            this.pnIgnoreAssemblies = new System.Windows.Forms.Panel();
            this.radioYesIgnoreAssemblies = new System.Windows.Forms.RadioButton();
            this.radioNoIgnoreAssemblies = new System.Windows.Forms.RadioButton();
            this.labelIgnoreAssemblies = new System.Windows.Forms.Label();
            this.pnUseValidChar = new System.Windows.Forms.Panel();
            this.radioYesUseValidChars = new System.Windows.Forms.RadioButton();
            this.radioNoUseValidChars = new System.Windows.Forms.RadioButton();
            this.labelUseValidChars = new System.Windows.Forms.Label();
            this.radioYes = new System.Windows.Forms.RadioButton();
            this.radioNo = new System.Windows.Forms.RadioButton();
            this.tbStartVal = new System.Windows.Forms.TextBox();
            this.startVal = new System.Windows.Forms.Label();
            this.lblSettings = new System.Windows.Forms.Label();
            this.tbStartingValue = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnGo = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.dataGrid = new System.Windows.Forms.DataGrid();
            this.btnSelectParts = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnRetrieve = new System.Windows.Forms.Button();
            this.btnRename = new System.Windows.Forms.Button();
            this.btnCopy = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.btnOpenHelp = new System.Windows.Forms.Button();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.group.SuspendLayout();
            this.pnIgnoreAssemblies.SuspendLayout();
            this.pnUseValidChar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbPermSettings
            // 
            this.cmbPermSettings.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPermSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbPermSettings.Location = new System.Drawing.Point(130, 19);
            this.cmbPermSettings.Name = "comboPermSettings";
            this.cmbPermSettings.Size = new System.Drawing.Size(140, 24);
            this.cmbPermSettings.Sorted = true;
            this.cmbPermSettings.TabIndex = 2;
            // 
            // tbSettingsCopyName
            // 
            this.tbSettingsCopyName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbSettingsCopyName.Location = new System.Drawing.Point(340, 20);
            this.tbSettingsCopyName.Name = "tbSettingsCopyName";
            this.tbSettingsCopyName.Size = new System.Drawing.Size(140, 23);
            this.tbSettingsCopyName.TabIndex = 4;
            // 
            // group
            // 
            this.group.Controls.Add(this.pnIgnoreAssemblies);
            this.group.Controls.Add(this.pnUseValidChar);
            this.group.Controls.Add(this.radioYes);
            this.group.Controls.Add(this.radioNo);
            this.group.Controls.Add(this.tbStartVal);
            this.group.Controls.Add(this.startVal);
            this.group.Controls.Add(this.lblSettings);
            this.group.Controls.Add(this.tbStartingValue);
            this.group.Controls.Add(this.lblName);
            this.group.Controls.Add(this.btnDown);
            this.group.Controls.Add(this.btnGo);
            this.group.Controls.Add(this.btnRemove);
            this.group.Controls.Add(this.btnAdd);
            this.group.Controls.Add(this.dataGrid);
            this.group.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.group.Location = new System.Drawing.Point(6, 67);
            this.group.Name = "group";
            this.group.Size = new System.Drawing.Size(552, 372);
            this.group.TabIndex = 5;
            this.group.TabStop = false;
            this.group.Text = " Settings ";
            // 
            // pnIgnoreAssemblies
            // 
            this.pnIgnoreAssemblies.Controls.Add(this.radioYesIgnoreAssemblies);
            this.pnIgnoreAssemblies.Controls.Add(this.radioNoIgnoreAssemblies);
            this.pnIgnoreAssemblies.Controls.Add(this.labelIgnoreAssemblies);
            this.pnIgnoreAssemblies.Location = new System.Drawing.Point(6, 317);
            this.pnIgnoreAssemblies.Name = "pnIgnoreAssemblies";
            this.pnIgnoreAssemblies.Size = new System.Drawing.Size(268, 27);
            this.pnIgnoreAssemblies.TabIndex = 14;
            // 
            // radioYesIgnoreAssemblies
            // 
            this.radioYesIgnoreAssemblies.AutoSize = true;
            this.radioYesIgnoreAssemblies.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.radioYesIgnoreAssemblies.Location = new System.Drawing.Point(186, 3);
            this.radioYesIgnoreAssemblies.Name = "radioYesIgnoreAssemblies";
            this.radioYesIgnoreAssemblies.Size = new System.Drawing.Size(43, 17);
            this.radioYesIgnoreAssemblies.TabIndex = 2;
            this.radioYesIgnoreAssemblies.Text = "Yes";
            this.radioYesIgnoreAssemblies.UseVisualStyleBackColor = true;
            // 
            // radioNoIgnoreAssemblies
            // 
            this.radioNoIgnoreAssemblies.AutoSize = true;
            this.radioNoIgnoreAssemblies.Checked = true;
            this.radioNoIgnoreAssemblies.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.radioNoIgnoreAssemblies.Location = new System.Drawing.Point(141, 3);
            this.radioNoIgnoreAssemblies.Name = "radioNoIgnoreAssemblies";
            this.radioNoIgnoreAssemblies.Size = new System.Drawing.Size(39, 17);
            this.radioNoIgnoreAssemblies.TabIndex = 1;
            this.radioNoIgnoreAssemblies.TabStop = true;
            this.radioNoIgnoreAssemblies.Text = "No";
            this.radioNoIgnoreAssemblies.UseVisualStyleBackColor = true;
            // 
            // labelIgnoreAssemblies
            // 
            this.labelIgnoreAssemblies.AutoSize = true;
            this.labelIgnoreAssemblies.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelIgnoreAssemblies.Location = new System.Drawing.Point(7, 5);
            this.labelIgnoreAssemblies.Name = "labelIgnoreAssemblies";
            this.labelIgnoreAssemblies.Size = new System.Drawing.Size(78, 13);
            this.labelIgnoreAssemblies.TabIndex = 0;
            this.labelIgnoreAssemblies.Text = "Ignore Assembly";
            // 
            // pnUseValidChar
            // 
            this.pnUseValidChar.Controls.Add(this.radioYesUseValidChars);
            this.pnUseValidChar.Controls.Add(this.radioNoUseValidChars);
            this.pnUseValidChar.Controls.Add(this.labelUseValidChars);
            this.pnUseValidChar.Location = new System.Drawing.Point(6, 287);
            this.pnUseValidChar.Name = "pnSecondaryControl";
            this.pnUseValidChar.Size = new System.Drawing.Size(268, 27);
            this.pnUseValidChar.TabIndex = 13;
            // 
            // radioYesUseValidChars
            // 
            this.radioYesUseValidChars.AutoSize = true;
            this.radioYesUseValidChars.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.radioYesUseValidChars.Location = new System.Drawing.Point(186, 5);
            this.radioYesUseValidChars.Name = "radioYesUseValidChars";
            this.radioYesUseValidChars.Size = new System.Drawing.Size(43, 17);
            this.radioYesUseValidChars.TabIndex = 2;
            this.radioYesUseValidChars.TabStop = true;
            this.radioYesUseValidChars.Text = "Yes";
            this.radioYesUseValidChars.UseVisualStyleBackColor = true;
            // 
            // radioNoUseValidChars
            // 
            this.radioNoUseValidChars.AutoSize = true;
            this.radioNoUseValidChars.Checked = true;
            this.radioNoUseValidChars.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.radioNoUseValidChars.Location = new System.Drawing.Point(141, 5);
            this.radioNoUseValidChars.Name = "radioNoUseValidChars";
            this.radioNoUseValidChars.Size = new System.Drawing.Size(39, 17);
            this.radioNoUseValidChars.TabIndex = 1;
            this.radioNoUseValidChars.TabStop = true;
            this.radioNoUseValidChars.Text = "No";
            this.radioNoUseValidChars.UseVisualStyleBackColor = true;
            // 
            // labelUseValidChars
            // 
            this.labelUseValidChars.AutoSize = true;
            this.labelUseValidChars.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelUseValidChars.Location = new System.Drawing.Point(7, 7);
            this.labelUseValidChars.Name = "labelUseValidChars";
            this.labelUseValidChars.Size = new System.Drawing.Size(100, 13);
            this.labelUseValidChars.TabIndex = 0;
            this.labelUseValidChars.Text = "Use Valid For Numbering?";
            // 
            // radioYes
            // 
            this.radioYes.AutoSize = true;
            this.radioYes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioYes.Location = new System.Drawing.Point(192, 347);
            this.radioYes.Name = "radioYes";
            this.radioYes.Size = new System.Drawing.Size(43, 17);
            this.radioYes.TabIndex = 12;
            this.radioYes.Text = "Yes";
            this.radioYes.UseVisualStyleBackColor = true;
            // 
            // radioNo
            // 
            this.radioNo.AutoSize = true;
            this.radioNo.Checked = true;
            this.radioNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioNo.Location = new System.Drawing.Point(147, 347);
            this.radioNo.Name = "radioNo";
            this.radioNo.Size = new System.Drawing.Size(39, 17);
            this.radioNo.TabIndex = 11;
            this.radioNo.TabStop = true;
            this.radioNo.Text = "No";
            this.radioNo.UseVisualStyleBackColor = true;
            // 
            // tbStartVal
            // 
            this.tbStartVal.Location = new System.Drawing.Point(147, 258);
            this.tbStartVal.Name = "tbStartVal";
            this.tbStartVal.Size = new System.Drawing.Size(88, 23);
            this.tbStartVal.TabIndex = 10;
            // 
            // startVal
            // 
            this.startVal.AutoSize = true;
            this.startVal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.startVal.Location = new System.Drawing.Point(13, 263);
            this.startVal.Name = "startVal";
            this.startVal.Size = new System.Drawing.Size(94, 13);
            this.startVal.TabIndex = 9;
            this.startVal.Text = "Fixed Chars";
            // 
            // lblSettings
            // 
            this.lblSettings.AutoSize = true;
            this.lblSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSettings.Location = new System.Drawing.Point(13, 349);
            this.lblSettings.Name = "lblSettings";
            this.lblSettings.Size = new System.Drawing.Size(72, 13);
            this.lblSettings.TabIndex = 7;
            this.lblSettings.Text = "Zero Pad Singles?";
            // 
            // tbStartingValue
            // 
            this.tbStartingValue.Location = new System.Drawing.Point(147, 224);
            this.tbStartingValue.Name = "tbStartingValue";
            this.tbStartingValue.Size = new System.Drawing.Size(88, 23);
            this.tbStartingValue.TabIndex = 6;
            this.tbStartingValue.Text = "";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblName.Location = new System.Drawing.Point(13, 229);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(90, 13);
            this.lblName.TabIndex = 5;
            this.lblName.Text = "Starting Value:";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnDown
            // 
            this.btnDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDown.Location = new System.Drawing.Point(464, 109);
            this.btnDown.Name = "btnExit";
            this.btnDown.Size = new System.Drawing.Size(80, 23);
            this.btnDown.TabIndex = 4;
            this.btnDown.Text = "Bottom >";
            this.btnDown.Click += new System.EventHandler(this.btnLoadNext_Click);
            // 
            // btnGo
            // 
            this.btnGo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGo.Location = new System.Drawing.Point(464, 80);
            this.btnGo.Name = "btnGo";
            this.btnGo.Size = new System.Drawing.Size(80, 23);
            this.btnGo.TabIndex = 3;
            this.btnGo.Text = "Down";
            this.btnGo.Click += new System.EventHandler(this.btnLoadPrevious_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRemove.Location = new System.Drawing.Point(465, 51);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(79, 23);
            this.btnRemove.TabIndex = 2;
            this.btnRemove.Text = "Remove";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdd.Location = new System.Drawing.Point(465, 22);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(79, 23);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "Add";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // dataGrid
            // 
            this.dataGrid.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGrid.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.dataGrid.CaptionVisible = false;
            this.dataGrid.DataMember = "";
            this.dataGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGrid.Location = new System.Drawing.Point(16, 22);
            this.dataGrid.Name = "dataGrid";
            this.dataGrid.Size = new System.Drawing.Size(442, 186);
            this.dataGrid.TabIndex = 0;
            // 
            // btnSelectParts
            // 
            this.btnSelectParts.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelectParts.Location = new System.Drawing.Point(6, 456);
            this.btnSelectParts.Name = "btnSelectParts";
            this.btnSelectParts.Size = new System.Drawing.Size(100, 25);
            this.btnSelectParts.TabIndex = 6;
            this.btnSelectParts.Text = "Select Parts";
            this.btnSelectParts.Click += new System.EventHandler(this.performNumbering);
            // 
            // btnReset
            // 
            this.btnReset.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReset.Location = new System.Drawing.Point(112, 456);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(100, 25);
            this.btnReset.TabIndex = 7;
            this.btnReset.Text = "Create DGN";
            this.btnReset.Click += new System.EventHandler(this.createReports);
            // 
            // btnExit
            // 
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExit.Location = new System.Drawing.Point(458, 456);
            this.btnExit.Name = "Close";
            this.btnExit.Size = new System.Drawing.Size(100, 25);
            this.btnExit.TabIndex = 8;
            this.btnExit.Text = "Close";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnRetrieve
            // 
            this.btnRetrieve.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRetrieve.Location = new System.Drawing.Point(8, 19);
            this.btnRetrieve.Name = "btnRetrieve";
            this.btnRetrieve.Size = new System.Drawing.Size(55, 24);
            this.btnRetrieve.TabIndex = 9;
            this.btnRetrieve.Text = "Save";
            this.btnRetrieve.Click += new System.EventHandler(this.retrieveSetting);
            // 
            // btnRename
            // 
            this.btnRename.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRename.Location = new System.Drawing.Point(69, 19);
            this.btnRename.Name = "btnRename";
            this.btnRename.Size = new System.Drawing.Size(55, 24);
            this.btnRename.TabIndex = 10;
            this.btnRename.Text = "Rename";
            this.btnRename.Click += new System.EventHandler(this.loadSetting);
            // 
            // btnCopy
            // 
            this.btnCopy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCopy.Location = new System.Drawing.Point(278, 20);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(56, 24);
            this.btnCopy.TabIndex = 11;
            this.btnCopy.Text = "Save As";
            this.btnCopy.Click += new System.EventHandler(this.saveAsSetting);
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox4.Controls.Add(this.btnOpenHelp);
            this.groupBox4.Controls.Add(this.btnCopy);
            this.groupBox4.Controls.Add(this.btnRetrieve);
            this.groupBox4.Controls.Add(this.tbSettingsCopyName);
            this.groupBox4.Controls.Add(this.btnRename);
            this.groupBox4.Controls.Add(this.cmbPermSettings);
            this.groupBox4.Location = new System.Drawing.Point(6, 3);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(552, 58);
            this.groupBox4.TabIndex = 9;
            this.groupBox4.TabStop = false;
            // 
            // btnOpenHelp
            // 
            this.btnOpenHelp.Location = new System.Drawing.Point(488, 19);
            this.btnOpenHelp.Name = "btnOpenHelp";
            this.btnOpenHelp.Size = new System.Drawing.Size(56, 24);
            this.btnOpenHelp.TabIndex = 12;
            this.btnOpenHelp.Text = "Help";
            this.btnOpenHelp.UseVisualStyleBackColor = true;
            this.btnOpenHelp.Click += new System.EventHandler(this.btnOpenHelp_Click);
            // 
            // DesignGroupNumbering
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(565, 490);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnSelectParts);
            this.Controls.Add(this.group);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "DesignGroupNumbering";
            this.Text = "CS Design Group Numbering";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Main_Formclosing);
            this.Load += new System.EventHandler(this.Common_Load);
            this.group.ResumeLayout(false);
            this.group.PerformLayout();
            this.pnIgnoreAssemblies.ResumeLayout(false);
            this.pnIgnoreAssemblies.PerformLayout();
            this.pnUseValidChar.ResumeLayout(false);
            this.pnUseValidChar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// CLOSE THE FORM (BUT NOT PROGRAM)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExit_Click(Object sender, System.EventArgs e) {
            // Closing raises FormClosed, which unregisters the Tekla events in Main_Formclosing.
            this.Close();
        }

        /// <summary>
        /// READ PATHS FOR DESIGN GROUP FILES
        /// </summary>
        /// <param name="permSettingsAreVisible"></param>
        /// <returns></returns>
        private List<string> retrieveAllModelDGNPaths(bool permSettingsAreVisible) {
            List<string> allModelDGNPaths = new List<string>();
            // Only FindFileSettings passes true; Common_Load passes false, so the list given to
            // FormatSettingsTable leaves out the attributes folder.
            if (permSettingsAreVisible) {
                allModelDGNPaths.Add(this.defaultSettingsPath);
            }
            // The model's devlib folder is always included, whether or not it exists; missing
            // folders are skipped when scanning.
            allModelDGNPaths.Add(this.tslModelInfo.ModelPath + @"\devlib");
            // Option folders are appended in this order, and each is added only if the exact
            // string is not already in the list.
            updatePathsFromAdvancedOptions(allModelDGNPaths, "XS_DOTNET_DGN_PATHS");
            updatePathsFromAdvancedOptions(allModelDGNPaths, "XS_FIRM");
            updatePathsFromAdvancedOptions(allModelDGNPaths, "XS_SYSTEM");
            return allModelDGNPaths;
        }

        /// <summary>
        /// READ ALL ADVANCED OPTIONS PATHS
        /// </summary>
        /// <param name="allModelDGNPaths"></param>
        /// <param name="advOpt"></param>
        private void updatePathsFromAdvancedOptions(List<string> allModelDGNPaths, string advOpt) {
            string advOptValue = "";
            // Returns whether the option exists; advOptValue then holds its raw text.
            bool foundPaths = Tekla.Structures.TeklaStructuresSettings.GetAdvancedOption(advOpt, ref advOptValue);
            if (foundPaths && advOptValue != string.Empty) {
                // Splits on semicolons and drops empty pieces, so "C:\a;;C:\b;" yields two
                // folders. The Contains check compares exact strings, so the same folder written
                // in two ways is kept twice.
                string[] DGNPaths = advOptValue.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string path in DGNPaths) {
                    if (!allModelDGNPaths.Contains(path)) {
                        allModelDGNPaths.Add(path);
                    }
                }
            }
        }

        /// <summary>
        /// FIND SETTINGS FILES
        /// </summary>
        private void FindFileSettings() {
            // CLEAR COMBOBOX BEFORE ADDING ITEMS
            if (cmbPermSettings.Items.Count > 0) {
                // Empties the dropdown so that rescanning does not duplicate names.
                cmbPermSettings.Items.Clear();
            }

            // CALL THIS GLOBALLY - I NEED TO KNOW THE FILE PATHS LATER
            this.lstAllModelDGNPaths = retrieveAllModelDGNPaths(true);

            // STORE FILENAMES WITHOUT EXTENSIONS
            fileDescriptionKeyVal = new Dictionary<string, string>();
            // Folders are scanned in list order, and a name found in more than one folder keeps
            // the first folder it was found in.
            foreach (string path in this.lstAllModelDGNPaths) {
                // Folders that do not exist are skipped without error.
                if (System.IO.Directory.Exists(path)) {
                    // START WITH PATH FIRST
                    DirectoryInfo dirInfo = new DirectoryInfo(path);
                    // Windows matching here is case-insensitive, so the checks below filter the
                    // results again.
                    FileInfo[] allFiles = dirInfo.GetFiles("*" + ProgramExtension);
                    foreach (FileInfo fileInfo in allFiles) {
                        // ONLY FIND .TSDGN FILES - MAKE SURE THEY ARE NOT OTHER FILES, SUCH AS .BACKUP
                        bool nameEndIsTSDGN = fileInfo.Name.EndsWith(ProgramExtension);
                        // IndexOf finds the first ".tsdgn"; the test below requires that first
                        // match to sit at the very end of the name.
                        int posTSDGN = fileInfo.Name.IndexOf(ProgramExtension, 0);
                        // Empty files are ignored.
                        if (fileInfo.Length > 0) {
                            // For "standard.tsdgn" the length is 14, the extension is 6 and the
                            // position is 8 = 14 - 6, so it is accepted. "a.tsdgn.tsdgn" fails
                            // because its first match is at 1. Both comparisons are
                            // case-sensitive, so "STANDARD.TSDGN" is skipped.
                            if (nameEndIsTSDGN && fileInfo.Name.Length - ProgramExtension.Length == posTSDGN) {
                                string kafName = fileInfo.Name.Substring(0, posTSDGN);  // CHOP OFF EXTENSION AT THE END
                                // Names with no letter or digit are skipped, and a repeated name
                                // keeps its earlier folder.
                                if (isValidDescription(kafName) && !fileDescriptionKeyVal.ContainsKey(kafName)) {
                                    fileDescriptionKeyVal.Add(kafName, path);       // STORE IN GLOBAL VARIABLE
                                }
                            }
                        }
                    }
                }
            }

            // ITERATE THROUGH LIST TO ADD NAME TO COMBOBOX
            foreach (string fileSettings in fileDescriptionKeyVal.Keys) {
                // The dropdown is Sorted, so names appear alphabetically rather than in folder
                // order.
                cmbPermSettings.Items.Add(fileSettings);
            }
        }

        /// <summary>
        /// INTIALISE COMPONENT
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Common_Load(Object sender, System.EventArgs e) {
            // PROVIDE A DEFAULT SETTINGS NAME
            if (this.tbSettingsCopyName.Text == "") {
                // Gives Save As a name so it can be used without typing one first.
                this.tbSettingsCopyName.Text = DefaultSettingsName;
            }

            // INIT PROGRAM OBJECTS IN MAIN APPLICATION CODE
            this.mainCode = new DGNControl();
            // Gives DGNControl a reference back to this form.
            this.mainCode.SetMainForm(this);

            // The table must be formatted and bound before any settings file is loaded, because
            // LoadSettings fills this table.
            this.mainCode.FormatSettingsTable(ref this.dataTableSettings, retrieveAllModelDGNPaths(false));
            this.mainCode.CreateSettingsTable(ref this.dataTableSettings, ref this.dataGrid);
            // Builds fileDescriptionKeyVal, which the default lookup below depends on.
            FindFileSettings();

            // LOAD DEFAULTS FROM THIS FILE IF IT EXISTS
            if (this.fileDescriptionKeyVal.ContainsKey(DefaultSettingsName)) {
                string filePath = this.fileDescriptionKeyVal[DefaultSettingsName];
                // Rebuilds the full file path from the folder found during the scan.
                string filePathTSDGN = Path.Combine(filePath, DefaultSettingsName + ProgramExtension);
                // Rechecks for the file, since it may be gone between the scan and this point.
                if (File.Exists(filePathTSDGN)) {
                    // CREATE DEFAULT TEMPORARY VARIABLES
                    string temporaryStartingValue = "";
                    string temporaryFixedChars = "";
                    bool temporaryUseFixedChars = false;
                    bool temporaryNumberAssemblies = false;
                    bool temporaryZeroPad = false;

                    // RETRIEVE SETTINGS FROM FILE
                    this.mainCode.LoadSettings(filePath, DefaultSettingsName, this.dataTableSettings,
                        ref temporaryStartingValue, ref temporaryFixedChars, ref temporaryUseFixedChars,
                        ref temporaryNumberAssemblies, ref temporaryZeroPad);

                    // STORE THE CHANGES TO THE FORM AS APPROPRIATE
                    updateTheSettingsOnForm(temporaryStartingValue, temporaryFixedChars,
                        temporaryUseFixedChars, temporaryNumberAssemblies, temporaryZeroPad);

                    // Selecting it makes a later Save overwrite this default.
                    this.cmbPermSettings.SelectedItem = DefaultSettingsName;
                }
            }

            // Sets up help if a help file can be found; otherwise the Help button does nothing.
            openHelp();

            // INIT EVENTS
            this.teklaEvents = new Tekla.Structures.Model.Events();
            // Closes this dialog when Tekla Structures exits.
            this.teklaEvents.TeklaStructuresExit += new Tekla.Structures.Model.Events.TeklaStructuresExitDelegate(teklaEvents_TeklaStructuresExit);
            this.teklaEvents.Register();
        }

        /// <summary>
        /// Adds a row with placeholder text in the first three columns and false in the fourth, so
        /// the table needs at least four columns and a fourth column that accepts a bool.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e) {
            System.Data.DataRow drv;
            drv = dataTableSettings.NewRow();
            DGNRow = drv;
            DGNRow[0] = "Wait 2 Seconds..." ;
            DGNRow[1] = "Prefix Attribute";
            DGNRow[2] = "XS_Program Attribute";
            DGNRow[3] = false;
            this.dataTableSettings.Rows.Add(DGNRow);
        }

        /// <summary>
        /// Removes the table row at the grid's current index.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e) {
            //MAKE SURE THERE ARE ROWS
            if (this.dataGrid.CurrentRowIndex >= 0) {
                // CurrentRowIndex is -1 when the grid has no current row, which the check above
                // excludes.
                dataTableSettings.Rows.RemoveAt(dataGrid.CurrentRowIndex);
            }
        }

        /// <summary>
        /// Handler for the Create DGN button.
        /// </summary>
        private void createReports(object sender, EventArgs e) {
            // The previous cursor is saved and restored at the end of the run.
            Cursor curCursor = this.Cursor;           //KEEP TO REVERT BACK TO CURRENT STATE - IE BUSY HOURGLASS
            this.Cursor = Cursors.WaitCursor;       //INFORM USER THAT DATA IS BEING RETRIEVED

            // CHANGES TO PROGRESS BAR
            this.pf = new ProgressForm();
            this.pf.SetProgressBarMessage("Gathering Data For Report - Please Wait...");
            this.pf.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.pf.TopMost = true;
            // Shown without an owner, unlike the numbering run below.
            this.pf.Show();

            // Must run first, because GroupSelectedParts reads zeroPad and numberAssemblies from
            // the fields it sets.
            GetUserSettings();      // GATHER USER SETTINGS
            this.mainCode.GroupSelectedParts(this.dataTableSettings, this.zeroPad, this.numberAssemblies);      // ENSURE PARTS ARE UNIQUELY IDENTIFIABLE

            // Runs only after the parts have been grouped by the call above.
            this.mainCode.CreateDGNReport();  //CALL FUNCTION TO WALK TABLE CREATING FILES PER ROW

            this.Cursor = curCursor;
            this.pf.Close();
        }

        /// <summary>
        /// Handler for the Select Parts button.
        /// </summary>
        private void performNumbering(object sender, EventArgs e) {
            Cursor curCursor = this.Cursor;           //KEEP TO REVERT BACK TO CURRENT STATE - IE BUSY HOURGLASS
            this.Cursor = Cursors.WaitCursor;       //INFORM USER THAT DATA IS BEING RETRIEVED

            // CHANGES TO PROGRESS BAR
            this.pf = new ProgressForm();
            this.pf.SetProgressBarMessage("Preparing Data For Numbering - Please Wait...");
            this.pf.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.pf.TopMost = true;
            this.pf.Show(this); // WORKS FINE - DIFFERENT BECAUSE WE WANT Z-ORDERING

            GetUserSettings();      // GATHER USER SETTINGS
            // The valid characters are loaded only when Yes is chosen under Use Valid For
            // Numbering.
            if (this.useFixedChars) {
                this.mainCode.LoadValidCharsForNumbering();
            }
            this.mainCode.GroupSelectedParts(this.dataTableSettings, this.zeroPad, this.numberAssemblies);      // ENSURE PARTS ARE UNIQUELY IDENTIFIABLE
            // Numbers the parts grouped by the call above, passing the starting value parsed into
            // perspectiveDistance together with the fixed characters and flags.
            this.mainCode.PerformNumbering(this.dataTableSettings, this.perspectiveDistance, this.fixedChars,
                this.useFixedChars, this.numberAssemblies, this.zeroPad);    // SERIALLY NUMBER THE PARTS

            this.Cursor = curCursor;
            this.pf.Close();
        }

        /// <summary>
        /// GET USER SETTINGS
        /// </summary>
        public void GetUserSettings() {
            // Parses with the current culture, so "12.5" gives 12.5, while "abc" or an empty box
            // gives 0.
            double.TryParse(this.tbStartingValue.Text, out this.perspectiveDistance);
            this.fixedChars = this.tbStartVal.Text;
            this.useFixedChars = radioYesUseValidChars.Checked;
            // numberAssemblies becomes true when Yes is checked in the Ignore Assembly panel.
            this.numberAssemblies = radioYesIgnoreAssemblies.Checked;
            this.zeroPad = this.radioYes.Checked;
        }

        /// <summary>
        /// SAVE SETTINGS UNDER THE SELECTED NAME
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void retrieveSetting(object sender, EventArgs e) {
            // GET CURRENT SETTINGS TO STORE IN SELECTED FILE
            int cntRetrieve = this.cmbPermSettings.Items.Count;
            // The test does not depend on loop, so the outcome is the same as one test: save when
            // an item is selected, otherwise warn. An empty dropdown skips the loop and warns.
            for (int loop = 0; loop < cntRetrieve; loop++) {
                if (this.cmbPermSettings.SelectedIndex >= 0) {
                    // Writes into the model attributes folder, and updateSettings then repoints
                    // this name's dictionary entry to that folder.
                    updateSettings(defaultSettingsPath, this.cmbPermSettings.Items[cmbPermSettings.SelectedIndex].ToString());
                    return;
                }
            }

            // NO SELECTION HAS BEEN MADE
            MessageBox.Show("Select A Name From The DropDown List", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// SAVE SETTING
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void saveAsSetting(object sender, EventArgs e) {
            // SAVE THESE SETTINGS, OR WARN THE USER
            if (isValidDescription(tbSettingsCopyName.Text)) {
                // Only the letter-or-digit test in isValidDescription is applied to the name.
                updateSettings(defaultSettingsPath, this.tbSettingsCopyName.Text);
            }
            else {
                MessageBox.Show("You May Not Use Any Reserved Words.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// CHECK THAT THE NAME HOLDS AT LEAST ONE LETTER OR DIGIT
        /// </summary>
        /// <param name="TextEntered"></param>
        /// <returns></returns>
        private bool isValidDescription(string TextEntered) {
            // Returns true at the first letter or digit: "a-1" is valid, while "---" and "" are
            // not.
            for (int index = 0; index < TextEntered.Length; index++) {
                if (char.IsLetterOrDigit(TextEntered[index])) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// UPDATE SETTINGS ON CURRENT MODEL
        /// </summary>
        /// <param name="temporaryStartingValue"></param>
        /// <param name="temporaryFixedChars"></param>
        /// <param name="temporaryUseFixedChars"></param>
        /// <param name="temporaryNumberAssemblies"></param>
        /// <param name="temporaryZeroPad"></param>
        private void updateTheSettingsOnForm(string temporaryStartingValue, string temporaryFixedChars, bool temporaryUseFixedChars, bool temporaryNumberAssemblies, bool temporaryZeroPad) {
            this.tbStartingValue.Text = temporaryStartingValue;
            this.tbStartVal.Text = temporaryFixedChars;
            // Each Yes/No pair shares a container, so checking one button clears its partner.
            if (temporaryZeroPad) {
                this.radioYes.Checked = true;
            }
            else {
                this.radioNo.Checked = true;
            }

            if (temporaryUseFixedChars) {
                this.radioYesUseValidChars.Checked = true;
            }
            else {
                this.radioNoUseValidChars.Checked = true;
            }

            if (temporaryNumberAssemblies) {
                this.radioYesIgnoreAssemblies.Checked = true;
            }
            else {
                this.radioNoIgnoreAssemblies.Checked = true;
            }
        }

        /// <summary>
        /// SAVE SETTINGS TO FILE
        /// </summary>
        /// <param name="selectedPath"></param>
        /// <param name="selectedSettings"></param>
        private void updateSettings(string selectedPath, string selectedSettings) {
            // DGNControl writes the grid table and the current form values; a false result leaves
            // the dictionary and dropdown unchanged.
            if (!this.mainCode.SaveSettings(selectedPath, selectedSettings, this.dataTableSettings,
                                           this.tbStartingValue.Text, this.tbStartVal.Text,
                                           this.radioYesUseValidChars.Checked, this.radioYesIgnoreAssemblies.Checked, this.radioYes.Checked
                                          )
            ) {
                MessageBox.Show("Problem Saving Default Settings", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else {
                // For a new name, Items.Add returns its position in the sorted list, which is then
                // selected.
                if (!fileDescriptionKeyVal.ContainsKey(selectedSettings)) {
                    fileDescriptionKeyVal.Add(selectedSettings, selectedPath);
                    int curPos = this.cmbPermSettings.Items.Add(selectedSettings);
                    this.cmbPermSettings.SelectedIndex = curPos;
                }
                else {
                    // For an existing name, the entry now points at the folder just written, so
                    // later loads read the saved copy.
                    fileDescriptionKeyVal[selectedSettings] = selectedPath;
                    this.cmbPermSettings.SelectedItem = selectedSettings;
                }
                // Keeps the save-as box in step with the name just saved.
                this.tbSettingsCopyName.Text = selectedSettings;
            }
        }

        /// <summary>
        /// LOAD SELECTED SETTING
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void loadSetting(object sender, EventArgs e) {
            // Handler for btnRename's click: it loads the selected settings file into the table
            // and form.
            int selectedIndex = this.cmbPermSettings.SelectedIndex;
            // Does nothing when nothing is selected or no settings files were found.
            if (selectedIndex >= 0 && this.fileDescriptionKeyVal.Count > 0) {
                string selectedSetting = this.cmbPermSettings.SelectedItem.ToString();
                string selectedPath;
                if (this.fileDescriptionKeyVal.ContainsKey(selectedSetting)) {
                    selectedPath = this.fileDescriptionKeyVal[selectedSetting];
                    string filePath = System.IO.Path.Combine(selectedPath, selectedSetting + ProgramExtension);
                    // A file missing from disk is skipped without a message.
                    if (System.IO.File.Exists(filePath)) {
                        string strStartingValue = "";
                        string strFixedChars = "";
                        bool blUseFixedChars = false;
                        bool blNumberAssemblies = false;
                        bool blZeroValues = false;

                        // LoadSettings fills the table and returns the remaining values through
                        // the ref variables, which start at these defaults.
                        this.mainCode.LoadSettings(selectedPath, selectedSetting, this.dataTableSettings, ref strStartingValue, ref strFixedChars, ref blUseFixedChars, ref blNumberAssemblies, ref blZeroValues);
                        this.tbSettingsCopyName.Text = selectedSetting;
                        updateTheSettingsOnForm(strStartingValue, strFixedChars, blUseFixedChars, blNumberAssemblies, blZeroValues);
                    }
                }
            }
        }

        /// <summary>
        /// Handler for btnGo: swaps the current row with the row at the index before it.
        /// </summary>
        private void btnLoadPrevious_Click(object sender, EventArgs e) {
            // ONLY MOVE WHEN NOT FIRST
            if (this.dataGrid.CurrentRowIndex > 0) {
                // Row 0 is excluded by the check above, and -1 means no current row.
                this.mainCode.SwapRow(this.dataTableSettings, this.dataGrid.CurrentRowIndex, this.dataGrid.CurrentRowIndex - 1);
            }
        }

        /// <summary>
        /// Handler for btnDown: swaps the current row with the row at the index after it.
        /// </summary>
        private void btnLoadNext_Click(object sender, EventArgs e) {
            // ONLY MOVE WHEN NOT LAST
            if (this.dataGrid.CurrentRowIndex >= 0 && this.dataGrid.CurrentRowIndex + 1 < this.dataTableSettings.Rows.Count) {
                this.mainCode.SwapRow(this.dataTableSettings, this.dataGrid.CurrentRowIndex, this.dataGrid.CurrentRowIndex + 1);
            }
        }

        private void Main_Formclosing(object sender, FormClosedEventArgs e) {
            try {
                // The field is null if the form closes before Common_Load has run.
                if (this.teklaEvents != null) {
                    this.teklaEvents.UnRegister();
                }
            }
            catch (Exception) {
                //just to catch the exception if the events are not unregistered correctly
            }
        }

        /// <summary>
        /// OPEN THE HELP
        /// </summary>
        private void openHelp() {
            // SIMPLE MAIN METHOD - FIRST PATH WINS OUT
            string xsHelpPath = string.Empty;
            // The first folder that holds the help file wins: XSHELP, then XS_HELP_PATH, then
            // Help/English under XSPROFDIR.
            pelnovel.Misc.GetTeklaAdvancedOption("XSHELP", ref xsHelpPath);
            string htmlHelpPath = Path.Combine(xsHelpPath, htmHelpFile);
            if (!File.Exists(htmlHelpPath)) {
                pelnovel.Misc.GetTeklaAdvancedOption("XS_HELP_PATH", ref xsHelpPath);
                htmlHelpPath = Path.Combine(xsHelpPath, htmHelpFile);
            }
            if (!File.Exists(htmlHelpPath)) {
                pelnovel.Misc.GetTeklaAdvancedOption("XSPROFDIR", ref xsHelpPath);
                htmlHelpPath = Path.Combine(xsHelpPath, "Help/English");
                htmlHelpPath = Path.Combine(htmlHelpPath, htmHelpFile);
            }

            // STORE THE HELP NAMESPACE
            if (File.Exists(htmlHelpPath)) {
                // Enables F1 help for the form at the ML002 topic, and marks help as available for
                // btnOpenHelp_Click.
                this.helpProvider1.HelpNamespace = htmlHelpPath;
                this.helpProvider1.SetHelpNavigator(this, HelpNavigator.Topic);
                this.helpProvider1.SetHelpKeyword(this, htmHelpTopic);
                this.helpProvider1.SetShowHelp(this, true);
            }
        }

        /// <summary>
        /// OPEN HELP IN A NEW FORM
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOpenHelp_Click(object sender, EventArgs e) {
            // OPEN UP A NEW HELP FILE, AS BEING NON-MODAL MEANS IT INTERACTS WITH TEKLA STRUCTURES
            if (!string.IsNullOrEmpty(this.helpProvider1.HelpNamespace) && this.helpProvider1.GetShowHelp(this)) {
                // Opens the help only if openHelp found a file and enabled help for this form.
                Help.ShowHelp(this, this.helpProvider1.HelpNamespace, htmHelpTopic);
            }
        }

        /// <summary>
        /// Closing here also unregisters the events through Main_Formclosing.
        /// </summary>
        private void teklaEvents_TeklaStructuresExit() {
            this.Close();
        }

        #endregion
    }
}
