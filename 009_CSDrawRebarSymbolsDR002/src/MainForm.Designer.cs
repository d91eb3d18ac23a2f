using System;
using System.Drawing;
using System.Windows.Forms;
using Tekla.Structures.Dialog.UIControls;

namespace CS_Draw_Rebar_Symbols_DR002
{
    /// <summary>
    /// The dialog's controls and their wiring, written anew from what the other halves use (the
    /// original half is missing): a save/load bar, four tabs (general, symbols, dimension lines,
    /// notes) and the four action buttons. Every input control is bound to an attribute of its own
    /// name, so Save/Load keep the settings. The symbol tab shows one table per rebar class group
    /// (class mode) or per layer (layer mode); a slot's column matches the index the other halves
    /// give its controls. Combos whose items are hidden strings draw from image lists, which are
    /// blank here.
    /// </summary>
    public partial class MainForm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.helpProvider = new HelpProvider();
            this.imageList1 = NewImageList(4);
            this.imageList2 = NewImageList(9);
            this.imageList3 = NewImageList(4);
            this.imageList4 = NewImageList(6);
            this.imageList5 = NewImageList(6);
            this.SuspendLayout();

            // Save/load bar
            this.saveLoad = new SaveLoad();
            this.saveLoad.Name = "saveLoad";
            this.saveLoad.Dock = DockStyle.Top;

            // General tab
            this.generalLayoutPanel = NewTable(2);
            this.applyOptionsComboBox = NewCombo("applyOptionsComboBox", true, "Rebars only", "Meshes only", "Rebars and meshes");
            this.applyOptionsComboBox.SelectedIndexChanged += new EventHandler(this.OnApplyClicked);
            this.settingsCombo2 = NewCombo("settingsCombo2", true);
            this.settingsCombo2.DrawMode = DrawMode.OwnerDrawFixed;
            this.settingsCombo2.DrawItem += new DrawItemEventHandler(this.DrawOptionIconItem);
            this.settingsCombo2.SelectedIndexChanged += new EventHandler(this.OnSymbolCreateOptionChanged);
            this.textCombo17 = NewCombo("textCombo17", true, "Class", "Layer");
            this.textCombo17.SelectedIndexChanged += new EventHandler(this.AdjustLayoutForSelection);
            this.settingsCombo3 = NewCombo("settingsCombo3", true, "Yes", "No");
            this.settingsCombo6 = NewCombo("settingsCombo6", true, "Yes", "No");
            this.settingsCombo4 = NewCombo("settingsCombo4", true, "Yes", "No");
            AddRow(this.generalLayoutPanel, this.textLabel23 = NewLabel("Apply to"), this.applyOptionsComboBox);
            AddRow(this.generalLayoutPanel, this.settingsLabel5 = NewLabel("Create symbols / real shape"), this.settingsCombo2);
            AddRow(this.generalLayoutPanel, this.textLabel22 = NewLabel("Symbols depend on"), this.textCombo17);
            AddRow(this.generalLayoutPanel, this.settingsLabel6 = NewLabel("Delete symbols"), this.settingsCombo3);
            AddRow(this.generalLayoutPanel, this.settingsLabel8 = NewLabel("Delete dimension lines"), this.settingsCombo6);
            AddRow(this.generalLayoutPanel, this.settingsLabel7 = NewLabel("Delete geometry lines"), this.settingsCombo4);
            this.previewPictureBox = new PictureBox();
            this.previewPictureBox.Name = "previewPictureBox";
            this.previewPictureBox.Dock = DockStyle.Fill;
            this.helpGroup = new GroupBox();
            this.helpGroup.Name = "helpGroup";
            this.helpGroup.Text = "Preview";
            this.helpGroup.Dock = DockStyle.Fill;
            this.helpGroup.Height = 150;
            this.helpGroup.Controls.Add(this.previewPictureBox);
            this.generalLayoutPanel.Controls.Add(this.helpGroup);
            this.generalLayoutPanel.SetColumnSpan(this.helpGroup, 2);
            this.generalTab = NewTab("generalTab", "General", this.generalLayoutPanel);

