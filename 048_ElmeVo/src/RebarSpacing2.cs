/*
 * Works out how bars are laid out along one wall line segment from the wall input. The constructor
 * picks pitch, minimum offset and grade from the side the rule starts on. It then converts the bar
 * size into a diameter with that grade. Last, it computes the base length, start offset and extra
 * length from the input's front and back offsets, cover thicknesses and flags. The copy
 * constructor duplicates a finished object without recomputing anything; it gets its own group
 * list but shares the segment, rule and input with the source.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Filtering;

/// <summary>
/// Spacing settings for one wall line segment: pitch, grade, and the base length, start
/// offset and extra length worked out from the input.
/// </summary>
class RebarSpacing2
{
    public enum SpacingMode
    {
        /// <summary>
        /// Fixed to Custom take the values 1 to 5, and each alias below reuses one of those values,
        /// so for example Mode == BarsOnly holds exactly when Mode == Start.
        /// </summary>
        Default = 0,
        Fixed,
        Start,
        Middle,
        End,
        Custom,
        // What the dialog's choice makes, by the names the builders read: nothing, everything,
        // bottom bars only, stirrups only, or either with the end caps.
        None = Default,
        All = Fixed,
        BarsOnly = Start,
        StirrupsOnly = Middle,
        BarsAndCaps = End,
        StirrupsAndCaps = Custom,
    }
    private bool isCustom;
    private AnnotatedLineSegment segment;
    private int index;
    private bool isEnabled;
    private double startOffset;
    private double pitch;
    private double minimumOffset;
    private SpacingMode mode;
    private double extraLength;
    private double diameter;
    private LineSegmentPair rule;
    private double baseLength;
    private string grade;
    private bool hasFixedPitch;
    private WallRebarInput settings;
    private List<RebarGroup> groups;
    private double barSize;
    /// <summary>
    /// Read by the constructor when it picks the pitch, so changing it affects only objects built
    /// afterwards.
    /// </summary>
    public static double DefaultSpacing = 30.0;
    public bool IsCustom
    {
        get
        {
            return isCustom;
        }
        set
        {
            isCustom = value;
        }
    }
    public AnnotatedLineSegment Segment
    {
        get
        {
            return segment;
        }
        set
        {
            segment = value;
        }
    }
    public int Index
    {
        get
        {
            return index;
        }
        set
        {
            index = value;
        }
    }
    public bool IsEnabled
    {
        get
        {
            return isEnabled;
        }
        set
        {
            isEnabled = value;
        }
    }
    public double StartOffset
    {
        get
        {
            return startOffset;
        }
        protected set
        {
            startOffset = value;
        }
    }
    public double Pitch
    {
        get
        {
            return pitch;
        }
        protected set
        {
            pitch = value;
        }
    }
    public double MinimumOffset
    {
        get
        {
            return minimumOffset;
        }
        protected set
        {
            minimumOffset = value;
        }
    }
    public SpacingMode Mode
    {
        get
        {
            return mode;
        }
        protected set
        {
            mode = value;
        }
    }
    public double ExtraLength
    {
        get
        {
            return extraLength;
        }
        protected set
        {
            extraLength = value;
        }
    }
    public double Diameter
    {
        get
        {
            return diameter;
        }
        protected set
        {
            diameter = value;
        }
    }
    public LineSegmentPair Rule
    {
        get
        {
            return rule;
        }
        protected set
        {
            rule = value;
        }
    }
    public double BaseLength
    {
        get
        {
            return baseLength;
        }
        protected set
        {
            baseLength = value;
        }
    }
    public string Grade
    {
        get
        {
            return grade;
        }
        protected set
        {
            grade = value;
        }
    }
    public bool HasFixedPitch
    {
        get
        {
            return hasFixedPitch;
        }
        protected set
        {
            hasFixedPitch = value;
        }
    }
    public WallRebarInput Settings
    {
        get
        {
            return settings;
        }
        protected set
        {
            settings = value;
        }
    }
    public List<RebarGroup> Groups
    {
        get
        {
            return groups;
        }
        protected set
        {
            groups = value;
        }
    }
    public double BarSize
    {
        get
        {
            return barSize;
        }
        protected set
        {
            barSize = value;
        }
    }
    /// <summary>
    /// Pitch and grade depend on the rule's start side, and must be set before Diameter
    /// and CalculateOffsets run, because both convert BarSize with Grade.
    /// </summary>
    public RebarSpacing2(AnnotatedLineSegment lineSegment, LineSegmentPair segmentRule, double barSize, SpacingMode spacingMode, WallRebarInput input)
    {
        HasFixedPitch = false;
        Index = 0;
        Settings = input;
        IsCustom = false;
        // The enabled state is taken from the input's Stirrup8Enabled flag once, at construction;
        // the copy constructor copies it as it stands.
        IsEnabled = input.Stirrup8Enabled;
        Segment = lineSegment;
        Rule = segmentRule;
        BarSize = barSize;
        Groups = new List<RebarGroup>();
        Mode = spacingMode;
        // Start, End and None sides use the horizontal grade; Top and Bottom use the vertical
        // grade and a fixed pitch. Any other side falls through to the last branch with a zero
        // pitch.
        if (Rule.StartSide == LineSegmentPair.SideKind.Start || Rule.StartSide == LineSegmentPair.SideKind.End ||
            Rule.StartSide == LineSegmentPair.SideKind.None)
        {

            MinimumOffset = 0.0;
            Pitch = DefaultSpacing;
            Grade = input.HorizontalGrade;

        }
        else if (Rule.StartSide == LineSegmentPair.SideKind.Top ||
            Rule.StartSide == LineSegmentPair.SideKind.Bottom)
        {
            HasFixedPitch = true;

            MinimumOffset = 0.0;
            Pitch = DefaultSpacing;
            Grade = input.VerticalGrade;

        }
        else
        {
            // Unknown case
            MinimumOffset = 0.0;
            Pitch = 0.0;
            // Here the grade comes from a resource string rather than from the input; if
            // GetDiameter rejects it, GetBarDiameter falls back to the raw bar size.
            Grade = ResourceStrings.GetString(47036);
        }
        Diameter = GetBarDiameter();
        // Runs last because it reads Rule, Settings, BarSize and Grade, all set above; a side that
        // is neither Top nor Bottom takes its second branch.
        CalculateOffsets();

    }
    public RebarSpacing2(RebarSpacing2 source)
    {
        StartOffset = source.StartOffset;
        Pitch = source.Pitch;
        Diameter = source.Diameter;
        Mode = source.Mode;
        MinimumOffset = source.MinimumOffset;
        ExtraLength = source.ExtraLength;
        Rule = source.Rule;
        BaseLength = source.BaseLength;
        Grade = source.Grade;
        IsCustom = source.IsCustom;
        HasFixedPitch = source.HasFixedPitch;
        Segment = source.Segment;
        Settings = source.Settings;
        BarSize = source.BarSize;
        // A new list holding the same group objects, so adding or removing groups on the copy
        // leaves the source's list alone, while Segment, Rule and Settings stay shared references.
        Groups = new List<RebarGroup>(source.Groups);
        Index = source.Index;
        IsEnabled = source.IsEnabled;
    }
    private void CalculateOffsets()
    {
        // All three results are cleared first so each branch starts from zero.
        BaseLength = 0;
        StartOffset = 0;
        ExtraLength = 0;
        if (Rule.StartSide == LineSegmentPair.SideKind.Top ||
            Rule.StartSide == LineSegmentPair.SideKind.Bottom)
        {
            double aboveSize;
            double mainSize;
            double belowSize;
            double offset;
            double segmentBarDiameter;
            aboveSize = 0.0;
            mainSize = 0.0;
            belowSize = 0.0;
            // Each neighbouring bar set counts only when its option is shown, and the above and
            // below sets also need their Cb6/Cb7 flag to be non-zero; a set that does not count
            // adds 0 to the maximum.
            if (Settings.ShowOptionA == true &&
                Settings.Cb6VerticalStart != 0)
            {
                aboveSize = Settings.AboveRebarSpec.MaxDiameter;
            }
            if (Settings.ShowOptionB == true)
            {
                mainSize = Settings.MainRebarSpec.MaxDiameter;
            }
            if (Settings.ShowOptionC == true &&
                Settings.Cb7VerticalEnd != 0)
            {
                belowSize = Settings.BelowRebarSpec.MaxDiameter;
            }
            // offset is the largest counted diameter. For example, above 12 and main 16 with below
            // off give 16, which is then passed to GetDiameter as the string "16" with the
            // horizontal grade.
            offset = System.Math.Max(aboveSize, mainSize);
            offset = System.Math.Max(offset, belowSize);
            offset = Settings.GetDiameter(offset.ToString(System.Globalization.CultureInfo.InvariantCulture), Settings.HorizontalGrade);
            segmentBarDiameter = GetBarDiameter();
            if (Settings.Cb10 == 0)
            {
                // FrontOffset wins when it has a value; otherwise the default worked out from the
                // bar's own diameter is used. ApplyDefaultOffset is called either way, since the
                // argument is evaluated first. With Cb10 at 0 the converted offset is added on
                // top.
                BaseLength = Settings.FrontOffset.GetValueOrDefault(Settings.ApplyDefaultOffset(segmentBarDiameter)) + offset;
            }
            else
            {
                BaseLength = Settings.FrontOffset.GetValueOrDefault(Settings.ApplyDefaultOffset(segmentBarDiameter));
            }
            // Same rule for the start offset, keyed by Cb8 and using BackOffset.
            if (Settings.Cb8 == 0)
            {
                StartOffset = Settings.BackOffset.GetValueOrDefault(Settings.ApplyDefaultOffset(segmentBarDiameter)) + offset;
            }
            else
            {
                StartOffset = Settings.BackOffset.GetValueOrDefault(Settings.ApplyDefaultOffset(segmentBarDiameter));
            }
            // Cover thicknesses are tried in the order A, B, C, and only the first one with a
            // value is used. If none has a value, reading CoverThicknessC.Value throws
            // InvalidOperationException.
            if (Settings.CoverThicknessA.HasValue)
            {
                ExtraLength = Settings.CoverThicknessA.Value;
                // With cover A the offset is added for Cb8 = 1 and taken off again for Cb9 = 1, so
                // with both set the cover is unchanged: cover 30 with offset 16 gives 30.
                if (Settings.Cb8 == 1)
                {
                    ExtraLength = ExtraLength + offset;
                }
                if (Settings.Cb9 == 1)
                {
                    ExtraLength = ExtraLength - offset;
                }
                return;
            }
            else if (Settings.CoverThicknessB.HasValue)
            {
                ExtraLength = Settings.CoverThicknessB.Value;
                // The offset is added here for Cb8 = 0 and in the next block for Cb8 = 1, so with
                // either value it is counted once.
                if (Settings.Cb8 == 0)
                {
                    ExtraLength = ExtraLength + offset;
                }
                if (Settings.Cb8 == 1)
                {
                    // With cover B and Cb8 set to 1, both the bar's diameter and the largest one are
                    // added. For example, cover 40, diameters 12 and 16 give 68, before Cb9 is
                    // applied.
                    ExtraLength = ExtraLength + segmentBarDiameter;
                    ExtraLength = ExtraLength + offset;
                }
                if (Settings.Cb9 == 1)
                {
                    ExtraLength = ExtraLength - offset;
                }
                return;
            }
            else
            {
                // Cover C always adds the bar's diameter and the offset. It then adds a second
                // offset for Cb8 = 1 and takes one off for Cb9 = 1: cover 40, diameter 12, offset
                // 16, Cb8 = 1, Cb9 = 0 gives 84.
                ExtraLength = Settings.CoverThicknessC.Value;
                ExtraLength = ExtraLength + segmentBarDiameter;
                ExtraLength = ExtraLength + offset;
                if (Settings.Cb8 == 1)
                {
                    ExtraLength = ExtraLength + offset;
                }
                if (Settings.Cb9 == 1)
                {
                    ExtraLength = ExtraLength - offset;
                }
                return;
            }
        }
        // Start, End, None and any unrecognised side reach this branch.
        double barDiameter;
        barDiameter = GetBarDiameter();
        double verticalDiameter;
        verticalDiameter = 0.0;
        if (Settings.ShowOptionD == true)
        {
            // && binds tighter than ||, so None always qualifies when option D is shown. Start
            // needs Cb6VerticalStart and End needs Cb7VerticalEnd to be non-zero. Top and Bottom
            // never reach here, and other sides never qualify.
            if (Rule.StartSide == LineSegmentPair.SideKind.Start &&
                Settings.Cb6VerticalStart != 0 ||
                (Rule.StartSide == LineSegmentPair.SideKind.None ||
                Rule.StartSide == LineSegmentPair.SideKind.End &&
                Settings.Cb7VerticalEnd != 0))
            {
                // Stays 0 unless the test above passes, and in that case every later addition or
                // subtraction of verticalDiameter leaves the value unchanged.
                verticalDiameter = Settings.GetDiameter(Settings.VerticalRebarSpec.MaxDiameter.ToString(System.Globalization.CultureInfo.InvariantCulture), Settings.VerticalGrade);
            }
        }
        if (Settings.Cb10 == 0)
        {
            BaseLength = Settings.FrontOffset.GetValueOrDefault(Settings.ApplyDefaultOffset(barDiameter));
        }
        else
        {
            // Here the default offset is worked out from the vertical bar size rather than the
            // bar's diameter, and then the diameter is added.
            BaseLength = Settings.FrontOffset.GetValueOrDefault(Settings.ApplyDefaultOffset(Settings.VerticalRebarSpec.MaxDiameter));
            // verticalDiameter is the grade-converted size, while the default offset above took
            // the raw MaxDiameter.
            BaseLength = BaseLength + verticalDiameter;
        }

        // Mirrors BaseLength but is keyed by Cb8 and uses BackOffset.
        if (Settings.Cb8 == 0)
        {
            StartOffset = Settings.BackOffset.GetValueOrDefault(Settings.ApplyDefaultOffset(barDiameter));
        }
        else
        {
            StartOffset = Settings.BackOffset.GetValueOrDefault(Settings.ApplyDefaultOffset(Settings.VerticalRebarSpec.MaxDiameter));
            StartOffset = StartOffset + verticalDiameter;
        }
        if (Settings.CoverThicknessA.HasValue)
        {
            ExtraLength = Settings.CoverThicknessA.Value;
            // With cover A the vertical diameter is taken off for Cb8 = 1 and added back for Cb9 =
            // 1; for example cover 30, vertical 12, Cb8 = 1, Cb9 = 0 gives 18.
            if (Settings.Cb8 == 1)
            {
                ExtraLength = ExtraLength - verticalDiameter;
            }
            if (Settings.Cb9 == 1)
            {
                ExtraLength = ExtraLength + verticalDiameter;
            }
            return;
        }
        else if (Settings.CoverThicknessB.HasValue)
        {
            ExtraLength = Settings.CoverThicknessB.Value;
            // With cover B, a Cb8 value other than 0 or 1 adds nothing here, though the
            // StartOffset test above treats it as set.
            if (Settings.Cb8 == 0)
            {
                ExtraLength = ExtraLength + barDiameter;
            }
            if (Settings.Cb9 == 1)
            {
                ExtraLength = ExtraLength + verticalDiameter;
            }
            return;
        }
        else
        {
            // Only cover C falls through to the final Cb9 test, because A and B have already
            // returned: cover 40, bar 10, vertical 12, Cb8 = 0, Cb9 = 1 gives 40 + 10 + 12 + 12 =
            // 74.
            ExtraLength = Settings.CoverThicknessC.Value;
            if (Settings.Cb8 == 0)
            {
                ExtraLength = ExtraLength + barDiameter;
                ExtraLength = ExtraLength + verticalDiameter;
            }
            else
            {
                ExtraLength = ExtraLength + barDiameter;
            }
        }
        if (Settings.Cb9 == 1)
        {
            ExtraLength = ExtraLength + verticalDiameter;
        }
    }
    /// <summary>
    /// If the conversion throws, the raw bar size is used instead, so a size or grade that cannot
    /// be parsed never stops the calculation.
    /// </summary>
    private double GetBarDiameter()
    {
        double result;
        try
        {
            // Invariant culture keeps the decimal point fixed, so 12.5 is passed as "12.5"
            // whatever the machine's locale.
            result = Settings.GetDiameter(BarSize.ToString(System.Globalization.CultureInfo.InvariantCulture), Grade);
        }
        catch
        {
            result = BarSize;
        }
        return result;
    }
}
