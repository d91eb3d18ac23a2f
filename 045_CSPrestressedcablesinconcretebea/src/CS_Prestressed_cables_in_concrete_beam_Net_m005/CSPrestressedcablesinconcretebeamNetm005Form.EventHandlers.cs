/*
 * Handles the plugin dialog's events. At load it sets up online help and localization. After that
 * it keeps two things in step with the combo boxes: which input controls are enabled and which
 * captions show. It also copies each user choice into the dialog's stored attributes through
 * SetAttributeValue. The fixed buttons route to the PluginFormBase Apply, Get and ToggleSelection
 * calls, and Modify runs only after BuildCableReport. Most handlers come in numbered families
 * (twenty cable sets, thirty-one rebar catalog sets, ten rebar field sets), and each family
 * forwards its own controls to one shared helper, so shared behaviour changes belong in the
 * helper.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Configuration;

using System.Windows.Forms;
using System.ComponentModel;

using Tekla.Structures;
using Tekla.Structures.Dialog;
using Tekla.Structures.Dialog.UIControls;
using Tekla.Structures.Datatype;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Plugins;

namespace CS_Prestressed_cables_in_concrete_beam_Net_m005
{
	public partial class CSPrestressedcablesinconcretebeamNetm005Form : PluginFormBase
	{
		private char spaceChar = ' ';
		public CSPrestressedcablesinconcretebeamNetm005Form()
		{
			// InitializeComponent has to come first because every line after it writes to controls
			// that it creates.
			InitializeComponent();
			pelnovel.UIPosition positie = new pelnovel.UIPosition(this);
			// The title text is fetched from PayloadLoader by numeric key, and the next label
			// shows the version string returned by pelnovel.Constants.
			toolStripLabelTitle.Text = PayloadLoader.GetStoredString(26054);
			toolStripLabelScriptnaam.Text = pelnovel.Constants.GetTSVersion();
		}
		/// <summary>
		/// Has an event-handler signature rather than being called from the constructor. It wires
		/// up help first, then resolves the language file path and translates the form's texts.
		/// </summary>
		private void InitializeLocalization(object sender, EventArgs e)
		{
			SetupHelp();
			string gekozenTaal = "";
			string LanguageFile = gekozenTaal;
			// tekla waarde in de Setting (Tekla.Windows /NativeLibrary  Tekla.Structures.Datatype.Settings)
			int j = Tekla.Structures.Dialog.Dialogs.SetSettings(string.Empty);
			Localization.Language = (string)Settings.GetValue(PayloadLoader.GetStoredString(25905));

			// GetTeklaAdvancedOption fills LanguageFile by reference with the folder held in the
			// advanced option named by the stored string, and Path.Combine then appends the file
			// name to that folder.
			pelnovel.Misc.GetTeklaAdvancedOption(PayloadLoader.GetStoredString(25914), ref LanguageFile);
			LanguageFile = Path.Combine(LanguageFile, PayloadLoader.GetStoredString(25894));

			// LoadFile must precede Localize(this), because Localize translates the form's
			// controls with the texts that LoadFile has just loaded.
			Localization.LoadFile(LanguageFile);
			Localization.Localize(this);
			// This label is set after Localize(this), so this text is what the label ends up
			// showing whatever Localize wrote there.
			toolStripLabelCSPP.Text = pelnovel.Constants.GetProtectedVersion(); 
		}
		#region "do not touch: online help"
		/// <summary>
		/// Searches up to three places in turn for the help file and stops at the first that
		/// exists. The first is the folder from the advanced option named by the stored string,
		/// then XS_FIRM, then a SystemDefault subfolder of XS_COMMON_FOLDER. The help provider and
		/// the wiki label are configured only when a file is found; otherwise they keep their
		/// designer settings.
		/// </summary>
		private void SetupHelp()
		{
			//enkel voor chm-file belang
			string Chmnaam = "HelpTSkeysCS_prestressed_cables_in_concrete_beam_Net.chm";

			//bepaal de map waarin de help staat
			string Help_Folder = String.Empty;
			pelnovel.Misc.GetTeklaAdvancedOption(PayloadLoader.GetStoredString(25945), ref Help_Folder);
			string Help_NameSpace = Path.Combine(Help_Folder, Chmnaam);

			if (File.Exists(Help_NameSpace) != true)
			{
				// Help_Folder is overwritten by this lookup, so the second attempt is built from
				// the XS_FIRM folder rather than from the first option's value.
				pelnovel.Misc.GetTeklaAdvancedOption("XS_FIRM", ref Help_Folder);
				Help_NameSpace = Path.Combine(Help_Folder, Chmnaam);
			}
			if (File.Exists(Help_NameSpace) != true)
			{
				pelnovel.Misc.GetTeklaAdvancedOption("XS_COMMON_FOLDER", ref Help_Folder);
				// Unlike the two earlier attempts, this one puts a SystemDefault level between the
				// folder and the file name.
				Help_NameSpace = Path.Combine(Help_Folder, "SystemDefault");
				Help_NameSpace = Path.Combine(Help_NameSpace, Chmnaam);
			}
			if (File.Exists(Help_NameSpace) == true)
			{
				// HelpNamespace points the provider at the found file; with the Topic navigator
				// set below, the help keyword is used as the topic to open for this form.
				helpProvider.HelpNamespace = Help_NameSpace;
				//linkdie naar context situatie> werkt enkel met uitgebreide chm file (naslag, GUID)
				helpProvider.SetHelpNavigator(this, HelpNavigator.Topic);

				//Keyword waarnaar gekeken moet worden voor vorige bepaling
				helpProvider.SetHelpKeyword(this, PayloadLoader.GetStoredString(25745));

				//voeg de url toe	
				toolStripLabelWiki.HelpUrl = Help_NameSpace;
				// Reading the keyword back from helpProvider keeps the wiki label on the same
				// topic that F1 help opens for the form.
				toolStripLabelWiki.HelpKeyword = helpProvider.GetHelpKeyword(this);
			}
		}
		#endregion
		#region OG
		/// <summary>
		/// When a KeyPress delivers a tab character, focus moves forward to the next tab-stop
		/// control, searching nested children and wrapping from the last control back to the first.
		/// </summary>
		private void HandleTabKey(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\t')
			{
				SelectNextControl(ActiveControl, true, true, true, true);
			}
		}

		// Toggle based upon the current selection flags
		private void SetControlsEnabled(Control.ControlCollection controls, bool flags, params Control[] arrList)
		{
			// Touches only the direct children in the given collection, so controls inside nested
			// containers change only through their container's own Enabled state. Labels and
			// picture boxes are skipped by exact type, so a subclass of either is still toggled.
			// Any control whose Name matches an arrList entry keeps its current state; with no
			// arrList entries, every other control gets flags.
			List<Control> itemsToIgnore = new List<Control>();


			itemsToIgnore.AddRange(arrList);

			// Iterate through active controls
			foreach (Control control in controls)
			{
				if (!ContainsControlName(control, itemsToIgnore) && control.GetType() != typeof(Label) && control.GetType() != typeof(PictureBox))
				{
					control.Enabled = flags;
				}
			}
		}

		private bool ContainsControlName(Control value, List<Control> lijst)
		{
			// Matches by Name, not by reference, so two distinct controls that share a name count
			// as the same control. An empty list returns false, and the loop stops at the first
			// hit.
			bool retval = false;
			foreach (Control item in lijst)
			{
				if (item.Name == value.Name)
				{
					retval = true;
					break;
				}
			}
			return retval;
		}

		#endregion
		#region Fixed form controls

		//There are some Controls on the form that are always present, no matter what
		//The events belonging to those controls can be created here.
		private void ApplyAndCloseClicked(object sender, EventArgs e)
		{
			// Apply runs before Close, so the values are applied while the form and its controls
			// still exist.
			Apply();
			Close();
		}

		private void ApplyClicked(object sender, EventArgs e)
		{
			Apply();
		}

		private void ModifyClicked(object sender, EventArgs e)
		{
			// BuildCableReport is called before Modify on every click; keep that order if either
			// call changes.
			BuildCableReport();
			Modify();
		}

		// The GetClicked uses the method defined in the PluginFormBase class
		// In this method the GetFixedSettings() and the GetDialogSettings() are called.
		private void GetClicked(object sender, EventArgs e)
		{
			Get();
		}

		private void ToggleSelectionClicked(object sender, EventArgs e)
		{
			// ToggleSelection comes from the plugin form base and takes no state from this form.
			ToggleSelection();
		}

		private void CloseClicked(object sender, EventArgs e)
		{
			Close();
		}
		#endregion
		#region Custom form controls

		/// <summary>
		/// Drives the form from cb1's index in three passes, and later passes overwrite earlier
		/// ones. The first pass splits indexes below numberofChoices from 6 and above; the second
		/// and third handle index 0 and index 5 alone, re-hiding labelBeam and replacing the three
		/// captions. For example, index 5 first shows labelBeam and enables both cable groups. The
		/// last pass then hides labelBeam, shows labelPil and sets the Prefix, Footer and Version
		/// texts.
		/// </summary>
		private void UpdateDependentControls(object sender, EventArgs e)
		{
			//number of choices in combobox, index starts at 0
			int numberofChoices = 6;
			// SelectedIndex is -1 when nothing is selected; -1 is below 6, so it follows the first
			// branch and matches none of the index tests in the later blocks.
			int check_index = cb1.SelectedIndex;
			if (check_index < numberofChoices)
			{
				// For indexes below 6 the two reference inputs are locked and the four dmp
				// controls are opened.
				tb_ref_girder.Enabled = false;
				cb_whole_Number.Enabled = false;

				//always
				dmp_offset.Enabled = true;
				dmp_has_lab.Enabled = true;
				dmp_eff_depth.Enabled = true;
				dmp_eff_height.Enabled = true;

				// Indexes 1 and 3 lock the first group, and every other index up to 5 unlocks it.
				// The Enabled value of cableSet01_field01 is read as the state of the whole group,
				// so the 200 fields are only rewritten when that field shows the opposite state.
				if (cb1.SelectedIndex == 1 || cb1.SelectedIndex == 3)
				{
					if (cableSet01_field01.Enabled == true)
					{

						SetFirstGroupEnabled(false);
					}
				}
				else if (cableSet01_field01.Enabled == false)
				{
					SetFirstGroupEnabled(true);
				}
				// Indexes 3 and 4 lock the second group, so index 3 leaves both groups disabled;
				// every other index below 6 enables the second group.
				if (cb1.SelectedIndex == 4 || cb1.SelectedIndex == 3)
				{
					SetSecondGroupEnabled(false);
				}
				else
				{
					SetSecondGroupEnabled(true);
				}

				labelBeam.Visible = true;

				// Only indexes 1 to 4 get the Caption, Separator and Description texts here; for 0
				// and 5 the later blocks set the captions instead, and index -1 keeps whatever
				// captions were shown before.
				if (cb1.SelectedIndex > 0 && cb1.SelectedIndex < 5)
				{
					labelCoords.Text = Config.Caption;
					labelEcc.Text = Config.Separator;
					labelLab.Text = Config.Description;
				}
			}
			else
			{
				// Index 6 or higher reverses the branch above and empties the captions. Neither
				// cable-set group is touched here, so both keep whatever state an earlier
				// selection gave them.
				tb_ref_girder.Enabled = true;
				cb_whole_Number.Enabled = true;
				dmp_offset.Enabled = false;
				dmp_has_lab.Enabled = false;
				dmp_eff_depth.Enabled = false;
				dmp_eff_height.Enabled = false;

				labelBeam.Visible = false;
				labelCoords.Text = "";
				labelEcc.Text = "";
				labelLab.Text = "";
			}
			// labelBeamRef is visible only for index 0, and there labelBeam is hidden again after
			// the first pass showed it.
			if (cb1.SelectedIndex != 0)
			{
				labelBeamRef.Visible = false;
			}
			else
			{
				labelBeamRef.Visible = true;
				labelBeam.Visible = false;
				labelCoords.Text = Config.Title;
				labelEcc.Text = Config.Suffix;
				labelLab.Text = Config.Header;
			}
			if (cb1.SelectedIndex != 5)
			{
				labelPil.Visible = false;
			}
			else
			{
				labelPil.Visible = true;
				labelBeam.Visible = false;
				labelCoords.Text = Config.Prefix;
				labelEcc.Text = Config.Footer;
				labelLab.Text = Config.Version;
			}
			// The index is stored last, after all the enabling, so the attribute holds the same
			// index the form now reflects.
			SetAttributeValue(cb1, cb1.SelectedIndex);
			return;
		}
		/// <summary>
		/// Sets Enabled on all ten fields of each of the twenty cable sets to one value, so after a
		/// call no field in this group differs from another.
		/// </summary>
		private void SetFirstGroupEnabled(bool inputvalue)
		{
			cableSet01_field01.Enabled = inputvalue;
			cableSet01_field02.Enabled = inputvalue;
			cableSet01_field03.Enabled = inputvalue;
			cableSet01_field04.Enabled = inputvalue;
			cableSet01_field05.Enabled = inputvalue;
			cableSet01_field06.Enabled = inputvalue;
			cableSet01_field07.Enabled = inputvalue;
			cableSet01_field08.Enabled = inputvalue;
			cableSet01_field09.Enabled = inputvalue;
			cableSet01_field10.Enabled = inputvalue;

			cableSet02_field01.Enabled = inputvalue;
			cableSet02_field02.Enabled = inputvalue;
			cableSet02_field03.Enabled = inputvalue;
			cableSet02_field04.Enabled = inputvalue;
			cableSet02_field05.Enabled = inputvalue;
			cableSet02_field06.Enabled = inputvalue;
			cableSet02_field07.Enabled = inputvalue;
			cableSet02_field08.Enabled = inputvalue;
			cableSet02_field09.Enabled = inputvalue;
			cableSet02_field10.Enabled = inputvalue;

			cableSet03_field01.Enabled = inputvalue;
			cableSet03_field02.Enabled = inputvalue;
			cableSet03_field03.Enabled = inputvalue;
			cableSet03_field04.Enabled = inputvalue;
			cableSet03_field05.Enabled = inputvalue;
			cableSet03_field06.Enabled = inputvalue;
			cableSet03_field07.Enabled = inputvalue;
			cableSet03_field08.Enabled = inputvalue;
			cableSet03_field09.Enabled = inputvalue;
			cableSet03_field10.Enabled = inputvalue;

			cableSet04_field01.Enabled = inputvalue;
			cableSet04_field02.Enabled = inputvalue;
			cableSet04_field03.Enabled = inputvalue;
			cableSet04_field04.Enabled = inputvalue;
			cableSet04_field05.Enabled = inputvalue;
			cableSet04_field06.Enabled = inputvalue;
			cableSet04_field07.Enabled = inputvalue;
			cableSet04_field08.Enabled = inputvalue;
			cableSet04_field09.Enabled = inputvalue;
			cableSet04_field10.Enabled = inputvalue;

			cableSet05_field01.Enabled = inputvalue;
			cableSet05_field02.Enabled = inputvalue;
			cableSet05_field03.Enabled = inputvalue;
			cableSet05_field04.Enabled = inputvalue;
			cableSet05_field05.Enabled = inputvalue;
			cableSet05_field06.Enabled = inputvalue;
			cableSet05_field07.Enabled = inputvalue;
			cableSet05_field08.Enabled = inputvalue;
			cableSet05_field09.Enabled = inputvalue;
			cableSet05_field10.Enabled = inputvalue;

			cableSet06_field01.Enabled = inputvalue;
			cableSet06_field02.Enabled = inputvalue;
			cableSet06_field03.Enabled = inputvalue;
			cableSet06_field04.Enabled = inputvalue;
			cableSet06_field05.Enabled = inputvalue;
			cableSet06_field06.Enabled = inputvalue;
			cableSet06_field07.Enabled = inputvalue;
			cableSet06_field08.Enabled = inputvalue;
			cableSet06_field09.Enabled = inputvalue;
			cableSet06_field10.Enabled = inputvalue;

			cableSet07_field01.Enabled = inputvalue;
			cableSet07_field02.Enabled = inputvalue;
			cableSet07_field03.Enabled = inputvalue;
			cableSet07_field04.Enabled = inputvalue;
			cableSet07_field05.Enabled = inputvalue;
			cableSet07_field06.Enabled = inputvalue;
			cableSet07_field07.Enabled = inputvalue;
			cableSet07_field08.Enabled = inputvalue;
			cableSet07_field09.Enabled = inputvalue;
			cableSet07_field10.Enabled = inputvalue;

			cableSet08_field01.Enabled = inputvalue;
			cableSet08_field02.Enabled = inputvalue;
			cableSet08_field03.Enabled = inputvalue;
			cableSet08_field04.Enabled = inputvalue;
			cableSet08_field05.Enabled = inputvalue;
			cableSet08_field06.Enabled = inputvalue;
			cableSet08_field07.Enabled = inputvalue;
			cableSet08_field08.Enabled = inputvalue;
			cableSet08_field09.Enabled = inputvalue;
			cableSet08_field10.Enabled = inputvalue;

			cableSet09_field01.Enabled = inputvalue;
			cableSet09_field02.Enabled = inputvalue;
			cableSet09_field03.Enabled = inputvalue;
			cableSet09_field04.Enabled = inputvalue;
			cableSet09_field05.Enabled = inputvalue;
			cableSet09_field06.Enabled = inputvalue;
			cableSet09_field07.Enabled = inputvalue;
			cableSet09_field08.Enabled = inputvalue;
			cableSet09_field09.Enabled = inputvalue;
			cableSet09_field10.Enabled = inputvalue;

			cableSet10_field01.Enabled = inputvalue;
			cableSet10_field02.Enabled = inputvalue;
			cableSet10_field03.Enabled = inputvalue;
			cableSet10_field04.Enabled = inputvalue;
			cableSet10_field05.Enabled = inputvalue;
			cableSet10_field06.Enabled = inputvalue;
			cableSet10_field07.Enabled = inputvalue;
			cableSet10_field08.Enabled = inputvalue;
			cableSet10_field09.Enabled = inputvalue;
			cableSet10_field10.Enabled = inputvalue;

			cableSet11_field01.Enabled = inputvalue;
			cableSet11_field02.Enabled = inputvalue;
			cableSet11_field03.Enabled = inputvalue;
			cableSet11_field04.Enabled = inputvalue;
			cableSet11_field05.Enabled = inputvalue;
			cableSet11_field06.Enabled = inputvalue;
			cableSet11_field07.Enabled = inputvalue;
			cableSet11_field08.Enabled = inputvalue;
			cableSet11_field09.Enabled = inputvalue;
			cableSet11_field10.Enabled = inputvalue;

			cableSet12_field01.Enabled = inputvalue;
			cableSet12_field02.Enabled = inputvalue;
			cableSet12_field03.Enabled = inputvalue;
			cableSet12_field04.Enabled = inputvalue;
			cableSet12_field05.Enabled = inputvalue;
			cableSet12_field06.Enabled = inputvalue;
			cableSet12_field07.Enabled = inputvalue;
			cableSet12_field08.Enabled = inputvalue;
			cableSet12_field09.Enabled = inputvalue;
			cableSet12_field10.Enabled = inputvalue;

			cableSet13_field01.Enabled = inputvalue;
			cableSet13_field02.Enabled = inputvalue;
			cableSet13_field03.Enabled = inputvalue;
			cableSet13_field04.Enabled = inputvalue;
			cableSet13_field05.Enabled = inputvalue;
			cableSet13_field06.Enabled = inputvalue;
			cableSet13_field07.Enabled = inputvalue;
			cableSet13_field08.Enabled = inputvalue;
			cableSet13_field09.Enabled = inputvalue;
			cableSet13_field10.Enabled = inputvalue;

			cableSet14_field01.Enabled = inputvalue;
			cableSet14_field02.Enabled = inputvalue;
			cableSet14_field03.Enabled = inputvalue;
			cableSet14_field04.Enabled = inputvalue;
			cableSet14_field05.Enabled = inputvalue;
			cableSet14_field06.Enabled = inputvalue;
			cableSet14_field07.Enabled = inputvalue;
			cableSet14_field08.Enabled = inputvalue;
			cableSet14_field09.Enabled = inputvalue;
			cableSet14_field10.Enabled = inputvalue;

			cableSet15_field01.Enabled = inputvalue;
			cableSet15_field02.Enabled = inputvalue;
			cableSet15_field03.Enabled = inputvalue;
			cableSet15_field04.Enabled = inputvalue;
			cableSet15_field05.Enabled = inputvalue;
			cableSet15_field06.Enabled = inputvalue;
			cableSet15_field07.Enabled = inputvalue;
			cableSet15_field08.Enabled = inputvalue;
			cableSet15_field09.Enabled = inputvalue;
			cableSet15_field10.Enabled = inputvalue;

			cableSet16_field01.Enabled = inputvalue;
			cableSet16_field02.Enabled = inputvalue;
			cableSet16_field03.Enabled = inputvalue;
			cableSet16_field04.Enabled = inputvalue;
			cableSet16_field05.Enabled = inputvalue;
			cableSet16_field06.Enabled = inputvalue;
			cableSet16_field07.Enabled = inputvalue;
			cableSet16_field08.Enabled = inputvalue;
			cableSet16_field09.Enabled = inputvalue;
			cableSet16_field10.Enabled = inputvalue;

			cableSet17_field01.Enabled = inputvalue;
			cableSet17_field02.Enabled = inputvalue;
			cableSet17_field03.Enabled = inputvalue;
			cableSet17_field04.Enabled = inputvalue;
			cableSet17_field05.Enabled = inputvalue;
			cableSet17_field06.Enabled = inputvalue;
			cableSet17_field07.Enabled = inputvalue;
			cableSet17_field08.Enabled = inputvalue;
			cableSet17_field09.Enabled = inputvalue;
			cableSet17_field10.Enabled = inputvalue;

			cableSet18_field01.Enabled = inputvalue;
			cableSet18_field02.Enabled = inputvalue;
			cableSet18_field03.Enabled = inputvalue;
			cableSet18_field04.Enabled = inputvalue;
			cableSet18_field05.Enabled = inputvalue;
			cableSet18_field06.Enabled = inputvalue;
			cableSet18_field07.Enabled = inputvalue;
			cableSet18_field08.Enabled = inputvalue;
			cableSet18_field09.Enabled = inputvalue;
			cableSet18_field10.Enabled = inputvalue;

			cableSet19_field01.Enabled = inputvalue;
			cableSet19_field02.Enabled = inputvalue;
			cableSet19_field03.Enabled = inputvalue;
			cableSet19_field04.Enabled = inputvalue;
			cableSet19_field05.Enabled = inputvalue;
			cableSet19_field06.Enabled = inputvalue;
			cableSet19_field07.Enabled = inputvalue;
			cableSet19_field08.Enabled = inputvalue;
			cableSet19_field09.Enabled = inputvalue;
			cableSet19_field10.Enabled = inputvalue;

			cableSet20_field01.Enabled = inputvalue;
			cableSet20_field02.Enabled = inputvalue;
			cableSet20_field03.Enabled = inputvalue;
			cableSet20_field04.Enabled = inputvalue;
			cableSet20_field05.Enabled = inputvalue;
			cableSet20_field06.Enabled = inputvalue;
			cableSet20_field07.Enabled = inputvalue;
			cableSet20_field08.Enabled = inputvalue;
			cableSet20_field09.Enabled = inputvalue;
			cableSet20_field10.Enabled = inputvalue;
		}
		/// <summary>
		/// Sets the single secondField of each of the twenty cable sets. These fields are toggled
		/// separately from SetFirstGroupEnabled's fields and are locked by cb1 indexes 3 and 4.
		/// </summary>
		private void SetSecondGroupEnabled(bool variant)
		{
			cableSet01_secondField.Enabled = variant;
			cableSet02_secondField.Enabled = variant;
			cableSet03_secondField.Enabled = variant;
			cableSet04_secondField.Enabled = variant;
			cableSet05_secondField.Enabled = variant;
			cableSet06_secondField.Enabled = variant;
			cableSet07_secondField.Enabled = variant;
			cableSet08_secondField.Enabled = variant;
			cableSet09_secondField.Enabled = variant;
			cableSet10_secondField.Enabled = variant;
			cableSet11_secondField.Enabled = variant;
			cableSet12_secondField.Enabled = variant;
			cableSet13_secondField.Enabled = variant;
			cableSet14_secondField.Enabled = variant;
			cableSet15_secondField.Enabled = variant;
			cableSet16_secondField.Enabled = variant;
			cableSet17_secondField.Enabled = variant;
			cableSet18_secondField.Enabled = variant;
			cableSet19_secondField.Enabled = variant;
			cableSet20_secondField.Enabled = variant;
			return;
		}
		#endregion
		private void UpdateGroupComboAttribute(object sender, EventArgs e)
		{
			// Index 0 locks the criterion combo and the value control; any other index, including
			// -1 when nothing is selected, unlocks them. The index is stored afterwards in every
			// case.
			int index = cb_AttrName.SelectedIndex;
			if (index == 0)
			{
				cb_psInitialStressingForceCriterion.Enabled = false;
				cb_PSinitialStressingForceValue.Enabled = false;
			}
			else
			{
				cb_psInitialStressingForceCriterion.Enabled = true;
				cb_PSinitialStressingForceValue.Enabled = true;
			}
			SetAttributeValue(cb_AttrName, cb_AttrName.SelectedIndex);
		}
		/// <summary>
		/// Each of these save handlers stores only its own combo's index, and no other control on
		/// the form reacts to them.
		/// </summary>
		private void SaveFirstComboSelection(object sender, EventArgs e)
		{
			SetAttributeValue(cb_selection1, cb_selection1.SelectedIndex);
		}

		private void SaveSecondComboSelection(object sender, EventArgs e)
		{
			SetAttributeValue(cb_selection2, cb_selection2.SelectedIndex);
		}

		private void SaveThirdComboSelection(object sender, EventArgs e)
		{
			SetAttributeValue(cb_selection3, cb_selection3.SelectedIndex);
		}

		private void SaveFourthComboSelection(object sender, EventArgs e)
		{
			SetAttributeValue(cb_selection4, cb_selection4.SelectedIndex);
		}

		private void SaveFifthComboSelection(object sender, EventArgs e)
		{
			// This one stores the criterion combo that UpdateGroupComboAttribute enables and
			// disables; its index is kept even while that combo is disabled, because disabling
			// does not clear it.
			SetAttributeValue(cb_psInitialStressingForceCriterion, cb_psInitialStressingForceCriterion.SelectedIndex);
		}

		private void BrowseFileClicked(object sender, EventArgs e)
		{
			// Nothing changes when the dialog is cancelled or returns an empty file name;
			// otherwise the chosen path goes both to the textbox and, through SetAttributeValue,
			// to the stored attribute.
			if (openFileDialog_prestressedBeam.ShowDialog(this) == DialogResult.OK && (openFileDialog_prestressedBeam.FileName.ToString() != String.Empty))
			{
				tb_ref_girder.Text = openFileDialog_prestressedBeam.FileName;
				SetAttributeValue(tb_ref_girder, openFileDialog_prestressedBeam.FileName.ToString());
			}
		}

		/// <summary>
		/// Each ApplyRebarCatalogSetNN handler passes its own numbered size box, grade box and
		/// catalog control to CopyRebarCatalogToFields; the numbers run from 01 to 31.
		/// </summary>
		private void ApplyRebarCatalogSet01(object sender, EventArgs e)
		{
			CopyRebarCatalogToFields(tb_rebarSize_01, tb_rebarGrade_01, rebarCatalog_01);
		}

		private void ApplyRebarCatalogSet02(object sender, EventArgs e)
		{
			CopyRebarCatalogToFields(tb_rebarSize_02, tb_rebarGrade_02, rebarCatalog_02);
		}

		private void ApplyRebarCatalogSet03(object sender, EventArgs e)
		{
			CopyRebarCatalogToFields(tb_rebarSize_03, tb_rebarGrade_03, rebarCatalog_03);
		}

		private void ApplyRebarCatalogSet04(object sender, EventArgs e)
		{
			CopyRebarCatalogToFields(tb_rebarSize_04, tb_rebarGrade_04, rebarCatalog_04);
		}

		private void ApplyRebarCatalogSet05(object sender, EventArgs e)
		{
			CopyRebarCatalogToFields(tb_rebarSize_05, tb_rebarGrade_05, rebarCatalog_05);
		}

		private void ApplyRebarCatalogSet06(object sender, EventArgs e)
		{
			CopyRebarCatalogToFields(tb_rebarSize_06, tb_rebarGrade_06, rebarCatalog_06);
		}

		private void ApplyRebarCatalogSet07(object sender, EventArgs e)
		{
			CopyRebarCatalogToFields(tb_rebarSize_07, tb_rebarGrade_07, rebarCatalog_07);
		}

		private void ApplyRebarCatalogSet08(object sender, EventArgs e)
		{
			CopyRebarCatalogToFields(tb_rebarSize_08, tb_rebarGrade_08, rebarCatalog_08);
		}

		private void ApplyRebarCatalogSet09(object sender, EventArgs e)
		{
			CopyRebarCatalogToFields(tb_rebarSize_09, tb_rebarGrade_09, rebarCatalog_09);
		}

		private void ApplyRebarCatalogSet10(object sender, EventArgs e)
		{
			CopyRebarCatalogToFields(tb_rebarSize_10, tb_rebarGrade_10, rebarCatalog_10);
		}

		private void ApplyRebarCatalogSet11(object sender, EventArgs e)
		{
			CopyRebarCatalogToFields(tb_rebarSize_11, tb_rebarGrade_11, rebarCatalog_11);
		}

		private void ApplyRebarCatalogSet12(object sender, EventArgs e)
		{
			CopyRebarCatalogToFields(tb_rebarSize_12, tb_rebarGrade_12, rebarCatalog_12);
		}

		private void ApplyRebarCatalogSet13(object sender, EventArgs e)
		{
			CopyRebarCatalogToFields(tb_rebarSize_13, tb_rebarGrade_13, rebarCatalog_13);
		}

		private void ApplyRebarCatalogSet14(object sender, EventArgs e)
		{
			CopyRebarCatalogToFields(tb_rebarSize_14, tb_rebarGrade_14, rebarCatalog_14);
		}

		private void ApplyRebarCatalogSet15(object sender, EventArgs e)
		{
			CopyRebarCatalogToFields(tb_rebarSize_15, tb_rebarGrade_15, rebarCatalog_15);
		}

		private void ApplyRebarCatalogSet16(object sender, EventArgs e)
		{
			CopyRebarCatalogToFields(tb_rebarSize_16, tb_rebarGrade_16, rebarCatalog_16);
		}

		private void ApplyRebarCatalogSet17(object sender, EventArgs e)
		{
			CopyRebarCatalogToFields(tb_rebarSize_17, tb_rebarGrade_17, rebarCatalog_17);
		}

		private void ApplyRebarCatalogSet18(object sender, EventArgs e)
		{
			CopyRebarCatalogToFields(tb_rebarSize_18, tb_rebarGrade_18, rebarCatalog_18);
		}

		private void ApplyRebarCatalogSet19(object sender, EventArgs e)
		{
			CopyRebarCatalogToFields(tb_rebarSize_19, tb_rebarGrade_19, rebarCatalog_19);
		}

		private void ApplyRebarCatalogSet20(object sender, EventArgs e)
		{
			CopyRebarCatalogToFields(tb_rebarSize_20, tb_rebarGrade_20, rebarCatalog_20);
		}

		private void ApplyRebarCatalogSet21(object sender, EventArgs e)
		{
			CopyRebarCatalogToFields(tb_rebarSize_21, tb_rebarGrade_21, rebarCatalog_21);
		}
		/// <summary>
		/// Copies the catalog's selected size first, then its grade, into the two textboxes and
		/// stores each one. Each SetAttributeValue reads the Text just written, so the stored value
		/// matches what is shown. Whatever the catalog returns is written unchanged.
		/// </summary>
		private void CopyRebarCatalogToFields(TextBox textbox1, TextBox textbox2, ReinforcementCatalog catalogus)
		{
			textbox1.Text = catalogus.SelectedRebarSize;
			SetAttributeValue(textbox1, textbox1.Text);
			textbox2.Text = catalogus.SelectedRebarGrade;
			SetAttributeValue(textbox2, textbox2.Text);
		}
		private void ApplyRebarCatalogSet22(object sender, EventArgs e)
		{
			CopyRebarCatalogToFields(tb_rebarSize_22, tb_rebarGrade_22, rebarCatalog_22);
		}

		private void ApplyRebarCatalogSet23(object sender, EventArgs e)
		{
			CopyRebarCatalogToFields(tb_rebarSize_23, tb_rebarGrade_23, rebarCatalog_23);
		}

		private void ApplyRebarCatalogSet24(object sender, EventArgs e)
		{
			CopyRebarCatalogToFields(tb_rebarSize_24, tb_rebarGrade_24, rebarCatalog_24);
		}

		private void ApplyRebarCatalogSet25(object sender, EventArgs e)
		{
			CopyRebarCatalogToFields(tb_rebarSize_25, tb_rebarGrade_25, rebarCatalog_25);
		}

		private void ApplyRebarCatalogSet26(object sender, EventArgs e)
		{
			CopyRebarCatalogToFields(tb_rebarSize_26, tb_rebarGrade_26, rebarCatalog_26);
		}

		private void ApplyRebarCatalogSet27(object sender, EventArgs e)
		{
			CopyRebarCatalogToFields(tb_rebarSize_27, tb_rebarGrade_27, rebarCatalog_27);
		}

		private void ApplyRebarCatalogSet28(object sender, EventArgs e)
		{
			CopyRebarCatalogToFields(tb_rebarSize_28, tb_rebarGrade_28, rebarCatalog_28);
		}

		private void ApplyRebarCatalogSet29(object sender, EventArgs e)
		{
			CopyRebarCatalogToFields(tb_rebarSize_29, tb_rebarGrade_29, rebarCatalog_29);
		}

		private void ApplyRebarCatalogSet30(object sender, EventArgs e)
		{
			CopyRebarCatalogToFields(tb_rebarSize_30, tb_rebarGrade_30, rebarCatalog_30);
		}

		private void ApplyRebarCatalogSet31(object sender, EventArgs e)
		{
			CopyRebarCatalogToFields(tb_rebarSize_31, tb_rebarGrade_31, rebarCatalog_31);
		}

		/// <summary>
		/// Mode index 1 enables the set's three textboxes and three checkboxes; any other index,
		/// including -1, disables all six. Sets 01 to 10 repeat this pattern with their own
		/// controls.
		/// </summary>
		private void UpdateRebarFieldsSet01(object sender, EventArgs e)
		{
			if (cb_rebarFieldsMode_01.SelectedIndex == 1)
			{
				SetRebarFieldsEnabled(tb_rebarFields_01_a, tb_rebarFields_01_b, tb_rebarFields_01_c, chk_rebarFields_01_a, chk_rebarFields_01_b, chk_rebarFields_01_c, true);
			}
			else
			{
				SetRebarFieldsEnabled(tb_rebarFields_01_a, tb_rebarFields_01_b, tb_rebarFields_01_c, chk_rebarFields_01_a, chk_rebarFields_01_b, chk_rebarFields_01_c, false);
			}
		}

		private void UpdateRebarFieldsSet02(object sender, EventArgs e)
		{
			if (cb_rebarFieldsMode_02.SelectedIndex == 1)
			{
				SetRebarFieldsEnabled(tb_rebarFields_02_a, tb_rebarFields_02_b, tb_rebarFields_02_c, chk_rebarFields_02_a, chk_rebarFields_02_b, chk_rebarFields_02_c, true);
			}
			else
			{
				SetRebarFieldsEnabled(tb_rebarFields_02_a, tb_rebarFields_02_b, tb_rebarFields_02_c, chk_rebarFields_02_a, chk_rebarFields_02_b, chk_rebarFields_02_c, false);
			}
		}

		private void UpdateRebarFieldsSet03(object sender, EventArgs e)
		{
			if (cb_rebarFieldsMode_03.SelectedIndex == 1)
			{
				SetRebarFieldsEnabled(tb_rebarFields_03_a, tb_rebarFields_03_b, tb_rebarFields_03_c, chk_rebarFields_03_a, chk_rebarFields_03_b, chk_rebarFields_03_c, true);
			}
			else
			{
				SetRebarFieldsEnabled(tb_rebarFields_03_a, tb_rebarFields_03_b, tb_rebarFields_03_c, chk_rebarFields_03_a, chk_rebarFields_03_b, chk_rebarFields_03_c, false);
			}
		}

		private void UpdateRebarFieldsSet04(object sender, EventArgs e)
		{
			if (cb_rebarFieldsMode_04.SelectedIndex == 1)
			{
				SetRebarFieldsEnabled(tb_rebarFields_04_a, tb_rebarFields_04_b, tb_rebarFields_04_c, chk_rebarFields_04_a, chk_rebarFields_04_b, chk_rebarFields_04_c, true);
			}
			else
			{
				SetRebarFieldsEnabled(tb_rebarFields_04_a, tb_rebarFields_04_b, tb_rebarFields_04_c, chk_rebarFields_04_a, chk_rebarFields_04_b, chk_rebarFields_04_c, false);
			}
		}

		private void UpdateRebarFieldsSet05(object sender, EventArgs e)
		{
			if (cb_rebarFieldsMode_05.SelectedIndex == 1)
			{
				SetRebarFieldsEnabled(tb_rebarFields_05_a, tb_rebarFields_05_b, tb_rebarFields_05_c, chk_rebarFields_05_a, chk_rebarFields_05_b, chk_rebarFields_05_c, true);
			}
			else
			{
				SetRebarFieldsEnabled(tb_rebarFields_05_a, tb_rebarFields_05_b, tb_rebarFields_05_c, chk_rebarFields_05_a, chk_rebarFields_05_b, chk_rebarFields_05_c, false);
			}
		}

		private void UpdateRebarFieldsSet06(object sender, EventArgs e)
		{
			if (cb_rebarFieldsMode_06.SelectedIndex == 1)
			{
				SetRebarFieldsEnabled(tb_rebarFields_06_a, tb_rebarFields_06_b, tb_rebarFields_06_c, chk_rebarFields_06_a, chk_rebarFields_06_b, chk_rebarFields_06_c, true);
			}
			else
			{
				SetRebarFieldsEnabled(tb_rebarFields_06_a, tb_rebarFields_06_b, tb_rebarFields_06_c, chk_rebarFields_06_a, chk_rebarFields_06_b, chk_rebarFields_06_c, false);
			}
		}

		private void UpdateRebarFieldsSet07(object sender, EventArgs e)
		{
			if (cb_rebarFieldsMode_07.SelectedIndex == 1)
			{
				SetRebarFieldsEnabled(tb_rebarFields_07_a, tb_rebarFields_07_b, tb_rebarFields_07_c, chk_rebarFields_07_a, chk_rebarFields_07_b, chk_rebarFields_07_c, true);
			}
			else
			{
				SetRebarFieldsEnabled(tb_rebarFields_07_a, tb_rebarFields_07_b, tb_rebarFields_07_c, chk_rebarFields_07_a, chk_rebarFields_07_b, chk_rebarFields_07_c, false);
			}
		}

		private void UpdateRebarFieldsSet08(object sender, EventArgs e)
		{
			if (cb_rebarFieldsMode_08.SelectedIndex == 1)
			{
				SetRebarFieldsEnabled(tb_rebarFields_08_a, tb_rebarFields_08_b, tb_rebarFields_08_c, chk_rebarFields_08_a, chk_rebarFields_08_b, chk_rebarFields_08_c, true);
			}
			else
			{
				SetRebarFieldsEnabled(tb_rebarFields_08_a, tb_rebarFields_08_b, tb_rebarFields_08_c, chk_rebarFields_08_a, chk_rebarFields_08_b, chk_rebarFields_08_c, false);
			}
		}

		private void UpdateRebarFieldsSet09(object sender, EventArgs e)
		{
			if (cb_rebarFieldsMode_09.SelectedIndex == 1)
			{
				SetRebarFieldsEnabled(tb_rebarFields_09_a, tb_rebarFields_09_b, tb_rebarFields_09_c, chk_rebarFields_09_a, chk_rebarFields_09_b, chk_rebarFields_09_c, true);
			}
			else
			{
				SetRebarFieldsEnabled(tb_rebarFields_09_a, tb_rebarFields_09_b, tb_rebarFields_09_c, chk_rebarFields_09_a, chk_rebarFields_09_b, chk_rebarFields_09_c, false);
			}
		}

		private void UpdateRebarFieldsSet10(object sender, EventArgs e)
		{
			if (cb_rebarFieldsMode_10.SelectedIndex == 1)
			{
				SetRebarFieldsEnabled(tb_rebarFields_10_a, tb_rebarFields_10_b, tb_rebarFields_10_c, chk_rebarFields_10_a, chk_rebarFields_10_b, chk_rebarFields_10_c, true);
			}
			else
			{
				SetRebarFieldsEnabled(tb_rebarFields_10_a, tb_rebarFields_10_b, tb_rebarFields_10_c, chk_rebarFields_10_a, chk_rebarFields_10_b, chk_rebarFields_10_c, false);
			}
		}

		/// <summary>
		/// Applies one enabled flag to three textbox and checkbox pairs. It only changes Enabled,
		/// so Text and Checked stay as they were and disabled fields keep their last values.
		/// </summary>
		private void SetRebarFieldsEnabled(TextBox textbox1, TextBox textbox2, TextBox textbox3, CheckBox checkbox1, CheckBox checkbox2, CheckBox checkbox3, bool enabled)
		{
			textbox1.Enabled = enabled;
			checkbox1.Enabled = enabled;
			textbox2.Enabled = enabled;
			checkbox2.Enabled = enabled;
			textbox3.Enabled = enabled;
			checkbox3.Enabled = enabled;
		}
	}
}
