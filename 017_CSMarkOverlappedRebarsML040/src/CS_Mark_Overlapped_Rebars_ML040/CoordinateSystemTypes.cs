namespace CS_Mark_Overlapped_Rebars_ML040
{
  /// <summary>
  /// Lados (vistas) do sistema de coordenadas da peça; NONE indica nenhum lado
  /// </summary>
  public enum CoordinateSystemTypes
  {
    NONE,
    TOP,
    BOTTOM,
    LEFT,
    RIGHT,
    FRONT,
    BACK,
    START
  }
}
