/*
 * Two methods each turn one part into at most one BTL processing, added to partItem: the first
 * adds a Borelog processing and the second an End_Bevel processing. Each one picks a polygon from
 * the part's faces, sorts its points by X and splits the first four into two segments. It then
 * builds a line from the first segment's middle, intersects it with planes of constant Y, and
 * derives the position, angles and lengths from those points. The fields planeSide, offset,
 * processingCount and exportedCount are shared with the rest of the class. Every SetPlane.Begin
 * here is paired with an End.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using pelnovel;
using CS_BTL_Export__BELVATOR_;

partial class PartCutExporter
{
    /// <summary>
    /// Adds one Borelog processing. It does so only when a usable cut polygon is found and the line
    /// intersections all exist; otherwise it returns without logging or counting. startPoint and
    /// endPoint define the range whose maximum and minimum per axis bound the intersection planes.
    /// </summary>
    private void AddFirstCutProcessing(Part part, List<Polygon> facePolygons, List<Polygon> cutPolygons, List<Polygon> contourPolygons, Point startPoint, Point endPoint)
    {
        Solid solid = part.GetSolid();
        Point maximumPoint = new Point(solid.MaximumPoint);
        SetPlane setPlane = new SetPlane(this.model);
        // planeSide is a field, so this fixed value is both used in the processing name below and
        // left in place for any later code that reads it.
        this.planeSide = 3;
        double maxX;
        double minX;
        this.SortRange(startPoint.X, endPoint.X, out maxX, out minX);
        double maxY;
        double minY;
        this.SortRange(startPoint.Y, endPoint.Y, out maxY, out minY);
        double maxZ;
        double minZ;
        this.SortRange(startPoint.Z, endPoint.Z, out maxZ, out minZ);
        // A polygon counts as flat when every point has the same Y as its first point, as checked
        // by Compare. Such a polygon lies in a plane of constant Y.
        List<Polygon> insidePolygons = this.GetPolygonsInsideFaces(part, facePolygons);
        ArrayList cutPoints = new ArrayList();
        List<Polygon> flatPolygons = new List<Polygon>();
        int index;
        bool isFlat;
        for (index = 0; index < insidePolygons.Count; index++)
        {
            isFlat = true;
            foreach (Point point in insidePolygons[index].Points)
            {
                if (Compare.NE(((Point)insidePolygons[index].Points[0]).Y, point.Y))
                {
                    isFlat = false;
                    break;
                }
            }

            if (isFlat)
            {
                flatPolygons.Add(insidePolygons[index]);
            }
        }

        // With exactly two flat polygons, the one whose first point has the lower Y is used. On a
        // tie, or when the first is higher, the second one is taken. For example, first-point Y
        // values of 0 and 300 select the first polygon.
        if (flatPolygons.Count == 2)
        {
            if (Compare.LT(((Point)flatPolygons[0].Points[0]).Y, ((Point)flatPolygons[1].Points[0]).Y))
            {
                cutPoints = flatPolygons[0].Points;
            }
            else
            {
                cutPoints = flatPolygons[1].Points;
            }
        }
        else
        {
            // With no flat polygon, the polygon with the smallest sum of point Y values wins. For
            // example, Y values 0, 0, 100, 100 (sum 200) beat 100, 100, 200, 200 (sum 600). With
            // one flat polygon, or more than two, cutPoints stays empty and the Count check below
            // skips everything.
            if (flatPolygons.Count == 0)
            {
                double lowestSum = double.MaxValue;
                for (int polygonIndex = 0; polygonIndex < insidePolygons.Count; polygonIndex++)
                {
                    double sum = 0;
                    foreach (Point point in insidePolygons[polygonIndex].Points)
                    {
                        sum += point.Y;
                    }

                    if (Compare.LT(sum, lowestSum))
                    {
                        lowestSum = sum;
                        cutPoints = insidePolygons[polygonIndex].Points;
                    }
                }
            }
        }

        // At least four points are needed, and only the first four after sorting are used.
        // cutPoints refers to the chosen polygon's own point list, so the bubble sort by ascending
        // X reorders that polygon's points in place.
        if (cutPoints.Count >= 4)
        {
            for (int pass = 0; pass < cutPoints.Count; pass++)
            {
                for (int position = 0; position < cutPoints.Count - 1; position++)
                {
                    if (Compare.GT(((Point)cutPoints[position]).X, ((Point)cutPoints[position + 1]).X))
                    {
                        object swap = cutPoints[position];
                        cutPoints[position] = cutPoints[position + 1];
                        cutPoints[position + 1] = swap;
                    }
                }
            }

            // After sorting, the two lowest-X points form firstSegment and the next two form
            // secondSegment. For example, X values 500, 0, 500, 0 become 0, 0, 500, 500, so
            // firstSegment lies at X = 0 and secondSegment at X = 500.
            LineSegment firstSegment = new LineSegment((Point)cutPoints[0], (Point)cutPoints[1]);
            Vector firstDirection = new Vector((firstSegment.Point2 - firstSegment.Point1));
            LineSegment secondSegment = new LineSegment((Point)cutPoints[2], (Point)cutPoints[3]);
            Point firstMiddle = Midpoint(firstSegment.Point1, firstSegment.Point2);
            Point secondMiddle = Midpoint(secondSegment.Point1, secondSegment.Point2);
            Point projectedPoint = new Point(firstMiddle);
            // projectedPoint starts as a copy of firstMiddle and is registered with setPlane
            // before Begin. Begin sets a frame at cutPoints[1] with axes toward cutPoints[0] and
            // cutPoints[2]. The Z shift is made between Begin and End, and the result is read only
            // after End.
            setPlane.AddPoints(new Point[]
            {
                projectedPoint
            });
            setPlane.Begin(new CoordinateSystem((Point)cutPoints[1],
                new Vector((Point)cutPoints[0] - (Point)cutPoints[1]), 
                new Vector((Point)cutPoints[2] - (Point)cutPoints[1])));
            projectedPoint.Z += 50000;
            setPlane.End();
            // Extends that line to the XZ plane through the range's maximum corner (Y = maxY). A
            // null result means the line is parallel to that plane, and no processing is added.
            projectedPoint = Intersection.LineToPlane(new Line(firstMiddle, projectedPoint), new GeometricPlane(new Point(maxX, maxY, maxZ), new Vector(100, 0, 0), new Vector(0, 0, 100)));
            if (projectedPoint != null)
            {
                double x;
                double y;
                double startAngle;
                double endAngle;
                double slopeAngle;
                int side;
                endAngle = 90;
                // The branch depends on which segment middle is higher. When firstMiddle is at or
                // above secondMiddle, x comes from the projected point and side is 4. Otherwise, x
                // and y come from secondMiddle and side is 3.
                if (Compare.GE(firstMiddle.Z, secondMiddle.Z))
                {
                    x = projectedPoint.X;
                    // y is measured downward from the upper Z of the range. For example, with maxZ
                    // = 0 and a projected Z of -120, y is 120.
                    y = maxZ - projectedPoint.Z;
                    Vector xzDirection = new Vector(new Point(secondMiddle.X, 0, secondMiddle.Z) - new Point(firstMiddle.X, 0, firstMiddle.Z));
                    Vector normalDirection = new Vector(Math.Abs(firstDirection.Z), 0, firstDirection.X);
                    Vector yzDirection = new Vector(new Point(0, firstMiddle.Y, firstMiddle.Z) - new Point(0, projectedPoint.Y, projectedPoint.Z));
                    // GetAngleBetween gives radians, which ToDegrees converts to degrees. For
                    // example, an xzDirection of (0, 0, 100) gives a startAngle of 0, and (100, 0,
                    // 0) gives 90. slopeAngle measures the YZ projection of the line from
                    // projectedPoint to firstMiddle against +Z.
                    startAngle = GeometryExtensions.ToDegrees(new Vector(0, 0, 100).GetAngleBetween(xzDirection));
                    endAngle = GeometryExtensions.ToDegrees(normalDirection.GetAngleBetween(new Vector(firstMiddle - projectedPoint)));
                    slopeAngle = GeometryExtensions.ToDegrees(yzDirection.GetAngleBetween(new Vector(0, 0, 100)));
                    side = 4;
                }
                else
                {
                    // In this branch, endAngle keeps its default of 90, because only the side 4
                    // branch overwrites it.
                    x = secondMiddle.X;
                    // For example, with maxZ = 0 and secondMiddle.Z = -80, y is 80.
                    y = maxZ - secondMiddle.Z;
                    Vector xzDirection = new Vector(new Point(firstMiddle.X, 0, firstMiddle.Z) - new Point(secondMiddle.X, 0, secondMiddle.Z));
                    Vector yzDirection = new Vector(new Point(0, firstMiddle.Y, firstMiddle.Z) - new Point(0, projectedPoint.Y, projectedPoint.Z));
                    startAngle = GeometryExtensions.ToDegrees(new Vector(0, 0, 100).GetAngleBetween(xzDirection));
                    slopeAngle = GeometryExtensions.ToDegrees(yzDirection.GetAngleBetween(new Vector(0, 0, 100)));
                    side = 3;
                }

                // Two extents of the cut along the normal line: one at the solid's maximum Y and
                // one at the range's minimum Y. Both intersections must exist, or the cut is
                // skipped.
                Point solidEndPoint = Intersection.LineToPlane(new Line(firstMiddle, projectedPoint), new GeometricPlane(new Point(0, maximumPoint.Y, 0), new Vector(100, 0, 0), new Vector(0, 0, 100)));
                Point rangeEndPoint = Intersection.LineToPlane(new Line(firstMiddle, projectedPoint), new GeometricPlane(new Point(0, minY, 0), new Vector(100, 0, 0), new Vector(0, 0, 100)));
                if ((solidEndPoint != null) && (rangeEndPoint != null))
                {
                    // The class offset is added to x after either branch, so both sides shift by
                    // the same amount.
                    x += this.offset;
                    double once = 1;
                    double stripHeight = 0;
                    // These four lengths become the i, endcontour, endline and stripwidth
                    // parameters. i is the gap between the two segment middles, and endcontour is
                    // the length of the second segment. endline runs from projectedPoint to the
                    // solid-maximum intersection, and stripwidth runs from firstMiddle to the
                    // range-minimum intersection.
                    double middleDistance = Distance.PointToPoint(firstMiddle, secondMiddle);
                    double contourLength = secondSegment.Length();
                    double solidEndDistance = Distance.PointToPoint(projectedPoint, solidEndPoint);
                    double rangeEndDistance = Distance.PointToPoint(firstMiddle, rangeEndPoint);
                    // The name combines side and planeSide, and the current counter is appended
                    // below. For example, side 4, planeSide 3 and processingCount 7 give "4_3_7".
                    string processingName = string.Format("{0}_{1}", side, this.planeSide);
                    ReferencePlane referencePlane = new ReferencePlane(0, 0, 0, 100, 0, 0, 0, 100, 0);
                    this.partItem.AddProcessing(new Processing
                    (
                        processingName + "_" + this.processingCount.ToString(), 
                        ExportConstants.BTLProcessingsTypes.Borelog, 
                        this.planeSide, 
                        referencePlane, 
                        this.processingCount, 
                        new ProcessingParameter("x", x),
                        new ProcessingParameter("y", y),
                        new ProcessingParameter("once", once),
                        new ProcessingParameter("startinangle", startAngle),
                        new ProcessingParameter("endinangle", endAngle),
                        new ProcessingParameter("slopetype", slopeAngle),
                        new ProcessingParameter("stripheigth", stripHeight),
                        new ProcessingParameter("i", middleDistance),
                        new ProcessingParameter("endcontour", contourLength),
                        new ProcessingParameter("endline", solidEndDistance),
                        new ProcessingParameter("stripwidth", rangeEndDistance)
                    ));
                    // processingCount is incremented only after it has been used in both the name
                    // and the index argument, so the next processing gets the next number.
                    this.processingCount++;
                    ExportConstants.eventTypes eventType = ExportConstants.eventTypes.INFO;
                    // elementId comes from the part passed in, while the ID, name and profile that
                    // follow come from partItem.exportedPart.
                    string elementId = part.Identifier.ID.ToString();
                    string message = this.mainForm.Localization.GetText("ML_019_export_element");
                    string text = string.Empty;
                    string part_id = this.partItem.exportedPart.Identifier.ID.ToString();
                    string part_name = this.partItem.exportedPart.Name;
                    string profileString = this.partItem.exportedPart.Profile.ProfileString;
                    this.LogEvent(eventType, elementId, message, text, part_id, part_name, profileString);
                    // exportedCount grows by one for each processing added and logged here.
                    this.exportedCount++;
                }
            }
        }
    }

    /// <summary>
    /// Adds one End_Bevel processing. Unlike the first method, it has no extra intersection checks
    /// after the projected point is found. Before reading the range, it may start a SetPlane frame
    /// chosen from where the solid lies relative to startPoint and endPoint.
    /// </summary>
    private void AddSecondCutProcessing(Part part, List<Polygon> facePolygons, List<Polygon> cutPolygons, List<Polygon> contourPolygons, Point startPoint, Point endPoint)
    {
        Solid solid = part.GetSolid();
        Point maximumPoint = new Point(solid.MaximumPoint);
        Point minimumPoint = new Point(solid.MinimumPoint);
        // planeStarted records whether the branch below called Begin, so the matching End at the
        // method's end runs only in that case.
        bool planeStarted = false;
        SetPlane setPlane = new SetPlane(this.model);
        // startPoint, endPoint and each face polygon are handed to setPlane before the branch
        // below may call Begin. They are read again only after that branch, by SortRange and
        // GetPolygonsInsideFaces.
        setPlane.AddPoints(new Point[]
        {
            startPoint,
            endPoint
        });
        for (int polygonIndex = 0; polygonIndex < facePolygons.Count; polygonIndex++)
        {
            setPlane.AddPolygons(new Polygon[]
            {
                facePolygons[polygonIndex]
            });
        }

        // The cases are checked in order, and the first match decides planeSide. For example, a
        // solid maximum Y of 200 against a startPoint.Y of 150 gives side 3 with no frame.
        // Otherwise, the solid's minimum Y, then its minimum Z, is compared with endPoint, and the
        // matching frame uses X with -Y, X with -Z, or X with +Z.
        if (Compare.GE(maximumPoint.Y, startPoint.Y))
        {
            this.planeSide = 3;
        }
        else
        {
            if (Compare.LE(minimumPoint.Y, endPoint.Y))
            {
                planeStarted = true;
                this.planeSide = 1;
                setPlane.Begin(new CoordinateSystem(new Point(), new Vector(100, 0, 0), new Vector(0, -100, 0)));
            }
            else
            {
                if (Compare.LE(minimumPoint.Z, endPoint.Z))
                {
                    planeStarted = true;
                    this.planeSide = 2;
                    setPlane.Begin(new CoordinateSystem(new Point(), new Vector(100, 0, 0), new Vector(0, 0, -100)));
                }
                else
                {
                    planeStarted = true;
                    this.planeSide = 4;
                    setPlane.Begin(new CoordinateSystem(new Point(), new Vector(100, 0, 0), new Vector(0, 0, 100)));
                }
            }
        }

        // These ranges are sorted after any Begin above, so they read startPoint and endPoint as
        // they are at that point.
        double maxX;
        double minX;
        this.SortRange(startPoint.X, endPoint.X, out maxX, out minX);
        double maxY;
        double minY;
        this.SortRange(startPoint.Y, endPoint.Y, out maxY, out minY);
        double maxZ;
        double minZ;
        this.SortRange(startPoint.Z, endPoint.Z, out maxZ, out minZ);
        List<Polygon> candidatePolygons = this.GetPolygonsInsideFaces(part, facePolygons);
        ArrayList cutPoints = new ArrayList();
        // Here, the first flat polygon in list order is taken, whatever its Y, unlike the
        // two-candidate choice in the first method.
        for (int index = 0; index < candidatePolygons.Count; index++)
        {
            bool isFlat = true;
            foreach (Point point in candidatePolygons[index].Points)
            {
                if (Compare.NE(((Point)candidatePolygons[index].Points[0]).Y, point.Y))
                {
                    isFlat = false;
                    break;
                }
            }

            if (isFlat)
            {
                cutPoints = candidatePolygons[index].Points;
                break;
            }
        }

        // When no flat face exists, the candidates are rebuilt by FindCoplanarPolygons from the
        // contour, face and cut polygons. The first one with every point strictly below maxY is taken. If none
        // qualifies, cutPoints stays empty and nothing is added.
        if (cutPoints.Count == 0)
        {
            // The list returned by GetPolygonsInsideFaces is emptied and refilled through the ref
            // argument, so the earlier candidates are discarded.
            candidatePolygons.Clear();
            this.FindCoplanarPolygons(contourPolygons, facePolygons, cutPolygons, ref candidatePolygons);
            for (int index = 0; index < candidatePolygons.Count; index++)
            {
                bool isBelow = true;
                foreach (Point point in candidatePolygons[index].Points)
                {
                    if (Compare.GE(point.Y, maxY))
                    {
                        isBelow = false;
                        break;
                    }
                }

                if (isBelow)
                {
                    cutPoints = candidatePolygons[index].Points;
                    break;
                }
            }
        }

        // As in the first method, sorting reorders the chosen polygon's own point list by X, and
        // only the first four points are used.
        if (cutPoints.Count >= 4)
        {
            for (int pass = 0; pass < cutPoints.Count; pass++)
            {
                for (int position = 0; position < cutPoints.Count - 1; position++)
                {
                    if (Compare.GT(((Point)cutPoints[position]).X, ((Point)cutPoints[position + 1]).X))
                    {
                        object swap = cutPoints[position];
                        cutPoints[position] = cutPoints[position + 1];
                        cutPoints[position + 1] = swap;
                    }
                }
            }

            LineSegment firstSegment = new LineSegment((Point)cutPoints[0], (Point)cutPoints[1]);
            LineSegment secondSegment = new LineSegment((Point)cutPoints[2], (Point)cutPoints[3]);
            Point firstMiddle = Midpoint(firstSegment.Point1, firstSegment.Point2);
            Point secondMiddle = Midpoint(secondSegment.Point1, secondSegment.Point2);
            Point projectedPoint = new Point(firstMiddle);
            setPlane.AddPoints(new Point[]
            {
                projectedPoint
            });
            // When planeStarted is true, this Begin and End pair runs while the earlier frame is
            // still open. That earlier frame is closed only at the end of the method.
            setPlane.Begin(new CoordinateSystem((Point)cutPoints[1],
                new Vector((Point)cutPoints[0] - (Point)cutPoints[1]),
                new Vector((Point)cutPoints[2] - (Point)cutPoints[1])));
            projectedPoint.Z += 50000;
            setPlane.End();
            projectedPoint = Intersection.LineToPlane(new Line(firstMiddle, projectedPoint), new GeometricPlane(new Point(maxX, maxY, maxZ), new Vector(100, 0, 0), new Vector(0, 0, 100)));
            if (projectedPoint != null)
            {
                double x;
                double y;
                double startAngle;
                double slopeAngle;
                double endInclination;
                double startDepth;
                double once;
                double endAngle;
                double stripHeight;
                double middleDistance;
                int side;
                // The side choice and the y rule match the first method. In this method, however,
                // the angles are measured against the negative or positive axis depending on the
                // branch.
                if (Compare.GE(firstMiddle.Z, secondMiddle.Z))
                {
                    x = projectedPoint.X;
                    y = maxZ - projectedPoint.Z;
                    Vector xzDirection = new Vector(new Point(secondMiddle.X, 0, secondMiddle.Z) - new Point(firstMiddle.X, 0, firstMiddle.Z));
                    Vector yzDirection = new Vector(new Point(0, firstMiddle.Y, firstMiddle.Z) - new Point(0, projectedPoint.Y, projectedPoint.Z));
                    Vector xyDirection = new Vector(new Point(firstMiddle.X, firstMiddle.Y, 0) - new Point(projectedPoint.X, projectedPoint.Y, 0));
                    // For side 4, startAngle is measured from +X, slopeAngle from -Z, and
                    // endInclination from -X; the side 3 branch uses -X, +Z and +X. endInclination
                    // is the angle of the XY projection of the line from projectedPoint to
                    // firstMiddle.
                    startAngle = GeometryExtensions.ToDegrees(new Vector(100, 0, 0).GetAngleBetween(xzDirection));
                    slopeAngle = GeometryExtensions.ToDegrees(yzDirection.GetAngleBetween(new Vector(0, 0, -100)));
                    endInclination = GeometryExtensions.ToDegrees(new Vector(-100, 0, 0).GetAngleBetween(xyDirection));
                    side = 4;
                }
                else
                {
                    x = secondMiddle.X;
                    y = maxZ - secondMiddle.Z;
                    Vector xzDirection = new Vector(new Point(firstMiddle.X, 0, firstMiddle.Z) - new Point(secondMiddle.X, 0, secondMiddle.Z));
                    Vector yzDirection = new Vector(new Point(0, firstMiddle.Y, firstMiddle.Z) - new Point(0, projectedPoint.Y, projectedPoint.Z));
                    Vector xyDirection = new Vector(new Point(firstMiddle.X, firstMiddle.Y, 0) - new Point(projectedPoint.X, projectedPoint.Y, 0));
                    startAngle = GeometryExtensions.ToDegrees(new Vector(-100, 0, 0).GetAngleBetween(xzDirection));
                    slopeAngle = GeometryExtensions.ToDegrees(yzDirection.GetAngleBetween(new Vector(0, 0, 100)));
                    endInclination = GeometryExtensions.ToDegrees(new Vector(100, 0, 0).GetAngleBetween(xyDirection));
                    side = 3;
                }

                // These constants and offsets apply to both branches. startdepth, endline and
                // stripwidth are always 0, once is 1 and endinangle is 90.
                x += this.offset;
                startDepth = 0;
                once = 1;
                endAngle = 90;
                stripHeight = 0;
                // i here is the length of the projected line from firstMiddle to projectedPoint,
                // not the gap between the segment middles.
                middleDistance = Distance.PointToPoint(projectedPoint, firstMiddle);
                double contourLength = secondSegment.Length();
                // startline is the signed X distance between the segment middles. For example, a
                // firstMiddle.X of 0 and a secondMiddle.X of 500 give 500.
                double middleOffsetX = secondMiddle.X - firstMiddle.X;
                double endLine = 0;
                double stripWidth = 0;
                string processingName = string.Format("{0}_{1}", side, this.planeSide);
                ReferencePlane referencePlane = new ReferencePlane(0, 0, 0, 100, 0, 0, 0, 100, 0);
                this.partItem.AddProcessing(new Processing
                (
                    processingName + "_" + this.processingCount.ToString(),
                    ExportConstants.BTLProcessingsTypes.End_Bevel,
                    this.planeSide,
                    referencePlane,
                    this.processingCount,
                    new ProcessingParameter("x", x),
                    new ProcessingParameter("y", y),
                    new ProcessingParameter("startdepth", startDepth),
                    new ProcessingParameter("once", once),
                    new ProcessingParameter("startinangle", startAngle),
                    new ProcessingParameter("endinangle", endAngle),
                    new ProcessingParameter("slopetype", slopeAngle),
                    new ProcessingParameter("stripheigth", stripHeight),
                    new ProcessingParameter("i", middleDistance),
                    new ProcessingParameter("endcontour", contourLength),
                    new ProcessingParameter("startline", middleOffsetX),
                    new ProcessingParameter("endline", endLine),
                    new ProcessingParameter("stripwidth", stripWidth),
                    new ProcessingParameter("endinclination", endInclination)
                ));
                this.processingCount++;
                ExportConstants.eventTypes eventType = ExportConstants.eventTypes.INFO;
                string elementId = part.Identifier.ID.ToString();
                // This uses a different localized message key from the first method, so the log
                // shows which kind of processing was added.
                string message = this.mainForm.Localization.GetText("ML_019_export_element2");
                string text = string.Empty;
                string part_id = this.partItem.exportedPart.Identifier.ID.ToString();
                string part_name = this.partItem.exportedPart.Name;
                string profileString = this.partItem.exportedPart.Profile.ProfileString;
                this.LogEvent(eventType, elementId, message, text, part_id, part_name, profileString);
                this.exportedCount++;
            }
        }

        // This closes the frame opened in the side 1, 2 or 4 branch. It runs even when no cut
        // polygon was found.
        if (planeStarted)
        {
            setPlane.End();
        }
    }
}
