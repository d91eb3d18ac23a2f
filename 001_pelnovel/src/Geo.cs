using System;
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;
using TSM = Tekla.Structures.Model;

namespace pelnovel
{
    /// <summary>
    /// Point, vector and polygon helpers. The 2D variants work in the XY plane of the current
    /// work plane and ignore Z; all comparisons use Constants.CS_EPSILON.
    /// </summary>
    public static class Geo
    {
        /// <summary>Vector from the second point to the first (first - second).</summary>
        public static Vector GetVectorLineSegment(Point point1, Point point2)
        {
            return new Vector(point1.X - point2.X, point1.Y - point2.Y, point1.Z - point2.Z);
        }

        /// <summary>Direction of the segment, from Point1 to Point2.</summary>
        public static Vector GetVectorLineSegment(LineSegment lineSegment)
        {
            return GetVectorLineSegment(lineSegment.Point2, lineSegment.Point1);
        }

        /// <summary>Writes the coordinates of the source into the target point object.</summary>
        public static void CopyPointPosition(Point target, Point source)
        {
            target.X = source.X;
            target.Y = source.Y;
            target.Z = source.Z;
        }

        public static double GetDistanceBeetveenTwoPoints2D(Point point1, Point point2)
        {
            double dx = point1.X - point2.X, dy = point1.Y - point2.Y;
            return Math.Sqrt(dx * dx + dy * dy);
        }

        public static double GetDistanceBeetveenTwoPoints3D(Point point1, Point point2)
        {
            double dx = point1.X - point2.X, dy = point1.Y - point2.Y, dz = point1.Z - point2.Z;
            return Math.Sqrt(dx * dx + dy * dy + dz * dz);
        }

        /// <summary>True when X and Y are equal within the tolerance.</summary>
        public static bool CompareTwoPoints2D(Point point1, Point point2)
        {
            return Compare.EQ(point1.X, point2.X) && Compare.EQ(point1.Y, point2.Y);
        }

        /// <summary>True when X, Y and Z are equal within the tolerance.</summary>
        public static bool CompareTwoPoints3D(Point point1, Point point2)
        {
            return CompareTwoPoints2D(point1, point2) && Compare.EQ(point1.Z, point2.Z);
        }

        /// <summary>True when both segments have the same ends in XY, in either direction.</summary>
        public static bool CompareTwoLinesSegment2D(LineSegment segment1, LineSegment segment2)
        {
            return (CompareTwoPoints2D(segment1.Point1, segment2.Point1) && CompareTwoPoints2D(segment1.Point2, segment2.Point2))
                || (CompareTwoPoints2D(segment1.Point1, segment2.Point2) && CompareTwoPoints2D(segment1.Point2, segment2.Point1));
        }

        /// <summary>Midpoint of the two points in XY; Z is the mean of both.</summary>
        public static Point GetCenterPoint2D(Point point1, Point point2)
        {
            return GetCenterPoint3D(point1, point2);
        }

        public static Point GetCenterPoint3D(Point point1, Point point2)
        {
            return new Point((point1.X + point2.X) / 2.0, (point1.Y + point2.Y) / 2.0, (point1.Z + point2.Z) / 2.0);
        }

        /// <summary>True when the point lies on the segment from start to end in XY, within the tolerance.</summary>
        public static bool IsPointInLineSegment2D(Point start, Point end, Point point)
        {
            return IsPointInLineSegment2D(start, end, point, Constants.CS_EPSILON);
        }

        public static bool IsPointInLineSegment2D(Point start, Point end, Point point, double tolerance)
        {
            double dx = end.X - start.X, dy = end.Y - start.Y;
            double lengthSquared = dx * dx + dy * dy;
            double t = lengthSquared > 0.0 ? ((point.X - start.X) * dx + (point.Y - start.Y) * dy) / lengthSquared : 0.0;
            t = Math.Max(0.0, Math.Min(1.0, t));
            double px = start.X + t * dx - point.X, py = start.Y + t * dy - point.Y;
            return Math.Sqrt(px * px + py * py) <= tolerance;
        }

        /// <summary>Point in polygon (XY); a point on an edge counts as inside only with includeBorder.</summary>
        public static bool IsPointInsidePolygon2D(TSM.Polygon polygon, Point point)
        {
            return IsPointInsidePolygon2D(ConvertListPointsFromPolygon(polygon), point, false);
        }

        public static bool IsPointInsidePolygon2D(TSM.Polygon polygon, Point point, bool includeBorder)
        {
            return IsPointInsidePolygon2D(ConvertListPointsFromPolygon(polygon), point, includeBorder);
        }

