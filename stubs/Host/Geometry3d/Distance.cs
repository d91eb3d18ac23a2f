// Part of the stand-in for the CAD host's API: distances between points, lines and planes.
using System;

namespace Tekla.Structures.Geometry3d
{
    public static class Distance
    {
        public static double PointToPoint(Point point1, Point point2)
        {
            double dx = point1.X - point2.X, dy = point1.Y - point2.Y, dz = point1.Z - point2.Z;
            return Math.Sqrt(dx * dx + dy * dy + dz * dz);
        }

        public static double PointToLine(Point point, Line line)
        {
            return PointToPoint(point, Projection.PointToLine(point, line));
        }

        public static double PointToLineSegment(Point point, LineSegment lineSegment)
        {
            Vector direction = new Vector(lineSegment.Point2 - lineSegment.Point1);
            double lengthSquared = Vector.Dot(direction, direction);
            if (lengthSquared == 0.0) return PointToPoint(point, lineSegment.Point1);
            double t = Vector.Dot(new Vector(point - lineSegment.Point1), direction) / lengthSquared;
            t = Math.Max(0.0, Math.Min(1.0, t));
            return PointToPoint(point, lineSegment.Point1 + direction * t);
        }

        public static double PointToPlane(Point point, GeometricPlane plane)
        {
            Vector normal = plane.GetNormal();
            return Math.Abs(Vector.Dot(new Vector(point - plane.Origin), normal));
        }
    }
}
