/*
 * Builds machining records for a part's end cuts, along with the helpers and default settings
 * around them. ExportPlaneCut intersects a cut plane, given by three points, with the bounding box
 * of the part's raw solid to get four corner points. It then either writes one beveled endcut
 * record with length, cross measures, angle and bevel, or hands the quadrilateral to BuildHipCut.
 * AddCutAtX writes a square cut at a given length. Both number their records from the shared
 * processingIndex counter, which advances after each write. The other methods reorder four-point
 * outlines, pick a start vertex by height, filter name lists against known keys, fill unset dialog
 * values and push lines to the export log.
 */
using pelnovel;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RenraRio;
using Tekla.Structures;
using Tekla.Structures.Dialog;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using TSD = Tekla.Structures.Datatype;

internal partial class CutGeometryHelper
{
    /// <summary>
    /// Exports a beveled cut for the plane given by three points, or passes
    /// the cut outline on to the hip cut when the cut is not beveled
    /// </summary>
    /// <param name="intersectionPoint1"></param>
    /// <param name="intersectionPoint2"></param>
    /// <param name="intersectionPoint3"></param>
    /// <param name="currentPart"></param>
    /// <param name="setPlane"></param>
    /// <param name="pointForCalculationsOrientation"></param>
    /// <param name="orientation"></param>
    /// <param name="partFlangeThickness"></param>
    /// <param name="isPlateAlongY"></param>
    /// <param name="identifier"></param>
    private void ExportPlaneCut(
        Tekla.Structures.Geometry3d.Point intersectionPoint1,
        Tekla.Structures.Geometry3d.Point intersectionPoint2, Tekla.Structures.Geometry3d.Point intersectionPoint3,
        Part currentPart, SetPlane setPlane, Tekla.Structures.Geometry3d.Point pointForCalculationsOrientation,
        int orientation, double partFlangeThickness, bool isPlateAlongY, Identifier identifier)
    {
        // The side number in the record and in its id comes from this field, so it is fixed at 3
        // before anything is exported.
        cutSide = 3;
        // These three points define the cut plane handed to SetPlane; the same points build the
        // plane that is intersected with the box below.
        setPlane.AddPoints(new Tekla.Structures.Geometry3d.Point[]
        {
            intersectionPoint1,
            intersectionPoint2,
            intersectionPoint3
        });
        // Each Begin is matched by one of the two End calls at the bottom of the method. An early
        // return ends both planes before leaving.
        CoordinateSystem beamCoordinateSystem = currentPart.GetCoordinateSystem();
        setPlane.Begin(beamCoordinateSystem);

        // The second frame's origin sits at the raw solid's smallest X on the beam axis. X stays
        // along the beam, and isPlateAlongY makes the second axis Z when true and Y when false.
        Tekla.Structures.Geometry3d.Point localOrigin = new Tekla.Structures.Geometry3d.Point(
            currentPart.GetSolid(Solid.SolidCreationTypeEnum.RAW).MinimumPoint.X, 0, 0);
        if (isPlateAlongY)
        {
            setPlane.Begin(new CoordinateSystem(localOrigin,
                new Vector(100, 0, 0), new Vector(0, 0, 100)));
        }
        else
        {
            setPlane.Begin(new CoordinateSystem(localOrigin,
                new Vector(100, 0, 0), new Vector(0, 100, 0)));
        }

        // The raw solid's extreme points bound the box: P1 holds the largest X, Y and Z, P2 the
        // smallest, and every plane below passes through one of them.
        Solid beamSolid = currentPart.GetSolid(Solid.SolidCreationTypeEnum.RAW);

        Tekla.Structures.Geometry3d.Point P1 = beamSolid.MaximumPoint; // верхняя передняя
        Tekla.Structures.Geometry3d.Point P2 = beamSolid.MinimumPoint; // нижняя задняя

        // The four corners of the cut outline; if any is still null after the block below, the
        // method ends with no output.
        Tekla.Structures.Geometry3d.Point pf = null;
        Tekla.Structures.Geometry3d.Point qe = null;
        Tekla.Structures.Geometry3d.Point hg = null;
        Tekla.Structures.Geometry3d.Point nm = null;

        // Both planes span X and Z, so they are the box faces Y = P1.Y and Y = P2.Y.
        GeometricPlane PlaneZYwithP1 = new GeometricPlane(P1, new Vector(100, 0, 0),
            new Vector(0, 0, 100));
        GeometricPlane PlaneZYwithP2 = new GeometricPlane(P2, new Vector(100, 0, 0),
            new Vector(0, 0, 100));

        // line11 and line22 are where the cut plane meets those two faces; when the cut plane is
        // parallel to them no line is returned, and no corners are computed.
        Line line11 = Intersection.PlaneToPlane(new GeometricPlane(
                intersectionPoint1, new Vector(intersectionPoint2 - intersectionPoint1),
                new Vector(intersectionPoint3 - intersectionPoint1)),
            PlaneZYwithP1);
        Line line22 = Intersection.PlaneToPlane(new GeometricPlane(
                intersectionPoint1, new Vector(intersectionPoint2 - intersectionPoint1),
                new Vector(intersectionPoint3 - intersectionPoint1)),
            PlaneZYwithP2);

        if (line11 != null && line22 != null)
        {
            // Any exception inside, such as reading a coordinate of a corner that is still null,
            // is swallowed, and the null test after the block then stops the export.
            try
            {
                // PlaneXY* are the top and bottom faces Z = P1.Z and Z = P2.Z. PlaneXZwithP1
                // passes through P2 and PlaneXZwithP2 through P1, so they are the end faces X =
                // P2.X and X = P1.X.
                GeometricPlane PlaneXYwithP1 = new GeometricPlane(P1, new Vector(100, 0, 0),
                    new Vector(0, 100, 0));
                GeometricPlane PlaneXYwithP2 = new GeometricPlane(P2, new Vector(100, 0, 0),
                    new Vector(0, 100, 0));
                GeometricPlane PlaneXZwithP1 = new GeometricPlane(P2, new Vector(0, 0, 100),
                    new Vector(0, 100, 0));
                GeometricPlane PlaneXZwithP2 = new GeometricPlane(P1, new Vector(0, 0, 100),
                    new Vector(0, 100, 0));

                // First try: pf and nm are where the lines cross the top face, qe and hg where
                // they cross the bottom face. This gives the ring pf, qe on face Y = P1.Y and hg,
                // nm on face Y = P2.Y.
                pf = Intersection.LineToPlane(
                    line11,
                    PlaneXYwithP1);

                qe = Intersection.LineToPlane(
                    line11,
                    PlaneXYwithP2);

                hg = Intersection.LineToPlane(
                    line22,
                    PlaneXYwithP2);

                nm = Intersection.LineToPlane(
                    line22,
                    PlaneXYwithP1);

                // A line parallel to the top and bottom faces gives null, so that corner is taken
                // from an end face instead: pf and nm use X = P2.X, qe and hg use X = P1.X.
                if (pf == null)
                {
                    pf = Intersection.LineToPlane(
                        line11,
                        PlaneXZwithP1);
                }

                if (qe == null)
                {
                    qe = Intersection.LineToPlane(
                        line11,
                        PlaneXZwithP2);
                }

                if (hg == null)
                {
                    hg = Intersection.LineToPlane(
                        line22,
                        PlaneXZwithP2);
                }

                if (nm == null)
                {
                    nm = Intersection.LineToPlane(
                        line22,
                        PlaneXZwithP1);
                }


                // Each flag is true when both corners it reads lie past the same bound: X below 0
                // or above P1.X, or Z below P2.Z or above P1.Z. The lower X bound tested is 0,
                // while the upper one is P1.X.
                bool isQeDotLessXDotOne = Compare.LT(nm.X, 0) &&
                                          Compare.LT(pf.X, 0);
                bool isQeBigXOne = Compare.GT(nm.X, P1.X) &&
                                   Compare.GT(pf.X, P1.X);
                bool isPfLessXOne = Compare.LT(nm.X, 0) &&
                                    Compare.LT(hg.X, 0);
                bool isPfBigXOne = Compare.GT(nm.X, P1.X) &&
                                   Compare.GT(hg.X, P1.X);

                bool isQeLessZOne = Compare.LT(nm.Z, P2.Z) &&
                                    Compare.LT(hg.Z, P2.Z);
                bool isPfBigZOne = Compare.GT(nm.Z, P1.Z) &&
                                   Compare.GT(hg.Z, P1.Z);
                bool isQeFierceLessZ = Compare.LT(qe.Z, P2.Z) &&
                                       Compare.LT(pf.Z, P2.Z);
                bool isPfFierceBigZ = Compare.GT(qe.Z, P1.Z) &&
                                      Compare.GT(pf.Z, P1.Z);

                bool isHgLessFierceX = Compare.LT(pf.X, 0) &&
                                       Compare.LT(qe.X, 0);
                bool isPfBigFierceX = Compare.GT(pf.X, P1.X) &&
                                      Compare.GT(qe.X, P1.X);

                // Corners past a bound are moved back onto the box, and only the first true flag
                // in each chain applies. For example, pf.X = -20 and nm.X = -5 set
                // isQeDotLessXDotOne, so pf is recomputed on line11 at the end face X = P2.X.
                if (isQeDotLessXDotOne)
                {
                    pf = Intersection.LineToPlane(line11, PlaneXZwithP1);
                }
                else if (isQeBigXOne)
                {
                    pf = Intersection.LineToPlane(line11, PlaneXZwithP2);
                }
                else if (isPfFierceBigZ)
                {
                    pf = Intersection.LineToPlane(new Line(pf, nm), PlaneXYwithP1);
                }
                else if (isQeFierceLessZ)
                {
                    pf = Intersection.LineToPlane(new Line(pf, nm), PlaneXYwithP2);
                }
                else if (isPfBigFierceX)
                {
                    pf = Intersection.LineToPlane(new Line(pf, nm), PlaneXZwithP2);
                }
                else if (isHgLessFierceX)
                {
                    pf = Intersection.LineToPlane(new Line(pf, nm), PlaneXZwithP1);
                }

                // qe reads only the flags on the pf–qe pair and moves along the qe–hg edge; pf has
                // already been moved by this point.
                if (isPfFierceBigZ)
                {
                    qe = Intersection.LineToPlane(new Line(qe, hg), PlaneXYwithP1);
                }
                else if (isQeFierceLessZ)
                {
                    qe = Intersection.LineToPlane(new Line(qe, hg), PlaneXYwithP2);
                }
                else if (isPfBigFierceX)
                {
                    qe = Intersection.LineToPlane(new Line(qe, hg), PlaneXZwithP2);
                }
                else if (isHgLessFierceX)
                {
                    qe = Intersection.LineToPlane(new Line(qe, hg), PlaneXZwithP1);
                }

                // hg uses the flags on the nm–hg pair and the qe value just set, so this step must
                // follow the qe step.
                if (isPfBigZOne)
                {
                    hg = Intersection.LineToPlane(new Line(qe, hg), PlaneXYwithP1);
                }
                else if (isQeLessZOne)
                {
                    hg = Intersection.LineToPlane(new Line(qe, hg), PlaneXYwithP2);
                }
                else if (isPfLessXOne)
                {
                    hg = Intersection.LineToPlane(new Line(qe, hg), PlaneXZwithP1);
                }
                else if (isPfBigXOne)
                {
                    hg = Intersection.LineToPlane(new Line(qe, hg), PlaneXZwithP2);
                }

                // nm is moved last, along the edge from the already updated pf. Each line built
                // from two corners uses the values moved before it, so reordering these chains
                // changes the result.
                if (isQeDotLessXDotOne)
                {
                    nm = Intersection.LineToPlane(line22, PlaneXZwithP1);
                }
                else if (isQeBigXOne)
                {
                    nm = Intersection.LineToPlane(line22, PlaneXZwithP2);
                }
                else if (isPfBigZOne)
                {
                    nm = Intersection.LineToPlane(new Line(pf, nm), PlaneXYwithP1);
                }
                else if (isQeLessZOne)
                {
                    nm = Intersection.LineToPlane(new Line(pf, nm), PlaneXYwithP2);
                }
                else if (isPfLessXOne)
                {
                    nm = Intersection.LineToPlane(new Line(pf, nm), PlaneXZwithP1);
                }
                else if (isPfBigXOne)
                {
                    nm = Intersection.LineToPlane(new Line(pf, nm), PlaneXZwithP2);
                }
            }
            catch (Exception)
            {
            }
        }

        // Without four corners nothing is exported, but both Begin calls are still matched by End
        // before returning.
        if (pf == null || qe == null || hg == null || nm == null)
        {
            setPlane.End();
            setPlane.End();
            return;
        }

        // beamAngleX is the angle in degrees between global X and the pf→qe edge on face Y = P1.Y.
        // Inside the 1–179 range tested by IsInRange, that edge is not parallel to X and one
        // beveled endcut is written; near 0 or 180 the outline goes to BuildHipCut.
        double beamAngleX = DoubleExtensions.ToDegrees(new Vector(100, 0, 0)
            .GetAngleBetween(new Vector(qe - pf)));

        if (IsInRange(1, 179, beamAngleX, true, true))
        {
            // qe_pf runs from nm to pf, and with Z zeroed it is that edge projected onto XY, so
            // angleX is its plan angle from global X.
            Vector qe_pf = new Vector(pf - nm);
            // The bevel comes from the angle between global Z and the vector
            // Geo.GetNormalVectorInPlane returns for the hg→qe and hg→pf edges.
            Vector qe_pf_normal = Geo.GetNormalVectorInPlane(new Vector(qe - hg), new Vector(pf - hg));


            qe_pf.Z = 0;
            // The reference corner is nm: x is its position along the beam, y and z its offsets
            // from the minimum corner P2. nm starts on face Y = P2.Y, so y is 0 unless the
            // clamping moved nm along the pf–nm edge.
            double x = nm.X;
            double y = Math.Abs(nm.Y - P2.Y);
            double z = Math.Abs(nm.Z - P2.Z);
            double angleX = DoubleExtensions.ToDegrees(new Vector(100, 0, 0).GetAngleBetween(qe_pf)); //угол между Xglobal и Xlocal

            double angleZ = DoubleExtensions.ToDegrees(new Vector(0, 0, 100).GetAngleBetween(qe_pf_normal));
            double orientationZ = 0;
            // Orientation 1 mirrors the plan angle (60 becomes 120) and marks the record with 1.
            // The bevel gets 90 added, or is subtracted from 90, depending on whether hg lies
            // before or after nm in X, with the test reversed for other orientations. Example:
            // angleZ = 30 with hg.X < nm.X gives 120 for orientation 1 and 60 otherwise.
            if (orientation == 1)
            {
                angleX = 180 - angleX;
                orientationZ = 1;
                if (Compare.LT(hg.X, nm.X))
                {
                    angleZ = angleZ + 90;
                }
                else
                {
                    angleZ = 90 - angleZ;
                }
            }
            else
            {
                if (Compare.GT(hg.X, nm.X))
                {
                    angleZ = angleZ + 90;
                }
                else
                {
                    angleZ = 90 - angleZ;
                }
            }

            // The id joins orientation, cutSide and the running processingIndex, so each record
            // written gets a distinct name.
            string id = orientation.ToString() + ResourceBootstrap.LookupString(27248) + cutSide.ToString();
            processingWriter.AddProcessing(new Processing(
                id + ResourceBootstrap.LookupString(26741) + processingIndex.ToString(),
                ExportConstants.SC1ProcessingsTypes.SpecialBeveledEndcut,
                cutSide,
                processingIndex,
                new ProcessingParameter[]
                {
                    new ProcessingParameter(ExportConstants.SC1ParametersTypes.LengthMeasure, x),
                    new ProcessingParameter(ExportConstants.SC1ParametersTypes.CrossMeasure1, y),
                    new ProcessingParameter(ExportConstants.SC1ParametersTypes.CrossMeasure2, z),
                    new ProcessingParameter(ExportConstants.SC1ParametersTypes.Angle, angleX),
                    new ProcessingParameter(ExportConstants.SC1ParametersTypes.Bevel, angleZ),
                    new ProcessingParameter(ExportConstants.SC1ParametersTypes.Orientation, orientationZ)
                }));

            // Advanced only after a write, so the next record from this method or from AddCutAtX
            // gets the following number.
            processingIndex++;
            AddLogEntry(new ReportLine(identifier.ID.ToString(),
                mainForm.Localization.GetText(ResourceBootstrap.LookupString(27254)),
                ExportConstants.eventType.INFO), false);

            // Only beveled cuts written here raise completedCount; the hip-cut branch does not
            // change it in this method.
            completedCount++;
        }
        else
        {
            // The polygon holds the corners in ring order pf, qe, hg, nm, so pf and hg are
            // opposite corners. OrderValues splits each of their coordinate pairs into the two
            // outputs that form the _LTpoint and _BRpoint corners.
            List<Tekla.Structures.Model.Polygon> polyPlateList = new List<Tekla.Structures.Model.Polygon>();
            Tekla.Structures.Model.Polygon platePolygon = new Tekla.Structures.Model.Polygon();

            platePolygon.Points.Add(pf);
            platePolygon.Points.Add(qe);
            platePolygon.Points.Add(hg);
            platePolygon.Points.Add(nm);
            polyPlateList.Add(platePolygon);
            OrderValues(pf.X, hg.X, out double x1, out double x2);
            OrderValues(pf.Y, hg.Y, out double y1, out double y2);
            OrderValues(pf.Z, hg.Z, out double z1, out double z2);


            Tekla.Structures.Geometry3d.Point _LTpoint = new Tekla.Structures.Geometry3d.Point(x1, y1,
                z1);
            Tekla.Structures.Geometry3d.Point _BRpoint = new Tekla.Structures.Geometry3d.Point(x2, y2,
                z2);

            // The outline is drawn with pelnovel.UI.DrawLine, edge by edge around the same ring.
            pelnovel.UI.DrawLine(pf, qe);
            pelnovel.UI.DrawLine(hg, qe);
            pelnovel.UI.DrawLine(nm, hg);
            pelnovel.UI.DrawLine(nm, pf);

            // This solid comes from the default GetSolid call, not RAW; its extremes go to
            // BuildHipCut alongside the raw P1 and P2.
            Solid platesSolid = currentPart.GetSolid();

            AddLogEntry(new ReportLine(identifier.ID.ToString(),
                mainForm.Localization.GetText(ResourceBootstrap.LookupString(27148)),
                ExportConstants.eventType.INFO), false);

            BuildHipCut(platesSolid, polyPlateList, setPlane, _BRpoint, _LTpoint, P1, P2,
                new Tekla.Structures.Geometry3d.Point(platesSolid.MaximumPoint),
                new Tekla.Structures.Geometry3d.Point(platesSolid.MinimumPoint),
                identifier);
        }

        // Whichever branch ran, cutSide is set back to 3 and both Begin calls are ended.
        cutSide = 3;
        setPlane.End();
        setPlane.End();
    }

