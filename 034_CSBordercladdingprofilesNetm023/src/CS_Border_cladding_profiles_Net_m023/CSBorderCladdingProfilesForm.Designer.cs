// The dialog's Designer half, written anew (the original was not in the repository): the controls
// that the other halves name, laid out in tabs (profile, parts, division, direction, clip), each
// value bound to its plug-in attribute with an on/off box in front of it. The drop-downs' pictures
// are blank images.
using System;
using System.Drawing;
using System.Windows.Forms;
using Tekla.Structures.Dialog.UIControls;

namespace CS_Border_cladding_profiles_Net_m023
{
    public partial class CSBorderCladdingProfilesForm
    {
        private System.ComponentModel.IContainer components;

        private TabControl mainTabControl;

        private Timer refreshTimer;

        private ImageListComboBox baseProfileCombo;

        private ImageListComboBox topProfileCombo;

        private ImageListComboBox bottomProfileCombo;

        private ImageListComboBox group1TypeCombo;

        private ImageListComboBox group2TypeCombo;

        private ImageListComboBox group3TypeCombo;

        private ImageListComboBox group4FirstCombo;

        private ImageListComboBox group4SecondCombo;

        private ImageListComboBox group4ThirdCombo;

        private ImageListComboBox group4FourthCombo;

        private ImageListComboBox group4FifthCombo;

        private TextBox group1FirstBox;
        private CheckBox group1FirstCheck;
        private TextBox group1SecondBox;
        private CheckBox group1SecondCheck;
        private TextBox group1FirstUnitBox;
        private CheckBox group1FirstUnitCheck;
        private TextBox group1ExtraBox;
        private CheckBox group1ExtraCheck;
        private TextBox group1FieldBox;
        private CheckBox group1FieldCheck;

        private TextBox group2FirstBox;
        private CheckBox group2FirstCheck;
        private TextBox group2SecondBox;
        private CheckBox group2SecondCheck;
        private TextBox group2FirstUnitBox;
        private CheckBox group2FirstUnitCheck;
        private TextBox group2ExtraBox;
        private CheckBox group2ExtraCheck;
        private TextBox group2FieldBox;
        private CheckBox group2FieldCheck;

        private TextBox group3FirstBox;
        private CheckBox group3FirstCheck;
        private TextBox group3SecondBox;
        private CheckBox group3SecondCheck;
        private TextBox group3FirstUnitBox;
        private CheckBox group3FirstUnitCheck;
        private TextBox group3ExtraBox;
        private CheckBox group3ExtraCheck;
        private TextBox group3FieldBox;
        private CheckBox group3FieldCheck;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mainTabControl = new TabControl();
            this.refreshTimer = new Timer(this.components);
            this.baseProfileCombo = new ImageListComboBox();
            this.topProfileCombo = new ImageListComboBox();
            this.bottomProfileCombo = new ImageListComboBox();
            this.group1TypeCombo = new ImageListComboBox();
            this.group2TypeCombo = new ImageListComboBox();
            this.group3TypeCombo = new ImageListComboBox();
            this.group4FirstCombo = new ImageListComboBox();
            this.group4SecondCombo = new ImageListComboBox();
            this.group4ThirdCombo = new ImageListComboBox();
            this.group4FourthCombo = new ImageListComboBox();
            this.group4FifthCombo = new ImageListComboBox();
            this.group1FirstBox = new TextBox();
            this.group1FirstCheck = new CheckBox();
            this.group1SecondBox = new TextBox();
            this.group1SecondCheck = new CheckBox();
            this.group1FirstUnitBox = new TextBox();
            this.group1FirstUnitCheck = new CheckBox();
            this.group1ExtraBox = new TextBox();
            this.group1ExtraCheck = new CheckBox();
            this.group1FieldBox = new TextBox();
            this.group1FieldCheck = new CheckBox();
            this.group2FirstBox = new TextBox();
            this.group2FirstCheck = new CheckBox();
            this.group2SecondBox = new TextBox();
            this.group2SecondCheck = new CheckBox();
            this.group2FirstUnitBox = new TextBox();
            this.group2FirstUnitCheck = new CheckBox();
            this.group2ExtraBox = new TextBox();
            this.group2ExtraCheck = new CheckBox();
            this.group2FieldBox = new TextBox();
            this.group2FieldCheck = new CheckBox();
            this.group3FirstBox = new TextBox();
            this.group3FirstCheck = new CheckBox();
            this.group3SecondBox = new TextBox();
            this.group3SecondCheck = new CheckBox();
            this.group3FirstUnitBox = new TextBox();
            this.group3FirstUnitCheck = new CheckBox();
            this.group3ExtraBox = new TextBox();
            this.group3ExtraCheck = new CheckBox();
            this.group3FieldBox = new TextBox();
            this.group3FieldCheck = new CheckBox();
            this.db = this.components;
            this.dc = new TableLayoutPanel();
            this.dd = new SaveLoad();
            this.di = new OkApplyModifyGetOnOffCancel();
            this.dk = new ImageList(this.components);
            this.kk = new ImageList(this.components);
            this.kq = new ImageList(this.components);
            this.dm = new TabPage();
            this.dn = new TabPage();
            this.dp = new TabPage();
            this.dq = new TabPage();
            this.ot = new TabPage();
            this.ds = new Label();
            this.dt = new Label();
            this.du = new Label();
            this.dv = new Label();
            this.pl = new ComboBox();
            this.fz = new MaterialCatalog();
            this.hk = new MaterialCatalog();
            this.il = new MaterialCatalog();
            this.jh = new MaterialCatalog();
            this.kb = new MaterialCatalog();
            this.qb = new MaterialCatalog();
            this.SuspendLayout();

