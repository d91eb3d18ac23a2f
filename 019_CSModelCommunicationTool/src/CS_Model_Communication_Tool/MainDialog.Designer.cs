namespace CS_Model_Communication_Tool
{
    partial class MainDialog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainDialog));
            this.saveLoad = new Tekla.Structures.Dialog.UIControls.SaveLoad();
            this.tabAbout = new System.Windows.Forms.TabPage();
            this.lbVersion = new System.Windows.Forms.Label();
            this.LogoPictureBox = new System.Windows.Forms.PictureBox();
            this.lbVersionInfo = new System.Windows.Forms.Label();
            this.lbVersionCaption = new System.Windows.Forms.Label();
            this.tbTSversion = new System.Windows.Forms.Label();
            this.lbTSVersionCaption = new System.Windows.Forms.Label();
            this.tabMain = new System.Windows.Forms.TabPage();
            this.tableLayoutContent = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutOptions = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutWeightCaption = new System.Windows.Forms.TableLayoutPanel();
            this.lbWeightCaption = new System.Windows.Forms.Label();
            this.ckbSelectAndZoom = new System.Windows.Forms.CheckBox();
            this.tbOrderUDA = new System.Windows.Forms.TextBox();
            this.tbAssemblyUDA = new System.Windows.Forms.TextBox();
            this.tableLayoutOrderCaption = new System.Windows.Forms.TableLayoutPanel();
            this.lbOrderUDACaption = new System.Windows.Forms.Label();
            this.tableLayoutAssemblyCaption = new System.Windows.Forms.TableLayoutPanel();
            this.lbAssemblyUDACaption = new System.Windows.Forms.Label();
            this.tbWeight = new System.Windows.Forms.TextBox();
            this.tableLayoutGrids = new System.Windows.Forms.TableLayoutPanel();
            this.dataGRWModel = new System.Windows.Forms.DataGridView();
            this.Order_Model = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_Model = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AssemblyPosition_Model = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PartAssembly_Model = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Model = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Selection_Model = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Class_Model = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BottomLevel_Model = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TopLevel_Model = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.COGX_Model = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.COGY_Model = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.COGZ_Model = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Material_Model = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Weight_Model = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGRWDataFile = new System.Windows.Forms.DataGridView();
            this.Order_DataFile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_DataFile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AssemblyPosition_DataFile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PartAssembly_DataFile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_DataFile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Selection_DataFile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Class_DataFile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BottomLevel_DataFile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TopLevel_DataFile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.COGX_DataFile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.COGY_DataFile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.COGZ_DataFile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Material_DataFile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Weight_DataFile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tableLayoutGridCaptions = new System.Windows.Forms.TableLayoutPanel();
            this.lbDataFileCaption = new System.Windows.Forms.Label();
            this.lbModelCaption = new System.Windows.Forms.Label();
            this.tableLayoutButtons = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutButtonsTop = new System.Windows.Forms.TableLayoutPanel();
            this.btnLoad = new System.Windows.Forms.Button();
            this.cbModelType = new System.Windows.Forms.ComboBox();
            this.btnCancelCorresponding = new System.Windows.Forms.Button();
            this.btnCompareData = new System.Windows.Forms.Button();
            this.progBarCorespondingParts = new System.Windows.Forms.ProgressBar();
            this.btnSave = new System.Windows.Forms.Button();
            this.tableLayoutButtonsBottom = new System.Windows.Forms.TableLayoutPanel();
            this.btnSaveOrder = new System.Windows.Forms.Button();
            this.btnSaveAssembly = new System.Windows.Forms.Button();
            this.btnSaveWeight = new System.Windows.Forms.Button();
            this.tcDialogMenu = new System.Windows.Forms.TabControl();
            this.tabSettings = new System.Windows.Forms.TabPage();
            this.gbTests = new System.Windows.Forms.GroupBox();
            this.lbSeparator = new System.Windows.Forms.Label();
            this.lbCOGZ = new System.Windows.Forms.Label();
            this.lbCOGY = new System.Windows.Forms.Label();
            this.lbCOGX = new System.Windows.Forms.Label();
            this.tbTolerancCOGZ = new System.Windows.Forms.TextBox();
            this.cbIDType = new System.Windows.Forms.ComboBox();
            this.tbTolerancCOGY = new System.Windows.Forms.TextBox();
            this.lbID = new System.Windows.Forms.Label();
            this.tbTolerancCOGX = new System.Windows.Forms.TextBox();
            this.tbTopTolerance = new System.Windows.Forms.TextBox();
            this.lbOrderUDA = new System.Windows.Forms.Label();
            this.tbTolerancBottom = new System.Windows.Forms.TextBox();
            this.lbMaterial = new System.Windows.Forms.Label();
            this.lbTop = new System.Windows.Forms.Label();
            this.lbTopTolerance = new System.Windows.Forms.Label();
            this.lbBottom = new System.Windows.Forms.Label();
            this.lbBottomTolerance = new System.Windows.Forms.Label();
            this.lbCOG = new System.Windows.Forms.Label();
            this.lbCOGTolerance = new System.Windows.Forms.Label();
            this.cbTopCompare = new System.Windows.Forms.ComboBox();
            this.cbCOGCompare = new System.Windows.Forms.ComboBox();
            this.cbmaterialCompare = new System.Windows.Forms.ComboBox();
            this.cbBottomCompare = new System.Windows.Forms.ComboBox();
            this.cbOrderCompare = new System.Windows.Forms.ComboBox();
            this.btnDefaults = new System.Windows.Forms.Button();
            this.tableLayoutMain = new System.Windows.Forms.TableLayoutPanel();
            this.bw = new System.ComponentModel.BackgroundWorker();
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.tabAbout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LogoPictureBox)).BeginInit();
            this.tabMain.SuspendLayout();
            this.tableLayoutContent.SuspendLayout();
            this.tableLayoutOptions.SuspendLayout();
            this.tableLayoutWeightCaption.SuspendLayout();
            this.tableLayoutOrderCaption.SuspendLayout();
            this.tableLayoutAssemblyCaption.SuspendLayout();
            this.tableLayoutGrids.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGRWModel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGRWDataFile)).BeginInit();
            this.tableLayoutGridCaptions.SuspendLayout();
            this.tableLayoutButtons.SuspendLayout();
            this.tableLayoutButtonsTop.SuspendLayout();
            this.tableLayoutButtonsBottom.SuspendLayout();
            this.tcDialogMenu.SuspendLayout();
            this.tabSettings.SuspendLayout();
            this.gbTests.SuspendLayout();
            this.tableLayoutMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // saveLoad
            // 
            this.structuresExtender.SetAttributeName(this.saveLoad, null);
            this.structuresExtender.SetAttributeTypeName(this.saveLoad, null);
            this.saveLoad.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.structuresExtender.SetBindPropertyName(this.saveLoad, null);
            this.saveLoad.Dock = System.Windows.Forms.DockStyle.Top;
            this.saveLoad.HelpUrl = "";
            this.saveLoad.Location = new System.Drawing.Point(3, 3);
            this.saveLoad.Name = ResourceLoader.LookupString(6763);
            this.saveLoad.SaveAsText = "";
            this.saveLoad.Size = new System.Drawing.Size(1208, 24);
            this.saveLoad.TabIndex = 1;
            // 
            // tabAbout
            // 
            this.structuresExtender.SetAttributeName(this.tabAbout, null);
            this.structuresExtender.SetAttributeTypeName(this.tabAbout, null);
            this.structuresExtender.SetBindPropertyName(this.tabAbout, null);
            this.tabAbout.Controls.Add(this.lbVersion);
            this.tabAbout.Controls.Add(this.LogoPictureBox);
            this.tabAbout.Controls.Add(this.lbVersionInfo);
            this.tabAbout.Controls.Add(this.lbVersionCaption);
            this.tabAbout.Controls.Add(this.tbTSversion);
            this.tabAbout.Controls.Add(this.lbTSVersionCaption);
            this.tabAbout.Location = new System.Drawing.Point(4, 24);
            this.tabAbout.Name = ResourceLoader.LookupString(6813);
            this.tabAbout.Padding = new System.Windows.Forms.Padding(3);
            this.tabAbout.Size = new System.Drawing.Size(1200, 283);
            this.tabAbout.TabIndex = 1;
            this.tabAbout.Text = ResourceLoader.LookupString(6788);
            this.tabAbout.UseVisualStyleBackColor = true;
            // 
            // lbVersion
            // 
            this.structuresExtender.SetAttributeName(this.lbVersion, null);
            this.structuresExtender.SetAttributeTypeName(this.lbVersion, null);
            this.lbVersion.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lbVersion, null);
            this.lbVersion.Location = new System.Drawing.Point(333, 14);
            this.lbVersion.Name = ResourceLoader.LookupString(6793);
            this.lbVersion.Size = new System.Drawing.Size(0, 15);
            this.lbVersion.TabIndex = 11;
            // 
            // LogoPictureBox
            // 
            this.structuresExtender.SetAttributeName(this.LogoPictureBox, null);
            this.structuresExtender.SetAttributeTypeName(this.LogoPictureBox, null);
            this.structuresExtender.SetBindPropertyName(this.LogoPictureBox, null);
            this.LogoPictureBox.Image = ((System.Drawing.Image)(resources.GetObject(ResourceLoader.LookupString(6846))));
            this.LogoPictureBox.Location = new System.Drawing.Point(15, 30);
            this.LogoPictureBox.Name = ResourceLoader.LookupString(6824);
            this.LogoPictureBox.Size = new System.Drawing.Size(155, 155);
            this.LogoPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.LogoPictureBox.TabIndex = 10;
            this.LogoPictureBox.TabStop = false;
            // 
            // lbVersionInfo
            // 
            this.structuresExtender.SetAttributeName(this.lbVersionInfo, null);
            this.structuresExtender.SetAttributeTypeName(this.lbVersionInfo, null);
            this.lbVersionInfo.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lbVersionInfo, null);
            this.lbVersionInfo.Location = new System.Drawing.Point(239, 14);
            this.lbVersionInfo.Name = ResourceLoader.LookupString(6876);
            this.lbVersionInfo.Size = new System.Drawing.Size(69, 15);
            this.lbVersionInfo.TabIndex = 9;
            this.lbVersionInfo.Text = ResourceLoader.LookupString(6854);
            // 
            // lbVersionCaption
            // 
            this.structuresExtender.SetAttributeName(this.lbVersionCaption, null);
            this.structuresExtender.SetAttributeTypeName(this.lbVersionCaption, null);
            this.lbVersionCaption.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lbVersionCaption, null);
            this.lbVersionCaption.Location = new System.Drawing.Point(181, 14);
            this.lbVersionCaption.Name = ResourceLoader.LookupString(6859);
            this.lbVersionCaption.Size = new System.Drawing.Size(60, 15);
            this.lbVersionCaption.TabIndex = 8;
            this.lbVersionCaption.Text = ResourceLoader.LookupString(6899);
            // 
            // tbTSversion
            // 
            this.structuresExtender.SetAttributeName(this.tbTSversion, null);
            this.structuresExtender.SetAttributeTypeName(this.tbTSversion, null);
            this.tbTSversion.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.tbTSversion, null);
            this.tbTSversion.Location = new System.Drawing.Point(102, 14);
            this.tbTSversion.Name = ResourceLoader.LookupString(6885);
            this.tbTSversion.Size = new System.Drawing.Size(49, 15);
            this.tbTSversion.TabIndex = 7;
            this.tbTSversion.Text = ResourceLoader.LookupString(6888);
            // 
            // lbTSVersionCaption
            // 
            this.structuresExtender.SetAttributeName(this.lbTSVersionCaption, null);
            this.structuresExtender.SetAttributeTypeName(this.lbTSVersionCaption, null);
            this.lbTSVersionCaption.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lbTSVersionCaption, null);
            this.lbTSVersionCaption.Location = new System.Drawing.Point(32, 14);
            this.lbTSVersionCaption.Name = ResourceLoader.LookupString(6416);
            this.lbTSVersionCaption.Size = new System.Drawing.Size(75, 15);
            this.lbTSVersionCaption.TabIndex = 6;
            this.lbTSVersionCaption.Text = ResourceLoader.LookupString(6425);
            // 
            // tabMain
            // 
            this.structuresExtender.SetAttributeName(this.tabMain, null);
            this.structuresExtender.SetAttributeTypeName(this.tabMain, null);
            this.structuresExtender.SetBindPropertyName(this.tabMain, null);
            this.tabMain.Controls.Add(this.tableLayoutContent);
            this.tabMain.Location = new System.Drawing.Point(4, 24);
            this.tabMain.Name = ResourceLoader.LookupString(6412);
            this.tabMain.Padding = new System.Windows.Forms.Padding(3);
            this.tabMain.Size = new System.Drawing.Size(1200, 283);
            this.tabMain.TabIndex = 0;
            this.tabMain.Text = ResourceLoader.LookupString(6455);
            this.tabMain.UseVisualStyleBackColor = true;
            // 
            // tableLayoutContent
            // 
            this.structuresExtender.SetAttributeName(this.tableLayoutContent, null);
            this.structuresExtender.SetAttributeTypeName(this.tableLayoutContent, null);
            this.tableLayoutContent.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.structuresExtender.SetBindPropertyName(this.tableLayoutContent, null);
            this.tableLayoutContent.ColumnCount = 1;
            this.tableLayoutContent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutContent.Controls.Add(this.tableLayoutOptions, 0, 0);
            this.tableLayoutContent.Controls.Add(this.tableLayoutGrids, 0, 2);
            this.tableLayoutContent.Controls.Add(this.tableLayoutGridCaptions, 0, 1);
            this.tableLayoutContent.Controls.Add(this.tableLayoutButtons, 0, 3);
            this.tableLayoutContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutContent.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutContent.Name = ResourceLoader.LookupString(6447);
            this.tableLayoutContent.RowCount = 4;
            this.tableLayoutContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 76F));
            this.tableLayoutContent.Size = new System.Drawing.Size(1194, 277);
            this.tableLayoutContent.TabIndex = 21;
            // 
            // tableLayoutOptions
            // 
            this.structuresExtender.SetAttributeName(this.tableLayoutOptions, null);
            this.structuresExtender.SetAttributeTypeName(this.tableLayoutOptions, null);
            this.tableLayoutOptions.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.structuresExtender.SetBindPropertyName(this.tableLayoutOptions, null);
            this.tableLayoutOptions.ColumnCount = 8;
            this.tableLayoutOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 159F));
            this.tableLayoutOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tableLayoutOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tableLayoutOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tableLayoutOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 184F));
            this.tableLayoutOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tableLayoutOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutOptions.Controls.Add(this.tableLayoutWeightCaption, 3, 0);
            this.tableLayoutOptions.Controls.Add(this.ckbSelectAndZoom, 0, 0);
            this.tableLayoutOptions.Controls.Add(this.tbOrderUDA, 2, 0);
            this.tableLayoutOptions.Controls.Add(this.tbAssemblyUDA, 6, 0);
            this.tableLayoutOptions.Controls.Add(this.tableLayoutOrderCaption, 1, 0);
            this.tableLayoutOptions.Controls.Add(this.tableLayoutAssemblyCaption, 5, 0);
            this.tableLayoutOptions.Controls.Add(this.tbWeight, 4, 0);
            this.tableLayoutOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutOptions.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutOptions.Name = ResourceLoader.LookupString(6489);
            this.tableLayoutOptions.RowCount = 1;
            this.tableLayoutOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutOptions.Size = new System.Drawing.Size(1188, 26);
            this.tableLayoutOptions.TabIndex = 1;
            // 
            // tableLayoutWeightCaption
            // 
            this.structuresExtender.SetAttributeName(this.tableLayoutWeightCaption, null);
            this.structuresExtender.SetAttributeTypeName(this.tableLayoutWeightCaption, null);
            this.structuresExtender.SetBindPropertyName(this.tableLayoutWeightCaption, null);
            this.tableLayoutWeightCaption.ColumnCount = 1;
            this.tableLayoutWeightCaption.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutWeightCaption.Controls.Add(this.lbWeightCaption, 0, 0);
            this.tableLayoutWeightCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutWeightCaption.Location = new System.Drawing.Point(567, 3);
            this.tableLayoutWeightCaption.Name = ResourceLoader.LookupString(6475);
            this.tableLayoutWeightCaption.RowCount = 1;
            this.tableLayoutWeightCaption.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutWeightCaption.Size = new System.Drawing.Size(154, 20);
            this.tableLayoutWeightCaption.TabIndex = 3;
            // 
            // lbWeightCaption
            // 
            this.structuresExtender.SetAttributeName(this.lbWeightCaption, null);
            this.structuresExtender.SetAttributeTypeName(this.lbWeightCaption, null);
            this.lbWeightCaption.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lbWeightCaption, null);
            this.lbWeightCaption.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbWeightCaption.Font = new System.Drawing.Font(ResourceLoader.LookupString(6500), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbWeightCaption.Location = new System.Drawing.Point(18, 0);
            this.lbWeightCaption.Name = ResourceLoader.LookupString(6547);
            this.lbWeightCaption.Size = new System.Drawing.Size(133, 20);
            this.lbWeightCaption.TabIndex = 4;
            this.lbWeightCaption.Text = ResourceLoader.LookupString(6552);
            this.lbWeightCaption.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // ckbSelectAndZoom
            // 
            this.structuresExtender.SetAttributeName(this.ckbSelectAndZoom, ResourceLoader.LookupString(6580));
            this.structuresExtender.SetAttributeTypeName(this.ckbSelectAndZoom, ResourceLoader.LookupString(6579));
            this.ckbSelectAndZoom.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.ckbSelectAndZoom, ResourceLoader.LookupString(6587));
            this.ckbSelectAndZoom.Font = new System.Drawing.Font(ResourceLoader.LookupString(6500), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ckbSelectAndZoom.Location = new System.Drawing.Point(3, 3);
            this.ckbSelectAndZoom.Name = ResourceLoader.LookupString(6563);
            this.ckbSelectAndZoom.Size = new System.Drawing.Size(146, 19);
            this.ckbSelectAndZoom.TabIndex = 1;
            this.ckbSelectAndZoom.Text = ResourceLoader.LookupString(6614);
            this.ckbSelectAndZoom.UseVisualStyleBackColor = true;
            // 
            // tbOrderUDA
            // 
            this.structuresExtender.SetAttributeName(this.tbOrderUDA, ResourceLoader.LookupString(6594));
            this.structuresExtender.SetAttributeTypeName(this.tbOrderUDA, ResourceLoader.LookupString(6645));
            this.structuresExtender.SetBindPropertyName(this.tbOrderUDA, ResourceLoader.LookupString(6642));
            this.tbOrderUDA.Location = new System.Drawing.Point(437, 3);
            this.tbOrderUDA.Name = ResourceLoader.LookupString(6649);
            this.tbOrderUDA.Size = new System.Drawing.Size(120, 21);
            this.tbOrderUDA.TabIndex = 2;
            // 
            // tbAssemblyUDA
            // 
            this.structuresExtender.SetAttributeName(this.tbAssemblyUDA, ResourceLoader.LookupString(6634));
            this.structuresExtender.SetAttributeTypeName(this.tbAssemblyUDA, ResourceLoader.LookupString(6645));
            this.structuresExtender.SetBindPropertyName(this.tbAssemblyUDA, ResourceLoader.LookupString(6642));
            this.tbAssemblyUDA.Location = new System.Drawing.Point(1041, 3);
            this.tbAssemblyUDA.Name = ResourceLoader.LookupString(6171);
            this.tbAssemblyUDA.Size = new System.Drawing.Size(124, 21);
            this.tbAssemblyUDA.TabIndex = 4;
            // 
            // tableLayoutOrderCaption
            // 
            this.structuresExtender.SetAttributeName(this.tableLayoutOrderCaption, null);
            this.structuresExtender.SetAttributeTypeName(this.tableLayoutOrderCaption, null);
            this.structuresExtender.SetBindPropertyName(this.tableLayoutOrderCaption, null);
            this.tableLayoutOrderCaption.ColumnCount = 1;
            this.tableLayoutOrderCaption.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutOrderCaption.Controls.Add(this.lbOrderUDACaption, 0, 0);
            this.tableLayoutOrderCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutOrderCaption.Location = new System.Drawing.Point(278, 3);
            this.tableLayoutOrderCaption.Name = ResourceLoader.LookupString(6154);
            this.tableLayoutOrderCaption.RowCount = 1;
            this.tableLayoutOrderCaption.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutOrderCaption.Size = new System.Drawing.Size(153, 20);
            this.tableLayoutOrderCaption.TabIndex = 22;
            // 
            // lbOrderUDACaption
            // 
            this.structuresExtender.SetAttributeName(this.lbOrderUDACaption, null);
            this.structuresExtender.SetAttributeTypeName(this.lbOrderUDACaption, null);
            this.lbOrderUDACaption.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lbOrderUDACaption, null);
            this.lbOrderUDACaption.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbOrderUDACaption.Font = new System.Drawing.Font(ResourceLoader.LookupString(6500), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbOrderUDACaption.Location = new System.Drawing.Point(5, 0);
            this.lbOrderUDACaption.Name = ResourceLoader.LookupString(6180);
            this.lbOrderUDACaption.Size = new System.Drawing.Size(145, 20);
            this.lbOrderUDACaption.TabIndex = 4;
            this.lbOrderUDACaption.Text = ResourceLoader.LookupString(6189);
            this.lbOrderUDACaption.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tableLayoutAssemblyCaption
            // 
            this.structuresExtender.SetAttributeName(this.tableLayoutAssemblyCaption, null);
            this.structuresExtender.SetAttributeTypeName(this.tableLayoutAssemblyCaption, null);
            this.structuresExtender.SetBindPropertyName(this.tableLayoutAssemblyCaption, null);
            this.tableLayoutAssemblyCaption.ColumnCount = 1;
            this.tableLayoutAssemblyCaption.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutAssemblyCaption.Controls.Add(this.lbAssemblyUDACaption, 0, 0);
            this.tableLayoutAssemblyCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutAssemblyCaption.Location = new System.Drawing.Point(857, 3);
            this.tableLayoutAssemblyCaption.Name = ResourceLoader.LookupString(6235);
            this.tableLayoutAssemblyCaption.RowCount = 1;
            this.tableLayoutAssemblyCaption.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutAssemblyCaption.Size = new System.Drawing.Size(178, 20);
            this.tableLayoutAssemblyCaption.TabIndex = 23;
            // 
            // lbAssemblyUDACaption
            // 
            this.structuresExtender.SetAttributeName(this.lbAssemblyUDACaption, null);
            this.structuresExtender.SetAttributeTypeName(this.lbAssemblyUDACaption, null);
            this.lbAssemblyUDACaption.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lbAssemblyUDACaption, null);
            this.lbAssemblyUDACaption.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbAssemblyUDACaption.Font = new System.Drawing.Font(ResourceLoader.LookupString(6500), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbAssemblyUDACaption.Location = new System.Drawing.Point(3, 0);
            this.lbAssemblyUDACaption.Name = ResourceLoader.LookupString(6260);
            this.lbAssemblyUDACaption.Size = new System.Drawing.Size(172, 20);
            this.lbAssemblyUDACaption.TabIndex = 2;
            this.lbAssemblyUDACaption.Text = ResourceLoader.LookupString(6269);
            this.lbAssemblyUDACaption.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tbWeight
            // 
            this.structuresExtender.SetAttributeName(this.tbWeight, ResourceLoader.LookupString(6295));
            this.structuresExtender.SetAttributeTypeName(this.tbWeight, ResourceLoader.LookupString(6645));
            this.structuresExtender.SetBindPropertyName(this.tbWeight, ResourceLoader.LookupString(6642));
            this.tbWeight.Location = new System.Drawing.Point(727, 3);
            this.tbWeight.Name = ResourceLoader.LookupString(6297);
            this.tbWeight.Size = new System.Drawing.Size(120, 21);
            this.tbWeight.TabIndex = 3;
            // 
            // tableLayoutGrids
            // 
            this.structuresExtender.SetAttributeName(this.tableLayoutGrids, null);
            this.structuresExtender.SetAttributeTypeName(this.tableLayoutGrids, null);
            this.structuresExtender.SetBindPropertyName(this.tableLayoutGrids, null);
            this.tableLayoutGrids.ColumnCount = 2;
            this.tableLayoutGrids.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutGrids.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutGrids.Controls.Add(this.dataGRWModel, 0, 0);
            this.tableLayoutGrids.Controls.Add(this.dataGRWDataFile, 0, 0);
            this.tableLayoutGrids.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutGrids.Location = new System.Drawing.Point(3, 60);
            this.tableLayoutGrids.Name = ResourceLoader.LookupString(6280);
            this.tableLayoutGrids.RowCount = 1;
            this.tableLayoutGrids.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutGrids.Size = new System.Drawing.Size(1188, 138);
            this.tableLayoutGrids.TabIndex = 23;
            // 
            // dataGRWModel
            // 
            this.dataGRWModel.AllowUserToAddRows = false;
            this.dataGRWModel.AllowUserToDeleteRows = false;
            this.dataGRWModel.AllowUserToResizeRows = false;
            this.structuresExtender.SetAttributeName(this.dataGRWModel, null);
            this.structuresExtender.SetAttributeTypeName(this.dataGRWModel, null);
            this.structuresExtender.SetBindPropertyName(this.dataGRWModel, null);
            this.dataGRWModel.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Order_Model,
            this.ID_Model,
            this.AssemblyPosition_Model,
            this.PartAssembly_Model,
            this.Name_Model,
            this.Selection_Model,
            this.Class_Model,
            this.BottomLevel_Model,
            this.TopLevel_Model,
            this.COGX_Model,
            this.COGY_Model,
            this.COGZ_Model,
            this.Material_Model,
            this.Weight_Model});
            this.dataGRWModel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGRWModel.Location = new System.Drawing.Point(597, 3);
            this.dataGRWModel.Name = ResourceLoader.LookupString(6330);
            this.dataGRWModel.ReadOnly = true;
            this.dataGRWModel.RowHeadersVisible = false;
            this.dataGRWModel.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGRWModel.Size = new System.Drawing.Size(588, 132);
            this.dataGRWModel.TabIndex = 2;
            this.dataGRWModel.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGRWModel_CellClick);
            this.dataGRWModel.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGRWModel_ColumnHeaderMouseClick);
            this.dataGRWModel.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dataGRWModel_Scroll);
            this.dataGRWModel.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dataGRWModel_KeyUp);
            this.dataGRWModel.MouseCaptureChanged += new System.EventHandler(this.dataGRWModel_MouseCaptureChanged);
            // 
            // Order_Model
            // 
            this.Order_Model.HeaderText = ResourceLoader.LookupString(6353);
            this.Order_Model.Name = "Order_Model";
            this.Order_Model.ReadOnly = true;
            this.Order_Model.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.Order_Model.Width = 45;
            // 
            // ID_Model
            // 
            this.ID_Model.HeaderText = ResourceLoader.LookupString(6398);
            this.ID_Model.Name = "ID_Model";
            this.ID_Model.ReadOnly = true;
            this.ID_Model.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.ID_Model.Width = 45;
            // 
            // AssemblyPosition_Model
            // 
            this.AssemblyPosition_Model.HeaderText = ResourceLoader.LookupString(7961);
            this.AssemblyPosition_Model.Name = "AssemblyPosition_Model";
            this.AssemblyPosition_Model.ReadOnly = true;
            this.AssemblyPosition_Model.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.AssemblyPosition_Model.Width = 45;
            // 
            // PartAssembly_Model
            // 
            this.PartAssembly_Model.HeaderText = ResourceLoader.LookupString(8031);
            this.PartAssembly_Model.Name = "PartAssembly_Model";
            this.PartAssembly_Model.ReadOnly = true;
            this.PartAssembly_Model.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.PartAssembly_Model.Width = 45;
            // 
            // Name_Model
            // 
            this.Name_Model.HeaderText = ResourceLoader.LookupString(8085);
            this.Name_Model.Name = "Name_Model";
            this.Name_Model.ReadOnly = true;
            this.Name_Model.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.Name_Model.Width = 45;
            // 
            // Selection_Model
            // 
            this.Selection_Model.HeaderText = ResourceLoader.LookupString(8112);
            this.Selection_Model.Name = "Selection_Model";
            this.Selection_Model.ReadOnly = true;
            this.Selection_Model.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.Selection_Model.Width = 45;
            // 
            // Class_Model
            // 
            this.Class_Model.HeaderText = ResourceLoader.LookupString(8133);
            this.Class_Model.Name = "Class_Model";
            this.Class_Model.ReadOnly = true;
            this.Class_Model.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.Class_Model.Width = 45;
            // 
            // BottomLevel_Model
            // 
            this.BottomLevel_Model.HeaderText = ResourceLoader.LookupString(8162);
            this.BottomLevel_Model.Name = "BottomLevel_Model";
            this.BottomLevel_Model.ReadOnly = true;
            this.BottomLevel_Model.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.BottomLevel_Model.Width = 45;
            // 
            // TopLevel_Model
            // 
            this.TopLevel_Model.HeaderText = ResourceLoader.LookupString(7742);
            this.TopLevel_Model.Name = "TopLevel_Model";
            this.TopLevel_Model.ReadOnly = true;
            this.TopLevel_Model.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.TopLevel_Model.Width = 45;
            // 
            // COGX_Model
            // 
            this.COGX_Model.HeaderText = ResourceLoader.LookupString(7756);
            this.COGX_Model.Name = "COGX_Model";
            this.COGX_Model.ReadOnly = true;
            this.COGX_Model.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.COGX_Model.Width = 45;
            // 
            // COGY_Model
            // 
            this.COGY_Model.HeaderText = ResourceLoader.LookupString(7786);
            this.COGY_Model.Name = "COGY_Model";
            this.COGY_Model.ReadOnly = true;
            this.COGY_Model.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.COGY_Model.Width = 45;
            // 
            // COGZ_Model
            // 
            this.COGZ_Model.HeaderText = ResourceLoader.LookupString(7856);
            this.COGZ_Model.Name = "COGZ_Model";
            this.COGZ_Model.ReadOnly = true;
            this.COGZ_Model.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.COGZ_Model.Width = 45;
            // 
            // Material_Model
            // 
            this.Material_Model.HeaderText = ResourceLoader.LookupString(7902);
            this.Material_Model.Name = "Material_Model";
            this.Material_Model.ReadOnly = true;
            this.Material_Model.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.Material_Model.Width = 45;
            // 
            // Weight_Model
            // 
            this.Weight_Model.HeaderText = ResourceLoader.LookupString(7906);
            this.Weight_Model.Name = "Weight_Model";
            this.Weight_Model.ReadOnly = true;
            this.Weight_Model.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // dataGRWDataFile
            // 
            this.dataGRWDataFile.AllowUserToAddRows = false;
            this.dataGRWDataFile.AllowUserToDeleteRows = false;
            this.dataGRWDataFile.AllowUserToResizeRows = false;
            this.structuresExtender.SetAttributeName(this.dataGRWDataFile, null);
            this.structuresExtender.SetAttributeTypeName(this.dataGRWDataFile, null);
            this.structuresExtender.SetBindPropertyName(this.dataGRWDataFile, null);
            this.dataGRWDataFile.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Order_DataFile,
            this.ID_DataFile,
            this.AssemblyPosition_DataFile,
            this.PartAssembly_DataFile,
            this.Name_DataFile,
            this.Selection_DataFile,
            this.Class_DataFile,
            this.BottomLevel_DataFile,
            this.TopLevel_DataFile,
            this.COGX_DataFile,
            this.COGY_DataFile,
            this.COGZ_DataFile,
            this.Material_DataFile,
            this.Weight_DataFile});
            this.dataGRWDataFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGRWDataFile.Location = new System.Drawing.Point(3, 3);
            this.dataGRWDataFile.Name = ResourceLoader.LookupString(7477);
            this.dataGRWDataFile.ReadOnly = true;
            this.dataGRWDataFile.RowHeadersVisible = false;
            this.dataGRWDataFile.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGRWDataFile.Size = new System.Drawing.Size(588, 132);
            this.dataGRWDataFile.TabIndex = 1;
            this.dataGRWDataFile.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGRWDataFile_CellClick);
            this.dataGRWDataFile.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGRWDataFile_ColumnHeaderMouseClick);
            this.dataGRWDataFile.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dataGRWDataFile_Scroll);
            this.dataGRWDataFile.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dataGRWDataFile_KeyUp);
            this.dataGRWDataFile.MouseCaptureChanged += new System.EventHandler(this.dataGRWDataFile_MouseCaptureChanged);
            // 
            // Order_DataFile
            // 
            this.Order_DataFile.HeaderText = ResourceLoader.LookupString(6353);
            this.Order_DataFile.Name = "Order_DataFile";
            this.Order_DataFile.ReadOnly = true;
            this.Order_DataFile.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.Order_DataFile.Width = 42;
            // 
            // ID_DataFile
            // 
            this.ID_DataFile.HeaderText = ResourceLoader.LookupString(6398);
            this.ID_DataFile.Name = "ID_DataFile";
            this.ID_DataFile.ReadOnly = true;
            this.ID_DataFile.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.ID_DataFile.Width = 42;
            // 
            // AssemblyPosition_DataFile
            // 
            this.AssemblyPosition_DataFile.HeaderText = ResourceLoader.LookupString(7961);
            this.AssemblyPosition_DataFile.Name = "AssemblyPosition_DataFile";
            this.AssemblyPosition_DataFile.ReadOnly = true;
            this.AssemblyPosition_DataFile.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.AssemblyPosition_DataFile.Width = 41;
            // 
            // PartAssembly_DataFile
            // 
            this.PartAssembly_DataFile.HeaderText = ResourceLoader.LookupString(8031);
            this.PartAssembly_DataFile.Name = "PartAssembly_DataFile";
            this.PartAssembly_DataFile.ReadOnly = true;
            this.PartAssembly_DataFile.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.PartAssembly_DataFile.Width = 42;
            // 
            // Name_DataFile
            // 
            this.Name_DataFile.HeaderText = ResourceLoader.LookupString(8085);
            this.Name_DataFile.Name = "Name_DataFile";
            this.Name_DataFile.ReadOnly = true;
            this.Name_DataFile.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.Name_DataFile.Width = 42;
            // 
            // Selection_DataFile
            // 
            this.Selection_DataFile.HeaderText = ResourceLoader.LookupString(8112);
            this.Selection_DataFile.Name = "Selection_DataFile";
            this.Selection_DataFile.ReadOnly = true;
            this.Selection_DataFile.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.Selection_DataFile.Width = 42;
            // 
            // Class_DataFile
            // 
            this.Class_DataFile.HeaderText = ResourceLoader.LookupString(8133);
            this.Class_DataFile.Name = "Class_DataFile";
            this.Class_DataFile.ReadOnly = true;
            this.Class_DataFile.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.Class_DataFile.Width = 41;
            // 
            // BottomLevel_DataFile
            // 
            this.BottomLevel_DataFile.HeaderText = ResourceLoader.LookupString(8162);
            this.BottomLevel_DataFile.Name = "BottomLevel_DataFile";
            this.BottomLevel_DataFile.ReadOnly = true;
            this.BottomLevel_DataFile.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.BottomLevel_DataFile.Width = 42;
            // 
            // TopLevel_DataFile
            // 
            this.TopLevel_DataFile.HeaderText = ResourceLoader.LookupString(7742);
            this.TopLevel_DataFile.Name = "TopLevel_DataFile";
            this.TopLevel_DataFile.ReadOnly = true;
            this.TopLevel_DataFile.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.TopLevel_DataFile.Width = 42;
            // 
            // COGX_DataFile
            // 
            this.COGX_DataFile.HeaderText = ResourceLoader.LookupString(7756);
            this.COGX_DataFile.Name = "COGX_DataFile";
            this.COGX_DataFile.ReadOnly = true;
            this.COGX_DataFile.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.COGX_DataFile.Width = 42;
            // 
            // COGY_DataFile
            // 
            this.COGY_DataFile.HeaderText = ResourceLoader.LookupString(7786);
            this.COGY_DataFile.Name = "COGY_DataFile";
            this.COGY_DataFile.ReadOnly = true;
            this.COGY_DataFile.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.COGY_DataFile.Width = 42;
            // 
            // COGZ_DataFile
            // 
            this.COGZ_DataFile.HeaderText = ResourceLoader.LookupString(7856);
            this.COGZ_DataFile.Name = "COGZ_DataFile";
            this.COGZ_DataFile.ReadOnly = true;
            this.COGZ_DataFile.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.COGZ_DataFile.Width = 41;
            // 
            // Material_DataFile
            // 
            this.Material_DataFile.HeaderText = ResourceLoader.LookupString(7902);
            this.Material_DataFile.Name = "Material_DataFile";
            this.Material_DataFile.ReadOnly = true;
            this.Material_DataFile.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.Material_DataFile.Width = 42;
            // 
            // Weight_DataFile
            // 
            this.Weight_DataFile.HeaderText = ResourceLoader.LookupString(7906);
            this.Weight_DataFile.Name = "Weight_DataFile";
            this.Weight_DataFile.ReadOnly = true;
            this.Weight_DataFile.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // tableLayoutGridCaptions
            // 
            this.structuresExtender.SetAttributeName(this.tableLayoutGridCaptions, null);
            this.structuresExtender.SetAttributeTypeName(this.tableLayoutGridCaptions, null);
            this.structuresExtender.SetBindPropertyName(this.tableLayoutGridCaptions, null);
            this.tableLayoutGridCaptions.ColumnCount = 4;
            this.tableLayoutGridCaptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 224F));
            this.tableLayoutGridCaptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutGridCaptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 229F));
            this.tableLayoutGridCaptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutGridCaptions.Controls.Add(this.lbDataFileCaption, 0, 0);
            this.tableLayoutGridCaptions.Controls.Add(this.lbModelCaption, 2, 0);
            this.tableLayoutGridCaptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutGridCaptions.Location = new System.Drawing.Point(3, 35);
            this.tableLayoutGridCaptions.Name = ResourceLoader.LookupString(7287);
            this.tableLayoutGridCaptions.RowCount = 1;
            this.tableLayoutGridCaptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutGridCaptions.Size = new System.Drawing.Size(1188, 19);
            this.tableLayoutGridCaptions.TabIndex = 24;
            // 
            // lbDataFileCaption
            // 
            this.structuresExtender.SetAttributeName(this.lbDataFileCaption, null);
            this.structuresExtender.SetAttributeTypeName(this.lbDataFileCaption, null);
            this.lbDataFileCaption.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lbDataFileCaption, null);
            this.lbDataFileCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbDataFileCaption.Font = new System.Drawing.Font(ResourceLoader.LookupString(6500), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbDataFileCaption.Location = new System.Drawing.Point(3, 0);
            this.lbDataFileCaption.Name = ResourceLoader.LookupString(7265);
            this.lbDataFileCaption.Size = new System.Drawing.Size(218, 16);
            this.lbDataFileCaption.TabIndex = 2;
            this.lbDataFileCaption.Text = ResourceLoader.LookupString(7278);
            // 
            // lbModelCaption
            // 
            this.structuresExtender.SetAttributeName(this.lbModelCaption, null);
            this.structuresExtender.SetAttributeTypeName(this.lbModelCaption, null);
            this.lbModelCaption.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lbModelCaption, null);
            this.lbModelCaption.Font = new System.Drawing.Font(ResourceLoader.LookupString(6500), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbModelCaption.Location = new System.Drawing.Point(594, 0);
            this.lbModelCaption.Name = ResourceLoader.LookupString(7327);
            this.lbModelCaption.Size = new System.Drawing.Size(222, 16);
            this.lbModelCaption.TabIndex = 1;
            this.lbModelCaption.Text = ResourceLoader.LookupString(7300);
            // 
            // tableLayoutButtons
            // 
            this.structuresExtender.SetAttributeName(this.tableLayoutButtons, null);
            this.structuresExtender.SetAttributeTypeName(this.tableLayoutButtons, null);
            this.structuresExtender.SetBindPropertyName(this.tableLayoutButtons, null);
            this.tableLayoutButtons.ColumnCount = 1;
            this.tableLayoutButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutButtons.Controls.Add(this.tableLayoutButtonsTop, 0, 0);
            this.tableLayoutButtons.Controls.Add(this.tableLayoutButtonsBottom, 0, 1);
            this.tableLayoutButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutButtons.Location = new System.Drawing.Point(3, 204);
            this.tableLayoutButtons.Name = ResourceLoader.LookupString(7335);
            this.tableLayoutButtons.RowCount = 2;
            this.tableLayoutButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutButtons.Size = new System.Drawing.Size(1188, 70);
            this.tableLayoutButtons.TabIndex = 25;
            // 
            // tableLayoutButtonsTop
            // 
            this.structuresExtender.SetAttributeName(this.tableLayoutButtonsTop, null);
            this.structuresExtender.SetAttributeTypeName(this.tableLayoutButtonsTop, null);
            this.structuresExtender.SetBindPropertyName(this.tableLayoutButtonsTop, null);
            this.tableLayoutButtonsTop.ColumnCount = 6;
            this.tableLayoutButtonsTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutButtonsTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutButtonsTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutButtonsTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 252F));
            this.tableLayoutButtonsTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableLayoutButtonsTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 153F));
            this.tableLayoutButtonsTop.Controls.Add(this.btnLoad, 0, 0);
            this.tableLayoutButtonsTop.Controls.Add(this.cbModelType, 4, 0);
            this.tableLayoutButtonsTop.Controls.Add(this.btnCancelCorresponding, 2, 0);
            this.tableLayoutButtonsTop.Controls.Add(this.btnCompareData, 3, 0);
            this.tableLayoutButtonsTop.Controls.Add(this.progBarCorespondingParts, 1, 0);
            this.tableLayoutButtonsTop.Controls.Add(this.btnSave, 5, 0);
            this.tableLayoutButtonsTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutButtonsTop.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutButtonsTop.Name = ResourceLoader.LookupString(7377);
            this.tableLayoutButtonsTop.RowCount = 1;
            this.tableLayoutButtonsTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutButtonsTop.Size = new System.Drawing.Size(1182, 29);
            this.tableLayoutButtonsTop.TabIndex = 0;
            // 
            // btnLoad
            // 
            this.structuresExtender.SetAttributeName(this.btnLoad, null);
            this.structuresExtender.SetAttributeTypeName(this.btnLoad, null);
            this.structuresExtender.SetBindPropertyName(this.btnLoad, null);
            this.btnLoad.Location = new System.Drawing.Point(3, 3);
            this.btnLoad.Name = ResourceLoader.LookupString(7363);
            this.btnLoad.Size = new System.Drawing.Size(144, 23);
            this.btnLoad.TabIndex = 1;
            this.btnLoad.Text = ResourceLoader.LookupString(7420);
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Click += new System.EventHandler(this.Load_Click);
            // 
            // cbModelType
            // 
            this.structuresExtender.SetAttributeName(this.cbModelType, ResourceLoader.LookupString(7400));
            this.structuresExtender.SetAttributeTypeName(this.cbModelType, ResourceLoader.LookupString(787));
            this.structuresExtender.SetBindPropertyName(this.cbModelType, ResourceLoader.LookupString(795));
            this.cbModelType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbModelType.FormattingEnabled = true;
            this.cbModelType.Items.AddRange(new object[] {
            ResourceLoader.LookupString(777),
            ResourceLoader.LookupString(805)});
            this.cbModelType.Location = new System.Drawing.Point(812, 3);
            this.cbModelType.Name = ResourceLoader.LookupString(860);
            this.cbModelType.Size = new System.Drawing.Size(131, 23);
            this.cbModelType.TabIndex = 4;
            // 
            // btnCancelCorresponding
            // 
            this.structuresExtender.SetAttributeName(this.btnCancelCorresponding, null);
            this.structuresExtender.SetAttributeTypeName(this.btnCancelCorresponding, null);
            this.structuresExtender.SetBindPropertyName(this.btnCancelCorresponding, null);
            this.btnCancelCorresponding.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnCancelCorresponding.Location = new System.Drawing.Point(466, 3);
            this.btnCancelCorresponding.Name = ResourceLoader.LookupString(847);
            this.btnCancelCorresponding.Size = new System.Drawing.Size(88, 23);
            this.btnCancelCorresponding.TabIndex = 2;
            this.btnCancelCorresponding.Text = ResourceLoader.LookupString(880);
            this.btnCancelCorresponding.UseVisualStyleBackColor = true;
            this.btnCancelCorresponding.Visible = false;
            this.btnCancelCorresponding.Click += new System.EventHandler(this.btnCancelCorresponding_Click);
            // 
            // btnCompareData
            // 
            this.structuresExtender.SetAttributeName(this.btnCompareData, null);
            this.structuresExtender.SetAttributeTypeName(this.btnCompareData, null);
            this.structuresExtender.SetBindPropertyName(this.btnCompareData, null);
            this.btnCompareData.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnCompareData.Location = new System.Drawing.Point(584, 3);
            this.btnCompareData.Name = ResourceLoader.LookupString(890);
            this.btnCompareData.Size = new System.Drawing.Size(222, 23);
            this.btnCompareData.TabIndex = 3;
            this.btnCompareData.Text = ResourceLoader.LookupString(920);
            this.btnCompareData.UseVisualStyleBackColor = true;
            this.btnCompareData.Click += new System.EventHandler(this.btnCompareData_Click);
            // 
            // progBarCorespondingParts
            // 
            this.structuresExtender.SetAttributeName(this.progBarCorespondingParts, null);
            this.structuresExtender.SetAttributeTypeName(this.progBarCorespondingParts, null);
            this.structuresExtender.SetBindPropertyName(this.progBarCorespondingParts, null);
            this.progBarCorespondingParts.Dock = System.Windows.Forms.DockStyle.Top;
            this.progBarCorespondingParts.Location = new System.Drawing.Point(153, 3);
            this.progBarCorespondingParts.Name = ResourceLoader.LookupString(933);
            this.progBarCorespondingParts.Size = new System.Drawing.Size(307, 22);
            this.progBarCorespondingParts.TabIndex = 36;
            this.progBarCorespondingParts.Visible = false;
            // 
            // btnSave
            // 
            this.structuresExtender.SetAttributeName(this.btnSave, null);
            this.structuresExtender.SetAttributeTypeName(this.btnSave, null);
            this.structuresExtender.SetBindPropertyName(this.btnSave, null);
            this.btnSave.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSave.Location = new System.Drawing.Point(1042, 3);
            this.btnSave.Name = ResourceLoader.LookupString(983);
            this.btnSave.Size = new System.Drawing.Size(137, 23);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = ResourceLoader.LookupString(960);
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.other_Click);
            // 
            // tableLayoutButtonsBottom
            // 
            this.structuresExtender.SetAttributeName(this.tableLayoutButtonsBottom, null);
            this.structuresExtender.SetAttributeTypeName(this.tableLayoutButtonsBottom, null);
            this.structuresExtender.SetBindPropertyName(this.tableLayoutButtonsBottom, null);
            this.tableLayoutButtonsBottom.ColumnCount = 4;
            this.tableLayoutButtonsBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutButtonsBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 258F));
            this.tableLayoutButtonsBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutButtonsBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 103F));
            this.tableLayoutButtonsBottom.Controls.Add(this.btnSaveOrder, 0, 0);
            this.tableLayoutButtonsBottom.Controls.Add(this.btnSaveAssembly, 1, 0);
            this.tableLayoutButtonsBottom.Controls.Add(this.btnSaveWeight, 2, 0);
            this.tableLayoutButtonsBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutButtonsBottom.Location = new System.Drawing.Point(3, 38);
            this.tableLayoutButtonsBottom.Name = ResourceLoader.LookupString(1020);
            this.tableLayoutButtonsBottom.RowCount = 1;
            this.tableLayoutButtonsBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50.84746F));
            this.tableLayoutButtonsBottom.Size = new System.Drawing.Size(1182, 29);
            this.tableLayoutButtonsBottom.TabIndex = 1;
            // 
            // btnSaveOrder
            // 
            this.structuresExtender.SetAttributeName(this.btnSaveOrder, null);
            this.structuresExtender.SetAttributeTypeName(this.btnSaveOrder, null);
            this.structuresExtender.SetBindPropertyName(this.btnSaveOrder, null);
            this.btnSaveOrder.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSaveOrder.Location = new System.Drawing.Point(247, 3);
            this.btnSaveOrder.Name = ResourceLoader.LookupString(1006);
            this.btnSaveOrder.Size = new System.Drawing.Size(242, 23);
            this.btnSaveOrder.TabIndex = 6;
            this.btnSaveOrder.Text = ResourceLoader.LookupString(518);
            this.btnSaveOrder.UseVisualStyleBackColor = true;
            this.btnSaveOrder.Click += new System.EventHandler(this.btnSaveOrder_Click);
            // 
            // btnSaveAssembly
            // 
            this.structuresExtender.SetAttributeName(this.btnSaveAssembly, null);
            this.structuresExtender.SetAttributeTypeName(this.btnSaveAssembly, null);
            this.structuresExtender.SetBindPropertyName(this.btnSaveAssembly, null);
            this.btnSaveAssembly.Location = new System.Drawing.Point(495, 3);
            this.btnSaveAssembly.Name = ResourceLoader.LookupString(571);
            this.btnSaveAssembly.Size = new System.Drawing.Size(242, 23);
            this.btnSaveAssembly.TabIndex = 7;
            this.btnSaveAssembly.Text = ResourceLoader.LookupString(592);
            this.btnSaveAssembly.UseVisualStyleBackColor = true;
            this.btnSaveAssembly.Click += new System.EventHandler(this.btnSaveAssembly_Click);
            // 
            // btnSaveWeight
            // 
            this.structuresExtender.SetAttributeName(this.btnSaveWeight, null);
            this.structuresExtender.SetAttributeTypeName(this.btnSaveWeight, null);
            this.structuresExtender.SetBindPropertyName(this.btnSaveWeight, null);
            this.btnSaveWeight.Location = new System.Drawing.Point(753, 3);
            this.btnSaveWeight.Name = ResourceLoader.LookupString(586);
            this.btnSaveWeight.Size = new System.Drawing.Size(242, 23);
            this.btnSaveWeight.TabIndex = 8;
            this.btnSaveWeight.Text = ResourceLoader.LookupString(609);
            this.btnSaveWeight.UseVisualStyleBackColor = true;
            this.btnSaveWeight.Click += new System.EventHandler(this.btnSaveWeight_Click);
            // 
            // tcDialogMenu
            // 
            this.structuresExtender.SetAttributeName(this.tcDialogMenu, null);
            this.structuresExtender.SetAttributeTypeName(this.tcDialogMenu, null);
            this.structuresExtender.SetBindPropertyName(this.tcDialogMenu, null);
            this.tcDialogMenu.Controls.Add(this.tabMain);
            this.tcDialogMenu.Controls.Add(this.tabSettings);
            this.tcDialogMenu.Controls.Add(this.tabAbout);
            this.tcDialogMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcDialogMenu.Font = new System.Drawing.Font(ResourceLoader.LookupString(6500), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tcDialogMenu.Location = new System.Drawing.Point(3, 33);
            this.tcDialogMenu.Name = ResourceLoader.LookupString(664);
            this.tcDialogMenu.SelectedIndex = 0;
            this.tcDialogMenu.Size = new System.Drawing.Size(1208, 311);
            this.tcDialogMenu.TabIndex = 2;
            // 
            // tabSettings
            // 
            this.structuresExtender.SetAttributeName(this.tabSettings, null);
            this.structuresExtender.SetAttributeTypeName(this.tabSettings, null);
            this.structuresExtender.SetBindPropertyName(this.tabSettings, null);
            this.tabSettings.Controls.Add(this.gbTests);
            this.tabSettings.Controls.Add(this.btnDefaults);
            this.tabSettings.Location = new System.Drawing.Point(4, 24);
            this.tabSettings.Name = ResourceLoader.LookupString(652);
            this.tabSettings.Padding = new System.Windows.Forms.Padding(3);
            this.tabSettings.Size = new System.Drawing.Size(1200, 283);
            this.tabSettings.TabIndex = 2;
            this.tabSettings.Text = ResourceLoader.LookupString(695);
            this.tabSettings.UseVisualStyleBackColor = true;
            // 
            // gbTests
            // 
            this.structuresExtender.SetAttributeName(this.gbTests, null);
            this.structuresExtender.SetAttributeTypeName(this.gbTests, null);
            this.structuresExtender.SetBindPropertyName(this.gbTests, null);
            this.gbTests.Controls.Add(this.lbSeparator);
            this.gbTests.Controls.Add(this.lbCOGZ);
            this.gbTests.Controls.Add(this.lbCOGY);
            this.gbTests.Controls.Add(this.lbCOGX);
            this.gbTests.Controls.Add(this.tbTolerancCOGZ);
            this.gbTests.Controls.Add(this.cbIDType);
            this.gbTests.Controls.Add(this.tbTolerancCOGY);
            this.gbTests.Controls.Add(this.lbID);
            this.gbTests.Controls.Add(this.tbTolerancCOGX);
            this.gbTests.Controls.Add(this.tbTopTolerance);
            this.gbTests.Controls.Add(this.lbOrderUDA);
            this.gbTests.Controls.Add(this.tbTolerancBottom);
            this.gbTests.Controls.Add(this.lbMaterial);
            this.gbTests.Controls.Add(this.lbTop);
            this.gbTests.Controls.Add(this.lbTopTolerance);
            this.gbTests.Controls.Add(this.lbBottom);
            this.gbTests.Controls.Add(this.lbBottomTolerance);
            this.gbTests.Controls.Add(this.lbCOG);
            this.gbTests.Controls.Add(this.lbCOGTolerance);
            this.gbTests.Controls.Add(this.cbTopCompare);
            this.gbTests.Controls.Add(this.cbCOGCompare);
            this.gbTests.Controls.Add(this.cbmaterialCompare);
            this.gbTests.Controls.Add(this.cbBottomCompare);
            this.gbTests.Controls.Add(this.cbOrderCompare);
            this.gbTests.Location = new System.Drawing.Point(15, 7);
            this.gbTests.Name = ResourceLoader.LookupString(677);
            this.gbTests.Size = new System.Drawing.Size(951, 234);
            this.gbTests.TabIndex = 1;
            this.gbTests.TabStop = false;
            this.gbTests.Text = ResourceLoader.LookupString(687);
            // 
            // lbSeparator
            // 
            this.structuresExtender.SetAttributeName(this.lbSeparator, null);
            this.structuresExtender.SetAttributeTypeName(this.lbSeparator, null);
            this.lbSeparator.AutoSize = true;
            this.lbSeparator.BackColor = System.Drawing.Color.Black;
            this.structuresExtender.SetBindPropertyName(this.lbSeparator, null);
            this.lbSeparator.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbSeparator.Location = new System.Drawing.Point(291, 90);
            this.lbSeparator.MaximumSize = new System.Drawing.Size(650, 2);
            this.lbSeparator.MinimumSize = new System.Drawing.Size(650, 2);
            this.lbSeparator.Name = ResourceLoader.LookupString(755);
            this.lbSeparator.Size = new System.Drawing.Size(650, 2);
            this.lbSeparator.TabIndex = 30;
            // 
            // lbCOGZ
            // 
            this.structuresExtender.SetAttributeName(this.lbCOGZ, null);
            this.structuresExtender.SetAttributeTypeName(this.lbCOGZ, null);
            this.lbCOGZ.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lbCOGZ, null);
            this.lbCOGZ.Location = new System.Drawing.Point(789, 36);
            this.lbCOGZ.Name = ResourceLoader.LookupString(763);
            this.lbCOGZ.Size = new System.Drawing.Size(74, 15);
            this.lbCOGZ.TabIndex = 28;
            this.lbCOGZ.Text = ResourceLoader.LookupString(7856);
            // 
            // lbCOGY
            // 
            this.structuresExtender.SetAttributeName(this.lbCOGY, null);
            this.structuresExtender.SetAttributeTypeName(this.lbCOGY, null);
            this.lbCOGY.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lbCOGY, null);
            this.lbCOGY.Location = new System.Drawing.Point(665, 36);
            this.lbCOGY.Name = ResourceLoader.LookupString(739);
            this.lbCOGY.Size = new System.Drawing.Size(74, 15);
            this.lbCOGY.TabIndex = 27;
            this.lbCOGY.Text = ResourceLoader.LookupString(7786);
            // 
            // lbCOGX
            // 
            this.structuresExtender.SetAttributeName(this.lbCOGX, null);
            this.structuresExtender.SetAttributeTypeName(this.lbCOGX, null);
            this.lbCOGX.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lbCOGX, null);
            this.lbCOGX.Location = new System.Drawing.Point(532, 36);
            this.lbCOGX.Name = ResourceLoader.LookupString(747);
            this.lbCOGX.Size = new System.Drawing.Size(75, 15);
            this.lbCOGX.TabIndex = 26;
            this.lbCOGX.Text = ResourceLoader.LookupString(7756);
            // 
            // tbTolerancCOGZ
            // 
            this.structuresExtender.SetAttributeName(this.tbTolerancCOGZ, ResourceLoader.LookupString(272));
            this.structuresExtender.SetAttributeTypeName(this.tbTolerancCOGZ, ResourceLoader.LookupString(6645));
            this.structuresExtender.SetBindPropertyName(this.tbTolerancCOGZ, ResourceLoader.LookupString(6642));
            this.tbTolerancCOGZ.Location = new System.Drawing.Point(792, 66);
            this.tbTolerancCOGZ.Name = ResourceLoader.LookupString(272);
            this.tbTolerancCOGZ.Size = new System.Drawing.Size(100, 21);
            this.tbTolerancCOGZ.TabIndex = 5;
            // 
            // cbIDType
            // 
            this.structuresExtender.SetAttributeName(this.cbIDType, ResourceLoader.LookupString(263));
            this.structuresExtender.SetAttributeTypeName(this.cbIDType, ResourceLoader.LookupString(787));
            this.structuresExtender.SetBindPropertyName(this.cbIDType, ResourceLoader.LookupString(795));
            this.cbIDType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbIDType.FormattingEnabled = true;
            this.cbIDType.Items.AddRange(new object[] {
            ResourceLoader.LookupString(270),
            ResourceLoader.LookupString(305)});
            this.cbIDType.Location = new System.Drawing.Point(168, 33);
            this.cbIDType.Name = ResourceLoader.LookupString(313);
            this.cbIDType.Size = new System.Drawing.Size(85, 23);
            this.cbIDType.TabIndex = 1;
            // 
            // tbTolerancCOGY
            // 
            this.structuresExtender.SetAttributeName(this.tbTolerancCOGY, ResourceLoader.LookupString(302));
            this.structuresExtender.SetAttributeTypeName(this.tbTolerancCOGY, ResourceLoader.LookupString(6645));
            this.structuresExtender.SetBindPropertyName(this.tbTolerancCOGY, ResourceLoader.LookupString(6642));
            this.tbTolerancCOGY.Location = new System.Drawing.Point(663, 66);
            this.tbTolerancCOGY.Name = ResourceLoader.LookupString(302);
            this.tbTolerancCOGY.Size = new System.Drawing.Size(100, 21);
            this.tbTolerancCOGY.TabIndex = 4;
            // 
            // lbID
            // 
            this.structuresExtender.SetAttributeName(this.lbID, null);
            this.structuresExtender.SetAttributeTypeName(this.lbID, null);
            this.lbID.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lbID, null);
            this.lbID.Location = new System.Drawing.Point(19, 36);
            this.lbID.Name = ResourceLoader.LookupString(349);
            this.lbID.Size = new System.Drawing.Size(96, 15);
            this.lbID.TabIndex = 1;
            this.lbID.Text = ResourceLoader.LookupString(346);
            // 
            // tbTolerancCOGX
            // 
            this.structuresExtender.SetAttributeName(this.tbTolerancCOGX, ResourceLoader.LookupString(331));
            this.structuresExtender.SetAttributeTypeName(this.tbTolerancCOGX, ResourceLoader.LookupString(6645));
            this.structuresExtender.SetBindPropertyName(this.tbTolerancCOGX, ResourceLoader.LookupString(6642));
            this.tbTolerancCOGX.Location = new System.Drawing.Point(535, 66);
            this.tbTolerancCOGX.Name = ResourceLoader.LookupString(331);
            this.tbTolerancCOGX.Size = new System.Drawing.Size(100, 21);
            this.tbTolerancCOGX.TabIndex = 3;
            // 
            // tbTopTolerance
            // 
            this.structuresExtender.SetAttributeName(this.tbTopTolerance, ResourceLoader.LookupString(382));
            this.structuresExtender.SetAttributeTypeName(this.tbTopTolerance, ResourceLoader.LookupString(6645));
            this.structuresExtender.SetBindPropertyName(this.tbTopTolerance, ResourceLoader.LookupString(6642));
            this.tbTopTolerance.Location = new System.Drawing.Point(535, 135);
            this.tbTopTolerance.Name = ResourceLoader.LookupString(360);
            this.tbTopTolerance.Size = new System.Drawing.Size(100, 21);
            this.tbTopTolerance.TabIndex = 9;
            // 
            // lbOrderUDA
            // 
            this.structuresExtender.SetAttributeName(this.lbOrderUDA, null);
            this.structuresExtender.SetAttributeTypeName(this.lbOrderUDA, null);
            this.lbOrderUDA.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lbOrderUDA, null);
            this.lbOrderUDA.Location = new System.Drawing.Point(19, 195);
            this.lbOrderUDA.Name = ResourceLoader.LookupString(388);
            this.lbOrderUDA.Size = new System.Drawing.Size(132, 15);
            this.lbOrderUDA.TabIndex = 2;
            this.lbOrderUDA.Text = ResourceLoader.LookupString(397);
            // 
            // tbTolerancBottom
            // 
            this.structuresExtender.SetAttributeName(this.tbTolerancBottom, ResourceLoader.LookupString(440));
            this.structuresExtender.SetAttributeTypeName(this.tbTolerancBottom, ResourceLoader.LookupString(6645));
            this.structuresExtender.SetBindPropertyName(this.tbTolerancBottom, ResourceLoader.LookupString(6642));
            this.tbTolerancBottom.Location = new System.Drawing.Point(535, 102);
            this.tbTolerancBottom.Name = ResourceLoader.LookupString(471);
            this.tbTolerancBottom.Size = new System.Drawing.Size(100, 21);
            this.tbTolerancBottom.TabIndex = 7;
            // 
            // lbMaterial
            // 
            this.structuresExtender.SetAttributeName(this.lbMaterial, null);
            this.structuresExtender.SetAttributeTypeName(this.lbMaterial, null);
            this.lbMaterial.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lbMaterial, null);
            this.lbMaterial.Location = new System.Drawing.Point(19, 163);
            this.lbMaterial.Name = ResourceLoader.LookupString(460);
            this.lbMaterial.Size = new System.Drawing.Size(108, 15);
            this.lbMaterial.TabIndex = 3;
            this.lbMaterial.Text = ResourceLoader.LookupString(500);
            // 
            // lbTop
            // 
            this.structuresExtender.SetAttributeName(this.lbTop, null);
            this.structuresExtender.SetAttributeTypeName(this.lbTop, null);
            this.lbTop.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lbTop, null);
            this.lbTop.Location = new System.Drawing.Point(19, 132);
            this.lbTop.Name = ResourceLoader.LookupString(481);
            this.lbTop.Size = new System.Drawing.Size(87, 15);
            this.lbTop.TabIndex = 4;
            this.lbTop.Text = ResourceLoader.LookupString(7742);
            // 
            // lbTopTolerance
            // 
            this.structuresExtender.SetAttributeName(this.lbTopTolerance, null);
            this.structuresExtender.SetAttributeTypeName(this.lbTopTolerance, null);
            this.lbTopTolerance.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lbTopTolerance, null);
            this.lbTopTolerance.Location = new System.Drawing.Point(288, 133);
            this.lbTopTolerance.Name = ResourceLoader.LookupString(489);
            this.lbTopTolerance.Size = new System.Drawing.Size(233, 15);
            this.lbTopTolerance.TabIndex = 17;
            this.lbTopTolerance.Text = ResourceLoader.LookupString(17);
            // 
            // lbBottom
            // 
            this.structuresExtender.SetAttributeName(this.lbBottom, null);
            this.structuresExtender.SetAttributeTypeName(this.lbBottom, null);
            this.lbBottom.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lbBottom, null);
            this.lbBottom.Location = new System.Drawing.Point(19, 101);
            this.lbBottom.Name = ResourceLoader.LookupString(63);
            this.lbBottom.Size = new System.Drawing.Size(105, 15);
            this.lbBottom.TabIndex = 5;
            this.lbBottom.Text = ResourceLoader.LookupString(8162);
            // 
            // lbBottomTolerance
            // 
            this.structuresExtender.SetAttributeName(this.lbBottomTolerance, null);
            this.structuresExtender.SetAttributeTypeName(this.lbBottomTolerance, null);
            this.lbBottomTolerance.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lbBottomTolerance, null);
            this.lbBottomTolerance.Location = new System.Drawing.Point(288, 102);
            this.lbBottomTolerance.Name = ResourceLoader.LookupString(39);
            this.lbBottomTolerance.Size = new System.Drawing.Size(233, 15);
            this.lbBottomTolerance.TabIndex = 16;
            this.lbBottomTolerance.Text = ResourceLoader.LookupString(17);
            // 
            // lbCOG
            // 
            this.structuresExtender.SetAttributeName(this.lbCOG, null);
            this.structuresExtender.SetAttributeTypeName(this.lbCOG, null);
            this.lbCOG.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lbCOG, null);
            this.lbCOG.Location = new System.Drawing.Point(19, 68);
            this.lbCOG.Name = ResourceLoader.LookupString(47);
            this.lbCOG.Size = new System.Drawing.Size(128, 15);
            this.lbCOG.TabIndex = 6;
            this.lbCOG.Text = ResourceLoader.LookupString(87);
            // 
            // lbCOGTolerance
            // 
            this.structuresExtender.SetAttributeName(this.lbCOGTolerance, null);
            this.structuresExtender.SetAttributeTypeName(this.lbCOGTolerance, null);
            this.lbCOGTolerance.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lbCOGTolerance, null);
            this.lbCOGTolerance.Location = new System.Drawing.Point(288, 65);
            this.lbCOGTolerance.Name = ResourceLoader.LookupString(76);
            this.lbCOGTolerance.Size = new System.Drawing.Size(193, 15);
            this.lbCOGTolerance.TabIndex = 15;
            this.lbCOGTolerance.Text = ResourceLoader.LookupString(116);
            // 
            // cbTopCompare
            // 
            this.structuresExtender.SetAttributeName(this.cbTopCompare, ResourceLoader.LookupString(106));
            this.structuresExtender.SetAttributeTypeName(this.cbTopCompare, ResourceLoader.LookupString(787));
            this.structuresExtender.SetBindPropertyName(this.cbTopCompare, ResourceLoader.LookupString(795));
            this.cbTopCompare.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTopCompare.FormattingEnabled = true;
            this.cbTopCompare.Items.AddRange(new object[] {
            ResourceLoader.LookupString(270),
            ResourceLoader.LookupString(305)});
            this.cbTopCompare.Location = new System.Drawing.Point(168, 129);
            this.cbTopCompare.Name = ResourceLoader.LookupString(157);
            this.cbTopCompare.Size = new System.Drawing.Size(85, 23);
            this.cbTopCompare.TabIndex = 8;
            // 
            // cbCOGCompare
            // 
            this.structuresExtender.SetAttributeName(this.cbCOGCompare, ResourceLoader.LookupString(140));
            this.structuresExtender.SetAttributeTypeName(this.cbCOGCompare, ResourceLoader.LookupString(787));
            this.structuresExtender.SetBindPropertyName(this.cbCOGCompare, ResourceLoader.LookupString(795));
            this.cbCOGCompare.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCOGCompare.FormattingEnabled = true;
            this.cbCOGCompare.Items.AddRange(new object[] {
            ResourceLoader.LookupString(270),
            ResourceLoader.LookupString(305)});
            this.cbCOGCompare.Location = new System.Drawing.Point(168, 65);
            this.cbCOGCompare.Name = ResourceLoader.LookupString(188);
            this.cbCOGCompare.Size = new System.Drawing.Size(85, 23);
            this.cbCOGCompare.TabIndex = 2;
            // 
            // cbmaterialCompare
            // 
            this.structuresExtender.SetAttributeName(this.cbmaterialCompare, ResourceLoader.LookupString(160));
            this.structuresExtender.SetAttributeTypeName(this.cbmaterialCompare, ResourceLoader.LookupString(787));
            this.structuresExtender.SetBindPropertyName(this.cbmaterialCompare, ResourceLoader.LookupString(795));
            this.cbmaterialCompare.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbmaterialCompare.FormattingEnabled = true;
            this.cbmaterialCompare.Items.AddRange(new object[] {
            ResourceLoader.LookupString(270),
            ResourceLoader.LookupString(305)});
            this.cbmaterialCompare.Location = new System.Drawing.Point(168, 160);
            this.cbmaterialCompare.Name = ResourceLoader.LookupString(215);
            this.cbmaterialCompare.Size = new System.Drawing.Size(85, 23);
            this.cbmaterialCompare.TabIndex = 10;
            // 
            // cbBottomCompare
            // 
            this.structuresExtender.SetAttributeName(this.cbBottomCompare, ResourceLoader.LookupString(198));
            this.structuresExtender.SetAttributeTypeName(this.cbBottomCompare, ResourceLoader.LookupString(787));
            this.structuresExtender.SetBindPropertyName(this.cbBottomCompare, ResourceLoader.LookupString(795));
            this.cbBottomCompare.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBottomCompare.FormattingEnabled = true;
            this.cbBottomCompare.Items.AddRange(new object[] {
            ResourceLoader.LookupString(270),
            ResourceLoader.LookupString(305)});
            this.cbBottomCompare.Location = new System.Drawing.Point(168, 98);
            this.cbBottomCompare.Name = ResourceLoader.LookupString(202);
            this.cbBottomCompare.Size = new System.Drawing.Size(85, 23);
            this.cbBottomCompare.TabIndex = 6;
            // 
            // cbOrderCompare
            // 
            this.structuresExtender.SetAttributeName(this.cbOrderCompare, ResourceLoader.LookupString(230));
            this.structuresExtender.SetAttributeTypeName(this.cbOrderCompare, ResourceLoader.LookupString(787));
            this.structuresExtender.SetBindPropertyName(this.cbOrderCompare, ResourceLoader.LookupString(795));
            this.cbOrderCompare.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOrderCompare.FormattingEnabled = true;
            this.cbOrderCompare.Items.AddRange(new object[] {
            ResourceLoader.LookupString(270),
            ResourceLoader.LookupString(305)});
            this.cbOrderCompare.Location = new System.Drawing.Point(168, 192);
            this.cbOrderCompare.Name = ResourceLoader.LookupString(233);
            this.cbOrderCompare.Size = new System.Drawing.Size(85, 23);
            this.cbOrderCompare.TabIndex = 11;
            // 
            // btnDefaults
            // 
            this.structuresExtender.SetAttributeName(this.btnDefaults, null);
            this.structuresExtender.SetAttributeTypeName(this.btnDefaults, null);
            this.structuresExtender.SetBindPropertyName(this.btnDefaults, null);
            this.btnDefaults.Location = new System.Drawing.Point(15, 246);
            this.btnDefaults.Name = ResourceLoader.LookupString(1818);
            this.btnDefaults.Size = new System.Drawing.Size(163, 23);
            this.btnDefaults.TabIndex = 2;
            this.btnDefaults.Text = ResourceLoader.LookupString(1845);
            this.btnDefaults.UseVisualStyleBackColor = true;
            this.btnDefaults.Click += new System.EventHandler(this.SetAdvanceDefaultOptions);
            // 
            // tableLayoutMain
            // 
            this.structuresExtender.SetAttributeName(this.tableLayoutMain, null);
            this.structuresExtender.SetAttributeTypeName(this.tableLayoutMain, null);
            this.tableLayoutMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.structuresExtender.SetBindPropertyName(this.tableLayoutMain, null);
            this.tableLayoutMain.ColumnCount = 1;
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutMain.Controls.Add(this.saveLoad, 0, 0);
            this.tableLayoutMain.Controls.Add(this.tcDialogMenu, 0, 1);
            this.tableLayoutMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutMain.Name = ResourceLoader.LookupString(1839);
            this.tableLayoutMain.RowCount = 2;
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutMain.Size = new System.Drawing.Size(1214, 347);
            this.tableLayoutMain.TabIndex = 14;
            // 
            // bw
            // 
            this.bw.WorkerReportsProgress = true;
            this.bw.WorkerSupportsCancellation = true;
            this.bw.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bw_DoWork);
            this.bw.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bw_ProgressChanged);
            this.bw.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bw_RunWorkerCompleted);
            // 
            // helpProvider
            // 
            this.helpProvider.HelpNamespace = ResourceLoader.LookupString(1881);
            this.helpProvider.Tag = "";
            // 
            // MainDialog
            // 
            this.structuresExtender.SetAttributeName(this, null);
            this.structuresExtender.SetAttributeTypeName(this, null);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.structuresExtender.SetBindPropertyName(this, null);
            this.ClientSize = new System.Drawing.Size(1214, 347);
            this.Controls.Add(this.tableLayoutMain);
            this.helpProvider.SetHelpKeyword(this, "018_Model_Osnovne_strukturne_mere");
            this.helpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(1230, 385);
            this.Name = ResourceLoader.LookupString(1915);
            this.helpProvider.SetShowHelp(this, true);
            this.Text = ResourceLoader.LookupString(1900);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainDialog_FormClosing);
            this.Load += new System.EventHandler(this.SetAdvanceOptions);
            this.Shown += new System.EventHandler(this.MainDialog_Shown);
            this.tabAbout.ResumeLayout(false);
            this.tabAbout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LogoPictureBox)).EndInit();
            this.tabMain.ResumeLayout(false);
            this.tableLayoutContent.ResumeLayout(false);
            this.tableLayoutOptions.ResumeLayout(false);
            this.tableLayoutOptions.PerformLayout();
            this.tableLayoutWeightCaption.ResumeLayout(false);
            this.tableLayoutWeightCaption.PerformLayout();
            this.tableLayoutOrderCaption.ResumeLayout(false);
            this.tableLayoutOrderCaption.PerformLayout();
            this.tableLayoutAssemblyCaption.ResumeLayout(false);
            this.tableLayoutAssemblyCaption.PerformLayout();
            this.tableLayoutGrids.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGRWModel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGRWDataFile)).EndInit();
            this.tableLayoutGridCaptions.ResumeLayout(false);
            this.tableLayoutGridCaptions.PerformLayout();
            this.tableLayoutButtons.ResumeLayout(false);
            this.tableLayoutButtonsTop.ResumeLayout(false);
            this.tableLayoutButtonsBottom.ResumeLayout(false);
            this.tcDialogMenu.ResumeLayout(false);
            this.tabSettings.ResumeLayout(false);
            this.gbTests.ResumeLayout(false);
            this.gbTests.PerformLayout();
            this.tableLayoutMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TabPage tabAbout;
        private System.Windows.Forms.PictureBox LogoPictureBox;
        private System.Windows.Forms.Label lbVersionInfo;
        private System.Windows.Forms.Label lbVersionCaption;
        private System.Windows.Forms.Label tbTSversion;
        private System.Windows.Forms.Label lbTSVersionCaption;
        private System.Windows.Forms.TabPage tabMain;
        private System.Windows.Forms.TabControl tcDialogMenu;
        private System.Windows.Forms.TableLayoutPanel tableLayoutMain;
        private System.ComponentModel.BackgroundWorker bw;
        private System.Windows.Forms.TabPage tabSettings;
        private System.Windows.Forms.GroupBox gbTests;
        private System.Windows.Forms.ComboBox cbIDType;
        private System.Windows.Forms.Button btnDefaults;
        private System.Windows.Forms.Label lbID;
        private System.Windows.Forms.TextBox tbTopTolerance;
        private System.Windows.Forms.Label lbOrderUDA;
        private System.Windows.Forms.TextBox tbTolerancBottom;
        private System.Windows.Forms.Label lbMaterial;
        private System.Windows.Forms.Label lbTop;
        private System.Windows.Forms.Label lbTopTolerance;
        private System.Windows.Forms.Label lbBottom;
        private System.Windows.Forms.Label lbBottomTolerance;
        private System.Windows.Forms.Label lbCOG;
        private System.Windows.Forms.Label lbCOGTolerance;
        private System.Windows.Forms.ComboBox cbTopCompare;
        private System.Windows.Forms.ComboBox cbCOGCompare;
        private System.Windows.Forms.ComboBox cbmaterialCompare;
        private System.Windows.Forms.ComboBox cbBottomCompare;
        private System.Windows.Forms.ComboBox cbOrderCompare;
        private System.Windows.Forms.HelpProvider helpProvider;
        private Tekla.Structures.Dialog.UIControls.SaveLoad saveLoad;
        private System.Windows.Forms.TextBox tbTolerancCOGZ;
        private System.Windows.Forms.TextBox tbTolerancCOGY;
        private System.Windows.Forms.TextBox tbTolerancCOGX;
        private System.Windows.Forms.Label lbSeparator;
        private System.Windows.Forms.Label lbCOGZ;
        private System.Windows.Forms.Label lbCOGY;
        private System.Windows.Forms.Label lbCOGX;
        private System.Windows.Forms.TableLayoutPanel tableLayoutContent;
        private System.Windows.Forms.TableLayoutPanel tableLayoutOptions;
        private System.Windows.Forms.TableLayoutPanel tableLayoutWeightCaption;
        private System.Windows.Forms.Label lbWeightCaption;
        private System.Windows.Forms.CheckBox ckbSelectAndZoom;
        private System.Windows.Forms.TextBox tbOrderUDA;
        private System.Windows.Forms.TextBox tbAssemblyUDA;
        private System.Windows.Forms.TableLayoutPanel tableLayoutOrderCaption;
        private System.Windows.Forms.Label lbOrderUDACaption;
        private System.Windows.Forms.TableLayoutPanel tableLayoutAssemblyCaption;
        private System.Windows.Forms.Label lbAssemblyUDACaption;
        private System.Windows.Forms.TextBox tbWeight;
        private System.Windows.Forms.TableLayoutPanel tableLayoutGrids;
        private System.Windows.Forms.DataGridView dataGRWModel;
        private System.Windows.Forms.DataGridViewTextBoxColumn Order_Model;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_Model;
        private System.Windows.Forms.DataGridViewTextBoxColumn AssemblyPosition_Model;
        private System.Windows.Forms.DataGridViewTextBoxColumn PartAssembly_Model;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_Model;
        private System.Windows.Forms.DataGridViewTextBoxColumn Selection_Model;
        private System.Windows.Forms.DataGridViewTextBoxColumn Class_Model;
        private System.Windows.Forms.DataGridViewTextBoxColumn BottomLevel_Model;
        private System.Windows.Forms.DataGridViewTextBoxColumn TopLevel_Model;
        private System.Windows.Forms.DataGridViewTextBoxColumn COGX_Model;
        private System.Windows.Forms.DataGridViewTextBoxColumn COGY_Model;
        private System.Windows.Forms.DataGridViewTextBoxColumn COGZ_Model;
        private System.Windows.Forms.DataGridViewTextBoxColumn Material_Model;
        private System.Windows.Forms.DataGridViewTextBoxColumn Weight_Model;
        private System.Windows.Forms.DataGridView dataGRWDataFile;
        private System.Windows.Forms.DataGridViewTextBoxColumn Order_DataFile;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_DataFile;
        private System.Windows.Forms.DataGridViewTextBoxColumn AssemblyPosition_DataFile;
        private System.Windows.Forms.DataGridViewTextBoxColumn PartAssembly_DataFile;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_DataFile;
        private System.Windows.Forms.DataGridViewTextBoxColumn Selection_DataFile;
        private System.Windows.Forms.DataGridViewTextBoxColumn Class_DataFile;
        private System.Windows.Forms.DataGridViewTextBoxColumn BottomLevel_DataFile;
        private System.Windows.Forms.DataGridViewTextBoxColumn TopLevel_DataFile;
        private System.Windows.Forms.DataGridViewTextBoxColumn COGX_DataFile;
        private System.Windows.Forms.DataGridViewTextBoxColumn COGY_DataFile;
        private System.Windows.Forms.DataGridViewTextBoxColumn COGZ_DataFile;
        private System.Windows.Forms.DataGridViewTextBoxColumn Material_DataFile;
        private System.Windows.Forms.DataGridViewTextBoxColumn Weight_DataFile;
        private System.Windows.Forms.TableLayoutPanel tableLayoutGridCaptions;
        private System.Windows.Forms.Label lbDataFileCaption;
        private System.Windows.Forms.Label lbModelCaption;
        private System.Windows.Forms.TableLayoutPanel tableLayoutButtons;
        private System.Windows.Forms.TableLayoutPanel tableLayoutButtonsTop;
        private System.Windows.Forms.Button btnLoad;
        private System.Windows.Forms.ComboBox cbModelType;
        private System.Windows.Forms.Button btnCancelCorresponding;
        private System.Windows.Forms.Button btnCompareData;
        private System.Windows.Forms.ProgressBar progBarCorespondingParts;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.TableLayoutPanel tableLayoutButtonsBottom;
        private System.Windows.Forms.Button btnSaveOrder;
        private System.Windows.Forms.Button btnSaveAssembly;
        private System.Windows.Forms.Button btnSaveWeight;
        private System.Windows.Forms.Label lbVersion;
    }
}