            // Symbol tab, class mode: one column per class group (slot 0 is the fourth control)
            this.offsetTextBox1 = NewTextBox("offsetTextBox1", this.OnIntegerKeyPress);
            this.offsetTextBox2 = NewTextBox("offsetTextBox2", this.OnIntegerKeyPress);
            this.offsetTextBox3 = NewTextBox("offsetTextBox3", this.OnIntegerKeyPress);
            this.offsetTextBox4 = NewTextBox("offsetTextBox4", this.OnIntegerKeyPress);
            this.positionCombo1 = NewCombo("positionCombo1", false);
            this.positionCombo2 = NewCombo("positionCombo2", false);
            this.positionCombo3 = NewCombo("positionCombo3", false);
            this.positionCombo4 = NewCombo("positionCombo4", false);
            this.layerCombo = NewNumberCombo("layerCombo");
            this.symbolLibraryCombo = NewNumberCombo("symbolLibraryCombo");
            this.symbolColorCombo = NewNumberCombo("symbolColorCombo");
            this.symbolSizeCombo = NewNumberCombo("symbolSizeCombo");
            this.spacingCombo1 = NewColorCombo("spacingCombo1");
            this.spacingCombo2 = NewColorCombo("spacingCombo2");
            this.spacingCombo3 = NewColorCombo("spacingCombo3");
            this.spacingCombo4 = NewColorCombo("spacingCombo4");
            this.textBox9 = NewTextBox("textBox9", this.OnDecimalPointKeyPress);
            this.textBox10 = NewTextBox("textBox10", this.OnDecimalPointKeyPress);
            this.textBox11 = NewTextBox("textBox11", this.OnDecimalPointKeyPress);
            this.textBox12 = NewTextBox("textBox12", this.OnDecimalPointKeyPress);
            this.symbolStyleCombo = NewIconCombo("symbolStyleCombo", this.DrawPartIconItem);
            this.lineTypeCombo = NewIconCombo("lineTypeCombo", this.DrawPartIconItem);
            this.rotationCombo = NewIconCombo("rotationCombo", this.DrawPartIconItem);
            this.symbolTypeCombo = NewIconCombo("symbolTypeCombo", this.DrawPartIconItem);
            this.offsetCombo1 = NewCombo("offsetCombo1", true);
            this.offsetCombo2 = NewCombo("offsetCombo2", true);
            this.offsetCombo3 = NewCombo("offsetCombo3", true);
            this.offsetCombo4 = NewCombo("offsetCombo4", true);
            this.dimensionCombo1 = NewIconCombo("dimensionCombo1", this.DrawViewIconItem);
            this.dimensionCombo2 = NewIconCombo("dimensionCombo2", this.DrawViewIconItem);
            this.dimensionCombo3 = NewIconCombo("dimensionCombo3", this.DrawViewIconItem);
            this.dimensionCombo4 = NewIconCombo("dimensionCombo4", this.DrawViewIconItem);
            this.textCombo42 = NewCombo("textCombo42", false);
            this.textCombo43 = NewCombo("textCombo43", false);
            this.textCombo44 = NewCombo("textCombo44", false);
            this.textCombo45 = NewCombo("textCombo45", false);
            this.textCombo46 = NewCombo("textCombo46", false);
            this.textCombo47 = NewCombo("textCombo47", false);
            this.textCombo48 = NewCombo("textCombo48", false);
            this.textCombo49 = NewCombo("textCombo49", false);
            this.symbolLayoutPanel = NewTable(5);
            AddRow(this.symbolLayoutPanel, this.symbolLabel = NewLabel("Class group"), NewLabel("1"), NewLabel("2"), NewLabel("3"), NewLabel("4"));
            AddRow(this.symbolLayoutPanel, this.offsetLabel = NewLabel("Rebar classes"), this.offsetTextBox4, this.offsetTextBox3, this.offsetTextBox2, this.offsetTextBox1);
            AddRow(this.symbolLayoutPanel, this.positionLabel = NewLabel("Symbol file"), this.positionCombo4, this.positionCombo3, this.positionCombo2, this.positionCombo1);
            AddRow(this.symbolLayoutPanel, this.layerLabel = NewLabel("Symbol number"), this.layerCombo, this.symbolLibraryCombo, this.symbolColorCombo, this.symbolSizeCombo);
            AddRow(this.symbolLayoutPanel, this.spacingLabel = NewLabel("Colour"), this.spacingCombo4, this.spacingCombo3, this.spacingCombo2, this.spacingCombo1);
            AddRow(this.symbolLayoutPanel, this.sizeLabel = NewLabel("Height"), this.textBox11, this.textBox10, this.textBox9, this.textBox12);
            AddRow(this.symbolLayoutPanel, this.textLabel = NewLabel("Position"), this.symbolStyleCombo, this.lineTypeCombo, this.rotationCombo, this.symbolTypeCombo);
            AddRow(this.symbolLayoutPanel, this.textLabel2 = NewLabel("Rotation"), this.offsetCombo4, this.offsetCombo3, this.offsetCombo2, this.offsetCombo1);
            AddRow(this.symbolLayoutPanel, this.textLabel3 = NewLabel("Direction"), this.dimensionCombo2, this.dimensionCombo1, this.dimensionCombo4, this.dimensionCombo3);
            AddRow(this.symbolLayoutPanel, this.textLabel4 = NewLabel("Rebar attributes"), this.textCombo45, this.textCombo44, this.textCombo43, this.textCombo42);
            AddRow(this.symbolLayoutPanel, this.textLabel5 = NewLabel("Mesh attributes"), this.textCombo49, this.textCombo48, this.textCombo47, this.textCombo46);
            this.notePanel = NewPanel("notePanel", this.symbolLayoutPanel);

