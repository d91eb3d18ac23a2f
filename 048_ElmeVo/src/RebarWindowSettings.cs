using ElmeVo;

/// <summary>
/// The end settings of the bars beside a window (cut) or at the wall's ends: the first bars
/// (Above), the bars in between (Main) and the last bars (Below), each a count and the end types
/// given to the bars' start and end. The builder reads the three groups as Start, Middle and End,
/// and a group's types as StartIndex and EndIndex; both names stand for the same values.
/// </summary>
internal class RebarWindowSettings
{
    public bool Active;
    public SpacingRange Above = new SpacingRange();
    public SpacingRange Main = new SpacingRange();
    public SpacingRange Below = new SpacingRange();

    public bool Enabled { get { return Active; } }
    public SpacingRange Start { get { return Above; } }
    public SpacingRange Middle { get { return Main; } }
    public SpacingRange End { get { return Below; } }

    /// <summary>How many bars take the end types; -1 in a type leaves that bar end free.</summary>
    public class SpacingRange
    {
        public int Count;
        public int Start = -1;
        public int End = -1;

        public int StartIndex { get { return Start; } }
        public int EndIndex { get { return End; } }

        public SpacingRange Copy()
        {
            return (SpacingRange)MemberwiseClone();
        }
    }

    /// <summary>Values the dialog left unset: no bars counted, free ends.</summary>
    public void Validate(ElmeVoPlugin plugin)
    {
        foreach (SpacingRange range in new[] { Above, Main, Below })
        {
            if (plugin.IsDefaultValue(range.Count))
                range.Count = 0;
            if (plugin.IsDefaultValue(range.Start))
                range.Start = -1;
            if (plugin.IsDefaultValue(range.End))
                range.End = -1;
        }
    }

    /// <summary>A copy whose counts can be used up without touching these settings.</summary>
    public RebarWindowSettings Copy()
    {
        RebarWindowSettings copy = new RebarWindowSettings();
        copy.Active = Active;
        copy.Above = Above.Copy();
        copy.Main = Main.Copy();
        copy.Below = Below.Copy();
        return copy;
    }
}
