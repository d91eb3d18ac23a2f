// Designer half of CSBrickwallopeningNetm032Form (the original is not in the repo): the controls
// the form's code names, each value control bound to the attribute of its own name.
namespace CS_Brick_wall_opening_Net_m032 {
    public partial class CSBrickwallopeningNetm032Form {
        private void InitializeComponent() {
            this.components = new global::System.ComponentModel.Container();
            this.tableLayoutPanel1 = new global::System.Windows.Forms.TableLayoutPanel();
            this.saveLoad1 = new global::Tekla.Structures.Dialog.UIControls.SaveLoad();
            this.tabControl1 = new global::System.Windows.Forms.TabControl();
            this.tableLayoutPanel2 = new global::System.Windows.Forms.TableLayoutPanel();
            this.label1 = new global::System.Windows.Forms.Label();
            this.versionLabel = new global::System.Windows.Forms.Label();
            this.label2 = new global::System.Windows.Forms.Label();
            this.ColumnPositionTertiaryOffsetLabel = new global::System.Windows.Forms.Label();
            this.okApplyModifyGetOnOffCancel1 = new global::Tekla.Structures.Dialog.UIControls.OkApplyModifyGetOnOffCancel();
            this.HelpFileProvider = new global::System.Windows.Forms.HelpProvider();
            this.headerLabel = new global::System.Windows.Forms.Label();
            this.imageList1 = new global::System.Windows.Forms.ImageList(this.components);
            this.imageList2 = new global::System.Windows.Forms.ImageList(this.components);
            this.imageList3 = new global::System.Windows.Forms.ImageList(this.components);
            this.imageList4 = new global::System.Windows.Forms.ImageList(this.components);
            this.imageList5 = new global::System.Windows.Forms.ImageList(this.components);
            this.imageList6 = new global::System.Windows.Forms.ImageList(this.components);
            this.imageList7 = new global::System.Windows.Forms.ImageList(this.components);
            this.imageList8 = new global::System.Windows.Forms.ImageList(this.components);
            this.imageList9 = new global::System.Windows.Forms.ImageList(this.components);
            this.tabPage1 = new global::System.Windows.Forms.TabPage();
            this.pictureBox1 = new global::System.Windows.Forms.PictureBox();
            this.label3 = new global::System.Windows.Forms.Label();
            this.checkBox1 = new global::System.Windows.Forms.CheckBox();
            this.textBox1 = new global::System.Windows.Forms.TextBox();
            this.label4 = new global::System.Windows.Forms.Label();
            this.checkBox2 = new global::System.Windows.Forms.CheckBox();
            this.textBox2 = new global::System.Windows.Forms.TextBox();
            this.label5 = new global::System.Windows.Forms.Label();
            this.checkBox3 = new global::System.Windows.Forms.CheckBox();
            this.textBox3 = new global::System.Windows.Forms.TextBox();
            this.label6 = new global::System.Windows.Forms.Label();
            this.checkBox4 = new global::System.Windows.Forms.CheckBox();
            this.textBox4 = new global::System.Windows.Forms.TextBox();
            this.label7 = new global::System.Windows.Forms.Label();
            this.checkBox5 = new global::System.Windows.Forms.CheckBox();
            this.textBox5 = new global::System.Windows.Forms.TextBox();
            this.label8 = new global::System.Windows.Forms.Label();
            this.checkBox6 = new global::System.Windows.Forms.CheckBox();
            this.SetColumnMaterial = new global::System.Windows.Forms.TextBox();
            this.ColumnMaterial = new global::Tekla.Structures.Dialog.UIControls.MaterialCatalog();
            this.label9 = new global::System.Windows.Forms.Label();
            this.checkBox7 = new global::System.Windows.Forms.CheckBox();
            this.CavityThicknessTextBox = new global::System.Windows.Forms.ComboBox();
            this.label10 = new global::System.Windows.Forms.Label();
            this.checkBox8 = new global::System.Windows.Forms.CheckBox();
            this.CavityWidthTextBox = new global::System.Windows.Forms.TextBox();
            this.label11 = new global::System.Windows.Forms.Label();
            this.checkBox9 = new global::System.Windows.Forms.CheckBox();
            this.textBox6 = new global::System.Windows.Forms.TextBox();
            this.label12 = new global::System.Windows.Forms.Label();
            this.checkBox10 = new global::System.Windows.Forms.CheckBox();
            this.textBox7 = new global::System.Windows.Forms.TextBox();
            this.label13 = new global::System.Windows.Forms.Label();
            this.checkBox11 = new global::System.Windows.Forms.CheckBox();
            this.textBox8 = new global::System.Windows.Forms.TextBox();
            this.label14 = new global::System.Windows.Forms.Label();
            this.checkBox12 = new global::System.Windows.Forms.CheckBox();
            this.SetFirstColumnProfile = new global::System.Windows.Forms.TextBox();
            this.ColumnProfile = new global::Tekla.Structures.Dialog.UIControls.ProfileCatalog();
            this.label15 = new global::System.Windows.Forms.Label();
            this.checkBox13 = new global::System.Windows.Forms.CheckBox();
            this.Materialxtextbox = new global::System.Windows.Forms.TextBox();
            this.b0MaterialCatalog = new global::Tekla.Structures.Dialog.UIControls.MaterialCatalog();
            this.label16 = new global::System.Windows.Forms.Label();
            this.checkBox14 = new global::System.Windows.Forms.CheckBox();
            this.JostentextBox = new global::System.Windows.Forms.TextBox();
            this.ProfileCatalog2 = new global::Tekla.Structures.Dialog.UIControls.ProfileCatalog();
            this.label17 = new global::System.Windows.Forms.Label();
            this.checkBox15 = new global::System.Windows.Forms.CheckBox();
            this.textBox9 = new global::System.Windows.Forms.TextBox();
            this.label18 = new global::System.Windows.Forms.Label();
            this.checkBox16 = new global::System.Windows.Forms.CheckBox();
            this.textBox10 = new global::System.Windows.Forms.TextBox();
            this.BasementLength = new global::System.Windows.Forms.CheckBox();
            this.tabPage2 = new global::System.Windows.Forms.TabPage();
            this.pictureBox2 = new global::System.Windows.Forms.PictureBox();
            this.label19 = new global::System.Windows.Forms.Label();
            this.checkBox17 = new global::System.Windows.Forms.CheckBox();
            this.BricklintelsAtDrop = new global::Tekla.Structures.Dialog.UIControls.ImageListComboBox();
            this.label20 = new global::System.Windows.Forms.Label();
            this.checkBox18 = new global::System.Windows.Forms.CheckBox();
            this.BricklintelsAt = new global::System.Windows.Forms.ComboBox();
            this.label21 = new global::System.Windows.Forms.Label();
            this.checkBox19 = new global::System.Windows.Forms.CheckBox();
            this.RearCopingBrickTextBox = new global::System.Windows.Forms.TextBox();
            this.label22 = new global::System.Windows.Forms.Label();
            this.checkBox20 = new global::System.Windows.Forms.CheckBox();
            this.RearCopingBrickAt = new global::System.Windows.Forms.ComboBox();
            this.label23 = new global::System.Windows.Forms.Label();
            this.checkBox21 = new global::System.Windows.Forms.CheckBox();
            this.BrickSlipProfileParametricDrop = new global::Tekla.Structures.Dialog.UIControls.ImageListComboBox();
            this.label24 = new global::System.Windows.Forms.Label();
            this.checkBox22 = new global::System.Windows.Forms.CheckBox();
            this.BrickRowsTextBox = new global::System.Windows.Forms.TextBox();
            this.label25 = new global::System.Windows.Forms.Label();
            this.checkBox23 = new global::System.Windows.Forms.CheckBox();
            this.TiedowntoabutmentbeneathtextBox = new global::System.Windows.Forms.TextBox();
            this.TieddowntoabutmentbeneatOffset = new global::System.Windows.Forms.CheckBox();
            this.label26 = new global::System.Windows.Forms.Label();
            this.checkBox24 = new global::System.Windows.Forms.CheckBox();
            this.LintelsPositionDrop = new global::Tekla.Structures.Dialog.UIControls.ImageListComboBox();
            this.label27 = new global::System.Windows.Forms.Label();
            this.checkBox25 = new global::System.Windows.Forms.CheckBox();
            this.LintelsPosition = new global::System.Windows.Forms.ComboBox();
            this.label28 = new global::System.Windows.Forms.Label();
            this.checkBox26 = new global::System.Windows.Forms.CheckBox();
            this.TruingPlateProfileParametricDrop = new global::Tekla.Structures.Dialog.UIControls.ImageListComboBox();
            this.label29 = new global::System.Windows.Forms.Label();
            this.checkBox27 = new global::System.Windows.Forms.CheckBox();
            this.DoubleTruingPlateProfileParametricDrop = new global::System.Windows.Forms.ComboBox();
            this.label30 = new global::System.Windows.Forms.Label();
            this.checkBox28 = new global::System.Windows.Forms.CheckBox();
            this.LintelsProfileParametricDrop = new global::Tekla.Structures.Dialog.UIControls.ImageListComboBox();
            this.label31 = new global::System.Windows.Forms.Label();
            this.checkBox29 = new global::System.Windows.Forms.CheckBox();
            this.LintelsProfileParametricDrop1 = new global::Tekla.Structures.Dialog.UIControls.ImageListComboBox();
            this.label32 = new global::System.Windows.Forms.Label();
            this.checkBox30 = new global::System.Windows.Forms.CheckBox();
            this.textBox11 = new global::System.Windows.Forms.TextBox();
            this.label33 = new global::System.Windows.Forms.Label();
            this.checkBox31 = new global::System.Windows.Forms.CheckBox();
            this.textBox12 = new global::System.Windows.Forms.TextBox();
            this.label34 = new global::System.Windows.Forms.Label();
            this.checkBox32 = new global::System.Windows.Forms.CheckBox();
            this.textBox13 = new global::System.Windows.Forms.TextBox();
            this.label35 = new global::System.Windows.Forms.Label();
            this.checkBox33 = new global::System.Windows.Forms.CheckBox();
            this.textBox14 = new global::System.Windows.Forms.TextBox();
            this.label36 = new global::System.Windows.Forms.Label();
            this.checkBox34 = new global::System.Windows.Forms.CheckBox();
            this.textBox15 = new global::System.Windows.Forms.TextBox();
            this.label37 = new global::System.Windows.Forms.Label();
            this.checkBox35 = new global::System.Windows.Forms.CheckBox();
            this.textBox16 = new global::System.Windows.Forms.TextBox();
            this.tabPage3 = new global::System.Windows.Forms.TabPage();
            this.pictureBox3 = new global::System.Windows.Forms.PictureBox();
            this.pictureBox4 = new global::System.Windows.Forms.PictureBox();
            this.label38 = new global::System.Windows.Forms.Label();
            this.checkBox36 = new global::System.Windows.Forms.CheckBox();
            this.GroundCastInDrop = new global::Tekla.Structures.Dialog.UIControls.ImageListComboBox();
            this.label39 = new global::System.Windows.Forms.Label();
            this.checkBox37 = new global::System.Windows.Forms.CheckBox();
            this.GroundCastInTopLevelTextBox = new global::System.Windows.Forms.TextBox();
            this.label40 = new global::System.Windows.Forms.Label();
            this.checkBox38 = new global::System.Windows.Forms.CheckBox();
            this.GroundCastInDepthLintelTextBox = new global::System.Windows.Forms.TextBox();
            this.label41 = new global::System.Windows.Forms.Label();
            this.checkBox39 = new global::System.Windows.Forms.CheckBox();
            this.GroundCastInSoffitTextBox = new global::System.Windows.Forms.TextBox();
            this.label42 = new global::System.Windows.Forms.Label();
            this.checkBox40 = new global::System.Windows.Forms.CheckBox();
            this.GroundCastInSoffitLevelTextBox = new global::System.Windows.Forms.TextBox();
            this.label43 = new global::System.Windows.Forms.Label();
            this.checkBox41 = new global::System.Windows.Forms.CheckBox();
            this.GroundCastInThicknessTextBox = new global::System.Windows.Forms.TextBox();
            this.label44 = new global::System.Windows.Forms.Label();
            this.checkBox42 = new global::System.Windows.Forms.CheckBox();
            this.LongLintelWidthTextBox = new global::System.Windows.Forms.TextBox();
            this.checkBox43 = new global::System.Windows.Forms.CheckBox();
            this.LongLintelWidthTextBox1 = new global::System.Windows.Forms.TextBox();
            this.checkBox44 = new global::System.Windows.Forms.CheckBox();
            this.GroundAnchorThicknessDrop = new global::System.Windows.Forms.ComboBox();
            this.checkBox45 = new global::System.Windows.Forms.CheckBox();
            this.LintelPitchPercentageTextBox1 = new global::System.Windows.Forms.TextBox();
            this.checkBox46 = new global::System.Windows.Forms.CheckBox();
            this.GroundAnchorColumnTextbox = new global::System.Windows.Forms.TextBox();
            this.checkBox47 = new global::System.Windows.Forms.CheckBox();
            this.BasementBrickBondTextbox = new global::System.Windows.Forms.TextBox();
            this.checkBox48 = new global::System.Windows.Forms.CheckBox();
            this.GroundAnchorProfileParametricDrop = new global::Tekla.Structures.Dialog.UIControls.ImageListComboBox();
            this.checkBox49 = new global::System.Windows.Forms.CheckBox();
            this.GroundAnchorColumnProfileParametricDrop = new global::Tekla.Structures.Dialog.UIControls.ImageListComboBox();
            this.checkBox50 = new global::System.Windows.Forms.CheckBox();
            this.textBox17 = new global::System.Windows.Forms.TextBox();
            this.checkBox51 = new global::System.Windows.Forms.CheckBox();
            this.textBox18 = new global::System.Windows.Forms.TextBox();
            this.checkBox52 = new global::System.Windows.Forms.CheckBox();
            this.textBox19 = new global::System.Windows.Forms.TextBox();
            this.checkBox53 = new global::System.Windows.Forms.CheckBox();
            this.textBox20 = new global::System.Windows.Forms.TextBox();
            this.checkBox54 = new global::System.Windows.Forms.CheckBox();
            this.textBox21 = new global::System.Windows.Forms.TextBox();
            this.tabPage4 = new global::System.Windows.Forms.TabPage();
            this.pictureBox5 = new global::System.Windows.Forms.PictureBox();
            this.checkBox55 = new global::System.Windows.Forms.CheckBox();
            this.PitchingConnectionBoltsParametricDrop = new global::System.Windows.Forms.ComboBox();
            this.checkBox56 = new global::System.Windows.Forms.CheckBox();
            this.imageListComboBox1 = new global::Tekla.Structures.Dialog.UIControls.ImageListComboBox();
            this.checkBox57 = new global::System.Windows.Forms.CheckBox();
            this.imageListComboBox2 = new global::Tekla.Structures.Dialog.UIControls.ImageListComboBox();
            this.checkBox58 = new global::System.Windows.Forms.CheckBox();
            this.imageListComboBox3 = new global::Tekla.Structures.Dialog.UIControls.ImageListComboBox();
            this.checkBox59 = new global::System.Windows.Forms.CheckBox();
            this.imageListComboBox4 = new global::Tekla.Structures.Dialog.UIControls.ImageListComboBox();
            this.WindBeamProfileParametricDrop = new global::System.Windows.Forms.CheckBox();
            this.RoofBeamProfileParametricDrop = new global::System.Windows.Forms.CheckBox();
            this.checkBox60 = new global::System.Windows.Forms.CheckBox();
            this.textBox22 = new global::System.Windows.Forms.TextBox();
            this.checkBox61 = new global::System.Windows.Forms.CheckBox();
            this.textBox23 = new global::System.Windows.Forms.TextBox();
            this.checkBox62 = new global::System.Windows.Forms.CheckBox();
            this.textBox24 = new global::System.Windows.Forms.TextBox();
            this.checkBox63 = new global::System.Windows.Forms.CheckBox();
            this.textBox25 = new global::System.Windows.Forms.TextBox();
            this.checkBox64 = new global::System.Windows.Forms.CheckBox();
            this.textBox26 = new global::System.Windows.Forms.TextBox();
            this.checkBox65 = new global::System.Windows.Forms.CheckBox();
            this.textBox27 = new global::System.Windows.Forms.TextBox();
            this.checkBox66 = new global::System.Windows.Forms.CheckBox();
            this.textBox28 = new global::System.Windows.Forms.TextBox();
            this.checkBox67 = new global::System.Windows.Forms.CheckBox();
            this.textBox29 = new global::System.Windows.Forms.TextBox();
            this.textBox30 = new global::System.Windows.Forms.TextBox();
            this.textBox31 = new global::System.Windows.Forms.TextBox();
            this.textBox32 = new global::System.Windows.Forms.TextBox();
            this.textBox33 = new global::System.Windows.Forms.TextBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.pictureBox1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.pictureBox2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.pictureBox3.SuspendLayout();
            this.pictureBox4.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.pictureBox5.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = global::System.Windows.Forms.ColorDepth.Depth24Bit;
            this.imageList1.ImageSize = new global::System.Drawing.Size(140, 56);
            this.imageList1.Images.AddRange(BlankImages(9));
            // 
            // imageList2
            // 
            this.imageList2.ColorDepth = global::System.Windows.Forms.ColorDepth.Depth24Bit;
            this.imageList2.ImageSize = new global::System.Drawing.Size(140, 56);
            this.imageList2.Images.AddRange(BlankImages(3));
            // 
            // imageList3
            // 
            this.imageList3.ColorDepth = global::System.Windows.Forms.ColorDepth.Depth24Bit;
            this.imageList3.ImageSize = new global::System.Drawing.Size(140, 56);
            this.imageList3.Images.AddRange(BlankImages(7));
            // 
            // imageList4
            // 
            this.imageList4.ColorDepth = global::System.Windows.Forms.ColorDepth.Depth24Bit;
            this.imageList4.ImageSize = new global::System.Drawing.Size(140, 56);
            this.imageList4.Images.AddRange(BlankImages(3));
            // 
            // imageList5
            // 
            this.imageList5.ColorDepth = global::System.Windows.Forms.ColorDepth.Depth24Bit;
            this.imageList5.ImageSize = new global::System.Drawing.Size(140, 56);
            this.imageList5.Images.AddRange(BlankImages(3));
            // 
            // imageList6
            // 
            this.imageList6.ColorDepth = global::System.Windows.Forms.ColorDepth.Depth24Bit;
            this.imageList6.ImageSize = new global::System.Drawing.Size(140, 56);
            this.imageList6.Images.AddRange(BlankImages(3));
            // 
            // imageList7
            // 
            this.imageList7.ColorDepth = global::System.Windows.Forms.ColorDepth.Depth24Bit;
            this.imageList7.ImageSize = new global::System.Drawing.Size(140, 56);
            this.imageList7.Images.AddRange(BlankImages(3));
            // 
            // imageList8
            // 
            this.imageList8.ColorDepth = global::System.Windows.Forms.ColorDepth.Depth24Bit;
            this.imageList8.ImageSize = new global::System.Drawing.Size(140, 56);
            this.imageList8.Images.AddRange(BlankImages(3));
            // 
            // imageList9
            // 
            this.imageList9.ColorDepth = global::System.Windows.Forms.ColorDepth.Depth24Bit;
            this.imageList9.ImageSize = new global::System.Drawing.Size(140, 56);
            this.imageList9.Images.AddRange(BlankImages(3));
            // 
            // tableLayoutPanel1
            // 
            this.structuresExtender.SetAttributeName(this.tableLayoutPanel1, null);
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.saveLoad1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tabControl1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.okApplyModifyGetOnOffCancel1, 0, 3);
            this.tableLayoutPanel1.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new global::System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 46F));
            this.tableLayoutPanel1.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel1.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel1.Size = new global::System.Drawing.Size(744, 680);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // saveLoad1
            // 
            this.structuresExtender.SetAttributeName(this.saveLoad1, null);
            this.saveLoad1.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.saveLoad1.HelpKeyword = "";
            this.saveLoad1.HelpUrl = "";
            this.saveLoad1.Location = new global::System.Drawing.Point(3, 3);
            this.saveLoad1.Name = "saveLoad1";
            this.saveLoad1.Size = new global::System.Drawing.Size(738, 40);
            this.saveLoad1.TabIndex = 0;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new global::System.Drawing.Point(3, 49);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new global::System.Drawing.Size(738, 568);
            this.tabControl1.TabIndex = 1;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 4;
            this.tableLayoutPanel2.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel2.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel2.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.versionLabel, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.label2, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.ColumnPositionTertiaryOffsetLabel, 3, 0);
            this.tableLayoutPanel2.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new global::System.Drawing.Point(3, 623);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.Size = new global::System.Drawing.Size(738, 18);
            this.tableLayoutPanel2.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Name = "label1";
            this.label1.Text = "Version:";
            // 
            // versionLabel
            // 
            this.versionLabel.AutoSize = true;
            this.versionLabel.Name = "versionLabel";
            this.versionLabel.Text = "";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Name = "label2";
            this.label2.Text = "Protection:";
            // 
            // ColumnPositionTertiaryOffsetLabel
            // 
            this.ColumnPositionTertiaryOffsetLabel.AutoSize = true;
            this.ColumnPositionTertiaryOffsetLabel.Name = "ColumnPositionTertiaryOffsetLabel";
            this.ColumnPositionTertiaryOffsetLabel.Text = "";
            // 
            // okApplyModifyGetOnOffCancel1
            // 
            this.structuresExtender.SetAttributeName(this.okApplyModifyGetOnOffCancel1, null);
            this.okApplyModifyGetOnOffCancel1.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.okApplyModifyGetOnOffCancel1.Location = new global::System.Drawing.Point(3, 647);
            this.okApplyModifyGetOnOffCancel1.Name = "okApplyModifyGetOnOffCancel1";
            this.okApplyModifyGetOnOffCancel1.Size = new global::System.Drawing.Size(738, 30);
            this.okApplyModifyGetOnOffCancel1.TabIndex = 3;
            this.okApplyModifyGetOnOffCancel1.OkClicked += new global::System.EventHandler(this.okApplyModifyGetOnOffCancel1_OkClicked);
            this.okApplyModifyGetOnOffCancel1.ApplyClicked += new global::System.EventHandler(this.okApplyModifyGetOnOffCancel1_ApplyClicked);
            this.okApplyModifyGetOnOffCancel1.ModifyClicked += new global::System.EventHandler(this.okApplyModifyGetOnOffCancel1_ModifyClicked);
            this.okApplyModifyGetOnOffCancel1.GetClicked += new global::System.EventHandler(this.okApplyModifyGetOnOffCancel1_GetClicked);
            this.okApplyModifyGetOnOffCancel1.OnOffClicked += new global::System.EventHandler(this.okApplyModifyGetOnOffCancel1_ToggleSelectionClicked);
            this.okApplyModifyGetOnOffCancel1.CancelClicked += new global::System.EventHandler(this.okApplyModifyGetOnOffCancel1_CancelClicked);
            // 
            // headerLabel
            // 
            this.headerLabel.AutoSize = true;
            this.headerLabel.Location = new global::System.Drawing.Point(8, 8);
            this.headerLabel.Name = "headerLabel";
            this.headerLabel.Size = new global::System.Drawing.Size(300, 13);
            this.headerLabel.TabIndex = 0;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Location = new global::System.Drawing.Point(8, 28);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new global::System.Drawing.Size(200, 100);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // label3
            // 
            this.label3.Location = new global::System.Drawing.Point(8, 141);
            this.label3.Name = "label3";
            this.label3.Size = new global::System.Drawing.Size(120, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "textBox1";
            // 
            // checkBox1
            // 
            this.structuresExtender.SetAttributeName(this.checkBox1, "textBox1");
            this.structuresExtender.SetIsFilter(this.checkBox1, true);
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.checkBox1.Location = new global::System.Drawing.Point(133, 142);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new global::System.Drawing.Size(15, 14);
            this.checkBox1.TabIndex = 3;
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // textBox1
            // 
            this.structuresExtender.SetAttributeName(this.textBox1, "textBox1");
            this.structuresExtender.SetAttributeTypeName(this.textBox1, "Distance");
            this.structuresExtender.SetBindPropertyName(this.textBox1, "Text");
            this.textBox1.Location = new global::System.Drawing.Point(153, 138);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new global::System.Drawing.Size(150, 20);
            this.textBox1.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.Location = new global::System.Drawing.Point(8, 168);
            this.label4.Name = "label4";
            this.label4.Size = new global::System.Drawing.Size(120, 13);
            this.label4.TabIndex = 5;
            this.label4.Text = "textBox2";
            // 
            // checkBox2
            // 
            this.structuresExtender.SetAttributeName(this.checkBox2, "textBox2");
            this.structuresExtender.SetIsFilter(this.checkBox2, true);
            this.checkBox2.Checked = true;
            this.checkBox2.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.checkBox2.Location = new global::System.Drawing.Point(133, 169);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new global::System.Drawing.Size(15, 14);
            this.checkBox2.TabIndex = 6;
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // textBox2
            // 
            this.structuresExtender.SetAttributeName(this.textBox2, "textBox2");
            this.structuresExtender.SetAttributeTypeName(this.textBox2, "Distance");
            this.structuresExtender.SetBindPropertyName(this.textBox2, "Text");
            this.textBox2.Location = new global::System.Drawing.Point(153, 165);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new global::System.Drawing.Size(150, 20);
            this.textBox2.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.Location = new global::System.Drawing.Point(8, 195);
            this.label5.Name = "label5";
            this.label5.Size = new global::System.Drawing.Size(120, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "textBox3";
            // 
            // checkBox3
            // 
            this.structuresExtender.SetAttributeName(this.checkBox3, "textBox3");
            this.structuresExtender.SetIsFilter(this.checkBox3, true);
            this.checkBox3.Checked = true;
            this.checkBox3.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.checkBox3.Location = new global::System.Drawing.Point(133, 196);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new global::System.Drawing.Size(15, 14);
            this.checkBox3.TabIndex = 9;
            this.checkBox3.UseVisualStyleBackColor = true;
            // 
            // textBox3
            // 
            this.structuresExtender.SetAttributeName(this.textBox3, "textBox3");
            this.structuresExtender.SetAttributeTypeName(this.textBox3, "Distance");
            this.structuresExtender.SetBindPropertyName(this.textBox3, "Text");
            this.textBox3.Location = new global::System.Drawing.Point(153, 192);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new global::System.Drawing.Size(150, 20);
            this.textBox3.TabIndex = 10;
            // 
            // label6
            // 
            this.label6.Location = new global::System.Drawing.Point(8, 222);
            this.label6.Name = "label6";
            this.label6.Size = new global::System.Drawing.Size(120, 13);
            this.label6.TabIndex = 11;
            this.label6.Text = "textBox4";
            // 
            // checkBox4
            // 
            this.structuresExtender.SetAttributeName(this.checkBox4, "textBox4");
            this.structuresExtender.SetIsFilter(this.checkBox4, true);
            this.checkBox4.Checked = true;
            this.checkBox4.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.checkBox4.Location = new global::System.Drawing.Point(133, 223);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new global::System.Drawing.Size(15, 14);
            this.checkBox4.TabIndex = 12;
            this.checkBox4.UseVisualStyleBackColor = true;
            // 
            // textBox4
            // 
            this.structuresExtender.SetAttributeName(this.textBox4, "textBox4");
            this.structuresExtender.SetAttributeTypeName(this.textBox4, "Distance");
            this.structuresExtender.SetBindPropertyName(this.textBox4, "Text");
            this.textBox4.Location = new global::System.Drawing.Point(153, 219);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new global::System.Drawing.Size(150, 20);
            this.textBox4.TabIndex = 13;
            // 
            // label7
            // 
            this.label7.Location = new global::System.Drawing.Point(8, 249);
            this.label7.Name = "label7";
            this.label7.Size = new global::System.Drawing.Size(120, 13);
            this.label7.TabIndex = 14;
            this.label7.Text = "textBox5";
            // 
            // checkBox5
            // 
            this.structuresExtender.SetAttributeName(this.checkBox5, "textBox5");
            this.structuresExtender.SetIsFilter(this.checkBox5, true);
            this.checkBox5.Checked = true;
            this.checkBox5.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.checkBox5.Location = new global::System.Drawing.Point(133, 250);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.Size = new global::System.Drawing.Size(15, 14);
            this.checkBox5.TabIndex = 15;
            this.checkBox5.UseVisualStyleBackColor = true;
            // 
            // textBox5
            // 
            this.structuresExtender.SetAttributeName(this.textBox5, "textBox5");
            this.structuresExtender.SetAttributeTypeName(this.textBox5, "Distance");
            this.structuresExtender.SetBindPropertyName(this.textBox5, "Text");
            this.textBox5.Location = new global::System.Drawing.Point(153, 246);
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new global::System.Drawing.Size(150, 20);
            this.textBox5.TabIndex = 16;
            // 
            // label8
            // 
            this.label8.Location = new global::System.Drawing.Point(8, 276);
            this.label8.Name = "label8";
            this.label8.Size = new global::System.Drawing.Size(120, 13);
            this.label8.TabIndex = 17;
            this.label8.Text = "SetColumnMaterial";
            // 
            // checkBox6
            // 
            this.structuresExtender.SetAttributeName(this.checkBox6, "SetColumnMaterial");
            this.structuresExtender.SetIsFilter(this.checkBox6, true);
            this.checkBox6.Checked = true;
            this.checkBox6.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.checkBox6.Location = new global::System.Drawing.Point(133, 277);
            this.checkBox6.Name = "checkBox6";
            this.checkBox6.Size = new global::System.Drawing.Size(15, 14);
            this.checkBox6.TabIndex = 18;
            this.checkBox6.UseVisualStyleBackColor = true;
            // 
            // SetColumnMaterial
            // 
            this.structuresExtender.SetAttributeName(this.SetColumnMaterial, "SetColumnMaterial");
            this.structuresExtender.SetAttributeTypeName(this.SetColumnMaterial, "String");
            this.structuresExtender.SetBindPropertyName(this.SetColumnMaterial, "Text");
            this.SetColumnMaterial.Location = new global::System.Drawing.Point(153, 273);
            this.SetColumnMaterial.Name = "SetColumnMaterial";
            this.SetColumnMaterial.Size = new global::System.Drawing.Size(100, 20);
            this.SetColumnMaterial.TabIndex = 19;
            // 
            // ColumnMaterial
            // 
            this.structuresExtender.SetAttributeName(this.ColumnMaterial, null);
            this.ColumnMaterial.Location = new global::System.Drawing.Point(258, 271);
            this.ColumnMaterial.Name = "ColumnMaterial";
            this.ColumnMaterial.Size = new global::System.Drawing.Size(45, 23);
            this.ColumnMaterial.TabIndex = 20;
            this.ColumnMaterial.SelectedMaterial = "";
            // 
            // label9
            // 
            this.label9.Location = new global::System.Drawing.Point(8, 303);
            this.label9.Name = "label9";
            this.label9.Size = new global::System.Drawing.Size(120, 13);
            this.label9.TabIndex = 21;
            this.label9.Text = "CavityThicknessTextBox";
            // 
            // checkBox7
            // 
            this.structuresExtender.SetAttributeName(this.checkBox7, "CavityThicknessTextBox");
            this.structuresExtender.SetIsFilter(this.checkBox7, true);
            this.checkBox7.Checked = true;
            this.checkBox7.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.checkBox7.Location = new global::System.Drawing.Point(133, 304);
            this.checkBox7.Name = "checkBox7";
            this.checkBox7.Size = new global::System.Drawing.Size(15, 14);
            this.checkBox7.TabIndex = 22;
            this.checkBox7.UseVisualStyleBackColor = true;
            // 
            // CavityThicknessTextBox
            // 
            this.structuresExtender.SetAttributeName(this.CavityThicknessTextBox, "CavityThicknessTextBox");
            this.structuresExtender.SetAttributeTypeName(this.CavityThicknessTextBox, "Integer");
            this.structuresExtender.SetBindPropertyName(this.CavityThicknessTextBox, "SelectedIndex");
            this.CavityThicknessTextBox.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CavityThicknessTextBox.FormattingEnabled = true;
            this.CavityThicknessTextBox.Items.AddRange(new object[] {
            "50",
            "75",
            "100",
            "150"});
            this.CavityThicknessTextBox.Location = new global::System.Drawing.Point(153, 300);
            this.CavityThicknessTextBox.Name = "CavityThicknessTextBox";
            this.CavityThicknessTextBox.Size = new global::System.Drawing.Size(150, 21);
            this.CavityThicknessTextBox.TabIndex = 23;
            // 
            // label10
            // 
            this.label10.Location = new global::System.Drawing.Point(8, 330);
            this.label10.Name = "label10";
            this.label10.Size = new global::System.Drawing.Size(120, 13);
            this.label10.TabIndex = 24;
            this.label10.Text = "CavityWidthTextBox";
            // 
            // checkBox8
            // 
            this.structuresExtender.SetAttributeName(this.checkBox8, "CavityWidthTextBox");
            this.structuresExtender.SetIsFilter(this.checkBox8, true);
            this.checkBox8.Checked = true;
            this.checkBox8.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.checkBox8.Location = new global::System.Drawing.Point(133, 331);
            this.checkBox8.Name = "checkBox8";
            this.checkBox8.Size = new global::System.Drawing.Size(15, 14);
            this.checkBox8.TabIndex = 25;
            this.checkBox8.UseVisualStyleBackColor = true;
            // 
            // CavityWidthTextBox
            // 
            this.structuresExtender.SetAttributeName(this.CavityWidthTextBox, "CavityWidthTextBox");
            this.structuresExtender.SetAttributeTypeName(this.CavityWidthTextBox, "Distance");
            this.structuresExtender.SetBindPropertyName(this.CavityWidthTextBox, "Text");
            this.CavityWidthTextBox.Location = new global::System.Drawing.Point(153, 327);
            this.CavityWidthTextBox.Name = "CavityWidthTextBox";
            this.CavityWidthTextBox.Size = new global::System.Drawing.Size(150, 20);
            this.CavityWidthTextBox.TabIndex = 26;
            // 
            // label11
            // 
            this.label11.Location = new global::System.Drawing.Point(8, 357);
            this.label11.Name = "label11";
            this.label11.Size = new global::System.Drawing.Size(120, 13);
            this.label11.TabIndex = 27;
            this.label11.Text = "textBox6";
            // 
            // checkBox9
            // 
            this.structuresExtender.SetAttributeName(this.checkBox9, "textBox6");
            this.structuresExtender.SetIsFilter(this.checkBox9, true);
            this.checkBox9.Checked = true;
            this.checkBox9.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.checkBox9.Location = new global::System.Drawing.Point(133, 358);
            this.checkBox9.Name = "checkBox9";
            this.checkBox9.Size = new global::System.Drawing.Size(15, 14);
            this.checkBox9.TabIndex = 28;
            this.checkBox9.UseVisualStyleBackColor = true;
            // 
            // textBox6
            // 
            this.structuresExtender.SetAttributeName(this.textBox6, "textBox6");
            this.structuresExtender.SetAttributeTypeName(this.textBox6, "Distance");
            this.structuresExtender.SetBindPropertyName(this.textBox6, "Text");
            this.textBox6.Location = new global::System.Drawing.Point(153, 354);
            this.textBox6.Name = "textBox6";
            this.textBox6.Size = new global::System.Drawing.Size(150, 20);
            this.textBox6.TabIndex = 29;
            // 
            // label12
            // 
            this.label12.Location = new global::System.Drawing.Point(370, 141);
            this.label12.Name = "label12";
            this.label12.Size = new global::System.Drawing.Size(120, 13);
            this.label12.TabIndex = 30;
            this.label12.Text = "textBox7";
            // 
            // checkBox10
            // 
            this.structuresExtender.SetAttributeName(this.checkBox10, "textBox7");
            this.structuresExtender.SetIsFilter(this.checkBox10, true);
            this.checkBox10.Checked = true;
            this.checkBox10.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.checkBox10.Location = new global::System.Drawing.Point(495, 142);
            this.checkBox10.Name = "checkBox10";
            this.checkBox10.Size = new global::System.Drawing.Size(15, 14);
            this.checkBox10.TabIndex = 31;
            this.checkBox10.UseVisualStyleBackColor = true;
            // 
            // textBox7
            // 
            this.structuresExtender.SetAttributeName(this.textBox7, "textBox7");
            this.structuresExtender.SetAttributeTypeName(this.textBox7, "Distance");
            this.structuresExtender.SetBindPropertyName(this.textBox7, "Text");
            this.textBox7.Location = new global::System.Drawing.Point(515, 138);
            this.textBox7.Name = "textBox7";
            this.textBox7.Size = new global::System.Drawing.Size(150, 20);
            this.textBox7.TabIndex = 32;
            // 
            // label13
            // 
            this.label13.Location = new global::System.Drawing.Point(370, 168);
            this.label13.Name = "label13";
            this.label13.Size = new global::System.Drawing.Size(120, 13);
            this.label13.TabIndex = 33;
            this.label13.Text = "textBox8";
            // 
            // checkBox11
            // 
            this.structuresExtender.SetAttributeName(this.checkBox11, "textBox8");
            this.structuresExtender.SetIsFilter(this.checkBox11, true);
            this.checkBox11.Checked = true;
            this.checkBox11.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.checkBox11.Location = new global::System.Drawing.Point(495, 169);
            this.checkBox11.Name = "checkBox11";
            this.checkBox11.Size = new global::System.Drawing.Size(15, 14);
            this.checkBox11.TabIndex = 34;
            this.checkBox11.UseVisualStyleBackColor = true;
            // 
            // textBox8
            // 
            this.structuresExtender.SetAttributeName(this.textBox8, "textBox8");
            this.structuresExtender.SetAttributeTypeName(this.textBox8, "Distance");
            this.structuresExtender.SetBindPropertyName(this.textBox8, "Text");
            this.textBox8.Location = new global::System.Drawing.Point(515, 165);
            this.textBox8.Name = "textBox8";
            this.textBox8.Size = new global::System.Drawing.Size(150, 20);
            this.textBox8.TabIndex = 35;
            // 
            // label14
            // 
            this.label14.Location = new global::System.Drawing.Point(370, 195);
            this.label14.Name = "label14";
            this.label14.Size = new global::System.Drawing.Size(120, 13);
            this.label14.TabIndex = 36;
            this.label14.Text = "SetFirstColumnProfile";
            // 
            // checkBox12
            // 
            this.structuresExtender.SetAttributeName(this.checkBox12, "SetFirstColumnProfile");
            this.structuresExtender.SetIsFilter(this.checkBox12, true);
            this.checkBox12.Checked = true;
            this.checkBox12.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.checkBox12.Location = new global::System.Drawing.Point(495, 196);
            this.checkBox12.Name = "checkBox12";
            this.checkBox12.Size = new global::System.Drawing.Size(15, 14);
            this.checkBox12.TabIndex = 37;
            this.checkBox12.UseVisualStyleBackColor = true;
            // 
            // SetFirstColumnProfile
            // 
            this.structuresExtender.SetAttributeName(this.SetFirstColumnProfile, "SetFirstColumnProfile");
            this.structuresExtender.SetAttributeTypeName(this.SetFirstColumnProfile, "String");
            this.structuresExtender.SetBindPropertyName(this.SetFirstColumnProfile, "Text");
            this.SetFirstColumnProfile.Location = new global::System.Drawing.Point(515, 192);
            this.SetFirstColumnProfile.Name = "SetFirstColumnProfile";
            this.SetFirstColumnProfile.Size = new global::System.Drawing.Size(100, 20);
            this.SetFirstColumnProfile.TabIndex = 38;
            // 
            // ColumnProfile
            // 
            this.structuresExtender.SetAttributeName(this.ColumnProfile, null);
            this.ColumnProfile.Location = new global::System.Drawing.Point(620, 190);
            this.ColumnProfile.Name = "ColumnProfile";
            this.ColumnProfile.Size = new global::System.Drawing.Size(45, 23);
            this.ColumnProfile.TabIndex = 39;
            this.ColumnProfile.SelectedProfile = "";
            // 
            // label15
            // 
            this.label15.Location = new global::System.Drawing.Point(370, 222);
            this.label15.Name = "label15";
            this.label15.Size = new global::System.Drawing.Size(120, 13);
            this.label15.TabIndex = 40;
            this.label15.Text = "Materialxtextbox";
            // 
            // checkBox13
            // 
            this.structuresExtender.SetAttributeName(this.checkBox13, "Materialxtextbox");
            this.structuresExtender.SetIsFilter(this.checkBox13, true);
            this.checkBox13.Checked = true;
            this.checkBox13.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.checkBox13.Location = new global::System.Drawing.Point(495, 223);
            this.checkBox13.Name = "checkBox13";
            this.checkBox13.Size = new global::System.Drawing.Size(15, 14);
            this.checkBox13.TabIndex = 41;
            this.checkBox13.UseVisualStyleBackColor = true;
            // 
            // Materialxtextbox
            // 
            this.structuresExtender.SetAttributeName(this.Materialxtextbox, "Materialxtextbox");
            this.structuresExtender.SetAttributeTypeName(this.Materialxtextbox, "String");
            this.structuresExtender.SetBindPropertyName(this.Materialxtextbox, "Text");
            this.Materialxtextbox.Location = new global::System.Drawing.Point(515, 219);
            this.Materialxtextbox.Name = "Materialxtextbox";
            this.Materialxtextbox.Size = new global::System.Drawing.Size(100, 20);
            this.Materialxtextbox.TabIndex = 42;
            // 
            // b0MaterialCatalog
            // 
            this.structuresExtender.SetAttributeName(this.b0MaterialCatalog, null);
            this.b0MaterialCatalog.Location = new global::System.Drawing.Point(620, 217);
            this.b0MaterialCatalog.Name = "b0MaterialCatalog";
            this.b0MaterialCatalog.Size = new global::System.Drawing.Size(45, 23);
            this.b0MaterialCatalog.TabIndex = 43;
            this.b0MaterialCatalog.SelectedMaterial = "";
            // 
            // label16
            // 
            this.label16.Location = new global::System.Drawing.Point(370, 249);
            this.label16.Name = "label16";
            this.label16.Size = new global::System.Drawing.Size(120, 13);
            this.label16.TabIndex = 44;
            this.label16.Text = "JostentextBox";
            // 
            // checkBox14
            // 
            this.structuresExtender.SetAttributeName(this.checkBox14, "JostentextBox");
            this.structuresExtender.SetIsFilter(this.checkBox14, true);
            this.checkBox14.Checked = true;
            this.checkBox14.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.checkBox14.Location = new global::System.Drawing.Point(495, 250);
            this.checkBox14.Name = "checkBox14";
            this.checkBox14.Size = new global::System.Drawing.Size(15, 14);
            this.checkBox14.TabIndex = 45;
            this.checkBox14.UseVisualStyleBackColor = true;
            // 
            // JostentextBox
            // 
            this.structuresExtender.SetAttributeName(this.JostentextBox, "JostentextBox");
            this.structuresExtender.SetAttributeTypeName(this.JostentextBox, "String");
            this.structuresExtender.SetBindPropertyName(this.JostentextBox, "Text");
            this.JostentextBox.Location = new global::System.Drawing.Point(515, 246);
            this.JostentextBox.Name = "JostentextBox";
            this.JostentextBox.Size = new global::System.Drawing.Size(100, 20);
            this.JostentextBox.TabIndex = 46;
            // 
            // ProfileCatalog2
            // 
            this.structuresExtender.SetAttributeName(this.ProfileCatalog2, null);
            this.ProfileCatalog2.Location = new global::System.Drawing.Point(620, 244);
            this.ProfileCatalog2.Name = "ProfileCatalog2";
            this.ProfileCatalog2.Size = new global::System.Drawing.Size(45, 23);
            this.ProfileCatalog2.TabIndex = 47;
            this.ProfileCatalog2.SelectedProfile = "";
            // 
            // label17
            // 
            this.label17.Location = new global::System.Drawing.Point(370, 276);
            this.label17.Name = "label17";
            this.label17.Size = new global::System.Drawing.Size(120, 13);
            this.label17.TabIndex = 48;
            this.label17.Text = "textBox9";
            // 
            // checkBox15
            // 
            this.structuresExtender.SetAttributeName(this.checkBox15, "textBox9");
            this.structuresExtender.SetIsFilter(this.checkBox15, true);
            this.checkBox15.Checked = true;
            this.checkBox15.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.checkBox15.Location = new global::System.Drawing.Point(495, 277);
            this.checkBox15.Name = "checkBox15";
            this.checkBox15.Size = new global::System.Drawing.Size(15, 14);
            this.checkBox15.TabIndex = 49;
            this.checkBox15.UseVisualStyleBackColor = true;
            // 
            // textBox9
            // 
            this.structuresExtender.SetAttributeName(this.textBox9, "textBox9");
            this.structuresExtender.SetAttributeTypeName(this.textBox9, "String");
            this.structuresExtender.SetBindPropertyName(this.textBox9, "Text");
            this.textBox9.Location = new global::System.Drawing.Point(515, 273);
            this.textBox9.Name = "textBox9";
            this.textBox9.Size = new global::System.Drawing.Size(150, 20);
            this.textBox9.TabIndex = 50;
            // 
            // label18
            // 
            this.label18.Location = new global::System.Drawing.Point(370, 303);
            this.label18.Name = "label18";
            this.label18.Size = new global::System.Drawing.Size(120, 13);
            this.label18.TabIndex = 51;
            this.label18.Text = "textBox10";
            // 
            // checkBox16
            // 
            this.structuresExtender.SetAttributeName(this.checkBox16, "textBox10");
            this.structuresExtender.SetIsFilter(this.checkBox16, true);
            this.checkBox16.Checked = true;
            this.checkBox16.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.checkBox16.Location = new global::System.Drawing.Point(495, 304);
            this.checkBox16.Name = "checkBox16";
            this.checkBox16.Size = new global::System.Drawing.Size(15, 14);
            this.checkBox16.TabIndex = 52;
            this.checkBox16.UseVisualStyleBackColor = true;
            // 
            // textBox10
            // 
            this.structuresExtender.SetAttributeName(this.textBox10, "textBox10");
            this.structuresExtender.SetAttributeTypeName(this.textBox10, "String");
            this.structuresExtender.SetBindPropertyName(this.textBox10, "Text");
            this.textBox10.Location = new global::System.Drawing.Point(515, 300);
            this.textBox10.Name = "textBox10";
            this.textBox10.Size = new global::System.Drawing.Size(150, 20);
            this.textBox10.TabIndex = 53;
            // 
            // BasementLength
            // 
            this.structuresExtender.SetAttributeName(this.BasementLength, "BasementLength");
            this.structuresExtender.SetAttributeTypeName(this.BasementLength, "Integer");
            this.structuresExtender.SetBindPropertyName(this.BasementLength, "Checked");
            this.BasementLength.AutoSize = true;
            this.BasementLength.Location = new global::System.Drawing.Point(515, 328);
            this.BasementLength.Name = "BasementLength";
            this.BasementLength.Size = new global::System.Drawing.Size(150, 17);
            this.BasementLength.TabIndex = 54;
            this.BasementLength.Text = "BasementLength";
            this.BasementLength.UseVisualStyleBackColor = true;
            this.ColumnMaterial.SelectionDone += new global::System.EventHandler(this.ColumnMaterial_SelectedMaterialChange);
            this.ColumnProfile.SelectionDone += new global::System.EventHandler(this.ColumnProfile_SelectedProfileChange);
            this.b0MaterialCatalog.SelectionDone += new global::System.EventHandler(this.MaterialCatalog_SelectedMaterialChange);
            this.ProfileCatalog2.SelectionDone += new global::System.EventHandler(this.ProfileCatalog_SelectedProfileChange);
            // 
            // tabPage1
            // 
            this.tabPage1.AutoScroll = true;
            this.tabPage1.Controls.Add(this.headerLabel);
            this.tabPage1.Controls.Add(this.pictureBox1);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.checkBox1);
            this.tabPage1.Controls.Add(this.textBox1);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.checkBox2);
            this.tabPage1.Controls.Add(this.textBox2);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.checkBox3);
            this.tabPage1.Controls.Add(this.textBox3);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.checkBox4);
            this.tabPage1.Controls.Add(this.textBox4);
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.checkBox5);
            this.tabPage1.Controls.Add(this.textBox5);
            this.tabPage1.Controls.Add(this.label8);
            this.tabPage1.Controls.Add(this.checkBox6);
            this.tabPage1.Controls.Add(this.SetColumnMaterial);
            this.tabPage1.Controls.Add(this.ColumnMaterial);
            this.tabPage1.Controls.Add(this.label9);
            this.tabPage1.Controls.Add(this.checkBox7);
            this.tabPage1.Controls.Add(this.CavityThicknessTextBox);
            this.tabPage1.Controls.Add(this.label10);
            this.tabPage1.Controls.Add(this.checkBox8);
            this.tabPage1.Controls.Add(this.CavityWidthTextBox);
            this.tabPage1.Controls.Add(this.label11);
            this.tabPage1.Controls.Add(this.checkBox9);
            this.tabPage1.Controls.Add(this.textBox6);
            this.tabPage1.Controls.Add(this.label12);
            this.tabPage1.Controls.Add(this.checkBox10);
            this.tabPage1.Controls.Add(this.textBox7);
            this.tabPage1.Controls.Add(this.label13);
            this.tabPage1.Controls.Add(this.checkBox11);
            this.tabPage1.Controls.Add(this.textBox8);
            this.tabPage1.Controls.Add(this.label14);
            this.tabPage1.Controls.Add(this.checkBox12);
            this.tabPage1.Controls.Add(this.SetFirstColumnProfile);
            this.tabPage1.Controls.Add(this.ColumnProfile);
            this.tabPage1.Controls.Add(this.label15);
            this.tabPage1.Controls.Add(this.checkBox13);
            this.tabPage1.Controls.Add(this.Materialxtextbox);
            this.tabPage1.Controls.Add(this.b0MaterialCatalog);
            this.tabPage1.Controls.Add(this.label16);
            this.tabPage1.Controls.Add(this.checkBox14);
            this.tabPage1.Controls.Add(this.JostentextBox);
            this.tabPage1.Controls.Add(this.ProfileCatalog2);
            this.tabPage1.Controls.Add(this.label17);
            this.tabPage1.Controls.Add(this.checkBox15);
            this.tabPage1.Controls.Add(this.textBox9);
            this.tabPage1.Controls.Add(this.label18);
            this.tabPage1.Controls.Add(this.checkBox16);
            this.tabPage1.Controls.Add(this.textBox10);
            this.tabPage1.Controls.Add(this.BasementLength);
            this.tabPage1.Location = new global::System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new global::System.Drawing.Size(722, 520);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Parameters";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox2.Location = new global::System.Drawing.Point(8, 8);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new global::System.Drawing.Size(200, 100);
            this.pictureBox2.TabIndex = 0;
            this.pictureBox2.TabStop = false;
            // 
            // label19
            // 
            this.label19.Location = new global::System.Drawing.Point(8, 121);
            this.label19.Name = "label19";
            this.label19.Size = new global::System.Drawing.Size(120, 13);
            this.label19.TabIndex = 1;
            this.label19.Text = "BricklintelsAtDrop";
            // 
            // checkBox17
            // 
            this.structuresExtender.SetAttributeName(this.checkBox17, "BricklintelsAtDrop");
            this.structuresExtender.SetIsFilter(this.checkBox17, true);
            this.checkBox17.Checked = true;
            this.checkBox17.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.checkBox17.Location = new global::System.Drawing.Point(133, 122);
            this.checkBox17.Name = "checkBox17";
            this.checkBox17.Size = new global::System.Drawing.Size(15, 14);
            this.checkBox17.TabIndex = 2;
            this.checkBox17.UseVisualStyleBackColor = true;
            // 
            // BricklintelsAtDrop
            // 
            this.structuresExtender.SetAttributeName(this.BricklintelsAtDrop, "BricklintelsAtDrop");
            this.structuresExtender.SetAttributeTypeName(this.BricklintelsAtDrop, "Integer");
            this.structuresExtender.SetBindPropertyName(this.BricklintelsAtDrop, "SelectedIndex");
            this.BricklintelsAtDrop.ImageList = this.imageList1;
            this.BricklintelsAtDrop.Location = new global::System.Drawing.Point(153, 118);
            this.BricklintelsAtDrop.Name = "BricklintelsAtDrop";
            this.BricklintelsAtDrop.Size = new global::System.Drawing.Size(150, 21);
            this.BricklintelsAtDrop.TabIndex = 3;
            this.BricklintelsAtDrop.ImageListComboBoxSelectedIndexChanged += new global::System.EventHandler(this.BricklintelCheckBox_CheckedChanged);
            // 
            // label20
            // 
            this.label20.Location = new global::System.Drawing.Point(8, 148);
            this.label20.Name = "label20";
            this.label20.Size = new global::System.Drawing.Size(120, 13);
            this.label20.TabIndex = 4;
            this.label20.Text = "BricklintelsAt";
            // 
            // checkBox18
            // 
            this.structuresExtender.SetAttributeName(this.checkBox18, "BricklintelsAt");
            this.structuresExtender.SetIsFilter(this.checkBox18, true);
            this.checkBox18.Checked = true;
            this.checkBox18.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.checkBox18.Location = new global::System.Drawing.Point(133, 149);
            this.checkBox18.Name = "checkBox18";
            this.checkBox18.Size = new global::System.Drawing.Size(15, 14);
            this.checkBox18.TabIndex = 5;
            this.checkBox18.UseVisualStyleBackColor = true;
            // 
            // BricklintelsAt
            // 
            this.structuresExtender.SetAttributeName(this.BricklintelsAt, "BricklintelsAt");
            this.structuresExtender.SetAttributeTypeName(this.BricklintelsAt, "Integer");
            this.structuresExtender.SetBindPropertyName(this.BricklintelsAt, "SelectedIndex");
            this.BricklintelsAt.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.BricklintelsAt.FormattingEnabled = true;
            this.BricklintelsAt.Items.AddRange(new object[] {
            "Left",
            "Middle",
            "Right"});
            this.BricklintelsAt.Location = new global::System.Drawing.Point(153, 145);
            this.BricklintelsAt.Name = "BricklintelsAt";
            this.BricklintelsAt.Size = new global::System.Drawing.Size(150, 21);
            this.BricklintelsAt.TabIndex = 6;
            // 
            // label21
            // 
            this.label21.Location = new global::System.Drawing.Point(8, 175);
            this.label21.Name = "label21";
            this.label21.Size = new global::System.Drawing.Size(120, 13);
            this.label21.TabIndex = 7;
            this.label21.Text = "RearCopingBrickTextBox";
            // 
            // checkBox19
            // 
            this.structuresExtender.SetAttributeName(this.checkBox19, "RearCopingBrickTextBox");
            this.structuresExtender.SetIsFilter(this.checkBox19, true);
            this.checkBox19.Checked = true;
            this.checkBox19.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.checkBox19.Location = new global::System.Drawing.Point(133, 176);
            this.checkBox19.Name = "checkBox19";
            this.checkBox19.Size = new global::System.Drawing.Size(15, 14);
            this.checkBox19.TabIndex = 8;
            this.checkBox19.UseVisualStyleBackColor = true;
            // 
            // RearCopingBrickTextBox
            // 
            this.structuresExtender.SetAttributeName(this.RearCopingBrickTextBox, "RearCopingBrickTextBox");
            this.structuresExtender.SetAttributeTypeName(this.RearCopingBrickTextBox, "Distance");
            this.structuresExtender.SetBindPropertyName(this.RearCopingBrickTextBox, "Text");
            this.RearCopingBrickTextBox.Location = new global::System.Drawing.Point(153, 172);
            this.RearCopingBrickTextBox.Name = "RearCopingBrickTextBox";
            this.RearCopingBrickTextBox.Size = new global::System.Drawing.Size(150, 20);
            this.RearCopingBrickTextBox.TabIndex = 9;
            // 
            // label22
            // 
            this.label22.Location = new global::System.Drawing.Point(8, 202);
            this.label22.Name = "label22";
            this.label22.Size = new global::System.Drawing.Size(120, 13);
            this.label22.TabIndex = 10;
            this.label22.Text = "RearCopingBrickAt";
            // 
            // checkBox20
            // 
            this.structuresExtender.SetAttributeName(this.checkBox20, "RearCopingBrickAt");
            this.structuresExtender.SetIsFilter(this.checkBox20, true);
            this.checkBox20.Checked = true;
            this.checkBox20.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.checkBox20.Location = new global::System.Drawing.Point(133, 203);
            this.checkBox20.Name = "checkBox20";
            this.checkBox20.Size = new global::System.Drawing.Size(15, 14);
            this.checkBox20.TabIndex = 11;
            this.checkBox20.UseVisualStyleBackColor = true;
            // 
            // RearCopingBrickAt
            // 
            this.structuresExtender.SetAttributeName(this.RearCopingBrickAt, "RearCopingBrickAt");
            this.structuresExtender.SetAttributeTypeName(this.RearCopingBrickAt, "Integer");
            this.structuresExtender.SetBindPropertyName(this.RearCopingBrickAt, "SelectedIndex");
            this.RearCopingBrickAt.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.RearCopingBrickAt.FormattingEnabled = true;
            this.RearCopingBrickAt.Items.AddRange(new object[] {
            "Left",
            "Middle",
            "Right"});
            this.RearCopingBrickAt.Location = new global::System.Drawing.Point(153, 199);
            this.RearCopingBrickAt.Name = "RearCopingBrickAt";
            this.RearCopingBrickAt.Size = new global::System.Drawing.Size(150, 21);
            this.RearCopingBrickAt.TabIndex = 12;
            // 
            // label23
            // 
            this.label23.Location = new global::System.Drawing.Point(8, 229);
            this.label23.Name = "label23";
            this.label23.Size = new global::System.Drawing.Size(120, 13);
            this.label23.TabIndex = 13;
            this.label23.Text = "BrickSlipProfileParametricDrop";
            // 
            // checkBox21
            // 
            this.structuresExtender.SetAttributeName(this.checkBox21, "BrickSlipProfileParametricDrop");
            this.structuresExtender.SetIsFilter(this.checkBox21, true);
            this.checkBox21.Checked = true;
            this.checkBox21.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.checkBox21.Location = new global::System.Drawing.Point(133, 230);
            this.checkBox21.Name = "checkBox21";
            this.checkBox21.Size = new global::System.Drawing.Size(15, 14);
            this.checkBox21.TabIndex = 14;
            this.checkBox21.UseVisualStyleBackColor = true;
            // 
            // BrickSlipProfileParametricDrop
            // 
            this.structuresExtender.SetAttributeName(this.BrickSlipProfileParametricDrop, "BrickSlipProfileParametricDrop");
            this.structuresExtender.SetAttributeTypeName(this.BrickSlipProfileParametricDrop, "Integer");
            this.structuresExtender.SetBindPropertyName(this.BrickSlipProfileParametricDrop, "SelectedIndex");
            this.BrickSlipProfileParametricDrop.ImageList = this.imageList2;
            this.BrickSlipProfileParametricDrop.Location = new global::System.Drawing.Point(153, 226);
            this.BrickSlipProfileParametricDrop.Name = "BrickSlipProfileParametricDrop";
            this.BrickSlipProfileParametricDrop.Size = new global::System.Drawing.Size(150, 21);
            this.BrickSlipProfileParametricDrop.TabIndex = 15;
            // 
            // label24
            // 
            this.label24.Location = new global::System.Drawing.Point(8, 256);
            this.label24.Name = "label24";
            this.label24.Size = new global::System.Drawing.Size(120, 13);
            this.label24.TabIndex = 16;
            this.label24.Text = "BrickRowsTextBox";
            // 
            // checkBox22
            // 
            this.structuresExtender.SetAttributeName(this.checkBox22, "BrickRowsTextBox");
            this.structuresExtender.SetIsFilter(this.checkBox22, true);
            this.checkBox22.Checked = true;
            this.checkBox22.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.checkBox22.Location = new global::System.Drawing.Point(133, 257);
            this.checkBox22.Name = "checkBox22";
            this.checkBox22.Size = new global::System.Drawing.Size(15, 14);
            this.checkBox22.TabIndex = 17;
            this.checkBox22.UseVisualStyleBackColor = true;
            // 
            // BrickRowsTextBox
            // 
            this.structuresExtender.SetAttributeName(this.BrickRowsTextBox, "BrickRowsTextBox");
            this.structuresExtender.SetAttributeTypeName(this.BrickRowsTextBox, "Integer");
            this.structuresExtender.SetBindPropertyName(this.BrickRowsTextBox, "Text");
            this.BrickRowsTextBox.Location = new global::System.Drawing.Point(153, 253);
            this.BrickRowsTextBox.Name = "BrickRowsTextBox";
            this.BrickRowsTextBox.Size = new global::System.Drawing.Size(150, 20);
            this.BrickRowsTextBox.TabIndex = 18;
            // 
            // label25
            // 
            this.label25.Location = new global::System.Drawing.Point(8, 283);
            this.label25.Name = "label25";
            this.label25.Size = new global::System.Drawing.Size(120, 13);
            this.label25.TabIndex = 19;
            this.label25.Text = "TiedowntoabutmentbeneathtextBox";
            // 
            // checkBox23
            // 
            this.structuresExtender.SetAttributeName(this.checkBox23, "TiedowntoabutmentbeneathtextBox");
            this.structuresExtender.SetIsFilter(this.checkBox23, true);
            this.checkBox23.Checked = true;
            this.checkBox23.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.checkBox23.Location = new global::System.Drawing.Point(133, 284);
            this.checkBox23.Name = "checkBox23";
            this.checkBox23.Size = new global::System.Drawing.Size(15, 14);
            this.checkBox23.TabIndex = 20;
            this.checkBox23.UseVisualStyleBackColor = true;
            // 
            // TiedowntoabutmentbeneathtextBox
            // 
            this.structuresExtender.SetAttributeName(this.TiedowntoabutmentbeneathtextBox, "TiedowntoabutmentbeneathtextBox");
            this.structuresExtender.SetAttributeTypeName(this.TiedowntoabutmentbeneathtextBox, "Distance");
            this.structuresExtender.SetBindPropertyName(this.TiedowntoabutmentbeneathtextBox, "Text");
            this.TiedowntoabutmentbeneathtextBox.Location = new global::System.Drawing.Point(153, 280);
            this.TiedowntoabutmentbeneathtextBox.Name = "TiedowntoabutmentbeneathtextBox";
            this.TiedowntoabutmentbeneathtextBox.Size = new global::System.Drawing.Size(150, 20);
            this.TiedowntoabutmentbeneathtextBox.TabIndex = 21;
            // 
            // TieddowntoabutmentbeneatOffset
            // 
            this.structuresExtender.SetAttributeName(this.TieddowntoabutmentbeneatOffset, "TieddowntoabutmentbeneatOffset");
            this.structuresExtender.SetAttributeTypeName(this.TieddowntoabutmentbeneatOffset, "Integer");
            this.structuresExtender.SetBindPropertyName(this.TieddowntoabutmentbeneatOffset, "Checked");
            this.TieddowntoabutmentbeneatOffset.AutoSize = true;
            this.TieddowntoabutmentbeneatOffset.Location = new global::System.Drawing.Point(153, 308);
            this.TieddowntoabutmentbeneatOffset.Name = "TieddowntoabutmentbeneatOffset";
            this.TieddowntoabutmentbeneatOffset.Size = new global::System.Drawing.Size(150, 17);
            this.TieddowntoabutmentbeneatOffset.TabIndex = 22;
            this.TieddowntoabutmentbeneatOffset.Text = "TieddowntoabutmentbeneatOffset";
            this.TieddowntoabutmentbeneatOffset.UseVisualStyleBackColor = true;
            // 
            // label26
            // 
            this.label26.Location = new global::System.Drawing.Point(8, 337);
            this.label26.Name = "label26";
            this.label26.Size = new global::System.Drawing.Size(120, 13);
            this.label26.TabIndex = 23;
            this.label26.Text = "LintelsPositionDrop";
            // 
            // checkBox24
            // 
            this.structuresExtender.SetAttributeName(this.checkBox24, "LintelsPositionDrop");
            this.structuresExtender.SetIsFilter(this.checkBox24, true);
            this.checkBox24.Checked = true;
            this.checkBox24.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.checkBox24.Location = new global::System.Drawing.Point(133, 338);
            this.checkBox24.Name = "checkBox24";
            this.checkBox24.Size = new global::System.Drawing.Size(15, 14);
            this.checkBox24.TabIndex = 24;
            this.checkBox24.UseVisualStyleBackColor = true;
            // 
            // LintelsPositionDrop
            // 
            this.structuresExtender.SetAttributeName(this.LintelsPositionDrop, "LintelsPositionDrop");
            this.structuresExtender.SetAttributeTypeName(this.LintelsPositionDrop, "Integer");
            this.structuresExtender.SetBindPropertyName(this.LintelsPositionDrop, "SelectedIndex");
            this.LintelsPositionDrop.ImageList = this.imageList3;
            this.LintelsPositionDrop.Location = new global::System.Drawing.Point(153, 334);
            this.LintelsPositionDrop.Name = "LintelsPositionDrop";
            this.LintelsPositionDrop.Size = new global::System.Drawing.Size(150, 21);
            this.LintelsPositionDrop.TabIndex = 25;
            this.LintelsPositionDrop.ImageListComboBoxSelectedIndexChanged += new global::System.EventHandler(this.BrickSlipProfileParametricDrop_SelectedIndexChanged);
            // 
            // label27
            // 
            this.label27.Location = new global::System.Drawing.Point(8, 364);
            this.label27.Name = "label27";
            this.label27.Size = new global::System.Drawing.Size(120, 13);
            this.label27.TabIndex = 26;
            this.label27.Text = "LintelsPosition";
            // 
            // checkBox25
            // 
            this.structuresExtender.SetAttributeName(this.checkBox25, "LintelsPosition");
            this.structuresExtender.SetIsFilter(this.checkBox25, true);
            this.checkBox25.Checked = true;
            this.checkBox25.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.checkBox25.Location = new global::System.Drawing.Point(133, 365);
            this.checkBox25.Name = "checkBox25";
            this.checkBox25.Size = new global::System.Drawing.Size(15, 14);
            this.checkBox25.TabIndex = 27;
            this.checkBox25.UseVisualStyleBackColor = true;
            // 
            // LintelsPosition
            // 
            this.structuresExtender.SetAttributeName(this.LintelsPosition, "LintelsPosition");
            this.structuresExtender.SetAttributeTypeName(this.LintelsPosition, "Integer");
            this.structuresExtender.SetBindPropertyName(this.LintelsPosition, "SelectedIndex");
            this.LintelsPosition.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.LintelsPosition.FormattingEnabled = true;
            this.LintelsPosition.Items.AddRange(new object[] {
            "Left",
            "Middle",
            "Right"});
            this.LintelsPosition.Location = new global::System.Drawing.Point(153, 361);
            this.LintelsPosition.Name = "LintelsPosition";
            this.LintelsPosition.Size = new global::System.Drawing.Size(150, 21);
            this.LintelsPosition.TabIndex = 28;
            // 
            // label28
            // 
            this.label28.Location = new global::System.Drawing.Point(370, 121);
            this.label28.Name = "label28";
            this.label28.Size = new global::System.Drawing.Size(120, 13);
            this.label28.TabIndex = 29;
            this.label28.Text = "TruingPlateProfileParametricDrop";
            // 
            // checkBox26
            // 
            this.structuresExtender.SetAttributeName(this.checkBox26, "TruingPlateProfileParametricDrop");
            this.structuresExtender.SetIsFilter(this.checkBox26, true);
            this.checkBox26.Checked = true;
            this.checkBox26.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.checkBox26.Location = new global::System.Drawing.Point(495, 122);
            this.checkBox26.Name = "checkBox26";
            this.checkBox26.Size = new global::System.Drawing.Size(15, 14);
            this.checkBox26.TabIndex = 30;
            this.checkBox26.UseVisualStyleBackColor = true;
            // 
            // TruingPlateProfileParametricDrop
            // 
            this.structuresExtender.SetAttributeName(this.TruingPlateProfileParametricDrop, "TruingPlateProfileParametricDrop");
            this.structuresExtender.SetAttributeTypeName(this.TruingPlateProfileParametricDrop, "Integer");
            this.structuresExtender.SetBindPropertyName(this.TruingPlateProfileParametricDrop, "SelectedIndex");
            this.TruingPlateProfileParametricDrop.ImageList = this.imageList6;
            this.TruingPlateProfileParametricDrop.Location = new global::System.Drawing.Point(515, 118);
            this.TruingPlateProfileParametricDrop.Name = "TruingPlateProfileParametricDrop";
            this.TruingPlateProfileParametricDrop.Size = new global::System.Drawing.Size(150, 21);
            this.TruingPlateProfileParametricDrop.TabIndex = 31;
            // 
            // label29
            // 
            this.label29.Location = new global::System.Drawing.Point(370, 148);
            this.label29.Name = "label29";
            this.label29.Size = new global::System.Drawing.Size(120, 13);
            this.label29.TabIndex = 32;
            this.label29.Text = "DoubleTruingPlateProfileParametricDrop";
            // 
            // checkBox27
            // 
            this.structuresExtender.SetAttributeName(this.checkBox27, "DoubleTruingPlateProfileParametricDrop");
            this.structuresExtender.SetIsFilter(this.checkBox27, true);
            this.checkBox27.Checked = true;
            this.checkBox27.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.checkBox27.Location = new global::System.Drawing.Point(495, 149);
            this.checkBox27.Name = "checkBox27";
            this.checkBox27.Size = new global::System.Drawing.Size(15, 14);
            this.checkBox27.TabIndex = 33;
            this.checkBox27.UseVisualStyleBackColor = true;
            // 
            // DoubleTruingPlateProfileParametricDrop
            // 
            this.structuresExtender.SetAttributeName(this.DoubleTruingPlateProfileParametricDrop, "DoubleTruingPlateProfileParametricDrop");
            this.structuresExtender.SetAttributeTypeName(this.DoubleTruingPlateProfileParametricDrop, "Integer");
            this.structuresExtender.SetBindPropertyName(this.DoubleTruingPlateProfileParametricDrop, "SelectedIndex");
            this.DoubleTruingPlateProfileParametricDrop.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DoubleTruingPlateProfileParametricDrop.FormattingEnabled = true;
            this.DoubleTruingPlateProfileParametricDrop.Items.AddRange(new object[] {
            "No",
            "Yes"});
            this.DoubleTruingPlateProfileParametricDrop.Location = new global::System.Drawing.Point(515, 145);
            this.DoubleTruingPlateProfileParametricDrop.Name = "DoubleTruingPlateProfileParametricDrop";
            this.DoubleTruingPlateProfileParametricDrop.Size = new global::System.Drawing.Size(150, 21);
            this.DoubleTruingPlateProfileParametricDrop.TabIndex = 34;
            // 
            // label30
            // 
            this.label30.Location = new global::System.Drawing.Point(370, 175);
            this.label30.Name = "label30";
            this.label30.Size = new global::System.Drawing.Size(120, 13);
            this.label30.TabIndex = 35;
            this.label30.Text = "LintelsProfileParametricDrop";
            // 
            // checkBox28
            // 
            this.structuresExtender.SetAttributeName(this.checkBox28, "LintelsProfileParametricDrop");
            this.structuresExtender.SetIsFilter(this.checkBox28, true);
            this.checkBox28.Checked = true;
            this.checkBox28.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.checkBox28.Location = new global::System.Drawing.Point(495, 176);
            this.checkBox28.Name = "checkBox28";
            this.checkBox28.Size = new global::System.Drawing.Size(15, 14);
            this.checkBox28.TabIndex = 36;
            this.checkBox28.UseVisualStyleBackColor = true;
            // 
            // LintelsProfileParametricDrop
            // 
            this.structuresExtender.SetAttributeName(this.LintelsProfileParametricDrop, "LintelsProfileParametricDrop");
            this.structuresExtender.SetAttributeTypeName(this.LintelsProfileParametricDrop, "Integer");
            this.structuresExtender.SetBindPropertyName(this.LintelsProfileParametricDrop, "SelectedIndex");
            this.LintelsProfileParametricDrop.ImageList = this.imageList5;
            this.LintelsProfileParametricDrop.Location = new global::System.Drawing.Point(515, 172);
            this.LintelsProfileParametricDrop.Name = "LintelsProfileParametricDrop";
            this.LintelsProfileParametricDrop.Size = new global::System.Drawing.Size(150, 21);
            this.LintelsProfileParametricDrop.TabIndex = 37;
            // 
            // label31
            // 
            this.label31.Location = new global::System.Drawing.Point(370, 202);
            this.label31.Name = "label31";
            this.label31.Size = new global::System.Drawing.Size(120, 13);
            this.label31.TabIndex = 38;
            this.label31.Text = "LintelsProfileParametricDrop1";
            // 
            // checkBox29
            // 
            this.structuresExtender.SetAttributeName(this.checkBox29, "LintelsProfileParametricDrop1");
            this.structuresExtender.SetIsFilter(this.checkBox29, true);
            this.checkBox29.Checked = true;
            this.checkBox29.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.checkBox29.Location = new global::System.Drawing.Point(495, 203);
            this.checkBox29.Name = "checkBox29";
            this.checkBox29.Size = new global::System.Drawing.Size(15, 14);
            this.checkBox29.TabIndex = 39;
            this.checkBox29.UseVisualStyleBackColor = true;
            // 
            // LintelsProfileParametricDrop1
            // 
            this.structuresExtender.SetAttributeName(this.LintelsProfileParametricDrop1, "LintelsProfileParametricDrop1");
            this.structuresExtender.SetAttributeTypeName(this.LintelsProfileParametricDrop1, "Integer");
            this.structuresExtender.SetBindPropertyName(this.LintelsProfileParametricDrop1, "SelectedIndex");
            this.LintelsProfileParametricDrop1.ImageList = this.imageList5;
            this.LintelsProfileParametricDrop1.Location = new global::System.Drawing.Point(515, 199);
            this.LintelsProfileParametricDrop1.Name = "LintelsProfileParametricDrop1";
            this.LintelsProfileParametricDrop1.Size = new global::System.Drawing.Size(150, 21);
            this.LintelsProfileParametricDrop1.TabIndex = 40;
            // 
            // label32
            // 
            this.label32.Location = new global::System.Drawing.Point(370, 229);
            this.label32.Name = "label32";
            this.label32.Size = new global::System.Drawing.Size(120, 13);
            this.label32.TabIndex = 41;
            this.label32.Text = "textBox11";
            // 
            // checkBox30
            // 
            this.structuresExtender.SetAttributeName(this.checkBox30, "textBox11");
            this.structuresExtender.SetIsFilter(this.checkBox30, true);
            this.checkBox30.Checked = true;
            this.checkBox30.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.checkBox30.Location = new global::System.Drawing.Point(495, 230);
            this.checkBox30.Name = "checkBox30";
            this.checkBox30.Size = new global::System.Drawing.Size(15, 14);
            this.checkBox30.TabIndex = 42;
            this.checkBox30.UseVisualStyleBackColor = true;
            // 
            // textBox11
            // 
            this.structuresExtender.SetAttributeName(this.textBox11, "textBox11");
            this.structuresExtender.SetAttributeTypeName(this.textBox11, "Distance");
            this.structuresExtender.SetBindPropertyName(this.textBox11, "Text");
            this.textBox11.Location = new global::System.Drawing.Point(515, 226);
            this.textBox11.Name = "textBox11";
            this.textBox11.Size = new global::System.Drawing.Size(150, 20);
            this.textBox11.TabIndex = 43;
            // 
            // label33
            // 
            this.label33.Location = new global::System.Drawing.Point(370, 256);
            this.label33.Name = "label33";
            this.label33.Size = new global::System.Drawing.Size(120, 13);
            this.label33.TabIndex = 44;
            this.label33.Text = "textBox12";
            // 
            // checkBox31
            // 
            this.structuresExtender.SetAttributeName(this.checkBox31, "textBox12");
            this.structuresExtender.SetIsFilter(this.checkBox31, true);
            this.checkBox31.Checked = true;
            this.checkBox31.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.checkBox31.Location = new global::System.Drawing.Point(495, 257);
            this.checkBox31.Name = "checkBox31";
            this.checkBox31.Size = new global::System.Drawing.Size(15, 14);
            this.checkBox31.TabIndex = 45;
            this.checkBox31.UseVisualStyleBackColor = true;
            // 
            // textBox12
            // 
            this.structuresExtender.SetAttributeName(this.textBox12, "textBox12");
            this.structuresExtender.SetAttributeTypeName(this.textBox12, "Distance");
            this.structuresExtender.SetBindPropertyName(this.textBox12, "Text");
            this.textBox12.Location = new global::System.Drawing.Point(515, 253);
            this.textBox12.Name = "textBox12";
            this.textBox12.Size = new global::System.Drawing.Size(150, 20);
            this.textBox12.TabIndex = 46;
            // 
            // label34
            // 
            this.label34.Location = new global::System.Drawing.Point(370, 283);
            this.label34.Name = "label34";
            this.label34.Size = new global::System.Drawing.Size(120, 13);
            this.label34.TabIndex = 47;
            this.label34.Text = "textBox13";
            // 
            // checkBox32
            // 
            this.structuresExtender.SetAttributeName(this.checkBox32, "textBox13");
            this.structuresExtender.SetIsFilter(this.checkBox32, true);
            this.checkBox32.Checked = true;
            this.checkBox32.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.checkBox32.Location = new global::System.Drawing.Point(495, 284);
            this.checkBox32.Name = "checkBox32";
            this.checkBox32.Size = new global::System.Drawing.Size(15, 14);
            this.checkBox32.TabIndex = 48;
            this.checkBox32.UseVisualStyleBackColor = true;
            // 
            // textBox13
            // 
            this.structuresExtender.SetAttributeName(this.textBox13, "textBox13");
            this.structuresExtender.SetAttributeTypeName(this.textBox13, "Distance");
            this.structuresExtender.SetBindPropertyName(this.textBox13, "Text");
            this.textBox13.Location = new global::System.Drawing.Point(515, 280);
            this.textBox13.Name = "textBox13";
            this.textBox13.Size = new global::System.Drawing.Size(150, 20);
            this.textBox13.TabIndex = 49;
            // 
            // label35
            // 
            this.label35.Location = new global::System.Drawing.Point(370, 310);
            this.label35.Name = "label35";
            this.label35.Size = new global::System.Drawing.Size(120, 13);
            this.label35.TabIndex = 50;
            this.label35.Text = "textBox14";
            // 
            // checkBox33
            // 
            this.structuresExtender.SetAttributeName(this.checkBox33, "textBox14");
            this.structuresExtender.SetIsFilter(this.checkBox33, true);
            this.checkBox33.Checked = true;
            this.checkBox33.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.checkBox33.Location = new global::System.Drawing.Point(495, 311);
            this.checkBox33.Name = "checkBox33";
            this.checkBox33.Size = new global::System.Drawing.Size(15, 14);
            this.checkBox33.TabIndex = 51;
            this.checkBox33.UseVisualStyleBackColor = true;
            // 
            // textBox14
            // 
            this.structuresExtender.SetAttributeName(this.textBox14, "textBox14");
            this.structuresExtender.SetAttributeTypeName(this.textBox14, "Distance");
            this.structuresExtender.SetBindPropertyName(this.textBox14, "Text");
            this.textBox14.Location = new global::System.Drawing.Point(515, 307);
            this.textBox14.Name = "textBox14";
            this.textBox14.Size = new global::System.Drawing.Size(150, 20);
            this.textBox14.TabIndex = 52;
            // 
            // label36
            // 
            this.label36.Location = new global::System.Drawing.Point(370, 337);
            this.label36.Name = "label36";
            this.label36.Size = new global::System.Drawing.Size(120, 13);
            this.label36.TabIndex = 53;
            this.label36.Text = "textBox15";
            // 
            // checkBox34
            // 
            this.structuresExtender.SetAttributeName(this.checkBox34, "textBox15");
            this.structuresExtender.SetIsFilter(this.checkBox34, true);
            this.checkBox34.Checked = true;
            this.checkBox34.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.checkBox34.Location = new global::System.Drawing.Point(495, 338);
            this.checkBox34.Name = "checkBox34";
            this.checkBox34.Size = new global::System.Drawing.Size(15, 14);
            this.checkBox34.TabIndex = 54;
            this.checkBox34.UseVisualStyleBackColor = true;
            // 
            // textBox15
            // 
            this.structuresExtender.SetAttributeName(this.textBox15, "textBox15");
            this.structuresExtender.SetAttributeTypeName(this.textBox15, "Distance");
            this.structuresExtender.SetBindPropertyName(this.textBox15, "Text");
            this.textBox15.Location = new global::System.Drawing.Point(515, 334);
            this.textBox15.Name = "textBox15";
            this.textBox15.Size = new global::System.Drawing.Size(150, 20);
            this.textBox15.TabIndex = 55;
            // 
            // label37
            // 
            this.label37.Location = new global::System.Drawing.Point(370, 364);
            this.label37.Name = "label37";
            this.label37.Size = new global::System.Drawing.Size(120, 13);
            this.label37.TabIndex = 56;
            this.label37.Text = "textBox16";
            // 
            // checkBox35
            // 
            this.structuresExtender.SetAttributeName(this.checkBox35, "textBox16");
            this.structuresExtender.SetIsFilter(this.checkBox35, true);
            this.checkBox35.Checked = true;
            this.checkBox35.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.checkBox35.Location = new global::System.Drawing.Point(495, 365);
            this.checkBox35.Name = "checkBox35";
            this.checkBox35.Size = new global::System.Drawing.Size(15, 14);
            this.checkBox35.TabIndex = 57;
            this.checkBox35.UseVisualStyleBackColor = true;
            // 
            // textBox16
            // 
            this.structuresExtender.SetAttributeName(this.textBox16, "textBox16");
            this.structuresExtender.SetAttributeTypeName(this.textBox16, "Distance");
            this.structuresExtender.SetBindPropertyName(this.textBox16, "Text");
            this.textBox16.Location = new global::System.Drawing.Point(515, 361);
            this.textBox16.Name = "textBox16";
            this.textBox16.Size = new global::System.Drawing.Size(150, 20);
            this.textBox16.TabIndex = 58;
            // 
            // tabPage2
            // 
            this.tabPage2.AutoScroll = true;
            this.tabPage2.Controls.Add(this.pictureBox2);
            this.tabPage2.Controls.Add(this.label19);
            this.tabPage2.Controls.Add(this.checkBox17);
            this.tabPage2.Controls.Add(this.BricklintelsAtDrop);
            this.tabPage2.Controls.Add(this.label20);
            this.tabPage2.Controls.Add(this.checkBox18);
            this.tabPage2.Controls.Add(this.BricklintelsAt);
            this.tabPage2.Controls.Add(this.label21);
            this.tabPage2.Controls.Add(this.checkBox19);
            this.tabPage2.Controls.Add(this.RearCopingBrickTextBox);
            this.tabPage2.Controls.Add(this.label22);
            this.tabPage2.Controls.Add(this.checkBox20);
            this.tabPage2.Controls.Add(this.RearCopingBrickAt);
            this.tabPage2.Controls.Add(this.label23);
            this.tabPage2.Controls.Add(this.checkBox21);
            this.tabPage2.Controls.Add(this.BrickSlipProfileParametricDrop);
            this.tabPage2.Controls.Add(this.label24);
            this.tabPage2.Controls.Add(this.checkBox22);
            this.tabPage2.Controls.Add(this.BrickRowsTextBox);
            this.tabPage2.Controls.Add(this.label25);
            this.tabPage2.Controls.Add(this.checkBox23);
            this.tabPage2.Controls.Add(this.TiedowntoabutmentbeneathtextBox);
            this.tabPage2.Controls.Add(this.TieddowntoabutmentbeneatOffset);
            this.tabPage2.Controls.Add(this.label26);
            this.tabPage2.Controls.Add(this.checkBox24);
            this.tabPage2.Controls.Add(this.LintelsPositionDrop);
            this.tabPage2.Controls.Add(this.label27);
            this.tabPage2.Controls.Add(this.checkBox25);
            this.tabPage2.Controls.Add(this.LintelsPosition);
            this.tabPage2.Controls.Add(this.label28);
            this.tabPage2.Controls.Add(this.checkBox26);
            this.tabPage2.Controls.Add(this.TruingPlateProfileParametricDrop);
            this.tabPage2.Controls.Add(this.label29);
            this.tabPage2.Controls.Add(this.checkBox27);
            this.tabPage2.Controls.Add(this.DoubleTruingPlateProfileParametricDrop);
            this.tabPage2.Controls.Add(this.label30);
            this.tabPage2.Controls.Add(this.checkBox28);
            this.tabPage2.Controls.Add(this.LintelsProfileParametricDrop);
            this.tabPage2.Controls.Add(this.label31);
            this.tabPage2.Controls.Add(this.checkBox29);
            this.tabPage2.Controls.Add(this.LintelsProfileParametricDrop1);
            this.tabPage2.Controls.Add(this.label32);
            this.tabPage2.Controls.Add(this.checkBox30);
            this.tabPage2.Controls.Add(this.textBox11);
            this.tabPage2.Controls.Add(this.label33);
            this.tabPage2.Controls.Add(this.checkBox31);
            this.tabPage2.Controls.Add(this.textBox12);
            this.tabPage2.Controls.Add(this.label34);
            this.tabPage2.Controls.Add(this.checkBox32);
            this.tabPage2.Controls.Add(this.textBox13);
            this.tabPage2.Controls.Add(this.label35);
            this.tabPage2.Controls.Add(this.checkBox33);
            this.tabPage2.Controls.Add(this.textBox14);
            this.tabPage2.Controls.Add(this.label36);
            this.tabPage2.Controls.Add(this.checkBox34);
            this.tabPage2.Controls.Add(this.textBox15);
            this.tabPage2.Controls.Add(this.label37);
            this.tabPage2.Controls.Add(this.checkBox35);
            this.tabPage2.Controls.Add(this.textBox16);
            this.tabPage2.Location = new global::System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new global::System.Drawing.Size(722, 520);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Lintels";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // pictureBox3
            // 
            this.pictureBox3.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox3.Location = new global::System.Drawing.Point(8, 8);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new global::System.Drawing.Size(200, 100);
            this.pictureBox3.TabIndex = 0;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox4
            // 
            this.pictureBox4.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox4.Location = new global::System.Drawing.Point(218, 8);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new global::System.Drawing.Size(200, 100);
            this.pictureBox4.TabIndex = 1;
            this.pictureBox4.TabStop = false;
            // 
            // label38
            // 
            this.label38.Location = new global::System.Drawing.Point(8, 121);
            this.label38.Name = "label38";
            this.label38.Size = new global::System.Drawing.Size(120, 13);
            this.label38.TabIndex = 2;
            this.label38.Text = "GroundCastInDrop";
            // 
            // checkBox36
            // 
            this.structuresExtender.SetAttributeName(this.checkBox36, "GroundCastInDrop");
            this.structuresExtender.SetIsFilter(this.checkBox36, true);
            this.checkBox36.Checked = true;
            this.checkBox36.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.checkBox36.Location = new global::System.Drawing.Point(133, 122);
            this.checkBox36.Name = "checkBox36";
            this.checkBox36.Size = new global::System.Drawing.Size(15, 14);
            this.checkBox36.TabIndex = 3;
            this.checkBox36.UseVisualStyleBackColor = true;
            // 
            // GroundCastInDrop
            // 
            this.structuresExtender.SetAttributeName(this.GroundCastInDrop, "GroundCastInDrop");
            this.structuresExtender.SetAttributeTypeName(this.GroundCastInDrop, "Integer");
            this.structuresExtender.SetBindPropertyName(this.GroundCastInDrop, "SelectedIndex");
            this.GroundCastInDrop.ImageList = this.imageList4;
            this.GroundCastInDrop.Location = new global::System.Drawing.Point(153, 118);
            this.GroundCastInDrop.Name = "GroundCastInDrop";
            this.GroundCastInDrop.Size = new global::System.Drawing.Size(150, 21);
            this.GroundCastInDrop.TabIndex = 4;
            this.GroundCastInDrop.ImageListComboBoxSelectedIndexChanged += new global::System.EventHandler(this.LintelsPositionDrop_SelectedIndexChanged);
            // 
            // label39
            // 
            this.label39.Location = new global::System.Drawing.Point(8, 148);
            this.label39.Name = "label39";
            this.label39.Size = new global::System.Drawing.Size(120, 13);
            this.label39.TabIndex = 5;
            this.label39.Text = "GroundCastInTopLevelTextBox";
            // 
            // checkBox37
            // 
            this.structuresExtender.SetAttributeName(this.checkBox37, "GroundCastInTopLevelTextBox");
            this.structuresExtender.SetIsFilter(this.checkBox37, true);
            this.checkBox37.Checked = true;
            this.checkBox37.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.checkBox37.Location = new global::System.Drawing.Point(133, 149);
            this.checkBox37.Name = "checkBox37";
            this.checkBox37.Size = new global::System.Drawing.Size(15, 14);
            this.checkBox37.TabIndex = 6;
            this.checkBox37.UseVisualStyleBackColor = true;
            // 
            // GroundCastInTopLevelTextBox
            // 
            this.structuresExtender.SetAttributeName(this.GroundCastInTopLevelTextBox, "GroundCastInTopLevelTextBox");
            this.structuresExtender.SetAttributeTypeName(this.GroundCastInTopLevelTextBox, "Distance");
            this.structuresExtender.SetBindPropertyName(this.GroundCastInTopLevelTextBox, "Text");
            this.GroundCastInTopLevelTextBox.Location = new global::System.Drawing.Point(153, 145);
            this.GroundCastInTopLevelTextBox.Name = "GroundCastInTopLevelTextBox";
            this.GroundCastInTopLevelTextBox.Size = new global::System.Drawing.Size(150, 20);
            this.GroundCastInTopLevelTextBox.TabIndex = 7;
            // 
            // label40
            // 
            this.label40.Location = new global::System.Drawing.Point(8, 175);
            this.label40.Name = "label40";
            this.label40.Size = new global::System.Drawing.Size(120, 13);
            this.label40.TabIndex = 8;
            this.label40.Text = "GroundCastInDepthLintelTextBox";
            // 
            // checkBox38
            // 
            this.structuresExtender.SetAttributeName(this.checkBox38, "GroundCastInDepthLintelTextBox");
            this.structuresExtender.SetIsFilter(this.checkBox38, true);
            this.checkBox38.Checked = true;
            this.checkBox38.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.checkBox38.Location = new global::System.Drawing.Point(133, 176);
            this.checkBox38.Name = "checkBox38";
            this.checkBox38.Size = new global::System.Drawing.Size(15, 14);
            this.checkBox38.TabIndex = 9;
            this.checkBox38.UseVisualStyleBackColor = true;
            // 
            // GroundCastInDepthLintelTextBox
            // 
            this.structuresExtender.SetAttributeName(this.GroundCastInDepthLintelTextBox, "GroundCastInDepthLintelTextBox");
            this.structuresExtender.SetAttributeTypeName(this.GroundCastInDepthLintelTextBox, "Distance");
            this.structuresExtender.SetBindPropertyName(this.GroundCastInDepthLintelTextBox, "Text");
            this.GroundCastInDepthLintelTextBox.Location = new global::System.Drawing.Point(153, 172);
            this.GroundCastInDepthLintelTextBox.Name = "GroundCastInDepthLintelTextBox";
            this.GroundCastInDepthLintelTextBox.Size = new global::System.Drawing.Size(150, 20);
            this.GroundCastInDepthLintelTextBox.TabIndex = 10;
            // 
            // label41
            // 
            this.label41.Location = new global::System.Drawing.Point(8, 202);
            this.label41.Name = "label41";
            this.label41.Size = new global::System.Drawing.Size(120, 13);
            this.label41.TabIndex = 11;
            this.label41.Text = "GroundCastInSoffitTextBox";
            // 
            // checkBox39
            // 
            this.structuresExtender.SetAttributeName(this.checkBox39, "GroundCastInSoffitTextBox");
            this.structuresExtender.SetIsFilter(this.checkBox39, true);
            this.checkBox39.Checked = true;
            this.checkBox39.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.checkBox39.Location = new global::System.Drawing.Point(133, 203);
            this.checkBox39.Name = "checkBox39";
            this.checkBox39.Size = new global::System.Drawing.Size(15, 14);
            this.checkBox39.TabIndex = 12;
            this.checkBox39.UseVisualStyleBackColor = true;
            // 
            // GroundCastInSoffitTextBox
            // 
            this.structuresExtender.SetAttributeName(this.GroundCastInSoffitTextBox, "GroundCastInSoffitTextBox");
            this.structuresExtender.SetAttributeTypeName(this.GroundCastInSoffitTextBox, "Distance");
            this.structuresExtender.SetBindPropertyName(this.GroundCastInSoffitTextBox, "Text");
            this.GroundCastInSoffitTextBox.Location = new global::System.Drawing.Point(153, 199);
            this.GroundCastInSoffitTextBox.Name = "GroundCastInSoffitTextBox";
            this.GroundCastInSoffitTextBox.Size = new global::System.Drawing.Size(150, 20);
            this.GroundCastInSoffitTextBox.TabIndex = 13;
            // 
            // label42
            // 
            this.label42.Location = new global::System.Drawing.Point(8, 229);
            this.label42.Name = "label42";
            this.label42.Size = new global::System.Drawing.Size(120, 13);
            this.label42.TabIndex = 14;
            this.label42.Text = "GroundCastInSoffitLevelTextBox";
            // 
            // checkBox40
            // 
            this.structuresExtender.SetAttributeName(this.checkBox40, "GroundCastInSoffitLevelTextBox");
            this.structuresExtender.SetIsFilter(this.checkBox40, true);
            this.checkBox40.Checked = true;
            this.checkBox40.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.checkBox40.Location = new global::System.Drawing.Point(133, 230);
            this.checkBox40.Name = "checkBox40";
            this.checkBox40.Size = new global::System.Drawing.Size(15, 14);
            this.checkBox40.TabIndex = 15;
            this.checkBox40.UseVisualStyleBackColor = true;
            // 
            // GroundCastInSoffitLevelTextBox
            // 
            this.structuresExtender.SetAttributeName(this.GroundCastInSoffitLevelTextBox, "GroundCastInSoffitLevelTextBox");
            this.structuresExtender.SetAttributeTypeName(this.GroundCastInSoffitLevelTextBox, "Distance");
            this.structuresExtender.SetBindPropertyName(this.GroundCastInSoffitLevelTextBox, "Text");
            this.GroundCastInSoffitLevelTextBox.Location = new global::System.Drawing.Point(153, 226);
            this.GroundCastInSoffitLevelTextBox.Name = "GroundCastInSoffitLevelTextBox";
            this.GroundCastInSoffitLevelTextBox.Size = new global::System.Drawing.Size(150, 20);
            this.GroundCastInSoffitLevelTextBox.TabIndex = 16;
            // 
            // label43
            // 
            this.label43.Location = new global::System.Drawing.Point(8, 256);
            this.label43.Name = "label43";
            this.label43.Size = new global::System.Drawing.Size(120, 13);
            this.label43.TabIndex = 17;
            this.label43.Text = "GroundCastInThicknessTextBox";
            // 
            // checkBox41
            // 
            this.structuresExtender.SetAttributeName(this.checkBox41, "GroundCastInThicknessTextBox");
            this.structuresExtender.SetIsFilter(this.checkBox41, true);
            this.checkBox41.Checked = true;
            this.checkBox41.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.checkBox41.Location = new global::System.Drawing.Point(133, 257);
            this.checkBox41.Name = "checkBox41";
            this.checkBox41.Size = new global::System.Drawing.Size(15, 14);
            this.checkBox41.TabIndex = 18;
            this.checkBox41.UseVisualStyleBackColor = true;
            // 
            // GroundCastInThicknessTextBox
            // 
            this.structuresExtender.SetAttributeName(this.GroundCastInThicknessTextBox, "GroundCastInThicknessTextBox");
            this.structuresExtender.SetAttributeTypeName(this.GroundCastInThicknessTextBox, "Distance");
            this.structuresExtender.SetBindPropertyName(this.GroundCastInThicknessTextBox, "Text");
            this.GroundCastInThicknessTextBox.Location = new global::System.Drawing.Point(153, 253);
            this.GroundCastInThicknessTextBox.Name = "GroundCastInThicknessTextBox";
            this.GroundCastInThicknessTextBox.Size = new global::System.Drawing.Size(150, 20);
            this.GroundCastInThicknessTextBox.TabIndex = 19;
            // 
            // label44
            // 
            this.label44.Location = new global::System.Drawing.Point(8, 283);
            this.label44.Name = "label44";
            this.label44.Size = new global::System.Drawing.Size(120, 13);
            this.label44.TabIndex = 20;
            this.label44.Text = "LongLintelWidthTextBox";
            // 
            // checkBox42
            // 
            this.structuresExtender.SetAttributeName(this.checkBox42, "LongLintelWidthTextBox");
            this.structuresExtender.SetIsFilter(this.checkBox42, true);
            this.checkBox42.Checked = true;
            this.checkBox42.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.checkBox42.Location = new global::System.Drawing.Point(133, 284);
            this.checkBox42.Name = "checkBox42";
            this.checkBox42.Size = new global::System.Drawing.Size(15, 14);
            this.checkBox42.TabIndex = 21;
            this.checkBox42.UseVisualStyleBackColor = true;
            // 
            // LongLintelWidthTextBox
            // 
            this.structuresExtender.SetAttributeName(this.LongLintelWidthTextBox, "LongLintelWidthTextBox");
            this.structuresExtender.SetAttributeTypeName(this.LongLintelWidthTextBox, "Distance");
            this.structuresExtender.SetBindPropertyName(this.LongLintelWidthTextBox, "Text");
            this.LongLintelWidthTextBox.Location = new global::System.Drawing.Point(153, 280);
            this.LongLintelWidthTextBox.Name = "LongLintelWidthTextBox";
            this.LongLintelWidthTextBox.Size = new global::System.Drawing.Size(150, 20);
            this.LongLintelWidthTextBox.TabIndex = 22;
            // 
            // checkBox43
            // 
            this.structuresExtender.SetAttributeName(this.checkBox43, "LongLintelWidthTextBox1");
            this.structuresExtender.SetIsFilter(this.checkBox43, true);
            this.checkBox43.Checked = true;
            this.checkBox43.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.checkBox43.Text = "LongLintelWidthTextBox1";
            this.checkBox43.Location = new global::System.Drawing.Point(8, 309);
            this.checkBox43.Name = "checkBox43";
            this.checkBox43.Size = new global::System.Drawing.Size(140, 17);
            this.checkBox43.TabIndex = 23;
            this.checkBox43.UseVisualStyleBackColor = true;
            // 
            // LongLintelWidthTextBox1
            // 
            this.structuresExtender.SetAttributeName(this.LongLintelWidthTextBox1, "LongLintelWidthTextBox1");
            this.structuresExtender.SetAttributeTypeName(this.LongLintelWidthTextBox1, "Distance");
            this.structuresExtender.SetBindPropertyName(this.LongLintelWidthTextBox1, "Text");
            this.LongLintelWidthTextBox1.Location = new global::System.Drawing.Point(153, 307);
            this.LongLintelWidthTextBox1.Name = "LongLintelWidthTextBox1";
            this.LongLintelWidthTextBox1.Size = new global::System.Drawing.Size(150, 20);
            this.LongLintelWidthTextBox1.TabIndex = 24;
            // 
            // checkBox44
            // 
            this.structuresExtender.SetAttributeName(this.checkBox44, "GroundAnchorThicknessDrop");
            this.structuresExtender.SetIsFilter(this.checkBox44, true);
            this.checkBox44.Checked = true;
            this.checkBox44.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.checkBox44.Text = "GroundAnchorThicknessDrop";
            this.checkBox44.Location = new global::System.Drawing.Point(8, 336);
            this.checkBox44.Name = "checkBox44";
            this.checkBox44.Size = new global::System.Drawing.Size(140, 17);
            this.checkBox44.TabIndex = 25;
            this.checkBox44.UseVisualStyleBackColor = true;
            // 
            // GroundAnchorThicknessDrop
            // 
            this.structuresExtender.SetAttributeName(this.GroundAnchorThicknessDrop, "GroundAnchorThicknessDrop");
            this.structuresExtender.SetAttributeTypeName(this.GroundAnchorThicknessDrop, "Integer");
            this.structuresExtender.SetBindPropertyName(this.GroundAnchorThicknessDrop, "SelectedIndex");
            this.GroundAnchorThicknessDrop.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.GroundAnchorThicknessDrop.FormattingEnabled = true;
            this.GroundAnchorThicknessDrop.Items.AddRange(new object[] {
            "No",
            "Yes"});
            this.GroundAnchorThicknessDrop.Location = new global::System.Drawing.Point(153, 334);
            this.GroundAnchorThicknessDrop.Name = "GroundAnchorThicknessDrop";
            this.GroundAnchorThicknessDrop.Size = new global::System.Drawing.Size(150, 21);
            this.GroundAnchorThicknessDrop.TabIndex = 26;
            this.GroundAnchorThicknessDrop.SelectedIndexChanged += new global::System.EventHandler(this.AddSpacingCheckBox_CheckedChanged);
            // 
            // checkBox45
            // 
            this.structuresExtender.SetAttributeName(this.checkBox45, "LintelPitchPercentageTextBox1");
            this.structuresExtender.SetIsFilter(this.checkBox45, true);
            this.checkBox45.Checked = true;
            this.checkBox45.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.checkBox45.Text = "LintelPitchPercentageTextBox1";
            this.checkBox45.Location = new global::System.Drawing.Point(8, 363);
            this.checkBox45.Name = "checkBox45";
            this.checkBox45.Size = new global::System.Drawing.Size(140, 17);
            this.checkBox45.TabIndex = 27;
            this.checkBox45.UseVisualStyleBackColor = true;
            // 
            // LintelPitchPercentageTextBox1
            // 
            this.structuresExtender.SetAttributeName(this.LintelPitchPercentageTextBox1, "LintelPitchPercentageTextBox1");
            this.structuresExtender.SetAttributeTypeName(this.LintelPitchPercentageTextBox1, "Distance");
            this.structuresExtender.SetBindPropertyName(this.LintelPitchPercentageTextBox1, "Text");
            this.LintelPitchPercentageTextBox1.Location = new global::System.Drawing.Point(153, 361);
            this.LintelPitchPercentageTextBox1.Name = "LintelPitchPercentageTextBox1";
            this.LintelPitchPercentageTextBox1.Size = new global::System.Drawing.Size(150, 20);
            this.LintelPitchPercentageTextBox1.TabIndex = 28;
            // 
            // checkBox46
            // 
            this.structuresExtender.SetAttributeName(this.checkBox46, "GroundAnchorColumnTextbox");
            this.structuresExtender.SetIsFilter(this.checkBox46, true);
            this.checkBox46.Checked = true;
            this.checkBox46.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.checkBox46.Text = "GroundAnchorColumnTextbox";
            this.checkBox46.Location = new global::System.Drawing.Point(370, 120);
            this.checkBox46.Name = "checkBox46";
            this.checkBox46.Size = new global::System.Drawing.Size(140, 17);
            this.checkBox46.TabIndex = 29;
            this.checkBox46.UseVisualStyleBackColor = true;
            // 
            // GroundAnchorColumnTextbox
            // 
            this.structuresExtender.SetAttributeName(this.GroundAnchorColumnTextbox, "GroundAnchorColumnTextbox");
            this.structuresExtender.SetAttributeTypeName(this.GroundAnchorColumnTextbox, "Distance");
            this.structuresExtender.SetBindPropertyName(this.GroundAnchorColumnTextbox, "Text");
            this.GroundAnchorColumnTextbox.Location = new global::System.Drawing.Point(515, 118);
            this.GroundAnchorColumnTextbox.Name = "GroundAnchorColumnTextbox";
            this.GroundAnchorColumnTextbox.Size = new global::System.Drawing.Size(150, 20);
            this.GroundAnchorColumnTextbox.TabIndex = 30;
            // 
            // checkBox47
            // 
            this.structuresExtender.SetAttributeName(this.checkBox47, "BasementBrickBondTextbox");
            this.structuresExtender.SetIsFilter(this.checkBox47, true);
            this.checkBox47.Checked = true;
            this.checkBox47.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.checkBox47.Text = "BasementBrickBondTextbox";
            this.checkBox47.Location = new global::System.Drawing.Point(370, 147);
            this.checkBox47.Name = "checkBox47";
            this.checkBox47.Size = new global::System.Drawing.Size(140, 17);
            this.checkBox47.TabIndex = 31;
            this.checkBox47.UseVisualStyleBackColor = true;
            // 
            // BasementBrickBondTextbox
            // 
            this.structuresExtender.SetAttributeName(this.BasementBrickBondTextbox, "BasementBrickBondTextbox");
            this.structuresExtender.SetAttributeTypeName(this.BasementBrickBondTextbox, "Distance");
            this.structuresExtender.SetBindPropertyName(this.BasementBrickBondTextbox, "Text");
            this.BasementBrickBondTextbox.Location = new global::System.Drawing.Point(515, 145);
            this.BasementBrickBondTextbox.Name = "BasementBrickBondTextbox";
            this.BasementBrickBondTextbox.Size = new global::System.Drawing.Size(150, 20);
            this.BasementBrickBondTextbox.TabIndex = 32;
            // 
            // checkBox48
            // 
            this.structuresExtender.SetAttributeName(this.checkBox48, "GroundAnchorProfileParametricDrop");
            this.structuresExtender.SetIsFilter(this.checkBox48, true);
            this.checkBox48.Checked = true;
            this.checkBox48.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.checkBox48.Text = "GroundAnchorProfileParametricDrop";
            this.checkBox48.Location = new global::System.Drawing.Point(370, 174);
            this.checkBox48.Name = "checkBox48";
            this.checkBox48.Size = new global::System.Drawing.Size(140, 17);
            this.checkBox48.TabIndex = 33;
            this.checkBox48.UseVisualStyleBackColor = true;
            // 
            // GroundAnchorProfileParametricDrop
            // 
            this.structuresExtender.SetAttributeName(this.GroundAnchorProfileParametricDrop, "GroundAnchorProfileParametricDrop");
            this.structuresExtender.SetAttributeTypeName(this.GroundAnchorProfileParametricDrop, "Integer");
            this.structuresExtender.SetBindPropertyName(this.GroundAnchorProfileParametricDrop, "SelectedIndex");
            this.GroundAnchorProfileParametricDrop.ImageList = this.imageList5;
            this.GroundAnchorProfileParametricDrop.Location = new global::System.Drawing.Point(515, 172);
            this.GroundAnchorProfileParametricDrop.Name = "GroundAnchorProfileParametricDrop";
            this.GroundAnchorProfileParametricDrop.Size = new global::System.Drawing.Size(150, 21);
            this.GroundAnchorProfileParametricDrop.TabIndex = 34;
            // 
            // checkBox49
            // 
            this.structuresExtender.SetAttributeName(this.checkBox49, "GroundAnchorColumnProfileParametricDrop");
            this.structuresExtender.SetIsFilter(this.checkBox49, true);
            this.checkBox49.Checked = true;
            this.checkBox49.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.checkBox49.Text = "GroundAnchorColumnProfileParametricDrop";
            this.checkBox49.Location = new global::System.Drawing.Point(370, 201);
            this.checkBox49.Name = "checkBox49";
            this.checkBox49.Size = new global::System.Drawing.Size(140, 17);
            this.checkBox49.TabIndex = 35;
            this.checkBox49.UseVisualStyleBackColor = true;
            // 
            // GroundAnchorColumnProfileParametricDrop
            // 
            this.structuresExtender.SetAttributeName(this.GroundAnchorColumnProfileParametricDrop, "GroundAnchorColumnProfileParametricDrop");
            this.structuresExtender.SetAttributeTypeName(this.GroundAnchorColumnProfileParametricDrop, "Integer");
            this.structuresExtender.SetBindPropertyName(this.GroundAnchorColumnProfileParametricDrop, "SelectedIndex");
            this.GroundAnchorColumnProfileParametricDrop.ImageList = this.imageList5;
            this.GroundAnchorColumnProfileParametricDrop.Location = new global::System.Drawing.Point(515, 199);
            this.GroundAnchorColumnProfileParametricDrop.Name = "GroundAnchorColumnProfileParametricDrop";
            this.GroundAnchorColumnProfileParametricDrop.Size = new global::System.Drawing.Size(150, 21);
            this.GroundAnchorColumnProfileParametricDrop.TabIndex = 36;
            // 
            // checkBox50
            // 
            this.structuresExtender.SetAttributeName(this.checkBox50, "textBox17");
            this.structuresExtender.SetIsFilter(this.checkBox50, true);
            this.checkBox50.Checked = true;
            this.checkBox50.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.checkBox50.Text = "textBox17";
            this.checkBox50.Location = new global::System.Drawing.Point(370, 228);
            this.checkBox50.Name = "checkBox50";
            this.checkBox50.Size = new global::System.Drawing.Size(140, 17);
            this.checkBox50.TabIndex = 37;
            this.checkBox50.UseVisualStyleBackColor = true;
            // 
            // textBox17
            // 
            this.structuresExtender.SetAttributeName(this.textBox17, "textBox17");
            this.structuresExtender.SetAttributeTypeName(this.textBox17, "Distance");
            this.structuresExtender.SetBindPropertyName(this.textBox17, "Text");
            this.textBox17.Location = new global::System.Drawing.Point(515, 226);
            this.textBox17.Name = "textBox17";
            this.textBox17.Size = new global::System.Drawing.Size(150, 20);
            this.textBox17.TabIndex = 38;
            // 
            // checkBox51
            // 
            this.structuresExtender.SetAttributeName(this.checkBox51, "textBox18");
            this.structuresExtender.SetIsFilter(this.checkBox51, true);
            this.checkBox51.Checked = true;
            this.checkBox51.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.checkBox51.Text = "textBox18";
            this.checkBox51.Location = new global::System.Drawing.Point(370, 255);
            this.checkBox51.Name = "checkBox51";
            this.checkBox51.Size = new global::System.Drawing.Size(140, 17);
            this.checkBox51.TabIndex = 39;
            this.checkBox51.UseVisualStyleBackColor = true;
            // 
            // textBox18
            // 
            this.structuresExtender.SetAttributeName(this.textBox18, "textBox18");
            this.structuresExtender.SetAttributeTypeName(this.textBox18, "Distance");
            this.structuresExtender.SetBindPropertyName(this.textBox18, "Text");
            this.textBox18.Location = new global::System.Drawing.Point(515, 253);
            this.textBox18.Name = "textBox18";
            this.textBox18.Size = new global::System.Drawing.Size(150, 20);
            this.textBox18.TabIndex = 40;
            // 
            // checkBox52
            // 
            this.structuresExtender.SetAttributeName(this.checkBox52, "textBox19");
            this.structuresExtender.SetIsFilter(this.checkBox52, true);
            this.checkBox52.Checked = true;
            this.checkBox52.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.checkBox52.Text = "textBox19";
            this.checkBox52.Location = new global::System.Drawing.Point(370, 282);
            this.checkBox52.Name = "checkBox52";
            this.checkBox52.Size = new global::System.Drawing.Size(140, 17);
            this.checkBox52.TabIndex = 41;
            this.checkBox52.UseVisualStyleBackColor = true;
            // 
            // textBox19
            // 
            this.structuresExtender.SetAttributeName(this.textBox19, "textBox19");
            this.structuresExtender.SetAttributeTypeName(this.textBox19, "Distance");
            this.structuresExtender.SetBindPropertyName(this.textBox19, "Text");
            this.textBox19.Location = new global::System.Drawing.Point(515, 280);
            this.textBox19.Name = "textBox19";
            this.textBox19.Size = new global::System.Drawing.Size(150, 20);
            this.textBox19.TabIndex = 42;
            // 
            // checkBox53
            // 
            this.structuresExtender.SetAttributeName(this.checkBox53, "textBox20");
            this.structuresExtender.SetIsFilter(this.checkBox53, true);
            this.checkBox53.Checked = true;
            this.checkBox53.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.checkBox53.Text = "textBox20";
            this.checkBox53.Location = new global::System.Drawing.Point(370, 309);
            this.checkBox53.Name = "checkBox53";
            this.checkBox53.Size = new global::System.Drawing.Size(140, 17);
            this.checkBox53.TabIndex = 43;
            this.checkBox53.UseVisualStyleBackColor = true;
            // 
            // textBox20
            // 
            this.structuresExtender.SetAttributeName(this.textBox20, "textBox20");
            this.structuresExtender.SetAttributeTypeName(this.textBox20, "Distance");
            this.structuresExtender.SetBindPropertyName(this.textBox20, "Text");
            this.textBox20.Location = new global::System.Drawing.Point(515, 307);
            this.textBox20.Name = "textBox20";
            this.textBox20.Size = new global::System.Drawing.Size(150, 20);
            this.textBox20.TabIndex = 44;
            // 
            // checkBox54
            // 
            this.structuresExtender.SetAttributeName(this.checkBox54, "textBox21");
            this.structuresExtender.SetIsFilter(this.checkBox54, true);
            this.checkBox54.Checked = true;
            this.checkBox54.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.checkBox54.Text = "textBox21";
            this.checkBox54.Location = new global::System.Drawing.Point(370, 336);
            this.checkBox54.Name = "checkBox54";
            this.checkBox54.Size = new global::System.Drawing.Size(140, 17);
            this.checkBox54.TabIndex = 45;
            this.checkBox54.UseVisualStyleBackColor = true;
            // 
            // textBox21
            // 
            this.structuresExtender.SetAttributeName(this.textBox21, "textBox21");
            this.structuresExtender.SetAttributeTypeName(this.textBox21, "Distance");
            this.structuresExtender.SetBindPropertyName(this.textBox21, "Text");
            this.textBox21.Location = new global::System.Drawing.Point(515, 334);
            this.textBox21.Name = "textBox21";
            this.textBox21.Size = new global::System.Drawing.Size(150, 20);
            this.textBox21.TabIndex = 46;
            // 
            // tabPage3
            // 
            this.tabPage3.AutoScroll = true;
            this.tabPage3.Controls.Add(this.pictureBox3);
            this.tabPage3.Controls.Add(this.pictureBox4);
            this.tabPage3.Controls.Add(this.label38);
            this.tabPage3.Controls.Add(this.checkBox36);
            this.tabPage3.Controls.Add(this.GroundCastInDrop);
            this.tabPage3.Controls.Add(this.label39);
            this.tabPage3.Controls.Add(this.checkBox37);
            this.tabPage3.Controls.Add(this.GroundCastInTopLevelTextBox);
            this.tabPage3.Controls.Add(this.label40);
            this.tabPage3.Controls.Add(this.checkBox38);
            this.tabPage3.Controls.Add(this.GroundCastInDepthLintelTextBox);
            this.tabPage3.Controls.Add(this.label41);
            this.tabPage3.Controls.Add(this.checkBox39);
            this.tabPage3.Controls.Add(this.GroundCastInSoffitTextBox);
            this.tabPage3.Controls.Add(this.label42);
            this.tabPage3.Controls.Add(this.checkBox40);
            this.tabPage3.Controls.Add(this.GroundCastInSoffitLevelTextBox);
            this.tabPage3.Controls.Add(this.label43);
            this.tabPage3.Controls.Add(this.checkBox41);
            this.tabPage3.Controls.Add(this.GroundCastInThicknessTextBox);
            this.tabPage3.Controls.Add(this.label44);
            this.tabPage3.Controls.Add(this.checkBox42);
            this.tabPage3.Controls.Add(this.LongLintelWidthTextBox);
            this.tabPage3.Controls.Add(this.checkBox43);
            this.tabPage3.Controls.Add(this.LongLintelWidthTextBox1);
            this.tabPage3.Controls.Add(this.checkBox44);
            this.tabPage3.Controls.Add(this.GroundAnchorThicknessDrop);
            this.tabPage3.Controls.Add(this.checkBox45);
            this.tabPage3.Controls.Add(this.LintelPitchPercentageTextBox1);
            this.tabPage3.Controls.Add(this.checkBox46);
            this.tabPage3.Controls.Add(this.GroundAnchorColumnTextbox);
            this.tabPage3.Controls.Add(this.checkBox47);
            this.tabPage3.Controls.Add(this.BasementBrickBondTextbox);
            this.tabPage3.Controls.Add(this.checkBox48);
            this.tabPage3.Controls.Add(this.GroundAnchorProfileParametricDrop);
            this.tabPage3.Controls.Add(this.checkBox49);
            this.tabPage3.Controls.Add(this.GroundAnchorColumnProfileParametricDrop);
            this.tabPage3.Controls.Add(this.checkBox50);
            this.tabPage3.Controls.Add(this.textBox17);
            this.tabPage3.Controls.Add(this.checkBox51);
            this.tabPage3.Controls.Add(this.textBox18);
            this.tabPage3.Controls.Add(this.checkBox52);
            this.tabPage3.Controls.Add(this.textBox19);
            this.tabPage3.Controls.Add(this.checkBox53);
            this.tabPage3.Controls.Add(this.textBox20);
            this.tabPage3.Controls.Add(this.checkBox54);
            this.tabPage3.Controls.Add(this.textBox21);
            this.tabPage3.Location = new global::System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new global::System.Drawing.Size(722, 520);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Cast-in";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // pictureBox5
            // 
            this.pictureBox5.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox5.Location = new global::System.Drawing.Point(8, 8);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new global::System.Drawing.Size(200, 100);
            this.pictureBox5.TabIndex = 0;
            this.pictureBox5.TabStop = false;
            // 
            // checkBox55
            // 
            this.structuresExtender.SetAttributeName(this.checkBox55, "PitchingConnectionBoltsParametricDrop");
            this.structuresExtender.SetIsFilter(this.checkBox55, true);
            this.checkBox55.Checked = true;
            this.checkBox55.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.checkBox55.Text = "PitchingConnectionBoltsParametricDrop";
            this.checkBox55.Location = new global::System.Drawing.Point(8, 120);
            this.checkBox55.Name = "checkBox55";
            this.checkBox55.Size = new global::System.Drawing.Size(140, 17);
            this.checkBox55.TabIndex = 1;
            this.checkBox55.UseVisualStyleBackColor = true;
            // 
            // PitchingConnectionBoltsParametricDrop
            // 
            this.structuresExtender.SetAttributeName(this.PitchingConnectionBoltsParametricDrop, "PitchingConnectionBoltsParametricDrop");
            this.structuresExtender.SetAttributeTypeName(this.PitchingConnectionBoltsParametricDrop, "Integer");
            this.structuresExtender.SetBindPropertyName(this.PitchingConnectionBoltsParametricDrop, "SelectedIndex");
            this.PitchingConnectionBoltsParametricDrop.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PitchingConnectionBoltsParametricDrop.FormattingEnabled = true;
            this.PitchingConnectionBoltsParametricDrop.Items.AddRange(new object[] {
            "M12",
            "M16",
            "M20",
            "M24"});
            this.PitchingConnectionBoltsParametricDrop.Location = new global::System.Drawing.Point(153, 118);
            this.PitchingConnectionBoltsParametricDrop.Name = "PitchingConnectionBoltsParametricDrop";
            this.PitchingConnectionBoltsParametricDrop.Size = new global::System.Drawing.Size(150, 21);
            this.PitchingConnectionBoltsParametricDrop.TabIndex = 2;
            // 
            // checkBox56
            // 
            this.structuresExtender.SetAttributeName(this.checkBox56, "imageListComboBox1");
            this.structuresExtender.SetIsFilter(this.checkBox56, true);
            this.checkBox56.Checked = true;
            this.checkBox56.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.checkBox56.Text = "imageListComboBox1";
            this.checkBox56.Location = new global::System.Drawing.Point(8, 147);
            this.checkBox56.Name = "checkBox56";
            this.checkBox56.Size = new global::System.Drawing.Size(140, 17);
            this.checkBox56.TabIndex = 3;
            this.checkBox56.UseVisualStyleBackColor = true;
            // 
            // imageListComboBox1
            // 
            this.structuresExtender.SetAttributeName(this.imageListComboBox1, "imageListComboBox1");
            this.structuresExtender.SetAttributeTypeName(this.imageListComboBox1, "Integer");
            this.structuresExtender.SetBindPropertyName(this.imageListComboBox1, "SelectedIndex");
            this.imageListComboBox1.ImageList = this.imageList6;
            this.imageListComboBox1.Location = new global::System.Drawing.Point(153, 145);
            this.imageListComboBox1.Name = "imageListComboBox1";
            this.imageListComboBox1.Size = new global::System.Drawing.Size(150, 21);
            this.imageListComboBox1.TabIndex = 4;
            // 
            // checkBox57
            // 
            this.structuresExtender.SetAttributeName(this.checkBox57, "imageListComboBox2");
            this.structuresExtender.SetIsFilter(this.checkBox57, true);
            this.checkBox57.Checked = true;
            this.checkBox57.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.checkBox57.Text = "imageListComboBox2";
            this.checkBox57.Location = new global::System.Drawing.Point(8, 174);
            this.checkBox57.Name = "checkBox57";
            this.checkBox57.Size = new global::System.Drawing.Size(140, 17);
            this.checkBox57.TabIndex = 5;
            this.checkBox57.UseVisualStyleBackColor = true;
            // 
            // imageListComboBox2
            // 
            this.structuresExtender.SetAttributeName(this.imageListComboBox2, "imageListComboBox2");
            this.structuresExtender.SetAttributeTypeName(this.imageListComboBox2, "Integer");
            this.structuresExtender.SetBindPropertyName(this.imageListComboBox2, "SelectedIndex");
            this.imageListComboBox2.ImageList = this.imageList7;
            this.imageListComboBox2.Location = new global::System.Drawing.Point(153, 172);
            this.imageListComboBox2.Name = "imageListComboBox2";
            this.imageListComboBox2.Size = new global::System.Drawing.Size(150, 21);
            this.imageListComboBox2.TabIndex = 6;
            // 
            // checkBox58
            // 
            this.structuresExtender.SetAttributeName(this.checkBox58, "imageListComboBox3");
            this.structuresExtender.SetIsFilter(this.checkBox58, true);
            this.checkBox58.Checked = true;
            this.checkBox58.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.checkBox58.Text = "imageListComboBox3";
            this.checkBox58.Location = new global::System.Drawing.Point(8, 201);
            this.checkBox58.Name = "checkBox58";
            this.checkBox58.Size = new global::System.Drawing.Size(140, 17);
            this.checkBox58.TabIndex = 7;
            this.checkBox58.UseVisualStyleBackColor = true;
            // 
            // imageListComboBox3
            // 
            this.structuresExtender.SetAttributeName(this.imageListComboBox3, "imageListComboBox3");
            this.structuresExtender.SetAttributeTypeName(this.imageListComboBox3, "Integer");
            this.structuresExtender.SetBindPropertyName(this.imageListComboBox3, "SelectedIndex");
            this.imageListComboBox3.ImageList = this.imageList8;
            this.imageListComboBox3.Location = new global::System.Drawing.Point(153, 199);
            this.imageListComboBox3.Name = "imageListComboBox3";
            this.imageListComboBox3.Size = new global::System.Drawing.Size(150, 21);
            this.imageListComboBox3.TabIndex = 8;
            // 
            // checkBox59
            // 
            this.structuresExtender.SetAttributeName(this.checkBox59, "imageListComboBox4");
            this.structuresExtender.SetIsFilter(this.checkBox59, true);
            this.checkBox59.Checked = true;
            this.checkBox59.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.checkBox59.Text = "imageListComboBox4";
            this.checkBox59.Location = new global::System.Drawing.Point(8, 228);
            this.checkBox59.Name = "checkBox59";
            this.checkBox59.Size = new global::System.Drawing.Size(140, 17);
            this.checkBox59.TabIndex = 9;
            this.checkBox59.UseVisualStyleBackColor = true;
            // 
            // imageListComboBox4
            // 
            this.structuresExtender.SetAttributeName(this.imageListComboBox4, "imageListComboBox4");
            this.structuresExtender.SetAttributeTypeName(this.imageListComboBox4, "Integer");
            this.structuresExtender.SetBindPropertyName(this.imageListComboBox4, "SelectedIndex");
            this.imageListComboBox4.ImageList = this.imageList9;
            this.imageListComboBox4.Location = new global::System.Drawing.Point(153, 226);
            this.imageListComboBox4.Name = "imageListComboBox4";
            this.imageListComboBox4.Size = new global::System.Drawing.Size(150, 21);
            this.imageListComboBox4.TabIndex = 10;
            // 
            // WindBeamProfileParametricDrop
            // 
            this.structuresExtender.SetAttributeName(this.WindBeamProfileParametricDrop, "WindBeamProfileParametricDrop");
            this.structuresExtender.SetAttributeTypeName(this.WindBeamProfileParametricDrop, "Integer");
            this.structuresExtender.SetBindPropertyName(this.WindBeamProfileParametricDrop, "Checked");
            this.WindBeamProfileParametricDrop.AutoSize = true;
            this.WindBeamProfileParametricDrop.Location = new global::System.Drawing.Point(153, 254);
            this.WindBeamProfileParametricDrop.Name = "WindBeamProfileParametricDrop";
            this.WindBeamProfileParametricDrop.Size = new global::System.Drawing.Size(150, 17);
            this.WindBeamProfileParametricDrop.TabIndex = 11;
            this.WindBeamProfileParametricDrop.Text = "WindBeamProfileParametricDrop";
            this.WindBeamProfileParametricDrop.UseVisualStyleBackColor = true;
            // 
            // RoofBeamProfileParametricDrop
            // 
            this.structuresExtender.SetAttributeName(this.RoofBeamProfileParametricDrop, "RoofBeamProfileParametricDrop");
            this.structuresExtender.SetAttributeTypeName(this.RoofBeamProfileParametricDrop, "Integer");
            this.structuresExtender.SetBindPropertyName(this.RoofBeamProfileParametricDrop, "Checked");
            this.RoofBeamProfileParametricDrop.AutoSize = true;
            this.RoofBeamProfileParametricDrop.Location = new global::System.Drawing.Point(153, 281);
            this.RoofBeamProfileParametricDrop.Name = "RoofBeamProfileParametricDrop";
            this.RoofBeamProfileParametricDrop.Size = new global::System.Drawing.Size(150, 17);
            this.RoofBeamProfileParametricDrop.TabIndex = 12;
            this.RoofBeamProfileParametricDrop.Text = "RoofBeamProfileParametricDrop";
            this.RoofBeamProfileParametricDrop.UseVisualStyleBackColor = true;
            // 
            // checkBox60
            // 
            this.structuresExtender.SetAttributeName(this.checkBox60, "textBox22");
            this.structuresExtender.SetIsFilter(this.checkBox60, true);
            this.checkBox60.Checked = true;
            this.checkBox60.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.checkBox60.Text = "textBox22";
            this.checkBox60.Location = new global::System.Drawing.Point(8, 309);
            this.checkBox60.Name = "checkBox60";
            this.checkBox60.Size = new global::System.Drawing.Size(140, 17);
            this.checkBox60.TabIndex = 13;
            this.checkBox60.UseVisualStyleBackColor = true;
            // 
            // textBox22
            // 
            this.structuresExtender.SetAttributeName(this.textBox22, "textBox22");
            this.structuresExtender.SetAttributeTypeName(this.textBox22, "Distance");
            this.structuresExtender.SetBindPropertyName(this.textBox22, "Text");
            this.textBox22.Location = new global::System.Drawing.Point(153, 307);
            this.textBox22.Name = "textBox22";
            this.textBox22.Size = new global::System.Drawing.Size(150, 20);
            this.textBox22.TabIndex = 14;
            // 
            // checkBox61
            // 
            this.structuresExtender.SetAttributeName(this.checkBox61, "textBox23");
            this.structuresExtender.SetIsFilter(this.checkBox61, true);
            this.checkBox61.Checked = true;
            this.checkBox61.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.checkBox61.Text = "textBox23";
            this.checkBox61.Location = new global::System.Drawing.Point(8, 336);
            this.checkBox61.Name = "checkBox61";
            this.checkBox61.Size = new global::System.Drawing.Size(140, 17);
            this.checkBox61.TabIndex = 15;
            this.checkBox61.UseVisualStyleBackColor = true;
            // 
            // textBox23
            // 
            this.structuresExtender.SetAttributeName(this.textBox23, "textBox23");
            this.structuresExtender.SetAttributeTypeName(this.textBox23, "Distance");
            this.structuresExtender.SetBindPropertyName(this.textBox23, "Text");
            this.textBox23.Location = new global::System.Drawing.Point(153, 334);
            this.textBox23.Name = "textBox23";
            this.textBox23.Size = new global::System.Drawing.Size(150, 20);
            this.textBox23.TabIndex = 16;
            // 
            // checkBox62
            // 
            this.structuresExtender.SetAttributeName(this.checkBox62, "textBox24");
            this.structuresExtender.SetIsFilter(this.checkBox62, true);
            this.checkBox62.Checked = true;
            this.checkBox62.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.checkBox62.Text = "textBox24";
            this.checkBox62.Location = new global::System.Drawing.Point(8, 363);
            this.checkBox62.Name = "checkBox62";
            this.checkBox62.Size = new global::System.Drawing.Size(140, 17);
            this.checkBox62.TabIndex = 17;
            this.checkBox62.UseVisualStyleBackColor = true;
            // 
            // textBox24
            // 
            this.structuresExtender.SetAttributeName(this.textBox24, "textBox24");
            this.structuresExtender.SetAttributeTypeName(this.textBox24, "Distance");
            this.structuresExtender.SetBindPropertyName(this.textBox24, "Text");
            this.textBox24.Location = new global::System.Drawing.Point(153, 361);
            this.textBox24.Name = "textBox24";
            this.textBox24.Size = new global::System.Drawing.Size(150, 20);
            this.textBox24.TabIndex = 18;
            // 
            // checkBox63
            // 
            this.structuresExtender.SetAttributeName(this.checkBox63, "textBox25");
            this.structuresExtender.SetIsFilter(this.checkBox63, true);
            this.checkBox63.Checked = true;
            this.checkBox63.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.checkBox63.Text = "textBox25";
            this.checkBox63.Location = new global::System.Drawing.Point(370, 120);
            this.checkBox63.Name = "checkBox63";
            this.checkBox63.Size = new global::System.Drawing.Size(140, 17);
            this.checkBox63.TabIndex = 19;
            this.checkBox63.UseVisualStyleBackColor = true;
            // 
            // textBox25
            // 
            this.structuresExtender.SetAttributeName(this.textBox25, "textBox25");
            this.structuresExtender.SetAttributeTypeName(this.textBox25, "Distance");
            this.structuresExtender.SetBindPropertyName(this.textBox25, "Text");
            this.textBox25.Location = new global::System.Drawing.Point(515, 118);
            this.textBox25.Name = "textBox25";
            this.textBox25.Size = new global::System.Drawing.Size(150, 20);
            this.textBox25.TabIndex = 20;
            // 
            // checkBox64
            // 
            this.structuresExtender.SetAttributeName(this.checkBox64, "textBox26");
            this.structuresExtender.SetIsFilter(this.checkBox64, true);
            this.checkBox64.Checked = true;
            this.checkBox64.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.checkBox64.Text = "textBox26";
            this.checkBox64.Location = new global::System.Drawing.Point(370, 147);
            this.checkBox64.Name = "checkBox64";
            this.checkBox64.Size = new global::System.Drawing.Size(140, 17);
            this.checkBox64.TabIndex = 21;
            this.checkBox64.UseVisualStyleBackColor = true;
            // 
            // textBox26
            // 
            this.structuresExtender.SetAttributeName(this.textBox26, "textBox26");
            this.structuresExtender.SetAttributeTypeName(this.textBox26, "Distance");
            this.structuresExtender.SetBindPropertyName(this.textBox26, "Text");
            this.textBox26.Location = new global::System.Drawing.Point(515, 145);
            this.textBox26.Name = "textBox26";
            this.textBox26.Size = new global::System.Drawing.Size(150, 20);
            this.textBox26.TabIndex = 22;
            // 
            // checkBox65
            // 
            this.structuresExtender.SetAttributeName(this.checkBox65, "textBox27");
            this.structuresExtender.SetIsFilter(this.checkBox65, true);
            this.checkBox65.Checked = true;
            this.checkBox65.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.checkBox65.Text = "textBox27";
            this.checkBox65.Location = new global::System.Drawing.Point(370, 174);
            this.checkBox65.Name = "checkBox65";
            this.checkBox65.Size = new global::System.Drawing.Size(140, 17);
            this.checkBox65.TabIndex = 23;
            this.checkBox65.UseVisualStyleBackColor = true;
            // 
            // textBox27
            // 
            this.structuresExtender.SetAttributeName(this.textBox27, "textBox27");
            this.structuresExtender.SetAttributeTypeName(this.textBox27, "Distance");
            this.structuresExtender.SetBindPropertyName(this.textBox27, "Text");
            this.textBox27.Location = new global::System.Drawing.Point(515, 172);
            this.textBox27.Name = "textBox27";
            this.textBox27.Size = new global::System.Drawing.Size(150, 20);
            this.textBox27.TabIndex = 24;
            // 
            // checkBox66
            // 
            this.structuresExtender.SetAttributeName(this.checkBox66, "textBox28");
            this.structuresExtender.SetIsFilter(this.checkBox66, true);
            this.checkBox66.Checked = true;
            this.checkBox66.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.checkBox66.Text = "textBox28";
            this.checkBox66.Location = new global::System.Drawing.Point(370, 201);
            this.checkBox66.Name = "checkBox66";
            this.checkBox66.Size = new global::System.Drawing.Size(140, 17);
            this.checkBox66.TabIndex = 25;
            this.checkBox66.UseVisualStyleBackColor = true;
            // 
            // textBox28
            // 
            this.structuresExtender.SetAttributeName(this.textBox28, "textBox28");
            this.structuresExtender.SetAttributeTypeName(this.textBox28, "Distance");
            this.structuresExtender.SetBindPropertyName(this.textBox28, "Text");
            this.textBox28.Location = new global::System.Drawing.Point(515, 199);
            this.textBox28.Name = "textBox28";
            this.textBox28.Size = new global::System.Drawing.Size(150, 20);
            this.textBox28.TabIndex = 26;
            // 
            // checkBox67
            // 
            this.structuresExtender.SetAttributeName(this.checkBox67, "textBox29");
            this.structuresExtender.SetIsFilter(this.checkBox67, true);
            this.checkBox67.Checked = true;
            this.checkBox67.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.checkBox67.Text = "textBox29";
            this.checkBox67.Location = new global::System.Drawing.Point(370, 228);
            this.checkBox67.Name = "checkBox67";
            this.checkBox67.Size = new global::System.Drawing.Size(140, 17);
            this.checkBox67.TabIndex = 27;
            this.checkBox67.UseVisualStyleBackColor = true;
            // 
            // textBox29
            // 
            this.structuresExtender.SetAttributeName(this.textBox29, "textBox29");
            this.structuresExtender.SetAttributeTypeName(this.textBox29, "Distance");
            this.structuresExtender.SetBindPropertyName(this.textBox29, "Text");
            this.textBox29.Location = new global::System.Drawing.Point(515, 226);
            this.textBox29.Name = "textBox29";
            this.textBox29.Size = new global::System.Drawing.Size(150, 20);
            this.textBox29.TabIndex = 28;
            // 
            // textBox30
            // 
            this.structuresExtender.SetAttributeName(this.textBox30, "textBox30");
            this.structuresExtender.SetAttributeTypeName(this.textBox30, "Distance");
            this.structuresExtender.SetBindPropertyName(this.textBox30, "Text");
            this.textBox30.Location = new global::System.Drawing.Point(515, 253);
            this.textBox30.Name = "textBox30";
            this.textBox30.Size = new global::System.Drawing.Size(150, 20);
            this.textBox30.TabIndex = 29;
            // 
            // textBox31
            // 
            this.structuresExtender.SetAttributeName(this.textBox31, "textBox31");
            this.structuresExtender.SetAttributeTypeName(this.textBox31, "Distance");
            this.structuresExtender.SetBindPropertyName(this.textBox31, "Text");
            this.textBox31.Location = new global::System.Drawing.Point(515, 280);
            this.textBox31.Name = "textBox31";
            this.textBox31.Size = new global::System.Drawing.Size(150, 20);
            this.textBox31.TabIndex = 30;
            // 
            // textBox32
            // 
            this.structuresExtender.SetAttributeName(this.textBox32, "textBox32");
            this.structuresExtender.SetAttributeTypeName(this.textBox32, "Distance");
            this.structuresExtender.SetBindPropertyName(this.textBox32, "Text");
            this.textBox32.Location = new global::System.Drawing.Point(515, 307);
            this.textBox32.Name = "textBox32";
            this.textBox32.Size = new global::System.Drawing.Size(150, 20);
            this.textBox32.TabIndex = 31;
            // 
            // textBox33
            // 
            this.structuresExtender.SetAttributeName(this.textBox33, "textBox33");
            this.structuresExtender.SetAttributeTypeName(this.textBox33, "Distance");
            this.structuresExtender.SetBindPropertyName(this.textBox33, "Text");
            this.textBox33.Location = new global::System.Drawing.Point(515, 334);
            this.textBox33.Name = "textBox33";
            this.textBox33.Size = new global::System.Drawing.Size(150, 20);
            this.textBox33.TabIndex = 32;
            // 
            // tabPage4
            // 
            this.tabPage4.AutoScroll = true;
            this.tabPage4.Controls.Add(this.pictureBox5);
            this.tabPage4.Controls.Add(this.checkBox55);
            this.tabPage4.Controls.Add(this.PitchingConnectionBoltsParametricDrop);
            this.tabPage4.Controls.Add(this.checkBox56);
            this.tabPage4.Controls.Add(this.imageListComboBox1);
            this.tabPage4.Controls.Add(this.checkBox57);
            this.tabPage4.Controls.Add(this.imageListComboBox2);
            this.tabPage4.Controls.Add(this.checkBox58);
            this.tabPage4.Controls.Add(this.imageListComboBox3);
            this.tabPage4.Controls.Add(this.checkBox59);
            this.tabPage4.Controls.Add(this.imageListComboBox4);
            this.tabPage4.Controls.Add(this.WindBeamProfileParametricDrop);
            this.tabPage4.Controls.Add(this.RoofBeamProfileParametricDrop);
            this.tabPage4.Controls.Add(this.checkBox60);
            this.tabPage4.Controls.Add(this.textBox22);
            this.tabPage4.Controls.Add(this.checkBox61);
            this.tabPage4.Controls.Add(this.textBox23);
            this.tabPage4.Controls.Add(this.checkBox62);
            this.tabPage4.Controls.Add(this.textBox24);
            this.tabPage4.Controls.Add(this.checkBox63);
            this.tabPage4.Controls.Add(this.textBox25);
            this.tabPage4.Controls.Add(this.checkBox64);
            this.tabPage4.Controls.Add(this.textBox26);
            this.tabPage4.Controls.Add(this.checkBox65);
            this.tabPage4.Controls.Add(this.textBox27);
            this.tabPage4.Controls.Add(this.checkBox66);
            this.tabPage4.Controls.Add(this.textBox28);
            this.tabPage4.Controls.Add(this.checkBox67);
            this.tabPage4.Controls.Add(this.textBox29);
            this.tabPage4.Controls.Add(this.textBox30);
            this.tabPage4.Controls.Add(this.textBox31);
            this.tabPage4.Controls.Add(this.textBox32);
            this.tabPage4.Controls.Add(this.textBox33);
            this.tabPage4.Location = new global::System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new global::System.Drawing.Size(722, 520);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Anchors";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // CSBrickwallopeningNetm032Form
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new global::System.Drawing.Size(744, 680);
            this.Controls.Add(this.tableLayoutPanel1);
            this.KeyPreview = true;
            this.Name = "CSBrickwallopeningNetm032Form";
            this.Text = "CS_Brick_wall_opening_Net_m032";
            this.Load += new global::System.EventHandler(this.CSBrickwallopeningNetm032Form_startup);
            this.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.Form_PreviewKeyDown);
            this.pictureBox5.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.pictureBox4.ResumeLayout(false);
            this.pictureBox3.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.pictureBox2.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.pictureBox1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The resx bitmaps are not in the repo: each image list gets blank placeholders, one per entry.
        /// </summary>
        private static global::System.Drawing.Image[] BlankImages(int count) {
            global::System.Drawing.Image[] images = new global::System.Drawing.Image[count];
            for (int i = 0; i < count; i++) {
                images[i] = new global::System.Drawing.Bitmap(140, 56);
            }
            return images;
        }
    }
}
