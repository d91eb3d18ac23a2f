// Part of the stand-in for the CAD host's API: a model rebar group as shown in a drawing view (see
// ReinforcementBase).
namespace Tekla.Structures.Drawing
{
    public class ReinforcementGroup : ReinforcementBase
    {
        private ReinforcementGroup()
        {
        }

        /// <summary>Where the one bar shown with Customized visibility lies, as a share (0..1) of the group's width.</summary>
        public double ReinforcementCustomPosition { get; set; }
    }
}
