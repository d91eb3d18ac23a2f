/*
 * Static and instance helpers that turn points, vectors, polygons and part solids into cut
 * directions, cut sides and numeric side codes for Tekla Structures parts. GetPolygonsFromFaces
 * turns a solid's faces into polygons, and the plane helpers turn a polygon into a GeometricPlane,
 * which FilterParallelPolygons uses to compare faces. The part-based methods read RAW or NORMAL
 * solids of the given parts, and two of them wrap their reads in a pelnovel.SetPlane Begin/End
 * pair. All numeric comparisons go through pelnovel.Compare, and the class keeps no state of its
 * own.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;
using FaceEnumerator = Tekla.Structures.Solid.FaceEnumerator;
using model = Tekla.Structures.Model;
using exc = RenraRio.ExportConstants;
using Vector = Tekla.Structures.Geometry3d.Vector;
using Pnt = Tekla.Structures.Geometry3d.Point;

internal partial class CutGeometryHelper
{

    /// <summary>
    /// Returns an angle in the range 0 to 360 instead of 0 to 180, using the Y component of the
    /// unit normal of the two vectors' cross product to pick the half. For example, an unsigned
    /// angle of 90 whose cross normal points toward +Y becomes 270, and one whose normal points
    /// toward -Y stays 90.
    /// </summary>
    public static double GetSignedAngle(Vector firstVector, Vector secondVector)
    {
        // GetAngleBetween gives the unsigned angle, which is then passed through
        // DoubleExtensions.ToDegrees.
        double angle = DoubleExtensions.ToDegrees(firstVector.GetAngleBetween(secondVector));
        Vector normal = firstVector.GetNormal().Cross(secondVector.GetNormal()).GetNormal();
        if (pelnovel.Compare.GT(normal.Y, 0d))
        {
            angle = 360d - angle;
        };
        return angle;
    }

    /// <summary>
    /// Builds a new vector and leaves the input unchanged; each component is rounded on its own
    /// with Math.Round, so (1.23456, 0, -2.5) with 2 digits becomes (1.23, 0, -2.5).
    /// </summary>
    private Vector RoundVector(Vector vector, int digits)
    {
        Vector roundedVector = new Vector();
        roundedVector.X = Math.Round(vector.X, digits);
        roundedVector.Y = Math.Round(vector.Y, digits);
        roundedVector.Z = Math.Round(vector.Z, digits);
        return roundedVector;
    }

    /// <summary>
    /// The two flags choose whether each bound counts as inside. For example, with min 0 and max
    /// 10, a value of 10 is in range only when includeMax is true, and a value of 0 only when
    /// includeMin is true.
    /// </summary>
    public static bool IsInRange(double min, double max, double value, bool includeMin, bool includeMax)
    {
        bool result = false;
        if (includeMin && includeMax)
        {
            if (pelnovel.Compare.GE(value, min) && pelnovel.Compare.LE(value, max))
            {
                result = true;
            };
        }
        else if (includeMin)
        {
            if (pelnovel.Compare.GE(value, min) && pelnovel.Compare.LT(value, max))
            {
                result = true;
            };
        }
        else if (includeMax)
        {
            if (pelnovel.Compare.GT(value, min) && pelnovel.Compare.LE(value, max))
            {
                result = true;
            };
        }
        else
        {
            if (pelnovel.Compare.GT(value, min) && pelnovel.Compare.LT(value, max))
            {
                result = true;
            };
        };
        return result;
    }

    /// <summary>
    /// Returns HORIZONTAL only when point.Y lies strictly between secondPoint.Y and firstPoint.Y.
    /// For example, with firstPoint.Y 100 and secondPoint.Y 0, a point at Y 50 gives HORIZONTAL,
    /// while Y 100 or Y 120 gives VERTICAL.
    /// </summary>
    private exc.cutDirection GetCutDirection(Pnt point, Pnt firstPoint, Pnt secondPoint)
    {
        exc.cutDirection direction = exc.cutDirection.HORIZONTAL;
        if (pelnovel.Compare.GE(point.Y, firstPoint.Y) || pelnovel.Compare.LE(point.Y, secondPoint.Y))
        {
            direction = exc.cutDirection.VERTICAL;
        };
        return direction;
    }

    /// <summary>
    /// Keeps the first occurrence of each point in its original order and replaces the caller's
    /// list reference with a new ArrayList. Equality is decided by ArrayList.Contains, so it uses
    /// Pnt's Equals.
    /// </summary>
    private void RemoveDuplicatePoints(ref ArrayList points)
    {
        ArrayList uniquePoints = new ArrayList();
        foreach (Pnt point in points)
        {
            if (!uniquePoints.Contains(point))
            {
                uniquePoints.Add(point);
            };
        };
        points = uniquePoints;
    }

    /// <summary>
    /// The points are read as direction vectors. The result becomes HORIZONTAL as soon as any one
    /// of them has a Z magnitude greater than both its X and Y magnitudes, so (0, 0, 1) gives
    /// HORIZONTAL and (1, 0, 1) does not. With no points the result stays VERTICAL.
    /// </summary>
    private exc.cutDirection GetCutDirectionFromPoints(params Pnt[] points)
    {
        exc.cutDirection direction = exc.cutDirection.VERTICAL;
        foreach (Pnt point in points)
        {
            if (pelnovel.Compare.GT(Math.Abs(point.Z), Math.Abs(point.X)) && pelnovel.Compare.GT(Math.Abs(point.Z), Math.Abs(point.Y)))
            {
                direction = exc.cutDirection.HORIZONTAL;
            };
        };
        return direction;
    }

    /// <summary>
    /// First decides the direction from the polygon points that are not cut points, then picks a
    /// side number by comparing the cutting part's RAW solid extent with the part's RAW maximum
    /// point. The vertical case uses Z and gives side4 or side2; the horizontal case uses Y and
    /// gives side3 or side1.
    /// </summary>
    private exc.cutSide GetCutSide(model.Part part, List<model.Polygon> polygons, List<Pnt> cutPoints, model.Part cuttingPart)
    {
        exc.cutDirection direction = exc.cutDirection.VERTICAL;
        List<Pnt> otherPoints = new List<Pnt>();
        foreach (model.Polygon polygon in polygons)
        {
            foreach (Pnt point in polygon.Points)
            {
                // List.Contains matches with Pnt's Equals, so only points equal to a cut point are
                // left out.
                if (!cutPoints.Contains(point))
                {
                    otherPoints.Add(new Pnt(point));
                };
            };
        };
        // When this loop ends, count equals otherPoints.Count only if every other point lies
        // strictly above cutPoints[0].Y or every one lies strictly below it. As soon as a point is
        // not above, the count restarts and only points below are counted. A point level with the
        // cut, or a mix of above and below, leaves the count short. cutPoints[0] is read only when
        // there is at least one other point.
        int count = 0;
        foreach (Pnt point in otherPoints)
        {
            if (pelnovel.Compare.LT(cutPoints[0].Y, point.Y))
            {
                count++;
            }
            else
            {
                count = 0;
                foreach (Pnt lowerPoint in otherPoints)
                {
                    if (pelnovel.Compare.GT(cutPoints[0].Y, lowerPoint.Y))
                    {
                        count++;
                    }
                    else
                    {
                        count = 0;
                        break;
                    };
                };
                break;
            };
        };
        // With no other points, count and Count are both 0, so the cut is treated as HORIZONTAL.
        if (count == otherPoints.Count)
        {
            direction = exc.cutDirection.HORIZONTAL;
        };
        Pnt partMax = part.GetSolid(model.Solid.SolidCreationTypeEnum.RAW).MaximumPoint;
        Pnt cuttingMax = cuttingPart.GetSolid(model.Solid.SolidCreationTypeEnum.RAW).MaximumPoint;
        Pnt cuttingMin = cuttingPart.GetSolid(model.Solid.SolidCreationTypeEnum.RAW).MinimumPoint;
        exc.cutSide side;
        if (direction == exc.cutDirection.VERTICAL)
        {
            Pnt highestPoint;
            // Uses whichever of the cutting solid's extreme points has the larger Z. Reaching or
            // passing the part's top Z means side4.
            if (pelnovel.Compare.GT(cuttingMax.Z, cuttingMin.Z))
            {
                highestPoint = cuttingMax;
            }
            else
            {
                highestPoint = cuttingMin;
            };
            if (pelnovel.Compare.GE(highestPoint.Z, partMax.Z))
            {
                side = exc.cutSide.side4;
            }
            else
            {
                side = exc.cutSide.side2;
            };
        }
        else
        {
            Pnt highestPoint;
            // Same test as the vertical case, but on Y: reaching or passing the part's maximum Y
            // means side3, otherwise side1.
            if (pelnovel.Compare.GT(cuttingMax.Y, cuttingMin.Y))
            {
                highestPoint = cuttingMax;
            }
            else
            {
                highestPoint = cuttingMin;
            };
            if (pelnovel.Compare.GE(highestPoint.Y, partMax.Y))
            {
                side = exc.cutSide.side3;
            }
            else
            {
                side = exc.cutSide.side1;
            };
        };
        return side;
    }

    /// <summary>
    /// Reads only the first two points, so the list needs at least two. The segment is VERTICAL
    /// when its Y change is larger in magnitude than its Z change, and ties go to HORIZONTAL. For
    /// example, (0,0,0) to (0,100,10) gives VERTICAL.
    /// </summary>
    private exc.cutDirection GetLineDirection(ArrayList points)
    {
        exc.cutDirection direction;
        if (pelnovel.Compare.GT(Math.Abs(new Vector((points[0] as Pnt) - (points[1] as Pnt)).Y), Math.Abs(new Vector((points[0] as Pnt) - (points[1] as Pnt)).Z)))
        {
            direction = exc.cutDirection.VERTICAL;
        }
        else
        {
            direction = exc.cutDirection.HORIZONTAL;
        };
        return direction;
    }

    /// <summary>
    /// Adds candidates to result, which is appended to and never cleared. A candidate is dropped if
    /// its plane is parallel to any excluded polygon's plane. Otherwise it is kept only when it is
    /// both parallel to and coplanar with at least one reference polygon. The break makes each
    /// candidate appear at most once per call.
    /// </summary>
    private void FilterParallelPolygons(List<model.Polygon> referencePolygons, List<model.Polygon> candidatePolygons, List<model.Polygon> excludedPolygons, ref List<model.Polygon> result)
    {
        foreach (model.Polygon candidate in candidatePolygons)
        {
            bool setPlanes = false;
            GeometricPlane candidatePlane = GetPolygonPlane(candidate);
            foreach (model.Polygon excluded in excludedPolygons)
            {
                if (Parallel.PlaneToPlane(candidatePlane, GetPolygonPlane(excluded)))
                {
                    setPlanes = true;
                };
            };
            if (setPlanes)
            {
                continue;
            };
            foreach (model.Polygon reference in referencePolygons)
            {
                GeometricPlane referencePlane = GetPolygonPlane(reference);
                // Parallel alone would also accept faces offset from the reference; the
                // zero-distance test of the candidate origin keeps only faces in the same plane.
                if (Parallel.PlaneToPlane(candidatePlane, referencePlane) && pelnovel.Compare.ZR(Distance.PointToPlane(candidatePlane.Origin, referencePlane)))
                {
                    result.Add(candidate);
                    break;
                };
            };
        };
    }
    /// <summary>
    /// Swaps coordinates in place, so both point objects change and the references stay the same.
    /// copyP2 is the same object as p1, so the three writes on copyP2 and p1 give p1 all of p2's
    /// coordinates. The saved copy copyP1 then supplies p1's old values to p2.
    /// </summary>
    private void SwapPointCoordinates(ref Pnt p1, ref Pnt p2)
    {
        Pnt copyP1 = new Pnt(p1);
        Pnt copyP2 = p1;
        copyP2.X = p2.X;
        copyP2.Y = p2.Y;
        p1.Z = p2.Z;
        p2.X = copyP1.X;
        p2.Y = copyP1.Y;
        p2.Z = copyP1.Z;
    }
    /// <summary>
    /// Returns the polygon point with the smallest X, skipping any point at distance zero from p1;
    /// it does not measure distance to p1 otherwise. The result is the polygon's own point
    /// instance. On a tie the earliest point wins. If no point qualifies, the sentinel with X =
    /// Double.MaxValue and Y, Z of 0 is returned.
    /// </summary>
    private Pnt FindNearestPointByX(model.Polygon pol1, Pnt p1)
    {
        Pnt p = new Pnt();
        p.X = Double.MaxValue;
        foreach (Pnt o in pol1.Points)
        {
            if (pelnovel.Compare.LT(o.X, p.X) && pelnovel.Compare.GT(Distance.PointToPoint(o, p1), 0))
            {
                p = o;
            };
        };
        return p;
    }
    /// <summary>
    /// True when no point of p2 is higher in Z than the highest point of p1. An empty p2 gives
    /// true. An empty p1 leaves the maximum at Double.MinValue, so almost any point in p2 makes the
    /// result false.
    /// </summary>
    private bool IsBelowInZ(model.Polygon p1, model.Polygon p2)
    {
        bool result = true;
        double maxZ1 = Double.MinValue;
        foreach (Pnt p in p1.Points)
        {
            if (pelnovel.Compare.GT(p.Z, maxZ1))
            {
                maxZ1 = p.Z;
            };
        };
        foreach (Pnt otherPoint in p2.Points)
        {
            if (pelnovel.Compare.GT(otherPoint.Z, maxZ1))
            {
                result = false;
                break;
            };
        };
        return result;
    }
    /// <summary>
    /// Same test as IsBelowInZ, but on Y: true when no point of p2 has a greater Y than p1's
    /// largest Y.
    /// </summary>
    private bool IsBehindInY(model.Polygon p1, model.Polygon p2)
    {
        bool result = true;
        double maxY1 = Double.MinValue;
        foreach (Pnt p in p1.Points)
        {
            if (pelnovel.Compare.GT(p.Y, maxY1))
            {
                maxY1 = p.Y;
            };
        };
        foreach (Pnt otherPoint in p2.Points)
        {
            if (pelnovel.Compare.GT(otherPoint.Y, maxY1))
            {
                result = false;
                break;
            };
        };
        return result;
    }
    /// <summary>
    /// Each list's element 0 must be an ArrayList of points. From each set the two points with the
    /// largest Y are taken as an edge, and the two edges are intersected as infinite lines into p.
    /// p and the two start points are changed only when both sets give two points. On equal Y the
    /// earlier point is taken.
    /// </summary>
    private void IntersectOuterEdgesXY(ref Pnt p, ref Pnt firstEdgeStart, ref Pnt secondEdgeStart, ArrayList points1, ArrayList points2)
    {
        if (points1 != null && points2 != null && (points1[0] as ArrayList).Count > 0 && (points2[0] as ArrayList).Count > 0)
        {
            double maxValue;
            int maxindex;
            List<Pnt> allPoints1 = new List<Pnt>();
            List<Pnt> newPoints1 = new List<Pnt>();
            Pnt firstEdgeEnd = null;
            Pnt secondEdgeEnd = null;
            foreach (Pnt ppp in (points1[0] as ArrayList))
            {
                allPoints1.Add(ppp);
            }
            // Two passes of selecting the maximum and removing it give the top two points by Y,
            // highest first, without sorting the whole list.
            for (int q = 0; q < 2; q++)
            {
                maxindex = -1;
                maxValue = Double.MinValue;
                for (int w = 0; w < allPoints1.Count; w++)
                {
                    if (pelnovel.Compare.GT(allPoints1[w].Y, maxValue))
                    {
                        maxindex = w;
                        maxValue = allPoints1[w].Y;
                    };
                };
                if (maxindex != -1)
                {
                    newPoints1.Add(allPoints1[maxindex]);
                    allPoints1.RemoveAt(maxindex);
                };
            };
            // The first edge starts at the higher of its two points in Z.
            if (newPoints1.Count > 1)
            {
                if (pelnovel.Compare.GT(newPoints1[0].Z, newPoints1[1].Z))
                {
                    firstEdgeStart = newPoints1[0];
                    firstEdgeEnd = newPoints1[1];
                }
                else
                {
                    firstEdgeStart = newPoints1[1];
                    firstEdgeEnd = newPoints1[0];
                };
            };
            List<Pnt> allPoints2 = new List<Pnt>();
            newPoints1 = new List<Pnt>();
            foreach (Pnt ppp in (points2[0] as ArrayList))
            {
                allPoints2.Add(ppp);
            }
            for (int q = 0; q < 2; q++)
            {
                maxindex = -1;
                maxValue = Double.MinValue;
                for (int w = 0; w < allPoints2.Count; w++)
                {
                    if (pelnovel.Compare.GT(allPoints2[w].Y, maxValue))
                    {
                        maxindex = w;
                        maxValue = allPoints2[w].Y;
                    };
                };
                if (maxindex != -1)
                {
                    newPoints1.Add(allPoints2[maxindex]);
                    allPoints2.RemoveAt(maxindex);
                };
            };
            // The second edge starts at its lower point in Z, the opposite of the first edge.
            if (newPoints1.Count > 1 && pelnovel.Compare.GT(newPoints1[1].Z, newPoints1[0].Z))
            {
                secondEdgeStart = newPoints1[0];
                secondEdgeEnd = newPoints1[1];
            }
            else if (newPoints1.Count > 1)
            {
                secondEdgeStart = newPoints1[1];
                secondEdgeEnd = newPoints1[0];
            };
            if (secondEdgeStart != null && secondEdgeEnd != null && firstEdgeStart != null && firstEdgeEnd != null)
            {
                // Point1 of the LineToLine result is the intersection point on the first line.
                p = Intersection.LineToLine(new Line(firstEdgeStart, firstEdgeEnd), new Line(secondEdgeStart, secondEdgeEnd)).Point1;
            };
        };
    }
    /// <summary>
    /// Works like IntersectOuterEdgesXY, but each edge is made of the two points with the largest Z
    /// instead of Y. The edge start is then chosen by Y.
    /// </summary>
    private void IntersectOuterEdgesXZ(ref Pnt p, ref Pnt firstEdgeStart, ref Pnt secondEdgeStart, ArrayList points1, ArrayList points2)
    {
        if (points1 != null && points2 != null && (points1[0] as ArrayList).Count > 0 && (points2[0] as ArrayList).Count > 0)
        {
            double maxValue;
            int maxindex;
            List<Pnt> allPoints1 = new List<Pnt>();
            List<Pnt> newPoints1 = new List<Pnt>();
            Pnt firstEdgeEnd = null;
            Pnt secondEdgeEnd = null;
            foreach (Pnt ppp in (points1[0] as ArrayList))
            {
                allPoints1.Add(ppp);
            }
            for (int q = 0; q < 2; q++)
            {
                maxindex = -1;
                maxValue = Double.MinValue;
                for (int w = 0; w < allPoints1.Count; w++)
                {
                    if (pelnovel.Compare.GT(allPoints1[w].Z, maxValue))
                    {
                        maxindex = w;
                        maxValue = allPoints1[w].Z;
                    };
                };
                if (maxindex != -1)
                {
                    newPoints1.Add(allPoints1[maxindex]);
                    allPoints1.RemoveAt(maxindex);
                };
            };
            // The first edge starts at the point with the smaller Y; on equal Y it starts at the
            // second-highest point.
            if (newPoints1.Count > 1 && pelnovel.Compare.LT(newPoints1[0].Y, newPoints1[1].Y))
            {
                firstEdgeStart = newPoints1[0];
                firstEdgeEnd = newPoints1[1];
            }
            else if (newPoints1.Count > 1)
            {
                firstEdgeStart = newPoints1[1];
                firstEdgeEnd = newPoints1[0];
            };
            List<Pnt> allPoints2 = new List<Pnt>();
            newPoints1 = new List<Pnt>();
            foreach (Pnt ppp in (points2[0] as ArrayList))
            {
                allPoints2.Add(ppp);
            }
            for (int q = 0; q < 2; q++)
            {
                maxindex = -1;
                maxValue = Double.MinValue;
                for (int w = 0; w < allPoints2.Count; w++)
                {
                    if (pelnovel.Compare.GT(allPoints2[w].Z, maxValue))
                    {
                        maxindex = w;
                        maxValue = allPoints2[w].Z;
                    };
                };
                if (maxindex != -1)
                {
                    newPoints1.Add(allPoints2[maxindex]);
                    allPoints2.RemoveAt(maxindex);
                };
            };
            // The second edge starts at the point with the larger Y, the opposite of the first
            // edge.
            if (newPoints1.Count > 1 && pelnovel.Compare.GT(newPoints1[1].Y, newPoints1[0].Y))
            {
                secondEdgeStart = newPoints1[1];
                secondEdgeEnd = newPoints1[0];
            }
            else if (newPoints1.Count > 1)
            {
                secondEdgeStart = newPoints1[0];
                secondEdgeEnd = newPoints1[1];
            };
            if (secondEdgeStart != null && secondEdgeEnd != null && firstEdgeStart != null && firstEdgeEnd != null)
            {
                p = Intersection.LineToLine(new Line(firstEdgeStart, firstEdgeEnd), new Line(secondEdgeStart, secondEdgeEnd)).Point1;
            };
        };
    }

    /// <summary>
    /// Returns 1 when the first part's NORMAL solid reaches at least as far in X as the second's,
    /// and 2 otherwise. It never returns 0 or a negative value.
    /// </summary>
    private int CompareByMaxX(model.Part firstPart, model.Part secondPart)
    {
        int result = 2;
        if (pelnovel.Compare.GE(firstPart.GetSolid(model.Solid.SolidCreationTypeEnum.NORMAL).MaximumPoint.X, secondPart.GetSolid(model.Solid.SolidCreationTypeEnum.NORMAL).MaximumPoint.X))
        {
            result = 1;
        };
        return result;
    }

    /// <summary>
    /// Registers a point at the origin and one 1000 along Z with the SetPlane before Begin, then
    /// reads their X values between Begin and End. That order matters, because the result depends
    /// on the points' state while the plane is active. The side is 2 when the Z point ends with the
    /// smaller X.
    /// </summary>
    private int GetSideFromCoordinateSystem(CoordinateSystem coordinateSystem)
    {
        int side = 1;
        Pnt p1 = new Pnt(0, 0, 0);
        Pnt p2 = new Pnt(0, 0, 1000);
        pelnovel.SetPlane sp = new pelnovel.SetPlane(new model.Model());
        sp.AddPoints(new Pnt[] { p1, p2 });
        sp.Begin(coordinateSystem);
        if (pelnovel.Compare.LT(p2.X, p1.X))
        {
            side = 2;
        };
        sp.End();
        return side;
    }

    /// <summary>
    /// Reads the part's NORMAL solid extremes after Begin on the part's coordinate system and
    /// before End. Returns 2 when the fitting plane's origin is closer in X to the minimum point
    /// than to the maximum point; on a tie or when it is closer to the maximum, it returns 1.
    /// </summary>
    private int GetFittingSide(model.Part part, model.Fitting fitting)
    {
        int side = 1;
        pelnovel.SetPlane sp = new pelnovel.SetPlane(new model.Model());
        sp.Begin(part.GetCoordinateSystem());
        Pnt p1 = part.GetSolid(model.Solid.SolidCreationTypeEnum.NORMAL).MinimumPoint;
        Pnt p2 = part.GetSolid(model.Solid.SolidCreationTypeEnum.NORMAL).MaximumPoint;
        if (pelnovel.Compare.LT(Math.Abs(fitting.Plane.Origin.X - p1.X), Math.Abs(fitting.Plane.Origin.X - p2.X)))
        {
            side = 2;
        };
        sp.End();
        return side;
    }
    /// <summary>
    /// Face Enumerator to polygons
    /// </summary>
    /// <param name="faceEnumerator">Face Enumerator</param>
    /// <returns>List of Polygons</returns>
    private static List<model.Polygon> GetPolygonsFromFaces(FaceEnumerator faceEnumerator)
    {
        // Consumes the enumerator; each face contributes only its first loop. A loop with fewer
        // than three vertices cannot define a plane, so it is dropped.
        List<model.Polygon> polygons = new List<model.Polygon>();
        for (; faceEnumerator.MoveNext();)
        {
            Tekla.Structures.Solid.LoopEnumerator loopEnumerator = (faceEnumerator.Current as Tekla.Structures.Solid.Face).GetLoopEnumerator();
            if (loopEnumerator.MoveNext())
            {
                Tekla.Structures.Solid.VertexEnumerator ve = (loopEnumerator.Current as Tekla.Structures.Solid.Loop).GetVertexEnumerator();
                model.Polygon polygon = new model.Polygon();
                while (ve.MoveNext())
                {
                    polygon.Points.Add(ve.Current as Pnt);
                }
                if (polygon.Points.Count > 2)
                {
                    polygons.Add(polygon);
                };
            };
        };
        return polygons;
    }

    /// <summary>
    /// Get GeometricPlane from model.Polygon
    /// </summary>
    /// <param name="polygon">Polygon with at least three points</param>
    /// <returns>Plane through the first three points, or null</returns>
    private static GeometricPlane GetPolygonPlane(model.Polygon polygon)
    {
        // The plane's origin is the second point, and its two axes point from there to the first
        // and the third points. Any later points are ignored, and null is returned for fewer than
        // three points.
        GeometricPlane plane = null;
        if (polygon.Points.Count > 2)
        {
            Pnt p1 = polygon.Points[1] as Pnt;
            Vector p1_to_p2 = new Vector((polygon.Points[0] as Pnt) - (polygon.Points[1] as Pnt));
            Vector p1_to_p3 = new Vector((polygon.Points[2] as Pnt) - (polygon.Points[1] as Pnt));
            plane = new GeometricPlane(p1, p1_to_p2, p1_to_p3);
        };
        return plane;
    }

    /// <summary>
    /// Returns the points in plane-construction order: the second point first as origin, then the
    /// first and third. It returns null for fewer than three points.
    /// </summary>
    private static List<Pnt> GetFirstThreePoints(model.Polygon polygon)
    {
        List<Pnt> points = null;
        if (polygon.Points.Count > 2)
        {
            Pnt p1 = polygon.Points[1] as Pnt;
            Pnt p2 = polygon.Points[0] as Pnt;
            Pnt p3 = polygon.Points[2] as Pnt;
            points = new List<Pnt>();
            points.Add(p1);
            points.Add(p2);
            points.Add(p3);
        };
        return points;
    }
    /// <summary>
    /// Builds the same plane as GetPolygonPlane: origin at the second point, axes toward the first
    /// and third points, and null for fewer than three points.
    /// </summary>
    private static GeometricPlane CreatePlaneFromPolygon(model.Polygon polygon)
    {
        GeometricPlane plane = null;
        if (polygon.Points.Count > 2)
        {
            Pnt p1 = polygon.Points[1] as Pnt;
            Pnt p2 = polygon.Points[0] as Pnt;
            Pnt p3 = polygon.Points[2] as Pnt;
            plane = new GeometricPlane(p1, new Vector(p2 - p1), new Vector(p3 - p1));
        };
        return plane;
    }
}
