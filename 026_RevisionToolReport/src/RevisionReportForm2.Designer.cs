using System;
using System.Data.Sql;
using System.Data.SQLite;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Security.Cryptography;
using System.Drawing;
using System.Windows;
using System.Windows.Forms;

using Tekla.Structures;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Filtering.Categories;


using CarlosAg.ExcelXmlWriter;
 
using TSMUI = Tekla.Structures.Model.UI;
using TSG = Tekla.Structures.Geometry3d;
using TSD = Tekla.Structures.Datatype;
using TSDialog = Tekla.Structures.Dialog;
using TSMath = Tekla.Structures.Geometry3d;

internal partial class RevisionReportForm2 : TSDialog.ApplicationFormBase{
    private void InitializeComponent () {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(RevisionReportForm2));
        this.helpButton = new Button();
        this.browseButton = new Button();
        this.sourceGroup = new GroupBox();
        this.sourceLabel = new Label();
        this.sourceHintLabel = new Label();
        this.includeBeamsCheck = new CheckBox();
        this.includeBoltsCheck = new CheckBox();
        this.includeChildren = new CheckBox();
        this.sourceListBox = new ListBox();
        this.partList = new ListBox();
        this.addButton = new Button();
        this.outputPathBox = new TextBox();
        this.progressGroup = new GroupBox();
        this.settingsCheckOne = new CheckBox();
        this.progressLabel = new Label();
        this.gateLabel = new Label();
        this.Progress = new ProgressBar();
        this.immediateCheck = new CheckBox();
        this.autoRunCheck = new CheckBox();
        this.footerCheck = new CheckBox();
        this.OpenAfterSave = new CheckBox();
        this.startButton = new Button();
        this.StageProgress = new ProgressBar();
        this.ReadProgress = new ProgressBar();
        this.ProgressIndicator = new ProgressBar();
        this.CancelButton = new Button();
        this.progressBar = new ProgressBar();
        this.progressLabel2 = new Label();
        this.MainTabs = new TabControl();
        this.sourceTab = new TabPage();
        this.revisionGroup = new GroupBox();
        this.revisionButton = new Button();
        this.messageLabel = new Label();
        this.progressLabel3 = new Label();
        this.versionGroup = new GroupBox();
        this.ModelCombo = new ComboBox();
        this.versionAddButton = new Button();
        this.versionRemoveButton = new Button();
        this.weldTab = new TabPage();
        this.boltTab = new TabPage();
        this.reportGroup = new GroupBox();
        this.ReportCheck = new CheckBox();
        this.SplitCheck = new CheckBox();
        this.ReinforcementCheck = new CheckBox();
        this.AllCheck = new CheckBox();
        this.OpenOnSaveCheckBox = new CheckBox();
        this.ClearButton = new Button();
        this.ExecuteButton = new Button();
        this.FilePathBox = new TextBox();
        this.OptionsGroup = new GroupBox();
        this.filterOneCheck = new CheckBox();
        this.filterTwoCheck = new CheckBox();
        this.filterThreeCheck = new CheckBox();
        this.filterLabel = new Label();
        this.filterHintLabel = new Label();
        this.AssemblyListBox = new ListBox();
        this.CompareListBox = new ListBox();
        this.filterButton = new Button();
        this.plateTab = new TabPage();
        this.plateGroup = new GroupBox();
        this.EnableFilterCheck = new CheckBox();
        this.ConfirmCheck = new CheckBox();
        this.ReplaceCheck = new CheckBox();
        this.ResetButton = new Button();
        this.CancelButton2 = new Button();
        this.FileNameBox = new TextBox();
        this.OptionsGroup2 = new GroupBox();
        this.IncludeNdtCheck = new CheckBox();
        this.IncludeSecondaryCheck = new CheckBox();
        this.IncludeMainCheck = new CheckBox();
        this.plateLabel = new Label();
        this.plateHintLabel = new Label();
        this.SecondFilterList = new ListBox();
        this.FirstFilterList = new ListBox();
        this.plateRunButton = new Button();
        this.assemblyTab = new TabPage();
        this.assemblyGroup = new GroupBox();
        this.FirstSubCheck = new CheckBox();
        this.ApplyCheck = new CheckBox();
        this.ResetCheck = new CheckBox();
        this.ExportButton = new Button();
        this.ConfirmButton = new Button();
        this.FileNameBox2 = new TextBox();
        this.ExportGroup = new GroupBox();
        this.summaryCheckOne = new CheckBox();
        this.summaryCheckTwo = new CheckBox();
        this.summaryCheckThree = new CheckBox();
        this.summaryLabel = new Label();
        this.summaryHintLabel = new Label();
        this.LeftListBox = new ListBox();
        this.FirstTargetList = new ListBox();
        this.summaryButton = new Button();
        this.logTab = new TabPage();
        this.logGroup = new GroupBox();
        this.settingsSaveButton = new Button();
        this.cancelButton = new Button();
        this.logLabel = new Label();
        this.NameFilterBox = new TextBox();
        this.NumberFilterBox = new TextBox();
        this.logHintLabel = new Label();
        this.logOptionsGroup = new GroupBox();
        this.InputFolderBox = new TextBox();
        this.LogStatusLabel = new Label();
        this.LogProgress = new ProgressBar();
        this.logButton = new Button();
        this.logCountLabel = new Label();
        this.logTimeLabel = new Label();
        this.logNameLabel = new Label();
        this.logPathLabel = new Label();
        this.ReportNameBox = new TextBox();
        this.TemplateBox = new TextBox();
        this.OutputFolderBox = new TextBox();
        this.logErrorLabel = new Label();
        this.logWarningLabel = new Label();
        this.SourceCombo = new ComboBox();
        this.ProfileCombo = new ComboBox();
        this.settingsTab = new TabPage();
        this.protectedVersionLabel = new Label();
        this.statusLabel2 = new Label();
        this.titleLabel = new Label();
        this.logoBox = new PictureBox();
        this.teklaVersionLabel = new Label();
        this.copyrightLabel = new Label();
        this.statusLabel = new Label();
        this.SaveLoadControl = new TSDialog.UIControls.SaveLoad();
        this.helpProvider = new HelpProvider();
        this.sourceGroup.SuspendLayout();
        this.progressGroup.SuspendLayout();
        this.MainTabs.SuspendLayout();
        this.sourceTab.SuspendLayout();
        this.revisionGroup.SuspendLayout();
        this.versionGroup.SuspendLayout();
        this.weldTab.SuspendLayout();
        this.boltTab.SuspendLayout();
        this.reportGroup.SuspendLayout();
        this.OptionsGroup.SuspendLayout();
        this.plateTab.SuspendLayout();
        this.plateGroup.SuspendLayout();
        this.OptionsGroup2.SuspendLayout();
        this.assemblyTab.SuspendLayout();
        this.assemblyGroup.SuspendLayout();
        this.ExportGroup.SuspendLayout();
        this.logTab.SuspendLayout();
        this.logGroup.SuspendLayout();
        this.logOptionsGroup.SuspendLayout();
        this.settingsTab.SuspendLayout();
        ((ISupportInitialize)(this.logoBox)).BeginInit();
        // Layout is suspended on every container before any child is added or moved. The matching
        // ResumeLayout calls at the end then run one layout pass instead of one per property
        // change.
        this.SuspendLayout();
        // 
        // radioButton_selection_1
        // 
        this.structuresExtender.SetAttributeName(this.helpButton, null);
        this.structuresExtender.SetAttributeTypeName(this.helpButton, null);
        this.structuresExtender.SetBindPropertyName(this.helpButton, null);
        this.helpButton.Location = new System.Drawing.Point(272, 88);
        this.helpButton.Name = "radioButton_selection_1";
        this.helpButton.Size = new System.Drawing.Size(188, 23);
        this.helpButton.TabIndex = 1;
        this.helpButton.Text = "Create new revision";
        this.helpButton.UseVisualStyleBackColor = true;
        // Both this button and the hidden refresh button in the progress group call
        // CreateRevision.
        this.helpButton.Click += new System.EventHandler(this.RunButton_Click);
        // 
        // radioButton_selection_2
        // 
        this.structuresExtender.SetAttributeName(this.browseButton, null);
        this.structuresExtender.SetAttributeTypeName(this.browseButton, null);
        this.structuresExtender.SetBindPropertyName(this.browseButton, null);
        this.browseButton.Location = new System.Drawing.Point(297, 146);
        this.browseButton.Name = "radioButton_selection_2";
        this.browseButton.Size = new System.Drawing.Size(163, 23);
        this.browseButton.TabIndex = 6;
        this.browseButton.Text = "Refresh";
        this.browseButton.UseVisualStyleBackColor = true;
        // RefreshButton_Click is also wired to the refresh buttons on the Plan, Visualization and Excel
        // tabs and to the report group's refresh button. A change to it affects all five.
        this.browseButton.Click += new System.EventHandler(this.RefreshButton_Click);
        // 
        // groupBox_selection
        // 
        this.structuresExtender.SetAttributeName(this.sourceGroup, null);
        this.structuresExtender.SetAttributeTypeName(this.sourceGroup, null);
        this.structuresExtender.SetBindPropertyName(this.sourceGroup, null);
        this.sourceGroup.Controls.Add(this.sourceLabel);
        this.sourceGroup.Controls.Add(this.sourceHintLabel);
        this.sourceGroup.Controls.Add(this.includeBeamsCheck);
        this.sourceGroup.Controls.Add(this.includeBoltsCheck);
        this.sourceGroup.Controls.Add(this.includeChildren);
        this.sourceGroup.Controls.Add(this.sourceListBox);
        this.sourceGroup.Controls.Add(this.partList);
        this.sourceGroup.Controls.Add(this.browseButton);
        this.sourceGroup.Location = new System.Drawing.Point(6, 6);
        this.sourceGroup.Name = "groupBox_selection";
        this.sourceGroup.Size = new System.Drawing.Size(466, 184);
        this.sourceGroup.TabIndex = 7;
        this.sourceGroup.TabStop = false;
        this.sourceGroup.Text = "Selection";
        // 
        // label_additional_attributes
        // 
        this.structuresExtender.SetAttributeName(this.sourceLabel, null);
        this.structuresExtender.SetAttributeTypeName(this.sourceLabel, null);
        this.sourceLabel.AutoSize = true;
        this.structuresExtender.SetBindPropertyName(this.sourceLabel, null);
        this.sourceLabel.Location = new System.Drawing.Point(148, 16);
        this.sourceLabel.Name = "label_additional_attributes";
        this.sourceLabel.Size = new System.Drawing.Size(92, 13);
        this.sourceLabel.TabIndex = 16;
        this.sourceLabel.Text = "Additional Attribute";
        // 
        // label_predefined_attribute
        // 
        this.structuresExtender.SetAttributeName(this.sourceHintLabel, null);
        this.structuresExtender.SetAttributeTypeName(this.sourceHintLabel, null);
        this.sourceHintLabel.AutoSize = true;
        this.structuresExtender.SetBindPropertyName(this.sourceHintLabel, null);
        this.sourceHintLabel.Location = new System.Drawing.Point(7, 16);
        this.sourceHintLabel.Name = "label_predefined_attribute";
        this.sourceHintLabel.Size = new System.Drawing.Size(86, 13);
        this.sourceHintLabel.TabIndex = 15;
        this.sourceHintLabel.Text = "Predefined Value";
        // 
        // checkBox_group_7
        // 
        this.structuresExtender.SetAttributeName(this.includeBeamsCheck, "selection_group_7");
        // The type name tells the extender how to read and write the stored value. "bool" pairs
        // with CheckBox.Checked.
        this.structuresExtender.SetAttributeTypeName(this.includeBeamsCheck, "bool");
        this.includeBeamsCheck.AutoSize = true;
        this.structuresExtender.SetBindPropertyName(this.includeBeamsCheck, null);
        // Checked and CheckState are both set to the same value. This is the default until a saved
        // setting is loaded over it.
        this.includeBeamsCheck.Checked = true;
        this.includeBeamsCheck.CheckState = System.Windows.Forms.CheckState.Checked;
        this.includeBeamsCheck.Location = new System.Drawing.Point(297, 81);
        this.includeBeamsCheck.Name = "checkBox_group_7";
        this.includeBeamsCheck.Size = new System.Drawing.Size(125, 17);
        this.includeBeamsCheck.TabIndex = 14;
        this.includeBeamsCheck.Text = "7. Additional Attribute";
        this.includeBeamsCheck.UseVisualStyleBackColor = true;
        // 
        // checkBox_group_6
        // 
        this.structuresExtender.SetAttributeName(this.includeBoltsCheck, "selection_group_6");
        this.structuresExtender.SetAttributeTypeName(this.includeBoltsCheck, "bool");
        this.includeBoltsCheck.AutoSize = true;
        this.structuresExtender.SetBindPropertyName(this.includeBoltsCheck, null);
        this.includeBoltsCheck.Checked = true;
        this.includeBoltsCheck.CheckState = System.Windows.Forms.CheckState.Checked;
        this.includeBoltsCheck.Location = new System.Drawing.Point(297, 58);
        this.includeBoltsCheck.Name = "checkBox_group_6";
        this.includeBoltsCheck.Size = new System.Drawing.Size(110, 17);
        this.includeBoltsCheck.TabIndex = 13;
        this.includeBoltsCheck.Text = "6. User Property";
        this.includeBoltsCheck.UseVisualStyleBackColor = true;
        // 
        // checkBox_group_5
        // 
        this.structuresExtender.SetAttributeName(this.includeChildren, "selection_group_5");
        this.structuresExtender.SetAttributeTypeName(this.includeChildren, "bool");
        this.includeChildren.AutoSize = true;
        this.structuresExtender.SetBindPropertyName(this.includeChildren, null);
        this.includeChildren.Checked = true;
        this.includeChildren.CheckState = System.Windows.Forms.CheckState.Checked;
        this.includeChildren.Location = new System.Drawing.Point(297, 35);
        this.includeChildren.Name = "checkBox_group_5";
        this.includeChildren.Size = new System.Drawing.Size(131, 17);
        this.includeChildren.TabIndex = 12;
        this.includeChildren.Text = "5. Title/Report Property";
        this.includeChildren.UseVisualStyleBackColor = true;
        // 
        // listBox_predefined_attribute
        // 
        this.structuresExtender.SetAttributeName(this.sourceListBox, "selection_attribute_pre");
        this.structuresExtender.SetAttributeTypeName(this.sourceListBox, "String");
        // The extender binds this list through the "DroppedFiles" property rather than through the
        // default value property of the control.
        this.structuresExtender.SetBindPropertyName(this.sourceListBox, "DroppedFiles");
        this.sourceListBox.FormattingEnabled = true;
        this.sourceListBox.Location = new System.Drawing.Point(148, 35);
        this.sourceListBox.Name = "listBox_predefined_attribute";
        this.sourceListBox.Size = new System.Drawing.Size(135, 134);
        this.sourceListBox.TabIndex = 11;
        // 
        // listBox_additional_attribute
        // 
        this.structuresExtender.SetAttributeName(this.partList, "selection_attribute_add");
        this.structuresExtender.SetAttributeTypeName(this.partList, "String");
        this.structuresExtender.SetBindPropertyName(this.partList, "DroppedFiles");
        this.partList.FormattingEnabled = true;
        this.partList.Location = new System.Drawing.Point(6, 35);
        this.partList.Name = "listBox_additional_attribute";
        this.partList.Size = new System.Drawing.Size(135, 134);
        this.partList.TabIndex = 10;
        // 
        // button_attribute_refresh
        // 
        this.structuresExtender.SetAttributeName(this.addButton, null);
        this.structuresExtender.SetAttributeTypeName(this.addButton, null);
        this.structuresExtender.SetBindPropertyName(this.addButton, null);
        this.addButton.Location = new System.Drawing.Point(297, 79);
        this.addButton.Name = "button_attribute_refresh";
        this.addButton.Size = new System.Drawing.Size(163, 23);
        this.addButton.TabIndex = 8;
        this.addButton.Text = "Refresh";
        this.addButton.UseVisualStyleBackColor = true;
        this.addButton.Click += new System.EventHandler(this.StartSelectedCompare);
        // 
        // textBox_search_attribute
        // 
        this.structuresExtender.SetAttributeName(this.outputPathBox, ResourceLoader.GetSharedValue(38641));
        this.structuresExtender.SetAttributeTypeName(this.outputPathBox, "String");
        this.structuresExtender.SetBindPropertyName(this.outputPathBox, null);
        this.outputPathBox.Location = new System.Drawing.Point(6, 81);
        this.outputPathBox.Name = "textBox_search_attribute";
        this.outputPathBox.Size = new System.Drawing.Size(255, 20);
        this.outputPathBox.TabIndex = 9;
        // "*" is the starting text until saved settings are loaded.
        this.outputPathBox.Text = "*";
        // 
        // groupBox_drawings
        // 
        this.structuresExtender.SetAttributeName(this.progressGroup, null);
        this.structuresExtender.SetAttributeTypeName(this.progressGroup, null);
        this.structuresExtender.SetBindPropertyName(this.progressGroup, null);
        this.progressGroup.Controls.Add(this.settingsCheckOne);
        this.progressGroup.Controls.Add(this.progressLabel);
        this.progressGroup.Controls.Add(this.gateLabel);
        this.progressGroup.Controls.Add(this.Progress);
        this.progressGroup.Controls.Add(this.immediateCheck);
        this.progressGroup.Controls.Add(this.autoRunCheck);
        this.progressGroup.Controls.Add(this.footerCheck);
        this.progressGroup.Controls.Add(this.OpenAfterSave);
        this.progressGroup.Controls.Add(this.startButton);
        // addButton is created with the selection controls but is placed in the Drawings group.
        // Its location is relative to this group, not to sourceGroup.
        this.progressGroup.Controls.Add(this.addButton);
        this.progressGroup.Controls.Add(this.outputPathBox);
        this.progressGroup.Location = new System.Drawing.Point(6, 196);
        this.progressGroup.Name = "groupBox_drawings";
        this.progressGroup.Size = new System.Drawing.Size(466, 108);
        this.progressGroup.TabIndex = 10;
        this.progressGroup.TabStop = false;
        this.progressGroup.Text = "Drawings";
        // 
        // checkBox_draw_drawings
        // 
        this.structuresExtender.SetAttributeName(this.settingsCheckOne, ResourceLoader.GetSharedValue(38467));
        this.structuresExtender.SetAttributeTypeName(this.settingsCheckOne, "bool");
        this.settingsCheckOne.AutoSize = true;
        this.structuresExtender.SetBindPropertyName(this.settingsCheckOne, null);
        this.settingsCheckOne.Checked = true;
        this.settingsCheckOne.CheckState = System.Windows.Forms.CheckState.Checked;
        this.settingsCheckOne.Location = new System.Drawing.Point(6, 40);
        this.settingsCheckOne.Name = ResourceLoader.GetSharedValue(38467);
        this.settingsCheckOne.Size = new System.Drawing.Size(179, 17);
        this.settingsCheckOne.TabIndex = 17;
        this.settingsCheckOne.Text = "Draw drawing lines of .dwg files";
        this.settingsCheckOne.UseVisualStyleBackColor = true;
        // 
        // label_progress_percent
        // 
        this.structuresExtender.SetAttributeName(this.progressLabel, null);
        this.structuresExtender.SetAttributeTypeName(this.progressLabel, null);
        this.progressLabel.AutoSize = true;
        this.structuresExtender.SetBindPropertyName(this.progressLabel, null);
        this.progressLabel.Location = new System.Drawing.Point(148, 39);
        this.progressLabel.Name = "label_progress_percent";
        this.progressLabel.Size = new System.Drawing.Size(0, 13);
        this.progressLabel.TabIndex = 16;
        // 
        // label_progress_detail
        // 
        this.structuresExtender.SetAttributeName(this.gateLabel, null);
        this.structuresExtender.SetAttributeTypeName(this.gateLabel, null);
        this.gateLabel.AutoSize = true;
        this.structuresExtender.SetBindPropertyName(this.gateLabel, null);
        this.gateLabel.Location = new System.Drawing.Point(6, 39);
        this.gateLabel.Name = "label_progress_detail";
        this.gateLabel.Size = new System.Drawing.Size(0, 13);
        this.gateLabel.TabIndex = 15;
        // 
        // progressBar_progress_bar_1
        // 
        this.structuresExtender.SetAttributeName(this.Progress, null);
        this.structuresExtender.SetAttributeTypeName(this.Progress, null);
        this.structuresExtender.SetBindPropertyName(this.Progress, null);
        this.Progress.Location = new System.Drawing.Point(7, 19);
        // The marquee speed takes effect only when Style is Marquee. With Continuous style the bar
        // shows Value against Minimum and Maximum.
        this.Progress.MarqueeAnimationSpeed = 30;
        this.Progress.Name = "progressBar_progress_bar_1";
        this.Progress.Size = new System.Drawing.Size(276, 17);
        this.Progress.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
        this.Progress.TabIndex = 14;
        // 
        // checkBox_draw_general
        // 
        this.structuresExtender.SetAttributeName(this.immediateCheck, "drawings_option_1");
        this.structuresExtender.SetAttributeTypeName(this.immediateCheck, "bool");
        this.immediateCheck.AutoSize = true;
        this.structuresExtender.SetBindPropertyName(this.immediateCheck, null);
        this.immediateCheck.Checked = true;
        this.immediateCheck.CheckState = System.Windows.Forms.CheckState.Checked;
        this.immediateCheck.Location = new System.Drawing.Point(6, 58);
        this.immediateCheck.Name = "checkBox_draw_general";
        this.immediateCheck.Size = new System.Drawing.Size(151, 17);
        this.immediateCheck.TabIndex = 13;
        this.immediateCheck.Text = "Draw general drawing lines";
        this.immediateCheck.UseVisualStyleBackColor = true;
        // 
        // checkBox_print_plans
        // 
        this.structuresExtender.SetAttributeName(this.autoRunCheck, "drawings_option_3");
        this.structuresExtender.SetAttributeTypeName(this.autoRunCheck, "bool");
        this.autoRunCheck.AutoSize = true;
        this.structuresExtender.SetBindPropertyName(this.autoRunCheck, null);
        this.autoRunCheck.Checked = true;
        this.autoRunCheck.CheckState = System.Windows.Forms.CheckState.Checked;
        this.autoRunCheck.Location = new System.Drawing.Point(297, 56);
        this.autoRunCheck.Name = "checkBox_print_plans";
        this.autoRunCheck.Size = new System.Drawing.Size(145, 17);
        this.autoRunCheck.TabIndex = 11;
        this.autoRunCheck.Text = "Print inspection drawings";
        this.autoRunCheck.UseVisualStyleBackColor = true;
        // 
        // checkBox_draw_text_plans
        // 
        this.structuresExtender.SetAttributeName(this.footerCheck, "drawings_option_4");
        this.structuresExtender.SetAttributeTypeName(this.footerCheck, "bool");
        this.footerCheck.AutoSize = true;
        this.structuresExtender.SetBindPropertyName(this.footerCheck, null);
        this.footerCheck.Checked = true;
        this.footerCheck.CheckState = System.Windows.Forms.CheckState.Checked;
        this.footerCheck.Location = new System.Drawing.Point(297, 33);
        this.footerCheck.Name = "checkBox_draw_text_plans";
        this.footerCheck.Size = new System.Drawing.Size(129, 17);
        this.footerCheck.TabIndex = 12;
        this.footerCheck.Text = "Draw text on drawings";
        this.footerCheck.UseVisualStyleBackColor = true;
        // 
        // checkBox_print_excel
        // 
        this.structuresExtender.SetAttributeName(this.OpenAfterSave, "drawings_option_5");
        this.structuresExtender.SetAttributeTypeName(this.OpenAfterSave, "bool");
        this.OpenAfterSave.AutoSize = true;
        this.structuresExtender.SetBindPropertyName(this.OpenAfterSave, null);
        this.OpenAfterSave.Checked = true;
        this.OpenAfterSave.CheckState = System.Windows.Forms.CheckState.Checked;
        this.OpenAfterSave.Location = new System.Drawing.Point(297, 10);
        this.OpenAfterSave.Name = "checkBox_print_excel";
        this.OpenAfterSave.Size = new System.Drawing.Size(164, 17);
        this.OpenAfterSave.TabIndex = 11;
        this.OpenAfterSave.Text = "Print excel revision report";
        this.OpenAfterSave.UseVisualStyleBackColor = true;
        // 
        // button_attribute_filter_refresh
        // 
        this.structuresExtender.SetAttributeName(this.startButton, null);
        this.structuresExtender.SetAttributeTypeName(this.startButton, null);
        this.structuresExtender.SetBindPropertyName(this.startButton, null);
        this.startButton.Location = new System.Drawing.Point(267, 79);
        this.startButton.Name = "button_attribute_filter_refresh";
        this.startButton.Size = new System.Drawing.Size(24, 23);
        this.startButton.TabIndex = 10;
        this.startButton.Text = "X";
        this.startButton.UseVisualStyleBackColor = true;
        this.startButton.Click += new System.EventHandler(this.BrowseOutputPath2);
        // 
        // progressBar_progress_bar_2
        // 
        this.structuresExtender.SetAttributeName(this.StageProgress, null);
        this.structuresExtender.SetAttributeTypeName(this.StageProgress, null);
        this.structuresExtender.SetBindPropertyName(this.StageProgress, null);
        // This progress bar, ReadProgress and ProgressIndicator all use the same point. They don't
        // overlap because each one sits in a different tab's Drawings group.
        this.StageProgress.Location = new System.Drawing.Point(7, 19);
        this.StageProgress.MarqueeAnimationSpeed = 30;
        this.StageProgress.Name = "progressBar_progress_bar_2";
        this.StageProgress.Size = new System.Drawing.Size(276, 17);
        this.StageProgress.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
        this.StageProgress.TabIndex = 30;
        // 
        // progressBar_progress_bar_3
        // 
        this.structuresExtender.SetAttributeName(this.ReadProgress, null);
        this.structuresExtender.SetAttributeTypeName(this.ReadProgress, null);
        this.structuresExtender.SetBindPropertyName(this.ReadProgress, null);
        this.ReadProgress.Location = new System.Drawing.Point(7, 19);
        this.ReadProgress.MarqueeAnimationSpeed = 30;
        this.ReadProgress.Name = "progressBar_progress_bar_3";
        this.ReadProgress.Size = new System.Drawing.Size(276, 17);
        this.ReadProgress.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
        this.ReadProgress.TabIndex = 30;
        // 
        // progressBar_progress_bar_4
        // 
        this.structuresExtender.SetAttributeName(this.ProgressIndicator, null);
        this.structuresExtender.SetAttributeTypeName(this.ProgressIndicator, null);
        this.structuresExtender.SetBindPropertyName(this.ProgressIndicator, null);
        this.ProgressIndicator.Location = new System.Drawing.Point(7, 19);
        this.ProgressIndicator.MarqueeAnimationSpeed = 30;
        this.ProgressIndicator.Name = "progressBar_progress_bar_4";
        this.ProgressIndicator.Size = new System.Drawing.Size(276, 17);
        this.ProgressIndicator.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
        this.ProgressIndicator.TabIndex = 30;
        // 
        // button_close
        // 
        this.structuresExtender.SetAttributeName(this.CancelButton, null);
        this.structuresExtender.SetAttributeTypeName(this.CancelButton, null);
        this.structuresExtender.SetBindPropertyName(this.CancelButton, null);
        // Coordinates are in form client space because this button is added to the form directly.
        // At 391 it sits below the tab control, whose bottom edge is at 49 + 336 = 385.
        this.CancelButton.Location = new System.Drawing.Point(418, 391);
        this.CancelButton.Name = "button_close";
        this.CancelButton.Size = new System.Drawing.Size(76, 23);
        this.CancelButton.TabIndex = 11;
        this.CancelButton.Text = "Close";
        this.CancelButton.UseVisualStyleBackColor = true;
        this.CancelButton.Click += new System.EventHandler(this.CloseButton_Click);
        // 
        // progressBar_selection_progress_bar_1
        // 
        this.structuresExtender.SetAttributeName(this.progressBar, null);
        this.structuresExtender.SetAttributeTypeName(this.progressBar, null);
        this.structuresExtender.SetBindPropertyName(this.progressBar, null);
        this.progressBar.Location = new System.Drawing.Point(6, 21);
        this.progressBar.Name = "progressBar_selection_progress_bar_1";
        this.progressBar.Size = new System.Drawing.Size(454, 37);
        // PerformStep adds 5 to Value. With the default range of 0 to 100, that means 20 steps
        // fill the bar.
        this.progressBar.Step = 5;
        this.progressBar.TabIndex = 1;
        // 
        // label_selection
        // 
        this.structuresExtender.SetAttributeName(this.progressLabel2, null);
        this.structuresExtender.SetAttributeTypeName(this.progressLabel2, null);
        this.progressLabel2.AutoSize = true;
        this.structuresExtender.SetBindPropertyName(this.progressLabel2, null);
        this.progressLabel2.Location = new System.Drawing.Point(6, 61);
        this.progressLabel2.Name = "label_selection";
        this.progressLabel2.Size = new System.Drawing.Size(119, 13);
        this.progressLabel2.TabIndex = 13;
        // "[x]" is shown as literal text until code replaces it with a count.
        this.progressLabel2.Text = "[x] objects selected";
        // 
        // tabControl_inputs
        // 
        this.structuresExtender.SetAttributeName(this.MainTabs, null);
        this.structuresExtender.SetAttributeTypeName(this.MainTabs, null);
        this.structuresExtender.SetBindPropertyName(this.MainTabs, null);
        this.MainTabs.Controls.Add(this.sourceTab);
        this.MainTabs.Controls.Add(this.weldTab);
        this.MainTabs.Controls.Add(this.boltTab);
        this.MainTabs.Controls.Add(this.plateTab);
        this.MainTabs.Controls.Add(this.assemblyTab);
        this.MainTabs.Controls.Add(this.logTab);
        this.MainTabs.Controls.Add(this.settingsTab);
        // The tab control starts at y = 49, just below the SaveLoad strip, which is docked to the
        // top and is 43 pixels high.
        this.MainTabs.Location = new System.Drawing.Point(12, 49);
        this.MainTabs.Name = "tabControl_inputs";
        // Index 0 is the first tab added, Selection. Tab order in the strip follows the order of
        // Controls.Add, not TabIndex.
        this.MainTabs.SelectedIndex = 0;
        this.MainTabs.Size = new System.Drawing.Size(486, 336);
        this.MainTabs.TabIndex = 14;
        // 
        // tabPage_selection
        // 
        this.structuresExtender.SetAttributeName(this.sourceTab, null);
        this.structuresExtender.SetAttributeTypeName(this.sourceTab, null);
        this.structuresExtender.SetBindPropertyName(this.sourceTab, null);
        this.sourceTab.Controls.Add(this.revisionGroup);
        this.sourceTab.Controls.Add(this.versionGroup);
        this.sourceTab.Location = new System.Drawing.Point(4, 22);
        this.sourceTab.Name = "tabPage_selection";
        this.sourceTab.Padding = new System.Windows.Forms.Padding(3);
        this.sourceTab.Size = new System.Drawing.Size(478, 310);
        this.sourceTab.TabIndex = 0;
        this.sourceTab.Text = "Selection";
        this.sourceTab.UseVisualStyleBackColor = true;
        // 
        // groupBox_progress
        // 
        this.structuresExtender.SetAttributeName(this.revisionGroup, null);
        this.structuresExtender.SetAttributeTypeName(this.revisionGroup, null);
        this.structuresExtender.SetBindPropertyName(this.revisionGroup, null);
        this.revisionGroup.Controls.Add(this.revisionButton);
        this.revisionGroup.Controls.Add(this.messageLabel);
        this.revisionGroup.Controls.Add(this.progressBar);
        this.revisionGroup.Controls.Add(this.progressLabel3);
        this.revisionGroup.Controls.Add(this.progressLabel2);
        this.revisionGroup.Controls.Add(this.helpButton);
        this.revisionGroup.Location = new System.Drawing.Point(6, 6);
        this.revisionGroup.Name = "groupBox_progress";
        this.revisionGroup.Size = new System.Drawing.Size(466, 118);
        this.revisionGroup.TabIndex = 19;
        this.revisionGroup.TabStop = false;
        this.revisionGroup.Text = "Progress";
        // 
        // button_refresh
        // 
        this.structuresExtender.SetAttributeName(this.revisionButton, null);
        this.structuresExtender.SetAttributeTypeName(this.revisionButton, null);
        this.structuresExtender.SetBindPropertyName(this.revisionButton, null);
        this.revisionButton.Location = new System.Drawing.Point(385, 88);
        this.revisionButton.Name = "button_refresh";
        this.revisionButton.Size = new System.Drawing.Size(75, 23);
        this.revisionButton.TabIndex = 2;
        this.revisionButton.Text = "Refresh";
        this.revisionButton.UseVisualStyleBackColor = true;
        // This button starts hidden, so CreateRevision is reachable from the progress group only
        // through the visible "Create new revision" button unless code elsewhere shows it.
        this.revisionButton.Visible = false;
        this.revisionButton.Click += new System.EventHandler(this.RunButton_Click);
        // 
        // label_end_message
        // 
        this.structuresExtender.SetAttributeName(this.messageLabel, null);
        this.structuresExtender.SetAttributeTypeName(this.messageLabel, null);
        this.messageLabel.AutoSize = true;
        this.structuresExtender.SetBindPropertyName(this.messageLabel, null);
        this.messageLabel.Location = new System.Drawing.Point(6, 93);
        this.messageLabel.Name = "label_end_message";
        this.messageLabel.Size = new System.Drawing.Size(0, 13);
        this.messageLabel.TabIndex = 15;
        // 
        // label_selcted_drawing_file
        // 
        this.structuresExtender.SetAttributeName(this.progressLabel3, null);
        this.structuresExtender.SetAttributeTypeName(this.progressLabel3, null);
        this.progressLabel3.AutoSize = true;
        this.structuresExtender.SetBindPropertyName(this.progressLabel3, null);
        this.progressLabel3.Location = new System.Drawing.Point(6, 77);
        this.progressLabel3.Name = "label_selcted_drawing_file";
        this.progressLabel3.Size = new System.Drawing.Size(0, 13);
        this.progressLabel3.TabIndex = 14;
        // 
        // groupBox_report
        // 
        this.structuresExtender.SetAttributeName(this.versionGroup, null);
        this.structuresExtender.SetAttributeTypeName(this.versionGroup, null);
        this.structuresExtender.SetBindPropertyName(this.versionGroup, null);
        this.versionGroup.Controls.Add(this.ModelCombo);
        this.versionGroup.Controls.Add(this.versionAddButton);
        this.versionGroup.Controls.Add(this.versionRemoveButton);
        this.versionGroup.Location = new System.Drawing.Point(123, 130);
        this.versionGroup.Name = "groupBox_report";
        this.versionGroup.Size = new System.Drawing.Size(349, 76);
        this.versionGroup.TabIndex = 18;
        this.versionGroup.TabStop = false;
        this.versionGroup.Text = "Report";
        // 
        // comboBox_rev_code
        // 
        this.structuresExtender.SetAttributeName(this.ModelCombo, null);
        this.structuresExtender.SetAttributeTypeName(this.ModelCombo, null);
        this.structuresExtender.SetBindPropertyName(this.ModelCombo, null);
        // DropDownList stops free typing, so only items added to Items can be selected. The list
        // is empty until code fills it.
        this.ModelCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.ModelCombo.FormattingEnabled = true;
        this.ModelCombo.Location = new System.Drawing.Point(6, 19);
        this.ModelCombo.Name = "comboBox_rev_code";
        this.ModelCombo.Size = new System.Drawing.Size(150, 21);
        this.ModelCombo.TabIndex = 3;
        // 
        // button_print_planning_schedule
        // 
        this.structuresExtender.SetAttributeName(this.versionAddButton, null);
        this.structuresExtender.SetAttributeTypeName(this.versionAddButton, null);
        this.structuresExtender.SetBindPropertyName(this.versionAddButton, null);
        this.versionAddButton.Location = new System.Drawing.Point(195, 47);
        this.versionAddButton.Name = "button_print_planning_schedule";
        this.versionAddButton.Size = new System.Drawing.Size(148, 23);
        this.versionAddButton.TabIndex = 5;
        this.versionAddButton.Text = "Print planning schedule";
        this.versionAddButton.UseVisualStyleBackColor = true;
        this.versionAddButton.Click += new System.EventHandler(this.ExportButton_Click);
        // 
        // button_print_revision_report
        // 
        this.structuresExtender.SetAttributeName(this.versionRemoveButton, null);
        this.structuresExtender.SetAttributeTypeName(this.versionRemoveButton, null);
        this.structuresExtender.SetBindPropertyName(this.versionRemoveButton, null);
        this.versionRemoveButton.Location = new System.Drawing.Point(195, 17);
        this.versionRemoveButton.Name = "button_print_revision_report";
        this.versionRemoveButton.Size = new System.Drawing.Size(148, 23);
        this.versionRemoveButton.TabIndex = 4;
        this.versionRemoveButton.Text = "Refresh";
        this.versionRemoveButton.UseVisualStyleBackColor = true;
        this.versionRemoveButton.Click += new System.EventHandler(this.RefreshButton_Click);
        // 
        // tabPage_drawings
        // 
        this.structuresExtender.SetAttributeName(this.weldTab, null);
        this.structuresExtender.SetAttributeTypeName(this.weldTab, null);
        this.structuresExtender.SetBindPropertyName(this.weldTab, null);
        this.weldTab.Controls.Add(this.sourceGroup);
        this.weldTab.Controls.Add(this.progressGroup);
        this.weldTab.Location = new System.Drawing.Point(4, 22);
        this.weldTab.Name = "tabPage_drawings";
        this.weldTab.Padding = new System.Windows.Forms.Padding(3);
        this.weldTab.Size = new System.Drawing.Size(478, 310);
        this.weldTab.TabIndex = 1;
        this.weldTab.Text = "Drawings";
        this.weldTab.UseVisualStyleBackColor = true;
        // 
        // tabPage_plan
        // 
        this.structuresExtender.SetAttributeName(this.boltTab, null);
        this.structuresExtender.SetAttributeTypeName(this.boltTab, null);
        this.structuresExtender.SetBindPropertyName(this.boltTab, null);
        this.boltTab.Controls.Add(this.reportGroup);
        this.boltTab.Controls.Add(this.OptionsGroup);
        this.boltTab.Location = new System.Drawing.Point(4, 22);
        this.boltTab.Name = "tabPage_plan";
        this.boltTab.Padding = new System.Windows.Forms.Padding(3);
        this.boltTab.Size = new System.Drawing.Size(478, 310);
        this.boltTab.TabIndex = 3;
        this.boltTab.Text = "Plan";
        this.boltTab.UseVisualStyleBackColor = true;
        // 
        // groupBox_plan_drawings
        // 
        this.structuresExtender.SetAttributeName(this.reportGroup, null);
        this.structuresExtender.SetAttributeTypeName(this.reportGroup, null);
        this.structuresExtender.SetBindPropertyName(this.reportGroup, null);
        this.reportGroup.Controls.Add(this.ReportCheck);
        this.reportGroup.Controls.Add(this.SplitCheck);
        this.reportGroup.Controls.Add(this.ReinforcementCheck);
        this.reportGroup.Controls.Add(this.AllCheck);
        this.reportGroup.Controls.Add(this.OpenOnSaveCheckBox);
        this.reportGroup.Controls.Add(this.ClearButton);
        this.reportGroup.Controls.Add(this.ExecuteButton);
        this.reportGroup.Controls.Add(this.FilePathBox);
        this.reportGroup.Controls.Add(this.StageProgress);
        this.reportGroup.Location = new System.Drawing.Point(6, 196);
        this.reportGroup.Name = "groupBox_plan_drawings";
        this.reportGroup.Size = new System.Drawing.Size(466, 108);
        this.reportGroup.TabIndex = 11;
        this.reportGroup.TabStop = false;
        this.reportGroup.Text = "Drawings";
        // 
        // plan_checkBox_draw_drawings
        // 
        this.structuresExtender.SetAttributeName(this.ReportCheck, "plan_drawings_option_0");
        this.structuresExtender.SetAttributeTypeName(this.ReportCheck, "bool");
        this.ReportCheck.AutoSize = true;
        this.structuresExtender.SetBindPropertyName(this.ReportCheck, null);
        this.ReportCheck.Checked = true;
        this.ReportCheck.CheckState = System.Windows.Forms.CheckState.Checked;
        this.ReportCheck.Location = new System.Drawing.Point(6, 40);
        this.ReportCheck.Name = "plan_checkBox_draw_drawings";
        this.ReportCheck.Size = new System.Drawing.Size(179, 17);
        this.ReportCheck.TabIndex = 17;
        this.ReportCheck.Text = "Draw drawing lines of .dwg files";
        this.ReportCheck.UseVisualStyleBackColor = true;
        // 
        // plan_checkBox_draw_general
        // 
        this.structuresExtender.SetAttributeName(this.SplitCheck, "plan_drawings_option_1");
        this.structuresExtender.SetAttributeTypeName(this.SplitCheck, "bool");
        this.SplitCheck.AutoSize = true;
        this.structuresExtender.SetBindPropertyName(this.SplitCheck, null);
        this.SplitCheck.Checked = true;
        this.SplitCheck.CheckState = System.Windows.Forms.CheckState.Checked;
        this.SplitCheck.Location = new System.Drawing.Point(6, 58);
        this.SplitCheck.Name = "plan_checkBox_draw_general";
        this.SplitCheck.Size = new System.Drawing.Size(165, 17);
        this.SplitCheck.TabIndex = 16;
        this.SplitCheck.Text = "Draw lines of general drawing";
        this.SplitCheck.UseVisualStyleBackColor = true;
        // 
        // plan_checkBox_print_plans
        // 
        this.structuresExtender.SetAttributeName(this.ReinforcementCheck, "plan_drawings_option_3");
        this.structuresExtender.SetAttributeTypeName(this.ReinforcementCheck, "bool");
        this.ReinforcementCheck.AutoSize = true;
        this.structuresExtender.SetBindPropertyName(this.ReinforcementCheck, null);
        this.ReinforcementCheck.Checked = true;
        this.ReinforcementCheck.CheckState = System.Windows.Forms.CheckState.Checked;
        this.ReinforcementCheck.Location = new System.Drawing.Point(297, 56);
        this.ReinforcementCheck.Name = "plan_checkBox_print_plans";
        this.ReinforcementCheck.Size = new System.Drawing.Size(145, 17);
        this.ReinforcementCheck.TabIndex = 15;
        this.ReinforcementCheck.Text = "Print inspection drawings";
        this.ReinforcementCheck.UseVisualStyleBackColor = true;
        // 
        // plan_checkBox_draw_text_plans
        // 
        this.structuresExtender.SetAttributeName(this.AllCheck, "plan_drawings_option_4");
        this.structuresExtender.SetAttributeTypeName(this.AllCheck, "bool");
        this.AllCheck.AutoSize = true;
        this.structuresExtender.SetBindPropertyName(this.AllCheck, null);
        this.AllCheck.Checked = true;
        this.AllCheck.CheckState = System.Windows.Forms.CheckState.Checked;
        this.AllCheck.Location = new System.Drawing.Point(297, 33);
        this.AllCheck.Name = "plan_checkBox_draw_text_plans";
        this.AllCheck.Size = new System.Drawing.Size(129, 17);
        this.AllCheck.TabIndex = 13;
        this.AllCheck.Text = "Draw text on drawings";
        this.AllCheck.UseVisualStyleBackColor = true;
        // 
        // plan_checkBox_print_excel
        // 
        this.structuresExtender.SetAttributeName(this.OpenOnSaveCheckBox, "plan_drawings_option_5");
        this.structuresExtender.SetAttributeTypeName(this.OpenOnSaveCheckBox, "bool");
        this.OpenOnSaveCheckBox.AutoSize = true;
        this.structuresExtender.SetBindPropertyName(this.OpenOnSaveCheckBox, null);
        this.OpenOnSaveCheckBox.Checked = true;
        this.OpenOnSaveCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
        this.OpenOnSaveCheckBox.Location = new System.Drawing.Point(297, 10);
        this.OpenOnSaveCheckBox.Name = "plan_checkBox_print_excel";
        this.OpenOnSaveCheckBox.Size = new System.Drawing.Size(164, 17);
        this.OpenOnSaveCheckBox.TabIndex = 12;
        this.OpenOnSaveCheckBox.Text = "Print excel revision report";
        this.OpenOnSaveCheckBox.UseVisualStyleBackColor = true;
        // 
        // plan_button_attribute_filter_refresh
        // 
        this.structuresExtender.SetAttributeName(this.ClearButton, null);
        this.structuresExtender.SetAttributeTypeName(this.ClearButton, null);
        this.structuresExtender.SetBindPropertyName(this.ClearButton, null);
        this.ClearButton.Location = new System.Drawing.Point(267, 79);
        this.ClearButton.Name = "plan_button_attribute_filter_refresh";
        this.ClearButton.Size = new System.Drawing.Size(24, 23);
        this.ClearButton.TabIndex = 10;
        this.ClearButton.Text = "X";
        this.ClearButton.UseVisualStyleBackColor = true;
        this.ClearButton.Click += new System.EventHandler(this.BrowseReportPath);
        // 
        // plan_button_attribute_refresh
        // 
        this.structuresExtender.SetAttributeName(this.ExecuteButton, null);
        this.structuresExtender.SetAttributeTypeName(this.ExecuteButton, null);
        this.structuresExtender.SetBindPropertyName(this.ExecuteButton, null);
        this.ExecuteButton.Location = new System.Drawing.Point(297, 79);
        this.ExecuteButton.Name = "plan_button_attribute_refresh";
        this.ExecuteButton.Size = new System.Drawing.Size(163, 23);
        this.ExecuteButton.TabIndex = 8;
        this.ExecuteButton.Text = "Refresh";
        this.ExecuteButton.UseVisualStyleBackColor = true;
        this.ExecuteButton.Click += new System.EventHandler(this.RunSelectedExport);
        // 
        // plan_textBox_search_attribute
        // 
        this.structuresExtender.SetAttributeName(this.FilePathBox, "search_attribute");
        this.structuresExtender.SetAttributeTypeName(this.FilePathBox, "String");
        this.structuresExtender.SetBindPropertyName(this.FilePathBox, null);
        this.FilePathBox.Location = new System.Drawing.Point(6, 81);
        this.FilePathBox.Name = "plan_textBox_search_attribute";
        this.FilePathBox.Size = new System.Drawing.Size(255, 20);
        this.FilePathBox.TabIndex = 9;
        // Each tab's search box starts with the same attribute name text and is saved under the
        // shared key "search_attribute".
        this.FilePathBox.Text = "TDraw_Drawing_No";
        // 
        // plan_groupBox_selection
        // 
        this.structuresExtender.SetAttributeName(this.OptionsGroup, null);
        this.structuresExtender.SetAttributeTypeName(this.OptionsGroup, null);
        this.structuresExtender.SetBindPropertyName(this.OptionsGroup, null);
        this.OptionsGroup.Controls.Add(this.filterOneCheck);
        this.OptionsGroup.Controls.Add(this.filterTwoCheck);
        this.OptionsGroup.Controls.Add(this.filterThreeCheck);
        this.OptionsGroup.Controls.Add(this.filterLabel);
        this.OptionsGroup.Controls.Add(this.filterHintLabel);
        this.OptionsGroup.Controls.Add(this.AssemblyListBox);
        this.OptionsGroup.Controls.Add(this.CompareListBox);
        this.OptionsGroup.Controls.Add(this.filterButton);
        this.OptionsGroup.Location = new System.Drawing.Point(6, 6);
        this.OptionsGroup.Name = "plan_groupBox_selection";
        this.OptionsGroup.Size = new System.Drawing.Size(466, 184);
        this.OptionsGroup.TabIndex = 3;
        this.OptionsGroup.TabStop = false;
        this.OptionsGroup.Text = "Selection";
        // 
        // plan_checkBox_group_7
        // 
        this.structuresExtender.SetAttributeName(this.filterOneCheck, "selection_group_7");
        this.structuresExtender.SetAttributeTypeName(this.filterOneCheck, "bool");
        this.filterOneCheck.AutoSize = true;
        this.structuresExtender.SetBindPropertyName(this.filterOneCheck, null);
        this.filterOneCheck.Checked = true;
        this.filterOneCheck.CheckState = System.Windows.Forms.CheckState.Checked;
        this.filterOneCheck.Location = new System.Drawing.Point(297, 81);
        this.filterOneCheck.Name = "plan_checkBox_group_7";
        this.filterOneCheck.Size = new System.Drawing.Size(125, 17);
        this.filterOneCheck.TabIndex = 9;
        this.filterOneCheck.Text = "7. Additional Attribute";
        this.filterOneCheck.UseVisualStyleBackColor = true;
        // 
        // plan_checkBox_group_6
        // 
        this.structuresExtender.SetAttributeName(this.filterTwoCheck, "selection_group_6");
        this.structuresExtender.SetAttributeTypeName(this.filterTwoCheck, "bool");
        this.filterTwoCheck.AutoSize = true;
        this.structuresExtender.SetBindPropertyName(this.filterTwoCheck, null);
        this.filterTwoCheck.Checked = true;
        this.filterTwoCheck.CheckState = System.Windows.Forms.CheckState.Checked;
        this.filterTwoCheck.Location = new System.Drawing.Point(297, 58);
        this.filterTwoCheck.Name = "plan_checkBox_group_6";
        this.filterTwoCheck.Size = new System.Drawing.Size(110, 17);
        this.filterTwoCheck.TabIndex = 8;
        this.filterTwoCheck.Text = "6. User Property";
        this.filterTwoCheck.UseVisualStyleBackColor = true;
        // 
        // plan_checkBox_group_5
        // 
        this.structuresExtender.SetAttributeName(this.filterThreeCheck, "selection_group_5");
        this.structuresExtender.SetAttributeTypeName(this.filterThreeCheck, "bool");
        this.filterThreeCheck.AutoSize = true;
        this.structuresExtender.SetBindPropertyName(this.filterThreeCheck, null);
        this.filterThreeCheck.Checked = true;
        this.filterThreeCheck.CheckState = System.Windows.Forms.CheckState.Checked;
        this.filterThreeCheck.Location = new System.Drawing.Point(297, 35);
        this.filterThreeCheck.Name = "plan_checkBox_group_5";
        this.filterThreeCheck.Size = new System.Drawing.Size(131, 17);
        this.filterThreeCheck.TabIndex = 7;
        this.filterThreeCheck.Text = "5. Title/Report Property";
        this.filterThreeCheck.UseVisualStyleBackColor = true;
        // 
        // plan_label_additional_attributes
        // 
        this.structuresExtender.SetAttributeName(this.filterLabel, null);
        this.structuresExtender.SetAttributeTypeName(this.filterLabel, null);
        this.filterLabel.AutoSize = true;
        this.structuresExtender.SetBindPropertyName(this.filterLabel, null);
        this.filterLabel.Location = new System.Drawing.Point(148, 16);
        this.filterLabel.Name = "plan_label_additional_attributes";
        this.filterLabel.Size = new System.Drawing.Size(92, 13);
        this.filterLabel.TabIndex = 6;
        this.filterLabel.Text = "Additional Attribute";
        // 
        // plan_label_predefined_attribute
        // 
        this.structuresExtender.SetAttributeName(this.filterHintLabel, null);
        this.structuresExtender.SetAttributeTypeName(this.filterHintLabel, null);
        this.filterHintLabel.AutoSize = true;
        this.structuresExtender.SetBindPropertyName(this.filterHintLabel, null);
        this.filterHintLabel.Location = new System.Drawing.Point(7, 16);
        this.filterHintLabel.Name = "plan_label_predefined_attribute";
        this.filterHintLabel.Size = new System.Drawing.Size(86, 13);
        this.filterHintLabel.TabIndex = 5;
        this.filterHintLabel.Text = "Predefined Value";
        // 
        // plan_listBox_predefined_attribute
        // 
        this.structuresExtender.SetAttributeName(this.AssemblyListBox, "selection_attribute_pre");
        this.structuresExtender.SetAttributeTypeName(this.AssemblyListBox, "String");
        this.structuresExtender.SetBindPropertyName(this.AssemblyListBox, "DroppedFiles");
        this.AssemblyListBox.FormattingEnabled = true;
        this.AssemblyListBox.Location = new System.Drawing.Point(148, 35);
        this.AssemblyListBox.Name = "plan_listBox_predefined_attribute";
        this.AssemblyListBox.Size = new System.Drawing.Size(135, 134);
        this.AssemblyListBox.TabIndex = 4;
        // 
        // plan_listBox_additional_attribute
        // 
        this.structuresExtender.SetAttributeName(this.CompareListBox, "selection_attribute_add");
        this.structuresExtender.SetAttributeTypeName(this.CompareListBox, "String");
        this.structuresExtender.SetBindPropertyName(this.CompareListBox, "DroppedFiles");
        this.CompareListBox.FormattingEnabled = true;
        this.CompareListBox.Location = new System.Drawing.Point(6, 35);
        this.CompareListBox.Name = "plan_listBox_additional_attribute";
        this.CompareListBox.Size = new System.Drawing.Size(135, 134);
        this.CompareListBox.TabIndex = 3;
        // 
        // plan_button_refresh_attribute
        // 
        this.structuresExtender.SetAttributeName(this.filterButton, null);
        this.structuresExtender.SetAttributeTypeName(this.filterButton, null);
        this.structuresExtender.SetBindPropertyName(this.filterButton, null);
        this.filterButton.Location = new System.Drawing.Point(297, 146);
        this.filterButton.Name = "plan_button_refresh_attribute";
        this.filterButton.Size = new System.Drawing.Size(163, 23);
        this.filterButton.TabIndex = 2;
        this.filterButton.Text = "Refresh";
        this.filterButton.UseVisualStyleBackColor = true;
        this.filterButton.Click += new System.EventHandler(this.RefreshButton_Click);
        // 
        // tabPage_visualization
        // 
        this.structuresExtender.SetAttributeName(this.plateTab, null);
        this.structuresExtender.SetAttributeTypeName(this.plateTab, null);
        this.structuresExtender.SetBindPropertyName(this.plateTab, null);
        this.plateTab.Controls.Add(this.plateGroup);
        this.plateTab.Controls.Add(this.OptionsGroup2);
        this.plateTab.Location = new System.Drawing.Point(4, 22);
        this.plateTab.Name = "tabPage_visualization";
        this.plateTab.Padding = new System.Windows.Forms.Padding(3);
        this.plateTab.Size = new System.Drawing.Size(478, 310);
        this.plateTab.TabIndex = 5;
        this.plateTab.Text = "Visualization";
        this.plateTab.UseVisualStyleBackColor = true;
        // 
        // groupBox_vis_drawings
        // 
        this.structuresExtender.SetAttributeName(this.plateGroup, null);
        this.structuresExtender.SetAttributeTypeName(this.plateGroup, null);
        this.structuresExtender.SetBindPropertyName(this.plateGroup, null);
        this.plateGroup.Controls.Add(this.EnableFilterCheck);
        this.plateGroup.Controls.Add(this.ConfirmCheck);
        this.plateGroup.Controls.Add(this.ReplaceCheck);
        this.plateGroup.Controls.Add(this.ResetButton);
        this.plateGroup.Controls.Add(this.CancelButton2);
        this.plateGroup.Controls.Add(this.FileNameBox);
        this.plateGroup.Controls.Add(this.ReadProgress);
        this.plateGroup.Location = new System.Drawing.Point(6, 196);
        this.plateGroup.Name = "groupBox_vis_drawings";
        this.plateGroup.Size = new System.Drawing.Size(466, 108);
        this.plateGroup.TabIndex = 13;
        this.plateGroup.TabStop = false;
        this.plateGroup.Text = "Drawings";
        // 
        // vis_checkBox_print_plans
        // 
        this.structuresExtender.SetAttributeName(this.EnableFilterCheck, "vis_drawings_option_3");
        this.structuresExtender.SetAttributeTypeName(this.EnableFilterCheck, "bool");
        this.EnableFilterCheck.AutoSize = true;
        this.structuresExtender.SetBindPropertyName(this.EnableFilterCheck, null);
        this.EnableFilterCheck.Checked = true;
        this.EnableFilterCheck.CheckState = System.Windows.Forms.CheckState.Checked;
        this.EnableFilterCheck.Location = new System.Drawing.Point(297, 56);
        this.EnableFilterCheck.Name = "vis_checkBox_print_plans";
        this.EnableFilterCheck.Size = new System.Drawing.Size(145, 17);
        this.EnableFilterCheck.TabIndex = 14;
        this.EnableFilterCheck.Text = "Print inspection drawings";
        this.EnableFilterCheck.UseVisualStyleBackColor = true;
        // 
        // vis_checkBox_draw_text_plans
        // 
        this.structuresExtender.SetAttributeName(this.ConfirmCheck, "vis_drawings_option_4");
        this.structuresExtender.SetAttributeTypeName(this.ConfirmCheck, "bool");
        this.ConfirmCheck.AutoSize = true;
        this.structuresExtender.SetBindPropertyName(this.ConfirmCheck, null);
        this.ConfirmCheck.Checked = true;
        this.ConfirmCheck.CheckState = System.Windows.Forms.CheckState.Checked;
        this.ConfirmCheck.Location = new System.Drawing.Point(297, 33);
        this.ConfirmCheck.Name = "vis_checkBox_draw_text_plans";
        this.ConfirmCheck.Size = new System.Drawing.Size(129, 17);
        this.ConfirmCheck.TabIndex = 13;
        this.ConfirmCheck.Text = "Draw text on drawings";
        this.ConfirmCheck.UseVisualStyleBackColor = true;
        // 
        // vis_checkBox_print_excel
        // 
        this.structuresExtender.SetAttributeName(this.ReplaceCheck, "vis_drawings_option_5");
        this.structuresExtender.SetAttributeTypeName(this.ReplaceCheck, "bool");
        this.ReplaceCheck.AutoSize = true;
        this.structuresExtender.SetBindPropertyName(this.ReplaceCheck, null);
        this.ReplaceCheck.Checked = true;
        this.ReplaceCheck.CheckState = System.Windows.Forms.CheckState.Checked;
        this.ReplaceCheck.Location = new System.Drawing.Point(297, 10);
        this.ReplaceCheck.Name = "vis_checkBox_print_excel";
        this.ReplaceCheck.Size = new System.Drawing.Size(164, 17);
        this.ReplaceCheck.TabIndex = 12;
        this.ReplaceCheck.Text = "Print excel revision report";
        this.ReplaceCheck.UseVisualStyleBackColor = true;
        // 
        // vis_button_attribute_filter_refresh
        // 
        this.structuresExtender.SetAttributeName(this.ResetButton, null);
        this.structuresExtender.SetAttributeTypeName(this.ResetButton, null);
        this.structuresExtender.SetBindPropertyName(this.ResetButton, null);
        this.ResetButton.Location = new System.Drawing.Point(267, 79);
        this.ResetButton.Name = "vis_button_attribute_filter_refresh";
        this.ResetButton.Size = new System.Drawing.Size(24, 23);
        this.ResetButton.TabIndex = 10;
        this.ResetButton.Text = "X";
        this.ResetButton.UseVisualStyleBackColor = true;
        this.ResetButton.Click += new System.EventHandler(this.BrowseOutputPath);
        // 
        // vis_button_attribute_refresh
        // 
        this.structuresExtender.SetAttributeName(this.CancelButton2, null);
        this.structuresExtender.SetAttributeTypeName(this.CancelButton2, null);
        this.structuresExtender.SetBindPropertyName(this.CancelButton2, null);
        this.CancelButton2.Location = new System.Drawing.Point(297, 79);
        this.CancelButton2.Name = "vis_button_attribute_refresh";
        this.CancelButton2.Size = new System.Drawing.Size(163, 23);
        this.CancelButton2.TabIndex = 8;
        this.CancelButton2.Text = "Refresh";
        this.CancelButton2.UseVisualStyleBackColor = true;
        this.CancelButton2.Click += new System.EventHandler(this.CompareSelectedItems);
        // 
        // vis_textBox_search_attribute
        // 
        this.structuresExtender.SetAttributeName(this.FileNameBox, "search_attribute");
        this.structuresExtender.SetAttributeTypeName(this.FileNameBox, "String");
        this.structuresExtender.SetBindPropertyName(this.FileNameBox, null);
        this.FileNameBox.Location = new System.Drawing.Point(6, 81);
        this.FileNameBox.Name = "vis_textBox_search_attribute";
        this.FileNameBox.Size = new System.Drawing.Size(255, 20);
        this.FileNameBox.TabIndex = 9;
        this.FileNameBox.Text = "TDraw_Drawing_No";
        // 
        // vis_groupBox_selection
        // 
        this.structuresExtender.SetAttributeName(this.OptionsGroup2, null);
        this.structuresExtender.SetAttributeTypeName(this.OptionsGroup2, null);
        this.structuresExtender.SetBindPropertyName(this.OptionsGroup2, null);
        this.OptionsGroup2.Controls.Add(this.IncludeNdtCheck);
        this.OptionsGroup2.Controls.Add(this.IncludeSecondaryCheck);
        this.OptionsGroup2.Controls.Add(this.IncludeMainCheck);
        this.OptionsGroup2.Controls.Add(this.plateLabel);
        this.OptionsGroup2.Controls.Add(this.plateHintLabel);
        this.OptionsGroup2.Controls.Add(this.SecondFilterList);
        this.OptionsGroup2.Controls.Add(this.FirstFilterList);
        this.OptionsGroup2.Controls.Add(this.plateRunButton);
        this.OptionsGroup2.Location = new System.Drawing.Point(6, 6);
        this.OptionsGroup2.Name = "vis_groupBox_selection";
        this.OptionsGroup2.Size = new System.Drawing.Size(466, 184);
        this.OptionsGroup2.TabIndex = 12;
        this.OptionsGroup2.TabStop = false;
        this.OptionsGroup2.Text = "Selection";
        // 
        // vis_checkBox_group_7
        // 
        this.structuresExtender.SetAttributeName(this.IncludeNdtCheck, "selection_group_7");
        this.structuresExtender.SetAttributeTypeName(this.IncludeNdtCheck, "bool");
        this.IncludeNdtCheck.AutoSize = true;
        this.structuresExtender.SetBindPropertyName(this.IncludeNdtCheck, null);
        this.IncludeNdtCheck.Checked = true;
        this.IncludeNdtCheck.CheckState = System.Windows.Forms.CheckState.Checked;
        this.IncludeNdtCheck.Location = new System.Drawing.Point(297, 81);
        this.IncludeNdtCheck.Name = "vis_checkBox_group_7";
        this.IncludeNdtCheck.Size = new System.Drawing.Size(125, 17);
        this.IncludeNdtCheck.TabIndex = 9;
        this.IncludeNdtCheck.Text = "7. Additional Attribute";
        this.IncludeNdtCheck.UseVisualStyleBackColor = true;
        // 
        // vis_checkBox_group_6
        // 
        this.structuresExtender.SetAttributeName(this.IncludeSecondaryCheck, "selection_group_6");
        this.structuresExtender.SetAttributeTypeName(this.IncludeSecondaryCheck, "bool");
        this.IncludeSecondaryCheck.AutoSize = true;
        this.structuresExtender.SetBindPropertyName(this.IncludeSecondaryCheck, null);
        this.IncludeSecondaryCheck.Checked = true;
        this.IncludeSecondaryCheck.CheckState = System.Windows.Forms.CheckState.Checked;
        this.IncludeSecondaryCheck.Location = new System.Drawing.Point(297, 58);
        this.IncludeSecondaryCheck.Name = "vis_checkBox_group_6";
        this.IncludeSecondaryCheck.Size = new System.Drawing.Size(110, 17);
        this.IncludeSecondaryCheck.TabIndex = 8;
        this.IncludeSecondaryCheck.Text = "6. User Property";
        this.IncludeSecondaryCheck.UseVisualStyleBackColor = true;
        // 
        // vis_checkBox_group_5
        // 
        this.structuresExtender.SetAttributeName(this.IncludeMainCheck, "selection_group_5");
        this.structuresExtender.SetAttributeTypeName(this.IncludeMainCheck, "bool");
        this.IncludeMainCheck.AutoSize = true;
        this.structuresExtender.SetBindPropertyName(this.IncludeMainCheck, null);
        this.IncludeMainCheck.Checked = true;
        this.IncludeMainCheck.CheckState = System.Windows.Forms.CheckState.Checked;
        this.IncludeMainCheck.Location = new System.Drawing.Point(297, 35);
        this.IncludeMainCheck.Name = "vis_checkBox_group_5";
        this.IncludeMainCheck.Size = new System.Drawing.Size(131, 17);
        this.IncludeMainCheck.TabIndex = 7;
        this.IncludeMainCheck.Text = "5. Title/Report Property";
        this.IncludeMainCheck.UseVisualStyleBackColor = true;
        // 
        // vis_label_additional_attributes
        // 
        this.structuresExtender.SetAttributeName(this.plateLabel, null);
        this.structuresExtender.SetAttributeTypeName(this.plateLabel, null);
        this.plateLabel.AutoSize = true;
        this.structuresExtender.SetBindPropertyName(this.plateLabel, null);
        this.plateLabel.Location = new System.Drawing.Point(148, 16);
        this.plateLabel.Name = "vis_label_additional_attributes";
        this.plateLabel.Size = new System.Drawing.Size(92, 13);
        this.plateLabel.TabIndex = 6;
        this.plateLabel.Text = "Additional Attribute";
        // 
        // vis_label_predefined_attribute
        // 
        this.structuresExtender.SetAttributeName(this.plateHintLabel, null);
        this.structuresExtender.SetAttributeTypeName(this.plateHintLabel, null);
        this.plateHintLabel.AutoSize = true;
        this.structuresExtender.SetBindPropertyName(this.plateHintLabel, null);
        this.plateHintLabel.Location = new System.Drawing.Point(7, 16);
        this.plateHintLabel.Name = "vis_label_predefined_attribute";
        this.plateHintLabel.Size = new System.Drawing.Size(86, 13);
        this.plateHintLabel.TabIndex = 5;
        this.plateHintLabel.Text = "Predefined Value";
        // 
        // vis_listBox_predefined_attribute
        // 
        this.structuresExtender.SetAttributeName(this.SecondFilterList, "selection_attribute_pre");
        this.structuresExtender.SetAttributeTypeName(this.SecondFilterList, "String");
        this.structuresExtender.SetBindPropertyName(this.SecondFilterList, "DroppedFiles");
        this.SecondFilterList.FormattingEnabled = true;
        this.SecondFilterList.Location = new System.Drawing.Point(148, 35);
        this.SecondFilterList.Name = "vis_listBox_predefined_attribute";
        this.SecondFilterList.Size = new System.Drawing.Size(135, 134);
        this.SecondFilterList.TabIndex = 4;
        // 
        // vis_listBox_additional_attribute
        // 
        this.structuresExtender.SetAttributeName(this.FirstFilterList, "selection_attribute_add");
        this.structuresExtender.SetAttributeTypeName(this.FirstFilterList, "String");
        this.structuresExtender.SetBindPropertyName(this.FirstFilterList, "DroppedFiles");
        this.FirstFilterList.FormattingEnabled = true;
        this.FirstFilterList.Location = new System.Drawing.Point(6, 35);
        this.FirstFilterList.Name = "vis_listBox_additional_attribute";
        this.FirstFilterList.Size = new System.Drawing.Size(135, 134);
        this.FirstFilterList.TabIndex = 3;
        // 
        // vis_button_refresh_attribute
        // 
        this.structuresExtender.SetAttributeName(this.plateRunButton, null);
        this.structuresExtender.SetAttributeTypeName(this.plateRunButton, null);
        this.structuresExtender.SetBindPropertyName(this.plateRunButton, null);
        this.plateRunButton.Location = new System.Drawing.Point(297, 146);
        this.plateRunButton.Name = "vis_button_refresh_attribute";
        this.plateRunButton.Size = new System.Drawing.Size(163, 23);
        this.plateRunButton.TabIndex = 2;
        this.plateRunButton.Text = "Refresh";
        this.plateRunButton.UseVisualStyleBackColor = true;
        this.plateRunButton.Click += new System.EventHandler(this.RefreshButton_Click);
        // 
        // tabPage_excel
        // 
        this.structuresExtender.SetAttributeName(this.assemblyTab, null);
        this.structuresExtender.SetAttributeTypeName(this.assemblyTab, null);
        this.structuresExtender.SetBindPropertyName(this.assemblyTab, null);
        this.assemblyTab.Controls.Add(this.assemblyGroup);
        this.assemblyTab.Controls.Add(this.ExportGroup);
        this.assemblyTab.Location = new System.Drawing.Point(4, 22);
        this.assemblyTab.Name = "tabPage_excel";
        this.assemblyTab.Padding = new System.Windows.Forms.Padding(3);
        this.assemblyTab.Size = new System.Drawing.Size(478, 310);
        this.assemblyTab.TabIndex = 6;
        this.assemblyTab.Text = "Excel";
        this.assemblyTab.UseVisualStyleBackColor = true;
        // 
        // excel_groupBox_drawings
        // 
        this.structuresExtender.SetAttributeName(this.assemblyGroup, null);
        this.structuresExtender.SetAttributeTypeName(this.assemblyGroup, null);
        this.structuresExtender.SetBindPropertyName(this.assemblyGroup, null);
        this.assemblyGroup.Controls.Add(this.FirstSubCheck);
        this.assemblyGroup.Controls.Add(this.ApplyCheck);
        this.assemblyGroup.Controls.Add(this.ResetCheck);
        this.assemblyGroup.Controls.Add(this.ExportButton);
        this.assemblyGroup.Controls.Add(this.ConfirmButton);
        this.assemblyGroup.Controls.Add(this.FileNameBox2);
        this.assemblyGroup.Controls.Add(this.ProgressIndicator);
        this.assemblyGroup.Location = new System.Drawing.Point(6, 196);
        this.assemblyGroup.Name = "excel_groupBox_drawings";
        this.assemblyGroup.Size = new System.Drawing.Size(466, 108);
        this.assemblyGroup.TabIndex = 15;
        this.assemblyGroup.TabStop = false;
        this.assemblyGroup.Text = "Drawings";
        // 
        // excel_checkBox_print_plans
        // 
        this.structuresExtender.SetAttributeName(this.FirstSubCheck, "excel_drawings_option_3");
        this.structuresExtender.SetAttributeTypeName(this.FirstSubCheck, "bool");
        this.FirstSubCheck.AutoSize = true;
        this.structuresExtender.SetBindPropertyName(this.FirstSubCheck, null);
        this.FirstSubCheck.Checked = true;
        this.FirstSubCheck.CheckState = System.Windows.Forms.CheckState.Checked;
        this.FirstSubCheck.Location = new System.Drawing.Point(297, 56);
        this.FirstSubCheck.Name = "excel_checkBox_print_plans";
        this.FirstSubCheck.Size = new System.Drawing.Size(145, 17);
        this.FirstSubCheck.TabIndex = 14;
        this.FirstSubCheck.Text = "Print inspection drawings";
        this.FirstSubCheck.UseVisualStyleBackColor = true;
        // 
        // excel_checkBox_draw_text_plans
        // 
        this.structuresExtender.SetAttributeName(this.ApplyCheck, "excel_drawings_option_4");
        this.structuresExtender.SetAttributeTypeName(this.ApplyCheck, "bool");
        this.ApplyCheck.AutoSize = true;
        this.structuresExtender.SetBindPropertyName(this.ApplyCheck, null);
        this.ApplyCheck.Checked = true;
        this.ApplyCheck.CheckState = System.Windows.Forms.CheckState.Checked;
        this.ApplyCheck.Location = new System.Drawing.Point(297, 33);
        this.ApplyCheck.Name = "excel_checkBox_draw_text_plans";
        this.ApplyCheck.Size = new System.Drawing.Size(129, 17);
        this.ApplyCheck.TabIndex = 13;
        this.ApplyCheck.Text = "Draw text on drawings";
        this.ApplyCheck.UseVisualStyleBackColor = true;
        // 
        // excel_checkBox_print_excel
        // 
        this.structuresExtender.SetAttributeName(this.ResetCheck, "excel_drawings_option_5");
        this.structuresExtender.SetAttributeTypeName(this.ResetCheck, "bool");
        this.ResetCheck.AutoSize = true;
        this.structuresExtender.SetBindPropertyName(this.ResetCheck, null);
        this.ResetCheck.Checked = true;
        this.ResetCheck.CheckState = System.Windows.Forms.CheckState.Checked;
        this.ResetCheck.Location = new System.Drawing.Point(297, 10);
        this.ResetCheck.Name = "excel_checkBox_print_excel";
        this.ResetCheck.Size = new System.Drawing.Size(164, 17);
        this.ResetCheck.TabIndex = 12;
        this.ResetCheck.Text = "Print excel revision report";
        this.ResetCheck.UseVisualStyleBackColor = true;
        // 
        // excel_button_attribute_filter_refresh
        // 
        this.structuresExtender.SetAttributeName(this.ExportButton, null);
        this.structuresExtender.SetAttributeTypeName(this.ExportButton, null);
        this.structuresExtender.SetBindPropertyName(this.ExportButton, null);
        this.ExportButton.Location = new System.Drawing.Point(267, 79);
        this.ExportButton.Name = "excel_button_attribute_filter_refresh";
        this.ExportButton.Size = new System.Drawing.Size(24, 23);
        this.ExportButton.TabIndex = 10;
        this.ExportButton.Text = "X";
        this.ExportButton.UseVisualStyleBackColor = true;
        this.ExportButton.Click += new System.EventHandler(this.BrowseOutputFile);
        // 
        // excel_button_attribute_refresh
        // 
        this.structuresExtender.SetAttributeName(this.ConfirmButton, null);
        this.structuresExtender.SetAttributeTypeName(this.ConfirmButton, null);
        this.structuresExtender.SetBindPropertyName(this.ConfirmButton, null);
        this.ConfirmButton.Location = new System.Drawing.Point(297, 79);
        this.ConfirmButton.Name = "excel_button_attribute_refresh";
        this.ConfirmButton.Size = new System.Drawing.Size(163, 23);
        this.ConfirmButton.TabIndex = 8;
        this.ConfirmButton.Text = "Refresh";
        this.ConfirmButton.UseVisualStyleBackColor = true;
        this.ConfirmButton.Click += new System.EventHandler(this.StartComparison);
        // 
        // excel_textBox_search_attribute
        // 
        this.structuresExtender.SetAttributeName(this.FileNameBox2, "search_attribute");
        this.structuresExtender.SetAttributeTypeName(this.FileNameBox2, "String");
        this.structuresExtender.SetBindPropertyName(this.FileNameBox2, null);
        this.FileNameBox2.Location = new System.Drawing.Point(6, 81);
        this.FileNameBox2.Name = "excel_textBox_search_attribute";
        this.FileNameBox2.Size = new System.Drawing.Size(255, 20);
        this.FileNameBox2.TabIndex = 9;
        this.FileNameBox2.Text = "TDraw_Drawing_No";
        // 
        // excel_groupBox_selection
        // 
        this.structuresExtender.SetAttributeName(this.ExportGroup, null);
        this.structuresExtender.SetAttributeTypeName(this.ExportGroup, null);
        this.structuresExtender.SetBindPropertyName(this.ExportGroup, null);
        this.ExportGroup.Controls.Add(this.summaryCheckOne);
        this.ExportGroup.Controls.Add(this.summaryCheckTwo);
        this.ExportGroup.Controls.Add(this.summaryCheckThree);
        this.ExportGroup.Controls.Add(this.summaryLabel);
        this.ExportGroup.Controls.Add(this.summaryHintLabel);
        this.ExportGroup.Controls.Add(this.LeftListBox);
        this.ExportGroup.Controls.Add(this.FirstTargetList);
        this.ExportGroup.Controls.Add(this.summaryButton);
        this.ExportGroup.Location = new System.Drawing.Point(6, 6);
        this.ExportGroup.Name = "excel_groupBox_selection";
        this.ExportGroup.Size = new System.Drawing.Size(466, 184);
        this.ExportGroup.TabIndex = 14;
        this.ExportGroup.TabStop = false;
        this.ExportGroup.Text = "Selection";
        // 
        // excel_checkBox_group_7
        // 
        this.structuresExtender.SetAttributeName(this.summaryCheckOne, "selection_group_7");
        this.structuresExtender.SetAttributeTypeName(this.summaryCheckOne, "bool");
        this.summaryCheckOne.AutoSize = true;
        this.structuresExtender.SetBindPropertyName(this.summaryCheckOne, null);
        this.summaryCheckOne.Checked = true;
        this.summaryCheckOne.CheckState = System.Windows.Forms.CheckState.Checked;
        this.summaryCheckOne.Location = new System.Drawing.Point(297, 81);
        this.summaryCheckOne.Name = "excel_checkBox_group_7";
        this.summaryCheckOne.Size = new System.Drawing.Size(125, 17);
        this.summaryCheckOne.TabIndex = 9;
        this.summaryCheckOne.Text = "7. Additional Attribute";
        this.summaryCheckOne.UseVisualStyleBackColor = true;
        // 
        // excel_checkBox_group_6
        // 
        this.structuresExtender.SetAttributeName(this.summaryCheckTwo, "selection_group_6");
        this.structuresExtender.SetAttributeTypeName(this.summaryCheckTwo, "bool");
        this.summaryCheckTwo.AutoSize = true;
        this.structuresExtender.SetBindPropertyName(this.summaryCheckTwo, null);
        this.summaryCheckTwo.Checked = true;
        this.summaryCheckTwo.CheckState = System.Windows.Forms.CheckState.Checked;
        this.summaryCheckTwo.Location = new System.Drawing.Point(297, 58);
        this.summaryCheckTwo.Name = "excel_checkBox_group_6";
        this.summaryCheckTwo.Size = new System.Drawing.Size(110, 17);
        this.summaryCheckTwo.TabIndex = 8;
        this.summaryCheckTwo.Text = "6. User Property";
        this.summaryCheckTwo.UseVisualStyleBackColor = true;
        // 
        // excel_checkBox_group_5
        // 
        this.structuresExtender.SetAttributeName(this.summaryCheckThree, "selection_group_5");
        this.structuresExtender.SetAttributeTypeName(this.summaryCheckThree, "bool");
        this.summaryCheckThree.AutoSize = true;
        this.structuresExtender.SetBindPropertyName(this.summaryCheckThree, null);
        this.summaryCheckThree.Checked = true;
        this.summaryCheckThree.CheckState = System.Windows.Forms.CheckState.Checked;
        this.summaryCheckThree.Location = new System.Drawing.Point(297, 35);
        this.summaryCheckThree.Name = "excel_checkBox_group_5";
        this.summaryCheckThree.Size = new System.Drawing.Size(131, 17);
        this.summaryCheckThree.TabIndex = 7;
        this.summaryCheckThree.Text = "5. Title/Report Property";
        this.summaryCheckThree.UseVisualStyleBackColor = true;
        // 
        // excel_label_additional_attributes
        // 
        this.structuresExtender.SetAttributeName(this.summaryLabel, null);
        this.structuresExtender.SetAttributeTypeName(this.summaryLabel, null);
        this.summaryLabel.AutoSize = true;
        this.structuresExtender.SetBindPropertyName(this.summaryLabel, null);
        this.summaryLabel.Location = new System.Drawing.Point(148, 16);
        this.summaryLabel.Name = "excel_label_additional_attributes";
        this.summaryLabel.Size = new System.Drawing.Size(92, 13);
        this.summaryLabel.TabIndex = 6;
        this.summaryLabel.Text = "Additional Attribute";
        // 
        // excel_label_predefined_attribute
        // 
        this.structuresExtender.SetAttributeName(this.summaryHintLabel, null);
        this.structuresExtender.SetAttributeTypeName(this.summaryHintLabel, null);
        this.summaryHintLabel.AutoSize = true;
        this.structuresExtender.SetBindPropertyName(this.summaryHintLabel, null);
        this.summaryHintLabel.Location = new System.Drawing.Point(7, 16);
        this.summaryHintLabel.Name = "excel_label_predefined_attribute";
        this.summaryHintLabel.Size = new System.Drawing.Size(86, 13);
        this.summaryHintLabel.TabIndex = 5;
        this.summaryHintLabel.Text = "Predefined Value";
        // 
        // excel_listBox_predefined_attribute
        // 
        this.structuresExtender.SetAttributeName(this.LeftListBox, "selection_attribute_pre");
        this.structuresExtender.SetAttributeTypeName(this.LeftListBox, "String");
        this.structuresExtender.SetBindPropertyName(this.LeftListBox, "DroppedFiles");
        this.LeftListBox.FormattingEnabled = true;
        this.LeftListBox.Location = new System.Drawing.Point(148, 35);
        this.LeftListBox.Name = "excel_listBox_predefined_attribute";
        this.LeftListBox.Size = new System.Drawing.Size(135, 134);
        this.LeftListBox.TabIndex = 4;
        // 
        // excel_listBox_additional_attribute
        // 
        this.structuresExtender.SetAttributeName(this.FirstTargetList, "selection_attribute_add");
        this.structuresExtender.SetAttributeTypeName(this.FirstTargetList, "String");
        this.structuresExtender.SetBindPropertyName(this.FirstTargetList, "DroppedFiles");
        this.FirstTargetList.FormattingEnabled = true;
        this.FirstTargetList.Location = new System.Drawing.Point(6, 35);
        this.FirstTargetList.Name = "excel_listBox_additional_attribute";
        this.FirstTargetList.Size = new System.Drawing.Size(135, 134);
        this.FirstTargetList.TabIndex = 3;
        // 
        // excel_button_refresh_attribute
        // 
        this.structuresExtender.SetAttributeName(this.summaryButton, null);
        this.structuresExtender.SetAttributeTypeName(this.summaryButton, null);
        this.structuresExtender.SetBindPropertyName(this.summaryButton, null);
        this.summaryButton.Location = new System.Drawing.Point(297, 146);
        this.summaryButton.Name = "excel_button_refresh_attribute";
        this.summaryButton.Size = new System.Drawing.Size(163, 23);
        this.summaryButton.TabIndex = 2;
        this.summaryButton.Text = "Refresh";
        this.summaryButton.UseVisualStyleBackColor = true;
        this.summaryButton.Click += new System.EventHandler(this.RefreshButton_Click);
        // 
        // tabPage_folder
        // 
        this.structuresExtender.SetAttributeName(this.logTab, null);
        this.structuresExtender.SetAttributeTypeName(this.logTab, null);
        this.structuresExtender.SetBindPropertyName(this.logTab, null);
        this.logTab.Controls.Add(this.logGroup);
        this.logTab.Controls.Add(this.logOptionsGroup);
        this.logTab.Location = new System.Drawing.Point(4, 22);
        this.logTab.Name = "tabPage_folder";
        this.logTab.Size = new System.Drawing.Size(478, 310);
        this.logTab.TabIndex = 7;
        this.logTab.Text = "Folders";
        this.logTab.UseVisualStyleBackColor = true;
        // 
        // groupBox_folder_settings
        // 
        this.structuresExtender.SetAttributeName(this.logGroup, null);
        this.structuresExtender.SetAttributeTypeName(this.logGroup, null);
        this.structuresExtender.SetBindPropertyName(this.logGroup, null);
        this.logGroup.Controls.Add(this.settingsSaveButton);
        this.logGroup.Controls.Add(this.cancelButton);
        this.logGroup.Controls.Add(this.logLabel);
        this.logGroup.Controls.Add(this.NameFilterBox);
        this.logGroup.Controls.Add(this.NumberFilterBox);
        this.logGroup.Controls.Add(this.logHintLabel);
        // This group starts at 216, below the info group, which ends at 6 + 204 = 210.
        this.logGroup.Location = new System.Drawing.Point(6, 216);
        this.logGroup.Name = "groupBox_folder_settings";
        this.logGroup.Size = new System.Drawing.Size(469, 92);
        this.logGroup.TabIndex = 1;
        this.logGroup.TabStop = false;
        this.logGroup.Text = "Folder settings";
        // 
        // button_open_folder_4
        // 
        this.structuresExtender.SetAttributeName(this.settingsSaveButton, null);
        this.structuresExtender.SetAttributeTypeName(this.settingsSaveButton, null);
        this.structuresExtender.SetBindPropertyName(this.settingsSaveButton, null);
        this.settingsSaveButton.Location = new System.Drawing.Point(324, 45);
        this.settingsSaveButton.Name = "button_open_folder_4";
        this.settingsSaveButton.Size = new System.Drawing.Size(139, 23);
        this.settingsSaveButton.TabIndex = 25;
        this.settingsSaveButton.Text = "Browse";
        this.settingsSaveButton.UseVisualStyleBackColor = true;
        // Both Browse buttons share BrowseFolder. The handler has to tell them apart, for example
        // by sender.
        this.settingsSaveButton.Click += new System.EventHandler(this.StepButton_Click);
        // 
        // button_open_folder_2
        // 
        this.structuresExtender.SetAttributeName(this.cancelButton, null);
        this.structuresExtender.SetAttributeTypeName(this.cancelButton, null);
        this.structuresExtender.SetBindPropertyName(this.cancelButton, null);
        this.cancelButton.Location = new System.Drawing.Point(324, 18);
        this.cancelButton.Name = "button_open_folder_2";
        this.cancelButton.Size = new System.Drawing.Size(139, 23);
        this.cancelButton.TabIndex = 24;
        this.cancelButton.Text = "Browse";
        this.cancelButton.UseVisualStyleBackColor = true;
        this.cancelButton.Click += new System.EventHandler(this.StepButton_Click);
        // 
        // label_log_folder
        // 
        this.structuresExtender.SetAttributeName(this.logLabel, null);
        this.structuresExtender.SetAttributeTypeName(this.logLabel, null);
        this.logLabel.AutoSize = true;
        this.structuresExtender.SetBindPropertyName(this.logLabel, null);
        this.logLabel.Location = new System.Drawing.Point(7, 50);
        this.logLabel.Name = "label_log_folder";
        this.logLabel.Size = new System.Drawing.Size(184, 13);
        this.logLabel.TabIndex = 4;
        this.logLabel.Text = "2. Specify additional log file output folder:";
        // 
        // textBox_log_folder
        // 
        this.structuresExtender.SetAttributeName(this.NameFilterBox, "folder_log");
        this.structuresExtender.SetAttributeTypeName(this.NameFilterBox, "String");
        this.structuresExtender.SetBindPropertyName(this.NameFilterBox, null);
        this.NameFilterBox.Location = new System.Drawing.Point(197, 47);
        this.NameFilterBox.Name = "textBox_log_folder";
        this.NameFilterBox.Size = new System.Drawing.Size(120, 20);
        this.NameFilterBox.TabIndex = 2;
        // The two folder boxes default to "*". They are saved under "folder_log" and
        // "folder_output".
        this.NameFilterBox.Text = "*";
        // 
        // textBox_additional_folder
        // 
        this.structuresExtender.SetAttributeName(this.NumberFilterBox, "folder_output");
        this.structuresExtender.SetAttributeTypeName(this.NumberFilterBox, "String");
        this.structuresExtender.SetBindPropertyName(this.NumberFilterBox, null);
        this.NumberFilterBox.Location = new System.Drawing.Point(197, 20);
        this.NumberFilterBox.Name = "textBox_additional_folder";
        this.NumberFilterBox.Size = new System.Drawing.Size(120, 20);
        this.NumberFilterBox.TabIndex = 1;
        this.NumberFilterBox.Text = "*";
        // 
        // label_additional_folder
        // 
        this.structuresExtender.SetAttributeName(this.logHintLabel, null);
        this.structuresExtender.SetAttributeTypeName(this.logHintLabel, null);
        this.logHintLabel.AutoSize = true;
        this.structuresExtender.SetBindPropertyName(this.logHintLabel, null);
        this.logHintLabel.Location = new System.Drawing.Point(7, 23);
        this.logHintLabel.Name = "label_additional_folder";
        this.logHintLabel.Size = new System.Drawing.Size(156, 13);
        this.logHintLabel.TabIndex = 0;
        this.logHintLabel.Text = "1. Specify additional output folder:";
        // 
        // groupBox_folder_info
        // 
        this.structuresExtender.SetAttributeName(this.logOptionsGroup, null);
        this.structuresExtender.SetAttributeTypeName(this.logOptionsGroup, null);
        this.structuresExtender.SetBindPropertyName(this.logOptionsGroup, null);
        this.logOptionsGroup.Controls.Add(this.InputFolderBox);
        this.logOptionsGroup.Controls.Add(this.LogStatusLabel);
        this.logOptionsGroup.Controls.Add(this.LogProgress);
        this.logOptionsGroup.Controls.Add(this.logButton);
        this.logOptionsGroup.Controls.Add(this.logCountLabel);
        this.logOptionsGroup.Controls.Add(this.logTimeLabel);
        this.logOptionsGroup.Controls.Add(this.logNameLabel);
        this.logOptionsGroup.Controls.Add(this.logPathLabel);
        this.logOptionsGroup.Controls.Add(this.ReportNameBox);
        this.logOptionsGroup.Controls.Add(this.TemplateBox);
        this.logOptionsGroup.Controls.Add(this.OutputFolderBox);
        this.logOptionsGroup.Controls.Add(this.logErrorLabel);
        this.logOptionsGroup.Controls.Add(this.logWarningLabel);
        this.logOptionsGroup.Controls.Add(this.SourceCombo);
        this.logOptionsGroup.Controls.Add(this.ProfileCombo);
        this.logOptionsGroup.Location = new System.Drawing.Point(6, 6);
        this.logOptionsGroup.Name = "groupBox_folder_info";
        this.logOptionsGroup.Size = new System.Drawing.Size(469, 204);
        this.logOptionsGroup.TabIndex = 0;
        this.logOptionsGroup.TabStop = false;
        this.logOptionsGroup.Text = "General info";
        // 
        // textBox_revision
        // 
        this.structuresExtender.SetAttributeName(this.InputFolderBox, ResourceLoader.GetSharedValue(33557));
        this.structuresExtender.SetAttributeTypeName(this.InputFolderBox, "String");
        this.structuresExtender.SetBindPropertyName(this.InputFolderBox, null);
        this.InputFolderBox.Location = new System.Drawing.Point(197, 64);
        this.InputFolderBox.Name = "textBox_revision";
        this.InputFolderBox.Size = new System.Drawing.Size(120, 20);
        this.InputFolderBox.TabIndex = 23;
        // These text boxes start with fixed defaults ("A", "A4", "v2.4", "rev-A"). Values loaded
        // by SaveLoad replace them.
        this.InputFolderBox.Text = "A";
        // 
        // label_warning_2
        // 
        this.structuresExtender.SetAttributeName(this.LogStatusLabel, null);
        this.structuresExtender.SetAttributeTypeName(this.LogStatusLabel, null);
        this.LogStatusLabel.AutoSize = true;
        this.LogStatusLabel.BackColor = System.Drawing.Color.Transparent;
        this.structuresExtender.SetBindPropertyName(this.LogStatusLabel, null);
        this.LogStatusLabel.Location = new System.Drawing.Point(218, 174);
        this.LogStatusLabel.Name = "label_warning_2";
        this.LogStatusLabel.Size = new System.Drawing.Size(0, 13);
        this.LogStatusLabel.TabIndex = 14;
        // 
        // progressBar_progress_bar_5
        // 
        this.structuresExtender.SetAttributeName(this.LogProgress, null);
        this.structuresExtender.SetAttributeTypeName(this.LogProgress, null);
        this.structuresExtender.SetBindPropertyName(this.LogProgress, null);
        this.LogProgress.Location = new System.Drawing.Point(6, 174);
        this.LogProgress.Name = "progressBar_progress_bar_5";
        this.LogProgress.Size = new System.Drawing.Size(206, 21);
        this.LogProgress.TabIndex = 13;
        // 
        // button_protection_file_control
        // 
        this.structuresExtender.SetAttributeName(this.logButton, null);
        this.structuresExtender.SetAttributeTypeName(this.logButton, null);
        this.structuresExtender.SetBindPropertyName(this.logButton, null);
        this.logButton.Location = new System.Drawing.Point(324, 174);
        this.logButton.Name = "button_protection_file_control";
        this.logButton.Size = new System.Drawing.Size(139, 23);
        this.logButton.TabIndex = 12;
        this.logButton.Text = "Protect file details";
        this.logButton.UseVisualStyleBackColor = true;
        // ProtectFileDetails is the only handler wired to this button.
        this.logButton.Click += new System.EventHandler(this.ProtectFileDetails);
        // 
        // lbl_protected_file_state
        // 
        this.structuresExtender.SetAttributeName(this.logCountLabel, null);
        this.structuresExtender.SetAttributeTypeName(this.logCountLabel, null);
        this.logCountLabel.AutoSize = true;
        this.structuresExtender.SetBindPropertyName(this.logCountLabel, null);
        this.logCountLabel.Location = new System.Drawing.Point(7, 146);
        this.logCountLabel.Name = "lbl_protected_file_state";
        this.logCountLabel.Size = new System.Drawing.Size(130, 13);
        this.logCountLabel.TabIndex = 11;
        this.logCountLabel.Text = "Protect drawing file detail:";
        // 
        // label_drawing_files
        // 
        this.structuresExtender.SetAttributeName(this.logTimeLabel, null);
        this.structuresExtender.SetAttributeTypeName(this.logTimeLabel, null);
        this.logTimeLabel.AutoSize = true;
        this.structuresExtender.SetBindPropertyName(this.logTimeLabel, null);
        this.logTimeLabel.Location = new System.Drawing.Point(7, 120);
        this.logTimeLabel.Name = "label_drawing_files";
        this.logTimeLabel.Size = new System.Drawing.Size(96, 13);
        this.logTimeLabel.TabIndex = 10;
        this.logTimeLabel.Text = "Drawing file format:";
        // 
        // label_paper_size
        // 
        this.structuresExtender.SetAttributeName(this.logNameLabel, null);
        this.structuresExtender.SetAttributeTypeName(this.logNameLabel, null);
        this.logNameLabel.AutoSize = true;
        this.structuresExtender.SetBindPropertyName(this.logNameLabel, null);
        this.logNameLabel.Location = new System.Drawing.Point(7, 94);
        this.logNameLabel.Name = "label_paper_size";
        this.logNameLabel.Size = new System.Drawing.Size(129, 13);
        this.logNameLabel.TabIndex = 9;
        this.logNameLabel.Text = "Paper size for drawings:";
        // 
        // label_main_folder
        // 
        this.structuresExtender.SetAttributeName(this.logPathLabel, null);
        this.structuresExtender.SetAttributeTypeName(this.logPathLabel, null);
        this.logPathLabel.AutoSize = true;
        this.structuresExtender.SetBindPropertyName(this.logPathLabel, null);
        this.logPathLabel.Location = new System.Drawing.Point(7, 67);
        this.logPathLabel.Name = "label_main_folder";
        this.logPathLabel.Size = new System.Drawing.Size(95, 13);
        this.logPathLabel.TabIndex = 8;
        this.logPathLabel.Text = "Revision file *.csrev:";
        // 
        // textBox_paper_size
        // 
        this.structuresExtender.SetAttributeName(this.ReportNameBox, ResourceLoader.GetSharedValue(33280));
        this.structuresExtender.SetAttributeTypeName(this.ReportNameBox, "String");
        this.structuresExtender.SetBindPropertyName(this.ReportNameBox, null);
        this.ReportNameBox.Location = new System.Drawing.Point(197, 143);
        this.ReportNameBox.Name = "textBox_paper_size";
        this.ReportNameBox.Size = new System.Drawing.Size(120, 20);
        this.ReportNameBox.TabIndex = 6;
        this.ReportNameBox.Text = "A4";
        // 
        // textBox_file_format
        // 
        this.structuresExtender.SetAttributeName(this.TemplateBox, ResourceLoader.GetSharedValue(33319));
        this.structuresExtender.SetAttributeTypeName(this.TemplateBox, "String");
        this.structuresExtender.SetBindPropertyName(this.TemplateBox, null);
        this.TemplateBox.Location = new System.Drawing.Point(197, 117);
        this.TemplateBox.Name = "textBox_file_format";
        this.TemplateBox.Size = new System.Drawing.Size(120, 20);
        this.TemplateBox.TabIndex = 5;
        this.TemplateBox.Text = "v2.4";
        // 
        // textBox_main_folder
        // 
        this.structuresExtender.SetAttributeName(this.OutputFolderBox, ResourceLoader.GetSharedValue(33343));
        this.structuresExtender.SetAttributeTypeName(this.OutputFolderBox, "String");
        this.structuresExtender.SetBindPropertyName(this.OutputFolderBox, null);
        this.OutputFolderBox.Location = new System.Drawing.Point(197, 91);
        this.OutputFolderBox.Name = "textBox_main_folder";
        this.OutputFolderBox.Size = new System.Drawing.Size(120, 20);
        this.OutputFolderBox.TabIndex = 4;
        this.OutputFolderBox.Text = "rev-A";
        // 
        // label_drawing_state
        // 
        this.structuresExtender.SetAttributeName(this.logErrorLabel, null);
        this.structuresExtender.SetAttributeTypeName(this.logErrorLabel, null);
        this.logErrorLabel.AutoSize = true;
        this.structuresExtender.SetBindPropertyName(this.logErrorLabel, null);
        this.logErrorLabel.Location = new System.Drawing.Point(321, 16);
        this.logErrorLabel.Name = "label_drawing_state";
        this.logErrorLabel.Size = new System.Drawing.Size(92, 13);
        this.logErrorLabel.TabIndex = 3;
        this.logErrorLabel.Text = "Additional Attribute";
        // 
        // label_drawing_file_state
        // 
        this.structuresExtender.SetAttributeName(this.logWarningLabel, null);
        this.structuresExtender.SetAttributeTypeName(this.logWarningLabel, null);
        this.logWarningLabel.AutoSize = true;
        this.structuresExtender.SetBindPropertyName(this.logWarningLabel, null);
        this.logWarningLabel.Location = new System.Drawing.Point(194, 16);
        this.logWarningLabel.Name = "label_drawing_file_state";
        this.logWarningLabel.Size = new System.Drawing.Size(86, 13);
        this.logWarningLabel.TabIndex = 2;
        this.logWarningLabel.Text = "Predefined Value";
        // 
        // comboBox_drawing_state
        // 
        this.structuresExtender.SetAttributeName(this.SourceCombo, null);
        this.structuresExtender.SetAttributeTypeName(this.SourceCombo, null);
        this.structuresExtender.SetBindPropertyName(this.SourceCombo, null);
        this.SourceCombo.DropDownStyle = ComboBoxStyle.DropDownList;
        this.SourceCombo.FormattingEnabled = true;
        this.SourceCombo.Location = new System.Drawing.Point(324, 37);
        this.SourceCombo.Name = "comboBox_drawing_state";
        this.SourceCombo.Size = new System.Drawing.Size(119, 21);
        this.SourceCombo.TabIndex = 1;
        // 
        // comboBox_drawing_file_state
        // 
        this.structuresExtender.SetAttributeName(this.ProfileCombo, null);
        this.structuresExtender.SetAttributeTypeName(this.ProfileCombo, null);
        this.structuresExtender.SetBindPropertyName(this.ProfileCombo, null);
        this.ProfileCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.ProfileCombo.FormattingEnabled = true;
        this.ProfileCombo.Location = new System.Drawing.Point(197, 37);
        this.ProfileCombo.Name = "comboBox_drawing_file_state";
        this.ProfileCombo.Size = new System.Drawing.Size(120, 21);
        this.ProfileCombo.TabIndex = 0;
        // 
        // tabPage_about
        // 
        this.structuresExtender.SetAttributeName(this.settingsTab, null);
        this.structuresExtender.SetAttributeTypeName(this.settingsTab, null);
        this.structuresExtender.SetBindPropertyName(this.settingsTab, null);
        this.settingsTab.Controls.Add(this.protectedVersionLabel);
        this.settingsTab.Controls.Add(this.statusLabel2);
        this.settingsTab.Controls.Add(this.titleLabel);
        this.settingsTab.Controls.Add(this.logoBox);
        this.settingsTab.Controls.Add(this.teklaVersionLabel);
        this.settingsTab.Controls.Add(this.copyrightLabel);
        this.settingsTab.Location = new System.Drawing.Point(4, 22);
        this.settingsTab.Name = "tabPage_about";
        this.settingsTab.Padding = new System.Windows.Forms.Padding(3);
        this.settingsTab.Size = new System.Drawing.Size(478, 310);
        this.settingsTab.TabIndex = 4;
        this.settingsTab.Text = "About";
        this.settingsTab.UseVisualStyleBackColor = true;
        // 
        // label_version
        // 
        this.structuresExtender.SetAttributeName(this.protectedVersionLabel, null);
        this.structuresExtender.SetAttributeTypeName(this.protectedVersionLabel, null);
        this.protectedVersionLabel.AutoSize = true;
        this.structuresExtender.SetBindPropertyName(this.protectedVersionLabel, null);
        this.protectedVersionLabel.Location = new System.Drawing.Point(335, 14);
        this.protectedVersionLabel.Name = "label_version";
        this.protectedVersionLabel.Size = new System.Drawing.Size(0, 13);
        this.protectedVersionLabel.TabIndex = 11;
        // 
        // label19
        // 
        this.structuresExtender.SetAttributeName(this.statusLabel2, null);
        this.structuresExtender.SetAttributeTypeName(this.statusLabel2, null);
        this.statusLabel2.AutoSize = true;
        this.structuresExtender.SetBindPropertyName(this.statusLabel2, null);
        this.statusLabel2.Location = new System.Drawing.Point(239, 14);
        this.statusLabel2.Name = "label19";
        this.statusLabel2.Size = new System.Drawing.Size(61, 13);
        this.statusLabel2.TabIndex = 10;
        this.statusLabel2.Text = "Version No.:";
        // 
        // label18
        // 
        this.structuresExtender.SetAttributeName(this.titleLabel, null);
        this.structuresExtender.SetAttributeTypeName(this.titleLabel, null);
        this.titleLabel.AutoSize = true;
        this.structuresExtender.SetBindPropertyName(this.titleLabel, null);
        this.titleLabel.Location = new System.Drawing.Point(181, 14);
        this.titleLabel.Name = "label18";
        this.titleLabel.Size = new System.Drawing.Size(52, 13);
        this.titleLabel.TabIndex = 9;
        this.titleLabel.Text = "Northbeam Software ";
        // 
        // pictureBox_Company_Logo
        // 
        this.structuresExtender.SetAttributeName(this.logoBox, null);
        this.structuresExtender.SetAttributeTypeName(this.logoBox, null);
        this.structuresExtender.SetBindPropertyName(this.logoBox, null);
        // The image is fetched from the form's resource file by a key from ResourceLoader, so the
        // key must match an entry stored with this form's resources. If no entry matches, the logo
        // box is left without an image.
        this.logoBox.Image = ((Image)(resources.GetObject(ResourceLoader.GetSharedValue(34172))));
        this.logoBox.Location = new System.Drawing.Point(15, 30);
        this.logoBox.Name = "pictureBox_Company_Logo";
        this.logoBox.Size = new System.Drawing.Size(155, 155);
        this.logoBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
        this.logoBox.TabIndex = 8;
        this.logoBox.TabStop = false;
        // 
        // label_revision_control_tool
        // 
        this.structuresExtender.SetAttributeName(this.teklaVersionLabel, null);
        this.structuresExtender.SetAttributeTypeName(this.teklaVersionLabel, null);
        this.teklaVersionLabel.AutoSize = true;
        this.structuresExtender.SetBindPropertyName(this.teklaVersionLabel, null);
        this.teklaVersionLabel.Location = new System.Drawing.Point(102, 14);
        this.teklaVersionLabel.Name = "label_revision_control_tool";
        this.teklaVersionLabel.Size = new System.Drawing.Size(45, 13);
        this.teklaVersionLabel.TabIndex = 4;
        this.teklaVersionLabel.Text = "Northbeam For";
        // 
        // label1
        // 
        this.structuresExtender.SetAttributeName(this.copyrightLabel, null);
        this.structuresExtender.SetAttributeTypeName(this.copyrightLabel, null);
        this.copyrightLabel.AutoSize = true;
        this.structuresExtender.SetBindPropertyName(this.copyrightLabel, null);
        this.copyrightLabel.Location = new System.Drawing.Point(32, 14);
        this.copyrightLabel.Name = "label1";
        this.copyrightLabel.Size = new System.Drawing.Size(64, 13);
        this.copyrightLabel.TabIndex = 3;
        this.copyrightLabel.Text = "Northbeam Software ";
        // 
        // label_status_message
        // 
        this.structuresExtender.SetAttributeName(this.statusLabel, null);
        this.structuresExtender.SetAttributeTypeName(this.statusLabel, null);
        this.statusLabel.AutoSize = true;
        this.structuresExtender.SetBindPropertyName(this.statusLabel, null);
        this.statusLabel.Location = new System.Drawing.Point(9, 396);
        this.statusLabel.Name = "label_status_message";
        this.statusLabel.Size = new System.Drawing.Size(60, 13);
        this.statusLabel.TabIndex = 16;
        this.statusLabel.Text = "Status Bar";
        // 
        // saveLoad
        // 
        this.structuresExtender.SetAttributeName(this.SaveLoadControl, null);
        this.structuresExtender.SetAttributeTypeName(this.SaveLoadControl, null);
        this.SaveLoadControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.structuresExtender.SetBindPropertyName(this.SaveLoadControl, null);
        // Dock Top stretches the control across the form width of 510. The Location and Size
        // values are recalculated by docking.
        this.SaveLoadControl.Dock = System.Windows.Forms.DockStyle.Top;
        this.SaveLoadControl.HelpKeyword = "";
        this.SaveLoadControl.HelpUrl = "";
        this.SaveLoadControl.Location = new System.Drawing.Point(0, 0);
        this.SaveLoadControl.Name = "saveLoad";
        // Empty SaveAsText, HelpKeyword and HelpUrl leave these to the control's own behaviour.
        this.SaveLoadControl.SaveAsText = "";
        this.SaveLoadControl.Size = new System.Drawing.Size(510, 43);
        this.SaveLoadControl.TabIndex = 17;
        // 
        // RevisionReportForm2
        // 
        this.structuresExtender.SetAttributeName(this, null);
        this.structuresExtender.SetAttributeTypeName(this, null);
        // Font scaling with a 6 by 13 base means that every location and size here is rescaled
        // when the system font differs from that base.
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.structuresExtender.SetBindPropertyName(this, null);
        this.ClientSize = new System.Drawing.Size(510, 422);
        // The SaveLoad strip is added first, and it is the only docked control. The other controls
        // keep their absolute positions.
        this.Controls.Add(this.SaveLoadControl);
        this.Controls.Add(this.statusLabel);
        this.Controls.Add(this.MainTabs);
        this.Controls.Add(this.CancelButton);
        // A fixed single border with no maximize box keeps the client area at 510 by 422, which
        // the absolute layout depends on.
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.MaximizeBox = false;
        // The Name differs from the class name, and the Text is what the user sees in the title
        // bar.
        this.Name = "RevisionControlTool";
        this.Text = "Revision Control Tool";
        // OnFormClosing runs before the form closes and can cancel the close through
        // FormClosingEventArgs.
        this.FormClosing += new FormClosingEventHandler(this.OnFormClosing);
        // ApplyDefaultSettings runs on Load. That happens after this method has set the defaults
        // above and before the form is first shown.
        this.Load += new EventHandler(this.ApplyDefaultSettings);
        // ResumeLayout(false) takes the suspension off without forcing layout. The PerformLayout
        // that follows does the pass, and only for containers whose children auto-size.
        this.sourceGroup.ResumeLayout(false);
        this.sourceGroup.PerformLayout();
        this.progressGroup.ResumeLayout(false);
        this.progressGroup.PerformLayout();
        this.MainTabs.ResumeLayout(false);
        this.sourceTab.ResumeLayout(false);
        this.revisionGroup.ResumeLayout(false);
        this.revisionGroup.PerformLayout();
        this.versionGroup.ResumeLayout(false);
        this.weldTab.ResumeLayout(false);
        this.boltTab.ResumeLayout(false);
        this.reportGroup.ResumeLayout(false);
        this.reportGroup.PerformLayout();
        this.OptionsGroup.ResumeLayout(false);
        this.OptionsGroup.PerformLayout();
        this.plateTab.ResumeLayout(false);
        this.plateGroup.ResumeLayout(false);
        this.plateGroup.PerformLayout();
        this.OptionsGroup2.ResumeLayout(false);
        this.OptionsGroup2.PerformLayout();
        this.assemblyTab.ResumeLayout(false);
        this.assemblyGroup.ResumeLayout(false);
        this.assemblyGroup.PerformLayout();
        this.ExportGroup.ResumeLayout(false);
        this.ExportGroup.PerformLayout();
        this.logTab.ResumeLayout(false);
        this.logGroup.ResumeLayout(false);
        this.logGroup.PerformLayout();
        this.logOptionsGroup.ResumeLayout(false);
        this.logOptionsGroup.PerformLayout();
        this.settingsTab.ResumeLayout(false);
        this.settingsTab.PerformLayout();
        ((ISupportInitialize)(this.logoBox)).EndInit();
        // The form itself resumes last, after every child container, so its single layout pass
        // sees the final sizes of all groups and tabs.
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    /// <summary>
    /// Fields for every designer-created control. Their names don't follow the control Name
    /// strings, so use these fields in code and the Name strings for lookups by name.
    /// </summary>
    private Button helpButton;

