// The dialog's Designer half, written anew (the original was not in the repository): the controls
// that the other halves name, laid out in tabs, each value bound to its plug-in attribute with an
// on/off box in front of it.
using System;
using System.Windows.Forms;

namespace CS_Investigating_cuts_and_niches_m034
{
    public partial class CSInvestigatingcutsandnichesm034Form
    {
        /// <summary>The settings of the last run, read from the dialog (see GetPluginData).</summary>
        private PluginData runSettings;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.saveLoad = new Tekla.Structures.Dialog.UIControls.SaveLoad();
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.programIdLabel = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tsVersionLabel = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.closeButton = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.applyButton = new System.Windows.Forms.Button();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.button2 = new System.Windows.Forms.Button();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.profileTextBox1 = new System.Windows.Forms.TextBox();
            this.materialTextBox1 = new System.Windows.Forms.TextBox();
            this.button3 = new System.Windows.Forms.Button();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.textBox6 = new System.Windows.Forms.TextBox();
            this.textBox7 = new System.Windows.Forms.TextBox();
            this.button4 = new System.Windows.Forms.Button();
            this.textBox8 = new System.Windows.Forms.TextBox();
            this.textBox9 = new System.Windows.Forms.TextBox();
            this.profileTextBox2 = new System.Windows.Forms.TextBox();
            this.materialTextBox2 = new System.Windows.Forms.TextBox();
            this.button5 = new System.Windows.Forms.Button();
            this.textBox10 = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.textBox11 = new System.Windows.Forms.TextBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.textBox12 = new System.Windows.Forms.TextBox();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.textBox13 = new System.Windows.Forms.TextBox();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.comboBox3 = new System.Windows.Forms.ComboBox();
            this.checkBox6 = new System.Windows.Forms.CheckBox();
            this.textBox14 = new System.Windows.Forms.TextBox();
            this.checkBox7 = new System.Windows.Forms.CheckBox();
            this.comboBox4 = new System.Windows.Forms.ComboBox();
            this.checkBox8 = new System.Windows.Forms.CheckBox();
            this.textBox15 = new System.Windows.Forms.TextBox();
            this.checkBox9 = new System.Windows.Forms.CheckBox();
            this.textBox16 = new System.Windows.Forms.TextBox();
            this.checkBox10 = new System.Windows.Forms.CheckBox();
            this.checkBox11 = new System.Windows.Forms.CheckBox();
            this.checkBox12 = new System.Windows.Forms.CheckBox();
            this.checkBox13 = new System.Windows.Forms.CheckBox();
            this.checkBox14 = new System.Windows.Forms.CheckBox();
            this.checkBox15 = new System.Windows.Forms.CheckBox();
            this.checkBox16 = new System.Windows.Forms.CheckBox();
            this.checkBox17 = new System.Windows.Forms.CheckBox();
            this.checkBox18 = new System.Windows.Forms.CheckBox();
            this.checkBox19 = new System.Windows.Forms.CheckBox();
            this.checkBox20 = new System.Windows.Forms.CheckBox();
            this.checkBox21 = new System.Windows.Forms.CheckBox();
            this.checkBox22 = new System.Windows.Forms.CheckBox();
            this.checkBox23 = new System.Windows.Forms.CheckBox();
            this.checkBox24 = new System.Windows.Forms.CheckBox();
            this.checkBox25 = new System.Windows.Forms.CheckBox();
            this.textBox17 = new System.Windows.Forms.TextBox();
            this.checkBox26 = new System.Windows.Forms.CheckBox();
            this.textBox18 = new System.Windows.Forms.TextBox();
            this.checkBox27 = new System.Windows.Forms.CheckBox();
            this.comboBox5 = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.checkBox28 = new System.Windows.Forms.CheckBox();
            this.comboBox6 = new System.Windows.Forms.ComboBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.textBox19 = new System.Windows.Forms.TextBox();
            this.checkBox29 = new System.Windows.Forms.CheckBox();
            this.button6 = new System.Windows.Forms.Button();
            this.checkBox30 = new System.Windows.Forms.CheckBox();
            this.profileTextBox3 = new System.Windows.Forms.TextBox();
            this.checkBox31 = new System.Windows.Forms.CheckBox();
            this.textBox20 = new System.Windows.Forms.TextBox();
            this.button7 = new System.Windows.Forms.Button();
            this.checkBox32 = new System.Windows.Forms.CheckBox();
            this.materialTextBox3 = new System.Windows.Forms.TextBox();
            this.checkBox33 = new System.Windows.Forms.CheckBox();
            this.textBox21 = new System.Windows.Forms.TextBox();
            this.checkBox34 = new System.Windows.Forms.CheckBox();
            this.textBox22 = new System.Windows.Forms.TextBox();
            this.checkBox35 = new System.Windows.Forms.CheckBox();
            this.textBox23 = new System.Windows.Forms.TextBox();
            this.checkBox36 = new System.Windows.Forms.CheckBox();
            this.textBox24 = new System.Windows.Forms.TextBox();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.checkBox37 = new System.Windows.Forms.CheckBox();
            this.checkBox38 = new System.Windows.Forms.CheckBox();
            this.checkBox39 = new System.Windows.Forms.CheckBox();
            this.checkBox40 = new System.Windows.Forms.CheckBox();
            this.textBox25 = new System.Windows.Forms.TextBox();
            this.textBox26 = new System.Windows.Forms.TextBox();
            this.textBox27 = new System.Windows.Forms.TextBox();
            this.textBox28 = new System.Windows.Forms.TextBox();
            this.checkBox41 = new System.Windows.Forms.CheckBox();
            this.textBox29 = new System.Windows.Forms.TextBox();
            this.checkBox42 = new System.Windows.Forms.CheckBox();
            this.comboBox7 = new System.Windows.Forms.ComboBox();
            this.checkBox43 = new System.Windows.Forms.CheckBox();
            this.textBox30 = new System.Windows.Forms.TextBox();
            this.checkBox44 = new System.Windows.Forms.CheckBox();
            this.textBox31 = new System.Windows.Forms.TextBox();
            this.checkBox45 = new System.Windows.Forms.CheckBox();
            this.comboBox8 = new System.Windows.Forms.ComboBox();
            this.checkBox46 = new System.Windows.Forms.CheckBox();
            this.textBox32 = new System.Windows.Forms.TextBox();
            this.checkBox47 = new System.Windows.Forms.CheckBox();
            this.textBox33 = new System.Windows.Forms.TextBox();
            this.checkBox48 = new System.Windows.Forms.CheckBox();
            this.comboBox9 = new System.Windows.Forms.ComboBox();
            this.checkBox49 = new System.Windows.Forms.CheckBox();
            this.textBox34 = new System.Windows.Forms.TextBox();
            this.checkBox50 = new System.Windows.Forms.CheckBox();
            this.textBox35 = new System.Windows.Forms.TextBox();
            this.checkBox51 = new System.Windows.Forms.CheckBox();
            this.comboBox10 = new System.Windows.Forms.ComboBox();
            this.checkBox52 = new System.Windows.Forms.CheckBox();
            this.textBox36 = new System.Windows.Forms.TextBox();
            this.checkBox53 = new System.Windows.Forms.CheckBox();
            this.textBox37 = new System.Windows.Forms.TextBox();
            this.checkBox54 = new System.Windows.Forms.CheckBox();
            this.comboBox11 = new System.Windows.Forms.ComboBox();
            this.checkBox55 = new System.Windows.Forms.CheckBox();
            this.textBox38 = new System.Windows.Forms.TextBox();
            this.checkBox56 = new System.Windows.Forms.CheckBox();
            this.textBox39 = new System.Windows.Forms.TextBox();
            this.checkBox57 = new System.Windows.Forms.CheckBox();
            this.comboBox12 = new System.Windows.Forms.ComboBox();
            this.checkBox58 = new System.Windows.Forms.CheckBox();
            this.textBox40 = new System.Windows.Forms.TextBox();
            this.textBox41 = new System.Windows.Forms.TextBox();
            this.checkBox59 = new System.Windows.Forms.CheckBox();
            this.textBox42 = new System.Windows.Forms.TextBox();
            this.checkBox60 = new System.Windows.Forms.CheckBox();
            this.comboBox13 = new System.Windows.Forms.ComboBox();
            this.checkBox61 = new System.Windows.Forms.CheckBox();
            this.textBox43 = new System.Windows.Forms.TextBox();
            this.checkBox62 = new System.Windows.Forms.CheckBox();
            this.checkBox63 = new System.Windows.Forms.CheckBox();
            this.comboBox14 = new System.Windows.Forms.ComboBox();
            this.textBox44 = new System.Windows.Forms.TextBox();
            this.checkBox64 = new System.Windows.Forms.CheckBox();
            this.textBox45 = new System.Windows.Forms.TextBox();
            this.checkBox65 = new System.Windows.Forms.CheckBox();
            this.textBox46 = new System.Windows.Forms.TextBox();
            this.checkBox66 = new System.Windows.Forms.CheckBox();
            this.comboBox15 = new System.Windows.Forms.ComboBox();
            this.checkBox67 = new System.Windows.Forms.CheckBox();
            this.textBox47 = new System.Windows.Forms.TextBox();
            this.textBox48 = new System.Windows.Forms.TextBox();
            this.checkBox68 = new System.Windows.Forms.CheckBox();
            this.textBox49 = new System.Windows.Forms.TextBox();
            this.checkBox69 = new System.Windows.Forms.CheckBox();
            this.comboBox16 = new System.Windows.Forms.ComboBox();
            this.checkBox70 = new System.Windows.Forms.CheckBox();
            this.checkBox71 = new System.Windows.Forms.CheckBox();
            this.textBox50 = new System.Windows.Forms.TextBox();
            this.checkBox72 = new System.Windows.Forms.CheckBox();
            this.comboBox17 = new System.Windows.Forms.ComboBox();
            this.checkBox73 = new System.Windows.Forms.CheckBox();
            this.textBox51 = new System.Windows.Forms.TextBox();
            this.checkBox74 = new System.Windows.Forms.CheckBox();
            this.textBox52 = new System.Windows.Forms.TextBox();
            this.checkBox75 = new System.Windows.Forms.CheckBox();
            this.comboBox18 = new System.Windows.Forms.ComboBox();
            this.checkBox76 = new System.Windows.Forms.CheckBox();
            this.comboBox19 = new System.Windows.Forms.ComboBox();
            this.comboBox20 = new System.Windows.Forms.ComboBox();
            this.checkBox77 = new System.Windows.Forms.CheckBox();
            this.checkBox78 = new System.Windows.Forms.CheckBox();
            this.checkBox79 = new System.Windows.Forms.CheckBox();
            this.comboBox21 = new System.Windows.Forms.ComboBox();
            this.checkBox80 = new System.Windows.Forms.CheckBox();
            this.comboBox22 = new System.Windows.Forms.ComboBox();
            this.checkBox81 = new System.Windows.Forms.CheckBox();
            this.comboBox23 = new System.Windows.Forms.ComboBox();
            this.checkBox82 = new System.Windows.Forms.CheckBox();
            this.comboBox24 = new System.Windows.Forms.ComboBox();
            this.checkBox83 = new System.Windows.Forms.CheckBox();
            this.comboBox25 = new System.Windows.Forms.ComboBox();
            this.checkBox84 = new System.Windows.Forms.CheckBox();
            this.comboBox26 = new System.Windows.Forms.ComboBox();
            this.checkBox85 = new System.Windows.Forms.CheckBox();
            this.comboBox27 = new System.Windows.Forms.ComboBox();
            this.checkBox86 = new System.Windows.Forms.CheckBox();
            this.comboBox28 = new System.Windows.Forms.ComboBox();
            this.checkBox87 = new System.Windows.Forms.CheckBox();
            this.comboBox29 = new System.Windows.Forms.ComboBox();
            this.checkBox88 = new System.Windows.Forms.CheckBox();
            this.comboBox30 = new System.Windows.Forms.ComboBox();
            this.checkBox89 = new System.Windows.Forms.CheckBox();
            this.comboBox31 = new System.Windows.Forms.ComboBox();
            this.checkBox90 = new System.Windows.Forms.CheckBox();
            this.comboBox32 = new System.Windows.Forms.ComboBox();
            this.checkBox91 = new System.Windows.Forms.CheckBox();
            this.comboBox33 = new System.Windows.Forms.ComboBox();
            this.checkBox92 = new System.Windows.Forms.CheckBox();
            this.textBox53 = new System.Windows.Forms.TextBox();
            this.checkBox93 = new System.Windows.Forms.CheckBox();
            this.textBox54 = new System.Windows.Forms.TextBox();
            this.checkBox94 = new System.Windows.Forms.CheckBox();
            this.textBox55 = new System.Windows.Forms.TextBox();
            this.checkBox95 = new System.Windows.Forms.CheckBox();
            this.textBox56 = new System.Windows.Forms.TextBox();
            this.checkBox96 = new System.Windows.Forms.CheckBox();
            this.textBox57 = new System.Windows.Forms.TextBox();
            this.checkBox97 = new System.Windows.Forms.CheckBox();
            this.textBox58 = new System.Windows.Forms.TextBox();
            this.chamferFilterComboBox = new System.Windows.Forms.ComboBox();
            this.checkBox98 = new System.Windows.Forms.CheckBox();
            this.checkBox99 = new System.Windows.Forms.CheckBox();
            this.narrowingFilterComboBox = new System.Windows.Forms.ComboBox();
            this.checkBox100 = new System.Windows.Forms.CheckBox();
            this.notchFilterComboBox = new System.Windows.Forms.ComboBox();
            this.optionComboBox = new System.Windows.Forms.ComboBox();
            this.checkBox101 = new System.Windows.Forms.CheckBox();
            this.protectedVersionLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();

