// The dialog's Designer half, written anew (the original was not in the repository): the controls
// that the other half names, laid out in four tabs (bricks, corners, offsets and openings,
// surfaces), each value bound to its plug-in attribute with an on/off box in front of it. The
// drop-downs' pictures and the dialog's pictures are blank.
using System.Drawing;
using System.Windows.Forms;
using Tekla.Structures.Dialog.UIControls;

namespace CS_Bricks_on_wall_Net_m004
{
    public partial class CS_Bricks_on_wall_m004
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.buttonBar = new OkApplyModifyGetOnOffCancel();
            this.saveLoad = new SaveLoad();
            this.tabControl = new TabControl();
            this.generalTab = new TabPage();
            this.secondTab = new TabPage();
            this.thirdTab = new TabPage();
            this.fourthTab = new TabPage();
            this.headerPicture = new PictureBox();
            this.footerPicture = new PictureBox();
            this.secondPicture = new PictureBox();
            this.layerPicture = new PictureBox();
            this.materialPicture = new PictureBox();
            this.thirdPicture = new PictureBox();
            this.fourthPicture = new PictureBox();
            this.separatorA = new LineSeparator();
            this.separatorB = new LineSeparator();
            this.materialCatalog = new MaterialCatalog();
            this.secondMaterialCatalog = new MaterialCatalog();
            this.wallLengthBox = new TextBox();
            this.wallHeightBox = new TextBox();
            this.openingsCheck = new CheckBox();
            this.openingWidthBox = new TextBox();
            this.openingHeightBox = new TextBox();
            this.openingXBox = new TextBox();
            this.openingYBox = new TextBox();
            this.brickLengthBox = new TextBox();
            this.brickHeightBox = new TextBox();
            this.brickWidthBox = new TextBox();
            this.jointWidthBox = new TextBox();
            this.jointHeightBox = new TextBox();
            this.bondOffsetBox = new TextBox();
            this.courseCountBox = new TextBox();
            this.rowCountBox = new TextBox();
            this.columnCountBox = new TextBox();
            this.startOffsetBox = new TextBox();
            this.mirrorCheck = new CheckBox();
            this.bondCheck = new CheckBox();
            this.cornerCheck = new CheckBox();
            this.endCheck = new CheckBox();
            this.lintelCheck = new CheckBox();
            this.sillCheck = new CheckBox();
            this.reinforceCheck = new CheckBox();
            this.ventCheck = new CheckBox();
            this.plasterCheck = new CheckBox();
            this.mortarCheck = new CheckBox();
            this.cutCheck = new CheckBox();
            this.trimCheck = new CheckBox();
            this.gapCheck = new CheckBox();
            this.alignCheck = new CheckBox();
            this.sealCheck = new CheckBox();
            this.colorBox = new TextBox();
            this.coatingCheck = new CheckBox();
            this.secondCheck = new CheckBox();
            this.secondBoxA = new TextBox();
            this.secondBoxB = new TextBox();
            this.secondBoxC = new TextBox();
            this.secondBoxD = new TextBox();
            this.secondBoxE = new TextBox();
            this.secondBoxF = new TextBox();
            this.secondBoxG = new TextBox();
            this.secondBoxH = new TextBox();
            this.secondBoxI = new TextBox();
            this.secondBoxJ = new TextBox();
            this.secondBoxK = new TextBox();
            this.secondBoxL = new TextBox();
            this.secondCheckB = new CheckBox();
            this.secondCheckC = new CheckBox();
            this.secondCheckD = new CheckBox();
            this.secondCheckE = new CheckBox();
            this.secondCheckF = new CheckBox();
            this.secondCheckG = new CheckBox();
            this.secondCheckH = new CheckBox();
            this.secondCheckI = new CheckBox();
            this.secondCheckJ = new CheckBox();
            this.secondCheckK = new CheckBox();
            this.secondCheckL = new CheckBox();
            this.secondCheckM = new CheckBox();
            this.secondCheckN = new CheckBox();
            this.secondCheckO = new CheckBox();
            this.secondCheckP = new CheckBox();
            this.scanPositionBox = new TextBox();
            this.thirdCheckA = new CheckBox();
            this.thirdBoxA = new TextBox();
            this.thirdCheckB = new CheckBox();
            this.thirdBoxB = new TextBox();
            this.thirdCheckC = new CheckBox();
            this.thirdBoxC = new TextBox();
            this.thirdCheckD = new CheckBox();
            this.thirdBoxD = new TextBox();
            this.layerCheckA = new CheckBox();
            this.layerCheckB = new CheckBox();
            this.groupDCheckD = new CheckBox();
            this.groupDCheckC = new CheckBox();
            this.groupDCheckB = new CheckBox();
            this.layerCheckC = new CheckBox();
            this.layerCheckD = new CheckBox();
            this.groupCCheckD = new CheckBox();
            this.groupCCheckC = new CheckBox();
            this.groupCCheckB = new CheckBox();
            this.groupDCheckA = new CheckBox();
            this.groupCCheckA = new CheckBox();
            this.layerBoxA = new TextBox();
            this.layerBoxB = new TextBox();
            this.groupCBoxD = new TextBox();
            this.groupCBoxC = new TextBox();
            this.groupCBoxB = new TextBox();
            this.groupCBoxA = new TextBox();
            this.layerBoxC = new TextBox();
            this.layerBoxD = new TextBox();
            this.groupDBoxD = new TextBox();
            this.groupDBoxC = new TextBox();
            this.groupDBoxB = new TextBox();
            this.groupDBoxA = new TextBox();
            this.optionCheck1 = new CheckBox();
            this.optionCheck2 = new CheckBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.optionCheck3 = new CheckBox();
            this.valueBox1 = new TextBox();
            this.optionCheck4 = new CheckBox();
            this.valueBox2 = new TextBox();
            this.optionCheck5 = new CheckBox();
            this.valueBox3 = new TextBox();
            this.optionCheck6 = new CheckBox();
            this.optionCheck7 = new CheckBox();
            this.valueBox4 = new TextBox();
            this.valueBox5 = new TextBox();
            this.optionCheck8 = new CheckBox();
            this.valueBox6 = new TextBox();
            this.optionCheck9 = new CheckBox();
            this.optionCheck10 = new CheckBox();
            this.valueBox7 = new TextBox();
            this.valueBox8 = new TextBox();
            this.optionCheck11 = new CheckBox();
            this.optionCheck12 = new CheckBox();
            this.materialBox = new TextBox();
            this.valueBox9 = new TextBox();
            this.optionCheck13 = new CheckBox();
            this.optionCheck14 = new CheckBox();
            this.label7 = new Label();
            this.secondMaterialBox = new TextBox();
            this.valueBox10 = new TextBox();
            this.optionCheck15 = new CheckBox();
            this.optionCheck16 = new CheckBox();
            this.label8 = new Label();
            this.label9 = new Label();
            this.label10 = new Label();
            this.valueBox11 = new TextBox();
            this.optionCheck17 = new CheckBox();
            this.optionCheck18 = new CheckBox();
            this.valueBox12 = new TextBox();
            this.optionCheck19 = new CheckBox();
            this.valueBox13 = new TextBox();
            this.optionCheck20 = new CheckBox();
            this.optionCheck21 = new CheckBox();
            this.optionCombo1 = new ComboBox();
            this.label11 = new Label();
            this.label12 = new Label();
            this.valueBox14 = new TextBox();
            this.valueBox15 = new TextBox();
            this.valueBox16 = new TextBox();
            this.valueBox17 = new TextBox();
            this.valueBox18 = new TextBox();
            this.valueBox19 = new TextBox();
            this.optionCheck22 = new CheckBox();
            this.optionCheck23 = new CheckBox();
            this.optionCheck24 = new CheckBox();
            this.optionCheck25 = new CheckBox();
            this.optionCheck26 = new CheckBox();
            this.optionCheck27 = new CheckBox();
            this.optionCheck28 = new CheckBox();
            this.optionCheck29 = new CheckBox();
            this.label13 = new Label();
            this.label14 = new Label();
            this.optionCombo2 = new ComboBox();
            this.optionCombo3 = new ComboBox();
            this.optionCheck30 = new CheckBox();
            this.tsVersionLabel = new Label();
            this.label15 = new Label();
            this.label16 = new Label();
            this.uiVersionLabel = new Label();
            this.label17 = new Label();
            this.label18 = new Label();
            this.optionCheck31 = new CheckBox();
            this.optionCheck32 = new CheckBox();
            this.valueBox20 = new TextBox();
            this.valueBox21 = new TextBox();
            this.label19 = new Label();
            this.label20 = new Label();
            this.optionCheck33 = new CheckBox();
            this.optionCheck34 = new CheckBox();
            this.valueBox22 = new TextBox();
            this.valueBox23 = new TextBox();
            this.label21 = new Label();
            this.label22 = new Label();
            this.label23 = new Label();
            this.label24 = new Label();
            this.label25 = new Label();
            this.label26 = new Label();
            this.label27 = new Label();
            this.label28 = new Label();
            this.label29 = new Label();
            this.label30 = new Label();
            this.optionCheck35 = new CheckBox();
            this.optionCheck36 = new CheckBox();
            this.optionCombo4 = new ComboBox();
            this.optionCombo5 = new ComboBox();
            this.label31 = new Label();
            this.optionCheck37 = new CheckBox();
            this.optionCombo6 = new ComboBox();
            this.protectedVersionLabel = new Label();
            this.layerComboA = new ImageListComboBox();
            this.layerImagesA = new ImageList(this.components);
            this.layerComboB = new ImageListComboBox();
            this.layerImagesB = new ImageList(this.components);
            this.layerComboC = new ImageListComboBox();
            this.layerImagesC = new ImageList(this.components);
            this.layerComboD = new ImageListComboBox();
            this.layerImagesD = new ImageList(this.components);
            this.layerComboE = new ImageListComboBox();
            this.layerComboF = new ImageListComboBox();
            this.layerImagesF = new ImageList(this.components);
            this.layerComboG = new ImageListComboBox();
            this.layerImagesG = new ImageList(this.components);
            this.layerComboH = new ImageListComboBox();
            this.layerComboI = new ImageListComboBox();
            this.SuspendLayout();

