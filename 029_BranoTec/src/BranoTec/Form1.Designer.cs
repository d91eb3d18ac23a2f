using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Tekla.Structures.Dialog;
using Tekla.Structures.Dialog.UIControls;

namespace BranoTec
{
    public partial class Form1 : ApplicationFormBase
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Layout stays suspended until every child is added; faceAreaCombo and firstFilterCombo
        /// start disabled because their checkboxes are still unchecked.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Form1));
            runButton = new Button();
            unitComboBox = new ComboBox();
            distanceTextBox = new TextBox();
            progressBar = new ProgressBar();
            statusLabel = new Label();
            partFilterCombo = new ComboBox();
            partFilterLabel = new Label();
            saveLoad = new SaveLoad();
            mainGroupBox = new GroupBox();
            openAfterExportCheck = new CheckBox();
            browseButton = new Button();
            outputFileBox = new TextBox();
            settingsButton = new Button();
            saveFileDialog = new SaveFileDialog();
            openFileDialog = new OpenFileDialog();
            mainTabControl = new TabControl();
            generalTab = new TabPage();
            levelLabel = new Label();
            levelCombo = new ComboBox();
            faceAreaCombo = new ComboBox();
            faceAreaCheck = new CheckBox();
            firstFilterCombo = new ComboBox();
            autoNumberCheck = new CheckBox();
            fontLabel = new Label();
            exportPathBox = new TextBox();
            optionsGroupBox = new GroupBox();
            primaryCatalog = new MaterialCatalog();
            concreteCatalog = new MaterialCatalog();
            boltCatalog = new MaterialCatalog();
            notesBox = new TextBox();
            commentBox = new TextBox();
            tagBox = new TextBox();
            includeBeamsCheck = new CheckBox();
            includeColumnsCheck = new CheckBox();
            includePlatesCheck = new CheckBox();
            includeBracesCheck = new CheckBox();
            inputFileLabel = new Label();
            formatCombo = new ComboBox();
            outputGroupBox = new GroupBox();
            outputBrowseButton = new Button();
            inputFileBox = new TextBox();
            exportPathLabel = new Label();
            profileTab = new TabPage();
            remarkBox = new TextBox();
            noteBox = new TextBox();
            footnoteBox = new TextBox();
            titleSecondBox = new TextBox();
            titleBox = new TextBox();
            headerBox = new TextBox();
            headerSecondBox = new TextBox();
            footerBox = new TextBox();
            footerSecondBox = new TextBox();
            marginBox = new TextBox();
            marginSecondBox = new TextBox();
            pageNumberBox = new TextBox();
            pageNumberSecondBox = new TextBox();
            extraSecondBox = new TextBox();
            extraBox = new TextBox();
            endMiddleBox = new TextBox();
            endBackBox = new TextBox();
            endLabel = new Label();
            endSecondLabel = new Label();
            endFaceBox = new TextBox();
            frontFaceBox = new TextBox();
            frontMiddleBox = new TextBox();
            frontBackBox = new TextBox();
            topFaceBox = new TextBox();
            topMiddleBox = new TextBox();
            topBottomBox = new TextBox();
            sideFaceBox = new TextBox();
            sideMiddleBox = new TextBox();
            sideBackBox = new TextBox();
            bottomFaceBox = new TextBox();
            bottomMiddleBox = new TextBox();
            bottomBackBox = new TextBox();
            spacingGroupBox = new GroupBox();
            anglesNumeric = new NumericUpDown();
            spacingFirstLabel = new Label();
            spacingSecondUpDown = new NumericUpDown();
            spacingSecondLabel = new Label();
            spacingThirdUpDown = new NumericUpDown();
            spacingThirdLabel = new Label();
            lengthNumeric = new NumericUpDown();
            spacingFourthLabel = new Label();
            dimensionsGroupBox = new GroupBox();
            finishCombo = new ComboBox();
            crossSectionCombo = new ComboBox();
            coatingCombo = new ComboBox();
            captionCombo = new ComboBox();
            thicknessLabel = new Label();
            finishLabel = new Label();
            coatingLabel = new Label();
            surfaceLabel = new Label();
            layoutGroupBox = new GroupBox();
            layoutCombo = new ComboBox();
            layoutSecondCombo = new ComboBox();
            extraLabel = new Label();
            extraSecondLabel = new Label();
            detailNumeric = new NumericUpDown();
            layoutLabel = new Label();
            layoutSecondLabel = new Label();
            materialGroupBox = new GroupBox();
            materialCombo = new ComboBox();
            gradeCombo = new ComboBox();
            materialLabel = new Label();
            gradeLabel = new Label();
            addProfileButton = new Button();
            removeProfileButton = new Button();
            moveUpButton = new Button();
            moveDownButton = new Button();
            profileListBox = new ListBox();
            availableListBox = new ListBox();
            summaryTab = new TabPage();
            imageOne = new PictureBox();
            imageTwo = new PictureBox();
            imageThree = new PictureBox();
            imageFour = new PictureBox();
            imageFive = new PictureBox();
            imageSix = new PictureBox();
            imageSeven = new PictureBox();
            imageEight = new PictureBox();
            autoCheck = new CheckBox();
            fontCombo = new ComboBox();
            showGridCheck = new CheckBox();
            manualCheck = new CheckBox();
            summaryLabel = new Label();
            summaryTitleLabel = new Label();
            sortKey8OrderCombo = new ComboBox();
            sortKey8Combo = new ComboBox();
            summaryThirdLabel = new Label();
            rowCombo = new ComboBox();
            columnCombo = new ComboBox();
            rowLabel = new Label();
            sheetCombo = new ComboBox();
            sheetSecondCombo = new ComboBox();
            sheetLabel = new Label();
            sheetThirdCombo = new ComboBox();
            sheetFourthCombo = new ComboBox();
            sheetSecondLabel = new Label();
            pageCombo = new ComboBox();
            pageSecondCombo = new ComboBox();
            pageLabel = new Label();
            printCombo = new ComboBox();
            printSecondCombo = new ComboBox();
            printLabel = new Label();
            reportCombo = new ComboBox();
            reportSecondCombo = new ComboBox();
            reportThirdCombo = new ComboBox();
            reportLabel = new Label();
            reportSecondLabel = new Label();
            helpTab = new TabPage();
            orientationLabel = new Label();
            heightLabel = new Label();
            widthTextBox = new TextBox();
            heightTextBox = new TextBox();
            orientationCombo = new ComboBox();
            sortCombo = new ComboBox();
            sortLabel = new Label();
            widthLabel = new Label();
            materialTab = new TabPage();
            logoPictureBox = new PictureBox();
            versionLabel = new Label();
            copyrightLabel = new Label();
            titleLabel = new Label();
            pathLabel = new Label();
            helpProvider = new HelpProvider();
            loadTimer = new Timer(components);
            mainGroupBox.SuspendLayout();
            mainTabControl.SuspendLayout();
            generalTab.SuspendLayout();
            optionsGroupBox.SuspendLayout();
            outputGroupBox.SuspendLayout();
            profileTab.SuspendLayout();
            spacingGroupBox.SuspendLayout();
            ((ISupportInitialize)anglesNumeric).BeginInit();
            ((ISupportInitialize)spacingSecondUpDown).BeginInit();
            ((ISupportInitialize)spacingThirdUpDown).BeginInit();
            ((ISupportInitialize)lengthNumeric).BeginInit();
            dimensionsGroupBox.SuspendLayout();
            layoutGroupBox.SuspendLayout();
            ((ISupportInitialize)detailNumeric).BeginInit();
            materialGroupBox.SuspendLayout();
            summaryTab.SuspendLayout();
            ((ISupportInitialize)imageOne).BeginInit();
            ((ISupportInitialize)imageTwo).BeginInit();
            ((ISupportInitialize)imageThree).BeginInit();
            ((ISupportInitialize)imageFour).BeginInit();
            ((ISupportInitialize)imageFive).BeginInit();
            ((ISupportInitialize)imageSix).BeginInit();
            ((ISupportInitialize)imageSeven).BeginInit();
            ((ISupportInitialize)imageEight).BeginInit();
            helpTab.SuspendLayout();
            materialTab.SuspendLayout();
            ((ISupportInitialize)logoPictureBox).BeginInit();
            SuspendLayout();
            // runButton
            structuresExtender.SetAttributeName(runButton, null);
            structuresExtender.SetAttributeTypeName(runButton, null);
            structuresExtender.SetBindPropertyName(runButton, null);
            runButton.Location = new Point(13, 612);
            runButton.Margin = new Padding(0);
            runButton.Name = StringTable.aey(33571);
            runButton.Size = new Size(76, 23);
            runButton.TabIndex = 0;
            runButton.Text = StringTable.aey(34315);
            runButton.UseVisualStyleBackColor = true;
            runButton.Click += new EventHandler(OnGenerateClicked);
            // unitComboBox
            structuresExtender.SetAttributeName(unitComboBox, StringTable.aey(33627));
            structuresExtender.SetAttributeTypeName(unitComboBox, StringTable.aey(33621));
            structuresExtender.SetBindPropertyName(unitComboBox, StringTable.aey(33613));
            unitComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            unitComboBox.Location = new Point(170, 118);
            unitComboBox.Name = StringTable.aey(33659);
            unitComboBox.Size = new Size(159, 21);
            unitComboBox.TabIndex = 6;
            unitComboBox.SelectedIndexChanged += new EventHandler(OnUnitSelectionChanged);
            // distanceTextBox
            structuresExtender.SetAttributeName(distanceTextBox, StringTable.aey(33653));
            structuresExtender.SetAttributeTypeName(distanceTextBox, StringTable.aey(33647));
            structuresExtender.SetBindPropertyName(distanceTextBox, StringTable.aey(40088));
            distanceTextBox.Location = new Point(104, 119);
            distanceTextBox.Name = StringTable.aey(40093);
            distanceTextBox.Size = new Size(47, 20);
            distanceTextBox.TabIndex = 2;
            distanceTextBox.KeyPress += new KeyPressEventHandler(OnNumericKeyPress);
            // progressBar
            structuresExtender.SetAttributeName(progressBar, null);
            structuresExtender.SetAttributeTypeName(progressBar, null);
            structuresExtender.SetBindPropertyName(progressBar, null);
            progressBar.Location = new Point(13, 591);
            progressBar.Name = StringTable.aey(40087);
            progressBar.Size = new Size(536, 15);
            progressBar.TabIndex = 99;
            // statusLabel
            structuresExtender.SetAttributeName(statusLabel, null);
            structuresExtender.SetAttributeTypeName(statusLabel, null);
            statusLabel.AutoSize = true;
            structuresExtender.SetBindPropertyName(statusLabel, null);
            statusLabel.Location = new Point(13, 575);
            statusLabel.Name = StringTable.aey(40068);
            statusLabel.Size = new Size(35, 13);
            statusLabel.TabIndex = 4;
            statusLabel.Text = StringTable.aey(40068);
            // partFilterCombo
            structuresExtender.SetAttributeName(partFilterCombo, StringTable.aey(40123));
            structuresExtender.SetAttributeTypeName(partFilterCombo, StringTable.aey(33621));
            structuresExtender.SetBindPropertyName(partFilterCombo, StringTable.aey(33613));
            partFilterCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            partFilterCombo.Items.AddRange(new object[] {
                StringTable.aey(40119),
                StringTable.aey(40145)});
            partFilterCombo.Location = new Point(12, 17);
            partFilterCombo.Name = StringTable.aey(40134);
            partFilterCombo.Size = new Size(243, 21);
            partFilterCombo.TabIndex = 0;
            // partFilterLabel
            structuresExtender.SetAttributeName(partFilterLabel, null);
            structuresExtender.SetAttributeTypeName(partFilterLabel, null);
            partFilterLabel.AutoSize = true;
            structuresExtender.SetBindPropertyName(partFilterLabel, null);
            partFilterLabel.Location = new Point(9, 122);
            partFilterLabel.Name = StringTable.aey(40176);
            partFilterLabel.Size = new Size(89, 13);
            partFilterLabel.TabIndex = 8;
            partFilterLabel.Text = StringTable.aey(40183);
            // saveLoad
            structuresExtender.SetAttributeName(saveLoad, null);
            structuresExtender.SetAttributeTypeName(saveLoad, null);
            saveLoad.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            structuresExtender.SetBindPropertyName(saveLoad, null);
            saveLoad.Dock = DockStyle.Top;
            saveLoad.HelpFileType = SaveLoad.HelpFileTypeEnum.General;
            saveLoad.HelpKeyword = "";
            saveLoad.HelpUrl = "";
            saveLoad.Location = new Point(0, 0);
            saveLoad.Name = StringTable.aey(39960);
            saveLoad.SaveAsText = "";
            saveLoad.Size = new Size(558, 43);
            saveLoad.TabIndex = 11;
            saveLoad.UserDefinedHelpFilePath = null;
            saveLoad.AttributesLoaded += new EventHandler(OnAttributesLoaded);
            saveLoad.AttributesSaved += new EventHandler(OnAttributesSaved);
            // mainGroupBox
            structuresExtender.SetAttributeName(mainGroupBox, null);
            structuresExtender.SetAttributeTypeName(mainGroupBox, null);
            structuresExtender.SetBindPropertyName(mainGroupBox, null);
            mainGroupBox.Controls.Add(openAfterExportCheck);
            mainGroupBox.Controls.Add(browseButton);
            mainGroupBox.Controls.Add(outputFileBox);
            mainGroupBox.Location = new Point(12, 502);
            mainGroupBox.Name = StringTable.aey(39954);
            mainGroupBox.Size = new Size(537, 70);
            mainGroupBox.TabIndex = 0;
            mainGroupBox.TabStop = false;
            mainGroupBox.Text = StringTable.aey(39948);
            // openAfterExportCheck
            structuresExtender.SetAttributeName(openAfterExportCheck, StringTable.aey(39997));
            structuresExtender.SetAttributeTypeName(openAfterExportCheck, StringTable.aey(39976));
            openAfterExportCheck.AutoSize = true;
            structuresExtender.SetBindPropertyName(openAfterExportCheck, StringTable.aey(39968));
            openAfterExportCheck.Location = new Point(29, 45);
            openAfterExportCheck.Name = StringTable.aey(40024);
            openAfterExportCheck.Size = new Size(143, 17);
            openAfterExportCheck.TabIndex = 2;
            openAfterExportCheck.Text = StringTable.aey(40019);
            openAfterExportCheck.UseVisualStyleBackColor = true;
            // browseButton
            structuresExtender.SetAttributeName(browseButton, null);
            structuresExtender.SetAttributeTypeName(browseButton, null);
            structuresExtender.SetBindPropertyName(browseButton, StringTable.aey(40057));
            browseButton.Location = new Point(499, 19);
            browseButton.Name = StringTable.aey(40049);
            browseButton.Size = new Size(27, 20);
            browseButton.TabIndex = 1;
            browseButton.Text = StringTable.aey(35577);
            browseButton.UseVisualStyleBackColor = true;
            browseButton.Click += new EventHandler(OnBrowseSaveClicked);
            // outputFileBox
            structuresExtender.SetAttributeName(outputFileBox, null);
            structuresExtender.SetAttributeTypeName(outputFileBox, null);
            structuresExtender.SetBindPropertyName(outputFileBox, null);
            outputFileBox.Location = new Point(29, 18);
            outputFileBox.Name = StringTable.aey(40046);
            outputFileBox.Size = new Size(464, 20);
            outputFileBox.TabIndex = 0;
            // settingsButton
            structuresExtender.SetAttributeName(settingsButton, null);
            structuresExtender.SetAttributeTypeName(settingsButton, null);
            structuresExtender.SetBindPropertyName(settingsButton, null);
            settingsButton.Location = new Point(474, 612);
            settingsButton.Name = StringTable.aey(40347);
            settingsButton.Size = new Size(75, 23);
            settingsButton.TabIndex = 1;
            settingsButton.Text = StringTable.aey(40339);
            settingsButton.UseVisualStyleBackColor = true;
            settingsButton.Click += new EventHandler(OnExitClicked);
            // mainTabControl
            structuresExtender.SetAttributeName(mainTabControl, null);
            structuresExtender.SetAttributeTypeName(mainTabControl, null);
            structuresExtender.SetBindPropertyName(mainTabControl, null);
            mainTabControl.Controls.Add(generalTab);
            mainTabControl.Controls.Add(profileTab);
            mainTabControl.Controls.Add(summaryTab);
            mainTabControl.Controls.Add(helpTab);
            mainTabControl.Controls.Add(materialTab);
            mainTabControl.Location = new Point(12, 49);
            mainTabControl.Name = StringTable.aey(40334);
            mainTabControl.SelectedIndex = 0;
            mainTabControl.Size = new Size(537, 447);
            mainTabControl.TabIndex = 0;
            mainTabControl.SelectedIndexChanged += new EventHandler(UpdateLabelItems);
            // generalTab
            structuresExtender.SetAttributeName(generalTab, null);
            structuresExtender.SetAttributeTypeName(generalTab, null);
            structuresExtender.SetBindPropertyName(generalTab, null);
            generalTab.Controls.Add(levelLabel);
            generalTab.Controls.Add(levelCombo);
            generalTab.Controls.Add(faceAreaCombo);
            generalTab.Controls.Add(firstFilterCombo);
            generalTab.Controls.Add(fontLabel);
            generalTab.Controls.Add(faceAreaCheck);
            generalTab.Controls.Add(autoNumberCheck);
            generalTab.Controls.Add(exportPathBox);
            generalTab.Controls.Add(optionsGroupBox);
            generalTab.Controls.Add(inputFileLabel);
            generalTab.Controls.Add(formatCombo);
            generalTab.Controls.Add(outputGroupBox);
            generalTab.Controls.Add(unitComboBox);
            generalTab.Controls.Add(distanceTextBox);
            generalTab.Controls.Add(exportPathLabel);
            generalTab.Controls.Add(partFilterCombo);
            generalTab.Controls.Add(partFilterLabel);
            generalTab.Location = new Point(4, 22);
            generalTab.Name = StringTable.aey(40378);
            generalTab.Padding = new Padding(3);
            generalTab.Size = new Size(529, 421);
            generalTab.TabIndex = 0;
            generalTab.Text = StringTable.aey(40371);
            generalTab.UseVisualStyleBackColor = true;
            // levelLabel
            structuresExtender.SetAttributeName(levelLabel, null);
            structuresExtender.SetAttributeTypeName(levelLabel, null);
            levelLabel.AutoSize = true;
            structuresExtender.SetBindPropertyName(levelLabel, null);
            levelLabel.Location = new Point(316, 44);
            levelLabel.Name = StringTable.aey(40365);
            levelLabel.Size = new Size(132, 13);
            levelLabel.TabIndex = 37;
            levelLabel.Text = StringTable.aey(40357);
            // levelCombo
            structuresExtender.SetAttributeName(levelCombo, StringTable.aey(40385));
            structuresExtender.SetAttributeTypeName(levelCombo, StringTable.aey(33621));
            structuresExtender.SetBindPropertyName(levelCombo, StringTable.aey(33613));
            levelCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            levelCombo.FormattingEnabled = true;
            levelCombo.Items.AddRange(new object[] {
                StringTable.aey(40446),
                StringTable.aey(40439)});
            levelCombo.Location = new Point(316, 62);
            levelCombo.Name = StringTable.aey(40431);
            levelCombo.Size = new Size(64, 21);
            levelCombo.TabIndex = 36;
            levelCombo.SelectedIndexChanged += new EventHandler(OnLevelChanged);
            // faceAreaCombo
            structuresExtender.SetAttributeName(faceAreaCombo, StringTable.aey(40222));
            structuresExtender.SetAttributeTypeName(faceAreaCombo, StringTable.aey(40201));
            structuresExtender.SetBindPropertyName(faceAreaCombo, StringTable.aey(40088));
            faceAreaCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            faceAreaCombo.Enabled = faceAreaCheck.Checked;
            faceAreaCombo.FormattingEnabled = true;
            faceAreaCombo.Location = new Point(170, 85);
            faceAreaCombo.Name = StringTable.aey(40192);
            faceAreaCombo.Size = new Size(121, 21);
            faceAreaCombo.TabIndex = 35;
            faceAreaCombo.SelectedIndexChanged += new EventHandler(OnFaceAreaChanged);
            // faceAreaCheck
            structuresExtender.SetAttributeName(faceAreaCheck, StringTable.aey(40253));
            structuresExtender.SetAttributeTypeName(faceAreaCheck, StringTable.aey(39976));
            faceAreaCheck.AutoSize = true;
            structuresExtender.SetBindPropertyName(faceAreaCheck, StringTable.aey(39968));
            faceAreaCheck.Location = new Point(12, 89);
            faceAreaCheck.Name = StringTable.aey(40234);
            faceAreaCheck.Size = new Size(111, 17);
            faceAreaCheck.TabIndex = 2;
            faceAreaCheck.Text = StringTable.aey(40231);
            faceAreaCheck.UseVisualStyleBackColor = true;
            faceAreaCheck.CheckedChanged += new EventHandler(ToggleFaceAreas);
            // firstFilterCombo
            structuresExtender.SetAttributeName(firstFilterCombo, StringTable.aey(40267));
            structuresExtender.SetAttributeTypeName(firstFilterCombo, StringTable.aey(40201));
            structuresExtender.SetBindPropertyName(firstFilterCombo, StringTable.aey(40088));
            firstFilterCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            firstFilterCombo.Enabled = autoNumberCheck.Checked;
            firstFilterCombo.FormattingEnabled = true;
            firstFilterCombo.Location = new Point(170, 62);
            firstFilterCombo.Name = StringTable.aey(40261);
            firstFilterCombo.Size = new Size(121, 21);
            firstFilterCombo.TabIndex = 34;
            firstFilterCombo.SelectedIndexChanged += new EventHandler(OnFirstFilterChanged);
            // autoNumberCheck
            structuresExtender.SetAttributeName(autoNumberCheck, StringTable.aey(40305));
            structuresExtender.SetAttributeTypeName(autoNumberCheck, StringTable.aey(39976));
            autoNumberCheck.AutoSize = true;
            structuresExtender.SetBindPropertyName(autoNumberCheck, StringTable.aey(39968));
            autoNumberCheck.Location = new Point(12, 66);
            autoNumberCheck.Name = StringTable.aey(40292);
            autoNumberCheck.Size = new Size(149, 17);
            autoNumberCheck.TabIndex = 1;
            autoNumberCheck.Text = StringTable.aey(40599);
            autoNumberCheck.UseVisualStyleBackColor = true;
            autoNumberCheck.CheckedChanged += new EventHandler(ToggleFirstFilter);
            // fontLabel
            structuresExtender.SetAttributeName(fontLabel, null);
            structuresExtender.SetAttributeTypeName(fontLabel, null);
            fontLabel.AutoSize = true;
            structuresExtender.SetBindPropertyName(fontLabel, null);
            fontLabel.Location = new Point(9, 44);
            fontLabel.Name = StringTable.aey(40638);
            fontLabel.Size = new Size(125, 13);
            fontLabel.TabIndex = 33;
            fontLabel.Text = StringTable.aey(40630);
            // exportPathBox
            structuresExtender.SetAttributeName(exportPathBox, StringTable.aey(40671));
            structuresExtender.SetAttributeTypeName(exportPathBox, StringTable.aey(40653));
            structuresExtender.SetBindPropertyName(exportPathBox, StringTable.aey(40088));
            exportPathBox.Location = new Point(104, 119);
            exportPathBox.Name = StringTable.aey(40671);
            exportPathBox.Size = new Size(47, 20);
            exportPathBox.TabIndex = 5;
            // optionsGroupBox
            structuresExtender.SetAttributeName(optionsGroupBox, null);
            structuresExtender.SetAttributeTypeName(optionsGroupBox, null);
            structuresExtender.SetBindPropertyName(optionsGroupBox, null);
            optionsGroupBox.Controls.Add(primaryCatalog);
            optionsGroupBox.Controls.Add(concreteCatalog);
            optionsGroupBox.Controls.Add(boltCatalog);
            optionsGroupBox.Controls.Add(notesBox);
            optionsGroupBox.Controls.Add(commentBox);
            optionsGroupBox.Controls.Add(tagBox);
            optionsGroupBox.Controls.Add(includeBeamsCheck);
            optionsGroupBox.Controls.Add(includeColumnsCheck);
            optionsGroupBox.Controls.Add(includePlatesCheck);
            optionsGroupBox.Controls.Add(includeBracesCheck);
            optionsGroupBox.Location = new Point(11, 240);
            optionsGroupBox.Name = StringTable.aey(40644);
            optionsGroupBox.Size = new Size(511, 71);
            optionsGroupBox.TabIndex = 9;
            optionsGroupBox.TabStop = false;
            optionsGroupBox.Text = StringTable.aey(40702);
            // primaryCatalog
            structuresExtender.SetAttributeName(primaryCatalog, null);
            structuresExtender.SetAttributeTypeName(primaryCatalog, null);
            primaryCatalog.BackColor = Color.Transparent;
            structuresExtender.SetBindPropertyName(primaryCatalog, null);
            primaryCatalog.Location = new Point(471, 18);
            primaryCatalog.Name = StringTable.aey(40675);
            primaryCatalog.SelectedMaterial = "";
            primaryCatalog.Size = new Size(34, 20);
            primaryCatalog.TabIndex = 8;
            primaryCatalog.SelectionDone += new EventHandler(OnPrimaryMaterialChanged);
            // concreteCatalog
            structuresExtender.SetAttributeName(concreteCatalog, null);
            structuresExtender.SetAttributeTypeName(concreteCatalog, null);
            concreteCatalog.BackColor = Color.Transparent;
            structuresExtender.SetBindPropertyName(concreteCatalog, null);
            concreteCatalog.Location = new Point(210, 43);
            concreteCatalog.Name = StringTable.aey(40468);
            concreteCatalog.SelectedMaterial = "";
            concreteCatalog.Size = new Size(34, 20);
            concreteCatalog.TabIndex = 5;
            concreteCatalog.SelectionDone += new EventHandler(OnSecondaryMaterialChanged);
            // boltCatalog
            structuresExtender.SetAttributeName(boltCatalog, null);
            structuresExtender.SetAttributeTypeName(boltCatalog, null);
            boltCatalog.BackColor = Color.Transparent;
            structuresExtender.SetBindPropertyName(boltCatalog, null);
            boltCatalog.Location = new Point(210, 19);
            boltCatalog.Name = StringTable.aey(40453);
            boltCatalog.SelectedMaterial = "";
            boltCatalog.Size = new Size(34, 20);
            boltCatalog.TabIndex = 2;
            boltCatalog.SelectionDone += new EventHandler(OnTertiaryMaterialChanged);
            // notesBox
            structuresExtender.SetAttributeName(notesBox, StringTable.aey(40502));
            structuresExtender.SetAttributeTypeName(notesBox, StringTable.aey(40201));
            structuresExtender.SetBindPropertyName(notesBox, StringTable.aey(40088));
            notesBox.Location = new Point(349, 18);
            notesBox.Name = StringTable.aey(40487);
            notesBox.Size = new Size(116, 20);
            notesBox.TabIndex = 7;
            // commentBox
            structuresExtender.SetAttributeName(commentBox, StringTable.aey(40520));
            structuresExtender.SetAttributeTypeName(commentBox, StringTable.aey(40201));
            structuresExtender.SetBindPropertyName(commentBox, StringTable.aey(40088));
            commentBox.Location = new Point(88, 43);
            commentBox.Name = StringTable.aey(40518);
            commentBox.Size = new Size(116, 20);
            commentBox.TabIndex = 4;
            // tagBox
            structuresExtender.SetAttributeName(tagBox, StringTable.aey(40564));
            structuresExtender.SetAttributeTypeName(tagBox, StringTable.aey(40201));
            structuresExtender.SetBindPropertyName(tagBox, StringTable.aey(40088));
            tagBox.Location = new Point(88, 19);
            tagBox.Name = StringTable.aey(40547);
            tagBox.Size = new Size(116, 20);
            tagBox.TabIndex = 1;
            // includeBeamsCheck
            structuresExtender.SetAttributeName(includeBeamsCheck, StringTable.aey(40850));
            structuresExtender.SetAttributeTypeName(includeBeamsCheck, StringTable.aey(39976));
            includeBeamsCheck.AutoSize = true;
            structuresExtender.SetBindPropertyName(includeBeamsCheck, StringTable.aey(39968));
            includeBeamsCheck.Checked = true;
            includeBeamsCheck.CheckState = CheckState.Checked;
            includeBeamsCheck.Location = new Point(254, 46);
            includeBeamsCheck.Name = StringTable.aey(40844);
            includeBeamsCheck.Size = new Size(115, 17);
            includeBeamsCheck.TabIndex = 9;
            includeBeamsCheck.Text = StringTable.aey(40838);
            includeBeamsCheck.UseVisualStyleBackColor = true;
            // includeColumnsCheck
            structuresExtender.SetAttributeName(includeColumnsCheck, StringTable.aey(40873));
            structuresExtender.SetAttributeTypeName(includeColumnsCheck, StringTable.aey(39976));
            includeColumnsCheck.AutoSize = true;
            structuresExtender.SetBindPropertyName(includeColumnsCheck, StringTable.aey(39968));
            includeColumnsCheck.Checked = true;
            includeColumnsCheck.CheckState = CheckState.Checked;
            includeColumnsCheck.Location = new Point(254, 21);
            includeColumnsCheck.Name = StringTable.aey(40871);
            includeColumnsCheck.Size = new Size(91, 17);
            includeColumnsCheck.TabIndex = 6;
            includeColumnsCheck.Text = StringTable.aey(33703);
            includeColumnsCheck.UseVisualStyleBackColor = true;
            // includePlatesCheck
            structuresExtender.SetAttributeName(includePlatesCheck, StringTable.aey(40917));
            structuresExtender.SetAttributeTypeName(includePlatesCheck, StringTable.aey(39976));
            includePlatesCheck.AutoSize = true;
            structuresExtender.SetBindPropertyName(includePlatesCheck, StringTable.aey(39968));
            includePlatesCheck.Checked = true;
            includePlatesCheck.CheckState = CheckState.Checked;
            includePlatesCheck.Location = new Point(12, 46);
            includePlatesCheck.Name = StringTable.aey(40896);
            includePlatesCheck.Size = new Size(72, 17);
            includePlatesCheck.TabIndex = 3;
            includePlatesCheck.Text = StringTable.aey(33708);
            includePlatesCheck.UseVisualStyleBackColor = true;
            // includeBracesCheck
            structuresExtender.SetAttributeName(includeBracesCheck, StringTable.aey(40955));
            structuresExtender.SetAttributeTypeName(includeBracesCheck, StringTable.aey(39976));
            includeBracesCheck.AutoSize = true;
            structuresExtender.SetBindPropertyName(includeBracesCheck, StringTable.aey(39968));
            includeBracesCheck.Checked = true;
            includeBracesCheck.CheckState = CheckState.Checked;
            includeBracesCheck.Location = new Point(12, 21);
            includeBracesCheck.Name = StringTable.aey(40951);
            includeBracesCheck.Size = new Size(80, 17);
            includeBracesCheck.TabIndex = 0;
            includeBracesCheck.Text = StringTable.aey(33686);
            includeBracesCheck.UseVisualStyleBackColor = true;
            // inputFileLabel
            structuresExtender.SetAttributeName(inputFileLabel, null);
            structuresExtender.SetAttributeTypeName(inputFileLabel, null);
            inputFileLabel.AutoSize = true;
            structuresExtender.SetBindPropertyName(inputFileLabel, null);
            inputFileLabel.Location = new Point(9, 162);
            inputFileLabel.Name = StringTable.aey(40931);
            inputFileLabel.Size = new Size(132, 13);
            inputFileLabel.TabIndex = 18;
            inputFileLabel.Text = StringTable.aey(40730);
            // formatCombo
            structuresExtender.SetAttributeName(formatCombo, StringTable.aey(40709));
            structuresExtender.SetAttributeTypeName(formatCombo, StringTable.aey(33621));
            structuresExtender.SetBindPropertyName(formatCombo, StringTable.aey(33613));
            formatCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            formatCombo.Items.AddRange(new object[] {
                StringTable.aey(40754),
                StringTable.aey(40797)});
            formatCombo.Location = new Point(147, 159);
            formatCombo.Name = StringTable.aey(40827);
            formatCombo.Size = new Size(182, 21);
            formatCombo.TabIndex = 7;
            // outputGroupBox
            structuresExtender.SetAttributeName(outputGroupBox, null);
            structuresExtender.SetAttributeTypeName(outputGroupBox, null);
            structuresExtender.SetBindPropertyName(outputGroupBox, null);
            outputGroupBox.Controls.Add(outputBrowseButton);
            outputGroupBox.Controls.Add(inputFileBox);
            outputGroupBox.Location = new Point(12, 191);
            outputGroupBox.Name = StringTable.aey(40808);
            outputGroupBox.Size = new Size(510, 43);
            outputGroupBox.TabIndex = 8;
            outputGroupBox.TabStop = false;
            outputGroupBox.Text = StringTable.aey(40802);
            // outputBrowseButton
            structuresExtender.SetAttributeName(outputBrowseButton, null);
            structuresExtender.SetAttributeTypeName(outputBrowseButton, null);
            structuresExtender.SetBindPropertyName(outputBrowseButton, StringTable.aey(40057));
            outputBrowseButton.Location = new Point(477, 17);
            outputBrowseButton.Name = StringTable.aey(39050);
            outputBrowseButton.Size = new Size(27, 20);
            outputBrowseButton.TabIndex = 1;
            outputBrowseButton.Text = StringTable.aey(35577);
            outputBrowseButton.UseVisualStyleBackColor = true;
            outputBrowseButton.Click += new EventHandler(OnBrowseOpenClicked);
            // inputFileBox
            structuresExtender.SetAttributeName(inputFileBox, StringTable.aey(39096));
            structuresExtender.SetAttributeTypeName(inputFileBox, StringTable.aey(40201));
            structuresExtender.SetBindPropertyName(inputFileBox, StringTable.aey(40088));
            inputFileBox.Location = new Point(29, 17);
            inputFileBox.Name = StringTable.aey(39095);
            inputFileBox.Size = new Size(442, 20);
            inputFileBox.TabIndex = 0;
            // exportPathLabel
            structuresExtender.SetAttributeName(exportPathLabel, null);
            structuresExtender.SetAttributeTypeName(exportPathLabel, null);
            exportPathLabel.AutoSize = true;
            structuresExtender.SetBindPropertyName(exportPathLabel, null);
            exportPathLabel.Location = new Point(152, 122);
            exportPathLabel.Name = StringTable.aey(39076);
            exportPathLabel.Size = new Size(15, 13);
            exportPathLabel.TabIndex = 9;
            exportPathLabel.Text = StringTable.aey(39131);
            // profileTab
            structuresExtender.SetAttributeName(profileTab, null);
            structuresExtender.SetAttributeTypeName(profileTab, null);
            structuresExtender.SetBindPropertyName(profileTab, null);
            profileTab.Controls.Add(remarkBox);
            profileTab.Controls.Add(noteBox);
            profileTab.Controls.Add(footnoteBox);
            profileTab.Controls.Add(titleSecondBox);
            profileTab.Controls.Add(titleBox);
            profileTab.Controls.Add(headerBox);
            profileTab.Controls.Add(headerSecondBox);
            profileTab.Controls.Add(footerBox);
            profileTab.Controls.Add(footerSecondBox);
            profileTab.Controls.Add(marginBox);
            profileTab.Controls.Add(marginSecondBox);
            profileTab.Controls.Add(pageNumberBox);
            profileTab.Controls.Add(pageNumberSecondBox);
            profileTab.Controls.Add(extraSecondBox);
            profileTab.Controls.Add(extraBox);
            profileTab.Controls.Add(endMiddleBox);
            profileTab.Controls.Add(endBackBox);
            profileTab.Controls.Add(endLabel);
            profileTab.Controls.Add(endSecondLabel);
            profileTab.Controls.Add(endFaceBox);
            profileTab.Controls.Add(frontFaceBox);
            profileTab.Controls.Add(frontMiddleBox);
            profileTab.Controls.Add(frontBackBox);
            profileTab.Controls.Add(topFaceBox);
            profileTab.Controls.Add(topMiddleBox);
            profileTab.Controls.Add(topBottomBox);
            profileTab.Controls.Add(sideFaceBox);
            profileTab.Controls.Add(sideMiddleBox);
            profileTab.Controls.Add(sideBackBox);
            profileTab.Controls.Add(bottomFaceBox);
            profileTab.Controls.Add(bottomMiddleBox);
            profileTab.Controls.Add(bottomBackBox);
            profileTab.Controls.Add(spacingGroupBox);
            profileTab.Controls.Add(dimensionsGroupBox);
            profileTab.Controls.Add(layoutGroupBox);
            profileTab.Controls.Add(materialGroupBox);
            profileTab.Controls.Add(addProfileButton);
            profileTab.Controls.Add(removeProfileButton);
            profileTab.Controls.Add(moveUpButton);
            profileTab.Controls.Add(moveDownButton);
            profileTab.Controls.Add(profileListBox);
            profileTab.Controls.Add(availableListBox);
            profileTab.Location = new Point(4, 22);
            profileTab.Name = StringTable.aey(39133);
            profileTab.Padding = new Padding(3);
            profileTab.Size = new Size(529, 421);
            profileTab.TabIndex = 2;
            profileTab.Text = StringTable.aey(39126);
            profileTab.UseVisualStyleBackColor = true;
            // remarkBox
            structuresExtender.SetAttributeName(remarkBox, StringTable.aey(39111));
            structuresExtender.SetAttributeTypeName(remarkBox, StringTable.aey(40201));
            structuresExtender.SetBindPropertyName(remarkBox, StringTable.aey(40088));
            remarkBox.Location = new Point(456, 165);
            remarkBox.Name = StringTable.aey(39155);
            remarkBox.Size = new Size(59, 20);
            remarkBox.TabIndex = 41;
            // noteBox
            structuresExtender.SetAttributeName(noteBox, StringTable.aey(39151));
            structuresExtender.SetAttributeTypeName(noteBox, StringTable.aey(40201));
            structuresExtender.SetBindPropertyName(noteBox, StringTable.aey(40088));
            noteBox.Location = new Point(456, 138);
            noteBox.Name = StringTable.aey(38938);
            noteBox.Size = new Size(59, 20);
            noteBox.TabIndex = 40;
            // footnoteBox
            structuresExtender.SetAttributeName(footnoteBox, StringTable.aey(38933));
            structuresExtender.SetAttributeTypeName(footnoteBox, StringTable.aey(40201));
            structuresExtender.SetBindPropertyName(footnoteBox, StringTable.aey(40088));
            footnoteBox.Location = new Point(456, 2);
            footnoteBox.Name = StringTable.aey(38914);
            footnoteBox.Size = new Size(57, 20);
            footnoteBox.TabIndex = 39;
            // titleSecondBox
            structuresExtender.SetAttributeName(titleSecondBox, StringTable.aey(38975));
            structuresExtender.SetAttributeTypeName(titleSecondBox, StringTable.aey(40201));
            structuresExtender.SetBindPropertyName(titleSecondBox, StringTable.aey(40088));
            titleSecondBox.Location = new Point(458, 3);
            titleSecondBox.Name = StringTable.aey(38956);
            titleSecondBox.Size = new Size(57, 20);
            titleSecondBox.TabIndex = 38;
            // titleBox
            structuresExtender.SetAttributeName(titleBox, StringTable.aey(39001));
            structuresExtender.SetAttributeTypeName(titleBox, StringTable.aey(40201));
            structuresExtender.SetBindPropertyName(titleBox, StringTable.aey(40088));
            titleBox.Location = new Point(458, 3);
            titleBox.Name = StringTable.aey(38976);
            titleBox.Size = new Size(57, 20);
            titleBox.TabIndex = 37;
            // headerBox
            structuresExtender.SetAttributeName(headerBox, StringTable.aey(39031));
            structuresExtender.SetAttributeTypeName(headerBox, StringTable.aey(40201));
            structuresExtender.SetBindPropertyName(headerBox, StringTable.aey(40088));
            headerBox.Location = new Point(457, 3);
            headerBox.Name = StringTable.aey(39015);
            headerBox.Size = new Size(57, 20);
            headerBox.TabIndex = 36;
            // headerSecondBox
            structuresExtender.SetAttributeName(headerSecondBox, StringTable.aey(39319));
            structuresExtender.SetAttributeTypeName(headerSecondBox, StringTable.aey(40201));
            structuresExtender.SetBindPropertyName(headerSecondBox, StringTable.aey(40088));
            headerSecondBox.Location = new Point(458, 3);
            headerSecondBox.Name = StringTable.aey(39303);
            headerSecondBox.Size = new Size(57, 20);
            headerSecondBox.TabIndex = 35;
            // footerBox
            structuresExtender.SetAttributeName(footerBox, StringTable.aey(39351));
            structuresExtender.SetAttributeTypeName(footerBox, StringTable.aey(40201));
            structuresExtender.SetBindPropertyName(footerBox, StringTable.aey(40088));
            footerBox.Location = new Point(458, 3);
            footerBox.Name = StringTable.aey(39351);
            footerBox.Size = new Size(57, 20);
            footerBox.TabIndex = 34;
            // footerSecondBox
            structuresExtender.SetAttributeName(footerSecondBox, StringTable.aey(39384));
            structuresExtender.SetAttributeTypeName(footerSecondBox, StringTable.aey(40201));
            structuresExtender.SetBindPropertyName(footerSecondBox, StringTable.aey(40088));
            footerSecondBox.Location = new Point(458, 3);
            footerSecondBox.Name = StringTable.aey(39373);
            footerSecondBox.Size = new Size(57, 20);
            footerSecondBox.TabIndex = 33;
            // marginBox
            structuresExtender.SetAttributeName(marginBox, StringTable.aey(39410));
            structuresExtender.SetAttributeTypeName(marginBox, StringTable.aey(40201));
            structuresExtender.SetBindPropertyName(marginBox, StringTable.aey(40088));
            marginBox.Location = new Point(458, 3);
            marginBox.Name = StringTable.aey(39399);
            marginBox.Size = new Size(57, 20);
            marginBox.TabIndex = 32;
            // marginSecondBox
            structuresExtender.SetAttributeName(marginSecondBox, StringTable.aey(39180));
            structuresExtender.SetAttributeTypeName(marginSecondBox, StringTable.aey(40201));
            structuresExtender.SetBindPropertyName(marginSecondBox, StringTable.aey(40088));
            marginSecondBox.Location = new Point(458, 3);
            marginSecondBox.Name = StringTable.aey(39219);
            marginSecondBox.Size = new Size(57, 20);
            marginSecondBox.TabIndex = 31;
            // pageNumberBox
            structuresExtender.SetAttributeName(pageNumberBox, StringTable.aey(39258));
            structuresExtender.SetAttributeTypeName(pageNumberBox, StringTable.aey(40201));
            structuresExtender.SetBindPropertyName(pageNumberBox, StringTable.aey(40088));
            pageNumberBox.Location = new Point(458, 3);
            pageNumberBox.Name = StringTable.aey(39246);
            pageNumberBox.Size = new Size(57, 20);
            pageNumberBox.TabIndex = 29;
            // pageNumberSecondBox
            structuresExtender.SetAttributeName(pageNumberSecondBox, StringTable.aey(39282));
            structuresExtender.SetAttributeTypeName(pageNumberSecondBox, StringTable.aey(40201));
            structuresExtender.SetBindPropertyName(pageNumberSecondBox, StringTable.aey(40088));
            pageNumberSecondBox.Location = new Point(458, 3);
            pageNumberSecondBox.Name = StringTable.aey(39270);
            pageNumberSecondBox.Size = new Size(57, 20);
            pageNumberSecondBox.TabIndex = 28;
            // extraSecondBox
            structuresExtender.SetAttributeName(extraSecondBox, StringTable.aey(39562));
            structuresExtender.SetAttributeTypeName(extraSecondBox, StringTable.aey(40201));
            structuresExtender.SetBindPropertyName(extraSecondBox, StringTable.aey(40088));
            extraSecondBox.Location = new Point(456, 25);
            extraSecondBox.Name = StringTable.aey(39559);
            extraSecondBox.Size = new Size(57, 20);
            extraSecondBox.TabIndex = 27;
            // extraBox
            structuresExtender.SetAttributeName(extraBox, StringTable.aey(39604));
            structuresExtender.SetAttributeTypeName(extraBox, StringTable.aey(40201));
            structuresExtender.SetBindPropertyName(extraBox, StringTable.aey(40088));
            extraBox.Location = new Point(456, 25);
            extraBox.Name = StringTable.aey(39585);
            extraBox.Size = new Size(57, 20);
            extraBox.TabIndex = 26;
            // endMiddleBox
            structuresExtender.SetAttributeName(endMiddleBox, StringTable.aey(39646));
            structuresExtender.SetAttributeTypeName(endMiddleBox, StringTable.aey(40201));
            structuresExtender.SetBindPropertyName(endMiddleBox, StringTable.aey(40088));
            endMiddleBox.Location = new Point(456, 25);
            endMiddleBox.Name = StringTable.aey(39627);
            endMiddleBox.Size = new Size(57, 20);
            endMiddleBox.TabIndex = 25;
            // endBackBox
            structuresExtender.SetAttributeName(endBackBox, StringTable.aey(39672));
            structuresExtender.SetAttributeTypeName(endBackBox, StringTable.aey(40201));
            structuresExtender.SetBindPropertyName(endBackBox, StringTable.aey(40088));
            endBackBox.Location = new Point(456, 25);
            endBackBox.Name = StringTable.aey(39669);
            endBackBox.Size = new Size(57, 20);
            endBackBox.TabIndex = 24;
            // endLabel
            structuresExtender.SetAttributeName(endLabel, null);
            structuresExtender.SetAttributeTypeName(endLabel, null);
            endLabel.AutoSize = true;
            structuresExtender.SetBindPropertyName(endLabel, null);
            endLabel.Location = new Point(272, 9);
            endLabel.Name = StringTable.aey(39650);
            endLabel.Size = new Size(134, 13);
            endLabel.TabIndex = 23;
            endLabel.Text = StringTable.aey(39450);
            // endSecondLabel
            structuresExtender.SetAttributeName(endSecondLabel, null);
            structuresExtender.SetAttributeTypeName(endSecondLabel, null);
            endSecondLabel.AutoSize = true;
            structuresExtender.SetBindPropertyName(endSecondLabel, null);
            endSecondLabel.Location = new Point(3, 9);
            endSecondLabel.Name = StringTable.aey(39429);
            endSecondLabel.Size = new Size(102, 13);
            endSecondLabel.TabIndex = 4;
            endSecondLabel.Text = StringTable.aey(39485);
            // endFaceBox
            structuresExtender.SetAttributeName(endFaceBox, StringTable.aey(39458));
            structuresExtender.SetAttributeTypeName(endFaceBox, StringTable.aey(40201));
            structuresExtender.SetBindPropertyName(endFaceBox, StringTable.aey(40088));
            endFaceBox.Location = new Point(457, 3);
            endFaceBox.Name = StringTable.aey(39508);
            endFaceBox.Size = new Size(57, 20);
            endFaceBox.TabIndex = 22;
            // frontFaceBox
            structuresExtender.SetAttributeName(frontFaceBox, StringTable.aey(39494));
            structuresExtender.SetAttributeTypeName(frontFaceBox, StringTable.aey(40201));
            structuresExtender.SetBindPropertyName(frontFaceBox, StringTable.aey(40088));
            frontFaceBox.Location = new Point(456, 3);
            frontFaceBox.Name = StringTable.aey(39540);
            frontFaceBox.Size = new Size(57, 20);
            frontFaceBox.TabIndex = 21;
            // frontMiddleBox
            structuresExtender.SetAttributeName(frontMiddleBox, StringTable.aey(39522));
            structuresExtender.SetAttributeTypeName(frontMiddleBox, StringTable.aey(40201));
            structuresExtender.SetBindPropertyName(frontMiddleBox, StringTable.aey(40088));
            frontMiddleBox.Location = new Point(456, 3);
            frontMiddleBox.Name = StringTable.aey(39825);
            frontMiddleBox.Size = new Size(57, 20);
            frontMiddleBox.TabIndex = 20;
            // frontBackBox
            structuresExtender.SetAttributeName(frontBackBox, StringTable.aey(39808));
            structuresExtender.SetAttributeTypeName(frontBackBox, StringTable.aey(40201));
            structuresExtender.SetBindPropertyName(frontBackBox, StringTable.aey(40088));
            frontBackBox.Location = new Point(456, 3);
            frontBackBox.Name = StringTable.aey(39859);
            frontBackBox.Size = new Size(57, 20);
            frontBackBox.TabIndex = 19;
            // topFaceBox
            structuresExtender.SetAttributeName(topFaceBox, StringTable.aey(39846));
            structuresExtender.SetAttributeTypeName(topFaceBox, StringTable.aey(40201));
            structuresExtender.SetBindPropertyName(topFaceBox, StringTable.aey(40088));
            topFaceBox.Location = new Point(456, 3);
            topFaceBox.Name = StringTable.aey(39880);
            topFaceBox.Size = new Size(57, 20);
            topFaceBox.TabIndex = 18;
            // topMiddleBox
            structuresExtender.SetAttributeName(topMiddleBox, StringTable.aey(39930));
            structuresExtender.SetAttributeTypeName(topMiddleBox, StringTable.aey(40201));
            structuresExtender.SetBindPropertyName(topMiddleBox, StringTable.aey(40088));
            topMiddleBox.Location = new Point(457, 3);
            topMiddleBox.Name = StringTable.aey(39913);
            topMiddleBox.Size = new Size(57, 20);
            topMiddleBox.TabIndex = 17;
            // topBottomBox
            structuresExtender.SetAttributeName(topBottomBox, StringTable.aey(39704));
            structuresExtender.SetAttributeTypeName(topBottomBox, StringTable.aey(40201));
            structuresExtender.SetBindPropertyName(topBottomBox, StringTable.aey(40088));
            topBottomBox.Location = new Point(456, 3);
            topBottomBox.Name = StringTable.aey(39701);
            topBottomBox.Size = new Size(57, 20);
            topBottomBox.TabIndex = 16;
            // sideFaceBox
            structuresExtender.SetAttributeName(sideFaceBox, StringTable.aey(39682));
            structuresExtender.SetAttributeTypeName(sideFaceBox, StringTable.aey(40201));
            structuresExtender.SetBindPropertyName(sideFaceBox, StringTable.aey(40088));
            sideFaceBox.Location = new Point(456, 3);
            sideFaceBox.Name = StringTable.aey(39728);
            sideFaceBox.Size = new Size(57, 20);
            sideFaceBox.TabIndex = 15;
            // sideMiddleBox
            structuresExtender.SetAttributeName(sideMiddleBox, StringTable.aey(39726));
            structuresExtender.SetAttributeTypeName(sideMiddleBox, StringTable.aey(40201));
            structuresExtender.SetBindPropertyName(sideMiddleBox, StringTable.aey(40088));
            sideMiddleBox.Location = new Point(456, 3);
            sideMiddleBox.Name = StringTable.aey(39760);
            sideMiddleBox.Size = new Size(57, 20);
            sideMiddleBox.TabIndex = 14;
            // sideBackBox
            structuresExtender.SetAttributeName(sideBackBox, StringTable.aey(39746));
            structuresExtender.SetAttributeTypeName(sideBackBox, StringTable.aey(40201));
            structuresExtender.SetBindPropertyName(sideBackBox, StringTable.aey(40088));
            sideBackBox.Location = new Point(456, 3);
            sideBackBox.Name = StringTable.aey(39807);
            sideBackBox.Size = new Size(57, 20);
            sideBackBox.TabIndex = 13;
            // bottomFaceBox
            structuresExtender.SetAttributeName(bottomFaceBox, StringTable.aey(39788));
            structuresExtender.SetAttributeTypeName(bottomFaceBox, StringTable.aey(40201));
            structuresExtender.SetBindPropertyName(bottomFaceBox, StringTable.aey(40088));
            bottomFaceBox.Location = new Point(456, 3);
            bottomFaceBox.Name = StringTable.aey(38046);
            bottomFaceBox.Size = new Size(57, 20);
            bottomFaceBox.TabIndex = 12;
            // bottomMiddleBox
            structuresExtender.SetAttributeName(bottomMiddleBox, StringTable.aey(38016));
            structuresExtender.SetAttributeTypeName(bottomMiddleBox, StringTable.aey(40201));
            structuresExtender.SetBindPropertyName(bottomMiddleBox, StringTable.aey(40088));
            bottomMiddleBox.Location = new Point(456, 3);
            bottomMiddleBox.Name = StringTable.aey(38078);
            bottomMiddleBox.Size = new Size(57, 20);
            bottomMiddleBox.TabIndex = 11;
            // bottomBackBox
            structuresExtender.SetAttributeName(bottomBackBox, StringTable.aey(38060));
            structuresExtender.SetAttributeTypeName(bottomBackBox, StringTable.aey(40201));
            structuresExtender.SetBindPropertyName(bottomBackBox, StringTable.aey(40088));
            bottomBackBox.Location = new Point(456, 3);
            bottomBackBox.Name = StringTable.aey(38106);
            bottomBackBox.Size = new Size(57, 20);
            bottomBackBox.TabIndex = 10;
            // spacingGroupBox
            structuresExtender.SetAttributeName(spacingGroupBox, null);
            structuresExtender.SetAttributeTypeName(spacingGroupBox, null);
            structuresExtender.SetBindPropertyName(spacingGroupBox, null);
            spacingGroupBox.Controls.Add(anglesNumeric);
            spacingGroupBox.Controls.Add(spacingFirstLabel);
            spacingGroupBox.Controls.Add(spacingSecondUpDown);
            spacingGroupBox.Controls.Add(spacingSecondLabel);
            spacingGroupBox.Controls.Add(spacingThirdUpDown);
            spacingGroupBox.Controls.Add(spacingThirdLabel);
            spacingGroupBox.Controls.Add(lengthNumeric);
            spacingGroupBox.Controls.Add(spacingFourthLabel);
            spacingGroupBox.Location = new Point(383, 297);
            spacingGroupBox.Name = StringTable.aey(38088);
            spacingGroupBox.Size = new Size(138, 118);
            spacingGroupBox.TabIndex = 9;
            spacingGroupBox.TabStop = false;
            spacingGroupBox.Text = StringTable.aey(38082);
            // anglesNumeric
            structuresExtender.SetAttributeName(anglesNumeric, StringTable.aey(38129));
            structuresExtender.SetAttributeTypeName(anglesNumeric, StringTable.aey(33621));
            structuresExtender.SetBindPropertyName(anglesNumeric, StringTable.aey(40088));
            anglesNumeric.Location = new Point(82, 90);
            anglesNumeric.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            anglesNumeric.Name = StringTable.aey(38135);
            anglesNumeric.Size = new Size(39, 20);
            anglesNumeric.TabIndex = 3;
            // spacingFirstLabel
            structuresExtender.SetAttributeName(spacingFirstLabel, null);
            structuresExtender.SetAttributeTypeName(spacingFirstLabel, null);
            spacingFirstLabel.AutoSize = true;
            structuresExtender.SetBindPropertyName(spacingFirstLabel, null);
            spacingFirstLabel.Location = new Point(6, 93);
            spacingFirstLabel.Name = StringTable.aey(38115);
            spacingFirstLabel.Size = new Size(56, 13);
            spacingFirstLabel.TabIndex = 14;
            spacingFirstLabel.Text = StringTable.aey(35623);
            // spacingSecondUpDown
            structuresExtender.SetAttributeName(spacingSecondUpDown, StringTable.aey(37915));
            structuresExtender.SetAttributeTypeName(spacingSecondUpDown, StringTable.aey(33621));
            structuresExtender.SetBindPropertyName(spacingSecondUpDown, StringTable.aey(40088));
            spacingSecondUpDown.Location = new Point(82, 65);
            spacingSecondUpDown.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            spacingSecondUpDown.Name = StringTable.aey(37906);
            spacingSecondUpDown.Size = new Size(39, 20);
            spacingSecondUpDown.TabIndex = 2;
            // spacingSecondLabel
            structuresExtender.SetAttributeName(spacingSecondLabel, null);
            structuresExtender.SetAttributeTypeName(spacingSecondLabel, null);
            spacingSecondLabel.AutoSize = true;
            structuresExtender.SetBindPropertyName(spacingSecondLabel, null);
            spacingSecondLabel.Location = new Point(6, 68);
            spacingSecondLabel.Name = StringTable.aey(37903);
            spacingSecondLabel.Size = new Size(63, 13);
            spacingSecondLabel.TabIndex = 12;
            spacingSecondLabel.Text = StringTable.aey(34185);
            // spacingThirdUpDown
            structuresExtender.SetAttributeName(spacingThirdUpDown, StringTable.aey(37895));
            structuresExtender.SetAttributeTypeName(spacingThirdUpDown, StringTable.aey(33621));
            structuresExtender.SetBindPropertyName(spacingThirdUpDown, StringTable.aey(40088));
            spacingThirdUpDown.Location = new Point(82, 40);
            spacingThirdUpDown.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            spacingThirdUpDown.Name = StringTable.aey(37951);
            spacingThirdUpDown.Size = new Size(39, 20);
            spacingThirdUpDown.TabIndex = 1;
            // spacingThirdLabel
            structuresExtender.SetAttributeName(spacingThirdLabel, null);
            structuresExtender.SetAttributeTypeName(spacingThirdLabel, null);
            spacingThirdLabel.AutoSize = true;
            structuresExtender.SetBindPropertyName(spacingThirdLabel, null);
            spacingThirdLabel.Location = new Point(6, 43);
            spacingThirdLabel.Name = StringTable.aey(37933);
            spacingThirdLabel.Size = new Size(66, 13);
            spacingThirdLabel.TabIndex = 10;
            spacingThirdLabel.Text = StringTable.aey(33870);
            // lengthNumeric
            structuresExtender.SetAttributeName(lengthNumeric, StringTable.aey(37925));
            structuresExtender.SetAttributeTypeName(lengthNumeric, StringTable.aey(33621));
            structuresExtender.SetBindPropertyName(lengthNumeric, StringTable.aey(40088));
            lengthNumeric.Location = new Point(82, 15);
            lengthNumeric.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            lengthNumeric.Name = StringTable.aey(37980);
            lengthNumeric.Size = new Size(39, 20);
            lengthNumeric.TabIndex = 0;
            // spacingFourthLabel
            structuresExtender.SetAttributeName(spacingFourthLabel, null);
            structuresExtender.SetAttributeTypeName(spacingFourthLabel, null);
            spacingFourthLabel.AutoSize = true;
            structuresExtender.SetBindPropertyName(spacingFourthLabel, null);
            spacingFourthLabel.Location = new Point(6, 18);
            spacingFourthLabel.Name = StringTable.aey(37961);
            spacingFourthLabel.Size = new Size(62, 13);
            spacingFourthLabel.TabIndex = 8;
            spacingFourthLabel.Text = StringTable.aey(33849);
            // dimensionsGroupBox
            structuresExtender.SetAttributeName(dimensionsGroupBox, null);
            structuresExtender.SetAttributeTypeName(dimensionsGroupBox, null);
            structuresExtender.SetBindPropertyName(dimensionsGroupBox, null);
            dimensionsGroupBox.Controls.Add(finishCombo);
            dimensionsGroupBox.Controls.Add(crossSectionCombo);
            dimensionsGroupBox.Controls.Add(coatingCombo);
            dimensionsGroupBox.Controls.Add(captionCombo);
            dimensionsGroupBox.Controls.Add(thicknessLabel);
            dimensionsGroupBox.Controls.Add(finishLabel);
            dimensionsGroupBox.Controls.Add(coatingLabel);
            dimensionsGroupBox.Controls.Add(surfaceLabel);
            dimensionsGroupBox.Location = new Point(6, 297);
            dimensionsGroupBox.Name = StringTable.aey(37952);
            dimensionsGroupBox.Size = new Size(371, 118);
            dimensionsGroupBox.TabIndex = 8;
            dimensionsGroupBox.TabStop = false;
            dimensionsGroupBox.Text = StringTable.aey(38010);
            // finishCombo
            structuresExtender.SetAttributeName(finishCombo, StringTable.aey(37995));
            structuresExtender.SetAttributeTypeName(finishCombo, StringTable.aey(33621));
            structuresExtender.SetBindPropertyName(finishCombo, StringTable.aey(33613));
            finishCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            finishCombo.FormattingEnabled = true;
            finishCombo.Items.AddRange(new object[] {
                StringTable.aey(37990),
                StringTable.aey(38280)});
            finishCombo.Location = new Point(151, 90);
            finishCombo.Name = StringTable.aey(38331);
            finishCombo.Size = new Size(214, 21);
            finishCombo.TabIndex = 3;
            // crossSectionCombo
            structuresExtender.SetAttributeName(crossSectionCombo, StringTable.aey(38323));
            structuresExtender.SetAttributeTypeName(crossSectionCombo, StringTable.aey(33621));
            structuresExtender.SetBindPropertyName(crossSectionCombo, StringTable.aey(33613));
            crossSectionCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            crossSectionCombo.FormattingEnabled = true;
            crossSectionCombo.Items.AddRange(new object[] {
                StringTable.aey(38363),
                StringTable.aey(38356)});
            crossSectionCombo.Location = new Point(151, 65);
            crossSectionCombo.Name = StringTable.aey(38384);
            crossSectionCombo.Size = new Size(214, 21);
            crossSectionCombo.TabIndex = 2;
            // coatingCombo
            structuresExtender.SetAttributeName(coatingCombo, StringTable.aey(38373));
            structuresExtender.SetAttributeTypeName(coatingCombo, StringTable.aey(33621));
            structuresExtender.SetBindPropertyName(coatingCombo, StringTable.aey(33613));
            coatingCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            coatingCombo.FormattingEnabled = true;
            coatingCombo.Items.AddRange(new object[] {
                StringTable.aey(38363),
                StringTable.aey(38166)});
            coatingCombo.Location = new Point(151, 40);
            coatingCombo.Name = StringTable.aey(38177);
            coatingCombo.Size = new Size(214, 21);
            coatingCombo.TabIndex = 1;
            // captionCombo
            structuresExtender.SetAttributeName(captionCombo, StringTable.aey(38239));
            structuresExtender.SetAttributeTypeName(captionCombo, StringTable.aey(33621));
            structuresExtender.SetBindPropertyName(captionCombo, StringTable.aey(33613));
            captionCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            captionCombo.FormattingEnabled = true;
            captionCombo.Items.AddRange(new object[] {
                StringTable.aey(38363),
                StringTable.aey(33379),
                StringTable.aey(33379),
                StringTable.aey(33379)});
            captionCombo.Location = new Point(151, 15);
            captionCombo.Name = StringTable.aey(38221);
            captionCombo.Size = new Size(214, 21);
            captionCombo.TabIndex = 0;
            // thicknessLabel
            structuresExtender.SetAttributeName(thicknessLabel, null);
            structuresExtender.SetAttributeTypeName(thicknessLabel, null);
            thicknessLabel.AutoSize = true;
            structuresExtender.SetBindPropertyName(thicknessLabel, null);
            thicknessLabel.Location = new Point(6, 92);
            thicknessLabel.Name = StringTable.aey(38264);
            thicknessLabel.Size = new Size(56, 13);
            thicknessLabel.TabIndex = 6;
            thicknessLabel.Text = StringTable.aey(35623);
            // finishLabel
            structuresExtender.SetAttributeName(finishLabel, null);
            structuresExtender.SetAttributeTypeName(finishLabel, null);
            finishLabel.AutoSize = true;
            structuresExtender.SetBindPropertyName(finishLabel, null);
            finishLabel.Location = new Point(6, 67);
            finishLabel.Name = StringTable.aey(38256);
            finishLabel.Size = new Size(134, 13);
            finishLabel.TabIndex = 4;
            finishLabel.Text = StringTable.aey(38248);
            // coatingLabel
            structuresExtender.SetAttributeName(coatingLabel, null);
            structuresExtender.SetAttributeTypeName(coatingLabel, null);
            coatingLabel.AutoSize = true;
            structuresExtender.SetBindPropertyName(coatingLabel, null);
            coatingLabel.Location = new Point(6, 42);
            coatingLabel.Name = StringTable.aey(38546);
            coatingLabel.Size = new Size(125, 13);
            coatingLabel.TabIndex = 2;
            coatingLabel.Text = StringTable.aey(38538);
            // surfaceLabel
            structuresExtender.SetAttributeName(surfaceLabel, null);
            structuresExtender.SetAttributeTypeName(surfaceLabel, null);
            surfaceLabel.AutoSize = true;
            structuresExtender.SetBindPropertyName(surfaceLabel, null);
            surfaceLabel.Location = new Point(6, 17);
            surfaceLabel.Name = StringTable.aey(38577);
            surfaceLabel.Size = new Size(66, 13);
            surfaceLabel.TabIndex = 0;
            surfaceLabel.Text = StringTable.aey(33834);
            // layoutGroupBox
            structuresExtender.SetAttributeName(layoutGroupBox, null);
            structuresExtender.SetAttributeTypeName(layoutGroupBox, null);
            structuresExtender.SetBindPropertyName(layoutGroupBox, null);
            layoutGroupBox.Controls.Add(layoutCombo);
            layoutGroupBox.Controls.Add(layoutSecondCombo);
            layoutGroupBox.Controls.Add(extraLabel);
            layoutGroupBox.Controls.Add(extraSecondLabel);
            layoutGroupBox.Controls.Add(detailNumeric);
            layoutGroupBox.Controls.Add(layoutLabel);
            layoutGroupBox.Controls.Add(layoutSecondLabel);
            layoutGroupBox.Location = new Point(269, 191);
            layoutGroupBox.Name = StringTable.aey(38569);
            layoutGroupBox.Size = new Size(253, 100);
            layoutGroupBox.TabIndex = 10;
            layoutGroupBox.TabStop = false;
            layoutGroupBox.Text = StringTable.aey(38563);
            // layoutCombo
            structuresExtender.SetAttributeName(layoutCombo, StringTable.aey(38623));
            structuresExtender.SetAttributeTypeName(layoutCombo, StringTable.aey(33621));
            structuresExtender.SetBindPropertyName(layoutCombo, StringTable.aey(33613));
            layoutCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            layoutCombo.FormattingEnabled = true;
            layoutCombo.Items.AddRange(new object[] {
                StringTable.aey(38595),
                StringTable.aey(38644)});
            layoutCombo.Location = new Point(114, 44);
            layoutCombo.Name = StringTable.aey(38631);
            layoutCombo.Size = new Size(121, 21);
            layoutCombo.TabIndex = 1;
            layoutCombo.SelectedIndexChanged += new EventHandler(UpdateDetailEnabled);
            // layoutSecondCombo
            structuresExtender.SetAttributeName(layoutSecondCombo, StringTable.aey(38408));
            structuresExtender.SetAttributeTypeName(layoutSecondCombo, StringTable.aey(33621));
            structuresExtender.SetBindPropertyName(layoutSecondCombo, StringTable.aey(33613));
            layoutSecondCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            layoutSecondCombo.FormattingEnabled = true;
            layoutSecondCombo.Items.AddRange(new object[] {
                StringTable.aey(38404),
                StringTable.aey(38448),
                StringTable.aey(38445),
                StringTable.aey(38490)});
            layoutSecondCombo.Location = new Point(114, 17);
            layoutSecondCombo.Name = StringTable.aey(38487);
            layoutSecondCombo.Size = new Size(121, 21);
            layoutSecondCombo.TabIndex = 5;
            // extraLabel
            structuresExtender.SetAttributeName(extraLabel, null);
            structuresExtender.SetAttributeTypeName(extraLabel, null);
            extraLabel.AutoSize = true;
            structuresExtender.SetBindPropertyName(extraLabel, null);
            extraLabel.Location = new Point(237, 73);
            extraLabel.Name = StringTable.aey(38464);
            extraLabel.Size = new Size(15, 13);
            extraLabel.TabIndex = 18;
            extraLabel.Text = StringTable.aey(39131);
            // extraSecondLabel
            structuresExtender.SetAttributeName(extraSecondLabel, null);
            structuresExtender.SetAttributeTypeName(extraSecondLabel, null);
            extraSecondLabel.AutoSize = true;
            structuresExtender.SetBindPropertyName(extraSecondLabel, null);
            extraSecondLabel.Location = new Point(6, 73);
            extraSecondLabel.Name = StringTable.aey(38520);
            extraSecondLabel.Size = new Size(132, 13);
            extraSecondLabel.TabIndex = 2;
            extraSecondLabel.Text = StringTable.aey(38512);
            // detailNumeric
            structuresExtender.SetAttributeName(detailNumeric, StringTable.aey(38811));
            structuresExtender.SetAttributeTypeName(detailNumeric, StringTable.aey(33621));
            structuresExtender.SetBindPropertyName(detailNumeric, StringTable.aey(40088));
            detailNumeric.Location = new Point(184, 71);
            detailNumeric.Maximum = new decimal(new int[] { 200, 0, 0, 0 });
            detailNumeric.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            detailNumeric.Name = StringTable.aey(38796);
            detailNumeric.Size = new Size(51, 20);
            detailNumeric.TabIndex = 16;
            detailNumeric.Value = new decimal(new int[] { 50, 0, 0, 0 });
            // layoutLabel
            structuresExtender.SetAttributeName(layoutLabel, null);
            structuresExtender.SetAttributeTypeName(layoutLabel, null);
            layoutLabel.AutoSize = true;
            structuresExtender.SetBindPropertyName(layoutLabel, null);
            layoutLabel.Location = new Point(6, 47);
            layoutLabel.Name = StringTable.aey(38845);
            layoutLabel.Size = new Size(96, 13);
            layoutLabel.TabIndex = 6;
            layoutLabel.Text = StringTable.aey(38836);
            // layoutSecondLabel
            structuresExtender.SetAttributeName(layoutSecondLabel, null);
            structuresExtender.SetAttributeTypeName(layoutSecondLabel, null);
            layoutSecondLabel.AutoSize = true;
            structuresExtender.SetBindPropertyName(layoutSecondLabel, null);
            layoutSecondLabel.Location = new Point(6, 20);
            layoutSecondLabel.Name = StringTable.aey(38873);
            layoutSecondLabel.Size = new Size(60, 13);
            layoutSecondLabel.TabIndex = 4;
            layoutSecondLabel.Text = StringTable.aey(38864);
            // materialGroupBox
            structuresExtender.SetAttributeName(materialGroupBox, null);
            structuresExtender.SetAttributeTypeName(materialGroupBox, null);
            structuresExtender.SetBindPropertyName(materialGroupBox, null);
            materialGroupBox.Controls.Add(materialCombo);
            materialGroupBox.Controls.Add(gradeCombo);
            materialGroupBox.Controls.Add(materialLabel);
            materialGroupBox.Controls.Add(gradeLabel);
            materialGroupBox.Location = new Point(6, 191);
            materialGroupBox.Name = StringTable.aey(38860);
            materialGroupBox.Size = new Size(257, 75);
            materialGroupBox.TabIndex = 6;
            materialGroupBox.TabStop = false;
            materialGroupBox.Text = StringTable.aey(38854);
            // materialCombo
            structuresExtender.SetAttributeName(materialCombo, StringTable.aey(38899));
            structuresExtender.SetAttributeTypeName(materialCombo, StringTable.aey(33621));
            structuresExtender.SetBindPropertyName(materialCombo, StringTable.aey(33613));
            materialCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            materialCombo.FormattingEnabled = true;
            materialCombo.Items.AddRange(new object[] {
                StringTable.aey(38893),
                StringTable.aey(38684),
                StringTable.aey(38662)});
            materialCombo.Location = new Point(63, 44);
            materialCombo.Name = StringTable.aey(38691);
            materialCombo.Size = new Size(188, 21);
            materialCombo.TabIndex = 1;
            // gradeCombo
            structuresExtender.SetAttributeName(gradeCombo, StringTable.aey(38746));
            structuresExtender.SetAttributeTypeName(gradeCombo, StringTable.aey(33621));
            structuresExtender.SetBindPropertyName(gradeCombo, StringTable.aey(33613));
            gradeCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            gradeCombo.FormattingEnabled = true;
            gradeCombo.Items.AddRange(new object[] {
                StringTable.aey(38893),
                StringTable.aey(38741),
                StringTable.aey(38768)});
            gradeCombo.Location = new Point(63, 17);
            gradeCombo.Name = StringTable.aey(37022);
            gradeCombo.Size = new Size(188, 21);
            gradeCombo.TabIndex = 0;
            // materialLabel
            structuresExtender.SetAttributeName(materialLabel, null);
            structuresExtender.SetAttributeTypeName(materialLabel, null);
            materialLabel.AutoSize = true;
            structuresExtender.SetBindPropertyName(materialLabel, null);
            materialLabel.Location = new Point(7, 47);
            materialLabel.Name = StringTable.aey(37014);
            materialLabel.Size = new Size(50, 13);
            materialLabel.TabIndex = 2;
            materialLabel.Text = StringTable.aey(37005);
            // gradeLabel
            structuresExtender.SetAttributeName(gradeLabel, null);
            structuresExtender.SetAttributeTypeName(gradeLabel, null);
            gradeLabel.AutoSize = true;
            structuresExtender.SetBindPropertyName(gradeLabel, null);
            gradeLabel.Location = new Point(7, 20);
            gradeLabel.Name = StringTable.aey(36999);
            gradeLabel.Size = new Size(56, 13);
            gradeLabel.TabIndex = 0;
            gradeLabel.Text = StringTable.aey(37054);
            // addProfileButton
            structuresExtender.SetAttributeName(addProfileButton, null);
            structuresExtender.SetAttributeTypeName(addProfileButton, null);
            structuresExtender.SetBindPropertyName(addProfileButton, null);
            addProfileButton.Location = new Point(452, 108);
            addProfileButton.Name = StringTable.aey(37033);
            addProfileButton.Size = new Size(65, 23);
            addProfileButton.TabIndex = 5;
            addProfileButton.Text = StringTable.aey(37080);
            addProfileButton.UseVisualStyleBackColor = true;
            addProfileButton.Click += new EventHandler(MoveDown);
            // removeProfileButton
            structuresExtender.SetAttributeName(removeProfileButton, null);
            structuresExtender.SetAttributeTypeName(removeProfileButton, null);
            structuresExtender.SetBindPropertyName(removeProfileButton, null);
            removeProfileButton.Location = new Point(452, 79);
            removeProfileButton.Name = StringTable.aey(37074);
            removeProfileButton.Size = new Size(65, 23);
            removeProfileButton.TabIndex = 4;
            removeProfileButton.Text = StringTable.aey(37071);
            removeProfileButton.UseVisualStyleBackColor = true;
            removeProfileButton.Click += new EventHandler(MoveUp);
            // moveUpButton
            structuresExtender.SetAttributeName(moveUpButton, null);
            structuresExtender.SetAttributeTypeName(moveUpButton, null);
            structuresExtender.SetBindPropertyName(moveUpButton, null);
            moveUpButton.Location = new Point(187, 108);
            moveUpButton.Name = StringTable.aey(37063);
            moveUpButton.Size = new Size(73, 23);
            moveUpButton.TabIndex = 2;
            moveUpButton.Text = StringTable.aey(37108);
            moveUpButton.UseVisualStyleBackColor = true;
            moveUpButton.Click += new EventHandler(RemoveSelected);
            // moveDownButton
            structuresExtender.SetAttributeName(moveDownButton, null);
            structuresExtender.SetAttributeTypeName(moveDownButton, null);
            structuresExtender.SetBindPropertyName(moveDownButton, null);
            moveDownButton.Location = new Point(187, 79);
            moveDownButton.Name = StringTable.aey(37088);
            moveDownButton.Size = new Size(73, 23);
            moveDownButton.TabIndex = 1;
            moveDownButton.Text = StringTable.aey(36890);
            moveDownButton.UseVisualStyleBackColor = true;
            moveDownButton.Click += new EventHandler(OnAddItemClicked);
            // profileListBox
            structuresExtender.SetAttributeName(profileListBox, null);
            structuresExtender.SetAttributeTypeName(profileListBox, null);
            structuresExtender.SetBindPropertyName(profileListBox, null);
            profileListBox.FormattingEnabled = true;
            profileListBox.Location = new Point(275, 25);
            profileListBox.Name = StringTable.aey(36883);
            profileListBox.Size = new Size(163, 160);
            profileListBox.TabIndex = 3;
            // availableListBox
            structuresExtender.SetAttributeName(availableListBox, null);
            structuresExtender.SetAttributeTypeName(availableListBox, null);
            structuresExtender.SetBindPropertyName(availableListBox, null);
            availableListBox.FormattingEnabled = true;
            availableListBox.Location = new Point(6, 25);
            availableListBox.Name = StringTable.aey(36876);
            availableListBox.Size = new Size(163, 160);
            availableListBox.TabIndex = 0;
            availableListBox.DoubleClick += new EventHandler(AddClick);
            // summaryTab
            structuresExtender.SetAttributeName(summaryTab, null);
            structuresExtender.SetAttributeTypeName(summaryTab, null);
            structuresExtender.SetBindPropertyName(summaryTab, null);
            summaryTab.Controls.Add(imageOne);
            summaryTab.Controls.Add(imageTwo);
            summaryTab.Controls.Add(imageThree);
            summaryTab.Controls.Add(imageFour);
            summaryTab.Controls.Add(imageFive);
            summaryTab.Controls.Add(imageSix);
            summaryTab.Controls.Add(imageSeven);
            summaryTab.Controls.Add(imageEight);
            summaryTab.Controls.Add(autoCheck);
            summaryTab.Controls.Add(fontCombo);
            summaryTab.Controls.Add(showGridCheck);
            summaryTab.Controls.Add(manualCheck);
            summaryTab.Controls.Add(summaryLabel);
            summaryTab.Controls.Add(summaryTitleLabel);
            summaryTab.Controls.Add(sortKey8OrderCombo);
            summaryTab.Controls.Add(sortKey8Combo);
            summaryTab.Controls.Add(summaryThirdLabel);
            summaryTab.Controls.Add(rowCombo);
            summaryTab.Controls.Add(columnCombo);
            summaryTab.Controls.Add(rowLabel);
            summaryTab.Controls.Add(sheetCombo);
            summaryTab.Controls.Add(sheetSecondCombo);
            summaryTab.Controls.Add(sheetLabel);
            summaryTab.Controls.Add(sheetThirdCombo);
            summaryTab.Controls.Add(sheetFourthCombo);
            summaryTab.Controls.Add(sheetSecondLabel);
            summaryTab.Controls.Add(pageCombo);
            summaryTab.Controls.Add(pageSecondCombo);
            summaryTab.Controls.Add(pageLabel);
            summaryTab.Controls.Add(printCombo);
            summaryTab.Controls.Add(printSecondCombo);
            summaryTab.Controls.Add(printLabel);
            summaryTab.Controls.Add(reportCombo);
            summaryTab.Controls.Add(reportSecondCombo);
            summaryTab.Controls.Add(reportThirdCombo);
            summaryTab.Controls.Add(reportLabel);
            summaryTab.Controls.Add(reportSecondLabel);
            summaryTab.Location = new Point(4, 22);
            summaryTab.Name = StringTable.aey(36868);
            summaryTab.Padding = new Padding(3);
            summaryTab.Size = new Size(529, 421);
            summaryTab.TabIndex = 4;
            summaryTab.Text = StringTable.aey(36925);
            summaryTab.UseVisualStyleBackColor = true;
            // imageOne
            structuresExtender.SetAttributeName(imageOne, null);
            structuresExtender.SetAttributeTypeName(imageOne, null);
            structuresExtender.SetBindPropertyName(imageOne, null);
            imageOne.Image = (Image)resources.GetObject(StringTable.aey(36908));
            imageOne.Location = new Point(273, 300);
            imageOne.Name = StringTable.aey(36954);
            imageOne.Size = new Size(19, 19);
            imageOne.SizeMode = PictureBoxSizeMode.StretchImage;
            imageOne.TabIndex = 35;
            imageOne.TabStop = false;
            // imageTwo
            structuresExtender.SetAttributeName(imageTwo, null);
            structuresExtender.SetAttributeTypeName(imageTwo, null);
            structuresExtender.SetBindPropertyName(imageTwo, null);
            imageTwo.Image = (Image)resources.GetObject(StringTable.aey(36946));
            imageTwo.Location = new Point(273, 274);
            imageTwo.Name = StringTable.aey(36928);
            imageTwo.Size = new Size(19, 19);
            imageTwo.SizeMode = PictureBoxSizeMode.StretchImage;
            imageTwo.TabIndex = 34;
            imageTwo.TabStop = false;
            // imageThree
            structuresExtender.SetAttributeName(imageThree, null);
            structuresExtender.SetAttributeTypeName(imageThree, null);
            structuresExtender.SetBindPropertyName(imageThree, null);
            imageThree.Image = (Image)resources.GetObject(StringTable.aey(36984));
            imageThree.Location = new Point(273, 246);
            imageThree.Name = StringTable.aey(36982);
            imageThree.Size = new Size(19, 19);
            imageThree.SizeMode = PictureBoxSizeMode.StretchImage;
            imageThree.TabIndex = 33;
            imageThree.TabStop = false;
            // imageFour
            structuresExtender.SetAttributeName(imageFour, null);
            structuresExtender.SetAttributeTypeName(imageFour, null);
            structuresExtender.SetBindPropertyName(imageFour, null);
            imageFour.Image = (Image)resources.GetObject(StringTable.aey(36974));
            imageFour.Location = new Point(273, 220);
            imageFour.Name = StringTable.aey(37276);
            imageFour.Size = new Size(19, 19);
            imageFour.SizeMode = PictureBoxSizeMode.StretchImage;
            imageFour.TabIndex = 32;
            imageFour.TabStop = false;
            // imageFive
            structuresExtender.SetAttributeName(imageFive, null);
            structuresExtender.SetAttributeTypeName(imageFive, null);
            structuresExtender.SetBindPropertyName(imageFive, null);
            imageFive.Image = (Image)resources.GetObject(StringTable.aey(37268));
            imageFive.Location = new Point(273, 191);
            imageFive.Name = StringTable.aey(37250);
            imageFive.Size = new Size(19, 19);
            imageFive.SizeMode = PictureBoxSizeMode.StretchImage;
            imageFive.TabIndex = 31;
            imageFive.TabStop = false;
            // imageSix
            structuresExtender.SetAttributeName(imageSix, null);
            structuresExtender.SetAttributeTypeName(imageSix, null);
            structuresExtender.SetBindPropertyName(imageSix, null);
            imageSix.Image = (Image)resources.GetObject(StringTable.aey(37306));
            imageSix.Location = new Point(273, 165);
            imageSix.Name = StringTable.aey(37288);
            imageSix.Size = new Size(19, 19);
            imageSix.SizeMode = PictureBoxSizeMode.StretchImage;
            imageSix.TabIndex = 30;
            imageSix.TabStop = false;
            // imageSeven
            structuresExtender.SetAttributeName(imageSeven, null);
            structuresExtender.SetAttributeTypeName(imageSeven, null);
            structuresExtender.SetBindPropertyName(imageSeven, null);
            imageSeven.Image = (Image)resources.GetObject(StringTable.aey(37280));
            imageSeven.Location = new Point(273, 138);
            imageSeven.Name = StringTable.aey(37342);
            imageSeven.Size = new Size(19, 19);
            imageSeven.SizeMode = PictureBoxSizeMode.StretchImage;
            imageSeven.TabIndex = 29;
            imageSeven.TabStop = false;
            // imageEight
            structuresExtender.SetAttributeName(imageEight, null);
            structuresExtender.SetAttributeTypeName(imageEight, null);
            structuresExtender.SetBindPropertyName(imageEight, null);
            imageEight.Image = (Image)resources.GetObject(StringTable.aey(37334));
            imageEight.Location = new Point(273, 112);
            imageEight.Name = StringTable.aey(37316);
            imageEight.Size = new Size(19, 19);
            imageEight.SizeMode = PictureBoxSizeMode.StretchImage;
            imageEight.TabIndex = 28;
            imageEight.TabStop = false;
            // autoCheck
            structuresExtender.SetAttributeName(autoCheck, StringTable.aey(37372));
            structuresExtender.SetAttributeTypeName(autoCheck, StringTable.aey(39976));
            autoCheck.AutoSize = true;
            structuresExtender.SetBindPropertyName(autoCheck, StringTable.aey(39968));
            autoCheck.Location = new Point(10, 40);
            autoCheck.Name = StringTable.aey(37353);
            autoCheck.Size = new Size(161, 17);
            autoCheck.TabIndex = 1;
            autoCheck.Text = StringTable.aey(37350);
            autoCheck.UseVisualStyleBackColor = true;
            autoCheck.CheckedChanged += new EventHandler(UpdateManualCheck);
            // fontCombo
            structuresExtender.SetAttributeName(fontCombo, StringTable.aey(37124));
            structuresExtender.SetAttributeTypeName(fontCombo, StringTable.aey(33621));
            structuresExtender.SetBindPropertyName(fontCombo, StringTable.aey(33613));
            fontCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            fontCombo.FormattingEnabled = true;
            fontCombo.Items.AddRange(new object[] {
                StringTable.aey(35258),
                StringTable.aey(35258)});
            fontCombo.Location = new Point(105, 110);
            fontCombo.Name = StringTable.aey(37182);
            fontCombo.Size = new Size(165, 21);
            fontCombo.TabIndex = 3;
            fontCombo.SelectedIndexChanged += new EventHandler(OnSortKeyChanged);
            // showGridCheck
            structuresExtender.SetAttributeName(showGridCheck, StringTable.aey(37160));
            structuresExtender.SetAttributeTypeName(showGridCheck, StringTable.aey(39976));
            showGridCheck.AutoSize = true;
            structuresExtender.SetBindPropertyName(showGridCheck, StringTable.aey(39968));
            showGridCheck.Location = new Point(10, 17);
            showGridCheck.Name = StringTable.aey(37155);
            showGridCheck.Size = new Size(106, 17);
            showGridCheck.TabIndex = 0;
            showGridCheck.Text = StringTable.aey(37214);
            showGridCheck.UseVisualStyleBackColor = true;
            // manualCheck
            structuresExtender.SetAttributeName(manualCheck, StringTable.aey(37199));
            structuresExtender.SetAttributeTypeName(manualCheck, StringTable.aey(39976));
            manualCheck.AutoSize = true;
            structuresExtender.SetBindPropertyName(manualCheck, StringTable.aey(39968));
            manualCheck.Location = new Point(25, 59);
            manualCheck.Name = StringTable.aey(37245);
            manualCheck.Size = new Size(123, 17);
            manualCheck.TabIndex = 2;
            manualCheck.Text = StringTable.aey(37227);
            manualCheck.UseVisualStyleBackColor = true;
            // summaryLabel
            structuresExtender.SetAttributeName(summaryLabel, null);
            structuresExtender.SetAttributeTypeName(summaryLabel, null);
            summaryLabel.AutoSize = true;
            structuresExtender.SetBindPropertyName(summaryLabel, null);
            summaryLabel.Location = new Point(294, 89);
            summaryLabel.Name = StringTable.aey(37535);
            summaryLabel.Size = new Size(71, 13);
            summaryLabel.TabIndex = 26;
            summaryLabel.Text = StringTable.aey(37527);
            // summaryTitleLabel
            structuresExtender.SetAttributeName(summaryTitleLabel, null);
            structuresExtender.SetAttributeTypeName(summaryTitleLabel, null);
            summaryTitleLabel.AutoSize = true;
            structuresExtender.SetBindPropertyName(summaryTitleLabel, null);
            summaryTitleLabel.Location = new Point(102, 89);
            summaryTitleLabel.Name = StringTable.aey(37510);
            summaryTitleLabel.Size = new Size(66, 13);
            summaryTitleLabel.TabIndex = 25;
            summaryTitleLabel.Text = StringTable.aey(37566);
            // sortKey8OrderCombo
            structuresExtender.SetAttributeName(sortKey8OrderCombo, StringTable.aey(37547));
            structuresExtender.SetAttributeTypeName(sortKey8OrderCombo, StringTable.aey(33621));
            structuresExtender.SetBindPropertyName(sortKey8OrderCombo, StringTable.aey(33613));
            sortKey8OrderCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            sortKey8OrderCombo.FormattingEnabled = true;
            sortKey8OrderCombo.Items.AddRange(new object[] {
                StringTable.aey(37593),
                StringTable.aey(37576)});
            sortKey8OrderCombo.Location = new Point(297, 298);
            sortKey8OrderCombo.Name = StringTable.aey(37624);
            sortKey8OrderCombo.Size = new Size(105, 21);
            sortKey8OrderCombo.TabIndex = 18;
            // sortKey8Combo
            structuresExtender.SetAttributeName(sortKey8Combo, StringTable.aey(37622));
            structuresExtender.SetAttributeTypeName(sortKey8Combo, StringTable.aey(33621));
            structuresExtender.SetBindPropertyName(sortKey8Combo, StringTable.aey(33613));
            sortKey8Combo.DropDownStyle = ComboBoxStyle.DropDownList;
            sortKey8Combo.FormattingEnabled = true;
            sortKey8Combo.Items.AddRange(new object[] {
                StringTable.aey(35258),
                StringTable.aey(35258)});
            sortKey8Combo.Location = new Point(105, 298);
            sortKey8Combo.Name = StringTable.aey(37601);
            sortKey8Combo.Size = new Size(165, 21);
            sortKey8Combo.TabIndex = 17;
            sortKey8Combo.SelectedIndexChanged += new EventHandler(OnSortKeyChanged);
            // summaryThirdLabel
            structuresExtender.SetAttributeName(summaryThirdLabel, null);
            structuresExtender.SetAttributeTypeName(summaryThirdLabel, null);
            summaryThirdLabel.AutoSize = true;
            structuresExtender.SetBindPropertyName(summaryThirdLabel, null);
            summaryThirdLabel.Location = new Point(7, 301);
            summaryThirdLabel.Name = StringTable.aey(37404);
            summaryThirdLabel.Size = new Size(90, 13);
            summaryThirdLabel.TabIndex = 22;
            summaryThirdLabel.Text = StringTable.aey(37396);
            // rowCombo
            structuresExtender.SetAttributeName(rowCombo, StringTable.aey(37383));
            structuresExtender.SetAttributeTypeName(rowCombo, StringTable.aey(33621));
            structuresExtender.SetBindPropertyName(rowCombo, StringTable.aey(33613));
            rowCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            rowCombo.FormattingEnabled = true;
            rowCombo.Items.AddRange(new object[] {
                StringTable.aey(37593),
                StringTable.aey(37576)});
            rowCombo.Location = new Point(297, 271);
            rowCombo.Name = StringTable.aey(37430);
            rowCombo.Size = new Size(105, 21);
            rowCombo.TabIndex = 16;
            // columnCombo
            structuresExtender.SetAttributeName(columnCombo, StringTable.aey(37413));
            structuresExtender.SetAttributeTypeName(columnCombo, StringTable.aey(33621));
            structuresExtender.SetBindPropertyName(columnCombo, StringTable.aey(33613));
            columnCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            columnCombo.FormattingEnabled = true;
            columnCombo.Items.AddRange(new object[] {
                StringTable.aey(35258),
                StringTable.aey(35258)});
            columnCombo.Location = new Point(105, 271);
            columnCombo.Name = StringTable.aey(37457);
            columnCombo.Size = new Size(165, 21);
            columnCombo.TabIndex = 15;
            columnCombo.SelectedIndexChanged += new EventHandler(OnSortKeyChanged);
            // rowLabel
            structuresExtender.SetAttributeName(rowLabel, null);
            structuresExtender.SetAttributeTypeName(rowLabel, null);
            rowLabel.AutoSize = true;
            structuresExtender.SetBindPropertyName(rowLabel, null);
            rowLabel.Location = new Point(7, 274);
            rowLabel.Name = StringTable.aey(37453);
            rowLabel.Size = new Size(90, 13);
            rowLabel.TabIndex = 19;
            rowLabel.Text = StringTable.aey(37445);
            // sheetCombo
            structuresExtender.SetAttributeName(sheetCombo, StringTable.aey(37480));
            structuresExtender.SetAttributeTypeName(sheetCombo, StringTable.aey(33621));
            structuresExtender.SetBindPropertyName(sheetCombo, StringTable.aey(33613));
            sheetCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            sheetCombo.FormattingEnabled = true;
            sheetCombo.Items.AddRange(new object[] {
                StringTable.aey(37593),
                StringTable.aey(37576)});
            sheetCombo.Location = new Point(297, 244);
            sheetCombo.Name = StringTable.aey(37477);
            sheetCombo.Size = new Size(105, 21);
            sheetCombo.TabIndex = 14;
            // sheetSecondCombo
            structuresExtender.SetAttributeName(sheetSecondCombo, StringTable.aey(37778));
            structuresExtender.SetAttributeTypeName(sheetSecondCombo, StringTable.aey(33621));
            structuresExtender.SetBindPropertyName(sheetSecondCombo, StringTable.aey(33613));
            sheetSecondCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            sheetSecondCombo.FormattingEnabled = true;
            sheetSecondCombo.Items.AddRange(new object[] {
                StringTable.aey(35258),
                StringTable.aey(35258)});
            sheetSecondCombo.Location = new Point(105, 244);
            sheetSecondCombo.Name = StringTable.aey(37772);
            sheetSecondCombo.Size = new Size(165, 21);
            sheetSecondCombo.TabIndex = 13;
            sheetSecondCombo.SelectedIndexChanged += new EventHandler(OnSortKeyChanged);
            // sheetLabel
            structuresExtender.SetAttributeName(sheetLabel, null);
            structuresExtender.SetAttributeTypeName(sheetLabel, null);
            sheetLabel.AutoSize = true;
            structuresExtender.SetBindPropertyName(sheetLabel, null);
            sheetLabel.Location = new Point(7, 247);
            sheetLabel.Name = StringTable.aey(37766);
            sheetLabel.Size = new Size(90, 13);
            sheetLabel.TabIndex = 16;
            sheetLabel.Text = StringTable.aey(37822);
            // sheetThirdCombo
            structuresExtender.SetAttributeName(sheetThirdCombo, StringTable.aey(37793));
            structuresExtender.SetAttributeTypeName(sheetThirdCombo, StringTable.aey(33621));
            structuresExtender.SetBindPropertyName(sheetThirdCombo, StringTable.aey(33613));
            sheetThirdCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            sheetThirdCombo.FormattingEnabled = true;
            sheetThirdCombo.Items.AddRange(new object[] {
                StringTable.aey(37593),
                StringTable.aey(37576)});
            sheetThirdCombo.Location = new Point(297, 217);
            sheetThirdCombo.Name = StringTable.aey(37854);
            sheetThirdCombo.Size = new Size(105, 21);
            sheetThirdCombo.TabIndex = 12;
            // sheetFourthCombo
            structuresExtender.SetAttributeName(sheetFourthCombo, StringTable.aey(37835));
            structuresExtender.SetAttributeTypeName(sheetFourthCombo, StringTable.aey(33621));
            structuresExtender.SetBindPropertyName(sheetFourthCombo, StringTable.aey(33613));
            sheetFourthCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            sheetFourthCombo.FormattingEnabled = true;
            sheetFourthCombo.Items.AddRange(new object[] {
                StringTable.aey(35258),
                StringTable.aey(35258)});
            sheetFourthCombo.Location = new Point(105, 217);
            sheetFourthCombo.Name = StringTable.aey(37829);
            sheetFourthCombo.Size = new Size(165, 21);
            sheetFourthCombo.TabIndex = 11;
            sheetFourthCombo.SelectedIndexChanged += new EventHandler(OnSortKeyChanged);
            // sheetSecondLabel
            structuresExtender.SetAttributeName(sheetSecondLabel, null);
            structuresExtender.SetAttributeTypeName(sheetSecondLabel, null);
            sheetSecondLabel.AutoSize = true;
            structuresExtender.SetBindPropertyName(sheetSecondLabel, null);
            sheetSecondLabel.Location = new Point(7, 220);
            sheetSecondLabel.Name = StringTable.aey(37887);
            sheetSecondLabel.Size = new Size(90, 13);
            sheetSecondLabel.TabIndex = 13;
            sheetSecondLabel.Text = StringTable.aey(37879);
            // pageCombo
            structuresExtender.SetAttributeName(pageCombo, StringTable.aey(37658));
            structuresExtender.SetAttributeTypeName(pageCombo, StringTable.aey(33621));
            structuresExtender.SetBindPropertyName(pageCombo, StringTable.aey(33613));
            pageCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            pageCombo.FormattingEnabled = true;
            pageCombo.Items.AddRange(new object[] {
                StringTable.aey(37593),
                StringTable.aey(37576)});
            pageCombo.Location = new Point(297, 190);
            pageCombo.Name = StringTable.aey(37640);
            pageCombo.Size = new Size(105, 21);
            pageCombo.TabIndex = 10;
            // pageSecondCombo
            structuresExtender.SetAttributeName(pageSecondCombo, StringTable.aey(37638));
            structuresExtender.SetAttributeTypeName(pageSecondCombo, StringTable.aey(33621));
            structuresExtender.SetBindPropertyName(pageSecondCombo, StringTable.aey(33613));
            pageSecondCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            pageSecondCombo.FormattingEnabled = true;
            pageSecondCombo.Items.AddRange(new object[] {
                StringTable.aey(35258),
                StringTable.aey(35258)});
            pageSecondCombo.Location = new Point(105, 190);
            pageSecondCombo.Name = StringTable.aey(37681);
            pageSecondCombo.Size = new Size(165, 21);
            pageSecondCombo.TabIndex = 9;
            pageSecondCombo.SelectedIndexChanged += new EventHandler(OnSortKeyChanged);
            // pageLabel
            structuresExtender.SetAttributeName(pageLabel, null);
            structuresExtender.SetAttributeTypeName(pageLabel, null);
            pageLabel.AutoSize = true;
            structuresExtender.SetBindPropertyName(pageLabel, null);
            pageLabel.Location = new Point(7, 193);
            pageLabel.Name = StringTable.aey(37676);
            pageLabel.Size = new Size(90, 13);
            pageLabel.TabIndex = 10;
            pageLabel.Text = StringTable.aey(37668);
            // printCombo
            structuresExtender.SetAttributeName(printCombo, StringTable.aey(37719));
            structuresExtender.SetAttributeTypeName(printCombo, StringTable.aey(33621));
            structuresExtender.SetBindPropertyName(printCombo, StringTable.aey(33613));
            printCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            printCombo.FormattingEnabled = true;
            printCombo.Items.AddRange(new object[] {
                StringTable.aey(37593),
                StringTable.aey(37576)});
            printCombo.Location = new Point(297, 163);
            printCombo.Name = StringTable.aey(37700);
            printCombo.Size = new Size(105, 21);
            printCombo.TabIndex = 8;
            // printSecondCombo
            structuresExtender.SetAttributeName(printSecondCombo, StringTable.aey(37745));
            structuresExtender.SetAttributeTypeName(printSecondCombo, StringTable.aey(33621));
            structuresExtender.SetBindPropertyName(printSecondCombo, StringTable.aey(33613));
            printSecondCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            printSecondCombo.FormattingEnabled = true;
            printSecondCombo.Items.AddRange(new object[] {
                StringTable.aey(35258),
                StringTable.aey(35258)});
            printSecondCombo.Location = new Point(105, 163);
            printSecondCombo.Name = StringTable.aey(37739);
            printSecondCombo.Size = new Size(165, 21);
            printSecondCombo.TabIndex = 7;
            printSecondCombo.SelectedIndexChanged += new EventHandler(OnSortKeyChanged);
            // printLabel
            structuresExtender.SetAttributeName(printLabel, null);
            structuresExtender.SetAttributeTypeName(printLabel, null);
            printLabel.AutoSize = true;
            structuresExtender.SetBindPropertyName(printLabel, null);
            printLabel.Location = new Point(7, 166);
            printLabel.Name = StringTable.aey(37733);
            printLabel.Size = new Size(90, 13);
            printLabel.TabIndex = 7;
            printLabel.Text = StringTable.aey(44189);
            // reportCombo
            structuresExtender.SetAttributeName(reportCombo, StringTable.aey(44160));
            structuresExtender.SetAttributeTypeName(reportCombo, StringTable.aey(33621));
            structuresExtender.SetBindPropertyName(reportCombo, StringTable.aey(33613));
            reportCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            reportCombo.FormattingEnabled = true;
            reportCombo.Items.AddRange(new object[] {
                StringTable.aey(37593),
                StringTable.aey(37576)});
            reportCombo.Location = new Point(297, 136);
            reportCombo.Name = StringTable.aey(44222);
            reportCombo.Size = new Size(105, 21);
            reportCombo.TabIndex = 6;
            // reportSecondCombo
            structuresExtender.SetAttributeName(reportSecondCombo, StringTable.aey(44204));
            structuresExtender.SetAttributeTypeName(reportSecondCombo, StringTable.aey(33621));
            structuresExtender.SetBindPropertyName(reportSecondCombo, StringTable.aey(33613));
            reportSecondCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            reportSecondCombo.FormattingEnabled = true;
            reportSecondCombo.Items.AddRange(new object[] {
                StringTable.aey(35258),
                StringTable.aey(35258)});
            reportSecondCombo.Location = new Point(105, 136);
            reportSecondCombo.Name = StringTable.aey(44199);
            reportSecondCombo.Size = new Size(165, 21);
            reportSecondCombo.TabIndex = 5;
            reportSecondCombo.SelectedIndexChanged += new EventHandler(OnSortKeyChanged);
            // reportThirdCombo
            structuresExtender.SetAttributeName(reportThirdCombo, StringTable.aey(44242));
            structuresExtender.SetAttributeTypeName(reportThirdCombo, StringTable.aey(33621));
            structuresExtender.SetBindPropertyName(reportThirdCombo, StringTable.aey(33613));
            reportThirdCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            reportThirdCombo.FormattingEnabled = true;
            reportThirdCombo.Items.AddRange(new object[] {
                StringTable.aey(37593),
                StringTable.aey(37576)});
            reportThirdCombo.Location = new Point(297, 110);
            reportThirdCombo.Name = StringTable.aey(44239);
            reportThirdCombo.Size = new Size(105, 21);
            reportThirdCombo.TabIndex = 4;
            // reportLabel
            structuresExtender.SetAttributeName(reportLabel, null);
            structuresExtender.SetAttributeTypeName(reportLabel, null);
            reportLabel.AutoSize = true;
            structuresExtender.SetBindPropertyName(reportLabel, null);
            reportLabel.Location = new Point(7, 139);
            reportLabel.Name = StringTable.aey(44284);
            reportLabel.Size = new Size(93, 13);
            reportLabel.TabIndex = 1;
            reportLabel.Text = StringTable.aey(44276);
            // reportSecondLabel
            structuresExtender.SetAttributeName(reportSecondLabel, null);
            structuresExtender.SetAttributeTypeName(reportSecondLabel, null);
            reportSecondLabel.AutoSize = true;
            structuresExtender.SetBindPropertyName(reportSecondLabel, null);
            reportSecondLabel.Location = new Point(7, 113);
            reportSecondLabel.Name = StringTable.aey(44263);
            reportSecondLabel.Size = new Size(89, 13);
            reportSecondLabel.TabIndex = 0;
            reportSecondLabel.Text = StringTable.aey(44063);
            // helpTab
            structuresExtender.SetAttributeName(helpTab, null);
            structuresExtender.SetAttributeTypeName(helpTab, null);
            structuresExtender.SetBindPropertyName(helpTab, null);
            helpTab.Controls.Add(orientationLabel);
            helpTab.Controls.Add(heightLabel);
            helpTab.Controls.Add(widthTextBox);
            helpTab.Controls.Add(heightTextBox);
            helpTab.Controls.Add(orientationCombo);
            helpTab.Controls.Add(sortCombo);
            helpTab.Controls.Add(sortLabel);
            helpTab.Controls.Add(widthLabel);
            helpTab.Location = new Point(4, 22);
            helpTab.Name = StringTable.aey(44034);
            helpTab.Padding = new Padding(3);
            helpTab.Size = new Size(529, 421);
            helpTab.TabIndex = 3;
            helpTab.Text = StringTable.aey(44091);
            helpTab.UseVisualStyleBackColor = true;
            // orientationLabel
            structuresExtender.SetAttributeName(orientationLabel, null);
            structuresExtender.SetAttributeTypeName(orientationLabel, null);
            orientationLabel.AutoSize = true;
            structuresExtender.SetBindPropertyName(orientationLabel, null);
            orientationLabel.Location = new Point(335, 50);
            orientationLabel.Name = StringTable.aey(44078);
            orientationLabel.Size = new Size(62, 13);
            orientationLabel.TabIndex = 26;
            orientationLabel.Text = StringTable.aey(44070);
            // heightLabel
            structuresExtender.SetAttributeName(heightLabel, null);
            structuresExtender.SetAttributeTypeName(heightLabel, null);
            heightLabel.AutoSize = true;
            structuresExtender.SetBindPropertyName(heightLabel, null);
            heightLabel.Location = new Point(335, 25);
            heightLabel.Name = StringTable.aey(44115);
            heightLabel.Size = new Size(62, 13);
            heightLabel.TabIndex = 25;
            heightLabel.Text = StringTable.aey(44070);
            // widthTextBox
            structuresExtender.SetAttributeName(widthTextBox, StringTable.aey(44107));
            structuresExtender.SetAttributeTypeName(widthTextBox, StringTable.aey(40201));
            structuresExtender.SetBindPropertyName(widthTextBox, StringTable.aey(40088));
            widthTextBox.Location = new Point(216, 47);
            widthTextBox.Name = StringTable.aey(44107);
            widthTextBox.Size = new Size(113, 20);
            widthTextBox.TabIndex = 3;
            // heightTextBox
            structuresExtender.SetAttributeName(heightTextBox, StringTable.aey(44102));
            structuresExtender.SetAttributeTypeName(heightTextBox, StringTable.aey(40201));
            structuresExtender.SetBindPropertyName(heightTextBox, StringTable.aey(40088));
            heightTextBox.Location = new Point(216, 22);
            heightTextBox.Name = StringTable.aey(44102);
            heightTextBox.Size = new Size(113, 20);
            heightTextBox.TabIndex = 1;
            // orientationCombo
            structuresExtender.SetAttributeName(orientationCombo, StringTable.aey(44146));
            structuresExtender.SetAttributeTypeName(orientationCombo, StringTable.aey(33621));
            structuresExtender.SetBindPropertyName(orientationCombo, StringTable.aey(33613));
            orientationCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            orientationCombo.Items.AddRange(new object[] {
                StringTable.aey(40446),
                StringTable.aey(40439)});
            orientationCombo.Location = new Point(130, 47);
            orientationCombo.Name = StringTable.aey(44138);
            orientationCombo.Size = new Size(80, 21);
            orientationCombo.TabIndex = 2;
            orientationCombo.SelectedIndexChanged += new EventHandler(OnSuffixIndexChanged);
            // sortCombo
            structuresExtender.SetAttributeName(sortCombo, StringTable.aey(44131));
            structuresExtender.SetAttributeTypeName(sortCombo, StringTable.aey(33621));
            structuresExtender.SetBindPropertyName(sortCombo, StringTable.aey(33613));
            sortCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            sortCombo.Items.AddRange(new object[] {
                StringTable.aey(40446),
                StringTable.aey(40439)});
            sortCombo.Location = new Point(130, 22);
            sortCombo.Name = StringTable.aey(44444);
            sortCombo.Size = new Size(80, 21);
            sortCombo.TabIndex = 0;
            sortCombo.SelectedIndexChanged += new EventHandler(OnPrefixIndexChanged);
            // sortLabel
            structuresExtender.SetAttributeName(sortLabel, null);
            structuresExtender.SetAttributeTypeName(sortLabel, null);
            sortLabel.AutoSize = true;
            structuresExtender.SetBindPropertyName(sortLabel, null);
            sortLabel.Location = new Point(12, 50);
            sortLabel.Name = StringTable.aey(44438);
            sortLabel.Size = new Size(74, 13);
            sortLabel.TabIndex = 15;
            sortLabel.Text = StringTable.aey(33820);
            // widthLabel
            structuresExtender.SetAttributeName(widthLabel, null);
            structuresExtender.SetAttributeTypeName(widthLabel, null);
            widthLabel.AutoSize = true;
            structuresExtender.SetBindPropertyName(widthLabel, null);
            widthLabel.Location = new Point(12, 25);
            widthLabel.Name = StringTable.aey(44430);
            widthLabel.Size = new Size(79, 13);
            widthLabel.TabIndex = 14;
            widthLabel.Text = StringTable.aey(33802);
            // materialTab
            structuresExtender.SetAttributeName(materialTab, null);
            structuresExtender.SetAttributeTypeName(materialTab, null);
            structuresExtender.SetBindPropertyName(materialTab, null);
            materialTab.Controls.Add(logoPictureBox);
            materialTab.Controls.Add(versionLabel);
            materialTab.Controls.Add(copyrightLabel);
            materialTab.Controls.Add(titleLabel);
            materialTab.Controls.Add(pathLabel);
            materialTab.Location = new Point(4, 22);
            materialTab.Name = StringTable.aey(44422);
            materialTab.Padding = new Padding(3);
            materialTab.Size = new Size(529, 421);
            materialTab.TabIndex = 1;
            materialTab.Text = StringTable.aey(44479);
            materialTab.UseVisualStyleBackColor = true;
            // logoPictureBox
            structuresExtender.SetAttributeName(logoPictureBox, null);
            structuresExtender.SetAttributeTypeName(logoPictureBox, null);
            structuresExtender.SetBindPropertyName(logoPictureBox, null);
            logoPictureBox.Image = (Image)resources.GetObject(StringTable.aey(44458));
            logoPictureBox.Location = new Point(27, 30);
            logoPictureBox.Name = StringTable.aey(44508);
            logoPictureBox.Size = new Size(150, 150);
            logoPictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
            logoPictureBox.TabIndex = 10;
            logoPictureBox.TabStop = false;
            // versionLabel
            structuresExtender.SetAttributeName(versionLabel, null);
            structuresExtender.SetAttributeTypeName(versionLabel, null);
            versionLabel.AutoSize = true;
            structuresExtender.SetBindPropertyName(versionLabel, null);
            versionLabel.Location = new Point(81, 14);
            versionLabel.Name = StringTable.aey(44488);
            versionLabel.Size = new Size(21, 13);
            versionLabel.TabIndex = 9;
            versionLabel.Text = StringTable.aey(44483);
            // copyrightLabel
            structuresExtender.SetAttributeName(copyrightLabel, null);
            structuresExtender.SetAttributeTypeName(copyrightLabel, null);
            copyrightLabel.AutoSize = true;
            structuresExtender.SetBindPropertyName(copyrightLabel, null);
            copyrightLabel.Location = new Point(24, 14);
            copyrightLabel.Name = StringTable.aey(44486);
            copyrightLabel.Size = new Size(70, 13);
            copyrightLabel.TabIndex = 8;
            copyrightLabel.Text = StringTable.aey(44543);
            // titleLabel
            structuresExtender.SetAttributeName(titleLabel, null);
            structuresExtender.SetAttributeTypeName(titleLabel, null);
            titleLabel.AutoSize = true;
            structuresExtender.SetBindPropertyName(titleLabel, null);
            titleLabel.Location = new Point(227, 14);
            titleLabel.Name = StringTable.aey(44525);
            titleLabel.Size = new Size(61, 13);
            titleLabel.TabIndex = 7;
            titleLabel.Text = StringTable.aey(44515);
            // pathLabel
            structuresExtender.SetAttributeName(pathLabel, null);
            structuresExtender.SetAttributeTypeName(pathLabel, null);
            pathLabel.AutoSize = true;
            structuresExtender.SetBindPropertyName(pathLabel, null);
            pathLabel.Location = new Point(179, 14);
            pathLabel.Name = StringTable.aey(44318);
            pathLabel.Size = new Size(58, 13);
            pathLabel.TabIndex = 6;
            pathLabel.Text = StringTable.aey(34288);
            // loadTimer
            loadTimer.Interval = 200;
            loadTimer.Tick += new EventHandler(OnLoaded);
            // Form1
            structuresExtender.SetAttributeName(this, null);
            structuresExtender.SetAttributeTypeName(this, null);
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            structuresExtender.SetBindPropertyName(this, null);
            ClientSize = new Size(558, 644);
            Controls.Add(mainTabControl);
            Controls.Add(settingsButton);
            Controls.Add(mainGroupBox);
            Controls.Add(saveLoad);
            Controls.Add(progressBar);
            Controls.Add(runButton);
            Controls.Add(statusLabel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = StringTable.aey(44297);
            helpProvider.SetShowHelp(this, true);
            SizeGripStyle = SizeGripStyle.Hide;
            Text = StringTable.aey(44303);
            FormClosing += new FormClosingEventHandler(OnFormClosing);
            FormClosed += new FormClosedEventHandler(OnFormClosed);
            Load += new EventHandler(LoadDialogSettings);
            Shown += new EventHandler(HideUnusedControls);
            mainGroupBox.ResumeLayout(false);
            mainGroupBox.PerformLayout();
            mainTabControl.ResumeLayout(false);
            generalTab.ResumeLayout(false);
            generalTab.PerformLayout();
            optionsGroupBox.ResumeLayout(false);
            optionsGroupBox.PerformLayout();
            outputGroupBox.ResumeLayout(false);
            outputGroupBox.PerformLayout();
            profileTab.ResumeLayout(false);
            profileTab.PerformLayout();
            spacingGroupBox.ResumeLayout(false);
            spacingGroupBox.PerformLayout();
            ((ISupportInitialize)anglesNumeric).EndInit();
            ((ISupportInitialize)spacingSecondUpDown).EndInit();
            ((ISupportInitialize)spacingThirdUpDown).EndInit();
            ((ISupportInitialize)lengthNumeric).EndInit();
            dimensionsGroupBox.ResumeLayout(false);
            dimensionsGroupBox.PerformLayout();
            layoutGroupBox.ResumeLayout(false);
            layoutGroupBox.PerformLayout();
            ((ISupportInitialize)detailNumeric).EndInit();
            materialGroupBox.ResumeLayout(false);
            materialGroupBox.PerformLayout();
            summaryTab.ResumeLayout(false);
            summaryTab.PerformLayout();
            ((ISupportInitialize)imageOne).EndInit();
            ((ISupportInitialize)imageTwo).EndInit();
            ((ISupportInitialize)imageThree).EndInit();
            ((ISupportInitialize)imageFour).EndInit();
            ((ISupportInitialize)imageFive).EndInit();
            ((ISupportInitialize)imageSix).EndInit();
            ((ISupportInitialize)imageSeven).EndInit();
            ((ISupportInitialize)imageEight).EndInit();
            helpTab.ResumeLayout(false);
            helpTab.PerformLayout();
            materialTab.ResumeLayout(false);
            materialTab.PerformLayout();
            ((ISupportInitialize)logoPictureBox).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