            // Symbol tab, layer mode: top layers (slots 0-3), then bottom layers (slots 4-7)
            this.noteTextBox1 = NewTextBox("noteTextBox1", this.OnDecimalKeyPress);
            this.noteTextBox2 = NewTextBox("noteTextBox2", this.OnDecimalKeyPress);
            this.noteTextBox3 = NewTextBox("noteTextBox3", this.OnDecimalKeyPress);
            this.noteTextBox4 = NewTextBox("noteTextBox4", this.OnDecimalKeyPress);
            this.textBox5 = NewTextBox("textBox5", this.OnDecimalKeyPress);
            this.textBox6 = NewTextBox("textBox6", this.OnDecimalKeyPress);
            this.textBox7 = NewTextBox("textBox7", this.OnDecimalKeyPress);
            this.textBox8 = NewTextBox("textBox8", this.OnDecimalKeyPress);
            this.textCombo5 = NewCombo("textCombo5", false);
            this.textCombo6 = NewCombo("textCombo6", false);
            this.textCombo7 = NewCombo("textCombo7", false);
            this.textCombo8 = NewCombo("textCombo8", false);
            this.textCombo30 = NewCombo("textCombo30", false);
            this.textCombo31 = NewCombo("textCombo31", false);
            this.textCombo32 = NewCombo("textCombo32", false);
            this.textCombo33 = NewCombo("textCombo33", false);
            this.textCombo10 = NewNumberCombo("textCombo10");
            this.textCombo12 = NewNumberCombo("textCombo12");
            this.textCombo14 = NewNumberCombo("textCombo14");
            this.textCombo16 = NewNumberCombo("textCombo16");
            this.textCombo35 = NewNumberCombo("textCombo35");
            this.textCombo37 = NewNumberCombo("textCombo37");
            this.textCombo39 = NewNumberCombo("textCombo39");
            this.textCombo41 = NewNumberCombo("textCombo41");
            this.noteCombo9 = NewColorCombo("noteCombo9");
            this.noteCombo10 = NewColorCombo("noteCombo10");
            this.noteCombo11 = NewColorCombo("noteCombo11");
            this.noteCombo12 = NewColorCombo("noteCombo12");
            this.textCombo22 = NewColorCombo("textCombo22");
            this.textCombo23 = NewColorCombo("textCombo23");
            this.textCombo24 = NewColorCombo("textCombo24");
            this.textCombo25 = NewColorCombo("textCombo25");
            this.textBox13 = NewTextBox("textBox13", this.OnDecimalPointKeyPress);
            this.textBox14 = NewTextBox("textBox14", this.OnDecimalPointKeyPress);
            this.textBox15 = NewTextBox("textBox15", this.OnDecimalPointKeyPress);
            this.textBox16 = NewTextBox("textBox16", this.OnDecimalPointKeyPress);
            this.textBox17 = NewTextBox("textBox17", this.OnDecimalPointKeyPress);
            this.textBox18 = NewTextBox("textBox18", this.OnDecimalPointKeyPress);
            this.textBox19 = NewTextBox("textBox19", this.OnDecimalPointKeyPress);
            this.textBox20 = NewTextBox("textBox20", this.OnDecimalPointKeyPress);
            this.textCombo9 = NewIconCombo("textCombo9", this.DrawPartIconItem);
            this.textCombo11 = NewIconCombo("textCombo11", this.DrawPartIconItem);
            this.textCombo13 = NewIconCombo("textCombo13", this.DrawPartIconItem);
            this.textCombo15 = NewIconCombo("textCombo15", this.DrawPartIconItem);
            this.textCombo34 = NewIconCombo("textCombo34", this.DrawPartIconItem);
            this.textCombo36 = NewIconCombo("textCombo36", this.DrawPartIconItem);
            this.textCombo38 = NewIconCombo("textCombo38", this.DrawPartIconItem);
            this.textCombo40 = NewIconCombo("textCombo40", this.DrawPartIconItem);
            this.textCombo1 = NewCombo("textCombo1", true);
            this.textCombo2 = NewCombo("textCombo2", true);
            this.textCombo3 = NewCombo("textCombo3", true);
            this.textCombo4 = NewCombo("textCombo4", true);
            this.textCombo26 = NewCombo("textCombo26", true);
            this.textCombo27 = NewCombo("textCombo27", true);
            this.textCombo28 = NewCombo("textCombo28", true);
            this.textCombo29 = NewCombo("textCombo29", true);
            this.noteCombo5 = NewIconCombo("noteCombo5", this.DrawViewIconItem);
            this.noteCombo6 = NewIconCombo("noteCombo6", this.DrawViewIconItem);
            this.noteCombo7 = NewIconCombo("noteCombo7", this.DrawViewIconItem);
            this.noteCombo8 = NewIconCombo("noteCombo8", this.DrawViewIconItem);
            this.textCombo18 = NewIconCombo("textCombo18", this.DrawViewIconItem);
            this.textCombo19 = NewIconCombo("textCombo19", this.DrawViewIconItem);
            this.textCombo20 = NewIconCombo("textCombo20", this.DrawViewIconItem);
            this.textCombo21 = NewIconCombo("textCombo21", this.DrawViewIconItem);
            this.textCombo50 = NewCombo("textCombo50", false);
            this.textCombo51 = NewCombo("textCombo51", false);
            this.textCombo52 = NewCombo("textCombo52", false);
            this.textCombo53 = NewCombo("textCombo53", false);
            this.textCombo54 = NewCombo("textCombo54", false);
            this.textCombo55 = NewCombo("textCombo55", false);
            this.textCombo56 = NewCombo("textCombo56", false);
            this.textCombo57 = NewCombo("textCombo57", false);
            this.textCombo58 = NewCombo("textCombo58", false);
            this.textCombo59 = NewCombo("textCombo59", false);
            this.textCombo60 = NewCombo("textCombo60", false);
            this.textCombo61 = NewCombo("textCombo61", false);
            this.textCombo62 = NewCombo("textCombo62", false);
            this.textCombo63 = NewCombo("textCombo63", false);
            this.textCombo64 = NewCombo("textCombo64", false);
            this.textCombo65 = NewCombo("textCombo65", false);
            this.textLayoutPanel = NewTable(5);
            AddRow(this.textLayoutPanel, this.textLabel6 = NewLabel("Top layer"), NewLabel("1"), NewLabel("2"), NewLabel("3"), NewLabel("4"));
            AddRow(this.textLayoutPanel, this.textLabel7 = NewLabel("Thickness"), this.noteTextBox4, this.noteTextBox3, this.noteTextBox2, this.noteTextBox1);
            AddRow(this.textLayoutPanel, this.textLabel8 = NewLabel("Symbol file"), this.textCombo8, this.textCombo7, this.textCombo6, this.textCombo5);
            AddRow(this.textLayoutPanel, this.textLabel9 = NewLabel("Symbol number"), this.textCombo16, this.textCombo14, this.textCombo12, this.textCombo10);
            AddRow(this.textLayoutPanel, this.textLabel10 = NewLabel("Colour"), this.noteCombo12, this.noteCombo11, this.noteCombo10, this.noteCombo9);
            AddRow(this.textLayoutPanel, this.textLabel11 = NewLabel("Height"), this.textBox20, this.textBox19, this.textBox18, this.textBox17);
            AddRow(this.textLayoutPanel, this.textLabel12 = NewLabel("Position"), this.textCombo15, this.textCombo13, this.textCombo11, this.textCombo9);
            AddRow(this.textLayoutPanel, this.textLabel13 = NewLabel("Rotation"), this.textCombo4, this.textCombo3, this.textCombo2, this.textCombo1);
            AddRow(this.textLayoutPanel, this.textLabel14 = NewLabel("Direction"), this.noteCombo8, this.noteCombo7, this.noteCombo6, this.noteCombo5);
            AddRow(this.textLayoutPanel, this.textLabel15 = NewLabel("Rebar attributes"), this.textCombo55, this.textCombo54, this.textCombo53, this.textCombo52);
            AddRow(this.textLayoutPanel, this.textLabel16 = NewLabel("Mesh attributes"), this.textCombo65, this.textCombo64, this.textCombo63, this.textCombo62);
            AddRow(this.textLayoutPanel, this.textLabel17 = NewLabel("Bottom layer"), NewLabel("1"), NewLabel("2"), NewLabel("3"), NewLabel("4"));
            AddRow(this.textLayoutPanel, this.textLabel18 = NewLabel("Thickness"), this.textBox8, this.textBox7, this.textBox6, this.textBox5);
            AddRow(this.textLayoutPanel, this.textLabel19 = NewLabel("Symbol file"), this.textCombo33, this.textCombo32, this.textCombo31, this.textCombo30);
            AddRow(this.textLayoutPanel, this.textLabel20 = NewLabel("Symbol number"), this.textCombo41, this.textCombo39, this.textCombo37, this.textCombo35);
            AddRow(this.textLayoutPanel, this.textLabel21 = NewLabel("Colour"), this.textCombo25, this.textCombo24, this.textCombo23, this.textCombo22);
            AddRow(this.textLayoutPanel, this.noteLabel = NewLabel("Height"), this.textBox16, this.textBox15, this.textBox14, this.textBox13);
            AddRow(this.textLayoutPanel, this.noteLabel2 = NewLabel("Position"), this.textCombo40, this.textCombo38, this.textCombo36, this.textCombo34);
            AddRow(this.textLayoutPanel, this.noteLabel3 = NewLabel("Rotation"), this.textCombo29, this.textCombo28, this.textCombo27, this.textCombo26);
            AddRow(this.textLayoutPanel, this.noteLabel4 = NewLabel("Direction"), this.textCombo21, this.textCombo20, this.textCombo19, this.textCombo18);
            AddRow(this.textLayoutPanel, this.noteLabel5 = NewLabel("Rebar attributes"), this.textCombo51, this.textCombo50, this.textCombo57, this.textCombo56);
            AddRow(this.textLayoutPanel, this.noteLabel6 = NewLabel("Mesh attributes"), this.textCombo61, this.textCombo60, this.textCombo59, this.textCombo58);
            this.dimensionPanel = NewPanel("dimensionPanel", this.textLayoutPanel);
            this.dimensionPanel.Hide();
            this.symbolTab = NewTab("symbolTab", "Symbols", this.dimensionPanel);
            this.symbolTab.Controls.Add(this.notePanel);

