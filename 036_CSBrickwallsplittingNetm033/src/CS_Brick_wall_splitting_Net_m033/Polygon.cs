using System;
using System.Collections;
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
    public class PolygonHelper
    {
        /// <summary>
        /// Only the first three points are tested, so the turn at the second point decides the
        /// winding of the whole outline. Polygons with fewer than three points always report false.
        /// </summary>
        private static bool IsPolygonCounterClockwise(Tekla.Structures.Model.Polygon polygon)
        {
            int pointsCount = polygon.Points.Count;

            if (pointsCount >= 3)
            {
                Tekla.Structures.Geometry3d.Point p1 = polygon.Points[0] as Tekla.Structures.Geometry3d.Point;
                Tekla.Structures.Geometry3d.Point p2 = polygon.Points[1] as Tekla.Structures.Geometry3d.Point;
                Tekla.Structures.Geometry3d.Point p3 = polygon.Points[2] as Tekla.Structures.Geometry3d.Point;

                // Twice the signed area of triangle p1-p2-p3. For (0,0), (1,0), (1,1): a = 1*1 + 0
                // + 0 - 0 - 0 - 0 = 1, which is positive, so the order is counterclockwise.
                double a = p2.X * p3.Y + p1.X * p2.Y + p1.Y * p3.X - p1.Y * p2.X - p2.Y * p3.X - p1.X * p3.Y;

                return (a > 0);
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// returns TRUE if points are in counterclock wise order, this indicates polygon is a hole
        /// </summary>
        public static bool IsPolygonHole(Tekla.Structures.Model.Polygon polygon)
        {
            // Holes are recognised purely by winding, so reversing an outline's point order turns
            // a shape into a hole and back.
            return IsPolygonCounterClockwise(polygon);
        }

        /// <summary>
        /// Creates new polygon object from list of points and sets z values to 0
        /// </summary>
        public static Tekla.Structures.Model.Polygon CreatePolygon2D(List<Tekla.Structures.Geometry3d.Point> points)
        {
            Tekla.Structures.Model.Polygon polygon = new Tekla.Structures.Model.Polygon();

            foreach (Tekla.Structures.Geometry3d.Point point in points)
            {
                // A new point is built so the caller's list is left untouched. Only Z is dropped.
                Tekla.Structures.Geometry3d.Point pt = new Tekla.Structures.Geometry3d.Point(point.X, point.Y, 0);

                polygon.Points.Add(pt);
            }

            return polygon;
        }

        /// <summary>
        /// Creates new polygon object from list of points
        /// </summary>
        public static Tekla.Structures.Model.Polygon CreatePolygon(List<Tekla.Structures.Geometry3d.Point> points)
        {
            Tekla.Structures.Model.Polygon polygon = new Tekla.Structures.Model.Polygon();

            foreach (Tekla.Structures.Geometry3d.Point point in points)
            {
                // Points are copied so later reordering or reversing of this polygon never touches
                // the caller's points.
                Tekla.Structures.Geometry3d.Point pt = new Tekla.Structures.Geometry3d.Point(point.X, point.Y, point.Z);

                polygon.Points.Add(pt);
            }

            return polygon;
        }

        /// <summary>
        /// Returns the index of the first point that starts a matching edge, or -1. With
        /// findVertical only an edge pointing in +Y counts; without it, any edge whose normalised X
        /// is within epsilon counts, up or down. The loop stops one short, so the closing edge from
        /// the last point back to the first is never examined. Fewer than two points give -1.
        /// </summary>
        private static int GetVerticalPolygonPosition(Tekla.Structures.Model.Polygon polygon, bool findVertical)
        {
            int pos = -1;

            // find first point that is start of vertical edge
            bool is_vertical = false;

            for (int j = 0; j < polygon.Points.Count - 1; j++)
            {
                int nextPos = (polygon.Points.Count + j + 1) % polygon.Points.Count;

                Tekla.Structures.Geometry3d.Point p1 = polygon.Points[j] as Tekla.Structures.Geometry3d.Point;
                Tekla.Structures.Geometry3d.Point p2 = polygon.Points[nextPos] as Tekla.Structures.Geometry3d.Point;
                Tekla.Structures.Geometry3d.Vector v1 = new Tekla.Structures.Geometry3d.Vector(p2 - p1);

                if (findVertical)
                {
                    // A downward (0,-1,0) edge does not match here; CorrectPolygon relies on
                    // reversing the order to catch it.
                    if (v1.GetNormal().Equals(new Tekla.Structures.Geometry3d.Vector(0, 1, 0)))
                    {
                        pos = j;
                        is_vertical = true;
                    }
                }
                else
                {
                    if (Tools.IsVectorVertical(v1))
                    {
                        pos = j;
                        is_vertical = true;
                    }
                }

                if (is_vertical)
                {
                    break;
                }
            }

            return pos;
        }

        /// <summary>
        /// Corrects polygon points order and shifts by several points, to make vertical edge a beginning and end point
        /// </summary>
        public static void CorrectPolygon(ref Tekla.Structures.Model.Polygon polygon)
        {
            // Three attempts in order: an upward edge as given, then the same after reversing the
            // order (a downward edge becomes upward), then any near-vertical edge. Once reversed,
            // the polygon stays reversed even if no vertical edge turns up.
            bool findVertical = true;
            int firstVerticalPosition = GetVerticalPolygonPosition(polygon, findVertical);

            if (firstVerticalPosition != -1)
            {
                ReorderPoints(ref polygon, firstVerticalPosition);
                return;
            }

            // there is no vertical edge
            ReversePointOrder(ref polygon);
            firstVerticalPosition = GetVerticalPolygonPosition(polygon, findVertical);
            if (firstVerticalPosition != -1)
            {
                ReorderPoints(ref polygon, firstVerticalPosition);
                return;
            }
            else
            {
                findVertical = false;
            }

            firstVerticalPosition = GetVerticalPolygonPosition(polygon, findVertical);

            if (firstVerticalPosition != -1)
            {
                ReorderPoints(ref polygon, firstVerticalPosition);
            }
        }

        /// <summary>
        /// Reorders points of polygon, points o offsetted in list by posotion value
        /// </summary>
        private static void ReorderPoints(ref Tekla.Structures.Model.Polygon polygon, int position)
        {
            // Position 0 is already first, and -1 means nothing was found; both leave the list as
            // is. Example with 4 points and position 2: the new order is 2, 3, 0, 1.
            if (position > 0)
            {
                ArrayList al = new ArrayList();

                for (int i = 0; i < polygon.Points.Count; i++)
                {
                    // Adding Count keeps the index non-negative before the modulo.
                    al.Add(polygon.Points[(position + polygon.Points.Count + i) % polygon.Points.Count] as Tekla.Structures.Geometry3d.Point);
                }

                // The ArrayList holds the same point objects, so clearing first does not lose
                // them.
                polygon.Points.Clear();
                polygon.Points.AddRange(al);
            }
        }

        /// <summary>
        /// Reverses points order in given polygon
        /// </summary>
        private static void ReversePointOrder(ref Tekla.Structures.Model.Polygon polygon)
        {
            ArrayList al = new ArrayList();

            for (int i = polygon.Points.Count - 1; i >= 0; i--)
            {
                al.Add(polygon.Points[i] as Tekla.Structures.Geometry3d.Point);
            }

            polygon.Points.Clear();
            polygon.Points.AddRange(al);
        }
    }
}
