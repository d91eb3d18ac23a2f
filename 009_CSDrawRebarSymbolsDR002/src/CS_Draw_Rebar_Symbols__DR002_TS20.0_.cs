/*
 * Part of the main dialog that reacts to user actions: the two option combo boxes switch groups of
 * controls on or off, closing the form unregisters model events, the help request opens an HTML
 * page, and disposal releases the designer components.
 */
using System;
using System.Windows.Forms;

using Tekla.Structures.Dialog;
using Tekla.Structures.Model;

namespace CS_Draw_Rebar_Symbols_DR002
{
    public partial class MainForm : ApplicationFormBase
    {
        private void OnApplyClicked(object sender, EventArgs e)
        {
            // The combo index is shifted by one before casting, so the first entry maps to the
            // enum value one above zero; the IsDefined check skips any index with no matching enum
            // value, such as -1 when nothing is selected.
            if (Enum.IsDefined(typeof(MyBaseObject.ApplyToObjectsOptions), (MyBaseObject.ApplyToObjectsOptions)(applyOptionsComboBox.SelectedIndex + 1)))
            {
                switch ((MyBaseObject.ApplyToObjectsOptions)(applyOptionsComboBox.SelectedIndex + 1))
                {
                    case MyBaseObject.ApplyToObjectsOptions.REBARS_ONLY:
                        SetRebarClassControlsEnabled(true);
                        SetNotePositionControlsEnabled(false);
                        break;
                    case MyBaseObject.ApplyToObjectsOptions.MESHES_ONLY:
                        SetRebarClassControlsEnabled(false);
                        SetNotePositionControlsEnabled(true);
                        break;
                    case MyBaseObject.ApplyToObjectsOptions.REBARS_AND_MESHES:
                        SetRebarClassControlsEnabled(true);
                        SetNotePositionControlsEnabled(true);
                        break;
                    // Any other defined value returns without changing either control group.
                    default:
                        return;
                }
            }
        }

        private void OnBulkOptionChanged(object sender, EventArgs e)
        {
            // Unlike the apply combo, this index is cast without an offset.
            if (Enum.IsDefined(typeof(MyBaseObject.ApplyToObjectsOptions), (MyBaseObject.ApplyToObjectsOptions)bulkOptionsComboBox.SelectedIndex))
            {
                switch ((MyBaseObject.ApplyToObjectsOptions)bulkOptionsComboBox.SelectedIndex)
                {
                    case MyBaseObject.ApplyToObjectsOptions.NOTHING:
                        SetNoteConfigurationControlsEnabled(false);
                        break;
                    default:
                        SetNoteConfigurationControlsEnabled(true);
                        break;
                }
            }
        }

        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            // Any exception from unregistering is discarded, so the form still closes.
            try
            {
                modelEvents.UnRegister();
            }
            catch (Exception)
            {

            }
        }

        private void OnHelpRequested(object sender, EventArgs e)
        {
            // The page is only shown when a help namespace has been set.
            if (!string.IsNullOrEmpty(helpProvider.HelpNamespace))
            {
                Help.ShowHelp(this, helpProvider.HelpNamespace, "CS_DR002_TS20.0_Help_Eng.html");
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose; the base class is
            // disposed in every case.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