    /// <summary>
    /// Averages each coordinate into a new point, so (0, 0, 0) and (10, 4, 2) give (5, 2, 1);
    /// neither input is changed.
    /// </summary>
    private Tekla.Structures.Geometry3d.Point MidPoint(
        Tekla.Structures.Geometry3d.Point pointProcessedPart,
        Tekla.Structures.Geometry3d.Point pointCollapsingPart)
    {
        Tekla.Structures.Geometry3d.Point result = new Tekla.Structures.Geometry3d.Point();
        result.X = (pointProcessedPart.X + pointCollapsingPart.X) / 2;
        result.Y = (pointProcessedPart.Y + pointCollapsingPart.Y) / 2;
        result.Z = (pointProcessedPart.Z + pointCollapsingPart.Z) / 2;
        return result;
    }

    /// <summary>
    /// Returns one segment per vertex, the last wrapping back to the first through the modulo: four
    /// points give 0–1, 1–2, 2–3 and 3–0. An empty polygon gives an empty list, one point gives a
    /// segment from that point to itself, and entries that are not Points become null through the
    /// as casts.
    /// </summary>
    private List<LineSegment> GetPolygonSegments(Tekla.Structures.Model.Polygon polygon)
    {
        List<LineSegment> polyLines = new List<LineSegment>();
        for (int i = 0; i < polygon.Points.Count; i++)
        {
            polyLines.Add(new LineSegment(polygon.Points[i] as Tekla.Structures.Geometry3d.Point,
                polygon.Points[(i + 1) % polygon.Points.Count] as Tekla.Structures.Geometry3d.Point));
        }

        return polyLines;
    }

