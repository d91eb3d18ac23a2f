/*
 * Counts the bricks laid on a wall part, sorted into categories, and stores each count as an
 * integer user property on that part. All the work runs from the constructor. It takes the
 * brick-row segments, wall outlines with holes, and beams from the Actions object, and the corner
 * options from StructuresData. For the upper layer, the bottom layer, or both, it turns each beam
 * into a horizontal reference line and counts every segment that lies on the wall. It then counts
 * the cut bricks at gaps in the outline, at hole edges and at row ends, sorting each as long or
 * short against half a brick plus mortar. The remaining categories are found by subtracting these
 * counts from the total.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using CS_Bricks_on_wall_Net_m004;
using pelnovel;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Point = Tekla.Structures.Geometry3d.Point;
using Polygon = Tekla.Structures.Model.Polygon;

/// <summary>
/// Each instance is used only for its constructor, which writes the counts to the part; no public
/// state is read afterwards.
/// </summary>
class BrickCounter
{
    private Part part;
    private StructuresData data;

    private Actions actions;

    private DoorOpeningLayout info;

    private ArrayList _lines;

    private ArrayList _linesTotal;

    private List<Beam> type1List;

    private List<Beam> type2List;

    private List<Beam> formerType1List;

    private List<Beam> formerType2List;

    private List<Beam> formerColumnList;

    private double columnDist;
    /// <summary>
    /// Corner options, true only when the matching StructuresData combo value is exactly 1.
    /// GetLBricksCount uses the Top pair for the upper layer and the Bottom pair for the bottom
    /// layer.
    /// </summary>
    private bool leftTopSelect;
    private bool rightTopSelect;
    private bool leftBottomSelect;
    private bool rightBottomSelect;

    /// <summary>
    /// The lists from actions are stored by reference, not copied. The constructor ends by writing
    /// user properties to part, so building a BrickCounter changes the model part.
    /// </summary>
    public BrickCounter(Part part, StructuresData data, Actions actions)
    {
        this.part = part;
        this.data = data;
        this.actions = actions;
        this.info = actions.layout;

        this._lines = actions.upperSurfaces;
        this._linesTotal = actions.bottomSurfaces;
        this.type1List = actions.BrickListType1;
        this.type2List = actions.BrickListType2;
        this.formerType1List = actions.SecondBrickListType1;
        this.formerType2List = actions.SecondBrickListType2;
        this.formerColumnList = actions.brickBeams;
        this.columnDist = actions.baseHeight;
        this.leftTopSelect = boolX(data.LeftTopCoComBox);
        this.rightTopSelect = boolX(data.RiTopCoComBox);
        this.leftBottomSelect = boolX(data.LeftBotCoComBox);
        this.rightBottomSelect = boolX(data.RiBotCoComBox);

        // This must run last, because GetLBricksCount reads the corner flags set just above.
        SearchLayoutBricks(part);
    }

    /// <summary>
    /// Every count starts at zero and is written back even when a layer is switched off. A disabled
    /// layer therefore resets its properties to 0 instead of leaving older values in place.
    /// </summary>
    private void SearchLayoutBricks(Part part)
    {
        Solid solid = part.GetSolid();
        int columnCount_U = 0;
        int columnCount_R = 0;
        int holeCount_l = 0;
        int holeCount_r = 0;
        int fBrickLTotalLen = 0;
        int fBrickLFirstLen = 0;
        int fBrickLSecondLen = 0;
        int fBrickLThirdLen = 0;
        int fillerBrickLTotalLen = 0;
        int fillerBrickLFirstLen = 0;
        int fillerBrickLSecondLen = 0;
        int fillerBrickLThirdLen = 0;
        int fillerBrickRTotalLen = 0;
        int fillerBrickRFirstLen = 0;
        int fillerBrickRSecondLen = 0;
        int fillerBrickRThirdLen = 0;

        // The upper layer is counted only when its surface combo is 1 and a brick type is set.
        // Types other than 1, 2 or 3 reach SearchLayoutBricks1 but change none of its outputs.
        if (data.CalcSurfCombo1 == 1)
        {
            if (data.BrickType1 != 0)
            {
                SearchLayoutBricks1(ref part, ref solid, true,
                    actions.UpperSurfacesWithHolesXY, actions.UpperBricksLinesXY,
                    data.BrickType1, data.UpperHeight, data.UpperLength, data.BrickPartLength1, data.MortarWidth1, data.MortarHeight1,
                    ref columnCount_U, ref columnCount_R, ref holeCount_l, ref holeCount_r, ref fBrickLTotalLen, ref fBrickLFirstLen, ref fBrickLSecondLen, ref fBrickLThirdLen);
            }
        }

        if (data.CalcSurfCombo2 == 1)
        {
            // The bottom layer also needs TypeDistance greater than zero, so a zero or negative
            // distance leaves all eight filler counts at 0.
            if (data.BrickType2 != 0 && Compare.GT(data.TypeDistance, 0))
            {
                // The same eight output slots are reused in order for the bottom layer.
                // columnCount_U receives fillerBrickLTotalLen, columnCount_R receives
                // fillerBrickLFirstLen, holeCount_l and holeCount_r receive the fillerBrickL
                // second and third lengths, and the last four slots receive the fillerBrickR
                // total, first, second and third lengths.
                SearchLayoutBricks1(ref part, ref solid, false,
                    actions.BottomSurfacesWithHolesXY, actions.BottomBricksLinesXY,
                    data.BrickType2, data.BottomHeight, data.BottomLength, data.BrickPartLength2, data.MortarWidth2, data.MortarHeight2,
                    ref fillerBrickLTotalLen, ref fillerBrickLFirstLen, ref fillerBrickLSecondLen, ref fillerBrickLThirdLen, ref fillerBrickRTotalLen, ref fillerBrickRFirstLen, ref fillerBrickRSecondLen, ref fillerBrickRThirdLen);
            }

        }

        // Property names come from the resource lookup by numeric key. Each key pairs with one of
        // the sixteen counters, so reordering these calls would swap which value lands under which
        // name.
        SetCountProperty(EmbeddedResourceLoader.LookupString(23342), columnCount_U);
        SetCountProperty(EmbeddedResourceLoader.LookupString(23335), columnCount_R);
        SetCountProperty(EmbeddedResourceLoader.LookupString(23352), holeCount_l);
        SetCountProperty(EmbeddedResourceLoader.LookupString(23345), holeCount_r);
        SetCountProperty(EmbeddedResourceLoader.LookupString(23306), fBrickLTotalLen);
        SetCountProperty(EmbeddedResourceLoader.LookupString(23299), fBrickLFirstLen);
        SetCountProperty(EmbeddedResourceLoader.LookupString(23300), fBrickLSecondLen);
        SetCountProperty(EmbeddedResourceLoader.LookupString(23325), fBrickLThirdLen);
        SetCountProperty(EmbeddedResourceLoader.LookupString(23318), fillerBrickLTotalLen);
        SetCountProperty(EmbeddedResourceLoader.LookupString(23406), fillerBrickLFirstLen);
        SetCountProperty(EmbeddedResourceLoader.LookupString(23398), fillerBrickLSecondLen);
        SetCountProperty(EmbeddedResourceLoader.LookupString(23422), fillerBrickLThirdLen);
        SetCountProperty(EmbeddedResourceLoader.LookupString(23414), fillerBrickRTotalLen);
        SetCountProperty(EmbeddedResourceLoader.LookupString(23374), fillerBrickRFirstLen);
        SetCountProperty(EmbeddedResourceLoader.LookupString(23366), fillerBrickRSecondLen);
        SetCountProperty(EmbeddedResourceLoader.LookupString(23390), fillerBrickRThirdLen);
    }

    /// <summary>
    /// Counts one layer. From the reference lines, the total segment count and the partial counts,
    /// it derives the output categories by subtraction. An output is written only if the brick
    /// type's branch below assigns it, so the other outputs keep the caller's values.
    /// </summary>
    private void SearchLayoutBricks1(ref Part part, ref Solid solid, bool upsideBricks,
                        List<List<Polygon>> surfacesWithHoles, List<List<LineSegment>> bricksLines,
                        int brickTypeParam, double height, double length, double brickPartLengthParam, double mortarWidthParam, double mortarHeightParam,
                        ref int columnCount_U, ref int columnCount_R, ref int holeCount_l, ref int holeCount_r, ref int fBrickLTotalLen, ref int fBrickLFirstLen, ref int fBrickLSecondLen, ref int fBrickLThirdLen)
    {
        List<LineSegment> lineSegmentsBetweenWithHoles = new List<LineSegment>();

        // The beam reference lines have to exist before any count, because every counting step
        // skips segments that match one of them.
        GetLineSegmentsBetweenWithHoles(upsideBricks, height, ref lineSegmentsBetweenWithHoles);

        int columnCount = 0;
        int edgeCount = 0;
        int edgePartCount = 0;
        int holeCount = 0;
        int holePartCount = 0;
        // columnCount is the total of every qualifying segment. The categories below are all
        // carved out of this number.
        columnCount = CalcColumnsCount(ref surfacesWithHoles, ref bricksLines, ref lineSegmentsBetweenWithHoles, height);

        // The outline-gap counts go into edgeCount (long) and edgePartCount (short). The hole-edge
        // counts go into holeCount (long) and holePartCount (short).
        CalcRightFillerBricks(ref surfacesWithHoles, ref bricksLines, ref lineSegmentsBetweenWithHoles, brickTypeParam, ref edgeCount, ref edgePartCount, length, mortarWidthParam);
        CalcLeftFillerBricks(ref surfacesWithHoles, upsideBricks, ref bricksLines, ref lineSegmentsBetweenWithHoles, brickTypeParam, ref holeCount, ref holePartCount, length, mortarWidthParam);

        int leftLongCount = 0, rightLongCount = 0, leftShortCount = 0, rightShortCount = 0,
            leftFirstCount = 0, leftSecondCount = 0, rightFirstCount = 0, rightSecondCount = 0;
        // holeCount is passed on by reference. For brick type 1, GetLBricksCount adds one for
        // every row-end L brick it finds, on top of the hole-edge longs already counted.
        GetLBricksCount(surfacesWithHoles, bricksLines, lineSegmentsBetweenWithHoles, brickTypeParam, ref leftLongCount, ref rightLongCount, ref holeCount,
            ref leftShortCount, ref rightShortCount, ref leftFirstCount, ref leftSecondCount, ref rightFirstCount, ref rightSecondCount, length, mortarWidthParam, upsideBricks);

        if (brickTypeParam == 1)
        {
            // Worked example for type 1: columnCount 100, edgeCount 12, L longs 4, holeCount 6.
            // This gives fBrickLSecondLen 4, holeCount_l 12-4=8, columnCount_R 6, and
            // columnCount_U 100-8-6=86.
            fBrickLSecondLen = leftLongCount + rightLongCount;
            holeCount_l = edgeCount - fBrickLSecondLen;
            columnCount_R = holeCount;
            columnCount_U = columnCount - holeCount_l - columnCount_R;
        }
        else if (brickTypeParam == 2 || brickTypeParam == 3)
        {
            // Worked example for types 2 and 3: columnCount 100, edgePartCount 10, edgeCount 12,
            // shorts 3, longs 4, holePartCount 2, second counts 1, holeCount 5, first counts 2.
            // This gives third=3, second=4, first=3, total=10-3=7, holeCount_r=8, columnCount_R=7,
            // and columnCount_U=100-3-7-8-7=75.
            fBrickLThirdLen = leftShortCount + rightShortCount;
            fBrickLSecondLen = leftLongCount + rightLongCount;
            fBrickLFirstLen = holePartCount + leftSecondCount + rightSecondCount;
            fBrickLTotalLen = edgePartCount - fBrickLThirdLen;
            holeCount_r = edgeCount - fBrickLSecondLen;
            columnCount_R = holeCount + leftFirstCount + rightFirstCount;
            columnCount_U = columnCount - fBrickLFirstLen - fBrickLTotalLen - holeCount_r - columnCount_R;
        }

    }

    /// <summary>
    /// Returns true when the corner's total length, minus mortar and one piece length, still
    /// exceeds half of the total minus mortar. For example, len 500, mortar 10, piece 200 gives 290
    /// &gt; 245, so true. The isRow flag picks which of the two piece lengths is subtracted.
    /// </summary>
    bool IsInWall(double len, double brickLen, double paintLeng, double widthMortar, bool isRow, Point point)
    {
        var fullLen = isRow ? len - widthMortar - paintLeng : len - widthMortar - brickLen;
        return Compare.GT(fullLen, (len - widthMortar) / 2.0);
    }

    /// <summary>
    /// For each outline and row, counts the cut bricks where the row meets the outline. These are
    /// the first and last segments that touch the outline, plus the segments on both sides of each
    /// gap inside the row. Type 1 always counts long. Other types count long only when the part
    /// inside the wall is more than (length + mortar) / 2.
    /// </summary>
    private void CalcRightFillerBricks(
        ref List<List<Polygon>> surfacesWithHoles, ref List<List<LineSegment>> bricksLines,
        ref List<LineSegment> lineSegmentsBetweenWithHoles, int brickType,
        ref int longCount, ref int shortCount, double length, double mortarWidthParam)
    {
        for (int i = 0; i < surfacesWithHoles.Count; i++)
        {
            for (int row = 0; row < bricksLines.Count; row++)
            {
                // B and A hold the indexes of the first and last touching segments. They stay -1
                // when no segment in the row touches this outline, and then the gap walk is
                // skipped.
                int B = -1, A = -1;
                for (int j = 0; j < bricksLines[row].Count; ++j)
                {
                    // With tru false, an endpoint lying on the outline does not count as inside. A
                    // segment therefore needs at least one endpoint strictly within the outline.
                    if (!IsLineTouchingWall(surfacesWithHoles[i][0], bricksLines[row][j], false))
                        continue;

                    if (!IsLineIntersectWithOutLine(bricksLines[row][j], ref lineSegmentsBetweenWithHoles))
                    {
                        double distance1 = GetIntDistance(surfacesWithHoles[i][0], bricksLines[row][j], false, false);
                        // Example: length 240 and mortar 10 give a threshold of 125. An inner
                        // distance of 130 counts long; 120 counts short.
                        if (brickType == 1 || Compare.GT(distance1, (length + mortarWidthParam) / 2.0))
                        {
                            ++longCount;
                        }
                        else
                        {
                            ++shortCount;
                        }
                    }

                    B = j;
                    break;
                }
                // Scans from the right end back to the last touching segment. The loop condition
                // j1 > 0 stops before index 0.
                for (int j1 = bricksLines[row].Count - 1; j1 > 0; --j1)
                {
                    if (!IsLineTouchingWall(surfacesWithHoles[i][0], bricksLines[row][j1], false))
                        continue;

                    if (!IsLineIntersectWithOutLine(bricksLines[row][j1], ref lineSegmentsBetweenWithHoles))
                    {
                        double distance1 = GetIntDistance(surfacesWithHoles[i][0], bricksLines[row][j1], false, false);
                        if (brickType == 1 || Compare.GT(distance1, (length + mortarWidthParam) / 2.0))
                        {
                            ++longCount;
                        }
                        else
                        {
                            ++shortCount;
                        }
                    }

                    A = j1;
                    break;
                }

                // Walks between the two ends, looking for segments that leave the outline. Each
                // such spot marks a gap whose edge bricks are counted by AddNonIntLinesBetween.
                if (B != -1 && A != -1)
                {
                    for (int j2 = B; j2 < A; ++j2)
                    {
                        bool line = !IsPointInPolygon(surfacesWithHoles[i][0], bricksLines[row][j2].Point2, true);

                        // A segment starts a gap when its Point2 is strictly outside the outline,
                        // or when neither endpoint is strictly inside.
                        if (!line && !IsLineOutsideWall(surfacesWithHoles[i][0], bricksLines[row][j2]))
                            continue;
                        AddNonIntLinesBetween(j2, row, surfacesWithHoles[i][0], ref bricksLines, ref lineSegmentsBetweenWithHoles, brickType, ref longCount, ref shortCount, length, mortarWidthParam);
                        // Jumps j2 to the next segment whose Point2 is back strictly inside. The
                        // loop increment then moves one past it, so a single gap is not counted
                        // again for each segment it spans.
                        for (int j3 = j2; j3 < A; ++j3)
                        {
                            if (!IsPointInPolygon(surfacesWithHoles[i][0], bricksLines[row][j3].Point2, false))
                                continue;
                            j2 = j3;
                            break;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Counts the two bricks on either side of a gap. Going forward, it counts the first segment
    /// whose Point2 is strictly inside the wall. Going backward, it counts the first segment whose
    /// Point1 is strictly inside. A segment matching a beam line is skipped from counting but still
    /// ends that direction's search.
    /// </summary>
    private void AddNonIntLinesBetween(int start, int row, Polygon wall,
        ref List<List<LineSegment>> bricksLines, ref List<LineSegment> lineSegmentsBetweenWithHoles,
        int brickType, ref int longCount, ref int shortCount, double length, double mortarWidthParam)
    {
        for (int k = start; k < bricksLines[row].Count; k++)
        {
            if (!IsPointInPolygon(wall, bricksLines[row][k].Point2, false))
                continue;

            if (!IsLineIntersectWithOutLine(bricksLines[row][k], ref lineSegmentsBetweenWithHoles))
            {
                double distance = GetIntDistance(wall, bricksLines[row][k], false, false);
                if (brickType == 1 || Compare.GT(distance, (length + mortarWidthParam) / 2.0))
                {
                    ++longCount;
                }
                else
                {
                    ++shortCount;
                }
            }

            break;
        }

        // The backward scan stops before index 0, and it returns after the first match, so at most
        // one brick is added on this side.
        for (int k = start; k != 0; k--)
        {
            if (!IsPointInPolygon(wall, bricksLines[row][k].Point1, false))
                continue;

            if (!IsLineIntersectWithOutLine(bricksLines[row][k], ref lineSegmentsBetweenWithHoles))
            {
                double distance = GetIntDistance(wall, bricksLines[row][k], false, false);
                if (brickType == 1 || Compare.GT(distance, (length + mortarWidthParam) / 2.0))
                {
                    ++longCount;
                }
                else
                {
                    ++shortCount;
                }
            }

            return;
        }
    }

    /// <summary>
    /// For each hole (polygon index 1 and up) and each row, finds the first segment that touches
    /// the hole or lies fully inside it. That segment is the start for AddHoleEdgeBricks.
    /// </summary>
    private void CalcLeftFillerBricks(
        ref List<List<Polygon>> surfacesWithHoles, bool isUpside,
        ref List<List<LineSegment>> bricksLines, ref List<LineSegment> lineSegmentsBetweenWithHoles, int brickType,
        ref int holeCount, ref int holePartCount, double length, double mortarWidthParam)
    {
        for (int i = 0; i < surfacesWithHoles.Count; i++)
        {
            for (int j = 1; j < surfacesWithHoles[i].Count; j++)
            {
                for (int k = 0; k < bricksLines.Count; k++)
                {
                    int start = 0;
                    for (int n = 0; n < bricksLines[k].Count; n++)
                    {
                        // The touch test ignores points on the hole's boundary, but the inside
                        // test counts them. A segment lying exactly along a hole edge is therefore
                        // still found.
                        if (IsLineTouchingWall(surfacesWithHoles[i][j], bricksLines[k][n], false)
                            || IsLineInsideWall(surfacesWithHoles[i][j], bricksLines[k][n], true))
                        {
                            start = n;
                            break;
                        }
                    }

                    // start stays 0 both when nothing matched and when index 0 matched. In either
                    // case the row adds nothing for this hole.
                    if (start != 0)
                    {
                        AddHoleEdgeBricks(start, k, surfacesWithHoles[i][j], ref bricksLines, ref lineSegmentsBetweenWithHoles, brickType, ref holeCount, ref holePartCount, length, mortarWidthParam);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Counts the bricks cut by a hole, going from start in both directions. Forward, a segment
    /// with Point1 in the hole and Point2 outside is counted long or short. Backward, it looks for
    /// the mirror case. A segment fully outside the hole is counted long. A beam-line match ends
    /// that direction without counting.
    /// </summary>
    private void AddHoleEdgeBricks(int start, int row, Polygon hole,
        ref List<List<LineSegment>> bricksLines, ref List<LineSegment> lineSegmentsBetweenWithHoles,
        int brickType, ref int longCount, ref int shortCount, double length, double mortarWidthParam)
    {
        for (int k = start; k < bricksLines[row].Count; k++)
        {
            bool p1In = IsPointInPolygon(hole, bricksLines[row][k].Point1, true);
            bool p2In = IsPointInPolygon(hole, bricksLines[row][k].Point2, true);
            if (p1In && !p2In)
            {
                if (!IsLineIntersectWithOutLine(bricksLines[row][k], ref lineSegmentsBetweenWithHoles))
                {
                    // With isUpside true, GetIntDistance returns the segment length minus its
                    // overlap with the hole. That is the part of the brick outside the hole, which
                    // is then checked against the half-brick threshold.
                    double distance = GetIntDistance(hole, bricksLines[row][k], true, false);
                    if (brickType == 1 || Compare.GT(distance, (length + mortarWidthParam) / 2.0))
                    {
                        ++longCount;
                    }
                    else
                    {
                        ++shortCount;
                    }
                }

                break;
            }

            // Segments fully inside the hole fall through to the next index. Only a beam-line
            // match, a crossing, or a fully outside segment ends the search.
            if (IsLineIntersectWithOutLine(bricksLines[row][k], ref lineSegmentsBetweenWithHoles))
                break;

            if (!p1In && !p2In)
            {
                ++longCount;
                break;
            }
        }

        // The backward scan includes index 0, unlike the outline scans. It returns on its first
        // decisive segment.
        for (int k = start; k >= 0; k--)
        {
            bool p1In = IsPointInPolygon(hole, bricksLines[row][k].Point1, true);
            bool p2In = IsPointInPolygon(hole, bricksLines[row][k].Point2, true);
            if (!p1In && p2In)
            {
                if (!IsLineIntersectWithOutLine(bricksLines[row][k], ref lineSegmentsBetweenWithHoles))
                {
                    double distance = GetIntDistance(hole, bricksLines[row][k], true, false);
                    if (brickType == 1 || Compare.GT(distance, (length + mortarWidthParam) / 2.0))
                    {
                        ++longCount;
                    }
                    else
                    {
                        ++shortCount;
                    }
                }

                return;
            }

            if (IsLineIntersectWithOutLine(bricksLines[row][k], ref lineSegmentsBetweenWithHoles))
                return;

            if (!p1In && !p2In)
            {
                ++longCount;
                return;
            }
        }
    }

    /// <summary>
    /// Checks the first and last segment of each non-empty row against the wall outline as possible
    /// corner L bricks. The Top or Bottom corner flags are chosen by upsideBricks. A flag that is
    /// off means that side is never counted.
    /// </summary>
    private void GetLBricksCount(List<List<Polygon>> surfacesWithHoles, List<List<LineSegment>> bricksLines, List<LineSegment> lineSegmentsBetweenWithHoles,
        int brickType, ref int leftLongCount, ref int rightLongCount, ref int holeCount,
        ref int leftShortCount, ref int rightShortCount, ref int leftFirstCount, ref int leftSecondCount, ref int rightFirstCount, ref int rightSecondCount,
        double length, double mortarWidth, bool upsideBricks)
    {
        bool isLLeft;
        bool isLRight;
        if (upsideBricks)
        {
            isLLeft = leftTopSelect;
            isLRight = rightTopSelect;
        }
        else
        {
            isLLeft = leftBottomSelect;
            isLRight = rightBottomSelect;
        }

        for (int i = 0; i < surfacesWithHoles.Count; i++)
        {
            for (int j = 0; j < bricksLines.Count; j++)
            {
                if (bricksLines[j].Count <= 0) continue;
                LineSegment lineSegmentLeft = bricksLines[j][0];
                LineSegment lineSegmentRight = bricksLines[j][bricksLines[j].Count - 1];

                // Type 1 has no long/short split. Each qualifying end brick adds one to the side's
                // long count and one to holeCount.
                if (brickType == 1)
                {
                    SearchLBrickUpside(surfacesWithHoles[i][0], lineSegmentLeft, lineSegmentsBetweenWithHoles, isLLeft, ref leftLongCount, ref holeCount);
                    SearchLBrickUpside(surfacesWithHoles[i][0], lineSegmentRight, lineSegmentsBetweenWithHoles, isLRight, ref rightLongCount, ref holeCount);
                }
                else
                {
                    bool isRow = true;
                    // Rows alternate. For type 2, even rows take isRow false; for type 3, odd rows
                    // do. IsInWall then subtracts the other piece length. Example: for type 2, row
                    // 0 uses the first piece length and row 1 uses the second.
                    if (j % 2 == 0 && brickType == 2 || j % 2 == 1 && brickType == 3)
                        isRow = false;
                    bool isLCount, isRCount;
                    if (upsideBricks)
                    {
                        isLCount = IsInWall(data.CoTopLTotLen, data.CoTopLFirBrPaLen, data.CoTopLSeBrickLen,
                            mortarWidth, isRow, lineSegmentLeft.Point1);
                        isRCount = IsInWall(data.CoTopRTotalLen, data.CoTopRSecBriLen, data.CoTopRFiBrPartLen,
                            mortarWidth, isRow, lineSegmentRight.Point2);
                    }
                    else
                    {
                        isLCount = IsInWall(data.CoBotLTotLen, data.CoBotLFirBrPaLen, data.CoBotLSeBrickLen,
                            mortarWidth, isRow, lineSegmentLeft.Point1);
                        isRCount = IsInWall(data.CoBotRTotalLen, data.CoBotRSecBriLen, data.CoBotRFiBrPartLen,
                            mortarWidth, isRow, lineSegmentRight.Point2);
                    }

                    // The end segments are trimmed by mortar plus 0.1 at each end before
                    // measuring. A segment that only touches the outline at its tip is then less
                    // likely to register a crossing.
                    double pointLeft = GetIntDistance(surfacesWithHoles[i][0], lineSegmentLeft, false, true, mortarWidth);
                    double pointRight = GetIntDistance(surfacesWithHoles[i][0], lineSegmentRight, false, true, mortarWidth);
                    SearchLBrickDownside(surfacesWithHoles[i][0], lineSegmentLeft, lineSegmentsBetweenWithHoles, isLLeft, pointLeft, (length + mortarWidth) / 2.0, ref leftLongCount, ref leftShortCount, isLCount, ref leftFirstCount, ref leftSecondCount);
                    SearchLBrickDownside(surfacesWithHoles[i][0], lineSegmentRight, lineSegmentsBetweenWithHoles, isLRight, pointRight, (length + mortarWidth) / 2.0, ref rightLongCount, ref rightShortCount, isRCount, ref rightFirstCount, ref rightSecondCount);
                }
            }
        }
    }

    /// <summary>
    /// Counts one row-end brick for a side when the corner flag is on, the segment touches the wall
    /// (boundary included), and it matches no beam line. leftPoint against middle decides long or
    /// short, and isRow decides first or second.
    /// </summary>
    void SearchLBrickDownside(Polygon wall, LineSegment lineLike, List<LineSegment> linesBetween, bool valueIfInt, double leftPoint, double middle, ref int count, ref int shortCount,
     bool isRow, ref int firstBrickL_l, ref int secondBrickL_l)
    {
        if (!IsLineTouchingWall(wall, lineLike, true) || !valueIfInt)
            return;

        if (IsLineIntersectWithOutLine(lineLike, ref linesBetween))
            return;

        if (Compare.GT(leftPoint, middle))
            ++count;
        else
            ++shortCount;

        if (isRow)
            ++firstBrickL_l;
        else
            ++secondBrickL_l;
    }

    /// <summary>
    /// Adds to both counters together. The caller passes the side's long count and holeCount, so
    /// each qualifying end brick raises both totals by one.
    /// </summary>
    void SearchLBrickUpside(Polygon wall, LineSegment lineSegment, List<LineSegment> lineBetween, bool valueIfInt, ref int countLeft, ref int countRight)
    {
        if (IsLineTouchingWall(wall, lineSegment, true) && valueIfInt && !IsLineIntersectWithOutLine(lineSegment, ref lineBetween))
        {
            ++countLeft;
            ++countRight;
        }
    }

    /// <summary>
    /// Measures how much of a brick segment lies inside a polygon, along X. The result comes from
    /// the first polygon edge whose plane the (optionally trimmed) segment crosses. It falls back
    /// to the segment's full X span when no edge is crossed or the measured distance is zero.
    /// </summary>
    double GetIntDistance(Polygon wall, LineSegment lineSegment, bool isUpside, bool trimEnds, double paintLen = 0.0)
    {
        double distance = 0.0;
        LineSegment trimmed = new LineSegment(new Point(lineSegment.Point1), new Point(lineSegment.Point2));
        // trimmedStart is the same Point object as trimmed.Point1, so shifting it shortens the
        // copy. The input segment is left untouched, because the copy was built from new Points.
        if (trimEnds)
        {
            Point trimmedStart = trimmed.Point1;
            trimmedStart.X += paintLen + .1;
            trimmed.Point2.X -= paintLen + .1;
        }

        // Each edge wraps from the last vertex to the first. The edge is placed in the XZ plane
        // with the wall's Y as Z, and the plane spans that edge and the Y axis.
        for (int i = 0; i < wall.Points.Count; i++)
        {
            Point edgeStart = new Point((wall.Points[i] as Point).X, 0.0, (wall.Points[i] as Point).Y);
            Point edgeEnd =
                new Point((wall.Points[(i + 1) % wall.Points.Count] as Point).X, 0.0,
                    (wall.Points[(i + 1) % wall.Points.Count] as Point).Y);
            GeometricPlane plane = new GeometricPlane(edgeStart, new Vector(edgeEnd - edgeStart), new Vector(0.0, 1.0, 0.0));
            Point crossing = Intersection.LineSegmentToPlane(trimmed, plane);
            if (crossing == null)
            {
                continue;
            }

            Point insideEnd;
            // When both ends are strictly inside, the end farther in X from the crossing is used.
            // Otherwise it uses Point1 if inside, or else Point2.
            if (IsPointInside(wall, new Point(lineSegment.Point1.X, lineSegment.Point1.Y)) &&
                IsPointInside(wall, new Point(lineSegment.Point2.X, lineSegment.Point2.Y)))
            {
                insideEnd = Math.Abs(crossing.X - lineSegment.Point2.X) > Math.Abs(crossing.X - lineSegment.Point1.X)
                    ? new Point(lineSegment.Point2)
                    : new Point(lineSegment.Point1);
            }
            else if (IsPointInside(wall, new Point(lineSegment.Point1.X, lineSegment.Point1.Y)))
            {
                insideEnd = new Point(lineSegment.Point1);
            }
            else
            {
                insideEnd = new Point(lineSegment.Point2);
            }

            // Example: a segment from X 0 to 240 crossing at X 90, with only Point1 inside. This
            // returns 90, or 240-90=150 when isUpside is true.
            if (isUpside)
            {
                distance = lineSegment.Length() - Math.Abs(crossing.X - insideEnd.X);
            }
            else
            {
                distance = Math.Abs(crossing.X - insideEnd.X);
            }
            break;
        }

        if (Compare.EQ(distance, 0.0))
        {
            distance = Math.Abs(lineSegment.Point2.X - lineSegment.Point1.X);
        }
        return distance;
    }

    /// <summary>
    /// Returns true when one segment contains both endpoints of the other, as judged by
    /// Geo.IsPointInLineSegment2D. This is how a brick segment that coincides with a beam reference
    /// line is recognised. An empty list gives false.
    /// </summary>
    bool IsLineIntersectWithOutLine(LineSegment lineSegment, ref List<LineSegment> linesBetween)
    {
        for (int i = 0; i < linesBetween.Count; i++)
        {
            if (Geo.IsPointInLineSegment2D(lineSegment.Point1, lineSegment.Point2, linesBetween[i].Point1)
                && Geo.IsPointInLineSegment2D(lineSegment.Point1, lineSegment.Point2, linesBetween[i].Point2))
            {
                return true;
            }

            if (Geo.IsPointInLineSegment2D(linesBetween[i].Point1, linesBetween[i].Point2, lineSegment.Point1)
                && Geo.IsPointInLineSegment2D(linesBetween[i].Point1, linesBetween[i].Point2, lineSegment.Point2))
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// This is the strict test: points on the outline count as outside.
    /// </summary>
    public bool IsPointInside(Polygon wall, Point target)
    {
        return IsPointInPolygon(wall, target, false);
    }

    /// <summary>
    /// Even-odd ray test in XY. It toggles isIn for each edge that spans target.Y (one end strictly
    /// below, the other at or above) and crosses that height to the left of target.X. The tru flag
    /// then settles boundary points: true makes points within 0.01 of an edge inside, false makes
    /// them outside.
    /// </summary>
    public bool
        IsPointInPolygon(Polygon wall, Point target, bool tru)
    {
        bool isIn = false;
        for (int j = 0; j < wall.Points.Count; j++)
        {
            int pJ = j + 1;
            if (pJ == wall.Points.Count)
            {
                pJ = 0;
            }

            // The half-open Y test counts a vertex at exactly target.Y for only one of its two
            // edges, so a ray through a vertex is not toggled twice.
            if ((Compare.LT((wall.Points[j] as Point).Y, target.Y) && Compare.GE((wall.Points[pJ] as Point).Y, target.Y)
                || Compare.LT((wall.Points[pJ] as Point).Y, target.Y) && Compare.GE((wall.Points[j] as Point).Y, target.Y))
                && (wall.Points[j] as Point).X + (target.Y - (wall.Points[j] as Point).Y) /
                ((wall.Points[pJ] as Point).Y - (wall.Points[j] as Point).Y) *
                ((wall.Points[pJ] as Point).X - (wall.Points[j] as Point).X) < target.X)
            {
                isIn = !isIn;
            }
        }

        if (tru && !isIn)
        {
            for (int k = 0; k < wall.Points.Count; k++)
            {
                if (Geo.IsPointInLineSegment2D(wall.Points[k] as Point,
                    wall.Points[(k + 1) % wall.Points.Count] as Point, target, .01))
                {
                    isIn = true;
                    break;
                }
            }
        }

        if (!tru && isIn)
        {
            for (int k = 0; k < wall.Points.Count; k++)
            {
                if (Geo.IsPointInLineSegment2D(wall.Points[k] as Point,
                    wall.Points[(k + 1) % wall.Points.Count] as Point, target, .01))
                {
                    isIn = false;
                    break;
                }
            }
        }

        return isIn;
    }

    /// <summary>
    /// Appends, and never clears, one horizontal line per beam of the layer. Each line runs from
    /// the solid's minimum X to its maximum X, at Y = minimum Z plus half the row height, with Z 0.
    /// This puts the beam in the same XY plane as the brick segments.
    /// </summary>
    private void GetLineSegmentsBetweenWithHoles(bool isUpside, double height, ref List<LineSegment> lineSegmentsBetweenWithHoles)
    {
        var beams = isUpside ? actions.BrickListType1 : actions.BrickListType2;
        for (int i = 0; i < beams.Count; i++)
        {
            Solid s = beams[i].GetSolid();
            Point pStart = new Point(s.MinimumPoint.X, s.MinimumPoint.Z + (height / 2), 0);
            Point pEnd = new Point(s.MaximumPoint.X, s.MinimumPoint.Z + (height / 2), 0);
            lineSegmentsBetweenWithHoles.Add(new LineSegment(pStart, pEnd));
        }
    }

    /// <summary>
    /// True only when neither endpoint is strictly inside, so a segment whose ends both lie on the
    /// outline counts as outside.
    /// </summary>
    private bool
        IsLineOutsideWall(Polygon wall, LineSegment target)
    {
        bool f1 = IsPointInside(wall, target.Point1);
        bool f2 = IsPointInside(wall, target.Point2);
        if (f1)
        {
            return false;
        }

        return !f2;
    }

    /// <summary>
    /// True only when both endpoints pass the point test with the given boundary rule.
    /// </summary>
    private bool
        IsLineInsideWall(Polygon wall, LineSegment target, bool tru)
    {
        bool f1 = IsPointInPolygon(wall, target.Point1, tru);
        bool f2 = IsPointInPolygon(wall, target.Point2, tru);
        if (f1)
        {
            return f2;
        }

        return false;
    }

    /// <summary>
    /// True when at least one endpoint passes the point test with the given boundary rule.
    /// </summary>
    private bool
        IsLineTouchingWall(Polygon wall, LineSegment target, bool tru)
    {
        bool f1 = IsPointInPolygon(wall, target.Point1, tru);
        bool f2 = IsPointInPolygon(wall, target.Point2, tru);
        if (f1)
        {
            return true;
        }

        return f2;
    }

    /// <summary>
    /// Counts every segment, in every row and for every surface, that touches the outer outline
    /// (boundary excluded), is not fully inside any hole (boundary included), and matches no beam
    /// line. This total is the base that SearchLayoutBricks1 subtracts from.
    /// </summary>
    private int
        CalcColumnsCount(ref List<List<Polygon>> surfacesWithHoles, ref List<List<LineSegment>> bricksLines
        , ref List<LineSegment> lineSegmentsBetweenWithHoles, double height)
    {
        int count = 0;
        for (int i = 0; i < surfacesWithHoles.Count; i++)
        {
            for (int j = 0; j < bricksLines.Count; j++)
            {
                for (int k = 0; k < bricksLines[j].Count; k++)
                {
                    if (IsLineTouchingWall(surfacesWithHoles[i][0], bricksLines[j][k], false))
                    {
                        bool inHole = false;
                        // Index 0 of each surface list is its outer outline; entries from index 1
                        // on are treated as holes.
                        for (int h = 1; h < surfacesWithHoles[i].Count; h++)
                        {
                            if (IsLineInsideWall(surfacesWithHoles[i][h], bricksLines[j][k], true))
                            {
                                inHole = true;
                                break;
                            }
                        }

                        if (!inHole && !IsLineIntersectWithOutLine(bricksLines[j][k], ref lineSegmentsBetweenWithHoles))
                        {
                            ++count;
                        }
                    }
                }
            }
        }

        return count;
    }

    /// <summary>
    /// Maps a combo value to a flag: 1 gives true, any other value including 0 gives false.
    /// </summary>
    bool boolX(int c)
    {
        bool tru = false;
        if (c == 1)
        {
            return true;
        }

        return tru;
    }

    /// <summary>
    /// Writes the count as an integer user property on the part held by this instance.
    /// </summary>
    void SetCountProperty(string propertyName, int totalCount)
    {
        part.SetUserProperty(propertyName, totalCount);
    }
}
