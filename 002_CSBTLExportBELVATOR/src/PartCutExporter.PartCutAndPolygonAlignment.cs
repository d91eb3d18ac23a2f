/*
 * Turns the shared face between two parts into a BTL PartCut processing on the current part item,
 * along with helpers that adjust polygons and points in place. AddPartCutProcessing picks one
 * polygon from the part's clean face polygons and, when there are several, aligns or projects it
 * with AlignPolygonToPeer or ProjectPolygonToPlane. It then works out corner points, angles, a
 * depth and a face/side code, and adds one processing. It uses the model, planeSide, partItem,
 * processingCount and exportedCount members of the class, increments the two counters, and logs
 * each cut. The swap and snap helpers also write straight into the Point objects they are given.
 */
using System;
using System.Xml.Linq;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Tekla.Structures.Model;
using TSM = Tekla.Structures.Model;
using Tekla.Structures;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Filtering;
using Tekla.Structures.Filtering.Categories;
using Tekla.Structures.Model.UI;
using CS_BTL_Export__BELVATOR_;
using pelnovel;

internal partial class PartCutExporter
{
    /// <summary>
    /// Only a polygon with exactly four points produces a processing. With more than four points
    /// the planes are begun and ended but nothing is added, and with three or fewer nothing happens
    /// after the polygon is chosen.
    /// </summary>
    private void AddPartCutProcessing(Part part, Part otherpart, SetPlane setPlane, bool write2plate, Point p, Point p2, List<Polygon> polysAssociated_new, List<Polygon> polysAssociated_old, List<Polygon> polys)
    {
        // If no polygon survives the face filter, there is nothing to cut.
        List<Polygon> cleanPolys = GetPolygonsInsideFaces(part, polysAssociated_old);

        if (cleanPolys.Count == 0)
        {
            return;
        }

        Polygon parallelPoly = null;
        // With several polygons, first look for one parallel to cleanPolys[0]. That pair is merged
        // into a mid polygon by AlignPolygonToPeer, which edits the list element in place.
        if (cleanPolys.Count > 1)
        {
            GeometricPlane thisPlane = GetPlane(cleanPolys[0]);

            for (int i = 1; i < cleanPolys.Count; i++)
            {
                if (Parallel.PlaneToPlane(thisPlane, GetPlane(cleanPolys[i])))
                {
                    parallelPoly = cleanPolys[i];
                    break;
                }
            }

            // If nothing is parallel to the first polygon, cleanPolys[1] is tried as the reference
            // against the polygons from index 2 on.
            if (parallelPoly == null)
            {
                parallelPoly = cleanPolys[1];
                thisPlane = GetPlane(parallelPoly);

                bool perp = false;
                for (int i = 2; i < cleanPolys.Count; i++)
                {
                    if (Parallel.PlaneToPlane(thisPlane, GetPlane(cleanPolys[i])))
                    {
                        perp = true;
                        break;
                    }
                }

                // A parallel peer exists for cleanPolys[1], so the two are averaged. Otherwise
                // cleanPolys[1] is pushed onto a plane through the centroid of cleanPolys[0].
                if (perp)
                {
                    AlignPolygonToPeer(cleanPolys, ref parallelPoly);
                }
                else
                {
                    ProjectPolygonToPlane(cleanPolys[0], ref parallelPoly);
                }
            }
            else
            {
                AlignPolygonToPeer(cleanPolys, ref parallelPoly);
            }
        }
        else
        {
            parallelPoly = cleanPolys[0];
        }

        if (parallelPoly == null)
        {
            return;
        }

        // The edges from point 1 to points 2 and 0 give the in-plane axes, so parallelPoly needs
        // at least three points.
        Vector v1 = new Vector(((Point)parallelPoly.Points[2])
            - (Point)parallelPoly.Points[1]);
        Vector v2 = new Vector(((Point)parallelPoly.Points[0])
            - (Point)parallelPoly.Points[1]);
        // temp is registered with the plane before Begin, and its coordinates are assigned while
        // the polygon-aligned system is active.
        Point temp = new Point();
        SetPlane pl = new SetPlane(model);
        SetPlane s1 = pl;
        s1.AddPoints(new Point[] { temp });

        pl.Begin(new CoordinateSystem(temp, v1, v2));
        Solid other = otherpart.GetSolid();
        Solid prt = part.GetSolid();

        // Despite the names, otherMax/otherMin are this part's bounds and otherx/othermin are the
        // other part's bounds. ComputeMidCoordinate takes them in that order, per axis.
        Point otherMax = new Point(prt.MaximumPoint);
        Point otherMin = new Point(prt.MinimumPoint);

        Point otherx = new Point(other.MaximumPoint);
        Point othermin = new Point(other.MinimumPoint);

        temp.X = ComputeMidCoordinate(otherx.X, othermin.X, otherMax.X, otherMin.X);
        temp.Y = ComputeMidCoordinate(otherx.Y, othermin.Y, otherMax.Y, otherMin.Y);
        temp.Z = ComputeMidCoordinate(otherx.Z, othermin.Z, otherMax.Z, otherMin.Z);

        pl.End();

        // cc keeps the part's depth across the cut and stays 0 if the intersection below finds
        // fewer than two points.
        ArrayList intersectionPoints = parallelPoly.Points;
        double cc = 0.0;
        if (intersectionPoints.Count > 3)
        {
            // Min/max start at the opposite extremes, so the first point sets both bounds on each
            // axis.
            double minx = double.MaxValue;
            double maxx = double.MinValue;
            double miny = double.MaxValue;
            double maxy = double.MinValue;
            double minz = double.MaxValue;
            double maxz = double.MinValue;
            foreach (Point point in intersectionPoints)
            {
                UpdateMinMax(point.X, ref minx, ref maxx);
                UpdateMinMax(point.Y, ref miny, ref maxy);
                UpdateMinMax(point.Z, ref minz, ref maxz);
            }

            Point top_right_corner = new Point(maxx, maxy, maxz);
            Point bottom_left_corner = new Point(minx, miny, minz);

            // is2DCut records whether a face branch called plane.Begin, so the matching End at the
            // bottom runs only then.
            bool is2DCut = false;
            bool isTransverseCut = false;

            // plane is the same object as plane_old, so p and p2 are registered together with the
            // polygon points.
            SetPlane plane_old = new SetPlane(model);
            plane_old.AddArrayList(intersectionPoints);

            SetPlane plane = plane_old;

            plane.AddPoints(new Point[] { p, p2 });

            // test becomes the mil_x value, and face defaults to 4 unless the last branch or the
            // later X comparison sets 3.
            double test = 0;
            int face = 4;
            // The first box face that the polygon bounds share with p or p2 sets planeSide. In the
            // top-Y case no plane is begun and is2DCut stays false.
            if (Compare.EQ(top_right_corner.Y, p.Y))
            {
                planeSide = 3;
            }
            else if (Compare.EQ(bottom_left_corner.Y, p2.Y))
            {
                planeSide = 1;
                is2DCut = true;

                plane.Begin(new CoordinateSystem(new Point(), new Vector(100, 0, 0), new Vector(0, -100, 0)));
            }
            else if (Compare.EQ(top_right_corner.Z, p.Z))
            {
                planeSide = 4;
                is2DCut = true;
                plane.Begin(new CoordinateSystem(new Point(), new Vector(100, 0, 0), new Vector(0, 0, 100)));
            }
            else if (Compare.EQ(bottom_left_corner.Z, p2.Z))
            {
                planeSide = 2;
                is2DCut = true;
                plane.Begin(new CoordinateSystem(new Point(), new Vector(100, 0, 0), new Vector(0, 0, -100)));
            }
            else if (Compare.EQ(bottom_left_corner.X, p2.X))
            {
                isTransverseCut = true;
                is2DCut = true;

                // For a transverse cut the system is anchored halfway between p and p2, dropped to
                // p2's Y; the last branch uses p's Y instead.
                Point anchor = Midpoint(p, p2);
                anchor.Y = p2.Y;

                plane.Begin(new CoordinateSystem(anchor, new Vector(0, 100, 0), new Vector(-100, 0, 0)));
            }
            else
            {
                // The fall-through case is treated as face 3, and mil_x is the X span between p
                // and p2.
                face = 3;
                test = Math.Abs(p.X - p2.X);
                isTransverseCut = true;
                is2DCut = true;

                Point anchor = Midpoint(p, p2);
                anchor.Y = p.Y;

                plane.Begin(new CoordinateSystem(anchor, new Vector(0, -100, 0), new Vector(100, 0, 0)));
            }

            // The points are copied into a list sorted with the Y_Down sorter, so indices 0–1 form
            // one pair and 2–3 the other.
            List<Point> orderedIntersecionPoints = ToPointList(intersectionPoints);
            orderedIntersecionPoints.Sort(new PointSorter(ExportConstants.sortType.Y_Down));

            if (orderedIntersecionPoints.Count == 4)
            {
                Point topLeftCorner;
                Point topRightCorner;
                Point bottomLeftCorner;
                Point bottomRightCorner;

                // If the first pair differ in Z, corners are named by Z, otherwise by X. In the Z
                // case the higher point of the first pair is top-left, and the higher point of the
                // second pair is bottom-left.
                if (Compare.NE(orderedIntersecionPoints[0].Z, orderedIntersecionPoints[1].Z))
                {
                    if (Compare.GT(orderedIntersecionPoints[0].Z, orderedIntersecionPoints[1].Z))
                    {
                        topLeftCorner = orderedIntersecionPoints[0];
                        topRightCorner = orderedIntersecionPoints[1];
                    }
                    else
                    {
                        topLeftCorner = orderedIntersecionPoints[1];
                        topRightCorner = orderedIntersecionPoints[0];
                    }

                    if (Compare.GT(orderedIntersecionPoints[2].Z, orderedIntersecionPoints[3].Z))
                    {
                        bottomRightCorner = orderedIntersecionPoints[3];
                        bottomLeftCorner = orderedIntersecionPoints[2];
                    }
                    else
                    {
                        bottomRightCorner = orderedIntersecionPoints[2];
                        bottomLeftCorner = orderedIntersecionPoints[3];
                    }
                }
                else
                {
                    // With equal Z, the lower X of each pair becomes the left corner. For example,
                    // X values 5 and 9 give top-left 5, top-right 9.
                    if (Compare.LT(orderedIntersecionPoints[0].X, orderedIntersecionPoints[1].X))
                    {
                        topLeftCorner = orderedIntersecionPoints[0];
                        topRightCorner = orderedIntersecionPoints[1];
                    }
                    else
                    {
                        topLeftCorner = orderedIntersecionPoints[1];
                        topRightCorner = orderedIntersecionPoints[0];
                    }

                    if (Compare.LT(orderedIntersecionPoints[2].X, orderedIntersecionPoints[3].X))
                    {
                        bottomRightCorner = orderedIntersecionPoints[3];
                        bottomLeftCorner = orderedIntersecionPoints[2];
                    }
                    else
                    {
                        bottomRightCorner = orderedIntersecionPoints[2];
                        bottomLeftCorner = orderedIntersecionPoints[3];
                    }
                }

                // The plane through the named corners supplies the normal that the depth probe
                // runs along.
                GeometricPlane theplane = new GeometricPlane(topLeftCorner, new Vector(topRightCorner - topLeftCorner), new Vector(bottomLeftCorner - topLeftCorner));

                // A line through the centre of the top-left/bottom-right diagonal, reaching 50000
                // each way along the normal, is intersected with the part solid. The first two
                // hits give the thickness cc.
                Point movePoint = Midpoint(topLeftCorner, bottomRightCorner);
                Point projectpoint = movePoint + theplane.GetNormal();
                Point point1 = Geo.MovePointOnLine(movePoint, projectpoint, 50000);
                Point point2 = Geo.MovePointOnLine(movePoint, projectpoint, -50000);

                ArrayList cutList = prt.Intersect(point1, point2);

                if (cutList.Count > 1)
                {
                    cc = Distance.PointToPoint((Point)cutList[0], (Point)cutList[1]);
                }

                // From here maxx/minx, maxy/miny and maxz/minz hold the range between p and p2 as
                // SortRange returns it, no longer the polygon bounds.
                SortRange(p.X, p2.X, out maxx, out minx);
                SortRange(p.Y, p2.Y, out maxy, out miny);
                SortRange(p.Z, p2.Z, out maxz, out minz);

                // The reference direction points along +X or −X, depending on whether the
                // bottom-left corner lies right of the top-left corner.
                Vector aux_right_y;
                if (Compare.GE(bottomLeftCorner.X, topLeftCorner.X))
                {
                    aux_right_y = new Vector(100, 0, 0);
                }
                else
                {
                    aux_right_y = new Vector(-100, 0, 0);
                }

                Vector downLeft = new Vector(topLeftCorner - bottomLeftCorner);
                Vector upLeft = new Vector(topRightCorner - topLeftCorner);
                Vector upRight = new Vector(topRightCorner - bottomRightCorner);
                Vector downRight = new Vector(bottomLeftCorner - topLeftCorner);
                Vector bottomLeftRightSide = new Vector(bottomLeftCorner - bottomRightCorner);

                Vector pNormaladj = new Vector(Geo.GetNormalVectorInPlane(upLeft, new Vector(100, 0, 100)));

                double x;
                // h_up_z is how far the top-left corner sits below the upper Z of the p/p2 range.
                double h_up_z = maxz - topLeftCorner.Z;

                // For transverse cuts x measures from the top-left corner to the far X limit on
                // the face's side. Other cuts send x as 0 and instead set face from the corner X
                // order.
                if (isTransverseCut)
                {
                    if (face == 3)
                    {
                        x = topLeftCorner.X - minx;
                    }
                    else
                    {
                        x = maxx - topLeftCorner.X;
                    }
                }
                else
                {
                    test = topLeftCorner.X;
                    x = 0;
                    if (Compare.GE(bottomLeftCorner.X, topLeftCorner.X))
                    {
                        face = 4;
                    }
                    else
                    {
                        face = 3;
                    }
                }
                double offset = 0.0;
                // All angles are converted to degrees from the angle between the named edge
                // vectors.
                double hinc = GeometryExtensions.ToDegrees(aux_right_y.GetAngleBetween(upLeft));
                double cos_x = GeometryExtensions.ToDegrees(pNormaladj.GetAngleBetween(downRight));
                double cornerAngle = GeometryExtensions.ToDegrees(upLeft.GetAngleBetween(downRight));
                double bottomAngle = GeometryExtensions.ToDegrees(bottomLeftRightSide.GetAngleBetween(downLeft));
                double cos_z = GeometryExtensions.ToDegrees(downLeft.GetAngleBetween(upRight));
                double cos_a = Math.Abs(topLeftCorner.Y - bottomLeftCorner.Y);
                double W_Ext_h = Distance.PointToPoint(bottomLeftCorner, bottomRightCorner);
                double t = cc;
                double pValue = 0;
                double e = 0;

                // The side vectors are compared in a system on the bottom edge, and cos_z is
                // negated when the left side's X is smaller than the right side's.
                plane.Begin(new CoordinateSystem(bottomRightCorner, new Vector(bottomLeftCorner - bottomRightCorner), new Vector(0, 100, 0)));

                Vector vecA = new Vector(topLeftCorner - bottomLeftCorner);
                Vector vecB = new Vector(topRightCorner - bottomRightCorner);

                if (Compare.LT(((Point)vecA).X, ((Point)vecB).X))
                {
                    cos_z *= -1;
                }

                plane.End();

                // Face 3 transverse cuts and cuts whose top edge runs towards −X measure their
                // angles from the opposite side, so they become 180 minus the value.
                if (isTransverseCut)
                {
                    if (face.Equals(3))
                    {
                        cos_x = 180 - cos_x;
                        hinc = 180 - hinc;
                    }
                }
                else
                {
                    if (Compare.GT(topLeftCorner.X, topRightCorner.X))
                    {
                        cos_x = 180 - cos_x;
                    }
                }

                // The processing name joins face, planeSide and the counter; for example, face 4,
                // side 2 and count 5 give "4_2_5".
                String machiningType = face + "_" + planeSide;

                ReferencePlane thisRefPlaneFour = new ReferencePlane(0, 0, 0, 100, 0, 0, 0, 100, 0);

                // Each ProcessingParameter pairs the label written beside it with the value next
                // to it, in the order shown.
                partItem.AddProcessing(new Processing(machiningType + "_" + processingCount, ExportConstants.BTLProcessingsTypes.PartCut, planeSide, thisRefPlaneFour, processingCount,
                    new ProcessingParameter("mil_x", test), new ProcessingParameter("L_y", h_up_z), new ProcessingParameter("x", x),
                    new ProcessingParameter("hinc", offset), new ProcessingParameter("cos_x", hinc), new ProcessingParameter("cos_z", cos_x),
                    new ProcessingParameter("t", cornerAngle), new ProcessingParameter("e", bottomAngle), new ProcessingParameter("W_Ext_h", cos_z),
                    new ProcessingParameter("h_up", cos_a), new ProcessingParameter("L_inf_z", W_Ext_h), new ProcessingParameter("cos_z", t)
                    , new ProcessingParameter("p", pValue), new ProcessingParameter("e", e)
                    ));

                // The counter moves on so the next processing gets a new name suffix and index.
                processingCount++;

                LogEvent(ExportConstants.eventTypes.INFO,
                    part.Identifier.ID.ToString(), mainForm.Localization.GetText(""), string.Empty,
                    partItem.exportedPart.Identifier.ID.ToString(),
                    partItem.exportedPart.Name,
                    partItem.exportedPart.Profile.ProfileString);

                exportedCount++;
            }

            // This closes the plane begun by a face branch; the top-Y branch never began one, so
            // End is skipped there.
            if (is2DCut)
            {
                plane.End();
            }
        }
    }