    /// <summary>
    /// Writes into the object outPoint already refers to instead of replacing it, so outPoint must
    /// not be null, and every other holder of that object sees the new coordinates.
    /// </summary>
    private void CopyPoint(Tekla.Structures.Geometry3d.Point minPoint, ref Tekla.Structures.Geometry3d.Point outPoint)
    {
        outPoint.X = minPoint.X;
        outPoint.Y = minPoint.Y;
        outPoint.Z = minPoint.Z;
    }


    /// <summary>
    /// sawL decides whether to cut and saw decides where. The record is a square end cut on side 3
    /// with angle and bevel 90 and both cross measures 0, and processingIndex advances only when
    /// one is written.
    /// </summary>
    private void AddCutAtX(double saw, double sawL, int id, Solid solid, double orientation)
    {
        string _id = id.ToString() + ResourceBootstrap.LookupString(27192);

        // The three points all have X = sawL, so this intersects the solid with the cross-section
        // plane at that length; an empty or null result writes nothing.
        ArrayList sections =
            solid.Intersect(new Tekla.Structures.Geometry3d.Point(sawL, 0, 0),
                new Tekla.Structures.Geometry3d.Point(sawL, 0, 10), new Tekla.Structures.Geometry3d.Point(sawL, 10, 0));

        if (sections != null && sections.Count > 0)
        {
            // The cut is written only when IsInRange does not report saw as lying within the
            // solid's X extent.
            if (IsInRange(solid.MinimumPoint.X, solid.MaximumPoint.X, saw, false, false) == false)
            {
                processingWriter.AddProcessing(new Processing(
                    _id + ResourceBootstrap.LookupString(26741) + processingIndex.ToString(),
                    ExportConstants.SC1ProcessingsTypes.SpecialBeveledEndcut,
                    3,
                    processingIndex,
                    new ProcessingParameter[]
                    {
                        new ProcessingParameter(ExportConstants.SC1ParametersTypes.LengthMeasure, saw),
                        new ProcessingParameter(ExportConstants.SC1ParametersTypes.CrossMeasure1, 0.0),
                        new ProcessingParameter(ExportConstants.SC1ParametersTypes.CrossMeasure2, 0.0),
                        new ProcessingParameter(ExportConstants.SC1ParametersTypes.Angle, 90.0),
                        new ProcessingParameter(ExportConstants.SC1ParametersTypes.Bevel, 90.0),
                        new ProcessingParameter(ExportConstants.SC1ParametersTypes.Orientation, orientation)
                    }));

                processingIndex++;
            }
        }
    }