            // Profile: the family, which profiles are made, and the edge profile's dimensions.
            TableLayoutPanel profileTable = this.NewTable(this.NewTab(this.dm, "Profile"), 6);
            this.AddField(profileTable, "Profile type", "CB1Main", this.baseProfileCombo, "Integer");
            for (int i = 1; i <= 4; i++)
            {
                this.AddField(profileTable, "Profile " + i, "cbProfile_" + i, this.NewChoice(1, "No", "Yes"), "Integer");
            }
            string[] dimensions = { "H", "CB1H", "V", "CB1V", "Top width", "CB1TopWidth", "Left height", "CB1LeftHeight",
                "Left inner height", "CB1LeftInnerHeight", "Left down height", "CB1LeftDownHeight", "Bottom left width", "CB1BottomLeftWidth",
                "Bottom right width", "CB1BottomRightWidth", "Right height", "CB1RightHeight", "Right top height", "CB1RightTopHeight",
                "A", "CB1ALength", "B", "CB1BLength", "C", "CB1CLength", "a1", "CB1a1", "a2", "CB1a2", "a3", "CB1a3",
                "oh1 overlap", "CB1oh1Overlap", "oh2 overlap", "CB1oh2Overlap", "s1", "CB1s1", "s2", "CB1s2",
                "p1 distance", "CB1p1Distance", "p2 distance", "CB1p2Distance", "h1", "CB1h1", "h2", "CB1h2", "b1", "CB1b1",
                "Left DWB offset", "CB1LeftDWBoffset", "Top DWB offset", "CB1TopDWBoffset" };
            for (int i = 0; i < dimensions.Length; i += 2)
            {
                this.AddField(profileTable, dimensions[i], dimensions[i + 1], new TextBox(), "Distance");
            }

            // Parts: the properties of profiles 1 to 5, one column each.
            TableLayoutPanel partsTable = this.NewTable(this.NewTab(this.dn, "Parts"), 11);
            this.AddHeader(partsTable);
            string[] properties = { "Thickness", "plate{0}Thickness", "Part prefix", "profile{0}PartPrefix", "Part start number", "profile{0}PartNum",
                "Assembly prefix", "profile{0}AssPrefix", "Assembly start number", "profile{0}AssNum", "Material", "profile{0}Material",
                "Name", "profile{0}Name", "Class", "profile{0}Class", "User attribute", "profile{0}UDA", "Finish", "profile{0}Finish" };
            TextBox[] materials = new TextBox[5];
            for (int i = 0; i < properties.Length; i += 2)
            {
                TextBox[] boxes = this.AddGridRow(partsTable, properties[i], properties[i + 1], null, null);
                if (properties[i + 1].EndsWith("Material"))
                {
                    materials = boxes;
                }
            }
            partsTable.Controls.Add(this.NewLabel(string.Empty));
            MaterialCatalog[] catalogs = { this.fz, this.hk, this.il, this.jh, this.kb };
            for (int i = 0; i < catalogs.Length; i++)
            {
                partsTable.Controls.Add(this.NewLabel(string.Empty));
                this.AddCatalog(partsTable, catalogs[i], materials[i]);
            }

