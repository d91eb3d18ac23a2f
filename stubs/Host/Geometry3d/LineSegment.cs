// Part of the stand-in for the CAD host's API: a line segment between two points.
namespace Tekla.Structures.Geometry3d
{
    public class LineSegment
    {
        public Point Point1;
        public Point Point2;

        public LineSegment() : this(new Point(), new Point()) { }

        public LineSegment(Point point1, Point point2)
        {
            Point1 = point1;
            Point2 = point2;
        }

        public double Length()
        {
            return Distance.PointToPoint(Point1, Point2);
        }

        public Vector GetDirectionVector()
        {
            Vector direction = new Vector(Point2 - Point1);
            direction.Normalize();
            return direction;
        }

        public static bool operator ==(LineSegment s1, LineSegment s2)
        {
            if (ReferenceEquals(s1, s2)) return true;
            if (s1 is null || s2 is null) return false;
            return (s1.Point1 == s2.Point1 && s1.Point2 == s2.Point2) || (s1.Point1 == s2.Point2 && s1.Point2 == s2.Point1);
        }

        public static bool operator !=(LineSegment s1, LineSegment s2)
        {
            return !(s1 == s2);
        }

        public override bool Equals(object obj)
        {
            return this == obj as LineSegment;
        }

        public override int GetHashCode()
        {
            return 0;
        }
    }
}
