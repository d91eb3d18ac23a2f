// Part of the stand-in for the CAD host's API: intersections of lines, segments and planes.
// Each answers null where there is no single intersection (parallel input).
using System;

namespace Tekla.Structures.Geometry3d
{
    public static class Intersection
    {
        private const double Tolerance = 1e-9;

        public static Point LineToPlane(Line line, GeometricPlane plane)
        {
            Vector normal = plane.GetNormal();
            double denominator = Vector.Dot(line.Direction, normal);
            if (Math.Abs(denominator) < Tolerance * Math.Max(1.0, line.Direction.GetLength())) return null;
            double t = Vector.Dot(new Vector(plane.Origin - line.Origin), normal) / denominator;
            return line.Origin + line.Direction * t;
        }

        public static Point LineSegmentToPlane(LineSegment lineSegment, GeometricPlane plane)
        {
            Vector direction = new Vector(lineSegment.Point2 - lineSegment.Point1);
            Vector normal = plane.GetNormal();
            double denominator = Vector.Dot(direction, normal);
            if (Math.Abs(denominator) < Tolerance * Math.Max(1.0, direction.GetLength())) return null;
            double t = Vector.Dot(new Vector(plane.Origin - lineSegment.Point1), normal) / denominator;
            double slack = direction.GetLength() > 0.0 ? 1e-6 / direction.GetLength() : 0.0;
            if (t < -slack || t > 1.0 + slack) return null;
            return lineSegment.Point1 + direction * t;
        }

        /// <summary>The shortest segment between two lines (zero length where they meet); null when parallel.</summary>
        public static LineSegment LineToLine(Line line1, Line line2)
        {
            Vector d1 = line1.Direction, d2 = line2.Direction;
            Vector r = new Vector(line1.Origin - line2.Origin);
            double a = Vector.Dot(d1, d1), b = Vector.Dot(d1, d2), c = Vector.Dot(d2, d2);
            double d = Vector.Dot(d1, r), e = Vector.Dot(d2, r);
            double denominator = a * c - b * b;
            if (a == 0.0 || c == 0.0 || Math.Abs(denominator) <= Tolerance * a * c) return null;
            double s = (b * e - c * d) / denominator;
            double t = (a * e - b * d) / denominator;
            return new LineSegment(line1.Origin + d1 * s, line2.Origin + d2 * t);
        }

        public static Line PlaneToPlane(GeometricPlane plane1, GeometricPlane plane2)
        {
            Vector n1 = plane1.GetNormal(), n2 = plane2.GetNormal();
            Vector direction = Vector.Cross(n1, n2);
            double lengthSquared = Vector.Dot(direction, direction);
            if (lengthSquared < Tolerance) return null;
            double h1 = Vector.Dot(new Vector(plane1.Origin), n1), h2 = Vector.Dot(new Vector(plane2.Origin), n2);
            // The point on both planes nearest the global origin.
            Vector origin = (Vector.Cross(n2, direction) * h1 + Vector.Cross(direction, n1) * h2) * (1.0 / lengthSquared);
            return new Line(new Point(origin), direction);
        }
    }
}
