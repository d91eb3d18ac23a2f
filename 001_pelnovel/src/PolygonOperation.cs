using System;
using System.Collections.Generic;
using Clipper2Lib;
using Tekla.Structures.Geometry3d;
using TSM = Tekla.Structures.Model;

namespace pelnovel
{
    /// <summary>
    /// Boolean operations, comparison, offset and area of polygons in the XY plane of the current
    /// work plane. The clipping itself is done by the Clipper2 package.
    /// </summary>
    public class PolygonOperation
    {
        /// <summary>Decimal digits the clipper keeps (0.0001 mm).</summary>
        private const int PRECISION = 4;

        public enum PolygonOperationsEnum
        {
            UNION,
            INTERSECT,
            DIFFERENCE,
            XOR
        }

        /// <summary>How the first polygon lies against the second.</summary>
        public enum ComparePolygonTypeEnum
        {
            POL1_OUTSIDE_POL2,
            POL1_IN_POL2,
            POL2_IN_POL1,
            POL1_COLLIDE_POL2
        }

        /// <summary>An outline with the holes inside it.</summary>
        public class PolygonWithHoles
        {
            public TSM.Polygon contourPolygon = new TSM.Polygon();
            public List<TSM.Polygon> innerPolygons = new List<TSM.Polygon>();
        }

        /// <summary>
        /// Union, intersection, difference (first minus second) or exclusive or of two polygons.
        /// Every resulting outline comes with its holes; Z of the result is the first polygon's.
        /// </summary>
        public List<PolygonWithHoles> PolygonOperations(TSM.Polygon polygon1, TSM.Polygon polygon2, PolygonOperationsEnum operation)
        {
            ClipType clipType = ClipType.Union;
            switch (operation)
            {
                case PolygonOperationsEnum.INTERSECT: clipType = ClipType.Intersection; break;
                case PolygonOperationsEnum.DIFFERENCE: clipType = ClipType.Difference; break;
                case PolygonOperationsEnum.XOR: clipType = ClipType.Xor; break;
            }
            PolyTreeD tree = Clip(polygon1, polygon2, clipType);
            double z = polygon1.Points.Count > 0 ? ((Point)polygon1.Points[0]).Z : 0.0;
            List<PolygonWithHoles> result = new List<PolygonWithHoles>();
            CollectOutlines(tree, z, result);
            return result;
        }

        /// <summary>Compares two polygons by the area they share.</summary>
        public ComparePolygonTypeEnum CsCmpTwoPolygons(TSM.Polygon polygon1, TSM.Polygon polygon2)
        {
            double area1 = SummaryPolygonArea2D(polygon1), area2 = SummaryPolygonArea2D(polygon2);
            double common = 0.0;
            foreach (PathD path in Clipper.PolyTreeToPathsD(Clip(polygon1, polygon2, ClipType.Intersection)))
            {
                common += Clipper.Area(path);
            }
            double tolerance = Math.Max(1e-6 * Math.Max(area1, area2), 1e-4);
            if (Math.Abs(common - area2) <= tolerance)
            {
                return ComparePolygonTypeEnum.POL2_IN_POL1;
            }
            if (Math.Abs(common - area1) <= tolerance)
            {
                return ComparePolygonTypeEnum.POL1_IN_POL2;
            }
            return common > tolerance ? ComparePolygonTypeEnum.POL1_COLLIDE_POL2 : ComparePolygonTypeEnum.POL1_OUTSIDE_POL2;
        }

        /// <summary>
        /// Moves every edge of the polygon sideways by its offset (offsets[i] for the edge from
        /// point i to point i + 1; a shorter list repeats its last value) and puts each point where
        /// its two moved edges meet. The points are changed in place. A positive offset moves an
        /// edge to its right (outwards for a counter-clockwise outline), or to its left with
        /// toLeft; an open polyline keeps its end points on their single edges.
        /// </summary>
        public static void PolygonOffset(TSM.Polygon polygon, List<double> offsets, bool toLeft, bool openPolyline)
        {
            List<Point> points = Geo.ConvertListPointsFromPolygon(polygon);
            bool closingPoint = !openPolyline && points.Count > 3 && Geo.CompareTwoPoints2D(points[0], points[points.Count - 1]);
            int count = closingPoint ? points.Count - 1 : points.Count;
            if (count < 2 || offsets.Count == 0) return;

            int edges = openPolyline ? count - 1 : count;
            double[,] moved = new double[count, 2];
            for (int i = 0; i < count; i++)
            {
                int previousEdge = i - 1 < 0 ? (openPolyline ? -1 : edges - 1) : i - 1;
                int nextEdge = i < edges ? i : -1;
                double[] result = null;
                if (previousEdge >= 0 && nextEdge >= 0)
                {
                    result = MeetOfMovedEdges(points, count, previousEdge, nextEdge, offsets, toLeft);
                }
                if (result == null)
                {
                    int edge = nextEdge >= 0 ? nextEdge : previousEdge;
                    double[] normal = EdgeNormal(points, count, edge, toLeft);
                    double offset = OffsetOf(offsets, edge);
                    result = new[] { points[i].X + normal[0] * offset, points[i].Y + normal[1] * offset };
                }
                moved[i, 0] = result[0];
                moved[i, 1] = result[1];
            }
            for (int i = 0; i < count; i++)
            {
                points[i].X = moved[i, 0];
                points[i].Y = moved[i, 1];
            }
            if (closingPoint)
            {
                points[count].X = points[0].X;
                points[count].Y = points[0].Y;
            }
        }

        /// <summary>Area enclosed by the polygon in XY (always positive).</summary>
        public static double SummaryPolygonArea2D(TSM.Polygon polygon)
        {
            return SummaryPolygonArea2D(Geo.ConvertListPointsFromPolygon(polygon));
        }

