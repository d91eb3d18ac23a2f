/*
 * Turns cut polygons and solid geometry of Tekla parts into hip and twin-cut processing records,
 * log entries and offset values. BuildHipCut is the main path. It registers one or two polygons
 * and two cross points with a SetPlane and probes the solid with a line to choose a cut side. For
 * a single polygon it derives a second one, and when the two polygons share exactly two points it
 * writes a TwinCutRemove processing with hip height, cross measure and two angles. It shares
 * cutSide, processingIndex and completedCount with the rest of the class, and it pairs each Begin
 * on the plane with an End through its normal flag. ComputeCutOffsets uses CollectSectionPoints
 * and OrderByHeight to take offsets from a matching cut in a list, and it marks that cut as no
 * longer exportable.
 */
#region Using directives
using RenraRio;
using Tekla.Structures.Model;
using Tekla.Structures.Geometry3d;
using Tekla.Structures;
using pelnovel;
using System;
using System.Collections;
using System.Collections.Generic;
#endregion

internal partial class CutGeometryHelper
{

    /// <summary>
    /// Only one- or two-polygon lists are handled; any other count returns before the plane is
    /// touched. polygonList is changed in place: a single polygon gets a derived twin appended, so
    /// the caller's list then holds two entries.
    /// </summary>
    private void BuildHipCut(Solid solid, List<Polygon> polygonList, SetPlane setPlaneOperative, Point maxLeadingPoint, Point minLeadingPoint, Point CrossMeasLeadingPoint, Point CrossMeasTrailingPoint, Point maxTrailingPoint, Point minTrailingPoint, Identifier id)
    {
        int countPolygonList = polygonList.Count;
        if (countPolygonList == 2)
        {
            #region hauptschnittleadingPoint
            SetPlane hsl = setPlaneOperative;
            hsl.AddPolygons(new Polygon[] { polygonList[0], polygonList[1] });
            #endregion
        }
        else if (polygonList.Count == 1)
        {
            SetPlane hs = setPlaneOperative;
            Polygon[] polygons = new Polygon[] { polygonList[0] };
            hs.AddPolygons(polygons);
        }
        else
        {
            return;
        }

        bool normal = true;
        Point minDown = minLeadingPoint;
        Point maxUp = maxLeadingPoint;

        Point polyZMaxPoint = new Point(CrossMeasLeadingPoint);
        Point polyZMinPoint = new Point(CrossMeasTrailingPoint);
        // Despite its name, cut_z_center is the X midpoint of the two cross points; both probe
        // lines run at this X. Example: X 200 and 600 give 400.
        double cut_z_center = (polyZMaxPoint.X + polyZMinPoint.X) / 2;

        #region Berechne Ausrichtung
        // When the Y span of the leading points is at least that of the trailing points, the probe
        // runs along Z at the leading Y midpoint; otherwise it runs along Y at the leading Z
        // midpoint. The 100 added past the trailing extremes lengthens the probe line beyond them.
        if (Compare.GE(System.Math.Abs(minDown.Y - maxUp.Y), System.Math.Abs(maxTrailingPoint.Y - minTrailingPoint.Y)))
        {
            bool findAxis = false;
            double findAxisY = (maxUp.Y + minDown.Y) / 2;
            ArrayList intersectionFindAxis = solid.Intersect(new Point(cut_z_center, findAxisY, minTrailingPoint.Z - 100), new Point(cut_z_center, findAxisY, maxTrailingPoint.Z + 100));
            foreach (Point hit in intersectionFindAxis)
            {
                // A hit below maxUp.Z selects side 1 with +Z as local Y; no such hit selects side
                // 3 with -Z as local Y.
                if (Compare.LT(hit.Z, maxUp.Z))
                {
                    findAxis = true;
                    break;
                }
            }

            if (findAxis)
            {
                // The cross points are registered with the plane before Begin, and every value
                // below is read from them only after it.
                setPlaneOperative.AddPoints(new Point[] { polyZMaxPoint, polyZMinPoint });

                setPlaneOperative.Begin(new CoordinateSystem(new Point() { X = 0, Y = 0, Z = 0 }, new Vector(100, 0, 0), new Vector(0, 0, 100)));
                this.cutSide = 1;
                normal = false;
            }
            else
            {
                setPlaneOperative.AddPoints(new Point[] { polyZMaxPoint, polyZMinPoint });
                setPlaneOperative.Begin(new CoordinateSystem(new Point() { X = 0, Y = 0, Z = 0 }, new Vector(100, 0, 0), new Vector(0, 0, -100)));
                this.cutSide = 3;
                normal = false;
            }
        }
        else
        {
            bool findAxis = false;
            double findAxisZ = (maxUp.Z + minDown.Z) / 2;
            ArrayList intersectionFindAxis = solid.Intersect(new Point(cut_z_center, minTrailingPoint.Y - 100, findAxisZ), new Point(cut_z_center, minTrailingPoint.Y + 100, findAxisZ));
            foreach (Point hit in intersectionFindAxis)
            {
                if (Compare.LT(hit.Y, maxUp.Y))
                {
                    findAxis = true;
                    break;
                }
            }

            // Side 2 calls no Begin and leaves normal true, so End is skipped at the end of the
            // method.
            if (findAxis)
            {
                this.cutSide = 2;
            }
            else
            {
                setPlaneOperative.AddPoints(new Point[] { polyZMaxPoint, polyZMinPoint });

                setPlaneOperative.Begin(new CoordinateSystem(new Point() { X = 0, Y = 0, Z = 0 }, new Vector(100, 0, 0), new Vector(0, -100, 0)));
                this.cutSide = 4;
                normal = false;
            }


        }

        #endregion


        // max_z and min_z_max_z hold the higher and lower Z of the two cross points; max_y takes
        // the smaller Y, so Y 50 and 20 give max_y = 20, and equal values fall to the else branch.
        double min_z_max_z = 0;
        double max_y = 0;
        double max_z = 0;
        if (Compare.GT(polyZMaxPoint.Z, polyZMinPoint.Z))
        {
            max_z = polyZMaxPoint.Z;
            min_z_max_z = polyZMinPoint.Z;
        }
        else
        {
            max_z = polyZMinPoint.Z;
            min_z_max_z = polyZMaxPoint.Z;
        }
        if (Compare.GT(polyZMaxPoint.Y, polyZMinPoint.Y))
        {
            max_y = polyZMinPoint.Y;
        }
        else
        {
            max_y = polyZMaxPoint.Y;
        }

        if (polygonList.Count == 1) // normal 1. mal (schau ob ein Loch besteht vorne)
        {
            Polygon twincut_polygon1 = new Polygon();
            double minX = double.MinValue;
            double minZ = 0;
            double maxX = double.MinValue;
            // Takes the Y and Z of the first point lying on neither cross Z level; while no such
            // point turns up, it tracks the point with the largest Y instead. minX therefore holds
            // a Y value.
            foreach (Point polygonPoint in polygonList[0].Points)
            {
                if (Compare.NE(polygonPoint.Z, polyZMaxPoint.Z) && Compare.NE(polygonPoint.Z, polyZMinPoint.Z))
                {
                    minX = polygonPoint.Y;
                    minZ = polygonPoint.Z;
                    break;
                }
                else if (Compare.GT(polygonPoint.Y, maxX))
                {
                    maxX = polygonPoint.Y;
                    minZ = polygonPoint.Z;
                }
            }
            // minX still at double.MinValue means every point lay on a cross level, so the largest
            // Y found is used.
            if (Compare.EQ(minX, double.MinValue))
            {
                minX = maxX;
            }
            bool isTrueZ = false;
            foreach (Point polygonPoint in polygonList[0].Points)
            {
                if (Compare.EQ(polygonPoint.Z, max_z) || Compare.EQ(polygonPoint.Z, min_z_max_z))
                {
                    isTrueZ = true;
                    break;
                }
            }
            // A hole is assumed when the chosen point is off both Z levels while at least one
            // point sits on one of them.
            if (Compare.NE(minZ, max_z) && Compare.NE(minZ, min_z_max_z) && isTrueZ != false) // loch vorhanden
            {
                // Points on one cross level move to the other level and to Y = minX; off-level
                // points are added unchanged.
                foreach (Point polygonPoint in polygonList[0].Points)
                {
                    if (Compare.EQ(polygonPoint.Z, polyZMaxPoint.Z))
                    {
                        twincut_polygon1.Points.Add(new Point() { X = polygonPoint.X, Y = minX, Z = polyZMinPoint.Z });
                    }
                    else if (Compare.EQ(polygonPoint.Z, polyZMinPoint.Z))
                    {
                        twincut_polygon1.Points.Add(new Point() { X = polygonPoint.X, Y = minX, Z = polyZMaxPoint.Z });
                    }
                    else
                    {
                        twincut_polygon1.Points.Add(polygonPoint);
                    }

                }
            }
            else // loch nicht vorhanden, normal 2.te mal
            {
                double min_z;
                // Every point not at minZ collapses to Y = minX and to a Z 100 outside the levels,
                // above max_z when minZ equals max_z, else below the lower level. Example: levels
                // 0 and 300 with minZ 300 give Z 400.
                if (Compare.EQ(minZ, max_z))
                {
                    min_z = max_z + 100;
                }
                else
                {
                    min_z = min_z_max_z - 100;
                }
                foreach (Point polygonPoint in polygonList[0].Points)
                {
                    if (Compare.NE(polygonPoint.Z, minZ))
                    { 
                        twincut_polygon1.Points.Add(new Point() { X = polygonPoint.X, Y = minX, Z = min_z });
                    }
                    else
                    {
                        twincut_polygon1.Points.Add(polygonPoint);
                    }
                }
            }

                
            // Appending raises the count to 2, so the twin-cut block below also runs for a single
            // input polygon.
            if (twincut_polygon1.Points.Count > 0)
            {
                polygonList.Add(twincut_polygon1);
            }
        }
        if (polygonList.Count == 2)// twincut
        {

            Point twincut_maxPoint = new Point();
            Point twincut_minPoint = new Point();

            // Collects copies of polygon 0's points that polygon 1 also holds; ArrayList.Contains
            // decides this through Point.Equals.
            List<Point> twincut_pointGleich = new List<Point>();
            foreach (Point facePoint in polygonList[0].Points)
            {
                if (polygonList[1].Points.Contains(facePoint))
                {
                    twincut_pointGleich.Add(new Point(facePoint));
                }
            }
            //maxPoint und minPoint
            if (twincut_pointGleich.Count == 2)
            {
                // Only exactly two shared points produce a processing; with any other count
                // nothing is written and completedCount stays unchanged.
                Point sharedPoint = twincut_pointGleich[0];
                // In each polygon, the neighbour of the shared point that is not itself shared
                // gives one flank; after the swap, twincut_maxPoint is the higher one.
                twincut_maxPoint = this.FindAdjacentPoint(polygonList[0], sharedPoint, twincut_pointGleich);
                twincut_minPoint = this.FindAdjacentPoint(polygonList[1], sharedPoint, twincut_pointGleich);
                if (Compare.LT(twincut_maxPoint.Z, twincut_minPoint.Z))
                {
                    SwapPointCoordinates(ref twincut_maxPoint, ref twincut_minPoint);
                }
                // HipHeight is the Y distance from the shared point to max_y, and CrossMeas is its
                // Z distance to the lower cross level.
                double abstandX_IN_TwinCutPoint = Math.Abs(sharedPoint.Y - max_y);
                double abstandZ_IN_TwinCutPoint = Math.Abs(sharedPoint.Z - min_z_max_z);
                // Each angle is measured in degrees from the vertical, +Z for the upper flank and
                // -Z for the lower one. It turns negative when the flank has a greater Y than the
                // shared point. Example: shared point (0,0,0) with upper flank (0,-10,10) gives
                // 45; a flank at (0,10,10) gives -45.
                double angle1 = DoubleExtensions.ToDegrees(new Vector(0, 0, 100).GetAngleBetween(new Vector(twincut_maxPoint - sharedPoint)));
                double angle2 = DoubleExtensions.ToDegrees(new Vector(0, 0, -100).GetAngleBetween(new Vector(twincut_minPoint - sharedPoint)));
                if (Compare.GT(twincut_maxPoint.Y, sharedPoint.Y))
                {
                    angle1 *= -1;
                }
                if (Compare.GT(twincut_minPoint.Y, sharedPoint.Y))
                {
                    angle2 *= -1;
                }

                #region List machen
                // The name joins looked-up text with cutSide and then processingIndex, and the
                // index is raised afterwards so the next record gets a new number. Angle1 receives
                // angle2 from the lower flank, and Angle2 receives angle1.
                string processingName = ResourceBootstrap.LookupString(25731).ToString() + ResourceBootstrap.LookupString(26827) + cutSide.ToString();
                processingWriter.AddProcessing(new Processing(processingName + ResourceBootstrap.LookupString(26833) + processingIndex.ToString(), ExportConstants.SC1ProcessingsTypes.TwinCutRemove, cutSide, processingIndex, new ProcessingParameter[]
                {
                    new ProcessingParameter(ExportConstants.SC1ParametersTypes.HipHeight, abstandX_IN_TwinCutPoint),
                    new ProcessingParameter(ExportConstants.SC1ParametersTypes.CrossMeas, abstandZ_IN_TwinCutPoint),
                    new ProcessingParameter(ExportConstants.SC1ParametersTypes.Angle1, angle2),
                    new ProcessingParameter(ExportConstants.SC1ParametersTypes.Angle2, angle1)
                }));
                processingIndex++;

                AddLogEntry(new ReportLine(id.ID.ToString(), mainForm.Localization.GetText(ResourceBootstrap.LookupString(26843)), ExportConstants.eventType.INFO), false);
                #endregion

                completedCount++;
            }
        }
        // End runs only when a Begin above ran, which happens for every side except 2.
        if (normal == false)
        {
            setPlaneOperative.End();
        }
    }

