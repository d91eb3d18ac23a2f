using Tekla.Structures.Geometry3d;

namespace ObroTra
{
    /// <summary>
    /// A contour vertex with its class, written from its callers: Vertex is
    /// the point, Position whether the corner is reflex (IN) or not (OUT).
    /// </summary>
    public class BoundaryPoint
    {
        public Point Vertex;
        public pointPosition Position;

        public BoundaryPoint(Point point, pointPosition position)
        {
            Vertex = point;
            Position = position;
        }
    }
}
