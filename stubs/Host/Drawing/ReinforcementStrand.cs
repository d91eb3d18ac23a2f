// Part of the stand-in for the CAD host's API: a model strand as shown in a drawing view (see ReinforcementBase).
namespace Tekla.Structures.Drawing
{
    public class ReinforcementStrand : ReinforcementBase
    {
        private ReinforcementStrand()
        {
        }
    }
}
