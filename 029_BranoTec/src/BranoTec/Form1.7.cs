using System;
using System.Windows.Forms;
using Tekla.Structures.Dialog;

namespace BranoTec
{
    // The handlers and helpers the dialog's other halves wire or call but none of them holds
    // (Form1.4.cs, which held Dispose, is not built: see the project file).
    public partial class Form1 : ApplicationFormBase
    {
        /// <summary>
        /// Opening the file afterwards is offered only while an output file is named.
        /// </summary>
        private void chkOutputFileOnly()
        {
            openAfterExportCheck.Enabled = outputFileBox.Text.Length > 0;
        }

        /// <summary>
        /// Loaded settings bring new column captions and sort keys, so the lists are built again
        /// from them as on the first load.
        /// </summary>
        private void OnAttributesLoaded(object sender, EventArgs e)
        {
            OnLoaded(sender, e);
            firstFilter = firstFilterCombo.Text;
            secondFilter = faceAreaCombo.Text;
            UpdateLevelEnabled();
            chkOutputFileOnly();
        }

        /// <summary>
        /// The bound values were written by the save itself; only the output option is checked again.
        /// </summary>
        private void OnAttributesSaved(object sender, EventArgs e)
        {
            chkOutputFileOnly();
        }

        private void OnLevelChanged(object sender, EventArgs e)
        {
            SetAttributeValue(levelCombo, levelCombo.SelectedIndex);
        }

        private void OnFaceAreaChanged(object sender, EventArgs e)
        {
            secondFilter = faceAreaCombo.Text;
            UpdateLevelEnabled();
        }

        private void OnFirstFilterChanged(object sender, EventArgs e)
        {
            firstFilter = firstFilterCombo.Text;
            UpdateLevelEnabled();
        }

        /// <summary>
        /// As at start-up: the level combo does not apply while both filter combos show the same
        /// entry.
        /// </summary>
        private void UpdateLevelEnabled()
        {
            levelCombo.Enabled = !(faceAreaCombo.Text == StringTable.aey(34531) && firstFilterCombo.Text == StringTable.aey(34531));
        }

        private void ToggleFirstFilter(object sender, EventArgs e)
        {
            firstFilterCombo.Enabled = autoNumberCheck.Checked;
            if (initialized)
                SetAttributeValue(autoNumberCheck, autoNumberCheck.Checked);
        }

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