    /// <summary>
    /// True only when tmp has the Y of the first segment's start point but is neither end point of
    /// that segment. Later segments are ignored, and an empty list throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    private bool IsOffEndpointY(List<LineSegment> lines3d, Point tmp)
    {

        if (Compare.EQ(tmp.Y, lines3d[0].Point1.Y))
        {
            return tmp != lines3d[0].Point1 && tmp != lines3d[0].Point2;
        }
        return false;
    }
    /// <summary>
    /// Same test as IsOffEndpointY, applied to Z.
    /// </summary>
    private bool IsOffEndpointZ(List<LineSegment> lines3d, Point tmp)
    {
        if (Compare.EQ(tmp.Z, lines3d[0].Point1.Z))
        {
            return tmp != lines3d[0].Point1 && tmp != lines3d[0].Point2;
        }
        return false;
    }


    /// <summary>
    /// Returns true when no point in any polygon has X at or beyond x, and also for an empty list.
    /// The break leaves only the inner loop, but nothing sets ret back to true.
    /// </summary>
    private bool HasPointBeyondX(List<Polygon> list, double x)
    {
       bool ret = true;
        foreach (Polygon vPolygon in list)
        {
            foreach (Point point in vPolygon.Points)
            {
                if (Compare.GE(point.X, x))
                {
                    ret = false;
                    break;
                }

            }
        }

        return ret;
    }
    /// <summary>
    /// Acts only when intersectArray holds exactly two points; otherwise all four refs keep the
    /// caller's values. If index 0 has positive Y it becomes minPointY_ref, otherwise index 1 does.
    /// Each Z ref takes the first positive-Y point of its polygon that lies away from
    /// minPointY_ref, and after the swap maxPointZ_ref has the higher Z; a Z ref can end up null.
    /// </summary>
    private void OrderHipPoints(ref Point minPointY_ref, ref Point maxPointY_ref, ref Point maxPointZ_ref, ref Point minPointZ_ref, Polygon Polygon1, Polygon Polygon2, ArrayList intersectArray)
    {

        List<Point> iPolygon1 = GetPositiveYPoints(Polygon1.Points);
        List<Point> iPolygon2 = GetPositiveYPoints(Polygon2.Points);

        if (intersectArray.Count == 2)
        {
            #region finde die extreme punkte

            if (Compare.GT((intersectArray[0] as Point).Y, 0))
            {
                minPointY_ref = new Point(intersectArray[0] as Point);
                maxPointY_ref = new Point(intersectArray[1] as Point);
            }
            else
            {
                minPointY_ref = new Point(intersectArray[1] as Point);
                maxPointY_ref = new Point(intersectArray[0] as Point);
            }
            #endregion
            #region findeMaxPointZ
            maxPointZ_ref = FindDistinctPoint(iPolygon1, minPointY_ref);
            minPointZ_ref = FindDistinctPoint(iPolygon2, minPointY_ref);
            if (minPointZ_ref != null && maxPointZ_ref != null && Compare.GT(minPointZ_ref.Z, maxPointZ_ref.Z))
            {
                Point swapPoint = maxPointZ_ref;
                maxPointZ_ref = minPointZ_ref;
                minPointZ_ref = swapPoint;
            }
            #endregion
        }


    }

