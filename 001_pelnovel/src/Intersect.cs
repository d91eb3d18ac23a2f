using System;
using System.Collections;
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Solid;
using TSM = Tekla.Structures.Model;

namespace pelnovel
{
    /// <summary>
    /// Intersections of lines, segments, planes and part solids. Points are in the current work
    /// plane; the 2D variants work in its XY plane.
    /// </summary>
    public static class Intersect
    {
        private const double PARALLEL_EPSILON = 1e-9;

        /// <summary>
        /// Crossing of two segments in XY. A single crossing gives one point (Z taken on the
        /// first segment); collinear overlapping segments give the two ends of the overlap.
        /// </summary>
        public static bool IntersectLineSegmentToLineSegment2D(LineSegment segment1, LineSegment segment2, ref List<Point> intersections)
        {
            intersections = new List<Point>();
            Point a = segment1.Point1, b = segment1.Point2, c = segment2.Point1, d = segment2.Point2;
            double rx = b.X - a.X, ry = b.Y - a.Y, sx = d.X - c.X, sy = d.Y - c.Y;
            double denominator = rx * sy - ry * sx;
            double lengthSquared = rx * rx + ry * ry;
            if (Math.Abs(denominator) > PARALLEL_EPSILON * Math.Max(1.0, lengthSquared))
            {
                double t = ((c.X - a.X) * sy - (c.Y - a.Y) * sx) / denominator;
                double u = ((c.X - a.X) * ry - (c.Y - a.Y) * rx) / denominator;
                Point point = At(a, b, t);
                if (Geo.IsPointInLineSegment2D(a, b, point) && Geo.IsPointInLineSegment2D(c, d, At(c, d, u)))
                {
                    intersections.Add(point);
                }
            }
            else if (lengthSquared > 0.0 && (Geo.IsPointInLineSegment2D(a, b, c) || Geo.IsPointInLineSegment2D(a, b, d)
                || Geo.IsPointInLineSegment2D(c, d, a) || Geo.IsPointInLineSegment2D(c, d, b)))
            {
                AddOverlap(a, b, c, d, lengthSquared, true, intersections);
            }
            return intersections.Count > 0;
        }

        /// <summary>Crossing of a line with a segment in XY; a collinear segment gives both its ends.</summary>
        public static bool IntersectLineToLineSegment2D(Line line, LineSegment segment, ref List<Point> intersections)
        {
            intersections = new List<Point>();
            Point c = segment.Point1, d = segment.Point2;
            double rx = line.Direction.X, ry = line.Direction.Y, sx = d.X - c.X, sy = d.Y - c.Y;
            double denominator = rx * sy - ry * sx;
            if (Math.Abs(denominator) > PARALLEL_EPSILON * Math.Max(1.0, rx * rx + ry * ry))
            {
                double u = ((c.X - line.Origin.X) * ry - (c.Y - line.Origin.Y) * rx) / denominator;
                Point point = At(c, d, u);
                if (Geo.IsPointInLineSegment2D(c, d, point))
                {
                    intersections.Add(point);
                }
            }
            else
            {
                Point end = new Point(line.Origin.X + rx, line.Origin.Y + ry, line.Origin.Z);
                if (Math.Abs(Cross2D(line.Origin, end, c)) <= Constants.CS_EPSILON * Math.Sqrt(rx * rx + ry * ry)
                    && Math.Abs(Cross2D(line.Origin, end, d)) <= Constants.CS_EPSILON * Math.Sqrt(rx * rx + ry * ry))
                {
                    intersections.Add(new Point(c));
                    if (!Geo.CompareTwoPoints3D(c, d)) intersections.Add(new Point(d));
                }
            }
            return intersections.Count > 0;
        }

        /// <summary>Crossing of a line with a segment in space, within the tolerance.</summary>
        public static bool IntersectLineToLineSegment3D(Line line, LineSegment segment, ref List<Point> intersections)
        {
            intersections = new List<Point>();
            Vector direction = new Vector(line.Direction);
            Point c = segment.Point1, d = segment.Point2;
            if (Distance.PointToLine(c, line) <= Constants.CS_EPSILON && Distance.PointToLine(d, line) <= Constants.CS_EPSILON)
            {
                intersections.Add(new Point(c));
                if (!Geo.CompareTwoPoints3D(c, d)) intersections.Add(new Point(d));
                return true;
            }
            double s, t;
            if (ClosestParameters(line.Origin, direction, c, new Vector(d - c), out s, out t))
            {
                Point onSegment = At(c, d, t);
                Point onLine = line.Origin + (Point)(direction * s);
                if (t >= -PARALLEL_EPSILON && t <= 1.0 + PARALLEL_EPSILON && Distance.PointToPoint(onLine, onSegment) <= Constants.CS_EPSILON)
                {
                    intersections.Add(onSegment);
                }
            }
            return intersections.Count > 0;
        }