    /// <summary>
    /// The tolerant comparisons mean a value equal to the current bound, within tolerance, leaves
    /// it unchanged.
    /// </summary>
    private void UpdateMinMax(double value, ref double min, ref double max)
    {
        if (Compare.LT(value, min))
        {
            min = value;
        }

        if (Compare.GT(value, max))
        {
            max = value;
        }
    }

    /// <summary>
    /// x/minX are the other solid's max/min and y/minY are the part's max/min on one axis. Each
    /// branch averages one bound of the other solid with one of the part, for example x=100 and
    /// minY=50 give 75.
    /// </summary>
    private double ComputeMidCoordinate(double x, double minX, double y, double minY)
    {
        // The second block mirrors the comparisons for when the other solid's max is not above its
        // min. If no condition holds, both blocks fall back to the part's own centre, (y + minY) /
        // 2.
        if (Compare.GT(x, minX))
        {
            if (Compare.GE(y, x) && GeometryExtensions.IsWithinRange(minX, x, minY, true, false))
            {
                return (x + minY) / 2;
            }

            if (Compare.GT(y, x) && Compare.LT(minY, minX))
            {
                return (x + minX) / 2;
            }

            if (GeometryExtensions.IsWithinRange(minX, x, y, false, true) && Compare.LT(minY, minX))
            {
                return (y + minX) / 2;
            }

            return (y + minY) / 2;
        }

        if (Compare.LE(y, x) && GeometryExtensions.IsWithinRange(x, minX, minY, true, false))
        {
            return (x + minY) / 2;
        }

        if (Compare.LT(y, x) && Compare.GT(minY, minX))
        {
            return (x + minX) / 2;
        }

        if (GeometryExtensions.IsWithinRange(x, minX, y, false, true) && Compare.GT(minY, minX))
        {
            return (y + minX) / 2;
        }

        return (y + minY) / 2;
    }