            // Dimension line tab
            this.textCombo69 = NewCombo("textCombo69", true, "No", "Only distribution lines", "Distribution lines and the smallest dimension line",
                "Distribution lines and 2 dimension lines", "Only the smallest dimension line", "Only 2 dimension lines");
            this.textCombo69.SelectedIndexChanged += new EventHandler(this.UpdateDimensionControlStates);
            this.textCombo68 = NewCombo("textCombo68", false);
            this.settingsCombo1 = NewCombo("settingsCombo1", false);
            this.settingsTextBox1 = NewTextBox("settingsTextBox1", this.OnSignedDecimalKeyPress);
            this.settingsTextBox2 = NewTextBox("settingsTextBox2", this.OnDecimalKeyPress);
            this.settingsLayoutPanel = NewTable(2);
            AddRow(this.settingsLayoutPanel, this.settingsLabel = NewLabel("Attributes"), this.settingsCombo1);
            AddRow(this.settingsLayoutPanel, this.settingsLabel2 = NewLabel("Offset"), this.settingsTextBox1);
            AddRow(this.settingsLayoutPanel, this.settingsLabel3 = NewLabel("Minimum distance"), this.settingsTextBox2);
            this.settingsGroup = new GroupBox();
            this.settingsGroup.Name = "settingsGroup";
            this.settingsGroup.Text = "Dimension lines to the part's edges";
            this.settingsGroup.Dock = DockStyle.Fill;
            this.settingsGroup.Height = 110;
            this.settingsGroup.Controls.Add(this.settingsLayoutPanel);
            this.dimensionLayoutPanel = NewTable(2);
            AddRow(this.dimensionLayoutPanel, this.dimensionLabel = NewLabel("Create dimension lines"), this.textCombo69);
            AddRow(this.dimensionLayoutPanel, this.dimensionLabel2 = NewLabel("Distribution line attributes"), this.textCombo68);
            this.dimensionLayoutPanel.Controls.Add(this.settingsGroup);
            this.dimensionLayoutPanel.SetColumnSpan(this.settingsGroup, 2);
            this.dimensionTab = NewTab("dimensionTab", "Dimension lines", this.dimensionLayoutPanel);

