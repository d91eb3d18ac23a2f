/*
 * Converts the cut at one end of a Tekla part into a BTL opening processing on the part being
 * exported. ExportCutProcessing probes the part solid with long lines along X just inside one end,
 * taken at the BTL end point when its Y lies within the solid and at the start point otherwise.
 * From the outermost hits it builds a plane and intersects rightSolid with it to get the cut
 * outline. The direction of that outline's edges picks the face number planeSide and a coordinate
 * system, and midpoints of its edges give a base line from which the lengths and three angles are
 * measured. The result is added to partItem under the shared processingCount, then logged and
 * counted in exportedCount.
 */
using System;
using System.Windows.Forms;
using Tekla.Structures;
using Tekla.Structures.Dialog;
using Tekla.Structures.Model;
using Tekla.Structures.Geometry3d;
using Point = Tekla.Structures.Geometry3d.Point;
using System.Collections;
using System.Collections.Generic;
using CS_BTL_Export__BELVATOR_;

internal partial class PartCutExporter
{
    private void ExportCutProcessing(Tekla.Structures.Model.Part prt, Tekla.Structures.Model.Solid workSolid, Tekla.Structures.Model.Solid rightSolid, Tekla.Structures.Model.Solid leftSolid, Tekla.Structures.Geometry3d.Point newBTLPartStartPoint, Tekla.Structures.Geometry3d.Point newBTLPartEndPoint, List<Polygon
        > polies, ref bool isQuad, ref bool isAngledBeam)
    {
        // The solid's bounding box gives the probe lines their middle X and Z and the Y range used
        // to decide which end is probed.
        Tekla.Structures.Model.Solid prtSolid = prt.GetSolid();
        Tekla.Structures.Geometry3d.Point minPoint = prtSolid.MinimumPoint;
        Tekla.Structures.Geometry3d.Point maxPoint = prtSolid.MaximumPoint;

        double x1 = (maxPoint.X + minPoint.X) / 2;
        double y1 = (maxPoint.Y + minPoint.Y) / 2;
        double y2 = (maxPoint.Y + minPoint.Y) / 2;
        double z1 = (maxPoint.Z + minPoint.Z) / 2;
        int plane = 2;
        // Inclusive range check: when the end point's Y lies within the solid's Y extent, the
        // probes sit 1 and 5 units inside that end; otherwise they sit at the start point's Y plus
        // 1 and plus 5. Example: end Y 2000 inside the range gives y1 1999 and y2 1995.
        if (GeometryExtensions.IsWithinRange(minPoint.Y, maxPoint.Y, newBTLPartEndPoint.Y, true, true))
        {
            y1 = newBTLPartEndPoint.Y - 1;
            y2 = newBTLPartEndPoint.Y - 5;
        }
        else
        {
            y1 = newBTLPartStartPoint.Y + 1;
            y2 = newBTLPartStartPoint.Y + 5;
        }

        // EvaluateEdge can reject the part, and then nothing is exported; it can also change plane
        // from its default of 2, which later picks which X of each pair is kept and the sign of
        // offSet and startDir.
        if (!EvaluateEdge(newBTLPartStartPoint, newBTLPartEndPoint, minPoint, maxPoint, ref isQuad, ref isAngledBeam, ref plane))
            return;

        List<Tekla.Structures.Geometry3d.Point> nList = new List<Tekla.Structures.Geometry3d.Point>();
        // The probe spans 50000 units on each side of the part's middle X at (y1, z1), and its
        // hits give the part's X extent at that Y.
        ArrayList sl1x = prtSolid.Intersect(
            new Point(x1 - 50000, y1, z1),
            new Point(x1 + 50000, y1, z1)
        );

        // When the line misses, the solid is cut by the horizontal plane at z1, and the mean Y of
        // the first outline's points becomes the new probe Y; if that cut is empty too, avg stays
        // 0.
        if (sl1x == null || sl1x.Count == 0)
        {
            var avg = 0.0;
            var sol21x = prtSolid.Intersect(
                new Point(x1, y1, z1),
                new Point(x1 + 100, y1, z1),
                new Point(x1, y1 + 100, z1)
            );
            if (sol21x != null && sol21x.Count > 0)
            {
                foreach (Point pnt in (ArrayList)sol21x[0])
                    avg += pnt.Y;
                avg /= ((ArrayList)sol21x[0]).Count;
            }

            sl1x = prtSolid.Intersect(
                new Point(x1 - 50000, avg, z1),
                new Point(x1 + 50000, avg, z1)
            );

            // y2 is moved to 5 units below the averaged Y so the second and third probes stay near
            // the first.
            y2 = avg - 5;
            // The retry points are kept at the averaged Y so the first pair lies on the line that
            // actually crossed the part.
            for (int i = 0; sl1x != null && i < sl1x.Count; i++)
            {
                var p = sl1x[i] as Tekla.Structures.Geometry3d.Point;
                p.Y = avg;
            }
        }

        // Three probes fill nList: at y1 and z1, at y2 and z1, and at y2 and z1 plus 5.
        AddPointPair(sl1x, ref nList);

        sl1x = prtSolid.Intersect(
            new Point(x1 - 50000, y2, z1),
            new Point(x1 + 50000, y2, z1)
        );
        AddPointPair(sl1x, ref nList);

        sl1x = prtSolid.Intersect(
            new Point(x1 - 50000, y2, z1 + 5),
            new Point(x1 + 50000, y2, z1 + 5)
        );
        AddPointPair(sl1x, ref nList);

        // Going on needs six points, read as pairs (0,1), (2,3) and (4,5). One point kept from
        // each pair gives three points that cannot be collinear: two share Z but differ in Y, and
        // the third differs from the second only in Z and X.
        if (nList.Count == 6)
        {
            //Substitute variables
            double offSet;
            int startDir = 1;
            Tekla.Structures.Geometry3d.Point p11 = new Tekla.Structures.Geometry3d.Point(),
                p22 = new Tekla.Structures.Geometry3d.Point(),
                p33 = new Tekla.Structures.Geometry3d.Point();

            //Determine direction and offset of intersection lines from given solid
            if (plane == 2)
            {
                // Plane 2 keeps the larger X of each pair and sets offSet to -5, so the shifted
                // plane below moves 5 units back into the part; other planes keep the smaller X,
                // use +5 and set startDir to -1.
                if (pelnovel.Compare.GT(nList[0].X, nList[1].X))
                    p11 = nList[0];
                else
                    p11 = nList[1];
                if (pelnovel.Compare.GT(nList[2].X, nList[3].X))
                    p22 = nList[2];
                else
                    p22 = nList[3];
                if (pelnovel.Compare.GT(nList[4].X, nList[5].X))
                    p33 = nList[4];
                else
                    p33 = nList[5];
                offSet = -5;
            }
            else
            {
                startDir = -1;
                if (pelnovel.Compare.LT(nList[0].X, nList[1].X))
                    p11 = nList[0];
                else
                    p11 = nList[1];
                if (pelnovel.Compare.LT(nList[2].X, nList[3].X))
                    p22 = nList[2];
                else
                    p22 = nList[3];
                if (pelnovel.Compare.LT(nList[4].X, nList[5].X))
                    p33 = nList[4];
                else
                    p33 = nList[5];
                offSet = 5;
            }

            //Check that intersections with solid actually happened
            if (sl1x != null && sl1x.Count > 0)
            {
                //Intersects the plane through the three given points with the solid
                sl1x = rightSolid.Intersect(p11, p22, p33);
                // Only the first outline of rightSolid cut by the plane through p11, p22 and p33
                // is used, and an empty result ends the method.
                if (sl1x == null || sl1x.Count == 0)
                    return;
                List<Tekla.Structures.Geometry3d.Point> sl1 = ToPointList((ArrayList)sl1x[0]);
                bool is3D = false;

                // sp gets the outline and the probe and BTL points, but Begin is called on it only
                // in three of the four edge cases below, so every later End is guarded by is3D.
                pelnovel.SetPlane sp = new pelnovel.SetPlane(model);
                sp.AddArrayList((ArrayList)sl1x[0]);
                sp.AddPoints(p11, p22, p33, newBTLPartEndPoint, newBTLPartStartPoint);

                List<LineSegment> lines = new List<LineSegment>();
                // Keeps outline edges with constant Y or constant Z; the modulo closes the loop,
                // so with four points index 3 is paired with index 0.
                for (int i = 0; i < sl1.Count; i++)
                {
                    Tekla.Structures.Geometry3d.Point pnt1 = sl1[i];
                    Tekla.Structures.Geometry3d.Point pnt2 = sl1[(i + 1) % sl1.Count];
                    if (pelnovel.Compare.EQ(pnt1.Y, pnt2.Y) || pelnovel.Compare.EQ(pnt1.Z, pnt2.Z))
                        lines.Add(new LineSegment(pnt1, pnt2));
                }

                //If lines were found, sort them
                if (lines.Count > 0)
                {
                    // With exactly four such edges they are sorted UPWARDS, with any other count
                    // DOWNWARDS, and lines[0] then decides the face.
                    if (lines.Count == 4)
                        lines.Sort(new LineSegmentSorter(ExportConstants.sortType.UPWARDS));
                    else
                        lines.Sort(new LineSegmentSorter(ExportConstants.sortType.DOWNWARDS));

                    // planeSide is a shared field. It stays 3, with no coordinate system begun,
                    // when the first edge keeps its Y and does not fall in Z. Falling Y gives 4,
                    // falling Z gives 1 and rising Y gives 2, and each of these begins sp with
                    // global X as the first axis.
                    planeSide = 3;

                    //Compare lines to set correct coordinate system for rotation
                    if (pelnovel.Compare.LT(lines[0].Point2.Y, lines[0].Point1.Y))
                    {
                        is3D = true;
                        sp.Begin(new CoordinateSystem(new Tekla.Structures.Geometry3d.Point(), new Tekla.Structures.Geometry3d.Vector(100, 0, 0), new Tekla.Structures.Geometry3d.Vector(0, 0, 100)));
                        planeSide = 4;
                    }
                    else if (pelnovel.Compare.LT(lines[0].Point2.Z, lines[0].Point1.Z))
                    {
                        is3D = true;
                        sp.Begin(new CoordinateSystem(new Tekla.Structures.Geometry3d.Point(), new Tekla.Structures.Geometry3d.Vector(100, 0, 0), new Tekla.Structures.Geometry3d.Vector(0, -100, 0)));
                        planeSide = 1;
                    }
                    else if (pelnovel.Compare.GT(lines[0].Point2.Y, lines[0].Point1.Y))
                    {
                        is3D = true;
                        sp.Begin(new CoordinateSystem(new Tekla.Structures.Geometry3d.Point(), new Tekla.Structures.Geometry3d.Vector(100, 0, 0), new Tekla.Structures.Geometry3d.Vector(0, 0, -100)));
                        planeSide = 2;
                    }

                    // The Y_Down order decides which points form l1 and l2 below.
                    sl1.Sort(new PointSorter(ExportConstants.sortType.Y_Down));
                    
                    //Now work out the actual intersections with the given part head geometry
                    sl1x = rightSolid.Intersect(new Tekla.Structures.Geometry3d.Point(p11.X + offSet, p11.Y, p11.Z),
                        new Tekla.Structures.Geometry3d.Point(p22.X + offSet, p22.Y, p22.Z),
                        new Tekla.Structures.Geometry3d.Point(p33.X + offSet, p33.Y, p33.Z));
                    // The plane shifted by offSet must also cut rightSolid; otherwise sp is ended
                    // if it was begun, and nothing is exported.
                    if (sl1x == null || sl1x.Count == 0)
                    {
                        if (is3D)
                            sp.End();
                        return;
                    }
                    List<Tekla.Structures.Geometry3d.Point> sl2 = ToPointList((ArrayList)sl1x[0]);
                    sl2.Sort(new PointSorter(ExportConstants.sortType.Y_Down));

                    double maxX, minX, maxY, minY, maxZ, minZ;

                    // SortRange splits each coordinate of the two BTL points into its larger and
                    // smaller value.
                    SortRange(newBTLPartEndPoint.X, newBTLPartStartPoint.X, out maxX, out minX);
                    SortRange(newBTLPartEndPoint.Y, newBTLPartStartPoint.Y, out maxY, out minY);
                    SortRange(newBTLPartEndPoint.Z, newBTLPartStartPoint.Z, out maxZ, out minZ);

                    // Corners built from the larger and smaller coordinate of the end and start
                    // points, used as planes bounding the part's length.
                    var spCenter = new Tekla.Structures.Geometry3d.Point(maxX, maxY, maxZ);
                    var epCenter = new Tekla.Structures.Geometry3d.Point(minX, minY, minZ);

                    //Midpoints of the first two point pairs give the base line of the cut
                    LineSegment l1 = new LineSegment(sl1[0], sl1[1]);
                    // This indexing needs sl1 to hold at least four points.
                    LineSegment l2 = new LineSegment(sl1[2], sl1[3]);
                    Tekla.Structures.Geometry3d.Point basePoint1, basePoint2, centerPoint, rotationPoint;
                    basePoint1 = Midpoint(l1.Point1, l1.Point2);
                    basePoint2 = Midpoint(l2.Point1, l2.Point2);
                    centerPoint = Midpoint(basePoint1, basePoint2);
                    rotationPoint = new Tekla.Structures.Geometry3d.Point(centerPoint);

                    pelnovel.SetPlane sp2 = new pelnovel.SetPlane(model);
                    sp2.AddPoints(rotationPoint);
                    // rotationPoint is added to sp2, and its Z is set to 50000 times startDir
                    // between Begin and End, with a coordinate system whose origin is basePoint1,
                    // whose X axis runs to basePoint2 and whose second axis is global Z; startDir
                    // picks which side of the base line is probed.
                    sp2.Begin(new CoordinateSystem(basePoint1, new Tekla.Structures.Geometry3d.Vector(basePoint2 - basePoint1), new Tekla.Structures.Geometry3d.Vector(0, 0, 100)));
                    rotationPoint.Z = 50000 * startDir;
                    sp2.End();
                    // The first hit of the probe from centerPoint replaces rotationPoint, and the
                    // distance to that hit is reported as clipsOfTopFlange.
                    sl1x = rightSolid.Intersect(centerPoint, rotationPoint);

                    //Now verify again that intersections were successful, and then work out how to rotate the given part points
                    //so that the original vertical axis can be measured for angled webs
                    if (sl1x != null && sl1x.Count > 0)
                    {
                        rotationPoint = sl1x[0] as Tekla.Structures.Geometry3d.Point;

                        // Both planes span X and Z, so they lie at Y equal to maxY and minY, and
                        // the extended base line meets them at the part's two Y limits; the null
                        // check covers the case where no point is found.
                        Tekla.Structures.Geometry3d.Point maxEndPoint = Tekla.Structures.Geometry3d.Intersection.LineToPlane(new Tekla.Structures.Geometry3d.Line(basePoint1, basePoint2), new GeometricPlane(spCenter, new Tekla.Structures.Geometry3d.Vector(100, 0, 0), new Tekla.Structures.Geometry3d.Vector(0, 0, 100)));
                        Tekla.Structures.Geometry3d.Point minEndPoint = Tekla.Structures.Geometry3d.Intersection.LineToPlane(new Tekla.Structures.Geometry3d.Line(basePoint1, basePoint2), new GeometricPlane(epCenter, new Tekla.Structures.Geometry3d.Vector(100, 0, 0), new Tekla.Structures.Geometry3d.Vector(0, 0, 100)));

                        if (maxEndPoint != null && minEndPoint != null)
                        {
                            Tekla.Structures.Geometry3d.Vector xAxis, xrAxis, yAxis;

                            // xAxis follows l1 in the direction of falling Z, then loses its Y
                            // part, leaving a direction in the XZ plane.
                            if (pelnovel.Compare.GT(l1.Point2.Z, l1.Point1.Z))
                                xAxis = new Tekla.Structures.Geometry3d.Vector(l1.Point1 - l1.Point2);
                            else
                                xAxis = new Tekla.Structures.Geometry3d.Vector(l1.Point2 - l1.Point1);

                            xAxis.Y = 0;

                            // (z, 0, -x) turns xAxis 90 degrees within the XZ plane, and its X
                            // sign is then forced to match startDir. Example: xAxis (3, 0, -4)
                            // gives (-4, 0, -3), then (4, 0, -3) for startDir 1.
                            xrAxis = new Tekla.Structures.Geometry3d.Vector(xAxis.Z, xAxis.Y, -xAxis.X);
                            xrAxis.X = Math.Abs(xrAxis.X) * startDir;
                            yAxis = new Tekla.Structures.Geometry3d.Vector(basePoint2 - basePoint1);

                            //Set up processing parameters
                            double flangeX = maxEndPoint.X;
                            // For plane 2 the length moves 5 units back, as the probe plane did;
                            // for example, maxEndPoint.X 1200 gives flangeX 1195.
                            if (plane == 2)
                                flangeX += offSet;
                            
                            // Example: with maxZ 0 and maxEndPoint.Z at -120, flangeY is 120.
                            double flangeY = maxZ - maxEndPoint.Z;
                            // Width, radius and start angle are fixed at 1, 0 and 0.
                            double partLength = 1;
                            double lineCut = 0;
                            // GetAngleBetween gives radians, converted here to degrees; for
                            // example, xAxis (0, 0, -1) against global X gives rot1 90.
                            double rot1 = GeometryExtensions.ToDegrees(new Tekla.Structures.Geometry3d.Vector(100, 0, 0).GetAngleBetween(xAxis));
                            double rot2 = GeometryExtensions.ToDegrees(yAxis.GetAngleBetween(xrAxis));
                            double rot3 = GeometryExtensions.ToDegrees(new Tekla.Structures.Geometry3d.Vector(0, 0, 100).GetAngleBetween(yAxis));
                            double angleCut = 0;
                            double clipsOfTopFlange = Tekla.Structures.Geometry3d.Distance.PointToPoint(centerPoint, rotationPoint);
                            double lengthOfBottomFlange = l2.Length();
                            // These measure from each end of the base line to where the base line
                            // meets the part's Y limits.
                            double backToRightSideOfHead = Tekla.Structures.Geometry3d.Distance.PointToPoint(maxEndPoint, basePoint1);
                            double backToLeftSideOfHead = Tekla.Structures.Geometry3d.Distance.PointToPoint(minEndPoint, basePoint2);

                            //Figure out which function has been called, for naming
                            string name = string.Format("{0}.{1}", plane, planeSide);

                            //And publish process parameters
                            partItem.AddProcessing(new Processing(name + "-CL-" + processingCount.ToString(), ExportConstants.BTLProcessingsTypes.ET_OPENING, planeSide, new ReferencePlane(0, 0, 0, 100, 0, 0, 0, 100, 0), processingCount,
                                new ProcessingParameter(ExportConstants.length, flangeX),
                                new ProcessingParameter(ExportConstants.distance, flangeY),
                                new ProcessingParameter(ExportConstants.width, partLength),
                                new ProcessingParameter(ExportConstants.radius, lineCut),
                                new ProcessingParameter(ExportConstants.angleZ, rot1),
                                new ProcessingParameter(ExportConstants.angleX, rot2),
                                new ProcessingParameter(ExportConstants.angleY, rot3),
                                new ProcessingParameter(ExportConstants.startAngle, angleCut),
                                new ProcessingParameter(ExportConstants.height, clipsOfTopFlange),
                                new ProcessingParameter(ExportConstants.slopeDepth, lengthOfBottomFlange),
                                new ProcessingParameter(ExportConstants.toolPosition, backToRightSideOfHead),
                                new ProcessingParameter(ExportConstants.slopeLength, backToLeftSideOfHead)
                            ));
                            // The processing is named from plane, planeSide and the count, so
                            // plane 2, side 4 and count 7 give 2.4-CL-7. Incrementing afterwards
                            // keeps the names and indices of later processings distinct.
                            processingCount++;

                            // The INFO event records the source part ID together with the exported
                            // part's ID, name and profile; exportedCount counts the converted
                            // cuts.
                            LogEvent(ExportConstants.eventTypes.INFO, prt.Identifier.ID.ToString(), mainForm.Localization.GetText("HeadNotchConv"), string.Empty, partItem.exportedPart.Identifier.ID.ToString(), partItem.exportedPart.Name, partItem.exportedPart.Profile.ProfileString);
                            exportedCount++;
                        }
                    }

                    // Closes sp whenever one of the three face cases began it, including when an
                    // end point or the centre probe was not found.
                    if (is3D)
                        sp.End();
                }
            }
        }
    }
}
