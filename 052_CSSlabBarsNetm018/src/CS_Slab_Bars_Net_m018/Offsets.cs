/*
 * Adjusts slab reinforcement geometry for a Tekla Structures plugin: it derives cover, overhang
 * and hook-based end offsets, and trims or extends bar polylines around gaps. All methods are
 * static, and those that depend on plugin settings read one static StructuresPluginData stored by
 * the constructor, so an Offsets instance must be built before they run. ApplyHookGeometry,
 * ApplyRotatedOffsets and ReadBackOffsets also read and write static fields of ValueHolder and
 * RebarOffsetValueHolder according to primaryBarDir and directionUp, so the order in which they
 * are called changes the cached values other code sees. Bar polylines are point lists where even
 * indices start a run and odd indices end it. OffsetPolylines and AdjustBarEndPoints move these
 * points in place, along X for primary bars and Y for secondary bars.
 */
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model.UI;
using pelnovel;
using System;
using System.Collections;
using System.Collections.Generic;

namespace CS_Slab_Bars_Net_m018
{
    /// <summary>
    /// Holds no per-instance state; the constructor only sets the shared static settings used by
    /// the methods that depend on plugin data.
    /// </summary>
    public class Offsets
    {
        /// <summary>
        /// Static, so it stays null until the first construction, and any method that reads it
        /// throws a NullReferenceException before then.
        /// </summary>
        private static StructuresPluginData structureData;

        /// <summary>
        /// Each construction overwrites the static settings, so the most recently built Offsets
        /// decides what the static methods read.
        /// </summary>
        internal Offsets(StructuresPluginData sd)
        {
            structureData = sd;
        }

        /// <summary>
        /// Picks the two offsets from the given inputs. Secondary bars always get (x,
        /// prinRebarDiameter). Primary bars get (secRebarDiameter, widthSlab) when primaryBarDir is
        /// 1, and the transposed pair otherwise. Example: secRebarDiameter 12 and widthSlab 3000
        /// give dXX 12 and dYY 3000 in direction 1, but dXX 3000 and dYY 12 in any other direction.
        /// </summary>
        internal static void ComputeBarDirectionOffsets(bool isSecondary, double x,
                                double prinRebarDiameter, double secRebarDiameter, double widthSlab,
                                ref double dXX, ref double dYY)
        {
            if (structureData.primaryBarDir == 1)
            {
                if (isSecondary)
                {
                    dXX = x;
                    dYY = prinRebarDiameter;
                }
                else
                {
                    dXX = secRebarDiameter;
                    dYY = widthSlab;
                }
                return;
            }
            if (isSecondary)
            {
                dXX = x;
                dYY = prinRebarDiameter;
            }
            else
            {
                dXX = secRebarDiameter;
                dYY = widthSlab;
            }
            if (isSecondary == true)
            {
                return;
            }
            // Reached only for primary bars outside direction 1; it replaces the pair written just
            // above with its transpose.
            dXX = widthSlab;
            dYY = secRebarDiameter;
        }

        /// <summary>
        /// Replaces an offset with a full bar length only where the stored secondary overhang is
        /// smaller than the given coordinate by Compare.LT; otherwise the caller's value passes
        /// through unchanged. Secondary bars test primX and primY and use lengthPrim; primary bars
        /// test secX and secY and use lengthSec.
        /// </summary>
        internal static void ComputeOverhangSections(double lengthPrim, double lengthSec, bool isSecondary,
            double primX, double primY, double secX, double secY, ref double dXX, ref double dYY)
        {
            if (isSecondary)
            {
                // Example: overhangSecEnd 100 and primX 250 set dXX to lengthPrim, while primX 80
                // leaves dXX at its incoming value.
                if (Compare.LT(structureData.overhangSecEnd, primX))
                {
                    dXX = lengthPrim;
                }
                if (Compare.LT(structureData.overhangSecStart, primY))
                {
                    dYY = lengthPrim;
                }
                return;
            }
            // For primary bars the mapping crosses over: the end overhang decides dYY and the
            // start overhang decides dXX, the opposite of the secondary case.
            if (Compare.LT(structureData.overhangSecEnd, secX))
            {
                dYY = lengthSec;
            }
            if (Compare.LT(structureData.overhangSecStart, secY))
            {
                dXX = lengthSec;
            }
        }

