/*
 * A settings dialog for a Tekla Structures plugin, built on PluginFormBase: five tab pages of text
 * boxes, catalog pickers and combo boxes, each bound by structuresExtender to a named attribute so
 * the base class can read and write plugin values. Almost every value control has a check box with
 * the same attribute name, marked with SetIsFilter and checked by default. On load, the form looks
 * for a help file in up to three folders and loads a localization file before it localizes itself.
 * The dialog buttons call the inherited Apply, Modify, Get and ToggleSelection. Catalog pickers
 * copy their choice into a paired text box and store it as the attribute value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Tekla.Structures.Dialog;
using Tekla.Structures.Model;
using Tekla.Structures.Geometry3d;
using Tekla.Structures;
using Tekla.Structures.Catalogs;
using System.IO;
using Tekla.Structures.Dialog.UIControls;
using static Tekla.Structures.Dialog.UIControls.LocalizeForm;
using pelnovel;

namespace CS_Trimming_steel_Net_m036
{
	/// <summary>
	/// The form is the plugin's dialog; the inherited PluginFormBase handles moving values between
	/// the bound controls and the plugin attributes.
	/// </summary>
	public class CSTrimmingsteelNetm036Form : PluginFormBase
	{
		/// <summary>
		/// Owns the ImageLists created with it, so Dispose frees them along with the form.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		/// <summary>
		/// Its HelpUrl and HelpKeyword stay empty unless InitializeForm finds a help file.
		/// </summary>
		private Tekla.Structures.Dialog.UIControls.SaveLoad saveLoad1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private Tekla.Structures.Dialog.UIControls.OkApplyModifyGetOnOffCancel okApplyModifyGetOnOffCancel1;
		private System.Windows.Forms.HelpProvider helpProvider;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TextBox txt2;
		private System.Windows.Forms.TabPage tabPage5;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.CheckBox chk1;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.TextBox txt3;
		private System.Windows.Forms.CheckBox chk2;
		private System.Windows.Forms.PictureBox pictureBox3;
		/// <summary>
		/// Picks the profile that Profile_SelectionDone writes into txt1.
		/// </summary>
		private Tekla.Structures.Dialog.UIControls.ProfileCatalog pro1;
		private System.Windows.Forms.CheckBox chk3;
		private System.Windows.Forms.TextBox txt1;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox txt5;
		private System.Windows.Forms.CheckBox chk5;
		private System.Windows.Forms.TextBox txt6;
		private System.Windows.Forms.CheckBox chk6;
		private System.Windows.Forms.CheckBox chk7;
		private System.Windows.Forms.TextBox txt9;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		/// <summary>
		/// Picks the material that Material_SelectionDone writes into txt9.
		/// </summary>
		private Tekla.Structures.Dialog.UIControls.MaterialCatalog mat1;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.TextBox txt7;
		private System.Windows.Forms.TextBox txt8;
		private System.Windows.Forms.TextBox txt10;
		private System.Windows.Forms.CheckBox chk8;
		private System.Windows.Forms.CheckBox chk9;
		private System.Windows.Forms.CheckBox chk10;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.TextBox txt11;
		private System.Windows.Forms.CheckBox chk11;
		private System.Windows.Forms.TextBox txt12;
		private System.Windows.Forms.CheckBox chk12;
		private System.Windows.Forms.TextBox txt14;
		private System.Windows.Forms.TextBox txt15;
		private System.Windows.Forms.TextBox txt16;
		private System.Windows.Forms.CheckBox chk13;
		private System.Windows.Forms.CheckBox chk14;
		private System.Windows.Forms.CheckBox chk15;
		/// <summary>
		/// Picks the material that Material_SelectionDone1 writes into txt17.
		/// </summary>
		private Tekla.Structures.Dialog.UIControls.MaterialCatalog mat2;
		private System.Windows.Forms.TextBox txt17;
		private System.Windows.Forms.CheckBox chk16;
		private System.Windows.Forms.TextBox txt18;
		private System.Windows.Forms.CheckBox chk17;
		private System.Windows.Forms.TextBox txt19;
		private System.Windows.Forms.CheckBox chk18;
		/// <summary>
		/// Picks the profile that Profile_SelectionDone1 writes into txt13.
		/// </summary>
		private Tekla.Structures.Dialog.UIControls.ProfileCatalog pro2;
		private System.Windows.Forms.CheckBox chk19;
		private System.Windows.Forms.TextBox txt13;
		private System.Windows.Forms.TextBox txt20;
		private System.Windows.Forms.CheckBox chk20;
		private System.Windows.Forms.TextBox txt21;
		private System.Windows.Forms.CheckBox chk21;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.TextBox txt22;
		private System.Windows.Forms.CheckBox chk22;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.PictureBox pictureBox4;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.PictureBox pictureBox5;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.CheckBox chk23;
		private System.Windows.Forms.CheckBox chk24;
		private Tekla.Structures.Dialog.UIControls.ImageListComboBox imageListComboBox1;
		private System.Windows.Forms.ImageList imageList1;
		private Tekla.Structures.Dialog.UIControls.ImageListComboBox imageListComboBox2;
		private System.Windows.Forms.ImageList imageList2;
		private System.Windows.Forms.CheckBox chk25;
		private System.Windows.Forms.CheckBox chk26;
		private System.Windows.Forms.TextBox txt23;
		private System.Windows.Forms.TextBox txt24;
		private Tekla.Structures.Dialog.UIControls.ImageListComboBox imageListComboBox3;
		private System.Windows.Forms.ImageList imageList3;
		private Tekla.Structures.Dialog.UIControls.ImageListComboBox imageListComboBox4;
		private Tekla.Structures.Dialog.UIControls.ImageListComboBox imageListComboBox5;
		private System.Windows.Forms.ImageList imageList4;
		private Tekla.Structures.Dialog.UIControls.ImageListComboBox imageListComboBox6;
		private System.Windows.Forms.ComboBox comboBox2;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.CheckBox chk27;
		private System.Windows.Forms.CheckBox chk28;
		private System.Windows.Forms.TextBox txt25;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.CheckBox chk29;
		private System.Windows.Forms.TextBox txt26;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.CheckBox chk30;
		private System.Windows.Forms.TextBox txt27;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.CheckBox chk31;
		private System.Windows.Forms.ComboBox comboBox3;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.CheckBox chk32;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.TextBox txt28;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.CheckBox chk33;
		private System.Windows.Forms.CheckBox chk34;
		private System.Windows.Forms.TextBox txt29;
		private System.Windows.Forms.TextBox txt30;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.CheckBox chk35;
		private System.Windows.Forms.CheckBox chk36;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.CheckBox chk37;
		private System.Windows.Forms.CheckBox chk38;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.CheckBox chk39;
		private System.Windows.Forms.CheckBox chk40;
		private System.Windows.Forms.TextBox txt31;
		private System.Windows.Forms.TextBox txt32;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.CheckBox chk41;
		private System.Windows.Forms.Label label31;
		private System.Windows.Forms.CheckBox chk42;
		private System.Windows.Forms.CheckBox chk43;
		private System.Windows.Forms.TextBox txt33;
		private System.Windows.Forms.CheckBox chk44;
		private System.Windows.Forms.Label label32;
		private System.Windows.Forms.TextBox txt34;
		private Tekla.Structures.Dialog.UIControls.ImageListComboBox imageListComboBox7;
		private System.Windows.Forms.ImageList imageList5;
		private Tekla.Structures.Dialog.UIControls.ImageListComboBox imageListComboBox8;
		private System.Windows.Forms.TabPage tabPage4;
		/// <summary>
		/// Shares its attribute name with txt4 and is enabled or disabled together with it by
		/// comboBox1.
		/// </summary>
		private System.Windows.Forms.CheckBox chk4;
		private System.Windows.Forms.TextBox txt4;
		private System.Windows.Forms.Label label33;
		private System.Windows.Forms.Label label34;
		private System.Windows.Forms.Label label35;
		private System.Windows.Forms.CheckBox chk45;
		/// <summary>
		/// Its selected index decides whether txt4 and chk4 can be edited.
		/// </summary>
		private System.Windows.Forms.ComboBox comboBox1;
		private System.Windows.Forms.Label label36;

		public CSTrimmingsteelNetm036Form()
		{
			// Must run first, because label1 and label3 are created here and set on the next
			// lines.
			InitializeComponent();
			UIPosition end = new UIPosition(this);

			label1.Text = StringResolver.GetString(5499);
			label3.Text = pelnovel.Constants.GetTSVersion();
		}


		private void FormLoad(object sender, EventArgs e)
		{
			// Help setup runs before localization, so the help keyword is set from the resolved
			// string and not from localized text.
			InitializeForm();

			string userProfile = "";
			// The language is set, and the language file is loaded, before Localize(this) so the
			// form is translated with that file.
			Dialogs.SetSettings(string.Empty);
			base.Localization.Language = (string)Tekla.Structures.Datatype.Settings.GetValue(StringResolver.GetString(5486));
			Misc.GetTeklaAdvancedOption(StringResolver.GetString(5479), ref userProfile);
			userProfile = Path.Combine(userProfile, StringResolver.GetString(5467));
			Localization.LoadFile(userProfile);
			Localization.Localize(this);

			// Set after Localize(this), so this text is written after the form's texts have been
			// localized.
			label35.Text = pelnovel.Constants.GetProtectedVersion();
		}


		/// <summary>
		/// Tries up to three help folders taken from advanced options and stops at the first one
		/// where the file exists. The third folder gets one extra subfolder before the file name.
		/// </summary>
		private void InitializeForm()
		{
			/*Help Settings
			 * Path for installed version
			 * Path if model version
			 * Path if model version and environment version
			 * */
			string assemblyFileVersion = StringResolver.GetString(5418);
			string helpFolder = string.Empty;

			Misc.GetTeklaAdvancedOption(StringResolver.GetString(5401), ref helpFolder);
			string helpFilePath = Path.Combine(helpFolder, assemblyFileVersion);

			// The second folder is read only when the file is not in the first.
			if (!File.Exists(helpFilePath))
			{
				Misc.GetTeklaAdvancedOption(StringResolver.GetString(5390), ref helpFolder);
				helpFilePath = Path.Combine(helpFolder, assemblyFileVersion);
			}

			if (!File.Exists(helpFilePath))
			{
				Misc.GetTeklaAdvancedOption(StringResolver.GetString(5621), ref helpFolder);
				helpFilePath = Path.Combine(helpFolder, StringResolver.GetString(5612));
				helpFilePath = Path.Combine(helpFilePath, assemblyFileVersion);
			}

			// If no folder has the file, helpProvider and saveLoad1 keep their empty designer
			// values.
			if (File.Exists(helpFilePath))
			{
				helpProvider.HelpNamespace = helpFilePath;
				helpProvider.SetHelpNavigator( this, HelpNavigator.Topic );
				helpProvider.SetHelpKeyword( this, StringResolver.GetString(5601) );

				saveLoad1.HelpUrl = helpFilePath;
				// The keyword is copied from helpProvider so the help button and F1 open the same
				// topic.
				saveLoad1.HelpKeyword = helpProvider.GetHelpKeyword( this );
			}
		}


		
		/// <summary>
		/// Hooked to KeyPress, and KeyPreview is on, so the form sees the key before the focused
		/// control. On Tab, focus moves forward to the next tab stop, nested controls included, and
		/// wraps around from the last one.
		/// </summary>
		private void form_KeyUp(object sender, KeyPressEventArgs ee)
		{
			if (ee.KeyChar == '\t')
			{
				this.SelectNextControl(this.ActiveControl, true, true, true, true);
			}
		}
				
		
		/*Disables control of all components except one :
		 * Variables for controllate form :  (True =Can User use, False= Not User)
		 *		componentCollection Reference to Form Control Collection
		 * 		Except is an array of Controls Name that not change their Enabled property
		 * */
		private void FormDisables(Control.ControlCollection componentCollection,bool useProp, params Control[] Except)
		{
			// Only direct children of the collection change; controls inside a tab page need that
			// page's Controls. Labels and picture boxes are skipped by exact type. For example,
			// FormDisables(tabPage4.Controls, false, comboBox1) disables chk45, chk4 and txt4 but
			// leaves comboBox1 and the labels as they are.
			List<Control> exceptList = new List<Control>(); //Control to be ignored
			exceptList.AddRange(Except);

			foreach (Control comp in componentCollection)  //查找出所有控件
			{
				if (!IfComponentExists(comp, exceptList) && comp.GetType() != typeof(Label) && comp.GetType() != typeof(PictureBox))
				{
					comp.Enabled = useProp;
				}
			}
		}
			
	
		/// <summary>
		/// Matches controls by Name, not by reference, so any control whose Name equals a listed
		/// control's Name counts as found. An empty list always gives false.
		/// </summary>
		private bool IfComponentExists(Control theComponent, List<Control> theComponentCollection)
		{
			bool found = false;
			foreach (Control aComponent in theComponentCollection)
			{
				if (aComponent.Name == theComponent.Name)
				{
					found = true;
					break;
				}
			}
			return found;
		}


		#region UIControls
		/// <summary>
		/// Apply runs before Close so the values are written while the controls still exist.
		/// </summary>
		private void ApplyClose(object sender, EventArgs e)
		{
			Apply();
			this.Close();
		}



		private void Apply(object sender, EventArgs e)
		{
			Apply();
		}



		private void Modify(object sender, EventArgs e)
		{
			Modify();
		}



		private void Get(object sender, EventArgs e)
		{
			Get();
		}



		/// <summary>
		/// The On/Off button calls the inherited ToggleSelection.
		/// </summary>
		private void OnOff(object sender, EventArgs e)
		{
			ToggleSelection();
		}



		private void Close_Click(object sender, EventArgs e)
		{
			this.Close();
		}
		#endregion

		/// <summary>
		/// Writing the text box alone would not update the bound attribute, so SetAttributeValue
		/// also stores the value.
		/// </summary>
		private void Profile_SelectionDone(object sender, EventArgs e)
		{
			txt1.Text = pro1.SelectedProfile;
			SetAttributeValue(txt1, pro1.SelectedProfile);
		}


		private void Material_SelectionDone(object sender, EventArgs e)
		{
			txt9.Text = mat1.SelectedMaterial;
			SetAttributeValue(txt9, mat1.SelectedMaterial);
		}


		/// <summary>
		/// Same as Profile_SelectionDone, but for the second profile row: pro2 writes into txt13.
		/// </summary>
		private void Profile_SelectionDone1(object sender, EventArgs e)
		{
			txt13.Text = pro2.SelectedProfile;
			SetAttributeValue(txt13, pro2.SelectedProfile);
		}


		/// <summary>
		/// Same as Material_SelectionDone, but for the second material row: mat2 writes into txt17.
		/// </summary>
		private void Material_SelectionDone1(object sender, EventArgs e)
		{
			txt17.Text = mat2.SelectedMaterial;
			SetAttributeValue(txt17, mat2.SelectedMaterial);
		}



		/// <summary>
		/// Index 0, the first item, enables txt4 and chk4; any other index, including -1 for no
		/// selection, disables them. The designer sets no index, so both stay enabled until the
		/// selection first changes.
		/// </summary>
		private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
		{
			int postSel = comboBox1.SelectedIndex;
			switch (postSel)
			{
				case 0:
					txt4.Enabled = true;
					chk4.Enabled = true;
					break;
				default:
					txt4.Enabled = false;
					chk4.Enabled = false;
					break;
			}
		}


		/// <summary>
		/// Frees the components container and then lets the base form dispose of its controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}


		/// <summary>
		/// Builds the control tree. tableLayoutPanel1 puts saveLoad1 in an auto-sized top row, the
		/// tab control in a row that takes the remaining height, and the button bar in an
		/// auto-sized bottom row. Some image combo boxes share an image list: 3 and 4 use
		/// imageList3, 5 and 6 use imageList4, and 7 and 8 use imageList5. Each filter check box
		/// gets the same attribute name as its value control.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CSTrimmingsteelNetm036Form));
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.okApplyModifyGetOnOffCancel1 = new Tekla.Structures.Dialog.UIControls.OkApplyModifyGetOnOffCancel();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.label17 = new System.Windows.Forms.Label();
			this.pictureBox5 = new System.Windows.Forms.PictureBox();
			this.txt22 = new System.Windows.Forms.TextBox();
			this.chk22 = new System.Windows.Forms.CheckBox();
			this.label16 = new System.Windows.Forms.Label();
			this.pictureBox4 = new System.Windows.Forms.PictureBox();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.txt3 = new System.Windows.Forms.TextBox();
			this.chk2 = new System.Windows.Forms.CheckBox();
			this.chk1 = new System.Windows.Forms.CheckBox();
			this.label5 = new System.Windows.Forms.Label();
			this.txt2 = new System.Windows.Forms.TextBox();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.txt11 = new System.Windows.Forms.TextBox();
			this.chk11 = new System.Windows.Forms.CheckBox();
			this.txt12 = new System.Windows.Forms.TextBox();
			this.chk12 = new System.Windows.Forms.CheckBox();
			this.txt14 = new System.Windows.Forms.TextBox();
			this.txt15 = new System.Windows.Forms.TextBox();
			this.txt16 = new System.Windows.Forms.TextBox();
			this.chk13 = new System.Windows.Forms.CheckBox();
			this.chk14 = new System.Windows.Forms.CheckBox();
			this.chk15 = new System.Windows.Forms.CheckBox();
			this.mat2 = new Tekla.Structures.Dialog.UIControls.MaterialCatalog();
			this.txt17 = new System.Windows.Forms.TextBox();
			this.chk16 = new System.Windows.Forms.CheckBox();
			this.txt18 = new System.Windows.Forms.TextBox();
			this.chk17 = new System.Windows.Forms.CheckBox();
			this.txt19 = new System.Windows.Forms.TextBox();
			this.chk18 = new System.Windows.Forms.CheckBox();
			this.pro2 = new Tekla.Structures.Dialog.UIControls.ProfileCatalog();
			this.chk19 = new System.Windows.Forms.CheckBox();
			this.txt13 = new System.Windows.Forms.TextBox();
			this.txt20 = new System.Windows.Forms.TextBox();
			this.chk20 = new System.Windows.Forms.CheckBox();
			this.txt21 = new System.Windows.Forms.TextBox();
			this.chk21 = new System.Windows.Forms.CheckBox();
			this.label15 = new System.Windows.Forms.Label();
			this.txt7 = new System.Windows.Forms.TextBox();
			this.txt8 = new System.Windows.Forms.TextBox();
			this.txt10 = new System.Windows.Forms.TextBox();
			this.chk8 = new System.Windows.Forms.CheckBox();
			this.chk9 = new System.Windows.Forms.CheckBox();
			this.chk10 = new System.Windows.Forms.CheckBox();
			this.label12 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.mat1 = new Tekla.Structures.Dialog.UIControls.MaterialCatalog();
			this.label11 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.txt9 = new System.Windows.Forms.TextBox();
			this.chk7 = new System.Windows.Forms.CheckBox();
			this.label7 = new System.Windows.Forms.Label();
			this.txt5 = new System.Windows.Forms.TextBox();
			this.chk5 = new System.Windows.Forms.CheckBox();
			this.txt6 = new System.Windows.Forms.TextBox();
			this.chk6 = new System.Windows.Forms.CheckBox();
			this.pro1 = new Tekla.Structures.Dialog.UIControls.ProfileCatalog();
			this.chk3 = new System.Windows.Forms.CheckBox();
			this.txt1 = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.chk23 = new System.Windows.Forms.CheckBox();
			this.chk24 = new System.Windows.Forms.CheckBox();
			this.imageListComboBox1 = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.imageListComboBox2 = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
			this.imageList2 = new System.Windows.Forms.ImageList(this.components);
			this.chk25 = new System.Windows.Forms.CheckBox();
			this.chk26 = new System.Windows.Forms.CheckBox();
			this.txt23 = new System.Windows.Forms.TextBox();
			this.txt24 = new System.Windows.Forms.TextBox();
			this.imageListComboBox3 = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
			this.imageList3 = new System.Windows.Forms.ImageList(this.components);
			this.imageListComboBox4 = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
			this.imageListComboBox5 = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
			this.imageList4 = new System.Windows.Forms.ImageList(this.components);
			this.imageListComboBox6 = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
			this.comboBox2 = new System.Windows.Forms.ComboBox();
			this.label18 = new System.Windows.Forms.Label();
			this.chk27 = new System.Windows.Forms.CheckBox();
			this.chk28 = new System.Windows.Forms.CheckBox();
			this.txt25 = new System.Windows.Forms.TextBox();
			this.label19 = new System.Windows.Forms.Label();
			this.chk29 = new System.Windows.Forms.CheckBox();
			this.txt26 = new System.Windows.Forms.TextBox();
			this.label20 = new System.Windows.Forms.Label();
			this.chk30 = new System.Windows.Forms.CheckBox();
			this.txt27 = new System.Windows.Forms.TextBox();
			this.label21 = new System.Windows.Forms.Label();
			this.chk31 = new System.Windows.Forms.CheckBox();
			this.comboBox3 = new System.Windows.Forms.ComboBox();
			this.label22 = new System.Windows.Forms.Label();
			this.chk32 = new System.Windows.Forms.CheckBox();
			this.label23 = new System.Windows.Forms.Label();
			this.txt28 = new System.Windows.Forms.TextBox();
			this.label24 = new System.Windows.Forms.Label();
			this.label25 = new System.Windows.Forms.Label();
			this.chk33 = new System.Windows.Forms.CheckBox();
			this.chk34 = new System.Windows.Forms.CheckBox();
			this.txt29 = new System.Windows.Forms.TextBox();
			this.txt30 = new System.Windows.Forms.TextBox();
			this.label26 = new System.Windows.Forms.Label();
			this.label27 = new System.Windows.Forms.Label();
			this.chk35 = new System.Windows.Forms.CheckBox();
			this.chk36 = new System.Windows.Forms.CheckBox();
			this.label28 = new System.Windows.Forms.Label();
			this.chk37 = new System.Windows.Forms.CheckBox();
			this.chk38 = new System.Windows.Forms.CheckBox();
			this.label29 = new System.Windows.Forms.Label();
			this.chk39 = new System.Windows.Forms.CheckBox();
			this.chk40 = new System.Windows.Forms.CheckBox();
			this.txt31 = new System.Windows.Forms.TextBox();
			this.txt32 = new System.Windows.Forms.TextBox();
			this.label30 = new System.Windows.Forms.Label();
			this.chk41 = new System.Windows.Forms.CheckBox();
			this.label31 = new System.Windows.Forms.Label();
			this.chk42 = new System.Windows.Forms.CheckBox();
			this.chk43 = new System.Windows.Forms.CheckBox();
			this.txt33 = new System.Windows.Forms.TextBox();
			this.chk44 = new System.Windows.Forms.CheckBox();
			this.label32 = new System.Windows.Forms.Label();
			this.txt34 = new System.Windows.Forms.TextBox();
			this.imageListComboBox7 = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
			this.imageList5 = new System.Windows.Forms.ImageList(this.components);
			this.imageListComboBox8 = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
			this.tabPage4 = new System.Windows.Forms.TabPage();
			this.label34 = new System.Windows.Forms.Label();
			this.chk4 = new System.Windows.Forms.CheckBox();
			this.txt4 = new System.Windows.Forms.TextBox();
			this.label33 = new System.Windows.Forms.Label();
			this.tabPage5 = new System.Windows.Forms.TabPage();
			this.label35 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.saveLoad1 = new Tekla.Structures.Dialog.UIControls.SaveLoad();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.helpProvider = new System.Windows.Forms.HelpProvider();
			this.label36 = new System.Windows.Forms.Label();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.chk45 = new System.Windows.Forms.CheckBox();
			this.tableLayoutPanel1.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			this.tabPage2.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.tabPage4.SuspendLayout();
			this.tabPage5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			this.structuresExtender.SetAttributeName(this.tableLayoutPanel1, null);
			this.structuresExtender.SetAttributeTypeName(this.tableLayoutPanel1, null);
			this.structuresExtender.SetBindPropertyName(this.tableLayoutPanel1, null);
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Controls.Add(this.okApplyModifyGetOnOffCancel1, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.tabControl1, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.saveLoad1, 0, 0);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = StringResolver.GetString(5525);
			this.tableLayoutPanel1.RowCount = 3;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.Size = new System.Drawing.Size(958, 371);
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// okApplyModifyGetOnOffCancel1
			// 
			this.structuresExtender.SetAttributeName(this.okApplyModifyGetOnOffCancel1, null);
			this.structuresExtender.SetAttributeTypeName(this.okApplyModifyGetOnOffCancel1, null);
			this.structuresExtender.SetBindPropertyName(this.okApplyModifyGetOnOffCancel1, null);
			this.okApplyModifyGetOnOffCancel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.okApplyModifyGetOnOffCancel1.Location = new System.Drawing.Point(3, 339);
			this.okApplyModifyGetOnOffCancel1.Name = StringResolver.GetString(5511);
			this.okApplyModifyGetOnOffCancel1.Size = new System.Drawing.Size(952, 29);
			this.okApplyModifyGetOnOffCancel1.TabIndex = 19;
			this.okApplyModifyGetOnOffCancel1.OkClicked += new System.EventHandler(this.ApplyClose);
			this.okApplyModifyGetOnOffCancel1.ApplyClicked += new System.EventHandler(this.Apply);
			this.okApplyModifyGetOnOffCancel1.ModifyClicked += new System.EventHandler(this.Modify);
			this.okApplyModifyGetOnOffCancel1.GetClicked += new System.EventHandler(this.Get);
			this.okApplyModifyGetOnOffCancel1.OnOffClicked += new System.EventHandler(this.OnOff);
			this.okApplyModifyGetOnOffCancel1.CancelClicked += new System.EventHandler(this.Close_Click);
			// 
			// tabControl1
			// 
			this.structuresExtender.SetAttributeName(this.tabControl1, null);
			this.structuresExtender.SetAttributeTypeName(this.tabControl1, null);
			this.structuresExtender.SetBindPropertyName(this.tabControl1, null);
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Controls.Add(this.tabPage4);
			this.tabControl1.Controls.Add(this.tabPage5);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl1.Location = new System.Drawing.Point(3, 52);
			this.tabControl1.Name = StringResolver.GetString(5739);
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(952, 281);
			this.tabControl1.TabIndex = 18;
			// 
			// tabPage1
			// 
			this.structuresExtender.SetAttributeName(this.tabPage1, null);
			this.structuresExtender.SetAttributeTypeName(this.tabPage1, null);
			this.structuresExtender.SetBindPropertyName(this.tabPage1, null);
			this.tabPage1.Controls.Add(this.label17);
			this.tabPage1.Controls.Add(this.pictureBox5);
			this.tabPage1.Controls.Add(this.txt22);
			this.tabPage1.Controls.Add(this.chk22);
			this.tabPage1.Controls.Add(this.label16);
			this.tabPage1.Controls.Add(this.pictureBox4);
			this.tabPage1.Controls.Add(this.pictureBox3);
			this.tabPage1.Controls.Add(this.pictureBox2);
			this.tabPage1.Controls.Add(this.txt3);
			this.tabPage1.Controls.Add(this.chk2);
			this.tabPage1.Controls.Add(this.chk1);
			this.tabPage1.Controls.Add(this.label5);
			this.tabPage1.Controls.Add(this.txt2);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = StringResolver.GetString(5727);
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(944, 255);
			this.tabPage1.TabIndex = 2;
			this.tabPage1.Text = StringResolver.GetString(5711);
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// label17
			// 
			this.structuresExtender.SetAttributeName(this.label17, null);
			this.structuresExtender.SetAttributeTypeName(this.label17, null);
			this.label17.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.label17, null);
			this.label17.Location = new System.Drawing.Point(492, 12);
			this.label17.Name = StringResolver.GetString(5692);
			this.label17.Size = new System.Drawing.Size(53, 13);
			this.label17.TabIndex = 12;
			this.label17.Text = StringResolver.GetString(5684);
			// 
			// pictureBox5
			// 
			this.structuresExtender.SetAttributeName(this.pictureBox5, null);
			this.structuresExtender.SetAttributeTypeName(this.pictureBox5, null);
			this.structuresExtender.SetBindPropertyName(this.pictureBox5, null);
			this.pictureBox5.Image = ((System.Drawing.Image)(resources.GetObject(StringResolver.GetString(5679))));
			this.pictureBox5.Location = new System.Drawing.Point(33, 48);
			this.pictureBox5.Name = StringResolver.GetString(5658);
			this.pictureBox5.Size = new System.Drawing.Size(180, 150);
			this.pictureBox5.TabIndex = 11;
			this.pictureBox5.TabStop = false;
			// 
			// txt22
			// 
			this.structuresExtender.SetAttributeName(this.txt22, StringResolver.GetString(5647));
			this.structuresExtender.SetAttributeTypeName(this.txt22, StringResolver.GetString(5885));
			this.structuresExtender.SetBindPropertyName(this.txt22, StringResolver.GetString(5878));
			this.txt22.Location = new System.Drawing.Point(849, 22);
			this.txt22.Name = StringResolver.GetString(5875);
			this.txt22.Size = new System.Drawing.Size(58, 20);
			this.txt22.TabIndex = 10;
			// 
			// chk22
			// 
			this.structuresExtender.SetAttributeName(this.chk22, StringResolver.GetString(5647));
			this.structuresExtender.SetAttributeTypeName(this.chk22, null);
			this.chk22.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.chk22, null);
			this.chk22.Checked = true;
			this.chk22.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.chk22, true);
			this.chk22.Location = new System.Drawing.Point(830, 25);
			this.chk22.Name = StringResolver.GetString(5857);
			this.chk22.Size = new System.Drawing.Size(15, 14);
			this.chk22.TabIndex = 9;
			this.chk22.UseVisualStyleBackColor = true;
			// 
			// label16
			// 
			this.structuresExtender.SetAttributeName(this.label16, null);
			this.structuresExtender.SetAttributeTypeName(this.label16, null);
			this.label16.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.label16, null);
			this.label16.Location = new System.Drawing.Point(724, 12);
			this.label16.Name = StringResolver.GetString(5845);
			this.label16.Size = new System.Drawing.Size(48, 13);
			this.label16.TabIndex = 8;
			this.label16.Text = StringResolver.GetString(5837);
			// 
			// pictureBox4
			// 
			this.structuresExtender.SetAttributeName(this.pictureBox4, null);
			this.structuresExtender.SetAttributeTypeName(this.pictureBox4, null);
			this.structuresExtender.SetBindPropertyName(this.pictureBox4, null);
			this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject(StringResolver.GetString(5830))));
			this.pictureBox4.Location = new System.Drawing.Point(727, 48);
			this.pictureBox4.Name = StringResolver.GetString(5804);
			this.pictureBox4.Size = new System.Drawing.Size(180, 150);
			this.pictureBox4.TabIndex = 7;
			this.pictureBox4.TabStop = false;
			// 
			// pictureBox3
			// 
			this.structuresExtender.SetAttributeName(this.pictureBox3, null);
			this.structuresExtender.SetAttributeTypeName(this.pictureBox3, null);
			this.structuresExtender.SetBindPropertyName(this.pictureBox3, null);
			this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject(StringResolver.GetString(5788))));
			this.pictureBox3.Location = new System.Drawing.Point(495, 48);
			this.pictureBox3.Name = StringResolver.GetString(5769);
			this.pictureBox3.Size = new System.Drawing.Size(180, 150);
			this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox3.TabIndex = 6;
			this.pictureBox3.TabStop = false;
			// 
			// pictureBox2
			// 
			this.structuresExtender.SetAttributeName(this.pictureBox2, null);
			this.structuresExtender.SetAttributeTypeName(this.pictureBox2, null);
			this.structuresExtender.SetBindPropertyName(this.pictureBox2, null);
			this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject(StringResolver.GetString(6008))));
			this.pictureBox2.Location = new System.Drawing.Point(263, 48);
			this.pictureBox2.Name = StringResolver.GetString(5994);
			this.pictureBox2.Size = new System.Drawing.Size(180, 150);
			this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox2.TabIndex = 5;
			this.pictureBox2.TabStop = false;
			// 
			// txt3
			// 
			this.structuresExtender.SetAttributeName(this.txt3, StringResolver.GetString(5982));
			this.structuresExtender.SetAttributeTypeName(this.txt3, StringResolver.GetString(5885));
			this.structuresExtender.SetBindPropertyName(this.txt3, StringResolver.GetString(5878));
			this.txt3.Location = new System.Drawing.Point(512, 204);
			this.txt3.Name = StringResolver.GetString(5964);
			this.txt3.Size = new System.Drawing.Size(58, 20);
			this.txt3.TabIndex = 4;
			// 
			// chk2
			// 
			this.structuresExtender.SetAttributeName(this.chk2, StringResolver.GetString(5982));
			this.structuresExtender.SetAttributeTypeName(this.chk2, null);
			this.chk2.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.chk2, null);
			this.chk2.Checked = true;
			this.chk2.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.chk2, true);
			this.chk2.Location = new System.Drawing.Point(491, 207);
			this.chk2.Name = StringResolver.GetString(5954);
			this.chk2.Size = new System.Drawing.Size(15, 14);
			this.chk2.TabIndex = 3;
			this.chk2.UseVisualStyleBackColor = true;
			// 
			// chk1
			// 
			this.structuresExtender.SetAttributeName(this.chk1, StringResolver.GetString(5937));
			this.structuresExtender.SetAttributeTypeName(this.chk1, null);
			this.chk1.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.chk1, null);
			this.chk1.Checked = true;
			this.chk1.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.chk1, true);
			this.chk1.Location = new System.Drawing.Point(353, 25);
			this.chk1.Name = StringResolver.GetString(5920);
			this.chk1.Size = new System.Drawing.Size(15, 14);
			this.chk1.TabIndex = 2;
			this.chk1.UseVisualStyleBackColor = true;
			// 
			// label5
			// 
			this.structuresExtender.SetAttributeName(this.label5, null);
			this.structuresExtender.SetAttributeTypeName(this.label5, null);
			this.label5.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.label5, null);
			this.label5.Location = new System.Drawing.Point(260, 12);
			this.label5.Name = StringResolver.GetString(5911);
			this.label5.Size = new System.Drawing.Size(50, 13);
			this.label5.TabIndex = 1;
			this.label5.Text = StringResolver.GetString(5898);
			// 
			// txt2
			// 
			this.structuresExtender.SetAttributeName(this.txt2, StringResolver.GetString(5937));
			this.structuresExtender.SetAttributeTypeName(this.txt2, StringResolver.GetString(5885));
			this.structuresExtender.SetBindPropertyName(this.txt2, StringResolver.GetString(5878));
			this.txt2.Location = new System.Drawing.Point(374, 22);
			this.txt2.Name = StringResolver.GetString(6140);
			this.txt2.Size = new System.Drawing.Size(58, 20);
			this.txt2.TabIndex = 0;
			// 
			// tabPage2
			// 
			this.structuresExtender.SetAttributeName(this.tabPage2, null);
			this.structuresExtender.SetAttributeTypeName(this.tabPage2, null);
			this.structuresExtender.SetBindPropertyName(this.tabPage2, null);
			this.tabPage2.Controls.Add(this.txt11);
			this.tabPage2.Controls.Add(this.chk11);
			this.tabPage2.Controls.Add(this.txt12);
			this.tabPage2.Controls.Add(this.chk12);
			this.tabPage2.Controls.Add(this.txt14);
			this.tabPage2.Controls.Add(this.txt15);
			this.tabPage2.Controls.Add(this.txt16);
			this.tabPage2.Controls.Add(this.chk13);
			this.tabPage2.Controls.Add(this.chk14);
			this.tabPage2.Controls.Add(this.chk15);
			this.tabPage2.Controls.Add(this.mat2);
			this.tabPage2.Controls.Add(this.txt17);
			this.tabPage2.Controls.Add(this.chk16);
			this.tabPage2.Controls.Add(this.txt18);
			this.tabPage2.Controls.Add(this.chk17);
			this.tabPage2.Controls.Add(this.txt19);
			this.tabPage2.Controls.Add(this.chk18);
			this.tabPage2.Controls.Add(this.pro2);
			this.tabPage2.Controls.Add(this.chk19);
			this.tabPage2.Controls.Add(this.txt13);
			this.tabPage2.Controls.Add(this.txt20);
			this.tabPage2.Controls.Add(this.chk20);
			this.tabPage2.Controls.Add(this.txt21);
			this.tabPage2.Controls.Add(this.chk21);
			this.tabPage2.Controls.Add(this.label15);
			this.tabPage2.Controls.Add(this.txt7);
			this.tabPage2.Controls.Add(this.txt8);
			this.tabPage2.Controls.Add(this.txt10);
			this.tabPage2.Controls.Add(this.chk8);
			this.tabPage2.Controls.Add(this.chk9);
			this.tabPage2.Controls.Add(this.chk10);
			this.tabPage2.Controls.Add(this.label12);
			this.tabPage2.Controls.Add(this.label13);
			this.tabPage2.Controls.Add(this.label14);
			this.tabPage2.Controls.Add(this.mat1);
			this.tabPage2.Controls.Add(this.label11);
			this.tabPage2.Controls.Add(this.label8);
			this.tabPage2.Controls.Add(this.label9);
			this.tabPage2.Controls.Add(this.label10);
			this.tabPage2.Controls.Add(this.txt9);
			this.tabPage2.Controls.Add(this.chk7);
			this.tabPage2.Controls.Add(this.label7);
			this.tabPage2.Controls.Add(this.txt5);
			this.tabPage2.Controls.Add(this.chk5);
			this.tabPage2.Controls.Add(this.txt6);
			this.tabPage2.Controls.Add(this.chk6);
			this.tabPage2.Controls.Add(this.pro1);
			this.tabPage2.Controls.Add(this.chk3);
			this.tabPage2.Controls.Add(this.txt1);
			this.tabPage2.Controls.Add(this.label6);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = StringResolver.GetString(6130);
			this.tabPage2.Size = new System.Drawing.Size(944, 255);
			this.tabPage2.TabIndex = 4;
			this.tabPage2.Text = StringResolver.GetString(6130);
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// txt11
			// 
			this.structuresExtender.SetAttributeName(this.txt11, StringResolver.GetString(6116));
			this.structuresExtender.SetAttributeTypeName(this.txt11, StringResolver.GetString(6107));
			this.structuresExtender.SetBindPropertyName(this.txt11, StringResolver.GetString(5878));
			this.txt11.Location = new System.Drawing.Point(450, 132);
			this.txt11.Name = StringResolver.GetString(6099);
			this.txt11.Size = new System.Drawing.Size(34, 20);
			this.txt11.TabIndex = 51;
			// 
			// chk11
			// 
			this.structuresExtender.SetAttributeName(this.chk11, StringResolver.GetString(6116));
			this.structuresExtender.SetAttributeTypeName(this.chk11, null);
			this.chk11.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.chk11, null);
			this.chk11.Checked = true;
			this.chk11.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.chk11, true);
			this.chk11.Location = new System.Drawing.Point(429, 135);
			this.chk11.Name = StringResolver.GetString(6078);
			this.chk11.Size = new System.Drawing.Size(15, 14);
			this.chk11.TabIndex = 50;
			this.chk11.UseVisualStyleBackColor = true;
			// 
			// txt12
			// 
			this.structuresExtender.SetAttributeName(this.txt12, StringResolver.GetString(6058));
			this.structuresExtender.SetAttributeTypeName(this.txt12, StringResolver.GetString(6041));
			this.structuresExtender.SetBindPropertyName(this.txt12, StringResolver.GetString(5878));
			this.txt12.Location = new System.Drawing.Point(388, 132);
			this.txt12.Name = StringResolver.GetString(6032);
			this.txt12.Size = new System.Drawing.Size(34, 20);
			this.txt12.TabIndex = 49;
			// 
			// chk12
			// 
			this.structuresExtender.SetAttributeName(this.chk12, StringResolver.GetString(6058));
			this.structuresExtender.SetAttributeTypeName(this.chk12, null);
			this.chk12.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.chk12, null);
			this.chk12.Checked = true;
			this.chk12.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.chk12, true);
			this.chk12.Location = new System.Drawing.Point(367, 135);
			this.chk12.Name = StringResolver.GetString(6017);
			this.chk12.Size = new System.Drawing.Size(15, 14);
			this.chk12.TabIndex = 48;
			this.chk12.UseVisualStyleBackColor = true;
			// 
			// txt14
			// 
			this.structuresExtender.SetAttributeName(this.txt14, StringResolver.GetString(4211));
			this.structuresExtender.SetAttributeTypeName(this.txt14, StringResolver.GetString(6041));
			this.structuresExtender.SetBindPropertyName(this.txt14, StringResolver.GetString(5878));
			this.txt14.Location = new System.Drawing.Point(867, 106);
			this.txt14.Name = StringResolver.GetString(4194);
			this.txt14.Size = new System.Drawing.Size(68, 20);
			this.txt14.TabIndex = 47;
			// 
			// txt15
			// 
			this.structuresExtender.SetAttributeName(this.txt15, StringResolver.GetString(4179));
			this.structuresExtender.SetAttributeTypeName(this.txt15, StringResolver.GetString(6041));
			this.structuresExtender.SetBindPropertyName(this.txt15, StringResolver.GetString(5878));
			this.txt15.Location = new System.Drawing.Point(780, 106);
			this.txt15.Name = StringResolver.GetString(4160);
			this.txt15.Size = new System.Drawing.Size(57, 20);
			this.txt15.TabIndex = 46;
			// 
			// txt16
			// 
			this.structuresExtender.SetAttributeName(this.txt16, StringResolver.GetString(4151));
			this.structuresExtender.SetAttributeTypeName(this.txt16, StringResolver.GetString(6041));
			this.structuresExtender.SetBindPropertyName(this.txt16, StringResolver.GetString(5878));
			this.txt16.Location = new System.Drawing.Point(682, 106);
			this.txt16.Name = StringResolver.GetString(4139);
			this.txt16.Size = new System.Drawing.Size(68, 20);
			this.txt16.TabIndex = 45;
			// 
			// chk13
			// 
			this.structuresExtender.SetAttributeName(this.chk13, StringResolver.GetString(4211));
			this.structuresExtender.SetAttributeTypeName(this.chk13, null);
			this.chk13.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.chk13, null);
			this.chk13.Checked = true;
			this.chk13.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.chk13, true);
			this.chk13.Location = new System.Drawing.Point(846, 109);
			this.chk13.Name = StringResolver.GetString(4121);
			this.chk13.Size = new System.Drawing.Size(15, 14);
			this.chk13.TabIndex = 44;
			this.chk13.UseVisualStyleBackColor = true;
			// 
			// chk14
			// 
			this.structuresExtender.SetAttributeName(this.chk14, StringResolver.GetString(4179));
			this.structuresExtender.SetAttributeTypeName(this.chk14, null);
			this.chk14.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.chk14, null);
			this.chk14.Checked = true;
			this.chk14.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.chk14, true);
			this.chk14.Location = new System.Drawing.Point(761, 109);
			this.chk14.Name = StringResolver.GetString(4107);
			this.chk14.Size = new System.Drawing.Size(15, 14);
			this.chk14.TabIndex = 43;
			this.chk14.UseVisualStyleBackColor = true;
			// 
			// chk15
			// 
			this.structuresExtender.SetAttributeName(this.chk15, StringResolver.GetString(4151));
			this.structuresExtender.SetAttributeTypeName(this.chk15, null);
			this.chk15.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.chk15, null);
			this.chk15.Checked = true;
			this.chk15.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.chk15, true);
			this.chk15.Location = new System.Drawing.Point(661, 109);
			this.chk15.Name = StringResolver.GetString(4347);
			this.chk15.Size = new System.Drawing.Size(15, 14);
			this.chk15.TabIndex = 42;
			this.chk15.UseVisualStyleBackColor = true;
			// 
			// mat2
			// 
			this.structuresExtender.SetAttributeName(this.mat2, null);
			this.structuresExtender.SetAttributeTypeName(this.mat2, null);
			this.mat2.BackColor = System.Drawing.Color.Transparent;
			this.structuresExtender.SetBindPropertyName(this.mat2, null);
			this.mat2.Location = new System.Drawing.Point(587, 102);
			this.mat2.Name = StringResolver.GetString(4330);
			this.mat2.SelectedMaterial = "";
			this.mat2.Size = new System.Drawing.Size(67, 27);
			this.mat2.TabIndex = 41;
			this.mat2.SelectionDone += new System.EventHandler(this.Material_SelectionDone1);
			// 
			// txt17
			// 
			this.structuresExtender.SetAttributeName(this.txt17, StringResolver.GetString(4305));
			this.structuresExtender.SetAttributeTypeName(this.txt17, StringResolver.GetString(6041));
			this.structuresExtender.SetBindPropertyName(this.txt17, StringResolver.GetString(5878));
			this.txt17.Location = new System.Drawing.Point(513, 106);
			this.txt17.Name = StringResolver.GetString(4289);
			this.txt17.Size = new System.Drawing.Size(68, 20);
			this.txt17.TabIndex = 40;
			// 
			// chk16
			// 
			this.structuresExtender.SetAttributeName(this.chk16, StringResolver.GetString(4305));
			this.structuresExtender.SetAttributeTypeName(this.chk16, null);
			this.chk16.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.chk16, null);
			this.chk16.Checked = true;
			this.chk16.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.chk16, true);
			this.chk16.Location = new System.Drawing.Point(492, 109);
			this.chk16.Name = StringResolver.GetString(4275);
			this.chk16.Size = new System.Drawing.Size(15, 14);
			this.chk16.TabIndex = 39;
			this.chk16.UseVisualStyleBackColor = true;
			// 
			// txt18
			// 
			this.structuresExtender.SetAttributeName(this.txt18, StringResolver.GetString(4254));
			this.structuresExtender.SetAttributeTypeName(this.txt18, StringResolver.GetString(6107));
			this.structuresExtender.SetBindPropertyName(this.txt18, StringResolver.GetString(5878));
			this.txt18.Location = new System.Drawing.Point(450, 106);
			this.txt18.Name = StringResolver.GetString(4236);
			this.txt18.Size = new System.Drawing.Size(34, 20);
			this.txt18.TabIndex = 38;
			// 
			// chk17
			// 
			this.structuresExtender.SetAttributeName(this.chk17, StringResolver.GetString(4254));
			this.structuresExtender.SetAttributeTypeName(this.chk17, null);
			this.chk17.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.chk17, null);
			this.chk17.Checked = true;
			this.chk17.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.chk17, true);
			this.chk17.Location = new System.Drawing.Point(429, 109);
			this.chk17.Name = StringResolver.GetString(4478);
			this.chk17.Size = new System.Drawing.Size(15, 14);
			this.chk17.TabIndex = 37;
			this.chk17.UseVisualStyleBackColor = true;
			// 
			// txt19
			// 
			this.structuresExtender.SetAttributeName(this.txt19, StringResolver.GetString(4457));
			this.structuresExtender.SetAttributeTypeName(this.txt19, StringResolver.GetString(6041));
			this.structuresExtender.SetBindPropertyName(this.txt19, StringResolver.GetString(5878));
			this.txt19.Location = new System.Drawing.Point(388, 106);
			this.txt19.Name = StringResolver.GetString(4447);
			this.txt19.Size = new System.Drawing.Size(34, 20);
			this.txt19.TabIndex = 36;
			// 
			// chk18
			// 
			this.structuresExtender.SetAttributeName(this.chk18, StringResolver.GetString(4457));
			this.structuresExtender.SetAttributeTypeName(this.chk18, null);
			this.chk18.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.chk18, null);
			this.chk18.Checked = true;
			this.chk18.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.chk18, true);
			this.chk18.Location = new System.Drawing.Point(367, 109);
			this.chk18.Name = StringResolver.GetString(4431);
			this.chk18.Size = new System.Drawing.Size(15, 14);
			this.chk18.TabIndex = 35;
			this.chk18.UseVisualStyleBackColor = true;
			// 
			// pro2
			// 
			this.structuresExtender.SetAttributeName(this.pro2, null);
			this.structuresExtender.SetAttributeTypeName(this.pro2, null);
			this.pro2.BackColor = System.Drawing.Color.Transparent;
			this.structuresExtender.SetBindPropertyName(this.pro2, null);
			this.pro2.Location = new System.Drawing.Point(292, 102);
			this.pro2.Name = StringResolver.GetString(4408);
			this.pro2.SelectedProfile = "";
			this.pro2.Size = new System.Drawing.Size(67, 27);
			this.pro2.TabIndex = 34;
			this.pro2.SelectionDone += new System.EventHandler(this.Profile_SelectionDone1);
			// 
			// chk19
			// 
			this.structuresExtender.SetAttributeName(this.chk19, StringResolver.GetString(4390));
			this.structuresExtender.SetAttributeTypeName(this.chk19, null);
			this.chk19.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.chk19, null);
			this.chk19.Checked = true;
			this.chk19.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.chk19, true);
			this.chk19.Location = new System.Drawing.Point(140, 109);
			this.chk19.Name = StringResolver.GetString(4373);
			this.chk19.Size = new System.Drawing.Size(15, 14);
			this.chk19.TabIndex = 33;
			this.chk19.UseVisualStyleBackColor = true;
			// 
			// txt13
			// 
			this.structuresExtender.SetAttributeName(this.txt13, StringResolver.GetString(4390));
			this.structuresExtender.SetAttributeTypeName(this.txt13, StringResolver.GetString(6041));
			this.structuresExtender.SetBindPropertyName(this.txt13, StringResolver.GetString(5878));
			this.txt13.Location = new System.Drawing.Point(161, 106);
			this.txt13.Name = StringResolver.GetString(4359);
			this.txt13.Size = new System.Drawing.Size(125, 20);
			this.txt13.TabIndex = 32;
			// 
			// txt20
			// 
			this.structuresExtender.SetAttributeName(this.txt20, StringResolver.GetString(4592));
			this.structuresExtender.SetAttributeTypeName(this.txt20, StringResolver.GetString(6107));
			this.structuresExtender.SetBindPropertyName(this.txt20, StringResolver.GetString(5878));
			this.txt20.Location = new System.Drawing.Point(450, 76);
			this.txt20.Name = StringResolver.GetString(4583);
			this.txt20.Size = new System.Drawing.Size(34, 20);
			this.txt20.TabIndex = 31;
			// 
			// chk20
			// 
			this.structuresExtender.SetAttributeName(this.chk20, StringResolver.GetString(4592));
			this.structuresExtender.SetAttributeTypeName(this.chk20, null);
			this.chk20.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.chk20, null);
			this.chk20.Checked = true;
			this.chk20.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.chk20, true);
			this.chk20.Location = new System.Drawing.Point(429, 79);
			this.chk20.Name = StringResolver.GetString(4560);
			this.chk20.Size = new System.Drawing.Size(15, 14);
			this.chk20.TabIndex = 30;
			this.chk20.UseVisualStyleBackColor = true;
			// 
			// txt21
			// 
			this.structuresExtender.SetAttributeName(this.txt21, StringResolver.GetString(4546));
			this.structuresExtender.SetAttributeTypeName(this.txt21, StringResolver.GetString(6041));
			this.structuresExtender.SetBindPropertyName(this.txt21, StringResolver.GetString(5878));
			this.txt21.Location = new System.Drawing.Point(388, 76);
			this.txt21.Name = StringResolver.GetString(4530);
			this.txt21.Size = new System.Drawing.Size(34, 20);
			this.txt21.TabIndex = 29;
			// 
			// chk21
			// 
			this.structuresExtender.SetAttributeName(this.chk21, StringResolver.GetString(4546));
			this.structuresExtender.SetAttributeTypeName(this.chk21, null);
			this.chk21.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.chk21, null);
			this.chk21.Checked = true;
			this.chk21.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.chk21, true);
			this.chk21.Location = new System.Drawing.Point(367, 79);
			this.chk21.Name = StringResolver.GetString(4508);
			this.chk21.Size = new System.Drawing.Size(15, 14);
			this.chk21.TabIndex = 28;
			this.chk21.UseVisualStyleBackColor = true;
			// 
			// label15
			// 
			this.structuresExtender.SetAttributeName(this.label15, null);
			this.structuresExtender.SetAttributeTypeName(this.label15, null);
			this.label15.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.label15, null);
			this.label15.Location = new System.Drawing.Point(5, 108);
			this.label15.Name = StringResolver.GetString(4495);
			this.label15.Size = new System.Drawing.Size(128, 13);
			this.label15.TabIndex = 27;
			this.label15.Text = StringResolver.GetString(4487);
			// 
			// txt7
			// 
			this.structuresExtender.SetAttributeName(this.txt7, StringResolver.GetString(4713));
			this.structuresExtender.SetAttributeTypeName(this.txt7, StringResolver.GetString(6041));
			this.structuresExtender.SetBindPropertyName(this.txt7, StringResolver.GetString(5878));
			this.txt7.Location = new System.Drawing.Point(867, 50);
			this.txt7.Name = StringResolver.GetString(4702);
			this.txt7.Size = new System.Drawing.Size(68, 20);
			this.txt7.TabIndex = 26;
			// 
			// txt8
			// 
			this.structuresExtender.SetAttributeName(this.txt8, StringResolver.GetString(4685));
			this.structuresExtender.SetAttributeTypeName(this.txt8, StringResolver.GetString(6041));
			this.structuresExtender.SetBindPropertyName(this.txt8, StringResolver.GetString(5878));
			this.txt8.Location = new System.Drawing.Point(780, 50);
			this.txt8.Name = StringResolver.GetString(4672);
			this.txt8.Size = new System.Drawing.Size(57, 20);
			this.txt8.TabIndex = 25;
			// 
			// txt10
			// 
			this.structuresExtender.SetAttributeName(this.txt10, StringResolver.GetString(4661));
			this.structuresExtender.SetAttributeTypeName(this.txt10, StringResolver.GetString(6041));
			this.structuresExtender.SetBindPropertyName(this.txt10, StringResolver.GetString(5878));
			this.txt10.Location = new System.Drawing.Point(682, 50);
			this.txt10.Name = StringResolver.GetString(4655);
			this.txt10.Size = new System.Drawing.Size(68, 20);
			this.txt10.TabIndex = 24;
			// 
			// chk8
			// 
			this.structuresExtender.SetAttributeName(this.chk8, StringResolver.GetString(4713));
			this.structuresExtender.SetAttributeTypeName(this.chk8, null);
			this.chk8.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.chk8, null);
			this.chk8.Checked = true;
			this.chk8.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.chk8, true);
			this.chk8.Location = new System.Drawing.Point(846, 53);
			this.chk8.Name = StringResolver.GetString(4643);
			this.chk8.Size = new System.Drawing.Size(15, 14);
			this.chk8.TabIndex = 23;
			this.chk8.UseVisualStyleBackColor = true;
			// 
			// chk9
			// 
			this.structuresExtender.SetAttributeName(this.chk9, StringResolver.GetString(4685));
			this.structuresExtender.SetAttributeTypeName(this.chk9, null);
			this.chk9.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.chk9, null);
			this.chk9.Checked = true;
			this.chk9.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.chk9, true);
			this.chk9.Location = new System.Drawing.Point(761, 53);
			this.chk9.Name = StringResolver.GetString(4627);
			this.chk9.Size = new System.Drawing.Size(15, 14);
			this.chk9.TabIndex = 22;
			this.chk9.UseVisualStyleBackColor = true;
			// 
			// chk10
			// 
			this.structuresExtender.SetAttributeName(this.chk10, StringResolver.GetString(4661));
			this.structuresExtender.SetAttributeTypeName(this.chk10, null);
			this.chk10.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.chk10, null);
			this.chk10.Checked = true;
			this.chk10.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.chk10, true);
			this.chk10.Location = new System.Drawing.Point(661, 53);
			this.chk10.Name = StringResolver.GetString(4609);
			this.chk10.Size = new System.Drawing.Size(15, 14);
			this.chk10.TabIndex = 21;
			this.chk10.UseVisualStyleBackColor = true;
			// 
			// label12
			// 
			this.structuresExtender.SetAttributeName(this.label12, null);
			this.structuresExtender.SetAttributeTypeName(this.label12, null);
			this.label12.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.label12, null);
			this.label12.Location = new System.Drawing.Point(867, 26);
			this.label12.Name = StringResolver.GetString(4854);
			this.label12.Size = new System.Drawing.Size(73, 13);
			this.label12.TabIndex = 20;
			this.label12.Text = StringResolver.GetString(4846);
			// 
			// label13
			// 
			this.structuresExtender.SetAttributeName(this.label13, null);
			this.structuresExtender.SetAttributeTypeName(this.label13, null);
			this.label13.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.label13, null);
			this.label13.Location = new System.Drawing.Point(777, 26);
			this.label13.Name = StringResolver.GetString(4835);
			this.label13.Size = new System.Drawing.Size(54, 13);
			this.label13.TabIndex = 19;
			this.label13.Text = StringResolver.GetString(4827);
			// 
			// label14
			// 
			this.structuresExtender.SetAttributeName(this.label14, null);
			this.structuresExtender.SetAttributeTypeName(this.label14, null);
			this.label14.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.label14, null);
			this.label14.Location = new System.Drawing.Point(682, 26);
			this.label14.Name = StringResolver.GetString(4814);
			this.label14.Size = new System.Drawing.Size(57, 13);
			this.label14.TabIndex = 18;
			this.label14.Text = StringResolver.GetString(4805);
			// 
			// mat1
			// 
			this.structuresExtender.SetAttributeName(this.mat1, null);
			this.structuresExtender.SetAttributeTypeName(this.mat1, null);
			this.mat1.BackColor = System.Drawing.Color.Transparent;
			this.structuresExtender.SetBindPropertyName(this.mat1, null);
			this.mat1.Location = new System.Drawing.Point(587, 46);
			this.mat1.Name = StringResolver.GetString(4799);
			this.mat1.SelectedMaterial = "";
			this.mat1.Size = new System.Drawing.Size(67, 27);
			this.mat1.TabIndex = 17;
			this.mat1.SelectionDone += new System.EventHandler(this.Material_SelectionDone);
			// 
			// label11
			// 
			this.structuresExtender.SetAttributeName(this.label11, null);
			this.structuresExtender.SetAttributeTypeName(this.label11, null);
			this.label11.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.label11, null);
			this.label11.Location = new System.Drawing.Point(515, 26);
			this.label11.Name = StringResolver.GetString(4772);
			this.label11.Size = new System.Drawing.Size(66, 13);
			this.label11.TabIndex = 16;
			this.label11.Text = StringResolver.GetString(4771);
			// 
			// label8
			// 
			this.structuresExtender.SetAttributeName(this.label8, null);
			this.structuresExtender.SetAttributeTypeName(this.label8, null);
			this.label8.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.label8, null);
			this.label8.Location = new System.Drawing.Point(254, 26);
			this.label8.Name = StringResolver.GetString(4753);
			this.label8.Size = new System.Drawing.Size(13, 13);
			this.label8.TabIndex = 15;
			this.label8.Text = StringResolver.GetString(4744);
			// 
			// label9
			// 
			this.structuresExtender.SetAttributeName(this.label9, null);
			this.structuresExtender.SetAttributeTypeName(this.label9, null);
			this.label9.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.label9, null);
			this.label9.Location = new System.Drawing.Point(215, 26);
			this.label9.Name = StringResolver.GetString(4746);
			this.label9.Size = new System.Drawing.Size(13, 13);
			this.label9.TabIndex = 14;
			this.label9.Text = StringResolver.GetString(4737);
			// 
			// label10
			// 
			this.structuresExtender.SetAttributeName(this.label10, null);
			this.structuresExtender.SetAttributeTypeName(this.label10, null);
			this.label10.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.label10, null);
			this.label10.Location = new System.Drawing.Point(179, 26);
			this.label10.Name = StringResolver.GetString(4739);
			this.label10.Size = new System.Drawing.Size(10, 13);
			this.label10.TabIndex = 13;
			this.label10.Text = StringResolver.GetString(4986);
			// 
			// txt9
			// 
			this.structuresExtender.SetAttributeName(this.txt9, StringResolver.GetString(4980));
			this.structuresExtender.SetAttributeTypeName(this.txt9, StringResolver.GetString(6041));
			this.structuresExtender.SetBindPropertyName(this.txt9, StringResolver.GetString(5878));
			this.txt9.Location = new System.Drawing.Point(513, 50);
			this.txt9.Name = StringResolver.GetString(4965);
			this.txt9.Size = new System.Drawing.Size(68, 20);
			this.txt9.TabIndex = 12;
			// 
			// chk7
			// 
			this.structuresExtender.SetAttributeName(this.chk7, StringResolver.GetString(4980));
			this.structuresExtender.SetAttributeTypeName(this.chk7, null);
			this.chk7.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.chk7, null);
			this.chk7.Checked = true;
			this.chk7.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.chk7, true);
			this.chk7.Location = new System.Drawing.Point(492, 53);
			this.chk7.Name = StringResolver.GetString(4949);
			this.chk7.Size = new System.Drawing.Size(15, 14);
			this.chk7.TabIndex = 11;
			this.chk7.UseVisualStyleBackColor = true;
			// 
			// label7
			// 
			this.structuresExtender.SetAttributeName(this.label7, null);
			this.structuresExtender.SetAttributeTypeName(this.label7, null);
			this.label7.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.label7, null);
			this.label7.Location = new System.Drawing.Point(402, 26);
			this.label7.Name = StringResolver.GetString(4934);
			this.label7.Size = new System.Drawing.Size(67, 13);
			this.label7.TabIndex = 9;
			this.label7.Text = StringResolver.GetString(4925);
			// 
			// txt5
			// 
			this.structuresExtender.SetAttributeName(this.txt5, StringResolver.GetString(4913));
			this.structuresExtender.SetAttributeTypeName(this.txt5, StringResolver.GetString(6107));
			this.structuresExtender.SetBindPropertyName(this.txt5, StringResolver.GetString(5878));
			this.txt5.Location = new System.Drawing.Point(450, 50);
			this.txt5.Name = StringResolver.GetString(4903);
			this.txt5.Size = new System.Drawing.Size(34, 20);
			this.txt5.TabIndex = 8;
			// 
			// chk5
			// 
			this.structuresExtender.SetAttributeName(this.chk5, StringResolver.GetString(4913));
			this.structuresExtender.SetAttributeTypeName(this.chk5, null);
			this.chk5.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.chk5, null);
			this.chk5.Checked = true;
			this.chk5.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.chk5, true);
			this.chk5.Location = new System.Drawing.Point(429, 53);
			this.chk5.Name = StringResolver.GetString(4887);
			this.chk5.Size = new System.Drawing.Size(15, 14);
			this.chk5.TabIndex = 7;
			this.chk5.UseVisualStyleBackColor = true;
			// 
			// txt6
			// 
			this.structuresExtender.SetAttributeName(this.txt6, StringResolver.GetString(4864));
			this.structuresExtender.SetAttributeTypeName(this.txt6, StringResolver.GetString(6041));
			this.structuresExtender.SetBindPropertyName(this.txt6, StringResolver.GetString(5878));
			this.txt6.Location = new System.Drawing.Point(388, 50);
			this.txt6.Name = StringResolver.GetString(5111);
			this.txt6.Size = new System.Drawing.Size(34, 20);
			this.txt6.TabIndex = 6;
			// 
			// chk6
			// 
			this.structuresExtender.SetAttributeName(this.chk6, StringResolver.GetString(4864));
			this.structuresExtender.SetAttributeTypeName(this.chk6, null);
			this.chk6.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.chk6, null);
			this.chk6.Checked = true;
			this.chk6.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.chk6, true);
			this.chk6.Location = new System.Drawing.Point(367, 53);
			this.chk6.Name = StringResolver.GetString(5088);
			this.chk6.Size = new System.Drawing.Size(15, 14);
			this.chk6.TabIndex = 5;
			this.chk6.UseVisualStyleBackColor = true;
			// 
			// pro1
			// 
			this.structuresExtender.SetAttributeName(this.pro1, null);
			this.structuresExtender.SetAttributeTypeName(this.pro1, null);
			this.pro1.BackColor = System.Drawing.Color.Transparent;
			this.structuresExtender.SetBindPropertyName(this.pro1, null);
			this.pro1.Location = new System.Drawing.Point(292, 46);
			this.pro1.Name = StringResolver.GetString(5074);
			this.pro1.SelectedProfile = "";
			this.pro1.Size = new System.Drawing.Size(67, 27);
			this.pro1.TabIndex = 3;
			this.pro1.SelectionDone += new System.EventHandler(this.Profile_SelectionDone);
			// 
			// chk3
			// 
			this.structuresExtender.SetAttributeName(this.chk3, StringResolver.GetString(5049));
			this.structuresExtender.SetAttributeTypeName(this.chk3, null);
			this.chk3.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.chk3, null);
			this.chk3.Checked = true;
			this.chk3.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.chk3, true);
			this.chk3.Location = new System.Drawing.Point(140, 53);
			this.chk3.Name = StringResolver.GetString(5033);
			this.chk3.Size = new System.Drawing.Size(15, 14);
			this.chk3.TabIndex = 2;
			this.chk3.UseVisualStyleBackColor = true;
			// 
			// txt1
			// 
			this.structuresExtender.SetAttributeName(this.txt1, StringResolver.GetString(5049));
			this.structuresExtender.SetAttributeTypeName(this.txt1, StringResolver.GetString(6041));
			this.structuresExtender.SetBindPropertyName(this.txt1, StringResolver.GetString(5878));
			this.txt1.Location = new System.Drawing.Point(161, 50);
			this.txt1.Name = StringResolver.GetString(5012);
			this.txt1.Size = new System.Drawing.Size(125, 20);
			this.txt1.TabIndex = 1;
			// 
			// label6
			// 
			this.structuresExtender.SetAttributeName(this.label6, null);
			this.structuresExtender.SetAttributeTypeName(this.label6, null);
			this.label6.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.label6, null);
			this.label6.Location = new System.Drawing.Point(5, 53);
			this.label6.Name = StringResolver.GetString(4998);
			this.label6.Size = new System.Drawing.Size(118, 13);
			this.label6.TabIndex = 0;
			this.label6.Text = StringResolver.GetString(7293);
			// 
			// tabPage3
			// 
			this.structuresExtender.SetAttributeName(this.tabPage3, null);
			this.structuresExtender.SetAttributeTypeName(this.tabPage3, null);
			this.structuresExtender.SetBindPropertyName(this.tabPage3, null);
			this.tabPage3.Controls.Add(this.chk23);
			this.tabPage3.Controls.Add(this.chk24);
			this.tabPage3.Controls.Add(this.imageListComboBox1);
			this.tabPage3.Controls.Add(this.imageListComboBox2);
			this.tabPage3.Controls.Add(this.chk25);
			this.tabPage3.Controls.Add(this.chk26);
			this.tabPage3.Controls.Add(this.txt23);
			this.tabPage3.Controls.Add(this.txt24);
			this.tabPage3.Controls.Add(this.imageListComboBox3);
			this.tabPage3.Controls.Add(this.imageListComboBox4);
			this.tabPage3.Controls.Add(this.imageListComboBox5);
			this.tabPage3.Controls.Add(this.imageListComboBox6);
			this.tabPage3.Controls.Add(this.comboBox2);
			this.tabPage3.Controls.Add(this.label18);
			this.tabPage3.Controls.Add(this.chk27);
			this.tabPage3.Controls.Add(this.chk28);
			this.tabPage3.Controls.Add(this.txt25);
			this.tabPage3.Controls.Add(this.label19);
			this.tabPage3.Controls.Add(this.chk29);
			this.tabPage3.Controls.Add(this.txt26);
			this.tabPage3.Controls.Add(this.label20);
			this.tabPage3.Controls.Add(this.chk30);
			this.tabPage3.Controls.Add(this.txt27);
			this.tabPage3.Controls.Add(this.label21);
			this.tabPage3.Controls.Add(this.chk31);
			this.tabPage3.Controls.Add(this.comboBox3);
			this.tabPage3.Controls.Add(this.label22);
			this.tabPage3.Controls.Add(this.chk32);
			this.tabPage3.Controls.Add(this.label23);
			this.tabPage3.Controls.Add(this.txt28);
			this.tabPage3.Controls.Add(this.label24);
			this.tabPage3.Controls.Add(this.label25);
			this.tabPage3.Controls.Add(this.chk33);
			this.tabPage3.Controls.Add(this.chk34);
			this.tabPage3.Controls.Add(this.txt29);
			this.tabPage3.Controls.Add(this.txt30);
			this.tabPage3.Controls.Add(this.label26);
			this.tabPage3.Controls.Add(this.label27);
			this.tabPage3.Controls.Add(this.chk35);
			this.tabPage3.Controls.Add(this.chk36);
			this.tabPage3.Controls.Add(this.label28);
			this.tabPage3.Controls.Add(this.chk37);
			this.tabPage3.Controls.Add(this.chk38);
			this.tabPage3.Controls.Add(this.label29);
			this.tabPage3.Controls.Add(this.chk39);
			this.tabPage3.Controls.Add(this.chk40);
			this.tabPage3.Controls.Add(this.txt31);
			this.tabPage3.Controls.Add(this.txt32);
			this.tabPage3.Controls.Add(this.label30);
			this.tabPage3.Controls.Add(this.chk41);
			this.tabPage3.Controls.Add(this.label31);
			this.tabPage3.Controls.Add(this.chk42);
			this.tabPage3.Controls.Add(this.chk43);
			this.tabPage3.Controls.Add(this.txt33);
			this.tabPage3.Controls.Add(this.chk44);
			this.tabPage3.Controls.Add(this.label32);
			this.tabPage3.Controls.Add(this.txt34);
			this.tabPage3.Controls.Add(this.imageListComboBox7);
			this.tabPage3.Controls.Add(this.imageListComboBox8);
			this.tabPage3.Location = new System.Drawing.Point(4, 22);
			this.tabPage3.Name = StringResolver.GetString(7268);
			this.tabPage3.Size = new System.Drawing.Size(944, 255);
			this.tabPage3.TabIndex = 5;
			this.tabPage3.Text = StringResolver.GetString(7261);
			this.tabPage3.UseVisualStyleBackColor = true;
			// 
			// chk23
			// 
			this.structuresExtender.SetAttributeName(this.chk23, StringResolver.GetString(7250));
			this.structuresExtender.SetAttributeTypeName(this.chk23, null);
			this.chk23.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.chk23, null);
			this.chk23.Checked = true;
			this.chk23.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.chk23, true);
			this.chk23.Location = new System.Drawing.Point(118, 134);
			this.chk23.Name = StringResolver.GetString(7239);
			this.chk23.Size = new System.Drawing.Size(15, 14);
			this.chk23.TabIndex = 188;
			this.chk23.UseVisualStyleBackColor = true;
			// 
			// chk24
			// 
			this.structuresExtender.SetAttributeName(this.chk24, StringResolver.GetString(7222));
			this.structuresExtender.SetAttributeTypeName(this.chk24, null);
			this.chk24.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.chk24, null);
			this.chk24.Checked = true;
			this.chk24.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.chk24, true);
			this.chk24.Location = new System.Drawing.Point(19, 134);
			this.chk24.Name = StringResolver.GetString(7210);
			this.chk24.Size = new System.Drawing.Size(15, 14);
			this.chk24.TabIndex = 186;
			this.chk24.UseVisualStyleBackColor = true;
			// 
			// imageListComboBox1
			// 
			this.structuresExtender.SetAttributeName(this.imageListComboBox1, StringResolver.GetString(7192));
			this.structuresExtender.SetAttributeTypeName(this.imageListComboBox1, StringResolver.GetString(6107));
			this.imageListComboBox1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.imageListComboBox1.BackColor = System.Drawing.Color.Transparent;
			this.imageListComboBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.structuresExtender.SetBindPropertyName(this.imageListComboBox1, StringResolver.GetString(7180));
			this.imageListComboBox1.DefaultValue = "";
			this.imageListComboBox1.HoverColor = System.Drawing.Color.DodgerBlue;
			this.imageListComboBox1.ImageList = this.imageList1;
			this.imageListComboBox1.Location = new System.Drawing.Point(138, 129);
			this.imageListComboBox1.MaximumSize = new System.Drawing.Size(5000, 5000);
			this.imageListComboBox1.MinimumSize = new System.Drawing.Size(68, 24);
			this.imageListComboBox1.Name = StringResolver.GetString(7170);
			this.imageListComboBox1.SelectedIndex = 0;
			this.imageListComboBox1.SelectedItem = resources.GetObject(StringResolver.GetString(7402));
			this.imageListComboBox1.Size = new System.Drawing.Size(68, 24);
			this.imageListComboBox1.TabIndex = 187;
			this.imageListComboBox1.ToolTipText = "";
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(StringResolver.GetString(7367))));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, StringResolver.GetString(7338));
			this.imageList1.Images.SetKeyName(1, StringResolver.GetString(7316));
			// 
			// imageListComboBox2
			// 
			this.structuresExtender.SetAttributeName(this.imageListComboBox2, StringResolver.GetString(7222));
			this.structuresExtender.SetAttributeTypeName(this.imageListComboBox2, StringResolver.GetString(6107));
			this.imageListComboBox2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.imageListComboBox2.BackColor = System.Drawing.Color.Transparent;
			this.imageListComboBox2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.structuresExtender.SetBindPropertyName(this.imageListComboBox2, StringResolver.GetString(7180));
			this.imageListComboBox2.DefaultValue = "";
			this.imageListComboBox2.HoverColor = System.Drawing.Color.DodgerBlue;
			this.imageListComboBox2.ImageList = this.imageList2;
			this.imageListComboBox2.Location = new System.Drawing.Point(38, 129);
			this.imageListComboBox2.MaximumSize = new System.Drawing.Size(5000, 5000);
			this.imageListComboBox2.MinimumSize = new System.Drawing.Size(68, 24);
			this.imageListComboBox2.Name = StringResolver.GetString(7302);
			this.imageListComboBox2.SelectedIndex = 0;
			this.imageListComboBox2.SelectedItem = resources.GetObject(StringResolver.GetString(7543));
			this.imageListComboBox2.Size = new System.Drawing.Size(68, 24);
			this.imageListComboBox2.TabIndex = 185;
			this.imageListComboBox2.ToolTipText = "";
			// 
			// imageList2
			// 
			this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(StringResolver.GetString(7509))));
			this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList2.Images.SetKeyName(0, StringResolver.GetString(7487));
			this.imageList2.Images.SetKeyName(1, StringResolver.GetString(7464));
			// 
			// chk25
			// 
			this.structuresExtender.SetAttributeName(this.chk25, StringResolver.GetString(7449));
			this.structuresExtender.SetAttributeTypeName(this.chk25, null);
			this.chk25.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.chk25, null);
			this.chk25.Checked = true;
			this.chk25.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.chk25, true);
			this.chk25.Location = new System.Drawing.Point(496, 62);
			this.chk25.Name = StringResolver.GetString(7428);
			this.chk25.Size = new System.Drawing.Size(15, 14);
			this.chk25.TabIndex = 184;
			this.chk25.UseVisualStyleBackColor = true;
			// 
			// chk26
			// 
			this.structuresExtender.SetAttributeName(this.chk26, StringResolver.GetString(7664));
			this.structuresExtender.SetAttributeTypeName(this.chk26, null);
			this.chk26.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.chk26, null);
			this.chk26.Checked = true;
			this.chk26.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.chk26, true);
			this.chk26.Location = new System.Drawing.Point(496, 38);
			this.chk26.Name = StringResolver.GetString(7650);
			this.chk26.Size = new System.Drawing.Size(15, 14);
			this.chk26.TabIndex = 183;
			this.chk26.UseVisualStyleBackColor = true;
			// 
			// txt23
			// 
			this.structuresExtender.SetAttributeName(this.txt23, StringResolver.GetString(7449));
			this.structuresExtender.SetAttributeTypeName(this.txt23, StringResolver.GetString(5885));
			this.structuresExtender.SetBindPropertyName(this.txt23, null);
			this.txt23.Location = new System.Drawing.Point(515, 59);
			this.txt23.Name = StringResolver.GetString(7449);
			this.txt23.Size = new System.Drawing.Size(50, 20);
			this.txt23.TabIndex = 182;
			// 
			// txt24
			// 
			this.structuresExtender.SetAttributeName(this.txt24, StringResolver.GetString(7631));
			this.structuresExtender.SetAttributeTypeName(this.txt24, StringResolver.GetString(5885));
			this.structuresExtender.SetBindPropertyName(this.txt24, null);
			this.txt24.Location = new System.Drawing.Point(515, 35);
			this.txt24.Name = StringResolver.GetString(7631);
			this.txt24.Size = new System.Drawing.Size(50, 20);
			this.txt24.TabIndex = 181;
			// 
			// imageListComboBox3
			// 
			this.structuresExtender.SetAttributeName(this.imageListComboBox3, StringResolver.GetString(7610));
			this.structuresExtender.SetAttributeTypeName(this.imageListComboBox3, StringResolver.GetString(6107));
			this.imageListComboBox3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.imageListComboBox3.BackColor = System.Drawing.Color.Transparent;
			this.imageListComboBox3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.structuresExtender.SetBindPropertyName(this.imageListComboBox3, StringResolver.GetString(7180));
			this.imageListComboBox3.DefaultValue = "";
			this.imageListComboBox3.HoverColor = System.Drawing.Color.DodgerBlue;
			this.imageListComboBox3.ImageList = this.imageList3;
			this.imageListComboBox3.Location = new System.Drawing.Point(316, 60);
			this.imageListComboBox3.MaximumSize = new System.Drawing.Size(5000, 5000);
			this.imageListComboBox3.MinimumSize = new System.Drawing.Size(68, 19);
			this.imageListComboBox3.Name = StringResolver.GetString(7610);
			this.imageListComboBox3.SelectedIndex = 0;
			this.imageListComboBox3.SelectedItem = resources.GetObject(StringResolver.GetString(7590));
			this.imageListComboBox3.Size = new System.Drawing.Size(68, 19);
			this.imageListComboBox3.TabIndex = 180;
			this.imageListComboBox3.ToolTipText = "";
			// 
			// imageList3
			// 
			this.imageList3.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(StringResolver.GetString(7559))));
			this.imageList3.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList3.Images.SetKeyName(0, StringResolver.GetString(7780));
			this.imageList3.Images.SetKeyName(1, StringResolver.GetString(7760));
			this.imageList3.Images.SetKeyName(2, StringResolver.GetString(7740));
			this.imageList3.Images.SetKeyName(3, StringResolver.GetString(7720));
			// 
			// imageListComboBox4
			// 
			this.structuresExtender.SetAttributeName(this.imageListComboBox4, StringResolver.GetString(7700));
			this.structuresExtender.SetAttributeTypeName(this.imageListComboBox4, StringResolver.GetString(6107));
			this.imageListComboBox4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.imageListComboBox4.BackColor = System.Drawing.Color.Transparent;
			this.imageListComboBox4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.structuresExtender.SetBindPropertyName(this.imageListComboBox4, StringResolver.GetString(7180));
			this.imageListComboBox4.DefaultValue = "";
			this.imageListComboBox4.HoverColor = System.Drawing.Color.DodgerBlue;
			this.imageListComboBox4.ImageList = this.imageList3;
			this.imageListComboBox4.Location = new System.Drawing.Point(316, 36);
			this.imageListComboBox4.MaximumSize = new System.Drawing.Size(5000, 5000);
			this.imageListComboBox4.MinimumSize = new System.Drawing.Size(68, 19);
			this.imageListComboBox4.Name = StringResolver.GetString(7700);
			this.imageListComboBox4.SelectedIndex = 0;
			this.imageListComboBox4.SelectedItem = resources.GetObject(StringResolver.GetString(7680));
			this.imageListComboBox4.Size = new System.Drawing.Size(68, 19);
			this.imageListComboBox4.TabIndex = 179;
			this.imageListComboBox4.ToolTipText = "";
			// 
			// imageListComboBox5
			// 
			this.structuresExtender.SetAttributeName(this.imageListComboBox5, StringResolver.GetString(7905));
			this.structuresExtender.SetAttributeTypeName(this.imageListComboBox5, StringResolver.GetString(6107));
			this.imageListComboBox5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.imageListComboBox5.BackColor = System.Drawing.Color.Transparent;
			this.imageListComboBox5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.structuresExtender.SetBindPropertyName(this.imageListComboBox5, StringResolver.GetString(7180));
			this.imageListComboBox5.DefaultValue = "";
			this.helpProvider.SetHelpKeyword(this.imageListComboBox5, "");
			this.helpProvider.SetHelpNavigator(this.imageListComboBox5, System.Windows.Forms.HelpNavigator.Index);
			this.imageListComboBox5.HoverColor = System.Drawing.Color.DodgerBlue;
			this.imageListComboBox5.ImageList = this.imageList4;
			this.imageListComboBox5.Location = new System.Drawing.Point(118, 58);
			this.imageListComboBox5.MaximumSize = new System.Drawing.Size(5000, 5000);
			this.imageListComboBox5.MinimumSize = new System.Drawing.Size(91, 22);
			this.imageListComboBox5.Name = StringResolver.GetString(7905);
			this.imageListComboBox5.SelectedIndex = 0;
			this.imageListComboBox5.SelectedItem = resources.GetObject(StringResolver.GetString(7890));
			this.helpProvider.SetShowHelp(this.imageListComboBox5, true);
			this.imageListComboBox5.Size = new System.Drawing.Size(91, 22);
			this.imageListComboBox5.TabIndex = 178;
			this.imageListComboBox5.ToolTipText = "";
			// 
			// imageList4
			// 
			this.imageList4.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(StringResolver.GetString(7856))));
			this.imageList4.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList4.Images.SetKeyName(0, StringResolver.GetString(7825));
			this.imageList4.Images.SetKeyName(1, StringResolver.GetString(7810));
			this.imageList4.Images.SetKeyName(2, StringResolver.GetString(8051));
			this.imageList4.Images.SetKeyName(3, StringResolver.GetString(8028));
			this.imageList4.Images.SetKeyName(4, StringResolver.GetString(8013));
			this.imageList4.Images.SetKeyName(5, StringResolver.GetString(7998));
			this.imageList4.Images.SetKeyName(6, StringResolver.GetString(7983));
			this.imageList4.Images.SetKeyName(7, StringResolver.GetString(7960));
			this.imageList4.Images.SetKeyName(8, StringResolver.GetString(7945));
			this.imageList4.Images.SetKeyName(9, StringResolver.GetString(8186));
			this.imageList4.Images.SetKeyName(10, StringResolver.GetString(8171));
			this.imageList4.Images.SetKeyName(11, StringResolver.GetString(8149));
			this.imageList4.Images.SetKeyName(12, StringResolver.GetString(8135));
			this.imageList4.Images.SetKeyName(13, StringResolver.GetString(8113));
			this.imageList4.Images.SetKeyName(14, StringResolver.GetString(8099));
			this.imageList4.Images.SetKeyName(15, StringResolver.GetString(8077));
			this.imageList4.Images.SetKeyName(16, StringResolver.GetString(6271));
			this.imageList4.Images.SetKeyName(17, StringResolver.GetString(6249));
			this.imageList4.Images.SetKeyName(18, StringResolver.GetString(6235));
			this.imageList4.Images.SetKeyName(19, StringResolver.GetString(6213));
			this.imageList4.Images.SetKeyName(20, StringResolver.GetString(6199));
			this.imageList4.Images.SetKeyName(21, StringResolver.GetString(6177));
			this.imageList4.Images.SetKeyName(22, StringResolver.GetString(6163));
			this.imageList4.Images.SetKeyName(23, StringResolver.GetString(6397));
			this.imageList4.Images.SetKeyName(24, StringResolver.GetString(6383));
			this.imageList4.Images.SetKeyName(25, StringResolver.GetString(6361));
			this.imageList4.Images.SetKeyName(26, StringResolver.GetString(6347));
			// 
			// imageListComboBox6
			// 
			this.structuresExtender.SetAttributeName(this.imageListComboBox6, StringResolver.GetString(6325));
			this.structuresExtender.SetAttributeTypeName(this.imageListComboBox6, StringResolver.GetString(6107));
			this.imageListComboBox6.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.imageListComboBox6.BackColor = System.Drawing.Color.Transparent;
			this.imageListComboBox6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.structuresExtender.SetBindPropertyName(this.imageListComboBox6, StringResolver.GetString(7180));
			this.imageListComboBox6.DefaultValue = "";
			this.imageListComboBox6.HoverColor = System.Drawing.Color.DodgerBlue;
			this.imageListComboBox6.ImageList = this.imageList4;
			this.imageListComboBox6.Location = new System.Drawing.Point(118, 34);
			this.imageListComboBox6.MaximumSize = new System.Drawing.Size(5000, 5000);
			this.imageListComboBox6.MinimumSize = new System.Drawing.Size(91, 22);
			this.imageListComboBox6.Name = StringResolver.GetString(6325);
			this.imageListComboBox6.SelectedIndex = 0;
			this.imageListComboBox6.SelectedItem = resources.GetObject(StringResolver.GetString(6310));
			this.imageListComboBox6.Size = new System.Drawing.Size(91, 22);
			this.imageListComboBox6.TabIndex = 177;
			this.imageListComboBox6.ToolTipText = "";
			// 
			// comboBox2
			// 
			this.structuresExtender.SetAttributeName(this.comboBox2, StringResolver.GetString(6276));
			this.structuresExtender.SetAttributeTypeName(this.comboBox2, StringResolver.GetString(6107));
			this.comboBox2.AutoCompleteCustomSource.AddRange(new string[] {
			StringResolver.GetString(6523),
			StringResolver.GetString(6498)});
			this.structuresExtender.SetBindPropertyName(this.comboBox2, StringResolver.GetString(7180));
			this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox2.FormattingEnabled = true;
			this.comboBox2.Items.AddRange(new object[] {
			StringResolver.GetString(6523),
			StringResolver.GetString(6498)});
			this.comboBox2.Location = new System.Drawing.Point(38, 209);
			this.comboBox2.Name = StringResolver.GetString(6276);
			this.comboBox2.Size = new System.Drawing.Size(121, 21);
			this.comboBox2.TabIndex = 176;
			// 
			// label18
			// 
			this.structuresExtender.SetAttributeName(this.label18, null);
			this.structuresExtender.SetAttributeTypeName(this.label18, null);
			this.label18.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.label18, null);
			this.label18.Location = new System.Drawing.Point(38, 189);
			this.label18.Name = StringResolver.GetString(6479);
			this.label18.Size = new System.Drawing.Size(142, 13);
			this.label18.TabIndex = 175;
			this.label18.Text = StringResolver.GetString(6471);
			// 
			// chk27
			// 
			this.structuresExtender.SetAttributeName(this.chk27, StringResolver.GetString(6276));
			this.structuresExtender.SetAttributeTypeName(this.chk27, null);
			this.chk27.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.chk27, null);
			this.chk27.Checked = true;
			this.chk27.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.chk27, true);
			this.chk27.Location = new System.Drawing.Point(19, 212);
			this.chk27.Name = StringResolver.GetString(6442);
			this.helpProvider.SetShowHelp(this.chk27, true);
			this.chk27.Size = new System.Drawing.Size(15, 14);
			this.chk27.TabIndex = 174;
			this.chk27.UseVisualStyleBackColor = true;
			// 
			// chk28
			// 
			this.structuresExtender.SetAttributeName(this.chk28, StringResolver.GetString(6427));
			this.structuresExtender.SetAttributeTypeName(this.chk28, null);
			this.chk28.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.chk28, null);
			this.chk28.Checked = true;
			this.chk28.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.chk28, true);
			this.chk28.Location = new System.Drawing.Point(604, 134);
			this.chk28.Name = StringResolver.GetString(6406);
			this.chk28.Size = new System.Drawing.Size(15, 14);
			this.chk28.TabIndex = 173;
			this.chk28.UseVisualStyleBackColor = true;
			// 
			// txt25
			// 
			this.structuresExtender.SetAttributeName(this.txt25, StringResolver.GetString(6427));
			this.structuresExtender.SetAttributeTypeName(this.txt25, StringResolver.GetString(5885));
			this.structuresExtender.SetBindPropertyName(this.txt25, null);
			this.txt25.Location = new System.Drawing.Point(622, 131);
			this.txt25.Name = StringResolver.GetString(6427);
			this.txt25.Size = new System.Drawing.Size(50, 20);
			this.txt25.TabIndex = 172;
			// 
			// label19
			// 
			this.structuresExtender.SetAttributeName(this.label19, null);
			this.structuresExtender.SetAttributeTypeName(this.label19, null);
			this.label19.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.label19, null);
			this.label19.Location = new System.Drawing.Point(622, 109);
			this.label19.Name = StringResolver.GetString(6647);
			this.label19.Size = new System.Drawing.Size(82, 13);
			this.label19.TabIndex = 171;
			this.label19.Text = StringResolver.GetString(6624);
			// 
			// chk29
			// 
			this.structuresExtender.SetAttributeName(this.chk29, StringResolver.GetString(6615));
			this.structuresExtender.SetAttributeTypeName(this.chk29, null);
			this.chk29.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.chk29, null);
			this.chk29.Checked = true;
			this.chk29.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.chk29, true);
			this.chk29.Location = new System.Drawing.Point(525, 134);
			this.chk29.Name = StringResolver.GetString(6599);
			this.chk29.Size = new System.Drawing.Size(15, 14);
			this.chk29.TabIndex = 170;
			this.chk29.UseVisualStyleBackColor = true;
			// 
			// txt26
			// 
			this.structuresExtender.SetAttributeName(this.txt26, StringResolver.GetString(6615));
			this.structuresExtender.SetAttributeTypeName(this.txt26, StringResolver.GetString(5885));
			this.structuresExtender.SetBindPropertyName(this.txt26, null);
			this.txt26.Location = new System.Drawing.Point(544, 131);
			this.txt26.Name = StringResolver.GetString(6577);
			this.txt26.Size = new System.Drawing.Size(50, 20);
			this.txt26.TabIndex = 169;
			// 
			// label20
			// 
			this.structuresExtender.SetAttributeName(this.label20, null);
			this.structuresExtender.SetAttributeTypeName(this.label20, null);
			this.label20.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.label20, null);
			this.label20.Location = new System.Drawing.Point(544, 109);
			this.label20.Name = StringResolver.GetString(6570);
			this.label20.Size = new System.Drawing.Size(72, 13);
			this.label20.TabIndex = 168;
			this.label20.Text = StringResolver.GetString(6558);
			// 
			// chk30
			// 
			this.structuresExtender.SetAttributeName(this.chk30, StringResolver.GetString(6541));
			this.structuresExtender.SetAttributeTypeName(this.chk30, null);
			this.chk30.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.chk30, null);
			this.chk30.Checked = true;
			this.chk30.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.chk30, true);
			this.chk30.Location = new System.Drawing.Point(396, 134);
			this.chk30.Name = StringResolver.GetString(6529);
			this.chk30.Size = new System.Drawing.Size(15, 14);
			this.chk30.TabIndex = 167;
			this.chk30.UseVisualStyleBackColor = true;
			// 
			// txt27
			// 
			this.structuresExtender.SetAttributeName(this.txt27, StringResolver.GetString(6541));
			this.structuresExtender.SetAttributeTypeName(this.txt27, StringResolver.GetString(6041));
			this.structuresExtender.SetBindPropertyName(this.txt27, null);
			this.txt27.Location = new System.Drawing.Point(415, 131);
			this.txt27.Name = StringResolver.GetString(6541);
			this.txt27.Size = new System.Drawing.Size(100, 20);
			this.txt27.TabIndex = 166;
			// 
			// label21
			// 
			this.structuresExtender.SetAttributeName(this.label21, null);
			this.structuresExtender.SetAttributeTypeName(this.label21, null);
			this.label21.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.label21, null);
			this.label21.Location = new System.Drawing.Point(415, 109);
			this.label21.Name = StringResolver.GetString(6775);
			this.label21.Size = new System.Drawing.Size(35, 13);
			this.label21.TabIndex = 165;
			this.label21.Text = StringResolver.GetString(6760);
			// 
			// chk31
			// 
			this.structuresExtender.SetAttributeName(this.chk31, StringResolver.GetString(6758));
			this.structuresExtender.SetAttributeTypeName(this.chk31, null);
			this.chk31.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.chk31, null);
			this.chk31.Checked = true;
			this.chk31.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.chk31, true);
			this.chk31.Location = new System.Drawing.Point(297, 134);
			this.chk31.Name = StringResolver.GetString(6740);
			this.chk31.Size = new System.Drawing.Size(15, 14);
			this.chk31.TabIndex = 164;
			this.chk31.UseVisualStyleBackColor = true;
			// 
			// comboBox3
			// 
			this.structuresExtender.SetAttributeName(this.comboBox3, StringResolver.GetString(6758));
			this.structuresExtender.SetAttributeTypeName(this.comboBox3, StringResolver.GetString(6107));
			this.structuresExtender.SetBindPropertyName(this.comboBox3, StringResolver.GetString(7180));
			this.comboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox3.FormattingEnabled = true;
			this.comboBox3.Items.AddRange(new object[] {
			StringResolver.GetString(6724),
			StringResolver.GetString(6727)});
			this.comboBox3.Location = new System.Drawing.Point(316, 131);
			this.comboBox3.Name = StringResolver.GetString(6758);
			this.comboBox3.Size = new System.Drawing.Size(68, 21);
			this.comboBox3.TabIndex = 163;
			// 
			// label22
			// 
			this.structuresExtender.SetAttributeName(this.label22, null);
			this.structuresExtender.SetAttributeTypeName(this.label22, null);
			this.label22.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.label22, null);
			this.label22.Location = new System.Drawing.Point(316, 109);
			this.label22.Name = StringResolver.GetString(6723);
			this.label22.Size = new System.Drawing.Size(56, 13);
			this.label22.TabIndex = 162;
			this.label22.Text = StringResolver.GetString(6715);
			// 
			// chk32
			// 
			this.structuresExtender.SetAttributeName(this.chk32, StringResolver.GetString(6703));
			this.structuresExtender.SetAttributeTypeName(this.chk32, null);
			this.chk32.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.chk32, null);
			this.chk32.Checked = true;
			this.chk32.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.chk32, true);
			this.chk32.Location = new System.Drawing.Point(217, 134);
			this.chk32.Name = StringResolver.GetString(6690);
			this.chk32.Size = new System.Drawing.Size(15, 14);
			this.chk32.TabIndex = 161;
			this.chk32.UseVisualStyleBackColor = true;
			// 
			// label23
			// 
			this.structuresExtender.SetAttributeName(this.label23, null);
			this.structuresExtender.SetAttributeTypeName(this.label23, null);
			this.label23.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.label23, null);
			this.label23.Location = new System.Drawing.Point(238, 109);
			this.label23.Name = StringResolver.GetString(6679);
			this.label23.Size = new System.Drawing.Size(79, 13);
			this.label23.TabIndex = 160;
			this.label23.Text = StringResolver.GetString(6670);
			// 
			// txt28
			// 
			this.structuresExtender.SetAttributeName(this.txt28, StringResolver.GetString(6703));
			this.structuresExtender.SetAttributeTypeName(this.txt28, StringResolver.GetString(5885));
			this.structuresExtender.SetBindPropertyName(this.txt28, null);
			this.txt28.Location = new System.Drawing.Point(236, 131);
			this.txt28.Name = StringResolver.GetString(6909);
			this.txt28.Size = new System.Drawing.Size(50, 20);
			this.txt28.TabIndex = 159;
			// 
			// label24
			// 
			this.structuresExtender.SetAttributeName(this.label24, null);
			this.structuresExtender.SetAttributeTypeName(this.label24, null);
			this.label24.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.label24, null);
			this.label24.Location = new System.Drawing.Point(138, 109);
			this.label24.Name = StringResolver.GetString(6896);
			this.label24.Size = new System.Drawing.Size(87, 13);
			this.label24.TabIndex = 158;
			this.label24.Text = StringResolver.GetString(6888);
			// 
			// label25
			// 
			this.structuresExtender.SetAttributeName(this.label25, null);
			this.structuresExtender.SetAttributeTypeName(this.label25, null);
			this.label25.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.label25, null);
			this.label25.Location = new System.Drawing.Point(38, 109);
			this.label25.Name = StringResolver.GetString(6872);
			this.label25.Size = new System.Drawing.Size(70, 13);
			this.label25.TabIndex = 157;
			this.label25.Text = StringResolver.GetString(6864);
			// 
			// chk33
			// 
			this.structuresExtender.SetAttributeName(this.chk33, StringResolver.GetString(6853));
			this.structuresExtender.SetAttributeTypeName(this.chk33, null);
			this.chk33.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.chk33, null);
			this.chk33.Checked = true;
			this.chk33.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.chk33, true);
			this.chk33.Location = new System.Drawing.Point(575, 62);
			this.chk33.Name = StringResolver.GetString(6839);
			this.chk33.Size = new System.Drawing.Size(15, 14);
			this.chk33.TabIndex = 156;
			this.chk33.UseVisualStyleBackColor = true;
			// 
			// chk34
			// 
			this.structuresExtender.SetAttributeName(this.chk34, StringResolver.GetString(6819));
			this.structuresExtender.SetAttributeTypeName(this.chk34, null);
			this.chk34.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.chk34, null);
			this.chk34.Checked = true;
			this.chk34.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.chk34, true);
			this.chk34.Location = new System.Drawing.Point(575, 38);
			this.chk34.Name = StringResolver.GetString(6797);
			this.chk34.Size = new System.Drawing.Size(15, 14);
			this.chk34.TabIndex = 155;
			this.chk34.UseVisualStyleBackColor = true;
			// 
			// txt29
			// 
			this.structuresExtender.SetAttributeName(this.txt29, StringResolver.GetString(6853));
			this.structuresExtender.SetAttributeTypeName(this.txt29, StringResolver.GetString(5885));
			this.structuresExtender.SetBindPropertyName(this.txt29, null);
			this.txt29.Location = new System.Drawing.Point(594, 59);
			this.txt29.Name = StringResolver.GetString(6853);
			this.txt29.Size = new System.Drawing.Size(50, 20);
			this.txt29.TabIndex = 154;
			// 
			// txt30
			// 
			this.structuresExtender.SetAttributeName(this.txt30, StringResolver.GetString(6819));
			this.structuresExtender.SetAttributeTypeName(this.txt30, StringResolver.GetString(5885));
			this.structuresExtender.SetBindPropertyName(this.txt30, null);
			this.txt30.Location = new System.Drawing.Point(594, 35);
			this.txt30.Name = StringResolver.GetString(6819);
			this.txt30.Size = new System.Drawing.Size(50, 20);
			this.txt30.TabIndex = 153;
			// 
			// label26
			// 
			this.structuresExtender.SetAttributeName(this.label26, null);
			this.structuresExtender.SetAttributeTypeName(this.label26, null);
			this.label26.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.label26, null);
			this.label26.Location = new System.Drawing.Point(594, 12);
			this.label26.Name = StringResolver.GetString(7033);
			this.label26.Size = new System.Drawing.Size(53, 13);
			this.label26.TabIndex = 152;
			this.label26.Text = StringResolver.GetString(7027);
			// 
			// label27
			// 
			this.structuresExtender.SetAttributeName(this.label27, null);
			this.structuresExtender.SetAttributeTypeName(this.label27, null);
			this.label27.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.label27, null);
			this.label27.Location = new System.Drawing.Point(515, 13);
			this.label27.Name = StringResolver.GetString(7014);
			this.label27.Size = new System.Drawing.Size(62, 13);
			this.label27.TabIndex = 151;
			this.label27.Text = StringResolver.GetString(7001);
			// 
			// chk35
			// 
			this.structuresExtender.SetAttributeName(this.chk35, StringResolver.GetString(6989));
			this.structuresExtender.SetAttributeTypeName(this.chk35, null);
			this.chk35.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.chk35, null);
			this.chk35.Checked = true;
			this.chk35.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.chk35, true);
			this.chk35.Location = new System.Drawing.Point(396, 62);
			this.chk35.Name = StringResolver.GetString(6968);
			this.chk35.Size = new System.Drawing.Size(15, 14);
			this.chk35.TabIndex = 150;
			this.chk35.UseVisualStyleBackColor = true;
			// 
			// chk36
			// 
			this.structuresExtender.SetAttributeName(this.chk36, StringResolver.GetString(6949));
			this.structuresExtender.SetAttributeTypeName(this.chk36, null);
			this.chk36.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.chk36, null);
			this.chk36.Checked = true;
			this.chk36.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.chk36, true);
			this.chk36.Location = new System.Drawing.Point(396, 38);
			this.chk36.Name = StringResolver.GetString(6928);
			this.chk36.Size = new System.Drawing.Size(15, 14);
			this.chk36.TabIndex = 148;
			this.chk36.UseVisualStyleBackColor = true;
			// 
			// label28
			// 
			this.structuresExtender.SetAttributeName(this.label28, null);
			this.structuresExtender.SetAttributeTypeName(this.label28, null);
			this.label28.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.label28, null);
			this.label28.Location = new System.Drawing.Point(415, 13);
			this.label28.Name = StringResolver.GetString(7165);
			this.label28.Size = new System.Drawing.Size(81, 13);
			this.label28.TabIndex = 146;
			this.label28.Text = StringResolver.GetString(7159);
			// 
			// chk37
			// 
			this.structuresExtender.SetAttributeName(this.chk37, StringResolver.GetString(7610));
			this.structuresExtender.SetAttributeTypeName(this.chk37, null);
			this.chk37.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.chk37, null);
			this.chk37.Checked = true;
			this.chk37.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.chk37, true);
			this.chk37.Location = new System.Drawing.Point(296, 62);
			this.chk37.Name = StringResolver.GetString(7143);
			this.chk37.Size = new System.Drawing.Size(15, 14);
			this.chk37.TabIndex = 145;
			this.chk37.UseVisualStyleBackColor = true;
			// 
			// chk38
			// 
			this.structuresExtender.SetAttributeName(this.chk38, StringResolver.GetString(7700));
			this.structuresExtender.SetAttributeTypeName(this.chk38, null);
			this.chk38.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.chk38, null);
			this.chk38.Checked = true;
			this.chk38.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.chk38, true);
			this.chk38.Location = new System.Drawing.Point(296, 38);
			this.chk38.Name = StringResolver.GetString(7117);
			this.chk38.Size = new System.Drawing.Size(15, 14);
			this.chk38.TabIndex = 144;
			this.chk38.UseVisualStyleBackColor = true;
			// 
			// label29
			// 
			this.structuresExtender.SetAttributeName(this.label29, null);
			this.structuresExtender.SetAttributeTypeName(this.label29, null);
			this.label29.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.label29, null);
			this.label29.Location = new System.Drawing.Point(316, 13);
			this.label29.Name = StringResolver.GetString(7099);
			this.label29.Size = new System.Drawing.Size(66, 13);
			this.label29.TabIndex = 143;
			this.label29.Text = StringResolver.GetString(7087);
			// 
			// chk39
			// 
			this.structuresExtender.SetAttributeName(this.chk39, StringResolver.GetString(7068));
			this.structuresExtender.SetAttributeTypeName(this.chk39, null);
			this.chk39.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.chk39, null);
			this.chk39.Checked = true;
			this.chk39.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.chk39, true);
			this.chk39.Location = new System.Drawing.Point(217, 62);
			this.chk39.Name = StringResolver.GetString(7054);
			this.chk39.Size = new System.Drawing.Size(15, 14);
			this.chk39.TabIndex = 142;
			this.chk39.UseVisualStyleBackColor = true;
			// 
			// chk40
			// 
			this.structuresExtender.SetAttributeName(this.chk40, StringResolver.GetString(1146));
			this.structuresExtender.SetAttributeTypeName(this.chk40, null);
			this.chk40.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.chk40, null);
			this.chk40.Checked = true;
			this.chk40.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.chk40, true);
			this.chk40.Location = new System.Drawing.Point(217, 38);
			this.chk40.Name = StringResolver.GetString(1124);
			this.chk40.Size = new System.Drawing.Size(15, 14);
			this.chk40.TabIndex = 141;
			this.chk40.UseVisualStyleBackColor = true;
			// 
			// txt31
			// 
			this.structuresExtender.SetAttributeName(this.txt31, StringResolver.GetString(7068));
			this.structuresExtender.SetAttributeTypeName(this.txt31, StringResolver.GetString(5885));
			this.structuresExtender.SetBindPropertyName(this.txt31, null);
			this.txt31.Location = new System.Drawing.Point(236, 59);
			this.txt31.Name = StringResolver.GetString(7068);
			this.txt31.Size = new System.Drawing.Size(50, 20);
			this.txt31.TabIndex = 140;
			// 
			// txt32
			// 
			this.structuresExtender.SetAttributeName(this.txt32, StringResolver.GetString(1146));
			this.structuresExtender.SetAttributeTypeName(this.txt32, StringResolver.GetString(5885));
			this.structuresExtender.SetBindPropertyName(this.txt32, null);
			this.helpProvider.SetHelpNavigator(this.txt32, System.Windows.Forms.HelpNavigator.Index);
			this.txt32.Location = new System.Drawing.Point(236, 35);
			this.txt32.Name = StringResolver.GetString(1146);
			this.helpProvider.SetShowHelp(this.txt32, true);
			this.txt32.Size = new System.Drawing.Size(50, 20);
			this.txt32.TabIndex = 139;
			// 
			// label30
			// 
			this.structuresExtender.SetAttributeName(this.label30, null);
			this.structuresExtender.SetAttributeTypeName(this.label30, null);
			this.label30.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.label30, null);
			this.label30.Location = new System.Drawing.Point(238, 13);
			this.label30.Name = StringResolver.GetString(1104);
			this.label30.Size = new System.Drawing.Size(56, 13);
			this.label30.TabIndex = 138;
			this.label30.Text = StringResolver.GetString(1097);
			// 
			// chk41
			// 
			this.structuresExtender.SetAttributeName(this.chk41, StringResolver.GetString(7905));
			this.structuresExtender.SetAttributeTypeName(this.chk41, null);
			this.chk41.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.chk41, null);
			this.chk41.Checked = true;
			this.chk41.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.chk41, true);
			this.chk41.Location = new System.Drawing.Point(99, 62);
			this.chk41.Name = StringResolver.GetString(1084);
			this.chk41.Size = new System.Drawing.Size(15, 14);
			this.chk41.TabIndex = 137;
			this.chk41.UseVisualStyleBackColor = true;
			// 
			// label31
			// 
			this.structuresExtender.SetAttributeName(this.label31, null);
			this.structuresExtender.SetAttributeTypeName(this.label31, null);
			this.label31.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.label31, null);
			this.label31.Location = new System.Drawing.Point(118, 14);
			this.label31.Name = StringResolver.GetString(1071);
			this.label31.Size = new System.Drawing.Size(53, 13);
			this.label31.TabIndex = 136;
			this.label31.Text = StringResolver.GetString(1063);
			// 
			// chk42
			// 
			this.structuresExtender.SetAttributeName(this.chk42, StringResolver.GetString(6325));
			this.structuresExtender.SetAttributeTypeName(this.chk42, null);
			this.chk42.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.chk42, null);
			this.chk42.Checked = true;
			this.chk42.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.chk42, true);
			this.chk42.Location = new System.Drawing.Point(99, 38);
			this.chk42.Name = StringResolver.GetString(1049);
			this.chk42.Size = new System.Drawing.Size(15, 14);
			this.chk42.TabIndex = 135;
			this.chk42.UseVisualStyleBackColor = true;
			// 
			// chk43
			// 
			this.structuresExtender.SetAttributeName(this.chk43, StringResolver.GetString(1028));
			this.structuresExtender.SetAttributeTypeName(this.chk43, null);
			this.chk43.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.chk43, null);
			this.chk43.Checked = true;
			this.chk43.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.chk43, true);
			this.chk43.Location = new System.Drawing.Point(19, 62);
			this.chk43.Name = StringResolver.GetString(1269);
			this.chk43.Size = new System.Drawing.Size(15, 14);
			this.chk43.TabIndex = 134;
			this.chk43.UseVisualStyleBackColor = true;
			// 
			// txt33
			// 
			this.structuresExtender.SetAttributeName(this.txt33, StringResolver.GetString(1028));
			this.structuresExtender.SetAttributeTypeName(this.txt33, StringResolver.GetString(5885));
			this.structuresExtender.SetBindPropertyName(this.txt33, null);
			this.txt33.Location = new System.Drawing.Point(38, 59);
			this.txt33.Name = StringResolver.GetString(1028);
			this.txt33.Size = new System.Drawing.Size(50, 20);
			this.txt33.TabIndex = 133;
			// 
			// chk44
			// 
			this.structuresExtender.SetAttributeName(this.chk44, StringResolver.GetString(1248));
			this.structuresExtender.SetAttributeTypeName(this.chk44, null);
			this.chk44.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.chk44, null);
			this.chk44.Checked = true;
			this.chk44.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.chk44, true);
			this.chk44.Location = new System.Drawing.Point(19, 38);
			this.chk44.Name = StringResolver.GetString(1233);
			this.chk44.Size = new System.Drawing.Size(15, 14);
			this.chk44.TabIndex = 132;
			this.chk44.UseVisualStyleBackColor = true;
			// 
			// label32
			// 
			this.structuresExtender.SetAttributeName(this.label32, null);
			this.structuresExtender.SetAttributeTypeName(this.label32, null);
			this.label32.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.label32, null);
			this.label32.Location = new System.Drawing.Point(38, 14);
			this.label32.Name = StringResolver.GetString(1212);
			this.label32.Size = new System.Drawing.Size(49, 13);
			this.label32.TabIndex = 130;
			this.label32.Text = StringResolver.GetString(1204);
			// 
			// txt34
			// 
			this.structuresExtender.SetAttributeName(this.txt34, StringResolver.GetString(1248));
			this.structuresExtender.SetAttributeTypeName(this.txt34, StringResolver.GetString(5885));
			this.structuresExtender.SetBindPropertyName(this.txt34, null);
			this.txt34.Location = new System.Drawing.Point(38, 35);
			this.txt34.Name = StringResolver.GetString(1248);
			this.txt34.Size = new System.Drawing.Size(50, 20);
			this.txt34.TabIndex = 131;
			// 
			// imageListComboBox7
			// 
			this.structuresExtender.SetAttributeName(this.imageListComboBox7, StringResolver.GetString(6989));
			this.structuresExtender.SetAttributeTypeName(this.imageListComboBox7, StringResolver.GetString(6107));
			this.imageListComboBox7.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.imageListComboBox7.BackColor = System.Drawing.Color.Transparent;
			this.imageListComboBox7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.structuresExtender.SetBindPropertyName(this.imageListComboBox7, StringResolver.GetString(7180));
			this.imageListComboBox7.DefaultValue = "";
			this.imageListComboBox7.HoverColor = System.Drawing.Color.DodgerBlue;
			this.imageListComboBox7.ImageList = this.imageList5;
			this.imageListComboBox7.Location = new System.Drawing.Point(415, 58);
			this.imageListComboBox7.MaximumSize = new System.Drawing.Size(5000, 5000);
			this.imageListComboBox7.MinimumSize = new System.Drawing.Size(68, 22);
			this.imageListComboBox7.Name = StringResolver.GetString(6989);
			this.imageListComboBox7.SelectedIndex = 0;
			this.imageListComboBox7.SelectedItem = resources.GetObject(StringResolver.GetString(1198));
			this.imageListComboBox7.Size = new System.Drawing.Size(68, 22);
			this.imageListComboBox7.TabIndex = 149;
			this.imageListComboBox7.ToolTipText = "";
			// 
			// imageList5
			// 
			this.imageList5.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(StringResolver.GetString(1166))));
			this.imageList5.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList5.Images.SetKeyName(0, StringResolver.GetString(1394));
			this.imageList5.Images.SetKeyName(1, StringResolver.GetString(1373));
			this.imageList5.Images.SetKeyName(2, StringResolver.GetString(1352));
			this.imageList5.Images.SetKeyName(3, StringResolver.GetString(1339));
			this.imageList5.Images.SetKeyName(4, StringResolver.GetString(1318));
			// 
			// imageListComboBox8
			// 
			this.structuresExtender.SetAttributeName(this.imageListComboBox8, StringResolver.GetString(6949));
			this.structuresExtender.SetAttributeTypeName(this.imageListComboBox8, StringResolver.GetString(6107));
			this.imageListComboBox8.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.imageListComboBox8.BackColor = System.Drawing.Color.Transparent;
			this.imageListComboBox8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.structuresExtender.SetBindPropertyName(this.imageListComboBox8, StringResolver.GetString(7180));
			this.imageListComboBox8.DefaultValue = "";
			this.imageListComboBox8.HoverColor = System.Drawing.Color.DodgerBlue;
			this.imageListComboBox8.ImageList = this.imageList5;
			this.imageListComboBox8.Location = new System.Drawing.Point(415, 34);
			this.imageListComboBox8.MaximumSize = new System.Drawing.Size(5000, 5000);
			this.imageListComboBox8.MinimumSize = new System.Drawing.Size(68, 22);
			this.imageListComboBox8.Name = StringResolver.GetString(6949);
			this.imageListComboBox8.SelectedIndex = 0;
			this.imageListComboBox8.SelectedItem = resources.GetObject(StringResolver.GetString(1297));
			this.imageListComboBox8.Size = new System.Drawing.Size(68, 22);
			this.imageListComboBox8.TabIndex = 147;
			this.imageListComboBox8.ToolTipText = "";
			// 
			// tabPage4
			// 
			this.structuresExtender.SetAttributeName(this.tabPage4, null);
			this.structuresExtender.SetAttributeTypeName(this.tabPage4, null);
			this.structuresExtender.SetBindPropertyName(this.tabPage4, null);
			this.tabPage4.Controls.Add(this.chk45);
			this.tabPage4.Controls.Add(this.comboBox1);
			this.tabPage4.Controls.Add(this.label36);
			this.tabPage4.Controls.Add(this.label34);
			this.tabPage4.Controls.Add(this.chk4);
			this.tabPage4.Controls.Add(this.txt4);
			this.tabPage4.Controls.Add(this.label33);
			this.tabPage4.Location = new System.Drawing.Point(4, 22);
			this.tabPage4.Name = StringResolver.GetString(1521);
			this.tabPage4.Size = new System.Drawing.Size(944, 255);
			this.tabPage4.TabIndex = 6;
			this.tabPage4.Text = StringResolver.GetString(1514);
			this.tabPage4.UseVisualStyleBackColor = true;
			// 
			// label34
			// 
			this.structuresExtender.SetAttributeName(this.label34, null);
			this.structuresExtender.SetAttributeTypeName(this.label34, null);
			this.label34.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.label34, null);
			this.label34.Location = new System.Drawing.Point(183, 113);
			this.label34.Name = StringResolver.GetString(1496);
			this.label34.Size = new System.Drawing.Size(21, 13);
			this.label34.TabIndex = 3;
			this.label34.Text = StringResolver.GetString(1488);
			// 
			// chk4
			// 
			this.structuresExtender.SetAttributeName(this.chk4, StringResolver.GetString(1491));
			this.structuresExtender.SetAttributeTypeName(this.chk4, null);
			this.chk4.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.chk4, null);
			this.chk4.Checked = true;
			this.chk4.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.chk4, true);
			this.chk4.Location = new System.Drawing.Point(27, 112);
			this.chk4.Name = StringResolver.GetString(1479);
			this.chk4.Size = new System.Drawing.Size(44, 17);
			this.chk4.TabIndex = 2;
			this.chk4.Text = StringResolver.GetString(1462);
			this.chk4.UseVisualStyleBackColor = true;
			// 
			// txt4
			// 
			this.structuresExtender.SetAttributeName(this.txt4, StringResolver.GetString(1491));
			this.structuresExtender.SetAttributeTypeName(this.txt4, StringResolver.GetString(5885));
			this.structuresExtender.SetBindPropertyName(this.txt4, StringResolver.GetString(5878));
			this.txt4.Location = new System.Drawing.Point(77, 110);
			this.txt4.Name = StringResolver.GetString(1459);
			this.txt4.Size = new System.Drawing.Size(100, 20);
			this.txt4.TabIndex = 1;
			// 
			// label33
			// 
			this.structuresExtender.SetAttributeName(this.label33, null);
			this.structuresExtender.SetAttributeTypeName(this.label33, null);
			this.label33.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.label33, null);
			this.label33.Location = new System.Drawing.Point(24, 84);
			this.label33.Name = StringResolver.GetString(1441);
			this.label33.Size = new System.Drawing.Size(79, 13);
			this.label33.TabIndex = 0;
			this.label33.Text = StringResolver.GetString(1433);
			// 
			// tabPage5
			// 
			this.structuresExtender.SetAttributeName(this.tabPage5, null);
			this.structuresExtender.SetAttributeTypeName(this.tabPage5, null);
			this.structuresExtender.SetBindPropertyName(this.tabPage5, null);
			this.tabPage5.Controls.Add(this.label35);
			this.tabPage5.Controls.Add(this.label1);
			this.tabPage5.Controls.Add(this.label2);
			this.tabPage5.Controls.Add(this.label3);
			this.tabPage5.Controls.Add(this.label4);
			this.tabPage5.Controls.Add(this.pictureBox1);
			this.tabPage5.Location = new System.Drawing.Point(4, 22);
			this.tabPage5.Name = StringResolver.GetString(1416);
			this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage5.Size = new System.Drawing.Size(944, 255);
			this.tabPage5.TabIndex = 3;
			this.tabPage5.Text = StringResolver.GetString(1409);
			this.tabPage5.UseVisualStyleBackColor = true;
			// 
			// label35
			// 
			this.structuresExtender.SetAttributeName(this.label35, null);
			this.structuresExtender.SetAttributeTypeName(this.label35, null);
			this.label35.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.label35, null);
			this.label35.Location = new System.Drawing.Point(333, 14);
			this.label35.Name = StringResolver.GetString(1652);
			this.label35.Size = new System.Drawing.Size(0, 13);
			this.label35.TabIndex = 5;
			// 
			// label1
			// 
			this.structuresExtender.SetAttributeName(this.label1, null);
			this.structuresExtender.SetAttributeTypeName(this.label1, null);
			this.label1.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.label1, null);
			this.label1.Location = new System.Drawing.Point(239, 14);
			this.label1.Name = StringResolver.GetString(1643);
			this.label1.Size = new System.Drawing.Size(61, 13);
			this.label1.TabIndex = 4;
			this.label1.Text = StringResolver.GetString(1635);
			// 
			// label2
			// 
			this.structuresExtender.SetAttributeName(this.label2, null);
			this.structuresExtender.SetAttributeTypeName(this.label2, null);
			this.label2.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.label2, null);
			this.label2.Location = new System.Drawing.Point(181, 14);
			this.label2.Name = StringResolver.GetString(1622);
			this.label2.Size = new System.Drawing.Size(52, 13);
			this.label2.TabIndex = 3;
			this.label2.Text = StringResolver.GetString(1613);
			// 
			// label3
			// 
			this.structuresExtender.SetAttributeName(this.label3, null);
			this.structuresExtender.SetAttributeTypeName(this.label3, null);
			this.label3.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.label3, null);
			this.label3.Location = new System.Drawing.Point(102, 14);
			this.label3.Name = StringResolver.GetString(1607);
			this.label3.Size = new System.Drawing.Size(21, 13);
			this.label3.TabIndex = 2;
			this.label3.Text = StringResolver.GetString(1594);
			// 
			// label4
			// 
			this.structuresExtender.SetAttributeName(this.label4, null);
			this.structuresExtender.SetAttributeTypeName(this.label4, null);
			this.label4.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.label4, null);
			this.label4.Location = new System.Drawing.Point(32, 14);
			this.label4.Name = StringResolver.GetString(1589);
			this.label4.Size = new System.Drawing.Size(64, 13);
			this.label4.TabIndex = 1;
			this.label4.Text = StringResolver.GetString(1580);
			// 
			// pictureBox1
			// 
			this.structuresExtender.SetAttributeName(this.pictureBox1, null);
			this.structuresExtender.SetAttributeTypeName(this.pictureBox1, null);
			this.structuresExtender.SetBindPropertyName(this.pictureBox1, null);
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject(StringResolver.GetString(1569))));
			this.pictureBox1.Location = new System.Drawing.Point(15, 30);
			this.pictureBox1.Name = StringResolver.GetString(1550);
			this.pictureBox1.Size = new System.Drawing.Size(155, 155);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			// 
			// saveLoad1
			// 
			this.structuresExtender.SetAttributeName(this.saveLoad1, null);
			this.structuresExtender.SetAttributeTypeName(this.saveLoad1, null);
			this.saveLoad1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.structuresExtender.SetBindPropertyName(this.saveLoad1, null);
			this.saveLoad1.Dock = System.Windows.Forms.DockStyle.Top;
			this.saveLoad1.HelpFileType = Tekla.Structures.Dialog.UIControls.SaveLoad.HelpFileTypeEnum.General;
			this.saveLoad1.HelpKeyword = "";
			this.saveLoad1.HelpUrl = "";
			this.saveLoad1.Location = new System.Drawing.Point(3, 3);
			this.saveLoad1.Name = StringResolver.GetString(1789);
			this.saveLoad1.SaveAsText = "";
			this.saveLoad1.Size = new System.Drawing.Size(952, 43);
			this.saveLoad1.TabIndex = 0;
			this.saveLoad1.UserDefinedHelpFilePath = null;
			// 
			// tableLayoutPanel2
			// 
			this.structuresExtender.SetAttributeName(this.tableLayoutPanel2, null);
			this.structuresExtender.SetAttributeTypeName(this.tableLayoutPanel2, null);
			this.structuresExtender.SetBindPropertyName(this.tableLayoutPanel2, null);
			this.tableLayoutPanel2.ColumnCount = 4;
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel2.Name = StringResolver.GetString(1783);
			this.tableLayoutPanel2.RowCount = 8;
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel2.Size = new System.Drawing.Size(200, 100);
			this.tableLayoutPanel2.TabIndex = 0;
			// 
			// label36
			// 
			this.structuresExtender.SetAttributeName(this.label36, null);
			this.structuresExtender.SetAttributeTypeName(this.label36, null);
			this.label36.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.label36, null);
			this.label36.Location = new System.Drawing.Point(24, 24);
			this.label36.Name = StringResolver.GetString(1761);
			this.label36.Size = new System.Drawing.Size(120, 13);
			this.label36.TabIndex = 4;
			this.label36.Text = StringResolver.GetString(1753);
			// 
			// comboBox1
			// 
			this.structuresExtender.SetAttributeName(this.comboBox1, StringResolver.GetString(1729));
			this.structuresExtender.SetAttributeTypeName(this.comboBox1, StringResolver.GetString(6107));
			this.structuresExtender.SetBindPropertyName(this.comboBox1, StringResolver.GetString(7180));
			this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox1.FormattingEnabled = true;
			this.comboBox1.Items.AddRange(new object[] {
			StringResolver.GetString(1713),
			StringResolver.GetString(1706)});
			this.comboBox1.Location = new System.Drawing.Point(57, 48);
			this.comboBox1.Name = StringResolver.GetString(1698);
			this.comboBox1.Size = new System.Drawing.Size(74, 21);
			this.comboBox1.TabIndex = 5;
			this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
			// 
			// chk45
			// 
			this.structuresExtender.SetAttributeName(this.chk45, StringResolver.GetString(1729));
			this.structuresExtender.SetAttributeTypeName(this.chk45, null);
			this.chk45.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.chk45, null);
			this.chk45.Checked = true;
			this.chk45.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.chk45, true);
			this.chk45.Location = new System.Drawing.Point(27, 51);
			this.chk45.Name = StringResolver.GetString(1682);
			this.chk45.Size = new System.Drawing.Size(15, 14);
			this.chk45.TabIndex = 6;
			this.chk45.UseVisualStyleBackColor = true;
			// 
			// CSTrimmingsteelNetm036Form
			// 
			this.structuresExtender.SetAttributeName(this, null);
			this.structuresExtender.SetAttributeTypeName(this, null);
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.structuresExtender.SetBindPropertyName(this, null);
			this.ClientSize = new System.Drawing.Size(958, 371);
			this.Controls.Add(this.tableLayoutPanel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringResolver.GetString(1667))));
			this.KeyPreview = true;
			this.Name = StringResolver.GetString(1910);
			this.Text = StringResolver.GetString(1881);
			this.Load += new System.EventHandler(this.FormLoad);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.form_KeyUp);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			this.tabPage3.ResumeLayout(false);
			this.tabPage3.PerformLayout();
			this.tabPage4.ResumeLayout(false);
			this.tabPage4.PerformLayout();
			this.tabPage5.ResumeLayout(false);
			this.tabPage5.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