            // Division: the run along the edge and each profile's splitting.
            FlowLayoutPanel divisionPage = this.NewTab(this.dp, "Division");
            TableLayoutPanel globalTable = this.NewTable(divisionPage, 6);
            this.AddField(globalTable, "Start offset", "globalStartOffset", new TextBox(), "Distance");
            this.AddField(globalTable, "Length", "globalLength", new TextBox(), "Distance");
            this.AddField(globalTable, "End offset", "globalEndOffset", new TextBox(), "Distance");
            TableLayoutPanel divisionTable = this.NewTable(divisionPage, 11);
            this.AddHeader(divisionTable);
            divisionTable.Controls.Add(this.NewLabel("Splitting"));
            ImageListComboBox[] types = { this.group1TypeCombo, this.group2TypeCombo, this.group3TypeCombo, this.topProfileCombo, this.bottomProfileCombo };
            for (int i = 0; i < types.Length; i++)
            {
                this.Bind(divisionTable, "CB2Splitting" + (i + 1), types[i], "Integer", null);
            }
            this.AddGridRow(divisionTable, "Start offset", "profile{0}StartOffset", null, null);
            this.AddGridRow(divisionTable, "End offset", "profile{0}EndOffset", null, null);
            this.AddGridRow(divisionTable, "Left length", "profile{0}LeftLength",
                new[] { this.group1FirstBox, this.group2FirstBox, this.group3FirstBox }, new[] { this.group1FirstCheck, this.group2FirstCheck, this.group3FirstCheck });
            this.AddGridRow(divisionTable, "Right length", "profile{0}RightLength",
                new[] { this.group1SecondBox, this.group2SecondBox, this.group3SecondBox }, new[] { this.group1SecondCheck, this.group2SecondCheck, this.group3SecondCheck });
            this.AddGridRow(divisionTable, "Maximum length", "profile{0}Lmax",
                new[] { this.group1FirstUnitBox, this.group2FirstUnitBox, this.group3FirstUnitBox }, new[] { this.group1FirstUnitCheck, this.group2FirstUnitCheck, this.group3FirstUnitCheck });
            this.AddGridRow(divisionTable, "Length list", "profile{0}Llist",
                new[] { this.group1ExtraBox, this.group2ExtraBox, this.group3ExtraBox }, new[] { this.group1ExtraCheck, this.group2ExtraCheck, this.group3ExtraCheck });
            this.AddGridRow(divisionTable, "Overlap", "profile{0}Overlap",
                new[] { this.group1FieldBox, this.group2FieldBox, this.group3FieldBox }, new[] { this.group1FieldCheck, this.group2FieldCheck, this.group3FieldCheck });

            // Direction: each profile's pieces laid from the start or from the end.
            TableLayoutPanel directionTable = this.NewTable(this.NewTab(this.dq, "Direction"), 3);
            ImageListComboBox[] directions = { this.group4FirstCombo, this.group4SecondCombo, this.group4ThirdCombo, this.group4FourthCombo, this.group4FifthCombo };
            for (int i = 0; i < directions.Length; i++)
            {
                this.AddField(directionTable, "Profile " + (i + 1), "CB3Splitting" + (i + 1), directions[i], "Integer");
            }

            // Clip.
            TableLayoutPanel clipTable = this.NewTable(this.NewTab(this.ot, "Clip"), 6);
            this.AddField(clipTable, "Create clips", "clipCreate", this.NewChoice(0, "No", "Yes"), "Integer");
            this.pl.DropDownStyle = ComboBoxStyle.DropDownList;
            this.pl.Items.AddRange(new object[] { "Type 1", "Type 2" });
            this.pl.SelectedIndex = 0;
            this.AddField(clipTable, "Clip type", "clipType", this.pl, "Integer");
            string[] clip = { "Thickness", "clipThickness", "Length", "clipLength", "L1", "clipL1", "L2", "clipL2", "P1", "clipP1", "P2", "clipP2",
                "Part prefix", "clipPartPrefix", "Part start number", "clipPartNum", "Assembly prefix", "clipAssPrefix",
                "Assembly start number", "clipAssNum", "Material", "clipMaterial", "Name", "clipName", "Class", "clipClass",
                "User attribute", "clipUDA", "Finish", "clipFinish" };
            for (int i = 0; i < clip.Length; i += 2)
            {
                Control box = this.AddField(clipTable, clip[i], clip[i + 1], new TextBox(), i < 12 ? "Distance" : clip[i + 1].EndsWith("Num") ? "Integer" : "String");
                if (clip[i + 1] == "clipMaterial")
                {
                    clipTable.Controls.Add(this.NewLabel(string.Empty));
                    clipTable.Controls.Add(this.NewLabel(string.Empty));
                    this.AddCatalog(clipTable, this.qb, (TextBox)box);
                }
            }