        /// <summary>
        /// Crossing of two segments in space, within the tolerance; collinear overlapping segments
        /// give the two ends of the overlap.
        /// </summary>
        public static bool IntersectLineSegmentToLineSegment3D(LineSegment segment1, LineSegment segment2, ref List<Point> intersections)
        {
            return IntersectLineSegmentToLineSegment3D(segment1.Point1, segment1.Point2, segment2.Point1, segment2.Point2, ref intersections);
        }

        public static bool IntersectLineSegmentToLineSegment3D(Point start1, Point end1, Point start2, Point end2, ref List<Point> intersections)
        {
            intersections = new List<Point>();
            Vector r = new Vector(end1 - start1);
            double lengthSquared = Vector.Dot(r, r);
            Line line = new Line(start1, r);
            if (lengthSquared > 0.0 && Distance.PointToLine(start2, line) <= Constants.CS_EPSILON && Distance.PointToLine(end2, line) <= Constants.CS_EPSILON)
            {
                AddOverlap(start1, end1, start2, end2, lengthSquared, false, intersections);
                return intersections.Count > 0;
            }
            double s, t;
            if (ClosestParameters(start1, r, start2, new Vector(end2 - start2), out s, out t)
                && s >= -PARALLEL_EPSILON && s <= 1.0 + PARALLEL_EPSILON && t >= -PARALLEL_EPSILON && t <= 1.0 + PARALLEL_EPSILON)
            {
                Point point = At(start1, end1, s);
                if (Distance.PointToPoint(point, At(start2, end2, t)) <= Constants.CS_EPSILON)
                {
                    intersections.Add(point);
                }
            }
            return intersections.Count > 0;
        }

        /// <summary>Outer and inner loops of every face of the part's solid, cuts included.</summary>
        public static List<List<Point>> GetPartFacesPointsWithCuts(TSM.Part part)
        {
            return Flatten(GetFaces(part.GetSolid()));
        }

        /// <summary>Loops of every face of the part's solid as it is before cuts.</summary>
        public static List<List<Point>> GetPartFacesPointsWithoutCuts(TSM.Part part)
        {
            return Flatten(GetFaces(part.GetSolid(TSM.Solid.SolidCreationTypeEnum.RAW)));
        }

        /// <summary>Faces of a solid, each a list of loops (the outer loop first).</summary>
        internal static List<List<List<Point>>> GetFaces(TSM.Solid solid)
        {
            List<List<List<Point>>> faces = new List<List<List<Point>>>();
            FaceEnumerator faceEnumerator = solid.GetFaceEnumerator();
            while (faceEnumerator.MoveNext())
            {
                Face face = faceEnumerator.Current as Face;
                if (face == null) continue;
                List<List<Point>> loops = new List<List<Point>>();
                LoopEnumerator loopEnumerator = face.GetLoopEnumerator();
                while (loopEnumerator.MoveNext())
                {
                    Loop loop = loopEnumerator.Current as Loop;
                    if (loop == null) continue;
                    List<Point> points = new List<Point>();
                    VertexEnumerator vertexEnumerator = loop.GetVertexEnumerator();
                    while (vertexEnumerator.MoveNext())
                    {
                        Point vertex = vertexEnumerator.Current as Point;
                        if (vertex != null) points.Add(new Point(vertex));
                    }
                    if (points.Count > 0) loops.Add(points);
                }
                if (loops.Count > 0) faces.Add(loops);
            }
            return faces;
        }

        private static List<List<Point>> Flatten(List<List<List<Point>>> faces)
        {
            List<List<Point>> result = new List<List<Point>>();
            foreach (List<List<Point>> face in faces) result.AddRange(face);
            return result;
        }

        /// <summary>Intersections of the line through two points with a part's solid (cuts included).</summary>
        public class LineSolidIntersect
        {
            private readonly TSM.Model model;

