// Part of the stand-in for the CAD host's API: an infinite line (origin and direction).
namespace Tekla.Structures.Geometry3d
{
    public class Line
    {
        public Point Origin;
        public Vector Direction;

        public Line() : this(new Point(), new Vector(1, 0, 0)) { }

        public Line(Point point1, Point point2)
        {
            Origin = new Point(point1);
            Direction = new Vector(point2 - point1);
        }

        public Line(Point origin, Vector direction)
        {
            Origin = new Point(origin);
            Direction = new Vector(direction);
        }

        public Line(LineSegment lineSegment) : this(lineSegment.Point1, lineSegment.Point2) { }
    }
}