            TableLayoutPanel chamferTable = this.NewTable(this.groupBox1, 3);
            TableLayoutPanel notchTable = this.NewTable(this.groupBox2, 3);
            TableLayoutPanel narrowingTable = this.NewTable(this.groupBox4, 3);
            TableLayoutPanel namesTable = this.NewTable(this.groupBox5, 2);
            TableLayoutPanel udaTable = this.NewTable(this.groupBox3, 8);
            this.AddRow(chamferTable, this.checkBox12, "Name", this.textBox3, "cName", 0);
            this.AddRow(chamferTable, this.checkBox11, "Class", this.textBox10, "cClass", 0);
            this.AddRow(chamferTable, this.checkBox10, "Profile", this.profileTextBox1, "cProfile", 0);
            this.AddRow(chamferTable, this.checkBox13, "Material", this.materialTextBox1, "cMaterial", 0);
            this.AddRow(chamferTable, this.checkBox25, "Length", this.textBox17, "ChamferLength", 0);
            this.AddRow(chamferTable, this.checkBox19, "Part prefix", this.textBox4, "cPrefix", 0);
            this.AddRow(chamferTable, this.checkBox18, "Part start number", this.textBox2, "cStartNumber", 0);
            this.AddRow(chamferTable, this.checkBox93, "Assembly prefix", this.textBox54, "cAPrefix", 0);
            this.AddRow(chamferTable, this.checkBox92, "Assembly start number", this.textBox53, "cAStartNumber", 0);
            this.AddRow(chamferTable, this.checkBox17, "Comment", this.textBox1, "cComment", 0);
            this.AddRow(chamferTable, this.checkBox98, "Filter", this.chamferFilterComboBox, "CFilter", 0);
            this.AddRow(notchTable, this.checkBox16, "Name", this.textBox7, "nName", 0);
            this.AddRow(notchTable, this.checkBox15, "Class", this.textBox9, "nClass", 0);
            this.AddRow(notchTable, this.checkBox24, "Profile", this.profileTextBox2, "nProfile", 0);
            this.AddRow(notchTable, this.checkBox23, "Material", this.materialTextBox2, "nMaterial", 0);
            this.AddRow(notchTable, this.checkBox26, "Length", this.textBox18, "NotchLength", 0);
            this.AddRow(notchTable, this.checkBox22, "Part prefix", this.textBox8, "nPrefix", 0);
            this.AddRow(notchTable, this.checkBox21, "Part start number", this.textBox6, "nStartNumber", 0);
            this.AddRow(notchTable, this.checkBox94, "Assembly prefix", this.textBox55, "nAPrefix", 0);
            this.AddRow(notchTable, this.checkBox95, "Assembly start number", this.textBox56, "nAStartNumber", 0);
            this.AddRow(notchTable, this.checkBox20, "Comment", this.textBox5, "nComment", 0);
            this.AddRow(notchTable, this.checkBox100, "Filter", this.notchFilterComboBox, "NFilter", 0);
            this.AddRow(narrowingTable, this.checkBox29, "Name", this.textBox19, "NarName", 0);
            this.AddRow(narrowingTable, this.checkBox31, "Class", this.textBox20, "NarClass", 0);
            this.AddRow(narrowingTable, this.checkBox30, "Profile", this.profileTextBox3, "NarProfile", 0);
            this.AddRow(narrowingTable, this.checkBox32, "Material", this.materialTextBox3, "NarMaterial", 0);
            this.AddRow(narrowingTable, this.checkBox36, "Length", this.textBox24, "NarLength", 0);
            this.AddRow(narrowingTable, this.checkBox34, "Part prefix", this.textBox22, "NarPrefix", 0);
            this.AddRow(narrowingTable, this.checkBox35, "Part start number", this.textBox23, "NarStartNum", 0);
            this.AddRow(narrowingTable, this.checkBox97, "Assembly prefix", this.textBox58, "NarAPrefix", 0);
            this.AddRow(narrowingTable, this.checkBox96, "Assembly start number", this.textBox57, "NarAStartNum", 0);
            this.AddRow(narrowingTable, this.checkBox33, "Comment", this.textBox21, "NarComment", 0);
            this.AddRow(narrowingTable, this.checkBox99, "Filter", this.narrowingFilterComboBox, "NarFilter", 0);
            this.AddRow(namesTable, this.checkBox40, "ID attribute", this.textBox26, "IdUDA", 0);
            this.AddRow(namesTable, this.checkBox39, "Height attribute", this.textBox27, "HeightUDA", 0);
            this.AddRow(namesTable, this.checkBox38, "Width attribute", this.textBox28, "WidthUDA", 0);
            this.AddRow(namesTable, this.checkBox37, "Length attribute", this.textBox25, "LengthUDA", 0);
            this.AddRow(udaTable, this.checkBox1, "Attribute 1", this.textBox11, "UDA1Name", 0);
            this.AddRow(udaTable, this.checkBox2, "Type", this.comboBox2, "UDA1Type", 2);
            this.AddRow(udaTable, this.checkBox3, "Value", this.textBox12, "UDA1Value", 4);
            this.AddRow(udaTable, this.checkBox78, "Part", this.comboBox19, "UDA1Part", 6);
            this.AddRow(udaTable, this.checkBox6, "Attribute 2", this.textBox14, "UDA2Name", 0);
            this.AddRow(udaTable, this.checkBox5, "Type", this.comboBox3, "UDA2Type", 2);
            this.AddRow(udaTable, this.checkBox4, "Value", this.textBox13, "UDA2Value", 4);
            this.AddRow(udaTable, this.checkBox79, "Part", this.comboBox21, "UDA2Part", 6);
            this.AddRow(udaTable, this.checkBox8, "Attribute 3", this.textBox15, "UDA3Name", 0);
            this.AddRow(udaTable, this.checkBox7, "Type", this.comboBox4, "UDA3Type", 2);
            this.AddRow(udaTable, this.checkBox9, "Value", this.textBox16, "UDA3Value", 4);
            this.AddRow(udaTable, this.checkBox81, "Part", this.comboBox23, "UDA3Part", 6);
            this.AddRow(udaTable, this.checkBox47, "Attribute 4", this.textBox33, "UDA4Name", 0);
            this.AddRow(udaTable, this.checkBox48, "Type", this.comboBox9, "UDA4Type", 2);
            this.AddRow(udaTable, this.checkBox49, "Value", this.textBox34, "UDA4Value", 4);
            this.AddRow(udaTable, this.checkBox80, "Part", this.comboBox22, "UDA4Part", 6);
            this.AddRow(udaTable, this.checkBox44, "Attribute 5", this.textBox31, "UDA5Name", 0);
            this.AddRow(udaTable, this.checkBox45, "Type", this.comboBox8, "UDA5Type", 2);
            this.AddRow(udaTable, this.checkBox46, "Value", this.textBox32, "UDA5Value", 4);
            this.AddRow(udaTable, this.checkBox85, "Part", this.comboBox27, "UDA5Part", 6);
            this.AddRow(udaTable, this.checkBox41, "Attribute 6", this.textBox29, "UDA6Name", 0);
            this.AddRow(udaTable, this.checkBox42, "Type", this.comboBox7, "UDA6Type", 2);
            this.AddRow(udaTable, this.checkBox43, "Value", this.textBox30, "UDA6Value", 4);
            this.AddRow(udaTable, this.checkBox84, "Part", this.comboBox26, "UDA6Part", 6);
            this.AddRow(udaTable, this.checkBox56, "Attribute 7", this.textBox39, "UDA7Name", 0);
            this.AddRow(udaTable, this.checkBox57, "Type", this.comboBox12, "UDA7Type", 2);
            this.AddRow(udaTable, this.checkBox58, "Value", this.textBox40, "UDA7Value", 4);
            this.AddRow(udaTable, this.checkBox83, "Part", this.comboBox25, "UDA7Part", 6);
            this.AddRow(udaTable, this.checkBox53, "Attribute 8", this.textBox37, "UDA8Name", 0);
            this.AddRow(udaTable, this.checkBox54, "Type", this.comboBox11, "UDA8Type", 2);
            this.AddRow(udaTable, this.checkBox55, "Value", this.textBox38, "UDA8Value", 4);
            this.AddRow(udaTable, this.checkBox82, "Part", this.comboBox24, "UDA8Part", 6);
            this.AddRow(udaTable, this.checkBox50, "Attribute 9", this.textBox35, "UDA9Name", 0);
            this.AddRow(udaTable, this.checkBox51, "Type", this.comboBox10, "UDA9Type", 2);
            this.AddRow(udaTable, this.checkBox52, "Value", this.textBox36, "UDA9Value", 4);
            this.AddRow(udaTable, this.checkBox77, "Part", this.comboBox20, "UDA9Part", 6);
            this.AddRow(udaTable, this.checkBox65, "Attribute 10", this.textBox46, "UDA10Name", 0);
            this.AddRow(udaTable, this.checkBox66, "Type", this.comboBox15, "UDA10Type", 2);
            this.AddRow(udaTable, this.checkBox67, "Value", this.textBox47, "UDA10Value", 4);
            this.AddRow(udaTable, this.checkBox91, "Part", this.comboBox33, "UDA10Part", 6);
            this.AddRow(udaTable, this.checkBox62, "Attribute 11", this.textBox44, "UDA11Name", 0);
            this.AddRow(udaTable, this.checkBox63, "Type", this.comboBox14, "UDA11Type", 2);
            this.AddRow(udaTable, this.checkBox64, "Value", this.textBox45, "UDA11Value", 4);
            this.AddRow(udaTable, this.checkBox90, "Part", this.comboBox32, "UDA11Part", 6);
            this.AddRow(udaTable, this.checkBox59, "Attribute 12", this.textBox42, "UDA12Name", 0);
            this.AddRow(udaTable, this.checkBox60, "Type", this.comboBox13, "UDA12Type", 2);
            this.AddRow(udaTable, this.checkBox61, "Value", this.textBox43, "UDA12Value", 4);
            this.AddRow(udaTable, this.checkBox89, "Part", this.comboBox31, "UDA12Part", 6);
            this.AddRow(udaTable, this.checkBox68, "Attribute 13", this.textBox49, "UDA13Name", 0);
            this.AddRow(udaTable, this.checkBox69, "Type", this.comboBox16, "UDA13Type", 2);
            this.AddRow(udaTable, this.checkBox70, "Value", this.textBox41, "UDA13Value", 4);
            this.AddRow(udaTable, this.checkBox88, "Part", this.comboBox30, "UDA13Part", 6);
            this.AddRow(udaTable, this.checkBox74, "Attribute 14", this.textBox52, "UDA14Name", 0);
            this.AddRow(udaTable, this.checkBox75, "Type", this.comboBox18, "UDA14Type", 2);
            this.AddRow(udaTable, this.checkBox76, "Value", this.textBox48, "UDA14Value", 4);
            this.AddRow(udaTable, this.checkBox87, "Part", this.comboBox29, "UDA14Part", 6);
            this.AddRow(udaTable, this.checkBox71, "Attribute 15", this.textBox50, "UDA15Name", 0);
            this.AddRow(udaTable, this.checkBox72, "Type", this.comboBox17, "UDA15Type", 2);
            this.AddRow(udaTable, this.checkBox73, "Value", this.textBox51, "UDA15Value", 4);
            this.AddRow(udaTable, this.checkBox86, "Part", this.comboBox28, "UDA15Part", 6);
            this.comboBox2.Items.AddRange(this.typeItems);
            this.comboBox2.SelectedIndex = 0;
            this.comboBox19.Items.AddRange(this.partItems);
            this.comboBox19.SelectedIndex = 0;
            this.comboBox3.Items.AddRange(this.typeItems);
            this.comboBox3.SelectedIndex = 0;
            this.comboBox21.Items.AddRange(this.partItems);
            this.comboBox21.SelectedIndex = 0;
            this.comboBox4.Items.AddRange(this.typeItems);
            this.comboBox4.SelectedIndex = 0;
            this.comboBox23.Items.AddRange(this.partItems);
            this.comboBox23.SelectedIndex = 0;
            this.comboBox9.Items.AddRange(this.typeItems);
            this.comboBox9.SelectedIndex = 0;
            this.comboBox22.Items.AddRange(this.partItems);
            this.comboBox22.SelectedIndex = 0;
            this.comboBox8.Items.AddRange(this.typeItems);
            this.comboBox8.SelectedIndex = 0;
            this.comboBox27.Items.AddRange(this.partItems);
            this.comboBox27.SelectedIndex = 0;
            this.comboBox7.Items.AddRange(this.typeItems);
            this.comboBox7.SelectedIndex = 0;
            this.comboBox26.Items.AddRange(this.partItems);
            this.comboBox26.SelectedIndex = 0;
            this.comboBox12.Items.AddRange(this.typeItems);
            this.comboBox12.SelectedIndex = 0;
            this.comboBox25.Items.AddRange(this.partItems);
            this.comboBox25.SelectedIndex = 0;
            this.comboBox11.Items.AddRange(this.typeItems);
            this.comboBox11.SelectedIndex = 0;
            this.comboBox24.Items.AddRange(this.partItems);
            this.comboBox24.SelectedIndex = 0;
            this.comboBox10.Items.AddRange(this.typeItems);
            this.comboBox10.SelectedIndex = 0;
            this.comboBox20.Items.AddRange(this.partItems);
            this.comboBox20.SelectedIndex = 0;
            this.comboBox15.Items.AddRange(this.typeItems);
            this.comboBox15.SelectedIndex = 0;
            this.comboBox33.Items.AddRange(this.partItems);
            this.comboBox33.SelectedIndex = 0;
            this.comboBox14.Items.AddRange(this.typeItems);
            this.comboBox14.SelectedIndex = 0;
            this.comboBox32.Items.AddRange(this.partItems);
            this.comboBox32.SelectedIndex = 0;
            this.comboBox13.Items.AddRange(this.typeItems);
            this.comboBox13.SelectedIndex = 0;
            this.comboBox31.Items.AddRange(this.partItems);
            this.comboBox31.SelectedIndex = 0;
            this.comboBox16.Items.AddRange(this.typeItems);
            this.comboBox16.SelectedIndex = 0;
            this.comboBox30.Items.AddRange(this.partItems);
            this.comboBox30.SelectedIndex = 0;
            this.comboBox18.Items.AddRange(this.typeItems);
            this.comboBox18.SelectedIndex = 0;
            this.comboBox29.Items.AddRange(this.partItems);
            this.comboBox29.SelectedIndex = 0;
            this.comboBox17.Items.AddRange(this.typeItems);
            this.comboBox17.SelectedIndex = 0;
            this.comboBox28.Items.AddRange(this.partItems);
            this.comboBox28.SelectedIndex = 0;

            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.Dock = DockStyle.Top;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.AddRow(this.tableLayoutPanel1, this.checkBox14, "Parts", this.comboBox1, "exportFrom", 0);
            this.comboBox1.Items.AddRange(new object[] { "Concrete beams in the model", "Steel beams in the model", "All beams in the model", "Selected concrete beams", "Selected steel beams", "All selected beams" });
            this.comboBox1.SelectedIndex = 0;
            this.AddRow(this.tableLayoutPanel1, this.checkBox27, "Connect made parts", this.comboBox5, "PartAdd", 0);
            this.comboBox5.Items.AddRange(new object[] { "As a sub-assembly", "Into the beam's assembly", "Welded to the beam" });
            this.comboBox5.SelectedIndex = 0;
            this.AddRow(this.tableLayoutPanel1, this.checkBox28, "Delete parts made before", this.comboBox6, "DelSmallParts", 0);
            this.comboBox6.Items.AddRange(new object[] { "Yes", "No" });
            this.comboBox6.SelectedIndex = 0;
            this.AddRow(this.tableLayoutPanel1, this.checkBox101, "Chamfer length attribute", this.optionComboBox, "ChamfDimens", 0);
            this.optionComboBox.Items.AddRange(new object[] { "Measured", "Not measured" });
            this.optionComboBox.SelectedIndex = 0;

