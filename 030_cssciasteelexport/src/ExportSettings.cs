// The export's settings: the dialog fills them when the export starts (btnLoad_Click), the exporter
// and its records read them. Where a reader names a value otherwise than the dialog that sets it,
// the reader's name is given below as the same value.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using Tekla.Structures.Model;

internal class ExportSettings
{
    /// <summary>Which drawings of a kind are exported: those selected (None), those of the exported
    /// assemblies (Partial) or all. The exporter reads the first two as bdy and bdw.</summary>
    public enum DisplayOption { None, Partial, All, bdy = None, bdw = Partial }

    /// <summary>The date written for a drawing, in the order of the dialog's date list; the drawing
    /// records name the same choices Report, Creation, Modification and Issue.</summary>
    public enum DateKind { None, Current, Modified, Custom, Report = None, Creation = Current, Modification = Modified, Issue = Custom }

    public enum NumberingMode { Number, ID, Userdefined }

    /// <summary>Where a column's text comes from. The drawing records and the assembly items name
    /// some of the same choices otherwise (AllTitles, DrawingUserField, ...).</summary>
    public enum ReportColumn
    {
        Name, Mark, MarkWithoutSeparators, Title1, Title2, Title3, TitleConcatenation, DrawingType,
        DrawingCustomAttribute, MainPartCustomAttribute, DrawingAttribute, MainPartAttribute, UserDefined,
        Position, FromAssemblyDrawing, Finish, Class,
        AllTitles = TitleConcatenation, DrawingUserField = DrawingCustomAttribute, MainPartUserField = MainPartCustomAttribute,
        FixedText = UserDefined, MarkWithoutPrefix = MarkWithoutSeparators
    }

    /// <summary>A weld description rule of the label-rule XML: one element whose attributes are the
    /// members below (weld types and size sources by their names).</summary>
    public class LabelRule
    {
        public enum SizeSource { None, Above, Below, Combined }

        public BaseWeld.WeldTypeEnum CommentAbove { get; set; }
        public BaseWeld.WeldTypeEnum CommentBelow { get; set; }
        public SizeSource EVariant { get; set; }
        public SizeSource EReferenceVariant { get; set; }
        public string Comment { get; set; }
        public string CommentReference { get; set; }
        public double MultiplicationCoeff { get; set; }

        public LabelRule(XmlNode node)
        {
            CommentAbove = Parse(node, "CommentAbove", BaseWeld.WeldTypeEnum.WELD_TYPE_NONE);
            CommentBelow = Parse(node, "CommentBelow", BaseWeld.WeldTypeEnum.WELD_TYPE_NONE);
            EVariant = Parse(node, "EVariant", SizeSource.None);
            EReferenceVariant = Parse(node, "EReferenceVariant", SizeSource.None);
            Comment = Text(node, "Comment");
            CommentReference = Text(node, "CommentReference");
            string coeff = Text(node, "MultiplicationCoeff");
            MultiplicationCoeff = coeff == string.Empty ? 1.0 : double.Parse(coeff, CultureInfo.InvariantCulture);
        }

        private static string Text(XmlNode node, string name)
        {
            XmlAttribute attribute = node.Attributes[name];
            return attribute == null ? string.Empty : attribute.Value;
        }

        private static T Parse<T>(XmlNode node, string name, T otherwise) where T : struct
        {
            string text = Text(node, name);
            return text == string.Empty ? otherwise : (T)Enum.Parse(typeof(T), text, true);
        }
    }

    // The dialog's combo lists, index by index: the mark lists (no "mark without separators"; the
    // second and third end with the assembly and the part position), the name and label-source
    // lists (the label sources end with "from the assembly drawing") and the label sub-source list.
    private static readonly ReportColumn[] BoxRef =
    {
        ReportColumn.Name, ReportColumn.Mark, ReportColumn.Title1, ReportColumn.Title2, ReportColumn.Title3,
        ReportColumn.TitleConcatenation, ReportColumn.DrawingType, ReportColumn.DrawingCustomAttribute,
        ReportColumn.MainPartCustomAttribute, ReportColumn.DrawingAttribute, ReportColumn.MainPartAttribute,
        ReportColumn.UserDefined, ReportColumn.Position
    };

    private static readonly ReportColumn[] BoxRef2 =
    {
        ReportColumn.Name, ReportColumn.Mark, ReportColumn.MarkWithoutSeparators, ReportColumn.Title1, ReportColumn.Title2,
        ReportColumn.Title3, ReportColumn.TitleConcatenation, ReportColumn.DrawingType, ReportColumn.DrawingCustomAttribute,
        ReportColumn.MainPartCustomAttribute, ReportColumn.DrawingAttribute, ReportColumn.MainPartAttribute,
        ReportColumn.UserDefined, ReportColumn.Position, ReportColumn.FromAssemblyDrawing
    };

    private static readonly ReportColumn[] BoxRef3 =
    {
        ReportColumn.Name, ReportColumn.Mark, ReportColumn.MarkWithoutSeparators, ReportColumn.Title1, ReportColumn.Title2,
        ReportColumn.Title3, ReportColumn.TitleConcatenation, ReportColumn.DrawingType, ReportColumn.DrawingCustomAttribute,
        ReportColumn.DrawingAttribute, ReportColumn.UserDefined
    };

    // An index outside the list (no choice made: -1) gives the list's first choice.
    public static ReportColumn TranslateBoxRefIndex(int index)
    {
        return index >= 0 && index < BoxRef.Length ? BoxRef[index] : BoxRef[0];
    }

