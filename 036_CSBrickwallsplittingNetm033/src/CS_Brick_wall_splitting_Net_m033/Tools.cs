/*
 * Static helpers for 2D polygon work in the wall splitting: sorting point loops into outer shapes
 * and holes, converting between polygons, bounding boxes and edge segments, testing edge
 * directions within a tolerance, zeroing coordinates, and formatting size strings. The
 * list-of-lists SeparatePolygons turns each point list into a Polygon through
 * PolygonHelper.CreatePolygon. It classifies them with PolygonOperation.CsCmpTwoPolygons and
 * converts the results back with Geo.ConvertListPointsFromPolygon. IsVectorVertical is also what
 * PolygonHelper falls back on when a polygon has no edge pointing exactly along +Y. No state is
 * kept between calls; methods that need a PolygonOperation create their own.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Windows.Forms;
using Tekla.Structures;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Plugins;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Datatype;
using System.Collections.Generic;
using pelnovel;

namespace CS_Brick_wall_splitting_Net_m033
{
    public static class Tools
    {
        /// <summary>
        /// Walks the list recursively: Point entries and objects that are not ArrayLists are passed
        /// over, and each nested ArrayList is descended into with the same rules.
        /// </summary>
        public static void DrawContourPoints(System.Collections.ArrayList list)
        {
            foreach (Object obj in list)
            {
                Tekla.Structures.Geometry3d.Point point = obj as Tekla.Structures.Geometry3d.Point;

                if (point != null)
                {
                    continue;
                }

                if (!(obj is ArrayList))
                {
                    continue;
                }
                else
                {
                    DrawContourPoints(obj as ArrayList);
                    continue;
                }
            }
        }

        public static void DrawArea2D(Tekla.Structures.Geometry3d.AABB area, string name)
        {

        }

        public static void DrawPolygon(Tekla.Structures.Model.Polygon polygon, string name)
        {
            // The two-argument form passes numberEdges as true.
            DrawPolygon(polygon, name, true);
        }

        public static void DrawPolygon(Tekla.Structures.Model.Polygon polygon, string name, bool numberEdges)
        {
            
        }

        public static void DrawPolygon(this Tekla.Structures.Model.Polygon polygon, int prefix)
        {
            
        }

        /// <summary>
        /// Separates polygon sets - geometries into inner (HOLE) and outer (SHAPE) polygon set
        /// </summary>
        public static void SeparatePolygons(ref List<List<Tekla.Structures.Geometry3d.Point>> shapes, ref List<List<Tekla.Structures.Geometry3d.Point>> holes, List<List<Tekla.Structures.Geometry3d.Point>> geometries)
        {
            // Classification is done on Polygon objects, and only the results are converted back
            // to point lists.
            List<Tekla.Structures.Model.Polygon> p_shapes = new List<Tekla.Structures.Model.Polygon>();
            List<Tekla.Structures.Model.Polygon> p_holes = new List<Tekla.Structures.Model.Polygon>();

            // The shapes and holes lists passed in are appended to, not cleared, so entries
            // already in them remain.
            SeparatePolygons(ref p_shapes, ref p_holes, geometries);

            foreach (Tekla.Structures.Model.Polygon poly in p_shapes)
            {
                List<Tekla.Structures.Geometry3d.Point> points = Geo.ConvertListPointsFromPolygon(poly);

                // A polygon that converts to an empty point list is dropped, so the output lists
                // can be shorter than the polygon lists.
                if (points.Count > 0)
                {
                    shapes.Add(points);
                }
            }

            foreach (Tekla.Structures.Model.Polygon poly in p_holes)
            {
                List<Tekla.Structures.Geometry3d.Point> points = Geo.ConvertListPointsFromPolygon(poly);

                if (points.Count > 0)
                {
                    holes.Add(points);
                }
            }
        }

        /// <summary>
        /// Every polygon that CsCmpTwoPolygons places inside polygon i becomes a hole and is
        /// skipped as an outer candidate later. Polygon i itself always goes to shapes. A polygon
        /// already visited as i is taken out of shapes again when it later becomes a hole.
        /// </summary>
        public static void SeparatePolygons(ref List<Tekla.Structures.Model.Polygon> shapes, ref List<Tekla.Structures.Model.Polygon> holes, List<List<Tekla.Structures.Geometry3d.Point>> geometries)
        {
            // Indices already placed among the holes; they are neither used again as the outer
            // polygon i nor tested as an inner polygon j.
            List<int> skipPositions = new List<int>();
            PolygonOperation pop = new PolygonOperation();
            List<Tekla.Structures.Model.Polygon> polygons = new List<Tekla.Structures.Model.Polygon>();

            foreach (List<Tekla.Structures.Geometry3d.Point> pts in geometries)
            {
                Tekla.Structures.Model.Polygon poly = PolygonHelper.CreatePolygon(pts);

                if (poly != null)
                {
                    polygons.Add(poly);
                }                
            }

            // Worked case: A contains B, and B contains C. At i=0, B is reported inside A and
            // becomes a hole; C does too if CsCmpTwoPolygons reports it inside A. A goes to
            // shapes, and indices 1 and 2 are then skipped, giving shapes [A] and holes [B, C].
            for (int i = 0; i < polygons.Count; i++)
            {
                if (skipPositions.Contains(i))
                {
                    continue;
                }

                // Each polygon i that is not skipped is compared against every other polygon that
                // is not skipped, so the work grows with the square of the count.
                for (int j = 0; j < polygons.Count; j++)
                {
                    if (i != j && !skipPositions.Contains(j))
                    {
                        PolygonOperation.ComparePolygonTypeEnum comparePolygType = pop.CsCmpTwoPolygons(polygons[i], polygons[j]);

                        // check if pol2 is in pol1, pol2 is hole, pol1 is shape, we want elements to be
                        // properly inserted into itself
                        if (comparePolygType == PolygonOperation.ComparePolygonTypeEnum.POL2_IN_POL1)
                        {
                            // IsWindow lets every polygon through, so in practice holes.Contains
                            // is what stops a polygon being added twice.
                            if (IsWindow(polygons[j]) && !holes.Contains(polygons[j]))
                            {
                                holes.Add(polygons[j]);
                                shapes.Remove(polygons[j]);
                                skipPositions.Add(j);
                            }
                        }
                    }
                }

                // This guard stops duplicate entries, because shapes may already hold entries when
                // the method starts.
                if (!shapes.Contains(polygons[i]))
                {
                    shapes.Add(polygons[i]);
                }
            }
        }

        /// <summary>
        /// PATCH Fucntion always returns true!
        /// </summary>
        public static bool IsWindow(Tekla.Structures.Model.Polygon polygon)
        {
            bool isWindow = true;

            return isWindow;
        }

        public static PolygonOperation.ComparePolygonTypeEnum GetTwoPolygonsPositionsCompareType(Tekla.Structures.Model.Polygon pol1, Tekla.Structures.Model.Polygon pol2)
        {
            // A new PolygonOperation is created on every call, so nothing carries over between
            // comparisons.
            PolygonOperation polOperation = new PolygonOperation();

            return polOperation.CsCmpTwoPolygons(pol1, pol2);            
        }

        /// <summary>
        /// Creates polygon from Axis Aligned Bounding Box
        /// </summary>
        /// <param name="area">rectangle used to create polygon</param>
        /// <returns>newly created polygon</returns>
        public static Tekla.Structures.Model.Polygon GetPolygonFromArea2D(Tekla.Structures.Geometry3d.AABB area)
        {
            // A null area gives a null result rather than an empty polygon.
            Tekla.Structures.Model.Polygon polygon = null;

            if (area != null)
            {
                polygon = new Tekla.Structures.Model.Polygon();
                Tekla.Structures.Geometry3d.Point p;

                // The corners run (minX,minY), (minX,maxY), (maxX,maxY), (maxX,minY), with Z
                // dropped. For min (0,0) and max (2,1), PolygonHelper's winding value is -2, so
                // the polygon is not treated as a hole. Its first edge points along +Y, so
                // CorrectPolygon leaves the order unchanged.
                p = new Tekla.Structures.Geometry3d.Point(area.MinPoint.X, area.MinPoint.Y, 0);
                int i = polygon.Points.Add(p);

                p = new Tekla.Structures.Geometry3d.Point(area.MinPoint.X, area.MaxPoint.Y, 0);
                polygon.Points.Add(p);

                p = new Tekla.Structures.Geometry3d.Point(area.MaxPoint.X, area.MaxPoint.Y, 0);
                polygon.Points.Add(p);

                p = new Tekla.Structures.Geometry3d.Point(area.MaxPoint.X, area.MinPoint.Y, 0);
                polygon.Points.Add(p);
            }

            return polygon;
        }

        /// <summary>
        /// Creates an AABB that covers area taken by points of a polygon
        /// </summary>
        public static Tekla.Structures.Geometry3d.AABB GetPolygonBoundingBox(Tekla.Structures.Model.Polygon polygon)
        {
            // Only X and Y bounds are updated. The box starts empty (min above max) so the first
            // point sets them; the whole Z range stays 0.
            Tekla.Structures.Geometry3d.AABB area = new AABB(new Point(double.MaxValue, double.MaxValue, 0), new Point(double.MinValue, double.MinValue, 0));

            // For a null polygon, or one with no points, the box comes back inverted, with
            // MinPoint at double.MaxValue and MaxPoint at double.MinValue, so callers must expect
            // min greater than max.
            if (polygon != null)
            {
                foreach (Tekla.Structures.Geometry3d.Point p in polygon.Points)
                {
                    if (p.X < area.MinPoint.X)
                    {
                        area.MinPoint.X = p.X;
                    }

                    if (p.X > area.MaxPoint.X)
                    {
                        area.MaxPoint.X = p.X;
                    }

                    if (p.Y < area.MinPoint.Y)
                    {
                        area.MinPoint.Y = p.Y;
                    }

                    if (p.Y > area.MaxPoint.Y)
                    {
                        area.MaxPoint.Y = p.Y;
                    }
                }
            }

            return area;
        }

        public static List<Tekla.Structures.Geometry3d.LineSegment> GetLineSegmentsFromPolygon(Tekla.Structures.Model.Polygon polygon)
        {
            List<Tekla.Structures.Geometry3d.LineSegment> lines = new List<LineSegment>();

            // Fewer than two points gives an empty list. Otherwise n points give n segments,
            // including the closing edge from the last point back to the first. With two points,
            // this means A→B and also B→A.
            if (polygon.Points.Count >= 2)
            {
                for (int i = 0; i < polygon.Points.Count; i++)
                {
                    // The modulo wraps the last index back to 0, which produces the closing edge.
                    int i2 = (polygon.Points.Count + i + 1) % polygon.Points.Count;
                    Tekla.Structures.Geometry3d.LineSegment l = new LineSegment(polygon.Points[i] as Tekla.Structures.Geometry3d.Point, polygon.Points[i2] as Tekla.Structures.Geometry3d.Point);

                    lines.Add(l);
                }
            }

            return lines;
        }

        /// <summary>
        /// Only the normalised X and Y are checked and Z is ignored. For example, (1,0,5)
        /// normalises to about (0.196, 0, 0.981), and since X exceeds epsilon and Y is within it,
        /// the vector counts as horizontal.
        /// </summary>
        public static bool IsVectorHorizontal(Tekla.Structures.Geometry3d.Vector vect)
        {
            if (Compare.GT(Math.Abs(vect.GetNormal().X), pelnovel.Constants.CS_EPSILON))
            {
                if (Compare.LE(Math.Abs(vect.GetNormal().Y), pelnovel.Constants.CS_EPSILON))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// This mirrors IsVectorHorizontal: X must be within epsilon and Y above it, and Z is not
        /// checked.
        /// </summary>
        public static bool IsVectorVertical(Tekla.Structures.Geometry3d.Vector vect)
        {
            if (Compare.LE(Math.Abs(vect.GetNormal().X), pelnovel.Constants.CS_EPSILON))
            {
                if (Compare.GT(Math.Abs(vect.GetNormal().Y), pelnovel.Constants.CS_EPSILON))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Sets z coordinate of given point to zero
        /// </summary>
        public static void Trim(ref Tekla.Structures.Geometry3d.Point point)
        {
            Trim(ref point, "z");
        }

        /// <summary>
        /// Overloaded Trim function. Axis argument is string and can be one of the following:
        /// x, y, z
        /// Function sets given axis coordinate to zero, and rest of them leaves untouched.
        /// </summary>
        public static void Trim(ref Tekla.Structures.Geometry3d.Point point, string axis)
        {
            if (point != null)
            {
                if (axis != null)
                {
                    // The axis match ignores case. A null point, a null axis or any axis other
                    // than x, y or z leaves the point unchanged. On a match, the caller's variable
                    // is given a new Point, and the original Point object is not modified.
                    string axisLowerStr = axis.ToLower();

                    switch (axisLowerStr)
                    {
                        case "x":
                            point = new Tekla.Structures.Geometry3d.Point(0, point.Y, point.Z);
                            break;

                        case "y":
                            point = new Tekla.Structures.Geometry3d.Point(point.X, 0, point.Z);
                            break;

                        case "z":
                            point = new Tekla.Structures.Geometry3d.Point(point.X, point.Y, 0);
                            break;

                        default:
                            point = point;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Sets z coordinate of given point to zero
        /// </summary>
        /// <returns>trimmed point</returns>
        public static Tekla.Structures.Geometry3d.Point Trim(Tekla.Structures.Geometry3d.Point point)
        {
            if (point != null)
            {
                // Only the local copy of the reference is replaced, so the caller's Point object
                // keeps its Z. The return value is a new point with Z set to 0.
                Trim(ref point);
                return point;
            }

            return null;
        }

        /// <summary>
        /// Cuts size string by replacing given size with size of second profile
        /// </summary>
        public static string ConstructWallProfileString(double width, double height)
        {
            string size = string.Empty;
            string w = string.Empty;
            string h = string.Empty;

            CultureInfo myculture = new CultureInfo(CsConst.LOC.INDEPENDENT);

            // Both sizes are rounded to two decimals before formatting. For example, width 200.456
            // and height 3000 give 200.46 and 3000, which join as "200.46*3000" in a culture that
            // uses a point as the decimal separator.
            double width_r = Math.Round(width, 2);
            double height_r = Math.Round(height, 2);
            
            try
            {
                w = Convert.ToString(width_r, myculture);
                h = Convert.ToString(height_r, myculture);
            }
            catch
            {
                w = CsConst.EMPTY_VALUE_STRING;
                h = CsConst.EMPTY_VALUE_STRING;
            }
            finally
            {
                // Running in finally means the "w*h" string is always built, using either the
                // converted numbers or the CsConst.EMPTY_VALUE_STRING fallback on both sides.
                size = w + "*" + h;
            }

            return size;
        }

        /// <summary>
        /// Uses Compare.EQ, so values match within the library's tolerance rather than exactly. The
        /// whole list is always scanned, and an empty list returns false.
        /// </summary>
        public static bool IsDoubleInCollection(List<double> list, double value)
        {
            bool isInCollection = false;

            foreach (double listVal in list)
            {
                if (Compare.EQ(listVal, value))
                {
                    isInCollection = true;
                }
            }

            return isInCollection;
        }
    }
}
