/*
 * Keeps the form's input controls consistent with the user's current choices by setting Visible
 * and Enabled from the SelectedIndex of combo boxes and image combo boxes; a Dispose override
 * closes the class part. The handlers share no fields, and their only shared state is the controls
 * themselves. Several handlers write the same control, so whichever runs last decides its state.
 * Broad handlers first enable a whole group and then call a narrower one, such as
 * UpdateStirrupControls or UpdateCoverControls, which turns part of the group back off, so that
 * call must stay after the enabling block. ImageComboBox3/CheckBox36 and ImageComboBox4/CheckBox37
 * are each written by three handlers with differing rules.
 */
using System;
using Tekla.Structures;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using globalGeom = Tekla.Structures.Geometry3d;
using System.Windows.Forms;
using Tekla.Structures.Catalogs;
using Tekla.Structures.Datatype;

namespace CS_Slab_Bars_Net_m018
{
    public partial class CSSlabBarsNetForm89 : Tekla.Structures.Dialog.PluginFormBase
    {

        /// <summary>
        /// Shows ComboBox10's group only at index 1; any other index, including -1 with nothing
        /// selected, hides it. Hiding leaves each control's Enabled as the span handlers below last
        /// set it, so showing the group again restores that state.
        /// </summary>
        private void UpdateSlabLayoutVisibility(object a, EventArgs b)
        {
            if (ComboBox10.SelectedIndex != 1)
            {
                ImageComboBox11.Visible = false;
                ImageComboBox8.Visible = false;

                ImageComboBox13.Visible = false;
                ImageComboBox6.Visible = false;

                TextBox27.Visible = false;
                CheckBox44.Visible = false;

                Label41.Visible = false;
                TextBox26.Visible = false;

                CheckBox43.Visible = false;
                Label64.Visible = false;

                TextBox36.Visible = false;
                CheckBox51.Visible = false;

                Label56.Visible = false; TextBox37.Visible = false;

                CheckBox52.Visible = false; Label58.Visible = false;

                TextBox32.Visible = false; CheckBox82.Visible = false;

                Label57.Visible = false; TextBox23.Visible = false;

                CheckBox80.Visible = false; Label59.Visible = false;

                TextBox33.Visible = false; CheckBox76.Visible = false;

                Label42.Visible = false; TextBox22.Visible = false;

                CheckBox78.Visible = false; Label65.Visible = false;

                // The two image-combo/check-box pairs are disabled only when ComboBox9 is also at
                // index 0; at any other ComboBox9 index their Enabled state is left as the other
                // handlers set it.
                if (ComboBox9.SelectedIndex == 0)
                {
                    ImageComboBox3.Enabled = false;
                    CheckBox36.Enabled = false;
                    ImageComboBox4.Enabled = false;
                    CheckBox37.Enabled = false;
                }
            }
            else
            {

                ImageComboBox11.Visible = true;
                ImageComboBox8.Visible = true;

                ImageComboBox13.Visible = true;
                ImageComboBox6.Visible = true;

                TextBox27.Visible = true;
                CheckBox44.Visible = true;

                Label41.Visible = true;
                TextBox26.Visible = true;

                CheckBox43.Visible = true;
                Label64.Visible = true;

                TextBox36.Visible = true;
                CheckBox51.Visible = true;

                Label56.Visible = true;
                TextBox37.Visible = true;

                CheckBox52.Visible = true; Label58.Visible = true;

                TextBox32.Visible = true; CheckBox82.Visible = true;

                Label57.Visible = true; TextBox23.Visible = true;

                CheckBox80.Visible = true;
                Label59.Visible = true;

                TextBox33.Visible = true;
                CheckBox76.Visible = true;

                Label42.Visible = true; TextBox22.Visible = true;

                CheckBox78.Visible = true; Label65.Visible = true;

                // Re-enables both pairs without the ComboBox8, ComboBox6, ComboBox4 or ComboBox3
                // checks that UpdateCoverControls and its siblings apply, so a later call to one
                // of those can turn them off again.
                ImageComboBox3.Enabled = true;
                CheckBox36.Enabled = true;
                ImageComboBox4.Enabled = true;
                CheckBox37.Enabled = true;
            }
        }



