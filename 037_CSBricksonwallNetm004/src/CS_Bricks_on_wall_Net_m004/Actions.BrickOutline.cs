/*
 * Splits the outline points of a wall part into separate contour pieces, adjusts their corners,
 * and passes each piece to CreateContourPlate. ComputeBrickOutline reads the extents of the part's
 * solid and widens them where layout limits pass the Compare tests. It rotates the point list so a
 * chosen point comes first, then builds a piece on the maximum-X side, a piece on the minimum-X
 * side when that bottom corner is absent, and one piece per run along the bottom. The first two
 * kinds of piece go through ApplyBrickOffsets, which moves corners by the distances held in
 * settings. The Validate methods check that an outline holds two corner points of one side and
 * that the line between them meets the solid no more than twice.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Datatype;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Plugins;
using pelnovel;


namespace CS_Bricks_on_wall_Net_m004 {
    public partial class Actions : PluginBase {
       
        #region Private
        /// <summary>
        /// PointsTemp is a new ArrayList holding the same Point references as Punkter, so rotating
        /// it leaves the caller's list order alone. Coordinate edits made on those shared Point
        /// objects, as in the bottom runs below, still reach the caller's points.
        /// </summary>
        private void ComputeBrickOutline(ArrayList Punkter, double Hojd, Part Byggdel) {
            // dela upp som stenarna ska byggas.
            ArrayList arrangera_punkter;
            ArrayList selected_points;
            // Only MinimumPoint and MaximumPoint of the part's solid are read here, as the extents
            // of the outline; end_y and start_y hold X values despite their names.
            Solid Bounding_box = Byggdel.GetSolid();
            ArrayList PointsTemp = new ArrayList();
            PointsTemp.AddRange(Punkter);

            // low_points starts at the solid's minimum point, and the loop below updates it
            // through CopyPoint.
            Point low_points = Bounding_box.MinimumPoint;
            double end_y = Bounding_box.MaximumPoint.X;
            double start_y = Bounding_box.MinimumPoint.X;
            double start_z = Bounding_box.MinimumPoint.Z;
            bool Exist_Down = false, Exist_End = false, Exist_Start = false;

            // When Compare.GT(layout.LeftLimit, end_y) holds, end_y becomes LeftLimit + 1 and
            // Exist_End is set; RightLimit and BottomLimit work the same way with Compare.LT and a
            // step of -1. Example: LeftLimit 5200 gives end_y 5201. The flags later decide which
            // pieces get their outer edges moved.
            if (Compare.GT(layout.LeftLimit, end_y)) {
                end_y = layout.LeftLimit + 1;
                Exist_End = true;
            }
            if (Compare.LT(layout.RightLimit, start_y)) {
                start_y = layout.RightLimit - 1;
                Exist_Start = true;
            }
            if (Compare.LT(layout.BottomLimit, start_z)) {
                start_z = layout.BottomLimit - 1;
                Exist_Down = true;
            }

            int b = -1;
            // A point replaces low_points when Compare.GT holds on X, or when Compare.EQ holds on
            // X and Compare.LT holds on Z.
            foreach (Point pp in PointsTemp) {
                if (Compare.GT(pp.X, low_points.X)) {
                    CopyPoint(pp, ref low_points);
                } else {
                    if (Compare.EQ(pp.X, low_points.X) && Compare.LT(pp.Z, low_points.Z)) {
                        CopyPoint(pp, ref low_points);
                    }
                }
            }

            // IndexOf matches by Point equality. If no list point equals low_points, b is -1 and
            // the rotation below does not run.
            b = PointsTemp.IndexOf(low_points);


            // Moves the head to the tail b times, so the point at index b comes first and the
            // cyclic order is kept; e.g. A,B,C,D with b = 2 becomes C,D,A,B.
            if (b != 0) {
                for (int i = 0; i < b; i++) {
                    PointsTemp.Add(PointsTemp[0]);
                    PointsTemp.RemoveAt(0);
                }
            }


            // The maximum-X piece is built only when Compare.NE holds between the chosen point's Z
            // and the solid's minimum Z.
            if (Compare.NE(low_points.Z, Bounding_box.MinimumPoint.Z)) {
                //Using new array list filled with reordered bottom points.
                arrangera_punkter = new ArrayList();

                // Takes points from the start of the rotated list, each through CopyPoint into a
                // new Point, up to and including the first point whose Z passes Compare.EQ against
                // the solid's minimum Z.
                foreach (Point p in PointsTemp) {
                    Point tp1 = new Point();
                    CopyPoint(p, ref tp1);

                    arrangera_punkter.Add(tp1);
                    if (Compare.EQ(p.Z, Bounding_box.MinimumPoint.Z)) {
                        break;
                    }
                }
                // Closes the piece with the corner at the solid's maximum X and minimum Z, on the
                // Y of the list's first point.
                arrangera_punkter.Add(new Point(Bounding_box.MaximumPoint.X, (PointsTemp[0] as Point).Y, Bounding_box.MinimumPoint.Z));

                // Runs only when both LeftSlot points are set and the piece contains the point at
                // the slot start's X and Z, found by Point equality. Then every point whose X
                // passes Compare.EQ against the start X takes the end X.
                if (layout.LeftSlot.StartPoint != null) {
                    if (layout.LeftSlot.EndPoint != null) {
                        Point OriginalPoint = new Point(layout.LeftSlot.StartPoint.X, (PointsTemp[0] as Point).Y, layout.LeftSlot.StartPoint.Z);
                        if (arrangera_punkter.Contains(OriginalPoint)) {
                            foreach (Point Pt in arrangera_punkter) {
                                if (Compare.EQ(Pt.X, layout.LeftSlot.StartPoint.X)) {
                                    Pt.X = layout.LeftSlot.EndPoint.X;
                                }
                            }
                        }
                    }
                }
                // Same rule as for LeftSlot, but on Z, using LowerSlot.
                if (layout.LowerSlot.StartPoint != null) {
                    if (layout.LowerSlot.EndPoint != null) {
                        Point OriginalPoint = new Point(layout.LowerSlot.StartPoint.X, (PointsTemp[0] as Point).Y, layout.LowerSlot.StartPoint.Z);
                        if (arrangera_punkter.Contains(OriginalPoint)) {
                            foreach (Point Pt in arrangera_punkter) {
                                if (Compare.EQ(Pt.Z, layout.LowerSlot.StartPoint.Z)) {
                                    Pt.Z = layout.LowerSlot.EndPoint.Z;
                                }
                            }
                        }
                    }
                }



                // With either flag set, points at the solid's minimum Z take start_z and points at
                // its maximum X take end_y. With only Exist_End set, start_z still equals the
                // minimum Z, so only X changes.
                if ((Exist_End) || (Exist_Down)) {
                    foreach (Point Pt in arrangera_punkter) {
                        if (Compare.EQ(Pt.Z, Bounding_box.MinimumPoint.Z)) {
                            Pt.Z = start_z;
                        }
                        if (Compare.EQ(Pt.X, Bounding_box.MaximumPoint.X)) {
                            Pt.X = end_y;
                        }
                    }
                }
                // Offsets run before CreateContourPlate so the plate is made from the adjusted
                // points.
                if (arrangera_punkter.Count > 0) {
                    ApplyBrickOffsets(arrangera_punkter, Byggdel);
                    CreateContourPlate(arrangera_punkter, Bounding_box);
                }
            }
            // Create the start wall, because there are no points there.

            Point Low_left_points = new Point(Bounding_box.MinimumPoint.X, (PointsTemp[0] as Point).Y, Bounding_box.MinimumPoint.Z);
            int Pos_low_left = -1;

            // The minimum-X piece is built only when the rotated list holds no point equal to the
            // corner at minimum X and minimum Z.
            if (!PointsTemp.Contains(Low_left_points)) {
                selected_points = new ArrayList();

                // Walks backward from the index FindMaxPointIndex returns down to index 1, so
                // index 0 is never taken. It stops after the first point whose Z passes Compare.EQ
                // against the minimum Z. If that index is 0 or less, no points are taken.
                Pos_low_left = FindMaxPointIndex(PointsTemp, Bounding_box);
                for (int i = Pos_low_left; i > 0; i--) {
                    Point tempPoint = PointsTemp[i] as Point;
                    Point p = new Point();
                    CopyPoint(tempPoint, ref p);

                    selected_points.Add(p);
                    if (Compare.EQ(tempPoint.Z, Bounding_box.MinimumPoint.Z)) {
                        break;
                    }
                }
                // The corner at minimum X and minimum Z closes the piece.
                selected_points.Add(new Point(Bounding_box.MinimumPoint.X, (PointsTemp[0] as Point).Y, Bounding_box.MinimumPoint.Z));

                //Add last to first point and continue with one beyond that, then remove all up to that point.
                if (selected_points.Count > 1) {
                    // Appending the items in reverse and then removing the first removeCount
                    // reverses the list; e.g. P,Q,R becomes P,Q,R,R,Q,P and then R,Q,P, so the
                    // added corner comes first.
                    int removeCount = selected_points.Count;
                    for (int i = selected_points.Count - 1; i >= 0; i--) {
                        selected_points.Add(selected_points[i]);
                    }
                    selected_points.RemoveRange(0, removeCount);
                }


                // Same slot rule as above, but with RightSlot on X.
                if (layout.RightSlot.StartPoint != null) {
                    if (layout.RightSlot.EndPoint != null) {
                        Point OriginalPoint = new Point(layout.RightSlot.StartPoint.X, (PointsTemp[0] as Point).Y, layout.RightSlot.StartPoint.Z);
                        if (selected_points.Contains(OriginalPoint)) {
                            foreach (Point Pt in selected_points) {
                                if (Compare.EQ(Pt.X, layout.RightSlot.StartPoint.X)) {
                                    Pt.X = layout.RightSlot.EndPoint.X;
                                }
                            }
                        }
                    }
                }
                // Same LowerSlot rule on Z as for the maximum-X piece.
                if (layout.LowerSlot.StartPoint != null) {
                    if (layout.LowerSlot.EndPoint != null) {
                        Point OriginalPoint = new Point(layout.LowerSlot.StartPoint.X, (PointsTemp[0] as Point).Y, layout.LowerSlot.StartPoint.Z);
                        if (selected_points.Contains(OriginalPoint)) {
                            foreach (Point Pt in selected_points) {
                                if (Compare.EQ(Pt.Z, layout.LowerSlot.StartPoint.Z)) {
                                    Pt.Z = layout.LowerSlot.EndPoint.Z;
                                }
                            }
                        }
                    }
                }
                // With Exist_Start or Exist_Down set, points at the solid's minimum Z take start_z
                // and points at its minimum X take start_y.
                if ((Exist_Start) || (Exist_Down)) {
                    foreach (Point Pt in selected_points) {
                        if (Compare.EQ(Pt.Z, Bounding_box.MinimumPoint.Z)) {
                            Pt.Z = start_z;
                        }
                        if (Compare.EQ(Pt.X, Bounding_box.MinimumPoint.X)) {
                            Pt.X = start_y;
                        }
                    }
                }
                if (selected_points.Count > 0) {
                    ApplyBrickOffsets(selected_points, Byggdel);
                    CreateContourPlate(selected_points, Bounding_box);
                }
            }
            // Create the last line with bricks.
            int Pos_low_right = FindLowestPointIndex(PointsTemp, Bounding_box);

            // A bottom run starts at a point at minimum Z whose predecessor is not at minimum Z.
            // It gathers points that are not at minimum Z and closes at the next minimum-Z point
            // reached while a run is open, which then becomes a plate.
            bool bottom_started = false;
            ArrayList bottom_points = new ArrayList();
            // Walks backward from Pos_low_right down to index 1; an index of -1 runs nothing.
            // These are the PointsTemp objects themselves, not copies, so the slot and Exist_Down
            // edits below change the shared points.
            for (int i = Pos_low_right; i > 0; i--) {
                Point current = PointsTemp[i] as Point;
                // This branch is tested first, so a minimum-Z point whose predecessor is above the
                // bottom always starts or restarts a run, even when a run is already open.
                if (Compare.EQ(current.Z, Bounding_box.MinimumPoint.Z) && Compare.NE((PointsTemp[i - 1] as Point).Z, Bounding_box.MinimumPoint.Z)) {
                    bottom_started = true;
                    bottom_points.Insert(0, PointsTemp[i]);
                } else if (Compare.NE(current.Z, Bounding_box.MinimumPoint.Z)) {
                    bottom_points.Insert(0, PointsTemp[i]);
                } else if (Compare.EQ(current.Z, Bounding_box.MinimumPoint.Z) && bottom_started) {
                    bottom_points.Insert(0, PointsTemp[i]);
                    bottom_started = false;

                    if (layout.LowerSlot.StartPoint != null) {
                        if (layout.LowerSlot.EndPoint != null) {
                            Point OriginalPoint = new Point(layout.LowerSlot.StartPoint.X, (PointsTemp[0] as Point).Y, layout.LowerSlot.StartPoint.Z);
                            if (bottom_points.Contains(OriginalPoint)) {
                                foreach (Point Pt in bottom_points) {
                                    if (Compare.EQ(Pt.Z, layout.LowerSlot.StartPoint.Z)) {
                                        Pt.Z = layout.LowerSlot.EndPoint.Z;
                                    }
                                }
                            }
                        }
                    }
                    // Bottom runs only get the Z move to start_z: they get no X change and no
                    // ApplyBrickOffsets call.
                    if (Exist_Down) {
                        foreach (Point Pt in bottom_points) {
                            if (Compare.EQ(Pt.Z, Bounding_box.MinimumPoint.Z)) {
                                Pt.Z = start_z;
                            }
                        }
                    }
                    CreateContourPlate(bottom_points, Bounding_box);
                    // Clearing lets the next run start empty; bottom_started is already false
                    // here.
                    bottom_points.Clear();
                }
            }
        }
        //---
        private void ApplyBrickOffsets(ArrayList Points, Part hj) {
            // If Compare.ZR holds for OutInclinedLine, or IsEnabled is false, every offset in this
            // method is skipped, including the horizontal and vertical ones.
            if (pelnovel.Compare.ZR(settings.OutInclinedLine)) {
                return;
            }
            if (!IsEnabled) {
                return;
            }
            // The solid's Z extents decide which points count as lying on the top or the bottom.
            Solid b = hj.GetSolid();
            List<Point> pts = new List<Point>();

            // Neighbours wrap, so index 0's predecessor is the last point. A point is kept when
            // Compare.NE holds on both X and Z against its predecessor, or against its successor.
            for (int i = 0; i < Points.Count; i++) {
                Point p1 = (i - 1 < 0 ? Points[Points.Count - 1] : Points[i - 1]) as Point;
                Point p2 = (Points[i] as Point);
                Point p3 = (Points[(i + 1) % Points.Count] as Point);
                if (((Compare.NE(p2.X, p1.X)) && (Compare.NE(p2.Z, p1.Z))) || ((Compare.NE(p2.X, p3.X)) && (Compare.NE(p2.Z, p3.Z)))) {
                    pts.Add(p2);
                }
            }

         
            // Works on consecutive pairs from pts, which need not be adjacent in Points; with
            // fewer than two kept points nothing changes.
            if (pts.Count > 1)
            {
                for (int ipts = 0; ipts < pts.Count - 1; ipts++)
                {
                    Point Pstar = pts[ipts];
                    Point Pend = pts[ipts + 1];
                    Line L1 = new Line(Pstar, Pend);
                    // IndexOf returns the first point equal to each end, by Point equality.
                    int t = Points.IndexOf(Pstar);
                    int tm = Points.IndexOf(Pend);

                    // t1 is the point before Pstar and tp the point after Pend, both wrapping
                    // around the list.
                    Point t1 = Points[t - 1 < 0 ? Points.Count - 1 : t - 1] as Point;
                    Point tp = Points[(tm + 1) % Points.Count] as Point;

                    if (Compare.NZ(settings.OutHorMTTop))
                    {
                        Point Pm_top_1 = null;
                        Point Pm_top_2 = null;
                        Point Pm_top_3 = null;

                        // Chooses three points to move. If Pstar is off the top while t1 and tp
                        // are on it, the order depends on whether Pstar shares X with t1 or with
                        // Pend. Otherwise a Pstar on the top starts the order.
                        if ((Compare.NE(Pstar.Z, b.MaximumPoint.Z)) && (Compare.EQ(t1.Z, b.MaximumPoint.Z)) && (Compare.EQ(tp.Z, b.MaximumPoint.Z)))
                        {
                            if (Compare.EQ(Pstar.X, t1.X))
                            {
                                Pm_top_1 = Pend;
                                Pm_top_2 = t1;
                                Pm_top_3 = Pstar;
                            }
                            else
                            {
                                if (Compare.EQ(Pstar.X, Pend.X))
                                {
                                    Pm_top_1 = t1;
                                    Pm_top_2 = Pstar;
                                    Pm_top_3 = Pend;
                                }
                            }
                        }
                        else
                        {
                            if (Compare.EQ(Pstar.Z, b.MaximumPoint.Z))
                            {
                                Pm_top_1 = Pstar;
                                Pm_top_2 = t1;
                                Pm_top_3 = Pend;
                            }
                        }

                        // Pm_top_1 goes down by OutHorMTTop, e.g. Z 3000 to 2980 for 20. Pm_top_2,
                        // Pm_top_3 and tp go down too if they lie on the solid's top. These are
                        // the Point objects held in Points, so the outline itself changes.
                        if ((Pm_top_1 != null) && (Pm_top_2 != null) && (Pm_top_3 != null))
                        {
                            Line L2 = new Line(Pm_top_1, new Point(Pm_top_1.X, Pm_top_1.Y, Pm_top_1.Z - settings.OutHorMTTop));
                            Pm_top_1.Z -= settings.OutHorMTTop;

                            if ((Compare.EQ(Pm_top_3.Z, b.MaximumPoint.Z)) && (Compare.NZ(settings.OutHorMTTop)))
                            {
                                Pm_top_3.Z -= settings.OutHorMTTop;
                            }
                            if ((Compare.EQ(Pm_top_2.Z, b.MaximumPoint.Z)) && (Compare.NZ(settings.OutHorMTTop)))
                            {
                                Pm_top_2.Z -= settings.OutHorMTTop;
                            }

                            if ((Compare.EQ(tp.Z, b.MaximumPoint.Z)) && (Compare.NZ(settings.OutHorMTTop)))
                            {
                                tp.Z -= settings.OutHorMTTop;
                            }
                            Line L3 = new Line(Pm_top_1, Pm_top_3);

                            // h is the angle in radians between the segment Pstar→Pend and the
                            // downward line from Pm_top_1.
                            double h = L1.Direction.GetAngleBetween(L2.Direction);

                            // 1.5707963267948966 is π/2 to double precision, so RetV is the
                            // complement of h.
                            double RetV = (1.5707963267948966 - h);

                            // Example: h = π/3 gives RetV = π/6 and tan 0.577, so OutHorMTTop 10
                            // gives lk ≈ 17.32 and Pm_top_1 moves +17.32 in X. lk is 0 when
                            // Compare.NZ fails on RetV.
                            double lk = Compare.NZ(RetV) ? (settings.OutHorMTTop / System.Math.Tan(RetV)) : 0;
                            Pm_top_1.X += lk;
                        }

                    }
                    // Mirrors the top case against the solid's minimum Z: points move up by
                    // OutHorMTBottom instead of down.
                    if (Compare.NZ(settings.OutHorMTBottom))
                    {
                        Point Pm_bot_1 = null;
                        Point Pm_bot_2 = null;
                        Point Pm_bot_3 = null;


                        if ((Compare.NE(Pstar.Z, b.MinimumPoint.Z)) && (Compare.EQ(t1.Z, b.MinimumPoint.Z)) && (Compare.EQ(tp.Z, b.MinimumPoint.Z))) {
                            if (Compare.EQ(Pstar.X, t1.X)) {
                                Pm_bot_1 = Pend;
                                Pm_bot_2 = t1;
                                Pm_bot_3 = Pstar;
                            } else {
                                if (Compare.EQ(Pstar.X, Pend.X)) {
                                    Pm_bot_1 = t1;
                                    Pm_bot_2 = Pstar;
                                    Pm_bot_3 = Pend;
                                }
                            }
                        } else {
                            if (Compare.EQ(Pstar.Z, b.MinimumPoint.Z)) {
                                Pm_bot_1 = Pstar;
                                Pm_bot_2 = t1;
                                Pm_bot_3 = Pend;
                            }
                        }

                        if ((Pm_bot_1 != null) && (Pm_bot_2 != null) && (Pm_bot_3 != null)) {
                            Line L2 = new Line(Pm_bot_1, new Point(Pm_bot_1.X, Pm_bot_1.Y, (Pm_bot_1.Z + settings.OutHorMTBottom)));
                            Pm_bot_1.Z += settings.OutHorMTBottom;

                            if ((Compare.EQ(Pm_bot_3.Z, b.MinimumPoint.Z)) && (Compare.NZ(settings.OutHorMTBottom))) {
                                Pm_bot_3.Z += settings.OutHorMTBottom;
                            }
                            if ((Compare.EQ(Pm_bot_2.Z, b.MinimumPoint.Z)) && (Compare.NZ(settings.OutHorMTBottom))) {
                                Pm_bot_2.Z += settings.OutHorMTBottom;
                            }

                            if ((Compare.EQ(tp.Z, b.MinimumPoint.Z)) && (Compare.NZ(settings.OutHorMTBottom))) {
                                tp.Z += settings.OutHorMTBottom;
                            }
                            Line L3 = new Line(Pm_bot_1, Pm_bot_3);

                            double h = L1.Direction.GetAngleBetween(L2.Direction);
                            double RetV = (1.5707963267948966 - h);

                            double lk = Compare.NZ(RetV) ? (settings.OutHorMTBottom / System.Math.Tan(RetV)) : 0;
                            // X moves the opposite way to the top case, by the same tangent rule.
                            Pm_bot_1.X -= lk;
                        }

                    }
                    Line Line_1 = new Line(Pstar, Pend);
                    Line Line_2 = new Line(Pend, tp);
                    Line Line_3 = new Line(Pstar, t1);

                    Vector tVec1 = Line_1.Direction;
                    // The cross product with the Y axis is perpendicular to the segment and to Y;
                    // e.g. direction (1,0,0) gives (0,0,-1000).
                    Vector tVec2 = new Vector(0, 1000, 0).Cross(tVec1);
                    CoordinateSystem tm_CS_2 = new CoordinateSystem();
                    tm_CS_2.Origin = Pstar;
                    tm_CS_2.AxisX = tVec2;
                    tm_CS_2.AxisY = tVec1;

                    // Pstar and Pend are registered with SetPlane, and their X shift by
                    // OutInclinedLine happens between Begin, with the segment-based coordinate
                    // system, and End.
                    SetPlane m_SetPlane = new SetPlane(model);
                    m_SetPlane.AddPoints(Pstar);
                    m_SetPlane.AddPoints(Pend);
                    m_SetPlane.Begin(tm_CS_2);
                    Pstar.X += settings.OutInclinedLine;
                    Pend.X += settings.OutInclinedLine;
                    m_SetPlane.End();
                    Line L = new Line(Pstar, Pend);
                    LineSegment ls = null;
                    // Where LineToLine returns a segment, Pstar and Pend take the X and Z of its
                    // Point1 on the lines toward t1 and tp, so the shifted edge ends on its
                    // neighbouring edges.
                    ls = Intersection.LineToLine(L, Line_3);
                    LineSegment ls1 = null;
                    ls1 = Intersection.LineToLine(L, Line_2);
                    if (ls != null) {
                        Pstar.X = ls.Point1.X;
                        Pstar.Z = ls.Point1.Z;
                    }
                    if (ls1 != null) {
                        Pend.X = ls1.Point1.X;
                        Pend.Z = ls1.Point1.Z;
                    }

                    // Left vertical offset. Pm1 is Pstar and Pm3 is Pend; Pm2 is set but never
                    // read.
                    if (Compare.NZ(settings.OutVerMALeft)) {
                        Point Pm1 = null;
                        Point Pm2 = null;
                        Point Pm3 = null;

                        Pm1 = Pstar;
                        Pm2 = t1;
                        Pm3 = Pend;


                        if ((Pm1 != null) && (Pm2 != null) && (Pm3 != null)) {
                            double sign;

                            sign = 1;

                            Point Plim = new Point((Pm3.X - settings.OutVerMALeft), Pm3.Y, Pm3.Z);

                            Line L2 = new Line(Pm1, new Point((Pm1.X) - settings.OutVerMALeft, Pm1.Y, Pm1.Z));
                            Line Line1 = new Line(Pm1, Pm3);
                            L2 = new Line(Plim, Pm3);

                            // Example for this branch: Pm1 (0,0,100), Pm3 (100,0,0) and
                            // OutVerMALeft 10 give Plim (90,0,0). The angle between (100,0,-100)
                            // and (10,0,0) is 45°, so tan is 1 and Pend.Z rises from 0 to 10.
                            if (Compare.GT(Pm1.Z, Pm3.Z) && Compare.LE(Pm1.X, Pm3.X)) {
                                sign = 1;
                                Plim = new Point((Pm3.X - settings.OutVerMALeft), Pm3.Y, Pm3.Z);

                                Line1 = new Line(Pm1, Pm3);
                                L2 = new Line(Plim, Pm3);


                                double Ang2 = Line1.Direction.GetAngleBetween(L2.Direction);
                                double RetV = settings.OutVerMALeft * System.Math.Tan(Ang2);

                                Pend.Z += (RetV * sign);
                            }

                            // Both branches can run for the same pair when Compare.LE and
                            // Compare.GE both hold on X. This one lowers Pm1 by the tangent
                            // amount.
                            if (Compare.GT(Pm1.Z, Pm3.Z) && Compare.GE(Pm1.X, Pm3.X)) {
                                sign = -1;
                                Plim = new Point((Pm1.X - settings.OutVerMALeft), Pm1.Y, Pm1.Z);

                                Line1 = new Line(Pm3, Pm1);
                                L2 = new Line(Plim, Pm1);

                                double Ang2 = Line1.Direction.GetAngleBetween(L2.Direction);
                                double RetV = settings.OutVerMALeft * System.Math.Tan(Ang2);

                                Pm1.Z += (RetV * sign);
                            }
                        }
                    }
                    // Right vertical offset with OutVerMARight, tested with Compare.LT on Z. Plim
                    // sits to the right of Pm3.
                    if (Compare.NZ(settings.OutVerMARight)) {
                        Point Pm1 = null;
                        Point Pm2 = null;
                        Point Pm3 = null;

                        Pm1 = Pstar;
                        Pm2 = t1;
                        Pm3 = Pend;


                        if ((Pm1 != null) && (Pm2 != null) && (Pm3 != null)) {
                            double sign;

                            sign = 1;

                            Point Plim = new Point((Pm1.X - settings.OutVerMARight), Pm3.Y, Pm3.Z);

                            Line Line1 = new Line(Pm1, new Point((Pm1.X) + settings.OutVerMARight, Pm1.Y, Pm1.Z));
                            Line1 = new Line(Pm1, Pm3);
                            Line L2 = new Line(Plim, Pm3);

                            // This branch lowers Pend.Z by OutVerMARight times the tangent of the
                            // angle at Pm3.
                            if (Compare.LT(Pm1.Z, Pm3.Z) && Compare.GE(Pm1.X, Pm3.X)) {
                                sign = -1;
                                Plim = new Point((Pm3.X + settings.OutVerMARight), Pm3.Y, Pm3.Z);

                                Line1 = new Line(Pm1, Pm3);
                                L2 = new Line(Plim, Pm3);

                                double h1 = Line1.Direction.GetAngleBetween(L2.Direction);
                                double RetV = settings.OutVerMARight * System.Math.Tan(h1);
                                Pend.Z += (RetV * sign);
                            }

                            // This branch raises Pm1.Z, measuring the angle from Pm3 toward Pm1.
                            if (Compare.LT(Pm1.Z, Pm3.Z) && Compare.LE(Pm1.X, Pm3.X)) {
                                sign = 1;
                                Plim = new Point((Pm3.X + settings.OutVerMARight), Pm3.Y, Pm3.Z);

                                Line1 = new Line(Pm3, Pm1);
                                L2 = new Line(Plim, Pm3);

                                double h1 = Line1.Direction.GetAngleBetween(L2.Direction);
                                double RetV = settings.OutVerMARight * System.Math.Tan(h1);

                                Pm1.Z += (RetV * sign);
                            }
                        }
                    }
                }
            }
        }
        //---
        private int FindLowestPointIndex(ArrayList PointsTemp, Solid Bounding_box) {
            // Starts from the solid's maximum point. A point replaces it when Compare.LT holds on
            // Z, or when Z passes Compare.EQ, Compare.LT holds on X and the next point (wrapping)
            // shares its Z. Returns -1 when no list point equals the result.
            Point Low_left_points = Bounding_box.MaximumPoint;
            int Pos_low_left = -1;
            foreach (Point p in PointsTemp) {
                if (Compare.LT(p.Z, Low_left_points.Z)) {
                    CopyPoint(p, ref Low_left_points);
                } else {
                    if (Compare.EQ(p.Z, Low_left_points.Z) && Compare.LT(p.X, Low_left_points.X)) {
                        // Adding Count before the modulo keeps the index non-negative; IndexOf
                        // finds the first equal point.
                        if (Compare.EQ(p.Z, (PointsTemp[(PointsTemp.IndexOf(p) + 1 + PointsTemp.Count) % PointsTemp.Count] as Point).Z)) {
                            CopyPoint(p, ref Low_left_points);
                        }
                    }
                }
            }
            Pos_low_left = PointsTemp.IndexOf(Low_left_points);

            return Pos_low_left;
        }
        //---
        internal bool ValidateLeftEdge(ArrayList PointsTemp, Solid Bounding_box) {
            // Both candidates start at minimum X, one at the top Z and one at the bottom Z, on the
            // first point's Y. The scan replaces them by Compare.GT on X, with ties settled by Z
            // in opposite directions.
            Point top_point = new Point(Bounding_box.MinimumPoint.X, (PointsTemp[0] as Point).Y, Bounding_box.MaximumPoint.Z);
            Point bottom_point = new Point(Bounding_box.MinimumPoint.X, (PointsTemp[0] as Point).Y, Bounding_box.MinimumPoint.Z);

            foreach (Point p in PointsTemp) {
                if (Compare.GT(p.X, top_point.X)) {
                    CopyPoint(p, ref top_point);
                } else {
                    if (Compare.EQ(p.X, top_point.X) && Compare.GT(p.Z, top_point.Z)) {
                        CopyPoint(p, ref top_point);
                    }
                }
                if (Compare.GT(p.X, bottom_point.X)) {
                    CopyPoint(p, ref bottom_point);
                } else {
                    if (Compare.EQ(p.X, bottom_point.X) && Compare.LT(p.Z, bottom_point.Z)) {
                        CopyPoint(p, ref bottom_point);
                    }
                }
            }
            // Both chosen points must be in the outline, by Point equality.
            if (!PointsTemp.Contains(top_point) || !PointsTemp.Contains(bottom_point)) {
                return false;
            }
            // Intersect gives the points where the line through the two corners meets the solid;
            // more than two makes the edge fail.
            ArrayList intersections = Bounding_box.Intersect(bottom_point, top_point);
            if (intersections.Count > 2) {
                return false;
            }
            return true;
        }
        //---
        internal bool ValidateRightEdge(ArrayList PointsTemp, Solid Bounding_box) {
            // Mirrors ValidateLeftEdge from the maximum-X side, replacing candidates by Compare.LT
            // on X.
            Point top_point = new Point(Bounding_box.MaximumPoint.X, (PointsTemp[0] as Point).Y, Bounding_box.MaximumPoint.Z);
            Point bottom_point = new Point(Bounding_box.MaximumPoint.X, (PointsTemp[0] as Point).Y, Bounding_box.MinimumPoint.Z);

            foreach (Point p in PointsTemp) {
                if (Compare.LT(p.X, top_point.X)) {
                    CopyPoint(p, ref top_point);
                } else {
                    if (Compare.EQ(p.X, top_point.X) && Compare.GT(p.Z, top_point.Z)) {
                        CopyPoint(p, ref top_point);
                    }
                }
                if (Compare.LT(p.X, bottom_point.X)) {
                    CopyPoint(p, ref bottom_point);
                } else {
                    if (Compare.EQ(p.X, bottom_point.X) && Compare.LT(p.Z, bottom_point.Z)) {
                        CopyPoint(p, ref bottom_point);
                    }
                }
            }
            if (!PointsTemp.Contains(top_point) || !PointsTemp.Contains(bottom_point)) {
                return false;
            }
            ArrayList intersections = Bounding_box.Intersect(bottom_point, top_point);
            if (intersections.Count > 2) {
                return false;
            }
            return true;
        }
        //---
        private bool ValidateBottomEdge(ArrayList PointsTemp, Solid Bounding_box) {
            // Both bottom corners, at minimum and maximum X on minimum Z, must be in the outline
            // by Point equality.
            Point right_point = new Point(Bounding_box.MaximumPoint.X, (PointsTemp[0] as Point).Y, Bounding_box.MinimumPoint.Z);
            Point left_point = new Point(Bounding_box.MinimumPoint.X, (PointsTemp[0] as Point).Y, Bounding_box.MinimumPoint.Z);

            if (!PointsTemp.Contains(right_point)) {
                return false;
            }
            if (!PointsTemp.Contains(left_point)) {
                return false;
            }
            // More than two crossings of the solid along the bottom line make the edge fail.
            ArrayList intersections = Bounding_box.Intersect(left_point, right_point);
            if (intersections.Count > 2) {
                return false;
            }
            return true;
        }

        #endregion
    }//end of class
}//end of namespace 