    /// <summary>
    /// Prefixes a single character string
    /// </summary>
    /// <param name="listItem"></param>
    /// <returns></returns>
    private static string PadSingleChar(string listItem)
    {
        // A one-character item gets the looked-up prefix in front; longer and empty items come
        // back unchanged, and a null item throws on Length.
        string formedString = "";
        if (listItem.Length == 1)
        {
            formedString += ResourceBootstrap.LookupString(26083);
        }

        formedString += listItem;

        return formedString;
    }

    /// <summary>
    /// Tracks the two highest points by Z: maxLocalP2 holds the highest, maxLocalP1 the runner-up,
    /// both starting as sentinels at Z = double.MinValue with index -1. The result is the index of
    /// whichever of the two has the smaller Y, or the highest one on a tie.
    /// </summary>
    private int FindLowestPointIndex(System.Collections.ArrayList addedPointsLocal)
    {
        Tekla.Structures.Geometry3d.Point maxLocalP1 = new Tekla.Structures.Geometry3d.Point(0, 0, double.MinValue);
        Tekla.Structures.Geometry3d.Point maxLocalP2 = new Tekla.Structures.Geometry3d.Point(0, 0, double.MinValue);
        ArrayList points = new ArrayList();
        int addedPointsMaximumIndex = -1;
        int maxLocalP1Index = -1;
        int indMaxLocalP2 = -1;

        // Accepts a flat list of Points or a list whose first item is itself a list of Points.
        // Anything else leaves points empty, both sentinels stay equal, and -1 is returned.
        if (addedPointsLocal != null && addedPointsLocal.Count > 0)
        {
            if (addedPointsLocal[0] is Tekla.Structures.Geometry3d.Point)
                points.AddRange(addedPointsLocal);
            else if (addedPointsLocal[0] is ArrayList)
                points.AddRange((ArrayList)addedPointsLocal[0]);
        }

        if (points != null && points.Count > 0)
        {
            for (int i = 0; i < points.Count; i++)
            {
                Tekla.Structures.Geometry3d.Point point = points[i] as Tekla.Structures.Geometry3d.Point;

                // Example: Z values 5, 9, 7 with Y 1, 2, 3. Index 0 becomes highest, index 1
                // pushes it to runner-up, and index 2 beats 5 but not 9 and replaces the
                // runner-up. Y 3 is not less than 2, so index 1 is returned. With a single point
                // the runner-up stays the sentinel at Y 0, so -1 comes back whenever that point's
                // Y is above 0.
                if (Compare.GT(point.Z, maxLocalP1.Z))
                {
                    if (Compare.GT(point.Z, maxLocalP2.Z))
                    {
                        maxLocalP1 = maxLocalP2;

                        maxLocalP1Index = indMaxLocalP2;

                        maxLocalP2 = point;

                        indMaxLocalP2 = i;
                    }
                    else
                    {
                        maxLocalP1 = point;

                        maxLocalP1Index = i;
                    }
                }
            }
        }

        if (Compare.LT(maxLocalP1.Y, maxLocalP2.Y) == true)
        {
            addedPointsMaximumIndex = maxLocalP1Index;
        }
        else
        {
            addedPointsMaximumIndex = indMaxLocalP2;
        }


        return addedPointsMaximumIndex;
    }


