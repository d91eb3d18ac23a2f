// Part of the stand-in for the CAD host's API: a placing along the line between two points (view coordinates).
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Drawing
{
    public class AlongLinePlacing : PlacingBase
    {
        private AlongLinePlacing()
        {
        }

        public AlongLinePlacing(Point startPoint, Point endPoint)
        {
            StartPoint = new Point(startPoint);
            EndPoint = new Point(endPoint);
        }

        public Point StartPoint { get; set; } = new Point();

        public Point EndPoint { get; set; } = new Point();
    }
}