            // Note tab: one column per class group
            this.settingsCombo5 = NewCombo("settingsCombo5", true, "Yes", "No");
            this.bulkOptionsComboBox = NewCombo("bulkOptionsComboBox", true, "Nothing", "Rebars only", "Meshes only", "Rebars and meshes");
            this.bulkOptionsComboBox.SelectedIndexChanged += new EventHandler(this.OnBulkOptionChanged);
            this.dimensionTextBox1 = NewTextBox("dimensionTextBox1", this.OnIntegerKeyPress);
            this.dimensionTextBox2 = NewTextBox("dimensionTextBox2", this.OnIntegerKeyPress);
            this.dimensionTextBox3 = NewTextBox("dimensionTextBox3", this.OnIntegerKeyPress);
            this.dimensionTextBox4 = NewTextBox("dimensionTextBox4", this.OnIntegerKeyPress);
            this.dimensionCombo5 = NewIconCombo("dimensionCombo5", this.DrawDrawingIconItem);
            this.dimensionCombo6 = NewIconCombo("dimensionCombo6", this.DrawDrawingIconItem);
            this.dimensionCombo7 = NewIconCombo("dimensionCombo7", this.DrawDrawingIconItem);
            this.dimensionCombo8 = NewIconCombo("dimensionCombo8", this.DrawDrawingIconItem);
            this.noteCombo1 = NewIconCombo("noteCombo1", this.DrawRebarIconItem);
            this.noteCombo2 = NewIconCombo("noteCombo2", this.DrawRebarIconItem);
            this.noteCombo3 = NewIconCombo("noteCombo3", this.DrawRebarIconItem);
            this.noteCombo4 = NewIconCombo("noteCombo4", this.DrawRebarIconItem);
            this.comboTextA = NewCombo("comboTextA", false);
            this.comboTextB = NewCombo("comboTextB", false);
            this.comboTextC = NewCombo("comboTextC", false);
            this.comboTextD = NewCombo("comboTextD", false);
            this.comboTextE = NewCombo("comboTextE", false);
            this.comboTextF = NewCombo("comboTextF", false);
            this.comboTextG = NewCombo("comboTextG", false);
            this.comboTextH = NewCombo("comboTextH", false);
            this.noteLayoutPanel = NewTable(5);
            AddRow(this.noteLayoutPanel, this.textLabel24 = NewLabel("Delete notes"), this.settingsCombo5);
            AddRow(this.noteLayoutPanel, this.textLabel25 = NewLabel("Apply to"), this.bulkOptionsComboBox);
            AddRow(this.noteLayoutPanel, this.textLabel26 = NewLabel("Class group"), NewLabel("1"), NewLabel("2"), NewLabel("3"), NewLabel("4"));
            AddRow(this.noteLayoutPanel, this.dimensionLabel3 = NewLabel("Rebar classes"), this.dimensionTextBox1, this.dimensionTextBox4, this.dimensionTextBox3, this.dimensionTextBox2);
            AddRow(this.noteLayoutPanel, this.dimensionLabel4 = NewLabel("Start position"), this.dimensionCombo8, this.dimensionCombo7, this.dimensionCombo6, this.dimensionCombo5);
            AddRow(this.noteLayoutPanel, this.settingsLabel4 = NewLabel("Start note"), this.comboTextA, this.comboTextC, this.comboTextF, this.comboTextG);
            AddRow(this.noteLayoutPanel, this.statusLabel = NewLabel("End position"), this.noteCombo4, this.noteCombo3, this.noteCombo2, this.noteCombo1);
            AddRow(this.noteLayoutPanel, this.statusTextLabel = NewLabel("End note"), this.comboTextB, this.comboTextD, this.comboTextE, this.comboTextH);
            this.settingsTab = NewTab("settingsTab", "Notes", this.noteLayoutPanel);