            this.mainTabControl.Controls.AddRange(new Control[] { this.dm, this.dn, this.dp, this.dq, this.ot });
            this.mainTabControl.Dock = DockStyle.Fill;
            this.mainTabControl.Name = "mainTabControl";
            this.mainTabControl.SelectedIndexChanged += new EventHandler(this.OnMainTabSelectionChanged);
            this.refreshTimer.Interval = 100;
            this.refreshTimer.Tick += new EventHandler(this.OnRefreshTimerTick);
            this.group1TypeCombo.SelectedIndexChanged += new EventHandler(this.OnGroup1TypeChanged);
            this.group2TypeCombo.SelectedIndexChanged += new EventHandler(this.OnGroup2TypeChanged);
            this.group3TypeCombo.SelectedIndexChanged += new EventHandler(this.OnGroup3TypeChanged);
            this.group4FirstCombo.SelectedIndexChanged += new EventHandler(this.OnNoOpEvent1);
            this.group4SecondCombo.SelectedIndexChanged += new EventHandler(this.OnNoOpEvent2);
            this.group4ThirdCombo.SelectedIndexChanged += new EventHandler(this.OnNoOpEvent3);
            this.group4FourthCombo.SelectedIndexChanged += new EventHandler(this.OnNoOpEvent4);
            this.group4FifthCombo.SelectedIndexChanged += new EventHandler(this.OnNoOpEvent5);

            this.dd.Dock = DockStyle.Top;
            this.dd.Name = "saveLoad";
            this.di.Dock = DockStyle.Fill;
            this.di.Name = "okApplyModifyGetOnOffCancel";
            this.di.OkClicked += new EventHandler(this.OnOkClicked);
            this.di.ApplyClicked += new EventHandler(this.OnApplyClicked);
            this.di.ModifyClicked += new EventHandler(this.OnModifyClicked);
            this.di.GetClicked += new EventHandler(this.OnGetClicked);
            this.di.OnOffClicked += new EventHandler(this.OnOnOffClicked);
            this.di.CancelClicked += new EventHandler(this.OnCancelClicked);
            this.dt.Text = "Program:";
            this.ds.Name = "programLabel";
            this.dv.Text = "Version:";
            this.du.Name = "versionLabel";
            FlowLayoutPanel about = new FlowLayoutPanel();
            about.AutoSize = true;
            about.Dock = DockStyle.Fill;
            foreach (Label label in new[] { this.dt, this.ds, this.dv, this.du })
            {
                label.AutoSize = true;
                about.Controls.Add(label);
            }
            this.dc.AutoSize = true;
            this.dc.ColumnCount = 1;
            this.dc.Dock = DockStyle.Bottom;
            this.dc.Name = "buttonTable";
            this.dc.Controls.Add(this.di, 0, 0);
            this.dc.Controls.Add(about, 0, 1);

            this.ClientSize = new Size(900, 640);
            this.Controls.Add(this.mainTabControl);
            this.Controls.Add(this.dd);
            this.Controls.Add(this.dc);
            this.Name = "CSBorderCladdingProfilesForm";
            this.Text = "CS_Border_cladding_profiles_Net_m023";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>The drop-downs' pictures (blank here): profile family, splitting modes, direction.</summary>
        private void InitializeComboBoxes()
        {
            this.AddImages(this.dk, 2);
            this.AddImages(this.kk, 5);
            this.AddImages(this.kq, 2);
            this.baseProfileCombo.ImageList = this.dk;
            foreach (ImageListComboBox combo in new[] { this.group1TypeCombo, this.group2TypeCombo, this.group3TypeCombo, this.topProfileCombo, this.bottomProfileCombo })
            {
                combo.ImageList = this.kk;
            }
            foreach (ImageListComboBox combo in new[] { this.group4FirstCombo, this.group4SecondCombo, this.group4ThirdCombo, this.group4FourthCombo, this.group4FifthCombo })
            {
                combo.ImageList = this.kq;
            }
            foreach (ImageListComboBox combo in new[] { this.baseProfileCombo, this.group1TypeCombo, this.group2TypeCombo, this.group3TypeCombo, this.topProfileCombo,
                this.bottomProfileCombo, this.group4FirstCombo, this.group4SecondCombo, this.group4ThirdCombo, this.group4FourthCombo, this.group4FifthCombo })
            {
                combo.SelectedIndex = 0;
            }
        }

        private void AddImages(ImageList images, int count)
        {
            images.ImageSize = new Size(48, 32);
            for (int i = 0; i < count; i++)
            {
                images.Images.Add(new Bitmap(48, 32));
            }
        }