            public LineSolidIntersect(TSM.Model model)
            {
                this.model = model;
            }

            /// <summary>
            /// Points where the infinite line through point1 and point2 meets the faces of the
            /// part, ordered along the direction from point1 to point2.
            /// </summary>
            public List<Point> LineIntersect(TSM.Part part, Point point1, Point point2)
            {
                return LineIntersect(GetFaces(part.GetSolid()), point1, point2);
            }

            /// <summary>The same for face loops as GetPartFacesPointsWithCuts gives them, each loop taken as a face.</summary>
            public List<Point> LineIntersect(List<List<Point>> loops, Point point1, Point point2)
            {
                return LineIntersect(loops.ConvertAll(loop => new List<List<Point>> { loop }), point1, point2);
            }

            private static List<Point> LineIntersect(List<List<List<Point>>> faces, Point point1, Point point2)
            {
                Vector direction = new Vector(point2 - point1);
                List<Point> result = new List<Point>();
                if (direction.GetLength() <= 0.0) return result;
                foreach (List<List<Point>> face in faces)
                {
                    Vector normal = LoopNormal(face[0]);
                    double denominator = Vector.Dot(normal, direction);
                    if (normal.GetLength() <= 0.0 || Math.Abs(denominator) <= PARALLEL_EPSILON * direction.GetLength()) continue;
                    double s = Vector.Dot(normal, new Vector(face[0][0] - point1)) / denominator;
                    Point hit = point1 + (Point)(direction * s);
                    if (IsPointInFace(face, normal, hit))
                    {
                        result.Add(hit);
                    }
                }
                result.Sort((a, b) => Vector.Dot(new Vector(a - point1), direction).CompareTo(Vector.Dot(new Vector(b - point1), direction)));
                for (int i = result.Count - 1; i > 0; i--)
                {
                    if (Geo.CompareTwoPoints3D(result[i], result[i - 1])) result.RemoveAt(i);
                }
                return result;
            }
        }

        /// <summary>Sections of a part's solid (or of a list of face loops) by the plane through three points.</summary>
        public class PlaneSolidIntersect
        {
            private readonly TSM.Model model;

            public PlaneSolidIntersect(TSM.Model model)
            {
                this.model = model;
            }

            /// <summary>Closed section outlines, each an ArrayList of points, the largest first.</summary>
            public ArrayList PlaneIntersect(TSM.Part part, Point point1, Point point2, Point point3)
            {
                return ToArrayList(Section(GetFaces(part.GetSolid()), point1, point2, point3));
            }

            public ArrayList PlaneIntersect(List<List<Point>> faces, Point point1, Point point2, Point point3)
            {
                return ToArrayList(PlaneIntersectList(faces, point1, point2, point3));
            }

            public List<List<Point>> PlaneIntersectList(List<List<Point>> faces, Point point1, Point point2, Point point3)
            {
                List<List<List<Point>>> grouped = new List<List<List<Point>>>();
                foreach (List<Point> face in faces)
                {
                    grouped.Add(new List<List<Point>> { face });
                }
                return Section(grouped, point1, point2, point3);
            }

            private static ArrayList ToArrayList(List<List<Point>> loops)
            {
                ArrayList result = new ArrayList();
                foreach (List<Point> loop in loops)
                {
                    result.Add(new ArrayList(loop));
                }
                return result;
            }
        }

        /// <summary>
        /// n linear equations with n unknowns: fill data[row, column] with the coefficients and
        /// data[row, n] with the right-hand side, then Sum() puts the solution into result.
        /// </summary>
        public class LinearEquationsWithUnknowns
        {
            public double[,] data;
            public double[] result;
            private readonly int count;

            public LinearEquationsWithUnknowns(int count)
            {
                this.count = count;
                data = new double[count, count + 1];
                result = new double[count];
            }

