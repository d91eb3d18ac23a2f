/*
 * Builds one layer (top or bottom) of slab reinforcement as Tekla rebar groups, in two passes:
 * bars of the primary direction first, then bars of the secondary direction. Values read from the
 * plugin data become edge distances, which are cached in the static ValueHolder and
 * RebarOffsetValueHolder fields and reworked by the Offsets helpers. A bar line is then found on
 * the slab and moved in Z by the bar diameters. Spacing is worked out along Y for primary bars and
 * along X for secondary bars, Geometry.BuildRebarPolygons turns that into polygons, and each
 * polygon becomes an inserted RebarGroup. The order matters: ReadUserInput resets the static
 * holders before CacheDistances fills them, and the secondary pass starts again from those cached
 * values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using CS_Slab_Bars_Net_m018;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Polygon = Tekla.Structures.Model.Polygon;

/// <summary>
/// All the work happens in the constructor, so creating an instance inserts the groups into the
/// model as a side effect. It returns early, with no groups for either direction, when no bar
/// points can be built.
/// </summary>
internal class RebarLayoutBuilder
{
    /// <summary>
    /// Holds every user setting, the slab part and the model used here; it is set once in the
    /// constructor and only read afterwards.
    /// </summary>
    private StructuresPluginData plugindata;

    /// <summary>
    /// isTop chooses which layer's settings are used. The resolver gives each bar's largest
    /// diameter and is also handed on to the polygon builder.
    /// </summary>
    internal RebarLayoutBuilder(bool isTop, RebarDiameterResolver resolver, StructuresPluginData data)
    {
        this.plugindata = data;
        // Sets Geometry.UseOffsetCheck to true and Geometry.SkipOffsetCheck to false. These static
        // flags then serve as the isPrimary value of the two passes, so the first pass is primary
        // and the second is secondary.
        SetDirectionFlags(ref Geometry.UseOffsetCheck, ref Geometry.SkipOffsetCheck);

        double primarySpacing, secondarySpacing;
        double primaryStartOverhang, primaryEndOverhang, secondaryEndOverhang, secondaryStartOverhang;
        double leftDistance, rightDistance, topDistance, bottomDistance;
        double leftLimit, rightLimit, topLimit, bottomLimit;
        double primaryDiameter, secondaryDiameter;
        Constants.SecondEnum barType;
        bool isPrimary = Geometry.UseOffsetCheck;

        // Read diameters, spacings, overhangs and edge distances for the selected layer
        ReadUserInput(isTop, resolver, out primarySpacing, out secondarySpacing, out primaryStartOverhang, out primaryEndOverhang, out secondaryEndOverhang, out secondaryStartOverhang,
            out leftDistance, out rightDistance, out topDistance, out bottomDistance, out leftLimit, out rightLimit, out topLimit, out bottomLimit,
            out primaryDiameter, out secondaryDiameter, out barType);
        // The barType that ReadUserInput returned is replaced here by the value derived from
        // isPrimary and isTop.
        barType = GetBarType(isPrimary, isTop);
        // Caches the distances after the hook half-diameters have been added but before the
        // Offsets calls change them. The secondary pass restores exactly these values, so this
        // call must come after ReadUserInput, which clears the holders.
        CacheDistances(leftDistance, rightDistance, topDistance, bottomDistance);
        // The four Offsets calls take the distances by reference one after another, so each one
        // works on what the previous call left behind.
        Offsets.ApplyRotatedOffsets(ref leftDistance, ref rightDistance, ref topDistance, ref bottomDistance, ref primaryStartOverhang, ref primaryEndOverhang, ref secondaryEndOverhang, ref secondaryStartOverhang);
        Offsets.ReadBackOffsets(ref leftDistance, ref rightDistance, ref topDistance, ref bottomDistance, isTop);
        Offsets.ClampOverhangLimits(ref leftLimit, ref rightLimit, ref topLimit, ref bottomLimit);
        Offsets.ApplyHookGeometry(ref leftDistance, ref rightDistance, ref topDistance, ref bottomDistance, isTop, isPrimary, true);

        // A null result stops the constructor before any rebar group is created.
        ArrayList barPoints = SupportMethods.BuildBarPoints();
        if (barPoints == null)
        {
            return;
        }

        // Primary direction
        Point startPoint, endPoint;
        // The corner values start at zero. FindBarLine fills them and TraceSlabBoundary reads
        // them. They are not reset between the two passes.
        double firstCorner = 0.0;
        double secondCorner = 0.0;
        double thirdCorner = 0.0;
        double fourthCorner = 0.0;
        double firstSpacing, lastSpacing;
        int barCount;
        // Half diameters are passed because the corner offsets are measured to bar centres.
        FindBarLine(ref leftDistance, ref rightDistance, ref topDistance, ref bottomDistance, primaryDiameter / 2.0, secondaryDiameter / 2.0, barPoints, isTop, isPrimary, barType,
            out startPoint, out endPoint, out barCount, ref firstCorner, ref secondCorner, ref thirdCorner, ref fourthCorner);
        double spacing = primarySpacing;
        int numberOfBars = 0;
        // Changes the Z of the same Point objects that FindBarLine returned, so later steps see
        // the bar line at its shifted level.
        ShiftBarLevel(startPoint, endPoint, isTop, primaryDiameter, secondaryDiameter, isPrimary, barType);
        // Only applies when primaryBarDir is 1 and directionUp is 6. In that case left and right
        // are swapped both here and in the static caches, so the secondary pass restores the
        // swapped pair.
        SwapForReversedDirection(ref rightDistance, ref leftDistance, ref topDistance, ref bottomDistance);
        // Runs for the primary pass only, and always searches along Y (alongY is true).
        TraceSlabBoundary(isTop, isPrimary, startPoint, endPoint, true, ref firstCorner, ref secondCorner, ref thirdCorner, ref fourthCorner);
        // Replaces the spacing and numberOfBars values set just above with the values derived from
        // the line length and the spacing mode.
        ComputeSpacing(ref spacing, ref numberOfBars, isTop, isPrimary, startPoint, endPoint, primaryDiameter / 2.0, secondaryDiameter / 2.0, out firstSpacing, out lastSpacing);
        // Filled by BuildRebarPolygons. CreateRebarGroups reads barCounts[i] for each polygon i,
        // so the list needs an entry for every polygon.
        List<int> barCounts = new List<int>();
        List<List<Point>> primaryPolygons = Geometry.BuildRebarPolygons(resolver, isTop, isPrimary, startPoint, endPoint, spacing, numberOfBars, barCounts, this,
            bottomDistance, topDistance, rightDistance, leftDistance, firstSpacing, lastSpacing, true);
        CreateRebarGroups(isTop, isPrimary, barType, spacing, barCounts, primaryPolygons, firstSpacing, lastSpacing);

        // Secondary direction
        isPrimary = Geometry.SkipOffsetCheck;
        barType = GetBarType(isPrimary, isTop);
        // Brings back the distances as they were cached, so the primary pass's offset and hook
        // changes do not carry over.
        RestoreCachedDistances(ref leftDistance, ref rightDistance, ref topDistance, ref bottomDistance);
        // On the secondary pass only the hook geometry is applied again; the rotated offsets and
        // read-back from the primary pass are not repeated.
        Offsets.ApplyHookGeometry(ref leftDistance, ref rightDistance, ref topDistance, ref bottomDistance, isTop, isPrimary, true);
        FindBarLine(ref leftDistance, ref rightDistance, ref topDistance, ref bottomDistance, primaryDiameter / 2.0, secondaryDiameter / 2.0, barPoints, isTop, isPrimary, barType,
            out startPoint, out endPoint, out barCount, ref firstCorner, ref secondCorner, ref thirdCorner, ref fourthCorner);
        spacing = secondarySpacing;
        numberOfBars = 0;
        ShiftBarLevel(startPoint, endPoint, isTop, primaryDiameter, secondaryDiameter, isPrimary, barType);
        ComputeSpacing(ref spacing, ref numberOfBars, isTop, isPrimary, startPoint, endPoint, primaryDiameter / 2.0, secondaryDiameter / 2.0, out firstSpacing, out lastSpacing);
        // Cleared so that the secondary counts start at index 0 and line up with
        // secondaryPolygons.
        barCounts.Clear();
        List<List<Point>> secondaryPolygons = Geometry.BuildRebarPolygons(resolver, isTop, isPrimary, startPoint, endPoint, spacing, numberOfBars, barCounts, this,
            bottomDistance, topDistance, rightDistance, leftDistance, firstSpacing, lastSpacing, false);
        CreateRebarGroups(isTop, isPrimary, barType, spacing, barCounts, secondaryPolygons, firstSpacing, lastSpacing);
    }

    /// <summary>
    /// Returns the sign flipped or kept, depending on primaryBarDir and directionUp. For example,
    /// primaryBarDir 2 with directionUp 4 turns 1 into -1 for primary bars only. directionUp 5
    /// (with primaryBarDir 1) or 3 (with primaryBarDir 2) always flips it. With directionUp 6, the
    /// flip also needs invert, and for primaryBarDir 1 it applies to secondary bars only. Every
    /// other combination returns the sign unchanged.
    /// </summary>
    internal int GetDirectionSign(bool isTop, bool isPrimary, int sign, bool invert = false)
    {
        if (this.plugindata.primaryBarDir == 1)
        {
            if (this.plugindata.directionUp == 6)
            {
                if (invert && !isPrimary)
                    sign *= -1;
            }
            else if (this.plugindata.directionUp == 5)
            {
                sign *= -1;
            }
        }
        else if (this.plugindata.primaryBarDir == 2)
        {
            if (this.plugindata.directionUp == 4)
            {
                if (isPrimary)
                    sign *= -1;
            }
            else if (this.plugindata.directionUp == 3)
            {
                sign *= -1;
            }
            else if (this.plugindata.directionUp == 6)
            {
                if (invert)
                    sign *= -1;
            }
        }
        return sign;
    }

    /// <summary>
    /// Called once, before the primary pass, to set the static flags that decide the order of the
    /// passes.
    /// </summary>
    private void SetDirectionFlags(ref bool primaryFlag, ref bool secondaryFlag)
    {
        primaryFlag = true;
        secondaryFlag = false;
    }

    /// <summary>
    /// Maps the two flags onto the four bar types; bottom secondary is the only case left when no
    /// other branch matches.
    /// </summary>
    private Constants.SecondEnum GetBarType(bool isPrimary, bool isTop)
    {
        if (isPrimary && isTop)
            return Constants.SecondEnum.TopPrimary;
        if (isPrimary && !isTop)
            return Constants.SecondEnum.BottomPrimary;
        if (!isPrimary && isTop)
            return Constants.SecondEnum.TopSecondary;
        return Constants.SecondEnum.BottomSecondary;
    }

    /// <summary>
    /// The mirror of CacheDistances: CachedOffsetV holds left, CachedDepth holds right,
    /// CachedSpacing holds top and CachedOffsetU holds bottom.
    /// </summary>
    private void RestoreCachedDistances(ref double leftDistance, ref double rightDistance, ref double topDistance, ref double bottomDistance)
    {
        leftDistance = ValueHolder.CachedOffsetV;
        rightDistance = ValueHolder.CachedDepth;
        topDistance = ValueHolder.CachedSpacing;
        bottomDistance = ValueHolder.CachedOffsetU;
    }

    /// <summary>
    /// Always reads the top-layer values first. It then resets the static holders and returns if
    /// the layer is top. For the bottom layer it overwrites the diameters, spacings, distances,
    /// limits and barType with the bottom values. The overhangs are read only once, so both layers
    /// use the same overhangs.
    /// </summary>
    private void ReadUserInput(bool isTop, RebarDiameterResolver resolver, out double primarySpacing, out double secondarySpacing,
        out double primaryStartOverhang, out double primaryEndOverhang, out double secondaryEndOverhang, out double secondaryStartOverhang,
        out double leftDistance, out double rightDistance, out double topDistance, out double bottomDistance,
        out double leftLimit, out double rightLimit, out double topLimit, out double bottomLimit,
        out double primaryDiameter, out double secondaryDiameter, out Constants.SecondEnum barType)
    {
        // Top layer values
        primaryDiameter = resolver.GetMaxDiameter(this.plugindata.topDiaPri, this.plugindata.topGradePri);
        secondaryDiameter = resolver.GetMaxDiameter(this.plugindata.topDiaSec, this.plugindata.topGradeSec);
        primarySpacing = this.plugindata.spacBarsTopPri;
        secondarySpacing = this.plugindata.spacBarsTopSec;
        primaryStartOverhang = this.plugindata.overhangPrimStart;
        primaryEndOverhang = this.plugindata.overhangPrimEnd;
        secondaryEndOverhang = this.plugindata.overhangSecEnd;
        secondaryStartOverhang = this.plugindata.overhangSecStart;

        // The hook flags cross over: a secondary hook on the right adds half the secondary
        // diameter to the left distance, and the primary hook flags feed the top and bottom
        // distances. For example, leftDisTop 30 with a 12 mm secondary bar and that hook set gives
        // a left distance of 36.
        if (this.plugindata.rightTopHookSec != 0)
            leftDistance = this.plugindata.leftDisTop + secondaryDiameter / 2.0;
        else
            leftDistance = this.plugindata.leftDisTop;

        if (this.plugindata.leftTopHookSec != 0)
            rightDistance = this.plugindata.rightDisTop + secondaryDiameter / 2.0;
        else
            rightDistance = this.plugindata.rightDisTop;

        if (this.plugindata.rightTopHookPri != 0)
            topDistance = this.plugindata.topDisTop + primaryDiameter / 2.0;
        else
            topDistance = this.plugindata.topDisTop;

        if (this.plugindata.leftTopHookPri != 0)
            bottomDistance = this.plugindata.bottomDisTop + primaryDiameter / 2.0;
        else
            bottomDistance = this.plugindata.bottomDisTop;

        // Each limit starts out equal to its distance, including any half diameter just added.
        leftLimit = leftDistance;
        rightLimit = rightDistance;
        topLimit = topDistance;
        bottomLimit = bottomDistance;
        barType = Constants.SecondEnum.TopPrimary;

        // Runs for both layers before CacheDistances, so values left from an earlier layer are
        // cleared first.
        ValueHolder.ResetValues();
        RebarOffsetValueHolder.ResetOffsets();

        // The top layer's values are complete at this point.
        if (isTop)
            return;

        // Bottom layer values
        primaryDiameter = resolver.GetMaxDiameter(this.plugindata.bottDiaPri, this.plugindata.bottGradePri);
        secondaryDiameter = resolver.GetMaxDiameter(this.plugindata.bottDiaSec, this.plugindata.bottGradeSec);
        primarySpacing = this.plugindata.spacBarsBottPri;
        secondarySpacing = this.plugindata.spacBarsBottSec;

        // Same crossed hook rule as for the top layer, now using the bottom distances and bottom
        // hook flags.
        if (this.plugindata.rightBottHookSec != 0)
            leftDistance = this.plugindata.leftDisBott + secondaryDiameter / 2.0;
        else
            leftDistance = this.plugindata.leftDisBott;

        if (this.plugindata.leftBottHookSec != 0)
            rightDistance = this.plugindata.rightDisBott + secondaryDiameter / 2.0;
        else
            rightDistance = this.plugindata.rightDisBott;

        if (this.plugindata.rightBottHookPri != 0)
            topDistance = this.plugindata.topDisBott + primaryDiameter / 2.0;
        else
            topDistance = this.plugindata.topDisBott;

        if (this.plugindata.leftBottHookPri != 0)
            bottomDistance = this.plugindata.bottomDisBott + primaryDiameter / 2.0;
        else
            bottomDistance = this.plugindata.bottomDisBott;

        leftLimit = leftDistance;
        rightLimit = rightDistance;
        topLimit = topDistance;
        bottomLimit = bottomDistance;
        barType = Constants.SecondEnum.BottomPrimary;
    }

    /// <summary>
    /// Stores the four distances in both static holders. The mapping must match
    /// RestoreCachedDistances and the swap in SwapForReversedDirection, or the secondary pass would
    /// start from misplaced edges.
    /// </summary>
    private void CacheDistances(double leftDistance, double rightDistance, double topDistance, double bottomDistance)
    {
        ValueHolder.CachedSpacing = topDistance;
        ValueHolder.CachedOffsetU = bottomDistance;
        ValueHolder.CachedOffsetV = leftDistance;
        ValueHolder.CachedDepth = rightDistance;
        RebarOffsetValueHolder.FirstOffset = topDistance;
        RebarOffsetValueHolder.SecondOffset = bottomDistance;
        RebarOffsetValueHolder.ThirdOffset = leftDistance;
        RebarOffsetValueHolder.FourthOffset = rightDistance;
    }

    /// <summary>
    /// Works on local copies of the corners: fourth is used as left, third as right, first as top
    /// and second as bottom. Hook geometry is applied with the direction flag inverted, and the
    /// start and end distances along the bar direction are derived from the result. It then
    /// intersects the bar line with the slab solid and checks where the hits fall on the slab
    /// outline. The ref corner values are only read here.
    /// </summary>
    private void TraceSlabBoundary(bool isTop, bool isPrimary, Point startPoint, Point endPoint, bool alongY, ref double firstCorner, ref double secondCorner, ref double thirdCorner, ref double fourthCorner)
    {
        double left = fourthCorner;
        double right = thirdCorner;
        double top = firstCorner;
        double bottom = secondCorner;
        double startDistance = 0.0;
        double endDistance = 0.0;
        Offsets.ApplyHookGeometry(ref left, ref right, ref top, ref bottom, isTop, !isPrimary, false);
        Offsets.ComputeBarDirectionOffsets(alongY, left, right, top, bottom, ref startDistance, ref endDistance);

        // The slab solid gives the bounding points used to check the boundary hits.
        Solid slab = this.plugindata.Part.GetSolid();
        pelnovel.Intersect.LineSolidIntersect intersector = new pelnovel.Intersect.LineSolidIntersect(this.plugindata.Model);
        List<Point> startHits, endHits;
        Geometry.GetBoundaryIntersections(startPoint, alongY, intersector, out startHits, out endHits);

        ArrayList outline = null;
        // directionUp 1 or 2 uses the flattened point groups as the outline; every other value
        // uses SupportMethods.Outline directly.
        if (this.plugindata.directionUp == 1 || this.plugindata.directionUp == 2)
            outline = SupportMethods.UnwrapList(SupportMethods.PointGroups);
        else
            outline = SupportMethods.Outline;

        // Only the first start hit is checked against the outline, at the slab's minimum point.
        // The search that follows then updates startDistance and the hit list along the chosen
        // axis.
        if (startHits.Count > 0)
        {
            Point firstHit = new Point(startHits[0]);
            Geometry.IsPointOnPolygonBoundary(alongY, firstHit, outline, slab.MinimumPoint);
            if (alongY)
                Geometry.SearchAlongY(ref startDistance, intersector, ref startHits, firstHit, false);
            else
                Geometry.SearchAlongX(ref startDistance, intersector, ref startHits, firstHit, false);
        }
        // The end hit is always checked against SupportMethods.Outline and the slab's maximum
        // point, whichever outline was chosen above.
        if (endHits.Count > 0)
        {
            Point lastHit = new Point(endHits[0]);
            Geometry.IsPointOnPolygonBoundary(alongY, lastHit, SupportMethods.Outline, slab.MaximumPoint);
        }
    }

    /// <summary>
    /// Lowers or raises the bar line by half of its own diameter. It adds the full diameter of the
    /// other direction when that other direction lies outside it. The incoming isPrimary is
    /// replaced: it is false only for TopSecondary and true for every other bar type, including
    /// BottomSecondary.
    /// </summary>
    private void ShiftBarLevel(Point startPoint, Point endPoint, bool isTop, double primaryDiameter, double secondaryDiameter, bool isPrimary, Constants.SecondEnum barType)
    {
        double sign = 1.0;
        isPrimary = true;
        if (barType == Constants.SecondEnum.TopSecondary)
            isPrimary = false;

        // The layer flag decides which direction sits outermost: 1 puts the secondary bars next to
        // the face, and anything else puts the primary bars there.
        int layerFlag = this.plugindata.bottRebars;
        if (isTop)
            layerFlag = this.plugindata.topRebars;
        // Gives a starting sign. The face test below overrides it unless the start point is
        // equally far from both faces.
        AdjustDirectionSign(isTop, isPrimary, ref sign);

        // Direction of the shift depends on which slab face the bar line lies closer to
        Solid slab = this.plugindata.Part.GetSolid();
        double minZ = slab.MinimumPoint.Z;
        double maxZ = slab.MaximumPoint.Z;
        double distanceToMin = Math.Abs(startPoint.Z - minZ);
        double distanceToMax = Math.Abs(startPoint.Z - maxZ);
        // When the line is nearer the upper face, the sign becomes +1 if minZ is at or below zero,
        // otherwise -1; when nearer the lower face it is the reverse. For example, with minZ -200,
        // maxZ 0 and start Z -30, the distances are 170 and 30, so the sign is +1 and the line
        // moves down into the slab.
        if (pelnovel.Compare.GT(distanceToMin, distanceToMax))
        {
            if (pelnovel.Compare.LE(minZ, 0.0))
                sign = 1.0;
            else if (pelnovel.Compare.GT(minZ, 0.0))
                sign = -1.0;
        }
        else if (pelnovel.Compare.LT(distanceToMin, distanceToMax))
        {
            if (pelnovel.Compare.GT(minZ, 0.0))
                sign = 1.0;
            else if (pelnovel.Compare.LE(minZ, 0.0))
                sign = -1.0;
        }

        // For example, with flag 1, a 12 mm primary bar, a 10 mm secondary bar and sign 1, primary
        // bars move by 6 + 10 = 16 while secondary bars move by 5.
        if (layerFlag == 1)
        {
            if (barType == Constants.SecondEnum.TopPrimary || barType == Constants.SecondEnum.BottomPrimary)
            {
                startPoint.Z -= sign * primaryDiameter / 2.0 + sign * secondaryDiameter;
                endPoint.Z -= sign * primaryDiameter / 2.0 + sign * secondaryDiameter;
                return;
            }
            startPoint.Z -= sign * secondaryDiameter / 2.0;
            endPoint.Z -= sign * secondaryDiameter / 2.0;
            return;
        }

        // In the other arrangement the roles swap: a secondary bar moves by half its diameter plus
        // a full primary diameter, and a primary bar moves by half its diameter only.
        if (barType == Constants.SecondEnum.TopSecondary || barType == Constants.SecondEnum.BottomSecondary)
        {
            startPoint.Z -= sign * secondaryDiameter / 2.0 + sign * primaryDiameter;
            endPoint.Z -= sign * secondaryDiameter / 2.0 + sign * primaryDiameter;
            return;
        }
        startPoint.Z -= sign * primaryDiameter / 2.0;
        endPoint.Z -= sign * primaryDiameter / 2.0;
    }

    /// <summary>
    /// Finds the two end points of the bar line, then fills the four corners through
    /// ComputeOffsetCorners using a sign from GetDirectionSign with invert set. barPoints must hold
    /// at least one point. Outside directionUp 1 and 2, a secondary bar also needs a second point.
    /// </summary>
    private void FindBarLine(ref double leftDistance, ref double rightDistance, ref double topDistance, ref double bottomDistance, double primaryHalfDiameter, double secondaryHalfDiameter,
        ArrayList barPoints, bool isTop, bool isPrimary, Constants.SecondEnum barType, out Point startPoint, out Point endPoint, out int barCount,
        ref double firstCorner, ref double secondCorner, ref double thirdCorner, ref double fourthCorner)
    {
        Solid slab = this.plugindata.Part.GetSolid();
        // For directionUp 1 or 2 the line runs between the slab's bounding corners, and both ends
        // take the Z of the first bar point.
        if (this.plugindata.directionUp == 1 || this.plugindata.directionUp == 2)
        {
            startPoint = slab.MinimumPoint;
            endPoint = slab.MaximumPoint;
            startPoint.Z = (barPoints[0] as Point).Z;
            endPoint.Z = (barPoints[0] as Point).Z;
        }
        else
        {
            startPoint = new Point();
            Geometry.CopyCoordinates(barPoints[0] as Point, startPoint);
            endPoint = new Point();
            // Otherwise a secondary line ends at the second bar point, and a primary line ends at
            // the last one.
            if (!isPrimary)
                Geometry.CopyCoordinates(barPoints[1] as Point, endPoint);
            else
                Geometry.CopyCoordinates(barPoints[barPoints.Count - 1] as Point, endPoint);
        }

        barCount = Geometry.FindNearestPointIndex3D(false, barPoints);
        int sign = 1;
        sign = GetDirectionSign(isTop, isPrimary, sign, true);
        Geometry.ComputeOffsetCorners(leftDistance, rightDistance, topDistance, bottomDistance, primaryHalfDiameter, secondaryHalfDiameter, startPoint, endPoint, sign, isPrimary, barType,
            ref firstCorner, ref secondCorner, ref thirdCorner, ref fourthCorner);
    }

    /// <summary>
    /// Turns each polygon row into one rebar group. The first two points form the start polygon and
    /// the last two form the end polygon. A row with exactly two points reuses one Polygon object
    /// for both ends, which InsertRebarGroup treats as a single bar. Rows with fewer than two
    /// points are skipped.
    /// </summary>
    private void CreateRebarGroups(bool isTop, bool isPrimary, Constants.SecondEnum barType, double spacing, List<int> barCounts, List<List<Point>> polygons, double firstSpacing, double lastSpacing)
    {
        // The value -1 is kept for number-based spacing and falls to the exact-spacings default in
        // SetSpacingType. Otherwise the direction's own spacing type is used.
        int spacingType = -1;
        if (!IsNumberSpacing(isTop, isPrimary))
            spacingType = isPrimary ? this.plugindata.priSpacingType : this.plugindata.secSpacingType;

        for (int i = 0; i < polygons.Count; i++)
        {
            bool atFirstEdge = false;
            bool atLastEdge = false;
            if (polygons[i].Count < 2)
                continue;

            Polygon startPolygon = new Polygon();
            Polygon endPolygon = new Polygon();
            startPolygon.Points.Add(polygons[i][0]);
            startPolygon.Points.Add(polygons[i][1]);
            if (polygons[i].Count > 2)
            {
                endPolygon.Points.Add(polygons[i][polygons[i].Count - 2]);
                endPolygon.Points.Add(polygons[i][polygons[i].Count - 1]);
            }
            else
            {
                endPolygon = startPolygon;
            }

            // With primaryBarDir 1 and directionUp 6 the start and end polygons trade places, so
            // the group runs in the opposite direction.
            if (this.plugindata.primaryBarDir == 1 && this.plugindata.directionUp == 6)
            {
                startPolygon.Points.Clear();
                startPolygon.Points.Add(polygons[i][polygons[i].Count - 2]);
                startPolygon.Points.Add(polygons[i][polygons[i].Count - 1]);
                endPolygon.Points.Clear();
                endPolygon.Points.Add(polygons[i][0]);
                endPolygon.Points.Add(polygons[i][1]);
            }

            // A row is at the first edge when its start matches the first point of the first row,
            // and at the last edge when its end matches the last point of the last row. Primary
            // rows compare Y and secondary rows compare X.
            List<Point> lastRow = polygons[polygons.Count - 1];
            if (isPrimary)
            {
                if (pelnovel.Compare.EQ((startPolygon.Points[0] as Point).Y, polygons[0][0].Y))
                    atFirstEdge = true;
                if (pelnovel.Compare.EQ((endPolygon.Points[0] as Point).Y, lastRow[lastRow.Count - 1].Y))
                    atLastEdge = true;
            }
            else
            {
                if (pelnovel.Compare.EQ((startPolygon.Points[0] as Point).X, polygons[0][0].X))
                    atFirstEdge = true;
                if (pelnovel.Compare.EQ((endPolygon.Points[0] as Point).X, lastRow[lastRow.Count - 1].X))
                    atLastEdge = true;
            }

            // Subtracts one because n bars have n - 1 spaces between them.
            InsertRebarGroup(barType, spacing, startPolygon, endPolygon, barCounts[i] - 1, spacingType, atFirstEdge, atLastEdge, firstSpacing, lastSpacing);
        }
    }

    /// <summary>
    /// A stored type of 1 means bars are laid out by count. This matches ComputeSpacing, where any
    /// nonzero type uses DistributeByNumber.
    /// </summary>
    private bool IsNumberSpacing(bool isTop, bool isPrimary)
    {
        if (isTop && isPrimary)
            return this.plugindata.spacTypTopPri == 1;
        if (isTop && !isPrimary)
            return this.plugindata.spacTypTopSec == 1;
        if (!isTop && isPrimary)
            return this.plugindata.spacTypBotPri == 1;
        return this.plugindata.spacTypBotSec == 1;
    }

    /// <summary>
    /// Swaps left and right in the locals and in both static holders together, so the values
    /// restored for the secondary pass agree with the swapped primary layout.
    /// </summary>
    private void SwapForReversedDirection(ref double rightDistance, ref double leftDistance, ref double topDistance, ref double bottomDistance)
    {
        if (this.plugindata.primaryBarDir == 1 && this.plugindata.directionUp == 6)
        {
            Geometry.SwapValues(ref rightDistance, ref leftDistance);
            Geometry.SwapValues(ref ValueHolder.CachedDepth, ref ValueHolder.CachedOffsetV);
            Geometry.SwapValues(ref RebarOffsetValueHolder.FourthOffset, ref RebarOffsetValueHolder.ThirdOffset);
        }
    }

    /// <summary>
    /// The length is the distance along Y for primary bars or along X for secondary bars, minus
    /// that bar's half diameter. Type 0 lays bars out by spacing and any other type lays them out
    /// by count. The incoming spacing is overwritten in every branch, and both outputs are made
    /// non-negative at the end.
    /// </summary>
    private void ComputeSpacing(ref double spacing, ref int numberOfBars, bool isTop, bool isPrimary, Point startPoint, Point endPoint,
        double primaryHalfDiameter, double secondaryHalfDiameter, out double firstSpacing, out double lastSpacing)
    {
        int primaryType = this.plugindata.priSpacingType;
        int secondaryType = this.plugindata.secSpacingType;
        firstSpacing = 0.0;
        lastSpacing = 0.0;

        if (isPrimary)
        {
            double length = Math.Abs(endPoint.Y - startPoint.Y) - primaryHalfDiameter;
            if (isTop)
            {
                if (this.plugindata.spacTypTopPri == 0)
                    DistributeBySpacing(length, this.plugindata.spacBarsTopPri, primaryType, ref spacing, ref numberOfBars, out firstSpacing, out lastSpacing);
                else
                    DistributeByNumber(length, this.plugindata.numberBarsTopPri, ref spacing, ref numberOfBars, out firstSpacing, out lastSpacing);
            }
            else
            {
                if (this.plugindata.spacTypBotPri == 0)
                    DistributeBySpacing(length, this.plugindata.spacBarsBottPri, primaryType, ref spacing, ref numberOfBars, out firstSpacing, out lastSpacing);
                else
                    DistributeByNumber(length, this.plugindata.numberBarsBottPri, ref spacing, ref numberOfBars, out firstSpacing, out lastSpacing);
            }
        }
        else
        {
            double length = Math.Abs(endPoint.X - startPoint.X) - secondaryHalfDiameter;
            if (isTop)
            {
                if (this.plugindata.spacTypTopSec == 0)
                    DistributeBySpacing(length, this.plugindata.spacBarsTopSec, secondaryType, ref spacing, ref numberOfBars, out firstSpacing, out lastSpacing);
                else
                    DistributeByNumber(length, this.plugindata.numberBarsTopSec, ref spacing, ref numberOfBars, out firstSpacing, out lastSpacing);
            }
            else
            {
                if (this.plugindata.spacTypBotSec == 0)
                    DistributeBySpacing(length, this.plugindata.spacBarsBottSec, secondaryType, ref spacing, ref numberOfBars, out firstSpacing, out lastSpacing);
                else
                    DistributeByNumber(length, this.plugindata.numberBarsBottSec, ref spacing, ref numberOfBars, out firstSpacing, out lastSpacing);
            }
        }

        spacing = Math.Abs(spacing);
        numberOfBars = Math.Abs(numberOfBars);
    }

    /// <summary>
    /// For example, a length of 1000 with spacing 150 gives (int)6.67 + 1 = 7 bars. Types 1 and 4
    /// make the first space 1000 - 6 * 150 = 100. Types 3 and 6 take 1000 - 5 * 150 = 250 and split
    /// it into 125 at each end. Any other type sets the spacing to 1000 / 7, about 142.86.
    /// </summary>
    private static void DistributeBySpacing(double length, double barSpacing, int spacingType, ref double spacing, ref int numberOfBars, out double firstSpacing, out double lastSpacing)
    {
        spacing = barSpacing;
        numberOfBars = (int)(length / barSpacing) + 1;
        firstSpacing = spacing;
        lastSpacing = spacing;
        if (spacingType == 4 || spacingType == 1)
        {
            // Flexible space at start
            firstSpacing = length - (numberOfBars - 1) * spacing;
        }
        else if (spacingType == 5 || spacingType == 2)
        {
            // Flexible space at end
            lastSpacing = length - (numberOfBars - 1) * spacing;
        }
        else if (spacingType == 6 || spacingType == 3)
        {
            // Flexible space at both ends
            double remainder = length - (numberOfBars - 2) * spacing;
            firstSpacing = remainder / 2.0;
            lastSpacing = remainder / 2.0;
        }
        else
        {
            spacing = length / numberOfBars;
            firstSpacing = spacing;
            lastSpacing = spacing;
        }
    }

    /// <summary>
    /// Spreads the given count evenly so that there are count - 1 spaces, for example 1000 / (5 -
    /// 1) = 250.
    /// </summary>
    private static void DistributeByNumber(double length, int barNumber, ref double spacing, ref int numberOfBars, out double firstSpacing, out double lastSpacing)
    {
        spacing = length / (barNumber - 1);
        numberOfBars = barNumber;
        firstSpacing = spacing;
        lastSpacing = spacing;
    }

    /// <summary>
    /// Builds and inserts one RebarGroup and returns the result of Insert. If a single bar ends up
    /// with an exclusion, it returns true without inserting anything. The hooks are flipped after
    /// Insert, whether or not the insert succeeded.
    /// </summary>
    private bool InsertRebarGroup(Constants.SecondEnum barType, double spacing, Polygon startPolygon, Polygon endPolygon, int spaceCount, int spacingType,
        bool atFirstEdge, bool atLastEdge, double firstSpacing, double lastSpacing)
    {
        string size, grade, name, rebarClass, startNumber, prefix;
        double startRadius, endRadius;
        GetBarProperties(barType, out size, out grade, out name, out rebarClass, out startNumber, out prefix, out startRadius, out endRadius);

        double startAngle, endAngle, startLength, endLength;
        Hooks.GetHookValues(barType, out startAngle, out endAngle, out startLength, out endLength);
        Hooks.SwapHookPairs(barType, ref startAngle, ref endAngle, ref startLength, ref endLength);

        RebarGroup rebarGroup = new RebarGroup();
        rebarGroup.Name = name;
        rebarGroup.Size = size;
        rebarGroup.Grade = grade;
        // The end radius is added before the start radius.
        rebarGroup.RadiusValues.Add(endRadius);
        rebarGroup.RadiusValues.Add(startRadius);
        int classNumber;
        // The class and the numbering start number are parsed with the invariant culture. A string
        // that cannot be parsed leaves the group's own default in place.
        if (int.TryParse(rebarClass, NumberStyles.Integer, CultureInfo.InvariantCulture, out classNumber))
        {
            rebarGroup.Class = classNumber;
        }
        rebarGroup.NumberingSeries.Prefix = prefix;
        int seriesStart;
        if (int.TryParse(startNumber, NumberStyles.Integer, CultureInfo.InvariantCulture, out seriesStart))
        {
            rebarGroup.NumberingSeries.StartNumber = seriesStart;
        }
        // polygonDefinition 1 or 2 attaches the group to PartPoly; any other value attaches it to
        // Part.
        if (this.plugindata.polygonDefinition == 1 || this.plugindata.polygonDefinition == 2)
            rebarGroup.Father = this.plugindata.PartPoly;
        else
            rebarGroup.Father = this.plugindata.Part;

        SetSpacingType(rebarGroup, spacingType, atFirstEdge, atLastEdge);

        // Reference equality, not point equality, marks the single-bar case set up by
        // CreateRebarGroups.
        if (ReferenceEquals(startPolygon, endPolygon))
        {
            // Single bar
            if (rebarGroup.ExcludeType != BaseRebarGroup.ExcludeTypeEnum.EXCLUDE_TYPE_NONE)
            {
                return true;
            }
            rebarGroup.StartPoint = startPolygon.Points[0] as Point;
            rebarGroup.EndPoint = startPolygon.Points[1] as Point;
            rebarGroup.SpacingType = BaseRebarGroup.RebarGroupSpacingTypeEnum.SPACING_TYPE_EXACT_NUMBER;
            rebarGroup.Spacings.Add(1);
            rebarGroup.Polygons.Add(startPolygon);
        }
        else
        {
            // A count of one bar across two polygons gives zero spaces. The code turns that into
            // one space of length zero.
            if (spaceCount == 0)
            {
                spaceCount = 1;
                spacing = 0.0;
            }
            // The regular spaces come first, followed by the first-edge and last-edge spaces. For
            // example, six spaces with both edges flagged give four regular spacings, then
            // firstSpacing, then lastSpacing.
            int edgeCount = 0;
            if (atFirstEdge)
                edgeCount++;
            if (atLastEdge)
                edgeCount++;
            for (int i = 0; i < spaceCount - edgeCount; i++)
            {
                rebarGroup.Spacings.Add(spacing);
            }
            if (atFirstEdge)
                rebarGroup.Spacings.Add(firstSpacing);
            if (atLastEdge)
                rebarGroup.Spacings.Add(lastSpacing);
            rebarGroup.Polygons.Add(startPolygon);
            rebarGroup.Polygons.Add(endPolygon);
        }

        // A zero angle means no hook. Any other angle gives a custom hook using that end's length
        // and radius.
        if (pelnovel.Compare.ZR(startAngle))
        {
            rebarGroup.StartHook.Shape = RebarHookData.RebarHookShapeEnum.NO_HOOK;
        }
        else
        {
            rebarGroup.StartHook.Shape = RebarHookData.RebarHookShapeEnum.CUSTOM_HOOK;
            rebarGroup.StartHook.Length = startLength;
            rebarGroup.StartHook.Angle = startAngle;
            rebarGroup.StartHook.Radius = startRadius;
        }
        if (pelnovel.Compare.ZR(endAngle))
        {
            rebarGroup.EndHook.Shape = RebarHookData.RebarHookShapeEnum.NO_HOOK;
        }
        else
        {
            rebarGroup.EndHook.Shape = RebarHookData.RebarHookShapeEnum.CUSTOM_HOOK;
            rebarGroup.EndHook.Length = endLength;
            rebarGroup.EndHook.Angle = endAngle;
            rebarGroup.EndHook.Radius = endRadius;
        }

        bool inserted = rebarGroup.Insert();
        Hooks.FlipHooks(rebarGroup);
        return inserted;
    }

    /// <summary>
    /// Types 1 to 3 set a flexible-space mode and exclude a bar at each flagged edge; type 3 can
    /// exclude the first, the last or both. Types 4 to 6 use the same flexible modes without any
    /// exclusion, 0 targets the given spacing, and any other value, including -1, uses exact
    /// spacings.
    /// </summary>
    private void SetSpacingType(RebarGroup rebarGroup, int spacingType, bool excludeFirst, bool excludeLast)
    {
        rebarGroup.ExcludeType = BaseRebarGroup.ExcludeTypeEnum.EXCLUDE_TYPE_NONE;
        switch (spacingType)
        {
            case 0:
                rebarGroup.SpacingType = BaseRebarGroup.RebarGroupSpacingTypeEnum.SPACING_TYPE_TARGET_SPACE;
                break;
            case 1:
                rebarGroup.SpacingType = BaseRebarGroup.RebarGroupSpacingTypeEnum.SPACING_TYPE_EXACT_SPACE_FLEX_AT_START;
                if (excludeFirst)
                    rebarGroup.ExcludeType = BaseRebarGroup.ExcludeTypeEnum.EXCLUDE_TYPE_FIRST;
                break;
            case 2:
                rebarGroup.SpacingType = BaseRebarGroup.RebarGroupSpacingTypeEnum.SPACING_TYPE_EXACT_SPACE_FLEX_AT_END;
                if (excludeLast)
                    rebarGroup.ExcludeType = BaseRebarGroup.ExcludeTypeEnum.EXCLUDE_TYPE_LAST;
                break;
            case 3:
                rebarGroup.SpacingType = BaseRebarGroup.RebarGroupSpacingTypeEnum.SPACING_TYPE_EXACT_SPACE_FLEX_AT_BOTH;
                if (excludeFirst && excludeLast)
                    rebarGroup.ExcludeType = BaseRebarGroup.ExcludeTypeEnum.EXCLUDE_TYPE_BOTH;
                else if (excludeLast)
                    rebarGroup.ExcludeType = BaseRebarGroup.ExcludeTypeEnum.EXCLUDE_TYPE_LAST;
                else if (excludeFirst)
                    rebarGroup.ExcludeType = BaseRebarGroup.ExcludeTypeEnum.EXCLUDE_TYPE_FIRST;
                break;
            case 4:
                rebarGroup.SpacingType = BaseRebarGroup.RebarGroupSpacingTypeEnum.SPACING_TYPE_EXACT_SPACE_FLEX_AT_START;
                break;
            case 5:
                rebarGroup.SpacingType = BaseRebarGroup.RebarGroupSpacingTypeEnum.SPACING_TYPE_EXACT_SPACE_FLEX_AT_END;
                break;
            case 6:
                rebarGroup.SpacingType = BaseRebarGroup.RebarGroupSpacingTypeEnum.SPACING_TYPE_EXACT_SPACE_FLEX_AT_BOTH;
                break;
            default:
                rebarGroup.SpacingType = BaseRebarGroup.RebarGroupSpacingTypeEnum.SPACING_TYPE_EXACT_SPACINGS;
                break;
        }
    }

    /// <summary>
    /// Every output starts empty or zero, so an unmatched bar type yields empty strings and zero
    /// radii. For primary bars the left hook radius becomes the end radius and the right one the
    /// start radius; for secondary bars it is the other way round.
    /// </summary>
    private void GetBarProperties(Constants.SecondEnum barType, out string size, out string grade, out string name, out string rebarClass, out string startNumber, out string prefix,
        out double startRadius, out double endRadius)
    {
        size = string.Empty;
        grade = string.Empty;
        name = string.Empty;
        rebarClass = string.Empty;
        startNumber = string.Empty;
        prefix = string.Empty;
        startRadius = 0.0;
        endRadius = 0.0;

        if (barType == Constants.SecondEnum.BottomPrimary)
        {
            grade = this.plugindata.bottGradePri;
            size = this.plugindata.bottDiaPri;
            name = this.plugindata.bottPriName;
            rebarClass = this.plugindata.bottPriClass;
            startNumber = this.plugindata.bottPriStart;
            prefix = this.plugindata.bottPriPrefix;
            endRadius = this.plugindata.leftBottomHookRadiusPrimary;
            startRadius = this.plugindata.rightBottomHookRadiusPrimary;
        }
        else if (barType == Constants.SecondEnum.BottomSecondary)
        {
            grade = this.plugindata.bottGradeSec;
            size = this.plugindata.bottDiaSec;
            name = this.plugindata.bottSecName;
            rebarClass = this.plugindata.bottSecClass;
            startNumber = this.plugindata.bottSecStart;
            prefix = this.plugindata.bottSecPrefix;
            startRadius = this.plugindata.leftBottomHookRadiusSecondary;
            endRadius = this.plugindata.rightBottomHookRadiusSecondary;
        }
        else if (barType == Constants.SecondEnum.TopPrimary)
        {
            grade = this.plugindata.topGradePri;
            size = this.plugindata.topDiaPri;
            name = this.plugindata.topPriName;
            rebarClass = this.plugindata.topPriClass;
            startNumber = this.plugindata.topPriStart;
            prefix = this.plugindata.topPriPrefix;
            endRadius = this.plugindata.leftTopHookRadiusPrimary;
            startRadius = this.plugindata.rightTopHookRadiusPrimary;
        }
        else if (barType == Constants.SecondEnum.TopSecondary)
        {
            grade = this.plugindata.topGradeSec;
            size = this.plugindata.topDiaSec;
            name = this.plugindata.topSecName;
            rebarClass = this.plugindata.topSecClass;
            startNumber = this.plugindata.topSecStart;
            prefix = this.plugindata.topSecPrefix;
            startRadius = this.plugindata.leftTopHookRadiusSecondary;
            endRadius = this.plugindata.rightTopHookRadiusSecondary;
        }
    }

    /// <summary>
    /// A bottom bar starts with the sign negated. It is negated again for directionUp 6, 4 or 2
    /// when primaryBarDir is 1 or 3, and for directionUp 5, 3 or 1 when primaryBarDir is 2 or 4.
    /// For example, a top bar with primaryBarDir 1 and directionUp 4 gives -1, and a bottom bar
    /// with the same settings gives +1. The return value is always true.
    /// </summary>
    private bool AdjustDirectionSign(bool isTop, bool isPrimary, ref double sign)
    {
        if (!isTop)
            sign = sign * -1.0;

        if (this.plugindata.primaryBarDir == 1 || this.plugindata.primaryBarDir == 3)
        {
            if (this.plugindata.directionUp == 6 || this.plugindata.directionUp == 4 || this.plugindata.directionUp == 2)
                sign = sign * -1.0;
        }
        else if (this.plugindata.primaryBarDir == 2 || this.plugindata.primaryBarDir == 4)
        {
            if (this.plugindata.directionUp == 5 || this.plugindata.directionUp == 3 || this.plugindata.directionUp == 1)
                sign = sign * -1.0;
        }
        return true;
    }
}
