/*
 * Takes a part's solid, drops every face that lies in a plane of its bounding box, and groups the
 * remaining faces into single-face cut groups and chained notch groups. For each notch group it
 * keeps the distinct points above Z = 0 as a contour. For each four-point cut face with two points
 * above Z = 0 and two at or below it, the face's edges are intersected with the constant-Y planes
 * through two ordered box corners to give upper and lower outline points. Box corners are appended
 * unless a cut face already reaches them, both outlines are sorted, and every collected point is
 * passed to a SetPlane between its Begin and End calls.
 */
using System;
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Solid;
using pelnovel;
using Model = Tekla.Structures.Model.Model;
using LorlaZo;

internal class PartSlicer
{
    private Model model;

    /// <summary>
    /// Copy of the solid's maximum point, read once in the constructor; its X and Y act as box
    /// limits in the later checks.
    /// </summary>
    public Point MaxPoint { get; protected set; }

    public Point MinPoint { get; protected set; }

    /// <summary>
    /// Two points per qualifying cut face, taken from its Z &gt; 0 edge, plus any box corners at
    /// upperZ that were not suppressed; the list is sorted at the end of the constructor.
    /// </summary>
    public List<Point> UpperPoints { get; protected set; }

    /// <summary>
    /// Same as UpperPoints but built from the face's lower edge, with corners at lowerZ.
    /// </summary>
    public List<Point> LowerPoints { get; protected set; }

    /// <summary>
    /// One list per notch group, holding that group's distinct points with Z &gt; 0.
    /// </summary>
    public List<List<Point>> ContourGroups { get; protected set; }