            this.AddButton(chamferTable, this.button2, "button2", "Profile...", 2, new EventHandler(this.ProfileButton1_Click));
            this.AddButton(chamferTable, this.button3, "button3", "Material...", 3, new EventHandler(this.MaterialButton1_Click));
            this.AddButton(notchTable, this.button4, "button4", "Profile...", 2, new EventHandler(this.ProfileButton2_Click));
            this.AddButton(notchTable, this.button5, "button5", "Material...", 3, new EventHandler(this.MaterialButton2_Click));
            this.AddButton(narrowingTable, this.button6, "button6", "Profile...", 2, new EventHandler(this.ProfileButton3_Click));
            this.AddButton(narrowingTable, this.button7, "button7", "Material...", 3, new EventHandler(this.MaterialButton3_Click));

            this.NewTab(this.tabPage1, "Chamfer", this.groupBox1, "Chamfers");
            this.NewTab(this.tabPage2, "Notch", this.groupBox2, "Notches");
            this.NewTab(this.tabPage3, "Narrowing", this.groupBox4, "Narrowings");
            this.NewTab(this.tabPage4, "Attributes", this.groupBox5, "Attribute names");
            this.groupBox5.Dock = DockStyle.Top;
            this.groupBox5.Height = 140;
            this.groupBox3.Text = "User attributes";
            this.groupBox3.Dock = DockStyle.Top;
            this.groupBox3.Height = 440;
            this.tabPage4.AutoScroll = true;
            this.tabPage4.Controls.Add(this.groupBox3);
            this.tabPage4.Controls.SetChildIndex(this.groupBox3, 0);
            this.tabControl.Controls.AddRange(new Control[] { this.tabPage1, this.tabPage2, this.tabPage3, this.tabPage4 });
            this.tabControl.Dock = DockStyle.Fill;
            this.tabControl.Name = "tabControl";

