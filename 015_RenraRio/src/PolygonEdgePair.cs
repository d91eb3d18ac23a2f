using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using pelnovel;

/// <summary>
/// Splits a four-point polygon into two opposite edges.
/// </summary>
class PolygonEdgePair
{
    #region Setters and Getters

    /// <summary>
    /// First edge of the polygon
    /// </summary>
    public LineSegment FirstEdge { get; protected set; }

    /// <summary>
    /// Edge opposite to the first edge
    /// </summary>
    public LineSegment SecondEdge { get; protected set; }
    #endregion // end of Setters and Getters

    #region Constructors and Destructors

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="polygon">Polygon with four points</param>
    public PolygonEdgePair(Polygon polygon)
    {
        LineSegment point1;
        LineSegment point2;

        // When the first two points share a Y value, edges 0-1 and 2-3 are taken. Otherwise edges
        // 1-2 and 3-0 are taken.
        if (Compare.EQ((polygon.Points[0] as Point).Y, (polygon.Points[1] as Point).Y))
        {
            point1 = new LineSegment(polygon.Points[0] as Point, polygon.Points[1] as Point);
            point2 = new LineSegment(polygon.Points[2] as Point, polygon.Points[3] as Point);
        }
        else
        {
            point1 = new LineSegment(polygon.Points[1] as Point, polygon.Points[2] as Point);
            point2 = new LineSegment(polygon.Points[3] as Point, polygon.Points[0] as Point);
        }

        // The sum of Y values decides which candidate edge becomes FirstEdge.
        if (Compare.GT(point1.Point1.Y + point1.Point2.Y, point2.Point1.Y + point2.Point2.Y))
        {
            FirstEdge = new LineSegment(point1.Point1, point1.Point2);
            SecondEdge = new LineSegment(point2.Point1, point2.Point2);
        }
        else
        {
            SecondEdge = new LineSegment(point1.Point1, point1.Point2);
            FirstEdge = new LineSegment(point2.Point1, point2.Point2);
        }
    }
    #endregion // end of Constructors and Destructors
}
