/*
 * Dialog for a Tekla Structures plugin that collects settings for chamfer, notch and narrowing
 * cuts and a set of user-defined attributes, then starts the processing on a background worker.
 * The constructor fills the three filter combo boxes from selection filter files found in the
 * standard property directories, and the Load handler sets the language and localizes the
 * controls; help is wired to the first help file found. Clicking the part action inserts a
 * component on each selected part, asks the security object for permission and calls StartScan
 * only if permission is granted. StartScan takes a snapshot of the plugin settings through
 * GetPluginData into runSettings, rebuilds the cut and attribute descriptions in the shared Data
 * object and starts the worker with the form as its argument. SetProgresBar resets the progress
 * bar and is also exposed through setProgresDelegate.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Dialog;
using Tekla.Structures.Dialog.UIControls;
using Tekla.Structures.Filtering;
using Tekla.Structures.Filtering.Categories;

using PS = Tekla.Structures.Datatype;
using PHS = Tekla.Structures.Geometry3d;
using TSM = Tekla.Structures.Model;


namespace CS_Investigating_cuts_and_niches_m034
{
    public partial class CSInvestigatingcutsandnichesm034Form : PluginFormBase
    {
        /// <summary>
        /// Delegate bound to SetProgresBar in the constructor, so code that holds the form can
        /// reset the progress bar through it rather than by calling the method by name.
        /// </summary>
        public SetProgres setProgresDelegate;
        /// <summary>
        /// Shared state for a run: StartScan replaces its chamfer, notch, narrowing and attribute
        /// entries on every start. It is created once in the constructor and kept for the life of
        /// the form, so values not replaced by StartScan carry over between runs.
        /// </summary>
        public Data data;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel mainTableLayoutPanel;
        /// <summary>
        /// Save/load control; InitializeHelp sets its help URL and keyword only when a help file is
        /// found.
        /// </summary>
        private Tekla.Structures.Dialog.UIControls.SaveLoad saveLoad;
        /// <summary>
        /// Receives the help file path and topic keyword in InitializeHelp; it is left without a
        /// namespace when none of the searched paths exists.
        /// </summary>
        private System.Windows.Forms.HelpProvider helpProvider;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        /// <summary>
        /// Shows the fixed program identifier assigned in the constructor.
        /// </summary>
        private System.Windows.Forms.Label programIdLabel;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Filled in the constructor from the string returned by pelnovel.Constants.GetTSVersion.
        /// </summary>
        private System.Windows.Forms.Label tsVersionLabel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox pictureBox;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button applyButton;
        /// <summary>
        /// Reset by SetProgresBar to a minimum of 1, a maximum of the count passed in, and a value
        /// of 1.
        /// </summary>
        private System.Windows.Forms.ProgressBar progressBar;
        /// <summary>
        /// Runs the scan; StartScan returns early while it is busy, so this form starts at most one
        /// run at a time.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backgroundWorker;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.Label label9;
        /// <summary>
        /// Profile and material boxes 1 to 3 are each paired with a click handler below that opens
        /// the matching picker seeded with the box's current text and writes the result back.
        /// </summary>
        private System.Windows.Forms.TextBox profileTextBox1;
        private System.Windows.Forms.TextBox materialTextBox1;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox textBox5;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox textBox6;
        private System.Windows.Forms.TextBox textBox7;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.TextBox textBox8;
        private System.Windows.Forms.TextBox textBox9;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox profileTextBox2;
        private System.Windows.Forms.TextBox materialTextBox2;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.TextBox textBox10;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.TextBox textBox11;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.TextBox textBox12;
        private System.Windows.Forms.CheckBox checkBox4;
        private System.Windows.Forms.TextBox textBox13;
        private System.Windows.Forms.CheckBox checkBox5;
        private System.Windows.Forms.ComboBox comboBox3;
        private System.Windows.Forms.CheckBox checkBox6;
        private System.Windows.Forms.TextBox textBox14;
        private System.Windows.Forms.CheckBox checkBox7;
        private System.Windows.Forms.ComboBox comboBox4;
        private System.Windows.Forms.CheckBox checkBox8;
        private System.Windows.Forms.TextBox textBox15;
        private System.Windows.Forms.CheckBox checkBox9;
        private System.Windows.Forms.TextBox textBox16;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.CheckBox checkBox10;
        private System.Windows.Forms.CheckBox checkBox11;
        private System.Windows.Forms.CheckBox checkBox12;
        private System.Windows.Forms.CheckBox checkBox13;
        private System.Windows.Forms.CheckBox checkBox14;
        private System.Windows.Forms.CheckBox checkBox15;
        private System.Windows.Forms.CheckBox checkBox16;
        private System.Windows.Forms.CheckBox checkBox17;
        private System.Windows.Forms.CheckBox checkBox18;
        private System.Windows.Forms.CheckBox checkBox19;
        private System.Windows.Forms.CheckBox checkBox20;
        private System.Windows.Forms.CheckBox checkBox21;
        private System.Windows.Forms.CheckBox checkBox22;
        private System.Windows.Forms.CheckBox checkBox23;
        private System.Windows.Forms.CheckBox checkBox24;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.CheckBox checkBox25;
        private System.Windows.Forms.TextBox textBox17;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.CheckBox checkBox26;
        private System.Windows.Forms.TextBox textBox18;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.CheckBox checkBox27;
        private System.Windows.Forms.ComboBox comboBox5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.CheckBox checkBox28;
        private System.Windows.Forms.ComboBox comboBox6;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TextBox textBox19;
        private System.Windows.Forms.CheckBox checkBox29;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.CheckBox checkBox30;
        private System.Windows.Forms.TextBox profileTextBox3;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.CheckBox checkBox31;
        private System.Windows.Forms.TextBox textBox20;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.CheckBox checkBox32;
        private System.Windows.Forms.TextBox materialTextBox3;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.CheckBox checkBox33;
        private System.Windows.Forms.TextBox textBox21;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.CheckBox checkBox34;
        private System.Windows.Forms.TextBox textBox22;
        private System.Windows.Forms.CheckBox checkBox35;
        private System.Windows.Forms.TextBox textBox23;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.CheckBox checkBox36;
        private System.Windows.Forms.TextBox textBox24;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.CheckBox checkBox37;
        private System.Windows.Forms.CheckBox checkBox38;
        private System.Windows.Forms.CheckBox checkBox39;
        private System.Windows.Forms.CheckBox checkBox40;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TextBox textBox25;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.TextBox textBox26;
        private System.Windows.Forms.TextBox textBox27;
        private System.Windows.Forms.TextBox textBox28;
        private System.Windows.Forms.CheckBox checkBox41;
        private System.Windows.Forms.TextBox textBox29;
        private System.Windows.Forms.CheckBox checkBox42;
        private System.Windows.Forms.ComboBox comboBox7;
        private System.Windows.Forms.CheckBox checkBox43;
        private System.Windows.Forms.TextBox textBox30;
        private System.Windows.Forms.CheckBox checkBox44;
        private System.Windows.Forms.TextBox textBox31;
        private System.Windows.Forms.CheckBox checkBox45;
        private System.Windows.Forms.ComboBox comboBox8;
        private System.Windows.Forms.CheckBox checkBox46;
        private System.Windows.Forms.TextBox textBox32;
        private System.Windows.Forms.CheckBox checkBox47;
        private System.Windows.Forms.TextBox textBox33;
        private System.Windows.Forms.CheckBox checkBox48;
        private System.Windows.Forms.ComboBox comboBox9;
        private System.Windows.Forms.CheckBox checkBox49;
        private System.Windows.Forms.TextBox textBox34;
        private System.Windows.Forms.CheckBox checkBox50;
        private System.Windows.Forms.TextBox textBox35;
        private System.Windows.Forms.CheckBox checkBox51;
        private System.Windows.Forms.ComboBox comboBox10;
        private System.Windows.Forms.CheckBox checkBox52;
        private System.Windows.Forms.TextBox textBox36;
        private System.Windows.Forms.CheckBox checkBox53;
        private System.Windows.Forms.TextBox textBox37;
        private System.Windows.Forms.CheckBox checkBox54;
        private System.Windows.Forms.ComboBox comboBox11;
        private System.Windows.Forms.CheckBox checkBox55;
        private System.Windows.Forms.TextBox textBox38;
        private System.Windows.Forms.CheckBox checkBox56;
        private System.Windows.Forms.TextBox textBox39;
        private System.Windows.Forms.CheckBox checkBox57;
        private System.Windows.Forms.ComboBox comboBox12;
        private System.Windows.Forms.CheckBox checkBox58;
        private System.Windows.Forms.TextBox textBox40;
        private System.Windows.Forms.TextBox textBox41;
        private System.Windows.Forms.CheckBox checkBox59;
        private System.Windows.Forms.TextBox textBox42;
        private System.Windows.Forms.CheckBox checkBox60;
        private System.Windows.Forms.ComboBox comboBox13;
        private System.Windows.Forms.CheckBox checkBox61;
        private System.Windows.Forms.TextBox textBox43;
        private System.Windows.Forms.CheckBox checkBox62;
        private System.Windows.Forms.CheckBox checkBox63;
        private System.Windows.Forms.ComboBox comboBox14;
        private System.Windows.Forms.TextBox textBox44;
        private System.Windows.Forms.CheckBox checkBox64;
        private System.Windows.Forms.TextBox textBox45;
        private System.Windows.Forms.CheckBox checkBox65;
        private System.Windows.Forms.TextBox textBox46;
        private System.Windows.Forms.CheckBox checkBox66;
        private System.Windows.Forms.ComboBox comboBox15;
        private System.Windows.Forms.CheckBox checkBox67;
        private System.Windows.Forms.TextBox textBox47;
        private System.Windows.Forms.TextBox textBox48;
        private System.Windows.Forms.CheckBox checkBox68;
        private System.Windows.Forms.TextBox textBox49;
        private System.Windows.Forms.CheckBox checkBox69;
        private System.Windows.Forms.ComboBox comboBox16;
        private System.Windows.Forms.CheckBox checkBox70;
        private System.Windows.Forms.CheckBox checkBox71;
        private System.Windows.Forms.TextBox textBox50;
        private System.Windows.Forms.CheckBox checkBox72;
        private System.Windows.Forms.ComboBox comboBox17;
        private System.Windows.Forms.CheckBox checkBox73;
        private System.Windows.Forms.TextBox textBox51;
        private System.Windows.Forms.CheckBox checkBox74;
        private System.Windows.Forms.TextBox textBox52;
        private System.Windows.Forms.CheckBox checkBox75;
        private System.Windows.Forms.ComboBox comboBox18;
        private System.Windows.Forms.CheckBox checkBox76;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.ComboBox comboBox19;
        private System.Windows.Forms.ComboBox comboBox20;
        private System.Windows.Forms.CheckBox checkBox77;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.CheckBox checkBox78;
        private System.Windows.Forms.CheckBox checkBox79;
        private System.Windows.Forms.ComboBox comboBox21;
        private System.Windows.Forms.CheckBox checkBox80;
        private System.Windows.Forms.ComboBox comboBox22;
        private System.Windows.Forms.CheckBox checkBox81;
        private System.Windows.Forms.ComboBox comboBox23;
        private System.Windows.Forms.CheckBox checkBox82;
        private System.Windows.Forms.ComboBox comboBox24;
        private System.Windows.Forms.CheckBox checkBox83;
        private System.Windows.Forms.ComboBox comboBox25;
        private System.Windows.Forms.CheckBox checkBox84;
        private System.Windows.Forms.ComboBox comboBox26;
        private System.Windows.Forms.CheckBox checkBox85;
        private System.Windows.Forms.ComboBox comboBox27;
        private System.Windows.Forms.CheckBox checkBox86;
        private System.Windows.Forms.ComboBox comboBox28;
        private System.Windows.Forms.CheckBox checkBox87;
        private System.Windows.Forms.ComboBox comboBox29;
        private System.Windows.Forms.CheckBox checkBox88;
        private System.Windows.Forms.ComboBox comboBox30;
        private System.Windows.Forms.CheckBox checkBox89;
        private System.Windows.Forms.ComboBox comboBox31;
        private System.Windows.Forms.CheckBox checkBox90;
        private System.Windows.Forms.ComboBox comboBox32;
        private System.Windows.Forms.CheckBox checkBox91;
        private System.Windows.Forms.ComboBox comboBox33;
        private System.Windows.Forms.CheckBox checkBox92;
        private System.Windows.Forms.TextBox textBox53;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.CheckBox checkBox93;
        private System.Windows.Forms.TextBox textBox54;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.CheckBox checkBox94;
        private System.Windows.Forms.TextBox textBox55;
        private System.Windows.Forms.CheckBox checkBox95;
        private System.Windows.Forms.TextBox textBox56;
        private System.Windows.Forms.CheckBox checkBox96;
        private System.Windows.Forms.TextBox textBox57;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.CheckBox checkBox97;
        private System.Windows.Forms.TextBox textBox58;
        /// <summary>
        /// Holds the filter file names followed by GLOBAL_VISIBLE; StartScan reads the entry at
        /// runSettings.cFilter and passes its text on as the chamfer filter.
        /// </summary>
        private System.Windows.Forms.ComboBox chamferFilterComboBox;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.CheckBox checkBox98;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.CheckBox checkBox99;
        /// <summary>
        /// Same list as the chamfer filter box; the entry at runSettings.narFilter becomes the
        /// narrowing filter.
        /// </summary>
        private System.Windows.Forms.ComboBox narrowingFilterComboBox;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.CheckBox checkBox100;
        /// <summary>
        /// Same list again; the entry at runSettings.nFilter becomes the notch filter.
        /// </summary>
        private System.Windows.Forms.ComboBox notchFilterComboBox;
        /// <summary>
        /// Its SelectedIndex is passed unchanged to all three cut descriptions in StartScan, so one
        /// choice applies to chamfer, notch and narrowing alike.
        /// </summary>
        private System.Windows.Forms.ComboBox optionComboBox;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.CheckBox checkBox101;
        /// <summary>
        /// Set in the Load handler after Localize has run, so the text it shows is the one from
        /// GetProtectedVersion.
        /// </summary>
        private System.Windows.Forms.Label protectedVersionLabel;

        public CSInvestigatingcutsandnichesm034Form()
        {
            // InitializeComponent has to run first, because the lines below fill combo boxes and
            // labels that it creates.
            InitializeComponent();

            //filters

            List<string> FilterDirectories = Tekla.Structures.Dialog.UIControls.EnvironmentFiles.GetStandardPropertyFileDirectories();
            // Collects every file matching the selection filter pattern across all the standard
            // property directories; the list is stored in the filters field.
            filters = Tekla.Structures.Dialog.UIControls.EnvironmentFiles.GetMultiDirectoryFileList(FilterDirectories, "*.SObjGrp");

            // Each filter name goes into all three combo boxes in the same order, so a given index
            // names the same filter in each of them.
            foreach (string filter in filters)
            {
                this.chamferFilterComboBox.Items.Add(filter);
                this.notchFilterComboBox.Items.Add(filter);
                this.narrowingFilterComboBox.Items.Add(filter);
            }
            // GLOBAL_VISIBLE is appended after the files, so its index equals the number of filter
            // files. With three filter files found, indices 0 to 2 are the files and index 3 is
            // GLOBAL_VISIBLE.
            this.chamferFilterComboBox.Items.Add("GLOBAL_VISIBLE");
            this.notchFilterComboBox.Items.Add("GLOBAL_VISIBLE");
            this.narrowingFilterComboBox.Items.Add("GLOBAL_VISIBLE");
            
            // Constructs pelnovel.UIPosition with this form; the instance is not stored here.
            new pelnovel.UIPosition(this);

            programIdLabel.Text = "m034_200_002";
            tsVersionLabel.Text = pelnovel.Constants.GetTSVersion();
            // Both setProgresDelegate and data are in place before the form is shown, so the
            // handlers and the worker can rely on them.
            setProgresDelegate = new SetProgres(SetProgresBar);
            data = new Data();
        }

        private void CSInvestigatingcutsandnichesm034Form_Load(object sender, EventArgs e)
        {
            // Help is set up before the settings and language are loaded.
            InitializeHelp();
            string advancedOption = "";
            // advancedOption starts empty and is filled by GetTeklaAdvancedOption through its ref
            // parameter.
            Dialogs.SetSettings(string.Empty);

            // Reads the UI language from the Tekla settings and hands it to the base form's
            // localization before any language file is loaded.
            base.Localization.Language = ((string)PS.Settings.GetValue("Localization.Language"));
            pelnovel.Misc.GetTeklaAdvancedOption("XS_FIRM", ref advancedOption);
            // Loads the dialog's property file from CORE\Language under the XS_FIRM folder. This
            // must come before Localize so that the loaded strings are available to it.
            Localization.LoadFile(System.IO.Path.Combine(advancedOption, "CORE\\Language\\com.tekla.apps.dialogs.dotnet.m034_200.properties"));

            // Applies the loaded strings to this form's controls.
            Localization.Localize(this);
            protectedVersionLabel.Text = pelnovel.Constants.GetProtectedVersion();

        }

        /// <summary>
        /// Looks for the help file in up to three places and keeps the first that exists: the
        /// INSTALL\HELP\Tekla folder, then the XS_FIRM folder, then nt\UserDefinedAttributes under
        /// XS_INSTALL.
        /// </summary>
        private void InitializeHelp()
        {
            string helpFileName = "_CS_m034_200_002.en.mht";
            string advancedOption = string.Empty;
            // advancedOption is reused across all three lookups; each call overwrites it with the
            // folder for the option requested.
            pelnovel.Misc.GetTeklaAdvancedOption("INSTALL\\HELP\\Tekla", ref advancedOption);
            string helpPath = System.IO.Path.Combine(advancedOption, helpFileName);
            if (!System.IO.File.Exists(helpPath))
            {
                pelnovel.Misc.GetTeklaAdvancedOption("XS_FIRM", ref advancedOption);
                helpPath = System.IO.Path.Combine(advancedOption, helpFileName);
            }
            if (!System.IO.File.Exists(helpPath))
            {
                pelnovel.Misc.GetTeklaAdvancedOption("XS_INSTALL", ref advancedOption);
                // The install-path candidate is built in two steps, first the
                // nt\UserDefinedAttributes folder and then the file name.
                helpPath = System.IO.Path.Combine(advancedOption, "nt\\UserDefinedAttributes");
                helpPath = System.IO.Path.Combine(helpPath, helpFileName);
            }
            // If none of the three paths exists, the method returns and leaves both the help
            // provider and the save/load control unchanged.
            if (!System.IO.File.Exists(helpPath))
            {
                return;
            }
            // The help provider and the save/load control are pointed at the same file and
            // keyword, so both open the same topic.
            helpProvider.HelpNamespace = helpPath;
            helpProvider.SetHelpNavigator(this, HelpNavigator.Topic);
            helpProvider.SetHelpKeyword(this, "m034_200_002");
            saveLoad.HelpUrl = helpPath;
            // Read back from the help provider, so it matches the keyword set two lines above.
            saveLoad.HelpKeyword = helpProvider.GetHelpKeyword(this);
        }

        /// <summary>
        /// Opens the profile picker seeded with the current text of profile box 1, writes whatever
        /// it returns back into the box and gives the box focus again. The other five picker
        /// handlers below follow the same steps for their own boxes.
        /// </summary>
        private void ProfileButton1_Click(object sender, EventArgs e)
        {
            var textBox = this.profileTextBox1;
            var mapping = new CSInvestigatingcutsandnichesm034Form.ProfileDialog();
            var output = mapping.GetProfile(textBox.Text);

            textBox.Text = output;

            this.profileTextBox1.Select();
        }

        /// <summary>
        /// Same steps as the profile handler, using the material picker for material box 1.
        /// </summary>
        private void MaterialButton1_Click(object sender, EventArgs e)
        {
            var textBox = this.materialTextBox1;
            var mapping = new CSInvestigatingcutsandnichesm034Form.MaterialDialog();
            var output = mapping.GetMaterial(textBox.Text);

            textBox.Text = output;

            this.materialTextBox1.Select();
        }

        /// <summary>
        /// Profile picker for profile box 2, with the same steps as for box 1.
        /// </summary>
        private void ProfileButton2_Click(object sender, EventArgs e)
        {
            var textBox = this.profileTextBox2;
            var mapping = new CSInvestigatingcutsandnichesm034Form.ProfileDialog();
            var output = mapping.GetProfile(textBox.Text);

            textBox.Text = output;

            this.profileTextBox2.Select();
        }

        /// <summary>
        /// Material picker for material box 2.
        /// </summary>
        private void MaterialButton2_Click(object sender, EventArgs e)
        {
            var textBox = this.materialTextBox2;
            var mapping = new CSInvestigatingcutsandnichesm034Form.MaterialDialog();
            var output = mapping.GetMaterial(textBox.Text);

            textBox.Text = output;

            this.materialTextBox2.Select();
        }

        /// <summary>
        /// Profile picker for box 3; ProfileDialog is written here without the form prefix and
        /// resolves to the same nested type.
        /// </summary>
        private void ProfileButton3_Click(object sender, EventArgs e)
        {
            var textBox = this.profileTextBox3;
            var mapping = new ProfileDialog();
            var output = mapping.GetProfile(textBox.Text);

            textBox.Text = output;

            this.profileTextBox3.Select();
        }

        /// <summary>
        /// Material picker for box 3, with MaterialDialog also written without the prefix.
        /// </summary>
        private void MaterialButton3_Click(object sender, EventArgs e)
        {
            var textBox = this.materialTextBox3;
            var mapping = new MaterialDialog();
            var output = mapping.GetMaterial(textBox.Text);

            textBox.Text = output;

            this.materialTextBox3.Select();
        }

        /// <summary>
        /// Character 9 is the tab character. When a key press produces it, focus moves forward to
        /// the next tab-stop control, searching nested containers and wrapping from the last
        /// control back to the first.
        /// </summary>
        private void GenerateNichesTekla_WinKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)9) SelectNextControl(this.ActiveControl, true, true, true, true);
        }

        /// <summary>
        /// Sets Enabled to the value of enable on each control directly in the given collection.
        /// Nested controls are not visited, so they are reached only through their container.
        /// </summary>
        private void z_EnableControls(Control.ControlCollection ctrls, bool enable, params Control[] skip)
        {
            List<Control> klst = new List<Control>();
            // skip may be empty, in which case only labels and picture boxes keep their state.
            klst.AddRange(skip);

            foreach (Control ctrl in ctrls)
            {
                // The type test is exact, so a Label or PictureBox is skipped but a class derived
                // from either is not. Controls in skip are matched by Name through IsInList.
                if (IsInList(ctrl, klst) == true || ctrl.GetType() == typeof(Label) || ctrl.GetType() == typeof(PictureBox))
                {
                    continue;
                }
                ctrl.Enabled = enable;
            }
        }

        /// <summary>
        /// Linear search that compares Name and not references: a control counts as listed when any
        /// control in list has the same name. It stops at the first match and returns false for an
        /// empty list.
        /// </summary>
        private bool IsInList(Control uni, List<Control> list)
        {
            bool output = false;
            foreach (Control c in list)
            {
                if (c.Name == uni.Name)
                {
                    output = true;
                    break;
                }
            }

            return output;
        }

        private void CutAndNitchesFromParts_Click(object sender, EventArgs e)
        {
            ModelObjectEnumerator list = null;
            // The enumerator covers everything currently selected in the model; the loop below
            // drops the objects that are not parts.
            list = new Tekla.Structures.Model.UI.ModelObjectSelector().GetSelectedObjects();

                List<TSM.Part> selectedParts = new List<TSM.Part>();
                while (list.MoveNext())
                {
                    // The as-cast yields null for any object that is not a Part, and those objects
                    // are skipped.
                    Part part = list.Current as Part;
                    if (part != null)
                    {
                        selectedParts.Add(list.Current as TSM.Part);
                    }
                }

                // One component is inserted per selected part, each with that part as its only
                // input. With no parts selected, no component is inserted, but the permission
                // check and scan still follow.
                foreach (TSM.Part p in selectedParts)
                {
                    TSM.Component comp = new TSM.Component();
                    comp.Name = "Create_cuts_and_ncustom";
                    // The name and number together identify the component that is inserted.
                    comp.Number = -100000;
                    ComponentInput ci = new ComponentInput();
                    ci.AddInputObject(p);
                    comp.SetComponentInput(ci);
                    // Attributes come from the saved attribute set named generic and are loaded
                    // before Insert, so the component is created with them.
                    comp.LoadAttributesFromFile("generic");
                    comp.Insert();
                }

                bool valid = false;
                // GetInstance returns the security object, and the program name and version
                // strings are set on it before ObtainPermission is called.
                pelnovel.Security sec = pelnovel.Security.GetInstance();

                sec.SecretProgramNameString = "CS_NET_Investigating_cuts_and_niches_Net_m034_200";
                sec.SecretVersionNumberString = "2.1.4.0";

                // Only a true result starts the scan; on a refusal the handler ends after the
                // components have already been inserted.
                valid = sec.ObtainPermission();
                if (valid == true)
                    StartScan();
        }

        /// <summary>
        /// The scan and convert job that the licence check above lets through.
        /// </summary>
        internal void StartScan()
        {
                {
                    // A start while the worker is still running is ignored, so data is not rebuilt
                    // while a job is using it.
                    if (backgroundWorker.IsBusy) return;
                    // Takes a fresh snapshot of the plugin settings. Everything below reads from
                    // this snapshot, except the filter texts and the option index, which come from
                    // the combo boxes.
                    runSettings = GetPluginData();
                    // Each cut description takes a name, class, profile, material, length, two
                    // prefix and start-number pairs, a comment, a filter name, the option index
                    // and its type. The filter name is the text of the combo box entry at the
                    // stored index, so that index must lie between 0 and the item count minus one.
                    data.chamfer = new Data.CreatingCutData(runSettings.cName,
                                                                       runSettings.cClass,
                                                                       runSettings.cProfile,
                                                                       runSettings.cMaterial,
                                                                       runSettings.chamferLength,
                                                                       runSettings.cPrefix,
                                                                       runSettings.cStartNumber,
                                                                       runSettings.cAPrefix,
                                                                       runSettings.cAStartNumber,
                                                                       runSettings.cComment,
                                                                       chamferFilterComboBox.Items[runSettings.cFilter].ToString(),
                                                                       optionComboBox.SelectedIndex,
                                                                       Data.CreatingCutData.TypeData.Chamfer);
                    // Same fields as the chamfer block, read from the notch settings.
                    data.notch = new Data.CreatingCutData(runSettings.nName,
                                                                    runSettings.nClass,
                                                                    runSettings.nProfile,
                                                                    runSettings.nMaterial,
                                                                    runSettings.notchLength,
                                                                    runSettings.nPrefix,
                                                                    runSettings.nStartNumber,
                                                                    runSettings.nAPrefix,
                                                                    runSettings.nAStartNumber,
                                                                    runSettings.nComment,
                                                                    notchFilterComboBox.Items[runSettings.nFilter].ToString(),
                                                                    optionComboBox.SelectedIndex,
                                                                    Data.CreatingCutData.TypeData.Notch);
                    // Same fields again for narrowing; here the start-number settings are named
                    // narStartNum and narAStartNum.
                    data.narrowing = new Data.CreatingCutData(runSettings.narName,
                                                                        runSettings.narClass,
                                                                        runSettings.narProfile,
                                                                        runSettings.narMaterial,
                                                                        runSettings.narLength,
                                                                        runSettings.narPrefix,
                                                                        runSettings.narStartNum,
                                                                        runSettings.narAPrefix,  
                                                                        runSettings.narAStartNum,
                                                                        runSettings.narComment,
                                                                        narrowingFilterComboBox.Items[runSettings.narFilter].ToString(),
                                                                        optionComboBox.SelectedIndex,
                                                                        Data.CreatingCutData.TypeData.Narrowing);

                    // The four fixed attributes for ID, height, width and length take only their
                    // names from the settings. Their type is always Constants.stringType, and they
                    // apply to every type in Constants.extraUDATypes.ALL.
                    data.udaID = new Data.UDA(runSettings.idUDA,
                                                        Constants.stringType,
                                                        "",
                                                        Constants.udaIDDefaultName,
                                                        Constants.extraUDATypes.ALL);
                    data.udaHeight = new Data.UDA(runSettings.heightUDA,
                                                            Constants.stringType,
                                                            Constants.udaStringDefaultValue,
                                                            Constants.udaHeightDefaultName,
                                                            Constants.extraUDATypes.ALL);
                    data.udaWidth = new Data.UDA(runSettings.widthUDA,
                                                           Constants.stringType,
                                                           Constants.udaStringDefaultValue,
                                                           Constants.udaWidthDefaultName,
                                                           Constants.extraUDATypes.ALL);
                    data.udaLength = new Data.UDA(runSettings.lengthUDA,
                                                            Constants.stringType,
                                                            Constants.udaStringDefaultValue,
                                                            Constants.udaLengthDefaultName,
                                                            Constants.extraUDATypes.ALL);

                    // Fifteen user attributes follow the same pattern: name, type and value come
                    // from the settings, a default name comes from Constants, and the part choice
                    // is converted by ConvertUDAPartTypeToPluginData.
                    data.uda1 = new Data.UDA(
                        runSettings.UDA1Name,
                        runSettings.UDA1Type,
                        runSettings.UDA1Value,
                        Constants.uda1DefaultName,
                        ConvertUDAPartTypeToPluginData(runSettings.UDA1Part));

                    data.uda2 = new Data.UDA(
                        runSettings.UDA2Name,
                        runSettings.UDA2Type,
                        runSettings.UDA2Value,
                        Constants.uda2DefaultName,
                        ConvertUDAPartTypeToPluginData(runSettings.UDA2Part)
                        );

                    data.uda3 = new Data.UDA(
                        runSettings.UDA3Name,
                        runSettings.UDA3Type,
                        runSettings.UDA3Value,
                        Constants.uda3DefaultName,
                        ConvertUDAPartTypeToPluginData(runSettings.UDA3Part)
                        );

                    data.uda4 = new Data.UDA(
                        runSettings.UDA4Name,
                        runSettings.UDA4Type,
                        runSettings.UDA4Value,
                        Constants.uda4DefaultName,
                        ConvertUDAPartTypeToPluginData(runSettings.UDA4Part)
                        );

                    data.uda5 = new Data.UDA(
                        runSettings.UDA5Name,
                        runSettings.UDA5Type,
                        runSettings.UDA5Value,
                        Constants.uda5DefaultName,
                        ConvertUDAPartTypeToPluginData(runSettings.UDA5Part)
                        );

                    data.uda6 = new Data.UDA(
                        runSettings.UDA6Name,
                        runSettings.UDA6Type,
                        runSettings.UDA6Value,
                        Constants.uda6DefaultName,
                        ConvertUDAPartTypeToPluginData(runSettings.UDA6Part)
                        );

                    data.uda7 = new Data.UDA(
                        runSettings.UDA7Name,
                        runSettings.UDA7Type,
                        runSettings.UDA7Value,
                        Constants.uda7DefaultName,
                        ConvertUDAPartTypeToPluginData(runSettings.UDA7Part)
                        );

                    data.uda8 = new Data.UDA(
                        runSettings.UDA8Name,
                        runSettings.UDA8Type,
                        runSettings.UDA8Value,
                        Constants.uda8DefaultName,
                        ConvertUDAPartTypeToPluginData(runSettings.UDA8Part)
                        );

                    data.uda9 = new Data.UDA(
                        runSettings.UDA9Name,
                        runSettings.UDA9Type,
                        runSettings.UDA9Value,
                        Constants.uda9DefaultName,
                        ConvertUDAPartTypeToPluginData(runSettings.UDA9Part)
                        );

                    data.uda10 = new Data.UDA(
                        runSettings.UDA10Name,
                        runSettings.UDA10Type,
                        runSettings.UDA10Value,
                        Constants.uda10DefaultName,
                        ConvertUDAPartTypeToPluginData(runSettings.UDA10Part)
                        );

                    data.uda11 = new Data.UDA(
                        runSettings.UDA11Name,
                        runSettings.UDA11Type,
                        runSettings.UDA11Value,
                        Constants.uda11DefaultName,
                        ConvertUDAPartTypeToPluginData(runSettings.UDA11Part)
                        );

                    data.uda12 = new Data.UDA(
                        runSettings.UDA12Name,
                        runSettings.UDA12Type,
                        runSettings.UDA12Value,
                        Constants.uda12DefaultName,
                        ConvertUDAPartTypeToPluginData(runSettings.UDA12Part)
                        );

                    data.uda13 = new Data.UDA(
                        runSettings.UDA13Name,
                        runSettings.UDA13Type,
                        runSettings.UDA13Value,
                        Constants.uda13DefaultName,
                        ConvertUDAPartTypeToPluginData(runSettings.UDA13Part)
                        );

                    data.uda14 = new Data.UDA(
                        runSettings.UDA14Name,
                        runSettings.UDA14Type,
                        runSettings.UDA14Value,
                        Constants.uda14DefaultName,
                        ConvertUDAPartTypeToPluginData(runSettings.UDA14Part)
                        );

                    data.uda15 = new Data.UDA(
                        runSettings.UDA15Name,
                        runSettings.UDA15Type,
                        runSettings.UDA15Value,
                        Constants.uda15DefaultName,
                        ConvertUDAPartTypeToPluginData(runSettings.UDA15Part)
                        );

                    // addPartBy is a static member of Data, so its value is shared across
                    // instances. A negative setting leaves it at its previous value instead of
                    // overwriting it.
                    if (runSettings.partAdd >= 0)
                    {
                        Data.addPartBy = runSettings.partAdd;
                    }
                    // The form itself is passed as the worker argument, so the work can reach data
                    // and setProgresDelegate through it.
                    backgroundWorker.RunWorkerAsync(this);
                }
        }

        /// <summary>
        /// Calls the base form's Apply with the dialog's current values.
        /// </summary>
        private void ApplyButton_Click(object sender, EventArgs e)
        {
            Apply();
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// A count of zero or less becomes 100, so the bar always has a usable range. For example,
        /// a count of 40 gives a range of 1 to 40, with the bar restarting at 1.
        /// </summary>
        public void SetProgresBar(int number)
        {
            if (number <= 0)
            {
                number = 100;
            }
            // The minimum is 1 rather than 0, so a count of n gives the values 1 to n.
            progressBar.Minimum = 1;

            progressBar.Maximum = number;

            progressBar.Value = 1;
        }
    }
}
