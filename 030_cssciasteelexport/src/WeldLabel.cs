/*
 * Builds one export row for a single Tekla weld: the constructor reads the column settings from
 * the export INI file, then fills each column from the weld and its connected objects. The row
 * holds the weld number, a description, the length, NDT inspection text and the profiles of the
 * main and secondary objects. These values come from report properties, user properties and the
 * rules configured in ExportSettings. Rows sort by weld number text, and IsValid decides whether a
 * row has enough data to be kept.
 */
using System;
using Tekla.Structures.DrawingInternal;
using Tekla.Structures.Model;
using Tekla.Structures.ModelInternal;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Geometry3d;
using Tekla.Structures;

/// <summary>
/// Every column is a FieldBase subclass from ConfigBase: TruncatedText for text and RoundedDouble
/// for the length. The constructor sets every column, and the later steps overwrite the configured
/// values with data from the weld.
/// </summary>
internal class WeldLabel : ConfigBase, IComparable<WeldLabel>
{
    #region Common properties

    private BaseWeld _Weld;
    /// <summary>
    /// The setter is protected, and in this class it is assigned only in the constructor. Later
    /// steps depend on this value being set before they run.
    /// </summary>
    public BaseWeld Weld
    {
        get { return _Weld; }
        protected set { _Weld = value; }
    }

    private TruncatedText _WeldNumber;
    public TruncatedText WeldNumber
    {
        get { return _WeldNumber; }
        set { _WeldNumber = value; }
    }

    private TruncatedText _Description;
    public TruncatedText Description
    {
        get { return _Description; }
        set { _Description = value; }
    }

    private RoundedDouble _Length;
    public RoundedDouble Length
    {
        get { return _Length; }
        set { _Length = value; }
    }

    private TruncatedText _Specification;
    public TruncatedText Specification
    {
        get { return _Specification; }
        set { _Specification = value; }
    }

    private TruncatedText _Remarks;
    public TruncatedText Remarks
    {
        get { return _Remarks; }
        set { _Remarks = value; }
    }

    private TruncatedText _NdtInspection;
    public TruncatedText NdtInspection
    {
        get { return _NdtInspection; }
        set { _NdtInspection = value; }
    }

    private TruncatedText _MainPartProfile;
    public TruncatedText MainPartProfile
    {
        get { return _MainPartProfile; }
        set { _MainPartProfile = value; }
    }

    private TruncatedText _SecondaryPartProfile;
    public TruncatedText SecondaryPartProfile
    {
        get { return _SecondaryPartProfile; }
        set { _SecondaryPartProfile = value; }
    }

    private TruncatedText _AdditionalText;
    public TruncatedText AdditionalText
    {
        get { return _AdditionalText; }
        set { _AdditionalText = value; }
    }

    #endregion

    #region Methods

    #region constructors

