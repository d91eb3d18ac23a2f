/*
 * Derives the numeric cut parameters (start coordinates, length, angles, reference side,
 * orientation) for a cut between a start and an end point, plus helpers that classify cut
 * direction, pick part ends and handle polygons and planes of part solids. CalculateCutParameters
 * drives the flow: it calls CalculateCutAngles once, may rerun it against a local plane system,
 * then takes the angle from CalculateRotationAngle, which relies on GetSignedAngleBetween. The
 * shared pelnovel.SetPlane object is bracketed by Begin and End pairs around coordinate reads. The
 * polygon helpers turn solid faces into polygons, build planes from their first three points and
 * group coplanar faces.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using CS_BTL_Export__BELVATOR_;
using Tekla.Structures;
using Tekla.Structures.Catalogs;
using Tekla.Structures.Dialog;
using Tekla.Structures.Filtering;
using T3DG = Tekla.Structures.Geometry3d;
using T3M = Tekla.Structures.Model;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using T3S = Tekla.Structures.Solid;

internal partial class PartCutExporter
{
    /// <summary>
    /// Fills the ref outputs in place; referenceSide and direction keep the caller's values unless
    /// a branch below overwrites them. Orientation starts at 3 and becomes 4 only on the flat or
    /// in-band path.
    /// </summary>
    private void CalculateCutParameters(pelnovel.SetPlane setPlane, T3DG.CoordinateSystem coordinateSystem, T3DG.Point startPoint, T3DG.Point endPoint, ref int referenceSide, ref int orientation, ref double extra, ref double startX, ref double startY, ref double startZ, ref double direction, ref double depth, ref double angle, ref double inclination, ref double length, ref double rotation, ref double slope, T3DG.Point lowerPoint, T3DG.Point upperPoint)
    {
        T3DG.Point projectedPoint = new T3DG.Point();
        T3DG.Vector projectedVector = new T3DG.Vector();
        orientation = 3;

        CalculateCutAngles(
            setPlane,
            coordinateSystem,
            ref startX,
            ref startY,
            ref startZ,
            ref inclination,
            ref length,
            ref rotation,
            ref slope,
            ref projectedPoint,
            ref projectedVector,
            startPoint,
            endPoint,
            upperPoint,
            lowerPoint
        );

        // Inclination is in degrees from 0 to 180, so the tests against 1 and 179 pick cuts whose
        // end lies almost in the start's Y plane.
        bool isFlat = pelnovel.Compare.LT(inclination, 1) || pelnovel.Compare.GT(inclination, 179);

        // The second alternative is tested on start and end Y against upperPoint.Y and
        // lowerPoint.Y, which covers cuts lying between the two bounds.
        if (
            isFlat
            || (
                pelnovel.Compare.LT(startPoint.Y, upperPoint.Y)
                && pelnovel.Compare.GT(startPoint.Y, lowerPoint.Y)
                && pelnovel.Compare.LT(endPoint.Y, upperPoint.Y)
                && pelnovel.Compare.GT(endPoint.Y, lowerPoint.Y)
            )
        )
        {
            orientation = 4;

            // CalculateCutAngles below opens its own Begin with planeSystem inside this outer
            // Begin, and the End after the rotation angle closes this outer one.
            setPlane.Begin(
                new T3DG.Point(),
                new T3DG.Vector(100, 0, 0),
                new T3DG.Vector(0, 0, 100)
            );

            T3DG.CoordinateSystem planeSystem = new T3DG.CoordinateSystem();
            // The local origin sits at the upper Y and lower Z bounds, with X and Y axes along the
            // global ones.
            planeSystem.Origin = new T3DG.Point(0, upperPoint.Y, lowerPoint.Z);
            planeSystem.AxisX = new T3DG.Vector(100, 0, 0);
            planeSystem.AxisY = new T3DG.Vector(0, 100, 0);

            CalculateCutAngles(
                setPlane,
                planeSystem,
                ref startX,
                ref startY,
                ref startZ,
                ref inclination,
                ref length,
                ref rotation,
                ref slope,
                ref projectedPoint,
                ref projectedVector,
                startPoint,
                endPoint,
                upperPoint,
                lowerPoint
            );

            // The angle is taken from the projected vector recomputed in planeSystem, not from the
            // first pass.
            angle = CalculateRotationAngle(startPoint, endPoint, lowerPoint, projectedVector, ref direction);

            setPlane.End();

            // If the second pass is still flat, the cut is rebuilt as orientation 3 with fixed
            // depth and direction values.
            if (
                pelnovel.Compare.LT(inclination, 1)
                || pelnovel.Compare.GT(inclination, 179)
            )
            {
                direction = 100;
                orientation = 3;

                setPlane.Begin(coordinateSystem);

                startX = startPoint.X;
                startY = -startPoint.Z;
                // Unlike CalculateCutAngles, the Y-derived coordinate is offset by 10 here,
                // matching the depth of 10 set below.
                startZ = startPoint.Y + 10;

                setPlane.End();

                if (pelnovel.Compare.LT(startPoint.X, upperPoint.X))
                {
                    referenceSide = 4;
                }

                depth = 10;

                projectedPoint = new T3DG.Point(startPoint.X, endPoint.Y, endPoint.Z);
                projectedVector = new T3DG.Vector(projectedPoint - startPoint);
                // The projection keeps the start X and takes the end's Y and Z, so the angle
                // measures the cut's turn in the Y–Z plane against the negative Y axis.
                angle = GetSignedAngleBetween(projectedVector, new T3DG.Vector(0, -100, 0));
                inclination = GeometryExtensions.ToDegrees(
                    projectedVector.GetAngleBetween(new T3DG.Vector(endPoint - startPoint))
                );
                // The flat cut runs along X, so its length is the X span rather than the Y span
                // used by CalculateCutAngles.
                length = System.Math.Abs(endPoint.X - startPoint.X);
            }
        }
        else
        {
            angle = CalculateRotationAngle(startPoint, endPoint, lowerPoint, projectedVector, ref direction);
        }

        // Sign flips run after every branch, so slope and rotation from either pass are adjusted
        // by the end's position in X and Z relative to the start.
        if (pelnovel.Compare.GT(endPoint.X, startPoint.X))
        {
            slope = slope * -1;
        }

        if (pelnovel.Compare.GT(endPoint.Z, startPoint.Z))
        {
            rotation = rotation * -1;
        }
    }

    /// <summary>
    /// Reads start coordinates inside the given coordinate system, then computes length and three
    /// angles from the raw start and end points. upperPoint and lowerPoint are accepted but not
    /// read here.
    /// </summary>
    private void CalculateCutAngles(pelnovel.SetPlane setPlane, T3DG.CoordinateSystem coordinateSystem, ref double startX, ref double startY, ref double startZ, ref double inclination, ref double length, ref double rotation, ref double slope, ref T3DG.Point projectedPoint, ref T3DG.Vector projectedVector, T3DG.Point startPoint, T3DG.Point endPoint, T3DG.Point upperPoint, T3DG.Point lowerPoint)
    {
        setPlane.Begin(coordinateSystem);

        startX = startPoint.X;
        // Axes are remapped: model X stays X, negated Z becomes Y and Y becomes Z.
        startY = -startPoint.Z;
        startZ = startPoint.Y;

        setPlane.End();

        length = System.Math.Abs(endPoint.Y - startPoint.Y);

        // When the Y span is judged zero by Compare.ZR, the X span is used, so a cut lying in the
        // X–Z plane still gets a length.
        if (pelnovel.Compare.ZR(length))
        {
            length = System.Math.Abs(endPoint.X - startPoint.X);
        }

        // Projecting the end onto the start's Y level makes inclination the tilt out of that
        // level: start (0,0,0), end (100,100,0) gives projected (100,0,0) and 45 degrees.
        projectedPoint = new T3DG.Point(endPoint.X, startPoint.Y, endPoint.Z);
        projectedVector = new T3DG.Vector(projectedPoint - startPoint);
        inclination = GeometryExtensions.ToDegrees(
            projectedVector.GetAngleBetween(new T3DG.Vector(endPoint - startPoint))
        );

        // Rotation uses only the Y and Z differences: end (0,-50,50) from the origin gives the
        // vector (0,-50,50) and 45 degrees from (0,-100,0).
        rotation = GeometryExtensions.ToDegrees(
            new T3DG.Vector(0, -100, 0)
                .GetAngleBetween(
                    new T3DG.Vector(
                        new T3DG.Point(startPoint.X, endPoint.Y, endPoint.Z) - startPoint
                    )
                )
        );

        // Slope uses only the X and Y differences, measured from the same negative Y reference.
        slope = GeometryExtensions.ToDegrees(
            new T3DG.Vector(0, -100, 0)
                .GetAngleBetween(
                    new T3DG.Vector(
                        new T3DG.Point(endPoint.X, endPoint.Y, startPoint.Z) - startPoint
                    )
                )
        );
    }

    /// <summary>
    /// Returns the signed angle between the vector and the X axis; the argument order, and so the
    /// angle's sense, depends on where the start lies.
    /// </summary>
    private double CalculateRotationAngle(T3DG.Point startPoint, T3DG.Point endPoint, T3DG.Point lowerPoint, T3DG.Vector vector, ref double direction)
    {
        T3DG.Vector xAxis = new T3DG.Vector(100, 0, 0);

        // When the first argument of Compare.LE or Compare.LT wins, the caller's direction value
        // is negated and the vector becomes the first argument; otherwise direction is left
        // unchanged.
        if (
            pelnovel.Compare.LE(startPoint.Y, lowerPoint.Y)
            || pelnovel.Compare.LT(startPoint.Y, endPoint.Y)
        )
        {
            direction = direction * -1;
            return GetSignedAngleBetween(vector, xAxis);
        }

        return GetSignedAngleBetween(xAxis, vector);
    }

    /// <summary>
    /// Extends the unsigned angle (0 to 180) to 0–360 using the sign of the cross product's Y
    /// component. For X then Z the cross product points to negative Y and 90 is kept; for Z then X
    /// it points to positive Y, giving 270.
    /// </summary>
    public static double GetSignedAngleBetween(T3DG.Vector first, T3DG.Vector second)
    {
        double angle = GeometryExtensions.ToDegrees(first.GetAngleBetween(second));

        T3DG.Vector normal = first.GetNormal().Cross(second.GetNormal()).GetNormal();

        if (pelnovel.Compare.GT(normal.Y, 0))
        {
            angle = 360 - angle;
        }

        return angle;
    }

    /// <summary>
    /// Points at or beyond either Y bound count as vertical; points strictly between the bounds
    /// stay horizontal.
    /// </summary>
    private ExportConstants.cutDirection GetCutDirection(T3DG.Point point, T3DG.Point upperPoint, T3DG.Point lowerPoint)
    {
        ExportConstants.cutDirection direction = ExportConstants.cutDirection.HORIZONTAL;

        if (
            pelnovel.Compare.GE(point.Y, upperPoint.Y)
            || pelnovel.Compare.LE(point.Y, lowerPoint.Y)
        )
        {
            direction = ExportConstants.cutDirection.VERTICAL;
        }

        return direction;
    }

    /// <summary>
    /// Keeps the first occurrence of each point in its original order and replaces the caller's
    /// list reference. Matching relies on ArrayList.Contains, which uses the point's Equals.
    /// </summary>
    private void RemoveDuplicatePoints(ref ArrayList points)
    {
        ArrayList uniquePoints = new ArrayList();

        foreach (T3DG.Point point in points)
        {
            if (uniquePoints.Contains(point))
            {
                continue;
            }

            uniquePoints.Add(point);
        }

        points = uniquePoints;
    }

    /// <summary>
    /// Starts as vertical and switches to horizontal when any point has a Z magnitude that exceeds
    /// both its X and Y magnitudes; an empty call stays vertical.
    /// </summary>
    private ExportConstants.cutDirection GetCutDirectionFromPoints(params T3DG.Point[] points)
    {
        ExportConstants.cutDirection direction = ExportConstants.cutDirection.VERTICAL;

        foreach (T3DG.Point point in points)
        {
            if (pelnovel.Compare.GT(System.Math.Abs(point.Z), System.Math.Abs(point.X)) && pelnovel.Compare.GT(System.Math.Abs(point.Z), System.Math.Abs(point.Y)))
            {
                direction = ExportConstants.cutDirection.HORIZONTAL;
            }
        }

        return direction;
    }

    /// <summary>
    /// Reads only the first two entries, so the list needs at least two points. Ties between the Y
    /// and Z spans fall to horizontal: (0,0,0) to (0,10,5) is vertical.
    /// </summary>
    private ExportConstants.cutDirection GetCutDirectionFromLine(ArrayList points)
    {
        T3DG.Vector lineVector = new T3DG.Vector(
            (points[0] as T3DG.Point) - (points[1] as T3DG.Point)
        );

        bool isVertical = pelnovel.Compare.GT(
            System.Math.Abs(lineVector.Y),
            System.Math.Abs(lineVector.Z)
        );

        if (isVertical)
        {
            return ExportConstants.cutDirection.VERTICAL;
        }

        return ExportConstants.cutDirection.HORIZONTAL;
    }

    /// <summary>
    /// Appends to result without clearing it; candidates are tested in order and duplicates in
    /// candidatePolygons are not filtered.
    /// </summary>
    private void FindCoplanarPolygons(List<T3M.Polygon> referencePolygons, List<T3M.Polygon> candidatePolygons, List<T3M.Polygon> excludedPolygons, ref List<T3M.Polygon> result)
    {
        foreach (T3M.Polygon polygon in candidatePolygons)
        {
            bool isParallelToExcluded = false;

            T3DG.GeometricPlane plane = GetPlane(polygon);

            foreach (T3M.Polygon excluded in excludedPolygons)
            {
                // Any parallel excluded plane rejects the candidate, even one far away, since only
                // orientation is compared here.
                if (T3DG.Parallel.PlaneToPlane(plane, GetPlane(excluded)))
                {
                    isParallelToExcluded = true;
                }
            }

            if (isParallelToExcluded)
            {
                continue;
            }

            foreach (T3M.Polygon reference in referencePolygons)
            {
                T3DG.GeometricPlane referencePlane = GetPlane(reference);
                // Parallel planes with a zero origin-to-plane distance are the same plane; the
                // break adds the candidate once even if several references match.
                if (
                    T3DG.Parallel.PlaneToPlane(plane, referencePlane)
                    && pelnovel.Compare.ZR(
                        T3DG.Distance.PointToPlane(plane.Origin, referencePlane)
                    )
                )
                {
                    result.Add(polygon);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Swaps coordinates inside the existing point objects, so every other reference to either
    /// object sees the swap. The copy is needed because first is overwritten before second is set.
    /// </summary>
    private void SwapPoints(ref T3DG.Point first, ref T3DG.Point second)
    {
        T3DG.Point copy = new T3DG.Point(first);

        first.X = second.X;
        first.Y = second.Y;
        first.Z = second.Z;

        second.X = copy.X;
        second.Y = copy.Y;
        second.Z = copy.Z;
    }

    /// <summary>
    /// Returns the polygon's own point object with the lowest X among those not at excludedPoint.
    /// If no point qualifies, the result keeps X at double.MaxValue with Y and Z zero.
    /// </summary>
    private T3DG.Point GetLeftmostOtherPoint(T3M.Polygon polygon, T3DG.Point excludedPoint)
    {
        T3DG.Point result = new T3DG.Point();
        result.X = double.MaxValue;

        foreach (T3DG.Point point in polygon.Points)
        {
            if (
                pelnovel.Compare.LT(point.X, result.X)
                && pelnovel.Compare.GT(
                    T3DG.Distance.PointToPoint(point, excludedPoint),
                    0
                )
            )
            {
                result = point;
            }
        }

        return result;
    }

    /// <summary>
    /// True when no point of other is above the highest Z of reference. With an empty reference
    /// polygon the bound stays double.MinValue.
    /// </summary>
    private bool IsNotHigher(T3M.Polygon reference, T3M.Polygon other)
    {
        bool result = true;
        double maximumZ = double.MinValue;

        foreach (T3DG.Point point in reference.Points)
        {
            if (pelnovel.Compare.GT(point.Z, maximumZ))
            {
                maximumZ = point.Z;
            }
        }

        foreach (T3DG.Point point in other.Points)
        {
            if (pelnovel.Compare.GT(point.Z, maximumZ))
            {
                result = false;
                break;
            }
        }

        return result;
    }

    /// <summary>
    /// Returns 1 when the first part's solid reaches at least as far in X as the second's, else 2,
    /// so ties give 1.
    /// </summary>
    private int GetPartOrder(Part first, Part second)
    {
        int order = 2;

        if (pelnovel.Compare.GE(
                first.GetSolid(T3M.Solid.SolidCreationTypeEnum.NORMAL).MaximumPoint.X,
                second.GetSolid(T3M.Solid.SolidCreationTypeEnum.NORMAL).MaximumPoint.X
            )
        )
        {
            order = 1;
        }

        return order;
    }

    /// <summary>
    /// Uses a fresh SetPlane over a new Model, independent of any caller's plane.
    /// </summary>
    private int GetAxisDirection(T3DG.CoordinateSystem coordinateSystem)
    {
        int direction = 1;

        T3DG.Point origin = new T3DG.Point(0, 0, 0);
        T3DG.Point axisPoint = new T3DG.Point(0, 0, 1000);

        pelnovel.SetPlane setPlane = new pelnovel.SetPlane(
            new T3M.Model()
        );

        T3DG.Point[] points = new T3DG.Point[2];
        points[0] = origin;
        points[1] = axisPoint;

        // Both points are registered before Begin, and their X values are compared only after it.
        // A result of 2 marks the local Z point having the lower X.
        setPlane.AddPoints(points);
        setPlane.Begin(coordinateSystem);

        if (pelnovel.Compare.LT(axisPoint.X, origin.X))
        {
            direction = 2;
        }

        setPlane.End();

        return direction;
    }

    /// <summary>
    /// Reads the solid extremes and the fitting origin between Begin and End on the part's own
    /// coordinate system.
    /// </summary>
    private int GetFittingEnd(T3M.Part part, T3M.Fitting fitting)
    {
        int end = 1;
        pelnovel.SetPlane setPlane = new pelnovel.SetPlane(new T3M.Model());

        T3DG.CoordinateSystem coordinateSystem = part.GetCoordinateSystem();

        setPlane.Begin(coordinateSystem);

        T3DG.Point minimumPoint = part
            .GetSolid(T3M.Solid.SolidCreationTypeEnum.NORMAL)
            .MinimumPoint;

        T3DG.Point maximumPoint = part
            .GetSolid(T3M.Solid.SolidCreationTypeEnum.NORMAL)
            .MaximumPoint;

        // End 2 means the fitting is closer to the minimum X end: min 0, max 6000, origin at 100
        // gives 100 against 5900. Equal distances keep 1.
        if (pelnovel.Compare.LT(
                System.Math.Abs(fitting.Plane.Origin.X - minimumPoint.X),
                System.Math.Abs(fitting.Plane.Origin.X - maximumPoint.X)
            )
        )
        {
            end = 2;
        }

        setPlane.End();

        return end;
    }

    /// <summary>
    /// Only the first loop of each face is read; faces with no loop, or with fewer than three
    /// vertices, produce no polygon.
    /// </summary>
    private static List<T3M.Polygon> GetPolygonsFromFaces(T3S.FaceEnumerator faces)
    {
        List<T3M.Polygon> polygons = new List<T3M.Polygon>();

        while (faces.MoveNext())
        {
            T3S.Face face = faces.Current as T3S.Face;

            T3S.LoopEnumerator loops = face.GetLoopEnumerator();

            if (!loops.MoveNext())
            {
                continue;
            }

            T3S.Loop loop = loops.Current as T3S.Loop;

            T3S.VertexEnumerator vertices = loop.GetVertexEnumerator();

            T3M.Polygon polygon = new T3M.Polygon();

            while (vertices.MoveNext())
            {
                T3DG.Point point = vertices.Current as T3DG.Point;
                polygon.Points.Add(point);
            }

            if (polygon.Points.Count > 2)
            {
                polygons.Add(polygon);
            }
        }

        return polygons;
    }

    /// <summary>
    /// Returns null for fewer than three points. The plane is anchored at the second point with
    /// edges to the first and third, so collinear first points make no usable plane.
    /// </summary>
    private static T3DG.GeometricPlane GetPlane(T3M.Polygon polygon)
    {
        T3DG.GeometricPlane plane = null;

        if (polygon.Points.Count > 2)
        {
            T3DG.Point origin = polygon.Points[1] as T3DG.Point;

            T3DG.Vector firstVector = new T3DG.Vector(
                (polygon.Points[0] as T3DG.Point) - (polygon.Points[1] as T3DG.Point)
            );

            T3DG.Vector secondVector = new T3DG.Vector(
                (polygon.Points[2] as T3DG.Point) - (polygon.Points[1] as T3DG.Point)
            );

            plane = new T3DG.GeometricPlane(origin, firstVector, secondVector);
        }

        return plane;
    }

    /// <summary>
    /// Orders the points second, first, third, the same corner-first order GetPlane uses, and
    /// returns null for fewer than three points.
    /// </summary>
    private static List<T3DG.Point> GetFirstThreePoints(T3M.Polygon polygon)
    {
        List<T3DG.Point> points = null;

        if (polygon.Points.Count > 2)
        {
            T3DG.Point second = polygon.Points[1] as T3DG.Point;

            T3DG.Point first = polygon.Points[0] as T3DG.Point;

            T3DG.Point third = polygon.Points[2] as T3DG.Point;

            points = new List<T3DG.Point>();

            points.Add(second);
            points.Add(first);
            points.Add(third);
        }

        return points;
    }
}