    private Button browseButton;

    private GroupBox sourceGroup;

    private Label sourceLabel;

    private Label sourceHintLabel;

    private CheckBox includeBeamsCheck;

    private CheckBox includeBoltsCheck;

    private CheckBox includeChildren;

    private ListBox sourceListBox;

    private ListBox partList;

    private Button addButton;

    private TextBox outputPathBox;

    private GroupBox progressGroup;

    private CheckBox settingsCheckOne;

    private Label progressLabel;

    private Label gateLabel;

    private ProgressBar Progress;

    private CheckBox immediateCheck;

    private CheckBox autoRunCheck;

    private CheckBox footerCheck;

    private CheckBox OpenAfterSave;

    private Button startButton;

    private ProgressBar StageProgress;

    private ProgressBar ReadProgress;

    private ProgressBar ProgressIndicator;

    private Button CancelButton;

    private ProgressBar progressBar;

    private Label progressLabel2;

    private TabControl MainTabs;

    private TabPage sourceTab;

    private GroupBox revisionGroup;

    private Button revisionButton;

    private Label messageLabel;

    private Label progressLabel3;

    private GroupBox versionGroup;

    private ComboBox ModelCombo;

    private Button versionAddButton;

    private Button versionRemoveButton;

    private TabPage weldTab;

