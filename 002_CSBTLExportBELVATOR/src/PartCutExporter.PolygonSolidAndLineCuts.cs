/*
 * Turns three kinds of cut geometry on a part into BTL processings added to partItem. These are a
 * knee crop from two faces meeting along a seam, a plane cut built from the part's solid and a
 * section, and a top-plane knee cut built from two fold lines between adjacent faces. Each method
 * collects points into a pelnovel.SetPlane, picks a reference side by comparing coordinates, and
 * begins a local coordinate system for that side when one applies. It then computes the parameters
 * and ends the plane again only if it was begun. The shared fields carry state across calls:
 * planeSide is set to 3 before each side is chosen and is then stored in the processing,
 * processingCount names and indexes each processing and is raised after it is added, and
 * exportedCount counts exports. When the geometry does not fit the expected shape, a method
 * returns or skips without adding a processing.
 */
using System;
using System.Collections.Generic;
using Tekla.Structures.Model;
using Tekla.Structures.Geometry3d;
using CS_BTL_Export__BELVATOR_;
using T3D = Tekla.Structures.Geometry3d;

#region BTL Export Helper Class

internal partial class PartCutExporter
{
    private void ExportPolygonCut(Position.RotationEnum rotation, List<Polygon> pIn, List<Polygon> pOut, List<Polygon> pn, Point point1, Point point2, Part part)
    {
        // p1 and p2 are handed to sp here and are the same objects that SortRange later reads for
        // the Z range behind Seamy.
        pelnovel.SetPlane sp = new pelnovel.SetPlane(model);
        Point p1 = new Point(point1);
        Point p2 = new Point(point2);
        sp.AddPoints(new Point[] { p1, p2 });

        List<Polygon> faces = new List<Polygon>();
        // FindCoplanarPolygons fills faces by reference from the three input lists; the lists
        // themselves are not read again in this method.
        FindCoplanarPolygons(pIn, pOut, pn, ref faces);

        // When CollectPolygons yields no polygons, nothing is exported and the plane set up above
        // is never begun. The loops below read faces[1], so at least two polygons are assumed once
        // the list is non-empty.
        if (faces.Count > 0)
        {
            // get two shared points
            List<Point> sharedPoints = new List<Point>();
            // Both corners start as null, so the check below can tell whether each face has any
            // point off the shared edge.
            Point firstLooseCorner = null;
            Point secondLooseCorner = null;

            // A knee is two faces joined along one edge. Points of faces[0] also found in faces[1] form
            // that edge, and the first point of faces[0] off the edge becomes the first loose corner.
            foreach (Point p in faces[0].Points)
            {
                if (faces[1].Points.Contains(p))
                {
                    sharedPoints.Add(new Point(p));
                    continue;
                }
                else
                {
                    // Only the first off-edge point is kept here. Once the faces are ordered, it
                    // is replaced by the highest off-edge point of its face.
                    if (firstLooseCorner == null)
                    {
                        firstLooseCorner = new Point(p);
                    }
                }

            }
            foreach (Point point in faces[1].Points)
            {
                // The second loose corner is the first point of faces[1] not on the shared edge,
                // and the break leaves the loop as soon as it is found.
                if (!sharedPoints.Contains(point))
                {
                    if (secondLooseCorner == null)
                    {
                        secondLooseCorner = new Point(point);
                        break;
                    }

                }
            }
            // Only a knee whose faces share exactly two points and each have an off-edge point is
            // exported. Any other shape returns before a plane is begun, so no End call is owed.
            if (sharedPoints.Count != 2 || firstLooseCorner == null || secondLooseCorner == null)
            {
                return;
            }

            bool planeBegun = false;

            // Side 3 is the fallback. When none of the three corner patterns below matches, no
            // plane is begun and the measurements use the coordinates as they stand.
            this.planeSide = 3;
            // When both loose corners lie below both seam ends in Y, the knee opens toward -Y, so
            // the local Y axis is -Y and the side is 1. For example, seam ends at Y 300 with loose
            // corners at Y 0 and Y 50 select this branch.
            if (pelnovel.Compare.LT(firstLooseCorner.Y, sharedPoints[0].Y) && pelnovel.Compare.LT(secondLooseCorner.Y, sharedPoints[0].Y) && pelnovel.Compare.LT(firstLooseCorner.Y, sharedPoints[1].Y) && pelnovel.Compare.LT(secondLooseCorner.Y, sharedPoints[1].Y))
            {
                planeBegun = true;
                // Each branch adds the same four points and both faces to sp before Begin; only
                // the second axis and the side differ.
                sp.AddPoints(new Point[] { sharedPoints[0], sharedPoints[1], firstLooseCorner, secondLooseCorner });

                sp.AddPolygons(new Polygon[] { faces[0], faces[1] });
                sp.Begin(new CoordinateSystem(new Point(), new Vector(100, 0, 0), new Vector(0, -100, 0)));
                this.planeSide = 1;

            }
            else if (pelnovel.Compare.LT(firstLooseCorner.Z, sharedPoints[0].Z) && pelnovel.Compare.LT(secondLooseCorner.Z, sharedPoints[0].Z) && pelnovel.Compare.LT(firstLooseCorner.Z, sharedPoints[1].Z) && pelnovel.Compare.LT(secondLooseCorner.Z, sharedPoints[1].Z))
            {
                // Reached when the Y test fails and both loose corners lie below both seam ends in
                // Z. The local Y axis becomes -Z and the side is 2.
                planeBegun = true;
                sp.AddPoints(new Point[] { sharedPoints[0], sharedPoints[1], firstLooseCorner, secondLooseCorner });

                sp.AddPolygons(new Polygon[] { faces[0], faces[1] });
                sp.Begin(new CoordinateSystem(new Point(), new Vector(100, 0, 0), new Vector(0, 0, -100)));
                this.planeSide = 2;

            }
            else if (pelnovel.Compare.GT(firstLooseCorner.Z, sharedPoints[0].Z) && pelnovel.Compare.GT(secondLooseCorner.Z, sharedPoints[0].Z) && pelnovel.Compare.GT(firstLooseCorner.Z, sharedPoints[1].Z) && pelnovel.Compare.GT(secondLooseCorner.Z, sharedPoints[1].Z))
            {
                // Both loose corners lie above both seam ends in Z, so the local Y axis becomes +Z
                // and the side is 4.
                planeBegun = true;
                sp.AddPoints(new Point[] { sharedPoints[0], sharedPoints[1], firstLooseCorner, secondLooseCorner });

                sp.AddPolygons(new Polygon[] { faces[0], faces[1] });
                sp.Begin(new CoordinateSystem(new Point(), new Vector(100, 0, 0), new Vector(0, 0, 100)));
                this.planeSide = 4;
            }
            // Orders the two faces by the X of their loose corner, so faces[0] and firstLooseCorner
            // always belong to the face with the smaller X. The polygons are swapped together with
            // the points to keep each pair matched.
            if (pelnovel.Compare.GT(firstLooseCorner.X, secondLooseCorner.X))
            {
                SwapPoints(ref firstLooseCorner, ref secondLooseCorner);
                Polygon swap = faces[0];
                faces[0] = faces[1];
                faces[1] = swap;
            }
            // sharedPoints[0] is made the higher edge end in Z, which fixes the direction of the edge
            // vector and the reference point used for seamY below.
            if (pelnovel.Compare.GT(sharedPoints[1].Z, sharedPoints[0].Z))
            {
                Point swap = sharedPoints[0];
                sharedPoints[0] = sharedPoints[1];
                sharedPoints[1] = swap;
            }

            // Each loose corner is raised to the highest non-seam point of its own face, starting
            // from the corner found earlier. Ties keep the earlier point because GT is strict.
            foreach (Point p in faces[0].Points)
            {
                if (pelnovel.Compare.GT(p.Z, firstLooseCorner.Z) && !sharedPoints.Contains(p))
                {
                    firstLooseCorner = new Point(p);
                }
            }
            foreach (Point p in faces[1].Points)
            {
                if (pelnovel.Compare.GT(p.Z, secondLooseCorner.Z) && !sharedPoints.Contains(p))
                {
                    secondLooseCorner = new Point(p);
                }
            }
            double d1;
            double d2;

            // SortRange splits the Z values of the two range points into d1 and d2. Only d1 is
            // read, as the base from which seamY is measured.
            SortRange(p1.Z, p2.Z, out d1, out d2);

            // The normal comes from pelnovel.Geo using the seam vector (higher end to lower end)
            // and -X. It is the reference for the angles of both loose corners.
            Vector seamNormal = pelnovel.Geo.GetNormalVectorInPlane(new Vector(sharedPoints[1] - sharedPoints[0]), new Vector(-100, 0, 0));

            // Seamx is the X of the higher seam end, shifted by the class's offset field.
            double seamX = sharedPoints[0].X + offset;

            // Example: with d1 at Z 0 and the higher seam end at Z 200, seamY is 200. If the lower
            // end sits at Z 50, seamLength below is 150.
            double seamY = Math.Abs(d1 - sharedPoints[0].Z);
            double inputPly = 0;
            // Ra is the angle in degrees between +X and the seam running from the higher end to
            // the lower one; a seam running straight down in Z gives 90.
            double edgeAngle = GeometryExtensions.ToDegrees(new Vector(100, 0, 0).GetAngleBetween(new Vector(sharedPoints[1] - sharedPoints[0])));
            double firstAngle = GeometryExtensions.ToDegrees(seamNormal.GetAngleBetween(new Vector(firstLooseCorner - sharedPoints[0])));
            double secondAngle = GeometryExtensions.ToDegrees(seamNormal.GetAngleBetween(new Vector(secondLooseCorner - sharedPoints[0])));

            double angleC1 = 0;
            double angleC2 = 0;
            // Both depths are Y distances: firstDepth from the higher seam end and secondDepth
            // from the lower one.
            double firstDepth = Math.Abs(firstLooseCorner.Y - sharedPoints[0].Y);
            double secondDepth = Math.Abs(secondLooseCorner.Y - sharedPoints[1].Y);
            double seamLength = Math.Abs(sharedPoints[0].Z - sharedPoints[1].Z);
            // The side number is part of the name, so cuts on different sides get different names.
            string cutName = "Kneecut cut" + "_cutType_" + this.planeSide.ToString();

            ReferencePlane referencePlane = new ReferencePlane(0, 0, 0, 100, 0, 0, 0, 100, 0);
            // The processing takes the current processingCount both in its name and as its index,
            // so the count is raised only after AddProcessing.
            partItem.AddProcessing(new Processing(
                cutName + " exp " + this.processingCount.ToString(),
                ExportConstants.BTLProcessingsTypes.KneeCrop,
                planeSide,
                referencePlane,
                processingCount,
                new ProcessingParameter[] { 
             new ProcessingParameter("Seamx",seamX),
             new ProcessingParameter("Seamy",seamY ),
             new ProcessingParameter("inputPly",inputPly),
             new ProcessingParameter("Ra",edgeAngle),
             new ProcessingParameter("RA",firstAngle) ,
             new ProcessingParameter("Rb",secondAngle),
             new ProcessingParameter("Rc", angleC1),
             new ProcessingParameter("RC", angleC2),
             new ProcessingParameter("PLzs",firstDepth),
             new ProcessingParameter("PLys",secondDepth),
             new ProcessingParameter("PLxs",seamLength),
             new ProcessingParameter("PLX",0),
             new ProcessingParameter("PLY",0),
             }
                ));

            this.processingCount++;

            LogEvent(ExportConstants.eventTypes.INFO, part.Identifier.ID.ToString(), mainForm.Localization.GetText("Kneecut cut"), string.Empty, partItem.exportedPart.Identifier.ID.ToString(), partItem.exportedPart.Name, partItem.exportedPart.Profile.ProfileString);

            this.exportedCount++;

            // End is called only when one of the side branches above called Begin.
            if (planeBegun) sp.End();
        }
    }