        /// <summary>
        /// When ComboBox7 is at index 1, this turns the whole group off and returns before
        /// UpdateStirrupControls, since nothing is left to narrow. Any other index enables the
        /// group and then narrows it.
        /// </summary>
        private void UpdateTopBarGroup(object a, EventArgs b)
        {
            if (ComboBox7.SelectedIndex == 1)
            {
                CheckBox18.Enabled = false;
                CheckBox19.Enabled = false;

                CheckBox17.Enabled = false;
                CheckBox16.Enabled = false;

                CheckBox13.Enabled = false;
                Catalog3.Enabled = false;

                TextBox12.Enabled = false;
                TextBox13.Enabled = false;

                ComboBox6.Enabled = false;
                TextBox11.Enabled = false;

                TextBox9.Enabled = false;

                return;
            }
            else
            {
                CheckBox18.Enabled = true;
                CheckBox19.Enabled = true;

                CheckBox17.Enabled = true;
                CheckBox16.Enabled = true;

                CheckBox13.Enabled = true;
                Catalog3.Enabled = true;

                TextBox12.Enabled = true;
                TextBox13.Enabled = true;

                ComboBox6.Enabled = true;
            }

            // Both TextBox11 and TextBox9 are enabled here, but UpdateStirrupControls below always
            // leaves only one of them on. For example, if ComboBox6 is at 0, TextBox11 and
            // CheckBox16 stay on and TextBox9 and CheckBox13 go off.
            TextBox11.Enabled = true;

            TextBox9.Enabled = true;

            UpdateStirrupControls(a, b);
        }

        /// <summary>
        /// Mirrors UpdateTopBarGroup for ComboBox5 and its group, with UpdateMeshControls choosing
        /// between TextBox1 and TextBox2 afterwards. For example, if ComboBox3 is at 0, TextBox2
        /// and CheckBox4 stay enabled and TextBox1 and CheckBox3 go off.
        /// </summary>
        private void UpdateSecondBarGroup(object a, EventArgs b)
        {
            if (ComboBox5.SelectedIndex == 1)
            {
                CheckBox6.Enabled = false;
                CheckBox7.Enabled = false;

                CheckBox5.Enabled = false;
                CheckBox4.Enabled = false;

                CheckBox3.Enabled = false;
                Catalog1.Enabled = false;

                TextBox3.Enabled = false;
                TextBox4.Enabled = false;

                ComboBox3.Enabled = false;
                TextBox2.Enabled = false;

                TextBox1.Enabled = false;

                return;
            }
            else
            {
                CheckBox6.Enabled = true;
                CheckBox7.Enabled = true;

                CheckBox5.Enabled = true;
                CheckBox4.Enabled = true;

                CheckBox3.Enabled = true;
                Catalog1.Enabled = true;

                TextBox3.Enabled = true;
                TextBox4.Enabled = true;

                ComboBox3.Enabled = true;
                TextBox2.Enabled = true;
            }

            TextBox1.Enabled = true;

            UpdateMeshControls(a, b);
        }

