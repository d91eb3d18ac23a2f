// Part of the stand-in for the CAD host's API: a model single rebar as shown in a drawing view (see ReinforcementBase).
namespace Tekla.Structures.Drawing
{
    public class ReinforcementSingle : ReinforcementBase
    {
        private ReinforcementSingle()
        {
        }
    }
}
