// Part of the stand-in for the CAD host's API: a placing of a text or mark along a base line between two points.
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Drawing
{
    public class BaseLinePlacing : PlacingBase
    {
        public BaseLinePlacing()
        {
        }

        public Point StartPoint { get; set; } = new Point();

        public Point EndPoint { get; set; } = new Point();
    }
}
