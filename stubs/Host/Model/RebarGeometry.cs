// Part of the stand-in for the CAD host's API: the geometry of one bar of a reinforcement (its
// bent line through the bar's points).
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Model
{
    public class RebarGeometry
    {
        public PolyLine Shape { get; private set; }

        internal RebarGeometry(PolyLine shape)
        {
            Shape = shape;
        }
    }
}
