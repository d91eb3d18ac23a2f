/// <summary>
/// Numbers of the available tools.
/// </summary>
internal enum ToolNumbers
{
    /// <summary>
    /// Numbers run from 0 without gaps, each entry one above the last.
    /// </summary>
    GridDim = 0,
    DimTopView = 1,
    TopViewDepth = 2,
    AbsDim = 3,
    CreateSymbols = 4,
    DimCOG = 5,
    DimConcreteView = 6,
    DimConcreteView2 = 7,
    SymCastMoldside = 8,
    SymFoundationPiles = 9,
    LoadViewSetting = 10,
    CurvedDimlines = 11,
    DepositMarks = 12,
    Wizard = 13,
    /// <summary>
    /// Equals the count of the fourteen entries before it.
    /// </summary>
    LASTNOTUSED = 14
}
