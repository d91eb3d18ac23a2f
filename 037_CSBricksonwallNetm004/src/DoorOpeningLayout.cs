/*
 * Works out slot bounds for a wall part from its outline contour and its solid, for a door-type
 * layout. The constructor stores the part, the StructuresData and the contour points, then calls
 * Operate. Operate parses three offset lists, sets four limits from the solid's bounding box, and
 * rotates the contour so it starts at its highest, rightmost point. _GetOutSolidParts then picks
 * extreme contour points and finds rectangular step patterns in the contour ("notches"), checking
 * candidates with Solid.Intersect. From these it fills the OpeningBound fields and lists that the
 * properties expose. All results are computed during construction, so callers only read them
 * afterwards.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using pelnovel;
using CS_Bricks_on_wall_Net_m004;


class DoorOpeningLayout
{
    private const double RightAngle = Math.PI / 2;

    /// <summary>
    /// Solid bounding box narrowed by margins in Operate. Exposed as LeftLimit, RightLimit,
    /// TopLimit and BottomLimit, in field order.
    /// </summary>
    private double _xMax;
    private double _xMin;
    private double _zMax;
    private double _zMin;

    /// <summary>
    /// Value record for one slot: a start point, an end point, two Z levels and an open flag.
    /// Because it is a struct, every property getter of the outer class returns a copy, and a boxed
    /// copy is stored when one is added to an ArrayList. Set all its fields before storing or
    /// assigning it.
    /// </summary>
    internal struct OpeningBound
    {
        public Point StartPoint { get { return _p1; } set { _p1 = value; } }
        public Point EndPoint { get { return _p2; } set { _p2 = value; } }
        public double UpperZ { get { return _upperZ; } set { _upperZ = value; } }
        public double LowerZ { get { return _lowerZ; } set { _lowerZ = value; } }
        public bool IsOpen { get { return _possible; } set { _possible = value; } }

        Point _p1, _p2;
        double _upperZ, _lowerZ;
        bool _possible;
    }
    /// <summary>
    /// Slots stay at their defaults (null points, zero Z, IsOpen false) unless _GetOutSolidParts or
    /// CreateDoorSlots fills them. Null points mean the slot was not found or was dropped.
    /// </summary>
    private OpeningBound _leftSlot = new OpeningBound();
    private OpeningBound _rightSlot = new OpeningBound();
    private OpeningBound _upperSlot = new OpeningBound();
    private OpeningBound _lowerSlot = new OpeningBound();
    private OpeningBound _bottomLeftSlot = new OpeningBound();
    private OpeningBound _bottomRightSlot = new OpeningBound();
    private OpeningBound _topLeftSlot = new OpeningBound();
    private OpeningBound _topRightSlot = new OpeningBound();
    private OpeningBound _frontLeftSlot = new OpeningBound();
    private OpeningBound _frontRightSlot = new OpeningBound();
    private OpeningBound _backLeftSlot = new OpeningBound();
    private OpeningBound _backRightSlot = new OpeningBound();

    /// <summary>
    /// Each list gets at most one boxed OpeningBound per notch group handled by
    /// CreateDoorSideSlots, in the order the groups were found.
    /// </summary>
    private ArrayList _leftLowerSlots = new ArrayList();
    private ArrayList _leftUpperSlots = new ArrayList();
    private ArrayList _rightLowerSlots = new ArrayList();
    private ArrayList _rightUpperSlots = new ArrayList();

    /// <summary>
    /// Offset lists parsed from the door strings in StructuresData. Entries are read through
    /// Actions.GetCyclicValue with a notch group index plus one; _dOLHD and _dORHD shift X, and
    /// _dthD shifts Z.
    /// </summary>
    private List<double> _dOLHD = new List<double>();
    private List<double> _dORHD = new List<double>();
    private List<double> _dthD = new List<double>();

    private StructuresData _st;
    private Part _part;
    ArrayList _sections;
    /// <summary>
    /// All layout work happens here. The properties hold results only after this returns, and only
    /// when both part and st are non-null.
    /// </summary>
    public DoorOpeningLayout(Part part, StructuresData st, ArrayList sections, ArrayList InOutSections)
    {
        // Returns before any field is set, so every limit and slot keeps its default value.
        if ((st == null) || (part == null)) return;
        _st = st;
        _part = part;
        _sections = sections;

        if (_st != null)
        {
            Operate(part);
        }
    }

    private void Operate(Part part)
    {
        // The lists must be parsed before any slot is built, because CreateDoorSlots and
        // CreateDoorSideSlots read offsets from them.
        _dOLHD = Actions.ParseNumberList(_st.DoorBottLeftString);
        _dORHD = Actions.ParseNumberList(_st.DoorBottRightString);
        _dthD = Actions.ParseNumberList(_st.DoorTopString);
        Solid s = part.GetSolid();

        // Set MAX Solid vert and hori
        _xMax = s.MaximumPoint.X - _st.OutVerMALeft;
        // Example: with the solid spanning X 0 to 6000, OutVerMALeft 100 and OutVerMARight 50,
        // _xMax becomes 5900 and _xMin becomes 50.
        _xMin = s.MinimumPoint.X + _st.OutVerMARight;
        _zMax = s.MaximumPoint.Z - _st.OutHorMTTop;
        _zMin = s.MinimumPoint.Z + _st.OutHorMTBottom;

        // calculate contour of the wall
        ArrayList ar = Calculate(_sections, part);
        // Calculate returns null only for an empty section list. In that case no slots are
        // computed, but the four limits are already set.
        if (ar == null) return;
        _GetOutSolidParts(ar, part);
    }

    /// <summary>
    /// Picks four extreme contour points from the ordered contour al, finds notch groups, builds
    /// door slots and side slots, then turns the remaining extreme points into the left, right,
    /// upper and lower slots. Each candidate can be dropped by a pattern test or by a solid probe.
    /// </summary>
    private void _GetOutSolidParts(ArrayList al, Part part)
    {
        Solid s = part.GetSolid();
        Point PointHorMinSolid = s.MinimumPoint;
        Point PointHorMaxSolid = s.MaximumPoint;
        Point PointVerMinSolid = s.MinimumPoint;
        Point PointVerMaxSolid = s.MaximumPoint;

        bool culVertMaxCross = false;
        bool culVertMinCross = false;
        int culVertMaxCrossInd = -1;
        int culVertMinCrossInd = -1;

        // Tests the solid's top-left corner (minimum X, maximum Z) and bottom-right corner
        // (maximum X, minimum Z) in the XZ plane. The flags and indices passed in are the values
        // CrossesCorner starts from.
        culVertMaxCross = CrossesCorner(al, new Point(s.MinimumPoint.X, 0, s.MaximumPoint.Z), culVertMaxCross, culVertMaxCrossInd);
        culVertMinCross = CrossesCorner(al, new Point(s.MaximumPoint.X, 0, s.MinimumPoint.Z), culVertMinCross, culVertMinCrossInd);

        ArrayList crossHor = null;
        // The first notch in contour order is found here so that its four points can be skipped
        // when choosing the point nearest the minimum X side.
        if (!culVertMinCross)
        {
            crossHor = FindFirstNotch(al);
        }

        ArrayList psIntersectHorMax, psIntersectHorMin;
        // Each branch keeps a running best point, copying its coordinates into the tracked Point
        // object. Because the comparisons are strict, the first point met among equal values wins.
        foreach (Point alPoint in al)
        {
            // Keeps the highest point below the solid top whose vertical segment up past the top
            // meets the solid an odd number of times.
            if (Compare.GT(alPoint.Z, PointVerMinSolid.Z) && Compare.GT(s.MaximumPoint.Z, alPoint.Z))
            {
                psIntersectHorMax = s.Intersect(alPoint, new Point(alPoint.X, alPoint.Y, s.MaximumPoint.Z + 1));
                if (psIntersectHorMax.Count % 2 == 1)
                {
                    CopyPoint(alPoint, ref PointVerMinSolid);
                }
            }
            // Mirror of the test above: keeps the lowest point above the solid bottom whose
            // segment down past the bottom meets the solid an odd number of times.
            if (Compare.LT(alPoint.Z, PointVerMaxSolid.Z) && Compare.LT(s.MinimumPoint.Z, alPoint.Z))
            {
                psIntersectHorMin = s.Intersect(alPoint, new Point(alPoint.X, alPoint.Y, s.MinimumPoint.Z - 1));
                if (psIntersectHorMin.Count % 2 == 1)
                {
                    CopyPoint(alPoint, ref PointVerMaxSolid);
                }
            }
            // Keeps the point with the largest X that is still strictly below the solid's maximum
            // X.
            if (Compare.GT(alPoint.X, PointHorMinSolid.X) && Compare.GT(s.MaximumPoint.X, alPoint.X))
            {
                CopyPoint(alPoint, ref PointHorMinSolid);
            }

            // Keeps the point with the smallest X that is still strictly above the solid's minimum
            // X, ignoring the points of the first notch.
            if (Compare.LT(alPoint.X, PointHorMaxSolid.X) && Compare.LT(s.MinimumPoint.X, alPoint.X))
            {
                if (crossHor != null)
                {
                    if (!crossHor.Contains(alPoint))
                    {
                        CopyPoint(alPoint, ref PointHorMaxSolid);
                    }
                }
                else
                {
                    CopyPoint(alPoint, ref PointHorMaxSolid);
                }
            }
        }

        // Collects the four-point group FindNotchAt returns for each contour point. Each group is
        // [bottom, top corner, top corner, bottom] in reading order.
        ArrayList upDown = new ArrayList();
        if (!culVertMinCross)
        {
            foreach (Point alPoint in al)
            {
                ArrayList group = FindNotchAt(alPoint, al, s);
                if (group != null && !upDown.Contains(group))
                {
                    upDown.Add(group);
                }
            }
        }

        if (culVertMaxCross)
        {
            PointVerMinSolid = null;
            _upperSlot.EndPoint = null;
            _upperSlot.StartPoint = null;
        }

        if (culVertMinCross)
        {
            PointVerMaxSolid = null;
            _lowerSlot.EndPoint = null;
            _lowerSlot.StartPoint = null;
        }
        else
        {
            // If the lowest candidate point itself starts a rectangular opening, the door slots
            // are built from it. The plain lower slot is then dropped so the same edge is not used
            // twice.
            if (IsRectangularOpening(PointVerMaxSolid, al, s))
            {
                CreateDoorSlots(PointVerMaxSolid, al, s, upDown);
                PointVerMaxSolid = null;
                _lowerSlot.EndPoint = null;
                _lowerSlot.StartPoint = null;
            }
            else
            {
                // Otherwise the contour is doubled and scanned for the first point that passes
                // IsRectangularOpening. That test looks points up in al by IndexOf, so the second
                // copy only repeats candidates.
                ArrayList rev2 = new ArrayList();
                rev2.AddRange(al);
                rev2.AddRange(al);

                for (int i = 2; i < rev2.Count - 3; i++)
                {
                    if (IsRectangularOpening((rev2[i] as Point), al, s))
                    {
                        CreateDoorSlots((rev2[i] as Point), al, s, upDown);
                        break;
                    }
                }
            }
        }

        if (!culVertMinCross)
        {
            CreateDoorSideSlots(upDown, s);
        }

        // A solid edge running full height at the maximum corner leaves no left slot.
        if (IsFullHeightAtMaximum(s))
        {
            PointHorMinSolid = null;
        }

        if (PointHorMinSolid != null)
        {
            if (IsVerticalNotch(PointHorMinSolid, al, s, true))
            {
                PointHorMinSolid = null;
                _leftSlot.StartPoint = null;
                _leftSlot.EndPoint = null;
            }
            else
            {
                // The partner Z comes from the neighbour joined to the point by a vertical edge:
                // the next point if it shares X, else the previous one (wrapping to the last
                // point). LowerZ gets the larger Z. Example: point Z 0 and partner Z 2100 give
                // LowerZ 2100 and UpperZ 0.
                int ind = al.IndexOf(PointHorMinSolid);
                if (Compare.EQ((al[(ind + 1) % al.Count] as Point).X, PointHorMinSolid.X))
                {
                    double Zm = (al[(ind + 1) % al.Count] as Point).Z;
                    if (Compare.LT(PointHorMinSolid.Z, Zm))
                    {
                        _leftSlot.LowerZ = Zm;
                        _leftSlot.UpperZ = PointHorMinSolid.Z;
                    }
                    else
                    {
                        _leftSlot.LowerZ = PointHorMinSolid.Z;
                        _leftSlot.UpperZ = Zm;
                    }
                }
                else
                {
                    double Zm = (al[(ind - 1 < 0 ? al.Count - 1 : (ind - 1) % al.Count)] as Point).Z;
                    if (Compare.LT(PointHorMinSolid.Z, Zm))
                    {
                        _leftSlot.LowerZ = Zm;
                        _leftSlot.UpperZ = PointHorMinSolid.Z;
                    }
                    else
                    {
                        _leftSlot.LowerZ = PointHorMinSolid.Z;
                        _leftSlot.UpperZ = Zm;
                    }
                }

                // The end point sits OutSecVerMALeft toward minus X at the same height.
                Point p2 = new Point(PointHorMinSolid.X - _st.OutSecVerMALeft, PointHorMinSolid.Y, PointHorMinSolid.Z);
                // Probes a vertical segment 1 unit toward plus X, from the point's Z up to the
                // solid top. More than one hit means solid lies above, so the slot is marked
                // closed.
                ArrayList intersect = s.Intersect(new Point(PointHorMinSolid.X + 1, PointHorMinSolid.Y, PointHorMinSolid.Z), new Point(PointHorMinSolid.X + 1, PointHorMinSolid.Y, s.MaximumPoint.Z));
                if ((intersect != null) && (intersect.Count > 1))
                {
                    _leftSlot.IsOpen = false;
                }
                else
                {
                    _leftSlot.IsOpen = true;
                }
                _leftSlot.StartPoint = PointHorMinSolid;
                _leftSlot.EndPoint = p2;
            }
        }

        // A full-height solid edge at the minimum corner leaves no right slot. A candidate equal
        // to the solid's maximum point is also discarded.
        if (IsFullHeightAtMinimum(s))
        {
            PointHorMaxSolid = null;
        }

        if (PointHorMaxSolid != null)
        {
            if (PointHorMaxSolid.Equals(s.MaximumPoint))
            {
                PointHorMaxSolid = null;
            }
        }

        if (PointHorMaxSolid != null)
        {
            // Passing false makes IsVerticalNotch anchor its pattern two contour points earlier.
            if (IsVerticalNotch(PointHorMaxSolid, al, s, false))
            {
                PointHorMaxSolid = null;
                _rightSlot.StartPoint = null;
                _rightSlot.EndPoint = null;
            }
            else
            {
                // Same partner-Z rule as the left slot, mirrored: the end point is offset by
                // OutSecVerMARight toward plus X, and the probe runs 1 unit toward minus X.
                int ind = al.IndexOf(PointHorMaxSolid);
                if (Compare.EQ((al[(ind + 1) % al.Count] as Point).X, PointHorMaxSolid.X))
                {
                    double Zm = (al[(ind + 1) % al.Count] as Point).Z;
                    if (Compare.LT(PointHorMaxSolid.Z, Zm))
                    {
                        _rightSlot.LowerZ = Zm;
                        _rightSlot.UpperZ = PointHorMaxSolid.Z;
                    }
                    else
                    {
                        _rightSlot.LowerZ = PointHorMaxSolid.Z;
                        _rightSlot.UpperZ = Zm;
                    }
                }
                else
                {
                    double Zm = (al[(ind - 1 < 0 ? al.Count - 1 : (ind - 1) % al.Count)] as Point).Z;
                    if (Compare.LT(PointHorMaxSolid.Z, Zm))
                    {
                        _rightSlot.LowerZ = Zm;
                        _rightSlot.UpperZ = PointHorMaxSolid.Z;
                    }
                    else
                    {
                        _rightSlot.LowerZ = PointHorMaxSolid.Z;
                        _rightSlot.UpperZ = Zm;
                    }
                }
                Point p2 = new Point(PointHorMaxSolid.X + _st.OutSecVerMARight, PointHorMaxSolid.Y, PointHorMaxSolid.Z);
                ArrayList intersect = s.Intersect(new Point(PointHorMaxSolid.X - 1, PointHorMaxSolid.Y, PointHorMaxSolid.Z), new Point(PointHorMaxSolid.X - 1, PointHorMaxSolid.Y, s.MaximumPoint.Z));
                if ((intersect != null) && (intersect.Count > 1))
                {
                    _rightSlot.IsOpen = false;
                }
                else
                {
                    _rightSlot.IsOpen = true;
                }
                _rightSlot.StartPoint = PointHorMaxSolid;
                _rightSlot.EndPoint = p2;

            }
        }
        // Upper slot: the end point lies OutSecHorMTTop below the point. A horizontal probe 1 unit
        // above the point, running to the solid's maximum X, marks the slot closed if it hits the
        // solid more than once.
        if (PointVerMinSolid != null)
        {
            if (IsHorizontalNotch(PointVerMinSolid, al, s))
            {
                PointVerMinSolid = null;
                _upperSlot.StartPoint = null;
                _upperSlot.EndPoint = null;
            }
            else
            {
                Point p2 = new Point(PointVerMinSolid.X, PointVerMinSolid.Y, PointVerMinSolid.Z - _st.OutSecHorMTTop);
                ArrayList intersect = s.Intersect(new Point(PointVerMinSolid.X, PointVerMinSolid.Y, PointVerMinSolid.Z + 1), new Point(s.MaximumPoint.X, PointVerMinSolid.Y, PointVerMinSolid.Z + 1));
                if ((intersect != null) && (intersect.Count > 1))
                {
                    _upperSlot.IsOpen = false;
                }
                else
                {
                    _upperSlot.IsOpen = true;
                }
                _upperSlot.StartPoint = PointVerMinSolid;
                _upperSlot.EndPoint = p2;
            }
        }
        // Lower slot: the end point lies OutSecHorMTBottom above the point. The horizontal probe
        // runs 1 unit below the point.
        if (PointVerMaxSolid != null)
        {
            if (IsHorizontalNotch(PointVerMaxSolid, al, s))
            {
                PointVerMaxSolid = null;
                _lowerSlot.StartPoint = null;
                _lowerSlot.EndPoint = null;
            }
            else
            {
                Point p2 = new Point(PointVerMaxSolid.X, PointVerMaxSolid.Y, PointVerMaxSolid.Z + _st.OutSecHorMTBottom);
                ArrayList intersect = s.Intersect(new Point(PointVerMaxSolid.X, PointVerMaxSolid.Y, PointVerMaxSolid.Z - 1), new Point(s.MaximumPoint.X, PointVerMaxSolid.Y, PointVerMaxSolid.Z - 1));
                if ((intersect != null) && (intersect.Count > 1))
                {
                    _lowerSlot.IsOpen = false;
                }
                else
                {
                    _lowerSlot.IsOpen = true;
                }
                _lowerSlot.StartPoint = PointVerMaxSolid;
                _lowerSlot.EndPoint = p2;
            }
        }
    }

    /// <summary>
    /// Probes a vertical segment through the solid's maximum X and Y, from 1 above the top to 1
    /// below the bottom.
    /// </summary>
    private bool IsFullHeightAtMaximum(Solid s)
    {
        Point top = s.MaximumPoint;
        Point bottom = s.MaximumPoint;
        top.Z = top.Z + 1;
        bottom.Z = s.MinimumPoint.Z - 1;

        return SpansWholeHeight(s, top, bottom);
    }

    /// <summary>
    /// Same probe through the solid's minimum X and Y.
    /// </summary>
    private bool IsFullHeightAtMinimum(Solid s)
    {
        Point top = s.MinimumPoint;
        Point bottom = s.MinimumPoint;
        top.Z = s.MaximumPoint.Z + 1;
        bottom.Z = bottom.Z - 1;

        return SpansWholeHeight(s, top, bottom);
    }

    /// <summary>
    /// True only when the probe returns at least two hits and the first two lie exactly at the
    /// solid's top Z and bottom Z, in that order.
    /// </summary>
    private bool SpansWholeHeight(Solid s, Point top, Point bottom)
    {
        ArrayList ar = s.Intersect(top, bottom);
        if ((ar == null) || (ar.Count < 2))
        {
            return false;
        }
        if (Compare.EQ((ar[0] as Point).Z, s.MaximumPoint.Z))
        {
            if (Compare.EQ((ar[1] as Point).Z, s.MinimumPoint.Z))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Tests whether p is one of the two top corners of a step pattern, read forward or backward.
    /// The contour is tripled and p is taken from the middle copy, so indices up to three places
    /// either side stay in range. If p lies on a vertical edge whose other neighbour is at smaller
    /// X, p is tested as the pattern's third point; otherwise as its fourth.
    /// </summary>
    private bool IsHorizontalNotch(Point p, ArrayList al, Solid s)
    {
        ArrayList ar = new ArrayList();
        ar.AddRange(al);
        ar.AddRange(al);
        ar.AddRange(al);
        int m = al.IndexOf(p) + al.Count;

        Point current = ar[m] as Point;
        Point previous = ar[m - 1] as Point;
        Point next = ar[m + 1] as Point;

        if ((Compare.EQ(current.X, previous.X) && Compare.GT(current.X, next.X)) || (Compare.EQ(current.X, next.X) && Compare.GT(current.X, previous.X)))
        {
            if (Compare.EQ(current.X, previous.X))
            {
                return IsStepPattern(ar, m - 2, m - 1, m, m + 1, m + 2, m + 3);
            }
            return IsStepPattern(ar, m + 2, m + 1, m, m - 1, m - 2, m - 3);
        }

        if (Compare.EQ(current.X, next.X))
        {
            return IsStepPattern(ar, m - 3, m - 2, m - 1, m, m + 1, m + 2);
        }
        return IsStepPattern(ar, m + 3, m + 2, m + 1, m, m - 1, m - 2);
    }

    /// <summary>
    /// Tests whether the point at the anchor position is the second point of a step pattern, that
    /// is, the bottom of its first vertical rise. If the point after the anchor has the same Z, the
    /// edge there is horizontal and the reading direction is flipped.
    /// </summary>
    private bool IsVerticalNotch(Point p, ArrayList al, Solid s, bool ind)
    {
        ArrayList ar = new ArrayList();
        ar.AddRange(al);
        ar.AddRange(al);
        ar.AddRange(al);

        int pos = al.IndexOf(p) + al.Count;
        if (!ind) pos -= 2;

        if (Compare.EQ(p.Z, (ar[pos + 1] as Point).Z))
        {
            ind = !ind;
        }

        if (!ind)
        {
            return IsStepPattern(ar, pos + 1, pos, pos - 1, pos - 2, pos - 3, pos - 4);
        }
        return IsStepPattern(ar, pos - 1, pos, pos + 1, pos + 2, pos + 3, pos + 4);
    }

    /// <summary>
    /// Reads six points from the tripled list by index. The indices may run backward to read the
    /// contour in reverse.
    /// </summary>
    private static bool IsStepPattern(ArrayList ar, int i1, int i2, int i3, int i4, int i5, int i6)
    {
        Point p1 = ar[i1] as Point;
        Point p2 = ar[i2] as Point;
        Point p3 = ar[i3] as Point;
        Point p4 = ar[i4] as Point;
        Point p5 = ar[i5] as Point;
        Point p6 = ar[i6] as Point;
        return IsStepPattern(p1, p2, p3, p4, p5, p6);
    }

    /// <summary>
    /// Matches a rectangular rise met while moving toward minus X: level, up, level, down, level.
    /// Example: (3000,0), (2000,0), (2000,2100), (1000,2100), (1000,0), (0,0) in X,Z passes, but a
    /// step down first fails.
    /// </summary>
    private static bool IsStepPattern(Point p1, Point p2, Point p3, Point p4, Point p5, Point p6)
    {
        return Compare.EQ(p1.Z, p2.Z) && Compare.GT(p1.X, p2.X)
            && Compare.EQ(p2.X, p3.X) && Compare.GT(p3.Z, p2.Z)
            && Compare.EQ(p3.Z, p4.Z) && Compare.GT(p3.X, p4.X)
            && Compare.EQ(p4.X, p5.X) && Compare.GT(p4.Z, p5.Z)
            && Compare.EQ(p5.Z, p6.Z) && Compare.GT(p5.X, p6.X);
    }

    /// <summary>
    /// For each notch group, stores four bounds. Group points 0 and 1 are offset toward plus X by
    /// the _dOLHD value, and points 2 and 3 toward minus X by the _dORHD value; points 1 and 2 are
    /// also raised by the _dthD value. Each end point is a fresh copy so contour points are never
    /// changed.
    /// </summary>
    private void CreateDoorSideSlots(ArrayList ar, Solid s)
    {
        foreach (ArrayList al in ar)
        {
            // Any exception abandons the rest of that group only. Bounds already added for the
            // group stay in their lists, and later groups are still processed.
            try
            {
                OpeningBound lowerLeft = new OpeningBound();
                OpeningBound upperLeft = new OpeningBound();
                OpeningBound lowerRight = new OpeningBound();
                OpeningBound upperRight = new OpeningBound();
                int ind = Actions.FindGroupIndex(ar, al[0] as Point);

                Point start = new Point();
                CopyPoint(al[0] as Point, ref start);
                lowerLeft.StartPoint = start;
                Point end = new Point();
                CopyPoint(lowerLeft.StartPoint, ref end);
                end.X += Actions.GetCyclicValue(_dOLHD, ind + 1);
                lowerLeft.EndPoint = end;
                _leftLowerSlots.Add(lowerLeft);

                start = new Point();
                CopyPoint(al[1] as Point, ref start);
                upperLeft.StartPoint = start;
                end = new Point();
                CopyPoint(upperLeft.StartPoint, ref end);
                end.X += Actions.GetCyclicValue(_dOLHD, ind + 1);
                end.Z += Actions.GetCyclicValue(_dthD, ind + 1);
                upperLeft.EndPoint = end;
                _leftUpperSlots.Add(upperLeft);

                start = new Point();
                CopyPoint(al[2] as Point, ref start);
                lowerRight.StartPoint = start;
                end = new Point();
                CopyPoint(lowerRight.StartPoint, ref end);
                end.X -= Actions.GetCyclicValue(_dORHD, ind + 1);
                end.Z += Actions.GetCyclicValue(_dthD, ind + 1);
                lowerRight.EndPoint = end;
                _rightLowerSlots.Add(lowerRight);

                start = new Point();
                CopyPoint(al[3] as Point, ref start);
                upperRight.StartPoint = start;
                end = new Point();
                CopyPoint(upperRight.StartPoint, ref end);
                end.X -= Actions.GetCyclicValue(_dORHD, ind + 1);
                upperRight.EndPoint = end;
                _rightUpperSlots.Add(upperRight);
            }
            catch (Exception)
            {
            }
        }
    }

    /// <summary>
    /// Scans each starting offset of the contour once, using the tripled list so the pattern can
    /// wrap past the end. Returns the four middle points of the first match, or null when there is
    /// none.
    /// </summary>
    private ArrayList FindFirstNotch(ArrayList al)
    {
        if (al == null)
            return null;
        if (al.Count == 0)
            return null;

        ArrayList ar = new ArrayList();
        ar.AddRange(al);
        ar.AddRange(al);
        ar.AddRange(al);

        for (int x = al.Count - 1; x < 2 * al.Count; x++)
        {
            if (IsStepPattern(ar, x - 1, x, x + 1, x + 2, x + 3, x + 4))
            {
                ArrayList wa = new ArrayList();
                wa.Add(ar[x] as Point);
                wa.Add(ar[x + 1] as Point);
                wa.Add(ar[x + 2] as Point);
                wa.Add(ar[x + 3] as Point);
                return wa;
            }
        }

        return null;
    }

    /// <summary>
    /// Returns the four central points of a step pattern whose first top corner is p. The pattern
    /// must also have a lead-in point not below or left of its start, and a trailing point not
    /// below or right of its end. Otherwise returns null.
    /// </summary>
    private ArrayList FindNotchAt(Point p, ArrayList al, Solid s)
    {
        if (p == null)
            return null;

        int pos = al.IndexOf(p);
        if (pos < 0)
            return null;

        pos += al.Count;
        ArrayList ar = new ArrayList();
        ar.AddRange(al);
        ar.AddRange(al);
        ar.AddRange(al);

        // If the edge arriving at p is horizontal, the tripled list is reversed so that the notch
        // is always read in the same direction. After Reverse pos is mapped to the same point,
        // which still falls inside the middle copy, because that copy stays in the middle.
        if (Compare.EQ(p.Z, (ar[pos - 1] as Point).Z) && Compare.NE(p.X, (ar[pos - 1] as Point).X))
        {
            ar.Reverse();
            // Example: 6 contour points make 18 entries, so pos 8 maps to 18 - 1 - 8 = 9.
            pos = ar.Count - 1 - pos;
        }

        int x = pos - 1;
        Point p1 = ar[x - 2] as Point;
        Point p2 = ar[x - 1] as Point;
        Point p3 = ar[x] as Point;
        Point p4 = ar[x + 1] as Point;
        Point p5 = ar[x + 2] as Point;
        Point p6 = ar[x + 3] as Point;
        Point p7 = ar[x + 4] as Point;
        Point p8 = ar[x + 5] as Point;

        if (IsStepPattern(p2, p3, p4, p5, p6, p7)
            && Compare.GE(p1.Z, p2.Z) && Compare.GE(p1.X, p2.X)
            && Compare.GE(p8.Z, p7.Z) && Compare.LE(p8.X, p7.X))
        {
            ArrayList wa = new ArrayList();
            wa.Add(p3);
            wa.Add(p4);
            wa.Add(p5);
            wa.Add(p6);
            return wa;
        }

        return null;
    }

    /// <summary>
    /// Fills the four door slots from p's predecessor, p and the two points after it. The offsets
    /// use the same lists as CreateDoorSideSlots, with the group index of p in ud. Callers reach
    /// this only after IsRectangularOpening accepted p, which requires at least two points before p
    /// and three after it.
    /// </summary>
    private void CreateDoorSlots(Point p, ArrayList al, Solid s, ArrayList ud)
    {
        int ind = Actions.FindGroupIndex(ud, p);

        if (p == null)
            return;

        int index = al.IndexOf(p);

        if (index < 0)
            return;

        ArrayList all = new ArrayList();
        all.AddRange(al);
        int _ind = index + 1;

        // When the edge arriving at p is horizontal, _ind falls below index and the method returns
        // without setting anything. Otherwise _ind is index + 1 and the slots are built.
        if ((index < al.Count) && (index > 0))
        {
            if (Compare.EQ(p.Z, (al[index - 1] as Point).Z))
            {
                if (Compare.NE(p.X, (al[index - 1] as Point).X))
                {
                    _ind = index - 1;
                }
            }
            if (index == al.Count - 1)
            {
                all.AddRange(al);
            }
        }
        else if (index == 0)
        {
            if (Compare.EQ(p.Z, (al[al.Count - 1] as Point).Z))
            {
                if (Compare.NE(p.X, (al[al.Count - 1] as Point).X))
                {
                    _ind = al.Count - 1;
                }
            }

            index += al.Count;
            all.AddRange(al);
        }

        if (index >= _ind)
        {
            return;
        }
        // The loop runs exactly four times, and each pass sets a different slot.
        for (int i = index - 1; i < index + 3; i++)
        {
            if (i == index - 1)
            {
                Point calc = new Point();
                CopyPoint(all[i] as Point, ref calc);
                // A point lying on the solid's bottom is lifted by OutHorMTBottom, applied to both
                // start and end, as is also done for the fourth point.
                if (Compare.EQ(calc.Z, s.MinimumPoint.Z))
                {
                    calc.Z += _st.OutHorMTBottom;
                }
                _bottomLeftSlot.StartPoint = calc;
                Point points = new Point();
                CopyPoint(all[i] as Point, ref points);
                points.X += Actions.GetCyclicValue(_dOLHD, ind + 1);

                if (Compare.EQ(points.Z, s.MinimumPoint.Z))
                {
                    points.Z += _st.OutHorMTBottom;
                }
                _bottomLeftSlot.EndPoint = points;
            }
            else if (i == index)
            {
                Point ite = new Point();
                CopyPoint(all[i] as Point, ref ite);

                _bottomRightSlot.StartPoint = ite;
                Point poi = new Point();
                CopyPoint(all[i] as Point, ref poi);

                poi.X += Actions.GetCyclicValue(_dOLHD, ind + 1);
                poi.Z += Actions.GetCyclicValue(_dthD, ind + 1);
                _bottomRightSlot.EndPoint = poi;
            }
            else if (i == index + 1)
            {
                Point ite = new Point();
                CopyPoint(all[i] as Point, ref ite);

                _topLeftSlot.StartPoint = ite;
                Point poi = new Point();
                CopyPoint(all[i] as Point, ref poi);

                poi.X -= Actions.GetCyclicValue(_dORHD, ind + 1);
                poi.Z += Actions.GetCyclicValue(_dthD, ind + 1);
                _topLeftSlot.EndPoint = poi;
            }
            else if (i == index + 2)
            {
                Point ite = new Point();
                CopyPoint(all[i] as Point, ref ite);

                if (Compare.EQ(ite.Z, s.MinimumPoint.Z))
                {
                    ite.Z += _st.OutHorMTBottom;
                }
                _topRightSlot.StartPoint = ite;
                Point poi = new Point();
                CopyPoint(all[i] as Point, ref poi);
                poi.X -= Actions.GetCyclicValue(_dORHD, ind + 1);

                if (Compare.EQ(poi.Z, s.MinimumPoint.Z))
                {
                    poi.Z += _st.OutHorMTBottom;
                }

                _topRightSlot.EndPoint = poi;
            }
        }
    }

    /// <summary>
    /// Requires the edges prev2-prev, prev-p, p-next, next-next2 and next2-next3 to be mutually
    /// perpendicular in sequence, with each angle exactly RightAngle. The overrides then also
    /// require p to be no lower than prev and next to be strictly higher than next2. Any exception
    /// gives false.
    /// </summary>
    private bool IsRectangularOpening(Point p, ArrayList al, Solid s)
    {
        try
        {
            int ind = al.IndexOf(p);
            if (ind <= 1)
                return false;
            if (ind + 3 >= al.Count)
                return false;

            Point prev2 = al[ind - 2] as Point;
            Point prev = al[ind - 1] as Point;
            Point next = al[ind + 1] as Point;
            Point next2 = al[ind + 2] as Point;
            Point next3 = al[ind + 3] as Point;

            Vector v1 = new Vector(prev2.X - prev.X, prev2.Y - prev.Y, prev2.Z - prev.Z);
            Vector v2 = new Vector(p.X - prev.X, p.Y - prev.Y, p.Z - prev.Z);
            double angle1 = v1.GetAngleBetween(v2);
            Vector v3 = new Vector(p.X - next.X, p.Y - next.Y, p.Z - next.Z);
            double angle2 = v2.GetAngleBetween(v3);
            Vector v4 = new Vector(next.X - next2.X, next.Y - next2.Y, next.Z - next2.Z);
            double angle3 = v3.GetAngleBetween(v4);
            Vector v5 = new Vector(next2.X - next3.X, next2.Y - next3.Y, next2.Z - next3.Z);
            double angle4 = v4.GetAngleBetween(v5);

            if (angle4 == RightAngle)
            {
                if (Compare.LT((al[ind] as Point).Z, prev.Z))
                {
                    angle4 = 0;
                }
                else if (Compare.LT(next.Z, next2.Z))
                {
                    angle4 = 0;
                }
            }
            if (angle3 == RightAngle && Compare.LE(next.Z, next2.Z))
            {
                angle4 = 0;
            }

            return angle1 == RightAngle && angle4 == RightAngle && angle3 == RightAngle && angle2 == RightAngle;
        }
        catch (Exception)
        {
            return false;
        }
    }

    /// <summary>
    /// Tests whether a neighbour of al[index] matches corner in X and Z, wrapping at both ends of
    /// the list. With a negative index, the flag passed in is returned unchanged.
    /// </summary>
    private bool CrossesCorner(ArrayList al, Point corner, bool crossed, int index)
    {
        if (index >= 0)
        {
            if (index == 0)
            {
                if (SameXZ(al[index + 1] as Point, corner))
                {
                    crossed = true;
                }
                else if (SameXZ(al[al.Count - 1] as Point, corner))
                {
                    crossed = true;
                }
            }
            else if (SameXZ(al[index - 1] as Point, corner))
            {
                crossed = true;
            }
            else if (index < al.Count - 1)
            {
                if (SameXZ(al[index + 1] as Point, corner))
                {
                    crossed = true;
                }
            }
            else if (SameXZ(al[0] as Point, corner))
            {
                crossed = true;
            }
        }
        return crossed;
    }

    /// <summary>
    /// Compares X and Z only; Y is ignored.
    /// </summary>
    private bool SameXZ(Point a, Point b)
    {
        if (Compare.EQ(a.X, b.X))
        {
            if (Compare.EQ(a.Z, b.Z))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Returns the contour rotated so it starts at the highest point, ties going to the largest X.
    /// Example: [A,B,C,D] with C highest gives [C,D,A,B]. The start is found with ArrayList.IndexOf
    /// on a copied point, so it relies on Point.Equals.
    /// </summary>
    private ArrayList Calculate(ArrayList sections, Part part)
    {
        if (sections.Count <= 0)
            return null;

        Point top = new Point();
        CopyPoint(sections[0] as Point, ref top);
        foreach (Point point in sections)
        {
            if (Compare.GT(point.Z, top.Z))
            {
                CopyPoint(point, ref top);
            }
            else if (Compare.EQ(point.Z, top.Z) && Compare.GT(point.X, top.X))
            {
                CopyPoint(point, ref top);
            }
        }

        int ind = sections.IndexOf(top);
        ArrayList ar = new ArrayList();
        for (int i = 0; i < sections.Count; i++)
        {
            ar.Add(sections[ind]);
            ind++;
            if (ind > sections.Count - 1)
            {
                ind = 0;
            }
        }
        return ar;
    }

    /// <summary>
    /// Copies coordinates into an existing Point object, which must not be null. Callers pass a new
    /// Point when the result must not share an object with the contour.
    /// </summary>
    private void CopyPoint(Point a, ref Point b)
    {
        b.X = a.X;
        b.Y = a.Y;
        b.Z = a.Z;
    }

    #region Properties
    /// <summary>
    /// Returns _xMax, the solid's maximum X minus OutVerMALeft.
    /// </summary>
    public double LeftLimit
    {
        get { return _xMax; }
        set { _xMax = value; }
    }
    /// <summary>
    /// Returns _xMin, the solid's minimum X plus OutVerMARight.
    /// </summary>
    public double RightLimit
    {
        get { return _xMin; }
        set { _xMin = value; }
    }
    public double TopLimit
    {
        get { return _zMax; }
        set { _zMax = value; }
    }
    public double BottomLimit
    {
        get { return _zMin; }
        set { _zMin = value; }
    }

    /// <summary>
    /// Returns a copy of the struct. To change a stored slot, assign a whole OpeningBound through
    /// the setter.
    /// </summary>
    public OpeningBound LeftSlot
    {
        get { return _leftSlot; }
        set { _leftSlot = value; }
    }

    public OpeningBound RightSlot
    {
        get { return _rightSlot; }
        set { _rightSlot = value; }
    }

    public OpeningBound UpperSlot
    {
        get { return _upperSlot; }
        set { _upperSlot = value; }
    }

    public OpeningBound LowerSlot
    {
        get { return _lowerSlot; }
        set { _lowerSlot = value; }
    }

    public OpeningBound BottomLeftSlot
    {
        get { return _bottomLeftSlot; }
        set { _bottomLeftSlot = value; }
    }

    public OpeningBound BottomRightSlot
    {
        get { return _bottomRightSlot; }
        set { _bottomRightSlot = value; }
    }

    public OpeningBound TopLeftSlot
    {
        get { return _topLeftSlot; }
        set { _topLeftSlot = value; }
    }

    public OpeningBound TopRightSlot
    {
        get { return _topRightSlot; }
        set { _topRightSlot = value; }
    }

    /// <summary>
    /// Holds boxed OpeningBound values, so items must be unboxed to read them.
    /// </summary>
    public ArrayList LeftLowerSlots
    {
        get { return _leftLowerSlots; }
        set { _leftLowerSlots = value; }
    }
    public ArrayList LeftUpperSlots
    {
        get { return _leftUpperSlots; }
        set { _leftUpperSlots = value; }
    }
    public ArrayList RightLowerSlots
    {
        get { return _rightLowerSlots; }
        set { _rightLowerSlots = value; }
    }
    public ArrayList RightUpperSlots
    {
        get { return _rightUpperSlots; }
        set { _rightUpperSlots = value; }
    }

    public OpeningBound FrontLeftSlot
    {
        get { return _frontLeftSlot; }
        set { _frontLeftSlot = value; }
    }

    public OpeningBound FrontRightSlot
    {
        get { return _frontRightSlot; }
        set { _frontRightSlot = value; }
    }

    public OpeningBound BackLeftSlot
    {
        get { return _backLeftSlot; }
        set { _backLeftSlot = value; }
    }

    public OpeningBound BackRightSlot
    {
        get { return _backRightSlot; }
        set { _backRightSlot = value; }
    }
    #endregion
}
