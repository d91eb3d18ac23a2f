namespace DrawTools.Core
{
  /// <summary>
  /// Kinds of dimension lines.
  /// </summary>
  public enum DL_DimensionLineType
  {
    NONE = 0,
    STRAIGHT_DIMENSION = 1,
    ANGLE_DIMENSION = 2,
    RADIUS_DIMENSION = 3,
    CURVED_DIMENSION_ORTHOGONAL = 4,
    CURVED_DIMENSION_RADIAL = 5
  }

  /// <summary>
  /// Reference types of a dimension.
  /// </summary>
  public enum DL_DimensionType
  {
    /// <summary>
    /// NONE is -1, not 0, so default(DL_DimensionType) is IGNORE, not NONE.
    /// </summary>
    NONE = -1,
    IGNORE = 0,
    TWO_REF = 2,
    MIDDLE_REF = 11,
    LAST_REF = 12,
    /// <summary>
    /// Values are explicit, so declaration order is irrelevant; ONE_REF is 1 though listed last.
    /// </summary>
    ONE_REF = 1
  }
}