        public static bool IsPointInsidePolygon2D(List<Point> polygon, Point point)
        {
            return IsPointInsidePolygon2D(polygon, point, false);
        }

        public static bool IsPointInsidePolygon2D(List<Point> polygon, Point point, bool includeBorder)
        {
            int count = polygon.Count;
            for (int i = 0; i < count; i++)
            {
                if (IsPointInLineSegment2D(polygon[i], polygon[(i + 1) % count], point))
                {
                    return includeBorder;
                }
            }
            bool inside = false;
            for (int i = 0, j = count - 1; i < count; j = i++)
            {
                Point a = polygon[i], b = polygon[j];
                if ((a.Y > point.Y) != (b.Y > point.Y)
                    && point.X < (b.X - a.X) * (point.Y - a.Y) / (b.Y - a.Y) + a.X)
                {
                    inside = !inside;
                }
            }
            return inside;
        }

        /// <summary>True when the point lies in the box given by its minimum and maximum corners (borders included).</summary>
        public static bool IsPointInsideBoundingBox(Point point, Point minimum, Point maximum)
        {
            return Compare.GE(point.X, minimum.X) && Compare.LE(point.X, maximum.X)
                && Compare.GE(point.Y, minimum.Y) && Compare.LE(point.Y, maximum.Y)
                && Compare.GE(point.Z, minimum.Z) && Compare.LE(point.Z, maximum.Z);
        }

        /// <summary>A polygon holding the points of the list (the same point objects).</summary>
        public static TSM.Polygon ConvertPolygonFromListPoint(List<Point> points)
        {
            TSM.Polygon polygon = new TSM.Polygon();
            foreach (Point point in points)
            {
                polygon.Points.Add(point);
            }
            return polygon;
        }

        /// <summary>The points of the polygon as a list (the same point objects).</summary>
        public static List<Point> ConvertListPointsFromPolygon(TSM.Polygon polygon)
        {
            List<Point> points = new List<Point>();
            foreach (object point in polygon.Points)
            {
                points.Add(point as Point);
            }
            return points;
        }

        /// <summary>
        /// A new point moved from the start point by the distance towards the second point
        /// (a negative distance moves away from it).
        /// </summary>
        public static Point MovePointOnLine(Point start, Point towards, double distance)
        {
            Vector direction = new Vector(towards.X - start.X, towards.Y - start.Y, towards.Z - start.Z);
            if (direction.GetLength() > 0.0)
            {
                direction.Normalize(distance);
            }
            return new Point(start.X + direction.X, start.Y + direction.Y, start.Z + direction.Z);
        }

        /// <summary>
        /// Unit vector square to the first vector, in the plane the two vectors span, on the side
        /// of the second one.
        /// </summary>
        public static Vector GetNormalVectorInPlane(Vector vector, Vector vectorInPlane)
        {
            double lengthSquared = Vector.Dot(vector, vector);
            double factor = lengthSquared > 0.0 ? Vector.Dot(vectorInPlane, vector) / lengthSquared : 0.0;
            Vector normal = new Vector(vectorInPlane.X - factor * vector.X, vectorInPlane.Y - factor * vector.Y, vectorInPlane.Z - factor * vector.Z);
            normal.Normalize();
            return normal;
        }

        public static double GetDistancePointFromLine(Point point, Line line)
        {
            return Distance.PointToLine(point, line);
        }

        /// <summary>
        /// Angle in radians, from 0 up to 2 pi counter-clockwise in XY, from the direction
        /// point1-point2 to the direction point3-point4.
        /// </summary>
        public static double VectorAngle(Point point1, Point point2, Point point3, Point point4)
        {
            double angle = Math.Atan2(point4.Y - point3.Y, point4.X - point3.X) - Math.Atan2(point2.Y - point1.Y, point2.X - point1.X);
            if (angle < 0.0)
            {
                angle += 2.0 * Math.PI;
            }
            return angle;
        }

        /// <summary>Sorts the points by their XY distance from the reference point, nearest first.</summary>
        public static void SortPoints2D(List<Point> points, Point reference)
        {
            List<Point> sorted = new List<Point>(points);
            sorted.Sort((a, b) =>
            {
                int result = GetDistanceBeetveenTwoPoints2D(a, reference).CompareTo(GetDistanceBeetveenTwoPoints2D(b, reference));
                if (result == 0) result = a.X.CompareTo(b.X);
                return result != 0 ? result : a.Y.CompareTo(b.Y);
            });
            points.Clear();
            points.AddRange(sorted);
        }

