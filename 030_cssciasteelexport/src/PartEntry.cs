/*
 * Builds one export row for a Tekla model part. Sixteen fields are created from the settings ini
 * file under one shared section and registered with ConfigBase. They are then filled from the
 * part's report properties, profile, material, name and finish. The welds attached to the part are
 * scanned to collect their distinct profile strings in WeldTypes. When a drawing is given, its
 * sheet number replaces the Function value. IsValid demands a mark and a profile, CompareTo orders
 * rows by mark, and GetAssembly exposes the part's assembly for PartLink.
 */
using System;
using cs_scia_steel_export;
using System.Collections.Generic;
using Tekla.Structures.Model;
using IniFile;

class PartEntry : ConfigBase, IComparable<PartEntry>
{
    public TruncatedText Mark;
    public TruncatedText ProfileText;

    public RoundedDouble Width;
    public RoundedDouble Depth;
    public RoundedDouble Thickness;

    public TruncatedText MaterialText;
    public TruncatedText Grade;

    public TruncatedInteger Function;

    public RoundedDouble Length;
    public RoundedDouble Weight;

    public TruncatedText PartName;
    public TruncatedText Finish;
    public TruncatedText FinishText;

    public TruncatedText Comment;
    public TruncatedText Remark;
    public TruncatedText Note;

    public Part Part { get; protected set; }
    /// <summary>
    /// Holds each distinct weld profile string once, because the set ignores repeats.
    /// </summary>
    public HashSet<string> WeldTypes { get; protected set; }

    public PartEntry(ExportSettings settings, Part spart, DrawingRecord2 data)
    {
        IniFile.IniFile readIniFile = settings.iniFile;
        WeldTypes = new HashSet<string>();

        Mark = new TruncatedText(this.GetValue(readIniFile, ResourceLoader.LookupString(13321), ResourceLoader.LookupString(13375), 8));
        ProfileText = new TruncatedText(this.GetValue(readIniFile, ResourceLoader.LookupString(13321), ResourceLoader.LookupString(11092), 40));
        Width = new RoundedDouble(this.GetValue(readIniFile, ResourceLoader.LookupString(13321), ResourceLoader.LookupString(9593), 10), -1);
        Depth = new RoundedDouble(this.GetValue(readIniFile, ResourceLoader.LookupString(13321), ResourceLoader.LookupString(9568), 10), -1);
        Thickness = new RoundedDouble(this.GetValue(readIniFile, ResourceLoader.LookupString(13321), ResourceLoader.LookupString(13345), 10), 2);
        MaterialText = new TruncatedText(this.GetValue(readIniFile, ResourceLoader.LookupString(13321), ResourceLoader.LookupString(13527), 40));
        Grade = new TruncatedText(this.GetValue(readIniFile, ResourceLoader.LookupString(13321), ResourceLoader.LookupString(9693), 10));
        Function = new TruncatedInteger(this.GetValue(readIniFile, ResourceLoader.LookupString(13321), ResourceLoader.LookupString(9493), 6));
        Length = new RoundedDouble(this.GetValue(readIniFile, ResourceLoader.LookupString(13321), ResourceLoader.LookupString(13535), 10), 3);
        Weight = new RoundedDouble(this.GetValue(readIniFile, ResourceLoader.LookupString(13321), ResourceLoader.LookupString(13510), 10), 3);
        PartName = new TruncatedText(this.GetValue(readIniFile, ResourceLoader.LookupString(13321), ResourceLoader.LookupString(13514), 10));
        Finish = new TruncatedText(this.GetValue(readIniFile, ResourceLoader.LookupString(13321), ResourceLoader.LookupString(9517), 10));
        FinishText = new TruncatedText(this.GetValue(readIniFile, ResourceLoader.LookupString(13321), ResourceLoader.LookupString(9669), 10));
        Comment = new TruncatedText(this.GetValue(readIniFile, ResourceLoader.LookupString(13321), ResourceLoader.LookupString(9700), 250));
        Remark = new TruncatedText(this.GetValue(readIniFile, ResourceLoader.LookupString(13321), ResourceLoader.LookupString(11008), 250));
        Note = new TruncatedText(this.GetValue(readIniFile, ResourceLoader.LookupString(13321), ResourceLoader.LookupString(11061), 250));

        RegisterFields(new FieldBase[]
        {
            Mark, ProfileText, Width, Depth, Thickness, MaterialText, Grade, Function,
            Length, Weight, PartName, Finish, FinishText, Comment, Remark, Note
        });

        Part = spart;
        string txt = string.Empty;
        double num = 0;
        Part.GetReportProperty(ResourceLoader.LookupString(9609), ref txt);
        Mark.Text = txt;
        // The profile and material strings come straight from the part objects rather than from
        // report properties.
        ProfileText.Text = Part.Profile.ProfileString;

        // Each numeric lookup starts from 0, so a lookup that leaves the variable untouched yields
        // 0 rather than the value from the lookup before it.
        num = 0;
        Part.GetReportProperty(ResourceLoader.LookupString(13563), ref num);
        Length.Value = num;
        num = 0;
        Part.GetReportProperty(ResourceLoader.LookupString(13538), ref num);
        // The raw report value is divided by a million, so 2,500,000 becomes 2.5.
        Weight.Value = num / 1e6;

        double dimension = 0;
        Part.GetReportProperty(ResourceLoader.LookupString(9638), ref dimension);
        Width.Value = dimension;
        dimension = 0;
        Part.GetReportProperty(ResourceLoader.LookupString(9640), ref dimension);
        Depth.Value = dimension;
        dimension = 0;
        Part.GetReportProperty(ResourceLoader.LookupString(9633), ref dimension);
        Thickness.Value = dimension;

        MaterialText.Text = Part.Material.MaterialString;
        PartName.Text = Part.Name;
        FinishText.Text = Part.Finish;

        ModelObjectEnumerator enumerator = Part.GetWelds();
        while (enumerator.MoveNext())
        {
            try
            {
                // Only objects whose exact runtime type is Weld count, so subclasses are skipped.
                // Any exception while reading one weld is swallowed, so the remaining welds are
                // still scanned.
                if (enumerator.Current != null && enumerator.Current.GetType() == typeof(Weld))
                {
                    string weldProfile = string.Empty;
                    enumerator.Current.GetReportProperty(ResourceLoader.LookupString(13551), ref weldProfile);
                    WeldTypes.Add(weldProfile);
                }
            }
            catch { }
        }

        // Without a drawing, Function keeps the value it was built with.
        if (data != null)
        {
            this.Function.Value = data.SheetNumber.Value;
        }
    }

    /// <summary>
    /// Orders by mark text through culture-aware string.Compare, where a null mark sorts before any
    /// string.
    /// </summary>
    public int CompareTo(PartEntry other)
    {
        return String.Compare(Mark.Text, other.Mark.Text);
    }

    /// <summary>
    /// Grade, weight and the other fields may be empty; only the mark and the profile decide
    /// validity.
    /// </summary>
    public override bool IsValid()
    {
        return Mark.HasValue() && ProfileText.HasValue();
    }

    public Assembly GetAssembly()
    {
        return Part.GetAssembly();
    }
}