            // Bricks: the upper (first) and lower (second) brick type.
            this.generalTab.Text = "albl_Bricks";
            this.AddCombo(this.generalTab, 0, 0, "albl_Upper_brick_type", this.optionCheck30, this.layerComboA, this.layerImagesA, 4, 1, "BrickType1");
            this.AddField(this.generalTab, 0, 1, "albl_Length", this.mirrorCheck, this.brickLengthBox, "UpperLength", "Distance");
            this.AddField(this.generalTab, 0, 2, "albl_Width", this.bondCheck, this.brickWidthBox, "UpperWidth", "Distance");
            this.AddField(this.generalTab, 0, 3, "albl_Height", this.cornerCheck, this.brickHeightBox, "UpperHeight", "Distance");
            this.AddField(this.generalTab, 0, 4, "albl_Mortar_width", this.endCheck, this.jointWidthBox, "MortarWidth1", "Distance");
            this.AddField(this.generalTab, 0, 5, "albl_Mortar_height", this.lintelCheck, this.jointHeightBox, "MortarHeight1", "Distance");
            this.AddField(this.generalTab, 0, 6, "albl_First_part", this.sillCheck, this.bondOffsetBox, "BrickPartLength1", "Distance");
            this.AddField(this.generalTab, 0, 7, "albl_Right_part", this.reinforceCheck, this.startOffsetBox, "RightTopPart", "Distance");
            this.AddField(this.generalTab, 0, 8, "albl_Name", this.ventCheck, this.colorBox, "BrickNameTop", "String");
            this.AddField(this.generalTab, 0, 9, "albl_Class", this.optionCheck9, this.valueBox9, "UpperClass", "String");
            this.AddField(this.generalTab, 0, 10, "albl_Material", null, this.materialBox, "UpperMaterial", "String");
            this.materialCatalog.Location = new Point(330, 10 + 10 * 26);
            this.materialCatalog.Size = new Size(26, 22);
            this.generalTab.Controls.Add(this.materialCatalog);
            this.AddCombo(this.generalTab, 1, 0, "albl_Lower_brick_type", this.optionCheck31, this.layerComboB, this.layerImagesB, 4, 0, "BrickType2");
            this.AddField(this.generalTab, 1, 1, "albl_Length", this.plasterCheck, this.wallLengthBox, "BottomLength", "Distance");
            this.AddField(this.generalTab, 1, 2, "albl_Width", this.mortarCheck, this.openingWidthBox, "BottomWidth", "Distance");
            this.AddField(this.generalTab, 1, 3, "albl_Height", this.cutCheck, this.wallHeightBox, "BottomHeight", "Distance");
            this.AddField(this.generalTab, 1, 4, "albl_Mortar_width", this.trimCheck, this.openingXBox, "MortarWidth2", "Distance");
            this.AddField(this.generalTab, 1, 5, "albl_Mortar_height", this.gapCheck, this.openingHeightBox, "MortarHeight2", "Distance");
            this.AddField(this.generalTab, 1, 6, "albl_First_part", this.alignCheck, this.openingYBox, "BrickPartLength2", "Distance");
            this.AddField(this.generalTab, 1, 7, "albl_Right_part", this.sealCheck, this.courseCountBox, "RightBottPart", "Distance");
            this.AddField(this.generalTab, 1, 8, "albl_Name", this.optionCheck11, this.valueBox11, "BrickNameBottom", "String");
            this.AddField(this.generalTab, 1, 9, "albl_Class", this.optionCheck10, this.valueBox10, "BottomClass", "String");
            this.AddField(this.generalTab, 1, 10, "albl_Material", null, this.secondMaterialBox, "BottomMaterial", "String");
            this.secondMaterialCatalog.Location = new Point(670, 10 + 10 * 26);
            this.secondMaterialCatalog.Size = new Size(26, 22);
            this.generalTab.Controls.Add(this.secondMaterialCatalog);
            this.AddField(this.generalTab, 0, 11, "albl_Lower_layer_height", this.coatingCheck, this.rowCountBox, "TypeDistance", "Distance");
            this.AddCombo(this.generalTab, 1, 11, "albl_Course_alignment", this.optionCheck32, this.layerComboC, this.layerImagesC, 3, 0, "CornerTypeBrick");
            this.AddField(this.generalTab, 0, 12, "albl_Door_top", this.openingsCheck, this.columnCountBox, "DoorTop", "String");
            this.AddCombo(this.generalTab, 1, 12, "albl_Kind_of_surface", this.optionCheck33, this.layerComboG, this.layerImagesG, 3, 0, "KindOfSurface");
            this.AddCombo(this.generalTab, 0, 13, "albl_Brick_position", this.optionCheck34, this.layerComboH, this.layerImagesA, 2, 0, "BrickPosition");
            this.AddList(this.generalTab, 1, 13, "albl_Group_to_assembly", this.optionCheck25, this.optionCombo2, new[] { "albl_No", "albl_Yes" }, "AddBrickCombo");

