namespace SoldaLix
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;

    using System.Resources;
    using System.Windows.Forms;

    // Tekla API
    using Tekla.Structures;
    using Tekla.Structures.Model;
    using Tekla.Structures.Model.UI;
    using Tekla.Structures.Filtering;
    using Tekla.Structures.Filtering.Categories;

    using Tekla.Structures.Plugins;
    using T = Tekla.Structures;
    using TDUIControls = Tekla.Structures.Dialog.UIControls;

    public partial class SoldaLixForm : Tekla.Structures.Dialog.PluginFormBase
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SoldaLixForm));
            this.mainLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.okApplyButtons = new Tekla.Structures.Dialog.UIControls.OkApplyModifyGetOnOffCancel();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.secondTab = new System.Windows.Forms.TabPage();
            this.lineCombo = new System.Windows.Forms.ComboBox();
            this.lineCheckBox = new System.Windows.Forms.CheckBox();
            this.lineLabel = new System.Windows.Forms.Label();
            this.spacingBox = new System.Windows.Forms.TextBox();
            this.spacingCheckBox = new System.Windows.Forms.CheckBox();
            this.spacingLabel = new System.Windows.Forms.Label();
            this.symbolCheckBox = new System.Windows.Forms.CheckBox();
            this.symbolCombo = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
            this.symbolImages = new System.Windows.Forms.ImageList(this.components);
            this.mark2TextBox = new System.Windows.Forms.TextBox();
            this.mark3TextBox = new System.Windows.Forms.TextBox();
            this.mark2CheckBox = new System.Windows.Forms.CheckBox();
            this.mark3CheckBox = new System.Windows.Forms.CheckBox();
            this.mark2Label = new System.Windows.Forms.Label();
            this.mark3Label = new System.Windows.Forms.Label();
            this.mark2SuffixBox = new System.Windows.Forms.TextBox();
            this.mark3SuffixBox = new System.Windows.Forms.TextBox();
            this.mark2OptionCheckBox = new System.Windows.Forms.CheckBox();
            this.mark3OptionCheckBox = new System.Windows.Forms.CheckBox();
            this.mark2OptionLabel = new System.Windows.Forms.Label();
            this.mark3OptionLabel = new System.Windows.Forms.Label();
            this.mark2PrefixBox = new System.Windows.Forms.TextBox();
            this.mark3PrefixBox = new System.Windows.Forms.TextBox();
            this.mark2ValueCheckBox = new System.Windows.Forms.CheckBox();
            this.mark3ValueCheckBox = new System.Windows.Forms.CheckBox();
            this.mark2ValueLabel = new System.Windows.Forms.Label();
            this.mark3ValueLabel = new System.Windows.Forms.Label();
            this.mark2ValueBox = new System.Windows.Forms.TextBox();
            this.mark3ValueBox = new System.Windows.Forms.TextBox();
            this.mark2RotateCheckBox = new System.Windows.Forms.CheckBox();
            this.mark3RotateCheckBox = new System.Windows.Forms.CheckBox();
            this.mark2RotateLabel = new System.Windows.Forms.Label();
            this.mark3RotateLabel = new System.Windows.Forms.Label();
            this.mark2ExtraBox = new System.Windows.Forms.TextBox();
            this.mark2ExtraCheckBox = new System.Windows.Forms.CheckBox();
            this.mark2ExtraLabel = new System.Windows.Forms.Label();
            this.mark3ExtraBox = new System.Windows.Forms.TextBox();
            this.mark3SuffixExtraBox = new System.Windows.Forms.TextBox();
            this.mark3ExtraCheckBox = new System.Windows.Forms.CheckBox();
            this.mark3SuffixCheckBox = new System.Windows.Forms.CheckBox();
            this.mark2ItemsLabel = new System.Windows.Forms.Label();
            this.mark3ItemsLabel = new System.Windows.Forms.Label();
            this.cb2Combo = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
            this.cb2Images = new System.Windows.Forms.ImageList(this.components);
            this.cb2EnableCheckBox = new System.Windows.Forms.CheckBox();
            this.cb1EnableCheckBox = new System.Windows.Forms.CheckBox();
            this.cb1Combo = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
            this.cb1Images = new System.Windows.Forms.ImageList(this.components);
            this.lineTab = new System.Windows.Forms.TabPage();
            this.mark3PictureBox = new System.Windows.Forms.PictureBox();
            this.mark3ExtraValueBox = new System.Windows.Forms.TextBox();
            this.mark3ExtraValueCheckBox = new System.Windows.Forms.CheckBox();
            this.lineNameComboBox = new System.Windows.Forms.ComboBox();
            this.mark3ColorLabel = new System.Windows.Forms.Label();
            this.mark1SpacingCombo = new System.Windows.Forms.ComboBox();
            this.mark1SpacingLabel = new System.Windows.Forms.Label();
            this.mark2Combo3 = new System.Windows.Forms.ComboBox();
            this.mark2SpacingLabel = new System.Windows.Forms.Label();
            this.mark2Combo2 = new System.Windows.Forms.ComboBox();
            this.mark3SpacingLabel = new System.Windows.Forms.Label();
            this.mark1Combo3 = new System.Windows.Forms.ComboBox();
            this.mark2ColorLabel = new System.Windows.Forms.Label();
            this.mark1ColorCombo = new System.Windows.Forms.ComboBox();
            this.mark1ColorLabel = new System.Windows.Forms.Label();
            this.mark2SymbolCombo = new System.Windows.Forms.ComboBox();
            this.mark2SymbolLabel = new System.Windows.Forms.Label();
            this.mark2Combo1 = new System.Windows.Forms.ComboBox();
            this.mark3SymbolLabel = new System.Windows.Forms.Label();
            this.mark1Combo1 = new System.Windows.Forms.ComboBox();
            this.mark1SymbolLabel = new System.Windows.Forms.Label();
            this.mark3SuffixComboBox = new System.Windows.Forms.ComboBox();
            this.mark1SeparatorCheckBox = new System.Windows.Forms.CheckBox();
            this.mark1LeadCheckBox = new System.Windows.Forms.CheckBox();
            this.mark1LeadCombo = new System.Windows.Forms.ComboBox();
            this.mark3RotateOptionCheckBox = new System.Windows.Forms.CheckBox();
            this.lineNameTextBox = new System.Windows.Forms.TextBox();
            this.mark3LeadCheckBox = new System.Windows.Forms.CheckBox();
            this.mark2LeadCombo = new System.Windows.Forms.ComboBox();
            this.mark2LeadLabel = new System.Windows.Forms.Label();
            this.mark2ClearButton = new System.Windows.Forms.Button();
            this.mark3ClearButton = new System.Windows.Forms.Button();
            this.mark2SuffixCombo = new System.Windows.Forms.ComboBox();
            this.mark2SuffixCheckBox = new System.Windows.Forms.CheckBox();
            this.mark1MoveUpButton = new System.Windows.Forms.Button();
            this.pulloutButton = new System.Windows.Forms.Button();
            this.lengthListBox = new System.Windows.Forms.ListBox();
            this.mark3ItemsBox = new System.Windows.Forms.ListBox();
            this.mark2PrefixCombo = new System.Windows.Forms.ComboBox();
            this.mark2SeparatorCheckBox = new System.Windows.Forms.CheckBox();
            this.mark3SeparatorCheckBox = new System.Windows.Forms.CheckBox();
            this.mark3PrefixCombo = new System.Windows.Forms.ComboBox();
            this.mark1ExtraCheckBox = new System.Windows.Forms.CheckBox();
            this.mark1SuffixCheckBox = new System.Windows.Forms.CheckBox();
            this.mark1SuffixCombo = new System.Windows.Forms.ComboBox();
            this.mark1SuffixBox = new System.Windows.Forms.TextBox();
            this.mark1SuffixLabel = new System.Windows.Forms.Label();
            this.mark3MoveUpButton = new System.Windows.Forms.Button();
            this.mark3MoveDownButton = new System.Windows.Forms.Button();
            this.mark1PrefixCombo = new System.Windows.Forms.ComboBox();
            this.mark1PrefixCheckBox = new System.Windows.Forms.CheckBox();
            this.mark2MoveUpButton = new System.Windows.Forms.Button();
            this.mark2MoveDownButton = new System.Windows.Forms.Button();
            this.mark2List = new System.Windows.Forms.ListBox();
            this.mark2ItemsBox = new System.Windows.Forms.ListBox();
            this.mark1RotateCheckBox = new System.Windows.Forms.CheckBox();
            this.mark1Combo = new System.Windows.Forms.ComboBox();
            this.mark1OptionCheckBox = new System.Windows.Forms.CheckBox();
            this.mark1ValueCheckBox = new System.Windows.Forms.CheckBox();
            this.mark3Combo = new System.Windows.Forms.ComboBox();
            this.mark1ValueLabel = new System.Windows.Forms.Label();
            this.mark1ExtraLabel = new System.Windows.Forms.Label();
            this.mark1RotateLabel = new System.Windows.Forms.Label();
            this.prefixCheckBox = new System.Windows.Forms.CheckBox();
            this.mark2Combo = new System.Windows.Forms.ComboBox();
            this.mark1Text = new System.Windows.Forms.TextBox();
            this.prefixLabel = new System.Windows.Forms.Label();
            this.mark1AddButton = new System.Windows.Forms.Button();
            this.mark1RemoveButton = new System.Windows.Forms.Button();
            this.mark2AddButton = new System.Windows.Forms.Button();
            this.mark2RemoveButton = new System.Windows.Forms.Button();
            this.mark1List = new System.Windows.Forms.ListBox();
            this.mark1ItemsList = new System.Windows.Forms.ListBox();
            this.availableItemsLabel = new System.Windows.Forms.Label();
            this.selectedItemsLabel = new System.Windows.Forms.Label();
            this.mark1ItemsLabel = new System.Windows.Forms.Label();
            this.mark2ListLabel = new System.Windows.Forms.Label();
            this.mark3ListLabel = new System.Windows.Forms.Label();
            this.mark1TextLabel = new System.Windows.Forms.Label();
            this.mark1TextCombo = new System.Windows.Forms.ComboBox();
            this.mark1TextCheckBox = new System.Windows.Forms.CheckBox();
            this.basicTab = new System.Windows.Forms.TabPage();
            this.numberSymbolOptionCheckBox = new System.Windows.Forms.CheckBox();
            this.lineType2ImageListComboBox = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
            this.lineColorImages = new System.Windows.Forms.ImageList(this.components);
            this.numberSymbolSecondOptionCheckBox = new System.Windows.Forms.CheckBox();
            this.lineColor2ComboBox = new System.Windows.Forms.ComboBox();
            this.mark3ExtraLabel = new System.Windows.Forms.Label();
            this.mark3SizeOptionCheckBox = new System.Windows.Forms.CheckBox();
            this.mark1SizeImageCombo = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
            this.mark1SizeImageCheckBox = new System.Windows.Forms.CheckBox();
            this.mark2SizeCombo = new System.Windows.Forms.ComboBox();
            this.mark2SizeImageCheckBox = new System.Windows.Forms.CheckBox();
            this.mark3SizeImageCheckBox = new System.Windows.Forms.CheckBox();
            this.mark1ExtraOptionCheckBox = new System.Windows.Forms.CheckBox();
            this.mark1ExtraBox = new System.Windows.Forms.TextBox();
            this.mark1ExtraCombo = new System.Windows.Forms.ComboBox();
            this.indexSymbolColor2ComboBox = new System.Windows.Forms.ComboBox();
            this.numberSymbolAttributes2ComboBox = new System.Windows.Forms.ComboBox();
            this.numberSymbolCheckBox2 = new System.Windows.Forms.CheckBox();
            this.numberSymbolImageCombo = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
            this.numberSymbolImages = new System.Windows.Forms.ImageList(this.components);
            this.numberSymbolPictureBox = new System.Windows.Forms.PictureBox();
            this.lineLengthSmall2TextBox = new System.Windows.Forms.TextBox();
            this.lineLengthBig2TextBox = new System.Windows.Forms.TextBox();
            this.mark1SizeCheckBox = new System.Windows.Forms.CheckBox();
            this.mark2SizeOptionCheckBox = new System.Windows.Forms.CheckBox();
            this.lineLengthSmallTextBox = new System.Windows.Forms.TextBox();
            this.lineLengthBigTextBox = new System.Windows.Forms.TextBox();
            this.mark2SizeCheckBox = new System.Windows.Forms.CheckBox();
            this.mark3SizeCheckBox = new System.Windows.Forms.CheckBox();
            this.lineOptionCheckBox2 = new System.Windows.Forms.CheckBox();
            this.lineTypeSecondCombo = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
            this.lineTypeSecondImages = new System.Windows.Forms.ImageList(this.components);
            this.linePictureBox = new System.Windows.Forms.PictureBox();
            this.lineSecondCheckBox = new System.Windows.Forms.CheckBox();
            this.lineColorSecondCombo = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
            this.lineSecondOptionCheckBox = new System.Windows.Forms.CheckBox();
            this.mark1SizeCombo = new System.Windows.Forms.ComboBox();
            this.symbolTextBox = new System.Windows.Forms.TextBox();
            this.symbolOptionCheckBox = new System.Windows.Forms.CheckBox();
            this.symbolOptionLabel = new System.Windows.Forms.Label();
            this.symbolSecondCheckBox = new System.Windows.Forms.CheckBox();
            this.symbolSecondCombo = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
            this.symbolSecondImages = new System.Windows.Forms.ImageList(this.components);
            this.lineOptionCheckBox = new System.Windows.Forms.CheckBox();
            this.lineTypeCombo = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
            this.lineColorLabel = new System.Windows.Forms.Label();
            this.lineTypeLabel = new System.Windows.Forms.Label();
            this.numberSymbolCheckBox = new System.Windows.Forms.CheckBox();
            this.indexSymbolCheckBox = new System.Windows.Forms.CheckBox();
            this.symbolColorCheckBox = new System.Windows.Forms.CheckBox();
            this.nameSymbolCheckBox = new System.Windows.Forms.CheckBox();
            this.symbolHeightBox = new System.Windows.Forms.TextBox();
            this.symbolHeightLabel = new System.Windows.Forms.Label();
            this.nameSymbolLabel = new System.Windows.Forms.Label();
            this.nameSymbolCombo = new System.Windows.Forms.ComboBox();
            this.numberSymbolLabel = new System.Windows.Forms.Label();
            this.indexSymbolColorLabel = new System.Windows.Forms.Label();
            this.indexSymbolColorCombo = new System.Windows.Forms.ComboBox();
            this.numberSymbolCombo = new System.Windows.Forms.ComboBox();
            this.lineColorCombo = new System.Windows.Forms.ComboBox();
            this.symbolAttributesLabel = new System.Windows.Forms.Label();
            this.symbolTab = new System.Windows.Forms.TabPage();
            this.versionLabel = new System.Windows.Forms.Label();
            this.infoLabel = new System.Windows.Forms.Label();
            this.sizeLabel = new System.Windows.Forms.Label();
            this.versionInfoLabel = new System.Windows.Forms.Label();
            this.unitLabel = new System.Windows.Forms.Label();
            this.logoPictureBox = new System.Windows.Forms.PictureBox();
            this.saveLoad = new Tekla.Structures.Dialog.UIControls.SaveLoad();
            this.lineTypeImages = new System.Windows.Forms.ImageList(this.components);
            this.buttonLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.refreshTimer = new System.Windows.Forms.Timer(this.components);
            this.mainLayoutPanel.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.secondTab.SuspendLayout();
            this.lineTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mark3PictureBox)).BeginInit();
            this.basicTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numberSymbolPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.linePictureBox)).BeginInit();
            this.symbolTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // mainLayoutPanel
            // 
            this.structuresExtender.SetAttributeName(this.mainLayoutPanel, null);
            this.structuresExtender.SetAttributeTypeName(this.mainLayoutPanel, null);
            this.structuresExtender.SetBindPropertyName(this.mainLayoutPanel, null);
            this.mainLayoutPanel.ColumnCount = 1;
            this.mainLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainLayoutPanel.Controls.Add(this.okApplyButtons, 0, 2);
            this.mainLayoutPanel.Controls.Add(this.tabControl, 0, 1);
            this.mainLayoutPanel.Controls.Add(this.saveLoad, 0, 0);
            this.mainLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.mainLayoutPanel.Name = DefaultStrings.GetString(14053);
            this.mainLayoutPanel.RowCount = 3;
            this.mainLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainLayoutPanel.Size = new System.Drawing.Size(758, 531);
            this.mainLayoutPanel.TabIndex = 0;
            // 
            // okApplyButtons
            // 
            this.structuresExtender.SetAttributeName(this.okApplyButtons, null);
            this.structuresExtender.SetAttributeTypeName(this.okApplyButtons, null);
            this.structuresExtender.SetBindPropertyName(this.okApplyButtons, null);
            this.okApplyButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.okApplyButtons.Location = new System.Drawing.Point(3, 495);
            this.okApplyButtons.Name = DefaultStrings.GetString(14035);
            this.okApplyButtons.Size = new System.Drawing.Size(752, 33);
            this.okApplyButtons.TabIndex = 19;
            this.okApplyButtons.OkClicked += new System.EventHandler(this.ApplyAndClose);
            this.okApplyButtons.ApplyClicked += new System.EventHandler(this.ApplyClick);
            this.okApplyButtons.ModifyClicked += new System.EventHandler(this.ModifyClick);
            this.okApplyButtons.GetClicked += new System.EventHandler(this.GetClick);
            this.okApplyButtons.OnOffClicked += new System.EventHandler(this.ToggleSelectionClick);
            this.okApplyButtons.CancelClicked += new System.EventHandler(this.CloseClick);
            // 
            // tabControl
            // 
            this.structuresExtender.SetAttributeName(this.tabControl, null);
            this.structuresExtender.SetAttributeTypeName(this.tabControl, null);
            this.structuresExtender.SetBindPropertyName(this.tabControl, null);
            this.tabControl.Controls.Add(this.secondTab);
            this.tabControl.Controls.Add(this.lineTab);
            this.tabControl.Controls.Add(this.basicTab);
            this.tabControl.Controls.Add(this.symbolTab);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(3, 52);
            this.tabControl.Name = DefaultStrings.GetString(14007);
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(752, 437);
            this.tabControl.TabIndex = 18;
            // 
            // secondTab
            // 
            this.structuresExtender.SetAttributeName(this.secondTab, null);
            this.structuresExtender.SetAttributeTypeName(this.secondTab, null);
            this.structuresExtender.SetBindPropertyName(this.secondTab, null);
            this.secondTab.Controls.Add(this.lineCombo);
            this.secondTab.Controls.Add(this.lineCheckBox);
            this.secondTab.Controls.Add(this.lineLabel);
            this.secondTab.Controls.Add(this.spacingBox);
            this.secondTab.Controls.Add(this.spacingCheckBox);
            this.secondTab.Controls.Add(this.spacingLabel);
            this.secondTab.Controls.Add(this.symbolCheckBox);
            this.secondTab.Controls.Add(this.symbolCombo);
            this.secondTab.Controls.Add(this.mark2TextBox);
            this.secondTab.Controls.Add(this.mark3TextBox);
            this.secondTab.Controls.Add(this.mark2CheckBox);
            this.secondTab.Controls.Add(this.mark3CheckBox);
            this.secondTab.Controls.Add(this.mark2Label);
            this.secondTab.Controls.Add(this.mark3Label);
            this.secondTab.Controls.Add(this.mark2SuffixBox);
            this.secondTab.Controls.Add(this.mark3SuffixBox);
            this.secondTab.Controls.Add(this.mark2OptionCheckBox);
            this.secondTab.Controls.Add(this.mark3OptionCheckBox);
            this.secondTab.Controls.Add(this.mark2OptionLabel);
            this.secondTab.Controls.Add(this.mark3OptionLabel);
            this.secondTab.Controls.Add(this.mark2PrefixBox);
            this.secondTab.Controls.Add(this.mark3PrefixBox);
            this.secondTab.Controls.Add(this.mark2ValueCheckBox);
            this.secondTab.Controls.Add(this.mark3ValueCheckBox);
            this.secondTab.Controls.Add(this.mark2ValueLabel);
            this.secondTab.Controls.Add(this.mark3ValueLabel);
            this.secondTab.Controls.Add(this.mark2ValueBox);
            this.secondTab.Controls.Add(this.mark3ValueBox);
            this.secondTab.Controls.Add(this.mark2RotateCheckBox);
            this.secondTab.Controls.Add(this.mark3RotateCheckBox);
            this.secondTab.Controls.Add(this.mark2RotateLabel);
            this.secondTab.Controls.Add(this.mark3RotateLabel);
            this.secondTab.Controls.Add(this.mark2ExtraBox);
            this.secondTab.Controls.Add(this.mark2ExtraCheckBox);
            this.secondTab.Controls.Add(this.mark2ExtraLabel);
            this.secondTab.Controls.Add(this.mark3ExtraBox);
            this.secondTab.Controls.Add(this.mark3SuffixExtraBox);
            this.secondTab.Controls.Add(this.mark3ExtraCheckBox);
            this.secondTab.Controls.Add(this.mark3SuffixCheckBox);
            this.secondTab.Controls.Add(this.mark2ItemsLabel);
            this.secondTab.Controls.Add(this.mark3ItemsLabel);
            this.secondTab.Controls.Add(this.cb2Combo);
            this.secondTab.Controls.Add(this.cb2EnableCheckBox);
            this.secondTab.Controls.Add(this.cb1EnableCheckBox);
            this.secondTab.Controls.Add(this.cb1Combo);
            this.secondTab.Location = new System.Drawing.Point(4, 22);
            this.secondTab.Name = DefaultStrings.GetString(13995);
            this.secondTab.Size = new System.Drawing.Size(744, 411);
            this.secondTab.TabIndex = 5;
            this.secondTab.Text = DefaultStrings.GetString(13979);
            this.secondTab.UseVisualStyleBackColor = true;
            // 
            // lineCombo
            // 
            this.structuresExtender.SetAttributeName(this.lineCombo, DefaultStrings.GetString(13965));
            this.structuresExtender.SetAttributeTypeName(this.lineCombo, DefaultStrings.GetString(12671));
            this.structuresExtender.SetBindPropertyName(this.lineCombo, DefaultStrings.GetString(12663));
            this.lineCombo.FormattingEnabled = true;
            this.lineCombo.Items.AddRange(new object[] {
            DefaultStrings.GetString(12649),
            DefaultStrings.GetString(12639),
            DefaultStrings.GetString(12628)});
            this.lineCombo.Location = new System.Drawing.Point(134, 273);
            this.lineCombo.Name = DefaultStrings.GetString(12618);
            this.lineCombo.Size = new System.Drawing.Size(80, 21);
            this.lineCombo.TabIndex = 52;
            // 
            // lineCheckBox
            // 
            this.structuresExtender.SetAttributeName(this.lineCheckBox, DefaultStrings.GetString(13965));
            this.structuresExtender.SetAttributeTypeName(this.lineCheckBox, null);
            this.lineCheckBox.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lineCheckBox, null);
            this.lineCheckBox.Checked = true;
            this.lineCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.lineCheckBox, true);
            this.lineCheckBox.Location = new System.Drawing.Point(113, 273);
            this.lineCheckBox.Name = DefaultStrings.GetString(12600);
            this.lineCheckBox.Size = new System.Drawing.Size(15, 14);
            this.lineCheckBox.TabIndex = 51;
            this.lineCheckBox.UseVisualStyleBackColor = true;
            // 
            // lineLabel
            // 
            this.structuresExtender.SetAttributeName(this.lineLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.lineLabel, null);
            this.lineLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lineLabel, null);
            this.lineLabel.Location = new System.Drawing.Point(25, 274);
            this.lineLabel.Name = DefaultStrings.GetString(12581);
            this.lineLabel.Size = new System.Drawing.Size(99, 13);
            this.lineLabel.TabIndex = 50;
            this.lineLabel.Text = DefaultStrings.GetString(12564);
            // 
            // spacingBox
            // 
            this.structuresExtender.SetAttributeName(this.spacingBox, DefaultStrings.GetString(12544));
            this.structuresExtender.SetAttributeTypeName(this.spacingBox, DefaultStrings.GetString(12790));
            this.structuresExtender.SetBindPropertyName(this.spacingBox, DefaultStrings.GetString(12781));
            this.spacingBox.Location = new System.Drawing.Point(78, 223);
            this.spacingBox.Name = DefaultStrings.GetString(12776);
            this.spacingBox.Size = new System.Drawing.Size(70, 20);
            this.spacingBox.TabIndex = 49;
            // 
            // spacingCheckBox
            // 
            this.structuresExtender.SetAttributeName(this.spacingCheckBox, DefaultStrings.GetString(12544));
            this.structuresExtender.SetAttributeTypeName(this.spacingCheckBox, null);
            this.spacingCheckBox.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.spacingCheckBox, null);
            this.spacingCheckBox.Checked = true;
            this.spacingCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.spacingCheckBox, true);
            this.spacingCheckBox.Location = new System.Drawing.Point(57, 225);
            this.spacingCheckBox.Name = DefaultStrings.GetString(12770);
            this.spacingCheckBox.Size = new System.Drawing.Size(15, 14);
            this.spacingCheckBox.TabIndex = 48;
            this.spacingCheckBox.UseVisualStyleBackColor = true;
            // 
            // spacingLabel
            // 
            this.structuresExtender.SetAttributeName(this.spacingLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.spacingLabel, null);
            this.spacingLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.spacingLabel, null);
            this.spacingLabel.Location = new System.Drawing.Point(25, 225);
            this.spacingLabel.Name = DefaultStrings.GetString(12763);
            this.spacingLabel.Size = new System.Drawing.Size(20, 13);
            this.spacingLabel.TabIndex = 47;
            this.spacingLabel.Text = DefaultStrings.GetString(12756);
            // 
            // symbolCheckBox
            // 
            this.structuresExtender.SetAttributeName(this.symbolCheckBox, DefaultStrings.GetString(12752));
            this.structuresExtender.SetAttributeTypeName(this.symbolCheckBox, null);
            this.symbolCheckBox.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.symbolCheckBox, null);
            this.symbolCheckBox.Checked = true;
            this.symbolCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.symbolCheckBox, true);
            this.symbolCheckBox.Location = new System.Drawing.Point(396, 198);
            this.symbolCheckBox.Name = DefaultStrings.GetString(12738);
            this.symbolCheckBox.Size = new System.Drawing.Size(15, 14);
            this.symbolCheckBox.TabIndex = 46;
            this.symbolCheckBox.UseVisualStyleBackColor = true;
            // 
            // symbolCombo
            // 
            this.structuresExtender.SetAttributeName(this.symbolCombo, DefaultStrings.GetString(12752));
            this.structuresExtender.SetAttributeTypeName(this.symbolCombo, DefaultStrings.GetString(12671));
            this.symbolCombo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.symbolCombo.BackColor = System.Drawing.Color.Transparent;
            this.symbolCombo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.structuresExtender.SetBindPropertyName(this.symbolCombo, DefaultStrings.GetString(12663));
            this.symbolCombo.DefaultValue = "";
            this.symbolCombo.HoverColor = System.Drawing.Color.DodgerBlue;
            this.symbolCombo.ImageList = this.symbolImages;
            this.symbolCombo.Location = new System.Drawing.Point(417, 198);
            this.symbolCombo.MaximumSize = new System.Drawing.Size(5000, 5000);
            this.symbolCombo.MinimumSize = new System.Drawing.Size(233, 179);
            this.symbolCombo.Name = DefaultStrings.GetString(12729);
            this.symbolCombo.SelectedIndex = 0;
            this.symbolCombo.SelectedItem = resources.GetObject(DefaultStrings.GetString(12714));
            this.symbolCombo.Size = new System.Drawing.Size(233, 179);
            this.symbolCombo.TabIndex = 45;
            this.symbolCombo.ToolTipText = "";
            // 
            // symbolImages
            // 
            this.symbolImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(DefaultStrings.GetString(12686))));
            this.symbolImages.TransparentColor = System.Drawing.Color.Transparent;
            this.symbolImages.Images.SetKeyName(0, DefaultStrings.GetString(12405));
            this.symbolImages.Images.SetKeyName(1, DefaultStrings.GetString(12393));
            this.symbolImages.Images.SetKeyName(2, DefaultStrings.GetString(12381));
            // 
            // mark2TextBox
            // 
            this.structuresExtender.SetAttributeName(this.mark2TextBox, DefaultStrings.GetString(12369));
            this.structuresExtender.SetAttributeTypeName(this.mark2TextBox, DefaultStrings.GetString(12790));
            this.structuresExtender.SetBindPropertyName(this.mark2TextBox, DefaultStrings.GetString(12781));
            this.mark2TextBox.Location = new System.Drawing.Point(341, 326);
            this.mark2TextBox.Name = DefaultStrings.GetString(12359);
            this.mark2TextBox.Size = new System.Drawing.Size(70, 20);
            this.mark2TextBox.TabIndex = 41;
            // 
            // mark3TextBox
            // 
            this.structuresExtender.SetAttributeName(this.mark3TextBox, DefaultStrings.GetString(12353));
            this.structuresExtender.SetAttributeTypeName(this.mark3TextBox, DefaultStrings.GetString(12790));
            this.structuresExtender.SetBindPropertyName(this.mark3TextBox, DefaultStrings.GetString(12781));
            this.mark3TextBox.Location = new System.Drawing.Point(341, 145);
            this.mark3TextBox.Name = DefaultStrings.GetString(12343);
            this.mark3TextBox.Size = new System.Drawing.Size(70, 20);
            this.mark3TextBox.TabIndex = 40;
            // 
            // mark2CheckBox
            // 
            this.structuresExtender.SetAttributeName(this.mark2CheckBox, DefaultStrings.GetString(12369));
            this.structuresExtender.SetAttributeTypeName(this.mark2CheckBox, null);
            this.mark2CheckBox.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.mark2CheckBox, null);
            this.mark2CheckBox.Checked = true;
            this.mark2CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.mark2CheckBox, true);
            this.mark2CheckBox.Location = new System.Drawing.Point(320, 326);
            this.mark2CheckBox.Name = DefaultStrings.GetString(12337);
            this.mark2CheckBox.Size = new System.Drawing.Size(15, 14);
            this.mark2CheckBox.TabIndex = 39;
            this.mark2CheckBox.UseVisualStyleBackColor = true;
            // 
            // mark3CheckBox
            // 
            this.structuresExtender.SetAttributeName(this.mark3CheckBox, DefaultStrings.GetString(12353));
            this.structuresExtender.SetAttributeTypeName(this.mark3CheckBox, null);
            this.mark3CheckBox.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.mark3CheckBox, null);
            this.mark3CheckBox.Checked = true;
            this.mark3CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.mark3CheckBox, true);
            this.mark3CheckBox.Location = new System.Drawing.Point(320, 147);
            this.mark3CheckBox.Name = DefaultStrings.GetString(12330);
            this.mark3CheckBox.Size = new System.Drawing.Size(15, 14);
            this.mark3CheckBox.TabIndex = 38;
            this.mark3CheckBox.UseVisualStyleBackColor = true;
            // 
            // mark2Label
            // 
            this.structuresExtender.SetAttributeName(this.mark2Label, null);
            this.structuresExtender.SetAttributeTypeName(this.mark2Label, null);
            this.mark2Label.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.mark2Label, null);
            this.mark2Label.Location = new System.Drawing.Point(288, 327);
            this.mark2Label.Name = DefaultStrings.GetString(12323);
            this.mark2Label.Size = new System.Drawing.Size(22, 13);
            this.mark2Label.TabIndex = 37;
            this.mark2Label.Text = DefaultStrings.GetString(12315);
            // 
            // mark3Label
            // 
            this.structuresExtender.SetAttributeName(this.mark3Label, null);
            this.structuresExtender.SetAttributeTypeName(this.mark3Label, null);
            this.mark3Label.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.mark3Label, null);
            this.mark3Label.Location = new System.Drawing.Point(288, 147);
            this.mark3Label.Name = DefaultStrings.GetString(12310);
            this.mark3Label.Size = new System.Drawing.Size(22, 13);
            this.mark3Label.TabIndex = 36;
            this.mark3Label.Text = DefaultStrings.GetString(12302);
            // 
            // mark2SuffixBox
            // 
            this.structuresExtender.SetAttributeName(this.mark2SuffixBox, DefaultStrings.GetString(12297));
            this.structuresExtender.SetAttributeTypeName(this.mark2SuffixBox, DefaultStrings.GetString(12790));
            this.structuresExtender.SetBindPropertyName(this.mark2SuffixBox, DefaultStrings.GetString(12781));
            this.mark2SuffixBox.Location = new System.Drawing.Point(341, 300);
            this.mark2SuffixBox.Name = DefaultStrings.GetString(12543);
            this.mark2SuffixBox.Size = new System.Drawing.Size(70, 20);
            this.mark2SuffixBox.TabIndex = 35;
            // 
            // mark3SuffixBox
            // 
            this.structuresExtender.SetAttributeName(this.mark3SuffixBox, DefaultStrings.GetString(12537));
            this.structuresExtender.SetAttributeTypeName(this.mark3SuffixBox, DefaultStrings.GetString(12790));
            this.structuresExtender.SetBindPropertyName(this.mark3SuffixBox, DefaultStrings.GetString(12781));
            this.mark3SuffixBox.Location = new System.Drawing.Point(341, 119);
            this.mark3SuffixBox.Name = DefaultStrings.GetString(12527);
            this.mark3SuffixBox.Size = new System.Drawing.Size(70, 20);
            this.mark3SuffixBox.TabIndex = 34;
            // 
            // mark2OptionCheckBox
            // 
            this.structuresExtender.SetAttributeName(this.mark2OptionCheckBox, DefaultStrings.GetString(12297));
            this.structuresExtender.SetAttributeTypeName(this.mark2OptionCheckBox, null);
            this.mark2OptionCheckBox.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.mark2OptionCheckBox, null);
            this.mark2OptionCheckBox.Checked = true;
            this.mark2OptionCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.mark2OptionCheckBox, true);
            this.mark2OptionCheckBox.Location = new System.Drawing.Point(320, 300);
            this.mark2OptionCheckBox.Name = DefaultStrings.GetString(12521);
            this.mark2OptionCheckBox.Size = new System.Drawing.Size(15, 14);
            this.mark2OptionCheckBox.TabIndex = 33;
            this.mark2OptionCheckBox.UseVisualStyleBackColor = true;
            // 
            // mark3OptionCheckBox
            // 
            this.structuresExtender.SetAttributeName(this.mark3OptionCheckBox, DefaultStrings.GetString(12537));
            this.structuresExtender.SetAttributeTypeName(this.mark3OptionCheckBox, null);
            this.mark3OptionCheckBox.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.mark3OptionCheckBox, null);
            this.mark3OptionCheckBox.Checked = true;
            this.mark3OptionCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.mark3OptionCheckBox, true);
            this.mark3OptionCheckBox.Location = new System.Drawing.Point(320, 121);
            this.mark3OptionCheckBox.Name = DefaultStrings.GetString(12514);
            this.mark3OptionCheckBox.Size = new System.Drawing.Size(15, 14);
            this.mark3OptionCheckBox.TabIndex = 32;
            this.mark3OptionCheckBox.UseVisualStyleBackColor = true;
            // 
            // mark2OptionLabel
            // 
            this.structuresExtender.SetAttributeName(this.mark2OptionLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.mark2OptionLabel, null);
            this.mark2OptionLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.mark2OptionLabel, null);
            this.mark2OptionLabel.Location = new System.Drawing.Point(288, 301);
            this.mark2OptionLabel.Name = DefaultStrings.GetString(12507);
            this.mark2OptionLabel.Size = new System.Drawing.Size(22, 13);
            this.mark2OptionLabel.TabIndex = 31;
            this.mark2OptionLabel.Text = DefaultStrings.GetString(12499);
            // 
            // mark3OptionLabel
            // 
            this.structuresExtender.SetAttributeName(this.mark3OptionLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.mark3OptionLabel, null);
            this.mark3OptionLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.mark3OptionLabel, null);
            this.mark3OptionLabel.Location = new System.Drawing.Point(288, 121);
            this.mark3OptionLabel.Name = DefaultStrings.GetString(12494);
            this.mark3OptionLabel.Size = new System.Drawing.Size(22, 13);
            this.mark3OptionLabel.TabIndex = 30;
            this.mark3OptionLabel.Text = DefaultStrings.GetString(12486);
            // 
            // mark2PrefixBox
            // 
            this.structuresExtender.SetAttributeName(this.mark2PrefixBox, DefaultStrings.GetString(12481));
            this.structuresExtender.SetAttributeTypeName(this.mark2PrefixBox, DefaultStrings.GetString(12790));
            this.structuresExtender.SetBindPropertyName(this.mark2PrefixBox, DefaultStrings.GetString(12781));
            this.mark2PrefixBox.Location = new System.Drawing.Point(341, 274);
            this.mark2PrefixBox.Name = DefaultStrings.GetString(12470);
            this.mark2PrefixBox.Size = new System.Drawing.Size(70, 20);
            this.mark2PrefixBox.TabIndex = 29;
            // 
            // mark3PrefixBox
            // 
            this.structuresExtender.SetAttributeName(this.mark3PrefixBox, DefaultStrings.GetString(12463));
            this.structuresExtender.SetAttributeTypeName(this.mark3PrefixBox, DefaultStrings.GetString(12790));
            this.structuresExtender.SetBindPropertyName(this.mark3PrefixBox, DefaultStrings.GetString(12781));
            this.mark3PrefixBox.Location = new System.Drawing.Point(341, 93);
            this.mark3PrefixBox.Name = DefaultStrings.GetString(12453);
            this.mark3PrefixBox.Size = new System.Drawing.Size(70, 20);
            this.mark3PrefixBox.TabIndex = 28;
            // 
            // mark2ValueCheckBox
            // 
            this.structuresExtender.SetAttributeName(this.mark2ValueCheckBox, DefaultStrings.GetString(12481));
            this.structuresExtender.SetAttributeTypeName(this.mark2ValueCheckBox, null);
            this.mark2ValueCheckBox.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.mark2ValueCheckBox, null);
            this.mark2ValueCheckBox.Checked = true;
            this.mark2ValueCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.mark2ValueCheckBox, true);
            this.mark2ValueCheckBox.Location = new System.Drawing.Point(320, 274);
            this.mark2ValueCheckBox.Name = DefaultStrings.GetString(12447);
            this.mark2ValueCheckBox.Size = new System.Drawing.Size(15, 14);
            this.mark2ValueCheckBox.TabIndex = 27;
            this.mark2ValueCheckBox.UseVisualStyleBackColor = true;
            // 
            // mark3ValueCheckBox
            // 
            this.structuresExtender.SetAttributeName(this.mark3ValueCheckBox, DefaultStrings.GetString(12463));
            this.structuresExtender.SetAttributeTypeName(this.mark3ValueCheckBox, null);
            this.mark3ValueCheckBox.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.mark3ValueCheckBox, null);
            this.mark3ValueCheckBox.Checked = true;
            this.mark3ValueCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.mark3ValueCheckBox, true);
            this.mark3ValueCheckBox.Location = new System.Drawing.Point(320, 95);
            this.mark3ValueCheckBox.Name = DefaultStrings.GetString(12439);
            this.mark3ValueCheckBox.Size = new System.Drawing.Size(15, 14);
            this.mark3ValueCheckBox.TabIndex = 26;
            this.mark3ValueCheckBox.UseVisualStyleBackColor = true;
            // 
            // mark2ValueLabel
            // 
            this.structuresExtender.SetAttributeName(this.mark2ValueLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.mark2ValueLabel, null);
            this.mark2ValueLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.mark2ValueLabel, null);
            this.mark2ValueLabel.Location = new System.Drawing.Point(288, 275);
            this.mark2ValueLabel.Name = DefaultStrings.GetString(12432);
            this.mark2ValueLabel.Size = new System.Drawing.Size(25, 13);
            this.mark2ValueLabel.TabIndex = 25;
            this.mark2ValueLabel.Text = DefaultStrings.GetString(12424);
            // 
            // mark3ValueLabel
            // 
            this.structuresExtender.SetAttributeName(this.mark3ValueLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.mark3ValueLabel, null);
            this.mark3ValueLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.mark3ValueLabel, null);
            this.mark3ValueLabel.Location = new System.Drawing.Point(288, 95);
            this.mark3ValueLabel.Name = DefaultStrings.GetString(12419);
            this.mark3ValueLabel.Size = new System.Drawing.Size(22, 13);
            this.mark3ValueLabel.TabIndex = 24;
            this.mark3ValueLabel.Text = DefaultStrings.GetString(13179);
            // 
            // mark2ValueBox
            // 
            this.structuresExtender.SetAttributeName(this.mark2ValueBox, DefaultStrings.GetString(13174));
            this.structuresExtender.SetAttributeTypeName(this.mark2ValueBox, DefaultStrings.GetString(12790));
            this.structuresExtender.SetBindPropertyName(this.mark2ValueBox, DefaultStrings.GetString(12781));
            this.mark2ValueBox.Location = new System.Drawing.Point(341, 248);
            this.mark2ValueBox.Name = DefaultStrings.GetString(13163);
            this.mark2ValueBox.Size = new System.Drawing.Size(70, 20);
            this.mark2ValueBox.TabIndex = 23;
            // 
            // mark3ValueBox
            // 
            this.structuresExtender.SetAttributeName(this.mark3ValueBox, DefaultStrings.GetString(13156));
            this.structuresExtender.SetAttributeTypeName(this.mark3ValueBox, DefaultStrings.GetString(12790));
            this.structuresExtender.SetBindPropertyName(this.mark3ValueBox, DefaultStrings.GetString(12781));
            this.mark3ValueBox.Location = new System.Drawing.Point(341, 67);
            this.mark3ValueBox.Name = DefaultStrings.GetString(13145);
            this.mark3ValueBox.Size = new System.Drawing.Size(70, 20);
            this.mark3ValueBox.TabIndex = 22;
            // 
            // mark2RotateCheckBox
            // 
            this.structuresExtender.SetAttributeName(this.mark2RotateCheckBox, DefaultStrings.GetString(13174));
            this.structuresExtender.SetAttributeTypeName(this.mark2RotateCheckBox, null);
            this.mark2RotateCheckBox.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.mark2RotateCheckBox, null);
            this.mark2RotateCheckBox.Checked = true;
            this.mark2RotateCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.mark2RotateCheckBox, true);
            this.mark2RotateCheckBox.Location = new System.Drawing.Point(320, 248);
            this.mark2RotateCheckBox.Name = DefaultStrings.GetString(13138);
            this.mark2RotateCheckBox.Size = new System.Drawing.Size(15, 14);
            this.mark2RotateCheckBox.TabIndex = 21;
            this.mark2RotateCheckBox.UseVisualStyleBackColor = true;
            // 
            // mark3RotateCheckBox
            // 
            this.structuresExtender.SetAttributeName(this.mark3RotateCheckBox, DefaultStrings.GetString(13156));
            this.structuresExtender.SetAttributeTypeName(this.mark3RotateCheckBox, null);
            this.mark3RotateCheckBox.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.mark3RotateCheckBox, null);
            this.mark3RotateCheckBox.Checked = true;
            this.mark3RotateCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.mark3RotateCheckBox, true);
            this.mark3RotateCheckBox.Location = new System.Drawing.Point(320, 69);
            this.mark3RotateCheckBox.Name = DefaultStrings.GetString(13130);
            this.mark3RotateCheckBox.Size = new System.Drawing.Size(15, 14);
            this.mark3RotateCheckBox.TabIndex = 20;
            this.mark3RotateCheckBox.UseVisualStyleBackColor = true;
            // 
            // mark2RotateLabel
            // 
            this.structuresExtender.SetAttributeName(this.mark2RotateLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.mark2RotateLabel, null);
            this.mark2RotateLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.mark2RotateLabel, null);
            this.mark2RotateLabel.Location = new System.Drawing.Point(288, 249);
            this.mark2RotateLabel.Name = DefaultStrings.GetString(13122);
            this.mark2RotateLabel.Size = new System.Drawing.Size(25, 13);
            this.mark2RotateLabel.TabIndex = 19;
            this.mark2RotateLabel.Text = DefaultStrings.GetString(13114);
            // 
            // mark3RotateLabel
            // 
            this.structuresExtender.SetAttributeName(this.mark3RotateLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.mark3RotateLabel, null);
            this.mark3RotateLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.mark3RotateLabel, null);
            this.mark3RotateLabel.Location = new System.Drawing.Point(288, 69);
            this.mark3RotateLabel.Name = DefaultStrings.GetString(13109);
            this.mark3RotateLabel.Size = new System.Drawing.Size(25, 13);
            this.mark3RotateLabel.TabIndex = 18;
            this.mark3RotateLabel.Text = DefaultStrings.GetString(13101);
            // 
            // mark2ExtraBox
            // 
            this.structuresExtender.SetAttributeName(this.mark2ExtraBox, DefaultStrings.GetString(13096));
            this.structuresExtender.SetAttributeTypeName(this.mark2ExtraBox, DefaultStrings.GetString(12790));
            this.structuresExtender.SetBindPropertyName(this.mark2ExtraBox, DefaultStrings.GetString(12781));
            this.mark2ExtraBox.Location = new System.Drawing.Point(341, 41);
            this.mark2ExtraBox.Name = DefaultStrings.GetString(13085);
            this.mark2ExtraBox.Size = new System.Drawing.Size(70, 20);
            this.mark2ExtraBox.TabIndex = 16;
            // 
            // mark2ExtraCheckBox
            // 
            this.structuresExtender.SetAttributeName(this.mark2ExtraCheckBox, DefaultStrings.GetString(13096));
            this.structuresExtender.SetAttributeTypeName(this.mark2ExtraCheckBox, null);
            this.mark2ExtraCheckBox.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.mark2ExtraCheckBox, null);
            this.mark2ExtraCheckBox.Checked = true;
            this.mark2ExtraCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.mark2ExtraCheckBox, true);
            this.mark2ExtraCheckBox.Location = new System.Drawing.Point(320, 43);
            this.mark2ExtraCheckBox.Name = DefaultStrings.GetString(13078);
            this.mark2ExtraCheckBox.Size = new System.Drawing.Size(15, 14);
            this.mark2ExtraCheckBox.TabIndex = 14;
            this.mark2ExtraCheckBox.UseVisualStyleBackColor = true;
            // 
            // mark2ExtraLabel
            // 
            this.structuresExtender.SetAttributeName(this.mark2ExtraLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.mark2ExtraLabel, null);
            this.mark2ExtraLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.mark2ExtraLabel, null);
            this.mark2ExtraLabel.Location = new System.Drawing.Point(288, 43);
            this.mark2ExtraLabel.Name = DefaultStrings.GetString(13070);
            this.mark2ExtraLabel.Size = new System.Drawing.Size(25, 13);
            this.mark2ExtraLabel.TabIndex = 12;
            this.mark2ExtraLabel.Text = DefaultStrings.GetString(13062);
            // 
            // mark3ExtraBox
            // 
            this.structuresExtender.SetAttributeName(this.mark3ExtraBox, DefaultStrings.GetString(13057));
            this.structuresExtender.SetAttributeTypeName(this.mark3ExtraBox, DefaultStrings.GetString(12790));
            this.structuresExtender.SetBindPropertyName(this.mark3ExtraBox, DefaultStrings.GetString(12781));
            this.mark3ExtraBox.Location = new System.Drawing.Point(220, 198);
            this.mark3ExtraBox.Name = DefaultStrings.GetString(13302);
            this.mark3ExtraBox.Size = new System.Drawing.Size(70, 20);
            this.mark3ExtraBox.TabIndex = 11;
            // 
            // mark3SuffixExtraBox
            // 
            this.structuresExtender.SetAttributeName(this.mark3SuffixExtraBox, DefaultStrings.GetString(13295));
            this.structuresExtender.SetAttributeTypeName(this.mark3SuffixExtraBox, DefaultStrings.GetString(12790));
            this.structuresExtender.SetBindPropertyName(this.mark3SuffixExtraBox, DefaultStrings.GetString(12781));
            this.mark3SuffixExtraBox.Location = new System.Drawing.Point(78, 197);
            this.mark3SuffixExtraBox.Name = DefaultStrings.GetString(13284);
            this.mark3SuffixExtraBox.Size = new System.Drawing.Size(70, 20);
            this.mark3SuffixExtraBox.TabIndex = 10;
            // 
            // mark3ExtraCheckBox
            // 
            this.structuresExtender.SetAttributeName(this.mark3ExtraCheckBox, DefaultStrings.GetString(13057));
            this.structuresExtender.SetAttributeTypeName(this.mark3ExtraCheckBox, null);
            this.mark3ExtraCheckBox.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.mark3ExtraCheckBox, null);
            this.mark3ExtraCheckBox.Checked = true;
            this.mark3ExtraCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.mark3ExtraCheckBox, true);
            this.mark3ExtraCheckBox.Location = new System.Drawing.Point(199, 198);
            this.mark3ExtraCheckBox.Name = DefaultStrings.GetString(13277);
            this.mark3ExtraCheckBox.Size = new System.Drawing.Size(15, 14);
            this.mark3ExtraCheckBox.TabIndex = 9;
            this.mark3ExtraCheckBox.UseVisualStyleBackColor = true;
            // 
            // mark3SuffixCheckBox
            // 
            this.structuresExtender.SetAttributeName(this.mark3SuffixCheckBox, DefaultStrings.GetString(13295));
            this.structuresExtender.SetAttributeTypeName(this.mark3SuffixCheckBox, null);
            this.mark3SuffixCheckBox.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.mark3SuffixCheckBox, null);
            this.mark3SuffixCheckBox.Checked = true;
            this.mark3SuffixCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.mark3SuffixCheckBox, true);
            this.mark3SuffixCheckBox.Location = new System.Drawing.Point(57, 199);
            this.mark3SuffixCheckBox.Name = DefaultStrings.GetString(13267);
            this.mark3SuffixCheckBox.Size = new System.Drawing.Size(15, 14);
            this.mark3SuffixCheckBox.TabIndex = 8;
            this.mark3SuffixCheckBox.UseVisualStyleBackColor = true;
            // 
            // mark2ItemsLabel
            // 
            this.structuresExtender.SetAttributeName(this.mark2ItemsLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.mark2ItemsLabel, null);
            this.mark2ItemsLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.mark2ItemsLabel, null);
            this.mark2ItemsLabel.Location = new System.Drawing.Point(167, 199);
            this.mark2ItemsLabel.Name = DefaultStrings.GetString(13257);
            this.mark2ItemsLabel.Size = new System.Drawing.Size(26, 13);
            this.mark2ItemsLabel.TabIndex = 7;
            this.mark2ItemsLabel.Text = DefaultStrings.GetString(13250);
            // 
            // mark3ItemsLabel
            // 
            this.structuresExtender.SetAttributeName(this.mark3ItemsLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.mark3ItemsLabel, null);
            this.mark3ItemsLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.mark3ItemsLabel, null);
            this.mark3ItemsLabel.Location = new System.Drawing.Point(25, 199);
            this.mark3ItemsLabel.Name = DefaultStrings.GetString(13245);
            this.mark3ItemsLabel.Size = new System.Drawing.Size(26, 13);
            this.mark3ItemsLabel.TabIndex = 6;
            this.mark3ItemsLabel.Text = DefaultStrings.GetString(13238);
            // 
            // cb2Combo
            // 
            this.structuresExtender.SetAttributeName(this.cb2Combo, DefaultStrings.GetString(13233));
            this.structuresExtender.SetAttributeTypeName(this.cb2Combo, DefaultStrings.GetString(12671));
            this.cb2Combo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cb2Combo.BackColor = System.Drawing.Color.Transparent;
            this.cb2Combo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.structuresExtender.SetBindPropertyName(this.cb2Combo, DefaultStrings.GetString(12663));
            this.cb2Combo.DefaultValue = "";
            this.cb2Combo.HoverColor = System.Drawing.Color.DodgerBlue;
            this.cb2Combo.ImageList = this.cb2Images;
            this.cb2Combo.Location = new System.Drawing.Point(417, 19);
            this.cb2Combo.MaximumSize = new System.Drawing.Size(5000, 5000);
            this.cb2Combo.MinimumSize = new System.Drawing.Size(232, 157);
            this.cb2Combo.Name = DefaultStrings.GetString(13218);
            this.cb2Combo.SelectedIndex = -1;
            this.cb2Combo.SelectedItem = null;
            this.cb2Combo.Size = new System.Drawing.Size(232, 157);
            this.cb2Combo.TabIndex = 3;
            this.cb2Combo.ToolTipText = "";
            this.cb2Combo.ImageListComboBoxSelectedIndexChanged += new System.EventHandler(this.Cb2Changed);
            // 
            // cb2Images
            // 
            this.cb2Images.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.cb2Images.ImageSize = new System.Drawing.Size(212, 151);
            this.cb2Images.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // cb2EnableCheckBox
            // 
            this.structuresExtender.SetAttributeName(this.cb2EnableCheckBox, DefaultStrings.GetString(13233));
            this.structuresExtender.SetAttributeTypeName(this.cb2EnableCheckBox, null);
            this.cb2EnableCheckBox.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.cb2EnableCheckBox, null);
            this.cb2EnableCheckBox.Checked = true;
            this.cb2EnableCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.cb2EnableCheckBox, true);
            this.cb2EnableCheckBox.Location = new System.Drawing.Point(396, 19);
            this.cb2EnableCheckBox.Name = DefaultStrings.GetString(13202);
            this.cb2EnableCheckBox.Size = new System.Drawing.Size(15, 14);
            this.cb2EnableCheckBox.TabIndex = 2;
            this.cb2EnableCheckBox.UseVisualStyleBackColor = true;
            // 
            // cb1EnableCheckBox
            // 
            this.structuresExtender.SetAttributeName(this.cb1EnableCheckBox, DefaultStrings.GetString(13192));
            this.structuresExtender.SetAttributeTypeName(this.cb1EnableCheckBox, null);
            this.cb1EnableCheckBox.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.cb1EnableCheckBox, null);
            this.cb1EnableCheckBox.Checked = true;
            this.cb1EnableCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.cb1EnableCheckBox, true);
            this.cb1EnableCheckBox.Location = new System.Drawing.Point(5, 19);
            this.cb1EnableCheckBox.Name = DefaultStrings.GetString(12922);
            this.cb1EnableCheckBox.Size = new System.Drawing.Size(15, 14);
            this.cb1EnableCheckBox.TabIndex = 1;
            this.cb1EnableCheckBox.UseVisualStyleBackColor = true;
            // 
            // cb1Combo
            // 
            this.structuresExtender.SetAttributeName(this.cb1Combo, DefaultStrings.GetString(13192));
            this.structuresExtender.SetAttributeTypeName(this.cb1Combo, DefaultStrings.GetString(12671));
            this.cb1Combo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cb1Combo.BackColor = System.Drawing.Color.Transparent;
            this.cb1Combo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.structuresExtender.SetBindPropertyName(this.cb1Combo, DefaultStrings.GetString(12663));
            this.cb1Combo.DefaultValue = "";
            this.cb1Combo.HoverColor = System.Drawing.Color.DodgerBlue;
            this.cb1Combo.ImageList = this.cb1Images;
            this.cb1Combo.Location = new System.Drawing.Point(28, 19);
            this.cb1Combo.MaximumSize = new System.Drawing.Size(5000, 5000);
            this.cb1Combo.MinimumSize = new System.Drawing.Size(223, 168);
            this.cb1Combo.Name = DefaultStrings.GetString(12913);
            this.cb1Combo.SelectedIndex = 0;
            this.cb1Combo.SelectedItem = resources.GetObject(DefaultStrings.GetString(12898));
            this.cb1Combo.Size = new System.Drawing.Size(223, 168);
            this.cb1Combo.TabIndex = 0;
            this.cb1Combo.ToolTipText = "";
            this.cb1Combo.ImageListComboBoxSelectedIndexChanged += new System.EventHandler(this.Cb1Changed);
            // 
            // cb1Images
            // 
            this.cb1Images.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(DefaultStrings.GetString(12870))));
            this.cb1Images.TransparentColor = System.Drawing.Color.Transparent;
            this.cb1Images.Images.SetKeyName(0, DefaultStrings.GetString(12845));
            this.cb1Images.Images.SetKeyName(1, DefaultStrings.GetString(12832));
            this.cb1Images.Images.SetKeyName(2, DefaultStrings.GetString(12819));
            this.cb1Images.Images.SetKeyName(3, DefaultStrings.GetString(12806));
            this.cb1Images.Images.SetKeyName(4, DefaultStrings.GetString(13049));
            this.cb1Images.Images.SetKeyName(5, DefaultStrings.GetString(13036));
            // 
            // lineTab
            // 
            this.structuresExtender.SetAttributeName(this.lineTab, null);
            this.structuresExtender.SetAttributeTypeName(this.lineTab, null);
            this.structuresExtender.SetBindPropertyName(this.lineTab, null);
            this.lineTab.Controls.Add(this.mark3PictureBox);
            this.lineTab.Controls.Add(this.mark3ExtraValueBox);
            this.lineTab.Controls.Add(this.mark3ExtraValueCheckBox);
            this.lineTab.Controls.Add(this.lineNameComboBox);
            this.lineTab.Controls.Add(this.mark3ColorLabel);
            this.lineTab.Controls.Add(this.mark1SpacingCombo);
            this.lineTab.Controls.Add(this.mark1SpacingLabel);
            this.lineTab.Controls.Add(this.mark2Combo3);
            this.lineTab.Controls.Add(this.mark2SpacingLabel);
            this.lineTab.Controls.Add(this.mark2Combo2);
            this.lineTab.Controls.Add(this.mark3SpacingLabel);
            this.lineTab.Controls.Add(this.mark1Combo3);
            this.lineTab.Controls.Add(this.mark2ColorLabel);
            this.lineTab.Controls.Add(this.mark1ColorCombo);
            this.lineTab.Controls.Add(this.mark1ColorLabel);
            this.lineTab.Controls.Add(this.mark2SymbolCombo);
            this.lineTab.Controls.Add(this.mark2SymbolLabel);
            this.lineTab.Controls.Add(this.mark2Combo1);
            this.lineTab.Controls.Add(this.mark3SymbolLabel);
            this.lineTab.Controls.Add(this.mark1Combo1);
            this.lineTab.Controls.Add(this.mark1SymbolLabel);
            this.lineTab.Controls.Add(this.mark3SuffixComboBox);
            this.lineTab.Controls.Add(this.mark1SeparatorCheckBox);
            this.lineTab.Controls.Add(this.mark1LeadCheckBox);
            this.lineTab.Controls.Add(this.mark1LeadCombo);
            this.lineTab.Controls.Add(this.mark3RotateOptionCheckBox);
            this.lineTab.Controls.Add(this.lineNameTextBox);
            this.lineTab.Controls.Add(this.mark3LeadCheckBox);
            this.lineTab.Controls.Add(this.mark2LeadCombo);
            this.lineTab.Controls.Add(this.mark2LeadLabel);
            this.lineTab.Controls.Add(this.mark2ClearButton);
            this.lineTab.Controls.Add(this.mark3ClearButton);
            this.lineTab.Controls.Add(this.mark2SuffixCombo);
            this.lineTab.Controls.Add(this.mark2SuffixCheckBox);
            this.lineTab.Controls.Add(this.mark1MoveUpButton);
            this.lineTab.Controls.Add(this.pulloutButton);
            this.lineTab.Controls.Add(this.lengthListBox);
            this.lineTab.Controls.Add(this.mark3ItemsBox);
            this.lineTab.Controls.Add(this.mark2PrefixCombo);
            this.lineTab.Controls.Add(this.mark2SeparatorCheckBox);
            this.lineTab.Controls.Add(this.mark3SeparatorCheckBox);
            this.lineTab.Controls.Add(this.mark3PrefixCombo);
            this.lineTab.Controls.Add(this.mark1ExtraCheckBox);
            this.lineTab.Controls.Add(this.mark1SuffixCheckBox);
            this.lineTab.Controls.Add(this.mark1SuffixCombo);
            this.lineTab.Controls.Add(this.mark1SuffixBox);
            this.lineTab.Controls.Add(this.mark1SuffixLabel);
            this.lineTab.Controls.Add(this.mark3MoveUpButton);
            this.lineTab.Controls.Add(this.mark3MoveDownButton);
            this.lineTab.Controls.Add(this.mark1PrefixCombo);
            this.lineTab.Controls.Add(this.mark1PrefixCheckBox);
            this.lineTab.Controls.Add(this.mark2MoveUpButton);
            this.lineTab.Controls.Add(this.mark2MoveDownButton);
            this.lineTab.Controls.Add(this.mark2List);
            this.lineTab.Controls.Add(this.mark2ItemsBox);
            this.lineTab.Controls.Add(this.mark1RotateCheckBox);
            this.lineTab.Controls.Add(this.mark1Combo);
            this.lineTab.Controls.Add(this.mark1OptionCheckBox);
            this.lineTab.Controls.Add(this.mark1ValueCheckBox);
            this.lineTab.Controls.Add(this.mark3Combo);
            this.lineTab.Controls.Add(this.mark1ValueLabel);
            this.lineTab.Controls.Add(this.mark1ExtraLabel);
            this.lineTab.Controls.Add(this.mark1RotateLabel);
            this.lineTab.Controls.Add(this.prefixCheckBox);
            this.lineTab.Controls.Add(this.mark2Combo);
            this.lineTab.Controls.Add(this.mark1Text);
            this.lineTab.Controls.Add(this.prefixLabel);
            this.lineTab.Controls.Add(this.mark1AddButton);
            this.lineTab.Controls.Add(this.mark1RemoveButton);
            this.lineTab.Controls.Add(this.mark2AddButton);
            this.lineTab.Controls.Add(this.mark2RemoveButton);
            this.lineTab.Controls.Add(this.mark1List);
            this.lineTab.Controls.Add(this.mark1ItemsList);
            this.lineTab.Controls.Add(this.availableItemsLabel);
            this.lineTab.Controls.Add(this.selectedItemsLabel);
            this.lineTab.Controls.Add(this.mark1ItemsLabel);
            this.lineTab.Controls.Add(this.mark2ListLabel);
            this.lineTab.Controls.Add(this.mark3ListLabel);
            this.lineTab.Controls.Add(this.mark1TextLabel);
            this.lineTab.Controls.Add(this.mark1TextCombo);
            this.lineTab.Controls.Add(this.mark1TextCheckBox);
            this.lineTab.Location = new System.Drawing.Point(4, 22);
            this.lineTab.Name = DefaultStrings.GetString(13023);
            this.lineTab.Size = new System.Drawing.Size(744, 411);
            this.lineTab.TabIndex = 4;
            this.lineTab.Text = DefaultStrings.GetString(13010);
            this.lineTab.UseVisualStyleBackColor = true;
            // 
            // mark3PictureBox
            // 
            this.structuresExtender.SetAttributeName(this.mark3PictureBox, null);
            this.structuresExtender.SetAttributeTypeName(this.mark3PictureBox, null);
            this.structuresExtender.SetBindPropertyName(this.mark3PictureBox, null);
            this.mark3PictureBox.Image = ((System.Drawing.Image)(resources.GetObject(DefaultStrings.GetString(12999))));
            this.mark3PictureBox.Location = new System.Drawing.Point(561, 385);
            this.mark3PictureBox.Name = DefaultStrings.GetString(12981);
            this.mark3PictureBox.Size = new System.Drawing.Size(129, 23);
            this.mark3PictureBox.TabIndex = 82;
            this.mark3PictureBox.TabStop = false;
            // 
            // mark3ExtraValueBox
            // 
            this.structuresExtender.SetAttributeName(this.mark3ExtraValueBox, DefaultStrings.GetString(12969));
            this.structuresExtender.SetAttributeTypeName(this.mark3ExtraValueBox, DefaultStrings.GetString(12790));
            this.structuresExtender.SetBindPropertyName(this.mark3ExtraValueBox, DefaultStrings.GetString(12781));
            this.mark3ExtraValueBox.Location = new System.Drawing.Point(622, 360);
            this.mark3ExtraValueBox.Name = DefaultStrings.GetString(12959);
            this.mark3ExtraValueBox.Size = new System.Drawing.Size(70, 20);
            this.mark3ExtraValueBox.TabIndex = 81;
            // 
            // mark3ExtraValueCheckBox
            // 
            this.structuresExtender.SetAttributeName(this.mark3ExtraValueCheckBox, DefaultStrings.GetString(12969));
            this.structuresExtender.SetAttributeTypeName(this.mark3ExtraValueCheckBox, null);
            this.mark3ExtraValueCheckBox.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.mark3ExtraValueCheckBox, null);
            this.mark3ExtraValueCheckBox.Checked = true;
            this.mark3ExtraValueCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.mark3ExtraValueCheckBox, true);
            this.mark3ExtraValueCheckBox.Location = new System.Drawing.Point(602, 362);
            this.mark3ExtraValueCheckBox.Name = DefaultStrings.GetString(12945);
            this.mark3ExtraValueCheckBox.Size = new System.Drawing.Size(15, 14);
            this.mark3ExtraValueCheckBox.TabIndex = 80;
            this.mark3ExtraValueCheckBox.UseVisualStyleBackColor = true;
            // 
            // lineNameComboBox
            // 
            this.structuresExtender.SetAttributeName(this.lineNameComboBox, null);
            this.structuresExtender.SetAttributeTypeName(this.lineNameComboBox, null);
            this.structuresExtender.SetBindPropertyName(this.lineNameComboBox, null);
            this.lineNameComboBox.FormattingEnabled = true;
            this.lineNameComboBox.Items.AddRange(new object[] {
            DefaultStrings.GetString(12930),
            DefaultStrings.GetString(15741),
            DefaultStrings.GetString(15736),
            DefaultStrings.GetString(15731),
            DefaultStrings.GetString(15726),
            DefaultStrings.GetString(15722),
            DefaultStrings.GetString(15717),
            DefaultStrings.GetString(15712),
            DefaultStrings.GetString(15707),
            DefaultStrings.GetString(15701)});
            this.lineNameComboBox.Location = new System.Drawing.Point(629, 332);
            this.lineNameComboBox.Name = DefaultStrings.GetString(15694);
            this.lineNameComboBox.Size = new System.Drawing.Size(63, 21);
            this.lineNameComboBox.TabIndex = 79;
            this.lineNameComboBox.SelectedIndexChanged += new System.EventHandler(this.OnLineNameChanged);
            // 
            // mark3ColorLabel
            // 
            this.structuresExtender.SetAttributeName(this.mark3ColorLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.mark3ColorLabel, null);
            this.mark3ColorLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.mark3ColorLabel, null);
            this.mark3ColorLabel.Location = new System.Drawing.Point(558, 335);
            this.mark3ColorLabel.Name = DefaultStrings.GetString(15675);
            this.mark3ColorLabel.Size = new System.Drawing.Size(72, 13);
            this.mark3ColorLabel.TabIndex = 78;
            this.mark3ColorLabel.Text = DefaultStrings.GetString(15657);
            // 
            // mark1SpacingCombo
            // 
            this.structuresExtender.SetAttributeName(this.mark1SpacingCombo, null);
            this.structuresExtender.SetAttributeTypeName(this.mark1SpacingCombo, null);
            this.structuresExtender.SetBindPropertyName(this.mark1SpacingCombo, null);
            this.mark1SpacingCombo.FormattingEnabled = true;
            this.mark1SpacingCombo.Items.AddRange(new object[] {
            DefaultStrings.GetString(15642),
            DefaultStrings.GetString(15638),
            DefaultStrings.GetString(15630),
            DefaultStrings.GetString(15624),
            DefaultStrings.GetString(15871),
            DefaultStrings.GetString(15864),
            DefaultStrings.GetString(15854),
            DefaultStrings.GetString(15846)});
            this.mark1SpacingCombo.Location = new System.Drawing.Point(477, 360);
            this.mark1SpacingCombo.Name = DefaultStrings.GetString(15838);
            this.mark1SpacingCombo.Size = new System.Drawing.Size(74, 21);
            this.mark1SpacingCombo.TabIndex = 77;
            this.mark1SpacingCombo.SelectedIndexChanged += new System.EventHandler(this.OnCombo8Changed);
            // 
            // mark1SpacingLabel
            // 
            this.structuresExtender.SetAttributeName(this.mark1SpacingLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.mark1SpacingLabel, null);
            this.mark1SpacingLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.mark1SpacingLabel, null);
            this.mark1SpacingLabel.Location = new System.Drawing.Point(427, 363);
            this.mark1SpacingLabel.Name = DefaultStrings.GetString(15822);
            this.mark1SpacingLabel.Size = new System.Drawing.Size(61, 13);
            this.mark1SpacingLabel.TabIndex = 76;
            this.mark1SpacingLabel.Text = DefaultStrings.GetString(15807);
            // 
            // mark2Combo3
            // 
            this.structuresExtender.SetAttributeName(this.mark2Combo3, null);
            this.structuresExtender.SetAttributeTypeName(this.mark2Combo3, null);
            this.structuresExtender.SetBindPropertyName(this.mark2Combo3, null);
            this.mark2Combo3.FormattingEnabled = true;
            this.mark2Combo3.Items.AddRange(new object[] {
            DefaultStrings.GetString(12930),
            DefaultStrings.GetString(15741),
            DefaultStrings.GetString(15736),
            DefaultStrings.GetString(15731),
            DefaultStrings.GetString(15726),
            DefaultStrings.GetString(15722),
            DefaultStrings.GetString(15717),
            DefaultStrings.GetString(15712),
            DefaultStrings.GetString(15707),
            DefaultStrings.GetString(15701)});
            this.mark2Combo3.Location = new System.Drawing.Point(629, 208);
            this.mark2Combo3.Name = DefaultStrings.GetString(15795);
            this.mark2Combo3.Size = new System.Drawing.Size(63, 21);
            this.mark2Combo3.TabIndex = 75;
            this.mark2Combo3.SelectedIndexChanged += new System.EventHandler(this.OnCombo7Changed);
            // 
            // mark2SpacingLabel
            // 
            this.structuresExtender.SetAttributeName(this.mark2SpacingLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.mark2SpacingLabel, null);
            this.mark2SpacingLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.mark2SpacingLabel, null);
            this.mark2SpacingLabel.Location = new System.Drawing.Point(556, 211);
            this.mark2SpacingLabel.Name = DefaultStrings.GetString(15776);
            this.mark2SpacingLabel.Size = new System.Drawing.Size(72, 13);
            this.mark2SpacingLabel.TabIndex = 74;
            this.mark2SpacingLabel.Text = DefaultStrings.GetString(15657);
            // 
            // mark2Combo2
            // 
            this.structuresExtender.SetAttributeName(this.mark2Combo2, null);
            this.structuresExtender.SetAttributeTypeName(this.mark2Combo2, null);
            this.structuresExtender.SetBindPropertyName(this.mark2Combo2, null);
            this.mark2Combo2.FormattingEnabled = true;
            this.mark2Combo2.Items.AddRange(new object[] {
            DefaultStrings.GetString(15642),
            DefaultStrings.GetString(15638),
            DefaultStrings.GetString(15630),
            DefaultStrings.GetString(15624),
            DefaultStrings.GetString(15871),
            DefaultStrings.GetString(15864),
            DefaultStrings.GetString(15854),
            DefaultStrings.GetString(15846)});
            this.mark2Combo2.Location = new System.Drawing.Point(477, 240);
            this.mark2Combo2.Name = DefaultStrings.GetString(15758);
            this.mark2Combo2.Size = new System.Drawing.Size(74, 21);
            this.mark2Combo2.TabIndex = 73;
            this.mark2Combo2.SelectedIndexChanged += new System.EventHandler(this.OnCombo6Changed);
            // 
            // mark3SpacingLabel
            // 
            this.structuresExtender.SetAttributeName(this.mark3SpacingLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.mark3SpacingLabel, null);
            this.mark3SpacingLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.mark3SpacingLabel, null);
            this.mark3SpacingLabel.Location = new System.Drawing.Point(427, 243);
            this.mark3SpacingLabel.Name = DefaultStrings.GetString(15486);
            this.mark3SpacingLabel.Size = new System.Drawing.Size(61, 13);
            this.mark3SpacingLabel.TabIndex = 72;
            this.mark3SpacingLabel.Text = DefaultStrings.GetString(15807);
            // 
            // mark1Combo3
            // 
            this.structuresExtender.SetAttributeName(this.mark1Combo3, null);
            this.structuresExtender.SetAttributeTypeName(this.mark1Combo3, null);
            this.structuresExtender.SetBindPropertyName(this.mark1Combo3, null);
            this.mark1Combo3.FormattingEnabled = true;
            this.mark1Combo3.Items.AddRange(new object[] {
            DefaultStrings.GetString(12930),
            DefaultStrings.GetString(15741),
            DefaultStrings.GetString(15736),
            DefaultStrings.GetString(15731),
            DefaultStrings.GetString(15726),
            DefaultStrings.GetString(15722),
            DefaultStrings.GetString(15717),
            DefaultStrings.GetString(15712),
            DefaultStrings.GetString(15707),
            DefaultStrings.GetString(15701)});
            this.mark1Combo3.Location = new System.Drawing.Point(629, 84);
            this.mark1Combo3.Name = DefaultStrings.GetString(15471);
            this.mark1Combo3.Size = new System.Drawing.Size(63, 21);
            this.mark1Combo3.TabIndex = 71;
            this.mark1Combo3.SelectedIndexChanged += new System.EventHandler(this.OnCombo5Changed);
            // 
            // mark2ColorLabel
            // 
            this.structuresExtender.SetAttributeName(this.mark2ColorLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.mark2ColorLabel, null);
            this.mark2ColorLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.mark2ColorLabel, null);
            this.mark2ColorLabel.Location = new System.Drawing.Point(558, 87);
            this.mark2ColorLabel.Name = DefaultStrings.GetString(15452);
            this.mark2ColorLabel.Size = new System.Drawing.Size(72, 13);
            this.mark2ColorLabel.TabIndex = 70;
            this.mark2ColorLabel.Text = DefaultStrings.GetString(15657);
            // 
            // mark1ColorCombo
            // 
            this.structuresExtender.SetAttributeName(this.mark1ColorCombo, null);
            this.structuresExtender.SetAttributeTypeName(this.mark1ColorCombo, null);
            this.structuresExtender.SetBindPropertyName(this.mark1ColorCombo, null);
            this.mark1ColorCombo.FormattingEnabled = true;
            this.mark1ColorCombo.Items.AddRange(new object[] {
            DefaultStrings.GetString(15642),
            DefaultStrings.GetString(15638),
            DefaultStrings.GetString(15630),
            DefaultStrings.GetString(15624),
            DefaultStrings.GetString(15871),
            DefaultStrings.GetString(15864),
            DefaultStrings.GetString(15854),
            DefaultStrings.GetString(15846)});
            this.mark1ColorCombo.Location = new System.Drawing.Point(477, 115);
            this.mark1ColorCombo.Name = DefaultStrings.GetString(15434);
            this.mark1ColorCombo.Size = new System.Drawing.Size(74, 21);
            this.mark1ColorCombo.TabIndex = 69;
            this.mark1ColorCombo.SelectedIndexChanged += new System.EventHandler(this.OnCombo4Changed);
            // 
            // mark1ColorLabel
            // 
            this.structuresExtender.SetAttributeName(this.mark1ColorLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.mark1ColorLabel, null);
            this.mark1ColorLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.mark1ColorLabel, null);
            this.mark1ColorLabel.Location = new System.Drawing.Point(427, 118);
            this.mark1ColorLabel.Name = DefaultStrings.GetString(15418);
            this.mark1ColorLabel.Size = new System.Drawing.Size(61, 13);
            this.mark1ColorLabel.TabIndex = 68;
            this.mark1ColorLabel.Text = DefaultStrings.GetString(15807);
            // 
            // mark2SymbolCombo
            // 
            this.structuresExtender.SetAttributeName(this.mark2SymbolCombo, null);
            this.structuresExtender.SetAttributeTypeName(this.mark2SymbolCombo, null);
            this.structuresExtender.SetBindPropertyName(this.mark2SymbolCombo, null);
            this.mark2SymbolCombo.FormattingEnabled = true;
            this.mark2SymbolCombo.Items.AddRange(new object[] {
            DefaultStrings.GetString(15403),
            DefaultStrings.GetString(15388),
            DefaultStrings.GetString(15380),
            DefaultStrings.GetString(15372),
            DefaultStrings.GetString(15365),
            DefaultStrings.GetString(15606)});
            this.mark2SymbolCombo.Location = new System.Drawing.Point(477, 332);
            this.mark2SymbolCombo.Name = DefaultStrings.GetString(15596);
            this.mark2SymbolCombo.Size = new System.Drawing.Size(74, 21);
            this.mark2SymbolCombo.TabIndex = 67;
            this.mark2SymbolCombo.SelectedIndexChanged += new System.EventHandler(this.OnCombo3Changed);
            // 
            // mark2SymbolLabel
            // 
            this.structuresExtender.SetAttributeName(this.mark2SymbolLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.mark2SymbolLabel, null);
            this.mark2SymbolLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.mark2SymbolLabel, null);
            this.mark2SymbolLabel.Location = new System.Drawing.Point(427, 335);
            this.mark2SymbolLabel.Name = DefaultStrings.GetString(15581);
            this.mark2SymbolLabel.Size = new System.Drawing.Size(53, 13);
            this.mark2SymbolLabel.TabIndex = 66;
            this.mark2SymbolLabel.Text = DefaultStrings.GetString(15567);
            // 
            // mark2Combo1
            // 
            this.structuresExtender.SetAttributeName(this.mark2Combo1, null);
            this.structuresExtender.SetAttributeTypeName(this.mark2Combo1, null);
            this.structuresExtender.SetBindPropertyName(this.mark2Combo1, null);
            this.mark2Combo1.FormattingEnabled = true;
            this.mark2Combo1.Items.AddRange(new object[] {
            DefaultStrings.GetString(15403),
            DefaultStrings.GetString(15388),
            DefaultStrings.GetString(15380),
            DefaultStrings.GetString(15372),
            DefaultStrings.GetString(15365),
            DefaultStrings.GetString(15606)});
            this.mark2Combo1.Location = new System.Drawing.Point(477, 208);
            this.mark2Combo1.Name = DefaultStrings.GetString(15556);
            this.mark2Combo1.Size = new System.Drawing.Size(74, 21);
            this.mark2Combo1.TabIndex = 65;
            this.mark2Combo1.SelectedIndexChanged += new System.EventHandler(this.OnCombo2Changed);
            // 
            // mark3SymbolLabel
            // 
            this.structuresExtender.SetAttributeName(this.mark3SymbolLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.mark3SymbolLabel, null);
            this.mark3SymbolLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.mark3SymbolLabel, null);
            this.mark3SymbolLabel.Location = new System.Drawing.Point(427, 211);
            this.mark3SymbolLabel.Name = DefaultStrings.GetString(15541);
            this.mark3SymbolLabel.Size = new System.Drawing.Size(53, 13);
            this.mark3SymbolLabel.TabIndex = 64;
            this.mark3SymbolLabel.Text = DefaultStrings.GetString(15567);
            // 
            // mark1Combo1
            // 
            this.structuresExtender.SetAttributeName(this.mark1Combo1, null);
            this.structuresExtender.SetAttributeTypeName(this.mark1Combo1, null);
            this.structuresExtender.SetBindPropertyName(this.mark1Combo1, null);
            this.mark1Combo1.FormattingEnabled = true;
            this.mark1Combo1.Items.AddRange(new object[] {
            DefaultStrings.GetString(15403),
            DefaultStrings.GetString(15388),
            DefaultStrings.GetString(15380),
            DefaultStrings.GetString(15372),
            DefaultStrings.GetString(15365),
            DefaultStrings.GetString(15606)});
            this.mark1Combo1.Location = new System.Drawing.Point(477, 84);
            this.mark1Combo1.Name = DefaultStrings.GetString(15527);
            this.mark1Combo1.Size = new System.Drawing.Size(74, 21);
            this.mark1Combo1.TabIndex = 63;
            this.mark1Combo1.SelectedIndexChanged += new System.EventHandler(this.OnCombo1Changed);
            // 
            // mark1SymbolLabel
            // 
            this.structuresExtender.SetAttributeName(this.mark1SymbolLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.mark1SymbolLabel, null);
            this.mark1SymbolLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.mark1SymbolLabel, null);
            this.mark1SymbolLabel.Location = new System.Drawing.Point(427, 87);
            this.mark1SymbolLabel.Name = DefaultStrings.GetString(15512);
            this.mark1SymbolLabel.Size = new System.Drawing.Size(53, 13);
            this.mark1SymbolLabel.TabIndex = 61;
            this.mark1SymbolLabel.Text = DefaultStrings.GetString(15567);
            // 
            // mark3SuffixComboBox
            // 
            this.structuresExtender.SetAttributeName(this.mark3SuffixComboBox, DefaultStrings.GetString(15498));
            this.structuresExtender.SetAttributeTypeName(this.mark3SuffixComboBox, DefaultStrings.GetString(16251));
            this.structuresExtender.SetBindPropertyName(this.mark3SuffixComboBox, DefaultStrings.GetString(12781));
            this.mark3SuffixComboBox.FormattingEnabled = true;
            this.mark3SuffixComboBox.Location = new System.Drawing.Point(571, 301);
            this.mark3SuffixComboBox.Name = DefaultStrings.GetString(16244);
            this.mark3SuffixComboBox.Size = new System.Drawing.Size(121, 21);
            this.mark3SuffixComboBox.TabIndex = 60;
            // 
            // mark1SeparatorCheckBox
            // 
            this.structuresExtender.SetAttributeName(this.mark1SeparatorCheckBox, DefaultStrings.GetString(15498));
            this.structuresExtender.SetAttributeTypeName(this.mark1SeparatorCheckBox, null);
            this.mark1SeparatorCheckBox.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.mark1SeparatorCheckBox, null);
            this.mark1SeparatorCheckBox.Checked = true;
            this.mark1SeparatorCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.mark1SeparatorCheckBox, true);
            this.mark1SeparatorCheckBox.Location = new System.Drawing.Point(550, 304);
            this.mark1SeparatorCheckBox.Name = DefaultStrings.GetString(16225);
            this.mark1SeparatorCheckBox.Size = new System.Drawing.Size(15, 14);
            this.mark1SeparatorCheckBox.TabIndex = 59;
            this.mark1SeparatorCheckBox.UseVisualStyleBackColor = true;
            // 
            // mark1LeadCheckBox
            // 
            this.structuresExtender.SetAttributeName(this.mark1LeadCheckBox, DefaultStrings.GetString(16205));
            this.structuresExtender.SetAttributeTypeName(this.mark1LeadCheckBox, null);
            this.mark1LeadCheckBox.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.mark1LeadCheckBox, null);
            this.mark1LeadCheckBox.Checked = true;
            this.mark1LeadCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.mark1LeadCheckBox, true);
            this.mark1LeadCheckBox.Location = new System.Drawing.Point(550, 273);
            this.mark1LeadCheckBox.Name = DefaultStrings.GetString(16191);
            this.mark1LeadCheckBox.Size = new System.Drawing.Size(15, 14);
            this.mark1LeadCheckBox.TabIndex = 58;
            this.mark1LeadCheckBox.UseVisualStyleBackColor = true;
            // 
            // mark1LeadCombo
            // 
            this.structuresExtender.SetAttributeName(this.mark1LeadCombo, DefaultStrings.GetString(16205));
            this.structuresExtender.SetAttributeTypeName(this.mark1LeadCombo, DefaultStrings.GetString(12671));
            this.structuresExtender.SetBindPropertyName(this.mark1LeadCombo, DefaultStrings.GetString(12663));
            this.mark1LeadCombo.FormattingEnabled = true;
            this.mark1LeadCombo.Items.AddRange(new object[] {
            DefaultStrings.GetString(16172),
            DefaultStrings.GetString(16164),
            DefaultStrings.GetString(16142)});
            this.mark1LeadCombo.Location = new System.Drawing.Point(571, 270);
            this.mark1LeadCombo.Name = DefaultStrings.GetString(16376);
            this.mark1LeadCombo.Size = new System.Drawing.Size(121, 21);
            this.mark1LeadCombo.TabIndex = 57;
            // 
            // mark3RotateOptionCheckBox
            // 
            this.structuresExtender.SetAttributeName(this.mark3RotateOptionCheckBox, DefaultStrings.GetString(16358));
            this.structuresExtender.SetAttributeTypeName(this.mark3RotateOptionCheckBox, null);
            this.mark3RotateOptionCheckBox.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.mark3RotateOptionCheckBox, null);
            this.mark3RotateOptionCheckBox.Checked = true;
            this.mark3RotateOptionCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.mark3RotateOptionCheckBox, true);
            this.mark3RotateOptionCheckBox.Location = new System.Drawing.Point(692, 391);
            this.mark3RotateOptionCheckBox.Name = DefaultStrings.GetString(16347);
            this.mark3RotateOptionCheckBox.Size = new System.Drawing.Size(15, 14);
            this.mark3RotateOptionCheckBox.TabIndex = 56;
            this.mark3RotateOptionCheckBox.UseVisualStyleBackColor = true;
            this.mark3RotateOptionCheckBox.Visible = false;
            // 
            // lineNameTextBox
            // 
            this.structuresExtender.SetAttributeName(this.lineNameTextBox, DefaultStrings.GetString(16358));
            this.structuresExtender.SetAttributeTypeName(this.lineNameTextBox, DefaultStrings.GetString(16251));
            this.structuresExtender.SetBindPropertyName(this.lineNameTextBox, DefaultStrings.GetString(12781));
            this.lineNameTextBox.Location = new System.Drawing.Point(714, 388);
            this.lineNameTextBox.Name = DefaultStrings.GetString(16331);
            this.lineNameTextBox.Size = new System.Drawing.Size(25, 20);
            this.lineNameTextBox.TabIndex = 55;
            this.lineNameTextBox.Visible = false;
            // 
            // mark3LeadCheckBox
            // 
            this.structuresExtender.SetAttributeName(this.mark3LeadCheckBox, DefaultStrings.GetString(16316));
            this.structuresExtender.SetAttributeTypeName(this.mark3LeadCheckBox, null);
            this.mark3LeadCheckBox.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.mark3LeadCheckBox, null);
            this.mark3LeadCheckBox.Checked = true;
            this.mark3LeadCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.mark3LeadCheckBox, true);
            this.mark3LeadCheckBox.Location = new System.Drawing.Point(447, 304);
            this.mark3LeadCheckBox.Name = DefaultStrings.GetString(16304);
            this.mark3LeadCheckBox.Size = new System.Drawing.Size(15, 14);
            this.mark3LeadCheckBox.TabIndex = 54;
            this.mark3LeadCheckBox.UseVisualStyleBackColor = true;
            // 
            // mark2LeadCombo
            // 
            this.structuresExtender.SetAttributeName(this.mark2LeadCombo, DefaultStrings.GetString(16316));
            this.structuresExtender.SetAttributeTypeName(this.mark2LeadCombo, DefaultStrings.GetString(12671));
            this.structuresExtender.SetBindPropertyName(this.mark2LeadCombo, DefaultStrings.GetString(12663));
            this.mark2LeadCombo.FormattingEnabled = true;
            this.mark2LeadCombo.Items.AddRange(new object[] {
            DefaultStrings.GetString(16287),
            DefaultStrings.GetString(16172)});
            this.mark2LeadCombo.Location = new System.Drawing.Point(468, 301);
            this.mark2LeadCombo.Name = DefaultStrings.GetString(16278);
            this.mark2LeadCombo.Size = new System.Drawing.Size(64, 21);
            this.mark2LeadCombo.TabIndex = 53;
            // 
            // mark2LeadLabel
            // 
            this.structuresExtender.SetAttributeName(this.mark2LeadLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.mark2LeadLabel, null);
            this.mark2LeadLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.mark2LeadLabel, null);
            this.mark2LeadLabel.Location = new System.Drawing.Point(387, 304);
            this.mark2LeadLabel.Name = DefaultStrings.GetString(16262);
            this.mark2LeadLabel.Size = new System.Drawing.Size(60, 13);
            this.mark2LeadLabel.TabIndex = 52;
            this.mark2LeadLabel.Text = DefaultStrings.GetString(15998);
            // 
            // mark2ClearButton
            // 
            this.structuresExtender.SetAttributeName(this.mark2ClearButton, null);
            this.structuresExtender.SetAttributeTypeName(this.mark2ClearButton, null);
            this.structuresExtender.SetBindPropertyName(this.mark2ClearButton, null);
            this.mark2ClearButton.Location = new System.Drawing.Point(377, 355);
            this.mark2ClearButton.Name = DefaultStrings.GetString(15986);
            this.mark2ClearButton.Size = new System.Drawing.Size(44, 23);
            this.mark2ClearButton.TabIndex = 51;
            this.mark2ClearButton.Text = DefaultStrings.GetString(15973);
            this.mark2ClearButton.UseVisualStyleBackColor = true;
            this.mark2ClearButton.Click += new System.EventHandler(this.MoveMark3Down);
            // 
            // mark3ClearButton
            // 
            this.structuresExtender.SetAttributeName(this.mark3ClearButton, null);
            this.structuresExtender.SetAttributeTypeName(this.mark3ClearButton, null);
            this.structuresExtender.SetBindPropertyName(this.mark3ClearButton, null);
            this.mark3ClearButton.Location = new System.Drawing.Point(377, 326);
            this.mark3ClearButton.Name = DefaultStrings.GetString(15963);
            this.mark3ClearButton.Size = new System.Drawing.Size(44, 23);
            this.mark3ClearButton.TabIndex = 50;
            this.mark3ClearButton.Text = DefaultStrings.GetString(15952);
            this.mark3ClearButton.UseVisualStyleBackColor = true;
            this.mark3ClearButton.Click += new System.EventHandler(this.MoveMark3Up);
            // 
            // mark2SuffixCombo
            // 
            this.structuresExtender.SetAttributeName(this.mark2SuffixCombo, DefaultStrings.GetString(15944));
            this.structuresExtender.SetAttributeTypeName(this.mark2SuffixCombo, DefaultStrings.GetString(16251));
            this.structuresExtender.SetBindPropertyName(this.mark2SuffixCombo, DefaultStrings.GetString(12781));
            this.mark2SuffixCombo.FormattingEnabled = true;
            this.mark2SuffixCombo.Location = new System.Drawing.Point(411, 270);
            this.mark2SuffixCombo.Name = DefaultStrings.GetString(15934);
            this.mark2SuffixCombo.Size = new System.Drawing.Size(121, 21);
            this.mark2SuffixCombo.TabIndex = 49;
            // 
            // mark2SuffixCheckBox
            // 
            this.structuresExtender.SetAttributeName(this.mark2SuffixCheckBox, DefaultStrings.GetString(15944));
            this.structuresExtender.SetAttributeTypeName(this.mark2SuffixCheckBox, null);
            this.mark2SuffixCheckBox.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.mark2SuffixCheckBox, null);
            this.mark2SuffixCheckBox.Checked = true;
            this.mark2SuffixCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.mark2SuffixCheckBox, true);
            this.mark2SuffixCheckBox.Location = new System.Drawing.Point(390, 273);
            this.mark2SuffixCheckBox.Name = DefaultStrings.GetString(15920);
            this.mark2SuffixCheckBox.Size = new System.Drawing.Size(15, 14);
            this.mark2SuffixCheckBox.TabIndex = 48;
            this.mark2SuffixCheckBox.UseVisualStyleBackColor = true;
            // 
            // mark1MoveUpButton
            // 
            this.structuresExtender.SetAttributeName(this.mark1MoveUpButton, null);
            this.structuresExtender.SetAttributeTypeName(this.mark1MoveUpButton, null);
            this.structuresExtender.SetBindPropertyName(this.mark1MoveUpButton, null);
            this.mark1MoveUpButton.Location = new System.Drawing.Point(191, 328);
            this.mark1MoveUpButton.Name = DefaultStrings.GetString(15905);
            this.mark1MoveUpButton.Size = new System.Drawing.Size(54, 23);
            this.mark1MoveUpButton.TabIndex = 47;
            this.mark1MoveUpButton.Text = DefaultStrings.GetString(15890);
            this.mark1MoveUpButton.UseVisualStyleBackColor = true;
            this.mark1MoveUpButton.Click += new System.EventHandler(this.RemoveMark3Item);
            // 
            // pulloutButton
            // 
            this.structuresExtender.SetAttributeName(this.pulloutButton, null);
            this.structuresExtender.SetAttributeTypeName(this.pulloutButton, null);
            this.structuresExtender.SetBindPropertyName(this.pulloutButton, null);
            this.pulloutButton.Location = new System.Drawing.Point(191, 299);
            this.pulloutButton.Name = DefaultStrings.GetString(15878);
            this.pulloutButton.Size = new System.Drawing.Size(54, 23);
            this.pulloutButton.TabIndex = 46;
            this.pulloutButton.Text = DefaultStrings.GetString(16122);
            this.pulloutButton.UseVisualStyleBackColor = true;
            this.pulloutButton.Click += new System.EventHandler(this.AddMark3Item);
            // 
            // lengthListBox
            // 
            this.structuresExtender.SetAttributeName(this.lengthListBox, null);
            this.structuresExtender.SetAttributeTypeName(this.lengthListBox, null);
            this.structuresExtender.SetBindPropertyName(this.lengthListBox, null);
            this.lengthListBox.FormattingEnabled = true;
            this.lengthListBox.Location = new System.Drawing.Point(251, 270);
            this.lengthListBox.Name = DefaultStrings.GetString(16113);
            this.lengthListBox.Size = new System.Drawing.Size(120, 108);
            this.lengthListBox.TabIndex = 45;
            this.lengthListBox.SelectedIndexChanged += new System.EventHandler(this.UpdateMark3Combos);
            this.lengthListBox.DoubleClick += new System.EventHandler(this.EditMark3Item);
            // 
            // mark3ItemsBox
            // 
            this.structuresExtender.SetAttributeName(this.mark3ItemsBox, null);
            this.structuresExtender.SetAttributeTypeName(this.mark3ItemsBox, null);
            this.structuresExtender.SetBindPropertyName(this.mark3ItemsBox, null);
            this.mark3ItemsBox.FormattingEnabled = true;
            this.mark3ItemsBox.Location = new System.Drawing.Point(65, 270);
            this.mark3ItemsBox.Name = DefaultStrings.GetString(16095);
            this.mark3ItemsBox.Size = new System.Drawing.Size(120, 108);
            this.mark3ItemsBox.TabIndex = 44;
            this.mark3ItemsBox.SelectedIndexChanged += new System.EventHandler(this.OnPulloutListSelected);
            // 
            // mark2PrefixCombo
            // 
            this.structuresExtender.SetAttributeName(this.mark2PrefixCombo, DefaultStrings.GetString(16078));
            this.structuresExtender.SetAttributeTypeName(this.mark2PrefixCombo, DefaultStrings.GetString(16251));
            this.structuresExtender.SetBindPropertyName(this.mark2PrefixCombo, DefaultStrings.GetString(12781));
            this.mark2PrefixCombo.FormattingEnabled = true;
            this.mark2PrefixCombo.Location = new System.Drawing.Point(571, 177);
            this.mark2PrefixCombo.Name = DefaultStrings.GetString(16063);
            this.mark2PrefixCombo.Size = new System.Drawing.Size(121, 21);
            this.mark2PrefixCombo.TabIndex = 43;
            // 
            // mark2SeparatorCheckBox
            // 
            this.structuresExtender.SetAttributeName(this.mark2SeparatorCheckBox, DefaultStrings.GetString(16078));
            this.structuresExtender.SetAttributeTypeName(this.mark2SeparatorCheckBox, null);
            this.mark2SeparatorCheckBox.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.mark2SeparatorCheckBox, null);
            this.mark2SeparatorCheckBox.Checked = true;
            this.mark2SeparatorCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.mark2SeparatorCheckBox, true);
            this.mark2SeparatorCheckBox.Location = new System.Drawing.Point(550, 180);
            this.mark2SeparatorCheckBox.Name = DefaultStrings.GetString(16044);
            this.mark2SeparatorCheckBox.Size = new System.Drawing.Size(15, 14);
            this.mark2SeparatorCheckBox.TabIndex = 42;
            this.mark2SeparatorCheckBox.UseVisualStyleBackColor = true;
            // 
            // mark3SeparatorCheckBox
            // 
            this.structuresExtender.SetAttributeName(this.mark3SeparatorCheckBox, DefaultStrings.GetString(16024));
            this.structuresExtender.SetAttributeTypeName(this.mark3SeparatorCheckBox, null);
            this.mark3SeparatorCheckBox.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.mark3SeparatorCheckBox, null);
            this.mark3SeparatorCheckBox.Checked = true;
            this.mark3SeparatorCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.mark3SeparatorCheckBox, true);
            this.mark3SeparatorCheckBox.Location = new System.Drawing.Point(550, 149);
            this.mark3SeparatorCheckBox.Name = DefaultStrings.GetString(16010);
            this.mark3SeparatorCheckBox.Size = new System.Drawing.Size(15, 14);
            this.mark3SeparatorCheckBox.TabIndex = 41;
            this.mark3SeparatorCheckBox.UseVisualStyleBackColor = true;
            // 
            // mark3PrefixCombo
            // 
            this.structuresExtender.SetAttributeName(this.mark3PrefixCombo, DefaultStrings.GetString(16024));
            this.structuresExtender.SetAttributeTypeName(this.mark3PrefixCombo, DefaultStrings.GetString(12671));
            this.structuresExtender.SetBindPropertyName(this.mark3PrefixCombo, DefaultStrings.GetString(12663));
            this.mark3PrefixCombo.FormattingEnabled = true;
            this.mark3PrefixCombo.Items.AddRange(new object[] {
            DefaultStrings.GetString(16172),
            DefaultStrings.GetString(16164),
            DefaultStrings.GetString(16142)});
            this.mark3PrefixCombo.Location = new System.Drawing.Point(571, 146);
            this.mark3PrefixCombo.Name = DefaultStrings.GetString(14711);
            this.mark3PrefixCombo.Size = new System.Drawing.Size(121, 21);
            this.mark3PrefixCombo.TabIndex = 40;
            // 
            // mark1ExtraCheckBox
            // 
            this.structuresExtender.SetAttributeName(this.mark1ExtraCheckBox, DefaultStrings.GetString(14693));
            this.structuresExtender.SetAttributeTypeName(this.mark1ExtraCheckBox, null);
            this.mark1ExtraCheckBox.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.mark1ExtraCheckBox, null);
            this.mark1ExtraCheckBox.Checked = true;
            this.mark1ExtraCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.mark1ExtraCheckBox, true);
            this.mark1ExtraCheckBox.Location = new System.Drawing.Point(654, 240);
            this.mark1ExtraCheckBox.Name = DefaultStrings.GetString(14682);
            this.mark1ExtraCheckBox.Size = new System.Drawing.Size(15, 14);
            this.mark1ExtraCheckBox.TabIndex = 39;
            this.mark1ExtraCheckBox.UseVisualStyleBackColor = true;
            this.mark1ExtraCheckBox.Visible = false;
            // 
            // mark1SuffixCheckBox
            // 
            this.structuresExtender.SetAttributeName(this.mark1SuffixCheckBox, DefaultStrings.GetString(14666));
            this.structuresExtender.SetAttributeTypeName(this.mark1SuffixCheckBox, null);
            this.mark1SuffixCheckBox.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.mark1SuffixCheckBox, null);
            this.mark1SuffixCheckBox.Checked = true;
            this.mark1SuffixCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.mark1SuffixCheckBox, true);
            this.mark1SuffixCheckBox.Location = new System.Drawing.Point(447, 180);
            this.mark1SuffixCheckBox.Name = DefaultStrings.GetString(14654);
            this.mark1SuffixCheckBox.Size = new System.Drawing.Size(15, 14);
            this.mark1SuffixCheckBox.TabIndex = 38;
            this.mark1SuffixCheckBox.UseVisualStyleBackColor = true;
            // 
            // mark1SuffixCombo
            // 
            this.structuresExtender.SetAttributeName(this.mark1SuffixCombo, DefaultStrings.GetString(14666));
            this.structuresExtender.SetAttributeTypeName(this.mark1SuffixCombo, DefaultStrings.GetString(12671));
            this.structuresExtender.SetBindPropertyName(this.mark1SuffixCombo, DefaultStrings.GetString(12663));
            this.mark1SuffixCombo.FormattingEnabled = true;
            this.mark1SuffixCombo.Items.AddRange(new object[] {
            DefaultStrings.GetString(16287),
            DefaultStrings.GetString(16172)});
            this.mark1SuffixCombo.Location = new System.Drawing.Point(468, 177);
            this.mark1SuffixCombo.Name = DefaultStrings.GetString(14637);
            this.mark1SuffixCombo.Size = new System.Drawing.Size(64, 21);
            this.mark1SuffixCombo.TabIndex = 37;
            // 
            // mark1SuffixBox
            // 
            this.structuresExtender.SetAttributeName(this.mark1SuffixBox, DefaultStrings.GetString(14693));
            this.structuresExtender.SetAttributeTypeName(this.mark1SuffixBox, DefaultStrings.GetString(16251));
            this.structuresExtender.SetBindPropertyName(this.mark1SuffixBox, DefaultStrings.GetString(12781));
            this.mark1SuffixBox.Location = new System.Drawing.Point(676, 237);
            this.mark1SuffixBox.Name = DefaultStrings.GetString(14621);
            this.mark1SuffixBox.Size = new System.Drawing.Size(26, 20);
            this.mark1SuffixBox.TabIndex = 36;
            this.mark1SuffixBox.Visible = false;
            // 
            // mark1SuffixLabel
            // 
            this.structuresExtender.SetAttributeName(this.mark1SuffixLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.mark1SuffixLabel, null);
            this.mark1SuffixLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.mark1SuffixLabel, null);
            this.mark1SuffixLabel.Location = new System.Drawing.Point(387, 180);
            this.mark1SuffixLabel.Name = DefaultStrings.GetString(14606);
            this.mark1SuffixLabel.Size = new System.Drawing.Size(60, 13);
            this.mark1SuffixLabel.TabIndex = 35;
            this.mark1SuffixLabel.Text = DefaultStrings.GetString(15998);
            // 
            // mark3MoveUpButton
            // 
            this.structuresExtender.SetAttributeName(this.mark3MoveUpButton, null);
            this.structuresExtender.SetAttributeTypeName(this.mark3MoveUpButton, null);
            this.structuresExtender.SetBindPropertyName(this.mark3MoveUpButton, null);
            this.mark3MoveUpButton.Location = new System.Drawing.Point(377, 231);
            this.mark3MoveUpButton.Name = DefaultStrings.GetString(14598);
            this.mark3MoveUpButton.Size = new System.Drawing.Size(44, 23);
            this.mark3MoveUpButton.TabIndex = 34;
            this.mark3MoveUpButton.Text = DefaultStrings.GetString(15973);
            this.mark3MoveUpButton.UseVisualStyleBackColor = true;
            this.mark3MoveUpButton.Click += new System.EventHandler(this.MoveMark2Down);
            // 
            // mark3MoveDownButton
            // 
            this.structuresExtender.SetAttributeName(this.mark3MoveDownButton, null);
            this.structuresExtender.SetAttributeTypeName(this.mark3MoveDownButton, null);
            this.structuresExtender.SetBindPropertyName(this.mark3MoveDownButton, null);
            this.mark3MoveDownButton.Location = new System.Drawing.Point(377, 202);
            this.mark3MoveDownButton.Name = DefaultStrings.GetString(14841);
            this.mark3MoveDownButton.Size = new System.Drawing.Size(44, 23);
            this.mark3MoveDownButton.TabIndex = 33;
            this.mark3MoveDownButton.Text = DefaultStrings.GetString(15952);
            this.mark3MoveDownButton.UseVisualStyleBackColor = true;
            this.mark3MoveDownButton.Click += new System.EventHandler(this.MoveMark2Up);
            // 
            // mark1PrefixCombo
            // 
            this.structuresExtender.SetAttributeName(this.mark1PrefixCombo, DefaultStrings.GetString(14830));
            this.structuresExtender.SetAttributeTypeName(this.mark1PrefixCombo, DefaultStrings.GetString(16251));
            this.structuresExtender.SetBindPropertyName(this.mark1PrefixCombo, DefaultStrings.GetString(12781));
            this.mark1PrefixCombo.FormattingEnabled = true;
            this.mark1PrefixCombo.Location = new System.Drawing.Point(411, 146);
            this.mark1PrefixCombo.Name = DefaultStrings.GetString(14820);
            this.mark1PrefixCombo.Size = new System.Drawing.Size(121, 21);
            this.mark1PrefixCombo.TabIndex = 31;
            // 
            // mark1PrefixCheckBox
            // 
            this.structuresExtender.SetAttributeName(this.mark1PrefixCheckBox, DefaultStrings.GetString(14830));
            this.structuresExtender.SetAttributeTypeName(this.mark1PrefixCheckBox, null);
            this.mark1PrefixCheckBox.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.mark1PrefixCheckBox, null);
            this.mark1PrefixCheckBox.Checked = true;
            this.mark1PrefixCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.mark1PrefixCheckBox, true);
            this.mark1PrefixCheckBox.Location = new System.Drawing.Point(390, 149);
            this.mark1PrefixCheckBox.Name = DefaultStrings.GetString(14806);
            this.mark1PrefixCheckBox.Size = new System.Drawing.Size(15, 14);
            this.mark1PrefixCheckBox.TabIndex = 30;
            this.mark1PrefixCheckBox.UseVisualStyleBackColor = true;
            // 
            // mark2MoveUpButton
            // 
            this.structuresExtender.SetAttributeName(this.mark2MoveUpButton, null);
            this.structuresExtender.SetAttributeTypeName(this.mark2MoveUpButton, null);
            this.structuresExtender.SetBindPropertyName(this.mark2MoveUpButton, null);
            this.mark2MoveUpButton.Location = new System.Drawing.Point(191, 204);
            this.mark2MoveUpButton.Name = DefaultStrings.GetString(14791);
            this.mark2MoveUpButton.Size = new System.Drawing.Size(54, 23);
            this.mark2MoveUpButton.TabIndex = 29;
            this.mark2MoveUpButton.Text = DefaultStrings.GetString(15890);
            this.mark2MoveUpButton.UseVisualStyleBackColor = true;
            this.mark2MoveUpButton.Click += new System.EventHandler(this.RemoveMark2Item);
            // 
            // mark2MoveDownButton
            // 
            this.structuresExtender.SetAttributeName(this.mark2MoveDownButton, null);
            this.structuresExtender.SetAttributeTypeName(this.mark2MoveDownButton, null);
            this.structuresExtender.SetBindPropertyName(this.mark2MoveDownButton, null);
            this.mark2MoveDownButton.Location = new System.Drawing.Point(191, 175);
            this.mark2MoveDownButton.Name = DefaultStrings.GetString(14776);
            this.mark2MoveDownButton.Size = new System.Drawing.Size(54, 23);
            this.mark2MoveDownButton.TabIndex = 28;
            this.mark2MoveDownButton.Text = DefaultStrings.GetString(16122);
            this.mark2MoveDownButton.UseVisualStyleBackColor = true;
            this.mark2MoveDownButton.Click += new System.EventHandler(this.AddMark2Item);
            // 
            // mark2List
            // 
            this.structuresExtender.SetAttributeName(this.mark2List, null);
            this.structuresExtender.SetAttributeTypeName(this.mark2List, null);
            this.structuresExtender.SetBindPropertyName(this.mark2List, null);
            this.mark2List.FormattingEnabled = true;
            this.mark2List.Location = new System.Drawing.Point(251, 146);
            this.mark2List.Name = DefaultStrings.GetString(14764);
            this.mark2List.Size = new System.Drawing.Size(120, 108);
            this.mark2List.TabIndex = 27;
            this.mark2List.SelectedIndexChanged += new System.EventHandler(this.UpdateMark2Combos);
            this.mark2List.DoubleClick += new System.EventHandler(this.EditMark2Item);
            // 
            // mark2ItemsBox
            // 
            this.structuresExtender.SetAttributeName(this.mark2ItemsBox, null);
            this.structuresExtender.SetAttributeTypeName(this.mark2ItemsBox, null);
            this.structuresExtender.SetBindPropertyName(this.mark2ItemsBox, null);
            this.mark2ItemsBox.FormattingEnabled = true;
            this.mark2ItemsBox.Location = new System.Drawing.Point(65, 146);
            this.mark2ItemsBox.Name = DefaultStrings.GetString(14746);
            this.mark2ItemsBox.Size = new System.Drawing.Size(120, 108);
            this.mark2ItemsBox.TabIndex = 26;
            // 
            // mark1RotateCheckBox
            // 
            this.structuresExtender.SetAttributeName(this.mark1RotateCheckBox, DefaultStrings.GetString(14729));
            this.structuresExtender.SetAttributeTypeName(this.mark1RotateCheckBox, null);
            this.mark1RotateCheckBox.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.mark1RotateCheckBox, null);
            this.mark1RotateCheckBox.Checked = true;
            this.mark1RotateCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.mark1RotateCheckBox, true);
            this.mark1RotateCheckBox.Location = new System.Drawing.Point(654, 116);
            this.mark1RotateCheckBox.Name = DefaultStrings.GetString(14462);
            this.mark1RotateCheckBox.Size = new System.Drawing.Size(15, 14);
            this.mark1RotateCheckBox.TabIndex = 25;
            this.mark1RotateCheckBox.UseVisualStyleBackColor = true;
            this.mark1RotateCheckBox.Visible = false;
            // 
            // mark1Combo
            // 
            this.structuresExtender.SetAttributeName(this.mark1Combo, DefaultStrings.GetString(14446));
            this.structuresExtender.SetAttributeTypeName(this.mark1Combo, DefaultStrings.GetString(16251));
            this.structuresExtender.SetBindPropertyName(this.mark1Combo, DefaultStrings.GetString(12781));
            this.mark1Combo.FormattingEnabled = true;
            this.mark1Combo.Location = new System.Drawing.Point(571, 53);
            this.mark1Combo.Name = DefaultStrings.GetString(14431);
            this.mark1Combo.Size = new System.Drawing.Size(121, 21);
            this.mark1Combo.TabIndex = 24;
            // 
            // mark1OptionCheckBox
            // 
            this.structuresExtender.SetAttributeName(this.mark1OptionCheckBox, DefaultStrings.GetString(14446));
            this.structuresExtender.SetAttributeTypeName(this.mark1OptionCheckBox, null);
            this.mark1OptionCheckBox.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.mark1OptionCheckBox, null);
            this.mark1OptionCheckBox.Checked = true;
            this.mark1OptionCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.mark1OptionCheckBox, true);
            this.mark1OptionCheckBox.Location = new System.Drawing.Point(550, 56);
            this.mark1OptionCheckBox.Name = DefaultStrings.GetString(14412);
            this.mark1OptionCheckBox.Size = new System.Drawing.Size(15, 14);
            this.mark1OptionCheckBox.TabIndex = 23;
            this.mark1OptionCheckBox.UseVisualStyleBackColor = true;
            // 
            // mark1ValueCheckBox
            // 
            this.structuresExtender.SetAttributeName(this.mark1ValueCheckBox, DefaultStrings.GetString(14392));
            this.structuresExtender.SetAttributeTypeName(this.mark1ValueCheckBox, null);
            this.mark1ValueCheckBox.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.mark1ValueCheckBox, null);
            this.mark1ValueCheckBox.Checked = true;
            this.mark1ValueCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.mark1ValueCheckBox, true);
            this.mark1ValueCheckBox.Location = new System.Drawing.Point(550, 25);
            this.mark1ValueCheckBox.Name = DefaultStrings.GetString(14378);
            this.mark1ValueCheckBox.Size = new System.Drawing.Size(15, 14);
            this.mark1ValueCheckBox.TabIndex = 22;
            this.mark1ValueCheckBox.UseVisualStyleBackColor = true;
            // 
            // mark3Combo
            // 
            this.structuresExtender.SetAttributeName(this.mark3Combo, DefaultStrings.GetString(14392));
            this.structuresExtender.SetAttributeTypeName(this.mark3Combo, DefaultStrings.GetString(12671));
            this.structuresExtender.SetBindPropertyName(this.mark3Combo, DefaultStrings.GetString(12663));
            this.mark3Combo.FormattingEnabled = true;
            this.mark3Combo.Items.AddRange(new object[] {
            DefaultStrings.GetString(16172),
            DefaultStrings.GetString(16164),
            DefaultStrings.GetString(16142)});
            this.mark3Combo.Location = new System.Drawing.Point(571, 22);
            this.mark3Combo.Name = DefaultStrings.GetString(14359);
            this.mark3Combo.Size = new System.Drawing.Size(121, 21);
            this.mark3Combo.TabIndex = 21;
            // 
            // mark1ValueLabel
            // 
            this.structuresExtender.SetAttributeName(this.mark1ValueLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.mark1ValueLabel, null);
            this.mark1ValueLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.mark1ValueLabel, null);
            this.mark1ValueLabel.Location = new System.Drawing.Point(631, 5);
            this.mark1ValueLabel.Name = DefaultStrings.GetString(14341);
            this.mark1ValueLabel.Size = new System.Drawing.Size(77, 13);
            this.mark1ValueLabel.TabIndex = 20;
            this.mark1ValueLabel.Text = DefaultStrings.GetString(14589);
            // 
            // mark1ExtraLabel
            // 
            this.structuresExtender.SetAttributeName(this.mark1ExtraLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.mark1ExtraLabel, null);
            this.mark1ExtraLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.mark1ExtraLabel, null);
            this.mark1ExtraLabel.Location = new System.Drawing.Point(622, 5);
            this.mark1ExtraLabel.Name = DefaultStrings.GetString(14574);
            this.mark1ExtraLabel.Size = new System.Drawing.Size(12, 13);
            this.mark1ExtraLabel.TabIndex = 19;
            this.mark1ExtraLabel.Text = DefaultStrings.GetString(14566);
            // 
            // mark1RotateLabel
            // 
            this.structuresExtender.SetAttributeName(this.mark1RotateLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.mark1RotateLabel, null);
            this.mark1RotateLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.mark1RotateLabel, null);
            this.mark1RotateLabel.Location = new System.Drawing.Point(556, 5);
            this.mark1RotateLabel.Name = DefaultStrings.GetString(14564);
            this.mark1RotateLabel.Size = new System.Drawing.Size(81, 13);
            this.mark1RotateLabel.TabIndex = 18;
            this.mark1RotateLabel.Text = DefaultStrings.GetString(14556);
            // 
            // prefixCheckBox
            // 
            this.structuresExtender.SetAttributeName(this.prefixCheckBox, DefaultStrings.GetString(14541));
            this.structuresExtender.SetAttributeTypeName(this.prefixCheckBox, null);
            this.prefixCheckBox.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.prefixCheckBox, null);
            this.prefixCheckBox.Checked = true;
            this.prefixCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.prefixCheckBox, true);
            this.prefixCheckBox.Location = new System.Drawing.Point(447, 56);
            this.prefixCheckBox.Name = DefaultStrings.GetString(14529);
            this.prefixCheckBox.Size = new System.Drawing.Size(15, 14);
            this.prefixCheckBox.TabIndex = 17;
            this.prefixCheckBox.UseVisualStyleBackColor = true;
            // 
            // mark2Combo
            // 
            this.structuresExtender.SetAttributeName(this.mark2Combo, DefaultStrings.GetString(14541));
            this.structuresExtender.SetAttributeTypeName(this.mark2Combo, DefaultStrings.GetString(12671));
            this.structuresExtender.SetBindPropertyName(this.mark2Combo, DefaultStrings.GetString(12663));
            this.mark2Combo.FormattingEnabled = true;
            this.mark2Combo.Items.AddRange(new object[] {
            DefaultStrings.GetString(16287),
            DefaultStrings.GetString(16172)});
            this.mark2Combo.Location = new System.Drawing.Point(468, 53);
            this.mark2Combo.Name = DefaultStrings.GetString(14511);
            this.mark2Combo.Size = new System.Drawing.Size(64, 21);
            this.mark2Combo.TabIndex = 16;
            // 
            // mark1Text
            // 
            this.structuresExtender.SetAttributeName(this.mark1Text, DefaultStrings.GetString(14729));
            this.structuresExtender.SetAttributeTypeName(this.mark1Text, DefaultStrings.GetString(16251));
            this.structuresExtender.SetBindPropertyName(this.mark1Text, DefaultStrings.GetString(12781));
            this.mark1Text.Location = new System.Drawing.Point(676, 113);
            this.mark1Text.Name = DefaultStrings.GetString(14495);
            this.mark1Text.Size = new System.Drawing.Size(30, 20);
            this.mark1Text.TabIndex = 15;
            this.mark1Text.Visible = false;
            // 
            // prefixLabel
            // 
            this.structuresExtender.SetAttributeName(this.prefixLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.prefixLabel, null);
            this.prefixLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.prefixLabel, null);
            this.prefixLabel.Location = new System.Drawing.Point(387, 56);
            this.prefixLabel.Name = DefaultStrings.GetString(14480);
            this.prefixLabel.Size = new System.Drawing.Size(60, 13);
            this.prefixLabel.TabIndex = 14;
            this.prefixLabel.Text = DefaultStrings.GetString(15998);
            // 
            // mark1AddButton
            // 
            this.structuresExtender.SetAttributeName(this.mark1AddButton, null);
            this.structuresExtender.SetAttributeTypeName(this.mark1AddButton, null);
            this.structuresExtender.SetBindPropertyName(this.mark1AddButton, null);
            this.mark1AddButton.Location = new System.Drawing.Point(377, 107);
            this.mark1AddButton.Name = DefaultStrings.GetString(14472);
            this.mark1AddButton.Size = new System.Drawing.Size(44, 23);
            this.mark1AddButton.TabIndex = 13;
            this.mark1AddButton.Text = DefaultStrings.GetString(15973);
            this.mark1AddButton.UseVisualStyleBackColor = true;
            this.mark1AddButton.Click += new System.EventHandler(this.MoveMark1Down);
            // 
            // mark1RemoveButton
            // 
            this.structuresExtender.SetAttributeName(this.mark1RemoveButton, null);
            this.structuresExtender.SetAttributeTypeName(this.mark1RemoveButton, null);
            this.structuresExtender.SetBindPropertyName(this.mark1RemoveButton, null);
            this.mark1RemoveButton.Location = new System.Drawing.Point(377, 78);
            this.mark1RemoveButton.Name = DefaultStrings.GetString(15227);
            this.mark1RemoveButton.Size = new System.Drawing.Size(44, 23);
            this.mark1RemoveButton.TabIndex = 12;
            this.mark1RemoveButton.Text = DefaultStrings.GetString(15952);
            this.mark1RemoveButton.UseVisualStyleBackColor = true;
            this.mark1RemoveButton.Click += new System.EventHandler(this.MoveMark1Up);
            // 
            // mark2AddButton
            // 
            this.structuresExtender.SetAttributeName(this.mark2AddButton, null);
            this.structuresExtender.SetAttributeTypeName(this.mark2AddButton, null);
            this.structuresExtender.SetBindPropertyName(this.mark2AddButton, null);
            this.mark2AddButton.Location = new System.Drawing.Point(191, 80);
            this.mark2AddButton.Name = DefaultStrings.GetString(15216);
            this.mark2AddButton.Size = new System.Drawing.Size(54, 23);
            this.mark2AddButton.TabIndex = 11;
            this.mark2AddButton.Text = DefaultStrings.GetString(15890);
            this.mark2AddButton.UseVisualStyleBackColor = true;
            this.mark2AddButton.Click += new System.EventHandler(this.RemoveMark1Item);
            // 
            // mark2RemoveButton
            // 
            this.structuresExtender.SetAttributeName(this.mark2RemoveButton, null);
            this.structuresExtender.SetAttributeTypeName(this.mark2RemoveButton, null);
            this.structuresExtender.SetBindPropertyName(this.mark2RemoveButton, null);
            this.mark2RemoveButton.Location = new System.Drawing.Point(191, 51);
            this.mark2RemoveButton.Name = DefaultStrings.GetString(15201);
            this.mark2RemoveButton.Size = new System.Drawing.Size(54, 23);
            this.mark2RemoveButton.TabIndex = 10;
            this.mark2RemoveButton.Text = DefaultStrings.GetString(16122);
            this.mark2RemoveButton.UseVisualStyleBackColor = true;
            this.mark2RemoveButton.Click += new System.EventHandler(this.AddMark1Item);
            // 
            // mark1List
            // 
            this.structuresExtender.SetAttributeName(this.mark1List, null);
            this.structuresExtender.SetAttributeTypeName(this.mark1List, null);
            this.structuresExtender.SetBindPropertyName(this.mark1List, null);
            this.mark1List.FormattingEnabled = true;
            this.mark1List.Location = new System.Drawing.Point(251, 22);
            this.mark1List.Name = DefaultStrings.GetString(15189);
            this.mark1List.Size = new System.Drawing.Size(120, 108);
            this.mark1List.TabIndex = 9;
            this.mark1List.SelectedIndexChanged += new System.EventHandler(this.UpdateMark1Combos);
            this.mark1List.DoubleClick += new System.EventHandler(this.EditMark1Item);
            // 
            // mark1ItemsList
            // 
            this.structuresExtender.SetAttributeName(this.mark1ItemsList, null);
            this.structuresExtender.SetAttributeTypeName(this.mark1ItemsList, null);
            this.structuresExtender.SetBindPropertyName(this.mark1ItemsList, null);
            this.mark1ItemsList.FormattingEnabled = true;
            this.mark1ItemsList.Location = new System.Drawing.Point(65, 22);
            this.mark1ItemsList.Name = DefaultStrings.GetString(15171);
            this.mark1ItemsList.Size = new System.Drawing.Size(120, 108);
            this.mark1ItemsList.TabIndex = 8;
            // 
            // availableItemsLabel
            // 
            this.structuresExtender.SetAttributeName(this.availableItemsLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.availableItemsLabel, null);
            this.availableItemsLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.availableItemsLabel, null);
            this.availableItemsLabel.Location = new System.Drawing.Point(248, 5);
            this.availableItemsLabel.Name = DefaultStrings.GetString(15154);
            this.availableItemsLabel.Size = new System.Drawing.Size(115, 13);
            this.availableItemsLabel.TabIndex = 7;
            this.availableItemsLabel.Text = DefaultStrings.GetString(15146);
            // 
            // selectedItemsLabel
            // 
            this.structuresExtender.SetAttributeName(this.selectedItemsLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.selectedItemsLabel, null);
            this.selectedItemsLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.selectedItemsLabel, null);
            this.selectedItemsLabel.Location = new System.Drawing.Point(65, 5);
            this.selectedItemsLabel.Name = DefaultStrings.GetString(15124);
            this.selectedItemsLabel.Size = new System.Drawing.Size(120, 13);
            this.selectedItemsLabel.TabIndex = 6;
            this.selectedItemsLabel.Text = DefaultStrings.GetString(15116);
            // 
            // mark1ItemsLabel
            // 
            this.structuresExtender.SetAttributeName(this.mark1ItemsLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.mark1ItemsLabel, null);
            this.mark1ItemsLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.mark1ItemsLabel, null);
            this.mark1ItemsLabel.Location = new System.Drawing.Point(4, 270);
            this.mark1ItemsLabel.Name = DefaultStrings.GetString(15348);
            this.mark1ItemsLabel.Size = new System.Drawing.Size(65, 13);
            this.mark1ItemsLabel.TabIndex = 5;
            this.mark1ItemsLabel.Text = DefaultStrings.GetString(15340);
            // 
            // mark2ListLabel
            // 
            this.structuresExtender.SetAttributeName(this.mark2ListLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.mark2ListLabel, null);
            this.mark2ListLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.mark2ListLabel, null);
            this.mark2ListLabel.Location = new System.Drawing.Point(5, 146);
            this.mark2ListLabel.Name = DefaultStrings.GetString(15328);
            this.mark2ListLabel.Size = new System.Drawing.Size(65, 13);
            this.mark2ListLabel.TabIndex = 4;
            this.mark2ListLabel.Text = DefaultStrings.GetString(15320);
            // 
            // mark3ListLabel
            // 
            this.structuresExtender.SetAttributeName(this.mark3ListLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.mark3ListLabel, null);
            this.mark3ListLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.mark3ListLabel, null);
            this.mark3ListLabel.Location = new System.Drawing.Point(4, 22);
            this.mark3ListLabel.Name = DefaultStrings.GetString(15308);
            this.mark3ListLabel.Size = new System.Drawing.Size(65, 13);
            this.mark3ListLabel.TabIndex = 3;
            this.mark3ListLabel.Text = DefaultStrings.GetString(15300);
            // 
            // mark1TextLabel
            // 
            this.structuresExtender.SetAttributeName(this.mark1TextLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.mark1TextLabel, null);
            this.mark1TextLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.mark1TextLabel, null);
            this.mark1TextLabel.Location = new System.Drawing.Point(408, 5);
            this.mark1TextLabel.Name = DefaultStrings.GetString(15288);
            this.mark1TextLabel.Size = new System.Drawing.Size(102, 13);
            this.mark1TextLabel.TabIndex = 2;
            this.mark1TextLabel.Text = DefaultStrings.GetString(15281);
            // 
            // mark1TextCombo
            // 
            this.structuresExtender.SetAttributeName(this.mark1TextCombo, DefaultStrings.GetString(15260));
            this.structuresExtender.SetAttributeTypeName(this.mark1TextCombo, DefaultStrings.GetString(16251));
            this.structuresExtender.SetBindPropertyName(this.mark1TextCombo, DefaultStrings.GetString(12781));
            this.mark1TextCombo.FormattingEnabled = true;
            this.mark1TextCombo.Location = new System.Drawing.Point(411, 22);
            this.mark1TextCombo.Name = DefaultStrings.GetString(15250);
            this.mark1TextCombo.Size = new System.Drawing.Size(121, 21);
            this.mark1TextCombo.TabIndex = 1;
            this.mark1TextCombo.SelectedIndexChanged += new System.EventHandler(this.Mark1TextChanged);
            // 
            // mark1TextCheckBox
            // 
            this.structuresExtender.SetAttributeName(this.mark1TextCheckBox, DefaultStrings.GetString(15260));
            this.structuresExtender.SetAttributeTypeName(this.mark1TextCheckBox, null);
            this.mark1TextCheckBox.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.mark1TextCheckBox, null);
            this.mark1TextCheckBox.Checked = true;
            this.mark1TextCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.mark1TextCheckBox, true);
            this.mark1TextCheckBox.Location = new System.Drawing.Point(390, 25);
            this.mark1TextCheckBox.Name = DefaultStrings.GetString(15236);
            this.mark1TextCheckBox.Size = new System.Drawing.Size(15, 14);
            this.mark1TextCheckBox.TabIndex = 0;
            this.mark1TextCheckBox.UseVisualStyleBackColor = true;
            // 
            // basicTab
            // 
            this.structuresExtender.SetAttributeName(this.basicTab, null);
            this.structuresExtender.SetAttributeTypeName(this.basicTab, null);
            this.structuresExtender.SetBindPropertyName(this.basicTab, null);
            this.basicTab.Controls.Add(this.numberSymbolOptionCheckBox);
            this.basicTab.Controls.Add(this.lineType2ImageListComboBox);
            this.basicTab.Controls.Add(this.numberSymbolSecondOptionCheckBox);
            this.basicTab.Controls.Add(this.lineColor2ComboBox);
            this.basicTab.Controls.Add(this.mark3ExtraLabel);
            this.basicTab.Controls.Add(this.mark3SizeOptionCheckBox);
            this.basicTab.Controls.Add(this.mark1SizeImageCombo);
            this.basicTab.Controls.Add(this.mark1SizeImageCheckBox);
            this.basicTab.Controls.Add(this.mark2SizeCombo);
            this.basicTab.Controls.Add(this.mark2SizeImageCheckBox);
            this.basicTab.Controls.Add(this.mark3SizeImageCheckBox);
            this.basicTab.Controls.Add(this.mark1ExtraOptionCheckBox);
            this.basicTab.Controls.Add(this.mark1ExtraBox);
            this.basicTab.Controls.Add(this.mark1ExtraCombo);
            this.basicTab.Controls.Add(this.indexSymbolColor2ComboBox);
            this.basicTab.Controls.Add(this.numberSymbolAttributes2ComboBox);
            this.basicTab.Controls.Add(this.numberSymbolCheckBox2);
            this.basicTab.Controls.Add(this.numberSymbolImageCombo);
            this.basicTab.Controls.Add(this.numberSymbolPictureBox);
            this.basicTab.Controls.Add(this.lineLengthSmall2TextBox);
            this.basicTab.Controls.Add(this.lineLengthBig2TextBox);
            this.basicTab.Controls.Add(this.mark1SizeCheckBox);
            this.basicTab.Controls.Add(this.mark2SizeOptionCheckBox);
            this.basicTab.Controls.Add(this.lineLengthSmallTextBox);
            this.basicTab.Controls.Add(this.lineLengthBigTextBox);
            this.basicTab.Controls.Add(this.mark2SizeCheckBox);
            this.basicTab.Controls.Add(this.mark3SizeCheckBox);
            this.basicTab.Controls.Add(this.lineOptionCheckBox2);
            this.basicTab.Controls.Add(this.lineTypeSecondCombo);
            this.basicTab.Controls.Add(this.linePictureBox);
            this.basicTab.Controls.Add(this.lineSecondCheckBox);
            this.basicTab.Controls.Add(this.lineColorSecondCombo);
            this.basicTab.Controls.Add(this.lineSecondOptionCheckBox);
            this.basicTab.Controls.Add(this.mark1SizeCombo);
            this.basicTab.Controls.Add(this.symbolTextBox);
            this.basicTab.Controls.Add(this.symbolOptionCheckBox);
            this.basicTab.Controls.Add(this.symbolOptionLabel);
            this.basicTab.Controls.Add(this.symbolSecondCheckBox);
            this.basicTab.Controls.Add(this.symbolSecondCombo);
            this.basicTab.Controls.Add(this.lineOptionCheckBox);
            this.basicTab.Controls.Add(this.lineTypeCombo);
            this.basicTab.Controls.Add(this.lineColorLabel);
            this.basicTab.Controls.Add(this.lineTypeLabel);
            this.basicTab.Controls.Add(this.numberSymbolCheckBox);
            this.basicTab.Controls.Add(this.indexSymbolCheckBox);
            this.basicTab.Controls.Add(this.symbolColorCheckBox);
            this.basicTab.Controls.Add(this.nameSymbolCheckBox);
            this.basicTab.Controls.Add(this.symbolHeightBox);
            this.basicTab.Controls.Add(this.symbolHeightLabel);
            this.basicTab.Controls.Add(this.nameSymbolLabel);
            this.basicTab.Controls.Add(this.nameSymbolCombo);
            this.basicTab.Controls.Add(this.numberSymbolLabel);
            this.basicTab.Controls.Add(this.indexSymbolColorLabel);
            this.basicTab.Controls.Add(this.indexSymbolColorCombo);
            this.basicTab.Controls.Add(this.numberSymbolCombo);
            this.basicTab.Controls.Add(this.lineColorCombo);
            this.basicTab.Controls.Add(this.symbolAttributesLabel);
            this.basicTab.Location = new System.Drawing.Point(4, 22);
            this.basicTab.Name = DefaultStrings.GetString(14960);
            this.basicTab.Padding = new System.Windows.Forms.Padding(3);
            this.basicTab.Size = new System.Drawing.Size(744, 411);
            this.basicTab.TabIndex = 2;
            this.basicTab.Text = DefaultStrings.GetString(14940);
            this.basicTab.UseVisualStyleBackColor = true;
            // 
            // numberSymbolOptionCheckBox
            // 
            this.structuresExtender.SetAttributeName(this.numberSymbolOptionCheckBox, DefaultStrings.GetString(14917));
            this.structuresExtender.SetAttributeTypeName(this.numberSymbolOptionCheckBox, null);
            this.numberSymbolOptionCheckBox.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.numberSymbolOptionCheckBox, null);
            this.numberSymbolOptionCheckBox.Checked = true;
            this.numberSymbolOptionCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.numberSymbolOptionCheckBox, true);
            this.numberSymbolOptionCheckBox.Location = new System.Drawing.Point(236, 59);
            this.numberSymbolOptionCheckBox.Name = DefaultStrings.GetString(14907);
            this.numberSymbolOptionCheckBox.Size = new System.Drawing.Size(15, 14);
            this.numberSymbolOptionCheckBox.TabIndex = 230;
            this.numberSymbolOptionCheckBox.UseVisualStyleBackColor = true;
            // 
            // lineType2ImageListComboBox
            // 
            this.structuresExtender.SetAttributeName(this.lineType2ImageListComboBox, DefaultStrings.GetString(14917));
            this.structuresExtender.SetAttributeTypeName(this.lineType2ImageListComboBox, DefaultStrings.GetString(12671));
            this.lineType2ImageListComboBox.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.lineType2ImageListComboBox.BackColor = System.Drawing.Color.Transparent;
            this.lineType2ImageListComboBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.structuresExtender.SetBindPropertyName(this.lineType2ImageListComboBox, DefaultStrings.GetString(12663));
            this.lineType2ImageListComboBox.DefaultValue = "";
            this.lineType2ImageListComboBox.HoverColor = System.Drawing.Color.DodgerBlue;
            this.lineType2ImageListComboBox.ImageList = this.lineColorImages;
            this.lineType2ImageListComboBox.Location = new System.Drawing.Point(257, 57);
            this.lineType2ImageListComboBox.MaximumSize = new System.Drawing.Size(84, 21);
            this.lineType2ImageListComboBox.MinimumSize = new System.Drawing.Size(131, 19);
            this.lineType2ImageListComboBox.Name = DefaultStrings.GetString(14894);
            this.lineType2ImageListComboBox.SelectedIndex = 0;
            this.lineType2ImageListComboBox.SelectedItem = resources.GetObject(DefaultStrings.GetString(14872));
            this.lineType2ImageListComboBox.Size = new System.Drawing.Size(131, 19);
            this.lineType2ImageListComboBox.TabIndex = 229;
            this.lineType2ImageListComboBox.ToolTipText = "";
            this.lineType2ImageListComboBox.ImageListComboBoxSelectedIndexChanged += new System.EventHandler(this.OnLineType2Changed);
            // 
            // lineColorImages
            // 
            this.lineColorImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(DefaultStrings.GetString(15093))));
            this.lineColorImages.TransparentColor = System.Drawing.Color.Transparent;
            this.lineColorImages.Images.SetKeyName(0, DefaultStrings.GetString(15063));
            this.lineColorImages.Images.SetKeyName(1, DefaultStrings.GetString(15044));
            this.lineColorImages.Images.SetKeyName(2, DefaultStrings.GetString(15017));
            this.lineColorImages.Images.SetKeyName(3, DefaultStrings.GetString(14986));
            this.lineColorImages.Images.SetKeyName(4, DefaultStrings.GetString(9587));
            this.lineColorImages.Images.SetKeyName(5, DefaultStrings.GetString(9564));
            this.lineColorImages.Images.SetKeyName(6, DefaultStrings.GetString(9539));
            // 
            // numberSymbolSecondOptionCheckBox
            // 
            this.structuresExtender.SetAttributeName(this.numberSymbolSecondOptionCheckBox, DefaultStrings.GetString(9517));
            this.structuresExtender.SetAttributeTypeName(this.numberSymbolSecondOptionCheckBox, null);
            this.numberSymbolSecondOptionCheckBox.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.numberSymbolSecondOptionCheckBox, null);
            this.numberSymbolSecondOptionCheckBox.Checked = true;
            this.numberSymbolSecondOptionCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.numberSymbolSecondOptionCheckBox, true);
            this.numberSymbolSecondOptionCheckBox.Location = new System.Drawing.Point(110, 57);
            this.numberSymbolSecondOptionCheckBox.Name = DefaultStrings.GetString(9506);
            this.numberSymbolSecondOptionCheckBox.Size = new System.Drawing.Size(15, 14);
            this.numberSymbolSecondOptionCheckBox.TabIndex = 228;
            this.numberSymbolSecondOptionCheckBox.UseVisualStyleBackColor = true;
            // 
            // lineColor2ComboBox
            // 
            this.structuresExtender.SetAttributeName(this.lineColor2ComboBox, DefaultStrings.GetString(9517));
            this.structuresExtender.SetAttributeTypeName(this.lineColor2ComboBox, DefaultStrings.GetString(12671));
            this.structuresExtender.SetBindPropertyName(this.lineColor2ComboBox, DefaultStrings.GetString(12663));
            this.lineColor2ComboBox.FormattingEnabled = true;
            this.lineColor2ComboBox.Location = new System.Drawing.Point(131, 55);
            this.lineColor2ComboBox.Name = DefaultStrings.GetString(9490);
            this.lineColor2ComboBox.Size = new System.Drawing.Size(95, 21);
            this.lineColor2ComboBox.TabIndex = 227;
            this.lineColor2ComboBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.OnDrawSymbolTypeItem);
            this.lineColor2ComboBox.SelectedIndexChanged += new System.EventHandler(this.OnLineColor2Changed);
            // 
            // mark3ExtraLabel
            // 
            this.structuresExtender.SetAttributeName(this.mark3ExtraLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.mark3ExtraLabel, null);
            this.mark3ExtraLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.mark3ExtraLabel, null);
            this.mark3ExtraLabel.Location = new System.Drawing.Point(8, 58);
            this.mark3ExtraLabel.Name = DefaultStrings.GetString(9475);
            this.mark3ExtraLabel.Size = new System.Drawing.Size(84, 13);
            this.mark3ExtraLabel.TabIndex = 226;
            this.mark3ExtraLabel.Text = DefaultStrings.GetString(9724);
            // 
            // mark3SizeOptionCheckBox
            // 
            this.structuresExtender.SetAttributeName(this.mark3SizeOptionCheckBox, DefaultStrings.GetString(9707));
            this.structuresExtender.SetAttributeTypeName(this.mark3SizeOptionCheckBox, null);
            this.mark3SizeOptionCheckBox.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.mark3SizeOptionCheckBox, null);
            this.mark3SizeOptionCheckBox.Checked = true;
            this.mark3SizeOptionCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.mark3SizeOptionCheckBox, true);
            this.mark3SizeOptionCheckBox.Location = new System.Drawing.Point(587, 133);
            this.mark3SizeOptionCheckBox.Name = DefaultStrings.GetString(9692);
            this.mark3SizeOptionCheckBox.Size = new System.Drawing.Size(15, 14);
            this.mark3SizeOptionCheckBox.TabIndex = 225;
            this.mark3SizeOptionCheckBox.UseVisualStyleBackColor = true;
            // 
            // mark1SizeImageCombo
            // 
            this.structuresExtender.SetAttributeName(this.mark1SizeImageCombo, DefaultStrings.GetString(9707));
            this.structuresExtender.SetAttributeTypeName(this.mark1SizeImageCombo, DefaultStrings.GetString(12671));
            this.mark1SizeImageCombo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mark1SizeImageCombo.BackColor = System.Drawing.Color.Transparent;
            this.mark1SizeImageCombo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.structuresExtender.SetBindPropertyName(this.mark1SizeImageCombo, DefaultStrings.GetString(12663));
            this.mark1SizeImageCombo.DefaultValue = "";
            this.mark1SizeImageCombo.HoverColor = System.Drawing.Color.DodgerBlue;
            this.mark1SizeImageCombo.ImageList = this.lineColorImages;
            this.mark1SizeImageCombo.Location = new System.Drawing.Point(608, 130);
            this.mark1SizeImageCombo.MaximumSize = new System.Drawing.Size(127, 21);
            this.mark1SizeImageCombo.MinimumSize = new System.Drawing.Size(131, 19);
            this.mark1SizeImageCombo.Name = DefaultStrings.GetString(9672);
            this.mark1SizeImageCombo.SelectedIndex = 0;
            this.mark1SizeImageCombo.SelectedItem = resources.GetObject(DefaultStrings.GetString(9649));
            this.mark1SizeImageCombo.Size = new System.Drawing.Size(131, 19);
            this.mark1SizeImageCombo.TabIndex = 224;
            this.mark1SizeImageCombo.ToolTipText = "";
            this.mark1SizeImageCombo.ImageListComboBoxSelectedIndexChanged += new System.EventHandler(this.OnSmallLineType2Changed);
            // 
            // mark1SizeImageCheckBox
            // 
            this.structuresExtender.SetAttributeName(this.mark1SizeImageCheckBox, DefaultStrings.GetString(9613));
            this.structuresExtender.SetAttributeTypeName(this.mark1SizeImageCheckBox, null);
            this.mark1SizeImageCheckBox.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.mark1SizeImageCheckBox, null);
            this.mark1SizeImageCheckBox.Checked = true;
            this.mark1SizeImageCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.mark1SizeImageCheckBox, true);
            this.mark1SizeImageCheckBox.Location = new System.Drawing.Point(587, 108);
            this.mark1SizeImageCheckBox.Name = DefaultStrings.GetString(9341);
            this.mark1SizeImageCheckBox.Size = new System.Drawing.Size(15, 14);
            this.mark1SizeImageCheckBox.TabIndex = 223;
            this.mark1SizeImageCheckBox.UseVisualStyleBackColor = true;
            // 
            // mark2SizeCombo
            // 
            this.structuresExtender.SetAttributeName(this.mark2SizeCombo, DefaultStrings.GetString(9613));
            this.structuresExtender.SetAttributeTypeName(this.mark2SizeCombo, DefaultStrings.GetString(12671));
            this.structuresExtender.SetBindPropertyName(this.mark2SizeCombo, DefaultStrings.GetString(12663));
            this.mark2SizeCombo.FormattingEnabled = true;
            this.mark2SizeCombo.Location = new System.Drawing.Point(608, 105);
            this.mark2SizeCombo.Name = DefaultStrings.GetString(9320);
            this.mark2SizeCombo.Size = new System.Drawing.Size(131, 21);
            this.mark2SizeCombo.TabIndex = 222;
            this.mark2SizeCombo.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.OnDrawLineTypeItem);
            this.mark2SizeCombo.SelectedIndexChanged += new System.EventHandler(this.OnSmallLineColor2Changed);
            // 
            // mark2SizeImageCheckBox
            // 
            this.structuresExtender.SetAttributeName(this.mark2SizeImageCheckBox, DefaultStrings.GetString(9300));
            this.structuresExtender.SetAttributeTypeName(this.mark2SizeImageCheckBox, null);
            this.mark2SizeImageCheckBox.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.mark2SizeImageCheckBox, null);
            this.mark2SizeImageCheckBox.Checked = true;
            this.mark2SizeImageCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.mark2SizeImageCheckBox, true);
            this.mark2SizeImageCheckBox.Location = new System.Drawing.Point(587, 208);
            this.mark2SizeImageCheckBox.Name = DefaultStrings.GetString(9286);
            this.mark2SizeImageCheckBox.Size = new System.Drawing.Size(15, 14);
            this.mark2SizeImageCheckBox.TabIndex = 221;
            this.mark2SizeImageCheckBox.UseVisualStyleBackColor = true;
            // 
            // mark3SizeImageCheckBox
            // 
            this.structuresExtender.SetAttributeName(this.mark3SizeImageCheckBox, DefaultStrings.GetString(9267));
            this.structuresExtender.SetAttributeTypeName(this.mark3SizeImageCheckBox, null);
            this.mark3SizeImageCheckBox.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.mark3SizeImageCheckBox, null);
            this.mark3SizeImageCheckBox.Checked = true;
            this.mark3SizeImageCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.mark3SizeImageCheckBox, true);
            this.mark3SizeImageCheckBox.Location = new System.Drawing.Point(587, 183);
            this.mark3SizeImageCheckBox.Name = DefaultStrings.GetString(9254);
            this.mark3SizeImageCheckBox.Size = new System.Drawing.Size(15, 14);
            this.mark3SizeImageCheckBox.TabIndex = 220;
            this.mark3SizeImageCheckBox.UseVisualStyleBackColor = true;
            // 
            // mark1ExtraOptionCheckBox
            // 
            this.structuresExtender.SetAttributeName(this.mark1ExtraOptionCheckBox, DefaultStrings.GetString(9235));
            this.structuresExtender.SetAttributeTypeName(this.mark1ExtraOptionCheckBox, null);
            this.mark1ExtraOptionCheckBox.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.mark1ExtraOptionCheckBox, null);
            this.mark1ExtraOptionCheckBox.Checked = true;
            this.mark1ExtraOptionCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.mark1ExtraOptionCheckBox, true);
            this.mark1ExtraOptionCheckBox.Location = new System.Drawing.Point(587, 157);
            this.mark1ExtraOptionCheckBox.Name = DefaultStrings.GetString(9223);
            this.mark1ExtraOptionCheckBox.Size = new System.Drawing.Size(15, 14);
            this.mark1ExtraOptionCheckBox.TabIndex = 219;
            this.mark1ExtraOptionCheckBox.UseVisualStyleBackColor = true;
            // 
            // mark1ExtraBox
            // 
            this.structuresExtender.SetAttributeName(this.mark1ExtraBox, DefaultStrings.GetString(9300));
            this.structuresExtender.SetAttributeTypeName(this.mark1ExtraBox, DefaultStrings.GetString(12790));
            this.structuresExtender.SetBindPropertyName(this.mark1ExtraBox, DefaultStrings.GetString(12781));
            this.mark1ExtraBox.Location = new System.Drawing.Point(608, 205);
            this.mark1ExtraBox.Name = DefaultStrings.GetString(9462);
            this.mark1ExtraBox.Size = new System.Drawing.Size(131, 20);
            this.mark1ExtraBox.TabIndex = 218;
            this.mark1ExtraBox.TextChanged += new System.EventHandler(this.OnSymbolHeight2Changed);
            // 
            // mark1ExtraCombo
            // 
            this.structuresExtender.SetAttributeName(this.mark1ExtraCombo, DefaultStrings.GetString(9235));
            this.structuresExtender.SetAttributeTypeName(this.mark1ExtraCombo, DefaultStrings.GetString(16251));
            this.structuresExtender.SetBindPropertyName(this.mark1ExtraCombo, DefaultStrings.GetString(12781));
            this.mark1ExtraCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mark1ExtraCombo.FormattingEnabled = true;
            this.mark1ExtraCombo.Location = new System.Drawing.Point(608, 154);
            this.mark1ExtraCombo.Name = DefaultStrings.GetString(9444);
            this.mark1ExtraCombo.Size = new System.Drawing.Size(86, 21);
            this.mark1ExtraCombo.TabIndex = 215;
            this.mark1ExtraCombo.SelectedIndexChanged += new System.EventHandler(this.OnNameSymbolAttributes2Changed);
            // 
            // indexSymbolColor2ComboBox
            // 
            this.structuresExtender.SetAttributeName(this.indexSymbolColor2ComboBox, DefaultStrings.GetString(9267));
            this.structuresExtender.SetAttributeTypeName(this.indexSymbolColor2ComboBox, DefaultStrings.GetString(12671));
            this.structuresExtender.SetBindPropertyName(this.indexSymbolColor2ComboBox, DefaultStrings.GetString(12663));
            this.indexSymbolColor2ComboBox.FormattingEnabled = true;
            this.indexSymbolColor2ComboBox.Location = new System.Drawing.Point(608, 180);
            this.indexSymbolColor2ComboBox.Name = DefaultStrings.GetString(9432);
            this.indexSymbolColor2ComboBox.Size = new System.Drawing.Size(131, 21);
            this.indexSymbolColor2ComboBox.TabIndex = 217;
            this.indexSymbolColor2ComboBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.OnDrawSymbolColorItem);
            this.indexSymbolColor2ComboBox.SelectedIndexChanged += new System.EventHandler(this.OnIndexSymbolColor2Changed);
            // 
            // numberSymbolAttributes2ComboBox
            // 
            this.structuresExtender.SetAttributeName(this.numberSymbolAttributes2ComboBox, DefaultStrings.GetString(9415));
            this.structuresExtender.SetAttributeTypeName(this.numberSymbolAttributes2ComboBox, DefaultStrings.GetString(12671));
            this.structuresExtender.SetBindPropertyName(this.numberSymbolAttributes2ComboBox, DefaultStrings.GetString(12781));
            this.numberSymbolAttributes2ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.numberSymbolAttributes2ComboBox.FormattingEnabled = true;
            this.numberSymbolAttributes2ComboBox.Location = new System.Drawing.Point(698, 154);
            this.numberSymbolAttributes2ComboBox.Name = DefaultStrings.GetString(9402);
            this.numberSymbolAttributes2ComboBox.Size = new System.Drawing.Size(41, 21);
            this.numberSymbolAttributes2ComboBox.TabIndex = 216;
            this.numberSymbolAttributes2ComboBox.SelectedIndexChanged += new System.EventHandler(this.OnNumberSymbolAttributes2Changed);
            // 
            // numberSymbolCheckBox2
            // 
            this.structuresExtender.SetAttributeName(this.numberSymbolCheckBox2, DefaultStrings.GetString(9384));
            this.structuresExtender.SetAttributeTypeName(this.numberSymbolCheckBox2, null);
            this.numberSymbolCheckBox2.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.numberSymbolCheckBox2, null);
            this.numberSymbolCheckBox2.Checked = true;
            this.numberSymbolCheckBox2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.numberSymbolCheckBox2, true);
            this.numberSymbolCheckBox2.Location = new System.Drawing.Point(461, 137);
            this.numberSymbolCheckBox2.Name = DefaultStrings.GetString(9369);
            this.numberSymbolCheckBox2.Size = new System.Drawing.Size(15, 14);
            this.numberSymbolCheckBox2.TabIndex = 214;
            this.numberSymbolCheckBox2.UseVisualStyleBackColor = true;
            // 
            // numberSymbolImageCombo
            // 
            this.structuresExtender.SetAttributeName(this.numberSymbolImageCombo, DefaultStrings.GetString(9384));
            this.structuresExtender.SetAttributeTypeName(this.numberSymbolImageCombo, DefaultStrings.GetString(12671));
            this.numberSymbolImageCombo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.numberSymbolImageCombo.BackColor = System.Drawing.Color.Transparent;
            this.numberSymbolImageCombo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.structuresExtender.SetBindPropertyName(this.numberSymbolImageCombo, DefaultStrings.GetString(12663));
            this.numberSymbolImageCombo.DefaultValue = "";
            this.numberSymbolImageCombo.HoverColor = System.Drawing.Color.DodgerBlue;
            this.numberSymbolImageCombo.ImageList = this.numberSymbolImages;
            this.numberSymbolImageCombo.Location = new System.Drawing.Point(482, 134);
            this.numberSymbolImageCombo.MaximumSize = new System.Drawing.Size(5000, 5000);
            this.numberSymbolImageCombo.MinimumSize = new System.Drawing.Size(100, 91);
            this.numberSymbolImageCombo.Name = DefaultStrings.GetString(9352);
            this.numberSymbolImageCombo.SelectedIndex = 0;
            this.numberSymbolImageCombo.SelectedItem = resources.GetObject(DefaultStrings.GetString(10097));
            this.numberSymbolImageCombo.Size = new System.Drawing.Size(100, 91);
            this.numberSymbolImageCombo.TabIndex = 213;
            this.numberSymbolImageCombo.ToolTipText = "";
            // 
            // numberSymbolImages
            // 
            this.numberSymbolImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(DefaultStrings.GetString(10061))));
            this.numberSymbolImages.TransparentColor = System.Drawing.Color.Transparent;
            this.numberSymbolImages.Images.SetKeyName(0, DefaultStrings.GetString(10035));
            this.numberSymbolImages.Images.SetKeyName(1, DefaultStrings.GetString(10023));
            this.numberSymbolImages.Images.SetKeyName(2, DefaultStrings.GetString(10011));
            this.numberSymbolImages.Images.SetKeyName(3, DefaultStrings.GetString(9999));
            this.numberSymbolImages.Images.SetKeyName(4, DefaultStrings.GetString(9987));
            this.numberSymbolImages.Images.SetKeyName(5, DefaultStrings.GetString(10231));
            this.numberSymbolImages.Images.SetKeyName(6, DefaultStrings.GetString(10219));
            this.numberSymbolImages.Images.SetKeyName(7, DefaultStrings.GetString(10207));
            this.numberSymbolImages.Images.SetKeyName(8, DefaultStrings.GetString(10195));
            // 
            // numberSymbolPictureBox
            // 
            this.structuresExtender.SetAttributeName(this.numberSymbolPictureBox, null);
            this.structuresExtender.SetAttributeTypeName(this.numberSymbolPictureBox, null);
            this.structuresExtender.SetBindPropertyName(this.numberSymbolPictureBox, null);
            this.numberSymbolPictureBox.Image = ((System.Drawing.Image)(resources.GetObject(DefaultStrings.GetString(10183))));
            this.numberSymbolPictureBox.Location = new System.Drawing.Point(488, 105);
            this.numberSymbolPictureBox.Name = DefaultStrings.GetString(10165);
            this.numberSymbolPictureBox.Size = new System.Drawing.Size(93, 44);
            this.numberSymbolPictureBox.TabIndex = 212;
            this.numberSymbolPictureBox.TabStop = false;
            // 
            // lineLengthSmall2TextBox
            // 
            this.structuresExtender.SetAttributeName(this.lineLengthSmall2TextBox, DefaultStrings.GetString(10153));
            this.structuresExtender.SetAttributeTypeName(this.lineLengthSmall2TextBox, DefaultStrings.GetString(12790));
            this.structuresExtender.SetBindPropertyName(this.lineLengthSmall2TextBox, DefaultStrings.GetString(12781));
            this.lineLengthSmall2TextBox.Location = new System.Drawing.Point(434, 198);
            this.lineLengthSmall2TextBox.Name = DefaultStrings.GetString(10136);
            this.lineLengthSmall2TextBox.Size = new System.Drawing.Size(43, 20);
            this.lineLengthSmall2TextBox.TabIndex = 211;
            this.lineLengthSmall2TextBox.TextChanged += new System.EventHandler(this.OnLineLengthSmall2Changed);
            // 
            // lineLengthBig2TextBox
            // 
            this.structuresExtender.SetAttributeName(this.lineLengthBig2TextBox, DefaultStrings.GetString(10115));
            this.structuresExtender.SetAttributeTypeName(this.lineLengthBig2TextBox, DefaultStrings.GetString(12790));
            this.structuresExtender.SetBindPropertyName(this.lineLengthBig2TextBox, DefaultStrings.GetString(12781));
            this.lineLengthBig2TextBox.Location = new System.Drawing.Point(434, 166);
            this.lineLengthBig2TextBox.Name = DefaultStrings.GetString(9844);
            this.lineLengthBig2TextBox.Size = new System.Drawing.Size(43, 20);
            this.lineLengthBig2TextBox.TabIndex = 210;
            this.lineLengthBig2TextBox.TextChanged += new System.EventHandler(this.OnLineLengthBig2Changed);
            // 
            // mark1SizeCheckBox
            // 
            this.structuresExtender.SetAttributeName(this.mark1SizeCheckBox, DefaultStrings.GetString(10153));
            this.structuresExtender.SetAttributeTypeName(this.mark1SizeCheckBox, null);
            this.mark1SizeCheckBox.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.mark1SizeCheckBox, null);
            this.mark1SizeCheckBox.Checked = true;
            this.mark1SizeCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.mark1SizeCheckBox, true);
            this.mark1SizeCheckBox.Location = new System.Drawing.Point(415, 201);
            this.mark1SizeCheckBox.Name = DefaultStrings.GetString(9825);
            this.mark1SizeCheckBox.Size = new System.Drawing.Size(15, 14);
            this.mark1SizeCheckBox.TabIndex = 209;
            this.mark1SizeCheckBox.UseVisualStyleBackColor = true;
            // 
            // mark2SizeOptionCheckBox
            // 
            this.structuresExtender.SetAttributeName(this.mark2SizeOptionCheckBox, DefaultStrings.GetString(10115));
            this.structuresExtender.SetAttributeTypeName(this.mark2SizeOptionCheckBox, null);
            this.mark2SizeOptionCheckBox.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.mark2SizeOptionCheckBox, null);
            this.mark2SizeOptionCheckBox.Checked = true;
            this.mark2SizeOptionCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.mark2SizeOptionCheckBox, true);
            this.mark2SizeOptionCheckBox.Location = new System.Drawing.Point(415, 169);
            this.mark2SizeOptionCheckBox.Name = DefaultStrings.GetString(9803);
            this.mark2SizeOptionCheckBox.Size = new System.Drawing.Size(15, 14);
            this.mark2SizeOptionCheckBox.TabIndex = 208;
            this.mark2SizeOptionCheckBox.UseVisualStyleBackColor = true;
            // 
            // lineLengthSmallTextBox
            // 
            this.structuresExtender.SetAttributeName(this.lineLengthSmallTextBox, DefaultStrings.GetString(9783));
            this.structuresExtender.SetAttributeTypeName(this.lineLengthSmallTextBox, DefaultStrings.GetString(12790));
            this.structuresExtender.SetBindPropertyName(this.lineLengthSmallTextBox, DefaultStrings.GetString(12781));
            this.lineLengthSmallTextBox.Location = new System.Drawing.Point(92, 198);
            this.lineLengthSmallTextBox.Name = DefaultStrings.GetString(9767);
            this.lineLengthSmallTextBox.Size = new System.Drawing.Size(43, 20);
            this.lineLengthSmallTextBox.TabIndex = 207;
            this.lineLengthSmallTextBox.TextChanged += new System.EventHandler(this.OnLineLengthSmallChanged);
            // 
            // lineLengthBigTextBox
            // 
            this.structuresExtender.SetAttributeName(this.lineLengthBigTextBox, DefaultStrings.GetString(9747));
            this.structuresExtender.SetAttributeTypeName(this.lineLengthBigTextBox, DefaultStrings.GetString(12790));
            this.structuresExtender.SetBindPropertyName(this.lineLengthBigTextBox, DefaultStrings.GetString(12781));
            this.lineLengthBigTextBox.Location = new System.Drawing.Point(92, 166);
            this.lineLengthBigTextBox.Name = DefaultStrings.GetString(9733);
            this.lineLengthBigTextBox.Size = new System.Drawing.Size(43, 20);
            this.lineLengthBigTextBox.TabIndex = 206;
            this.lineLengthBigTextBox.TextChanged += new System.EventHandler(this.OnLineLengthBigChanged);
            // 
            // mark2SizeCheckBox
            // 
            this.structuresExtender.SetAttributeName(this.mark2SizeCheckBox, DefaultStrings.GetString(9783));
            this.structuresExtender.SetAttributeTypeName(this.mark2SizeCheckBox, null);
            this.mark2SizeCheckBox.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.mark2SizeCheckBox, null);
            this.mark2SizeCheckBox.Checked = true;
            this.mark2SizeCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.mark2SizeCheckBox, true);
            this.mark2SizeCheckBox.Location = new System.Drawing.Point(73, 201);
            this.mark2SizeCheckBox.Name = DefaultStrings.GetString(9971);
            this.mark2SizeCheckBox.Size = new System.Drawing.Size(15, 14);
            this.mark2SizeCheckBox.TabIndex = 205;
            this.mark2SizeCheckBox.UseVisualStyleBackColor = true;
            // 
            // mark3SizeCheckBox
            // 
            this.structuresExtender.SetAttributeName(this.mark3SizeCheckBox, DefaultStrings.GetString(9747));
            this.structuresExtender.SetAttributeTypeName(this.mark3SizeCheckBox, null);
            this.mark3SizeCheckBox.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.mark3SizeCheckBox, null);
            this.mark3SizeCheckBox.Checked = true;
            this.mark3SizeCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.mark3SizeCheckBox, true);
            this.mark3SizeCheckBox.Location = new System.Drawing.Point(73, 169);
            this.mark3SizeCheckBox.Name = DefaultStrings.GetString(9950);
            this.mark3SizeCheckBox.Size = new System.Drawing.Size(15, 14);
            this.mark3SizeCheckBox.TabIndex = 204;
            this.mark3SizeCheckBox.UseVisualStyleBackColor = true;
            // 
            // lineOptionCheckBox2
            // 
            this.structuresExtender.SetAttributeName(this.lineOptionCheckBox2, DefaultStrings.GetString(9931));
            this.structuresExtender.SetAttributeTypeName(this.lineOptionCheckBox2, null);
            this.lineOptionCheckBox2.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lineOptionCheckBox2, null);
            this.lineOptionCheckBox2.Checked = true;
            this.lineOptionCheckBox2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.lineOptionCheckBox2, true);
            this.lineOptionCheckBox2.Location = new System.Drawing.Point(119, 137);
            this.lineOptionCheckBox2.Name = DefaultStrings.GetString(9916);
            this.lineOptionCheckBox2.Size = new System.Drawing.Size(15, 14);
            this.lineOptionCheckBox2.TabIndex = 203;
            this.lineOptionCheckBox2.UseVisualStyleBackColor = true;
            // 
            // lineTypeSecondCombo
            // 
            this.structuresExtender.SetAttributeName(this.lineTypeSecondCombo, DefaultStrings.GetString(9931));
            this.structuresExtender.SetAttributeTypeName(this.lineTypeSecondCombo, DefaultStrings.GetString(12671));
            this.lineTypeSecondCombo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.lineTypeSecondCombo.BackColor = System.Drawing.Color.Transparent;
            this.lineTypeSecondCombo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.structuresExtender.SetBindPropertyName(this.lineTypeSecondCombo, DefaultStrings.GetString(12663));
            this.lineTypeSecondCombo.DefaultValue = "";
            this.lineTypeSecondCombo.HoverColor = System.Drawing.Color.DodgerBlue;
            this.lineTypeSecondCombo.ImageList = this.lineTypeSecondImages;
            this.lineTypeSecondCombo.Location = new System.Drawing.Point(140, 134);
            this.lineTypeSecondCombo.MaximumSize = new System.Drawing.Size(5000, 5000);
            this.lineTypeSecondCombo.MinimumSize = new System.Drawing.Size(100, 91);
            this.lineTypeSecondCombo.Name = DefaultStrings.GetString(9906);
            this.lineTypeSecondCombo.SelectedIndex = 0;
            this.lineTypeSecondCombo.SelectedItem = resources.GetObject(DefaultStrings.GetString(9884));
            this.lineTypeSecondCombo.Size = new System.Drawing.Size(100, 91);
            this.lineTypeSecondCombo.TabIndex = 202;
            this.lineTypeSecondCombo.ToolTipText = "";
            // 
            // lineTypeSecondImages
            // 
            this.lineTypeSecondImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(DefaultStrings.GetString(8569))));
            this.lineTypeSecondImages.TransparentColor = System.Drawing.Color.Transparent;
            this.lineTypeSecondImages.Images.SetKeyName(0, DefaultStrings.GetString(10035));
            this.lineTypeSecondImages.Images.SetKeyName(1, DefaultStrings.GetString(10023));
            this.lineTypeSecondImages.Images.SetKeyName(2, DefaultStrings.GetString(10011));
            this.lineTypeSecondImages.Images.SetKeyName(3, DefaultStrings.GetString(9999));
            this.lineTypeSecondImages.Images.SetKeyName(4, DefaultStrings.GetString(9987));
            this.lineTypeSecondImages.Images.SetKeyName(5, DefaultStrings.GetString(10231));
            this.lineTypeSecondImages.Images.SetKeyName(6, DefaultStrings.GetString(10219));
            this.lineTypeSecondImages.Images.SetKeyName(7, DefaultStrings.GetString(10207));
            // 
            // linePictureBox
            // 
            this.structuresExtender.SetAttributeName(this.linePictureBox, null);
            this.structuresExtender.SetAttributeTypeName(this.linePictureBox, null);
            this.structuresExtender.SetBindPropertyName(this.linePictureBox, null);
            this.linePictureBox.Image = ((System.Drawing.Image)(resources.GetObject(DefaultStrings.GetString(8544))));
            this.linePictureBox.Location = new System.Drawing.Point(146, 106);
            this.linePictureBox.Name = DefaultStrings.GetString(8526);
            this.linePictureBox.Size = new System.Drawing.Size(93, 44);
            this.linePictureBox.TabIndex = 201;
            this.linePictureBox.TabStop = false;
            // 
            // lineSecondCheckBox
            // 
            this.structuresExtender.SetAttributeName(this.lineSecondCheckBox, DefaultStrings.GetString(8514));
            this.structuresExtender.SetAttributeTypeName(this.lineSecondCheckBox, null);
            this.lineSecondCheckBox.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lineSecondCheckBox, null);
            this.lineSecondCheckBox.Checked = true;
            this.lineSecondCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.lineSecondCheckBox, true);
            this.lineSecondCheckBox.Location = new System.Drawing.Point(245, 133);
            this.lineSecondCheckBox.Name = DefaultStrings.GetString(8500);
            this.lineSecondCheckBox.Size = new System.Drawing.Size(15, 14);
            this.lineSecondCheckBox.TabIndex = 200;
            this.lineSecondCheckBox.UseVisualStyleBackColor = true;
            // 
            // lineColorSecondCombo
            // 
            this.structuresExtender.SetAttributeName(this.lineColorSecondCombo, DefaultStrings.GetString(8514));
            this.structuresExtender.SetAttributeTypeName(this.lineColorSecondCombo, DefaultStrings.GetString(12671));
            this.lineColorSecondCombo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.lineColorSecondCombo.BackColor = System.Drawing.Color.Transparent;
            this.lineColorSecondCombo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.structuresExtender.SetBindPropertyName(this.lineColorSecondCombo, DefaultStrings.GetString(12663));
            this.lineColorSecondCombo.DefaultValue = "";
            this.lineColorSecondCombo.HoverColor = System.Drawing.Color.DodgerBlue;
            this.lineColorSecondCombo.ImageList = this.lineColorImages;
            this.lineColorSecondCombo.Location = new System.Drawing.Point(266, 130);
            this.lineColorSecondCombo.MaximumSize = new System.Drawing.Size(127, 21);
            this.lineColorSecondCombo.MinimumSize = new System.Drawing.Size(131, 19);
            this.lineColorSecondCombo.Name = DefaultStrings.GetString(8481);
            this.lineColorSecondCombo.SelectedIndex = 0;
            this.lineColorSecondCombo.SelectedItem = resources.GetObject(DefaultStrings.GetString(8459));
            this.lineColorSecondCombo.Size = new System.Drawing.Size(131, 19);
            this.lineColorSecondCombo.TabIndex = 199;
            this.lineColorSecondCombo.ToolTipText = "";
            this.lineColorSecondCombo.ImageListComboBoxSelectedIndexChanged += new System.EventHandler(this.OnSmallLineTypeChanged);
            // 
            // lineSecondOptionCheckBox
            // 
            this.structuresExtender.SetAttributeName(this.lineSecondOptionCheckBox, DefaultStrings.GetString(8680));
            this.structuresExtender.SetAttributeTypeName(this.lineSecondOptionCheckBox, null);
            this.lineSecondOptionCheckBox.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lineSecondOptionCheckBox, null);
            this.lineSecondOptionCheckBox.Checked = true;
            this.lineSecondOptionCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.lineSecondOptionCheckBox, true);
            this.lineSecondOptionCheckBox.Location = new System.Drawing.Point(245, 108);
            this.lineSecondOptionCheckBox.Name = DefaultStrings.GetString(8665);
            this.lineSecondOptionCheckBox.Size = new System.Drawing.Size(15, 14);
            this.lineSecondOptionCheckBox.TabIndex = 196;
            this.lineSecondOptionCheckBox.UseVisualStyleBackColor = true;
            // 
            // mark1SizeCombo
            // 
            this.structuresExtender.SetAttributeName(this.mark1SizeCombo, DefaultStrings.GetString(8680));
            this.structuresExtender.SetAttributeTypeName(this.mark1SizeCombo, DefaultStrings.GetString(12671));
            this.structuresExtender.SetBindPropertyName(this.mark1SizeCombo, DefaultStrings.GetString(12663));
            this.mark1SizeCombo.FormattingEnabled = true;
            this.mark1SizeCombo.Location = new System.Drawing.Point(266, 105);
            this.mark1SizeCombo.Name = DefaultStrings.GetString(8645);
            this.mark1SizeCombo.Size = new System.Drawing.Size(131, 21);
            this.mark1SizeCombo.TabIndex = 195;
            this.mark1SizeCombo.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.OnDrawLineColorItem);
            this.mark1SizeCombo.SelectedIndexChanged += new System.EventHandler(this.OnSmallLineColorChanged);
            // 
            // symbolTextBox
            // 
            this.structuresExtender.SetAttributeName(this.symbolTextBox, DefaultStrings.GetString(8626));
            this.structuresExtender.SetAttributeTypeName(this.symbolTextBox, DefaultStrings.GetString(12790));
            this.structuresExtender.SetBindPropertyName(this.symbolTextBox, DefaultStrings.GetString(12781));
            this.symbolTextBox.Location = new System.Drawing.Point(346, 240);
            this.symbolTextBox.Name = DefaultStrings.GetString(8614);
            this.symbolTextBox.Size = new System.Drawing.Size(70, 20);
            this.symbolTextBox.TabIndex = 194;
            // 
            // symbolOptionCheckBox
            // 
            this.structuresExtender.SetAttributeName(this.symbolOptionCheckBox, DefaultStrings.GetString(8626));
            this.structuresExtender.SetAttributeTypeName(this.symbolOptionCheckBox, null);
            this.symbolOptionCheckBox.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.symbolOptionCheckBox, null);
            this.symbolOptionCheckBox.Checked = true;
            this.symbolOptionCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.symbolOptionCheckBox, true);
            this.symbolOptionCheckBox.Location = new System.Drawing.Point(325, 242);
            this.symbolOptionCheckBox.Name = DefaultStrings.GetString(8605);
            this.symbolOptionCheckBox.Size = new System.Drawing.Size(15, 14);
            this.symbolOptionCheckBox.TabIndex = 193;
            this.symbolOptionCheckBox.UseVisualStyleBackColor = true;
            // 
            // symbolOptionLabel
            // 
            this.structuresExtender.SetAttributeName(this.symbolOptionLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.symbolOptionLabel, null);
            this.symbolOptionLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.symbolOptionLabel, null);
            this.symbolOptionLabel.Location = new System.Drawing.Point(297, 243);
            this.symbolOptionLabel.Name = DefaultStrings.GetString(8595);
            this.symbolOptionLabel.Size = new System.Drawing.Size(22, 13);
            this.symbolOptionLabel.TabIndex = 192;
            this.symbolOptionLabel.Text = DefaultStrings.GetString(12499);
            // 
            // symbolSecondCheckBox
            // 
            this.structuresExtender.SetAttributeName(this.symbolSecondCheckBox, DefaultStrings.GetString(8587));
            this.structuresExtender.SetAttributeTypeName(this.symbolSecondCheckBox, null);
            this.symbolSecondCheckBox.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.symbolSecondCheckBox, null);
            this.symbolSecondCheckBox.Checked = true;
            this.symbolSecondCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.symbolSecondCheckBox, true);
            this.symbolSecondCheckBox.Location = new System.Drawing.Point(17, 240);
            this.symbolSecondCheckBox.Name = DefaultStrings.GetString(8317);
            this.symbolSecondCheckBox.Size = new System.Drawing.Size(15, 14);
            this.symbolSecondCheckBox.TabIndex = 191;
            this.symbolSecondCheckBox.UseVisualStyleBackColor = true;
            // 
            // symbolSecondCombo
            // 
            this.structuresExtender.SetAttributeName(this.symbolSecondCombo, DefaultStrings.GetString(8587));
            this.structuresExtender.SetAttributeTypeName(this.symbolSecondCombo, DefaultStrings.GetString(12671));
            this.symbolSecondCombo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.symbolSecondCombo.BackColor = System.Drawing.Color.Transparent;
            this.symbolSecondCombo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.structuresExtender.SetBindPropertyName(this.symbolSecondCombo, DefaultStrings.GetString(12663));
            this.symbolSecondCombo.DefaultValue = "";
            this.symbolSecondCombo.HoverColor = System.Drawing.Color.DodgerBlue;
            this.symbolSecondCombo.ImageList = this.symbolSecondImages;
            this.symbolSecondCombo.Location = new System.Drawing.Point(38, 240);
            this.symbolSecondCombo.MaximumSize = new System.Drawing.Size(5000, 5000);
            this.symbolSecondCombo.MinimumSize = new System.Drawing.Size(232, 157);
            this.symbolSecondCombo.Name = DefaultStrings.GetString(8308);
            this.symbolSecondCombo.SelectedIndex = 0;
            this.symbolSecondCombo.SelectedItem = resources.GetObject(DefaultStrings.GetString(8293));
            this.symbolSecondCombo.Size = new System.Drawing.Size(232, 157);
            this.symbolSecondCombo.TabIndex = 190;
            this.symbolSecondCombo.ToolTipText = "";
            // 
            // symbolSecondImages
            // 
            this.symbolSecondImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(DefaultStrings.GetString(8265))));
            this.symbolSecondImages.TransparentColor = System.Drawing.Color.Transparent;
            this.symbolSecondImages.Images.SetKeyName(0, DefaultStrings.GetString(8240));
            this.symbolSecondImages.Images.SetKeyName(1, DefaultStrings.GetString(8219));
            this.symbolSecondImages.Images.SetKeyName(2, DefaultStrings.GetString(8198));
            this.symbolSecondImages.Images.SetKeyName(3, DefaultStrings.GetString(8433));
            this.symbolSecondImages.Images.SetKeyName(4, DefaultStrings.GetString(8412));
            // 
            // lineOptionCheckBox
            // 
            this.structuresExtender.SetAttributeName(this.lineOptionCheckBox, DefaultStrings.GetString(8391));
            this.structuresExtender.SetAttributeTypeName(this.lineOptionCheckBox, null);
            this.lineOptionCheckBox.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lineOptionCheckBox, null);
            this.lineOptionCheckBox.Checked = true;
            this.lineOptionCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.lineOptionCheckBox, true);
            this.lineOptionCheckBox.Location = new System.Drawing.Point(236, 34);
            this.lineOptionCheckBox.Name = DefaultStrings.GetString(8382);
            this.lineOptionCheckBox.Size = new System.Drawing.Size(15, 14);
            this.lineOptionCheckBox.TabIndex = 189;
            this.lineOptionCheckBox.UseVisualStyleBackColor = true;
            // 
            // lineTypeCombo
            // 
            this.structuresExtender.SetAttributeName(this.lineTypeCombo, DefaultStrings.GetString(8391));
            this.structuresExtender.SetAttributeTypeName(this.lineTypeCombo, DefaultStrings.GetString(12671));
            this.lineTypeCombo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.lineTypeCombo.BackColor = System.Drawing.Color.Transparent;
            this.lineTypeCombo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.structuresExtender.SetBindPropertyName(this.lineTypeCombo, DefaultStrings.GetString(12663));
            this.lineTypeCombo.DefaultValue = "";
            this.lineTypeCombo.HoverColor = System.Drawing.Color.DodgerBlue;
            this.lineTypeCombo.ImageList = this.lineColorImages;
            this.lineTypeCombo.Location = new System.Drawing.Point(257, 32);
            this.lineTypeCombo.MaximumSize = new System.Drawing.Size(84, 21);
            this.lineTypeCombo.MinimumSize = new System.Drawing.Size(131, 19);
            this.lineTypeCombo.Name = DefaultStrings.GetString(8368);
            this.lineTypeCombo.SelectedIndex = 0;
            this.lineTypeCombo.SelectedItem = resources.GetObject(DefaultStrings.GetString(8347));
            this.lineTypeCombo.Size = new System.Drawing.Size(131, 19);
            this.lineTypeCombo.TabIndex = 188;
            this.lineTypeCombo.ToolTipText = "";
            this.lineTypeCombo.ImageListComboBoxSelectedIndexChanged += new System.EventHandler(this.LineTypeChanged);
            // 
            // lineColorLabel
            // 
            this.structuresExtender.SetAttributeName(this.lineColorLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.lineColorLabel, null);
            this.lineColorLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lineColorLabel, null);
            this.lineColorLabel.Location = new System.Drawing.Point(254, 14);
            this.lineColorLabel.Name = DefaultStrings.GetString(9081);
            this.lineColorLabel.Size = new System.Drawing.Size(75, 13);
            this.lineColorLabel.TabIndex = 187;
            this.lineColorLabel.Text = DefaultStrings.GetString(9073);
            // 
            // lineTypeLabel
            // 
            this.structuresExtender.SetAttributeName(this.lineTypeLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.lineTypeLabel, null);
            this.lineTypeLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lineTypeLabel, null);
            this.lineTypeLabel.Location = new System.Drawing.Point(128, 12);
            this.lineTypeLabel.Name = DefaultStrings.GetString(9058);
            this.lineTypeLabel.Size = new System.Drawing.Size(53, 13);
            this.lineTypeLabel.TabIndex = 78;
            this.lineTypeLabel.Text = DefaultStrings.GetString(9050);
            // 
            // numberSymbolCheckBox
            // 
            this.structuresExtender.SetAttributeName(this.numberSymbolCheckBox, DefaultStrings.GetString(9039));
            this.structuresExtender.SetAttributeTypeName(this.numberSymbolCheckBox, null);
            this.numberSymbolCheckBox.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.numberSymbolCheckBox, null);
            this.numberSymbolCheckBox.Checked = true;
            this.numberSymbolCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.numberSymbolCheckBox, true);
            this.numberSymbolCheckBox.Location = new System.Drawing.Point(110, 32);
            this.numberSymbolCheckBox.Name = DefaultStrings.GetString(9029);
            this.numberSymbolCheckBox.Size = new System.Drawing.Size(15, 14);
            this.numberSymbolCheckBox.TabIndex = 77;
            this.numberSymbolCheckBox.UseVisualStyleBackColor = true;
            // 
            // indexSymbolCheckBox
            // 
            this.structuresExtender.SetAttributeName(this.indexSymbolCheckBox, DefaultStrings.GetString(9009));
            this.structuresExtender.SetAttributeTypeName(this.indexSymbolCheckBox, null);
            this.indexSymbolCheckBox.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.indexSymbolCheckBox, null);
            this.indexSymbolCheckBox.Checked = true;
            this.indexSymbolCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.indexSymbolCheckBox, true);
            this.indexSymbolCheckBox.Location = new System.Drawing.Point(245, 208);
            this.indexSymbolCheckBox.Name = DefaultStrings.GetString(8996);
            this.indexSymbolCheckBox.Size = new System.Drawing.Size(15, 14);
            this.indexSymbolCheckBox.TabIndex = 76;
            this.indexSymbolCheckBox.UseVisualStyleBackColor = true;
            // 
            // symbolColorCheckBox
            // 
            this.structuresExtender.SetAttributeName(this.symbolColorCheckBox, DefaultStrings.GetString(8978));
            this.structuresExtender.SetAttributeTypeName(this.symbolColorCheckBox, null);
            this.symbolColorCheckBox.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.symbolColorCheckBox, null);
            this.symbolColorCheckBox.Checked = true;
            this.symbolColorCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.symbolColorCheckBox, true);
            this.symbolColorCheckBox.Location = new System.Drawing.Point(245, 183);
            this.symbolColorCheckBox.Name = DefaultStrings.GetString(8966);
            this.symbolColorCheckBox.Size = new System.Drawing.Size(15, 14);
            this.symbolColorCheckBox.TabIndex = 75;
            this.symbolColorCheckBox.UseVisualStyleBackColor = true;
            // 
            // nameSymbolCheckBox
            // 
            this.structuresExtender.SetAttributeName(this.nameSymbolCheckBox, DefaultStrings.GetString(9205));
            this.structuresExtender.SetAttributeTypeName(this.nameSymbolCheckBox, null);
            this.nameSymbolCheckBox.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.nameSymbolCheckBox, null);
            this.nameSymbolCheckBox.Checked = true;
            this.nameSymbolCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.nameSymbolCheckBox, true);
            this.nameSymbolCheckBox.Location = new System.Drawing.Point(245, 157);
            this.nameSymbolCheckBox.Name = DefaultStrings.GetString(9194);
            this.nameSymbolCheckBox.Size = new System.Drawing.Size(15, 14);
            this.nameSymbolCheckBox.TabIndex = 73;
            this.nameSymbolCheckBox.UseVisualStyleBackColor = true;
            // 
            // symbolHeightBox
            // 
            this.structuresExtender.SetAttributeName(this.symbolHeightBox, DefaultStrings.GetString(9009));
            this.structuresExtender.SetAttributeTypeName(this.symbolHeightBox, DefaultStrings.GetString(12790));
            this.structuresExtender.SetBindPropertyName(this.symbolHeightBox, DefaultStrings.GetString(12781));
            this.symbolHeightBox.Location = new System.Drawing.Point(266, 205);
            this.symbolHeightBox.Name = DefaultStrings.GetString(9178);
            this.symbolHeightBox.Size = new System.Drawing.Size(131, 20);
            this.symbolHeightBox.TabIndex = 70;
            this.symbolHeightBox.TextChanged += new System.EventHandler(this.SymbolHeightChanged);
            // 
            // symbolHeightLabel
            // 
            this.structuresExtender.SetAttributeName(this.symbolHeightLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.symbolHeightLabel, null);
            this.symbolHeightLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.symbolHeightLabel, null);
            this.symbolHeightLabel.Location = new System.Drawing.Point(8, 109);
            this.symbolHeightLabel.Name = DefaultStrings.GetString(9161);
            this.symbolHeightLabel.Size = new System.Drawing.Size(81, 13);
            this.symbolHeightLabel.TabIndex = 60;
            this.symbolHeightLabel.Text = DefaultStrings.GetString(9154);
            // 
            // nameSymbolLabel
            // 
            this.structuresExtender.SetAttributeName(this.nameSymbolLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.nameSymbolLabel, null);
            this.nameSymbolLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.nameSymbolLabel, null);
            this.nameSymbolLabel.Location = new System.Drawing.Point(462, 84);
            this.nameSymbolLabel.Name = DefaultStrings.GetString(9137);
            this.nameSymbolLabel.Size = new System.Drawing.Size(139, 13);
            this.nameSymbolLabel.TabIndex = 69;
            this.nameSymbolLabel.Text = DefaultStrings.GetString(9130);
            // 
            // nameSymbolCombo
            // 
            this.structuresExtender.SetAttributeName(this.nameSymbolCombo, DefaultStrings.GetString(9205));
            this.structuresExtender.SetAttributeTypeName(this.nameSymbolCombo, DefaultStrings.GetString(16251));
            this.structuresExtender.SetBindPropertyName(this.nameSymbolCombo, DefaultStrings.GetString(12781));
            this.nameSymbolCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.nameSymbolCombo.FormattingEnabled = true;
            this.nameSymbolCombo.Location = new System.Drawing.Point(266, 154);
            this.nameSymbolCombo.Name = DefaultStrings.GetString(9102);
            this.nameSymbolCombo.Size = new System.Drawing.Size(86, 21);
            this.nameSymbolCombo.TabIndex = 61;
            this.nameSymbolCombo.SelectedIndexChanged += new System.EventHandler(this.NameSymbolChanged);
            // 
            // numberSymbolLabel
            // 
            this.structuresExtender.SetAttributeName(this.numberSymbolLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.numberSymbolLabel, null);
            this.numberSymbolLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.numberSymbolLabel, null);
            this.numberSymbolLabel.Location = new System.Drawing.Point(143, 84);
            this.numberSymbolLabel.Name = DefaultStrings.GetString(9091);
            this.numberSymbolLabel.Size = new System.Drawing.Size(117, 13);
            this.numberSymbolLabel.TabIndex = 68;
            this.numberSymbolLabel.Text = DefaultStrings.GetString(8828);
            // 
            // indexSymbolColorLabel
            // 
            this.structuresExtender.SetAttributeName(this.indexSymbolColorLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.indexSymbolColorLabel, null);
            this.indexSymbolColorLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.indexSymbolColorLabel, null);
            this.indexSymbolColorLabel.Location = new System.Drawing.Point(8, 169);
            this.indexSymbolColorLabel.Name = DefaultStrings.GetString(8804);
            this.indexSymbolColorLabel.Size = new System.Drawing.Size(68, 13);
            this.indexSymbolColorLabel.TabIndex = 62;
            this.indexSymbolColorLabel.Text = DefaultStrings.GetString(8796);
            // 
            // indexSymbolColorCombo
            // 
            this.structuresExtender.SetAttributeName(this.indexSymbolColorCombo, DefaultStrings.GetString(8978));
            this.structuresExtender.SetAttributeTypeName(this.indexSymbolColorCombo, DefaultStrings.GetString(12671));
            this.structuresExtender.SetBindPropertyName(this.indexSymbolColorCombo, DefaultStrings.GetString(12663));
            this.indexSymbolColorCombo.FormattingEnabled = true;
            this.indexSymbolColorCombo.Location = new System.Drawing.Point(266, 180);
            this.indexSymbolColorCombo.Name = DefaultStrings.GetString(8783);
            this.indexSymbolColorCombo.Size = new System.Drawing.Size(131, 21);
            this.indexSymbolColorCombo.TabIndex = 67;
            this.indexSymbolColorCombo.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.DrawSymbolColorItem);
            this.indexSymbolColorCombo.SelectedIndexChanged += new System.EventHandler(this.IndexSymbolColorChanged);
            // 
            // numberSymbolCombo
            // 
            this.structuresExtender.SetAttributeName(this.numberSymbolCombo, DefaultStrings.GetString(8767));
            this.structuresExtender.SetAttributeTypeName(this.numberSymbolCombo, DefaultStrings.GetString(12671));
            this.structuresExtender.SetBindPropertyName(this.numberSymbolCombo, DefaultStrings.GetString(12781));
            this.numberSymbolCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.numberSymbolCombo.FormattingEnabled = true;
            this.numberSymbolCombo.Location = new System.Drawing.Point(356, 154);
            this.numberSymbolCombo.Name = DefaultStrings.GetString(8755);
            this.numberSymbolCombo.Size = new System.Drawing.Size(41, 21);
            this.numberSymbolCombo.TabIndex = 66;
            this.numberSymbolCombo.SelectedIndexChanged += new System.EventHandler(this.NumberSymbolChanged);
            // 
            // lineColorCombo
            // 
            this.structuresExtender.SetAttributeName(this.lineColorCombo, DefaultStrings.GetString(9039));
            this.structuresExtender.SetAttributeTypeName(this.lineColorCombo, DefaultStrings.GetString(12671));
            this.structuresExtender.SetBindPropertyName(this.lineColorCombo, DefaultStrings.GetString(12663));
            this.lineColorCombo.FormattingEnabled = true;
            this.lineColorCombo.Location = new System.Drawing.Point(131, 30);
            this.lineColorCombo.Name = DefaultStrings.GetString(8738);
            this.lineColorCombo.Size = new System.Drawing.Size(95, 21);
            this.lineColorCombo.TabIndex = 65;
            this.lineColorCombo.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.DrawLineColorItem);
            this.lineColorCombo.SelectedIndexChanged += new System.EventHandler(this.LineColorChanged);
            // 
            // symbolAttributesLabel
            // 
            this.structuresExtender.SetAttributeName(this.symbolAttributesLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.symbolAttributesLabel, null);
            this.symbolAttributesLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.symbolAttributesLabel, null);
            this.symbolAttributesLabel.Location = new System.Drawing.Point(8, 33);
            this.symbolAttributesLabel.Name = DefaultStrings.GetString(8724);
            this.symbolAttributesLabel.Size = new System.Drawing.Size(103, 13);
            this.symbolAttributesLabel.TabIndex = 64;
            this.symbolAttributesLabel.Text = DefaultStrings.GetString(8716);
            // 
            // symbolTab
            // 
            this.structuresExtender.SetAttributeName(this.symbolTab, null);
            this.structuresExtender.SetAttributeTypeName(this.symbolTab, null);
            this.structuresExtender.SetBindPropertyName(this.symbolTab, null);
            this.symbolTab.Controls.Add(this.versionLabel);
            this.symbolTab.Controls.Add(this.infoLabel);
            this.symbolTab.Controls.Add(this.sizeLabel);
            this.symbolTab.Controls.Add(this.versionInfoLabel);
            this.symbolTab.Controls.Add(this.unitLabel);
            this.symbolTab.Controls.Add(this.logoPictureBox);
            this.symbolTab.Location = new System.Drawing.Point(4, 22);
            this.symbolTab.Name = DefaultStrings.GetString(8949);
            this.symbolTab.Padding = new System.Windows.Forms.Padding(3);
            this.symbolTab.Size = new System.Drawing.Size(744, 411);
            this.symbolTab.TabIndex = 3;
            this.symbolTab.Text = DefaultStrings.GetString(8940);
            this.symbolTab.UseVisualStyleBackColor = true;
            // 
            // versionLabel
            // 
            this.structuresExtender.SetAttributeName(this.versionLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.versionLabel, null);
            this.versionLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.versionLabel, null);
            this.versionLabel.Location = new System.Drawing.Point(333, 14);
            this.versionLabel.Name = DefaultStrings.GetString(8929);
            this.versionLabel.Size = new System.Drawing.Size(29, 13);
            this.versionLabel.TabIndex = 11;
            this.versionLabel.Text = DefaultStrings.GetString(8914);
            // 
            // infoLabel
            // 
            this.structuresExtender.SetAttributeName(this.infoLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.infoLabel, null);
            this.infoLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.infoLabel, null);
            this.infoLabel.Location = new System.Drawing.Point(239, 14);
            this.infoLabel.Name = DefaultStrings.GetString(8908);
            this.infoLabel.Size = new System.Drawing.Size(61, 13);
            this.infoLabel.TabIndex = 9;
            this.infoLabel.Text = DefaultStrings.GetString(8898);
            // 
            // sizeLabel
            // 
            this.structuresExtender.SetAttributeName(this.sizeLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.sizeLabel, null);
            this.sizeLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.sizeLabel, null);
            this.sizeLabel.Location = new System.Drawing.Point(181, 14);
            this.sizeLabel.Name = DefaultStrings.GetString(8887);
            this.sizeLabel.Size = new System.Drawing.Size(52, 13);
            this.sizeLabel.TabIndex = 8;
            this.sizeLabel.Text = DefaultStrings.GetString(8879);
            // 
            // versionInfoLabel
            // 
            this.structuresExtender.SetAttributeName(this.versionInfoLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.versionInfoLabel, null);
            this.versionInfoLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.versionInfoLabel, null);
            this.versionInfoLabel.Location = new System.Drawing.Point(86, 14);
            this.versionInfoLabel.Name = DefaultStrings.GetString(8869);
            this.versionInfoLabel.Size = new System.Drawing.Size(0, 13);
            this.versionInfoLabel.TabIndex = 7;
            // 
            // unitLabel
            // 
            this.structuresExtender.SetAttributeName(this.unitLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.unitLabel, null);
            this.unitLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.unitLabel, null);
            this.unitLabel.Location = new System.Drawing.Point(32, 14);
            this.unitLabel.Name = DefaultStrings.GetString(8856);
            this.unitLabel.Size = new System.Drawing.Size(64, 13);
            this.unitLabel.TabIndex = 6;
            this.unitLabel.Text = DefaultStrings.GetString(8848);
            // 
            // logoPictureBox
            // 
            this.structuresExtender.SetAttributeName(this.logoPictureBox, null);
            this.structuresExtender.SetAttributeTypeName(this.logoPictureBox, null);
            this.structuresExtender.SetBindPropertyName(this.logoPictureBox, null);
            this.logoPictureBox.Image = ((System.Drawing.Image)(resources.GetObject(DefaultStrings.GetString(8835))));
            this.logoPictureBox.Location = new System.Drawing.Point(15, 30);
            this.logoPictureBox.Name = DefaultStrings.GetString(11633);
            this.logoPictureBox.Size = new System.Drawing.Size(155, 155);
            this.logoPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.logoPictureBox.TabIndex = 10;
            this.logoPictureBox.TabStop = false;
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
            this.saveLoad.Name = DefaultStrings.GetString(11621);
            this.saveLoad.SaveAsText = "";
            this.saveLoad.Size = new System.Drawing.Size(752, 43);
            this.saveLoad.TabIndex = 0;
            this.saveLoad.UserDefinedHelpFilePath = null;
            this.saveLoad.AttributesLoaded += new System.EventHandler(this.RestartTimer);
            // 
            // lineTypeImages
            // 
            this.lineTypeImages.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.lineTypeImages.ImageSize = new System.Drawing.Size(16, 16);
            this.lineTypeImages.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // buttonLayoutPanel
            // 
            this.structuresExtender.SetAttributeName(this.buttonLayoutPanel, null);
            this.structuresExtender.SetAttributeTypeName(this.buttonLayoutPanel, null);
            this.structuresExtender.SetBindPropertyName(this.buttonLayoutPanel, null);
            this.buttonLayoutPanel.ColumnCount = 4;
            this.buttonLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.buttonLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.buttonLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.buttonLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.buttonLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.buttonLayoutPanel.Name = DefaultStrings.GetString(11611);
            this.buttonLayoutPanel.RowCount = 8;
            this.buttonLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.buttonLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.buttonLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.buttonLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.buttonLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.buttonLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.buttonLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.buttonLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.buttonLayoutPanel.Size = new System.Drawing.Size(200, 100);
            this.buttonLayoutPanel.TabIndex = 0;
            // 
            // refreshTimer
            // 
            this.refreshTimer.Interval = 1000;
            this.refreshTimer.Tick += new System.EventHandler(this.LoadSettings);
            // 
            // SoldaLixForm
            // 
            this.structuresExtender.SetAttributeName(this, null);
            this.structuresExtender.SetAttributeTypeName(this, null);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.structuresExtender.SetBindPropertyName(this, null);
            this.ClientSize = new System.Drawing.Size(758, 531);
            this.Controls.Add(this.mainLayoutPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(DefaultStrings.GetString(11593))));
            this.KeyPreview = true;
            this.Name = DefaultStrings.GetString(11582);
            this.Text = DefaultStrings.GetString(11551);
            this.Load += new System.EventHandler(this.LoadLocalization);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTabKeyPress);
            this.mainLayoutPanel.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.secondTab.ResumeLayout(false);
            this.secondTab.PerformLayout();
            this.lineTab.ResumeLayout(false);
            this.lineTab.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mark3PictureBox)).EndInit();
            this.basicTab.ResumeLayout(false);
            this.basicTab.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numberSymbolPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linePictureBox)).EndInit();
            this.symbolTab.ResumeLayout(false);
            this.symbolTab.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
