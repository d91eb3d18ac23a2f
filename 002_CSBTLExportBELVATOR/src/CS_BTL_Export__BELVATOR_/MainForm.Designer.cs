namespace CS_BTL_Export__BELVATOR_
{
	partial class MainForm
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.saveLoad = new Tekla.Structures.Dialog.UIControls.SaveLoad();
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.lblNails = new System.Windows.Forms.Label();
			this.chkNails = new System.Windows.Forms.CheckBox();
			this.cbxNails = new System.Windows.Forms.ComboBox();
			this.lblFraming = new System.Windows.Forms.Label();
			this.chkFraming = new System.Windows.Forms.CheckBox();
			this.cbxFraming = new System.Windows.Forms.ComboBox();
			this.lblUseRefPlane = new System.Windows.Forms.Label();
			this.lblPartDesignation = new System.Windows.Forms.Label();
			this.chkDrawAxes = new System.Windows.Forms.CheckBox();
			this.chkUseRefPlane = new System.Windows.Forms.CheckBox();
			this.cbxDrawAxes = new System.Windows.Forms.ComboBox();
			this.chkPartDesignation = new System.Windows.Forms.CheckBox();
			this.cbxUseRefPlane = new System.Windows.Forms.ComboBox();
			this.lblSideCuts = new System.Windows.Forms.Label();
			this.chkSideCuts = new System.Windows.Forms.CheckBox();
			this.cbxSideCuts = new System.Windows.Forms.ComboBox();
			this.lblScale = new System.Windows.Forms.Label();
			this.chkScale = new System.Windows.Forms.CheckBox();
			this.txtScale = new System.Windows.Forms.TextBox();
			this.lblDrawAxes = new System.Windows.Forms.Label();
			this.lblOverwriteLog = new System.Windows.Forms.Label();
			this.cbxExportPartDesignation = new System.Windows.Forms.ComboBox();
			this.chkOverwriteLog = new System.Windows.Forms.CheckBox();
			this.cbxOverwriteLog = new System.Windows.Forms.ComboBox();
			this.lblLogEventTypes = new System.Windows.Forms.Label();
			this.chkLogEventTypes = new System.Windows.Forms.CheckBox();
			this.cbxLogEventTypes = new System.Windows.Forms.ComboBox();
			this.chkShowLog = new System.Windows.Forms.CheckBox();
			this.cbxShowLoginPage = new System.Windows.Forms.ComboBox();
			this.lblShowLog = new System.Windows.Forms.Label();
			this.chkBTLAssemblyNo = new System.Windows.Forms.CheckBox();
			this.lblBTLAssemblyNo = new System.Windows.Forms.Label();
			this.cbxBTLAssemblyNo = new System.Windows.Forms.ComboBox();
			this.lblExportVersion = new System.Windows.Forms.Label();
			this.chkExportVersion = new System.Windows.Forms.CheckBox();
			this.cbxExportVersion = new System.Windows.Forms.ComboBox();
			this.lblSetExportInfoLabel = new System.Windows.Forms.Label();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.gbxExportPath = new System.Windows.Forms.GroupBox();
			this.btnBrowse = new System.Windows.Forms.Button();
			this.tbxExportPath = new System.Windows.Forms.TextBox();
			this.chkParts = new System.Windows.Forms.CheckBox();
			this.cbxParts = new System.Windows.Forms.ComboBox();
			this.lblParts = new System.Windows.Forms.Label();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.lblExtraParValue = new System.Windows.Forms.Label();
			this.txtExtraPar3 = new System.Windows.Forms.TextBox();
			this.chkExtraPar3Value = new System.Windows.Forms.CheckBox();
			this.chkExtraPar3Type = new System.Windows.Forms.CheckBox();
			this.cbxExtraPar3Type = new System.Windows.Forms.ComboBox();
			this.lblExtraPar3 = new System.Windows.Forms.Label();
			this.txtExtraPar2 = new System.Windows.Forms.TextBox();
			this.chkExtraPar2Value = new System.Windows.Forms.CheckBox();
			this.chkExtraPar2Type = new System.Windows.Forms.CheckBox();
			this.cbxExtraPar2Type = new System.Windows.Forms.ComboBox();
			this.lblExtraPar2 = new System.Windows.Forms.Label();
			this.txtExtraPar1 = new System.Windows.Forms.TextBox();
			this.chkExtraPar1Value = new System.Windows.Forms.CheckBox();
			this.chkExtraPar1Type = new System.Windows.Forms.CheckBox();
			this.cbxExtrapar1Type = new System.Windows.Forms.ComboBox();
			this.lblExtraPar1 = new System.Windows.Forms.Label();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.lblMortiseFront = new System.Windows.Forms.Label();
			this.cbxExportMortiseFront = new System.Windows.Forms.CheckBox();
			this.lblMortiseFrontNames = new System.Windows.Forms.Label();
			this.chkMortiseFront = new System.Windows.Forms.CheckBox();
			this.txtMortiseFront = new System.Windows.Forms.TextBox();
			this.lblMortise = new System.Windows.Forms.Label();
			this.cbxExportMortise = new System.Windows.Forms.CheckBox();
			this.lblMortiseNames = new System.Windows.Forms.Label();
			this.chkMortise = new System.Windows.Forms.CheckBox();
			this.txtMortise = new System.Windows.Forms.TextBox();
			this.lblTenon = new System.Windows.Forms.Label();
			this.cbxExportTenon = new System.Windows.Forms.CheckBox();
			this.lblTenonNames = new System.Windows.Forms.Label();
			this.chkTenon = new System.Windows.Forms.CheckBox();
			this.txtTenon = new System.Windows.Forms.TextBox();
			this.lblBlockHouse = new System.Windows.Forms.Label();
			this.cbxExportBlockHouseHL = new System.Windows.Forms.CheckBox();
			this.lblBlockHouseNames = new System.Windows.Forms.Label();
			this.chkBlockHouse = new System.Windows.Forms.CheckBox();
			this.txtBlockHouse = new System.Windows.Forms.TextBox();
			this.lblValuesHeader = new System.Windows.Forms.Label();
			this.lblValleyCutNames = new System.Windows.Forms.Label();
			this.lblRidgeCutNames = new System.Windows.Forms.Label();
			this.lblLongCutNames = new System.Windows.Forms.Label();
			this.lblDoubleCutNames = new System.Windows.Forms.Label();
			this.lblCutNames = new System.Windows.Forms.Label();
			this.lblBirdsMouthNames = new System.Windows.Forms.Label();
			this.lblRidgeLapNames = new System.Windows.Forms.Label();
			this.lblSlotNames = new System.Windows.Forms.Label();
			this.lblDrillingNames = new System.Windows.Forms.Label();
			this.lblNamesHeader = new System.Windows.Forms.Label();
			this.chkValleyCut = new System.Windows.Forms.CheckBox();
			this.txtValleyCut = new System.Windows.Forms.TextBox();
			this.chkRidgeCut = new System.Windows.Forms.CheckBox();
			this.txtRidgeCut = new System.Windows.Forms.TextBox();
			this.chkLongCut = new System.Windows.Forms.CheckBox();
			this.txtLongCut = new System.Windows.Forms.TextBox();
			this.chkDoubleCut = new System.Windows.Forms.CheckBox();
			this.txtDoubleCut = new System.Windows.Forms.TextBox();
			this.chkBirdsMouth = new System.Windows.Forms.CheckBox();
			this.txtBirdsMouth = new System.Windows.Forms.TextBox();
			this.chkRidgeLap = new System.Windows.Forms.CheckBox();
			this.txtRidgeLap = new System.Windows.Forms.TextBox();
			this.chkSlot = new System.Windows.Forms.CheckBox();
			this.txtSlot = new System.Windows.Forms.TextBox();
			this.chkDrilling = new System.Windows.Forms.CheckBox();
			this.txtDrilling = new System.Windows.Forms.TextBox();
			this.cbxExportBirdsMouth = new System.Windows.Forms.CheckBox();
			this.lblBirdsMouth = new System.Windows.Forms.Label();
			this.cbxExportRidgeLap = new System.Windows.Forms.CheckBox();
			this.lblRidgeLap = new System.Windows.Forms.Label();
			this.lblValleyCut = new System.Windows.Forms.Label();
			this.cbxExportValleyCut = new System.Windows.Forms.CheckBox();
			this.lblRidgeCut = new System.Windows.Forms.Label();
			this.cbxExportRidgeCut = new System.Windows.Forms.CheckBox();
			this.lblLongCut = new System.Windows.Forms.Label();
			this.cbxExportLongCut = new System.Windows.Forms.CheckBox();
			this.lblDoubleCut = new System.Windows.Forms.Label();
			this.cbxExportDoubleCut = new System.Windows.Forms.CheckBox();
			this.cbxExportCut = new System.Windows.Forms.CheckBox();
			this.lblCut = new System.Windows.Forms.Label();
			this.lblSeparator = new System.Windows.Forms.Label();
			this.cbxExportSlot = new System.Windows.Forms.CheckBox();
			this.lblSlot = new System.Windows.Forms.Label();
			this.cbxExportDrilling = new System.Windows.Forms.CheckBox();
			this.lblDrilling = new System.Windows.Forms.Label();
			this.lblExportHeader = new System.Windows.Forms.Label();
			this.tabPage4 = new System.Windows.Forms.TabPage();
			this.gbxDrilling = new System.Windows.Forms.GroupBox();
			this.lblDrillSectionPrefix = new System.Windows.Forms.Label();
			this.chkMaxDrillingDiameter = new System.Windows.Forms.CheckBox();
			this.txtDrillSectionPrefix = new System.Windows.Forms.TextBox();
			this.txtMaxDrillingDiameter = new System.Windows.Forms.TextBox();
			this.chkDrillSectionPrefix = new System.Windows.Forms.CheckBox();
			this.lblMaxDrillingDiameter = new System.Windows.Forms.Label();
			this.tabPage5 = new System.Windows.Forms.TabPage();
			this.lblProtectedVersion = new System.Windows.Forms.Label();
			this.lblAuthor = new System.Windows.Forms.Label();
			this.lblAuthorCaption = new System.Windows.Forms.Label();
			this.pictureBox = new System.Windows.Forms.PictureBox();
			this.lblVersion = new System.Windows.Forms.Label();
			this.lblVersionCaption = new System.Windows.Forms.Label();
			this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
			this.panelButtons = new System.Windows.Forms.Panel();
			this.btOpenLogFileInExcel = new System.Windows.Forms.Button();
			this.errLabel = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnExport = new System.Windows.Forms.Button();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.tabControl.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.gbxExportPath.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.tabPage4.SuspendLayout();
			this.gbxDrilling.SuspendLayout();
			this.tabPage5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
			this.tableLayoutPanelMain.SuspendLayout();
			this.panelButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			this.structuresExtender.SetAttributeName(this.tableLayoutPanel1, null);
			this.structuresExtender.SetAttributeTypeName(this.tableLayoutPanel1, null);
			this.structuresExtender.SetBindPropertyName(this.tableLayoutPanel1, null);
			this.tableLayoutPanel1.ColumnCount = 4;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = LocalizedText.acb(31402);
			this.tableLayoutPanel1.RowCount = 8;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(200, 100);
			this.tableLayoutPanel1.TabIndex = 0;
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
			this.saveLoad.Name = LocalizedText.acb(31416);
			this.saveLoad.SaveAsText = "";
			this.saveLoad.Size = new System.Drawing.Size(648, 24);
			this.saveLoad.TabIndex = 0;
			this.saveLoad.UserDefinedHelpFilePath = null;
			// 
			// tabControl
			// 
			this.structuresExtender.SetAttributeName(this.tabControl, null);
			this.structuresExtender.SetAttributeTypeName(this.tabControl, null);
			this.structuresExtender.SetBindPropertyName(this.tabControl, null);
			this.tabControl.Controls.Add(this.tabPage1);
			this.tabControl.Controls.Add(this.tabPage2);
			this.tabControl.Controls.Add(this.tabPage3);
			this.tabControl.Controls.Add(this.tabPage4);
			this.tabControl.Controls.Add(this.tabPage5);
			this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl.Location = new System.Drawing.Point(3, 33);
			this.tabControl.Name = LocalizedText.acb(31374);
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(648, 406);
			this.tabControl.TabIndex = 18;
			// 
			// tabPage1
			// 
			this.structuresExtender.SetAttributeName(this.tabPage1, null);
			this.structuresExtender.SetAttributeTypeName(this.tabPage1, null);
			this.structuresExtender.SetBindPropertyName(this.tabPage1, null);
			this.tabPage1.Controls.Add(this.lblNails);
			this.tabPage1.Controls.Add(this.chkNails);
			this.tabPage1.Controls.Add(this.cbxNails);
			this.tabPage1.Controls.Add(this.lblFraming);
			this.tabPage1.Controls.Add(this.chkFraming);
			this.tabPage1.Controls.Add(this.cbxFraming);
			this.tabPage1.Controls.Add(this.lblUseRefPlane);
			this.tabPage1.Controls.Add(this.lblPartDesignation);
			this.tabPage1.Controls.Add(this.chkDrawAxes);
			this.tabPage1.Controls.Add(this.chkUseRefPlane);
			this.tabPage1.Controls.Add(this.cbxDrawAxes);
			this.tabPage1.Controls.Add(this.chkPartDesignation);
			this.tabPage1.Controls.Add(this.cbxUseRefPlane);
			this.tabPage1.Controls.Add(this.lblSideCuts);
			this.tabPage1.Controls.Add(this.chkSideCuts);
			this.tabPage1.Controls.Add(this.cbxSideCuts);
			this.tabPage1.Controls.Add(this.lblScale);
			this.tabPage1.Controls.Add(this.chkScale);
			this.tabPage1.Controls.Add(this.txtScale);
			this.tabPage1.Controls.Add(this.lblDrawAxes);
			this.tabPage1.Controls.Add(this.lblOverwriteLog);
			this.tabPage1.Controls.Add(this.cbxExportPartDesignation);
			this.tabPage1.Controls.Add(this.chkOverwriteLog);
			this.tabPage1.Controls.Add(this.cbxOverwriteLog);
			this.tabPage1.Controls.Add(this.lblLogEventTypes);
			this.tabPage1.Controls.Add(this.chkLogEventTypes);
			this.tabPage1.Controls.Add(this.cbxLogEventTypes);
			this.tabPage1.Controls.Add(this.chkShowLog);
			this.tabPage1.Controls.Add(this.cbxShowLoginPage);
			this.tabPage1.Controls.Add(this.lblShowLog);
			this.tabPage1.Controls.Add(this.chkBTLAssemblyNo);
			this.tabPage1.Controls.Add(this.lblBTLAssemblyNo);
			this.tabPage1.Controls.Add(this.cbxBTLAssemblyNo);
			this.tabPage1.Controls.Add(this.lblExportVersion);
			this.tabPage1.Controls.Add(this.chkExportVersion);
			this.tabPage1.Controls.Add(this.cbxExportVersion);
			this.tabPage1.Controls.Add(this.lblSetExportInfoLabel);
			this.tabPage1.Controls.Add(this.progressBar);
			this.tabPage1.Controls.Add(this.gbxExportPath);
			this.tabPage1.Controls.Add(this.chkParts);
			this.tabPage1.Controls.Add(this.cbxParts);
			this.tabPage1.Controls.Add(this.lblParts);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = LocalizedText.acb(31362);
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(640, 380);
			this.tabPage1.TabIndex = 2;
			this.tabPage1.Text = LocalizedText.acb(31386);
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// lblNails
			// 
			this.structuresExtender.SetAttributeName(this.lblNails, null);
			this.structuresExtender.SetAttributeTypeName(this.lblNails, null);
			this.lblNails.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.lblNails, null);
			this.lblNails.Location = new System.Drawing.Point(12, 63);
			this.lblNails.Name = LocalizedText.acb(31376);
			this.lblNails.Size = new System.Drawing.Size(70, 13);
			this.lblNails.TabIndex = 42;
			this.lblNails.Text = LocalizedText.acb(31465);
			// 
			// chkNails
			// 
			this.structuresExtender.SetAttributeName(this.chkNails, LocalizedText.acb(31480));
			this.structuresExtender.SetAttributeTypeName(this.chkNails, null);
			this.chkNails.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.chkNails, null);
			this.chkNails.Checked = true;
			this.chkNails.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.chkNails, true);
			this.chkNails.Location = new System.Drawing.Point(137, 63);
			this.chkNails.Name = LocalizedText.acb(31474);
			this.chkNails.Size = new System.Drawing.Size(15, 14);
			this.chkNails.TabIndex = 41;
			this.chkNails.UseVisualStyleBackColor = true;
			// 
			// cbxNails
			// 
			this.structuresExtender.SetAttributeName(this.cbxNails, LocalizedText.acb(31480));
			this.structuresExtender.SetAttributeTypeName(this.cbxNails, LocalizedText.acb(31435));
			this.structuresExtender.SetBindPropertyName(this.cbxNails, LocalizedText.acb(31427));
			this.cbxNails.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxNails.FormattingEnabled = true;
			this.cbxNails.Items.AddRange(new object[] {
			LocalizedText.acb(31445),
			LocalizedText.acb(31530)});
			this.cbxNails.Location = new System.Drawing.Point(158, 60);
			this.cbxNails.Name = LocalizedText.acb(31522);
			this.cbxNails.Size = new System.Drawing.Size(100, 21);
			this.cbxNails.TabIndex = 40;
			// 
			// lblFraming
			// 
			this.structuresExtender.SetAttributeName(this.lblFraming, null);
			this.structuresExtender.SetAttributeTypeName(this.lblFraming, null);
			this.lblFraming.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.lblFraming, null);
			this.lblFraming.Location = new System.Drawing.Point(12, 36);
			this.lblFraming.Name = LocalizedText.acb(31546);
			this.lblFraming.Size = new System.Drawing.Size(89, 13);
			this.lblFraming.TabIndex = 39;
			this.lblFraming.Text = LocalizedText.acb(31537);
			// 
			// chkFraming
			// 
			this.structuresExtender.SetAttributeName(this.chkFraming, LocalizedText.acb(31519));
			this.structuresExtender.SetAttributeTypeName(this.chkFraming, null);
			this.chkFraming.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.chkFraming, null);
			this.chkFraming.Checked = true;
			this.chkFraming.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.chkFraming, true);
			this.chkFraming.Location = new System.Drawing.Point(137, 36);
			this.chkFraming.Name = LocalizedText.acb(31511);
			this.chkFraming.Size = new System.Drawing.Size(15, 14);
			this.chkFraming.TabIndex = 38;
			this.chkFraming.UseVisualStyleBackColor = true;
			// 
			// cbxFraming
			// 
			this.structuresExtender.SetAttributeName(this.cbxFraming, LocalizedText.acb(31519));
			this.structuresExtender.SetAttributeTypeName(this.cbxFraming, LocalizedText.acb(31435));
			this.structuresExtender.SetBindPropertyName(this.cbxFraming, LocalizedText.acb(31427));
			this.cbxFraming.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxFraming.FormattingEnabled = true;
			this.cbxFraming.Items.AddRange(new object[] {
			LocalizedText.acb(31445),
			LocalizedText.acb(31530)});
			this.cbxFraming.Location = new System.Drawing.Point(158, 33);
			this.cbxFraming.Name = LocalizedText.acb(31594);
			this.cbxFraming.Size = new System.Drawing.Size(100, 21);
			this.cbxFraming.TabIndex = 37;
			this.cbxFraming.SelectedIndexChanged += new System.EventHandler(this.clbxParts_SelectedIndexChanged);
			// 
			// lblUseRefPlane
			// 
			this.structuresExtender.SetAttributeName(this.lblUseRefPlane, null);
			this.structuresExtender.SetAttributeTypeName(this.lblUseRefPlane, null);
			this.lblUseRefPlane.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.lblUseRefPlane, null);
			this.lblUseRefPlane.Location = new System.Drawing.Point(300, 143);
			this.lblUseRefPlane.Name = LocalizedText.acb(31584);
			this.lblUseRefPlane.Size = new System.Drawing.Size(131, 13);
			this.lblUseRefPlane.TabIndex = 33;
			this.lblUseRefPlane.Text = LocalizedText.acb(31603);
			// 
			// lblPartDesignation
			// 
			this.structuresExtender.SetAttributeName(this.lblPartDesignation, null);
			this.structuresExtender.SetAttributeTypeName(this.lblPartDesignation, null);
			this.lblPartDesignation.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.lblPartDesignation, null);
			this.lblPartDesignation.Location = new System.Drawing.Point(300, 63);
			this.lblPartDesignation.Name = LocalizedText.acb(31576);
			this.lblPartDesignation.Size = new System.Drawing.Size(85, 13);
			this.lblPartDesignation.TabIndex = 36;
			this.lblPartDesignation.Text = LocalizedText.acb(31659);
			// 
			// chkDrawAxes
			// 
			this.structuresExtender.SetAttributeName(this.chkDrawAxes, LocalizedText.acb(31672));
			this.structuresExtender.SetAttributeTypeName(this.chkDrawAxes, null);
			this.chkDrawAxes.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.chkDrawAxes, null);
			this.chkDrawAxes.Checked = true;
			this.chkDrawAxes.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.chkDrawAxes, true);
			this.chkDrawAxes.Location = new System.Drawing.Point(443, 170);
			this.chkDrawAxes.Name = LocalizedText.acb(31665);
			this.chkDrawAxes.Size = new System.Drawing.Size(15, 14);
			this.chkDrawAxes.TabIndex = 32;
			this.chkDrawAxes.UseVisualStyleBackColor = true;
			// 
			// chkUseRefPlane
			// 
			this.structuresExtender.SetAttributeName(this.chkUseRefPlane, LocalizedText.acb(31621));
			this.structuresExtender.SetAttributeTypeName(this.chkUseRefPlane, null);
			this.chkUseRefPlane.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.chkUseRefPlane, null);
			this.chkUseRefPlane.Checked = true;
			this.chkUseRefPlane.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.chkUseRefPlane, true);
			this.chkUseRefPlane.Location = new System.Drawing.Point(443, 143);
			this.chkUseRefPlane.Name = LocalizedText.acb(31641);
			this.chkUseRefPlane.Size = new System.Drawing.Size(15, 14);
			this.chkUseRefPlane.TabIndex = 32;
			this.chkUseRefPlane.UseVisualStyleBackColor = true;
			// 
			// cbxDrawAxes
			// 
			this.structuresExtender.SetAttributeName(this.cbxDrawAxes, LocalizedText.acb(31672));
			this.structuresExtender.SetAttributeTypeName(this.cbxDrawAxes, LocalizedText.acb(31435));
			this.structuresExtender.SetBindPropertyName(this.cbxDrawAxes, LocalizedText.acb(31427));
			this.cbxDrawAxes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxDrawAxes.FormattingEnabled = true;
			this.cbxDrawAxes.Items.AddRange(new object[] {
			LocalizedText.acb(31445),
			LocalizedText.acb(31530)});
			this.cbxDrawAxes.Location = new System.Drawing.Point(464, 167);
			this.cbxDrawAxes.Name = LocalizedText.acb(31720);
			this.cbxDrawAxes.Size = new System.Drawing.Size(170, 21);
			this.cbxDrawAxes.TabIndex = 31;
			// 
			// chkPartDesignation
			// 
			this.structuresExtender.SetAttributeName(this.chkPartDesignation, LocalizedText.acb(31743));
			this.structuresExtender.SetAttributeTypeName(this.chkPartDesignation, null);
			this.chkPartDesignation.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.chkPartDesignation, null);
			this.chkPartDesignation.Checked = true;
			this.chkPartDesignation.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.chkPartDesignation, true);
			this.chkPartDesignation.Location = new System.Drawing.Point(443, 63);
			this.chkPartDesignation.Name = LocalizedText.acb(31731);
			this.chkPartDesignation.Size = new System.Drawing.Size(15, 14);
			this.chkPartDesignation.TabIndex = 35;
			this.chkPartDesignation.UseVisualStyleBackColor = true;
			// 
			// cbxUseRefPlane
			// 
			this.structuresExtender.SetAttributeName(this.cbxUseRefPlane, LocalizedText.acb(31621));
			this.structuresExtender.SetAttributeTypeName(this.cbxUseRefPlane, LocalizedText.acb(31435));
			this.structuresExtender.SetBindPropertyName(this.cbxUseRefPlane, LocalizedText.acb(31427));
			this.cbxUseRefPlane.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxUseRefPlane.FormattingEnabled = true;
			this.cbxUseRefPlane.Items.AddRange(new object[] {
			LocalizedText.acb(31445),
			LocalizedText.acb(31530)});
			this.cbxUseRefPlane.Location = new System.Drawing.Point(464, 140);
			this.cbxUseRefPlane.Name = LocalizedText.acb(31682);
			this.cbxUseRefPlane.Size = new System.Drawing.Size(170, 21);
			this.cbxUseRefPlane.TabIndex = 31;
			// 
			// lblSideCuts
			// 
			this.structuresExtender.SetAttributeName(this.lblSideCuts, null);
			this.structuresExtender.SetAttributeTypeName(this.lblSideCuts, null);
			this.lblSideCuts.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.lblSideCuts, null);
			this.lblSideCuts.Location = new System.Drawing.Point(300, 116);
			this.lblSideCuts.Name = LocalizedText.acb(31700);
			this.lblSideCuts.Size = new System.Drawing.Size(99, 13);
			this.lblSideCuts.TabIndex = 2;
			this.lblSideCuts.Text = LocalizedText.acb(31791);
			// 
			// chkSideCuts
			// 
			this.structuresExtender.SetAttributeName(this.chkSideCuts, LocalizedText.acb(31802));
			this.structuresExtender.SetAttributeTypeName(this.chkSideCuts, null);
			this.chkSideCuts.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.chkSideCuts, null);
			this.chkSideCuts.Checked = true;
			this.chkSideCuts.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.chkSideCuts, true);
			this.chkSideCuts.Location = new System.Drawing.Point(443, 116);
			this.chkSideCuts.Name = LocalizedText.acb(31795);
			this.chkSideCuts.Size = new System.Drawing.Size(15, 14);
			this.chkSideCuts.TabIndex = 3;
			this.chkSideCuts.UseVisualStyleBackColor = true;
			// 
			// cbxSideCuts
			// 
			this.structuresExtender.SetAttributeName(this.cbxSideCuts, LocalizedText.acb(31802));
			this.structuresExtender.SetAttributeTypeName(this.cbxSideCuts, LocalizedText.acb(31435));
			this.structuresExtender.SetBindPropertyName(this.cbxSideCuts, LocalizedText.acb(31427));
			this.cbxSideCuts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSideCuts.FormattingEnabled = true;
			this.cbxSideCuts.Items.AddRange(new object[] {
			LocalizedText.acb(31445),
			LocalizedText.acb(31530)});
			this.cbxSideCuts.Location = new System.Drawing.Point(464, 113);
			this.cbxSideCuts.Name = LocalizedText.acb(31751);
			this.cbxSideCuts.Size = new System.Drawing.Size(170, 21);
			this.cbxSideCuts.TabIndex = 4;
			// 
			// lblScale
			// 
			this.structuresExtender.SetAttributeName(this.lblScale, null);
			this.structuresExtender.SetAttributeTypeName(this.lblScale, null);
			this.lblScale.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.lblScale, null);
			this.lblScale.Location = new System.Drawing.Point(300, 90);
			this.lblScale.Name = LocalizedText.acb(31770);
			this.lblScale.Size = new System.Drawing.Size(79, 13);
			this.lblScale.TabIndex = 0;
			this.lblScale.Text = LocalizedText.acb(31763);
			// 
			// chkScale
			// 
			this.structuresExtender.SetAttributeName(this.chkScale, LocalizedText.acb(31843));
			this.structuresExtender.SetAttributeTypeName(this.chkScale, null);
			this.chkScale.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.chkScale, null);
			this.chkScale.Checked = true;
			this.chkScale.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.chkScale, true);
			this.chkScale.Location = new System.Drawing.Point(443, 90);
			this.chkScale.Name = LocalizedText.acb(31869);
			this.chkScale.Size = new System.Drawing.Size(15, 14);
			this.chkScale.TabIndex = 1;
			this.chkScale.UseVisualStyleBackColor = true;
			// 
			// txtScale
			// 
			this.structuresExtender.SetAttributeName(this.txtScale, LocalizedText.acb(31843));
			this.structuresExtender.SetAttributeTypeName(this.txtScale, LocalizedText.acb(31435));
			this.structuresExtender.SetBindPropertyName(this.txtScale, LocalizedText.acb(31858));
			this.txtScale.Location = new System.Drawing.Point(464, 87);
			this.txtScale.Name = LocalizedText.acb(31823);
			this.txtScale.Size = new System.Drawing.Size(170, 20);
			this.txtScale.TabIndex = 2;
			// 
			// lblDrawAxes
			// 
			this.structuresExtender.SetAttributeName(this.lblDrawAxes, null);
			this.structuresExtender.SetAttributeTypeName(this.lblDrawAxes, null);
			this.lblDrawAxes.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.lblDrawAxes, null);
			this.lblDrawAxes.Location = new System.Drawing.Point(300, 170);
			this.lblDrawAxes.Name = LocalizedText.acb(31812);
			this.lblDrawAxes.Size = new System.Drawing.Size(82, 13);
			this.lblDrawAxes.TabIndex = 30;
			this.lblDrawAxes.Text = LocalizedText.acb(31832);
			// 
			// lblOverwriteLog
			// 
			this.structuresExtender.SetAttributeName(this.lblOverwriteLog, null);
			this.structuresExtender.SetAttributeTypeName(this.lblOverwriteLog, null);
			this.lblOverwriteLog.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.lblOverwriteLog, null);
			this.lblOverwriteLog.Location = new System.Drawing.Point(12, 170);
			this.lblOverwriteLog.Name = LocalizedText.acb(31915);
			this.lblOverwriteLog.Size = new System.Drawing.Size(113, 13);
			this.lblOverwriteLog.TabIndex = 29;
			this.lblOverwriteLog.Text = LocalizedText.acb(31931);
			// 
			// cbxExportPartDesignation
			// 
			this.structuresExtender.SetAttributeName(this.cbxExportPartDesignation, LocalizedText.acb(31743));
			this.structuresExtender.SetAttributeTypeName(this.cbxExportPartDesignation, LocalizedText.acb(31435));
			this.structuresExtender.SetBindPropertyName(this.cbxExportPartDesignation, LocalizedText.acb(31427));
			this.cbxExportPartDesignation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxExportPartDesignation.FormattingEnabled = true;
			this.cbxExportPartDesignation.Items.AddRange(new object[] {
			LocalizedText.acb(31875),
			LocalizedText.acb(31888),
			LocalizedText.acb(31988),
			LocalizedText.acb(31961),
			LocalizedText.acb(32038)});
			this.cbxExportPartDesignation.Location = new System.Drawing.Point(464, 60);
			this.cbxExportPartDesignation.Name = LocalizedText.acb(32059);
			this.cbxExportPartDesignation.Size = new System.Drawing.Size(170, 21);
			this.cbxExportPartDesignation.TabIndex = 34;
			this.cbxExportPartDesignation.SelectedIndexChanged += new System.EventHandler(this.cbxExportPartDesignation_SelectedIndexChanged);
			// 
			// chkOverwriteLog
			// 
			this.structuresExtender.SetAttributeName(this.chkOverwriteLog, LocalizedText.acb(32013));
			this.structuresExtender.SetAttributeTypeName(this.chkOverwriteLog, null);
			this.chkOverwriteLog.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.chkOverwriteLog, null);
			this.chkOverwriteLog.Checked = true;
			this.chkOverwriteLog.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.chkOverwriteLog, true);
			this.chkOverwriteLog.Location = new System.Drawing.Point(137, 170);
			this.chkOverwriteLog.Name = LocalizedText.acb(32030);
			this.chkOverwriteLog.Size = new System.Drawing.Size(15, 14);
			this.chkOverwriteLog.TabIndex = 28;
			this.chkOverwriteLog.UseVisualStyleBackColor = true;
			// 
			// cbxOverwriteLog
			// 
			this.structuresExtender.SetAttributeName(this.cbxOverwriteLog, LocalizedText.acb(32013));
			this.structuresExtender.SetAttributeTypeName(this.cbxOverwriteLog, LocalizedText.acb(31435));
			this.structuresExtender.SetBindPropertyName(this.cbxOverwriteLog, LocalizedText.acb(31427));
			this.cbxOverwriteLog.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxOverwriteLog.FormattingEnabled = true;
			this.cbxOverwriteLog.Items.AddRange(new object[] {
			LocalizedText.acb(31445),
			LocalizedText.acb(31530)});
			this.cbxOverwriteLog.Location = new System.Drawing.Point(158, 168);
			this.cbxOverwriteLog.Name = LocalizedText.acb(32110);
			this.cbxOverwriteLog.Size = new System.Drawing.Size(100, 21);
			this.cbxOverwriteLog.TabIndex = 27;
			// 
			// lblLogEventTypes
			// 
			this.structuresExtender.SetAttributeName(this.lblLogEventTypes, null);
			this.structuresExtender.SetAttributeTypeName(this.lblLogEventTypes, null);
			this.lblLogEventTypes.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.lblLogEventTypes, null);
			this.lblLogEventTypes.Location = new System.Drawing.Point(12, 143);
			this.lblLogEventTypes.Name = LocalizedText.acb(32097);
			this.lblLogEventTypes.Size = new System.Drawing.Size(120, 13);
			this.lblLogEventTypes.TabIndex = 26;
			this.lblLogEventTypes.Text = LocalizedText.acb(32078);
			// 
			// chkLogEventTypes
			// 
			this.structuresExtender.SetAttributeName(this.chkLogEventTypes, LocalizedText.acb(32088));
			this.structuresExtender.SetAttributeTypeName(this.chkLogEventTypes, null);
			this.chkLogEventTypes.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.chkLogEventTypes, null);
			this.chkLogEventTypes.Checked = true;
			this.chkLogEventTypes.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.chkLogEventTypes, true);
			this.chkLogEventTypes.Location = new System.Drawing.Point(137, 143);
			this.chkLogEventTypes.Name = LocalizedText.acb(32170);
			this.chkLogEventTypes.Size = new System.Drawing.Size(15, 14);
			this.chkLogEventTypes.TabIndex = 25;
			this.chkLogEventTypes.UseVisualStyleBackColor = true;
			// 
			// cbxLogEventTypes
			// 
			this.structuresExtender.SetAttributeName(this.cbxLogEventTypes, LocalizedText.acb(32088));
			this.structuresExtender.SetAttributeTypeName(this.cbxLogEventTypes, LocalizedText.acb(31435));
			this.structuresExtender.SetBindPropertyName(this.cbxLogEventTypes, LocalizedText.acb(31427));
			this.cbxLogEventTypes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxLogEventTypes.FormattingEnabled = true;
			this.cbxLogEventTypes.Items.AddRange(new object[] {
			LocalizedText.acb(32187)});
			this.cbxLogEventTypes.Location = new System.Drawing.Point(158, 141);
			this.cbxLogEventTypes.Name = LocalizedText.acb(32176);
			this.cbxLogEventTypes.Size = new System.Drawing.Size(100, 21);
			this.cbxLogEventTypes.TabIndex = 24;
			this.cbxLogEventTypes.SelectedIndexChanged += new System.EventHandler(this.txtScale_TextChanged);
			// 
			// chkShowLog
			// 
			this.structuresExtender.SetAttributeName(this.chkShowLog, LocalizedText.acb(32128));
			this.structuresExtender.SetAttributeTypeName(this.chkShowLog, null);
			this.chkShowLog.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.chkShowLog, null);
			this.chkShowLog.Checked = true;
			this.chkShowLog.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.chkShowLog, true);
			this.chkShowLog.Location = new System.Drawing.Point(137, 117);
			this.chkShowLog.Name = LocalizedText.acb(32152);
			this.chkShowLog.Size = new System.Drawing.Size(15, 14);
			this.chkShowLog.TabIndex = 23;
			this.chkShowLog.UseVisualStyleBackColor = true;
			// 
			// cbxShowLoginPage
			// 
			this.structuresExtender.SetAttributeName(this.cbxShowLoginPage, LocalizedText.acb(32128));
			this.structuresExtender.SetAttributeTypeName(this.cbxShowLoginPage, LocalizedText.acb(31435));
			this.structuresExtender.SetBindPropertyName(this.cbxShowLoginPage, LocalizedText.acb(31427));
			this.cbxShowLoginPage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxShowLoginPage.FormattingEnabled = true;
			this.cbxShowLoginPage.Items.AddRange(new object[] {
			LocalizedText.acb(31530),
			LocalizedText.acb(31445)});
			this.cbxShowLoginPage.Location = new System.Drawing.Point(158, 114);
			this.cbxShowLoginPage.Name = LocalizedText.acb(32239);
			this.cbxShowLoginPage.Size = new System.Drawing.Size(100, 21);
			this.cbxShowLoginPage.TabIndex = 22;
			this.cbxShowLoginPage.SelectedIndexChanged += new System.EventHandler(this.cbxOverwriteLog_SelectedIndexChanged);
			// 
			// lblShowLog
			// 
			this.structuresExtender.SetAttributeName(this.lblShowLog, null);
			this.structuresExtender.SetAttributeTypeName(this.lblShowLog, null);
			this.lblShowLog.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.lblShowLog, null);
			this.lblShowLog.Location = new System.Drawing.Point(12, 117);
			this.lblShowLog.Name = LocalizedText.acb(32229);
			this.lblShowLog.Size = new System.Drawing.Size(80, 13);
			this.lblShowLog.TabIndex = 21;
			this.lblShowLog.Text = LocalizedText.acb(32248);
			// 
			// chkBTLAssemblyNo
			// 
			this.structuresExtender.SetAttributeName(this.chkBTLAssemblyNo, LocalizedText.acb(32202));
			this.structuresExtender.SetAttributeTypeName(this.chkBTLAssemblyNo, null);
			this.chkBTLAssemblyNo.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.chkBTLAssemblyNo, null);
			this.chkBTLAssemblyNo.Checked = true;
			this.chkBTLAssemblyNo.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.chkBTLAssemblyNo, true);
			this.chkBTLAssemblyNo.Location = new System.Drawing.Point(443, 36);
			this.chkBTLAssemblyNo.Name = LocalizedText.acb(32220);
			this.chkBTLAssemblyNo.Size = new System.Drawing.Size(15, 14);
			this.chkBTLAssemblyNo.TabIndex = 7;
			this.chkBTLAssemblyNo.UseVisualStyleBackColor = true;
			// 
			// lblBTLAssemblyNo
			// 
			this.structuresExtender.SetAttributeName(this.lblBTLAssemblyNo, null);
			this.structuresExtender.SetAttributeTypeName(this.lblBTLAssemblyNo, null);
			this.lblBTLAssemblyNo.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.lblBTLAssemblyNo, null);
			this.lblBTLAssemblyNo.Location = new System.Drawing.Point(300, 36);
			this.lblBTLAssemblyNo.Name = LocalizedText.acb(32301);
			this.lblBTLAssemblyNo.Size = new System.Drawing.Size(139, 13);
			this.lblBTLAssemblyNo.TabIndex = 20;
			this.lblBTLAssemblyNo.Text = LocalizedText.acb(32314);
			// 
			// cbxBTLAssemblyNo
			// 
			this.structuresExtender.SetAttributeName(this.cbxBTLAssemblyNo, LocalizedText.acb(32202));
			this.structuresExtender.SetAttributeTypeName(this.cbxBTLAssemblyNo, LocalizedText.acb(31435));
			this.structuresExtender.SetBindPropertyName(this.cbxBTLAssemblyNo, LocalizedText.acb(31427));
			this.cbxBTLAssemblyNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxBTLAssemblyNo.FormattingEnabled = true;
			this.cbxBTLAssemblyNo.Items.AddRange(new object[] {
			LocalizedText.acb(32038),
			LocalizedText.acb(31961),
			LocalizedText.acb(32259)});
			this.cbxBTLAssemblyNo.Location = new System.Drawing.Point(464, 33);
			this.cbxBTLAssemblyNo.Name = LocalizedText.acb(32363);
			this.cbxBTLAssemblyNo.Size = new System.Drawing.Size(170, 21);
			this.cbxBTLAssemblyNo.TabIndex = 8;
			// 
			// lblExportVersion
			// 
			this.structuresExtender.SetAttributeName(this.lblExportVersion, null);
			this.structuresExtender.SetAttributeTypeName(this.lblExportVersion, null);
			this.lblExportVersion.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.lblExportVersion, null);
			this.lblExportVersion.Location = new System.Drawing.Point(300, 9);
			this.lblExportVersion.Name = LocalizedText.acb(32379);
			this.lblExportVersion.Size = new System.Drawing.Size(99, 13);
			this.lblExportVersion.TabIndex = 18;
			this.lblExportVersion.Text = LocalizedText.acb(32328);
			// 
			// chkExportVersion
			// 
			this.structuresExtender.SetAttributeName(this.chkExportVersion, LocalizedText.acb(32340));
			this.structuresExtender.SetAttributeTypeName(this.chkExportVersion, null);
			this.chkExportVersion.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.chkExportVersion, null);
			this.chkExportVersion.Checked = true;
			this.chkExportVersion.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.chkExportVersion, true);
			this.chkExportVersion.Location = new System.Drawing.Point(443, 9);
			this.chkExportVersion.Name = LocalizedText.acb(32422);
			this.chkExportVersion.Size = new System.Drawing.Size(15, 14);
			this.chkExportVersion.TabIndex = 5;
			this.chkExportVersion.UseVisualStyleBackColor = true;
			// 
			// cbxExportVersion
			// 
			this.structuresExtender.SetAttributeName(this.cbxExportVersion, LocalizedText.acb(32340));
			this.structuresExtender.SetAttributeTypeName(this.cbxExportVersion, LocalizedText.acb(31435));
			this.structuresExtender.SetBindPropertyName(this.cbxExportVersion, LocalizedText.acb(31427));
			this.cbxExportVersion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxExportVersion.FormattingEnabled = true;
			this.cbxExportVersion.Items.AddRange(new object[] {
			LocalizedText.acb(32439)});
			this.cbxExportVersion.Location = new System.Drawing.Point(464, 6);
			this.cbxExportVersion.Name = LocalizedText.acb(32432);
			this.cbxExportVersion.Size = new System.Drawing.Size(170, 21);
			this.cbxExportVersion.TabIndex = 6;
			// 
			// lblSetExportInfoLabel
			// 
			this.structuresExtender.SetAttributeName(this.lblSetExportInfoLabel, null);
			this.structuresExtender.SetAttributeTypeName(this.lblSetExportInfoLabel, null);
			this.lblSetExportInfoLabel.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.lblSetExportInfoLabel, null);
			this.lblSetExportInfoLabel.Location = new System.Drawing.Point(302, 333);
			this.lblSetExportInfoLabel.Name = LocalizedText.acb(32384);
			this.lblSetExportInfoLabel.Size = new System.Drawing.Size(30, 13);
			this.lblSetExportInfoLabel.TabIndex = 9;
			this.lblSetExportInfoLabel.Text = LocalizedText.acb(32406);
			// 
			// progressBar
			// 
			this.structuresExtender.SetAttributeName(this.progressBar, null);
			this.structuresExtender.SetAttributeTypeName(this.progressBar, null);
			this.structuresExtender.SetBindPropertyName(this.progressBar, null);
			this.progressBar.Location = new System.Drawing.Point(11, 307);
			this.progressBar.Name = LocalizedText.acb(32400);
			this.progressBar.Size = new System.Drawing.Size(613, 23);
			this.progressBar.Step = 1;
			this.progressBar.TabIndex = 8;
			// 
			// gbxExportPath
			// 
			this.structuresExtender.SetAttributeName(this.gbxExportPath, null);
			this.structuresExtender.SetAttributeTypeName(this.gbxExportPath, null);
			this.structuresExtender.SetBindPropertyName(this.gbxExportPath, null);
			this.gbxExportPath.Controls.Add(this.btnBrowse);
			this.gbxExportPath.Controls.Add(this.tbxExportPath);
			this.gbxExportPath.Location = new System.Drawing.Point(5, 253);
			this.gbxExportPath.Name = LocalizedText.acb(32483);
			this.gbxExportPath.Size = new System.Drawing.Size(625, 48);
			this.gbxExportPath.TabIndex = 9;
			this.gbxExportPath.TabStop = false;
			this.gbxExportPath.Text = LocalizedText.acb(32501);
			// 
			// btnBrowse
			// 
			this.structuresExtender.SetAttributeName(this.btnBrowse, null);
			this.structuresExtender.SetAttributeTypeName(this.btnBrowse, null);
			this.structuresExtender.SetBindPropertyName(this.btnBrowse, null);
			this.btnBrowse.Location = new System.Drawing.Point(585, 17);
			this.btnBrowse.Name = LocalizedText.acb(32450);
			this.btnBrowse.Size = new System.Drawing.Size(34, 23);
			this.btnBrowse.TabIndex = 2;
			this.btnBrowse.Text = LocalizedText.acb(28400);
			this.btnBrowse.UseVisualStyleBackColor = true;
			this.btnBrowse.Click += new System.EventHandler(this.Browse_Click);
			// 
			// tbxExportPath
			// 
			this.structuresExtender.SetAttributeName(this.tbxExportPath, LocalizedText.acb(32474));
			this.structuresExtender.SetAttributeTypeName(this.tbxExportPath, LocalizedText.acb(32465));
			this.structuresExtender.SetBindPropertyName(this.tbxExportPath, LocalizedText.acb(31858));
			this.tbxExportPath.Location = new System.Drawing.Point(6, 19);
			this.tbxExportPath.Name = LocalizedText.acb(32552);
			this.tbxExportPath.ReadOnly = true;
			this.tbxExportPath.Size = new System.Drawing.Size(567, 20);
			this.tbxExportPath.TabIndex = 1;
			this.tbxExportPath.TextChanged += new System.EventHandler(this.tbxExportPath_TextChanged);
			// 
			// chkParts
			// 
			this.structuresExtender.SetAttributeName(this.chkParts, LocalizedText.acb(32570));
			this.structuresExtender.SetAttributeTypeName(this.chkParts, null);
			this.chkParts.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.chkParts, null);
			this.chkParts.Checked = true;
			this.chkParts.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.chkParts, true);
			this.chkParts.Location = new System.Drawing.Point(137, 9);
			this.chkParts.Name = LocalizedText.acb(32561);
			this.chkParts.Size = new System.Drawing.Size(15, 14);
			this.chkParts.TabIndex = 1;
			this.chkParts.UseVisualStyleBackColor = true;
			// 
			// cbxParts
			// 
			this.structuresExtender.SetAttributeName(this.cbxParts, LocalizedText.acb(32570));
			this.structuresExtender.SetAttributeTypeName(this.cbxParts, LocalizedText.acb(31435));
			this.structuresExtender.SetBindPropertyName(this.cbxParts, LocalizedText.acb(31427));
			this.cbxParts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxParts.FormattingEnabled = true;
			this.cbxParts.Items.AddRange(new object[] {
			LocalizedText.acb(32515),
			LocalizedText.acb(32623)});
			this.cbxParts.Location = new System.Drawing.Point(158, 6);
			this.cbxParts.Name = LocalizedText.acb(32638);
			this.cbxParts.Size = new System.Drawing.Size(100, 21);
			this.cbxParts.TabIndex = 2;
			// 
			// lblParts
			// 
			this.structuresExtender.SetAttributeName(this.lblParts, null);
			this.structuresExtender.SetAttributeTypeName(this.lblParts, null);
			this.lblParts.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.lblParts, null);
			this.lblParts.Location = new System.Drawing.Point(12, 9);
			this.lblParts.Name = LocalizedText.acb(32627);
			this.lblParts.Size = new System.Drawing.Size(59, 13);
			this.lblParts.TabIndex = 0;
			this.lblParts.Text = LocalizedText.acb(32581);
			// 
			// tabPage2
			// 
			this.structuresExtender.SetAttributeName(this.tabPage2, null);
			this.structuresExtender.SetAttributeTypeName(this.tabPage2, null);
			this.structuresExtender.SetBindPropertyName(this.tabPage2, null);
			this.tabPage2.Controls.Add(this.lblExtraParValue);
			this.tabPage2.Controls.Add(this.txtExtraPar3);
			this.tabPage2.Controls.Add(this.chkExtraPar3Value);
			this.tabPage2.Controls.Add(this.chkExtraPar3Type);
			this.tabPage2.Controls.Add(this.cbxExtraPar3Type);
			this.tabPage2.Controls.Add(this.lblExtraPar3);
			this.tabPage2.Controls.Add(this.txtExtraPar2);
			this.tabPage2.Controls.Add(this.chkExtraPar2Value);
			this.tabPage2.Controls.Add(this.chkExtraPar2Type);
			this.tabPage2.Controls.Add(this.cbxExtraPar2Type);
			this.tabPage2.Controls.Add(this.lblExtraPar2);
			this.tabPage2.Controls.Add(this.txtExtraPar1);
			this.tabPage2.Controls.Add(this.chkExtraPar1Value);
			this.tabPage2.Controls.Add(this.chkExtraPar1Type);
			this.tabPage2.Controls.Add(this.cbxExtrapar1Type);
			this.tabPage2.Controls.Add(this.lblExtraPar1);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = LocalizedText.acb(32601);
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(640, 380);
			this.tabPage2.TabIndex = 4;
			this.tabPage2.Text = LocalizedText.acb(32674);
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// lblExtraParValue
			// 
			this.structuresExtender.SetAttributeName(this.lblExtraParValue, null);
			this.structuresExtender.SetAttributeTypeName(this.lblExtraParValue, null);
			this.lblExtraParValue.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.lblExtraParValue, null);
			this.lblExtraParValue.Location = new System.Drawing.Point(396, 14);
			this.lblExtraParValue.Name = LocalizedText.acb(32650);
			this.lblExtraParValue.Size = new System.Drawing.Size(84, 13);
			this.lblExtraParValue.TabIndex = 30;
			this.lblExtraParValue.Text = LocalizedText.acb(32645);
			// 
			// txtExtraPar3
			// 
			this.structuresExtender.SetAttributeName(this.txtExtraPar3, LocalizedText.acb(32663));
			this.structuresExtender.SetAttributeTypeName(this.txtExtraPar3, LocalizedText.acb(32465));
			this.structuresExtender.SetBindPropertyName(this.txtExtraPar3, LocalizedText.acb(31858));
			this.txtExtraPar3.Location = new System.Drawing.Point(399, 92);
			this.txtExtraPar3.Name = LocalizedText.acb(32742);
			this.txtExtraPar3.Size = new System.Drawing.Size(128, 20);
			this.txtExtraPar3.TabIndex = 16;
			// 
			// chkExtraPar3Value
			// 
			this.structuresExtender.SetAttributeName(this.chkExtraPar3Value, LocalizedText.acb(32663));
			this.structuresExtender.SetAttributeTypeName(this.chkExtraPar3Value, null);
			this.chkExtraPar3Value.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.chkExtraPar3Value, null);
			this.chkExtraPar3Value.Checked = true;
			this.chkExtraPar3Value.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.chkExtraPar3Value, true);
			this.chkExtraPar3Value.Location = new System.Drawing.Point(378, 95);
			this.chkExtraPar3Value.Name = LocalizedText.acb(32756);
			this.chkExtraPar3Value.Size = new System.Drawing.Size(15, 14);
			this.chkExtraPar3Value.TabIndex = 15;
			this.chkExtraPar3Value.UseVisualStyleBackColor = true;
			// 
			// chkExtraPar3Type
			// 
			this.structuresExtender.SetAttributeName(this.chkExtraPar3Type, LocalizedText.acb(32706));
			this.structuresExtender.SetAttributeTypeName(this.chkExtraPar3Type, null);
			this.chkExtraPar3Type.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.chkExtraPar3Type, null);
			this.chkExtraPar3Type.Checked = true;
			this.chkExtraPar3Type.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.chkExtraPar3Type, true);
			this.chkExtraPar3Type.Location = new System.Drawing.Point(130, 95);
			this.chkExtraPar3Type.Name = LocalizedText.acb(32724);
			this.chkExtraPar3Type.Size = new System.Drawing.Size(15, 14);
			this.chkExtraPar3Type.TabIndex = 13;
			this.chkExtraPar3Type.UseVisualStyleBackColor = true;
			// 
			// cbxExtraPar3Type
			// 
			this.structuresExtender.SetAttributeName(this.cbxExtraPar3Type, LocalizedText.acb(32706));
			this.structuresExtender.SetAttributeTypeName(this.cbxExtraPar3Type, LocalizedText.acb(31435));
			this.structuresExtender.SetBindPropertyName(this.cbxExtraPar3Type, LocalizedText.acb(31427));
			this.cbxExtraPar3Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxExtraPar3Type.FormattingEnabled = true;
			this.cbxExtraPar3Type.Items.AddRange(new object[] {
			LocalizedText.acb(28709),
			LocalizedText.acb(28728),
			LocalizedText.acb(28687),
			LocalizedText.acb(28674),
			LocalizedText.acb(28690),
			LocalizedText.acb(28771),
			LocalizedText.acb(28792)});
			this.cbxExtraPar3Type.Location = new System.Drawing.Point(151, 92);
			this.cbxExtraPar3Type.Name = LocalizedText.acb(28750);
			this.cbxExtraPar3Type.Size = new System.Drawing.Size(170, 21);
			this.cbxExtraPar3Type.TabIndex = 14;
			this.cbxExtraPar3Type.SelectedIndexChanged += new System.EventHandler(this.cbxUseExtraPar3_SelectedIndexChanged);
			// 
			// lblExtraPar3
			// 
			this.structuresExtender.SetAttributeName(this.lblExtraPar3, null);
			this.structuresExtender.SetAttributeTypeName(this.lblExtraPar3, null);
			this.lblExtraPar3.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.lblExtraPar3, null);
			this.lblExtraPar3.Location = new System.Drawing.Point(6, 95);
			this.lblExtraPar3.Name = LocalizedText.acb(28766);
			this.lblExtraPar3.Size = new System.Drawing.Size(84, 13);
			this.lblExtraPar3.TabIndex = 18;
			this.lblExtraPar3.Text = LocalizedText.acb(28761);
			// 
			// txtExtraPar2
			// 
			this.structuresExtender.SetAttributeName(this.txtExtraPar2, LocalizedText.acb(28840));
			this.structuresExtender.SetAttributeTypeName(this.txtExtraPar2, LocalizedText.acb(32465));
			this.structuresExtender.SetBindPropertyName(this.txtExtraPar2, LocalizedText.acb(31858));
			this.txtExtraPar2.Location = new System.Drawing.Point(399, 65);
			this.txtExtraPar2.Name = LocalizedText.acb(28859);
			this.txtExtraPar2.Size = new System.Drawing.Size(128, 20);
			this.txtExtraPar2.TabIndex = 12;
			// 
			// chkExtraPar2Value
			// 
			this.structuresExtender.SetAttributeName(this.chkExtraPar2Value, LocalizedText.acb(28840));
			this.structuresExtender.SetAttributeTypeName(this.chkExtraPar2Value, null);
			this.chkExtraPar2Value.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.chkExtraPar2Value, null);
			this.chkExtraPar2Value.Checked = true;
			this.chkExtraPar2Value.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.chkExtraPar2Value, true);
			this.chkExtraPar2Value.Location = new System.Drawing.Point(378, 68);
			this.chkExtraPar2Value.Name = LocalizedText.acb(28809);
			this.chkExtraPar2Value.Size = new System.Drawing.Size(15, 14);
			this.chkExtraPar2Value.TabIndex = 11;
			this.chkExtraPar2Value.UseVisualStyleBackColor = true;
			// 
			// chkExtraPar2Type
			// 
			this.structuresExtender.SetAttributeName(this.chkExtraPar2Type, LocalizedText.acb(28823));
			this.structuresExtender.SetAttributeTypeName(this.chkExtraPar2Type, null);
			this.chkExtraPar2Type.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.chkExtraPar2Type, null);
			this.chkExtraPar2Type.Checked = true;
			this.chkExtraPar2Type.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.chkExtraPar2Type, true);
			this.chkExtraPar2Type.Location = new System.Drawing.Point(130, 68);
			this.chkExtraPar2Type.Name = LocalizedText.acb(28905);
			this.chkExtraPar2Type.Size = new System.Drawing.Size(15, 14);
			this.chkExtraPar2Type.TabIndex = 9;
			this.chkExtraPar2Type.UseVisualStyleBackColor = true;
			// 
			// cbxExtraPar2Type
			// 
			this.structuresExtender.SetAttributeName(this.cbxExtraPar2Type, LocalizedText.acb(28823));
			this.structuresExtender.SetAttributeTypeName(this.cbxExtraPar2Type, LocalizedText.acb(31435));
			this.structuresExtender.SetBindPropertyName(this.cbxExtraPar2Type, LocalizedText.acb(31427));
			this.cbxExtraPar2Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxExtraPar2Type.FormattingEnabled = true;
			this.cbxExtraPar2Type.Items.AddRange(new object[] {
			LocalizedText.acb(28709),
			LocalizedText.acb(28728),
			LocalizedText.acb(28687),
			LocalizedText.acb(28674),
			LocalizedText.acb(28690),
			LocalizedText.acb(28771),
			LocalizedText.acb(28792)});
			this.cbxExtraPar2Type.Location = new System.Drawing.Point(151, 65);
			this.cbxExtraPar2Type.Name = LocalizedText.acb(28918);
			this.cbxExtraPar2Type.Size = new System.Drawing.Size(170, 21);
			this.cbxExtraPar2Type.TabIndex = 10;
			this.cbxExtraPar2Type.SelectedIndexChanged += new System.EventHandler(this.cbxUseExtraPar2_SelectedIndexChanged);
			// 
			// lblExtraPar2
			// 
			this.structuresExtender.SetAttributeName(this.lblExtraPar2, null);
			this.structuresExtender.SetAttributeTypeName(this.lblExtraPar2, null);
			this.lblExtraPar2.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.lblExtraPar2, null);
			this.lblExtraPar2.Location = new System.Drawing.Point(6, 68);
			this.lblExtraPar2.Name = LocalizedText.acb(28870);
			this.lblExtraPar2.Size = new System.Drawing.Size(80, 13);
			this.lblExtraPar2.TabIndex = 13;
			this.lblExtraPar2.Text = LocalizedText.acb(28865);
			// 
			// txtExtraPar1
			// 
			this.structuresExtender.SetAttributeName(this.txtExtraPar1, LocalizedText.acb(28881));
			this.structuresExtender.SetAttributeTypeName(this.txtExtraPar1, LocalizedText.acb(32465));
			this.structuresExtender.SetBindPropertyName(this.txtExtraPar1, LocalizedText.acb(31858));
			this.txtExtraPar1.Location = new System.Drawing.Point(399, 39);
			this.txtExtraPar1.Name = LocalizedText.acb(28960);
			this.txtExtraPar1.Size = new System.Drawing.Size(128, 20);
			this.txtExtraPar1.TabIndex = 8;
			// 
			// chkExtraPar1Value
			// 
			this.structuresExtender.SetAttributeName(this.chkExtraPar1Value, LocalizedText.acb(28881));
			this.structuresExtender.SetAttributeTypeName(this.chkExtraPar1Value, null);
			this.chkExtraPar1Value.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.chkExtraPar1Value, null);
			this.chkExtraPar1Value.Checked = true;
			this.chkExtraPar1Value.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.chkExtraPar1Value, true);
			this.chkExtraPar1Value.Location = new System.Drawing.Point(378, 42);
			this.chkExtraPar1Value.Name = LocalizedText.acb(28942);
			this.chkExtraPar1Value.Size = new System.Drawing.Size(15, 14);
			this.chkExtraPar1Value.TabIndex = 7;
			this.chkExtraPar1Value.UseVisualStyleBackColor = true;
			// 
			// chkExtraPar1Type
			// 
			this.structuresExtender.SetAttributeName(this.chkExtraPar1Type, LocalizedText.acb(28956));
			this.structuresExtender.SetAttributeTypeName(this.chkExtraPar1Type, null);
			this.chkExtraPar1Type.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.chkExtraPar1Type, null);
			this.chkExtraPar1Type.Checked = true;
			this.chkExtraPar1Type.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.chkExtraPar1Type, true);
			this.chkExtraPar1Type.Location = new System.Drawing.Point(130, 42);
			this.chkExtraPar1Type.Name = LocalizedText.acb(29038);
			this.chkExtraPar1Type.Size = new System.Drawing.Size(15, 14);
			this.chkExtraPar1Type.TabIndex = 5;
			this.chkExtraPar1Type.UseVisualStyleBackColor = true;
			// 
			// cbxExtrapar1Type
			// 
			this.structuresExtender.SetAttributeName(this.cbxExtrapar1Type, LocalizedText.acb(28956));
			this.structuresExtender.SetAttributeTypeName(this.cbxExtrapar1Type, LocalizedText.acb(31435));
			this.structuresExtender.SetBindPropertyName(this.cbxExtrapar1Type, LocalizedText.acb(31427));
			this.cbxExtrapar1Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxExtrapar1Type.FormattingEnabled = true;
			this.cbxExtrapar1Type.Items.AddRange(new object[] {
			LocalizedText.acb(28709),
			LocalizedText.acb(28728),
			LocalizedText.acb(28687),
			LocalizedText.acb(28674),
			LocalizedText.acb(28690),
			LocalizedText.acb(28771),
			LocalizedText.acb(28792)});
			this.cbxExtrapar1Type.Location = new System.Drawing.Point(151, 38);
			this.cbxExtrapar1Type.Name = LocalizedText.acb(29055);
			this.cbxExtrapar1Type.Size = new System.Drawing.Size(170, 21);
			this.cbxExtrapar1Type.TabIndex = 6;
			this.cbxExtrapar1Type.SelectedIndexChanged += new System.EventHandler(this.cbxUseExtraPar1_SelectedIndexChanged);
			// 
			// lblExtraPar1
			// 
			this.structuresExtender.SetAttributeName(this.lblExtraPar1, null);
			this.structuresExtender.SetAttributeTypeName(this.lblExtraPar1, null);
			this.lblExtraPar1.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.lblExtraPar1, null);
			this.lblExtraPar1.Location = new System.Drawing.Point(6, 42);
			this.lblExtraPar1.Name = LocalizedText.acb(29007);
			this.lblExtraPar1.Size = new System.Drawing.Size(72, 13);
			this.lblExtraPar1.TabIndex = 8;
			this.lblExtraPar1.Text = LocalizedText.acb(29020);
			// 
			// tabPage3
			// 
			this.structuresExtender.SetAttributeName(this.tabPage3, null);
			this.structuresExtender.SetAttributeTypeName(this.tabPage3, null);
			this.structuresExtender.SetBindPropertyName(this.tabPage3, null);
			this.tabPage3.Controls.Add(this.lblMortiseFront);
			this.tabPage3.Controls.Add(this.cbxExportMortiseFront);
			this.tabPage3.Controls.Add(this.lblMortiseFrontNames);
			this.tabPage3.Controls.Add(this.chkMortiseFront);
			this.tabPage3.Controls.Add(this.txtMortiseFront);
			this.tabPage3.Controls.Add(this.lblMortise);
			this.tabPage3.Controls.Add(this.cbxExportMortise);
			this.tabPage3.Controls.Add(this.lblMortiseNames);
			this.tabPage3.Controls.Add(this.chkMortise);
			this.tabPage3.Controls.Add(this.txtMortise);
			this.tabPage3.Controls.Add(this.lblTenon);
			this.tabPage3.Controls.Add(this.cbxExportTenon);
			this.tabPage3.Controls.Add(this.lblTenonNames);
			this.tabPage3.Controls.Add(this.chkTenon);
			this.tabPage3.Controls.Add(this.txtTenon);
			this.tabPage3.Controls.Add(this.lblBlockHouse);
			this.tabPage3.Controls.Add(this.cbxExportBlockHouseHL);
			this.tabPage3.Controls.Add(this.lblBlockHouseNames);
			this.tabPage3.Controls.Add(this.chkBlockHouse);
			this.tabPage3.Controls.Add(this.txtBlockHouse);
			this.tabPage3.Controls.Add(this.lblValuesHeader);
			this.tabPage3.Controls.Add(this.lblValleyCutNames);
			this.tabPage3.Controls.Add(this.lblRidgeCutNames);
			this.tabPage3.Controls.Add(this.lblLongCutNames);
			this.tabPage3.Controls.Add(this.lblDoubleCutNames);
			this.tabPage3.Controls.Add(this.lblCutNames);
			this.tabPage3.Controls.Add(this.lblBirdsMouthNames);
			this.tabPage3.Controls.Add(this.lblRidgeLapNames);
			this.tabPage3.Controls.Add(this.lblSlotNames);
			this.tabPage3.Controls.Add(this.lblDrillingNames);
			this.tabPage3.Controls.Add(this.lblNamesHeader);
			this.tabPage3.Controls.Add(this.chkValleyCut);
			this.tabPage3.Controls.Add(this.txtValleyCut);
			this.tabPage3.Controls.Add(this.chkRidgeCut);
			this.tabPage3.Controls.Add(this.txtRidgeCut);
			this.tabPage3.Controls.Add(this.chkLongCut);
			this.tabPage3.Controls.Add(this.txtLongCut);
			this.tabPage3.Controls.Add(this.chkDoubleCut);
			this.tabPage3.Controls.Add(this.txtDoubleCut);
			this.tabPage3.Controls.Add(this.chkBirdsMouth);
			this.tabPage3.Controls.Add(this.txtBirdsMouth);
			this.tabPage3.Controls.Add(this.chkRidgeLap);
			this.tabPage3.Controls.Add(this.txtRidgeLap);
			this.tabPage3.Controls.Add(this.chkSlot);
			this.tabPage3.Controls.Add(this.txtSlot);
			this.tabPage3.Controls.Add(this.chkDrilling);
			this.tabPage3.Controls.Add(this.txtDrilling);
			this.tabPage3.Controls.Add(this.cbxExportBirdsMouth);
			this.tabPage3.Controls.Add(this.lblBirdsMouth);
			this.tabPage3.Controls.Add(this.cbxExportRidgeLap);
			this.tabPage3.Controls.Add(this.lblRidgeLap);
			this.tabPage3.Controls.Add(this.lblValleyCut);
			this.tabPage3.Controls.Add(this.cbxExportValleyCut);
			this.tabPage3.Controls.Add(this.lblRidgeCut);
			this.tabPage3.Controls.Add(this.cbxExportRidgeCut);
			this.tabPage3.Controls.Add(this.lblLongCut);
			this.tabPage3.Controls.Add(this.cbxExportLongCut);
			this.tabPage3.Controls.Add(this.lblDoubleCut);
			this.tabPage3.Controls.Add(this.cbxExportDoubleCut);
			this.tabPage3.Controls.Add(this.cbxExportCut);
			this.tabPage3.Controls.Add(this.lblCut);
			this.tabPage3.Controls.Add(this.lblSeparator);
			this.tabPage3.Controls.Add(this.cbxExportSlot);
			this.tabPage3.Controls.Add(this.lblSlot);
			this.tabPage3.Controls.Add(this.cbxExportDrilling);
			this.tabPage3.Controls.Add(this.lblDrilling);
			this.tabPage3.Controls.Add(this.lblExportHeader);
			this.tabPage3.Location = new System.Drawing.Point(4, 22);
			this.tabPage3.Name = LocalizedText.acb(29009);
			this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage3.Size = new System.Drawing.Size(640, 380);
			this.tabPage3.TabIndex = 5;
			this.tabPage3.Text = LocalizedText.acb(29117);
			this.tabPage3.UseVisualStyleBackColor = true;
			// 
			// lblMortiseFront
			// 
			this.structuresExtender.SetAttributeName(this.lblMortiseFront, null);
			this.structuresExtender.SetAttributeTypeName(this.lblMortiseFront, null);
			this.lblMortiseFront.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.lblMortiseFront, null);
			this.lblMortiseFront.Location = new System.Drawing.Point(6, 351);
			this.lblMortiseFront.Name = LocalizedText.acb(29060);
			this.lblMortiseFront.Size = new System.Drawing.Size(93, 13);
			this.lblMortiseFront.TabIndex = 74;
			this.lblMortiseFront.Text = LocalizedText.acb(29166);
			// 
			// cbxExportMortiseFront
			// 
			this.structuresExtender.SetAttributeName(this.cbxExportMortiseFront, null);
			this.structuresExtender.SetAttributeTypeName(this.cbxExportMortiseFront, null);
			this.cbxExportMortiseFront.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.cbxExportMortiseFront, null);
			this.cbxExportMortiseFront.Checked = true;
			this.cbxExportMortiseFront.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbxExportMortiseFront.Location = new System.Drawing.Point(173, 351);
			this.cbxExportMortiseFront.Name = LocalizedText.acb(29181);
			this.cbxExportMortiseFront.Size = new System.Drawing.Size(15, 14);
			this.cbxExportMortiseFront.TabIndex = 73;
			this.cbxExportMortiseFront.UseVisualStyleBackColor = true;
			// 
			// lblMortiseFrontNames
			// 
			this.structuresExtender.SetAttributeName(this.lblMortiseFrontNames, null);
			this.structuresExtender.SetAttributeTypeName(this.lblMortiseFrontNames, null);
			this.lblMortiseFrontNames.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.lblMortiseFrontNames, null);
			this.lblMortiseFrontNames.Location = new System.Drawing.Point(221, 351);
			this.lblMortiseFrontNames.Name = LocalizedText.acb(29127);
			this.lblMortiseFrontNames.Size = new System.Drawing.Size(68, 13);
			this.lblMortiseFrontNames.TabIndex = 72;
			this.lblMortiseFrontNames.Text = LocalizedText.acb(28488);
			// 
			// chkMortiseFront
			// 
			this.structuresExtender.SetAttributeName(this.chkMortiseFront, LocalizedText.acb(29143));
			this.structuresExtender.SetAttributeTypeName(this.chkMortiseFront, null);
			this.chkMortiseFront.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.chkMortiseFront, null);
			this.chkMortiseFront.Checked = true;
			this.chkMortiseFront.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.chkMortiseFront, true);
			this.chkMortiseFront.Location = new System.Drawing.Point(354, 351);
			this.chkMortiseFront.Name = LocalizedText.acb(29221);
			this.chkMortiseFront.Size = new System.Drawing.Size(15, 14);
			this.chkMortiseFront.TabIndex = 71;
			this.chkMortiseFront.UseVisualStyleBackColor = true;
			// 
			// txtMortiseFront
			// 
			this.structuresExtender.SetAttributeName(this.txtMortiseFront, LocalizedText.acb(29143));
			this.structuresExtender.SetAttributeTypeName(this.txtMortiseFront, LocalizedText.acb(32465));
			this.structuresExtender.SetBindPropertyName(this.txtMortiseFront, LocalizedText.acb(31858));
			this.txtMortiseFront.Location = new System.Drawing.Point(375, 348);
			this.txtMortiseFront.Name = LocalizedText.acb(29198);
			this.txtMortiseFront.Size = new System.Drawing.Size(259, 20);
			this.txtMortiseFront.TabIndex = 70;
			// 
			// lblMortise
			// 
			this.structuresExtender.SetAttributeName(this.lblMortise, null);
			this.structuresExtender.SetAttributeTypeName(this.lblMortise, null);
			this.lblMortise.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.lblMortise, null);
			this.lblMortise.Location = new System.Drawing.Point(6, 325);
			this.lblMortise.Name = LocalizedText.acb(29211);
			this.lblMortise.Size = new System.Drawing.Size(63, 13);
			this.lblMortise.TabIndex = 69;
			this.lblMortise.Text = LocalizedText.acb(29288);
			// 
			// cbxExportMortise
			// 
			this.structuresExtender.SetAttributeName(this.cbxExportMortise, null);
			this.structuresExtender.SetAttributeTypeName(this.cbxExportMortise, null);
			this.cbxExportMortise.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.cbxExportMortise, null);
			this.cbxExportMortise.Checked = true;
			this.cbxExportMortise.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbxExportMortise.Location = new System.Drawing.Point(173, 325);
			this.cbxExportMortise.Name = LocalizedText.acb(29309);
			this.cbxExportMortise.Size = new System.Drawing.Size(15, 14);
			this.cbxExportMortise.TabIndex = 68;
			this.cbxExportMortise.UseVisualStyleBackColor = true;
			// 
			// lblMortiseNames
			// 
			this.structuresExtender.SetAttributeName(this.lblMortiseNames, null);
			this.structuresExtender.SetAttributeTypeName(this.lblMortiseNames, null);
			this.lblMortiseNames.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.lblMortiseNames, null);
			this.lblMortiseNames.Location = new System.Drawing.Point(221, 325);
			this.lblMortiseNames.Name = LocalizedText.acb(29258);
			this.lblMortiseNames.Size = new System.Drawing.Size(41, 13);
			this.lblMortiseNames.TabIndex = 67;
			this.lblMortiseNames.Text = LocalizedText.acb(28528);
			// 
			// chkMortise
			// 
			this.structuresExtender.SetAttributeName(this.chkMortise, LocalizedText.acb(29249));
			this.structuresExtender.SetAttributeTypeName(this.chkMortise, null);
			this.chkMortise.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.chkMortise, null);
			this.chkMortise.Checked = true;
			this.chkMortise.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.chkMortise, true);
			this.chkMortise.Location = new System.Drawing.Point(354, 325);
			this.chkMortise.Name = LocalizedText.acb(29266);
			this.chkMortise.Size = new System.Drawing.Size(15, 14);
			this.chkMortise.TabIndex = 66;
			this.chkMortise.UseVisualStyleBackColor = true;
			// 
			// txtMortise
			// 
			this.structuresExtender.SetAttributeName(this.txtMortise, LocalizedText.acb(29249));
			this.structuresExtender.SetAttributeTypeName(this.txtMortise, LocalizedText.acb(32465));
			this.structuresExtender.SetBindPropertyName(this.txtMortise, LocalizedText.acb(31858));
			this.txtMortise.Location = new System.Drawing.Point(375, 322);
			this.txtMortise.Name = LocalizedText.acb(29346);
			this.txtMortise.Size = new System.Drawing.Size(258, 20);
			this.txtMortise.TabIndex = 65;
			// 
			// lblTenon
			// 
			this.structuresExtender.SetAttributeName(this.lblTenon, null);
			this.structuresExtender.SetAttributeTypeName(this.lblTenon, null);
			this.lblTenon.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.lblTenon, null);
			this.lblTenon.Location = new System.Drawing.Point(6, 299);
			this.lblTenon.Name = LocalizedText.acb(29362);
			this.lblTenon.Size = new System.Drawing.Size(60, 13);
			this.lblTenon.TabIndex = 64;
			this.lblTenon.Text = LocalizedText.acb(29317);
			// 
			// cbxExportTenon
			// 
			this.structuresExtender.SetAttributeName(this.cbxExportTenon, null);
			this.structuresExtender.SetAttributeTypeName(this.cbxExportTenon, null);
			this.cbxExportTenon.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.cbxExportTenon, null);
			this.cbxExportTenon.Checked = true;
			this.cbxExportTenon.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbxExportTenon.Location = new System.Drawing.Point(173, 299);
			this.cbxExportTenon.Name = LocalizedText.acb(29336);
			this.cbxExportTenon.Size = new System.Drawing.Size(15, 14);
			this.cbxExportTenon.TabIndex = 63;
			this.cbxExportTenon.UseVisualStyleBackColor = true;
			// 
			// lblTenonNames
			// 
			this.structuresExtender.SetAttributeName(this.lblTenonNames, null);
			this.structuresExtender.SetAttributeTypeName(this.lblTenonNames, null);
			this.lblTenonNames.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.lblTenonNames, null);
			this.lblTenonNames.Location = new System.Drawing.Point(221, 299);
			this.lblTenonNames.Name = LocalizedText.acb(29419);
			this.lblTenonNames.Size = new System.Drawing.Size(38, 13);
			this.lblTenonNames.TabIndex = 62;
			this.lblTenonNames.Text = LocalizedText.acb(28534);
			// 
			// chkTenon
			// 
			this.structuresExtender.SetAttributeName(this.chkTenon, LocalizedText.acb(29408));
			this.structuresExtender.SetAttributeTypeName(this.chkTenon, null);
			this.chkTenon.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.chkTenon, null);
			this.chkTenon.Checked = true;
			this.chkTenon.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.chkTenon, true);
			this.chkTenon.Location = new System.Drawing.Point(354, 299);
			this.chkTenon.Name = LocalizedText.acb(29431);
			this.chkTenon.Size = new System.Drawing.Size(15, 14);
			this.chkTenon.TabIndex = 61;
			this.chkTenon.UseVisualStyleBackColor = true;
			// 
			// txtTenon
			// 
			this.structuresExtender.SetAttributeName(this.txtTenon, LocalizedText.acb(29408));
			this.structuresExtender.SetAttributeTypeName(this.txtTenon, LocalizedText.acb(32465));
			this.structuresExtender.SetBindPropertyName(this.txtTenon, LocalizedText.acb(31858));
			this.txtTenon.Location = new System.Drawing.Point(375, 296);
			this.txtTenon.Name = LocalizedText.acb(29385);
			this.txtTenon.Size = new System.Drawing.Size(259, 20);
			this.txtTenon.TabIndex = 60;
			// 
			// lblBlockHouse
			// 
			this.structuresExtender.SetAttributeName(this.lblBlockHouse, null);
			this.structuresExtender.SetAttributeTypeName(this.lblBlockHouse, null);
			this.lblBlockHouse.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.lblBlockHouse, null);
			this.lblBlockHouse.Location = new System.Drawing.Point(6, 142);
			this.lblBlockHouse.Name = LocalizedText.acb(29403);
			this.lblBlockHouse.Size = new System.Drawing.Size(142, 13);
			this.lblBlockHouse.TabIndex = 59;
			this.lblBlockHouse.Text = LocalizedText.acb(29394);
			// 
			// cbxExportBlockHouseHL
			// 
			this.structuresExtender.SetAttributeName(this.cbxExportBlockHouseHL, null);
			this.structuresExtender.SetAttributeTypeName(this.cbxExportBlockHouseHL, null);
			this.cbxExportBlockHouseHL.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.cbxExportBlockHouseHL, null);
			this.cbxExportBlockHouseHL.Checked = true;
			this.cbxExportBlockHouseHL.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbxExportBlockHouseHL.Location = new System.Drawing.Point(173, 142);
			this.cbxExportBlockHouseHL.Name = LocalizedText.acb(29496);
			this.cbxExportBlockHouseHL.Size = new System.Drawing.Size(15, 14);
			this.cbxExportBlockHouseHL.TabIndex = 58;
			this.cbxExportBlockHouseHL.UseVisualStyleBackColor = true;
			// 
			// lblBlockHouseNames
			// 
			this.structuresExtender.SetAttributeName(this.lblBlockHouseNames, null);
			this.structuresExtender.SetAttributeTypeName(this.lblBlockHouseNames, null);
			this.lblBlockHouseNames.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.lblBlockHouseNames, null);
			this.lblBlockHouseNames.Location = new System.Drawing.Point(221, 142);
			this.lblBlockHouseNames.Name = LocalizedText.acb(29450);
			this.lblBlockHouseNames.Size = new System.Drawing.Size(111, 13);
			this.lblBlockHouseNames.TabIndex = 57;
			this.lblBlockHouseNames.Text = LocalizedText.acb(28585);
			// 
			// chkBlockHouse
			// 
			this.structuresExtender.SetAttributeName(this.chkBlockHouse, LocalizedText.acb(29465));
			this.structuresExtender.SetAttributeTypeName(this.chkBlockHouse, null);
			this.chkBlockHouse.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.chkBlockHouse, null);
			this.chkBlockHouse.Checked = true;
			this.chkBlockHouse.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.chkBlockHouse, true);
			this.chkBlockHouse.Location = new System.Drawing.Point(354, 142);
			this.chkBlockHouse.Name = LocalizedText.acb(29545);
			this.chkBlockHouse.Size = new System.Drawing.Size(15, 14);
			this.chkBlockHouse.TabIndex = 56;
			this.chkBlockHouse.UseVisualStyleBackColor = true;
			// 
			// txtBlockHouse
			// 
			this.structuresExtender.SetAttributeName(this.txtBlockHouse, LocalizedText.acb(29465));
			this.structuresExtender.SetAttributeTypeName(this.txtBlockHouse, LocalizedText.acb(32465));
			this.structuresExtender.SetBindPropertyName(this.txtBlockHouse, LocalizedText.acb(31858));
			this.txtBlockHouse.Location = new System.Drawing.Point(375, 139);
			this.txtBlockHouse.Name = LocalizedText.acb(29556);
			this.txtBlockHouse.Size = new System.Drawing.Size(259, 20);
			this.txtBlockHouse.TabIndex = 55;
			// 
			// lblValuesHeader
			// 
			this.structuresExtender.SetAttributeName(this.lblValuesHeader, null);
			this.structuresExtender.SetAttributeTypeName(this.lblValuesHeader, null);
			this.lblValuesHeader.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.lblValuesHeader, null);
			this.lblValuesHeader.Location = new System.Drawing.Point(372, 9);
			this.lblValuesHeader.Name = LocalizedText.acb(29507);
			this.lblValuesHeader.Size = new System.Drawing.Size(90, 13);
			this.lblValuesHeader.TabIndex = 53;
			this.lblValuesHeader.Text = LocalizedText.acb(29525);
			// 
			// lblValleyCutNames
			// 
			this.structuresExtender.SetAttributeName(this.lblValleyCutNames, null);
			this.structuresExtender.SetAttributeTypeName(this.lblValleyCutNames, null);
			this.lblValleyCutNames.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.lblValleyCutNames, null);
			this.lblValleyCutNames.Location = new System.Drawing.Point(221, 273);
			this.lblValleyCutNames.Name = LocalizedText.acb(29602);
			this.lblValleyCutNames.Size = new System.Drawing.Size(54, 13);
			this.lblValleyCutNames.TabIndex = 52;
			this.lblValleyCutNames.Text = LocalizedText.acb(28431);
			// 
			// lblRidgeCutNames
			// 
			this.structuresExtender.SetAttributeName(this.lblRidgeCutNames, null);
			this.structuresExtender.SetAttributeTypeName(this.lblRidgeCutNames, null);
			this.lblRidgeCutNames.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.lblRidgeCutNames, null);
			this.lblRidgeCutNames.Location = new System.Drawing.Point(221, 247);
			this.lblRidgeCutNames.Name = LocalizedText.acb(29623);
			this.lblRidgeCutNames.Size = new System.Drawing.Size(54, 13);
			this.lblRidgeCutNames.TabIndex = 51;
			this.lblRidgeCutNames.Text = LocalizedText.acb(28473);
			// 
			// lblLongCutNames
			// 
			this.structuresExtender.SetAttributeName(this.lblLongCutNames, null);
			this.structuresExtender.SetAttributeTypeName(this.lblLongCutNames, null);
			this.lblLongCutNames.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.lblLongCutNames, null);
			this.lblLongCutNames.Location = new System.Drawing.Point(221, 221);
			this.lblLongCutNames.Name = LocalizedText.acb(29575);
			this.lblLongCutNames.Size = new System.Drawing.Size(83, 13);
			this.lblLongCutNames.TabIndex = 50;
			this.lblLongCutNames.Text = LocalizedText.acb(28373);
			// 
			// lblDoubleCutNames
			// 
			this.structuresExtender.SetAttributeName(this.lblDoubleCutNames, null);
			this.structuresExtender.SetAttributeTypeName(this.lblDoubleCutNames, null);
			this.lblDoubleCutNames.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.lblDoubleCutNames, null);
			this.lblDoubleCutNames.Location = new System.Drawing.Point(221, 195);
			this.lblDoubleCutNames.Name = LocalizedText.acb(29678);
			this.lblDoubleCutNames.Size = new System.Drawing.Size(60, 13);
			this.lblDoubleCutNames.TabIndex = 49;
			this.lblDoubleCutNames.Text = LocalizedText.acb(28450);
			// 
			// lblCutNames
			// 
			this.structuresExtender.SetAttributeName(this.lblCutNames, null);
			this.structuresExtender.SetAttributeTypeName(this.lblCutNames, null);
			this.lblCutNames.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.lblCutNames, null);
			this.lblCutNames.Location = new System.Drawing.Point(221, 169);
			this.lblCutNames.Name = LocalizedText.acb(29695);
			this.lblCutNames.Size = new System.Drawing.Size(23, 13);
			this.lblCutNames.TabIndex = 48;
			this.lblCutNames.Text = LocalizedText.acb(29682);
			// 
			// lblBirdsMouthNames
			// 
			this.structuresExtender.SetAttributeName(this.lblBirdsMouthNames, null);
			this.structuresExtender.SetAttributeTypeName(this.lblBirdsMouthNames, null);
			this.lblBirdsMouthNames.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.lblBirdsMouthNames, null);
			this.lblBirdsMouthNames.Location = new System.Drawing.Point(221, 116);
			this.lblBirdsMouthNames.Name = LocalizedText.acb(29646);
			this.lblBirdsMouthNames.Size = new System.Drawing.Size(63, 13);
			this.lblBirdsMouthNames.TabIndex = 46;
			this.lblBirdsMouthNames.Text = LocalizedText.acb(28522);
			// 
			// lblRidgeLapNames
			// 
			this.structuresExtender.SetAttributeName(this.lblRidgeLapNames, null);
			this.structuresExtender.SetAttributeTypeName(this.lblRidgeLapNames, null);
			this.lblRidgeLapNames.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.lblRidgeLapNames, null);
			this.lblRidgeLapNames.Location = new System.Drawing.Point(221, 90);
			this.lblRidgeLapNames.Name = LocalizedText.acb(29660);
			this.lblRidgeLapNames.Size = new System.Drawing.Size(56, 13);
			this.lblRidgeLapNames.TabIndex = 45;
			this.lblRidgeLapNames.Text = LocalizedText.acb(28436);
			// 
			// lblSlotNames
			// 
			this.structuresExtender.SetAttributeName(this.lblSlotNames, null);
			this.structuresExtender.SetAttributeTypeName(this.lblSlotNames, null);
			this.lblSlotNames.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.lblSlotNames, null);
			this.lblSlotNames.Location = new System.Drawing.Point(221, 64);
			this.lblSlotNames.Name = LocalizedText.acb(29740);
			this.lblSlotNames.Size = new System.Drawing.Size(25, 13);
			this.lblSlotNames.TabIndex = 44;
			this.lblSlotNames.Text = LocalizedText.acb(28443);
			// 
			// lblDrillingNames
			// 
			this.structuresExtender.SetAttributeName(this.lblDrillingNames, null);
			this.structuresExtender.SetAttributeTypeName(this.lblDrillingNames, null);
			this.lblDrillingNames.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.lblDrillingNames, null);
			this.lblDrillingNames.Location = new System.Drawing.Point(221, 38);
			this.lblDrillingNames.Name = LocalizedText.acb(29728);
			this.lblDrillingNames.Size = new System.Drawing.Size(38, 13);
			this.lblDrillingNames.TabIndex = 43;
			this.lblDrillingNames.Text = LocalizedText.acb(28418);
			// 
			// lblNamesHeader
			// 
			this.structuresExtender.SetAttributeName(this.lblNamesHeader, null);
			this.structuresExtender.SetAttributeTypeName(this.lblNamesHeader, null);
			this.lblNamesHeader.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.lblNamesHeader, null);
			this.lblNamesHeader.Location = new System.Drawing.Point(221, 9);
			this.lblNamesHeader.Name = LocalizedText.acb(29744);
			this.lblNamesHeader.Size = new System.Drawing.Size(117, 13);
			this.lblNamesHeader.TabIndex = 42;
			this.lblNamesHeader.Text = LocalizedText.acb(29727);
			// 
			// chkValleyCut
			// 
			this.structuresExtender.SetAttributeName(this.chkValleyCut, LocalizedText.acb(29801));
			this.structuresExtender.SetAttributeTypeName(this.chkValleyCut, null);
			this.chkValleyCut.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.chkValleyCut, null);
			this.chkValleyCut.Checked = true;
			this.chkValleyCut.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.chkValleyCut, true);
			this.chkValleyCut.Location = new System.Drawing.Point(354, 273);
			this.chkValleyCut.Name = LocalizedText.acb(29816);
			this.chkValleyCut.Size = new System.Drawing.Size(15, 14);
			this.chkValleyCut.TabIndex = 41;
			this.chkValleyCut.UseVisualStyleBackColor = true;
			// 
			// txtValleyCut
			// 
			this.structuresExtender.SetAttributeName(this.txtValleyCut, LocalizedText.acb(29801));
			this.structuresExtender.SetAttributeTypeName(this.txtValleyCut, LocalizedText.acb(32465));
			this.structuresExtender.SetBindPropertyName(this.txtValleyCut, LocalizedText.acb(31858));
			this.txtValleyCut.Location = new System.Drawing.Point(375, 270);
			this.txtValleyCut.Name = LocalizedText.acb(29766);
			this.txtValleyCut.Size = new System.Drawing.Size(259, 20);
			this.txtValleyCut.TabIndex = 40;
			// 
			// chkRidgeCut
			// 
			this.structuresExtender.SetAttributeName(this.chkRidgeCut, LocalizedText.acb(29780));
			this.structuresExtender.SetAttributeTypeName(this.chkRidgeCut, null);
			this.chkRidgeCut.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.chkRidgeCut, null);
			this.chkRidgeCut.Checked = true;
			this.chkRidgeCut.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.chkRidgeCut, true);
			this.chkRidgeCut.Location = new System.Drawing.Point(354, 247);
			this.chkRidgeCut.Name = LocalizedText.acb(29862);
			this.chkRidgeCut.Size = new System.Drawing.Size(15, 14);
			this.chkRidgeCut.TabIndex = 39;
			this.chkRidgeCut.UseVisualStyleBackColor = true;
			// 
			// txtRidgeCut
			// 
			this.structuresExtender.SetAttributeName(this.txtRidgeCut, LocalizedText.acb(29780));
			this.structuresExtender.SetAttributeTypeName(this.txtRidgeCut, LocalizedText.acb(32465));
			this.structuresExtender.SetBindPropertyName(this.txtRidgeCut, LocalizedText.acb(31858));
			this.txtRidgeCut.Location = new System.Drawing.Point(376, 244);
			this.txtRidgeCut.Name = LocalizedText.acb(29879);
			this.txtRidgeCut.Size = new System.Drawing.Size(259, 20);
			this.txtRidgeCut.TabIndex = 38;
			// 
			// chkLongCut
			// 
			this.structuresExtender.SetAttributeName(this.chkLongCut, LocalizedText.acb(29828));
			this.structuresExtender.SetAttributeTypeName(this.chkLongCut, null);
			this.chkLongCut.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.chkLongCut, null);
			this.chkLongCut.Checked = true;
			this.chkLongCut.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.chkLongCut, true);
			this.chkLongCut.Location = new System.Drawing.Point(354, 221);
			this.chkLongCut.Name = LocalizedText.acb(29849);
			this.chkLongCut.Size = new System.Drawing.Size(15, 14);
			this.chkLongCut.TabIndex = 37;
			this.chkLongCut.UseVisualStyleBackColor = true;
			// 
			// txtLongCut
			// 
			this.structuresExtender.SetAttributeName(this.txtLongCut, LocalizedText.acb(29828));
			this.structuresExtender.SetAttributeTypeName(this.txtLongCut, LocalizedText.acb(32465));
			this.structuresExtender.SetBindPropertyName(this.txtLongCut, LocalizedText.acb(31858));
			this.txtLongCut.Location = new System.Drawing.Point(375, 218);
			this.txtLongCut.Name = LocalizedText.acb(29929);
			this.txtLongCut.Size = new System.Drawing.Size(259, 20);
			this.txtLongCut.TabIndex = 36;
			// 
			// chkDoubleCut
			// 
			this.structuresExtender.SetAttributeName(this.chkDoubleCut, LocalizedText.acb(29945));
			this.structuresExtender.SetAttributeTypeName(this.chkDoubleCut, null);
			this.chkDoubleCut.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.chkDoubleCut, null);
			this.chkDoubleCut.Checked = true;
			this.chkDoubleCut.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.chkDoubleCut, true);
			this.chkDoubleCut.Location = new System.Drawing.Point(354, 195);
			this.chkDoubleCut.Name = LocalizedText.acb(29896);
			this.chkDoubleCut.Size = new System.Drawing.Size(15, 14);
			this.chkDoubleCut.TabIndex = 35;
			this.chkDoubleCut.UseVisualStyleBackColor = true;
			// 
			// txtDoubleCut
			// 
			this.structuresExtender.SetAttributeName(this.txtDoubleCut, LocalizedText.acb(29945));
			this.structuresExtender.SetAttributeTypeName(this.txtDoubleCut, LocalizedText.acb(32465));
			this.structuresExtender.SetBindPropertyName(this.txtDoubleCut, LocalizedText.acb(31858));
			this.txtDoubleCut.Location = new System.Drawing.Point(375, 192);
			this.txtDoubleCut.Name = LocalizedText.acb(29910);
			this.txtDoubleCut.Size = new System.Drawing.Size(259, 20);
			this.txtDoubleCut.TabIndex = 34;
			// 
			// chkBirdsMouth
			// 
			this.structuresExtender.SetAttributeName(this.chkBirdsMouth, LocalizedText.acb(29988));
			this.structuresExtender.SetAttributeTypeName(this.chkBirdsMouth, null);
			this.chkBirdsMouth.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.chkBirdsMouth, null);
			this.chkBirdsMouth.Checked = true;
			this.chkBirdsMouth.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.chkBirdsMouth, true);
			this.chkBirdsMouth.Location = new System.Drawing.Point(354, 116);
			this.chkBirdsMouth.Name = LocalizedText.acb(30004);
			this.chkBirdsMouth.Size = new System.Drawing.Size(15, 14);
			this.chkBirdsMouth.TabIndex = 29;
			this.chkBirdsMouth.UseVisualStyleBackColor = true;
			// 
			// txtBirdsMouth
			// 
			this.structuresExtender.SetAttributeName(this.txtBirdsMouth, LocalizedText.acb(29988));
			this.structuresExtender.SetAttributeTypeName(this.txtBirdsMouth, LocalizedText.acb(32465));
			this.structuresExtender.SetBindPropertyName(this.txtBirdsMouth, LocalizedText.acb(31858));
			this.txtBirdsMouth.Location = new System.Drawing.Point(375, 113);
			this.txtBirdsMouth.Name = LocalizedText.acb(29955);
			this.txtBirdsMouth.Size = new System.Drawing.Size(259, 20);
			this.txtBirdsMouth.TabIndex = 28;
			// 
			// chkRidgeLap
			// 
			this.structuresExtender.SetAttributeName(this.chkRidgeLap, LocalizedText.acb(30062));
			this.structuresExtender.SetAttributeTypeName(this.chkRidgeLap, null);
			this.chkRidgeLap.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.chkRidgeLap, null);
			this.chkRidgeLap.Checked = true;
			this.chkRidgeLap.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.chkRidgeLap, true);
			this.chkRidgeLap.Location = new System.Drawing.Point(354, 90);
			this.chkRidgeLap.Name = LocalizedText.acb(30048);
			this.chkRidgeLap.Size = new System.Drawing.Size(15, 14);
			this.chkRidgeLap.TabIndex = 27;
			this.chkRidgeLap.UseVisualStyleBackColor = true;
			// 
			// txtRidgeLap
			// 
			this.structuresExtender.SetAttributeName(this.txtRidgeLap, LocalizedText.acb(30062));
			this.structuresExtender.SetAttributeTypeName(this.txtRidgeLap, LocalizedText.acb(32465));
			this.structuresExtender.SetBindPropertyName(this.txtRidgeLap, LocalizedText.acb(31858));
			this.txtRidgeLap.Location = new System.Drawing.Point(375, 87);
			this.txtRidgeLap.Name = LocalizedText.acb(30065);
			this.txtRidgeLap.Size = new System.Drawing.Size(259, 20);
			this.txtRidgeLap.TabIndex = 26;
			// 
			// chkSlot
			// 
			this.structuresExtender.SetAttributeName(this.chkSlot, LocalizedText.acb(30046));
			this.structuresExtender.SetAttributeTypeName(this.chkSlot, null);
			this.chkSlot.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.chkSlot, null);
			this.chkSlot.Checked = true;
			this.chkSlot.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.chkSlot, true);
			this.chkSlot.Location = new System.Drawing.Point(354, 64);
			this.chkSlot.Name = LocalizedText.acb(30036);
			this.chkSlot.Size = new System.Drawing.Size(15, 14);
			this.chkSlot.TabIndex = 25;
			this.chkSlot.UseVisualStyleBackColor = true;
			// 
			// txtSlot
			// 
			this.structuresExtender.SetAttributeName(this.txtSlot, LocalizedText.acb(30046));
			this.structuresExtender.SetAttributeTypeName(this.txtSlot, LocalizedText.acb(32465));
			this.structuresExtender.SetBindPropertyName(this.txtSlot, LocalizedText.acb(31858));
			this.txtSlot.Location = new System.Drawing.Point(375, 61);
			this.txtSlot.Name = LocalizedText.acb(30121);
			this.txtSlot.Size = new System.Drawing.Size(259, 20);
			this.txtSlot.TabIndex = 24;
			// 
			// chkDrilling
			// 
			this.structuresExtender.SetAttributeName(this.chkDrilling, LocalizedText.acb(30138));
			this.structuresExtender.SetAttributeTypeName(this.chkDrilling, null);
			this.chkDrilling.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.chkDrilling, null);
			this.chkDrilling.Checked = true;
			this.chkDrilling.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.chkDrilling, true);
			this.chkDrilling.Location = new System.Drawing.Point(354, 38);
			this.chkDrilling.Name = LocalizedText.acb(30092);
			this.chkDrilling.Size = new System.Drawing.Size(15, 14);
			this.chkDrilling.TabIndex = 23;
			this.chkDrilling.UseVisualStyleBackColor = true;
			// 
			// txtDrilling
			// 
			this.structuresExtender.SetAttributeName(this.txtDrilling, LocalizedText.acb(30138));
			this.structuresExtender.SetAttributeTypeName(this.txtDrilling, LocalizedText.acb(32465));
			this.structuresExtender.SetBindPropertyName(this.txtDrilling, LocalizedText.acb(31858));
			this.txtDrilling.Location = new System.Drawing.Point(375, 35);
			this.txtDrilling.Name = LocalizedText.acb(30109);
			this.txtDrilling.Size = new System.Drawing.Size(259, 20);
			this.txtDrilling.TabIndex = 22;
			// 
			// cbxExportBirdsMouth
			// 
			this.structuresExtender.SetAttributeName(this.cbxExportBirdsMouth, null);
			this.structuresExtender.SetAttributeTypeName(this.cbxExportBirdsMouth, null);
			this.cbxExportBirdsMouth.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.cbxExportBirdsMouth, null);
			this.cbxExportBirdsMouth.Checked = true;
			this.cbxExportBirdsMouth.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbxExportBirdsMouth.Location = new System.Drawing.Point(173, 116);
			this.cbxExportBirdsMouth.Name = LocalizedText.acb(30186);
			this.cbxExportBirdsMouth.Size = new System.Drawing.Size(15, 14);
			this.cbxExportBirdsMouth.TabIndex = 19;
			this.cbxExportBirdsMouth.CheckedChanged += new System.EventHandler(this.cbxExportBirdsMouth_SelectedIndexChanged);
			this.cbxExportBirdsMouth.UseVisualStyleBackColor = true;
			// 
			// lblBirdsMouth
			// 
			this.structuresExtender.SetAttributeName(this.lblBirdsMouth, null);
			this.structuresExtender.SetAttributeTypeName(this.lblBirdsMouth, null);
			this.lblBirdsMouth.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.lblBirdsMouth, null);
			this.lblBirdsMouth.Location = new System.Drawing.Point(6, 116);
			this.lblBirdsMouth.Name = LocalizedText.acb(30204);
			this.lblBirdsMouth.Size = new System.Drawing.Size(88, 13);
			this.lblBirdsMouth.TabIndex = 18;
			this.lblBirdsMouth.Text = LocalizedText.acb(30158);
			// 
			// cbxExportRidgeLap
			// 
			this.structuresExtender.SetAttributeName(this.cbxExportRidgeLap, null);
			this.structuresExtender.SetAttributeTypeName(this.cbxExportRidgeLap, null);
			this.cbxExportRidgeLap.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.cbxExportRidgeLap, null);
			this.cbxExportRidgeLap.Checked = true;
			this.cbxExportRidgeLap.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbxExportRidgeLap.Location = new System.Drawing.Point(173, 90);
			this.cbxExportRidgeLap.Name = LocalizedText.acb(30175);
			this.cbxExportRidgeLap.Size = new System.Drawing.Size(15, 14);
			this.cbxExportRidgeLap.TabIndex = 17;
			this.cbxExportRidgeLap.UseVisualStyleBackColor = true;
			// 
			// lblRidgeLap
			// 
			this.structuresExtender.SetAttributeName(this.lblRidgeLap, null);
			this.structuresExtender.SetAttributeTypeName(this.lblRidgeLap, null);
			this.lblRidgeLap.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.lblRidgeLap, null);
			this.lblRidgeLap.Location = new System.Drawing.Point(6, 90);
			this.lblRidgeLap.Name = LocalizedText.acb(30253);
			this.lblRidgeLap.Size = new System.Drawing.Size(77, 13);
			this.lblRidgeLap.TabIndex = 16;
			this.lblRidgeLap.Text = LocalizedText.acb(30241);
			// 
			// lblValleyCut
			// 
			this.structuresExtender.SetAttributeName(this.lblValleyCut, null);
			this.structuresExtender.SetAttributeTypeName(this.lblValleyCut, null);
			this.lblValleyCut.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.lblValleyCut, null);
			this.lblValleyCut.Location = new System.Drawing.Point(6, 273);
			this.lblValleyCut.Name = LocalizedText.acb(30256);
			this.lblValleyCut.Size = new System.Drawing.Size(78, 13);
			this.lblValleyCut.TabIndex = 15;
			this.lblValleyCut.Text = LocalizedText.acb(30239);
			// 
			// cbxExportValleyCut
			// 
			this.structuresExtender.SetAttributeName(this.cbxExportValleyCut, null);
			this.structuresExtender.SetAttributeTypeName(this.cbxExportValleyCut, null);
			this.cbxExportValleyCut.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.cbxExportValleyCut, null);
			this.cbxExportValleyCut.Checked = true;
			this.cbxExportValleyCut.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbxExportValleyCut.Location = new System.Drawing.Point(173, 273);
			this.cbxExportValleyCut.Name = LocalizedText.acb(30319);
			this.cbxExportValleyCut.Size = new System.Drawing.Size(15, 14);
			this.cbxExportValleyCut.TabIndex = 14;
			this.cbxExportValleyCut.UseVisualStyleBackColor = true;
			// 
			// lblRidgeCut
			// 
			this.structuresExtender.SetAttributeName(this.lblRidgeCut, null);
			this.structuresExtender.SetAttributeTypeName(this.lblRidgeCut, null);
			this.lblRidgeCut.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.lblRidgeCut, null);
			this.lblRidgeCut.Location = new System.Drawing.Point(6, 247);
			this.lblRidgeCut.Name = LocalizedText.acb(30330);
			this.lblRidgeCut.Size = new System.Drawing.Size(78, 13);
			this.lblRidgeCut.TabIndex = 13;
			this.lblRidgeCut.Text = LocalizedText.acb(30280);
			// 
			// cbxExportRidgeCut
			// 
			this.structuresExtender.SetAttributeName(this.cbxExportRidgeCut, null);
			this.structuresExtender.SetAttributeTypeName(this.cbxExportRidgeCut, null);
			this.cbxExportRidgeCut.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.cbxExportRidgeCut, null);
			this.cbxExportRidgeCut.Checked = true;
			this.cbxExportRidgeCut.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbxExportRidgeCut.Location = new System.Drawing.Point(173, 247);
			this.cbxExportRidgeCut.Name = LocalizedText.acb(30299);
			this.cbxExportRidgeCut.Size = new System.Drawing.Size(15, 14);
			this.cbxExportRidgeCut.TabIndex = 12;
			this.cbxExportRidgeCut.UseVisualStyleBackColor = true;
			// 
			// lblLongCut
			// 
			this.structuresExtender.SetAttributeName(this.lblLongCut, null);
			this.structuresExtender.SetAttributeTypeName(this.lblLongCut, null);
			this.lblLongCut.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.lblLongCut, null);
			this.lblLongCut.Location = new System.Drawing.Point(6, 221);
			this.lblLongCut.Name = LocalizedText.acb(30377);
			this.lblLongCut.Size = new System.Drawing.Size(107, 13);
			this.lblLongCut.TabIndex = 11;
			this.lblLongCut.Text = LocalizedText.acb(30390);
			// 
			// cbxExportLongCut
			// 
			this.structuresExtender.SetAttributeName(this.cbxExportLongCut, null);
			this.structuresExtender.SetAttributeTypeName(this.cbxExportLongCut, null);
			this.cbxExportLongCut.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.cbxExportLongCut, null);
			this.cbxExportLongCut.Checked = true;
			this.cbxExportLongCut.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbxExportLongCut.Location = new System.Drawing.Point(173, 221);
			this.cbxExportLongCut.Name = LocalizedText.acb(30336);
			this.cbxExportLongCut.Size = new System.Drawing.Size(15, 14);
			this.cbxExportLongCut.TabIndex = 10;
			this.cbxExportLongCut.UseVisualStyleBackColor = true;
			// 
			// lblDoubleCut
			// 
			this.structuresExtender.SetAttributeName(this.lblDoubleCut, null);
			this.structuresExtender.SetAttributeTypeName(this.lblDoubleCut, null);
			this.lblDoubleCut.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.lblDoubleCut, null);
			this.lblDoubleCut.Location = new System.Drawing.Point(6, 195);
			this.lblDoubleCut.Name = LocalizedText.acb(30353);
			this.lblDoubleCut.Size = new System.Drawing.Size(84, 13);
			this.lblDoubleCut.TabIndex = 9;
			this.lblDoubleCut.Text = LocalizedText.acb(30460);
			// 
			// cbxExportDoubleCut
			// 
			this.structuresExtender.SetAttributeName(this.cbxExportDoubleCut, null);
			this.structuresExtender.SetAttributeTypeName(this.cbxExportDoubleCut, null);
			this.cbxExportDoubleCut.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.cbxExportDoubleCut, null);
			this.cbxExportDoubleCut.Checked = true;
			this.cbxExportDoubleCut.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbxExportDoubleCut.Location = new System.Drawing.Point(173, 195);
			this.cbxExportDoubleCut.Name = LocalizedText.acb(30412);
			this.cbxExportDoubleCut.Size = new System.Drawing.Size(15, 14);
			this.cbxExportDoubleCut.TabIndex = 8;
			this.cbxExportDoubleCut.UseVisualStyleBackColor = true;
			// 
			// cbxExportCut
			// 
			this.structuresExtender.SetAttributeName(this.cbxExportCut, null);
			this.structuresExtender.SetAttributeTypeName(this.cbxExportCut, null);
			this.cbxExportCut.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.cbxExportCut, null);
			this.cbxExportCut.Checked = true;
			this.cbxExportCut.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbxExportCut.Location = new System.Drawing.Point(173, 169);
			this.cbxExportCut.Name = LocalizedText.acb(30427);
			this.cbxExportCut.Size = new System.Drawing.Size(15, 14);
			this.cbxExportCut.TabIndex = 7;
			this.cbxExportCut.UseVisualStyleBackColor = true;
			// 
			// lblCut
			// 
			this.structuresExtender.SetAttributeName(this.lblCut, null);
			this.structuresExtender.SetAttributeTypeName(this.lblCut, null);
			this.lblCut.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.lblCut, null);
			this.lblCut.Location = new System.Drawing.Point(6, 169);
			this.lblCut.Name = LocalizedText.acb(30508);
			this.lblCut.Size = new System.Drawing.Size(45, 13);
			this.lblCut.TabIndex = 6;
			this.lblCut.Text = LocalizedText.acb(30497);
			// 
			// lblSeparator
			// 
			this.structuresExtender.SetAttributeName(this.lblSeparator, null);
			this.structuresExtender.SetAttributeTypeName(this.lblSeparator, null);
			this.lblSeparator.AutoSize = true;
			this.lblSeparator.BackColor = System.Drawing.Color.Black;
			this.structuresExtender.SetBindPropertyName(this.lblSeparator, null);
			this.lblSeparator.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblSeparator.Location = new System.Drawing.Point(204, 35);
			this.lblSeparator.MaximumSize = new System.Drawing.Size(2, 340);
			this.lblSeparator.MinimumSize = new System.Drawing.Size(2, 340);
			this.lblSeparator.Name = LocalizedText.acb(30518);
			this.lblSeparator.Size = new System.Drawing.Size(2, 340);
			this.lblSeparator.TabIndex = 5;
			// 
			// cbxExportSlot
			// 
			this.structuresExtender.SetAttributeName(this.cbxExportSlot, null);
			this.structuresExtender.SetAttributeTypeName(this.cbxExportSlot, null);
			this.cbxExportSlot.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.cbxExportSlot, null);
			this.cbxExportSlot.Checked = true;
			this.cbxExportSlot.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbxExportSlot.Location = new System.Drawing.Point(173, 64);
			this.cbxExportSlot.Name = LocalizedText.acb(30472);
			this.cbxExportSlot.Size = new System.Drawing.Size(15, 14);
			this.cbxExportSlot.TabIndex = 4;
			this.cbxExportSlot.UseVisualStyleBackColor = true;
			// 
			// lblSlot
			// 
			this.structuresExtender.SetAttributeName(this.lblSlot, null);
			this.structuresExtender.SetAttributeTypeName(this.lblSlot, null);
			this.lblSlot.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.lblSlot, null);
			this.lblSlot.Location = new System.Drawing.Point(6, 64);
			this.lblSlot.Name = LocalizedText.acb(30490);
			this.lblSlot.Size = new System.Drawing.Size(47, 13);
			this.lblSlot.TabIndex = 3;
			this.lblSlot.Text = LocalizedText.acb(30572);
			// 
			// cbxExportDrilling
			// 
			this.structuresExtender.SetAttributeName(this.cbxExportDrilling, null);
			this.structuresExtender.SetAttributeTypeName(this.cbxExportDrilling, null);
			this.cbxExportDrilling.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.cbxExportDrilling, null);
			this.cbxExportDrilling.Checked = true;
			this.cbxExportDrilling.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbxExportDrilling.Location = new System.Drawing.Point(173, 38);
			this.cbxExportDrilling.Name = LocalizedText.acb(30562);
			this.cbxExportDrilling.Size = new System.Drawing.Size(15, 14);
			this.cbxExportDrilling.TabIndex = 2;
			this.cbxExportDrilling.UseVisualStyleBackColor = true;
			// 
			// lblDrilling
			// 
			this.structuresExtender.SetAttributeName(this.lblDrilling, null);
			this.structuresExtender.SetAttributeTypeName(this.lblDrilling, null);
			this.lblDrilling.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.lblDrilling, null);
			this.lblDrilling.Location = new System.Drawing.Point(6, 38);
			this.lblDrilling.Name = LocalizedText.acb(30576);
			this.lblDrilling.Size = new System.Drawing.Size(60, 13);
			this.lblDrilling.TabIndex = 1;
			this.lblDrilling.Text = LocalizedText.acb(30558);
			// 
			// lblExportHeader
			// 
			this.structuresExtender.SetAttributeName(this.lblExportHeader, null);
			this.structuresExtender.SetAttributeTypeName(this.lblExportHeader, null);
			this.lblExportHeader.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.lblExportHeader, null);
			this.lblExportHeader.Location = new System.Drawing.Point(6, 9);
			this.lblExportHeader.Name = LocalizedText.acb(30544);
			this.lblExportHeader.Size = new System.Drawing.Size(130, 13);
			this.lblExportHeader.TabIndex = 0;
			this.lblExportHeader.Text = LocalizedText.acb(30650);
			// 
			// tabPage4
			// 
			this.structuresExtender.SetAttributeName(this.tabPage4, null);
			this.structuresExtender.SetAttributeTypeName(this.tabPage4, null);
			this.structuresExtender.SetBindPropertyName(this.tabPage4, null);
			this.tabPage4.Controls.Add(this.gbxDrilling);
			this.tabPage4.Location = new System.Drawing.Point(4, 22);
			this.tabPage4.Name = LocalizedText.acb(30592);
			this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage4.Size = new System.Drawing.Size(640, 380);
			this.tabPage4.TabIndex = 3;
			this.tabPage4.Text = LocalizedText.acb(30610);
			this.tabPage4.UseVisualStyleBackColor = true;
			// 
			// gbxDrilling
			// 
			this.structuresExtender.SetAttributeName(this.gbxDrilling, null);
			this.structuresExtender.SetAttributeTypeName(this.gbxDrilling, null);
			this.structuresExtender.SetBindPropertyName(this.gbxDrilling, null);
			this.gbxDrilling.Controls.Add(this.lblDrillSectionPrefix);
			this.gbxDrilling.Controls.Add(this.chkMaxDrillingDiameter);
			this.gbxDrilling.Controls.Add(this.txtDrillSectionPrefix);
			this.gbxDrilling.Controls.Add(this.txtMaxDrillingDiameter);
			this.gbxDrilling.Controls.Add(this.chkDrillSectionPrefix);
			this.gbxDrilling.Controls.Add(this.lblMaxDrillingDiameter);
			this.gbxDrilling.Location = new System.Drawing.Point(6, 6);
			this.gbxDrilling.Name = LocalizedText.acb(30690);
			this.gbxDrilling.Size = new System.Drawing.Size(283, 89);
			this.gbxDrilling.TabIndex = 7;
			this.gbxDrilling.TabStop = false;
			this.gbxDrilling.Text = LocalizedText.acb(30712);
			// 
			// lblDrillSectionPrefix
			// 
			this.structuresExtender.SetAttributeName(this.lblDrillSectionPrefix, null);
			this.structuresExtender.SetAttributeTypeName(this.lblDrillSectionPrefix, null);
			this.lblDrillSectionPrefix.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.lblDrillSectionPrefix, null);
			this.lblDrillSectionPrefix.Location = new System.Drawing.Point(6, 26);
			this.lblDrillSectionPrefix.Name = LocalizedText.acb(18474);
			this.lblDrillSectionPrefix.Size = new System.Drawing.Size(96, 13);
			this.lblDrillSectionPrefix.TabIndex = 1;
			this.lblDrillSectionPrefix.Text = LocalizedText.acb(18488);
			// 
			// chkMaxDrillingDiameter
			// 
			this.structuresExtender.SetAttributeName(this.chkMaxDrillingDiameter, LocalizedText.acb(18436));
			this.structuresExtender.SetAttributeTypeName(this.chkMaxDrillingDiameter, null);
			this.chkMaxDrillingDiameter.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.chkMaxDrillingDiameter, null);
			this.chkMaxDrillingDiameter.Checked = true;
			this.chkMaxDrillingDiameter.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.chkMaxDrillingDiameter, true);
			this.chkMaxDrillingDiameter.Location = new System.Drawing.Point(136, 52);
			this.chkMaxDrillingDiameter.Name = LocalizedText.acb(18453);
			this.chkMaxDrillingDiameter.Size = new System.Drawing.Size(15, 14);
			this.chkMaxDrillingDiameter.TabIndex = 6;
			this.chkMaxDrillingDiameter.UseVisualStyleBackColor = true;
			// 
			// txtDrillSectionPrefix
			// 
			this.structuresExtender.SetAttributeName(this.txtDrillSectionPrefix, LocalizedText.acb(18529));
			this.structuresExtender.SetAttributeTypeName(this.txtDrillSectionPrefix, LocalizedText.acb(32465));
			this.structuresExtender.SetBindPropertyName(this.txtDrillSectionPrefix, LocalizedText.acb(31858));
			this.txtDrillSectionPrefix.Location = new System.Drawing.Point(157, 23);
			this.txtDrillSectionPrefix.Name = LocalizedText.acb(18544);
			this.txtDrillSectionPrefix.Size = new System.Drawing.Size(70, 20);
			this.txtDrillSectionPrefix.TabIndex = 2;
			// 
			// txtMaxDrillingDiameter
			// 
			this.structuresExtender.SetAttributeName(this.txtMaxDrillingDiameter, LocalizedText.acb(18436));
			this.structuresExtender.SetAttributeTypeName(this.txtMaxDrillingDiameter, LocalizedText.acb(18526));
			this.structuresExtender.SetBindPropertyName(this.txtMaxDrillingDiameter, LocalizedText.acb(31858));
			this.txtMaxDrillingDiameter.Location = new System.Drawing.Point(157, 49);
			this.txtMaxDrillingDiameter.Name = LocalizedText.acb(18519);
			this.txtMaxDrillingDiameter.Size = new System.Drawing.Size(70, 20);
			this.txtMaxDrillingDiameter.TabIndex = 5;
			// 
			// chkDrillSectionPrefix
			// 
			this.structuresExtender.SetAttributeName(this.chkDrillSectionPrefix, LocalizedText.acb(18529));
			this.structuresExtender.SetAttributeTypeName(this.chkDrillSectionPrefix, null);
			this.chkDrillSectionPrefix.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.chkDrillSectionPrefix, null);
			this.chkDrillSectionPrefix.Checked = true;
			this.chkDrillSectionPrefix.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.chkDrillSectionPrefix, true);
			this.chkDrillSectionPrefix.Location = new System.Drawing.Point(136, 26);
			this.chkDrillSectionPrefix.Name = LocalizedText.acb(18595);
			this.chkDrillSectionPrefix.Size = new System.Drawing.Size(15, 14);
			this.chkDrillSectionPrefix.TabIndex = 3;
			this.chkDrillSectionPrefix.UseVisualStyleBackColor = true;
			// 
			// lblMaxDrillingDiameter
			// 
			this.structuresExtender.SetAttributeName(this.lblMaxDrillingDiameter, null);
			this.structuresExtender.SetAttributeTypeName(this.lblMaxDrillingDiameter, null);
			this.lblMaxDrillingDiameter.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.lblMaxDrillingDiameter, null);
			this.lblMaxDrillingDiameter.Location = new System.Drawing.Point(6, 52);
			this.lblMaxDrillingDiameter.Name = LocalizedText.acb(18609);
			this.lblMaxDrillingDiameter.Size = new System.Drawing.Size(95, 13);
			this.lblMaxDrillingDiameter.TabIndex = 4;
			this.lblMaxDrillingDiameter.Text = LocalizedText.acb(18589);
			// 
			// tabPage5
			// 
			this.structuresExtender.SetAttributeName(this.tabPage5, null);
			this.structuresExtender.SetAttributeTypeName(this.tabPage5, null);
			this.structuresExtender.SetBindPropertyName(this.tabPage5, null);
			this.tabPage5.Controls.Add(this.lblProtectedVersion);
			this.tabPage5.Controls.Add(this.lblAuthor);
			this.tabPage5.Controls.Add(this.lblAuthorCaption);
			this.tabPage5.Controls.Add(this.pictureBox);
			this.tabPage5.Controls.Add(this.lblVersion);
			this.tabPage5.Controls.Add(this.lblVersionCaption);
			this.tabPage5.Location = new System.Drawing.Point(4, 22);
			this.tabPage5.Name = LocalizedText.acb(18667);
			this.tabPage5.Size = new System.Drawing.Size(640, 380);
			this.tabPage5.TabIndex = 0;
			this.tabPage5.Text = LocalizedText.acb(18656);
			this.tabPage5.UseVisualStyleBackColor = true;
			// 
			// lblProtectedVersion
			// 
			this.structuresExtender.SetAttributeName(this.lblProtectedVersion, null);
			this.structuresExtender.SetAttributeTypeName(this.lblProtectedVersion, null);
			this.lblProtectedVersion.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.lblProtectedVersion, null);
			this.lblProtectedVersion.Location = new System.Drawing.Point(333, 14);
			this.lblProtectedVersion.Name = LocalizedText.acb(18679);
			this.lblProtectedVersion.Size = new System.Drawing.Size(0, 13);
			this.lblProtectedVersion.TabIndex = 5;
			// 
			// lblAuthor
			// 
			this.structuresExtender.SetAttributeName(this.lblAuthor, null);
			this.structuresExtender.SetAttributeTypeName(this.lblAuthor, null);
			this.lblAuthor.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.lblAuthor, null);
			this.lblAuthor.Location = new System.Drawing.Point(239, 14);
			this.lblAuthor.Name = LocalizedText.acb(18630);
			this.lblAuthor.Size = new System.Drawing.Size(61, 13);
			this.lblAuthor.TabIndex = 4;
			this.lblAuthor.Text = LocalizedText.acb(18654);
			// 
			// lblAuthorCaption
			// 
			this.structuresExtender.SetAttributeName(this.lblAuthorCaption, null);
			this.structuresExtender.SetAttributeTypeName(this.lblAuthorCaption, null);
			this.lblAuthorCaption.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.lblAuthorCaption, null);
			this.lblAuthorCaption.Location = new System.Drawing.Point(181, 14);
			this.lblAuthorCaption.Name = LocalizedText.acb(18645);
			this.lblAuthorCaption.Size = new System.Drawing.Size(52, 13);
			this.lblAuthorCaption.TabIndex = 3;
			this.lblAuthorCaption.Text = LocalizedText.acb(18732);
			// 
			// pictureBox
			// 
			this.structuresExtender.SetAttributeName(this.pictureBox, null);
			this.structuresExtender.SetAttributeTypeName(this.pictureBox, null);
			this.structuresExtender.SetBindPropertyName(this.pictureBox, null);
			this.pictureBox.Image = ((System.Drawing.Image)(resources.GetObject(LocalizedText.acb(18722))));
			this.pictureBox.Location = new System.Drawing.Point(15, 30);
			this.pictureBox.Name = LocalizedText.acb(18736);
			this.pictureBox.Size = new System.Drawing.Size(155, 155);
			this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox.TabIndex = 2;
			this.pictureBox.TabStop = false;
			// 
			// lblVersion
			// 
			this.structuresExtender.SetAttributeName(this.lblVersion, null);
			this.structuresExtender.SetAttributeTypeName(this.lblVersion, null);
			this.lblVersion.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.lblVersion, null);
			this.lblVersion.Location = new System.Drawing.Point(102, 14);
			this.lblVersion.Name = LocalizedText.acb(18692);
			this.lblVersion.Size = new System.Drawing.Size(45, 13);
			this.lblVersion.TabIndex = 1;
			this.lblVersion.Text = LocalizedText.acb(18715);
			// 
			// lblVersionCaption
			// 
			this.structuresExtender.SetAttributeName(this.lblVersionCaption, null);
			this.structuresExtender.SetAttributeTypeName(this.lblVersionCaption, null);
			this.lblVersionCaption.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.lblVersionCaption, null);
			this.lblVersionCaption.Location = new System.Drawing.Point(32, 14);
			this.lblVersionCaption.Name = LocalizedText.acb(18707);
			this.lblVersionCaption.Size = new System.Drawing.Size(64, 13);
			this.lblVersionCaption.TabIndex = 0;
			this.lblVersionCaption.Text = LocalizedText.acb(18794);
			// 
			// tableLayoutPanelMain
			// 
			this.structuresExtender.SetAttributeName(this.tableLayoutPanelMain, null);
			this.structuresExtender.SetAttributeTypeName(this.tableLayoutPanelMain, null);
			this.structuresExtender.SetBindPropertyName(this.tableLayoutPanelMain, null);
			this.tableLayoutPanelMain.ColumnCount = 1;
			this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelMain.Controls.Add(this.tabControl, 0, 1);
			this.tableLayoutPanelMain.Controls.Add(this.saveLoad, 0, 0);
			this.tableLayoutPanelMain.Controls.Add(this.panelButtons, 0, 2);
			this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanelMain.Name = LocalizedText.acb(18815);
			this.tableLayoutPanelMain.RowCount = 3;
			this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
			this.tableLayoutPanelMain.Size = new System.Drawing.Size(654, 477);
			this.tableLayoutPanelMain.TabIndex = 0;
			// 
			// panelButtons
			// 
			this.structuresExtender.SetAttributeName(this.panelButtons, null);
			this.structuresExtender.SetAttributeTypeName(this.panelButtons, null);
			this.structuresExtender.SetBindPropertyName(this.panelButtons, null);
			this.panelButtons.Controls.Add(this.btOpenLogFileInExcel);
			this.panelButtons.Controls.Add(this.errLabel);
			this.panelButtons.Controls.Add(this.btnCancel);
			this.panelButtons.Controls.Add(this.btnExport);
			this.panelButtons.Location = new System.Drawing.Point(3, 445);
			this.panelButtons.Name = LocalizedText.acb(18765);
			this.panelButtons.Size = new System.Drawing.Size(648, 29);
			this.panelButtons.TabIndex = 19;
			// 
			// btOpenLogFileInExcel
			// 
			this.structuresExtender.SetAttributeName(this.btOpenLogFileInExcel, null);
			this.structuresExtender.SetAttributeTypeName(this.btOpenLogFileInExcel, null);
			this.structuresExtender.SetBindPropertyName(this.btOpenLogFileInExcel, null);
			this.btOpenLogFileInExcel.Location = new System.Drawing.Point(453, 3);
			this.btOpenLogFileInExcel.Name = LocalizedText.acb(18756);
			this.btOpenLogFileInExcel.Size = new System.Drawing.Size(110, 23);
			this.btOpenLogFileInExcel.TabIndex = 4;
			this.btOpenLogFileInExcel.Text = LocalizedText.acb(18779);
			this.btOpenLogFileInExcel.UseVisualStyleBackColor = true;
			this.btOpenLogFileInExcel.Click += new System.EventHandler(this.btOpenLogFileInExcel_Click);
			// 
			// errLabel
			// 
			this.structuresExtender.SetAttributeName(this.errLabel, null);
			this.structuresExtender.SetAttributeTypeName(this.errLabel, null);
			this.errLabel.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.errLabel, null);
			this.errLabel.Location = new System.Drawing.Point(165, 8);
			this.errLabel.Name = LocalizedText.acb(18854);
			this.errLabel.Size = new System.Drawing.Size(0, 13);
			this.errLabel.TabIndex = 3;
			// 
			// btnCancel
			// 
			this.structuresExtender.SetAttributeName(this.btnCancel, null);
			this.structuresExtender.SetAttributeTypeName(this.btnCancel, null);
			this.structuresExtender.SetBindPropertyName(this.btnCancel, null);
			this.btnCancel.Location = new System.Drawing.Point(570, 3);
			this.btnCancel.Name = LocalizedText.acb(18872);
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = LocalizedText.acb(18830);
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.Cancel_Btn_Click);
			// 
			// btnExport
			// 
			this.structuresExtender.SetAttributeName(this.btnExport, null);
			this.structuresExtender.SetAttributeTypeName(this.btnExport, null);
			this.structuresExtender.SetBindPropertyName(this.btnExport, null);
			this.btnExport.Location = new System.Drawing.Point(3, 3);
			this.btnExport.Name = LocalizedText.acb(18821);
			this.btnExport.Size = new System.Drawing.Size(75, 23);
			this.btnExport.TabIndex = 0;
			this.btnExport.Text = LocalizedText.acb(32581);
			this.btnExport.UseVisualStyleBackColor = true;
			this.btnExport.Click += new System.EventHandler(this.CloseDialogAndExport);
			// 
			// saveFileDialog
			// 
			this.saveFileDialog.DefaultExt = LocalizedText.acb(18847);
			this.saveFileDialog.FileName = LocalizedText.acb(18843);
			this.saveFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.FileReturn);
			// 
			// MainForm
			// 
			this.structuresExtender.SetAttributeName(this, null);
			this.structuresExtender.SetAttributeTypeName(this, null);
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.structuresExtender.SetBindPropertyName(this, null);
			this.ClientSize = new System.Drawing.Size(654, 477);
			this.Controls.Add(this.tableLayoutPanelMain);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(660, 505);
			this.MinimumSize = new System.Drawing.Size(660, 505);
			this.Name = LocalizedText.acb(18925);
			this.Text = LocalizedText.acb(18914);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.Shown += new System.EventHandler(this.setDefaultDialogValues);
			this.LocationChanged += new System.EventHandler(this.MainForm_LocationChanged);
			this.tabControl.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			this.gbxExportPath.ResumeLayout(false);
			this.gbxExportPath.PerformLayout();
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			this.tabPage3.ResumeLayout(false);
			this.tabPage3.PerformLayout();
			this.tabPage4.ResumeLayout(false);
			this.gbxDrilling.ResumeLayout(false);
			this.gbxDrilling.PerformLayout();
			this.tabPage5.ResumeLayout(false);
			this.tabPage5.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
			this.tableLayoutPanelMain.ResumeLayout(false);
			this.panelButtons.ResumeLayout(false);
			this.panelButtons.PerformLayout();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private Tekla.Structures.Dialog.UIControls.SaveLoad saveLoad;
		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.CheckBox chkParts;
		private System.Windows.Forms.ComboBox cbxParts;
		private System.Windows.Forms.Label lblParts;
		private System.Windows.Forms.TabPage tabPage5;
		private System.Windows.Forms.Label lblVersion;
		private System.Windows.Forms.Label lblVersionCaption;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
		private System.Windows.Forms.PictureBox pictureBox;
		private System.Windows.Forms.GroupBox gbxExportPath;
		private System.Windows.Forms.TextBox tbxExportPath;
		private System.Windows.Forms.Button btnBrowse;
		private System.Windows.Forms.SaveFileDialog saveFileDialog;
		private System.Windows.Forms.Label lblProtectedVersion;
		private System.Windows.Forms.Label lblAuthor;
		private System.Windows.Forms.Label lblAuthorCaption;
		private System.Windows.Forms.ProgressBar progressBar;
		private System.Windows.Forms.Label lblSetExportInfoLabel;
		private System.Windows.Forms.TabPage tabPage4;
		private System.Windows.Forms.CheckBox chkMaxDrillingDiameter;
		private System.Windows.Forms.TextBox txtMaxDrillingDiameter;
		private System.Windows.Forms.Label lblMaxDrillingDiameter;
		private System.Windows.Forms.CheckBox chkDrillSectionPrefix;
		private System.Windows.Forms.TextBox txtDrillSectionPrefix;
		private System.Windows.Forms.Label lblDrillSectionPrefix;
		private System.Windows.Forms.GroupBox gbxDrilling;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.ComboBox cbxSideCuts;
		private System.Windows.Forms.CheckBox chkSideCuts;
		private System.Windows.Forms.Label lblSideCuts;
		private System.Windows.Forms.TextBox txtScale;
		private System.Windows.Forms.CheckBox chkScale;
		private System.Windows.Forms.Label lblScale;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.Label lblValleyCut;
		private System.Windows.Forms.Label lblRidgeCut;
		private System.Windows.Forms.Label lblLongCut;
		private System.Windows.Forms.Label lblDoubleCut;
		private System.Windows.Forms.Label lblCut;
		private System.Windows.Forms.Label lblSeparator;
		private System.Windows.Forms.Label lblSlot;
		private System.Windows.Forms.Label lblDrilling;
		private System.Windows.Forms.Label lblExportHeader;
		private System.Windows.Forms.CheckBox cbxExportDrilling;
		private System.Windows.Forms.CheckBox cbxExportValleyCut;
		private System.Windows.Forms.CheckBox cbxExportRidgeCut;
		private System.Windows.Forms.CheckBox cbxExportLongCut;
		private System.Windows.Forms.CheckBox cbxExportDoubleCut;
		private System.Windows.Forms.CheckBox cbxExportCut;
		private System.Windows.Forms.CheckBox cbxExportSlot;
		private System.Windows.Forms.Label lblExportVersion;
		private System.Windows.Forms.CheckBox chkExportVersion;
		private System.Windows.Forms.ComboBox cbxExportVersion;
		private System.Windows.Forms.TextBox txtExtraPar1;
		private System.Windows.Forms.CheckBox chkExtraPar1Value;
		private System.Windows.Forms.CheckBox chkExtraPar1Type;
		private System.Windows.Forms.ComboBox cbxExtrapar1Type;
		private System.Windows.Forms.Label lblExtraPar1;
		private System.Windows.Forms.CheckBox chkBTLAssemblyNo;
		private System.Windows.Forms.Label lblBTLAssemblyNo;
		private System.Windows.Forms.ComboBox cbxBTLAssemblyNo;
		private System.Windows.Forms.Label lblExtraParValue;
		private System.Windows.Forms.TextBox txtExtraPar3;
		private System.Windows.Forms.CheckBox chkExtraPar3Value;
		private System.Windows.Forms.CheckBox chkExtraPar3Type;
		private System.Windows.Forms.ComboBox cbxExtraPar3Type;
		private System.Windows.Forms.Label lblExtraPar3;
		private System.Windows.Forms.TextBox txtExtraPar2;
		private System.Windows.Forms.CheckBox chkExtraPar2Value;
		private System.Windows.Forms.CheckBox chkExtraPar2Type;
		private System.Windows.Forms.ComboBox cbxExtraPar2Type;
		private System.Windows.Forms.Label lblExtraPar2;
		private System.Windows.Forms.CheckBox cbxExportRidgeLap;
		private System.Windows.Forms.Label lblRidgeLap;
		private System.Windows.Forms.CheckBox cbxExportBirdsMouth;
		private System.Windows.Forms.Label lblBirdsMouth;
		private System.Windows.Forms.TextBox txtDoubleCut;
		private System.Windows.Forms.CheckBox chkBirdsMouth;
		private System.Windows.Forms.TextBox txtBirdsMouth;
		private System.Windows.Forms.CheckBox chkRidgeLap;
		private System.Windows.Forms.TextBox txtRidgeLap;
		private System.Windows.Forms.CheckBox chkSlot;
		private System.Windows.Forms.TextBox txtSlot;
		private System.Windows.Forms.CheckBox chkDrilling;
		private System.Windows.Forms.TextBox txtDrilling;
		private System.Windows.Forms.CheckBox chkValleyCut;
		private System.Windows.Forms.TextBox txtValleyCut;
		private System.Windows.Forms.CheckBox chkRidgeCut;
		private System.Windows.Forms.TextBox txtRidgeCut;
		private System.Windows.Forms.CheckBox chkLongCut;
		private System.Windows.Forms.TextBox txtLongCut;
		private System.Windows.Forms.CheckBox chkDoubleCut;
		private System.Windows.Forms.Label lblBirdsMouthNames;
		private System.Windows.Forms.Label lblRidgeLapNames;
		private System.Windows.Forms.Label lblSlotNames;
		private System.Windows.Forms.Label lblDrillingNames;
		private System.Windows.Forms.Label lblNamesHeader;
		private System.Windows.Forms.Label lblValleyCutNames;
		private System.Windows.Forms.Label lblRidgeCutNames;
		private System.Windows.Forms.Label lblLongCutNames;
		private System.Windows.Forms.Label lblDoubleCutNames;
		private System.Windows.Forms.Label lblCutNames;
		private System.Windows.Forms.Label lblValuesHeader;
		private System.Windows.Forms.Panel panelButtons;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnExport;
		private System.Windows.Forms.Label errLabel;
		private System.Windows.Forms.Label lblUseRefPlane;
		private System.Windows.Forms.CheckBox chkUseRefPlane;
		private System.Windows.Forms.ComboBox cbxUseRefPlane;
		private System.Windows.Forms.ComboBox cbxShowLoginPage;
		private System.Windows.Forms.Label lblShowLog;
		private System.Windows.Forms.CheckBox chkShowLog;
		private System.Windows.Forms.ComboBox cbxLogEventTypes;
		private System.Windows.Forms.Label lblLogEventTypes;
		private System.Windows.Forms.CheckBox chkLogEventTypes;
		private System.Windows.Forms.Label lblOverwriteLog;
		private System.Windows.Forms.CheckBox chkOverwriteLog;
		private System.Windows.Forms.ComboBox cbxOverwriteLog;
		private System.Windows.Forms.Button btOpenLogFileInExcel;
		private System.Windows.Forms.TextBox txtBlockHouse;
		private System.Windows.Forms.Label lblBlockHouse;
		private System.Windows.Forms.CheckBox cbxExportBlockHouseHL;
		private System.Windows.Forms.Label lblBlockHouseNames;
		private System.Windows.Forms.CheckBox chkBlockHouse;
		private System.Windows.Forms.CheckBox chkDrawAxes;
		private System.Windows.Forms.ComboBox cbxDrawAxes;
		private System.Windows.Forms.Label lblDrawAxes;
		private System.Windows.Forms.Label lblTenon;
		private System.Windows.Forms.CheckBox cbxExportTenon;
		private System.Windows.Forms.Label lblTenonNames;
		private System.Windows.Forms.CheckBox chkTenon;
		private System.Windows.Forms.TextBox txtTenon;
		private System.Windows.Forms.Label lblMortiseNames;
		private System.Windows.Forms.CheckBox chkMortise;
		private System.Windows.Forms.TextBox txtMortise;
		private System.Windows.Forms.Label lblMortise;
		private System.Windows.Forms.CheckBox cbxExportMortise;
		private System.Windows.Forms.Label lblMortiseFrontNames;
		private System.Windows.Forms.CheckBox chkMortiseFront;
		private System.Windows.Forms.TextBox txtMortiseFront;
		private System.Windows.Forms.Label lblMortiseFront;
		private System.Windows.Forms.CheckBox cbxExportMortiseFront;
		private System.Windows.Forms.Label lblPartDesignation;
		private System.Windows.Forms.CheckBox chkPartDesignation;
		private System.Windows.Forms.ComboBox cbxExportPartDesignation;
		private System.Windows.Forms.Label lblFraming;
		private System.Windows.Forms.CheckBox chkFraming;
		private System.Windows.Forms.ComboBox cbxFraming;
		private System.Windows.Forms.ComboBox cbxNails;
		private System.Windows.Forms.Label lblNails;
		private System.Windows.Forms.CheckBox chkNails;
	}
}