            // Corners: left and right, upper and lower; a corner's lengths show only when it is on.
            this.secondTab.Text = "albl_Corners";
            this.AddCombo(this.secondTab, 0, 0, "albl_Upper_left_corner", this.secondCheckM, this.layerComboD, this.layerImagesD, 2, 0, "LeftTopCoComBox");
            this.AddField(this.secondTab, 0, 1, "albl_Total_length", this.secondCheck, this.secondBoxA, "CoTopLTotLen", "Distance");
            this.AddField(this.secondTab, 0, 2, "albl_Corner_width", this.secondCheckB, this.secondBoxB, "CoTopLWidth", "Distance");
            this.AddField(this.secondTab, 0, 3, "albl_Second_brick", this.secondCheckD, this.secondBoxC, "CoTopLSeBrickLen", "Distance");
            this.AddField(this.secondTab, 0, 4, "albl_First_brick_part", this.secondCheckE, this.secondBoxD, "CoTopLFirBrPaLen", "Distance");
            this.AddField(this.secondTab, 0, 5, "albl_Second_main_part", this.secondCheckF, this.secondBoxE, "CoTopLSeMaPaLen", "Distance");
            this.AddField(this.secondTab, 0, 6, "albl_First_main", this.secondCheckC, this.secondBoxF, "CoTopLFirstMaLen", "Distance");
            this.AddCombo(this.secondTab, 1, 0, "albl_Upper_right_corner", this.secondCheckN, this.layerComboF, this.layerImagesF, 2, 0, "RiTopCoComBox");
            this.AddField(this.secondTab, 1, 1, "albl_Total_length", this.secondCheckK, this.secondBoxG, "CoTopRTotalLen", "Distance");
            this.AddField(this.secondTab, 1, 2, "albl_Corner_width", this.secondCheckL, this.secondBoxH, "CoTopRWidth", "Distance");
            this.AddField(this.secondTab, 1, 3, "albl_Second_brick", this.secondCheckH, this.secondBoxI, "CoTopRSecBriLen", "Distance");
            this.AddField(this.secondTab, 1, 4, "albl_First_brick_part", this.secondCheckI, this.secondBoxJ, "CoTopRFiBrPartLen", "Distance");
            this.AddField(this.secondTab, 1, 5, "albl_Second_main_part", this.secondCheckJ, this.secondBoxK, "CoTopRSeMaPartLen", "Distance");
            this.AddField(this.secondTab, 1, 6, "albl_First_main", this.secondCheckG, this.secondBoxL, "CoTopRFiMainLen", "Distance");
            this.AddCombo(this.secondTab, 0, 7, "albl_Lower_left_corner", this.secondCheckO, this.layerComboE, this.layerImagesD, 2, 0, "LeftBotCoComBox");
            this.AddField(this.secondTab, 0, 8, "albl_Total_length", this.layerCheckA, this.layerBoxA, "CoBotLTotLen", "Distance");
            this.AddField(this.secondTab, 0, 9, "albl_Corner_width", this.layerCheckB, this.layerBoxB, "CoBotLWidth", "Distance");
            this.AddField(this.secondTab, 0, 10, "albl_Second_brick", this.groupCCheckA, this.groupCBoxA, "CoBotLSeBrickLen", "Distance");
            this.AddField(this.secondTab, 0, 11, "albl_First_brick_part", this.groupCCheckB, this.groupCBoxB, "CoBotLFirBrPaLen", "Distance");
            this.AddField(this.secondTab, 0, 12, "albl_Second_main_part", this.groupCCheckC, this.groupCBoxC, "CoBotLSeMaPaLen", "Distance");
            this.AddField(this.secondTab, 0, 13, "albl_First_main", this.groupCCheckD, this.groupCBoxD, "CoBotLFirstMaLen", "Distance");
            this.AddCombo(this.secondTab, 1, 7, "albl_Lower_right_corner", this.secondCheckP, this.layerComboI, this.layerImagesF, 2, 0, "RiBotCoComBox");
            this.AddField(this.secondTab, 1, 8, "albl_Total_length", this.layerCheckC, this.layerBoxC, "CoBotRTotalLen", "Distance");
            this.AddField(this.secondTab, 1, 9, "albl_Corner_width", this.layerCheckD, this.layerBoxD, "CoBotRWidth", "Distance");
            this.AddField(this.secondTab, 1, 10, "albl_Second_brick", this.groupDCheckA, this.groupDBoxA, "CoBotRSecBriLen", "Distance");
            this.AddField(this.secondTab, 1, 11, "albl_First_brick_part", this.groupDCheckB, this.groupDBoxB, "CoBotRFiBrPartLen", "Distance");
            this.AddField(this.secondTab, 1, 12, "albl_Second_main_part", this.groupDCheckC, this.groupDBoxC, "CoBotRSeMaPartLen", "Distance");
            this.AddField(this.secondTab, 1, 13, "albl_First_main", this.groupDCheckD, this.groupDBoxD, "CoBotRFiMainLen", "Distance");

