/*
 * Runs a small dialog that stays on top, works against a running Tekla Structures model, and
 * measures between two picked points or between the start and end of one picked beam. It shows the
 * coordinates, the distance, the differences along each axis and two angles. Picking runs on a
 * BackgroundWorker that repeats GetPoints and ShowResult until a pick throws an
 * ApplicationException whose message is "User interrupt". The mode buttons stop a busy worker by
 * running an interrupt macro and setting restartWorker, and the completion handler then starts the
 * worker again. The interrupt macro file is created on first use under the first XS_FIRM folder,
 * and the dialog closes itself when Tekla raises its exit event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Tekla.Structures.Model;
using Tekla.Structures.Geometry3d;
using System.Reflection;
using pelnovel;
using Tekla.Structures;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Dialog;
using Tekla.Structures.Dialog.UIControls;
using Model = Tekla.Structures.Model.Model; // pelnovel has a Model class too



namespace CS_Distance
{
    public class Form1 : ApplicationFormBase
    {

        // Tekla macro file name.
        const string MACRO_FILE_NAME = "CS_Distance_(ML030)_Interrupt.cs";

        // Delegate needed for closing the form.
        public delegate void CloseDialog();
        /// <summary>
        /// Bound to CloseMyDialog in the constructor; the Tekla exit handler calls it instead of
        /// calling Close directly.
        /// </summary>
        public CloseDialog closeDialogDelegate;

        /// <summary>
        /// Set by StopWorker when a busy worker is interrupted; RunWorkerCompleted reads it, clears
        /// it and starts the worker once more.
        /// </summary>
        bool restartWorker;
        /// <summary>
        /// Holds the Events object on which the exit handler was registered.
        /// </summary>
        public Tekla.Structures.Model.Events TSEvents { get; protected set; }

        /// <summary>
        /// Static cache for the MacroName getter; once it is non-null, the getter returns it
        /// without touching the file system again.
        /// </summary>
        private static string macroName;

        /// <summary>
        /// Used by the constructor to check that a Tekla model connection exists before anything
        /// else is wired up.
        /// </summary>
        private Tekla.Structures.Model.Model TeklaModel { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// 

        public Form1()
        {
            InitializeComponent();
            // InitializeComponent must run first, because the base form setup and the label
            // assignments below need the controls to exist.
            base.InitializeForm();
            installDateLabel.Text = "---";
            nameLabel.Text = pelnovel.Constants.GetTSVersion();

            // Check the connection
            TeklaModel = new Model();
            // Without a connection the dialog cannot pick anything, so the process ends with exit
            // code -1 after the message box is closed.
            if (!TeklaModel.GetConnectionStatus())
            {
                // Message
                // Ej ansluten till Tekla Strutures
                MessageBox.Show(pelnovel.Message_Strings.NOT_CONNECTED, pelnovel.Message_Strings.MESSAGEBOXERROR_STRING, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // Exit the application.
                Environment.Exit(-1);
                return;
            }

            // The delegate is created before the exit event is registered, so the handler never
            // sees it null.
            closeDialogDelegate = new CloseDialog(CloseMyDialog);

            TSEvents = new Tekla.Structures.Model.Events();
            TSEvents.TeklaStructuresExit += new Tekla.Structures.Model.Events.TeklaStructuresExitDelegate(Events_TeklaStructuresExit);
            // Register is called after the handler is attached, so the exit event is delivered to
            // Events_TeklaStructuresExit.
            TSEvents.Register();

        }

        private System.Windows.Forms.Label lengthLabel;
        private System.Windows.Forms.TextBox lengthTextBox;
        private System.Windows.Forms.Label diffXLabel;
        private System.Windows.Forms.TextBox diffXTextBox;
        private System.Windows.Forms.Label diffYLabel;
        private System.Windows.Forms.TextBox diffYTextBox;
        private System.Windows.Forms.Label diffZLabel;
        private System.Windows.Forms.TextBox diffZTextBox;
        private System.Windows.Forms.GroupBox angleGroupBox;
        private System.Windows.Forms.TextBox angleZTextBox;
        private System.Windows.Forms.Label angleZLabel;
        private System.Windows.Forms.TextBox angleXYTextBox;
        private System.Windows.Forms.Label angleXYLabel;
        private System.Windows.Forms.Label startPointLabel;
        private System.Windows.Forms.TextBox startXTextBox;
        private System.Windows.Forms.TextBox startYTextBox;
        private System.Windows.Forms.TextBox startZTextBox;
        private System.Windows.Forms.Label xHeaderLabel;
        private System.Windows.Forms.Label yHeaderLabel;
        private System.Windows.Forms.Label zHeaderLabel;
        private System.Windows.Forms.Label endPointLabel;
        private System.Windows.Forms.TextBox endXTextBox;
        private System.Windows.Forms.TextBox endYTextBox;
        private System.Windows.Forms.TextBox endZTextBox;
        private System.Windows.Forms.GroupBox pointsGroupBox;
        private System.Windows.Forms.GroupBox resultGroupBox;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage measureTabPage;
        private System.Windows.Forms.TabPage aboutTabPage;
        private System.Windows.Forms.PictureBox logoPictureBox;
        private System.Windows.Forms.Label nameLabel;
        private System.Windows.Forms.Label installDateLabel;
        private System.Windows.Forms.Label versionLabel;
        private System.Windows.Forms.Label licenseLabel;
        private System.Windows.Forms.Label versionValueLabel;
        private System.Windows.Forms.Label profileValueLabel;
        private System.Windows.Forms.Label profileLabel;
        private System.Windows.Forms.RadioButton beamButton;
        private System.Windows.Forms.RadioButton pointsButton;
        private System.Windows.Forms.Button button1;
        private IContainer components = null;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.lengthLabel = new System.Windows.Forms.Label();
            this.lengthTextBox = new System.Windows.Forms.TextBox();
            this.diffXLabel = new System.Windows.Forms.Label();
            this.diffXTextBox = new System.Windows.Forms.TextBox();
            this.diffYLabel = new System.Windows.Forms.Label();
            this.diffYTextBox = new System.Windows.Forms.TextBox();
            this.diffZLabel = new System.Windows.Forms.Label();
            this.diffZTextBox = new System.Windows.Forms.TextBox();
            this.angleGroupBox = new System.Windows.Forms.GroupBox();
            this.angleZTextBox = new System.Windows.Forms.TextBox();
            this.angleZLabel = new System.Windows.Forms.Label();
            this.angleXYTextBox = new System.Windows.Forms.TextBox();
            this.angleXYLabel = new System.Windows.Forms.Label();
            this.startPointLabel = new System.Windows.Forms.Label();
            this.startXTextBox = new System.Windows.Forms.TextBox();
            this.startYTextBox = new System.Windows.Forms.TextBox();
            this.startZTextBox = new System.Windows.Forms.TextBox();
            this.xHeaderLabel = new System.Windows.Forms.Label();
            this.yHeaderLabel = new System.Windows.Forms.Label();
            this.zHeaderLabel = new System.Windows.Forms.Label();
            this.endPointLabel = new System.Windows.Forms.Label();
            this.endXTextBox = new System.Windows.Forms.TextBox();
            this.endYTextBox = new System.Windows.Forms.TextBox();
            this.endZTextBox = new System.Windows.Forms.TextBox();
            this.pointsGroupBox = new System.Windows.Forms.GroupBox();
            this.resultGroupBox = new System.Windows.Forms.GroupBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.measureTabPage = new System.Windows.Forms.TabPage();
            this.button1 = new System.Windows.Forms.Button();
            this.profileValueLabel = new System.Windows.Forms.Label();
            this.profileLabel = new System.Windows.Forms.Label();
            this.beamButton = new System.Windows.Forms.RadioButton();
            this.pointsButton = new System.Windows.Forms.RadioButton();
            this.aboutTabPage = new System.Windows.Forms.TabPage();
            this.versionValueLabel = new System.Windows.Forms.Label();
            this.logoPictureBox = new System.Windows.Forms.PictureBox();
            this.nameLabel = new System.Windows.Forms.Label();
            this.installDateLabel = new System.Windows.Forms.Label();
            this.versionLabel = new System.Windows.Forms.Label();
            this.licenseLabel = new System.Windows.Forms.Label();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.angleGroupBox.SuspendLayout();
            this.pointsGroupBox.SuspendLayout();
            this.resultGroupBox.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.measureTabPage.SuspendLayout();
            this.aboutTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // lengthLabel
            // 
            this.structuresExtender.SetAttributeName(this.lengthLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.lengthLabel, null);
            this.lengthLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lengthLabel, null);
            this.lengthLabel.Location = new System.Drawing.Point(7, 31);
            this.lengthLabel.Name = "Label1";
            this.lengthLabel.Size = new System.Drawing.Size(71, 13);
            this.lengthLabel.TabIndex = 0;
            this.lengthLabel.Text = "Distance interrupt";
            // 
            // lengthTextBox
            // 
            this.structuresExtender.SetAttributeName(this.lengthTextBox, null);
            this.structuresExtender.SetAttributeTypeName(this.lengthTextBox, null);
            this.structuresExtender.SetBindPropertyName(this.lengthTextBox, null);
            this.lengthTextBox.Location = new System.Drawing.Point(86, 24);
            this.lengthTextBox.Name = "TextBox1";
            this.lengthTextBox.Size = new System.Drawing.Size(93, 20);
            this.lengthTextBox.TabIndex = 1;
            // 
            // diffXLabel
            // 
            this.structuresExtender.SetAttributeName(this.diffXLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.diffXLabel, null);
            this.diffXLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.diffXLabel, null);
            this.diffXLabel.Location = new System.Drawing.Point(7, 57);
            this.diffXLabel.Name = "Label2";
            this.diffXLabel.Size = new System.Drawing.Size(44, 13);
            this.diffXLabel.TabIndex = 2;
            this.diffXLabel.Text = "Distance";
            // 
            // diffXTextBox
            // 
            this.structuresExtender.SetAttributeName(this.diffXTextBox, null);
            this.structuresExtender.SetAttributeTypeName(this.diffXTextBox, null);
            this.structuresExtender.SetBindPropertyName(this.diffXTextBox, null);
            this.diffXTextBox.Location = new System.Drawing.Point(86, 50);
            this.diffXTextBox.Name = "TextBox3";
            this.diffXTextBox.Size = new System.Drawing.Size(91, 20);
            this.diffXTextBox.TabIndex = 3;
            // 
            // diffYLabel
            // 
            this.structuresExtender.SetAttributeName(this.diffYLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.diffYLabel, null);
            this.diffYLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.diffYLabel, null);
            this.diffYLabel.Location = new System.Drawing.Point(7, 83);
            this.diffYLabel.Name = "Label3";
            this.diffYLabel.Size = new System.Drawing.Size(44, 13);
            this.diffYLabel.TabIndex = 4;
            this.diffYLabel.Text = "Difference in +-Z";
            // 
            // diffYTextBox
            // 
            this.structuresExtender.SetAttributeName(this.diffYTextBox, null);
            this.structuresExtender.SetAttributeTypeName(this.diffYTextBox, null);
            this.structuresExtender.SetBindPropertyName(this.diffYTextBox, null);
            this.diffYTextBox.Location = new System.Drawing.Point(86, 76);
            this.diffYTextBox.Name = "TextBox5";
            this.diffYTextBox.Size = new System.Drawing.Size(91, 20);
            this.diffYTextBox.TabIndex = 5;
            // 
            // diffZLabel
            // 
            this.structuresExtender.SetAttributeName(this.diffZLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.diffZLabel, null);
            this.diffZLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.diffZLabel, null);
            this.diffZLabel.Location = new System.Drawing.Point(7, 109);
            this.diffZLabel.Name = "Label4";
            this.diffZLabel.Size = new System.Drawing.Size(44, 13);
            this.diffZLabel.TabIndex = 6;
            this.diffZLabel.Text = "Difference in +-Y";
            // 
            // diffZTextBox
            // 
            this.structuresExtender.SetAttributeName(this.diffZTextBox, null);
            this.structuresExtender.SetAttributeTypeName(this.diffZTextBox, null);
            this.structuresExtender.SetBindPropertyName(this.diffZTextBox, null);
            this.diffZTextBox.Location = new System.Drawing.Point(86, 102);
            this.diffZTextBox.Name = "TextBox7";
            this.diffZTextBox.Size = new System.Drawing.Size(91, 20);
            this.diffZTextBox.TabIndex = 7;
            // 
            // angleGroupBox
            // 
            this.structuresExtender.SetAttributeName(this.angleGroupBox, null);
            this.structuresExtender.SetAttributeTypeName(this.angleGroupBox, null);
            this.structuresExtender.SetBindPropertyName(this.angleGroupBox, null);
            this.angleGroupBox.Controls.Add(this.angleZTextBox);
            this.angleGroupBox.Controls.Add(this.angleZLabel);
            this.angleGroupBox.Controls.Add(this.angleXYTextBox);
            this.angleGroupBox.Controls.Add(this.angleXYLabel);
            this.angleGroupBox.Location = new System.Drawing.Point(201, 127);
            this.angleGroupBox.Name = "GroupBox1";
            this.angleGroupBox.Size = new System.Drawing.Size(233, 84);
            this.angleGroupBox.TabIndex = 8;
            this.angleGroupBox.TabStop = false;
            this.angleGroupBox.Text = "Angle";
            // 
            // angleZTextBox
            // 
            this.structuresExtender.SetAttributeName(this.angleZTextBox, null);
            this.structuresExtender.SetAttributeTypeName(this.angleZTextBox, null);
            this.structuresExtender.SetBindPropertyName(this.angleZTextBox, null);
            this.angleZTextBox.Location = new System.Drawing.Point(166, 50);
            this.angleZTextBox.Name = "TextBox24";
            this.angleZTextBox.Size = new System.Drawing.Size(48, 20);
            this.angleZTextBox.TabIndex = 3;
            // 
            // angleZLabel
            // 
            this.structuresExtender.SetAttributeName(this.angleZLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.angleZLabel, null);
            this.angleZLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.angleZLabel, null);
            this.angleZLabel.Location = new System.Drawing.Point(7, 57);
            this.angleZLabel.Name = "Label24";
            this.angleZLabel.Size = new System.Drawing.Size(149, 13);
            this.angleZLabel.TabIndex = 2;
            this.angleZLabel.Text = "Angle between +-Z and RadZ";
            // 
            // angleXYTextBox
            // 
            this.structuresExtender.SetAttributeName(this.angleXYTextBox, null);
            this.structuresExtender.SetAttributeTypeName(this.angleXYTextBox, null);
            this.structuresExtender.SetBindPropertyName(this.angleXYTextBox, null);
            this.angleXYTextBox.Location = new System.Drawing.Point(166, 24);
            this.angleXYTextBox.Name = "TextBox23";
            this.angleXYTextBox.Size = new System.Drawing.Size(48, 20);
            this.angleXYTextBox.TabIndex = 1;
            // 
            // angleXYLabel
            // 
            this.structuresExtender.SetAttributeName(this.angleXYLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.angleXYLabel, null);
            this.angleXYLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.angleXYLabel, null);
            this.angleXYLabel.Location = new System.Drawing.Point(7, 31);
            this.angleXYLabel.Name = "Label23";
            this.angleXYLabel.Size = new System.Drawing.Size(123, 13);
            this.angleXYLabel.TabIndex = 0;
            this.angleXYLabel.Text = "Angle between XY and RadZ";
            // 
            // startPointLabel
            // 
            this.structuresExtender.SetAttributeName(this.startPointLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.startPointLabel, null);
            this.startPointLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.startPointLabel, null);
            this.startPointLabel.Location = new System.Drawing.Point(7, 47);
            this.startPointLabel.Name = "Label4";
            this.startPointLabel.Size = new System.Drawing.Size(59, 13);
            this.startPointLabel.TabIndex = 10;
            this.startPointLabel.Text = "Coordinate";
            // 
            // startXTextBox
            // 
            this.structuresExtender.SetAttributeName(this.startXTextBox, null);
            this.structuresExtender.SetAttributeTypeName(this.startXTextBox, null);
            this.structuresExtender.SetBindPropertyName(this.startXTextBox, null);
            this.startXTextBox.Location = new System.Drawing.Point(71, 44);
            this.startXTextBox.Name = "TextBox9";
            this.startXTextBox.Size = new System.Drawing.Size(80, 20);
            this.startXTextBox.TabIndex = 11;
            // 
            // startYTextBox
            // 
            this.structuresExtender.SetAttributeName(this.startYTextBox, null);
            this.structuresExtender.SetAttributeTypeName(this.startYTextBox, null);
            this.structuresExtender.SetBindPropertyName(this.startYTextBox, null);
            this.startYTextBox.Location = new System.Drawing.Point(153, 44);
            this.startYTextBox.Name = "TextBox10";
            this.startYTextBox.Size = new System.Drawing.Size(80, 20);
            this.startYTextBox.TabIndex = 12;
            // 
            // startZTextBox
            // 
            this.structuresExtender.SetAttributeName(this.startZTextBox, null);
            this.structuresExtender.SetAttributeTypeName(this.startZTextBox, null);
            this.structuresExtender.SetBindPropertyName(this.startZTextBox, null);
            this.startZTextBox.Location = new System.Drawing.Point(235, 44);
            this.startZTextBox.Name = "TextBox11";
            this.startZTextBox.Size = new System.Drawing.Size(80, 20);
            this.startZTextBox.TabIndex = 13;
            // 
            // xHeaderLabel
            // 
            this.structuresExtender.SetAttributeName(this.xHeaderLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.xHeaderLabel, null);
            this.xHeaderLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.xHeaderLabel, null);
            this.xHeaderLabel.Location = new System.Drawing.Point(71, 28);
            this.xHeaderLabel.Name = "Label11";
            this.xHeaderLabel.Size = new System.Drawing.Size(36, 13);
            this.xHeaderLabel.TabIndex = 14;
            this.xHeaderLabel.Text = "Curr.X";
            // 
            // yHeaderLabel
            // 
            this.structuresExtender.SetAttributeName(this.yHeaderLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.yHeaderLabel, null);
            this.yHeaderLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.yHeaderLabel, null);
            this.yHeaderLabel.Location = new System.Drawing.Point(153, 28);
            this.yHeaderLabel.Name = "Label12";
            this.yHeaderLabel.Size = new System.Drawing.Size(36, 13);
            this.yHeaderLabel.TabIndex = 15;
            this.yHeaderLabel.Text = "Curr.Y";
            // 
            // zHeaderLabel
            // 
            this.structuresExtender.SetAttributeName(this.zHeaderLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.zHeaderLabel, null);
            this.zHeaderLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.zHeaderLabel, null);
            this.zHeaderLabel.Location = new System.Drawing.Point(235, 28);
            this.zHeaderLabel.Name = "Label13";
            this.zHeaderLabel.Size = new System.Drawing.Size(36, 13);
            this.zHeaderLabel.TabIndex = 16;
            this.zHeaderLabel.Text = "Curr.Z";
            // 
            // endPointLabel
            // 
            this.structuresExtender.SetAttributeName(this.endPointLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.endPointLabel, null);
            this.endPointLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.endPointLabel, null);
            this.endPointLabel.Location = new System.Drawing.Point(7, 73);
            this.endPointLabel.Name = "Label14";
            this.endPointLabel.Size = new System.Drawing.Size(59, 13);
            this.endPointLabel.TabIndex = 17;
            this.endPointLabel.Text = "Last point";
            // 
            // endXTextBox
            // 
            this.structuresExtender.SetAttributeName(this.endXTextBox, null);
            this.structuresExtender.SetAttributeTypeName(this.endXTextBox, null);
            this.structuresExtender.SetBindPropertyName(this.endXTextBox, null);
            this.endXTextBox.Location = new System.Drawing.Point(71, 70);
            this.endXTextBox.Name = "TextBox12";
            this.endXTextBox.Size = new System.Drawing.Size(80, 20);
            this.endXTextBox.TabIndex = 18;
            // 
            // endYTextBox
            // 
            this.structuresExtender.SetAttributeName(this.endYTextBox, null);
            this.structuresExtender.SetAttributeTypeName(this.endYTextBox, null);
            this.structuresExtender.SetBindPropertyName(this.endYTextBox, null);
            this.endYTextBox.Location = new System.Drawing.Point(153, 70);
            this.endYTextBox.Name = "TextBox13";
            this.endYTextBox.Size = new System.Drawing.Size(80, 20);
            this.endYTextBox.TabIndex = 19;
            // 
            // endZTextBox
            // 
            this.structuresExtender.SetAttributeName(this.endZTextBox, null);
            this.structuresExtender.SetAttributeTypeName(this.endZTextBox, null);
            this.structuresExtender.SetBindPropertyName(this.endZTextBox, null);
            this.endZTextBox.Location = new System.Drawing.Point(235, 70);
            this.endZTextBox.Name = "TextBox14";
            this.endZTextBox.Size = new System.Drawing.Size(80, 20);
            this.endZTextBox.TabIndex = 20;
            // 
            // pointsGroupBox
            // 
            this.structuresExtender.SetAttributeName(this.pointsGroupBox, null);
            this.structuresExtender.SetAttributeTypeName(this.pointsGroupBox, null);
            this.structuresExtender.SetBindPropertyName(this.pointsGroupBox, null);
            this.pointsGroupBox.Controls.Add(this.startXTextBox);
            this.pointsGroupBox.Controls.Add(this.endZTextBox);
            this.pointsGroupBox.Controls.Add(this.startPointLabel);
            this.pointsGroupBox.Controls.Add(this.endYTextBox);
            this.pointsGroupBox.Controls.Add(this.startYTextBox);
            this.pointsGroupBox.Controls.Add(this.endXTextBox);
            this.pointsGroupBox.Controls.Add(this.startZTextBox);
            this.pointsGroupBox.Controls.Add(this.endPointLabel);
            this.pointsGroupBox.Controls.Add(this.xHeaderLabel);
            this.pointsGroupBox.Controls.Add(this.zHeaderLabel);
            this.pointsGroupBox.Controls.Add(this.yHeaderLabel);
            this.pointsGroupBox.Location = new System.Drawing.Point(15, 18);
            this.pointsGroupBox.Name = "GroupBox2";
            this.pointsGroupBox.Size = new System.Drawing.Size(323, 100);
            this.pointsGroupBox.TabIndex = 21;
            this.pointsGroupBox.TabStop = false;
            this.pointsGroupBox.Text = "Selected points";
            // 
            // resultGroupBox
            // 
            this.structuresExtender.SetAttributeName(this.resultGroupBox, null);
            this.structuresExtender.SetAttributeTypeName(this.resultGroupBox, null);
            this.structuresExtender.SetBindPropertyName(this.resultGroupBox, null);
            this.resultGroupBox.Controls.Add(this.diffXLabel);
            this.resultGroupBox.Controls.Add(this.lengthLabel);
            this.resultGroupBox.Controls.Add(this.lengthTextBox);
            this.resultGroupBox.Controls.Add(this.diffXTextBox);
            this.resultGroupBox.Controls.Add(this.diffZTextBox);
            this.resultGroupBox.Controls.Add(this.diffYLabel);
            this.resultGroupBox.Controls.Add(this.diffZLabel);
            this.resultGroupBox.Controls.Add(this.diffYTextBox);
            this.resultGroupBox.Location = new System.Drawing.Point(6, 127);
            this.resultGroupBox.Name = "GroupBox3";
            this.resultGroupBox.Size = new System.Drawing.Size(189, 146);
            this.resultGroupBox.TabIndex = 22;
            this.resultGroupBox.TabStop = false;
            this.resultGroupBox.Text = "Calculation lib";
            // 
            // tabControl1
            // 
            this.tabControl1.AccessibleName = "";
            this.structuresExtender.SetAttributeName(this.tabControl1, null);
            this.structuresExtender.SetAttributeTypeName(this.tabControl1, null);
            this.structuresExtender.SetBindPropertyName(this.tabControl1, null);
            this.tabControl1.Controls.Add(this.measureTabPage);
            this.tabControl1.Controls.Add(this.aboutTabPage);
            this.tabControl1.Location = new System.Drawing.Point(2, 1);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(449, 336);
            this.tabControl1.TabIndex = 24;
            this.tabControl1.Tag = "";
            // 
            // measureTabPage
            // 
            this.structuresExtender.SetAttributeName(this.measureTabPage, null);
            this.structuresExtender.SetAttributeTypeName(this.measureTabPage, null);
            this.structuresExtender.SetBindPropertyName(this.measureTabPage, null);
            this.measureTabPage.Controls.Add(this.button1);
            this.measureTabPage.Controls.Add(this.profileValueLabel);
            this.measureTabPage.Controls.Add(this.profileLabel);
            this.measureTabPage.Controls.Add(this.beamButton);
            this.measureTabPage.Controls.Add(this.pointsButton);
            this.measureTabPage.Controls.Add(this.pointsGroupBox);
            this.measureTabPage.Controls.Add(this.resultGroupBox);
            this.measureTabPage.Controls.Add(this.angleGroupBox);
            this.measureTabPage.Location = new System.Drawing.Point(4, 22);
            this.measureTabPage.Name = "tabPage1";
            this.measureTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.measureTabPage.Size = new System.Drawing.Size(441, 310);
            this.measureTabPage.TabIndex = 0;
            this.measureTabPage.Text = "Measure";
            this.measureTabPage.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.structuresExtender.SetAttributeName(this.button1, null);
            this.structuresExtender.SetAttributeTypeName(this.button1, null);
            this.structuresExtender.SetBindPropertyName(this.button1, null);
            this.button1.Location = new System.Drawing.Point(357, 279);
            this.button1.Name = "Close";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 32;
            this.button1.Text = "Close";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // profileValueLabel
            // 
            this.structuresExtender.SetAttributeName(this.profileValueLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.profileValueLabel, null);
            this.profileValueLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.profileValueLabel, null);
            this.profileValueLabel.Location = new System.Drawing.Point(268, 260);
            this.profileValueLabel.Name = "LabelProfile";
            this.profileValueLabel.Size = new System.Drawing.Size(35, 13);
            this.profileValueLabel.TabIndex = 31;
            this.profileValueLabel.Text = "---";
            // 
            // profileLabel
            // 
            this.structuresExtender.SetAttributeName(this.profileLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.profileLabel, null);
            this.profileLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.profileLabel, null);
            this.profileLabel.Location = new System.Drawing.Point(207, 260);
            this.profileLabel.Name = "Label29";
            this.profileLabel.Size = new System.Drawing.Size(61, 13);
            this.profileLabel.TabIndex = 30;
            this.profileLabel.Text = "Profile:";
            // 
            // beamButton
            // 
            this.beamButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.structuresExtender.SetAttributeName(this.beamButton, null);
            this.structuresExtender.SetAttributeTypeName(this.beamButton, null);
            this.structuresExtender.SetBindPropertyName(this.beamButton, null);
            this.beamButton.Location = new System.Drawing.Point(93, 279);
            this.beamButton.Name = "Select";
            this.beamButton.Size = new System.Drawing.Size(81, 23);
            this.beamButton.TabIndex = 27;
            this.beamButton.TabStop = true;
            this.beamButton.Text = "Distance";
            this.beamButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.beamButton.UseVisualStyleBackColor = true;
            this.beamButton.Click += new System.EventHandler(this.beamButton_Click);
            // 
            // pointsButton
            // 
            this.pointsButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.structuresExtender.SetAttributeName(this.pointsButton, null);
            this.structuresExtender.SetAttributeTypeName(this.pointsButton, null);
            this.structuresExtender.SetBindPropertyName(this.pointsButton, null);
            this.pointsButton.Location = new System.Drawing.Point(6, 279);
            this.pointsButton.Name = "Select";
            this.pointsButton.Size = new System.Drawing.Size(81, 23);
            this.pointsButton.TabIndex = 26;
            this.pointsButton.TabStop = true;
            this.pointsButton.Text = "Distance interrupt";
            this.pointsButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.pointsButton.UseVisualStyleBackColor = true;
            this.pointsButton.Click += new System.EventHandler(this.pointsButton_Click);
            // 
            // aboutTabPage
            // 
            this.structuresExtender.SetAttributeName(this.aboutTabPage, null);
            this.structuresExtender.SetAttributeTypeName(this.aboutTabPage, null);
            this.structuresExtender.SetBindPropertyName(this.aboutTabPage, null);
            this.aboutTabPage.Controls.Add(this.versionValueLabel);
            this.aboutTabPage.Controls.Add(this.logoPictureBox);
            this.aboutTabPage.Controls.Add(this.nameLabel);
            this.aboutTabPage.Controls.Add(this.installDateLabel);
            this.aboutTabPage.Controls.Add(this.versionLabel);
            this.aboutTabPage.Controls.Add(this.licenseLabel);
            this.aboutTabPage.Location = new System.Drawing.Point(4, 22);
            this.aboutTabPage.Name = "tabPage2";
            this.aboutTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.aboutTabPage.Size = new System.Drawing.Size(441, 310);
            this.aboutTabPage.TabIndex = 1;
            this.aboutTabPage.Text = "About";
            this.aboutTabPage.UseVisualStyleBackColor = true;
            // 
            // versionValueLabel
            // 
            this.structuresExtender.SetAttributeName(this.versionValueLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.versionValueLabel, null);
            this.versionValueLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.versionValueLabel, null);
            this.versionValueLabel.Location = new System.Drawing.Point(333, 14);
            this.versionValueLabel.Name = "label20";
            this.versionValueLabel.Size = new System.Drawing.Size(16, 13);
            this.versionValueLabel.TabIndex = 6;
            this.versionValueLabel.Text = "---";
            // 
            // logoPictureBox
            // 
            this.structuresExtender.SetAttributeName(this.logoPictureBox, null);
            this.structuresExtender.SetAttributeTypeName(this.logoPictureBox, null);
            this.structuresExtender.SetBindPropertyName(this.logoPictureBox, null);
            this.logoPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("resource.aai.Image")));
            this.logoPictureBox.Location = new System.Drawing.Point(15, 30);
            this.logoPictureBox.Name = "pictureBox1";
            this.logoPictureBox.Size = new System.Drawing.Size(155, 155);
            this.logoPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.logoPictureBox.TabIndex = 5;
            this.logoPictureBox.TabStop = false;
            // 
            // nameLabel
            // 
            this.structuresExtender.SetAttributeName(this.nameLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.nameLabel, null);
            this.nameLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.nameLabel, null);
            this.nameLabel.Location = new System.Drawing.Point(102, 14);
            this.nameLabel.Name = "Name";
            this.nameLabel.Size = new System.Drawing.Size(28, 13);
            this.nameLabel.TabIndex = 4;
            this.nameLabel.Text = "ZALVETIA...";
            // 
            // installDateLabel
            // 
            this.structuresExtender.SetAttributeName(this.installDateLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.installDateLabel, null);
            this.installDateLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.installDateLabel, null);
            this.installDateLabel.Location = new System.Drawing.Point(239, 14);
            this.installDateLabel.Name = "Label7";
            this.installDateLabel.Size = new System.Drawing.Size(61, 13);
            this.installDateLabel.TabIndex = 3;
            this.installDateLabel.Text = "Install date";
            // 
            // versionLabel
            // 
            this.structuresExtender.SetAttributeName(this.versionLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.versionLabel, null);
            this.versionLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.versionLabel, null);
            this.versionLabel.Location = new System.Drawing.Point(181, 14);
            this.versionLabel.Name = "version";
            this.versionLabel.Size = new System.Drawing.Size(52, 13);
            this.versionLabel.TabIndex = 2;
            this.versionLabel.Text = "Versjon";
            // 
            // licenseLabel
            // 
            this.structuresExtender.SetAttributeName(this.licenseLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.licenseLabel, null);
            this.licenseLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.licenseLabel, null);
            this.licenseLabel.Location = new System.Drawing.Point(32, 14);
            this.licenseLabel.Name = "Label27";
            this.licenseLabel.Size = new System.Drawing.Size(64, 13);
            this.licenseLabel.TabIndex = 0;
            this.licenseLabel.Text = "License for:";
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // Form1
            // 
            this.structuresExtender.SetAttributeName(this, null);
            this.structuresExtender.SetAttributeTypeName(this, null);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.structuresExtender.SetBindPropertyName(this, null);
            this.ClientSize = new System.Drawing.Size(450, 334);
            this.Controls.Add(this.tabControl1);
            this.MaximumSize = new System.Drawing.Size(466, 372);
            this.MinimumSize = new System.Drawing.Size(466, 372);
            this.Name = "CS_Distance";
            this.Text = "Form1";
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.angleGroupBox.ResumeLayout(false);
            this.angleGroupBox.PerformLayout();
            this.pointsGroupBox.ResumeLayout(false);
            this.pointsGroupBox.PerformLayout();
            this.resultGroupBox.ResumeLayout(false);
            this.resultGroupBox.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.measureTabPage.ResumeLayout(false);
            this.measureTabPage.PerformLayout();
            this.aboutTabPage.ResumeLayout(false);
            this.aboutTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion


        /// <summary>
        /// Set the TS model language.
        /// </summary>
        /// 

        #region Language
        private void SetLanguage()
        {
            // Välj språk/Set language
            const string LANGUAGEPATH = "XS_LANGUAGE_PATH";
            // The language path comes from the XS_LANGUAGE_PATH advanced option and is then
            // combined with this file name.
            const string LANGUAGEFILENAME = "CS_Distance_(ML030).lng";
            const string TEKLALANGUAGE = "XS_COUNTRY_SPECIFIC";
            string sLanguagePath = "";

            // Called with an empty string before the language is read from XS_COUNTRY_SPECIFIC
            // below.
            Tekla.Structures.Dialog.Dialogs.SetSettings(string.Empty);

            // Set TS language
            Localization.Language = (string)Tekla.Structures.Datatype.Settings.GetValue(TEKLALANGUAGE);

            // Goto language folder and get the language file
            Tekla.Structures.TeklaStructuresSettings.GetAdvancedOption(LANGUAGEPATH, ref sLanguagePath);
            // Example: a language path "C:\lang" gives "C:\lang\CS_Distance_(ML030).lng"; an empty
            // option leaves only the file name, resolved against the working directory.
            sLanguagePath = System.IO.Path.Combine(sLanguagePath, LANGUAGEFILENAME);
            // The same file is loaded twice: once into LocalizeForm.Localization to translate the
            // controls, and once into the form's own Localization, which GetPoints uses through
            // GetText for its pick prompts.
            Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.LoadFile(sLanguagePath);

            // Apply localization to current form.
            Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.Localize(this);

            // Apply localization to message strings
            Localization.LoadFile(sLanguagePath);

            // Show the protected version
            versionValueLabel.Text = pelnovel.Constants.GetProtectedVersion();
        }
#endregion Language


        /// <summary>
        /// Post the result from the calculation
        /// </summary>
        /// <param name="last"></param>
        /// <param name="curr"></param>
        private void ShowResult(Tekla.Structures.Geometry3d.Point last, Tekla.Structures.Geometry3d.Point curr)
        {
            // last is the first point added by FillList and curr is the second, so every
            // difference is second minus first.
            double length = 0;
            double diffX = 0;
            double diffZ = 0;
            double diffY = 0;
            double angleBetween = 0;
            double angleZ = 0;

            diffX = curr.X - last.X;
            diffY = curr.Y - last.Y;
            diffZ = curr.Z - last.Z;

            // The distance
            length = System.Math.Sqrt(diffX * diffX + diffY * diffY + diffZ * diffZ);

            // The angle between the 2 points
            double dotProduct = 1 * diffX + 0 * diffY;
            // The reference vector is the unit X axis, so the angle in the XY plane is acos(diffX
            // / horizontal length). When both diffX and diffY are zero, this product is zero, the
            // division is 0/0, and the angle box shows NaN.
            double lengthProduct = System.Math.Sqrt(1 * 1 + 0 * 0) * (System.Math.Sqrt(diffX * diffX + diffY * diffY));
            angleBetween = 180 * System.Math.Acos(dotProduct / lengthProduct) / System.Math.PI;

            // Acos only returns 0 to 180, so a negative diffY is mirrored to give a full 0 to 360
            // turn. Example: last (0,0,0) and curr (3,-4,0) give acos(3/5) = 53.13, which becomes
            // 306.87.
            if (diffY < 0)
                angleBetween = 360 - angleBetween;

            // Get the angle between +Z and the difference in Z
            angleZ = 180 * System.Math.Atan(diffZ / System.Math.Sqrt(diffX * diffX + diffY * diffY)) / System.Math.PI;

            // All values are rounded to three decimals and formatted with the current culture. The
            // fields for the first point are filled from last and those for the second point from
            // curr.
            startXTextBox.Text = System.Math.Round(last.X, 3).ToString();
            startYTextBox.Text = System.Math.Round(last.Y, 3).ToString();
            startZTextBox.Text = System.Math.Round(last.Z, 3).ToString();
            endXTextBox.Text = System.Math.Round(curr.X, 3).ToString();
            endYTextBox.Text = System.Math.Round(curr.Y, 3).ToString();
            endZTextBox.Text = System.Math.Round(curr.Z, 3).ToString();
            lengthTextBox.Text = System.Math.Round(length, 3).ToString();
            diffXTextBox.Text = System.Math.Round(diffX, 3).ToString();
            diffYTextBox.Text = System.Math.Round(diffY, 3).ToString();
            diffZTextBox.Text = System.Math.Round(diffZ, 3).ToString();
            angleXYTextBox.Text = System.Math.Round(angleBetween, 3).ToString();
            angleZTextBox.Text = System.Math.Round(angleZ, 3).ToString();

        }

        /// <summary>
        /// Controller and message loop for the macro-tool.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // The loop only ends when a pick throws the "User interrupt" ApplicationException. Any
            // other ApplicationException is swallowed and picking starts again. Other exception
            // types leave DoWork and reach RunWorkerCompleted through e.Error.
            List<Tekla.Structures.Geometry3d.Point> points = null;

            while (true)
            {
                try
                {
                    points = GetPoints();

                    // A pick that yields no pair, such as a picked part that is not a Beam, leaves
                    // the list empty and the display unchanged.
                    if (points.Count == 2)
                        ShowResult(points[0], points[1]);
                }
                catch (ApplicationException ex)
                {
                    // This exception means the user pressed ESC
                    if (ex.Message == "User interrupt")
                        break;
                }
            }
        }

        /// <summary>
        /// Pick points on screen.
        /// </summary>
        /// <returns></returns>
        private List<Tekla.Structures.Geometry3d.Point> GetPoints()
        {
            List<Tekla.Structures.Geometry3d.Point> points = new List<Tekla.Structures.Geometry3d.Point>();

            Picker picker = new Picker();

            Tekla.Structures.Geometry3d.Point firstPoint = null, secondPoint = null;

            Tekla.Structures.IMainWindow mainWindow = Tekla.Structures.TeklaStructures.MainWindow;
            // Brings the Tekla main window forward so the pick prompts below take place in the
            // model view.
            mainWindow.Activate();

            if (this.pointsButton.Checked)
            {
                // In point mode beamButton is unchecked, so this hides the profile labels.
                this.UpdateProfileLabels();
                // Pick two points
                firstPoint = picker.PickPoint(this.Localization.GetText("7081"));
                secondPoint = picker.PickPoint(this.Localization.GetText("7082"));
            }
            else
            {
                // Only one part is picked. The result is cast to Beam, and any other part type
                // leaves both points null.
                ModelObject selectedObject = picker.PickObject(Picker.PickObjectEnum.PICK_ONE_PART, this.Localization.GetText("7061"));


                Beam selectedBeam = selectedObject as Beam;
                if (selectedBeam != null)
                {
                    // The profile text is written before UpdateProfileLabels so the labels become
                    // visible already showing the new beam's profile.
                    this.profileValueLabel.Text = selectedBeam.Profile.ProfileString;
                    this.UpdateProfileLabels();

                    firstPoint = selectedBeam.StartPoint;
                    secondPoint = selectedBeam.EndPoint;
                }
            }
            // Fyll lista med punkter
            FillList(points, firstPoint, secondPoint);

            return points;
        }

        /// <summary>
        /// Adds the pair only when both points exist, keeping the order p1 then p2. A half-finished
        /// pick therefore adds nothing rather than a single point.
        /// </summary>
        private void FillList(List<Tekla.Structures.Geometry3d.Point> list, Tekla.Structures.Geometry3d.Point p1, Tekla.Structures.Geometry3d.Point p2)
        {
            if (p1 != null && p2 != null)
            {
                list.Add(p1);
                list.Add(p2);
            }
        }
        //Private methods/////////////////////////////////////////////////////////

        /// <summary>
        /// Show the profile labels in beam mode
        /// </summary>
        private void UpdateProfileLabels()
        {
            // Both labels follow the beam mode button, so they are visible only while beam mode is
            // checked.
            this.profileLabel.Visible = this.beamButton.Checked;
            this.profileValueLabel.Visible = this.beamButton.Checked;
        }

        /// <summary>
        /// Eventhandler for Form_CLoad
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form1_Load(object sender, System.EventArgs e)
        {
            // Hidden until a beam pick turns them on through UpdateProfileLabels.
            profileLabel.Visible = false;
            profileValueLabel.Visible = false;

            // Språkhantering
            this.SetLanguage();
        }

        /// <summary>
        /// Start measuring a beam
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void beamButton_Click(object sender, EventArgs e)
        {
            // Stop comes first: if a worker is busy, StartWorker returns early, and the restart
            // happens in RunWorkerCompleted once the interrupted worker has finished.
            StopWorker();
            StartWorker();
        }

        /// <summary>
        /// Start measuring between two points
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pointsButton_Click(object sender, EventArgs e)
        {
            StopWorker();
            StartWorker();
        }

        /// <summary>
        /// Start the worker when the license permits it
        /// </summary>
        private void StartWorker()
        {
            // A second RunWorkerAsync on a busy worker would throw, so a running worker is left
            // alone here.
            if (backgroundWorker1.IsBusy)
                return;

            bool permitted = false;
            pelnovel.Security security = pelnovel.Security.GetInstance();
            security.SecretProgramNameString = "PROGRAM_NAME_PLACEHOLDER";
            security.SecretVersionNumberString = "VERSION_PLACEHOLDER";
            // The worker starts only when ObtainPermission returns true; otherwise the click does
            // nothing.
            if (security.ObtainPermission())
                permitted = true;

            if (permitted)
                backgroundWorker1.RunWorkerAsync();
        }

        /// <summary>
        /// Interrupt a running worker and request a rerun
        /// </summary>
        private void StopWorker()
        {
            if (backgroundWorker1.IsBusy)
            {
                // The macro is run so the pending pick ends, and restartWorker makes the
                // completion handler start the worker again in the newly checked mode.
                RunInterruptMacro();
                restartWorker = true;
            }
        }


        /// <summary>
        /// Handle events from Tekla
        /// </summary>
        private void Events_TeklaStructuresExit()
        {
            // Invoke the dialog closure
            // Avsluta dialogen
            closeDialogDelegate();
        }

        /// <summary>
        /// Close the form
        /// </summary>
        public void CloseMyDialog()
        {
            // Invoke makes Close run on the thread that owns the form, whatever thread raised the
            // Tekla exit event.
            this.Invoke(new MethodInvoker(this.Close));
        }

        /// <summary>
        /// Eventhandler for the macro worker completion
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // If the user has request a rerun, start the background thread again.
            if (restartWorker)
            {
                restartWorker = false;
                // The rerun calls RunWorkerAsync directly, without going through StartWorker.
                backgroundWorker1.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Close the form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, EventArgs e)
        {

            // Stop the worker.
            CleanUp();
            // Closing also raises FormClosed, which calls CleanUp a second time.
            Close();
        }

        /// <summary>
        /// A little cleanup for the selection
        /// </summary>
        private void CleanUp()
        {
            // Abort the work in thread
            RunInterruptMacro();
            // After the interrupt, focus is handed back to the Tekla main window.
            Tekla.Structures.IMainWindow w = Tekla.Structures.TeklaStructures.MainWindow;
            w.Activate();

        }

        /// <summary>
        /// Run the macro-tool for cancel.
        /// </summary>
        private void RunInterruptMacro()
        {
            // Any error from creating the model or running the macro is swallowed, so closing the
            // dialog or switching modes is not stopped by a failed interrupt.
            try
            {
                Model TModel = new Model();

                // Reading MacroName may create the macro folder and file on first use.
                if (TModel != null && MacroName != null)
                    Tekla.Structures.Model.Operations.Operation.RunMacro(macroName);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// For the form closed event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form1_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            this.CleanUp();
        }

        /// <summary>
        /// Create the interrupt macro file and get the macro name.
        /// </summary>
        private static string MacroName
        {
            get
            {
                if (macroName != null)
                    return macroName;

                string tempFolder = "";
                // XS_FIRM can list several folders separated by ';'. Only the first is used, and
                // only when it is longer than one character; otherwise the whole option text is
                // kept.
                Tekla.Structures.TeklaStructuresSettings.GetAdvancedOption("XS_FIRM", ref tempFolder);
                string[] firmPaths;
                firmPaths = tempFolder.Split(';');
                if (firmPaths != null
                    && firmPaths.Length > 0 && firmPaths[0].Length > 1)
                    tempFolder = firmPaths[0];

                // Example: with XS_FIRM "C:\firm;D:\other", the folder is
                // "C:\firm\Environments\Common\macros\modeling\", which is created if it is
                // missing.
                const string desktopDir = "\\Environments\\Common\\macros\\modeling\\";
                if (!System.IO.Directory.Exists(tempFolder + desktopDir))
                    System.IO.Directory.CreateDirectory(tempFolder + desktopDir);

                // The file is written only when it is not in the macro folder yet.
                if (System.IO.Directory.Exists(tempFolder + desktopDir)
                    && !System.IO.File.Exists(tempFolder + desktopDir + MACRO_FILE_NAME))
                {
                    const string headerText = "Empty";

                    // The full file path is stored in macroName while the file is written; the
                    // check below replaces it when the file exists.
                    macroName = tempFolder + desktopDir + MACRO_FILE_NAME;
                    System.IO.StreamWriter log = new System.IO.StreamWriter(macroName);
                    log.WriteLine(headerText);
                    log.Close();
                }
                // Once the file exists, the cached name becomes "TeklaXScripts.CS_Distance" and is
                // the value passed to RunMacro. If the file could not be written, macroName stays
                // as set above or stays null.
                if (System.IO.File.Exists(tempFolder + desktopDir + MACRO_FILE_NAME))
                    macroName = "TeklaXScripts.CS_Distance";

                return macroName;
            }
        }
    }
}
