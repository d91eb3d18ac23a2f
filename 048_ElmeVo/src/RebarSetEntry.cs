using System;
using ElmeVo;

/// <summary>
/// One of the five bar sets of the dialog (straight bars, caps, corners, stirrups, bottom bars):
/// the class of its horizontal and of its vertical bars, name, comment, numbering and whether its
/// overlapping stirrups are unfolded into one bar. Sets sort by their number.
/// </summary>
internal class RebarSetEntry : IComparable<RebarSetEntry>
{
    public int Index;
    public int ClassHorizontal;
    public int ClassVertical;
    public string Name;
    public string Comment;
    public string Prefix;
    public int StartNumber;
    public bool Unfold;

    /// <summary>The class of the set's bars on the face: the vertical class on the vertical (cross) face.</summary>
    public int GetClass(LineSegmentPair rule)
    {
        if (rule.StartSide == LineSegmentPair.SideKind.Vertical)
            return ClassVertical;
        return ClassHorizontal;
    }

    /// <summary>Values the dialog left unset: class 1, no name, comment or prefix, numbers from 1.</summary>
    public void Validate(ElmeVoPlugin plugin)
    {
        if (plugin.IsDefaultValue(ClassHorizontal))
            ClassHorizontal = 1;
        if (plugin.IsDefaultValue(ClassVertical))
            ClassVertical = 1;
        if (plugin.IsDefaultValue(StartNumber))
            StartNumber = 1;
        Name = Name ?? string.Empty;
        Comment = Comment ?? string.Empty;
        Prefix = Prefix ?? string.Empty;
    }

    public int CompareTo(RebarSetEntry other)
    {
        return Index.CompareTo(other.Index);
    }
}
