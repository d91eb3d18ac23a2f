/*
 * Builds Tekla rebar groups for one row of positions inside a selected part: bottom bars, hooked
 * stirrups with end caps, a hooked straight bar, and top and bottom corner bars. Each public
 * builder first turns the X gaps between the Point1 values of the first list into spacings. It
 * then pairs the RebarSpacing2 of each list's first item through AlignSegments and reads bar size,
 * offsets and rebar-set settings from the first of the pair. Points are laid out in plan from the
 * segments, with Z taken from the model solid's minimum or maximum and multiplied by Rule.Scale.
 * Polygons may pass through AdjustHookEnds and UnfoldOverlap before Insert, and each inserted
 * group gets its set's Comment as a user property and is appended to v1.Groups. Segment end points
 * are moved in place, so a later call on the same spacing objects sees the shifts an earlier call
 * made.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Tekla.Structures;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;

using pelnovel;
using SpacingMode = RebarSpacing2.SpacingMode;
using SideKind = LineSegmentPair.SideKind;

    /// <summary>
    /// Static builders whose only class-level state is crossingGap, which AdjustHookEnds reads.
    /// </summary>
    static internal class RebarLayoutBuilder2
    {
        /// <summary>
        /// Builds the bottom bar group and the hooked stirrup group for one row of positions, plus
        /// an end cap at either end when the index and end flags call for one. It uses only firstGroup[0]
        /// and secondGroup[0] for settings, so both lists must be non-empty. Segment ends on v1 and v2 are
        /// changed in place, and the groups that insert are added to v1.Groups.
        /// </summary>
        public static void AddHookedStirrups(System.Collections.Generic.List<AnnotatedLineSegment> firstGroup, System.Collections.Generic.List<AnnotatedLineSegment> secondGroup)
        {
                //INPUT ARRAYLIST
                ArrayList Spacings_Ver = new ArrayList();
                // Spacings are the absolute X gaps between consecutive Point1 positions of
                // firstGroup, so list order sets the bar order but not the sign. Example:
                // positions at X 0, 200 and 450 give spacings 200 and 250; a single position gives
                // an empty list.
                for (int i = 1; i < firstGroup.Count; i++)
                {
                    Spacings_Ver.Add(System.Math.Abs(firstGroup[i-1].Point1.X - firstGroup[i].Point1.X));
                }
                //---------------
                BaseRebarGroup.RebarGroupSpacingTypeEnum vSpacingType = BaseRebarGroup.RebarGroupSpacingTypeEnum.SPACING_TYPE_EXACT_SPACINGS;
                // With one position there is no gap, so the list gets the single value 1.0 and the
                // type switches to EXACT_NUMBER, where Tekla reads the first spacing as the bar
                // count, giving one bar whose end point is then taken from the segment end instead
                // of the last position.
                if (Spacings_Ver.Count == 0)
                {
                    Spacings_Ver.Add(1.0);
                    vSpacingType = BaseRebarGroup.RebarGroupSpacingTypeEnum.SPACING_TYPE_EXACT_NUMBER;
                }
                //---------------
                RebarSpacing2 v1 = firstGroup[0].Spacing;
                // AlignSegments takes both by ref, so with WindowStyle set and a positive Scale
                // the two locals are exchanged and every later v1 setting and segment comes from
                // secondGroup[0]; otherwise the two segments are trimmed to their common Y range
                // before any point is derived.
                RebarSpacing2 v2 = secondGroup[0].Spacing;
                AlignSegments(ref v1, ref v2);
                Solid WallSolid = v1.Settings.ModelSolid;
                double InRod = v1.BarSize;
                double Diam = v1.Diameter;
                // Leg lengths come from the OuterLegs and InnerLegs tables indexed by bar size and
                // are reduced by half a diameter. Example: a table value 150 with Diameter 16
                // gives 142.
                double op_CL_Out = v1.Settings.StirrupSettings.OuterLegs[InRod] - (Diam / 2.0);
                double op_CL_In = v1.Settings.StirrupSettings.InnerLegs[InRod] - (Diam / 2.0);
                
                // BaseLength sets the top level below the solid's maximum Z, StartOffset the
                // bottom bar level above its minimum Z, and ExtraLength how far the stirrup's
                // bottom corners sit above that bar level.
                double op_CL_Beams = v1.BaseLength;
                double op_CL_Slab = v1.StartOffset;
                double op_CL_Corner = v1.ExtraLength;
                double op_size_Vert = v1.Settings.StirrupSettings.BendingRadii[InRod];

                // Both legs are capped so they never exceed the plan length of the segment less
                // one diameter. Example: a segment 300 long, Diameter 16 and an outer leg of 392
                // give 284.
                double dist = Geo.GetDistanceBeetveenTwoPoints2D(v1.Segment.Point1, v1.Segment.Point2);
                if (Compare.GT(op_CL_Out, dist - Diam))
                {
                    op_CL_Out = dist - Diam;
                }
                if (Compare.GT(op_CL_In, dist - Diam))
                {
                    op_CL_In = dist - Diam;
                }

                //Corner
                bool Bar_Corner = (v1.Index == 11);
                bool Bar_Corner2 = (v1.Index == 12);

                if (Bar_Corner)
                {
                    // Index 11 forces the start flag to 3 when it was -1, moving a 3 from the end
                    // to the start, and when both ends were 3 it clears the end. Example:
                    // StartIndex -1 with EndIndex 0 becomes 3 and 0.
                    v1.Index = 4;
                    if (v1.Segment.StartIndex == -1 && v1.Segment.EndIndex != 3)
                    {
                        v1.Segment.StartIndex = 3;
                    }
                    else if ((v1.Segment.StartIndex == -1) && (v1.Segment.EndIndex == 3))
                    {
                        v1.Segment.StartIndex = 3;
                        v1.Segment.EndIndex = -1;
                    }
                    else if ((v1.Segment.StartIndex == 3) && (v1.Segment.EndIndex == 3))
                    {
                        v1.Segment.EndIndex = -1;
                    }
                } else if (Bar_Corner2)
                {
                    // Index 12 mirrors this on the end flag: EndIndex -1 becomes 3, a 3 at the
                    // start moves to the end, and a 3 at both ends clears the start.
                    v1.Index = 4;
                    if (v1.Segment.EndIndex == -1 && v1.Segment.StartIndex != 3)
                    {
                        v1.Segment.EndIndex = 3;
                    }
                    else if ((v1.Segment.EndIndex == -1) && (v1.Segment.StartIndex == 3))
                    {
                        v1.Segment.EndIndex = 3;
                        v1.Segment.StartIndex = -1;
                    }
                    else if ((v1.Segment.EndIndex == 3) && (v1.Segment.StartIndex == 3))
                    {
                        v1.Segment.StartIndex = -1;
                    }
                }
                // A 3 at both ends is not kept: for any case not handled above both flags go back
                // to -1, so from here at most one end carries 3, and the stirrup polygon takes at
                // most one of its two flag-3 branches.
                if (v1.Segment.StartIndex == 3 && v1.Segment.EndIndex == 3)
                {
                    v1.Segment.StartIndex = -1;
                    v1.Segment.EndIndex = -1;
                }
                //Corner


                //STARTPOINT
                RebarGroup m_out = new RebarGroup();
                m_out.ExcludeType = BaseRebarGroup.ExcludeTypeEnum.EXCLUDE_TYPE_NONE;
                // The bar group gets its own copy of the spacing list because the mirrored-end
                // step below edits single entries, while the stirrup and cap groups share
                // Spacings_Ver unchanged.
                m_out.Spacings = new ArrayList(Spacings_Ver.ToArray());
                m_out.SpacingType = vSpacingType;
                // pts and pte start as copies of the segment ends; the bar runs between them at
                // the bottom level.
                Point pts = new Point(v1.Segment.Point1);
                if (!(Bar_Corner || Bar_Corner2))
                {
                    if (v1.Segment.StartIndex != 3 && v1.Segment.EndIndex != 3)
                    {
                        // Outside corners, both ends are shifted along X by CoverThicknessD (fixed pitch) or
                        // CoverThicknessDH, to the side chosen by IsCustom.
                        if (v1.HasFixedPitch) { if (!v1.IsCustom) pts.X += v1.Settings.CoverThicknessD; else pts.X -= v1.Settings.CoverThicknessD; } else { if (!v1.IsCustom) pts.X += v1.Settings.CoverThicknessDH; else pts.X -= v1.Settings.CoverThicknessDH; }
                    }
                }
                // These start flags and indexes pull the bar start in by ExtraBackOffset along Y; corner bars
                // keep their full length.
                if (v1.Segment.StartIndex == 0 || v1.Segment.StartIndex == 1 || (v1.Segment.StartIndex == -1 && (v1.Index == 1 || v1.Index == 2 || v1.Index == 3 || v1.Index == 4 || v1.Index == 5)))
                {
                    if (!Bar_Corner && !Bar_Corner2)
                        pts.Y += v1.Settings.ExtraBackOffset;
                }
                // The bottom level is the solid's minimum Z plus StartOffset and half a diameter,
                // then multiplied by Rule.Scale. Example: minimum 0, offset 50 and Diameter 16
                // give 58, or -58 when Scale is -1.
                pts.Z = WallSolid.MinimumPoint.Z + op_CL_Slab + (Diam / 2.0);
                pts.Z *= v1.Rule.Scale;
                //------------

                Point pte = new Point(v1.Segment.Point2);
                if (!(Bar_Corner || Bar_Corner2))
                {
                    if (v1.Segment.StartIndex != 3 && v1.Segment.EndIndex != 3)  
                    {
                        if (v1.HasFixedPitch) { if (!v1.IsCustom) pte.X += v1.Settings.CoverThicknessD; else pte.X -= v1.Settings.CoverThicknessD; } else { if (!v1.IsCustom) pte.X += v1.Settings.CoverThicknessDH; else pte.X -= v1.Settings.CoverThicknessDH; }
                    }
                }
                // The end uses the same rule with Index 6 in place of Index 5, and pulls the end
                // back by ExtraBackOffset in the opposite Y direction.
                if (v1.Segment.EndIndex == 0 || v1.Segment.EndIndex == 1 || (v1.Segment.EndIndex == -1 && (v1.Index == 1 || v1.Index == 2 || v1.Index == 3 || v1.Index == 4 || v1.Index == 6)))
                {
                    if (!Bar_Corner && !Bar_Corner2)
                        pte.Y -= v1.Settings.ExtraBackOffset;
                }
                pte.Z = WallSolid.MinimumPoint.Z + op_CL_Slab + (Diam / 2.0);
                pte.Z *= v1.Rule.Scale;
                //------------

                m_out.StartPoint = new Point(pts);
                // Under EXACT_NUMBER the group runs from pts to pte; under EXACT_SPACINGS the end
                // point is pts with X set to the last position's Point1.X, so the spacings are
                // laid along X. Example: positions at 0 and 450 give an end X of 450.
                if (vSpacingType == BaseRebarGroup.RebarGroupSpacingTypeEnum.SPACING_TYPE_EXACT_NUMBER)
                {
                    m_out.EndPoint = new Point(pte);
                }
                else
                {

                    if (v1.HasFixedPitch)
                    {
                        // The X shift is doubled in a spacing so the group still lands on the
                        // positions. Example: spacing 200 with CoverThicknessD 50 becomes 300 when the first
                        // position is mirrored, or 100 when the last is.
                        if (firstGroup[0].IsMirrored)
                        {
                            double v = (double)m_out.Spacings[0];
                            v += (2 * v1.Settings.CoverThicknessD);
                            m_out.Spacings[0] = v;
                        }
                        else if (firstGroup[firstGroup.Count - 1].IsMirrored)
                        {
                            double v = (double)m_out.Spacings[m_out.Spacings.Count - 1];
                            v -= (2 * v1.Settings.CoverThicknessD);
                            m_out.Spacings[m_out.Spacings.Count - 1] = v;
                        }
                    }
                    else
                    {
                        // The other pitch mode applies the same doubled shift with
                        // CoverThicknessDH, and again only the first position is corrected when
                        // both end positions are mirrored.
                        if (firstGroup[0].IsMirrored)
                        {
                            double v = (double)m_out.Spacings[0];
                            v += (2 * v1.Settings.CoverThicknessDH);
                            m_out.Spacings[0] = v;
                        }
                        else if (firstGroup[firstGroup.Count - 1].IsMirrored)
                        {
                            double v = (double)m_out.Spacings[m_out.Spacings.Count - 1];
                            v -= (2 * v1.Settings.CoverThicknessDH);
                            m_out.Spacings[m_out.Spacings.Count - 1] = v;
                        }
                    }

                    // EndPoint starts from pts so it shares the bottom Z and any Y pull-in, and
                    // only its X follows the last position.
                    m_out.EndPoint = new Point(pts);
                    m_out.EndPoint.X = firstGroup[firstGroup.Count - 1].Point1.X;
                }
                // The bar polygon is the two-point line from pts to pte, and it holds those point
                // objects themselves rather than copies.
                Polygon po_out = new Polygon();
                po_out.Points.Add(pts);
                po_out.Points.Add(pte);
                m_out.Polygons.Add(po_out);
                // Size is the bar size rounded to a whole number and written as text, e.g. 16.0
                // becomes 16.
                m_out.Size = Convert.ToInt32(InRod).ToString();
                m_out.Grade = v1.Grade;
                m_out.Father = (Part)v1.Settings.SelectedPart; // Wall
                m_out.FromPlaneOffset = 0;

                // Rebar set 4 supplies class, name and numbering for ordinary bottom bars and set
                // 2 for Bar_Corner and Bar_Corner2; the same choice picks the Comment written
                // after Insert.
                if (!Bar_Corner && !Bar_Corner2)
                {
                    m_out.Class = v1.Settings.RebarSets[4].GetClass(v1.Rule);
                    m_out.Name = v1.Settings.RebarSets[4].Name;
                    m_out.NumberingSeries.Prefix = v1.Settings.RebarSets[4].Prefix;
                    m_out.NumberingSeries.StartNumber = v1.Settings.RebarSets[4].StartNumber;
                }
                else
                {
                    m_out.Class = v1.Settings.RebarSets[2].GetClass(v1.Rule);
                    m_out.Name = v1.Settings.RebarSets[2].Name;
                    m_out.NumberingSeries.Prefix = v1.Settings.RebarSets[2].Prefix;
                    m_out.NumberingSeries.StartNumber = v1.Settings.RebarSets[2].StartNumber;
                }

                // One bending radius, from the BendingRadii table indexed by bar size, is given to
                // the whole group.
                m_out.RadiusValues.Add(op_size_Vert);

                // The bar is only inserted when neither end carries flag 3 and Mode is All,
                // BarsOnly or BarsAndCaps; in the flag-3 case its end points are still used to
                // shape the stirrup.
                if (v1.Segment.StartIndex != 3 && v1.Segment.EndIndex != 3)
                {
                    if (v1.Mode == SpacingMode.All || v1.Mode == SpacingMode.BarsOnly || v1.Mode == SpacingMode.BarsAndCaps)
                    {
                        // The two-point bar polygon has fewer than six points, so AdjustHookEnds
                        // leaves it unchanged.
                        AdjustHookEnds((m_out.Polygons[0] as Polygon));
                        // Insert reports success as a bool; only an inserted group gets its user
                        // property, under the key from ResourceStrings.bfh(47018), and is added to
                        // v1.Groups, so a failed insert leaves nothing in the list.
                        if (m_out.Insert())
                        {
                            if (!Bar_Corner && !Bar_Corner2)
                            {
                                m_out.SetUserProperty(ResourceStrings.bfh(47018), v1.Settings.RebarSets[4].Comment);
                            }
                            else
                            {
                                m_out.SetUserProperty(ResourceStrings.bfh(47018), v1.Settings.RebarSets[2].Comment);
                            }
                            v1.Groups.Add(m_out);
                        }
                    }
                }

                //Bars exceed
                if (v1.Index == 1 || v1.Index == 2 || v1.Index == 5 || Bar_Corner || v1.Segment.StartIndex == 0 || v1.Segment.StartIndex == 1 || v1.Segment.StartIndex == 3)
                {
                    // The start ends of both v1 and v2 move in by half a diameter for these Index
                    // values, Bar_Corner or start flags 0, 1 and 3, and the end ends move likewise
                    // below; the stirrup points read these moved values, and the change stays on
                    // the caller's segments.
                    v1.Segment.Point1.Y += (Diam / 2.0);
                    v2.Segment.Point1.Y += (Diam / 2.0);
                }
                if (v1.Index == 1 || v1.Index == 3 || v1.Index == 6 || Bar_Corner2 || v1.Segment.EndIndex == 0 || v1.Segment.EndIndex == 1 || v1.Segment.EndIndex == 3)
                {
                    v1.Segment.Point2.Y -= (Diam / 2.0);
                    v2.Segment.Point2.Y -= (Diam / 2.0);
                }
                //Draw bars...

                //FROMSOLID INFRA
                RebarGroup m_inf = new RebarGroup();
                m_inf.ExcludeType = BaseRebarGroup.ExcludeTypeEnum.EXCLUDE_TYPE_NONE;
                m_inf.Spacings = Spacings_Ver;
                m_inf.SpacingType = vSpacingType;
                // The stirrup's top run is taken from v2's segment, at the solid's maximum Z less
                // BaseLength and half a diameter, scaled by Rule.Scale. Example: maximum 3000,
                // BaseLength 40 and Diameter 16 give 2952.
                Point pti = new Point(v2.Segment.Point1);
                pti.Z = WallSolid.MaximumPoint.Z - (op_CL_Beams + (Diam / 2.0));
                pti.Z *= v1.Rule.Scale;
                Point pti2 = new Point(v2.Segment.Point2);
                pti2.Z = WallSolid.MaximumPoint.Z - (op_CL_Beams + (Diam / 2.0));
                pti2.Z *= v1.Rule.Scale;
                m_inf.StartPoint = new Point(pti);
                // The same end-point rule as for the bar: pti2 under EXACT_NUMBER, otherwise pti
                // with the last position's X.
                if (vSpacingType == BaseRebarGroup.RebarGroupSpacingTypeEnum.SPACING_TYPE_EXACT_NUMBER)
                {
                    m_inf.EndPoint = new Point(pti2);
                }
                else
                {
                    m_inf.EndPoint = new Point(pti);
                    m_inf.EndPoint.X = firstGroup[firstGroup.Count - 1].Point1.X;
                }

                //------------
                Polygon po_inf = new Polygon();
                Point pta1 = new Point(pti);
                // pta1 is the stirrup's bottom start corner, raised above the bar level by
                // ExtraLength; pta5 and pta7 sit one outer leg in from the start and end along Y,
                // and pta6 is the bottom corner under pti2.
                pta1.Z = WallSolid.MinimumPoint.Z + (op_CL_Slab + (Diam / 2.0)) + op_CL_Corner;
                pta1.Z *= v1.Rule.Scale;
                Point pta5 = new Point(pta1);
                pta5.Y += op_CL_Out;
                Point pta6 = new Point(pta1);
                pta6.Y = pti2.Y;
                Point pta7 = new Point(pta6);
                pta7.Y -= op_CL_Out;

                // The polygon starts with a hook leg from pta5 to pta1 at the segment start, or,
                // with start flag 3, with the bar line taken backwards from pte to pts; with
                // neither, it starts at pti. Example: segment start Y 0 and outer leg 142 give
                // points at Y 142 then 0.
                if (((v1.Index == 1 || v1.Index == 2 || v1.Index == 5) && v1.Segment.StartIndex == -1) || v1.Segment.StartIndex == 0)
                {
                    pta5.Y = v1.Segment.Point1.Y + op_CL_Out;
                    po_inf.Points.Add(pta5);
                    pta1.Y = v1.Segment.Point1.Y;
                    po_inf.Points.Add(pta1);
                }
                else if (v1.Segment.StartIndex == 3)
                {
                    // pts.Y is reset to the segment start, which includes the half-diameter move
                    // above and drops any ExtraBackOffset pull-in; pts is the same object the bar
                    // polygon holds.
                    po_inf.Points.Add(pte);
                    pts.Y = v1.Segment.Point1.Y;
                    po_inf.Points.Add(pts);
                }
                po_inf.Points.Add(pti);
                // pti is already in the polygon and is shifted after adding, so the added point
                // moves by ExtraFrontOffset too. The start cap undoes this shift before using pti.
                if (v1.Segment.StartIndex == 1 || (v1.Segment.StartIndex == -1 && (v1.Index == 3 || v1.Index == 4)))
                {
                    if (!Bar_Corner && !Bar_Corner2)
                        pti.Y += v1.Settings.ExtraFrontOffset;
                }
                po_inf.Points.Add(pti2);
                // The same applies at the end: pti2 is shifted by ExtraFrontOffset after being added.
                if (v1.Segment.EndIndex == 1 || (v1.Segment.EndIndex == -1 && (v1.Index == 2 || v1.Index == 4)))
                {
                    if (!Bar_Corner && !Bar_Corner2)
                        pti2.Y -= v1.Settings.ExtraFrontOffset;
                }
                // The end mirrors the start: a hook leg from pta6 back to pta7 for Index 1, 3 or 6
                // with EndIndex -1 or for EndIndex 0, or the bar line from pte to pts with end
                // flag 3. A stirrup with both hooks has six points, pta5, pta1, pti, pti2, pta6
                // and pta7, the shape AdjustHookEnds trims.
                if (((v1.Index == 1 || v1.Index == 3 || v1.Index == 6) && v1.Segment.EndIndex == -1) || v1.Segment.EndIndex == 0)
                {
                    pta6.Y = v1.Segment.Point2.Y;
                    po_inf.Points.Add(pta6);
                    pta7.Y = v1.Segment.Point2.Y - op_CL_Out;
                    po_inf.Points.Add(pta7);
                }
                else if (v1.Segment.EndIndex == 3)
                {
                    // With end flag 3 the polygon closes over the bottom bar, from pte at the
                    // segment end back to pts.
                    pte.Y = v1.Segment.Point2.Y;
                    po_inf.Points.Add(pte);
                    po_inf.Points.Add(pts);
                }
                m_inf.Polygons.Add(po_inf);
                //----

                m_inf.Size = Convert.ToInt32(InRod).ToString();
                m_inf.Grade = v1.Grade;
                m_inf.Father = (Part)v1.Settings.SelectedPart; // Wall
                m_inf.FromPlaneOffset = 0; 

                // Unfold in the selected settings decides whether the closed stirrup is straightened
                // into one long bar; corner bars never are.
                bool rotateOverlap = false;
                if (!Bar_Corner && !Bar_Corner2)
                {
                    m_inf.Class = v1.Settings.RebarSets[3].GetClass(v1.Rule);
                    m_inf.Name = v1.Settings.RebarSets[3].Name;
                    m_inf.NumberingSeries.Prefix = v1.Settings.RebarSets[3].Prefix;
                    m_inf.NumberingSeries.StartNumber = v1.Settings.RebarSets[3].StartNumber;
                    rotateOverlap = v1.Settings.RebarSets[3].Unfold;
                }
                else
                {
                    m_inf.Class = v1.Settings.RebarSets[2].GetClass(v1.Rule);
                    m_inf.Name = v1.Settings.RebarSets[2].Name;
                    m_inf.NumberingSeries.Prefix = v1.Settings.RebarSets[2].Prefix;
                    m_inf.NumberingSeries.StartNumber = v1.Settings.RebarSets[2].StartNumber;
                    rotateOverlap = v1.Settings.RebarSets[2].Unfold;
                }
                m_inf.RadiusValues.Add(op_size_Vert);

                // Stirrups are inserted for All, StirrupsOnly and StirrupsAndCaps; Bar_Corner and
                // Bar_Corner2 stirrups are also inserted under BarsOnly and BarsAndCaps, which is
                // the only way those two modes add a stirrup.
                if (v1.Mode == SpacingMode.All || v1.Mode == SpacingMode.StirrupsOnly || v1.Mode == SpacingMode.StirrupsAndCaps || ((Bar_Corner || Bar_Corner2) && (v1.Mode == SpacingMode.BarsOnly || v1.Mode == SpacingMode.BarsAndCaps)))
                {
                    AdjustHookEnds((m_inf.Polygons[0] as Polygon));
                    // AdjustHookEnds runs first, so unfolding measures the trimmed hook legs.
                    // UnfoldOverlap then replaces the polygon with a straight line along Y through
                    // pti and pti2 and moves pti2 itself, which the end cap copies later.
                    if (rotateOverlap && !Bar_Corner && !Bar_Corner2) UnfoldOverlap(po_inf, pti, pti2);
                    if (m_inf.Insert())
                    {
                        if (!Bar_Corner && !Bar_Corner2)
                        {
                            m_inf.SetUserProperty(ResourceStrings.bfh(47018), v1.Settings.RebarSets[3].Comment);
                        }
                        else
                        {
                            m_inf.SetUserProperty(ResourceStrings.bfh(47018), v1.Settings.RebarSets[2].Comment);
                        }
                        v1.Groups.Add(m_inf);
                    }
                }

                //Start cap
                if (((v1.Index == 3 || v1.Index == 4 || Bar_Corner2) && v1.Segment.StartIndex == -1) || v1.Segment.StartIndex == 1)
                {
                    // A start cap is built for Index 3, 4 or Bar_Corner2 with start flag -1, or
                    // for start flag 1. It starts from RebarGeometry.CloneRebarGroup of the
                    // stirrup group, then sets spacing, type and end points again from m_inf.
                    RebarGroup m_cap1 = RebarGeometry.CloneRebarGroup(m_inf);
                    m_cap1.ExcludeType = BaseRebarGroup.ExcludeTypeEnum.EXCLUDE_TYPE_NONE;
                    m_cap1.Spacings = Spacings_Ver;
                    m_cap1.SpacingType = vSpacingType;
                    m_cap1.StartPoint = new Point(m_inf.StartPoint);
                    m_cap1.EndPoint = new Point(m_inf.EndPoint);
                    // This undoes the ExtraFrontOffset shift applied to pti when the stirrup was built, so the
                    // cap starts at the unshifted top point.
                    if (v1.Segment.StartIndex == 1 || (v1.Segment.StartIndex == -1 && (v1.Index == 3 || v1.Index == 4)))
                    {
                        if (!Bar_Corner && !Bar_Corner2)
                            pti.Y -= v1.Settings.ExtraFrontOffset;
                    }
                    // ptc1 is the cap's top point, half a diameter in from pti along Y.
                    Point ptc1 = new Point(pti);
                    ptc1.Y += Diam / 2.0;
                    ptc1.Z *= v1.Rule.Scale;
                    ptc1.Z *= v1.Rule.Scale;
                    // ptc2 is the cap's bottom point: it takes pts as its base, lines up with ptc1
                    // in X, and takes the segment start after one more half-diameter move, which
                    // stays on v1's segment.
                    Point ptc2 = new Point(pts);
                    ptc2.X = ptc1.X;
                    v1.Segment.Point1.Y += Diam / 2.0;
                    ptc2.Y = v1.Segment.Point1.Y;
                    // ptc2.Z uses the unscale, add, rescale step also used for pta3: for a Scale
                    // of 1 or -1, multiplying by Scale turns the stored value back into the
                    // unscaled height, ExtraLength is added, and the sum is scaled again. Example:
                    // Scale -1, stored Z -58 and ExtraLength 50 give 58, 108, then -108.
                    ptc2.Z *= v1.Rule.Scale;
                    ptc2.Z += op_CL_Corner;
                    ptc2.Z *= v1.Rule.Scale;
                    // The cap group and its points move one diameter along X, positive unless
                    // IsCustom, so the cap lies one diameter along X from the stirrup.
                    if (!v1.IsCustom)
                    {
                        m_cap1.StartPoint.X += Diam;
                        m_cap1.EndPoint.X += Diam;
                        ptc1.X += Diam;
                        ptc2.X += Diam;
                    }
                    else
                    {
                        m_cap1.StartPoint.X -= Diam;
                        m_cap1.EndPoint.X -= Diam;
                        ptc1.X -= Diam;
                        ptc2.X -= Diam;
                    }
                    // The cap is an open U across Y and Z: ptc3 is the top free end one inner leg
                    // along +Y from ptc1, then the bar goes from ptc1 down to ptc2, and ptc4 is
                    // the bottom free end one inner leg along +Y from ptc2. Example: ptc1.Y 8 and
                    // an inner leg of 100 put ptc3 at Y 108.
                    Polygon po_cap1 = new Polygon();
                    Point ptc3 = new Point(ptc1);
                    ptc3.Y += op_CL_In;
                    Point ptc4 = new Point(ptc2);
                    ptc4.Y += op_CL_In;
                    po_cap1.Points.Add(ptc3);
                    po_cap1.Points.Add(new Point(ptc1));
                    po_cap1.Points.Add(new Point(ptc2));
                    po_cap1.Points.Add(ptc4);
                    // With start flag 1 the whole cap moves back by half a diameter along Y; ptc1
                    // and ptc2 were added as copies, so the locals keep their values.
                    if (v1.Segment.StartIndex == 1)
                    {
                        foreach (Point ptc in po_cap1.Points)
                        {
                            ptc.Y -= Diam / 2.0;
                        }
                    }
                    m_cap1.Polygons.Add(po_cap1);
                    m_cap1.Class = v1.Settings.RebarSets[1].GetClass(v1.Rule);
                    m_cap1.Name = v1.Settings.RebarSets[1].Name;
                    m_cap1.NumberingSeries.Prefix = v1.Settings.RebarSets[1].Prefix;
                    m_cap1.NumberingSeries.StartNumber = v1.Settings.RebarSets[1].StartNumber;
                    // Caps use rebar set 1 and are inserted only in All, StirrupsAndCaps and
                    // BarsAndCaps.
                    if (v1.Mode == SpacingMode.All || v1.Mode == SpacingMode.StirrupsAndCaps || v1.Mode == SpacingMode.BarsAndCaps)
                    {
                        if (m_cap1.Insert())
                        {
                            m_cap1.SetUserProperty(ResourceStrings.bfh(47018), v1.Settings.RebarSets[1].Comment);
                            v1.Groups.Add(m_cap1);
                        }
                    }
                }

                //End cap
                if (((v1.Index == 2 || v1.Index == 4 || Bar_Corner) && v1.Segment.EndIndex == -1) || v1.Segment.EndIndex == 1)
                {
                    // The end cap mirrors the start cap with the opposite Y direction: it is built
                    // for Index 2, 4 or Bar_Corner with end flag -1, or for end flag 1, and starts
                    // from pti2 and pte.
                    RebarGroup m_cap2 = RebarGeometry.CloneRebarGroup(m_inf);
                    m_cap2.ExcludeType = BaseRebarGroup.ExcludeTypeEnum.EXCLUDE_TYPE_NONE;
                    m_cap2.Spacings = Spacings_Ver;
                    m_cap2.SpacingType = vSpacingType;
                    m_cap2.StartPoint = new Point(m_inf.StartPoint);
                    m_cap2.EndPoint = new Point(m_inf.EndPoint);
                    // This undoes the end ExtraFrontOffset shift applied to pti2.
                    if (v1.Segment.EndIndex == 1 || (v1.Segment.EndIndex == -1 && (v1.Index == 2 || v1.Index == 4)))
                    {
                        if (!Bar_Corner && !Bar_Corner2)
                            pti2.Y += v1.Settings.ExtraFrontOffset;
                    }
                    // ptd1 copies pti2 as it stands after the stirrup step, including any Y move
                    // made by UnfoldOverlap.
                    Point ptd1 = new Point(pti2);
                    ptd1.Y -= Diam / 2.0;
                    ptd1.Z *= v1.Rule.Scale;
                    ptd1.Z *= v1.Rule.Scale;
                    Point ptd2 = new Point(pte);
                    ptd2.X = ptd1.X;
                    // As at the start, v1's segment end moves a further half diameter in place
                    // before ptd2 takes it.
                    v1.Segment.Point2.Y -= Diam / 2.0;
                    ptd2.Y = v1.Segment.Point2.Y;
                    ptd2.Z *= v1.Rule.Scale;
                    ptd2.Z += op_CL_Corner;
                    ptd2.Z *= v1.Rule.Scale;
                    if (!v1.IsCustom)
                    {
                        m_cap2.StartPoint.X += Diam;
                        m_cap2.EndPoint.X += Diam;
                        ptd1.X += Diam;
                        ptd2.X += Diam;
                    }
                    else
                    {
                        m_cap2.StartPoint.X -= Diam;
                        m_cap2.EndPoint.X -= Diam;
                        ptd1.X -= Diam;
                        ptd2.X -= Diam;
                    }
                    // The points run ptd3, ptd1, ptd2, ptd4, with both free ends one inner leg
                    // back along -Y; end flag 1 shifts the whole cap by half a diameter along +Y.
                    Polygon po_cap2 = new Polygon();
                    Point ptd3 = new Point(ptd1);
                    ptd3.Y -= op_CL_In;
                    Point ptd4 = new Point(ptd2);
                    ptd4.Y -= op_CL_In;
                    po_cap2.Points.Add(ptd3);
                    po_cap2.Points.Add(new Point(ptd1));
                    po_cap2.Points.Add(new Point(ptd2));
                    po_cap2.Points.Add(ptd4);
                    if (v1.Segment.EndIndex == 1)
                    {
                        foreach (Point ptd in po_cap2.Points)
                        {
                            ptd.Y += Diam / 2.0;
                        }
                    }
                    m_cap2.Polygons.Add(po_cap2);
                    m_cap2.Class = v1.Settings.RebarSets[1].GetClass(v1.Rule);
                    m_cap2.Name = v1.Settings.RebarSets[1].Name;
                    m_cap2.NumberingSeries.Prefix = v1.Settings.RebarSets[1].Prefix;
                    m_cap2.NumberingSeries.StartNumber = v1.Settings.RebarSets[1].StartNumber;
                    if (v1.Mode == SpacingMode.All || v1.Mode == SpacingMode.StirrupsAndCaps || v1.Mode == SpacingMode.BarsAndCaps)
                    {
                        if (m_cap2.Insert())
                        {
                            m_cap2.SetUserProperty(ResourceStrings.bfh(47018), v1.Settings.RebarSets[1].Comment);
                            v1.Groups.Add(m_cap2);
                        }
                    }
                }

            }

        /// <summary>
        /// Builds one hooked straight bar group that runs along the top and down both sides, using
        /// settings RebarSets[0]. Both lists must be non-empty.
        /// </summary>
        public static void AddStraightBars(System.Collections.Generic.List<AnnotatedLineSegment> firstGroup, System.Collections.Generic.List<AnnotatedLineSegment> secondGroup)
        {
            //INPUT ARRAYLIST
            ArrayList Spacings_Ver = new ArrayList();
            // Spacings, spacing type and the AlignSegments pairing follow the same rules as in
            // AddHookedStirrups.
            for (int i = 1; i < firstGroup.Count; i++)
            {
                Spacings_Ver.Add(System.Math.Abs(firstGroup[i - 1].Point1.X - firstGroup[i].Point1.X));
            }
            //---------------

            BaseRebarGroup.RebarGroupSpacingTypeEnum vSpacingType = BaseRebarGroup.RebarGroupSpacingTypeEnum.SPACING_TYPE_EXACT_SPACINGS;
            if (Spacings_Ver.Count == 0)
            {
                Spacings_Ver.Add(1.0);
                vSpacingType = BaseRebarGroup.RebarGroupSpacingTypeEnum.SPACING_TYPE_EXACT_NUMBER;
            }

            //---------------
            RebarSpacing2 v1 = firstGroup[0].Spacing;
            RebarSpacing2 v2 = secondGroup[0].Spacing;
            AlignSegments(ref v1, ref v2);
            Solid WallSolid = v1.Settings.ModelSolid;
            double InRod = v1.BarSize;
            double Diam = v1.Diameter;
            double op_CL_vert = v1.BaseLength;
            double op_CL_Slab = v1.StartOffset;
            double op_CL_Corner = v1.ExtraLength;
            double op_CL_In = v1.Settings.StirrupSettings.BendingRadii[InRod];

            // All four segment ends are pulled in by half a diameter up front, on both spacings
            // and in place, before any point is read.
            v1.Segment.Point1.Y += Diam / 2.0;
            v1.Segment.Point2.Y -= Diam / 2.0;
            v2.Segment.Point1.Y += Diam / 2.0;
            v2.Segment.Point2.Y -= Diam / 2.0;

            //---------
            RebarGroup m_out = new RebarGroup();
            m_out.ExcludeType = BaseRebarGroup.ExcludeTypeEnum.EXCLUDE_TYPE_NONE;
            m_out.Spacings = Spacings_Ver;
            m_out.SpacingType = vSpacingType;
            Point pts = new Point(v1.Segment.Point1);
            // pts and pts2 are the ends of the top run, at the solid's maximum Z less BaseLength
            // and half a diameter, scaled by Rule.Scale.
            pts.Z = WallSolid.MaximumPoint.Z - op_CL_vert - (Diam / 2.0);
            pts.Z *= v1.Rule.Scale;
            Point pts2 = new Point(v1.Segment.Point2);
            pts2.Z = WallSolid.MaximumPoint.Z - op_CL_vert - (Diam / 2.0);
            pts2.Z *= v1.Rule.Scale;
            m_out.StartPoint = new Point(pts);

            if (vSpacingType == BaseRebarGroup.RebarGroupSpacingTypeEnum.SPACING_TYPE_EXACT_NUMBER)
            {
                m_out.EndPoint = new Point(pts2);
            }
            else
            {
                m_out.EndPoint = new Point(pts);
                m_out.EndPoint.X = firstGroup[firstGroup.Count - 1].Point1.X;
            }
            //------------
            Polygon po_out = new Polygon();

            //Hook
            Tekla.Structures.Catalogs.RebarItem pRebarD = v1.Settings.FindRebarItem(v1.Diameter, v1.Grade);
            // Hook lengths default to five times the bar size, e.g. size 12 gives 60. With a
            // catalog item for this diameter and grade, IsEnabled picks the 90-degree hook length
            // and otherwise the 135-degree length, each less half a diameter.
            double numx0 = InRod * 5;
            double numx1 = InRod * 5;
            if (pRebarD != null)
            {
                if (v1.IsEnabled)
                {
                    numx0 = pRebarD.HookLength90Degrees - (Diam / 2);
                    numx1 = pRebarD.HookLength90Degrees - (Diam / 2);
                }
                else
                {
                    numx0 = pRebarD.HookLength135Degrees - (Diam / 2);
                    numx1 = pRebarD.HookLength135Degrees - (Diam / 2);
                }
            }
            //Catalog

            //Ganci
            if (v1.Settings.Hook8Length != 0 && v1.Settings.Stirrup8Enabled)
            {
                if (v1.Settings.StirrupDatabase != null)
                {
                    // The hook table is used only when Hook8Length is non-zero, Stirrup8Enabled is
                    // set and a StirrupDatabase exists. Its key HookRod is the smallest of four
                    // offsets: front and back, plus vertical start and end under a fixed pitch or
                    // plain start and end otherwise, each read with its given default. Example:
                    // offsets 40, 35, 50 and 45 give 35.
                    double HookRod = 0;
                    double HookStrap_Diam1 = 0;
                    double HookStrap_Diam2 = 0;
                    double HookStrap_Diam3 = 0;
                    double HookStrap_Diam4 = 0;
                    HookStrap_Diam1 = v1.Settings.FrontOffset.GetValueOrDefault(v1.Settings.ApplyDefaultOffset(InRod));
                    HookStrap_Diam2 = v1.Settings.BackOffset.GetValueOrDefault(v1.Settings.ApplyDefaultOffset(InRod));
                    HookStrap_Diam3 = 0;
                    HookStrap_Diam4 = 0;
                    if (v1.HasFixedPitch == true)
                    {
                        double SizeInter = v1.Settings.CalculateStirrupLength(InRod, v1.Settings.VerticalGrade);
                        HookStrap_Diam3 = v1.Settings.VerticalStartOffset.GetValueOrDefault(SizeInter);
                        HookStrap_Diam4 = v1.Settings.VerticalEndOffset.GetValueOrDefault(SizeInter);
                    }
                    else
                    {
                        HookStrap_Diam3 = v1.Settings.StartOffset.GetValueOrDefault(v1.Settings.ApplyDefaultOffset(InRod));
                        HookStrap_Diam4 = v1.Settings.EndOffset.GetValueOrDefault(v1.Settings.ApplyDefaultOffset(InRod));
                    }
                    HookRod = Math.Min(HookStrap_Diam1, HookStrap_Diam2);
                    HookRod = Math.Min(HookRod, HookStrap_Diam3);
                    HookRod = Math.Min(HookRod, HookStrap_Diam4);
                    ElmeVo.StirrupsHurksDatabase.StirrupsHurksData hd = v1.Settings.StirrupDatabase.GetHookLength(HookRod, InRod);
                    // Hook8Length 1 takes separate lengths for the two ends from the table entry;
                    // any other non-zero value takes one common length.
                    if (v1.Settings.Hook8Length == 1)
                    {
                        numx0 = hd.hookLength1;
                        numx1 = hd.hookLength2;
                    }
                    else
                    {
                        numx0 = hd.hookLength;
                        numx1 = hd.hookLength;
                    }
                }
            }
            //Ganci


            if (!(v1.Settings.Stirrup8Enabled))
            {
                // Without Stirrup8Enabled both lengths, whether from the catalog or the default,
                // are scaled by cos 45 degrees, about 0.7071; e.g. 200 becomes about 141.4.
                numx0 = ((System.Math.Sqrt(2.0)) * numx0) / 2.0;
                numx1 = ((System.Math.Sqrt(2.0)) * numx1) / 2.0;
            }


            // pta1 is the bottom point under the top start, and pta2, the start hook tip, lies
            // numx1 further along Y.
            Point pta1 = new Point(pts);
            pta1.Z = WallSolid.MinimumPoint.Z + op_CL_Slab + (Diam / 2.0);
            pta1.Z *= v1.Rule.Scale;
            Point pta2 = new Point(pta1);
            pta2.Y += numx1;

            // pta3 is the bottom corner under the top end, raised by ExtraLength through the
            // unscale, add, rescale step; pta4 moves back in Y to 1.5 bar sizes past pta1, and
            // pta5 lifts pta4 by numx0 as the end hook tip.
            Point pta3 = new Point(pta1);
            pta3.Y = pts2.Y;
            pta3.Z *= v1.Rule.Scale;
            pta3.Z += op_CL_Corner;
            pta3.Z *= v1.Rule.Scale;
            Point pta4 = new Point(pta3);
            pta4.Y = pta1.Y + (double)InRod * 1.5;

            Point pta5 = new Point(pta4);
            pta5.Z *= v1.Rule.Scale;
            pta5.Z += numx0;
            pta5.Z *= v1.Rule.Scale;


            // The polygon runs pta2, pta1, pts, pts2, pta3, pta4, pta5: start hook, rise, top run
            // between v2's segment ends, drop at v1's end, then the end hook. The point objects
            // are held rather than copied, so the edits below reshape the polygon directly.
            po_out.Points.Add(pta2);
            po_out.Points.Add(pta1);
            pts.Y = v2.Segment.Point1.Y;
            po_out.Points.Add(pts);
            pts2.Y = v2.Segment.Point2.Y;
            po_out.Points.Add(pts2);
            pta3.Y = v1.Segment.Point2.Y;
            po_out.Points.Add(pta3);
            po_out.Points.Add(pta4);
            po_out.Points.Add(pta5);

            m_out.Polygons.Add(po_out);
            //------------

            //Fix point pta3
            Point pta6 = new Point(pta1.X, pta1.Y, pta3.Z);
            LineSegment ls2 = Intersection.LineToLine(new Line(pta1, pts), new Line(pta6, pta3));

            if (ls2 != null)
            {
                Geo.CopyPointPosition(pta1, ls2.Point1);
            }
            //---------


            //Change
            pta2.Z = pta1.Z;
            if (v1.Segment.Point1.Y != v2.Segment.Point1.Y)
            {
                pta2.Y += op_CL_In;
                pta5.Z += op_CL_In;
            }
            //---------

            Geo.CopyPointPosition(pta5, Projection.PointToLine(pta5, new Line(pta1, pts)));
            Geo.CopyPointPosition(pta4, pta1);

            //Change
            int hookSign = 1;
            // hookSign gives the sign for the hook's lateral direction; Cb11Direction 1 flips it.
            if (v1.Settings.Cb11Direction == 1) hookSign = -1;
            //Change

            if (!v1.IsEnabled)
            {
                // For 135-degree hooks the start tip is set back by numx1 and then forward by 1.5
                // times diameter plus radius. pt1 comes from MovePointOnLine(pta5, pta4, numx0),
                // and pta5 is placed that same 1.5-times distance from pt1 on the line toward
                // pta5. Example: Diameter 16 and radius 48 give 96.
                pta2.Y = pta2.Y - numx1; //1

                pta2.Y += 1.5 * (Diam + op_CL_In);

                var pt1 = Geo.MovePointOnLine(pta5, pta4, numx0);
                Geo.CopyPointPosition(pta5, (Geo.MovePointOnLine(pt1, pta5, 1.5 * (Diam + op_CL_In))));

                // Copies of the two tips go in after the first point and before the last, so the
                // polygon keeps their current positions while pta2 and pta5 themselves are bent
                // sideways below.
                Point cpy = new Point(pta2);
                Point cpy2 = new Point(pta5);
                po_out.Points.Insert(1, cpy);
                po_out.Points.Insert(po_out.Points.Count - 1, cpy2);

                // vector_out puts vector_ab's Z in its Y slot and vector_ab's Y in its Z slot,
                // e.g. a vertical (0,0,1) gives (0,1,0). The plane set up at pta5 with these axes
                // is closed with End after pta5's X and Y change, and a second plane is opened the
                // same way at pta2.
                Vector vector_ab = Geo.GetVectorLineSegment(pta5, pta4);
                Vector vector_out = new Vector(0, vector_ab.Z, vector_ab.Y);
                SetPlane a_sp = new SetPlane(v1.Settings.ModelInstance);
                a_sp.AddPoints(new Point[] { pta5, pts, pts2 });
                a_sp.Begin(pta5, vector_ab, vector_out);
                // On the Opposite start side the tip moves +X by numx0 and -Y by numx0 times
                // hookSign, otherwise +Y; if X passes pts.X, X is held at pts.X and Y set to pts.X
                // times the same signed factor. Example: numx0 100 and hookSign 1 on the Opposite
                // side give +100 in X and -100 in Y.
                if (v1.Rule.StartSide == SideKind.Opposite)
                {
                    pta5.X += numx0;
                    pta5.Y -= numx0 * hookSign;
                    if (Compare.GT(pta5.X, pts.X))
                    {
                        pta5.X = pts.X;
                        pta5.Y = pts.X * hookSign * (-1);
                    }
                }
                else
                {
                    pta5.X += numx0;
                    pta5.Y += numx0 * hookSign;
                    if (Compare.GT(pta5.X, pts.X))
                    {
                        pta5.X = pts.X;
                        pta5.Y = pts.X * hookSign;
                    }
                }
                a_sp.End();

                a_sp = new SetPlane(v1.Settings.ModelInstance);
                a_sp.AddPoints(new Point[] { pta2, pts, pts2 });
                a_sp.Begin(pta2, vector_ab, vector_out);
                // pta2 gets the same sideways move with numx1, inside a plane opened at pta2.
                if (v1.Rule.StartSide == SideKind.Opposite)
                {
                    pta2.X += numx1;
                    pta2.Y -= numx1 * hookSign;
                    if (Compare.GT(pta2.X, pts.X))
                    {
                        pta2.X = pts.X;
                        pta2.Y = pts.X * hookSign * (-1);
                    }
                }
                else
                {
                    pta2.X += numx1;
                    pta2.Y += numx1 * hookSign;
                    if (Compare.GT(pta2.X, pts.X))
                    {
                        pta2.X = pts.X;
                        pta2.Y = pts.X * hookSign;
                    }
                }
                a_sp.End();
            }
            else
            {

                // With straight hooks, the end tip is clamped to pts.Z height in the direction
                // given by hookSign and the start side.
                if (v1.Rule.StartSide != SideKind.Opposite)
                {
                    if (Compare.GT(pta5.Z, pts.Z) && hookSign == 1) pta5.Z = pts.Z;
                    else if (Compare.LT(pta5.Z, pts.Z) && hookSign == -1) pta5.Z = pts.Z;
                }
                else
                {
                    if (v1.Rule.StartSide == SideKind.Opposite)
                    {
                        if (Compare.GT(pta5.Z, pts.Z) && hookSign == -1) pta5.Z = pts.Z;
                        else if (Compare.LT(pta5.Z, pts.Z) && hookSign == 1) pta5.Z = pts.Z;
                    }
                }
            }
            //---------

            m_out.Size = Convert.ToInt32(InRod).ToString();
            m_out.Grade = v1.Grade;
            m_out.Father = (Part)v1.Settings.SelectedPart; // Wall
            m_out.FromPlaneOffset = 0;

            // The straight bar uses rebar set 0 for class, name, numbering, Unfold and Comment,
            // and BendingRadii for its one radius.
            m_out.Class = v1.Settings.RebarSets[0].GetClass(v1.Rule);
            m_out.Name = v1.Settings.RebarSets[0].Name;
            m_out.NumberingSeries.Prefix = v1.Settings.RebarSets[0].Prefix;
            m_out.NumberingSeries.StartNumber = v1.Settings.RebarSets[0].StartNumber;
            m_out.RadiusValues.Add(op_CL_In);

            // With Unfold set, UnfoldOverlap lays the bar out straight along Y through pts and
            // pts2 from the path lengths before pts and after pts2, which replaces the sideways
            // hook edits above.
            if (v1.Settings.RebarSets[0].Unfold) UnfoldOverlap(po_out, pts, pts2);

            if (m_out.Insert())
            {
                m_out.SetUserProperty(ResourceStrings.bfh(47018), v1.Settings.RebarSets[0].Comment);
                v1.Groups.Add(m_out);
            }

        }

        /// <summary>
        /// Builds the top corner bar group (settings RebarSets[0]). It is an open shape: a bottom leg, a
        /// rise, a top run, a drop and a bottom leg.
        /// </summary>
        public static void AddTopCorners(System.Collections.Generic.List<AnnotatedLineSegment> firstGroup, System.Collections.Generic.List<AnnotatedLineSegment> secondGroup)
        {
            //INPUT ARRAYLIST
            ArrayList Spacings_Ver = new ArrayList();
            for (int i = 1; i < firstGroup.Count; i++)
            {
                Spacings_Ver.Add(System.Math.Abs(firstGroup[i - 1].Point1.X - firstGroup[i].Point1.X));
            }
            //---------------
            BaseRebarGroup.RebarGroupSpacingTypeEnum vSpacingType = BaseRebarGroup.RebarGroupSpacingTypeEnum.SPACING_TYPE_EXACT_SPACINGS;
            if (Spacings_Ver.Count == 0)
            {
                Spacings_Ver.Add(1.0);
                vSpacingType = BaseRebarGroup.RebarGroupSpacingTypeEnum.SPACING_TYPE_EXACT_NUMBER;
            }

            //---------------
            RebarSpacing2 v1 = firstGroup[0].Spacing;
            RebarSpacing2 v2 = secondGroup[0].Spacing;
            AlignSegments(ref v1, ref v2);
            Solid WallSolid = v1.Settings.ModelSolid;
            double InRod = v1.BarSize;
            double Diam = v1.Diameter;
            // op_CL_Out is half the CornerSizes entry for this bar size, e.g. 600 gives 300.
            double op_size_Hor_D28 = v1.Settings.StirrupSettings.CornerSizes[InRod];
            double op_CL_vert = v1.BaseLength;
            double op_CL_Slab = v1.StartOffset;
            double op_CL_Corner = v1.ExtraLength;
            double op_CL_Out = op_size_Hor_D28 / 2.0;
            // The inner leg comes from the CornerLeg table, with half the segment length as the default.
            double op_CL_In = v1.Settings.StirrupSettings.CornerLeg.GetValueOrDefault(v1.Segment.Length() / 2.0);
            double op_size_Vert = v1.Settings.StirrupSettings.BendingRadii[InRod];

            // The ends are pulled in by half a diameter before dist is measured, so dist is the
            // shortened plan length.
            v1.Segment.Point1.Y += Diam / 2.0;
            v1.Segment.Point2.Y -= Diam / 2.0;
            v2.Segment.Point1.Y += Diam / 2.0;
            v2.Segment.Point2.Y -= Diam / 2.0;

            double dist = Geo.GetDistanceBeetveenTwoPoints2D(v1.Segment.Point1, v1.Segment.Point2);
            // The outer part is capped at dist, while an inner leg longer than dist drops to half
            // of dist. Example: dist 1000 and a leg of 1200 give 500.
            if (Compare.GT(op_CL_Out, dist))
            {
                op_CL_Out = dist;
            }
            if (Compare.GT(op_CL_In, dist))
            {
                op_CL_In = dist / 2.0;
            }
            //---------
            RebarGroup m_out = new RebarGroup();
            m_out.ExcludeType = BaseRebarGroup.ExcludeTypeEnum.EXCLUDE_TYPE_NONE;
            m_out.Spacings = Spacings_Ver;
            m_out.SpacingType = vSpacingType;
            Point pts = new Point(v1.Segment.Point1);
            pts.Z = WallSolid.MaximumPoint.Z - op_CL_vert - (Diam / 2.0);
            pts.Z *= v1.Rule.Scale;
            Point pts2 = new Point(v1.Segment.Point2);
            pts2.Z = WallSolid.MaximumPoint.Z - op_CL_vert - (Diam / 2.0);
            pts2.Z *= v1.Rule.Scale;

            m_out.StartPoint = new Point(pts);
            if (vSpacingType == BaseRebarGroup.RebarGroupSpacingTypeEnum.SPACING_TYPE_EXACT_NUMBER)
            {
                m_out.EndPoint = new Point(pts2);
            }
            else
            {
                m_out.EndPoint = new Point(pts);
                m_out.EndPoint.X = firstGroup[firstGroup.Count - 1].Point1.X;
            }
            //------------
            Polygon po_out = new Polygon();

            // pta1 is the bottom start; pta2, the start tip, lies In plus Out along Y from it.
            // Example: In 300 and Out 200 put pta2 500 past the start.
            Point pta1 = new Point(pts);
            pta1.Z = WallSolid.MinimumPoint.Z + op_CL_Slab + (Diam / 2.0);
            pta1.Z *= v1.Rule.Scale;

            Point pta2 = new Point(pta1);
            pta2.Y += op_CL_In + op_CL_Out;

            // pta3 is the bottom end raised by ExtraLength through the unscale, add, rescale step.
            // pta4, the end tip, lies In less Out past the start, so with 300 and 200 the end leg
            // runs back to 100 past the start and overlaps the start leg in plan.
            Point pta3 = new Point(pta1);
            pta3.Y = pts2.Y;
            pta3.Z *= v1.Rule.Scale;
            pta3.Z += op_CL_Corner;
            pta3.Z *= v1.Rule.Scale;

            Point pta4 = new Point(pta3);
            pta4.Y = pta1.Y + op_CL_In - op_CL_Out;

            // The order is pta2, pta1, pts, pts2, pta3, pta4; pts and pts2 take v2's segment ends
            // in Y, while pta3 keeps v1's end Y because it was copied before pts2 changed.
            po_out.Points.Add(pta2);
            po_out.Points.Add(pta1);
            pts.Y = v2.Segment.Point1.Y;
            po_out.Points.Add(pts);
            pts2.Y = v2.Segment.Point2.Y;
            po_out.Points.Add(pts2);
            po_out.Points.Add(pta3);
            po_out.Points.Add(pta4);

            m_out.Polygons.Add(po_out);
            //------------

            m_out.Size = Convert.ToInt32(InRod).ToString();
            m_out.Grade = v1.Grade;
            m_out.Father = (Part)v1.Settings.SelectedPart; // Wall
            m_out.FromPlaneOffset = 0;

            m_out.Class = v1.Settings.RebarSets[0].GetClass(v1.Rule);
            m_out.Name = v1.Settings.RebarSets[0].Name;
            m_out.NumberingSeries.Prefix = v1.Settings.RebarSets[0].Prefix;
            m_out.NumberingSeries.StartNumber = v1.Settings.RebarSets[0].StartNumber;
            m_out.RadiusValues.Add(op_size_Vert);

            // Unfold on set 0 straightens the shape through pts and pts2, as for the straight bar.
            if (v1.Settings.RebarSets[0].Unfold) UnfoldOverlap(po_out, pts, pts2);

            if (m_out.Insert())
            {
                m_out.SetUserProperty(ResourceStrings.bfh(47018), v1.Settings.RebarSets[0].Comment);
                v1.Groups.Add(m_out);
            }

        }

        /// <summary>
        /// Builds two bottom corner groups (settings RebarSets[2]): one L shape at the start, and a
        /// second one shifted one diameter along X at the end.
        /// </summary>
        public static void AddBottomCorners(System.Collections.Generic.List<AnnotatedLineSegment> firstGroup, System.Collections.Generic.List<AnnotatedLineSegment> secondGroup)
        {
            //INPUT ARRAYLIST
            ArrayList Spacings_Ver = new ArrayList();
            for (int i = 1; i < firstGroup.Count; i++)
            {
                Spacings_Ver.Add(System.Math.Abs(firstGroup[i - 1].Point1.X - firstGroup[i].Point1.X));
            }
            //---------------
            BaseRebarGroup.RebarGroupSpacingTypeEnum vSpacingType = BaseRebarGroup.RebarGroupSpacingTypeEnum.SPACING_TYPE_EXACT_SPACINGS;
            if (Spacings_Ver.Count == 0)
            {
                Spacings_Ver.Add(1.0);
                vSpacingType = BaseRebarGroup.RebarGroupSpacingTypeEnum.SPACING_TYPE_EXACT_NUMBER;
            }
            //---------------
            RebarSpacing2 v1 = firstGroup[0].Spacing;
            RebarSpacing2 v2 = secondGroup[0].Spacing;
            AlignSegments(ref v1, ref v2);
            Solid WallSolid = v1.Settings.ModelSolid;

            double InRod = v1.BarSize;
            double D = v1.Diameter;

            double op_size_Hor_D28 = v1.Settings.StirrupSettings.CornerSizes[InRod];
            double op_CL_vert = v1.BaseLength;
            double op_CL_Slab = v1.StartOffset;
            double op_CL_Corner = v1.ExtraLength;
            // Out and In follow the same sources and caps as in AddTopCorners.
            double op_CL_Out = op_size_Hor_D28 / 2.0;
            double op_CL_In = v1.Settings.StirrupSettings.CornerLeg.GetValueOrDefault(v1.Segment.Length() / 2.0);
            double op_size_Vert = v1.Settings.StirrupSettings.BendingRadii[InRod];

            v1.Segment.Point1.Y += D / 2.0;
            v1.Segment.Point2.Y -= D / 2.0;
            v2.Segment.Point1.Y += D / 2.0;
            v2.Segment.Point2.Y -= D / 2.0;

            double dist = Geo.GetDistanceBeetveenTwoPoints2D(v1.Segment.Point1, v1.Segment.Point2);
            if (Compare.GT(op_CL_Out, dist))
            {
                op_CL_Out = dist;
            }
            if (Compare.GT(op_CL_In, dist))
            {
                op_CL_In = dist / 2.0;
            }
            //---------
            RebarGroup m_out = new RebarGroup();
            m_out.ExcludeType = BaseRebarGroup.ExcludeTypeEnum.EXCLUDE_TYPE_NONE;
            m_out.Spacings = Spacings_Ver;
            m_out.SpacingType = vSpacingType;
            Point pts = new Point(v1.Segment.Point1);
            pts.Z = WallSolid.MaximumPoint.Z - op_CL_vert - (D / 2.0);
            pts.Z *= v1.Rule.Scale;
            Point pts2 = new Point(v1.Segment.Point2);
            pts2.Z = WallSolid.MaximumPoint.Z - op_CL_vert - (D / 2.0);
            pts2.Z *= v1.Rule.Scale;

            m_out.StartPoint = new Point(pts);
            if (vSpacingType == BaseRebarGroup.RebarGroupSpacingTypeEnum.SPACING_TYPE_EXACT_NUMBER)
            {
                m_out.EndPoint = new Point(pts2);
            }
            else
            {
                m_out.EndPoint = new Point(pts);
                m_out.EndPoint.X = firstGroup[firstGroup.Count - 1].Point1.X;
            }
            //------------
            Polygon po_out = new Polygon();

            // The first group's polygon is pta2, pta1, pts, pta4: a bottom leg from In plus Out
            // past the start back to the start, a rise to the top, then a top run out to pta4,
            // which is pta2 raised to the top height.
            Point pta1 = new Point(pts);
            pta1.Z = WallSolid.MinimumPoint.Z + op_CL_Slab + (D / 2.0);
            pta1.Z *= v1.Rule.Scale;

            Point pta2 = new Point(pta1);
            pta2.Y += op_CL_In + op_CL_Out;

            Point pta3 = new Point(pta1);
            pta3.Y = pts2.Y;
            pta3.Z *= v1.Rule.Scale;
            pta3.Z += op_CL_Corner;
            pta3.Z *= v1.Rule.Scale;

            Point pta4 = new Point(pta2);
            pta4.Z = pts.Z;

            po_out.Points.Add(pta2);
            po_out.Points.Add(pta1);
            pts.Y = v2.Segment.Point1.Y;
            po_out.Points.Add(pts);
            po_out.Points.Add(pta4);
            m_out.Polygons.Add(po_out);

            m_out.Size = Convert.ToInt32(InRod).ToString();
            m_out.Grade = v1.Grade;
            m_out.Father = (Part)v1.Settings.SelectedPart; // Wall
            m_out.FromPlaneOffset = 0;

            m_out.Class = v1.Settings.RebarSets[2].GetClass(v1.Rule);
            m_out.Name = v1.Settings.RebarSets[2].Name;
            m_out.NumberingSeries.Prefix = v1.Settings.RebarSets[2].Prefix;
            m_out.NumberingSeries.StartNumber = v1.Settings.RebarSets[2].StartNumber;
            m_out.RadiusValues.Add(op_size_Vert);

            // The second group reads only m_out's start and end points, so it is built whether or
            // not this insert succeeded.
            if (m_out.Insert()) 
            {
                m_out.SetUserProperty(ResourceStrings.bfh(47018), v1.Settings.RebarSets[2].Comment);
                v1.Groups.Add(m_out);
            }


            //Duplicate

            RebarGroup m_inf = new RebarGroup();
            m_inf.ExcludeType = BaseRebarGroup.ExcludeTypeEnum.EXCLUDE_TYPE_NONE;
            m_inf.Spacings = Spacings_Ver;
            m_inf.SpacingType = vSpacingType;
            // m_inf shares the spacing list and copies m_out's end points, then all of it moves
            // one diameter along X, positive unless IsCustom.
            m_inf.StartPoint = new Point(m_out.StartPoint);
            m_inf.EndPoint = new Point(m_out.EndPoint);

            //Fase1
            pts = new Point(v1.Segment.Point1);
            pts.Z = WallSolid.MaximumPoint.Z - op_CL_vert - (D / 2.0);
            pts.Z *= v1.Rule.Scale;

            pts2 = new Point(v1.Segment.Point2);
            pts2.Z = WallSolid.MaximumPoint.Z - op_CL_vert - (D / 2.0);
            pts2.Z *= v1.Rule.Scale;
            //------

            po_out = new Polygon();

            if (!v1.IsCustom)
            {
                m_inf.StartPoint.X += D;
                m_inf.EndPoint.X += D;
                pts.X += D;
                pts2.X += D;
            }
            else
            {
                m_inf.StartPoint.X -= D;
                m_inf.EndPoint.X -= D;
                pts.X -= D;
                pts2.X -= D;
            }
            //Fase2
            Point pta12 = new Point(pts);
            pta12.Z = WallSolid.MinimumPoint.Z + op_CL_Slab + (D / 2.0);
            pta12.Z *= v1.Rule.Scale;
            // pta1 is replaced by the new bottom start under the shifted pts, and pta3 and pta4
            // are rebuilt from it as in AddTopCorners.
            pta1 = pta12;

            pta3 = new Point(pta1);
            pta3.Y = pts2.Y;
            pta3.Z *= v1.Rule.Scale;
            pta3.Z += op_CL_Corner;
            pta3.Z *= v1.Rule.Scale;

            pta4 = new Point(pta3);
            pta4.Y = pta1.Y + op_CL_In - op_CL_Out;
            //------
            //Fase3
            Point pta10 = new Point(pts2);
            // pta10 copies pts2, whose Z already carries Scale; for a Scale of 1 or -1 the two
            // multiplies leave it at the top height. pta9 is pta10 at pta4's Y.
            pta10.Z *= v1.Rule.Scale;
            pta10.Z *= v1.Rule.Scale;
            Point pta9 = new Point(pta10);
            pta9.Y = pta4.Y;
            //------

            po_out.Points.Add(pta9);
            // The end group runs pta9, pta10, pta3, pta4: a top run from In less Out past the
            // start to v2's end, a drop to the bottom at v1's end, and a bottom leg back to pta4.
            pta10.Y = v2.Segment.Point2.Y;
            po_out.Points.Add(pta10);
            po_out.Points.Add(pta3);
            po_out.Points.Add(pta4);
            

            m_inf.Polygons.Add(po_out);
            //------------


            m_inf.Size = Convert.ToInt32(InRod).ToString();
            m_inf.Grade = v1.Grade;
            m_inf.Father = (Part)v1.Settings.SelectedPart; // Wall
            m_inf.FromPlaneOffset = 0;

            m_inf.Class = v1.Settings.RebarSets[2].GetClass(v1.Rule);
            m_inf.Name = v1.Settings.RebarSets[2].Name;
            m_inf.NumberingSeries.Prefix = v1.Settings.RebarSets[2].Prefix;
            m_inf.NumberingSeries.StartNumber = v1.Settings.RebarSets[2].StartNumber;
            m_inf.RadiusValues.Add(op_size_Vert);

            if (m_inf.Insert()) 
            {
                m_inf.SetUserProperty(ResourceStrings.bfh(47018), v1.Settings.RebarSets[2].Comment);
                v1.Groups.Add(m_inf);
            }
            //Duplicate

        }

            /// <summary>
            /// Trims a closed stirrup whose first and last legs cross in plan. Both end points are
            /// moved crossingGap either side of the crossing along the dominant axis of the first leg. Only
            /// polygons with more than five points are touched, and both branches break, so this
            /// runs at most once.
            /// </summary>
            private static void AdjustHookEnds(Polygon po_inf)
            {
                int pcount_inf = po_inf.Points.Count;
                for (int rcount = 5; rcount < pcount_inf; rcount += 1)
                {
                    // The first leg runs from point 0 to point 1 and the last leg from the last
                    // point to the one before; both segments are built from copies, so only the
                    // later writes through ls1_inf and ls2_2_inf change the polygon.
                    int rcnt = po_inf.Points.Count - 1;
                    Point brk = (Point)po_inf.Points[0];
                    Point brd = (Point)po_inf.Points[1];
                    LineSegment ls_inf = new LineSegment(new Tekla.Structures.Geometry3d.Point(brk), new Tekla.Structures.Geometry3d.Point(brd));

                    Point br1_inf = (Point)po_inf.Points[rcnt];
                    Point br2_inf = (Point)po_inf.Points[rcnt - 1];
                    LineSegment ls2_inf = new LineSegment(new Tekla.Structures.Geometry3d.Point(br1_inf), new Tekla.Structures.Geometry3d.Point(br2_inf));

                    List<Point> ip_inf = new List<Point>();
                    // A 2D crossing is tested, and with none the polygon is left as is. If the
                    // test returns two points, the midpoint between them is used.
                    bool res_inf = Intersect.IntersectLineSegmentToLineSegment2D(ls_inf, ls2_inf, ref ip_inf);
                    if (!res_inf) break;

                    Point ip1_inf = ip_inf[0];
                    if (ip_inf.Count > 1)
                    {
                        ip1_inf = Geo.GetCenterPoint2D(ip_inf[0], ip_inf[1]);
                    }

                    Vector v1_inf = Geo.GetVectorLineSegment(ls_inf);
                    Vector v2_inf = Geo.GetVectorLineSegment(ls2_inf);

                    Point ls1_inf = (Point)po_inf.Points[0];
                    Point ls2_2_inf = (Point)po_inf.Points[rcnt];
                    //----- FIRST------
                    if (Compare.GE(Math.Abs(v1_inf.X), Math.Abs(v1_inf.Y)))
                    {
                        // On an X-dominant first leg whose vector X is zero or positive, point 0
                        // goes to the crossing X minus crossingGap and the last point to plus, or
                        // the other way for a negative X. Example: crossing at X 500 and a +X leg
                        // put point 0 at 490 and the last point at 510, with Y and Z kept.
                        if (Compare.GE(v1_inf.X, 0)) { v1_inf.X = -1; v2_inf.X = 1; }
                        else { v1_inf.X = 1; v2_inf.X = -1; }
                            ls1_inf.X = ip1_inf.X + v1_inf.X * crossingGap;
                            ls2_2_inf.X = ip1_inf.X + v2_inf.X * crossingGap;
                            break;
                    }
                    else
                    {
                        // The Y-dominant case does the same on Y; a tie in size, as for a
                        // 45-degree leg, counts as X-dominant.
                        if (Compare.GE(v1_inf.Y, 0)) { v1_inf.Y = -1;  v2_inf.Y = 1; }
                        else { v1_inf.Y = 1; v2_inf.Y = -1; }

                        ls1_inf.Y = ip1_inf.Y + v1_inf.Y * crossingGap;

                        ls2_2_inf.Y = ip1_inf.Y + v2_inf.Y * crossingGap;
                            break;
                    }

                }

            }

            /// <summary>
            /// Either swaps the pair, when Scale is positive and WindowStyle is set, or makes both segments
            /// span their common Y range. Example: 0..3000 and 100..2900 both become 100..2900.
            /// With WindowStyle set and a non-positive Scale, nothing changes.
            /// </summary>
            private static void AlignSegments(ref RebarSpacing2 first, ref RebarSpacing2 second)
            {
                if ((double)first.Rule.Scale > 0 && first.Settings.WindowStyle)
                {
                    Compare.Swap<RebarSpacing2>(ref first, ref second);
                    return;
                }
                if (first.Settings.WindowStyle) return;

                // The start Y takes the larger of the two and the end Y the smaller; the segments
                // are edited in place, so the caller's annotated segments change as well.
                if (Compare.GE(second.Segment.Point1.Y, first.Segment.Point1.Y))
                    first.Segment.Point1.Y = second.Segment.Point1.Y;
                else
                    second.Segment.Point1.Y = first.Segment.Point1.Y;

                if (Compare.LE(second.Segment.Point2.Y, first.Segment.Point2.Y))
                    first.Segment.Point2.Y = second.Segment.Point2.Y;
                else
                    second.Segment.Point2.Y = first.Segment.Point2.Y;
            }

            /// <summary>
            /// Straightens a polygon into one bar along Y. It finds pts by 3D comparison, sums the
            /// path length Dis1 from the first point to pts and Dis2 from the point after pts to
            /// the last, then keeps a copy of pts moved Dis1 back and pts2 itself moved Dis2
            /// forward. Example: legs of 100 and 400 on each side extend a 1000 run to 2000. pts2
            /// must directly follow pts.
            /// </summary>
            private static void UnfoldOverlap(Polygon po_out, Point pts, Point pts2)
            {
                //Rotate Overlap
                Point Ptr = new Point(pts);
                int rcount = 0;
                foreach (Point br1 in po_out.Points)
                {
                    if (Geo.CompareTwoPoints3D(br1, Ptr)) break;
                    rcount++;
                }

                double Dis1 = 0;
                for (int ik = rcount - 1; ik >= 0; ik--)
                {
                    Dis1 += Geo.GetDistanceBeetveenTwoPoints3D((Point)po_out.Points[ik + 1], (Point)po_out.Points[ik]);
                }
                double Dis2 = 0;
                for (int ik = rcount + 2; ik < po_out.Points.Count; ik++)
                {
                    Dis2 += Geo.GetDistanceBeetveenTwoPoints3D((Point)po_out.Points[ik - 1], (Point)po_out.Points[ik]);
                }
                po_out.Points.Clear();
                po_out.Points.Add(Ptr);
                po_out.Points.Add(pts2);
                Ptr.Y -= Dis1;
                pts2.Y += Dis2;
            }

            /// <summary>
            /// Distance from the crossing at which AdjustHookEnds places each hooked end, so the
            /// two ends lie 20 apart along the dominant axis.
            /// </summary>
            private static double crossingGap = 10;

    }