    /// <summary>
    /// Returns the first point, in list order, at nonzero distance from point, or null when the
    /// list is empty or every point coincides with it; no maximum is sought.
    /// </summary>
    private Point FindDistinctPoint(List<Point> list, Point point)
    {
        Point maxPoint = null;
        foreach (Point candidate in list)
        {
            if (Compare.GT(Distance.PointToPoint(candidate, point), 0))
            {
                maxPoint = candidate;
                break;
            }
        }

        return maxPoint;
    }


    /// <summary>
    /// Keeps points whose Y is greater than zero under Compare.GT, in their order, as the same
    /// objects; Y at zero or below is dropped.
    /// </summary>
    private List<Point> GetPositiveYPoints(ArrayList Points)
    {
        List<Point> values = new List<Point>();


        foreach (Point point in Points)
        {
            Point candidate = point;
            {
                if (Compare.GT(candidate.Y, 0))
                {
                    values.Add(candidate);
                }
            }
        }

        return values;
    }

    /// <summary>
    /// Returns the previous point in the closed ring unless twincut_pointGleich holds it, and
    /// otherwise the next one. Indices wrap, so with four points and inputPoint at index 0 the
    /// previous point is index 3 and the next is index 1. An IndexOf result of -1 makes the next
    /// point index 0 and the previous point the last one.
    /// </summary>
    private Point FindAdjacentPoint(Polygon inputPolygon, Point inputPoint, List<Point> twincut_pointGleich)
    {
        int tmp10 = inputPolygon.Points.IndexOf(inputPoint);

        Point nextPoint = inputPolygon.Points[(tmp10 + 1) % inputPolygon.Points.Count] as Point;

        int previousIndex = tmp10 > 0 ? tmp10 - 1 : inputPolygon.Points.Count - 1;
        Point previousPoint = inputPolygon.Points[previousIndex] as Point;

        if (twincut_pointGleich.Contains(previousPoint) == false)
        {
            return previousPoint;
        }

        return nextPoint;
    }