    /// <summary>
    /// Moves movingPoly halfway toward the first other polygon in polyList that is parallel to it,
    /// writing the new coordinates into its existing Point objects.
    /// </summary>
    private void AlignPolygonToPeer(List<Polygon> polyList, ref Polygon movingPoly)
    {
        SetPlane plane = new SetPlane(model);

        foreach (Polygon p in polyList)
        {
            plane.AddPolygons(new Polygon[] { p });
        }

        // The system starts at point 1 of the moving polygon, with axes toward its points 0 and 2,
        // so every polygon in the list is handled in that polygon's own plane.
        plane.Begin(
            (Point)movingPoly.Points[1],
            new Vector((Point)movingPoly.Points[0] - (Point)movingPoly.Points[1]),
            new Vector((Point)movingPoly.Points[2] - (Point)movingPoly.Points[1])
            );

        GeometricPlane pl = GetPlane(movingPoly);
        foreach (Polygon stable in polyList)
        {
            if (!movingPoly.Equals(stable))
            {
                GeometricPlane stablePlane = GetPlane(stable);
                if (Parallel.PlaneToPlane(pl, stablePlane))
                {
                    // If the parallel peer has a different number of points, the search stops and
                    // movingPoly is left unchanged.
                    if (movingPoly.Points.Count != stable.Points.Count)
                    {
                        break;
                    }

                    List<Point> polPoints = ToPointList(movingPoly.Points);
                    List<Point> polStable = ToPointList(stable.Points);

                    polPoints.Sort(new PointAnticlockwiseSorter());

                    List<Point> stablePoints = new List<Point>();
                    stablePoints.AddRange(polStable);

                    // The stable point nearest the moving polygon's first sorted point becomes the
                    // origin for sorting the stable points anticlockwise, so both lists start at
                    // matching corners.
                    stablePoints.Sort(new PointDistanceSorter(polPoints[0]));

                    plane.Begin(new CoordinateSystem(new Point(stablePoints[0]), new Vector(100, 0, 0), new Vector(0, 100, 0)));
                    polStable.Sort(new PointAnticlockwiseSorter());
                    plane.End();

                    List<Point> newPoints = new List<Point>();

                    // Each point moves half the distance toward its partner, landing on the
                    // midpoint; for example, (0,0,0) and (0,0,20) give (0,0,10).
                    for (int i = 0; i < polPoints.Count; i++)
                    {
                        double distance = Distance.PointToPoint(polPoints[i], polStable[i]) / 2;

                        Vector vec = new Vector((polStable[i] - polPoints[i]));

                        Point pp1 = polPoints[i];
                        Point pp2 = Geo.MovePointOnLine(pp1, pp1 + (Point)vec, distance);

                        newPoints.Add(pp2);
                    }

                    // The sorted points are written back by index, so movingPoly's point order
                    // becomes the anticlockwise order.
                    for (int i = 0; i < newPoints.Count; i++)
                    {
                        ((Point)movingPoly.Points[i]).X = newPoints[i].X;
                        ((Point)movingPoly.Points[i]).Y = newPoints[i].Y;
                        ((Point)movingPoly.Points[i]).Z = newPoints[i].Z;
                    }

                    break;
                }
            }

        }
        plane.End();
    }

