/*
 * Loads a block of drawing settings from a StructuresData object into public fields, then replaces
 * every value the plugin reports as a default with a fixed fallback. The constructor does both
 * steps in order, so a new object already holds either the user's value or the fallback for each
 * field. ReadInput is a separate step: it keeps the input list and clears IsValid when the list is
 * null or empty, or when reading the first input throws. IsValid starts true in the constructor,
 * and this class only ever sets it back to false.
 */
using System.Collections.Generic;
using System.Text;
using Tekla.Structures.Plugins;
using static Tekla.Structures.Plugins.DrawingPluginBase;
using SoldaLix;


/// <summary>
/// Plain settings holder: every value is a public field, copied once from StructuresData and then
/// normalised by ApplyDefaults.
/// </summary>
class RebarMarkingSettings
{
    #region Fields
    /// <summary>
    /// Assigned by ReadInput before any check, so it holds the caller's list even when that list is
    /// null or empty.
    /// </summary>
    private List<InputDefinition> m_Inputs;
    /// <summary>
    /// Used only by ApplyDefaults to ask whether each field still holds the plugin's default
    /// marker.
    /// </summary>
    private SoldaLixPlugin m_Plugin;

    /// <summary>
    /// Like the other int fields below, each selection falls back to 0 when it holds the default
    /// marker.
    /// </summary>
    public int ListBox1Selection;
    public int ListBox21Selection;
    public int ListBox4Selection;

    public double A1Value;
    public double A2Value;
    public double BValue;
    public double D1Value;
    public double D2Value;
    public double HValue;
    public double VValue;
    public double EValue;
    public double B1Value;
    public double B2Value;
    public double AValue;
    public double CValue;
    public int MarkDirection;
    /// <summary>
    /// Each of the six mark text fields falls back to the same resource string,
    /// DefaultStrings.GetString(11364).
    /// </summary>
    public string TextMark1;
    public string TextMark1Rebar;
    public int CreateMark1;
    public int RebarPosMark1;
    public string Mark1Items;
    public string TextMark2;
    public string TextMark2Rebar;
    public int CreateMark2;
    public int RebarPosMark2;
    /// <summary>
    /// The three item fields fall back to an empty string, not to a resource string.
    /// </summary>
    public string Mark2Items;
    public string TextMark3;
    public string TextMark3Rebar;
    public int CreateMark3;
    public int RebarPosMark3;
    public string Mark3Items;
    public double Mark3Dist;
    public int LineType;
    public int LineColor;
    public int LineType2;
    public int LineColor2;

    public int ListBox5Selection;
    public double ALineSmallValue;
    /// <summary>
    /// The symbol file falls back to DefaultStrings.GetString(11355); its color and height fall
    /// back to 3 and 2.0, the only nonzero numeric fallbacks in the class.
    /// </summary>
    public string SymbolFile;
    public int PointSymbol;
    public int SymbolColor;
    public double SymbolHeight;
    public double LineLengthBig;
    public double LineLengthSmall;
    public int ListBox61Selection;
    public int SmallLineColor;
    public int SmallLineType;
    /// <summary>
    /// The second symbol and small-line group mirrors the first group field for field and gets the
    /// same fallbacks.
    /// </summary>
    public string SymbolFile2;
    public int PointSymbol2;
    public int SymbolColor2;
    public double SymbolHeight2;
    public double LineLengthBig2;
    public double LineLengthSmall2;
    public int ListBox62Selection;
    public int SmallLineColor2;
    public int SmallLineType2;