    /// <summary>
    /// Sort 2D array. Right plates for plain exits
    /// </summary>
    /// <param name="arrayList"></param>
    /// <param name="firstPointIndex"></param>
    /// <returns></returns>
    private ArrayList RotateNestedQuad(ArrayList arrayList, int firstPointIndex)
    {
        // Only the first item of arrayList is reordered, and it must be a list of exactly four
        // points. A null or empty arrayList or another count returns null, a first item that is
        // not an ArrayList throws, and firstPointIndex must be 0 to 3.
        ArrayList sortedPoints = null;

        if (arrayList != null)
        {
            if (arrayList.Count > 0)
            {
                if ((arrayList[0] as ArrayList).Count == 4)
                {
                    sortedPoints = new ArrayList();

                    // If the edge from the start point to the next changes less in Y than in Z,
                    // the ring is rotated forward; otherwise it is walked backward from the start.
                    // With firstPointIndex 1, forward gives 1, 2, 3, 0 and backward gives 1, 0, 3,
                    // 2.
                    if (Compare.LT(Math.Abs(((arrayList[0] as ArrayList)[(firstPointIndex + 1) % (arrayList[0] as ArrayList).Count] as Tekla.Structures.Geometry3d.Point).Y -
                                    ((arrayList[0] as ArrayList)[firstPointIndex] as Tekla.Structures.Geometry3d.Point).Y),
                        Math.Abs(((arrayList[0] as ArrayList)[(firstPointIndex + 1) % (arrayList[0] as ArrayList).Count] as Tekla.Structures.Geometry3d.Point).Z -
                                 ((arrayList[0] as ArrayList)[firstPointIndex] as Tekla.Structures.Geometry3d.Point).Z)))
                    {
                        sortedPoints.AddRange(
                            ((arrayList[0] as ArrayList)).GetRange(
                                firstPointIndex,
                                (arrayList[0] as ArrayList).Count - firstPointIndex));
                        sortedPoints.AddRange(
                            ((arrayList[0] as ArrayList)).GetRange(0, firstPointIndex));
                    }
                    else
                    {
                        for (int i = firstPointIndex; i >= 0; i--)
                        {
                            sortedPoints.Add((arrayList[0] as ArrayList)[i]);
                        }

                        for (int i = (arrayList[0] as ArrayList).Count - 1; i > firstPointIndex; i--)
                        {
                            sortedPoints.Add((arrayList[0] as ArrayList)[i]);
                        }
                    }
                }
            }
        }

        return sortedPoints;
    }

