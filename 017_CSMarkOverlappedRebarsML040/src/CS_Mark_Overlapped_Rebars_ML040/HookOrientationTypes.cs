namespace CS_Mark_Overlapped_Rebars_ML040
{
  /// <summary>
  /// Orientação dos ganchos das armaduras
  /// </summary>
  public enum HookOrientationTypes
  {
    NONE,
    FIRST_INVERSE,
    LAST_INVERSE,
    INSIDE_DIRRECTON
  }
}
