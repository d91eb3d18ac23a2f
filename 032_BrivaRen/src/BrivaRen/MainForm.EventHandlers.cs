using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.InteropServices;

using Tekla.Structures.Dialog;
using Tekla.Structures.Dialog.UIControls;
using Tekla.Structures.Model;

using TSM = Tekla.Structures.Model;
using TSMUI = Tekla.Structures.Model.UI;
using TSD = Tekla.Structures.Datatype;
using Tekla.Structures.Model.UI;

namespace BrivaRen
{
    public partial class MainForm : ApplicationFormBase
    {
        /// <summary>
        /// Method to check weather the object property setting is acceptable or not
        /// </summary>
        /// <returns></returns>
        private bool ValidateObjectProperties()
        {
            // The first property must have a real target, and in the UDA case a non-empty value;
            // otherwise nothing can be written.
            if (firstObjectProperty == AppStrings.ObjectPropertyToSet.NoAction
                || (firstObjectProperty == AppStrings.ObjectPropertyToSet.Uda && firstObjectPropertyValue == string.Empty))
            {
                return false;
            }
            //In UDA case, check whether UDA name is empty or not
            if (assemblyPropertyTarget == AppStrings.ObjectPropertyToSet.Uda && assemblyPropertyName == string.Empty) assemblyPropertyTarget = AppStrings.ObjectPropertyToSet.NoAction;
            if (reinforcementProperty == AppStrings.ObjectPropertyToSet.Uda && reinforcementUdaName == string.Empty) reinforcementProperty = AppStrings.ObjectPropertyToSet.NoAction;
            if (weldProperty == AppStrings.WeldPropertyToSet.Uda && weldPropertyValue == string.Empty) weldProperty = AppStrings.WeldPropertyToSet.NoAction;
            //In any case, regardless of UDA setting, at least one numerbing property should be selected for any operation to take place
            if (assemblyPropertyTarget == AppStrings.ObjectPropertyToSet.NoAction
                && reinforcementProperty == AppStrings.ObjectPropertyToSet.NoAction
                && weldProperty == AppStrings.WeldPropertyToSet.NoAction)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Method to validate whether the position choice is appropriate or not
        /// </summary>
        /// <returns></returns>
        private bool ValidatePosition()
        {
            //Check whether position type is selected or not
            if (positionType == AppStrings.PositionType.Nothing)
            {
                return false;
            }
            //When the textBox string is empty, there is nothing to write
            if (positionValue == "")
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Method to validate weather rebar choice is appropriate or not
        /// </summary>
        /// <returns></returns>
        private bool ValidateRebarAction()
        {
            // Fails only for NoAction; any other rebar action passes.
            if (rebarAction == AppStrings.RebarAction.NoAction) return false;
            return true;
        }

        /// <summary>
        /// Method to update progress axis
        /// </summary>
        private void UpdateProgress()
        {
            // Percent done, truncated toward zero. With startNumber 200, the third step gives 3 /
            // 200 * 100 = 1.5, which becomes 1. The pre-increment means numberStep counts this
            // step before the division.
            phaseIndex = (int)((double)++numberStep / startNumber * 100);
            // Only report when the whole percent rises, so the UI thread gets at most about one
            // report per percent rather than one per step.
            if (phaseIndex > counter)
            {
                counter = phaseIndex;
                worker.ReportProgress(counter);
            }
        }

        /// <summary>
        /// Method to cancel operation
        /// </summary>
        /// <returns></returns>
        private bool CheckCancellationPending()
        {
            if (worker.CancellationPending == true)
            {
                // Setting Cancel marks the run as cancelled in the completed event args; the
                // caller must still stop its own loop when this returns true.
                workArgs.Cancel = true;
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Event Handler for Close Button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnCloseClicked(object sender, EventArgs e)
        {
            // Exits the whole application, not just this form.
            Application.Exit();
        }

        /// <summary>
        /// Event Handler for Run Button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnRunClicked(object sender, EventArgs e)
        {
            ReadNumberingOptions();
            ReadWeldOption();
            ReadSeriesActions();
            ReadUdaSettings();
            ReadPropertySettings();
            ReadPositionSettings();
            ReadRebarActionSettings();
            // The run stops here only when every check fails; if any single check passes, the job
            // starts. The Read calls above must run first because these checks use the fields they
            // fill.
            if (!ShouldProcessNumbering() && !ShouldProcessWelds() && !ShouldProcessUdas() &&
                !ValidateObjectProperties() && !ValidatePosition() && !ValidateRebarAction())
            {
                return;
            }
            // Disable both buttons so a second run or an exit cannot start while the worker is
            // running; OnNumberingCompleted enables them again.
            runButton.Enabled = false;
            closeButton.Enabled = false;

            // Clear the cancel flag from any earlier run before a new worker starts.
            m_UserClickedCancelButton = false;
            progressDialog = new ProgressDialogBox();
            progressDialog.SetParentForm(this);

            exceptionDialog = new ExceptionDialogBox();
            exceptionDialog.SetParentForm(this);

            // Start the worker before ShowDialog, because ShowDialog blocks this handler until the
            // progress box is closed.
            backgroundWorkerUDANumbering.RunWorkerAsync();

            // Modal to this form; OnNumberingCompleted closes it, which lets this call return.
            progressDialog.ShowDialog(this);
        }

        /// <summary>
        /// Event handler for background work in progress
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnNumberingDoWork(object sender, DoWorkEventArgs e)
        {
            // Keep the worker and its event args in fields so UpdateProgress and
            // CheckCancellationPending can reach them from inside RunNumbering.
            worker = (BackgroundWorker)sender;
            workArgs = e;
            RunNumbering();
        }

        /// <summary>
        /// Event handler for finished work report
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnNumberingCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            //After Numbering is done, close the progress box and enable the buttons again
            ProgressDialogBox progressBar = progressDialog;
            // This runs on the UI thread after the worker finishes, whether it completed normally
            // or was cancelled.
            progressBar.Close();
            runButton.Enabled = true;
            closeButton.Enabled = true;
        }

        /// <summary>
        /// Event handler for progress report
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnNumberingProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Keep things safe and handle integers within the range of the progress bar
            if (e.ProgressPercentage > progressDialog.progressBarDialog.Maximum)
            {
                // A value above Maximum wraps around instead of being clamped. With a Maximum of
                // 100, a report of 130 shows as 30.
                progressDialog.progressBarDialog.Value = e.ProgressPercentage % progressDialog.progressBarDialog.Maximum;
            }
            else if (e.ProgressPercentage < progressDialog.progressBarDialog.Minimum)
            {
                progressDialog.progressBarDialog.Value = progressDialog.progressBarDialog.Minimum;
            }
            else
            {
                progressDialog.progressBarDialog.Value = e.ProgressPercentage;
            }
            // Pumps pending window messages so the bar repaints right away.
            System.Windows.Forms.Application.DoEvents();
        }

        /// <summary>
        /// Event Handler that only allows numbers in the textbox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnFirstCustomTextKeyPress(object sender, KeyPressEventArgs e)
        {
            // Backspace must be let through, or the user could not delete digits. Pasted text does
            // not go through KeyPress, so this does not fully stop non-digits.
            if (e.KeyChar == (char)Keys.Back || Char.IsDigit(e.KeyChar))
            {
                //Only Allow number to be entered
            }
            else
            {
                // Handled = true drops the key, so the character never reaches the textbox.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Event Handler that only allows numbers in the textbox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnSecondCustomTextKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Back || Char.IsDigit(e.KeyChar))
            {
                //Only Allow number to be entered
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Event Handler that only allows numbers in the textbox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnThirdCustomTextKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Back || Char.IsDigit(e.KeyChar))
            {
                //Only Allow number to be entered
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Event Handler that only allows numbers in the textbox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnFourthCustomTextKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Back || Char.IsDigit(e.KeyChar))
            {
                //Only Allow number to be entered
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Event Handler that only allows numbers in the textbox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnSeventhDetailTextKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Back || Char.IsDigit(e.KeyChar))
            {
                //Only Allow number to be entered
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Event Handler that only allows numbers in the textbox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnEighthDetailTextKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Back || Char.IsDigit(e.KeyChar))
            {
                //Only Allow number to be entered
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Event Handler For Part Separator Textbox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnThirdComboChanged(object sender, EventArgs e)
        {
            // Index 0 means no separator input is needed.
            if (partStartCombo.SelectedIndex == 0)
            {
                partSeparatorTextBox.Enabled = false;
            }
            else
            {
                partSeparatorTextBox.Enabled = true;
            }
        }

        /// <summary>
        /// Event Handler For Fourth Custom Textbox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnFourthComboChanged(object sender, EventArgs e)
        {
            // Index 0 disables the fourth custom text; any other index enables it.
            if (fourthCombo.SelectedIndex == 0)
            {
                fourthCustomText.Enabled = false;
            }
            else
            {
                fourthCustomText.Enabled = true;
            }
        }

        /// <summary>
        /// Event Handler For First Custom Textbox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnFirstComboChanged(object sender, EventArgs e)
        {
            // Only indices 3 and 4 take custom text.
            if (firstCombo.SelectedIndex == 3 || firstCombo.SelectedIndex == 4)
            {
                firstCustomText.Enabled = true;
            }
            else
            {
                firstCustomText.Enabled = false;
            }
        }

        /// <summary>
        /// Event Handler For Part UDA Textbox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnSecondComboChanged(object sender, EventArgs e)
        {
            // Only indices 3 and 4 enable the part UDA textbox.
            if (partPositionCombo.SelectedIndex == 3 || partPositionCombo.SelectedIndex == 4)
            {
                partUdaTextBox.Enabled = true;
            }
            else
            {
                partUdaTextBox.Enabled = false;
            }
        }

        /// <summary>
        /// Event Handler For Fifth Combobox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnFifthComboChanged(object sender, EventArgs e)
        {
            // Index 0 turns off the whole group that depends on this combo. Any other index
            // re-enables the sub-combos and then applies each one's own rule, so the textboxes
            // keep matching their current selections.
            switch (fifthCombo.SelectedIndex)
            {
                case (0):
                    {
                        fifthText.Enabled = false;
                        miscComboB.Enabled = false;
                        miscComboC.Enabled = false;
                        miscTextBoxB.Enabled = false;
                        miscComboD.Enabled = false;
                        eighthCombo.Enabled = false;
                        eighthDetailText.Enabled = false;
                        eighthDetailCombo.Enabled = false;
                        miscComboG.Enabled = false;
                        miscTextBoxD.Enabled = false;
                        miscComboH.Enabled = false;
                    }
                    break;
                default:
                    {
                        // Only index 1 enables fifthText and miscComboB; other non-zero indices
                        // leave them disabled.
                        bool fifthEnabled = fifthCombo.SelectedIndex == 1;
                        fifthText.Enabled = fifthEnabled;
                        miscComboB.Enabled = fifthEnabled;

                        miscComboC.Enabled = true;
                        // Same rule as OnSeventhComboChanged, repeated here so the state is right
                        // when the group is turned back on.
                        bool seventhEnabled = miscComboC.SelectedIndex == 1;
                        miscTextBoxB.Enabled = seventhEnabled;
                        miscComboD.Enabled = seventhEnabled;

                        eighthCombo.Enabled = true;
                        // Same rule as OnEighthComboChanged.
                        bool eighthEnabled = eighthCombo.SelectedIndex == 1;
                        eighthDetailText.Enabled = eighthEnabled;
                        eighthDetailCombo.Enabled = eighthEnabled;

                        miscComboG.Enabled = true;
                        // Same rule as OnNinthComboChanged.
                        bool ninthEnabled = miscComboG.SelectedIndex == 1;
                        miscTextBoxD.Enabled = ninthEnabled;
                        miscComboH.Enabled = ninthEnabled;
                    }
                    break;
            }
        }

        /// <summary>
        /// Event Handler For Seventh Combobox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnSeventhComboChanged(object sender, EventArgs e)
        {
            bool enabled = miscComboC.SelectedIndex == 1;
            miscTextBoxB.Enabled = enabled;
            miscComboD.Enabled = enabled;
        }

        /// <summary>
        /// Event Handler For Eighth Combobox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnEighthComboChanged(object sender, EventArgs e)
        {
            bool enabled = eighthCombo.SelectedIndex == 1;
            eighthDetailText.Enabled = enabled;
            eighthDetailCombo.Enabled = enabled;
        }

        /// <summary>
        /// Event Handler For Ninth Combobox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnNinthComboChanged(object sender, EventArgs e)
        {
            bool enabled = miscComboG.SelectedIndex == 1;
            miscTextBoxD.Enabled = enabled;
            miscComboH.Enabled = enabled;
        }

        /// <summary>
        /// Event Handler For Tenth Combobox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnTenthComboChanged(object sender, EventArgs e)
        {
            // Index 0 disables all five textboxes; any other index enables all of them together.
            switch (extraComboA.SelectedIndex)
            {
                case (0):
                    {
                        extraTextBoxE.Enabled = false;
                        extraTextBoxD.Enabled = false;
                        eleventhText.Enabled = false;
                        extraTextBoxC.Enabled = false;
                        extraTextBoxA.Enabled = false;
                    }
                    break;
                default:
                    {
                        extraTextBoxE.Enabled = true;
                        extraTextBoxD.Enabled = true;
                        eleventhText.Enabled = true;
                        extraTextBoxC.Enabled = true;
                        extraTextBoxA.Enabled = true;
                    }
                    break;
            }
        }

        /// <summary>
        /// Event Handler For Eleventh Combobox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnEleventhComboChanged(object sender, EventArgs e)
        {
            // Indices 0 and 1 disable the three combos below; every other index enables them.
            bool enabled = eleventhCombo.SelectedIndex != 0 && eleventhCombo.SelectedIndex != 1;
            summaryComboB.Enabled = enabled;
            fourteenthCombo.Enabled = enabled;
            summaryComboC.Enabled = enabled;
            // fifteenthText is enabled only for index 2 or 8, separately from the combos above.
            if (eleventhCombo.SelectedIndex == 2 || eleventhCombo.SelectedIndex == 8)
            {
                fifteenthText.Enabled = true;
            }
            else
            {
                fifteenthText.Enabled = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is created only when the designer needs it, so it can be null.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
