// The dialog's Designer half, written anew (the original was not in the repository): the controls
// that the other halves name, laid out in tabs (bottom and top bars, placing, hooks and cover,
// numbering, about), each value bound to its plug-in attribute with an on/off box in front of it.
// The drop-downs' pictures are blank images.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CS_Slab_Bars_Net_m018
{
	public partial class CSSlabBarsNetForm89
	{
		/// <summary>The labels no handler names, handed out in turn as the rows' captions.</summary>
		private Queue<System.Windows.Forms.Label> freeLabels;

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.MainLayout = new System.Windows.Forms.TableLayoutPanel();
			this.SaveLoad = new Tekla.Structures.Dialog.UIControls.SaveLoad();
			this.ButtonLayout = new System.Windows.Forms.TableLayoutPanel();
			this.MainTabs = new System.Windows.Forms.TabControl();
			this.RebarTab = new System.Windows.Forms.TabPage();
			this.StirrupTab = new System.Windows.Forms.TabPage();
			this.DialogButtons = new Tekla.Structures.Dialog.UIControls.OkApplyModifyGetOnOffCancel();
			this.HelpProvider = new System.Windows.Forms.HelpProvider();
			this.BarImages01 = new System.Windows.Forms.ImageList(this.components);
			this.BarImages02 = new System.Windows.Forms.ImageList(this.components);
			this.BarImages03 = new System.Windows.Forms.ImageList(this.components);
			this.BarImages04 = new System.Windows.Forms.ImageList(this.components);
			this.BarImages05 = new System.Windows.Forms.ImageList(this.components);
			this.BarImages06 = new System.Windows.Forms.ImageList(this.components);
			this.BarImages07 = new System.Windows.Forms.ImageList(this.components);
			this.BarImages08 = new System.Windows.Forms.ImageList(this.components);
			this.BarImages09 = new System.Windows.Forms.ImageList(this.components);
			this.BarImages10 = new System.Windows.Forms.ImageList(this.components);
			this.BarImages11 = new System.Windows.Forms.ImageList(this.components);
			this.BarImages12 = new System.Windows.Forms.ImageList(this.components);
			this.BarImages13 = new System.Windows.Forms.ImageList(this.components);
			this.InnerTabs = new System.Windows.Forms.TabControl();
			this.InnerTab = new System.Windows.Forms.TabPage();
			this.Label1 = new System.Windows.Forms.Label();
			this.Label2 = new System.Windows.Forms.Label();
			this.CheckBox1 = new System.Windows.Forms.CheckBox();
			this.CheckBox2 = new System.Windows.Forms.CheckBox();
			this.ComboBox1 = new System.Windows.Forms.ComboBox();
			this.ComboBox2 = new System.Windows.Forms.ComboBox();
			this.TextBox1 = new System.Windows.Forms.TextBox();
			this.TextBox2 = new System.Windows.Forms.TextBox();
			this.TextBox3 = new System.Windows.Forms.TextBox();
			this.TextBox4 = new System.Windows.Forms.TextBox();
			this.TextBox5 = new System.Windows.Forms.TextBox();
			this.TextBox6 = new System.Windows.Forms.TextBox();
			this.TextBox7 = new System.Windows.Forms.TextBox();
			this.TextBox8 = new System.Windows.Forms.TextBox();
			this.TextBox9 = new System.Windows.Forms.TextBox();
			this.TextBox10 = new System.Windows.Forms.TextBox();
			this.TextBox11 = new System.Windows.Forms.TextBox();
			this.TextBox12 = new System.Windows.Forms.TextBox();
			this.TextBox13 = new System.Windows.Forms.TextBox();
			this.TextBox14 = new System.Windows.Forms.TextBox();
			this.TextBox15 = new System.Windows.Forms.TextBox();
			this.TextBox16 = new System.Windows.Forms.TextBox();
			this.TextBox17 = new System.Windows.Forms.TextBox();
			this.TextBox18 = new System.Windows.Forms.TextBox();
			this.CheckBox3 = new System.Windows.Forms.CheckBox();
			this.Label3 = new System.Windows.Forms.Label();
			this.CheckBox4 = new System.Windows.Forms.CheckBox();
			this.Label4 = new System.Windows.Forms.Label();
			this.ComboBox3 = new System.Windows.Forms.ComboBox();
			this.CheckBox5 = new System.Windows.Forms.CheckBox();
			this.Label5 = new System.Windows.Forms.Label();
			this.CheckBox6 = new System.Windows.Forms.CheckBox();
			this.Label6 = new System.Windows.Forms.Label();
			this.Catalog1 = new Tekla.Structures.Dialog.UIControls.ReinforcementCatalog();
			this.CheckBox7 = new System.Windows.Forms.CheckBox();
			this.Label7 = new System.Windows.Forms.Label();
			this.CheckBox8 = new System.Windows.Forms.CheckBox();
			this.Label8 = new System.Windows.Forms.Label();
			this.CheckBox9 = new System.Windows.Forms.CheckBox();
			this.Label9 = new System.Windows.Forms.Label();
			this.ComboBox4 = new System.Windows.Forms.ComboBox();
			this.CheckBox10 = new System.Windows.Forms.CheckBox();
			this.Label10 = new System.Windows.Forms.Label();
			this.CheckBox11 = new System.Windows.Forms.CheckBox();
			this.Label11 = new System.Windows.Forms.Label();
			this.Catalog2 = new Tekla.Structures.Dialog.UIControls.ReinforcementCatalog();
			this.CheckBox12 = new System.Windows.Forms.CheckBox();
			this.Label12 = new System.Windows.Forms.Label();
			this.CheckBox13 = new System.Windows.Forms.CheckBox();
			this.Label13 = new System.Windows.Forms.Label();
			this.CheckBox14 = new System.Windows.Forms.CheckBox();
			this.Label14 = new System.Windows.Forms.Label();
			this.PictureBox1 = new System.Windows.Forms.PictureBox();
			this.PictureBox2 = new System.Windows.Forms.PictureBox();
			this.ComboBox5 = new System.Windows.Forms.ComboBox();
			this.CheckBox15 = new System.Windows.Forms.CheckBox();
			this.Label15 = new System.Windows.Forms.Label();
			this.Label16 = new System.Windows.Forms.Label();
			this.PictureBox3 = new System.Windows.Forms.PictureBox();
			this.PictureBox4 = new System.Windows.Forms.PictureBox();
			this.CheckBox16 = new System.Windows.Forms.CheckBox();
			this.Label17 = new System.Windows.Forms.Label();
			this.ComboBox6 = new System.Windows.Forms.ComboBox();
			this.CheckBox17 = new System.Windows.Forms.CheckBox();
			this.Label18 = new System.Windows.Forms.Label();
			this.CheckBox18 = new System.Windows.Forms.CheckBox();
			this.Label19 = new System.Windows.Forms.Label();
			this.Catalog3 = new Tekla.Structures.Dialog.UIControls.ReinforcementCatalog();
			this.CheckBox19 = new System.Windows.Forms.CheckBox();
			this.Label20 = new System.Windows.Forms.Label();
			this.ComboBox7 = new System.Windows.Forms.ComboBox();
			this.CheckBox20 = new System.Windows.Forms.CheckBox();
			this.Label21 = new System.Windows.Forms.Label();
			this.CheckBox21 = new System.Windows.Forms.CheckBox();
			this.Label22 = new System.Windows.Forms.Label();
			this.ComboBox8 = new System.Windows.Forms.ComboBox();
			this.CheckBox22 = new System.Windows.Forms.CheckBox();
			this.Label23 = new System.Windows.Forms.Label();
			this.CheckBox23 = new System.Windows.Forms.CheckBox();
			this.Label24 = new System.Windows.Forms.Label();
			this.Catalog4 = new Tekla.Structures.Dialog.UIControls.ReinforcementCatalog();
			this.CheckBox24 = new System.Windows.Forms.CheckBox();
			this.Label25 = new System.Windows.Forms.Label();
			this.Label26 = new System.Windows.Forms.Label();
			this.ComboBox9 = new System.Windows.Forms.ComboBox();
			this.CheckBox25 = new System.Windows.Forms.CheckBox();
			this.ComboBox10 = new System.Windows.Forms.ComboBox();
			this.CheckBox26 = new System.Windows.Forms.CheckBox();
			this.CheckBox27 = new System.Windows.Forms.CheckBox();
			this.CheckBox28 = new System.Windows.Forms.CheckBox();
			this.ImageComboBox1 = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
			this.ImageComboBox2 = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
			this.Label27 = new System.Windows.Forms.Label();
			this.Label28 = new System.Windows.Forms.Label();
			this.ComboBox11 = new System.Windows.Forms.ComboBox();
			this.CheckBox29 = new System.Windows.Forms.CheckBox();
			this.Label29 = new System.Windows.Forms.Label();
			this.ComboBox12 = new System.Windows.Forms.ComboBox();
			this.CheckBox30 = new System.Windows.Forms.CheckBox();
			this.Label30 = new System.Windows.Forms.Label();
			this.CheckBox31 = new System.Windows.Forms.CheckBox();
			this.CheckBox32 = new System.Windows.Forms.CheckBox();
			this.TabPage4 = new System.Windows.Forms.TabPage();
			this.TextBox19 = new System.Windows.Forms.TextBox();
			this.TextBox20 = new System.Windows.Forms.TextBox();
			this.TextBox21 = new System.Windows.Forms.TextBox();
			this.CheckBox33 = new System.Windows.Forms.CheckBox();
			this.Label31 = new System.Windows.Forms.Label();
			this.CheckBox34 = new System.Windows.Forms.CheckBox();
			this.Label32 = new System.Windows.Forms.Label();
			this.ComboBox13 = new System.Windows.Forms.ComboBox();
			this.CheckBox35 = new System.Windows.Forms.CheckBox();
			this.Label33 = new System.Windows.Forms.Label();
			this.PictureBox5 = new System.Windows.Forms.PictureBox();
			this.PictureBox6 = new System.Windows.Forms.PictureBox();
			this.PictureBox7 = new System.Windows.Forms.PictureBox();
			this.CheckBox36 = new System.Windows.Forms.CheckBox();
			this.CheckBox37 = new System.Windows.Forms.CheckBox();
			this.Label34 = new System.Windows.Forms.Label();
			this.Label35 = new System.Windows.Forms.Label();
			this.ImageComboBox3 = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
			this.ImageComboBox4 = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
			this.Label36 = new System.Windows.Forms.Label();
			this.PictureBox8 = new System.Windows.Forms.PictureBox();
			this.CheckBox38 = new System.Windows.Forms.CheckBox();
			this.Label37 = new System.Windows.Forms.Label();
			this.CheckBox39 = new System.Windows.Forms.CheckBox();
			this.ComboBox14 = new System.Windows.Forms.ComboBox();
			this.Label38 = new System.Windows.Forms.Label();
			this.CheckBox40 = new System.Windows.Forms.CheckBox();
			this.ImageComboBox5 = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
			this.TabPage5 = new System.Windows.Forms.TabPage();
			this.TextBox22 = new System.Windows.Forms.TextBox();
			this.TextBox23 = new System.Windows.Forms.TextBox();
			this.TextBox24 = new System.Windows.Forms.TextBox();
			this.TextBox25 = new System.Windows.Forms.TextBox();
			this.TextBox26 = new System.Windows.Forms.TextBox();
			this.TextBox27 = new System.Windows.Forms.TextBox();
			this.TextBox28 = new System.Windows.Forms.TextBox();
			this.TextBox29 = new System.Windows.Forms.TextBox();
			this.TextBox30 = new System.Windows.Forms.TextBox();
			this.TextBox31 = new System.Windows.Forms.TextBox();
			this.TextBox32 = new System.Windows.Forms.TextBox();
			this.TextBox33 = new System.Windows.Forms.TextBox();
			this.TextBox34 = new System.Windows.Forms.TextBox();
			this.TextBox35 = new System.Windows.Forms.TextBox();
			this.TextBox36 = new System.Windows.Forms.TextBox();
			this.TextBox37 = new System.Windows.Forms.TextBox();
			this.TextBox38 = new System.Windows.Forms.TextBox();
			this.TextBox39 = new System.Windows.Forms.TextBox();
			this.TextBox40 = new System.Windows.Forms.TextBox();
			this.TextBox41 = new System.Windows.Forms.TextBox();
			this.TextBox42 = new System.Windows.Forms.TextBox();
			this.TextBox43 = new System.Windows.Forms.TextBox();
			this.TextBox44 = new System.Windows.Forms.TextBox();
			this.ImageComboBox6 = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
			this.ImageComboBox7 = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
			this.ImageComboBox8 = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
			this.ImageComboBox9 = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
			this.CheckBox41 = new System.Windows.Forms.CheckBox();
			this.CheckBox42 = new System.Windows.Forms.CheckBox();
			this.CheckBox43 = new System.Windows.Forms.CheckBox();
			this.CheckBox44 = new System.Windows.Forms.CheckBox();
			this.CheckBox45 = new System.Windows.Forms.CheckBox();
			this.CheckBox46 = new System.Windows.Forms.CheckBox();
			this.CheckBox47 = new System.Windows.Forms.CheckBox();
			this.CheckBox48 = new System.Windows.Forms.CheckBox();
			this.PictureBox9 = new System.Windows.Forms.PictureBox();
			this.Label39 = new System.Windows.Forms.Label();
			this.PictureBox10 = new System.Windows.Forms.PictureBox();
			this.PictureBox11 = new System.Windows.Forms.PictureBox();
			this.Label40 = new System.Windows.Forms.Label();
			this.CheckBox49 = new System.Windows.Forms.CheckBox();
			this.CheckBox50 = new System.Windows.Forms.CheckBox();
			this.CheckBox51 = new System.Windows.Forms.CheckBox();
			this.Label41 = new System.Windows.Forms.Label();
			this.CheckBox52 = new System.Windows.Forms.CheckBox();
			this.CheckBox53 = new System.Windows.Forms.CheckBox();
			this.CheckBox54 = new System.Windows.Forms.CheckBox();
			this.Label42 = new System.Windows.Forms.Label();
			this.CheckBox55 = new System.Windows.Forms.CheckBox();
			this.CheckBox56 = new System.Windows.Forms.CheckBox();
			this.ImageComboBox10 = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
			this.ImageComboBox11 = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
			this.ImageComboBox12 = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
			this.ImageComboBox13 = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
			this.PictureBox12 = new System.Windows.Forms.PictureBox();
			this.CheckBox57 = new System.Windows.Forms.CheckBox();
			this.ComboBox15 = new System.Windows.Forms.ComboBox();
			this.CheckBox58 = new System.Windows.Forms.CheckBox();
			this.Label43 = new System.Windows.Forms.Label();
			this.TabPage6 = new System.Windows.Forms.TabPage();
			this.PictureBox13 = new System.Windows.Forms.PictureBox();
			this.PictureBox14 = new System.Windows.Forms.PictureBox();
			this.PictureBox15 = new System.Windows.Forms.PictureBox();
			this.PictureBox16 = new System.Windows.Forms.PictureBox();
			this.Label44 = new System.Windows.Forms.Label();
			this.TextBox45 = new System.Windows.Forms.TextBox();
			this.TextBox46 = new System.Windows.Forms.TextBox();
			this.TextBox47 = new System.Windows.Forms.TextBox();
			this.TextBox48 = new System.Windows.Forms.TextBox();
			this.TextBox49 = new System.Windows.Forms.TextBox();
			this.TextBox50 = new System.Windows.Forms.TextBox();
			this.TextBox51 = new System.Windows.Forms.TextBox();
			this.TextBox52 = new System.Windows.Forms.TextBox();
			this.TextBox53 = new System.Windows.Forms.TextBox();
			this.TextBox54 = new System.Windows.Forms.TextBox();
			this.TextBox55 = new System.Windows.Forms.TextBox();
			this.TextBox56 = new System.Windows.Forms.TextBox();
			this.TextBox57 = new System.Windows.Forms.TextBox();
			this.TextBox58 = new System.Windows.Forms.TextBox();
			this.TextBox59 = new System.Windows.Forms.TextBox();
			this.TextBox60 = new System.Windows.Forms.TextBox();
			this.CheckBox59 = new System.Windows.Forms.CheckBox();
			this.CheckBox60 = new System.Windows.Forms.CheckBox();
			this.CheckBox61 = new System.Windows.Forms.CheckBox();
			this.CheckBox62 = new System.Windows.Forms.CheckBox();
			this.Label45 = new System.Windows.Forms.Label();
			this.CheckBox63 = new System.Windows.Forms.CheckBox();
			this.CheckBox64 = new System.Windows.Forms.CheckBox();
			this.CheckBox65 = new System.Windows.Forms.CheckBox();
			this.CheckBox66 = new System.Windows.Forms.CheckBox();
			this.Label46 = new System.Windows.Forms.Label();
			this.CheckBox67 = new System.Windows.Forms.CheckBox();
			this.CheckBox68 = new System.Windows.Forms.CheckBox();
			this.CheckBox69 = new System.Windows.Forms.CheckBox();
			this.CheckBox70 = new System.Windows.Forms.CheckBox();
			this.Label47 = new System.Windows.Forms.Label();
			this.CheckBox71 = new System.Windows.Forms.CheckBox();
			this.Label48 = new System.Windows.Forms.Label();
			this.CheckBox72 = new System.Windows.Forms.CheckBox();
			this.Label49 = new System.Windows.Forms.Label();
			this.CheckBox73 = new System.Windows.Forms.CheckBox();
			this.Label50 = new System.Windows.Forms.Label();
			this.CheckBox74 = new System.Windows.Forms.CheckBox();
			this.Label51 = new System.Windows.Forms.Label();
			this.CheckBox75 = new System.Windows.Forms.CheckBox();
			this.CheckBox76 = new System.Windows.Forms.CheckBox();
			this.CheckBox77 = new System.Windows.Forms.CheckBox();
			this.CheckBox78 = new System.Windows.Forms.CheckBox();
			this.CheckBox79 = new System.Windows.Forms.CheckBox();
			this.CheckBox80 = new System.Windows.Forms.CheckBox();
			this.CheckBox81 = new System.Windows.Forms.CheckBox();
			this.CheckBox82 = new System.Windows.Forms.CheckBox();
			this.TextBox61 = new System.Windows.Forms.TextBox();
			this.TextBox62 = new System.Windows.Forms.TextBox();
			this.Label52 = new System.Windows.Forms.Label();
			this.Label53 = new System.Windows.Forms.Label();
			this.Label54 = new System.Windows.Forms.Label();
			this.Label55 = new System.Windows.Forms.Label();
			this.Label56 = new System.Windows.Forms.Label();
			this.Label57 = new System.Windows.Forms.Label();
			this.Label58 = new System.Windows.Forms.Label();
			this.Label59 = new System.Windows.Forms.Label();
			this.Label60 = new System.Windows.Forms.Label();
			this.Label61 = new System.Windows.Forms.Label();
			this.Label62 = new System.Windows.Forms.Label();
			this.Label63 = new System.Windows.Forms.Label();
			this.Label64 = new System.Windows.Forms.Label();
			this.Label65 = new System.Windows.Forms.Label();
			this.CheckBox83 = new System.Windows.Forms.CheckBox();
			this.TextBox63 = new System.Windows.Forms.TextBox();
			this.Label66 = new System.Windows.Forms.Label();
			this.CheckBox84 = new System.Windows.Forms.CheckBox();
			this.TextBox64 = new System.Windows.Forms.TextBox();
			this.TextBox65 = new System.Windows.Forms.TextBox();
			this.TextBox66 = new System.Windows.Forms.TextBox();
			this.TextBox67 = new System.Windows.Forms.TextBox();
			this.CheckBox85 = new System.Windows.Forms.CheckBox();
			this.CheckBox86 = new System.Windows.Forms.CheckBox();
			this.CheckBox87 = new System.Windows.Forms.CheckBox();
			this.CheckBox88 = new System.Windows.Forms.CheckBox();
			this.ImageComboBox14 = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
			this.ImageList14 = new System.Windows.Forms.ImageList(this.components);
			this.TabPage7 = new System.Windows.Forms.TabPage();
			this.Label67 = new System.Windows.Forms.Label();
			this.PictureBox17 = new System.Windows.Forms.PictureBox();
			this.Label68 = new System.Windows.Forms.Label();
			this.Label69 = new System.Windows.Forms.Label();
			this.Label70 = new System.Windows.Forms.Label();
			this.Label71 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			this.freeLabels = new Queue<System.Windows.Forms.Label>(new[] { this.Label1, this.Label3, this.Label4, this.Label5, this.Label6, this.Label7,
				this.Label8, this.Label9, this.Label10, this.Label11, this.Label12, this.Label13, this.Label14, this.Label15, this.Label16, this.Label17,
				this.Label18, this.Label19, this.Label20, this.Label21, this.Label22, this.Label23, this.Label24, this.Label25, this.Label26, this.Label27,
				this.Label28, this.Label29, this.Label30, this.Label31, this.Label32, this.Label33, this.Label34, this.Label35, this.Label36, this.Label37,
				this.Label38, this.Label39, this.Label40, this.Label43, this.Label44, this.Label45, this.Label46, this.Label47, this.Label48, this.Label49,
				this.Label50, this.Label51, this.Label66 });

			// The drop-downs' pictures: layer order (primary or secondary outside, none), spacing
			// types, cutting at openings, hooks (none, 90, 135, 180 degrees), polygon definition.
			ImageList[] images = { this.BarImages01, this.BarImages02, this.BarImages03, this.BarImages04, this.BarImages05, this.BarImages06,
				this.BarImages07, this.BarImages08, this.BarImages09, this.BarImages10, this.BarImages11, this.BarImages12, this.BarImages13, this.ImageList14 };
			Tekla.Structures.Dialog.UIControls.ImageListComboBox[] pickers = { this.ImageComboBox1, this.ImageComboBox2, this.ImageComboBox3,
				this.ImageComboBox4, this.ImageComboBox5, this.ImageComboBox6, this.ImageComboBox7, this.ImageComboBox8, this.ImageComboBox9,
				this.ImageComboBox10, this.ImageComboBox11, this.ImageComboBox12, this.ImageComboBox13, this.ImageComboBox14 };
			int[] counts = { 3, 3, 7, 7, 2, 4, 4, 4, 4, 4, 4, 4, 4, 3 };
			for (int i = 0; i < pickers.Length; i++)
			{
				images[i].ImageSize = new Size(48, 32);
				for (int n = 0; n < counts[i]; n++)
				{
					images[i].Images.Add(new Bitmap(48, 32));
				}
				pickers[i].ImageList = images[i];
				pickers[i].SelectedIndex = 0;
			}

			// Bottom bars.
			this.InnerTab.Text = "Bottom";
			this.InnerTab.Name = "InnerTab";
			TableLayoutPanel bottom = this.NewTable(this.InnerTab, 3);
			this.AddField(bottom, "Bottom bars", "BottRebars", this.ImageComboBox1, this.CheckBox27, "Integer");
			this.AddField(bottom, "Bar type", "BarTypeBott", this.Choice(this.ComboBox9, 1, "Mesh", "Bars"), this.CheckBox25, "Integer");
			this.AddField(bottom, "Primary grade", "BottGradePri", this.TextBox7, this.CheckBox11, "String");
			this.AddField(bottom, "Primary size", "BottDiaPri", this.TextBox8, this.CheckBox12, "String");
			this.AddCatalog(bottom, "Catalog2", this.Catalog2, this.PushPrimaryToCatalog, this.PullPrimaryFromCatalog);
			this.AddField(bottom, "Primary spacing by", "SpacTypBotPri", this.Choice(this.ComboBox4, 0, "Spacing", "Number"), this.CheckBox10, "Integer");
			this.AddField(bottom, "Primary spacing", "SpacBarsBottPri", this.TextBox6, this.CheckBox9, "Distance");
			this.AddField(bottom, "Primary number", "NumberBarsBottPri", this.TextBox5, this.CheckBox8, "Integer");
			this.AddField(bottom, "Secondary bars", "DefineSecBott", this.Choice(this.ComboBox5, 0, "Own settings", "As primary"), this.CheckBox15, "Integer");
			this.AddField(bottom, "Secondary grade", "BottGradeSec", this.TextBox3, this.CheckBox6, "String");
			this.AddField(bottom, "Secondary size", "BottDiaSec", this.TextBox4, this.CheckBox7, "String");
			this.AddCatalog(bottom, "Catalog1", this.Catalog1, this.PushSecondaryToCatalog, this.PullSecondaryFromCatalog);
			this.AddField(bottom, "Secondary spacing by", "SpacTypBotSec", this.Choice(this.ComboBox3, 0, "Spacing", "Number"), this.CheckBox5, "Integer");
			this.AddField(bottom, "Secondary spacing", "SpacBarsBottSec", this.TextBox2, this.CheckBox4, "Distance");
			this.AddField(bottom, "Secondary number", "NumberBarsBottSec", this.TextBox1, this.CheckBox3, "Integer");
			this.AddField(bottom, "Distance", "BottomDistance", this.TextBox17, this.CheckBox31, "Distance");
			this.AddPictures(bottom, this.PictureBox1, this.PictureBox2);

			// Top bars.
			this.StirrupTab.Text = "Top";
			this.StirrupTab.Name = "StirrupTab";
			TableLayoutPanel top = this.NewTable(this.StirrupTab, 3);
			this.AddField(top, "Top bars", "TopRebars", this.ImageComboBox2, this.CheckBox28, "Integer");
			this.AddField(top, "Bar type", "BarTypeTop", this.Choice(this.ComboBox10, 1, "Mesh", "Bars"), this.CheckBox26, "Integer");
			this.AddField(top, "Top settings", "TopAsBott", this.Choice(this.ComboBox2, 1, "As bottom", "Own settings"), this.CheckBox1, "Integer");
			this.AddField(top, "Primary grade", "TopGradePri", this.TextBox15, this.CheckBox23, "String");
			this.AddField(top, "Primary size", "TopDiaPri", this.TextBox16, this.CheckBox24, "String");
			this.AddCatalog(top, "Catalog4", this.Catalog4, this.PushTertiaryToCatalog, this.PullTertiaryFromCatalog);
			this.AddField(top, "Primary spacing by", "SpacTypTopPri", this.Choice(this.ComboBox8, 0, "Spacing", "Number"), this.CheckBox22, "Integer");
			this.AddField(top, "Primary spacing", "SpacBarsTopPri", this.TextBox14, this.CheckBox21, "Distance");
			this.AddField(top, "Primary number", "NumberBarsTopPri", this.TextBox10, this.CheckBox14, "Integer");
			this.AddField(top, "Secondary bars", "DefineSecTop", this.Choice(this.ComboBox7, 0, "Own settings", "As primary"), this.CheckBox20, "Integer");
			this.AddField(top, "Secondary grade", "TopGradeSec", this.TextBox12, this.CheckBox18, "String");
			this.AddField(top, "Secondary size", "TopDiaSec", this.TextBox13, this.CheckBox19, "String");
			this.AddCatalog(top, "Catalog3", this.Catalog3, this.PushQuaternaryToCatalog, this.PullQuaternaryFromCatalog);
			this.AddField(top, "Secondary spacing by", "SpacTypTopSec", this.Choice(this.ComboBox6, 0, "Spacing", "Number"), this.CheckBox17, "Integer");
			this.AddField(top, "Secondary spacing", "SpacBarsTopSec", this.TextBox11, this.CheckBox16, "Distance");
			this.AddField(top, "Secondary number", "NumberBarsTopSec", this.TextBox9, this.CheckBox13, "Integer");
			this.AddField(top, "Distance", "TopDistance", this.TextBox18, this.CheckBox32, "Distance");
			this.AddPictures(top, this.PictureBox3, this.PictureBox4);

			// Bars: the two layers, then what they share.
			this.RebarTab.Text = "Bars";
			this.RebarTab.Name = "RebarTab";
			this.InnerTabs.Controls.Add(this.InnerTab);
			this.InnerTabs.Controls.Add(this.StirrupTab);
			this.InnerTabs.Name = "InnerTabs";
			this.InnerTabs.Size = new Size(600, 420);
			FlowLayoutPanel barsPage = this.NewPage(this.RebarTab);
			barsPage.Controls.Add(this.InnerTabs);
			TableLayoutPanel shared = this.NewTable(barsPage, 3);
			this.AddField(shared, this.Label2, "Single layer placed", "PlaceCentral", this.Choice(this.ComboBox1, 1, "Centred", "At distance"), this.CheckBox2, "Integer");
			this.AddField(shared, "Primary bar direction", "PrimaryBarDir", this.Choice(this.ComboBox11, 0, "0", "1", "2", "3", "4"), this.CheckBox29, "Integer");
			this.AddField(shared, "Up direction", "UpDirection", this.Choice(this.ComboBox12, 0, "0", "1", "2", "3", "4", "5", "6"), this.CheckBox30, "Integer");

			// Placing: spacing types, openings, tapered groups, overhangs.
			this.TabPage4.Text = "Placing";
			this.TabPage4.Name = "TabPage4";
			TableLayoutPanel placing = this.NewTable(this.NewPage(this.TabPage4), 3);
			this.AddField(placing, "Primary spacing type", "PriSpacingType", this.ImageComboBox3, this.CheckBox36, "Integer");
			this.AddField(placing, "Secondary spacing type", "SecSpacingType", this.ImageComboBox4, this.CheckBox37, "Integer");
			this.AddField(placing, "Polygon definition", "PolygonDefinition", this.ImageComboBox14, this.CheckBox84, "Integer");
			this.AddField(placing, "Cutting at openings", "CuttingBars", this.ImageComboBox5, this.CheckBox40, "Integer");
			this.AddField(placing, "Opening size", "OpenSize", this.TextBox19, this.CheckBox33, "Distance");
			this.AddField(placing, "Cover at openings", "CoverHole", this.TextBox63, this.CheckBox83, "Distance");
			this.AddField(placing, "Minimum bar length", "MinRebarLength", this.TextBox20, this.CheckBox34, "Distance");
			this.AddField(placing, "Tapered bars", "TaperedGroup", this.Choice(this.ComboBox13, 0, "No", "Yes"), this.CheckBox35, "Integer");
			this.AddField(placing, "Round tolerance", "RoundTolerance", this.TextBox21, this.CheckBox38, "Distance");
			this.AddField(placing, "Tapered groups", "GroupTapered", this.Choice(this.ComboBox14, 0, "Joined", "Kept"), this.CheckBox39, "Integer");
			this.AddField(placing, "Primary overhang start", "OverhangPrimStart", this.TextBox64, this.CheckBox85, "Distance");
			this.AddField(placing, "Primary overhang end", "OverhangPrimEnd", this.TextBox65, this.CheckBox86, "Distance");
			this.AddField(placing, "Secondary overhang start", "OverhangSecStart", this.TextBox66, this.CheckBox87, "Distance");
			this.AddField(placing, "Secondary overhang end", "OverhangSecEnd", this.TextBox67, this.CheckBox88, "Distance");
			this.AddPictures(placing, this.PictureBox5, this.PictureBox6, this.PictureBox7, this.PictureBox8);

			// Hooks and cover.
			this.TabPage5.Text = "Hooks and cover";
			this.TabPage5.Name = "TabPage5";
			TableLayoutPanel cover = this.NewTable(this.NewPage(this.TabPage5), 3);
			this.AddField(cover, "Cover", "CoverType", this.Choice(this.ComboBox15, 1, "Same on every edge", "Per edge"), this.CheckBox57, "Integer");
			this.AddField(cover, "Cover thickness", "CoverThickness", this.TextBox44, this.CheckBox58, "Distance");
			this.AddField(cover, "Bottom: top edge", "TopDisBott", this.TextBox24, this.CheckBox41, "Distance");
			this.AddField(cover, "Bottom: right edge", "RightDisBott", this.TextBox25, this.CheckBox42, "Distance");
			this.AddField(cover, "Bottom: left edge", "LeftDisBott", this.TextBox28, this.CheckBox45, "Distance");
			this.AddField(cover, "Bottom: bottom edge", "BottomDisBott", this.TextBox29, this.CheckBox46, "Distance");
			this.AddField(cover, "Top: top edge", "TopDisTop", this.TextBox34, this.CheckBox49, "Distance");
			this.AddField(cover, "Top: right edge", "RightDisTop", this.TextBox35, this.CheckBox50, "Distance");
			this.AddField(cover, "Top: left edge", "LeftDisTop", this.TextBox38, this.CheckBox53, "Distance");
			this.AddField(cover, "Top: bottom edge", "BottomDisTop", this.TextBox39, this.CheckBox54, "Distance");
			this.AddHook(cover, "Bottom primary, left", "LeftBottHookPri", this.ImageComboBox10, "LeftBottLenPri", this.TextBox31, this.CheckBox48, this.Label62, "LeftBottRadPri", this.TextBox42, this.CheckBox77, this.Label63);
			this.AddHook(cover, "Bottom primary, right", "RightBottHookPri", this.ImageComboBox12, "RightBottLenPri", this.TextBox30, this.CheckBox47, this.Label60, "RightBottRadPri", this.TextBox62, this.CheckBox81, this.Label61);
			this.AddHook(cover, "Bottom secondary, left", "LeftBottHookSec", this.ImageComboBox7, "LeftBottLenSec", this.TextBox41, this.CheckBox55, this.Label52, "LeftBottRadSec", this.TextBox43, this.CheckBox75, this.Label53);
			this.AddHook(cover, "Bottom secondary, right", "RightBottHookSec", this.ImageComboBox9, "RightBottLenSec", this.TextBox40, this.CheckBox56, this.Label54, "RightBottRadSec", this.TextBox61, this.CheckBox79, this.Label55);
			this.AddHook(cover, "Top primary, left", "LeftTopHookPri", this.ImageComboBox13, "LeftTopLenPri", this.TextBox26, this.CheckBox43, this.Label64, "LeftTopRadPri", this.TextBox22, this.CheckBox78, this.Label65);
			this.AddHook(cover, "Top primary, right", "RightTopHookPri", this.ImageComboBox11, "RightTopLenPri", this.TextBox27, this.CheckBox44, this.Label41, "RightTopRadPri", this.TextBox33, this.CheckBox76, this.Label42);
			this.AddHook(cover, "Top secondary, left", "LeftTopHookSec", this.ImageComboBox6, "LeftTopLenSec", this.TextBox37, this.CheckBox52, this.Label58, "LeftTopRadSec", this.TextBox23, this.CheckBox80, this.Label59);
			this.AddHook(cover, "Top secondary, right", "RightTopHookSec", this.ImageComboBox8, "RightTopLenSec", this.TextBox36, this.CheckBox51, this.Label56, "RightTopRadSec", this.TextBox32, this.CheckBox82, this.Label57);
			this.AddPictures(cover, this.PictureBox9, this.PictureBox10, this.PictureBox11, this.PictureBox12);

			// Numbering: prefix, start number, name and class of each layer and direction.
			this.TabPage6.Text = "Numbering";
			this.TabPage6.Name = "TabPage6";
			TableLayoutPanel numbering = this.NewTable(this.NewPage(this.TabPage6), 9);
			string[] groups = { "TopPri", "BottPri", "TopSec", "BottSec" };
			PictureBox[] groupPictures = { this.PictureBox13, this.PictureBox14, this.PictureBox15, this.PictureBox16 };
			numbering.Controls.Add(this.NextLabel("Bars"));
			for (int i = 0; i < groups.Length; i++)
			{
				numbering.Controls.Add(new Label());
				groupPictures[i].Size = new Size(48, 32);
				numbering.Controls.Add(groupPictures[i]);
			}
			TextBox[] numberingBoxes = { this.TextBox45, this.TextBox46, this.TextBox47, this.TextBox48, this.TextBox49, this.TextBox50, this.TextBox51, this.TextBox52,
				this.TextBox53, this.TextBox54, this.TextBox55, this.TextBox56, this.TextBox57, this.TextBox58, this.TextBox59, this.TextBox60 };
			CheckBox[] numberingChecks = { this.CheckBox59, this.CheckBox60, this.CheckBox61, this.CheckBox62, this.CheckBox63, this.CheckBox64, this.CheckBox65, this.CheckBox66,
				this.CheckBox67, this.CheckBox68, this.CheckBox69, this.CheckBox70, this.CheckBox71, this.CheckBox72, this.CheckBox73, this.CheckBox74 };
			string[] properties = { "Prefix", "Prefix", "Start number", "Start", "Name", "Name", "Class", "Class" };
			for (int row = 0; row < 4; row++)
			{
				numbering.Controls.Add(this.NextLabel(properties[2 * row]));
				for (int i = 0; i < groups.Length; i++)
				{
					this.Bind(numbering, groups[i] + properties[2 * row + 1], numberingBoxes[4 * row + i], numberingChecks[4 * row + i], "String");
				}
			}

			// About.
			this.TabPage7.Text = "About";
			this.TabPage7.Name = "TabPage7";
			TableLayoutPanel about = this.NewTable(this.NewPage(this.TabPage7), 2);
			this.Label67.Name = "Label67";
			this.Label68.Name = "Label68";
			this.Label69.Text = "Version";
			this.Label71.Text = "Host version";
			foreach (Label label in new[] { this.Label69, this.Label67, this.Label71, this.Label70, this.Label68 })
			{
				label.AutoSize = true;
				about.Controls.Add(label);
			}
			this.PictureBox17.Size = new Size(48, 32);
			about.Controls.Add(this.PictureBox17);

			this.MainTabs.Controls.AddRange(new Control[] { this.RebarTab, this.TabPage4, this.TabPage5, this.TabPage6, this.TabPage7 });
			this.MainTabs.Dock = DockStyle.Fill;
			this.MainTabs.Name = "MainTabs";

			// Handlers: each drop-down turns on or off the fields its choice uses.
			this.ImageComboBox1.SelectedIndexChanged += new EventHandler(this.UpdateSecondaryPlacement);
			this.ImageComboBox2.SelectedIndexChanged += new EventHandler(this.UpdatePlacementOptions);
			this.ComboBox1.SelectedIndexChanged += new EventHandler(this.RefreshDetailControls);
			this.ComboBox3.SelectedIndexChanged += new EventHandler(this.UpdateMeshControls);
			this.ComboBox4.SelectedIndexChanged += new EventHandler(this.UpdateLinkControls);
			this.ComboBox5.SelectedIndexChanged += new EventHandler(this.UpdateSecondBarGroup);
			this.ComboBox6.SelectedIndexChanged += new EventHandler(this.UpdateStirrupControls);
			this.ComboBox7.SelectedIndexChanged += new EventHandler(this.UpdateTopBarGroup);
			this.ComboBox8.SelectedIndexChanged += new EventHandler(this.UpdateCoverControls);
			this.ComboBox9.SelectedIndexChanged += new EventHandler(this.UpdateOptionVisibility);
			this.ComboBox10.SelectedIndexChanged += new EventHandler(this.UpdateSlabLayoutVisibility);
			this.ComboBox15.SelectedIndexChanged += new EventHandler(this.UpdateTopReinforcement);
			this.ImageComboBox11.SelectedIndexChanged += new EventHandler(this.UpdateSpanOneState);
			this.ImageComboBox13.SelectedIndexChanged += new EventHandler(this.UpdateSpanTwoState);
			this.ImageComboBox10.SelectedIndexChanged += new EventHandler(this.UpdateSpanThreeState);
			this.ImageComboBox12.SelectedIndexChanged += new EventHandler(this.UpdateSpanFourState);
			this.ImageComboBox8.SelectedIndexChanged += new EventHandler(this.UpdateSpanFiveState);
			this.ImageComboBox6.SelectedIndexChanged += new EventHandler(this.UpdateSpanSixState);
			this.ImageComboBox9.SelectedIndexChanged += new EventHandler(this.UpdateSpanSevenState);
			this.ImageComboBox7.SelectedIndexChanged += new EventHandler(this.UpdateSpanEightState);
			// A double click on the bottom primary size picks the bar from the catalog's list.
			this.TextBox8.DoubleClick += new EventHandler(this.OnPickRebar);

			this.SaveLoad.Dock = DockStyle.Fill;
			this.SaveLoad.Name = "SaveLoad";
			this.DialogButtons.Dock = DockStyle.Fill;
			this.DialogButtons.Name = "DialogButtons";
			this.DialogButtons.OkClicked += new EventHandler(this.OnOkClick);
			this.DialogButtons.ApplyClicked += new EventHandler(this.OnApplyClick);
			this.DialogButtons.ModifyClicked += new EventHandler(this.OnModifyClick);
			this.DialogButtons.GetClicked += new EventHandler(this.OnGetClick);
			this.DialogButtons.OnOffClicked += new EventHandler(this.OnToggleSelectionClick);
			this.DialogButtons.CancelClicked += new EventHandler(this.OnCancelClick);
			this.ButtonLayout.AutoSize = true;
			this.ButtonLayout.ColumnCount = 1;
			this.ButtonLayout.Dock = DockStyle.Fill;
			this.ButtonLayout.Name = "ButtonLayout";
			this.ButtonLayout.Controls.Add(this.DialogButtons, 0, 0);
			this.MainLayout.ColumnCount = 1;
			this.MainLayout.RowCount = 3;
			this.MainLayout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			this.MainLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			this.MainLayout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			this.MainLayout.Dock = DockStyle.Fill;
			this.MainLayout.Name = "MainLayout";
			this.MainLayout.Controls.Add(this.SaveLoad, 0, 0);
			this.MainLayout.Controls.Add(this.MainTabs, 0, 1);
			this.MainLayout.Controls.Add(this.ButtonLayout, 0, 2);

			this.ClientSize = new Size(640, 660);
			this.Controls.Add(this.MainLayout);
			this.Name = "CSSlabBarsNetForm89";
			this.Text = "CS_Slab_Bars_Net_m018";
			this.Load += new EventHandler(this.OnFormLoad);
			this.KeyPress += new KeyPressEventHandler(this.OnKeyPress);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private FlowLayoutPanel NewPage(TabPage page)
		{
			FlowLayoutPanel panel = new FlowLayoutPanel();
			panel.AutoScroll = true;
			panel.Dock = DockStyle.Fill;
			panel.FlowDirection = FlowDirection.TopDown;
			panel.WrapContents = false;
			page.Controls.Add(panel);
			return panel;
		}

		private TableLayoutPanel NewTable(Control parent, int columns)
		{
			TableLayoutPanel table = new TableLayoutPanel();
			table.AutoSize = true;
			table.ColumnCount = columns;
			table.GrowStyle = TableLayoutPanelGrowStyle.AddRows;
			if (parent is TabPage)
			{
				table.Dock = DockStyle.Fill;
				table.AutoScroll = true;
			}
			parent.Controls.Add(table);
			return table;
		}

		/// <summary>The next caption label, given the text.</summary>
		private Label NextLabel(string text)
		{
			Label label = this.freeLabels.Count > 0 ? this.freeLabels.Dequeue() : new Label();
			label.Text = text;
			label.AutoSize = true;
			label.Anchor = AnchorStyles.Left;
			return label;
		}

		/// <summary>A plain drop-down whose index is the value; the first selection is the value the plug-in takes when the field is empty.</summary>
		private ComboBox Choice(ComboBox combo, int selected, params string[] items)
		{
			combo.DropDownStyle = ComboBoxStyle.DropDownList;
			combo.Items.AddRange(items);
			combo.SelectedIndex = selected;
			return combo;
		}

		private void AddField(TableLayoutPanel table, string text, string attribute, Control control, CheckBox check, string type)
		{
			this.AddField(table, this.NextLabel(text), text, attribute, control, check, type);
		}

		/// <summary>One value: its label, its on/off box and its control, bound to the attribute.</summary>
		private void AddField(TableLayoutPanel table, Label label, string text, string attribute, Control control, CheckBox check, string type)
		{
			label.Text = text;
			label.AutoSize = true;
			label.Anchor = AnchorStyles.Left;
			table.Controls.Add(label);
			this.Bind(table, attribute, control, check, type);
		}

		private void Bind(TableLayoutPanel table, string attribute, Control control, CheckBox check, string type)
		{
			if (check != null)
			{
				check.Checked = true;
				check.AutoSize = true;
				check.Name = check.Name.Length > 0 ? check.Name : attribute + "Check";
				this.structuresExtender.SetAttributeName(check, attribute);
				this.structuresExtender.SetAttributeTypeName(check, type);
				this.structuresExtender.SetIsFilter(check, true);
			}
			control.Name = attribute;
			this.structuresExtender.SetAttributeName(control, attribute);
			this.structuresExtender.SetAttributeTypeName(control, type);
			this.structuresExtender.SetBindPropertyName(control, control is ComboBox ? "SelectedIndex" : "Text");
			table.Controls.Add(check ?? (Control)new Label());
			table.Controls.Add(control);
		}

		/// <summary>A hook: its shape picker, then its length and bending radius with the labels the handlers show and hide.</summary>
		private void AddHook(TableLayoutPanel table, string text, string hookAttribute, Control hook, string lengthAttribute, TextBox length, CheckBox lengthCheck,
			Label lengthLabel, string radiusAttribute, TextBox radius, CheckBox radiusCheck, Label radiusLabel)
		{
			this.AddField(table, text, hookAttribute, hook, null, "Integer");
			this.AddField(table, lengthLabel, "Hook length", lengthAttribute, length, lengthCheck, "Distance");
			this.AddField(table, radiusLabel, "Bending radius", radiusAttribute, radius, radiusCheck, "Distance");
		}

		/// <summary>A catalog button under its grade and size: its click hands the boxes' values over, its choice comes back.</summary>
		private void AddCatalog(TableLayoutPanel table, string name, Tekla.Structures.Dialog.UIControls.ReinforcementCatalog catalog, EventHandler push, EventHandler pull)
		{
			catalog.Name = name;
			catalog.Click += push;
			catalog.SelectionDone += pull;
			table.Controls.Add(new Label());
			table.Controls.Add(new Label());
			table.Controls.Add(catalog);
		}

		private void AddPictures(TableLayoutPanel table, params PictureBox[] pictures)
		{
			foreach (PictureBox picture in pictures)
			{
				picture.Size = new Size(48, 32);
				table.Controls.Add(new Label());
				table.Controls.Add(new Label());
				table.Controls.Add(picture);
			}
		}
	}
}