    private TabPage boltTab;

    private GroupBox reportGroup;

    private CheckBox ReportCheck;

    private CheckBox SplitCheck;

    private CheckBox ReinforcementCheck;

    private CheckBox AllCheck;

    private CheckBox OpenOnSaveCheckBox;

    private Button ClearButton;

    private Button ExecuteButton;

    private TextBox FilePathBox;

    private GroupBox OptionsGroup;

    private CheckBox filterOneCheck;

    private CheckBox filterTwoCheck;

    private CheckBox filterThreeCheck;

    private Label filterLabel;

    private Label filterHintLabel;

    private ListBox AssemblyListBox;

    internal ListBox CompareListBox;

    private Button filterButton;

    private TabPage plateTab;

    private GroupBox plateGroup;

    private CheckBox EnableFilterCheck;

    private CheckBox ConfirmCheck;

    private CheckBox ReplaceCheck;

    private Button ResetButton;

    private Button CancelButton2;

    private TextBox FileNameBox;

    private GroupBox OptionsGroup2;

    private CheckBox IncludeNdtCheck;

    private CheckBox IncludeSecondaryCheck;

    private CheckBox IncludeMainCheck;

    private Label plateLabel;

    private Label plateHintLabel;

    private ListBox SecondFilterList;

    private ListBox FirstFilterList;