    /// <summary>
    /// Places movingPoly on a plane through the centroid of stablePoly, which is the average of its
    /// points. An empty stablePoly divides by zero and gives NaN coordinates.
    /// </summary>
    private void ProjectPolygonToPlane(Polygon stablePoly, ref Polygon movingPoly)
    {
        // Despite their names, these accumulate the sums of X, Y and Z.
        double minx = 0;
        double maxx = 0;
        double miny = 0;
        int count = 0;
        foreach (Point point in stablePoly.Points)
        {
            minx += point.X;
            maxx += point.Y;
            miny += point.Z;
            count++;
        }

        Point p1 = new Point(minx / count, maxx / count, miny / count);

        SetPlane plane = new SetPlane(model);

        SetPlane sp = plane;
        sp.AddPolygons(new Polygon[] { movingPoly });
        sp.AddPoints(new Point[] { p1 });

        // The system lies in movingPoly's own plane, and geom is the local XY-parallel plane
        // through p1. Projecting onto it shifts each point along the polygon's normal to the
        // centroid's level.
        plane.Begin(
            (Point)movingPoly.Points[1],
            new Vector((Point)movingPoly.Points[0] - (Point)movingPoly.Points[1]),
            new Vector((Point)movingPoly.Points[2] - (Point)movingPoly.Points[1])
        );

        GeometricPlane geom = new GeometricPlane(p1, new Vector(100, 0, 0), new Vector(0, 100, 0));

        for (int i = 0; i < movingPoly.Points.Count; i++)
        {
            Point proj = Projection.PointToPlane((Point)movingPoly.Points[i], geom);
            ((Point)movingPoly.Points[i]).X = proj.X;
            ((Point)movingPoly.Points[i]).Y = proj.Y;
            ((Point)movingPoly.Points[i]).Z = proj.Z;
        }

        plane.End();
    }