            this.mainTabControl = new TabControl();
            this.mainTabControl.Name = "mainTabControl";
            this.mainTabControl.Dock = DockStyle.Fill;
            this.mainTabControl.Controls.AddRange(new Control[] { this.generalTab, this.symbolTab, this.dimensionTab, this.settingsTab });

            // Action buttons and versions
            this.selectPartsButton = NewButton("selectPartsButton", "Selected parts", this.OnSelectedPartsClick);
            this.selectViewsButton = NewButton("selectViewsButton", "Selected views", this.OnSelectedViewsClick);
            this.runButton = NewButton("runButton", "Selected drawings", this.OnSelectedDrawingsClick);
            this.deleteButton = NewButton("deleteButton", "Selected rebars", this.OnSelectedRebarsClick);
            this.cancelButton = NewButton("cancelButton", "Cancel", this.OnExitClick);
            this.versionLabel = NewLabel(string.Empty);
            this.versionLabel.Name = "versionLabel";
            this.tsVersionLabel = NewLabel(string.Empty);
            this.tsVersionLabel.Name = "tsVersionLabel";
            this.buttonLayoutPanel = new TableLayoutPanel();
            this.buttonLayoutPanel.Name = "buttonLayoutPanel";
            this.buttonLayoutPanel.Dock = DockStyle.Bottom;
            this.buttonLayoutPanel.AutoSize = true;
            this.buttonLayoutPanel.ColumnCount = 5;
            for (int i = 0; i < 5; i++)
            {
                this.buttonLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            }
            this.buttonLayoutPanel.Controls.AddRange(new Control[] { this.selectPartsButton, this.selectViewsButton, this.runButton, this.deleteButton, this.cancelButton,
                this.versionLabel, this.tsVersionLabel });