    public static ReportColumn TranslateBoxRefIndex_2(int index)
    {
        return index >= 0 && index < BoxRef2.Length ? BoxRef2[index] : BoxRef2[0];
    }

    public static ReportColumn TranslateBoxRefIndex_3(int index)
    {
        return index >= 0 && index < BoxRef3.Length ? BoxRef3[index] : BoxRef3[0];
    }

    /// <summary>The lifting length choice: the index of the dialog's length list (2: the user's length).</summary>
    public static int TranslateLengthIndex(int index)
    {
        return index;
    }

    // Set by the dialog.
    public IniFile.IniFile SettingPath { get; set; }
    public ReportColumn SciaSource1 { get; set; }
    public string SciaText1 { get; set; }
    public ReportColumn SciaSubSource1 { get; set; }
    public ReportColumn SciaSource2 { get; set; }
    public string SciaText2 { get; set; }
    public ReportColumn SciaSubSource2 { get; set; }
    public ReportColumn MarkSource1 { get; set; }
    public ReportColumn MarkSource2 { get; set; }
    public ReportColumn MarkSource3 { get; set; }
    public ReportColumn NameSource1 { get; set; }
    public ReportColumn NameSource2 { get; set; }
    public ReportColumn NameSource3 { get; set; }
    public string MarkText1 { get; set; }
    public string MarkText2 { get; set; }
    public string MarkText3 { get; set; }
    public string NameText1 { get; set; }
    public string NameText2 { get; set; }
    public string NameText3 { get; set; }
    public string ExtraText { get; set; }
    public ReportColumn ExtraSource { get; set; }
    public DisplayOption DisplayOption1 { get; set; }
    public DisplayOption DisplayOption2 { get; set; }
    public DisplayOption DisplayOption3 { get; set; }
    public DateKind DateType { get; set; }
    public bool OpenAfterExport { get; set; }
    public bool ExportOption { get; set; }
    public string FlXLSM_Path { get; set; }
    public bool Option_Location_SciaXXX { get; set; }
    public bool ExportToSCIAXXX { get; set; }
    public string FlScia_Letter { get; set; } = ResourceLoader.LookupString(10366);
    public string FlSCM_Letter { get; set; }
    public int UserLiftingLengthPerLine { get; set; }
    public string UserLiftingLengthOpening { get; set; }
    public string OpenAdditionPerLine { get; set; }
    public List<LabelRule> LabelRules { get; } = new List<LabelRule>();

    // Read by the records: the settings INI.
    public IniFile.IniFile iniFile { get { return SettingPath; } }
    public IniFile.IniFile ini { get { return SettingPath; } }
    public IniFile.IniFile Ini { get { return SettingPath; } }
    public IniFile.IniFile ConfigFile { get { return SettingPath; } }

    // Read by the drawing records: the title (mark lists), description (name lists) and status
    // (extra) columns of general, assembly and single-part drawings, and the date.
    public ReportColumn GaTitleColumn { get { return MarkSource1; } }
    public string GaTitleAttribute { get { return MarkText1; } }
    public ReportColumn AssemblyTitleColumn { get { return MarkSource2; } }
    public string AssemblyTitleAttribute { get { return MarkText2; } }
    public ReportColumn SinglePartTitleColumn { get { return MarkSource3; } }
    public string SinglePartTitleAttribute { get { return MarkText3; } }
    public ReportColumn GaDescriptionColumn { get { return NameSource1; } }
    public string GaDescriptionAttribute { get { return NameText1; } }
    public ReportColumn AssemblyDescriptionColumn { get { return NameSource2; } }
    public string AssemblyDescriptionAttribute { get { return NameText2; } }
    public ReportColumn SinglePartDescriptionColumn { get { return NameSource3; } }
    public string SinglePartDescriptionAttribute { get { return NameText3; } }
    public ReportColumn StatusColumn { get { return ExtraSource; } }
    public string StatusAttribute { get { return ExtraText; } }
    public DateKind DateSource { get { return DateType; } }

    // Read by the assembly items: the label of single-part assemblies (the first label source) and
    // of assemblies of more parts (the second), with the sub-source taken from an assembly drawing.
    public ReportColumn methodLabelPart { get { return SciaSource1; } }
    public string userDefinedLabelPart { get { return SciaText1; } }
    public ReportColumn methodLabelPartInherited { get { return SciaSubSource1; } }
    public ReportColumn methodLabelAssembly { get { return SciaSource2; } }
    public string userDefinedLabelAssembly { get { return SciaText2; } }
    public ReportColumn methodLabelAssemblyInherited { get { return SciaSubSource2; } }

    // Read by the weld labels: the weld description rules of the label-rule XML.
    public List<LabelRule> CommentWeldCollection { get { return LabelRules; } }

    // Read by the records, set by nothing: they keep these values.
    public ReportColumn methodMainPartName { get; set; }
    public string userDefinedMainPartName { get; set; } = string.Empty;
    public NumberingMode EMainMarkRetrieval { get; set; }
    public string MarkNumberingPrefix { get; set; } = string.Empty;
    public string ASUserProperty { get; set; } = string.Empty;
    public bool number { get; set; }
    public bool projName { get; set; }
    public string exportPrefix { get; set; } = string.Empty;
    public string exportSuffix { get; set; } = string.Empty;
}