        /// <summary>
        /// When ImageComboBox2 is at index 2, this disables the controls of the two groups narrowed
        /// by UpdateStirrupControls and UpdateCoverControls, plus ComboBox10, ComboBox7, CheckBox1
        /// and ComboBox2, and reveals ComboBox1 with Label2 and CheckBox2.
        /// </summary>
        private void UpdatePlacementOptions(object a, EventArgs b)
        {
            if (ImageComboBox2.SelectedIndex == 2)
            {
                CheckBox18.Enabled = false;

                CheckBox19.Enabled = false;

                CheckBox17.Enabled = false;
                CheckBox16.Enabled = false;

                CheckBox13.Enabled = false;
                CheckBox20.Enabled = false;

                CheckBox26.Enabled = false;
                Catalog3.Enabled = false;

                TextBox12.Enabled = false;
                TextBox13.Enabled = false;

                ComboBox6.Enabled = false;
                TextBox11.Enabled = false;

                TextBox9.Enabled = false;

                CheckBox23.Enabled = false;
                CheckBox24.Enabled = false;

                CheckBox22.Enabled = false;
                CheckBox21.Enabled = false;

                CheckBox14.Enabled = false;
                Catalog4.Enabled = false;

                TextBox15.Enabled = false;
                TextBox16.Enabled = false;

                ComboBox8.Enabled = false;
                TextBox14.Enabled = false;

                TextBox10.Enabled = false;
                TextBox18.Enabled = false;

                ComboBox10.Enabled = false;

                ComboBox7.Enabled = false;
                CheckBox1.Enabled = false;
                ComboBox2.Enabled = false;

                // ComboBox1, CheckBox2 and Label2 are made visible only here and in the matching
                // branch of UpdateSecondaryPlacement.
                ComboBox1.Visible = true;
                CheckBox2.Visible = true;
                Label2.Visible = true;

                // RefreshDetailControls runs before returning. With ImageComboBox2 at 2 it never
                // re-enables TextBox18 or CheckBox32, and when ComboBox1 is at index 0 it disables
                // CheckBox31, TextBox17, TextBox18 and CheckBox32.
                RefreshDetailControls(a, b);

                return;
            }
            else
            {
                CheckBox18.Enabled = true;
                CheckBox19.Enabled = true;

                CheckBox17.Enabled = true;
                CheckBox16.Enabled = true;

                CheckBox13.Enabled = true;
                CheckBox20.Enabled = true;

                CheckBox26.Enabled = true;
                Catalog3.Enabled = true;

                TextBox12.Enabled = true;
                TextBox13.Enabled = true;

                ComboBox6.Enabled = true;
                TextBox11.Enabled = true;

                TextBox9.Enabled = true;

                CheckBox23.Enabled = true;
                CheckBox24.Enabled = true;

                CheckBox22.Enabled = true;
                CheckBox21.Enabled = true;

                CheckBox14.Enabled = true;
                Catalog4.Enabled = true;

                TextBox15.Enabled = true;
                TextBox16.Enabled = true;

                ComboBox8.Enabled = true;
                TextBox14.Enabled = true;

                TextBox10.Enabled = true;
                TextBox18.Enabled = true;

                ComboBox10.Enabled = true;

                ComboBox7.Enabled = true;
                CheckBox1.Enabled = true;

                ComboBox2.Enabled = true;

                // Everything was enabled above. These two calls turn off the unused side of each
                // pair according to ComboBox8 and ComboBox6, then apply the ComboBox9/ComboBox10
                // checks to the two image combo boxes.
                UpdateCoverControls(a, b);

                UpdateStirrupControls(a, b);

                // The ComboBox1 trio is shared with UpdateSecondaryPlacement, so it is hidden only
                // when ImageComboBox1 is not at index 2 either.
                if (ImageComboBox1.SelectedIndex == 2) { } else
                {
                    ComboBox1.Visible = false;
                    Label2.Visible = false;
                    CheckBox2.Visible = false;
                }
            }

            // A hidden ComboBox1 is forced to index 1 so that RefreshDetailControls takes its
            // non-zero branch and decides each side separately. ComboBox1 must hold at least two
            // items, or this assignment throws.
            if (ComboBox1.Visible) { } else { ComboBox1.SelectedIndex = 1; }

            RefreshDetailControls(a, b);

        }

