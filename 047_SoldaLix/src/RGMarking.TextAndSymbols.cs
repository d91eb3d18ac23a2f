/*
 * Puts the graphics of a rebar group mark into the drawing `view`: texts, end symbols with their
 * short lines, a pullout mark and the lines that join each marked point to the mark. Every member
 * reads shared settings held as fields of the partial class. These include symbol file names and
 * numbers, heights, and colour and line-type combobox indexes turned into Tekla values.
 * `SetAndDrawSymbol` moves an item and its segment before handing it to `DrawSymbol2`. `DrawLine`
 * is called repeatedly: its returned `distA` and its ref `moveS`, `lastGoodLine` and `lastPoint`
 * carry one line's result into the next call.
 */
using System.Collections.Generic;
using System;
using System.Windows.Forms;

using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Drawing;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Plugins;
using Tekla.Structures.Dialog;
using pelnovel;
using Line = Tekla.Structures.Drawing.Line;
using TeklaGeometry = Tekla.Structures.Geometry3d;

namespace SoldaLix
{
    public partial class RGMarking
    {
        ///<summary>
        ///<c>InsertText</c> - draws text for rebar group mark 
        /// </summary>
        private void InsertText(Tekla.Structures.Drawing.Text.TextAttributes te, string textNameAtributes, string textString, Point pointBase, Point pointRTF, AlongLinePlacing placing, int numberIndexPullout, string textPullout, List<textProperties> list)
        {
            // The placing is set on the passed attributes before any text is made, so both the
            // single-text and the per-entry branch use along-line placing.
            te.PreferredPlacing = PreferredTextPlacingTypes.AlongLinePlacingType();
            if (list == null || list.Count == 0)
            {
                // With no list, one text goes at `pointBase`; an empty string inserts nothing.
                if (textString != "") new Tekla.Structures.Drawing.Text(view, pointBase, textString, placing, te).Insert();
            }
            else
            {
                int i;
                // Each list entry is a separate text shifted from `pointBase` by its own vector,
                // so multi-line or multi-part marks keep one base point; empty entries are skipped
                // but later ones keep their offsets.
                for (i = 0; i < list.Count; i++)
                {
                    if (list[i].text != "") new Tekla.Structures.Drawing.Text(view, pointBase + list[i].vector, list[i].text, placing, te).Insert();
                }
            }
            // The pullout text needs all three: a positive index, a target point and non-empty
            // text. Otherwise only the main text is drawn.
            if (numberIndexPullout > 0 && pointRTF != null && textPullout.Length > 0)
            {
                // The parameter is replaced with attributes built from the named settings, so the
                // pullout text gets its own style, not the main text's.
                te = CreateMarkTextAttributes(textNameAtributes);
                new Tekla.Structures.Drawing.Text(view, pointRTF, textPullout, placing, te).Insert();
            }
        }
        // end of InsertText
        //
        //
        ///<summary>
        ///<c>DrawSymbol</c> - draws symbol telling that pointed group ends here
        /// </summary>
        public void DrawSymbol(Point point)
        {
            Symbol symbol;
            // Uses the primary symbol settings only; `DrawSymbol2` picks between these and the "2"
            // settings by visibility.
            SymbolInfo symbolInfo = new SymbolInfo(nameSymbolAttributes, numberSymbolAttributes);
            Symbol.SymbolAttributes symbolAttributes = new Symbol.SymbolAttributes() { Height = symbolHeight };
            symbolAttributes.Color = GetTeklaColourByComboboxIndex(indexSymbolColor);
            // `OffsetValue` is used as the symbol angle, the same as in `DrawSymbol2`.
            symbolAttributes.Angle = OffsetValue;
            symbolAttributes.PreferredPlacing = PreferredSymbolPlacingTypes.PointPlacingType();
            symbol = new Symbol(view, point, symbolInfo, symbolAttributes);
            symbol.Insert();
        }
        // end of DrawSymbol
        //
        //
        ///<summary>
        ///<c>DrawSymbol2</c> - draws symbol telling that pointed group ends here
        /// </summary>
        public void DrawSymbol2(lineAndSymbol item)
        {
            Symbol symbol;
            SymbolInfo symbolInfo;
            Symbol.SymbolAttributes symbolAttributes = new Symbol.SymbolAttributes();
            // A hidden item takes the whole "2" set (symbol, height, colour, small-line colour and
            // type); a visible one takes the primary set.
            if (!item.visible)
            {
                symbolInfo = new SymbolInfo(nameSymbolAttributes2, numberSymbolAttributes2);
                symbolAttributes.Height = symbolHeight2;
                symbolAttributes.Color = GetTeklaColourByComboboxIndex(indexSymbolColor2);
                // The short line is drawn only when the segment exists and its ends differ in 2D,
                // so no zero-length line is inserted.
                if (item.lineSeg != null && !Geo.CompareTwoPoints2D(item.lineSeg.Point1, item.lineSeg.Point2))
                {
                    Line l = new Line(view, item.lineSeg.Point1, item.lineSeg.Point2);
                    l.Attributes.Line.Color = GetTeklaColourByComboboxIndex(smallLineColor2);
                    l.Attributes.Line.Type = Constants.m_lineTypes[smallLineType2];
                    l.Insert();
                }
            }
            else
            {
                symbolInfo = new SymbolInfo(nameSymbolAttributes, numberSymbolAttributes);
                symbolAttributes.Height = symbolHeight;
                symbolAttributes.Color = GetTeklaColourByComboboxIndex(indexSymbolColor);
                if (item.lineSeg != null && !Geo.CompareTwoPoints2D(item.lineSeg.Point1, item.lineSeg.Point2))
                {
                    Line l = new Line(view, item.lineSeg.Point1, item.lineSeg.Point2);
                    l.Attributes.Line.Color = GetTeklaColourByComboboxIndex(smallLineColor);
                    l.Attributes.Line.Type = Constants.m_lineTypes[smallLineType];
                    l.Insert();
                }
            }
            // The line above is drawn even when `drawSymbol` is false; only the symbol depends on
            // this flag.
            if (item.drawSymbol)
            {
                symbolAttributes.Angle = OffsetValue;
                symbolAttributes.PreferredPlacing = PreferredSymbolPlacingTypes.PointPlacingType();
                symbol = new Symbol(view, item.point, symbolInfo, symbolAttributes);
                symbol.Insert();
            }
        }
        // end of DrawSymbol2
        //
        //
        ///<summary>
        ///<c>SetAndDrawSymbol</c> - draws symbol telling that pointed group ends here and sets line to the ends
        /// </summary>
        public void SetAndDrawSymbol(lineAndSymbol item, Vector vect)
        {
            Point p;
            int lineTypeIndex;
            // The item is changed in place, so the caller's `lineAndSymbol` keeps the moved point
            // after the call. For example, point (100,0,0) with vect (10,0,0) becomes (110,0,0).
            p = item.point + vect;
            item.point = p;
            // Visible and hidden items follow different line-type combobox settings, and the
            // segment is adjusted by that index below.
            if (item.visible) lineTypeIndex = indexCB61;
            else lineTypeIndex = indexCB62;
            if (item.lineSeg != null)
            {
                // For indexes 3 to 6 only the far end moves with the symbol, so the segment
                // stretches instead of shifting.
                if (lineTypeIndex > 2 && lineTypeIndex < 7)
                {
                    item.lineSeg.Point2 += vect;
                    // A negative side result for Point2 against the line Point1–point rebuilds the
                    // far end. It is placed one small-line length past the moved point, along the
                    // direction from Point1, so the segment stays in line with Point1.
                    if (GetSideOfPoint(item.lineSeg.Point1, item.point, item.lineSeg.Point2) < 0)
                    {
                        double size;
                        Vector v = new Vector(item.point - item.lineSeg.Point1);
                        v.Normalize();
                        if (item.visible)
                        {
                            size = lineLengthSmall;
                        }
                        else
                        {
                            size = lineLengthSmall2;
                        }
                        item.lineSeg.Point2 = item.point + v * size;
                    }
                }
                // Indexes 1 and 2 translate the whole segment with the symbol; any other index
                // outside 3–6 leaves the segment where it was.
                switch (lineTypeIndex)
                {
                    case 1:
                    case 2:
                        item.lineSeg.Point1 += vect;
                        item.lineSeg.Point2 += vect;
                        break;
                }
            }
            // Drawing happens after all moves, so the symbol and line appear at the shifted
            // positions.
            DrawSymbol2(item);
        }
        // end of SetAndDrawSymbol
        //
        //
        ///<summary>
        ///<c>DrawSymbol</c> - draws symbol telling for list
        /// </summary>
        public void DrawSymbol(Point point, DrawingColors color, double height, double angle, symbolObject symb)
        {
            Symbol symbol;
            // Unlike the field-driven overload, every attribute here comes from the arguments, so
            // list items can carry their own symbol file, number, colour, height and angle.
            SymbolInfo symbolInfo = new SymbolInfo(symb.symbolFile, symb.symbolNumber);
            Symbol.SymbolAttributes symbolAttributes = new Symbol.SymbolAttributes() { Height = height };
            symbolAttributes.Color = color;
            symbolAttributes.Angle = angle;
            symbolAttributes.PreferredPlacing = PreferredSymbolPlacingTypes.PointPlacingType();
            symbol = new Symbol(view, point, symbolInfo, symbolAttributes);
            symbol.Insert();
        }
        // end of DrawSymbol
        //
        //
        ///<summary>
        ///<c>DrawPulloutPicture</c> - insert pulloutpicture to given point
        /// </summary>
        public void DrawPulloutPicture(Point point)
        {
            Tekla.Structures.Drawing.ModelObject model_o = null;
            // The mark is attached to the first group rebar if there is one, otherwise to the
            // first single rebar.
            if (rebarList.Count > 0)
            {
                model_o = rebarList[0].reinforcementGroup;
            }
            else if (rebarSingle.Count > 0)
            {
                model_o = rebarSingle[0].reinforcementSingle;
            }
            Mark singleMark = new Mark(model_o);
            singleMark.InsertionPoint = point;
            Tekla.Structures.Drawing.Mark.MarkAttributes markAttributes = new Tekla.Structures.Drawing.Mark.MarkAttributes(model_o);
            // The default content is cleared so the mark shows only `pulloutElement`.
            markAttributes.Content.Clear();
            markAttributes.Content.Add(pulloutElement);
            // Fixed placing with a point placing type and no frame keeps the picture at `point`,
            // instead of letting the drawing rearrange it.
            markAttributes.PlacingAttributes.IsFixed = true;
            markAttributes.PreferredPlacing = new PointPlacingType();
            markAttributes.Frame.Type = FrameTypes.None;
            singleMark.Attributes = markAttributes;
            singleMark.Insert();
        }
        // end of DrawPulloutPicture
        //
        //
        ///<summary>
        ///<c>DrawLine</c> - draws new line taking intersections at this level
        /// </summary>
        public double DrawLine(Point point, Point point3, int orient, Vector vectReb, double distA, double move, ref double moveS, int orient2, ref TeklaGeometry.Line lastGoodLine, ref Point lastPoint)
        {
            // Points listed as excluded get no line and leave `distA`, `moveS` and `Points`
            // untouched, so the next call reuses the same offset.
            if (!ContainsExcludedPoint(point))
            {
                // The start is offset from `point3` along `vectReb` by `moveS` with sign
                // `orient2`. The end is offset from `point` along `baseDirection` by `distA` with
                // sign `orient`.
                Line l = new Line(view, point3 + vectReb * moveS * orient2, point + baseDirection * distA * orient);
                // In this mode the start is not kept as computed above but is snapped onto the
                // leader line, or else onto a segment from `lineList`.
                if (indexCB5 < 3 && indexCB1 != 1)
                {
                    l.StartPoint = new Point(point3 + baseDirection * distA * orient);
                    // `AB` is the leader length, the allowed range for `k` below.
                    double AB = Distance.PointToPoint(LeaderLine.StartPoint, LeaderLine.EndPoint);
                    double k;
                    // The new start and the end define an unbounded line, which is intersected
                    // with the unbounded leader line; a null result leaves the start at the point
                    // set just above.
                    LineSegment INTERS = Intersection.LineToLine(new Tekla.Structures.Geometry3d.Line(l.StartPoint, l.EndPoint), new Tekla.Structures.Geometry3d.Line(LeaderLine.StartPoint, LeaderLine.EndPoint));
                    if (INTERS != null)
                    {
                        // `k` is the intersection's distance from the leader start measured along
                        // `vectReb`. A value outside 0..AB means the hit lies beyond the leader's
                        // ends.
                        k = vectReb.Dot(new Vector(INTERS.Point1 - LeaderLine.StartPoint));
                        // change only start point of line
                        l.StartPoint = INTERS.Point1;
                        // The start has already moved to the intersection; only when that hit is
                        // off the leader are the segments in `lineList` tried instead.
                        if (Compare.LT(k, 0) || Compare.GT(k, AB))
                        {
                            Tekla.Structures.Geometry3d.Line l5 = new Tekla.Structures.Geometry3d.Line(l.StartPoint, l.EndPoint);
                            for (int j2 = 0; j2 < lineList.Count; j2++)
                            {
                                INTERS = Intersection.LineToLine(l5, lineList[j2]);
                                if (INTERS != null)
                                {
                                    // Each `lineList` line is treated as the segment from Origin
                                    // to Origin+Direction, so `AB` is the Direction length and `k`
                                    // the position along it.
                                    Vector v = new Vector(lineList[j2].Origin + lineList[j2].Direction - lineList[j2].Origin);
                                    v.Normalize();
                                    AB = Distance.PointToPoint(lineList[j2].Origin + lineList[j2].Direction, lineList[j2].Origin);
                                    k = v.Dot(new Vector(INTERS.Point1 - lineList[j2].Origin));
                                    // The first segment whose intersection lies within its ends
                                    // wins. The start moves there and the segment is remembered in
                                    // `lastGoodLine` for later calls.
                                    if (Compare.GE(k, 0) && Compare.LE(k, AB))
                                    {
                                        l = new Line(view, INTERS.Point1, point + baseDirection * distA * orient);
                                        lastGoodLine = lineList[j2];
                                        // Setting the index to Count stops the loop after the
                                        // first accepted segment.
                                        j2 = lineList.Count;
                                        lastPoint = l.StartPoint;
                                    }
                                    else
                                    {
                                        // When the last segment also misses, the line falls back
                                        // to the segment accepted in an earlier call, and
                                        // `ReferencePoint` records where it meets it.
                                        if (j2 == lineList.Count - 1)
                                        {
                                            INTERS = Intersection.LineToLine(l5, lastGoodLine);
                                            if (INTERS != null)
                                            {
                                                l = new Line(view, INTERS.Point1, point + baseDirection * distA * orient);
                                                ReferencePoint = new Point(INTERS.Point1);
                                                lastPoint = l.StartPoint;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Same fallback as above, for when the last segment gives no
                                    // intersection at all.
                                    if (j2 == lineList.Count - 1)
                                    {
                                        INTERS = Intersection.LineToLine(l5, lastGoodLine);
                                        if (INTERS != null)
                                        {
                                            l = new Line(view, INTERS.Point1, point + baseDirection * distA * orient);
                                            ReferencePoint = new Point(INTERS.Point1);
                                            lastPoint = l.StartPoint;

                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                l.Attributes.Line.Color = GetTeklaColourByComboboxIndex(lineColor);
                l.Attributes.Line.Type = Constants.m_lineTypes[lineType];
                l.Insert();
                // Each drawn line pushes the next one `apropLS` further along `baseDirection` and
                // `move` further along `vectReb`. For example, distA 0 and apropLS 5 return 5 for
                // the next call.
                distA = distA + apropLS;
                moveS = moveS + move;
                Points.Add(point);
            }
            // The caller must pass this value back as `distA` to keep the spacing between
            // successive lines.
            return distA;
        }
    }
}