    /// <summary>
    /// Exports a plane processing from the part's solid bounds and the two given points. Here the
    /// plane is begun on every path and ended on every path, whether or not a processing is added.
    /// </summary>
    private void ExportSolidCut(Part p, Part cP, pelnovel.SetPlane sp, List<CutForExport> cuts, T3D.Point point1, T3D.Point point2)
    {
        Solid solid = p.GetSolid();

        // p1 is the solid's maximum corner and p2 its minimum; p3 and p4 are copies of point1 and
        // point2. All four go to sp before Begin.
        T3D.Point p1 = new Point(solid.MaximumPoint);
        T3D.Point p2 = new Point(solid.MinimumPoint);

        T3D.Point p3 = new Point(point1);
        T3D.Point p4 = new Point(point2);

        sp.AddPoints(new Point[] { p1, p2, p3, p4 });

        this.planeSide = 3;
        T3D.Point axisY = new T3D.Point(0, 100, 0);

        // When the solid reaches from point1.Y or above down to point2.Y or below, the local Y
        // axis is +Z and the side is 4; otherwise it stays +Y with side 3. For example, a solid
        // spanning Y -100 to 100 with point1.Y 50 and point2.Y -50 selects side 4.
        if (pelnovel.Compare.GE(p1.Y, point1.Y) && pelnovel.Compare.LE(p2.Y, point2.Y))
        {
            axisY = new T3D.Point(0, 0, 100);
            this.planeSide = 4;
        }

        sp.Begin(new CoordinateSystem(new Point(), new Vector(100, 0, 0), new Vector(axisY)));

        Point sectionTop = null;
        Point sectionBottom = null;

        // The arguments are passed as minimum corner, maximum corner, point2, point1. Either
        // returned section point may be null, which skips the export.
        FindSectionExtremePoints(p, p2, p1, p4, p3, out sectionTop, out sectionBottom);

        // When no section corners are found, nothing is exported, and the plane begun above is
        // still closed after this block.
        if (sectionTop != null && sectionBottom != null)
        {
            // After this swap, p3 holds the larger Y of the two given points, so ComputeCutOffsets
            // receives the lower one (p4) before the higher one (p3).
            if (pelnovel.Compare.LT(p3.Y, p4.Y))
            {
                SwapPoints(ref p3, ref p4);
            }
            if (pelnovel.Compare.LT(p1.Y, p2.Y))
            {
                SwapPoints(ref p1, ref p2);
            }

            double depthMin;
            double flangeThickness;
            // ComputeCutOffsets fills depthMin and flangeThickness from the lower solid corner,
            // the two given points and the section points, and it also reads the cuts list.
            ComputeCutOffsets(p2, p4, p3, sectionTop, sectionBottom, out depthMin, out flangeThickness, cuts);

            double posX = sectionTop.X + offset;
            // AngleY is the signed angle between the direction from the section's top point to its
            // bottom point and +X, as GetSignedAngleBetween measures it.
            double angle = GetSignedAngleBetween(new Vector(sectionBottom - sectionTop), new Vector(100, 0, 0));
            // RefPointShiftX is the solid's full X extent; for example, a maximum X of 2500 and a
            // minimum X of 0 give 2500.
            double length = Math.Abs(p1.X - p2.X);


            string cutName = "HorizontalPlaneCut" + "_cutType_" + this.planeSide.ToString();
            ReferencePlane referencePlane = new ReferencePlane(0, 0, 0, 100, 0, 0, 0, 100, 0);
            partItem.AddProcessing(new Processing(
                cutName + " exp " + this.processingCount.ToString(),
                ExportConstants.BTLProcessingsTypes.Plane,
                planeSide,
                referencePlane,
                processingCount,
                new ProcessingParameter[] { 
             new ProcessingParameter("PosX",posX),
             new ProcessingParameter("AngleY",angle),
             new ProcessingParameter("DepthMin",depthMin),
             new ProcessingParameter("FlangeThickness",flangeThickness) ,
             new ProcessingParameter("RefPointShiftX",length),
             }
                    ));


            this.processingCount++;
            LogEvent(ExportConstants.eventTypes.INFO, p.Identifier.ID.ToString(), mainForm.Localization.GetText("Horizonatl Plane cut"), string.Empty, partItem.exportedPart.Identifier.ID.ToString(), partItem.exportedPart.Name, partItem.exportedPart.Profile.ProfileString);

            this.exportedCount++;
        }
        // Closes the plane begun above on both paths.
        sp.End();
    }

