using System;
using System.Drawing;
using System.Windows.Forms;

namespace BrivaRen
{
    // The form's Designer half, written anew (the original was missing): it creates the controls
    // MainForm.cs declares, fills the combos in the order of the AppStrings enums and name arrays
    // their indexes are read into, and wires the buttons, combos, key filters and the worker.
    public partial class MainForm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.helpProvider = new HelpProvider();
            this.backgroundWorkerUDANumbering = new System.ComponentModel.BackgroundWorker();
            this.mainTabs = new TabControl();
            this.partTab = new TabPage("Numbering");
            this.assemblyTab = new TabPage("Numbering results");
            this.weldTab = new TabPage("Welds");
            this.rebarTab = new TabPage("Reinforcement");
            this.rebarTabPage = new TabPage("Separators");
            this.miscTab = new TabPage("Properties");
            this.extraTab = new TabPage("Split value");
            this.summaryTab = new TabPage("About");
            this.runButton = new Button();
            this.closeButton = new Button();

            string[] yesNo = { "Yes", "No" };
            string[] noYes = { "No", "Yes" };
            string[] udaTypes = { "String", "Integer", "Float" };
            string[] prefixActions = { "No action", "Clean up and add phase", "Add phase", "Add text", "Make equal to text", "Clean up", "Add phase of main part" };
            string[] startActions = { "No action", "Add value", "Make equal to" };
            string[] objectProperties = { "No action", "UDA", "Name", "Class", "Material", "Profile", "Phase" };

            // Numbering tab
            this.partNumberCombo = Combo("Selected parts", "All parts", "Selected reinforcements");
            this.partStepCombo = Combo(noYes);
            this.firstCombo = Combo(prefixActions);
            this.firstCustomText = new TextBox();
            this.partPositionCombo = Combo(prefixActions[0], prefixActions[1], prefixActions[2], prefixActions[3], prefixActions[4], prefixActions[5]);
            this.partUdaTextBox = new TextBox();
            this.partStartCombo = Combo(startActions);
            this.partSeparatorTextBox = new TextBox();
            this.fourthCombo = Combo(startActions);
            this.fourthCustomText = new TextBox();
            this.partIncrementCombo = Combo(noYes);
            this.partNumberLabel = Caption("Objects");
            this.partStepLabel = Caption("Number UDA");
            this.partFormatLabel = Caption("Part prefix");
            this.partPositionLabel = Caption("Assembly prefix");
            this.partStartLabel = Caption("Part start number");
            this.partSeparatorLabel = Caption("Assembly start number");
            this.partIncrementLabel = Caption("Phase UDA");
            Rows(this.partTab,
                new Control[] { this.partNumberLabel, this.partNumberCombo },
                new Control[] { this.partStepLabel, this.partStepCombo },
                new Control[] { this.partFormatLabel, this.firstCombo, this.firstCustomText },
                new Control[] { this.partPositionLabel, this.partPositionCombo, this.partUdaTextBox },
                new Control[] { this.partStartLabel, this.partStartCombo, this.partSeparatorTextBox },
                new Control[] { this.partSeparatorLabel, this.fourthCombo, this.fourthCustomText },
                new Control[] { this.partIncrementLabel, this.partIncrementCombo });

            // Separators tab: phase brackets and separators, in the order of AppStrings.PrefixUdaNames and AllUdaNames
            this.partComboB = Combo("None", "( )", "[ ]", "{ }");
            this.rebarModeCombo = Combo("None", "_", "-", ".", "/", "*", "#", "&", ",", ";", ":", "=", "+");
            this.partLabelB = Caption("Phase brackets");
            this.labelC = Caption("Phase separator");
            this.labelF = Caption("");
            this.helpPicture = new PictureBox();
            this.helpPicture.Image = new Bitmap(16, 16);
            this.helpPicture.Size = new Size(16, 16);
            Rows(this.rebarTabPage,
                new Control[] { this.partLabelB, this.partComboB },
                new Control[] { this.labelC, this.rebarModeCombo },
                new Control[] { this.helpPicture, this.labelF });

