namespace DrawTools.Core
{
  using Tekla.Structures;
  using Tekla.Structures.Drawing;
  using Tekla.Structures.Geometry3d;

  /// <summary>
  /// Constants used to determine when cache has to be updated, or 
  /// when it's ok to use the cache data.
  /// </summary>
  public enum CacheDataType
  {
    /// <summary>
    /// NONE is 0, the default of an unassigned CacheDataType.
    /// </summary>
    NONE,
    MODELOBJECTSELECTIONFILTER
  }

#region Constants
  public static class Constants
  {
    // Drawing object types
    public enum DrawingObjectTypes
    {
      NONE,
      TEXT,
      SYMBOL,
      CURVEDDIMENSIONRADIAL,
      STRAIGHTDIMENSION,
      STRAIGHTDIMENSIONSET
    }
  }
#endregion Constants
}
