/*
 * Backs a Tekla Structures plugin dialog, built on PluginFormBase, that keeps its combo boxes and
 * dependent input controls in step with the stored dialog attributes. The three group type
 * handlers reset their group's boxes and checks to defaults, then show or enable the ones that fit
 * the chosen type index. RestoreComboSelections copies stored integer attributes into combo
 * SelectedIndex values by section, and it runs after values are loaded, once from a one-shot timer
 * after the form is shown, and when the user reaches the tab at index 2. Negative stored values
 * are turned into index 0 and written back, so each attribute and its combo agree.
 */
using System;
using System.Windows.Forms;
using Tekla.Structures.Dialog;
using Tekla.Structures.Dialog.UIControls;

namespace CS_Border_cladding_profiles_Net_m023
{
    public partial class CSBorderCladdingProfilesForm : PluginFormBase
    {
        /// <summary>
        /// Every call starts from the same defaults: first and second hidden, first-unit and field
        /// enabled, extra disabled. Only the branch for the current index then changes them, so
        /// nothing left from an earlier choice survives. An index outside 0 to 4, such as -1 with
        /// no selection, keeps the defaults.
        /// </summary>
        private void OnGroup1TypeChanged(object sender, EventArgs e)
        {
            group1FirstBox.Visible = false;
            group1FirstCheck.Visible = false;
            group1SecondBox.Visible = false;
            group1SecondCheck.Visible = false;
            group1FirstUnitBox.Enabled = true;
            group1FirstUnitCheck.Enabled = true;
            group1ExtraBox.Enabled = false;
            group1ExtraCheck.Enabled = false;
            group1FieldBox.Enabled = true;
            group1FieldCheck.Enabled = true;
            // Index 0 needs no extra inputs, so first-unit and field are switched off as well.
            if (group1TypeCombo.SelectedIndex == 0)
            {
                group1FirstUnitBox.Enabled = false;
                group1FirstUnitCheck.Enabled = false;
                group1FieldBox.Enabled = false;
                group1FieldCheck.Enabled = false;
            }
            else
            {
                if (group1TypeCombo.SelectedIndex == 1)
                {
                    group1FirstBox.Visible = true;
                    group1FirstCheck.Visible = true;
                }
                else
                {
                    // Types 2 and 3 share one layout, with both the first and second inputs shown.
                    if (group1TypeCombo.SelectedIndex == 2 || group1TypeCombo.SelectedIndex == 3)
                    {
                        group1FirstBox.Visible = true;
                        group1FirstCheck.Visible = true;
                        group1SecondBox.Visible = true;
                        group1SecondCheck.Visible = true;
                    }
                    else
                    {
                        // Type 4 swaps first-unit for extra and leaves field enabled.
                        if (group1TypeCombo.SelectedIndex == 4)
                        {
                            group1ExtraBox.Enabled = true;
                            group1ExtraCheck.Enabled = true;
                            group1FirstUnitBox.Enabled = false;
                            group1FirstUnitCheck.Enabled = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same rules as the group 1 handler, applied to the group 2 controls.
        /// </summary>
        private void OnGroup2TypeChanged(object sender, EventArgs e)
        {
            group2FirstBox.Visible = false;
            group2FirstCheck.Visible = false;
            group2SecondBox.Visible = false;
            group2SecondCheck.Visible = false;
            group2FirstUnitBox.Enabled = true;
            group2FirstUnitCheck.Enabled = true;
            group2ExtraBox.Enabled = false;
            group2ExtraCheck.Enabled = false;
            group2FieldBox.Enabled = true;
            group2FieldCheck.Enabled = true;
            if (group2TypeCombo.SelectedIndex == 0)
            {
                group2FirstUnitBox.Enabled = false;
                group2FirstUnitCheck.Enabled = false;
                group2FieldBox.Enabled = false;
                group2FieldCheck.Enabled = false;
            }
            else
            {
                if (group2TypeCombo.SelectedIndex == 1)
                {
                    group2FirstBox.Visible = true;
                    group2FirstCheck.Visible = true;
                }
                else
                {
                    if (group2TypeCombo.SelectedIndex == 2 || group2TypeCombo.SelectedIndex == 3)
                    {
                        group2FirstBox.Visible = true;
                        group2FirstCheck.Visible = true;
                        group2SecondBox.Visible = true;
                        group2SecondCheck.Visible = true;
                    }
                    else
                    {
                        if (group2TypeCombo.SelectedIndex == 4)
                        {
                            group2ExtraBox.Enabled = true;
                            group2ExtraCheck.Enabled = true;
                            group2FirstUnitBox.Enabled = false;
                            group2FirstUnitCheck.Enabled = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same rules as the group 1 handler, applied to the group 3 controls.
        /// </summary>
        private void OnGroup3TypeChanged(object sender, EventArgs e)
        {
            group3FirstBox.Visible = false;
            group3FirstCheck.Visible = false;
            group3SecondBox.Visible = false;
            group3SecondCheck.Visible = false;
            group3FirstUnitBox.Enabled = true;
            group3FirstUnitCheck.Enabled = true;
            group3ExtraBox.Enabled = false;
            group3ExtraCheck.Enabled = false;
            group3FieldBox.Enabled = true;
            group3FieldCheck.Enabled = true;
            if (group3TypeCombo.SelectedIndex == 0)
            {
                group3FirstUnitBox.Enabled = false;
                group3FirstUnitCheck.Enabled = false;
                group3FieldBox.Enabled = false;
                group3FieldCheck.Enabled = false;
            }
            else
            {
                if (group3TypeCombo.SelectedIndex == 1)
                {
                    group3FirstBox.Visible = true;
                    group3FirstCheck.Visible = true;
                }
                else
                {
                    if (group3TypeCombo.SelectedIndex == 2 || group3TypeCombo.SelectedIndex == 3)
                    {
                        group3FirstBox.Visible = true;
                        group3FirstCheck.Visible = true;
                        group3SecondBox.Visible = true;
                        group3SecondCheck.Visible = true;
                    }
                    else
                    {
                        if (group3TypeCombo.SelectedIndex == 4)
                        {
                            group3ExtraBox.Enabled = true;
                            group3ExtraCheck.Enabled = true;
                            group3FirstUnitBox.Enabled = false;
                            group3FirstUnitCheck.Enabled = false;
                        }
                    }
                }
            }
        }

        protected override string LoadValuesPath(string FileName)
        {
            string path = base.LoadValuesPath(FileName);
            // Runs after the base call, so the combos take the attribute values that were just
            // loaded. Section -1 covers every combo.
            RestoreComboSelections(-1);
            // When the base call gives back a non-empty path, the loaded dialog values are
            // applied straight away.
            if (!string.IsNullOrEmpty(path))
            {
                this.Apply();
            }
            return path;
        }

        /// <summary>
        /// The timer starts only once the base handling of the shown event has finished.
        /// </summary>
        protected override void OnShown(EventArgs E)
        {
            base.OnShown(E);
            // Steps through tab 3 and tab 2 before ending on tab 0. Only the last assignment
            // decides which tab the user sees.
            mainTabControl.SelectedIndex = 3;
            mainTabControl.SelectedIndex = 2;
            mainTabControl.SelectedIndex = 0;
            refreshTimer.Start();
        }

        /// <summary>
        /// Stopping the timer first means the tick's work runs once per start.
        /// </summary>
        private void OnRefreshTimerTick(object sender, EventArgs e)
        {
            refreshTimer.Stop();
            // Section 0 restores only the base profile combo.
            RestoreComboSelections(0);
        }

        /// <summary>
        /// Sections map to combos as follows: 0 is the base profile; 2 is top, bottom and the three
        /// group type combos; 3 is the five group 4 combos; -1 is all of these. Any other value,
        /// such as 1, changes nothing and returns at the section 3 check. For each combo, a
        /// negative stored value is written back as 0 before it is shown. For example, a stored -1
        /// is saved as 0, and the combo selects index 0.
        /// </summary>
        private void RestoreComboSelections(int section)
        {
            // The lowest valid combo index. A negative attribute value is never handed to
            // SelectedIndex.
            int minimum = 0;
            int index;
            if (section == 0 || section == -1)
            {
                index = base.GetAttributeValue<int>(baseProfileCombo);
                if (index < minimum)
                {
                    base.SetAttributeValue(baseProfileCombo, minimum);
                    index = minimum;
                }
                baseProfileCombo.SelectedIndex = index;
            }
            if (section == 2 || section == -1)
            {
                index = base.GetAttributeValue<int>(topProfileCombo);
                if (index < minimum)
                {
                    base.SetAttributeValue(topProfileCombo, minimum);
                    index = minimum;
                }
                topProfileCombo.SelectedIndex = index;
                // The top combo, unlike the others in this method, stores its index back even when
                // it was not negative, then is redrawn.
                base.SetAttributeValue(topProfileCombo, index);
                topProfileCombo.Refresh();
                index = base.GetAttributeValue<int>(bottomProfileCombo);
                if (index < minimum)
                {
                    base.SetAttributeValue(bottomProfileCombo, minimum);
                    index = minimum;
                }
                bottomProfileCombo.SelectedIndex = index;
                index = base.GetAttributeValue<int>(group1TypeCombo);
                if (index < minimum)
                {
                    base.SetAttributeValue(group1TypeCombo, minimum);
                    index = minimum;
                }
                group1TypeCombo.SelectedIndex = index;
                index = base.GetAttributeValue<int>(group2TypeCombo);
                if (index < minimum)
                {
                    base.SetAttributeValue(group2TypeCombo, minimum);
                    index = minimum;
                }
                group2TypeCombo.SelectedIndex = index;
                index = base.GetAttributeValue<int>(group3TypeCombo);
                if (index < minimum)
                {
                    base.SetAttributeValue(group3TypeCombo, minimum);
                    index = minimum;
                }
                group3TypeCombo.SelectedIndex = index;
            }
            // Sections 0 and 2 stop here, so the group 4 combos are restored only for section 3 or
            // -1.
            if (section != 3 && section != -1)
            {
                return;
            }
            index = base.GetAttributeValue<int>(group4FirstCombo);
            if (index < minimum)
            {
                base.SetAttributeValue(group4FirstCombo, minimum);
                index = minimum;
            }
            group4FirstCombo.SelectedIndex = index;
            index = base.GetAttributeValue<int>(group4SecondCombo);
            if (index < minimum)
            {
                base.SetAttributeValue(group4SecondCombo, minimum);
                index = minimum;
            }
            group4SecondCombo.SelectedIndex = index;
            index = base.GetAttributeValue<int>(group4ThirdCombo);
            if (index < minimum)
            {
                base.SetAttributeValue(group4ThirdCombo, minimum);
                index = minimum;
            }
            group4ThirdCombo.SelectedIndex = index;
            index = base.GetAttributeValue<int>(group4FourthCombo);
            if (index < minimum)
            {
                base.SetAttributeValue(group4FourthCombo, minimum);
                index = minimum;
            }
            group4FourthCombo.SelectedIndex = index;
            index = base.GetAttributeValue<int>(group4FifthCombo);
            if (index < minimum)
            {
                base.SetAttributeValue(group4FifthCombo, minimum);
                index = minimum;
            }
            group4FifthCombo.SelectedIndex = index;
        }

        /// <summary>
        /// An empty body: the event wired to this handler changes nothing on the form. The same
        /// holds for the next four handlers.
        /// </summary>
        private void OnNoOpEvent1(object sender, EventArgs e)
        {
        }

        private void OnNoOpEvent2(object sender, EventArgs e)
        {
        }

        private void OnNoOpEvent3(object sender, EventArgs e)
        {
        }

        private void OnNoOpEvent4(object sender, EventArgs e)
        {
        }

        private void OnNoOpEvent5(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Reaching the tab at index 2 refreshes the combos of sections 2 and 3. Two calls are
        /// needed because section 2 returns before the group 4 combos.
        /// </summary>
        private void OnMainTabSelectionChanged(object sender, EventArgs e)
        {
            if (mainTabControl.SelectedIndex == 2)
            {
                RestoreComboSelections(2);
                RestoreComboSelections(3);
            }
        }

        /// <summary>
        /// The components container is disposed only when managed resources are released. The base
        /// class is called in both cases.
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