            // Welds tab
            this.partComboA = Combo(noYes);
            this.comboH = Combo("Main part", "Secondary part");
            this.comboI = Combo("All", "Renumber");
            this.partLabelA = Caption("Number welds");
            this.labelD = Caption("Group by");
            this.labelE = Caption("Scope");
            this.labelG = Caption("");
            Rows(this.weldTab,
                new Control[] { this.partLabelA, this.partComboA },
                new Control[] { this.labelD, this.comboH },
                new Control[] { this.labelE, this.comboI },
                new Control[] { this.labelG });

            // Numbering results tab: write each result (Yes) into the named UDA of the chosen type
            this.prefixValueCombo = Combo(yesNo);
            this.prefixTextBox = new TextBox();
            this.weldValueCombo = Combo("String");
            this.startTypeCombo = Combo(yesNo);
            this.suffixTextBox = new TextBox();
            this.weldPropertyCombo = Combo(udaTypes);
            this.prefixTypeCombo = Combo(yesNo);
            this.startTextBox = new TextBox();
            this.weldSettingCombo = Combo(udaTypes);
            this.startValueCombo = Combo(yesNo);
            this.stepTextBox = new TextBox();
            this.weldUdaCombo = Combo("String");
            this.phaseCombo = Combo(yesNo);
            this.separatorTextBox = new TextBox();
            this.weldScopeCombo = Combo(udaTypes);
            this.positionCombo = Combo(yesNo);
            this.formatTextBox = new TextBox();
            this.weldModeCombo = Combo(udaTypes);
            this.prefixLabel = Caption("Part position");
            this.prefixTypeLabel = Caption("Part prefix");
            this.startLabel = Caption("Part start number");
            this.stepLabel = Caption("Assembly position");
            this.separatorLabel = Caption("Assembly prefix");
            this.formatLabel = Caption("Assembly start number");
            this.weldModeLabel = Caption("Write");
            this.weldScopeLabel = Caption("UDA name");
            this.weldUdaLabel = Caption("Type");
            this.weldPropertyLabel = Caption("");
            Rows(this.assemblyTab,
                new Control[] { this.weldPropertyLabel, this.weldModeLabel, this.weldScopeLabel, this.weldUdaLabel },
                new Control[] { this.prefixLabel, this.prefixValueCombo, this.prefixTextBox, this.weldValueCombo },
                new Control[] { this.prefixTypeLabel, this.startTypeCombo, this.suffixTextBox, this.weldPropertyCombo },
                new Control[] { this.startLabel, this.prefixTypeCombo, this.startTextBox, this.weldSettingCombo },
                new Control[] { this.stepLabel, this.startValueCombo, this.stepTextBox, this.weldUdaCombo },
                new Control[] { this.separatorLabel, this.phaseCombo, this.separatorTextBox, this.weldScopeCombo },
                new Control[] { this.formatLabel, this.positionCombo, this.formatTextBox, this.weldModeCombo });

            // Properties tab: a value written into a property of parts, assemblies, reinforcements and welds
            this.fifthCombo = Combo(objectProperties[0], objectProperties[1], objectProperties[2], objectProperties[3], objectProperties[4]);
            this.fifthText = new TextBox();
            this.miscComboB = Combo(udaTypes);
            this.miscComboC = Combo(objectProperties);
            this.miscTextBoxB = new TextBox();
            this.miscComboD = Combo(udaTypes);
            this.eighthCombo = Combo(objectProperties);
            this.eighthDetailText = new TextBox();
            this.eighthDetailCombo = Combo(udaTypes);
            this.miscComboG = Combo("No action", "UDA", "Prefix", "Reference text");
            this.miscTextBoxD = new TextBox();
            this.miscComboH = Combo(udaTypes);
            this.miscLabelA = Caption("Parts");
            this.miscLabelB = Caption("Assemblies");
            this.miscLabelC = Caption("Reinforcements");
            this.miscLabelD = Caption("Welds");
            this.miscLabelE = Caption("");
            this.miscLabelF = Caption("");
            this.miscPicture = new PictureBox();
            this.miscPicture.Image = new Bitmap(16, 16);
            this.miscPicture.Size = new Size(16, 16);
            Rows(this.miscTab,
                new Control[] { this.miscLabelA, this.fifthCombo, this.fifthText, this.miscComboB },
                new Control[] { this.miscLabelB, this.miscComboC, this.miscTextBoxB, this.miscComboD },
                new Control[] { this.miscLabelC, this.eighthCombo, this.eighthDetailText, this.eighthDetailCombo },
                new Control[] { this.miscLabelD, this.miscComboG, this.miscTextBoxD, this.miscComboH },
                new Control[] { this.miscPicture, this.miscLabelE, this.miscLabelF });