            // Form
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(540, 500);
            this.Controls.Add(this.mainTabControl);
            this.Controls.Add(this.buttonLayoutPanel);
            this.Controls.Add(this.saveLoad);
            this.Name = "MainForm";
            this.Text = "Draw Rebar Symbols (DR002)";
            this.Load += new EventHandler(this.OnFormLoad);
            this.Shown += new EventHandler(this.ResetTabSelection);
            this.FormClosing += new FormClosingEventHandler(this.OnFormClosing);
            this.HelpRequested += new HelpEventHandler(this.OnHelpRequested);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ImageList NewImageList(int count)
        {
            ImageList list = new ImageList(this.components);
            list.ImageSize = new Size(100, 16);
            for (int i = 0; i < count; i++)
            {
                list.Images.Add(new Bitmap(100, 16));
            }
            return list;
        }

        private static Label NewLabel(string text)
        {
            return new Label { Text = text, AutoSize = true, Anchor = AnchorStyles.Left };
        }

        /// <summary>A combo bound to the attribute of its name: a list (the index is the value) or an editable box (the text is).</summary>
        private ComboBox NewCombo(string name, bool list, params object[] items)
        {
            ComboBox combo = new ComboBox();
            combo.Name = name;
            combo.DropDownStyle = list ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
            combo.Dock = DockStyle.Fill;
            combo.Items.AddRange(items);
            this.structuresExtender.SetAttributeName(combo, name);
            return combo;
        }

