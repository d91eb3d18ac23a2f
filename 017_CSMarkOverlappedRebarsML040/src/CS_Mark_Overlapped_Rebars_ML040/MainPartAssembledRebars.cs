using System.Collections.Generic;
using Tekla.Structures.Model;

namespace CS_Mark_Overlapped_Rebars_ML040
{
  /// <summary>
  /// Peça principal de um conjunto e as peças do conjunto
  /// </summary>
  public class MainPartAssembledRebars
  {
    public Part mainPart;
    public List<Part> parts = new List<Part>();
  }
}
