/*
 * Works out and draws the multi-segment leader line for a reinforcement mark in a Tekla drawing
 * view, builds text attributes for mark texts, groups reinforcement bars whose mark texts match,
 * and finds the widest mark text. DrawDimensionLine reads and rewrites shared instance state:
 * FirstLine, BottomLine, StartPoint, EndPoint, cprop, b1prop, b2prop, IsFlipped, IsMirrored,
 * LeaderLine and lineList. Later calls therefore see the points and flags an earlier call left
 * behind. It inserts the middle and last segments into the view itself and returns the first
 * segment without inserting it. CollectMarkGroups merges bars through MarkGroup.DiffersFrom, and
 * GetMaxMarkTextWidth measures each MarkItemList entry with attributes from
 * CreateMarkTextAttributes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;

using pelnovel;
using Tekla.Structures.Drawing.PlacingTypes;
using Tekla.Structures.Model;
using Tekla.Structures.Drawing;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Drawing.Placing;
using Tekla.Structures.Drawing.ElementPositionTypes;
using Tekla.Structures.Drawing.Tags;
using Tekla.Structures.Drawing.DimensionTypes;
using Tekla.Structures.Drawing.UI;
using Tekla.Structures.Plugins;
using TSM = Tekla.Structures.Model;

using Tekla.Structures;
using Tekla.Structures.Catalogs;
using Tekla.Structures.Dialog;
using Tekla.Structures.Filtering;
using Tekla.Structures.Filtering.Categories;
using Tekla.Structures.Model.UI;

using Polyline = Tekla.Structures.Drawing.Polyline;
using Identifier = Tekla.Structures.Identifier;
using ModelObject = Tekla.Structures.Model.ModelObject;
using Line = Tekla.Structures.Drawing.Line;
using GeoLine = Tekla.Structures.Geometry3d.Line;
using TextAttributes = Tekla.Structures.Drawing.Text.TextAttributes;

using TSDU = Tekla.Structures.Drawing.UI;
using TSMU = Tekla.Structures.Model.UI;
using TSUI = Tekla.Structures.Dialog.UI;
using System.Linq.Expressions;
using Point = Tekla.Structures.Geometry3d.Point;
using MCF_DE_Net;

namespace SoldaLix
{
    public partial class RGMarking
    {
                                /// <summary>
                                /// Builds up to three segments: the returned first segment, a
                                /// middle segment and a last segment ending b1prop short of
                                /// targetPoint along markDirection. It first picks a working length
                                /// and spanLength by the indexCB1 case, then clamps cprop, b1prop
                                /// and b2prop against them. Finally it takes one of four geometric
                                /// branches. Each branch can move FirstLine, BottomLine and
                                /// AnchorPoint, so both the caller and the next call see the moved
                                /// points.
                                /// </summary>
                                private Line DrawDimensionLine(Point targetPoint, double spanLength, Vector lineDirection, Vector markDirection, int side, Point basePoint)
                                {
                                    Line lastLine = null, middleLine = null;
                                    Line result = null;
                                    // Signed projection of the offset from BottomLine.StartPoint
                                    // to targetPoint onto markDirection. With markDirection
                                    // (1,0,0), start (10,0) and target (30,5), length is 20. A
                                    // target behind the start gives a negative value, which is
                                    // clamped to 0 further down.
                                    double length = markDirection.Dot(new Vector(targetPoint - BottomLine.StartPoint));

                                    // When FirstLine and BottomLine share a start, FirstLine is
                                    // moved to EndPoint and an initial first segment back to
                                    // BottomLine.StartPoint is prepared. Otherwise only the sign
                                    // of side is reversed.
                                    if (Point.AreEqual(FirstLine.StartPoint, BottomLine.StartPoint))
                                    {
                                        FirstLine.StartPoint = EndPoint;
                                        result = new Line(view, FirstLine.StartPoint, BottomLine.StartPoint);
                                    }
                                    else
                                        side *= -1;


                                    // The incoming spanLength is overwritten here, so every later
                                    // use starts from the absolute value of cprop.
                                    spanLength = System.Math.Abs(cprop);


                                    // indexCB1 == 2: when the two end points share a Y, IsFlipped
                                    // is set and stays set for later calls. That lets indexCB2 ==
                                    // 3 keep this path on the next call. The span then becomes the
                                    // X distance between FirstLine's end and BottomLine's start.
                                    if (indexCB1 == 2)
                                    {
                                        if (Compare.EQ(FirstLine.EndPoint.Y, BottomLine.EndPoint.Y) || (IsFlipped && indexCB2 == 3))
                                        {
                                            IsFlipped = true;
                                            spanLength = System.Math.Abs(FirstLine.EndPoint.X - BottomLine.StartPoint.X);
                                            if (Point.AreEqual(FirstLine.StartPoint, BottomLine.StartPoint) || indexCB2 == 0)
                                                length = spanLength;
                                            else
                                                length = System.Math.Abs(BottomLine.StartPoint.X - targetPoint.X);
                                        }
                                    }
                                    // indexCB1 == 3 mirrors the case above on the other axis and
                                    // sets IsMirrored. The span is the Y distance, rounded to 3
                                    // decimals. It is replaced by the target's own Y distance when
                                    // the target projects onto the StartPoint–EndPoint segment or
                                    // indexCB2 is above 1.
                                    if (indexCB1 == 3)
                                    {
                                        if (Compare.EQ(FirstLine.EndPoint.X, BottomLine.EndPoint.X) || (IsMirrored && indexCB2 > 1))
                                        {
                                            IsMirrored = true;
                                            spanLength = System.Math.Round(System.Math.Abs(FirstLine.StartPoint.Y - BottomLine.StartPoint.Y), 3);
                                            if (ProjectOntoLine(StartPoint, EndPoint, targetPoint, false) != null || indexCB2 > 1)
                                                spanLength = System.Math.Abs(targetPoint.Y - BottomLine.StartPoint.Y);
                                            if (Point.AreEqual(FirstLine.StartPoint, BottomLine.StartPoint) || indexCB2 == 0)
                                                length = spanLength;
                                            else
                                                length = System.Math.Abs(BottomLine.StartPoint.Y - targetPoint.Y);

                                        }
                                    }
                                    // Only for indexCB1 == 1 with neither flag set: length and
                                    // span both become the straight distance from
                                    // BottomLine.StartPoint to StartPoint.
                                    if (indexCB1 == 1 && IsFlipped == false && IsMirrored == false)
                                    {
                                        length = Distance.PointToPoint(BottomLine.StartPoint, StartPoint);
                                        spanLength = length;
                                    }

                                    // indexCB1 == 5 uses half the length of RightLine as the span,
                                    // and bprop as the length, but only when bprop is positive.
                                    // For a 40-long RightLine and bprop 12, the span is 20 and the
                                    // length is 12. Otherwise the span is 0 and length keeps its
                                    // projected value.
                                    if (indexCB1 == 5)
                                    {
                                        spanLength = 0;
                                        if (Compare.GT(bprop, 0))
                                        {
                                            spanLength = Distance.PointToPoint(RightLine.StartPoint, RightLine.EndPoint) / 2;
                                            length = bprop;
                                        }
                                    }

                                    // Nothing is drawn unless length exceeds a tenth of the view
                                    // scale; at scale 20 that threshold is 2. When the test fails,
                                    // the method returns whatever the block at the top set,
                                    // possibly null.
                                    if (Compare.GT(length, view.Attributes.Scale / 10))
                                    {
                                        // cprop is pulled back to half the span only when it is
                                        // also more than twice the span. With cprop 50, segment
                                        // length 30 and span 20: 50 > 30 and 50 > 40, so cprop
                                        // becomes 10. A zero cprop passes the outer test but not
                                        // the inner one, because spanLength is never negative
                                        // here, so it stays zero.
                                        if (Compare.ZR(cprop) || Compare.GT(System.Math.Abs(cprop), Distance.PointToPoint(StartPoint, EndPoint)))
                                            if (Compare.GT(System.Math.Abs(cprop), spanLength * 2))
                                                cprop = System.Math.Round(spanLength / 2, 3);
                                        
                                        // Without the sticky flags, cases 2 and 3 measure length
                                        // as the offset along one axis only: X for case 2 and Y
                                        // for case 3.
                                        if (indexCB1 == 2)
                                        {
                                            if (IsFlipped == false)
                                                length = System.Math.Abs(targetPoint.X - BottomLine.StartPoint.X);
                                        }
                                        if (indexCB1 == 3)
                                        {
                                            if (IsMirrored == false)
                                                length = System.Math.Abs(targetPoint.Y - BottomLine.StartPoint.Y);
                                        }

                                        // With indexCB4 == 2, b2prop is derived from the offset
                                        // cprop and the angle aprop in degrees, as the run along
                                        // the line before the slanted rise.
                                        if (indexCB4 == 2)
                                        {
                                            // A zero or negative angle falls back to 45 degrees,
                                            // so the tangent below is never zero and the division
                                            // is never by zero. The radian value is kept in a
                                            // local, so aprop stays in degrees after this block.
                                            if (aprop <= 0) aprop = 45;
                                            double apropRad = aprop * System.Math.PI / 180;
                                            // Example: cprop 10 and aprop 45 give tan 1, so b2prop
                                            // is 10. With aprop 60, tan is about 1.732 and b2prop
                                            // is 5.774.
                                            b2prop = System.Math.Round(System.Math.Abs(cprop) / System.Math.Tan(apropRad), 3);
                                        }
                                        // From here on, length is never negative, so the
                                        // half-length fallbacks below are never negative either.
                                        if (Compare.LT(length, 0))
                                            length = 0;
                                        // b1prop must lie within 0 to length, and b2prop within
                                        // just above -length up to length. Out-of-range values
                                        // become half the length: with length 20, a b1prop of 25
                                        // becomes 10.
                                        if (Compare.LT(b1prop, 0) || Compare.GT(b1prop, length))
                                            b1prop = System.Math.Round(length / 2, 3);
                                        if (Compare.LE(b2prop, -length) || Compare.GT(b2prop, length))
                                            b2prop = System.Math.Round(length / 2, 3);

                                        // When both parts together reach or pass the length,
                                        // b1prop is shrunk to half of what is left after b2prop.
                                        // With length 20, b1prop 10 and b2prop 12, b1prop becomes
                                        // (20 - 12) / 2 = 4.
                                        if (Compare.LE(length, b1prop + b2prop))
                                            b1prop = (length - System.Math.Abs(b2prop)) / 2;


                                        // Flipped or mirrored with indexCB2 above 0: the shared
                                        // BottomLine is moved sideways by cprop*side, along Y when
                                        // flipped and X when mirrored. pt is then found back along
                                        // lineDirection and shifted back by the same amount onto
                                        // the original line.
                                        if ((IsFlipped || IsMirrored) && indexCB2 > 0)
                                        {
                                            Point pt = null;
                                            // A copy of the start is taken before the move, so the
                                            // first segment ends on the unmoved BottomLine start.
                                            Point pt2 = new Point(BottomLine.StartPoint);
                                            if (IsFlipped)
                                            {
                                                BottomLine.StartPoint.Y -= cprop * side;
                                                BottomLine.EndPoint.Y -= cprop * side;
                                                length = System.Math.Abs(BottomLine.StartPoint.X - targetPoint.X);
                                                pt = new Point(BottomLine.StartPoint - lineDirection * (length - (b1prop + b2prop)));
                                                pt.Y += cprop * side;
                                            }
                                            else
                                            {
                                                BottomLine.StartPoint.X -= cprop * side;
                                                BottomLine.EndPoint.X -= cprop * side;
                                                length = System.Math.Abs(BottomLine.StartPoint.Y - targetPoint.Y);
                                                pt = new Point(BottomLine.StartPoint - lineDirection * (length - (b1prop + b2prop)));
                                                pt.X += cprop * side;
                                            }

                                            result = new Line(view, FirstLine.StartPoint, pt2);
                                            // When length equals b1prop + b2prop, pt lands back on
                                            // pt2 after the shift is undone, so the zero-length
                                            // middle segment is skipped.
                                            if (!Compare.EQ(length, b2prop + b1prop))
                                            {
                                                middleLine = new Line(view, pt2, pt);
                                                middleLine.Attributes.Line.Color = GetTeklaColourByComboboxIndex(lineColor2);
                                                middleLine.Attributes.Line.Type = Constants.m_lineTypes[lineType2];
                                                middleLine.Insert();
                                            }

                                            // The new bottom start sits b1prop before the target.
                                            // Its coordinate on the moved axis is then snapped to
                                            // the moved BottomLine.EndPoint, so the bottom stays
                                            // on the offset line. AnchorPoint joins the target's
                                            // other coordinate with that offset.
                                            BottomLine.StartPoint = targetPoint - markDirection * b1prop;
                                            if (IsFlipped)
                                            {
                                                BottomLine.StartPoint.Y = BottomLine.EndPoint.Y;
                                                AnchorPoint = new Point(targetPoint.X, BottomLine.StartPoint.Y);
                                            }
                                            else
                                            {
                                                BottomLine.StartPoint.X = BottomLine.EndPoint.X;
                                                AnchorPoint = new Point(BottomLine.StartPoint.X, targetPoint.Y);
                                            }

                                            // lastLine is only created and recorded in lineList
                                            // here; it is inserted by the shared block after the
                                            // branches.
                                            lastLine = new Line(view, pt, BottomLine.StartPoint);
                                            if (!ContainsLine(lastLine))
                                                lineList.Add(new GeoLine(lastLine.StartPoint, lastLine.EndPoint));
                                        }
                                        else if (indexCB1 == 1 || ((IsFlipped || IsMirrored) && indexCB2 == 0))
                                        {
                                            Vector _d = new Vector(targetPoint - BottomLine.StartPoint);
                                            _d.Normalize();

                                            if (Compare.ZR(_d.X) && Compare.ZR(_d.Y) && Compare.ZR(_d.Z))
                                            {
                                                if (IsFlipped)
                                                    _d = new Vector(0, 1, 0);
                                                if (IsMirrored)
                                                    _d = new Vector(1, 0, 0);
                                            }

                                            // Example: lineDirection (1,0,0), bottom start (0,0),
                                            // b1prop 3, b2prop 4, _d (0,1,0), cprop 10. FirstLine
                                            // starts at (7,0), pt is (3,10) and the bottom start
                                            // moves to (0,10). The first segment runs
                                            // (7,0)–(3,10), and the last segment is 3 long, which
                                            // is b1prop.
                                            FirstLine.StartPoint = BottomLine.StartPoint + lineDirection * (b1prop + b2prop);
                                            Point pt = new Point(FirstLine.StartPoint + _d * cprop - lineDirection * b2prop);

                                            BottomLine.StartPoint = new Point(BottomLine.StartPoint + _d * cprop);
                                            BottomLine.EndPoint = new Point(BottomLine.EndPoint + _d * cprop);

                                            result = new Line(view, FirstLine.StartPoint, pt);
                                            lastLine = new Line(view, pt, BottomLine.StartPoint);
                                            // Setting LeaderLine here means the fallback choice
                                            // further down runs only if this segment has zero
                                            // length.
                                            LeaderLine = result;

                                        }
                                        else if (indexCB1 == 5 && RightLine != null)
                                        {
                                            // The bend point pt lies cprop short of RightLine's
                                            // end, measured along RightLine. For RightLine
                                            // (0,0)–(0,40) with cprop 10, pt is (0,30). The first
                                            // segment then runs from RightLine's start to pt.
                                            Vector _d = new Vector(RightLine.EndPoint - RightLine.StartPoint);
                                            _d.Normalize();
                                            Point pt = new Point(RightLine.EndPoint - _d * cprop);

                                            result = new Line(view, RightLine.StartPoint, pt);
                                            LeaderLine = result;

                                            if (!ContainsLine(result))
                                                lineList.Add(new GeoLine(result.StartPoint, result.EndPoint));

                                            // The middle segment runs along markDirection for
                                            // whatever length b1prop and b2prop leave. With length
                                            // 20, b1prop 3 and b2prop 4, it is 13 long.
                                            middleLine = new Line(view, pt, pt + markDirection * (length - (b1prop + b2prop)));

                                            // The middle segment is inserted only when
                                            // Geo.CompareTwoPoints3D does not return true for its
                                            // two endpoints.
                                            if (!Geo.CompareTwoPoints3D(middleLine.StartPoint, middleLine.EndPoint))
                                            {
                                                middleLine.Attributes.Line.Color = GetTeklaColourByComboboxIndex(lineColor2);
                                                middleLine.Attributes.Line.Type = Constants.m_lineTypes[lineType2];
                                                middleLine.Insert();
                                            }

                                            lastLine = new Line(view, middleLine.EndPoint, targetPoint - markDirection * b1prop);
                                            BottomLine.StartPoint = new Point(targetPoint - markDirection * b1prop);
                                        }
                                        else
                                        {
                                            // Remaining cases: lt, the distance walked back along
                                            // lineDirection to the bend point, defaults to cprop.
                                            // Cases 2, 3 and 4 may replace it with a value taken
                                            // from an intersection.
                                            Point pt = null;
                                            double lt = cprop;
                                            Vector _d = null;
                                            lastLine = null;

                                            if (indexCB1 == 2 || indexCB1 == 3)
                                            {
                                                if (indexCB1 == 2)
                                                {
                                                    // Case 2 forces side to -1 when FirstLine ends below
                                                    // the target, overriding any earlier sign change.
                                                    if (Compare.LT(FirstLine.EndPoint.Y, targetPoint.Y))
                                                        side = -1;

                                                    // lt becomes the hypotenuse of cprop and the X gap
                                                    // between the intersection and basePoint, keeping
                                                    // cprop's sign. A gap of 4 with cprop 3 gives 5;
                                                    // with cprop -3 it gives -5. When the lines do not
                                                    // intersect, lt stays cprop.
                                                    LineSegment segment = Intersection.LineToLine(new GeoLine(FirstLine.StartPoint, lineDirection), new GeoLine(new Point(basePoint.X, basePoint.Y - cprop * side), new Point(basePoint.X + 1000, basePoint.Y - cprop * side)));
                                                    if (segment != null)
                                                    {
                                                        lt = System.Math.Abs(segment.Point1.X - basePoint.X);
                                                        lt = System.Math.Round(System.Math.Sqrt(cprop * cprop + lt * lt), 3);
                                                        if (Compare.LT(cprop, 0))
                                                            lt *= -1;
                                                    }
                                                }
                                                else
                                                {
                                                    // Case 3 is the same construction turned a quarter
                                                    // turn: side is forced to -1 when FirstLine ends
                                                    // right of the target, and a vertical line offset in
                                                    // X is intersected.
                                                    if (Compare.GT(FirstLine.EndPoint.X, targetPoint.X))
                                                        side = -1;

                                                    LineSegment segment = Intersection.LineToLine(new GeoLine(FirstLine.StartPoint, lineDirection), new GeoLine(new Point(basePoint.X - cprop * side, basePoint.Y), new Point(basePoint.X - cprop * side, basePoint.Y + 1000)));
                                                    if (segment != null)
                                                    {
                                                        lt = System.Math.Abs(segment.Point1.Y - basePoint.Y);
                                                        lt = System.Math.Round(System.Math.Sqrt(cprop * cprop + lt * lt), 3);
                                                        if (Compare.LT(cprop, 0))
                                                            lt *= -1;
                                                    }
                                                }

                                            }

                                            // Case 4 runs only when a1prop or a2prop is non-zero.
                                            // _d is markDirection turned a quarter turn in the XY
                                            // plane: (1,0,0) gives (0,-1,0). lt is the signed
                                            // distance along lineDirection*side to BottomLine
                                            // offset by cprop*side along _d.
                                            if (indexCB1 == 4)
                                            {
                                                if (a1prop != 0 || a2prop != 0)
                                                {
                                                    _d = new Vector(markDirection.Y, -markDirection.X, 0);
                                                    LineSegment segment = Intersection.LineToLine(new GeoLine(BottomLine.StartPoint, lineDirection * side), new GeoLine(BottomLine.StartPoint - cprop * side * _d, BottomLine.EndPoint - cprop * side * _d));
                                                    if (segment != null)
                                                    {
                                                        // calc module - Line
                                                        lt = Distance.PointToPoint(segment.Point1, BottomLine.StartPoint);
                                                        if (Compare.LT(cprop, 0))
                                                            lt *= -1;
                                                    }
                                                }
                                            }                                            

                                            // calculated point on BottomLine
                                            pt = new Point(BottomLine.StartPoint - lineDirection * lt);

                                            // Cases 2 and 3 measure length again from the bend
                                            // point pt instead of from the bottom start, rounded
                                            // to 3 decimals.
                                            if (indexCB1 == 2)
                                                length = System.Math.Round(System.Math.Abs(pt.X - targetPoint.X), 3);
                                            if (indexCB1 == 3)
                                                length = System.Math.Round(System.Math.Abs(pt.Y - targetPoint.Y), 3);

                                            // For case 4, the target is offset by cprop*side*_d in
                                            // both directions, and the nearer of the two distances
                                            // from pt becomes the length.
                                            if (indexCB1 == 4)
                                            {
                                                if (a1prop != 0 || a2prop != 0)
                                                {
                                                    double j1, j2;
                                                    j1 = Distance.PointToPoint(pt, targetPoint + cprop * side * _d);
                                                    j2 = Distance.PointToPoint(pt, targetPoint - cprop * side * _d);
                                                    if (Compare.GT(j2, j1))
                                                        j2 = j1;
                                                    length = j2; 
                                                }
                                            }

                                            // Segments are built only when length leaves room
                                            // beyond b1prop + b2prop. Otherwise lastLine stays
                                            // null and nothing more is drawn in this branch.
                                            if (Compare.GT(length, b2prop + b1prop))
                                            {
                                                // FirstLine is moved back by lt unless it already
                                                // sits at EndPoint, where the block at the top
                                                // placed it.
                                                if (!Point.AreEqual(FirstLine.StartPoint, EndPoint))
                                                {
                                                    FirstLine.StartPoint -= lineDirection * lt;
                                                }

                                                result = new Line(view, FirstLine.StartPoint, pt);
                                                middleLine = new Line(view, pt, pt + markDirection * (length - (b1prop + b2prop)));
                                                pt = new Point(pt + markDirection * (length - (b1prop + b2prop)));
                                                middleLine.Attributes.Line.Color = GetTeklaColourByComboboxIndex(lineColor2);
                                                middleLine.Attributes.Line.Type = Constants.m_lineTypes[lineType2];
                                                middleLine.Insert();

                                                lastLine = new Line(view, pt, targetPoint - markDirection * b1prop);
                                                BottomLine.StartPoint = new Point(targetPoint - markDirection * b1prop);
                                            }
                                        }


                                        // Shared insertion for every branch: the last segment gets
                                        // the second colour and line type and is skipped when both
                                        // ends match. It is added to lineList only if ContainsLine
                                        // does not already find it.
                                        if (lastLine != null)
                                            if (!Geo.CompareTwoPoints3D(lastLine.StartPoint, lastLine.EndPoint))
                                            {
                                                lastLine.Attributes.Line.Color = GetTeklaColourByComboboxIndex(lineColor2);
                                                lastLine.Attributes.Line.Type = Constants.m_lineTypes[lineType2];
                                                lastLine.Insert();
                                                if (!ContainsLine(lastLine))
                                                    lineList.Add(new GeoLine(lastLine.StartPoint, lastLine.EndPoint));
                                            }

                                        // When no usable leader exists yet, the middle segment is
                                        // taken if it is not parallel to FirstLine, and lastLine
                                        // otherwise. The segment chosen is then recorded in
                                        // lineList.
                                        if (LeaderLine == null || Point.AreEqual(LeaderLine.StartPoint, LeaderLine.EndPoint))
                                        {
                                            if (middleLine != null && !AreLinesParallel(FirstLine, middleLine))
                                            {
                                                LeaderLine = middleLine;
                                                lineList.Add(new GeoLine(lastLine.StartPoint, lastLine.EndPoint));
                                            }
                                            else
                                                LeaderLine = lastLine;

                                            if (LeaderLine != null)
                                                lineList.Add(new GeoLine(LeaderLine.StartPoint, LeaderLine.EndPoint));
                                        }
                                    }

                                    // The returned first segment is not inserted in this method.
                                    // It can be null when no branch set it.
                                    return result;
                                }

                            /// <summary>
                            /// Loads the named attributes file when attributesFile is not empty.
                            /// Otherwise it builds defaults: point placing, font height 3, a fixed
                            /// colour value, no frame, and fixed placing with minimal distance 5
                            /// and search margin 1.
                            /// </summary>
                            private TextAttributes CreateMarkTextAttributes(string attributesFile)
                            {
                                TextAttributes textAttributes = new TextAttributes();
                                if (attributesFile != "")
                                    textAttributes.LoadAttributes(attributesFile);
                                else
                                {
                                    textAttributes.PreferredPlacing = PreferredTextPlacingTypes.PointPlacingType();

                                    textAttributes.Font.Name = DefaultStrings.GetString(11834);
                                    textAttributes.Font.Height = 3;
                                    textAttributes.Font.Color = (DrawingColors)160;
                                    textAttributes.Frame.Type = FrameTypes.None;

                                    var _p = textAttributes.PlacingAttributes;
                                    _p.IsFixed = true;
                                    textAttributes.PlacingAttributes.PlacingDistance.MinimalDistance = 5;
                                    textAttributes.PlacingAttributes.PlacingDistance.SearchMargin = 1;
                                }

                                return textAttributes;
                            }

                            /// <summary>
                            /// Collects bar groups first and then single bars, and builds three
                            /// mark texts and a position text for each. Bars whose MarkGroup
                            /// matches an existing one by DiffersFrom are merged into it and
                            /// counted. Groups with more than one bar finally get a count prefix.
                            /// </summary>
                            private List<MarkGroup> CollectMarkGroups()
                            {
                                string mark1Text, mark2Text, mark3Text, positionText;

                                List<Reinforcement> reinforcements = new List<Reinforcement>();
                                List<MarkGroup> groups = new List<MarkGroup>();

                                // private getting reinforcement from select
                                for (int i = 0; i < rebarList.Count; i++)
                                    reinforcements.Add(rebarList[i].rebarGroup);
                                if (rebarSingle.Count > 0)
                                    for (int i = 0; i < rebarSingle.Count; i++)
                                        reinforcements.Add(rebarSingle[i].singleRebar);

                                // update class marking
                                for (int k = 0; k < reinforcements.Count; k++)
                                {
                                    List<int> mark1Ids = new List<int>();
                                    List<int> mark2Ids = new List<int>();
                                    List<int> mark3Ids = new List<int>();
                                    List<symbolObject> mark1Symbols = new List<symbolObject>();
                                    List<symbolObject> mark2Symbols = new List<symbolObject>();
                                    List<symbolObject> mark3Symbols = new List<symbolObject>();
                                    // nC is passed by ref through the mark1 and mark2 calls, then
                                    // reset to -1 before mark3. The value stored in the MarkGroup
                                    // is the one the mark3 call leaves.
                                    int nC = -1;
                                    mark1Text = BuildMarkText(mark1Elements, reinforcements[k], ref mark1Ids, ref mark1Symbols, ref nC);
                                    mark2Text = BuildMarkText(mark2Elements, reinforcements[k], ref mark2Ids, ref mark2Symbols, ref nC);
                                    nC = -1;
                                    mark3Text = BuildMarkText(mark3Elements, reinforcements[k], ref mark3Ids, ref mark3Symbols, ref nC);


                                    string _pn = "";
                                    // The position text comes from the named report property when
                                    // it can be read. Otherwise it is the numbering prefix
                                    // followed by the start number, so prefix "R" with start 5
                                    // gives "R5".
                                    if (reinforcements[k].GetReportProperty(DefaultStrings.GetString(11828), ref _pn))
                                        positionText = _pn;
                                    else
                                        positionText = reinforcements[k].NumberingSeries.Prefix + reinforcements[k].NumberingSeries.StartNumber;

                                    // Each new entry starts with a count of 1; merging copies the
                                    // matched group's count and adds one bar.
                                    MarkGroup im = new MarkGroup(mark1Text, mark2Text, mark3Text, positionText, 1, nC);

                                    if (groups != null && groups.Count > 0)
                                    {
                                        bool lt = true;
                                        for (int ak = 0; ak < groups.Count; ak++)
                                        {
                                            // On the first group for which DiffersFrom returns false, the
                                            // new entry takes over that group's count and replaces
                                            // it. The loop index is then set past the end, so only
                                            // one group is ever merged.
                                            if (!im.DiffersFrom(groups[ak]))
                                            {
                                                lt = false;
                                                im.SetCount(groups[ak].GetCount());
                                                im.AddBar();
                                                im.SetSymbolIndices(mark1Ids, mark2Ids, mark3Ids);
                                                im.SetSymbols(mark1Symbols, mark2Symbols, mark3Symbols);
                                                groups[ak] = im;
                                                ak = groups.Count;
                                            }
                                        }
                                        // lt stays true only when no existing group matched, and
                                        // then the entry is appended as a new group.
                                        if (lt)
                                        {
                                            im.SetSymbolIndices(mark1Ids, mark2Ids, mark3Ids);
                                            im.SetSymbols(mark1Symbols, mark2Symbols, mark3Symbols);
                                            groups.Add(im);
                                        }
                                    } else
                                    {
                                        im.SetSymbolIndices(mark1Ids, mark2Ids, mark3Ids);
                                        im.SetSymbols(mark1Symbols, mark2Symbols, mark3Symbols);
                                        groups.Add(im);
                                    }
                                }
                                // A group's count prefix is a number followed by a fixed string,
                                // and every symbol index is moved right by the prefix's full
                                // length. For a count of 12, that length is two digits plus the
                                // string's length.
                                int index = 0;
                                while (index < groups.Count)
                                {
                                    MarkGroup group = groups[index];
                                    // Only groups with more than one member get a count prefix.
                                    // Its length is recorded, and when GetPulloutIndex is positive that length
                                    // is also passed to ShiftPulloutIndex.
                                    if (group.GetCount() > 1)
                                    {
                                        string countText = group.GetCount().ToString() + DefaultStrings.GetString(11818);
                                        group.AddPrefix(countText);
                                        group.ShiftSymbolIndices(countText.Length);
                                        if (group.GetPulloutIndex() > 0) 
                                            group.ShiftPulloutIndex(countText.Length);
                                        
                                        groups[index] = group;
                                    }
                                    index++;
                                }
                                return groups;
                            }

                                /// <summary>
                                /// Builds the four attribute sets once, then measures each
                                /// MarkItemList entry. A mark's width counts only when its Create
                                /// flag is 0, and adds the position text's width when its RebarPos
                                /// flag is above 0. For widths 30 and 25, the result is 30; an
                                /// empty list gives 0.
                                /// </summary>
                                private double GetMaxMarkTextWidth()
                                {
                                    double maxWidth = 0; 
                                    string mark1Text = "", mark2Text = "", positionText = "";
                                    
                                    TextAttributes mark1Attributes = CreateMarkTextAttributes(mark1TextAttributes);
                                    TextAttributes mark2Attributes = CreateMarkTextAttributes(mark2TextAttributes);

                                    TextAttributes mark1RebarAttributes = CreateMarkTextAttributes(mark1TextRebarAttributes);
                                    TextAttributes mark2RebarAttributes = CreateMarkTextAttributes(mark2TextRebarAttributes);

                                    foreach (var item in MarkItemList)
                                    {
                                        mark1Text = item.GetMark1Text();
                                        mark2Text = item.GetMark2Text();
                                        positionText = item.GetPositionText();

                                        double width1 = 0, width2 = 0;

                                        if (mark1Create == 0)
                                        {
                                            width1 = MeasureTextWidth(mark1Text, mark1Attributes, false);
                                            if (mark1RebarPos > 0)
                                                width1 += MeasureTextWidth(positionText, mark1RebarAttributes, true);
                                        }

                                        if (mark2Create == 0)
                                        {
                                            width2 = MeasureTextWidth(mark2Text, mark2Attributes, false);
                                            if (mark2RebarPos > 0)
                                                width2 += MeasureTextWidth(positionText, mark2RebarAttributes, true);
                                        }
                                        // Both candidate widths are compared to the running
                                        // maximum, so the order of the two checks does not change
                                        // the result.
                                        if (Compare.GT(width2, maxWidth))
                                            maxWidth = width2;
                                        if (Compare.GT(width1, maxWidth))
                                            maxWidth = width1;
                                    }
                                    return maxWidth;
                                }
    }
}
