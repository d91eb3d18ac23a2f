namespace CS_Mark_Overlapped_Rebars_ML040
{
  /// <summary>
  /// Informações sobre os ganchos da armadura
  /// </summary>
  public class HookInfo
  {
    /// <summary>
    /// Zero-based index of the bar inside its reinforcement set. RebarGeometry accepts only values
    /// from 0 up to the set's bar count minus one.
    /// </summary>
    int m_RebarPositionNumber;
    double m_HookLenght;
    CoordinateSystemTypes m_HookCoordSide;
    bool m_InverseHookOrientation;

    /// <summary>
    /// Cria uma nova instância de HookInfo
    /// </summary>
    public HookInfo()
    {
      // NONE means the info has no side yet. RebarGeometry skips any request whose side is NONE,
      // so every stored info has a real side.
      m_HookCoordSide = CoordinateSystemTypes.NONE;
    }

    /// <summary>
    /// Obtém/define o número da armadura a qual o  gancho pertence
    /// </summary>
    public int RebarPositionNumber
    {
      get { return m_RebarPositionNumber; }
      set { m_RebarPositionNumber = value; }
    }

    /// <summary>
    /// Obtém/define o comprimento total do gancho da armadura a partir do inicio ou do final
    /// </summary>
    public double HookLength
    {
      get { return m_HookLenght; }
      set { m_HookLenght = value; }
    }

    /// <summary>
    /// Obtém/Define o lado a qual o gancho está armadura pertence
    /// </summary>
    public CoordinateSystemTypes CoordSide
    {
      get { return m_HookCoordSide; }
      set { m_HookCoordSide = value; }
    }

    /// <summary>
    /// Obtém/Define se a armadura tem o gancho invertido na direção U
    /// </summary>
    public bool InverseOrientation
    {
      get { return m_InverseHookOrientation; }
      set { m_InverseHookOrientation = value; }
    }
  }
}
