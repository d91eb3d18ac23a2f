/*
 * A Tekla Structures plugin dialog built on PluginFormBase, with tabbed pages of controls bound to
 * plugin attributes. Each value control is paired with a filter check box that has the same
 * attribute name. The button strip routes OK, Apply, Modify, Get, On/Off and Cancel to inherited
 * form methods. On load, the form finds a help file, sets the language and localizes itself.
 * Profile and material buttons read the bound text box, open a catalog picker backed by static
 * lists filled on first use, and write the choice back. Combo box handlers keep dependent controls
 * enabled or disabled.
 */
namespace JalbeRex
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using System.IO;
	using Tekla.Structures.Dialog;
	using Tekla.Structures.Dialog.UIControls;
	using pelnovel;

	public class JalbeRexForm : PluginFormBase
	{
		private void ok_Click(object sender, EventArgs e)
		{
			// Apply runs before Close so the current values are applied while the form still
			// exists.
			this.Apply();
			Close();
		}

		#region Methods
		private void apply_Click(object sender, EventArgs e)
		{
			Apply();
		}

		private void modify_Click(object sender, EventArgs e)
		{
			Modify();
		}

		private void get_Click(object sender, EventArgs e)
		{
			Get();
		}

		private void onoff_Click(object sender, EventArgs e)
		{
			this.ToggleSelection();
		}

		private void cancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Tries up to three folders, each taken from an advanced option, and keeps the first one
		/// that holds the help file. path_help is passed by ref and overwritten by each lookup.
		/// </summary>
		private void localization()
		{
			string filename = ResourceLoader.LookupString(6512);
			{
				string path_help = string.Empty;

				Misc.GetTeklaAdvancedOption(ResourceLoader.LookupString(6527), ref path_help);
				string filename_help = Path.Combine(path_help, filename);
				if (!File.Exists(filename_help))
				{
					Misc.GetTeklaAdvancedOption(ResourceLoader.LookupString(6508), ref path_help);
					filename_help = Path.Combine(path_help, filename);
				}

				if (!File.Exists(filename_help))
				{
					// The third candidate puts an extra subfolder between the option's path and
					// the file name.
					Misc.GetTeklaAdvancedOption(ResourceLoader.LookupString(6467), ref path_help);
					filename_help = Path.Combine(path_help, ResourceLoader.LookupString(6474));
					filename_help = Path.Combine(filename_help, filename);
				}

				// If no candidate exists, help stays unset and saveLoad keeps the empty HelpUrl
				// and HelpKeyword set by the designer.
				if (File.Exists(filename_help))
				{
					helpProvider.HelpNamespace = filename_help;
					helpProvider.SetHelpNavigator(this, HelpNavigator.Topic);
					helpProvider.SetHelpKeyword(this, ResourceLoader.LookupString(6455));
					saveLoad.HelpUrl = filename_help;
					// The keyword is read back from helpProvider so the dialog and the save/load
					// strip use the same topic.
					saveLoad.HelpKeyword = helpProvider.GetHelpKeyword(this);
				}
			}
		}
		#endregion Methods



		/// <summary>
		/// Help is set up before localization. The language must be set and the translation file
		/// loaded before Localize(this) walks the form's controls.
		/// </summary>
		private void JalbeRexForm_Load(object sender, EventArgs e)
		{
			localization();

			{
				// set dialog settings
				Dialogs.SetSettings(string.Empty);

				// The "as" cast yields null when the setting is missing or is not a string.
				this.Localization.Language = Tekla.Structures.Datatype.Settings.GetValue(ResourceLoader.LookupString(6645)) as string;

				string path_lang = string.Empty;
				Tekla.Structures.TeklaStructuresSettings.GetAdvancedOption(ResourceLoader.LookupString(6654), ref path_lang);
				path_lang = Path.Combine(path_lang, ResourceLoader.LookupString(6634));

				Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.LoadFile(path_lang);
				Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.Localize(this);
			}
			lblProtected.Text = pelnovel.Constants.GetProtectedVersion();
		}

		protected override void OnShown(EventArgs E)
		{
			base.OnShown(E);
		}

		#region Ctor
		public JalbeRexForm()
		{
			InitializeComponent();
			new pelnovel.UIPosition(this);

			// Makes pages 3, 2, 1 and 0 the selected tab in turn before the dialog opens, ending
			// on the first tab. tabAbout, at index 4, is never selected here.
			tab_general.SelectedIndex = 3;
			tab_general.SelectedIndex = 2;
			tab_general.SelectedIndex = 1;
			tab_general.SelectedIndex = 0;

			lblSM24Guid.Text = ResourceLoader.LookupString(6277);
			lblVersion.Text = pelnovel.Constants.GetTSVersion();
		}
		#endregion

		/// <summary>
		/// Tab moves focus forward, entering nested controls and wrapping from the last control
		/// back to the first.
		/// </summary>
		private void KeyPressform(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == (char)Keys.Tab)
				this.SelectNextControl(this.ActiveControl, true, true, true, true);
		}

		#region Helpers
		/// <summary>
		/// Sets Enabled on direct children only, with no recursion. It skips excluded controls and
		/// anything whose exact type is Label or PictureBox. A subclass of Label still gets
		/// toggled, because the check compares exact types.
		/// </summary>
		private void ToggleControlEnabled(Control.ControlCollection controls, bool control_enabled, params Control[] excludedControls)
		{
			List<Control> exCtrs = new List<Control>();
			exCtrs.AddRange(excludedControls);

			foreach (Control control in controls)
			{
				if (
					!ContainsControl(control, exCtrs)
					&& control.GetType() != typeof(Label)
					&& control.GetType() != typeof(PictureBox)
					)
					control.Enabled = control_enabled;
			}
		}

		/// <summary>
		/// Matches by Name, not by reference, so any control sharing a name with an excluded one is
		/// also excluded. An empty list returns false.
		/// </summary>
		private bool ContainsControl(Control searchControl, List<Control> allControls)
		{
			bool found = false;
			foreach (Control control in allControls)
			{
				if (control.Name == searchControl.Name)
				{
					found = true;
					break;
				}
			}
			return found;
		}
		#endregion

		private void btnSelProfileNpl_Click(object sender, EventArgs e)
		{
			ProfileDialog profileDialog = new ProfileDialog();

			// The current text is passed as the preselected profile. If the picker is cancelled it
			// comes back unchanged, so the text box is rewritten with the same value.
			string profile = GetAttributeValue<string>(txtProfNpl);

			profile = profileDialog.GetProfile(profile);

			SetAttributeValue(txtProfNpl, profile);
		}

		private void SelectMaterial_Click(object sender, EventArgs e)
		{
			string material = GetAttributeValue<string>(txtMatNpl);
			MaterialDialog materialDialog = new MaterialDialog();
			material = materialDialog.GetMaterial(material);
			SetAttributeValue(txtMatNpl, material);
		}

		/// <summary>
		/// The material list is static, so every MaterialDialog and every form instance shares one
		/// copy. The catalog is read only once per process.
		/// </summary>
		internal class MaterialDialog
		{
			private static List<Tekla.Structures.Catalogs.MaterialItem> m_materials;

			public string GetMaterial(string oldMaterial)
			{
				Tekla.Structures.Dialog.UIControls.MaterialSelectionForm form = null;

				string material = oldMaterial;

				// Only null triggers a refill, so a catalog that came back empty is never read
				// again.
				if (m_materials == null)
					FillMaterialCatalog();

				form = new Tekla.Structures.Dialog.UIControls.MaterialSelectionForm(m_materials, oldMaterial);
				form.ShowDialog();

				if (form.DialogResult == DialogResult.OK)
					material = form.SelectedMaterial;

				return material;
			}

			private void FillMaterialCatalog()
			{
				// Shows a wait cursor while the catalog is enumerated item by item.
				System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

				m_materials = new List<Tekla.Structures.Catalogs.MaterialItem>();

				Tekla.Structures.Catalogs.CatalogHandler catalog = new Tekla.Structures.Catalogs.CatalogHandler();
				Tekla.Structures.Catalogs.MaterialItemEnumerator enumerator = catalog.GetMaterialItems();

				while (enumerator.MoveNext())
				{
					// A failure on one item is ignored and enumeration moves on to the next.
					try
					{
						if (enumerator.Current != null)
							m_materials.Add(enumerator.Current);
					}
					catch
					{ }
				}
				System.Windows.Forms.Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// The offset check box and text box are enabled only when the second item (index 1) is
		/// selected. Index 0 or -1 disables both.
		/// </summary>
		private void cbOnTopNpl_SelectedIndexChanged(object sender, EventArgs e)
		{
			chkOffsetNpl.Enabled = cbOnTopNpl.SelectedIndex == 1;
			txtOffsetNpl.Enabled = cbOnTopNpl.SelectedIndex == 1;
		}

		/// <summary>
		/// Index 1 disables all four CC1 controls. Any other index enables both CC1 combos, while
		/// the CC1 check box and text box stay disabled if cbCC1Npl is at index 1. Example:
		/// FromSide 0 with CC1 at 1 leaves chkCc1Npl and txtCc1Npl disabled and chkCbCC1Npl and
		/// cbCC1Npl enabled.
		/// </summary>
		private void cbFromSideNpl_SelectedIndexChanged(object sender, EventArgs e)
		{
			bool enable = cbFromSideNpl.SelectedIndex != 1;
			if (enable)
			{
				chkCc1Npl.Enabled = !(cbCC1Npl.SelectedIndex == 1);
			}
			else
			{
				chkCc1Npl.Enabled = enable;
			}
			txtCc1Npl.Enabled = (enable && !(cbCC1Npl.SelectedIndex == 1));
			chkCbCC1Npl.Enabled = enable;
			cbCC1Npl.Enabled = enable;
		}

		/// <summary>
		/// Applies the same rule from the other side. The text box and check box are enabled only
		/// when neither cbCC1Npl nor cbFromSideNpl is at index 1. Both handlers must keep this rule
		/// in step.
		/// </summary>
		private void cbCC1Npl_SelectedIndexChanged(object sender, EventArgs e)
		{
			int index = cbCC1Npl.SelectedIndex;

			bool enable = false;
			if (index != 1)
			{
				enable = (!(cbFromSideNpl.SelectedIndex == 1));
			}
			chkCc1Npl.Enabled = enable;

			txtCc1Npl.Enabled = enable;
		}

		/// <summary>
		/// Both profile lists are static and shared. If either one is null, both are rebuilt.
		/// </summary>
		internal class ProfileDialog
		{
			private static List<Tekla.Structures.Catalogs.LibraryProfileItem> m_libraryProfiles;
			private static List<Tekla.Structures.Catalogs.ParametricProfileItem> m_parametricProfiles;

			public string GetProfile(string oldProfile)
			{
				Tekla.Structures.Dialog.UIControls.ProfileSelectionForm form = null;

				string profile = oldProfile;
				if (m_libraryProfiles == null || m_parametricProfiles == null)
					FillProfileCatalogs();

				form = new Tekla.Structures.Dialog.UIControls.ProfileSelectionForm(m_libraryProfiles, m_parametricProfiles, oldProfile);
				form.ShowDialog();

				if (form.DialogResult == DialogResult.OK)
					profile = form.SelectedProfile;

				return profile;
			}

			private void FillProfileCatalogs()
			{
				System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

				m_libraryProfiles = new List<Tekla.Structures.Catalogs.LibraryProfileItem>();
				m_parametricProfiles = new List<Tekla.Structures.Catalogs.ParametricProfileItem>();

				Tekla.Structures.Catalogs.CatalogHandler catalog = new Tekla.Structures.Catalogs.CatalogHandler();
				Tekla.Structures.Catalogs.ProfileItemEnumerator enumerator = catalog.GetProfileItems();

				while (enumerator.MoveNext())
				{
					try
					{
						Tekla.Structures.Catalogs.ProfileItem profileItem = enumerator.Current;
						if (profileItem != null)
						{
							// Only items whose type is PROFILE_PL are kept. Once a library item is
							// stored, continue skips the parametric check.
							var library = enumerator.Current as Tekla.Structures.Catalogs.LibraryProfileItem;
							if (library != null)
							{
								if (library.ProfileItemType == Tekla.Structures.Catalogs.ProfileItem.ProfileItemTypeEnum.PROFILE_PL)
								{
									m_libraryProfiles.Add(library);
									continue;
								}
							}
							var parametric = enumerator.Current as Tekla.Structures.Catalogs.ParametricProfileItem;
							if (parametric != null)
							{
								if (parametric.ProfileItemType == Tekla.Structures.Catalogs.ProfileItem.ProfileItemTypeEnum.PROFILE_PL)
									m_parametricProfiles.Add(parametric);
							}
						}
					}
					catch
					{
					}
				}

				System.Windows.Forms.Cursor.Current = Cursors.Default;
			}
		}

		#region Designer
		/// <summary>
		/// The components container owns the four image lists, so Dispose releases them with it.
		/// </summary>
		private IContainer components;
		private TableLayoutPanel tableLayoutPanel;
		private SaveLoad saveLoad;
		private OkApplyModifyGetOnOffCancel okApplyModifyGetOnOffCancel;
		private HelpProvider helpProvider;
		private TabControl tab_general;
		private TabPage tabPage1;
		private TabPage tabAbout;
		private Label lblSM24Guid;
		private Label lblPluginCaption;
		private Label lblVersion;
		private Label lblVersionCaption;
		private PictureBox pictureLogo;
		private TabPage tabPage3;
		private PictureBox picture1;
		private PictureBox picture2;
		private PictureBox picture3;
		private TextBox txtDim1;
		private ComboBox cbOnTopNpl;
		private CheckBox chkDim13;
		private TextBox txtDim13;
		private CheckBox chkDim12;
		private TextBox txtDim12;
		private CheckBox chkDim11;
		private TextBox txtDim11;
		private CheckBox chkDim10;
		private TextBox txtDim10;
		private CheckBox chkDim9;
		private TextBox txtDim9;
		private CheckBox chkDim8;
		private TextBox txtDim8;
		private CheckBox chkDim7;
		private TextBox txtDim7;
		private CheckBox chkDim6;
		private TextBox txtDim6;
		private CheckBox chkDim5;
		private TextBox txtDim5;
		private CheckBox chkDim4;
		private TextBox txtDim4;
		private CheckBox chkDim3;
		private TextBox txtDim3;
		private CheckBox chkDim2;
		private TextBox txtDim2;
		private CheckBox chkDim1;
		private Label lblTitle1;
		private CheckBox chkOnTopNpl;
		private CheckBox chkPosition;
		private ComboBox cbPosition;
		private CheckBox chkOffsetNpl;
		private TextBox txtOffsetNpl;
		private CheckBox chkProfNpl;
		private TextBox txtProfNpl;
		private Label lblProfNpl;
		private Button btnSelProfileNpl;
		private Button btnSelMatNpl;
		private Label lblGrid;
		private CheckBox chkMatNpl;
		private TextBox txtMatNpl;
		private CheckBox chkGridB2;
		private TextBox txtGridB2;
		private CheckBox chkGridA2;
		private TextBox txtGridA2;
		private CheckBox chkGridB1;
		private TextBox txtGridB1;
		private CheckBox chkGridA1;
		private TextBox txtGridA1;
		private Label lblHead2;
		private Label lblHead1;
		private Label lblHead3;
		private CheckBox chkAttr3;
		private TextBox txtAttr3;
		private CheckBox chkAttr2;
		private TextBox txtAttr2;
		private CheckBox chkAttr1;
		private TextBox txtAttr1;
		private CheckBox chkFromSideNpl;
		private ComboBox cbFromSideNpl;
		private CheckBox chkOptionValue;
		private TextBox txtOptionValue;
		private CheckBox chkOption;
		private ComboBox cbOption;
		private Label lblOption;
		private Label lblAttr3;
		private Label lblAttr2;
		private Label lblAttr1;
		private Label lblMatNpl;
		private CheckBox chkOffset2;
		private TextBox txtOffset2;
		private CheckBox chkOffset1;
		private TextBox txtOffset1;
		private Label lblOffset1;
		private Label lblOffset2;
		private Label lblOffsets;
		private Label lblFromSideNpl;
		private TabPage tabPage4;
		private CheckBox chkCc1Npl;
		private TextBox txtCc1Npl;
		private CheckBox chkCbCC1Npl;
		private ComboBox cbCC1Npl;
		private Label lblCc1Npl;
		private CheckBox chkCol2Row5;
		private ComboBox cbCol2Row5;
		private CheckBox chkCol3Row5;
		private TextBox txtCol3Row5;
		private CheckBox chkCol1Row5;
		private TextBox txtCol1Row5;
		private CheckBox chkCol2Row4;
		private ComboBox cbCol2Row4;
		private CheckBox chkCol3Row4;
		private TextBox txtCol3Row4;
		private CheckBox chkCol1Row4;
		private TextBox txtCol1Row4;
		private CheckBox chkCol2Row3;
		private ComboBox cbCol2Row3;
		private CheckBox chkCol3Row3;
		private TextBox txtCol3Row3;
		private CheckBox chkCol1Row3;
		private TextBox txtCol1Row3;
		private CheckBox chkCol2Row2;
		private ComboBox cbCol2Row2;
		private CheckBox chkCol3Row2;
		private TextBox txtCol3Row2;
		private CheckBox chkCol1Row2;
		private TextBox txtCol1Row2;
		private Label lblCol3;
		private Label lblCol2;
		private CheckBox chkCol2Row1;
		private ComboBox cbCol2Row1;
		private CheckBox chkCol3Row1;
		private TextBox txtCol3Row1;
		private CheckBox chkCol1Row1;
		private TextBox txtCol1Row1;
		private Label lblCol1;
		private CheckBox chkChoice1;
		private ComboBox cbChoice1;
		private Label lblChoice1;
		private CheckBox chkChoice2;
		private ComboBox cbChoice2;
		private Label lblChoice2;
		private TabPage tabPage2;
		private PictureBox pictureType1;
		private CheckBox chkType;
		private ComboBox cbType;
		private ImageListComboBox imgCombo1;
		private ImageList imageList1;
		private ImageListComboBox imgCombo2;
		private ImageList imageList2;
		private ImageListComboBox imgCombo3;
		private ImageList imageList3;
		private ImageListComboBox imgCombo4;
		private ImageList imageList4;
		private PictureBox pictureType3;
		private PictureBox pictureType2;
		private PictureBox pictureValues;
		private Label lblValue4;
		private CheckBox chkValue4;
		private TextBox txtValue4;
		private Label lblValue3;
		private CheckBox chkValue3;
		private TextBox txtValue3;
		private Label lblValue2;
		private CheckBox chkValue2;
		private TextBox txtValue2;
		private Label lblValue1;
		private CheckBox chkValue1;
		private TextBox txtValue1;
		private Label lblType3;
		private Label lblType2;
		private Label lblType1;
		private Label lblProtected;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer-style layout. structuresExtender binds each value control to a plugin attribute
		/// name and type. Each check box shares its attribute name and is marked as a filter.
		/// Labels, pictures and containers get null bindings. Layout is suspended for the whole
		/// build and resumed at the end. The OK/Apply/Modify/Get/OnOff/Cancel events, the picker
		/// buttons and three combo boxes are wired to the handlers above. Only chkOffsetNpl and
		/// txtOffsetNpl start disabled, to match cbOnTopNpl's rule. KeyPreview makes KeyPressform
		/// see keys before the focused control does.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(JalbeRexForm));
			tableLayoutPanel = new TableLayoutPanel();
			okApplyModifyGetOnOffCancel = new OkApplyModifyGetOnOffCancel();
			tab_general = new TabControl();
			tabPage1 = new TabPage();
			chkOffsetNpl = new CheckBox();
			txtOffsetNpl = new TextBox();
			chkPosition = new CheckBox();
			cbPosition = new ComboBox();
			chkOnTopNpl = new CheckBox();
			chkDim13 = new CheckBox();
			txtDim13 = new TextBox();
			chkDim12 = new CheckBox();
			txtDim12 = new TextBox();
			chkDim11 = new CheckBox();
			txtDim11 = new TextBox();
			chkDim10 = new CheckBox();
			txtDim10 = new TextBox();
			chkDim9 = new CheckBox();
			txtDim9 = new TextBox();
			chkDim8 = new CheckBox();
			txtDim8 = new TextBox();
			chkDim7 = new CheckBox();
			txtDim7 = new TextBox();
			chkDim6 = new CheckBox();
			txtDim6 = new TextBox();
			chkDim5 = new CheckBox();
			txtDim5 = new TextBox();
			chkDim4 = new CheckBox();
			txtDim4 = new TextBox();
			chkDim3 = new CheckBox();
			txtDim3 = new TextBox();
			chkDim2 = new CheckBox();
			txtDim2 = new TextBox();
			chkDim1 = new CheckBox();
			lblTitle1 = new Label();
			cbOnTopNpl = new ComboBox();
			txtDim1 = new TextBox();
			picture1 = new PictureBox();
			picture2 = new PictureBox();
			picture3 = new PictureBox();
			tabPage2 = new TabPage();
			lblValue4 = new Label();
			chkValue4 = new CheckBox();
			txtValue4 = new TextBox();
			lblValue3 = new Label();
			chkValue3 = new CheckBox();
			txtValue3 = new TextBox();
			lblValue2 = new Label();
			chkValue2 = new CheckBox();
			txtValue2 = new TextBox();
			lblValue1 = new Label();
			chkValue1 = new CheckBox();
			txtValue1 = new TextBox();
			lblType3 = new Label();
			lblType2 = new Label();
			lblType1 = new Label();
			pictureValues = new PictureBox();
			pictureType3 = new PictureBox();
			pictureType2 = new PictureBox();
			imgCombo1 = new ImageListComboBox();
			imageList1 = new ImageList(components);
			imgCombo2 = new ImageListComboBox();
			imageList2 = new ImageList(components);
			imgCombo3 = new ImageListComboBox();
			imageList3 = new ImageList(components);
			imgCombo4 = new ImageListComboBox();
			imageList4 = new ImageList(components);
			pictureType1 = new PictureBox();
			chkType = new CheckBox();
			cbType = new ComboBox();
			tabPage3 = new TabPage();
			chkChoice2 = new CheckBox();
			cbChoice2 = new ComboBox();
			lblChoice2 = new Label();
			chkChoice1 = new CheckBox();
			cbChoice1 = new ComboBox();
			lblChoice1 = new Label();
			chkOffset2 = new CheckBox();
			txtOffset2 = new TextBox();
			chkOffset1 = new CheckBox();
			txtOffset1 = new TextBox();
			lblOffset1 = new Label();
			lblOffset2 = new Label();
			lblOffsets = new Label();
			lblAttr3 = new Label();
			lblAttr2 = new Label();
			lblAttr1 = new Label();
			lblMatNpl = new Label();
			chkFromSideNpl = new CheckBox();
			cbFromSideNpl = new ComboBox();
			lblFromSideNpl = new Label();
			chkOptionValue = new CheckBox();
			txtOptionValue = new TextBox();
			chkOption = new CheckBox();
			cbOption = new ComboBox();
			lblOption = new Label();
			chkAttr3 = new CheckBox();
			txtAttr3 = new TextBox();
			chkAttr2 = new CheckBox();
			txtAttr2 = new TextBox();
			chkAttr1 = new CheckBox();
			txtAttr1 = new TextBox();
			btnSelMatNpl = new Button();
			lblGrid = new Label();
			chkMatNpl = new CheckBox();
			txtMatNpl = new TextBox();
			chkGridB2 = new CheckBox();
			txtGridB2 = new TextBox();
			chkGridA2 = new CheckBox();
			txtGridA2 = new TextBox();
			chkGridB1 = new CheckBox();
			txtGridB1 = new TextBox();
			chkGridA1 = new CheckBox();
			txtGridA1 = new TextBox();
			lblHead2 = new Label();
			lblHead1 = new Label();
			lblHead3 = new Label();
			btnSelProfileNpl = new Button();
			chkProfNpl = new CheckBox();
			txtProfNpl = new TextBox();
			lblProfNpl = new Label();
			tabPage4 = new TabPage();
			chkCc1Npl = new CheckBox();
			txtCc1Npl = new TextBox();
			chkCbCC1Npl = new CheckBox();
			cbCC1Npl = new ComboBox();
			lblCc1Npl = new Label();
			chkCol2Row5 = new CheckBox();
			cbCol2Row5 = new ComboBox();
			chkCol3Row5 = new CheckBox();
			txtCol3Row5 = new TextBox();
			chkCol1Row5 = new CheckBox();
			txtCol1Row5 = new TextBox();
			chkCol2Row4 = new CheckBox();
			cbCol2Row4 = new ComboBox();
			chkCol3Row4 = new CheckBox();
			txtCol3Row4 = new TextBox();
			chkCol1Row4 = new CheckBox();
			txtCol1Row4 = new TextBox();
			chkCol2Row3 = new CheckBox();
			cbCol2Row3 = new ComboBox();
			chkCol3Row3 = new CheckBox();
			txtCol3Row3 = new TextBox();
			chkCol1Row3 = new CheckBox();
			txtCol1Row3 = new TextBox();
			chkCol2Row2 = new CheckBox();
			cbCol2Row2 = new ComboBox();
			chkCol3Row2 = new CheckBox();
			txtCol3Row2 = new TextBox();
			chkCol1Row2 = new CheckBox();
			txtCol1Row2 = new TextBox();
			lblCol3 = new Label();
			lblCol2 = new Label();
			chkCol2Row1 = new CheckBox();
			cbCol2Row1 = new ComboBox();
			chkCol3Row1 = new CheckBox();
			txtCol3Row1 = new TextBox();
			chkCol1Row1 = new CheckBox();
			txtCol1Row1 = new TextBox();
			lblCol1 = new Label();
			tabAbout = new TabPage();
			lblSM24Guid = new Label();
			lblPluginCaption = new Label();
			lblVersion = new Label();
			lblVersionCaption = new Label();
			pictureLogo = new PictureBox();
			saveLoad = new SaveLoad();
			helpProvider = new HelpProvider();
			lblProtected = new Label();
			tableLayoutPanel.SuspendLayout();
			tab_general.SuspendLayout();
			tabPage1.SuspendLayout();
			((ISupportInitialize)picture1).BeginInit();
			((ISupportInitialize)picture2).BeginInit();
			((ISupportInitialize)picture3).BeginInit();
			tabPage2.SuspendLayout();
			((ISupportInitialize)pictureValues).BeginInit();
			((ISupportInitialize)pictureType3).BeginInit();
			((ISupportInitialize)pictureType2).BeginInit();
			((ISupportInitialize)pictureType1).BeginInit();
			tabPage3.SuspendLayout();
			tabPage4.SuspendLayout();
			tabAbout.SuspendLayout();
			((ISupportInitialize)pictureLogo).BeginInit();
			SuspendLayout();
			// 
			// tableLayoutPanel
			// 
			structuresExtender.SetAttributeName(tableLayoutPanel, null);
			structuresExtender.SetAttributeTypeName(tableLayoutPanel, null);
			structuresExtender.SetBindPropertyName(tableLayoutPanel, null);
			tableLayoutPanel.ColumnCount = 1;
			tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			tableLayoutPanel.Controls.Add(okApplyModifyGetOnOffCancel, 0, 2);
			tableLayoutPanel.Controls.Add(tab_general, 0, 1);
			tableLayoutPanel.Controls.Add(saveLoad, 0, 0);
			tableLayoutPanel.Dock = DockStyle.Fill;
			tableLayoutPanel.Location = new Point(0, 0);
			tableLayoutPanel.Name = ResourceLoader.LookupString(6582);
			tableLayoutPanel.RowCount = 3;
			tableLayoutPanel.RowStyles.Add(new RowStyle());
			tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			tableLayoutPanel.RowStyles.Add(new RowStyle());
			tableLayoutPanel.Size = new Size(872, 641);
			tableLayoutPanel.TabIndex = 0;
			// 
			// okApplyModifyGetOnOffCancel
			// 
			structuresExtender.SetAttributeName(okApplyModifyGetOnOffCancel, null);
			structuresExtender.SetAttributeTypeName(okApplyModifyGetOnOffCancel, null);
			structuresExtender.SetBindPropertyName(okApplyModifyGetOnOffCancel, null);
			okApplyModifyGetOnOffCancel.Dock = DockStyle.Bottom;
			okApplyModifyGetOnOffCancel.Location = new Point(3, 609);
			okApplyModifyGetOnOffCancel.Name = ResourceLoader.LookupString(6568);
			okApplyModifyGetOnOffCancel.Size = new Size(866, 29);
			okApplyModifyGetOnOffCancel.TabIndex = 19;
			okApplyModifyGetOnOffCancel.OkClicked += new EventHandler(ok_Click);
			okApplyModifyGetOnOffCancel.ApplyClicked += new EventHandler(apply_Click);
			okApplyModifyGetOnOffCancel.ModifyClicked += new EventHandler(modify_Click);
			okApplyModifyGetOnOffCancel.GetClicked += new EventHandler(get_Click);
			okApplyModifyGetOnOffCancel.OnOffClicked += new EventHandler(onoff_Click);
			okApplyModifyGetOnOffCancel.CancelClicked += new EventHandler(cancel_Click);
			// 
			// tab_general
			// 
			structuresExtender.SetAttributeName(tab_general, null);
			structuresExtender.SetAttributeTypeName(tab_general, null);
			structuresExtender.SetBindPropertyName(tab_general, null);
			tab_general.Controls.Add(tabPage1);
			tab_general.Controls.Add(tabPage2);
			tab_general.Controls.Add(tabPage3);
			tab_general.Controls.Add(tabPage4);
			tab_general.Controls.Add(tabAbout);
			tab_general.Dock = DockStyle.Fill;
			tab_general.Location = new Point(3, 52);
			tab_general.Name = ResourceLoader.LookupString(6532);
			tab_general.SelectedIndex = 0;
			tab_general.Size = new Size(866, 551);
			tab_general.TabIndex = 18;
			// 
			// tabPage1
			// 
			structuresExtender.SetAttributeName(tabPage1, null);
			structuresExtender.SetAttributeTypeName(tabPage1, null);
			structuresExtender.SetBindPropertyName(tabPage1, null);
			tabPage1.Controls.Add(chkOffsetNpl);
			tabPage1.Controls.Add(txtOffsetNpl);
			tabPage1.Controls.Add(chkPosition);
			tabPage1.Controls.Add(cbPosition);
			tabPage1.Controls.Add(chkOnTopNpl);
			tabPage1.Controls.Add(chkDim13);
			tabPage1.Controls.Add(txtDim13);
			tabPage1.Controls.Add(chkDim12);
			tabPage1.Controls.Add(txtDim12);
			tabPage1.Controls.Add(chkDim11);
			tabPage1.Controls.Add(txtDim11);
			tabPage1.Controls.Add(chkDim10);
			tabPage1.Controls.Add(txtDim10);
			tabPage1.Controls.Add(chkDim9);
			tabPage1.Controls.Add(txtDim9);
			tabPage1.Controls.Add(chkDim8);
			tabPage1.Controls.Add(txtDim8);
			tabPage1.Controls.Add(chkDim7);
			tabPage1.Controls.Add(txtDim7);
			tabPage1.Controls.Add(chkDim6);
			tabPage1.Controls.Add(txtDim6);
			tabPage1.Controls.Add(chkDim5);
			tabPage1.Controls.Add(txtDim5);
			tabPage1.Controls.Add(chkDim4);
			tabPage1.Controls.Add(txtDim4);
			tabPage1.Controls.Add(chkDim3);
			tabPage1.Controls.Add(txtDim3);
			tabPage1.Controls.Add(chkDim2);
			tabPage1.Controls.Add(txtDim2);
			tabPage1.Controls.Add(chkDim1);
			tabPage1.Controls.Add(lblTitle1);
			tabPage1.Controls.Add(cbOnTopNpl);
			tabPage1.Controls.Add(txtDim1);
			tabPage1.Controls.Add(picture1);
			tabPage1.Controls.Add(picture2);
			tabPage1.Controls.Add(picture3);
			tabPage1.Location = new Point(4, 22);
			tabPage1.Name = ResourceLoader.LookupString(6768);
			tabPage1.Padding = new Padding(3);
			tabPage1.Size = new Size(858, 525);
			tabPage1.TabIndex = 2;
			tabPage1.Text = ResourceLoader.LookupString(6783);
			tabPage1.UseVisualStyleBackColor = true;
			// 
			// chkOffsetNpl
			// 
			structuresExtender.SetAttributeName(chkOffsetNpl, ResourceLoader.LookupString(6764));
			structuresExtender.SetAttributeTypeName(chkOffsetNpl, null);
			chkOffsetNpl.AutoSize = true;
			structuresExtender.SetBindPropertyName(chkOffsetNpl, null);
			chkOffsetNpl.Checked = true;
			chkOffsetNpl.CheckState = CheckState.Checked;
			chkOffsetNpl.Enabled = false;
			structuresExtender.SetIsFilter(chkOffsetNpl, true);
			chkOffsetNpl.Location = new Point(495, 453);
			chkOffsetNpl.Name = ResourceLoader.LookupString(6746);
			chkOffsetNpl.Size = new Size(15, 14);
			chkOffsetNpl.TabIndex = 31;
			chkOffsetNpl.UseVisualStyleBackColor = true;
			// 
			// txtOffsetNpl
			// 
			structuresExtender.SetAttributeName(txtOffsetNpl, ResourceLoader.LookupString(6764));
			structuresExtender.SetAttributeTypeName(txtOffsetNpl, ResourceLoader.LookupString(6704));
			structuresExtender.SetBindPropertyName(txtOffsetNpl, ResourceLoader.LookupString(6711));
			txtOffsetNpl.Enabled = false;
			txtOffsetNpl.Location = new Point(515, 450);
			txtOffsetNpl.Name = ResourceLoader.LookupString(6764);
			txtOffsetNpl.Size = new Size(68, 20);
			txtOffsetNpl.TabIndex = 32;
			// 
			// chkPosition
			// 
			structuresExtender.SetAttributeName(chkPosition, ResourceLoader.LookupString(6716));
			structuresExtender.SetAttributeTypeName(chkPosition, null);
			chkPosition.AutoSize = true;
			structuresExtender.SetBindPropertyName(chkPosition, null);
			chkPosition.Checked = true;
			chkPosition.CheckState = CheckState.Checked;
			structuresExtender.SetIsFilter(chkPosition, true);
			chkPosition.Location = new Point(408, 328);
			chkPosition.Name = ResourceLoader.LookupString(6697);
			chkPosition.Size = new Size(15, 14);
			chkPosition.TabIndex = 17;
			chkPosition.UseVisualStyleBackColor = true;
			// 
			// cbPosition
			// 
			structuresExtender.SetAttributeName(cbPosition, ResourceLoader.LookupString(6716));
			structuresExtender.SetAttributeTypeName(cbPosition, ResourceLoader.LookupString(6686));
			structuresExtender.SetBindPropertyName(cbPosition, ResourceLoader.LookupString(6662));
			cbPosition.DropDownStyle = ComboBoxStyle.DropDownList;
			cbPosition.FormattingEnabled = true;
			cbPosition.Items.AddRange(new object[] {
				ResourceLoader.LookupString(6900),
				ResourceLoader.LookupString(6902)});
			cbPosition.Location = new Point(428, 325);
			cbPosition.Name = ResourceLoader.LookupString(6716);
			cbPosition.Size = new Size(68, 21);
			cbPosition.TabIndex = 18;
			// 
			// chkOnTopNpl
			// 
			structuresExtender.SetAttributeName(chkOnTopNpl, ResourceLoader.LookupString(6905));
			structuresExtender.SetAttributeTypeName(chkOnTopNpl, null);
			chkOnTopNpl.AutoSize = true;
			structuresExtender.SetBindPropertyName(chkOnTopNpl, null);
			chkOnTopNpl.Checked = true;
			chkOnTopNpl.CheckState = CheckState.Checked;
			structuresExtender.SetIsFilter(chkOnTopNpl, true);
			chkOnTopNpl.Location = new Point(305, 453);
			chkOnTopNpl.Name = ResourceLoader.LookupString(6889);
			chkOnTopNpl.Size = new Size(15, 14);
			chkOnTopNpl.TabIndex = 29;
			chkOnTopNpl.UseVisualStyleBackColor = true;
			// 
			// chkDim13
			// 
			structuresExtender.SetAttributeName(chkDim13, ResourceLoader.LookupString(6849));
			structuresExtender.SetAttributeTypeName(chkDim13, null);
			chkDim13.AutoSize = true;
			structuresExtender.SetBindPropertyName(chkDim13, null);
			chkDim13.Checked = true;
			chkDim13.CheckState = CheckState.Checked;
			structuresExtender.SetIsFilter(chkDim13, true);
			chkDim13.Location = new Point(147, 457);
			chkDim13.Name = ResourceLoader.LookupString(6860);
			chkDim13.Size = new Size(15, 14);
			chkDim13.TabIndex = 27;
			chkDim13.UseVisualStyleBackColor = true;
			// 
			// txtDim13
			// 
			structuresExtender.SetAttributeName(txtDim13, ResourceLoader.LookupString(6849));
			structuresExtender.SetAttributeTypeName(txtDim13, ResourceLoader.LookupString(6704));
			structuresExtender.SetBindPropertyName(txtDim13, ResourceLoader.LookupString(6711));
			txtDim13.Location = new Point(167, 454);
			txtDim13.Name = ResourceLoader.LookupString(6849);
			txtDim13.Size = new Size(68, 20);
			txtDim13.TabIndex = 28;
			// 
			// chkDim12
			// 
			structuresExtender.SetAttributeName(chkDim12, ResourceLoader.LookupString(6847));
			structuresExtender.SetAttributeTypeName(chkDim12, null);
			chkDim12.AutoSize = true;
			structuresExtender.SetBindPropertyName(chkDim12, null);
			chkDim12.Checked = true;
			chkDim12.CheckState = CheckState.Checked;
			structuresExtender.SetIsFilter(chkDim12, true);
			chkDim12.Location = new Point(33, 408);
			chkDim12.Name = ResourceLoader.LookupString(6827);
			chkDim12.Size = new Size(15, 14);
			chkDim12.TabIndex = 23;
			chkDim12.UseVisualStyleBackColor = true;
			// 
			// txtDim12
			// 
			structuresExtender.SetAttributeName(txtDim12, ResourceLoader.LookupString(6847));
			structuresExtender.SetAttributeTypeName(txtDim12, ResourceLoader.LookupString(6704));
			structuresExtender.SetBindPropertyName(txtDim12, ResourceLoader.LookupString(6711));
			txtDim12.Location = new Point(53, 405);
			txtDim12.Name = ResourceLoader.LookupString(6847);
			txtDim12.Size = new Size(68, 20);
			txtDim12.TabIndex = 24;
			// 
			// chkDim11
			// 
			structuresExtender.SetAttributeName(chkDim11, ResourceLoader.LookupString(6815));
			structuresExtender.SetAttributeTypeName(chkDim11, null);
			chkDim11.AutoSize = true;
			structuresExtender.SetBindPropertyName(chkDim11, null);
			chkDim11.Checked = true;
			chkDim11.CheckState = CheckState.Checked;
			structuresExtender.SetIsFilter(chkDim11, true);
			chkDim11.Location = new Point(305, 408);
			chkDim11.Name = ResourceLoader.LookupString(6795);
			chkDim11.Size = new Size(15, 14);
			chkDim11.TabIndex = 25;
			chkDim11.UseVisualStyleBackColor = true;
			// 
			// txtDim11
			// 
			structuresExtender.SetAttributeName(txtDim11, ResourceLoader.LookupString(6815));
			structuresExtender.SetAttributeTypeName(txtDim11, ResourceLoader.LookupString(6704));
			structuresExtender.SetBindPropertyName(txtDim11, ResourceLoader.LookupString(6711));
			txtDim11.Location = new Point(325, 405);
			txtDim11.Name = ResourceLoader.LookupString(6815);
			txtDim11.Size = new Size(68, 20);
			txtDim11.TabIndex = 26;
			// 
			// chkDim10
			// 
			structuresExtender.SetAttributeName(chkDim10, ResourceLoader.LookupString(7039));
			structuresExtender.SetAttributeTypeName(chkDim10, null);
			chkDim10.AutoSize = true;
			structuresExtender.SetBindPropertyName(chkDim10, null);
			chkDim10.Checked = true;
			chkDim10.CheckState = CheckState.Checked;
			structuresExtender.SetIsFilter(chkDim10, true);
			chkDim10.Location = new Point(255, 367);
			chkDim10.Name = ResourceLoader.LookupString(7019);
			chkDim10.Size = new Size(15, 14);
			chkDim10.TabIndex = 21;
			chkDim10.UseVisualStyleBackColor = true;
			// 
			// txtDim10
			// 
			structuresExtender.SetAttributeName(txtDim10, ResourceLoader.LookupString(7039));
			structuresExtender.SetAttributeTypeName(txtDim10, ResourceLoader.LookupString(6704));
			structuresExtender.SetBindPropertyName(txtDim10, ResourceLoader.LookupString(6711));
			txtDim10.Location = new Point(275, 364);
			txtDim10.Name = ResourceLoader.LookupString(7039);
			txtDim10.Size = new Size(68, 20);
			txtDim10.TabIndex = 22;
			// 
			// chkDim9
			// 
			structuresExtender.SetAttributeName(chkDim9, ResourceLoader.LookupString(7007));
			structuresExtender.SetAttributeTypeName(chkDim9, null);
			chkDim9.AutoSize = true;
			structuresExtender.SetBindPropertyName(chkDim9, null);
			chkDim9.Checked = true;
			chkDim9.CheckState = CheckState.Checked;
			structuresExtender.SetIsFilter(chkDim9, true);
			chkDim9.Location = new Point(74, 367);
			chkDim9.Name = ResourceLoader.LookupString(6987);
			chkDim9.Size = new Size(15, 14);
			chkDim9.TabIndex = 19;
			chkDim9.UseVisualStyleBackColor = true;
			// 
			// txtDim9
			// 
			structuresExtender.SetAttributeName(txtDim9, ResourceLoader.LookupString(7007));
			structuresExtender.SetAttributeTypeName(txtDim9, ResourceLoader.LookupString(6704));
			structuresExtender.SetBindPropertyName(txtDim9, ResourceLoader.LookupString(6711));
			txtDim9.Location = new Point(94, 364);
			txtDim9.Name = ResourceLoader.LookupString(7007);
			txtDim9.Size = new Size(68, 20);
			txtDim9.TabIndex = 20;
			// 
			// chkDim8
			// 
			structuresExtender.SetAttributeName(chkDim8, ResourceLoader.LookupString(6975));
			structuresExtender.SetAttributeTypeName(chkDim8, null);
			chkDim8.AutoSize = true;
			structuresExtender.SetBindPropertyName(chkDim8, null);
			chkDim8.Checked = true;
			chkDim8.CheckState = CheckState.Checked;
			structuresExtender.SetIsFilter(chkDim8, true);
			chkDim8.Location = new Point(408, 290);
			chkDim8.Name = ResourceLoader.LookupString(6955);
			chkDim8.Size = new Size(15, 14);
			chkDim8.TabIndex = 15;
			chkDim8.UseVisualStyleBackColor = true;
			// 
			// txtDim8
			// 
			structuresExtender.SetAttributeName(txtDim8, ResourceLoader.LookupString(6975));
			structuresExtender.SetAttributeTypeName(txtDim8, ResourceLoader.LookupString(6704));
			structuresExtender.SetBindPropertyName(txtDim8, ResourceLoader.LookupString(6711));
			txtDim8.Location = new Point(428, 287);
			txtDim8.Name = ResourceLoader.LookupString(6975);
			txtDim8.Size = new Size(68, 20);
			txtDim8.TabIndex = 16;
			// 
			// chkDim7
			// 
			structuresExtender.SetAttributeName(chkDim7, ResourceLoader.LookupString(6943));
			structuresExtender.SetAttributeTypeName(chkDim7, null);
			chkDim7.AutoSize = true;
			structuresExtender.SetBindPropertyName(chkDim7, null);
			chkDim7.Checked = true;
			chkDim7.CheckState = CheckState.Checked;
			structuresExtender.SetIsFilter(chkDim7, true);
			chkDim7.Location = new Point(362, 246);
			chkDim7.Name = ResourceLoader.LookupString(6923);
			chkDim7.Size = new Size(15, 14);
			chkDim7.TabIndex = 13;
			chkDim7.UseVisualStyleBackColor = true;
			// 
			// txtDim7
			// 
			structuresExtender.SetAttributeName(txtDim7, ResourceLoader.LookupString(6943));
			structuresExtender.SetAttributeTypeName(txtDim7, ResourceLoader.LookupString(6704));
			structuresExtender.SetBindPropertyName(txtDim7, ResourceLoader.LookupString(6711));
			txtDim7.Location = new Point(382, 243);
			txtDim7.Name = ResourceLoader.LookupString(6943);
			txtDim7.Size = new Size(68, 20);
			txtDim7.TabIndex = 14;
			// 
			// chkDim6
			// 
			structuresExtender.SetAttributeName(chkDim6, ResourceLoader.LookupString(7167));
			structuresExtender.SetAttributeTypeName(chkDim6, null);
			chkDim6.AutoSize = true;
			structuresExtender.SetBindPropertyName(chkDim6, null);
			chkDim6.Checked = true;
			chkDim6.CheckState = CheckState.Checked;
			structuresExtender.SetIsFilter(chkDim6, true);
			chkDim6.Location = new Point(362, 102);
			chkDim6.Name = ResourceLoader.LookupString(7147);
			chkDim6.Size = new Size(15, 14);
			chkDim6.TabIndex = 11;
			chkDim6.UseVisualStyleBackColor = true;
			// 
			// txtDim6
			// 
			structuresExtender.SetAttributeName(txtDim6, ResourceLoader.LookupString(7167));
			structuresExtender.SetAttributeTypeName(txtDim6, ResourceLoader.LookupString(6704));
			structuresExtender.SetBindPropertyName(txtDim6, ResourceLoader.LookupString(6711));
			txtDim6.Location = new Point(382, 99);
			txtDim6.Name = ResourceLoader.LookupString(7167);
			txtDim6.Size = new Size(68, 20);
			txtDim6.TabIndex = 12;
			// 
			// chkDim5
			// 
			structuresExtender.SetAttributeName(chkDim5, ResourceLoader.LookupString(7135));
			structuresExtender.SetAttributeTypeName(chkDim5, null);
			chkDim5.AutoSize = true;
			structuresExtender.SetBindPropertyName(chkDim5, null);
			chkDim5.Checked = true;
			chkDim5.CheckState = CheckState.Checked;
			structuresExtender.SetIsFilter(chkDim5, true);
			chkDim5.Location = new Point(408, 44);
			chkDim5.Name = ResourceLoader.LookupString(7115);
			chkDim5.Size = new Size(15, 14);
			chkDim5.TabIndex = 9;
			chkDim5.UseVisualStyleBackColor = true;
			// 
			// txtDim5
			// 
			structuresExtender.SetAttributeName(txtDim5, ResourceLoader.LookupString(7135));
			structuresExtender.SetAttributeTypeName(txtDim5, ResourceLoader.LookupString(6704));
			structuresExtender.SetBindPropertyName(txtDim5, ResourceLoader.LookupString(6711));
			txtDim5.Location = new Point(428, 41);
			txtDim5.Name = ResourceLoader.LookupString(7135);
			txtDim5.Size = new Size(68, 20);
			txtDim5.TabIndex = 10;
			// 
			// chkDim4
			// 
			structuresExtender.SetAttributeName(chkDim4, ResourceLoader.LookupString(7103));
			structuresExtender.SetAttributeTypeName(chkDim4, null);
			chkDim4.AutoSize = true;
			structuresExtender.SetBindPropertyName(chkDim4, null);
			chkDim4.Checked = true;
			chkDim4.CheckState = CheckState.Checked;
			structuresExtender.SetIsFilter(chkDim4, true);
			chkDim4.Location = new Point(21, 159);
			chkDim4.Name = ResourceLoader.LookupString(7080);
			chkDim4.Size = new Size(15, 14);
			chkDim4.TabIndex = 3;
			chkDim4.UseVisualStyleBackColor = true;
			// 
			// txtDim4
			// 
			structuresExtender.SetAttributeName(txtDim4, ResourceLoader.LookupString(7103));
			structuresExtender.SetAttributeTypeName(txtDim4, ResourceLoader.LookupString(6704));
			structuresExtender.SetBindPropertyName(txtDim4, ResourceLoader.LookupString(6711));
			txtDim4.Location = new Point(41, 156);
			txtDim4.Name = ResourceLoader.LookupString(7103);
			txtDim4.Size = new Size(68, 20);
			txtDim4.TabIndex = 4;
			// 
			// chkDim3
			// 
			structuresExtender.SetAttributeName(chkDim3, ResourceLoader.LookupString(7065));
			structuresExtender.SetAttributeTypeName(chkDim3, null);
			chkDim3.AutoSize = true;
			structuresExtender.SetBindPropertyName(chkDim3, null);
			chkDim3.Checked = true;
			chkDim3.CheckState = CheckState.Checked;
			structuresExtender.SetIsFilter(chkDim3, true);
			chkDim3.Location = new Point(147, 303);
			chkDim3.Name = ResourceLoader.LookupString(7042);
			chkDim3.Size = new Size(15, 14);
			chkDim3.TabIndex = 7;
			chkDim3.UseVisualStyleBackColor = true;
			// 
			// txtDim3
			// 
			structuresExtender.SetAttributeName(txtDim3, ResourceLoader.LookupString(7065));
			structuresExtender.SetAttributeTypeName(txtDim3, ResourceLoader.LookupString(6704));
			structuresExtender.SetBindPropertyName(txtDim3, ResourceLoader.LookupString(6711));
			txtDim3.Location = new Point(167, 300);
			txtDim3.Name = ResourceLoader.LookupString(7065);
			txtDim3.Size = new Size(68, 20);
			txtDim3.TabIndex = 8;
			// 
			// chkDim2
			// 
			structuresExtender.SetAttributeName(chkDim2, ResourceLoader.LookupString(7283));
			structuresExtender.SetAttributeTypeName(chkDim2, null);
			chkDim2.AutoSize = true;
			structuresExtender.SetBindPropertyName(chkDim2, null);
			chkDim2.Checked = true;
			chkDim2.CheckState = CheckState.Checked;
			structuresExtender.SetIsFilter(chkDim2, true);
			chkDim2.Location = new Point(285, 159);
			chkDim2.Name = ResourceLoader.LookupString(7292);
			chkDim2.Size = new Size(15, 14);
			chkDim2.TabIndex = 5;
			chkDim2.UseVisualStyleBackColor = true;
			// 
			// txtDim2
			// 
			structuresExtender.SetAttributeName(txtDim2, ResourceLoader.LookupString(7283));
			structuresExtender.SetAttributeTypeName(txtDim2, ResourceLoader.LookupString(6704));
			structuresExtender.SetBindPropertyName(txtDim2, ResourceLoader.LookupString(6711));
			txtDim2.Location = new Point(305, 156);
			txtDim2.Name = ResourceLoader.LookupString(7283);
			txtDim2.Size = new Size(68, 20);
			txtDim2.TabIndex = 6;
			// 
			// chkDim1
			// 
			structuresExtender.SetAttributeName(chkDim1, ResourceLoader.LookupString(7277));
			structuresExtender.SetAttributeTypeName(chkDim1, null);
			chkDim1.AutoSize = true;
			structuresExtender.SetBindPropertyName(chkDim1, null);
			chkDim1.Checked = true;
			chkDim1.CheckState = CheckState.Checked;
			structuresExtender.SetIsFilter(chkDim1, true);
			chkDim1.Location = new Point(147, 36);
			chkDim1.Name = ResourceLoader.LookupString(7254);
			chkDim1.Size = new Size(15, 14);
			chkDim1.TabIndex = 1;
			chkDim1.UseVisualStyleBackColor = true;
			// 
			// lblTitle1
			// 
			structuresExtender.SetAttributeName(lblTitle1, null);
			structuresExtender.SetAttributeTypeName(lblTitle1, null);
			lblTitle1.AutoSize = true;
			structuresExtender.SetBindPropertyName(lblTitle1, null);
			lblTitle1.Location = new Point(22, 19);
			lblTitle1.Name = ResourceLoader.LookupString(7239);
			lblTitle1.Size = new Size(62, 13);
			lblTitle1.TabIndex = 19;
			lblTitle1.Text = ResourceLoader.LookupString(7220);
			// 
			// cbOnTopNpl
			// 
			structuresExtender.SetAttributeName(cbOnTopNpl, ResourceLoader.LookupString(6905));
			structuresExtender.SetAttributeTypeName(cbOnTopNpl, ResourceLoader.LookupString(6686));
			structuresExtender.SetBindPropertyName(cbOnTopNpl, ResourceLoader.LookupString(6662));
			cbOnTopNpl.DropDownStyle = ComboBoxStyle.DropDownList;
			cbOnTopNpl.FormattingEnabled = true;
			cbOnTopNpl.Items.AddRange(new object[] {
				ResourceLoader.LookupString(7201),
				ResourceLoader.LookupString(7189)});
			cbOnTopNpl.Location = new Point(326, 450);
			cbOnTopNpl.Name = ResourceLoader.LookupString(6905);
			cbOnTopNpl.Size = new Size(153, 21);
			cbOnTopNpl.TabIndex = 30;
			cbOnTopNpl.SelectedIndexChanged += new EventHandler(cbOnTopNpl_SelectedIndexChanged);
			// 
			// txtDim1
			// 
			structuresExtender.SetAttributeName(txtDim1, ResourceLoader.LookupString(7277));
			structuresExtender.SetAttributeTypeName(txtDim1, ResourceLoader.LookupString(6704));
			structuresExtender.SetBindPropertyName(txtDim1, ResourceLoader.LookupString(6711));
			txtDim1.Location = new Point(167, 33);
			txtDim1.Name = ResourceLoader.LookupString(7277);
			txtDim1.Size = new Size(68, 20);
			txtDim1.TabIndex = 2;
			// 
			// picture1
			// 
			structuresExtender.SetAttributeName(picture1, null);
			structuresExtender.SetAttributeTypeName(picture1, null);
			picture1.BackColor = Color.Transparent;
			structuresExtender.SetBindPropertyName(picture1, null);
			picture1.Image = (Image)resources.GetObject(ResourceLoader.LookupString(7180));
			picture1.Location = new Point(428, 41);
			picture1.Name = ResourceLoader.LookupString(7393);
			picture1.Size = new Size(100, 266);
			picture1.SizeMode = PictureBoxSizeMode.AutoSize;
			picture1.TabIndex = 12;
			picture1.TabStop = false;
			// 
			// picture2
			// 
			structuresExtender.SetAttributeName(picture2, null);
			structuresExtender.SetAttributeTypeName(picture2, null);
			structuresExtender.SetBindPropertyName(picture2, null);
			picture2.Image = (Image)resources.GetObject(ResourceLoader.LookupString(7376));
			picture2.Location = new Point(103, 361);
			picture2.Name = ResourceLoader.LookupString(7366);
			picture2.Size = new Size(216, 135);
			picture2.SizeMode = PictureBoxSizeMode.AutoSize;
			picture2.TabIndex = 11;
			picture2.TabStop = false;
			// 
			// picture3
			// 
			structuresExtender.SetAttributeName(picture3, null);
			structuresExtender.SetAttributeTypeName(picture3, null);
			structuresExtender.SetBindPropertyName(picture3, null);
			picture3.Image = (Image)resources.GetObject(ResourceLoader.LookupString(7350));
			picture3.Location = new Point(115, 56);
			picture3.Name = ResourceLoader.LookupString(7339);
			picture3.Size = new Size(178, 251);
			picture3.SizeMode = PictureBoxSizeMode.AutoSize;
			picture3.TabIndex = 10;
			picture3.TabStop = false;
			// 
			// tabPage2
			// 
			structuresExtender.SetAttributeName(tabPage2, null);
			structuresExtender.SetAttributeTypeName(tabPage2, null);
			structuresExtender.SetBindPropertyName(tabPage2, null);
			tabPage2.Controls.Add(lblValue4);
			tabPage2.Controls.Add(chkValue4);
			tabPage2.Controls.Add(txtValue4);
			tabPage2.Controls.Add(lblValue3);
			tabPage2.Controls.Add(chkValue3);
			tabPage2.Controls.Add(txtValue3);
			tabPage2.Controls.Add(lblValue2);
			tabPage2.Controls.Add(chkValue2);
			tabPage2.Controls.Add(txtValue2);
			tabPage2.Controls.Add(lblValue1);
			tabPage2.Controls.Add(chkValue1);
			tabPage2.Controls.Add(txtValue1);
			tabPage2.Controls.Add(lblType3);
			tabPage2.Controls.Add(lblType2);
			tabPage2.Controls.Add(lblType1);
			tabPage2.Controls.Add(pictureValues);
			tabPage2.Controls.Add(pictureType3);
			tabPage2.Controls.Add(pictureType2);
			tabPage2.Controls.Add(imgCombo1);
			tabPage2.Controls.Add(imgCombo2);
			tabPage2.Controls.Add(imgCombo3);
			tabPage2.Controls.Add(imgCombo4);
			tabPage2.Controls.Add(pictureType1);
			tabPage2.Controls.Add(chkType);
			tabPage2.Controls.Add(cbType);
			tabPage2.Location = new Point(4, 22);
			tabPage2.Name = ResourceLoader.LookupString(7322);
			tabPage2.Size = new Size(858, 525);
			tabPage2.TabIndex = 6;
			tabPage2.Text = ResourceLoader.LookupString(7307);
			tabPage2.UseVisualStyleBackColor = true;
			// 
			// lblValue4
			// 
			structuresExtender.SetAttributeName(lblValue4, null);
			structuresExtender.SetAttributeTypeName(lblValue4, null);
			lblValue4.AutoSize = true;
			structuresExtender.SetBindPropertyName(lblValue4, null);
			lblValue4.Location = new Point(147, 449);
			lblValue4.Name = ResourceLoader.LookupString(7547);
			lblValue4.Size = new Size(16, 13);
			lblValue4.TabIndex = 47;
			lblValue4.Text = ResourceLoader.LookupString(7523);
			// 
			// chkValue4
			// 
			structuresExtender.SetAttributeName(chkValue4, ResourceLoader.LookupString(7526));
			structuresExtender.SetAttributeTypeName(chkValue4, null);
			chkValue4.AutoSize = true;
			structuresExtender.SetBindPropertyName(chkValue4, null);
			chkValue4.Checked = true;
			chkValue4.CheckState = CheckState.Checked;
			structuresExtender.SetIsFilter(chkValue4, true);
			chkValue4.Location = new Point(173, 451);
			chkValue4.Name = ResourceLoader.LookupString(7504);
			chkValue4.Size = new Size(15, 14);
			chkValue4.TabIndex = 13;
			chkValue4.UseVisualStyleBackColor = true;
			// 
			// txtValue4
			// 
			structuresExtender.SetAttributeName(txtValue4, ResourceLoader.LookupString(7526));
			structuresExtender.SetAttributeTypeName(txtValue4, ResourceLoader.LookupString(7490));
			structuresExtender.SetBindPropertyName(txtValue4, ResourceLoader.LookupString(6711));
			txtValue4.Location = new Point(193, 448);
			txtValue4.Name = ResourceLoader.LookupString(7526);
			txtValue4.Size = new Size(70, 20);
			txtValue4.TabIndex = 14;
			// 
			// lblValue3
			// 
			structuresExtender.SetAttributeName(lblValue3, null);
			structuresExtender.SetAttributeTypeName(lblValue3, null);
			lblValue3.AutoSize = true;
			structuresExtender.SetBindPropertyName(lblValue3, null);
			lblValue3.Location = new Point(147, 417);
			lblValue3.Name = ResourceLoader.LookupString(7499);
			lblValue3.Size = new Size(16, 13);
			lblValue3.TabIndex = 44;
			lblValue3.Text = ResourceLoader.LookupString(7475);
			// 
			// chkValue3
			// 
			structuresExtender.SetAttributeName(chkValue3, ResourceLoader.LookupString(7478));
			structuresExtender.SetAttributeTypeName(chkValue3, null);
			chkValue3.AutoSize = true;
			structuresExtender.SetBindPropertyName(chkValue3, null);
			chkValue3.Checked = true;
			chkValue3.CheckState = CheckState.Checked;
			structuresExtender.SetIsFilter(chkValue3, true);
			chkValue3.Location = new Point(173, 419);
			chkValue3.Name = ResourceLoader.LookupString(7456);
			chkValue3.Size = new Size(15, 14);
			chkValue3.TabIndex = 11;
			chkValue3.UseVisualStyleBackColor = true;
			// 
			// txtValue3
			// 
			structuresExtender.SetAttributeName(txtValue3, ResourceLoader.LookupString(7478));
			structuresExtender.SetAttributeTypeName(txtValue3, ResourceLoader.LookupString(7490));
			structuresExtender.SetBindPropertyName(txtValue3, ResourceLoader.LookupString(6711));
			txtValue3.Location = new Point(193, 416);
			txtValue3.Name = ResourceLoader.LookupString(7478);
			txtValue3.Size = new Size(70, 20);
			txtValue3.TabIndex = 12;
			// 
			// lblValue2
			// 
			structuresExtender.SetAttributeName(lblValue2, null);
			structuresExtender.SetAttributeTypeName(lblValue2, null);
			lblValue2.AutoSize = true;
			structuresExtender.SetBindPropertyName(lblValue2, null);
			lblValue2.Location = new Point(147, 391);
			lblValue2.Name = ResourceLoader.LookupString(7442);
			lblValue2.Size = new Size(16, 13);
			lblValue2.TabIndex = 41;
			lblValue2.Text = ResourceLoader.LookupString(7450);
			// 
			// chkValue2
			// 
			structuresExtender.SetAttributeName(chkValue2, ResourceLoader.LookupString(7453));
			structuresExtender.SetAttributeTypeName(chkValue2, null);
			chkValue2.AutoSize = true;
			structuresExtender.SetBindPropertyName(chkValue2, null);
			chkValue2.Checked = true;
			chkValue2.CheckState = CheckState.Checked;
			structuresExtender.SetIsFilter(chkValue2, true);
			chkValue2.Location = new Point(173, 393);
			chkValue2.Name = ResourceLoader.LookupString(7431);
			chkValue2.Size = new Size(15, 14);
			chkValue2.TabIndex = 9;
			chkValue2.UseVisualStyleBackColor = true;
			// 
			// txtValue2
			// 
			structuresExtender.SetAttributeName(txtValue2, ResourceLoader.LookupString(7453));
			structuresExtender.SetAttributeTypeName(txtValue2, ResourceLoader.LookupString(7490));
			structuresExtender.SetBindPropertyName(txtValue2, ResourceLoader.LookupString(6711));
			txtValue2.Location = new Point(193, 390);
			txtValue2.Name = ResourceLoader.LookupString(7453);
			txtValue2.Size = new Size(70, 20);
			txtValue2.TabIndex = 10;
			// 
			// lblValue1
			// 
			structuresExtender.SetAttributeName(lblValue1, null);
			structuresExtender.SetAttributeTypeName(lblValue1, null);
			lblValue1.AutoSize = true;
			structuresExtender.SetBindPropertyName(lblValue1, null);
			lblValue1.Location = new Point(147, 365);
			lblValue1.Name = ResourceLoader.LookupString(7673);
			lblValue1.Size = new Size(16, 13);
			lblValue1.TabIndex = 38;
			lblValue1.Text = ResourceLoader.LookupString(7649);
			// 
			// chkValue1
			// 
			structuresExtender.SetAttributeName(chkValue1, ResourceLoader.LookupString(7652));
			structuresExtender.SetAttributeTypeName(chkValue1, null);
			chkValue1.AutoSize = true;
			structuresExtender.SetBindPropertyName(chkValue1, null);
			chkValue1.Checked = true;
			chkValue1.CheckState = CheckState.Checked;
			structuresExtender.SetIsFilter(chkValue1, true);
			chkValue1.Location = new Point(173, 367);
			chkValue1.Name = ResourceLoader.LookupString(7662);
			chkValue1.Size = new Size(15, 14);
			chkValue1.TabIndex = 7;
			chkValue1.UseVisualStyleBackColor = true;
			// 
			// txtValue1
			// 
			structuresExtender.SetAttributeName(txtValue1, ResourceLoader.LookupString(7652));
			structuresExtender.SetAttributeTypeName(txtValue1, ResourceLoader.LookupString(7490));
			structuresExtender.SetBindPropertyName(txtValue1, ResourceLoader.LookupString(6711));
			txtValue1.Location = new Point(193, 364);
			txtValue1.Name = ResourceLoader.LookupString(7652);
			txtValue1.Size = new Size(70, 20);
			txtValue1.TabIndex = 8;
			// 
			// lblType3
			// 
			structuresExtender.SetAttributeName(lblType3, null);
			structuresExtender.SetAttributeTypeName(lblType3, null);
			lblType3.AutoSize = true;
			structuresExtender.SetBindPropertyName(lblType3, null);
			lblType3.Location = new Point(659, 310);
			lblType3.Name = ResourceLoader.LookupString(7616);
			lblType3.Size = new Size(65, 13);
			lblType3.TabIndex = 35;
			lblType3.Text = ResourceLoader.LookupString(7624);
			// 
			// lblType2
			// 
			structuresExtender.SetAttributeName(lblType2, null);
			structuresExtender.SetAttributeTypeName(lblType2, null);
			lblType2.AutoSize = true;
			structuresExtender.SetBindPropertyName(lblType2, null);
			lblType2.Location = new Point(407, 310);
			lblType2.Name = ResourceLoader.LookupString(7604);
			lblType2.Size = new Size(65, 13);
			lblType2.TabIndex = 34;
			lblType2.Text = ResourceLoader.LookupString(7612);
			// 
			// lblType1
			// 
			structuresExtender.SetAttributeName(lblType1, null);
			structuresExtender.SetAttributeTypeName(lblType1, null);
			lblType1.AutoSize = true;
			structuresExtender.SetBindPropertyName(lblType1, null);
			lblType1.Location = new Point(158, 310);
			lblType1.Name = ResourceLoader.LookupString(7592);
			lblType1.Size = new Size(65, 13);
			lblType1.TabIndex = 33;
			lblType1.Text = ResourceLoader.LookupString(7568);
			// 
			// pictureValues
			// 
			structuresExtender.SetAttributeName(pictureValues, null);
			structuresExtender.SetAttributeTypeName(pictureValues, null);
			structuresExtender.SetBindPropertyName(pictureValues, null);
			pictureValues.Image = Properties.Resources.aiy;
			pictureValues.Location = new Point(282, 364);
			pictureValues.Name = ResourceLoader.LookupString(7580);
			pictureValues.Size = new Size(146, 104);
			pictureValues.SizeMode = PictureBoxSizeMode.AutoSize;
			pictureValues.TabIndex = 32;
			pictureValues.TabStop = false;
			// 
			// pictureType3
			// 
			structuresExtender.SetAttributeName(pictureType3, null);
			structuresExtender.SetAttributeTypeName(pictureType3, null);
			structuresExtender.SetBindPropertyName(pictureType3, null);
			pictureType3.Image = Properties.Resources.ajb;
			pictureType3.Location = new Point(585, 66);
			pictureType3.Name = ResourceLoader.LookupString(7560);
			pictureType3.Size = new Size(192, 228);
			pictureType3.SizeMode = PictureBoxSizeMode.AutoSize;
			pictureType3.TabIndex = 31;
			pictureType3.TabStop = false;
			// 
			// pictureType2
			// 
			structuresExtender.SetAttributeName(pictureType2, null);
			structuresExtender.SetAttributeTypeName(pictureType2, null);
			structuresExtender.SetBindPropertyName(pictureType2, null);
			pictureType2.Image = Properties.Resources.aja;
			pictureType2.Location = new Point(343, 66);
			pictureType2.Name = ResourceLoader.LookupString(7796);
			pictureType2.Size = new Size(192, 225);
			pictureType2.SizeMode = PictureBoxSizeMode.AutoSize;
			pictureType2.TabIndex = 30;
			pictureType2.TabStop = false;
			// 
			// imgCombo1
			// 
			structuresExtender.SetAttributeName(imgCombo1, ResourceLoader.LookupString(7776));
			structuresExtender.SetAttributeTypeName(imgCombo1, ResourceLoader.LookupString(6686));
			imgCombo1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			imgCombo1.BackColor = Color.Transparent;
			imgCombo1.BackgroundImageLayout = ImageLayout.None;
			structuresExtender.SetBindPropertyName(imgCombo1, ResourceLoader.LookupString(6662));
			imgCombo1.DefaultValue = "";
			imgCombo1.HoverColor = Color.DodgerBlue;
			imgCombo1.ImageList = imageList1;
			imgCombo1.Location = new Point(226, 74);
			imgCombo1.MaximumSize = new Size(5000, 5000);
			imgCombo1.MinimumSize = new Size(51, 33);
			imgCombo1.Name = ResourceLoader.LookupString(7776);
			imgCombo1.SelectedIndex = 0;
			imgCombo1.SelectedItem = resources.GetObject(ResourceLoader.LookupString(7791));
			imgCombo1.Size = new Size(51, 33);
			imgCombo1.TabIndex = 4;
			imgCombo1.ToolTipText = "";
			// 
			// imageList1
			// 
			imageList1.ImageStream = (ImageListStreamer)resources.GetObject(ResourceLoader.LookupString(7755));
			imageList1.TransparentColor = Color.Transparent;
			imageList1.Images.SetKeyName(0, ResourceLoader.LookupString(7713));
			imageList1.Images.SetKeyName(1, ResourceLoader.LookupString(7691));
			// 
			// imgCombo2
			// 
			structuresExtender.SetAttributeName(imgCombo2, ResourceLoader.LookupString(7893));
			structuresExtender.SetAttributeTypeName(imgCombo2, ResourceLoader.LookupString(6686));
			imgCombo2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			imgCombo2.BackColor = Color.Transparent;
			imgCombo2.BackgroundImageLayout = ImageLayout.None;
			structuresExtender.SetBindPropertyName(imgCombo2, ResourceLoader.LookupString(6662));
			imgCombo2.DefaultValue = "";
			imgCombo2.HoverColor = Color.DodgerBlue;
			imgCombo2.ImageList = imageList2;
			imgCombo2.Location = new Point(231, 254);
			imgCombo2.MaximumSize = new Size(5000, 5000);
			imgCombo2.MinimumSize = new Size(59, 38);
			imgCombo2.Name = ResourceLoader.LookupString(7893);
			imgCombo2.SelectedIndex = 0;
			imgCombo2.SelectedItem = resources.GetObject(ResourceLoader.LookupString(7876));
			imgCombo2.Size = new Size(59, 38);
			imgCombo2.TabIndex = 6;
			imgCombo2.ToolTipText = "";
			// 
			// imageList2
			// 
			imageList2.ImageStream = (ImageListStreamer)resources.GetObject(ResourceLoader.LookupString(7840));
			imageList2.TransparentColor = Color.Transparent;
			imageList2.Images.SetKeyName(0, ResourceLoader.LookupString(7830));
			imageList2.Images.SetKeyName(1, ResourceLoader.LookupString(8032));
			// 
			// imgCombo3
			// 
			structuresExtender.SetAttributeName(imgCombo3, ResourceLoader.LookupString(8010));
			structuresExtender.SetAttributeTypeName(imgCombo3, ResourceLoader.LookupString(6686));
			imgCombo3.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			imgCombo3.BackColor = Color.Transparent;
			imgCombo3.BackgroundImageLayout = ImageLayout.None;
			structuresExtender.SetBindPropertyName(imgCombo3, ResourceLoader.LookupString(6662));
			imgCombo3.DefaultValue = "";
			imgCombo3.HoverColor = Color.DodgerBlue;
			imgCombo3.ImageList = imageList3;
			imgCombo3.Location = new Point(98, 229);
			imgCombo3.MaximumSize = new Size(5000, 5000);
			imgCombo3.MinimumSize = new Size(54, 32);
			imgCombo3.Name = ResourceLoader.LookupString(8010);
			imgCombo3.SelectedIndex = 0;
			imgCombo3.SelectedItem = resources.GetObject(ResourceLoader.LookupString(7993));
			imgCombo3.Size = new Size(54, 32);
			imgCombo3.TabIndex = 5;
			imgCombo3.ToolTipText = "";
			// 
			// imageList3
			// 
			imageList3.ImageStream = (ImageListStreamer)resources.GetObject(ResourceLoader.LookupString(7957));
			imageList3.TransparentColor = Color.Transparent;
			imageList3.Images.SetKeyName(0, ResourceLoader.LookupString(7947));
			imageList3.Images.SetKeyName(1, ResourceLoader.LookupString(8149));
			// 
			// imgCombo4
			// 
			structuresExtender.SetAttributeName(imgCombo4, ResourceLoader.LookupString(8127));
			structuresExtender.SetAttributeTypeName(imgCombo4, ResourceLoader.LookupString(6686));
			imgCombo4.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			imgCombo4.BackColor = Color.Transparent;
			imgCombo4.BackgroundImageLayout = ImageLayout.None;
			structuresExtender.SetBindPropertyName(imgCombo4, ResourceLoader.LookupString(6662));
			imgCombo4.DefaultValue = "";
			imgCombo4.HoverColor = Color.DodgerBlue;
			imgCombo4.ImageList = imageList4;
			imgCombo4.Location = new Point(98, 75);
			imgCombo4.MaximumSize = new Size(5000, 5000);
			imgCombo4.MinimumSize = new Size(55, 33);
			imgCombo4.Name = ResourceLoader.LookupString(8127);
			imgCombo4.SelectedIndex = 0;
			imgCombo4.SelectedItem = resources.GetObject(ResourceLoader.LookupString(8110));
			imgCombo4.Size = new Size(55, 33);
			imgCombo4.TabIndex = 3;
			imgCombo4.ToolTipText = "";
			// 
			// imageList4
			// 
			imageList4.ImageStream = (ImageListStreamer)resources.GetObject(ResourceLoader.LookupString(8074));
			imageList4.TransparentColor = Color.Transparent;
			imageList4.Images.SetKeyName(0, ResourceLoader.LookupString(4192));
			imageList4.Images.SetKeyName(1, ResourceLoader.LookupString(4170));
			// 
			// pictureType1
			// 
			structuresExtender.SetAttributeName(pictureType1, null);
			structuresExtender.SetAttributeTypeName(pictureType1, null);
			structuresExtender.SetBindPropertyName(pictureType1, null);
			pictureType1.Image = Properties.Resources.aiz;
			pictureType1.Location = new Point(94, 66);
			pictureType1.Name = ResourceLoader.LookupString(4116);
			pictureType1.Size = new Size(192, 225);
			pictureType1.SizeMode = PictureBoxSizeMode.AutoSize;
			pictureType1.TabIndex = 25;
			pictureType1.TabStop = false;
			// 
			// chkType
			// 
			structuresExtender.SetAttributeName(chkType, ResourceLoader.LookupString(4096));
			structuresExtender.SetAttributeTypeName(chkType, null);
			chkType.AutoSize = true;
			structuresExtender.SetBindPropertyName(chkType, null);
			chkType.Checked = true;
			chkType.CheckState = CheckState.Checked;
			structuresExtender.SetIsFilter(chkType, true);
			chkType.Location = new Point(32, 26);
			chkType.Name = ResourceLoader.LookupString(4109);
			chkType.Size = new Size(15, 14);
			chkType.TabIndex = 1;
			chkType.UseVisualStyleBackColor = true;
			// 
			// cbType
			// 
			structuresExtender.SetAttributeName(cbType, ResourceLoader.LookupString(4096));
			structuresExtender.SetAttributeTypeName(cbType, ResourceLoader.LookupString(6686));
			structuresExtender.SetBindPropertyName(cbType, ResourceLoader.LookupString(6662));
			cbType.DropDownStyle = ComboBoxStyle.DropDownList;
			cbType.FormattingEnabled = true;
			cbType.Items.AddRange(new object[] {
				ResourceLoader.LookupString(4322),
				ResourceLoader.LookupString(7568),
				ResourceLoader.LookupString(7612),
				ResourceLoader.LookupString(7624)});
			cbType.Location = new Point(53, 23);
			cbType.Name = ResourceLoader.LookupString(4096);
			cbType.Size = new Size(153, 21);
			cbType.TabIndex = 2;
			// 
			// tabPage3
			// 
			structuresExtender.SetAttributeName(tabPage3, null);
			structuresExtender.SetAttributeTypeName(tabPage3, null);
			structuresExtender.SetBindPropertyName(tabPage3, null);
			tabPage3.Controls.Add(chkChoice2);
			tabPage3.Controls.Add(cbChoice2);
			tabPage3.Controls.Add(lblChoice2);
			tabPage3.Controls.Add(chkChoice1);
			tabPage3.Controls.Add(cbChoice1);
			tabPage3.Controls.Add(lblChoice1);
			tabPage3.Controls.Add(chkOffset2);
			tabPage3.Controls.Add(txtOffset2);
			tabPage3.Controls.Add(chkOffset1);
			tabPage3.Controls.Add(txtOffset1);
			tabPage3.Controls.Add(lblOffset1);
			tabPage3.Controls.Add(lblOffset2);
			tabPage3.Controls.Add(lblOffsets);
			tabPage3.Controls.Add(lblAttr3);
			tabPage3.Controls.Add(lblAttr2);
			tabPage3.Controls.Add(lblAttr1);
			tabPage3.Controls.Add(lblMatNpl);
			tabPage3.Controls.Add(chkFromSideNpl);
			tabPage3.Controls.Add(cbFromSideNpl);
			tabPage3.Controls.Add(lblFromSideNpl);
			tabPage3.Controls.Add(chkOptionValue);
			tabPage3.Controls.Add(txtOptionValue);
			tabPage3.Controls.Add(chkOption);
			tabPage3.Controls.Add(cbOption);
			tabPage3.Controls.Add(lblOption);
			tabPage3.Controls.Add(chkAttr3);
			tabPage3.Controls.Add(txtAttr3);
			tabPage3.Controls.Add(chkAttr2);
			tabPage3.Controls.Add(txtAttr2);
			tabPage3.Controls.Add(chkAttr1);
			tabPage3.Controls.Add(txtAttr1);
			tabPage3.Controls.Add(btnSelMatNpl);
			tabPage3.Controls.Add(lblGrid);
			tabPage3.Controls.Add(chkMatNpl);
			tabPage3.Controls.Add(txtMatNpl);
			tabPage3.Controls.Add(chkGridB2);
			tabPage3.Controls.Add(txtGridB2);
			tabPage3.Controls.Add(chkGridA2);
			tabPage3.Controls.Add(txtGridA2);
			tabPage3.Controls.Add(chkGridB1);
			tabPage3.Controls.Add(txtGridB1);
			tabPage3.Controls.Add(chkGridA1);
			tabPage3.Controls.Add(txtGridA1);
			tabPage3.Controls.Add(lblHead2);
			tabPage3.Controls.Add(lblHead1);
			tabPage3.Controls.Add(lblHead3);
			tabPage3.Controls.Add(btnSelProfileNpl);
			tabPage3.Controls.Add(chkProfNpl);
			tabPage3.Controls.Add(txtProfNpl);
			tabPage3.Controls.Add(lblProfNpl);
			tabPage3.Location = new Point(4, 22);
			tabPage3.Name = ResourceLoader.LookupString(4309);
			tabPage3.Size = new Size(858, 525);
			tabPage3.TabIndex = 4;
			tabPage3.Text = ResourceLoader.LookupString(4291);
			tabPage3.UseVisualStyleBackColor = true;
			// 
			// chkChoice2
			// 
			structuresExtender.SetAttributeName(chkChoice2, ResourceLoader.LookupString(4303));
			structuresExtender.SetAttributeTypeName(chkChoice2, null);
			chkChoice2.AutoSize = true;
			structuresExtender.SetBindPropertyName(chkChoice2, null);
			chkChoice2.Checked = true;
			chkChoice2.CheckState = CheckState.Checked;
			structuresExtender.SetIsFilter(chkChoice2, true);
			chkChoice2.Location = new Point(519, 187);
			chkChoice2.Name = ResourceLoader.LookupString(4281);
			chkChoice2.Size = new Size(15, 14);
			chkChoice2.TabIndex = 27;
			chkChoice2.UseVisualStyleBackColor = true;
			// 
			// cbChoice2
			// 
			structuresExtender.SetAttributeName(cbChoice2, ResourceLoader.LookupString(4303));
			structuresExtender.SetAttributeTypeName(cbChoice2, ResourceLoader.LookupString(6686));
			structuresExtender.SetBindPropertyName(cbChoice2, ResourceLoader.LookupString(6662));
			cbChoice2.DropDownStyle = ComboBoxStyle.DropDownList;
			cbChoice2.FormattingEnabled = true;
			cbChoice2.Items.AddRange(new object[] {
				ResourceLoader.LookupString(4267),
				ResourceLoader.LookupString(4244)});
			cbChoice2.Location = new Point(539, 184);
			cbChoice2.Name = ResourceLoader.LookupString(4303);
			cbChoice2.Size = new Size(95, 21);
			cbChoice2.TabIndex = 28;
			// 
			// lblChoice2
			// 
			structuresExtender.SetAttributeName(lblChoice2, null);
			structuresExtender.SetAttributeTypeName(lblChoice2, null);
			lblChoice2.AutoSize = true;
			structuresExtender.SetBindPropertyName(lblChoice2, null);
			lblChoice2.Location = new Point(347, 187);
			lblChoice2.Name = ResourceLoader.LookupString(4252);
			lblChoice2.Size = new Size(74, 13);
			lblChoice2.TabIndex = 59;
			lblChoice2.Text = ResourceLoader.LookupString(4228);
			// 
			// chkChoice1
			// 
			structuresExtender.SetAttributeName(chkChoice1, ResourceLoader.LookupString(4468));
			structuresExtender.SetAttributeTypeName(chkChoice1, null);
			chkChoice1.AutoSize = true;
			structuresExtender.SetBindPropertyName(chkChoice1, null);
			chkChoice1.Checked = true;
			chkChoice1.CheckState = CheckState.Checked;
			structuresExtender.SetIsFilter(chkChoice1, true);
			chkChoice1.Location = new Point(188, 186);
			chkChoice1.Name = ResourceLoader.LookupString(4479);
			chkChoice1.Size = new Size(15, 14);
			chkChoice1.TabIndex = 25;
			chkChoice1.UseVisualStyleBackColor = true;
			// 
			// cbChoice1
			// 
			structuresExtender.SetAttributeName(cbChoice1, ResourceLoader.LookupString(4468));
			structuresExtender.SetAttributeTypeName(cbChoice1, ResourceLoader.LookupString(6686));
			structuresExtender.SetBindPropertyName(cbChoice1, ResourceLoader.LookupString(6662));
			cbChoice1.DropDownStyle = ComboBoxStyle.DropDownList;
			cbChoice1.FormattingEnabled = true;
			cbChoice1.Items.AddRange(new object[] {
				ResourceLoader.LookupString(4267),
				ResourceLoader.LookupString(4244)});
			cbChoice1.Location = new Point(208, 183);
			cbChoice1.Name = ResourceLoader.LookupString(4468);
			cbChoice1.Size = new Size(95, 21);
			cbChoice1.TabIndex = 26;
			// 
			// lblChoice1
			// 
			structuresExtender.SetAttributeName(lblChoice1, null);
			structuresExtender.SetAttributeTypeName(lblChoice1, null);
			lblChoice1.AutoSize = true;
			structuresExtender.SetBindPropertyName(lblChoice1, null);
			lblChoice1.Location = new Point(16, 186);
			lblChoice1.Name = ResourceLoader.LookupString(4434);
			lblChoice1.Size = new Size(129, 13);
			lblChoice1.TabIndex = 56;
			lblChoice1.Text = ResourceLoader.LookupString(4441);
			// 
			// chkOffset2
			// 
			structuresExtender.SetAttributeName(chkOffset2, ResourceLoader.LookupString(4403));
			structuresExtender.SetAttributeTypeName(chkOffset2, null);
			chkOffset2.AutoSize = true;
			structuresExtender.SetBindPropertyName(chkOffset2, null);
			chkOffset2.Checked = true;
			chkOffset2.CheckState = CheckState.Checked;
			structuresExtender.SetIsFilter(chkOffset2, true);
			chkOffset2.Location = new Point(263, 261);
			chkOffset2.Name = ResourceLoader.LookupString(4384);
			chkOffset2.Size = new Size(15, 14);
			chkOffset2.TabIndex = 31;
			chkOffset2.UseVisualStyleBackColor = true;
			// 
			// txtOffset2
			// 
			structuresExtender.SetAttributeName(txtOffset2, ResourceLoader.LookupString(4403));
			structuresExtender.SetAttributeTypeName(txtOffset2, ResourceLoader.LookupString(6704));
			structuresExtender.SetBindPropertyName(txtOffset2, ResourceLoader.LookupString(6711));
			txtOffset2.Location = new Point(283, 258);
			txtOffset2.Name = ResourceLoader.LookupString(4403);
			txtOffset2.Size = new Size(66, 20);
			txtOffset2.TabIndex = 32;
			// 
			// chkOffset1
			// 
			structuresExtender.SetAttributeName(chkOffset1, ResourceLoader.LookupString(4373));
			structuresExtender.SetAttributeTypeName(chkOffset1, null);
			chkOffset1.AutoSize = true;
			structuresExtender.SetBindPropertyName(chkOffset1, null);
			chkOffset1.Checked = true;
			chkOffset1.CheckState = CheckState.Checked;
			structuresExtender.SetIsFilter(chkOffset1, true);
			chkOffset1.Location = new Point(263, 235);
			chkOffset1.Name = ResourceLoader.LookupString(4354);
			chkOffset1.Size = new Size(15, 14);
			chkOffset1.TabIndex = 29;
			chkOffset1.UseVisualStyleBackColor = true;
			// 
			// txtOffset1
			// 
			structuresExtender.SetAttributeName(txtOffset1, ResourceLoader.LookupString(4373));
			structuresExtender.SetAttributeTypeName(txtOffset1, ResourceLoader.LookupString(6704));
			structuresExtender.SetBindPropertyName(txtOffset1, ResourceLoader.LookupString(6711));
			txtOffset1.Location = new Point(283, 232);
			txtOffset1.Name = ResourceLoader.LookupString(4373);
			txtOffset1.Size = new Size(66, 20);
			txtOffset1.TabIndex = 30;
			// 
			// lblOffset1
			// 
			structuresExtender.SetAttributeName(lblOffset1, null);
			structuresExtender.SetAttributeTypeName(lblOffset1, null);
			lblOffset1.AutoSize = true;
			structuresExtender.SetBindPropertyName(lblOffset1, null);
			lblOffset1.Location = new Point(231, 234);
			lblOffset1.Name = ResourceLoader.LookupString(4599);
			lblOffset1.Size = new Size(19, 13);
			lblOffset1.TabIndex = 49;
			lblOffset1.Text = ResourceLoader.LookupString(4606);
			// 
			// lblOffset2
			// 
			structuresExtender.SetAttributeName(lblOffset2, null);
			structuresExtender.SetAttributeTypeName(lblOffset2, null);
			lblOffset2.AutoSize = true;
			structuresExtender.SetBindPropertyName(lblOffset2, null);
			lblOffset2.Location = new Point(231, 260);
			lblOffset2.Name = ResourceLoader.LookupString(4577);
			lblOffset2.Size = new Size(19, 13);
			lblOffset2.TabIndex = 48;
			lblOffset2.Text = ResourceLoader.LookupString(4584);
			// 
			// lblOffsets
			// 
			structuresExtender.SetAttributeName(lblOffsets, null);
			structuresExtender.SetAttributeTypeName(lblOffsets, null);
			lblOffsets.AutoSize = true;
			structuresExtender.SetBindPropertyName(lblOffsets, null);
			lblOffsets.Location = new Point(16, 235);
			lblOffsets.Name = ResourceLoader.LookupString(4587);
			lblOffsets.Size = new Size(186, 13);
			lblOffsets.TabIndex = 47;
			lblOffsets.Text = ResourceLoader.LookupString(4562);
			// 
			// lblAttr3
			// 
			structuresExtender.SetAttributeName(lblAttr3, null);
			structuresExtender.SetAttributeTypeName(lblAttr3, null);
			lblAttr3.AutoSize = true;
			structuresExtender.SetBindPropertyName(lblAttr3, null);
			lblAttr3.Location = new Point(776, 20);
			lblAttr3.Name = ResourceLoader.LookupString(4533);
			lblAttr3.Size = new Size(73, 13);
			lblAttr3.TabIndex = 43;
			lblAttr3.Text = ResourceLoader.LookupString(4514);
			// 
			// lblAttr2
			// 
			structuresExtender.SetAttributeName(lblAttr2, null);
			structuresExtender.SetAttributeTypeName(lblAttr2, null);
			lblAttr2.AutoSize = true;
			structuresExtender.SetBindPropertyName(lblAttr2, null);
			lblAttr2.Location = new Point(689, 20);
			lblAttr2.Name = ResourceLoader.LookupString(4527);
			lblAttr2.Size = new Size(54, 13);
			lblAttr2.TabIndex = 42;
			lblAttr2.Text = ResourceLoader.LookupString(4506);
			// 
			// lblAttr1
			// 
			structuresExtender.SetAttributeName(lblAttr1, null);
			structuresExtender.SetAttributeTypeName(lblAttr1, null);
			lblAttr1.AutoSize = true;
			structuresExtender.SetBindPropertyName(lblAttr1, null);
			lblAttr1.Location = new Point(592, 20);
			lblAttr1.Name = ResourceLoader.LookupString(4485);
			lblAttr1.Size = new Size(57, 13);
			lblAttr1.TabIndex = 41;
			lblAttr1.Text = ResourceLoader.LookupString(4495);
			// 
			// lblMatNpl
			// 
			structuresExtender.SetAttributeName(lblMatNpl, null);
			structuresExtender.SetAttributeTypeName(lblMatNpl, null);
			lblMatNpl.AutoSize = true;
			structuresExtender.SetBindPropertyName(lblMatNpl, null);
			lblMatNpl.Location = new Point(463, 20);
			lblMatNpl.Name = ResourceLoader.LookupString(4729);
			lblMatNpl.Size = new Size(66, 13);
			lblMatNpl.TabIndex = 40;
			lblMatNpl.Text = ResourceLoader.LookupString(4711);
			// 
			// chkFromSideNpl
			// 
			structuresExtender.SetAttributeName(chkFromSideNpl, ResourceLoader.LookupString(4693));
			structuresExtender.SetAttributeTypeName(chkFromSideNpl, null);
			chkFromSideNpl.AutoSize = true;
			structuresExtender.SetBindPropertyName(chkFromSideNpl, null);
			chkFromSideNpl.Checked = true;
			chkFromSideNpl.CheckState = CheckState.Checked;
			structuresExtender.SetIsFilter(chkFromSideNpl, true);
			chkFromSideNpl.Location = new Point(117, 331);
			chkFromSideNpl.Name = ResourceLoader.LookupString(4674);
			chkFromSideNpl.Size = new Size(15, 14);
			chkFromSideNpl.TabIndex = 33;
			chkFromSideNpl.UseVisualStyleBackColor = true;
			// 
			// cbFromSideNpl
			// 
			structuresExtender.SetAttributeName(cbFromSideNpl, ResourceLoader.LookupString(4693));
			structuresExtender.SetAttributeTypeName(cbFromSideNpl, ResourceLoader.LookupString(6686));
			structuresExtender.SetBindPropertyName(cbFromSideNpl, ResourceLoader.LookupString(6662));
			cbFromSideNpl.DropDownStyle = ComboBoxStyle.DropDownList;
			cbFromSideNpl.FormattingEnabled = true;
			cbFromSideNpl.Items.AddRange(new object[] {
				ResourceLoader.LookupString(4291),
				ResourceLoader.LookupString(4663),
				ResourceLoader.LookupString(4655),
				ResourceLoader.LookupString(4620),
				ResourceLoader.LookupString(4855)});
			cbFromSideNpl.Location = new Point(137, 328);
			cbFromSideNpl.Name = ResourceLoader.LookupString(4693);
			cbFromSideNpl.Size = new Size(153, 21);
			cbFromSideNpl.TabIndex = 34;
			cbFromSideNpl.SelectedIndexChanged += new EventHandler(cbFromSideNpl_SelectedIndexChanged);
			// 
			// lblFromSideNpl
			// 
			structuresExtender.SetAttributeName(lblFromSideNpl, null);
			structuresExtender.SetAttributeTypeName(lblFromSideNpl, null);
			lblFromSideNpl.AutoSize = true;
			structuresExtender.SetBindPropertyName(lblFromSideNpl, null);
			lblFromSideNpl.Location = new Point(16, 328);
			lblFromSideNpl.Name = ResourceLoader.LookupString(4845);
			lblFromSideNpl.Size = new Size(60, 13);
			lblFromSideNpl.TabIndex = 37;
			lblFromSideNpl.Text = ResourceLoader.LookupString(4825);
			// 
			// chkOptionValue
			// 
			structuresExtender.SetAttributeName(chkOptionValue, ResourceLoader.LookupString(4805));
			structuresExtender.SetAttributeTypeName(chkOptionValue, null);
			chkOptionValue.AutoSize = true;
			structuresExtender.SetBindPropertyName(chkOptionValue, null);
			chkOptionValue.Checked = true;
			chkOptionValue.CheckState = CheckState.Checked;
			structuresExtender.SetIsFilter(chkOptionValue, true);
			chkOptionValue.Location = new Point(662, 122);
			chkOptionValue.Name = ResourceLoader.LookupString(4786);
			chkOptionValue.Size = new Size(15, 14);
			chkOptionValue.TabIndex = 23;
			chkOptionValue.UseVisualStyleBackColor = true;
			// 
			// txtOptionValue
			// 
			structuresExtender.SetAttributeName(txtOptionValue, ResourceLoader.LookupString(4805));
			structuresExtender.SetAttributeTypeName(txtOptionValue, ResourceLoader.LookupString(6704));
			structuresExtender.SetBindPropertyName(txtOptionValue, ResourceLoader.LookupString(6711));
			txtOptionValue.Location = new Point(682, 119);
			txtOptionValue.Name = ResourceLoader.LookupString(4805);
			txtOptionValue.Size = new Size(68, 20);
			txtOptionValue.TabIndex = 24;
			// 
			// chkOption
			// 
			structuresExtender.SetAttributeName(chkOption, ResourceLoader.LookupString(4775));
			structuresExtender.SetAttributeTypeName(chkOption, null);
			chkOption.AutoSize = true;
			structuresExtender.SetBindPropertyName(chkOption, null);
			chkOption.Checked = true;
			chkOption.CheckState = CheckState.Checked;
			structuresExtender.SetIsFilter(chkOption, true);
			chkOption.Location = new Point(471, 122);
			chkOption.Name = ResourceLoader.LookupString(4783);
			chkOption.Size = new Size(15, 14);
			chkOption.TabIndex = 21;
			chkOption.UseVisualStyleBackColor = true;
			// 
			// cbOption
			// 
			structuresExtender.SetAttributeName(cbOption, ResourceLoader.LookupString(4775));
			structuresExtender.SetAttributeTypeName(cbOption, ResourceLoader.LookupString(6686));
			structuresExtender.SetBindPropertyName(cbOption, ResourceLoader.LookupString(6662));
			cbOption.DropDownStyle = ComboBoxStyle.DropDownList;
			cbOption.FormattingEnabled = true;
			cbOption.Items.AddRange(new object[] {
				ResourceLoader.LookupString(4767),
				ResourceLoader.LookupString(4747),
				ResourceLoader.LookupString(4982)});
			cbOption.Location = new Point(492, 119);
			cbOption.Name = ResourceLoader.LookupString(4775);
			cbOption.Size = new Size(153, 21);
			cbOption.TabIndex = 22;
			// 
			// lblOption
			// 
			structuresExtender.SetAttributeName(lblOption, null);
			structuresExtender.SetAttributeTypeName(lblOption, null);
			lblOption.AutoSize = true;
			structuresExtender.SetBindPropertyName(lblOption, null);
			lblOption.Location = new Point(347, 119);
			lblOption.Name = ResourceLoader.LookupString(4962);
			lblOption.Size = new Size(114, 13);
			lblOption.TabIndex = 29;
			lblOption.Text = ResourceLoader.LookupString(4952);
			// 
			// chkAttr3
			// 
			structuresExtender.SetAttributeName(chkAttr3, ResourceLoader.LookupString(4943));
			structuresExtender.SetAttributeTypeName(chkAttr3, null);
			chkAttr3.AutoSize = true;
			structuresExtender.SetBindPropertyName(chkAttr3, null);
			chkAttr3.Checked = true;
			chkAttr3.CheckState = CheckState.Checked;
			structuresExtender.SetIsFilter(chkAttr3, true);
			chkAttr3.Location = new Point(759, 52);
			chkAttr3.Name = ResourceLoader.LookupString(4921);
			chkAttr3.Size = new Size(15, 14);
			chkAttr3.TabIndex = 19;
			chkAttr3.UseVisualStyleBackColor = true;
			// 
			// txtAttr3
			// 
			structuresExtender.SetAttributeName(txtAttr3, ResourceLoader.LookupString(4943));
			structuresExtender.SetAttributeTypeName(txtAttr3, ResourceLoader.LookupString(4907));
			structuresExtender.SetBindPropertyName(txtAttr3, ResourceLoader.LookupString(6711));
			txtAttr3.Location = new Point(779, 49);
			txtAttr3.Name = ResourceLoader.LookupString(4943);
			txtAttr3.Size = new Size(68, 20);
			txtAttr3.TabIndex = 20;
			// 
			// chkAttr2
			// 
			structuresExtender.SetAttributeName(chkAttr2, ResourceLoader.LookupString(4882));
			structuresExtender.SetAttributeTypeName(chkAttr2, null);
			chkAttr2.AutoSize = true;
			structuresExtender.SetBindPropertyName(chkAttr2, null);
			chkAttr2.Checked = true;
			chkAttr2.CheckState = CheckState.Checked;
			structuresExtender.SetIsFilter(chkAttr2, true);
			chkAttr2.Location = new Point(672, 52);
			chkAttr2.Name = ResourceLoader.LookupString(4890);
			chkAttr2.Size = new Size(15, 14);
			chkAttr2.TabIndex = 17;
			chkAttr2.UseVisualStyleBackColor = true;
			// 
			// txtAttr2
			// 
			structuresExtender.SetAttributeName(txtAttr2, ResourceLoader.LookupString(4882));
			structuresExtender.SetAttributeTypeName(txtAttr2, ResourceLoader.LookupString(4907));
			structuresExtender.SetBindPropertyName(txtAttr2, ResourceLoader.LookupString(6711));
			txtAttr2.Location = new Point(692, 49);
			txtAttr2.Name = ResourceLoader.LookupString(4882);
			txtAttr2.Size = new Size(57, 20);
			txtAttr2.TabIndex = 18;
			// 
			// chkAttr1
			// 
			structuresExtender.SetAttributeName(chkAttr1, ResourceLoader.LookupString(4874));
			structuresExtender.SetAttributeTypeName(chkAttr1, null);
			chkAttr1.AutoSize = true;
			structuresExtender.SetBindPropertyName(chkAttr1, null);
			chkAttr1.Checked = true;
			chkAttr1.CheckState = CheckState.Checked;
			structuresExtender.SetIsFilter(chkAttr1, true);
			chkAttr1.Location = new Point(575, 52);
			chkAttr1.Name = ResourceLoader.LookupString(5105);
			chkAttr1.Size = new Size(15, 14);
			chkAttr1.TabIndex = 15;
			chkAttr1.UseVisualStyleBackColor = true;
			// 
			// txtAttr1
			// 
			structuresExtender.SetAttributeName(txtAttr1, ResourceLoader.LookupString(4874));
			structuresExtender.SetAttributeTypeName(txtAttr1, ResourceLoader.LookupString(4907));
			structuresExtender.SetBindPropertyName(txtAttr1, ResourceLoader.LookupString(6711));
			txtAttr1.Location = new Point(595, 49);
			txtAttr1.Name = ResourceLoader.LookupString(4874);
			txtAttr1.Size = new Size(68, 20);
			txtAttr1.TabIndex = 16;
			// 
			// btnSelMatNpl
			// 
			structuresExtender.SetAttributeName(btnSelMatNpl, null);
			structuresExtender.SetAttributeTypeName(btnSelMatNpl, null);
			structuresExtender.SetBindPropertyName(btnSelMatNpl, null);
			btnSelMatNpl.Location = new Point(540, 48);
			btnSelMatNpl.Name = ResourceLoader.LookupString(5088);
			btnSelMatNpl.Size = new Size(27, 20);
			btnSelMatNpl.TabIndex = 14;
			btnSelMatNpl.Text = ResourceLoader.LookupString(5073);
			btnSelMatNpl.UseVisualStyleBackColor = true;
			btnSelMatNpl.Click += new EventHandler(SelectMaterial_Click);
			// 
			// lblGrid
			// 
			structuresExtender.SetAttributeName(lblGrid, null);
			structuresExtender.SetAttributeTypeName(lblGrid, null);
			lblGrid.AutoSize = true;
			structuresExtender.SetBindPropertyName(lblGrid, null);
			lblGrid.Location = new Point(339, 20);
			lblGrid.Name = ResourceLoader.LookupString(5077);
			lblGrid.Size = new Size(67, 13);
			lblGrid.TabIndex = 21;
			lblGrid.Text = ResourceLoader.LookupString(5056);
			// 
			// chkMatNpl
			// 
			structuresExtender.SetAttributeName(chkMatNpl, ResourceLoader.LookupString(5068));
			structuresExtender.SetAttributeTypeName(chkMatNpl, null);
			chkMatNpl.AutoSize = true;
			structuresExtender.SetBindPropertyName(chkMatNpl, null);
			chkMatNpl.Checked = true;
			chkMatNpl.CheckState = CheckState.Checked;
			structuresExtender.SetIsFilter(chkMatNpl, true);
			chkMatNpl.Location = new Point(446, 52);
			chkMatNpl.Name = ResourceLoader.LookupString(5047);
			chkMatNpl.Size = new Size(15, 14);
			chkMatNpl.TabIndex = 12;
			chkMatNpl.UseVisualStyleBackColor = true;
			// 
			// txtMatNpl
			// 
			structuresExtender.SetAttributeName(txtMatNpl, ResourceLoader.LookupString(5068));
			structuresExtender.SetAttributeTypeName(txtMatNpl, ResourceLoader.LookupString(4907));
			structuresExtender.SetBindPropertyName(txtMatNpl, ResourceLoader.LookupString(6711));
			txtMatNpl.Location = new Point(466, 49);
			txtMatNpl.Name = ResourceLoader.LookupString(5068);
			txtMatNpl.Size = new Size(68, 20);
			txtMatNpl.TabIndex = 13;
			// 
			// chkGridB2
			// 
			structuresExtender.SetAttributeName(chkGridB2, ResourceLoader.LookupString(5034));
			structuresExtender.SetAttributeTypeName(chkGridB2, null);
			chkGridB2.AutoSize = true;
			structuresExtender.SetBindPropertyName(chkGridB2, null);
			chkGridB2.Checked = true;
			chkGridB2.CheckState = CheckState.Checked;
			structuresExtender.SetIsFilter(chkGridB2, true);
			chkGridB2.Location = new Point(378, 78);
			chkGridB2.Name = ResourceLoader.LookupString(5017);
			chkGridB2.Size = new Size(15, 14);
			chkGridB2.TabIndex = 10;
			chkGridB2.UseVisualStyleBackColor = true;
			// 
			// txtGridB2
			// 
			structuresExtender.SetAttributeName(txtGridB2, ResourceLoader.LookupString(5034));
			structuresExtender.SetAttributeTypeName(txtGridB2, ResourceLoader.LookupString(6686));
			structuresExtender.SetBindPropertyName(txtGridB2, ResourceLoader.LookupString(6711));
			txtGridB2.Location = new Point(398, 75);
			txtGridB2.Name = ResourceLoader.LookupString(5034);
			txtGridB2.Size = new Size(34, 20);
			txtGridB2.TabIndex = 11;
			// 
			// chkGridA2
			// 
			structuresExtender.SetAttributeName(chkGridA2, ResourceLoader.LookupString(5232));
			structuresExtender.SetAttributeTypeName(chkGridA2, null);
			chkGridA2.AutoSize = true;
			structuresExtender.SetBindPropertyName(chkGridA2, null);
			chkGridA2.Checked = true;
			chkGridA2.CheckState = CheckState.Checked;
			structuresExtender.SetIsFilter(chkGridA2, true);
			chkGridA2.Location = new Point(313, 78);
			chkGridA2.Name = ResourceLoader.LookupString(5242);
			chkGridA2.Size = new Size(15, 14);
			chkGridA2.TabIndex = 8;
			chkGridA2.UseVisualStyleBackColor = true;
			// 
			// txtGridA2
			// 
			structuresExtender.SetAttributeName(txtGridA2, ResourceLoader.LookupString(5232));
			structuresExtender.SetAttributeTypeName(txtGridA2, ResourceLoader.LookupString(4907));
			structuresExtender.SetBindPropertyName(txtGridA2, ResourceLoader.LookupString(6711));
			txtGridA2.Location = new Point(333, 75);
			txtGridA2.Name = ResourceLoader.LookupString(5232);
			txtGridA2.Size = new Size(34, 20);
			txtGridA2.TabIndex = 9;
			// 
			// chkGridB1
			// 
			structuresExtender.SetAttributeName(chkGridB1, ResourceLoader.LookupString(5228));
			structuresExtender.SetAttributeTypeName(chkGridB1, null);
			chkGridB1.AutoSize = true;
			structuresExtender.SetBindPropertyName(chkGridB1, null);
			chkGridB1.Checked = true;
			chkGridB1.CheckState = CheckState.Checked;
			structuresExtender.SetIsFilter(chkGridB1, true);
			chkGridB1.Location = new Point(378, 52);
			chkGridB1.Name = ResourceLoader.LookupString(5211);
			chkGridB1.Size = new Size(15, 14);
			chkGridB1.TabIndex = 6;
			chkGridB1.UseVisualStyleBackColor = true;
			// 
			// txtGridB1
			// 
			structuresExtender.SetAttributeName(txtGridB1, ResourceLoader.LookupString(5228));
			structuresExtender.SetAttributeTypeName(txtGridB1, ResourceLoader.LookupString(6686));
			structuresExtender.SetBindPropertyName(txtGridB1, ResourceLoader.LookupString(6711));
			txtGridB1.Location = new Point(398, 49);
			txtGridB1.Name = ResourceLoader.LookupString(5228);
			txtGridB1.Size = new Size(34, 20);
			txtGridB1.TabIndex = 7;
			// 
			// chkGridA1
			// 
			structuresExtender.SetAttributeName(chkGridA1, ResourceLoader.LookupString(5170));
			structuresExtender.SetAttributeTypeName(chkGridA1, null);
			chkGridA1.AutoSize = true;
			structuresExtender.SetBindPropertyName(chkGridA1, null);
			chkGridA1.Checked = true;
			chkGridA1.CheckState = CheckState.Checked;
			structuresExtender.SetIsFilter(chkGridA1, true);
			chkGridA1.Location = new Point(313, 52);
			chkGridA1.Name = ResourceLoader.LookupString(5180);
			chkGridA1.Size = new Size(15, 14);
			chkGridA1.TabIndex = 4;
			chkGridA1.UseVisualStyleBackColor = true;
			// 
			// txtGridA1
			// 
			structuresExtender.SetAttributeName(txtGridA1, ResourceLoader.LookupString(5170));
			structuresExtender.SetAttributeTypeName(txtGridA1, ResourceLoader.LookupString(4907));
			structuresExtender.SetBindPropertyName(txtGridA1, ResourceLoader.LookupString(6711));
			txtGridA1.Location = new Point(333, 49);
			txtGridA1.Name = ResourceLoader.LookupString(5170);
			txtGridA1.Size = new Size(34, 20);
			txtGridA1.TabIndex = 5;
			// 
			// lblHead2
			// 
			structuresExtender.SetAttributeName(lblHead2, null);
			structuresExtender.SetAttributeTypeName(lblHead2, null);
			lblHead2.AutoSize = true;
			structuresExtender.SetBindPropertyName(lblHead2, null);
			lblHead2.Location = new Point(180, 20);
			lblHead2.Name = ResourceLoader.LookupString(5166);
			lblHead2.Size = new Size(35, 13);
			lblHead2.TabIndex = 10;
			lblHead2.Text = ResourceLoader.LookupString(5141);
			// 
			// lblHead1
			// 
			structuresExtender.SetAttributeName(lblHead1, null);
			structuresExtender.SetAttributeTypeName(lblHead1, null);
			lblHead1.AutoSize = true;
			structuresExtender.SetBindPropertyName(lblHead1, null);
			lblHead1.Location = new Point(138, 20);
			lblHead1.Name = ResourceLoader.LookupString(5148);
			lblHead1.Size = new Size(32, 13);
			lblHead1.TabIndex = 9;
			lblHead1.Text = ResourceLoader.LookupString(5123);
			// 
			// lblHead3
			// 
			structuresExtender.SetAttributeName(lblHead3, null);
			structuresExtender.SetAttributeTypeName(lblHead3, null);
			lblHead3.AutoSize = true;
			structuresExtender.SetBindPropertyName(lblHead3, null);
			lblHead3.Location = new Point(231, 20);
			lblHead3.Name = ResourceLoader.LookupString(5130);
			lblHead3.Size = new Size(35, 13);
			lblHead3.TabIndex = 8;
			lblHead3.Text = ResourceLoader.LookupString(5361);
			// 
			// btnSelProfileNpl
			// 
			structuresExtender.SetAttributeName(btnSelProfileNpl, null);
			structuresExtender.SetAttributeTypeName(btnSelProfileNpl, null);
			structuresExtender.SetBindPropertyName(btnSelProfileNpl, null);
			btnSelProfileNpl.Location = new Point(272, 48);
			btnSelProfileNpl.Name = ResourceLoader.LookupString(5368);
			btnSelProfileNpl.Size = new Size(27, 20);
			btnSelProfileNpl.TabIndex = 3;
			btnSelProfileNpl.Text = ResourceLoader.LookupString(5073);
			btnSelProfileNpl.UseVisualStyleBackColor = true;
			btnSelProfileNpl.Click += new EventHandler(btnSelProfileNpl_Click);
			// 
			// chkProfNpl
			// 
			structuresExtender.SetAttributeName(chkProfNpl, ResourceLoader.LookupString(5352));
			structuresExtender.SetAttributeTypeName(chkProfNpl, null);
			chkProfNpl.AutoSize = true;
			structuresExtender.SetBindPropertyName(chkProfNpl, null);
			chkProfNpl.Checked = true;
			chkProfNpl.CheckState = CheckState.Checked;
			structuresExtender.SetIsFilter(chkProfNpl, true);
			chkProfNpl.Location = new Point(117, 52);
			chkProfNpl.Name = ResourceLoader.LookupString(5330);
			chkProfNpl.Size = new Size(15, 14);
			chkProfNpl.TabIndex = 1;
			chkProfNpl.UseVisualStyleBackColor = true;
			// 
			// txtProfNpl
			// 
			structuresExtender.SetAttributeName(txtProfNpl, ResourceLoader.LookupString(5352));
			structuresExtender.SetAttributeTypeName(txtProfNpl, ResourceLoader.LookupString(4907));
			structuresExtender.SetBindPropertyName(txtProfNpl, ResourceLoader.LookupString(6711));
			txtProfNpl.Location = new Point(137, 49);
			txtProfNpl.Name = ResourceLoader.LookupString(5352);
			txtProfNpl.Size = new Size(125, 20);
			txtProfNpl.TabIndex = 2;
			// 
			// lblProfNpl
			// 
			structuresExtender.SetAttributeName(lblProfNpl, null);
			structuresExtender.SetAttributeTypeName(lblProfNpl, null);
			lblProfNpl.AutoSize = true;
			structuresExtender.SetBindPropertyName(lblProfNpl, null);
			lblProfNpl.Location = new Point(16, 52);
			lblProfNpl.Name = ResourceLoader.LookupString(5316);
			lblProfNpl.Size = new Size(80, 13);
			lblProfNpl.TabIndex = 0;
			lblProfNpl.Text = ResourceLoader.LookupString(5300);
			// 
			// tabPage4
			// 
			structuresExtender.SetAttributeName(tabPage4, null);
			structuresExtender.SetAttributeTypeName(tabPage4, null);
			structuresExtender.SetBindPropertyName(tabPage4, null);
			tabPage4.Controls.Add(chkCc1Npl);
			tabPage4.Controls.Add(txtCc1Npl);
			tabPage4.Controls.Add(chkCbCC1Npl);
			tabPage4.Controls.Add(cbCC1Npl);
			tabPage4.Controls.Add(lblCc1Npl);
			tabPage4.Controls.Add(chkCol2Row5);
			tabPage4.Controls.Add(cbCol2Row5);
			tabPage4.Controls.Add(chkCol3Row5);
			tabPage4.Controls.Add(txtCol3Row5);
			tabPage4.Controls.Add(chkCol1Row5);
			tabPage4.Controls.Add(txtCol1Row5);
			tabPage4.Controls.Add(chkCol2Row4);
			tabPage4.Controls.Add(cbCol2Row4);
			tabPage4.Controls.Add(chkCol3Row4);
			tabPage4.Controls.Add(txtCol3Row4);
			tabPage4.Controls.Add(chkCol1Row4);
			tabPage4.Controls.Add(txtCol1Row4);
			tabPage4.Controls.Add(chkCol2Row3);
			tabPage4.Controls.Add(cbCol2Row3);
			tabPage4.Controls.Add(chkCol3Row3);
			tabPage4.Controls.Add(txtCol3Row3);
			tabPage4.Controls.Add(chkCol1Row3);
			tabPage4.Controls.Add(txtCol1Row3);
			tabPage4.Controls.Add(chkCol2Row2);
			tabPage4.Controls.Add(cbCol2Row2);
			tabPage4.Controls.Add(chkCol3Row2);
			tabPage4.Controls.Add(txtCol3Row2);
			tabPage4.Controls.Add(chkCol1Row2);
			tabPage4.Controls.Add(txtCol1Row2);
			tabPage4.Controls.Add(lblCol3);
			tabPage4.Controls.Add(lblCol2);
			tabPage4.Controls.Add(chkCol2Row1);
			tabPage4.Controls.Add(cbCol2Row1);
			tabPage4.Controls.Add(chkCol3Row1);
			tabPage4.Controls.Add(txtCol3Row1);
			tabPage4.Controls.Add(chkCol1Row1);
			tabPage4.Controls.Add(txtCol1Row1);
			tabPage4.Controls.Add(lblCol1);
			tabPage4.Location = new Point(4, 22);
			tabPage4.Name = ResourceLoader.LookupString(5284);
			tabPage4.Padding = new Padding(3);
			tabPage4.Size = new Size(858, 525);
			tabPage4.TabIndex = 5;
			tabPage4.Text = ResourceLoader.LookupString(5295);
			tabPage4.UseVisualStyleBackColor = true;
			// 
			// chkCc1Npl
			// 
			structuresExtender.SetAttributeName(chkCc1Npl, ResourceLoader.LookupString(5272));
			structuresExtender.SetAttributeTypeName(chkCc1Npl, null);
			chkCc1Npl.AutoSize = true;
			structuresExtender.SetBindPropertyName(chkCc1Npl, null);
			chkCc1Npl.Checked = true;
			chkCc1Npl.CheckState = CheckState.Checked;
			structuresExtender.SetIsFilter(chkCc1Npl, true);
			chkCc1Npl.Location = new Point(26, 253);
			chkCc1Npl.Name = ResourceLoader.LookupString(5248);
			chkCc1Npl.Size = new Size(15, 14);
			chkCc1Npl.TabIndex = 31;
			chkCc1Npl.UseVisualStyleBackColor = true;
			// 
			// txtCc1Npl
			// 
			structuresExtender.SetAttributeName(txtCc1Npl, ResourceLoader.LookupString(5272));
			structuresExtender.SetAttributeTypeName(txtCc1Npl, ResourceLoader.LookupString(4907));
			structuresExtender.SetBindPropertyName(txtCc1Npl, ResourceLoader.LookupString(6711));
			txtCc1Npl.Location = new Point(46, 250);
			txtCc1Npl.Name = ResourceLoader.LookupString(5272);
			txtCc1Npl.Size = new Size(151, 20);
			txtCc1Npl.TabIndex = 32;
			// 
			// chkCbCC1Npl
			// 
			structuresExtender.SetAttributeName(chkCbCC1Npl, ResourceLoader.LookupString(5488));
			structuresExtender.SetAttributeTypeName(chkCbCC1Npl, null);
			chkCbCC1Npl.AutoSize = true;
			structuresExtender.SetBindPropertyName(chkCbCC1Npl, null);
			chkCbCC1Npl.Checked = true;
			chkCbCC1Npl.CheckState = CheckState.Checked;
			structuresExtender.SetIsFilter(chkCbCC1Npl, true);
			chkCbCC1Npl.Location = new Point(222, 253);
			chkCbCC1Npl.Name = ResourceLoader.LookupString(5501);
			chkCbCC1Npl.Size = new Size(15, 14);
			chkCbCC1Npl.TabIndex = 33;
			chkCbCC1Npl.UseVisualStyleBackColor = true;
			// 
			// cbCC1Npl
			// 
			structuresExtender.SetAttributeName(cbCC1Npl, ResourceLoader.LookupString(5488));
			structuresExtender.SetAttributeTypeName(cbCC1Npl, ResourceLoader.LookupString(6686));
			structuresExtender.SetBindPropertyName(cbCC1Npl, ResourceLoader.LookupString(6662));
			cbCC1Npl.DropDownStyle = ComboBoxStyle.DropDownList;
			cbCC1Npl.FormattingEnabled = true;
			cbCC1Npl.Items.AddRange(new object[] {
				ResourceLoader.LookupString(4267),
				ResourceLoader.LookupString(4244)});
			cbCC1Npl.Location = new Point(242, 250);
			cbCC1Npl.Name = ResourceLoader.LookupString(5488);
			cbCC1Npl.Size = new Size(121, 21);
			cbCC1Npl.TabIndex = 34;
			cbCC1Npl.SelectedIndexChanged += new EventHandler(cbCC1Npl_SelectedIndexChanged);
			// 
			// lblCc1Npl
			// 
			structuresExtender.SetAttributeName(lblCc1Npl, null);
			structuresExtender.SetAttributeTypeName(lblCc1Npl, null);
			lblCc1Npl.AutoSize = true;
			structuresExtender.SetBindPropertyName(lblCc1Npl, null);
			lblCc1Npl.Location = new Point(425, 253);
			lblCc1Npl.Name = ResourceLoader.LookupString(5458);
			lblCc1Npl.Size = new Size(79, 13);
			lblCc1Npl.TabIndex = 61;
			lblCc1Npl.Text = ResourceLoader.LookupString(5467);
			// 
			// chkCol2Row5
			// 
			structuresExtender.SetAttributeName(chkCol2Row5, ResourceLoader.LookupString(5450));
			structuresExtender.SetAttributeTypeName(chkCol2Row5, null);
			chkCol2Row5.AutoSize = true;
			structuresExtender.SetBindPropertyName(chkCol2Row5, null);
			chkCol2Row5.Checked = true;
			chkCol2Row5.CheckState = CheckState.Checked;
			structuresExtender.SetIsFilter(chkCol2Row5, true);
			chkCol2Row5.Location = new Point(222, 209);
			chkCol2Row5.Name = ResourceLoader.LookupString(5427);
			chkCol2Row5.Size = new Size(15, 14);
			chkCol2Row5.TabIndex = 27;
			chkCol2Row5.UseVisualStyleBackColor = true;
			// 
			// cbCol2Row5
			// 
			structuresExtender.SetAttributeName(cbCol2Row5, ResourceLoader.LookupString(5450));
			structuresExtender.SetAttributeTypeName(cbCol2Row5, ResourceLoader.LookupString(6686));
			structuresExtender.SetBindPropertyName(cbCol2Row5, ResourceLoader.LookupString(6662));
			cbCol2Row5.DropDownStyle = ComboBoxStyle.DropDownList;
			cbCol2Row5.FormattingEnabled = true;
			cbCol2Row5.Items.AddRange(new object[] {
				ResourceLoader.LookupString(5412),
				ResourceLoader.LookupString(5392),
				ResourceLoader.LookupString(5405)});
			cbCol2Row5.Location = new Point(242, 206);
			cbCol2Row5.Name = ResourceLoader.LookupString(5450);
			cbCol2Row5.Size = new Size(121, 21);
			cbCol2Row5.TabIndex = 28;
			// 
			// chkCol3Row5
			// 
			structuresExtender.SetAttributeName(chkCol3Row5, ResourceLoader.LookupString(5385));
			structuresExtender.SetAttributeTypeName(chkCol3Row5, null);
			chkCol3Row5.AutoSize = true;
			structuresExtender.SetBindPropertyName(chkCol3Row5, null);
			chkCol3Row5.Checked = true;
			chkCol3Row5.CheckState = CheckState.Checked;
			structuresExtender.SetIsFilter(chkCol3Row5, true);
			chkCol3Row5.Location = new Point(408, 209);
			chkCol3Row5.Name = ResourceLoader.LookupString(5619);
			chkCol3Row5.Size = new Size(15, 14);
			chkCol3Row5.TabIndex = 29;
			chkCol3Row5.UseVisualStyleBackColor = true;
			// 
			// txtCol3Row5
			// 
			structuresExtender.SetAttributeName(txtCol3Row5, ResourceLoader.LookupString(5385));
			structuresExtender.SetAttributeTypeName(txtCol3Row5, ResourceLoader.LookupString(4907));
			structuresExtender.SetBindPropertyName(txtCol3Row5, ResourceLoader.LookupString(6711));
			txtCol3Row5.Location = new Point(428, 206);
			txtCol3Row5.Name = ResourceLoader.LookupString(5385);
			txtCol3Row5.Size = new Size(259, 20);
			txtCol3Row5.TabIndex = 30;
			// 
			// chkCol1Row5
			// 
			structuresExtender.SetAttributeName(chkCol1Row5, ResourceLoader.LookupString(5605));
			structuresExtender.SetAttributeTypeName(chkCol1Row5, null);
			chkCol1Row5.AutoSize = true;
			structuresExtender.SetBindPropertyName(chkCol1Row5, null);
			chkCol1Row5.Checked = true;
			chkCol1Row5.CheckState = CheckState.Checked;
			structuresExtender.SetIsFilter(chkCol1Row5, true);
			chkCol1Row5.Location = new Point(26, 209);
			chkCol1Row5.Name = ResourceLoader.LookupString(5614);
			chkCol1Row5.Size = new Size(15, 14);
			chkCol1Row5.TabIndex = 25;
			chkCol1Row5.UseVisualStyleBackColor = true;
			// 
			// txtCol1Row5
			// 
			structuresExtender.SetAttributeName(txtCol1Row5, ResourceLoader.LookupString(5605));
			structuresExtender.SetAttributeTypeName(txtCol1Row5, ResourceLoader.LookupString(4907));
			structuresExtender.SetBindPropertyName(txtCol1Row5, ResourceLoader.LookupString(6711));
			txtCol1Row5.Location = new Point(46, 206);
			txtCol1Row5.Name = ResourceLoader.LookupString(5605);
			txtCol1Row5.Size = new Size(151, 20);
			txtCol1Row5.TabIndex = 26;
			// 
			// chkCol2Row4
			// 
			structuresExtender.SetAttributeName(chkCol2Row4, ResourceLoader.LookupString(5599));
			structuresExtender.SetAttributeTypeName(chkCol2Row4, null);
			chkCol2Row4.AutoSize = true;
			structuresExtender.SetBindPropertyName(chkCol2Row4, null);
			chkCol2Row4.Checked = true;
			chkCol2Row4.CheckState = CheckState.Checked;
			structuresExtender.SetIsFilter(chkCol2Row4, true);
			chkCol2Row4.Location = new Point(222, 172);
			chkCol2Row4.Name = ResourceLoader.LookupString(5576);
			chkCol2Row4.Size = new Size(15, 14);
			chkCol2Row4.TabIndex = 21;
			chkCol2Row4.UseVisualStyleBackColor = true;
			// 
			// cbCol2Row4
			// 
			structuresExtender.SetAttributeName(cbCol2Row4, ResourceLoader.LookupString(5599));
			structuresExtender.SetAttributeTypeName(cbCol2Row4, ResourceLoader.LookupString(6686));
			structuresExtender.SetBindPropertyName(cbCol2Row4, ResourceLoader.LookupString(6662));
			cbCol2Row4.DropDownStyle = ComboBoxStyle.DropDownList;
			cbCol2Row4.FormattingEnabled = true;
			cbCol2Row4.Items.AddRange(new object[] {
				ResourceLoader.LookupString(5412),
				ResourceLoader.LookupString(5392),
				ResourceLoader.LookupString(5405)});
			cbCol2Row4.Location = new Point(242, 169);
			cbCol2Row4.Name = ResourceLoader.LookupString(5599);
			cbCol2Row4.Size = new Size(121, 21);
			cbCol2Row4.TabIndex = 22;
			// 
			// chkCol3Row4
			// 
			structuresExtender.SetAttributeName(chkCol3Row4, ResourceLoader.LookupString(5561));
			structuresExtender.SetAttributeTypeName(chkCol3Row4, null);
			chkCol3Row4.AutoSize = true;
			structuresExtender.SetBindPropertyName(chkCol3Row4, null);
			chkCol3Row4.Checked = true;
			chkCol3Row4.CheckState = CheckState.Checked;
			structuresExtender.SetIsFilter(chkCol3Row4, true);
			chkCol3Row4.Location = new Point(408, 172);
			chkCol3Row4.Name = ResourceLoader.LookupString(5539);
			chkCol3Row4.Size = new Size(15, 14);
			chkCol3Row4.TabIndex = 23;
			chkCol3Row4.UseVisualStyleBackColor = true;
			// 
			// txtCol3Row4
			// 
			structuresExtender.SetAttributeName(txtCol3Row4, ResourceLoader.LookupString(5561));
			structuresExtender.SetAttributeTypeName(txtCol3Row4, ResourceLoader.LookupString(4907));
			structuresExtender.SetBindPropertyName(txtCol3Row4, ResourceLoader.LookupString(6711));
			txtCol3Row4.Location = new Point(428, 169);
			txtCol3Row4.Name = ResourceLoader.LookupString(5561);
			txtCol3Row4.Size = new Size(259, 20);
			txtCol3Row4.TabIndex = 24;
			// 
			// chkCol1Row4
			// 
			structuresExtender.SetAttributeName(chkCol1Row4, ResourceLoader.LookupString(5525));
			structuresExtender.SetAttributeTypeName(chkCol1Row4, null);
			chkCol1Row4.AutoSize = true;
			structuresExtender.SetBindPropertyName(chkCol1Row4, null);
			chkCol1Row4.Checked = true;
			chkCol1Row4.CheckState = CheckState.Checked;
			structuresExtender.SetIsFilter(chkCol1Row4, true);
			chkCol1Row4.Location = new Point(26, 172);
			chkCol1Row4.Name = ResourceLoader.LookupString(5534);
			chkCol1Row4.Size = new Size(15, 14);
			chkCol1Row4.TabIndex = 19;
			chkCol1Row4.UseVisualStyleBackColor = true;
			// 
			// txtCol1Row4
			// 
			structuresExtender.SetAttributeName(txtCol1Row4, ResourceLoader.LookupString(5525));
			structuresExtender.SetAttributeTypeName(txtCol1Row4, ResourceLoader.LookupString(4907));
			structuresExtender.SetBindPropertyName(txtCol1Row4, ResourceLoader.LookupString(6711));
			txtCol1Row4.Location = new Point(46, 169);
			txtCol1Row4.Name = ResourceLoader.LookupString(5525);
			txtCol1Row4.Size = new Size(151, 20);
			txtCol1Row4.TabIndex = 20;
			// 
			// chkCol2Row3
			// 
			structuresExtender.SetAttributeName(chkCol2Row3, ResourceLoader.LookupString(5519));
			structuresExtender.SetAttributeTypeName(chkCol2Row3, null);
			chkCol2Row3.AutoSize = true;
			structuresExtender.SetBindPropertyName(chkCol2Row3, null);
			chkCol2Row3.Checked = true;
			chkCol2Row3.CheckState = CheckState.Checked;
			structuresExtender.SetIsFilter(chkCol2Row3, true);
			chkCol2Row3.Location = new Point(222, 135);
			chkCol2Row3.Name = ResourceLoader.LookupString(5752);
			chkCol2Row3.Size = new Size(15, 14);
			chkCol2Row3.TabIndex = 15;
			chkCol2Row3.UseVisualStyleBackColor = true;
			// 
			// cbCol2Row3
			// 
			structuresExtender.SetAttributeName(cbCol2Row3, ResourceLoader.LookupString(5519));
			structuresExtender.SetAttributeTypeName(cbCol2Row3, ResourceLoader.LookupString(6686));
			structuresExtender.SetBindPropertyName(cbCol2Row3, ResourceLoader.LookupString(6662));
			cbCol2Row3.DropDownStyle = ComboBoxStyle.DropDownList;
			cbCol2Row3.FormattingEnabled = true;
			cbCol2Row3.Items.AddRange(new object[] {
				ResourceLoader.LookupString(5412),
				ResourceLoader.LookupString(5392),
				ResourceLoader.LookupString(5405)});
			cbCol2Row3.Location = new Point(242, 132);
			cbCol2Row3.Name = ResourceLoader.LookupString(5519);
			cbCol2Row3.Size = new Size(121, 21);
			cbCol2Row3.TabIndex = 16;
			// 
			// chkCol3Row3
			// 
			structuresExtender.SetAttributeName(chkCol3Row3, ResourceLoader.LookupString(5737));
			structuresExtender.SetAttributeTypeName(chkCol3Row3, null);
			chkCol3Row3.AutoSize = true;
			structuresExtender.SetBindPropertyName(chkCol3Row3, null);
			chkCol3Row3.Checked = true;
			chkCol3Row3.CheckState = CheckState.Checked;
			structuresExtender.SetIsFilter(chkCol3Row3, true);
			chkCol3Row3.Location = new Point(408, 135);
			chkCol3Row3.Name = ResourceLoader.LookupString(5715);
			chkCol3Row3.Size = new Size(15, 14);
			chkCol3Row3.TabIndex = 17;
			chkCol3Row3.UseVisualStyleBackColor = true;
			// 
			// txtCol3Row3
			// 
			structuresExtender.SetAttributeName(txtCol3Row3, ResourceLoader.LookupString(5737));
			structuresExtender.SetAttributeTypeName(txtCol3Row3, ResourceLoader.LookupString(4907));
			structuresExtender.SetBindPropertyName(txtCol3Row3, ResourceLoader.LookupString(6711));
			txtCol3Row3.Location = new Point(428, 132);
			txtCol3Row3.Name = ResourceLoader.LookupString(5737);
			txtCol3Row3.Size = new Size(259, 20);
			txtCol3Row3.TabIndex = 18;
			// 
			// chkCol1Row3
			// 
			structuresExtender.SetAttributeName(chkCol1Row3, ResourceLoader.LookupString(5701));
			structuresExtender.SetAttributeTypeName(chkCol1Row3, null);
			chkCol1Row3.AutoSize = true;
			structuresExtender.SetBindPropertyName(chkCol1Row3, null);
			chkCol1Row3.Checked = true;
			chkCol1Row3.CheckState = CheckState.Checked;
			structuresExtender.SetIsFilter(chkCol1Row3, true);
			chkCol1Row3.Location = new Point(26, 135);
			chkCol1Row3.Name = ResourceLoader.LookupString(5710);
			chkCol1Row3.Size = new Size(15, 14);
			chkCol1Row3.TabIndex = 13;
			chkCol1Row3.UseVisualStyleBackColor = true;
			// 
			// txtCol1Row3
			// 
			structuresExtender.SetAttributeName(txtCol1Row3, ResourceLoader.LookupString(5701));
			structuresExtender.SetAttributeTypeName(txtCol1Row3, ResourceLoader.LookupString(4907));
			structuresExtender.SetBindPropertyName(txtCol1Row3, ResourceLoader.LookupString(6711));
			txtCol1Row3.Location = new Point(46, 132);
			txtCol1Row3.Name = ResourceLoader.LookupString(5701);
			txtCol1Row3.Size = new Size(151, 20);
			txtCol1Row3.TabIndex = 14;
			// 
			// chkCol2Row2
			// 
			structuresExtender.SetAttributeName(chkCol2Row2, ResourceLoader.LookupString(5695));
			structuresExtender.SetAttributeTypeName(chkCol2Row2, null);
			chkCol2Row2.AutoSize = true;
			structuresExtender.SetBindPropertyName(chkCol2Row2, null);
			chkCol2Row2.Checked = true;
			chkCol2Row2.CheckState = CheckState.Checked;
			structuresExtender.SetIsFilter(chkCol2Row2, true);
			chkCol2Row2.Location = new Point(222, 97);
			chkCol2Row2.Name = ResourceLoader.LookupString(5672);
			chkCol2Row2.Size = new Size(15, 14);
			chkCol2Row2.TabIndex = 9;
			chkCol2Row2.UseVisualStyleBackColor = true;
			// 
			// cbCol2Row2
			// 
			structuresExtender.SetAttributeName(cbCol2Row2, ResourceLoader.LookupString(5695));
			structuresExtender.SetAttributeTypeName(cbCol2Row2, ResourceLoader.LookupString(6686));
			structuresExtender.SetBindPropertyName(cbCol2Row2, ResourceLoader.LookupString(6662));
			cbCol2Row2.DropDownStyle = ComboBoxStyle.DropDownList;
			cbCol2Row2.FormattingEnabled = true;
			cbCol2Row2.Items.AddRange(new object[] {
				ResourceLoader.LookupString(5412),
				ResourceLoader.LookupString(5392),
				ResourceLoader.LookupString(5405)});
			cbCol2Row2.Location = new Point(242, 94);
			cbCol2Row2.Name = ResourceLoader.LookupString(5695);
			cbCol2Row2.Size = new Size(121, 21);
			cbCol2Row2.TabIndex = 10;
			// 
			// chkCol3Row2
			// 
			structuresExtender.SetAttributeName(chkCol3Row2, ResourceLoader.LookupString(5657));
			structuresExtender.SetAttributeTypeName(chkCol3Row2, null);
			chkCol3Row2.AutoSize = true;
			structuresExtender.SetBindPropertyName(chkCol3Row2, null);
			chkCol3Row2.Checked = true;
			chkCol3Row2.CheckState = CheckState.Checked;
			structuresExtender.SetIsFilter(chkCol3Row2, true);
			chkCol3Row2.Location = new Point(408, 97);
			chkCol3Row2.Name = ResourceLoader.LookupString(5635);
			chkCol3Row2.Size = new Size(15, 14);
			chkCol3Row2.TabIndex = 11;
			chkCol3Row2.UseVisualStyleBackColor = true;
			// 
			// txtCol3Row2
			// 
			structuresExtender.SetAttributeName(txtCol3Row2, ResourceLoader.LookupString(5657));
			structuresExtender.SetAttributeTypeName(txtCol3Row2, ResourceLoader.LookupString(4907));
			structuresExtender.SetBindPropertyName(txtCol3Row2, ResourceLoader.LookupString(6711));
			txtCol3Row2.Location = new Point(428, 94);
			txtCol3Row2.Name = ResourceLoader.LookupString(5657);
			txtCol3Row2.Size = new Size(259, 20);
			txtCol3Row2.TabIndex = 12;
			// 
			// chkCol1Row2
			// 
			structuresExtender.SetAttributeName(chkCol1Row2, ResourceLoader.LookupString(5877));
			structuresExtender.SetAttributeTypeName(chkCol1Row2, null);
			chkCol1Row2.AutoSize = true;
			structuresExtender.SetBindPropertyName(chkCol1Row2, null);
			chkCol1Row2.Checked = true;
			chkCol1Row2.CheckState = CheckState.Checked;
			structuresExtender.SetIsFilter(chkCol1Row2, true);
			chkCol1Row2.Location = new Point(26, 97);
			chkCol1Row2.Name = ResourceLoader.LookupString(5886);
			chkCol1Row2.Size = new Size(15, 14);
			chkCol1Row2.TabIndex = 7;
			chkCol1Row2.UseVisualStyleBackColor = true;
			// 
			// txtCol1Row2
			// 
			structuresExtender.SetAttributeName(txtCol1Row2, ResourceLoader.LookupString(5877));
			structuresExtender.SetAttributeTypeName(txtCol1Row2, ResourceLoader.LookupString(4907));
			structuresExtender.SetBindPropertyName(txtCol1Row2, ResourceLoader.LookupString(6711));
			txtCol1Row2.Location = new Point(46, 94);
			txtCol1Row2.Name = ResourceLoader.LookupString(5877);
			txtCol1Row2.Size = new Size(151, 20);
			txtCol1Row2.TabIndex = 8;
			// 
			// lblCol3
			// 
			structuresExtender.SetAttributeName(lblCol3, null);
			structuresExtender.SetAttributeTypeName(lblCol3, null);
			lblCol3.AutoSize = true;
			structuresExtender.SetBindPropertyName(lblCol3, null);
			lblCol3.Location = new Point(425, 26);
			lblCol3.Name = ResourceLoader.LookupString(5871);
			lblCol3.Size = new Size(56, 13);
			lblCol3.TabIndex = 32;
			lblCol3.Text = ResourceLoader.LookupString(5846);
			// 
			// lblCol2
			// 
			structuresExtender.SetAttributeName(lblCol2, null);
			structuresExtender.SetAttributeTypeName(lblCol2, null);
			lblCol2.AutoSize = true;
			structuresExtender.SetBindPropertyName(lblCol2, null);
			lblCol2.Location = new Point(239, 26);
			lblCol2.Name = ResourceLoader.LookupString(5825);
			lblCol2.Size = new Size(53, 13);
			lblCol2.TabIndex = 31;
			lblCol2.Text = ResourceLoader.LookupString(5832);
			// 
			// chkCol2Row1
			// 
			structuresExtender.SetAttributeName(chkCol2Row1, ResourceLoader.LookupString(5810));
			structuresExtender.SetAttributeTypeName(chkCol2Row1, null);
			chkCol2Row1.AutoSize = true;
			structuresExtender.SetBindPropertyName(chkCol2Row1, null);
			chkCol2Row1.Checked = true;
			chkCol2Row1.CheckState = CheckState.Checked;
			structuresExtender.SetIsFilter(chkCol2Row1, true);
			chkCol2Row1.Location = new Point(222, 59);
			chkCol2Row1.Name = ResourceLoader.LookupString(5819);
			chkCol2Row1.Size = new Size(15, 14);
			chkCol2Row1.TabIndex = 3;
			chkCol2Row1.UseVisualStyleBackColor = true;
			// 
			// cbCol2Row1
			// 
			structuresExtender.SetAttributeName(cbCol2Row1, ResourceLoader.LookupString(5810));
			structuresExtender.SetAttributeTypeName(cbCol2Row1, ResourceLoader.LookupString(6686));
			structuresExtender.SetBindPropertyName(cbCol2Row1, ResourceLoader.LookupString(6662));
			cbCol2Row1.DropDownStyle = ComboBoxStyle.DropDownList;
			cbCol2Row1.FormattingEnabled = true;
			cbCol2Row1.Items.AddRange(new object[] {
				ResourceLoader.LookupString(5412),
				ResourceLoader.LookupString(5392),
				ResourceLoader.LookupString(5405)});
			cbCol2Row1.Location = new Point(242, 56);
			cbCol2Row1.Name = ResourceLoader.LookupString(5810);
			cbCol2Row1.Size = new Size(121, 21);
			cbCol2Row1.TabIndex = 4;
			// 
			// chkCol3Row1
			// 
			structuresExtender.SetAttributeName(chkCol3Row1, ResourceLoader.LookupString(5804));
			structuresExtender.SetAttributeTypeName(chkCol3Row1, null);
			chkCol3Row1.AutoSize = true;
			structuresExtender.SetBindPropertyName(chkCol3Row1, null);
			chkCol3Row1.Checked = true;
			chkCol3Row1.CheckState = CheckState.Checked;
			structuresExtender.SetIsFilter(chkCol3Row1, true);
			chkCol3Row1.Location = new Point(408, 59);
			chkCol3Row1.Name = ResourceLoader.LookupString(5782);
			chkCol3Row1.Size = new Size(15, 14);
			chkCol3Row1.TabIndex = 5;
			chkCol3Row1.UseVisualStyleBackColor = true;
			// 
			// txtCol3Row1
			// 
			structuresExtender.SetAttributeName(txtCol3Row1, ResourceLoader.LookupString(5804));
			structuresExtender.SetAttributeTypeName(txtCol3Row1, ResourceLoader.LookupString(4907));
			structuresExtender.SetBindPropertyName(txtCol3Row1, ResourceLoader.LookupString(6711));
			txtCol3Row1.Location = new Point(428, 56);
			txtCol3Row1.Name = ResourceLoader.LookupString(5804);
			txtCol3Row1.Size = new Size(259, 20);
			txtCol3Row1.TabIndex = 6;
			// 
			// chkCol1Row1
			// 
			structuresExtender.SetAttributeName(chkCol1Row1, ResourceLoader.LookupString(5768));
			structuresExtender.SetAttributeTypeName(chkCol1Row1, null);
			chkCol1Row1.AutoSize = true;
			structuresExtender.SetBindPropertyName(chkCol1Row1, null);
			chkCol1Row1.Checked = true;
			chkCol1Row1.CheckState = CheckState.Checked;
			structuresExtender.SetIsFilter(chkCol1Row1, true);
			chkCol1Row1.Location = new Point(26, 59);
			chkCol1Row1.Name = ResourceLoader.LookupString(6001);
			chkCol1Row1.Size = new Size(15, 14);
			chkCol1Row1.TabIndex = 1;
			chkCol1Row1.UseVisualStyleBackColor = true;
			// 
			// txtCol1Row1
			// 
			structuresExtender.SetAttributeName(txtCol1Row1, ResourceLoader.LookupString(5768));
			structuresExtender.SetAttributeTypeName(txtCol1Row1, ResourceLoader.LookupString(4907));
			structuresExtender.SetBindPropertyName(txtCol1Row1, ResourceLoader.LookupString(6711));
			txtCol1Row1.Location = new Point(46, 56);
			txtCol1Row1.Name = ResourceLoader.LookupString(5768);
			txtCol1Row1.Size = new Size(151, 20);
			txtCol1Row1.TabIndex = 2;
			// 
			// lblCol1
			// 
			structuresExtender.SetAttributeName(lblCol1, null);
			structuresExtender.SetAttributeTypeName(lblCol1, null);
			lblCol1.AutoSize = true;
			structuresExtender.SetBindPropertyName(lblCol1, null);
			lblCol1.Location = new Point(43, 26);
			lblCol1.Name = ResourceLoader.LookupString(5986);
			lblCol1.Size = new Size(84, 13);
			lblCol1.TabIndex = 3;
			lblCol1.Text = ResourceLoader.LookupString(5993);
			// 
			// tabAbout
			// 
			structuresExtender.SetAttributeName(tabAbout, null);
			structuresExtender.SetAttributeTypeName(tabAbout, null);
			structuresExtender.SetBindPropertyName(tabAbout, null);
			tabAbout.Controls.Add(lblProtected);
			tabAbout.Controls.Add(lblSM24Guid);
			tabAbout.Controls.Add(lblPluginCaption);
			tabAbout.Controls.Add(lblVersion);
			tabAbout.Controls.Add(lblVersionCaption);
			tabAbout.Controls.Add(pictureLogo);
			tabAbout.Location = new Point(4, 22);
			tabAbout.Name = ResourceLoader.LookupString(5975);
			tabAbout.Padding = new Padding(3);
			tabAbout.Size = new Size(858, 525);
			tabAbout.TabIndex = 3;
			tabAbout.Text = ResourceLoader.LookupString(5952);
			tabAbout.UseVisualStyleBackColor = true;
			// 
			// lblSM24Guid
			// 
			structuresExtender.SetAttributeName(lblSM24Guid, null);
			structuresExtender.SetAttributeTypeName(lblSM24Guid, null);
			lblSM24Guid.AutoSize = true;
			structuresExtender.SetBindPropertyName(lblSM24Guid, null);
			lblSM24Guid.Location = new Point(239, 14);
			lblSM24Guid.Name = ResourceLoader.LookupString(5963);
			lblSM24Guid.Size = new Size(61, 13);
			lblSM24Guid.TabIndex = 4;
			lblSM24Guid.Text = ResourceLoader.LookupString(5939);
			// 
			// lblPluginCaption
			// 
			structuresExtender.SetAttributeName(lblPluginCaption, null);
			structuresExtender.SetAttributeTypeName(lblPluginCaption, null);
			lblPluginCaption.AutoSize = true;
			structuresExtender.SetBindPropertyName(lblPluginCaption, null);
			lblPluginCaption.Location = new Point(181, 14);
			lblPluginCaption.Name = ResourceLoader.LookupString(5950);
			lblPluginCaption.Size = new Size(52, 13);
			lblPluginCaption.TabIndex = 3;
			lblPluginCaption.Text = ResourceLoader.LookupString(5925);
			// 
			// lblVersion
			// 
			structuresExtender.SetAttributeName(lblVersion, null);
			structuresExtender.SetAttributeTypeName(lblVersion, null);
			lblVersion.AutoSize = true;
			structuresExtender.SetBindPropertyName(lblVersion, null);
			lblVersion.Location = new Point(102, 14);
			lblVersion.Name = ResourceLoader.LookupString(5935);
			lblVersion.Size = new Size(21, 13);
			lblVersion.TabIndex = 2;
			lblVersion.Text = ResourceLoader.LookupString(5914);
			// 
			// lblVersionCaption
			// 
			structuresExtender.SetAttributeName(lblVersionCaption, null);
			structuresExtender.SetAttributeTypeName(lblVersionCaption, null);
			lblVersionCaption.AutoSize = true;
			structuresExtender.SetBindPropertyName(lblVersionCaption, null);
			lblVersionCaption.Location = new Point(32, 14);
			lblVersionCaption.Name = ResourceLoader.LookupString(5917);
			lblVersionCaption.Size = new Size(64, 13);
			lblVersionCaption.TabIndex = 1;
			lblVersionCaption.Text = ResourceLoader.LookupString(5892);
			// 
			// pictureLogo
			// 
			structuresExtender.SetAttributeName(pictureLogo, null);
			structuresExtender.SetAttributeTypeName(pictureLogo, null);
			structuresExtender.SetBindPropertyName(pictureLogo, null);
			pictureLogo.Image = (Image)resources.GetObject(ResourceLoader.LookupString(6129));
			pictureLogo.Location = new Point(15, 30);
			pictureLogo.Name = ResourceLoader.LookupString(6115);
			pictureLogo.Size = new Size(155, 155);
			pictureLogo.SizeMode = PictureBoxSizeMode.Zoom;
			pictureLogo.TabIndex = 0;
			pictureLogo.TabStop = false;
			// 
			// saveLoad
			// 
			structuresExtender.SetAttributeName(saveLoad, null);
			structuresExtender.SetAttributeTypeName(saveLoad, null);
			saveLoad.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			structuresExtender.SetBindPropertyName(saveLoad, null);
			saveLoad.Dock = DockStyle.Top;
			saveLoad.HelpKeyword = "";
			saveLoad.HelpUrl = "";
			saveLoad.Location = new Point(3, 3);
			saveLoad.Name = ResourceLoader.LookupString(6127);
			saveLoad.SaveAsText = "";
			saveLoad.Size = new Size(866, 43);
			saveLoad.TabIndex = 0;
			// 
			// lblProtected
			// 
			structuresExtender.SetAttributeName(lblProtected, null);
			structuresExtender.SetAttributeTypeName(lblProtected, null);
			lblProtected.AutoSize = true;
			structuresExtender.SetBindPropertyName(lblProtected, null);
			lblProtected.Location = new Point(333, 14);
			lblProtected.Name = ResourceLoader.LookupString(6105);
			lblProtected.Size = new Size(0, 13);
			lblProtected.TabIndex = 5;
			// 
			// JalbeRexForm
			// 
			structuresExtender.SetAttributeName(this, null);
			structuresExtender.SetAttributeTypeName(this, null);
			AutoScaleMode = AutoScaleMode.None;
			structuresExtender.SetBindPropertyName(this, null);
			ClientSize = new Size(872, 641);
			Controls.Add(tableLayoutPanel);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			Icon = (Icon)resources.GetObject(ResourceLoader.LookupString(6088));
			KeyPreview = true;
			MaximizeBox = false;
			Name = ResourceLoader.LookupString(6067);
			Text = ResourceLoader.LookupString(6059);
			Load += new EventHandler(JalbeRexForm_Load);
			KeyPress += new KeyPressEventHandler(KeyPressform);
			tableLayoutPanel.ResumeLayout(false);
			tab_general.ResumeLayout(false);
			tabPage1.ResumeLayout(false);
			tabPage1.PerformLayout();
			((ISupportInitialize)picture1).EndInit();
			((ISupportInitialize)picture2).EndInit();
			((ISupportInitialize)picture3).EndInit();
			tabPage2.ResumeLayout(false);
			tabPage2.PerformLayout();
			((ISupportInitialize)pictureValues).EndInit();
			((ISupportInitialize)pictureType3).EndInit();
			((ISupportInitialize)pictureType2).EndInit();
			((ISupportInitialize)pictureType1).EndInit();
			tabPage3.ResumeLayout(false);
			tabPage3.PerformLayout();
			tabPage4.ResumeLayout(false);
			tabPage4.PerformLayout();
			tabAbout.ResumeLayout(false);
			tabAbout.PerformLayout();
			((ISupportInitialize)pictureLogo).EndInit();
			ResumeLayout(false);
		}
		#endregion
	}
}
