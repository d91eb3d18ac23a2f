// Part of the stand-in for the CAD host's API: a plane of the model (origin and two axes), as cut planes take it.
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Model
{
    public class Plane
    {
        public Point Origin = new Point();
        public Vector AxisX = new Vector();
        public Vector AxisY = new Vector();
    }
}