            this.saveLoad.Dock = DockStyle.Top;
            this.saveLoad.Name = "saveLoad";

            this.button1.Text = "Cut and niches from parts";
            this.button1.AutoSize = true;
            this.button1.Name = "button1";
            this.button1.Click += new EventHandler(this.CutAndNitchesFromParts_Click);
            this.applyButton.Text = "Apply";
            this.applyButton.Name = "applyButton";
            this.applyButton.Click += new EventHandler(this.ApplyButton_Click);
            this.closeButton.Text = "Close";
            this.closeButton.Name = "closeButton";
            this.closeButton.Click += new EventHandler(this.CloseButton_Click);
            this.progressBar.Name = "progressBar";
            this.progressBar.Width = 200;
            this.label1.Text = "Program:";
            this.label2.Text = "Version:";
            foreach (Label label in new[] { this.label1, this.programIdLabel, this.label2, this.tsVersionLabel, this.protectedVersionLabel })
            {
                label.AutoSize = true;
                label.Anchor = AnchorStyles.Left;
            }
            this.programIdLabel.Name = "programIdLabel";
            this.tsVersionLabel.Name = "tsVersionLabel";
            this.protectedVersionLabel.Name = "protectedVersionLabel";

            this.mainTableLayoutPanel.AutoSize = true;
            this.mainTableLayoutPanel.Dock = DockStyle.Bottom;
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.AutoSize = true;
            buttons.Dock = DockStyle.Fill;
            buttons.Controls.AddRange(new Control[] { this.button1, this.progressBar, this.applyButton, this.closeButton });
            FlowLayoutPanel about = new FlowLayoutPanel();
            about.AutoSize = true;
            about.Dock = DockStyle.Fill;
            about.Controls.AddRange(new Control[] { this.label1, this.programIdLabel, this.label2, this.tsVersionLabel, this.protectedVersionLabel });
            this.mainTableLayoutPanel.Controls.Add(this.tableLayoutPanel1, 0, 0);
            this.mainTableLayoutPanel.Controls.Add(buttons, 0, 1);
            this.mainTableLayoutPanel.Controls.Add(about, 0, 2);

