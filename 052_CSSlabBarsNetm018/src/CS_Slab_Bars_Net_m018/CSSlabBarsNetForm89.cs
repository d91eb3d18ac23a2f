/*
 * Defines the Windows Forms dialog of a Tekla Structures plug-in, built on PluginFormBase. The
 * constructor builds the controls and fills two labels. On load, localization runs first, then a
 * help file is searched for in up to three folders in turn. The dialog buttons call the base
 * form's Apply, Modify, Get and ToggleSelection, and OK applies before it closes. Four pairs of
 * push and pull handlers copy grade, size and bending radius between text boxes and four
 * reinforcement catalogue controls. A pick handler sends the primary values through a selection
 * dialog filled from the rebar catalogue, and one handler shows or hides a fixed group of controls
 * depending on a combo box choice.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Globalization;

using Tekla.Structures;
using Tekla.Structures.TeklaStructuresInternal;
using Tekla.Structures.Model;
using Tekla.Structures.Catalogs;
using Tekla.Structures.Dialog;
using Tekla.Structures.Dialog.UIControls;
using Tekla.Structures.Plugins;
using Tekla.Structures.Datatype;

namespace CS_Slab_Bars_Net_m018
{
	public partial class CSSlabBarsNetForm89 : PluginFormBase
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TableLayoutPanel MainLayout;
		private Tekla.Structures.Dialog.UIControls.SaveLoad SaveLoad;
		private System.Windows.Forms.TableLayoutPanel ButtonLayout;
		private System.Windows.Forms.TabControl MainTabs;
		private System.Windows.Forms.TabPage RebarTab;
		private System.Windows.Forms.TabPage StirrupTab;
		private Tekla.Structures.Dialog.UIControls.OkApplyModifyGetOnOffCancel DialogButtons;
		/// <summary>
		/// Gets a help namespace, navigator and keyword only when LoadHelpFile finds an existing
		/// help file; otherwise this code leaves it untouched.
		/// </summary>
		private System.Windows.Forms.HelpProvider HelpProvider;
		private System.Windows.Forms.ImageList BarImages01;
		private System.Windows.Forms.ImageList BarImages02;
		private System.Windows.Forms.ImageList BarImages03;
		private System.Windows.Forms.ImageList BarImages04;
		private System.Windows.Forms.ImageList BarImages05;
		private System.Windows.Forms.ImageList BarImages06;
		private System.Windows.Forms.ImageList BarImages07;
		private System.Windows.Forms.ImageList BarImages08;
		private System.Windows.Forms.ImageList BarImages09;
		private System.Windows.Forms.ImageList BarImages10;
		private System.Windows.Forms.ImageList BarImages11;
		private System.Windows.Forms.ImageList BarImages12;
		private System.Windows.Forms.ImageList BarImages13;
		private System.Windows.Forms.TabControl InnerTabs;
		private System.Windows.Forms.TabPage InnerTab;
		private System.Windows.Forms.Label Label1;
		private System.Windows.Forms.Label Label2;
		private System.Windows.Forms.CheckBox CheckBox1;
		private System.Windows.Forms.CheckBox CheckBox2;
		private System.Windows.Forms.ComboBox ComboBox1;
		private System.Windows.Forms.ComboBox ComboBox2;
		private System.Windows.Forms.TextBox TextBox1;
		private System.Windows.Forms.TextBox TextBox2;
		private System.Windows.Forms.TextBox TextBox3;
		private System.Windows.Forms.TextBox TextBox4;
		private System.Windows.Forms.TextBox TextBox5;
		private System.Windows.Forms.TextBox TextBox6;
		private System.Windows.Forms.TextBox TextBox7;
		private System.Windows.Forms.TextBox TextBox8;
		private System.Windows.Forms.TextBox TextBox9;
		private System.Windows.Forms.TextBox TextBox10;
		private System.Windows.Forms.TextBox TextBox11;
		private System.Windows.Forms.TextBox TextBox12;
		private System.Windows.Forms.TextBox TextBox13;
		private System.Windows.Forms.TextBox TextBox14;
		private System.Windows.Forms.TextBox TextBox15;
		private System.Windows.Forms.TextBox TextBox16;
		private System.Windows.Forms.TextBox TextBox17;
		private System.Windows.Forms.TextBox TextBox18;
		private System.Windows.Forms.CheckBox CheckBox3;
		private System.Windows.Forms.Label Label3;
		private System.Windows.Forms.CheckBox CheckBox4;
		private System.Windows.Forms.Label Label4;
		private System.Windows.Forms.ComboBox ComboBox3;
		private System.Windows.Forms.CheckBox CheckBox5;
		private System.Windows.Forms.Label Label5;
		private System.Windows.Forms.CheckBox CheckBox6;
		private System.Windows.Forms.Label Label6;
		/// <summary>
		/// Paired by PushSecondaryToCatalog and PullSecondaryFromCatalog with TextBox3 (grade),
		/// TextBox4 (size) and TextBox43 (bending radius).
		/// </summary>
		private Tekla.Structures.Dialog.UIControls.ReinforcementCatalog Catalog1;
		private System.Windows.Forms.CheckBox CheckBox7;
		private System.Windows.Forms.Label Label7;
		private System.Windows.Forms.CheckBox CheckBox8;
		private System.Windows.Forms.Label Label8;
		private System.Windows.Forms.CheckBox CheckBox9;
		private System.Windows.Forms.Label Label9;
		private System.Windows.Forms.ComboBox ComboBox4;
		private System.Windows.Forms.CheckBox CheckBox10;
		private System.Windows.Forms.Label Label10;
		private System.Windows.Forms.CheckBox CheckBox11;
		private System.Windows.Forms.Label Label11;
		/// <summary>
		/// Paired by PushPrimaryToCatalog and PullPrimaryFromCatalog with TextBox7 (grade),
		/// TextBox8 (size) and TextBox42 (bending radius); OnPickRebar works on the same three
		/// boxes.
		/// </summary>
		private Tekla.Structures.Dialog.UIControls.ReinforcementCatalog Catalog2;
		private System.Windows.Forms.CheckBox CheckBox12;
		private System.Windows.Forms.Label Label12;
		private System.Windows.Forms.CheckBox CheckBox13;
		private System.Windows.Forms.Label Label13;
		private System.Windows.Forms.CheckBox CheckBox14;
		private System.Windows.Forms.Label Label14;
		private System.Windows.Forms.PictureBox PictureBox1;
		private System.Windows.Forms.PictureBox PictureBox2;
		private System.Windows.Forms.ComboBox ComboBox5;
		private System.Windows.Forms.CheckBox CheckBox15;
		private System.Windows.Forms.Label Label15;
		private System.Windows.Forms.Label Label16;
		private System.Windows.Forms.PictureBox PictureBox3;
		private System.Windows.Forms.PictureBox PictureBox4;
		private System.Windows.Forms.CheckBox CheckBox16;
		private System.Windows.Forms.Label Label17;
		private System.Windows.Forms.ComboBox ComboBox6;
		private System.Windows.Forms.CheckBox CheckBox17;
		private System.Windows.Forms.Label Label18;
		private System.Windows.Forms.CheckBox CheckBox18;
		private System.Windows.Forms.Label Label19;
		/// <summary>
		/// Paired by PushQuaternaryToCatalog and PullQuaternaryFromCatalog with TextBox12 (grade),
		/// TextBox13 (size) and TextBox23 (bending radius).
		/// </summary>
		private Tekla.Structures.Dialog.UIControls.ReinforcementCatalog Catalog3;
		private System.Windows.Forms.CheckBox CheckBox19;
		private System.Windows.Forms.Label Label20;
		private System.Windows.Forms.ComboBox ComboBox7;
		private System.Windows.Forms.CheckBox CheckBox20;
		private System.Windows.Forms.Label Label21;
		private System.Windows.Forms.CheckBox CheckBox21;
		private System.Windows.Forms.Label Label22;
		private System.Windows.Forms.ComboBox ComboBox8;
		private System.Windows.Forms.CheckBox CheckBox22;
		private System.Windows.Forms.Label Label23;
		private System.Windows.Forms.CheckBox CheckBox23;
		private System.Windows.Forms.Label Label24;
		/// <summary>
		/// Paired by PushTertiaryToCatalog and PullTertiaryFromCatalog with TextBox15 (grade),
		/// TextBox16 (size) and TextBox22 (bending radius).
		/// </summary>
		private Tekla.Structures.Dialog.UIControls.ReinforcementCatalog Catalog4;
		private System.Windows.Forms.CheckBox CheckBox24;
		private System.Windows.Forms.Label Label25;
		private System.Windows.Forms.Label Label26;
		/// <summary>
		/// UpdateOptionVisibility reads its SelectedIndex: index 1 shows the optional group, and
		/// any other index hides it.
		/// </summary>
		private System.Windows.Forms.ComboBox ComboBox9;
		private System.Windows.Forms.CheckBox CheckBox25;
		/// <summary>
		/// Consulted only when ComboBox9 is not at index 1; at index 0 it makes
		/// UpdateOptionVisibility disable four related controls.
		/// </summary>
		private System.Windows.Forms.ComboBox ComboBox10;
		private System.Windows.Forms.CheckBox CheckBox26;
		private System.Windows.Forms.CheckBox CheckBox27;
		private System.Windows.Forms.CheckBox CheckBox28;
		private Tekla.Structures.Dialog.UIControls.ImageListComboBox ImageComboBox1;
		private Tekla.Structures.Dialog.UIControls.ImageListComboBox ImageComboBox2;
		private System.Windows.Forms.Label Label27;
		private System.Windows.Forms.Label Label28;
		private System.Windows.Forms.ComboBox ComboBox11;
		private System.Windows.Forms.CheckBox CheckBox29;
		private System.Windows.Forms.Label Label29;
		private System.Windows.Forms.ComboBox ComboBox12;
		private System.Windows.Forms.CheckBox CheckBox30;
		private System.Windows.Forms.Label Label30;
		private System.Windows.Forms.CheckBox CheckBox31;
		private System.Windows.Forms.CheckBox CheckBox32;
		private System.Windows.Forms.TabPage TabPage4;
		private System.Windows.Forms.TextBox TextBox19;
		private System.Windows.Forms.TextBox TextBox20;
		private System.Windows.Forms.TextBox TextBox21;
		private System.Windows.Forms.CheckBox CheckBox33;
		private System.Windows.Forms.Label Label31;
		private System.Windows.Forms.CheckBox CheckBox34;
		private System.Windows.Forms.Label Label32;
		private System.Windows.Forms.ComboBox ComboBox13;
		private System.Windows.Forms.CheckBox CheckBox35;
		private System.Windows.Forms.Label Label33;
		private System.Windows.Forms.PictureBox PictureBox5;
		private System.Windows.Forms.PictureBox PictureBox6;
		private System.Windows.Forms.PictureBox PictureBox7;
		private System.Windows.Forms.CheckBox CheckBox36;
		private System.Windows.Forms.CheckBox CheckBox37;
		private System.Windows.Forms.Label Label34;
		private System.Windows.Forms.Label Label35;
		private Tekla.Structures.Dialog.UIControls.ImageListComboBox ImageComboBox3;
		private Tekla.Structures.Dialog.UIControls.ImageListComboBox ImageComboBox4;
		private System.Windows.Forms.Label Label36;
		private System.Windows.Forms.PictureBox PictureBox8;
		private System.Windows.Forms.CheckBox CheckBox38;
		private System.Windows.Forms.Label Label37;
		private System.Windows.Forms.CheckBox CheckBox39;
		private System.Windows.Forms.ComboBox ComboBox14;
		private System.Windows.Forms.Label Label38;
		private System.Windows.Forms.CheckBox CheckBox40;
		private Tekla.Structures.Dialog.UIControls.ImageListComboBox ImageComboBox5;
		private System.Windows.Forms.TabPage TabPage5;
		private System.Windows.Forms.TextBox TextBox22;
		private System.Windows.Forms.TextBox TextBox23;
		private System.Windows.Forms.TextBox TextBox24;
		private System.Windows.Forms.TextBox TextBox25;
		private System.Windows.Forms.TextBox TextBox26;
		private System.Windows.Forms.TextBox TextBox27;
		private System.Windows.Forms.TextBox TextBox28;
		private System.Windows.Forms.TextBox TextBox29;
		private System.Windows.Forms.TextBox TextBox30;
		private System.Windows.Forms.TextBox TextBox31;
		private System.Windows.Forms.TextBox TextBox32;
		private System.Windows.Forms.TextBox TextBox33;
		private System.Windows.Forms.TextBox TextBox34;
		private System.Windows.Forms.TextBox TextBox35;
		private System.Windows.Forms.TextBox TextBox36;
		private System.Windows.Forms.TextBox TextBox37;
		private System.Windows.Forms.TextBox TextBox38;
		private System.Windows.Forms.TextBox TextBox39;
		private System.Windows.Forms.TextBox TextBox40;
		private System.Windows.Forms.TextBox TextBox41;
		/// <summary>
		/// Primary bending radius box; PushPrimaryToCatalog parses it, and UpdateOptionVisibility
		/// hides and shows it with the optional group.
		/// </summary>
		private System.Windows.Forms.TextBox TextBox42;
		/// <summary>
		/// Secondary bending radius box; PushSecondaryToCatalog parses it, and it is hidden and
		/// shown together with TextBox42.
		/// </summary>
		private System.Windows.Forms.TextBox TextBox43;
		private System.Windows.Forms.TextBox TextBox44;
		private Tekla.Structures.Dialog.UIControls.ImageListComboBox ImageComboBox6;
		private Tekla.Structures.Dialog.UIControls.ImageListComboBox ImageComboBox7;
		private Tekla.Structures.Dialog.UIControls.ImageListComboBox ImageComboBox8;
		private Tekla.Structures.Dialog.UIControls.ImageListComboBox ImageComboBox9;
		private System.Windows.Forms.CheckBox CheckBox41;
		private System.Windows.Forms.CheckBox CheckBox42;
		private System.Windows.Forms.CheckBox CheckBox43;
		private System.Windows.Forms.CheckBox CheckBox44;
		private System.Windows.Forms.CheckBox CheckBox45;
		private System.Windows.Forms.CheckBox CheckBox46;
		private System.Windows.Forms.CheckBox CheckBox47;
		private System.Windows.Forms.CheckBox CheckBox48;
		private System.Windows.Forms.PictureBox PictureBox9;
		private System.Windows.Forms.Label Label39;
		private System.Windows.Forms.PictureBox PictureBox10;
		private System.Windows.Forms.PictureBox PictureBox11;
		private System.Windows.Forms.Label Label40;
		private System.Windows.Forms.CheckBox CheckBox49;
		private System.Windows.Forms.CheckBox CheckBox50;
		private System.Windows.Forms.CheckBox CheckBox51;
		private System.Windows.Forms.Label Label41;
		private System.Windows.Forms.CheckBox CheckBox52;
		private System.Windows.Forms.CheckBox CheckBox53;
		private System.Windows.Forms.CheckBox CheckBox54;
		private System.Windows.Forms.Label Label42;
		private System.Windows.Forms.CheckBox CheckBox55;
		private System.Windows.Forms.CheckBox CheckBox56;
		private Tekla.Structures.Dialog.UIControls.ImageListComboBox ImageComboBox10;
		private Tekla.Structures.Dialog.UIControls.ImageListComboBox ImageComboBox11;
		private Tekla.Structures.Dialog.UIControls.ImageListComboBox ImageComboBox12;
		private Tekla.Structures.Dialog.UIControls.ImageListComboBox ImageComboBox13;
		private System.Windows.Forms.PictureBox PictureBox12;
		private System.Windows.Forms.CheckBox CheckBox57;
		private System.Windows.Forms.ComboBox ComboBox15;
		private System.Windows.Forms.CheckBox CheckBox58;
		private System.Windows.Forms.Label Label43;
		private System.Windows.Forms.TabPage TabPage6;
		private System.Windows.Forms.PictureBox PictureBox13;
		private System.Windows.Forms.PictureBox PictureBox14;
		private System.Windows.Forms.PictureBox PictureBox15;
		private System.Windows.Forms.PictureBox PictureBox16;
		private System.Windows.Forms.Label Label44;
		private System.Windows.Forms.TextBox TextBox45;
		private System.Windows.Forms.TextBox TextBox46;
		private System.Windows.Forms.TextBox TextBox47;
		private System.Windows.Forms.TextBox TextBox48;
		private System.Windows.Forms.TextBox TextBox49;
		private System.Windows.Forms.TextBox TextBox50;
		private System.Windows.Forms.TextBox TextBox51;
		private System.Windows.Forms.TextBox TextBox52;
		private System.Windows.Forms.TextBox TextBox53;
		private System.Windows.Forms.TextBox TextBox54;
		private System.Windows.Forms.TextBox TextBox55;
		private System.Windows.Forms.TextBox TextBox56;
		private System.Windows.Forms.TextBox TextBox57;
		private System.Windows.Forms.TextBox TextBox58;
		private System.Windows.Forms.TextBox TextBox59;
		private System.Windows.Forms.TextBox TextBox60;
		private System.Windows.Forms.CheckBox CheckBox59;
		private System.Windows.Forms.CheckBox CheckBox60;
		private System.Windows.Forms.CheckBox CheckBox61;
		private System.Windows.Forms.CheckBox CheckBox62;
		private System.Windows.Forms.Label Label45;
		private System.Windows.Forms.CheckBox CheckBox63;
		private System.Windows.Forms.CheckBox CheckBox64;
		private System.Windows.Forms.CheckBox CheckBox65;
		private System.Windows.Forms.CheckBox CheckBox66;
		private System.Windows.Forms.Label Label46;
		private System.Windows.Forms.CheckBox CheckBox67;
		private System.Windows.Forms.CheckBox CheckBox68;
		private System.Windows.Forms.CheckBox CheckBox69;
		private System.Windows.Forms.CheckBox CheckBox70;
		private System.Windows.Forms.Label Label47;
		private System.Windows.Forms.CheckBox CheckBox71;
		private System.Windows.Forms.Label Label48;
		private System.Windows.Forms.CheckBox CheckBox72;
		private System.Windows.Forms.Label Label49;
		private System.Windows.Forms.CheckBox CheckBox73;
		private System.Windows.Forms.Label Label50;
		private System.Windows.Forms.CheckBox CheckBox74;
		private System.Windows.Forms.Label Label51;
		private System.Windows.Forms.CheckBox CheckBox75;
		private System.Windows.Forms.CheckBox CheckBox76;
		private System.Windows.Forms.CheckBox CheckBox77;
		private System.Windows.Forms.CheckBox CheckBox78;
		private System.Windows.Forms.CheckBox CheckBox79;
		private System.Windows.Forms.CheckBox CheckBox80;
		private System.Windows.Forms.CheckBox CheckBox81;
		private System.Windows.Forms.CheckBox CheckBox82;
		private System.Windows.Forms.TextBox TextBox61;
		private System.Windows.Forms.TextBox TextBox62;
		private System.Windows.Forms.Label Label52;
		private System.Windows.Forms.Label Label53;
		private System.Windows.Forms.Label Label54;
		private System.Windows.Forms.Label Label55;
		private System.Windows.Forms.Label Label56;
		private System.Windows.Forms.Label Label57;
		private System.Windows.Forms.Label Label58;
		private System.Windows.Forms.Label Label59;
		private System.Windows.Forms.Label Label60;
		private System.Windows.Forms.Label Label61;
		private System.Windows.Forms.Label Label62;
		private System.Windows.Forms.Label Label63;
		private System.Windows.Forms.Label Label64;
		private System.Windows.Forms.Label Label65;
		private System.Windows.Forms.CheckBox CheckBox83;
		private System.Windows.Forms.TextBox TextBox63;
		private System.Windows.Forms.Label Label66;
		private System.Windows.Forms.CheckBox CheckBox84;
		private System.Windows.Forms.TextBox TextBox64;
		private System.Windows.Forms.TextBox TextBox65;
		private System.Windows.Forms.TextBox TextBox66;
		private System.Windows.Forms.TextBox TextBox67;
		private System.Windows.Forms.CheckBox CheckBox85;
		private System.Windows.Forms.CheckBox CheckBox86;
		private System.Windows.Forms.CheckBox CheckBox87;
		private System.Windows.Forms.CheckBox CheckBox88;
		private Tekla.Structures.Dialog.UIControls.ImageListComboBox ImageComboBox14;
		private System.Windows.Forms.ImageList ImageList14;
		private System.Windows.Forms.TabPage TabPage7;
		private System.Windows.Forms.Label Label67;
		private System.Windows.Forms.PictureBox PictureBox17;
		private System.Windows.Forms.Label Label68;
		private System.Windows.Forms.Label Label69;
		private System.Windows.Forms.Label Label70;
		private System.Windows.Forms.Label Label71;

		public CSSlabBarsNetForm89()
		{
			// Runs first because the label assignments below rely on the controls it creates.
			InitializeComponent();
			// The new object is not stored; it is only constructed with this form as its argument.
			new pelnovel.UIPosition(this);
			// Label68 and Label70 are filled here, before the form loads, while Label67 is filled
			// later in LoadLocalization.
			Label68.Text = TextResources.afw(5811);
			Label70.Text = pelnovel.Constants.GetTSVersion();
		}

		/// <summary>
		/// Apply runs before Close, so the dialog's values are applied while the form is still
		/// open.
		/// </summary>
		private void OnOkClick(object sender, System.EventArgs e)
		{
			this.Apply();
			this.Close();
		}

		private void OnApplyClick(object sender, System.EventArgs e)
		{			
			this.Apply();
		}

		private void OnModifyClick(object sender, System.EventArgs e)
		{
			this.Modify();
		}

		private void OnGetClick(object sender, System.EventArgs e)
		{
			this.Get();
		}

		private void OnToggleSelectionClick(object sender, System.EventArgs e)
		{
			this.ToggleSelection();
		}

		/// <summary>
		/// Closes without calling Apply, so edits made since the last Apply or OK are not applied
		/// by this handler.
		/// </summary>
		private void OnCancelClick(object sender, System.EventArgs e)
		{			
			this.Close();
		}

		/// <summary>
		/// Localization runs before the help lookup; both happen at load time, after the
		/// constructor has already filled Label68 and Label70.
		/// </summary>
		private void OnFormLoad(object sender, EventArgs e)
		{
			this.LoadLocalization();
			this.LoadHelpFile();
		}

		/// <summary>
		/// Tries up to three locations for the same help file name and stops at the first one that
		/// exists. If none exists, no help namespace, navigator or keyword is set on the form.
		/// </summary>
		private void LoadHelpFile()
        {
			// The help file name comes from a numbered text resource and is the same for all three
			// tries.
			string Path_HelpFile = TextResources.afw(5764);
			string tspath_tsmodel_files = string.Empty;
			string FullPath_Helpfile = string.Empty;

			// The first folder is taken from an advanced option whose name also comes from a text
			// resource.
			TeklaStructuresSettings.GetAdvancedOption(TextResources.afw(5787), ref tspath_tsmodel_files);
			FullPath_Helpfile = Path.Combine(tspath_tsmodel_files, Path_HelpFile);
			
			// Each later try runs only when the path built so far does not exist, and each one
			// overwrites tspath_tsmodel_files through the same ref argument.
			if (File.Exists(FullPath_Helpfile) == false) //check first in model folder for help file
			{
				TeklaStructuresSettings.GetAdvancedOption("XSDATADIR", ref tspath_tsmodel_files);//if not get the system folder
				FullPath_Helpfile = Path.Combine(tspath_tsmodel_files, Path_HelpFile);
			}
			if (File.Exists(FullPath_Helpfile) == false)
			{
				// The third try adds an Environments subfolder; with XSPROGRAM set to P and help
				// name H, the checked path is P combined with Environments and then with H.
				TeklaStructuresSettings.GetAdvancedOption("XSPROGRAM", ref tspath_tsmodel_files);//if not get the system folder
				FullPath_Helpfile = Path.Combine(tspath_tsmodel_files, "Environments");
				FullPath_Helpfile = Path.Combine(FullPath_Helpfile, Path_HelpFile);
			}
			// Checked again because the last fallback is not verified inside its own branch.
			if (File.Exists(FullPath_Helpfile))
			{
				HelpProvider.HelpNamespace = FullPath_Helpfile;
				HelpProvider.SetHelpNavigator(this, HelpNavigator.Topic);
				// The help opens at the default.htm topic inside the found help file.
				HelpProvider.SetHelpKeyword(this, "default.htm");
			}
		}

		/// <summary>
		/// Reads the dialog language and loads the translation file before localizing the form's
		/// controls, then sets the version label.
		/// </summary>
		private void LoadLocalization()
		{
			string FilePath = string.Empty;
			Dialogs.SetSettings(string.Empty);
			// The setting is cast straight to string: a null value passes through as null, while a
			// value of another type throws InvalidCastException.
			this.Localization.Language = (string)Settings.GetValue("XS_DIALOG_LANGUAGE");
			TeklaStructuresSettings.GetAdvancedOption("XSMODEL", ref FilePath);
			// The file path is the XSMODEL folder combined with a file also named XSMODEL; with
			// the option set to folder M, the path is M combined with XSMODEL.
			FilePath = Path.Combine(FilePath,"XSMODEL");
			LocalizeForm.Localization.LoadFile(FilePath);
			// Must come after LoadFile, so that the translations are loaded before they are
			// applied to this form.
			LocalizeForm.Localization.Localize(this);
			Label67.Text = pelnovel.Constants.GetProtectedVersion();
		}

		/// <summary>
		/// Turns a tab character into forward focus movement. SelectNextControl moves forward from
		/// the active control, stops only at tab-stop controls, enters nested containers and wraps
		/// past the last control. Other keys pass through unchanged, and e.Handled is not set.
		/// </summary>
		private void OnKeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\t')
			{
				this.SelectNextControl(ActiveControl, true, true, true, true);
			}
		}

		/// <summary>
		/// Copies the primary grade (TextBox7) and size (TextBox8) text into Catalog2 without any
		/// check, so an empty or unknown value reaches the catalogue as it is. Only the radius is
		/// parsed.
		/// </summary>
		private void PushPrimaryToCatalog(object sender, EventArgs e)
		{
			Catalog2.SelectedRebarGrade = TextBox7.Text;
			Catalog2.SelectedRebarSize = TextBox8.Text;
			// An empty radius box, or text that is not a number, leaves the catalogue's current
			// radius as it is, rather than setting it to zero. It is read with a period as the
			// decimal separator, as the plug-in reads its other numbers.
			if (double.TryParse(TextBox42.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out double radius))
				Catalog2.SelectedRebarBendingRadius = radius;
		}

		/// <summary>
		/// Does the reverse of PushPrimaryToCatalog. It writes Catalog2's size, grade and radius
		/// back into TextBox8, TextBox7 and TextBox42 through the base form's SetAttributeValue,
		/// not through Text as the push side does.
		/// </summary>
		private void PullPrimaryFromCatalog(object sender, EventArgs e)
		{
			base.SetAttributeValue(TextBox8, Catalog2.SelectedRebarSize);
			base.SetAttributeValue(TextBox7, Catalog2.SelectedRebarGrade);
			base.SetAttributeValue(TextBox42, Catalog2.SelectedRebarBendingRadius);
		}

		/// <summary>
		/// Follows the same scheme as the primary pair, for Catalog1, with grade in TextBox3, size
		/// in TextBox4 and radius in TextBox43.
		/// </summary>
		private void PushSecondaryToCatalog(object sender, EventArgs e)
		{
			Catalog1.SelectedRebarGrade = TextBox3.Text;
			Catalog1.SelectedRebarSize = TextBox4.Text;
			// An empty radius, or text that is not a number, leaves the catalogue value unchanged.
			if (double.TryParse(TextBox43.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out double radius))
				Catalog1.SelectedRebarBendingRadius = radius;
		}

		/// <summary>
		/// Writes Catalog1's size, grade and radius back into TextBox4, TextBox3 and TextBox43
		/// through SetAttributeValue.
		/// </summary>
		private void PullSecondaryFromCatalog(object sender, EventArgs e)
		{
			base.SetAttributeValue(TextBox4, Catalog1.SelectedRebarSize);
			base.SetAttributeValue(TextBox3, Catalog1.SelectedRebarGrade);
			base.SetAttributeValue(TextBox43, Catalog1.SelectedRebarBendingRadius);
		}

		/// <summary>
		/// Follows the same scheme for Catalog4, with grade in TextBox15, size in TextBox16 and
		/// radius in TextBox22.
		/// </summary>
		private void PushTertiaryToCatalog(object sender, EventArgs e)
		{
			Catalog4.SelectedRebarGrade = TextBox15.Text;
			Catalog4.SelectedRebarSize = TextBox16.Text;
			// An empty radius, or text that is not a number, leaves the catalogue value unchanged.
			if (double.TryParse(TextBox22.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out double radius))
				Catalog4.SelectedRebarBendingRadius = radius;
		}

		/// <summary>
		/// Writes Catalog4's size, grade and radius back into TextBox16, TextBox15 and TextBox22.
		/// </summary>
		private void PullTertiaryFromCatalog(object sender, EventArgs e)
		{
			base.SetAttributeValue(TextBox16, Catalog4.SelectedRebarSize);
			base.SetAttributeValue(TextBox15, Catalog4.SelectedRebarGrade);
			base.SetAttributeValue(TextBox22, Catalog4.SelectedRebarBendingRadius);
		}

		/// <summary>
		/// Follows the same scheme for Catalog3, with grade in TextBox12, size in TextBox13 and
		/// radius in TextBox23.
		/// </summary>
		private void PushQuaternaryToCatalog(object sender, EventArgs e)
		{
			Catalog3.SelectedRebarGrade = TextBox12.Text;
			Catalog3.SelectedRebarSize = TextBox13.Text;
			// An empty radius, or text that is not a number, leaves the catalogue value unchanged.
			if (double.TryParse(TextBox23.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out double radius))
				Catalog3.SelectedRebarBendingRadius = radius;
		}

		/// <summary>
		/// Writes Catalog3's size, grade and radius back into TextBox13, TextBox12 and TextBox23.
		/// </summary>
		private void PullQuaternaryFromCatalog(object sender, EventArgs e)
		{
			base.SetAttributeValue(TextBox13, Catalog3.SelectedRebarSize);
			base.SetAttributeValue(TextBox12, Catalog3.SelectedRebarGrade);
			base.SetAttributeValue(TextBox23, Catalog3.SelectedRebarBendingRadius);
		}

		/// <summary>
		/// Opens the selection dialog preset with the primary size, grade and radius boxes, and on
		/// OK writes the chosen values back into the same three boxes. On any other result, the
		/// boxes are left as they were.
		/// </summary>
		private void OnPickRebar(object sender, EventArgs e)
		{
			// The false argument makes ReadRebarData tag the data as Stirrup, not Main.
			RebarData rebarData = ReadRebarData(TextBox8, TextBox7, TextBox42, false);

			if (ShowReinforcementSelection(rebarData) == DialogResult.OK)
			{
				WriteRebarData(rebarData, TextBox8, TextBox7, TextBox42);
			}
		}

		/// <summary>
		/// Builds a RebarData from three text boxes read through the base form's GetAttributeValue,
		/// with the radius read as a double. Main_Strrup sets the reinforcement type: true gives
		/// Main, false gives Stirrup.
		/// </summary>
		private RebarData ReadRebarData(TextBox textBoxSize, TextBox textBoxGrade, TextBox textBoxBendingRadius, bool Main_Strrup )
		{
			RebarData rebarData = new RebarData();
			rebarData.Size = this.GetAttributeValue<string>(textBoxSize);
			rebarData.Grade = this.GetAttributeValue<string>(textBoxGrade);
			rebarData.BendingRadius = this.GetAttributeValue<double>(textBoxBendingRadius);
			if (Main_Strrup)
				rebarData.ReinforcementType = RebarData.TypeOfReinforcement.Main;
			else
				rebarData.ReinforcementType = RebarData.TypeOfReinforcement.Stirrup;

			return rebarData;
		}

		/// <summary>
		/// Collects every non-null catalogue rebar item and shows a modal selection form preset
		/// with rebarData's size, grade and radius. Only when the form returns OK are its selected
		/// values copied into rebarData. The form's DialogResult is returned in every case.
		/// </summary>
		private DialogResult ShowReinforcementSelection(RebarData rebarData)
		{
			List<RebarItem> rebarItemList = new List<RebarItem>();
			CatalogHandler catalogHandler = new CatalogHandler();

			RebarItemEnumerator rebarEnum = catalogHandler.GetRebarItems();
			while (rebarEnum.MoveNext())
			{
				// Only reading Current is guarded: an item whose read throws is skipped and the
				// loop moves on, but an exception from MoveNext itself is not caught here.
				try
				{
					if (rebarEnum.Current != null)
						rebarItemList.Add(rebarEnum.Current);
				}
				catch { }
			}
			ReinforcementSelectionForm form = null;
			form = new ReinforcementSelectionForm(rebarItemList, rebarData.Size, rebarData.Grade, rebarData.BendingRadius);
			// Blocks until the selection form is closed, so DialogResult below holds its final
			// value.
			form.ShowDialog();

			if (form.DialogResult == DialogResult.OK)
			{
				rebarData.Size = form.SelectedSize;
				rebarData.Grade = form.SelectedGrade;
				rebarData.BendingRadius = form.SelectedBendingRadius;
			}

			return form.DialogResult;
		}

		/// <summary>
		/// Writes through SetAttributeValue, the same route the pull handlers use, in the order
		/// size, grade, radius.
		/// </summary>
		private void WriteRebarData(RebarData rebarData, TextBox textBoxSize, TextBox textBoxGrade, TextBox textBoxBendingRadius)
		{
			base.SetAttributeValue(textBoxSize, rebarData.Size);
			base.SetAttributeValue(textBoxGrade, rebarData.Grade);
			base.SetAttributeValue(textBoxBendingRadius, rebarData.BendingRadius);
		}

		/// <summary>
		/// Shows or hides the same 28 controls together, including the radius boxes TextBox42 and
		/// TextBox43, depending on ComboBox9. At index 1 it also enables four controls. For
		/// example, with ComboBox9 at 0 and ComboBox10 at 0, all 28 controls are hidden and the
		/// four are disabled.
		/// </summary>
		private void UpdateOptionVisibility(object sender, EventArgs e)
		{
			// SelectedIndex is -1 when nothing is chosen, and that case falls into the else branch
			// like any index other than 1.
			int index_Position = ComboBox9.SelectedIndex; 
			if (index_Position == 1)
			{
				ImageComboBox10.Visible = true;
				ImageComboBox9.Visible = true;
				ImageComboBox12.Visible = true;
				ImageComboBox7.Visible = true;
				TextBox31.Visible = true;
				CheckBox48.Visible = true;
				Label62.Visible = true;
				TextBox30.Visible = true;
				CheckBox47.Visible = true;
				Label60.Visible = true;
				TextBox40.Visible = true;
				CheckBox56.Visible = true;
				Label54.Visible = true;
				TextBox41.Visible = true;
				CheckBox55.Visible = true;
				Label52.Visible = true;
				TextBox61.Visible = true;
				CheckBox79.Visible = true;
				Label55.Visible = true;
				TextBox43.Visible = true;
				CheckBox75.Visible = true;
				Label53.Visible = true;
				TextBox42.Visible = true;
				CheckBox77.Visible = true;
				Label63.Visible = true;
				TextBox62.Visible = true;
				CheckBox81.Visible = true;
				Label61.Visible = true;
				// These four are only enabled here, never made visible or hidden, so their
				// visibility is set elsewhere.
				ImageComboBox3.Enabled = true;
				CheckBox36.Enabled = true;
				ImageComboBox4.Enabled = true;
				CheckBox37.Enabled = true;
			}
			else
			{
				// Hiding does not clear the controls: TextBox42 and TextBox43 keep their text, and
				// PushPrimaryToCatalog and PushSecondaryToCatalog still read them while hidden.
				ImageComboBox10.Visible = false;
				ImageComboBox9.Visible = false;
				ImageComboBox12.Visible = false;
				ImageComboBox7.Visible = false;
				TextBox31.Visible = false;
				CheckBox48.Visible = false;
				Label62.Visible = false;
				TextBox30.Visible = false;
				CheckBox47.Visible = false;
				Label60.Visible = false;
				TextBox40.Visible = false;
				CheckBox56.Visible = false;
				Label54.Visible = false;
				TextBox41.Visible = false;
				CheckBox55.Visible = false;
				Label52.Visible = false;
				TextBox61.Visible = false;
				CheckBox79.Visible = false;
				Label55.Visible = false;
				TextBox43.Visible = false;
				CheckBox75.Visible = false;
				Label53.Visible = false;
				TextBox42.Visible = false;
				CheckBox77.Visible = false;
				Label63.Visible = false;
				TextBox62.Visible = false;
				CheckBox81.Visible = false;
				Label61.Visible = false;
				// The four controls are disabled only when ComboBox10 is at index 0. At any other
				// index they keep their current Enabled state. For example, going from ComboBox9
				// at 1 to 2 with ComboBox10 at 1 hides the group but leaves the four enabled.
				if (ComboBox10.SelectedIndex == 0)
				{
					ImageComboBox3.Enabled = false;
					CheckBox36.Enabled = false;
					ImageComboBox4.Enabled = false;
					CheckBox37.Enabled = false;
				}
			}
		}
	}
}
