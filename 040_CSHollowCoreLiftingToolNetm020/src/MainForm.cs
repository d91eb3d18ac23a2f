/*
 * A Windows Forms dialog for a Tekla Structures plugin, built on PluginFormBase.
 * InitializeComponent stacks a save/load bar, a tab control and an
 * OK/Apply/Modify/Get/On-Off/Cancel bar in one column, and wires each button to a handler. Each
 * handler forwards to an inherited Apply, Modify, Get or ToggleSelection call, or closes the form.
 * When the form loads, it looks up a help file and then localizes its controls. The component and
 * material catalog pickers copy what the user picks into the text boxes beside them.
 */
using pelnovel;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Tekla.Structures;
using Tekla.Structures.Datatype;
using Tekla.Structures.Dialog;
using Tekla.Structures.Dialog.UIControls;
using Color = System.Drawing.Color;
using Settings = Tekla.Structures.Datatype.Settings;
using Container = System.ComponentModel.Container;
using Point = System.Drawing.Point;
using Size = System.Drawing.Size;

namespace CS_Hollow_Core_Lifting_Tool_Net_m020
{
    /// <summary>
    /// All of its data input goes through controls bound by attribute name, so the handlers here
    /// read no field values themselves.
    /// </summary>
    public class MainForm : PluginFormBase
    {
        // Generic Controls Declaration
        private IContainer components;

        // Layout Controls Declaration
        private TableLayoutPanel tableLayoutPanel6;
        private TableLayoutPanel tableLayoutPanel4;

        // Form Controls Declaration
        private TabControl tabControl2;
        private TabPage tabPage4;
        private TabPage tabPage5;
        /// <summary>
        /// Its six click events are the only path to the inherited Apply, Modify, Get and
        /// ToggleSelection calls.
        /// </summary>
        private OkApplyModifyGetOnOffCancel okApplyModifyGetOnOffCancel1;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private CheckBox ComponentNameCheck;
        private TextBox ComponentName;
        private Label ComponentNameLabel;
        private ComboBox cbProfessional;
        private Label label31;
        private CheckBox cbSLSeclude;
        private TextBox sbInsertionPointDistanceFromEnd;
        private CheckBox InsertionPointDistanceFromBottomChange;
        private Label label29;
        private TextBox Value1;
        private Label label1;
        private CheckBox InsertionPointDistanceFromEndChange;
        private ComboBox cbFlip;
        private TextBox Value2;
        private Label label2;
        private TextBox Value3;
        private CheckBox Value1Change;
        private TextBox PropertiesFileName;
        private Label label3;
        private CheckBox HasSlingLengthDim;
        private CheckBox FlipCheck;
        private CheckBox PropertiesFileNameChange;
        private Button LPFilePathDialog;
        private ComboBox CameraView;
        private Label CameraViewLable;
        private CheckBox HasMarksAndTextsComboBoxChange;
        private Label label13;
        private CheckBox HasPhantomePointsCheck;
        private CheckBox HasMarksAndTextsCheck;
        private TextBox HasMarksAndTextsTextBox;
        private PictureBox pictureBox2;
        private CheckBox ComponentNameChange;
        private Label PointType;
        private TextBox HasPhantomePointsTextBoxChange;
        /// <summary>
        /// Its picked material is written into HasPhantomePointsTextBoxChange, not into a field of
        /// its own.
        /// </summary>
        private MaterialCatalog MaterialCatalog;
        private System.Windows.Forms.ImageList imageList1;
        private TabPage tabPage3;
        private Label label5;
        private Label label6;
        private Label label4;
        private Label label10;
        private PictureBox pictureBox1;
        private HelpProvider helpProvider1;
        private Label label7;
        private ImageListComboBox imageListComboBox1;
        private SaveLoad SaveLoad;
        private ComponentCatalog componentCatalog1;

        /// <summary>
        /// InitializeComponent has to run first, because label5 and label4 are assigned right after
        /// it and are null until it creates them.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();

            new UIPosition(this);

            label5.Text = ResourceLoader.LookupString(6559);

            label4.Text = Constants.GetTSVersion();
        }

        /// <summary>
        /// Apply runs before Close, so the values are taken while the controls still exist.
        /// </summary>
        private void OnOkClicked(object sender, EventArgs e)
        {
            Apply();
            Close();
        }

        private void OnApplyClicked(object sender, EventArgs e)
        {
            Apply();
        }

        private void OnModifyClicked(object sender, EventArgs e)
        {
            Modify();
        }

        private void OnGetClicked(object sender, EventArgs e)
        {
            Get();
        }

        private void OnOnOffClicked(object sender, EventArgs e)
        {
            ToggleSelection();
        }

