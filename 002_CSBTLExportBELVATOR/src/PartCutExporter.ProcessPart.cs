/*
 * Builds BTL cut processings from the end geometry of a Tekla part. ProcessPart uses the part's
 * solid bounding box and EvaluateEdge to choose an end and a tilt direction. It probes the web
 * solid with long lines along X to get three end points, cuts the top flange solid with the plane
 * through them, and turns that section into a CUT_PLANE_CUTOUT processing on the current part
 * item. The class fields offset, planeSide, processingCount and exportedCount carry over between
 * calls and are also used by AddFixedProcessings, which appends five fixed CUT_ARC processings to
 * partItem. The Found_Tilt and nottilt flags must persist across calls so each tilt direction is
 * tried at most once.
 */
using System;
using System.Windows.Forms;
using Tekla.Structures;
using TSM = Tekla.Structures.Model;
using Tekla.Structures.Dialog;
using System.Collections;
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using pelnovel;
using CS_BTL_Export__BELVATOR_;

internal partial class PartCutExporter
{
    /// <summary>
    /// Nothing is added unless EvaluateEdge accepts the part, all three web probes cross twice and
    /// both top-flange sections exist; the part's length is added to currentPartItem either way,
    /// and the ref flags stay shared with EvaluateEdge across calls.
    /// </summary>
    private void ProcessPart(Part p, Solid mySolidWeb, Solid mySolidFlangeTop, Solid mySolidFlangeBottom, Point maxPoint, Point minPoint, List<Polygon> allPolygons, ref bool Found_Tilt, ref bool nottilt, ref PartItem currentPartItem)
    {
        Solid mySolid = p.GetSolid();
        Point minPointOrigin = mySolid.MinimumPoint;
        Point maxPointOrigin = mySolid.MaximumPoint;
        // Probe lines are centred on the bounding box's X middle, and edgeY starts at its Y middle
        // until the side test below replaces it.
        double originX = (maxPointOrigin.X + minPointOrigin.X) / 2;
        double edgeY = (maxPointOrigin.Y + minPointOrigin.Y) / 2;
        int tiltDirection = 2;

        // Length is the X extent of the bounding box, so it equals the part length only when the
        // part runs along X; it also feeds offset and a processing parameter.
        double length = Math.Abs(maxPointOrigin.X - minPointOrigin.X);

        currentPartItem.length += length;

        // The probes move just outside the minPoint/maxPoint Y range, 1 unit for the cut probe and
        // 5 for the edge probes: past minPoint.Y when the range check passes, otherwise past
        // maxPoint.Y. Example: minPoint.Y = 0 gives cut Y = -1 and edge Y = -5.
        Point cutFace = new Point(originX, (maxPointOrigin.Y + minPointOrigin.Y) / 2, (maxPointOrigin.Z + minPointOrigin.Z) / 2);
        if (GeometryExtensions.IsWithinRange(minPointOrigin.Y, maxPointOrigin.Y, minPoint.Y, true, true))
        {
            cutFace.Y = (minPoint.Y - 1);
            edgeY = (minPoint.Y - 5);
        }
        else
        {
            cutFace.Y = (maxPoint.Y + 1);
            edgeY = (maxPoint.Y + 5);
        }

        // EvaluateEdge returns true only for the first part seen on each side of the region's X
        // midpoint and sets tiltDirection for that side.
        if (EvaluateEdge(maxPoint, minPoint, minPointOrigin, maxPointOrigin, ref Found_Tilt, ref nottilt, ref tiltDirection))
        {
            List<Point> newPoint = new List<Point>();
            // A 100000-long line along X at the cut Y and Z, so for any part within 50000 of its
            // centre the result is the web's entry and exit points.
            ArrayList intPoint = mySolidWeb.Intersect(new Point(originX - 50000, cutFace.Y, cutFace.Z), new Point(originX + 50000, cutFace.Y, cutFace.Z));

            // If the line misses, the web is cut by the horizontal plane Z = cutFace.Z, the Y
            // values of the first section polygon are averaged, and the probe is retried at that Y
            // with the edge probe 5 below it; if the plane also misses, zpoint stays 0.
            if (intPoint == null || intPoint.Count == 0)
            {
                double zpoint = 0;
                ArrayList intPoint_temp = mySolidWeb.Intersect(new Point(originX, cutFace.Y, cutFace.Z), new Point(originX + 100, cutFace.Y, cutFace.Z), new Point(originX, cutFace.Y + 100, cutFace.Z));
                if (intPoint_temp != null && intPoint_temp.Count > 0)
                {
                    foreach (Point point in intPoint_temp[0] as ArrayList)
                    {
                        zpoint += point.Y;
                    }
                    zpoint /= (intPoint_temp[0] as ArrayList).Count;
                }
                intPoint = mySolidWeb.Intersect(new Point(originX - 50000, zpoint, cutFace.Z), new Point(originX + 50000, zpoint, cutFace.Z));
                edgeY = zpoint - 5;
                // Each retried hit gets exactly the averaged Y, so the first pair lies on the same
                // line as the probe.
                for (int i = 0; intPoint != null && i < intPoint.Count; i++)
                {
                    Point item = intPoint[i] as Point;
                    item.Y = zpoint;
                }
            }
            // Each probe adds its pair only when it has exactly two hits, so indexes 0-1 are the
            // cut line, 2-3 the edge line and 4-5 the edge line raised 5 in Z.
            AddPointPair(intPoint, ref newPoint);
            intPoint = mySolidWeb.Intersect(new Point(originX - 50000, edgeY, cutFace.Z), new Point(originX + 50000, edgeY, cutFace.Z));
            AddPointPair(intPoint, ref newPoint);
            intPoint = mySolidWeb.Intersect(new Point(originX - 50000, edgeY, cutFace.Z + 5), new Point(originX + 50000, edgeY, cutFace.Z + 5));
            AddPointPair(intPoint, ref newPoint);

            // Calculate x,y,z positions for plane in global coordinates
            if (newPoint.Count == 6)
            {
                // Six points means all three probes crossed the web twice; xPointOffset later
                // fixes the sign of zd's X component: +1 for direction 2, -1 for direction 1.
                int xPointOffset = 1;

                Point xp1 = new Point(), xp2 = new Point(), xp3 = new Point();

                double shiftX = 0;
                // Direction 1 takes the larger-X hit of each pair and shifts the check plane +5;
                // direction 2 takes the smaller-X hits and shifts -5. When Compare finds a tie,
                // the second point of the pair is taken.
                if (tiltDirection == 1)
                {
                    xPointOffset = -1;
                    if (Compare.GT(newPoint[0].X, newPoint[1].X))
                        xp1 = newPoint[0];
                    else
                        xp1 = newPoint[1];
                    if (Compare.GT(newPoint[2].X, newPoint[3].X))
                        xp2 = newPoint[2];
                    else
                        xp2 = newPoint[3];
                    if (Compare.GT(newPoint[4].X, newPoint[5].X))
                        xp3 = newPoint[4];
                    else
                        xp3 = newPoint[5];
                    shiftX = 5;
                }
                else
                {
                    // offset is a class field that grows by the part length each time this branch
                    // runs, before any later check, and is added to every later ExtremeXProject
                    // value.
                    offset += length;
                    if (Compare.LT(newPoint[0].X, newPoint[1].X))
                        xp1 = newPoint[0];
                    else
                        xp1 = newPoint[1];
                    if (Compare.LT(newPoint[2].X, newPoint[3].X))
                        xp2 = newPoint[2];
                    else
                        xp2 = newPoint[3];
                    if (Compare.LT(newPoint[4].X, newPoint[5].X))
                        xp3 = newPoint[4];
                    else
                        xp3 = newPoint[5];
                    shiftX = -5;
                }

                // create plane from three points
                intPoint = mySolidFlangeTop.Intersect(xp1, xp2, xp3);

                // Only the first polygon of the top flange's section with the plane through xp1,
                // xp2, xp3 is used.
                if (intPoint != null && intPoint.Count > 0)
                {
                    List<Point> inputPlaneList = ToPointList(intPoint[0] as ArrayList);
                    bool doCut = false;

                    // SetPlane receives the section points, the three plane points and the region
                    // bounds; Begin runs only in a branch that sets doCut, and End only when doCut
                    // is true, so the two calls stay paired.
                    SetPlane sp = new SetPlane(model);
                    sp.AddArrayList(intPoint[0] as ArrayList);
                    sp.AddPoints(new Point[] { xp1, xp2, xp3, minPoint, maxPoint });

                    List<LineSegment> lineSegment = new List<LineSegment>();

                    // Walks the polygon edges, wrapping from the last point to the first, and
                    // keeps only edges whose ends share Y or share Z within Compare's tolerance.
                    for (int i = 0; i < inputPlaneList.Count; i++)
                    {
                        Point xpoint1 = inputPlaneList[i];
                        Point xpoint2 = inputPlaneList[(i + 1) % inputPlaneList.Count];

                        if (Compare.EQ(xpoint1.Y, xpoint2.Y) || Compare.EQ(xpoint1.Z, xpoint2.Z))
                        {
                            lineSegment.Add(new LineSegment(xpoint1, xpoint2));
                        }
                    }

                    if (lineSegment.Count > 0)
                    {
                        // Exactly four kept edges are sorted UPWARDS and any other count
                        // DOWNWARDS; the first edge after sorting picks the side.
                        if (lineSegment.Count == 4)
                        {
                            lineSegment.Sort(new LineSegmentSorter(ExportConstants.sortType.UPWARDS));
                        }
                        else
                        {
                            lineSegment.Sort(new LineSegmentSorter(ExportConstants.sortType.DOWNWARDS));
                        }
                        // planeSide is a class field: Y falling on the first edge gives 4 with an
                        // X/Z system, Z falling gives 1 with X/-Y, and Y rising gives 2 with X/-Z;
                        // if Y is equal and Z not falling it stays 3 with no Begin.
                        // AddFixedProcessings also reads it.
                        planeSide = 3;
                        if (Compare.LT(lineSegment[0].Point2.Y, lineSegment[0].Point1.Y))
                        {
                            doCut = true;

                            sp.Begin(new CoordinateSystem(new Point(), new Vector(100, 0, 0), new Vector(0, 0, 100)));

                            planeSide = 4;
                        }
                        else if (Compare.LT(lineSegment[0].Point2.Z, lineSegment[0].Point1.Z))
                        {
                            doCut = true;

                            sp.Begin(new CoordinateSystem(new Point(), new Vector(100, 0, 0), new Vector(0, -100, 0)));
                            planeSide = 1;
                        }
                        else if (Compare.GT(lineSegment[0].Point2.Y, lineSegment[0].Point1.Y))
                        {
                            doCut = true;
                            sp.Begin(new CoordinateSystem(new Point(), new Vector(100, 0, 0), new Vector(0, 0, -100)));
                            planeSide = 2;

                        }

                        // After the Y_Down sort, indexes 0-1 and 2-3 form the two segments below,
                        // so the section must have at least four points.
                        inputPlaneList.Sort(new PointSorter(ExportConstants.sortType.Y_Down));

                        // The same plane is moved by shiftX, 5 past the chosen end; the processing
                        // is written only if this shifted plane still cuts the top flange solid.
                        intPoint = mySolidFlangeTop.Intersect(new Point(xp1.X + shiftX, xp1.Y, xp1.Z), new Point(xp2.X + shiftX, xp2.Y, xp2.Z), new Point(xp3.X + shiftX, xp3.Y, xp3.Z));
                        if (intPoint != null && intPoint.Count > 0)
                        {
                            List<Point> outputPlaneList = ToPointList(intPoint[0] as ArrayList);
                            outputPlaneList.Sort(new PointSorter(ExportConstants.sortType.Y_Down));
                            double outPointX1 = 0;
                            double outPointX2 = 0;

                            double outPointY1 = 0;
                            double outPointY2 = 0;
                            double outPointZ1 = 0;
                            double outPointZ2 = 0;

                            // SortRange turns each axis pair of minPoint and maxPoint into
                            // outPoint1 and outPoint2; their Y values place two constant-Y planes,
                            // and outPointZ1 is the reference for ExtremeYProject.
                            SortRange(minPoint.X, maxPoint.X, out outPointX1, out outPointX2);
                            SortRange(minPoint.Y, maxPoint.Y, out outPointY1, out outPointY2);
                            SortRange(minPoint.Z, maxPoint.Z, out outPointZ1, out outPointZ2);

                            Point outPoint1 = new Point(outPointX1, outPointY1, outPointZ1);
                            Point outPoint2 = new Point(outPointX2, outPointY2, outPointZ2);


                            LineSegment segment1 = new LineSegment(inputPlaneList[0], inputPlaneList[1]);

                            LineSegment segment2 = new LineSegment(inputPlaneList[2], inputPlaneList[3]);

                            Point extendedPoint1, extendedPoint2;

                            // The line through the two segment midpoints meets the planes Y =
                            // outPoint1.Y and Y = outPoint2.Y at normalPoint1 and normalPoint2;
                            // LineToPlane gives null when that line has no Y change, and then no
                            // processing is written.
                            extendedPoint1 = Midpoint(segment1.Point1, segment1.Point2);
                            extendedPoint2 = Midpoint(segment2.Point1, segment2.Point2);
                            Midpoint(extendedPoint1, extendedPoint2);

                            Point normalPoint1 = Intersection.LineToPlane(new Line(extendedPoint1, extendedPoint2), new GeometricPlane(outPoint1, new Vector(100, 0, 0), new Vector(0, 0, 100)));
                            Point normalPoint2 = Intersection.LineToPlane(new Line(extendedPoint1, extendedPoint2), new GeometricPlane(outPoint2, new Vector(100, 0, 0), new Vector(0, 0, 100)));

                            if (normalPoint1 != null && normalPoint2 != null)
                            {
                                // Calculate X, Y , Z position for final plane

                                Vector web = new Vector();

                                // web is segment1 oriented so its Z component is never positive,
                                // then flattened onto the XZ plane by zeroing Y.
                                if (Compare.GT(segment1.Point2.Z, segment1.Point1.Z))
                                {
                                    web = new Vector(segment1.Point1 - segment1.Point2);
                                }
                                else
                                {
                                    web = new Vector(segment1.Point2 - segment1.Point1);
                                }
                                web.Y = 0;

                                // zd is web turned 90 degrees in XZ with its X sign set by
                                // xPointOffset. Example: web (3,0,-4) gives zd (-4,0,-3);
                                // direction 2 turns it into (4,0,-3), direction 1 keeps (-4,0,-3).
                                Vector zd = new Vector(web.Z, web.Y, -web.X);
                                zd.X = Math.Abs(zd.X) * xPointOffset;

                                Vector ad = new Vector(extendedPoint2 - extendedPoint1);

                                // cppX adds the accumulated offset to the hit's X, and cppY
                                // measures down from outPointZ1 to the hit's Z.
                                double cppX = normalPoint1.X + offset;
                                double cppY = outPointZ1 - normalPoint1.Z;
                                double cppZ = 1;

                                double clangl = 0;

                                // X, Y, Z position
                                double XAxisClangle = GeometryExtensions.ToDegrees(new Vector(100, 0, 0).GetAngleBetween(web));
                                // GetAngleBetween gives radians, converted to degrees: ad, the
                                // direction between the segment midpoints, is measured against zd
                                // here and against global Z on the next line.
                                double ZAxisClangle = GeometryExtensions.ToDegrees(ad.GetAngleBetween(zd));
                                double dangle = GeometryExtensions.ToDegrees(new Vector(0, 0, 100).GetAngleBetween(ad));
                                double clengthi = 0;

                                // Parameters are filled by position: the part length goes into
                                // RotationAngle, segment2's length into XReferenceLength, and each
                                // midpoint-to-hit distance into Length and Width.
                                double le = length;
                                double Axisospel = segment2.Length();

                                double normal1 = Distance.PointToPoint(normalPoint1, extendedPoint1);
                                double normal2 = Distance.PointToPoint(normalPoint2, extendedPoint2);
                                // Producibility Information: {0} is tilt direction, {1} is plane side.

                                string producibilityInfo = string.Format(Strings.PlaneProcessInformation, tiltDirection, planeSide);

                                ReferencePlane rp = new ReferencePlane(0, 0, 0, 100, 0, 0, 0, 100, 0);

                                // The name suffix and the processing number both use
                                // processingCount before the increment below, so successive cuts
                                // get consecutive numbers.
                                currentPartItem.AddProcessing(new Processing(producibilityInfo + " " + processingCount.ToString(), ExportConstants.BTLProcessingsTypes.BTLProcessing_CUT_PLANE_CUTOUT, planeSide, rp, processingCount, new ProcessingParameter("ExtremeXProject", cppX), new ProcessingParameter("ExtremeYProject", cppY), new ProcessingParameter("ExtremeZProject", cppZ), new ProcessingParameter("OffsetProject", clangl), new ProcessingParameter("LeadFillAngle", XAxisClangle), new ProcessingParameter("TrailFillAngle", ZAxisClangle), new ProcessingParameter("WallAngle", dangle), new ProcessingParameter("StartDepth", clengthi), new ProcessingParameter("RotationAngle", le), new ProcessingParameter("XReferenceLength", Axisospel), new ProcessingParameter("Length", normal1), new ProcessingParameter("Width", normal2)));

                                processingCount++;


                                // Each written cut gets one INFO log entry and adds one to
                                // exportedCount.
                                LogEvent(ExportConstants.eventTypes.INFO,
                                    p.Identifier.ID.ToString(),
                                    mainForm.Localization.GetText(Strings.InformationText),
                                    string.Empty,
                                    currentPartItem.exportedPart.Identifier.ID.ToString(),
                                    currentPartItem.exportedPart.Name,
                                    currentPartItem.exportedPart.Profile.ProfileString);

                                exportedCount++;
                            }
                        }

                    }

                    // End runs only when one of the Begin branches ran.
                    if (doCut)
                        sp.End();

                }
            }
        }
    }