            // Offsets and openings: the wall's margins, the bricks' offsets from the wall and the
            // openings, and the per-opening lists.
            this.thirdTab.Text = "albl_Offsets";
            this.AddField(this.thirdTab, 0, 0, "albl_Margin_left", this.thirdCheckA, this.thirdBoxA, "OutVerMALeft", "Distance");
            this.AddField(this.thirdTab, 0, 1, "albl_Margin_right", this.thirdCheckB, this.thirdBoxB, "OutVerMARight", "Distance");
            this.AddField(this.thirdTab, 0, 2, "albl_Margin_top", this.thirdCheckC, this.thirdBoxC, "OutHorMTTop", "Distance");
            this.AddField(this.thirdTab, 0, 3, "albl_Margin_bottom", this.thirdCheckD, this.thirdBoxD, "OutHorMTBottom", "Distance");
            this.AddField(this.thirdTab, 0, 4, "albl_Wall_left", this.optionCheck1, this.valueBox1, "OffsetWallLeft", "Distance");
            this.AddField(this.thirdTab, 0, 5, "albl_Wall_right", this.optionCheck2, this.valueBox2, "OffsetWallRight", "Distance");
            this.AddField(this.thirdTab, 0, 6, "albl_Wall_up", this.optionCheck3, this.valueBox3, "OffsetWallUp", "Distance");
            this.AddField(this.thirdTab, 0, 7, "albl_Wall_down", this.optionCheck4, this.valueBox4, "OffsetWallDown", "Distance");
            this.AddField(this.thirdTab, 0, 8, "albl_Inclined_line", this.optionCheck12, this.valueBox12, "OutInclinedLine", "Distance");
            this.AddField(this.thirdTab, 0, 9, "albl_Scan_position", this.optionCheck37, this.scanPositionBox, "ScanPosition", "Distance");
            this.AddList(this.thirdTab, 0, 10, "albl_Scan_from", this.optionCheck24, this.optionCombo1, new[] { "albl_Front", "albl_Back", "albl_Middle" }, "ScanCombo");
            this.AddList(this.thirdTab, 0, 11, "albl_Brick_corner", this.optionCheck26, this.optionCombo3, new[] { "albl_Cut", "albl_Offset", "albl_Positive_offset" }, "BrickCorner");
            this.AddField(this.thirdTab, 1, 0, "albl_Opening_left", this.optionCheck5, this.valueBox5, "OffsetOpeningLeft", "Distance");
            this.AddField(this.thirdTab, 1, 1, "albl_Opening_right", this.optionCheck6, this.valueBox6, "OffsetOpeningRight", "Distance");
            this.AddField(this.thirdTab, 1, 2, "albl_Opening_up", this.optionCheck7, this.valueBox7, "OffsetOpeningUp", "Distance");
            this.AddField(this.thirdTab, 1, 3, "albl_Opening_down", this.optionCheck8, this.valueBox8, "OffsetOpeningDown", "Distance");
            this.AddField(this.thirdTab, 1, 4, "albl_Inclined_line_in_opening", this.optionCheck13, this.valueBox13, "InclinedLineInOp", "Distance");
            this.AddField(this.thirdTab, 1, 5, "albl_Openings_at_bottom", this.optionCheck14, this.valueBox14, "HorOpAtBottom", "String");
            this.AddField(this.thirdTab, 1, 6, "albl_Openings_at_top", this.optionCheck15, this.valueBox15, "HorOpAtTop", "String");
            this.AddField(this.thirdTab, 1, 7, "albl_Openings_at_left", this.optionCheck16, this.valueBox16, "VerOpAtLeft", "String");
            this.AddField(this.thirdTab, 1, 8, "albl_Openings_at_right", this.optionCheck17, this.valueBox17, "VerOpAtRight", "String");
            this.AddField(this.thirdTab, 1, 9, "albl_Door_bottom_left", this.optionCheck18, this.valueBox18, "DoorBottLeft", "String");
            this.AddField(this.thirdTab, 1, 10, "albl_Door_bottom_right", this.optionCheck19, this.valueBox19, "DoorBottRight", "String");
            this.separatorB.Location = new Point(10, 10 + 12 * 26);
            this.separatorB.Width = 660;
            this.thirdTab.Controls.Add(this.separatorB);

