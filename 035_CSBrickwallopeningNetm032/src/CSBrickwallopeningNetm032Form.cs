/*
 * Runs a settings dialog for a plugin on the Tekla Structures dialog framework, with its inputs
 * bound to plugin attributes through the base form. The constructor builds the controls and fills
 * the header and version labels. The startup handler then localizes the form, locates a help file
 * and pulls stored attribute values of drop-downs and check boxes back into valid ranges before
 * the user edits them. Change handlers enable or disable dependent inputs from the selected
 * indices of other drop-downs. Catalog pickers copy a chosen material or profile into a text box
 * and its bound attribute. The button bar handlers route OK, Apply, Modify, Get, toggle and Cancel
 * to the base form's methods.
 */
namespace CS_Brick_wall_opening_Net_m032 {
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Windows.Forms;
    using Tekla.Structures.Dialog;
    using Tekla.Structures.Dialog.UIControls;
    using pelnovel;

    public partial class CSBrickwallopeningNetm032Form : PluginFormBase
    {
        /// <summary>
        /// Designer container for non-visual components; it is disposed in Dispose only when it was
        /// created.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private SaveLoad saveLoad1;
        private TableLayoutPanel tableLayoutPanel2;
        private OkApplyModifyGetOnOffCancel okApplyModifyGetOnOffCancel1;
        private HelpProvider HelpFileProvider;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private Label headerLabel;
        private Label label1;
        private Label versionLabel;
        private Label label2;
        private PictureBox pictureBox1;
        private CheckBox checkBox1;
        private Label label3;
        private CheckBox checkBox2;
        private TextBox textBox1;
        private TextBox textBox2;
        private CheckBox checkBox3;
        private TextBox textBox3;
        private CheckBox checkBox4;
        private TextBox textBox4;
        private CheckBox checkBox5;
        private TextBox textBox5;
        private CheckBox checkBox6;
        /// <summary>
        /// Material picker; each selection is copied into SetColumnMaterial and that box's
        /// attribute by ColumnMaterial_SelectedMaterialChange.
        /// </summary>
        private MaterialCatalog ColumnMaterial;
        private TextBox SetColumnMaterial;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private CheckBox checkBox7;
        private ComboBox CavityThicknessTextBox;
        private Label label10;
        private TextBox textBox6;
        private CheckBox checkBox8;
        private Label label11;
        private TextBox textBox7;
        private TextBox textBox8;
        private CheckBox checkBox9;
        private TextBox SetFirstColumnProfile;
        private PictureBox pictureBox2;
        private TextBox textBox9;
        private CheckBox checkBox10;
        private CheckBox checkBox11;
        private TextBox textBox10;
        private CheckBox checkBox12;
        private CheckBox checkBox13;
        private TextBox textBox11;
        private TextBox textBox12;
        private TextBox GroundCastInTopLevelTextBox;
        private CheckBox checkBox14;
        private TextBox GroundCastInDepthLintelTextBox;
        private CheckBox checkBox15;
        private TextBox GroundCastInSoffitLevelTextBox;
        private CheckBox checkBox16;
        private TextBox GroundCastInSoffitTextBox;
        private CheckBox checkBox17;
        private TextBox GroundCastInThicknessTextBox;
        private CheckBox checkBox18;
        private ImageListComboBox BricklintelsAtDrop;
        private CheckBox checkBox19;
        private Label label12;
        private TextBox RearCopingBrickTextBox;
        private CheckBox checkBox20;
        private ImageList imageList1;
        private ImageListComboBox BrickSlipProfileParametricDrop;
        private CheckBox checkBox21;
        private ImageList imageList2;
        private Label label13;
        private TextBox CavityWidthTextBox;
        private CheckBox checkBox22;
        private ImageListComboBox LintelsPositionDrop;
        private ImageList imageList3;
        private CheckBox checkBox23;
        private ImageListComboBox TruingPlateProfileParametricDrop;
        private CheckBox checkBox24;
        private PictureBox pictureBox3;
        private ImageList imageList4;
        private ImageListComboBox GroundCastInDrop;
        private CheckBox checkBox25;
        private CheckBox checkBox26;
        private Label label14;
        private CheckBox checkBox27;
        /// <summary>
        /// Profile picker; each selection is copied into SetFirstColumnProfile and that box's
        /// attribute by ColumnProfile_SelectedProfileChange.
        /// </summary>
        private ProfileCatalog ColumnProfile;
        private TextBox LongLintelWidthTextBox;
        private ComboBox GroundAnchorThicknessDrop;
        private CheckBox checkBox28;
        private Label label15;
        private Label label16;
        private ComboBox LintelsPosition;
        private CheckBox checkBox29;
        private CheckBox checkBox30;
        private Label label17;
        private TextBox textBox13;
        private CheckBox checkBox31;
        private CheckBox checkBox32;
        private TextBox GroundAnchorColumnTextbox;
        private PictureBox pictureBox4;
        private TextBox BasementBrickBondTextbox;
        private TextBox LongLintelWidthTextBox1;
        private TextBox LintelPitchPercentageTextBox1;
        private CheckBox checkBox33;
        private TabPage tabPage3;
        private ComboBox PitchingConnectionBoltsParametricDrop;
        private Label label18;
        private CheckBox checkBox34;
        private CheckBox checkBox35;
        private TextBox textBox14;
        private Label label19;
        private CheckBox checkBox36;
        private TextBox textBox15;
        private Label label20;
        private CheckBox checkBox37;
        private TextBox textBox16;
        private Label label21;
        private CheckBox checkBox38;
        private ComboBox DoubleTruingPlateProfileParametricDrop;
        private Label label22;
        private CheckBox checkBox39;
        private Label label23;
        private TextBox textBox17;
        private Label label24;
        private Label label25;
        private CheckBox checkBox40;
        private CheckBox checkBox41;
        private TextBox textBox18;
        private TextBox textBox19;
        private Label label26;
        private Label label27;
        private CheckBox checkBox42;
        private CheckBox checkBox43;
        private Label label28;
        private CheckBox checkBox44;
        private CheckBox checkBox45;
        private Label label29;
        private CheckBox checkBox46;
        private CheckBox checkBox47;
        private TextBox textBox20;
        private TextBox textBox21;
        private Label label30;
        private CheckBox checkBox48;
        private Label label31;
        private CheckBox checkBox49;
        private CheckBox checkBox50;
        private TextBox textBox22;
        private CheckBox checkBox51;
        private Label label32;
        private TextBox textBox23;
        private ImageListComboBox GroundAnchorColumnProfileParametricDrop;
        private ImageListComboBox GroundAnchorProfileParametricDrop;
        private ImageList imageList5;
        private ImageListComboBox LintelsProfileParametricDrop1;
        private ImageListComboBox LintelsProfileParametricDrop;
        private ImageListComboBox imageListComboBox1;
        private ImageList imageList6;
        private ImageListComboBox imageListComboBox2;
        private ImageList imageList7;
        private CheckBox checkBox52;
        private CheckBox checkBox53;
        private ImageListComboBox imageListComboBox3;
        private ImageListComboBox imageListComboBox4;
        private CheckBox checkBox54;
        private CheckBox checkBox55;
        private TextBox textBox24;
        private TextBox textBox25;
        private ImageList imageList8;
        private ImageList imageList9;
        private Label label33;
        private CheckBox checkBox56;
        private TextBox BrickRowsTextBox;
        private Label label34;
        private CheckBox checkBox57;
        private TextBox TiedowntoabutmentbeneathtextBox;
        private TabPage tabPage4;
        private PictureBox pictureBox5;
        private Label label35;
        private ComboBox BricklintelsAt;
        private CheckBox checkBox58;
        private Label label36;
        /// <summary>
        /// Profile picker whose selection is copied into JostentextBox by
        /// ProfileCatalog_SelectedProfileChange.
        /// </summary>
        private ProfileCatalog ProfileCatalog2;
        private TextBox JostentextBox;
        private Label label37;
        private Label label38;
        private Label label39;
        private Label label40;
        private Label label41;
        private Label label42;
        private TextBox textBox26;
        private CheckBox checkBox59;
        private Label label43;
        private TextBox textBox27;
        private TextBox textBox28;
        private CheckBox checkBox60;
        private TextBox textBox29;
        private CheckBox checkBox61;
        private TextBox textBox30;
        private CheckBox checkBox62;
        private TextBox textBox31;
        private CheckBox checkBox63;
        /// <summary>
        /// Material picker whose selection is copied into Materialxtextbox by
        /// MaterialCatalog_SelectedMaterialChange.
        /// </summary>
        private MaterialCatalog b0MaterialCatalog;
        private TextBox Materialxtextbox;
        private CheckBox checkBox64;
        private TextBox textBox32;
        private TextBox textBox33;
        private CheckBox checkBox65;
        private CheckBox checkBox66;
        private CheckBox checkBox67;
        private ComboBox RearCopingBrickAt;
        private Label label44;
        /// <summary>
        /// These four check boxes are read as integer attributes at startup and clamped the same
        /// way as the drop-downs.
        /// </summary>
        private CheckBox BasementLength;
        private CheckBox RoofBeamProfileParametricDrop;
        private CheckBox WindBeamProfileParametricDrop;
        private CheckBox TieddowntoabutmentbeneatOffset;
        /// <summary>
        /// Receives the protected version string during startup, which replaces any designer or
        /// localized text it had.
        /// </summary>
        private Label ColumnPositionTertiaryOffsetLabel;

