using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Windows.Forms;

using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;

using Tekla.Structures.Catalogs;
using Tekla.Structures.Filtering;
using Tekla.Structures.Filtering.Categories;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Solid;
using Tekla.Structures.Dialog;
using Tekla.Structures.Dialog.UIControls;

using pelnovel;
using CS_BTL_Export__BELVATOR_;

internal partial class PartCutExporter
{
    /// <summary>
    /// Copies the X and Z coordinates of the first point to the second point where they differ.
    /// </summary>
    /// <param name="point1"></param>
    /// <param name="point2"></param>
    private void CopyChangedCoordinates(Point point1, Point point2)
    {
        // Points are changed in place. X is copied only when both X and Y differ, and Z only when
        // both Z and Y differ. If Y matches, point2 is left unchanged.
        bool x = Compare.NE(point1.X,point2.X);
        bool y = Compare.NE(point1.Y,point2.Y);
        if (x && y)
        {
            point2.X = point1.X;
        }
        if (Compare.NE(point1.Z, point2.Z))
        {
            if (Compare.NE(point1.Y, point2.Y))
            {
                point2.Z = point1.Z;
            }
        }
    }

    /// <summary>
    /// Determines whether a point has the Y value of the first segment without being its start or end point.
    /// </summary>
    /// <param name="pointList"></param>
    /// <param name="point"></param>
    /// <returns></returns>
    private bool MatchesSegmentEndY(List<LineSegment> pointList, Point point)
    {
        // pointList must hold at least one segment. Only its first segment is used, and the end
        // points are excluded using Point's == operator.
        if (Compare.EQ(point.Y, pointList[0].Point1.Y))
        {
            if (point == pointList[0].Point1)
                return false;
            else if (point == pointList[0].Point2)
                return false;
            return true;
        }
        return false;
    }

    /// <summary>
    /// Determines whether a point has the Z value of the first segment without being its start or end point.
    /// </summary>
    /// <param name="pointList"></param>
    /// <param name="point"></param>
    /// <returns></returns>
    private bool MatchesSegmentEndZ(List<LineSegment> pointList, Point point)
    {
        // This uses the same rules as the Y check. It needs a non-empty list and looks only at the
        // first segment.
        if (Compare.EQ(point.Z, pointList[0].Point1.Z))
        {
            if (point == pointList[0].Point1)
                return false;
            else if (point == pointList[0].Point2)
                return false;
            return true;
        }
        return false;
    }

    /// <summary>
    /// Takes a part and a list of polygons and returns the polygons whose points all lie inside one of the faces of the part.
    /// </summary>
    /// <param name="part"></param>
    /// <param name="polygonList"></param>
    /// <returns></returns>
    private List<Polygon> GetPolygonsInsideFaces(Part part, List<Polygon> polygonList)
    {
        List<Polygon> listOfSideFacePolygons = new List<Polygon>();
        // Each face of the part becomes a polygon. A face needs at least three points for the
        // plane built below.
        List<Polygon> listOfFrontFacePolygons = GetPolygonsFromFaces(part.GetSolid().GetFaceEnumerator());

        SetPlane setPlane1 = new SetPlane(model);

        foreach (Polygon polygon in polygonList)
        {
            // Candidate polygons are registered with the SetPlane so that each Begin moves them
            // into the current face's system and each End moves them back.
            setPlane1.AddPolygons(polygon);
        }

        foreach (Polygon polygon in listOfFrontFacePolygons)
        {
            Point p1 = polygon.Points[1] as Point;
            Point p2 = polygon.Points[0] as Point;
            Point p3 = polygon.Points[2] as Point;

            // The face points are moved with the candidates, so the face lies in the local XY
            // plane with Z equal to zero.
            setPlane1.AddArrayList(polygon.Points);

            // The origin is the second face point, and the axes run toward the first and the third
            // points.
            setPlane1.Begin(new CoordinateSystem(p1, new Tekla.Structures.Geometry3d.Vector(p2 - p1), new Tekla.Structures.Geometry3d.Vector(p3 - p1)));

            foreach (Polygon polygon1 in polygonList)
            {
                Polygon newPolygon = new Polygon();

                bool addThisPolygon = true;

                foreach (Point p in polygon.Points)
                {
                    // A 2D copy of the face is built again for every candidate, because the face
                    // points change on every Begin.
                    newPolygon.Points.Add(new Point(p.X, p.Y));
                }

                foreach (Point p in polygon1.Points)
                {
                    Point point = new Point(p.X, p.Y);

                    // A candidate is kept only if every point lies inside or on the face outline
                    // and has zero local Z, meaning it is coplanar with the face. One point
                    // failing is enough to reject it.
                    if (!Geo.IsPointInsidePolygon2D(newPolygon, point, true) || Compare.NZ(p.Z))
                    {
                        addThisPolygon = false;
                        break;
                    }
                }

                if (addThisPolygon)
                {
                    // A polygon that matches several faces is added once for each face. Duplicates
                    // are not removed.
                    listOfSideFacePolygons.Add(polygon1);
                }
            }
            // End must run for every face. Otherwise the candidates would stay in that face's
            // system when the next face begins.
            setPlane1.End();
        }
        return listOfSideFacePolygons;
    }