            // Split value tab
            this.extraComboA = Combo("Nothing", "Part position", "Assembly position");
            this.extraTextBoxE = new TextBox();
            this.extraTextBoxD = new TextBox();
            this.eleventhText = new TextBox();
            this.extraTextBoxC = new TextBox();
            this.extraTextBoxA = new TextBox();
            this.extraLabelA = Caption("Value");
            this.extraLabelB = Caption("Start");
            this.extraLabelC = Caption("From");
            this.extraLabelD = Caption("To");
            this.extraLabelE = Caption("Index");
            this.extraLabelF = Caption("UDA name");
            Rows(this.extraTab,
                new Control[] { this.extraLabelA, this.extraComboA },
                new Control[] { this.extraLabelB, this.extraTextBoxE },
                new Control[] { this.extraLabelC, this.extraTextBoxD },
                new Control[] { this.extraLabelD, this.eleventhText },
                new Control[] { this.extraLabelE, this.extraTextBoxC },
                new Control[] { this.extraLabelF, this.extraTextBoxA });

            // Reinforcement tab: prefix actions, in the order of AppStrings.RebarAction
            this.eleventhCombo = Combo("No action", "Clean up", "Make equal to text", "Make equal to diameter", "Add phase number",
                "Add phase name", "Add model organiser storey", "Add pour phase", "Add rebar UDA");
            this.fifteenthText = new TextBox();
            this.summaryComboB = Combo("Keep", "Clean up");
            this.fourteenthCombo = Combo("None", "_", "-", ".", "/", "*", "#", "&", ",", ";", ":", "=", "+");
            this.summaryComboC = Combo("None", "_", "-", ".", "/", "*", "#", "&", ",", ";", ":", "=", "+");
            this.summaryLabelA = Caption("Rebar prefix");
            this.summaryLabelC = Caption("Existing prefix");
            this.summaryLabelD = Caption("Leading separator");
            this.summaryLabelE = Caption("Trailing separator");
            Rows(this.rebarTab,
                new Control[] { this.summaryLabelA, this.eleventhCombo, this.fifteenthText },
                new Control[] { this.summaryLabelC, this.summaryComboB },
                new Control[] { this.summaryLabelD, this.fourteenthCombo },
                new Control[] { this.summaryLabelE, this.summaryComboC });

            // About tab
            this.extraLabelG = Caption("Version");
            this.extraLabelH = Caption("");
            this.extraLabelI = Caption("");
            this.extraLabelJ = Caption("");
            this.extraLabelK = Caption("");
            this.extraLabelL = Caption("");
            this.extraLabelM = Caption("");
            this.summaryLabelB = Caption("");
            this.summaryLabelF = Caption("");
            Rows(this.summaryTab,
                new Control[] { this.extraLabelG, this.extraLabelH },
                new Control[] { this.extraLabelI, this.extraLabelJ },
                new Control[] { this.extraLabelK, this.summaryLabelB },
                new Control[] { this.extraLabelL, this.extraLabelM, this.summaryLabelF });

            this.mainTabs.TabPages.AddRange(new TabPage[] { this.partTab, this.assemblyTab, this.weldTab, this.rebarTabPage, this.miscTab, this.extraTab, this.rebarTab, this.summaryTab });
            this.mainTabs.Location = new Point(5, 45);
            this.mainTabs.Size = new Size(620, 300);
            this.mainTabs.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;

