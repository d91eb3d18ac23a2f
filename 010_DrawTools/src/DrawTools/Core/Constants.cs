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

    // Characters of the tool option strings: one flag per tool.
    public const string C_DEFAULT_OPTION_TRUE = "1";
    public const string C_DEFAULT_OPTION_FALSE = "0";

    // Names with a meaning of their own in the tool configurations.
    public static class DrawingObjectTypesNames
    {
      // An entry of this name matches every part.
      public const string SpecialId = "*";
      // User attribute of a part holding the side it was cast on (CD_SideTypes).
      public const string CreationMethodName = "CREATION_METHOD";
      // Symbol texts of the side symbols.
      public const string SymbolValueA = "A";
      public const string SymbolValueB = "B";
    }
  }
#endregion Constants
}