    /// <summary>
    /// Determines whether each point of the polygonList is higher along X axis than the reference value.
    /// </summary>
    /// <param name="polygonList"></param>
    /// <param name="referenceValue"></param>
    /// <returns></returns>
    private bool AreAllPointsAboveX(List<Polygon> polygonList, double referenceValue)
    {
        // The comparison is strict, within Compare's tolerance, so a point equal to the reference
        // counts as not above. An empty list returns true.
        bool allPointsAreHigher = true;

        foreach (Polygon polygon in polygonList)
        {
            foreach (Point point in polygon.Points)
            {
                if (Compare.LE(point.X, referenceValue))
                {
                    allPointsAreHigher = false;
                    // The break ends only the inner loop. The remaining polygons are still
                    // scanned, but the result stays false.
                    break;
                }
            }
        }
        return allPointsAreHigher;
    }

    /// <summary>
    /// Determines whether all the points of polygonList are lower along X axis than the reference value
    /// </summary>
    /// <param name="polygonList"></param>
    /// <param name="referenceValue"></param>
    /// <returns></returns>
    private bool AreAllPointsBelowX(List<Polygon> polygonList, double referenceValue)
    {
        // The comparison is strict here too, and an empty list returns true.
        bool allPointsAreHigher = true;

        foreach (Polygon polygon in polygonList)
        {
            foreach (Point point in polygon.Points)
            {
                if (Compare.GE(point.X, referenceValue))
                {
                    allPointsAreHigher = false;
                    break;
                }
            }
        }
        return allPointsAreHigher;
    }

    /// <summary>
    /// Find contour points of the intersect of two parts
    /// </summary>
    /// <param name="point1"></param>
    /// <param name="point2"></param>
    /// <param name="pointCOf"></param>
    /// <param name="pointBOf"></param>
    /// <param name="polygon1"></param>
    /// <param name="polygon2"></param>
    /// <param name="pointArray"></param>
    private void SelectCornerPoints(ref Point point1, ref Point point2, ref Point pointCOf, ref Point pointBOf, Polygon polygon1, Polygon polygon2, ArrayList pointArray) 
    {
        List<Point> pointsOfPolygon1 = FilterPositiveYPoints(polygon1.Points);
        List<Point> pointsOfPolygon2 = FilterPositiveYPoints(polygon2.Points);

        // The refs change only when exactly two points are given. In every other case, the
        // caller's values are returned as they were.
        if (pointArray.Count == 2)
        {
            // point1 becomes the point with positive Y. If neither has positive Y, the second
            // point is used.
            if (Compare.GT((pointArray[0] as Point).Y, 0.0))
            {
                point1 = new Point(pointArray[0] as Point);
                point2 = new Point(pointArray[1] as Point);
            }
            else
            {
                point1 = new Point(pointArray[1] as Point);
                point2 = new Point(pointArray[0] as Point);
            }
            // Only points with positive Y are searched. Either result is null when no such point
            // differs from point1.
            pointCOf = FindFirstDistinctPoint(pointsOfPolygon1, point1);
            pointBOf = FindFirstDistinctPoint(pointsOfPolygon2, point1);
            // After this swap, pointCOf is the corner with the higher Z.
            if (pointBOf != null && pointCOf != null && Compare.GT(pointBOf.Z, pointCOf.Z))
            {
                Point tempPoint = pointCOf;
                pointCOf = pointBOf;
                pointBOf = tempPoint;
            }
        }
    }