    /// <summary>
    /// Each list element is a reference to a Point, so assigning through p or the cast changes the
    /// polygon's own points; X and Z swap per point.
    /// </summary>
    private void SwapZAndX(ref Polygon movingPoly)
    {
        for (int i = 0; i < movingPoly.Points.Count; i++)
        {
            double z = ((Point)movingPoly.Points[i]).Z;

            Point p = (Point)movingPoly.Points[i];
            double temp = ((Point)movingPoly.Points[i]).X;

            p.Z = temp;
            ((Point)movingPoly.Points[i]).X = z;
        }
    }

    /// <summary>
    /// Y and Z swap in place for every point, in the same way as SwapZAndX.
    /// </summary>
    private void SwapZAndY(ref Polygon movingPoly)
    {
        for (int i = 0; i < movingPoly.Points.Count; i++)
        {
            double z = ((Point)movingPoly.Points[i]).Z;

            Point p = (Point)movingPoly.Points[i];
            double temp = ((Point)movingPoly.Points[i]).Y;

            p.Z = temp;
            ((Point)movingPoly.Points[i]).Y = z;
        }
    }

    /// <summary>
    /// This picks the vertex nearest in X and Z by summed absolute differences, and the first
    /// vertex wins a tie. For p(10,5,3) against (0,0,0) and (12,9,4), the distances are 13 and 3,
    /// so p becomes (12,5,4).
    /// </summary>
    private void SnapToNearestVertexXZ(Polygon thatplate, ref Point p)
    {
        double minDist = double.MaxValue;
        Point last = new Point();
        foreach (Point point in thatplate.Points)
        {
            double dist = Math.Abs(p.X - point.X) + Math.Abs(p.Z - point.Z);
            if (Compare.LT(dist, minDist))
            {
                last = point;

                minDist = dist;
            }
        }

        // Only the compared coordinates change. With no vertices, p gets 0 in both of them, from
        // the default Point.
        p.X = last.X;
        p.Z = last.Z;
    }

    /// <summary>
    /// This is the same nearest-vertex snap as the XZ version, measured and applied on Y and Z,
    /// with X left unchanged.
    /// </summary>
    private void SnapToNearestVertexYZ(Polygon thatplate, ref Point p)
    {
        double minDist = double.MaxValue;
        Point last = new Point();
        foreach (Point point in thatplate.Points)
        {
            double dist = Math.Abs(p.Y - point.Y) + Math.Abs(p.Z - point.Z);
            if (Compare.LT(dist, minDist))
            {
                last = point;

                minDist = dist;
            }
        }

        p.Y = last.Y;
        p.Z = last.Z;
    }

    /// <summary>
    /// This is the same nearest-vertex snap, measured and applied on X and Y, with Z left
    /// unchanged.
    /// </summary>
    private void SnapToNearestVertexXY(Polygon thatplate, ref Point p)
    {
        double minDist = double.MaxValue;
        Point last = new Point();
        foreach (Point point in thatplate.Points)
        {
            double dist = Math.Abs(p.X - point.X) + Math.Abs(p.Y - point.Y);
            if (Compare.LT(dist, minDist))
            {
                last = point;

                minDist = dist;
            }
        }

        p.X = last.X;
        p.Y = last.Y;
    }
}