    /// <summary>
    /// Exports a top-plane knee cut from two fold lines found between adjacent polygons. point1 is
    /// compared in X to choose the cut direction, point2 and point3 supply the Y or Z values that
    /// pick a side and a depth, and point4.X is the part end used when rebuilding a fold.
    /// </summary>
    private void ExportLineCut(Part p, List<Polygon> pn, T3D.Point point1, T3D.Point point2, T3D.Point point3, T3D.Point point4, Part cP)
    {
        T3D.Point up = new Point(point1);
        T3D.Point p1 = new Point(point2);
        T3D.Point p2 = new Point(point3);
        T3D.Point p3 = new Point(point4);

        pelnovel.SetPlane sp = new pelnovel.SetPlane(model);

        sp.AddPoints(new Point[] { p2, p3, up, p1 });

        // A null list, or a list with fewer than two polygons, exports nothing, and no plane is
        // begun in that case.
        List<Polygon> listPoly = GetPolygonsInsideFaces(p, pn);

        if (listPoly != null)
        {

            if (listPoly.Count > 1)
            {
                List<LineSegment> foldLines = new List<LineSegment>();

                // Each neighbouring pair in list order yields a fold line when the two polygons
                // share exactly two points. Polygons that are not neighbours in the list are never
                // compared, so list order matters; for three polygons this checks 0 with 1 and 1
                // with 2.
                for (int i27 = 0; i27 < listPoly.Count - 1; ++i27)
                {
                    List<Point> foldPoints = new List<Point>();
                    foreach (Point point in listPoly[i27].Points)
                        if (listPoly[i27 + 1].Points.Contains(point))
                            foldPoints.Add(new Point(point));
                    if (foldPoints.Count == 2)
                        foldLines.Add(new LineSegment(foldPoints[0], foldPoints[1]));
                }


                // With only one fold found, a second one is sought from points that
                // MatchesSegmentEndY accepts when the fold's ends share a Y value, or that
                // MatchesSegmentEndZ accepts otherwise. The first polygon giving exactly two such
                // points supplies it.
                if (foldLines.Count == 1)
                {
                    for (int i27 = 0; i27 < listPoly.Count; ++i27)
                    {
                        List<Point> foldPoints = new List<Point>();
                        foreach (Point p4 in listPoly[i27].Points)
                        {
                            if (pelnovel.Compare.EQ(foldLines[0].Point1.Y, foldLines[0].Point2.Y))
                            {
                                if (MatchesSegmentEndY(foldLines, p4))
                                    foldPoints.Add(new Point(p4));
                            }
                            else if (MatchesSegmentEndZ(foldLines, p4))
                                foldPoints.Add(new Point(p4));
                        }
                        if (foldPoints.Count == 2)
                        {
                            foldLines.Add(new LineSegment(foldPoints[0], foldPoints[1]));
                            break;
                        }
                    }
                }


                // Any count other than exactly two fold lines exports nothing.
                if (foldLines.Count == 2)
                {
                    // The solid's maximum point is compared with point1 in X to choose the cut
                    // direction.
                    Point p4 = new Point(p.GetSolid().MaximumPoint);

                    LineSegment ls1;
                    LineSegment ls2;
                    Vector v1;
                    int direction;
                    // direction is 1 when the part's maximum X reaches up to or past point1, and the
                    // cut is then measured toward -X. direction is 2 otherwise. ls1 is the fold
                    // nearer the cut side in X, and ls2 is the other one.
                    if (pelnovel.Compare.GE(p4.X, up.X))
                    {
                        direction = 1;
                        v1 = new Vector(-100, 0, 0);

                        if (pelnovel.Compare.GT(foldLines[0].Point1.X, foldLines[1].Point1.X))
                        {
                            ls1 = foldLines[0];
                            ls2 = foldLines[1];
                        }
                        else
                        {
                            ls1 = foldLines[1];
                            ls2 = foldLines[0];
                        }
                    }
                    else
                    {
                        direction = 2;
                        v1 = new Vector(100, 0, 0);

                        if (pelnovel.Compare.LT(foldLines[0].Point1.X, foldLines[1].Point1.X))
                        {
                            ls1 = foldLines[0];
                            ls2 = foldLines[1];
                        }
                        else
                        {
                            ls1 = foldLines[1];
                            ls2 = foldLines[0];
                        }
                    }

                    // p6 is a point on ls2's side: a polygon holding ls2.Point1 but not ls1.Point1
                    // gives its first point that is not an end of ls2. If several polygons
                    // qualify, the last one checked sets p6, because the inner break leaves only
                    // the point loop.
                    Point p6 = null;

                    foreach (Polygon polygon in listPoly)
                    {
                        if (polygon.Points.Contains(ls2.Point1) && !polygon.Points.Contains(ls1.Point1))
                        {
                            foreach (Point point in polygon.Points)
                            {
                                if (point != ls2.Point1 && point != ls2.Point2)
                                {
                                    p6 = new Point(point);
                                    break;
                                }
                            }
                        }
                    }
                    if (p6 != null)
                    {
                        bool planeBegun = false;

                        this.planeSide = 3;
                        // A fold that runs more along Y than along Z chooses between sides 2 and 4
                        // by p6's Z; otherwise side 1 is tried by p6's Y. Each test is EQ OR (both
                        // LT or both GT), since && binds before ||. If no branch matches, side 3
                        // stays and no plane is begun.
                        if (pelnovel.Compare.LT(Math.Abs(ls1.Point1.Z - ls1.Point2.Z), Math.Abs(ls1.Point1.Y - ls1.Point2.Y)))
                        {
                            // Side 2 applies when p6 sits at point2's Z or below both ends of ls2
                            // in Z; the local Y axis is then -Z.
                            if (pelnovel.Compare.EQ(p6.Z, p1.Z) || pelnovel.Compare.LT(p6.Z, ls2.Point1.Z) && pelnovel.Compare.LT(p6.Z, ls2.Point2.Z))
                            {
                                planeBegun = true;
                                this.planeSide = 2;
                                sp.AddPoints(new Point[] { ls1.Point1, ls1.Point2, ls2.Point1, ls2.Point2 });
                                sp.Begin(new CoordinateSystem(new Point(), new Vector(100, 0, 0), new Vector(0, 0, -100)));
                            }
                            else if (pelnovel.Compare.EQ(p6.Z, p2.Z) || pelnovel.Compare.GT(p6.Z, ls2.Point1.Z) && pelnovel.Compare.GT(p6.Z, ls2.Point2.Z))
                            {
                                // Side 4 applies when p6 sits at point3's Z or above both ends of
                                // ls2 in Z; the local Y axis is then +Z.
                                planeBegun = true;
                                this.planeSide = 4;
                                sp.AddPoints(new Point[] { ls1.Point1, ls1.Point2, ls2.Point1, ls2.Point2 });
                                sp.Begin(new CoordinateSystem(new Point(), new Vector(100, 0, 0), new Vector(0, 0, 100)));
                            }
                        }
                        else if (pelnovel.Compare.EQ(p6.Y, p1.Y) || pelnovel.Compare.LT(p6.Y, ls2.Point1.Y) && pelnovel.Compare.LT(p6.Y, ls2.Point2.Y))
                        {
                            // Side 1 applies when p6 sits at point2's Y or below both ends of ls2
                            // in Y; the local Y axis is then -Y.
                            planeBegun = true;
                            this.planeSide = 1;
                            sp.AddPoints(new Point[] { ls1.Point1, ls1.Point2, ls2.Point1, ls2.Point2 });
                            sp.Begin(new CoordinateSystem(new Point(), new Vector(100, 0, 0), new Vector(0, -100, 0)));
                        }
                        // Both folds are turned so that Point1 is the higher end in Z. This fixes
                        // the sign of every vector taken from ls2 below.
                        if (pelnovel.Compare.LT(ls1.Point1.Z, ls1.Point2.Z))
                        {
                            ls1 = new LineSegment(ls1.Point2, ls1.Point1);
                        }
                        if (pelnovel.Compare.LT(ls2.Point1.Z, ls2.Point2.Z))
                        {
                            ls2 = new LineSegment(ls2.Point2, ls2.Point1);
                        }

                        // The fold ls2 is rebuilt with X measured from 0 when direction is 2 (with
                        // offset added), or ending at the part end p3.X when direction is 1, keeping
                        // its length in X. For example, a fold from X 40 to 10 with p3.X 1000
                        // becomes 970 to 1000.
                        double shiftX = 0;
                        LineSegment ls;
                        if (direction == 2)
                        {
                            // Only direction 2 adds offset to the X position.
                            shiftX = offset;

                            // The end of ls2 with the smaller X is placed at 0, and the other end
                            // at the fold's X length; each end keeps its own Y and Z.
                            if (pelnovel.Compare.LT(ls2.Point2.X, ls2.Point1.X))
                            {
                                ls = new LineSegment(new Point(Math.Abs(ls2.Point2.X - ls2.Point1.X), ls2.Point1.Y, ls2.Point1.Z), new Point(0, ls2.Point2.Y, ls2.Point2.Z));
                            }
                            else
                            {
                                ls = new LineSegment(new Point(0, ls2.Point1.Y, ls2.Point1.Z), new Point(Math.Abs(ls2.Point2.X - ls2.Point1.X), ls2.Point2.Y, ls2.Point2.Z));
                            }
                        }
                        else if (pelnovel.Compare.GT(ls2.Point2.X, ls2.Point1.X))
                        {
                            // For direction 1, the end with the larger X is placed at p3.X, and
                            // the other end one fold X length before it.
                            ls = new LineSegment(new Point(p3.X - Math.Abs(ls2.Point2.X - ls2.Point1.X), ls2.Point1.Y, ls2.Point1.Z), new Point(p3.X, ls2.Point2.Y, ls2.Point2.Z));
                        }
                        else
                        {
                            ls = new LineSegment(new Point(p3.X, ls2.Point1.Y, ls2.Point1.Z), new Point(p3.X - Math.Abs(ls2.Point2.X - ls2.Point1.X), ls2.Point2.Y, ls2.Point2.Z));
                        }
                        // gp passes through the rebuilt fold and is spanned by the fold's
                        // direction and +Y.
                        GeometricPlane gp = new GeometricPlane(ls.Point1, new Vector(ls.Point2 - ls.Point1), new Vector(0, 100, 0));

                        Vector v2 = new Vector(ls2.Point2 - ls2.Point1);
                        // Maps (x, y, z) to (z, y, -x), a quarter turn of the fold direction about
                        // Y. For example, a fold direction of (0, 0, -100) becomes (-100, 0, 0).
                        v2 = new Vector(v2.Z, v2.Y, -v2.X);
                        // p7 is where the line from ls2's upper end along the turned direction
                        // meets gp. Its distance from that end becomes DepthMax, and nothing is
                        // exported unless an intersection is returned.
                        Point p7 = Intersection.LineToPlane(new Line(ls2.Point1, ls2.Point1 + v2), gp);
                        double d1;
                        double d2;
                        // The outputs are taken in the reverse order of the SortRange call in
                        // ExportPolygonCut. Only d2 is read, as the base for the depth in Y.
                        SortRange(p1.Y, p2.Y, out d2, out d1);
                        if (p7 != null)
                        {
                            double posX = ls.Point1.X + shiftX;
                            double posY = 0;
                            // The angle is measured in degrees between the cut direction v1 and
                            // ls2 running from its higher end to its lower end.
                            double angle = GeometryExtensions.ToDegrees(v1.GetAngleBetween(new Vector(ls2.Point2 - ls2.Point1)));
                            double depth = Math.Abs(d2 - ls2.Point1.Y);
                            double distance = Distance.PointToPoint(ls2.Point1, p7);
                            double transformation = 0;
                            string cutName = direction.ToString() + "_Knee_Plane_cutType_" + this.planeSide.ToString();
                            ReferencePlane referencePlane = new ReferencePlane(0, 0, 0, 100, 0, 0, 0, 100, 0);

                            partItem.AddProcessing(new Processing(
                                cutName + " exp " + this.processingCount.ToString(),
                                ExportConstants.BTLProcessingsTypes.TopPlane,
                                planeSide,
                                referencePlane,
                                processingCount,
                                new ProcessingParameter[] { 
             new ProcessingParameter("AngleX",posX),
             new ProcessingParameter("AngleY",posY ),
             new ProcessingParameter("AngleZ",angle),
             new ProcessingParameter("DepthMin",depth) ,
             new ProcessingParameter("DepthMax",distance) ,
             new ProcessingParameter("Transformation",transformation) 
             }
                   ));



                            this.processingCount++;

                            LogEvent(ExportConstants.eventTypes.INFO, p.Identifier.ID.ToString(), mainForm.Localization.GetText("Knee cut"), string.Empty, partItem.exportedPart.Identifier.ID.ToString(), partItem.exportedPart.Name, partItem.exportedPart.Profile.ProfileString);

                            this.exportedCount++;
                        }
                        // End is owed only when a side branch called Begin. sp is not ended on the
                        // earlier exits, where no plane was begun.
                        if (planeBegun)
                            sp.End();
                    }
                }
            }
        }
    }
};

#endregion