    /// <summary>
    /// Each column is first created from the INI section and key given by ResourceLoader with a
    /// per-column number, then EvaluateAll runs on all of them. The steps after that replace the
    /// text or value of each column, so each replacement overrides what EvaluateAll produced.
    /// </summary>
    public WeldLabel(ExportSettings settings, BaseWeld weld)
    {
        IniFile.IniFile inifile = settings.Ini;
        Weld = weld;
        _WeldNumber = new TruncatedText(ReadField(inifile, ResourceLoader.LookupString(3476), ResourceLoader.LookupString(3485), 8));
        _Description = new TruncatedText(ReadField(inifile, ResourceLoader.LookupString(3476), ResourceLoader.LookupString(3459), 40));
        _Length = new RoundedDouble(ReadField(inifile, ResourceLoader.LookupString(3476), ResourceLoader.LookupString(3506), 10), -1);
        _Specification = new TruncatedText(ReadField(inifile, ResourceLoader.LookupString(3476), ResourceLoader.LookupString(13527), 40));
        _Remarks = new TruncatedText(ReadField(inifile, ResourceLoader.LookupString(3476), ResourceLoader.LookupString(3494), 40));
        _NdtInspection = new TruncatedText(ReadField(inifile, ResourceLoader.LookupString(3476), ResourceLoader.LookupString(3500), 40));
        _MainPartProfile = new TruncatedText(ReadField(inifile, ResourceLoader.LookupString(3476), ResourceLoader.LookupString(9700), 250));
        _SecondaryPartProfile = new TruncatedText(ReadField(inifile, ResourceLoader.LookupString(3476), ResourceLoader.LookupString(11008), 250));
        _AdditionalText = new TruncatedText(ReadField(inifile, ResourceLoader.LookupString(3476), ResourceLoader.LookupString(11061), 250));

        // The array holds the same instances as the fields, so whatever EvaluateAll does to them
        // shows through the properties.
        FieldBase[] props = new FieldBase[]
            { _WeldNumber, _Description, _Length, _Specification, _Remarks, _NdtInspection, _MainPartProfile, _SecondaryPartProfile, _AdditionalText };
        EvaluateAll(props);

        string report = string.Empty;
        Part mainpart;
        Assembly mainassembly;
        Part secondarypart;
        Assembly secondaryassembly;
        // If MainObject is not a Part, the "as" cast yields null and the call throws, so control
        // moves to the Assembly branch with a different report key. If that fails as well, the
        // column keeps its configured value.
        try
        {
            mainpart = Weld.MainObject as Part;
            report = string.Empty;
            mainpart.GetReportProperty(ResourceLoader.LookupString(9609), ref report);
            _MainPartProfile.Text = report;
        }
        catch
        {
            try
            {
                mainassembly = Weld.MainObject as Assembly;
                report = string.Empty;
                mainassembly.GetReportProperty(ResourceLoader.LookupString(9604), ref report);
                _MainPartProfile.Text = report;
            }
            catch
            {
            }
        }

        // Works the same way as the main object block, but reads from SecondaryObject into
        // SecondaryPartProfile.
        try
        {
            secondarypart = Weld.SecondaryObject as Part;
            report = string.Empty;
            secondarypart.GetReportProperty(ResourceLoader.LookupString(9609), ref report);
            _SecondaryPartProfile.Text = report;
        }
        catch
        {
            try
            {
                secondaryassembly = Weld.SecondaryObject as Assembly;
                report = string.Empty;
                secondaryassembly.GetReportProperty(ResourceLoader.LookupString(9604), ref report);
                _SecondaryPartProfile.Text = report;
            }
            catch
            {
            }
        }

        // The prefix is joined to the weld number, the identifier ID or a user property, depending
        // on the mode. In any other mode the column keeps the text it had after EvaluateAll.
        if (settings.EMainMarkRetrieval == ExportSettings.NumberingMode.Number)
        {
            _WeldNumber.Text = settings.MarkNumberingPrefix + Weld.WeldNumber.ToString();
        }
        else if (settings.EMainMarkRetrieval == ExportSettings.NumberingMode.ID)
        {
            _WeldNumber.Text = settings.MarkNumberingPrefix + Weld.Identifier.ID.ToString();
        }
        else if (settings.EMainMarkRetrieval == ExportSettings.NumberingMode.Userdefined)
        {
            string value = string.Empty;
            Weld.GetUserProperty(settings.ASUserProperty, ref value);
            _WeldNumber.Text = settings.MarkNumberingPrefix + value;
        }

        double act = 0;
        #region use report properties to retrieve Length
        // The report value is rounded to one decimal place. For example, 253.46 becomes 253.5.
        Weld.GetReportProperty(ResourceLoader.LookupString(9638), ref act);

        _Length.Value = System.Math.Round(act, 1);


        // A length of zero or less falls back to the sum of the above and below lengths. For
        // example, a report value of 0 with 120.04 above and 80 below gives Math.Round(200.04, 1)
        // = 200.0.
        if (pelnovel.Compare.LE(_Length.Value, 0)) _Length.Value = System.Math.Round(Weld.LengthAbove + Weld.LengthBelow, 1);

        #endregion

        #region use numerical equipvalent NDTInspection to retrieve string values

        // Each known enum value maps to a resource string, and NO_VALUE clears the column. Any
        // other value leaves the earlier text unchanged.
        if (Weld.NDTInspection == BaseWeld.WeldNDTInspectionEnum.NO_VALUE)
        {
            _NdtInspection.Text = string.Empty;
        }
        else if (Weld.NDTInspection == BaseWeld.WeldNDTInspectionEnum.NDT_AND_INSPECTION)
        {
            _NdtInspection.Text = ResourceLoader.LookupString(10832);
        }
        else if (Weld.NDTInspection == BaseWeld.WeldNDTInspectionEnum.INPORCESS_INSPECTION)
        {
            _NdtInspection.Text = ResourceLoader.LookupString(4702);
        }
        else if (Weld.NDTInspection == BaseWeld.WeldNDTInspectionEnum.INPROCESS_AND_NDT)
        {
            _NdtInspection.Text = ResourceLoader.LookupString(10846);
        }
        else if (Weld.NDTInspection == BaseWeld.WeldNDTInspectionEnum.NDT_INSPECTION)
        {
            _NdtInspection.Text = ResourceLoader.LookupString(4700);
        }
        else if (Weld.NDTInspection == BaseWeld.WeldNDTInspectionEnum.UNDEFINED)
        {
            _NdtInspection.Text = ResourceLoader.LookupString(4698);
        }



        #endregion

        #region custom ReferenceText
        // Starts from the weld's reference text, which stays in place unless a rule matches.
        _Description.Text = Weld.ReferenceText;
        foreach (ExportSettings.LabelRule cw in settings.CommentWeldCollection)
        {
            // A rule matches only when both its above and below weld types equal the weld's types.
            // Only the first matching rule in the collection applies, because of the break.
            if (cw.CommentAbove == Weld.TypeAbove && cw.CommentBelow == Weld.TypeBelow)
            {
                if (cw.EVariant == ExportSettings.LabelRule.SizeSource.Above)
                {
                    _Description.Text = cw.Comment + Weld.SizeAbove.ToString();
                }
                else if (cw.EVariant == ExportSettings.LabelRule.SizeSource.Below)
                {
                    _Description.Text = cw.Comment + Weld.SizeBelow.ToString();
                }
                else if (cw.EVariant == ExportSettings.LabelRule.SizeSource.Combined)
                {
                    _Description.Text = cw.Comment + (Weld.SizeAbove + Weld.SizeBelow).ToString();
                }
                else
                {
                    _Description.Text = cw.Comment;
                }

                // The reference part is appended after the comment part. For example, Comment "a="
                // with Above, SizeAbove 5, CommentReference " r=" with Combined and SizeBelow 3
                // gives "a=5 r=8".
                if (cw.EReferenceVariant == ExportSettings.LabelRule.SizeSource.Above)
                {
                    _Description.Text += cw.CommentReference + Weld.SizeAbove.ToString();
                }
                else if (cw.EReferenceVariant == ExportSettings.LabelRule.SizeSource.Below)
                {
                    _Description.Text += cw.CommentReference + Weld.SizeBelow.ToString();
                }
                else if (cw.EReferenceVariant == ExportSettings.LabelRule.SizeSource.Combined)
                {
                    _Description.Text += cw.CommentReference + (Weld.SizeAbove + Weld.SizeBelow).ToString();
                }
                else
                {
                    _Description.Text += cw.CommentReference;
                }
                // Runs after the fallback, so the coefficient scales whichever length was chosen.
                // For example, 200.0 × 2 gives 400.0. Welds with no matching rule are not scaled.
                _Length.Value *= cw.MultiplicationCoeff;
                break;
            }
        }
        #endregion
    }

    #endregion

    #endregion

    #region IComparable<WeldLabel> Members

    /// <summary>
    /// Compares the weld number text as strings, not as numbers. For example, "W10" sorts before
    /// "W9" because '1' comes before '9'.
    /// </summary>
    public int CompareTo(WeldLabel other)
    {
        return string.Compare(_WeldNumber.Text, other.WeldNumber.Text);
    }

    #endregion

    /// <summary>
    /// A row counts as valid only when both the weld number and the description have a value. The
    /// other columns do not affect the result.
    /// </summary>
    public override bool IsValid()
    {
        return WeldNumber.HasValue() && Description.HasValue();
    }

    #region exceptions

    /// <summary>
    /// The message text comes from the resource table rather than from the caller.
    /// </summary>
    public class LabelException : Exception
    {
        public LabelException() : base(ResourceLoader.LookupString(4696)) { }
    }

    #endregion
}