    /// <summary>
    /// Copies the section polygon into a typed list; each element is cast to Point, so any other
    /// element type throws.
    /// </summary>
    private List<Point> ToPointList(ArrayList intPoint)
    {
        List<Point> list = new List<Point>();
        foreach (Point xpoint in intPoint)
        {
            list.Add(xpoint);
        }
        return list;
    }

    /// <summary>
    /// Nothing is added for a null result or any count other than two, which leaves the caller
    /// short of six points.
    /// </summary>
    private void AddPointPair(ArrayList intPoint, ref List<Point> newPoint)
    {
        if (intPoint != null)
        {
            if (intPoint.Count == 2)
            {
                newPoint.Add(intPoint[0] as Point);
                newPoint.Add(intPoint[1] as Point);
            }
        }
    }

    private Point Midpoint(Point point1, Point point2)
    {
        return new Point((point1.X + point2.X) / 2, (point1.Y + point2.Y) / 2, (point1.Z + point2.Z) / 2);
    }

    /// <summary>
    /// The test splits at the X midpoint of minPoint and maxPoint. A part whose min or max X is at
    /// or below it counts as direction 2 and uses Found_Tilt; otherwise it counts as direction 1
    /// and uses nottilt. Each flag is set on first acceptance and blocks later parts on that side,
    /// and tiltDirection is left unchanged on false. Example: bounds 0..1000 give a midpoint of
    /// 500, and a part spanning 700..900 gets direction 1 once.
    /// </summary>
    private bool EvaluateEdge(Point maxPoint, Point minPoint, Point minPointOrigin, Point maxPointOrigin, ref bool Found_Tilt, ref bool nottilt, ref int tiltDirection)
    {

        bool switcher_to_return_true_or_false = false;
        double middleX = (minPoint.X + maxPoint.X) / 2;
        if (Compare.LE(minPointOrigin.X, middleX) || Compare.LE(maxPointOrigin.X, middleX))
        {
            if (Found_Tilt == false)
            {
                switcher_to_return_true_or_false = true;
                Found_Tilt = true;
                tiltDirection = 2;
            }
        }
        else
        {
            if (nottilt == false)
            {
                switcher_to_return_true_or_false = true;
                nottilt = true;
                tiltDirection = 1;
            }
        }
        return switcher_to_return_true_or_false;
    }