            /// <summary>Solves the system by Gaussian elimination with partial pivoting.</summary>
            public void Sum()
            {
                double[,] m = (double[,])data.Clone();
                for (int column = 0; column < count; column++)
                {
                    int pivot = column;
                    for (int row = column + 1; row < count; row++)
                    {
                        if (Math.Abs(m[row, column]) > Math.Abs(m[pivot, column])) pivot = row;
                    }
                    for (int k = 0; k <= count; k++)
                    {
                        double swap = m[column, k]; m[column, k] = m[pivot, k]; m[pivot, k] = swap;
                    }
                    if (m[column, column] == 0.0) continue;
                    for (int row = 0; row < count; row++)
                    {
                        if (row == column) continue;
                        double factor = m[row, column] / m[column, column];
                        for (int k = column; k <= count; k++) m[row, k] -= factor * m[column, k];
                    }
                }
                for (int row = 0; row < count; row++)
                {
                    result[row] = m[row, row] == 0.0 ? 0.0 : m[row, count] / m[row, row];
                }
            }
        }

        /// <summary>
        /// Cuts every face by the plane and joins the pieces into closed outlines, largest first.
        /// A face's loops are cut together, so holes in a face split its pieces.
        /// </summary>
        internal static List<List<Point>> Section(List<List<List<Point>>> faces, Point point1, Point point2, Point point3)
        {
            Vector normal = Vector.Cross(new Vector(point2 - point1), new Vector(point3 - point1));
            List<List<Point>> outlines = new List<List<Point>>();
            if (normal.GetLength() <= 0.0) return outlines;
            normal.Normalize();

            List<Point[]> pieces = new List<Point[]>();
            foreach (List<List<Point>> face in faces)
            {
                Vector faceNormal = LoopNormal(face[0]);
                Vector direction = Vector.Cross(normal, faceNormal);
                if (faceNormal.GetLength() <= 0.0 || direction.GetLength() <= PARALLEL_EPSILON) continue;
                List<Point> crossings = new List<Point>();
                foreach (List<Point> loop in face)
                {
                    for (int i = 0; i < loop.Count; i++)
                    {
                        Point a = loop[i], b = loop[(i + 1) % loop.Count];
                        double da = Side(normal, point1, a), db = Side(normal, point1, b);
                        // A vertex on the plane counts as lying on its positive side, so an
                        // edge touching the plane is not counted twice.
                        if ((da >= 0.0) != (db >= 0.0))
                        {
                            crossings.Add(At(a, b, da / (da - db)));
                        }
                    }
                }
                crossings.Sort((a, b) => Vector.Dot(new Vector(a - point1), direction).CompareTo(Vector.Dot(new Vector(b - point1), direction)));
                for (int i = 0; i + 1 < crossings.Count; i += 2)
                {
                    if (!Geo.CompareTwoPoints3D(crossings[i], crossings[i + 1]))
                    {
                        pieces.Add(new[] { crossings[i], crossings[i + 1] });
                    }
                }
            }

            while (pieces.Count > 0)
            {
                List<Point> outline = new List<Point> { pieces[0][0], pieces[0][1] };
                pieces.RemoveAt(0);
                bool extended = true;
                while (extended && !Geo.CompareTwoPoints3D(outline[0], outline[outline.Count - 1]))
                {
                    extended = false;
                    Point last = outline[outline.Count - 1];
                    for (int i = 0; i < pieces.Count; i++)
                    {
                        if (Geo.CompareTwoPoints3D(pieces[i][0], last) || Geo.CompareTwoPoints3D(pieces[i][1], last))
                        {
                            outline.Add(Geo.CompareTwoPoints3D(pieces[i][0], last) ? pieces[i][1] : pieces[i][0]);
                            pieces.RemoveAt(i);
                            extended = true;
                            break;
                        }
                    }
                }
                if (outline.Count > 3 && Geo.CompareTwoPoints3D(outline[0], outline[outline.Count - 1]))
                {
                    outline.RemoveAt(outline.Count - 1);
                    RemoveCollinear(outline);
                    outlines.Add(outline);
                }
            }
            outlines.Sort((a, b) => LoopNormal(b).GetLength().CompareTo(LoopNormal(a).GetLength()));
            return outlines;
        }

        /// <summary>Drops the points that lie on the straight line between their neighbours.</summary>
        private static void RemoveCollinear(List<Point> outline)
        {
            for (int i = outline.Count - 1; i >= 0 && outline.Count > 3; i--)
            {
                Point previous = outline[(i + outline.Count - 1) % outline.Count], next = outline[(i + 1) % outline.Count];
                if (Distance.PointToLineSegment(outline[i], new LineSegment(previous, next)) <= Constants.CS_EPSILON)
                {
                    outline.RemoveAt(i);
                }
            }
        }