    /// <summary>
    /// Returns the first point of a list that is not equal to the point reference.
    /// </summary>
    /// <param name="pointList"></param>
    /// <param name="pointReference"></param>
    /// <returns></returns>
    private Point FindFirstDistinctPoint(List<Point> pointList, Point pointReference)
    {
        Point newPoint = null;

        foreach (Point p in pointList)
        {
            // Points closer than Compare's zero tolerance count as equal to the reference. The
            // result is null for an empty list or when every point matches.
            if (Compare.GT(Distance.PointToPoint(p, pointReference), 0.0))
            {
                newPoint = p;
                break;
            }
        }
        return newPoint;
    }

    /// <summary>
    /// Returns the list of points of a polygon that are possitive along Y axis.
    /// </summary>
    /// <param name="pointsListType"></param>
    /// <returns></returns>
    private List<Point> FilterPositiveYPoints(ArrayList pointsListType)
    {
        List<Point> pointList = new List<Point>();

        foreach (Point p in pointsListType)
        {
            Point point = p;
            // Points at Y = 0 within tolerance are dropped. The same point objects are returned,
            // not copies.
            if (Compare.GT(p.Y, 0.0))
            {
                pointList.Add(point);
            }
        }
        return pointList;
    }

    /// <summary>
    /// Get the minimum and maximum points of two parts
    /// </summary>
    /// <param name="part1"></param>
    /// <param name="part2"></param>
    /// <param name="oPoint1"></param>
    /// <param name="oPoint2"></param>
    /// <param name="oPoint3"></param>
    /// <param name="oPoint4"></param>
    private void GetSolidBoundingPoints(Part part1, Part part2, out Point oPoint1, out Point oPoint2, out Point oPoint3, out Point oPoint4) 
    {
        Solid solidOfPart1 = part1.GetSolid();
        Solid solidOfPart2 = part2.GetSolid();

        // These are copies, so callers can change them without touching the solids' bounding
        // points.
        oPoint2 = new Point(solidOfPart1.MaximumPoint);
        oPoint1 = new Point(solidOfPart1.MinimumPoint);

        oPoint4 = new Point(solidOfPart2.MaximumPoint);
        oPoint3 = new Point(solidOfPart2.MinimumPoint);
    }

    private void OrderPointsByZ(SortedPointList sortedPointList, out Point upperPoint, out Point lowerPoint)
    {
        // On equal Z, the second point is returned as the upper one. Both outputs are new points.
        if (Compare.GT(sortedPointList.firstPoint.Z, sortedPointList.secondPoint.Z))
        {
            upperPoint = new Point(sortedPointList.firstPoint);
            lowerPoint = new Point(sortedPointList.secondPoint);
        }
        else
        {
            upperPoint = new Point(sortedPointList.secondPoint);
            lowerPoint = new Point(sortedPointList.firstPoint);
        }
    }

    /// <summary>
    /// value1X and value2X are Y distances in the coordinates of the given points. A side with no
    /// matching CompPan cut gets 0.
    /// </summary>
    private void ComputeCutOffsets(Point point1Of, Point point2Of, Point point3Of, Point point4Of, Point point5Of, out double value1X, out double value2X, List<CutForExport> listCuts)
    {
        Point maximunPointCurrentProfile = null;
        Point minimunPointCurrentProfile = null;

        bool sameLine = false;
        for (int i = 0; i < listCuts.Count; i++)
        {
            // Only exportable parts named CompPan are checked. The first one whose section
            // extremes lie on the line from point4Of to point5Of is disabled, and the search stops
            // there.
            if (listCuts[i].booleanPart.OperativePart.Name == "CompPan")
            {
                if (listCuts[i].canBeExported)
                {
                    Tekla.Structures.Model.Solid currentCutSolid = listCuts[i].booleanPart.OperativePart.GetSolid();
                    Point maximunPointOfCurrentPart = new Point(currentCutSolid.MaximumPoint);
                    Point minimunPointOfCurrentPart = new Point(currentCutSolid.MinimumPoint);

                    FindSectionExtremePoints(listCuts[i].booleanPart.OperativePart, minimunPointOfCurrentPart, maximunPointOfCurrentPart, point2Of, point3Of, out maximunPointCurrentProfile, out minimunPointCurrentProfile);

                    // Y is taken from point4Of and point5Of, so the line test below only checks X
                    // and Z.
                    Point maximun_ = new Point(maximunPointCurrentProfile.X, point4Of.Y, maximunPointCurrentProfile.Z);
                    Point minimun_ = new Point(minimunPointCurrentProfile.X, point5Of.Y, minimunPointCurrentProfile.Z);

                    Line lineVertical = new Line(point4Of, point5Of);

                    if (Compare.ZR(Distance.PointToLine(maximun_, lineVertical)) && Compare.ZR(Distance.PointToLine(minimun_, lineVertical)))
                    {
                        listCuts[i].canBeExported = false;//Block the exportation of the cut with name CompPan so the cut is not processed
                        sameLine = true;
                        break;
                    }
                }
            }
        }

        if (Compare.GT(point1Of.Y, point2Of.Y))
        {
            // Example: point3Of.Y 500 and point4Of.Y 200 give value1X 300.
            value1X = Math.Abs(point3Of.Y - point4Of.Y);
            if (sameLine)
            {
                value2X = Math.Abs(maximunPointCurrentProfile.Y - point2Of.Y);
            }
            else
            {
                value2X = 0;
            }
        }
        else
        {
            if (sameLine)
            {
                value1X = Math.Abs(point3Of.Y - maximunPointCurrentProfile.Y);
            }
            else
            {
                value1X = 0;
            }
            value2X = Math.Abs(point4Of.Y - point2Of.Y);
        }
    }

