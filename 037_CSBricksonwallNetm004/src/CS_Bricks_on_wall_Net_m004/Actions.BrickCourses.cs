/*
 * Lays brick courses along a wall part and fills the dips in a section outline with contour
 * plates. AddBrickCourses cuts the part's solid with two horizontal scan lines, one just above and
 * one just below baseHeight. It sends each hit point to PlaceBrickPiece or LayCourse, once for the
 * first row and once for the second. PlaceBrickPiece clamps the point to the layout limits and
 * slots, works out the brick's start, end and height, and creates a wall brick or a corner brick;
 * it may then call itself once more for a follow-on piece. CutBrickRows splits an outline into
 * sections, and CreateContourPlate turns each section into a plate recorded in contourPoints and
 * contourPlates. The methods share the settings, layout, scanMode, baseHeight, brickBeams and
 * BrickListType1 state.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Plugins;
using Tekla.Structures.Geometry3d;
using pelnovel;

namespace CS_Bricks_on_wall_Net_m004
{
    public partial class Actions : PluginBase
    {
        /// <summary>
        /// Splits an ordered outline into plates: a right part up to the solid's maximum X, a left
        /// part starting from the top point on the left face, and each dip below the top edge. The
        /// corner points it adds take the Y of points[0], so points must not be empty.
        /// </summary>
        private void CutBrickRows(ArrayList points, double rowHeight, Part part)
        {
            Solid solid = part.GetSolid();

            // A right section is built only when the outline does not already start on the solid's
            // right face.
            if (Compare.NE((points[0] as Point).X, solid.MaximumPoint.X))
            {
                ArrayList rightSection = new ArrayList();
                // Takes points from the start up to and including the first one on the right face;
                // if no point lies on that face, the whole outline is taken.
                foreach (Point point in points)
                {
                    rightSection.Add(point);
                    if (Compare.EQ(point.X, solid.MaximumPoint.X))
                        break;
                }
                // Closes the section at the solid's top right corner. After this add the count is
                // at least one, so the test below always holds.
                rightSection.Add(new Point(solid.MaximumPoint.X, (points[0] as Point).Y, solid.MaximumPoint.Z));
                if (rightSection.Count > 0)
                {
                    ApplyBrickOffsets(rightSection, part);
                    CreateContourPlate(rightSection, solid);
                }
            }

            // Top-left corner at the outline's Y; Contains below finds it through Point equality.
            Point leftTop = new Point(solid.MinimumPoint.X, (points[0] as Point).Y, solid.MaximumPoint.Z);

            int startIndex = -1;

            // When the outline already holds this corner, no left section is made and startIndex
            // stays -1, so the backward walk below runs all the way down to index 1.
            if (!points.Contains(leftTop))
            {
                ArrayList leftSection = new ArrayList();
                // A result of -1 is raised to 0 by Math.Max, so in that case the left section
                // starts at the first point.
                startIndex = FindMinPointIndex(points, solid);
                for (int i = Math.Max(startIndex, 0); i < points.Count; i++)
                {
                    Point current = points[i] as Point;
                    leftSection.Add(current);
                    // The first point at the solid's top level ends the left section and is
                    // included in it.
                    if (Compare.EQ(current.Z, solid.MaximumPoint.Z))
                    {
                        break;
                    }
                }

                leftSection.Add(new Point(solid.MinimumPoint.X, (points[0] as Point).Y, solid.MaximumPoint.Z));
                if (leftSection.Count > 0)
                {
                    ApplyBrickOffsets(leftSection, part);
                    CreateContourPlate(leftSection, solid);
                }
            }

            // Walks backward from the last point. Each run of points below the top, bounded by top
            // points, becomes one plate. Forward order T1, T2, L1, L2, T3, T4 gives: T4 is
            // ignored, T3 opens, L2 and L1 are prepended, and T2 closes the run, giving the plate
            // T2, L1, L2, T3.
            bool inSection = false;
            ArrayList section = new ArrayList();
            int index = points.Count - 1;
            while (index > 0)
            {
                // Stops where the left section began, so its points are not used twice. Index 0 is
                // never visited because the loop ends at index 1.
                if (index == startIndex)
                    return;

                // A top point whose predecessor lies below the top opens a section.
                if (Compare.EQ((points[index] as Point).Z, solid.MaximumPoint.Z) && Compare.NE((points[index - 1] as Point).Z, solid.MaximumPoint.Z))
                {
                    inSection = true;
                    section.Insert(0, points[index]);
                }
                else if (Compare.NE((points[index] as Point).Z, solid.MaximumPoint.Z))
                {
                    section.Insert(0, points[index]);
                }
                else if (Compare.EQ((points[index] as Point).Z, solid.MaximumPoint.Z))
                {
                    // A top point whose predecessor is also at the top closes an open section;
                    // with no open section it is skipped.
                    if (inSection)
                    {
                        section.Insert(0, points[index]);
                        inSection = false;
                        CreateContourPlate(section, solid);
                        // Clearing is safe for the recorded plate, because CreateContourPlate
                        // stores its own usedPoints list, not this one.
                        section.Clear();
                    }
                }
                index--;
            }
        }

        /// <summary>
        /// Returns the index of the point with the smallest X, at or left of the solid's minimum X,
        /// taking the highest Z on ties. It returns -1 when IndexOf finds no equal point in the
        /// list.
        /// </summary>
        private int FindMinPointIndex(ArrayList points, Solid solid)
        {
            Point minPoint = solid.MinimumPoint;
            // Y is set to the outline's so that, if no point gets copied, the solid's bottom-left
            // corner at that Y can still match an outline point.
            minPoint.Y = (points[0] as Point).Y;
            int index = -1;

            foreach (Point point in points)
            {
                // A smaller X always wins; an equal X wins only with a higher Z.
                if (Compare.LT(point.X, minPoint.X))
                {
                    CopyPoint(point, ref minPoint);
                }
                else if (Compare.EQ(point.X, minPoint.X) && Compare.GT(point.Z, minPoint.Z))
                {
                    CopyPoint(point, ref minPoint);
                }
            }
            index = points.IndexOf(minPoint);

            return index;
        }

        /// <summary>
        /// Starts from the solid's maximum point and takes any point with a smaller X, or with the
        /// same X and a lower Z. The result is the index of the leftmost point, lowest on ties. If
        /// no point is taken, IndexOf looks for the maximum point itself, whose Y is not set to the
        /// outline's; failing that it returns -1.
        /// </summary>
        internal int FindMaxPointIndex(ArrayList points, Solid solid)
        {
            Point maxPoint = solid.MaximumPoint;
            int index = -1;

            foreach (Point point in points)
            {
                if (Compare.LT(point.X, maxPoint.X))
                {
                    CopyPoint(point, ref maxPoint);
                }
                else if (Compare.EQ(point.X, maxPoint.X) && Compare.LT(point.Z, maxPoint.Z))
                {
                    CopyPoint(point, ref maxPoint);
                }
            }
            index = points.IndexOf(maxPoint);

            return index;
        }

        /// <summary>
        /// Builds one contour plate from the given outline and keeps the aligned points in
        /// contourPoints. Only plates that insert are added to contourPoints and contourPlates; the
        /// return value tells whether the insert worked.
        /// </summary>
        private bool CreateContourPlate(ArrayList points, Solid solid)
        {
            // Holds the same Point objects as points after MovePointToLimits; this list is what
            // contourPoints records.
            ArrayList usedPoints = new ArrayList();
            // Thickness is the larger of the two brick widths plus 2. For example, BottomWidth 100
            // and UpperWidth 120 give 122.
            double thickness = settings.BottomWidth + 2.0;
            // The contour lies 1 unit inside the scanned face: the maximum-Y face unless scanMode
            // is 1, in which case it is the minimum-Y face.
            double y = solid.MaximumPoint.Y - 1.0;

            if (scanMode == 1)
            {
                y = solid.MinimumPoint.Y + 1.0;
            }

            if (Compare.GT(settings.UpperWidth, settings.BottomWidth))
            {
                thickness = settings.UpperWidth + 2.0;
            }

            ContourPlate plate = new ContourPlate();

            foreach (Point point in points)
            {
                // Point is a reference type, so any change MovePointToLimits makes here also shows
                // in the caller's list.
                MovePointToLimits(point, solid, true);
                usedPoints.Add(point);
                Point source = point;
                // Only X and Z of each point are used; Y is replaced by the face-offset value.
                Point contourPoint = new Point(source.X, y, source.Z);
                plate.AddContourPoint(new ContourPoint(contourPoint, null));
            }

            plate.Class = StringLookup.LookupString(21009);
            plate.Material.MaterialString = StringLookup.LookupString(21743);
            // The profile text is the thickness number, then a lookup-based substitution is
            // applied to it.
            plate.Profile.ProfileString = thickness.ToString();
            plate.Profile.ProfileString = plate.Profile.ProfileString.Replace(StringLookup.LookupString(21752), StringLookup.LookupString(22371));
            plate.Position.Depth = Position.DepthEnum.FRONT;
            if (scanMode == 1)
            {
                plate.Position.Depth = Position.DepthEnum.BEHIND;
            }
            bool inserted = false;
            inserted = plate.Insert();
            // The solid is read back after insert to see which side of the wall the plate ended
            // on.
            Solid plateSolid = plate.GetSolid();

            if (scanMode == 0)
            {
                // In scanMode 0, a plate whose maximum Y does not go past the wall's maximum Y is
                // flipped to BEHIND. In other modes the test is mirrored on the minimum-Y face and
                // the plate is flipped to FRONT.
                if (Compare.LE(plateSolid.MaximumPoint.Y, solid.MaximumPoint.Y))
                {
                    plate.Position.Depth = Position.DepthEnum.BEHIND;
                    plate.Modify();
                }
            }
            else if (Compare.GE(plateSolid.MinimumPoint.Y, solid.MinimumPoint.Y))
            {
                plate.Position.Depth = Position.DepthEnum.FRONT;
                plate.Modify();
            }

            // The used points are recorded only when the insert works, so contourPoints and
            // contourPlates stay aligned.
            if (inserted)
            {
                contourPoints.Add(usedPoints);
                contourPlates.Add(plate);
            }
            return inserted;
        }

        /// <summary>
        /// Returns true only when both top corners, at the outline's Y, are in the outline and the
        /// line between them meets the solid at most twice.
        /// </summary>
        internal bool IsSectionFree(ArrayList points, Solid solid)
        {
            Point rightTop = new Point(solid.MaximumPoint.X, (points[0] as Point).Y, solid.MaximumPoint.Z);
            Point leftTop = new Point(solid.MinimumPoint.X, (points[0] as Point).Y, solid.MaximumPoint.Z);

            if (!points.Contains(rightTop) || !points.Contains(leftTop))
            {
                return false;
            }

            ArrayList intersections = solid.Intersect(leftTop, rightTop);

            // More than two hits along the top edge count as an interrupted top, so the section is
            // not free.
            if (intersections.Count > 2)
            {
                return false;
            }

            return true;
        }

        private void AddBrickCourses(Part part, Dictionary<int, ArrayList>[] openings)
        {
            Solid solid = part.GetSolid();
            // Courses start at baseHeight.
            double z = baseHeight;
            // Picks the scan plane's Y by scanMode. With maxY 300, minY 0 and ScanPosition 20,
            // mode 0 gives 280, mode 1 gives 20 and mode 2 gives 170.
            double y = solid.MaximumPoint.Y - settings.ScanPosition;
            bool hasUpperCourse = false;
            bool hasLowerCourse = false;

            // Brick types 1 to 3 enable a course; any other value leaves that course out.
            if (settings.BrickType1 > 0 && settings.BrickType1 < 4)
            {
                hasUpperCourse = true;
            }
            if (settings.BrickType2 > 0 && settings.BrickType2 < 4)
            {
                hasLowerCourse = true;
            }
            if (scanMode == 1)
            {
                y = solid.MinimumPoint.Y + settings.ScanPosition;
            }
            else if (scanMode == 2)
            {
                y = (solid.MaximumPoint.Y - solid.MinimumPoint.Y) / 2.0 + solid.MinimumPoint.Y + settings.ScanPosition;
            }

            // The lines reach 10 past each end of the solid so hits on the end faces are caught.
            // They lie 1 above and 1 below baseHeight so each samples the outline just on its own
            // side.
            Point upperStart = new Point(solid.MinimumPoint.X - 10.0, y, z + 1.0);
            Point upperEnd = new Point(solid.MaximumPoint.X + 10.0, y, z + 1.0);
            ArrayList upperPoints = solid.Intersect(upperStart, upperEnd);

            Point lowerStart = new Point(solid.MinimumPoint.X - 10.0, y, z - 1.0);
            Point lowerEnd = new Point(solid.MaximumPoint.X + 10.0, y, z - 1.0);
            ArrayList lowerPoints = solid.Intersect(lowerStart, lowerEnd);

            // Returns if either line has no hits, even when only one course is enabled.
            if (upperPoints == null || lowerPoints == null)
                return;

            if (upperPoints.Count <= 0 || lowerPoints.Count <= 0)
                return;

            if (hasUpperCourse)
            {
                for (int i = 0; i < upperPoints.Count; i++)
                {
                    Point point = upperPoints[i] as Point;
                    // Moves the hit back to baseHeight. Point is a reference type (the as cast
                    // needs one), so this change and any change PlaceBrickPiece makes stay in
                    // upperPoints and carry into the second call.
                    point.Z--;
                    // Even-indexed hits go to PlaceBrickPiece and odd-indexed ones to LayCourse,
                    // each first with firstRow true and then false.
                    if (i % 2 == 0)
                    {
                        PlaceBrickPiece(point, part, true, true, openings, upperPoints, 0.0);
                        PlaceBrickPiece(point, part, false, true, openings, upperPoints, 0.0);
                    }
                    else
                    {
                        LayCourse(point, part, true, true, openings, upperPoints, 0.0);
                        LayCourse(point, part, false, true, openings, upperPoints, 0.0);
                    }
                }
            }

            if (!hasLowerCourse)
            {
                return;
            }

            for (int i = 0; i < lowerPoints.Count; i++)
            {
                Point point = lowerPoints[i] as Point;
                // Moves the hit back up to baseHeight; as with the upper course, changes persist
                // in lowerPoints.
                point.Z++;

                if (i % 2 == 0)
                {
                    PlaceBrickPiece(point, part, true, false, openings, lowerPoints, 0.0);
                    PlaceBrickPiece(point, part, false, false, openings, lowerPoints, 0.0);
                }
                else
                {
                    LayCourse(point, part, true, false, openings, lowerPoints, 0.0);
                    LayCourse(point, part, false, false, openings, lowerPoints, 0.0);
                }
            }
        }

        /// <summary>
        /// Places one brick at a course hit point and changes point in place. A call with zero
        /// offset may add one follow-on piece by calling itself with the gap as offset.
        /// </summary>
        private void PlaceBrickPiece(Point point, Part part, bool firstRow, bool isUpper, Dictionary<int, ArrayList>[] openings, ArrayList coursePoints, double offset = 0.0)
        {
            Solid solid = part.GetSolid();
            // The X before any clamp, used for corner detection and restored after a corner brick.
            double originalX = point.X;
            bool isCorner = false;
            bool cornerFlag, hasLimits;
            // hasLimits chooses between clamping to the layout limits and clamping to the solid's
            // faces.
            GetCornerFlags(isUpper, out cornerFlag, out hasLimits);
            double edgeX = layout.RightLimit;
            double brickLength = settings.UpperLength;
            double mortarWidth = settings.MortarWidth1;

            if (!isUpper)
            {
                mortarWidth = settings.MortarWidth2;
                brickLength = settings.BottomLength;
            }

            if (Compare.NZ(offset))
            {
                // A follow-on piece starts one mortar joint past the previous piece. For example,
                // startCopy.X 1000 and end 1220 give an offset of 220; with mortar 10, X becomes
                // 1230.
                point.X += offset + mortarWidth;
            }

            bool isFullBrick = true;

            // Any clamp marks the brick as not full; CreateWallBrick receives this flag.
            if (Compare.GT(point.Z, layout.TopLimit))
            {
                point.Z = layout.TopLimit;
                isFullBrick = false;
            }
            else if (Compare.LT(point.Z, layout.BottomLimit))
            {
                point.Z = layout.BottomLimit;
                isFullBrick = false;
            }

            // With limits, LeftLimit is the X ceiling and RightLimit the floor. Without limits,
            // the same tests move the point onto the solid's maximum or minimum X face.
            if (Compare.GT(point.X, layout.LeftLimit) && hasLimits)
            {
                point.X = layout.LeftLimit;
                isFullBrick = false;
            }
            else if (Compare.LT(point.X, layout.RightLimit) && hasLimits)
            {
                point.X = layout.RightLimit;
                isFullBrick = false;
            }
            else if (Compare.GT(point.X, layout.LeftLimit) && !hasLimits)
            {
                point.X = solid.MaximumPoint.X;
                isFullBrick = false;
            }
            else if (Compare.LT(point.X, layout.RightLimit) && !hasLimits)
            {
                point.X = solid.MinimumPoint.X;
                isFullBrick = false;
            }

            // A point lying exactly on a face of the solid snaps to the layout limit. The no-limit
            // branches leave X as it is.
            if (Compare.EQ(point.Z, solid.MaximumPoint.Z))
            {
                point.Z = layout.TopLimit;
            }
            if (Compare.EQ(point.X, solid.MaximumPoint.X) && hasLimits)
            {
                point.X = layout.LeftLimit;
            }
            else if (Compare.EQ(point.X, solid.MaximumPoint.X) && !hasLimits)
            {
                point.X = solid.MaximumPoint.X;
            }
            if (Compare.EQ(point.Z, solid.MinimumPoint.Z))
            {
                point.Z = layout.BottomLimit;
            }
            if (Compare.EQ(point.X, solid.MinimumPoint.X) && hasLimits)
            {
                point.X = layout.RightLimit;
            }
            else if (Compare.EQ(point.X, solid.MinimumPoint.X) && !hasLimits)
            {
                point.X = solid.MinimumPoint.X;
            }

            // A point on a left lower slot's start X, with Z between that slot's start Z and an
            // upper slot's start Z, jumps to the lower slot's end X. This runs only when both slot
            // lists exist.
            if (layout.LeftLowerSlots != null && layout.LeftUpperSlots != null)
            {
                foreach (DoorOpeningLayout.OpeningBound lowerSlot in layout.LeftLowerSlots)
                {
                    if (lowerSlot.StartPoint != null && lowerSlot.EndPoint != null)
                    {
                        foreach (DoorOpeningLayout.OpeningBound upperSlot in layout.LeftUpperSlots)
                        {
                            if (upperSlot.StartPoint != null && upperSlot.EndPoint != null && Compare.EQ(point.X, lowerSlot.StartPoint.X) && Compare.GE(point.Z, lowerSlot.StartPoint.Z) && Compare.LE(point.Z, upperSlot.StartPoint.Z))
                            {
                                double slotEndX = lowerSlot.EndPoint.X;
                                point.X = slotEndX;
                                isFullBrick = false;
                            }
                        }
                    }
                }
            }

            // A point on the right slot's start X jumps to its end X; isFullBrick is not changed
            // here.
            if (layout.RightSlot.StartPoint != null && layout.RightSlot.EndPoint != null)
            {
                if (Compare.EQ(point.X, layout.RightSlot.StartPoint.X))
                {
                    point.X = layout.RightSlot.EndPoint.X;
                }
            }

            // startCopy keeps the adjusted position as the base for the follow-on piece.
            // referencePoint is passed to FindEdgeX and used for the corner length.
            Point startCopy = new Point();
            CopyPoint(point, ref startCopy);
            Point referencePoint = new Point(point);

            // With the corner option on, edgeX becomes the solid's minimum X minus the corner
            // width. A point on the minimum X, now or before the clamps, then starts a corner
            // brick at edgeX when offset is zero. With an offset, the piece restarts from the
            // minimum X plus offset and one joint, so clamps cannot shift it.
            if (isUpper)
            {
                if (settings.RiTopCoComBox == 1)
                {
                    edgeX = solid.MinimumPoint.X;
                    edgeX -= settings.CoTopRWidth;
                    if (Compare.EQ(point.X, solid.MinimumPoint.X) || Compare.EQ(originalX, solid.MinimumPoint.X))
                    {
                        if (Compare.ZR(offset))
                        {
                            point.X = edgeX;
                            isCorner = true;
                        }
                        else
                        {
                            point.X = solid.MinimumPoint.X + offset + mortarWidth;
                        }
                    }
                }
            }
            else if (settings.RiBotCoComBox == 1)
            {
                edgeX = solid.MinimumPoint.X;
                edgeX -= settings.CoBotRWidth;
                if (Compare.EQ(point.X, solid.MinimumPoint.X) || Compare.EQ(originalX, solid.MinimumPoint.X))
                {
                    if (Compare.ZR(offset))
                    {
                        point.X = edgeX;
                        isCorner = true;
                    }
                    else
                    {
                        point.X = solid.MinimumPoint.X + offset + mortarWidth;
                    }
                }
            }

            if (isUpper)
            {
                // The course Z before the mortar bed, used for the base-course check below.
                double courseZ = point.Z;
                int brickType = settings.BrickType1;
                bool upper = true;
                double brickHeight = settings.UpperHeight;
                double mortarHeight = settings.MortarHeight1;
                point.Z += mortarHeight;
                Point basePoint = new Point(point.X, solid.MaximumPoint.Y, point.Z);
                Point startPoint = new Point(point.X, solid.MaximumPoint.Y, point.Z);
                Point endPoint = null;
                CutPlane cutPlane = null;

                // The brick sits on the maximum-Y face in scanMode 0 and on the minimum-Y face
                // otherwise.
                if (scanMode != 0)
                {
                    basePoint.Y = solid.MinimumPoint.Y;
                    startPoint.Y = basePoint.Y;
                }
                // BrickCorner 1 always shifts the start by OffsetWallRight, and 2 shifts it only
                // when OffsetWallRight is not negative. Any other value shifts it and builds a
                // vertical cut plane through basePoint, with its X axis along the shift and its Y
                // axis pointing down.
                if (settings.BrickCorner == 1)
                {
                    startPoint.X -= settings.OffsetWallRight;
                }
                else if (settings.BrickCorner == 2)
                {
                    if (Compare.GE(settings.OffsetWallRight, 0.0))
                    {
                        startPoint.X -= settings.OffsetWallRight;
                    }
                }
                else
                {
                    startPoint.X -= settings.OffsetWallRight;
                    cutPlane = new CutPlane();
                    cutPlane.Plane = new Plane();
                    cutPlane.Plane.Origin = new Point(basePoint);
                    cutPlane.Plane.AxisX = new Vector(startPoint.X - basePoint.X, startPoint.Y - basePoint.Y, 0.0);
                    cutPlane.Plane.AxisY = new Vector(0.0, 0.0, -1000.0);
                }

                endPoint = new Point(startPoint.X + brickLength, startPoint.Y, startPoint.Z);
                double height = brickHeight;
                if (scanMode != 0)
                {
                    endPoint.Y = basePoint.Y;
                }

                if (brickType == 1)
                {
                    // The second row sits one brick height higher.
                    if (!firstRow)
                    {
                        point.Z += brickHeight;
                        startPoint.Z += brickHeight;
                        endPoint.Z += brickHeight;
                    }
                    // The length left in the bond comes from GetModuloOffset. A head joint found
                    // at the brick's top level overrides it: with length 240, mortar 10 and joint
                    // offset 30, the start moves 30 and the end becomes start + 230 - 10, so the
                    // brick is 220 long.
                    double remainingLength = GetModuloOffset(point.X, part, upper);
                    Point jointPoint = new Point(point.X, point.Y, endPoint.Z);
                    double jointOffset;
                    if (HasHeadJoint(jointPoint, part, upper, out jointOffset))
                    {
                        remainingLength = brickLength + 2.0 * mortarWidth - jointOffset;
                        startPoint.X += jointOffset;
                    }
                    // Follow-on pieces are always full brick length.
                    if (Compare.NZ(offset))
                    {
                        endPoint.X = startPoint.X + brickLength;
                    }
                    else
                    {
                        endPoint.X = startPoint.X + remainingLength - mortarWidth;
                    }
                    // Above BottomLimit, the upper course's height comes from GetVerticalOffset;
                    // the lower course uses the brick height minus that value.
                    if (Compare.GT(point.Z, layout.BottomLimit))
                    {
                        double verticalOffset = GetVerticalOffset(point.Z, part, upper);
                        height = verticalOffset;
                    }
                }
                else if (brickType == 2 || brickType == 3)
                {
                    if (!firstRow)
                    {
                        point.Z += brickHeight;
                        startPoint.Z += brickHeight;
                        endPoint.Z += brickHeight;
                    }
                    if (Compare.GT(point.Z, layout.BottomLimit))
                    {
                        double verticalOffset = GetVerticalOffset(point.Z, part, upper);
                        height = verticalOffset;
                    }
                    // At the corner edge, the piece length is brickLength minus GetBrickStartX. A
                    // head joint gives brickLength + mortar - jointOffset and shifts the start;
                    // with 240, 10 and 30 that is a 220 piece starting 30 later.
                    if (Compare.EQ(point.X, edgeX) && !isCorner)
                    {
                        double pieceLength = GetBrickStartX(point, part, upper);
                        pieceLength = brickLength - pieceLength;
                        Point jointPoint = new Point(point.X, point.Y, endPoint.Z);
                        double jointOffset;
                        if (HasHeadJoint(jointPoint, part, upper, out jointOffset))
                        {
                            pieceLength = brickLength + mortarWidth - jointOffset;
                            startPoint.X += jointOffset;
                        }
                        endPoint.X = startPoint.X + pieceLength;
                    }
                    else if (!isCorner && Compare.ZR(offset))
                    {
                        Point jointPoint = new Point(point.X, point.Y, endPoint.Z);
                        double pieceLength = GetBrickStartX(point, part, upper);
                        pieceLength = brickLength - pieceLength;
                        double jointOffset;
                        if (HasHeadJoint(jointPoint, part, upper, out jointOffset))
                        {
                            pieceLength = brickLength;
                            startPoint.X += mortarWidth - jointOffset;
                        }
                        endPoint.X = startPoint.X + pieceLength;
                    }
                }

                // On the base course, the end is trimmed to the next hit's X so the brick does not
                // run past it; an index of -1 or the last hit skips the trim. Nothing is placed if
                // BrickListType1 already holds a brick whose start or end X matches and sits
                // exactly UpperHeight higher.
                if (Compare.EQ(courseZ, baseHeight))
                {
                    int pointIndex = coursePoints.IndexOf(point);
                    if (pointIndex >= 0 && coursePoints.Count > pointIndex + 1 && Compare.GT(endPoint.X, (coursePoints[pointIndex + 1] as Point).X))
                    {
                        endPoint.X = (coursePoints[pointIndex + 1] as Point).X;
                    }
                    foreach (Beam brick in BrickListType1)
                    {
                        if ((Compare.EQ(brick.StartPoint.X, startPoint.X) && Compare.EQ(brick.StartPoint.Z, startPoint.Z + settings.UpperHeight)) || (Compare.EQ(brick.EndPoint.X, endPoint.X) && Compare.EQ(brick.EndPoint.Z, endPoint.Z + settings.UpperHeight)))
                        {
                            return;
                        }
                    }
                }

                // The height is cut to the first solid hit on a vertical line up from the start.
                // The second row resets it to the full brick height, so this cut applies only to
                // the first row.
                ArrayList hits = solid.Intersect(startPoint, new Point(startPoint.X, startPoint.Y, startPoint.Z + height));
                if (hits != null && hits.Count > 0)
                {
                    Point hit = hits[0] as Point;
                    height = Math.Abs(hit.Z - startPoint.Z);
                }
                if (!firstRow)
                {
                    height = brickHeight;
                }

                if (!isCorner)
                {
                    // FindEdgeX may move start and end; AddBrick then stores the wall brick in
                    // brickBeams at FRONT depth.
                    FindEdgeX(upper, ref startPoint, ref endPoint, referencePoint, height, BrickAlignment.Upper, mortarWidth);
                    AddBrick(ref brickBeams, CreateWallBrick(startPoint, endPoint, point, cutPlane, Position.DepthEnum.FRONT, upper, height, part, true, isFullBrick, offset, null));
                }
                else
                {
                    // startCopy goes back to the X before the corner so the follow-on measures
                    // from there. If the end falls before the start, its length comes from the
                    // corner settings, a different one for each row.
                    startCopy.X = originalX;
                    if (Compare.LT(endPoint.X, startPoint.X))
                    {
                        if (firstRow)
                        {
                            endPoint.X = startPoint.X + settings.CoTopRSeMaPartLen;
                        }
                        else
                        {
                            endPoint.X = startPoint.X + settings.CoTopRFiMainLen;
                        }
                    }
                    // Copies taken before FindEdgeX; CreateCornerBrick gets these plus the lengths
                    // measured after it.
                    Point cornerStart = new Point(startPoint);
                    Point cornerEnd = new Point(endPoint);
                    FindEdgeX(upper, ref startPoint, ref endPoint, referencePoint, height, BrickAlignment.Upper, mortarWidth);
                    CreateCornerBrick(Math.Abs(endPoint.X - startPoint.X), Math.Abs(referencePoint.X - startPoint.X), cornerStart, cornerEnd, startCopy, cutPlane, Position.DepthEnum.FRONT, upper, height, part, true, StringLookup.LookupString(21751), cornerStart.Z, new double?(edgeX));
                    point.X = originalX;
                    // A 0.1 nudge keeps the follow-on piece going when the corner ends exactly at
                    // startCopy.
                    if (Compare.EQ(startCopy.X, endPoint.X))
                    {
                        endPoint.X += 0.1;
                    }
                }

                // Only a zero-offset call whose piece ended away from startCopy adds a follow-on.
                // The follow-on carries the gap as its offset, so when Compare.ZR sees that offset
                // as nonzero it returns here instead of recursing again.
                if (!Compare.ZR(offset) || !Compare.NE(startCopy.X, endPoint.X))
                    return;

                Point nextPoint = new Point();
                CopyPoint(startCopy, ref nextPoint);
                PlaceBrickPiece(nextPoint, part, firstRow, isUpper, openings, coursePoints, endPoint.X - startCopy.X);
                return;
            }
            else
            {
                bool upper = false;
                int brickType = settings.BrickType2;
                double brickHeight = settings.BottomHeight;
                double mortarHeight = settings.MortarHeight2;
                Point basePoint = new Point(point.X, solid.MaximumPoint.Y, point.Z);
                Point startPoint = new Point(point.X, solid.MaximumPoint.Y, point.Z);
                Point endPoint = null;
                CutPlane cutPlane = null;

                if (scanMode != 0)
                {
                    basePoint.Y = solid.MinimumPoint.Y;
                    startPoint.Y = basePoint.Y;
                }
                if (settings.BrickCorner == 1)
                {
                    startPoint.X -= settings.OffsetWallRight;
                }
                else if (settings.BrickCorner == 2)
                {
                    if (Compare.GE(settings.OffsetWallRight, 0.0))
                    {
                        startPoint.X -= settings.OffsetWallRight;
                    }
                }
                else
                {
                    startPoint.X -= settings.OffsetWallRight;
                    cutPlane = new CutPlane();
                    cutPlane.Plane = new Plane();
                    cutPlane.Plane.Origin = new Point(basePoint);
                    cutPlane.Plane.AxisX = new Vector(startPoint.X - basePoint.X, startPoint.Y - basePoint.Y, 0.0);
                    cutPlane.Plane.AxisY = new Vector(0.0, 0.0, -1000.0);
                }

                endPoint = new Point(startPoint.X + brickLength, startPoint.Y, startPoint.Z);
                double height = brickHeight;
                if (scanMode != 0)
                {
                    endPoint.Y = basePoint.Y;
                }

                // The lower course gets no mortar raise first; AdjustLowerZ sets the Z values for
                // point, start and end.
                AdjustLowerZ(ref point, ref startPoint, ref endPoint, brickHeight, mortarHeight);

                if (brickType == 1)
                {
                    if (!firstRow)
                    {
                        // The second row drops by one brick plus one mortar bed.
                        point.Z -= brickHeight + mortarHeight;
                        startPoint.Z -= brickHeight + mortarHeight;
                        endPoint.Z -= brickHeight + mortarHeight;
                    }
                    double remainingLength = GetModuloOffset(point.X, part, upper);
                    Point jointPoint = new Point(point.X, point.Y, endPoint.Z);
                    double jointOffset;
                    if (HasHeadJoint(jointPoint, part, upper, out jointOffset))
                    {
                        remainingLength = brickLength + 2.0 * mortarWidth - jointOffset;
                        startPoint.X += jointOffset;
                    }
                    if (Compare.NZ(offset))
                    {
                        endPoint.X = startPoint.X + brickLength;
                    }
                    else if (Compare.ZR(remainingLength))
                    {
                        endPoint.X = startPoint.X + brickLength;
                    }
                    else
                    {
                        endPoint.X = startPoint.X + remainingLength - mortarWidth;
                    }
                    if (Compare.GT(point.Z, layout.BottomLimit))
                    {
                        double verticalOffset = GetVerticalOffset(point.Z, part, upper);
                        // For example, brick height 65 and vertical offset 20 give a height of 45.
                        height = brickHeight - verticalOffset;
                    }
                }
                else if (brickType == 2)
                {
                    if (!firstRow)
                    {
                        point.Z -= brickHeight + mortarHeight;
                        startPoint.Z -= brickHeight + mortarHeight;
                        endPoint.Z -= brickHeight + mortarHeight;
                    }
                    if (Compare.GT(point.Z, layout.BottomLimit))
                    {
                        double verticalOffset = GetVerticalOffset(point.Z, part, upper);
                        height = brickHeight - verticalOffset;
                    }
                }
                else if (brickType == 3)
                {
                    if (!firstRow)
                    {
                        point.Z -= brickHeight + mortarHeight;
                        startPoint.Z -= brickHeight + mortarHeight;
                        endPoint.Z -= brickHeight + mortarHeight;
                    }
                    if (Compare.GT(point.Z, layout.BottomLimit))
                    {
                        double verticalOffset = GetVerticalOffset(point.Z, part, upper);
                        height = brickHeight - verticalOffset;
                    }
                }

                // Follow-on pieces are always full brick length.
                if (Compare.NZ(offset))
                {
                    endPoint.X = startPoint.X + brickLength;
                }
                // The second row keeps full height and its start and end rise by the amount that
                // was trimmed. With height 65 trimmed to 45, both rise by 20.
                if (!firstRow)
                {
                    double shift = brickHeight - height;
                    height = brickHeight;
                    startPoint.Z += shift;
                    endPoint.Z += shift;
                }

                // The lower course has no base-course duplicate check and no solid-hit height cut;
                // its bricks use BEHIND depth.
                if (!isCorner)
                {
                    FindEdgeX(upper, ref startPoint, ref endPoint, referencePoint, height, BrickAlignment.Lower, mortarWidth);
                    AddBrick(ref brickBeams, CreateWallBrick(startPoint, endPoint, point, cutPlane, Position.DepthEnum.BEHIND, upper, height, part, true, isFullBrick, offset, null));
                }
                else
                {
                    startCopy.X = originalX;
                    Point cornerStart = new Point(startPoint);
                    Point cornerEnd = new Point(endPoint);
                    FindEdgeX(upper, ref startPoint, ref endPoint, referencePoint, height, BrickAlignment.Lower, mortarWidth);
                    // The corner brick's Z is passed one bottom brick height below cornerStart.
                    CreateCornerBrick(Math.Abs(endPoint.X - startPoint.X), Math.Abs(referencePoint.X - startPoint.X), cornerStart, cornerEnd, startCopy, cutPlane, Position.DepthEnum.BEHIND, upper, height, part, true, StringLookup.LookupString(21751), cornerStart.Z - settings.BottomHeight, new double?(edgeX));
                    point.X = originalX;
                    if (Compare.EQ(startCopy.X, endPoint.X))
                    {
                        endPoint.X += 0.1;
                    }
                }

                // Same follow-on rule as in the upper course.
                if (!Compare.ZR(offset) || !Compare.NE(startCopy.X, endPoint.X))
                    return;

                Point nextPoint = new Point();
                CopyPoint(startCopy, ref nextPoint);
                PlaceBrickPiece(nextPoint, part, firstRow, isUpper, openings, coursePoints, endPoint.X - startCopy.X);
            }
        }
    }
}
