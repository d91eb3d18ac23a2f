using System;
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;
using pelnovel;

/// <summary>
/// List and outline helpers of the panel layout, written from their callers: points in the local
/// XY plane, an outline as a list of its corner points (closed from the last back to the first).
/// </summary>
internal static class ContourHelpers
{
    /// <summary>
    /// Index of the first point at the given one's place, or -1.
    /// </summary>
    public static int IndexOf(List<Point> points, Point point)
    {
        return points.FindIndex(p => Geo.CompareTwoPoints3D(p, point));
    }

    /// <summary>
    /// Turns the list round so that the entry at the given index comes first; the order stays.
    /// </summary>
    public static void Move<T>(List<T> points, int index)
    {
        if (points.Count == 0 || index <= 0) return;
        index %= points.Count;
        List<T> front = points.GetRange(0, index);
        points.RemoveRange(0, index);
        points.AddRange(front);
    }

    /// <summary>
    /// Whether the outline runs clockwise in XY (its signed area is negative).
    /// </summary>
    public static bool PointsInClockWiseOrder<T>(List<T> points) where T : Point
    {
        double area = 0.0;
        for (int i = 0; i < points.Count; i++)
        {
            Point a = points[i], b = points[(i + 1) % points.Count];
            area += a.X * b.Y - b.X * a.Y;
        }
        return area < 0.0;
    }

    /// <summary>
    /// An inner outline (a hole) runs against the clockwise outer outline.
    /// </summary>
    public static bool IsInnerPolyCheck(List<PanelShapes.PanelPoint> points)
    {
        return !PointsInClockWiseOrder(points);
    }

    /// <summary>
    /// The lines come in pairs, each pair bounding one strip (the first and second line, the third
    /// and fourth, ...). Each strip is cut from the outline; every piece becomes a polygon whose
    /// points carry the kind of the strip's first line.
    /// </summary>
    public static void PolygonFromSimpleLines(List<Point> outline, List<PanelShapes.PanelSegment> lines, ref List<List<PanelShapes.PanelPoint>> polygons)
    {
        Tekla.Structures.Model.Polygon outlinePolygon = Geo.ConvertPolygonFromListPoint(outline);
        PolygonOperation operation = new PolygonOperation();
        for (int i = 0; i + 1 < lines.Count; i += 2)
        {
            Tekla.Structures.Model.Polygon strip = Geo.ConvertPolygonFromListPoint(new List<Point> { lines[i].Point1, lines[i].Point2, lines[i + 1].Point2, lines[i + 1].Point1 });
            foreach (PolygonOperation.PolygonWithHoles piece in operation.PolygonOperations(outlinePolygon, strip, PolygonOperation.PolygonOperationsEnum.INTERSECT))
            {
                List<PanelShapes.PanelPoint> polygon = new List<PanelShapes.PanelPoint>();
                foreach (Point p in piece.contourPolygon.Points)
                {
                    polygon.Add(new PanelShapes.PanelPoint(p, lines[i].Kind));
                }
                if (polygon.Count > 2)
                {
                    polygons.Add(polygon);
                }
            }
        }
    }

    /// <summary>
    /// Takes the edge from the point at the index to the next one out of the polygon's chain: the
    /// chain then starts at that edge's end and ends at its start, so the edge is only its closing.
    /// </summary>
    public static void RemoveLine(List<PanelShapes.PanelPoint> points, int index)
    {
        Move(points, index + 1);
    }
}