        /// <summary>
        /// Swaps min and max offsets through Geometry.SwapValues for certain combinations of
        /// primaryBarDir, directionUp and bar kind. When doChange is true, it also swaps matching
        /// pairs of static cached values in the same call. Combinations not tested below leave
        /// every value unchanged.
        /// </summary>
        internal static void ApplyHookGeometry(ref double offsetXmin, ref double offsetXmax, ref double offsetYmin, ref double offsetYmax, bool isTop, bool isSecondary, bool doChange = true)
        {
            // For primary directions 1 and 3, secondary bars swap the X pair when directionUp is 2
            // or 6, and primary bars swap the Y pair when directionUp is 4.
            if (structureData.primaryBarDir == 1 || structureData.primaryBarDir == 3)
            {
                if (structureData.directionUp == 2 || structureData.directionUp == 6)
                {
                    if (isSecondary)
                    {
                        Geometry.SwapValues(ref offsetXmin, ref offsetXmax);
                        // With doChange false, only the four ref offsets move; the ValueHolder and
                        // RebarOffsetValueHolder fields keep their values.
                        if (doChange)
                        {
                            Geometry.SwapValues(ref ValueHolder.CachedOffsetV, ref ValueHolder.CachedDepth);
                            Geometry.SwapValues(ref RebarOffsetValueHolder.ThirdOffset, ref RebarOffsetValueHolder.FourthOffset);
                            return;
                        }
                    }
                }
                else if (structureData.directionUp == 4 && !isSecondary)
                {
                    Geometry.SwapValues(ref offsetYmin, ref offsetYmax);
                    if (doChange)
                    {
                        Geometry.SwapValues(ref ValueHolder.CachedSpacing, ref ValueHolder.CachedOffsetU);
                        Geometry.SwapValues(ref RebarOffsetValueHolder.FirstOffset, ref RebarOffsetValueHolder.SecondOffset);
                        return;
                    }
                }
            }
            else if (structureData.primaryBarDir == 2 || structureData.primaryBarDir == 4)
            {
                if (structureData.directionUp == 2 || structureData.directionUp == 5)
                {
                    if (isSecondary)
                    {
                        Geometry.SwapValues(ref offsetYmin, ref offsetYmax);
                        if (doChange)
                        {
                            Geometry.SwapValues(ref RebarOffsetValueHolder.FirstOffset, ref RebarOffsetValueHolder.SecondOffset);
                            return;
                        }
                    }
                }
                else if (structureData.directionUp == 6)
                {
                    if (isSecondary)
                    {
                        Geometry.SwapValues(ref offsetYmin, ref offsetYmax);
                        if (doChange)
                        {
                            Geometry.SwapValues(ref RebarOffsetValueHolder.FirstOffset, ref RebarOffsetValueHolder.SecondOffset);
                            return;
                        }
                    }
                    else
                    {
                        Geometry.SwapValues(ref offsetXmin, ref offsetXmax);
                        if (doChange)
                        {
                            Geometry.SwapValues(ref RebarOffsetValueHolder.FourthOffset, ref RebarOffsetValueHolder.ThirdOffset);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets start and end cover from hook settings. A hook value of 1, 2 or 3 counts as a hook
        /// and 0 as none; any other value is neither and falls to the other branch. The flags come
        /// from the top set unless the layer is a bottom layer. Primary layers use half of
        /// lengthSec and secondary layers half of lengthPrim. When no rule applies, the caller's
        /// covers stay as passed, and a layer other than the four named ones changes nothing.
        /// </summary>
        internal static void ComputeHookOffsets(double lengthPrim, double lengthSec, Constants.SecondEnum layer, ref double coverPrimStart, ref double coverPrimEnd)
        {
            int leftHookSec = structureData.leftTopHookSec;
            int rightHookSec = structureData.rightTopHookSec;
            int rightHookPri = structureData.rightTopHookPri;
            int leftHookPri = structureData.leftTopHookPri;
            if (layer == Constants.SecondEnum.BottomPrimary || layer == Constants.SecondEnum.BottomSecondary)
            {
                leftHookSec = structureData.leftBottHookSec;
                rightHookSec = structureData.rightBottHookSec;
                rightHookPri = structureData.rightBottHookPri;
                leftHookPri = structureData.leftBottHookPri;
            }
            // Start cover for primary layers: a left secondary hook gives half of lengthSec unless
            // rightHookPri is 0, which forces 0. Without one, a right primary hook of 1 to 3 alone
            // gives half. Example: lengthSec 16, leftHookSec 2 and rightHookPri 1 give 8; with
            // rightHookPri 0 the result is 0.
            if (layer == Constants.SecondEnum.TopPrimary || layer == Constants.SecondEnum.BottomPrimary)
            {
                if (leftHookSec == 1 ||
                    leftHookSec == 2 ||
                    leftHookSec == 3)
                {
                    coverPrimStart = lengthSec / 2;
                    if (rightHookPri == 0)
                        coverPrimStart = 0;
                }
                else
                if (rightHookPri == 1 ||
                    rightHookPri == 2 ||
                    rightHookPri == 3)
                    coverPrimStart = lengthSec / 2;
                // End cover mirrors the start rule, using the right secondary hook and the left
                // primary hook.
                if (rightHookSec == 1 ||
                    rightHookSec == 2 ||
                    rightHookSec == 3)
                {
                    coverPrimEnd = lengthSec / 2;
                    if (leftHookPri == 0)
                    {
                        coverPrimEnd = 0;
                        return;
                    }
                }
                else if (leftHookPri == 1 ||
                    leftHookPri == 2 ||
                    leftHookPri == 3)
                    coverPrimEnd = lengthSec / 2;
            }
            else if (layer == Constants.SecondEnum.TopSecondary || layer == Constants.SecondEnum.BottomSecondary)
            {
                if (rightHookPri == 1 ||
                    rightHookPri == 2 ||
                    rightHookPri == 3)
                {
                    coverPrimStart = lengthPrim / 2;
                    if (leftHookSec == 0)
                        coverPrimStart = 0;
                }
                else
                if (leftHookSec == 1 ||
                    leftHookSec == 2 ||
                    leftHookSec == 3)
                    coverPrimStart = lengthPrim / 2;
                if (leftHookPri == 1 ||
                    leftHookPri == 2 ||
                    leftHookPri == 3)
                {
                    coverPrimEnd = lengthPrim / 2;
                    if (rightHookSec == 0)
                    {
                        coverPrimEnd = 0;
                        return;
                    }
                }
                else
                {
                    // Without a left primary hook, only a right secondary hook of 1 to 3 sets the
                    // end cover; otherwise it keeps its incoming value.
                    int num = rightHookSec;
                    if (num != 1 && num != 2 && num != 3)
                    {
                        return;
                    }
                    coverPrimEnd = lengthPrim / 2;
                }
            }
        }

        /// <summary>
        /// Reduces eight candidate offsets to four governing values by taking the larger of fixed
        /// pairs, then trades them with the four static ValueHolder cache fields. The pairing
        /// depends on directionUp, and only primaryBarDir 1 and 2 are handled; any other value
        /// returns with nothing changed. After the swaps, dXP1 and dXP2 hold governing values, and
        /// CachedOffsetV and CachedDepth receive the incoming dXP1 and dXP2. CachedSpacing and
        /// CachedOffsetU receive the governing values, and dXP3 and dXP4 get their previous
        /// contents.
        /// </summary>
        internal static void ApplyRotatedOffsets(ref double dXP1, ref double dXP2, ref double dXP3, ref double dXP4, ref double dXP5, ref double dXP6, ref double dXP7, ref double dXP8)
        {
            if (structureData.primaryBarDir == 1)
            {
                int directionUp = structureData.directionUp;
                // Example for directionUp 6: dXP1 20 and dXP8 35 give CachedOffsetV 35, and the
                // final swap leaves dXP1 at 35 and CachedOffsetV at 20.
                if (directionUp == 6)
                {
                    ValueHolder.CachedOffsetV = Governing(dXP1, dXP8);
                    ValueHolder.CachedDepth = Governing(dXP2, dXP7);
                    dXP3 = Governing(dXP3, dXP6);
                    dXP4 = Governing(dXP4, dXP5);
                    Geometry.SwapValues(ref dXP3, ref ValueHolder.CachedSpacing);
                    Geometry.SwapValues(ref dXP4, ref ValueHolder.CachedOffsetU);
                    Geometry.SwapValues(ref dXP2, ref ValueHolder.CachedDepth);
                    Geometry.SwapValues(ref dXP1, ref ValueHolder.CachedOffsetV);
                    return;
                }
                // Direction 2 pairs dXP2 with dXP7 for CachedOffsetV and dXP1 with dXP8 for
                // CachedDepth, the reverse of direction 6.
                if (directionUp == 2)
                {
                    ValueHolder.CachedOffsetV = Governing(dXP2, dXP7);
                    ValueHolder.CachedDepth = Governing(dXP1, dXP8);
                    dXP3 = Governing(dXP3, dXP6);
                    dXP4 = Governing(dXP4, dXP5);
                    Geometry.SwapValues(ref dXP3, ref ValueHolder.CachedSpacing);
                    Geometry.SwapValues(ref dXP4, ref ValueHolder.CachedOffsetU);
                    Geometry.SwapValues(ref dXP2, ref ValueHolder.CachedDepth);
                    Geometry.SwapValues(ref dXP1, ref ValueHolder.CachedOffsetV);
                    return;
                }
                // Direction 3 pairs dXP3 with dXP5 and dXP4 with dXP6 instead of dXP6 and dXP5.
                if (directionUp == 3)
                {
                    ValueHolder.CachedOffsetV = Governing(dXP1, dXP7);
                    ValueHolder.CachedDepth = Governing(dXP2, dXP8);
                    dXP3 = Governing(dXP3, dXP5);
                    dXP4 = Governing(dXP4, dXP6);
                    Geometry.SwapValues(ref dXP3, ref ValueHolder.CachedSpacing);
                    Geometry.SwapValues(ref dXP4, ref ValueHolder.CachedOffsetU);
                    Geometry.SwapValues(ref dXP2, ref ValueHolder.CachedDepth);
                    Geometry.SwapValues(ref dXP1, ref ValueHolder.CachedOffsetV);
                    return;
                }
                // Every other directionUp value pairs dXP1 with dXP7, dXP2 with dXP8, dXP3 with
                // dXP6 and dXP4 with dXP5.
                ValueHolder.CachedOffsetV = Governing(dXP1, dXP7);
                ValueHolder.CachedDepth = Governing(dXP2, dXP8);
                dXP3 = Governing(dXP3, dXP6);
                dXP4 = Governing(dXP4, dXP5);
                Geometry.SwapValues(ref dXP3, ref ValueHolder.CachedSpacing);
                Geometry.SwapValues(ref dXP4, ref ValueHolder.CachedOffsetU);
                Geometry.SwapValues(ref dXP2, ref ValueHolder.CachedDepth);
                Geometry.SwapValues(ref dXP1, ref ValueHolder.CachedOffsetV);
                return;
            }
            if (structureData.primaryBarDir != 2)
            {
                return;
            }
            // Primary direction 2 has its own pairings for directionUp 2, 5 and 6, and otherwise
            // uses the same default pairs as direction 1.
            int directionUp2 = structureData.directionUp;
            if (directionUp2 == 2)
            {
                ValueHolder.CachedOffsetV = Governing(dXP2, dXP7);
                ValueHolder.CachedDepth = Governing(dXP1, dXP8);
                // The incoming dXP3 is kept, because dXP3 is reassigned before dXP4 is computed.
                double dXP3Original = dXP3;
                // Here the slots cross over: dXP3 takes the larger of dXP4 and dXP5, and dXP4 the
                // larger of the original dXP3 and dXP6.
                dXP3 = Governing(dXP4, dXP5);
                dXP4 = Governing(dXP3Original, dXP6);
                Geometry.SwapValues(ref dXP3, ref ValueHolder.CachedSpacing);
                Geometry.SwapValues(ref dXP4, ref ValueHolder.CachedOffsetU);
                Geometry.SwapValues(ref dXP2, ref ValueHolder.CachedDepth);
                Geometry.SwapValues(ref dXP1, ref ValueHolder.CachedOffsetV);
                return;
            }
            if (directionUp2 == 5)
            {
                ValueHolder.CachedOffsetV = Governing(dXP1, dXP8);
                ValueHolder.CachedDepth = Governing(dXP2, dXP7);
                dXP3 = Governing(dXP3, dXP5);
                dXP4 = Governing(dXP4, dXP6);
                Geometry.SwapValues(ref dXP3, ref ValueHolder.CachedSpacing);
                Geometry.SwapValues(ref dXP4, ref ValueHolder.CachedOffsetU);
                Geometry.SwapValues(ref dXP2, ref ValueHolder.CachedDepth);
                Geometry.SwapValues(ref dXP1, ref ValueHolder.CachedOffsetV);
                return;
            }
            if (directionUp2 == 6)
            {
                ValueHolder.CachedOffsetV = Governing(dXP1, dXP7);
                ValueHolder.CachedDepth = Governing(dXP2, dXP8);
                dXP3 = Governing(dXP3, dXP5);
                dXP4 = Governing(dXP4, dXP6);
                Geometry.SwapValues(ref dXP3, ref ValueHolder.CachedSpacing);
                Geometry.SwapValues(ref dXP4, ref ValueHolder.CachedOffsetU);
                Geometry.SwapValues(ref dXP2, ref ValueHolder.CachedDepth);
                Geometry.SwapValues(ref dXP1, ref ValueHolder.CachedOffsetV);
                return;
            }
            ValueHolder.CachedOffsetV = Governing(dXP1, dXP7);
            ValueHolder.CachedDepth = Governing(dXP2, dXP8);
            dXP3 = Governing(dXP3, dXP6);
            dXP4 = Governing(dXP4, dXP5);
            Geometry.SwapValues(ref dXP3, ref ValueHolder.CachedSpacing);
            Geometry.SwapValues(ref dXP4, ref ValueHolder.CachedOffsetU);
            Geometry.SwapValues(ref dXP2, ref ValueHolder.CachedDepth);
            Geometry.SwapValues(ref dXP1, ref ValueHolder.CachedOffsetV);
        }

        /// <summary>
        /// Edits a polygon while the caller walks it with index j, based on whether columnCur and
        /// columnAfter lie inside pointsColumnInside. With both ends inside, the first visit only
        /// sets setBool and refreshes the flags, and a later visit removes both points if
        /// Geometry.IsSegmentCoveredByHoles reports the segment; the method then returns true. With
        /// one end inside, that end becomes pointRow unless the recheck allows removals. With
        /// neither inside, pointRow is inserted after j. The ref values j, setBool and isBroken
        /// carry the changes back to the caller's loop.
        /// </summary>
        internal static bool UpdatePolygonPoints(List<Point> polyPoints, ArrayList curveColumns, int i, List<Point> pointsColumnInside, ref bool setBool, ref int j, Point columnCur, Point columnAfter, ref bool isBroken, Point pointRow, ref bool IsInCur, ref bool IsInAfter)
        {
            bool result = false;
            if (IsInCur && IsInAfter)
            {
                if (!setBool)
                {
                    setBool = true;
                    // The refreshed flags are written back through the ref parameters, so the
                    // caller's next call sees them.
                    Geometry.CheckPointsInPolygon(pointsColumnInside, columnCur, columnAfter, false, out IsInCur, out IsInAfter);
                }
                else if (Geometry.IsSegmentCoveredByHoles(columnCur, columnAfter, i, curveColumns))
                {
                    polyPoints.Remove(columnCur);
                    polyPoints.Remove(columnAfter);
                }
                return true;
            }
            if (IsInCur || IsInAfter)
            {
                // Removal around j is tried only when j is above 0 and j+1 is below the last
                // index.
                if (setBool && j > 0 && j + 1 < polyPoints.Count - 1)
                {
                    // The neighbour is taken at the index SupportMethods.WrapListIndex returns for
                    // j and 1.
                    Point point = new Point(polyPoints[SupportMethods.WrapListIndex<Point>(j, 1, polyPoints)]);
                    bool isCurStillInside;
                    bool isAfterStillInside;
                    Geometry.CheckPointsInPolygon(pointsColumnInside, columnCur, columnAfter, false, out isCurStillInside, out isAfterStillInside);
                    bool isPreviousInside = Geo.IsPointInsidePolygon2D(pointsColumnInside, point, false);
                    // Points are removed only if columnCur is still inside and either the
                    // neighbour or columnAfter is too. Each removal at or before j lowers j by
                    // one, so the caller's index moves with the shrunken list.
                    if (isCurStillInside && (isPreviousInside || isAfterStillInside))
                    {
                        polyPoints.Remove(columnCur);
                        j--;
                        if (isPreviousInside)
                        {
                            polyPoints.Remove(point);
                            j--;
                        }
                        if (isAfterStillInside)
                        {
                            polyPoints.Remove(columnAfter);
                        }
                        setBool = false;
                        return true;
                    }
                }
                setBool = false;
                // Only the end that lies inside is replaced. (j + 1) % Count wraps to index 0 when
                // j is the last point; for example, j 4 in a five-point list writes index 0.
                if (IsInCur)
                {
                    polyPoints[j] = pointRow;
                }
                else
                {
                    polyPoints[(j + 1) % polyPoints.Count] = pointRow;
                }
                return result;
            }
            // With neither end inside, pointRow is inserted after j and j advances past it.
            // isBroken only alternates between calls, and both branches insert the same way.
            setBool = false;
            if (!isBroken)
            {
                polyPoints.Insert(j + 1, pointRow);
                j++;
                isBroken = true;
            }
            else
            {
                polyPoints.Insert(j + 1, pointRow);
                j++;
                isBroken = false;
            }
            return result;
        }

        /// <summary>
        /// Writes pointRow only when neither flag is set and returns whether it wrote. Through
        /// useNext, successive writes alternate between index j and the next index, which wraps to
        /// 0. Example: in a four-point list with j 3, the first call writes index 3 and the next
        /// writes index 0.
        /// </summary>
        internal static bool SetPointAtIndex(List<Point> polyPoints, ref bool useNext, int j, Point pointRow, bool IsInCur, bool IsInAfter)
        {
            if (IsInCur || IsInAfter)
            {
                return false;
            }
            if (!useNext)
            {
                polyPoints[j] = pointRow;
                useNext = true;
            }
            else
            {
                polyPoints[(j + 1) % polyPoints.Count] = pointRow;
                useNext = false;
            }
            return true;
        }

        /// <summary>
        /// Raises each limit to at least the matching stored overhang and never lowers it. For
        /// example, secEnd 50 with overhangSecEnd 80 becomes 80, while secEnd 120 stays 120. The
        /// test is a plain &gt; rather than Compare.
        /// </summary>
        internal static void ClampOverhangLimits(ref double secStart, ref double secEnd, ref double primStart, ref double primEnd)
        {
            if (structureData.overhangSecEnd > secEnd)
            {
                secEnd = structureData.overhangSecEnd;
            }
            if (structureData.overhangSecStart > secStart)
            {
                secStart = structureData.overhangSecStart;
            }
            if (structureData.overhangPrimStart > primStart)
            {
                primStart = structureData.overhangPrimStart;
            }
            if (structureData.overhangPrimEnd > primEnd)
            {
                primEnd = structureData.overhangPrimEnd;
            }
        }

        /// <summary>
        /// Reorders the four offsets for certain primaryBarDir and directionUp combinations. It
        /// works from copies taken at entry, so a swap never reads a value it has already
        /// overwritten. Combinations that return early leave the offsets and the cache untouched.
        /// The others rewrite the offsets, then store back the four ValueHolder values captured at
        /// entry.
        /// </summary>
        internal static void ReadBackOffsets(ref double offsetXmin, ref double offsetXmax, ref double offsetYmin, ref double offsetYmax, bool isTop)
        {
            double xMin = offsetXmin;
            double xMax = offsetXmax;
            double yMin = offsetYmin;
            double yMax = offsetYmax;
            double cachedSpacing = ValueHolder.CachedSpacing;
            double cachedOffsetU = ValueHolder.CachedOffsetU;
            double cachedOffsetV = ValueHolder.CachedOffsetV;
            double cachedDepth = ValueHolder.CachedDepth;
            // For primaryBarDir 2 and 4, directionUp 4 and 5 keep all offsets, 3 swaps the Y pair,
            // 6 swaps the X pair, and any other value returns at once.
            if (structureData.primaryBarDir == 2 || structureData.primaryBarDir == 4)
            {
                if (structureData.directionUp == 4)
                {
                    offsetYmin = yMin;
                    offsetYmax = yMax;
                    offsetXmax = xMax;
                    offsetXmin = xMin;
                    StoreCachedValues(cachedSpacing, cachedOffsetU, cachedOffsetV, cachedDepth);
                    return;
                }
                if (structureData.directionUp == 3)
                {
                    offsetYmin = yMax;
                    offsetYmax = yMin;
                    offsetXmax = xMax;
                    offsetXmin = xMin;
                    StoreCachedValues(cachedSpacing, cachedOffsetU, cachedOffsetV, cachedDepth);
                    return;
                }
                if (structureData.directionUp == 5)
                {
                    offsetYmin = yMin;
                    offsetYmax = yMax;
                    offsetXmax = xMax;
                    offsetXmin = xMin;
                    StoreCachedValues(cachedSpacing, cachedOffsetU, cachedOffsetV, cachedDepth);
                    return;
                }
                if (structureData.directionUp != 6)
                {
                    return;
                }
                offsetYmin = yMin;
                offsetYmax = yMax;
                offsetXmax = xMin;
                offsetXmin = xMax;
                StoreCachedValues(cachedSpacing, cachedOffsetU, cachedOffsetV, cachedDepth);
                return;
            }
            // For any other primaryBarDir, directionUp 5 swaps both pairs, 6 swaps only the X
            // pair, and other values return at once. Example: xMin 10 and xMax 40 with directionUp
            // 6 give offsetXmin 40 and offsetXmax 10.
            if (structureData.directionUp == 5)
            {
                offsetYmin = yMax;
                offsetYmax = yMin;
                offsetXmax = xMin;
                offsetXmin = xMax;
                StoreCachedValues(cachedSpacing, cachedOffsetU, cachedOffsetV, cachedDepth);
                return;
            }
            if (structureData.directionUp != 6)
            {
                return;
            }
            offsetYmin = yMin;
            offsetYmax = yMax;
            offsetXmin = xMax;
            offsetXmax = xMin;
            StoreCachedValues(cachedSpacing, cachedOffsetU, cachedOffsetV, cachedDepth);
        }

        /// <summary>
        /// Moves bar ends along X for primary bars or Y for secondary bars: starts go forward by
        /// the start cover and ends go back by the end cover. Bars with more than two points
        /// contain gaps. Once a two-point bar has been seen, later multi-point bars treat each gap
        /// according to IntersectColumnInline: the gap is closed, its ends are pulled by the hole
        /// covers, or it is treated as an ordinary gap. Points change in place, so bars and the
        /// returned list share them, and bars with fewer than two points are left out.
        /// </summary>
        internal static List<List<Point>> OffsetPolylines(RebarDiameterResolver resolver, List<List<Point>> bars, bool isPrimary, bool isTop,
            double coverPrimStart, double coverPrimEnd, double coverSecondaryStart, double coverSecondaryEnd)
        {
            double increase = isPrimary ? coverPrimStart : coverSecondaryStart;
            double shorten = isPrimary ? coverPrimEnd : coverSecondaryEnd;
            // These hole covers are used only at gaps flagged by IntersectColumnInline or at gaps
            // that come after such a hit.
            double holeExtend = 0.0;
            double holeShorten = 0.0;
            double openSize = structureData.openSize;
            Offsets.GetCoverEnds(isTop, isPrimary, resolver, ref holeExtend, ref holeShorten);
            List<List<Point>> list = new List<List<Point>>();
            // Once hasSingleBar is set, it stays set and switches later multi-point bars to the
            // gap-by-gap treatment. Once columnHit is set, every later gap goes to the hole branch
            // until the next two-point bar resets it.
            bool hasSingleBar = false;
            bool columnHit = false;
            int i = 0;
            while (i < bars.Count)
            {
                if (bars[i].Count > 2 && !hasSingleBar)
                {
                    list.Add(PolygonPrimaryRebar(bars[i], increase, shorten, isPrimary));
                }
                else if (bars[i].Count == 2)
                {
                    // Example for a primary bar from X 0 to 5000 with covers 40 and 50: it becomes
                    // 40 to 4950.
                    List<Point> twoPointBar = new List<Point>();
                    if (isPrimary)
                    {
                        bars[i][0].X += increase;
                        bars[i][1].X -= shorten;
                        twoPointBar.Add(bars[i][0]);
                        twoPointBar.Add(bars[i][1]);
                        list.Add(twoPointBar);
                    }
                    else
                    {
                        bars[i][0].Y += increase;
                        bars[i][1].Y -= shorten;
                        twoPointBar.Add(bars[i][0]);
                        twoPointBar.Add(bars[i][1]);
                        list.Add(twoPointBar);
                    }
                    hasSingleBar = true;
                    columnHit = false;
                }
                else if (bars[i].Count > 2 && hasSingleBar)
                {
                    for (int j = 0; j < bars[i].Count; j++)
                    {
                        if (j == 0)
                        {
                            if (isPrimary)
                            {
                                bars[i][0].X += increase;
                            }
                            else
                            {
                                bars[i][0].Y += increase;
                            }
                        }
                        else if (j % 2 == 1 && j != bars[i].Count - 1)
                        {
                            if (!Offsets.IntersectColumnInline(bars, i, isPrimary, bars[i][j], bars[i][j + 1]) && !columnHit)
                            {
                                if (isPrimary)
                                {
                                    bars[i][j].X -= shorten;
                                    bars[i][j + 1].X += increase;
                                }
                                else
                                {
                                    bars[i][j].Y -= shorten;
                                    bars[i][j + 1].Y += increase;
                                }
                            }
                            else
                            {
                                columnHit = true;
                                // Example: with openSize 200, a 150-long gap is closed by removing
                                // both points, which joins the runs; cuttingBars 1 closes the gap
                                // whatever its length. The two decrements, the j++ and the loop
                                // step leave j unchanged, so the point that slid into j is
                                // examined next.
                                if (Compare.GT(openSize, Distance.PointToPoint(bars[i][j], bars[i][j + 1])) || structureData.cuttingBars == 1)
                                {
                                    bars[i].RemoveAt(j);
                                    bars[i].RemoveAt(j);
                                    j--;
                                    j--;
                                }
                                else if (isPrimary)
                                {
                                    bars[i][j].X -= holeExtend;
                                    bars[i][j + 1].X += holeShorten;
                                }
                                else
                                {
                                    bars[i][j].Y -= holeExtend;
                                    bars[i][j + 1].Y += holeShorten;
                                }
                            }
                            j++;
                        }
                        else if (isPrimary)
                        {
                            bars[i][j].X -= shorten;
                        }
                        else
                        {
                            bars[i][j].Y -= shorten;
                        }
                    }
                    list.Add(bars[i]);
                }
                i++;
            }
            return list;
        }

        /// <summary>
        /// Shifts points of the old opening bars that fall inside the first sloped segment of each
        /// new bar. A segment counts as sloped when both its X and Y differ. Its slope is |dX|/|dY|
        /// for primary bars and |dY|/|dX| for secondary bars. Matching points move by half the
        /// layer's largest diameter times that slope: even-index points forward, odd-index points
        /// back. Example: diameter 20 and slope 0.5 give a shift of 5.
        /// </summary>
        internal static void AdjustBarEndPoints(bool isTop, bool isPrimary, RebarDiameterResolver resolver, List<List<Point>> newBarsOpenings, List<List<Point>> oldBarsOpenings)
        {
            double diameterPrim = resolver.GetMaxDiameter(structureData.topDiaPri, structureData.topGradePri);
            double diameterSec = resolver.GetMaxDiameter(structureData.topDiaSec, structureData.topGradeSec);
            if (!isTop)
            {
                diameterPrim = resolver.GetMaxDiameter(structureData.bottDiaPri, structureData.bottGradePri);
                diameterSec = resolver.GetMaxDiameter(structureData.bottDiaSec, structureData.bottGradeSec);
            }
            double slope = 0.0;
            int slopeIndex = 0;
            List<Point> list = new List<Point>();
            foreach (List<Point> items in newBarsOpenings)
            {
                // The slope is reset for each new bar, so a bar with only horizontal and vertical
                // segments moves nothing.
                slope = 0.0;
                for (int n = 0; n < items.Count - 1; n++)
                {
                    if (Compare.NE(items[n].X, items[n + 1].X) && Compare.NE(items[n].Y, items[n + 1].Y))
                    {
                        if (isPrimary)
                        {
                            slope = System.Math.Abs(items[n].X - items[n + 1].X) / System.Math.Abs(items[n].Y - items[n + 1].Y);
                        }
                        else
                        {
                            slope = System.Math.Abs(items[n].Y - items[n + 1].Y) / System.Math.Abs(items[n].X - items[n + 1].X);
                        }
                        slopeIndex = n;
                        break;
                    }
                }
                if (!Compare.ZR(slope))
                {
                    // A point qualifies only if it lies strictly inside both the X range and the Y
                    // range of the segment. Each qualifying point is recorded in list, and points
                    // already found there are skipped.
                    for (int k = 0; k < oldBarsOpenings.Count; k++)
                    {
                        for (int l = 0; l < oldBarsOpenings[k].Count; l++)
                        {
                            if (NumberIsInside(oldBarsOpenings[k][l].X, items[slopeIndex].X, items[slopeIndex + 1].X) &&
                                NumberIsInside(oldBarsOpenings[k][l].Y, items[slopeIndex].Y, items[slopeIndex + 1].Y) &&
                                !list.Contains(oldBarsOpenings[k][l]))
                            {
                                list.Add(oldBarsOpenings[k][l]);
                                if (l % 2 == 0)
                                {
                                    if (isPrimary)
                                    {
                                        oldBarsOpenings[k][l].X += diameterPrim / 2.0 * slope;
                                    }
                                    else
                                    {
                                        oldBarsOpenings[k][l].Y += diameterSec / 2.0 * slope;
                                    }
                                    // After an even point is moved, l++ skips the following point,
                                    // so that point is not tested in this pass.
                                    l++;
                                }
                                else if (isPrimary)
                                {
                                    oldBarsOpenings[k][l].X -= diameterPrim / 2.0 * slope;
                                }
                                else
                                {
                                    oldBarsOpenings[k][l].Y -= diameterSec / 2.0 * slope;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Computes the extension and shortening used at hole gaps for the chosen layer. Both
        /// default to coverHole. A non-zero right hook replaces the extension, and a non-zero left
        /// hook replaces the shortening, each with a layer-specific distance plus half a diameter.
        /// The two diameters come from the top primary and top secondary settings for every layer.
        /// Example: top primary with coverHole 40, diameter 16 and a right hook gives an extension
        /// of 48.
        /// </summary>
        private static void GetCoverEnds(bool isTop, bool isPrimary, RebarDiameterResolver resolver, ref double offsetExtend, ref double offsetShorten)
        {
            double offsetExtend0 = resolver.GetMaxDiameter(structureData.topDiaPri, structureData.topGradePri);
            double offsetShorten0 = resolver.GetMaxDiameter(structureData.topDiaSec, structureData.topGradeSec);
            offsetExtend = structureData.coverHole;
            offsetShorten = structureData.coverHole;
            if (isPrimary && isTop)
            {
                if (structureData.rightTopHookPri != 0)
                {
                    offsetExtend = structureData.coverHole + offsetExtend0 / 2.0;
                }
                if (structureData.leftTopHookPri == 0)
                {
                    return;
                }
                offsetShorten = structureData.coverHole + offsetExtend0 / 2.0;
                return;
            }
            // Bottom primary uses topDisBott for the extension and bottomDisBott for the
            // shortening instead of coverHole.
            if (isPrimary && !isTop)
            {
                if (structureData.rightBottHookPri != 0)
                {
                    offsetExtend = structureData.topDisBott + offsetExtend0 / 2.0;
                }
                if (structureData.leftBottHookPri == 0)
                {
                    return;
                }
                offsetShorten = structureData.bottomDisBott + offsetExtend0 / 2.0;
                return;
            }
            if (!isPrimary && isTop)
            {
                if (structureData.rightTopHookSec != 0)
                {
                    offsetExtend = structureData.coverHole + offsetShorten0 / 2.0;
                }
                if (structureData.leftTopHookSec == 0)
                {
                    return;
                }
                offsetShorten = structureData.coverHole + offsetShorten0 / 2.0;
                return;
            }
            if (isPrimary || isTop)
            {
                return;
            }
            // Bottom secondary uses leftDisBott and rightDisBott plus half the top secondary
            // diameter.
            if (structureData.rightBottHookSec != 0)
            {
                offsetExtend = structureData.leftDisBott + offsetShorten0 / 2.0;
            }
            if (structureData.leftBottHookSec == 0)
            {
                return;
            }
            offsetShorten = structureData.rightDisBott + offsetShorten0 / 2.0;
        }

        /// <summary>
        /// Even indices are start points, moved forward by increase. Odd indices are end points,
        /// moved back by shorten. The cover flag selects X or Y. The same list is returned, with
        /// its points modified.
        /// </summary>
        private static List<Point> PolygonPrimaryRebar(List<Point> edgePoints, double increase, double shorten, bool cover)
        {
            // Example: with increase 30 and shorten 20, a primary run from X 0 to 1000 becomes 30
            // to 980.
            for (int i = 0; i < edgePoints.Count; i++)
            {
                if (i % 2 == 0)
                {
                    if (cover)
                    {
                        edgePoints[i].X = edgePoints[i].X + increase;
                    }
                    else
                    {
                        edgePoints[i].Y = edgePoints[i].Y + increase;
                    }
                }
                else if (cover)
                {
                    edgePoints[i].X = edgePoints[i].X - shorten;
                }
                else
                {
                    edgePoints[i].Y = edgePoints[i].Y - shorten;
                }
            }
            return edgePoints;
        }

        /// <summary>
        /// Tests, along the bar axis, whether both ends of the gap lie strictly inside the span of
        /// the first two points of the previous bar. It then requires the same of the first
        /// two-point bar found from index onward, and that bar alone settles the answer.
        /// Multi-point bars along the way are passed over. Index 0, or no two-point bar, gives
        /// false.
        /// </summary>
        private static bool IntersectColumnInline(List<List<Point>> edgePoints, int index, bool cover, Point columnCurrent, Point columnAfter)
        {
            double current = cover ? columnCurrent.X : columnCurrent.Y;
            double after = cover ? columnAfter.X : columnAfter.Y;
            if (index == 0)
            {
                return false;
            }
            double left = cover ? edgePoints[index - 1][0].X : edgePoints[index - 1][0].Y;
            double right = cover ? edgePoints[index - 1][1].X : edgePoints[index - 1][1].Y;
            if (!NumberIsInside(current, left, right) || !NumberIsInside(after, left, right))
            {
                return false;
            }
            for (int j = index; j < edgePoints.Count; j++)
            {
                double left2 = cover ? edgePoints[j][0].X : edgePoints[j][0].Y;
                double right2 = cover ? edgePoints[j][1].X : edgePoints[j][1].Y;
                if (edgePoints[j].Count == 2 && NumberIsInside(current, left2, right2) && NumberIsInside(after, left2, right2))
                {
                    return true;
                }
                if (edgePoints[j].Count == 2)
                {
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Strict range test that accepts the bounds in either order: value 5 with bounds 10 and 2
        /// is inside. Both comparisons go through Compare.GT and Compare.LT.
        /// </summary>
        private static bool NumberIsInside(double value, double bound1, double bound2)
        {
            if (Compare.GT(bound1, value) && Compare.LT(bound2, value))
            {
                return true;
            }
            if (Compare.GT(bound2, value) && Compare.LT(bound1, value))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns y only when Compare.GT reports it greater than x, and x in every other case.
        /// </summary>
        private static double Governing(double x, double y)
        {
            double result;
            if (Compare.GT(y, x))
            {
                result = y;
            }
            else
            {
                result = x;
            }
            return result;
        }

        /// <summary>
        /// Writes the four values to the static ValueHolder fields; ReadBackOffsets passes in the
        /// values it read at entry.
        /// </summary>
        private static void StoreCachedValues(double cachedSpacing, double cachedOffsetU, double cachedOffsetV, double cachedDepth)
        {
            ValueHolder.CachedSpacing = cachedSpacing;
            ValueHolder.CachedOffsetU = cachedOffsetU;
            ValueHolder.CachedDepth = cachedDepth;
            ValueHolder.CachedOffsetV = cachedOffsetV;
        }
    }
}