        /// <summary>
        /// Mirrors UpdatePlacementOptions for ImageComboBox1 at index 2. It disables the groups
        /// narrowed by UpdateLinkControls and UpdateMeshControls, plus ComboBox9, ComboBox5,
        /// ComboBox2 and CheckBox1.
        /// </summary>
        private void UpdateSecondaryPlacement(object a, EventArgs b)
        {
            if (ImageComboBox1.SelectedIndex == 2)
            {
                CheckBox6.Enabled = false;

                CheckBox7.Enabled = false;

                CheckBox5.Enabled = false;
                CheckBox4.Enabled = false;

                CheckBox3.Enabled = false;
                CheckBox15.Enabled = false;

                CheckBox25.Enabled = false;
                Catalog1.Enabled = false;

                TextBox3.Enabled = false;
                TextBox4.Enabled = false;

                ComboBox3.Enabled = false;
                TextBox2.Enabled = false;

                TextBox1.Enabled = false;

                CheckBox11.Enabled = false;
                CheckBox12.Enabled = false;

                CheckBox10.Enabled = false;
                CheckBox9.Enabled = false;

                CheckBox8.Enabled = false;
                Catalog2.Enabled = false;

                TextBox7.Enabled = false;
                TextBox8.Enabled = false;

                ComboBox4.Enabled = false;
                TextBox6.Enabled = false;

                TextBox5.Enabled = false;
                TextBox17.Enabled = false;

                ComboBox9.Enabled = false;
                ComboBox5.Enabled = false;

                ComboBox1.Visible = true;
                CheckBox2.Visible = true;
                Label2.Visible = true;

                // UpdatePlacementOptions also disables ComboBox2 and CheckBox1 at its own index 2,
                // and each handler's else branch re-enables them. Their state therefore follows
                // whichever of the two handlers ran last.
                ComboBox2.Enabled = false;
                CheckBox1.Enabled = false;

                RefreshDetailControls(a, b);
                return;
            }
            else
            {
                CheckBox6.Enabled = true;

                CheckBox7.Enabled = true;

                CheckBox5.Enabled = true;
                CheckBox4.Enabled = true;

                CheckBox3.Enabled = true;
                CheckBox15.Enabled = true;

                CheckBox25.Enabled = true;
                Catalog1.Enabled = true;

                TextBox3.Enabled = true;
                TextBox4.Enabled = true;

                ComboBox3.Enabled = true;
                TextBox2.Enabled = true;

                TextBox1.Enabled = true;

                CheckBox11.Enabled = true;
                CheckBox12.Enabled = true;

                CheckBox10.Enabled = true;
                CheckBox9.Enabled = true;

                CheckBox8.Enabled = true;
                Catalog2.Enabled = true;

                TextBox7.Enabled = true;
                TextBox8.Enabled = true;

                ComboBox4.Enabled = true;
                TextBox6.Enabled = true;

                TextBox5.Enabled = true;
                TextBox17.Enabled = true;

                ComboBox9.Enabled = true;
                ComboBox5.Enabled = true;

                ComboBox2.Enabled = true;
                CheckBox1.Enabled = true;

                // Order matters here: the group was just enabled wholesale. These calls then
                // disable TextBox5 or TextBox6 according to ComboBox4, and TextBox1 or TextBox2
                // according to ComboBox3.
                UpdateLinkControls(a, b);
                UpdateMeshControls(a, b);
            }

            // Same shared-visibility rule as in UpdatePlacementOptions, seen from the other image
            // combo box.
            if (ImageComboBox2.SelectedIndex == 2) { } else
            {
                ComboBox1.Visible = false;
                Label2.Visible = false;
                CheckBox2.Visible = false;
            }
            if (ComboBox1.Visible) { } else { ComboBox1.SelectedIndex = 1; }
            RefreshDetailControls(a, b);

        }

        /// <summary>
        /// When ComboBox2 is at index 0, this disables the same two groups as
        /// UpdatePlacementOptions, except CheckBox20, CheckBox26, CheckBox1 and ComboBox2 itself.
        /// It leaves the ComboBox1 trio alone and does not call RefreshDetailControls.
        /// </summary>
        private void UpdateBarEnableFromIndex(object a, EventArgs b)
        {
            if (ComboBox2.SelectedIndex == 0)
            {
                CheckBox18.Enabled = false;
                CheckBox19.Enabled = false;

                CheckBox17.Enabled = false;
                CheckBox16.Enabled = false;

                CheckBox13.Enabled = false;
                Catalog3.Enabled = false;

                TextBox12.Enabled = false;
                TextBox13.Enabled = false;

                ComboBox6.Enabled = false;
                TextBox11.Enabled = false;

                TextBox9.Enabled = false;

                CheckBox23.Enabled = false;
                CheckBox24.Enabled = false;

                CheckBox22.Enabled = false;
                CheckBox21.Enabled = false;

                CheckBox14.Enabled = false;
                Catalog4.Enabled = false;

                TextBox15.Enabled = false;
                TextBox16.Enabled = false;

                ComboBox8.Enabled = false;
                TextBox14.Enabled = false;

                TextBox10.Enabled = false;
                TextBox18.Enabled = false;

                ComboBox10.Enabled = false;

                ComboBox7.Enabled = false;

                return;
            }
            else
            {
                CheckBox18.Enabled = true;
                CheckBox19.Enabled = true;

                CheckBox17.Enabled = true;
                CheckBox16.Enabled = true;

                CheckBox13.Enabled = true;
                Catalog3.Enabled = true;

                TextBox12.Enabled = true;
                TextBox13.Enabled = true;

                ComboBox6.Enabled = true;
                TextBox11.Enabled = true;

                TextBox9.Enabled = true;

                CheckBox23.Enabled = true;
                CheckBox24.Enabled = true;

                CheckBox22.Enabled = true;
                CheckBox21.Enabled = true;

                CheckBox14.Enabled = true;
                Catalog4.Enabled = true;

                TextBox15.Enabled = true;
                TextBox16.Enabled = true;

                ComboBox8.Enabled = true;
                TextBox14.Enabled = true;

                TextBox10.Enabled = true;
                TextBox18.Enabled = true;

                ComboBox10.Enabled = true;

                ComboBox7.Enabled = true;

                // TextBox18 is enabled above regardless of ComboBox1, since RefreshDetailControls
                // is not called here. These two calls then narrow the TextBox10/TextBox14 and
                // TextBox9/TextBox11 pairs.
                UpdateCoverControls(a, b);
                UpdateStirrupControls(a, b);

            }

        }