    /// <summary>
    /// Gets the minimum and maximum points of the solids of both parts.
    /// </summary>
    private void GetSolidBounds(Part part, Part part2, out Point minPoint, out Point maxPoint, out Point minPoint2, out Point maxPoint2)
    {

        Solid partSolid = part.GetSolid();
        Solid part2Solid = part2.GetSolid();

        maxPoint = new Point(partSolid.MaximumPoint);
        minPoint = new Point(partSolid.MinimumPoint);
        maxPoint2 = new Point(part2Solid.MaximumPoint);
        minPoint2 = new Point(part2Solid.MinimumPoint);
    }

    /// <summary>
    /// The point with strictly greater Z becomes maxPoint; on equal Z, primary becomes minPoint.
    /// Both outputs are new Points.
    /// </summary>
    private void OrderByHeight(ExtremePoints extremePoints, out Point maxPoint, out Point minPoint)
    {
        if (Compare.GT(extremePoints.primary.Z, extremePoints.secondary.Z))
        {
            maxPoint = new Point(extremePoints.primary);
            minPoint = new Point(extremePoints.secondary);

        }
        else
        {
            minPoint = new Point(extremePoints.primary);
            maxPoint = new Point(extremePoints.secondary);
        }
    }



    /// <summary>
    /// Takes the first exportable cut that has the looked-up operative name and whose section
    /// points, moved to the Y of minPoint and maxPoint, lie on the line through those bounds. It
    /// sets that cut's canBeExported to false so later calls skip it. HipHeight and crossMeas then
    /// depend on whether the leading Y exceeds the trailing Y.
    /// </summary>
    private void ComputeCutOffsets(Point inputLeadingPoint, Point inputTrailingPoint, Point inputReferencePoint, Point minPoint, Point maxPoint, out double HipHeight, out double crossMeas, List<CutForExport> cutListForExport)
    {
        Point findMinPoint = null;
        Point findMaxPoint = null;
        bool found = false;
        foreach (CutForExport tmp in cutListForExport)
        {
            if (tmp.booleanPart.OperativePart.Name == ResourceBootstrap.LookupString(26388) && tmp.canBeExported == true)
            {

                Solid operativeSolid = tmp.booleanPart.OperativePart.GetSolid();
                Point maxPoint2 = new Point(operativeSolid.MaximumPoint);
                Point minPoint2 = new Point(operativeSolid.MinimumPoint);
                // inputReferencePoint fills the inputLeadingPoint slot, which CollectSectionPoints
                // does not read.
                CollectSectionPoints(tmp.booleanPart.OperativePart, minPoint2, maxPoint2, inputTrailingPoint, inputReferencePoint, out findMinPoint, out findMaxPoint);

                Point leadingPointIntersection = new Point(findMinPoint.X, minPoint.Y, findMinPoint.Z);
                Point trailingPointIntersection = new Point(findMaxPoint.X, maxPoint.Y, findMaxPoint.Z);
                Line boundsLine = new Line(minPoint, maxPoint);
                if (Compare.ZR(Distance.PointToLine(leadingPointIntersection, boundsLine)) && Compare.ZR(Distance.PointToLine(trailingPointIntersection, boundsLine)))
                {
                    tmp.canBeExported = false;
                    found = true;
                    break;
                }
            }
        }

        // Example: leading Y 300, trailing Y 100, reference Y 250 and minPoint Y 50 give a
        // HipHeight of 200; crossMeas stays 0 unless a matching cut was found.
        if (Compare.GT(inputLeadingPoint.Y, inputTrailingPoint.Y))
        {
            HipHeight = Math.Abs(inputReferencePoint.Y - minPoint.Y);
            if (found)
            {
                crossMeas = Math.Abs(findMinPoint.Y - inputTrailingPoint.Y);
            }
            else
            {
                crossMeas = 0;
            }
            return;
        }

        // Otherwise the roles swap: HipHeight uses the found section point and is 0 without one,
        // while crossMeas comes from minPoint.
        if (found)
        {
            HipHeight = Math.Abs(inputReferencePoint.Y - findMinPoint.Y);
        }
        else
        {
            HipHeight = 0;
        }
        crossMeas = Math.Abs(minPoint.Y - inputTrailingPoint.Y);
    }