        /// <summary>Normal of a loop (Newell's method); its length is twice the loop's area.</summary>
        internal static Vector LoopNormal(List<Point> loop)
        {
            Vector normal = new Vector();
            for (int i = 0; i < loop.Count; i++)
            {
                Point a = loop[i], b = loop[(i + 1) % loop.Count];
                normal.X += (a.Y - b.Y) * (a.Z + b.Z);
                normal.Y += (a.Z - b.Z) * (a.X + b.X);
                normal.Z += (a.X - b.X) * (a.Y + b.Y);
            }
            return normal;
        }

        /// <summary>True when the point, on the face's plane, is inside its outer loop and not inside a hole.</summary>
        private static bool IsPointInFace(List<List<Point>> face, Vector normal, Point point)
        {
            CoordinateSystem system = PlaneSystem(face[0][0], normal);
            Matrix toLocal = MatrixFactory.ToCoordinateSystem(system);
            for (int i = 0; i < face.Count; i++)
            {
                List<Point> local = face[i].ConvertAll(p => toLocal.Transform(p));
                Point localPoint = toLocal.Transform(point);
                bool inside = Geo.IsPointInsidePolygon2D(local, localPoint, true);
                if (i == 0 && !inside) return false;
                if (i > 0 && Geo.IsPointInsidePolygon2D(local, localPoint, false)) return false;
            }
            return true;
        }

        private static CoordinateSystem PlaneSystem(Point origin, Vector normal)
        {
            Vector axisX = Math.Abs(normal.X) < 0.9 * normal.GetLength() ? Vector.Cross(new Vector(1, 0, 0), normal) : Vector.Cross(new Vector(0, 1, 0), normal);
            return new CoordinateSystem(origin, axisX, Vector.Cross(normal, axisX));
        }

        private static double Side(Vector normal, Point origin, Point point)
        {
            double distance = normal.X * (point.X - origin.X) + normal.Y * (point.Y - origin.Y) + normal.Z * (point.Z - origin.Z);
            return Math.Abs(distance) <= Constants.CS_EPSILON ? 0.0 : distance;
        }

        /// <summary>Parameters of the closest points of two lines p + s*r and q + t*u; false when parallel.</summary>
        private static bool ClosestParameters(Point p, Vector r, Point q, Vector u, out double s, out double t)
        {
            Vector w = new Vector(p - q);
            double a = Vector.Dot(r, r), b = Vector.Dot(r, u), c = Vector.Dot(u, u), d = Vector.Dot(r, w), e = Vector.Dot(u, w);
            double denominator = a * c - b * b;
            if (denominator <= PARALLEL_EPSILON * a * c || a == 0.0 || c == 0.0)
            {
                s = t = 0.0;
                return false;
            }
            s = (b * e - c * d) / denominator;
            t = (a * e - b * d) / denominator;
            return true;
        }

        /// <summary>Adds the ends of the overlap of the collinear segment c-d with a-b.</summary>
        private static void AddOverlap(Point a, Point b, Point c, Point d, double lengthSquared, bool flat, List<Point> intersections)
        {
            double tc = Parameter(a, b, c, lengthSquared, flat), td = Parameter(a, b, d, lengthSquared, flat);
            double start = Math.Max(0.0, Math.Min(tc, td)), end = Math.Min(1.0, Math.Max(tc, td));
            double tolerance = Constants.CS_EPSILON / Math.Sqrt(lengthSquared);
            if (start > end + tolerance) return;
            intersections.Add(At(a, b, start));
            if (end - start > tolerance) intersections.Add(At(a, b, end));
        }

        private static double Parameter(Point a, Point b, Point point, double lengthSquared, bool flat)
        {
            double dot = (point.X - a.X) * (b.X - a.X) + (point.Y - a.Y) * (b.Y - a.Y);
            if (!flat) dot += (point.Z - a.Z) * (b.Z - a.Z);
            return dot / lengthSquared;
        }

        private static Point At(Point a, Point b, double t)
        {
            return new Point(a.X + t * (b.X - a.X), a.Y + t * (b.Y - a.Y), a.Z + t * (b.Z - a.Z));
        }

        private static double Cross2D(Point origin, Point a, Point b)
        {
            return (a.X - origin.X) * (b.Y - origin.Y) - (a.Y - origin.Y) * (b.X - origin.X);
        }
    }
}