    /// <summary>
    /// Sort array of four points starting at the given index
    /// </summary>
    /// <param name="arrayList"></param>
    /// <param name="firstPointIndex"></param>
    /// <returns></returns>
    private ArrayList RotateQuad(ArrayList arrayList, int firstPointIndex)
    {
        // Same reordering as RotateNestedQuad but on a flat list; a null list, or any count but
        // four, returns null.
        ArrayList sortedPoints = null;

        if (arrayList != null)
        {
            if (arrayList.Count == 4)
            {
                sortedPoints = new ArrayList();

                // isAlongY is true when the edge to the next point changes less in Y than in Z,
                // and then the ring direction is kept. Both branches start at firstPointIndex and
                // return the same four items.
                bool isAlongY = Compare.LT(
                    Math.Abs((arrayList[(firstPointIndex + 1) % arrayList.Count] as Tekla.Structures.Geometry3d.Point).Y -
                             (arrayList[firstPointIndex] as Tekla.Structures.Geometry3d.Point).Y),
                    Math.Abs((arrayList[(firstPointIndex + 1) % arrayList.Count] as Tekla.Structures.Geometry3d.Point).Z -
                             (arrayList[firstPointIndex] as Tekla.Structures.Geometry3d.Point).Z));

                if (isAlongY)
                {
                    sortedPoints.AddRange(
                        arrayList.GetRange(firstPointIndex, arrayList.Count - firstPointIndex));
                    sortedPoints.AddRange(
                        arrayList.GetRange(0, firstPointIndex));
                }
                else
                {
                    for (int i = firstPointIndex; i >= 0; i--)
                    {
                        sortedPoints.Add(arrayList[i]);
                    }

                    for (int i = arrayList.Count - 1; i > firstPointIndex; i--)
                    {
                        sortedPoints.Add(arrayList[i]);
                    }
                }
            }
        }

        return sortedPoints;
    }