            // Surfaces: the tile surfaces' colours and kinds, and whether the bricks are counted.
            this.fourthTab.Text = "albl_Surfaces";
            this.AddField(this.fourthTab, 0, 0, "albl_Upper_tile_colour", this.optionCheck20, this.valueBox20, "TopTileColor", "String");
            this.AddField(this.fourthTab, 0, 1, "albl_Upper_mortar_colour", this.optionCheck21, this.valueBox21, "TopMortarColor", "String");
            this.AddList(this.fourthTab, 0, 2, "albl_Upper_surface", this.optionCheck27, this.optionCombo4, SurfaceNames, "TopSurfaceTrName");
            this.AddField(this.fourthTab, 0, 3, "albl_Count_upper_bricks", null, this.optionCheck35, "CalcSurfCombo1", "Integer");
            this.AddField(this.fourthTab, 1, 0, "albl_Lower_tile_colour", this.optionCheck22, this.valueBox22, "BotTileColor", "String");
            this.AddField(this.fourthTab, 1, 1, "albl_Lower_mortar_colour", this.optionCheck23, this.valueBox23, "BotMortarColor", "String");
            this.AddList(this.fourthTab, 1, 2, "albl_Lower_surface", this.optionCheck28, this.optionCombo5, SurfaceNames, "BotSurfaceTrName");
            this.AddField(this.fourthTab, 1, 3, "albl_Count_lower_bricks", null, this.optionCheck36, "CalcSurfCombo2", "Integer");
            this.AddList(this.fourthTab, 0, 4, "albl_Brick_orientation", this.optionCheck29, this.optionCombo6, new[] { "albl_Along", "albl_Across" }, "BrickOrientation");
            this.separatorA.Location = new Point(10, 10 + 6 * 26);
            this.separatorA.Width = 660;
            this.fourthTab.Controls.Add(this.separatorA);
            Label[] versionLabels = { this.label15, this.tsVersionLabel, this.label16, this.uiVersionLabel, this.label17, this.protectedVersionLabel };
            string[] versionTexts = { "albl_Version", "", "albl_Dialog_version", "", "albl_Protected_version", "" };
            for (int i = 0; i < versionLabels.Length; i++)
            {
                versionLabels[i].Text = versionTexts[i];
                versionLabels[i].AutoSize = true;
                versionLabels[i].Location = new Point(10 + (i % 2) * 180, 10 + (7 + i / 2) * 26);
                this.fourthTab.Controls.Add(versionLabels[i]);
            }