    #endregion
    #region Constructor
    public RebarMarkingSettings(SoldaLixPlugin plugin, StructuresData data)
    {
        // A new Model instance is created for each settings object, before any field is read.
        TeklaModel = new Tekla.Structures.Model.Model();
        // Starts true; only ReadInput can turn it false.
        IsValid = true;
        // Must be assigned before ApplyDefaults runs at the end of the constructor, since every
        // check there calls through m_Plugin.
        m_Plugin = plugin;

        // Fields are copied one to one, but the source names do not always match, e.g.
        // data.aPropertyLS goes to ALineSmallValue and data.imageListBox61 to ListBox61Selection.
        ListBox1Selection = data.imageListBox1;
        ListBox21Selection = data.imageListBox21;
        ListBox4Selection = data.imageListBox4;

        A1Value = data.A1Property;
        A2Value = data.A2Property;
        BValue = data.BProperty;
        D1Value = data.d1Property;
        D2Value = data.d2Property;
        HValue = data.hProperty;
        VValue = data.vProperty;
        EValue = data.eProperty;
        B1Value = data.b1Property;
        B2Value = data.b2Property;
        AValue = data.aProperty;
        CValue = data.cProperty;

        MarkDirection = data.markDirection;
        TextMark1 = data.textMark1;
        TextMark1Rebar = data.textMark1Rebar;
        CreateMark1 = data.createMark1;
        RebarPosMark1 = data.rebarPosMark1;
        Mark1Items = data.mark1Items;
        TextMark2 = data.textMark2;
        TextMark2Rebar = data.textMark2Rebar;
        CreateMark2 = data.createMark2;
        RebarPosMark2 = data.rebarPosMark2;
        Mark2Items = data.mark2Items;
        TextMark3 = data.textMark3;
        TextMark3Rebar = data.textMark3Rebar;
        CreateMark3 = data.createMark3;
        RebarPosMark3 = data.rebarPosMark3;
        Mark3Items = data.mark3Items;
        Mark3Dist = data.mark3Dist;
        LineType = data.lineType;
        LineColor = data.lineColor;
        LineType2 = data.lineType2;
        LineColor2 = data.lineColor2;

        ListBox5Selection = data.imageListBox5;
        ALineSmallValue = data.aPropertyLS;
        SymbolFile = data.symbolFile;
        PointSymbol = data.pointSymbol;
        SymbolColor = data.symbolColor;
        SymbolHeight = data.symbolHeight;
        LineLengthBig = data.lineLengthBig;
        LineLengthSmall = data.lineLengthSmall;
        ListBox61Selection = data.imageListBox61;
        SmallLineColor = data.smallLineColor;
        SmallLineType = data.smallLineType;
        SymbolFile2 = data.symbolFile2;
        PointSymbol2 = data.pointSymbol2;
        SymbolColor2 = data.symbolColor2;
        SymbolHeight2 = data.symbolHeight2;
        LineLengthBig2 = data.lineLengthBig2;
        LineLengthSmall2 = data.lineLengthSmall2;
        ListBox62Selection = data.imageListBox62;
        SmallLineColor2 = data.smallLineColor2;
        SmallLineType2 = data.smallLineType2;

        // Runs after all copies so it sees the values that came from data; e.g. if
        // data.symbolHeight holds the default marker, SymbolHeight ends as 2.0 while a real user
        // value stays as copied.
        ApplyDefaults();
    }
    #endregion

    #region Properties
    /// <summary>
    /// Readable by any caller; only this class or a derived one can replace it.
    /// </summary>
    public Tekla.Structures.Model.Model TeklaModel             // property
    {
        get { return m_Model; }    // get method
        protected set { m_Model = value; }  // set method
    }
    private Tekla.Structures.Model.Model m_Model;

    /// <summary>
    /// Tells callers whether the input read in ReadInput succeeded.
    /// </summary>
    public bool IsValid             // property
    {
        get { return m_IsValid; }    // get method
        protected set { m_IsValid = value; }  // set method
    }
    private bool m_IsValid;

    /// <summary>
    /// Readable by any caller; only this class or a derived one can set it.
    /// </summary>
    public Tekla.Structures.Model.ModelObject CurrentObject             // property
    {
        get { return m_CurrentObject; }    // get method
        protected set { m_CurrentObject = value; }  // set method
    }
    private Tekla.Structures.Model.ModelObject m_CurrentObject;
    #endregion

    #region Methods
    /// <summary>
    /// Expects at least one input definition; any failure is recorded in IsValid instead of being
    /// thrown.
    /// </summary>
    public void ReadInput(List<InputDefinition> Inputs)
    {
        try
        {
            m_Inputs = Inputs;

            // An empty or null list marks the settings invalid and returns before any input is
            // touched.
            if (m_Inputs == null || m_Inputs.Count == 0)
            {
                IsValid = false;
                return;
            }

            // Only the first definition is read; if GetInput throws, control goes to the catch
            // below.
            m_Inputs[0].GetInput();
        }
        catch
        {
            // Every exception is swallowed here, and m_Inputs keeps the list that was passed in.
            IsValid = false;
        }
    }

