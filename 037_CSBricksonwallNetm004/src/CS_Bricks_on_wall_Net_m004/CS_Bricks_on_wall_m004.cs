/*
 * Defines the Windows Forms dialog of a Tekla Structures plug-in. The dialog is built on
 * PluginFormBase and has several tab pages of text boxes, check boxes, combo boxes and material
 * catalogs. The constructor builds the controls and fills two version labels. LoadForm then
 * matches four control groups to their combo boxes and localizes the texts from a .dlg file.
 * Button handlers pass Apply, Modify, Get and pick requests straight to the base form, and two
 * pairs of handlers copy material names between text boxes and catalogs.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Tekla.Structures;
using Tekla.Structures.Geometry3d;
using TSM = Tekla.Structures.Model;
using Tekla.Structures.Filtering;
using Tekla.Structures.Filtering.Categories;
using System.ComponentModel;
using Tekla.Structures.Datatype;
using Tekla.Structures.Dialog;
using Tekla.Structures.Dialog.UIControls;
using Tekla.Structures.Model.UI;
using pelnovel;
using Settings = Tekla.Structures.Datatype.Settings;
namespace CS_Bricks_on_wall_Net_m004
{
    public partial class CS_Bricks_on_wall_m004 : PluginFormBase
    {
        /// <summary>
        /// Holds designer-created components that need disposing; it can stay null, which is why
        /// Dispose checks it before releasing it.
        /// </summary>
        private IContainer components;

        private OkApplyModifyGetOnOffCancel buttonBar;

        private SaveLoad saveLoad;

        private TabControl tabControl;

        private TabPage generalTab;

        private PictureBox headerPicture;

        private PictureBox footerPicture;

        private TextBox wallLengthBox;

        private TextBox wallHeightBox;

        private CheckBox openingsCheck;

        private TextBox openingWidthBox;

        private TextBox openingHeightBox;

        private TextBox openingXBox;

        private TextBox openingYBox;

        private TextBox brickLengthBox;

        private TextBox brickHeightBox;

        private TextBox brickWidthBox;

        private TextBox jointWidthBox;

        private TextBox jointHeightBox;

        private TextBox bondOffsetBox;

        private TextBox courseCountBox;

        private TextBox rowCountBox;

        private TextBox columnCountBox;

        private TextBox startOffsetBox;

        private CheckBox mirrorCheck;

        private CheckBox bondCheck;

        private CheckBox cornerCheck;

        private CheckBox endCheck;

        private CheckBox lintelCheck;

        private CheckBox sillCheck;

        private CheckBox reinforceCheck;

        private CheckBox ventCheck;

        private CheckBox plasterCheck;

        private CheckBox mortarCheck;

        private CheckBox cutCheck;

        private CheckBox trimCheck;

        private CheckBox gapCheck;

        private CheckBox alignCheck;

        private CheckBox sealCheck;

        private TextBox colorBox;

        private CheckBox coatingCheck;

        private TabPage secondTab;

        private PictureBox secondPicture;

        private CheckBox secondCheck;

        private TextBox secondBoxA;

        private TextBox secondBoxB;

        private TextBox secondBoxC;

        private TextBox secondBoxD;

        private TextBox secondBoxE;

        private TextBox secondBoxF;

        private TextBox secondBoxG;

        private TextBox secondBoxH;

        private TextBox secondBoxI;

        private TextBox secondBoxJ;

        private TextBox secondBoxK;

        private TextBox secondBoxL;

        private CheckBox secondCheckB;

        private CheckBox secondCheckC;

        private CheckBox secondCheckD;

        private CheckBox secondCheckE;

        private CheckBox secondCheckF;

        private CheckBox secondCheckG;

        private CheckBox secondCheckH;

        private CheckBox secondCheckI;

        private CheckBox secondCheckJ;

        private CheckBox secondCheckK;

        private CheckBox secondCheckL;

        private CheckBox secondCheckM;

        private CheckBox secondCheckN;

        private CheckBox secondCheckO;

        private CheckBox secondCheckP;

        /// <summary>
        /// Read and written from outside the form only through the ScanPositionText property.
        /// </summary>
        private TextBox scanPositionBox;

        private CheckBox thirdCheckA;

        private TextBox thirdBoxA;

        private CheckBox thirdCheckB;

        private TextBox thirdBoxB;

        private CheckBox thirdCheckC;

        private TextBox thirdBoxC;

        private CheckBox thirdCheckD;

        private TextBox thirdBoxD;

        private CheckBox layerCheckA;

        private CheckBox layerCheckB;

        private CheckBox groupDCheckD;

        private CheckBox groupDCheckC;

        private CheckBox groupDCheckB;

        private CheckBox layerCheckC;

        private CheckBox layerCheckD;

        private CheckBox groupCCheckD;

        private CheckBox groupCCheckC;

        private CheckBox groupCCheckB;

        private CheckBox groupDCheckA;

        private CheckBox groupCCheckA;

        private TextBox layerBoxA;

        private TextBox layerBoxB;

        private TextBox groupCBoxD;

        private TextBox groupCBoxC;

        private TextBox groupCBoxB;

        private TextBox groupCBoxA;

        private TextBox layerBoxC;

        private TextBox layerBoxD;

        private TextBox groupDBoxD;

        private TextBox groupDBoxC;

        private TextBox groupDBoxB;

        private TextBox groupDBoxA;

        private CheckBox optionCheck1;

        private CheckBox optionCheck2;

        private PictureBox layerPicture;

        private LineSeparator separatorA;

        private Label label1;

        private Label label2;

        private Label label3;

        private Label label4;

        private Label label5;

        private Label label6;

        private CheckBox optionCheck3;

        private TextBox valueBox1;

        private CheckBox optionCheck4;

        private TextBox valueBox2;

        private CheckBox optionCheck5;

        private TextBox valueBox3;

        private CheckBox optionCheck6;

        private CheckBox optionCheck7;

        private TextBox valueBox4;

        private TextBox valueBox5;

        private CheckBox optionCheck8;

        private TextBox valueBox6;

        private CheckBox optionCheck9;

        private CheckBox optionCheck10;

        private TextBox valueBox7;

        private TextBox valueBox8;

        private CheckBox optionCheck11;

        private CheckBox optionCheck12;

        /// <summary>
        /// Paired with materialBox: SetMaterialFromText pushes the box's text into this catalog,
        /// and SaveMaterialAttribute writes the catalog's choice back to the box.
        /// </summary>
        private MaterialCatalog materialCatalog;

        private TextBox materialBox;

        private TextBox valueBox9;

        private CheckBox optionCheck13;

        private CheckBox optionCheck14;

        /// <summary>
        /// Paired with secondMaterialBox in the same way, through SetSecondMaterialFromText and
        /// SaveSecondMaterialAttribute.
        /// </summary>
        private MaterialCatalog secondMaterialCatalog;

        private Label label7;

        private TextBox secondMaterialBox;

        private TextBox valueBox10;

        private CheckBox optionCheck15;

        private CheckBox optionCheck16;

        private Label label8;

        private Label label9;

        private Label label10;

        private TextBox valueBox11;

        private CheckBox optionCheck17;

        private CheckBox optionCheck18;

        private TextBox valueBox12;

        private CheckBox optionCheck19;

        private TextBox valueBox13;

        private CheckBox optionCheck20;

        private CheckBox optionCheck21;

        private ComboBox optionCombo1;

        private PictureBox materialPicture;

        private Label label11;

        private TabPage thirdTab;

        private Label label12;

        private TextBox valueBox14;

        private TextBox valueBox15;

        private TextBox valueBox16;

        private TextBox valueBox17;

        private TextBox valueBox18;

        private TextBox valueBox19;

        private CheckBox optionCheck22;

        private CheckBox optionCheck23;

        private CheckBox optionCheck24;

        private CheckBox optionCheck25;

        private CheckBox optionCheck26;

        private CheckBox optionCheck27;

        private CheckBox optionCheck28;

        private CheckBox optionCheck29;

        private Label label13;

        private Label label14;

        private PictureBox thirdPicture;

        private LineSeparator separatorB;

        private ComboBox optionCombo2;

        private ComboBox optionCombo3;

        private CheckBox optionCheck30;

        private TabPage fourthTab;

        /// <summary>
        /// Filled once in the constructor from pelnovel.Constants.GetTSVersion().
        /// </summary>
        private Label tsVersionLabel;

        private Label label15;

        private Label label16;

        private Label uiVersionLabel;

        private Label label17;

        private Label label18;

        private CheckBox optionCheck31;

        private CheckBox optionCheck32;

        private TextBox valueBox20;

        private TextBox valueBox21;

        private Label label19;

        private Label label20;

        private CheckBox optionCheck33;

        private CheckBox optionCheck34;

        private TextBox valueBox22;

        private TextBox valueBox23;

        private Label label21;

        private Label label22;

        private Label label23;

        private Label label24;

        private Label label25;

        private Label label26;

        private Label label27;

        private Label label28;

        private Label label29;

        private Label label30;

        private CheckBox optionCheck35;

        private CheckBox optionCheck36;

        private ComboBox optionCombo4;

        private ComboBox optionCombo5;

        private Label label31;

        private CheckBox optionCheck37;

        private ComboBox optionCombo6;

        private PictureBox fourthPicture;

        /// <summary>
        /// Set at the end of LoadForm, after the form has been localized, so this text is the last
        /// one written to the label.
        /// </summary>
        private Label protectedVersionLabel;

        private ImageListComboBox layerComboA;

        private ImageList layerImagesA;

        private ImageListComboBox layerComboB;

        private ImageList layerImagesB;

        private ImageListComboBox layerComboC;

        private ImageList layerImagesC;

        /// <summary>
        /// Its selected index decides whether UpdateVisibilityGroupA shows or hides its eight
        /// controls.
        /// </summary>
        private ImageListComboBox layerComboD;

        private ImageList layerImagesD;

        /// <summary>
        /// Its selected index drives UpdateVisibilityGroupC.
        /// </summary>
        private ImageListComboBox layerComboE;

        /// <summary>
        /// Its selected index drives UpdateVisibilityGroupB.
        /// </summary>
        private ImageListComboBox layerComboF;

        private ImageList layerImagesF;

        private ImageListComboBox layerComboG;

        private ImageList layerImagesG;

        private ImageListComboBox layerComboH;

        /// <summary>
        /// Its selected index drives UpdateVisibilityGroupD.
        /// </summary>
        private ImageListComboBox layerComboI;

        /// <summary>
        /// Builds the controls, places the dialog at the cursor and fills the two version labels;
        /// the language-dependent texts are loaded later, in LoadForm, not here.
        /// </summary>
        public CS_Bricks_on_wall_m004()
        {
            // This call is required by the designer.
            InitializeComponent();

            //This sets the fixed position of the dialog to the position of the cursor.
            pelnovel.UIPosition uiPos = new pelnovel.UIPosition(this);

            // InitializeComponent has to run before these lines, because it creates the labels
            // they write to.
            tsVersionLabel.Text = pelnovel.Constants.GetTSVersion();
            // This label's text comes from StringLookup by a numeric key, not from the .dlg file
            // that LoadForm loads.
            uiVersionLabel.Text = StringLookup.LookupString(23382);
        }

        private void ResetLayout()
        {
        }

        /// <summary>
        /// Apply is inherited from PluginFormBase; this handler only forwards the button event to
        /// it.
        /// </summary>
        private void ApplyClicked(object sender, EventArgs e)
        {
            // ******************************
            // Perform Apply event.
            // ******************************

            this.Apply();
        }

        private void CloseClicked(object sender, EventArgs e)
        {
            // ******************************
            // Perform Close event:
            // Close the dialog without
            // saving, applying or modifying.
            // ******************************

            this.Close();
        }

        private void GetClicked(object sender, EventArgs e)
        {
            // ******************************
            // Perform Get event:
            // Get available properties from
            // the input model selection or
            // other source.
            // ******************************

            base.Get();
        }

        private void ModifyClicked(object sender, EventArgs e)
        {
            // ******************************
            // Perform Modify event:
            // Change the selected input
            // object with the values in the
            // dialog box.
            // ******************************

            this.Modify();
        }

        /// <summary>
        /// The OK action: it applies the dialog values and then closes the dialog.
        /// </summary>
        private void ApplyAndCloseClicked(object sender, EventArgs e)
        {
            // ******************************
            // Perform Ok event:
            // A combination of the apply and
            // close event.
            // ******************************

            this.Apply();
            // Close comes second so that Apply reads the control values while the form is still
            // open.
            this.Close();
        }

        private void ToggleSelectionClicked(object sender, EventArgs e)
        {
            // ******************************
            // Perform Pick event:
            // Select an object in the model.
            // ******************************

            base.ToggleSelection();
        }

        private void OnOpeningsChanged(object sender, EventArgs e)
        {
        }

        private void OnLayoutChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Exposes the raw text of scanPositionBox with no parsing or checking; setting it replaces
        /// the box's whole text.
        /// </summary>
        public string ScanPositionText
        {
            get
            {
                return this.scanPositionBox.Text;
            }
            set
            {
                this.scanPositionBox.Text = value;
            }
        }

        private void SetMaterialFromText(object sender, EventArgs e)
        {
            // Copies whatever the user typed into the catalog, so the catalog starts on that
            // material; the name is handed over here without any check.
            this.materialCatalog.SelectedMaterial = this.materialBox.Text;
        }

        private void SaveMaterialAttribute(object sender, EventArgs e)
        {
            // Writes the catalog's selection back into materialBox through the base form, so the
            // chosen material becomes the value of the attribute bound to that box and is not only
            // displayed.
            base.SetAttributeValue(this.materialBox, this.materialCatalog.SelectedMaterial);
        }

        private void SetSecondMaterialFromText(object sender, EventArgs e)
        {
            // Same round trip as the first material pair, here from secondMaterialBox into
            // secondMaterialCatalog.
            this.secondMaterialCatalog.SelectedMaterial = this.secondMaterialBox.Text;
        }

        private void SaveSecondMaterialAttribute(object sender, EventArgs e)
        {
            // Stores the second catalog's selection as the attribute value of secondMaterialBox.
            base.SetAttributeValue(this.secondMaterialBox, this.secondMaterialCatalog.SelectedMaterial);
        }

        private void OnPlaceholderChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shows or hides eight second-tab controls together, based on layerComboD; sender and e
        /// are not used, so LoadForm can call it directly.
        /// </summary>
        private void UpdateVisibilityGroupA(object sender, EventArgs e)
        {
            // Only index 0 hides the group, and any other value, including a negative index, shows
            // it; for example, index 2 makes secondBoxC to secondBoxF and secondCheckC to
            // secondCheckF visible.
            switch (layerComboD.SelectedIndex)
            {
                case 0:
                    secondBoxF.Visible = false;
                    secondCheckC.Visible = false;
                    secondBoxE.Visible = false;
                    secondCheckF.Visible = false;
                    secondBoxD.Visible = false;
                    secondCheckE.Visible = false;
                    secondBoxC.Visible = false;
                    secondCheckD.Visible = false;
                    break;
                default:
                    secondBoxF.Visible = true;
                    secondCheckC.Visible = true;
                    secondBoxE.Visible = true;
                    secondCheckF.Visible = true;
                    secondBoxD.Visible = true;
                    secondCheckE.Visible = true;
                    secondBoxC.Visible = true;
                    secondCheckD.Visible = true;
                    break;
            }
        }

        /// <summary>
        /// Same rule as group A, but driven by layerComboF and applied to secondBoxI to secondBoxL
        /// with secondCheckG to secondCheckJ.
        /// </summary>
        private void UpdateVisibilityGroupB(object sender, EventArgs e)
        {
            // Index 0 hides all eight controls, and every other index shows them all.
            switch (layerComboF.SelectedIndex)
            {
                case 0:
                    secondBoxL.Visible = false;
                    secondCheckG.Visible = false;
                    secondBoxK.Visible = false;
                    secondCheckJ.Visible = false;
                    secondBoxJ.Visible = false;
                    secondCheckI.Visible = false;
                    secondBoxI.Visible = false;
                    secondCheckH.Visible = false;
                    break;
                default:
                    secondBoxL.Visible = true;
                    secondCheckG.Visible = true;
                    secondBoxK.Visible = true;
                    secondCheckJ.Visible = true;
                    secondBoxJ.Visible = true;
                    secondCheckI.Visible = true;
                    secondBoxI.Visible = true;
                    secondCheckH.Visible = true;
                    break;
            }
        }

        /// <summary>
        /// Same rule, driven by layerComboE, for the four groupC text boxes and their four check
        /// boxes.
        /// </summary>
        private void UpdateVisibilityGroupC(object sender, EventArgs e)
        {
            // For example, index 1 falls to default and shows groupCBoxA to groupCBoxD with their
            // check boxes.
            switch (layerComboE.SelectedIndex)
            {
                case 0:
                    groupCBoxA.Visible = false;
                    groupCCheckA.Visible = false;
                    groupCBoxB.Visible = false;
                    groupCCheckB.Visible = false;
                    groupCBoxC.Visible = false;
                    groupCCheckC.Visible = false;
                    groupCBoxD.Visible = false;
                    groupCCheckD.Visible = false;
                    break;
                default:
                    groupCBoxA.Visible = true;
                    groupCCheckA.Visible = true;
                    groupCBoxB.Visible = true;
                    groupCCheckB.Visible = true;
                    groupCBoxC.Visible = true;
                    groupCCheckC.Visible = true;
                    groupCBoxD.Visible = true;
                    groupCCheckD.Visible = true;
                    break;
            }
        }

        /// <summary>
        /// Same rule, driven by layerComboI, for the four groupD text boxes and their four check
        /// boxes.
        /// </summary>
        private void UpdateVisibilityGroupD(object sender, EventArgs e)
        {
            switch (layerComboI.SelectedIndex)
            {
                case 0:
                    groupDBoxA.Visible = false;
                    groupDCheckA.Visible = false;
                    groupDBoxB.Visible = false;
                    groupDCheckB.Visible = false;
                    groupDBoxC.Visible = false;
                    groupDCheckC.Visible = false;
                    groupDBoxD.Visible = false;
                    groupDCheckD.Visible = false;
                    break;
                default:
                    groupDBoxA.Visible = true;
                    groupDCheckA.Visible = true;
                    groupDBoxB.Visible = true;
                    groupDCheckB.Visible = true;
                    groupDBoxC.Visible = true;
                    groupDCheckC.Visible = true;
                    groupDBoxD.Visible = true;
                    groupDCheckD.Visible = true;
                    break;
            }
        }

        /// <summary>
        /// Runs when the form loads: first it matches the four control groups to the combo boxes'
        /// current indices, then it localizes the form from a dialog file found through the Tekla
        /// Structures settings.
        /// </summary>
        private void LoadForm(object sender, EventArgs e)
        {
            // Without these calls, each group would keep its designer visibility until the user
            // changes a combo box, whatever index the combo box starts with.
            UpdateVisibilityGroupC(sender, e);
            UpdateVisibilityGroupA(sender, e);
            UpdateVisibilityGroupB(sender, e);
            UpdateVisibilityGroupD(sender, e);
            // A ref argument has to be assigned before the call, so it starts as a string;
            // GetAdvancedOption then replaces it with the option's folder value.
            string dialogFile = "";
            Dialogs.SetSettings(string.Empty);
            // The language is read from the XS_LANGUAGE setting and handed to the base form's
            // localization object.
            base.Localization.Language = (string)Settings.GetValue("XS_LANGUAGE");
            TeklaStructuresSettings.GetAdvancedOption("XS_COMPONENT_DIALOG_INI", ref dialogFile);
            // The folder from XS_COMPONENT_DIALOG_INI is joined with a fixed file name; for
            // example, a folder named dlg gives dlg\CS_Bricks_on_wall_Net_m004_en.dlg, whatever
            // language was set above.
            dialogFile = System.IO.Path.Combine(dialogFile, "CS_Bricks_on_wall_Net_m004_en.dlg");
            // The file is loaded before Localize runs, so the form's texts can be looked up in it.
            LocalizeForm.Localization.LoadFile(dialogFile);
            LocalizeForm.Localization.Localize(this);
            protectedVersionLabel.Text = pelnovel.Constants.GetProtectedVersion();
        }

        /// <summary>
        /// Applies the base form's current localization to the form again, without reloading the
        /// dialog file.
        /// </summary>
        private void ReLocalize(object sender, EventArgs e)
        {
            this.Localization.Localize(this);
        }

        private void OnShown(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Releases the designer components only when called with disposing true; the base call
        /// runs in both cases, so the form's own resources are always passed on for release.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
