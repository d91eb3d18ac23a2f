// Part of the stand-in for the CAD host's API: parallelism tests (angle tolerance in radians).
using System;

namespace Tekla.Structures.Geometry3d
{
    public static class Parallel
    {
        private const double AngularTolerance = 1e-4;

        public static bool VectorToVector(Vector vector1, Vector vector2)
        {
            return VectorToVector(vector1, vector2, AngularTolerance);
        }

        public static bool VectorToVector(Vector vector1, Vector vector2, double tolerance)
        {
            if (vector1.GetLength() == 0.0 || vector2.GetLength() == 0.0) return false;
            double angle = vector1.GetAngleBetween(vector2);
            return angle <= tolerance || Math.PI - angle <= tolerance;
        }

        public static bool LineToLine(Line line1, Line line2)
        {
            return VectorToVector(line1.Direction, line2.Direction);
        }

        public static bool LineToLine(Line line1, Line line2, double tolerance)
        {
            return VectorToVector(line1.Direction, line2.Direction, tolerance);
        }

        public static bool LineSegmentToLineSegment(LineSegment segment1, LineSegment segment2)
        {
            return LineSegmentToLineSegment(segment1, segment2, AngularTolerance);
        }

        public static bool LineSegmentToLineSegment(LineSegment segment1, LineSegment segment2, double tolerance)
        {
            return VectorToVector(new Vector(segment1.Point2 - segment1.Point1), new Vector(segment2.Point2 - segment2.Point1), tolerance);
        }

        public static bool PlaneToPlane(GeometricPlane plane1, GeometricPlane plane2)
        {
            return VectorToVector(plane1.Normal, plane2.Normal);
        }

        public static bool PlaneToPlane(GeometricPlane plane1, GeometricPlane plane2, double tolerance)
        {
            return VectorToVector(plane1.Normal, plane2.Normal, tolerance);
        }

        public static bool LineToPlane(Line line, GeometricPlane plane)
        {
            Vector direction = new Vector(line.Direction);
            Vector normal = plane.GetNormal();
            if (direction.Normalize() == 0.0) return false;
            return Math.Abs(Vector.Dot(direction, normal)) <= AngularTolerance;
        }
    }
}
