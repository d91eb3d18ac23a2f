/*
 * Turns a slab part's solid into straight rebar segments and groups them into bar runs, with
 * smaller helpers for choosing a start corner, computing corner shifts and probing the solid with
 * lines. The static pluginData field is written only by the constructor, so a Geometry must exist
 * before any static method is called. BuildRebarPolygons drives the main path.
 * CutRebarLinesInsideSolid sweeps a long line across the solid once per spacing step. The hit rows
 * are then trimmed by the Offsets helpers and by minimum length, linked row to row through
 * FindMatchingSegment, merged into tapered groups and ordered by MakeOffsetFromSolid. Hole
 * outlines live in the shared SupportMethods.PointGroups, which OffsetHolePolygons rewrites before
 * the sweep.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using pelnovel;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;

namespace CS_Slab_Bars_Net_m018
{
    /// <summary>
    /// Static geometry helpers for slab bar layout; every method reads the part, model and settings
    /// from the shared StructuresPluginData held in pluginData.
    /// </summary>
    public class Geometry
    {
        #region COLLECTED VARIABLES
        /// <summary>
        /// The instance constructor is the only writer, so each new Geometry replaces the data seen
        /// by every later static call.
        /// </summary>
        static StructuresPluginData pluginData;
        #endregion

        #region CONSTRUCTOR
        /// <summary>
        /// Construction only stores data in the static pluginData field; the instance itself
        /// carries no state.
        /// </summary>
        internal Geometry(StructuresPluginData data)
        {
            pluginData = data;
        }
        #endregion

        #region GENERATING GEOMETRY
        /// <summary>
        /// Builds two probe lines on the edges of the part solid's bounding box, at the Z of
        /// vectUnite. With horizontal set, they run along X on the Y-minimum and Y-maximum edges;
        /// otherwise they run along Y on the X-minimum and X-maximum edges. pointA_1 receives the
        /// hits of the lower-edge line and pointB_1 those of the upper one. Only vectUnite.Z is
        /// read.
        /// </summary>
        internal static void GetBoundaryIntersections(Point vectUnite, Boolean horizontal, Intersect.LineSolidIntersect lineSolid, out List<Point> pointA_1, out List<Point> pointB_1)            // intersecting to solid
        {
            double x1 = pluginData.Part.GetSolid().MinimumPoint.X; double x2 = pluginData.Part.GetSolid().MaximumPoint.X; double y1 = pluginData.Part.GetSolid().MinimumPoint.Y; double y2 = pluginData.Part.GetSolid().MaximumPoint.Y;
            Part part = pluginData.Part;
            if (horizontal)
            {
                pointA_1 = lineSolid.LineIntersect(part, new Point(x1, y1, vectUnite.Z), new Point(x2, y1, vectUnite.Z));
                pointB_1 = lineSolid.LineIntersect(part, new Point(x1, y2, vectUnite.Z), new Point(x2, y2, vectUnite.Z));
            }
            else
            {
                pointA_1 = lineSolid.LineIntersect(part, new Point(x1, y1, vectUnite.Z), new Point(x1, y2, vectUnite.Z));
                pointB_1 = lineSolid.LineIntersect(part, new Point(x2, y1, vectUnite.Z), new Point(x2, y2, vectUnite.Z));
            }
        }
        /// <summary>
        /// Moves pointA along Y by valueM (downward when primary, upward otherwise) and casts a
        /// 100-long line in +X from there. If that line finds no hit, valueM is negated and the
        /// point moves twice as far the other way, ending on the mirror side of the start. Example:
        /// Y 0, valueM 50, primary gives Y -50; with no hit, valueM becomes -50 and Y moves by 2 *
        /// -50 * -1 = +100, to 50. On return, the sign of valueM shows which side was used, and
        /// pointA_1 holds the hits of the last attempt, which may also be empty.
        /// </summary>
        internal static void SearchAlongY(ref Double valueM, Intersect.LineSolidIntersect lineSolid, ref List<Point> pointA_1, Point pointA, bool primary)
        {
            Part part = pluginData.Part;
            int sgn = primary ? -1 : 1;
            pointA.Y += valueM * sgn;
            pointA_1 = lineSolid.LineIntersect(part, pointA, new Point(pointA.X + 100, pointA.Y, pointA.Z));
            if (pointA_1.Count < 1)
            {
                valueM = valueM * -1;
                pointA.Y += 2 * valueM * sgn;
                pointA_1 = lineSolid.LineIntersect(part, pointA, new Point(pointA.X + 100, pointA.Y, pointA.Z));
            }
        }
        /// <summary>
        /// Same search as SearchAlongY with the axes swapped: pointA moves along X by valueM
        /// (negative when primary) and the probe runs 100 in +Y. On an empty result, valueM is
        /// negated and the point jumps to the other side. Example: X 0, valueM 30, not primary
        /// gives X 30; then valueM becomes -30 and X becomes 30 + 2 * -30 = -30.
        /// </summary>
        internal static void SearchAlongX(ref Double valueM, Intersect.LineSolidIntersect lineSolid, ref List<Point> pointA_1, Point pointA, bool primary)
        {
            Part part = pluginData.Part;
            int sgn = primary ? -1 : 1;
            pointA.X += valueM * sgn;
            pointA_1 = lineSolid.LineIntersect(part, pointA, new Point(pointA.X, pointA.Y + 100, pointA.Z));
            if (pointA_1.Count < 1)
            {
                valueM = valueM * -1;
                pointA.X += 2 * valueM * sgn;
                pointA_1 = lineSolid.LineIntersect(part, pointA, new Point(pointA.X, pointA.Y + 100, pointA.Z));
            }
        }
        /// <summary>
        /// Returns true when pointIn lies on an edge of the closed polygon points, counting only
        /// edges with at least one end level with pointOut: the same Y when horizontal, the same X
        /// otherwise. The closing edge runs from the last point back to the first through the
        /// modulo. The loop does not stop at the first match, and an empty list returns false
        /// without reaching the modulo.
        /// </summary>
        internal static Boolean IsPointOnPolygonBoundary(bool horizontal, Point pointIn, ArrayList points, Point pointOut)
        {
            bool inside = false;
            for (int i = 0; i < points.Count; i++)
            {
                int j = (i + 1) % points.Count;
                bool onLevel = false;
                if (horizontal)
                {
                    if (Compare.EQ((points[i] as Point).Y, pointOut.Y) || Compare.EQ((points[j] as Point).Y, pointOut.Y))
                        onLevel = true;
                }
                else if (Compare.EQ((points[i] as Point).X, pointOut.X) || Compare.EQ((points[j] as Point).X, pointOut.X))
                {
                    onLevel = true;
                }
                if (onLevel && Geo.IsPointInLineSegment2D(points[i] as Point, points[j] as Point, pointIn))
                    inside = true;
            }
            return inside;
        }
        /// <summary>
        /// Computes four shifts for the ends of a bar run from the slab extents and the left and
        /// right offsets. Hook offsets and overhang parts are added in, the sums are scaled by sgn,
        /// and the two B values are negated. Example with sgn 1: y1 10, strOffLft 20 and yOffsetMn
        /// 5 give wayPointAY 35; x1 10, xOffsetMn 5 and addAddX 0 give wayPointBY -15.
        /// AdjustSegmentEndpoints then tests each shift against the solid and may flip its sign.
        /// </summary>
        internal static void ComputeOffsetCorners(double x1, double y1, double x2, double y2, double strOffLft, double strOffRit, Point anchorPoint, Point point1, int sgn, bool horizontal, Constants.SecondEnum beamGroup, ref double wayPointAY, ref double wayPointBY, ref double wayPointAX, ref double wayPointBX)
        {
            double xOffsetMn = 0, yOffsetMn = 0;
            double useStrOffsL = 0, addAddX = 0;
            Offsets.ComputeHookOffsets(strOffLft, strOffRit, beamGroup, ref xOffsetMn, ref yOffsetMn);
            // The four RebarOffsetValueHolder values are passed in fourth, third, second, first
            // order; useStrOffsL feeds the wayPointBX term and addAddX the wayPointBY term below.
            Offsets.ComputeOverhangSections(strOffLft, strOffRit, horizontal, RebarOffsetValueHolder.FourthOffset, RebarOffsetValueHolder.ThirdOffset, RebarOffsetValueHolder.SecondOffset, RebarOffsetValueHolder.FirstOffset, ref useStrOffsL, ref addAddX);
            wayPointAY = (y1 + strOffLft + yOffsetMn) * sgn;
            wayPointBY = (x1 + xOffsetMn + addAddX) * sgn;
            wayPointAX = (y2 + strOffRit + yOffsetMn) * sgn;
            wayPointBX = (x2 + xOffsetMn + useStrOffsL) * sgn;
            wayPointBY = wayPointBY * -1;
            wayPointBX = wayPointBX * -1;
            AdjustSegmentEndpoints(anchorPoint, point1, ref wayPointAY, ref wayPointBY, ref wayPointAX, ref wayPointBX);
        }
        /// <summary>
        /// Tests each shift by casting a line through the shifted point across the solid's bounding
        /// box, widened by 100 on every side; when the solid is not hit, the shift's sign is
        /// flipped. The Y shifts are tested first with lines along X, then the X shifts with lines
        /// along Y. pointA and pointB are moved by the final shifts, so both the points and the
        /// four ref values change.
        /// </summary>
        internal static void AdjustSegmentEndpoints(Point pointA, Point pointB, ref double wayPointAY, ref double wayPointBY, ref double wayPointAX, ref double wayPointBX)
        {
            Part part = pluginData.Part;
            double x1 = part.GetSolid().MinimumPoint.X; double x2 = part.GetSolid().MaximumPoint.X; double y1 = part.GetSolid().MinimumPoint.Y; double y2 = part.GetSolid().MaximumPoint.Y;
            Point ptA1 = new Point(pointA);
            Point ptB1 = new Point(pointB);
            ptA1.X += wayPointAX; ptA1.Y += wayPointAY; ptB1.X += wayPointBX; ptB1.Y += wayPointBY;
            double x1t = x1 - 100, x2t = x2 + 100, y1t = y1 - 100, y2t = y2 + 100;
            ArrayList line1 = part.GetSolid().Intersect(new Point(x1t, ptA1.Y, ptA1.Z), new Point(x2t, ptA1.Y, ptA1.Z));
            ArrayList line2 = part.GetSolid().Intersect(new Point(x2t, ptB1.Y, ptB1.Z), new Point(x1t, ptB1.Y, ptB1.Z));
            // Only the sign flip is governed by the if. The pointA.Y += wayPointAY on the same
            // line always runs, so pointA moves whether or not the flip happened; the same holds
            // for the three lines like it.
            if (line1 == null || line1.Count == 0) wayPointAY = wayPointAY * -1; pointA.Y += wayPointAY;
            if (line2 == null || line2.Count == 0) wayPointBY = wayPointBY * -1; pointB.Y += wayPointBY;
            // The X tests start from points already moved in Y, so a flipped Y shift changes where
            // the X probes are cast.
            ptA1 = new Point(pointA); ptB1 = new Point(pointB);
            ptA1.X += wayPointAX; ptB1.X += wayPointBX;
            // Both X probes run along Y at the shifted X; line2 is built in the reverse direction,
            // from y2t to y1t, and only whether it is empty matters.
            line1 = part.GetSolid().Intersect(new Point(ptA1.X, y1t, ptA1.Z), new Point(ptA1.X, y2t, ptA1.Z));
            line2 = part.GetSolid().Intersect(new Point(ptB1.X, y2t, ptB1.Z), new Point(ptB1.X, y1t, ptB1.Z));
            if (line1 == null || line1.Count == 0) wayPointAX = wayPointAX * -1; pointA.X += wayPointAX;
            if (line2 == null || line2.Count == 0) wayPointBX = wayPointBX * -1; pointB.X += wayPointBX;
        }
        /// <summary>
        /// Tests pointIn and pointOut separately against the same polygon, passing horizontal
        /// through; the two results are independent.
        /// </summary>
        internal static void CheckPointsInPolygon(List<Point> polygonCoords, Point pointIn, Point pointOut, bool horizontal, out bool inside, out bool outside)
        {
            inside = Geo.IsPointInsidePolygon2D(polygonCoords, pointIn, horizontal);
            outside = Geo.IsPointInsidePolygon2D(polygonCoords, pointOut, horizontal);
        }  
        /// <summary>
        /// Returns true when a point just inside the from end of the segment lies in any of the
        /// hole polygons polygonPoints[1] through polygonPoints[offset]. Index 0 is never tested,
        /// and an offset of 0 or less returns false. The segment is treated as axis-parallel: equal
        /// Y means along X, anything else means along Y.
        /// </summary>
        internal static bool IsSegmentCoveredByHoles(Point pointFrom, Point pointTo, int offset ,ArrayList polygonPoints)
        {
            double offsetVal = 2.5;
            double offsetCoef = 0.3;
            bool horizontalLine;
            Point pointMidRight;
            // The probe point lies 2.5 past pointFrom along the segment's axis; when it falls off
            // the segment the direction is flipped, so the sign runs toward pointTo instead.
            if (Compare.EQ(pointFrom.Y, pointTo.Y))
            {
                pointMidRight = new Point(pointFrom.X + offsetVal, pointFrom.Y, pointFrom.Z);
                horizontalLine = Geo.IsPointInLineSegment2D(pointFrom, pointTo, pointMidRight, offsetCoef);
            }
            else
            {
                pointMidRight = new Point(pointFrom.X, pointFrom.Y + offsetVal, pointFrom.Z);
                horizontalLine = Geo.IsPointInLineSegment2D(pointFrom, pointTo, pointMidRight, offsetCoef);
            }
            // After the flip, pointFromM moves 2.5 toward pointTo, so the probe sits inside the
            // segment rather than on its end. Example: from X 100 to X 0, the probe at 102.5 is
            // off the segment, so offsetVal becomes -2.5 and pointFromM.X is 97.5.
            if (!horizontalLine) offsetVal*=-1;
            Point pointFromM = new Point(pointFrom);
            Point pointToM = new Point(pointTo);

            if (Compare.EQ(pointFrom.Y, pointTo.Y))
            {
                pointFromM.X += offsetVal;
                pointToM.X -= offsetVal;
            }
            else
            {
                pointFromM.Y += offsetVal;
                pointToM.Y -= offsetVal;
            }
            bool insideFrom = false;
            // The result is the OR over all tested holes, and the loop keeps going after a hit;
            // each hole entry is converted from an ArrayList to a point list, and the containment
            // test is always called with horizontal true.
            for (int i = 1; i <= offset; ++i)
            {
                ArrayList tmpPolygon = polygonPoints[i] as ArrayList;
                List<Point> holeCoord = tmpPolygon.ToList<Point>();
                insideFrom = insideFrom || Geo.IsPointInsidePolygon2D(holeCoord, pointFromM, true);
            }
            return insideFrom;
        }       
        /// <summary>
        /// Reorders the hit points of one sweep line in place. Whenever the unit vector from
        /// points[i] to points[j], as Geo.GetVectorLineSegment gives it, lies along +X or +Y, the
        /// two points are exchanged. Pairs whose vector is diagonal or points the other way are
        /// left alone, so axis-aligned rows end in one fixed order along their axis.
        /// </summary>
        internal static void SortSegmentPoints(List<Point> points)
        {
            int i = 0; 
            while (i < points.Count)
            {
                int j = i + 1;
            
                while (j < points.Count)
                {
                    Vector unitVect = Geo.GetVectorLineSegment(points[i], points[j]);
                    unitVect.Normalize();
                    if (Compare.ZR(unitVect.X) && Compare.GT(unitVect.Y, 0) || Compare.ZR(unitVect.Y) && Compare.GT(unitVect.X, 0))
                    {
                        Point A = new Point(points[i]);
                        points[i] = new Point(points[j]);
                        points[j] = new Point(A);
                        // j = i, followed by j++, restarts the inner scan at i + 1, so the new
                        // points[i] is compared again against every later point.
                        j = i;
                    }
                    j++;
                }
                i++;
            }
        }
        /// <summary>
        /// Maps exactly 0 to 1 and returns any other value unchanged: 0 gives 1, and 0.001 stays
        /// 0.001. The comparison is exact rather than through Compare, so tiny nonzero values pass
        /// through.
        /// </summary>
        internal static double ReplaceZeroWithOne(double x)
        {
            double tmpX = x;
            double epsilon = 0;
            if (tmpX == epsilon)
            {
                x = 1;
            }
            return x;

        }
        /// <summary>
        /// Grows or shrinks every hole polygon (PointGroups index 1 onward) by pluginData.coverHole;
        /// nothing happens when width is false, there are no holes, or the cover is zero.
        /// </summary>
        internal static void OffsetHolePolygons(bool frst, bool width)
        {
            if (!width) return;
            int holesCount = SupportMethods.PointGroups.Count;
            if (holesCount <= 1) return;
            double offsetFutherout = pluginData.coverHole;
            if (!Compare.NZ(offsetFutherout)) return;
            for (int i = 1; i < SupportMethods.PointGroups.Count; ++i)
            {
                Tekla.Structures.Model.Polygon polygon = new Tekla.Structures.Model.Polygon();
                // polygon.Points is set to the same ArrayList object held in PointGroups[i];
                // originalArray is a separate list of the entries from before the offset, so the
                // group can be restored below.
                polygon.Points = SupportMethods.PointGroups[i] as ArrayList;
                List<Point> holeCoord = polygon.Points.ToList<Point>();
                ArrayList originalArray = new ArrayList(polygon.Points);
                List<double> offset = new List<double>();
                offset.Add(offsetFutherout);
                PolygonOperation.PolygonOffset(polygon, offset, false, false);
                // The first offset vertex is tested against the original outline to learn which
                // way the offset went. A positive coverHole is kept only if that vertex ended up
                // outside, and a negative one only if it ended up inside. Otherwise PointGroups[i]
                // is reset from originalArray and offset again with the negated value. Example: a
                // coverHole of 20 that shrank the hole is redone with -20, so the hole grows
                // instead.
                bool insideCheck = Geo.IsPointInsidePolygon2D(holeCoord, polygon.Points[0] as Point);
                if ((insideCheck && offsetFutherout > 0) || (!insideCheck && offsetFutherout < 0))
                {
                    offset.Clear();
                    double doubleOffset = offsetFutherout * -1;
                    offset.Add(doubleOffset);
                    SupportMethods.PointGroups[i] = new ArrayList(originalArray);
                    polygon.Points = SupportMethods.PointGroups[i] as ArrayList;
                    PolygonOperation.PolygonOffset(polygon, offset, false, false);
                }
            }
        }
        /// <summary>
        /// Sets up the sweep line and its three step vectors. For horizontal bars the line runs
        /// 6000 along X from pointA, and the steps run along Y, scaled by spacing, direction and
        /// number; otherwise the line runs 6000 along Y and the steps run along X. Each step's sign
        /// is then forced toward pointB, so only the size of a nonzero direction matters. Example:
        /// spacing 200, direction -1, number 1, pointA.Y 0 and pointB.Y 1000 give step.Y -200,
        /// which is flipped to +200.
        /// </summary>
        internal static void CalculateStartAndEndPoints(bool horizontal, Point pointA, Point pointB, double spacing, double firstSpacing, double lastSpacing, int direction, ref int number, out Point step, out Point pointAMain, out Point pointBMain, out Point firstStep, out Point lastStep)
        {
            pointAMain = new Point(pointA);
            // This along-Y end is what the non-horizontal branch keeps; the horizontal branch
            // replaces it just before returning.
            pointBMain = new Point(pointA.X, (pointA.Y + 6000), pointA.Z);
            if (horizontal)
            {
                step = new Point(0, spacing * direction * number, 0);
                firstStep = new Point(0, firstSpacing * direction * number, 0);
                lastStep = new Point(0, lastSpacing * direction * number, 0);
                // The sign follows pointA against pointB only; when the two values are equal
                // within Compare, the else branch forces all steps positive.
                if (Compare.GT(pointA.Y, pointB.Y))
                {
                    if (Compare.GT(step.Y, 0)) step.Y = step.Y * -1;
                    if (Compare.GT(firstStep.Y, 0)) firstStep.Y = firstStep.Y * -1;
                    if (Compare.GT(lastStep.Y, 0)) lastStep.Y = lastStep.Y * -1;
                }
                else
                {
                    if (Compare.LT(firstStep.Y, 0)) firstStep.Y *= -1;
                    if (Compare.LT(lastStep.Y, 0)) lastStep.Y *= -1;
                    if (Compare.LT(step.Y, 0)) step.Y *= -1;
                }
                pointBMain = new Point((pointA.X + 6000), pointA.Y, pointA.Z);
                return;
            }
            step = new Point((spacing * direction), 0, 0);
            firstStep = new Point((firstSpacing * direction), 0, 0);
            lastStep = new Point((lastSpacing * direction), 0, 0);
            if (Compare.GT(pointA.X, pointB.X))
            {
                if (Compare.GT(step.X, 0)) step.X *= -1;
                if (Compare.GT(firstStep.X, 0)) firstStep.X *= -1;
                if (Compare.GT(lastStep.X, 0)) 
                    lastStep.X *= -1;
            }
            else
            { 
                if (Compare.LT(step.X, 0)) step.X *= -1;
                if (Compare.LT(firstStep.X, 0)) firstStep.X = firstStep.X * -1;
                if (Compare.LT(lastStep.X, 0)) lastStep.X = lastStep.X * -1;
            }
        }
        /// <summary>
        /// Orders one row of hit points. With more than three points, it sorts ascending by X when
        /// the first two points differ in X, then ascending by Y when the first two then differ in
        /// Y. A last pass moves the start point of any even-indexed pair whose segment contains an
        /// even-indexed point (tolerance 0.2) to that point's position. With two or three points,
        /// only the first two are swapped, when the vector between them has a positive X or Y part;
        /// one point or none is left as is.
        /// </summary>
        internal static void SortPointsAlongAxis(List<Point> coord)
        {
            int countPoints = coord.Count;
            int quadsCount = 3;
            if (countPoints > quadsCount) // последовательное за-ие для координат объекта по возрастанию
            {
                if (Compare.NE(coord[0].X, coord[1].X))
                {
                    for (int i = 0; i < coord.Count - 1; i++)
                    {
                        if (Compare.GT(coord[i].X, coord[i + 1].X))
                        {
                            // Insert followed by RemoveAt(i + 2) swaps the two neighbours, since
                            // the old coord[i + 1] has shifted to i + 2; i = -1 makes the loop's
                            // i++ restart at 0.
                            coord.Insert(i, coord[i + 1]);
                            coord.RemoveAt(i + 2);
                            i = -1;
                        }
                    }
                }
                if (Compare.NE(coord[0].Y, coord[1].Y))

                {
                    for(int i = 0; i< coord.Count-1;i++)
                    {
                        if (Compare.GT(coord[i].Y, coord[i + 1].Y))
                        {
                            coord.Insert(i, coord[i + 1]);
                            coord.RemoveAt(i + 2);
                            i = -1;
                        }
                    }
                }
                for (int i = 0; i < coord.Count; i += 2)
                {
                    for (int j = 0; j < coord.Count; j += 2)
                    {
                        if (j!=i)
                        {
                            if (j + 1 >= coord.Count) break;
                            bool condition = Geo.IsPointInLineSegment2D(coord[j], coord[j + 1], coord[i], 0.2);
                            if (condition)
                            {
                                // coord[j] is copied to index i. Its old slot is j + 1 when j was
                                // after i, because the insert shifted it, and j otherwise. Both
                                // counters are reset so the scan starts over.
                                coord.Insert(i, coord[j]);
                                coord.RemoveAt(j > i ? j + 1 : j);
                                i = 0;
                                j = 0;
                            }
                        }
                    }
                }
                return;
            }
            if (coord.Count > 1)
            {
                Vector unitVect = Geo.GetVectorLineSegment(coord[0], coord[1]);
                if (Compare.GT(unitVect.X, 0) || Compare.GT(unitVect.Y, 0))
                {
                    Point pointSwap = new Point(coord[0]);
                    coord[0] = new Point(coord[1]);
                    coord[1] = new Point(pointSwap);
                }
            }
        }
        /// <summary>
        /// Looks in row i-1 for a segment whose start and end share the same X (primary) or the
        /// same Y (otherwise) as segment j of row i, and returns its start index in matchIndex; rows are
        /// read as flat start/end pairs.
        /// </summary>
        internal static void FindMatchingSegment(List<List<Point>> points, int i, int j, bool primary, ref bool foundPair, ref int matchIndex)
        {
            if (primary)
            {
                int countPoints = 0;
                while (countPoints < points[i - 1].Count)
                {
                    bool condOne = Compare.EQ(points[i][j].X, points[i - 1][countPoints].X);
                    // Rows are read two points at a time, so row i-1 must hold an even count. The
                    // first matching pair wins; foundPair and matchIndex are left untouched when
                    // nothing matches.
                    if (condOne && Compare.EQ(points[i][j + 1].X, points[i - 1][countPoints + 1].X)) 
                    {
                        foundPair = true;
                        matchIndex = countPoints;
                        return;
                    }
                    countPoints += 2;
                }
                return;
            }
            int countPointsCubes = 0; 
            while (countPointsCubes < points[i - 1].Count)
            {
                if (Compare.EQ(points[i][j].Y, points[i - 1][countPointsCubes].Y)
                    && (Compare.EQ(points[i][j + 1].Y, points[i - 1][countPointsCubes + 1].Y)))
                {
                    foundPair = true;
                    matchIndex = countPointsCubes;
                    break;
                }
                countPointsCubes += 2;
            }
        }

        /// <summary>
        /// Finds the index, from 2 onward, whose Y is farthest from point 1; GE makes the last of
        /// equal maxima win. Of that index's two neighbours, it picks the one farther in Y from
        /// point 1 and returns the pair as bottowIndex and topIndex. Example: Y values 0, 0, 500,
        /// 500 give number 3; index 2 is 500 away and index 0 is 0 away, so bottowIndex is 2 and
        /// topIndex is 3. With two points or fewer the loop never runs, and both refs stay as
        /// passed.
        /// </summary>
        internal static void SetupRebarCoordinateSystem(ArrayList rectPoints, ref int bottowIndex, ref int topIndex)
        {
            int forOne = 1;
            int number = -1;
            double maxDistance = 0;
            bool found = false;
            double distance;
            for (int j = 2; j < rectPoints.Count; j++)
            {
                distance = Math.Abs((rectPoints[forOne] as Point).Y - (rectPoints[j] as Point).Y);
                if (Compare.GE(distance, maxDistance))
                {
                    maxDistance = distance;
                    number = j;
                    found = true;
                }
            }
            if (!found) return;
            // number is at least 2 here, so number - 1 never drops below 1; the following
            // neighbour wraps to index 0 past the end.
            double distOneNumCountF1 = Math.Abs((rectPoints[forOne] as Point).Y - (rectPoints[number - 1] as Point).Y); 
            double distOneNumCountF2 = Math.Abs((rectPoints[forOne] as Point).Y - (rectPoints[(number + 1) % rectPoints.Count] as Point).Y);
            if (Compare.GE(distOneNumCountF1, distOneNumCountF2))
            {
                bottowIndex = number - 1;
                topIndex = number;
            }
            else
            {
                bottowIndex = number;
                // This wrap uses rectPoints.Count, like the neighbour lookup above.
                topIndex = ((number + 1) % rectPoints.Count);
            }
        }
        /// <summary>
        /// Picks a corner from SupportMethods.BuildBarPoints by directionUp: the lowest Y for 5 or
        /// 6, the lowest X for 3 or 4. Any other directionUp keeps index 0. The chosen point is
        /// given the Z of the first point of a second BuildBarPoints call.
        /// </summary>
        internal static Point GetReferencePoint()
        {
            ArrayList barPoints = new ArrayList(SupportMethods.BuildBarPoints());
            int index = 0;
            if (pluginData.directionUp == 6 || pluginData.directionUp == 5)
            {
                double minY = (barPoints[0] as Point).Y;
                double minZ = (barPoints[0] as Point).Z;
                for (int i = 0; i < barPoints.Count; i++)
                {
                    // Both tests must pass, so a point with a smaller Y but a higher Z is skipped;
                    // after each pick, both minima move to that point.
                    if (Compare.LT((barPoints[i] as Point).Y, minY) && Compare.LE((barPoints[i] as Point).Z, minZ))
                    {
                        index = i;
                        minY = (barPoints[i] as Point).Y;
                        minZ = (barPoints[i] as Point).Z;
                    }
                }
            }
            else if (pluginData.directionUp == 4 || pluginData.directionUp == 3)
            {
                double minX = (barPoints[0] as Point).X;
                double minZ = (barPoints[0] as Point).Z;
                for (int i = 0; i < barPoints.Count; i++)
                {
                    if (Compare.LT((barPoints[i] as Point).X, minX) && Compare.LE((barPoints[i] as Point).Z, minZ))
                    {
                        index = i;
                        minX = (barPoints[i] as Point).X;
                        minZ = (barPoints[i] as Point).Z;
                    }
                }
            }
            Point referencePoint = barPoints[index] as Point;
            referencePoint.Z = (SupportMethods.BuildBarPoints()[0] as Point).Z;
            return referencePoint;
        }
        /// <summary>
        /// Maps p from global coordinates into the work plane that is current at the time of the
        /// call, using that plane's TransformationMatrixToLocal.
        /// </summary>
        internal static void ToLocalPoint(Point p, out Point localP)
        {
            localP = pluginData.Model.GetWorkPlaneHandler().GetCurrentTransformationPlane().TransformationMatrixToLocal.Transform(p);
        }
        /// <summary>
        /// Chooses the outline corner where bar placement starts and returns its index in
        /// rectPoints. rectPoints is cleared and refilled from PointGroups[0]. The target is the
        /// part's origin at the first corner's Z. When primaryBarDir is 1 and directionUp is 3 or
        /// 6, the Outline[0] coordinates replace it, or the TryTakeStartPoint result if that
        /// succeeds. Unless directionUp is 1 or 2, the target also takes the first corner's Y. The
        /// corner nearest in 3D wins.
        /// </summary>
        internal static int GetStartPoint(ArrayList rectPoints, out Point pointIn)
        {
            Point point = new Point();
            Point startPoint = SupportMethods.Outline[0] as Point;
            // point is a fresh object holding Outline[0]'s coordinates, so the later Z change does
            // not touch the outline.
            CopyCoordinates(startPoint, point);
            rectPoints.Clear();
            SupportMethods.CopyPoints(SupportMethods.PointGroups[0] as ArrayList, rectPoints);
            point.Z = (rectPoints[0] as Point).Z;
            Point pointFive = pluginData.Part.GetCoordinateSystem().Origin;
            pointFive.Z = (rectPoints[0] as Point).Z;
            if (pluginData.primaryBarDir == 1)
            {
                if (pluginData.directionUp == 3 || pluginData.directionUp == 6)
                {
                    CopyCoordinates(point, pointFive);
                    point = new Point(rectPoints[0] as Point);
                    // TryTakeStartPoint takes rectPoints by ref and may rebind this local to the
                    // list SupportMethods.TakeFrom returns; the nearest-corner search below then
                    // scans that list.
                    if (TryTakeStartPoint(ref point, ref rectPoints))
                    {
                        CopyCoordinates(point, pointFive);
                    }
                }
            }
            // For directionUp 1 or 2 the target keeps its own Y; the empty block leaves only the
            // else branch acting.
            if (pluginData.directionUp == 1 || pluginData.directionUp == 2) { }
            else
            {
                pointFive.Y = (rectPoints[0] as Point).Y;
            }
            double distance = Geo.GetDistanceBeetveenTwoPoints3D(pointFive, rectPoints[0] as Point);
            int index = 0;
            for (int i = 0; i < rectPoints.Count; ++i)
            {
                double newDistance = Geo.GetDistanceBeetveenTwoPoints3D(pointFive, rectPoints[i] as Point);
                if (Compare.LT(newDistance, distance))
                {
                    distance = newDistance;
                    index = i;
                }
                else if (Compare.EQ(newDistance, distance))
                {
                    if ((rectPoints[i] as Point).Z > (rectPoints[index] as Point).Z)
                    {
                        distance = newDistance;
                        index = i;
                    }
                }
            }
            pointIn = rectPoints[index] as Point;
            return index;
        }
        /// <summary>
        /// Picks the outline corner nearest the top of the part and passes its index to
        /// SupportMethods.TakeFrom. The top is the highest hit of a short vertical line cast from
        /// the part's origin. The corner whose Z is closest to it is chosen, with ties broken by
        /// smaller Y for directionUp 6 or smaller X for 3. Returns false, changing nothing, when
        /// rectPoints.IndexOf does not find rotationPoint.
        /// </summary>
        internal static bool TryTakeStartPoint(ref Point rotationPoint, ref ArrayList rectPoints)
        {
            int rotIndex = rectPoints.IndexOf(rotationPoint);
            if (rotIndex == -1) return false;

            Intersect.LineSolidIntersect lineSolid = new Intersect.LineSolidIntersect(pluginData.Model);
            Point fromPoint = pluginData.Part.GetCoordinateSystem().Origin;
            // The line runs 100 upward from the origin. When it finds nothing, the top search is
            // skipped and rotIndex stays at the position of rotationPoint.
            List<Point> pointsSlabIn1 = lineSolid.LineIntersect(pluginData.Part, fromPoint, fromPoint + new Point(0, 0, 100));
            if (pointsSlabIn1 != null && pointsSlabIn1.Count != 0)
            {
                double maxZ = pointsSlabIn1[0].Z;
                for (int i = 0; i < pointsSlabIn1.Count; i++)
                {
                    if (Compare.GT(pointsSlabIn1[i].Z, maxZ)) maxZ = pointsSlabIn1[i].Z;
                }
                List<double> rr = new List<double>();
                for (int i = 0; i < rectPoints.Count; i++)
                {
                    rr.Add(maxZ - (rectPoints[i] as Point).Z);
                }
                // The pick compares absolute gaps with exact equality. Example: gaps 5, -3 and 3
                // pick the -3 corner, and the 3 corner replaces it only under the directionUp
                // tie-break.
                double xx = rr[0];
                int numbNeed = 0;
                for (int i = 0; i < rr.Count; i++)
                {
                    if (Math.Abs(rr[i]) < Math.Abs(xx))
                    {
                        xx = rr[i];
                        numbNeed = i;
                    }
                    else if (Math.Abs(rr[i]) == Math.Abs(xx))
                    {
                        if (pluginData.directionUp == 6)
                        {
                            if (Compare.LT((rectPoints[i] as Point).Y, (rectPoints[numbNeed] as Point).Y))
                            {
                                numbNeed = i;
                            }
                        }
                        else if ((pluginData.directionUp == 3) && (Compare.LT((rectPoints[i] as Point).X, (rectPoints[numbNeed] as Point).X)))
                        {
                            numbNeed = i;
                        }
                    }
                }
                rotIndex = numbNeed; // какая точка выше
                double temporaryZ = (rectPoints[rotIndex] as Point).Z;
                double temporaryZ1 = (rectPoints[(rotIndex + 1) % rectPoints.Count] as Point).Z;
                double temporaryZ2 = (rectPoints[SupportMethods.WrapIndex(rotIndex, 1, rectPoints)] as Point).Z;
                temporaryZ = maxZ - temporaryZ;
                temporaryZ1 = maxZ - temporaryZ1;
                temporaryZ2 = maxZ - temporaryZ2;
                // сравним каждую координату, с другой координатой , ищуней ближайшее д-е по оси z
                if (Compare.LT(temporaryZ1, temporaryZ) && Compare.LT(temporaryZ1, temporaryZ2))
                {
                    rotIndex = (rotIndex + 1) % rectPoints.Count;
                }
                if (Compare.LT(temporaryZ2, temporaryZ1) && Compare.LT(temporaryZ2, temporaryZ))
                {
                    rotIndex = SupportMethods.WrapIndex(rotIndex, 1, rectPoints);
                }
            }
            // FindNearestPointIndex returns an index of 0 or more, so rotationPoint becomes a copy
            // of the corner it finds, and that same index is passed to TakeFrom.
            int rotPointFromY  = FindNearestPointIndex(rectPoints[rotIndex] as Point, rectPoints);
            if (rotPointFromY >= 0)
            {
                rotationPoint = new Point(rectPoints[rotPointFromY] as Point);
            }
            rectPoints = SupportMethods.TakeFrom(rectPoints, rotPointFromY);
            return true;
        }
        /// <summary>
        /// Returns the index of the point closest to point. Index 0 is measured in 3D and the rest
        /// in 2D, and ties keep the earlier index. Example: if point matches index 2 in plan but
        /// sits 50 below it, index 2 scores 0 and beats any index 0 distance above zero.
        /// </summary>
        internal static int FindNearestPointIndex(Point point, ArrayList rectPoints)
        {
            int tempNum = 0;
            double variable = Geo.GetDistanceBeetveenTwoPoints3D(point, (rectPoints[0] as Point));
            for (int i = 1; i < rectPoints.Count; i++)
            {
                double variable1 = Geo.GetDistanceBeetveenTwoPoints2D(point, (rectPoints[i] as Point));
                if (Compare.LT(variable1, variable))
                {
                    variable = variable1;
                    tempNum = i;
                }
            }
            return tempNum;
        }
        internal static void SwapValues(ref double first, ref double second)
        {
            double temp = first;
            first = second;
            second = temp;
        }
        /// <summary>
        /// Writes fromPoint's X, Y and Z into the existing toPoint object. tempPoint is the same
        /// object as toPoint, so its X assignment lands there too; X is read into tmpX before any
        /// write.
        /// </summary>
        internal static void CopyCoordinates(Point fromPoint, Point toPoint)
        {
            Point tempPoint = toPoint;
            double tmpX = fromPoint.X; toPoint.Y = fromPoint.Y; tempPoint.X = tmpX; toPoint.Z = fromPoint.Z;
        }
        /// <summary>
        /// Returns the bar runs for one layer as lists of two or four points, and appends each
        /// run's segment count to segIndex in the same order. Lines are cut through the solid at
        /// each step and trimmed and offset by the Offsets helpers; pieces shorter than
        /// pluginData.minimumRebarLength are dropped. The remaining pieces are linked row to row
        /// and, unless there is one run or groupTapered is 1, merged into tapered groups. Groups
        /// are sorted along the stepping axis, and any group over four points is cut down to its
        /// first and last segment.
        /// </summary>
        internal static List<List<Point>> BuildRebarPolygons(RebarDiameterResolver pmRebarType, Boolean top, Boolean horizontal, Point pointA, Point pointB, Double spacing, int count, List<int> segIndex, RebarLayoutBuilder array, Double strOffLft, Double strOffRit, Double strOffUp, Double strOffDwn, Double pointNewBX, Double pointNewBY, Boolean forTapered = true)
        {
            // number stays 1: CalculateStartAndEndPoints takes it by ref but never changes it, so
            // horizontal steps equal spacing times direction.
            int number = 1;
            int direction = array.GetDirectionSign(top, horizontal, 1, false);
            double minimumLength = pluginData.minimumRebarLength;
            Point step; Point pointAMain; Point pointBMain;
            Point firstStep; Point lastStep;
            // pointNewBX and pointNewBY are passed as the first and last spacings, so the gap
            // after the first sweep and the gap into the last one can differ from spacing.
            CalculateStartAndEndPoints(horizontal, pointA, pointB, spacing, pointNewBX, pointNewBY, direction, ref number, out step, out pointAMain, out pointBMain, out firstStep, out lastStep);
            Intersect.LineSolidIntersect lineSolid = new Intersect.LineSolidIntersect(pluginData.Model);
            List<List<Point>> arrayMain = new List<List<Point>>();
            List<List<Point>> listMain = new List<List<Point>>();
            List<List<Point>> arrayMain_ = new List<List<Point>>();
            // Fills arrayMain with one row per sweep whose line hit the solid at least twice, so
            // row numbers need not match sweep numbers; the hole polygons in
            // SupportMethods.PointGroups are offset first.
            CutRebarLinesInsideSolid(horizontal, top, count, forTapered, step, ref pointAMain, ref pointBMain, lineSolid, arrayMain, firstStep, lastStep);
            List<List<Point>> allPartCuts = Intersect.GetPartFacesPointsWithCuts(pluginData.Part);
            Offsets.AdjustBarEndPoints(top, horizontal, pmRebarType, allPartCuts, arrayMain);
            // With taperedGroup 1, ReinPoints aligns the start and end points of nearby rows
            // before the polyline offsets are applied.
            if (pluginData.taperedGroup == 1) ReinPoints(arrayMain, horizontal);
            arrayMain = Offsets.OffsetPolylines(pmRebarType, arrayMain, horizontal, top, strOffLft, strOffRit, strOffUp, strOffDwn);
            for (int i = 0; i < arrayMain.Count; ++i)
            {
                for (int k = 0; k < arrayMain[i].Count - 1; k += 2)
                {
                    // Length is measured along the bar: X for horizontal rows, Y otherwise. A
                    // short pair is removed by two RemoveAt calls at k, and k -= 2 with the loop's
                    // k += 2 re-examines the pair that moved into k. Example: minimumLength 100
                    // and ends at X 0 and 80 give 80, so the pair is removed.
                    double distance = (!horizontal) ? Math.Abs(arrayMain[i][k].Y - arrayMain[i][k + 1].Y) : Math.Abs(arrayMain[i][k].X - arrayMain[i][k + 1].X);
                    if (Compare.LT(distance, minimumLength) || (Compare.ZR(distance)))
                    {
                        arrayMain[i].RemoveAt(k);
                        arrayMain[i].RemoveAt(k);
                        k -= 2;
                    }
                }
            }
            // Each pair of the first row starts its own run in arrayMain_; a trailing odd point is
            // left out.
            if (arrayMain[0] != null && arrayMain[0].Count > 1)
            {
                // Row 0 is sorted once before its points are walked in pairs.
                SortPointsAlongAxis(arrayMain[0]);
                for (int i = 0; i < arrayMain[0].Count; i += 2)
                {
                    if (i + 1 < arrayMain[0].Count)
                    {
                        List<Point> polyPts = new List<Point>();
                        polyPts.Add(arrayMain[0][i]);
                        polyPts.Add(arrayMain[0][i + 1]);
                        arrayMain_.Add(polyPts);
                    }
                }
            }
            // Later rows are attached pair by pair. A pair whose ends match a pair of the previous
            // row, per FindMatchingSegment, is appended to the run holding that previous pair; an
            // unmatched pair starts a new run.
            for (int i = 1; i < arrayMain.Count; ++i)
            {
                SortPointsAlongAxis(arrayMain[i]);
                for (int n = 0; n < arrayMain[i].Count; n += 2)
                {
                    bool foundPair = false;
                    int pairIndx = -1;
                    bool isFound = false;
                    int indxCond = arrayMain[i].Count;
                    // A row with an odd count leaves its last point unpaired; the break stops
                    // before it.
                    if (n + 1 >= indxCond) break;
                    FindMatchingSegment(arrayMain, i, n, horizontal, ref foundPair, ref pairIndx);
                    // The notch check is chosen by the parity of the row's point count. Either
                    // way, a found notch moves n back by one before continue, so the n += 2 step
                    // shifts the pairing by a single point and the current pair is not attached.
                    if (indxCond % 2 == 1) 
                    {
                        PMLRebarWithNotchesAmountIsOdd(lineSolid, arrayMain, i, ref n, ref isFound);
                    }
                    else 
                    {
                        PMLRebarWithNotchesAmountIsEven(lineSolid, arrayMain, i, ref n, ref isFound);
                    }
                    if (isFound) continue;
                    if (foundPair) 
                    {
                        for (int j = 0; j < arrayMain_.Count; ++j)
                        {
                            bool cond = false; 
                            for (int l = 0; l < arrayMain_[j].Count; l += 2)
                            {
                                // The run is found by comparing its points at even positions with
                                // == against the previous row's matched pair.
                                bool condOne = arrayMain_[j][l] == arrayMain[i - 1][pairIndx];
                                bool condTwo = arrayMain_[j][l + 1] == arrayMain[i - 1][pairIndx + 1];
                                if (condOne && condTwo)
                                {
                                    arrayMain_[j].Add(arrayMain[i][n]);
                                    arrayMain_[j].Add(arrayMain[i][n + 1]);
                                    cond = true;
                                    break;
                                }
                            }
                            if (cond) break;
                        }
                    }
                    else 
                    {
                        List<Point> polyPts = new List<Point>();
                        polyPts.Add(arrayMain[i][n]);
                        polyPts.Add(arrayMain[i][n + 1]);
                        arrayMain_.Add(polyPts);
                    }
                }
            }
            List<List<Point>> arrayAM_ = new List<List<Point>>();
            double checkA = 0;
            // One run, or groupTapered 1, is kept as linked. Otherwise checkA holds spacing,
            // multi-segment runs pass straight through, and single segments are grouped in the two
            // passes below.
            if (arrayMain_.Count == 1 || pluginData.groupTapered == 1)
            {
                arrayAM_ = arrayMain_;
            }
            else
            {
                checkA = spacing;
                for (int i = 0; i < arrayMain_.Count; ++i)
                {
                    if (arrayMain_[i] != null)
                    {
                        List<Point> pointsTapered = new List<Point>();
                        if (arrayMain_[i].Count > 2)
                        {
                            arrayAM_.Add(arrayMain_[i]);
                            arrayMain_[i] = null;
                        }
                        else
                        {
                            // First pass: for single segment i, find j exactly one spacing away
                            // along the stepping axis. Then collect each further segment k that
                            // lies one spacing past the last one added and whose start and end
                            // offsets from it equal i's offsets from j. Example, horizontal with
                            // spacing 200: i from 0 to 1000 at Y 0, j from 50 to 1050 at Y 200 and
                            // k from 100 to 1100 at Y 400 give offsets -50 and -50 both times, so
                            // the group holds all six points.
                            for (int j = i + 1; j < arrayMain_.Count; ++j)
                            {
                                if (arrayMain_[j] != null && arrayMain_[i] != null)
                                {
                                    double valuePointA_X = (!horizontal) ? arrayMain_[i][0].Y - arrayMain_[j][0].Y : arrayMain_[i][0].X - arrayMain_[j][0].X;
                                    double valuePointB_X = (!horizontal) ? arrayMain_[i][1].Y - arrayMain_[j][1].Y : arrayMain_[i][1].X - arrayMain_[j][1].X;
                                    double difSizMainJ = horizontal ? Math.Abs(arrayMain_[i][0].Y - arrayMain_[j][0].Y) : Math.Abs(arrayMain_[i][0].X - arrayMain_[j][0].X);
                                    if (Compare.EQ(difSizMainJ, checkA))
                                    {
                                        List<Point> logA_pts = arrayMain_[j];
                                        bool cond_XA = true;
                                        for (int k = j + 1; k < arrayMain_.Count; ++k)
                                        {
                                            if (arrayMain_[k] != null)
                                            {
                                                double one_aXM = (!horizontal) ? logA_pts[0].Y - arrayMain_[k][0].Y : logA_pts[0].X - arrayMain_[k][0].X;
                                                double two_bXM = (!horizontal) ? logA_pts[1].Y - arrayMain_[k][1].Y : logA_pts[1].X - arrayMain_[k][1].X;
                                                difSizMainJ = horizontal ? Math.Abs(logA_pts[0].Y - arrayMain_[k][0].Y) : Math.Abs(logA_pts[0].X - arrayMain_[k][0].X);
                                                if (Compare.EQ(valuePointA_X, one_aXM) && Compare.EQ(valuePointB_X, two_bXM) && Compare.EQ(difSizMainJ, checkA))
                                                {
                                                    if (cond_XA)
                                                    {
                                                        pointsTapered.Add(arrayMain_[i][0]);
                                                        pointsTapered.Add(arrayMain_[i][1]);
                                                        arrayMain_[i] = null;
                                                        pointsTapered.Add(arrayMain_[j][0]);
                                                        pointsTapered.Add(arrayMain_[j][1]);
                                                        arrayMain_[j] = null;

                                                        cond_XA = false;
                                                    }
                                                    pointsTapered.Add(arrayMain_[k][0]);
                                                    pointsTapered.Add(arrayMain_[k][1]);
                                                    logA_pts = arrayMain_[k];
                                                    arrayMain_[k] = null;
                                                }
                                            }
                                        }
                                        // A group is stored only once at least one k is found; i
                                        // and j alone are left for the second pass.
                                        if (pointsTapered.Count > 0) arrayAM_.Add(pointsTapered);
                                    }
                                }
                            }
                        }
                    }
                }
                // Second pass: every segment still present becomes a group, joined by any
                // remaining segment one spacing away that passes the overlap test below. Each
                // segment used is set to null, so it lands in one group only.
                for (int i = 0; i < arrayMain_.Count; ++i)
                {
                    if (arrayMain_[i] != null)
                    {
                        List<Point> pointTapered = new List<Point>();
                        pointTapered.Add(arrayMain_[i][0]);
                        pointTapered.Add(arrayMain_[i][1]);

                        double testOne = (horizontal) ? arrayMain_[i][0].Y : arrayMain_[i][0].X;
                        double testTwo = (horizontal) ? arrayMain_[i][1].Y : arrayMain_[i][1].X;
                        for (int j = 0; j < arrayMain_.Count; ++j)
                        {
                            if (arrayMain_[j] != null)
                            {
                                double testA = (horizontal) ? arrayMain_[j][0].Y : arrayMain_[j][0].X;
                                double testB = (horizontal) ? arrayMain_[j][1].Y : arrayMain_[j][1].X;
                                double difSizMainJ = (horizontal) ? Math.Abs(arrayMain_[i][0].Y - arrayMain_[j][0].Y) : Math.Abs(arrayMain_[i][0].X - arrayMain_[j][0].X);
                                if (Compare.EQ(difSizMainJ, checkA)) // если есть похожие прямоугольники на 1 уровне
                                {
                                    // Overlap test: j's start value falls within i's two values,
                                    // or i's start falls within j's two. Both use Y for horizontal
                                    // and X otherwise, the same axis as the spacing check.
                                    if (Compare.GE(testA, testOne) && Compare.LE(testA, testTwo) || 
                                        Compare.GE(testOne, testA) && Compare.LE(testOne, testB))
                                    {
                                        pointTapered.Add(arrayMain_[j][0]);
                                        pointTapered.Add(arrayMain_[j][1]);
                                        arrayMain_[j] = null;
                                    }
                                }
                            }
                        }
                        arrayMain_[i] = null;
                        arrayAM_.Add(pointTapered);
                    }
                }
            }
            // Reorders the groups by their smallest stepping-axis coordinate before segIndex and
            // listMain are filled.
            MakeOffsetFromSolid(arrayAM_, horizontal);
            foreach (List<Point> list in arrayAM_)
            {
                // segIndex gets the full segment count even when the group is cut down. Example: a
                // six-point group adds 3, while listMain receives its points 0, 1, 4 and 5.
                segIndex.Add(list.Count / 2); 
                if (list.Count <= 4)
                {
                    listMain.Add(list);
                }
                else if( list.Count > 4 )
                {
                    List<Point> pointForList = new List<Point>();
                    pointForList.Add(list[0]);
                    pointForList.Add(list[1]);
                    pointForList.Add(list[list.Count - 2]);
                    pointForList.Add(list[list.Count - 1]);
                    listMain.Add(pointForList);
                }
            }
            return listMain;
        }
        /// <summary>
        /// Returns the index, from 2 onward, of the point farthest in 3D from points[0], with the
        /// first of equal maxima winning. Returns 0 when skip is set, when there are fewer than
        /// three points, or when every such distance is zero.
        /// </summary>
        internal static int FindNearestPointIndex3D(bool skip, ArrayList points)
        {
            int index = 0;
            if (skip) return index;
            double distance = 0;
            for (int i = 2; i < points.Count; i++)
            {
                double newDistance = Geo.GetDistanceBeetveenTwoPoints3D(points[0] as Point, points[i] as Point);
                if (distance < newDistance)
                {
                    distance = newDistance;
                    index = i;
                }
            }
            return index;
        }
        /// <summary>
        /// Bubble-sorts the groups in place, ascending by GetMinimumCoordinate: the lowest Y for
        /// horizontal, the lowest X otherwise. Only the order changes. Example: groups whose lowest
        /// Y is 400 and 0 swap, so the 0 group comes first. The outer loop makes one pass per
        /// group, enough for the sort to finish.
        /// </summary>
        static void MakeOffsetFromSolid(List<List<Point>> listOfPolyPts, bool horizontal)
        {
            int forOne = 0;
            while (forOne < listOfPolyPts.Count)
            {
                int forTwo = 0;
                while (forTwo < listOfPolyPts.Count - 1)
                {
                    if (Compare.LT(GetMinimumCoordinate(listOfPolyPts[forTwo + 1], horizontal), GetMinimumCoordinate(listOfPolyPts[forTwo], horizontal)))
                    {
                        List<Point> logolist = listOfPolyPts[forTwo];
                        listOfPolyPts[forTwo] = listOfPolyPts[forTwo + 1];
                        listOfPolyPts[forTwo + 1] = logolist;
                    }
                    forTwo++;
                }
                forOne++;
            }
        }
        /// <summary>
        /// Returns double.MaxValue for an empty list, which sorts such a group last.
        /// </summary>
        static double GetMinimumCoordinate(List<Point> points, bool horizontal)
        {
            double minimum = double.MaxValue;
            foreach (Point point in points)
            {
                if (horizontal)
                {
                    if (Compare.LT(point.Y, minimum)) minimum = point.Y;
                }
                else if (Compare.LT(point.X, minimum))
                {
                    minimum = point.X;
                }
            }
            return minimum;
        }
        /// <summary>
        /// Runs the taper alignment over the start column (index 0) of every row from 1 on, then
        /// over the end column, which is each row's own last index. PMLArrayIsEvenOrOdd_ advances
        /// the row counter by ref past the rows it handled, and the loop's increment continues from
        /// there.
        /// </summary>
        static void ReinPoints(List<List<Point>> arrayMain, bool horizontal)
        {
            int forOne = 1;
            while (forOne < arrayMain.Count)
            {
                PMLArrayIsEvenOrOdd_(horizontal, ref forOne, 0, arrayMain);
                forOne++;
            }
            for (int i = 1; i < arrayMain.Count; i++)
            {
                // i is both the for counter and a ref argument, so rows aligned inside the call
                // are skipped by this loop.
                PMLArrayIsEvenOrOdd_(horizontal, ref i, arrayMain[i].Count - 1, arrayMain);
            }
        }
        /// <summary>
        /// Sweeps the line from pointAMain to pointBMain across the solid count + 1 times, or count
        /// times when this layer's spacing type is 1. Each hit list with two or more points is
        /// ordered by SortSegmentPoints and stored as one row of arrayMain.
        /// </summary>
        static void CutRebarLinesInsideSolid(bool horizontal, bool top, int count, bool forTapered, Point step, ref Point pointAMain, ref Point pointBMain, Intersect.LineSolidIntersect lineSolid, List<List<Point>> arrayMain, Point firstStep, Point lastStep)
        {
            OffsetHolePolygons(top, forTapered);
            int skipLast = 0;
            // The spacing type comes from the top or bottom setting for the primary (horizontal)
            // or secondary direction; value 1 drops the last sweep.
            int forSwitch = (horizontal) ? pluginData.spacTypTopPri : pluginData.spacTypTopSec;
            if (!top) forSwitch = (horizontal) ? pluginData.spacTypBotPri : pluginData.spacTypBotSec;
            if (forSwitch == 1) skipLast = 1;
            if (horizontal)
            {
                // The line is stretched by its own length at each end: the 6000-long horizontal
                // line becomes 18000 long, running from the original pointAMain.X - 6000 to
                // pointAMain.X + 12000.
                double val = Distance.PointToPoint(pointAMain, pointBMain);
                pointAMain.X -= val;
                pointBMain.X += val;
            }
            else
            {
                double val = Distance.PointToPoint(pointAMain, pointBMain);
                pointAMain.Y -= val;
                pointBMain.Y += val;
            }
            for (int i = 0; i <= count - skipLast; i++)
            {
                List<Point> rectCut_AMain = new List<Point>();
                ArrayList rectAMain = pluginData.Part.GetSolid().Intersect(pointAMain, pointBMain);
                AddIntersectionPoints(rectAMain, rectCut_AMain);
                if (rectCut_AMain.Count >= 2)
                {
                    SortSegmentPoints(rectCut_AMain);
                    arrayMain.Add(rectCut_AMain);
                }
                // The move after sweep 0 uses firstStep, the move into the last sweep uses
                // lastStep, and the rest use step. Example: count 3 with no skip casts sweeps 0 to
                // 3, moved by firstStep, step and lastStep; the move after sweep 3 has no effect
                // on arrayMain. When count - skipLast is 1, the i == 0 test wins, so lastStep is
                // never applied.
                if (i == 0)
                {
                    pointAMain = pointAMain + firstStep;
                    pointBMain = pointBMain + firstStep;
                }
                else if (i == count - skipLast - 1)
                {
                    pointAMain = pointAMain + lastStep;
                    pointBMain = pointBMain + lastStep;
                }
                else
                {
                    pointAMain = pointAMain + step;
                    pointBMain = pointBMain + step;
                }
            }
        }
        /// <summary>
        /// Copies each intersection into points in the order the solid returned them; the foreach
        /// casts every entry to Point.
        /// </summary>
        static void AddIntersectionPoints(ArrayList intersections, List<Point> points)
        {
            foreach (Point point in intersections)
            {
                points.Add(point);
            }
        }
        /// <summary>
        /// Looks for a solid boundary at the position of the pair at n and n + 1 in row i. For a
        /// pair with equal X, a 2000-long line is cast along X through the pair's mid Y; a hit at
        /// the pair's own X sets isFound and moves n back by one. A pair with equal Y is tested the
        /// same way along Y. A pair on neither axis changes nothing.
        /// </summary>
        static void PMLRebarWithNotchesAmountIsOdd(Intersect.LineSolidIntersect lineSolid, List<List<Point>> arrayMain, int i, ref int n, ref bool isFound)
        {
            if (Compare.EQ(arrayMain[i][n].X, arrayMain[i][n + 1].X))
            {
                Point pointA_1 = new Point((arrayMain[i][n].X + 1000), (arrayMain[i][n].Y + arrayMain[i][n + 1].Y) / 2, (arrayMain[i][n].Z));
                Point pointB_1 = new Point((arrayMain[i][n].X - 1000), (arrayMain[i][n].Y + arrayMain[i][n + 1].Y) / 2, (arrayMain[i][n].Z));
                List<Point> pptA1 = lineSolid.LineIntersect(pluginData.Part, pointB_1, pointA_1);
                if (pptA1 != null && pptA1.Count > 0)
                {
                    foreach (Point point in pptA1)
                    {
                        if (Compare.EQ(point.X, arrayMain[i][n].X))
                        {
                            isFound = true;
                            break;
                        }
                    }
                    if (isFound)
                    {
                        n = n - 1;
                    }
                }
                return;
            }

            if (Compare.EQ(arrayMain[i][n].Y, arrayMain[i][n + 1].Y))
            {
                Point pointA = new Point(((arrayMain[i][n].X + arrayMain[i][n + 1].X) / 2), arrayMain[i][n].Y + 1000, arrayMain[i][n].Z);
                Point pointB = new Point(((arrayMain[i][n].X + arrayMain[i][n + 1].X) / 2), arrayMain[i][n].Y - 1000, arrayMain[i][n].Z);
                List<Point> rectPoints = lineSolid.LineIntersect(pluginData.Part, pointB, pointA);
                if (rectPoints != null)
                {
                    if (rectPoints.Count > 0)
                    {
                        foreach (Point point in rectPoints)
                        {
                            if (Compare.EQ(point.Y, arrayMain[i][n].Y))
                            {
                                isFound = true;
                                break;
                            }
                        }
                        if (isFound)
                        {
                            n = n - 1;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Runs the same check on a copy of n, so the decrement there does not reach the caller,
        /// then moves n back by one itself; the net effect on n matches the odd path.
        /// </summary>
        static void PMLRebarWithNotchesAmountIsEven(Intersect.LineSolidIntersect lineSolid, List<List<Point>> arrayMain, int i, ref int n, ref bool isFound)
        {
            int offCoef = n;
            PMLRebarWithNotchesAmountIsOdd(lineSolid, arrayMain, i, ref offCoef, ref isFound);
            if (isFound)
            {
                n = n - 1;
            }
        }
        /// <summary>
        /// For column j (0 for the start, last for the end), compares row i with row i-1 to find
        /// the taper direction and slope. It works out how many rows fall within pluginData.roundTolerance
        /// and aligns them by changing X or Y in place; i is advanced by ref past the rows handled.
        /// </summary>
        static void PMLArrayIsEvenOrOdd_(bool horizontal, ref int i, int j, List<List<Point>> arrayMain)
        {
            bool increasing;
            bool atEdge = false;
            double slope;
            int steps;
            double tolerance = pluginData.roundTolerance;
            int last = arrayMain[i].Count - 1;
            if (horizontal)
            {
                if (Compare.GT(Math.Abs(arrayMain[i][j].X), Math.Abs(arrayMain[i - 1][j].X))) increasing = true;
                else if (Compare.LT(Math.Abs(arrayMain[i][j].X), Math.Abs(arrayMain[i - 1][j].X))) increasing = false;
                else return;
                // When both ends of the row lie on the same side of zero for column j (the start
                // column with both ends non-negative, or the end column with both non-positive),
                // the direction is inverted. atEdge is set, which reverses the copy rule in
                // AlignTaperedPoint.
                if (j == 0 && Compare.GE(arrayMain[i][j].X, 0) && Compare.GE(arrayMain[i][last].X, 0) ||
                    j == last && Compare.LE(arrayMain[i][j].X, 0) && Compare.LE(arrayMain[i][0].X, 0))
                {
                    increasing = !increasing;
                    atEdge = true;
                }
                // slope times the row gap equals the coordinate change between the rows, so steps
                // is tolerance divided by that change, truncated, plus one. Example: tolerance 50,
                // X 110 against 100 with rows 200 apart gives slope 0.05 and 0.05 * 200 = 10, so
                // steps = 5 + 1 = 6 and end = i + 5.
                slope = Math.Abs((arrayMain[i][j].X - arrayMain[i - 1][j].X) / (arrayMain[i][j].Y - arrayMain[i - 1][j].Y));
                steps = (int)(tolerance / (slope * Math.Abs(arrayMain[i][j].Y - arrayMain[i - 1][j].Y))) + 1;
            }
            else
            {
                if (Compare.GT(Math.Abs(arrayMain[i][j].Y), Math.Abs(arrayMain[i - 1][j].Y))) increasing = true;
                else if (Compare.LT(Math.Abs(arrayMain[i][j].Y), Math.Abs(arrayMain[i - 1][j].Y))) increasing = false;
                else return;
                if (j == 0 && Compare.GE(arrayMain[i][j].Y, 0) && Compare.GE(arrayMain[i][last].Y, 0) ||
                    j == last && Compare.LE(arrayMain[i][j].Y, 0) && Compare.LE(arrayMain[i][0].Y, 0))
                {
                    increasing = !increasing;
                    atEdge = true;
                }
                slope = Math.Abs((arrayMain[i][j].Y - arrayMain[i - 1][j].Y) / (arrayMain[i][j].X - arrayMain[i - 1][j].X));
                steps = (int)(tolerance / (slope * Math.Abs(arrayMain[i][j].X - arrayMain[i - 1][j].X))) + 1;
            }
            // end marks the last row the block may reach, counted from the previous row; each
            // branch clamps it to the last row of arrayMain.
            int end = i - 1 + steps;
            // Increasing: rows i to end - 1 each take the coordinate of the row before, which may
            // itself have just been aligned, so one value carries down the block. i is left on the
            // row where AlignTaperedPoint asked to stop, or on end.
            if (increasing && steps > 1)
            {
                if (end > arrayMain.Count - 1) end = arrayMain.Count - 1;
                while (i < end)
                {
                    if (AlignTaperedPoint(arrayMain, i, j, atEdge, i - 1, horizontal)) return;
                    i = i + 1;
                }
                return;
            }
            // steps of 1 arises when the change is larger than tolerance, and nothing is aligned.
            // Decreasing: rows i to end all take row end's coordinate; the loop stops one row past
            // the last handled, and i = i - 1 backs up so the caller's increment reaches the next
            // row.
            if (steps <= 1) return;
            if (end > arrayMain.Count - 1) end = arrayMain.Count - 1;
            while (i <= end)
            {
                bool stop = AlignTaperedPoint(arrayMain, i, j, atEdge, end, horizontal);
                i = i + 1;
                if (stop) break;
            }
            i = i - 1;
        }
        /// <summary>
        /// Decides whether row i's point in column j takes the reference row's coordinate: X for
        /// horizontal, Y otherwise. closer means both share a sign and row i lies nearer zero. The
        /// value is copied when closer equals atEdge; otherwise stop is returned. stop is also set,
        /// while the copy still happens, when the next row's absolute value equals row i's.
        /// Example: atEdge false, current X 110 and reference 100 are not closer, so X becomes 100.
        /// </summary>
        private static bool AlignTaperedPoint(List<List<Point>> arrayMain, int i, int j, bool atEdge, int referenceIndex, bool horizontal)
        {
            bool stop = false;
            Point current = arrayMain[i][j];
            Point reference = arrayMain[referenceIndex][j];
            if (horizontal)
            {
                if (i < arrayMain.Count - 1 && Compare.EQ(Math.Abs(current.X), Math.Abs(arrayMain[i + 1][j].X))) stop = true;
                bool closer = (Compare.LT(current.X, 0) && Compare.LT(reference.X, 0) || Compare.GT(current.X, 0) && Compare.GT(reference.X, 0))
                    && Compare.LT(Math.Abs(current.X), Math.Abs(reference.X));
                if (closer == atEdge) current.X = reference.X;
                else stop = true;
            }
            else
            {
                if (i < arrayMain.Count - 1 && Compare.EQ(Math.Abs(current.Y), Math.Abs(arrayMain[i + 1][j].Y))) stop = true;
                bool closer = (Compare.LT(current.Y, 0) && Compare.LT(reference.Y, 0) || Compare.GT(current.Y, 0) && Compare.GT(reference.Y, 0))
                    && Compare.LT(Math.Abs(current.Y), Math.Abs(reference.Y));
                if (closer == atEdge) current.Y = reference.Y;
                else stop = true;
            }
            return stop;
        }
        #endregion

        /// <summary>
        /// True when testPoint lies between beginPoint and endPoint in either order, ends included
        /// within Compare's tolerance; for example, 5 is in range for both 10 to 0 and 0 to 10.
        /// </summary>
        private static bool IsValueInRange(double testPoint, double beginPoint, double endPoint)
        {
            return ((Compare.GE(beginPoint, testPoint) && Compare.LE(endPoint, testPoint)) || (Compare.GE(endPoint, testPoint) && Compare.LE(beginPoint, testPoint)));
        }
        internal static bool UseOffsetCheck = true;
        internal static bool SkipOffsetCheck = false;
    }
}
