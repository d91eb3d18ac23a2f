/*
 * Shows pickers for a catalogue profile and a catalogue material. Each nested dialog class fills
 * static lists from the catalogue the first time it is used. It then opens a selection form preset
 * to the current value. It returns the user's choice on OK, or the value it was given otherwise.
 * While a list loads, the wait cursor is shown and the default cursor is set again afterwards.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Tekla.Structures.Dialog;
using Tekla.Structures.Dialog.UIControls;
using T3D = Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Model.Operations;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Catalogs;
using Tekla.Structures.Filtering;
using Tekla.Structures.Filtering.Categories;

namespace CS_Investigating_cuts_and_niches_m034
{
    public partial class CSInvestigatingcutsandnichesm034Form : PluginFormBase
    {
        static PluginData pluginData = null;
        /// <summary>
        /// Static, so one list is shared by every instance of the form.
        /// </summary>
        public static List<string> filters = new List<string>();
        // delegate
        public delegate void SetProgres(int number);


        // faza SELECT PROFILE  -----------------------------------------------------------------------------------------
        internal class ProfileDialog
        {
            /// <summary>
            /// These stay null until GetFullProf runs, and are then reused by every ProfileDialog
            /// instance on later calls, so the catalogue is read once per process.
            /// </summary>
            static List<LibraryProfileItem> libraryProfiles;
            static List<ParametricProfileItem> parametricProfiles;

            public string GetProfile(string oldProfile)
            {
                // Get the predefined profiles;
                ProfileSelectionForm profileSelForm = null;

                // GetFullProf creates both lists together, so either one being null means no load
                // has happened yet.
                if (ProfileDialog.libraryProfiles == null || ProfileDialog.parametricProfiles == null)
                {
                    // GetFullProf fills both the library list and the parametric list.
                    this.GetFullProf();

                }

                // The cached lists are handed to the form as they are, with oldProfile passed in
                // as the starting selection.
                profileSelForm = new ProfileSelectionForm(ProfileDialog.libraryProfiles, ProfileDialog.parametricProfiles, oldProfile);


                profileSelForm.ShowDialog();

                // Defaults to the incoming value, so Cancel or closing the window changes nothing.
                // For example, with oldProfile "A" and Cancel pressed, "A" is returned.
                string selProfile = oldProfile;
                if (profileSelForm.DialogResult == DialogResult.OK)
                {
                    selProfile = profileSelForm.SelectedProfile;
                }

                return selProfile;

            }

            /// <summary>
            /// Loads library and parametric profiles from the catalogue into the shared cache. An item
            /// that throws while being read, or is neither kind of profile, is skipped, so a partly
            /// unreadable catalogue still gives a usable list.
            /// </summary>
            private void GetFullProf()
            {
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

                // Fresh lists are assigned before reading, so GetProfile sees them as loaded even
                // if the catalogue yields no items.
                ProfileDialog.libraryProfiles = new List<LibraryProfileItem>();
                ProfileDialog.parametricProfiles = new List<ParametricProfileItem>();

                CatalogHandler catHandler = new CatalogHandler();
                ProfileItemEnumerator pIEnum = catHandler.GetProfileItems();
                while (pIEnum.MoveNext())
                {
                    try
                    {
                        if (pIEnum.Current != null)
                        {
                            // An item is tried as a library profile first and then as a parametric
                            // one; an item that is neither is dropped.
                            LibraryProfileItem profItem = pIEnum.Current as LibraryProfileItem;
                            if (profItem != null)
                            {
                                ProfileDialog.libraryProfiles.Add(profItem);
                            }
                            else
                            {
                                ParametricProfileItem paramItem = pIEnum.Current as ParametricProfileItem;
                                if (paramItem != null)
                                {
                                    ProfileDialog.parametricProfiles.Add(paramItem);
                                }
                            }
                        }
                    }

                    catch (Exception)
                    {
                    }
                }

                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
        }

        

        // faza SELECT MATERIAL   -----------------------------------------------------------------------------------------
        internal class MaterialDialog
        {
            /// <summary>
            /// Filled on the first GetMaterial call and shared by all MaterialDialog instances
            /// afterwards.
            /// </summary>
            static List<MaterialItem> materials;
            

            public string GetMaterial(string oldMaterial)
            {
                // Get the predefined materials;
                MaterialSelectionForm materialSelForm = null;

                if (MaterialDialog.materials == null)
                {
                    this.GetFullMat();

                }

                materialSelForm = new MaterialSelectionForm(materials, oldMaterial);


                materialSelForm.ShowDialog();

                // As with profiles, the old material is kept unless the user confirms with OK.
                string selMaterial = oldMaterial;
                if (materialSelForm.DialogResult == DialogResult.OK)
                {
                    selMaterial = materialSelForm.SelectedMaterial;
                }

                return selMaterial;

            }

            private void GetFullMat()
            {
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

                // Assigned before the loop, so an empty catalogue still counts as loaded and is
                // not read again.
                MaterialDialog.materials = new List<MaterialItem>();

                CatalogHandler catHandler = new CatalogHandler();

                MaterialItemEnumerator pIEnum = catHandler.GetMaterialItems();
                while (pIEnum.MoveNext())
                {
                    try
                    {
                        if (pIEnum.Current != null)
                        {
                            // Null entries are skipped, and the others keep catalogue order.
                            materials.Add(pIEnum.Current);
                        }
                    }

                    catch (Exception)
                    {
                    }
                }

                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
        }

    }

}
