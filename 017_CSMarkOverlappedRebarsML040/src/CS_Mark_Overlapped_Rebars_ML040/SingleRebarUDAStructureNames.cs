namespace CS_Mark_Overlapped_Rebars_ML040
{
  /// <summary>
  /// Nomes dos atributos de usuário dos ganchos escritos nas armaduras
  /// </summary>
  public static class SingleRebarUDAStructureNames
  {
    public enum RebarGroupUDANameTypes
    {
      HOOK_ANGLE,
      HOOK_HEIGHT,
      HOOK_LENGHT_S,
      HOOK_LENGHT_E,
      HOOK_ORIENT_S,
      HOOK_ORIENT_E
    }

    /// <summary>
    /// Nome do atributo para o lado: NET_RBSP_ e o tipo, seguido do lado quando não é NONE
    /// (NET_RBSP_HookHeight, NET_RBSP_HookLengthS_TOP)
    /// </summary>
    public static string GetRebarGroupUDAStringValue(CoordinateSystemTypes side, RebarGroupUDANameTypes type)
    {
      string name = "NET_RBSP_";
      switch (type)
      {
        case RebarGroupUDANameTypes.HOOK_ANGLE: name += "HookAngle"; break;
        case RebarGroupUDANameTypes.HOOK_HEIGHT: name += "HookHeight"; break;
        case RebarGroupUDANameTypes.HOOK_LENGHT_S: name += "HookLengthS"; break;
        case RebarGroupUDANameTypes.HOOK_LENGHT_E: name += "HookLengthE"; break;
        case RebarGroupUDANameTypes.HOOK_ORIENT_S: name += "HookOrientS"; break;
        case RebarGroupUDANameTypes.HOOK_ORIENT_E: name += "HookOrientE"; break;
      }
      if (side != CoordinateSystemTypes.NONE)
        name += "_" + side.ToString();
      return name;
    }
  }
}