        /// <summary>
        /// Governs two sides: CheckBox31 and TextBox17, which ImageComboBox1 at index 2 blocks, and
        /// TextBox18 and CheckBox32, which ImageComboBox2 at index 2 blocks.
        /// </summary>
        private void RefreshDetailControls(object a, EventArgs b)
        {
            if (ComboBox1.SelectedIndex == 0)
            {

                CheckBox31.Enabled = false;

                TextBox17.Enabled = false;
                TextBox18.Enabled = false;
                CheckBox32.Enabled = false;

                // When ComboBox1 is at index 0, all four are re-enabled together only if neither
                // image combo box is at 2. For example, ImageComboBox1 at 2 and ImageComboBox2 at
                // 0 leave all four disabled, even the pair governed by ImageComboBox2.
                if (ImageComboBox1.SelectedIndex == 2 || ImageComboBox2.SelectedIndex == 2) { } else
                {
                    CheckBox31.Enabled = true;
                    TextBox17.Enabled = true;
                    TextBox18.Enabled = true;
                    CheckBox32.Enabled = true;
                }

                return;
            }
            else
            {
                // The non-zero branch only ever enables. A blocked side is simply left as it was;
                // for example, TextBox17 stays off after UpdateSecondaryPlacement has disabled it.
                if (ImageComboBox1.SelectedIndex == 2) { } else
                {
                    CheckBox31.Enabled = true;
                    TextBox17.Enabled = true;
                }

                if (ImageComboBox2.SelectedIndex == 2) { } else
                {
                    TextBox18.Enabled = true; CheckBox32.Enabled = true;
                }
            }
        }

        /// <summary>
        /// ComboBox8 picks which of two pairs is enabled. Index 0 enables TextBox14/CheckBox21 and
        /// disables TextBox10/CheckBox14; any other index, including -1, does the reverse.
        /// </summary>
        private void UpdateCoverControls(object a, EventArgs b)
        {

            if (ComboBox8.SelectedIndex == 0)
            {
                TextBox10.Enabled = false;
                CheckBox14.Enabled = false;

                TextBox14.Enabled = true;
                CheckBox21.Enabled = true;

                // At index 0, ImageComboBox3 and CheckBox36 are switched on outright, subject only
                // to the final ComboBox9/ComboBox10 check below.
                ImageComboBox3.Enabled = true;
                CheckBox36.Enabled = true;
            }
            else
            {
                TextBox10.Enabled = true;
                CheckBox14.Enabled = true;

                TextBox14.Enabled = false;
                CheckBox21.Enabled = false;

                // Otherwise the pair is disabled if ComboBox4 is at 1, ImageComboBox1 is at 2 or
                // ComboBox9 is at 0. If none of these holds, the pair is left untouched, so its
                // state may come from an earlier handler.
                if (ComboBox4.SelectedIndex == 1 || ImageComboBox1.SelectedIndex == 2 || ComboBox9.SelectedIndex == 0)
                {
                    ImageComboBox3.Enabled = false;
                    CheckBox36.Enabled = false;
                }

            }

            // This check runs last so it overrides both branches: with ComboBox9 and ComboBox10
            // both at 0, the pair is always off. For example, ComboBox8 at 0 first enables the
            // pair, then this check disables it again.
            if (ComboBox9.SelectedIndex == 0)
            {
                if (ComboBox10.SelectedIndex == 0)
                {
                    ImageComboBox3.Enabled = false;

                    CheckBox36.Enabled = false;

                }
            }

        }

