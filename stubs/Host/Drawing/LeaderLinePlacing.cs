// Part of the stand-in for the CAD host's API: a placing of a text or mark on a leader line from its start point.
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Drawing
{
    public class LeaderLinePlacing : PlacingBase
    {
        public LeaderLinePlacing()
        {
        }

        public LeaderLinePlacing(Point startPoint)
        {
            StartPoint = startPoint;
        }

        public Point StartPoint { get; set; } = new Point();
    }
}
