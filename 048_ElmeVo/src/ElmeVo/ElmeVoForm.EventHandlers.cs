/*
 * Runs the event handling of a Tekla Structures plugin dialog built on PluginFormBase. It widens
 * labels and option selectors by a resolution-scaled amount, localizes the form and attaches a
 * help file when the form is shown, and passes the Apply, Modify, Get, selection and close buttons
 * to the base form. Most handlers read a selector's SelectedIndex and enable or disable the other
 * controls of one panel through SetEnabledExceptNamed, which leaves named exceptions, labels and
 * picture boxes alone. Four selection handlers store their result in shared fields that
 * OnIbSelectionChanged reads later, so their controls stay disabled even when the main options
 * panel is switched on. Other handlers filter and normalize numeric text input, switch between
 * default, preset and free-text controls, and split a chosen file path across fifteen
 * attribute-backed text boxes that UpdateFileNameFromParts joins back together.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Linq;
using Tekla.Structures.Dialog;
using pelnovel;
using Tekla.Structures.Datatype;
using Tekla.Structures.Model;
using Model = Tekla.Structures.Model.Model;
using Settings = Tekla.Structures.Datatype.Settings;


namespace ElmeVo
{
    public partial class ElmeVoForm : PluginFormBase
    {
        /// <summary>
        /// Widens every listed control by the same amount. haveToResize is cleared at the start, so
        /// later calls leave the widths alone until something sets the flag true again.
        /// </summary>
        private void ResizeControlWidths()
        {
            if (haveToResize)
            {
                haveToResize = false;
                // A new one-pixel bitmap is created only to read its horizontal resolution, which
                // scales the padding below.
                Image oImage = new Bitmap(1, 1);
                // Padding grows with the screen resolution. When the resolution is 1.5 times
                // BaseResolution, padding is 1.5 times MinimumPadding.
                int padding = Convert.ToInt32(MinimumPadding * (oImage.HorizontalResolution / BaseResolution));

                int newSize = 0;
                // Resolutions below BaseResolution would give less than MinimumPadding, so
                // MinimumPadding is the smallest amount any control is widened by.
                if (padding < MinimumPadding)
                {
                    newSize = MinimumPadding;
                }
                else
                {
                    newSize = padding;
                }

                // Widths are increased by newSize, not set to it, so the widening adds to whatever
                // width each control already had.
                lb_PeelOff.Width += newSize;
                rad_CteGrade.Width += newSize;
                rad_SteelGrade.Width += newSize;
                rad_GeometricVariationRule.Width += newSize;
                rad_LengthAdjustment.Width += newSize;
                rad_SpecificInformation.Width += newSize;
                rad_SpecificCountingMarks.Width += newSize;
                lb_Rebar_Mark.Width += newSize;
                lb_DeformedRebar.Width += newSize;
                lb_SuperiorSteelRebar.Width += newSize;
                lb_GeometricVariationRule.Width += newSize;
                rad_Distribution.Width += newSize;
                rad_RebarMark.Width += newSize;
                rad_ApplyRebarBolckOffcut.Width += newSize;
                rad_FinalRebarsTags.Width += newSize;
                rad_StandardRebarsAreaFormulaOne.Width += newSize;
                lb_SteelGrade.Width += newSize;
                lb_RebarDimensions.Width += newSize;
                lb_Diameters.Width += newSize;
                lb_DeliveredAs.Width += newSize;
                lb_RecallOneByOne.Width += newSize;

                lb_Distances1.Width += newSize;
                rad_PeelOff.Width += newSize;
                lb_Diameters1.Width += newSize;
                lb_Diameters2.Width += newSize;
                lb_AnAnStartSlab.Width += newSize;
                lb_AnAnEndSlab.Width += newSize;
                lb_AnAnOpeningSlab.Width += newSize;
                lb_AnAnStartWall.Width += newSize;
                lb_AnAnEndWall.Width += newSize;
                rad_Optimization.Width += newSize;
                lb_Force1.Width += newSize;
                lb_Force2.Width += newSize;
                lb_Lengths1.Width += newSize;
                lb_Lengths2.Width += newSize;
                lb_Lengths3.Width += newSize;

                lb_EndSlab.Width += newSize;
                lb_Opening.Width += newSize;
                lb_MemberSpecificCover.Width += newSize;

                // Repaints the form so the widened controls show at once.
                Refresh();
            }
        }

        private void OnResizeClick(object sender, EventArgs e)
        {
            // The button reuses the same flag-guarded widening, so a second click changes nothing
            // while haveToResize stays false.
            ResizeControlWidths();
        }

        private void OnFirstOptionEnableChanged(object sender, EventArgs e)
        {
            // The rest of the panel is enabled only while the first option (index 0) is chosen.
            // The selector and its text box are exempt, so the user can always change the choice.
            SetEnabledExceptNamed(panelIndividualRebarsAreaFormulaOne.Controls, rad_StandardRebarsAreaFormulaOne.SelectedIndex == 0, rad_StandardRebarsAreaFormulaOne, txt_StandardRebarsAreaFormulaOne);
        }

        private void OnApplyAndCloseClick(object sender, EventArgs e)
        {
            // Apply runs before Close so the values are stored while the form still exists.
            Apply();
            Close();
        }

        private void OnApplyClick(object sender, EventArgs e)
        {
            Apply();
        }

        private void OnModifyClick(object sender, EventArgs e)
        {
            Modify();
        }

        private void OnGetClick(object sender, EventArgs e)
        {
            Get();
        }

        private void OnToggleSelectionClick(object sender, EventArgs e)
        {
            ToggleSelection();
        }

        private void OnCloseClick(object sender, EventArgs e)
        {
            Close();
        }

        private void OnFormShown(object sender, EventArgs e)
        {
            // Localization and help setup run on every showing, not just the first.
            ApplyLocalization();
            SetHelpFile();
            // Stepping the selected tab from 3 down to 0 visits each of the first four tabs once,
            // in reverse order, and leaves the first tab selected. isFirstShow limits this to the
            // first showing.
            if (isFirstShow)
            {
                tabControl.SelectedIndex = 3;
                tabControl.SelectedIndex = 2;
                tabControl.SelectedIndex = 1;
                tabControl.SelectedIndex = 0;
                isFirstShow = false;
            }
        }

        /// <summary>
        /// Looks for the help file in up to three folders read from Tekla advanced options. Each
        /// folder is tried only when the previous path does not exist, and the third adds a
        /// resource-named subfolder between the folder and the file name. When no candidate exists,
        /// the help control is left untouched.
        /// </summary>
        private void SetHelpFile()
        {
            string helpCHM = ResourceStrings.bfh(35149);
            string commonAppDataFolder = string.Empty;
            string optionName = ResourceStrings.bfh(35136);

            // The advanced option's value is written into commonAppDataFolder through the ref
            // parameter and then joined with the help file name.
            pelnovel.Misc.GetTeklaAdvancedOption(optionName, ref commonAppDataFolder);
            string pluginInfoCHM = Path.Combine(commonAppDataFolder, helpCHM);

            if (!File.Exists(pluginInfoCHM))
            {
                pelnovel.Misc.GetTeklaAdvancedOption(ResourceStrings.bfh(35123), ref commonAppDataFolder);
                pluginInfoCHM = Path.Combine(commonAppDataFolder, helpCHM);
            }

            if (!File.Exists(pluginInfoCHM))
            {
                pelnovel.Misc.GetTeklaAdvancedOption(ResourceStrings.bfh(35100), ref commonAppDataFolder);
                pluginInfoCHM = Path.Combine(commonAppDataFolder, ResourceStrings.bfh(35093));
                pluginInfoCHM = Path.Combine(pluginInfoCHM, helpCHM);
            }

            // Only an existing file is registered for this form, with topic navigation and a
            // keyword taken from the resources.
            if (File.Exists(pluginInfoCHM))
            {
                helpControl.HelpNamespace = pluginInfoCHM;
                helpControl.SetHelpNavigator(this, HelpNavigator.Topic);
                helpControl.SetHelpKeyword(this, ResourceStrings.bfh(35080));
            }
        }

        /// <summary>
        /// Reads the language from Tekla settings, loads a translation file from a folder given by
        /// an advanced option and applies it to the form's controls. It then puts the text from
        /// pelnovel.Constants.GetProtectedVersion into the version label.
        /// </summary>
        private void ApplyLocalization()
        {
            string temp = "";
            int index = Dialogs.SetSettings(String.Empty);

            Localization.Language = (string)Settings.GetValue(ResourceStrings.bfh(34994));

            pelnovel.Misc.GetTeklaAdvancedOption(ResourceStrings.bfh(34985), ref temp);

            temp = Path.Combine(temp, ResourceStrings.bfh(34973));
            // The file is loaded before Localize is called, so the form is translated from this
            // file.
            Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.LoadFile(temp);

            Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.Localize(this);

            lblElmeVoVersion.Text = pelnovel.Constants.GetProtectedVersion();
        }

        private void OnTabKeyPressed(object sender, KeyPressEventArgs e)
        {
            // Character 9 is the tab character. Focus moves to the next tab-stop control,
            // descending into containers and wrapping past the last one.
            if (e.KeyChar == 9)
            {
                SelectNextControl(ActiveControl, true, true, true, true);
            }
        }

        /// <summary>
        /// Sets Enabled on each direct child of the collection, but skips controls whose Name
        /// matches an exception and controls whose exact type is Label or PictureBox. Children
        /// nested inside those children are not visited. Because the type test uses exact equality,
        /// a class derived from Label is still switched.
        /// </summary>
        private void SetEnabledExceptNamed(Control.ControlCollection mainPanel, bool enabled, params Control[] exceptions)
        {
            List<Control> exceptionList = new List<Control>();
            exceptionList.AddRange(exceptions);

            foreach (Control control in mainPanel)
            {
                // Exceptions are matched by Name, not by reference, so any child that shares a
                // name with an exception is also skipped.
                if (!ContainsControlName(control, exceptionList))
                    if (control.GetType() != typeof(Label) && control.GetType() != typeof(PictureBox))
                        control.Enabled = enabled;
            }
        }

        /// <summary>
        /// Searches the exception list one control at a time by Name and returns false for an empty
        /// list.
        /// </summary>
        private bool ContainsControlName(Control mainPanelControl, List<Control> exceptionList)
        {
            bool found = false;

            foreach (Control expcontrol in exceptionList)
            {
                if (expcontrol.Name == mainPanelControl.Name)
                {
                    found = true; break;
                }
            }
            return found;
        }


        /// <summary>
        /// Swallows keys that are letters, symbols, whitespace other than the space bar, or
        /// punctuation other than '*'. Digits, spaces, '*' and non-whitespace control characters
        /// such as backspace still reach the box. '.', '-' and '+' are rejected, and so are tab and
        /// Enter because they count as whitespace.
        /// </summary>
        private void OnKeyPressFilter(object sender, KeyPressEventArgs e)
        {
            if (char.IsLetter(e.KeyChar) ||
                char.IsSymbol(e.KeyChar) ||
                (char.IsWhiteSpace(e.KeyChar)
                && e.KeyChar != ' ' ||
                (char.IsPunctuation(e.KeyChar)
                && e.KeyChar != '*')))
            {
                e.Handled = true;
                return;
            }
        }

        /// <summary>
        /// Rewrites the box's numbers as rounded integers and merges consecutive equal values into
        /// one counted entry. For parsed values 200, 200.4 and 150, the integers are 200, 200 and
        /// 150. The output is the count 2, the first resource separator, 200, the second resource
        /// string, then 150 and the second resource string again. Only adjacent repeats merge, so
        /// 1, 2, 1 stays three entries.
        /// </summary>
        private void FormatIntegerRuns(object sender, EventArgs e)
        {
            try
            {
                // An empty box is left as it is. Text that parses to no numbers ends up as an
                // empty string.
                if (((TextBox)sender).Text != "")
                {
                    string refNumbers = ((TextBox)sender).Text;

                    List<double> refList = new List<double>();
                    pelnovel.Input.ParseFloatList(refNumbers, ref refList);

                    List<int> intRefList = new List<int>();
                    foreach (double d in refList)
                    {
                        double val = d;
                        // Math.Round without a mode rounds halves to the even neighbour, so 2.5
                        // becomes 2 and 3.5 becomes 4.
                        double rounded = Math.Round(val, 0);
                        // A rounded value outside the int range makes Convert.ToInt32 throw. The
                        // empty catch below then leaves the text as typed.
                        intRefList.Add(Convert.ToInt32(rounded));
                    }

                    string output = "";
                    // int.MinValue marks that no value has been seen yet, so the first number only
                    // starts a run and writes nothing.
                    int oldVal = int.MinValue;
                    int count = 1;
                    foreach (int i in intRefList)
                    {
                        // A repeat of the previous integer only extends the current run. Output is
                        // written when a different value arrives.
                        if (i == oldVal)
                        {
                            count++;
                        }
                        else if (oldVal != int.MinValue)
                        {
                            // A run of one is written as the bare value. Longer runs are prefixed
                            // by their count and the separator.
                            if (count > 1)
                                output = output + count + ResourceStrings.bfh(34926) + oldVal + ResourceStrings.bfh(34924);
                            else
                                output = output + oldVal + ResourceStrings.bfh(34924);
                            oldVal = i;
                            count = 1;
                        }
                        else
                        {
                            oldVal = i;
                            count = 1;
                        }
                    }
                    // The last run is still pending after the loop ends and is written out here.
                    if (oldVal != int.MinValue)
                    {
                        if (count > 1)
                            output = output + count + ResourceStrings.bfh(34926) + oldVal + ResourceStrings.bfh(34924);
                        else
                            output = output + oldVal + ResourceStrings.bfh(34924);
                    }

                    ((TextBox)sender).Text = output;
                }
            }
            catch { }

        }

        /// <summary>
        /// Records whether the second choice (index 1) is selected and enables the matching
        /// checkbox and label to match. OnIbSelectionChanged reads the stored flag later.
        /// </summary>
        private void OnGbSelectionChanged(object sender, EventArgs e)
        {
            enabledLageCte = rad_CteGrade.SelectedIndex == 1;
            cb_LageCte.Enabled = enabledLageCte;
            lbl_LageCte.Enabled = enabledLageCte;
        }

        /// <summary>
        /// Same rule for the steel grade pair, stored in enabledLageSteel.
        /// </summary>
        private void OnGcSelectionChanged(object sender, EventArgs e)
        {
            enabledLageSteel = rad_SteelGrade.SelectedIndex == 1;
            cb_LageSteel.Enabled = enabledLageSteel;
            lbl_LageSteel.Enabled = enabledLageSteel;
        }

        private void OnGdSelectionChanged(object sender, EventArgs e)
        {
            // Same rule for the geometric variation rule type controls, stored in
            // enabledNumberOfBarsSpecific.
            enabledNumberOfBarsSpecific = rad_GeometricVariationRule.SelectedIndex == 1;

            rad_GeometricVariationRuleType.Enabled = enabledNumberOfBarsSpecific;
            label_GeometricVariationRuleType.Enabled = enabledNumberOfBarsSpecific;
        }

        private void OnGeSelectionChanged(object sender, EventArgs e)
        {
            // Same rule for the length adjustment pair, stored in enabledLengthAdjustment.
            enabledLengthAdjustment = rad_LengthAdjustment.SelectedIndex == 1;
            cb_LengthAdjustment.Enabled = enabledLengthAdjustment;
            lbl_LengthAdjustment.Enabled = enabledLengthAdjustment;
        }

        /// <summary>
        /// Enables the main options panel only when index 1 is chosen, leaving the listed
        /// selectors, their paired controls and labels unchanged. The panel pass can switch on
        /// controls whose own selector said off, so the four stored flags are applied afterwards. A
        /// false flag forces its pair off again, while a true flag leaves the pair in whatever
        /// state the pass gave it.
        /// </summary>
        private void OnIbSelectionChanged(object sender, EventArgs e)
        {
            Control.ControlCollection mainPanel = panelMainOptions.Controls;
            bool enabled = rad_MainOptions.SelectedIndex == 1;
            Control[] exceptions = {
                rad_MainOptions, cb_MainOptions,
                ctl_MainOptionA1, ctl_MainOptionA2,
                ctl_MainOptionB1, ctl_MainOptionB2,
                ctl_MainOptionC1, ctl_MainOptionC2,
                ctl_MainOptionD1, ctl_MainOptionD2,
                ctl_MainOptionE1, ctl_MainOptionE2,
                ctl_MainOptionF1, ctl_MainOptionF2,
                lb_Rebar_Mark, lb_DeformedRebar, lb_SuperiorSteelRebar,
                ctl_MainOptionG1, ctl_MainOptionG2,
                ctl_MainOptionH1, ctl_MainOptionH2,
                ctl_MainOptionI1, ctl_MainOptionI2,
                ctl_MainOptionJ1, ctl_MainOptionJ2,
                txt_Message, rad_Message,
                lb_GeometricVariationRule,
                ctl_MainOptionK,
                ctl_MainOptionL1, ctl_MainOptionL2, ctl_MainOptionL3, ctl_MainOptionL4, ctl_MainOptionL5,
                ctl_MainOptionL6, ctl_MainOptionL7, ctl_MainOptionL8, ctl_MainOptionL9, ctl_MainOptionL10,
                ctl_MainOptionL11, ctl_MainOptionL12, ctl_MainOptionL13 };

            SetEnabledExceptNamed(mainPanel, enabled, exceptions);

            // These checks must follow the panel pass, or the pass would overwrite them.
            if (!enabledLageCte)
            {
                cb_LageCte.Enabled = enabledLageCte;
                lbl_LageCte.Enabled = enabledLageCte;
            }
            if (!enabledLageSteel)
            {
                cb_LageSteel.Enabled = enabledLageSteel;
                lbl_LageSteel.Enabled = enabledLageSteel;
            }
            if (!enabledNumberOfBarsSpecific)
            {
                rad_GeometricVariationRuleType.Enabled = enabledNumberOfBarsSpecific;
                label_GeometricVariationRuleType.Enabled = enabledNumberOfBarsSpecific;
            }
            if (!enabledLengthAdjustment)
            {
                cb_LengthAdjustment.Enabled = enabledLengthAdjustment;
                lbl_LengthAdjustment.Enabled = enabledLengthAdjustment;
            }
        }

        /// <summary>
        /// The offcut panel is enabled for any choice except the first. The selector and its
        /// checkbox keep their state.
        /// </summary>
        private void OnGnSelectionChanged(object sender, EventArgs e)
        {
            Control.ControlCollection mainPanel = annotate7.Controls;
            bool enabled = !(rad_ApplyRebarBolckOffcut.SelectedIndex == 0);
            Control[] exceptions = { rad_ApplyRebarBolckOffcut, cb_ApplyRebarBolckOffcut };

            SetEnabledExceptNamed(mainPanel, enabled, exceptions);
        }

        private void OnGlSelectionChanged(object sender, EventArgs e)
        {
            Control.ControlCollection mainPanel = annotate9.Controls;
            // Same pattern for the distribution panel: any choice except index 0 enables it.
            bool enabled = !(rad_Distribution.SelectedIndex == 0);
            Control[] exceptions = { rad_Distribution, cb_Distribution };

            SetEnabledExceptNamed(mainPanel, enabled, exceptions);
        }

        private void OnGmSelectionChanged(object sender, EventArgs e)
        {
            Control.ControlCollection mainPanel = annotate10.Controls;
            // Same pattern for the rebar mark panel.
            bool enabled = !(rad_RebarMark.SelectedIndex == 0);
            Control[] exceptions = { rad_RebarMark, cb_RebarMark };

            SetEnabledExceptNamed(mainPanel, enabled, exceptions);
        }

        /// <summary>
        /// The tags panel is enabled for any choice except the first. The specific bars, specific
        /// marks and message controls are exempt from the panel pass. When the choice is not 0, the
        /// two update methods set the bars and marks controls from their own selectors as well.
        /// </summary>
        private void OnGoSelectionChanged(object sender, EventArgs e)
        {
            Control.ControlCollection mainPanel = annotate13.Controls;
            bool enabled = !(rad_FinalRebarsTags.SelectedIndex == 0);
            Control[] exceptions = {
                rad_FinalRebarsTags, cb_FinalRebarsTags, rad_BlackDot, rad_Message, txt_Message,
                tb_SpecificBars, cb_SpecificBars, lbl_ExampleSpecificBars, lbl_ExampleCommentsSpecificBars,
                swaLb_ExampleSpecificBars, swaLb_ExampleCommentsSpecificBars,
                tb_SpecificMarks, cb_SpecificMarks, lbl_ExampleSpecificMarks, lbl_ExampleCommentsSpecificMarks,
                swaLb_ExampleSpecificMarks, swaLb_ExampleCommentsSpecificMarks };

            SetEnabledExceptNamed(mainPanel, enabled, exceptions);

            if (rad_FinalRebarsTags.SelectedIndex != 0)
            {
                UpdateGfDependentControls(sender, e);
                UpdateGgDependentControls(sender, e);
            }

        }

        /// <summary>
        /// The text box and checkbox are on when SpecificInformation is not 0 and the tags choice
        /// is not 0. The example labels are on only when SpecificInformation is 1, and the
        /// alternate example labels only when it is 0. With SpecificInformation at 2 and tags at 1,
        /// the box and checkbox are on but neither pair of example labels is.
        /// </summary>
        private void UpdateGfDependentControls(object sender, EventArgs e)
        {
            TextBox ctrl1 = tb_SpecificBars;
            bool enabled1;
            if (rad_SpecificInformation.SelectedIndex != 0)
                enabled1 = !(rad_FinalRebarsTags.SelectedIndex == 0);
            else
                enabled1 = false;
            ctrl1.Enabled = enabled1;

            CheckBox ctrl2 = cb_SpecificBars;
            bool enabled2;
            if (rad_SpecificInformation.SelectedIndex != 0)
                enabled2 = !(rad_FinalRebarsTags.SelectedIndex == 0);
            else
                enabled2 = false;
            ctrl2.Enabled = enabled2;

            lbl_ExampleSpecificBars.Enabled = rad_SpecificInformation.SelectedIndex == 1 && rad_FinalRebarsTags.SelectedIndex != 0;
            lbl_ExampleCommentsSpecificBars.Enabled = rad_SpecificInformation.SelectedIndex == 1 && rad_FinalRebarsTags.SelectedIndex != 0;

            Control ctrl3 = swaLb_ExampleSpecificBars;
            bool enabled3 = rad_SpecificInformation.SelectedIndex == 0 && rad_FinalRebarsTags.SelectedIndex != 0;
            ctrl3.Enabled = enabled3;

            Control ctrl4 = swaLb_ExampleCommentsSpecificBars;
            bool enabled4 = rad_SpecificInformation.SelectedIndex == 0 && rad_FinalRebarsTags.SelectedIndex != 0;
            ctrl4.Enabled = enabled4;
        }

        /// <summary>
        /// Same rules as UpdateGfDependentControls, keyed on rad_SpecificCountingMarks instead.
        /// </summary>
        private void UpdateGgDependentControls(object sender, EventArgs e)
        {
            TextBox ctrl1 = tb_SpecificMarks;
            bool enabled1 = !(rad_SpecificCountingMarks.SelectedIndex == 0) && rad_FinalRebarsTags.SelectedIndex != 0;
            ctrl1.Enabled = enabled1;

            CheckBox ctrl2 = cb_SpecificMarks;
            bool enabled2 = !(rad_SpecificCountingMarks.SelectedIndex == 0) && rad_FinalRebarsTags.SelectedIndex != 0;
            ctrl2.Enabled = enabled2;

            lbl_ExampleSpecificMarks.Enabled = rad_SpecificCountingMarks.SelectedIndex == 1 && rad_FinalRebarsTags.SelectedIndex != 0;
            lbl_ExampleCommentsSpecificMarks.Enabled = rad_SpecificCountingMarks.SelectedIndex == 1 && rad_FinalRebarsTags.SelectedIndex != 0;

            Control ctrl3 = swaLb_ExampleSpecificMarks;
            bool enabled3 = rad_SpecificCountingMarks.SelectedIndex == 0 && rad_FinalRebarsTags.SelectedIndex != 0;
            ctrl3.Enabled = enabled3;

            Control ctrl4 = swaLb_ExampleCommentsSpecificMarks;
            bool enabled4 = rad_SpecificCountingMarks.SelectedIndex == 0 && rad_FinalRebarsTags.SelectedIndex != 0;
            ctrl4.Enabled = enabled4;


        }

        /// <summary>
        /// Unlike the panels above, this one is enabled only for the first choice (index 0).
        /// </summary>
        private void OnGwSelectionChanged(object sender, EventArgs e)
        {
            Control.ControlCollection mainPanel = annotate2.Controls;
            bool enabled = rad_PeelOff.SelectedIndex == 0;
            Control[] exceptions = { rad_PeelOff, txt_PeelOff };

            SetEnabledExceptNamed(mainPanel, enabled, exceptions);
        }

        /// <summary>
        /// Shows one of three control groups for the first distance list. Index 0 shows the two
        /// default controls, indexes 1 to 5 show the two preset controls, and any other index,
        /// including -1 for no selection, shows the free text box and its checkbox. Each branch
        /// sets all six visibilities, so no group from an earlier choice stays visible.
        /// </summary>
        private void OnWnSelectionChanged(object sender, EventArgs e)
        {
            if (cmb_Distances1.SelectedIndex == 0)
            {
                txt_Distances1.Visible = false;
                cb_Distances1.Visible = false;
                ctl_Distances1Preset1.Visible = false;
                ctl_Distances1Preset2.Visible = false;
                ctl_Distances1Default1.Visible = true;
                ctl_Distances1Default2.Visible = true;
                return;
            }
            if (cmb_Distances1.SelectedIndex >= 1 && cmb_Distances1.SelectedIndex <= 5)
            {
                txt_Distances1.Visible = false;
                cb_Distances1.Visible = false;
                ctl_Distances1Preset1.Visible = true;
                ctl_Distances1Preset2.Visible = true;
                ctl_Distances1Default1.Visible = false;
                ctl_Distances1Default2.Visible = false;
                return;
            }
            txt_Distances1.Visible = true;
            cb_Distances1.Visible = true;
            ctl_Distances1Preset1.Visible = false;
            ctl_Distances1Preset2.Visible = false;
            ctl_Distances1Default1.Visible = false;
            ctl_Distances1Default2.Visible = false;
        }

        /// <summary>
        /// Same three-way switch for the second distance list.
        /// </summary>
        private void OnXaSelectionChanged(object sender, EventArgs e)
        {
            if (cmb_Distances2.SelectedIndex == 0)
            {
                txt_Distances2.Visible = false;
                cb_Distances2.Visible = false;
                ctl_Distances2Preset1.Visible = false;
                ctl_Distances2Preset2.Visible = false;
                ctl_Distances2Default1.Visible = true;
                ctl_Distances2Default2.Visible = true;
                return;
            }
            if (cmb_Distances2.SelectedIndex >= 1 && cmb_Distances2.SelectedIndex <= 5)
            {
                txt_Distances2.Visible = false;
                cb_Distances2.Visible = false;
                ctl_Distances2Preset1.Visible = true;
                ctl_Distances2Preset2.Visible = true;
                ctl_Distances2Default1.Visible = false;
                ctl_Distances2Default2.Visible = false;
                return;
            }
            txt_Distances2.Visible = true;
            cb_Distances2.Visible = true;
            ctl_Distances2Preset1.Visible = false;
            ctl_Distances2Preset2.Visible = false;
            ctl_Distances2Default1.Visible = false;
            ctl_Distances2Default2.Visible = false;
        }

        /// <summary>
        /// Same three-way switch for the first diameter list.
        /// </summary>
        private void OnXnSelectionChanged(object sender, EventArgs e)
        {
            if (cmb_Diameters1.SelectedIndex == 0)
            {
                txt_Diameters1.Visible = false;
                cb_Diameters1.Visible = false;
                ctl_Diameters1Preset1.Visible = false;
                ctl_Diameters1Preset2.Visible = false;
                ctl_Diameters1Default1.Visible = true;
                ctl_Diameters1Default2.Visible = true;
                return;
            }
            if (cmb_Diameters1.SelectedIndex >= 1 && cmb_Diameters1.SelectedIndex <= 5)
            {
                txt_Diameters1.Visible = false;
                cb_Diameters1.Visible = false;
                ctl_Diameters1Preset1.Visible = true;
                ctl_Diameters1Preset2.Visible = true;
                ctl_Diameters1Default1.Visible = false;
                ctl_Diameters1Default2.Visible = false;
                return;
            }
            txt_Diameters1.Visible = true;
            cb_Diameters1.Visible = true;
            ctl_Diameters1Preset1.Visible = false;
            ctl_Diameters1Preset2.Visible = false;
            ctl_Diameters1Default1.Visible = false;
            ctl_Diameters1Default2.Visible = false;
        }

        /// <summary>
        /// Same three-way switch for the second diameter list.
        /// </summary>
        private void OnYaSelectionChanged(object sender, EventArgs e)
        {
            if (cmb_Diameters2.SelectedIndex == 0)
            {
                txt_Diameters2.Visible = false;
                cb_Diameters2.Visible = false;
                ctl_Diameters2Preset1.Visible = false;
                ctl_Diameters2Preset2.Visible = false;
                ctl_Diameters2Default1.Visible = true;
                ctl_Diameters2Default2.Visible = true;
                return;
            }
            if (cmb_Diameters2.SelectedIndex >= 1 && cmb_Diameters2.SelectedIndex <= 5)
            {
                txt_Diameters2.Visible = false;
                cb_Diameters2.Visible = false;
                ctl_Diameters2Preset1.Visible = true;
                ctl_Diameters2Preset2.Visible = true;
                ctl_Diameters2Default1.Visible = false;
                ctl_Diameters2Default2.Visible = false;
                return;
            }
            txt_Diameters2.Visible = true;
            cb_Diameters2.Visible = true;
            ctl_Diameters2Preset1.Visible = false;
            ctl_Diameters2Preset2.Visible = false;
            ctl_Diameters2Default1.Visible = false;
            ctl_Diameters2Default2.Visible = false;
        }

        /// <summary>
        /// Commercial length can be edited only while optimization choice 0 is selected.
        /// </summary>
        private void OnHeSelectionChanged(object sender, EventArgs e)
        {
            ctl_CommercialLength.Enabled = rad_Optimization.SelectedIndex == 0;
            lbl_CommercialLength.Enabled = rad_Optimization.SelectedIndex == 0;
        }

        /// <summary>
        /// Lets the user pick a file, starting in the current model's folder. The full path goes
        /// into txt_CSVFile and is also spread over fifteen text boxes.
        /// </summary>
        private void OnBrowseClick(object sender, EventArgs e)
        {

            OpenFileDialog LOpenFile = new OpenFileDialog();

            LOpenFile.Filter = ResourceStrings.bfh(34922);
            LOpenFile.FilterIndex = 1;
            // The dialog title reuses the form's caption.
            LOpenFile.Title = Text;

            LOpenFile.InitialDirectory = new Model().GetInfo().ModelPath;
            LOpenFile.FileName = "";

            if (LOpenFile.ShowDialog() == DialogResult.OK)
            {
                txt_CSVFile.Text = LOpenFile.FileName;

                // Tools.SplitByLength is given 75 as the piece length, and each piece goes to its
                // own box in order.
                List<string> fileNameParts = new List<string>(Tools.SplitByLength(LOpenFile.FileName, 75));
                List<TextBox> ctrl = new List<TextBox>();

                ctrl.Add(txt_FileNamePart1);
                ctrl.Add(txt_FileNamePart2);
                ctrl.Add(txt_FileNamePart3);
                ctrl.Add(txt_FileNamePart4);
                ctrl.Add(txt_FileNamePart5);
                ctrl.Add(txt_FileNamePart6);
                ctrl.Add(txt_FileNamePart7);
                ctrl.Add(txt_FileNamePart8);
                ctrl.Add(txt_FileNamePart9);
                ctrl.Add(txt_FileNamePart10);
                ctrl.Add(txt_FileNamePart11);
                ctrl.Add(txt_FileNamePart12);
                ctrl.Add(txt_FileNamePart13);
                ctrl.Add(txt_FileNamePart14);
                ctrl.Add(txt_FileNamePart15);
                int i = 0;
                while (i < fileNameParts.Count)
                {
                    // At most fifteen pieces are kept. Any piece after the fifteenth is left out
                    // of the boxes, though txt_CSVFile already holds the whole path.
                    if (i >= 15)
                        break;

                    // SetAttributeValue updates the value PluginFormBase keeps for the box, and
                    // Text updates what is shown. Both are set so the two agree.
                    SetAttributeValue(ctrl[i], fileNameParts[i]);
                    ctrl[i].Text = fileNameParts[i];

                    i++;
                }
                // Boxes beyond the new path's pieces are emptied so no earlier text remains.
                while (i < 15)
                {
                    SetAttributeValue(ctrl[i], "");
                    ctrl[i].Text = "";
                    i++;
                }
            }
        }

        /// <summary>
        /// Rebuilds the path by joining the fifteen attribute values in order, reversing the split
        /// in OnBrowseClick. It reads the attribute values, not the boxes' Text.
        /// </summary>
        private void UpdateFileNameFromParts(object sender, EventArgs e)
        {
            txt_CSVFile.Text = GetAttributeValue<string>(txt_FileNamePart1) + GetAttributeValue<string>(txt_FileNamePart2) + GetAttributeValue<string>(txt_FileNamePart3) + GetAttributeValue<string>(txt_FileNamePart4) + GetAttributeValue<string>(txt_FileNamePart5) + GetAttributeValue<string>(txt_FileNamePart6) + GetAttributeValue<string>(txt_FileNamePart7) + GetAttributeValue<string>(txt_FileNamePart8) + GetAttributeValue<string>(txt_FileNamePart9) + GetAttributeValue<string>(txt_FileNamePart10) + GetAttributeValue<string>(txt_FileNamePart11) + GetAttributeValue<string>(txt_FileNamePart12) + GetAttributeValue<string>(txt_FileNamePart13) + GetAttributeValue<string>(txt_FileNamePart14) + GetAttributeValue<string>(txt_FileNamePart15);
        }

        /// <summary>
        /// When called with disposing true, releases the designer's components container, then lets
        /// the base form release its own resources.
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
