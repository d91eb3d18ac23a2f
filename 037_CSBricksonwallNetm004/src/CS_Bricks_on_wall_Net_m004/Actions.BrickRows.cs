/*
 * Lays courses of bricks on a wall part, one placement for each input point, in three variants
 * that share a pattern. Each start point is pulled into the layout limits and past slot bounds. It
 * gets upper or bottom brick settings from a check of its Z against baseHeight. It then becomes a
 * brick start and end running toward smaller X on one face of the wall's solid, which go to the
 * brick-creation helpers. The methods read the shared settings, layout, baseHeight and scanMode
 * fields and change the X and Z of the Point objects they receive. When fillRemainder is set and a
 * zero-offset pass leaves a gap between the start point and the brick end, a method calls itself
 * with that gap as offset so the next brick lands past it.
 */
using System;
using System.Resources;
using System.Collections;
using pelnovel;

namespace CS_Bricks_on_wall_Net_m004
{
	public partial class Actions : Tekla.Structures.Plugins.PluginBase
	{
        /// <summary>
        /// Lays one brick per point, with the end brickLength below the start in X. A copy of the
        /// brick is clipped against openings with BrickAlignment.Right and placed with
        /// DepthEnum.BEHIND. Corner settings can turn a brick starting at the solid's maximum X
        /// into a corner brick built by CreateCornerBrick instead of CreateWallBrick. The offset is
        /// the gap left by an earlier pass; a nonzero value shifts the point by offset plus one
        /// mortar width before anything else.
        /// </summary>
        private void LayBrickRow(ArrayList points, Tekla.Structures.Model.Part wall, bool alignToJoints, bool fillRemainder, double offset = 0)
        {
            // The solid's bounding box is read once per call; its maximum X serves as the wall
            // edge and its maximum or minimum Y as the face for every point.
            Tekla.Structures.Model.Solid solid = wall.GetSolid();
            double lowerLimit = baseHeight;
            foreach (Tekla.Structures.Geometry3d.Point point in points)
            {
                // Mortar width and brick length are picked here from the Z as it came in. Brick
                // height and mortar height are picked further down, after Z may have moved to
                // TopLimit or past the upper slot, so the two choices can differ for the same
                // point.
                bool isUpper = true;
                double mortarWidth = settings.MortarWidth1;
                double brickLength = settings.UpperLength;
                if (Compare.LT(point.Z, lowerLimit))
                {
                    isUpper = false;
                    mortarWidth = settings.MortarWidth2;
                    brickLength = settings.BottomLength;
                }
                bool snapToLimit;
                bool cornerOption;
                // snapToLimit decides whether points beyond the left side go to layout.LeftLimit
                // or to the solid's maximum X in the checks below.
                GetCornerFlags(isUpper, out snapToLimit, out cornerOption);
                if (Compare.NZ(offset))
                {
                    // Moves the point past the gap of the previous pass plus one joint. For
                    // example, X 5000 with offset 240 and mortar 10 gives X 4750, the start of the
                    // next brick.
                    point.X -= offset + mortarWidth;
                }
                // Z is capped at TopLimit.
                if (Compare.GT(point.Z, layout.TopLimit))
                {
                    point.Z = layout.TopLimit;
                }
                // With snapToLimit, an X beyond LeftLimit is pulled back to LeftLimit. Without it,
                // the chain below pulls X back to the solid's maximum X when it lies beyond that
                // edge, whether past LeftLimit or between LeftLimit and the edge.
                if (Compare.GT(point.X, layout.LeftLimit))
                {
                    if (snapToLimit)
                    {
                        point.X = layout.LeftLimit;
                    }
                }
                // A point exactly at the solid's top Z also goes to TopLimit. This differs from
                // the cap above only when TopLimit lies above the solid's top.
                if (Compare.EQ(point.Z, solid.MaximumPoint.Z))
                {
                    point.Z = layout.TopLimit;
                }
                if (Compare.EQ(point.X, solid.MaximumPoint.X) && snapToLimit)
                {
                    point.X = layout.LeftLimit;
                }
                else if (Compare.GT(point.X, layout.LeftLimit) && !snapToLimit)
                {
                    point.X = solid.MaximumPoint.X;
                }
                else if (Compare.LT(point.X, layout.LeftLimit) && Compare.GT(point.X, solid.MaximumPoint.X) && !snapToLimit)
                {
                    point.X = solid.MaximumPoint.X;
                }
                // A point whose X equals the left slot's start jumps to the slot's end X, so the
                // row begins past the slot. Both bounds must be set for the jump.
                if (layout.LeftSlot.StartPoint != null)
                {
                    if (layout.LeftSlot.EndPoint != null)
                    {
                        if (Compare.EQ(point.X, layout.LeftSlot.StartPoint.X))
                        {
                            point.X = layout.LeftSlot.EndPoint.X;
                        }
                    }
                }
                // Same jump for Z: a point at the upper slot's start height moves to its end
                // height.
                if (layout.UpperSlot.StartPoint != null)
                {
                    if (layout.UpperSlot.EndPoint != null)
                    {
                        if (Compare.EQ(point.Z, layout.UpperSlot.StartPoint.Z))
                        {
                            point.Z = layout.UpperSlot.EndPoint.Z;
                        }
                    }
                }
                // original keeps the point after limit and slot handling but before corner moves,
                // and the remainder test at the end measures the gap from its X. start is another
                // copy, used as the reference for Z placement and opening clipping.
                Tekla.Structures.Geometry3d.Point original = new Tekla.Structures.Geometry3d.Point();
                Tekla.Structures.Geometry3d.Point start = new Tekla.Structures.Geometry3d.Point(point);
                CopyPoint(point, ref original);
                double brickHeight = settings.UpperHeight;
                double mortarHeight = settings.MortarHeight1;
                // cornerX defaults to LeftLimit and is passed to CreateWallBrick and
                // CreateCornerBrick. The corner options replace it with the solid's edge plus a
                // corner width.
                double cornerX = layout.LeftLimit;
                bool cornerBrick = false;
                // A level whose BrickType is 0 lays nothing: the point is skipped, including any
                // remainder pass.
                if (Compare.LT(point.Z, lowerLimit))
                {
                    if (settings.BrickType2 == 0)
                    {
                        continue;
                    }
                    brickHeight = settings.BottomHeight;
                    mortarHeight = settings.MortarHeight2;
                    // With the bottom corner option, cornerX is the solid's maximum X plus
                    // CoBotLWidth, e.g. 6000 + 115 = 6115. A point right at the edge becomes a
                    // corner brick at cornerX on a zero-offset pass. On a remainder pass it is
                    // placed offset plus one joint inside the edge instead, e.g. 6000 − 240 − 10 =
                    // 5750.
                    if (settings.LeftBotCoComBox == 1)
                    {
                        cornerX = solid.MaximumPoint.X;
                        cornerX += settings.CoBotLWidth;
                        if (Compare.EQ(point.X, solid.MaximumPoint.X))
                        {
                            if (Compare.ZR(offset))
                            {
                                point.X = cornerX;
                                cornerBrick = true;
                            }
                            else
                            {
                                point.X = solid.MaximumPoint.X - offset - mortarWidth;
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
                    // Upper-level twin of the bottom corner handling, using CoTopLWidth.
                    if (settings.LeftTopCoComBox == 1)
                    {
                        cornerX = solid.MaximumPoint.X;
                        cornerX += settings.CoTopLWidth;
                        if (Compare.EQ(point.X, solid.MaximumPoint.X))
                        {
                            if (Compare.ZR(offset))
                            {
                                point.X = cornerX;
                                cornerBrick = true;
                            }
                            else
                            {
                                point.X = solid.MaximumPoint.X - offset - mortarWidth;
                            }
                        }
                    }
                }
                // wallStart stays on the wall face and becomes the cut plane's origin. brickStart
                // starts equal to it and is then shifted by OffsetWallRight according to
                // BrickCorner.
                Tekla.Structures.Geometry3d.Point wallStart = new Tekla.Structures.Geometry3d.Point(point.X, solid.MaximumPoint.Y, point.Z);
                Tekla.Structures.Geometry3d.Point brickStart = new Tekla.Structures.Geometry3d.Point(point.X, solid.MaximumPoint.Y, point.Z);
                Tekla.Structures.Geometry3d.Point brickEnd = null;
                Tekla.Structures.Model.CutPlane cutPlane = null;
                // A nonzero scanMode moves both points from the solid's maximum Y face to its
                // minimum Y face.
                if (scanMode != 0)
                {
                    wallStart.Y = solid.MinimumPoint.Y;
                    brickStart.Y = wallStart.Y;
                }
                // BrickCorner 1 always applies OffsetWallRight. BrickCorner 2 applies it only when
                // it passes the Compare.GE check against zero. Any other value applies it and also
                // builds a cut plane, and only that last case sends a non-null cutPlane to the
                // brick helpers.
                if (settings.BrickCorner == 1)
                {
                    brickStart.X -= settings.OffsetWallRight;
                }
                else if (settings.BrickCorner == 2)
                {
                    if (Compare.GE(settings.OffsetWallRight, 0))
                    {
                        brickStart.X -= settings.OffsetWallRight;
                    }
                }
                else
                {
                    brickStart.X -= settings.OffsetWallRight;
                    // The plane passes through wallStart. Its X axis runs horizontally from
                    // wallStart to the shifted brickStart and its Y axis points straight down,
                    // which makes the plane vertical.
                    cutPlane = new Tekla.Structures.Model.CutPlane();
                    cutPlane.Plane = new Tekla.Structures.Model.Plane();
                    cutPlane.Plane.Origin = new Tekla.Structures.Geometry3d.Point(wallStart);
                    cutPlane.Plane.AxisX = new Tekla.Structures.Geometry3d.Vector(brickStart.X - wallStart.X, brickStart.Y - wallStart.Y, 0);
                    cutPlane.Plane.AxisY = new Tekla.Structures.Geometry3d.Vector(0, 0, -1000);
                }
                // Bricks run toward smaller X: a start of 5000 with length 240 gives an end of
                // 4760.
                brickEnd = new Tekla.Structures.Geometry3d.Point(brickStart.X - brickLength, brickStart.Y, brickStart.Z);
                if (scanMode != 0)
                {
                    brickEnd.Y = wallStart.Y;
                }
                double height = brickHeight;
                double rowBase;
                // Z placement counts courses from baseHeight for upper bricks and from
                // layout.BottomLimit for bottom ones.
                if (isUpper)
                {
                    rowBase = baseHeight;
                }
                else
                {
                    rowBase = layout.BottomLimit;
                }
                // ComputeBrickOffsetZ can also change height through ref, while ApplyBrickOffsetZ
                // leaves height at the full brick height.
                if (alignToJoints)
                {
                    ComputeBrickOffsetZ(start, ref brickStart, ref brickEnd, rowBase, isUpper, brickHeight, ref height, mortarHeight);
                }
                else
                {
                    ApplyBrickOffsetZ(start, ref brickStart, ref brickEnd, rowBase, isUpper, brickHeight, mortarHeight);
                }
                // A remainder pass rebuilds the end from the placed start, keeping a full brick
                // length.
                if (Compare.NZ(offset))
                {
                    brickEnd.X = brickStart.X - brickLength;
                }
                // An end more than one brick length from the start is brought back by one length.
                // For example, start 5000 and end 4520 with length 240 give a span of 480 and a
                // new end of 4760.
                if (brickStart.X - brickEnd.X > brickLength)
                {
                    brickEnd.X += brickLength;
                }
                // Without joint alignment, start follows the placed brick's Z, so the opening
                // search below works on the brick's actual course.
                if (!alignToJoints)
                {
                    start.Z = brickStart.Z;
                }
                // The opening search trims copies. FitBrickToWall still checks the unclipped
                // brick, while CreateWallBrick and the remainder test use the clipped span.
                Tekla.Structures.Geometry3d.Point clippedStart = new Tekla.Structures.Geometry3d.Point();
                Tekla.Structures.Geometry3d.Point clippedEnd = new Tekla.Structures.Geometry3d.Point();
                CopyPoint(brickStart, ref clippedStart);
                CopyPoint(brickEnd, ref clippedEnd);
                FindOpeningEdgeX(isUpper, ref clippedStart, ref clippedEnd, start, height, BrickAlignment.Right, mortarWidth);
                bool isInside = true;
                isInside = FitBrickToWall(wall, brickStart, brickEnd, isInside, height, false, original);
                // Ordinary bricks need an end not beyond the start, a fit inside the wall and no
                // corner flag. Corner bricks instead go to CreateCornerBrick with the clipped
                // width and the distance from start to the clipped start.
                if (Compare.LE(brickEnd.X, brickStart.X) && isInside && !cornerBrick)
                {
                    CreateWallBrick(clippedStart, clippedEnd, point, cutPlane, Tekla.Structures.Model.Position.DepthEnum.BEHIND, isUpper, height, wall, alignToJoints, fillRemainder, offset, cornerX);
                }
                else if (Compare.LE(brickEnd.X, brickStart.X))
                {
                    if (cornerBrick)
                    {
                        CreateCornerBrick(Math.Abs(clippedEnd.X - clippedStart.X), Math.Abs(start.X - clippedStart.X), brickStart, brickEnd, start, cutPlane, Tekla.Structures.Model.Position.DepthEnum.BEHIND, isUpper, height, wall, alignToJoints, EmbeddedResourceLoader.LookupString(23476), brickStart.Z, cornerX);
                        // After a corner brick, the remainder is measured from the full brick's
                        // end. When that end equals original.X, a 0.1 nudge moves clippedEnd.X off
                        // original.X before the check below.
                        clippedEnd.X = brickEnd.X;
                        if (Compare.EQ(original.X, brickEnd.X))
                        {
                            clippedEnd.X += 0.1;
                        }
                    }
                }
                // A follow-up pass starts only from a zero-offset pass with fillRemainder set and
                // a gap between original.X and the clipped end. It receives a copy of original and
                // the gap as offset, e.g. 5000 − 4760 = 240, which moves its point to 4750. A pass
                // with a nonzero offset does not start another one here.
                if (!Compare.ZR(offset) || !Compare.NE(original.X, clippedEnd.X) || !fillRemainder)
                {
                    continue;
                }
                ArrayList remainder = new ArrayList();
                Tekla.Structures.Geometry3d.Point next = new Tekla.Structures.Geometry3d.Point();
                CopyPoint(original, ref next);
                remainder.Add(next);
                LayBrickRow(remainder, wall, alignToJoints, fillRemainder, original.X - clippedEnd.X);
            }
        }

        /// <summary>
        /// Clamps each point into the full layout rectangle, always builds a cut plane, and takes
        /// the brick's X from head joints already in the wall according to the brick type. Bricks
        /// are trimmed by ClipRowIntersection with BrickAlignment.Middle and placed with
        /// DepthEnum.BEHIND. The remainder handling recurses with the gap, or with −0.1 when the
        /// brick ends exactly on the point but a head joint is found there.
        /// </summary>
        private void LayBrickRowCut(ArrayList points, Tekla.Structures.Model.Part wall, bool alignToJoints, bool fillRemainder, double offset = 0)
        {
            Tekla.Structures.Model.Solid solid = wall.GetSolid();
            double lowerLimit = baseHeight;
            foreach (Tekla.Structures.Geometry3d.Point point in points)
            {
                // brickType starts as the upper type and switches to BrickType2 only after
                // clamping, when the point lies below baseHeight.
                int brickType = settings.BrickType1;
                bool isUpper = true;
                double brickLength = settings.UpperLength;
                double brickHeight = settings.UpperHeight;
                double mortarHeight = settings.MortarHeight1;
                double mortarWidth = settings.MortarWidth1;
                if (Compare.LT(point.Z, lowerLimit))
                {
                    isUpper = false;
                    mortarWidth = settings.MortarWidth2;
                    brickLength = settings.BottomLength;
                }
                // ComputeMortarOffset runs before clamping and uses brickHeight while it is still
                // settings.UpperHeight, because the bottom height is assigned further down. It
                // returns the offset, possibly grown by one brick length, and has already shifted
                // point.X.
                offset = ComputeMortarOffset(wall, offset, point, isUpper, brickLength, brickHeight, mortarWidth);
                // The clamps treat LeftLimit as the upper X bound, RightLimit as the lower X
                // bound, and BottomLimit and TopLimit as the Z bounds.
                if (Compare.GT(point.Z, layout.TopLimit))
                {
                    point.Z = layout.TopLimit;
                }
                if (Compare.LT(point.Z, layout.BottomLimit))
                {
                    point.Z = layout.BottomLimit;
                }
                if (Compare.GT(point.X, layout.LeftLimit))
                {
                    point.X = layout.LeftLimit;
                }
                if (Compare.LT(point.X, layout.RightLimit))
                {
                    point.X = layout.RightLimit;
                }
                if (layout.LeftSlot.StartPoint != null)
                {
                    if (layout.LeftSlot.EndPoint != null)
                    {
                        if (Compare.EQ(point.X, layout.LeftSlot.StartPoint.X))
                        {
                            point.X = layout.LeftSlot.EndPoint.X;
                        }
                    }
                }
                // A point at the lower slot's start Z moves to its end Z.
                if (layout.LowerSlot.StartPoint != null)
                {
                    if (layout.LowerSlot.EndPoint != null)
                    {
                        if (Compare.EQ(point.Z, layout.LowerSlot.StartPoint.Z))
                        {
                            point.Z = layout.LowerSlot.EndPoint.Z;
                        }
                    }
                }
                // Each right lower slot whose start matches the point in both X and Z moves the
                // point to the slot's end. Later slots in the list are tested against the moved
                // point, so the moves can chain.
                if (layout.RightLowerSlots != null)
                {
                    foreach (DoorOpeningLayout.OpeningBound slot in layout.RightLowerSlots)
                    {
                        if (slot.StartPoint != null && slot.EndPoint != null && Compare.EQ(point.X, slot.StartPoint.X) && Compare.EQ(point.Z, slot.StartPoint.Z))
                        {
                            point.X = slot.EndPoint.X;
                            point.Z = slot.EndPoint.Z;
                        }
                    }
                }
                // original holds the clamped, slot-adjusted point for the clipping and the
                // remainder tests.
                Tekla.Structures.Geometry3d.Point original = new Tekla.Structures.Geometry3d.Point();
                CopyPoint(point, ref original);
                if (Compare.LT(point.Z, lowerLimit))
                {
                    if (settings.BrickType2 == 0)
                    {
                        continue;
                    }
                    brickType = settings.BrickType2;
                    brickHeight = settings.BottomHeight;
                    mortarHeight = settings.MortarHeight2;
                }
                else if (settings.BrickType1 == 0)
                {
                    continue;
                }
                Tekla.Structures.Geometry3d.Point wallStart = new Tekla.Structures.Geometry3d.Point(point.X, solid.MaximumPoint.Y, point.Z);
                Tekla.Structures.Geometry3d.Point brickStart = new Tekla.Structures.Geometry3d.Point(point.X, solid.MaximumPoint.Y, point.Z);
                if (scanMode != 0)
                {
                    wallStart.Y = solid.MinimumPoint.Y;
                    brickStart.Y = wallStart.Y;
                }
                brickStart.X -= settings.OffsetWallRight;
                // The cut plane is built for every brick regardless of BrickCorner, with the same
                // vertical orientation through wallStart.
                Tekla.Structures.Model.CutPlane cutPlane = new Tekla.Structures.Model.CutPlane();
                cutPlane.Plane = new Tekla.Structures.Model.Plane();
                cutPlane.Plane.Origin = new Tekla.Structures.Geometry3d.Point(wallStart);
                cutPlane.Plane.AxisX = new Tekla.Structures.Geometry3d.Vector(brickStart.X - wallStart.X, brickStart.Y - wallStart.Y, 0);
                cutPlane.Plane.AxisY = new Tekla.Structures.Geometry3d.Vector(0, 0, -1000);
                Tekla.Structures.Geometry3d.Point brickEnd = new Tekla.Structures.Geometry3d.Point(brickStart.X - brickLength, brickStart.Y, brickStart.Z);
                if (scanMode != 0)
                {
                    brickEnd.Y = wallStart.Y;
                }
                double height = brickHeight;
                CopyPoint(point, ref original);
                double rowBase;
                if (isUpper)
                {
                    rowBase = baseHeight;
                }
                else
                {
                    rowBase = layout.BottomLimit;
                }
                // PlaceBrickLower and AdjustTopBrickZ set the course Z of brickStart and brickEnd
                // and can change height. Both also receive offset and fillRemainder.
                if (alignToJoints)
                {
                    PlaceBrickLower(point, ref brickStart, ref brickEnd, wall, isUpper, brickHeight, brickLength, mortarHeight, mortarWidth, ref height, offset, fillRemainder, rowBase);
                }
                else
                {
                    AdjustTopBrickZ(point, ref brickStart, ref brickEnd, wall, isUpper, brickHeight, brickLength, mortarHeight, mortarWidth, ref height, offset, fillRemainder, rowBase);
                }
                // Type 1 bricks start one head-joint step from the point. GetBrickXOffset gives
                // the step, a zero step falls back to a full brick plus joint, and on a
                // zero-offset pass an existing head joint shortens it. For example, X 5000, length
                // 240, mortar 10 and a joint offset of 60 give a shift of 190, an end of 4810 and
                // a start of 5050.
                if (brickType == 1)
                {
                    if (alignToJoints)
                    {
                        Tekla.Structures.Geometry3d.Point probe = new Tekla.Structures.Geometry3d.Point(point.X, point.Y, brickStart.Z);
                        double shift = GetBrickXOffset(probe, wall, isUpper);
                        if (Compare.ZR(shift))
                        {
                            shift = brickLength + mortarWidth;
                        }
                        if (Compare.ZR(offset))
                        {
                            double jointOffset;
                            if (HasHeadJoint(probe, wall, isUpper, out jointOffset))
                            {
                                shift = brickLength + mortarWidth - jointOffset;
                            }
                            brickEnd.X = point.X - shift;
                            brickStart.X = brickEnd.X + brickLength;
                        }
                    }
                    else if (Compare.GT(point.Z, solid.MinimumPoint.Z))
                    {
                        // Without joint alignment the same X setup is used, but only for points
                        // above the solid's minimum Z. Points at the bottom keep the X the earlier
                        // steps gave them.
                        Tekla.Structures.Geometry3d.Point probe = new Tekla.Structures.Geometry3d.Point(point.X, point.Y, brickStart.Z);
                        double shift = GetBrickXOffset(probe, wall, isUpper);
                        if (Compare.ZR(shift))
                        {
                            shift = brickLength + mortarWidth;
                        }
                        if (Compare.ZR(offset))
                        {
                            double jointOffset;
                            if (HasHeadJoint(probe, wall, isUpper, out jointOffset))
                            {
                                shift = brickLength + mortarWidth - jointOffset;
                            }
                            brickEnd.X = point.X - shift;
                            brickStart.X = brickEnd.X + brickLength;
                        }
                    }
                }
                else if (brickType == 2 || brickType == 3)
                {
                    // Types 2 and 3 take the step from GetBrickXOffset, probing at the end's Z,
                    // without the zero fallback. On a zero-offset pass a found head joint
                    // overrides the step as for type 1. On an aligned remainder pass the brick
                    // simply spans one length down from point.X.
                    if (alignToJoints)
                    {
                        ComputeEdgeOffset(point.X, wall, isUpper, point);
                        Tekla.Structures.Geometry3d.Point probe = new Tekla.Structures.Geometry3d.Point(point.X, point.Y, brickEnd.Z);
                        double shift = GetBrickXOffset(probe, wall, isUpper);
                        if (Compare.ZR(offset))
                        {
                            double jointOffset;
                            if (HasHeadJoint(probe, wall, isUpper, out jointOffset))
                            {
                                shift = brickLength + mortarWidth - jointOffset;
                            }
                            brickEnd.X = point.X - shift;
                            brickStart.X = brickEnd.X + brickLength;
                        }
                        else
                        {
                            brickEnd.X = point.X - brickLength;
                            brickStart.X = brickEnd.X + brickLength;
                        }
                    }
                    else
                    {
                        ComputeEdgeOffset(point.X, wall, isUpper, point);
                        Tekla.Structures.Geometry3d.Point probe = new Tekla.Structures.Geometry3d.Point(point.X, point.Y, brickEnd.Z);
                        double shift = GetBrickXOffset(probe, wall, isUpper);
                        if (Compare.ZR(offset))
                        {
                            double jointOffset;
                            if (HasHeadJoint(probe, wall, isUpper, out jointOffset))
                            {
                                shift = brickLength + mortarWidth - jointOffset;
                            }
                            brickEnd.X = point.X - shift;
                            brickStart.X = brickEnd.X + brickLength;
                        }
                    }
                    // Type 3 also passes the computed span to InsertBricksUnderMoment.
                    if (brickType == 3)
                    {
                        InsertBricksUnderMoment(wall, alignToJoints, fillRemainder, solid, point, isUpper, brickLength, mortarWidth, brickStart, brickEnd, true);
                    }
                }
                // Clipping comes after the type-specific X setup, so those positions are what gets
                // trimmed, measured against the clamped original.
                ClipRowIntersection(isUpper, ref brickStart, ref brickEnd, original, height, BrickAlignment.Middle);
                // The brick is skipped only for unaligned type 1 rows with IsFlipped equal to 1,
                // when the end passes the Compare.GT check against point.X.
                if (alignToJoints || brickType != 1 || IsFlipped != 1 || !Compare.GT(brickEnd.X, point.X))
                {
                    CreateWallBrick(brickStart, brickEnd, point, cutPlane, Tekla.Structures.Model.Position.DepthEnum.BEHIND, isUpper, height, wall, alignToJoints, fillRemainder, offset, null);
                }
                // A zero-offset pass with fillRemainder and a gap recurses with the gap as offset.
                // The continue keeps the head-joint pass below from also running for this point.
                if (Compare.ZR(offset) && Compare.NE(original.X, brickEnd.X))
                {
                    if (fillRemainder)
                    {
                        ArrayList remainder = ToPointList(original);
                        LayBrickRowCut(remainder, wall, alignToJoints, fillRemainder, original.X - brickEnd.X);
                        continue;
                    }
                }
                double headJoint;
                // The end met the point exactly, but there is a head joint there. A tiny offset of
                // -0.1 forces one more pass, and it goes through the negative-offset handling in
                // ComputeMortarOffset.
                if (!Compare.ZR(offset) || !Compare.EQ(original.X, brickEnd.X) || !fillRemainder || !HasHeadJoint(brickEnd, wall, isUpper, out headJoint))
                {
                    continue;
                }
                ArrayList next = ToPointList(original);
                LayBrickRowCut(next, wall, alignToJoints, fillRemainder, -0.1);
            }
        }

        /// <summary>
        /// Wraps a copy of point in a new one-element list, the input form the row methods take.
        /// The recursive call then shifts that copy rather than the caller's point.
        /// </summary>
        private ArrayList ToPointList(Tekla.Structures.Geometry3d.Point point)
        {
            ArrayList list = new ArrayList();
            Tekla.Structures.Geometry3d.Point copy = new Tekla.Structures.Geometry3d.Point();
            CopyPoint(point, ref copy);
            list.Add(copy);
            return list;
        }

        /// <summary>
        /// Applies a remainder offset to point.X and returns the offset used; zero leaves both
        /// unchanged. A negative offset, such as −0.1 from LayBrickRowCut, grows by one brick
        /// length unless HasHeadJoint finds a joint one brick height above the point. With length
        /// 240 it becomes 239.9, and with mortar 10 an X of 5000 moves to 4750.1. If a joint is
        /// found the offset stays −0.1 and X moves to 4990.1.
        /// </summary>
        private double ComputeMortarOffset(Tekla.Structures.Model.Part wall, double offset, Tekla.Structures.Geometry3d.Point point, bool isUpper, double brickLength, double brickHeight, double mortarWidth)
        {
            if (Compare.NZ(offset))
            {
                if (Compare.LT(offset, 0))
                {
                    Tekla.Structures.Geometry3d.Point above = new Tekla.Structures.Geometry3d.Point(point.X, point.Y, point.Z + brickHeight);
                    double jointOffset;
                    if (!HasHeadJoint(above, wall, isUpper, out jointOffset))
                    {
                        offset += brickLength;
                    }
                }
                point.X -= offset + mortarWidth;
            }
            return offset;
        }

        /// <summary>
        /// Places bricks with DepthEnum.FRONT and clips them with BrickAlignment.Left. It also
        /// handles right upper slots, a RightBottPart joint alignment at LeftLimit, and the cases
        /// where the clipped end lands at or beyond the start. Points at or below the solid's
        /// bottom are lifted to BottomLimit, and the wall-fit check can be skipped.
        /// </summary>
        private void LayBrickRowAlt(ArrayList points, Tekla.Structures.Model.Part wall, bool alignToJoints, bool fillRemainder, double offset = 0)
        {
            Tekla.Structures.Model.Solid solid = wall.GetSolid();
            double lowerLimit = baseHeight;
            // rowPoints is a new list but holds the same Point objects, so the changes below still
            // reach the caller's points.
            ArrayList rowPoints = new ArrayList();
            rowPoints.AddRange(points);
            // original is declared outside the loop and overwritten for each point after the slot
            // and limit handling.
            Tekla.Structures.Geometry3d.Point original = new Tekla.Structures.Geometry3d.Point();
            foreach (Tekla.Structures.Geometry3d.Point point in rowPoints)
            {
                // checkInside is cleared when a slot, or a LeftLimit inside the solid, moved the
                // point, and this skips FitBrickToWall for that point.
                bool checkInside = true;
                // source keeps the point as it came in; only its Z is used, to match right upper
                // slots by the entry height.
                Tekla.Structures.Geometry3d.Point source = new Tekla.Structures.Geometry3d.Point();
                CopyPoint(point, ref source);
                double mortarWidth = settings.MortarWidth1;
                // A point at or below the solid's bottom, or below BottomLimit, is raised to
                // BottomLimit before the upper or bottom choice is made.
                if (Compare.LE(point.Z, solid.MinimumPoint.Z))
                {
                    point.Z = layout.BottomLimit;
                }
                if (Compare.LT(point.Z, layout.BottomLimit))
                {
                    point.Z = layout.BottomLimit;
                }
                bool isUpper = true;
                if (Compare.LT(point.Z, lowerLimit))
                {
                    isUpper = false;
                    mortarWidth = settings.MortarWidth2;
                }
                if (Compare.NZ(offset))
                {
                    point.X -= offset + mortarWidth;
                }
                bool snapToLimit;
                bool cornerOption;
                GetCornerFlags(isUpper, out snapToLimit, out cornerOption);
                // This first snap pass runs before the right upper slots. A second pass after them
                // catches points that a slot moved past LeftLimit.
                if (Compare.EQ(point.X, solid.MaximumPoint.X) && snapToLimit)
                {
                    point.X = layout.LeftLimit;
                }
                else if (Compare.GT(point.X, layout.LeftLimit) && !snapToLimit)
                {
                    point.X = solid.MaximumPoint.X;
                }
                else if (Compare.LT(point.X, layout.LeftLimit) && Compare.GT(point.X, solid.MaximumPoint.X) && !snapToLimit)
                {
                    point.X = solid.MaximumPoint.X;
                }
                if (layout.RightUpperSlots != null)
                {
                    foreach (DoorOpeningLayout.OpeningBound slot in layout.RightUpperSlots)
                    {
                        // Slots are matched on X and entry Z rounded to whole units, so X 4999.6
                        // and a slot start at 5000.4 both round to 5000. A match moves X to the
                        // slot's end and turns off the wall-fit check.
                        if (slot.StartPoint != null && slot.EndPoint != null &&
                            Compare.EQ((int)Math.Round(point.X, 0), (int)Math.Round(slot.StartPoint.X, 0)) &&
                            Compare.EQ((int)Math.Round(source.Z, 0), (int)Math.Round(slot.StartPoint.Z, 0)))
                        {
                            point.X = slot.EndPoint.X;
                            checkInside = false;
                        }
                    }
                }
                // With snapToLimit, an X beyond LeftLimit goes to LeftLimit, and when LeftLimit
                // lies below the solid's maximum X the wall-fit check is turned off.
                if (Compare.GT(point.X, layout.LeftLimit) && snapToLimit)
                {
                    point.X = layout.LeftLimit;
                    if (Compare.LT(layout.LeftLimit, solid.MaximumPoint.X))
                    {
                        checkInside = false;
                    }
                }
                else if (Compare.GT(point.X, layout.LeftLimit) && !snapToLimit)
                {
                    point.X = solid.MaximumPoint.X;
                }
                else if (Compare.LT(point.X, layout.LeftLimit) && Compare.GT(point.X, solid.MaximumPoint.X) && !snapToLimit)
                {
                    point.X = solid.MaximumPoint.X;
                }
                if (layout.LeftSlot.StartPoint != null)
                {
                    if (layout.LeftSlot.EndPoint != null)
                    {
                        if (Compare.EQ(point.X, layout.LeftSlot.StartPoint.X))
                        {
                            point.X = layout.LeftSlot.EndPoint.X;
                        }
                    }
                }
                if (layout.LowerSlot.StartPoint != null)
                {
                    if (layout.LowerSlot.EndPoint != null)
                    {
                        if (Compare.EQ(point.Z, layout.LowerSlot.StartPoint.Z))
                        {
                            point.Z = layout.LowerSlot.EndPoint.Z;
                        }
                    }
                }
                // start is copied after slot handling but before corner moves, so opening clipping
                // and the corner brick measure from the position before any corner move.
                Tekla.Structures.Geometry3d.Point start = new Tekla.Structures.Geometry3d.Point(point);
                double brickLength = settings.UpperLength;
                double brickHeight = settings.UpperHeight;
                double mortarHeight = settings.MortarHeight1;
                double cornerX = layout.LeftLimit;
                bool cornerBrick = false;
                CopyPoint(point, ref original);
                // Brick length here follows the Z after clamping and slot moves, together with
                // height and mortar height. Mortar width follows the earlier check, which ran
                // before the lower-slot jump.
                if (Compare.LT(point.Z, lowerLimit))
                {
                    if (settings.BrickType2 == 0)
                    {
                        continue;
                    }
                    brickLength = settings.BottomLength;
                    brickHeight = settings.BottomHeight;
                    mortarHeight = settings.MortarHeight2;
                    if (settings.LeftBotCoComBox == 1)
                    {
                        cornerX = solid.MaximumPoint.X;
                        cornerX += settings.CoBotLWidth;
                        if (Compare.EQ(point.X, solid.MaximumPoint.X))
                        {
                            if (Compare.ZR(offset))
                            {
                                point.X = cornerX;
                                cornerBrick = true;
                            }
                            else
                            {
                                point.X = solid.MaximumPoint.X - offset - mortarWidth;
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
                    if (settings.LeftTopCoComBox == 1)
                    {
                        cornerX = solid.MaximumPoint.X;
                        cornerX += settings.CoTopLWidth;
                        if (Compare.EQ(point.X, solid.MaximumPoint.X))
                        {
                            if (Compare.ZR(offset))
                            {
                                point.X = cornerX;
                                cornerBrick = true;
                            }
                            else
                            {
                                point.X = solid.MaximumPoint.X - offset - mortarWidth;
                            }
                        }
                    }
                }
                // For a point on LeftLimit with RightBottPart set, the rounded limit minus
                // RightBottPart and one joint is taken modulo a brick plus joint. A result equal
                // to one joint width moves X one joint inward. For example, limit 2000,
                // RightBottPart 230, mortar 10 and length 240 give 1760 % 250 = 10, so X becomes
                // 1990.
                if (Compare.EQ(point.X, layout.LeftLimit) && !IsDefaultValue(settings.RightBottPart))
                {
                    double limit = Math.Round(layout.LeftLimit, 5);
                    double rest = (limit - (settings.RightBottPart + mortarWidth)) % (brickLength + mortarWidth);
                    if (Compare.EQ(rest, mortarWidth))
                    {
                        point.X -= mortarWidth;
                    }
                }
                // Same start points, face choice and BrickCorner handling as in LayBrickRow.
                Tekla.Structures.Geometry3d.Point wallStart = new Tekla.Structures.Geometry3d.Point(point.X, solid.MaximumPoint.Y, point.Z);
                Tekla.Structures.Geometry3d.Point brickStart = new Tekla.Structures.Geometry3d.Point(point.X, solid.MaximumPoint.Y, point.Z);
                Tekla.Structures.Geometry3d.Point brickEnd = null;
                Tekla.Structures.Model.CutPlane cutPlane = null;
                if (scanMode != 0)
                {
                    wallStart.Y = solid.MinimumPoint.Y;
                    brickStart.Y = wallStart.Y;
                }
                if (settings.BrickCorner == 1)
                {
                    brickStart.X -= settings.OffsetWallRight;
                }
                else if (settings.BrickCorner == 2)
                {
                    if (Compare.GE(settings.OffsetWallRight, 0))
                    {
                        brickStart.X -= settings.OffsetWallRight;
                    }
                }
                else
                {
                    brickStart.X -= settings.OffsetWallRight;
                    cutPlane = new Tekla.Structures.Model.CutPlane();
                    cutPlane.Plane = new Tekla.Structures.Model.Plane();
                    cutPlane.Plane.Origin = new Tekla.Structures.Geometry3d.Point(wallStart);
                    cutPlane.Plane.AxisX = new Tekla.Structures.Geometry3d.Vector(brickStart.X - wallStart.X, brickStart.Y - wallStart.Y, 0);
                    cutPlane.Plane.AxisY = new Tekla.Structures.Geometry3d.Vector(0, 0, -1000);
                }
                brickEnd = new Tekla.Structures.Geometry3d.Point(brickStart.X - brickLength, brickStart.Y, brickStart.Z);
                if (scanMode != 0)
                {
                    brickEnd.Y = wallStart.Y;
                }
                double height = brickHeight;
                double rowBase;
                if (isUpper)
                {
                    rowBase = baseHeight;
                }
                else
                {
                    rowBase = layout.BottomLimit;
                }
                if (alignToJoints)
                {
                    // PlaceBrickUpper can also clear checkInside and change height. The unaligned
                    // path only sets the course Z and then lets start follow it.
                    PlaceBrickUpper(point, ref brickStart, ref brickEnd, wall, isUpper, ref checkInside, brickHeight, brickLength, mortarHeight, mortarWidth, ref height, offset, fillRemainder, rowBase);
                }
                else
                {
                    PositionBrickZ(point, ref brickStart, ref brickEnd, brickHeight, mortarHeight, rowBase);
                    start.Z = brickStart.Z;
                }
                bool isInside = true;
                // The wall-fit check runs only when nothing turned it off and fillRemainder is not
                // set. It passes true where LayBrickRow passes false.
                if (checkInside && !fillRemainder)
                {
                    isInside = FitBrickToWall(wall, brickStart, brickEnd, isInside, height, true, original);
                }
                // On a zero-offset pass, a short brick whose end reached the point is stretched
                // back to full length. On a remainder pass the end is reset to full length only
                // while that end stays at or beyond RightLimit; otherwise it keeps the end the
                // placement gave it.
                if (Compare.ZR(offset))
                {
                    if (Compare.GE(brickEnd.X, point.X) && Compare.LT(brickStart.X - brickEnd.X, brickLength))
                    {
                        brickEnd.X = brickStart.X - brickLength;
                    }
                }
                else if (Compare.GE(brickStart.X - brickLength, layout.RightLimit))
                {
                    brickEnd.X = brickStart.X - brickLength;
                }
                // Corner bricks skip this clipping here and get it later on copies.
                if (!cornerBrick)
                {
                    FindOpeningEdgeX(isUpper, ref brickStart, ref brickEnd, start, height, BrickAlignment.Left, mortarWidth);
                }
                // An end below the start, a successful fit and no corner flag give a normal brick.
                // The branches below handle the other non-corner cases one by one.
                if (Compare.LT(brickEnd.X, brickStart.X) && isInside && !cornerBrick)
                {
                    CreateWallBrick(brickStart, brickEnd, point, cutPlane, Tekla.Structures.Model.Position.DepthEnum.FRONT, isUpper, height, wall, alignToJoints, fillRemainder, offset, cornerX);
                }
                else if (!cornerBrick)
                {
                    // When clipping leaves no length, the start moves one brick length toward
                    // smaller X and the brick is laid from there, so the start now lies below the
                    // end.
                    if (Compare.EQ(brickEnd.X, brickStart.X))
                    {
                        brickStart.X -= brickLength;
                        CreateWallBrick(brickStart, brickEnd, point, cutPlane, Tekla.Structures.Model.Position.DepthEnum.FRONT, isUpper, height, wall, alignToJoints, fillRemainder, offset, cornerX);
                    }
                    else if (Compare.GT(brickEnd.X, brickStart.X))
                    {
                        // An end beyond the start is pulled back past original by the joint width
                        // less its overshoot. For example, original 5000, end 5004 and mortar 10
                        // give an overlap of 6, an end of 4994 and a start of 4754.
                        double overlap = mortarWidth - (brickEnd.X - original.X);
                        brickEnd.X = original.X - overlap;
                        brickStart.X = brickEnd.X - brickLength;
                        CreateWallBrick(brickStart, brickEnd, point, cutPlane, Tekla.Structures.Model.Position.DepthEnum.FRONT, isUpper, height, wall, alignToJoints, fillRemainder, offset, cornerX);
                    }
                    else
                    {
                        // This branch is reached when the end lies below the start but the fit
                        // check failed, and it still lays the brick. An end exactly one joint past
                        // original is first snapped onto original, with the start one brick length
                        // below it.
                        if (Compare.EQ(brickEnd.X - mortarWidth, original.X))
                        {
                            brickEnd.X = original.X;
                            brickStart.X = brickEnd.X - brickLength;
                        }
                        CreateWallBrick(brickStart, brickEnd, point, cutPlane, Tekla.Structures.Model.Position.DepthEnum.FRONT, isUpper, height, wall, alignToJoints, fillRemainder, offset, cornerX);
                    }
                }
                else if (Compare.LE(brickEnd.X, brickStart.X))
                {
                    if (cornerBrick)
                    {
                        // Corner bricks keep copies of the unclipped span for CreateCornerBrick.
                        // Its first two values come from the clipped span, and its Z comes from
                        // the unclipped start.
                        Tekla.Structures.Geometry3d.Point cornerStart = new Tekla.Structures.Geometry3d.Point(brickStart);
                        Tekla.Structures.Geometry3d.Point cornerEnd = new Tekla.Structures.Geometry3d.Point(brickEnd);
                        FindOpeningEdgeX(isUpper, ref brickStart, ref brickEnd, start, height, BrickAlignment.Left, mortarWidth);
                        CreateCornerBrick(Math.Abs(brickEnd.X - brickStart.X), Math.Abs(start.X - brickStart.X), cornerStart, cornerEnd, original, cutPlane, Tekla.Structures.Model.Position.DepthEnum.FRONT, isUpper, height, wall, alignToJoints, EmbeddedResourceLoader.LookupString(21706), cornerStart.Z, cornerX);
                        // As in LayBrickRow, a 0.1 nudge moves brickEnd.X off original.X before
                        // the remainder check.
                        if (Compare.EQ(original.X, brickEnd.X))
                        {
                            brickEnd.X += 0.1;
                        }
                    }
                }
                // The same follow-up pass as in LayBrickRow, measured from the brick end after all
                // the adjustments above. It is the last step for the point.
                if (Compare.ZR(offset) && Compare.NE(original.X, brickEnd.X))
                {
                    if (fillRemainder)
                    {
                        ArrayList remainder = new ArrayList();
                        Tekla.Structures.Geometry3d.Point next = new Tekla.Structures.Geometry3d.Point();
                        CopyPoint(original, ref next);
                        remainder.Add(next);
                        LayBrickRowAlt(remainder, wall, alignToJoints, fillRemainder, original.X - brickEnd.X);
                    }
                }
            }
        }
    }
}
