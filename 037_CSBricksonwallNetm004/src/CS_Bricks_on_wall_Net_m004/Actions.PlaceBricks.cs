/*
 * Lays out brick courses on a wall part in a Tekla Structures model and provides the geometry
 * helpers that layout uses. ProcessCourses walks the opening dictionaries and passes each keyed
 * point list to a course routine twice. PlaceBricks, the routine for key 8, turns each start point
 * into one brick: it snaps the point to the solid's bounds, the layout limits and the slots, picks
 * upper or lower brick sizes around baseHeight, and passes the span to the vertical placement,
 * edge and creation helpers, with one nested call for the following brick. CheckFit clips a point
 * ring at baseHeight, IntersectScanLine cuts the solid along a horizontal line, and
 * GetVerticalOffset and GetRoundedOffset give the height left to the next course joint. The layout
 * methods read the shared instance fields baseHeight, layout, settings and scanMode, and
 * ApplyBooleanCuts cuts only what BrickListType1 or BrickListType2 holds when it is called.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;

using pelnovel;

namespace CS_Bricks_on_wall_Net_m004
{
    public partial class Actions
    {
        /// <summary>
        /// Splits the polygon points at baseHeight into kept: with isUpper true it keeps the vertices at or above
        /// baseHeight, otherwise those at or below. Where an edge to a neighbour crosses
        /// baseHeight, a point at Z = baseHeight is added at that neighbour's X and Y. The return
        /// value means different things in the two modes.
        /// </summary>
        private bool CheckFit(Part part, ArrayList points, ref ArrayList kept, Dictionary<int, ArrayList>[] openings, bool isUpper)
        {
            Solid solid = part.GetSolid();
            // previousIndex and nextIndex trail and lead the loop index around the ring. With 4 points and i = 0,
            // previousIndex = 3 and nextIndex = 1, so the last and first vertices count as neighbours.
            int previousIndex = points.Count - 1;
            int nextIndex = 1;
            // Counts the crossing points added to kept in either mode, but only the lower mode
            // uses it to decide the return value.
            int crossings = 0;
            double bz = baseHeight;
            // kept is always replaced by a new list, so anything the caller passed in is
            // discarded.
            kept = new ArrayList();
            // In upper mode the return value comes only from the key 6 corner test below and does
            // not depend on points or on crossings.
            if (isUpper)
            {
                ArrayList keySixList = null;
                ArrayList cornerPoints = new ArrayList();
                // The entry under key 6 is passed to AddRange only when present. If key 6 is
                // missing, keySixList stays null and cornerPoints stays empty.
                openings[0].TryGetValue(6, out keySixList);
                if (keySixList != null)
                {
                    cornerPoints.AddRange(keySixList);
                }
                bool result = false;
                if (cornerPoints != null && cornerPoints.Count > 0)
                {
                    // The reference corner is built at layout.LeftLimit, the Y of the first key 6
                    // point and layout.TopLimit. result becomes true only when some key 6 point
                    // lies at distance exactly 0.0 from it, with no tolerance.
                    Point corner = new Point(layout.LeftLimit, ((Point)cornerPoints[0]).Y, layout.TopLimit);
                    foreach (Point item in cornerPoints)
                    {
                        if (Distance.PointToPoint(item, corner) == 0.0)
                        {
                            result = true;
                            break;
                        }
                    }
                }
                for (int i = 0; i < points.Count; i++)
                {
                    Point current = new Point();
                    CopyPoint(points[i] as Point, ref current);
                    Point previousPoint = new Point();
                    CopyPoint(points[previousIndex] as Point, ref previousPoint);
                    Point nextPoint = new Point();
                    CopyPoint(points[nextIndex] as Point, ref nextPoint);
                    // Example with bz = 50 and a ring with Z values 0, 100, 100, 0. At i = 1 the
                    // previous vertex is at 0, so (p0.X, p0.Y, 50) goes in before p1. At i = 2 the
                    // next vertex is at 0, so (p3.X, p3.Y, 50) goes in after p2. kept is then [p0
                    // at 50, p1, p2, p3 at 50]. The added point takes the neighbour's X and Y and
                    // is not interpolated along the edge.
                    if (Compare.GE(current.Z, bz))
                    {
                        kept.Add(current);
                        // Taken together, these tests need current to be above previousPoint and
                        // previousPoint to be at or below bz, all compared with the Compare
                        // tolerance.
                        if (!Compare.EQ(current.Z, previousPoint.Z) && !Compare.LT(current.Z, previousPoint.Z) && Compare.GT(current.Z, previousPoint.Z) && Compare.LE(previousPoint.Z, bz))
                        {
                            // The crossing is inserted in front of the current vertex so that it
                            // comes before it in walk order.
                            kept.Insert(kept.Count - 1, new Point(previousPoint.X, previousPoint.Y, bz));
                            crossings++;
                        }
                        // The crossing toward the next vertex is appended after the current
                        // vertex, so kept stays in walk order.
                        if (!Compare.EQ(current.Z, nextPoint.Z) && !Compare.LT(current.Z, nextPoint.Z) && Compare.GT(current.Z, nextPoint.Z) && Compare.LE(nextPoint.Z, bz))
                        {
                            kept.Add(new Point(nextPoint.X, nextPoint.Y, bz));
                            crossings++;
                        }
                    }
                    // Both indices move forward with i and wrap to 0, so previousIndex stays at (i
                    // - 1) mod Count and nextIndex at (i + 1) mod Count throughout the walk.
                    nextIndex++;
                    previousIndex++;
                    if (nextIndex >= points.Count)
                    {
                        nextIndex = 0;
                    }
                    if (previousIndex >= points.Count)
                    {
                        previousIndex = 0;
                    }
                }
                return result;
            }
            // Lower mode is the mirror case. It keeps vertices at or below bz and adds a crossing
            // wherever a neighbour lies above the current vertex and at or above bz.
            for (int i = 0; i < points.Count; i++)
            {
                Point current = new Point();
                CopyPoint(points[i] as Point, ref current);
                Point previousPoint = new Point();
                CopyPoint(points[previousIndex] as Point, ref previousPoint);
                Point nextPoint = new Point();
                CopyPoint(points[nextIndex] as Point, ref nextPoint);
                if (Compare.LE(current.Z, bz))
                {
                    kept.Add(current);
                    if (!Compare.EQ(current.Z, previousPoint.Z) && !Compare.GT(current.Z, previousPoint.Z) && Compare.LT(current.Z, previousPoint.Z) && Compare.GE(previousPoint.Z, bz))
                    {
                        kept.Insert(kept.Count - 1, new Point(previousPoint.X, previousPoint.Y, bz));
                        crossings++;
                    }
                    if (!Compare.EQ(current.Z, nextPoint.Z) && !Compare.GT(current.Z, nextPoint.Z) && Compare.LT(current.Z, nextPoint.Z) && Compare.GE(nextPoint.Z, bz))
                    {
                        kept.Add(new Point(nextPoint.X, nextPoint.Y, bz));
                        crossings++;
                    }
                }
                nextIndex++;
                previousIndex++;
                if (nextIndex >= points.Count)
                {
                    nextIndex = 0;
                }
                if (previousIndex >= points.Count)
                {
                    previousIndex = 0;
                }
            }
            // An outline that passes bz once going down and once going up adds two points and
            // returns true. One that dips below bz twice adds four points and returns false. Empty
            // points leave kept empty and return true.
            if (crossings > 2)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Cuts each brick of one list out of the surface treatment treatment. A null treatment does nothing.
        /// When firstType is true, BrickListType1 is used, otherwise BrickListType2.
        /// </summary>
        private void ApplyBooleanCuts(SurfaceTreatment treatment, bool firstType)
        {
            if (treatment == null)
            {
                return;
            }
            List<Beam> bricks = BrickListType1;
            if (!firstType)
            {
                bricks = BrickListType2;
            }
            for (int i = 0; i < bricks.Count; i++)
            {
                Beam beam = bricks[i];
                // Entries that are null, or whose GetSolid returns null, are skipped without a
                // cut.
                if (beam != null && beam.GetSolid() != null)
                {
                    // The brick's Class is swapped to the looked-up string only while the boolean
                    // part is inserted, and the saved value is put back on the object afterwards.
                    string originalClass = beam.Class;
                    beam.Class = StringLookup.LookupString(21009);
                    BooleanPart booleanPart = null;
                    booleanPart = new BooleanPart();
                    // The brick is the operative part and the treatment is the father, so the
                    // brick's shape is cut from the treatment.
                    booleanPart.Father = treatment;
                    booleanPart.SetOperativePart(beam);
                    booleanPart.Insert();
                    beam.Class = originalClass;
                }
            }
        }

        /// <summary>
        /// Cuts the part's solid with a horizontal line at baseHeight that runs from the solid's
        /// maximum X to its minimum X, and returns the intersection points that Solid.Intersect
        /// gives. The line's Y lies ScanPosition inside the solid's Y range: measured down from
        /// maximum Y when scanMode is 0, otherwise up from minimum Y. Example: MaximumPoint.Y 200,
        /// ScanPosition 10 and scanMode 0 put the line at Y = 190.
        /// </summary>
        private ArrayList IntersectScanLine(Part part)
        {
            Solid solid = part.GetSolid();
            Point start = new Point(solid.MaximumPoint.X, part.GetCoordinateSystem().Origin.Y, baseHeight);
            Point end = new Point(solid.MinimumPoint.X, part.GetCoordinateSystem().Origin.Y, baseHeight);
            // The Y taken from the coordinate system origin above is overwritten in both branches,
            // so only the solid's Y bounds decide the line's Y.
            if (scanMode == 0)
            {
                start.Y = solid.MaximumPoint.Y - settings.ScanPosition;
                end.Y = start.Y;
            }
            else
            {
                start.Y = solid.MinimumPoint.Y + settings.ScanPosition;
                end.Y = start.Y;
            }
            return solid.Intersect(start, end);
        }

        /// <summary>
        /// Returns the index of the first sub-list in groups that contains point. When none does, it returns 0,
        /// the same as a match in the first group, so callers cannot tell the two apart.
        /// </summary>
        internal static int FindGroupIndex(ArrayList groups, Point point)
        {
            int result = 0;
            for (int i = 0; i < groups.Count; i++)
            {
                if ((groups[i] as ArrayList).Contains(point))
                {
                    return i;
                }
            }
            return result;
        }

        /// <summary>
        /// For each course key 1 to 8, the same layout routine is called twice, first with alignToJoints true
        /// and then false. openings[0] is sent with fillRemainder true and openings[1] with fillRemainder false. openings[1] may be null,
        /// but openings[0] must not be.
        /// </summary>
        private void ProcessCourses(Part part, ArrayList contours, ref Dictionary<int, ArrayList>[] openings)
        {
            // Keys outside 1 to 8 match no case and are skipped. Each list goes only to the
            // routine for its key.
            foreach (KeyValuePair<int, ArrayList> item in openings[0])
            {
                switch (item.Key)
                {
                    case 1:
                        InsertCourseBricks(item.Value, part, true, true, 0.0);
                        InsertCourseBricks(item.Value, part, false, true, 0.0);
                        break;
                    case 2:
                        PlaceBrickRow(item.Value, part, true, true, 0.0);
                        PlaceBrickRow(item.Value, part, false, true, 0.0);
                        break;
                    case 3:
                        LayBricks(item.Value, part, true, true, 0.0);
                        LayBricks(item.Value, part, false, true, 0.0);
                        break;
                    case 4:
                        LayBrickRowAlt(item.Value, part, true, true, 0.0);
                        LayBrickRowAlt(item.Value, part, false, true, 0.0);
                        break;
                    case 5:
                        LayBrickRowCut(item.Value, part, true, true, 0.0);
                        LayBrickRowCut(item.Value, part, false, true, 0.0);
                        break;
                    case 6:
                        LayBrickRow(item.Value, part, true, true, 0.0);
                        LayBrickRow(item.Value, part, false, true, 0.0);
                        break;
                    case 7:
                        CreateBricks(item.Value, part, true, true, 0.0);
                        CreateBricks(item.Value, part, false, true, 0.0);
                        break;
                    case 8:
                        PlaceBricks(item.Value, part, true, true, 0.0);
                        PlaceBricks(item.Value, part, false, true, 0.0);
                        break;
                }
            }
            // The second dictionary is optional. Its lists are laid the same way, but with
            // fillRemainder false.
            if (openings[1] == null)
            {
                return;
            }
            foreach (KeyValuePair<int, ArrayList> item2 in openings[1])
            {
                switch (item2.Key)
                {
                    case 1:
                        InsertCourseBricks(item2.Value, part, true, false, 0.0);
                        InsertCourseBricks(item2.Value, part, false, false, 0.0);
                        break;
                    case 2:
                        PlaceBrickRow(item2.Value, part, true, false, 0.0);
                        PlaceBrickRow(item2.Value, part, false, false, 0.0);
                        break;
                    case 3:
                        LayBricks(item2.Value, part, true, false, 0.0);
                        LayBricks(item2.Value, part, false, false, 0.0);
                        break;
                    case 4:
                        LayBrickRowAlt(item2.Value, part, true, false, 0.0);
                        LayBrickRowAlt(item2.Value, part, false, false, 0.0);
                        break;
                    case 5:
                        LayBrickRowCut(item2.Value, part, true, false, 0.0);
                        LayBrickRowCut(item2.Value, part, false, false, 0.0);
                        break;
                    case 6:
                        LayBrickRow(item2.Value, part, true, false, 0.0);
                        LayBrickRow(item2.Value, part, false, false, 0.0);
                        break;
                    case 7:
                        CreateBricks(item2.Value, part, true, false, 0.0);
                        CreateBricks(item2.Value, part, false, false, 0.0);
                        break;
                    case 8:
                        PlaceBricks(item2.Value, part, true, false, 0.0);
                        PlaceBricks(item2.Value, part, false, false, 0.0);
                        break;
                }
            }
        }

        /// <summary>
        /// Places one brick per start point in points and calls itself for the next brick along the
        /// course. offset is the X offset already used, with 0 meaning the first brick. alignToJoints chooses
        /// PlaceBrickUpper or PositionBrickZ for the vertical placement.
        /// </summary>
        private void PlaceBricks(ArrayList points, Part part, bool alignToJoints, bool fillRemainder, double offset = 0.0)
        {
            Solid solid = part.GetSolid();
            // Points below this level are laid with the bottom brick type and the second set of
            // mortar values.
            double lowerLimit = baseHeight;
            foreach (Point source in points)
            {
                bool checkInside = true;
                // The start point is copied, so later moves never change the caller's source
                // point.
                Point point = new Point(source);
                double mortarWidth = settings.MortarWidth1;
                // Points at or below the solid's bottom are moved to layout.BottomLimit before the
                // upper or lower decision below.
                if (Compare.LE(point.Z, solid.MinimumPoint.Z))
                {
                    point.Z = layout.BottomLimit;
                }
                bool isUpper = true;
                // This test uses Z after the bottom snap. It fixes isUpper and mortarWidth for
                // this point.
                if (Compare.LT(point.Z, lowerLimit))
                {
                    isUpper = false;
                    mortarWidth = settings.MortarWidth2;
                }
                // For a follow-on brick the start moves along +X by the used offset plus one
                // joint. Example: X 1000, offset 240 and mortarWidth 10 give X 1250.
                if (Compare.NZ(offset))
                {
                    point.X += offset + mortarWidth;
                }
                if (layout.LeftLowerSlots != null)
                {
                    foreach (DoorOpeningLayout.OpeningBound slot in layout.LeftLowerSlots)
                    {
                        // Matching is done on rounded whole units. The original Z of source is used
                        // here because point.Z may already be moved to BottomLimit. A match jumps
                        // past the slot and clears checkInside.
                        if (slot.StartPoint != null && slot.EndPoint != null && Compare.EQ((int)Math.Round(point.X), (int)Math.Round(slot.StartPoint.X)) && Compare.EQ((int)Math.Round(source.Z), (int)Math.Round(slot.StartPoint.Z)))
                        {
                            point.X = slot.EndPoint.X;
                            checkInside = false;
                        }
                    }
                }
                bool leftOpen;
                bool rightOpen;
                // The two flags depend only on the row type. Together with the solid's X bounds
                // and the layout limits they decide the X snaps below.
                GetCornerFlags(isUpper, out leftOpen, out rightOpen);
                // Only the first brick (offset 0) jumps to RightLimit when it starts before the
                // solid's minimum X and rightOpen is set.
                if (Compare.LT(point.X, solid.MinimumPoint.X))
                {
                    if (rightOpen && Compare.ZR(offset))
                    {
                        point.X = layout.RightLimit;
                    }
                }
                // Only one of these snaps applies. A start exactly at minimum X with rightOpen
                // moves to RightLimit, and checkInside is cleared when that limit is below minimum
                // X. Otherwise a start before RightLimit without rightOpen is clamped to minimum
                // X, or a start between maximum X and LeftLimit without leftOpen is clamped to
                // maximum X.
                if (Compare.EQ(point.X, solid.MinimumPoint.X) && rightOpen)
                {
                    point.X = layout.RightLimit;
                    if (Compare.LT(layout.RightLimit, solid.MinimumPoint.X))
                    {
                        checkInside = false;
                    }
                }
                else if (Compare.LT(point.X, layout.RightLimit) && !rightOpen)
                {
                    point.X = solid.MinimumPoint.X;
                }
                else if (Compare.LT(point.X, layout.LeftLimit) && Compare.GT(point.X, solid.MaximumPoint.X) && !leftOpen)
                {
                    point.X = solid.MaximumPoint.X;
                }
                if (Compare.EQ(point.Z, solid.MinimumPoint.Z))
                {
                    point.Z = layout.BottomLimit;
                }
                // A start on the right slot's start X jumps to its end X, and a start on the lower
                // slot's start Z jumps to its end Z. Both need both slot points to be set.
                if (layout.RightSlot.StartPoint != null && layout.RightSlot.EndPoint != null && Compare.EQ(point.X, layout.RightSlot.StartPoint.X))
                {
                    point.X = layout.RightSlot.EndPoint.X;
                }
                if (layout.LowerSlot.StartPoint != null && layout.LowerSlot.EndPoint != null && Compare.EQ(point.Z, layout.LowerSlot.StartPoint.Z))
                {
                    point.Z = layout.LowerSlot.EndPoint.Z;
                }
                // original holds the start before any corner shift. It is used after a corner
                // brick and in the recursion test.
                Point original = new Point();
                CopyPoint(point, ref original);
                // start is the reference for the corner brick's width and for the offset passed to
                // the nested call.
                Point start = new Point(point);
                double brickLength = settings.UpperLength;
                double brickHeight = settings.UpperHeight;
                double mortarHeight = settings.MortarHeight1;
                // By default the corner X passed to the brick creators is layout.RightLimit. The
                // corner modes below may replace it.
                double cornerX = layout.RightLimit;
                bool cornerBrick = false;
                // This test runs again after the lower slot move, so brick size and mortar height
                // follow the final Z, while isUpper and mortarWidth keep the Z from before that
                // move.
                if (Compare.LT(point.Z, lowerLimit))
                {
                    // A brick type of 0 skips this point completely, including the nested call for
                    // the next brick.
                    if (settings.BrickType2 == 0)
                    {
                        continue;
                    }
                    brickLength = settings.BottomLength;
                    brickHeight = settings.BottomHeight;
                    mortarHeight = settings.MortarHeight2;
                    // When corner mode 1 is set, the right limit becomes the solid's min X minus
                    // the corner width. The first brick at the solid edge then becomes a corner
                    // brick, marked by cornerBrick.
                    if (settings.RiBotCoComBox == 1)
                    {
                        cornerX = solid.MinimumPoint.X;
                        cornerX -= settings.CoBotRWidth;
                        if (Compare.EQ(point.X, solid.MinimumPoint.X))
                        {
                            if (Compare.ZR(offset))
                            {
                                point.X = cornerX;
                                cornerBrick = true;
                            }
                            else
                            {
                                // A follow-on brick at minimum X starts one offset plus one joint
                                // past it. Example: minimum X 0, offset 240 and mortarWidth 10
                                // give X 250.
                                point.X = solid.MinimumPoint.X + offset + mortarWidth;
                            }
                        }
                    }
                }
                else
                {
                    if (settings.BrickType1 == 0)
                    {
                        continue;
                    }
                    // Same corner rule as the lower row, but it reads RiTopCoComBox and
                    // CoTopRWidth.
                    if (settings.RiTopCoComBox == 1)
                    {
                        cornerX = solid.MinimumPoint.X;
                        cornerX -= settings.CoTopRWidth;
                        if (Compare.EQ(point.X, solid.MinimumPoint.X))
                        {
                            if (Compare.ZR(offset))
                            {
                                point.X = cornerX;
                                cornerBrick = true;
                            }
                            else
                            {
                                point.X = solid.MinimumPoint.X + offset + mortarWidth;
                            }
                        }
                    }
                }
                // Both points sit on the solid's front face: maximum Y when scanMode is 0,
                // otherwise minimum Y, which is set just below.
                Point wallStart = new Point(point.X, solid.MaximumPoint.Y, point.Z);
                Point brickStart = new Point(point.X, solid.MaximumPoint.Y, point.Z);
                Point brickEnd = null;
                CutPlane cutPlane = null;
                if (scanMode != 0)
                {
                    wallStart.Y = solid.MinimumPoint.Y;
                    brickStart.Y = wallStart.Y;
                }
                // With BrickCorner 1 the start is always shifted by OffsetWallRight, and with 2
                // only when that offset is not negative. Any other value shifts it and also builds
                // a cut plane through wallStart. The plane's X axis runs from wallStart to the
                // shifted start, for example (-20, 0, 0) for an offset of 20, and its Y axis
                // points straight down.
                if (settings.BrickCorner == 1)
                {
                    brickStart.X -= settings.OffsetWallRight;
                }
                else if (settings.BrickCorner == 2)
                {
                    if (Compare.GE(settings.OffsetWallRight, 0.0))
                    {
                        brickStart.X -= settings.OffsetWallRight;
                    }
                }
                else
                {
                    brickStart.X -= settings.OffsetWallRight;
                    cutPlane = new CutPlane();
                    cutPlane.Plane = new Plane();
                    cutPlane.Plane.Origin = new Point(wallStart);
                    cutPlane.Plane.AxisX = new Vector(brickStart.X - wallStart.X, brickStart.Y - wallStart.Y, 0.0);
                    cutPlane.Plane.AxisY = new Vector(0.0, 0.0, -1000.0);
                }
                // The end lies one brick length along +X at the same Y and Z. Example: start X 980
                // and UpperLength 240 give end X 1220.
                brickEnd = new Point(brickStart.X + brickLength, brickStart.Y, brickStart.Z);
                double height = brickHeight;
                if (scanMode != 0)
                {
                    brickEnd.Y = wallStart.Y;
                }
                // rowBase is the level the course joints are counted from: baseHeight for the
                // upper row and BottomLimit for the lower row.
                double rowBase;
                if (isUpper)
                {
                    rowBase = baseHeight;
                }
                else
                {
                    rowBase = layout.BottomLimit;
                }
                // Both helpers change brickStart and brickEnd through ref. Only PlaceBrickUpper
                // also gets checkInside and height by ref, and so only it can change them.
                if (alignToJoints)
                {
                    PlaceBrickUpper(point, ref brickStart, ref brickEnd, part, isUpper, ref checkInside, brickHeight, brickLength, mortarHeight, mortarWidth, ref height, offset, fillRemainder, rowBase);
                }
                else
                {
                    PositionBrickZ(point, ref brickStart, ref brickEnd, brickHeight, mortarHeight, rowBase);
                }
                // A brick is created only when the end X is still greater than the start X after
                // vertical placement. If not, nothing is inserted for this point, but the
                // recursion test below still runs.
                if (Compare.GT(brickEnd.X, brickStart.X) && !cornerBrick)
                {
                    FindEdgeX(isUpper, ref brickStart, ref brickEnd, start, height, default(BrickAlignment), mortarWidth);
                    CreateWallBrick(brickStart, brickEnd, point, cutPlane, Position.DepthEnum.FRONT, isUpper, height, part, alignToJoints, fillRemainder, offset, cornerX);
                }
                else if (Compare.GT(brickEnd.X, brickStart.X) && cornerBrick)
                {
                    // The corner brick starts one corner width before start, for example start.X 0
                    // and CoTopRWidth 100 give X -100. The first two arguments are the span length
                    // and the distance from start to brickStart.
                    Point cornerStart = new Point(brickStart);
                    if (isUpper)
                    {
                        cornerStart.X = start.X - settings.CoTopRWidth;
                    }
                    else
                    {
                        cornerStart.X = start.X - settings.CoBotRWidth;
                    }
                    FindEdgeX(isUpper, ref brickStart, ref brickEnd, start, height, default(BrickAlignment), mortarWidth);
                    CreateCornerBrick(Math.Abs(brickEnd.X - brickStart.X), Math.Abs(start.X - brickStart.X), cornerStart, brickEnd, original, cutPlane, Position.DepthEnum.FRONT, isUpper, height, part, alignToJoints, StringLookup.LookupString(21751), cornerStart.Z, cornerX);
                    // When the corner brick ends exactly at the original start, brickEnd.X moves
                    // by 0.1 before the test below compares original.X with brickEnd.X.
                    if (Compare.EQ(original.X, brickEnd.X))
                    {
                        brickEnd.X -= 0.1;
                    }
                }
                // Recursion happens only from the first brick of a course (offset = 0) and only when
                // fillRemainder is true. Its offset is the end of that brick measured from the start point.
                if (Compare.ZR(offset) && Compare.NE(original.X, brickEnd.X) && fillRemainder)
                {
                    FindEdgeX(isUpper, ref brickStart, ref brickEnd, new Point(start.X, start.Y, brickEnd.Z), height, default(BrickAlignment), mortarWidth);
                    ArrayList remainder = new ArrayList();
                    Point next = new Point();
                    CopyPoint(start, ref next);
                    remainder.Add(next);
                    // Example: start.X 1000 and brickEnd.X 1240 pass offset 240, so the nested
                    // call starts at 1000 + 240 + mortarWidth. Because that offset is not zero,
                    // the nested call does not recurse again.
                    PlaceBricks(remainder, part, alignToJoints, fillRemainder, brickEnd.X - start.X);
                }
            }
        }

        /// <summary>
        /// Returns the height left to the next course joint above z. Example: BottomLimit 0,
        /// TypeDistance 0, UpperHeight 65, MortarHeight1 10, z = -100 gives 100 % 75 = 25, and 65 -
        /// 25 = 40.
        /// </summary>
        internal double GetVerticalOffset(double z, Part part, bool isUpper)
        {
            Solid solid = part.GetSolid();
            double baseLevel = baseHeight;
            // Only the upper row takes this shortcut. Exactly at baseHeight it returns a full
            // course, for example 65 + 10 = 75. The lower row goes on to the modulo below.
            if (Compare.EQ(baseLevel, z))
            {
                if (isUpper)
                {
                    return settings.UpperHeight + settings.MortarHeight1;
                }
            }
            double distance = 0.0;
            double offset = 0.0;
            if (isUpper)
            {
                distance = layout.BottomLimit + settings.TypeDistance - z;
                // The rounding to five decimals counts only when TypeDistance is not positive.
                // Otherwise distance is recomputed without rounding and one mortar height is
                // added. Example: BottomLimit 0, TypeDistance 100, z 0 and MortarHeight1 10 give
                // 110.
                if (settings.CornerTypeBrick == 0)
                {
                    distance = Math.Round(distance, 5);
                }
                if (settings.TypeDistance > 0.0)
                {
                    distance = layout.BottomLimit + settings.TypeDistance - z;
                    distance += settings.MortarHeight1;
                }
                // The C# remainder keeps the sign of distance, so Math.Abs is taken. Example: 110
                // % 75 = 35, and 65 - 35 = 30. The result is negative when the remainder falls
                // inside the mortar band, for example remainder 70 gives -5.
                offset = distance % (settings.UpperHeight + settings.MortarHeight1);
                offset = settings.UpperHeight - Math.Abs(offset);
                // This uses exact double equality. When it matches, a zero result is replaced by
                // the distance from z to BottomLimit + TypeDistance plus one mortar height.
                if (offset == 0.0 && z == solid.MinimumPoint.Z + settings.TypeDistance + settings.MortarHeight1 && settings.TypeDistance > 0.0)
                {
                    offset = layout.BottomLimit + settings.TypeDistance - z + settings.MortarHeight1;
                }
                return offset;
            }
            // The lower row counts from BottomLimit with a period of BottomHeight + MortarHeight2
            // and uses neither TypeDistance nor the baseHeight shortcut.
            distance = layout.BottomLimit - z;
            offset = distance % (settings.BottomHeight + settings.MortarHeight2);
            offset = settings.BottomHeight - Math.Abs(offset);
            return offset;
        }

        /// <summary>
        /// Returns the height left to the next course joint above a, like GetVerticalOffset. Here
        /// the remainder comes from truncating division. With a positive TypeDistance the upper
        /// distance is measured from baseHeight, not from BottomLimit + TypeDistance. When the
        /// upper result is negative, the text of the fraction is checked and the distance may be
        /// rounded and moved down one course before the result is computed again.
        /// </summary>
        private double GetRoundedOffset(double a, Part b, bool rl)
        {
            Solid solid = b.GetSolid();
            double num = baseHeight;
            // At exactly baseHeight the upper row returns a full course. The lower row falls
            // through to its modulo.
            if (Compare.EQ(num, a))
            {
                if (rl)
                {
                    return settings.UpperHeight + settings.MortarHeight1;
                }
            }
            double num5 = 0.0;
            double num2 = 0.0;
            if (rl)
            {
                num5 = layout.BottomLimit + settings.TypeDistance - a;
                if (settings.TypeDistance > 0.0)
                {
                    num5 = baseHeight - a;
                    num5 += settings.MortarHeight1;
                }
                // The fractional part is turned into text to spot values such as x.99999…. The
                // decimal separator is trimmed whether it is ',' or '.'.
                double num6 = num5 % 1.0;
                string text = num6.ToString().TrimStart('0', ',', '.', '+', '-');
                // num7 is the position of the first digit 0 to 8 in the trimmed text and num8 that
                // of the first 9, each -1 when absent. For the text 9999997, num8 is 0 and num7 is
                // 6, so the test below passes.
                int num7 = text.IndexOfAny(new char[9]
                {
                    '0',
                    '1',
                    '2',
                    '3',
                    '4',
                    '5',
                    '6',
                    '7',
                    '8'
                });
                int num8 = text.IndexOf('9');
                // Subtracting the truncated quotient times the period gives the same value as %
                // while the quotient fits in an int, and the sign follows num5.
                num2 = num5 - (int)(num5 / (settings.UpperHeight + settings.MortarHeight1)) * (settings.UpperHeight + settings.MortarHeight1);
                num2 = settings.UpperHeight - Math.Abs(num2);
                if (num2 == 0.0 && a == baseHeight + settings.MortarHeight1 && settings.TypeDistance > 0.0)
                {
                    num2 = layout.BottomLimit + settings.TypeDistance - a + settings.MortarHeight1;
                }
                // A negative result means a lies in the mortar band. The retry rounds num5 and
                // takes off one course only when the fraction starts with 9 and has a digit 0 to 8
                // after position 5 in text longer than 5 characters.
                if (num2 < 0.0)
                {
                    if (num7 > 5 && num8 == 0 && text.Length > 5)
                    {
                        num5 = Math.Round(num5, 0);
                        num5 -= settings.UpperHeight + settings.MortarHeight1;
                    }
                    // The remainder and the exact-equality zero check are repeated on the possibly
                    // adjusted num5. A result that stays negative is returned as it is.
                    num2 = num5 - (int)(num5 / (settings.UpperHeight + settings.MortarHeight1)) * (settings.UpperHeight + settings.MortarHeight1);
                    num2 = settings.UpperHeight - Math.Abs(num2);
                    if (num2 == 0.0 && a == baseHeight + settings.MortarHeight1 && settings.TypeDistance > 0.0)
                    {
                        num2 = layout.BottomLimit + settings.TypeDistance - a + settings.MortarHeight1;
                    }
                }
                return num2;
            }
            // The lower row matches GetVerticalOffset's lower branch: distance to BottomLimit with
            // period BottomHeight + MortarHeight2.
            num5 = layout.BottomLimit - a;
            num2 = num5 - (int)(num5 / (settings.BottomHeight + settings.MortarHeight2)) * (settings.BottomHeight + settings.MortarHeight2);
            num2 = settings.BottomHeight - Math.Abs(num2);
            return num2;
        }

        /// <summary>
        /// Swaps by value. first's object is changed in place, and second is replaced by a new Point.
        /// </summary>
        private void SwapPoints(ref Point first, ref Point second)
        {
            Point copy = new Point();
            copy.X = first.X;
            copy.Y = first.Y;
            copy.Z = first.Z;
            first.X = second.X;
            first.Y = second.Y;
            first.Z = second.Z;
            second = copy;
        }

        /// <summary>
        /// Copies coordinates into an existing target. target must not be null.
        /// </summary>
        internal void CopyPoint(Point source, ref Point target)
        {
            target.X = source.X;
            target.Y = source.Y;
            target.Z = source.Z;
        }

        /// <summary>
        /// Unlike CopyPoint, this always replaces target with a new Point, so target may be null.
        /// </summary>
        internal void ClonePoint(Point source, ref Point target)
        {
            target = new Point();
            target.X = source.X;
            target.Y = source.Y;
            target.Z = source.Z;
        }
    }
}