        private ComboBox NewNumberCombo(string name)
        {
            ComboBox combo = NewCombo(name, false);
            combo.KeyPress += new KeyPressEventHandler(this.OnDigitsKeyPress);
            return combo;
        }

        private ComboBox NewColorCombo(string name)
        {
            ComboBox combo = NewCombo(name, true);
            combo.DrawMode = DrawMode.OwnerDrawFixed;
            combo.DrawItem += new DrawItemEventHandler(this.DrawColorItem);
            return combo;
        }

        private ComboBox NewIconCombo(string name, DrawItemEventHandler drawItem)
        {
            ComboBox combo = NewCombo(name, true);
            combo.DrawMode = DrawMode.OwnerDrawFixed;
            combo.DrawItem += drawItem;
            return combo;
        }

        private TextBox NewTextBox(string name, KeyPressEventHandler keyPress)
        {
            TextBox box = new TextBox();
            box.Name = name;
            box.Dock = DockStyle.Fill;
            box.KeyPress += keyPress;
            this.structuresExtender.SetAttributeName(box, name);
            return box;
        }

        private static Button NewButton(string name, string text, EventHandler click)
        {
            Button button = new Button { Name = name, Text = text, Dock = DockStyle.Fill, Height = 40 };
            button.Click += click;
            return button;
        }

        private static TableLayoutPanel NewTable(int columns)
        {
            TableLayoutPanel table = new TableLayoutPanel { ColumnCount = columns, Dock = DockStyle.Top, AutoSize = true };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 130F));
            for (int i = 1; i < columns; i++)
            {
                table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F / (columns - 1)));
            }
            return table;
        }

        private static void AddRow(TableLayoutPanel table, params Control[] cells)
        {
            int row = table.RowCount++;
            for (int i = 0; i < cells.Length; i++)
            {
                table.Controls.Add(cells[i], i, row);
            }
        }

        private static Panel NewPanel(string name, Control content)
        {
            Panel panel = new Panel { Name = name, Dock = DockStyle.Fill, AutoScroll = true };
            panel.Controls.Add(content);
            return panel;
        }

        private static TabPage NewTab(string name, string text, Control content)
        {
            TabPage page = new TabPage(text) { Name = name, AutoScroll = true };
            page.Controls.Add(content);
            return page;
        }
    }
}