            // The blank pictures sit in the tabs' free corner.
            PictureBox[] pictures = { this.headerPicture, this.footerPicture, this.secondPicture, this.layerPicture, this.materialPicture, this.thirdPicture, this.fourthPicture };
            TabPage[] pictureTabs = { this.generalTab, this.generalTab, this.secondTab, this.secondTab, this.generalTab, this.thirdTab, this.fourthTab };
            for (int i = 0; i < pictures.Length; i++)
            {
                pictures[i].Size = new Size(1, 1);
                pictures[i].Location = new Point(680, 10 + i);
                pictureTabs[i].Controls.Add(pictures[i]);
            }

            this.tabControl.Controls.Add(this.generalTab);
            this.tabControl.Controls.Add(this.secondTab);
            this.tabControl.Controls.Add(this.thirdTab);
            this.tabControl.Controls.Add(this.fourthTab);
            this.tabControl.Dock = DockStyle.Fill;
            this.saveLoad.Dock = DockStyle.Top;
            this.saveLoad.HelpKeyword = "CS_Bricks_on_wall_Net_m004";
            this.buttonBar.Dock = DockStyle.Bottom;
            this.buttonBar.OkClicked += this.ApplyAndCloseClicked;
            this.buttonBar.ApplyClicked += this.ApplyClicked;
            this.buttonBar.ModifyClicked += this.ModifyClicked;
            this.buttonBar.GetClicked += this.GetClicked;
            this.buttonBar.OnOffClicked += this.ToggleSelectionClicked;
            this.buttonBar.CancelClicked += this.CloseClicked;
            this.saveLoad.AttributesLoaded += this.ReLocalize;
            this.materialCatalog.Click += this.SetMaterialFromText;
            this.materialCatalog.SelectionDone += this.SaveMaterialAttribute;
            this.secondMaterialCatalog.Click += this.SetSecondMaterialFromText;
            this.secondMaterialCatalog.SelectionDone += this.SaveSecondMaterialAttribute;
            this.layerComboD.SelectedIndexChanged += this.UpdateVisibilityGroupA;
            this.layerComboF.SelectedIndexChanged += this.UpdateVisibilityGroupB;
            this.layerComboE.SelectedIndexChanged += this.UpdateVisibilityGroupC;
            this.layerComboI.SelectedIndexChanged += this.UpdateVisibilityGroupD;

            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(710, 500);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.saveLoad);
            this.Controls.Add(this.buttonBar);
            this.Name = "CS_Bricks_on_wall_m004";
            this.Text = "CS_Bricks_on_wall_Net_m004";
            this.Load += this.LoadForm;
            this.Shown += this.OnShown;
            this.ResumeLayout(false);
        }

        private static readonly string[] SurfaceNames = { "albl_Flat_broken", "albl_Flat", "albl_Protruding", "albl_Vertical", "albl_Curve", "albl_Wood" };

        /// <summary>One row of a tab: the on/off box, the caption and the value control bound to the attribute.</summary>
        private void AddField(TabPage page, int column, int row, string caption, CheckBox check, Control value, string attribute, string type)
        {
            int x = 10 + column * 340, y = 10 + row * 26;
            if (check != null)
            {
                check.Location = new Point(x, y + 3);
                check.Size = new Size(15, 15);
                check.Checked = true;
                this.structuresExtender.SetAttributeName(check, attribute);
                this.structuresExtender.SetIsFilter(check, true);
                page.Controls.Add(check);
            }
            page.Controls.Add(new Label { Text = caption, Location = new Point(x + 20, y + 3), Size = new Size(160, 20) });
            value.Location = new Point(x + 185, y);
            value.Size = new Size(value is CheckBox ? 20 : 130, 22);
            this.structuresExtender.SetAttributeName(value, attribute);
            this.structuresExtender.SetAttributeTypeName(value, type);
            page.Controls.Add(value);
        }

        /// <summary>A row with a picture drop-down of the given number of blank pictures, the index selected at first.</summary>
        private void AddCombo(TabPage page, int column, int row, string caption, CheckBox check, ImageListComboBox combo, ImageList images, int count, int selected, string attribute)
        {
            while (images.Images.Count < count)
                images.Images.Add(new Bitmap(16, 16));
            combo.ImageList = images;
            combo.SelectedIndex = selected;
            this.AddField(page, column, row, caption, check, combo, attribute, "Integer");
        }

        /// <summary>A row with a plain drop-down list of the given entries, the first selected.</summary>
        private void AddList(TabPage page, int column, int row, string caption, CheckBox check, ComboBox combo, string[] entries, string attribute)
        {
            combo.DropDownStyle = ComboBoxStyle.DropDownList;
            combo.Items.AddRange(entries);
            combo.SelectedIndex = 0;
            this.AddField(page, column, row, caption, check, combo, attribute, "Integer");
        }
    }
}