        /// <summary>
        /// InitializeComponent must run first, because it creates the labels written in the next
        /// lines; writing them earlier would hit null fields.
        /// </summary>
        public CSBrickwallopeningNetm032Form() {
            InitializeComponent();
            // Header text comes from a numeric string resource rather than from the designer.
            headerLabel.Text = EmbeddedPageLoader.ResolveString(15083);
            versionLabel.Text = Constants.GetTSVersion();
            // The UIPosition object is created with the form and not kept in a field.
            new UIPosition(this);
        }

        /// <summary>
        /// Order matters here: localization runs before the label text is set, so the protected
        /// version string is not overwritten by the localization pass. The attribute clean-up runs
        /// last. One try block covers every step, so the first exception shows its text in a
        /// message box and skips all later steps, including the remaining clamps.
        /// </summary>
        void CSBrickwallopeningNetm032Form_startup(object sender, EventArgs e) {
            try {
                SetCustomHelpAttribute();
                // Passes an empty settings name to the dialog framework before the language is
                // read from the model settings.
                Tekla.Structures.Dialog.Dialogs.SetSettings(string.Empty);
                this.Localization.Language = (string)Tekla.Structures.Datatype.Settings.GetValue("XS_LANGUAGE");
                string s = "";
                // The option value is returned through the ref argument; if s is still empty
                // afterwards, Path.Combine yields the bare file name, which is a relative path.
                Misc.GetTeklaAdvancedOption("XS37_CWS_HELP", ref s);
                s = Path.Combine(s, "CWS.Loc.txt");
                Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.LoadFile(s);
                // Translates the form's texts using the file loaded just above.
                Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.Localize(this);
                ColumnPositionTertiaryOffsetLabel.Text = Constants.GetProtectedVersion();
                // Scratch variable reused by every check below; each check overwrites it before
                // reading it.
                int cuteFlex1 = 0;

                // Each block reads the stored value as an int and replaces a negative value with
                // 0, so an unset or -1 index starts at the first entry. For example, -1 becomes 0
                // while 3 is left unchanged.
                cuteFlex1 = GetAttributeValue<int>(CavityThicknessTextBox);
                if (cuteFlex1 < 0) {
                    SetAttributeValue(CavityThicknessTextBox, 0);
                }
                cuteFlex1 = GetAttributeValue<int>(GroundCastInDrop);
                if (cuteFlex1 < 0) {
                    SetAttributeValue(GroundCastInDrop, 0);
                }
                cuteFlex1 = GetAttributeValue<int>(BricklintelsAtDrop);
                if (cuteFlex1 < 0) {
                    SetAttributeValue(BricklintelsAtDrop, 0);
                }
                cuteFlex1 = GetAttributeValue<int>(LintelsPositionDrop);
                if (cuteFlex1 < 0) {
                    SetAttributeValue(LintelsPositionDrop, 0);
                }
                cuteFlex1 = GetAttributeValue<int>(BrickSlipProfileParametricDrop);
                if (cuteFlex1 < 0) {
                    SetAttributeValue(BrickSlipProfileParametricDrop, 0);
                }
                cuteFlex1 = GetAttributeValue<int>(TruingPlateProfileParametricDrop);
                if (cuteFlex1 < 0) {
                    SetAttributeValue(TruingPlateProfileParametricDrop, 0);
                }
                cuteFlex1 = GetAttributeValue<int>(GroundAnchorThicknessDrop);
                if (cuteFlex1 < 0) {
                    SetAttributeValue(GroundAnchorThicknessDrop, 0);
                }
                // Unlike the other checks, any value other than 1 is replaced with 1, so after
                // startup this attribute is always 1. For example, both 0 and 2 become 1.
                cuteFlex1 = GetAttributeValue<int>(LintelsPosition);
                if (cuteFlex1 != 1) {
                    SetAttributeValue(LintelsPosition, 1);
                }
                // Check boxes are read as integers here and clamped with the same negative-to-zero
                // rule as the drop-downs.
                cuteFlex1 = GetAttributeValue<int>(TieddowntoabutmentbeneatOffset);
                if (cuteFlex1 < 0) {
                    SetAttributeValue(TieddowntoabutmentbeneatOffset, 0);
                }
                cuteFlex1 = GetAttributeValue<int>(WindBeamProfileParametricDrop);
                if (cuteFlex1 < 0) {
                    SetAttributeValue(WindBeamProfileParametricDrop, 0);
                }
                cuteFlex1 = GetAttributeValue<int>(RoofBeamProfileParametricDrop);
                if (cuteFlex1 < 0) {
                    SetAttributeValue(RoofBeamProfileParametricDrop, 0);
                }
                cuteFlex1 = GetAttributeValue<int>(BasementLength);
                if (cuteFlex1 < 0) {
                    SetAttributeValue(BasementLength, 0);
                }
                // Same forced-to-1 rule as for LintelsPosition: 0, 2 or any other value becomes 1.
                cuteFlex1 = GetAttributeValue<int>(BricklintelsAt);
                if (cuteFlex1 != 1) {
                    SetAttributeValue(BricklintelsAt, 1);
                }
                cuteFlex1 = GetAttributeValue<int>(RearCopingBrickAt);
                if (cuteFlex1 < 0) {
                    SetAttributeValue(RearCopingBrickAt, 0);
                }
                cuteFlex1 = GetAttributeValue<int>(LintelsProfileParametricDrop);
                if (cuteFlex1 < 0) {
                    SetAttributeValue(LintelsProfileParametricDrop, 0);
                }
                cuteFlex1 = GetAttributeValue<int>(LintelsProfileParametricDrop1);
                if (cuteFlex1 < 0) {
                    SetAttributeValue(LintelsProfileParametricDrop1, 0);
                }
                cuteFlex1 = GetAttributeValue<int>(GroundAnchorProfileParametricDrop);
                if (cuteFlex1 < 0) {
                    SetAttributeValue(GroundAnchorProfileParametricDrop, 0);
                }
                cuteFlex1 = GetAttributeValue<int>(GroundAnchorColumnProfileParametricDrop);
                if (cuteFlex1 < 0) {
                    SetAttributeValue(GroundAnchorColumnProfileParametricDrop, 0);
                }
                cuteFlex1 = GetAttributeValue<int>(DoubleTruingPlateProfileParametricDrop);
                if (cuteFlex1 < 0) {
                    SetAttributeValue(DoubleTruingPlateProfileParametricDrop, 0);
                }

                // Last clamp in the sequence; it runs only if every earlier step succeeded.
                cuteFlex1 = GetAttributeValue<int>(PitchingConnectionBoltsParametricDrop);
                if (cuteFlex1 < 0) {

                    SetAttributeValue(PitchingConnectionBoltsParametricDrop, 0);
                }
            } catch (Exception ex) {
                // ex.ToString() includes the exception type and stack trace, not just the message.
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Builds a path to the help file from advanced options, trying another option whenever the
        /// file is not found. The last candidate puts the file under a TeklaStructures subfolder.
        /// Help is wired only if the final candidate exists; otherwise the help provider and
        /// saveLoad1 are left unchanged.
        /// </summary>
        private void SetCustomHelpAttribute() {
            string location = "CWO.chm";
            string helpInstallPath = string.Empty;
            string tsInstallationPath = "XS37_CWS_CUSTOM_HELP";
            // helpInstallPath is passed by ref and reused, so each lookup overwrites the folder
            // used for the next candidate path.
            Misc.GetTeklaAdvancedOption(tsInstallationPath, ref helpInstallPath);
            string customhelpPath = Path.Combine(helpInstallPath, location);
            if (!File.Exists(customhelpPath)) {
                Misc.GetTeklaAdvancedOption("XS37_CWS_CUSTOM_HELP", ref helpInstallPath);
                customhelpPath = Path.Combine(helpInstallPath, location);
            }
            // Final fallback: the folder from XS_FIRMS_LATEST_HELP plus a TeklaStructures
            // subfolder plus the file name.
            if (!File.Exists(customhelpPath)) {
                Misc.GetTeklaAdvancedOption("XS_FIRMS_LATEST_HELP", ref helpInstallPath);
                customhelpPath = Path.Combine(helpInstallPath, "TeklaStructures");
                customhelpPath = Path.Combine(customhelpPath, location);

            }
            if (File.Exists(customhelpPath)) {
                // Points F1 help for the form at the "about" topic of the found file.
                HelpFileProvider.HelpNamespace = customhelpPath;
                HelpFileProvider.SetHelpNavigator(this, HelpNavigator.Topic);
                HelpFileProvider.SetHelpKeyword(this, "about");
                // saveLoad1 receives the same file and keyword, so its help button opens the same
                // topic as F1.
                saveLoad1.HelpUrl = customhelpPath;
                saveLoad1.HelpKeyword = HelpFileProvider.GetHelpKeyword(this);
            }
        }

        /// <summary>
        /// Despite its name, this is a key-press handler: a tab character moves focus to the next
        /// tab-stop control, searching nested containers, going forward and wrapping from the last
        /// control to the first.
        /// </summary>
        void Form_PreviewKeyDown(object sender, KeyPressEventArgs e) {

            if (e.KeyChar == '\t') {

                SelectNextControl(this.ActiveControl, true, true, true, true);
            }
        }
        /// <summary>
        /// Sets Enabled to action on each direct child in ctrlCollection; it does not recurse into
        /// nested containers. Exempt controls, plain Labels and plain PictureBoxes are skipped.
        /// With no exempt controls passed, every other child is changed.
        /// </summary>
        private void ApplyActionHandlerFilterToAllControls(Control.ControlCollection ctrlCollection, bool action, params Control[] exemptControls) {

            List<Control> excepts = new List<Control>();
            excepts.AddRange(exemptControls);

            foreach (Control ctr in ctrlCollection) {

                if (ControlInArray(ctr, excepts))
                    continue;

                //Don't apply the filter for labels and picture boxes.
                if (ctr.GetType() == typeof(Label))
                    continue;
                // The exact type is compared, so a subclass of Label or PictureBox is not skipped
                // and its Enabled state is changed.
                if (ctr.GetType() == typeof(PictureBox))
                    continue;

                ctr.Enabled = action;
            }

        }

        /// <summary>
        /// Matches by Name rather than by reference, so any control sharing a name with an exempt
        /// control also counts as exempt. An empty list returns false.
        /// </summary>
        private bool ControlInArray(Control control, List<Control> exemptControlsList) {
            bool found = false;
            foreach (Control c in exemptControlsList) {
                if (c.Name == control.Name) {
                    found = true;
                    break;
                }
            }
            return found;
        }

        /// <summary>
        /// Apply runs outside a try block, so if it throws, the exception propagates and the form
        /// stays open.
        /// </summary>
        private void okApplyModifyGetOnOffCancel1_OkClicked(object sender, EventArgs e) {
            this.Apply();
            this.Close();
        }

        private void okApplyModifyGetOnOffCancel1_ApplyClicked(object sender, EventArgs e) {
            this.Apply();
        }

        /// <summary>
        /// Unlike the OK and Apply handlers, Modify failures are caught and shown as a message box.
        /// </summary>
        private void okApplyModifyGetOnOffCancel1_ModifyClicked(object sender, EventArgs e) {
            try {
                this.Modify();
            } catch (Exception ex) {
                MessageBox.Show(ex.ToString());
            }
        }

        private void okApplyModifyGetOnOffCancel1_GetClicked(object sender, EventArgs e) {
            Get();
        }

        private void okApplyModifyGetOnOffCancel1_ToggleSelectionClicked(object sender, EventArgs e) {
            ToggleSelection();
        }

        private void okApplyModifyGetOnOffCancel1_CancelClicked(object sender, EventArgs e) {
            this.Close();
        }

        /// <summary>
        /// Enable states follow the BricklintelsAtDrop index. Indices 0, 6 and 8 disable
        /// RearCopingBrickTextBox; only 6 and 8 enable the brick-slip drop; only 3 enables
        /// BrickRowsTextBox; only 4 enables the tie-down box. For example, index 6 gives coping
        /// off, slip on, rows off and tie-down off. Index -1 (no selection) enables only the coping
        /// box.
        /// </summary>
        private void BricklintelCheckBox_CheckedChanged(object sender, EventArgs e) {
            if (BricklintelsAtDrop.SelectedIndex == 0 ||
                BricklintelsAtDrop.SelectedIndex == 6 ||
                BricklintelsAtDrop.SelectedIndex == 8) {

                RearCopingBrickTextBox.Enabled = false;
            } else {

                RearCopingBrickTextBox.Enabled = true;
            }
            if (BricklintelsAtDrop.SelectedIndex == 6 ||
                BricklintelsAtDrop.SelectedIndex == 8) {

                BrickSlipProfileParametricDrop.Enabled = true;
            } else {

                BrickSlipProfileParametricDrop.Enabled = false;
            }
            if (BricklintelsAtDrop.SelectedIndex == 3) {
                BrickRowsTextBox.Enabled = true;
            } else {
                BrickRowsTextBox.Enabled = false;
            }
            if (BricklintelsAtDrop.SelectedIndex == 4) {
                TiedowntoabutmentbeneathtextBox.Enabled = true;
            } else {
                TiedowntoabutmentbeneathtextBox.Enabled = false;
            }
        }

        /// <summary>
        /// Despite its name, this handler reads LintelsPositionDrop. Indices 0, 4 and 6 disable
        /// CavityWidthTextBox, and only 4 and 6 enable the truing-plate drop. For example, index 2
        /// enables the cavity width and disables the truing plate.
        /// </summary>
        private void BrickSlipProfileParametricDrop_SelectedIndexChanged(object sender, EventArgs e) {
            if (LintelsPositionDrop.SelectedIndex == 0 ||
                LintelsPositionDrop.SelectedIndex == 4 ||
                LintelsPositionDrop.SelectedIndex == 6) {

                CavityWidthTextBox.Enabled = false;
            } else {

                CavityWidthTextBox.Enabled = true;
            }
            if (LintelsPositionDrop.SelectedIndex == 4 ||
                LintelsPositionDrop.SelectedIndex == 6) {

                TruingPlateProfileParametricDrop.Enabled = true;
            } else {

                TruingPlateProfileParametricDrop.Enabled = false;
            }
        }

        /// <summary>
        /// Despite its name, this handler reads GroundCastInDrop, casting its index to SourceMode.
        /// None disables all eleven dependent inputs. Single enables all of them except
        /// LongLintelWidthTextBox. Any other value, which falls to default, enables that box as
        /// well. In both enabling cases the last three inputs follow GroundAnchorThicknessDrop:
        /// index 0 disables them and any other index enables them.
        /// </summary>
        private void LintelsPositionDrop_SelectedIndexChanged(object sender, EventArgs e) {

            SourceMode mode = (SourceMode)GroundCastInDrop.SelectedIndex;
            switch (mode) {
            case SourceMode.None:
                LongLintelWidthTextBox.Enabled = false;
                GroundCastInDepthLintelTextBox.Enabled = false;
                GroundCastInTopLevelTextBox.Enabled = false;
                GroundCastInSoffitTextBox.Enabled = false;
                GroundCastInSoffitLevelTextBox.Enabled = false;
                GroundCastInThicknessTextBox.Enabled = false;
                LongLintelWidthTextBox1.Enabled = false;
                GroundAnchorThicknessDrop.Enabled = false;
                LintelPitchPercentageTextBox1.Enabled = false;

                GroundAnchorColumnTextbox.Enabled = false;
                BasementBrickBondTextbox.Enabled = false;
                // Returns here so that the GroundAnchorThicknessDrop rule is never applied while
                // the mode is None.
                return;
            case SourceMode.Single:
                LongLintelWidthTextBox.Enabled = false;
                GroundCastInDepthLintelTextBox.Enabled = true;
                GroundCastInTopLevelTextBox.Enabled = true;
                GroundCastInSoffitTextBox.Enabled = true;
                GroundCastInSoffitLevelTextBox.Enabled = true;
                GroundCastInThicknessTextBox.Enabled = true;
                LongLintelWidthTextBox1.Enabled = true;
                GroundAnchorThicknessDrop.Enabled = true;
                // Same rule as AddSpacingCheckBox_CheckedChanged, repeated so that a mode change
                // alone brings these three inputs to the right state.
                if (GroundAnchorThicknessDrop.SelectedIndex == 0) {
                    LintelPitchPercentageTextBox1.Enabled = false;

                    GroundAnchorColumnTextbox.Enabled = false;
                    BasementBrickBondTextbox.Enabled = false;
                    return;
                }
                LintelPitchPercentageTextBox1.Enabled = true;

                GroundAnchorColumnTextbox.Enabled = true;
                BasementBrickBondTextbox.Enabled = true;
                return;
            default:
                LongLintelWidthTextBox.Enabled = true;
                GroundCastInDepthLintelTextBox.Enabled = true;
                GroundCastInTopLevelTextBox.Enabled = true;
                GroundCastInSoffitTextBox.Enabled = true;
                GroundCastInSoffitLevelTextBox.Enabled = true;
                GroundCastInThicknessTextBox.Enabled = true;
                LongLintelWidthTextBox1.Enabled = true;
                GroundAnchorThicknessDrop.Enabled = true;
                if (GroundAnchorThicknessDrop.SelectedIndex == 0) {
                    LintelPitchPercentageTextBox1.Enabled = false;

                    GroundAnchorColumnTextbox.Enabled = false;
                    BasementBrickBondTextbox.Enabled = false;
                    return;
                }
                LintelPitchPercentageTextBox1.Enabled = true;

                GroundAnchorColumnTextbox.Enabled = true;
                BasementBrickBondTextbox.Enabled = true;
                return;
            }
        }

        private void ColumnMaterial_SelectedMaterialChange(object sender, EventArgs e) {
            // The text box shows the choice, and SetAttributeValue stores it in the box's bound
            // attribute; without the second call the displayed and stored values could differ.
            SetColumnMaterial.Text = ColumnMaterial.SelectedMaterial;
            SetAttributeValue(SetColumnMaterial, ColumnMaterial.SelectedMaterial);

        }

        private void ColumnProfile_SelectedProfileChange(object sender, EventArgs e) {
            SetFirstColumnProfile.Text = ColumnProfile.SelectedProfile;
            SetAttributeValue(SetFirstColumnProfile, ColumnProfile.SelectedProfile);

        }

        /// <summary>
        /// Enables the three spacing-related inputs for any GroundAnchorThicknessDrop index except
        /// 0, including -1 (no selection).
        /// </summary>
        private void AddSpacingCheckBox_CheckedChanged(object sender, EventArgs e) {
            if (GroundAnchorThicknessDrop.SelectedIndex != 0) {
                LintelPitchPercentageTextBox1.Enabled = true;
                GroundAnchorColumnTextbox.Enabled = true;
                BasementBrickBondTextbox.Enabled = true;
            } else {
                LintelPitchPercentageTextBox1.Enabled = false;
                GroundAnchorColumnTextbox.Enabled = false;
                BasementBrickBondTextbox.Enabled = false;
            }
        }

        private void MaterialCatalog_SelectedMaterialChange(object sender, EventArgs e) {
            // Same two-step mirroring as the column material: the visible text first, then the
            // bound attribute.
            Materialxtextbox.Text = b0MaterialCatalog.SelectedMaterial;
            SetAttributeValue(Materialxtextbox, b0MaterialCatalog.SelectedMaterial);
        }

        private void ProfileCatalog_SelectedProfileChange(object sender, EventArgs e) {
            // The selected profile name is mirrored into JostentextBox and stored as that box's
            // attribute value.
            JostentextBox.Text = ProfileCatalog2.SelectedProfile;
            SetAttributeValue(JostentextBox, ProfileCatalog2.SelectedProfile);

        }

        /// <summary>
        /// Standard designer dispose pattern: owned components are released only on an explicit
        /// dispose, then the base class cleans up.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