    /// <summary>
    /// Checks each field on its own, so one defaulted field never changes another; it is public and
    /// can be called again after fields change.
    /// </summary>
    public void ApplyDefaults()
    {
        // IsDefaultValue is called with int, double and string arguments, so the check used
        // depends on each field's type.
        if( m_Plugin.IsDefaultValue(ListBox1Selection)) ListBox1Selection = 0;
        if( m_Plugin.IsDefaultValue(ListBox21Selection)) ListBox21Selection = 0;
        if( m_Plugin.IsDefaultValue(ListBox4Selection)) ListBox4Selection = 0;

        if( m_Plugin.IsDefaultValue(A1Value)) A1Value = 0.0;
        if( m_Plugin.IsDefaultValue(A2Value)) A2Value = 0.0;
        if( m_Plugin.IsDefaultValue(BValue)) BValue = 0.0;
        if( m_Plugin.IsDefaultValue(D1Value)) D1Value = 0.0;
        if( m_Plugin.IsDefaultValue(D2Value)) D2Value = 0.0;
        if( m_Plugin.IsDefaultValue(HValue)) HValue = 0.0;
        if( m_Plugin.IsDefaultValue(VValue)) VValue = 0.0;
        if( m_Plugin.IsDefaultValue(EValue)) EValue = 0.0;
        if( m_Plugin.IsDefaultValue(B1Value)) B1Value = 0.0;
        if( m_Plugin.IsDefaultValue(B2Value)) B2Value = 0.0;
        if( m_Plugin.IsDefaultValue(AValue)) AValue = 0.0;
        if( m_Plugin.IsDefaultValue(CValue)) CValue = 0.0;

        if( m_Plugin.IsDefaultValue(MarkDirection)) MarkDirection = 0;
        // The same resource string serves as the fallback for both the plain text and the rebar
        // text of a mark.
        if( m_Plugin.IsDefaultValue(TextMark1)) TextMark1 = DefaultStrings.GetString(11364);
        if( m_Plugin.IsDefaultValue(TextMark1Rebar)) TextMark1Rebar = DefaultStrings.GetString(11364);
        if( m_Plugin.IsDefaultValue(CreateMark1)) CreateMark1 = 0;
        if( m_Plugin.IsDefaultValue(RebarPosMark1)) RebarPosMark1 = 0;
        // An empty string here means no items are listed for this mark.
        if( m_Plugin.IsDefaultValue(Mark1Items)) Mark1Items = "";
        if( m_Plugin.IsDefaultValue(TextMark2)) TextMark2 = DefaultStrings.GetString(11364);
        if( m_Plugin.IsDefaultValue(TextMark2Rebar)) TextMark2Rebar = DefaultStrings.GetString(11364);
        if( m_Plugin.IsDefaultValue(CreateMark2)) CreateMark2 = 0;
        if( m_Plugin.IsDefaultValue(RebarPosMark2)) RebarPosMark2 = 0;
        if( m_Plugin.IsDefaultValue(Mark2Items)) Mark2Items = "";
        if( m_Plugin.IsDefaultValue(TextMark3)) TextMark3 = DefaultStrings.GetString(11364);
        if( m_Plugin.IsDefaultValue(TextMark3Rebar)) TextMark3Rebar = DefaultStrings.GetString(11364);
        if( m_Plugin.IsDefaultValue(CreateMark3)) CreateMark3 = 0;
        if( m_Plugin.IsDefaultValue(RebarPosMark3)) RebarPosMark3 = 0;
        if( m_Plugin.IsDefaultValue(Mark3Items)) Mark3Items = "";
        // Mark3Dist is a double, so the int literal 0 is stored as 0.0.
        if( m_Plugin.IsDefaultValue(Mark3Dist)) Mark3Dist = 0;
        if( m_Plugin.IsDefaultValue(LineType)) LineType = 0;
        if( m_Plugin.IsDefaultValue(LineColor)) LineColor = 0;
        if( m_Plugin.IsDefaultValue(LineType2)) LineType2 = 0;
        if( m_Plugin.IsDefaultValue(LineColor2)) LineColor2 = 0;

        if( m_Plugin.IsDefaultValue(ListBox5Selection)) ListBox5Selection = 0;
        if( m_Plugin.IsDefaultValue(ALineSmallValue)) ALineSmallValue = 0.0;
        if( m_Plugin.IsDefaultValue(SymbolFile)) SymbolFile = DefaultStrings.GetString(11355);
        if( m_Plugin.IsDefaultValue(PointSymbol)) PointSymbol = 0;
        // The color falls back to 3 instead of 0, unlike the line colors.
        if( m_Plugin.IsDefaultValue(SymbolColor)) SymbolColor = 3;
        if( m_Plugin.IsDefaultValue(SymbolHeight)) SymbolHeight = 2.0;
        if( m_Plugin.IsDefaultValue(LineLengthBig)) LineLengthBig = 0.0;
        if( m_Plugin.IsDefaultValue(LineLengthSmall)) LineLengthSmall = 0.0;
        if( m_Plugin.IsDefaultValue(ListBox61Selection)) ListBox61Selection = 0;
        if( m_Plugin.IsDefaultValue(SmallLineColor)) SmallLineColor = 0;
        if( m_Plugin.IsDefaultValue(SmallLineType)) SmallLineType = 0;
        // The second symbol file gets the same resource string as the first.
        if( m_Plugin.IsDefaultValue(SymbolFile2)) SymbolFile2 = DefaultStrings.GetString(11355);
        if( m_Plugin.IsDefaultValue(PointSymbol2)) PointSymbol2 = 0;
        if( m_Plugin.IsDefaultValue(SymbolColor2)) SymbolColor2 = 3;
        if( m_Plugin.IsDefaultValue(SymbolHeight2)) SymbolHeight2 = 2.0;
        if( m_Plugin.IsDefaultValue(LineLengthBig2)) LineLengthBig2 = 0.0;
        if( m_Plugin.IsDefaultValue(LineLengthSmall2)) LineLengthSmall2 = 0.0;
        if( m_Plugin.IsDefaultValue(ListBox62Selection)) ListBox62Selection = 0;
        if( m_Plugin.IsDefaultValue(SmallLineColor2)) SmallLineColor2 = 0;
        if( m_Plugin.IsDefaultValue(SmallLineType2)) SmallLineType2 = 0;
    }


    #endregion
}
