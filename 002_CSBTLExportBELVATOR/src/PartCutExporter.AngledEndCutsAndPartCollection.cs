/*
 * Turns the face polygons at one end of a part into a single BTL plane (PLN) processing, and also
 * holds helpers that gather an assembly's parts, look up exported items and order boolean parts.
 * AddPolygonProcessing drives the cut path. FindOuterPolygon picks a reference polygon and a point
 * off it, CreateCoordinateSystem builds a frame from them, and a SetPlane Begin/End pair brackets
 * the point sorting. RemoveDegeneratePolygons, TrimDuplicateYPoints and SortEndpointsByY narrow
 * the points down to two cut points and one plane point. The results go out through the shared
 * partItem, planeSide and processingCount fields.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using CS_BTL_Export__BELVATOR_;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;

partial class PartCutExporter
{
    /// <summary>
    /// Adds at most one PLN processing. Nothing is added when no outer polygon or off-polygon point
    /// is found, when no frame can be built, or when the points at startPoint.X do not reduce to
    /// two cut points and one plane point.
    /// </summary>
    private void AddPolygonProcessing(Part part, List<Polygon> polygons, Point endPoint, Point startPoint)
    {
        List<Polygon> facePolygons = GetPolygonsInsideFaces(part, polygons);
        Point otherPoint;
        Polygon outerPolygon = FindOuterPolygon(facePolygons, startPoint, endPoint, out otherPoint);
        CoordinateSystem coordinateSystem = null;
        // otherPoint is set only when an outer polygon was found, so a null outerPolygon never
        // reaches CreateCoordinateSystem. That method returns null for a polygon without four
        // points, which also skips the export.
        if (otherPoint != null)
        {
            coordinateSystem = CreateCoordinateSystem(outerPolygon, otherPoint);
        }
        if (coordinateSystem != null)
        {
            // The end points and every face polygon are registered before Begin, and End runs only
            // after all comparisons. The X/Z tests below work on the coordinates in effect between
            // those two calls.
            pelnovel.SetPlane setPlane = new pelnovel.SetPlane(this.model);
            setPlane.AddPoints(new Point[] { startPoint, endPoint });
            for (int index = 0; index < facePolygons.Count; index++)
            {
                setPlane.AddPolygons(new Polygon[] { facePolygons[index] });
            }
            setPlane.Begin(coordinateSystem);
            // Runs before the point sort, so a polygon removed here adds no plane or cut points.
            RemoveDegeneratePolygons(facePolygons);
            List<Point> planePoints = new List<Point>();
            List<Point> cutPoints = new List<Point>();
            // Only points at startPoint.X are kept. Those at the Z of either end point become
            // plane points and the rest become cut points, each added once.
            for (int polygonIndex = 0; polygonIndex < facePolygons.Count; polygonIndex++)
            {
                foreach (Point point in facePolygons[polygonIndex].Points)
                {
                    if (pelnovel.Compare.EQ(point.X, startPoint.X))
                    {
                        if (pelnovel.Compare.EQ(point.Z, endPoint.Z) || pelnovel.Compare.EQ(point.Z, startPoint.Z))
                        {
                            if (!planePoints.Contains(point))
                            {
                                planePoints.Add(point);
                            }
                        }
                        else if (!cutPoints.Contains(point))
                        {
                            cutPoints.Add(point);
                        }
                    }
                }
            }
            // Exactly two cut points are needed; with any other count no processing is added, yet
            // End still runs.
            if (cutPoints.Count == 2)
            {
                // Two plane points are trimmed to one, so the next check passes. Three or more
                // plane points leave nothing exported.
                if (planePoints.Count == 2)
                {
                    TrimDuplicateYPoints(cutPoints, planePoints);
                }
                if (planePoints.Count == 1)
                {
                    // After the sort, cutPoints[0] is the cut point nearest the plane point in Y.
                    SortEndpointsByY(cutPoints, planePoints);
                    // Both points start as copies of the end points, and SortRange overwrites only
                    // their X and Y, so minPoint.Z stays startPoint.Z and maxPoint.Z stays
                    // endPoint.Z.
                    Point minPoint = new Point(startPoint);
                    Point maxPoint = new Point(endPoint);
                    SortRange(startPoint.X, endPoint.X, out maxPoint.X, out minPoint.X);
                    SortRange(startPoint.Y, endPoint.Y, out maxPoint.Y, out minPoint.Y);
                    double offsetX = 0d;
                    double offsetY = 0d;
                    double offsetZ = 0d;
                    double rotationZ = 0d;
                    double rotationX = 0d;
                    double rotationY = 0d;
                    double referenceX = 0d;
                    double referenceY = 0d;
                    double referenceZ = 0d;
                    double height = 0d;
                    double width = 0d;
                    double angle = 0d;
                    double cutLength = 0d;
                    double length = maxPoint.X - minPoint.X;
                    Vector downVector = new Vector(0d, 0d, -100d);
                    // Side 1 when the plane point lies at startPoint.Z (held in minPoint.Z),
                    // otherwise side 3. The side number is also part of the processing name.
                    if (pelnovel.Compare.EQ(planePoints[0].Z, minPoint.Z))
                    {
                        this.planeSide = 1;
                    }
                    else
                    {
                        this.planeSide = 3;
                    }
                    // Placeholder only; both branches below replace it.
                    ReferencePlane referencePlane = new ReferencePlane(0, 0, 0, 100, 0, 0, 0, 100, 0);
                    // The branch depends on whether the cut point nearest the plane point has the
                    // smaller Y. It picks the reference plane orientation and which cut point
                    // counts as upper.
                    if (pelnovel.Compare.LT(cutPoints[0].Y, cutPoints[1].Y))
                    {
                        Point cornerPoint = new Point(cutPoints[1].X, cutPoints[1].Y, planePoints[0].Z);
                        Point upperPoint = cutPoints[1];
                        Point lowerPoint = cutPoints[0];
                        Point anglePoint = planePoints[0];
                        referencePlane = new ReferencePlane(0, 0, 0, 0, -100, 0, 100, 0, 0);
                        // Negative distance in Y from maxPoint down to the lower cut point.
                        offsetX = -(maxPoint.Y - lowerPoint.Y);
                        offsetY = 0d;
                        offsetZ = 0d;
                        rotationZ = 0d;
                        rotationX = 90d;
                        rotationY = 90d;
                        referenceX = 0d;
                        referenceY = 0d;
                        referenceZ = 0d;
                        // height is the Z rise from the plane point's level to cut point 1, and
                        // width is the positive Y gap between the cut points. The angle is
                        // measured from straight down to the vector from cut point 0 to the plane
                        // point. For example, a vector (0, 30, -40) gives acos(40/50) ≈ 36.87
                        // degrees.
                        height = upperPoint.Z - cornerPoint.Z;
                        width = upperPoint.Y - lowerPoint.Y;
                        angle = GeometryExtensions.ToDegrees(downVector.GetAngleBetween(new Vector(anglePoint - lowerPoint)));
                        cutLength = length;
                    }
                    else
                    {
                        // Here cut point 0 has the larger or equal Y, so it becomes the upper
                        // point and the plane point itself is the corner.
                        Point cornerPoint = planePoints[0];
                        Point upperPoint = cutPoints[0];
                        Point lowerPoint = cutPoints[1];
                        Point anglePoint = new Point(cutPoints[1].X, cutPoints[1].Y, planePoints[0].Z);
                        referencePlane = new ReferencePlane(0, 0, 0, 0, 100, 0, -100, 0, 0);
                        // Distance from maxPoint.Y to the upper cut point, with DY set to minus
                        // the X extent.
                        offsetX = maxPoint.Y - upperPoint.Y;
                        offsetY = -length;
                        offsetZ = 0d;
                        rotationZ = 0d;
                        rotationX = 90d;
                        rotationY = 90d;
                        referenceX = 0d;
                        referenceY = 0d;
                        referenceZ = 0d;
                        height = upperPoint.Z - cornerPoint.Z;
                        width = upperPoint.Y - lowerPoint.Y;
                        // cornerPoint - upperPoint is again the plane point minus cutPoints[0], so
                        // both branches measure the angle against the same vector.
                        angle = GeometryExtensions.ToDegrees(downVector.GetAngleBetween(new Vector(cornerPoint - upperPoint)));
                        cutLength = length;
                    }
                    // The name joins side and counter, e.g. side 3 with processingCount 7 gives
                    // "Plane37".
                    string processingName = "Plane" + this.planeSide.ToString();
                    this.partItem.AddProcessing(
                        new Processing(
                            $"{processingName}{this.processingCount.ToString()}",
                            ExportConstants.BTLProcessingsTypes.PLN,
                            this.planeSide,
                            referencePlane,
                            this.processingCount,
                            new ProcessingParameter("DX", offsetX),
                            new ProcessingParameter("DY", offsetY),
                            new ProcessingParameter("DZ", offsetZ),
                            new ProcessingParameter("RZ", rotationZ),
                            new ProcessingParameter("RX", rotationX),
                            new ProcessingParameter("RY", rotationY),
                            new ProcessingParameter("KFP1X", referenceX),
                            new ProcessingParameter("KFP1Y", referenceY),
                            new ProcessingParameter("KFP1Z", referenceZ),
                            new ProcessingParameter("KFP2X", height),
                            new ProcessingParameter("KFP2Y", width),
                            new ProcessingParameter("KFP2Z", angle),
                            new ProcessingParameter("KFP3X", cutLength)
                        )
                    );
                    // Advanced only after a processing is added, so each one gets its own number.
                    this.processingCount++;
                }
            }
            // Called whenever Begin ran, including paths that added nothing.
            setPlane.End();
        }
    }
    /// <summary>
    /// Acts only on exactly three polygons. It removes the first polygon in which some later point
    /// matches the first point in both X and Y, and removes at most one polygon.
    /// </summary>
    private void RemoveDegeneratePolygons(List<Polygon> polygons)
    {
        if (polygons.Count == 3)
        {
            for (int polygonIndex = 0; polygonIndex < polygons.Count; polygonIndex++)
            {
                bool degenerate = false;
                for (int pointIndex = 1; pointIndex < polygons[polygonIndex].Points.Count; pointIndex++)
                {
                    if (pelnovel.Compare.EQ(((Point)polygons[polygonIndex].Points[0]).X, ((Point)polygons[polygonIndex].Points[pointIndex]).X)
                        && pelnovel.Compare.EQ(((Point)polygons[polygonIndex].Points[0]).Y, ((Point)polygons[polygonIndex].Points[pointIndex]).Y))
                    {
                        degenerate = true;
                        break;
                    }
                }
                if (degenerate)
                {
                    polygons.RemoveAt(polygonIndex);
                    return;
                }
            }
        }
    }
    /// <summary>
    /// Builds a frame at the origin with X along (100,0,0) and Y along the edge between the
    /// polygon's first two points at X = 0. It needs four points, at least two of them at X = 0,
    /// since zeroPoints[1] is read without a check. Returns null for other point counts.
    /// </summary>
    private CoordinateSystem CreateCoordinateSystem(Polygon polygon, Point point)
    {
        CoordinateSystem coordinateSystem = null;
        if (polygon.Points.Count == 4)
        {
            List<Point> zeroPoints = new List<Point>();
            for (int index = 0; index < polygon.Points.Count; index++)
            {
                if (pelnovel.Compare.ZR(((Point)polygon.Points[index]).X))
                {
                    zeroPoints.Add((Point)polygon.Points[index]);
                }
            }
            coordinateSystem = new CoordinateSystem(new Point(), new Vector(100, 0, 0), new Vector(zeroPoints[1] - zeroPoints[0]));
            bool isAbove = false;
            pelnovel.SetPlane setPlane = new pelnovel.SetPlane(this.model);
            setPlane.AddPoints(new Point[] { point });
            setPlane.AddPoints(new Point[] { zeroPoints[0] });
            // The frame is applied only long enough to compare the given point's Z with the first
            // zero point's Z.
            setPlane.Begin(coordinateSystem);
            isAbove = pelnovel.Compare.GT(point.Z, zeroPoints[0].Z);
            setPlane.End();
            // If the point lies above that edge in the trial frame, the Y axis is reversed so the
            // point falls on the other side.
            if (isAbove)
            {
                coordinateSystem = new CoordinateSystem(new Point(), new Vector(100, 0, 0), new Vector(zeroPoints[0] - zeroPoints[1]));
            }
        }
        return coordinateSystem;
    }
    /// <summary>
    /// With three polygons, the outer one is the first that shares at least one point with each of
    /// the other two. With two polygons, it is the first whose points all avoid the Y and Z values
    /// of both end points. Any other count returns null.
    /// </summary>
    private Polygon FindOuterPolygon(List<Polygon> polygons, Point start, Point end, out Point otherPoint)
    {
        Polygon outerPolygon = null;
        otherPoint = null;
        if (polygons.Count == 3)
        {
            foreach (Polygon candidate in polygons)
            {
                bool sharesAll = true;
                foreach (Polygon other in polygons)
                {
                    if (other != candidate)
                    {
                        sharesAll &= SharesPoint(candidate, other);
                    }
                }
                if (sharesAll)
                {
                    outerPolygon = candidate;
                    break;
                }
            }
        }
        else if (polygons.Count == 2)
        {
            foreach (Polygon candidate in polygons)
            {
                bool touchesBounds = false;
                foreach (Point point in candidate.Points)
                {
                    if (pelnovel.Compare.EQ(point.Y, start.Y) || pelnovel.Compare.EQ(point.Y, end.Y) || pelnovel.Compare.EQ(point.Z, start.Z) || pelnovel.Compare.EQ(point.Z, end.Z))
                    {
                        touchesBounds = true;
                        break;
                    }
                }
                if (!touchesBounds)
                {
                    outerPolygon = candidate;
                    break;
                }
            }
        }
        // otherPoint is the first point, in order, of the first non-outer polygon that the outer
        // polygon lacks. Only that one polygon is checked, and otherPoint stays null if all its
        // points are shared.
        if (outerPolygon != null)
        {
            foreach (Polygon other in polygons)
            {
                if (other != outerPolygon)
                {
                    for (int index = 0; index < other.Points.Count; index++)
                    {
                        if (!outerPolygon.Points.Contains((Point)other.Points[index]))
                        {
                            otherPoint = (Point)other.Points[index];
                            break;
                        }
                    }
                    break;
                }
            }
        }
        return outerPolygon;
    }
    /// <summary>
    /// True as soon as any point of the first polygon is contained in the second, using the Points
    /// collection's Contains.
    /// </summary>
    private bool SharesPoint(Polygon first, Polygon second)
    {
        bool shared = false;
        foreach (Point point in first.Points)
        {
            if (second.Points.Contains(point))
            {
                shared = true;
                break;
            }
        }
        return shared;
    }
    /// <summary>
    /// Swaps only when the second cut point is strictly closer in Y to the plane point, so ties
    /// keep the current order.
    /// </summary>
    private void SortEndpointsByY(List<Point> cutPoints, List<Point> planePoints)
    {
        double firstDistance = Math.Abs(planePoints[0].Y - cutPoints[0].Y);
        double secondDistance = Math.Abs(planePoints[0].Y - cutPoints[1].Y);
        if (pelnovel.Compare.LT(secondDistance, firstDistance))
        {
            Point swap = cutPoints[0];
            cutPoints[0] = cutPoints[1];
            cutPoints[1] = swap;
        }
    }
    /// <summary>
    /// Keeps the first plane point when its Y differs from both cut points, otherwise keeps the
    /// second. Expects exactly two plane points.
    /// </summary>
    private void TrimDuplicateYPoints(List<Point> cutPoints, List<Point> planePoints)
    {
        bool differsFromFirst = pelnovel.Compare.NE(planePoints[0].Y, cutPoints[0].Y);
        if (differsFromFirst && pelnovel.Compare.NE(planePoints[0].Y, cutPoints[1].Y))
        {
            planePoints.RemoveAt(1);
        }
        else
        {
            planePoints.RemoveAt(0);
        }
    }
    /// <summary>
    /// Walks the assembly tree depth first, adding secondaries and then the main part when it is a
    /// Part. The shared guids list drops any part already collected at any level.
    /// </summary>
    private void CollectParts(Assembly assembly, List<Part> parts, List<string> guids)
    {
        ArrayList assemblyParts = assembly.GetSecondaries();
        ModelObject mainPart = assembly.GetMainPart();
        if (mainPart is Part)
        {
            assemblyParts.Add(mainPart);
        }
        foreach (Part part in assemblyParts)
        {
            if (!guids.Contains(part.Identifier.GUID.ToString()))
            {
                parts.Add(part);
                guids.Add(part.Identifier.GUID.ToString());
            }
        }
        // Recursion uses the same lists, so sub-assembly parts are appended after the parent's
        // parts.
        foreach (Assembly subAssembly in assembly.GetSubAssemblies())
        {
            CollectParts(subAssembly, parts, guids);
        }
    }
    /// <summary>
    /// Returns the first exported item with the same part number, or null when none matches.
    /// </summary>
    private PartItem FindPartItem(PartItem item)
    {
        PartItem found = null;
        foreach (PartItem exported in this.ExportedParts)
        {
            if (exported.partNumber == item.partNumber)
            {
                found = exported;
                break;
            }
        }
        return found;
    }
    /// <summary>
    /// Consumes the enumerator and returns every object once. Additive boolean parts whose
    /// upper-cased operative part name is in allowedPartNames come first, then all other objects,
    /// each group in enumeration order.
    /// </summary>
    private List<Tekla.Structures.Model.ModelObject> SplitBooleanParts(Tekla.Structures.Model.ModelObjectEnumerator objects)
    {
        List<Tekla.Structures.Model.ModelObject> firstObjects = new List<Tekla.Structures.Model.ModelObject>();
        List<Tekla.Structures.Model.ModelObject> otherObjects = new List<Tekla.Structures.Model.ModelObject>();
        while (objects.MoveNext())
        {
            if (objects.Current is Tekla.Structures.Model.BooleanPart)
            {
                // Boolean parts that do not match here, and non-boolean objects, go to the
                // trailing list.
                if (this.allowedPartNames.Contains(((Tekla.Structures.Model.BooleanPart)objects.Current).OperativePart.Name.ToUpper()))
                {
                    switch (((Tekla.Structures.Model.BooleanPart)objects.Current).Type)
                    {
                        case Tekla.Structures.Model.BooleanPart.BooleanTypeEnum.BOOLEAN_ADD:
                            firstObjects.Add(objects.Current);
                            break;
                        default:
                            otherObjects.Add(objects.Current);
                            break;
                    }
                }
                else
                {
                    otherObjects.Add(objects.Current);
                }
            }
            else
            {
                otherObjects.Add(objects.Current);
            }
        }
        firstObjects.AddRange(otherObjects);
        return firstObjects;
    }
}
