/*
 * Draws a rebar marking in a Tekla drawing view for a set of rebar groups and single bars. The
 * first group, or else the first single bar, becomes the reference reinforcement. The model work
 * plane is switched to the view's coordinate system, an anchor point is found on the bars, and
 * from it the method lays out a first line, a symbol line and a bottom leader, then adds
 * connector, dimension or open-section lines. The layout fields indexCB1 to indexCB5 choose which
 * lines are drawn. Symbols and mark texts come last, and the attributes file and work plane are
 * then restored. FilterSymbols and CompareSymbolsByPoint prepare the symbol row, and the partial
 * class's fields carry state between these steps and the helper methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Tekla.Structures.Model;
using Tm = Tekla.Structures.Model;
using Tekla.Structures.Drawing;
using DM = Tekla.Structures.Drawing;
using Tekla.Structures.Geometry3d;
using System.Collections;
using TSG = Tekla.Structures.Geometry3d;
using TSMU = Tekla.Structures.Model.UI;
using pelnovel;
using Tekla.Structures.Model.Operations;
using Line = Tekla.Structures.Drawing.Line;

namespace SoldaLix
{
    public partial class RGMarking
    {
        /// <summary>
        /// Lays out and inserts every line of one marking between point1 (picked on the bars) and
        /// point2 (where the mark goes). The marking is built in the view's coordinate system, and
        /// the result is also stored in fields such as FirstLine, BottomLine, LeaderLine, lineList,
        /// IsFlipped and IsMirrored, which later helpers read. Groups take priority over single
        /// bars when the reference reinforcement is chosen.
        /// </summary>
        public void DrawRGMarking(View viewB, Point point1, Point point2, List<rebGroup> rebarL, List<rebSingle> rebarS)
        {
            if (rebarL != null && rebarL.Count > 0)
            {
                rebarGroup = rebarL[0].rebarGroup;
                reinforcement = rebarGroup;
            }
            else
            {
                if (rebarS != null && rebarS.Count > 0)
                {
                    singleRebar = rebarS[0].singleRebar;
                    reinforcement = singleRebar;
                }
            }
            rebarList = rebarL;
            rebarSingle = rebarS;
            view = viewB;
            // The current plane is saved before anything changes, so that both exits can put it
            // back. The model is switched to the global plane and then to a plane built from the
            // view's display coordinate system, so the points below are handled in that system.
            CoordinateSystem v = view.DisplayCoordinateSystem;
            WorkPlaneHandler WPHandler = model.GetWorkPlaneHandler();
            TransformationPlane TransformationPlane = WPHandler.GetCurrentTransformationPlane();
            model.GetWorkPlaneHandler().SetCurrentTransformationPlane(new Tekla.Structures.Model.TransformationPlane());
            Tekla.Structures.Model.TransformationPlane TransformationPlane2 = new Tekla.Structures.Model.TransformationPlane(v);
            WPHandler.SetCurrentTransformationPlane(TransformationPlane2);
            // If the attributes file cannot be prepared, nothing is drawn. Only the work plane is
            // restored on this path, because RestoreModelAttributesFile is called only at the
            // normal end.
            if (!CreateModelAttributesFile())
            {
                WPHandler.SetCurrentTransformationPlane(TransformationPlane);
                return;
            }
            Point p4 = null, p5 = null;
            // For modes 2 and 3, p4 is a point 1000 units from point2 along X (mode 2) or Y (mode
            // 3). p5 takes point2's coordinate on that axis and point1's on the other. Both are
            // passed to findPoint3 to locate the anchor; for other modes they stay null.
            if (indexCB1 == 2)
            {
                p4 = new Point(point2.X + 1000, point2.Y, point2.Z);
                p5 = new Point(point2.X, point1.Y, point2.Z);
            }
            if (indexCB1 == 3)
            {
                p4 = new Point(point2.X, point2.Y + 1000, point2.Z);
                p5 = new Point(point1.X, point2.Y, point2.Z);
            }
            Point point = new Point();
            if (reinforcement != null)
            {
                reinforcement.Select();
                point = findPoint3(point1, point2, reinforcement, p4, p5);
            }
            // barStart and barEnd are the reference bar's axis: the group's start and end points,
            // or, for a single bar, the longest segment of its first geometry.
            // GetLongestSegmentIndex gives i, and the segment runs from shape point i to point
            // i+1.
            Point barStart = new Point();
            Point barEnd = new Point();
            if (rebarGroup != null)
            {
                barStart = rebarGroup.StartPoint;
                barEnd = rebarGroup.EndPoint;
            }
            else
            if (singleRebar != null)
            {
                ArrayList allgeoms = singleRebar.GetRebarGeometries(false);
                RebarGeometry geom = allgeoms[0] as RebarGeometry;
                if (geom != null)
                {
                    int iNum = GetLongestSegmentIndex(singleRebar);
                    ArrayList points = geom.Shape.Points;
                    barStart = points[iNum] as Point;
                    barEnd = points[iNum + 1] as Point;
                }
            }
            Vector viewDirection = new Vector(point - point1);
            Vector forcedDirection = new Vector(baseDirection);
            // When the found point coincides with point1, the offset viewDirection is zero. A direction
            // perpendicular to baseDirection is used instead: rotated 90° in XY, or with axes
            // swapped when baseDirection has no XY part.
            if (Compare.ZR(viewDirection.X) && Compare.ZR(viewDirection.Y) && Compare.ZR(viewDirection.Z))
                if (Compare.NZ(forcedDirection.X) || Compare.NZ(forcedDirection.Y))
                    viewDirection = new Vector(-forcedDirection.Y, forcedDirection.X, forcedDirection.Z);
                else
                    viewDirection = new Vector(-forcedDirection.Z, forcedDirection.Y, forcedDirection.X);
            // Marks are added for every group and every single bar, not only the reference one,
            // and all use the same anchor and directions.
            for (int jj = 0; jj < rebarList.Count; jj++)
                AddRebarMarks(rebarList[jj].rebarGroup, viewDirection, point, point1, forcedDirection, point2, rebarList[jj].reinforcementGroup);
            for (int jj = 0; jj < rebarSingle.Count; jj++)
                AddRebarMarks(rebarSingle[jj].singleRebar, viewDirection, point, point1, forcedDirection, point2, rebarSingle[jj].reinforcementSingle);

            // On each axis where point1 and the anchor agree, the bar ends are snapped onto the
            // anchor's coordinate, which flattens the bar axis into the plane through the anchor.
            if (Compare.EQ(point1.X, point.X))
            {
                barStart.X = point.X;
                barEnd.X = point.X;
            }
            if (Compare.EQ(point1.Y, point.Y))
            {
                barStart.Y = point.Y;
                barEnd.Y = point.Y;
            }
            if (Compare.EQ(point1.Z, point.Z))
            {
                barStart.Z = point.Z;
                barEnd.Z = point.Z;
            }
            Distance.PointToPoint(barStart, point);
            Distance.PointToPoint(barEnd, point);
            Point firstLineStart = new Point(point);
            Point firstLineEnd = point1;
            bool anchorProjected = false;
            StartPoint = new Point();
            EndPoint = new Point();
            // Duplicate symbol points are removed, then the rest are sorted by X and then Y.
            // StartPoint is the last point and EndPoint the first; if StartPoint is the nearer one
            // to the anchor, the list is reversed. StartPoint therefore ends up as the symbol
            // farther from the anchor and EndPoint as the nearer one.
            if (LineSymbolList != null && LineSymbolList.Count > 0)
            {
                FilterSymbols(ref LineSymbolList);
                LineSymbolList.Sort(new Comparison<lineAndSymbol>(CompareSymbolsByPoint));
                StartPoint = LineSymbolList[LineSymbolList.Count - 1].point; EndPoint = LineSymbolList[0].point;
                if (Compare.LT(Distance.PointToPoint(StartPoint, point), Distance.PointToPoint(EndPoint, point)))
                {
                    LineSymbolList.Reverse(); StartPoint = LineSymbolList[LineSymbolList.Count - 1].point; EndPoint = LineSymbolList[0].point;
                }

                p5 = null;

                // The first line ends at the farther symbol, so it runs from the anchor across the
                // whole symbol row.
                firstLineEnd = new Point(StartPoint);
                // A non-null projection means the anchor projects onto the symbol line. The anchor
                // then moves onto that line and anchorProjected marks this for the open-section branch.
                p5 = ProjectOntoLine(StartPoint, EndPoint, point, false);

                // A projection onto the row puts the anchor on the symbol line, and the first line
                // then starts at the nearer symbol. Otherwise, if the row has more than one
                // distinct point, the reverse projection is tried with the other flag, and the
                // anchor moves only if that projection lands somewhere new.
                if (p5 != null)
                {
                    firstLineStart = new Point(EndPoint);
                    point = p5; anchorProjected = true;
                }
                else
                    if (!Point.AreEqual(StartPoint, EndPoint))
                {
                    p5 = ProjectOntoLine(EndPoint, StartPoint, point, true);
                    if (p5 != null && !Point.AreEqual(p5, point))
                    {
                        point = p5; firstLineStart = p5;
                    }
                }
            }
            else
            {
                // With no symbols the symbol line shrinks to the anchor itself.
                StartPoint = point; EndPoint = point;
            }
            FirstLine = new Line(view, firstLineStart, firstLineEnd);
            // The leader offset normally points from the anchor towards point2. When the two
            // coincide in the view plane, a perpendicular to the first line is used instead: a
            // direction of (0,5,0) gives (-5,0,0), and (3,4,0) gives (4,-3,0).
            Vector leaderOffset = new Vector(point2 - point);
            if (Compare.EQ(point2.X, point.X) && Compare.EQ(point2.Y, point.Y))
            {
                leaderOffset = new Vector(firstLineStart - firstLineEnd);
                if (Compare.ZR(leaderOffset.X))
                    leaderOffset = new Vector(-1 * leaderOffset.Y, leaderOffset.X, 0);
                else leaderOffset = new Vector(leaderOffset.Y, -1 * leaderOffset.X, 0);
            }
            // && binds tighter than ||, so this covers modes 1 and 5, mode 3 when point1 and the
            // anchor share X, and mode 2 when they share Y. In these cases the offset runs along
            // the first line itself.
            if (indexCB1 == 1 || indexCB1 == 5 || (Compare.EQ(point1.X, point.X) && indexCB1 == 3 || Compare.EQ(point1.Y, point.Y) && indexCB1 == 2))
                leaderOffset = new Vector(firstLineStart - firstLineEnd);
            // The offset is normalised and then stretched to the widest mark text. With a width of
            // 12 the bottom leader becomes 12 units long; a width of 0 or less leaves it one unit
            // long.
            leaderOffset.Normalize();
            MarkItemList = CollectMarkGroups();
            double propord = GetMaxMarkTextWidth();
            if (Compare.GT(propord, 0))
                leaderOffset *= propord;
            Point bottomLineEnd = new Point(point2.X + leaderOffset.X, point2.Y + leaderOffset.Y,
               0);// Конечная точка выноски (первая  u1)
            Point rightLineEnd = null;
            // In these modes the bottom leader starts from the anchor, not from point2. Mode 5
            // sets its own end further down.
            if (indexCB1 == 1 || Compare.EQ(point1.X, point.X) && indexCB1 == 3 || Compare.EQ(point1.Y, point.Y) && indexCB1 == 2)
            {
                bottomLineEnd = new Point(point.X + leaderOffset.X, point.Y + leaderOffset.Y, 0);
            }
            if (indexCB1 == 5)
            {
                // ii gives the side of the anchor that the leader runs to. For markDirection 1 it
                // flips when the row's start lies to the right of its reference point, or at the
                // same X and lower. For markDirection 2 it flips when the start lies to the left,
                // or at the same X and level or higher. The reference is EndPoint, or the anchor
                // when Geo.CompareTwoPoints3D matches StartPoint with EndPoint.
                int ii = 1;
                if (markDirection == 1)
                {
                    if (Geo.CompareTwoPoints3D(StartPoint, EndPoint))
                    {
                        if (Compare.GT(StartPoint.X, point.X) || (Compare.EQ(StartPoint.X, point.X) && Compare.LT(StartPoint.Y, point.Y)))
                            ii = -1;
                    }
                    else
                    {
                        if (Compare.GT(StartPoint.X, EndPoint.X) || (Compare.EQ(StartPoint.X, EndPoint.X) && Compare.LT(StartPoint.Y, EndPoint.Y)))
                            ii = -1;
                    }
                }
                else
                if (markDirection == 2)
                {
                    if (Geo.CompareTwoPoints3D(StartPoint, EndPoint))
                    {
                        if (Compare.LT(StartPoint.X, point.X) || (Compare.EQ(StartPoint.X, point.X) && Compare.GE(StartPoint.Y, point.Y)))
                            ii = -1;
                    }
                    else
                    {
                        if (Compare.LT(StartPoint.X, EndPoint.X) || (Compare.EQ(StartPoint.X, EndPoint.X) && Compare.GE(StartPoint.Y, EndPoint.Y)))
                            ii = -1;
                    }
                }

                bottomLineEnd = new Point(point.X + leaderOffset.X * ii, point.Y + leaderOffset.Y * ii, 0);
                Vector firstLineDirection = new Vector(FirstLine.EndPoint - FirstLine.StartPoint); firstLineDirection.Normalize();
                // When point2 is apart from the anchor, the first line's start is pushed bprop
                // units along the first line. This is allowed only when bprop is positive and
                // shorter than the distance from StartPoint to point2; otherwise bprop is reset to
                // 0 in the field.
                if (!Geo.CompareTwoPoints3D(point, point2))
                {
                    if (Compare.GT(bprop, 0) && Compare.LT(bprop, Distance.PointToPoint(StartPoint, point2)))
                        FirstLine.StartPoint = point + (Point)(firstLineDirection * bprop * ii);
                    else
                    {
                        FirstLine.StartPoint = point; bprop = 0;
                    }
                    // The bottom end moves by the anchor-to-point2 vector, so it becomes point2
                    // plus the signed offset. RightLine repeats the anchor-to-point2 run shifted
                    // by bprop. For example, anchor (0,0), point2 (0,20), bprop 5, direction
                    // (1,0,0) and ii 1 give RightLine from (5,0) to (5,20).
                    Vector anchorToPoint2 = new Vector(point2 - point);
                    bottomLineEnd = bottomLineEnd + (Point)anchorToPoint2;

                    rightLineEnd = new Point(point2 + (Point)(firstLineDirection * bprop * ii));
                    RightLine = new Line(view, FirstLine.StartPoint, rightLineEnd);
                    RightLine.Attributes.Line.Color = GetTeklaColourByComboboxIndex(lineColor2);
                    RightLine.Attributes.Line.Type = Constants.m_lineTypes[lineType2];
                }
            }

            // The bottom leader continues from RightLine's end when one was built, and from the
            // anchor otherwise.
            if (rightLineEnd == null)
                BottomLine = new Line(view, point, bottomLineEnd);
            else
                BottomLine = new Line(view, rightLineEnd, bottomLineEnd);

            // A single symbol in the default spacing mode makes the first line and symbol line use
            // the leader's colour and type. The change stays in the lineColor and lineType fields.
            if (LineSymbolList.Count == 1 && indexCB5 == 0)
            {
                lineColor = lineColor2; lineType = lineType2;
            }
            FirstLine.Attributes.Line.Color = GetTeklaColourByComboboxIndex(lineColor);
            FirstLine.Attributes.Line.Type = Constants.m_lineTypes[lineType];
            BottomLine.Attributes.Line.Color = GetTeklaColourByComboboxIndex(lineColor2);
            BottomLine.Attributes.Line.Type = Constants.m_lineTypes[lineType2];

            // This is the symbol line joining the two outer symbols. It is only created here and
            // is inserted later when symbols are not spread out.
            Line line = new Line(view, StartPoint, EndPoint);
            line.Attributes.Line.Color = GetTeklaColourByComboboxIndex(lineColor);
            line.Attributes.Line.Type = Constants.m_lineTypes[lineType];

            // Closed-section branch: indexCB2 is 0, or mode 1 or 5, or mode 3 with a horizontal
            // first line, or mode 2 with a vertical one, in both of the latter cases only when
            // indexCB2 > 1. Every other case goes to the open-section branch.
            if (indexCB2 == 0 || indexCB1 == 1 || indexCB1 == 5 ||
                (indexCB1 == 3 && indexCB2 > 1 && Compare.EQ(FirstLine.StartPoint.Y, FirstLine.EndPoint.Y)) ||
                (indexCB1 == 2 && indexCB2 > 1 && Compare.EQ(FirstLine.StartPoint.X, FirstLine.EndPoint.X)))
            {
                #region В случае закрытого разреза или вариант с закрытым разрезом ДСЕ и рабочими чертежами
                if (indexCB2 == 0 || indexCB1 == 1 || indexCB1 == 5)
                {
                    // These shifts apply only when symbols are spread at a spacing (indexCB5 > 0
                    // and apropLS > 0) and indexCB4 is 0.
                    if (indexCB5 > 0 && Compare.GT(apropLS, 0))
                    {
                        int r = 1; bool bottomLineShifted = false;
                        // In mode 2, with the first line ending level with the bottom leader, the
                        // leader moves along Y by |point1.Y - point2.Y| towards point2. With
                        // point1.Y = 100 and point2.Y = 40 it moves down by 60. Mode 3 does the
                        // same along X.
                        if (indexCB1 == 2 && Compare.EQ(FirstLine.EndPoint.Y, BottomLine.EndPoint.Y) && indexCB4 == 0)
                        {
                            FirstLine.StartPoint.X = point2.X;
                            if (Compare.GT(point1.Y, point2.Y))
                                r = -1;
                            double diap = Math.Abs(point1.Y - point2.Y);
                            BottomLine.StartPoint.Y = BottomLine.StartPoint.Y + diap * r; BottomLine.EndPoint.Y = BottomLine.EndPoint.Y + diap * r;
                            bottomLineShifted = true;
                        }
                        if (indexCB1 == 3 && Compare.EQ(FirstLine.EndPoint.X, BottomLine.EndPoint.X) && indexCB4 == 0)
                        {
                            FirstLine.StartPoint.Y = point2.Y;
                            double diap = Math.Abs(point1.X - point2.X);
                            if (Compare.GT(point1.X, point2.X))
                                r = -1;
                            BottomLine.StartPoint.X = BottomLine.StartPoint.X + diap * r; BottomLine.EndPoint.X = BottomLine.EndPoint.X + diap * r;
                            bottomLineShifted = true;
                        }
                        // In mode 1 the bottom leader moves by half the symbol row's span. The
                        // move is towards point2, or away from it when indexCB5 > 2. With apropLS
                        // 10 and 5 symbols the shift is 10 × 4 / 2 = 20.
                        if (indexCB1 == 1 && indexCB4 == 0)
                        {
                            Vector shiftDirection = new Vector(point2 - BottomLine.StartPoint);
                            shiftDirection.Normalize();
                            if (indexCB5 > 2)
                                shiftDirection = shiftDirection * -1;
                            BottomLine.StartPoint = new Point(BottomLine.StartPoint + (Point)(shiftDirection * (apropLS * (LineSymbolList.Count - 1) / 2)));
                            BottomLine.EndPoint = new Point(BottomLine.EndPoint + (Point)(shiftDirection * (apropLS * (LineSymbolList.Count - 1) / 2)));
                            bottomLineShifted = true;
                        }
                        // A connector joins the first line's start to the moved leader, and it
                        // becomes LeaderLine. For mode 1 with indexCB5 > 2 it is built in reverse,
                        // because the later DrawLeaderLine call starts the symbols from
                        // LeaderLine's end in that case.
                        if (bottomLineShifted && !Point.AreEqual(FirstLine.StartPoint, BottomLine.StartPoint))
                        {
                            Line line2;
                            if (indexCB1 == 1 && indexCB5 > 2)
                                line2 = new Line(view, BottomLine.StartPoint, FirstLine.StartPoint);
                            else
                                line2 = new Line(view, FirstLine.StartPoint, BottomLine.StartPoint);
                            line2.Attributes.Line.Color = GetTeklaColourByComboboxIndex(lineColor2);
                            line2.Attributes.Line.Type = Constants.m_lineTypes[lineType2];
                            line2.Insert();
                            LeaderLine = line2;
                            // lineList collects the geometry of drawn leader lines without
                            // duplicates, checked through ContainsLine before each add.
                            if (!ContainsLine(line2))
                                lineList.Add(new TSG.Line(line2.StartPoint, line2.EndPoint));
                        }
                    }
                }
                // A mode 3 vertical first line sets IsMirrored, and a mode 2 horizontal one sets
                // IsFlipped. Both flags later change the dimension fallback and where DrawMarks
                // places the text.
                if (indexCB1 == 3 && indexCB2 == 0 && Compare.EQ(FirstLine.StartPoint.X, FirstLine.EndPoint.X))
                    IsMirrored = true;
                if (indexCB1 == 2 && indexCB2 == 0 && Compare.EQ(FirstLine.StartPoint.Y, FirstLine.EndPoint.Y))
                    IsFlipped = true;
                if (indexCB1 == 5)
                    if (indexCB4 == 0 || Compare.ZR(bprop))
                        if (RightLine != null)
                        {
                            RightLine.Insert(); if (!ContainsLine(RightLine))
                                lineList.Add(new TSG.Line(RightLine.StartPoint, RightLine.EndPoint));
                            LeaderLine = RightLine;
                        }

                // With indexCB4 > 0 a dimension line is tried, with a gap equal to the
                // anchor-to-StartPoint distance rounded to 3 decimals. If none comes back, a
                // flipped or mirrored layout whose point2 projects onto the first line gets a
                // plain line to point2. The bottom leader is then moved by the same vector so that
                // it starts at point2.
                if (indexCB4 > 0)
                {
                    Vector firstLineDirection = new Vector(FirstLine.EndPoint - FirstLine.StartPoint);
                    firstLineDirection.Normalize();
                    Vector bottomLineDirection = new Vector(BottomLine.EndPoint - BottomLine.StartPoint);
                    bottomLineDirection.Normalize();
                    double gap = Math.Round(Distance.PointToPoint(point, StartPoint), 3);
                    Line line3 = null;
                    line3 = DrawDimensionLine(point2, gap, firstLineDirection, bottomLineDirection, 1, point);
                    if (line3 == null)
                    {
                        if (IsFlipped || IsMirrored)
                            if (ProjectOntoLine(FirstLine.StartPoint, FirstLine.EndPoint, point2, false) != null)
                                if (indexCB5 > 0 && Compare.GT(apropLS, 0))
                                {
                                    line3 = new Line(view, BottomLine.StartPoint, point2);
                                    Vector shift = new Vector(point2 - BottomLine.StartPoint);
                                    BottomLine.StartPoint += (Point)shift; BottomLine.EndPoint += (Point)shift;
                                }
                    }
                    if (line3 != null && !Point.AreEqual(line3.StartPoint, line3.EndPoint))
                    {
                        // The line is left undrawn for modes 2 and 3 with indexCB2 other than 1,
                        // indexCB5 of 1 or 3, positive spacing, and neither flipped nor mirrored.
                        // When it is drawn, it becomes LeaderLine only if no earlier line took
                        // that role.
                        if (!((indexCB1 == 2 || indexCB1 == 3) && indexCB4 > 0 && indexCB2 != 1 &&
                            (indexCB5 > 0 && (indexCB5 == 1 || indexCB5 == 3) && apropLS > 0 && !IsFlipped && !IsMirrored)))
                        {
                            line3.Attributes.Line.Color = GetTeklaColourByComboboxIndex(lineColor2);
                            line3.Attributes.Line.Type = Constants.m_lineTypes[lineType2];
                            line3.Insert();
                            if (LeaderLine == null)
                            {
                                LeaderLine = line3;
                                if (!ContainsLine(line3))
                                    lineList.Add(new TSG.Line(line3.StartPoint, line3.EndPoint));
                            }
                        }
                    }
                }
                // Without spacing, the symbols sit on the drawn symbol line. An extra line from
                // the first line's start to the nearer symbol is added only when that start does
                // not already project onto the symbol line. Zero-length lines are never inserted.
                if (indexCB5 == 0 || Compare.LE(apropLS, 0))
                {
                    if (!Point.AreEqual(FirstLine.StartPoint, FirstLine.EndPoint))
                    {
                        Line line3 = new Line(view, FirstLine.StartPoint, EndPoint);
                        if (ProjectOntoLine(StartPoint, EndPoint, FirstLine.StartPoint, false) == null)
                            if (!Point.AreEqual(line3.StartPoint, line3.EndPoint))
                            {
                                line3.Attributes.Line.Color = GetTeklaColourByComboboxIndex(lineColor2);
                                line3.Attributes.Line.Type = Constants.m_lineTypes[lineType2];
                                line3.Insert();
                            }
                    }
                    if (!Point.AreEqual(line.StartPoint, line.EndPoint))
                        line.Insert();
                }
                // The bottom leader is inserted when either mark is switched off (flag 0) or when
                // it is longer than 2 units. It is recorded only when it is not parallel to the
                // first line.
                if (mark1Create == 0 || mark2Create == 0 || Compare.GT(Distance.PointToPoint(BottomLine.StartPoint, BottomLine.EndPoint), 2))
                    BottomLine.Insert();
                if (!ContainsLine(BottomLine) && !AreLinesParallel(FirstLine, BottomLine))
                    lineList.Add(new TSG.Line(BottomLine.StartPoint, BottomLine.EndPoint));

                #endregion В случае закрытого разреза или вариант с закрытым разрезом ДСЕ и рабочими чертежами
            }
            else
            {
                #region В случае вскрытого разреза
                // In the open-section branch the symbol line is drawn only when the anchor was
                // moved onto it earlier. The open section itself comes from DrawRebarMarking, and
                // its returned line replaces the bottom leader.
                if (anchorProjected)
                {
                    if (indexCB5 == 0 || Compare.LE(apropLS, 0))
                    {
                        if (!Point.AreEqual(FirstLine.StartPoint, FirstLine.EndPoint))
                        {
                            Line line3 = new Line(view, FirstLine.StartPoint, EndPoint);
                            if (ProjectOntoLine(StartPoint, EndPoint, FirstLine.StartPoint, false) == null)
                                if (!Point.AreEqual(line3.StartPoint, line3.EndPoint))
                                {
                                    line3.Attributes.Line.Color = GetTeklaColourByComboboxIndex(lineColor2);
                                    line3.Attributes.Line.Type = Constants.m_lineTypes[lineType2];
                                    line3.Insert();
                                }
                        }
                        if (!Point.AreEqual(line.StartPoint, line.EndPoint))
                            line.Insert();
                    }
                }
                line = DrawRebarMarking(view, point, point2, point1);// Создание вскрытого разреза РПМ
                if (line != null)
                {
                    BottomLine = line;
                    if (!ContainsLine(BottomLine))
                        lineList.Add(new TSG.Line(BottomLine.StartPoint, BottomLine.EndPoint));
                }
                #endregion В случае вскрытого разреза
            }
            #region Создание текста и знака армирования
            if (LineSymbolList != null)
            {
                // When no connector, right line or dimension line claimed the role, the bottom
                // leader becomes the line that the symbols and marks follow.
                if (LeaderLine == null)
                {
                    LeaderLine = BottomLine;
                    if (!ContainsLine(BottomLine))
                        lineList.Add(new TSG.Line(BottomLine.StartPoint, BottomLine.EndPoint));
                }
                CalculateRebarAngle();
                Vector leaderDirection = new Vector(LeaderLine.EndPoint - LeaderLine.StartPoint);
                leaderDirection.Normalize();
                baseDirection.Normalize();
                // Unspaced symbols are each drawn where they stand. Spaced symbols are laid out by
                // DrawLeaderLine from one end of LeaderLine.
                if (indexCB5 == 0 || Compare.LE(apropLS, 0))
                {
                    if (LineSymbolList != null)
                        for (int jj = 0; jj < LineSymbolList.Count; jj++)
                            DrawSymbol2(LineSymbolList[jj]);
                }
                else
                    if (indexCB5 > 0 && Compare.GT(apropLS, 0))
                {
                    // When the leader runs parallel to the first line, a new leader of length
                    // apropLS × (count - 1) is drawn from the anchor along baseDirection; 4
                    // symbols at spacing 10 give 30. baseDirection is first turned to the bottom
                    // leader's side (angle over 1.571 rad flips it) and is reversed by j when
                    // indexCB5 > 2. These changes stay in the field.
                    if (AreLinesParallel(FirstLine, LeaderLine))
                    {
                        int j = 1;
                        if (indexCB5 > 2)
                            j = -1;
                        Vector bottomLineDirection = new Vector(BottomLine.EndPoint - BottomLine.StartPoint);
                        bottomLineDirection.Normalize();
                        if (Compare.GT(bottomLineDirection.GetAngleBetween(baseDirection), 1.571))
                            baseDirection = baseDirection * -1;
                        Line line4;

                        line4 = new Line(view, point, new Point(point + (Point)(baseDirection * apropLS * (LineSymbolList.Count - 1) * j)));
                        if (!Point.AreEqual(line4.StartPoint, line4.EndPoint))
                        {
                            line4.Attributes.Line.Color = GetTeklaColourByComboboxIndex(lineColor2);
                            line4.Attributes.Line.Type = Constants.m_lineTypes[lineType2];
                            line4.Insert();
                            LeaderLine = line4;
                            if (!ContainsLine(line4))
                                lineList.Add(new TSG.Line(line4.StartPoint, line4.EndPoint));
                            leaderDirection = new Vector(LeaderLine.EndPoint - LeaderLine.StartPoint);
                            leaderDirection.Normalize();
                            // leaderDirection is multiplied by j so that symbols follow the reversed row
                            // direction as well.
                            leaderDirection = leaderDirection * j;
                        }
                    }
                    // In mode 1 with no dimension, reversed spacing and point2 apart from the
                    // anchor, the row starts from LeaderLine's end. Otherwise it starts from its
                    // start.
                    if (indexCB1 == 1 && indexCB4 == 0 && indexCB5 > 2 && !Point.AreEqual(point2, point))
                        DrawLeaderLine(LineSymbolList, LeaderLine.EndPoint, leaderDirection);
                    else
                        DrawLeaderLine(LineSymbolList, LeaderLine.StartPoint, leaderDirection);
                }
            }
            #endregion Создание текста и знака армирования
            // The mark text goes at the bottom leader's start in mode 1, and at point2 in
            // unflipped layouts. Flipped or mirrored layouts use AnchorPoint when it is set.
            // Otherwise they use the bottom leader's X with point2's Y when mirrored, or point2's
            // X with the leader's Y when flipped.
            if (indexCB1 == 1)
                DrawMarks(view, BottomLine, BottomLine.StartPoint, this.reinforcement);
            else if (IsFlipped || IsMirrored)
                if (AnchorPoint != null)
                    DrawMarks(view, BottomLine, AnchorPoint, this.reinforcement);
                else
                    if (IsMirrored)
                    DrawMarks(view, BottomLine, new Point(BottomLine.StartPoint.X, point2.Y), this.reinforcement);
                else
                    DrawMarks(view, BottomLine, new Point(point2.X, BottomLine.StartPoint.Y), this.reinforcement);
            else
                DrawMarks(view, BottomLine, point2, this.reinforcement);
            // The attributes file and then the work plane are restored, in reverse order of setup.
            RestoreModelAttributesFile();
            WPHandler.SetCurrentTransformationPlane(TransformationPlane);
        }
        /// <summary>
        /// Keeps one symbol per distinct point, in first-seen order, and replaces the caller's list
        /// through ref. A later duplicate takes the slot only when it is visible and the kept one
        /// is not, so a visible symbol beats a hidden one at the same spot. seenPoints and filtered
        /// grow together, so an index in one addresses the other.
        /// </summary>
        private void FilterSymbols(ref List<lineAndSymbol> symbols)
        {
            List<TSG.Point> seenPoints = new List<TSG.Point>();
            List<lineAndSymbol> filtered = new List<lineAndSymbol>();
            for (int jj = 0; jj < symbols.Count; jj++)
                if (!ContainsPoint(symbols[jj].point, seenPoints, false))
                {
                    seenPoints.Add(symbols[jj].point);
                    filtered.Add(symbols[jj]);
                }
                else
                {
                    if (symbols[jj].visible)
                    {
                        if (!filtered[seenPoints.IndexOf(symbols[jj].point)].visible)
                            filtered[seenPoints.IndexOf(symbols[jj].point)] = symbols[jj];
                    }
                }
            symbols = filtered;
        }
        /// <summary>
        /// Orders symbols by X and then by Y, both ascending with the Compare tolerance. Points
        /// that Point.AreEqual matches give 0. When X ties, any Y that is not greater gives -1.
        /// </summary>
        private int CompareSymbolsByPoint(lineAndSymbol lt1, lineAndSymbol lt2)
        {
            int function = 0; TSG.Point point = lt1.point; TSG.Point point2 = lt2.point;
            if (!Point.AreEqual(point, point2))
                if (Compare.GT(point.X, point2.X))
                    function = 1;
                else
                    if (Compare.LT(point.X, point2.X))
                    function = -1;
                else
                    if (Compare.GT(point.Y, point2.Y))
                    function = 1;
                else
                    function = -1;
            return function;
        }
    }
}
