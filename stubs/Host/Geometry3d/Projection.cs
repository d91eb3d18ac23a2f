// Part of the stand-in for the CAD host's API: projections of points onto lines and planes.
namespace Tekla.Structures.Geometry3d
{
    public static class Projection
    {
        public static Point PointToLine(Point point, Line line)
        {
            Vector direction = new Vector(line.Direction);
            double lengthSquared = Vector.Dot(direction, direction);
            if (lengthSquared == 0.0) return new Point(line.Origin);
            double t = Vector.Dot(new Vector(point - line.Origin), direction) / lengthSquared;
            return line.Origin + direction * t;
        }

        public static Point PointToPlane(Point point, GeometricPlane plane)
        {
            Vector normal = plane.GetNormal();
            double d = Vector.Dot(new Vector(point - plane.Origin), normal);
            return point - normal * d;
        }
    }
}
