/*
 * Builds and runs the settings dialog for a Tekla Structures plugin. The dialog has four tabs
 * whose text boxes, combo boxes and image combo boxes are bound through structuresExtender to
 * plugin attributes. Check boxes that share an attribute name with a value control are marked as
 * filters for that attribute. The constructor creates the controls and fills the version labels,
 * and the Load handler then cycles the tabs, sets up help and localizes the form. The button strip
 * routes OK, Apply, Modify, Get, On/Off and Cancel to the base-class Apply, Modify, Get and
 * ToggleSelection calls, or to Close. Display strings and control names are obtained from
 * PayloadLoader.LookupValue.
 */
namespace CS_Brick_wall_splitting_Net_m033
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    using pelnovel;

    using Tekla.Structures.Dialog;
    using Tekla.Structures.Dialog.UIControls;
    using Settings = Tekla.Structures.Datatype.Settings;

    /// <summary>
    /// Apply, Modify, Get, ToggleSelection and structuresExtender are not declared here, so they
    /// come from PluginFormBase; the button handlers below only forward to them.
    /// </summary>
    public class CSBrickWallSplittingForm : PluginFormBase
    {
        /// <summary>
        /// Owns the two image lists created in InitializeComponent, and Dispose releases them
        /// through this container.
        /// </summary>
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private SaveLoad saveLoad1;
        private TableLayoutPanel tableLayoutPanel2;
        private OkApplyModifyGetOnOffCancel okApplyModifyGetOnOffCancel1;
        private HelpProvider helpProvider1;
        private TabControl tcTabPgHome;
        private TabPage tabPageMain;
        private TabPage tabPageAbout;
        private Label lblHeader;
        private Label lblInfo;
        private Label VersionNumberLabel;
        private Label lblVersion;
        private PictureBox pbxLogo;
        private TextBox txtRow4;
        private TextBox txtRow3;
        private TextBox txtRow2;
        private TextBox txtRow1;
        private TabPage tabPageAttributes;
        private CheckBox chkGroup1Field3;
        private CheckBox chkGroup1Field2;
        private CheckBox chkGroup1Field1;
        private GroupBox grpAttributes1;
        private CheckBox chkGroup1Field4;
        private GroupBox grpAttributes2;
        private TextBox txtGroup2Field6;
        private CheckBox chkGroup2Field6;
        private TextBox txtGroup2Field3;
        private TextBox txtGroup2Field2;
        private TextBox txtGroup2Field1;
        private CheckBox chkGroup2Field4;
        private CheckBox chkGroup2Field3;
        private CheckBox chkGroup2Field2;
        private CheckBox chkGroup2Field1;
        private TextBox txtGroup1Field6;
        private TextBox txtGroup1Field4;
        private CheckBox chkGroup1Field6;
        private TextBox txtGroup1Field3;
        private TextBox txtGroup1Field2;
        private TextBox txtGroup1Field1;
        private TextBox txtGroup2Field4;
        private ComboBox cbSetting1;
        private CheckBox chkSetting1;
        private ComboBox cbSetting3;
        private CheckBox chkSetting3;
        private ComboBox cbSetting2;
        private CheckBox chkSetting2;
        private TextBox txtValue3;
        private TextBox txtValue2;
        private TextBox txtValue1;
        private CheckBox chkValue3;
        private CheckBox chkValue2;
        private CheckBox chkValue1;
        private TabPage tabPageOptions;
        private Label lblSubHeader1;
        private CheckBox chkSubB5;
        private TextBox txtSubA1;
        private ComboBox cbSubB5;
        private CheckBox chkSubA1;
        private CheckBox chkSubA5;
        private ComboBox cbSubB1;
        private TextBox txtSubA5;
        private CheckBox chkSubB1;
        private CheckBox chkSubB4;
        private Label lblSubHeader2;
        private ComboBox cbSubB4;
        private TextBox txtSubA2;
        private CheckBox chkSubA2;
        private CheckBox chkSubA4;
        private TextBox txtSubA4;
        private CheckBox chkSubB3;
        private ComboBox cbSubB2;
        private ComboBox cbSubB3;
        private CheckBox chkSubB2;
        private TextBox txtSubA3;
        private CheckBox chkSubA3;
        private GroupBox grpParts;
        private CheckBox chkPartD5;
        private Label lblPartHeader1;
        private ComboBox cbPartD5;
        private CheckBox chkPartB5;
        private ComboBox cbPartD1;
        private TextBox txtPartA1;
        private CheckBox chkPartD1;
        private ComboBox cbPartB5;
        private CheckBox chkPartD4;
        private CheckBox chkPartA1;
        private ComboBox cbPartD4;
        private CheckBox chkPartC5;
        private CheckBox chkPartD3;
        private TextBox txtPartC1;
        private ComboBox cbPartD2;
        private TextBox txtPartC5;
        private ComboBox cbPartD3;
        private CheckBox chkPartC1;
        private CheckBox chkPartD2;
        private CheckBox chkPartA5;
        private ComboBox cbPartB1;
        private TextBox txtPartA5;
        private CheckBox chkPartB1;
        private CheckBox chkPartB4;
        private Label lblPartHeader2;
        private ComboBox cbPartB4;
        private Label lblPartHeader3;
        private CheckBox chkPartC4;
        private TextBox txtPartA2;
        private TextBox txtPartC4;
        private CheckBox chkPartA2;
        private CheckBox chkPartA4;
        private TextBox txtPartC2;
        private TextBox txtPartA4;
        private CheckBox chkPartC2;
        private CheckBox chkPartB3;
        private ComboBox cbPartB2;
        private ComboBox cbPartB3;
        private CheckBox chkPartB2;
        private CheckBox chkPartC3;
        private TextBox txtPartA3;
        private TextBox txtPartC3;
        private CheckBox chkPartA3;
        private Label lblExtra1;
        private TextBox txtExtra1;
        private CheckBox chkExtra1;
        private TextBox txtExtra2;
        private CheckBox chkExtra2;
        private Label lblExtraHeader;
        private GroupBox grpSubParts;
        private Label lblExtra2;
        private TextBox txtGroup2Field5;
        private CheckBox chkGroup2Field5;
        private TextBox txtGroup1Field5;
        private CheckBox chkGroup1Field5;
        private CheckBox chkRow4;
        private CheckBox chkRow3;
        private CheckBox chkRow2;
        private CheckBox chkRow1;
        private Label lblGroup2;
        private Label lblRow4Caption;
        private Label lblRow2Caption;
        private Label lblRow3Caption;
        private Label lblRow1Caption;
        private Label lblGroup1;
        private CheckBox chkPattern;
        private Label lblPattern;
        private Label lblPicture;
        private CheckBox chkWallNumberValue;
        private CheckBox chkWallNumber;
        private CheckBox chkDirectionValue;
        private CheckBox chkDirection;
        private TextBox txtDirectionValue;
        private TextBox txtWallNumberValue;
        private Label lblDivision;
        private PictureBox pbxInputFig;
        private TextBox txtExtra4;
        private CheckBox chkExtra4;
        private TextBox txtExtra3;
        private CheckBox chkExtra3;
        private Label lblExtra4;
        private Label lblExtra3;
        /// <summary>
        /// Its selected index decides whether cbWallNumberOption and txtWallNumberValue can be
        /// edited; see cbbWhitchWallNumber_SelectedIndexChanged.
        /// </summary>
        private ImageListComboBox cbbWhitchWallNumber;
        /// <summary>
        /// Shared by both direction and wall-number image combo boxes, so the two show the same
        /// three images and use the same index meanings.
        /// </summary>
        private ImageList imageListDivision;
        private ImageListComboBox imgcbPattern;
        private ImageList imageListPattern;
        private ImageListComboBox cbbWhitchDirection;
        private ComboBox cbWallNumberOption;
        private CheckBox chkWallNumberOption;
        private CheckBox chkDirectionOption;
        private ComboBox cbDirectionOption;
        private CheckBox chkRow6;
        private CheckBox chkRow5;
        private Label lblGroup3;
        private Label lblRow6Caption;
        private Label lblRow5Caption;
        private TextBox txtRow6;
        private TextBox txtRow5;
        private GroupBox grpAttributes3;
        private TextBox txtGroup3Field5;
        private CheckBox chkGroup3Field5;
        private TextBox txtGroup3Field6;
        private CheckBox chkGroup3Field6;
        private TextBox txtGroup3Field4;
        private TextBox txtGroup3Field3;
        private TextBox txtGroup3Field2;
        private TextBox txtGroup3Field1;
        private CheckBox chkGroup3Field4;
        private CheckBox chkGroup3Field3;
        private CheckBox chkGroup3Field2;
        private CheckBox chkGroup3Field1;
        private CheckBox chkSetting4;
        private ComboBox cbSetting4;
        /// <summary>
        /// Filled in Page_Load rather than in the constructor, unlike VersionNumberLabel.
        /// </summary>
        private Label ProtectedVersionLabel;

        public CSBrickWallSplittingForm()
        {
            // Must run first, because the next lines write to labels that InitializeComponent
            // creates.
            this.InitializeComponent();
            UIPosition _uiPosition = new UIPosition(this);
            // Replaces the header text that InitializeComponent assigned, so this value is the one
            // shown on the About tab.
            lblHeader.Text = PayloadLoader.LookupValue(22700);
            VersionNumberLabel.Text = Constants.GetTSVersion();
        }

        /// <summary>
        /// Attached to the form's Load event at the end of InitializeComponent, so it runs after
        /// the constructor has finished.
        /// </summary>
        private void Page_Load(object sender, EventArgs e)
        {
            // Selecting a tab page makes WinForms create that page's child controls. Visiting
            // indexes 2 and 1 before settling on 0 creates the controls of those pages up front;
            // the About tab at index 3 is not visited here.
            tcTabPgHome.SelectedIndex = 2;
            tcTabPgHome.SelectedIndex = 1;
            tcTabPgHome.SelectedIndex = 0;

            // Help is set up before localization, so the help provider and saveLoad1 receive the
            // help path whatever language is loaded afterwards.
            this.SetHelp();

            //Localize
            string lang = string.Empty;
            // Dialogs.SetSettings runs before Settings.GetValue reads the language value below.
            Dialogs.SetSettings(string.Empty);
            // The language for the base-class Localization is read from Tekla settings, which is
            // why Dialogs.SetSettings must already have run.
            base.Localization.Language = (string)Settings.GetValue(PayloadLoader.LookupValue(22681));

            // lang starts empty and receives a folder from a Tekla advanced option; Path.Combine
            // then appends a file name to that folder.
            Misc.GetTeklaAdvancedOption(PayloadLoader.LookupValue(22656), ref lang);
            lang = Path.Combine(lang, PayloadLoader.LookupValue(22668));

            // The localization file has to be loaded before Localize walks this form's controls,
            // or the controls would be translated from whatever was loaded earlier.
            Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.LoadFile(lang);

            Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.Localize(this);

            ProtectedVersionLabel.Text = Constants.GetProtectedVersion();
        }

        /// <summary>
        /// Looks for the help file in up to three folders. Each later attempt runs only when the
        /// path built by the previous attempt does not exist. If no attempt finds the file, the
        /// help provider stays unset and saveLoad1 keeps the empty HelpUrl and HelpKeyword that
        /// InitializeComponent gave it.
        /// </summary>
        private void SetHelp()
        {
            string helpFile = PayloadLoader.LookupValue(22727);
            var strinp_Files = string.Empty;
            Misc.GetTeklaAdvancedOption(PayloadLoader.LookupValue(22576), ref strinp_Files);
            var strHelp = Path.Combine(strinp_Files, helpFile);

            if (!File.Exists(strHelp))
            {
                // Second attempt: same file name, but the folder comes from a different advanced
                // option.
                Misc.GetTeklaAdvancedOption(PayloadLoader.LookupValue(22563), ref strinp_Files);
                strHelp = Path.Combine(strinp_Files, helpFile);
            }

            if (!File.Exists(strHelp))
            {
                //If also fail try from language localized path
                Misc.GetTeklaAdvancedOption(PayloadLoader.LookupValue(22548), ref strinp_Files);
                // Third attempt inserts an extra subfolder between the option's folder and the
                // help file name.
                strHelp = Path.Combine(strinp_Files, PayloadLoader.LookupValue(22557));
                strHelp = Path.Combine(strHelp, helpFile);
            }

            if (File.Exists(strHelp))
            {
                // Pressing F1 on the form opens this file at the topic named by the keyword set
                // two lines below.
                helpProvider1.HelpNamespace = strHelp;
                helpProvider1.SetHelpNavigator(this, HelpNavigator.Topic);
                helpProvider1.SetHelpKeyword(this, PayloadLoader.LookupValue(22536));
                this.saveLoad1.HelpUrl = strHelp;
                // The keyword is read back from helpProvider1, so saveLoad1 and the form's F1 help
                // point at the same topic.
                this.saveLoad1.HelpKeyword = this.helpProvider1.GetHelpKeyword(this);
            }
        }

        /// <summary>
        /// 容器の個別リソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // components is assigned in InitializeComponent; the null check covers disposal before
            // that has run.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void HandleKeyPressCustomTab(object _sender, KeyPressEventArgs _args)
        {
            // KeyPreview is set to true in InitializeComponent, so the form receives this key
            // press before the focused control does.
            if (_args.KeyChar == (char)Keys.Tab)
            {
                // The arguments are forward, tab-stop controls only, descend into containers, and
                // wrap. Tab on the last control therefore returns focus to the first one.
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
        }

        /// <summary>
        /// 不要なアプリケーションControl用
        /// </summary>
        private void OtherApplication(Control.ControlCollection _controls, bool _bEnabled, params Control[] _args)
        {
            // Collects the controls that must keep their current Enabled state.
            List<Control> lCtrl = new List<Control>();
            lCtrl.AddRange(_args);

            // Only the direct children of _controls are visited; controls nested inside group
            // boxes or panels are not reached.
            foreach (Control ctrl in _controls)
            {
                if (!this.ChildFound(ctrl, lCtrl))
                {
                    // The type comparison is exact, so labels and picture boxes keep their state,
                    // but classes derived from Label or PictureBox are not matched and do get
                    // toggled.
                    if (ctrl.GetType() != typeof(Label) && ctrl.GetType() != typeof(PictureBox))
                    {
                        ctrl.Enabled = _bEnabled;
                    }
                }
            }
        }

        /// <summary>
        /// 子コントロール探索
        /// </summary>
        private bool ChildFound(Control _child, List<Control> _args)
        {
            // Matching is by Name, not by reference: any control whose Name equals _child's counts
            // as found. An empty list returns false.
            bool b = false;
            foreach (Control ctrl in _args)
            {
                if (ctrl.Name == _child.Name)
                {
                    b = true;
                    break;
                }
            }

            return b;
        }

        private void OnApplyButtonClick(object _sender, EventArgs _args)
        {
            // OK saves the values and then closes the dialog; Apply, below, saves the values and
            // leaves the dialog open.
            this.Apply();
            this.Close();
        }

        private void OnSaveButtonClick(Object _sender, EventArgs _args)
        {
            this.Apply();
        }

        private void OnModifyButtonClick(Object _sender, EventArgs _args)
        {
            this.Modify();
        }

        private void OnGetButtonClick(Object _sender, EventArgs _args)
        {
            this.Get();
        }

        private void OnToggleSelectionClick(Object _sender, EventArgs _args)
        {
            this.ToggleSelection();
        }

        private void OnCloseButtonClick(object _sender, EventArgs _args)
        {
            this.Close();
        }

        private void tabPageMain_Click(object _sender, EventArgs _args)
        {

        }

        private void grpAttributes2_Enter(object _sender, EventArgs _args)
        {

        }

        private void tabPageAttributes_Click(object _sender, EventArgs _args)
        {

        }

        private void tabPageOptions_Click(object _sender, EventArgs _args)
        {

        }

        private void lblExtra1_Click(object _sender, EventArgs _args)
        {

        }

        private void lblPicture_Click(object _sender, EventArgs _args)
        {

        }

        /// <summary>
        /// Wired to ImageListComboBoxSelectedIndexChanged. InitializeComponent sets SelectedIndex
        /// to 0 before attaching this handler, so it first runs on a later change of selection.
        /// </summary>
        private void cbbWhitchWallNumber_SelectedIndexChanged(object _sender, EventArgs _args)
        {
            switch (cbbWhitchWallNumber.SelectedIndex)
            {
                // Index 0 (first image): the option combo box can be edited but the numeric value
                // box cannot.
                case 0:
                    {
                        cbWallNumberOption.Enabled = true;
                        txtWallNumberValue.Enabled = false;
                        break;
                    }

                // Index 1: both the value box and the option combo box can be edited.
                case 1:
                    {
                        txtWallNumberValue.Enabled = true;
                        cbWallNumberOption.Enabled = true;
                        break;
                    }

                // Any other index, for example 2 for the third image in imageListDivision, or -1
                // for no selection, disables both controls.
                default:
                    this.txtWallNumberValue.Enabled = false;
                    this.cbWallNumberOption.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// Mirrors the wall-number handler for cbDirectionOption and txtDirectionValue, with the
        /// same meaning for indexes 0, 1 and any other value.
        /// </summary>
        private void cbbWhitchDirection_SelectedIndexChanged(object _sender, EventArgs _args)
        {
            switch (cbbWhitchDirection.SelectedIndex)
            {
                case 0:
                    {
                        cbDirectionOption.Enabled = true;
                        txtDirectionValue.Enabled = false;
                        break;
                    }

                case 1:
                    {
                        txtDirectionValue.Enabled = true;
                        cbDirectionOption.Enabled = true;
                        break;
                    }

                default:
                    this.txtDirectionValue.Enabled = false;
                    this.cbDirectionOption.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// Creates every control, places them on the four tab pages and group boxes, and wires the
        /// button-strip and combo-box events. Layout is suspended at the start and resumed at the
        /// end, so all controls are laid out together once at the end. SetAttributeName ties a
        /// control to a plugin attribute, and SetAttributeTypeName and SetBindPropertyName say how
        /// its value is read. A check box given the same attribute name together with
        /// SetIsFilter(true) controls whether that attribute is used, which is the Tekla filter
        /// check box convention. The tab order is the selection order that Page_Load relies on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CSBrickWallSplittingForm));
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.okApplyModifyGetOnOffCancel1 = new OkApplyModifyGetOnOffCancel();
            this.tcTabPgHome = new TabControl();
            this.tabPageMain = new TabPage();
            this.chkRow6 = new CheckBox();
            this.chkRow5 = new CheckBox();
            this.lblGroup3 = new Label();
            this.lblRow6Caption = new Label();
            this.lblRow5Caption = new Label();
            this.txtRow6 = new TextBox();
            this.txtRow5 = new TextBox();
            this.cbDirectionOption = new ComboBox();
            this.cbWallNumberOption = new ComboBox();
            this.chkWallNumberOption = new CheckBox();
            this.chkDirectionOption = new CheckBox();
            this.imgcbPattern = new ImageListComboBox();
            this.imageListPattern = new ImageList(this.components);
            this.cbbWhitchDirection = new ImageListComboBox();
            this.imageListDivision = new ImageList(this.components);
            this.cbbWhitchWallNumber = new ImageListComboBox();
            this.lblDivision = new Label();
            this.pbxInputFig = new PictureBox();
            this.txtDirectionValue = new TextBox();
            this.txtWallNumberValue = new TextBox();
            this.chkDirectionValue = new CheckBox();
            this.chkDirection = new CheckBox();
            this.chkWallNumberValue = new CheckBox();
            this.chkWallNumber = new CheckBox();
            this.lblPicture = new Label();
            this.chkPattern = new CheckBox();
            this.lblPattern = new Label();
            this.chkRow4 = new CheckBox();
            this.chkRow3 = new CheckBox();
            this.chkRow2 = new CheckBox();
            this.chkRow1 = new CheckBox();
            this.lblGroup2 = new Label();
            this.lblRow4Caption = new Label();
            this.lblRow2Caption = new Label();
            this.lblRow3Caption = new Label();
            this.lblRow1Caption = new Label();
            this.lblGroup1 = new Label();
            this.txtRow2 = new TextBox();
            this.txtRow1 = new TextBox();
            this.txtRow4 = new TextBox();
            this.txtRow3 = new TextBox();
            this.tabPageAttributes = new TabPage();
            this.chkSetting4 = new CheckBox();
            this.cbSetting4 = new ComboBox();
            this.grpAttributes3 = new GroupBox();
            this.txtGroup3Field5 = new TextBox();
            this.chkGroup3Field5 = new CheckBox();
            this.txtGroup3Field6 = new TextBox();
            this.chkGroup3Field6 = new CheckBox();
            this.txtGroup3Field4 = new TextBox();
            this.txtGroup3Field3 = new TextBox();
            this.txtGroup3Field2 = new TextBox();
            this.txtGroup3Field1 = new TextBox();
            this.chkGroup3Field4 = new CheckBox();
            this.chkGroup3Field3 = new CheckBox();
            this.chkGroup3Field2 = new CheckBox();
            this.chkGroup3Field1 = new CheckBox();
            this.txtValue3 = new TextBox();
            this.txtValue2 = new TextBox();
            this.txtValue1 = new TextBox();
            this.chkValue3 = new CheckBox();
            this.chkValue2 = new CheckBox();
            this.chkValue1 = new CheckBox();
            this.cbSetting1 = new ComboBox();
            this.chkSetting1 = new CheckBox();
            this.cbSetting3 = new ComboBox();
            this.chkSetting3 = new CheckBox();
            this.cbSetting2 = new ComboBox();
            this.chkSetting2 = new CheckBox();
            this.grpAttributes2 = new GroupBox();
            this.txtGroup2Field5 = new TextBox();
            this.chkGroup2Field5 = new CheckBox();
            this.txtGroup2Field6 = new TextBox();
            this.chkGroup2Field6 = new CheckBox();
            this.txtGroup2Field4 = new TextBox();
            this.txtGroup2Field3 = new TextBox();
            this.txtGroup2Field2 = new TextBox();
            this.txtGroup2Field1 = new TextBox();
            this.chkGroup2Field4 = new CheckBox();
            this.chkGroup2Field3 = new CheckBox();
            this.chkGroup2Field2 = new CheckBox();
            this.chkGroup2Field1 = new CheckBox();
            this.grpAttributes1 = new GroupBox();
            this.txtGroup1Field5 = new TextBox();
            this.txtGroup1Field6 = new TextBox();
            this.chkGroup1Field5 = new CheckBox();
            this.txtGroup1Field4 = new TextBox();
            this.chkGroup1Field6 = new CheckBox();
            this.txtGroup1Field3 = new TextBox();
            this.txtGroup1Field2 = new TextBox();
            this.txtGroup1Field1 = new TextBox();
            this.chkGroup1Field4 = new CheckBox();
            this.chkGroup1Field3 = new CheckBox();
            this.chkGroup1Field2 = new CheckBox();
            this.chkGroup1Field1 = new CheckBox();
            this.tabPageOptions = new TabPage();
            this.txtExtra4 = new TextBox();
            this.chkExtra4 = new CheckBox();
            this.txtExtra3 = new TextBox();
            this.chkExtra3 = new CheckBox();
            this.lblExtra4 = new Label();
            this.lblExtra3 = new Label();
            this.lblExtraHeader = new Label();
            this.grpSubParts = new GroupBox();
            this.lblSubHeader1 = new Label();
            this.chkSubA3 = new CheckBox();
            this.txtSubA3 = new TextBox();
            this.chkSubB2 = new CheckBox();
            this.cbSubB3 = new ComboBox();
            this.cbSubB2 = new ComboBox();
            this.chkSubB3 = new CheckBox();
            this.txtSubA4 = new TextBox();
            this.chkSubA4 = new CheckBox();
            this.chkSubB5 = new CheckBox();
            this.chkSubA2 = new CheckBox();
            this.txtSubA1 = new TextBox();
            this.txtSubA2 = new TextBox();
            this.cbSubB5 = new ComboBox();
            this.cbSubB4 = new ComboBox();
            this.chkSubA1 = new CheckBox();
            this.lblSubHeader2 = new Label();
            this.chkSubA5 = new CheckBox();
            this.chkSubB4 = new CheckBox();
            this.cbSubB1 = new ComboBox();
            this.chkSubB1 = new CheckBox();
            this.txtSubA5 = new TextBox();
            this.lblExtra2 = new Label();
            this.lblExtra1 = new Label();
            this.txtExtra1 = new TextBox();
            this.chkExtra1 = new CheckBox();
            this.txtExtra2 = new TextBox();
            this.chkExtra2 = new CheckBox();
            this.grpParts = new GroupBox();
            this.chkPartD5 = new CheckBox();
            this.lblPartHeader1 = new Label();
            this.cbPartD5 = new ComboBox();
            this.chkPartB5 = new CheckBox();
            this.cbPartD1 = new ComboBox();
            this.txtPartA1 = new TextBox();
            this.chkPartD1 = new CheckBox();
            this.cbPartB5 = new ComboBox();
            this.chkPartD4 = new CheckBox();
            this.chkPartA1 = new CheckBox();
            this.cbPartD4 = new ComboBox();
            this.chkPartC5 = new CheckBox();
            this.chkPartD3 = new CheckBox();
            this.txtPartC1 = new TextBox();
            this.cbPartD2 = new ComboBox();
            this.txtPartC5 = new TextBox();
            this.cbPartD3 = new ComboBox();
            this.chkPartC1 = new CheckBox();
            this.chkPartD2 = new CheckBox();
            this.chkPartA5 = new CheckBox();
            this.cbPartB1 = new ComboBox();
            this.txtPartA5 = new TextBox();
            this.chkPartB1 = new CheckBox();
            this.chkPartB4 = new CheckBox();
            this.lblPartHeader2 = new Label();
            this.cbPartB4 = new ComboBox();
            this.lblPartHeader3 = new Label();
            this.chkPartC4 = new CheckBox();
            this.txtPartA2 = new TextBox();
            this.txtPartC4 = new TextBox();
            this.chkPartA2 = new CheckBox();
            this.chkPartA4 = new CheckBox();
            this.txtPartC2 = new TextBox();
            this.txtPartA4 = new TextBox();
            this.chkPartC2 = new CheckBox();
            this.chkPartB3 = new CheckBox();
            this.cbPartB2 = new ComboBox();
            this.cbPartB3 = new ComboBox();
            this.chkPartB2 = new CheckBox();
            this.chkPartC3 = new CheckBox();
            this.txtPartA3 = new TextBox();
            this.txtPartC3 = new TextBox();
            this.chkPartA3 = new CheckBox();
            this.tabPageAbout = new TabPage();
            this.lblHeader = new Label();
            this.lblInfo = new Label();
            this.VersionNumberLabel = new Label();
            this.lblVersion = new Label();
            this.pbxLogo = new PictureBox();
            this.saveLoad1 = new SaveLoad();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.helpProvider1 = new HelpProvider();
            this.ProtectedVersionLabel = new Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.tcTabPgHome.SuspendLayout();
            this.tabPageMain.SuspendLayout();
            ((ISupportInitialize)this.pbxInputFig).BeginInit();
            this.tabPageAttributes.SuspendLayout();
            this.grpAttributes3.SuspendLayout();
            this.grpAttributes2.SuspendLayout();
            this.grpAttributes1.SuspendLayout();
            this.tabPageOptions.SuspendLayout();
            this.grpSubParts.SuspendLayout();
            this.grpParts.SuspendLayout();
            this.tabPageAbout.SuspendLayout();
            ((ISupportInitialize)this.pbxLogo).BeginInit();
            this.SuspendLayout();
            //
            // tableLayoutPanel1
            //
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.okApplyModifyGetOnOffCancel1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.tcTabPgHome, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.saveLoad1, 0, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = PayloadLoader.LookupValue(23458);
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.Size = new Size(738, 532);
            this.tableLayoutPanel1.TabIndex = 0;
            //
            // okApplyModifyGetOnOffCancel1
            //
            this.okApplyModifyGetOnOffCancel1.Dock = DockStyle.Bottom;
            this.okApplyModifyGetOnOffCancel1.Location = new Point(3, 500);
            this.okApplyModifyGetOnOffCancel1.Name = PayloadLoader.LookupValue(23440);
            this.okApplyModifyGetOnOffCancel1.Size = new Size(732, 29);
            this.okApplyModifyGetOnOffCancel1.TabIndex = 19;
            this.okApplyModifyGetOnOffCancel1.OkClicked += new EventHandler(this.OnApplyButtonClick);
            this.okApplyModifyGetOnOffCancel1.ApplyClicked += new EventHandler(this.OnSaveButtonClick);
            this.okApplyModifyGetOnOffCancel1.ModifyClicked += new EventHandler(this.OnModifyButtonClick);
            this.okApplyModifyGetOnOffCancel1.GetClicked += new EventHandler(this.OnGetButtonClick);
            this.okApplyModifyGetOnOffCancel1.OnOffClicked += new EventHandler(this.OnToggleSelectionClick);
            this.okApplyModifyGetOnOffCancel1.CancelClicked += new EventHandler(this.OnCloseButtonClick);
            //
            // tcTabPgHome
            //
            this.tcTabPgHome.Controls.Add(this.tabPageMain);
            this.tcTabPgHome.Controls.Add(this.tabPageAttributes);
            this.tcTabPgHome.Controls.Add(this.tabPageOptions);
            this.tcTabPgHome.Controls.Add(this.tabPageAbout);
            this.tcTabPgHome.Dock = DockStyle.Fill;
            this.tcTabPgHome.Location = new Point(3, 52);
            this.tcTabPgHome.Name = PayloadLoader.LookupValue(23436);
            this.tcTabPgHome.SelectedIndex = 0;
            this.tcTabPgHome.Size = new Size(732, 442);
            this.tcTabPgHome.TabIndex = 18;
            //
            // tabPageMain
            //
            this.tabPageMain.Controls.Add(this.chkRow6);
            this.tabPageMain.Controls.Add(this.chkRow5);
            this.tabPageMain.Controls.Add(this.lblGroup3);
            this.tabPageMain.Controls.Add(this.lblRow6Caption);
            this.tabPageMain.Controls.Add(this.lblRow5Caption);
            this.tabPageMain.Controls.Add(this.txtRow6);
            this.tabPageMain.Controls.Add(this.txtRow5);
            this.tabPageMain.Controls.Add(this.cbDirectionOption);
            this.tabPageMain.Controls.Add(this.cbWallNumberOption);
            this.tabPageMain.Controls.Add(this.chkWallNumberOption);
            this.tabPageMain.Controls.Add(this.chkDirectionOption);
            this.tabPageMain.Controls.Add(this.imgcbPattern);
            this.tabPageMain.Controls.Add(this.cbbWhitchDirection);
            this.tabPageMain.Controls.Add(this.cbbWhitchWallNumber);
            this.tabPageMain.Controls.Add(this.lblDivision);
            this.tabPageMain.Controls.Add(this.pbxInputFig);
            this.tabPageMain.Controls.Add(this.txtDirectionValue);
            this.tabPageMain.Controls.Add(this.txtWallNumberValue);
            this.tabPageMain.Controls.Add(this.chkDirectionValue);
            this.tabPageMain.Controls.Add(this.chkDirection);
            this.tabPageMain.Controls.Add(this.chkWallNumberValue);
            this.tabPageMain.Controls.Add(this.chkWallNumber);
            this.tabPageMain.Controls.Add(this.lblPicture);
            this.tabPageMain.Controls.Add(this.chkPattern);
            this.tabPageMain.Controls.Add(this.lblPattern);
            this.tabPageMain.Controls.Add(this.chkRow4);
            this.tabPageMain.Controls.Add(this.chkRow3);
            this.tabPageMain.Controls.Add(this.chkRow2);
            this.tabPageMain.Controls.Add(this.chkRow1);
            this.tabPageMain.Controls.Add(this.lblGroup2);
            this.tabPageMain.Controls.Add(this.lblRow4Caption);
            this.tabPageMain.Controls.Add(this.lblRow2Caption);
            this.tabPageMain.Controls.Add(this.lblRow3Caption);
            this.tabPageMain.Controls.Add(this.lblRow1Caption);
            this.tabPageMain.Controls.Add(this.lblGroup1);
            this.tabPageMain.Controls.Add(this.txtRow2);
            this.tabPageMain.Controls.Add(this.txtRow1);
            this.tabPageMain.Controls.Add(this.txtRow4);
            this.tabPageMain.Controls.Add(this.txtRow3);
            this.tabPageMain.Location = new Point(4, 22);
            this.tabPageMain.Name = PayloadLoader.LookupValue(23544);
            this.tabPageMain.Padding = new Padding(3);
            this.tabPageMain.Size = new Size(724, 416);
            this.tabPageMain.TabIndex = 2;
            this.tabPageMain.Text = PayloadLoader.LookupValue(23533);
            this.tabPageMain.UseVisualStyleBackColor = true;
            this.tabPageMain.Click += new EventHandler(this.tabPageMain_Click);
            //
            // chkRow6
            //
            this.structuresExtender.SetAttributeName(this.chkRow6, PayloadLoader.LookupValue(23490));
            this.chkRow6.AutoSize = true;
            this.structuresExtender.SetIsFilter(this.chkRow6, true);
            this.chkRow6.Location = new Point(189, 152);
            this.chkRow6.Name = PayloadLoader.LookupValue(23502);
            this.chkRow6.Size = new Size(15, 14);
            this.chkRow6.TabIndex = 54;
            this.chkRow6.UseVisualStyleBackColor = true;
            //
            // chkRow5
            //
            this.structuresExtender.SetAttributeName(this.chkRow5, PayloadLoader.LookupValue(23355));
            this.chkRow5.AutoSize = true;
            this.structuresExtender.SetIsFilter(this.chkRow5, true);
            this.chkRow5.Location = new Point(189, 128);
            this.chkRow5.Name = PayloadLoader.LookupValue(23333);
            this.chkRow5.Size = new Size(15, 14);
            this.chkRow5.TabIndex = 53;
            this.chkRow5.UseVisualStyleBackColor = true;
            //
            // lblGroup3
            //
            this.lblGroup3.AutoSize = true;
            this.lblGroup3.Location = new Point(23, 128);
            this.lblGroup3.Name = PayloadLoader.LookupValue(23314);
            this.lblGroup3.Size = new Size(67, 13);
            this.lblGroup3.TabIndex = 52;
            this.lblGroup3.Text = PayloadLoader.LookupValue(23322);
            //
            // lblRow6Caption
            //
            this.lblRow6Caption.AutoSize = true;
            this.lblRow6Caption.Location = new Point(111, 152);
            this.lblRow6Caption.Name = PayloadLoader.LookupValue(23302);
            this.lblRow6Caption.Size = new Size(62, 13);
            this.lblRow6Caption.TabIndex = 51;
            this.lblRow6Caption.Text = PayloadLoader.LookupValue(23310);
            //
            // lblRow5Caption
            //
            this.lblRow5Caption.AutoSize = true;
            this.lblRow5Caption.Location = new Point(111, 128);
            this.lblRow5Caption.Name = PayloadLoader.LookupValue(23419);
            this.lblRow5Caption.Size = new Size(65, 13);
            this.lblRow5Caption.TabIndex = 50;
            this.lblRow5Caption.Text = PayloadLoader.LookupValue(23395);
            //
            // txtRow6
            //
            this.structuresExtender.SetAttributeName(this.txtRow6, PayloadLoader.LookupValue(23490));
            this.structuresExtender.SetAttributeTypeName(this.txtRow6, PayloadLoader.LookupValue(23406));
            this.structuresExtender.SetBindPropertyName(this.txtRow6, PayloadLoader.LookupValue(23383));
            this.txtRow6.Location = new Point(210, 149);
            this.txtRow6.Name = PayloadLoader.LookupValue(23386);
            this.txtRow6.Size = new Size(207, 20);
            this.txtRow6.TabIndex = 49;
            //
            // txtRow5
            //
            this.structuresExtender.SetAttributeName(this.txtRow5, PayloadLoader.LookupValue(23355));
            this.structuresExtender.SetAttributeTypeName(this.txtRow5, PayloadLoader.LookupValue(23406));
            this.structuresExtender.SetBindPropertyName(this.txtRow5, PayloadLoader.LookupValue(23383));
            this.txtRow5.Location = new Point(210, 125);
            this.txtRow5.Name = PayloadLoader.LookupValue(23360);
            this.txtRow5.Size = new Size(208, 20);
            this.txtRow5.TabIndex = 48;
            //
            // cbDirectionOption
            //
            this.structuresExtender.SetAttributeName(this.cbDirectionOption, PayloadLoader.LookupValue(23374));
            this.structuresExtender.SetAttributeTypeName(this.cbDirectionOption, PayloadLoader.LookupValue(23231));
            this.structuresExtender.SetBindPropertyName(this.cbDirectionOption, PayloadLoader.LookupValue(23207));
            this.cbDirectionOption.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbDirectionOption.FormattingEnabled = true;
            this.cbDirectionOption.Items.AddRange(new object[] {
                PayloadLoader.LookupValue(23185),
                PayloadLoader.LookupValue(23169)});
            this.cbDirectionOption.Location = new Point(449, 343);
            this.cbDirectionOption.Name = PayloadLoader.LookupValue(23284);
            this.cbDirectionOption.Size = new Size(106, 21);
            this.cbDirectionOption.TabIndex = 47;
            //
            // cbWallNumberOption
            //
            this.structuresExtender.SetAttributeName(this.cbWallNumberOption, PayloadLoader.LookupValue(23266));
            this.structuresExtender.SetAttributeTypeName(this.cbWallNumberOption, PayloadLoader.LookupValue(23231));
            this.structuresExtender.SetBindPropertyName(this.cbWallNumberOption, PayloadLoader.LookupValue(23207));
            this.cbWallNumberOption.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbWallNumberOption.FormattingEnabled = true;
            this.cbWallNumberOption.Items.AddRange(new object[] {
                PayloadLoader.LookupValue(23185),
                PayloadLoader.LookupValue(23169)});
            this.cbWallNumberOption.Location = new Point(560, 263);
            this.cbWallNumberOption.Name = PayloadLoader.LookupValue(23276);
            this.cbWallNumberOption.Size = new Size(108, 21);
            this.cbWallNumberOption.TabIndex = 46;
            //
            // chkWallNumberOption
            //
            this.structuresExtender.SetAttributeName(this.chkWallNumberOption, PayloadLoader.LookupValue(23266));
            this.chkWallNumberOption.AutoSize = true;
            this.structuresExtender.SetIsFilter(this.chkWallNumberOption, true);
            this.chkWallNumberOption.Location = new Point(544, 268);
            this.chkWallNumberOption.Name = PayloadLoader.LookupValue(23258);
            this.chkWallNumberOption.Size = new Size(15, 14);
            this.chkWallNumberOption.TabIndex = 45;
            this.chkWallNumberOption.UseVisualStyleBackColor = true;
            //
            // chkDirectionOption
            //
            this.structuresExtender.SetAttributeName(this.chkDirectionOption, PayloadLoader.LookupValue(23374));
            this.chkDirectionOption.AutoSize = true;
            this.structuresExtender.SetIsFilter(this.chkDirectionOption, true);
            this.chkDirectionOption.Location = new Point(428, 349);
            this.chkDirectionOption.Name = PayloadLoader.LookupValue(23239);
            this.chkDirectionOption.Size = new Size(15, 14);
            this.chkDirectionOption.TabIndex = 44;
            this.chkDirectionOption.UseVisualStyleBackColor = true;
            //
            // imgcbPattern
            //
            this.structuresExtender.SetAttributeName(this.imgcbPattern, PayloadLoader.LookupValue(23244));
            this.structuresExtender.SetAttributeTypeName(this.imgcbPattern, PayloadLoader.LookupValue(23231));
            this.imgcbPattern.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.imgcbPattern.BackColor = Color.Transparent;
            this.imgcbPattern.BackgroundImageLayout = ImageLayout.None;
            this.structuresExtender.SetBindPropertyName(this.imgcbPattern, PayloadLoader.LookupValue(23207));
            this.imgcbPattern.DefaultValue = "";
            this.imgcbPattern.HoverColor = Color.DodgerBlue;
            this.imgcbPattern.ImageList = this.imageListPattern;
            this.imgcbPattern.Location = new Point(171, 349);
            this.imgcbPattern.MaximumSize = new Size(201, 56);
            this.imgcbPattern.MinimumSize = new Size(221, 62);
            this.imgcbPattern.Name = PayloadLoader.LookupValue(23102);
            this.imgcbPattern.SelectedIndex = 0;
            this.imgcbPattern.SelectedItem = resources.GetObject(PayloadLoader.LookupValue(23059));
            this.imgcbPattern.Size = new Size(221, 62);
            this.imgcbPattern.TabIndex = 43;
            this.imgcbPattern.ToolTipText = "";
            //
            // imageListPattern
            //
            this.imageListPattern.ImageStream = (ImageListStreamer)resources.GetObject(PayloadLoader.LookupValue(23155));
            this.imageListPattern.TransparentColor = Color.Transparent;
            this.imageListPattern.Images.SetKeyName(0, PayloadLoader.LookupValue(23121));
            this.imageListPattern.Images.SetKeyName(1, PayloadLoader.LookupValue(23113));
            this.imageListPattern.Images.SetKeyName(2, PayloadLoader.LookupValue(23972));
            //
            // cbbWhitchDirection
            //
            this.structuresExtender.SetAttributeName(this.cbbWhitchDirection, PayloadLoader.LookupValue(23937));
            this.structuresExtender.SetAttributeTypeName(this.cbbWhitchDirection, PayloadLoader.LookupValue(23231));
            this.cbbWhitchDirection.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.cbbWhitchDirection.BackColor = Color.Transparent;
            this.cbbWhitchDirection.BackgroundImageLayout = ImageLayout.None;
            this.structuresExtender.SetBindPropertyName(this.cbbWhitchDirection, PayloadLoader.LookupValue(23207));
            this.cbbWhitchDirection.DefaultValue = "";
            this.cbbWhitchDirection.HoverColor = Color.DodgerBlue;
            this.cbbWhitchDirection.ImageList = this.imageListDivision;
            this.cbbWhitchDirection.Location = new Point(425, 306);
            this.cbbWhitchDirection.MaximumSize = new Size(30, 25);
            this.cbbWhitchDirection.MinimumSize = new Size(50, 31);
            this.cbbWhitchDirection.Name = PayloadLoader.LookupValue(24050);
            this.cbbWhitchDirection.SelectedIndex = 0;
            this.cbbWhitchDirection.SelectedItem = resources.GetObject(PayloadLoader.LookupValue(24039));
            this.cbbWhitchDirection.Size = new Size(50, 31);
            this.cbbWhitchDirection.TabIndex = 42;
            this.cbbWhitchDirection.ToolTipText = "";
            this.cbbWhitchDirection.ImageListComboBoxSelectedIndexChanged += new EventHandler(this.cbbWhitchDirection_SelectedIndexChanged);
            //
            // imageListDivision
            //
            this.imageListDivision.ImageStream = (ImageListStreamer)resources.GetObject(PayloadLoader.LookupValue(24007));
            this.imageListDivision.TransparentColor = Color.Transparent;
            this.imageListDivision.Images.SetKeyName(0, PayloadLoader.LookupValue(23841));
            this.imageListDivision.Images.SetKeyName(1, PayloadLoader.LookupValue(23833));
            this.imageListDivision.Images.SetKeyName(2, PayloadLoader.LookupValue(23920));
            //
            // cbbWhitchWallNumber
            //
            this.structuresExtender.SetAttributeName(this.cbbWhitchWallNumber, PayloadLoader.LookupValue(23917));
            this.structuresExtender.SetAttributeTypeName(this.cbbWhitchWallNumber, PayloadLoader.LookupValue(23231));
            this.cbbWhitchWallNumber.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.cbbWhitchWallNumber.BackColor = Color.Transparent;
            this.cbbWhitchWallNumber.BackgroundImageLayout = ImageLayout.None;
            this.structuresExtender.SetBindPropertyName(this.cbbWhitchWallNumber, PayloadLoader.LookupValue(23207));
            this.cbbWhitchWallNumber.DefaultValue = "";
            this.cbbWhitchWallNumber.HoverColor = Color.DodgerBlue;
            this.cbbWhitchWallNumber.ImageList = this.imageListDivision;
            this.cbbWhitchWallNumber.Location = new Point(541, 226);
            this.cbbWhitchWallNumber.MaximumSize = new Size(30, 25);
            this.cbbWhitchWallNumber.MinimumSize = new Size(50, 31);
            this.cbbWhitchWallNumber.Name = PayloadLoader.LookupValue(23903);
            this.cbbWhitchWallNumber.SelectedIndex = 0;
            this.cbbWhitchWallNumber.SelectedItem = resources.GetObject(PayloadLoader.LookupValue(23884));
            this.cbbWhitchWallNumber.Size = new Size(50, 31);
            this.cbbWhitchWallNumber.TabIndex = 41;
            this.cbbWhitchWallNumber.ToolTipText = "";
            this.cbbWhitchWallNumber.ImageListComboBoxSelectedIndexChanged += new EventHandler(this.cbbWhitchWallNumber_SelectedIndexChanged);
            //
            // lblDivision
            //
            this.lblDivision.AutoSize = true;
            this.lblDivision.Location = new Point(19, 202);
            this.lblDivision.Name = PayloadLoader.LookupValue(23724);
            this.lblDivision.Size = new Size(116, 13);
            this.lblDivision.TabIndex = 40;
            this.lblDivision.Text = PayloadLoader.LookupValue(23700);
            //
            // pbxInputFig
            //
            this.pbxInputFig.Image = (Image)resources.GetObject(PayloadLoader.LookupValue(23795));
            this.pbxInputFig.Location = new Point(169, 192);
            this.pbxInputFig.Name = PayloadLoader.LookupValue(23777);
            this.pbxInputFig.Size = new Size(354, 108);
            this.pbxInputFig.TabIndex = 39;
            this.pbxInputFig.TabStop = false;
            //
            // txtDirectionValue
            //
            this.structuresExtender.SetAttributeName(this.txtDirectionValue, PayloadLoader.LookupValue(23789));
            this.structuresExtender.SetAttributeTypeName(this.txtDirectionValue, PayloadLoader.LookupValue(23775));
            this.txtDirectionValue.Location = new Point(505, 312);
            this.txtDirectionValue.Name = PayloadLoader.LookupValue(23750);
            this.txtDirectionValue.Size = new Size(50, 20);
            this.txtDirectionValue.TabIndex = 38;
            //
            // txtWallNumberValue
            //
            this.structuresExtender.SetAttributeName(this.txtWallNumberValue, PayloadLoader.LookupValue(23756));
            this.structuresExtender.SetAttributeTypeName(this.txtWallNumberValue, PayloadLoader.LookupValue(23775));
            this.txtWallNumberValue.Location = new Point(618, 233);
            this.txtWallNumberValue.Name = PayloadLoader.LookupValue(23615);
            this.txtWallNumberValue.Size = new Size(50, 20);
            this.txtWallNumberValue.TabIndex = 37;
            //
            // chkDirectionValue
            //
            this.structuresExtender.SetAttributeName(this.chkDirectionValue, PayloadLoader.LookupValue(23789));
            this.chkDirectionValue.AutoSize = true;
            this.structuresExtender.SetIsFilter(this.chkDirectionValue, true);
            this.chkDirectionValue.Location = new Point(484, 315);
            this.chkDirectionValue.Name = PayloadLoader.LookupValue(23589);
            this.chkDirectionValue.Size = new Size(15, 14);
            this.chkDirectionValue.TabIndex = 36;
            this.chkDirectionValue.UseVisualStyleBackColor = true;
            //
            // chkDirection
            //
            this.structuresExtender.SetAttributeName(this.chkDirection, PayloadLoader.LookupValue(23937));
            this.chkDirection.AutoSize = true;
            this.structuresExtender.SetIsFilter(this.chkDirection, true);
            this.chkDirection.Location = new Point(404, 315);
            this.chkDirection.Name = PayloadLoader.LookupValue(23570);
            this.chkDirection.Size = new Size(15, 14);
            this.chkDirection.TabIndex = 34;
            this.chkDirection.UseVisualStyleBackColor = true;
            //
            // chkWallNumberValue
            //
            this.structuresExtender.SetAttributeName(this.chkWallNumberValue, PayloadLoader.LookupValue(23756));
            this.chkWallNumberValue.AutoSize = true;
            this.structuresExtender.SetIsFilter(this.chkWallNumberValue, true);
            this.chkWallNumberValue.Location = new Point(597, 236);
            this.chkWallNumberValue.Name = PayloadLoader.LookupValue(23583);
            this.chkWallNumberValue.Size = new Size(15, 14);
            this.chkWallNumberValue.TabIndex = 32;
            this.chkWallNumberValue.UseVisualStyleBackColor = true;
            //
            // chkWallNumber
            //
            this.structuresExtender.SetAttributeName(this.chkWallNumber, PayloadLoader.LookupValue(23917));
            this.chkWallNumber.AutoSize = true;
            this.structuresExtender.SetIsFilter(this.chkWallNumber, true);
            this.chkWallNumber.Location = new Point(525, 236);
            this.chkWallNumber.Name = PayloadLoader.LookupValue(23556);
            this.chkWallNumber.Size = new Size(15, 14);
            this.chkWallNumber.TabIndex = 31;
            this.chkWallNumber.UseVisualStyleBackColor = true;
            //
            // lblPicture
            //
            this.lblPicture.AutoSize = true;
            this.lblPicture.Location = new Point(244, 176);
            this.lblPicture.Name = PayloadLoader.LookupValue(23665);
            this.lblPicture.Size = new Size(83, 13);
            this.lblPicture.TabIndex = 30;
            this.lblPicture.Text = PayloadLoader.LookupValue(23673);
            this.lblPicture.Click += new EventHandler(this.lblPicture_Click);
            //
            // chkPattern
            //
            this.structuresExtender.SetAttributeName(this.chkPattern, PayloadLoader.LookupValue(23244));
            this.chkPattern.AutoSize = true;
            this.structuresExtender.SetIsFilter(this.chkPattern, true);
            this.chkPattern.Location = new Point(150, 372);
            this.chkPattern.Name = PayloadLoader.LookupValue(23662);
            this.chkPattern.Size = new Size(15, 14);
            this.chkPattern.TabIndex = 28;
            this.chkPattern.UseVisualStyleBackColor = true;
            //
            // lblPattern
            //
            this.lblPattern.AutoSize = true;
            this.lblPattern.Location = new Point(19, 372);
            this.lblPattern.Name = PayloadLoader.LookupValue(23643);
            this.lblPattern.Size = new Size(117, 13);
            this.lblPattern.TabIndex = 27;
            this.lblPattern.Text = PayloadLoader.LookupValue(23619);
            //
            // chkRow4
            //
            this.structuresExtender.SetAttributeName(this.chkRow4, PayloadLoader.LookupValue(24505));
            this.chkRow4.AutoSize = true;
            this.structuresExtender.SetIsFilter(this.chkRow4, true);
            this.chkRow4.Location = new Point(190, 101);
            this.chkRow4.Name = PayloadLoader.LookupValue(24485);
            this.chkRow4.Size = new Size(15, 14);
            this.chkRow4.TabIndex = 26;
            this.chkRow4.UseVisualStyleBackColor = true;
            //
            // chkRow3
            //
            this.structuresExtender.SetAttributeName(this.chkRow3, PayloadLoader.LookupValue(24466));
            this.chkRow3.AutoSize = true;
            this.structuresExtender.SetIsFilter(this.chkRow3, true);
            this.chkRow3.Location = new Point(190, 77);
            this.chkRow3.Name = PayloadLoader.LookupValue(24476);
            this.chkRow3.Size = new Size(15, 14);
            this.chkRow3.TabIndex = 25;
            this.chkRow3.UseVisualStyleBackColor = true;
            //
            // chkRow2
            //
            this.structuresExtender.SetAttributeName(this.chkRow2, PayloadLoader.LookupValue(24458));
            this.chkRow2.AutoSize = true;
            this.structuresExtender.SetIsFilter(this.chkRow2, true);
            this.chkRow2.Location = new Point(190, 46);
            this.chkRow2.Name = PayloadLoader.LookupValue(24567);
            this.chkRow2.Size = new Size(15, 14);
            this.chkRow2.TabIndex = 24;
            this.chkRow2.UseVisualStyleBackColor = true;
            //
            // chkRow1
            //
            this.structuresExtender.SetAttributeName(this.chkRow1, PayloadLoader.LookupValue(24573));
            this.chkRow1.AutoSize = true;
            this.structuresExtender.SetIsFilter(this.chkRow1, true);
            this.chkRow1.Location = new Point(190, 22);
            this.chkRow1.Name = PayloadLoader.LookupValue(24552);
            this.chkRow1.Size = new Size(15, 14);
            this.chkRow1.TabIndex = 23;
            this.chkRow1.UseVisualStyleBackColor = true;
            //
            // lblGroup2
            //
            this.lblGroup2.AutoSize = true;
            this.lblGroup2.Location = new Point(24, 77);
            this.lblGroup2.Name = PayloadLoader.LookupValue(24534);
            this.lblGroup2.Size = new Size(88, 13);
            this.lblGroup2.TabIndex = 22;
            this.lblGroup2.Text = PayloadLoader.LookupValue(24542);
            //
            // lblRow4Caption
            //
            this.lblRow4Caption.AutoSize = true;
            this.lblRow4Caption.Location = new Point(112, 101);
            this.lblRow4Caption.Name = PayloadLoader.LookupValue(24370);
            this.lblRow4Caption.Size = new Size(62, 13);
            this.lblRow4Caption.TabIndex = 21;
            this.lblRow4Caption.Text = PayloadLoader.LookupValue(23310);
            //
            // lblRow2Caption
            //
            this.lblRow2Caption.AutoSize = true;
            this.lblRow2Caption.Location = new Point(112, 46);
            this.lblRow2Caption.Name = PayloadLoader.LookupValue(24378);
            this.lblRow2Caption.Size = new Size(62, 13);
            this.lblRow2Caption.TabIndex = 20;
            this.lblRow2Caption.Text = PayloadLoader.LookupValue(23310);
            //
            // lblRow3Caption
            //
            this.lblRow3Caption.AutoSize = true;
            this.lblRow3Caption.Location = new Point(112, 77);
            this.lblRow3Caption.Name = PayloadLoader.LookupValue(24354);
            this.lblRow3Caption.Size = new Size(65, 13);
            this.lblRow3Caption.TabIndex = 19;
            this.lblRow3Caption.Text = PayloadLoader.LookupValue(23395);
            //
            // lblRow1Caption
            //
            this.lblRow1Caption.AutoSize = true;
            this.lblRow1Caption.Location = new Point(112, 22);
            this.lblRow1Caption.Name = PayloadLoader.LookupValue(24362);
            this.lblRow1Caption.Size = new Size(65, 13);
            this.lblRow1Caption.TabIndex = 18;
            this.lblRow1Caption.Text = PayloadLoader.LookupValue(23395);
            //
            // lblGroup1
            //
            this.lblGroup1.AutoSize = true;
            this.lblGroup1.Location = new Point(24, 22);
            this.lblGroup1.Name = PayloadLoader.LookupValue(24338);
            this.lblGroup1.Size = new Size(61, 13);
            this.lblGroup1.TabIndex = 17;
            this.lblGroup1.Text = PayloadLoader.LookupValue(24346);
            //
            // txtRow2
            //
            this.structuresExtender.SetAttributeName(this.txtRow2, PayloadLoader.LookupValue(24458));
            this.structuresExtender.SetAttributeTypeName(this.txtRow2, PayloadLoader.LookupValue(23406));
            this.structuresExtender.SetBindPropertyName(this.txtRow2, PayloadLoader.LookupValue(23383));
            this.txtRow2.Location = new Point(211, 43);
            this.txtRow2.Name = PayloadLoader.LookupValue(24327);
            this.txtRow2.Size = new Size(207, 20);
            this.txtRow2.TabIndex = 4;
            //
            // txtRow1
            //
            this.structuresExtender.SetAttributeName(this.txtRow1, PayloadLoader.LookupValue(24573));
            this.structuresExtender.SetAttributeTypeName(this.txtRow1, PayloadLoader.LookupValue(23406));
            this.structuresExtender.SetBindPropertyName(this.txtRow1, PayloadLoader.LookupValue(23383));
            this.txtRow1.Location = new Point(211, 19);
            this.txtRow1.Name = PayloadLoader.LookupValue(24334);
            this.txtRow1.Size = new Size(208, 20);
            this.txtRow1.TabIndex = 2;
            //
            // txtRow4
            //
            this.structuresExtender.SetAttributeName(this.txtRow4, PayloadLoader.LookupValue(24505));
            this.structuresExtender.SetAttributeTypeName(this.txtRow4, PayloadLoader.LookupValue(23406));
            this.structuresExtender.SetBindPropertyName(this.txtRow4, PayloadLoader.LookupValue(23383));
            this.txtRow4.Location = new Point(211, 98);
            this.txtRow4.Name = PayloadLoader.LookupValue(24437);
            this.txtRow4.Size = new Size(207, 20);
            this.txtRow4.TabIndex = 8;
            //
            // txtRow3
            //
            this.structuresExtender.SetAttributeName(this.txtRow3, PayloadLoader.LookupValue(24466));
            this.structuresExtender.SetAttributeTypeName(this.txtRow3, PayloadLoader.LookupValue(23406));
            this.structuresExtender.SetBindPropertyName(this.txtRow3, PayloadLoader.LookupValue(23383));
            this.txtRow3.Location = new Point(211, 74);
            this.txtRow3.Name = PayloadLoader.LookupValue(24444);
            this.txtRow3.Size = new Size(208, 20);
            this.txtRow3.TabIndex = 6;
            //
            // tabPageAttributes
            //
            this.tabPageAttributes.Controls.Add(this.chkSetting4);
            this.tabPageAttributes.Controls.Add(this.cbSetting4);
            this.tabPageAttributes.Controls.Add(this.grpAttributes3);
            this.tabPageAttributes.Controls.Add(this.txtValue3);
            this.tabPageAttributes.Controls.Add(this.txtValue2);
            this.tabPageAttributes.Controls.Add(this.txtValue1);
            this.tabPageAttributes.Controls.Add(this.chkValue3);
            this.tabPageAttributes.Controls.Add(this.chkValue2);
            this.tabPageAttributes.Controls.Add(this.chkValue1);
            this.tabPageAttributes.Controls.Add(this.cbSetting1);
            this.tabPageAttributes.Controls.Add(this.chkSetting1);
            this.tabPageAttributes.Controls.Add(this.cbSetting3);
            this.tabPageAttributes.Controls.Add(this.chkSetting3);
            this.tabPageAttributes.Controls.Add(this.cbSetting2);
            this.tabPageAttributes.Controls.Add(this.chkSetting2);
            this.tabPageAttributes.Controls.Add(this.grpAttributes2);
            this.tabPageAttributes.Controls.Add(this.grpAttributes1);
            this.tabPageAttributes.Location = new Point(4, 22);
            this.tabPageAttributes.Name = PayloadLoader.LookupValue(24427);
            this.tabPageAttributes.Size = new Size(724, 416);
            this.tabPageAttributes.TabIndex = 4;
            this.tabPageAttributes.Text = PayloadLoader.LookupValue(24415);
            this.tabPageAttributes.UseVisualStyleBackColor = true;
            this.tabPageAttributes.Click += new EventHandler(this.tabPageAttributes_Click);
            //
            // chkSetting4
            //
            this.structuresExtender.SetAttributeName(this.chkSetting4, PayloadLoader.LookupValue(24243));
            this.chkSetting4.AutoSize = true;
            this.chkSetting4.Checked = true;
            this.chkSetting4.CheckState = CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.chkSetting4, true);
            this.chkSetting4.Location = new Point(14, 336);
            this.chkSetting4.Name = PayloadLoader.LookupValue(24226);
            this.chkSetting4.Size = new Size(234, 17);
            this.chkSetting4.TabIndex = 19;
            this.chkSetting4.Text = PayloadLoader.LookupValue(24239);
            this.chkSetting4.UseVisualStyleBackColor = true;
            //
            // cbSetting4
            //
            this.structuresExtender.SetAttributeName(this.cbSetting4, PayloadLoader.LookupValue(24243));
            this.structuresExtender.SetAttributeTypeName(this.cbSetting4, PayloadLoader.LookupValue(23231));
            this.structuresExtender.SetBindPropertyName(this.cbSetting4, PayloadLoader.LookupValue(23207));
            this.cbSetting4.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbSetting4.FormattingEnabled = true;
            this.cbSetting4.Items.AddRange(new object[] {
                PayloadLoader.LookupValue(24304),
                PayloadLoader.LookupValue(24291),
                PayloadLoader.LookupValue(24299)});
            this.cbSetting4.Location = new Point(268, 334);
            this.cbSetting4.Name = PayloadLoader.LookupValue(24303);
            this.cbSetting4.Size = new Size(120, 21);
            this.cbSetting4.TabIndex = 17;
            //
            // grpAttributes3
            //
            this.grpAttributes3.Controls.Add(this.txtGroup3Field5);
            this.grpAttributes3.Controls.Add(this.chkGroup3Field5);
            this.grpAttributes3.Controls.Add(this.txtGroup3Field6);
            this.grpAttributes3.Controls.Add(this.chkGroup3Field6);
            this.grpAttributes3.Controls.Add(this.txtGroup3Field4);
            this.grpAttributes3.Controls.Add(this.txtGroup3Field3);
            this.grpAttributes3.Controls.Add(this.txtGroup3Field2);
            this.grpAttributes3.Controls.Add(this.txtGroup3Field1);
            this.grpAttributes3.Controls.Add(this.chkGroup3Field4);
            this.grpAttributes3.Controls.Add(this.chkGroup3Field3);
            this.grpAttributes3.Controls.Add(this.chkGroup3Field2);
            this.grpAttributes3.Controls.Add(this.chkGroup3Field1);
            this.grpAttributes3.Location = new Point(486, 14);
            this.grpAttributes3.Name = PayloadLoader.LookupValue(24277);
            this.grpAttributes3.Size = new Size(230, 185);
            this.grpAttributes3.TabIndex = 15;
            this.grpAttributes3.TabStop = false;
            this.grpAttributes3.Text = PayloadLoader.LookupValue(23322);
            //
            // txtGroup3Field5
            //
            this.structuresExtender.SetAttributeName(this.txtGroup3Field5, PayloadLoader.LookupValue(24259));
            this.structuresExtender.SetAttributeTypeName(this.txtGroup3Field5, PayloadLoader.LookupValue(23406));
            this.structuresExtender.SetBindPropertyName(this.txtGroup3Field5, PayloadLoader.LookupValue(23383));
            this.txtGroup3Field5.Location = new Point(140, 121);
            this.txtGroup3Field5.Name = PayloadLoader.LookupValue(24114);
            this.txtGroup3Field5.Size = new Size(80, 20);
            this.txtGroup3Field5.TabIndex = 10;
            //
            // chkGroup3Field5
            //
            this.structuresExtender.SetAttributeName(this.chkGroup3Field5, PayloadLoader.LookupValue(24259));
            this.chkGroup3Field5.AutoSize = true;
            this.chkGroup3Field5.Checked = true;
            this.chkGroup3Field5.CheckState = CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.chkGroup3Field5, true);
            this.chkGroup3Field5.Location = new Point(16, 121);
            this.chkGroup3Field5.Name = PayloadLoader.LookupValue(24120);
            this.chkGroup3Field5.Size = new Size(96, 17);
            this.chkGroup3Field5.TabIndex = 9;
            this.chkGroup3Field5.Text = PayloadLoader.LookupValue(24101);
            this.chkGroup3Field5.UseVisualStyleBackColor = true;
            //
            // txtGroup3Field6
            //
            this.structuresExtender.SetAttributeName(this.txtGroup3Field6, PayloadLoader.LookupValue(24085));
            this.structuresExtender.SetAttributeTypeName(this.txtGroup3Field6, PayloadLoader.LookupValue(23231));
            this.txtGroup3Field6.Location = new Point(140, 144);
            this.txtGroup3Field6.Name = PayloadLoader.LookupValue(24068);
            this.txtGroup3Field6.Size = new Size(80, 20);
            this.txtGroup3Field6.TabIndex = 12;
            //
            // chkGroup3Field6
            //
            this.structuresExtender.SetAttributeName(this.chkGroup3Field6, PayloadLoader.LookupValue(24085));
            this.chkGroup3Field6.AutoSize = true;
            this.chkGroup3Field6.Checked = true;
            this.chkGroup3Field6.CheckState = CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.chkGroup3Field6, true);
            this.chkGroup3Field6.Location = new Point(16, 144);
            this.chkGroup3Field6.Name = PayloadLoader.LookupValue(24178);
            this.chkGroup3Field6.Size = new Size(110, 17);
            this.chkGroup3Field6.TabIndex = 11;
            this.chkGroup3Field6.Text = PayloadLoader.LookupValue(24191);
            this.chkGroup3Field6.UseVisualStyleBackColor = true;
            //
            // txtGroup3Field4
            //
            this.structuresExtender.SetAttributeName(this.txtGroup3Field4, PayloadLoader.LookupValue(24173));
            this.structuresExtender.SetAttributeTypeName(this.txtGroup3Field4, PayloadLoader.LookupValue(23231));
            this.txtGroup3Field4.Location = new Point(140, 98);
            this.txtGroup3Field4.Name = PayloadLoader.LookupValue(24156);
            this.txtGroup3Field4.Size = new Size(80, 20);
            this.txtGroup3Field4.TabIndex = 8;
            //
            // txtGroup3Field3
            //
            this.structuresExtender.SetAttributeName(this.txtGroup3Field3, PayloadLoader.LookupValue(24138));
            this.structuresExtender.SetAttributeTypeName(this.txtGroup3Field3, PayloadLoader.LookupValue(23406));
            this.structuresExtender.SetBindPropertyName(this.txtGroup3Field3, PayloadLoader.LookupValue(23383));
            this.txtGroup3Field3.Location = new Point(140, 72);
            this.txtGroup3Field3.Name = PayloadLoader.LookupValue(20920);
            this.txtGroup3Field3.Size = new Size(80, 20);
            this.txtGroup3Field3.TabIndex = 6;
            //
            // txtGroup3Field2
            //
            this.structuresExtender.SetAttributeName(this.txtGroup3Field2, PayloadLoader.LookupValue(20902));
            this.structuresExtender.SetAttributeTypeName(this.txtGroup3Field2, PayloadLoader.LookupValue(23406));
            this.structuresExtender.SetBindPropertyName(this.txtGroup3Field2, PayloadLoader.LookupValue(23383));
            this.txtGroup3Field2.Location = new Point(140, 46);
            this.txtGroup3Field2.Name = PayloadLoader.LookupValue(20883);
            this.txtGroup3Field2.Size = new Size(80, 20);
            this.txtGroup3Field2.TabIndex = 4;
            //
            // txtGroup3Field1
            //
            this.structuresExtender.SetAttributeName(this.txtGroup3Field1, PayloadLoader.LookupValue(20889));
            this.structuresExtender.SetAttributeTypeName(this.txtGroup3Field1, PayloadLoader.LookupValue(23231));
            this.txtGroup3Field1.Location = new Point(140, 20);
            this.txtGroup3Field1.Name = PayloadLoader.LookupValue(20869);
            this.txtGroup3Field1.Size = new Size(80, 20);
            this.txtGroup3Field1.TabIndex = 2;
            //
            // chkGroup3Field4
            //
            this.structuresExtender.SetAttributeName(this.chkGroup3Field4, PayloadLoader.LookupValue(24173));
            this.chkGroup3Field4.AutoSize = true;
            this.chkGroup3Field4.Checked = true;
            this.chkGroup3Field4.CheckState = CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.chkGroup3Field4, true);
            this.chkGroup3Field4.Location = new Point(16, 98);
            this.chkGroup3Field4.Name = PayloadLoader.LookupValue(20979);
            this.chkGroup3Field4.Size = new Size(112, 17);
            this.chkGroup3Field4.TabIndex = 7;
            this.chkGroup3Field4.Text = PayloadLoader.LookupValue(20984);
            this.chkGroup3Field4.UseVisualStyleBackColor = true;
            //
            // chkGroup3Field3
            //
            this.structuresExtender.SetAttributeName(this.chkGroup3Field3, PayloadLoader.LookupValue(24138));
            this.chkGroup3Field3.AutoSize = true;
            this.chkGroup3Field3.Checked = true;
            this.chkGroup3Field3.CheckState = CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.chkGroup3Field3, true);
            this.chkGroup3Field3.Location = new Point(16, 72);
            this.chkGroup3Field3.Name = PayloadLoader.LookupValue(20973);
            this.chkGroup3Field3.Size = new Size(98, 17);
            this.chkGroup3Field3.TabIndex = 5;
            this.chkGroup3Field3.Text = PayloadLoader.LookupValue(20954);
            this.chkGroup3Field3.UseVisualStyleBackColor = true;
            //
            // chkGroup3Field2
            //
            this.structuresExtender.SetAttributeName(this.chkGroup3Field2, PayloadLoader.LookupValue(20902));
            this.chkGroup3Field2.AutoSize = true;
            this.chkGroup3Field2.Checked = true;
            this.chkGroup3Field2.CheckState = CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.chkGroup3Field2, true);
            this.chkGroup3Field2.Location = new Point(16, 46);
            this.chkGroup3Field2.Name = PayloadLoader.LookupValue(20937);
            this.chkGroup3Field2.Size = new Size(76, 17);
            this.chkGroup3Field2.TabIndex = 3;
            this.chkGroup3Field2.Text = PayloadLoader.LookupValue(20790);
            this.chkGroup3Field2.UseVisualStyleBackColor = true;
            //
            // chkGroup3Field1
            //
            this.structuresExtender.SetAttributeName(this.chkGroup3Field1, PayloadLoader.LookupValue(20889));
            this.chkGroup3Field1.AutoSize = true;
            this.chkGroup3Field1.Checked = true;
            this.chkGroup3Field1.CheckState = CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.chkGroup3Field1, true);
            this.chkGroup3Field1.Location = new Point(16, 20);
            this.chkGroup3Field1.Name = PayloadLoader.LookupValue(20796);
            this.chkGroup3Field1.Size = new Size(73, 17);
            this.chkGroup3Field1.TabIndex = 1;
            this.chkGroup3Field1.Text = PayloadLoader.LookupValue(20777);
            this.chkGroup3Field1.UseVisualStyleBackColor = true;
            //
            // txtValue3
            //
            this.structuresExtender.SetAttributeName(this.txtValue3, PayloadLoader.LookupValue(20758));
            this.structuresExtender.SetAttributeTypeName(this.txtValue3, PayloadLoader.LookupValue(23775));
            this.txtValue3.Location = new Point(584, 329);
            this.txtValue3.Name = PayloadLoader.LookupValue(20765);
            this.txtValue3.Size = new Size(61, 20);
            this.txtValue3.TabIndex = 14;
            //
            // txtValue2
            //
            this.structuresExtender.SetAttributeName(this.txtValue2, PayloadLoader.LookupValue(20747));
            this.structuresExtender.SetAttributeTypeName(this.txtValue2, PayloadLoader.LookupValue(23775));
            this.txtValue2.Location = new Point(584, 293);
            this.txtValue2.Name = PayloadLoader.LookupValue(20850);
            this.txtValue2.Size = new Size(61, 20);
            this.txtValue2.TabIndex = 10;
            //
            // txtValue1
            //
            this.structuresExtender.SetAttributeName(this.txtValue1, PayloadLoader.LookupValue(20856));
            this.structuresExtender.SetAttributeTypeName(this.txtValue1, PayloadLoader.LookupValue(23775));
            this.txtValue1.Location = new Point(584, 264);
            this.txtValue1.Name = PayloadLoader.LookupValue(20839);
            this.txtValue1.Size = new Size(61, 20);
            this.txtValue1.TabIndex = 6;
            //
            // chkValue3
            //
            this.structuresExtender.SetAttributeName(this.chkValue3, PayloadLoader.LookupValue(20758));
            this.chkValue3.AutoSize = true;
            this.chkValue3.Checked = true;
            this.chkValue3.CheckState = CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.chkValue3, true);
            this.chkValue3.Location = new Point(489, 329);
            this.chkValue3.Name = PayloadLoader.LookupValue(20845);
            this.chkValue3.Size = new Size(89, 17);
            this.chkValue3.TabIndex = 13;
            this.chkValue3.Text = PayloadLoader.LookupValue(20826);
            this.chkValue3.UseVisualStyleBackColor = true;
            //
            // chkValue2
            //
            this.structuresExtender.SetAttributeName(this.chkValue2, PayloadLoader.LookupValue(20747));
            this.chkValue2.AutoSize = true;
            this.chkValue2.Checked = true;
            this.chkValue2.CheckState = CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.chkValue2, true);
            this.chkValue2.Location = new Point(489, 295);
            this.chkValue2.Name = PayloadLoader.LookupValue(20804);
            this.chkValue2.Size = new Size(89, 17);
            this.chkValue2.TabIndex = 9;
            this.chkValue2.Text = PayloadLoader.LookupValue(20657);
            this.chkValue2.UseVisualStyleBackColor = true;
            //
            // chkValue1
            //
            this.structuresExtender.SetAttributeName(this.chkValue1, PayloadLoader.LookupValue(20856));
            this.chkValue1.AutoSize = true;
            this.chkValue1.Checked = true;
            this.chkValue1.CheckState = CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.chkValue1, true);
            this.chkValue1.Location = new Point(489, 266);
            this.chkValue1.Name = PayloadLoader.LookupValue(20643);
            this.chkValue1.Size = new Size(89, 17);
            this.chkValue1.TabIndex = 5;
            this.chkValue1.Text = PayloadLoader.LookupValue(20648);
            this.chkValue1.UseVisualStyleBackColor = true;
            //
            // cbSetting1
            //
            this.structuresExtender.SetAttributeName(this.cbSetting1, PayloadLoader.LookupValue(20634));
            this.structuresExtender.SetAttributeTypeName(this.cbSetting1, PayloadLoader.LookupValue(23231));
            this.structuresExtender.SetBindPropertyName(this.cbSetting1, PayloadLoader.LookupValue(23207));
            this.cbSetting1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbSetting1.FormattingEnabled = true;
            this.cbSetting1.Items.AddRange(new object[] {
                PayloadLoader.LookupValue(20619),
                PayloadLoader.LookupValue(20725)});
            this.cbSetting1.Location = new Point(268, 226);
            this.cbSetting1.Name = PayloadLoader.LookupValue(20709);
            this.cbSetting1.Size = new Size(120, 21);
            this.cbSetting1.TabIndex = 4;
            //
            // chkSetting1
            //
            this.structuresExtender.SetAttributeName(this.chkSetting1, PayloadLoader.LookupValue(20634));
            this.chkSetting1.AutoSize = true;
            this.chkSetting1.Checked = true;
            this.chkSetting1.CheckState = CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.chkSetting1, true);
            this.chkSetting1.Location = new Point(14, 230);
            this.chkSetting1.Name = PayloadLoader.LookupValue(20691);
            this.chkSetting1.Size = new Size(124, 17);
            this.chkSetting1.TabIndex = 3;
            this.chkSetting1.Text = PayloadLoader.LookupValue(20696);
            this.chkSetting1.UseVisualStyleBackColor = true;
            //
            // cbSetting3
            //
            this.structuresExtender.SetAttributeName(this.cbSetting3, PayloadLoader.LookupValue(20684));
            this.structuresExtender.SetAttributeTypeName(this.cbSetting3, PayloadLoader.LookupValue(23231));
            this.structuresExtender.SetBindPropertyName(this.cbSetting3, PayloadLoader.LookupValue(23207));
            this.cbSetting3.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbSetting3.FormattingEnabled = true;
            this.cbSetting3.Items.AddRange(new object[] {
                PayloadLoader.LookupValue(24299),
                PayloadLoader.LookupValue(20540),
                PayloadLoader.LookupValue(24291),
                PayloadLoader.LookupValue(24304)});
            this.cbSetting3.Location = new Point(268, 298);
            this.cbSetting3.Name = PayloadLoader.LookupValue(20522);
            this.cbSetting3.Size = new Size(120, 21);
            this.cbSetting3.TabIndex = 12;
            //
            // chkSetting3
            //
            this.structuresExtender.SetAttributeName(this.chkSetting3, PayloadLoader.LookupValue(20684));
            this.chkSetting3.AutoSize = true;
            this.chkSetting3.Checked = true;
            this.chkSetting3.CheckState = CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.chkSetting3, true);
            this.chkSetting3.Location = new Point(14, 300);
            this.chkSetting3.Name = PayloadLoader.LookupValue(20496);
            this.chkSetting3.Size = new Size(184, 17);
            this.chkSetting3.TabIndex = 11;
            this.chkSetting3.Text = PayloadLoader.LookupValue(20509);
            this.chkSetting3.UseVisualStyleBackColor = true;
            //
            // cbSetting2
            //
            this.structuresExtender.SetAttributeName(this.cbSetting2, PayloadLoader.LookupValue(20601));
            this.structuresExtender.SetAttributeTypeName(this.cbSetting2, PayloadLoader.LookupValue(23231));
            this.structuresExtender.SetBindPropertyName(this.cbSetting2, PayloadLoader.LookupValue(23207));
            this.cbSetting2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbSetting2.FormattingEnabled = true;
            this.cbSetting2.Items.AddRange(new object[] {
                PayloadLoader.LookupValue(24299),
                PayloadLoader.LookupValue(20540),
                PayloadLoader.LookupValue(24291),
                PayloadLoader.LookupValue(24304)});
            this.cbSetting2.Location = new Point(268, 266);
            this.cbSetting2.Name = PayloadLoader.LookupValue(20585);
            this.cbSetting2.Size = new Size(120, 21);
            this.cbSetting2.TabIndex = 8;
            //
            // chkSetting2
            //
            this.structuresExtender.SetAttributeName(this.chkSetting2, PayloadLoader.LookupValue(20601));
            this.chkSetting2.AutoSize = true;
            this.chkSetting2.Checked = true;
            this.chkSetting2.CheckState = CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.chkSetting2, true);
            this.chkSetting2.Location = new Point(14, 268);
            this.chkSetting2.Name = PayloadLoader.LookupValue(20567);
            this.chkSetting2.Size = new Size(178, 17);
            this.chkSetting2.TabIndex = 7;
            this.chkSetting2.Text = PayloadLoader.LookupValue(20572);
            this.chkSetting2.UseVisualStyleBackColor = true;
            //
            // grpAttributes2
            //
            this.grpAttributes2.Controls.Add(this.txtGroup2Field5);
            this.grpAttributes2.Controls.Add(this.chkGroup2Field5);
            this.grpAttributes2.Controls.Add(this.txtGroup2Field6);
            this.grpAttributes2.Controls.Add(this.chkGroup2Field6);
            this.grpAttributes2.Controls.Add(this.txtGroup2Field4);
            this.grpAttributes2.Controls.Add(this.txtGroup2Field3);
            this.grpAttributes2.Controls.Add(this.txtGroup2Field2);
            this.grpAttributes2.Controls.Add(this.txtGroup2Field1);
            this.grpAttributes2.Controls.Add(this.chkGroup2Field4);
            this.grpAttributes2.Controls.Add(this.chkGroup2Field3);
            this.grpAttributes2.Controls.Add(this.chkGroup2Field2);
            this.grpAttributes2.Controls.Add(this.chkGroup2Field1);
            this.grpAttributes2.Location = new Point(250, 14);
            this.grpAttributes2.Name = PayloadLoader.LookupValue(21432);
            this.grpAttributes2.Size = new Size(230, 185);
            this.grpAttributes2.TabIndex = 2;
            this.grpAttributes2.TabStop = false;
            this.grpAttributes2.Text = PayloadLoader.LookupValue(21414);
            this.grpAttributes2.Enter += new EventHandler(this.grpAttributes2_Enter);
            //
            // txtGroup2Field5
            //
            this.structuresExtender.SetAttributeName(this.txtGroup2Field5, PayloadLoader.LookupValue(21420));
            this.structuresExtender.SetAttributeTypeName(this.txtGroup2Field5, PayloadLoader.LookupValue(23406));
            this.structuresExtender.SetBindPropertyName(this.txtGroup2Field5, PayloadLoader.LookupValue(23383));
            this.txtGroup2Field5.Location = new Point(140, 121);
            this.txtGroup2Field5.Name = PayloadLoader.LookupValue(21404);
            this.txtGroup2Field5.Size = new Size(80, 20);
            this.txtGroup2Field5.TabIndex = 10;
            //
            // chkGroup2Field5
            //
            this.structuresExtender.SetAttributeName(this.chkGroup2Field5, PayloadLoader.LookupValue(21420));
            this.chkGroup2Field5.AutoSize = true;
            this.chkGroup2Field5.Checked = true;
            this.chkGroup2Field5.CheckState = CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.chkGroup2Field5, true);
            this.chkGroup2Field5.Location = new Point(16, 121);
            this.chkGroup2Field5.Name = PayloadLoader.LookupValue(21386);
            this.chkGroup2Field5.Size = new Size(96, 17);
            this.chkGroup2Field5.TabIndex = 9;
            this.chkGroup2Field5.Text = PayloadLoader.LookupValue(24101);
            this.chkGroup2Field5.UseVisualStyleBackColor = true;
            //
            // txtGroup2Field6
            //
            this.structuresExtender.SetAttributeName(this.txtGroup2Field6, PayloadLoader.LookupValue(21495));
            this.structuresExtender.SetAttributeTypeName(this.txtGroup2Field6, PayloadLoader.LookupValue(23231));
            this.txtGroup2Field6.Location = new Point(140, 144);
            this.txtGroup2Field6.Name = PayloadLoader.LookupValue(21479);
            this.txtGroup2Field6.Size = new Size(80, 20);
            this.txtGroup2Field6.TabIndex = 12;
            //
            // chkGroup2Field6
            //
            this.structuresExtender.SetAttributeName(this.chkGroup2Field6, PayloadLoader.LookupValue(21495));
            this.chkGroup2Field6.AutoSize = true;
            this.chkGroup2Field6.Checked = true;
            this.chkGroup2Field6.CheckState = CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.chkGroup2Field6, true);
            this.chkGroup2Field6.Location = new Point(16, 144);
            this.chkGroup2Field6.Name = PayloadLoader.LookupValue(21485);
            this.chkGroup2Field6.Size = new Size(110, 17);
            this.chkGroup2Field6.TabIndex = 11;
            this.chkGroup2Field6.Text = PayloadLoader.LookupValue(24191);
            this.chkGroup2Field6.UseVisualStyleBackColor = true;
            //
            // txtGroup2Field4
            //
            this.structuresExtender.SetAttributeName(this.txtGroup2Field4, PayloadLoader.LookupValue(21467));
            this.structuresExtender.SetAttributeTypeName(this.txtGroup2Field4, PayloadLoader.LookupValue(23231));
            this.txtGroup2Field4.Location = new Point(140, 98);
            this.txtGroup2Field4.Name = PayloadLoader.LookupValue(21451);
            this.txtGroup2Field4.Size = new Size(80, 20);
            this.txtGroup2Field4.TabIndex = 8;
            //
            // txtGroup2Field3
            //
            this.structuresExtender.SetAttributeName(this.txtGroup2Field3, PayloadLoader.LookupValue(21297));
            this.structuresExtender.SetAttributeTypeName(this.txtGroup2Field3, PayloadLoader.LookupValue(23406));
            this.structuresExtender.SetBindPropertyName(this.txtGroup2Field3, PayloadLoader.LookupValue(23383));
            this.txtGroup2Field3.Location = new Point(140, 72);
            this.txtGroup2Field3.Name = PayloadLoader.LookupValue(21280);
            this.txtGroup2Field3.Size = new Size(80, 20);
            this.txtGroup2Field3.TabIndex = 6;
            //
            // txtGroup2Field2
            //
            this.structuresExtender.SetAttributeName(this.txtGroup2Field2, PayloadLoader.LookupValue(21294));
            this.structuresExtender.SetAttributeTypeName(this.txtGroup2Field2, PayloadLoader.LookupValue(23406));
            this.structuresExtender.SetBindPropertyName(this.txtGroup2Field2, PayloadLoader.LookupValue(23383));
            this.txtGroup2Field2.Location = new Point(140, 46);
            this.txtGroup2Field2.Name = PayloadLoader.LookupValue(21268);
            this.txtGroup2Field2.Size = new Size(80, 20);
            this.txtGroup2Field2.TabIndex = 4;
            //
            // txtGroup2Field1
            //
            this.structuresExtender.SetAttributeName(this.txtGroup2Field1, PayloadLoader.LookupValue(21250));
            this.structuresExtender.SetAttributeTypeName(this.txtGroup2Field1, PayloadLoader.LookupValue(23231));
            this.txtGroup2Field1.Location = new Point(140, 20);
            this.txtGroup2Field1.Name = PayloadLoader.LookupValue(21263);
            this.txtGroup2Field1.Size = new Size(80, 20);
            this.txtGroup2Field1.TabIndex = 2;
            //
            // chkGroup2Field4
            //
            this.structuresExtender.SetAttributeName(this.chkGroup2Field4, PayloadLoader.LookupValue(21467));
            this.chkGroup2Field4.AutoSize = true;
            this.chkGroup2Field4.Checked = true;
            this.chkGroup2Field4.CheckState = CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.chkGroup2Field4, true);
            this.chkGroup2Field4.Location = new Point(16, 98);
            this.chkGroup2Field4.Name = PayloadLoader.LookupValue(21365);
            this.chkGroup2Field4.Size = new Size(112, 17);
            this.chkGroup2Field4.TabIndex = 7;
            this.chkGroup2Field4.Text = PayloadLoader.LookupValue(20984);
            this.chkGroup2Field4.UseVisualStyleBackColor = true;
            //
            // chkGroup2Field3
            //
            this.structuresExtender.SetAttributeName(this.chkGroup2Field3, PayloadLoader.LookupValue(21297));
            this.chkGroup2Field3.AutoSize = true;
            this.chkGroup2Field3.Checked = true;
            this.chkGroup2Field3.CheckState = CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.chkGroup2Field3, true);
            this.chkGroup2Field3.Location = new Point(16, 72);
            this.chkGroup2Field3.Name = PayloadLoader.LookupValue(21347);
            this.chkGroup2Field3.Size = new Size(98, 17);
            this.chkGroup2Field3.TabIndex = 5;
            this.chkGroup2Field3.Text = PayloadLoader.LookupValue(20954);
            this.chkGroup2Field3.UseVisualStyleBackColor = true;
            //
            // chkGroup2Field2
            //
            this.structuresExtender.SetAttributeName(this.chkGroup2Field2, PayloadLoader.LookupValue(21294));
            this.chkGroup2Field2.AutoSize = true;
            this.chkGroup2Field2.Checked = true;
            this.chkGroup2Field2.CheckState = CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.chkGroup2Field2, true);
            this.chkGroup2Field2.Location = new Point(16, 46);
            this.chkGroup2Field2.Name = PayloadLoader.LookupValue(21353);
            this.chkGroup2Field2.Size = new Size(76, 17);
            this.chkGroup2Field2.TabIndex = 3;
            this.chkGroup2Field2.Text = PayloadLoader.LookupValue(20790);
            this.chkGroup2Field2.UseVisualStyleBackColor = true;
            //
            // chkGroup2Field1
            //
            this.structuresExtender.SetAttributeName(this.chkGroup2Field1, PayloadLoader.LookupValue(21250));
            this.chkGroup2Field1.AutoSize = true;
            this.chkGroup2Field1.Checked = true;
            this.chkGroup2Field1.CheckState = CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.chkGroup2Field1, true);
            this.chkGroup2Field1.Location = new Point(16, 20);
            this.chkGroup2Field1.Name = PayloadLoader.LookupValue(21335);
            this.chkGroup2Field1.Size = new Size(73, 17);
            this.chkGroup2Field1.TabIndex = 1;
            this.chkGroup2Field1.Text = PayloadLoader.LookupValue(20777);
            this.chkGroup2Field1.UseVisualStyleBackColor = true;
            //
            // grpAttributes1
            //
            this.grpAttributes1.Controls.Add(this.txtGroup1Field5);
            this.grpAttributes1.Controls.Add(this.txtGroup1Field6);
            this.grpAttributes1.Controls.Add(this.chkGroup1Field5);
            this.grpAttributes1.Controls.Add(this.txtGroup1Field4);
            this.grpAttributes1.Controls.Add(this.chkGroup1Field6);
            this.grpAttributes1.Controls.Add(this.txtGroup1Field3);
            this.grpAttributes1.Controls.Add(this.txtGroup1Field2);
            this.grpAttributes1.Controls.Add(this.txtGroup1Field1);
            this.grpAttributes1.Controls.Add(this.chkGroup1Field4);
            this.grpAttributes1.Controls.Add(this.chkGroup1Field3);
            this.grpAttributes1.Controls.Add(this.chkGroup1Field2);
            this.grpAttributes1.Controls.Add(this.chkGroup1Field1);
            this.grpAttributes1.Location = new Point(14, 14);
            this.grpAttributes1.Name = PayloadLoader.LookupValue(21341);
            this.grpAttributes1.Size = new Size(230, 185);
            this.grpAttributes1.TabIndex = 1;
            this.grpAttributes1.TabStop = false;
            this.grpAttributes1.Text = PayloadLoader.LookupValue(21320);
            //
            // txtGroup1Field5
            //
            this.structuresExtender.SetAttributeName(this.txtGroup1Field5, PayloadLoader.LookupValue(21174));
            this.structuresExtender.SetAttributeTypeName(this.txtGroup1Field5, PayloadLoader.LookupValue(23406));
            this.structuresExtender.SetBindPropertyName(this.txtGroup1Field5, PayloadLoader.LookupValue(23383));
            this.txtGroup1Field5.Location = new Point(140, 121);
            this.txtGroup1Field5.Name = PayloadLoader.LookupValue(21158);
            this.txtGroup1Field5.Size = new Size(80, 20);
            this.txtGroup1Field5.TabIndex = 10;
            //
            // txtGroup1Field6
            //
            this.structuresExtender.SetAttributeName(this.txtGroup1Field6, PayloadLoader.LookupValue(21164));
            this.structuresExtender.SetAttributeTypeName(this.txtGroup1Field6, PayloadLoader.LookupValue(23231));
            this.txtGroup1Field6.Location = new Point(140, 144);
            this.txtGroup1Field6.Name = PayloadLoader.LookupValue(21148);
            this.txtGroup1Field6.Size = new Size(80, 20);
            this.txtGroup1Field6.TabIndex = 12;
            //
            // chkGroup1Field5
            //
            this.structuresExtender.SetAttributeName(this.chkGroup1Field5, PayloadLoader.LookupValue(21174));
            this.chkGroup1Field5.AutoSize = true;
            this.chkGroup1Field5.Checked = true;
            this.chkGroup1Field5.CheckState = CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.chkGroup1Field5, true);
            this.chkGroup1Field5.Location = new Point(16, 121);
            this.chkGroup1Field5.Name = PayloadLoader.LookupValue(21131);
            this.chkGroup1Field5.Size = new Size(96, 17);
            this.chkGroup1Field5.TabIndex = 9;
            this.chkGroup1Field5.Text = PayloadLoader.LookupValue(24101);
            this.chkGroup1Field5.UseVisualStyleBackColor = true;
            //
            // txtGroup1Field4
            //
            this.structuresExtender.SetAttributeName(this.txtGroup1Field4, PayloadLoader.LookupValue(21232));
            this.structuresExtender.SetAttributeTypeName(this.txtGroup1Field4, PayloadLoader.LookupValue(23231));
            this.txtGroup1Field4.Location = new Point(140, 98);
            this.txtGroup1Field4.Name = PayloadLoader.LookupValue(21216);
            this.txtGroup1Field4.Size = new Size(80, 20);
            this.txtGroup1Field4.TabIndex = 8;
            //
            // chkGroup1Field6
            //
            this.structuresExtender.SetAttributeName(this.chkGroup1Field6, PayloadLoader.LookupValue(21164));
            this.chkGroup1Field6.AutoSize = true;
            this.chkGroup1Field6.Checked = true;
            this.chkGroup1Field6.CheckState = CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.chkGroup1Field6, true);
            this.chkGroup1Field6.Location = new Point(16, 144);
            this.chkGroup1Field6.Name = PayloadLoader.LookupValue(21231);
            this.chkGroup1Field6.Size = new Size(110, 17);
            this.chkGroup1Field6.TabIndex = 11;
            this.chkGroup1Field6.Text = PayloadLoader.LookupValue(24191);
            this.chkGroup1Field6.UseVisualStyleBackColor = true;
            //
            // txtGroup1Field3
            //
            this.structuresExtender.SetAttributeName(this.txtGroup1Field3, PayloadLoader.LookupValue(21205));
            this.structuresExtender.SetAttributeTypeName(this.txtGroup1Field3, PayloadLoader.LookupValue(23406));
            this.structuresExtender.SetBindPropertyName(this.txtGroup1Field3, PayloadLoader.LookupValue(23383));
            this.txtGroup1Field3.Location = new Point(140, 72);
            this.txtGroup1Field3.Name = PayloadLoader.LookupValue(21188);
            this.txtGroup1Field3.Size = new Size(80, 20);
            this.txtGroup1Field3.TabIndex = 6;
            //
            // txtGroup1Field2
            //
            this.structuresExtender.SetAttributeName(this.txtGroup1Field2, PayloadLoader.LookupValue(21043));
            this.structuresExtender.SetAttributeTypeName(this.txtGroup1Field2, PayloadLoader.LookupValue(23406));
            this.structuresExtender.SetBindPropertyName(this.txtGroup1Field2, PayloadLoader.LookupValue(23383));
            this.txtGroup1Field2.Location = new Point(140, 46);
            this.txtGroup1Field2.Name = PayloadLoader.LookupValue(21049);
            this.txtGroup1Field2.Size = new Size(80, 20);
            this.txtGroup1Field2.TabIndex = 4;
            //
            // txtGroup1Field1
            //
            this.structuresExtender.SetAttributeName(this.txtGroup1Field1, PayloadLoader.LookupValue(21024));
            this.structuresExtender.SetAttributeTypeName(this.txtGroup1Field1, PayloadLoader.LookupValue(23231));
            this.txtGroup1Field1.Location = new Point(140, 20);
            this.txtGroup1Field1.Name = PayloadLoader.LookupValue(21037);
            this.txtGroup1Field1.Size = new Size(80, 20);
            this.txtGroup1Field1.TabIndex = 2;
            //
            // chkGroup1Field4
            //
            this.structuresExtender.SetAttributeName(this.chkGroup1Field4, PayloadLoader.LookupValue(21232));
            this.chkGroup1Field4.AutoSize = true;
            this.chkGroup1Field4.Checked = true;
            this.chkGroup1Field4.CheckState = CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.chkGroup1Field4, true);
            this.chkGroup1Field4.Location = new Point(16, 98);
            this.chkGroup1Field4.Name = PayloadLoader.LookupValue(21012);
            this.chkGroup1Field4.Size = new Size(112, 17);
            this.chkGroup1Field4.TabIndex = 7;
            this.chkGroup1Field4.Text = PayloadLoader.LookupValue(20984);
            this.chkGroup1Field4.UseVisualStyleBackColor = true;
            //
            // chkGroup1Field3
            //
            this.structuresExtender.SetAttributeName(this.chkGroup1Field3, PayloadLoader.LookupValue(21205));
            this.chkGroup1Field3.AutoSize = true;
            this.chkGroup1Field3.Checked = true;
            this.chkGroup1Field3.CheckState = CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.chkGroup1Field3, true);
            this.chkGroup1Field3.Location = new Point(16, 72);
            this.chkGroup1Field3.Name = PayloadLoader.LookupValue(21007);
            this.chkGroup1Field3.Size = new Size(98, 17);
            this.chkGroup1Field3.TabIndex = 5;
            this.chkGroup1Field3.Text = PayloadLoader.LookupValue(20954);
            this.chkGroup1Field3.UseVisualStyleBackColor = true;
            //
            // chkGroup1Field2
            //
            this.structuresExtender.SetAttributeName(this.chkGroup1Field2, PayloadLoader.LookupValue(21043));
            this.chkGroup1Field2.AutoSize = true;
            this.chkGroup1Field2.Checked = true;
            this.chkGroup1Field2.CheckState = CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.chkGroup1Field2, true);
            this.chkGroup1Field2.Location = new Point(16, 46);
            this.chkGroup1Field2.Name = PayloadLoader.LookupValue(21091);
            this.chkGroup1Field2.Size = new Size(76, 17);
            this.chkGroup1Field2.TabIndex = 3;
            this.chkGroup1Field2.Text = PayloadLoader.LookupValue(20790);
            this.chkGroup1Field2.UseVisualStyleBackColor = true;
            //
            // chkGroup1Field1
            //
            this.structuresExtender.SetAttributeName(this.chkGroup1Field1, PayloadLoader.LookupValue(21024));
            this.chkGroup1Field1.AutoSize = true;
            this.chkGroup1Field1.Checked = true;
            this.chkGroup1Field1.CheckState = CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.chkGroup1Field1, true);
            this.chkGroup1Field1.Location = new Point(16, 20);
            this.chkGroup1Field1.Name = PayloadLoader.LookupValue(21078);
            this.chkGroup1Field1.Size = new Size(73, 17);
            this.chkGroup1Field1.TabIndex = 1;
            this.chkGroup1Field1.Text = PayloadLoader.LookupValue(20777);
            this.chkGroup1Field1.UseVisualStyleBackColor = true;
            //
            // tabPageOptions
            //
            this.tabPageOptions.Controls.Add(this.txtExtra4);
            this.tabPageOptions.Controls.Add(this.chkExtra4);
            this.tabPageOptions.Controls.Add(this.txtExtra3);
            this.tabPageOptions.Controls.Add(this.chkExtra3);
            this.tabPageOptions.Controls.Add(this.lblExtra4);
            this.tabPageOptions.Controls.Add(this.lblExtra3);
            this.tabPageOptions.Controls.Add(this.lblExtraHeader);
            this.tabPageOptions.Controls.Add(this.grpSubParts);
            this.tabPageOptions.Controls.Add(this.lblExtra2);
            this.tabPageOptions.Controls.Add(this.lblExtra1);
            this.tabPageOptions.Controls.Add(this.txtExtra1);
            this.tabPageOptions.Controls.Add(this.chkExtra1);
            this.tabPageOptions.Controls.Add(this.txtExtra2);
            this.tabPageOptions.Controls.Add(this.chkExtra2);
            this.tabPageOptions.Controls.Add(this.grpParts);
            this.tabPageOptions.Location = new Point(4, 22);
            this.tabPageOptions.Name = PayloadLoader.LookupValue(21064);
            this.tabPageOptions.Size = new Size(724, 416);
            this.tabPageOptions.TabIndex = 5;
            this.tabPageOptions.Text = PayloadLoader.LookupValue(21941);
            this.tabPageOptions.UseVisualStyleBackColor = true;
            this.tabPageOptions.Click += new EventHandler(this.tabPageOptions_Click);
            //
            // txtExtra4
            //
            this.structuresExtender.SetAttributeName(this.txtExtra4, PayloadLoader.LookupValue(21948));
            this.structuresExtender.SetAttributeTypeName(this.txtExtra4, PayloadLoader.LookupValue(23406));
            this.structuresExtender.SetBindPropertyName(this.txtExtra4, PayloadLoader.LookupValue(23383));
            this.txtExtra4.Location = new Point(564, 330);
            this.txtExtra4.Name = PayloadLoader.LookupValue(21931);
            this.txtExtra4.Size = new Size(130, 20);
            this.txtExtra4.TabIndex = 134;
            //
            // chkExtra4
            //
            this.structuresExtender.SetAttributeName(this.chkExtra4, PayloadLoader.LookupValue(21948));
            this.chkExtra4.AutoSize = true;
            this.chkExtra4.Checked = true;
            this.chkExtra4.CheckState = CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.chkExtra4, true);
            this.chkExtra4.Location = new Point(544, 333);
            this.chkExtra4.Name = PayloadLoader.LookupValue(21910);
            this.chkExtra4.Size = new Size(15, 14);
            this.chkExtra4.TabIndex = 133;
            this.chkExtra4.UseVisualStyleBackColor = true;
            //
            // txtExtra3
            //
            this.structuresExtender.SetAttributeName(this.txtExtra3, PayloadLoader.LookupValue(21891));
            this.structuresExtender.SetAttributeTypeName(this.txtExtra3, PayloadLoader.LookupValue(23406));
            this.structuresExtender.SetBindPropertyName(this.txtExtra3, PayloadLoader.LookupValue(23383));
            this.txtExtra3.Location = new Point(564, 299);
            this.txtExtra3.Name = PayloadLoader.LookupValue(21897);
            this.txtExtra3.Size = new Size(130, 20);
            this.txtExtra3.TabIndex = 132;
            //
            // chkExtra3
            //
            this.structuresExtender.SetAttributeName(this.chkExtra3, PayloadLoader.LookupValue(21891));
            this.chkExtra3.AutoSize = true;
            this.chkExtra3.Checked = true;
            this.chkExtra3.CheckState = CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.chkExtra3, true);
            this.chkExtra3.Location = new Point(544, 302);
            this.chkExtra3.Name = PayloadLoader.LookupValue(22000);
            this.chkExtra3.Size = new Size(15, 14);
            this.chkExtra3.TabIndex = 131;
            this.chkExtra3.UseVisualStyleBackColor = true;
            //
            // lblExtra4
            //
            this.lblExtra4.AutoSize = true;
            this.lblExtra4.Location = new Point(356, 329);
            this.lblExtra4.Name = PayloadLoader.LookupValue(22013);
            this.lblExtra4.Size = new Size(99, 13);
            this.lblExtra4.TabIndex = 130;
            this.lblExtra4.Text = PayloadLoader.LookupValue(21989);
            //
            // lblExtra3
            //
            this.lblExtra3.AutoSize = true;
            this.lblExtra3.Location = new Point(356, 302);
            this.lblExtra3.Name = PayloadLoader.LookupValue(21978);
            this.lblExtra3.Size = new Size(114, 13);
            this.lblExtra3.TabIndex = 129;
            this.lblExtra3.Text = PayloadLoader.LookupValue(21954);
            //
            // lblExtraHeader
            //
            this.lblExtraHeader.AutoSize = true;
            this.lblExtraHeader.Location = new Point(562, 211);
            this.lblExtraHeader.Name = PayloadLoader.LookupValue(21818);
            this.lblExtraHeader.Size = new Size(84, 13);
            this.lblExtraHeader.TabIndex = 128;
            this.lblExtraHeader.Text = PayloadLoader.LookupValue(21795);
            //
            // grpSubParts
            //
            this.grpSubParts.Controls.Add(this.lblSubHeader1);
            this.grpSubParts.Controls.Add(this.chkSubA3);
            this.grpSubParts.Controls.Add(this.txtSubA3);
            this.grpSubParts.Controls.Add(this.chkSubB2);
            this.grpSubParts.Controls.Add(this.cbSubB3);
            this.grpSubParts.Controls.Add(this.cbSubB2);
            this.grpSubParts.Controls.Add(this.chkSubB3);
            this.grpSubParts.Controls.Add(this.txtSubA4);
            this.grpSubParts.Controls.Add(this.chkSubA4);
            this.grpSubParts.Controls.Add(this.chkSubB5);
            this.grpSubParts.Controls.Add(this.chkSubA2);
            this.grpSubParts.Controls.Add(this.txtSubA1);
            this.grpSubParts.Controls.Add(this.txtSubA2);
            this.grpSubParts.Controls.Add(this.cbSubB5);
            this.grpSubParts.Controls.Add(this.cbSubB4);
            this.grpSubParts.Controls.Add(this.chkSubA1);
            this.grpSubParts.Controls.Add(this.lblSubHeader2);
            this.grpSubParts.Controls.Add(this.chkSubA5);
            this.grpSubParts.Controls.Add(this.chkSubB4);
            this.grpSubParts.Controls.Add(this.cbSubB1);
            this.grpSubParts.Controls.Add(this.chkSubB1);
            this.grpSubParts.Controls.Add(this.txtSubA5);
            this.grpSubParts.Location = new Point(15, 210);
            this.grpSubParts.Name = PayloadLoader.LookupValue(21805);
            this.grpSubParts.Size = new Size(334, 179);
            this.grpSubParts.TabIndex = 2;
            this.grpSubParts.TabStop = false;
            this.grpSubParts.Text = PayloadLoader.LookupValue(21787);
            //
            // lblSubHeader1
            //
            this.lblSubHeader1.AutoSize = true;
            this.lblSubHeader1.Location = new Point(38, 16);
            this.lblSubHeader1.Name = PayloadLoader.LookupValue(21880);
            this.lblSubHeader1.Size = new Size(84, 13);
            this.lblSubHeader1.TabIndex = 101;
            this.lblSubHeader1.Text = PayloadLoader.LookupValue(21795);
            //
            // chkSubA3
            //
            this.structuresExtender.SetAttributeName(this.chkSubA3, PayloadLoader.LookupValue(21857));
            this.chkSubA3.AutoSize = true;
            this.chkSubA3.Checked = true;
            this.chkSubA3.CheckState = CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.chkSubA3, true);
            this.chkSubA3.Location = new Point(21, 95);
            this.chkSubA3.Name = PayloadLoader.LookupValue(21868);
            this.chkSubA3.Size = new Size(15, 14);
            this.chkSubA3.TabIndex = 9;
            this.chkSubA3.UseVisualStyleBackColor = true;
            //
            // txtSubA3
            //
            this.structuresExtender.SetAttributeName(this.txtSubA3, PayloadLoader.LookupValue(21857));
            this.structuresExtender.SetAttributeTypeName(this.txtSubA3, PayloadLoader.LookupValue(23406));
            this.structuresExtender.SetBindPropertyName(this.txtSubA3, PayloadLoader.LookupValue(23383));
            this.txtSubA3.Location = new Point(41, 92);
            this.txtSubA3.Name = PayloadLoader.LookupValue(21857);
            this.txtSubA3.Size = new Size(130, 20);
            this.txtSubA3.TabIndex = 10;
            //
            // chkSubB2
            //
            this.structuresExtender.SetAttributeName(this.chkSubB2, PayloadLoader.LookupValue(21831));
            this.chkSubB2.AutoSize = true;
            this.chkSubB2.Checked = true;
            this.chkSubB2.CheckState = CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.chkSubB2, true);
            this.chkSubB2.Location = new Point(182, 67);
            this.chkSubB2.Name = PayloadLoader.LookupValue(21682);
            this.chkSubB2.Size = new Size(15, 14);
            this.chkSubB2.TabIndex = 7;
            this.chkSubB2.UseVisualStyleBackColor = true;
            //
            // cbSubB3
            //
            this.structuresExtender.SetAttributeName(this.cbSubB3, PayloadLoader.LookupValue(21669));
            this.structuresExtender.SetAttributeTypeName(this.cbSubB3, PayloadLoader.LookupValue(23231));
            this.structuresExtender.SetBindPropertyName(this.cbSubB3, PayloadLoader.LookupValue(23207));
            this.cbSubB3.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbSubB3.FormattingEnabled = true;
            this.cbSubB3.Items.AddRange(new object[] {
                PayloadLoader.LookupValue(21648),
                PayloadLoader.LookupValue(21660),
                PayloadLoader.LookupValue(21647)});
            this.cbSubB3.Location = new Point(202, 92);
            this.cbSubB3.Name = PayloadLoader.LookupValue(21669);
            this.cbSubB3.Size = new Size(121, 21);
            this.cbSubB3.TabIndex = 12;
            //
            // cbSubB2
            //
            this.structuresExtender.SetAttributeName(this.cbSubB2, PayloadLoader.LookupValue(21831));
            this.structuresExtender.SetAttributeTypeName(this.cbSubB2, PayloadLoader.LookupValue(23231));
            this.structuresExtender.SetBindPropertyName(this.cbSubB2, PayloadLoader.LookupValue(23207));
            this.cbSubB2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbSubB2.FormattingEnabled = true;
            this.cbSubB2.Items.AddRange(new object[] {
                PayloadLoader.LookupValue(21648),
                PayloadLoader.LookupValue(21660),
                PayloadLoader.LookupValue(21647)});
            this.cbSubB2.Location = new Point(202, 64);
            this.cbSubB2.Name = PayloadLoader.LookupValue(21831);
            this.cbSubB2.Size = new Size(121, 21);
            this.cbSubB2.TabIndex = 8;
            //
            // chkSubB3
            //
            this.structuresExtender.SetAttributeName(this.chkSubB3, PayloadLoader.LookupValue(21669));
            this.chkSubB3.AutoSize = true;
            this.chkSubB3.Checked = true;
            this.chkSubB3.CheckState = CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.chkSubB3, true);
            this.chkSubB3.Location = new Point(182, 95);
            this.chkSubB3.Name = PayloadLoader.LookupValue(21755);
            this.chkSubB3.Size = new Size(15, 14);
            this.chkSubB3.TabIndex = 11;
            this.chkSubB3.UseVisualStyleBackColor = true;
            //
            // txtSubA4
            //
            this.structuresExtender.SetAttributeName(this.txtSubA4, PayloadLoader.LookupValue(21742));
            this.structuresExtender.SetAttributeTypeName(this.txtSubA4, PayloadLoader.LookupValue(23406));
            this.structuresExtender.SetBindPropertyName(this.txtSubA4, PayloadLoader.LookupValue(23383));
            this.txtSubA4.Location = new Point(41, 119);
            this.txtSubA4.Name = PayloadLoader.LookupValue(21742);
            this.txtSubA4.Size = new Size(130, 20);
            this.txtSubA4.TabIndex = 14;
            //
            // chkSubA4
            //
            this.structuresExtender.SetAttributeName(this.chkSubA4, PayloadLoader.LookupValue(21742));
            this.chkSubA4.AutoSize = true;
            this.chkSubA4.Checked = true;
            this.chkSubA4.CheckState = CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.chkSubA4, true);
            this.chkSubA4.Location = new Point(21, 122);
            this.chkSubA4.Name = PayloadLoader.LookupValue(21721);
            this.chkSubA4.Size = new Size(15, 14);
            this.chkSubA4.TabIndex = 13;
            this.chkSubA4.UseVisualStyleBackColor = true;
            //
            // chkSubB5
            //
            this.structuresExtender.SetAttributeName(this.chkSubB5, PayloadLoader.LookupValue(21708));
            this.chkSubB5.AutoSize = true;
            this.chkSubB5.Checked = true;
            this.chkSubB5.CheckState = CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.chkSubB5, true);
            this.chkSubB5.Location = new Point(182, 149);
            this.chkSubB5.Name = PayloadLoader.LookupValue(21567);
            this.chkSubB5.Size = new Size(15, 14);
            this.chkSubB5.TabIndex = 19;
            this.chkSubB5.UseVisualStyleBackColor = true;
            //
            // chkSubA2
            //
            this.structuresExtender.SetAttributeName(this.chkSubA2, PayloadLoader.LookupValue(21522));
            this.chkSubA2.AutoSize = true;
            this.chkSubA2.Checked = true;
            this.chkSubA2.CheckState = CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.chkSubA2, true);
            this.chkSubA2.Location = new Point(21, 67);
            this.chkSubA2.Name = PayloadLoader.LookupValue(21533);
            this.chkSubA2.Size = new Size(15, 14);
            this.chkSubA2.TabIndex = 5;
            this.chkSubA2.UseVisualStyleBackColor = true;
            //
            // txtSubA1
            //
            this.structuresExtender.SetAttributeName(this.txtSubA1, PayloadLoader.LookupValue(21616));
            this.structuresExtender.SetAttributeTypeName(this.txtSubA1, PayloadLoader.LookupValue(23406));
            this.structuresExtender.SetBindPropertyName(this.txtSubA1, PayloadLoader.LookupValue(23383));
            this.txtSubA1.Location = new Point(41, 36);
            this.txtSubA1.Name = PayloadLoader.LookupValue(21616);
            this.txtSubA1.Size = new Size(130, 20);
            this.txtSubA1.TabIndex = 2;
            //
            // txtSubA2
            //
            this.structuresExtender.SetAttributeName(this.txtSubA2, PayloadLoader.LookupValue(21522));
            this.structuresExtender.SetAttributeTypeName(this.txtSubA2, PayloadLoader.LookupValue(23406));
            this.structuresExtender.SetBindPropertyName(this.txtSubA2, PayloadLoader.LookupValue(23383));
            this.txtSubA2.Location = new Point(41, 64);
            this.txtSubA2.Name = PayloadLoader.LookupValue(21522);
            this.txtSubA2.Size = new Size(130, 20);
            this.txtSubA2.TabIndex = 6;
            //
            // cbSubB5
            //
            this.structuresExtender.SetAttributeName(this.cbSubB5, PayloadLoader.LookupValue(21708));
            this.structuresExtender.SetAttributeTypeName(this.cbSubB5, PayloadLoader.LookupValue(23231));
            this.structuresExtender.SetBindPropertyName(this.cbSubB5, PayloadLoader.LookupValue(23207));
            this.cbSubB5.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbSubB5.FormattingEnabled = true;
            this.cbSubB5.Items.AddRange(new object[] {
                PayloadLoader.LookupValue(21648),
                PayloadLoader.LookupValue(21660),
                PayloadLoader.LookupValue(21647)});
            this.cbSubB5.Location = new Point(202, 146);
            this.cbSubB5.Name = PayloadLoader.LookupValue(21708);
            this.cbSubB5.Size = new Size(121, 21);
            this.cbSubB5.TabIndex = 20;
            //
            // cbSubB4
            //
            this.structuresExtender.SetAttributeName(this.cbSubB4, PayloadLoader.LookupValue(21603));
            this.structuresExtender.SetAttributeTypeName(this.cbSubB4, PayloadLoader.LookupValue(23231));
            this.structuresExtender.SetBindPropertyName(this.cbSubB4, PayloadLoader.LookupValue(23207));
            this.cbSubB4.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbSubB4.FormattingEnabled = true;
            this.cbSubB4.Items.AddRange(new object[] {
                PayloadLoader.LookupValue(21648),
                PayloadLoader.LookupValue(21660),
                PayloadLoader.LookupValue(21647)});
            this.cbSubB4.Location = new Point(202, 119);
            this.cbSubB4.Name = PayloadLoader.LookupValue(21603);
            this.cbSubB4.Size = new Size(121, 21);
            this.cbSubB4.TabIndex = 16;
            //
            // chkSubA1
            //
            this.structuresExtender.SetAttributeName(this.chkSubA1, PayloadLoader.LookupValue(21616));
            this.chkSubA1.AutoSize = true;
            this.chkSubA1.Checked = true;
            this.chkSubA1.CheckState = CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.chkSubA1, true);
            this.chkSubA1.Location = new Point(21, 39);
            this.chkSubA1.Name = PayloadLoader.LookupValue(21614);
            this.chkSubA1.Size = new Size(15, 14);
            this.chkSubA1.TabIndex = 1;
            this.chkSubA1.UseVisualStyleBackColor = true;
            //
            // lblSubHeader2
            //
            this.lblSubHeader2.AutoSize = true;
            this.lblSubHeader2.Location = new Point(199, 16);
            this.lblSubHeader2.Name = PayloadLoader.LookupValue(21569);
            this.lblSubHeader2.Size = new Size(53, 13);
            this.lblSubHeader2.TabIndex = 119;
            this.lblSubHeader2.Text = PayloadLoader.LookupValue(21578);
            //
            // chkSubA5
            //
            this.structuresExtender.SetAttributeName(this.chkSubA5, PayloadLoader.LookupValue(22448));
            this.chkSubA5.AutoSize = true;
            this.chkSubA5.Checked = true;
            this.chkSubA5.CheckState = CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.chkSubA5, true);
            this.chkSubA5.Location = new Point(21, 149);
            this.chkSubA5.Name = PayloadLoader.LookupValue(22435);
            this.chkSubA5.Size = new Size(15, 14);
            this.chkSubA5.TabIndex = 17;
            this.chkSubA5.UseVisualStyleBackColor = true;
            //
            // chkSubB4
            //
            this.structuresExtender.SetAttributeName(this.chkSubB4, PayloadLoader.LookupValue(21603));
            this.chkSubB4.AutoSize = true;
            this.chkSubB4.Checked = true;
            this.chkSubB4.CheckState = CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.chkSubB4, true);
            this.chkSubB4.Location = new Point(182, 122);
            this.chkSubB4.Name = PayloadLoader.LookupValue(22422);
            this.chkSubB4.Size = new Size(15, 14);
            this.chkSubB4.TabIndex = 15;
            this.chkSubB4.UseVisualStyleBackColor = true;
            //
            // cbSubB1
            //
            this.structuresExtender.SetAttributeName(this.cbSubB1, PayloadLoader.LookupValue(22409));
            this.structuresExtender.SetAttributeTypeName(this.cbSubB1, PayloadLoader.LookupValue(23231));
            this.structuresExtender.SetBindPropertyName(this.cbSubB1, PayloadLoader.LookupValue(23207));
            this.cbSubB1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbSubB1.FormattingEnabled = true;
            this.cbSubB1.Items.AddRange(new object[] {
                PayloadLoader.LookupValue(21648),
                PayloadLoader.LookupValue(21660),
                PayloadLoader.LookupValue(21647)});
            this.cbSubB1.Location = new Point(202, 36);
            this.cbSubB1.Name = PayloadLoader.LookupValue(22409);
            this.cbSubB1.Size = new Size(121, 21);
            this.cbSubB1.TabIndex = 4;
            //
            // chkSubB1
            //
            this.structuresExtender.SetAttributeName(this.chkSubB1, PayloadLoader.LookupValue(22409));
            this.chkSubB1.AutoSize = true;
            this.chkSubB1.Checked = true;
            this.chkSubB1.CheckState = CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.chkSubB1, true);
            this.chkSubB1.Location = new Point(182, 39);
            this.chkSubB1.Name = PayloadLoader.LookupValue(22516);
            this.chkSubB1.Size = new Size(15, 14);
            this.chkSubB1.TabIndex = 3;
            this.chkSubB1.UseVisualStyleBackColor = true;
            //
            // txtSubA5
            //
            this.structuresExtender.SetAttributeName(this.txtSubA5, PayloadLoader.LookupValue(22448));
            this.structuresExtender.SetAttributeTypeName(this.txtSubA5, PayloadLoader.LookupValue(23406));
            this.structuresExtender.SetBindPropertyName(this.txtSubA5, PayloadLoader.LookupValue(23383));
            this.txtSubA5.Location = new Point(41, 146);
            this.txtSubA5.Name = PayloadLoader.LookupValue(22448);
            this.txtSubA5.Size = new Size(130, 20);
            this.txtSubA5.TabIndex = 18;
            //
            // lblExtra2
            //
            this.lblExtra2.AutoSize = true;
            this.lblExtra2.Location = new Point(355, 263);
            this.lblExtra2.Name = PayloadLoader.LookupValue(22511);
            this.lblExtra2.Size = new Size(178, 13);
            this.lblExtra2.TabIndex = 126;
            this.lblExtra2.Text = PayloadLoader.LookupValue(22487);
            //
            // lblExtra1
            //
            this.lblExtra1.AutoSize = true;
            this.lblExtra1.Location = new Point(355, 232);
            this.lblExtra1.Name = PayloadLoader.LookupValue(22325);
            this.lblExtra1.Size = new Size(180, 13);
            this.lblExtra1.TabIndex = 125;
            this.lblExtra1.Text = PayloadLoader.LookupValue(22334);
            this.lblExtra1.Click += new EventHandler(this.lblExtra1_Click);
            //
            // txtExtra1
            //
            this.structuresExtender.SetAttributeName(this.txtExtra1, PayloadLoader.LookupValue(22275));
            this.structuresExtender.SetAttributeTypeName(this.txtExtra1, PayloadLoader.LookupValue(23406));
            this.structuresExtender.SetBindPropertyName(this.txtExtra1, PayloadLoader.LookupValue(23383));
            this.txtExtra1.Location = new Point(565, 234);
            this.txtExtra1.Name = PayloadLoader.LookupValue(22275);
            this.txtExtra1.Size = new Size(130, 20);
            this.txtExtra1.TabIndex = 4;
            //
            // chkExtra1
            //
            this.structuresExtender.SetAttributeName(this.chkExtra1, PayloadLoader.LookupValue(22275));
            this.chkExtra1.AutoSize = true;
            this.chkExtra1.Checked = true;
            this.chkExtra1.CheckState = CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.chkExtra1, true);
            this.chkExtra1.Location = new Point(545, 237);
            this.chkExtra1.Name = PayloadLoader.LookupValue(22280);
            this.chkExtra1.Size = new Size(15, 14);
            this.chkExtra1.TabIndex = 3;
            this.chkExtra1.UseVisualStyleBackColor = true;
            //
            // txtExtra2
            //
            this.structuresExtender.SetAttributeName(this.txtExtra2, PayloadLoader.LookupValue(22397));
            this.structuresExtender.SetAttributeTypeName(this.txtExtra2, PayloadLoader.LookupValue(23406));
            this.structuresExtender.SetBindPropertyName(this.txtExtra2, PayloadLoader.LookupValue(23383));
            this.txtExtra2.Location = new Point(565, 262);
            this.txtExtra2.Name = PayloadLoader.LookupValue(22397);
            this.txtExtra2.Size = new Size(130, 20);
            this.txtExtra2.TabIndex = 6;
            //
            // chkExtra2
            //
            this.structuresExtender.SetAttributeName(this.chkExtra2, PayloadLoader.LookupValue(22397));
            this.chkExtra2.AutoSize = true;
            this.chkExtra2.Checked = true;
            this.chkExtra2.CheckState = CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.chkExtra2, true);
            this.chkExtra2.Location = new Point(545, 265);
            this.chkExtra2.Name = PayloadLoader.LookupValue(22379);
            this.chkExtra2.Size = new Size(15, 14);
            this.chkExtra2.TabIndex = 5;
            this.chkExtra2.UseVisualStyleBackColor = true;
            //
            // grpParts
            //
            this.grpParts.Controls.Add(this.chkPartD5);
            this.grpParts.Controls.Add(this.lblPartHeader1);
            this.grpParts.Controls.Add(this.cbPartD5);
            this.grpParts.Controls.Add(this.chkPartB5);
            this.grpParts.Controls.Add(this.cbPartD1);
            this.grpParts.Controls.Add(this.txtPartA1);
            this.grpParts.Controls.Add(this.chkPartD1);
            this.grpParts.Controls.Add(this.cbPartB5);
            this.grpParts.Controls.Add(this.chkPartD4);
            this.grpParts.Controls.Add(this.chkPartA1);
            this.grpParts.Controls.Add(this.cbPartD4);
            this.grpParts.Controls.Add(this.chkPartC5);
            this.grpParts.Controls.Add(this.chkPartD3);
            this.grpParts.Controls.Add(this.txtPartC1);
            this.grpParts.Controls.Add(this.cbPartD2);
            this.grpParts.Controls.Add(this.txtPartC5);
            this.grpParts.Controls.Add(this.cbPartD3);
            this.grpParts.Controls.Add(this.chkPartC1);
            this.grpParts.Controls.Add(this.chkPartD2);
            this.grpParts.Controls.Add(this.chkPartA5);
            this.grpParts.Controls.Add(this.cbPartB1);
            this.grpParts.Controls.Add(this.txtPartA5);
            this.grpParts.Controls.Add(this.chkPartB1);
            this.grpParts.Controls.Add(this.chkPartB4);
            this.grpParts.Controls.Add(this.lblPartHeader2);
            this.grpParts.Controls.Add(this.cbPartB4);
            this.grpParts.Controls.Add(this.lblPartHeader3);
            this.grpParts.Controls.Add(this.chkPartC4);
            this.grpParts.Controls.Add(this.txtPartA2);
            this.grpParts.Controls.Add(this.txtPartC4);
            this.grpParts.Controls.Add(this.chkPartA2);
            this.grpParts.Controls.Add(this.chkPartA4);
            this.grpParts.Controls.Add(this.txtPartC2);
            this.grpParts.Controls.Add(this.txtPartA4);
            this.grpParts.Controls.Add(this.chkPartC2);
            this.grpParts.Controls.Add(this.chkPartB3);
            this.grpParts.Controls.Add(this.cbPartB2);
            this.grpParts.Controls.Add(this.cbPartB3);
            this.grpParts.Controls.Add(this.chkPartB2);
            this.grpParts.Controls.Add(this.chkPartC3);
            this.grpParts.Controls.Add(this.txtPartA3);
            this.grpParts.Controls.Add(this.txtPartC3);
            this.grpParts.Controls.Add(this.chkPartA3);
            this.grpParts.Location = new Point(14, 11);
            this.grpParts.Name = PayloadLoader.LookupValue(22361);
            this.grpParts.Size = new Size(681, 191);
            this.grpParts.TabIndex = 1;
            this.grpParts.TabStop = false;
            this.grpParts.Text = PayloadLoader.LookupValue(22343);
            //
            // chkPartD5
            //
            this.structuresExtender.SetAttributeName(this.chkPartD5, PayloadLoader.LookupValue(22200));
            this.chkPartD5.AutoSize = true;
            this.chkPartD5.Checked = true;
            this.chkPartD5.CheckState = CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.chkPartD5, true);
            this.chkPartD5.Location = new Point(530, 155);
            this.chkPartD5.Name = PayloadLoader.LookupValue(22186);
            this.chkPartD5.Size = new Size(15, 14);
            this.chkPartD5.TabIndex = 39;
            this.chkPartD5.UseVisualStyleBackColor = true;
            //
            // lblPartHeader1
            //
            this.lblPartHeader1.AutoSize = true;
            this.lblPartHeader1.Location = new Point(39, 22);
            this.lblPartHeader1.Name = PayloadLoader.LookupValue(22172);
            this.lblPartHeader1.Size = new Size(84, 13);
            this.lblPartHeader1.TabIndex = 65;
            this.lblPartHeader1.Text = PayloadLoader.LookupValue(21795);
            //
            // cbPartD5
            //
            this.structuresExtender.SetAttributeName(this.cbPartD5, PayloadLoader.LookupValue(22200));
            this.structuresExtender.SetAttributeTypeName(this.cbPartD5, PayloadLoader.LookupValue(23231));
            this.structuresExtender.SetBindPropertyName(this.cbPartD5, PayloadLoader.LookupValue(23207));
            this.cbPartD5.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbPartD5.FormattingEnabled = true;
            this.cbPartD5.Items.AddRange(new object[] {
                PayloadLoader.LookupValue(22149),
                PayloadLoader.LookupValue(24346),
                PayloadLoader.LookupValue(22258),
                PayloadLoader.LookupValue(23322)});
            this.cbPartD5.Location = new Point(550, 152);
            this.cbPartD5.Name = PayloadLoader.LookupValue(22200);
            this.cbPartD5.Size = new Size(121, 21);
            this.cbPartD5.TabIndex = 40;
            //
            // chkPartB5
            //
            this.structuresExtender.SetAttributeName(this.chkPartB5, PayloadLoader.LookupValue(22245));
            this.chkPartB5.AutoSize = true;
            this.chkPartB5.Checked = true;
            this.chkPartB5.CheckState = CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.chkPartB5, true);
            this.chkPartB5.Location = new Point(183, 155);
            this.chkPartB5.Name = PayloadLoader.LookupValue(22252);
            this.chkPartB5.Size = new Size(15, 14);
            this.chkPartB5.TabIndex = 35;
            this.chkPartB5.UseVisualStyleBackColor = true;
            //
            // cbPartD1
            //
            this.structuresExtender.SetAttributeName(this.cbPartD1, PayloadLoader.LookupValue(22211));
            this.structuresExtender.SetAttributeTypeName(this.cbPartD1, PayloadLoader.LookupValue(23231));
            this.structuresExtender.SetBindPropertyName(this.cbPartD1, PayloadLoader.LookupValue(23207));
            this.cbPartD1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbPartD1.FormattingEnabled = true;
            this.cbPartD1.Items.AddRange(new object[] {
                PayloadLoader.LookupValue(22149),
                PayloadLoader.LookupValue(24346),
                PayloadLoader.LookupValue(22258),
                PayloadLoader.LookupValue(23322)});
            this.cbPartD1.Location = new Point(550, 42);
            this.cbPartD1.Name = PayloadLoader.LookupValue(22211);
            this.cbPartD1.Size = new Size(121, 21);
            this.cbPartD1.TabIndex = 8;
            //
            // txtPartA1
            //
            this.structuresExtender.SetAttributeName(this.txtPartA1, PayloadLoader.LookupValue(22221));
            this.structuresExtender.SetAttributeTypeName(this.txtPartA1, PayloadLoader.LookupValue(23406));
            this.structuresExtender.SetBindPropertyName(this.txtPartA1, PayloadLoader.LookupValue(23383));
            this.txtPartA1.Location = new Point(42, 42);
            this.txtPartA1.Name = PayloadLoader.LookupValue(22221);
            this.txtPartA1.Size = new Size(130, 20);
            this.txtPartA1.TabIndex = 2;
            //
            // chkPartD1
            //
            this.structuresExtender.SetAttributeName(this.chkPartD1, PayloadLoader.LookupValue(22211));
            this.chkPartD1.AutoSize = true;
            this.chkPartD1.Checked = true;
            this.chkPartD1.CheckState = CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.chkPartD1, true);
            this.chkPartD1.Location = new Point(530, 45);
            this.chkPartD1.Name = PayloadLoader.LookupValue(22068);
            this.chkPartD1.Size = new Size(15, 14);
            this.chkPartD1.TabIndex = 7;
            this.chkPartD1.UseVisualStyleBackColor = true;
            //
            // cbPartB5
            //
            this.structuresExtender.SetAttributeName(this.cbPartB5, PayloadLoader.LookupValue(22245));
            this.structuresExtender.SetAttributeTypeName(this.cbPartB5, PayloadLoader.LookupValue(23231));
            this.structuresExtender.SetBindPropertyName(this.cbPartB5, PayloadLoader.LookupValue(23207));
            this.cbPartB5.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbPartB5.FormattingEnabled = true;
            this.cbPartB5.Items.AddRange(new object[] {
                PayloadLoader.LookupValue(21648),
                PayloadLoader.LookupValue(21660),
                PayloadLoader.LookupValue(21647)});
            this.cbPartB5.Location = new Point(203, 152);
            this.cbPartB5.Name = PayloadLoader.LookupValue(22245);
            this.cbPartB5.Size = new Size(121, 21);
            this.cbPartB5.TabIndex = 36;
            //
            // chkPartD4
            //
            this.structuresExtender.SetAttributeName(this.chkPartD4, PayloadLoader.LookupValue(22062));
            this.chkPartD4.AutoSize = true;
            this.chkPartD4.Checked = true;
            this.chkPartD4.CheckState = CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.chkPartD4, true);
            this.chkPartD4.Location = new Point(530, 128);
            this.chkPartD4.Name = PayloadLoader.LookupValue(22040);
            this.chkPartD4.Size = new Size(15, 14);
            this.chkPartD4.TabIndex = 31;
            this.chkPartD4.UseVisualStyleBackColor = true;
            //
            // chkPartA1
            //
            this.structuresExtender.SetAttributeName(this.chkPartA1, PayloadLoader.LookupValue(22221));
            this.chkPartA1.AutoSize = true;
            this.chkPartA1.Checked = true;
            this.chkPartA1.CheckState = CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.chkPartA1, true);
            this.chkPartA1.Location = new Point(22, 45);
            this.chkPartA1.Name = PayloadLoader.LookupValue(22130);
            this.chkPartA1.Size = new Size(15, 14);
            this.chkPartA1.TabIndex = 1;
            this.chkPartA1.UseVisualStyleBackColor = true;
            //
            // cbPartD4
            //
            this.structuresExtender.SetAttributeName(this.cbPartD4, PayloadLoader.LookupValue(22062));
            this.structuresExtender.SetAttributeTypeName(this.cbPartD4, PayloadLoader.LookupValue(23231));
            this.structuresExtender.SetBindPropertyName(this.cbPartD4, PayloadLoader.LookupValue(23207));
            this.cbPartD4.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbPartD4.FormattingEnabled = true;
            this.cbPartD4.Items.AddRange(new object[] {
                PayloadLoader.LookupValue(22149),
                PayloadLoader.LookupValue(24346),
                PayloadLoader.LookupValue(22258),
                PayloadLoader.LookupValue(23322)});
            this.cbPartD4.Location = new Point(550, 125);
            this.cbPartD4.Name = PayloadLoader.LookupValue(22062);
            this.cbPartD4.Size = new Size(121, 21);
            this.cbPartD4.TabIndex = 32;
            //
            // chkPartC5
            //
            this.structuresExtender.SetAttributeName(this.chkPartC5, PayloadLoader.LookupValue(22113));
            this.chkPartC5.AutoSize = true;
            this.chkPartC5.Checked = true;
            this.chkPartC5.CheckState = CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.chkPartC5, true);
            this.chkPartC5.Location = new Point(340, 155);
            this.chkPartC5.Name = PayloadLoader.LookupValue(22127);
            this.chkPartC5.Size = new Size(15, 14);
            this.chkPartC5.TabIndex = 37;
            this.chkPartC5.UseVisualStyleBackColor = true;
            //
            // chkPartD3
            //
            this.structuresExtender.SetAttributeName(this.chkPartD3, PayloadLoader.LookupValue(22109));
            this.chkPartD3.AutoSize = true;
            this.chkPartD3.Checked = true;
            this.chkPartD3.CheckState = CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.chkPartD3, true);
            this.chkPartD3.Location = new Point(530, 101);
            this.chkPartD3.Name = PayloadLoader.LookupValue(22095);
            this.chkPartD3.Size = new Size(15, 14);
            this.chkPartD3.TabIndex = 23;
            this.chkPartD3.UseVisualStyleBackColor = true;
            //
            // txtPartC1
            //
            this.structuresExtender.SetAttributeName(this.txtPartC1, PayloadLoader.LookupValue(18849));
            this.structuresExtender.SetAttributeTypeName(this.txtPartC1, PayloadLoader.LookupValue(23406));
            this.structuresExtender.SetBindPropertyName(this.txtPartC1, PayloadLoader.LookupValue(23383));
            this.txtPartC1.Location = new Point(360, 42);
            this.txtPartC1.Name = PayloadLoader.LookupValue(18849);
            this.txtPartC1.Size = new Size(161, 20);
            this.txtPartC1.TabIndex = 6;
            //
            // cbPartD2
            //
            this.structuresExtender.SetAttributeName(this.cbPartD2, PayloadLoader.LookupValue(18863));
            this.structuresExtender.SetAttributeTypeName(this.cbPartD2, PayloadLoader.LookupValue(23231));
            this.structuresExtender.SetBindPropertyName(this.cbPartD2, PayloadLoader.LookupValue(23207));
            this.cbPartD2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbPartD2.FormattingEnabled = true;
            this.cbPartD2.Items.AddRange(new object[] {
                PayloadLoader.LookupValue(22149),
                PayloadLoader.LookupValue(24346),
                PayloadLoader.LookupValue(22258),
                PayloadLoader.LookupValue(23322)});
            this.cbPartD2.Location = new Point(550, 70);
            this.cbPartD2.Name = PayloadLoader.LookupValue(18863);
            this.cbPartD2.Size = new Size(121, 21);
            this.cbPartD2.TabIndex = 16;
            //
            // txtPartC5
            //
            this.structuresExtender.SetAttributeName(this.txtPartC5, PayloadLoader.LookupValue(22113));
            this.structuresExtender.SetAttributeTypeName(this.txtPartC5, PayloadLoader.LookupValue(23406));
            this.structuresExtender.SetBindPropertyName(this.txtPartC5, PayloadLoader.LookupValue(23383));
            this.txtPartC5.Location = new Point(360, 152);
            this.txtPartC5.Name = PayloadLoader.LookupValue(22113);
            this.txtPartC5.Size = new Size(161, 20);
            this.txtPartC5.TabIndex = 38;
            //
            // cbPartD3
            //
            this.structuresExtender.SetAttributeName(this.cbPartD3, PayloadLoader.LookupValue(22109));
            this.structuresExtender.SetAttributeTypeName(this.cbPartD3, PayloadLoader.LookupValue(23231));
            this.structuresExtender.SetBindPropertyName(this.cbPartD3, PayloadLoader.LookupValue(23207));
            this.cbPartD3.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbPartD3.FormattingEnabled = true;
            this.cbPartD3.Items.AddRange(new object[] {
                PayloadLoader.LookupValue(22149),
                PayloadLoader.LookupValue(24346),
                PayloadLoader.LookupValue(22258),
                PayloadLoader.LookupValue(23322)});
            this.cbPartD3.Location = new Point(550, 98);
            this.cbPartD3.Name = PayloadLoader.LookupValue(22109);
            this.cbPartD3.Size = new Size(121, 21);
            this.cbPartD3.TabIndex = 24;
            //
            // chkPartC1
            //
            this.structuresExtender.SetAttributeName(this.chkPartC1, PayloadLoader.LookupValue(18849));
            this.chkPartC1.AutoSize = true;
            this.chkPartC1.Checked = true;
            this.chkPartC1.CheckState = CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.chkPartC1, true);
            this.chkPartC1.Location = new Point(340, 45);
            this.chkPartC1.Name = PayloadLoader.LookupValue(18841);
            this.chkPartC1.Size = new Size(15, 14);
            this.chkPartC1.TabIndex = 5;
            this.chkPartC1.UseVisualStyleBackColor = true;
            //
            // chkPartD2
            //
            this.structuresExtender.SetAttributeName(this.chkPartD2, PayloadLoader.LookupValue(18863));
            this.chkPartD2.AutoSize = true;
            this.chkPartD2.Checked = true;
            this.chkPartD2.CheckState = CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.chkPartD2, true);
            this.chkPartD2.Location = new Point(530, 73);
            this.chkPartD2.Name = PayloadLoader.LookupValue(18831);
            this.chkPartD2.Size = new Size(15, 14);
            this.chkPartD2.TabIndex = 15;
            this.chkPartD2.UseVisualStyleBackColor = true;
            //
            // chkPartA5
            //
            this.structuresExtender.SetAttributeName(this.chkPartA5, PayloadLoader.LookupValue(18913));
            this.chkPartA5.AutoSize = true;
            this.chkPartA5.Checked = true;
            this.chkPartA5.CheckState = CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.chkPartA5, true);
            this.chkPartA5.Location = new Point(22, 155);
            this.chkPartA5.Name = PayloadLoader.LookupValue(18920);
            this.chkPartA5.Size = new Size(15, 14);
            this.chkPartA5.TabIndex = 33;
            this.chkPartA5.UseVisualStyleBackColor = true;
            //
            // cbPartB1
            //
            this.structuresExtender.SetAttributeName(this.cbPartB1, PayloadLoader.LookupValue(18911));
            this.structuresExtender.SetAttributeTypeName(this.cbPartB1, PayloadLoader.LookupValue(23231));
            this.structuresExtender.SetBindPropertyName(this.cbPartB1, PayloadLoader.LookupValue(23207));
            this.cbPartB1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbPartB1.FormattingEnabled = true;
            this.cbPartB1.Items.AddRange(new object[] {
                PayloadLoader.LookupValue(21648),
                PayloadLoader.LookupValue(21660),
                PayloadLoader.LookupValue(21647)});
            this.cbPartB1.Location = new Point(203, 42);
            this.cbPartB1.Name = PayloadLoader.LookupValue(18911);
            this.cbPartB1.Size = new Size(121, 21);
            this.cbPartB1.TabIndex = 4;
            //
            // txtPartA5
            //
            this.structuresExtender.SetAttributeName(this.txtPartA5, PayloadLoader.LookupValue(18913));
            this.structuresExtender.SetAttributeTypeName(this.txtPartA5, PayloadLoader.LookupValue(23406));
            this.structuresExtender.SetBindPropertyName(this.txtPartA5, PayloadLoader.LookupValue(23383));
            this.txtPartA5.Location = new Point(42, 152);
            this.txtPartA5.Name = PayloadLoader.LookupValue(18913);
            this.txtPartA5.Size = new Size(130, 20);
            this.txtPartA5.TabIndex = 34;
            //
            // chkPartB1
            //
            this.structuresExtender.SetAttributeName(this.chkPartB1, PayloadLoader.LookupValue(18911));
            this.chkPartB1.AutoSize = true;
            this.chkPartB1.Checked = true;
            this.chkPartB1.CheckState = CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.chkPartB1, true);
            this.chkPartB1.Location = new Point(183, 45);
            this.chkPartB1.Name = PayloadLoader.LookupValue(18886);
            this.chkPartB1.Size = new Size(15, 14);
            this.chkPartB1.TabIndex = 3;
            this.chkPartB1.UseVisualStyleBackColor = true;
            //
            // chkPartB4
            //
            this.structuresExtender.SetAttributeName(this.chkPartB4, PayloadLoader.LookupValue(18741));
            this.chkPartB4.AutoSize = true;
            this.chkPartB4.Checked = true;
            this.chkPartB4.CheckState = CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.chkPartB4, true);
            this.chkPartB4.Location = new Point(183, 128);
            this.chkPartB4.Name = PayloadLoader.LookupValue(18748);
            this.chkPartB4.Size = new Size(15, 14);
            this.chkPartB4.TabIndex = 27;
            this.chkPartB4.UseVisualStyleBackColor = true;
            //
            // lblPartHeader2
            //
            this.lblPartHeader2.AutoSize = true;
            this.lblPartHeader2.Location = new Point(200, 22);
            this.lblPartHeader2.Name = PayloadLoader.LookupValue(18707);
            this.lblPartHeader2.Size = new Size(53, 13);
            this.lblPartHeader2.TabIndex = 94;
            this.lblPartHeader2.Text = PayloadLoader.LookupValue(21578);
            //
            // cbPartB4
            //
            this.structuresExtender.SetAttributeName(this.cbPartB4, PayloadLoader.LookupValue(18741));
            this.structuresExtender.SetAttributeTypeName(this.cbPartB4, PayloadLoader.LookupValue(23231));
            this.structuresExtender.SetBindPropertyName(this.cbPartB4, PayloadLoader.LookupValue(23207));
            this.cbPartB4.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbPartB4.FormattingEnabled = true;
            this.cbPartB4.Items.AddRange(new object[] {
                PayloadLoader.LookupValue(21648),
                PayloadLoader.LookupValue(21660),
                PayloadLoader.LookupValue(21647)});
            this.cbPartB4.Location = new Point(203, 125);
            this.cbPartB4.Name = PayloadLoader.LookupValue(18741);
            this.cbPartB4.Size = new Size(121, 21);
            this.cbPartB4.TabIndex = 28;
            //
            // lblPartHeader3
            //
            this.lblPartHeader3.AutoSize = true;
            this.lblPartHeader3.Location = new Point(357, 22);
            this.lblPartHeader3.Name = PayloadLoader.LookupValue(18708);
            this.lblPartHeader3.Size = new Size(56, 13);
            this.lblPartHeader3.TabIndex = 96;
            this.lblPartHeader3.Text = PayloadLoader.LookupValue(18717);
            //
            // chkPartC4
            //
            this.structuresExtender.SetAttributeName(this.chkPartC4, PayloadLoader.LookupValue(18698));
            this.chkPartC4.AutoSize = true;
            this.chkPartC4.Checked = true;
            this.chkPartC4.CheckState = CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.chkPartC4, true);
            this.chkPartC4.Location = new Point(340, 128);
            this.chkPartC4.Name = PayloadLoader.LookupValue(18800);
            this.chkPartC4.Size = new Size(15, 14);
            this.chkPartC4.TabIndex = 29;
            this.chkPartC4.UseVisualStyleBackColor = true;
            //
            // txtPartA2
            //
            this.structuresExtender.SetAttributeName(this.txtPartA2, PayloadLoader.LookupValue(18790));
            this.structuresExtender.SetAttributeTypeName(this.txtPartA2, PayloadLoader.LookupValue(23406));
            this.structuresExtender.SetBindPropertyName(this.txtPartA2, PayloadLoader.LookupValue(23383));
            this.txtPartA2.Location = new Point(42, 70);
            this.txtPartA2.Name = PayloadLoader.LookupValue(18790);
            this.txtPartA2.Size = new Size(130, 20);
            this.txtPartA2.TabIndex = 10;
            //
            // txtPartC4
            //
            this.structuresExtender.SetAttributeName(this.txtPartC4, PayloadLoader.LookupValue(18698));
            this.structuresExtender.SetAttributeTypeName(this.txtPartC4, PayloadLoader.LookupValue(23406));
            this.structuresExtender.SetBindPropertyName(this.txtPartC4, PayloadLoader.LookupValue(23383));
            this.txtPartC4.Location = new Point(360, 125);
            this.txtPartC4.Name = PayloadLoader.LookupValue(18698);
            this.txtPartC4.Size = new Size(161, 20);
            this.txtPartC4.TabIndex = 30;
            //
            // chkPartA2
            //
            this.structuresExtender.SetAttributeName(this.chkPartA2, PayloadLoader.LookupValue(18790));
            this.chkPartA2.AutoSize = true;
            this.chkPartA2.Checked = true;
            this.chkPartA2.CheckState = CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.chkPartA2, true);
            this.chkPartA2.Location = new Point(22, 73);
            this.chkPartA2.Name = PayloadLoader.LookupValue(18797);
            this.chkPartA2.Size = new Size(15, 14);
            this.chkPartA2.TabIndex = 9;
            this.chkPartA2.UseVisualStyleBackColor = true;
            //
            // chkPartA4
            //
            this.structuresExtender.SetAttributeName(this.chkPartA4, PayloadLoader.LookupValue(18780));
            this.chkPartA4.AutoSize = true;
            this.chkPartA4.Checked = true;
            this.chkPartA4.CheckState = CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.chkPartA4, true);
            this.chkPartA4.Location = new Point(22, 128);
            this.chkPartA4.Name = PayloadLoader.LookupValue(18763);
            this.chkPartA4.Size = new Size(15, 14);
            this.chkPartA4.TabIndex = 25;
            this.chkPartA4.UseVisualStyleBackColor = true;
            //
            // txtPartC2
            //
            this.structuresExtender.SetAttributeName(this.txtPartC2, PayloadLoader.LookupValue(18618));
            this.structuresExtender.SetAttributeTypeName(this.txtPartC2, PayloadLoader.LookupValue(23406));
            this.structuresExtender.SetBindPropertyName(this.txtPartC2, PayloadLoader.LookupValue(23383));
            this.txtPartC2.Location = new Point(360, 70);
            this.txtPartC2.Name = PayloadLoader.LookupValue(18618);
            this.txtPartC2.Size = new Size(161, 20);
            this.txtPartC2.TabIndex = 14;
            //
            // txtPartA4
            //
            this.structuresExtender.SetAttributeName(this.txtPartA4, PayloadLoader.LookupValue(18780));
            this.structuresExtender.SetAttributeTypeName(this.txtPartA4, PayloadLoader.LookupValue(23406));
            this.structuresExtender.SetBindPropertyName(this.txtPartA4, PayloadLoader.LookupValue(23383));
            this.txtPartA4.Location = new Point(42, 125);
            this.txtPartA4.Name = PayloadLoader.LookupValue(18780);
            this.txtPartA4.Size = new Size(130, 20);
            this.txtPartA4.TabIndex = 26;
            //
            // chkPartC2
            //
            this.structuresExtender.SetAttributeName(this.chkPartC2, PayloadLoader.LookupValue(18618));
            this.chkPartC2.AutoSize = true;
            this.chkPartC2.Checked = true;
            this.chkPartC2.CheckState = CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.chkPartC2, true);
            this.chkPartC2.Location = new Point(340, 73);
            this.chkPartC2.Name = PayloadLoader.LookupValue(18592);
            this.chkPartC2.Size = new Size(15, 14);
            this.chkPartC2.TabIndex = 13;
            this.chkPartC2.UseVisualStyleBackColor = true;
            //
            // chkPartB3
            //
            this.structuresExtender.SetAttributeName(this.chkPartB3, PayloadLoader.LookupValue(18582));
            this.chkPartB3.AutoSize = true;
            this.chkPartB3.Checked = true;
            this.chkPartB3.CheckState = CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.chkPartB3, true);
            this.chkPartB3.Location = new Point(183, 101);
            this.chkPartB3.Name = PayloadLoader.LookupValue(18589);
            this.chkPartB3.Size = new Size(15, 14);
            this.chkPartB3.TabIndex = 19;
            this.chkPartB3.UseVisualStyleBackColor = true;
            //
            // cbPartB2
            //
            this.structuresExtender.SetAttributeName(this.cbPartB2, PayloadLoader.LookupValue(18572));
            this.structuresExtender.SetAttributeTypeName(this.cbPartB2, PayloadLoader.LookupValue(23231));
            this.structuresExtender.SetBindPropertyName(this.cbPartB2, PayloadLoader.LookupValue(23207));
            this.cbPartB2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbPartB2.FormattingEnabled = true;
            this.cbPartB2.Items.AddRange(new object[] {
                PayloadLoader.LookupValue(21648),
                PayloadLoader.LookupValue(21660),
                PayloadLoader.LookupValue(21647)});
            this.cbPartB2.Location = new Point(203, 70);
            this.cbPartB2.Name = PayloadLoader.LookupValue(18572);
            this.cbPartB2.Size = new Size(121, 21);
            this.cbPartB2.TabIndex = 12;
            //
            // cbPartB3
            //
            this.structuresExtender.SetAttributeName(this.cbPartB3, PayloadLoader.LookupValue(18582));
            this.structuresExtender.SetAttributeTypeName(this.cbPartB3, PayloadLoader.LookupValue(23231));
            this.structuresExtender.SetBindPropertyName(this.cbPartB3, PayloadLoader.LookupValue(23207));
            this.cbPartB3.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbPartB3.FormattingEnabled = true;
            this.cbPartB3.Items.AddRange(new object[] {
                PayloadLoader.LookupValue(21648),
                PayloadLoader.LookupValue(21660),
                PayloadLoader.LookupValue(21647)});
            this.cbPartB3.Location = new Point(203, 98);
            this.cbPartB3.Name = PayloadLoader.LookupValue(18582);
            this.cbPartB3.Size = new Size(121, 21);
            this.cbPartB3.TabIndex = 20;
            //
            // chkPartB2
            //
            this.structuresExtender.SetAttributeName(this.chkPartB2, PayloadLoader.LookupValue(18572));
            this.chkPartB2.AutoSize = true;
            this.chkPartB2.Checked = true;
            this.chkPartB2.CheckState = CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.chkPartB2, true);
            this.chkPartB2.Location = new Point(183, 73);
            this.chkPartB2.Name = PayloadLoader.LookupValue(18683);
            this.chkPartB2.Size = new Size(15, 14);
            this.chkPartB2.TabIndex = 11;
            this.chkPartB2.UseVisualStyleBackColor = true;
            //
            // chkPartC3
            //
            this.structuresExtender.SetAttributeName(this.chkPartC3, PayloadLoader.LookupValue(18666));
            this.chkPartC3.AutoSize = true;
            this.chkPartC3.Checked = true;
            this.chkPartC3.CheckState = CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.chkPartC3, true);
            this.chkPartC3.Location = new Point(340, 101);
            this.chkPartC3.Name = PayloadLoader.LookupValue(18640);
            this.chkPartC3.Size = new Size(15, 14);
            this.chkPartC3.TabIndex = 21;
            this.chkPartC3.UseVisualStyleBackColor = true;
            //
            // txtPartA3
            //
            this.structuresExtender.SetAttributeName(this.txtPartA3, PayloadLoader.LookupValue(18630));
            this.structuresExtender.SetAttributeTypeName(this.txtPartA3, PayloadLoader.LookupValue(23406));
            this.structuresExtender.SetBindPropertyName(this.txtPartA3, PayloadLoader.LookupValue(23383));
            this.txtPartA3.Location = new Point(42, 98);
            this.txtPartA3.Name = PayloadLoader.LookupValue(18630);
            this.txtPartA3.Size = new Size(130, 20);
            this.txtPartA3.TabIndex = 18;
            //
            // txtPartC3
            //
            this.structuresExtender.SetAttributeName(this.txtPartC3, PayloadLoader.LookupValue(18666));
            this.structuresExtender.SetAttributeTypeName(this.txtPartC3, PayloadLoader.LookupValue(23406));
            this.structuresExtender.SetBindPropertyName(this.txtPartC3, PayloadLoader.LookupValue(23383));
            this.txtPartC3.Location = new Point(360, 98);
            this.txtPartC3.Name = PayloadLoader.LookupValue(18666);
            this.txtPartC3.Size = new Size(161, 20);
            this.txtPartC3.TabIndex = 22;
            //
            // chkPartA3
            //
            this.structuresExtender.SetAttributeName(this.chkPartA3, PayloadLoader.LookupValue(18630));
            this.chkPartA3.AutoSize = true;
            this.chkPartA3.Checked = true;
            this.chkPartA3.CheckState = CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.chkPartA3, true);
            this.chkPartA3.Location = new Point(22, 101);
            this.chkPartA3.Name = PayloadLoader.LookupValue(18637);
            this.chkPartA3.Size = new Size(15, 14);
            this.chkPartA3.TabIndex = 17;
            this.chkPartA3.UseVisualStyleBackColor = true;
            //
            // tabPageAbout
            //
            this.tabPageAbout.Controls.Add(this.ProtectedVersionLabel);
            this.tabPageAbout.Controls.Add(this.lblHeader);
            this.tabPageAbout.Controls.Add(this.lblInfo);
            this.tabPageAbout.Controls.Add(this.VersionNumberLabel);
            this.tabPageAbout.Controls.Add(this.lblVersion);
            this.tabPageAbout.Controls.Add(this.pbxLogo);
            this.tabPageAbout.Location = new Point(4, 22);
            this.tabPageAbout.Name = PayloadLoader.LookupValue(18492);
            this.tabPageAbout.Padding = new Padding(3);
            this.tabPageAbout.Size = new Size(724, 416);
            this.tabPageAbout.TabIndex = 3;
            this.tabPageAbout.Text = PayloadLoader.LookupValue(18475);
            this.tabPageAbout.UseVisualStyleBackColor = true;
            //
            // lblHeader
            //
            this.lblHeader.AutoSize = true;
            this.lblHeader.Location = new Point(239, 14);
            this.lblHeader.Name = PayloadLoader.LookupValue(18448);
            this.lblHeader.Size = new Size(61, 13);
            this.lblHeader.TabIndex = 4;
            this.lblHeader.Text = PayloadLoader.LookupValue(18456);
            //
            // lblInfo
            //
            this.lblInfo.AutoSize = true;
            this.lblInfo.Location = new Point(181, 14);
            this.lblInfo.Name = PayloadLoader.LookupValue(18437);
            this.lblInfo.Size = new Size(52, 13);
            this.lblInfo.TabIndex = 3;
            this.lblInfo.Text = PayloadLoader.LookupValue(18446);
            //
            // VersionNumberLabel
            //
            this.VersionNumberLabel.AutoSize = true;
            this.VersionNumberLabel.Location = new Point(102, 14);
            this.VersionNumberLabel.Name = PayloadLoader.LookupValue(18548);
            this.VersionNumberLabel.Size = new Size(21, 13);
            this.VersionNumberLabel.TabIndex = 2;
            this.VersionNumberLabel.Text = PayloadLoader.LookupValue(18529);
            //
            // lblVersion
            //
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new Point(32, 14);
            this.lblVersion.Name = PayloadLoader.LookupValue(18534);
            this.lblVersion.Size = new Size(64, 13);
            this.lblVersion.TabIndex = 1;
            this.lblVersion.Text = PayloadLoader.LookupValue(18543);
            //
            // pbxLogo
            //
            this.pbxLogo.Image = (Image)resources.GetObject(PayloadLoader.LookupValue(18522));
            this.pbxLogo.Location = new Point(15, 30);
            this.pbxLogo.Name = PayloadLoader.LookupValue(18509);
            this.pbxLogo.Size = new Size(155, 155);
            this.pbxLogo.SizeMode = PictureBoxSizeMode.Zoom;
            this.pbxLogo.TabIndex = 0;
            this.pbxLogo.TabStop = false;
            //
            // saveLoad1
            //
            this.saveLoad1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.saveLoad1.Dock = DockStyle.Top;
            this.saveLoad1.HelpKeyword = "";
            this.saveLoad1.HelpUrl = "";
            this.saveLoad1.Location = new Point(3, 3);
            this.saveLoad1.Name = PayloadLoader.LookupValue(19390);
            this.saveLoad1.SaveAsText = "";
            this.saveLoad1.Size = new Size(732, 43);
            this.saveLoad1.TabIndex = 20;
            //
            // tableLayoutPanel2
            //
            this.tableLayoutPanel2.ColumnCount = 4;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Location = new Point(0, 0);
            this.tableLayoutPanel2.Name = PayloadLoader.LookupValue(19364);
            this.tableLayoutPanel2.RowCount = 8;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Size = new Size(200, 100);
            this.tableLayoutPanel2.TabIndex = 0;
            //
            // ProtectedVersionLabel
            //
            this.ProtectedVersionLabel.AutoSize = true;
            this.ProtectedVersionLabel.Location = new Point(333, 14);
            this.ProtectedVersionLabel.Name = PayloadLoader.LookupValue(19354);
            this.ProtectedVersionLabel.Size = new Size(0, 13);
            this.ProtectedVersionLabel.TabIndex = 5;
            //
            // CSBrickWallSplittingForm
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(738, 532);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = (Icon)resources.GetObject(PayloadLoader.LookupValue(19339));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = PayloadLoader.LookupValue(19440);
            this.Text = PayloadLoader.LookupValue(19439);
            this.Load += new EventHandler(this.Page_Load);
            this.KeyPress += new KeyPressEventHandler(this.HandleKeyPressCustomTab);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tcTabPgHome.ResumeLayout(false);
            this.tabPageMain.ResumeLayout(false);
            this.tabPageMain.PerformLayout();
            ((ISupportInitialize)this.pbxInputFig).EndInit();
            this.tabPageAttributes.ResumeLayout(false);
            this.tabPageAttributes.PerformLayout();
            this.grpAttributes3.ResumeLayout(false);
            this.grpAttributes3.PerformLayout();
            this.grpAttributes2.ResumeLayout(false);
            this.grpAttributes2.PerformLayout();
            this.grpAttributes1.ResumeLayout(false);
            this.grpAttributes1.PerformLayout();
            this.tabPageOptions.ResumeLayout(false);
            this.tabPageOptions.PerformLayout();
            this.grpSubParts.ResumeLayout(false);
            this.grpSubParts.PerformLayout();
            this.grpParts.ResumeLayout(false);
            this.grpParts.PerformLayout();
            this.tabPageAbout.ResumeLayout(false);
            this.tabPageAbout.PerformLayout();
            ((ISupportInitialize)this.pbxLogo).EndInit();
            this.ResumeLayout(false);
        }
    }
}
