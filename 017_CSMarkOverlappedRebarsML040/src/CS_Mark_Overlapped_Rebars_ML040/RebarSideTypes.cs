namespace CS_Mark_Overlapped_Rebars_ML040
{
  /// <summary>
  /// Lado da armadura: início ou final
  /// </summary>
  public enum RebarSideTypes
  {
    START,
    END
  }
}
