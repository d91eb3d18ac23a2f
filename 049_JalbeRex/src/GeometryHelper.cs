using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;

using pelnovel;
using Model = Tekla.Structures.Model.Model;

/// <summary>
/// Angle, area, winding and offset helpers of the roof plate builder, written from its callers.
/// </summary>
internal static class GeometryHelper
{
    /// <summary>
    /// Radians to degrees.
    /// </summary>
    public static double RadiansToDegrees(double angle)
    {
        return angle * 180.0 / Math.PI;
    }

    /// <summary>
    /// Degrees to radians.
    /// </summary>
    public static double DegreesToRadians(double angle)
    {
        return angle * Math.PI / 180.0;
    }

    /// <summary>
    /// Brings an angle in degrees into 0 to 180, so opposite directions give the same angle.
    /// </summary>
    public static double NormalizeAngle(double angle)
    {
        while (Compare.LT(angle, 0.0))
            angle += 360.0;

        while (Compare.GT(angle, 360.0))
            angle -= 360.0;

        if (Compare.GT(angle, 180.0))
            angle -= 180.0;

        return angle;
    }

    /// <summary>
    /// The point rounded to the given number of decimals.
    /// </summary>
    public static Point RoundPoint(Point point, int decimals)
    {
        return new Point(Math.Round(point.X, decimals), Math.Round(point.Y, decimals), Math.Round(point.Z, decimals));
    }

    /// <summary>
    /// Area of the outline projected on XY.
    /// </summary>
    public static double AreaInXY(List<Point> points)
    {
        double sum = 0.0;

        for (int i = 0; i < points.Count; i++)
        {
            Point next = points[(i + 1) % points.Count];
            sum += points[i].X * next.Y - next.X * points[i].Y;
        }

        return Math.Abs(sum / 2.0);
    }

    /// <summary>
    /// Area of the outline projected on XZ.
    /// </summary>
    public static double AreaInXZ(List<Point> points)
    {
        double sum = 0.0;

        for (int i = 0; i < points.Count; i++)
        {
            Point next = points[(i + 1) % points.Count];
            sum += points[i].X * next.Z - next.X * points[i].Z;
        }

        return Math.Abs(sum / 2.0);
    }

    /// <summary>
    /// A line in the model between two points: the line component on a two-point polygon.
    /// </summary>
    public static void DrawModelLine(Point start, Point end)
    {
        Polygon polygon = new Polygon();
        polygon.Points.Add(start);
        polygon.Points.Add(end);

        ComponentInput input = new ComponentInput();
        input.AddInputPolygon(polygon);

        Component line = new Component();
        line.SetComponentInput(input);
        line.Number = 90000098;
        line.Insert();
    }

    /// <summary>
    /// True when the outline turns counterclockwise in XY; the first triple of points that is not
    /// collinear decides.
    /// </summary>
    public static bool IsCounterClockwise(List<Point> points)
    {
        double turn = 0.0;

        for (int i = 0; i < points.Count && Compare.EQ(turn, 0.0); i++)
        {
            Point a = points[i], b = points[(i + 1) % points.Count], c = points[(i + 2) % points.Count];
            turn = (b.X - a.X) * (c.Y - a.Y) - (b.Y - a.Y) * (c.X - a.X);
        }

        return Compare.GT(turn, 0.0);
    }

    /// <summary>
    /// Shifts each side of the outline by its offset (side i runs from point i to point i + 1);
    /// missing offsets count as 0.
    /// </summary>
    public static void OffsetSides(List<Point> points, Model model, params double[] offsets)
    {
        OffsetSides(points, model, new List<double>(offsets));
    }

    /// <summary>
    /// Shifts each side of the outline in the XY plane of the current work plane by its offset
    /// (outward for a positive one) and joins the shifted side to the lines of its neighbours. The
    /// points are moved in place, one side after the other.
    /// </summary>
    public static void OffsetSides(List<Point> points, Model model, List<double> offsets)
    {
        List<double> shifts = new List<double>(offsets);

        while (shifts.Count < points.Count)
            shifts.Add(0.0);

        bool counterClockwise = IsCounterClockwise(points);

        if (points.Count < 2)
            return;

        for (int index = 0; index < points.Count; index++)
        {
            int next = (index + 1) % points.Count,
                afterNext = (index + 2) % points.Count,
                previous = (index + points.Count - 1) % points.Count;

            Point start = new Point(points[index]),
                  end = new Point(points[next]);

            Vector side = new Vector(start.X - end.X, start.Y - end.Y, 0.0).GetNormal();
            Vector normal = new Vector(end.Y - start.Y, start.X - end.X, 0.0).GetNormal();

            double shift = counterClockwise ? shifts[index] : -shifts[index];

            Point shiftedStart = new Point(start.X + normal.X * shift, start.Y + normal.Y * shift, start.Z),
                  shiftedEnd = new Point(end.X + normal.X * shift, end.Y + normal.Y * shift, end.Z);

            Line shifted = new Line(shiftedStart, shiftedEnd);
            LineSegment atStart = Intersection.LineToLine(shifted, new Line(start, points[previous]));
            LineSegment atEnd = Intersection.LineToLine(shifted, new Line(end, points[afterNext]));

            Geo.CopyPointPosition(points[index], atStart != null ? atStart.Point1 : shiftedStart);
            Geo.CopyPointPosition(points[next], atEnd != null ? atEnd.Point1 : shiftedEnd);
        }
    }

    /// <summary>
    /// True when the outline has no reflex corner in XY.
    /// </summary>
    public static bool IsConvex(List<Point> points)
    {
        bool hasLeft = false, hasRight = false;

        for (int i = 0; i < points.Count; i++)
        {
            Point a = points[i], b = points[(i + 1) % points.Count], c = points[(i + 2) % points.Count];
            double turn = (b.X - a.X) * (c.Y - b.Y) - (b.Y - a.Y) * (c.X - b.X);

            hasLeft |= Compare.GT(turn, 0.0);
            hasRight |= Compare.LT(turn, 0.0);
        }

        return !(hasLeft && hasRight);
    }

    /// <summary>
    /// The points of a list of points (a contour's points).
    /// </summary>
    public static List<Point> ToPointList(ArrayList points)
    {
        return points.Cast<Point>().ToList();
    }

    /// <summary>
    /// The points of a polygon.
    /// </summary>
    public static List<Point> ToPointList(Polygon polygon)
    {
        return Geo.ConvertListPointsFromPolygon(polygon);
    }

    /// <summary>
    /// The angle at a between the rays to b and c, in radians (0 to pi).
    /// </summary>
    public static double AngleAt(Point a, Point b, Point c)
    {
        Vector first = new Vector(b.X - a.X, b.Y - a.Y, b.Z - a.Z),
               second = new Vector(c.X - a.X, c.Y - a.Y, c.Z - a.Z);

        return first.GetAngleBetween(second);
    }
}