        public static double SummaryPolygonArea2D(List<Point> points)
        {
            double area = 0.0;
            for (int i = 0; i < points.Count; i++)
            {
                Point a = points[i], b = points[(i + 1) % points.Count];
                area += a.X * b.Y - b.X * a.Y;
            }
            return Math.Abs(area) / 2.0;
        }

        /// <summary>Joins loose segments that meet end to end into closed polygons.</summary>
        public class CreatePolygons
        {
            /// <summary>Adds to polygons every closed chain the segments form (in any direction).</summary>
            public void Create(List<LineSegment> segments, ref List<TSM.Polygon> polygons)
            {
                List<LineSegment> left = new List<LineSegment>(segments);
                while (left.Count > 0)
                {
                    List<Point> chain = new List<Point> { left[0].Point1, left[0].Point2 };
                    left.RemoveAt(0);
                    bool extended = true;
                    while (extended && !Geo.CompareTwoPoints3D(chain[0], chain[chain.Count - 1]))
                    {
                        extended = false;
                        Point last = chain[chain.Count - 1];
                        for (int i = 0; i < left.Count; i++)
                        {
                            bool forward = Geo.CompareTwoPoints3D(left[i].Point1, last);
                            if (forward || Geo.CompareTwoPoints3D(left[i].Point2, last))
                            {
                                chain.Add(new Point(forward ? left[i].Point2 : left[i].Point1));
                                left.RemoveAt(i);
                                extended = true;
                                break;
                            }
                        }
                    }
                    if (chain.Count > 3 && Geo.CompareTwoPoints3D(chain[0], chain[chain.Count - 1]))
                    {
                        chain.RemoveAt(chain.Count - 1);
                        polygons.Add(Geo.ConvertPolygonFromListPoint(chain));
                    }
                }
            }
        }

        private static PolyTreeD Clip(TSM.Polygon subject, TSM.Polygon clip, ClipType clipType)
        {
            ClipperD clipper = new ClipperD(PRECISION);
            clipper.AddSubject(new PathsD { ToPath(subject) });
            clipper.AddClip(new PathsD { ToPath(clip) });
            PolyTreeD tree = new PolyTreeD();
            clipper.Execute(clipType, FillRule.NonZero, tree);
            return tree;
        }

        private static PathD ToPath(TSM.Polygon polygon)
        {
            PathD path = new PathD();
            foreach (object item in polygon.Points)
            {
                Point point = item as Point;
                if (point != null) path.Add(new PointD(point.X, point.Y));
            }
            return path;
        }

        private static TSM.Polygon ToPolygon(PathD path, double z)
        {
            TSM.Polygon polygon = new TSM.Polygon();
            foreach (PointD point in path)
            {
                polygon.Points.Add(new Point(point.x, point.y, z));
            }
            return polygon;
        }

        /// <summary>Outlines are the tree's non-hole nodes; islands inside holes become outlines of their own.</summary>
        private static void CollectOutlines(PolyPathD node, double z, List<PolygonWithHoles> result)
        {
            foreach (PolyPathD child in node)
            {
                if (child.IsHole)
                {
                    CollectOutlines(child, z, result);
                    continue;
                }
                PolygonWithHoles outline = new PolygonWithHoles();
                outline.contourPolygon = ToPolygon(child.Polygon, z);
                foreach (PolyPathD hole in child)
                {
                    outline.innerPolygons.Add(ToPolygon(hole.Polygon, z));
                }
                result.Add(outline);
                foreach (PolyPathD hole in child)
                {
                    CollectOutlines(hole, z, result);
                }
            }
        }

        private static double OffsetOf(List<double> offsets, int edge)
        {
            return offsets[Math.Min(edge, offsets.Count - 1)];
        }

        /// <summary>Unit normal of an edge, to its right (or left with toLeft), in XY.</summary>
        private static double[] EdgeNormal(List<Point> points, int count, int edge, bool toLeft)
        {
            Point a = points[edge], b = points[(edge + 1) % count];
            double dx = b.X - a.X, dy = b.Y - a.Y, length = Math.Sqrt(dx * dx + dy * dy);
            if (length == 0.0) return new[] { 0.0, 0.0 };
            double sign = toLeft ? -1.0 : 1.0;
            return new[] { sign * dy / length, -sign * dx / length };
        }

        /// <summary>Where the two moved edges meet; null when they are parallel.</summary>
        private static double[] MeetOfMovedEdges(List<Point> points, int count, int edge1, int edge2, List<double> offsets, bool toLeft)
        {
            double[] n1 = EdgeNormal(points, count, edge1, toLeft), n2 = EdgeNormal(points, count, edge2, toLeft);
            double o1 = OffsetOf(offsets, edge1), o2 = OffsetOf(offsets, edge2);
            Point a = points[edge1], b = points[(edge1 + 1) % count], c = points[edge2], d = points[(edge2 + 1) % count];
            double ax = a.X + n1[0] * o1, ay = a.Y + n1[1] * o1, cx = c.X + n2[0] * o2, cy = c.Y + n2[1] * o2;
            double rx = b.X - a.X, ry = b.Y - a.Y, sx = d.X - c.X, sy = d.Y - c.Y;
            double denominator = rx * sy - ry * sx;
            if (Math.Abs(denominator) <= 1e-9 * Math.Sqrt((rx * rx + ry * ry) * (sx * sx + sy * sy)))
            {
                return null;
            }
            double t = ((cx - ax) * sy - (cy - ay) * sx) / denominator;
            return new[] { ax + t * rx, ay + t * ry };
        }
    }
}
