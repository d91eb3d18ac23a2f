using Tekla.Structures.Geometry3d;

namespace ObroTra
{
    /// <summary>
    /// A contour vertex with its class (not in the first commit), written from its callers: tz is
    /// the point, ua whether the corner is reflex (IN) or not (OUT).
    /// </summary>
    public class BoundaryPoint
    {
        public Point tz;
        public pointPosition ua;

        public BoundaryPoint(Point point, pointPosition position)
        {
            tz = point;
            ua = position;
        }
    }
}