    /// <summary>
    /// Works in the coordinate system of the part and returns the highest and lowest points along Z of the section
    /// of the part through the middle of its bounding box.
    /// </summary>
    /// <param name="part"></param>
    /// <param name="minPointOfPart"></param>
    /// <param name="maxPointOfPart"></param>
    /// <param name="referencePoint"></param>
    /// <param name="secondReferencePoint"></param>
    /// <param name="maxPointOfPartWithCSTransform"></param>
    /// <param name="minPointOfPartWithCSTransform"></param>
    private void FindSectionExtremePoints(Part part, Point minPointOfPart, Point maxPointOfPart, Point referencePoint, Point secondReferencePoint, out Point maxPointOfPartWithCSTransform, out Point minPointOfPartWithCSTransform)
    {
        // Both outputs stay null when the section has no points.
        maxPointOfPartWithCSTransform = null;
        minPointOfPartWithCSTransform = null;
        Point point1WithCsTransform = new Point();
        // This point and the origin go through the same transform. Their difference is the global
        // X axis expressed in the part's system.
        Point point2WithCsTransform = new Point(100.0, 0.0, 0.0);
        SetPlane setPlaneToTransform = new SetPlane(model);

        setPlaneToTransform.AddPoints(new Point[] { point1WithCsTransform, point2WithCsTransform, maxPointOfPart, minPointOfPart });
        CoordinateSystem workCoordinateSystem = (part as Tekla.Structures.Model.ModelObject).GetCoordinateSystem();
        setPlaneToTransform.Begin(workCoordinateSystem);

        Tekla.Structures.Geometry3d.Vector vectorOfSystemTransform = new Tekla.Structures.Geometry3d.Vector(point2WithCsTransform - point1WithCsTransform);
        double v1 = GeometryExtensions.ToDegrees(new Tekla.Structures.Geometry3d.Vector(100.0, 0.0, 0.0).GetAngleBetween(vectorOfSystemTransform));
        double v2 = GeometryExtensions.ToDegrees(new Tekla.Structures.Geometry3d.Vector(0.0, 100.0, 0.0).GetAngleBetween(vectorOfSystemTransform));
        double middleX = (maxPointOfPart.X + minPointOfPart.X) / 2;
        double middleY = (maxPointOfPart.Y + minPointOfPart.Y) / 2;
        double middleZ = (maxPointOfPart.Z + minPointOfPart.Z) / 2;

        ArrayList pointToWorkWith;
        // The section is cut across whichever local axis lies within 45 degrees of global X, then
        // of global Y. If neither does, a horizontal cut at the middle Z is used.
        if ((GeometryExtensions.IsWithinRange(0.0, 45.0, v1, true, true) || GeometryExtensions.IsWithinRange(135.0, 225.0, v1, true, true)) || GeometryExtensions.IsWithinRange(315.0, 360.0, v1, true, true))
        {
            // The section planes pass through the middle of the bounding box. The box points were
            // transformed into the part's system along with the helper points.
            pointToWorkWith = part.GetSolid().Intersect(new Point(middleX, 0.0, 0.0), new Point(middleX, 100.0, 0.0), new Point(middleX, 0.0, 100.0));
        }
        else if ((GeometryExtensions.IsWithinRange(0.0, 45.0, v2, true, true) || GeometryExtensions.IsWithinRange(135.0, 225.0, v2, true, true)) || GeometryExtensions.IsWithinRange(315.0, 360.0, v2, true, true))
        {
            pointToWorkWith = part.GetSolid().Intersect(new Point(100.0, middleY, 0.0), new Point(0.0, middleY, 0.0), new Point(0.0, middleY, 100.0));
        }
        else
        {
            pointToWorkWith = part.GetSolid().Intersect(new Point(0.0, 0.0, middleZ), new Point(100.0, 0.0, middleZ), new Point(0.0, 100.0, middleZ));
        }

        // The section points are registered before End so that they are returned in the caller's
        // system.
        setPlaneToTransform.AddArrayList(pointToWorkWith);
        setPlaneToTransform.End();

        if (pointToWorkWith != null && pointToWorkWith.Count > 0)
        {
            SortedPointList sortedPointList = new SortedPointList();

            if (Compare.GT(minPointOfPart.Y, referencePoint.Y))
            {
                // Only the first point list of the section is used.
                foreach (Point p in pointToWorkWith[0] as ArrayList)
                {
                    sortedPointList.AddPointLesserY(p);
                }
            }
            else
            {
                foreach (Point p in pointToWorkWith[0] as ArrayList)
                {    
                    sortedPointList.AddPoint(p);
                }
            }

            OrderPointsByZ(sortedPointList, out maxPointOfPartWithCSTransform, out minPointOfPartWithCSTransform);
        }
    }