    private Button plateRunButton;

    private TabPage assemblyTab;

    private GroupBox assemblyGroup;

    private CheckBox FirstSubCheck;

    private CheckBox ApplyCheck;

    private CheckBox ResetCheck;

    private Button ExportButton;

    private Button ConfirmButton;

    private TextBox FileNameBox2;

    private GroupBox ExportGroup;

    private CheckBox summaryCheckOne;

    private CheckBox summaryCheckTwo;

    private CheckBox summaryCheckThree;

    private Label summaryLabel;

    private Label summaryHintLabel;

    private ListBox LeftListBox;

    internal ListBox FirstTargetList;

    private Button summaryButton;

    private TabPage logTab;

    private GroupBox logGroup;

    private Button settingsSaveButton;

    private Button cancelButton;

    private Label logLabel;

    private TextBox NameFilterBox;

    private TextBox NumberFilterBox;

    private Label logHintLabel;

    private GroupBox logOptionsGroup;

    private TextBox InputFolderBox;

    internal Label LogStatusLabel;

    internal ProgressBar LogProgress;

    private Button logButton;

    private Label logCountLabel;

    private Label logTimeLabel;

    private Label logNameLabel;

    private Label logPathLabel;

    private TextBox ReportNameBox;

    private TextBox TemplateBox;

    private TextBox OutputFolderBox;

    private Label logErrorLabel;

    private Label logWarningLabel;

    internal ComboBox SourceCombo;

    internal ComboBox ProfileCombo;

    private TabPage settingsTab;

    private Label protectedVersionLabel;

    private Label statusLabel2;

    private Label titleLabel;

    private PictureBox logoBox;

    private Label teklaVersionLabel;

    private Label copyrightLabel;

    private Label statusLabel;

    private TSDialog.UIControls.SaveLoad SaveLoadControl;

    private HelpProvider helpProvider;
}