        private FlowLayoutPanel NewTab(TabPage page, string text)
        {
            FlowLayoutPanel panel = new FlowLayoutPanel();
            panel.AutoScroll = true;
            panel.Dock = DockStyle.Fill;
            panel.FlowDirection = FlowDirection.TopDown;
            panel.WrapContents = false;
            page.Text = text;
            page.Name = text.ToLowerInvariant() + "Page";
            page.Controls.Add(panel);
            return panel;
        }

        private TableLayoutPanel NewTable(Control parent, int columns)
        {
            TableLayoutPanel table = new TableLayoutPanel();
            table.AutoSize = true;
            table.ColumnCount = columns;
            table.GrowStyle = TableLayoutPanelGrowStyle.AddRows;
            parent.Controls.Add(table);
            return table;
        }

        private Label NewLabel(string text)
        {
            Label label = new Label();
            label.Text = text;
            label.AutoSize = true;
            label.Anchor = AnchorStyles.Left;
            return label;
        }

        /// <summary>A plain drop-down; its first selection is the value the plug-in takes when the field is empty.</summary>
        private ComboBox NewChoice(int selected, params string[] items)
        {
            ComboBox combo = new ComboBox();
            combo.DropDownStyle = ComboBoxStyle.DropDownList;
            combo.Items.AddRange(items);
            combo.SelectedIndex = selected;
            return combo;
        }

        /// <summary>One value: its label, its on/off box and its control, bound to the attribute.</summary>
        private Control AddField(TableLayoutPanel table, string label, string attribute, Control control, string type)
        {
            table.Controls.Add(this.NewLabel(label));
            return this.Bind(table, attribute, control, type, null);
        }

        private Control Bind(TableLayoutPanel table, string attribute, Control control, string type, CheckBox check)
        {
            check = check ?? new CheckBox();
            check.Checked = true;
            check.AutoSize = true;
            check.Name = attribute + "Check";
            control.Name = attribute;
            this.structuresExtender.SetAttributeName(check, attribute);
            this.structuresExtender.SetAttributeTypeName(check, type);
            this.structuresExtender.SetIsFilter(check, true);
            this.structuresExtender.SetAttributeName(control, attribute);
            this.structuresExtender.SetAttributeTypeName(control, type);
            this.structuresExtender.SetBindPropertyName(control, control is ComboBox ? "SelectedIndex" : "Text");
            table.Controls.Add(check);
            table.Controls.Add(control);
            return control;
        }

        private void AddHeader(TableLayoutPanel table)
        {
            table.Controls.Add(this.NewLabel(string.Empty));
            for (int i = 1; i <= 5; i++)
            {
                table.Controls.Add(this.NewLabel(string.Empty));
                table.Controls.Add(this.NewLabel("Profile " + i));
            }
        }

        /// <summary>One property of the five profiles; the given boxes stand first, new ones after them.</summary>
        private TextBox[] AddGridRow(TableLayoutPanel table, string label, string attribute, TextBox[] boxes, CheckBox[] checks)
        {
            TextBox[] row = new TextBox[5];
            table.Controls.Add(this.NewLabel(label));
            for (int i = 0; i < 5; i++)
            {
                bool given = boxes != null && i < boxes.Length;
                row[i] = given ? boxes[i] : new TextBox();
                row[i].Width = 80;
                string name = string.Format(attribute, i + 1);
                string type = name.EndsWith("Num") ? "Integer" : name.EndsWith("Thickness") || name.EndsWith("Offset") || name.EndsWith("Length") || name.EndsWith("Lmax") || name.EndsWith("Overlap") ? "Distance" : "String";
                this.Bind(table, name, row[i], type, given ? checks[i] : null);
            }
            return row;
        }

        private void AddCatalog(TableLayoutPanel table, MaterialCatalog catalog, TextBox material)
        {
            catalog.Tag = material;
            catalog.SelectionDone += new EventHandler(this.OnMaterialSelected);
            table.Controls.Add(catalog);
        }

        private void OnMaterialSelected(object sender, EventArgs e)
        {
            MaterialCatalog catalog = (MaterialCatalog)sender;
            ((TextBox)catalog.Tag).Text = catalog.SelectedMaterial;
        }

        private void OnOkClicked(object sender, EventArgs e)
        {
            this.Apply();
            this.Close();
        }

        private void OnApplyClicked(object sender, EventArgs e)
        {
            this.Apply();
        }

        private void OnModifyClicked(object sender, EventArgs e)
        {
            this.Modify();
        }

        private void OnGetClicked(object sender, EventArgs e)
        {
            this.Get();
        }

        private void OnOnOffClicked(object sender, EventArgs e)
        {
            this.ToggleSelection();
        }

        private void OnCancelClicked(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
