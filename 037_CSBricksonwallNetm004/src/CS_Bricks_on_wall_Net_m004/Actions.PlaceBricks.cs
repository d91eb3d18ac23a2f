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
        /// Splits the polygon b at baseHeight into c: with m true it keeps the vertices at or above
        /// baseHeight, otherwise those at or below. Where an edge to a neighbour crosses
        /// baseHeight, a point at Z = baseHeight is added at that neighbour's X and Y. The return
        /// value means different things in the two modes.
        /// </summary>
        private bool CheckFit(Part a, ArrayList b, ref ArrayList c, Dictionary<int, ArrayList>[] d, bool m)
        {
            Solid solid = a.GetSolid();
            // num and num3 trail and lead the loop index around the ring. With 4 points and i = 0,
            // num = 3 and num3 = 1, so the last and first vertices count as neighbours.
            int num = b.Count - 1;
            int num3 = 1;
            int num4 = 0;
            double bz = baseHeight;
            c = new ArrayList();
            if (m)
            {
                ArrayList arrayList = null;
                ArrayList arrayList2 = new ArrayList();
                // The entry under key 6 is passed to AddRange only when present. If key 6 is
                // missing, arrayList stays null and arrayList2 stays empty.
                d[0].TryGetValue(6, out arrayList);
                if (arrayList != null)
                {
                    arrayList2.AddRange(arrayList);
                }
                bool result = false;
                if (arrayList2 != null && arrayList2.Count > 0)
                {
                    // The target corner is LeftLimit/TopLimit, taking Y from the first point of
                    // the key 6 list. Only an exact zero distance counts as a match, with no
                    // tolerance.
                    Point point = new Point(layout.LeftLimit, ((Point)arrayList2[0]).Y, layout.TopLimit);
                    foreach (Point item in arrayList2)
                    {
                        if (Distance.PointToPoint(item, point) == 0.0)
                        {
                            result = true;
                            break;
                        }
                    }
                }
                for (int i = 0; i < b.Count; i++)
                {
                    Point point2 = new Point();
                    CopyPoint(b[i] as Point, ref point2);
                    Point point3 = new Point();
                    CopyPoint(b[num] as Point, ref point3);
                    Point point4 = new Point();
                    CopyPoint(b[num3] as Point, ref point4);
                    // Upper mode keeps a vertex on baseHeight itself, because GE includes
                    // equality.
                    if (Compare.GE(point2.Z, bz))
                    {
                        c.Add(point2);
                        // Once the EQ and LT tests fail, GT always holds, so the test comes down
                        // to "previous vertex strictly lower and at or below baseHeight". The
                        // crossing point goes before the current vertex, which keeps the ring
                        // order.
                        if (!Compare.EQ(point2.Z, point3.Z) && !Compare.LT(point2.Z, point3.Z) && Compare.GT(point2.Z, point3.Z) && Compare.LE(point3.Z, bz))
                        {
                            c.Insert(c.Count - 1, new Point(point3.X, point3.Y, bz));
                            num4++;
                        }
                        // The crossing toward the next vertex is appended after the current
                        // vertex, so c stays in walk order.
                        if (!Compare.EQ(point2.Z, point4.Z) && !Compare.LT(point2.Z, point4.Z) && Compare.GT(point2.Z, point4.Z) && Compare.LE(point4.Z, bz))
                        {
                            c.Add(new Point(point4.X, point4.Y, bz));
                            num4++;
                        }
                    }
                    num3++;
                    num++;
                    if (num3 >= b.Count)
                    {
                        num3 = 0;
                    }
                    if (num >= b.Count)
                    {
                        num = 0;
                    }
                }
                // Upper mode returns whether the LeftLimit/TopLimit corner appears in the key 6
                // list, not whether the part fits.
                return result;
            }
            for (int num5 = 0; num5 < b.Count; num5++)
            {
                Point point5 = new Point();
                CopyPoint(b[num5] as Point, ref point5);
                Point point6 = new Point();
                CopyPoint(b[num] as Point, ref point6);
                Point point7 = new Point();
                CopyPoint(b[num3] as Point, ref point7);
                // Lower mode mirrors the upper one. It keeps vertices at or below baseHeight and
                // adds crossings where a neighbour rises to or above it.
                if (Compare.LE(point5.Z, bz))
                {
                    c.Add(point5);
                    if (!Compare.EQ(point5.Z, point6.Z) && !Compare.GT(point5.Z, point6.Z) && Compare.LT(point5.Z, point6.Z) && Compare.GE(point6.Z, bz))
                    {
                        c.Insert(c.Count - 1, new Point(point6.X, point6.Y, bz));
                        num4++;
                    }
                    if (!Compare.EQ(point5.Z, point7.Z) && !Compare.GT(point5.Z, point7.Z) && Compare.LT(point5.Z, point7.Z) && Compare.GE(point7.Z, bz))
                    {
                        c.Add(new Point(point7.X, point7.Y, bz));
                        num4++;
                    }
                }
                num3++;
                num++;
                if (num3 >= b.Count)
                {
                    num3 = 0;
                }
                if (num >= b.Count)
                {
                    num = 0;
                }
            }
            // More than two added crossing points mean the outline crosses baseHeight more than
            // once, and this reports no fit. Zero, one or two crossings return true.
            if (num4 > 2)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Cuts each brick of one list out of surface treatment a. A null treatment does nothing.
        /// When b is true, BrickListType1 is used, otherwise BrickListType2.
        /// </summary>
        private void ApplyBooleanCuts(SurfaceTreatment a, bool b)
        {
            if (a == null)
            {
                return;
            }
            List<Beam> list3 = BrickListType1;
            if (!b)
            {
                list3 = BrickListType2;
            }
            for (int num = 0; num < list3.Count; num++)
            {
                Beam beam = list3[num];
                // Bricks that are null or have no solid are skipped, so they leave no cut.
                if (beam != null && beam.GetSolid() != null)
                {
                    string @class = beam.Class;
                    // The class is switched only while the BooleanPart is inserted, then restored.
                    // The two assignments must stay around Insert.
                    beam.Class = StringLookup.LookupString(21009);
                    BooleanPart booleanPart = null;
                    booleanPart = new BooleanPart();
                    booleanPart.Father = a;
                    booleanPart.SetOperativePart(beam);
                    booleanPart.Insert();
                    beam.Class = @class;
                }
            }
        }

        /// <summary>
        /// Intersects the part's solid with a horizontal line at baseHeight that spans the solid's
        /// full X range. The scan line is moved ScanPosition in from the max-Y face when scanMode
        /// is 0, otherwise in from the min-Y face.
        /// </summary>
        private ArrayList IntersectScanLine(Part a)
        {
            Solid solid = a.GetSolid();
            Point point = new Point(solid.MaximumPoint.X, a.GetCoordinateSystem().Origin.Y, baseHeight);
            Point point2 = new Point(solid.MinimumPoint.X, a.GetCoordinateSystem().Origin.Y, baseHeight);
            if (scanMode == 0)
            {
                point.Y = solid.MaximumPoint.Y - settings.ScanPosition;
                point2.Y = point.Y;
            }
            else
            {
                point.Y = solid.MinimumPoint.Y + settings.ScanPosition;
                point2.Y = point.Y;
            }
            return solid.Intersect(point, point2);
        }

        /// <summary>
        /// Returns the index of the first sub-list that contains b. When none does, it returns 0,
        /// the same as a match in the first group, so callers cannot tell the two apart.
        /// </summary>
        internal static int FindGroupIndex(ArrayList a, Point b)
        {
            int result = 0;
            for (int i = 0; i < a.Count; i++)
            {
                // Contains uses Point equality, which for reference types relies on the type's
                // Equals override.
                if ((a[i] as ArrayList).Contains(b))
                {
                    return i;
                }
            }
            return result;
        }

        /// <summary>
        /// For each course key 1 to 8, the same layout routine is called twice, first with cd true
        /// and then false. cf[0] is sent with dm true and cf[1] with dm false. cf[1] may be null,
        /// but cf[0] must not be.
        /// </summary>
        private void ProcessCourses(Part part, ArrayList ds, ref Dictionary<int, ArrayList>[] cf)
        {
            foreach (KeyValuePair<int, ArrayList> item in cf[0])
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
            if (cf[1] == null)
            {
                return;
            }
            foreach (KeyValuePair<int, ArrayList> item2 in cf[1])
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
        /// Places one brick per start point of zx and calls itself for the next brick along the
        /// course. yy is the X offset already used, with 0 meaning the first brick. cd chooses
        /// PlaceBrickUpper or PositionBrickZ for the vertical placement.
        /// </summary>
        private void PlaceBricks(ArrayList zx, Part part, bool cd, bool dm, double yy = 0.0)
        {
            Solid solid = part.GetSolid();
            double num = baseHeight;
            foreach (Point item2 in zx)
            {
                bool flag = true;
                Point point = new Point(item2);
                double num2 = settings.MortarWidth1;
                // Points at or below the solid's bottom are moved to the layout bottom, so courses
                // start from BottomLimit and not from the solid.
                if (Compare.LE(point.Z, solid.MinimumPoint.Z))
                {
                    point.Z = layout.BottomLimit;
                }
                bool flag2 = true;
                // Points below baseHeight belong to the lower brick type and use the second mortar
                // width.
                if (Compare.LT(point.Z, num))
                {
                    flag2 = false;
                    num2 = settings.MortarWidth2;
                }
                if (Compare.NZ(yy))
                {
                    point.X += yy + num2;
                }
                if (layout.LeftLowerSlots != null)
                {
                    foreach (DoorOpeningLayout.OpeningBound item3 in layout.LeftLowerSlots)
                    {
                        // Matching is done on rounded whole units. The original Z of item2 is used
                        // here because point.Z may already be moved to BottomLimit. A match jumps
                        // past the slot and clears flag.
                        if (item3.StartPoint != null && item3.EndPoint != null && Compare.EQ((int)Math.Round(point.X), (int)Math.Round(item3.StartPoint.X)) && Compare.EQ((int)Math.Round(item2.Z), (int)Math.Round(item3.StartPoint.Z)))
                        {
                            point.X = item3.EndPoint.X;
                            flag = false;
                        }
                    }
                }
                bool flag3;
                bool flag4;
                GetCornerFlags(flag2, out flag3, out flag4);
                if (Compare.LT(point.X, solid.MinimumPoint.X))
                {
                    if (flag4 && Compare.ZR(yy))
                    {
                        point.X = layout.RightLimit;
                    }
                }
                if (Compare.EQ(point.X, solid.MinimumPoint.X) && flag4)
                {
                    point.X = layout.RightLimit;
                    if (Compare.LT(layout.RightLimit, solid.MinimumPoint.X))
                    {
                        flag = false;
                    }
                }
                else if (Compare.LT(point.X, layout.RightLimit) && !flag4)
                {
                    point.X = solid.MinimumPoint.X;
                }
                else if (Compare.LT(point.X, layout.LeftLimit) && Compare.GT(point.X, solid.MaximumPoint.X) && !flag3)
                {
                    point.X = solid.MaximumPoint.X;
                }
                if (Compare.EQ(point.Z, solid.MinimumPoint.Z))
                {
                    point.Z = layout.BottomLimit;
                }
                if (layout.RightSlot.StartPoint != null && layout.RightSlot.EndPoint != null && Compare.EQ(point.X, layout.RightSlot.StartPoint.X))
                {
                    point.X = layout.RightSlot.EndPoint.X;
                }
                if (layout.LowerSlot.StartPoint != null && layout.LowerSlot.EndPoint != null && Compare.EQ(point.Z, layout.LowerSlot.StartPoint.Z))
                {
                    point.Z = layout.LowerSlot.EndPoint.Z;
                }
                Point point2 = new Point();
                CopyPoint(point, ref point2);
                Point point3 = new Point(point);
                double num3 = settings.UpperLength;
                double num4 = settings.UpperHeight;
                double num5 = settings.MortarHeight1;
                double num6 = layout.RightLimit;
                bool flag5 = false;
                if (Compare.LT(point.Z, num))
                {
                    // A brick type set to 0 means that band is skipped completely, including the
                    // recursion.
                    if (settings.BrickType2 == 0)
                    {
                        continue;
                    }
                    num3 = settings.BottomLength;
                    num4 = settings.BottomHeight;
                    num5 = settings.MortarHeight2;
                    // When corner mode 1 is set, the right limit becomes the solid's min X minus
                    // the corner width. The first brick at the solid edge then becomes a corner
                    // brick, marked by flag5.
                    if (settings.RiBotCoComBox == 1)
                    {
                        num6 = solid.MinimumPoint.X;
                        num6 -= settings.CoBotRWidth;
                        if (Compare.EQ(point.X, solid.MinimumPoint.X))
                        {
                            if (Compare.ZR(yy))
                            {
                                point.X = num6;
                                flag5 = true;
                            }
                            else
                            {
                                point.X = solid.MinimumPoint.X + yy + num2;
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
                    if (settings.RiTopCoComBox == 1)
                    {
                        num6 = solid.MinimumPoint.X;
                        num6 -= settings.CoTopRWidth;
                        if (Compare.EQ(point.X, solid.MinimumPoint.X))
                        {
                            if (Compare.ZR(yy))
                            {
                                point.X = num6;
                                flag5 = true;
                            }
                            else
                            {
                                point.X = solid.MinimumPoint.X + yy + num2;
                            }
                        }
                    }
                }
                Point point4 = new Point(point.X, solid.MaximumPoint.Y, point.Z);
                Point point5 = new Point(point.X, solid.MaximumPoint.Y, point.Z);
                Point point6 = null;
                CutPlane cutPlane2 = null;
                // When scanMode is not 0, the bricks sit on the min-Y face, matching the scan line
                // side.
                if (scanMode != 0)
                {
                    point4.Y = solid.MinimumPoint.Y;
                    point5.Y = point4.Y;
                }
                if (settings.BrickCorner == 1)
                {
                    point5.X -= settings.OffsetWallRight;
                }
                else if (settings.BrickCorner == 2)
                {
                    if (Compare.GE(settings.OffsetWallRight, 0.0))
                    {
                        point5.X -= settings.OffsetWallRight;
                    }
                }
                else
                {
                    // In corner modes other than 1 and 2, a cut plane is built through the
                    // unshifted point. It runs along the offset direction, and its Y axis points
                    // straight down.
                    point5.X -= settings.OffsetWallRight;
                    cutPlane2 = new CutPlane();
                    cutPlane2.Plane = new Plane();
                    cutPlane2.Plane.Origin = new Point(point4);
                    cutPlane2.Plane.AxisX = new Vector(point5.X - point4.X, point5.Y - point4.Y, 0.0);
                    cutPlane2.Plane.AxisY = new Vector(0.0, 0.0, -1000.0);
                }
                point6 = new Point(point5.X + num3, point5.Y, point5.Z);
                double num7 = num4;
                if (scanMode != 0)
                {
                    point6.Y = point4.Y;
                }
                double num8;
                if (flag2)
                {
                    num8 = baseHeight;
                }
                else
                {
                    num8 = layout.BottomLimit;
                }
                if (cd)
                {
                    PlaceBrickUpper(point, ref point5, ref point6, part, flag2, ref flag, num4, num3, num5, num2, ref num7, yy, dm, num8);
                }
                else
                {
                    PositionBrickZ(point, ref point5, ref point6, num4, num5, num8);
                }
                // A brick is made only when its end lies right of its start. Otherwise nothing is
                // placed in this call, though the recursion can still go on.
                if (Compare.GT(point6.X, point5.X) && !flag5)
                {
                    FindEdgeX(flag2, ref point5, ref point6, point3, num7, default(BrickAlignment), num2);
                    CreateWallBrick(point5, point6, point, cutPlane2, Position.DepthEnum.FRONT, flag2, num7, part, cd, dm, yy, num6);
                }
                else if (Compare.GT(point6.X, point5.X) && flag5)
                {
                    Point point7 = new Point(point5);
                    if (flag2)
                    {
                        point7.X = point3.X - settings.CoTopRWidth;
                    }
                    else
                    {
                        point7.X = point3.X - settings.CoBotRWidth;
                    }
                    FindEdgeX(flag2, ref point5, ref point6, point3, num7, default(BrickAlignment), num2);
                    CreateCornerBrick(Math.Abs(point6.X - point5.X), Math.Abs(point3.X - point5.X), point7, point6, point2, cutPlane2, Position.DepthEnum.FRONT, flag2, num7, part, cd, StringLookup.LookupString(21751), point7.Z, num6);
                    // When a corner brick ends exactly at the start X, the end is nudged 0.1 back.
                    // This keeps the NE test below true, so the course goes on.
                    if (Compare.EQ(point2.X, point6.X))
                    {
                        point6.X -= 0.1;
                    }
                }
                // Recursion happens only from the first brick of a course (yy = 0) and only when
                // dm is true. Its offset is the end of that brick measured from the start point.
                if (Compare.ZR(yy) && Compare.NE(point2.X, point6.X) && dm)
                {
                    FindEdgeX(flag2, ref point5, ref point6, new Point(point3.X, point3.Y, point6.Z), num7, default(BrickAlignment), num2);
                    ArrayList zx2 = new ArrayList();
                    Point item = new Point();
                    CopyPoint(point3, ref item);
                    zx2.Add(item);
                    PlaceBricks(zx2, part, cd, dm, point6.X - point3.X);
                }
            }
        }

        /// <summary>
        /// Returns the height left to the next course joint above a. Example: BottomLimit 0,
        /// TypeDistance 0, UpperHeight 65, MortarHeight1 10, a = -100 gives 100 % 75 = 25, and 65 -
        /// 25 = 40.
        /// </summary>
        internal double GetVerticalOffset(double a, Part b, bool rl)
        {
            Solid solid = b.GetSolid();
            double num = baseHeight;
            // At baseHeight, the upper band starts a full course of brick plus mortar.
            if (Compare.EQ(num, a))
            {
                if (rl)
                {
                    return settings.UpperHeight + settings.MortarHeight1;
                }
            }
            double num4 = 0.0;
            double num2 = 0.0;
            if (rl)
            {
                num4 = layout.BottomLimit + settings.TypeDistance - a;
                if (settings.CornerTypeBrick == 0)
                {
                    num4 = Math.Round(num4, 5);
                }
                // A positive TypeDistance overwrites the rounded value above and adds one upper
                // mortar joint.
                if (settings.TypeDistance > 0.0)
                {
                    num4 = layout.BottomLimit + settings.TypeDistance - a;
                    num4 += settings.MortarHeight1;
                }
                // C# % keeps the sign of the dividend, so Abs is taken before subtracting from the
                // brick height.
                num2 = num4 % (settings.UpperHeight + settings.MortarHeight1);
                num2 = settings.UpperHeight - Math.Abs(num2);
                if (num2 == 0.0 && a == solid.MinimumPoint.Z + settings.TypeDistance + settings.MortarHeight1 && settings.TypeDistance > 0.0)
                {
                    num2 = layout.BottomLimit + settings.TypeDistance - a + settings.MortarHeight1;
                }
                return num2;
            }
            // The lower band uses the BottomLimit reference with the lower brick and mortar sizes.
            num4 = layout.BottomLimit - a;
            num2 = num4 % (settings.BottomHeight + settings.MortarHeight2);
            num2 = settings.BottomHeight - Math.Abs(num2);
            return num2;
        }

        /// <summary>
        /// Works like GetVerticalOffset, but it uses a truncated division in place of %, and it has
        /// a retry for negative results caused by floating-point noise.
        /// </summary>
        private double GetRoundedOffset(double a, Part b, bool rl)
        {
            Solid solid = b.GetSolid();
            double num = baseHeight;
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
                num2 = num5 - (int)(num5 / (settings.UpperHeight + settings.MortarHeight1)) * (settings.UpperHeight + settings.MortarHeight1);
                num2 = settings.UpperHeight - Math.Abs(num2);
                if (num2 == 0.0 && a == baseHeight + settings.MortarHeight1 && settings.TypeDistance > 0.0)
                {
                    num2 = layout.BottomLimit + settings.TypeDistance - a + settings.MortarHeight1;
                }
                if (num2 < 0.0)
                {
                    // A result of the form 0.999… (long, starting with a run of nines) is taken as
                    // an integer that has drifted down. It is rounded, one course is removed, and
                    // the offset is worked out again.
                    if (num7 > 5 && num8 == 0 && text.Length > 5)
                    {
                        num5 = Math.Round(num5, 0);
                        num5 -= settings.UpperHeight + settings.MortarHeight1;
                    }
                    num2 = num5 - (int)(num5 / (settings.UpperHeight + settings.MortarHeight1)) * (settings.UpperHeight + settings.MortarHeight1);
                    num2 = settings.UpperHeight - Math.Abs(num2);
                    if (num2 == 0.0 && a == baseHeight + settings.MortarHeight1 && settings.TypeDistance > 0.0)
                    {
                        num2 = layout.BottomLimit + settings.TypeDistance - a + settings.MortarHeight1;
                    }
                }
                return num2;
            }
            num5 = layout.BottomLimit - a;
            num2 = num5 - (int)(num5 / (settings.BottomHeight + settings.MortarHeight2)) * (settings.BottomHeight + settings.MortarHeight2);
            num2 = settings.BottomHeight - Math.Abs(num2);
            return num2;
        }

        /// <summary>
        /// Swaps by value. a's object is changed in place, and b is replaced by a new Point.
        /// </summary>
        private void SwapPoints(ref Point a, ref Point b)
        {
            Point point = new Point();
            point.X = a.X;
            point.Y = a.Y;
            point.Z = a.Z;
            a.X = b.X;
            a.Y = b.Y;
            a.Z = b.Z;
            b = point;
        }

        /// <summary>
        /// Copies coordinates into an existing b. b must not be null.
        /// </summary>
        internal void CopyPoint(Point a, ref Point b)
        {
            b.X = a.X;
            b.Y = a.Y;
            b.Z = a.Z;
        }

        /// <summary>
        /// Unlike CopyPoint, this always replaces b with a new Point, so b may be null.
        /// </summary>
        internal void ClonePoint(Point a, ref Point b)
        {
            b = new Point();
            b.X = a.X;
            b.Y = a.Y;
            b.Z = a.Z;
        }
    }
}