    /// <summary>
    /// Splits the names, collects the new ones and reports the ones already known
    /// </summary>
    /// <param name="names"></param>
    /// <param name="extraName"></param>
    /// <returns></returns>
    private List<string> ParseNames(string names, string extraName)
    {
        // Names are split on single spaces and compared in upper case, and items equal to DEF_STR
        // are dropped. A name already in AllCutKeys or ignoredNames is not returned; instead a
        // localized message naming it is queued in queuedNames.
        List<string> parsedNames = new List<string>();
        string[] splitNames = names.Split(' ');
        foreach (string name in splitNames)
        {
            if (name != pelnovel.Constants.DEF_STR)
            {
                if (!AllCutKeys.Contains(name.ToUpper()) && !ignoredNames.Contains(name.ToUpper()))
                {
                    parsedNames.Add(name.ToUpper());
                }
                else
                {
                    string message = mainForm.Localization.GetText(ResourceBootstrap.LookupString(27329)) +
                                     ResourceBootstrap.LookupString(25837) + name;
                    queuedNames.Add(message);
                }
            }
        }

        // extraName is appended as given, with no upper-casing or check. Every returned name goes
        // into ignoredNames, so a later call reports it as known. Repeats within one call both
        // pass, because ignoredNames changes only here: "ab AB" yields AB twice.
        parsedNames.Add(extraName);
        ignoredNames.AddRange(parsedNames);
        return parsedNames;
    }

