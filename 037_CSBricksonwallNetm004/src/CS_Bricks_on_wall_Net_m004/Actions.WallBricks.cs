/*
 * Builds brick beams along a wall in the Tekla model and records them in the class's shared lists,
 * counters and point map. CreateWallBrick is the main path: it fits a proposed brick to the layout
 * limits, the base height and the maximum brick length, skips it when RemoveOverlappingBricks
 * reports an overlap, then inserts and records it. AddRightCourseBricks and AddLeftCourseBricks
 * size an extra course brick from a neighbouring brick's solid and pass it to InsertBrick, which
 * fills the back lists. CreateCutBrick trims a brick with a temporary cutter beam, and the two
 * length methods pick first and second brick lengths from the settings by brick type. Direction
 * choices throughout read scanMode: 0 runs course bricks towards negative Y, and any other value
 * mirrors planes and directions.
 */
namespace CS_Bricks_on_wall_Net_m004
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using pelnovel;
    using Tekla.Structures;
    using Tekla.Structures.Geometry3d;
    using Tekla.Structures.Model;
    using Tekla.Structures.Model.UI;
    using Tekla.Structures.Plugins;
    using Tekla.Structures.Catalogs;

    public partial class Actions : PluginBase
    {
        #region Methods

        /// <summary>
        /// Places one extra course brick next to neighbourBrick, using the neighbour's bounding box
        /// for both its start and its size. The length is the configured total course length minus
        /// the neighbour's Y extent and one mortar joint; for example, a total of 500, a neighbour
        /// 215 deep in Y and a joint of 10 give 275.
        /// </summary>
        private void AddRightCourseBricks(Point startPoint, Point endPoint, Point keyPoint, Part wall, double height, double offset, bool isUpper, bool isFirst, bool isOutside, Beam neighbourBrick)
        {
            Solid solid = neighbourBrick.GetSolid();
            // X and Z come from the neighbour's minimum corner, and only Y is moved below;
            // InsertBrick later shifts X by the brick width.
            Point brickStart = solid.MinimumPoint;
            double length = 0;
            double width = settings.CoTopRWidth;
            Position.DepthEnum depth = Position.DepthEnum.FRONT;
            // The plane flips with scanMode, matching the Y direction reversal that InsertBrick
            // applies for the same scanMode.
            Position.PlaneEnum plane = Position.PlaneEnum.RIGHT;
            if (scanMode != 0)
            {
                plane = Position.PlaneEnum.LEFT;
            }
            if (isUpper)
            {
                length = settings.CoTopRTotalLen - (solid.MaximumPoint.Y - solid.MinimumPoint.Y) - settings.MortarWidth1;
                // With scanMode 0 the brick starts one joint before the neighbour's minimum Y, and
                // InsertBrick runs it further towards negative Y. Otherwise it starts one joint
                // past the neighbour's maximum Y and runs towards positive Y. Either way the joint
                // sits between the two bricks.
                brickStart.Y -= settings.MortarWidth1;
                if (scanMode != 0)
                {
                    brickStart.Y = solid.MaximumPoint.Y;
                    brickStart.Y += settings.MortarWidth1;
                }
            }
            else
            {
                if (!isUpper)
                {
                    // Bottom course: the bottom total length, the bottom width and MortarWidth2
                    // replace the top values in the same formula.
                    length = settings.CoBotRTotalLen - (solid.MaximumPoint.Y - solid.MinimumPoint.Y) - settings.MortarWidth2;
                    width = settings.CoBotRWidth;
                    brickStart.Y -= settings.MortarWidth2;
                    if (scanMode != 0)
                    {
                        brickStart.Y = solid.MaximumPoint.Y;
                        brickStart.Y += settings.MortarWidth2;
                    }
                }
            }
            this.InsertBrick(height, brickStart, length, width, depth, plane, isUpper);
        }

        /// <summary>
        /// Left-hand counterpart of AddRightCourseBricks. It starts from the neighbour's maximum X
        /// and Z corner with depth BEHIND and plane LEFT (RIGHT when scanMode is not 0), and takes
        /// its lengths and widths from the left-side settings.
        /// </summary>
        private void AddLeftCourseBricks(Point startPoint, Point endPoint, Point keyPoint, ref Part wall, double height, double offset, bool isUpper, bool isFirst, bool isOutside, Beam neighbourBrick)
        {
            Solid solid = neighbourBrick.GetSolid();
            Point brickStart = solid.MaximumPoint;
            double length = 0;
            double width = settings.CoTopLWidth;
            // Y is reset to the neighbour's minimum, so the Y placement below matches the
            // right-hand method: one joint before the minimum for scanMode 0, or one joint past
            // the maximum otherwise.
            brickStart.Y = solid.MinimumPoint.Y;
            // Paired with the maximum Z corner; CreateWallBrick's height checks treat BEHIND as
            // extending below the start Z.
            Position.DepthEnum depth = Position.DepthEnum.BEHIND;
            Position.PlaneEnum plane = Position.PlaneEnum.LEFT;
            if (scanMode != 0)
            {
                plane = Position.PlaneEnum.RIGHT;
            }
            if (isUpper)
            {
                // Example: CoTopLTotLen 600, a neighbour Y extent of 240 and MortarWidth1 10 give
                // 350. A neighbour longer than the course gives a negative length, which
                // InsertBrick turns into a brick running the opposite way in Y.
                length = settings.CoTopLTotLen - (solid.MaximumPoint.Y - solid.MinimumPoint.Y) - settings.MortarWidth1;
                brickStart.Y -= settings.MortarWidth1;
                if (scanMode != 0)
                {
                    brickStart.Y = solid.MaximumPoint.Y;
                    brickStart.Y += settings.MortarWidth1;
                }
            }
            else
            {
                if (!isUpper)
                {
                    length = settings.CoBotLTotLen - (solid.MaximumPoint.Y - solid.MinimumPoint.Y) - settings.MortarWidth2;
                    width = settings.CoBotLWidth;
                    brickStart.Y -= settings.MortarWidth2;
                    if (scanMode != 0)
                    {
                        brickStart.Y = solid.MaximumPoint.Y;
                        brickStart.Y += settings.MortarWidth2;
                    }
                }
            }
            this.InsertBrick(height, brickStart, length, width, depth, plane, isUpper);
        }

        /// <summary>
        /// Cuts brick at cutPoint.X. It inserts a box-shaped cutter beam, adds it to the brick as a
        /// BooleanPart cut, then deletes the cutter. The cutter line is built from CopyPoint copies
        /// of the brick's end points, moved to cutPoint.X, and it overshoots the brick by 1 unit so
        /// that no sliver remains. Nothing is created when the cutter line would have zero length.
        /// </summary>
        private void CreateCutBrick(Beam brick, bool isStart, bool isUpper, Point cutPoint)
        {
            // These copies are used only to test whether the brick runs along Y (equal start and
            // end X).
            Point startCopy = new Point();
            Point endCopy = new Point();
            Point brickStart = brick.StartPoint;
            this.CopyPoint(brickStart, ref startCopy);
            Point brickEnd = brick.EndPoint;
            this.CopyPoint(brickEnd, ref endCopy);
            Solid solid = brick.GetSolid();
            double startX = brick.StartPoint.X;
            Point cutStart = new Point();
            Point cutEnd = new Point();
            this.CopyPoint(brick.StartPoint, ref cutStart);
            this.CopyPoint(brick.EndPoint, ref cutEnd);
            cutStart.X = cutPoint.X;
            cutEnd.X = cutPoint.X;
            // Brick extent in Y; the along-X branch uses it to set the cutter's Y span.
            double brickWidth = System.Math.Abs(solid.MaximumPoint.Y - solid.MinimumPoint.Y);
            double cutLength = 0;
            if (brick.Position.Depth == Position.DepthEnum.BEHIND)
            {
                cutStart.Z++;
                cutEnd.Z++;
            }
            else
            {
                cutStart.Z--;
                cutEnd.Z--;
            }
            // Brick runs along Y (start and end share X). The cutter line crosses the brick at
            // cutPoint.X, and its start is pulled towards Y = 0 by the course width.
            if (Compare.EQ(startCopy.X, endCopy.X))
            {
                if (isUpper)
                {
                    if (Compare.LT(cutStart.Y, 0))
                    {
                        cutStart.Y += settings.UpperWidth;
                    }
                    else
                    {
                        cutStart.Y -= settings.UpperWidth;
                    }
                }
                else
                {
                    if (Compare.LT(cutStart.Y, 0))
                    {
                        cutStart.Y += settings.BottomWidth;
                    }
                    else
                    {
                        cutStart.Y -= settings.BottomWidth;
                    }
                }
                // A zero-length cutter line cannot define a beam, so no cut is made.
                if (Compare.ZR(Distance.PointToPoint(cutStart, cutEnd)))
                {
                    return;
                }
                // Pushes the cutter end 1 unit further from its start, so the cutter overshoots
                // the brick face in Y.
                if (Compare.GT(cutStart.Y, cutEnd.Y))
                {
                    cutEnd.Y--;
                }
                else
                {
                    cutEnd.Y++;
                }
                // cutLength becomes the cutter's profile width, measured in X from the brick start
                // to the cut point. When the cut point is at or beyond the start, 1 is added
                // unless the distance is zero; for example, start X 100 and cut X 160 give 61.
                if (Compare.GE(cutPoint.X, startX))
                {
                    cutLength = System.Math.Abs(brick.StartPoint.X - cutStart.X);
                    if (Compare.NZ(cutLength))
                    {
                        cutLength++;
                    }
                }
                else
                {
                    cutLength = System.Math.Abs(brick.StartPoint.X - cutPoint.X);
                }
            }
            else
            {
                // Brick runs along X. The cutter end is moved from its own face towards the other
                // by the brick's Y extent less UpperWidth; for example, a brick 215 deep with
                // UpperWidth 100 moves cutEnd by 115.
                Solid currentSolid = brick.GetSolid();
                if (Compare.EQ(cutEnd.Y, currentSolid.MaximumPoint.Y))
                {
                    cutEnd.Y -= brickWidth - settings.UpperWidth;
                }
                else
                {
                    cutEnd.Y += brickWidth - settings.UpperWidth;
                }
                if (Compare.ZR(Distance.PointToPoint(cutStart, cutEnd)))
                {
                    return;
                }
                // Pushes the cutter start 1 unit away from its end, for overshoot in Y.
                if (Compare.GT(cutStart.Y, cutEnd.Y))
                {
                    cutStart.Y++;
                }
                else
                {
                    cutStart.Y--;
                }
                // The cut length is the part of the brick solid beyond the cut point on the side
                // away from the brick start, plus 1. For example, solid X 0..240 with start X 0
                // and cut X 200 gives 41.
                if (Compare.GE(cutPoint.X, startX))
                {
                    cutLength = solid.MaximumPoint.X - cutPoint.X;
                }
                else
                {
                    cutLength = cutPoint.X - solid.MinimumPoint.X;
                }
                cutLength++;
            }
            double cutHeight = solid.MaximumPoint.Z - solid.MinimumPoint.Z + 2;
            if (Compare.ZR(Distance.PointToPoint(cutStart, cutEnd)))
            {
                return;
            }
            Beam cutter = new Beam();
            cutter.StartPoint = cutStart;
            cutter.EndPoint = cutEnd;
            // Depth matches the brick so that the cutter covers the same Z band, and the plane is
            // set opposite to the brick's.
            cutter.Position.Depth = brick.Position.Depth;
            if (brick.Position.Plane == Position.PlaneEnum.LEFT)
            {
                cutter.Position.Plane = Position.PlaneEnum.RIGHT;
            }
            else
            {
                cutter.Position.Plane = Position.PlaneEnum.LEFT;
            }
            // Profile is height*width, for example 67*61.
            cutter.Profile.ProfileString = cutHeight + "*" + cutLength;
            cutter.Profile.ProfileString = cutter.Profile.ProfileString.Replace("PL", "B");
            cutter.Class = "11";
            // The boolean cut is made only when the cutter was inserted. The cut is inserted
            // before the cutter is deleted, because it names the cutter as its operative part.
            bool inserted = cutter.Insert();
            if (inserted)
            {
                BooleanPart cut = null;
                cut = new BooleanPart();
                cut.Father = brick;
                cut.SetOperativePart(cutter);
                cut.Insert();
                cutter.Delete();
            }
        }

        /// <summary>
        /// Creates a course brick of the given length that starts at startPoint and runs in Y:
        /// towards negative Y when scanMode is 0, towards positive Y otherwise. Profile
        /// height*width, material, class and name come from the upper or bottom settings.
        /// startPoint itself is moved in X, so the caller's point object changes too.
        /// </summary>
        private void InsertBrick(double height, Point startPoint, double length, double width, Position.DepthEnum depth, Position.PlaneEnum plane, bool isUpper)
        {
            Point endPoint = new Point();
            Point source = startPoint;
            // endPoint starts as a copy, so moving it in Y leaves startPoint's Y unchanged.
            this.CopyPoint(source, ref endPoint);
            int mode = scanMode;
            switch(mode)
            {
                case 0:
                    endPoint.Y -= length;
                    break;
                default:
                    endPoint.Y += length;
                    break;
            }
            Beam brick = new Beam();
            bool upper = isUpper;
            switch(upper)
            {
                case true:
                    brick.Material.MaterialString = settings.UpperMaterial;
                    brick.Class = settings.UpperClass;
                    break;
                default:
                    brick.Material.MaterialString = settings.BottomMaterial;
                    brick.Class = settings.BottomClass;
                    break;
            }
            // Both ends move in X by the width towards X = 0, so the brick stays parallel to Y.
            // For example, with width 100 a start at X -50 goes to 50 and a start at 300 goes to
            // 200.
            if (Compare.LE(startPoint.X, 0))
            {
                startPoint.X += width;
                endPoint.X += width;
            }
            else
            {
                startPoint.X -= width;
                endPoint.X -= width;
            }
            brick.StartPoint = startPoint;
            brick.EndPoint = endPoint;
            brick.Profile.ProfileString = height + "*" + width;
            brick.Profile.ProfileString = brick.Profile.ProfileString.Replace("PL", "B");
            brick.Position.Depth = depth;
            brick.Position.Plane = plane;
            if (isUpper)
            {
                brick.Name = settings.BrickNameTop;
            }
            else
            {
                brick.Name = settings.BrickNameBottom;
            }
            // Insert is called once here. Its result decides whether BRICK_Num is set and whether
            // the brick is recorded in a back list. When that call fails, nothing is recorded.
            if (brick.Insert())
            {
                brick.SetUserProperty("BRICK_Num", "13");
            }
            else
            {
                return;
            }
            // These back lists are separate from BrickListType1/2, which CreateWallBrick fills; no
            // outside flag or counter is updated here.
            if (isUpper)
            {
                this.BackBrickListType1.Add(brick);
            }
            else
            {
                this.BackBrickListType2.Add(brick);
            }
        }

        /// <summary>
        /// Chooses the first and second brick lengths of a course from BrickType1 (upper) or
        /// BrickType2 (bottom). The full length is length + offset + extraLength. The cut length is
        /// BrickPartLength + offset; when the part length is zero or negative, it is a full brick
        /// plus one joint plus offset, shortened by the part length. Results go out through the ref
        /// parameters, and paths that skip one leave the caller's value as it was.
        /// </summary>
        private void ComputeBrickLengths(bool fromLeft, ref double firstLength, ref double secondLength, bool startWithFullBrick, bool startWithCutBrick, bool isUpper, double offset, double length, double extraLength)
        {
            double fullLength = length + offset;
            double firstPartLength = settings.CoTopLFirBrPaLen;
            double partLength = settings.BrickPartLength1 + offset;
            double secondBrickLength = settings.CoTopLSeBrickLen;
            int brickType = settings.BrickType1;
            double cutLength = partLength;
            // Examples: UpperLength 240, MortarWidth1 10, offset 0 and BrickPartLength1 -120 give
            // a cut length of 130, while BrickPartLength1 115 with offset 5 gives 120 through
            // partLength.
            if (Compare.LE(settings.BrickPartLength1, 0))
            {
                cutLength = settings.UpperLength + settings.MortarWidth1 + offset + settings.BrickPartLength1;
            }
            // Bottom course: every value above, including the cut length rule, is replaced by its
            // bottom counterpart.
            if (!isUpper)
            {
                firstPartLength = settings.CoBotLFirBrPaLen;
                partLength = settings.BrickPartLength2 + offset;
                secondBrickLength = settings.CoBotLSeBrickLen;
                brickType = settings.BrickType2;
                cutLength = partLength;
                if (Compare.LE(settings.BrickPartLength2, 0))
                {
                    cutLength = settings.BottomLength + settings.MortarWidth2 + offset + settings.BrickPartLength2;
                }
            }
            fullLength += extraLength;
            // Both switches assign the same values, so fromLeft does not change the result. Type 1
            // gives the cut length plus the second brick length. Type 2 gives the full length plus
            // the first part length, unless startWithCutBrick, in which case only firstLength is
            // set, to the cut length. Type 3 gives full plus first part when startWithFullBrick,
            // otherwise cut plus second brick. Any other type leaves both refs unchanged.
            if (fromLeft)
            {
                switch(brickType)
                {
                    case 1:
                        firstLength = cutLength;
                        secondLength = secondBrickLength;
                        return;
                    case 2:
                        if (!startWithCutBrick)
                        {
                            firstLength = fullLength;
                            secondLength = firstPartLength;
                            return;
                        }
                        else
                        {
                            firstLength = cutLength;
                            return;
                        }
                    case 3:
                        if (startWithFullBrick)
                        {
                            firstLength = fullLength;
                            secondLength = firstPartLength;
                            return;
                        }
                        else
                        {
                            firstLength = cutLength;
                            secondLength = secondBrickLength;
                            return;
                        }
                    default:
                        return;
                }
            }
            else
            {
                switch(brickType)
                {
                    case 1:
                        firstLength = cutLength;
                        secondLength = secondBrickLength;
                        return;
                    case 2:
                        if (!startWithCutBrick)
                        {
                            firstLength = fullLength;
                            secondLength = firstPartLength;
                            return;
                        }
                        else
                        {
                            firstLength = cutLength;
                            return;
                        }
                    case 3:
                        if (startWithFullBrick)
                        {
                            firstLength = fullLength;
                            secondLength = firstPartLength;
                            return;
                        }
                        else
                        {
                            firstLength = cutLength;
                            secondLength = secondBrickLength;
                            return;
                        }
                    default:
                        return;
                }
            }
        }

        /// <summary>
        /// Right-end counterpart. firstLength is always the full length (length + offset +
        /// extraLength), and secondLength depends on the parity of the row closest to position,
        /// found with FindClosestRow in upperLineRows or BottomSegments. For example, for an upper
        /// course, row 4 with type 2 gives CoTopRSecBriLen, and row 3 with type 2 gives
        /// CoTopRFiBrPartLen.
        /// </summary>
        private void ComputeRightBrickLengths(double position, ref double firstLength, ref double secondLength, bool isUpper, double offset, double length, double extraLength, BrickAlignment alignment)
        {
            double fullLength = length + offset;
            double firstPartLength = settings.CoTopRFiBrPartLen;
            double secondBrickLength = settings.CoTopRSecBriLen;
            int brickType = settings.BrickType1;
            int row = 0;
            if (!isUpper)
            {
                firstPartLength = settings.CoBotRFiBrPartLen;
                secondBrickLength = settings.CoBotRSecBriLen;
                brickType = settings.BrickType2;
            }
            fullLength += extraLength;
            if (isUpper)
            {
                row = this.FindClosestRow(this.upperLineRows, position, alignment);
            }
            else
            {
                row = this.FindClosestRow(this.BottomSegments, position, alignment);
            }
            // Even rows with type 2 and odd rows with type 3 get the second brick length. A
            // negative odd row gives -1 from % in C#, so it never matches the odd-row test and
            // takes the last branch.
            if (row % 2 == 0 && brickType == 2)
            {
                firstLength = fullLength;
                secondLength = secondBrickLength;
                return;
            }
            else if (row % 2 == 1 && brickType == 3)
            {
                firstLength = fullLength;
                secondLength = secondBrickLength;
                return;
            }
            else
            {
                firstLength = fullLength;
                secondLength = firstPartLength;
                return;
            }
        }

        /// <summary>
        /// Creates one wall brick from startPoint to endPoint after fitting it into the layout. X
        /// is clamped between the layout limits and to the course's maximum brick length, and
        /// height or Z is trimmed against TopLimit, BottomLimit and baseHeight depending on depth
        /// and course. Returns null when the brick has no length, lies wholly past a limit or
        /// overlaps; otherwise it returns the Beam, even if its Insert failed. startPoint and
        /// endPoint may be changed in place.
        /// </summary>
        private Beam CreateWallBrick(Point startPoint, Point endPoint, Point keyPoint, CutPlane cutPlane, Position.DepthEnum depth, bool isUpper, double height, Part wall, bool removeOverlaps, bool isOutside, double secondOffset, double? limit = null)
        {
            // limit falls back to layout.LeftLimit through ValueOrMinimum and is passed to
            // SnapPointToWall.
            double snapLimit = this.ValueOrMinimum(limit);
            bool shifted = false;
            bool hasLength = Compare.NZ(Distance.PointToPoint(startPoint, endPoint));
            if (!hasLength)
            {
                return null;
            }
            // RightLimit acts as the lower X bound and LeftLimit as the upper one; only the end
            // point is clamped.
            if (Compare.LT(endPoint.X, this.layout.RightLimit))
            {
                endPoint.X = this.layout.RightLimit;
            }
            if (Compare.GT(endPoint.X, this.layout.LeftLimit))
            {
                endPoint.X = this.layout.LeftLimit;
            }
            this.SnapPointToWall(startPoint, snapLimit, wall);
            Solid wallSolid = wall.GetSolid();
            Beam brick = new Beam();
            double baseLevel = this.baseHeight;
            double maxLength = settings.BottomLength;
            if (isUpper)
            {
                maxLength = settings.UpperLength;
            }
            // Caps the brick length in X while keeping its direction; for example, start X 1000,
            // end X 700 and maxLength 240 give end X 760.
            if (Compare.GT(System.Math.Abs(startPoint.X - endPoint.X), maxLength))
            {
                if (Compare.GT(startPoint.X, endPoint.X))
                {
                    endPoint.X = startPoint.X - maxLength;
                }
                else
                {
                    endPoint.X = startPoint.X + maxLength;
                }
            }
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
            // The plane follows the brick's X direction and is mirrored when scanMode is not 0.
            if (Compare.LT(startPoint.X, endPoint.X))
            {
                if (this.scanMode == 0)
                {
                    brick.Position.Plane = Position.PlaneEnum.LEFT;
                }
                else
                {
                    brick.Position.Plane = Position.PlaneEnum.RIGHT;
                }
            }
            else
            {
                if (this.scanMode == 0)
                {
                    brick.Position.Plane = Position.PlaneEnum.RIGHT;
                }
                else
                {
                    brick.Position.Plane = Position.PlaneEnum.LEFT;
                }
            }
            // A depth named NONE leaves the new beam's default depth.
            if (depth.ToString() != "NONE")
            {
                brick.Position.Depth = depth;
            }
            // Depth decides which way the brick grows from startPoint.Z: these checks treat BEHIND
            // as downward and FRONT as upward. A brick starting on or past the limit is dropped,
            // and one crossing it is shortened; for example, start Z 100, height 65 and
            // BottomLimit 50 give height 50.
            if (depth == Position.DepthEnum.BEHIND)
            {
                if (Compare.LE(startPoint.Z, this.layout.BottomLimit))
                {
                    return null;
                }
                if (Compare.LE(startPoint.Z - height, this.layout.BottomLimit))
                {
                    height = startPoint.Z - this.layout.BottomLimit;
                }
            }
            else
            {
                if (depth == Position.DepthEnum.FRONT)
                {
                    if (Compare.GE(startPoint.Z, this.layout.TopLimit))
                    {
                        return null;
                    }
                    if (Compare.GE(startPoint.Z + height, this.layout.TopLimit))
                    {
                        height = this.layout.TopLimit - startPoint.Z;
                    }
                }
            }
            // Upper BEHIND bricks must stay above baseHeight and bottom FRONT bricks below it,
            // with the same drop-or-shorten rule as for the layout limits.
            if (depth == Position.DepthEnum.BEHIND && isUpper)
            {
                if (Compare.LE(startPoint.Z, baseLevel))
                {
                    return null;
                }
                if (Compare.LE(startPoint.Z - height, baseLevel))
                {
                    height = startPoint.Z - baseLevel;
                }
            }
            else
            {
                if (depth == Position.DepthEnum.FRONT && !isUpper)
                {
                    if (Compare.GE(startPoint.Z, baseLevel))
                    {
                        return null;
                    }
                    if (Compare.GE(startPoint.Z + height, baseLevel))
                    {
                        height = baseLevel - startPoint.Z;
                    }
                }
                else
                {
                    // Bottom BEHIND brick when TypeDistance is at or above TopLimit. A start above
                    // TopLimit is lowered to TopLimit and the height is cut by the same amount,
                    // which keeps the brick's lower face; for example, start Z 1000, TopLimit 950
                    // and height 65 give a brick from 950 down to 935.
                    if (depth == Position.DepthEnum.BEHIND && !isUpper && Compare.GE(settings.TypeDistance, this.layout.TopLimit))
                    {
                        if (Compare.GE(startPoint.Z, this.layout.TopLimit))
                        {
                            height = height + this.layout.TopLimit - startPoint.Z;
                            startPoint.Z = this.layout.TopLimit;
                            endPoint.Z = this.layout.TopLimit;
                        }
                    }
                    else
                    {
                        if (depth == Position.DepthEnum.BEHIND && !isUpper && Compare.GE(startPoint.Z, baseLevel))
                        {
                            // The whole brick is above the base, so it moves down by two brick
                            // heights and two MortarHeight2 joints, or is dropped if that passes
                            // BottomLimit. For example, start Z 500, height 65 and a joint of 10
                            // move it to 350. If HasSolidIntersection then reports true, shifted
                            // marks the brick for this.beams.
                            if (Compare.GE(startPoint.Z - height, baseLevel))
                            {
                                if (Compare.GE(startPoint.Z - (2 * height + 2 * settings.MortarHeight2), this.layout.BottomLimit))
                                {
                                    startPoint.Z = startPoint.Z - (2 * height + 2 * settings.MortarHeight2);
                                    endPoint.Z = startPoint.Z;
                                }
                                else
                                {
                                    return null;
                                }
                                if (this.HasSolidIntersection(startPoint, endPoint, depth, wall, height))
                                {
                                    shifted = true;
                                }
                            }
                            else
                            {
                                // The brick straddles the base, so its top is cut down to
                                // baseHeight and its lower face is kept; for example, start Z 520,
                                // base 500 and height 65 give height 45, from 500 down to 455.
                                if (Compare.LT(startPoint.Z - height, baseLevel))
                                {
                                    height -= startPoint.Z - baseLevel;
                                    startPoint.Z -= startPoint.Z - baseLevel;
                                    endPoint.Z -= endPoint.Z - baseLevel;
                                }
                            }
                        }
                    }
                }
            }
            // Overlaps are checked before any insert, and a true result skips the brick entirely.
            bool overlapping = this.RemoveOverlappingBricks(endPoint, startPoint, keyPoint, wallSolid, height, baseLevel, isUpper, depth, removeOverlaps);
            if (overlapping)
            {
                return null;
            }
            brick.StartPoint = startPoint;
            brick.EndPoint = endPoint;
            if (isUpper)
            {
                // Profile is height*course width, for example 65*100.
                brick.Profile.ProfileString = height + "*" + settings.UpperWidth;
            }
            else
            {
                brick.Profile.ProfileString = height + "*" + settings.BottomWidth;
            }
            brick.Profile.ProfileString = brick.Profile.ProfileString.Replace("PL", "B");
            bool inserted = false;
            if (Compare.ZR(Distance.PointToPoint(brick.StartPoint, brick.EndPoint)))
            {
                return null;
            }
            if (isUpper)
            {
                brick.Name = settings.BrickNameTop;
            }
            else
            {
                brick.Name = settings.BrickNameBottom;
            }
            // BRICK_Num is written whether or not Insert succeeded: 13 when secondOffset is zero,
            // empty otherwise.
            inserted = brick.Insert();
            if (Compare.ZR(secondOffset))
            {
                brick.SetUserProperty("BRICK_Num", "13");
            }
            else
            {
                brick.SetUserProperty("BRICK_Num", "");
            }
            // Only inserted bricks with positive height are counted and listed.
            // OutsideFlagsType1/2 grow in step with BrickListType1/2, so index i of a flag list
            // describes brick i. Bricks with a nonzero secondOffset are also added to
            // SecondBrickListType1/2.
            if (inserted && Compare.GT(height, 0))
            {
                if (isUpper)
                {
                    if (isOutside)
                    {
                        this.upperOutsideBricksCount++;
                    }
                    else
                    {
                        this.upperInsideBricksCount++;
                    }
                    this.BrickListType1.Add(brick);
                    this.OutsideFlagsType1.Add(isOutside);
                    if (Compare.NZ(secondOffset))
                    {
                        this.SecondBrickListType1.Add(brick);
                    }
                }
                else
                {
                    if (isOutside)
                    {
                        this.bottomOutsideBricksCount++;
                    }
                    else
                    {
                        this.bottomInsideBricksCount++;
                    }
                    this.BrickListType2.Add(brick);
                    this.OutsideFlagsType2.Add(isOutside);
                    if (Compare.NZ(secondOffset))
                    {
                        this.SecondBrickListType2.Add(brick);
                    }
                }
            }
            // With autoMarking every brick is registered under keyPoint; otherwise only bricks
            // that reach past the wall at a corner are.
            if (this.autoMarking)
            {
                this.AddBeamToPoint(keyPoint, brick);
            }
            else
            {
                // Four lines cross the wall in Y, running 1 unit beyond each wall face, through
                // the brick box's edges at its minimum and maximum X and Z.
                Solid brickSolid = brick.GetSolid();
                Point rightTopStart = new Point(brickSolid.MaximumPoint.X, wallSolid.MinimumPoint.Y - 1, brickSolid.MaximumPoint.Z);
                Point rightTopEnd = new Point(brickSolid.MaximumPoint.X, wallSolid.MaximumPoint.Y + 1, brickSolid.MaximumPoint.Z);
                Point rightBottomStart = new Point(brickSolid.MaximumPoint.X, wallSolid.MinimumPoint.Y - 1, brickSolid.MinimumPoint.Z);
                Point rightBottomEnd = new Point(brickSolid.MaximumPoint.X, wallSolid.MaximumPoint.Y + 1, brickSolid.MinimumPoint.Z);
                Point leftTopStart = new Point(brickSolid.MinimumPoint.X, wallSolid.MinimumPoint.Y - 1, brickSolid.MaximumPoint.Z);
                Point leftTopEnd = new Point(brickSolid.MinimumPoint.X, wallSolid.MaximumPoint.Y + 1, brickSolid.MaximumPoint.Z);
                Point leftBottomStart = new Point(brickSolid.MinimumPoint.X, wallSolid.MinimumPoint.Y - 1, brickSolid.MinimumPoint.Z);
                Point leftBottomEnd = new Point(brickSolid.MinimumPoint.X, wallSolid.MaximumPoint.Y + 1, brickSolid.MinimumPoint.Z);
                pelnovel.Intersect.LineSolidIntersect intersector = new pelnovel.Intersect.LineSolidIntersect(this.model);
                int rightTopHits = intersector.LineIntersect(wall, rightTopStart, rightTopEnd).Count;
                int rightBottomHits = intersector.LineIntersect(wall, rightBottomStart, rightBottomEnd).Count;
                int leftTopHits = intersector.LineIntersect(wall, leftTopStart, leftTopEnd).Count;
                int leftBottomHits = intersector.LineIntersect(wall, leftBottomStart, leftBottomEnd).Count;
                // A line with no hits means that corner of the brick lies outside the wall solid,
                // so the brick is registered under keyPoint.
                if (rightTopHits == 0 || rightBottomHits == 0 || leftTopHits == 0 || leftBottomHits == 0)
                {
                    this.AddBeamToPoint(keyPoint, brick);
                }
            }
            // Bricks lowered in the base-level branch and reported as intersecting the wall are
            // kept in this.beams.
            if (shifted)
            {
                this.beams.Add(brick);
            }
            return brick;
        }

        /// <summary>
        /// Adds beam to the list kept for point in beamsByPoint, creating the list on first use and
        /// skipping a beam that is already listed. Key matching depends on how the dictionary
        /// compares Point keys.
        /// </summary>
        private void AddBeamToPoint(Point point, Beam beam)
        {
            bool known = this.beamsByPoint.ContainsKey(point);
            if (known)
            {
                List<Beam> pointBeams;
                bool found = this.beamsByPoint.TryGetValue(point, out pointBeams);
                if (found)
                {
                    if (pointBeams == null)
                    {
                        pointBeams = new List<Beam>();
                        pointBeams.Add(beam);
                        return;
                    }
                    if (pointBeams.Contains(beam))
                    {
                        return;
                    }
                    pointBeams.Add(beam);
                    return;
                }
                return;
            }
            List<Beam> newBeams = new List<Beam>();
            newBeams.Add(beam);
            this.beamsByPoint.Add(point, newBeams);
        }

        /// <summary>
        /// Returns value when one is given, else layout.LeftLimit, which is the same bound
        /// CreateWallBrick uses as the upper X limit.
        /// </summary>
        private double ValueOrMinimum(double? value)
        {
            double fallback = this.layout.LeftLimit;
            return value.HasValue ? value.Value : fallback;
        }
        #endregion
    }
}
