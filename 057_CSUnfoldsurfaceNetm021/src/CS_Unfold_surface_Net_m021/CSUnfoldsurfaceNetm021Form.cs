/*
 * Settings dialog for a Tekla Structures plugin, built on PluginFormBase. Its controls hold
 * attribute values that the inherited Apply, Modify, Get and ToggleSelection methods use, and the
 * button handlers either forward to those methods or close the form. The constructor builds the
 * controls, sets the title and version text, and steps through the tab pages. The load handler
 * starts a timer, looks for an API help page, localizes the form from an XML file, and gives the
 * attribute controls their default values. Browse handlers open material or profile pickers seeded
 * with a box's current text and write the choice back. Update handlers enable or disable a tab or
 * group box according to a selector's index.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

using Tekla.Structures.Dialog;
using Tekla.Structures.Dialog.UIControls;
using Tekla.Structures.Model;
using pelnovel;
using Model = Tekla.Structures.Model.Model;

namespace CS_Unfold_surface_Net_m021
{
    public partial class CSUnfoldsurfaceNetm021Form : PluginFormBase
    {

        // ///////////////////////////////////////////////////////////////////////////
        // Global variables
        // ///////////////////////////////////////////////////////////////////////////
        private List<string> pathList;
        /// <summary>
        /// Created in the constructor with the parameterless Model constructor.
        /// </summary>
        private Model model;

        private IContainer components;
        private TableLayoutPanel mainLayout;
        /// <summary>
        /// Besides its own role, it receives the help path and keyword that ResolveHelpFile finds,
        /// but only when the help file exists.
        /// </summary>
        private SaveLoad saveLoad;
        private TableLayoutPanel buttonLayout;
        private OkApplyModifyGetOnOffCancel okCancelBar;
        /// <summary>
        /// Set up only by ResolveHelpFile; if no help file is found, it is left as the designer
        /// built it.
        /// </summary>
        private HelpProvider helpProvider;
        private TabControl mainTabs;
        private TabPage generalTab;
        private TabPage materialTab;
        private Label titleLabel;
        private Label subtitleLabel;
        private Label tsVersionLabel;
        private Label copyrightLabel;
        private PictureBox logoPicture;
        private TabPage profileTab;
        /// <summary>
        /// Its SelectedIndex drives UpdateShapeControls: index 1 or 2 enables the mode controls,
        /// and only index 2 also enables the value box.
        /// </summary>
        private ImageListComboBox shapeSelector;
        private ImageList shapeImages;
        private Label shapeLabel;
        private CheckBox shapeEnableCheck;
        private TextBox shapeValueBox;
        private PictureBox shapePreview;
        private CheckBox shapeOptionCheck;
        private ComboBox shapeModeCombo;
        private Label shapeNoteLabel;
        private Label shapeUnitLabel;
        private Label shapeHintLabel;
        private CheckBox shapeAltCheck;
        private TextBox shapeNameBox;
        private CheckBox shapeAuxCheck;
        private TextBox shapeAuxBox;
        private Button shapeBrowseButton;
        private Label materialLabel;
        private CheckBox materialCheck;
        /// <summary>
        /// Holds the material name read and written by OnMaterialBrowseClicked.
        /// </summary>
        private TextBox materialBox;
        private CheckBox materialOptCheck;
        private TextBox materialOptBox;
        private CheckBox materialFlagCheck;
        private TextBox materialFlagBox;
        private Label materialHintLabel;
        private Button materialBrowseButton;
        private CheckBox materialEnableCheck;
        /// <summary>
        /// Holds the profile text written by OnProfileBrowseClicked, already trimmed to the name
        /// and thickness.
        /// </summary>
        private TextBox materialTextBox;
        private Label materialUnitLabel;
        private Label materialNoteLabel;
        private TabPage loadsTab;
        private CheckBox loadCheckA;
        private CheckBox loadCheckB;
        private ImageListComboBox loadSelectorA;
        private ImageList loadImagesA;
        private ImageListComboBox loadSelectorB;
        private ImageList loadImagesB;
        private CheckBox loadCheckC;
        private CheckBox loadCheckD;
        private TextBox loadTextA;
        private TextBox loadTextB;
        private ImageListComboBox loadSelectorC;
        private ImageListComboBox loadSelectorD;
        private ImageListComboBox loadSelectorE;
        private ImageListComboBox loadSelectorF;
        private CheckBox loadCheckE;
        private TextBox loadTextC;
        private Label loadLabelA;
        private CheckBox loadCheckF;
        private TextBox loadTextD;
        private Label loadLabelB;
        private CheckBox loadCheckG;
        private ComboBox loadComboA;
        private Label loadLabelC;
        private CheckBox loadCheckH;
        private Label loadLabelD;
        private TextBox loadTextE;
        private Label loadLabelE;
        private Label loadLabelF;
        private CheckBox loadCheckI;
        private CheckBox loadCheckJ;
        private TextBox loadTextF;
        private TextBox loadTextG;
        private Label loadLabelG;
        private Label loadLabelH;
        private CheckBox loadCheckK;
        private CheckBox loadCheckL;
        private Label loadLabelI;
        private CheckBox loadCheckM;
        private CheckBox loadCheckN;
        private Label loadLabelJ;
        private CheckBox loadCheckO;
        private CheckBox loadCheckP;
        private TextBox loadTextH;
        private TextBox loadTextI;
        private Label loadLabelK;
        private CheckBox loadCheckQ;
        private Label loadLabelL;
        private CheckBox loadCheckR;
        private CheckBox loadCheckS;
        private TextBox loadTextJ;
        private CheckBox loadCheckT;
        private Label loadLabelM;
        private TextBox loadTextK;
        private ImageListComboBox loadSelectorG;
        private ImageListComboBox loadSelectorH;
        private GroupBox loadGroup;
        private Label loadLabelN;
        private Label loadLabelO;
        private CheckBox loadCheckU;
        private TextBox loadTextL;
        private Label loadLabelP;
        private CheckBox loadCheckV;
        private TextBox loadTextM;
        private ComboBox loadComboB;
        private CheckBox loadCheckW;
        private TabPage surfaceTab;
        private CheckBox surfaceCheck;
        private ComboBox surfaceCombo;
        private Label surfaceLabelA;
        private Label surfaceLabelB;
        private Label surfaceLabelC;
        private Label surfaceLabelD;
        private CheckBox surfaceCheckB;
        private TextBox surfaceTextA;
        private CheckBox surfaceCheckC;
        private TextBox surfaceTextB;
        private Button surfaceBrowseButton;
        private Label surfaceLabelE;
        private CheckBox surfaceCheckD;
        private TextBox surfaceTextC;
        private CheckBox surfaceCheckE;
        private TextBox surfaceTextD;
        private CheckBox surfaceCheckF;
        private TextBox surfaceTextE;
        private Label surfaceLabelF;
        private CheckBox surfaceCheckG;
        private TextBox surfaceTextF;
        private Label surfaceLabelG;
        private CheckBox surfaceCheckH;
        private TextBox surfaceTextG;
        private CheckBox surfaceCheckI;
        private ComboBox surfaceComboB;
        private CheckBox surfaceCheckJ;
        private TextBox surfaceTextH;
        private Label surfaceLabelH;
        private CheckBox surfaceCheckK;
        private ComboBox surfaceComboC;
        private Label surfaceLabelI;
        private ImageList surfaceImagesA;
        private ImageList surfaceImagesB;
        private PictureBox surfacePicture;
        private TabPage weldTab;
        private CheckBox weldCheckA;
        private TextBox weldTextA;
        private Label weldLabelA;
        private CheckBox weldCheckB;
        private TextBox weldTextB;
        private Label weldLabelB;
        private CheckBox weldCheckC;
        private ComboBox weldComboA;
        private Label weldLabelC;
        private TabPage cuttingTab;
        private GroupBox cuttingGroup;
        private Label cuttingLabelA;
        private CheckBox cuttingCheck;
        private TextBox cuttingTextA;
        private TextBox cuttingTextB;
        private CheckBox cuttingCheckB;
        private Label cuttingLabelB;
        private Button cuttingBrowseButton;
        private CheckBox cuttingCheckC;
        /// <summary>
        /// Holds the beam profile name; it is enabled only while cuttingComboA is at index 0.
        /// </summary>
        private TextBox beamProfileBox;
        private Label cuttingLabelC;
        private Label cuttingLabelD;
        private CheckBox cuttingCheckD;
        private ComboBox cuttingComboA;
        private Label cuttingLabelE;
        private CheckBox cuttingCheckE;
        private ComboBox cuttingComboB;
        private CheckBox cuttingCheckF;
        private TextBox cuttingTextC;
        private CheckBox cuttingCheckG;
        private TextBox cuttingTextD;
        private Label cuttingLabelF;
        private Label cuttingLabelG;
        private Label cuttingLabelH;
        private CheckBox cuttingCheckH;
        private TextBox cuttingTextE;
        private CheckBox cuttingCheckI;
        private TextBox cuttingTextF;
        private Button cuttingButtonB;
        private Label cuttingLabelI;
        private CheckBox cuttingCheckJ;
        private TextBox cuttingTextG;
        private CheckBox cuttingCheckK;
        private TextBox cuttingTextH;
        private CheckBox cuttingCheckL;
        private TextBox cuttingTextI;
        private Button cuttingButtonC;
        private CheckBox cuttingCheckM;
        private TextBox cuttingTextJ;
        private Label cuttingLabelJ;
        private CheckBox cuttingCheckN;
        private TextBox cuttingTextK;
        private GroupBox extraGroupA;
        private CheckBox extraCheckA;
        private TextBox extraTextA;
        private Label extraLabelA;
        private CheckBox extraCheckB;
        private TextBox extraTextB;
        private Label extraLabelB;
        private CheckBox extraCheckC;
        private TextBox extraTextC;
        private Label extraLabelC;
        private CheckBox extraCheckD;
        private TextBox extraTextD;
        private Label extraLabelD;
        private CheckBox extraCheckE;
        private TextBox extraTextE;
        private Label extraLabelE;
        /// <summary>
        /// UpdateShapeControls switches its direct child controls, apart from extraComboA and
        /// extraCheckL.
        /// </summary>
        private GroupBox extraGroupB;
        private Label extraLabelF;
        private Label extraLabelG;
        private Label extraLabelH;
        private CheckBox extraCheckF;
        private TextBox extraTextF;
        private CheckBox extraCheckG;
        private TextBox extraTextG;
        private Button extraButtonA;
        private Label extraLabelI;
        private CheckBox extraCheckH;
        private TextBox extraTextH;
        private CheckBox extraCheckI;
        private TextBox extraTextI;
        private CheckBox extraCheckJ;
        private TextBox extraTextJ;
        private Button extraButtonB;
        private CheckBox extraCheckK;
        private TextBox extraTextK;
        private Label extraLabelJ;
        private Label extraLabelK;
        private CheckBox extraCheckL;
        private ComboBox extraComboA;
        private CheckBox extraCheckM;
        private TextBox extraTextL;
        private CheckBox extraCheckN;
        private Label extraLabelL;
        private Label extraLabelM;
        private TextBox extraTextM;
        private CheckBox extraCheckO;
        private ComboBox extraComboB;
        private Label extraLabelN;
        private CheckBox extraCheckP;
        private ComboBox extraComboC;
        private Label extraLabelO;
        private ComboBox extraComboD;
        private Label extraLabelP;
        private CheckBox extraCheckQ;
        private TextBox extraTextN;
        private CheckBox extraCheckR;
        private Label extraLabelQ;
        private TextBox extraTextO;
        /// <summary>
        /// Started at the very start of OnFormLoadInitialize.
        /// </summary>
        private System.Windows.Forms.Timer refreshTimer;
        private CheckBox finalCheckA;
        private ComboBox finalComboA;
        private Label finalLabelA;
        /// <summary>
        /// Passed to SetControlsEnabled as an exception for the weld tab so that its own state is
        /// set separately from its children.
        /// </summary>
        private GroupBox finalGroup;
        private Label finalLabelB;
        private Label finalLabelC;
        private CheckBox finalCheckB;
        private TextBox finalTextA;
        private TextBox finalDelayBox;
        private CheckBox finalCheckC;
        private TextBox finalTextB;
        private Label finalLabelD;
        private CheckBox finalCheckD;
        private Label finalLabelE;
        private TextBox finalTextC;
        private Label finalLabelF;
        private CheckBox finalCheckE;
        private CheckBox finalCheckF;
        private Label finalLabelG;
        private TextBox finalTextD;
        private Button finalButton;
        private CheckBox finalCheckG;
        private TextBox finalTextE;
        private Label versionLabel;
        private ImageList helpImages;

        private string settingValue;

        /// <summary>
        /// Plain wrapper around settingValue with no checks or side effects.
        /// </summary>
        private string CurrentSetting
        {
            get { return settingValue; }
            set { settingValue = value; }
        }

        public CSUnfoldsurfaceNetm021Form()
        {
            InitializeComponent();
            // The UIPosition instance is created with this form and is not stored.
            new pelnovel.UIPosition(this);

            titleLabel.Text = LocalStrings.ban(26143);
            // Shows the Tekla Structures version as reported by the pelnovel helper.
            tsVersionLabel.Text = pelnovel.Constants.GetTSVersion();

            // Starts at the second-to-last page. For example, with 7 pages the loop selects 5, 4,
            // 3, 2, 1, 0, so it never visits the last page and leaves the first one active. With
            // one page, num is -1 and the loop does not run.
            int num = mainTabs.TabPages.Count - 2;

            while (num > -1)
            {
                mainTabs.SelectedIndex = num;
                num = num - 1;
            }
            // The list and the model connection are created only after the controls exist.
            pathList = new List<string>();
            this.model = new Tekla.Structures.Model.Model();
        }

        // ///////////////////////////////////////////////////////////////////////////
        // Functions triggered by events
        // ///////////////////////////////////////////////////////////////////////////
        private void OnFormLoadInitialize(object o, EventArgs e)
        {
            // The timer starts before the help lookup and localization, so it is already running
            // while the rest of this handler executes.
            refreshTimer.Start();
            ResolveHelpFile();

            string TeklaDirLocal = "";
            // Settings are cleared before the language is read and the form is localized.
            Dialogs.SetSettings(string.Empty);
            this.Localization.Language = (string)Tekla.Structures.Datatype.Settings.GetValue("XS_LANGUAGE");
            // Appends a fixed relative path to the XS_FIRM folder to locate the localization XML.
            pelnovel.Misc.GetTeklaAdvancedOption("XS_FIRM", ref TeklaDirLocal);
            TeklaDirLocal = System.IO.Path.Combine(TeklaDirLocal, "Environments\\common\\macros\\modeling\\Localize.xml");
            // The XML must be loaded before Localize runs, because Localize translates this form's
            // texts from the loaded file.
            LocalizeForm.Localization.LoadFile(TeklaDirLocal);
            LocalizeForm.Localization.Localize(this);

            // The version label is filled after localization, so localization does not overwrite
            // it.
            versionLabel.Text = pelnovel.Constants.GetProtectedVersion();

            // From here on, each bound control gets its default. Text boxes get "" or a value, and
            // image and combo selectors get an index. The C# type of each literal is what gets
            // passed: 1000.0 is a double and 99 is an int.
            base.SetAttributeValue(materialTextBox, "");
            base.SetAttributeValue(materialFlagBox, "");
            base.SetAttributeValue(extraTextM, "");
            base.SetAttributeValue(materialOptBox, "");
            base.SetAttributeValue(extraTextL, "");
            base.SetAttributeValue(materialBox, "");
            base.SetAttributeValue(shapeAuxBox, "");
            base.SetAttributeValue(shapeNameBox, "");
            // Selector index 0 is stored here, but the enabled state of the shape controls is set
            // only by UpdateShapeControls.
            base.SetAttributeValue(shapeSelector, 0);
            base.SetAttributeValue(shapeValueBox, 1000.0);
            base.SetAttributeValue(shapeModeCombo, 0);
            base.SetAttributeValue(finalComboA, 0);
            base.SetAttributeValue(extraComboA, 0);
            base.SetAttributeValue(extraTextK, 0);
            base.SetAttributeValue(extraTextJ, "");
            base.SetAttributeValue(extraTextI, 1);
            base.SetAttributeValue(extraTextH, "");
            base.SetAttributeValue(extraTextG, "TITLE_IN_POSITION_1");
            base.SetAttributeValue(extraTextF, 99);
            base.SetAttributeValue(loadTextK, "");
            base.SetAttributeValue(loadSelectorF, 0);
            base.SetAttributeValue(loadTextI, "");
            base.SetAttributeValue(loadSelectorD, 0);
            base.SetAttributeValue(loadSelectorH, 0);
            base.SetAttributeValue(loadTextB, "");
            base.SetAttributeValue(loadTextG, "");
            base.SetAttributeValue(loadTextJ, "");
            base.SetAttributeValue(loadSelectorE, 0);
            base.SetAttributeValue(loadTextH, "");
            base.SetAttributeValue(loadSelectorC, 0);
            base.SetAttributeValue(loadSelectorG, 0);
            base.SetAttributeValue(loadTextA, "");
            base.SetAttributeValue(loadTextF, "");
            base.SetAttributeValue(loadSelectorB, 0);
            base.SetAttributeValue(loadSelectorA, 0);
            base.SetAttributeValue(loadTextE, "");
            base.SetAttributeValue(loadComboA, 0);
            base.SetAttributeValue(loadTextD, "");
            base.SetAttributeValue(loadTextC, "");
            base.SetAttributeValue(loadTextM, "");
            base.SetAttributeValue(loadComboB, 0);
            base.SetAttributeValue(loadTextL, "");
            // Index 1 means UpdateCuttingControls would disable the beam profile box, its check
            // box and its browse button.
            base.SetAttributeValue(cuttingComboA, 1);
            // Several defaults are localized strings looked up by number through LocalStrings.ban,
            // so they follow the language loaded above.
            base.SetAttributeValue(beamProfileBox, LocalStrings.ban(26176));
            base.SetAttributeValue(cuttingComboB, 0);
            base.SetAttributeValue(cuttingTextJ, LocalStrings.ban(26176));
            base.SetAttributeValue(cuttingTextK, 1);
            base.SetAttributeValue(cuttingTextI, "");
            base.SetAttributeValue(cuttingTextH, 1);
            base.SetAttributeValue(cuttingTextD, "");
            base.SetAttributeValue(cuttingTextC, 1);
            base.SetAttributeValue(cuttingTextG, "");
            base.SetAttributeValue(cuttingTextF, LocalStrings.ban(26236));
            base.SetAttributeValue(cuttingTextE, 99);
            base.SetAttributeValue(extraComboC, 0);
            base.SetAttributeValue(cuttingTextA, "");
            base.SetAttributeValue(cuttingTextB, "");
            base.SetAttributeValue(extraTextO, LocalStrings.ban(26226));
            base.SetAttributeValue(extraTextN, 3000.0);
            base.SetAttributeValue(extraTextE, "");
            base.SetAttributeValue(extraTextD, "");
            base.SetAttributeValue(extraTextC, "");
            base.SetAttributeValue(extraTextB, "");
            base.SetAttributeValue(extraTextA, "");
            // Index 0 here means UpdateSurfaceControls would disable the surface tab's other
            // inputs.
            base.SetAttributeValue(surfaceCombo, 0);
            base.SetAttributeValue(surfaceTextF, LocalStrings.ban(26219));
            base.SetAttributeValue(surfaceTextE, LocalStrings.ban(26213));
            base.SetAttributeValue(surfaceTextD, 1);
            base.SetAttributeValue(surfaceTextC, "");
            base.SetAttributeValue(surfaceTextA, "");
            base.SetAttributeValue(surfaceTextG, 10.0);
            base.SetAttributeValue(surfaceComboC, 0);
            base.SetAttributeValue(surfaceTextH, "");
            base.SetAttributeValue(surfaceComboB, 0);
            base.SetAttributeValue(surfaceTextB, LocalStrings.ban(26211));
            base.SetAttributeValue(extraComboB, 0);
            // Index 0 here means UpdateWeldControls would disable the weld tab's inputs and the
            // final group's inputs.
            base.SetAttributeValue(weldComboA, 0);
            base.SetAttributeValue(weldTextB, "");
            base.SetAttributeValue(weldTextA, "");
            base.SetAttributeValue(finalTextA, "");
            base.SetAttributeValue(finalTextB, 1);
            base.SetAttributeValue(finalTextC, "");

            base.SetAttributeValue(finalTextE, "XS_USER_PROPERTIES");
            base.SetAttributeValue(finalTextD, 1);
            // The last default is a double zero for the delay box.
            base.SetAttributeValue(finalDelayBox, 0.0);
        }

        /// <summary>
        /// Looks for the API help page in up to three folders and configures help only if the page
        /// is found.
        /// </summary>
        private void ResolveHelpFile()
        {
            // /////////////////////////////////////////////////
            // local variables
            // /////////////////////////////////////////////////
            string TeklaDir, APIHTMLFile, APIHTMLPath;

            // Only the file name is fixed; the folder comes from Tekla advanced options.
            APIHTMLFile = "ModelAPI_Interface_Model.html";
            TeklaDir = string.Empty;

            pelnovel.Misc.GetTeklaAdvancedOption("XS_FIRM", ref TeklaDir);
            APIHTMLPath = Path.Combine(TeklaDir, APIHTMLFile);

            // Falls back to the XS_PROJECT folder only when the file is not in the XS_FIRM folder.
            if (!File.Exists(APIHTMLPath))
            {
                // TeklaDir is passed by ref again, so it is overwritten with the project folder.
                pelnovel.Misc.GetTeklaAdvancedOption("XS_PROJECT", ref TeklaDir);
                APIHTMLPath = Path.Combine(TeklaDir, APIHTMLFile);
            }
            // The last fallback is not the XS_SYSTEM folder itself but a documentation subfolder
            // beneath it.
            if (!File.Exists(APIHTMLPath))
            {
                pelnovel.Misc.GetTeklaAdvancedOption("XS_SYSTEM", ref TeklaDir);
                APIHTMLPath = Path.Combine(TeklaDir, @"nt\modeling\poststart\documentation_api");
                APIHTMLPath = Path.Combine(APIHTMLPath, APIHTMLFile);
            }

            // If all three candidate paths fail, the help provider and saveLoad keep their
            // existing settings.
            if (File.Exists(APIHTMLPath))
            {
                this.helpProvider.HelpNamespace = APIHTMLPath; // this is your help file path..
                this.helpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic); // how search should be displayed
                this.helpProvider.SetHelpKeyword(this, "Object_model/Misc_classes_and_structures/cottrel_class.htm"); // page to show
                this.saveLoad.HelpUrl = APIHTMLPath;
                // The keyword is read back from helpProvider, so saveLoad gets exactly the keyword
                // registered for this form.
                this.saveLoad.HelpKeyword = helpProvider.GetHelpKeyword(this);
            }
        }

        // Process KeyPress events for the form
        private void OnKeyPressTabNavigate(object sender, KeyPressEventArgs e)
        {
            // Only the tab character is handled; every other key passes through untouched.
            if (e.KeyChar == '\t')
            {
                // Moves forward to the next control that is a tab stop, searching nested
                // containers and wrapping from the last control back to the first.
                this.SelectNextControl(ActiveControl, true, true, true, true);
            }
        }

        // enable or disable the given controls, except the exceptions
        private void SetControlsEnabled(Control.ControlCollection ctrlCollection, Boolean status, params Control[] exceptions)
        {
            // create a list with exceptions
            List<Control> exlist = new List<Control>();
            // Exceptions are matched by Name through ContainsControlName, not by reference.
            exlist.AddRange(exceptions);

            // loop over the collection of controls that is given
            foreach (Control ctrl in ctrlCollection)
            {
                // if the control is not an exception or a label and the control is not a picturebox
                if ((this.ContainsControlName(ctrl, exlist) == false) && (ctrl.GetType() != typeof(Label)) && (ctrl.GetType() != typeof(PictureBox)))
                {
                    // Only the direct children of the given collection are changed. A GroupBox
                    // child is switched as a whole, and its own children are not visited. The type
                    // test is exact, so a control derived from Label or PictureBox is still
                    // switched.
                    ctrl.Enabled = status;
                }
            }
        }

        //check if there is an exeption
        private Boolean ContainsControlName(Control ctrl, List<Control> exlist)
        {
            // Linear scan of the exception list. An empty list always gives false.
            Boolean isException = false;
            foreach (Control excp in exlist)
            {
                // Compares by Name, so any control that shares a name with an exception is also
                // treated as an exception.
                if (excp.Name == ctrl.Name)
                {
                    isException = true;
                    break;
                }

            }
            return isException;            
        }

        private void OnOkClicked(object sender, EventArgs e)
        {
            // Apply runs before Close, so the values are used while the form still exists.
            this.Apply();
            // close the GUI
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
        private void OnToggleSelectionClicked(object sender, EventArgs e)
        {
            this.ToggleSelection();
        }
        /// <summary>
        /// Closes the form without calling Apply or Modify.
        /// </summary>
        private void OnCancelClicked(object sender, EventArgs e)
        {
            // close the GUI
            this.Close();
        }

        /// <summary>
        /// Passes the material name in materialBox to MaterialDialog.GetMaterial as the starting
        /// value and writes the returned name back into the same box.
        /// </summary>
        private void OnMaterialBrowseClicked(object sender, EventArgs e)
        {
            // attribute is a plate so copy it
            string plateMat = this.GetAttributeValue<string>(this.materialBox);

            // Create a material dialog
            MaterialDialog MatDialog = new MaterialDialog();

            // Apply the attribute to the dialog
            plateMat = MatDialog.GetMaterial(plateMat);

            // set attribute back to component
            this.SetAttributeValue(this.materialBox, plateMat);
        }

        // ////////////////////////////////////////////////////////////
        // function called if the button to select profils is clicked
        // ////////////////////////////////////////////////////////////
        private void OnProfileBrowseClicked(object sender, EventArgs e)
        {
            // local variables
            string InDisplay, CopyInDisplay, Thickness;

            // Create a profile dialog
            ProfileDialog Profdialog = new ProfileDialog();

            // attribute (section name) is a Sheet so copy it
            string ProfileName = this.GetAttributeValue<string>(this.materialTextBox);

            // Apply the attribute to the dialog
            InDisplay = Profdialog.GetProfile(ProfileName);

            // Copies the chosen profile name up to the end of its thickness. While no digit has
            // been seen, every character is kept. Digits are always kept. One '.' or ',' after a
            // digit is kept, and any other non-digit stops the copy. For example, "PL10.5" stays
            // "PL10.5", "PL10x200x5" becomes "PL10", and an empty name gives "".
            CopyInDisplay = InDisplay;
            // Builds the trimmed text character by character from the chosen profile name.
            Thickness = "";
            // Stays true until the first digit is seen. While it is true, the first branch keeps
            // every non-digit character.
            Boolean first = true;
            // Set once a separator after a digit has been kept. A second separator then stops the
            // copy: "PL10.5.2" gives "PL10.5".
            Boolean isPunt = false;
            foreach (Char letter in CopyInDisplay)
            {
                if ((Char.IsDigit(letter) == false) && (first == true) && ((letter != '.') || (letter != ',')))
                {
                    Thickness = Thickness + letter;
                    continue;
                }
                if (Char.IsDigit(letter) == true)
                {
                    Thickness = Thickness + letter;
                    first = false;
                    continue;
                }
                // Reached only after a digit. A letter such as the 'x' in "PL10x200" ends the copy
                // here.
                if (((letter != '.') && (letter != ',')) || (isPunt == true))
                {
                    break;
                }
                Thickness = Thickness + letter;
                first = false;
                isPunt = true;
            }
            // set attribute back to component
            this.SetAttributeValue(this.materialTextBox, Thickness);
        }

        /// <summary>
        /// Enables the shape controls and the controls inside extraGroupB according to
        /// shapeSelector's index.
        /// </summary>
        private void UpdateShapeControls(object sender, EventArgs e)
        {
            Boolean UseRef = false;
            if (shapeSelector.SelectedIndex == 2)
            {
                UseRef = true;
            }
            // Only index 2 enables the value box and its check box.
            this.shapeValueBox.Enabled = UseRef;
            this.shapeEnableCheck.Enabled = UseRef;

            // Index 1 or index 2 enables the mode combo and the option check box. For example,
            // index 1 gives a disabled value box but an enabled mode combo.
            UseRef = UseRef || (this.shapeSelector.SelectedIndex == 1);
            this.shapeModeCombo.Enabled = this.shapeOptionCheck.Enabled = UseRef;

            if (UseRef)
            {
                // extraComboA and extraCheckL are always enabled here. extraGroupB's other direct
                // children are enabled only when extraComboA is at index 1.
                this.extraComboA.Enabled = this.extraCheckL.Enabled = UseRef;
                this.SetControlsEnabled(this.extraGroupB.Controls, this.extraComboA.SelectedIndex == 1, this.extraComboA, this.extraCheckL);
            }
            else
            {
                // Disables every direct child of extraGroupB that is not a label or picture box,
                // with no exceptions.
                this.SetControlsEnabled(this.extraGroupB.Controls, UseRef);
            }

        }

        private void UpdateSurfaceControls(object sender, EventArgs e)
        {
            // Only index 1 turns the surface tab's inputs on; any other index turns them off.
            Boolean UseSettings = this.surfaceCombo.SelectedIndex == 1;

            // surfaceCombo and surfaceCheck are exceptions, so the selector itself always stays
            // usable.
            this.SetControlsEnabled(this.surfaceTab.Controls, UseSettings, this.surfaceCombo, this.surfaceCheck);
        }

        private void UpdateWeldControls(object sender, EventArgs e)
        {
            // Any index other than 0 enables the weld tab's inputs.
            Boolean showStepLabels = !(this.weldComboA.SelectedIndex == 0);

            // finalGroup is exempt here because its children are set by the next call.
            this.SetControlsEnabled(this.weldTab.Controls, showStepLabels, this.weldComboA, this.weldCheckC, this.finalGroup);

            // Only index 3 enables the final group's inputs. For example, index 1 enables the weld
            // tab but leaves finalGroup's children disabled.
            Boolean showProfile = (this.weldComboA.SelectedIndex == 3);

            this.SetControlsEnabled(this.finalGroup.Controls, showProfile);
        }

        /// <summary>
        /// Passes the text in beamProfileBox to ProfileDialogBeam as the starting profile. The
        /// returned name is written back unchanged, with no trimming to a thickness.
        /// </summary>
        private void OnBeamProfileClicked(object sender, EventArgs e)
        {
            // local variables
            string Section1, InDisplay;

            // attribute (section name) is a Sheet so copy it
            string ProfileName = this.GetAttributeValue<string>(this.beamProfileBox);

            // Create a profile dialog
            ProfileDialogBeam Profdialog = new ProfileDialogBeam();

            // Apply the attribute to the dialog
            InDisplay = Profdialog.GetProfile(ProfileName);

            Section1 = InDisplay;

            // set attribute back to component
            this.SetAttributeValue(this.beamProfileBox, Section1);

        }

        private void UpdateCuttingControls(object sender, EventArgs e)
        {
            // Index 0 enables the beam profile box, its check box and its browse button; any other
            // index disables all three.
            Boolean UseProfile = this.cuttingComboA.SelectedIndex == 0;

            this.beamProfileBox.Enabled = UseProfile;
            this.cuttingCheckC.Enabled = UseProfile;
            this.cuttingBrowseButton.Enabled = UseProfile;
        }

    }
}