    /// <summary>
    /// Returns the greater of two values as the first result and the smaller one as the second.
    /// </summary>
    /// <param name="value1"></param>
    /// <param name="value2"></param>
    /// <param name="maxValue"></param>
    /// <param name="minValue"></param>
    private void SortRange(double value1, double value2, out double maxValue, out double minValue)
    {
        // Equal values fall through, so value2 is returned as the maximum.
        if (Compare.GT(value1, value2))
        {
            maxValue = value1;
            minValue = value2;
            return;
        }
        maxValue = value2;
        minValue = value1;
    }

    /// <summary>
    /// Calculates the connection parameters of the cut line between point1 and point2 relative to the limits
    /// given by point3 and point4, and adds the resulting processing to the exported part.
    /// </summary>
    /// <param name="point1"></param>
    /// <param name="point2"></param>
    /// <param name="setPlaneReference"></param>
    /// <param name="solid"></param>
    /// <param name="point3"></param>
    /// <param name="point4"></param>
    /// <param name="xPart"></param>
    /// <param name="yPart"></param>
    /// <param name="mainPart"></param>
    /// <param name="identifier"></param>
    private void AddCutProcessing(Point point1, Point point2, ref SetPlane setPlaneReference, Solid solid, Point point3, Point point4, double xPart, double yPart, double mainPart, Tekla.Structures.Identifier identifier) {

        // The direction is taken before the points are swapped below, so it always describes the
        // point1 passed in by the caller.
        ExportConstants.cutDirection cutDirectionOrientation = GetCutDirection(point1, point3, point4);

        double maxX;
        double minX;
        SortRange(point3.X, point4.X, out maxX, out minX);

        double maxY;
        double minY;
        SortRange(point3.Y, point4.Y, out maxY, out minY);

        double maxZ;
        double minZ;
        SortRange(point3.Z, point4.Z, out maxZ, out minZ);

        // Only the first axis whose test matches causes a swap. Afterwards point1 is the end
        // outside the point3/point4 box on that axis, and point2 is strictly inside it.
        if ((Compare.GE(point2.X, maxX) || Compare.LE(point2.X, minX)) && (Compare.LT(point1.X, maxX) && Compare.GT(point1.X, minX)))
        {
            SwapPoints(ref point1, ref point2);
        }
        else if ((Compare.GE(point2.Y, maxY) || Compare.LE(point2.Y, minY)) && (Compare.LT(point1.Y, maxY) && Compare.GT(point1.Y, minY)))
        {
            SwapPoints(ref point1, ref point2);
        }
        else if ((Compare.GE(point2.Z, maxZ) || Compare.LE(point2.Z, minZ)) && (Compare.LT(point1.Z, maxZ) && Compare.GT(point1.Z, minZ)))
        {
            SwapPoints(ref point1, ref point2);
        }

        // Default is side 3. The X-limit branch and the pointConnectPoint2 check below switch it
        // to 4 when the cut runs toward decreasing X.
        int profileSide = 3;

        double originX = 0.0;
        double originY = 0.0;
        double originZ = 0.0;
        // These defaults stay unchanged and go straight into the ReferencePlane. Only locationY to
        // d1 are recalculated, and only when both intersection points exist.
        double xAxisX = 100.0;
        double xAxisY = 0.0;
        double xAxisZ = 0.0;
        double yAxisX = 0.0;
        double yAxisY = 100.0;
        double yAxisZ = 0.0;
        double locationY = 0.0;
        double locationZ = 0.0;
        double length = 0.0;
        // When no intersection is found, both angles are exported as a right angle.
        double angle = 90.0;
        double angle2 = 90.0;
        double d1 = 0.0;
        double d2 = yPart;

        // planeBegun is cleared only on the branch that never calls Begin, so End is skipped exactly
        // when there is no transform to undo.
        bool planeBegun = true;
        bool crossesXLimits = false;
        SetPlane setPlaneToCalculateConnectionDimensions = new SetPlane(model);

        // These four objects are changed in place by Begin. Every coordinate read from them after
        // Begin is in the connection plane, not in the caller's system, until End restores them.
        setPlaneToCalculateConnectionDimensions.AddPoints(new Point[] { point1, point2, point3, point4 });

        // Each vector is the cut direction projected onto one global plane: XY, XZ and YZ.
        Tekla.Structures.Geometry3d.Vector directionXY = new Tekla.Structures.Geometry3d.Vector(point2.X - point1.X, point2.Y - point1.Y, 0.0);
        Tekla.Structures.Geometry3d.Vector directionXZ = new Tekla.Structures.Geometry3d.Vector(point2.X - point1.X, 0.0, point2.Z - point1.Z);
        Tekla.Structures.Geometry3d.Vector directionYZ = new Tekla.Structures.Geometry3d.Vector(0.0, point2.Y - point1.Y, point2.Z - point1.Z);

        // A result inside 1 to 179 degrees means the projected line is not within a degree of
        // parallel to that axis. A zero-length projection is ruled out by the NZ checks before the
        // angles are used.
        double angleXYToY = GeometryExtensions.ToDegrees(directionXY.GetAngleBetween(new Tekla.Structures.Geometry3d.Vector(0.0, 100.0, 0.0)));
        double angleXYToX = GeometryExtensions.ToDegrees(directionXY.GetAngleBetween(new Tekla.Structures.Geometry3d.Vector(100.0, 0.0, 0.0)));
        double angleXZToZ = GeometryExtensions.ToDegrees(directionXZ.GetAngleBetween(new Tekla.Structures.Geometry3d.Vector(0.0, 0.0, 100.0)));
        double angleYZToZ = GeometryExtensions.ToDegrees(directionYZ.GetAngleBetween(new Tekla.Structures.Geometry3d.Vector(0.0, 0.0, 100.0)));

        // The cut line crosses the X limits of the section: the plane is vertical, placed in the middle of the X limits
        if (Compare.NZ(point2.X - point1.X) && 
            GeometryExtensions.IsWithinRange(1.0, 179.0, angleXYToY, true, true) && 
            GeometryExtensions.IsWithinRange(1.0, 179.0, angleXZToZ, true, true) &&
            (Compare.GE(point1.X, maxX) || Compare.LE(point1.X, minX)))
        {
            // When point1 lies on the low-X side, the plane origin goes to minY with the axes
            // flipped, and the cut is recorded as profile side 4.
            if (Compare.LT(point1.X, point3.X))
            {
                profileSide = 4;

                setPlaneToCalculateConnectionDimensions.Begin(new CoordinateSystem(new Point((maxX + minX) / 2.0, minY, 0.0), new Tekla.Structures.Geometry3d.Vector(0.0, 100.0, 0.0), new Tekla.Structures.Geometry3d.Vector(-100.0, 0.0, 0.0)));
            }
            else
            {
                setPlaneToCalculateConnectionDimensions.Begin(new CoordinateSystem(new Point((maxX + minX) / 2.0, maxY, 0.0), new Tekla.Structures.Geometry3d.Vector(0.0, -100.0, 0.0), new Tekla.Structures.Geometry3d.Vector(100.0, 0.0, 0.0)));
            }

            // This must be recalculated after Begin. point3 and point4 are now in the new plane,
            // so the limits taken earlier no longer apply.
            SortRange(point3.X, point4.X, out maxX, out minX);

            crossesXLimits = true;
        }
        else if (Compare.NZ(point2.Y - point1.Y) && 
                 GeometryExtensions.IsWithinRange(1.0, 179.0, angleXYToX, true, true) && 
                 GeometryExtensions.IsWithinRange(1.0, 179.0, angleYZToZ, true, true) &&
                 (Compare.GE(point1.Y, maxY) || Compare.LE(point1.Y, minY)))
        {
            // Above maxY no plane is set. The values below are then taken in the caller's system,
            // and planeBegun stops End from running without a Begin.
            if (Compare.GE(point1.Y, maxY))
            {
                planeSide = 3;

                planeBegun = false;
            }
            else
            {
                planeSide = 1;

                setPlaneToCalculateConnectionDimensions.Begin(new CoordinateSystem(new Point(0.0, 0.0, 0.0), new Tekla.Structures.Geometry3d.Vector(100.0, 0.0, 0.0), new Tekla.Structures.Geometry3d.Vector(0.0, -100.0, 0.0)));
            }
        }
        else if (Compare.GE(point1.Z, maxZ))
        {
            // The connection is in the Z axis maximun limit coordinate
            planeSide = 4;

            setPlaneToCalculateConnectionDimensions.Begin(new CoordinateSystem(new Point(0.0, 0.0, 0.0), new Tekla.Structures.Geometry3d.Vector(100.0, 0.0, 0.0), new Tekla.Structures.Geometry3d.Vector(0.0, 0.0, 100.0)));
        }
        // The connection is in the Z axis minimun limit coordinate
        else
        {
            planeSide = 2;
            setPlaneToCalculateConnectionDimensions.Begin(new CoordinateSystem(new Point(0.0, 0.0, 0.0), new Tekla.Structures.Geometry3d.Vector(100.0, 0.0, 0.0), new Tekla.Structures.Geometry3d.Vector(0.0, 0.0, -100.0)));
        }

        // The Y and Z limits are also sorted again in the current system. On the branch without
        // Begin, the results are the same as before.
        SortRange(point3.Y, point4.Y, out maxY, out minY);
        SortRange(point3.Z, point4.Z, out maxZ, out minZ);

        // Intersection points of the cut line with the Y limits of the section
        Point pointConnectPoint1 = Intersection.LineToPlane(new Line(point1, point2), new GeometricPlane(new Point(0.0, maxY, 0.0), new Tekla.Structures.Geometry3d.Vector(100.0, 0.0, 0.0), new Tekla.Structures.Geometry3d.Vector(0.0, 0.0, 100.0)));

        Point pointConnectPoint2;
        // If point2 is still at or above minY, point2 itself is used as the second point, so no
        // second intersection is needed.
        if (Compare.LT(point2.Y, minY))
        {
            pointConnectPoint2 = Intersection.LineToPlane(new Line(point1, point2), new GeometricPlane(new Point(0.0, minY, 0.0), new Tekla.Structures.Geometry3d.Vector(100.0, 0.0, 0.0), new Tekla.Structures.Geometry3d.Vector(0.0, 0.0, 100.0)));
        }
        else
        {
            pointConnectPoint2 = new Point(point2);
        }

        if ((pointConnectPoint1 != null) && (pointConnectPoint2 != null))
        {
            // LocationZ is measured down from the top Z limit. Example: maxZ 300 and an
            // intersection at Z 120 give 180.
            locationZ = maxZ - pointConnectPoint1.Z;

            if (!crossesXLimits)
            {
                locationY = pointConnectPoint1.X;
                if (Compare.LT(pointConnectPoint2.X, pointConnectPoint1.X))
                {
                    profileSide = 4;
                }
            }
            else
            {
                // Length is measured from the X limit the cut enters from. That is maxX for side 4
                // and minX for side 3.
                if (profileSide == 4)
                {
                    length = maxX - pointConnectPoint1.X;
                }
                else
                {
                    length = pointConnectPoint1.X - minX;
                    locationY = pointConnectPoint1.Y - minY;
                }

                // An intersection less than 1 unit inside the X limit is treated as a cut across
                // the full width. The plane side switches to 1, and LocationZ is measured from
                // minZ instead. Example: minX 0, maxX 400 give Length 400.
                if (Compare.LT(length, 1.0))
                {
                    planeSide = 1;

                    length = Math.Abs(maxX - minX);
                    locationZ = (-1.0) * (minZ - pointConnectPoint1.Z);
                }
            }

            Tekla.Structures.Geometry3d.Vector profileDirection;

            if (profileSide == 4)
            {
                profileDirection = new Tekla.Structures.Geometry3d.Vector(-100.0, 0.0, 0.0);
            }
            else
            {
                profileDirection = new Tekla.Structures.Geometry3d.Vector(100.0, 0.0, 0.0);
            }

            // Y is zeroed so connectDirectionXZ is the cut projected onto the XZ plane. Angle is then its
            // angle to the profile's X direction.
            Tekla.Structures.Geometry3d.Vector connectDirectionXZ = new Tekla.Structures.Geometry3d.Vector(pointConnectPoint2 - pointConnectPoint1);
            connectDirectionXZ.Y = 0.0;

            angle = GeometryExtensions.ToDegrees(connectDirectionXZ.GetAngleBetween(profileDirection));
            // Angle2 is the angle between the projected and the full cut vector, which is how far
            // the cut leans out of the XZ plane. A cut with no Y change gives 0.
            angle2 = GeometryExtensions.ToDegrees(connectDirectionXZ.GetAngleBetween(new Tekla.Structures.Geometry3d.Vector(pointConnectPoint2 - pointConnectPoint1)));

            // D1 is the length of the cut across the section in Y. Example: intersections at Y 250
            // and Y 50 give 200.
            d1 = Math.Abs(pointConnectPoint1.Y - pointConnectPoint2.Y);

            if (crossesXLimits)
            {
                if (planeSide == 1)
                {
                    if (((Compare.GT(pointConnectPoint2.Z, pointConnectPoint1.Z) && (profileSide == 4)) || (Compare.LT(pointConnectPoint2.Z, pointConnectPoint1.Z) && (profileSide == 3))))
                    {
                        // Angles are replaced by their supplements so they are measured from the
                        // side the cut runs toward. Example: 60 becomes 120.
                        angle2 = 180.0 - angle2;
                    }
                    else
                    {
                        angle = 180.0 - angle;
                    }
                }
                else if ((Compare.LT(pointConnectPoint2.Z, pointConnectPoint1.Z) && (profileSide == 4)) || (Compare.GT(pointConnectPoint2.Z, pointConnectPoint1.Z) && (profileSide == 3)))
                {
                    angle = 180.0 - angle;
                    angle2 = 180.0 - angle2;
                }
            }
            else if ((Compare.LT(pointConnectPoint2.Z, pointConnectPoint1.Z) && (profileSide == 3)) || (Compare.GT(pointConnectPoint2.Z, pointConnectPoint1.Z) && (profileSide == 4)))
            {
                angle = 180.0 - angle;
                angle2 = 180.0 - angle2;
            }
        }
        if (planeBegun)
        {
            setPlaneToCalculateConnectionDimensions.End();
        }

        // The processing name combines profile side, plane side and running number. Example: side
        // 4, plane 2, count 7 gives "4 - 2 - 7".
        string locationConnect = profileSide.ToString() + " - " + planeSide.ToString();

        // offset is added only to the first reference-plane value. The other eight are the fixed
        // defaults set above.
        ReferencePlane refPlane = new ReferencePlane(originX + offset, originY, originZ, xAxisX, xAxisY, xAxisZ, yAxisX, yAxisY, yAxisZ);

        partItem.AddProcessing(new Processing(locationConnect + " - " + processingCount.ToString(), ExportConstants.BTLProcessingsTypes.CONN, planeSide, refPlane, processingCount, new ProcessingParameter[] { new ProcessingParameter("LocationY", locationY), new ProcessingParameter("LocationZ", locationZ), new ProcessingParameter("Length", length), new ProcessingParameter("Angle", angle), new ProcessingParameter("Angle2", angle2), new ProcessingParameter("D1", d1), new ProcessingParameter("D2", d2) }));
        
        // The count is incremented after use, so every processing added to partItem gets a
        // distinct, increasing number.
        processingCount++;

        // The log entry pairs the identifier of the cutting object with the part being exported.
        LogEvent(ExportConstants.eventTypes.INFO, identifier.ID.ToString(), mainForm.Localization.GetText("UNREADABLE_TEXT"), string.Empty, partItem.exportedPart.Identifier.ID.ToString(), partItem.exportedPart.Name, partItem.exportedPart.Profile.ProfileString);

        exportedCount++;
    }
}
