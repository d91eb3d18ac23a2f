/*
 * Places bricks on the face of a wall part, one drop point at a time, and supplies the geometry
 * tests that this placement uses. CreateBricks clamps each point to the layout limits and slots,
 * picks the upper or bottom course settings, and builds a brick segment on the part's face. It
 * aligns the segment to the course grid through GetVerticalOffset, HasMortar and Insert, then
 * hands it to FindSegmentIntersection and CreateWallBrick, and may call itself again for a single
 * point with a horizontal adjustment. Every step reads shared state: settings, layout, baseHeight,
 * scanMode, IsFlipped and allContours. Course and head-joint positions are found by taking a
 * modulo of the course pitch (brick size plus mortar). Contour membership is tested with ray
 * casting in the wall's XZ plane.
 */
using System;
using System.Collections;
using System.Resources;
using System.Windows.Forms;
using System.Xml.Serialization;

using Tekla.Structures;
using Tekla.Structures.Catalogs;
using Tekla.Structures.Dialog;
using Tekla.Structures.Dialog.UIControls;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Plugins;
using pelnovel;
using Distance = Tekla.Structures.Geometry3d.Distance;

namespace CS_Bricks_on_wall_Net_m004
{
    public partial class Actions : PluginBase
    {
        /// <summary>
        /// Works through each drop point, mutating it in place, and creates at most one brick per
        /// point directly. With UseMortarRow and a zero adjustment it may recurse once on a copy of
        /// the point; the recursive call passes a nonzero adjustment, so it cannot recurse again
        /// through those branches.
        /// </summary>
        private void CreateBricks(ArrayList AlPoints, Part pa, bool UpperOrBottom, bool UseMortarRow, double AdjustPatternSelect2 = 0)
        {
            Solid PaSolid = pa.GetSolid();  // part solid
            // Points below baseHeight belong to the bottom course set (BrickType2, BottomLength,
            // MortarWidth2 and so on); points at or above it use the upper set.
            double PaHeight = baseHeight;
            foreach (Point point in AlPoints)
            {
                // TargetPoint is the list element itself, not a copy, so the shifts and clamps
                // below also change the caller's point.
                Point TargetPoint = point;   // targeted drop point
                double ExtraWidth = settings.MortarWidth1;  //extra width on joint
                double LengthPosition = settings.UpperLength;
                bool IsUpper = true;
                // setting mortar width and elementType values
                if (Compare.LT(TargetPoint.Z, PaHeight)) // bottom layer
                {
                    IsUpper = false;
                    ExtraWidth = settings.MortarWidth2;
                    LengthPosition = settings.BottomLength;
                }

                // A nonzero adjustment shifts the point right by the adjustment plus the joint
                // width; for example, an adjustment of 40 with a joint of 10 moves X by 50.
                if (Compare.NZ(AdjustPatternSelect2))
                {
                    if (Compare.ZR(AdjustPatternSelect2))
                        AdjustPatternSelect2 += 0.1;

                    TargetPoint.X += (AdjustPatternSelect2 + ExtraWidth);
                }

                // Z is clamped into the range from BottomLimit to TopLimit.
                if (Compare.GT(TargetPoint.Z, layout.TopLimit))   // max height of the wall
                    TargetPoint.Z = layout.TopLimit;

                if (Compare.LT(TargetPoint.Z, layout.BottomLimit)) // min height of the wall
                    TargetPoint.Z = layout.BottomLimit;

                // LeftLimit serves as the largest allowed X and RightLimit as the smallest, so X
                // ends up between RightLimit and LeftLimit.
                if (Compare.GT(TargetPoint.X, layout.LeftLimit))
                    TargetPoint.X = layout.LeftLimit;

                if (Compare.LT(TargetPoint.X, layout.RightLimit))
                    TargetPoint.X = layout.RightLimit;

                // A point lying exactly on the right slot's start X jumps to the slot's end X;
                // this only happens when both slot ends are set.
                if (layout.RightSlot.StartPoint != null)
                {
                    if (layout.RightSlot.EndPoint != null)
                    {
                        if (Compare.EQ(TargetPoint.X, layout.RightSlot.StartPoint.X))
                        {
                            TargetPoint.X = layout.RightSlot.EndPoint.X;
                        }
                    }
                }

                // Likewise, a point on the upper slot's start Z jumps to the slot's end Z.
                if (layout.UpperSlot.StartPoint != null)
                {
                    if (layout.UpperSlot.EndPoint != null)
                    {
                        if (Compare.EQ(TargetPoint.Z, layout.UpperSlot.StartPoint.Z))
                        {
                            TargetPoint.Z = layout.UpperSlot.EndPoint.Z;
                        }
                    }
                }

                // drop is a separate copy taken after clamping. Insert may raise it, and it seeds
                // the recursive calls. ShairPoint keeps the clamped position for
                // FindSegmentIntersection.
                Point drop = new Point();
                Point ShairPoint = new Point(TargetPoint);

                CopyPoint(TargetPoint, ref drop);

                int BrickType = settings.BrickType1;
                double BrickLengthType = settings.BrickPartLength1;
                double Height = settings.UpperHeight;
                double MortarHeight = settings.MortarHeight1;

                // A brick type of 0 for the point's course turns that course off, and the point is
                // skipped.
                if (Compare.LT(TargetPoint.Z, PaHeight))  // first brick layer
                {
                    if (settings.BrickType2 == 0)
                        continue;

                    IsUpper = false;
                    BrickType = settings.BrickType2;
                    BrickLengthType = settings.BrickPartLength2;
                    Height = settings.BottomHeight;
                    MortarHeight = settings.MortarHeight2;
                }
                else
                {
                    if (settings.BrickType1 == 0)
                        continue;
                }

                // Both ends start on the part's face at the solid's maximum Y; a nonzero scanMode
                // uses the minimum-Y face instead.
                Point BrickStartPoint = new Point(TargetPoint.X, PaSolid.MaximumPoint.Y, TargetPoint.Z);
                Point BrickEndPoint = new Point(TargetPoint.X, PaSolid.MaximumPoint.Y, TargetPoint.Z);

                Point startPoint = null;

                Tekla.Structures.Model.CutPlane cutPlane = null;

                if (scanMode != 0)
                {
                    BrickStartPoint.Y = PaSolid.MinimumPoint.Y;
                    BrickEndPoint.Y = BrickStartPoint.Y;
                }

                // BrickCorner 1 always pulls the end left by OffsetWallRight. Value 2 does so only
                // for a non-negative offset. Any other value also builds a cut plane for
                // CreateWallBrick.
                if (settings.BrickCorner == 1)
                {
                    BrickEndPoint.X -= settings.OffsetWallRight;
                }
                else if (settings.BrickCorner == 2)
                {
                    if (Compare.GE(settings.OffsetWallRight, 0))
                        BrickEndPoint.X -= settings.OffsetWallRight;
                }
                else
                {
                    // The plane's origin is the start point, its X axis runs horizontally from
                    // start to end, and its Y axis points straight down. An offset of 30 gives an
                    // X axis of (-30, 0, 0).
                    BrickEndPoint.X -= settings.OffsetWallRight;
                    cutPlane = new Tekla.Structures.Model.CutPlane();
                    cutPlane.Plane = new Tekla.Structures.Model.Plane();
                    cutPlane.Plane.Origin = new Point(BrickStartPoint);  // start brick point
                    cutPlane.Plane.AxisX = new Vector((BrickEndPoint.X - BrickStartPoint.X), (BrickEndPoint.Y - BrickStartPoint.Y), 0);
                    cutPlane.Plane.AxisY = new Vector(0, 0, -1000);
                }

                // The brick runs in +X from BrickEndPoint to startPoint over LengthPosition; for
                // example, an end X of 1000 and a length of 250 put startPoint at X 1250.
                startPoint = new Point((BrickEndPoint.X) + (LengthPosition), BrickEndPoint.Y, BrickEndPoint.Z);

                double BrickH = Height;

                if (scanMode != 0)
                    startPoint.Y = BrickStartPoint.Y;

                // Type 1 and types 2 and 3 run the same vertical steps here.
                if (BrickType == 1)
                {
                    if (UpperOrBottom)
                    {
                        bool IsFirstLayer = true;
                        // starting height is greater than the wall's bootom
                        if (Compare.GT(TargetPoint.Z, PaSolid.MinimumPoint.Z))
                        {
                            // The remainder from GetVerticalOffset lifts both ends onto the course
                            // grid.
                            double remainder = GetVerticalOffset(TargetPoint.Z, pa, IsUpper);

                            // When the lift equals a full brick height and HasMortar reports a
                            // zero row, this point sits on a finished row. Without mortar rows it
                            // is then not passed to Insert.
                            if (Compare.EQ(remainder, Height) && HasMortar(TargetPoint, pa, IsUpper, Height, out double getRow))   // fill row
                            {
                                if (Compare.ZR(getRow))
                                {
                                    if (!UseMortarRow)
                                        IsFirstLayer = false;
                                }
                            }

                            BrickEndPoint.Z += remainder;
                            startPoint.Z += remainder;
                        }

                        // Insert can raise the ends and drop by two full courses.
                        if (IsFirstLayer)
                            Insert(pa, UseMortarRow, AdjustPatternSelect2, TargetPoint, IsUpper, drop, Height, MortarHeight, BrickEndPoint, startPoint, BrickH);
                    }
                    else
                    {
                        if (Compare.GT(TargetPoint.Z, PaSolid.MinimumPoint.Z))
                        {
                            double remainder = GetVerticalOffset(TargetPoint.Z, pa, IsUpper);

                            // Bottom placement lowers the ends by a course minus the remainder.
                            // With Height 65, MortarHeight 10 and remainder 20, both Z values drop
                            // by 55.
                            double Height2 = -remainder + Height + MortarHeight;
                            BrickEndPoint.Z -= Height2;
                            startPoint.Z -= Height2;

                            // Flipped walls then add two courses back (150 in that example), for a
                            // net rise of 95.
                            if (IsFlipped == 1)
                            {
                                BrickEndPoint.Z += ((2 * Height) + (2 * MortarHeight));
                                startPoint.Z += (2 * Height) + (2 * MortarHeight);
                            }
                        }
                    }
                }
                else if (BrickType == 2 || BrickType == 3)
                {
                    if (UpperOrBottom)  // upper
                    {
                        bool UseSanMark = true;
                        if (Compare.GT(TargetPoint.Z, PaSolid.MinimumPoint.Z))
                        {
                            double remainder = GetVerticalOffset(TargetPoint.Z, pa, IsUpper);

                            if (Compare.EQ(remainder, Height) && HasMortar(TargetPoint, pa, IsUpper, Height, out double getRow))   // fill row
                            {
                                if (Compare.ZR(getRow))
                                {
                                    if (!UseMortarRow)
                                        UseSanMark = false;
                                }
                            }
                            BrickEndPoint.Z += remainder;
                            startPoint.Z += remainder;
                        }

                        // The same finished-row rule as for type 1 decides whether Insert runs.
                        if (UseSanMark)
                            Insert(pa, UseMortarRow, AdjustPatternSelect2, TargetPoint, IsUpper, drop, Height, MortarHeight, BrickEndPoint, startPoint, BrickH);
                    }
                    else
                    {
                        if (Compare.GT(TargetPoint.Z, PaSolid.MinimumPoint.Z))
                        {
                            double remainder = GetVerticalOffset(TargetPoint.Z, pa, IsUpper);

                            double Height2 = -remainder + Height + MortarHeight;
                            BrickEndPoint.Z -= Height2;
                            startPoint.Z -= Height2;

                            if (IsFlipped == 1)
                            {
                                BrickEndPoint.Z += ((2 * Height) + (2 * MortarHeight));
                                startPoint.Z += (2 * Height) + (2 * MortarHeight);
                            }
                        }
                    }
                }

                // adjusting the bricks to line
                FindSegmentIntersection(IsUpper, ref BrickEndPoint, ref startPoint, ShairPoint, BrickH, BrickAlignment.Right, ExtraWidth);

                // An upper type 1 brick on a flipped wall is not created when its far end ended up
                // left of the target point.
                if (!(UpperOrBottom && BrickType == 1 && IsFlipped == 1 && Compare.LT(startPoint.X, TargetPoint.X)))
                {
                    CreateWallBrick(BrickEndPoint, startPoint, TargetPoint, cutPlane, Tekla.Structures.Model.Position.DepthEnum.BEHIND,
                        IsUpper, BrickH, pa, UpperOrBottom, UseMortarRow, AdjustPatternSelect2, null);
                }

                // With mortar rows and an end point that moved away from drop, the whole placement
                // repeats once for drop, shifted by that X difference. The continue skips the
                // head-joint test below.
                if (Compare.ZR(AdjustPatternSelect2) && Compare.NE(drop.X, startPoint.X))
                {
                    if (UseMortarRow)
                    {
                        ArrayList NewAl = ToPointList(drop);
                        CreateBricks(NewAl, pa, UpperOrBottom, UseMortarRow, (startPoint.X - drop.X));
                        continue;
                    }
                }

                // When the end stayed at drop's X, a head joint at the end point triggers one
                // repeat with the minimal 0.1 shift.
                if (Compare.ZR(AdjustPatternSelect2) && Compare.EQ(drop.X, startPoint.X))
                {
                    if (UseMortarRow)
                    {
                        if (HasHeadJoint(startPoint, pa, IsUpper, out double rows))
                        {
                            ArrayList NewAl = ToPointList(drop);
                            CreateBricks(NewAl, pa, UpperOrBottom, UseMortarRow, 0.1);
                            continue;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Raises the brick ends and drop by two full courses (2 × (Height + MortarHeight)) on a
        /// flipped wall, but only when HasMortarRounded finds the target on a mortar row and no
        /// adjustment is active. The Point arguments are changed in place, so the caller sees the
        /// raise.
        /// </summary>
        private void Insert(Part pa, bool UseMortarRow, double AdjustPatternSelect2, Point TargetPoint, bool UpperOrBottom, Point drop, double Height, double MortarHeight, Point BrickEndPoint, Point startPoint, double BrickH)
        {
            bool UseSanMark = HasMortarRounded(TargetPoint, pa, UpperOrBottom, BrickH, out double srows);

            if (UseSanMark && IsFlipped == 1 && Compare.ZR(AdjustPatternSelect2))
            {
                // With mortar rows on, a row height of exactly zero leaves the points where they
                // are.
                if (!UseMortarRow || Compare.NZ(srows))
                {
                    BrickEndPoint.Z += (2 * MortarHeight) + (2 * Height);
                    startPoint.Z += (2 * MortarHeight) + (2 * Height);
                    drop.Z += (2 * MortarHeight) + (2 * Height);
                }
            }
        }

        /// <summary>
        /// Tells whether a height lies on or just under a bed joint. It takes the distance from the
        /// wall's bottom, takes it modulo the course pitch, and reports in rowHeight either the
        /// remainder or the gap to the next course.
        /// </summary>
        internal bool HasMortar(Point pPoint, Part pa, bool boolurf, double adjustH, out double rowHeight)
        {
            double pozyc = pPoint.Z;
            Solid paSolid = pa.GetSolid();
            double startPoz1 = baseHeight;

            // A point exactly at baseHeight on the upper set always counts as a mortar row of
            // MortarHeight1.
            if (Compare.EQ(startPoz1, pozyc))
            {
                if (boolurf == true)
                {
                    rowHeight = settings.MortarHeight1;
                    return true;
                }
            }

            double t = 0;

            double die = 0;
            if (boolurf == true)
            {
                // Upper courses are measured from BottomLimit raised by TypeDistance. The absolute
                // value makes points below that datum count the same as points above it.
                t = (layout.BottomLimit + settings.TypeDistance - pozyc);

                t = Math.Abs(t);

                die = t % (settings.UpperHeight + settings.MortarHeight1);

                // A remainder up to 0.1 means the point lies on a course boundary.
                if (Compare.LE(die, 0.1))
                {
                    rowHeight = die;
                    return true;
                }

                // Otherwise the gap to the next boundary is tested. With UpperHeight 65 and
                // MortarHeight1 10 (pitch 75), a distance of 140 leaves 65, giving a gap of 10,
                // which is true. A distance of 100 leaves 25, giving a gap of 50, which is false.
                die = settings.UpperHeight + settings.MortarHeight1 - die;

                if (Compare.EQ(die, 0.0) || Compare.EQ(die, settings.MortarHeight1))
                {
                    rowHeight = die;
                    return true;
                }
                else if ((Compare.GE(die, 0)) && (Compare.LE(die, settings.MortarHeight1)))
                {
                    rowHeight = die;
                    return true;
                }
            }
            else
            {
                // Bottom courses are measured from BottomLimit alone, with no TypeDistance.
                t = (layout.BottomLimit - pozyc);

                t = Math.Abs(t);

                die = t % (settings.BottomHeight + settings.MortarHeight2);

                if (Compare.LE(die, 0.1))
                {
                    rowHeight = die;
                    return true;
                }

                die = settings.BottomHeight + settings.MortarHeight2 - die;

                if ((Compare.GE(die, 0)) && (Compare.LE(die, settings.MortarHeight2)))
                {
                    rowHeight = die;
                    return true;
                }
            }

            // On failure rowHeight still carries the last gap computed.
            rowHeight = die;
            return false;
        }
        /// <summary>
        /// Works like HasMortar, but rounds its remainders, so values only slightly off the grid
        /// still match. It also corrects the upper datum by one mortar height when TypeDistance is
        /// positive. On failure rowHeight is 0.
        /// </summary>
        private bool HasMortarRounded(Point pPoint,
            Part pa, bool boolurf, double adjustH, out double rowHeight)
        {
            double pozyc = pPoint.Z;
            Solid paSolid = pa.GetSolid();
            double startPoz1 = baseHeight;

            if (Compare.EQ(startPoz1, pozyc))
            {
                if (boolurf == true)
                {
                    rowHeight = settings.MortarHeight1;
                    return true;
                }
            }

            double t = 0;
            double k2 = 0;
            if (boolurf == true)
            {
                t = (layout.BottomLimit + settings.TypeDistance - pozyc);
                // Example: BottomLimit 0, TypeDistance 20, Z 105 and MortarHeight1 10 give 85 − 10
                // = 75. With a pitch of 75 the remainder is 0, which counts as a mortar row.
                if (settings.TypeDistance > 0)
                {
                    t = (layout.BottomLimit + settings.TypeDistance - pozyc);
                    t = Math.Abs(t) - settings.MortarHeight1;
                }
                else
                {
                    t = (layout.BottomLimit + settings.TypeDistance - pozyc);
                }

                t = Math.Abs(t);

                // The remainder is rounded to 5 decimals, and the gap below is rounded to 2.
                k2 = Math.Round(t % (settings.UpperHeight + settings.MortarHeight1), 5);

                if (Compare.LE(k2, 0.1))
                {
                    rowHeight = k2;
                    return true;
                }

                k2 = Math.Round(settings.UpperHeight + settings.MortarHeight1 - k2, 2);

                if (Compare.EQ(k2, 0.0) || Compare.EQ(k2, settings.MortarHeight1))
                {
                    rowHeight = k2;
                    return true;
                }
                else if ((Compare.GE(k2, 0)) && (Compare.LE(k2, settings.MortarHeight1)))
                {
                    rowHeight = k2;
                    return true;
                }
            }
            else
            {
                t = (layout.BottomLimit - pozyc);
                t = Math.Abs(t);

                // Bottom remainders are rounded to whole units.
                t = Math.Round(t % (settings.BottomHeight + settings.MortarHeight2));

                if (Compare.LE(t, 0.1))
                {
                    rowHeight = t;
                    return true;
                }

                t = Math.Round(settings.BottomHeight + settings.MortarHeight2 - t);

                if ((Compare.GE(t, 0)) && (Compare.LE(t, settings.MortarHeight2)))
                {
                    rowHeight = t;
                    return true;
                }
            }

            rowHeight = 0;
            return false;
        }
        /// <summary>
        /// Applies a horizontal pattern adjustment to point.X and returns the adjustment actually
        /// used. A negative value is wrapped forward by one step, and a result of exactly zero
        /// becomes 0.1 so that a shift still happens. With an adjustment of −30 and a step of 250,
        /// the result is 220, and X moves by 220 plus extraWidth.
        /// </summary>
        private static double AdjustPatternPoint(double adjust, Point point, double extraWidth, double step)
        {
            if (Compare.NZ(adjust))
            {
                if (Compare.LT(adjust, 0))
                    adjust = adjust + step;

                if (Compare.ZR(adjust))
                    adjust += 0.1;

                point.X += adjust + extraWidth;
            }

            return adjust;
        }
        /// <summary>
        /// Takes the course index of a point (whole pitches from the datum) and checks it against
        /// the brick type for that course. Type 3 passes on even courses including course 0, type 2
        /// on odd courses, and type 1 on every course. Any other type returns false.
        /// </summary>
        private bool FirstLayerOrBottom(Point a, Part pa, bool boolurf)
        {
            Solid paSolid = pa.GetSolid();
            double pozy = Math.Abs(layout.BottomLimit - a.Z);
            double b = baseHeight;

            int isthird = settings.BrickType1;

            if (boolurf == true)
            {
                // The upper datum is BottomLimit plus TypeDistance. Above baseHeight, a positive
                // TypeDistance also subtracts one mortar height, the same as in HasMortarRounded.
                pozy = Math.Abs(layout.BottomLimit + settings.TypeDistance - a.Z);
                // means that the target point is one level higher
                if (settings.TypeDistance > 0)
                {
                    if (Compare.GT(a.Z, b))
                    {
                        pozy = Math.Abs(layout.BottomLimit + settings.TypeDistance - a.Z) - settings.MortarHeight1;
                    }
                    else
                    {
                        pozy = Math.Abs(layout.BottomLimit + settings.TypeDistance - a.Z);
                    }
                }
            }

            pozy = Math.Round(pozy, 5);

            int k2 = 0;

            if (boolurf == true)
            {
                // The cast truncates the quotient. With a pitch of 75, a distance of 160 gives
                // course 2.
                k2 = (int)(pozy / (settings.UpperHeight + settings.MortarHeight1));
            }
            else
            {
                k2 = (int)(pozy / (settings.BottomHeight + settings.MortarHeight2));
                isthird = settings.BrickType2;
            }

            if ((k2 % 2 == 0) || (k2 == 0))
            {
                if (isthird == 3)
                    return true;
            }

            if (k2 % 2 != 0 && k2 != 0)
            {
                if (isthird == 2)
                    return true;
            }

            if (isthird == 1)
                return true;

            return false;
        }

        /// <summary>
        /// Checks whether a horizontal adjustment adj, measured back from the solid's maximum X,
        /// falls inside a head joint. If so, it returns how far adj must grow to reach the joint's
        /// far edge; otherwise it returns 0.
        /// </summary>
        private double PreventBricksOnRowHigherThan(double adj, Part pa, bool boolurf, Point pPoint)
        {
            Solid paSolid = pa.GetSolid();
            double e_x = paSolid.MaximumPoint.X;  //e_x 

            double d_m = settings.BrickPartLength2;
            double d_m2 = settings.BottomLength;
            double mortarWidth_v = settings.MortarWidth2;
            int i_t = settings.BrickType2;
            if (boolurf)
            {
                d_m = settings.BrickPartLength1;
                d_m2 = settings.UpperLength;
                mortarWidth_v = settings.MortarWidth1;
                i_t = settings.BrickType1;
            }
            // On courses where FirstLayerOrBottom is false, the pattern is shifted by half a
            // brick. A negative result is wrapped forward by one brick plus half a joint.
            double d_m_v = d_m;
            if (!FirstLayerOrBottom(pPoint, pa, boolurf))
            {
                d_m = d_m_v - (d_m2 / 2);
                if (Compare.LT(d_m, 0))
                {
                    d_m += (d_m2 + (mortarWidth_v / 2));
                }
            }
            // k counts the whole brick pitches between the pattern start and adj. The joint then
            // spans from movingLeft to movingX, both measured from maximum X.
            double t = e_x - adj - d_m;
            double die = t % (d_m2 + mortarWidth_v);
            double k = (int)(t / (d_m2 + mortarWidth_v));

            double proba = (k * (d_m2 + mortarWidth_v));
            proba += d_m;
            double b = proba + mortarWidth_v;

            double movingX = e_x - proba;
            double movingLeft = e_x - b;

            // Example: maximum X 1000, d_m 100, length 250, joint 10, adj 375. This gives t 525, k
            // 2, proba 620, and a joint from 370 to 380, so the result is 5. An adj of 345 returns
            // 0.
            if (Compare.GT(adj, movingLeft))
            {
                if (Compare.LT(adj, movingX))
                    return movingX - adj;

            }

            return 0;
        }
        /// <summary>
        /// Shifts startPoint and startPoint2 sideways when both, once lifted to the course grid,
        /// lie inside any of the stored contours. The tests use copies, so the lift does not reach
        /// the caller; only the X shift does.
        /// </summary>
        private void InsertBricksUnderMoment(Part pa, bool UseMortarRow, bool isBottom, Solid pas, Point TargetPoint, bool isItUpperBricks, double ExtraWidth, double Height,
            Point startPoint, Point startPoint2, bool toLeft)
        {
            Point firstPoint = new Point();
            Point secondPoint = new Point();
            CopyPoint(startPoint, ref firstPoint);
            CopyPoint(startPoint2, ref secondPoint);

            // Bottom placement returns before any test or shift.
            if (isBottom)
                return;

            if (Compare.GT(TargetPoint.Z, pas.MinimumPoint.Z))
            {
                double distance = GetVerticalOffset(TargetPoint.Z, pa, isItUpperBricks);
                firstPoint.Z += distance;
                secondPoint.Z += distance;
            }

            pas.Intersect(firstPoint, secondPoint);

            if (IsItInsideMomentum(firstPoint) && IsItInsideMomentum(secondPoint))
            {
                if (toLeft)
                {
                    // Moving left subtracts the joint width plus a full Height; moving right adds
                    // the joint width plus half a Height. With a joint of 10 and Height 65, that
                    // is −75 or +42.5.
                    startPoint.X -= ExtraWidth + Height;
                    startPoint2.X -= ExtraWidth + Height;
                    return;
                }

                startPoint.X += ExtraWidth + (Height / 2);
                startPoint2.X += ExtraWidth + (Height / 2);
                return;
            }

        }
        /// <summary>
        /// Returns true as soon as the point lies inside, or on the border of, one of the contours
        /// in allContours.
        /// </summary>
        private bool IsItInsideMomentum(Point point)
        {
            // is inside momentum?
            bool inside = false;
            int pCount = allContours.Count;
            // The loop starts at index 1, so the first stored contour is never tested.
            for (int i = 1; i < pCount; i++)
            {
                Polygon polygon = new Polygon();
                polygon.Points = allContours[i] as ArrayList;
                inside = IsPointInsidePolygon(polygon, point, true);

                if (inside)
                {
                    break;
                }
            }

            return inside;
        }

        /// <summary>
        /// Ray-casting inside test in the XY plane. Optionally, a point on any edge counts as
        /// inside first. j always indexes the vertex after i and wraps to 0 at the end.
        /// </summary>
        private bool IsPointInPolygon(Polygon polygon, Point pointToCheck, bool innerPoint)
        {
            int j = 0;

            bool returnvalue = false;

            if (innerPoint)
            {
                for (int i = 0; i < polygon.Points.Count; ++i)
                {
                    ++j;

                    if (j == polygon.Points.Count)
                    {
                        j = 0;
                    }

                    if (IsPointOnTheLine(polygon.Points[i] as Point, polygon.Points[j] as Point, pointToCheck))
                    {
                        return true;
                    }
                }
            }

            j = 0;

            for (int i = 0; i < polygon.Points.Count; ++i)
            {
                ++j;

                if (j == polygon.Points.Count)
                {
                    j = 0;
                }

                // An edge toggles the result when it straddles the point's Y and crosses that line
                // left of the point. The strict and non-strict comparisons count a shared vertex
                // only once.
                if (((Compare.LT(((Point)polygon.Points[i]).Y, pointToCheck.Y) && Compare.GE(((Point)polygon.Points[j]).Y, pointToCheck.Y))
                    || (Compare.LT(((Point)polygon.Points[j]).Y, pointToCheck.Y) && Compare.GE(((Point)polygon.Points[i]).Y, pointToCheck.Y)))
                    && ((((Point)polygon.Points[i]).X + (((pointToCheck.Y - ((Point)polygon.Points[i]).Y) /
                    (((Point)polygon.Points[j]).Y - ((Point)polygon.Points[i]).Y))) * (((Point)polygon.Points[j]).X - ((Point)polygon.Points[i]).X)) < pointToCheck.X))
                {
                    returnvalue = !returnvalue;
                }
            }

            return returnvalue;
        }

        /// <summary>
        /// Treats a point as on the segment, in XY only, when its distances to the two ends add up
        /// to the segment length.
        /// </summary>
        private bool IsPointOnTheLine(Point point1, Point point2, Point pointToCheck)
        {
            double distance1 = Math.Sqrt(((pointToCheck.X - point1.X) * (pointToCheck.X - point1.X)) +
                    ((pointToCheck.Y - point1.Y) * (pointToCheck.Y - point1.Y)));

            double distance2 = Math.Sqrt(((pointToCheck.X - point2.X) * (pointToCheck.X - point2.X)) +
                    ((pointToCheck.Y - point2.Y) * (pointToCheck.Y - point2.Y)));

            double lineLength = Math.Sqrt(((point2.X - point1.X) * (point2.X - point1.X)) +
                    ((point2.Y - point1.Y) * (point2.Y - point1.Y)));

            // The equality uses Compare.EQ rather than an exact match; for example, ends (0,0) and
            // (10,0) with the point at (4,0) give 4 + 6 = 10.
            if (Compare.EQ((distance1 + distance2), lineLength))
                return true;

            return false;
        }
        /// <summary>
        /// Inside test in the XZ plane: Y is set to 0 on the point and on copies of the vertices.
        /// Null input or fewer than three vertices returns false. With with_border, a point on an
        /// edge also counts.
        /// </summary>
        public bool IsPointInsidePolygon(Polygon basePolygon, Point basePoint, bool with_border)
        {
            int i = 0, j = 0;
            bool inside = false;

            if (basePoint == null)
                return false;

            if (basePolygon == null)
                return false;

            if (basePolygon.Points.Count < 3)
                return false;
            Polygon poly = new Polygon();

            // Transform points to the global working plane.
            Point point;

            point = new Point(basePoint.X, 0, basePoint.Z);

            for (i = 0; i < basePolygon.Points.Count; i++)
            {
                Point temp_polygon_point = new Point(basePolygon.Points[i] as Point);
                poly.Points.Add(new Point(temp_polygon_point.X, 0, temp_polygon_point.Z));
            }

            for (i = 0; i < poly.Points.Count; i++)
            {
                j++;

                if (j == poly.Points.Count)
                {
                    j = 0;
                }

                Point p1 = poly.Points[i] as Point, p2 = poly.Points[j] as Point;
                // Only edges whose X span straddles the point are used, so the division below
                // never has a zero-width span. An edge toggles the result when its Z at the
                // point's X lies below the point.
                if ((Compare.LT(p1.X, point.X) && Compare.GE(p2.X, point.X)) ||
                        (Compare.LT(p2.X, point.X) && Compare.GE(p1.X, point.X)))
                {
                    if (Compare.LT(p1.Z + ((point.X - p1.X) / (p2.X - p1.X) * (p2.Z - p1.Z)), point.Z))
                    {
                        inside = !inside;
                    }
                }
            }
            // If true means that the target point is inside the polygon.
            if (with_border && !inside)
            {
                // Each edge runs from vertex i to the next vertex, and the last edge wraps back to
                // the first vertex.
                for (i = 0; i < poly.Points.Count; i++)
                {
                    LineSegment polyline = new LineSegment(poly.Points[i] as Point, poly.Points[(i + 1) % poly.Points.Count] as Point);
                    if (IsPointOnLineSegment(polyline, point))
                        return true;
                }
            }

            return inside;
        }
        /// <summary>
        /// Tests whether b lies on segment a in the XZ plane. It finds b's distance along the
        /// segment from either the X or the Z span, then checks the other coordinate.
        /// </summary>
        private bool IsPointOnLineSegment(LineSegment a, Point b)
        {
            if (a == null)
                return false;

            if (b == null)
                return false;

            // Length of the line
            Point a1 = a.Point1;
            Point a2 = a.Point2;

            double a3 = Distance.PointToPoint(a1, a2);

            // Is it a horizontal line.
            if ((a2.Z - a1.Z) == 0)
            {
                // A segment with no length matches only a point with the same X and Z.
                if ((a2.X - a1.X) == 0)
                {
                    if (a1.Z == b.Z && a1.X == b.X)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    // For a horizontal segment, xb1 is b's distance along the segment; it must lie
                    // from 0 to the length, and b's Z must equal the segment's Z exactly.
                    double xb1 = (double)(a3 * ((b.X - a1.X)) / (a2.X - a1.X));

                    if (xb1 >= 0 && xb1 <= a3)
                    {
                        if ((((a2.Z - a1.Z) * xb1) / a3) + a1.Z - b.Z == 0)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
            }

            // Otherwise the position comes from Z. For example, a segment from Z 0 to Z 100 at X 0
            // with b at Z 40 gives 40, which is within range.
            double zb1 = (double)(a3 * (b.Z - a1.Z) / (a2.Z - a1.Z));

            if (Compare.GE(zb1, 0) && Compare.LE(zb1, a3))
            {
                // This final check is exact equality, unlike the Compare-based range test before
                // it.
                if ((((a2.X - a1.X) * zb1) / a3) + a1.X - b.X == 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
    }
}