    /// <summary>
    /// Appends five CUT_ARC processings with fixed values to partItem, all on the current
    /// planeSide. Arguments run left to right, so each name and number use processingCount before
    /// the += 1 inside StartDepth. Example: starting at 7, the arcs are numbered 7, 8, 9, 10, 11
    /// with StartDepth 8, 9, 10, 11 and 0, and the final increment leaves 12.
    /// </summary>
    private void AddFixedProcessings(string mark)
    {
        string processingName = "FlangeCutArc";
        ReferencePlane referencePlane = new ReferencePlane(0, 0, 0, 100, 0, 0, 0, 100, 0);

        // Add information about flange cut arc
        Processing flangeCutArc = new Processing(processingName + " " + processingCount.ToString(), ExportConstants.BTLProcessingsTypes.BTLProcessing_CUT_ARC, planeSide, referencePlane, processingCount, new ProcessingParameter("ExtremeXProject", 120), new ProcessingParameter("ExtremeYProject", 0), new ProcessingParameter("ExtremeZProject", 0), new ProcessingParameter("OffsetProject", 17), new ProcessingParameter("LeadFillAngle", 0), new ProcessingParameter("TrailFillAngle", 1), new ProcessingParameter("WallAngle", 0), new ProcessingParameter("StartDepth", processingCount += 1), new ProcessingParameter("RotationAngle", 0), new ProcessingParameter("XReferenceLength", 0), new ProcessingParameter("Length", 0), new ProcessingParameter("Width", 40), new ProcessingParameter("XReferenceStart1", 0), new ProcessingParameter("XReferenceEnd1", 0));

        partItem.AddProcessing(flangeCutArc);


        // Add information about flange cut arc
        Processing flangeCutArc1 = new Processing(processingName + " " + processingCount.ToString(), ExportConstants.BTLProcessingsTypes.BTLProcessing_CUT_ARC, planeSide, referencePlane, processingCount, new ProcessingParameter("ExtremeXProject", 120), new ProcessingParameter("ExtremeYProject", 196), new ProcessingParameter("ExtremeZProject", 0), new ProcessingParameter("OffsetProject", 17), new ProcessingParameter("LeadFillAngle", 0), new ProcessingParameter("TrailFillAngle", 1), new ProcessingParameter("WallAngle", 2), new ProcessingParameter("StartDepth", processingCount += 1), new ProcessingParameter("RotationAngle", 22), new ProcessingParameter("XReferenceLength", 98), new ProcessingParameter("Length", 0), new ProcessingParameter("Width", 40), new ProcessingParameter("XReferenceStart1", 0), new ProcessingParameter("XReferenceEnd1", 0));

        partItem.AddProcessing(flangeCutArc1);


        // Add information about flange cut arc
        Processing flangeCutArc2 = new Processing(processingName + " " + processingCount.ToString(), ExportConstants.BTLProcessingsTypes.BTLProcessing_CUT_ARC, planeSide, referencePlane, processingCount, new ProcessingParameter("ExtremeXProject", 0), new ProcessingParameter("ExtremeYProject", 196), new ProcessingParameter("ExtremeZProject", 0), new ProcessingParameter("OffsetProject", 17), new ProcessingParameter("LeadFillAngle", 0), new ProcessingParameter("TrailFillAngle", 1), new ProcessingParameter("WallAngle", 1), new ProcessingParameter("StartDepth", processingCount += 1), new ProcessingParameter("RotationAngle", 0), new ProcessingParameter("XReferenceLength", 0), new ProcessingParameter("Length", 0), new ProcessingParameter("Width", 40), new ProcessingParameter("XReferenceStart1", 0), new ProcessingParameter("XReferenceEnd1", 0));
        partItem.AddProcessing(flangeCutArc2);

        // Add information about flange cut arc
        Processing flangeCutArc3 = new Processing(processingName + " " + processingCount.ToString(), ExportConstants.BTLProcessingsTypes.BTLProcessing_CUT_ARC, planeSide, referencePlane, processingCount, new ProcessingParameter("ExtremeXProject", 0), new ProcessingParameter("ExtremeYProject", 0), new ProcessingParameter("ExtremeZProject", 0), new ProcessingParameter("OffsetProject", 17), new ProcessingParameter("LeadFillAngle", 0), new ProcessingParameter("TrailFillAngle", 1), new ProcessingParameter("WallAngle", 1), new ProcessingParameter("StartDepth", processingCount += 1), new ProcessingParameter("RotationAngle", 0), new ProcessingParameter("XReferenceLength", 0), new ProcessingParameter("Length", 0), new ProcessingParameter("Width", 40), new ProcessingParameter("XReferenceStart1", 0), new ProcessingParameter("XReferenceEnd1", 0));
        partItem.AddProcessing(flangeCutArc3);

        // Add information about flange cut arc
        Processing flangeCutArc4 = new Processing(processingName + " " + processingCount.ToString(), ExportConstants.BTLProcessingsTypes.BTLProcessing_CUT_ARC, planeSide, referencePlane, processingCount, new ProcessingParameter("ExtremeXProject", 120), new ProcessingParameter("ExtremeYProject", 0), new ProcessingParameter("ExtremeZProject", 0), new ProcessingParameter("OffsetProject", 17), new ProcessingParameter("LeadFillAngle", 0), new ProcessingParameter("TrailFillAngle", 1), new ProcessingParameter("WallAngle", 1), new ProcessingParameter("StartDepth", 0), new ProcessingParameter("RotationAngle", 0), new ProcessingParameter("XReferenceLength", 0), new ProcessingParameter("Length", 0), new ProcessingParameter("Width", 40), new ProcessingParameter("XReferenceStart1", 0), new ProcessingParameter("XReferenceEnd1", 0));
        partItem.AddProcessing(flangeCutArc4);

        processingCount++;

        // One log entry keyed by mark and one exportedCount increment cover all five arcs.
        LogEvent(ExportConstants.eventTypes.INFO,
                mark,
                mainForm.Localization.GetText(Strings.InformationBTL),
                String.Empty,
                partItem.exportedPart.Identifier.ID.ToString(),
                partItem.exportedPart.Name,
                partItem.exportedPart.Profile.ProfileString);
        exportedCount++;
    }
}