        /// <summary>
        /// Same scheme as UpdateCoverControls, acting on ImageComboBox4 and CheckBox37. ComboBox6
        /// chooses between TextBox11/CheckBox16 at index 0 and TextBox9/CheckBox13 otherwise, and
        /// the non-zero branch checks ComboBox3 at 1 in place of ComboBox4.
        /// </summary>
        private void UpdateStirrupControls(object a, EventArgs b)
        {
            if (ComboBox6.SelectedIndex == 0)
            {
                TextBox9.Enabled = false;
                CheckBox13.Enabled = false;

                TextBox11.Enabled = true;
                CheckBox16.Enabled = true;

                ImageComboBox4.Enabled = true;
                CheckBox37.Enabled = true;
            }
            else
            {
                TextBox9.Enabled = true;
                CheckBox13.Enabled = true;

                TextBox11.Enabled = false;
                CheckBox16.Enabled = false;

                if (ComboBox3.SelectedIndex == 1 || ImageComboBox1.SelectedIndex == 2 || ComboBox9.SelectedIndex == 0)
                {
                    ImageComboBox4.Enabled = false;
                    CheckBox37.Enabled = false;
                }

            }

            // Same final override as UpdateCoverControls, here for ImageComboBox4 and CheckBox37.
            // UpdateMeshControls repeats it, so ComboBox9 and ComboBox10 both at 0 keep that pair
            // off whichever handler runs last.
            if (ComboBox9.SelectedIndex == 0)
            {
                if (ComboBox10.SelectedIndex == 0)
                {
                    ImageComboBox4.Enabled = false;
                    CheckBox37.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Counterpart of UpdateCoverControls on the same ImageComboBox3/CheckBox36 pair. ComboBox4
        /// chooses TextBox6/CheckBox9 at index 0, or TextBox5/CheckBox8 otherwise.
        /// </summary>
        private void UpdateLinkControls(object a, EventArgs b)
        {
            if (ComboBox4.SelectedIndex == 0)
            {
                TextBox5.Enabled = false;
                CheckBox8.Enabled = false;

                TextBox6.Enabled = true;
                CheckBox9.Enabled = true;

                ImageComboBox3.Enabled = true;
                CheckBox36.Enabled = true;
            }
            else
            {
                TextBox5.Enabled = true;
                CheckBox8.Enabled = true;

                TextBox6.Enabled = false;
                CheckBox9.Enabled = false;

                // The cross-checks are the opposite set: ComboBox8 at 1, ImageComboBox2 at 2 or
                // ComboBox10 at 0. For example, ComboBox4 and ComboBox8 both at 1 disable the pair
                // here, and UpdateCoverControls reaches the same result from its side.
                if (ComboBox8.SelectedIndex == 1 || ImageComboBox2.SelectedIndex == 2 || ComboBox10.SelectedIndex == 0)
                {
                    ImageComboBox3.Enabled = false;
                    CheckBox36.Enabled = false;
                }
            }


            // This override also appears in UpdateCoverControls, so whichever of the two runs
            // last, ComboBox9 and ComboBox10 both at 0 leave the pair off.
            if (ComboBox9.SelectedIndex == 0)
            {
                if (ComboBox10.SelectedIndex == 0)
                {
                    ImageComboBox3.Enabled = false;
                    CheckBox36.Enabled = false;

                }
            }

        }

        /// <summary>
        /// Counterpart of UpdateStirrupControls on ImageComboBox4/CheckBox37, driven by ComboBox3.
        /// Index 0 enables TextBox2/CheckBox4 and disables TextBox1/CheckBox3, and other indexes
        /// swap them. The cross-checks are ComboBox6 at 1, ImageComboBox2 at 2 or ComboBox10 at 0.
        /// </summary>
        private void UpdateMeshControls(object a, EventArgs b)
        {
            if (ComboBox3.SelectedIndex == 0)
            {
                TextBox1.Enabled = false;
                CheckBox3.Enabled = false;

                TextBox2.Enabled = true;
                CheckBox4.Enabled = true;

                ImageComboBox4.Enabled = true;
                CheckBox37.Enabled = true;
            }
            else
            {
                TextBox1.Enabled = true;
                CheckBox3.Enabled = true;

                TextBox2.Enabled = false;
                CheckBox4.Enabled = false;

                if (ComboBox6.SelectedIndex == 1 || ImageComboBox2.SelectedIndex == 2 || ComboBox10.SelectedIndex == 0)
                {
                    ImageComboBox4.Enabled = false;
                    CheckBox37.Enabled = false;
                }
            }


            if (ComboBox9.SelectedIndex == 0)
            {
                if (ComboBox10.SelectedIndex == 0)
                {
                    ImageComboBox4.Enabled = false;
                    CheckBox37.Enabled = false;

                }
            }

        }

        /// <summary>
        /// ComboBox15 switches between sixteen controls, grouped as eight TextBox/CheckBox pairs,
        /// and the single pair TextBox44/CheckBox58. After any call exactly one side is enabled,
        /// with index 0 enabling TextBox44 and CheckBox58.
        /// </summary>
        private void UpdateTopReinforcement(object a, EventArgs b)
        {

            if (ComboBox15.SelectedIndex == 0)
            {

                TextBox38.Enabled = false;
                CheckBox53.Enabled = false;
                TextBox34.Enabled = false;
                CheckBox49.Enabled = false;
                TextBox39.Enabled = false;
                CheckBox54.Enabled = false;
                TextBox35.Enabled = false;
                CheckBox50.Enabled = false;
                TextBox24.Enabled = false;
                CheckBox41.Enabled = false;
                TextBox28.Enabled = false;
                CheckBox45.Enabled = false;
                TextBox25.Enabled = false;
                CheckBox42.Enabled = false;
                TextBox29.Enabled = false;
                CheckBox46.Enabled = false;

                TextBox44.Enabled = true;
                CheckBox58.Enabled = true;

                return;
            }

            TextBox38.Enabled = true;
            CheckBox53.Enabled = true;
            TextBox34.Enabled = true;
            CheckBox49.Enabled = true;
            TextBox39.Enabled = true;
            CheckBox54.Enabled = true;
            TextBox35.Enabled = true;
            CheckBox50.Enabled = true;
            TextBox24.Enabled = true;
            CheckBox41.Enabled = true;
            TextBox28.Enabled = true;
            CheckBox45.Enabled = true;
            TextBox25.Enabled = true;
            CheckBox42.Enabled = true;
            TextBox29.Enabled = true;

            CheckBox46.Enabled = true;

            TextBox44.Enabled = false;
            CheckBox58.Enabled = false;

        }

        /// <summary>
        /// Each span handler below ties two TextBox/CheckBox pairs to one image combo box: index 0
        /// disables both pairs, and any other index, including -1, enables both. These handlers
        /// change only Enabled; visibility for the spans driven by ImageComboBox11, 13, 8 and 6 is
        /// set by UpdateSlabLayoutVisibility.
        /// </summary>
        private void UpdateSpanOneState(object a, EventArgs b)
        {
            if (ImageComboBox11.SelectedIndex == 0)
            {             
                TextBox27.Enabled = false;
                CheckBox44.Enabled = false;

                TextBox33.Enabled = false;
                CheckBox76.Enabled = false;

                return;
            }

            TextBox27.Enabled = true;
            CheckBox44.Enabled = true;

            TextBox33.Enabled = true;
            CheckBox76.Enabled = true;
        }

        private void UpdateSpanTwoState(object a, EventArgs b)
        {
            if (ImageComboBox13.SelectedIndex == 0)
            {
                TextBox26.Enabled = false;
                CheckBox43.Enabled = false;

                TextBox22.Enabled = false;
                CheckBox78.Enabled = false;

                return;
            }

            TextBox26.Enabled = true;
            CheckBox43.Enabled = true;

            TextBox22.Enabled = true;
            CheckBox78.Enabled = true;
        }

        /// <summary>
        /// ImageComboBox10's four controls are not in UpdateSlabLayoutVisibility's list, and within
        /// this file only this handler changes them.
        /// </summary>
        private void UpdateSpanThreeState(object a, EventArgs b)
        {
            if (ImageComboBox10.SelectedIndex == 0)
            {
                TextBox31.Enabled = false;
                CheckBox48.Enabled = false;

                TextBox42.Enabled = false;
                CheckBox77.Enabled = false;

                return;
            }

            TextBox31.Enabled = true;
            CheckBox48.Enabled = true;

            TextBox42.Enabled = true;
            CheckBox77.Enabled = true;

        }


        /// <summary>
        /// Same rule for ImageComboBox12; like the previous span, its four controls are outside
        /// UpdateSlabLayoutVisibility's list.
        /// </summary>
        private void UpdateSpanFourState(object a, EventArgs b)
        {
            if (ImageComboBox12.SelectedIndex == 0)
            {
                TextBox30.Enabled = false;
                CheckBox47.Enabled = false;

                TextBox62.Enabled = false;
                CheckBox81.Enabled = false;

                return;
            }

            TextBox30.Enabled = true;
            CheckBox47.Enabled = true;

            TextBox62.Enabled = true;
            CheckBox81.Enabled = true;

        }


        /// <summary>
        /// ImageComboBox8 and the four controls it enables are all in UpdateSlabLayoutVisibility's
        /// list, so they show and hide together when ComboBox10 moves to or from index 1.
        /// </summary>
        private void UpdateSpanFiveState(object a, EventArgs b)
        {
            if (ImageComboBox8.SelectedIndex == 0)
            {
                TextBox36.Enabled = false;
                CheckBox51.Enabled = false;

                TextBox32.Enabled = false;
                CheckBox82.Enabled = false;

                return;
            }

            TextBox36.Enabled = true;
            CheckBox51.Enabled = true;

            TextBox32.Enabled = true;
            CheckBox82.Enabled = true;
            
        }

        /// <summary>
        /// Same as the previous span, for ImageComboBox6; it and its four controls are also in that
        /// visibility list.
        /// </summary>
        private void UpdateSpanSixState(object a, EventArgs b)
        {
            if (ImageComboBox6.SelectedIndex == 0)
            {
                TextBox37.Enabled = false;
                CheckBox52.Enabled = false;

                TextBox23.Enabled = false;
                CheckBox80.Enabled = false;

                return;
            }

            TextBox37.Enabled = true;
            CheckBox52.Enabled = true;

            TextBox23.Enabled = true;
            CheckBox80.Enabled = true;

        }

        /// <summary>
        /// ImageComboBox9's four controls, like those of ImageComboBox7 below, are not hidden by
        /// UpdateSlabLayoutVisibility.
        /// </summary>
        private void UpdateSpanSevenState(object a, EventArgs b)
        {
            if (ImageComboBox9.SelectedIndex == 0)
            {
                TextBox40.Enabled = false;
                CheckBox56.Enabled = false;

                CheckBox79.Enabled = false;
                TextBox61.Enabled = false;

                return;
            }

            TextBox40.Enabled = true;
            CheckBox56.Enabled = true;

            CheckBox79.Enabled = true;
            TextBox61.Enabled = true;

        }

        private void UpdateSpanEightState(object a, EventArgs b)
        {
            if (ImageComboBox7.SelectedIndex == 0)
            {
                TextBox41.Enabled = false;
                CheckBox55.Enabled = false;

                CheckBox75.Enabled = false;
                TextBox43.Enabled = false;

                return;
            }

            TextBox41.Enabled = true;
            CheckBox55.Enabled = true;

            CheckBox75.Enabled = true;
            TextBox43.Enabled = true;

        }




        /// <summary>
        /// Standard WinForms disposal: the components container is released only on an explicit
        /// Dispose, when disposing is true, and not from a finalizer. The base form is disposed on
        /// every path.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }


    }


}