        /// <summary>Replaces the points by their convex hull in XY, counter-clockwise.</summary>
        public static void ConvexHull(ref List<Point> points)
        {
            List<Point> sorted = new List<Point>(points);
            sorted.Sort((a, b) => a.X != b.X ? a.X.CompareTo(b.X) : a.Y.CompareTo(b.Y));
            if (sorted.Count < 3)
            {
                points = sorted;
                return;
            }
            Point[] hull = new Point[2 * sorted.Count];
            int k = 0;
            for (int i = 0; i < sorted.Count; i++)
            {
                while (k >= 2 && Cross2D(hull[k - 2], hull[k - 1], sorted[i]) <= 0.0) k--;
                hull[k++] = sorted[i];
            }
            for (int i = sorted.Count - 2, lower = k + 1; i >= 0; i--)
            {
                while (k >= lower && Cross2D(hull[k - 2], hull[k - 1], sorted[i]) <= 0.0) k--;
                hull[k++] = sorted[i];
            }
            points = new List<Point>(hull).GetRange(0, k - 1);
        }

        /// <summary>
        /// Cuts the segment by the polygon outline (XY) and returns the pieces inside it, or with
        /// inside false the pieces outside it, ordered from Point1 to Point2.
        /// </summary>
        public static List<LineSegment> CutLineByPolygon2D(LineSegment line, List<Point> polygon, bool inside)
        {
            List<double> cuts = new List<double> { 0.0, 1.0 };
            double dx = line.Point2.X - line.Point1.X, dy = line.Point2.Y - line.Point1.Y;
            double lengthSquared = dx * dx + dy * dy;
            for (int i = 0; i < polygon.Count && lengthSquared > 0.0; i++)
            {
                Point a = polygon[i], b = polygon[(i + 1) % polygon.Count];
                double ex = b.X - a.X, ey = b.Y - a.Y;
                double denominator = dx * ey - dy * ex;
                if (Math.Abs(denominator) > 1e-12)
                {
                    double t = ((a.X - line.Point1.X) * ey - (a.Y - line.Point1.Y) * ex) / denominator;
                    double u = ((a.X - line.Point1.X) * dy - (a.Y - line.Point1.Y) * dx) / denominator;
                    if (u >= -1e-9 && u <= 1.0 + 1e-9 && t > 0.0 && t < 1.0)
                    {
                        cuts.Add(t);
                    }
                }
                else
                {
                    // A parallel edge adds its ends where they lie on the segment.
                    foreach (Point end in new[] { a, b })
                    {
                        double t = ((end.X - line.Point1.X) * dx + (end.Y - line.Point1.Y) * dy) / lengthSquared;
                        if (t > 0.0 && t < 1.0 && IsPointInLineSegment2D(line.Point1, line.Point2, end))
                        {
                            cuts.Add(t);
                        }
                    }
                }
            }
            cuts.Sort();

            List<LineSegment> result = new List<LineSegment>();
            double pieceStart = -1.0;
            double length = Math.Sqrt(lengthSquared);
            for (int i = 0; i + 1 < cuts.Count; i++)
            {
                if ((cuts[i + 1] - cuts[i]) * length <= Constants.CS_EPSILON)
                {
                    continue;
                }
                bool keep = IsPointInsidePolygon2D(polygon, PointAt(line, (cuts[i] + cuts[i + 1]) / 2.0), true) == inside;
                if (keep && pieceStart < 0.0)
                {
                    pieceStart = cuts[i];
                }
                else if (!keep && pieceStart >= 0.0)
                {
                    result.Add(new LineSegment(PointAt(line, pieceStart), PointAt(line, cuts[i])));
                    pieceStart = -1.0;
                }
            }
            if (pieceStart >= 0.0)
            {
                result.Add(new LineSegment(PointAt(line, pieceStart), PointAt(line, 1.0)));
            }
            return result;
        }

        private static Point PointAt(LineSegment line, double t)
        {
            return new Point(line.Point1.X + t * (line.Point2.X - line.Point1.X),
                line.Point1.Y + t * (line.Point2.Y - line.Point1.Y),
                line.Point1.Z + t * (line.Point2.Z - line.Point1.Z));
        }

        private static double Cross2D(Point origin, Point a, Point b)
        {
            return (a.X - origin.X) * (b.Y - origin.Y) - (a.Y - origin.Y) * (b.X - origin.X);
        }
    }
}