            this.runButton.Text = "Run";
            this.runButton.Location = new Point(5, 355);
            this.runButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.runButton.Click += new EventHandler(this.OnRunClicked);
            this.closeButton.Text = "Close";
            this.closeButton.Location = new Point(545, 355);
            this.closeButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.closeButton.Click += new EventHandler(this.OnCloseClicked);

            this.firstCombo.SelectedIndexChanged += new EventHandler(this.OnFirstComboChanged);
            this.partPositionCombo.SelectedIndexChanged += new EventHandler(this.OnSecondComboChanged);
            this.partStartCombo.SelectedIndexChanged += new EventHandler(this.OnThirdComboChanged);
            this.fourthCombo.SelectedIndexChanged += new EventHandler(this.OnFourthComboChanged);
            this.fifthCombo.SelectedIndexChanged += new EventHandler(this.OnFifthComboChanged);
            this.miscComboC.SelectedIndexChanged += new EventHandler(this.OnSeventhComboChanged);
            this.eighthCombo.SelectedIndexChanged += new EventHandler(this.OnEighthComboChanged);
            this.miscComboG.SelectedIndexChanged += new EventHandler(this.OnNinthComboChanged);
            this.extraComboA.SelectedIndexChanged += new EventHandler(this.OnTenthComboChanged);
            this.eleventhCombo.SelectedIndexChanged += new EventHandler(this.OnEleventhComboChanged);
            this.partSeparatorTextBox.KeyPress += new KeyPressEventHandler(this.OnFirstCustomTextKeyPress);
            this.fourthCustomText.KeyPress += new KeyPressEventHandler(this.OnSecondCustomTextKeyPress);
            this.extraTextBoxE.KeyPress += new KeyPressEventHandler(this.OnThirdCustomTextKeyPress);
            this.extraTextBoxD.KeyPress += new KeyPressEventHandler(this.OnFourthCustomTextKeyPress);
            this.eleventhText.KeyPress += new KeyPressEventHandler(this.OnSeventhDetailTextKeyPress);
            this.extraTextBoxC.KeyPress += new KeyPressEventHandler(this.OnEighthDetailTextKeyPress);

            this.backgroundWorkerUDANumbering.WorkerReportsProgress = true;
            this.backgroundWorkerUDANumbering.WorkerSupportsCancellation = true;
            this.backgroundWorkerUDANumbering.DoWork += new System.ComponentModel.DoWorkEventHandler(this.OnNumberingDoWork);
            this.backgroundWorkerUDANumbering.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.OnNumberingCompleted);
            this.backgroundWorkerUDANumbering.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.OnNumberingProgressChanged);

            this.ClientSize = new Size(630, 390);
            this.Controls.Add(this.mainTabs);
            this.Controls.Add(this.runButton);
            this.Controls.Add(this.closeButton);
            // Each control is named after its field: the save/load control stores values by name.
            foreach (System.Reflection.FieldInfo field in typeof(MainForm).GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public))
            {
                Control control = field.GetValue(this) as Control;
                if (control != null) control.Name = field.Name;
            }
            this.Name = "MainForm";
            this.Text = "Write numbering results into UDA";
        }

        private static ComboBox Combo(params string[] items)
        {
            ComboBox combo = new ComboBox();
            combo.DropDownStyle = ComboBoxStyle.DropDownList;
            combo.Items.AddRange(items);
            return combo;
        }

        private static Label Caption(string text)
        {
            Label label = new Label();
            label.Text = text;
            label.AutoSize = true;
            return label;
        }

        // Lays the controls of each row side by side on the page, 150 pixels apart.
        private static void Rows(TabPage page, params Control[][] rows)
        {
            for (int row = 0; row < rows.Length; row++)
            {
                for (int column = 0; column < rows[row].Length; column++)
                {
                    Control control = rows[row][column];
                    control.Location = new Point(8 + column * 150, 10 + row * 32);
                    if (!(control is Label) && !(control is PictureBox)) control.Width = 140;
                    page.Controls.Add(control);
                }
            }
        }
    }
}
