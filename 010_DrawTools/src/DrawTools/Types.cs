/*
 * Two enums: the side of a part, and a dimension line's placement.
 */
namespace DrawTools
{
  public enum CD_SideTypes
  {
    NONE,
    TOP,
    BACK,
    BOTTOM,
    START,
    END,
    FRONT
  }

  public enum CDG_DimensionLineSide
  {
    CENTER,
    OUTER,
    INNER
  }
}
