/*
 * Turns the four corner points held by a RoofPlateBuilder into sloped Tekla contour plates, one
 * per side, with an optional second ring above a clip height. ProcessPlates runs a fixed sequence:
 * validate and adjust the corners, build a ring of linked ContourEdge objects, compute projections
 * and outlines, and create plates. It then optionally fits the plates with cut planes, finalizes
 * them, adds hang-overs and merges lower and upper plates. The field clipHeight is written by
 * CreatePlates and read by CreateUpperEdge, so the lower plates must be made first. Geometry work
 * is bracketed by SetPlane Begin and End calls on registered points, and angles and cut planes are
 * computed inside those brackets.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Tekla.Structures.Plugins;
using Tekla.Structures.Geometry3d;
using Tekla.Structures;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Catalogs;
using Tekla.Structures.Datatype;

using pelnovel;
using Model = Tekla.Structures.Model.Model;

/// <summary>
/// Writes back into the shared builder as it works: Points is changed in place, the angle fields
/// for edges 2 and 4 may be swapped, and IsEnabled and Tolerance are set during a run.
/// </summary>
class PlateBuilder
{
    /// <summary>
    /// Half-length of the line through a roof corner in ComputeProjections: the corner is pushed
    /// this far forward and backward along the plane-intersection direction, giving candidate
    /// projection points 50000 units away.
    /// </summary>
    private const double MaxLineLength = 50000.0;

    /// <summary>
    /// Source of all inputs and settings; ProcessPlates reads Points from it and edits that list
    /// and its entries in place.
    /// </summary>
    private RoofPlateBuilder builder;

    // Absolute clip level last used by CreatePlates for the lower plates.
    private double clipHeight;

    /// <summary>
    /// Keeps only the reference; nothing is computed until ProcessPlates runs.
    /// </summary>
    public PlateBuilder(RoofPlateBuilder roofBuilder)
    {
        builder = roofBuilder;
    }

    /// <summary>
    /// Returns false only when IsInvalidInput rejects the corners; no later step checks a result,
    /// so true does not mean any plate was inserted.
    /// </summary>
    public bool ProcessPlates()
    {
        // Rejection happens before any point is changed, so a false return leaves builder.Points
        // untouched.
        if (IsInvalidInput(builder.Points))
        {
            return false;
        }

        List<ContourEdge> lowerEdges = new List<ContourEdge>();
        List<ContourEdge> upperEdges = new List<ContourEdge>();

        List<Point> points = builder.Points;
        Model model = builder.Model;

        double[] offsets = new double[] {
            builder.OffsetE1,
            builder.OffsetE2,
            builder.OffsetE3,
            builder.OffsetE4,
        };

        // points is the same list object as builder.Points, so whatever OffsetSides changes in it
        // is what every later step reads through builder.Points.
        GeometryHelper.OffsetSides(points, model, offsets);

        // Raising happens after the side offsets and only when the above-distance mode is on and
        // the distance is nonzero; for example an AboveDistance of 200 adds 200 to the Z of all
        // four corners.
        if (builder.IsAboveDistanceType)
        {
            if (Compare.NE(builder.AboveDistance, 0.0))
            {
                foreach (Point point in builder.Points)
                    point.Z += builder.AboveDistance;
            }
        }

        // IsEnabled keeps the winding result and is read again by the hang-over methods to decide
        // which of edge Ids 2 and 4 gets which setting.
        builder.IsEnabled = GeometryHelper.IsCounterClockwise(builder.Points);
        if (builder.IsEnabled)
        {
            // Copies are swapped, so order A,B,C,D becomes B,A,D,C, which walks the same
            // quadrilateral in reverse. Sides 1 and 3 keep their places reversed, while the old
            // side 4 (D to A) becomes side 2 and the old side 2 (B to C) becomes side 4, which is
            // why the angles for edges 2 and 4 of both levels are swapped too.
            Point first = new Point(builder.Points[0]), second = new Point(builder.Points[1]), third = new Point(builder.Points[2]), fourth = new Point(builder.Points[3]);

            Compare.Swap(ref first, ref second);
            Compare.Swap(ref third, ref fourth);

            builder.Points[0] = first;
            builder.Points[1] = second;
            builder.Points[2] = third;
            builder.Points[3] = fourth;
            Compare.Swap(ref builder.AngleEdge12, ref builder.AngleEdge14);
            Compare.Swap(ref builder.AngleEdge22, ref builder.AngleEdge24);
        }

        // Each lower edge runs from one corner to the next and the fourth closes back to corner 0;
        // the list order is what every neighbour walk below relies on.
        lowerEdges.Add(new ContourEdge(builder.Points[0], builder.Points[1], builder.AngleEdge11, builder.Model));
        lowerEdges.Add(new ContourEdge(builder.Points[1], builder.Points[2], builder.AngleEdge12, builder.Model));
        lowerEdges.Add(new ContourEdge(builder.Points[2], builder.Points[3], builder.AngleEdge13, builder.Model));
        lowerEdges.Add(new ContourEdge(builder.Points[3], builder.Points[0], builder.AngleEdge14, builder.Model));

        // Links the ring both ways: UpperNeighbor points to the following edge and LowerNeighbor
        // to the previous one, with index 3 wrapping to 0.
        for (int i = 0; i < lowerEdges.Count; i++)
        {
            int next = i + 1;
            if (next >= lowerEdges.Count)
                next = 0;

            lowerEdges[i].UpperNeighbor = lowerEdges[next];
            lowerEdges[next].LowerNeighbor = lowerEdges[i];

            // If, seen in plan, edge i's end lies on the segment from its start to the following
            // edge's end, the two sides run straight on: edge i is stretched to that far end and
            // the following edge is marked empty, so later steps skip it.
            if (Geo.IsPointInLineSegment2D(lowerEdges[i].StartPoint, lowerEdges[next].EndPoint, lowerEdges[i].EndPoint))
            {
                Geo.CopyPointPosition(lowerEdges[i].EndPoint, lowerEdges[next].EndPoint);
                lowerEdges[next].IsEmpty = true;
            }
        }

        // Fills the projection points and outlines that CreatePlates needs, so it must run before
        // plates are created.
        ComputeProjections(lowerEdges);

        // Lower plates are clipped at Level1MaxHeight above the first corner when that value is
        // positive, which also sets clipHeight for CreateUpperEdge.
        CreatePlates(lowerEdges, builder.Level1MaxHeight, builder.PlatePrefix1, builder.PlateStartNumber1);
        // The upper ring exists only when a clip height was given; otherwise upperEdges stays
        // empty. If CreatePlates took its flat-edge branch, clipHeight keeps its earlier value.
        if (Compare.GT(builder.Level1MaxHeight, 0.0))
        {
            // Each upper edge is cut from its lower edge's outline at clipHeight and gets the
            // second-level angle; CreateUpperEdge also makes it that lower edge's LeftNeighbor.
            ContourEdge edge1 = CreateUpperEdge(lowerEdges[0], builder.AngleEdge21),
                edge2 = CreateUpperEdge(lowerEdges[1], builder.AngleEdge22),
                edge3 = CreateUpperEdge(lowerEdges[2], builder.AngleEdge23),
                edge4 = CreateUpperEdge(lowerEdges[3], builder.AngleEdge24);

            upperEdges.Add(edge1);
            upperEdges.Add(edge2);
            upperEdges.Add(edge3);
            upperEdges.Add(edge4);

            // Where two consecutive upper edges both have points, the first one's end is set to a
            // copy of the next one's start so the ring closes at the shared corner; links are made
            // the same way as for the lower ring.
            for (int i = 0; i < upperEdges.Count; i++)
            {
                int next = i + 1;
                if (next >= upperEdges.Count)
                    next = 0;

                if (!upperEdges[i].IsEmpty && !upperEdges[next].IsEmpty)
                    upperEdges[i].EndPoint = new Point(upperEdges[next].StartPoint);

                upperEdges[i].UpperNeighbor = upperEdges[next];
                upperEdges[next].LowerNeighbor = upperEdges[i];
            }

            // Projections and plates are made only if some upper edge has points. A maxHeight of
            // -1 skips clipping, and the upper plates reuse the first-level prefix and start
            // number.
            if (!edge1.IsEmpty || !edge2.IsEmpty || !edge3.IsEmpty || !edge4.IsEmpty)
            {
                ComputeProjections(upperEdges);
                CreatePlates(upperEdges, -1.0, builder.PlatePrefix1, builder.PlateStartNumber1);
            }
        }

        // Order matters: fitting records cuts, FinalizePlates applies and deletes the active ones
        // and removes inverted plates, hang-overs then reshape only the lower contours, and
        // merging still walks the recorded Cuts lists.
        FitAllPlates(lowerEdges, upperEdges);

        FinalizePlates(lowerEdges);
        FinalizePlates(upperEdges);

        ApplyHangOver(lowerEdges);

        // upperEdges is non-empty only when Level1MaxHeight was positive, so merging needs both
        // that and the JoinPlates option.
        if (builder.JoinPlates && upperEdges.Count > 0)
        {
            MergePlates(lowerEdges, upperEdges);
        }

        return true;
    }

    /// <summary>
    /// Type 0 means no hang-over. The IsSplit check on the first edge skips the flat case, where
    /// CreatePlates marks every edge split and makes a single plate.
    /// </summary>
    private void ApplyHangOver(List<ContourEdge> edges)
    {
        if (builder.HangOverType == 0 || edges[0].IsSplit)
            return;

        // Types other than 1, 2 or 3 change nothing.
        foreach (ContourEdge edge in edges)
        {
            if (builder.HangOverType == 1)
            {
                ApplyHangOverType1(edge);
            }
            else if (builder.HangOverType == 2)
            {
                ApplyHangOverType2(edge);
            }
            else if (builder.HangOverType == 3)
            {
                ApplyHangOverType3(edge);
            }
        }
    }

    /// <summary>
    /// Extends or replaces both ends of one plate's contour using a single hang-over chosen by edge
    /// Id. The Id 2 and Id 4 branches trade their settings with IsEnabled, matching the swap of
    /// sides 2 and 4 in ProcessPlates, and a per-corner type of 0 realigns a new end point in a
    /// local frame.
    /// </summary>
    private void ApplyHangOverType1(ContourEdge edge)
    {
        if (edge.Plate == null)
            return;

        double hangOver = 0;
        int endType = 0;
        int startType = 0;

        if (edge.Id == 1)
        {
            hangOver = builder.HangOverA;
            endType = builder.HangOverType1;
            startType = builder.HangOverType2;

            // When IsEnabled is false the two corner types trade places; every branch below does
            // the same.
            if (!builder.IsEnabled)
                Compare.Swap(ref endType, ref startType);
        }
        else if (edge.Id == 4 && builder.IsEnabled || edge.Id == 2 && !builder.IsEnabled)
        {
            hangOver = builder.HangOverB;
            endType = builder.HangOverType2;
            startType = builder.HangOverType3;

            if (!builder.IsEnabled)
                Compare.Swap(ref endType, ref startType);
        }
        else if (edge.Id == 3)
        {
            hangOver = builder.HangOverC;
            endType = builder.HangOverType3;
            startType = builder.HangOverType4;

            if (!builder.IsEnabled)
                Compare.Swap(ref endType, ref startType);
        }
        else if (edge.Id == 2 && builder.IsEnabled || edge.Id == 4 && !builder.IsEnabled)
        {
            hangOver = builder.HangOverD;
            endType = builder.HangOverType4;
            startType = builder.HangOverType1;

            if (!builder.IsEnabled)
                Compare.Swap(ref endType, ref startType);
        }

        int last = edge.Plate.Contour.ContourPoints.Count - 1;

        Point first = edge.Plate.Contour.ContourPoints[0] as Point;
        Point second = edge.Plate.Contour.ContourPoints[1] as Point;

        Point beforeLast = edge.Plate.Contour.ContourPoints[last - 1] as Point;
        Point lastPoint = edge.Plate.Contour.ContourPoints[last] as Point;

        // AngleAt gives radians, as CutOpposite's conversion to degrees shows. Dividing by the
        // sine makes the move along a slanted side give the requested distance measured square to
        // the side from first to lastPoint: 300 at a 90 degree corner stays 300, at 30 degrees it
        // becomes 600.
        double startAngle = GeometryHelper.AngleAt(first, second, lastPoint);
        double endAngle = GeometryHelper.AngleAt(lastPoint, first, beforeLast);

        double startDistance = hangOver / Math.Sin(startAngle);
        double endDistance = hangOver / Math.Sin(endAngle);

        // Both new points get a fresh Chamfer, and the computed distances are passed to MovePoint
        // negated.
        ContourPoint newStart = new ContourPoint(MovePoint(first, second, -startDistance), new Chamfer());
        ContourPoint newEnd = new ContourPoint(MovePoint(lastPoint, beforeLast, -endDistance), new Chamfer());

        // With end type 0, newEnd is adjusted inside a frame at first whose axes run from
        // lastPoint toward first and toward beforeLast: its X there is set to lastPoint's before
        // End is called.
        if (endType == 0 && Compare.GE(hangOver, 0.0))
        {
            SetPlane endPlane = new SetPlane(builder.Model);
            endPlane.AddPoints(lastPoint, newEnd);
            endPlane.Begin(new Point(first), Geo.GetVectorLineSegment(lastPoint, first), Geo.GetVectorLineSegment(lastPoint, beforeLast));
            newEnd.X = lastPoint.X;
            endPlane.End();
        }

        // The start point gets the same treatment in a frame at first with axes toward lastPoint
        // and toward second.
        if (startType == 0 && Compare.GE(hangOver, 0.0))
        {
            SetPlane startPlane = new SetPlane(builder.Model);
            startPlane.AddPoints(first, newStart);
            startPlane.Begin(new Point(first), Geo.GetVectorLineSegment(first, lastPoint), Geo.GetVectorLineSegment(first, second));
            newStart.X = first.X;
            startPlane.End();
        }

        // A non-negative hang-over keeps the old end points and adds the new ones before and after
        // them, so the contour gains two points; a negative one replaces the old ends in place.
        if (Compare.GE(hangOver, 0.0))
        {
            edge.Plate.Contour.ContourPoints.Insert(0, newStart);
            edge.Plate.Contour.ContourPoints.Add(newEnd);
        }
        else
        {
            edge.Plate.Contour.ContourPoints[0] = newStart;
            edge.Plate.Contour.ContourPoints[last] = newEnd;
        }

        edge.Plate.Modify();
    }

    /// <summary>
    /// Moves the first and last contour points by hang-overs A and C chosen by Id, always replacing
    /// them, with no corner types and no dependence on IsEnabled. Id 1 uses A at both ends, Id 3
    /// uses C at both, Id 2 runs from A to C and Id 4 from C to A.
    /// </summary>
    private void ApplyHangOverType2(ContourEdge edge)
    {
        if (edge.Plate == null)
            return;

        double startHangOver = 0,
               endHangOver = 0;

        if (edge.Id == 1)
        {
            startHangOver = builder.HangOverA;
            endHangOver = builder.HangOverA;
        }
        else if (edge.Id == 2)
        {
            startHangOver = builder.HangOverA;
            endHangOver = builder.HangOverC;
        }
        else if (edge.Id == 3)
        {
            startHangOver = builder.HangOverC;
            endHangOver = builder.HangOverC;
        }
        else if (edge.Id == 4)
        {
            startHangOver = builder.HangOverC;
            endHangOver = builder.HangOverA;
        }

        int last = (edge.Plate.Contour.ContourPoints.Count - 1);

        Point first = edge.Plate.Contour.ContourPoints[0] as Point,
              second = edge.Plate.Contour.ContourPoints[1] as Point,
              beforeLast = edge.Plate.Contour.ContourPoints[last - 1] as Point,
              lastPoint = edge.Plate.Contour.ContourPoints[last] as Point;

        // Same sine scaling as type 1, with separate start and end distances.
        double startAngle = GeometryHelper.AngleAt(first, second, lastPoint);
        double endAngle = GeometryHelper.AngleAt(lastPoint, first, beforeLast);

        double startDistance = startHangOver / Math.Sin(startAngle);
        double endDistance = endHangOver / Math.Sin(endAngle);

        ContourPoint newStart = new ContourPoint(MovePoint(first, second, -startDistance), new Chamfer());
        ContourPoint newEnd = new ContourPoint(MovePoint(lastPoint, beforeLast, -endDistance), new Chamfer());

        edge.Plate.Contour.ContourPoints[0] = newStart;
        edge.Plate.Contour.ContourPoints[last] = newEnd;

        edge.Plate.Modify();
    }

    /// <summary>
    /// Works like type 2 with hang-overs B and D. Ids 1 and 3 use both values and swap them when
    /// IsEnabled is true; the other two branches use one value at both ends and trade Ids with
    /// IsEnabled, as in type 1.
    /// </summary>
    private void ApplyHangOverType3(ContourEdge edge)
    {
        if (edge.Plate == null)
            return;

        double startHangOver = 0,
               endHangOver = 0;

        if (edge.Id == 1)
        {
            startHangOver = builder.HangOverD;
            endHangOver = builder.HangOverB;

            if (builder.IsEnabled)
                Compare.Swap(ref startHangOver, ref endHangOver);
        }
        else if (edge.Id == 4 && builder.IsEnabled || edge.Id == 2 && !builder.IsEnabled)
        {
            startHangOver = builder.HangOverB;
            endHangOver = builder.HangOverB;
        }
        else if (edge.Id == 3)
        {
            startHangOver = builder.HangOverB;
            endHangOver = builder.HangOverD;

            if (builder.IsEnabled)
                Compare.Swap(ref startHangOver, ref endHangOver);
        }
        else if (edge.Id == 2 && builder.IsEnabled || edge.Id == 4 && !builder.IsEnabled)
        {
            startHangOver = builder.HangOverD;
            endHangOver = builder.HangOverD;
        }

        int last = (edge.Plate.Contour.ContourPoints.Count - 1);

        Point first = edge.Plate.Contour.ContourPoints[0] as Point,
              second = edge.Plate.Contour.ContourPoints[1] as Point,
              beforeLast = edge.Plate.Contour.ContourPoints[last - 1] as Point,
              lastPoint = edge.Plate.Contour.ContourPoints[last] as Point;

        double startAngle = GeometryHelper.AngleAt(first, second, lastPoint);
        double endAngle = GeometryHelper.AngleAt(lastPoint, first, beforeLast);

        double startDistance = startHangOver / Math.Sin(startAngle);
        double endDistance = endHangOver / Math.Sin(endAngle);

        ContourPoint newStart = new ContourPoint(MovePoint(first, second, -startDistance), new Chamfer());
        ContourPoint newEnd = new ContourPoint(MovePoint(lastPoint, beforeLast, -endDistance), new Chamfer());

        edge.Plate.Contour.ContourPoints[0] = newStart;
        edge.Plate.Contour.ContourPoints[last] = newEnd;

        edge.Plate.Modify();
    }

    /// <summary>
    /// Reads a thickness from the profile string, then fits every lower plate and afterwards every
    /// upper plate. The thickness is the first run of digits: for PL12*400 the letters are skipped,
    /// 1 then 2 give 12, and the star after the digits ends the scan.
    /// </summary>
    private void FitAllPlates(List<ContourEdge> lowerEdges, List<ContourEdge> upperEdges)
    {
        if (!builder.FitPlates)
            return;

        double thickness = 0;
        bool leading = true;

        for (int i = 0; i < builder.PlateProfile.Length; i++)
        {
            if (char.IsDigit(builder.PlateProfile[i]))
            {
                leading = false;
                thickness *= 10.0;
                thickness += (int)char.GetNumericValue(builder.PlateProfile[i]);
            }
            else if (!leading)
            {
                break;
            }
        }

        // No digits or a zero value falls back to 10; the value is also stored as
        // builder.Tolerance, which FinalizePlates uses to take the offset back.
        if (Compare.LE(thickness, 0.0))
            thickness = 10.0;

        builder.Tolerance = thickness;

        // Start points of all non-empty upper edges, in ring order; they act as the boundary
        // polygon for split upper edges.
        List<Point> upperStartPoints = new List<Point>();

        foreach (ContourEdge upperEdge in upperEdges)
        {
            if (!upperEdge.IsEmpty)
                upperStartPoints.Add(new Point(upperEdge.StartPoint));
        }

        // A lower edge's boundary is its upper counterpart's start and end, or two nulls when that
        // upper edge is missing or empty; either way the list has two entries, which enables the
        // start and end cuts in FitPlate.
        foreach (ContourEdge lowerEdge in lowerEdges)
        {
            Point start = null,
                  end = null;

            if (!lowerEdge.IsEmpty && lowerEdge.LeftNeighbor != null && !lowerEdge.LeftNeighbor.IsEmpty)
            {
                start = new Point(lowerEdge.LeftNeighbor.StartPoint);
                end = new Point(lowerEdge.LeftNeighbor.EndPoint);
            }

            List<Point> boundary = new List<Point>();

            boundary.Add(start);
            boundary.Add(end);

            FitPlate(lowerEdge, thickness, boundary, false);
        }

        foreach (ContourEdge upperEdge in upperEdges)
        {
            Point start = null,
                  end = null;

            if (!upperEdge.IsEmpty)
            {
                start = new Point(upperEdge.StartPoint);
                end = new Point(upperEdge.EndPoint);
            }

            List<Point> boundary = new List<Point>();

            boundary.Add(start);
            boundary.Add(end);

            // Split upper edges replace their two-point boundary with the whole ring of upper
            // start points.
            if (upperEdge.IsSplit)
            {
                boundary.Clear();
                for (int i = 0; i < upperStartPoints.Count; i++)
                    boundary.Add(upperStartPoints[i]);
            }

            FitPlate(upperEdge, thickness, boundary, true);
        }
    }

    /// <summary>
    /// Offsets one plate's sides by PlateDepthValue plus thickness and then adds cut planes at its
    /// corners. The original contour is kept in StartSidePoints, the offset one in EndSidePoints,
    /// and each cut goes into edge.Cuts for FinalizePlates and MergePlates. Every cut runs in its
    /// own try block, so a failing cut does not stop the others.
    /// </summary>
    private void FitPlate(ContourEdge edge, double thickness, List<Point> boundary, bool isUpper)
    {
        if (edge.Plate == null)
            return;

        if (edge.IsSplit && edge.RightNeighbor == null)
            return;

        edge.Plate.Select();

        // StartSidePoints is appended to, not cleared, and receives copies of the contour before
        // offsetting; MergePlates unions these when the fitted shape would not be convex.
        foreach (Point point in edge.Plate.Contour.ContourPoints)
            edge.StartSidePoints.Add(new Point(point));

        SetPlane plane = new SetPlane(builder.Model);
        plane.Begin(edge.GetCoordinateSystem());

        edge.Plate.Select();

        // EndSidePoints holds the contour's own point objects, not copies, and is written back
        // into the contour once OffsetSides has run.
        edge.EndSidePoints = new List<Point>();
        List<double> offsets = new List<double>();

        foreach (Point point in edge.Plate.Contour.ContourPoints)
        {
            edge.EndSidePoints.Add(point);
            offsets.Add(builder.PlateDepthValue + thickness);
        }

        // For a lower plate the first offset is dropped, so the list is one shorter than the
        // points.
        if (!isUpper)
        {
            offsets.RemoveAt(0);
        }

        GeometryHelper.OffsetSides(edge.EndSidePoints, builder.Model, offsets);

        // The contour is rebuilt from copies of the offset points, and each point is registered
        // with the plane before its End call.
        edge.Plate.Contour.ContourPoints.Clear();

        plane.RemovePoints();

        foreach (Point point in edge.EndSidePoints)
        {
            edge.Plate.Contour.AddContourPoint(new ContourPoint(new Point(point), null));

            plane.AddPoints(point);
        }

        edge.Plate.Modify();
        plane.End();

        edge.Plate.Select();

        // Corner cuts need a two-point boundary, which lower edges and non-split upper edges
        // always have.
        if (boundary.Count == 2)
        {
            try
            {
                CutStart(edge);
            }
            catch (Exception ex)
            {
                ex.ToString();
            }

            try
            {
                CutEnd(edge);
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        // A ridge cut against the opposite side is tried only when the contour has more than three
        // points without a left neighbour or more than four with one, and never for split edges.
        if ((edge.Plate.Contour.ContourPoints.Count > 3 && edge.LeftNeighbor == null) || (edge.Plate.Contour.ContourPoints.Count > 4 && edge.LeftNeighbor != null))
        {
            if (!edge.IsSplit)
            {
                try
                {
                    CutOpposite(edge);
                }
                catch (Exception ex)
                {
                    ex.ToString();
                }
            }
        }

        // Only CreateUpperEdge sets LeftNeighbor, on lower edges, so a lower edge under a
        // non-empty upper edge gets a top cut and stops here; the bottom cuts along a right
        // neighbour apply to the rest.
        if (edge.LeftNeighbor != null && !edge.LeftNeighbor.IsEmpty)
        {
            try
            {
                CutByLeftNeighbor(edge);
            }
            catch (Exception ex)
            {
                ex.ToString();
            }

            return;
        }

        if (edge.RightNeighbor != null)
        {
            try
            {
                CutByRightNeighbor(edge, boundary);
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
    }

    /// <summary>
    /// Cuts the plate at its start corner along the bisector of the angle between its upper face
    /// and the previous non-empty plate's upper face. The corner is looked up in both LowerPoints
    /// lists and the upper point at the same index gives each face direction. If the corner is not
    /// found, the index equals the count and the indexer throws, which FitPlate catches.
    /// </summary>
    private void CutStart(ContourEdge edge)
    {
        ContourEdge neighbor = edge.LowerNeighbor;

        if (neighbor.IsEmpty)
        {
            // Only one empty neighbour is skipped.
            neighbor = neighbor.LowerNeighbor;
        }

        Point corner = new Point(edge.StartPoint);

        SetPlane edgePlane = new SetPlane(builder.Model);

        for (int i = 0; i < edge.LowerPoints.Count; i++)
            edgePlane.AddPoints(edge.LowerPoints[i], edge.UpperPoints[i]);

        for (int i = 0; i < neighbor.LowerPoints.Count; i++)
            edgePlane.AddPoints(neighbor.LowerPoints[i], neighbor.UpperPoints[i]);

        // Every point compared below is registered with edgePlane before Begin.
        edgePlane.AddPoints(corner, neighbor.StartPoint, neighbor.EndPoint, neighbor.StartProjection);
        edgePlane.Begin(edge.GetCoordinateSystem());

        int edgeIndex = 0,
            neighborIndex = 0;

        for (edgeIndex = 0; edgeIndex < edge.LowerPoints.Count; edgeIndex++)
        {
            // Both points are rounded to whole units and compared in plan within 10 units, so Z
            // plays no part.
            if (ArePointsClose(GeometryHelper.RoundPoint(edge.LowerPoints[edgeIndex], 0), GeometryHelper.RoundPoint(corner, 0)))
            {
                break;
            }
        }

        SetPlane neighborPlane = new SetPlane(builder.Model);

        for (int i = 0; i < neighbor.LowerPoints.Count; i++)
            neighborPlane.AddPoints(neighbor.LowerPoints[i], neighbor.UpperPoints[i]);

        neighborPlane.AddPoints(corner);
        neighborPlane.Begin(neighbor.GetCoordinateSystem());

        for (neighborIndex = 0; neighborIndex < neighbor.LowerPoints.Count; neighborIndex++)
        {
            if (ArePointsClose(GeometryHelper.RoundPoint(neighbor.LowerPoints[neighborIndex], 0), GeometryHelper.RoundPoint(corner, 0)))
            {
                break;
            }
        }

        neighborPlane.End();

        double angle;
        try
        {
            // The finally block ends edgePlane even when an index lookup above has thrown.
            angle = GeometryHelper.AngleAt(corner, edge.UpperPoints[edgeIndex], neighbor.UpperPoints[neighborIndex]);
        }
        finally
        {
            edgePlane.End();
        }

        SetPlane cornerPlane = new SetPlane(builder.Model);

        cornerPlane.Begin(corner, Geo.GetVectorLineSegment(corner, edge.UpperPoints[edgeIndex]), Geo.GetVectorLineSegment(corner, neighbor.UpperPoints[neighborIndex]));

        // A 1000 unit X axis turned by half the corner angle gives the bisector: a 90 degree
        // corner (pi/2) turns it by pi/4 to about (707, 707, 0). upPoint sits 1000 above it, so
        // the cut plane holds the bisector and the frame's Z direction.
        Point axisPoint = new Point(1000.0, 0.0, 0.0);

        axisPoint = RotateAroundZ(axisPoint, angle / 2.0);

        Point upPoint = new Point(axisPoint);

        upPoint.Z = 1000.0;

        cornerPlane.AddPoints(axisPoint, upPoint);
        cornerPlane.End();

        CutPlane cut = new CutPlane();
        cut.Father = edge.Plate;
        cut.Plane.Origin = new Point(corner);
        cut.Plane.AxisX = Geo.GetVectorLineSegment(corner, axisPoint).GetNormal();
        cut.Plane.AxisY = Geo.GetVectorLineSegment(upPoint, corner).GetNormal();
        cut.Insert();

        // The record keeps the neighbour's IsInverted flag and the first two offset points, the
        // side at the contour's start.
        edge.Cuts.Add(new ContourEdge.CutInfo(cut, ContourEdge.CutInfo.CutPosition.Start, neighbor.IsInverted, edge.EndSidePoints[0], edge.EndSidePoints[1]));
    }

    /// <summary>
    /// Mirror of CutStart at the end corner, using the following non-empty edge and recording the
    /// last two offset points.
    /// </summary>
    private void CutEnd(ContourEdge edge)
    {
        ContourEdge neighbor = edge.UpperNeighbor;

        if (neighbor.IsEmpty)
        {
            neighbor = neighbor.UpperNeighbor;
        }

        Point corner = new Point(edge.EndPoint);

        SetPlane edgePlane = new SetPlane(builder.Model);

        for (int i = 0; i < edge.LowerPoints.Count; i++)
            edgePlane.AddPoints(edge.LowerPoints[i], edge.UpperPoints[i]);

        for (int i = 0; i < neighbor.LowerPoints.Count; i++)
            edgePlane.AddPoints(neighbor.LowerPoints[i], neighbor.UpperPoints[i]);

        edgePlane.AddPoints(corner, neighbor.StartPoint, neighbor.EndPoint, neighbor.StartProjection);
        edgePlane.Begin(edge.GetCoordinateSystem());

        int edgeIndex = 0,
            neighborIndex = 0;

        for (edgeIndex = 0; edgeIndex < edge.LowerPoints.Count; edgeIndex++)
        {
            if (ArePointsClose(GeometryHelper.RoundPoint(edge.LowerPoints[edgeIndex], 0), GeometryHelper.RoundPoint(corner, 0)))
            {
                break;
            }
        }

        SetPlane neighborPlane = new SetPlane(builder.Model);

        for (int i = 0; i < neighbor.LowerPoints.Count; i++)
            neighborPlane.AddPoints(neighbor.LowerPoints[i], neighbor.UpperPoints[i]);

        neighborPlane.AddPoints(corner);
        neighborPlane.Begin(neighbor.GetCoordinateSystem());

        for (neighborIndex = 0; neighborIndex < neighbor.LowerPoints.Count; neighborIndex++)
        {
            if (ArePointsClose(GeometryHelper.RoundPoint(neighbor.LowerPoints[neighborIndex], 0), GeometryHelper.RoundPoint(corner, 0)))
            {
                break;
            }
        }

        neighborPlane.End();

        double angle;
        try
        {
            angle = GeometryHelper.AngleAt(corner, edge.UpperPoints[edgeIndex], neighbor.UpperPoints[neighborIndex]);
        }
        finally
        {
            edgePlane.End();
        }

        SetPlane cornerPlane = new SetPlane(builder.Model);

        cornerPlane.Begin(corner, Geo.GetVectorLineSegment(corner, edge.UpperPoints[edgeIndex]), Geo.GetVectorLineSegment(corner, neighbor.UpperPoints[neighborIndex]));

        Point axisPoint = new Point(1000.0, 0.0, 0.0);

        axisPoint = RotateAroundZ(axisPoint, angle / 2.0);

        Point upPoint = new Point(axisPoint);

        upPoint.Z = 1000.0;

        cornerPlane.AddPoints(axisPoint, upPoint);
        cornerPlane.End();

        CutPlane cut = new CutPlane();
        cut.Father = edge.Plate;
        cut.Plane.Origin = new Point(corner);
        cut.Plane.AxisX = Geo.GetVectorLineSegment(corner, axisPoint).GetNormal();
        cut.Plane.AxisY = Geo.GetVectorLineSegment(upPoint, corner).GetNormal();
        cut.Insert();

        edge.Cuts.Add(new ContourEdge.CutInfo(cut, ContourEdge.CutInfo.CutPosition.End, neighbor.IsInverted, edge.EndSidePoints[edge.EndSidePoints.Count - 2], edge.EndSidePoints[edge.EndSidePoints.Count - 1]));
    }

    /// <summary>
    /// Cuts the plate along the line it shares with the edge across the ring. The outer loop walks
    /// this outline and stops at the second point that also lies on the opposite outline:
    /// firstIndex holds the first shared point, index the second, and oppositeIndex the second
    /// match on the other side. With fewer than two shared points index reaches the count and the
    /// method returns.
    /// </summary>
    private void CutOpposite(ContourEdge edge)
    {
        int index = 0,
            firstIndex = -1,
            oppositeIndex = -1,
            oppositeFirstIndex = -1;

        ContourEdge opposite = edge.UpperNeighbor.UpperNeighbor;

        for (index = 0; index < edge.Outline.Count; index++)
        {
            bool found = false;

            for (int i = 0; i < opposite.Outline.Count; i++)
            {
                if (ArePointsClose(GeometryHelper.RoundPoint(edge.Outline[index], 0), GeometryHelper.RoundPoint(opposite.Outline[i], 0)))
                {
                    found = true;

                    if (oppositeFirstIndex == -1)
                    {
                        oppositeFirstIndex = i;
                        break;
                    }

                    oppositeIndex = i;
                    break;
                }
            }

            if (found && firstIndex == -1)
            {
                firstIndex = index;
            }
            else if (found)
            {
                break;
            }
        }

        if (index >= edge.Outline.Count || firstIndex >= edge.Outline.Count)
            return;

        Point corner = edge.Outline[index];
        Point oppositeCorner = opposite.Outline[oppositeIndex];

        SetPlane edgePlane = new SetPlane(builder.Model);

        edgePlane.AddPoints(corner);

        foreach (Point point in edge.UpperPoints)
            edgePlane.AddPoints(point);

        edgePlane.AddPoints(opposite.StartPoint, opposite.EndPoint, opposite.StartProjection);
        edgePlane.Begin(edge.GetCoordinateSystem());

        // The upper-face point within 10 units of the corner in plan is searched while the frame
        // is open; if none is found on either side, no cut is made.
        Point edgeUpper = null;

        foreach (Point point in edge.UpperPoints)
        {
            if (ArePointsClose(point, corner))
            {
                edgeUpper = point;
                break;
            }
        }

        edgePlane.End();

        SetPlane oppositePlane = new SetPlane(builder.Model);

        oppositePlane.AddPoints(oppositeCorner);

        foreach (Point point in opposite.UpperPoints)
            oppositePlane.AddPoints(point);

        oppositePlane.Begin(opposite.GetCoordinateSystem());

        Point oppositeUpper = null;

        foreach (Point point in opposite.UpperPoints)
        {
            if (ArePointsClose(point, oppositeCorner))
            {
                oppositeUpper = point;
                break;
            }
        }

        oppositePlane.End();

        if (edgeUpper == null || oppositeUpper == null)
            return;

        // Half the angle at the corner between the two upper-face points, converted from radians
        // to degrees and back before use.
        double halfAngle = GeometryHelper.RadiansToDegrees(GeometryHelper.AngleAt(corner, edgeUpper, oppositeUpper) / 2.0);

        SetPlane cutPlaneSystem = new SetPlane(builder.Model);

        for (int i = 0; i < edge.LowerPoints.Count; i++)
            cutPlaneSystem.AddPoints(edge.Outline[i]);

        cutPlaneSystem.Begin(corner, Geo.GetVectorLineSegment(corner, edge.Outline[firstIndex]), Geo.GetVectorLineSegment(corner, edgeUpper));

        // The Y point turned about the shared line by that half angle sets the plane's tilt: a 60
        // degree corner turns (0, 1000, 0) by 30 degrees to about (0, 866, 500).
        Point axisPoint = new Point(0.0, 1000.0, 0.0);

        Point rotatedPoint = RotateAroundX(axisPoint, GeometryHelper.DegreesToRadians(halfAngle));

        cutPlaneSystem.AddPoints(rotatedPoint);
        cutPlaneSystem.End();

        CutPlane cut = new CutPlane();

        cut.Father = edge.Plate;
        cut.Plane.Origin = new Point(corner);
        // The cut plane contains the shared line from corner to the first shared point and the
        // rotated direction.
        cut.Plane.AxisX = Geo.GetVectorLineSegment(corner, edge.Outline[firstIndex]).GetNormal();
        cut.Plane.AxisY = Geo.GetVectorLineSegment(rotatedPoint, corner).GetNormal();
        cut.Insert();

        // The two outline indices are stored lowest first, and they index EndSidePoints, so that
        // list is taken to line up with Outline point for point.
        if (index > firstIndex)
        {
            Compare.Swap(ref index, ref firstIndex);
        }

        edge.Cuts.Add(new ContourEdge.CutInfo(cut, ContourEdge.CutInfo.CutPosition.Ridge, opposite.IsInverted, edge.EndSidePoints[index], edge.EndSidePoints[firstIndex]));
    }

    /// <summary>
    /// Cuts a lower plate where it meets the plate above. The angle is (180 - (edge - neighbour)) /
    /// 2 - neighbour: edge 30 and neighbour 15 give 67.5 degrees, and a split neighbour counts as
    /// 0, giving 75. The plane is set in nested frames, one at the neighbour's start with X along
    /// its line and (0,0,1) as second axis, then one at that frame's origin, and is inserted while
    /// both are open.
    /// </summary>
    private void CutByLeftNeighbor(ContourEdge edge)
    {
        double neighborAngle = edge.LeftNeighbor.Angle;

        if (edge.LeftNeighbor.IsSplit)
        {
            neighborAngle = 0.0;
        }

        double angle = edge.Angle - neighborAngle;

        angle = 180.0 - angle;
        angle /= 2.0;
        angle -= neighborAngle;

        SetPlane neighborPlane = new SetPlane(builder.Model);

        neighborPlane.Begin(edge.LeftNeighbor.StartPoint, Geo.GetVectorLineSegment(edge.LeftNeighbor.EndPoint, edge.LeftNeighbor.StartPoint).GetNormal(), new Tekla.Structures.Geometry3d.Vector(0.0, 0.0, 1.0));

        SetPlane rotatedPlane = new SetPlane(builder.Model);

        rotatedPlane.Begin(new Point(0.0, 0.0, 0.0), new Tekla.Structures.Geometry3d.Vector(1.0, 0.0, 0.0), new Tekla.Structures.Geometry3d.Vector(0.0, 0.0, 1.0));

        angle = GeometryHelper.DegreesToRadians(angle);

        // (0, 100, 0) turned about X by that angle gives the cut's second axis; its first axis is
        // the frame's X.
        Point axisPoint = new Point(0.0, 100.0, 0.0);

        axisPoint = RotateAroundX(axisPoint, angle);

        CutPlane cut = new CutPlane();

        cut.Father = edge.Plate;
        cut.Plane.Origin = new Point(0.0, 0.0, 0.0);
        cut.Plane.AxisX = new Tekla.Structures.Geometry3d.Vector(1.0, 0.0, 0.0);
        cut.Plane.AxisY = Geo.GetVectorLineSegment(new Point(0.0, 0.0, 0.0), axisPoint).GetNormal();

        cut.Insert();

        List<Point> sorted = new List<Point>();

        foreach (Point point in edge.Outline)
            sorted.Add(point);

        // Sorting by CompareByHeight puts the highest points first, and ReferenceEquals finds
        // their places in Outline because sorted holds the same objects.
        sorted.Sort(CompareByHeight);

        int first = 0;

        for (; first < edge.Outline.Count; first++)
        {
            if (ReferenceEquals(sorted[0], edge.Outline[first]))
            {
                break;
            }
        }

        int second = 0;

        for (; second < edge.Outline.Count; second++)
        {
            if (ReferenceEquals(sorted[1], edge.Outline[second]))
            {
                break;
            }
        }

        // The two highest outline points, lowest index first, name the offset side that the top
        // cut belongs to.
        if (first > second)
        {
            Compare.Swap(ref first, ref second);
        }

        edge.Cuts.Add(new ContourEdge.CutInfo(cut, ContourEdge.CutInfo.CutPosition.Top, edge.LeftNeighbor.IsInverted, edge.EndSidePoints[first], edge.EndSidePoints[second]));

        // Frames are ended in the reverse order of opening.
        rotatedPlane.End();

        neighborPlane.End();
    }

    /// <summary>
    /// Adds bottom cuts to an upper plate against the plates below it. The boundary and the offset
    /// points are rotated together so both start at the boundary point within 10 units of
    /// edge.StartPoint: with StartPoint near boundary[2] of four, the order becomes 2, 3, 0, 1.
    /// Non-split edges return after the first step, which handles the right neighbour itself.
    /// </summary>
    private void CutByRightNeighbor(ContourEdge edge, List<Point> boundary)
    {
        ContourEdge neighbor = edge.RightNeighbor.LowerNeighbor;

        List<Point> orderedBoundary = new List<Point>(boundary.Count);

        List<Point> sidePoints = new List<Point>(edge.EndSidePoints.Count);

        List<Point> orderedSidePoints = new List<Point>(edge.EndSidePoints.Count);

        foreach (Point point in edge.EndSidePoints)
            sidePoints.Add(point);

        // The side points are reversed before being rotated in step with the boundary.
        sidePoints.Reverse();

        int shift = 0;

        for (shift = 0; shift < boundary.Count; shift++)
        {
            if (ArePointsClose(edge.StartPoint, boundary[shift]))
            {
                break;
            }
        }

        // With no match the shift is zero and the boundary keeps its order.
        if (shift >= boundary.Count)
            shift = 0;

        for (int i = 0; i < boundary.Count; i++)
        {
            int index = i + shift;

            if (index >= boundary.Count)
                index -= boundary.Count;

            orderedBoundary.Add(boundary[index]);
            orderedSidePoints.Add(sidePoints[index]);
        }

        for (int current = 0; current < orderedBoundary.Count; current++)
        {
            // Starting from the right neighbour's lower neighbour, the first step lands on the
            // right neighbour, then walks on around the ring.
            neighbor = neighbor.UpperNeighbor;

            int next = current + 1;

            if (next >= orderedBoundary.Count)
                next = 0;

            if (!neighbor.IsEmpty)
            {
                // Same angle rule as CutByLeftNeighbor, but each outer frame starts at the current
                // boundary point with X along its boundary side, and the inner frame's second axis
                // is (0,0,-1).
                double angle = edge.Angle - neighbor.Angle;

                angle = 180.0 - angle;
                angle /= 2.0;
                angle -= neighbor.Angle;

                SetPlane edgePlane = new SetPlane(builder.Model);

                edgePlane.Begin(orderedBoundary[current], Geo.GetVectorLineSegment(orderedBoundary[next], orderedBoundary[current]).GetNormal(), new Tekla.Structures.Geometry3d.Vector(0.0, 0.0, 1.0));

                SetPlane rotatedPlane = new SetPlane(builder.Model);

                rotatedPlane.Begin(new Point(0.0, 0.0, 0.0), new Tekla.Structures.Geometry3d.Vector(1.0, 0.0, 0.0), new Tekla.Structures.Geometry3d.Vector(0.0, 0.0, -1.0));

                angle = GeometryHelper.DegreesToRadians(angle);

                Point axisPoint = new Point(0.0, 100.0, 0.0);

                axisPoint = RotateAroundX(axisPoint, angle);

                CutPlane cut = new CutPlane();

                cut.Father = edge.Plate;
                cut.Plane.Origin = new Point(0.0, 0.0, 0.0);
                cut.Plane.AxisX = new Tekla.Structures.Geometry3d.Vector(1.0, 0.0, 0.0);
                cut.Plane.AxisY = Geo.GetVectorLineSegment(new Point(0.0, 0.0, 0.0), axisPoint).GetNormal();

                cut.Insert();

                // A two-point boundary records the last and first offset points; a longer one uses
                // the rotated side points of this step.
                if (orderedBoundary.Count == 2)
                {
                    edge.Cuts.Add(new ContourEdge.CutInfo(cut, ContourEdge.CutInfo.CutPosition.Bottom, neighbor.IsInverted, edge.EndSidePoints[edge.EndSidePoints.Count - 1], edge.EndSidePoints[0]));
                }
                else
                {
                    edge.Cuts.Add(new ContourEdge.CutInfo(cut, ContourEdge.CutInfo.CutPosition.Bottom, neighbor.IsInverted, orderedSidePoints[next], orderedSidePoints[current]));
                }

                rotatedPlane.End();
                edgePlane.End();
            }

            if (!edge.IsSplit)
            {
                return;
            }
        }
    }

    /// <summary>
    /// Sorts by descending Z: it returns b.Z - a.Z rounded, so a=100 and b=3000 give 2900 and a
    /// goes after b, while heights less than half a unit apart count as equal.
    /// </summary>
    private int CompareByHeight(Point a, Point b)
    {
        return (int)Math.Round(b.Z - a.Z, 0);
    }

    /// <summary>
    /// Deletes the plates of inverted edges and, for every active cut, offsets the side at that cut
    /// by minus PlateDepthValue plus Tolerance, the reverse of FitPlate's offset, before deleting
    /// the cut. The side is found by reference: only the EndSidePoints entry that is the same
    /// object as cut.CutStartPoint gets the negative offset, all others get 0. Contour points are
    /// then overwritten by index from EndSidePoints.
    /// </summary>
    private void FinalizePlates(List<ContourEdge> edges)
    {
        foreach (ContourEdge edge in edges)
        {
            // Inverted edges lose their plate before anything else, so none of their cuts are
            // applied.
            if (edge.IsInverted)
            {
                if (edge.Plate != null)
                    edge.Plate.Delete();

                edge.Plate = null;
                continue;
            }

            if (edge.Plate == null)
                continue;

            if (edge.IsEmpty)
                continue;

            SetPlane plane = new SetPlane(builder.Model);

            foreach (Point point in edge.EndSidePoints)
                plane.AddPoints(point);

            plane.Begin(edge.GetCoordinateSystem());

            foreach (ContourEdge.CutInfo cut in edge.Cuts)
            {
                if (cut.IsActive)
                {
                    edge.Plate.Select();

                    try
                    {
                        List<double> offsets = new List<double>();

                        foreach (Point point in edge.EndSidePoints)
                        {
                            if (ReferenceEquals(point, cut.CutStartPoint))
                                offsets.Add(-(builder.PlateDepthValue + builder.Tolerance));
                            else
                                offsets.Add(0.0);
                        }

                        GeometryHelper.OffsetSides(edge.EndSidePoints, builder.Model, offsets);

                        for (int i = 0; i < edge.Plate.Contour.ContourPoints.Count; i++)
                        {
                            ContourPoint contourPoint = edge.Plate.Contour.ContourPoints[i] as ContourPoint;

                            contourPoint.X = edge.EndSidePoints[i].X;
                            contourPoint.Y = edge.EndSidePoints[i].Y;
                            contourPoint.Z = edge.EndSidePoints[i].Z;
                            plane.AddPoints(contourPoint);
                        }

                        edge.Plate.Modify();
                    }
                    catch
                    {
                    }

                    // The cut is deleted even when updating the contour failed.
                    cut.DeleteCut();
                }
            }

            plane.End();
        }
    }

    /// <summary>
    /// Plan-view test: Z is ignored and points under 10 units apart count as close, so (0,0,0) and
    /// (3,4,500), 5 apart, match.
    /// </summary>
    private bool ArePointsClose(Point a, Point b)
    {
        double distance = Geo.GetDistanceBeetveenTwoPoints2D(a, b);
        return Compare.LT(distance, 10.0);
    }

    /// <summary>
    /// Right-handed turn of Y and Z by an angle in radians with X kept; (0,100,0) turned by pi/2
    /// gives about (0,0,100).
    /// </summary>
    private Point RotateAroundX(Point a, double angle)
    {
        Point result = new Point(a);

        result.Y = Math.Cos(angle) * a.Y - Math.Sin(angle) * a.Z;
        result.Z = Math.Sin(angle) * a.Y + Math.Cos(angle) * a.Z;

        return result;
    }

    /// <summary>
    /// Turns X and Y by an angle in radians with Z kept; (1000,0,0) turned by pi/2 gives about
    /// (0,1000,0).
    /// </summary>
    private Point RotateAroundZ(Point a, double angle)
    {
        Point result = new Point(a);

        result.X = Math.Cos(angle) * a.X - Math.Sin(angle) * a.Y;
        result.Y = Math.Sin(angle) * a.X + Math.Cos(angle) * a.Y;

        return result;
    }

    /// <summary>
    /// Slides a copy of a along the line through a and b until Z equals height. The factor divides
    /// by the direction's Z, so the vector's sign cancels out: a=(0,0,0), b=(100,0,200) and height
    /// 50 give (25,0,50).
    /// </summary>
    private Point GetPointAtHeight(Point a, Point b, double height)
    {
        Point result = new Point(a);

        Tekla.Structures.Geometry3d.Vector direction = Geo.GetVectorLineSegment(b, result);

        double factor = (height - result.Z) / direction.Z;

        result.Z = height;
        result.Y += direction.Y * factor;
        result.X += direction.X * factor;

        return result;
    }

    /// <summary>
    /// Moves a copy of a by distance along the unit direction of the line through a and b; the sign
    /// of distance picks the way, and a itself is not changed.
    /// </summary>
    private Point MovePoint(Point a, Point b, double distance)
    {
        Point result = new Point(a);

        Tekla.Structures.Geometry3d.Vector direction = Geo.GetVectorLineSegment(b, result).GetNormal();

        result.Z += direction.Z * distance;
        result.Y += direction.Y * distance;
        result.X += direction.X * distance;

        return result;
    }

    /// <summary>
    /// Accepts exactly four pairwise distinct corners where no corner lies on the line through its
    /// two neighbours and the opposite sides, 0-1 with 2-3 and 0-3 with 1-2, do not intersect,
    /// which rules out a crossed shape. Each stage runs only if the previous one passed.
    /// </summary>
    private bool IsInvalidInput(List<Point> points)
    {
        bool invalid = (points.Count != 4);

        if (!invalid)
        {
            invalid |= Geo.CompareTwoPoints3D(points[0], points[1]);
            invalid |= Geo.CompareTwoPoints3D(points[0], points[2]);
            invalid |= Geo.CompareTwoPoints3D(points[0], points[3]);
            invalid |= Geo.CompareTwoPoints3D(points[1], points[2]);
            invalid |= Geo.CompareTwoPoints3D(points[1], points[3]);
            invalid |= Geo.CompareTwoPoints3D(points[2], points[3]);
        }

        if (!invalid)
        {
            invalid |= IsPointOnLine(points[0], points[2], points[1]);
            invalid |= IsPointOnLine(points[1], points[3], points[2]);
            invalid |= IsPointOnLine(points[2], points[0], points[3]);
            invalid |= IsPointOnLine(points[3], points[1], points[0]);
        }

        if (!invalid)
        {
            List<Point> intersections = new List<Point>();

            invalid |= Intersect.IntersectLineSegmentToLineSegment3D(points[0], points[1], points[2], points[3], ref intersections);
            invalid |= Intersect.IntersectLineSegmentToLineSegment3D(points[0], points[3], points[1], points[2], ref intersections);
        }

        return invalid;
    }

    /// <summary>
    /// Projects c onto the infinite line through a and b; c is on the line when CompareTwoPoints3D
    /// finds it equal to its projection.
    /// </summary>
    private bool IsPointOnLine(Point a, Point b, Point c)
    {
        Point projected = Projection.PointToLine(c, new Tekla.Structures.Geometry3d.Line(a, b));
        return Geo.CompareTwoPoints3D(c, projected);
    }

    /// <summary>
    /// Gives each non-empty edge its start and end projection points, then builds its outline. For
    /// an edge and the following non-empty one, the shared corner is extended along the line where
    /// their planes meet, and the chosen end becomes both the current EndProjection and the next
    /// StartProjection. The planes use the projection values held before this loop writes them.
    /// </summary>
    private void ComputeProjections(List<ContourEdge> edges)
    {
        for (int current = 0; current < edges.Count; current++)
        {
            if (edges[current].IsEmpty)
                continue;

            int next = current + 1;

            if (next >= edges.Count)
                next -= edges.Count;

            // At most one empty edge is skipped.
            if (edges[next].IsEmpty)
            {
                next++;

                if (next >= edges.Count)
                    next -= edges.Count;
            }

            // The first plane is spanned by the current edge's end, end projection and start; the
            // second by the next edge's start, start projection and end.
            Tekla.Structures.Geometry3d.Vector direction = GetIntersectionDirection(edges[current].EndPoint, edges[current].EndProjection, edges[current].StartPoint, edges[next].StartPoint, edges[next].StartProjection, edges[next].EndPoint);

            Point forward = new Point(edges[next].StartPoint);
            Point backward = new Point(edges[next].StartPoint);

            // result is the same object as forward, so the height test below reads the Z of the
            // already extended forward point, not of the corner.
            Point result = forward;
            direction = direction.GetNormal();

            forward.X += direction.X * MaxLineLength;
            forward.Y += direction.Y * MaxLineLength;
            forward.Z += direction.Z * MaxLineLength;

            backward.X -= direction.X * MaxLineLength;
            backward.Y -= direction.Y * MaxLineLength;
            backward.Z -= direction.Z * MaxLineLength;

            // Forward is kept when that Z and OriginPoint.Z are both at or below zero or both at
            // or above zero; otherwise the backward point is used.
            if ((Compare.LE(result.Z, 0.0) && Compare.LE(builder.OriginPoint.Z, 0.0)) || (Compare.GE(result.Z, 0.0) && Compare.GE(builder.OriginPoint.Z, 0.0)))
            {
                result = forward;
            }
            else
            {
                result = backward;
            }

            edges[next].StartProjection = new Point(result);
            edges[current].EndProjection = new Point(result);
        }

        // Projections are dropped onto the edge's own plane; if the start and end projection lines
        // cross on the same side of zero height as OriginPoint, both move to the crossing point
        // before BuildOutline runs.
        foreach (ContourEdge edge in edges)
        {
            if (!edge.IsEmpty)
            {
                List<Point> intersections = new List<Point>();

                GeometricPlane plane = edge.GetPlane();

                edge.StartProjection = Projection.PointToPlane(edge.StartProjection, plane);
                edge.EndProjection = Projection.PointToPlane(edge.EndProjection, plane);

                Tekla.Structures.Geometry3d.LineSegment startLine = new Tekla.Structures.Geometry3d.LineSegment(edge.StartPoint, edge.StartProjection),
                                                        endLine = new Tekla.Structures.Geometry3d.LineSegment(edge.EndPoint, edge.EndProjection);

                bool intersects = Intersect.IntersectLineSegmentToLineSegment3D(startLine, endLine, ref intersections);

                if (intersects)
                {
                    if ((Compare.LE(intersections[0].Z, 0.0) && Compare.LE(builder.OriginPoint.Z, 0.0)) || (Compare.GE(intersections[0].Z, 0.0) && Compare.GE(builder.OriginPoint.Z, 0.0)))
                    {
                        edge.StartProjection = new Point(intersections[0]);
                        edge.EndProjection = new Point(intersections[0]);
                    }
                }

                edge.BuildOutline();
            }
        }
    }

    /// <summary>
    /// Creates one plate per non-empty edge, or a single plate over the whole polygon when any
    /// edge's rounded angle is 0 or 180. The first loop stops at the first such edge with flatIndex
    /// on it: for angles 30, 0, 30, 45 it ends at 1.
    /// </summary>
    private void CreatePlates(List<ContourEdge> edges, double maxHeight, string prefix, int startNumber)
    {
        bool hasFlatEdge = false;
        int flatIndex = -1;

        foreach (ContourEdge edge in edges)
        {
            double angle = Math.Round(edge.Angle, 0);
            hasFlatEdge |= Compare.EQ(angle, 0.0);
            hasFlatEdge |= Compare.EQ(angle, 180.0);
            flatIndex++;

            if (hasFlatEdge)
                break;
        }

        if (!hasFlatEdge)
        {
            // Opposite pairs are split along their plane intersections only when none of the four
            // edges is empty.
            if (!edges[0].IsEmpty && !edges[1].IsEmpty && !edges[2].IsEmpty && !edges[3].IsEmpty)
            {
                SplitByPlaneIntersection(edges[0], edges[2]);
                SplitByPlaneIntersection(edges[1], edges[3]);
            }

            // The clip is measured from the first edge's start Z: a start at 3000 and maxHeight
            // 2500 clip at 5000, which is kept in clipHeight.
            if (Compare.GT(maxHeight, 0.0))
            {
                double height = edges[0].StartPoint.Z + maxHeight;
                clipHeight = height;

                // Outline entries 1 and 2 are clipped on the lines from StartPoint and EndPoint.
                // When only one is above the height, the side between them is cut too and the
                // crossing inserted at index 2: with entry 1 above and entry 2 below, entry 1
                // moves onto the height, a crossing on the line from entry 2 to the old entry 1 is
                // inserted, and IsClosed and IsOpen become true. With neither above, the outline
                // and flags stay as they were.
                foreach (ContourEdge edge in edges)
                {
                    Point endCut = new Point(edge.Outline[1]);
                    Point startCut = new Point(edge.Outline[2]);

                    if (Compare.GT(edge.Outline[1].Z, height))
                    {
                        edge.Outline[1] = GetPointAtHeight(edge.StartPoint, edge.Outline[1], height);
                        startCut = null;
                        edge.IsClosed = true;
                    }
                    else if (Compare.GT(edge.Outline[2].Z, height))
                    {
                        startCut = GetPointAtHeight(edge.Outline[1], edge.Outline[2], height);
                        edge.IsClosed = true;
                    }
                    else
                    {
                        startCut = null;
                    }

                    if (Compare.GT(edge.Outline[2].Z, height))
                    {
                        edge.Outline[2] = GetPointAtHeight(edge.EndPoint, edge.Outline[2], height);
                        endCut = null;
                        edge.IsOpen = true;
                    }
                    else if (Compare.GT(endCut.Z, height))
                    {
                        endCut = GetPointAtHeight(edge.Outline[2], endCut, height);
                        edge.IsOpen = true;
                    }
                    else
                    {
                        endCut = null;
                    }

                    // startCut is inserted after endCut at the same index, so it ends up first.
                    if (endCut != null)
                    {
                        edge.Outline.Insert(2, endCut);
                    }

                    if (startCut != null)
                    {
                        edge.Outline.Insert(2, startCut);
                    }
                }
            }

            // Each outline's area, measured in a frame built on the edge's centre, direction and
            // plane normal, is kept in Offset and later written to the area attribute.
            foreach (ContourEdge edge in edges)
            {
                if (!edge.IsEmpty)
                {
                    SetPlane setPlane = new SetPlane(builder.Model);
                    foreach (Point point in edge.Outline)
                    {
                        setPlane.AddPoints(point);
                    }
                    setPlane.Begin(edge.CenterPoint, edge.Direction, edge.GetPlane().Normal);
                    edge.Offset = GeometryHelper.AreaInXZ(edge.Outline);
                    setPlane.End();
                    CreatePlate(edge, prefix, startNumber);
                }
            }

            return;
        }

        // Flat case: the start points of all non-empty edges, in reverse order, form one outline
        // given to the flat edge, and every edge is marked split, which later turns off hang-overs
        // and changes fitting.
        List<Point> flatOutline = new List<Point>(4);

        foreach (ContourEdge edge in edges)
        {
            if (!edge.IsEmpty)
            {
                flatOutline.Add(edge.StartPoint);
            }

            edge.IsSplit = true;
        }

        flatOutline.Reverse();
        edges[flatIndex].Outline = flatOutline;

        edges[flatIndex].Offset = GeometryHelper.AreaInXY(edges[flatIndex].Outline);
        CreatePlate(edges[flatIndex], prefix, startNumber);
    }

    /// <summary>
    /// Inserts into both outlines the points where the line shared by the two edge planes crosses
    /// them, through InsertPointsByDistance. Every outline side, the closing one included, is
    /// tested; nothing changes unless each outline is crossed exactly twice or when PlaneToPlane
    /// returns null.
    /// </summary>
    private void SplitByPlaneIntersection(ContourEdge first, ContourEdge second)
    {
        Tekla.Structures.Geometry3d.Line line = Tekla.Structures.Geometry3d.Intersection.PlaneToPlane(first.GetPlane(), second.GetPlane());

        if (line == null)
            return;

        List<Point> firstPoints = new List<Point>();
        List<Point> secondPoints = new List<Point>();

        for (int i = 0; i < first.Outline.Count; i++)
        {
            int next = i + 1;

            if (next >= first.Outline.Count)
                next = 0;

            List<Point> intersections = new List<Point>();

            if (Intersect.IntersectLineToLineSegment3D(line, new Tekla.Structures.Geometry3d.LineSegment(first.Outline[i], first.Outline[next]), ref intersections))
            {
                foreach (Point point in intersections)
                    firstPoints.Add(new Point(point));
            }
        }

        for (int i = 0; i < second.Outline.Count; i++)
        {
            int next = i + 1;

            if (next >= second.Outline.Count)
                next = 0;

            List<Point> intersections = new List<Point>();

            if (Intersect.IntersectLineToLineSegment3D(line, new Tekla.Structures.Geometry3d.LineSegment(second.Outline[i], second.Outline[next]), ref intersections))
            {
                foreach (Point point in intersections)
                    secondPoints.Add(new Point(point));
            }
        }

        if (firstPoints.Count == 2 && secondPoints.Count == 2)
        {
            first.InsertPointsByDistance(firstPoints[0], firstPoints[1]);
            second.InsertPointsByDistance(secondPoints[0], secondPoints[1]);
        }
    }

    /// <summary>
    /// Returns the direction of the line where two planes meet, each given by three points. Each
    /// normal is the cross product of the vectors from the first point, normalised and rounded to
    /// four decimals, and the result is the cross product of the two normals: normals (0,0,1) and
    /// (0,1,0) give (-1,0,0). Parallel planes give a zero vector.
    /// </summary>
    private Tekla.Structures.Geometry3d.Vector GetIntersectionDirection(Point firstA, Point firstB, Point firstC, Point secondA, Point secondB, Point secondC)
    {
        double[] r = new double[3]
        {
            firstB.X - firstA.X,
            firstB.Y - firstA.Y,
            firstB.Z - firstA.Z
        };

        double[] s = new double[3]
        {
            firstC.X - firstA.X,
            firstC.Y - firstA.Y,
            firstC.Z - firstA.Z
        };

        Tekla.Structures.Geometry3d.Vector firstNormal = new Tekla.Structures.Geometry3d.Vector(r[1] * s[2] - r[2] * s[1], r[2] * s[0] - r[0] * s[2], r[0] * s[1] - r[1] * s[0]);

        firstNormal = firstNormal.GetNormal();

        firstNormal.X = Math.Round(firstNormal.X, 4);
        firstNormal.Y = Math.Round(firstNormal.Y, 4);
        firstNormal.Z = Math.Round(firstNormal.Z, 4);

        double[] by = new double[3]
        {
            secondB.X - secondA.X,
            secondB.Y - secondA.Y,
            secondB.Z - secondA.Z
        };

        double[] cc = new double[3]
        {
            secondC.X - secondA.X,
            secondC.Y - secondA.Y,
            secondC.Z - secondA.Z
        };

        Tekla.Structures.Geometry3d.Vector secondNormal = new Tekla.Structures.Geometry3d.Vector(by[1] * cc[2] - by[2] * cc[1], by[2] * cc[0] - by[0] * cc[2], by[0] * cc[1] - by[1] * cc[0]);

        secondNormal = secondNormal.GetNormal();

        secondNormal.X = Math.Round(secondNormal.X, 4);
        secondNormal.Y = Math.Round(secondNormal.Y, 4);
        secondNormal.Z = Math.Round(secondNormal.Z, 4);

        return new Tekla.Structures.Geometry3d.Vector(firstNormal.Y * secondNormal.Z - firstNormal.Z * secondNormal.Y, firstNormal.Z * secondNormal.X - firstNormal.X * secondNormal.Z, firstNormal.X * secondNormal.Y - firstNormal.Y * secondNormal.X);
    }

    /// <summary>
    /// The first two outline points whose Z equals clipHeight become the new edge's start and end;
    /// if fewer are found, the missing ones stay null. The edge is empty unless CreatePlates
    /// clipped the lower edge, and the two edges are linked as right and left neighbours.
    /// </summary>
    private ContourEdge CreateUpperEdge(ContourEdge edge, double angle)
    {
        Point start = null;
        Point end = null;

        double height = clipHeight;

        foreach (Point point in edge.Outline)
        {
            if (Compare.EQ(point.Z, height))
            {
                if (start == null)
                {
                    start = new Point(point);
                }
                else
                {
                    end = new Point(point);
                    break;
                }
            }
        }

        ContourEdge upperEdge = new ContourEdge(start, end, angle, builder.Model);

        upperEdge.IsEmpty = !edge.IsClosed && !edge.IsOpen;
        upperEdge.RightNeighbor = edge;
        edge.LeftNeighbor = upperEdge;

        return upperEdge;
    }

    /// <summary>
    /// Joins each lower plate with the upper plate at the same index when their angles are equal
    /// and both have plates. The union of the two contours, computed in the lower edge's frame and
    /// with in-line points removed, becomes the lower outline; both plates are deleted and one is
    /// created with the summed area. If fitting left cuts on both and their pre-offset contours
    /// unite to a non-convex shape, those contours are used and every cut is dropped; otherwise
    /// start, end and ridge cuts are copied onto the new plate.
    /// </summary>
    private void MergePlates(List<ContourEdge> lowerEdges, List<ContourEdge> upperEdges)
    {
        for (int index = 0; index < lowerEdges.Count; index++)
        {
            ContourEdge lower = lowerEdges[index],
                        upper = upperEdges[index];

            if (!Compare.EQ(lower.Angle, upper.Angle))
                continue;

            if (lower.IsEmpty || upper.IsEmpty || lower.Plate == null || upper.Plate == null)
                continue;

            bool useSidePoints = false;

            SetPlane plane = new SetPlane(builder.Model);

            lower.Plate.Select();
            upper.Plate.Select();

            List<Point> lowerPoints = GeometryHelper.ToPointList(lower.Plate.Contour.ContourPoints),
                        upperPoints = GeometryHelper.ToPointList(upper.Plate.Contour.ContourPoints);

            foreach (Point point in lowerPoints)
            {
                plane.AddPoints(point);
            }

            foreach (Point point in upperPoints)
            {
                plane.AddPoints(point);
            }

            foreach (Point point in lower.StartSidePoints)
            {
                plane.AddPoints(point);
            }

            foreach (Point point in upper.StartSidePoints)
            {
                plane.AddPoints(point);
            }

            plane.Begin(lower.GetCoordinateSystem());

            PolygonOperation operation = new PolygonOperation();

            if (builder.FitPlates && lower.Cuts.Count > 0 && upper.Cuts.Count > 0)
            {
                Polygon lowerSide = Geo.ConvertPolygonFromListPoint(lower.StartSidePoints),
                        upperSide = Geo.ConvertPolygonFromListPoint(upper.StartSidePoints);

                List<PolygonOperation.PolygonWithHoles> sideUnion = operation.PolygonOperations(lowerSide, upperSide, PolygonOperation.PolygonOperationsEnum.UNION);

                // sideUnion[0] is taken as the outer result of the union.
                if (!GeometryHelper.IsConvex(Geo.ConvertListPointsFromPolygon(sideUnion[0].contourPolygon)))
                {
                    useSidePoints = true;
                    lowerPoints = lower.StartSidePoints;
                    upperPoints = upper.StartSidePoints;
                }
            }

            Polygon lowerPolygon = Geo.ConvertPolygonFromListPoint(lowerPoints),
                    upperPolygon = Geo.ConvertPolygonFromListPoint(upperPoints);

            List<PolygonOperation.PolygonWithHoles> union = operation.PolygonOperations(lowerPolygon, upperPolygon, PolygonOperation.PolygonOperationsEnum.UNION);

            plane.RemoveAllPoints();

            foreach (Point point in union[0].contourPolygon.Points)
            {
                plane.AddPoints(point);
            }

            // A point lying on the segment between its neighbours is removed and i steps back so
            // the shortened contour is checked again at the same place.
            for (int i = 0; i < union[0].contourPolygon.Points.Count; i++)
            {
                int next = i + 1;
                int afterNext = i + 2;

                if (next >= union[0].contourPolygon.Points.Count)
                    next -= union[0].contourPolygon.Points.Count;

                if (afterNext >= union[0].contourPolygon.Points.Count)
                    afterNext -= union[0].contourPolygon.Points.Count;

                if (Geo.IsPointInLineSegment2D(union[0].contourPolygon.Points[i] as Point, union[0].contourPolygon.Points[afterNext] as Point, union[0].contourPolygon.Points[next] as Point))
                {
                    union[0].contourPolygon.Points.RemoveAt(next);
                    i--;
                }
            }

            plane.End();

            lower.Outline = GeometryHelper.ToPointList(union[0].contourPolygon);
            lower.Outline.Reverse();

            lower.Plate.Delete();
            upper.Plate.Delete();

            lower.Offset += upper.Offset;

            // The old lower plate is already deleted, but its prefix and start number are still
            // read from the object in memory.
            CreatePlate(lower, lower.Plate.PartNumber.Prefix, lower.Plate.PartNumber.StartNumber);

            foreach (ContourEdge.CutInfo cut in lower.Cuts)
            {
                if (cut.Position == ContourEdge.CutInfo.CutPosition.Start || cut.Position == ContourEdge.CutInfo.CutPosition.End || cut.Position == ContourEdge.CutInfo.CutPosition.Ridge)
                {
                    if (!useSidePoints)
                    {
                        CutPlane newCut = new CutPlane();

                        newCut.Father = lower.Plate;
                        newCut.Plane.Origin = new Point(cut.Plane.Plane.Origin);
                        newCut.Plane.AxisX = new Tekla.Structures.Geometry3d.Vector(cut.Plane.Plane.AxisX);
                        newCut.Plane.AxisY = new Tekla.Structures.Geometry3d.Vector(cut.Plane.Plane.AxisY);

                        newCut.Insert();
                        continue;
                    }
                }

                cut.DeleteCut();
            }

            foreach (ContourEdge.CutInfo cut in upper.Cuts)
            {
                if (cut.Position == ContourEdge.CutInfo.CutPosition.Start || cut.Position == ContourEdge.CutInfo.CutPosition.End || cut.Position == ContourEdge.CutInfo.CutPosition.Ridge)
                {
                    if (!useSidePoints)
                    {
                        CutPlane newCut = new CutPlane();
                        newCut.Father = lower.Plate;
                        newCut.Plane.Origin = new Point(cut.Plane.Plane.Origin);
                        newCut.Plane.AxisX = new Tekla.Structures.Geometry3d.Vector(cut.Plane.Plane.AxisX);
                        newCut.Plane.AxisY = new Tekla.Structures.Geometry3d.Vector(cut.Plane.Plane.AxisY);
                        newCut.Insert();
                        continue;
                    }
                }

                cut.DeleteCut();
            }

            // Both edges now refer to the merged plate.
            upper.Plate = lower.Plate;
        }
    }

    /// <summary>
    /// Creates the plate for one edge's outline and draws it according to CreateType: Plates makes
    /// only the plate, ControlLines only model lines, Preview only graphic lines, and any other
    /// type all three. After insertion it finds the plate's two flat faces to fill UpperPoints and
    /// LowerPoints, marks inversion from the angle limits and stores the plate, or null, on the
    /// edge.
    /// </summary>
    private void CreatePlate(ContourEdge edge, string prefix, int startNumber)
    {
        SetPlane edgePlane = new SetPlane(builder.Model);

        foreach (Point point in edge.Outline)
            edgePlane.AddPoints(point);

        edgePlane.Begin(new Point(edge.StartPoint), Geo.GetVectorLineSegment(edge.EndPoint, edge.StartPoint), Geo.GetVectorLineSegment(edge.StartPoint, edge.StartProjection));

        ContourPlate plate = null;

        if (builder.CreateType != RoofPlateBuilder.CreateType2.ControlLines && builder.CreateType != RoofPlateBuilder.CreateType2.Preview)
        {
            plate = new ContourPlate();

            foreach (Point point in edge.Outline)
            {
                // Consecutive duplicates are skipped by comparing each point only with the last
                // one added.
                if (plate.Contour.ContourPoints.Count > 0)
                {
                    if (!Geo.CompareTwoPoints3D(plate.Contour.ContourPoints[plate.Contour.ContourPoints.Count - 1] as Point, point))
                        plate.AddContourPoint(new ContourPoint(point, null));
                }
                else
                {
                    plate.AddContourPoint(new ContourPoint(point, null));
                }
            }

            plate.Profile.ProfileString = builder.PlateProfile;
            plate.Class = builder.PlateClass;
            plate.Name = builder.PlateName;
            plate.Material.MaterialString = builder.PlateMaterial;
            plate.PartNumber.Prefix = prefix;
            plate.PartNumber.StartNumber = startNumber;
            plate.SetLabel(ResourceLoader.LookupString(2417) + edge.Id.ToString());

            // Attributes and depth settings are applied only after Insert succeeds; a failed
            // insert leaves the edge with a null plate.
            if (plate.Insert())
            {
                plate.SetUserProperty(ResourceLoader.LookupString(2427), builder.PlateComment);

                // The area attribute is Offset divided by 1e6 and is written only when
                // UdaAreaReadOnly is set.
                if (builder.UdaAreaReadOnly)
                    plate.SetUserProperty(builder.UdaArea, edge.Offset / 1e+06);

                foreach (RoofPlateBuilder.UserAttribute attribute in builder.UserAttributes)
                {
                    if (attribute.IsValid)
                        attribute.ApplyToPlate(plate);
                }

                plate.Modify();

                SetPlane platePlane = new SetPlane(builder.Model);

                foreach (Point point in edge.Outline)
                    platePlane.AddPoints(point);

                platePlane.Begin(plate.GetCoordinateSystem());

                plate.Select();

                // Faces are read while the plate's own frame is open; the first two faces with as
                // many points as the contour and one shared Z become UpperPoints and LowerPoints,
                // in that order.
                List<List<Point>> faces = Intersect.GetPartFacesPointsWithCuts(plate);

                int topFace = -1,
                    bottomFace = -1;

                for (int i = 0; i < faces.Count; i++)
                {
                    if (faces[i].Count == plate.Contour.ContourPoints.Count)
                    {
                        bool isFlat = true;
                        double height = faces[i][0].Z;

                        foreach (Point point in faces[i])
                        {
                            if (Compare.NE(point.Z, height))
                            {
                                isFlat = false;
                                break;
                            }
                        }

                        if (isFlat)
                        {
                            if (topFace == -1)
                            {
                                topFace = i;
                            }
                            else
                            {
                                bottomFace = i;
                                break;
                            }
                        }
                    }
                }

                if (topFace != -1 && bottomFace != -1)
                {
                    edge.UpperPoints = faces[topFace];
                    edge.LowerPoints = faces[bottomFace];

                    // UpperPoints is reordered so entry i matches contour point i in plan, then
                    // LowerPoints so entry i lies under UpperPoints entry i; the corner cuts rely
                    // on this index pairing.
                    for (int i = 0; i < plate.Contour.ContourPoints.Count; i++)
                    {
                        Point contourPoint = plate.Contour.ContourPoints[i] as Point;

                        for (int k = 0; k < edge.UpperPoints.Count; k++)
                        {
                            if (i != k && Geo.CompareTwoPoints2D(contourPoint, edge.UpperPoints[k]))
                            {
                                Point temp = new Point(edge.UpperPoints[i]);
                                edge.UpperPoints[i] = new Point(edge.UpperPoints[k]);
                                edge.UpperPoints[k] = temp;
                            }
                        }
                    }

                    for (int i = 0; i < edge.LowerPoints.Count; i++)
                    {
                        Point upperPoint = edge.UpperPoints[i];

                        for (int k = 0; k < edge.LowerPoints.Count; k++)
                        {
                            if (i != k && Geo.CompareTwoPoints2D(upperPoint, edge.LowerPoints[k]))
                            {
                                Point temp = new Point(edge.LowerPoints[i]);
                                edge.LowerPoints[i] = new Point(edge.LowerPoints[k]);
                                edge.LowerPoints[k] = temp;
                            }
                        }
                    }
                }

                // Each face pair is registered with both planes before they end.
                for (int i = 0; i < edge.UpperPoints.Count; i++)
                {
                    platePlane.AddPoints(edge.UpperPoints[i], edge.LowerPoints[i]);
                    edgePlane.AddPoints(edge.UpperPoints[i], edge.LowerPoints[i]);
                }

                platePlane.End();

                plate.Select();
                plate.Position.Depth = builder.PlateDepth;
                plate.Position.DepthOffset = builder.PlateDepthValue;
                plate.Modify();
            }
            else
            {
                plate = null;
            }
        }

        if (builder.CreateType != RoofPlateBuilder.CreateType2.Plates && builder.CreateType != RoofPlateBuilder.CreateType2.Preview)
        {
            DrawModelLines(edge.Outline);
        }

        if (builder.CreateType != RoofPlateBuilder.CreateType2.Plates && builder.CreateType != RoofPlateBuilder.CreateType2.ControlLines)
        {
            DrawGraphicLines(edge.Outline);
        }

        // An angle not strictly between MinimalAngle and MaximalAngle marks the edge inverted, and
        // FinalizePlates later deletes its plate: with limits 5 and 85, an angle of 5 is inverted
        // and 45 is not.
        edge.IsInverted = !Compare.GT(edge.Angle, builder.MinimalAngle) || !Compare.LT(edge.Angle, builder.MaximalAngle);
        edge.Plate = plate;

        edgePlane.End();

        if (edge.Plate != null)
            edge.Plate.Select();
    }

    /// <summary>
    /// Draws the outline as a closed loop, joining the last point back to the first.
    /// </summary>
    private void DrawGraphicLines(List<Point> points)
    {
        for (int i = 0; i < points.Count; i++)
        {
            int next = i + 1;

            if (next >= points.Count)
                next = 0;

            pelnovel.UI.DrawLine(points[i], points[next]);
        }
    }

    /// <summary>
    /// Same closed loop as DrawGraphicLines, drawn as model lines.
    /// </summary>
    private void DrawModelLines(List<Point> points)
    {
        for (int i = 0; i < points.Count; i++)
        {
            int next = i + 1;

            if (next >= points.Count)
                next = 0;

            GeometryHelper.DrawModelLine(points[i], points[next]);
        }
    }
}
