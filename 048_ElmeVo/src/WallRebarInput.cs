/*
 * Turns the stored plugin attributes into wall reinforcement settings, and provides the length and
 * catalog lookups that rebar creation uses. The constructor copies the raw values and groups them
 * into spacing specs, window and wall settings, stirrup tables and five sorted rebar set entries.
 * It also tries to load a stirrup database from a file name built from fifteen parts. ApplyInputs
 * must run next: it resolves the picked part and three points, then ValidateInputs swaps default
 * markers for zeros, nulls or fallbacks, and LoadRebarItems fills the catalog list. GetDiameter,
 * GetBendRadius, FindRebarItem and CalculateStirrupLength all search that list.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

using Tekla.Structures;
using Tekla.Structures.Catalogs;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Plugins;

using pelnovel;

using ElmeVo;

internal class WallRebarInput
{
    /// <summary>
    /// Highest integer ToSpacingMode accepts as a SpacingMode value; larger or negative inputs fall
    /// back to the enum default.
    /// </summary>
    private const int LastSpacingMode = 5;

    /// <summary>
    /// Catalog usage string that IsUsableRebarItem compares against, so only catalog items with
    /// exactly this usage are kept.
    /// </summary>
    private static string rebarUsage = ResourceStrings.Get(47034);

    /// <summary>
    /// Stays null when the stored value is the plugin's default marker, so StirrupTable can tell
    /// "not given" apart from a real number.
    /// </summary>
    private double? stirrupTypeD;
    /// <summary>
    /// The four coefficients and two minimums below feed ComputeBarLength; their property setters
    /// replace default or out-of-range input with fixed fallbacks.
    /// </summary>
    private double coefficientX1;
    private double coefficientX2;
    private double coefficientX3;
    private double coefficientX4;
    private double minimumY1;
    private double minimumY2;

    /// <summary>
    /// Fixed offset that ApplyDefaultOffset returns when DefaultOffsetType is 0; ValidateInputs
    /// turns a default marker into 25.
    /// </summary>
    public double DefaultOffsetValue;
    /// <summary>
    /// Selector for ApplyDefaultOffset: 0 means use DefaultOffsetValue, and any other value passes
    /// the caller's value through unchanged.
    /// </summary>
    public int DefaultOffsetType;
    /// <summary>
    /// Added or used as-is by CalculateStirrupLength depending on DefaultOffsetFroType;
    /// ValidateInputs turns a default marker into 25.
    /// </summary>
    public double DefaultOffsetFroValue;
    /// <summary>
    /// Chooses one of five formulas (0 to 4) in CalculateStirrupLength; any other value makes that
    /// method return the diameter itself.
    /// </summary>
    public int DefaultOffsetFroType;
    /// <summary>
    /// Null when its constructor threw while reading the concatenated config file, so callers must
    /// check for null before use.
    /// </summary>
    public StirrupsHurksDatabase StirrupDatabase;
    public Solid ModelSolid;

    private Point firstPoint;
    private Point secondPoint;
    private Point thirdPoint;
    /// <summary>
    /// Input list last passed to ApplyInputs: element 0 holds the part identifier and elements 1 to
    /// 3 hold the picked points.
    /// </summary>
    private List<PluginBase.InputDefinition> inputs;
    /// <summary>
    /// Catalog items filtered by usage and grade; LoadRebarItems fills it at the end of
    /// ApplyInputs, and every size and grade lookup searches it in order, taking the first match.
    /// </summary>
    private List<RebarItem> rebarItems;

    private string horizontalGrade;
    private int mainCb1;
    private int aboveStartCb2;
    private int aboveEndCb3;
    private int belowStartCb4;
    private int belowEndCb5;
    private double? aboveStartDistance;
    private double? aboveEndDistance;
    private double? belowStartDistance;
    private double? belowEndDistance;
    private bool horizontalCreated;
    private RebarSpacing2.SpacingMode mainHorizMode;
    private RebarSpacing2.SpacingMode aboveHorizMode;
    private RebarSpacing2.SpacingMode belowHorizMode;
    private RebarSpacing aboveRebarSpec;
    private RebarSpacing mainRebarSpec;
    private RebarSpacing belowRebarSpec;
    private double? startOffset;
    private double? endOffset;
    private double? aboveStartOffset;
    private double? aboveEndOffset;
    private double? mainStartOffset;
    private double? mainEndOffset;
    private double? belowStartOffset;
    private double? belowEndOffset;
    private double? coverThicknessA;
    private double? coverThicknessB;
    private double? coverThicknessC;
    private double coverThicknessD;
    private double coverThicknessDH;
    private double? frontOffset;
    private double? backOffset;
    private double? verticalStartOffset;
    private double? verticalEndOffset;
    private int cb8;
    private int cb9;
    private int cb10;
    private int cb11Direction;
    private RebarWindowSettings horizontalWindow;
    private RebarWindowSettings horizontalWall;
    private string verticalGrade;
    private double? verticalExtraOffset;
    private RebarSpacing2.SpacingMode verticalCreateMode;
    private RebarSpacing verticalRebarSpec;
    private int cb6VerticalStart;
    private double? cb6StartDistance1;
    private double? cb6StartDistance2;
    private double? cb6StartDistance3;
    private int cb7VerticalEnd;
    private double? cb7EndDistance1;
    private double? cb7EndDistance2;
    private double? cb7EndDistance3;
    private RebarWindowSettings verticalWindow;
    private RebarWindowSettings verticalWall;
    private double extraBackOffset;
    private double extraFrontOffset;
    private StirrupTable stirrupSettings;
    private List<RebarSetEntry> rebarSets;
    private bool stirrup8Enabled;
    private int hook8Length;
    private bool groupsCreated;
    private bool windowStyle;
    private Part selectedPart;
    private Tekla.Structures.Model.Model modelInstance;
    private List<List<Point>> partFacePoints;
    private ElmeVoPlugin plugin;
    private bool isValid;
    private bool advancedOptionEnabled;
    private bool showHorizontal;
    private bool showVertical;
    private bool showWall;
    private bool showOptionA;
    private bool showOptionB;
    private bool showOptionC;
    private bool showOptionD;

    /// <summary>
    /// These wrappers have protected setters, so only this class or a subclass can change the
    /// settings after construction; ValidateInputs writes through them when it normalises defaults.
    /// </summary>
    public string HorizontalGrade { get { return horizontalGrade; } protected set { horizontalGrade = value; } }
    public int MainCb1 { get { return mainCb1; } protected set { mainCb1 = value; } }
    public int AboveStartCb2 { get { return aboveStartCb2; } protected set { aboveStartCb2 = value; } }
    public int AboveEndCb3 { get { return aboveEndCb3; } protected set { aboveEndCb3 = value; } }
    public int BelowStartCb4 { get { return belowStartCb4; } protected set { belowStartCb4 = value; } }
    public int BelowEndCb5 { get { return belowEndCb5; } protected set { belowEndCb5 = value; } }
    public double? AboveStartDistance { get { return aboveStartDistance; } protected set { aboveStartDistance = value; } }
    public double? AboveEndDistance { get { return aboveEndDistance; } protected set { aboveEndDistance = value; } }
    public double? BelowStartDistance { get { return belowStartDistance; } protected set { belowStartDistance = value; } }
    public double? BelowEndDistance { get { return belowEndDistance; } protected set { belowEndDistance = value; } }
    public bool HorizontalCreated { get { return horizontalCreated; } protected set { horizontalCreated = value; } }
    public RebarSpacing2.SpacingMode MainHorizMode { get { return mainHorizMode; } protected set { mainHorizMode = value; } }
    public RebarSpacing2.SpacingMode AboveHorizMode { get { return aboveHorizMode; } protected set { aboveHorizMode = value; } }
    public RebarSpacing2.SpacingMode BelowHorizMode { get { return belowHorizMode; } protected set { belowHorizMode = value; } }
    public RebarSpacing AboveRebarSpec { get { return aboveRebarSpec; } protected set { aboveRebarSpec = value; } }
    public RebarSpacing MainRebarSpec { get { return mainRebarSpec; } protected set { mainRebarSpec = value; } }
    public RebarSpacing BelowRebarSpec { get { return belowRebarSpec; } protected set { belowRebarSpec = value; } }
    public double? StartOffset { get { return startOffset; } protected set { startOffset = value; } }
    public double? EndOffset { get { return endOffset; } protected set { endOffset = value; } }
    public double? AboveStartOffset { get { return aboveStartOffset; } protected set { aboveStartOffset = value; } }
    public double? AboveEndOffset { get { return aboveEndOffset; } protected set { aboveEndOffset = value; } }
    public double? MainStartOffset { get { return mainStartOffset; } protected set { mainStartOffset = value; } }
    public double? MainEndOffset { get { return mainEndOffset; } protected set { mainEndOffset = value; } }
    public double? BelowStartOffset { get { return belowStartOffset; } protected set { belowStartOffset = value; } }
    public double? BelowEndOffset { get { return belowEndOffset; } protected set { belowEndOffset = value; } }
    public double? CoverThicknessA { get { return coverThicknessA; } protected set { coverThicknessA = value; } }
    public double? CoverThicknessB { get { return coverThicknessB; } protected set { coverThicknessB = value; } }
    public double? CoverThicknessC { get { return coverThicknessC; } protected set { coverThicknessC = value; } }
    public double CoverThicknessD { get { return coverThicknessD; } protected set { coverThicknessD = value; } }
    public double CoverThicknessDH { get { return coverThicknessDH; } protected set { coverThicknessDH = value; } }
    public double? FrontOffset { get { return frontOffset; } protected set { frontOffset = value; } }
    public double? BackOffset { get { return backOffset; } protected set { backOffset = value; } }
    public double? VerticalStartOffset { get { return verticalStartOffset; } protected set { verticalStartOffset = value; } }
    public double? VerticalEndOffset { get { return verticalEndOffset; } protected set { verticalEndOffset = value; } }
    public int Cb8 { get { return cb8; } protected set { cb8 = value; } }
    public int Cb9 { get { return cb9; } protected set { cb9 = value; } }
    public int Cb10 { get { return cb10; } protected set { cb10 = value; } }
    public int Cb11Direction { get { return cb11Direction; } protected set { cb11Direction = value; } }
    public RebarWindowSettings HorizontalWindow { get { return horizontalWindow; } protected set { horizontalWindow = value; } }
    public RebarWindowSettings HorizontalWall { get { return horizontalWall; } protected set { horizontalWall = value; } }
    public string VerticalGrade { get { return verticalGrade; } protected set { verticalGrade = value; } }
    public double? VerticalExtraOffset { get { return verticalExtraOffset; } protected set { verticalExtraOffset = value; } }
    public RebarSpacing2.SpacingMode VerticalCreateMode { get { return verticalCreateMode; } protected set { verticalCreateMode = value; } }
    public RebarSpacing VerticalRebarSpec { get { return verticalRebarSpec; } protected set { verticalRebarSpec = value; } }
    public int Cb6VerticalStart { get { return cb6VerticalStart; } protected set { cb6VerticalStart = value; } }
    public double? Cb6StartDistance1 { get { return cb6StartDistance1; } protected set { cb6StartDistance1 = value; } }
    public double? Cb6StartDistance2 { get { return cb6StartDistance2; } protected set { cb6StartDistance2 = value; } }
    public double? Cb6StartDistance3 { get { return cb6StartDistance3; } protected set { cb6StartDistance3 = value; } }
    public int Cb7VerticalEnd { get { return cb7VerticalEnd; } protected set { cb7VerticalEnd = value; } }
    public double? Cb7EndDistance1 { get { return cb7EndDistance1; } protected set { cb7EndDistance1 = value; } }
    public double? Cb7EndDistance2 { get { return cb7EndDistance2; } protected set { cb7EndDistance2 = value; } }
    public double? Cb7EndDistance3 { get { return cb7EndDistance3; } protected set { cb7EndDistance3 = value; } }
    public RebarWindowSettings VerticalWindow { get { return verticalWindow; } protected set { verticalWindow = value; } }
    public RebarWindowSettings VerticalWall { get { return verticalWall; } protected set { verticalWall = value; } }
    public double ExtraBackOffset { get { return extraBackOffset; } protected set { extraBackOffset = value; } }
    public double ExtraFrontOffset { get { return extraFrontOffset; } protected set { extraFrontOffset = value; } }
    public StirrupTable StirrupSettings { get { return stirrupSettings; } protected set { stirrupSettings = value; } }
    public List<RebarSetEntry> RebarSets { get { return rebarSets; } protected set { rebarSets = value; } }
    public bool Stirrup8Enabled { get { return stirrup8Enabled; } protected set { stirrup8Enabled = value; } }
    public int Hook8Length { get { return hook8Length; } protected set { hook8Length = value; } }

    /// <summary>
    /// Multiplier in ComputeBarLength's numerator; a default marker or a negative value becomes 40,
    /// which makes the formula reduce to 40 times the diameter when the other coefficients also
    /// fall back.
    /// </summary>
    public double CoefficientX1
    {
        get { return coefficientX1; }
        protected set
        {
            if (Plugin.IsDefaultValue(value) || Compare.LT(value, 0d))
            {
                coefficientX1 = 40d;
                return;
            }
            coefficientX1 = value;
        }
    }

    /// <summary>
    /// Constant term of the ComputeBarLength denominator; a default marker or a negative value
    /// becomes 1, while an explicit 0 is kept.
    /// </summary>
    public double CoefficientX2
    {
        get { return coefficientX2; }
        protected set
        {
            if (Plugin.IsDefaultValue(value) || Compare.LT(value, 0d))
            {
                coefficientX2 = 1d;
                return;
            }
            coefficientX2 = value;
        }
    }

    /// <summary>
    /// Per-diameter term of the ComputeBarLength denominator; a default marker or a negative value
    /// becomes 0, which leaves the denominator equal to CoefficientX2.
    /// </summary>
    public double CoefficientX3
    {
        get { return coefficientX3; }
        protected set
        {
            if (Plugin.IsDefaultValue(value) || Compare.LT(value, 0d))
            {
                coefficientX3 = 0d;
                return;
            }
            coefficientX3 = value;
        }
    }

    /// <summary>
    /// Constant added to the ComputeBarLength result; only the default marker is replaced (with 0),
    /// so negative values are accepted and shorten the length before the minimums apply.
    /// </summary>
    public double CoefficientX4
    {
        get { return coefficientX4; }
        protected set
        {
            if (Plugin.IsDefaultValue(value))
            {
                coefficientX4 = 0d;
                return;
            }
            coefficientX4 = value;
        }
    }

    /// <summary>
    /// First lower bound applied to every ComputeBarLength result; a default marker or a negative
    /// value becomes 150.
    /// </summary>
    public double MinimumY1
    {
        get { return minimumY1; }
        protected set
        {
            if (Plugin.IsDefaultValue(value) || Compare.LT(value, 0d))
            {
                minimumY1 = 150d;
                return;
            }
            minimumY1 = value;
        }
    }

    /// <summary>
    /// Second lower bound on ComputeBarLength; a default marker or anything under 1 becomes 10, so
    /// with the other fallbacks MinimumY1 is normally the bound that takes effect.
    /// </summary>
    public double MinimumY2
    {
        get { return minimumY2; }
        protected set
        {
            if (Plugin.IsDefaultValue(value) || Compare.LT(value, 1d))
            {
                minimumY2 = 10d;
                return;
            }
            minimumY2 = value;
        }
    }

    public bool GroupsCreated { get { return groupsCreated; } protected set { groupsCreated = value; } }
    public bool WindowStyle { get { return windowStyle; } protected set { windowStyle = value; } }
    /// <summary>
    /// Assigned by ApplyInputs from the model; it stays null until then, or when the identifier
    /// does not select a Part.
    /// </summary>
    public Part SelectedPart { get { return selectedPart; } set { selectedPart = value; } }
    public Tekla.Structures.Model.Model ModelInstance { get { return modelInstance; } protected set { modelInstance = value; } }
    /// <summary>
    /// Each point setter passes the value through RebarGeometry.RoundPoint with argument 4 before
    /// storing it, so stored points never hold the raw picked coordinates.
    /// </summary>
    public Point FirstPoint { get { return firstPoint; } set { firstPoint = RebarGeometry.RoundPoint(value, 4); } }
    public Point SecondPoint { get { return secondPoint; } set { secondPoint = RebarGeometry.RoundPoint(value, 4); } }
    public Point ThirdPoint { get { return thirdPoint; } set { thirdPoint = RebarGeometry.RoundPoint(value, 4); } }
    /// <summary>
    /// Face points of the selected part including cuts, set only when ApplyInputs accepts the part
    /// and all three points.
    /// </summary>
    public List<List<Point>> PartFacePoints { get { return partFacePoints; } protected set { partFacePoints = value; } }
    public ElmeVoPlugin Plugin { get { return plugin; } protected set { plugin = value; } }
    public bool IsValid { get { return isValid; } protected set { isValid = value; } }
    public bool AdvancedOptionEnabled { get { return advancedOptionEnabled; } protected set { advancedOptionEnabled = value; } }
    public bool ShowHorizontal { get { return showHorizontal; } protected set { showHorizontal = value; } }
    public bool ShowVertical { get { return showVertical; } protected set { showVertical = value; } }
    public bool ShowWall { get { return showWall; } protected set { showWall = value; } }
    public bool ShowOptionA { get { return showOptionA; } set { showOptionA = value; } }
    public bool ShowOptionB { get { return showOptionB; } set { showOptionB = value; } }
    public bool ShowOptionC { get { return showOptionC; } set { showOptionC = value; } }
    public bool ShowOptionD { get { return showOptionD; } set { showOptionD = value; } }

    /// <summary>
    /// Copies every stored attribute into typed settings without checking them; default markers
    /// stay in place until ApplyInputs calls ValidateInputs.
    /// </summary>
    public WallRebarInput(ElmeVoPlugin plugin, PluginData data)
    {
        Plugin = plugin;
        ShowHorizontal = true;
        ShowVertical = true;
        ShowWall = true;

        string advancedOption = "";
        // Reads a Tekla advanced option into the local string; AdvancedOptionEnabled then makes
        // GetDiameter return nominal rather than actual diameters.
        TeklaStructuresSettings.GetAdvancedOption(ResourceStrings.Get(47076), ref advancedOption);
        // The option value is upper-cased before the comparison, so the match ignores the letter
        // case of the setting.
        AdvancedOptionEnabled = advancedOption.ToUpper() == ResourceStrings.Get(47041);

        HorizontalGrade = data.GradeHorizontal;
        MainCb1 = data.CB1Main;
        AboveStartCb2 = data.CB2AboveStart;
        AboveEndCb3 = data.CB3AboveEnd;
        BelowStartCb4 = data.CB4BelowStart;
        BelowEndCb5 = data.CB5BelowEnd;
        Cb8 = data.CB8;
        Cb9 = data.CB9;
        Cb10 = data.CB10;
        AboveStartDistance = data.CB2AboveDistance2;
        AboveEndDistance = data.CB3AboveDistance2;
        BelowStartDistance = data.CB4BelowDistance2;
        BelowEndDistance = data.CB5BelowDistance2;
        // Any non-zero stored value enables horizontal creation, not just 1.
        HorizontalCreated = data.CreateHorizontal != 0;

        // Stored integers pass through ToSpacingMode, so an out-of-range value becomes the default
        // mode instead of an undefined enum value.
        MainHorizMode = ToSpacingMode(data.CreateMainHoriz);
        AboveHorizMode = ToSpacingMode(data.CreateAboveHoriz);
        BelowHorizMode = ToSpacingMode(data.CreateBelowHoriz);

        StartOffset = data.StartOffset;
        EndOffset = data.EndOffset;
        // Each RebarSpacing takes its types, diameters and spacings in the order top, rest,
        // bottom, with three rest spacings followed by the bottom spacing and one more spacing
        // value.
        MainRebarSpec = new RebarSpacing(data.TopMainType, data.RestMainType, data.BotMainType, data.TopMainDia, data.RestMainDia, data.BotMainDia, data.TopMainSpa, data.RestMainSpaI, data.RestMainSpaD, data.RestMainSpaL, data.BotMainSpa, data.MetMainSpa);
        AboveRebarSpec = new RebarSpacing(data.TopAbovType, data.RestAbovType, data.BotAbovType, data.TopAbovDia, data.RestAbovDia, data.BotAbovDia, data.TopAbovSpa, data.RestAbovSpaI, data.RestAbovSpaD, data.RestAbovSpaL, data.BotAbovSpa, data.MetAbovSpa);
        BelowRebarSpec = new RebarSpacing(data.TopBelowType, data.RestBelowType, data.BotBelowType, data.TopBelowDia, data.RestBelowDia, data.BotBelowDia, data.TopBelowSpa, data.RestBelowSpaI, data.RestBelowSpaD, data.RestBelowSpaL, data.BotBelowSpa, data.MetBelowSpa);
        AboveStartOffset = data.AboveStartOffset;
        AboveEndOffset = data.AboveEndOffset;
        MainStartOffset = data.MainStartOffset;
        MainEndOffset = data.MainEndOffset;
        BelowStartOffset = data.BelowStartOffset;
        BelowEndOffset = data.BelowEndOffset;
        FrontOffset = data.FrontOffset;
        BackOffset = data.BackOffset;
        CoverThicknessA = data.CoverThicknesA;
        CoverThicknessB = data.CoverThicknesB;
        CoverThicknessC = data.CoverThicknesC;
        CoverThicknessD = data.CoverThicknesD;
        CoverThicknessDH = data.CoverThicknesDH;
        VerticalStartOffset = data.StartOffsetVer;
        VerticalEndOffset = data.EndOffsetVer;
        Cb11Direction = data.CB11Direction;

        HorizontalWindow = new RebarWindowSettings();
        // The window flag is inverted: a stored 0 activates the horizontal window settings and any
        // other value deactivates them.
        HorizontalWindow.Active = data.WindowHorizontal == 0;
        HorizontalWindow.Above.Count = data.CountAbove;
        HorizontalWindow.Above.End = data.WindowEndAboveH;
        HorizontalWindow.Above.Start = data.WindowStartAboveH;
        HorizontalWindow.Main.End = data.WindowEndMainH;
        HorizontalWindow.Main.Start = data.WindowStartMainH;
        HorizontalWindow.Below.Count = data.CountBelow;
        HorizontalWindow.Below.End = data.WindowEndBelowH;
        HorizontalWindow.Below.Start = data.WindowStartBelowH;

        // The wall settings are always active and only their Above and Below parts are filled;
        // Main keeps whatever RebarWindowSettings starts with.
        HorizontalWall = new RebarWindowSettings();
        HorizontalWall.Active = true;
        HorizontalWall.Above.Count = data.CountTopH;
        HorizontalWall.Above.End = data.WallEndAboveH;
        HorizontalWall.Above.Start = data.WallStartAboveH;
        HorizontalWall.Below.Count = data.CountBottomH;
        HorizontalWall.Below.End = data.WallEndBelowH;
        HorizontalWall.Below.Start = data.WallStartBelowH;

        VerticalGrade = data.GradeVertical;
        VerticalCreateMode = ToSpacingMode(data.CreateVertical);
        Cb6VerticalStart = data.CB6VerticalStart;
        Cb6StartDistance1 = data.CB6StartDistance1;
        Cb6StartDistance2 = data.CB6StartDistance2;
        Cb6StartDistance3 = data.CB6StartDistance3;
        Cb7VerticalEnd = data.CB7VerticalEnd;
        Cb7EndDistance1 = data.CB7EndDistance1;
        Cb7EndDistance2 = data.CB7EndDistance2;
        Cb7EndDistance3 = data.CB7EndDistance3;
        VerticalRebarSpec = new RebarSpacing(data.TopVertType, data.RestVertType, data.BotVertType, data.TopVertDia, data.RestVertDia, data.BotVertDia, data.TopVertSpa, data.RestVertSpaI, data.RestVertSpaD, data.RestVertSpaL, data.BotVertSpa, data.MetVertSpa);

        VerticalWindow = new RebarWindowSettings();
        // Same inverted flag as the horizontal window: 0 means active.
        VerticalWindow.Active = data.WindowVertical == 0;
        VerticalWindow.Above.Count = data.CountAboveV;
        VerticalWindow.Above.End = data.WindowEndAboveV;
        VerticalWindow.Above.Start = data.WindowStartAboveV;
        VerticalWindow.Main.End = data.WindowEndMainV;
        VerticalWindow.Main.Start = data.WindowStartMainV;
        VerticalWindow.Below.Count = data.CountBelowV;
        VerticalWindow.Below.End = data.WindowEndBelowV;
        VerticalWindow.Below.Start = data.WindowStartBelowV;

        VerticalWall = new RebarWindowSettings();
        VerticalWall.Active = true;
        VerticalWall.Above.Count = data.CountTopV;
        VerticalWall.Above.End = data.WallEndAboveV;
        VerticalWall.Above.Start = data.WallStartAboveV;
        VerticalWall.Below.Count = data.CountBottomV;
        VerticalWall.Below.End = data.WallEndBelowV;
        VerticalWall.Below.Start = data.WallStartBelowV;

        // Goes through the validating setters, so defaults and negative values are already
        // replaced here rather than in ValidateInputs.
        CoefficientX1 = data.X1;
        CoefficientX2 = data.X2;
        CoefficientX3 = data.X3;
        CoefficientX4 = data.X4;
        MinimumY1 = data.Y1;
        MinimumY2 = data.Y2;
        DefaultOffsetValue = data.DefOffsetValue;
        DefaultOffsetType = data.DefOffsetType;
        DefaultOffsetFroValue = data.DefOffsetFroValue;
        DefaultOffsetFroType = data.DefOffsetFroType;
        // Only a stored value of exactly 1 enables groups or window style; 0, 2 or a default
        // marker all disable them.
        GroupsCreated = data.CreateGroups == 1;
        WindowStyle = data.CreateWinStyle == 1;

        // The database file name is stored across fifteen attributes and joined with no separator;
        // a null part adds nothing to the joined string.
        string[] configFileParts = new string[15];
        configFileParts[0] = data.userConfigFile1;
        configFileParts[1] = data.userConfigFile2;
        configFileParts[2] = data.userConfigFile3;
        configFileParts[3] = data.userConfigFile4;
        configFileParts[4] = data.userConfigFile5;
        configFileParts[5] = data.userConfigFile6;
        configFileParts[6] = data.userConfigFile7;
        configFileParts[7] = data.userConfigFile8;
        configFileParts[8] = data.userConfigFile9;
        configFileParts[9] = data.userConfigFile10;
        configFileParts[10] = data.userConfigFile11;
        configFileParts[11] = data.userConfigFile12;
        configFileParts[12] = data.userConfigFile13;
        configFileParts[13] = data.userConfigFile14;
        configFileParts[14] = data.userConfigFile15;
        string configFileName = string.Concat(configFileParts);
        // Any exception from the database constructor is swallowed, leaving StirrupDatabase null
        // so the rest of the input still loads.
        try
        {
            StirrupDatabase = new StirrupsHurksDatabase(configFileName);
        }
        catch
        {
            StirrupDatabase = null;
        }

        stirrupTypeD = data.StirrupTypeD;
        ExtraBackOffset = data.ExtraBackOffset;
        ExtraFrontOffset = data.ExtraFrontOffset;

        // Each table starts from StirrupTable.CreateDiameterTable and is then filled for the
        // diameters 6, 8, 10, 12, 14, 16, 20, 25, 32 and 40; the indexer overwrites or adds each
        // key.
        Dictionary<double, double> stirrupTypeA = StirrupTable.CreateDiameterTable();
        stirrupTypeA[6d] = data.StirrupTypeA06;
        stirrupTypeA[8d] = data.StirrupTypeA08;
        stirrupTypeA[10d] = data.StirrupTypeA10;
        stirrupTypeA[12d] = data.StirrupTypeA12;
        stirrupTypeA[14d] = data.StirrupTypeA14;
        stirrupTypeA[16d] = data.StirrupTypeA16;
        stirrupTypeA[20d] = data.StirrupTypeA20;
        stirrupTypeA[25d] = data.StirrupTypeA25;
        stirrupTypeA[32d] = data.StirrupTypeA32;
        stirrupTypeA[40d] = data.StirrupTypeA40;

        Dictionary<double, double> stirrupTypeB = StirrupTable.CreateDiameterTable();
        stirrupTypeB[6d] = data.StirrupTypeB06;
        stirrupTypeB[8d] = data.StirrupTypeB08;
        stirrupTypeB[10d] = data.StirrupTypeB10;
        stirrupTypeB[12d] = data.StirrupTypeB12;
        stirrupTypeB[14d] = data.StirrupTypeB14;
        stirrupTypeB[16d] = data.StirrupTypeB16;
        stirrupTypeB[20d] = data.StirrupTypeB20;
        stirrupTypeB[25d] = data.StirrupTypeB25;
        stirrupTypeB[32d] = data.StirrupTypeB32;
        stirrupTypeB[40d] = data.StirrupTypeB40;

        Dictionary<double, double> stirrupTypeC = StirrupTable.CreateDiameterTable();
        stirrupTypeC[6d] = data.StirrupTypeC06;
        stirrupTypeC[8d] = data.StirrupTypeC08;
        stirrupTypeC[10d] = data.StirrupTypeC10;
        stirrupTypeC[12d] = data.StirrupTypeC12;
        stirrupTypeC[14d] = data.StirrupTypeC14;
        stirrupTypeC[16d] = data.StirrupTypeC16;
        stirrupTypeC[20d] = data.StirrupTypeC20;
        stirrupTypeC[25d] = data.StirrupTypeC25;
        stirrupTypeC[32d] = data.StirrupTypeC32;
        stirrupTypeC[40d] = data.StirrupTypeC40;

        Dictionary<double, double> bendingRadii = StirrupTable.CreateDiameterTable();
        bendingRadii[6d] = data.BendingRadius06;
        bendingRadii[8d] = data.BendingRadius08;
        bendingRadii[10d] = data.BendingRadius10;
        bendingRadii[12d] = data.BendingRadius12;
        bendingRadii[14d] = data.BendingRadius14;
        bendingRadii[16d] = data.BendingRadius16;
        bendingRadii[20d] = data.BendingRadius20;
        bendingRadii[25d] = data.BendingRadius25;
        bendingRadii[32d] = data.BendingRadius32;
        bendingRadii[40d] = data.BendingRadius40;

        // A null value is first mapped to Constants.DEF, so both a missing value and the default
        // marker end up as null before StirrupTable receives it.
        if (Plugin.IsDefaultValue(stirrupTypeD.GetValueOrDefault(Constants.DEF)))
            stirrupTypeD = null;
        StirrupSettings = new StirrupTable(stirrupTypeA, stirrupTypeB, stirrupTypeC, stirrupTypeD, bendingRadii);

        // Five rebar set entries with indexes 1 to 5 are built from numbered attributes; Unfold is
        // assigned only for entries 1 and 4, so the others keep RebarSetEntry's initial value.
        RebarSets = new List<RebarSetEntry>();
        RebarSetEntry entry = new RebarSetEntry();
        entry.Index = 1;
        entry.ClassHorizontal = data.classHor1;
        entry.ClassVertical = data.classVert1;
        entry.Name = data.name1;
        entry.Comment = data.comment1;
        entry.Prefix = data.prexif1;
        entry.StartNumber = data.startNr1;
        entry.Unfold = data.Unfold1 == 1;
        RebarSets.Add(entry);

        entry = new RebarSetEntry();
        entry.Index = 2;
        entry.ClassHorizontal = data.classHor2;
        entry.ClassVertical = data.classVert2;
        entry.Name = data.name2;
        entry.Comment = data.comment2;
        entry.Prefix = data.prexif2;
        entry.StartNumber = data.startNr2;
        RebarSets.Add(entry);

        entry = new RebarSetEntry();
        entry.Index = 3;
        entry.ClassHorizontal = data.classHor3;
        entry.ClassVertical = data.classVert3;
        entry.Name = data.name3;
        entry.Comment = data.comment3;
        entry.Prefix = data.prexif3;
        entry.StartNumber = data.startNr3;
        RebarSets.Add(entry);

        entry = new RebarSetEntry();
        entry.Index = 4;
        entry.ClassHorizontal = data.classHor4;
        entry.ClassVertical = data.classVert4;
        entry.Name = data.name4;
        entry.Comment = data.comment4;
        entry.Prefix = data.prexif4;
        entry.StartNumber = data.startNr4;
        entry.Unfold = data.Unfold == 1;
        RebarSets.Add(entry);

        entry = new RebarSetEntry();
        entry.Index = 5;
        entry.ClassHorizontal = data.classHor5;
        entry.ClassVertical = data.classVert5;
        entry.Name = data.name5;
        entry.Comment = data.comment5;
        entry.Prefix = data.prexif5;
        entry.StartNumber = data.startNr5;
        RebarSets.Add(entry);
        // Sorting uses RebarSetEntry's own comparison, so the list order afterwards follows that
        // comparison rather than the Index values set above.
        RebarSets.Sort();

        // Inverted flag: stirrup type 8 is enabled for any stored value other than 1.
        Stirrup8Enabled = data.stirrupType8 != 1;
        Hook8Length = data.hookLengthT8;
        ModelInstance = new Tekla.Structures.Model.Model();
        // Stays false until ApplyInputs succeeds; the three points are cleared through their
        // backing fields, so the rounding setters are not involved.
        IsValid = false;
        firstPoint = null;
        secondPoint = null;
        thirdPoint = null;
        PartFacePoints = null;
    }

    /// <summary>
    /// With DefaultOffsetType 0 and DefaultOffsetValue 25, an input of 30 returns 25; with any
    /// other type, 30 returns 30.
    /// </summary>
    public double ApplyDefaultOffset(double value)
    {
        double result = value;
        if (DefaultOffsetType == 0)
            result = DefaultOffsetValue;
        return result;
    }

    /// <summary>
    /// Evaluates X1*d/(X2+X3*d)+X4 and then raises the result to both minimums. With the fallback
    /// coefficients (40, 1, 0, 0) and d = 12 this gives 480, which passes both floors; with d = 3
    /// it gives 120, which MinimumY1 = 150 lifts to 150.
    /// </summary>
    public double ComputeBarLength(double diameter)
    {
        double length = 40d * diameter;
        try
        {
            try
            {
                // Double division does not throw, so a zero denominator (X2 = 0 and X3 = 0) yields
                // infinity or NaN, which the next check turns back into 40 times the diameter.
                length = CoefficientX1 * diameter / (CoefficientX2 + CoefficientX3 * diameter) + CoefficientX4;
                if (double.IsInfinity(length) || double.IsNaN(length))
                    length = 40d * diameter;
            }
            catch
            {
                length = 40d * diameter;
            }
        }
        finally
        {
            // Placed in finally, so the two floors apply on every path, including the fallback
            // paths.
            length = Math.Max(length, MinimumY1);
            length = Math.Max(length, MinimumY2);
        }
        return length;
    }

    /// <summary>
    /// Three bands by diameter: below 12 gives 2d (10 gives 20); 12 to 20 inclusive gives 2.5d
    /// rounded up (14 gives 35, 12 gives 30); above 20 gives 3.5d rounded up (25 gives 88).
    /// </summary>
    public double CalculateHookLength(double diameter)
    {
        if (Compare.LT(diameter, 12d))
            return 2d * diameter;
        if (Compare.LE(diameter, 20d))
            return Math.Ceiling(2.5 * diameter);
        return Math.Ceiling(3.5 * diameter);
    }

    /// <summary>
    /// The diameter is turned into an invariant-culture string (12 becomes "12", 12.5 becomes
    /// "12.5") so it can match catalog sizes. Type 0 returns the fixed offset. Types 1 to 4 build
    /// on the catalog diameter. Any other type returns the input diameter.
    /// </summary>
    public double CalculateStirrupLength(double diameter, string grade)
    {
        double result = diameter;
        string size = diameter.ToString(CultureInfo.InvariantCulture);
        switch (DefaultOffsetFroType)
        {
            case 0:
                result = DefaultOffsetFroValue;
                break;
            case 1:
                result = GetDiameter(size, grade);
                break;
            case 2:
                result = GetDiameter(size, grade) + DefaultOffsetFroValue;
                break;
            case 3:
                result = GetDiameter(size, grade) + GetBendRadius(size, grade) + DefaultOffsetFroValue;
                break;
            case 4:
                // Swaps the input diameter for 1.33 times it on top of the catalog diameter.
                // Example: input 12, catalog diameter 12, bend radius 48 and offset 25 give 12 -
                // 12 + 15.96 + 48 + 25 = 100.96.
                result = GetDiameter(size, grade) - diameter + 1.33 * diameter + GetBendRadius(size, grade) + DefaultOffsetFroValue;
                break;
        }
        return result;
    }

    /// <summary>
    /// Falls back to the parsed size for both diameters when no catalog item matches size and
    /// grade. The size must be an invariant-culture number, or double.Parse throws.
    /// </summary>
    public double GetDiameter(string size, string grade)
    {
        double actualDiameter = double.Parse(size, CultureInfo.InvariantCulture);
        double nominalDiameter = actualDiameter;
        foreach (RebarItem item in rebarItems)
        {
            if (size == item.Size && grade == item.Grade)
            {
                actualDiameter = item.ActualDiameter;
                nominalDiameter = item.NominalDiameter;
                break;
            }
        }
        // AdvancedOptionEnabled, read in the constructor, decides whether the nominal or the
        // actual catalog diameter is returned.
        if (AdvancedOptionEnabled)
            return nominalDiameter;
        return actualDiameter;
    }

    /// <summary>
    /// Returns the bend radius of the first catalog item matching size and grade exactly, or 10
    /// when none matches.
    /// </summary>
    public double GetBendRadius(string size, string grade)
    {
        double radius = 10d;
        foreach (RebarItem item in rebarItems)
        {
            if (size == item.Size && grade == item.Grade)
            {
                radius = item.BendRadius;
                break;
            }
        }
        return radius;
    }

    /// <summary>
    /// Formats the diameter the same way as CalculateStirrupLength, so the lookup keys agree;
    /// returns null when no item with that size and grade was loaded.
    /// </summary>
    public RebarItem FindRebarItem(double diameter, string grade)
    {
        string size = diameter.ToString(CultureInfo.InvariantCulture);
        foreach (RebarItem item in rebarItems)
        {
            if (size == item.Size && grade == item.Grade)
                return item;
        }
        return null;
    }

    /// <summary>
    /// IsValid starts true and is cleared on any failed check. A null or empty list still runs
    /// validation and catalog loading, while a bad part or missing point returns early and skips
    /// both.
    /// </summary>
    public void ApplyInputs(List<PluginBase.InputDefinition> input)
    {
        inputs = input;
        IsValid = true;
        if (inputs == null || inputs.Count == 0)
        {
            IsValid = false;
        }
        else
        {
            // Expects the part identifier first and the three picked points at positions 1 to 3;
            // an element of another type becomes null through the as casts.
            Identifier partId = input[0].GetInput() as Identifier;
            SelectedPart = ModelInstance.SelectModelObject(partId) as Part;
            FirstPoint = input[1].GetInput() as Point;
            SecondPoint = input[2].GetInput() as Point;
            ThirdPoint = input[3].GetInput() as Point;
            // The check compares exact runtime types, so only Beam and ContourPlate instances pass
            // and derived part types are rejected. The && operators bind before ||, so a null part
            // fails first.
            if (SelectedPart == null || SelectedPart.GetType() != typeof(Beam) && SelectedPart.GetType() != typeof(ContourPlate))
            {
                IsValid = false;
                return;
            }
            if (FirstPoint == null || SecondPoint == null || ThirdPoint == null)
            {
                IsValid = false;
                return;
            }
            // Face points are gathered only after the part and all three points have passed, so
            // PartFacePoints is never built for a rejected selection.
            PartFacePoints = Intersect.GetPartFacesPointsWithCuts(SelectedPart);
        }
        // Validation runs before loading because LoadRebarItems filters by HorizontalGrade and
        // VerticalGrade, which ValidateInputs may replace when they are empty.
        ValidateInputs();
        LoadRebarItems();
    }

    /// <summary>
    /// Replaces default markers with usable values: integer selectors become 0, optional distances
    /// and offsets become null, and empty grades get a resource fallback. The nested settings
    /// objects then validate themselves.
    /// </summary>
    private void ValidateInputs()
    {
        // The &= operator does not short-circuit, so all four spacing specs run Validate even
        // after one has failed, and any failure leaves IsValid false.
        IsValid &= MainRebarSpec.Validate(Plugin);
        IsValid &= AboveRebarSpec.Validate(Plugin);
        IsValid &= BelowRebarSpec.Validate(Plugin);
        IsValid &= VerticalRebarSpec.Validate(Plugin);

        if (Plugin.IsDefaultValue(MainCb1))
            MainCb1 = 0;
        if (Plugin.IsDefaultValue(AboveStartCb2))
            AboveStartCb2 = 0;
        if (Plugin.IsDefaultValue(AboveEndCb3))
            AboveEndCb3 = 0;
        if (Plugin.IsDefaultValue(BelowStartCb4))
            BelowStartCb4 = 0;
        if (Plugin.IsDefaultValue(BelowEndCb5))
            BelowEndCb5 = 0;

        AboveStartDistance = NullIfDefault(AboveStartDistance);
        AboveEndDistance = NullIfDefault(AboveEndDistance);
        BelowStartDistance = NullIfDefault(BelowStartDistance);
        BelowEndDistance = NullIfDefault(BelowEndDistance);
        StartOffset = NullIfDefault(StartOffset);
        EndOffset = NullIfDefault(EndOffset);

        if (Plugin.IsDefaultValue(Cb6VerticalStart))
            Cb6VerticalStart = 0;
        if (Plugin.IsDefaultValue(Cb7VerticalEnd))
            Cb7VerticalEnd = 0;

        Cb6StartDistance1 = NullIfDefault(Cb6StartDistance1);
        Cb6StartDistance2 = NullIfDefault(Cb6StartDistance2);
        Cb6StartDistance3 = NullIfDefault(Cb6StartDistance3);
        Cb7EndDistance1 = NullIfDefault(Cb7EndDistance1);
        Cb7EndDistance2 = NullIfDefault(Cb7EndDistance2);
        Cb7EndDistance3 = NullIfDefault(Cb7EndDistance3);

        if (HorizontalGrade.Length == 0)
            HorizontalGrade = ResourceStrings.Get(47036);
        if (VerticalGrade.Length == 0)
            VerticalGrade = ResourceStrings.Get(47036);

        AboveStartOffset = NullIfDefault(AboveStartOffset);
        AboveEndOffset = NullIfDefault(AboveEndOffset);
        MainStartOffset = NullIfDefault(MainStartOffset);
        MainEndOffset = NullIfDefault(MainEndOffset);
        BelowStartOffset = NullIfDefault(BelowStartOffset);
        BelowEndOffset = NullIfDefault(BelowEndOffset);
        CoverThicknessA = NullIfDefault(CoverThicknessA);
        CoverThicknessB = NullIfDefault(CoverThicknessB);
        CoverThicknessC = NullIfDefault(CoverThicknessC);

        if (Plugin.IsDefaultValue(CoverThicknessD))
            CoverThicknessD = 0d;
        if (Plugin.IsDefaultValue(CoverThicknessDH))
            CoverThicknessDH = 0d;

        // Only one cover source is kept. With A, B and C all set, only A remains. With none set, C
        // becomes 0. With C and one other set, only C remains. With A alone or A and B, B is
        // dropped. With B alone, B is kept.
        if (CoverThicknessA.HasValue && CoverThicknessB.HasValue && CoverThicknessC.HasValue)
        {
            CoverThicknessB = null;
            CoverThicknessC = null;
        }
        else if (!CoverThicknessA.HasValue && !CoverThicknessB.HasValue && !CoverThicknessC.HasValue)
        {
            CoverThicknessC = 0d;
        }
        else if (CoverThicknessC.HasValue)
        {
            CoverThicknessA = null;
            CoverThicknessB = null;
        }
        else if (CoverThicknessA.HasValue)
        {
            CoverThicknessB = null;
        }

        // DefaultOffsetValue and DefaultOffsetFroValue both fall back to 25, and their type
        // selectors to 0, so ApplyDefaultOffset and CalculateStirrupLength use a fixed 25 unless
        // configured otherwise.
        if (Plugin.IsDefaultValue(DefaultOffsetValue))
            DefaultOffsetValue = 25d;
        if (Plugin.IsDefaultValue(DefaultOffsetType))
            DefaultOffsetType = 0;
        if (Plugin.IsDefaultValue(Cb8))
            Cb8 = 0;
        if (Plugin.IsDefaultValue(Cb9))
            Cb9 = 0;
        if (Plugin.IsDefaultValue(Cb10))
            Cb10 = 0;

        FrontOffset = NullIfDefault(FrontOffset);
        BackOffset = NullIfDefault(BackOffset);

        // Each rebar set entry normalises its own fields against the plugin's default markers.
        foreach (RebarSetEntry rebarSet in RebarSets)
            rebarSet.Validate(Plugin);

        VerticalStartOffset = NullIfDefault(VerticalStartOffset);
        VerticalEndOffset = NullIfDefault(VerticalEndOffset);

        if (Plugin.IsDefaultValue(DefaultOffsetFroValue))
            DefaultOffsetFroValue = 25d;
        if (Plugin.IsDefaultValue(DefaultOffsetFroType))
            DefaultOffsetFroType = 0;

        VerticalExtraOffset = NullIfDefault(VerticalExtraOffset);

        if (Plugin.IsDefaultValue(Cb11Direction))
            Cb11Direction = 0;
        if (Plugin.IsDefaultValue(ExtraBackOffset))
            ExtraBackOffset = 0d;
        if (Plugin.IsDefaultValue(ExtraFrontOffset))
            ExtraFrontOffset = 0d;

        HorizontalWindow.Validate(Plugin);
        VerticalWindow.Validate(Plugin);
        HorizontalWall.Validate(Plugin);
        VerticalWall.Validate(Plugin);
        // The stirrup table receives this instance as well as the plugin, so it can read the
        // normalised settings above; that is why this call comes last.
        StirrupSettings.Validate(Plugin, this);
    }

    /// <summary>
    /// A null input is mapped to Constants.CS_EPSILON only for the default check; both branches
    /// then return null, so null always stays null and only real default markers are cleared.
    /// </summary>
    private double? NullIfDefault(double? value)
    {
        if (Plugin.IsDefaultValue(value.GetValueOrDefault(Constants.CS_EPSILON)))
            return default(double?);
        return value;
    }

    /// <summary>
    /// Example: 3 casts to SpacingMode 3, while 7 or -1 return the enum's zero value.
    /// </summary>
    private static RebarSpacing2.SpacingMode ToSpacingMode(int value)
    {
        if (value < 0 || value > LastSpacingMode)
            return default(RebarSpacing2.SpacingMode);
        return (RebarSpacing2.SpacingMode)value;
    }

    /// <summary>
    /// Rebuilds the list on each call, sized from the enumerator's count; an exception while
    /// checking or adding one item is swallowed, so that item is skipped and loading goes on.
    /// </summary>
    private void LoadRebarItems()
    {
        CatalogHandler catalogHandler = new CatalogHandler();
        RebarItemEnumerator enumerator = catalogHandler.GetRebarItems();
        rebarItems = new List<RebarItem>(enumerator.GetSize());
        while (enumerator.MoveNext())
        {
            try
            {
                if (enumerator.Current != null && IsUsableRebarItem(enumerator.Current))
                    rebarItems.Add(enumerator.Current);
            }
            catch
            {
            }
        }
    }

    /// <summary>
    /// Keeps an item only when its usage equals rebarUsage exactly and its grade equals either the
    /// horizontal or the vertical grade; both comparisons are case-sensitive string equality.
    /// </summary>
    private bool IsUsableRebarItem(RebarItem item)
    {
        if (item.Usage != rebarUsage)
            return false;
        return item.Grade == HorizontalGrade || item.Grade == VerticalGrade;
    }
}
