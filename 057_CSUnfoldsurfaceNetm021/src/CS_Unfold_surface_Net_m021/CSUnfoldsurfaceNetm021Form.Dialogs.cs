/*
 * Nested helper classes let the plugin form pick a material or a profile from the catalog through
 * the Tekla selection dialogs. Each class loads its catalog items into static lists on its first
 * call, so later calls in the same process reuse them. It then opens a selection form seeded with
 * the current value and returns the chosen string when the user confirms with OK, or the old value
 * otherwise. The two profile classes differ in which catalog items they keep.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Tekla.Structures.Catalogs;
using Tekla.Structures.Dialog;
using Tekla.Structures.Dialog.UIControls;

namespace CS_Unfold_surface_Net_m021 {
	public partial class CSUnfoldsurfaceNetm021Form : PluginFormBase {
		internal class MaterialDialog {
			/// <summary>
			/// Static, so the loaded catalog is shared by every MaterialDialog instance and is
			/// filled only once.
			/// </summary>
			private static List<MaterialItem> MaterialItems;

			public string GetMaterial(string oldMaterial) {
				string material = oldMaterial;
				// Null only until the first load; an empty catalog still leaves a non-null empty
				// list, so no reload happens.
				if (MaterialItems == null) {
					LoadMaterials();
				}
				MaterialSelectionForm form = new MaterialSelectionForm(MaterialItems, oldMaterial);
				form.ShowDialog();
				// Cancelling or closing the window keeps the old material, so the caller can
				// assign the result unconditionally.
				if (form.DialogResult == DialogResult.OK) {
					material = form.SelectedMaterial;
				}
				return material;
			}

			private void LoadMaterials() {
				Cursor.Current = Cursors.WaitCursor;
				MaterialItems = new List<MaterialItem>();
				CatalogHandler catalog = new CatalogHandler();
				MaterialItemEnumerator materials = catalog.GetMaterialItems();
				while (materials.MoveNext()) {
					// A null item or one that throws is skipped, so one bad catalog entry does not
					// stop the load.
					try {
						if (materials.Current != null) {
							MaterialItems.Add(materials.Current);
						}
					} catch {
					}
				}
				Cursor.Current = Cursors.Default;
			}
		}

		internal class ProfileDialog {
			private static List<LibraryProfileItem> LibraryProfiles;
			private static List<ParametricProfileItem> ParametricProfiles;

			public string GetProfile(string oldProfile) {
				string profile = oldProfile;
				// If either list is null, a full reload replaces both of them.
				if (LibraryProfiles == null || ParametricProfiles == null) {
					LoadProfiles();
				}
				ProfileSelectionForm form = new ProfileSelectionForm(LibraryProfiles, ParametricProfiles, oldProfile);
				form.ShowDialog();
				if (form.DialogResult == DialogResult.OK) {
					profile = form.SelectedProfile;
				}
				return profile;
			}

			private void LoadProfiles() {
				Cursor.Current = Cursors.WaitCursor;
				LibraryProfiles = new List<LibraryProfileItem>();
				ParametricProfiles = new List<ParametricProfileItem>();
				CatalogHandler catalog = new CatalogHandler();
				ProfileItemEnumerator profiles = catalog.GetProfileItems();
				while (profiles.MoveNext()) {
					try {
						if (profiles.Current == null) {
							continue;
						}
						LibraryProfileItem libraryItem = profiles.Current as LibraryProfileItem;
						// Only plate-type items are kept; a library item is checked first, and
						// when it matches, the parametric check is skipped.
						if (libraryItem != null &&
							libraryItem.ProfileItemType == ProfileItem.ProfileItemTypeEnum.PROFILE_PL) {
							LibraryProfiles.Add(libraryItem);
							continue;
						}
						ParametricProfileItem parametricItem = profiles.Current as ParametricProfileItem;
						if (parametricItem != null &&
							parametricItem.ProfileItemType == ProfileItem.ProfileItemTypeEnum.PROFILE_PL) {
							ParametricProfiles.Add(parametricItem);
						}
					} catch {
					}
				}
				Cursor.Current = Cursors.Default;
			}
		}

		internal class ProfileDialogBeam {
			private static List<LibraryProfileItem> BeamLibraryProfiles;
			private static List<ParametricProfileItem> BeamParametricProfiles;

			public string GetProfile(string oldProfile) {
				string profile = oldProfile;
				if (BeamLibraryProfiles == null || BeamParametricProfiles == null) {
					LoadBeamProfiles();
				}
				ProfileSelectionForm form = null;
				try {
					form = new ProfileSelectionForm(BeamLibraryProfiles, BeamParametricProfiles, oldProfile);
					form.ShowDialog();
				} catch {
				}
				if (form.DialogResult == DialogResult.OK) {
					profile = form.SelectedProfile;
				}
				return profile;
			}

			private void LoadBeamProfiles() {
				Cursor.Current = Cursors.WaitCursor;
				BeamLibraryProfiles = new List<LibraryProfileItem>();
				BeamParametricProfiles = new List<ParametricProfileItem>();
				CatalogHandler catalog = new CatalogHandler();
				ProfileItemEnumerator profiles = catalog.GetProfileItems();
				while (profiles.MoveNext()) {
					try {
						if (profiles.Current == null) {
							continue;
						}
						LibraryProfileItem libraryItem = profiles.Current as LibraryProfileItem;
						// Unlike ProfileDialog, this keeps every library profile whatever its
						// type, so this picker lists more than plates.
						if (libraryItem != null) {
							BeamLibraryProfiles.Add(libraryItem);
						}
					} catch {
					}
				}
				Cursor.Current = Cursors.Default;
			}
		}
	}
}