    public PartSlicer(Part part, Model model)
    {
        Tekla.Structures.Model.Solid solid = part.GetSolid();
        this.model = model;
        MaxPoint = new Point(solid.MaximumPoint);
        MinPoint = new Point(solid.MinimumPoint);
        ContourGroups = new List<List<Point>>();
        UpperPoints = new List<Point>();
        LowerPoints = new List<Point>();

        // The coordinate system passed to Begin has its origin at the minimum X, Y 0 and the
        // maximum Z, with the box points added before Begin.
        Point origin = new Point(MinPoint.X, 0.0, MaxPoint.Z);
        SetPlane setPlane = new SetPlane(model);
        setPlane.AddPoints(new Point[] { MaxPoint, MinPoint });
        setPlane.Begin(new CoordinateSystem(origin, new Vector(100.0, 0.0, 0.0), new Vector(0.0, 0.0, -100.0)));

        // Pipeline: the six box faces, then the solid's face polygons, then only the faces not
        // lying in a box plane, then those faces grouped by shared points.
        List<Polygon> boxFaces = GetBoundingBoxFaces(MinPoint, MaxPoint);
        List<Polygon> faces = GetFacePolygons(part.GetSolid().GetFaceEnumerator());
        List<Polygon> cutFaces = RemoveBoundingFaces(faces, boxFaces);
        List<PolygonGroup> groups = GroupPolygons(cutFaces, MinPoint, MaxPoint);

        // Each flag controls one box corner added after the loop; a cut face whose lower edge
        // already lies on the matching corner's Y clears it.
        bool addBA = true;
        bool addBB = true;
        bool addAB = true;
        bool addAA = true;

        double aX, bX, aY, bY, upperZ, lowerZ;
        // Corner names give the corner that supplies X, then the one that supplies Y; for example,
        // BA is (cornerB.X, cornerA.Y).
        GeometryExtensions.OrderValues(MinPoint.X, MaxPoint.X, out aX, out bX);
        GeometryExtensions.OrderValues(MinPoint.Y, MaxPoint.Y, out aY, out bY);
        GeometryExtensions.OrderValues(MinPoint.Z, MaxPoint.Z, out upperZ, out lowerZ);

        Point cornerA = new Point(aX, aY);
        Point cornerB = new Point(bX, bY);

        for (int i = 0; i < groups.Count; i++)
        {
            if (groups[i].polygons.Count <= 0)
                continue;

            if (groups[i].type == ExportConstants.PolygonGroupTypes.CUT)
            {
                Polygon polygon = groups[i].polygons[0];
                List<Point> upper = new List<Point>();
                List<Point> lower = new List<Point>();
                // Compare.GT uses a tolerance, so a point at or within tolerance of Z = 0 counts
                // as lower.
                foreach (Point point in polygon.Points)
                {
                    if (Compare.GT(point.Z, 0.0))
                        upper.Add(point);
                    else
                        lower.Add(point);
                }

                // Only faces split evenly into two upper and two lower points produce edge points;
                // any other cut face adds nothing and leaves the flags unchanged.
                if (upper.Count == 2 && lower.Count == 2)
                {
                    Point edgePoint;
                    Point otherPoint;
                    // The edge point is the upper point whose Y matches a box Y limit. Only
                    // upper[0] is tested, so upper[1] is chosen whenever upper[0] does not match.
                    if (Compare.EQ(upper[0].Y, MaxPoint.Y) || Compare.EQ(upper[0].Y, MinPoint.Y))
                    {
                        edgePoint = upper[0];
                        otherPoint = upper[1];
                    }
                    else
                    {
                        edgePoint = upper[1];
                        otherPoint = upper[0];
                    }

                    double farX;
                    if (Compare.GT(edgePoint.X, otherPoint.X))
                        farX = edgePoint.X;
                    else
                        farX = otherPoint.X;

                    // A plane is intersected only if neither upper point already sits on that
                    // corner's Y. The same flags are reused for the lower edge.
                    bool intersectA = !EqualsEither(edgePoint.Y, otherPoint.Y, cornerA.Y);
                    bool intersectB = !EqualsEither(edgePoint.Y, otherPoint.Y, cornerB.Y);
                    // Each call appends exactly two points, first the cornerB-side point and then
                    // the cornerA-side point.
                    AddEdgePoints(upper, UpperPoints, cornerB, cornerA, intersectA, intersectB);
                    AddEdgePoints(lower, LowerPoints, cornerB, cornerA, intersectA, intersectB);

                    try
                    {
                        // These are the two lower points just appended. If farX is nearer
                        // cornerB.X, the B-side corners (BA, BB) are suppressed; otherwise the
                        // A-side ones (AA, AB) are.
                        double lastY = LowerPoints[LowerPoints.Count - 1].Y;
                        double previousY = LowerPoints[LowerPoints.Count - 2].Y;
                        if (Compare.GT(Math.Abs(cornerA.X - farX), Math.Abs(cornerB.X - farX)))
                        {
                            if (EqualsEither(lastY, previousY, cornerA.Y))
                                addBA = false;
                            if (EqualsEither(lastY, previousY, cornerB.Y))
                                addBB = false;
                        }
                        else
                        {
                            if (EqualsEither(lastY, previousY, cornerA.Y))
                                addAA = false;
                            if (EqualsEither(lastY, previousY, cornerB.Y))
                                addAB = false;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            else
            {
                // Contains decides whether a point counts as a duplicate, so a vertex shared by
                // adjacent polygons is kept once. Points at or below Z = 0 are ignored.
                List<Point> contour = new List<Point>();
                for (int j = 0; j < groups[i].polygons.Count; j++)
                {
                    for (int k = 0; k < groups[i].polygons[j].Points.Count; k++)
                    {
                        Point point = (Point)groups[i].polygons[j].Points[k];
                        if (!contour.Contains(point) && Compare.GT(point.Z, 0.0))
                            contour.Add(point);
                    }
                }

                if (contour.Count > 0)
                {
                    AddPointsToPlane(setPlane, contour);
                    ContourGroups.Add(contour);
                }
            }
        }

        // Corners not suppressed by any cut face close the outline, each added at both upperZ and
        // lowerZ so the two lists stay paired.
        if (addBA)
        {
            UpperPoints.Add(new Point(cornerB.X, cornerA.Y, upperZ));
            LowerPoints.Add(new Point(cornerB.X, cornerA.Y, lowerZ));
        }
        if (addBB)
        {
            UpperPoints.Add(new Point(cornerB.X, cornerB.Y, upperZ));
            LowerPoints.Add(new Point(cornerB.X, cornerB.Y, lowerZ));
        }
        if (addAA)
        {
            UpperPoints.Add(new Point(cornerA.X, cornerA.Y, upperZ));
            LowerPoints.Add(new Point(cornerA.X, cornerA.Y, lowerZ));
        }
        if (addAB)
        {
            UpperPoints.Add(new Point(cornerA.X, cornerB.Y, upperZ));
            LowerPoints.Add(new Point(cornerA.X, cornerB.Y, lowerZ));
        }

        // Both lists are sorted before being added, so the SetPlane receives them in sorted order
        // rather than in the order they were collected.
        UpperPoints.Sort(new PointAnticlockwiseSorter());
        LowerPoints.Sort(new PointAnticlockwiseSorter());
        AddPointsToPlane(setPlane, UpperPoints);
        AddPointsToPlane(setPlane, LowerPoints);
        setPlane.End();
    }

    /// <summary>
    /// Tolerance-based test of whether value matches at least one of the two numbers.
    /// </summary>
    private bool EqualsEither(double first, double second, double value)
    {
        return Compare.EQ(first, value) || Compare.EQ(second, value);
    }

    /// <summary>
    /// Needs at least two points in edge; only the first two are used. The lower-Y point is the
    /// fallback on the cornerB side and the higher-Y point on the cornerA side, and the X range
    /// passed on runs from cornerB.X to cornerA.X.
    /// </summary>
    private void AddEdgePoints(List<Point> edge, List<Point> target, Point planePointB, Point planePointA, bool intersectA, bool intersectB)
    {
        Point lowPoint;
        Point highPoint;
        if (Compare.LT(edge[0].Y, edge[1].Y))
        {
            lowPoint = edge[0];
            highPoint = edge[1];
        }
        else
        {
            lowPoint = edge[1];
            highPoint = edge[0];
        }

        Line line = new Line(highPoint, lowPoint);
        AddIntersectionPoint(target, line, planePointB, intersectB, lowPoint, planePointB.X, planePointA.X);
        AddIntersectionPoint(target, line, planePointA, intersectA, highPoint, planePointB.X, planePointA.X);
    }

    /// <summary>
    /// Intersects the line with the plane Y = planePoint.Y, spanned by the X and Z directions. For
    /// example, a line through (30,60,5) and (10,20,5) meets Y = 0 at (0,0,5). That point is kept
    /// if 0 lies between minX and maxX; a null or out-of-range result adds a copy of fallback
    /// instead.
    /// </summary>
    private void AddIntersectionPoint(List<Point> target, Line line, Point planePoint, bool intersect, Point fallback, double minX, double maxX)
    {
        if (!intersect)
        {
            target.Add(fallback);
            return;
        }

        GeometricPlane plane = new GeometricPlane(new Point(planePoint), new Vector(100.0, 0.0, 0.0), new Vector(0.0, 0.0, 100.0));
        Point intersection = Intersection.LineToPlane(line, plane);
        if (intersection != null && Compare.GE(intersection.X, minX) && Compare.LE(intersection.X, maxX))
            target.Add(intersection);
        else
            target.Add(new Point(fallback));
    }

    /// <summary>
    /// Points are added one at a time in list order.
    /// </summary>
    private void AddPointsToPlane(SetPlane setPlane, List<Point> points)
    {
        for (int i = 0; i < points.Count; i++)
        {
            setPlane.AddPoints(new Point[] { points[i] });
        }
    }

    /// <summary>
    /// Greedy grouping in input order. A polygon with no neighbour stays a one-polygon CUT group.
    /// Otherwise up to two more polygons are chained on and the group becomes NOTCH. In a
    /// three-polygon notch, the first polygon touching the box's minimum or maximum X is split into
    /// its own CUT group, added before the notch group.
    /// </summary>
    private List<PolygonGroup> GroupPolygons(List<Polygon> polygons, Point minPoint, Point maxPoint)
    {
        List<PolygonGroup> groups = new List<PolygonGroup>();
        List<Polygon> remaining = new List<Polygon>();
        remaining.AddRange(polygons);

        while (remaining.Count > 0)
        {
            PolygonGroup group = new PolygonGroup();
            group.polygons.Add(remaining[0]);
            remaining.RemoveAt(0);
            AppendAdjacent(ref group.polygons, ref remaining, minPoint, maxPoint);

            if (group.polygons.Count > 1)
            {
                AppendAdjacent(ref group.polygons, ref remaining, minPoint, maxPoint);
                group.type = ExportConstants.PolygonGroupTypes.NOTCH;

                if (group.polygons.Count == 3)
                {
                    for (int i = 0; i < group.polygons.Count; i++)
                    {
                        Polygon polygon = group.polygons[i];
                        foreach (Point point in polygon.Points)
                        {
                            if (Compare.EQ(point.X, minPoint.X) || Compare.EQ(point.X, maxPoint.X))
                            {
                                PolygonGroup cutGroup = new PolygonGroup();
                                cutGroup.polygons.Add(polygon);
                                cutGroup.type = ExportConstants.PolygonGroupTypes.CUT;
                                groups.Add(cutGroup);
                                group.polygons.RemoveAt(i);
                                // Setting i past the end, together with the break, ensures that at
                                // most one polygon is split off.
                                i = group.polygons.Count;
                                break;
                            }
                        }
                    }
                }
            }

            groups.Add(group);
        }

        return groups;
    }

    /// <summary>
    /// Appends at most one polygon per call: the first remaining polygon adjacent to the group's
    /// last polygon. Calling it again can therefore only extend the chain from its newest end.
    /// </summary>
    private void AppendAdjacent(ref List<Polygon> group, ref List<Polygon> remaining, Point minPoint, Point maxPoint)
    {
        for (int i = 0; i < remaining.Count; i++)
        {
            if (SharesInnerPoint(group[group.Count - 1], remaining[i], minPoint, maxPoint))
            {
                group.Add(remaining[i]);
                remaining.RemoveAt(i);
                return;
            }
        }
    }

    /// <summary>
    /// Every shared point (found with Contains) overwrites the result, so only the last shared
    /// point in second's order decides it. That point must lie strictly between the box's X limits.
    /// </summary>
    private bool SharesInnerPoint(Polygon first, Polygon second, Point minPoint, Point maxPoint)
    {
        bool shares = false;
        foreach (Point point in second.Points)
        {
            if (first.Points.Contains(point))
                shares = Compare.GT(point.X, minPoint.X) && Compare.LT(point.X, maxPoint.X);
        }
        return shares;
    }

    /// <summary>
    /// p1 to p4 lie at the minimum Z and p5 to p8 at the maximum Z. The six faces are the bottom,
    /// the top, the minimum-Y face, the maximum-Y face, the minimum-X face and the maximum-X face.
    /// </summary>
    private List<Polygon> GetBoundingBoxFaces(Point minPoint, Point maxPoint)
    {
        List<Polygon> faces = new List<Polygon>();
        Polygon polygon;

        Point p1 = new Point(minPoint);
        Point p2 = new Point(p1.X, maxPoint.Y, p1.Z);
        Point p3 = new Point(maxPoint.X, p2.Y, p2.Z);
        Point p4 = new Point(p3.X, p1.Y, p3.Z);
        Point p5 = new Point(p1.X, p1.Y, maxPoint.Z);
        Point p6 = new Point(p5.X, p2.Y, p5.Z);
        Point p7 = new Point(maxPoint.X, p6.Y, p6.Z);
        Point p8 = new Point(p7.X, p5.Y, p7.Z);

        polygon = new Polygon();
        polygon.Points.Add(p1);
        polygon.Points.Add(p2);
        polygon.Points.Add(p3);
        polygon.Points.Add(p4);
        faces.Add(polygon);

        polygon = new Polygon();
        polygon.Points.Add(p5);
        polygon.Points.Add(p6);
        polygon.Points.Add(p7);
        polygon.Points.Add(p8);
        faces.Add(polygon);

        polygon = new Polygon();
        polygon.Points.Add(p1);
        polygon.Points.Add(p4);
        polygon.Points.Add(p8);
        polygon.Points.Add(p5);
        faces.Add(polygon);

        polygon = new Polygon();
        polygon.Points.Add(p2);
        polygon.Points.Add(p3);
        polygon.Points.Add(p7);
        polygon.Points.Add(p6);
        faces.Add(polygon);

        polygon = new Polygon();
        polygon.Points.Add(p1);
        polygon.Points.Add(p2);
        polygon.Points.Add(p6);
        polygon.Points.Add(p5);
        faces.Add(polygon);

        polygon = new Polygon();
        polygon.Points.Add(p4);
        polygon.Points.Add(p3);
        polygon.Points.Add(p7);
        polygon.Points.Add(p8);
        faces.Add(polygon);

        return faces;
    }

    /// <summary>
    /// Only planes are compared, not extents: a face is dropped if it is parallel to any box face
    /// and its first point lies in that plane, wherever it sits within it.
    /// </summary>
    private List<Polygon> RemoveBoundingFaces(List<Polygon> faces, List<Polygon> boxFaces)
    {
        List<Polygon> result = new List<Polygon>();
        foreach (Polygon face in faces)
        {
            bool onBox = false;
            GeometricPlane facePlane = GetPlane(face);
            foreach (Polygon boxFace in boxFaces)
            {
                GeometricPlane boxPlane = GetPlane(boxFace);
                if (Parallel.PlaneToPlane(facePlane, boxPlane) && Compare.ZR(Distance.PointToPlane((Point)face.Points[0], boxPlane)))
                    onBox = true;
            }

            if (!onBox)
                result.Add(face);
        }
        return result;
    }

    /// <summary>
    /// Returns null for fewer than three points; every polygon passed in here has at least three.
    /// The plane is built at the second point from the vectors to the first and third points.
    /// </summary>
    private GeometricPlane GetPlane(Polygon polygon)
    {
        GeometricPlane plane = null;
        if (polygon.Points.Count > 2)
        {
            Point origin = polygon.Points[1] as Point;
            Vector first = new Vector((polygon.Points[0] as Point) - (polygon.Points[1] as Point));
            Vector second = new Vector((polygon.Points[2] as Point) - (polygon.Points[1] as Point));
            plane = new GeometricPlane(origin, first, second);
        }
        return plane;
    }

    /// <summary>
    /// Uses only the first loop of each face and skips faces without loops. Polygons with fewer
    /// than three vertices are dropped, so GetPlane always receives enough points.
    /// </summary>
    private static List<Polygon> GetFacePolygons(FaceEnumerator faces)
    {
        List<Polygon> polygons = new List<Polygon>();
        while (faces.MoveNext())
        {
            Face face = faces.Current as Face;
            LoopEnumerator loops = face.GetLoopEnumerator();
            if (!loops.MoveNext())
                continue;

            Loop loop = loops.Current as Loop;
            VertexEnumerator vertices = loop.GetVertexEnumerator();
            Polygon polygon = new Polygon();
            while (vertices.MoveNext())
            {
                polygon.Points.Add(vertices.Current as Point);
            }

            if (polygon.Points.Count > 2)
                polygons.Add(polygon);
        }
        return polygons;
    }
}
