namespace QuavaRa
{
    public partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.saveLoad1 = new Tekla.Structures.Dialog.UIControls.SaveLoad();
            this.ApplicationFormHelp = new System.Windows.Forms.HelpProvider();
            this.imageListSkip = new System.Windows.Forms.ImageList(this.components);
            this.imageListMountGroup = new System.Windows.Forms.ImageList(this.components);
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.label1 = new System.Windows.Forms.Label();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.tabPageAbout = new System.Windows.Forms.TabPage();
            this.pictureBoxLogo = new System.Windows.Forms.PictureBox();
            this.labelVersionCaption = new System.Windows.Forms.Label();
            this.label_FormVR = new System.Windows.Forms.Label();
            this.labelManufacturerCaption = new System.Windows.Forms.Label();
            this.label_FormMFR = new System.Windows.Forms.Label();
            this.tabPageLevels = new System.Windows.Forms.TabPage();
            this.labelLevelsHeader = new System.Windows.Forms.Label();
            this.labelSecondaryAssembly = new System.Windows.Forms.Label();
            this.cmbSecondaryAssemblyLevel = new System.Windows.Forms.ComboBox();
            this.labelMainPart = new System.Windows.Forms.Label();
            this.textBoxLevel16Attribute = new System.Windows.Forms.TextBox();
            this.labelSubassembly = new System.Windows.Forms.Label();
            this.textBoxLevel15Attribute = new System.Windows.Forms.TextBox();
            this.labelPart = new System.Windows.Forms.Label();
            this.cmbPartLevel = new System.Windows.Forms.ComboBox();
            this.textBoxLevel14Attribute = new System.Windows.Forms.TextBox();
            this.cmbCastUnitPosLevel = new System.Windows.Forms.ComboBox();
            this.textBoxLevel13Attribute = new System.Windows.Forms.TextBox();
            this.cmbCastUnitBottomLevel = new System.Windows.Forms.ComboBox();
            this.cmbCastUnitTopLevel = new System.Windows.Forms.ComboBox();
            this.cmbErectionUpperLevel = new System.Windows.Forms.ComboBox();
            this.textBoxLevel12Attribute = new System.Windows.Forms.TextBox();
            this.textBoxLevel11Attribute = new System.Windows.Forms.TextBox();
            this.textBoxLevel10Attribute = new System.Windows.Forms.TextBox();
            this.labelCastUnitPos = new System.Windows.Forms.Label();
            this.labelCastUnitBottom = new System.Windows.Forms.Label();
            this.labelCastUnitTop = new System.Windows.Forms.Label();
            this.labelErectionUpper = new System.Windows.Forms.Label();
            this.cmbMainPartLevel = new System.Windows.Forms.ComboBox();
            this.cmbSubassemblyLevel = new System.Windows.Forms.ComboBox();
            this.labelExtraHeader1 = new System.Windows.Forms.Label();
            this.labelExtraLevel1 = new System.Windows.Forms.Label();
            this.cmbExtraLevel1 = new System.Windows.Forms.ComboBox();
            this.labelExtraLevel2 = new System.Windows.Forms.Label();
            this.labelExtraLevel3 = new System.Windows.Forms.Label();
            this.cmbExtraLevel2 = new System.Windows.Forms.ComboBox();
            this.cmbExtraLevel3 = new System.Windows.Forms.ComboBox();
            this.textBoxExtraAttribute1 = new System.Windows.Forms.TextBox();
            this.textBoxExtraAttribute2 = new System.Windows.Forms.TextBox();
            this.textBoxExtraAttribute3 = new System.Windows.Forms.TextBox();
            this.labelExtraHeader2 = new System.Windows.Forms.Label();
            this.labelExtraLevel4 = new System.Windows.Forms.Label();
            this.cmbExtraLevel4 = new System.Windows.Forms.ComboBox();
            this.textBoxExtraAttribute4 = new System.Windows.Forms.TextBox();
            this.labelExtraLevel5 = new System.Windows.Forms.Label();
            this.cmbExtraLevel5 = new System.Windows.Forms.ComboBox();
            this.textBoxExtraAttribute5 = new System.Windows.Forms.TextBox();
            this.tabPageLineSymbols = new System.Windows.Forms.TabPage();
            this.pictureBoxSymbol1 = new System.Windows.Forms.PictureBox();
            this.pictureBoxSymbol2 = new System.Windows.Forms.PictureBox();
            this.pictureBoxSymbol3 = new System.Windows.Forms.PictureBox();
            this.pictureBoxSymbol4 = new System.Windows.Forms.PictureBox();
            this.pictureBoxSymbol5 = new System.Windows.Forms.PictureBox();
            this.pictureBoxSymbol6 = new System.Windows.Forms.PictureBox();
            this.pictureBoxSymbol7 = new System.Windows.Forms.PictureBox();
            this.pictureBoxSymbol8 = new System.Windows.Forms.PictureBox();
            this.pictureBoxSymbol9 = new System.Windows.Forms.PictureBox();
            this.pictureBoxSymbol10 = new System.Windows.Forms.PictureBox();
            this.pictureBoxSymbol11 = new System.Windows.Forms.PictureBox();
            this.pictureBoxSymbol12 = new System.Windows.Forms.PictureBox();
            this.blockedUpAtributeList3 = new System.Windows.Forms.TextBox();
            this.blockedUpAtributeList2 = new System.Windows.Forms.TextBox();
            this.blockedUpAtributeList1 = new System.Windows.Forms.TextBox();
            this.blockedUpAttributeList = new System.Windows.Forms.TextBox();
            this.bluteClosedAtributeList3 = new System.Windows.Forms.TextBox();
            this.bluteClosedAtributeList2 = new System.Windows.Forms.TextBox();
            this.bluteClosedAtributeList1 = new System.Windows.Forms.TextBox();
            this.bluteClosedAttributeList = new System.Windows.Forms.TextBox();
            this.bluteOpenAtributeList3 = new System.Windows.Forms.TextBox();
            this.bluteOpenAtributeList2 = new System.Windows.Forms.TextBox();
            this.bluteOpenAtributeList1 = new System.Windows.Forms.TextBox();
            this.bluteOpenAttributeList = new System.Windows.Forms.TextBox();
            this.tabPageGroups = new System.Windows.Forms.TabPage();
            this.textBoxProductIfcObject = new System.Windows.Forms.TextBox();
            this.labelIfcObject = new System.Windows.Forms.Label();
            this.checkTimeseriesConvert = new System.Windows.Forms.CheckBox();
            this.cmbGroupType = new System.Windows.Forms.ComboBox();
            this.tabPageProduct = new System.Windows.Forms.TabPage();
            this.textBoxProductUser = new System.Windows.Forms.TextBox();
            this.labelProductUser = new System.Windows.Forms.Label();
            this.cmbCalculationPrecision = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
            this.labelCalculationPrecision = new System.Windows.Forms.Label();
            this.labelFileCompression = new System.Windows.Forms.Label();
            this.cmbFileCompression = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
            this.labelProductGeometry = new System.Windows.Forms.Label();
            this.textBoxProductGeometry = new System.Windows.Forms.TextBox();
            this.cmbAutoplane = new System.Windows.Forms.ComboBox();
            this.labelAutoplane = new System.Windows.Forms.Label();
            this.labelCenterline = new System.Windows.Forms.Label();
            this.cmbCenterline = new System.Windows.Forms.ComboBox();
            this.labelSymbolSet = new System.Windows.Forms.Label();
            this.comboBoxSymbolSet = new System.Windows.Forms.ComboBox();
            this.buttonSymbols = new System.Windows.Forms.Button();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.groupBoxSubassemblies = new System.Windows.Forms.GroupBox();
            this.checkExportSubassemblies = new System.Windows.Forms.CheckBox();
            this.groupBoxOutput = new System.Windows.Forms.GroupBox();
            this.buttonBrowse = new System.Windows.Forms.Button();
            this.textBoxFilePath = new System.Windows.Forms.TextBox();
            this.labelFilePath = new System.Windows.Forms.Label();
            this.groupBoxAttributes = new System.Windows.Forms.GroupBox();
            this.textBoxProductAttributes = new System.Windows.Forms.TextBox();
            this.labelProductAttributes = new System.Windows.Forms.Label();
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.labelRotation = new System.Windows.Forms.Label();
            this.comboBoxDLPColor = new System.Windows.Forms.ComboBox();
            this.checkOriginalPosition = new System.Windows.Forms.CheckBox();
            this.checkLeveledSubassemblies = new System.Windows.Forms.CheckBox();
            this.groupBoxRotation = new System.Windows.Forms.GroupBox();
            this.tabPageAbout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).BeginInit();
            this.tabPageLevels.SuspendLayout();
            this.tabPageLineSymbols.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSymbol1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSymbol2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSymbol3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSymbol4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSymbol5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSymbol6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSymbol7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSymbol8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSymbol9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSymbol10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSymbol11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSymbol12)).BeginInit();
            this.tabPageGroups.SuspendLayout();
            this.tabPageProduct.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            this.groupBoxSubassemblies.SuspendLayout();
            this.groupBoxOutput.SuspendLayout();
            this.groupBoxAttributes.SuspendLayout();
            this.tabControlMain.SuspendLayout();
            this.groupBoxRotation.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(StringResources.LookupString(17169))));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, StringResources.LookupString(17254));
            this.imageList2.Images.SetKeyName(1, StringResources.LookupString(17276));
            this.imageList2.Images.SetKeyName(2, StringResources.LookupString(17266));
            this.imageList2.Images.SetKeyName(3, StringResources.LookupString(17224));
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
            this.saveLoad1.Name = StringResources.LookupString(17230);
            this.saveLoad1.SaveAsText = "";
            this.saveLoad1.Size = new System.Drawing.Size(507, 43);
            this.saveLoad1.TabIndex = 17;
            this.saveLoad1.UserDefinedHelpFilePath = null;
            // 
            // imageListSkip
            // 
            this.imageListSkip.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(StringResources.LookupString(17240))));
            this.imageListSkip.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListSkip.Images.SetKeyName(0, StringResources.LookupString(16545));
            this.imageListSkip.Images.SetKeyName(1, StringResources.LookupString(16522));
            // 
            // imageListMountGroup
            // 
            this.imageListMountGroup.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(StringResources.LookupString(16535))));
            this.imageListMountGroup.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListMountGroup.Images.SetKeyName(0, StringResources.LookupString(16636));
            this.imageListMountGroup.Images.SetKeyName(1, StringResources.LookupString(16585));
            this.imageListMountGroup.Images.SetKeyName(2, StringResources.LookupString(16578));
            this.imageListMountGroup.Images.SetKeyName(3, StringResources.LookupString(16607));
            // 
            // btnOk
            // 
            this.structuresExtender.SetAttributeName(this.btnOk, null);
            this.structuresExtender.SetAttributeTypeName(this.btnOk, null);
            this.structuresExtender.SetBindPropertyName(this.btnOk, null);
            this.btnOk.Location = new System.Drawing.Point(11, 587);
            this.btnOk.Name = StringResources.LookupString(16424);
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "Form1_OK_button";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.structuresExtender.SetAttributeName(this.btnCancel, null);
            this.structuresExtender.SetAttributeTypeName(this.btnCancel, null);
            this.structuresExtender.SetBindPropertyName(this.btnCancel, null);
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(417, 587);
            this.btnCancel.Name = StringResources.LookupString(16419);
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = StringResources.LookupString(16446);
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // progressBar
            // 
            this.structuresExtender.SetAttributeName(this.progressBar, null);
            this.structuresExtender.SetAttributeTypeName(this.progressBar, null);
            this.structuresExtender.SetBindPropertyName(this.progressBar, null);
            this.progressBar.Location = new System.Drawing.Point(12, 563);
            this.progressBar.Name = StringResources.LookupString(16394);
            this.progressBar.Size = new System.Drawing.Size(480, 18);
            this.progressBar.TabIndex = 20;
            // 
            // label1
            // 
            this.structuresExtender.SetAttributeName(this.label1, null);
            this.structuresExtender.SetAttributeTypeName(this.label1, null);
            this.label1.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label1, null);
            this.label1.Location = new System.Drawing.Point(9, 545);
            this.label1.Name = StringResources.LookupString(16409);
            this.label1.Size = new System.Drawing.Size(60, 13);
            this.label1.TabIndex = 21;
            this.label1.Text = StringResources.LookupString(16414);
            // 
            // tabPageAbout
            // 
            this.structuresExtender.SetAttributeName(this.tabPageAbout, null);
            this.structuresExtender.SetAttributeTypeName(this.tabPageAbout, null);
            this.structuresExtender.SetBindPropertyName(this.tabPageAbout, null);
            this.tabPageAbout.Controls.Add(this.label_FormMFR);
            this.tabPageAbout.Controls.Add(this.labelManufacturerCaption);
            this.tabPageAbout.Controls.Add(this.label_FormVR);
            this.tabPageAbout.Controls.Add(this.labelVersionCaption);
            this.tabPageAbout.Controls.Add(this.pictureBoxLogo);
            this.tabPageAbout.Location = new System.Drawing.Point(4, 40);
            this.tabPageAbout.Name = StringResources.LookupString(16491);
            this.tabPageAbout.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAbout.Size = new System.Drawing.Size(476, 450);
            this.tabPageAbout.TabIndex = 1;
            this.tabPageAbout.Text = StringResources.LookupString(16483);
            this.tabPageAbout.UseVisualStyleBackColor = true;
            // 
            // pictureBoxLogo
            // 
            this.structuresExtender.SetAttributeName(this.pictureBoxLogo, null);
            this.structuresExtender.SetAttributeTypeName(this.pictureBoxLogo, null);
            this.structuresExtender.SetBindPropertyName(this.pictureBoxLogo, null);
            this.pictureBoxLogo.Image = ((System.Drawing.Image)(resources.GetObject(StringResources.LookupString(16508))));
            this.pictureBoxLogo.Location = new System.Drawing.Point(15, 47);
            this.pictureBoxLogo.Name = StringResources.LookupString(16462);
            this.pictureBoxLogo.Size = new System.Drawing.Size(150, 150);
            this.pictureBoxLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxLogo.TabIndex = 0;
            this.pictureBoxLogo.TabStop = false;
            // 
            // labelVersionCaption
            // 
            this.structuresExtender.SetAttributeName(this.labelVersionCaption, null);
            this.structuresExtender.SetAttributeTypeName(this.labelVersionCaption, null);
            this.labelVersionCaption.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelVersionCaption, null);
            this.labelVersionCaption.Location = new System.Drawing.Point(12, 18);
            this.labelVersionCaption.Name = StringResources.LookupString(16474);
            this.labelVersionCaption.Size = new System.Drawing.Size(64, 13);
            this.labelVersionCaption.TabIndex = 1;
            this.labelVersionCaption.Text = StringResources.LookupString(16467);
            // 
            // label_FormVR
            // 
            this.structuresExtender.SetAttributeName(this.label_FormVR, null);
            this.structuresExtender.SetAttributeTypeName(this.label_FormVR, null);
            this.label_FormVR.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label_FormVR, null);
            this.label_FormVR.Location = new System.Drawing.Point(100, 18);
            this.label_FormVR.Name = StringResources.LookupString(16814);
            this.label_FormVR.Size = new System.Drawing.Size(45, 13);
            this.label_FormVR.TabIndex = 2;
            this.label_FormVR.Text = StringResources.LookupString(16807);
            // 
            // labelManufacturerCaption
            // 
            this.structuresExtender.SetAttributeName(this.labelManufacturerCaption, null);
            this.structuresExtender.SetAttributeTypeName(this.labelManufacturerCaption, null);
            this.labelManufacturerCaption.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelManufacturerCaption, null);
            this.labelManufacturerCaption.Location = new System.Drawing.Point(12, 31);
            this.labelManufacturerCaption.Name = StringResources.LookupString(16831);
            this.labelManufacturerCaption.Size = new System.Drawing.Size(52, 13);
            this.labelManufacturerCaption.TabIndex = 3;
            this.labelManufacturerCaption.Text = StringResources.LookupString(16820);
            // 
            // label_FormMFR
            // 
            this.structuresExtender.SetAttributeName(this.label_FormMFR, null);
            this.structuresExtender.SetAttributeTypeName(this.label_FormMFR, null);
            this.label_FormMFR.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label_FormMFR, null);
            this.label_FormMFR.Location = new System.Drawing.Point(100, 31);
            this.label_FormMFR.Name = StringResources.LookupString(16782);
            this.label_FormMFR.Size = new System.Drawing.Size(61, 13);
            this.label_FormMFR.TabIndex = 4;
            this.label_FormMFR.Text = StringResources.LookupString(16775);
            // 
            // tabPageLevels
            // 
            this.structuresExtender.SetAttributeName(this.tabPageLevels, null);
            this.structuresExtender.SetAttributeTypeName(this.tabPageLevels, null);
            this.structuresExtender.SetBindPropertyName(this.tabPageLevels, null);
            this.tabPageLevels.Controls.Add(this.textBoxExtraAttribute5);
            this.tabPageLevels.Controls.Add(this.textBoxExtraAttribute4);
            this.tabPageLevels.Controls.Add(this.textBoxExtraAttribute3);
            this.tabPageLevels.Controls.Add(this.textBoxExtraAttribute2);
            this.tabPageLevels.Controls.Add(this.textBoxExtraAttribute1);
            this.tabPageLevels.Controls.Add(this.textBoxLevel10Attribute);
            this.tabPageLevels.Controls.Add(this.textBoxLevel11Attribute);
            this.tabPageLevels.Controls.Add(this.textBoxLevel12Attribute);
            this.tabPageLevels.Controls.Add(this.textBoxLevel13Attribute);
            this.tabPageLevels.Controls.Add(this.textBoxLevel14Attribute);
            this.tabPageLevels.Controls.Add(this.textBoxLevel15Attribute);
            this.tabPageLevels.Controls.Add(this.textBoxLevel16Attribute);
            this.tabPageLevels.Controls.Add(this.cmbExtraLevel5);
            this.tabPageLevels.Controls.Add(this.labelExtraLevel5);
            this.tabPageLevels.Controls.Add(this.cmbExtraLevel4);
            this.tabPageLevels.Controls.Add(this.labelExtraLevel4);
            this.tabPageLevels.Controls.Add(this.labelExtraHeader2);
            this.tabPageLevels.Controls.Add(this.cmbExtraLevel3);
            this.tabPageLevels.Controls.Add(this.cmbExtraLevel2);
            this.tabPageLevels.Controls.Add(this.labelExtraLevel3);
            this.tabPageLevels.Controls.Add(this.labelExtraLevel2);
            this.tabPageLevels.Controls.Add(this.cmbExtraLevel1);
            this.tabPageLevels.Controls.Add(this.labelExtraLevel1);
            this.tabPageLevels.Controls.Add(this.labelExtraHeader1);
            this.tabPageLevels.Controls.Add(this.cmbSubassemblyLevel);
            this.tabPageLevels.Controls.Add(this.cmbMainPartLevel);
            this.tabPageLevels.Controls.Add(this.labelErectionUpper);
            this.tabPageLevels.Controls.Add(this.labelCastUnitTop);
            this.tabPageLevels.Controls.Add(this.labelCastUnitBottom);
            this.tabPageLevels.Controls.Add(this.labelCastUnitPos);
            this.tabPageLevels.Controls.Add(this.cmbErectionUpperLevel);
            this.tabPageLevels.Controls.Add(this.cmbCastUnitTopLevel);
            this.tabPageLevels.Controls.Add(this.cmbCastUnitBottomLevel);
            this.tabPageLevels.Controls.Add(this.cmbCastUnitPosLevel);
            this.tabPageLevels.Controls.Add(this.cmbPartLevel);
            this.tabPageLevels.Controls.Add(this.labelPart);
            this.tabPageLevels.Controls.Add(this.labelSubassembly);
            this.tabPageLevels.Controls.Add(this.labelMainPart);
            this.tabPageLevels.Controls.Add(this.cmbSecondaryAssemblyLevel);
            this.tabPageLevels.Controls.Add(this.labelSecondaryAssembly);
            this.tabPageLevels.Controls.Add(this.labelLevelsHeader);
            this.tabPageLevels.Location = new System.Drawing.Point(4, 40);
            this.tabPageLevels.Name = StringResources.LookupString(16784);
            this.tabPageLevels.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageLevels.Size = new System.Drawing.Size(476, 450);
            this.tabPageLevels.TabIndex = 6;
            this.tabPageLevels.Text = StringResources.LookupString(16864);
            this.tabPageLevels.UseVisualStyleBackColor = true;
            // 
            // labelLevelsHeader
            // 
            this.structuresExtender.SetAttributeName(this.labelLevelsHeader, null);
            this.structuresExtender.SetAttributeTypeName(this.labelLevelsHeader, null);
            this.labelLevelsHeader.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelLevelsHeader, null);
            this.labelLevelsHeader.Location = new System.Drawing.Point(8, 10);
            this.labelLevelsHeader.Name = StringResources.LookupString(16881);
            this.labelLevelsHeader.Size = new System.Drawing.Size(89, 13);
            this.labelLevelsHeader.TabIndex = 0;
            this.labelLevelsHeader.Text = StringResources.LookupString(16841);
            // 
            // labelSecondaryAssembly
            // 
            this.structuresExtender.SetAttributeName(this.labelSecondaryAssembly, null);
            this.structuresExtender.SetAttributeTypeName(this.labelSecondaryAssembly, null);
            this.labelSecondaryAssembly.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelSecondaryAssembly, null);
            this.labelSecondaryAssembly.Location = new System.Drawing.Point(19, 32);
            this.labelSecondaryAssembly.Name = StringResources.LookupString(16857);
            this.labelSecondaryAssembly.Size = new System.Drawing.Size(91, 13);
            this.labelSecondaryAssembly.TabIndex = 1;
            this.labelSecondaryAssembly.Text = StringResources.LookupString(16681);
            // 
            // cmbSecondaryAssemblyLevel
            // 
            this.structuresExtender.SetAttributeName(this.cmbSecondaryAssemblyLevel, StringResources.LookupString(16696));
            this.structuresExtender.SetAttributeTypeName(this.cmbSecondaryAssemblyLevel, StringResources.LookupString(16688));
            this.structuresExtender.SetBindPropertyName(this.cmbSecondaryAssemblyLevel, StringResources.LookupString(16648));
            this.cmbSecondaryAssemblyLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSecondaryAssemblyLevel.FormattingEnabled = true;
            this.cmbSecondaryAssemblyLevel.Items.AddRange(new object[] {
            StringResources.LookupString(16646),
            StringResources.LookupString(16661),
            StringResources.LookupString(16765),
            StringResources.LookupString(16707),
            StringResources.LookupString(20139),
            StringResources.LookupString(20145)});
            this.cmbSecondaryAssemblyLevel.Location = new System.Drawing.Point(151, 29);
            this.cmbSecondaryAssemblyLevel.Name = StringResources.LookupString(20124);
            this.cmbSecondaryAssemblyLevel.Size = new System.Drawing.Size(155, 21);
            this.cmbSecondaryAssemblyLevel.TabIndex = 14;
            // 
            // labelMainPart
            // 
            this.structuresExtender.SetAttributeName(this.labelMainPart, null);
            this.structuresExtender.SetAttributeTypeName(this.labelMainPart, null);
            this.labelMainPart.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelMainPart, null);
            this.labelMainPart.Location = new System.Drawing.Point(19, 59);
            this.labelMainPart.Name = StringResources.LookupString(20193);
            this.labelMainPart.Size = new System.Drawing.Size(128, 13);
            this.labelMainPart.TabIndex = 15;
            this.labelMainPart.Text = StringResources.LookupString(20214);
            // 
            // textBoxLevel16Attribute
            // 
            this.structuresExtender.SetAttributeName(this.textBoxLevel16Attribute, StringResources.LookupString(20177));
            this.structuresExtender.SetAttributeTypeName(this.textBoxLevel16Attribute, StringResources.LookupString(20025));
            this.structuresExtender.SetBindPropertyName(this.textBoxLevel16Attribute, StringResources.LookupString(20030));
            this.textBoxLevel16Attribute.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxLevel16Attribute.Location = new System.Drawing.Point(311, 56);
            this.textBoxLevel16Attribute.Name = StringResources.LookupString(20021);
            this.textBoxLevel16Attribute.Size = new System.Drawing.Size(155, 20);
            this.textBoxLevel16Attribute.TabIndex = 17;
            // 
            // labelSubassembly
            // 
            this.structuresExtender.SetAttributeName(this.labelSubassembly, null);
            this.structuresExtender.SetAttributeTypeName(this.labelSubassembly, null);
            this.labelSubassembly.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelSubassembly, null);
            this.labelSubassembly.Location = new System.Drawing.Point(19, 86);
            this.labelSubassembly.Name = StringResources.LookupString(19996);
            this.labelSubassembly.Size = new System.Drawing.Size(129, 13);
            this.labelSubassembly.TabIndex = 18;
            this.labelSubassembly.Text = StringResources.LookupString(20069);
            // 
            // textBoxLevel15Attribute
            // 
            this.structuresExtender.SetAttributeName(this.textBoxLevel15Attribute, StringResources.LookupString(20045));
            this.structuresExtender.SetAttributeTypeName(this.textBoxLevel15Attribute, StringResources.LookupString(20025));
            this.structuresExtender.SetBindPropertyName(this.textBoxLevel15Attribute, StringResources.LookupString(20030));
            this.textBoxLevel15Attribute.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxLevel15Attribute.Location = new System.Drawing.Point(311, 83);
            this.textBoxLevel15Attribute.Name = StringResources.LookupString(20053);
            this.textBoxLevel15Attribute.Size = new System.Drawing.Size(155, 20);
            this.textBoxLevel15Attribute.TabIndex = 20;
            // 
            // labelPart
            // 
            this.structuresExtender.SetAttributeName(this.labelPart, null);
            this.structuresExtender.SetAttributeTypeName(this.labelPart, null);
            this.labelPart.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelPart, null);
            this.labelPart.Location = new System.Drawing.Point(19, 113);
            this.labelPart.Name = StringResources.LookupString(20412);
            this.labelPart.Size = new System.Drawing.Size(109, 13);
            this.labelPart.TabIndex = 21;
            this.labelPart.Text = StringResources.LookupString(20355);
            // 
            // cmbPartLevel
            // 
            this.structuresExtender.SetAttributeName(this.cmbPartLevel, StringResources.LookupString(20457));
            this.structuresExtender.SetAttributeTypeName(this.cmbPartLevel, StringResources.LookupString(16688));
            this.structuresExtender.SetBindPropertyName(this.cmbPartLevel, StringResources.LookupString(16648));
            this.cmbPartLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPartLevel.FormattingEnabled = true;
            this.cmbPartLevel.Items.AddRange(new object[] {
            StringResources.LookupString(20473),
            StringResources.LookupString(20466),
            StringResources.LookupString(20428),
            StringResources.LookupString(20441),
            StringResources.LookupString(20439),
            StringResources.LookupString(16661),
            StringResources.LookupString(20258),
            StringResources.LookupString(20287)});
            this.cmbPartLevel.Location = new System.Drawing.Point(151, 110);
            this.cmbPartLevel.Name = StringResources.LookupString(20228);
            this.cmbPartLevel.Size = new System.Drawing.Size(155, 21);
            this.cmbPartLevel.TabIndex = 22;
            this.cmbPartLevel.SelectedIndexChanged += new System.EventHandler(this.lvl3Type_SelectedIndexChanged);
            // 
            // textBoxLevel14Attribute
            // 
            this.structuresExtender.SetAttributeName(this.textBoxLevel14Attribute, StringResources.LookupString(20332));
            this.structuresExtender.SetAttributeTypeName(this.textBoxLevel14Attribute, StringResources.LookupString(20025));
            this.structuresExtender.SetBindPropertyName(this.textBoxLevel14Attribute, StringResources.LookupString(20030));
            this.textBoxLevel14Attribute.Enabled = false;
            this.textBoxLevel14Attribute.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxLevel14Attribute.Location = new System.Drawing.Point(311, 111);
            this.textBoxLevel14Attribute.Name = StringResources.LookupString(20338);
            this.textBoxLevel14Attribute.Size = new System.Drawing.Size(155, 20);
            this.textBoxLevel14Attribute.TabIndex = 23;
            // 
            // cmbCastUnitPosLevel
            // 
            this.structuresExtender.SetAttributeName(this.cmbCastUnitPosLevel, StringResources.LookupString(20315));
            this.structuresExtender.SetAttributeTypeName(this.cmbCastUnitPosLevel, StringResources.LookupString(16688));
            this.structuresExtender.SetBindPropertyName(this.cmbCastUnitPosLevel, StringResources.LookupString(16648));
            this.cmbCastUnitPosLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCastUnitPosLevel.FormattingEnabled = true;
            this.cmbCastUnitPosLevel.Items.AddRange(new object[] {
            StringResources.LookupString(20473),
            StringResources.LookupString(20466),
            StringResources.LookupString(20310),
            StringResources.LookupString(16661),
            StringResources.LookupString(16765),
            StringResources.LookupString(19617),
            StringResources.LookupString(19639),
            StringResources.LookupString(19602),
            StringResources.LookupString(19684),
            StringResources.LookupString(19656),
            StringResources.LookupString(19674),
            StringResources.LookupString(19502),
            StringResources.LookupString(20258),
            StringResources.LookupString(20287)});
            this.cmbCastUnitPosLevel.Location = new System.Drawing.Point(151, 137);
            this.cmbCastUnitPosLevel.Name = StringResources.LookupString(19466);
            this.cmbCastUnitPosLevel.Size = new System.Drawing.Size(155, 21);
            this.cmbCastUnitPosLevel.TabIndex = 24;
            this.cmbCastUnitPosLevel.SelectedIndexChanged += new System.EventHandler(this.lvl4Type_SelectedIndexChanged);
            // 
            // textBoxLevel13Attribute
            // 
            this.structuresExtender.SetAttributeName(this.textBoxLevel13Attribute, StringResources.LookupString(19473));
            this.structuresExtender.SetAttributeTypeName(this.textBoxLevel13Attribute, StringResources.LookupString(20025));
            this.structuresExtender.SetBindPropertyName(this.textBoxLevel13Attribute, StringResources.LookupString(20030));
            this.textBoxLevel13Attribute.Enabled = false;
            this.textBoxLevel13Attribute.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxLevel13Attribute.Location = new System.Drawing.Point(311, 137);
            this.textBoxLevel13Attribute.Name = StringResources.LookupString(19554);
            this.textBoxLevel13Attribute.Size = new System.Drawing.Size(155, 20);
            this.textBoxLevel13Attribute.TabIndex = 25;
            // 
            // cmbCastUnitBottomLevel
            // 
            this.structuresExtender.SetAttributeName(this.cmbCastUnitBottomLevel, StringResources.LookupString(19574));
            this.structuresExtender.SetAttributeTypeName(this.cmbCastUnitBottomLevel, StringResources.LookupString(16688));
            this.structuresExtender.SetBindPropertyName(this.cmbCastUnitBottomLevel, StringResources.LookupString(16648));
            this.cmbCastUnitBottomLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCastUnitBottomLevel.FormattingEnabled = true;
            this.cmbCastUnitBottomLevel.Items.AddRange(new object[] {
            StringResources.LookupString(20473),
            StringResources.LookupString(20466),
            StringResources.LookupString(20310),
            StringResources.LookupString(16661),
            StringResources.LookupString(16765),
            StringResources.LookupString(19617),
            StringResources.LookupString(19639),
            StringResources.LookupString(19602),
            StringResources.LookupString(19684),
            StringResources.LookupString(19656),
            StringResources.LookupString(19674),
            StringResources.LookupString(19502),
            StringResources.LookupString(20258),
            StringResources.LookupString(20287)});
            this.cmbCastUnitBottomLevel.Location = new System.Drawing.Point(151, 164);
            this.cmbCastUnitBottomLevel.Name = StringResources.LookupString(19525);
            this.cmbCastUnitBottomLevel.Size = new System.Drawing.Size(155, 21);
            this.cmbCastUnitBottomLevel.TabIndex = 26;
            this.cmbCastUnitBottomLevel.SelectedIndexChanged += new System.EventHandler(this.lvl6Type_SelectedIndexChanged);
            // 
            // cmbCastUnitTopLevel
            // 
            this.structuresExtender.SetAttributeName(this.cmbCastUnitTopLevel, StringResources.LookupString(19880));
            this.structuresExtender.SetAttributeTypeName(this.cmbCastUnitTopLevel, StringResources.LookupString(16688));
            this.structuresExtender.SetBindPropertyName(this.cmbCastUnitTopLevel, StringResources.LookupString(16648));
            this.cmbCastUnitTopLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCastUnitTopLevel.FormattingEnabled = true;
            this.cmbCastUnitTopLevel.Items.AddRange(new object[] {
            StringResources.LookupString(20473),
            StringResources.LookupString(20466),
            StringResources.LookupString(20310),
            StringResources.LookupString(16661),
            StringResources.LookupString(16765),
            StringResources.LookupString(19617),
            StringResources.LookupString(19639),
            StringResources.LookupString(19602),
            StringResources.LookupString(19684),
            StringResources.LookupString(19656),
            StringResources.LookupString(19674),
            StringResources.LookupString(19502),
            StringResources.LookupString(20258),
            StringResources.LookupString(20287)});
            this.cmbCastUnitTopLevel.Location = new System.Drawing.Point(151, 191);
            this.cmbCastUnitTopLevel.Name = StringResources.LookupString(19879);
            this.cmbCastUnitTopLevel.Size = new System.Drawing.Size(155, 21);
            this.cmbCastUnitTopLevel.TabIndex = 27;
            this.cmbCastUnitTopLevel.SelectedIndexChanged += new System.EventHandler(this.lvl5Type_SelectedIndexChanged);
            // 
            // cmbErectionUpperLevel
            // 
            this.structuresExtender.SetAttributeName(this.cmbErectionUpperLevel, StringResources.LookupString(19850));
            this.structuresExtender.SetAttributeTypeName(this.cmbErectionUpperLevel, StringResources.LookupString(16688));
            this.structuresExtender.SetBindPropertyName(this.cmbErectionUpperLevel, StringResources.LookupString(16648));
            this.cmbErectionUpperLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbErectionUpperLevel.FormattingEnabled = true;
            this.cmbErectionUpperLevel.Items.AddRange(new object[] {
            StringResources.LookupString(20473),
            StringResources.LookupString(20466),
            StringResources.LookupString(20310),
            StringResources.LookupString(16661),
            StringResources.LookupString(16765),
            StringResources.LookupString(19617),
            StringResources.LookupString(19639),
            StringResources.LookupString(19602),
            StringResources.LookupString(19684),
            StringResources.LookupString(19656),
            StringResources.LookupString(19674),
            StringResources.LookupString(19502),
            StringResources.LookupString(20258),
            StringResources.LookupString(20287)});
            this.cmbErectionUpperLevel.Location = new System.Drawing.Point(151, 218);
            this.cmbErectionUpperLevel.Name = StringResources.LookupString(19865);
            this.cmbErectionUpperLevel.Size = new System.Drawing.Size(155, 21);
            this.cmbErectionUpperLevel.TabIndex = 28;
            this.cmbErectionUpperLevel.SelectedIndexChanged += new System.EventHandler(this.lvl7Type_SelectedIndexChanged);
            // 
            // textBoxLevel12Attribute
            // 
            this.structuresExtender.SetAttributeName(this.textBoxLevel12Attribute, StringResources.LookupString(19948));
            this.structuresExtender.SetAttributeTypeName(this.textBoxLevel12Attribute, StringResources.LookupString(20025));
            this.structuresExtender.SetBindPropertyName(this.textBoxLevel12Attribute, StringResources.LookupString(20030));
            this.textBoxLevel12Attribute.Enabled = false;
            this.textBoxLevel12Attribute.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxLevel12Attribute.Location = new System.Drawing.Point(312, 165);
            this.textBoxLevel12Attribute.Name = StringResources.LookupString(19953);
            this.textBoxLevel12Attribute.Size = new System.Drawing.Size(155, 20);
            this.textBoxLevel12Attribute.TabIndex = 30;
            // 
            // textBoxLevel11Attribute
            // 
            this.structuresExtender.SetAttributeName(this.textBoxLevel11Attribute, StringResources.LookupString(19909));
            this.structuresExtender.SetAttributeTypeName(this.textBoxLevel11Attribute, StringResources.LookupString(20025));
            this.structuresExtender.SetBindPropertyName(this.textBoxLevel11Attribute, StringResources.LookupString(20030));
            this.textBoxLevel11Attribute.Enabled = false;
            this.textBoxLevel11Attribute.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxLevel11Attribute.Location = new System.Drawing.Point(311, 192);
            this.textBoxLevel11Attribute.Name = StringResources.LookupString(19926);
            this.textBoxLevel11Attribute.Size = new System.Drawing.Size(155, 20);
            this.textBoxLevel11Attribute.TabIndex = 31;
            // 
            // textBoxLevel10Attribute
            // 
            this.structuresExtender.SetAttributeName(this.textBoxLevel10Attribute, StringResources.LookupString(19770));
            this.structuresExtender.SetAttributeTypeName(this.textBoxLevel10Attribute, StringResources.LookupString(20025));
            this.structuresExtender.SetBindPropertyName(this.textBoxLevel10Attribute, StringResources.LookupString(20030));
            this.textBoxLevel10Attribute.Enabled = false;
            this.textBoxLevel10Attribute.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxLevel10Attribute.Location = new System.Drawing.Point(311, 219);
            this.textBoxLevel10Attribute.Name = StringResources.LookupString(19727);
            this.ApplicationFormHelp.SetShowHelp(this.textBoxLevel10Attribute, true);
            this.textBoxLevel10Attribute.Size = new System.Drawing.Size(155, 20);
            this.textBoxLevel10Attribute.TabIndex = 32;
            // 
            // labelCastUnitPos
            // 
            this.structuresExtender.SetAttributeName(this.labelCastUnitPos, null);
            this.structuresExtender.SetAttributeTypeName(this.labelCastUnitPos, null);
            this.labelCastUnitPos.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelCastUnitPos, null);
            this.labelCastUnitPos.Location = new System.Drawing.Point(19, 140);
            this.labelCastUnitPos.Name = StringResources.LookupString(19731);
            this.labelCastUnitPos.Size = new System.Drawing.Size(101, 13);
            this.labelCastUnitPos.TabIndex = 34;
            this.labelCastUnitPos.Text = StringResources.LookupString(19813);
            // 
            // labelCastUnitBottom
            // 
            this.structuresExtender.SetAttributeName(this.labelCastUnitBottom, null);
            this.structuresExtender.SetAttributeTypeName(this.labelCastUnitBottom, null);
            this.labelCastUnitBottom.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelCastUnitBottom, null);
            this.labelCastUnitBottom.Location = new System.Drawing.Point(19, 167);
            this.labelCastUnitBottom.Name = StringResources.LookupString(19785);
            this.labelCastUnitBottom.Size = new System.Drawing.Size(101, 13);
            this.labelCastUnitBottom.TabIndex = 35;
            this.labelCastUnitBottom.Text = StringResources.LookupString(19803);
            // 
            // labelCastUnitTop
            // 
            this.structuresExtender.SetAttributeName(this.labelCastUnitTop, null);
            this.structuresExtender.SetAttributeTypeName(this.labelCastUnitTop, null);
            this.labelCastUnitTop.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelCastUnitTop, null);
            this.labelCastUnitTop.Location = new System.Drawing.Point(19, 195);
            this.labelCastUnitTop.Name = StringResources.LookupString(19119);
            this.labelCastUnitTop.Size = new System.Drawing.Size(101, 13);
            this.labelCastUnitTop.TabIndex = 36;
            this.labelCastUnitTop.Text = StringResources.LookupString(19121);
            // 
            // labelErectionUpper
            // 
            this.structuresExtender.SetAttributeName(this.labelErectionUpper, null);
            this.structuresExtender.SetAttributeTypeName(this.labelErectionUpper, null);
            this.labelErectionUpper.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelErectionUpper, null);
            this.labelErectionUpper.Location = new System.Drawing.Point(19, 222);
            this.labelErectionUpper.Name = StringResources.LookupString(19077);
            this.labelErectionUpper.Size = new System.Drawing.Size(101, 13);
            this.labelErectionUpper.TabIndex = 37;
            this.labelErectionUpper.Text = StringResources.LookupString(19095);
            // 
            // cmbMainPartLevel
            // 
            this.structuresExtender.SetAttributeName(this.cmbMainPartLevel, StringResources.LookupString(19195));
            this.structuresExtender.SetAttributeTypeName(this.cmbMainPartLevel, StringResources.LookupString(16688));
            this.structuresExtender.SetBindPropertyName(this.cmbMainPartLevel, StringResources.LookupString(16648));
            this.cmbMainPartLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMainPartLevel.FormattingEnabled = true;
            this.cmbMainPartLevel.Items.AddRange(new object[] {
            StringResources.LookupString(19147),
            StringResources.LookupString(20145)});
            this.cmbMainPartLevel.Location = new System.Drawing.Point(151, 55);
            this.cmbMainPartLevel.Name = StringResources.LookupString(19161);
            this.cmbMainPartLevel.Size = new System.Drawing.Size(155, 21);
            this.cmbMainPartLevel.TabIndex = 17;
            this.cmbMainPartLevel.SelectedIndexChanged += new System.EventHandler(this.lvl1Type_SelectedIndexChanged);
            // 
            // cmbSubassemblyLevel
            // 
            this.structuresExtender.SetAttributeName(this.cmbSubassemblyLevel, StringResources.LookupString(18979));
            this.structuresExtender.SetAttributeTypeName(this.cmbSubassemblyLevel, StringResources.LookupString(16688));
            this.structuresExtender.SetBindPropertyName(this.cmbSubassemblyLevel, StringResources.LookupString(16648));
            this.cmbSubassemblyLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSubassemblyLevel.FormattingEnabled = true;
            this.cmbSubassemblyLevel.Items.AddRange(new object[] {
            StringResources.LookupString(19147),
            StringResources.LookupString(20145)});
            this.cmbSubassemblyLevel.Location = new System.Drawing.Point(151, 83);
            this.cmbSubassemblyLevel.Name = StringResources.LookupString(18997);
            this.cmbSubassemblyLevel.Size = new System.Drawing.Size(155, 21);
            this.cmbSubassemblyLevel.TabIndex = 19;
            this.cmbSubassemblyLevel.SelectedIndexChanged += new System.EventHandler(this.lvl2Type_SelectedIndexChanged);
            // 
            // labelExtraHeader1
            // 
            this.structuresExtender.SetAttributeName(this.labelExtraHeader1, null);
            this.structuresExtender.SetAttributeTypeName(this.labelExtraHeader1, null);
            this.labelExtraHeader1.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelExtraHeader1, null);
            this.labelExtraHeader1.Location = new System.Drawing.Point(8, 248);
            this.labelExtraHeader1.Name = StringResources.LookupString(18975);
            this.labelExtraHeader1.Size = new System.Drawing.Size(137, 13);
            this.labelExtraHeader1.TabIndex = 38;
            this.labelExtraHeader1.Text = StringResources.LookupString(19052);
            // 
            // labelExtraLevel1
            // 
            this.structuresExtender.SetAttributeName(this.labelExtraLevel1, null);
            this.structuresExtender.SetAttributeTypeName(this.labelExtraLevel1, null);
            this.labelExtraLevel1.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelExtraLevel1, null);
            this.labelExtraLevel1.Location = new System.Drawing.Point(19, 271);
            this.labelExtraLevel1.Name = StringResources.LookupString(19058);
            this.labelExtraLevel1.Size = new System.Drawing.Size(127, 13);
            this.labelExtraLevel1.TabIndex = 39;
            this.labelExtraLevel1.Text = StringResources.LookupString(19021);
            // 
            // cmbExtraLevel1
            // 
            this.structuresExtender.SetAttributeName(this.cmbExtraLevel1, StringResources.LookupString(19031));
            this.structuresExtender.SetAttributeTypeName(this.cmbExtraLevel1, StringResources.LookupString(16688));
            this.structuresExtender.SetBindPropertyName(this.cmbExtraLevel1, StringResources.LookupString(16648));
            this.cmbExtraLevel1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExtraLevel1.FormattingEnabled = true;
            this.cmbExtraLevel1.Items.AddRange(new object[] {
            StringResources.LookupString(20473),
            StringResources.LookupString(19147)});
            this.cmbExtraLevel1.Location = new System.Drawing.Point(152, 268);
            this.cmbExtraLevel1.Name = StringResources.LookupString(19371);
            this.cmbExtraLevel1.Size = new System.Drawing.Size(155, 21);
            this.cmbExtraLevel1.TabIndex = 40;
            // 
            // labelExtraLevel2
            // 
            this.structuresExtender.SetAttributeName(this.labelExtraLevel2, null);
            this.structuresExtender.SetAttributeTypeName(this.labelExtraLevel2, null);
            this.labelExtraLevel2.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelExtraLevel2, null);
            this.labelExtraLevel2.Location = new System.Drawing.Point(19, 298);
            this.labelExtraLevel2.Name = StringResources.LookupString(19367);
            this.labelExtraLevel2.Size = new System.Drawing.Size(101, 13);
            this.labelExtraLevel2.TabIndex = 41;
            this.labelExtraLevel2.Text = StringResources.LookupString(19813);
            // 
            // labelExtraLevel3
            // 
            this.structuresExtender.SetAttributeName(this.labelExtraLevel3, null);
            this.structuresExtender.SetAttributeTypeName(this.labelExtraLevel3, null);
            this.labelExtraLevel3.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelExtraLevel3, null);
            this.labelExtraLevel3.Location = new System.Drawing.Point(19, 325);
            this.labelExtraLevel3.Name = StringResources.LookupString(19376);
            this.labelExtraLevel3.Size = new System.Drawing.Size(101, 13);
            this.labelExtraLevel3.TabIndex = 42;
            this.labelExtraLevel3.Text = StringResources.LookupString(19803);
            // 
            // cmbExtraLevel2
            // 
            this.structuresExtender.SetAttributeName(this.cmbExtraLevel2, StringResources.LookupString(19341));
            this.structuresExtender.SetAttributeTypeName(this.cmbExtraLevel2, StringResources.LookupString(16688));
            this.structuresExtender.SetBindPropertyName(this.cmbExtraLevel2, StringResources.LookupString(16648));
            this.cmbExtraLevel2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExtraLevel2.FormattingEnabled = true;
            this.cmbExtraLevel2.Items.AddRange(new object[] {
            StringResources.LookupString(20473),
            StringResources.LookupString(20466),
            StringResources.LookupString(19331),
            StringResources.LookupString(20441),
            StringResources.LookupString(20439),
            StringResources.LookupString(20310),
            StringResources.LookupString(20258),
            StringResources.LookupString(20287)});
            this.cmbExtraLevel2.Location = new System.Drawing.Point(152, 295);
            this.cmbExtraLevel2.Name = StringResources.LookupString(19358);
            this.cmbExtraLevel2.Size = new System.Drawing.Size(155, 21);
            this.cmbExtraLevel2.TabIndex = 43;
            // 
            // cmbExtraLevel3
            // 
            this.structuresExtender.SetAttributeName(this.cmbExtraLevel3, StringResources.LookupString(19436));
            this.structuresExtender.SetAttributeTypeName(this.cmbExtraLevel3, StringResources.LookupString(16688));
            this.structuresExtender.SetBindPropertyName(this.cmbExtraLevel3, StringResources.LookupString(16648));
            this.cmbExtraLevel3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExtraLevel3.FormattingEnabled = true;
            this.cmbExtraLevel3.Items.AddRange(new object[] {
            StringResources.LookupString(20473),
            StringResources.LookupString(20466),
            StringResources.LookupString(19331),
            StringResources.LookupString(20441),
            StringResources.LookupString(20439),
            StringResources.LookupString(20310),
            StringResources.LookupString(20258),
            StringResources.LookupString(20287)});
            this.cmbExtraLevel3.Location = new System.Drawing.Point(152, 322);
            this.cmbExtraLevel3.Name = StringResources.LookupString(19426);
            this.cmbExtraLevel3.Size = new System.Drawing.Size(155, 21);
            this.cmbExtraLevel3.TabIndex = 44;
            // 
            // textBoxExtraAttribute1
            // 
            this.structuresExtender.SetAttributeName(this.textBoxExtraAttribute1, StringResources.LookupString(19440));
            this.structuresExtender.SetAttributeTypeName(this.textBoxExtraAttribute1, StringResources.LookupString(20025));
            this.structuresExtender.SetBindPropertyName(this.textBoxExtraAttribute1, StringResources.LookupString(20030));
            this.textBoxExtraAttribute1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxExtraAttribute1.Location = new System.Drawing.Point(311, 269);
            this.textBoxExtraAttribute1.Name = StringResources.LookupString(19402);
            this.textBoxExtraAttribute1.Size = new System.Drawing.Size(155, 20);
            this.textBoxExtraAttribute1.TabIndex = 45;
            // 
            // textBoxExtraAttribute2
            // 
            this.structuresExtender.SetAttributeName(this.textBoxExtraAttribute2, StringResources.LookupString(19399));
            this.structuresExtender.SetAttributeTypeName(this.textBoxExtraAttribute2, StringResources.LookupString(20025));
            this.structuresExtender.SetBindPropertyName(this.textBoxExtraAttribute2, StringResources.LookupString(20030));
            this.textBoxExtraAttribute2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxExtraAttribute2.Location = new System.Drawing.Point(311, 295);
            this.textBoxExtraAttribute2.Name = StringResources.LookupString(19411);
            this.textBoxExtraAttribute2.Size = new System.Drawing.Size(155, 20);
            this.textBoxExtraAttribute2.TabIndex = 46;
            // 
            // textBoxExtraAttribute3
            // 
            this.structuresExtender.SetAttributeName(this.textBoxExtraAttribute3, StringResources.LookupString(19246));
            this.structuresExtender.SetAttributeTypeName(this.textBoxExtraAttribute3, StringResources.LookupString(20025));
            this.structuresExtender.SetBindPropertyName(this.textBoxExtraAttribute3, StringResources.LookupString(20030));
            this.textBoxExtraAttribute3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxExtraAttribute3.Location = new System.Drawing.Point(311, 323);
            this.textBoxExtraAttribute3.Name = StringResources.LookupString(19258);
            this.textBoxExtraAttribute3.Size = new System.Drawing.Size(155, 20);
            this.textBoxExtraAttribute3.TabIndex = 47;
            // 
            // labelExtraHeader2
            // 
            this.structuresExtender.SetAttributeName(this.labelExtraHeader2, null);
            this.structuresExtender.SetAttributeTypeName(this.labelExtraHeader2, null);
            this.labelExtraHeader2.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelExtraHeader2, null);
            this.labelExtraHeader2.Location = new System.Drawing.Point(8, 357);
            this.labelExtraHeader2.Name = StringResources.LookupString(19209);
            this.labelExtraHeader2.Size = new System.Drawing.Size(83, 13);
            this.labelExtraHeader2.TabIndex = 48;
            this.labelExtraHeader2.Text = StringResources.LookupString(19201);
            // 
            // labelExtraLevel4
            // 
            this.structuresExtender.SetAttributeName(this.labelExtraLevel4, null);
            this.structuresExtender.SetAttributeTypeName(this.labelExtraLevel4, null);
            this.labelExtraLevel4.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelExtraLevel4, null);
            this.labelExtraLevel4.Location = new System.Drawing.Point(19, 387);
            this.labelExtraLevel4.Name = StringResources.LookupString(19230);
            this.labelExtraLevel4.Size = new System.Drawing.Size(101, 13);
            this.labelExtraLevel4.TabIndex = 49;
            this.labelExtraLevel4.Text = StringResources.LookupString(19813);
            // 
            // cmbExtraLevel4
            // 
            this.structuresExtender.SetAttributeName(this.cmbExtraLevel4, StringResources.LookupString(19304));
            this.structuresExtender.SetAttributeTypeName(this.cmbExtraLevel4, StringResources.LookupString(16688));
            this.structuresExtender.SetBindPropertyName(this.cmbExtraLevel4, StringResources.LookupString(16648));
            this.cmbExtraLevel4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExtraLevel4.FormattingEnabled = true;
            this.cmbExtraLevel4.Items.AddRange(new object[] {
            StringResources.LookupString(20473),
            StringResources.LookupString(20466),
            StringResources.LookupString(19331),
            StringResources.LookupString(20441),
            StringResources.LookupString(20439),
            StringResources.LookupString(20310),
            StringResources.LookupString(20258),
            StringResources.LookupString(20287)});
            this.cmbExtraLevel4.Location = new System.Drawing.Point(151, 384);
            this.cmbExtraLevel4.Name = StringResources.LookupString(19311);
            this.cmbExtraLevel4.Size = new System.Drawing.Size(155, 21);
            this.cmbExtraLevel4.TabIndex = 50;
            // 
            // textBoxExtraAttribute4
            // 
            this.structuresExtender.SetAttributeName(this.textBoxExtraAttribute4, StringResources.LookupString(19322));
            this.structuresExtender.SetAttributeTypeName(this.textBoxExtraAttribute4, StringResources.LookupString(20025));
            this.structuresExtender.SetBindPropertyName(this.textBoxExtraAttribute4, StringResources.LookupString(20030));
            this.textBoxExtraAttribute4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxExtraAttribute4.Location = new System.Drawing.Point(311, 384);
            this.textBoxExtraAttribute4.Name = StringResources.LookupString(19319);
            this.ApplicationFormHelp.SetShowHelp(this.textBoxExtraAttribute4, true);
            this.textBoxExtraAttribute4.Size = new System.Drawing.Size(155, 20);
            this.textBoxExtraAttribute4.TabIndex = 51;
            // 
            // labelExtraLevel5
            // 
            this.structuresExtender.SetAttributeName(this.labelExtraLevel5, null);
            this.structuresExtender.SetAttributeTypeName(this.labelExtraLevel5, null);
            this.labelExtraLevel5.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelExtraLevel5, null);
            this.labelExtraLevel5.Location = new System.Drawing.Point(19, 419);
            this.labelExtraLevel5.Name = StringResources.LookupString(19267);
            this.labelExtraLevel5.Size = new System.Drawing.Size(101, 13);
            this.labelExtraLevel5.TabIndex = 52;
            this.labelExtraLevel5.Text = StringResources.LookupString(19803);
            // 
            // cmbExtraLevel5
            // 
            this.structuresExtender.SetAttributeName(this.cmbExtraLevel5, StringResources.LookupString(19293));
            this.structuresExtender.SetAttributeTypeName(this.cmbExtraLevel5, StringResources.LookupString(16688));
            this.structuresExtender.SetBindPropertyName(this.cmbExtraLevel5, StringResources.LookupString(16648));
            this.cmbExtraLevel5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExtraLevel5.FormattingEnabled = true;
            this.cmbExtraLevel5.Items.AddRange(new object[] {
            StringResources.LookupString(20473),
            StringResources.LookupString(20466),
            StringResources.LookupString(19331),
            StringResources.LookupString(20441),
            StringResources.LookupString(20439),
            StringResources.LookupString(20310),
            StringResources.LookupString(20258),
            StringResources.LookupString(20287)});
            this.cmbExtraLevel5.Location = new System.Drawing.Point(152, 411);
            this.cmbExtraLevel5.Name = StringResources.LookupString(19280);
            this.cmbExtraLevel5.Size = new System.Drawing.Size(155, 21);
            this.cmbExtraLevel5.TabIndex = 53;
            // 
            // textBoxExtraAttribute5
            // 
            this.structuresExtender.SetAttributeName(this.textBoxExtraAttribute5, StringResources.LookupString(18607));
            this.structuresExtender.SetAttributeTypeName(this.textBoxExtraAttribute5, StringResources.LookupString(20025));
            this.structuresExtender.SetBindPropertyName(this.textBoxExtraAttribute5, StringResources.LookupString(20030));
            this.textBoxExtraAttribute5.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxExtraAttribute5.Location = new System.Drawing.Point(311, 412);
            this.textBoxExtraAttribute5.Name = StringResources.LookupString(18616);
            this.textBoxExtraAttribute5.Size = new System.Drawing.Size(155, 20);
            this.textBoxExtraAttribute5.TabIndex = 54;
            // 
            // tabPageLineSymbols
            // 
            this.structuresExtender.SetAttributeName(this.tabPageLineSymbols, null);
            this.structuresExtender.SetAttributeTypeName(this.tabPageLineSymbols, null);
            this.structuresExtender.SetBindPropertyName(this.tabPageLineSymbols, null);
            this.tabPageLineSymbols.Controls.Add(this.bluteOpenAttributeList);
            this.tabPageLineSymbols.Controls.Add(this.bluteOpenAtributeList1);
            this.tabPageLineSymbols.Controls.Add(this.bluteOpenAtributeList2);
            this.tabPageLineSymbols.Controls.Add(this.bluteOpenAtributeList3);
            this.tabPageLineSymbols.Controls.Add(this.bluteClosedAttributeList);
            this.tabPageLineSymbols.Controls.Add(this.bluteClosedAtributeList1);
            this.tabPageLineSymbols.Controls.Add(this.bluteClosedAtributeList2);
            this.tabPageLineSymbols.Controls.Add(this.bluteClosedAtributeList3);
            this.tabPageLineSymbols.Controls.Add(this.blockedUpAttributeList);
            this.tabPageLineSymbols.Controls.Add(this.blockedUpAtributeList1);
            this.tabPageLineSymbols.Controls.Add(this.blockedUpAtributeList2);
            this.tabPageLineSymbols.Controls.Add(this.blockedUpAtributeList3);
            this.tabPageLineSymbols.Controls.Add(this.pictureBoxSymbol12);
            this.tabPageLineSymbols.Controls.Add(this.pictureBoxSymbol11);
            this.tabPageLineSymbols.Controls.Add(this.pictureBoxSymbol10);
            this.tabPageLineSymbols.Controls.Add(this.pictureBoxSymbol9);
            this.tabPageLineSymbols.Controls.Add(this.pictureBoxSymbol8);
            this.tabPageLineSymbols.Controls.Add(this.pictureBoxSymbol7);
            this.tabPageLineSymbols.Controls.Add(this.pictureBoxSymbol6);
            this.tabPageLineSymbols.Controls.Add(this.pictureBoxSymbol5);
            this.tabPageLineSymbols.Controls.Add(this.pictureBoxSymbol4);
            this.tabPageLineSymbols.Controls.Add(this.pictureBoxSymbol3);
            this.tabPageLineSymbols.Controls.Add(this.pictureBoxSymbol2);
            this.tabPageLineSymbols.Controls.Add(this.pictureBoxSymbol1);
            this.tabPageLineSymbols.Location = new System.Drawing.Point(4, 40);
            this.tabPageLineSymbols.Name = StringResources.LookupString(18612);
            this.tabPageLineSymbols.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageLineSymbols.Size = new System.Drawing.Size(476, 450);
            this.tabPageLineSymbols.TabIndex = 4;
            this.tabPageLineSymbols.Text = StringResources.LookupString(18564);
            this.tabPageLineSymbols.UseVisualStyleBackColor = true;
            // 
            // pictureBoxSymbol1
            // 
            this.structuresExtender.SetAttributeName(this.pictureBoxSymbol1, null);
            this.structuresExtender.SetAttributeTypeName(this.pictureBoxSymbol1, null);
            this.structuresExtender.SetBindPropertyName(this.pictureBoxSymbol1, null);
            this.pictureBoxSymbol1.Image = ((System.Drawing.Image)(resources.GetObject(StringResources.LookupString(18664))));
            this.pictureBoxSymbol1.Location = new System.Drawing.Point(16, 10);
            this.pictureBoxSymbol1.Name = StringResources.LookupString(18678);
            this.pictureBoxSymbol1.Size = new System.Drawing.Size(70, 70);
            this.pictureBoxSymbol1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxSymbol1.TabIndex = 0;
            this.pictureBoxSymbol1.TabStop = false;
            // 
            // pictureBoxSymbol2
            // 
            this.structuresExtender.SetAttributeName(this.pictureBoxSymbol2, null);
            this.structuresExtender.SetAttributeTypeName(this.pictureBoxSymbol2, null);
            this.structuresExtender.SetBindPropertyName(this.pictureBoxSymbol2, null);
            this.pictureBoxSymbol2.Image = ((System.Drawing.Image)(resources.GetObject(StringResources.LookupString(18654))));
            this.pictureBoxSymbol2.Location = new System.Drawing.Point(16, 81);
            this.pictureBoxSymbol2.Name = StringResources.LookupString(18492);
            this.pictureBoxSymbol2.Size = new System.Drawing.Size(70, 70);
            this.pictureBoxSymbol2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxSymbol2.TabIndex = 1;
            this.pictureBoxSymbol2.TabStop = false;
            // 
            // pictureBoxSymbol3
            // 
            this.structuresExtender.SetAttributeName(this.pictureBoxSymbol3, null);
            this.structuresExtender.SetAttributeTypeName(this.pictureBoxSymbol3, null);
            this.structuresExtender.SetBindPropertyName(this.pictureBoxSymbol3, null);
            this.pictureBoxSymbol3.Image = ((System.Drawing.Image)(resources.GetObject(StringResources.LookupString(18436))));
            this.pictureBoxSymbol3.Location = new System.Drawing.Point(16, 152);
            this.pictureBoxSymbol3.Name = StringResources.LookupString(18530);
            this.pictureBoxSymbol3.Size = new System.Drawing.Size(70, 70);
            this.pictureBoxSymbol3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxSymbol3.TabIndex = 2;
            this.pictureBoxSymbol3.TabStop = false;
            // 
            // pictureBoxSymbol4
            // 
            this.structuresExtender.SetAttributeName(this.pictureBoxSymbol4, null);
            this.structuresExtender.SetAttributeTypeName(this.pictureBoxSymbol4, null);
            this.structuresExtender.SetBindPropertyName(this.pictureBoxSymbol4, null);
            this.pictureBoxSymbol4.Image = ((System.Drawing.Image)(resources.GetObject(StringResources.LookupString(18506))));
            this.pictureBoxSymbol4.Location = new System.Drawing.Point(16, 224);
            this.pictureBoxSymbol4.Name = StringResources.LookupString(18856);
            this.pictureBoxSymbol4.Size = new System.Drawing.Size(70, 70);
            this.pictureBoxSymbol4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxSymbol4.TabIndex = 3;
            this.pictureBoxSymbol4.TabStop = false;
            // 
            // pictureBoxSymbol5
            // 
            this.structuresExtender.SetAttributeName(this.pictureBoxSymbol5, null);
            this.structuresExtender.SetAttributeTypeName(this.pictureBoxSymbol5, null);
            this.structuresExtender.SetBindPropertyName(this.pictureBoxSymbol5, null);
            this.pictureBoxSymbol5.Image = ((System.Drawing.Image)(resources.GetObject(StringResources.LookupString(18864))));
            this.pictureBoxSymbol5.Location = new System.Drawing.Point(16, 296);
            this.pictureBoxSymbol5.Name = StringResources.LookupString(18846);
            this.pictureBoxSymbol5.Size = new System.Drawing.Size(70, 70);
            this.pictureBoxSymbol5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxSymbol5.TabIndex = 4;
            this.pictureBoxSymbol5.TabStop = false;
            // 
            // pictureBoxSymbol6
            // 
            this.structuresExtender.SetAttributeName(this.pictureBoxSymbol6, null);
            this.structuresExtender.SetAttributeTypeName(this.pictureBoxSymbol6, null);
            this.structuresExtender.SetBindPropertyName(this.pictureBoxSymbol6, null);
            this.pictureBoxSymbol6.Image = ((System.Drawing.Image)(resources.GetObject(StringResources.LookupString(18918))));
            this.pictureBoxSymbol6.Location = new System.Drawing.Point(16, 368);
            this.pictureBoxSymbol6.Name = StringResources.LookupString(18884);
            this.pictureBoxSymbol6.Size = new System.Drawing.Size(70, 70);
            this.pictureBoxSymbol6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxSymbol6.TabIndex = 5;
            this.pictureBoxSymbol6.TabStop = false;
            // 
            // pictureBoxSymbol7
            // 
            this.structuresExtender.SetAttributeName(this.pictureBoxSymbol7, null);
            this.structuresExtender.SetAttributeTypeName(this.pictureBoxSymbol7, null);
            this.structuresExtender.SetBindPropertyName(this.pictureBoxSymbol7, null);
            this.pictureBoxSymbol7.Image = ((System.Drawing.Image)(resources.GetObject(StringResources.LookupString(18732))));
            this.pictureBoxSymbol7.Location = new System.Drawing.Point(288, 10);
            this.pictureBoxSymbol7.Name = StringResources.LookupString(18698);
            this.pictureBoxSymbol7.Size = new System.Drawing.Size(70, 70);
            this.pictureBoxSymbol7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxSymbol7.TabIndex = 6;
            this.pictureBoxSymbol7.TabStop = false;
            // 
            // pictureBoxSymbol8
            // 
            this.structuresExtender.SetAttributeName(this.pictureBoxSymbol8, null);
            this.structuresExtender.SetAttributeTypeName(this.pictureBoxSymbol8, null);
            this.structuresExtender.SetBindPropertyName(this.pictureBoxSymbol8, null);
            this.pictureBoxSymbol8.Image = ((System.Drawing.Image)(resources.GetObject(StringResources.LookupString(18706))));
            this.pictureBoxSymbol8.Location = new System.Drawing.Point(288, 81);
            this.pictureBoxSymbol8.Name = StringResources.LookupString(18800);
            this.pictureBoxSymbol8.Size = new System.Drawing.Size(70, 70);
            this.pictureBoxSymbol8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxSymbol8.TabIndex = 7;
            this.pictureBoxSymbol8.TabStop = false;
            // 
            // pictureBoxSymbol9
            // 
            this.structuresExtender.SetAttributeName(this.pictureBoxSymbol9, null);
            this.structuresExtender.SetAttributeTypeName(this.pictureBoxSymbol9, null);
            this.structuresExtender.SetBindPropertyName(this.pictureBoxSymbol9, null);
            this.pictureBoxSymbol9.Image = ((System.Drawing.Image)(resources.GetObject(StringResources.LookupString(18776))));
            this.pictureBoxSymbol9.Location = new System.Drawing.Point(288, 152);
            this.pictureBoxSymbol9.Name = StringResources.LookupString(22182);
            this.pictureBoxSymbol9.Size = new System.Drawing.Size(70, 70);
            this.pictureBoxSymbol9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxSymbol9.TabIndex = 8;
            this.pictureBoxSymbol9.TabStop = false;
            // 
            // pictureBoxSymbol10
            // 
            this.structuresExtender.SetAttributeName(this.pictureBoxSymbol10, null);
            this.structuresExtender.SetAttributeTypeName(this.pictureBoxSymbol10, null);
            this.structuresExtender.SetBindPropertyName(this.pictureBoxSymbol10, null);
            this.pictureBoxSymbol10.Image = ((System.Drawing.Image)(resources.GetObject(StringResources.LookupString(22158))));
            this.pictureBoxSymbol10.Location = new System.Drawing.Point(288, 224);
            this.pictureBoxSymbol10.Name = StringResources.LookupString(22255);
            this.pictureBoxSymbol10.Size = new System.Drawing.Size(70, 70);
            this.pictureBoxSymbol10.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxSymbol10.TabIndex = 9;
            this.pictureBoxSymbol10.TabStop = false;
            // 
            // pictureBoxSymbol11
            // 
            this.structuresExtender.SetAttributeName(this.pictureBoxSymbol11, null);
            this.structuresExtender.SetAttributeTypeName(this.pictureBoxSymbol11, null);
            this.structuresExtender.SetBindPropertyName(this.pictureBoxSymbol11, null);
            this.pictureBoxSymbol11.Image = ((System.Drawing.Image)(resources.GetObject(StringResources.LookupString(22262))));
            this.pictureBoxSymbol11.Location = new System.Drawing.Point(288, 295);
            this.pictureBoxSymbol11.Name = StringResources.LookupString(22231);
            this.pictureBoxSymbol11.Size = new System.Drawing.Size(70, 70);
            this.pictureBoxSymbol11.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxSymbol11.TabIndex = 10;
            this.pictureBoxSymbol11.TabStop = false;
            // 
            // pictureBoxSymbol12
            // 
            this.structuresExtender.SetAttributeName(this.pictureBoxSymbol12, null);
            this.structuresExtender.SetAttributeTypeName(this.pictureBoxSymbol12, null);
            this.structuresExtender.SetBindPropertyName(this.pictureBoxSymbol12, null);
            this.pictureBoxSymbol12.Image = ((System.Drawing.Image)(resources.GetObject(StringResources.LookupString(22078))));
            this.pictureBoxSymbol12.Location = new System.Drawing.Point(288, 368);
            this.pictureBoxSymbol12.Name = StringResources.LookupString(22047);
            this.pictureBoxSymbol12.Size = new System.Drawing.Size(70, 70);
            this.pictureBoxSymbol12.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxSymbol12.TabIndex = 11;
            this.pictureBoxSymbol12.TabStop = false;
            // 
            // blockedUpAtributeList3
            // 
            this.structuresExtender.SetAttributeName(this.blockedUpAtributeList3, StringResources.LookupString(22118));
            this.structuresExtender.SetAttributeTypeName(this.blockedUpAtributeList3, StringResources.LookupString(20025));
            this.structuresExtender.SetBindPropertyName(this.blockedUpAtributeList3, StringResources.LookupString(20030));
            this.blockedUpAtributeList3.Location = new System.Drawing.Point(92, 37);
            this.blockedUpAtributeList3.Name = StringResources.LookupString(22130);
            this.blockedUpAtributeList3.Size = new System.Drawing.Size(79, 20);
            this.blockedUpAtributeList3.TabIndex = 12;
            // 
            // blockedUpAtributeList2
            // 
            this.structuresExtender.SetAttributeName(this.blockedUpAtributeList2, StringResources.LookupString(22105));
            this.structuresExtender.SetAttributeTypeName(this.blockedUpAtributeList2, StringResources.LookupString(20025));
            this.structuresExtender.SetBindPropertyName(this.blockedUpAtributeList2, StringResources.LookupString(20030));
            this.blockedUpAtributeList2.Location = new System.Drawing.Point(92, 107);
            this.blockedUpAtributeList2.Name = StringResources.LookupString(22099);
            this.blockedUpAtributeList2.Size = new System.Drawing.Size(79, 20);
            this.blockedUpAtributeList2.TabIndex = 13;
            // 
            // blockedUpAtributeList1
            // 
            this.structuresExtender.SetAttributeName(this.blockedUpAtributeList1, StringResources.LookupString(22438));
            this.structuresExtender.SetAttributeTypeName(this.blockedUpAtributeList1, StringResources.LookupString(20025));
            this.structuresExtender.SetBindPropertyName(this.blockedUpAtributeList1, StringResources.LookupString(20030));
            this.blockedUpAtributeList1.Location = new System.Drawing.Point(92, 179);
            this.blockedUpAtributeList1.Name = StringResources.LookupString(22462);
            this.blockedUpAtributeList1.Size = new System.Drawing.Size(79, 20);
            this.blockedUpAtributeList1.TabIndex = 14;
            // 
            // blockedUpAttributeList
            // 
            this.structuresExtender.SetAttributeName(this.blockedUpAttributeList, StringResources.LookupString(22405));
            this.structuresExtender.SetAttributeTypeName(this.blockedUpAttributeList, StringResources.LookupString(20025));
            this.structuresExtender.SetBindPropertyName(this.blockedUpAttributeList, StringResources.LookupString(20030));
            this.blockedUpAttributeList.Location = new System.Drawing.Point(92, 249);
            this.blockedUpAttributeList.Name = StringResources.LookupString(22417);
            this.blockedUpAttributeList.Size = new System.Drawing.Size(79, 20);
            this.blockedUpAttributeList.TabIndex = 15;
            // 
            // bluteClosedAtributeList3
            // 
            this.structuresExtender.SetAttributeName(this.bluteClosedAtributeList3, StringResources.LookupString(22500));
            this.structuresExtender.SetAttributeTypeName(this.bluteClosedAtributeList3, StringResources.LookupString(20025));
            this.structuresExtender.SetBindPropertyName(this.bluteClosedAtributeList3, StringResources.LookupString(20030));
            this.bluteClosedAtributeList3.Location = new System.Drawing.Point(92, 320);
            this.bluteClosedAtributeList3.Name = StringResources.LookupString(22525);
            this.bluteClosedAtributeList3.Size = new System.Drawing.Size(79, 20);
            this.bluteClosedAtributeList3.TabIndex = 16;
            // 
            // bluteClosedAtributeList2
            // 
            this.structuresExtender.SetAttributeName(this.bluteClosedAtributeList2, StringResources.LookupString(22464));
            this.structuresExtender.SetAttributeTypeName(this.bluteClosedAtributeList2, StringResources.LookupString(20025));
            this.structuresExtender.SetBindPropertyName(this.bluteClosedAtributeList2, StringResources.LookupString(20030));
            this.bluteClosedAtributeList2.Location = new System.Drawing.Point(92, 393);
            this.bluteClosedAtributeList2.Name = StringResources.LookupString(22494);
            this.bluteClosedAtributeList2.Size = new System.Drawing.Size(79, 20);
            this.bluteClosedAtributeList2.TabIndex = 17;
            // 
            // bluteClosedAtributeList1
            // 
            this.structuresExtender.SetAttributeName(this.bluteClosedAtributeList1, StringResources.LookupString(22309));
            this.structuresExtender.SetAttributeTypeName(this.bluteClosedAtributeList1, StringResources.LookupString(20025));
            this.structuresExtender.SetBindPropertyName(this.bluteClosedAtributeList1, StringResources.LookupString(20030));
            this.bluteClosedAtributeList1.Location = new System.Drawing.Point(364, 37);
            this.bluteClosedAtributeList1.Name = StringResources.LookupString(22321);
            this.bluteClosedAtributeList1.Size = new System.Drawing.Size(79, 20);
            this.bluteClosedAtributeList1.TabIndex = 18;
            // 
            // bluteClosedAttributeList
            // 
            this.structuresExtender.SetAttributeName(this.bluteClosedAttributeList, StringResources.LookupString(22276));
            this.structuresExtender.SetAttributeTypeName(this.bluteClosedAttributeList, StringResources.LookupString(20025));
            this.structuresExtender.SetBindPropertyName(this.bluteClosedAttributeList, StringResources.LookupString(20030));
            this.bluteClosedAttributeList.Location = new System.Drawing.Point(364, 107);
            this.bluteClosedAttributeList.Name = StringResources.LookupString(22292);
            this.bluteClosedAttributeList.Size = new System.Drawing.Size(79, 20);
            this.bluteClosedAttributeList.TabIndex = 19;
            // 
            // bluteOpenAtributeList3
            // 
            this.structuresExtender.SetAttributeName(this.bluteOpenAtributeList3, StringResources.LookupString(22395));
            this.structuresExtender.SetAttributeTypeName(this.bluteOpenAtributeList3, StringResources.LookupString(20025));
            this.structuresExtender.SetBindPropertyName(this.bluteOpenAtributeList3, StringResources.LookupString(20030));
            this.bluteOpenAtributeList3.Location = new System.Drawing.Point(364, 179);
            this.bluteOpenAtributeList3.Name = StringResources.LookupString(22386);
            this.bluteOpenAtributeList3.Size = new System.Drawing.Size(79, 20);
            this.bluteOpenAtributeList3.TabIndex = 20;
            // 
            // bluteOpenAtributeList2
            // 
            this.structuresExtender.SetAttributeName(this.bluteOpenAtributeList2, StringResources.LookupString(22361));
            this.structuresExtender.SetAttributeTypeName(this.bluteOpenAtributeList2, StringResources.LookupString(20025));
            this.structuresExtender.SetBindPropertyName(this.bluteOpenAtributeList2, StringResources.LookupString(20030));
            this.bluteOpenAtributeList2.Location = new System.Drawing.Point(364, 249);
            this.bluteOpenAtributeList2.Name = StringResources.LookupString(22358);
            this.bluteOpenAtributeList2.Size = new System.Drawing.Size(79, 20);
            this.bluteOpenAtributeList2.TabIndex = 21;
            // 
            // bluteOpenAtributeList1
            // 
            this.structuresExtender.SetAttributeName(this.bluteOpenAtributeList1, StringResources.LookupString(21692));
            this.structuresExtender.SetAttributeTypeName(this.bluteOpenAtributeList1, StringResources.LookupString(20025));
            this.structuresExtender.SetBindPropertyName(this.bluteOpenAtributeList1, StringResources.LookupString(20030));
            this.bluteOpenAtributeList1.Location = new System.Drawing.Point(364, 320);
            this.bluteOpenAtributeList1.Name = StringResources.LookupString(21642);
            this.bluteOpenAtributeList1.Size = new System.Drawing.Size(79, 20);
            this.bluteOpenAtributeList1.TabIndex = 22;
            // 
            // bluteOpenAttributeList
            // 
            this.structuresExtender.SetAttributeName(this.bluteOpenAttributeList, StringResources.LookupString(21648));
            this.structuresExtender.SetAttributeTypeName(this.bluteOpenAttributeList, StringResources.LookupString(20025));
            this.structuresExtender.SetBindPropertyName(this.bluteOpenAttributeList, StringResources.LookupString(20030));
            this.bluteOpenAttributeList.Location = new System.Drawing.Point(364, 393);
            this.bluteOpenAttributeList.Name = StringResources.LookupString(21730);
            this.bluteOpenAttributeList.Size = new System.Drawing.Size(79, 20);
            this.bluteOpenAttributeList.TabIndex = 23;
            // 
            // tabPageGroups
            // 
            this.structuresExtender.SetAttributeName(this.tabPageGroups, null);
            this.structuresExtender.SetAttributeTypeName(this.tabPageGroups, null);
            this.tabPageGroups.BackColor = System.Drawing.Color.Transparent;
            this.structuresExtender.SetBindPropertyName(this.tabPageGroups, null);
            this.tabPageGroups.Controls.Add(this.cmbGroupType);
            this.tabPageGroups.Controls.Add(this.checkTimeseriesConvert);
            this.tabPageGroups.Controls.Add(this.labelIfcObject);
            this.tabPageGroups.Controls.Add(this.textBoxProductIfcObject);
            this.tabPageGroups.Location = new System.Drawing.Point(4, 40);
            this.tabPageGroups.Name = StringResources.LookupString(21704);
            this.tabPageGroups.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGroups.Size = new System.Drawing.Size(476, 450);
            this.tabPageGroups.TabIndex = 3;
            this.tabPageGroups.Text = StringResources.LookupString(21723);
            // 
            // textBoxProductIfcObject
            // 
            this.structuresExtender.SetAttributeName(this.textBoxProductIfcObject, StringResources.LookupString(21551));
            this.structuresExtender.SetAttributeTypeName(this.textBoxProductIfcObject, StringResources.LookupString(20025));
            this.structuresExtender.SetBindPropertyName(this.textBoxProductIfcObject, null);
            this.textBoxProductIfcObject.Location = new System.Drawing.Point(167, 45);
            this.textBoxProductIfcObject.Name = StringResources.LookupString(21564);
            this.textBoxProductIfcObject.Size = new System.Drawing.Size(155, 20);
            this.textBoxProductIfcObject.TabIndex = 13;
            // 
            // labelIfcObject
            // 
            this.structuresExtender.SetAttributeName(this.labelIfcObject, null);
            this.structuresExtender.SetAttributeTypeName(this.labelIfcObject, null);
            this.labelIfcObject.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelIfcObject, null);
            this.labelIfcObject.Location = new System.Drawing.Point(6, 48);
            this.labelIfcObject.Name = StringResources.LookupString(21517);
            this.labelIfcObject.Size = new System.Drawing.Size(124, 13);
            this.labelIfcObject.TabIndex = 14;
            this.labelIfcObject.Text = StringResources.LookupString(21506);
            // 
            // checkTimeseriesConvert
            // 
            this.structuresExtender.SetAttributeName(this.checkTimeseriesConvert, StringResources.LookupString(21613));
            this.structuresExtender.SetAttributeTypeName(this.checkTimeseriesConvert, StringResources.LookupString(21631));
            this.checkTimeseriesConvert.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.checkTimeseriesConvert, StringResources.LookupString(21623));
            this.checkTimeseriesConvert.Location = new System.Drawing.Point(9, 21);
            this.checkTimeseriesConvert.Name = StringResources.LookupString(21583);
            this.checkTimeseriesConvert.Size = new System.Drawing.Size(158, 17);
            this.checkTimeseriesConvert.TabIndex = 11;
            this.checkTimeseriesConvert.Text = StringResources.LookupString(21587);
            this.checkTimeseriesConvert.UseVisualStyleBackColor = true;
            this.checkTimeseriesConvert.CheckedChanged += new System.EventHandler(this.checkTimeseriesConvert_CheckedChanged);
            // 
            // cmbGroupType
            // 
            this.structuresExtender.SetAttributeName(this.cmbGroupType, StringResources.LookupString(21949));
            this.structuresExtender.SetAttributeTypeName(this.cmbGroupType, StringResources.LookupString(16688));
            this.structuresExtender.SetBindPropertyName(this.cmbGroupType, StringResources.LookupString(16648));
            this.cmbGroupType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroupType.FormattingEnabled = true;
            this.cmbGroupType.Items.AddRange(new object[] {
            StringResources.LookupString(20466),
            StringResources.LookupString(20428)});
            this.cmbGroupType.Location = new System.Drawing.Point(167, 19);
            this.cmbGroupType.Name = StringResources.LookupString(21898);
            this.cmbGroupType.Size = new System.Drawing.Size(155, 21);
            this.cmbGroupType.TabIndex = 12;
            // 
            // tabPageProduct
            // 
            this.structuresExtender.SetAttributeName(this.tabPageProduct, null);
            this.structuresExtender.SetAttributeTypeName(this.tabPageProduct, null);
            this.structuresExtender.SetBindPropertyName(this.tabPageProduct, null);
            this.tabPageProduct.Controls.Add(this.buttonSymbols);
            this.tabPageProduct.Controls.Add(this.comboBoxSymbolSet);
            this.tabPageProduct.Controls.Add(this.labelSymbolSet);
            this.tabPageProduct.Controls.Add(this.cmbCenterline);
            this.tabPageProduct.Controls.Add(this.labelCenterline);
            this.tabPageProduct.Controls.Add(this.labelAutoplane);
            this.tabPageProduct.Controls.Add(this.cmbAutoplane);
            this.tabPageProduct.Controls.Add(this.textBoxProductGeometry);
            this.tabPageProduct.Controls.Add(this.textBoxProductUser);
            this.tabPageProduct.Controls.Add(this.labelProductGeometry);
            this.tabPageProduct.Controls.Add(this.cmbFileCompression);
            this.tabPageProduct.Controls.Add(this.labelFileCompression);
            this.tabPageProduct.Controls.Add(this.labelCalculationPrecision);
            this.tabPageProduct.Controls.Add(this.cmbCalculationPrecision);
            this.tabPageProduct.Controls.Add(this.labelProductUser);
            this.tabPageProduct.Location = new System.Drawing.Point(4, 40);
            this.tabPageProduct.Name = StringResources.LookupString(21916);
            this.tabPageProduct.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageProduct.Size = new System.Drawing.Size(476, 450);
            this.tabPageProduct.TabIndex = 2;
            this.tabPageProduct.Text = StringResources.LookupString(21995);
            this.tabPageProduct.UseVisualStyleBackColor = true;
            // 
            // textBoxProductUser
            // 
            this.structuresExtender.SetAttributeName(this.textBoxProductUser, StringResources.LookupString(22011));
            this.structuresExtender.SetAttributeTypeName(this.textBoxProductUser, StringResources.LookupString(20025));
            this.structuresExtender.SetBindPropertyName(this.textBoxProductUser, null);
            this.textBoxProductUser.Location = new System.Drawing.Point(168, 19);
            this.textBoxProductUser.Name = StringResources.LookupString(21963);
            this.textBoxProductUser.Size = new System.Drawing.Size(155, 20);
            this.textBoxProductUser.TabIndex = 3;
            // 
            // labelProductUser
            // 
            this.structuresExtender.SetAttributeName(this.labelProductUser, null);
            this.structuresExtender.SetAttributeTypeName(this.labelProductUser, null);
            this.labelProductUser.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelProductUser, null);
            this.labelProductUser.Location = new System.Drawing.Point(9, 21);
            this.labelProductUser.Name = StringResources.LookupString(21979);
            this.labelProductUser.Size = new System.Drawing.Size(143, 13);
            this.labelProductUser.TabIndex = 2;
            this.labelProductUser.Text = StringResources.LookupString(21968);
            // 
            // cmbCalculationPrecision
            // 
            this.structuresExtender.SetAttributeName(this.cmbCalculationPrecision, StringResources.LookupString(21820));
            this.structuresExtender.SetAttributeTypeName(this.cmbCalculationPrecision, StringResources.LookupString(16688));
            this.cmbCalculationPrecision.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cmbCalculationPrecision.BackColor = System.Drawing.Color.Transparent;
            this.cmbCalculationPrecision.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.structuresExtender.SetBindPropertyName(this.cmbCalculationPrecision, StringResources.LookupString(16648));
            this.cmbCalculationPrecision.DefaultValue = "";
            this.cmbCalculationPrecision.HoverColor = System.Drawing.Color.DodgerBlue;
            this.cmbCalculationPrecision.ImageList = this.imageListMountGroup;
            this.cmbCalculationPrecision.Location = new System.Drawing.Point(168, 44);
            this.cmbCalculationPrecision.MaximumSize = new System.Drawing.Size(5000, 5000);
            this.cmbCalculationPrecision.MinimumSize = new System.Drawing.Size(196, 95);
            this.cmbCalculationPrecision.Name = StringResources.LookupString(21771);
            this.cmbCalculationPrecision.SelectedIndex = 0;
            this.cmbCalculationPrecision.SelectedItem = resources.GetObject(StringResources.LookupString(21790));
            this.cmbCalculationPrecision.Size = new System.Drawing.Size(196, 95);
            this.cmbCalculationPrecision.TabIndex = 5;
            this.cmbCalculationPrecision.ToolTipText = "";
            // 
            // labelCalculationPrecision
            // 
            this.structuresExtender.SetAttributeName(this.labelCalculationPrecision, null);
            this.structuresExtender.SetAttributeTypeName(this.labelCalculationPrecision, null);
            this.labelCalculationPrecision.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelCalculationPrecision, null);
            this.labelCalculationPrecision.Location = new System.Drawing.Point(9, 88);
            this.labelCalculationPrecision.Name = StringResources.LookupString(21872);
            this.labelCalculationPrecision.Size = new System.Drawing.Size(97, 13);
            this.labelCalculationPrecision.TabIndex = 6;
            this.labelCalculationPrecision.Text = StringResources.LookupString(21832);
            // 
            // labelFileCompression
            // 
            this.structuresExtender.SetAttributeName(this.labelFileCompression, null);
            this.structuresExtender.SetAttributeTypeName(this.labelFileCompression, null);
            this.labelFileCompression.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelFileCompression, null);
            this.labelFileCompression.Location = new System.Drawing.Point(9, 177);
            this.labelFileCompression.Name = StringResources.LookupString(21853);
            this.labelFileCompression.Size = new System.Drawing.Size(113, 13);
            this.labelFileCompression.TabIndex = 7;
            this.labelFileCompression.Text = StringResources.LookupString(21845);
            // 
            // cmbFileCompression
            // 
            this.structuresExtender.SetAttributeName(this.cmbFileCompression, StringResources.LookupString(21179));
            this.structuresExtender.SetAttributeTypeName(this.cmbFileCompression, StringResources.LookupString(16688));
            this.cmbFileCompression.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cmbFileCompression.BackColor = System.Drawing.Color.Transparent;
            this.cmbFileCompression.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.structuresExtender.SetBindPropertyName(this.cmbFileCompression, StringResources.LookupString(16648));
            this.cmbFileCompression.DefaultValue = "";
            this.cmbFileCompression.HoverColor = System.Drawing.Color.DodgerBlue;
            this.cmbFileCompression.ImageList = this.imageListSkip;
            this.cmbFileCompression.Location = new System.Drawing.Point(168, 159);
            this.cmbFileCompression.MaximumSize = new System.Drawing.Size(5000, 5000);
            this.cmbFileCompression.MinimumSize = new System.Drawing.Size(195, 51);
            this.cmbFileCompression.Name = StringResources.LookupString(21128);
            this.cmbFileCompression.SelectedIndex = 0;
            this.cmbFileCompression.SelectedItem = resources.GetObject(StringResources.LookupString(21147));
            this.cmbFileCompression.Size = new System.Drawing.Size(195, 51);
            this.cmbFileCompression.TabIndex = 8;
            this.cmbFileCompression.ToolTipText = "";
            // 
            // labelProductGeometry
            // 
            this.structuresExtender.SetAttributeName(this.labelProductGeometry, null);
            this.structuresExtender.SetAttributeTypeName(this.labelProductGeometry, null);
            this.labelProductGeometry.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelProductGeometry, null);
            this.labelProductGeometry.Location = new System.Drawing.Point(9, 231);
            this.labelProductGeometry.Name = StringResources.LookupString(21241);
            this.labelProductGeometry.Size = new System.Drawing.Size(115, 13);
            this.labelProductGeometry.TabIndex = 9;
            this.labelProductGeometry.Text = StringResources.LookupString(21233);
            // 
            // textBoxProductGeometry
            // 
            this.structuresExtender.SetAttributeName(this.textBoxProductGeometry, StringResources.LookupString(21209));
            this.structuresExtender.SetAttributeTypeName(this.textBoxProductGeometry, StringResources.LookupString(20025));
            this.structuresExtender.SetBindPropertyName(this.textBoxProductGeometry, null);
            this.textBoxProductGeometry.Location = new System.Drawing.Point(168, 228);
            this.textBoxProductGeometry.Name = StringResources.LookupString(21035);
            this.textBoxProductGeometry.Size = new System.Drawing.Size(155, 20);
            this.textBoxProductGeometry.TabIndex = 10;
            // 
            // cmbAutoplane
            // 
            this.structuresExtender.SetAttributeName(this.cmbAutoplane, StringResources.LookupString(21042));
            this.structuresExtender.SetAttributeTypeName(this.cmbAutoplane, StringResources.LookupString(16688));
            this.structuresExtender.SetBindPropertyName(this.cmbAutoplane, StringResources.LookupString(16648));
            this.cmbAutoplane.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAutoplane.FormattingEnabled = true;
            this.cmbAutoplane.Items.AddRange(new object[] {
            StringResources.LookupString(21017),
            StringResources.LookupString(21099)});
            this.cmbAutoplane.Location = new System.Drawing.Point(168, 254);
            this.cmbAutoplane.Name = StringResources.LookupString(21104);
            this.cmbAutoplane.Size = new System.Drawing.Size(155, 21);
            this.cmbAutoplane.TabIndex = 13;
            // 
            // labelAutoplane
            // 
            this.structuresExtender.SetAttributeName(this.labelAutoplane, null);
            this.structuresExtender.SetAttributeTypeName(this.labelAutoplane, null);
            this.labelAutoplane.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelAutoplane, null);
            this.labelAutoplane.Location = new System.Drawing.Point(9, 257);
            this.labelAutoplane.Name = StringResources.LookupString(21083);
            this.labelAutoplane.Size = new System.Drawing.Size(109, 13);
            this.labelAutoplane.TabIndex = 14;
            this.labelAutoplane.Text = StringResources.LookupString(21075);
            // 
            // labelCenterline
            // 
            this.structuresExtender.SetAttributeName(this.labelCenterline, null);
            this.structuresExtender.SetAttributeTypeName(this.labelCenterline, null);
            this.labelCenterline.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelCenterline, null);
            this.labelCenterline.Location = new System.Drawing.Point(9, 284);
            this.labelCenterline.Name = StringResources.LookupString(21432);
            this.labelCenterline.Size = new System.Drawing.Size(102, 13);
            this.labelCenterline.TabIndex = 15;
            this.labelCenterline.Text = StringResources.LookupString(21424);
            // 
            // cmbCenterline
            // 
            this.structuresExtender.SetAttributeName(this.cmbCenterline, StringResources.LookupString(21380));
            this.structuresExtender.SetAttributeTypeName(this.cmbCenterline, StringResources.LookupString(16688));
            this.structuresExtender.SetBindPropertyName(this.cmbCenterline, StringResources.LookupString(16648));
            this.cmbCenterline.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCenterline.FormattingEnabled = true;
            this.cmbCenterline.Items.AddRange(new object[] {
            StringResources.LookupString(21017),
            StringResources.LookupString(21099)});
            this.cmbCenterline.Location = new System.Drawing.Point(168, 281);
            this.cmbCenterline.Name = StringResources.LookupString(21398);
            this.cmbCenterline.Size = new System.Drawing.Size(155, 21);
            this.cmbCenterline.TabIndex = 16;
            // 
            // labelSymbolSet
            // 
            this.structuresExtender.SetAttributeName(this.labelSymbolSet, null);
            this.structuresExtender.SetAttributeTypeName(this.labelSymbolSet, null);
            this.labelSymbolSet.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelSymbolSet, null);
            this.labelSymbolSet.Location = new System.Drawing.Point(9, 325);
            this.labelSymbolSet.Name = StringResources.LookupString(21500);
            this.labelSymbolSet.Size = new System.Drawing.Size(156, 13);
            this.labelSymbolSet.TabIndex = 17;
            this.labelSymbolSet.Text = StringResources.LookupString(21492);
            this.labelSymbolSet.Visible = false;
            // 
            // comboBoxSymbolSet
            // 
            this.structuresExtender.SetAttributeName(this.comboBoxSymbolSet, StringResources.LookupString(21461));
            this.structuresExtender.SetAttributeTypeName(this.comboBoxSymbolSet, StringResources.LookupString(16688));
            this.structuresExtender.SetBindPropertyName(this.comboBoxSymbolSet, StringResources.LookupString(16648));
            this.comboBoxSymbolSet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSymbolSet.FormattingEnabled = true;
            this.comboBoxSymbolSet.Items.AddRange(new object[] {
            StringResources.LookupString(21287),
            StringResources.LookupString(21311)});
            this.comboBoxSymbolSet.Location = new System.Drawing.Point(168, 322);
            this.comboBoxSymbolSet.Name = StringResources.LookupString(21302);
            this.comboBoxSymbolSet.Size = new System.Drawing.Size(155, 21);
            this.comboBoxSymbolSet.TabIndex = 18;
            this.comboBoxSymbolSet.Visible = false;
            // 
            // buttonSymbols
            // 
            this.structuresExtender.SetAttributeName(this.buttonSymbols, null);
            this.structuresExtender.SetAttributeTypeName(this.buttonSymbols, null);
            this.structuresExtender.SetBindPropertyName(this.buttonSymbols, null);
            this.buttonSymbols.ImageList = this.imageListSkip;
            this.buttonSymbols.Location = new System.Drawing.Point(343, 322);
            this.buttonSymbols.Name = StringResources.LookupString(21248);
            this.buttonSymbols.Size = new System.Drawing.Size(112, 21);
            this.buttonSymbols.TabIndex = 19;
            this.buttonSymbols.Text = StringResources.LookupString(21272);
            this.buttonSymbols.UseVisualStyleBackColor = true;
            this.buttonSymbols.Visible = false;
            this.buttonSymbols.Click += new System.EventHandler(this.SymbolsForm_Click);
            // 
            // tabPageGeneral
            // 
            this.structuresExtender.SetAttributeName(this.tabPageGeneral, null);
            this.structuresExtender.SetAttributeTypeName(this.tabPageGeneral, null);
            this.structuresExtender.SetBindPropertyName(this.tabPageGeneral, null);
            this.tabPageGeneral.Controls.Add(this.groupBoxAttributes);
            this.tabPageGeneral.Controls.Add(this.groupBoxRotation);
            this.tabPageGeneral.Controls.Add(this.groupBoxOutput);
            this.tabPageGeneral.Controls.Add(this.groupBoxSubassemblies);
            this.tabPageGeneral.Location = new System.Drawing.Point(4, 40);
            this.tabPageGeneral.Name = StringResources.LookupString(21268);
            this.tabPageGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGeneral.Size = new System.Drawing.Size(476, 450);
            this.tabPageGeneral.TabIndex = 0;
            this.tabPageGeneral.Text = StringResources.LookupString(21358);
            this.tabPageGeneral.UseVisualStyleBackColor = true;
            // 
            // groupBoxSubassemblies
            // 
            this.structuresExtender.SetAttributeName(this.groupBoxSubassemblies, null);
            this.structuresExtender.SetAttributeTypeName(this.groupBoxSubassemblies, null);
            this.structuresExtender.SetBindPropertyName(this.groupBoxSubassemblies, null);
            this.groupBoxSubassemblies.Controls.Add(this.checkExportSubassemblies);
            this.groupBoxSubassemblies.Location = new System.Drawing.Point(9, 329);
            this.groupBoxSubassemblies.Name = StringResources.LookupString(21373);
            this.groupBoxSubassemblies.Size = new System.Drawing.Size(461, 48);
            this.groupBoxSubassemblies.TabIndex = 3;
            this.groupBoxSubassemblies.TabStop = false;
            this.groupBoxSubassemblies.Text = StringResources.LookupString(21367);
            // 
            // checkExportSubassemblies
            // 
            this.structuresExtender.SetAttributeName(this.checkExportSubassemblies, StringResources.LookupString(21343));
            this.structuresExtender.SetAttributeTypeName(this.checkExportSubassemblies, StringResources.LookupString(21631));
            this.checkExportSubassemblies.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.checkExportSubassemblies, StringResources.LookupString(21623));
            this.checkExportSubassemblies.Location = new System.Drawing.Point(6, 20);
            this.checkExportSubassemblies.Name = StringResources.LookupString(20640);
            this.checkExportSubassemblies.Size = new System.Drawing.Size(237, 17);
            this.checkExportSubassemblies.TabIndex = 0;
            this.checkExportSubassemblies.Text = StringResources.LookupString(20666);
            this.checkExportSubassemblies.UseVisualStyleBackColor = true;
            // 
            // groupBoxOutput
            // 
            this.structuresExtender.SetAttributeName(this.groupBoxOutput, null);
            this.structuresExtender.SetAttributeTypeName(this.groupBoxOutput, null);
            this.structuresExtender.SetBindPropertyName(this.groupBoxOutput, null);
            this.groupBoxOutput.Controls.Add(this.labelFilePath);
            this.groupBoxOutput.Controls.Add(this.textBoxFilePath);
            this.groupBoxOutput.Controls.Add(this.buttonBrowse);
            this.groupBoxOutput.Location = new System.Drawing.Point(9, 383);
            this.groupBoxOutput.Name = StringResources.LookupString(20631);
            this.groupBoxOutput.Size = new System.Drawing.Size(461, 58);
            this.groupBoxOutput.TabIndex = 5;
            this.groupBoxOutput.TabStop = false;
            this.groupBoxOutput.Text = StringResources.LookupString(20705);
            // 
            // buttonBrowse
            // 
            this.structuresExtender.SetAttributeName(this.buttonBrowse, null);
            this.structuresExtender.SetAttributeTypeName(this.buttonBrowse, null);
            this.structuresExtender.SetBindPropertyName(this.buttonBrowse, null);
            this.buttonBrowse.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonBrowse.Location = new System.Drawing.Point(428, 22);
            this.buttonBrowse.Name = StringResources.LookupString(20731);
            this.buttonBrowse.Size = new System.Drawing.Size(27, 20);
            this.buttonBrowse.TabIndex = 2;
            this.buttonBrowse.Text = StringResources.LookupString(20723);
            this.buttonBrowse.UseVisualStyleBackColor = true;
            this.buttonBrowse.Click += new System.EventHandler(this.Save_As);
            // 
            // textBoxFilePath
            // 
            this.structuresExtender.SetAttributeName(this.textBoxFilePath, StringResources.LookupString(20727));
            this.structuresExtender.SetAttributeTypeName(this.textBoxFilePath, StringResources.LookupString(20025));
            this.structuresExtender.SetBindPropertyName(this.textBoxFilePath, StringResources.LookupString(20030));
            this.textBoxFilePath.Location = new System.Drawing.Point(100, 23);
            this.textBoxFilePath.Name = StringResources.LookupString(20672);
            this.textBoxFilePath.Size = new System.Drawing.Size(322, 20);
            this.textBoxFilePath.TabIndex = 1;
            // 
            // labelFilePath
            // 
            this.structuresExtender.SetAttributeName(this.labelFilePath, null);
            this.structuresExtender.SetAttributeTypeName(this.labelFilePath, null);
            this.labelFilePath.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelFilePath, null);
            this.labelFilePath.Location = new System.Drawing.Point(3, 26);
            this.labelFilePath.Name = StringResources.LookupString(20696);
            this.labelFilePath.Size = new System.Drawing.Size(81, 13);
            this.labelFilePath.TabIndex = 0;
            this.labelFilePath.Text = StringResources.LookupString(20689);
            // 
            // groupBoxAttributes
            // 
            this.structuresExtender.SetAttributeName(this.groupBoxAttributes, null);
            this.structuresExtender.SetAttributeTypeName(this.groupBoxAttributes, null);
            this.structuresExtender.SetBindPropertyName(this.groupBoxAttributes, null);
            this.groupBoxAttributes.Controls.Add(this.labelProductAttributes);
            this.groupBoxAttributes.Controls.Add(this.textBoxProductAttributes);
            this.groupBoxAttributes.Location = new System.Drawing.Point(9, 268);
            this.groupBoxAttributes.Name = StringResources.LookupString(20512);
            this.groupBoxAttributes.Size = new System.Drawing.Size(461, 55);
            this.groupBoxAttributes.TabIndex = 6;
            this.groupBoxAttributes.TabStop = false;
            this.groupBoxAttributes.Text = StringResources.LookupString(20538);
            // 
            // textBoxProductAttributes
            // 
            this.structuresExtender.SetAttributeName(this.textBoxProductAttributes, StringResources.LookupString(20492));
            this.structuresExtender.SetAttributeTypeName(this.textBoxProductAttributes, StringResources.LookupString(20025));
            this.structuresExtender.SetBindPropertyName(this.textBoxProductAttributes, StringResources.LookupString(20030));
            this.textBoxProductAttributes.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxProductAttributes.Location = new System.Drawing.Point(203, 19);
            this.textBoxProductAttributes.Name = StringResources.LookupString(20505);
            this.textBoxProductAttributes.Size = new System.Drawing.Size(143, 20);
            this.textBoxProductAttributes.TabIndex = 4;
            // 
            // labelProductAttributes
            // 
            this.structuresExtender.SetAttributeName(this.labelProductAttributes, null);
            this.structuresExtender.SetAttributeTypeName(this.labelProductAttributes, null);
            this.labelProductAttributes.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelProductAttributes, null);
            this.labelProductAttributes.Location = new System.Drawing.Point(3, 22);
            this.labelProductAttributes.Name = StringResources.LookupString(20498);
            this.labelProductAttributes.Size = new System.Drawing.Size(176, 13);
            this.labelProductAttributes.TabIndex = 3;
            this.labelProductAttributes.Text = StringResources.LookupString(20586);
            // 
            // tabControlMain
            // 
            this.structuresExtender.SetAttributeName(this.tabControlMain, null);
            this.structuresExtender.SetAttributeTypeName(this.tabControlMain, null);
            this.structuresExtender.SetBindPropertyName(this.tabControlMain, null);
            this.tabControlMain.Controls.Add(this.tabPageGeneral);
            this.tabControlMain.Controls.Add(this.tabPageProduct);
            this.tabControlMain.Controls.Add(this.tabPageGroups);
            this.tabControlMain.Controls.Add(this.tabPageLineSymbols);
            this.tabControlMain.Controls.Add(this.tabPageLevels);
            this.tabControlMain.Controls.Add(this.tabPageAbout);
            this.tabControlMain.Location = new System.Drawing.Point(11, 49);
            this.tabControlMain.Multiline = true;
            this.tabControlMain.Name = StringResources.LookupString(20558);
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(484, 494);
            this.tabControlMain.TabIndex = 0;
            // 
            // labelRotation
            // 
            this.structuresExtender.SetAttributeName(this.labelRotation, null);
            this.structuresExtender.SetAttributeTypeName(this.labelRotation, null);
            this.labelRotation.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelRotation, null);
            this.labelRotation.Location = new System.Drawing.Point(3, 116);
            this.labelRotation.Name = StringResources.LookupString(20575);
            this.labelRotation.Size = new System.Drawing.Size(97, 13);
            this.labelRotation.TabIndex = 0;
            this.labelRotation.Text = StringResources.LookupString(20564);
            // 
            // comboBoxDLPColor
            // 
            this.structuresExtender.SetAttributeName(this.comboBoxDLPColor, StringResources.LookupString(20920));
            this.structuresExtender.SetAttributeTypeName(this.comboBoxDLPColor, StringResources.LookupString(16688));
            this.structuresExtender.SetBindPropertyName(this.comboBoxDLPColor, StringResources.LookupString(16648));
            this.comboBoxDLPColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.comboBoxDLPColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDLPColor.IntegralHeight = false;
            this.comboBoxDLPColor.ItemHeight = 200;
            this.comboBoxDLPColor.Items.AddRange(new object[] {
            StringResources.LookupString(20915),
            StringResources.LookupString(20915),
            StringResources.LookupString(20915),
            StringResources.LookupString(20915)});
            this.comboBoxDLPColor.Location = new System.Drawing.Point(115, 13);
            this.comboBoxDLPColor.MaxDropDownItems = 2;
            this.comboBoxDLPColor.Name = StringResources.LookupString(20917);
            this.comboBoxDLPColor.Size = new System.Drawing.Size(231, 206);
            this.comboBoxDLPColor.TabIndex = 16;
            this.comboBoxDLPColor.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBoxDLPColor_DrawItem);
            // 
            // checkOriginalPosition
            // 
            this.structuresExtender.SetAttributeName(this.checkOriginalPosition, StringResources.LookupString(20878));
            this.structuresExtender.SetAttributeTypeName(this.checkOriginalPosition, StringResources.LookupString(21631));
            this.checkOriginalPosition.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.checkOriginalPosition, StringResources.LookupString(21623));
            this.checkOriginalPosition.Location = new System.Drawing.Point(64, 225);
            this.checkOriginalPosition.Name = StringResources.LookupString(20888);
            this.checkOriginalPosition.Size = new System.Drawing.Size(153, 17);
            this.checkOriginalPosition.TabIndex = 17;
            this.checkOriginalPosition.Text = StringResources.LookupString(20970);
            this.checkOriginalPosition.UseVisualStyleBackColor = true;
            // 
            // checkLeveledSubassemblies
            // 
            this.structuresExtender.SetAttributeName(this.checkLeveledSubassemblies, StringResources.LookupString(20981));
            this.structuresExtender.SetAttributeTypeName(this.checkLeveledSubassemblies, StringResources.LookupString(21631));
            this.checkLeveledSubassemblies.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.checkLeveledSubassemblies, StringResources.LookupString(21623));
            this.checkLeveledSubassemblies.Location = new System.Drawing.Point(235, 225);
            this.checkLeveledSubassemblies.Name = StringResources.LookupString(20928);
            this.checkLeveledSubassemblies.Size = new System.Drawing.Size(172, 17);
            this.checkLeveledSubassemblies.TabIndex = 18;
            this.checkLeveledSubassemblies.Text = StringResources.LookupString(20951);
            this.checkLeveledSubassemblies.UseVisualStyleBackColor = true;
            // 
            // groupBoxRotation
            // 
            this.structuresExtender.SetAttributeName(this.groupBoxRotation, null);
            this.structuresExtender.SetAttributeTypeName(this.groupBoxRotation, null);
            this.structuresExtender.SetBindPropertyName(this.groupBoxRotation, null);
            this.groupBoxRotation.Controls.Add(this.checkLeveledSubassemblies);
            this.groupBoxRotation.Controls.Add(this.checkOriginalPosition);
            this.groupBoxRotation.Controls.Add(this.comboBoxDLPColor);
            this.groupBoxRotation.Controls.Add(this.labelRotation);
            this.groupBoxRotation.Location = new System.Drawing.Point(9, 9);
            this.groupBoxRotation.Name = StringResources.LookupString(20787);
            this.groupBoxRotation.Size = new System.Drawing.Size(461, 253);
            this.groupBoxRotation.TabIndex = 0;
            this.groupBoxRotation.TabStop = false;
            this.groupBoxRotation.Text = StringResources.LookupString(20749);
            // 
            // Form1
            // 
            this.AcceptButton = this.btnOk;
            this.structuresExtender.SetAttributeName(this, null);
            this.structuresExtender.SetAttributeTypeName(this, null);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.structuresExtender.SetBindPropertyName(this, null);
            this.ClientSize = new System.Drawing.Size(507, 617);
            this.Controls.Add(this.tabControlMain);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.saveLoad1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = StringResources.LookupString(20754);
            this.ShowIcon = false;
            this.Text = StringResources.LookupString(20840);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Shown += new System.EventHandler(this.Form1_Shown);
            this.tabPageAbout.ResumeLayout(false);
            this.tabPageAbout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).EndInit();
            this.tabPageLevels.ResumeLayout(false);
            this.tabPageLevels.PerformLayout();
            this.tabPageLineSymbols.ResumeLayout(false);
            this.tabPageLineSymbols.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSymbol1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSymbol2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSymbol3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSymbol4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSymbol5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSymbol6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSymbol7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSymbol8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSymbol9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSymbol10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSymbol11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSymbol12)).EndInit();
            this.tabPageGroups.ResumeLayout(false);
            this.tabPageGroups.PerformLayout();
            this.tabPageProduct.ResumeLayout(false);
            this.tabPageProduct.PerformLayout();
            this.tabPageGeneral.ResumeLayout(false);
            this.groupBoxSubassemblies.ResumeLayout(false);
            this.groupBoxSubassemblies.PerformLayout();
            this.groupBoxOutput.ResumeLayout(false);
            this.groupBoxOutput.PerformLayout();
            this.groupBoxAttributes.ResumeLayout(false);
            this.groupBoxAttributes.PerformLayout();
            this.tabControlMain.ResumeLayout(false);
            this.groupBoxRotation.ResumeLayout(false);
            this.groupBoxRotation.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ImageList imageList2;
        private Tekla.Structures.Dialog.UIControls.SaveLoad saveLoad1;
        private System.Windows.Forms.HelpProvider ApplicationFormHelp;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ImageList imageListMountGroup;
        private System.Windows.Forms.ImageList imageListSkip;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.TabPage tabPageAbout;
        private System.Windows.Forms.Label label_FormMFR;
        private System.Windows.Forms.Label labelManufacturerCaption;
        private System.Windows.Forms.Label label_FormVR;
        private System.Windows.Forms.Label labelVersionCaption;
        private System.Windows.Forms.PictureBox pictureBoxLogo;
        private System.Windows.Forms.TabPage tabPageLevels;
        private System.Windows.Forms.TextBox textBoxExtraAttribute5;
        private System.Windows.Forms.TextBox textBoxExtraAttribute4;
        private System.Windows.Forms.TextBox textBoxExtraAttribute3;
        private System.Windows.Forms.TextBox textBoxExtraAttribute2;
        private System.Windows.Forms.TextBox textBoxExtraAttribute1;
        private System.Windows.Forms.TextBox textBoxLevel10Attribute;
        private System.Windows.Forms.TextBox textBoxLevel11Attribute;
        private System.Windows.Forms.TextBox textBoxLevel12Attribute;
        private System.Windows.Forms.TextBox textBoxLevel13Attribute;
        private System.Windows.Forms.TextBox textBoxLevel14Attribute;
        private System.Windows.Forms.TextBox textBoxLevel15Attribute;
        private System.Windows.Forms.TextBox textBoxLevel16Attribute;
        private System.Windows.Forms.ComboBox cmbExtraLevel5;
        private System.Windows.Forms.Label labelExtraLevel5;
        private System.Windows.Forms.ComboBox cmbExtraLevel4;
        private System.Windows.Forms.Label labelExtraLevel4;
        private System.Windows.Forms.Label labelExtraHeader2;
        private System.Windows.Forms.ComboBox cmbExtraLevel3;
        private System.Windows.Forms.ComboBox cmbExtraLevel2;
        private System.Windows.Forms.Label labelExtraLevel3;
        private System.Windows.Forms.Label labelExtraLevel2;
        private System.Windows.Forms.ComboBox cmbExtraLevel1;
        private System.Windows.Forms.Label labelExtraLevel1;
        private System.Windows.Forms.Label labelExtraHeader1;
        private System.Windows.Forms.ComboBox cmbSubassemblyLevel;
        private System.Windows.Forms.ComboBox cmbMainPartLevel;
        private System.Windows.Forms.Label labelErectionUpper;
        private System.Windows.Forms.Label labelCastUnitTop;
        private System.Windows.Forms.Label labelCastUnitBottom;
        private System.Windows.Forms.Label labelCastUnitPos;
        private System.Windows.Forms.ComboBox cmbErectionUpperLevel;
        private System.Windows.Forms.ComboBox cmbCastUnitTopLevel;
        private System.Windows.Forms.ComboBox cmbCastUnitBottomLevel;
        private System.Windows.Forms.ComboBox cmbCastUnitPosLevel;
        private System.Windows.Forms.ComboBox cmbPartLevel;
        private System.Windows.Forms.Label labelPart;
        private System.Windows.Forms.Label labelSubassembly;
        private System.Windows.Forms.Label labelMainPart;
        private System.Windows.Forms.ComboBox cmbSecondaryAssemblyLevel;
        private System.Windows.Forms.Label labelSecondaryAssembly;
        private System.Windows.Forms.Label labelLevelsHeader;
        private System.Windows.Forms.TabPage tabPageLineSymbols;
        private System.Windows.Forms.TextBox bluteOpenAttributeList;
        private System.Windows.Forms.TextBox bluteOpenAtributeList1;
        private System.Windows.Forms.TextBox bluteOpenAtributeList2;
        private System.Windows.Forms.TextBox bluteOpenAtributeList3;
        private System.Windows.Forms.TextBox bluteClosedAttributeList;
        private System.Windows.Forms.TextBox bluteClosedAtributeList1;
        private System.Windows.Forms.TextBox bluteClosedAtributeList2;
        private System.Windows.Forms.TextBox bluteClosedAtributeList3;
        private System.Windows.Forms.TextBox blockedUpAttributeList;
        private System.Windows.Forms.TextBox blockedUpAtributeList1;
        private System.Windows.Forms.TextBox blockedUpAtributeList2;
        private System.Windows.Forms.TextBox blockedUpAtributeList3;
        private System.Windows.Forms.PictureBox pictureBoxSymbol12;
        private System.Windows.Forms.PictureBox pictureBoxSymbol11;
        private System.Windows.Forms.PictureBox pictureBoxSymbol10;
        private System.Windows.Forms.PictureBox pictureBoxSymbol9;
        private System.Windows.Forms.PictureBox pictureBoxSymbol8;
        private System.Windows.Forms.PictureBox pictureBoxSymbol7;
        private System.Windows.Forms.PictureBox pictureBoxSymbol6;
        private System.Windows.Forms.PictureBox pictureBoxSymbol5;
        private System.Windows.Forms.PictureBox pictureBoxSymbol4;
        private System.Windows.Forms.PictureBox pictureBoxSymbol3;
        private System.Windows.Forms.PictureBox pictureBoxSymbol2;
        private System.Windows.Forms.PictureBox pictureBoxSymbol1;
        private System.Windows.Forms.TabPage tabPageGroups;
        private System.Windows.Forms.ComboBox cmbGroupType;
        private System.Windows.Forms.CheckBox checkTimeseriesConvert;
        private System.Windows.Forms.Label labelIfcObject;
        private System.Windows.Forms.TextBox textBoxProductIfcObject;
        private System.Windows.Forms.TabPage tabPageProduct;
        private System.Windows.Forms.Button buttonSymbols;
        private System.Windows.Forms.ComboBox comboBoxSymbolSet;
        private System.Windows.Forms.Label labelSymbolSet;
        private System.Windows.Forms.ComboBox cmbCenterline;
        private System.Windows.Forms.Label labelCenterline;
        private System.Windows.Forms.Label labelAutoplane;
        private System.Windows.Forms.ComboBox cmbAutoplane;
        private System.Windows.Forms.TextBox textBoxProductGeometry;
        private System.Windows.Forms.TextBox textBoxProductUser;
        private System.Windows.Forms.Label labelProductGeometry;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox cmbFileCompression;
        private System.Windows.Forms.Label labelFileCompression;
        private System.Windows.Forms.Label labelCalculationPrecision;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox cmbCalculationPrecision;
        private System.Windows.Forms.Label labelProductUser;
        private System.Windows.Forms.TabPage tabPageGeneral;
        private System.Windows.Forms.GroupBox groupBoxAttributes;
        private System.Windows.Forms.Label labelProductAttributes;
        private System.Windows.Forms.TextBox textBoxProductAttributes;
        private System.Windows.Forms.GroupBox groupBoxRotation;
        private System.Windows.Forms.CheckBox checkLeveledSubassemblies;
        private System.Windows.Forms.CheckBox checkOriginalPosition;
        private System.Windows.Forms.ComboBox comboBoxDLPColor;
        private System.Windows.Forms.Label labelRotation;
        private System.Windows.Forms.GroupBox groupBoxOutput;
        private System.Windows.Forms.Label labelFilePath;
        private System.Windows.Forms.TextBox textBoxFilePath;
        private System.Windows.Forms.Button buttonBrowse;
        private System.Windows.Forms.GroupBox groupBoxSubassemblies;
        private System.Windows.Forms.CheckBox checkExportSubassemblies;
        private System.Windows.Forms.TabControl tabControlMain;
    }
}