    /// <summary>
    /// Cuts the part's solid with one plane through the midpoint of the bounds and returns two
    /// points of the first section polygon. Both outs stay null when the intersection yields
    /// nothing.
    /// </summary>
    private void CollectSectionPoints(Part instance, Point minPoint, Point maxPoint, Point inputTrailingPoint, Point inputLeadingPoint, out Point findMinPoint, out Point findMaxPoint)
    {
        findMinPoint = null;
        findMaxPoint = null;

        ArrayList tmpArray;

        Point origin = new Point();
        Point point = new Point(100, 0, 0);
        // Origin, a point on X and both bounds are registered before Begin switches to the part's
        // coordinate system; the intersection result is registered before End.
        SetPlane coordinateSysetmBackup = new SetPlane(Model);
        coordinateSysetmBackup.AddPoints(new Point[4]
        {
            origin,
            point,
            maxPoint,
            minPoint,
        });

        coordinateSysetmBackup.Begin(instance.GetCoordinateSystem());

        // point - origin is read after Begin. An X angle in the listed ranges selects the plane X
        // = bb; failing that, a Y angle in them selects Y = aa; otherwise the plane Z = cc is
        // used.
        Vector vectMinPoint = new Vector(point - origin);
        double angleMinPoint = DoubleExtensions.ToDegrees(new Vector(100, 0, 0).GetAngleBetween(vectMinPoint));
        double angleMinPointY = DoubleExtensions.ToDegrees(new Vector(0, 100, 0).GetAngleBetween(vectMinPoint));


        // bb, aa and cc are the midpoints of the bounds in X, Y and Z; X bounds of 0 and 400 give
        // bb = 200.
        double bb = (maxPoint.X + minPoint.X) / 2;
        double aa = (maxPoint.Y + minPoint.Y) / 2;
        double cc = (maxPoint.Z + minPoint.Z) / 2;

        if (IsInRange(0, 45, angleMinPoint, true, true) || IsInRange(135, 225, angleMinPoint, true, true) || IsInRange(315, 360, angleMinPoint, true, true))
        {
            tmpArray = instance.GetSolid().Intersect(new Point(bb, 0, 0), new Point(bb, 100, 0), new Point(bb, 0, 100));
        }
        else if (IsInRange(0, 45, angleMinPointY, true, true) || IsInRange(135, 225, angleMinPointY, true, true) || IsInRange(315, 360, angleMinPointY, true, true))
        {
            tmpArray = instance.GetSolid().Intersect(new Point(100, aa, 0), new Point(0, aa, 0), new Point(0, aa, 100));
        }
        else
        {
            tmpArray = instance.GetSolid().Intersect(new Point(0, 0, cc), new Point(100, 0, cc), new Point(0, 100, cc));
        }

        coordinateSysetmBackup.AddArrayList(tmpArray);

        coordinateSysetmBackup.End();

        // Only the first section polygon is read. Its points feed RecordMinY when minPoint.Y
        // exceeds inputTrailingPoint.Y, and RecordMaxY otherwise.
        if (tmpArray != null)
        {
            if (tmpArray.Count > 0)
            {
                ExtremePoints depSort = new ExtremePoints();
                if (Compare.GT(minPoint.Y, inputTrailingPoint.Y))
                {
                    foreach (Point candidate in tmpArray[0] as ArrayList)
                    {
                        depSort.RecordMinY(candidate);
                    }
                    // OrderByHeight's first out parameter is its higher point, so findMinPoint
                    // receives the higher-Z point and findMaxPoint the lower one.
                    OrderByHeight(depSort, out findMinPoint, out findMaxPoint);
                    return;
                }


                foreach (Point candidate in tmpArray[0] as ArrayList)
                {
                    depSort.RecordMaxY(candidate);
                }
                OrderByHeight(depSort, out findMinPoint, out findMaxPoint);

            }



        }
    }
}
