/*
 * Lays bricks at the wall's minimum-X end and in its corners, driven by the shared settings,
 * layout limits and slots, scanMode, innerContour, the brick lists and autoMarking.
 * InsertCourseBricks takes contour points, decides for each whether it belongs to the upper or
 * lower course by comparing Z with baseHeight, and snaps it to layout limits and slots. It then
 * builds brick start and end points on the wall face, fixes their height, and hands them to
 * CreateWallBrick or, for a corner cut, to CreateCornerBrick. It may call itself once more to fill
 * the gap left after a corner brick. FitBrickToWall and IsWithinLayout decide whether a brick
 * overlapping the wall's bounds may be inserted, trimming its X ends to the wall solid.
 * ClassifyContourCorners sorts contour vertices into eight corner groups by the direction of their
 * neighbouring edges.
 */
namespace CS_Bricks_on_wall_Net_m004
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using Tekla.Structures.Geometry3d;
    using Tekla.Structures.Model;
    using TSP = Tekla.Structures.Plugins;
    using Compare = pelnovel.Compare;
    using LineSolidIntersect = pelnovel.Intersect.LineSolidIntersect;
    using TeklaPart = Tekla.Structures.Model.Part;
    using TeklaPoint = Tekla.Structures.Geometry3d.Point;

    public partial class Actions : TSP.PluginBase
    {
        #region Reg
        /// <summary>
        /// Places one brick per point at the wall's minimum-X side. The points in the list are
        /// changed in place, since each loop step writes to point.X and point.Z. A non-zero offset
        /// marks a follow-on call that places a brick after a corner brick; such calls move the
        /// point, skip the corner cut and never recurse again.
        /// </summary>
        private void InsertCourseBricks(ArrayList points, TeklaPart wall, bool trimHeight, bool clipToWall, double offset = 0)
        {
            // The wall solid's bounding box gives the wall extents used for every comparison
            // below.
            Solid solid = wall.GetSolid();
            // Points strictly below splitZ use the lower-course settings (type 2); all others use
            // the upper-course settings (type 1).
            double splitZ = baseHeight;

            foreach (TeklaPoint point in points)
            {
                // The unmodified point is kept because FitBrickToWall looks it up in innerContour,
                // and the loop below changes point.
                TeklaPoint original = new TeklaPoint();

                CopyPoint(point, ref original);

                double mortar = settings.MortarWidth1;

                bool isUpper = true;
                bool checkFit = true;

                if (Compare.LT(point.Z, splitZ))
                {
                    isUpper = false;
                    mortar = settings.MortarWidth2;
                }

                // A follow-on brick starts past the previous one plus a mortar joint; for example
                // X 1000, offset 215 and mortar 10 give X 1225.
                if (Compare.NZ(offset))
                {
                    point.X = point.X + offset + mortar;
                }

                bool leftOpen;
                bool rightOpen;
                // Only rightOpen is used here. It is false when the corner option for this course
                // level and side is set.
                GetCornerFlags(isUpper, out leftOpen, out rightOpen);

                #region Left

                // A point on the wall's minimum-X edge with an open side is pushed out to the
                // layout's right limit. If that limit lies inside the wall (greater X is not the
                // case, i.e. less than the wall's minimum X), the fit check is skipped.
                if (Compare.EQ(point.X, solid.MinimumPoint.X))
                {
                    if (rightOpen)
                    {
                        point.X = layout.RightLimit;

                        if (Compare.LT(layout.RightLimit, solid.MinimumPoint.X))
                        {
                            checkFit = false;
                        }
                    }
                }

                // Points left of the right limit are snapped to the limit when the side is open,
                // or pulled back to the wall edge when it is closed. Points between the limit and
                // the wall edge on a closed side are also pulled to the wall edge.
                if (Compare.LT(point.X, layout.RightLimit) && rightOpen != false)
                {
                    point.X = layout.RightLimit;

                    if (Compare.LT(layout.RightLimit, solid.MinimumPoint.X))
                    {
                        checkFit = false;
                    }
                }
                else if (Compare.LT(point.X, layout.RightLimit) && rightOpen == false)
                {
                    point.X = solid.MinimumPoint.X;
                }
                else if (Compare.GT(point.X, layout.RightLimit) && Compare.LT(point.X, solid.MinimumPoint.X) && !rightOpen)
                {
                    point.X = solid.MinimumPoint.X;
                }
                else if (Compare.EQ(point.X, layout.RightLimit))
                {
                    if (rightOpen && Compare.LT(layout.RightLimit, solid.MinimumPoint.X))
                    {
                        checkFit = false;
                    }
                }
                #endregion

                #region Top

                // Heights are clamped to the layout's top limit. A point on the solid's top edge
                // is raised to the limit, and anything above it is lowered; for example, with
                // TopLimit 3000, Z 3050 becomes 3000.
                if (Compare.EQ(point.Z, solid.MaximumPoint.Z))
                {
                    point.Z = layout.TopLimit;
                }

                if (Compare.GT(point.Z, layout.TopLimit))
                {
                    point.Z = layout.TopLimit;
                }

                // A point at a right slot's start X jumps to the slot's end X, so no brick is
                // started inside the slot.
                if (layout.RightSlot.StartPoint != null)
                {
                    if (layout.RightSlot.EndPoint != null)
                    {
                        if (Compare.EQ(point.X, layout.RightSlot.StartPoint.X))
                        {
                            point.X = layout.RightSlot.EndPoint.X;
                        }
                    }
                }

                // In the same way, a point at the upper slot's start Z jumps to the slot's end Z.
                if (layout.UpperSlot.StartPoint != null)
                {
                    if (Compare.EQ(point.Z, layout.UpperSlot.StartPoint.Z))
                    {
                        point.Z = layout.UpperSlot.EndPoint.Z;
                    }
                }
                #endregion

                // Upper-course values are the defaults; the lower-course branch below replaces
                // them.
                int brickType = settings.BrickType1;
                double brickLength = settings.UpperLength;
                double brickHeight = settings.UpperHeight;
                double mortarHeight = settings.MortarHeight1;
                // cornerX is handed on to CreateWallBrick and CreateCornerBrick. It stays at the
                // right limit unless a corner option for this level moves it.
                double cornerX = layout.RightLimit;
                bool cornerCut = false;

                // sourcePoint keeps the snapped point before any corner move; it is used later for
                // the top-limit test, the corner brick and the follow-on call. edgePoint is a
                // separate copy handed to FindEdgeX and later compared with endPoint.
                TeklaPoint sourcePoint = new TeklaPoint();
                CopyPoint(point, ref sourcePoint);
                TeklaPoint edgePoint = new TeklaPoint(point);

                // A brick type of 0 for this level means no bricks there. continue skips the point
                // completely, including any follow-on brick.
                if (Compare.LT(point.Z, splitZ))
                {
                    if (settings.BrickType2 == 0)
                    {
                        continue;
                    }

                    brickType = settings.BrickType2;
                    brickLength = settings.BottomLength;
                    brickHeight = settings.BottomHeight;
                    mortarHeight = settings.MortarHeight2;

                    // With the right bottom corner option set, cornerX lies outside the wall by
                    // the corner width; for example, wall minimum X 0 and CoBotRWidth 100 give
                    // -100. Only a first call (offset zero) on the wall edge moves the point there
                    // and marks a corner cut. A follow-on call instead steps past the wall edge by
                    // offset plus mortar.
                    if (settings.RiBotCoComBox == 1)
                    {
                        cornerX = solid.MinimumPoint.X;
                        cornerX -= settings.CoBotRWidth;

                        if (Compare.EQ(point.X, solid.MinimumPoint.X))
                        {
                            if (Compare.ZR(offset))
                            {
                                point.X = cornerX;
                                cornerCut = true;
                            }
                            else
                            {
                                point.X = solid.MinimumPoint.X + offset + mortar;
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

                    // Same corner handling as the lower course, using the top-right corner option
                    // and width.
                    if (settings.RiTopCoComBox == 1)
                    {
                        cornerX = solid.MinimumPoint.X;
                        cornerX -= settings.CoTopRWidth;

                        if (Compare.EQ(point.X, solid.MinimumPoint.X))
                        {
                            if (Compare.ZR(offset))
                            {
                                point.X = cornerX;
                                cornerCut = true;
                            }
                            else
                            {
                                point.X = solid.MinimumPoint.X + offset + mortar;
                            }
                        }
                    }
                }

                // Both points sit on the wall face: maximum Y when scanMode is 0, minimum Y
                // otherwise.
                TeklaPoint depthPoint = new TeklaPoint(point.X, solid.MaximumPoint.Y, point.Z);
                TeklaPoint startPoint = new TeklaPoint(point.X, solid.MaximumPoint.Y, point.Z);
                TeklaPoint endPoint = null;
                CutPlane cutPlane = null;

                if (scanMode != 0)
                {
                    depthPoint.Y = solid.MinimumPoint.Y;
                    startPoint.Y = depthPoint.Y;
                }

                // BrickCorner 1 always shifts the start by OffsetWallRight, and 2 shifts it only
                // when that offset is not negative. Any other value also shifts it and builds a
                // vertical cut plane through depthPoint. Because both points share Y and Z, its X
                // axis is (-OffsetWallRight, 0, 0), and its Y axis points straight down.
                if (settings.BrickCorner == 1)
                {
                    startPoint.X -= settings.OffsetWallRight;
                }
                else if (settings.BrickCorner == 2)
                {
                    if (Compare.GE(settings.OffsetWallRight, 0))
                    {
                        startPoint.X -= settings.OffsetWallRight;
                    }
                }
                else
                {
                    startPoint.X -= settings.OffsetWallRight;
                    cutPlane = new CutPlane();
                    cutPlane.Plane = new Tekla.Structures.Model.Plane();
                    cutPlane.Plane.Origin = new TeklaPoint(depthPoint);
                    cutPlane.Plane.AxisX = new Vector(startPoint.X - depthPoint.X, startPoint.Y - depthPoint.Y, 0);
                    cutPlane.Plane.AxisY = new Vector(0, 0, -1000);
                }

                // The brick runs brickLength along +X from the start.
                endPoint = new TeklaPoint(startPoint.X + brickLength, startPoint.Y, startPoint.Z);
                double height = brickHeight;

                if (scanMode != 0)
                {
                    endPoint.Y = depthPoint.Y;
                }

                // Type 1 bricks under trimHeight above the bottom limit are shortened by the
                // vertical offset GetVerticalOffset returns. If that leaves zero height, the brick
                // instead drops one mortar height and keeps full height. The fit check is skipped
                // at the top limit or when bricks are not clipped to the wall.
                if (brickType == 1)
                {
                    if (trimHeight)
                    {
                        if (Compare.GT(point.Z, layout.BottomLimit))
                        {
                            double offsetZ = GetVerticalOffset(point.Z, wall, isUpper);
                            height = brickHeight - offsetZ;
                        }

                        if (Compare.ZR(height))
                        {
                            point.Z -= mortarHeight;
                            startPoint.Z -= mortarHeight;
                            endPoint.Z -= mortarHeight;
                            height = brickHeight;
                        }

                        if (Compare.EQ(point.Z, layout.TopLimit))
                        {
                            checkFit = false;
                        }

                        if (!clipToWall)
                        {
                            checkFit = false;
                        }
                    }
                    else
                    {
                        // Without trimming, the brick keeps its height and is lowered instead; for
                        // example, brickHeight 65, offsetZ 20 and mortarHeight 10 give a drop of
                        // 55.
                        if (Compare.GT(point.Z, layout.BottomLimit))
                        {
                            double offsetZ = GetVerticalOffset(point.Z, wall, isUpper);
                            double drop = brickHeight - offsetZ + mortarHeight;
                            endPoint.Z -= drop;
                            startPoint.Z -= drop;
                        }

                        // A lower-course brick whose start ends up above splitZ is cut back to
                        // splitZ, and its height loses the overshoot; for example, start 1030,
                        // splitZ 1000 and height 65 give height 35 at Z 1000.
                        if (Compare.LT(point.Z, splitZ) && Compare.GT(startPoint.Z, splitZ))
                        {
                            height -= startPoint.Z - splitZ;
                            startPoint.Z = splitZ;
                            endPoint.Z = splitZ;
                        }

                        // Either the adjusted point or the snapped source on the top limit
                        // disables the fit check.
                        if (Compare.EQ(point.Z, layout.TopLimit) || Compare.EQ(sourcePoint.Z, layout.TopLimit))
                        {
                            checkFit = false;
                        }

                        if (!clipToWall)
                        {
                            checkFit = false;
                        }
                    }
                }
                else if (brickType == 2 || brickType == 3)
                {
                    // Types 2 and 3 get the same height trim or drop as type 1, but keep their
                    // fit-check setting.
                    if (trimHeight)
                    {
                        if (Compare.GT(point.Z, layout.BottomLimit))
                        {
                            double offsetZ = GetVerticalOffset(point.Z, wall, isUpper);
                            height = brickHeight - offsetZ;
                        }

                        if (Compare.ZR(height))
                        {
                            point.Z -= mortarHeight;
                            startPoint.Z -= mortarHeight;
                            endPoint.Z -= mortarHeight;
                            height = brickHeight;
                        }
                    }
                    else if (Compare.GT(point.Z, layout.BottomLimit))
                    {
                        double offsetZ = GetVerticalOffset(point.Z, wall, isUpper);
                        double drop = brickHeight - offsetZ + mortarHeight;
                        endPoint.Z -= drop;
                        startPoint.Z -= drop;
                    }
                }

                // An upper brick taller than brickHeight is lowered by the excess and capped; for
                // example, height 80 with brickHeight 65 lowers it by 15.
                if (isUpper && height > brickHeight)
                {
                    double excess = height - brickHeight;
                    startPoint.Z -= excess;
                    endPoint.Z -= excess;
                    height = brickHeight;
                }

                // In a follow-on call the end is recomputed from the shifted start, so the brick
                // keeps its full length.
                if (Compare.NZ(offset))
                {
                    endPoint.X = startPoint.X + brickLength;
                }

                bool insert = true;

                // Without trimming, the edge search uses the lowered start height.
                if (!trimHeight)
                {
                    edgePoint.Z = startPoint.Z;
                }

                // FindEdgeX adjusts start and end against the wall edge. Corner cuts skip it here
                // because their pre-search points are kept below.
                if (!cornerCut)
                {
                    FindEdgeX(isUpper, ref startPoint, ref endPoint, edgePoint, height, BrickAlignment.Right, mortar);
                }

                // FitBrickToWall may move the X ends of startPoint and endPoint in place, and
                // decides whether the brick is inserted.
                if (checkFit)
                {
                    insert = FitBrickToWall(wall, startPoint, endPoint, insert, height, false, original);
                }

                // A follow-on brick that ends at or before the left limit keeps its full length
                // after fitting.
                if (Compare.LE(startPoint.X + brickLength, layout.LeftLimit) && Compare.NZ(offset))
                {
                    endPoint.X = startPoint.X + brickLength;
                }

                // A regular brick is created only if it still has positive length along X and
                // passed the fit check.
                if (Compare.GT(endPoint.X, startPoint.X) && insert != false && !cornerCut)
                {
                    CreateWallBrick(startPoint, endPoint, point, cutPlane, Position.DepthEnum.BEHIND, isUpper, height, wall, trimHeight, clipToWall, offset, cornerX);
                }
                else if (cornerCut)
                {
                    // The points before FindEdgeX become the corner brick's ends. The values after
                    // it give the cut length (end minus start) and the distance to the edge.
                    TeklaPoint cornerStart = new TeklaPoint(startPoint);
                    TeklaPoint cornerEnd = new TeklaPoint(endPoint);

                    FindEdgeX(isUpper, ref startPoint, ref endPoint, edgePoint, height, BrickAlignment.Right, mortar);

                    CreateCornerBrick(Math.Abs(endPoint.X - startPoint.X), Math.Abs(edgePoint.X - startPoint.X), cornerStart, cornerEnd, sourcePoint, cutPlane, Position.DepthEnum.BEHIND, isUpper, height, wall, trimHeight, EmbeddedResourceLoader.LookupString(23439), cornerStart.Z, cornerX);

                    // An end X equal to the source X is moved back by 0.1 before the follow-on
                    // test below.
                    if (Compare.EQ(sourcePoint.X, endPoint.X))
                    {
                        endPoint.X -= 0.1;
                    }
                }

                // After a first-call brick that stops short of edgePoint, one follow-on brick is
                // placed from edgePoint at the source height. The gap becomes the offset, and a
                // non-zero offset stops the nested call from recursing again at this step.
                if (Compare.ZR(offset) && Compare.NE(edgePoint.X, endPoint.X) && clipToWall)
                {
                    ArrayList nextPoints = new ArrayList();
                    TeklaPoint nextPoint = new TeklaPoint();

                    edgePoint.Z = sourcePoint.Z;
                    CopyPoint(edgePoint, ref nextPoint);
                    nextPoints.Add(nextPoint);

                    InsertCourseBricks(nextPoints, wall, trimHeight, clipToWall, Math.Abs(endPoint.X - edgePoint.X));
                }
            }
        }
        #endregion

        #region
        /// <summary>
        /// Both sides start open. Each of the four corner options, when set to 1, closes its side
        /// (left or right) for its course level only (upper or lower).
        /// </summary>
        private void GetCornerFlags(bool isUpper, out bool leftOpen, out bool rightOpen)
        {
            leftOpen = true;
            rightOpen = true;

            if (settings.RiTopCoComBox == 1)
                if (isUpper == true)
                    rightOpen = false;

            if (settings.LeftTopCoComBox == 1)
                if (isUpper == true)
                    leftOpen = false;

            if (settings.RiBotCoComBox == 1)
                if (isUpper == false)
                    rightOpen = false;

            if (settings.LeftBotCoComBox == 1)
                if (isUpper != true)
                    leftOpen = false;
        }
        #endregion

        #region Regy

        /// <summary>
        /// Returns whether a brick may be inserted, and may move end.X and start.X onto the wall
        /// outline. If origin is a vertex of innerContour with a diagonal neighbouring edge (one
        /// that differs in both X and Z), it returns true at once. Otherwise a line through the
        /// full wall thickness at the start point tests for wall material. On a hit, the incoming
        /// insert value is returned unchanged.
        /// </summary>
        private bool FitBrickToWall(TeklaPart wall, TeklaPoint start, TeklaPoint end, bool insert, double height, bool invert, TeklaPoint origin)
        {
            int index = innerContour.IndexOf(origin);

            if (index >= 0 && innerContour != null)
            {
                if (innerContour.Count > 0)
                {
                    // The previous vertex wraps around, so index 0 pairs with the last vertex; the
                    // next vertex wraps with modulo.
                    int previous = index - 1 < 0 ? innerContour.Count - 1 : index - 1;

                    if ((Compare.NE((innerContour[index] as TeklaPoint).X, (innerContour[(index + 1) % innerContour.Count] as TeklaPoint).X) &&
                        Compare.NE((innerContour[index] as TeklaPoint).Z, (innerContour[(index + 1) % innerContour.Count] as TeklaPoint).Z)) ||
                        (Compare.NE((innerContour[index] as TeklaPoint).X, (innerContour[previous] as TeklaPoint).X) &&
                        Compare.NE((innerContour[index] as TeklaPoint).Z, (innerContour[previous] as TeklaPoint).Z)))
                        return true;
                }
            }

            Solid solid = wall.GetSolid();

            LineSolidIntersect intersector = new LineSolidIntersect(model);

            // The probe runs from 1 beyond the wall's maximum Y to 1 beyond its minimum Y at the
            // start's X and Z, so it spans the whole thickness.
            int hits = intersector.LineIntersect(wall, new TeklaPoint(start.X, solid.MaximumPoint.Y + 1, start.Z),
                new TeklaPoint(start.X, solid.MinimumPoint.Y - 1, start.Z)).Count;

            if (hits == 0)
            {
                // With no material at the start, the brick's own line is intersected with the
                // solid. One crossing clips the end. Two crossings set the end to the first and
                // the start to the second. More than two set the end to the second-to-last
                // crossing for an even count, or the last for an odd count.
                ArrayList crossings = solid.Intersect(end, start);

                if (crossings.Count == 1)
                {
                    end.X = (crossings[0] as TeklaPoint).X;
                }
                else if (crossings.Count == 2)
                {
                    end.X = (crossings[0] as TeklaPoint).X;
                    start.X = (crossings[1] as TeklaPoint).X;
                }
                else if (crossings.Count > 2)
                {
                    if (crossings.Count % 2 == 0)
                    {
                        end.X = (crossings[crossings.Count - 2] as TeklaPoint).X;
                    }
                    else
                    {
                        end.X = (crossings[crossings.Count - 1] as TeklaPoint).X;
                    }
                }
                else
                {
                    // With no crossing, the brick is rejected by default, and the same line is
                    // retried one brick height lower, or higher when invert is set.
                    insert = false;

                    double shift = -height;
                    if (invert)
                        shift *= -1;
                    TeklaPoint shiftedEnd = new TeklaPoint(end.X, end.Y, end.Z + shift);
                    TeklaPoint shiftedStart = new TeklaPoint(start.X, start.Y, start.Z + shift);
                    crossings = solid.Intersect(shiftedEnd, shiftedStart);

                    // If the shifted line also misses, the brick is kept only if its start lies in
                    // a layout margin around the wall.
                    if (crossings.Count <= 0)
                    {
                        insert = false;
                        insert = IsWithinLayout(solid, start, insert);
                    }
                    else
                    {
                        TeklaPoint hit = crossings[0] as TeklaPoint;

                        // A start on both the wall's maximum X and the left limit is accepted when
                        // the shifted end is above the lower slot's end. The test below may still
                        // override this.
                        if (Compare.EQ(start.X, solid.MaximumPoint.X) && Compare.EQ(start.X, layout.LeftLimit) && Compare.NE(end.X, hit.X))
                        {
                            if (layout.LowerSlot.StartPoint != null)
                            {
                                if (layout.LowerSlot.EndPoint != null)
                                {
                                    if (Compare.GT(shiftedEnd.Z, layout.LowerSlot.EndPoint.Z))
                                    {
                                        insert = true;
                                    }
                                }
                            }
                        }

                        // A crossing that touches neither end is accepted when the shifted end is
                        // above the lower slot, otherwise left to the margin test. A crossing at
                        // either end is always left to the margin test.
                        if (Compare.NE(start.X, hit.X) &&
                            Compare.NE(end.X, hit.X))
                        {
                            if (layout.LowerSlot.StartPoint != null)
                            {
                                if (layout.LowerSlot.EndPoint != null)
                                {
                                    if (Compare.GT(shiftedEnd.Z, layout.LowerSlot.EndPoint.Z))
                                        insert = true;
                                    else
                                        insert = IsWithinLayout(solid, start, insert);
                                }
                            }
                        }
                        else
                        {
                            insert = IsWithinLayout(solid, start, insert);
                        }
                    }
                }
            }

            return insert;
        }

        #endregion

        #region Regy

        /// <summary>
        /// Returns true when the point lies between the solid's bounding box and a layout limit on
        /// any of the four sides; otherwise it returns the value passed in. For example, solid
        /// minimum Z 0, BottomLimit -100 and Z -50 give true.
        /// </summary>
        private bool IsWithinLayout(Solid solid, TeklaPoint point, bool inside)
        {
            if (Compare.LT(point.Z, solid.MinimumPoint.Z))
            {
                if (Compare.GE(point.Z, layout.BottomLimit))
                {
                    inside = true;
                }
            }

            if (Compare.GT(point.Z, solid.MaximumPoint.Z) && Compare.LE(point.Z, layout.TopLimit))
            {
                inside = true;
            }

            if (Compare.GT(point.X, solid.MaximumPoint.X) && Compare.LE(point.X, layout.LeftLimit))
            {
                inside = true;
            }

            if (Compare.LT(point.X, solid.MinimumPoint.X))
            {
                if (Compare.GE(point.X, layout.RightLimit))
                {
                    inside = true;
                }
            }

            return inside;
        }

        #endregion

        #region
        /// <summary>
        /// Outer mode reads only contour 0, and inner mode reads contours 1 onward. The eight
        /// groups go into cornerGroups[0] or [1], so that array needs at least two slots.
        /// </summary>
        private void ClassifyContourCorners(TeklaPart wall, ArrayList contours, ref Dictionary<int, ArrayList>[] cornerGroups, bool outer)
        {
            int first = 1;
            int last = contours.Count;

            if (outer)
            {
                first = 0;
                last = 1;
            }

            Dictionary<int, ArrayList> groups = new Dictionary<int, ArrayList>()
            {
                {1, new ArrayList()},{2, new ArrayList()},{3, new ArrayList()},
                {4, new ArrayList()},{5, new ArrayList()},{6, new ArrayList()},
                {7, new ArrayList()},{8, new ArrayList()}
            };

            // Each contour is read as a closed loop: the first vertex's previous neighbour is the
            // last vertex, and the last vertex's next neighbour is the first.
            for (int index = first; index < last; index++)
            {
                ArrayList contour = contours[index] as ArrayList;

                if (contour.Count > 0)
                {
                    for (int position = 0; position < contour.Count; position++)
                    {
                        TeklaPoint current = contour[position] as TeklaPoint;
                        TeklaPoint previous = null;
                        TeklaPoint next = null;

                        if (position > 0)
                        {
                            previous = contour[position - 1] as TeklaPoint;
                        }
                        else if (position == 0)
                        {
                            previous = contour[contour.Count - 1] as TeklaPoint;
                        }

                        if (position < contour.Count - 1)
                        {
                            next = contour[position + 1] as TeklaPoint;
                        }
                        else
                        {
                            next = contour[0] as TeklaPoint;
                        }

                        // Next edge level: groups 1 and 2 when the vertex is reached from below, 3
                        // and 4 when reached from above. The lower number applies when the next
                        // vertex lies to the right (greater X).
                        if (Compare.EQ(current.Z, next.Z))
                        {
                            if (Compare.GT(current.Z, previous.Z))
                            {
                                if (Compare.LT(current.X, next.X))
                                {
                                    groups[1].Add(current);
                                }
                                else
                                {
                                    groups[2].Add(current);
                                }
                            }
                            else if (Compare.LT(current.Z, previous.Z))
                            {
                                if (Compare.LT(current.X, next.X))
                                {
                                    groups[3].Add(current);
                                }
                                else
                                {
                                    groups[4].Add(current);
                                }
                            }
                        }
                        else if (Compare.GT(current.Z, next.Z))
                        {
                            if (Compare.EQ(current.Z, previous.Z))
                            {
                                if (Compare.LT(current.X, previous.X))
                                {
                                    groups[5].Add(current);
                                }
                                else
                                {
                                    groups[6].Add(current);
                                }
                            }
                        }
                        else if (Compare.LT(current.Z, next.Z))
                        {
                            if (Compare.EQ(current.Z, previous.Z))
                            {
                                if (Compare.GT(current.X, previous.X))
                                {
                                    groups[7].Add(current);
                                }
                                else
                                {
                                    groups[8].Add(current);
                                }
                            }
                        }
                    }
                }
            }

            if (outer)
            {
                cornerGroups[0] = groups;
            }
            else
            {
                cornerGroups[1] = groups;
            }
        }
        #endregion

        #region
        /// <summary>
        /// Builds one corner brick as a Beam from start toward end, then adds course bricks beside
        /// it, records it and optionally marks it. The length is recomputed from settings when
        /// start lies on the corner limit and cornerKind is one of four known kinds. Zero-length
        /// input returns without creating anything.
        /// </summary>
        private void CreateCornerBrick(double cutLength, double edgeDistance, TeklaPoint start, TeklaPoint end, TeklaPoint source, CutPlane cutPlane, Position.DepthEnum depth, bool isUpper, double height, TeklaPart wall, bool trimHeight, string cornerKind, double baseZ, double? cornerX = null)
        {
            if (Compare.ZR(Distance.PointToPoint(start, end)))
            {
                return;
            }

            // Defaults are the bottom brick length, the top-left second brick length and the upper
            // width. The lower-course branch replaces the width and second length.
            double cornerLimit = ValueOrMinimum(cornerX);
            double length = settings.BottomLength;
            double secondLength = settings.CoTopLSeBrickLen;
            double courseWidth = settings.UpperWidth;

            // Row parity and flip are judged at the source's X and Y but at the brick's start
            // height.
            TeklaPoint rowPoint = new TeklaPoint();
            CopyPoint(source, ref rowPoint);
            rowPoint.Z = start.Z;

            Solid solid = wall.GetSolid();
            bool isOddRow = IsRowOddByFraction(rowPoint, wall, isUpper);
            bool isFlipped = IsRowFlipped(rowPoint, wall, isUpper);
            bool isCornerCut = false;

            // Two kinds use ComputeBrickLengths with the left corner width; the other two use
            // ComputeRightBrickLengths with the right width and second length, aligned right or
            // left. The kind InsertCourseBricks passes takes the right-aligned path and marks a
            // corner cut.
            if (isUpper)
            {
                if (Compare.EQ(start.X, cornerLimit))
                {
                    if (cornerKind != null)
                    {
                        if (cornerKind == EmbeddedResourceLoader.LookupString(21706))
                        {
                            ComputeBrickLengths(trimHeight, ref length, ref secondLength, isOddRow, isFlipped, isUpper, settings.CoTopLWidth, cutLength, edgeDistance);
                        }
                        else if (cornerKind == EmbeddedResourceLoader.LookupString(23476))
                        {
                            ComputeBrickLengths(trimHeight, ref length, ref secondLength, isOddRow, isFlipped, isUpper, settings.CoTopLWidth, cutLength, edgeDistance);
                            isCornerCut = true;
                        }
                        else if (cornerKind == EmbeddedResourceLoader.LookupString(23439))
                        {
                            secondLength = settings.CoTopRSecBriLen;
                            ComputeRightBrickLengths(baseZ, ref length, ref secondLength, isUpper, settings.CoTopRWidth, cutLength, edgeDistance, BrickAlignment.Right);
                            isCornerCut = true;
                        }
                        else if (cornerKind == EmbeddedResourceLoader.LookupString(21751))
                        {
                            secondLength = settings.CoTopRSecBriLen;
                            ComputeRightBrickLengths(baseZ, ref length, ref secondLength, isUpper, settings.CoTopRWidth, cutLength, edgeDistance, BrickAlignment.Left);
                        }
                    }
                }
            }
            else
            {
                courseWidth = settings.BottomWidth;
                secondLength = settings.CoBotLSeBrickLen;

                if (Compare.EQ(start.X, cornerLimit))
                {
                    if (cornerKind != null)
                    {
                        if (cornerKind == EmbeddedResourceLoader.LookupString(21706))
                        {
                            ComputeBrickLengths(trimHeight, ref length, ref secondLength, isOddRow, isFlipped, isUpper, settings.CoBotLWidth, cutLength, edgeDistance);
                        }
                        else if (cornerKind == EmbeddedResourceLoader.LookupString(23476))
                        {
                            ComputeBrickLengths(trimHeight, ref length, ref secondLength, isOddRow, isFlipped, isUpper, settings.CoBotLWidth, cutLength, edgeDistance);
                            isCornerCut = true;
                        }
                        else if (cornerKind == EmbeddedResourceLoader.LookupString(23439))
                        {
                            secondLength = settings.CoBotRSecBriLen;
                            ComputeRightBrickLengths(baseZ, ref length, ref secondLength, isUpper, settings.CoBotRWidth, cutLength, edgeDistance, BrickAlignment.Right);
                            isCornerCut = true;
                        }
                        else if (cornerKind == EmbeddedResourceLoader.LookupString(21751))
                        {
                            secondLength = settings.CoBotRSecBriLen;
                            ComputeRightBrickLengths(baseZ, ref length, ref secondLength, isUpper, settings.CoBotRWidth, cutLength, edgeDistance, BrickAlignment.Left);
                        }
                    }
                }
            }

            // The end is rebuilt at the chosen length, backwards when start lay past end or at or
            // beyond the wall's maximum X; for example, start 0, end 100 and length 215 give end
            // 215.
            if (Compare.GT(start.X, end.X) || Compare.GE(start.X, solid.MaximumPoint.X))
            {
                end.X = start.X - length;
            }
            else
            {
                end.X = start.X + length;
            }

            if (Compare.ZR(Distance.PointToPoint(start, end)))
            {
                return;
            }

            Beam brick = new Beam();
            TeklaPoint brickStart = new TeklaPoint();
            TeklaPoint brickEnd = new TeklaPoint();
            CopyPoint(start, ref brickStart);
            CopyPoint(end, ref brickEnd);

            // A brick longer than the second length runs along X. It is moved across the wall by
            // secondLength minus courseWidth: toward -Y when scanMode is 0 and toward +Y
            // otherwise. Its position plane depends on direction and scan mode.
            if (Compare.GT(Math.Abs(brickStart.X - brickEnd.X), secondLength))
            {
                brick.StartPoint = brickStart;
                brick.EndPoint = brickEnd;
                brick.Position.Depth = depth;

                if (isUpper)
                {
                    brick.Material.MaterialString = settings.UpperMaterial;
                    brick.Class = settings.UpperClass;
                }
                else
                {
                    brick.Material.MaterialString = settings.BottomMaterial;
                    brick.Class = settings.BottomClass;
                }

                if (Compare.LT(brickStart.X, brickEnd.X))
                {
                    if (scanMode == 0)
                    {
                        brick.Position.Plane = Position.PlaneEnum.LEFT;
                        brickStart.Y -= secondLength - courseWidth;
                        brickEnd.Y -= secondLength - courseWidth;
                    }
                    else
                    {
                        brick.Position.Plane = Position.PlaneEnum.RIGHT;
                        brickStart.Y += secondLength - courseWidth;
                        brickEnd.Y += secondLength - courseWidth;
                    }
                }
                else if (scanMode == 0)
                {
                    brick.Position.Plane = Position.PlaneEnum.RIGHT;
                    brickStart.Y -= secondLength - courseWidth;
                    brickEnd.Y -= secondLength - courseWidth;
                }
                else
                {
                    brick.Position.Plane = Position.PlaneEnum.LEFT;
                    brickStart.Y += secondLength - courseWidth;
                    brickEnd.Y += secondLength - courseWidth;
                }
            }
            else
            {
                if (isUpper)
                {
                    brick.Material.MaterialString = settings.UpperMaterial;
                    brick.Class = settings.UpperClass;
                }
                else
                {
                    brick.Material.MaterialString = settings.BottomMaterial;
                    brick.Class = settings.BottomClass;
                }

                // A shorter brick is turned to run along Y at the far X end. Its profile width
                // becomes the X span; for example, X 0 to 90, Y 200, width 100, secondLength 215
                // and scanMode 0 give (90, 300) to (90, 85).
                if (Compare.LT(start.X, end.X))
                {
                    double span = end.X - start.X;

                    if (scanMode == 0)
                    {
                        brickStart.Y += courseWidth;
                        brickEnd.Y = brickStart.Y - secondLength;
                        brickStart.X += span;
                        brickEnd.X = brickStart.X;
                        secondLength = span;
                        brick.Position.Plane = Position.PlaneEnum.RIGHT;
                    }
                    else
                    {
                        brickStart.Y -= courseWidth;
                        brickEnd.Y = brickStart.Y + secondLength;
                        brickStart.X += span;
                        brickEnd.X = brickStart.X;
                        secondLength = span;
                        brick.Position.Plane = Position.PlaneEnum.LEFT;
                    }
                }
                else if (scanMode == 0)
                {
                    double span = start.X - end.X;
                    brickStart.Y += courseWidth;
                    brickEnd.Y = brickStart.Y - secondLength;
                    brickStart.X -= span;
                    brickEnd.X = brickStart.X;
                    secondLength = span;
                    brick.Position.Plane = Position.PlaneEnum.LEFT;
                }
                else
                {
                    double span = start.X - end.X;
                    brickStart.Y -= courseWidth;
                    brickEnd.Y = brickStart.Y + secondLength;
                    brickStart.X -= span;
                    brickEnd.X = brickStart.X;
                    secondLength = span;
                    brick.Position.Plane = Position.PlaneEnum.RIGHT;
                }

                brick.StartPoint = brickStart;
                brick.EndPoint = brickEnd;
            }

            brick.Position.Depth = depth;
            // The profile is height and secondLength joined by a looked-up separator. One
            // looked-up substring is then replaced by another.
            brick.Profile.ProfileString = string.Concat(height, EmbeddedResourceLoader.LookupString(23426), secondLength);
            brick.Profile.ProfileString = brick.Profile.ProfileString.Replace(EmbeddedResourceLoader.LookupString(21752), EmbeddedResourceLoader.LookupString(22371));

            // A brick without positive height is not inserted, and nothing after this point runs.
            if (!Compare.GT(height, 0))
            {
                return;
            }

            if (isUpper)
            {
                brick.Name = settings.CorBrickNameTop;
            }
            else
            {
                brick.Name = settings.CorBrickNameBot;
            }

            bool inserted = brick.Insert();

            // The user property and the cut brick are added only after a successful insert.
            if (inserted)
            {
                brick.SetUserProperty(EmbeddedResourceLoader.LookupString(23424), EmbeddedResourceLoader.LookupString(23455));
                CreateCutBrick(brick, isCornerCut, isUpper, source);
            }

            // Neighbouring course bricks are added whether or not the insert succeeded. The two
            // left kinds go to AddLeftCourseBricks and every other kind to AddRightCourseBricks.
            if (cornerKind == EmbeddedResourceLoader.LookupString(21706) || cornerKind == EmbeddedResourceLoader.LookupString(23476))
            {
                AddLeftCourseBricks(brickStart, brickEnd, source, ref wall, height, secondLength, isUpper, trimHeight, isCornerCut, brick);
            }
            else
            {
                AddRightCourseBricks(brickStart, brickEnd, source, wall, height, secondLength, isUpper, trimHeight, isCornerCut, brick);
            }

            // Inserted bricks go into the list for their course level, together with a false flag
            // at the matching position, so the two lists stay the same length.
            if (inserted)
            {
                if (isUpper)
                {
                    BrickListType1.Add(brick);
                    OutsideFlagsType1.Add(false);
                }
                else
                {
                    BrickListType2.Add(brick);
                    OutsideFlagsType2.Add(false);
                }
            }

            // When autoMarking is on, the brick is linked to the source point, even if its insert
            // failed.
            if (autoMarking)
            {
                AddBeamToPoint(source, brick);
            }
        }
        #endregion
    }
}
