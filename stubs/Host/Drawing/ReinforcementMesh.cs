// Part of the stand-in for the CAD host's API: a model rebar mesh as shown in a drawing view (see
// ReinforcementBase).
namespace Tekla.Structures.Drawing
{
    public class ReinforcementMesh : ReinforcementBase
    {
        private ReinforcementMesh()
        {
        }

        /// <summary>Where the one longitudinal wire shown with Customized visibility lies, as a share (0..1) of the mesh.</summary>
        public double ReinforcementCustomPositionLongitudinal { get; set; }

        /// <summary>Where the one crossing wire shown with Customized visibility lies, as a share (0..1) of the mesh.</summary>
        public double ReinforcementCustomPositionCrossing { get; set; }
    }
}