        private void OnCancelClicked(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The text box field is passed by ref, so the helper can read it and write the chosen file
        /// name back into it.
        /// </summary>
        private void OnPropertiesFileDialogClick(object sender, EventArgs e)
        {
            LiftingDevice.SetPropertiesFileName(ref PropertiesFileName);
        }

        /// <summary>
        /// Select puts focus on the filled text box after a pick.
        /// </summary>
        private void OnMaterialSelectionDone(object sender, EventArgs e)
        {
            HasPhantomePointsTextBoxChange.Text = MaterialCatalog.SelectedMaterial;
            HasPhantomePointsTextBoxChange.Select();
        }

        /// <summary>
        /// Replaces target with a new list and wraps each source image with a key equal to its
        /// index. For example, the third image gets the key "2". An empty source yields an empty
        /// list.
        /// </summary>
        private void ConvertImageList(ref Tekla.Structures.Dialog.UIControls.ImageList target, System.Windows.Forms.ImageList source)
        {
            target = new Tekla.Structures.Dialog.UIControls.ImageList();

            int index = 0;
            while (index < source.Images.Count)
            {
                var image = source.Images[index];
                var imageItem = new ImageItem(image, index.ToString());
                target.Add(imageItem);
                index += 1;
            }
        }

        /// <summary>
        /// Tries up to three folders, each taken from an advanced option, and stops at the first
        /// where the help file exists. The third try adds a subfolder before the file name. If none
        /// exists, the help provider is left unset and the form gets no help topic.
        /// </summary>
        private void InitializeHelp()
        {
            var userHelpFile = ResourceLoader.LookupString(6626);

            var pathInfo = string.Empty;
            Misc.GetTeklaAdvancedOption(ResourceLoader.LookupString(6641), ref pathInfo);
            var anotherPath = Path.Combine(pathInfo, userHelpFile);
            if (!File.Exists(anotherPath))
            {
                Misc.GetTeklaAdvancedOption(ResourceLoader.LookupString(6598), ref pathInfo);
                anotherPath = Path.Combine(pathInfo, userHelpFile);
            }

            if (!File.Exists(anotherPath))
            {
                Misc.GetTeklaAdvancedOption(ResourceLoader.LookupString(6621), ref pathInfo);
                anotherPath = Path.Combine(pathInfo, ResourceLoader.LookupString(5668));
                anotherPath = Path.Combine(anotherPath, userHelpFile);
            }
            if (File.Exists(anotherPath))
            {
                helpProvider1.HelpNamespace = anotherPath;
                helpProvider1.SetHelpNavigator(this, HelpNavigator.Topic);
                helpProvider1.SetHelpKeyword(this, ResourceLoader.LookupString(5673));
            }
        }

        /// <summary>
        /// Help is set up before localization. The language comes from a stored setting, and the
        /// localization file path is built from an advanced option before the form is localized.
        /// </summary>
        private void OnFormLoad(object sender, EventArgs e)
        {
            InitializeHelp();
            string loc_file = "";
            Dialogs.SetSettings(string.Empty);
            Localization.Language =
                (string)Settings.GetValue(ResourceLoader.LookupString(7888));
            TeklaStructuresSettings.GetAdvancedOption(ResourceLoader.LookupString(7897), ref loc_file);
            loc_file = Path.Combine(loc_file, ResourceLoader.LookupString(5739));
            Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.LoadFile(loc_file);
            Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.Localize(this);
            label7.Text = Constants.GetProtectedVersion();
        }

        /// <summary>
        /// SelectedName starts as an empty string in InitializeComponent, so the name only changes
        /// after a real pick.
        /// </summary>
        private void OnComponentSelectionDone(object sender, EventArgs e)
        {
            ComponentName.Text = componentCatalog1.SelectedName.ToString();
            ComponentName.Select();
        }

        /// <summary>
        /// The components container holds imageList1, the only control created with it, so
        /// disposing the container releases that list.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // This method is called for each dispose of form.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended while the controls are built and resumed at the end. Each value
        /// control shares its attribute name with a checkbox, for example ComponentName with
        /// ComponentNameCheck. Those checkboxes are flagged as filters and start checked. A control
        /// given a null attribute name takes part in no binding.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
            tableLayoutPanel6 = new TableLayoutPanel();
            okApplyModifyGetOnOffCancel1 = new OkApplyModifyGetOnOffCancel();
            tabControl1 = new TabControl();
            tabPage1 = new TabPage();
            componentCatalog1 = new ComponentCatalog();
            imageListComboBox1 = new ImageListComboBox();
            imageList1 = new System.Windows.Forms.ImageList(components);
            MaterialCatalog = new MaterialCatalog();
            ComponentNameChange = new CheckBox();
            PointType = new Label();
            HasPhantomePointsTextBoxChange = new TextBox();
            HasMarksAndTextsCheck = new CheckBox();
            HasMarksAndTextsTextBox = new TextBox();
            pictureBox2 = new PictureBox();
            HasPhantomePointsCheck = new CheckBox();
            label13 = new Label();
            HasMarksAndTextsComboBoxChange = new CheckBox();
            CameraView = new ComboBox();
            CameraViewLable = new Label();
            LPFilePathDialog = new Button();
            FlipCheck = new CheckBox();
            PropertiesFileNameChange = new CheckBox();
            HasSlingLengthDim = new CheckBox();
            PropertiesFileName = new TextBox();
            label3 = new Label();
            Value1Change = new CheckBox();
            label2 = new Label();
            Value3 = new TextBox();
            Value2 = new TextBox();
            label1 = new Label();
            InsertionPointDistanceFromEndChange = new CheckBox();
            cbFlip = new ComboBox();
            Value1 = new TextBox();
            InsertionPointDistanceFromBottomChange = new CheckBox();
            label29 = new Label();
            sbInsertionPointDistanceFromEnd = new TextBox();
            cbSLSeclude = new CheckBox();
            cbProfessional = new ComboBox();
            label31 = new Label();
            ComponentNameCheck = new CheckBox();
            ComponentName = new TextBox();
            ComponentNameLabel = new Label();
            tabPage3 = new TabPage();
            label7 = new Label();
            label5 = new Label();
            label6 = new Label();
            label4 = new Label();
            label10 = new Label();
            pictureBox1 = new PictureBox();
            SaveLoad = new SaveLoad();
            tableLayoutPanel4 = new TableLayoutPanel();
            tabControl2 = new TabControl();
            tabPage4 = new TabPage();
            tabPage5 = new TabPage();
            helpProvider1 = new HelpProvider();
            tableLayoutPanel6.SuspendLayout();
            tabControl1.SuspendLayout();
            tabPage1.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox2)).BeginInit();
            tabPage3.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            tabControl2.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel6
            // 
            structuresExtender.SetAttributeName((Control)this.tableLayoutPanel6, (String)null);
            structuresExtender.SetAttributeTypeName((Control)this.tableLayoutPanel6, (String)null);
            structuresExtender.SetBindPropertyName((Control)this.tableLayoutPanel6, (String)null);
            this.tableLayoutPanel6.ColumnCount = 1;
            this.tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel6.Controls.Add(this.okApplyModifyGetOnOffCancel1, 0, 2);
            this.tableLayoutPanel6.Controls.Add(this.tabControl1, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this.SaveLoad, 0, 0);
            this.tableLayoutPanel6.Dock = DockStyle.Fill;
            this.tableLayoutPanel6.Location = new Point(0, 0);
            this.tableLayoutPanel6.Name = ResourceLoader.LookupString(5804);
            this.tableLayoutPanel6.RowCount = 3;
            this.tableLayoutPanel6.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel6.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel6.Size = new Size(534, 441);
            this.tableLayoutPanel6.TabIndex = 0;
            // 
            // okApplyModifyGetOnOffCancel1
            // 
            structuresExtender.SetAttributeName((Control)this.okApplyModifyGetOnOffCancel1, (String)null);
            structuresExtender.SetAttributeTypeName((Control)this.okApplyModifyGetOnOffCancel1, (String)null);
            structuresExtender.SetBindPropertyName((Control)this.okApplyModifyGetOnOffCancel1, (String)null);
            this.okApplyModifyGetOnOffCancel1.Dock = DockStyle.Bottom;
            this.okApplyModifyGetOnOffCancel1.Location = new Point(3, 409);
            this.okApplyModifyGetOnOffCancel1.Name = ResourceLoader.LookupString(5822);
            this.okApplyModifyGetOnOffCancel1.Size = new Size(528, 29);
            this.okApplyModifyGetOnOffCancel1.TabIndex = 19;
            this.okApplyModifyGetOnOffCancel1.OkClicked += new EventHandler(OnOkClicked);
            this.okApplyModifyGetOnOffCancel1.ApplyClicked += new EventHandler(OnApplyClicked);
            this.okApplyModifyGetOnOffCancel1.ModifyClicked += new EventHandler(OnModifyClicked);
            this.okApplyModifyGetOnOffCancel1.GetClicked += new EventHandler(OnGetClicked);
            this.okApplyModifyGetOnOffCancel1.OnOffClicked += new EventHandler(OnOnOffClicked);
            this.okApplyModifyGetOnOffCancel1.CancelClicked += new EventHandler(OnCancelClicked);
            // 
            // tabControl1
            // 
            structuresExtender.SetAttributeName((Control)this.tabControl1, (String)null);
            structuresExtender.SetAttributeTypeName((Control)this.tabControl1, (String)null);
            structuresExtender.SetBindPropertyName((Control)this.tabControl1, (String)null);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.Location = new Point(3, 52);
            this.tabControl1.Name = ResourceLoader.LookupString(5778);
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(528, 351);
            this.tabControl1.TabIndex = 18;
            // 
            // tabPage1
            // 
            structuresExtender.SetAttributeName((Control)this.tabPage1, (String)null);
            structuresExtender.SetAttributeTypeName((Control)this.tabPage1, (String)null);
            structuresExtender.SetBindPropertyName((Control)this.tabPage1, (String)null);
            this.tabPage1.Controls.Add(this.componentCatalog1);
            this.tabPage1.Controls.Add(this.imageListComboBox1);
            this.tabPage1.Controls.Add(this.MaterialCatalog);
            this.tabPage1.Controls.Add(this.ComponentNameChange);
            this.tabPage1.Controls.Add(this.PointType);
            this.tabPage1.Controls.Add(this.HasPhantomePointsTextBoxChange);
            this.tabPage1.Controls.Add(this.HasMarksAndTextsCheck);
            this.tabPage1.Controls.Add(this.HasMarksAndTextsTextBox);
            this.tabPage1.Controls.Add(this.pictureBox2);
            this.tabPage1.Controls.Add(this.HasPhantomePointsCheck);
            this.tabPage1.Controls.Add(this.label13);
            this.tabPage1.Controls.Add(this.HasMarksAndTextsComboBoxChange);
            this.tabPage1.Controls.Add(this.CameraView);
            this.tabPage1.Controls.Add(this.CameraViewLable);
            this.tabPage1.Controls.Add(this.LPFilePathDialog);
            this.tabPage1.Controls.Add(this.FlipCheck);
            this.tabPage1.Controls.Add(this.PropertiesFileNameChange);
            this.tabPage1.Controls.Add(this.HasSlingLengthDim);
            this.tabPage1.Controls.Add(this.PropertiesFileName);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.Value1Change);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.Value3);
            this.tabPage1.Controls.Add(this.Value2);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.InsertionPointDistanceFromEndChange);
            this.tabPage1.Controls.Add(this.cbFlip);
            this.tabPage1.Controls.Add(this.Value1);
            this.tabPage1.Controls.Add(this.InsertionPointDistanceFromBottomChange);
            this.tabPage1.Controls.Add(this.label29);
            this.tabPage1.Controls.Add(this.sbInsertionPointDistanceFromEnd);
            this.tabPage1.Controls.Add(this.cbSLSeclude);
            this.tabPage1.Controls.Add(this.cbProfessional);
            this.tabPage1.Controls.Add(this.label31);
            this.tabPage1.Controls.Add(this.ComponentNameCheck);
            this.tabPage1.Controls.Add(this.ComponentName);
            this.tabPage1.Controls.Add(this.ComponentNameLabel);
            this.tabPage1.Location = new Point(4, 22);
            this.tabPage1.Name = ResourceLoader.LookupString(5862);
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new Size(520, 325);
            this.tabPage1.TabIndex = 2;
            this.tabPage1.Text = ResourceLoader.LookupString(5872);
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // componentCatalog1
            // 
            structuresExtender.SetAttributeName((Control)this.componentCatalog1, (String)null);
            structuresExtender.SetAttributeTypeName((Control)this.componentCatalog1, (String)null);
            structuresExtender.SetBindPropertyName((Control)this.componentCatalog1, (String)null);
            this.componentCatalog1.Location = new Point(435, 35);
            this.componentCatalog1.Name = ResourceLoader.LookupString(5845);
            this.componentCatalog1.SelectedName = "";
            this.componentCatalog1.SelectedNumber = int.MinValue;
            this.componentCatalog1.Size = new Size(24, 21);
            this.componentCatalog1.TabIndex = 38;
            this.componentCatalog1.SelectionDone += new EventHandler(OnComponentSelectionDone);
            // 
            // imageListComboBox1
            // 
            structuresExtender.SetAttributeName((Control)this.imageListComboBox1, ResourceLoader.LookupString(5927));
            structuresExtender.SetAttributeTypeName((Control)this.imageListComboBox1, ResourceLoader.LookupString(5935));
            this.imageListComboBox1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.imageListComboBox1.BackColor = Color.Transparent;
            this.imageListComboBox1.BackgroundImageLayout = ImageLayout.None;
            structuresExtender.SetBindPropertyName((Control)this.imageListComboBox1, ResourceLoader.LookupString(5943));
            this.imageListComboBox1.DefaultValue = "";
            this.imageListComboBox1.HoverColor = Color.DodgerBlue;
            this.imageListComboBox1.ImageList = imageList1;
            this.imageListComboBox1.Location = new Point(357, 244);
            this.imageListComboBox1.MaximumSize = new Size(5000, 5000);
            this.imageListComboBox1.MinimumSize = new Size(72, 49);
            this.imageListComboBox1.Name = ResourceLoader.LookupString(5893);
            this.imageListComboBox1.SelectedIndex = 0;
            this.imageListComboBox1.SelectedItem = resources.GetObject(ResourceLoader.LookupString(5897));
            this.imageListComboBox1.Size = new Size(72, 49);
            this.imageListComboBox1.TabIndex = 37;
            this.imageListComboBox1.ToolTipText = "";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((ImageListStreamer)(resources.GetObject(ResourceLoader.LookupString(5986))));
            this.imageList1.TransparentColor = Color.Transparent;
            this.imageList1.Images.SetKeyName(0, ResourceLoader.LookupString(5957));
            this.imageList1.Images.SetKeyName(1, ResourceLoader.LookupString(5963));
            // 
            // MaterialCatalog
            // 
            structuresExtender.SetAttributeName((Control)this.MaterialCatalog, (String)null);
            structuresExtender.SetAttributeTypeName((Control)this.MaterialCatalog, (String)null);
            this.MaterialCatalog.BackColor = Color.Transparent;
            structuresExtender.SetBindPropertyName((Control)this.MaterialCatalog, (String)null);
            this.MaterialCatalog.Location = new Point(439, 90);
            this.MaterialCatalog.Name = ResourceLoader.LookupString(5979);
            this.MaterialCatalog.SelectedMaterial = "";
            this.MaterialCatalog.Size = new Size(17, 14);
            this.MaterialCatalog.TabIndex = 36;
            this.MaterialCatalog.SelectionDone += new EventHandler(OnMaterialSelectionDone);
            // 
            // ComponentNameChange
            // 
            structuresExtender.SetAttributeName((Control)this.ComponentNameChange, ResourceLoader.LookupString(6063));
            structuresExtender.SetAttributeTypeName((Control)this.ComponentNameChange, (String)null);
            this.ComponentNameChange.AutoSize = true;
            structuresExtender.SetBindPropertyName((Control)this.ComponentNameChange, (String)null);
            this.ComponentNameChange.Checked = true;
            this.ComponentNameChange.CheckState = CheckState.Checked;
            structuresExtender.SetIsFilter((Control)this.ComponentNameChange, true);
            this.ComponentNameChange.Location = new Point(195, 90);
            this.ComponentNameChange.Name = ResourceLoader.LookupString(6079);
            this.ComponentNameChange.Size = new Size(15, 14);
            this.ComponentNameChange.TabIndex = 35;
            this.ComponentNameChange.UseVisualStyleBackColor = true;
            // 
            // PointType
            // 
            structuresExtender.SetAttributeName((Control)this.PointType, (String)null);
            structuresExtender.SetAttributeTypeName((Control)this.PointType, (String)null);
            this.PointType.AutoSize = true;
            structuresExtender.SetBindPropertyName((Control)this.PointType, (String)null);
            this.PointType.Location = new Point(23, 90);
            this.PointType.Name = ResourceLoader.LookupString(6026);
            this.PointType.Size = new Size(97, 13);
            this.PointType.TabIndex = 34;
            this.PointType.Text = ResourceLoader.LookupString(6117);
            // 
            // HasPhantomePointsTextBoxChange
            // 
            structuresExtender.SetAttributeName((Control)this.HasPhantomePointsTextBoxChange, ResourceLoader.LookupString(6063));
            structuresExtender.SetAttributeTypeName((Control)this.HasPhantomePointsTextBoxChange, ResourceLoader.LookupString(6131));
            structuresExtender.SetBindPropertyName((Control)this.HasPhantomePointsTextBoxChange, (String)null);
            this.HasPhantomePointsTextBoxChange.Location = new Point(216, 87);
            this.HasPhantomePointsTextBoxChange.Name = ResourceLoader.LookupString(6138);
            this.HasPhantomePointsTextBoxChange.Size = new Size(216, 20);
            this.HasPhantomePointsTextBoxChange.TabIndex = 33;
            // 
            // HasMarksAndTextsCheck
            // 
            structuresExtender.SetAttributeName((Control)this.HasMarksAndTextsCheck, ResourceLoader.LookupString(6101));
            structuresExtender.SetAttributeTypeName((Control)this.HasMarksAndTextsCheck, (String)null);
            this.HasMarksAndTextsCheck.AutoSize = true;
            structuresExtender.SetBindPropertyName((Control)this.HasMarksAndTextsCheck, (String)null);
            this.HasMarksAndTextsCheck.Checked = true;
            this.HasMarksAndTextsCheck.CheckState = CheckState.Checked;
            structuresExtender.SetIsFilter((Control)this.HasMarksAndTextsCheck, true);
            this.HasMarksAndTextsCheck.Location = new Point(130, 262);
            this.HasMarksAndTextsCheck.Name = ResourceLoader.LookupString(6108);
            this.HasMarksAndTextsCheck.Size = new Size(15, 14);
            this.HasMarksAndTextsCheck.TabIndex = 32;
            this.HasMarksAndTextsCheck.UseVisualStyleBackColor = true;
            // 
            // HasMarksAndTextsTextBox
            // 
            structuresExtender.SetAttributeName((Control)this.HasMarksAndTextsTextBox, ResourceLoader.LookupString(6101));
            structuresExtender.SetAttributeTypeName((Control)this.HasMarksAndTextsTextBox, ResourceLoader.LookupString(5158));
            structuresExtender.SetBindPropertyName((Control)this.HasMarksAndTextsTextBox, (String)null);
            this.HasMarksAndTextsTextBox.Location = new Point(151, 259);
            this.HasMarksAndTextsTextBox.Name = ResourceLoader.LookupString(5167);
            this.HasMarksAndTextsTextBox.Size = new Size(69, 20);
            this.HasMarksAndTextsTextBox.TabIndex = 31;
            // 
            // pictureBox2
            // 
            structuresExtender.SetAttributeName((Control)this.pictureBox2, (String)null);
            structuresExtender.SetAttributeTypeName((Control)this.pictureBox2, (String)null);
            structuresExtender.SetBindPropertyName((Control)this.pictureBox2, (String)null);
            this.pictureBox2.Image = ((Image)(resources.GetObject(ResourceLoader.LookupString(5169))));
            this.pictureBox2.Location = new Point(24, 224);
            this.pictureBox2.Name = ResourceLoader.LookupString(5123);
            this.pictureBox2.Size = new Size(100, 95);
            this.pictureBox2.TabIndex = 30;
            this.pictureBox2.TabStop = false;
            // 
            // HasPhantomePointsCheck
            // 
            structuresExtender.SetAttributeName((Control)this.HasPhantomePointsCheck, ResourceLoader.LookupString(5927));
            structuresExtender.SetAttributeTypeName((Control)this.HasPhantomePointsCheck, (String)null);
            this.HasPhantomePointsCheck.AutoSize = true;
            structuresExtender.SetBindPropertyName((Control)this.HasPhantomePointsCheck, (String)null);
            this.HasPhantomePointsCheck.Checked = true;
            this.HasPhantomePointsCheck.CheckState = CheckState.Checked;
            structuresExtender.SetIsFilter((Control)this.HasPhantomePointsCheck, true);
            this.HasPhantomePointsCheck.Location = new Point(336, 262);
            this.HasPhantomePointsCheck.Name = ResourceLoader.LookupString(5143);
            this.HasPhantomePointsCheck.Size = new Size(15, 14);
            this.HasPhantomePointsCheck.TabIndex = 28;
            this.HasPhantomePointsCheck.UseVisualStyleBackColor = true;
            // 
            // label13
            // 
            structuresExtender.SetAttributeName((Control)this.label13, (String)null);
            structuresExtender.SetAttributeTypeName((Control)this.label13, (String)null);
            this.label13.AutoSize = true;
            structuresExtender.SetBindPropertyName((Control)this.label13, (String)null);
            this.label13.Location = new Point(259, 262);
            this.label13.Name = ResourceLoader.LookupString(5146);
            this.label13.Size = new Size(71, 13);
            this.label13.TabIndex = 26;
            this.label13.Text = ResourceLoader.LookupString(5229);
            // 
            // HasMarksAndTextsComboBoxChange
            // 
            structuresExtender.SetAttributeName((Control)this.HasMarksAndTextsComboBoxChange, ResourceLoader.LookupString(5235));
            structuresExtender.SetAttributeTypeName((Control)this.HasMarksAndTextsComboBoxChange, (String)null);
            this.HasMarksAndTextsComboBoxChange.AutoSize = true;
            structuresExtender.SetBindPropertyName((Control)this.HasMarksAndTextsComboBoxChange, (String)null);
            this.HasMarksAndTextsComboBoxChange.Checked = true;
            this.HasMarksAndTextsComboBoxChange.CheckState = CheckState.Checked;
            structuresExtender.SetIsFilter((Control)this.HasMarksAndTextsComboBoxChange, true);
            this.HasMarksAndTextsComboBoxChange.Location = new Point(194, 10);
            this.HasMarksAndTextsComboBoxChange.Name = ResourceLoader.LookupString(5188);
            this.HasMarksAndTextsComboBoxChange.Size = new Size(15, 14);
            this.HasMarksAndTextsComboBoxChange.TabIndex = 25;
            this.HasMarksAndTextsComboBoxChange.UseVisualStyleBackColor = true;
            // 
            // CameraView
            // 
            structuresExtender.SetAttributeName((Control)this.CameraView, ResourceLoader.LookupString(5235));
            structuresExtender.SetAttributeTypeName((Control)this.CameraView, ResourceLoader.LookupString(5935));
            structuresExtender.SetBindPropertyName((Control)this.CameraView, ResourceLoader.LookupString(5943));
            this.CameraView.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CameraView.FormattingEnabled = true;
            this.CameraView.Items.AddRange(new object[] {
            ResourceLoader.LookupString(5192),
            ResourceLoader.LookupString(5211)});
            this.CameraView.Location = new Point(215, 7);
            this.CameraView.Name = ResourceLoader.LookupString(5302);
            this.CameraView.Size = new Size(216, 21);
            this.CameraView.TabIndex = 24;
            // 
            // CameraViewLable
            // 
            structuresExtender.SetAttributeName((Control)this.CameraViewLable, (String)null);
            structuresExtender.SetAttributeTypeName((Control)this.CameraViewLable, (String)null);
            this.CameraViewLable.AutoSize = true;
            structuresExtender.SetBindPropertyName((Control)this.CameraViewLable, (String)null);
            this.CameraViewLable.Location = new Point(22, 10);
            this.CameraViewLable.Name = ResourceLoader.LookupString(5305);
            this.CameraViewLable.Size = new Size(123, 13);
            this.CameraViewLable.TabIndex = 23;
            this.CameraViewLable.Text = ResourceLoader.LookupString(5261);
            // 
            // LPFilePathDialog
            // 
            structuresExtender.SetAttributeName((Control)this.LPFilePathDialog, (String)null);
            structuresExtender.SetAttributeTypeName((Control)this.LPFilePathDialog, (String)null);
            structuresExtender.SetBindPropertyName((Control)this.LPFilePathDialog, (String)null);
            this.LPFilePathDialog.Location = new Point(438, 62);
            this.LPFilePathDialog.MinimumSize = new Size(18, 15);
            this.LPFilePathDialog.Name = ResourceLoader.LookupString(5348);
            this.LPFilePathDialog.RightToLeft = RightToLeft.No;
            this.LPFilePathDialog.Size = new Size(18, 15);
            this.LPFilePathDialog.TabIndex = 22;
            this.LPFilePathDialog.UseVisualStyleBackColor = true;
            this.LPFilePathDialog.Click += new EventHandler(OnPropertiesFileDialogClick);
            // 
            // FlipCheck
            // 
            structuresExtender.SetAttributeName((Control)this.FlipCheck, ResourceLoader.LookupString(5364));
            structuresExtender.SetAttributeTypeName((Control)this.FlipCheck, (String)null);
            this.FlipCheck.AutoSize = true;
            structuresExtender.SetBindPropertyName((Control)this.FlipCheck, (String)null);
            this.FlipCheck.Checked = true;
            this.FlipCheck.CheckState = CheckState.Checked;
            structuresExtender.SetIsFilter((Control)this.FlipCheck, true);
            this.FlipCheck.Location = new Point(361, 196);
            this.FlipCheck.Name = ResourceLoader.LookupString(5371);
            this.FlipCheck.Size = new Size(15, 14);
            this.FlipCheck.TabIndex = 21;
            this.FlipCheck.UseVisualStyleBackColor = true;
            // 
            // PropertiesFileNameChange
            // 
            structuresExtender.SetAttributeName((Control)this.PropertiesFileNameChange, ResourceLoader.LookupString(5333));
            structuresExtender.SetAttributeTypeName((Control)this.PropertiesFileNameChange, (String)null);
            this.PropertiesFileNameChange.AutoSize = true;
            structuresExtender.SetBindPropertyName((Control)this.PropertiesFileNameChange, (String)null);
            this.PropertiesFileNameChange.Checked = true;
            this.PropertiesFileNameChange.CheckState = CheckState.Checked;
            structuresExtender.SetIsFilter((Control)this.PropertiesFileNameChange, true);
            this.PropertiesFileNameChange.Location = new Point(277, 196);
            this.PropertiesFileNameChange.Name = ResourceLoader.LookupString(5412);
            this.PropertiesFileNameChange.Size = new Size(15, 14);
            this.PropertiesFileNameChange.TabIndex = 20;
            this.PropertiesFileNameChange.UseVisualStyleBackColor = true;
            // 
            // HasSlingLengthDim
            // 
            structuresExtender.SetAttributeName((Control)this.HasSlingLengthDim, ResourceLoader.LookupString(5430));
            structuresExtender.SetAttributeTypeName((Control)this.HasSlingLengthDim, (String)null);
            this.HasSlingLengthDim.AutoSize = true;
            structuresExtender.SetBindPropertyName((Control)this.HasSlingLengthDim, (String)null);
            this.HasSlingLengthDim.Checked = true;
            this.HasSlingLengthDim.CheckState = CheckState.Checked;
            structuresExtender.SetIsFilter((Control)this.HasSlingLengthDim, true);
            this.HasSlingLengthDim.Location = new Point(195, 63);
            this.HasSlingLengthDim.Name = ResourceLoader.LookupString(5383);
            this.HasSlingLengthDim.Size = new Size(15, 14);
            this.HasSlingLengthDim.TabIndex = 19;
            this.HasSlingLengthDim.UseVisualStyleBackColor = true;
            // 
            // PropertiesFileName
            // 
            structuresExtender.SetAttributeName((Control)this.PropertiesFileName, ResourceLoader.LookupString(5430));
            structuresExtender.SetAttributeTypeName((Control)this.PropertiesFileName, ResourceLoader.LookupString(6131));
            structuresExtender.SetBindPropertyName((Control)this.PropertiesFileName, (String)null);
            this.PropertiesFileName.Location = new Point(216, 60);
            this.PropertiesFileName.Name = ResourceLoader.LookupString(5395);
            this.PropertiesFileName.Size = new Size(216, 20);
            this.PropertiesFileName.TabIndex = 18;
            // 
            // label3
            // 
            structuresExtender.SetAttributeName((Control)this.label3, (String)null);
            structuresExtender.SetAttributeTypeName((Control)this.label3, (String)null);
            this.label3.AutoSize = true;
            structuresExtender.SetBindPropertyName((Control)this.label3, (String)null);
            this.label3.Location = new Point(23, 63);
            this.label3.Name = ResourceLoader.LookupString(5487);
            this.label3.Size = new Size(150, 13);
            this.label3.TabIndex = 17;
            this.label3.Text = ResourceLoader.LookupString(5499);
            // 
            // Value1Change
            // 
            structuresExtender.SetAttributeName((Control)this.Value1Change, ResourceLoader.LookupString(5464));
            structuresExtender.SetAttributeTypeName((Control)this.Value1Change, (String)null);
            this.Value1Change.AutoSize = true;
            structuresExtender.SetBindPropertyName((Control)this.Value1Change, (String)null);
            this.Value1Change.Checked = true;
            this.Value1Change.CheckState = CheckState.Checked;
            structuresExtender.SetIsFilter((Control)this.Value1Change, true);
            this.Value1Change.Location = new Point(193, 196);
            this.Value1Change.Name = ResourceLoader.LookupString(5551);
            this.Value1Change.Size = new Size(15, 14);
            this.Value1Change.TabIndex = 16;
            this.Value1Change.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            structuresExtender.SetAttributeName((Control)this.label2, (String)null);
            structuresExtender.SetAttributeTypeName((Control)this.label2, (String)null);
            this.label2.AutoSize = true;
            structuresExtender.SetBindPropertyName((Control)this.label2, (String)null);
            this.label2.Location = new Point(22, 196);
            this.label2.Name = ResourceLoader.LookupString(5567);
            this.label2.Size = new Size(57, 13);
            this.label2.TabIndex = 15;
            this.label2.Text = ResourceLoader.LookupString(5519);
            // 
            // Value3
            // 
            structuresExtender.SetAttributeName((Control)this.Value3, ResourceLoader.LookupString(5364));
            structuresExtender.SetAttributeTypeName((Control)this.Value3, ResourceLoader.LookupString(5158));
            structuresExtender.SetBindPropertyName((Control)this.Value3, (String)null);
            this.Value3.Location = new Point(382, 193);
            this.Value3.Name = ResourceLoader.LookupString(5523);
            this.Value3.Size = new Size(48, 20);
            this.Value3.TabIndex = 14;
            // 
            // Value2
            // 
            structuresExtender.SetAttributeName((Control)this.Value2, ResourceLoader.LookupString(5333));
            structuresExtender.SetAttributeTypeName((Control)this.Value2, ResourceLoader.LookupString(5158));
            structuresExtender.SetBindPropertyName((Control)this.Value2, (String)null);
            this.Value2.Location = new Point(298, 193);
            this.Value2.Name = ResourceLoader.LookupString(5613);
            this.Value2.Size = new Size(48, 20);
            this.Value2.TabIndex = 13;
            // 
            // label1
            // 
            structuresExtender.SetAttributeName((Control)this.label1, (String)null);
            structuresExtender.SetAttributeTypeName((Control)this.label1, (String)null);
            this.label1.AutoSize = true;
            structuresExtender.SetBindPropertyName((Control)this.label1, (String)null);
            this.label1.Location = new Point(22, 169);
            this.label1.Name = ResourceLoader.LookupString(5631);
            this.label1.Size = new Size(89, 13);
            this.label1.TabIndex = 12;
            this.label1.Text = ResourceLoader.LookupString(5588);
            // 
            // InsertionPointDistanceFromEndChange
            // 
            structuresExtender.SetAttributeName((Control)this.InsertionPointDistanceFromEndChange, ResourceLoader.LookupString(4646));
            structuresExtender.SetAttributeTypeName((Control)this.InsertionPointDistanceFromEndChange, (String)null);
            this.InsertionPointDistanceFromEndChange.AutoSize = true;
            structuresExtender.SetBindPropertyName((Control)this.InsertionPointDistanceFromEndChange, (String)null);
            this.InsertionPointDistanceFromEndChange.Checked = true;
            this.InsertionPointDistanceFromEndChange.CheckState = CheckState.Checked;
            structuresExtender.SetIsFilter((Control)this.InsertionPointDistanceFromEndChange, true);
            this.InsertionPointDistanceFromEndChange.Location = new Point(194, 169);
            this.InsertionPointDistanceFromEndChange.Name = ResourceLoader.LookupString(4656);
            this.InsertionPointDistanceFromEndChange.Size = new Size(15, 14);
            this.InsertionPointDistanceFromEndChange.TabIndex = 11;
            this.InsertionPointDistanceFromEndChange.UseVisualStyleBackColor = true;
            // 
            // cbFlip
            // 
            structuresExtender.SetAttributeName((Control)this.cbFlip, ResourceLoader.LookupString(4646));
            structuresExtender.SetAttributeTypeName((Control)this.cbFlip, ResourceLoader.LookupString(5935));
            structuresExtender.SetBindPropertyName((Control)this.cbFlip, ResourceLoader.LookupString(5943));
            this.cbFlip.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbFlip.FormattingEnabled = true;
            this.cbFlip.Items.AddRange(new object[] {
            ResourceLoader.LookupString(4621),
            ResourceLoader.LookupString(4616),
            ResourceLoader.LookupString(4628),
            ResourceLoader.LookupString(4631),
            ResourceLoader.LookupString(4627),
            ResourceLoader.LookupString(4638)});
            this.cbFlip.Location = new Point(215, 166);
            this.cbFlip.Name = ResourceLoader.LookupString(4634);
            this.cbFlip.Size = new Size(216, 21);
            this.cbFlip.TabIndex = 10;
            // 
            // Value1
            // 
            structuresExtender.SetAttributeName((Control)this.Value1, ResourceLoader.LookupString(5464));
            structuresExtender.SetAttributeTypeName((Control)this.Value1, ResourceLoader.LookupString(5158));
            structuresExtender.SetBindPropertyName((Control)this.Value1, (String)null);
            this.Value1.Location = new Point(214, 193);
            this.Value1.Name = ResourceLoader.LookupString(4726);
            this.Value1.Size = new Size(48, 20);
            this.Value1.TabIndex = 9;
            // 
            // InsertionPointDistanceFromBottomChange
            // 
            structuresExtender.SetAttributeName((Control)this.InsertionPointDistanceFromBottomChange, ResourceLoader.LookupString(4672));
            structuresExtender.SetAttributeTypeName((Control)this.InsertionPointDistanceFromBottomChange, (String)null);
            this.InsertionPointDistanceFromBottomChange.AutoSize = true;
            structuresExtender.SetBindPropertyName((Control)this.InsertionPointDistanceFromBottomChange, (String)null);
            this.InsertionPointDistanceFromBottomChange.Checked = true;
            this.InsertionPointDistanceFromBottomChange.CheckState = CheckState.Checked;
            structuresExtender.SetIsFilter((Control)this.InsertionPointDistanceFromBottomChange, true);
            this.InsertionPointDistanceFromBottomChange.Location = new Point(194, 143);
            this.InsertionPointDistanceFromBottomChange.Name = ResourceLoader.LookupString(4692);
            this.InsertionPointDistanceFromBottomChange.Size = new Size(15, 14);
            this.InsertionPointDistanceFromBottomChange.TabIndex = 8;
            this.InsertionPointDistanceFromBottomChange.UseVisualStyleBackColor = true;
            // 
            // label29
            // 
            structuresExtender.SetAttributeName((Control)this.label29, (String)null);
            structuresExtender.SetAttributeTypeName((Control)this.label29, (String)null);
            this.label29.AutoSize = true;
            structuresExtender.SetBindPropertyName((Control)this.label29, (String)null);
            this.label29.Location = new Point(22, 143);
            this.label29.Name = ResourceLoader.LookupString(4699);
            this.label29.Size = new Size(56, 13);
            this.label29.TabIndex = 7;
            this.label29.Text = ResourceLoader.LookupString(4778);
            // 
            // sbInsertionPointDistanceFromEnd
            // 
            structuresExtender.SetAttributeName((Control)this.sbInsertionPointDistanceFromEnd, ResourceLoader.LookupString(4672));
            structuresExtender.SetAttributeTypeName((Control)this.sbInsertionPointDistanceFromEnd, ResourceLoader.LookupString(4797));
            structuresExtender.SetBindPropertyName((Control)this.sbInsertionPointDistanceFromEnd, (String)null);
            this.sbInsertionPointDistanceFromEnd.Location = new Point(215, 140);
            this.sbInsertionPointDistanceFromEnd.Name = ResourceLoader.LookupString(4740);
            this.sbInsertionPointDistanceFromEnd.Size = new Size(216, 20);
            this.sbInsertionPointDistanceFromEnd.TabIndex = 6;
            // 
            // cbSLSeclude
            // 
            structuresExtender.SetAttributeName((Control)this.cbSLSeclude, ResourceLoader.LookupString(4747));
            structuresExtender.SetAttributeTypeName((Control)this.cbSLSeclude, (String)null);
            this.cbSLSeclude.AutoSize = true;
            structuresExtender.SetBindPropertyName((Control)this.cbSLSeclude, (String)null);
            this.cbSLSeclude.Checked = true;
            this.cbSLSeclude.CheckState = CheckState.Checked;
            structuresExtender.SetIsFilter((Control)this.cbSLSeclude, true);
            this.cbSLSeclude.Location = new Point(194, 116);
            this.cbSLSeclude.Name = ResourceLoader.LookupString(4762);
            this.cbSLSeclude.Size = new Size(15, 14);
            this.cbSLSeclude.TabIndex = 5;
            this.cbSLSeclude.UseVisualStyleBackColor = true;
            // 
            // cbProfessional
            // 
            structuresExtender.SetAttributeName((Control)this.cbProfessional, ResourceLoader.LookupString(4747));
            structuresExtender.SetAttributeTypeName((Control)this.cbProfessional, ResourceLoader.LookupString(5935));
            structuresExtender.SetBindPropertyName((Control)this.cbProfessional, ResourceLoader.LookupString(5943));
            this.cbProfessional.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbProfessional.FormattingEnabled = true;
            this.cbProfessional.Items.AddRange(new object[] {
            ResourceLoader.LookupString(4852),
            ResourceLoader.LookupString(4863),
            ResourceLoader.LookupString(4800),
            ResourceLoader.LookupString(4810)});
            this.cbProfessional.Location = new Point(215, 113);
            this.cbProfessional.Name = ResourceLoader.LookupString(4829);
            this.cbProfessional.Size = new Size(216, 21);
            this.cbProfessional.TabIndex = 4;
            // 
            // label31
            // 
            structuresExtender.SetAttributeName((Control)this.label31, (String)null);
            structuresExtender.SetAttributeTypeName((Control)this.label31, (String)null);
            this.label31.AutoSize = true;
            structuresExtender.SetBindPropertyName((Control)this.label31, (String)null);
            this.label31.Location = new Point(22, 116);
            this.label31.Name = ResourceLoader.LookupString(4910);
            this.label31.Size = new Size(69, 13);
            this.label31.TabIndex = 3;
            this.label31.Text = ResourceLoader.LookupString(4920);
            // 
            // ComponentNameCheck
            // 
            structuresExtender.SetAttributeName((Control)this.ComponentNameCheck, ResourceLoader.LookupString(4878));
            structuresExtender.SetAttributeTypeName((Control)this.ComponentNameCheck, (String)null);
            this.ComponentNameCheck.AutoSize = true;
            structuresExtender.SetBindPropertyName((Control)this.ComponentNameCheck, (String)null);
            this.ComponentNameCheck.Checked = true;
            this.ComponentNameCheck.CheckState = CheckState.Checked;
            structuresExtender.SetIsFilter((Control)this.ComponentNameCheck, true);
            this.ComponentNameCheck.Location = new Point(195, 37);
            this.ComponentNameCheck.Name = ResourceLoader.LookupString(4894);
            this.ComponentNameCheck.Size = new Size(15, 14);
            this.ComponentNameCheck.TabIndex = 2;
            this.ComponentNameCheck.UseVisualStyleBackColor = true;
            // 
            // ComponentName
            // 
            structuresExtender.SetAttributeName((Control)this.ComponentName, ResourceLoader.LookupString(4878));
            structuresExtender.SetAttributeTypeName((Control)this.ComponentName, ResourceLoader.LookupString(6131));
            structuresExtender.SetBindPropertyName((Control)this.ComponentName, (String)null);
            this.ComponentName.Location = new Point(216, 34);
            this.ComponentName.Name = ResourceLoader.LookupString(4969);
            this.ComponentName.Size = new Size(216, 20);
            this.ComponentName.TabIndex = 1;
            // 
            // ComponentNameLabel
            // 
            structuresExtender.SetAttributeName((Control)this.ComponentNameLabel, (String)null);
            structuresExtender.SetAttributeTypeName((Control)this.ComponentNameLabel, (String)null);
            this.ComponentNameLabel.AutoSize = true;
            structuresExtender.SetBindPropertyName((Control)this.ComponentNameLabel, (String)null);
            this.ComponentNameLabel.Location = new Point(23, 37);
            this.ComponentNameLabel.Name = ResourceLoader.LookupString(4932);
            this.ComponentNameLabel.Size = new Size(112, 13);
            this.ComponentNameLabel.TabIndex = 0;
            this.ComponentNameLabel.Text = ResourceLoader.LookupString(4951);
            // 
            // tabPage3
            // 
            structuresExtender.SetAttributeName((Control)this.tabPage3, (String)null);
            structuresExtender.SetAttributeTypeName((Control)this.tabPage3, (String)null);
            structuresExtender.SetBindPropertyName((Control)this.tabPage3, (String)null);
            this.tabPage3.Controls.Add(this.label7);
            this.tabPage3.Controls.Add(this.label5);
            this.tabPage3.Controls.Add(this.label6);
            this.tabPage3.Controls.Add(this.label4);
            this.tabPage3.Controls.Add(this.label10);
            this.tabPage3.Controls.Add(this.pictureBox1);
            this.tabPage3.Location = new Point(4, 22);
            this.tabPage3.Name = ResourceLoader.LookupString(5037);
            this.tabPage3.Padding = new Padding(3);
            this.tabPage3.Size = new Size(520, 325);
            this.tabPage3.TabIndex = 3;
            this.tabPage3.Text = ResourceLoader.LookupString(5046);
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            structuresExtender.SetAttributeName((Control)this.label7, (String)null);
            structuresExtender.SetAttributeTypeName((Control)this.label7, (String)null);
            this.label7.AutoSize = true;
            structuresExtender.SetBindPropertyName((Control)this.label7, (String)null);
            this.label7.Location = new Point(333, 14);
            this.label7.Name = ResourceLoader.LookupString(5049);
            this.label7.Size = new Size(16, 13);
            this.label7.TabIndex = 5;
            this.label7.Text = ResourceLoader.LookupString(6432);
            // 
            // label5
            // 
            structuresExtender.SetAttributeName((Control)this.label5, (String)null);
            structuresExtender.SetAttributeTypeName((Control)this.label5, (String)null);
            this.label5.AutoSize = true;
            structuresExtender.SetBindPropertyName((Control)this.label5, (String)null);
            this.label5.Location = new Point(239, 14);
            this.label5.Name = ResourceLoader.LookupString(5000);
            this.label5.Size = new Size(61, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = ResourceLoader.LookupString(5008);
            // 
            // label6
            // 
            structuresExtender.SetAttributeName((Control)this.label6, (String)null);
            structuresExtender.SetAttributeTypeName((Control)this.label6, (String)null);
            this.label6.AutoSize = true;
            structuresExtender.SetBindPropertyName((Control)this.label6, (String)null);
            this.label6.Location = new Point(181, 14);
            this.label6.Name = ResourceLoader.LookupString(5019);
            this.label6.Size = new Size(52, 13);
            this.label6.TabIndex = 3;
            this.label6.Text = ResourceLoader.LookupString(5090);
            // 
            // label4
            // 
            structuresExtender.SetAttributeName((Control)this.label4, (String)null);
            structuresExtender.SetAttributeTypeName((Control)this.label4, (String)null);
            this.label4.AutoSize = true;
            structuresExtender.SetBindPropertyName((Control)this.label4, (String)null);
            this.label4.Location = new Point(102, 14);
            this.label4.Name = ResourceLoader.LookupString(5108);
            this.label4.Size = new Size(21, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = ResourceLoader.LookupString(5119);
            // 
            // label10
            // 
            structuresExtender.SetAttributeName((Control)this.label10, (String)null);
            structuresExtender.SetAttributeTypeName((Control)this.label10, (String)null);
            this.label10.AutoSize = true;
            structuresExtender.SetBindPropertyName((Control)this.label10, (String)null);
            this.label10.Location = new Point(32, 14);
            this.label10.Name = ResourceLoader.LookupString(5114);
            this.label10.Size = new Size(64, 13);
            this.label10.TabIndex = 1;
            this.label10.Text = ResourceLoader.LookupString(5057);
            // 
            // pictureBox1
            // 
            structuresExtender.SetAttributeName((Control)this.pictureBox1, (String)null);
            structuresExtender.SetAttributeTypeName((Control)this.pictureBox1, (String)null);
            structuresExtender.SetBindPropertyName((Control)this.pictureBox1, (String)null);
            this.pictureBox1.Image = ((Image)(resources.GetObject(ResourceLoader.LookupString(5078))));
            this.pictureBox1.Location = new Point(15, 30);
            this.pictureBox1.Name = ResourceLoader.LookupString(4128);
            this.pictureBox1.Size = new Size(155, 155);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // SaveLoad
            // 
            structuresExtender.SetAttributeName((Control)this.SaveLoad, (String)null);
            structuresExtender.SetAttributeTypeName((Control)this.SaveLoad, (String)null);
            this.SaveLoad.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            structuresExtender.SetBindPropertyName((Control)this.SaveLoad, (String)null);
            this.SaveLoad.Dock = DockStyle.Top;
            this.SaveLoad.HelpKeyword = "";
            this.SaveLoad.HelpUrl = "";
            this.SaveLoad.Location = new Point(3, 3);
            this.SaveLoad.Name = ResourceLoader.LookupString(4148);
            this.SaveLoad.SaveAsText = "";
            this.SaveLoad.Size = new Size(528, 43);
            this.SaveLoad.TabIndex = 0;
            // 
            // tableLayoutPanel4
            // 
            structuresExtender.SetAttributeName((Control)this.tableLayoutPanel4, (String)null);
            structuresExtender.SetAttributeTypeName((Control)this.tableLayoutPanel4, (String)null);
            structuresExtender.SetBindPropertyName((Control)this.tableLayoutPanel4, (String)null);
            this.tableLayoutPanel4.ColumnCount = 4;
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel4.Location = new Point(0, 0);
            this.tableLayoutPanel4.Name = ResourceLoader.LookupString(4158);
            this.tableLayoutPanel4.RowCount = 8;
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel4.Size = new Size(200, 100);
            this.tableLayoutPanel4.TabIndex = 0;
            // 
            // tabControl2
            // 
            structuresExtender.SetAttributeName((Control)this.tabControl2, (String)null);
            structuresExtender.SetAttributeTypeName((Control)this.tabControl2, (String)null);
            structuresExtender.SetBindPropertyName((Control)this.tabControl2, (String)null);
            this.tabControl2.Controls.Add(this.tabPage4);
            this.tabControl2.Controls.Add(this.tabPage5);
            this.tabControl2.Location = new Point(3, -6);
            this.tabControl2.Name = ResourceLoader.LookupString(4104);
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new Size(90, 1);
            this.tabControl2.TabIndex = 2;
            // 
            // tabPage4
            // 
            structuresExtender.SetAttributeName((Control)this.tabPage4, (String)null);
            structuresExtender.SetAttributeTypeName((Control)this.tabPage4, (String)null);
            structuresExtender.SetBindPropertyName((Control)this.tabPage4, (String)null);
            this.tabPage4.Location = new Point(4, 22);
            this.tabPage4.Name = ResourceLoader.LookupString(4124);
            this.tabPage4.Padding = new Padding(3);
            this.tabPage4.Size = new Size(82, 0);
            this.tabPage4.TabIndex = 0;
            this.tabPage4.Text = ResourceLoader.LookupString(4124);
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // tabPage5
            // 
            structuresExtender.SetAttributeName((Control)this.tabPage5, (String)null);
            structuresExtender.SetAttributeTypeName((Control)this.tabPage5, (String)null);
            structuresExtender.SetBindPropertyName((Control)this.tabPage5, (String)null);
            this.tabPage5.Location = new Point(4, 22);
            this.tabPage5.Name = ResourceLoader.LookupString(4197);
            this.tabPage5.Padding = new Padding(3);
            this.tabPage5.Size = new Size(82, 0);
            this.tabPage5.TabIndex = 1;
            this.tabPage5.Text = ResourceLoader.LookupString(4197);
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // MainForm
            // 
            structuresExtender.SetAttributeName((Control)this, (String)null);
            structuresExtender.SetAttributeTypeName((Control)this, (String)null);
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            structuresExtender.SetBindPropertyName((Control)this, (String)null);
            this.ClientSize = new Size(534, 441);
            this.Controls.Add(this.tableLayoutPanel6);
            this.Icon = ((Icon)(resources.GetObject(ResourceLoader.LookupString(4206))));
            this.Name = ResourceLoader.LookupString(4209);
            this.Text = ResourceLoader.LookupString(4218);
            this.Load += new EventHandler(OnFormLoad);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((ISupportInitialize)(this.pictureBox2)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tabControl2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