            this.backgroundWorker.WorkerReportsProgress = true;
            this.backgroundWorker.WorkerSupportsCancellation = true;
            this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BackgroundWorkerDoWork);
            this.backgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.BackgroundWorkerProgressChanged);
            this.backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BackgroundWorkerRunWorkerCompleted);

            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.mainTableLayoutPanel);
            this.Controls.Add(this.saveLoad);
            this.ClientSize = new System.Drawing.Size(900, 720);
            this.KeyPreview = true;
            this.Name = "CSInvestigatingcutsandnichesm034Form";
            this.Text = "CS_Investigating_cuts_and_niches_m034";
            this.Load += new EventHandler(this.SelectFirstFilters);
            this.Load += new EventHandler(this.CSInvestigatingcutsandnichesm034Form_Load);
            this.KeyPress += new KeyPressEventHandler(this.GenerateNichesTekla_WinKeyPress);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private readonly object[] typeItems = { "String", "Integer", "Double" };
        private readonly object[] partItems = { "All", "Chamfer", "Notch", "Narrowing" };

        private TableLayoutPanel NewTable(GroupBox group, int columns)
        {
            TableLayoutPanel table = new TableLayoutPanel();
            table.AutoSize = true;
            table.ColumnCount = columns;
            table.Dock = DockStyle.Fill;
            group.Controls.Add(table);
            return table;
        }

        private void NewTab(TabPage page, string text, GroupBox group, string groupText)
        {
            page.Text = text;
            page.Name = text;
            group.Text = groupText;
            group.Dock = DockStyle.Fill;
            page.Controls.Add(group);
        }

        /// <summary>
        /// Puts the on/off box and the value control of one attribute into the table at the column
        /// (the row after the last one there); both carry the attribute name, the box as its filter.
        /// A list box holds the index of its choice, an Integer attribute.
        /// </summary>
        private void AddRow(TableLayoutPanel table, CheckBox check, string caption, Control value, string attribute, int column)
        {
            int row = 0;
            while (table.GetControlFromPosition(column, row) != null)
            {
                row++;
            }
            check.Text = caption;
            check.Name = "check" + attribute;
            check.AutoSize = true;
            check.Checked = true;
            value.Name = attribute;
            value.Width = column == 0 && table.ColumnCount < 8 ? 200 : 110;
            this.structuresExtender.SetAttributeName(check, attribute);
            this.structuresExtender.SetIsFilter(check, true);
            this.structuresExtender.SetAttributeName(value, attribute);
            if (value is ComboBox)
            {
                ((ComboBox)value).DropDownStyle = ComboBoxStyle.DropDownList;
                this.structuresExtender.SetAttributeTypeName(value, "Integer");
                this.structuresExtender.SetBindPropertyName(value, "SelectedIndex");
            }
            table.Controls.Add(check, column, row);
            table.Controls.Add(value, column + 1, row);
        }

        private void AddButton(TableLayoutPanel table, Button button, string name, string text, int row, EventHandler click)
        {
            button.Name = name;
            button.Text = text;
            button.AutoSize = true;
            button.Click += click;
            table.Controls.Add(button, 2, row);
        }

        /// <summary>
        /// The filter lists are filled when the form is built, after the layout above; one that no
        /// saved value has set shows its first entry, as the other lists do.
        /// </summary>
        private void SelectFirstFilters(object sender, EventArgs e)
        {
            foreach (ComboBox box in new[] { this.chamferFilterComboBox, this.notchFilterComboBox, this.narrowingFilterComboBox })
            {
                if (box.SelectedIndex < 0 && box.Items.Count > 0)
                {
                    box.SelectedIndex = 0;
                }
            }
        }
    }
}