    private void ApplyDefaults()
    {
        // Only values still holding the DEF or DEF_STR marker are replaced; the export path
        // default is built from the working directory at the time of this call.
        SetIntIfDefault(ref Dialog.partFilter, 0);
        SetStringIfDefault(ref Dialog.exportPath, Directory.GetCurrentDirectory() + ResourceBootstrap.LookupString(27354));
    }

    /// <summary>
    /// The int and double versions test with Compare.EQ against DEF, and the string version with ==
    /// against DEF_STR. A match is overwritten through the ref argument, so the caller's field
    /// itself changes.
    /// </summary>
    private void SetIntIfDefault(ref int value, int defaultValue)
    {
        if (Compare.EQ(value, pelnovel.Constants.DEF))
        {
            value = defaultValue;
        }
    }

    private void SetDoubleIfDefault(ref double value, double defaultValue)
    {
        if (Compare.EQ(value, pelnovel.Constants.DEF))
        {
            value = defaultValue;
        }
    }

    private void SetStringIfDefault(ref string value, string defaultValue)
    {
        if (value == pelnovel.Constants.DEF_STR)
        {
            value = defaultValue;
        }
    }

    /// <summary>
    /// Each entry is stored in exportLog before the form refreshes its log text. showLog is passed
    /// through, and every call in this file passes false.
    /// </summary>
    private void AddLogEntry(ReportLine line, bool showLog = false)
    {
        exportLog.AddEntry(line);
        mainForm.AddLogFormText(showLog);
    }
}
