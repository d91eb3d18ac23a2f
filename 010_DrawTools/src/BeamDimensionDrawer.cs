/*
 * Treats a part as a circular arc and finds where dimension arcs around its centre meet its solid.
 * GetOriginAndCornerPoint finds the arc centre, the chord ends and the chord midpoint.
 * DrawDimensions then sets the angular range and calls CalculatePointsForDimensions for each
 * requested side, and that method in turn uses ComputeLabelGap and CalcLineSegmentIntersection.
 * Each step leaves its results in private fields for the next, so the centre, radius and angles
 * must exist before the sweep runs. The results end up in the public point lists and are handed to
 * several SetPlane instances, which are opened and closed in nested order.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Tekla.Structures.Model;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Solid;
using DrawTools;
using DrawTools.Core;
using pelnovel;
using Model = Tekla.Structures.Model.Model;

/// <summary>
/// Calls share state through the fields below, so an instance works on one part at a time.
/// </summary>
internal class BeamDimensionDrawer
{
    #region Fields
    /// <summary>
    /// Radius of the arcs. It is the centre-to-corner distance for a polybeam, or is read as a
    /// report property in LoadReportProperties. Only its absolute value sets distances.
    /// </summary>
    double _Height = 0.0;
    double _ProfileHeight = 0.0;
    double _ProfileWidth = 0.0;
    /// <summary>
    /// ComputeLabelGap divides the angular range by this report value; a polybeam uses 300 instead.
    /// </summary>
    int _SegmentCount;
    /// <summary>
    /// Gap between a sweep arc and the solid edge, set by ComputeLabelGap; it stays 2.0 until that
    /// runs.
    /// </summary>
    double _DimensionLineRadius = 0.0;
    /// <summary>
    /// Sweep step in degrees, turned into _SectorAngle in DrawDimensions.
    /// </summary>
    double _SectorAngleStep = 0.0;
    /// <summary>
    /// Arc centre. It is set, together with the chord midpoint (_ContourPoint1) and the chord's two
    /// ends (_CornerPoint, _ContourPoint2), by GetOriginAndCornerPoint. DrawDimensions later gives
    /// all four the same Z.
    /// </summary>
    Point _OriginPoint = null;
    Point _ContourPoint1 = null;
    Point _CornerPoint = null;
    Point _ContourPoint2 = null;
    /// <summary>
    /// Radian angles in which 90 degrees points from the centre toward the chord midpoint. The
    /// start and end values bound the sweep, and _SectorAngle is its step.
    /// </summary>
    double _StartAngleOffset = 0.0;
    double _StartAngle = 0.0;
    double _EndAngleOffset = 0.0;
    double _EndAngle = 0.0;
    double _SectorAngle = 0.0;
    /// <summary>
    /// Part solid read in DrawDimensions and intersected by CalculatePointsForDimensions; it is
    /// null until then.
    /// </summary>
    Tekla.Structures.Model.Solid _ModelObjectViewSolid = null;
    #endregion

    #region Fields (PUBLIC)
    public string Label = "";
    public Part Part = null;
    /// <summary>
    /// Output lists. InnerPoints and OuterPoints hold the first and last hits on the solid for each
    /// side. The DimensionPoints lists hold three points spread along each arc, and the MidPoints
    /// lists hold pairwise midpoints between the inner and outer results.
    /// </summary>
    public List<Point> OuterPoints = null;
    public List<Point> InnerPoints = null;
    public List<Point> InnerMidPoints = null;
    public List<Point> OuterDimensionPoints = null;
    public List<Point> InnerDimensionPoints = null;
    public List<Point> OuterMidPoints = null;
    #endregion

    #region Constructor
    public BeamDimensionDrawer()
    {
        Initialize();
    }
    #endregion

    #region Public Methods
    /// <summary>
    /// Resets every field to its default. DrawDimensions only appends to the side lists, so this
    /// must run before an instance is reused for another part.
    /// </summary>
    public void Initialize()
    {
        Label = string.Empty;
        _Height = 0.0;
        _SegmentCount = 0;
        _ProfileHeight = 0.0;
        _ProfileWidth = 0.0;
        Part = null;
        OuterPoints = new List<Point>();
        InnerPoints = new List<Point>();
        InnerMidPoints = new List<Point>();
        OuterDimensionPoints = new List<Point>();
        InnerDimensionPoints = new List<Point>();
        OuterMidPoints = new List<Point>();
        _DimensionLineRadius = 2.0;
        _OriginPoint = null;
        _ContourPoint1 = null;
        _CornerPoint = null;
        _ContourPoint2 = null;
        _SectorAngleStep = 0.5;
        _StartAngleOffset = 0.0;
        _StartAngle = 0.0;
        _EndAngleOffset = 0.0;
        _EndAngle = 0.0;
        _SectorAngle = 0.0;
        _ModelObjectViewSolid = null;
    }

    /// <summary>
    /// Fills _ProfileHeight, _ProfileWidth, _SegmentCount and _Height from four report properties
    /// of Part; it does nothing when Part is null.
    /// </summary>
    public void LoadReportProperties()
    {
        Part part = this.Part;
        if (part != null)
        {
            // _Height is negated first, and the fourth lookup then writes into the same field, so
            // the negated value survives only if that call leaves it unassigned.
            this._Height *= -1;
            part.GetReportProperty(EmbeddedStringTable.LookupString(35619), ref this._ProfileHeight);
            part.GetReportProperty(EmbeddedStringTable.LookupString(35549), ref this._ProfileWidth);
            part.GetReportProperty(EmbeddedStringTable.LookupString(35532), ref this._SegmentCount);
            part.GetReportProperty(EmbeddedStringTable.LookupString(35580), ref this._Height);
        }
    }

    /// <summary>
    /// Sets the gap to the bulge of one segment's arc past its chord, plus 0.26. With radius r and
    /// half a segment angle a, the bulge is r − r·cos(a). _StartAngle and _EndAngle must already be
    /// set. Example: r = 10000, a range of 0.6 rad and 300 segments give a = 0.001 and r(1 − cos a)
    /// ≈ 0.005, so the gap is about 0.265.
    /// </summary>
    public void ComputeLabelGap()
    {
        double newHeight = this._Height;

        if (newHeight < 0)
        {
            newHeight *= -1;
        }

        double segmentCount = _SegmentCount;
        if (this.Part is PolyBeam)
            segmentCount = 300;

        double angle = (this._EndAngle - this._StartAngle) / segmentCount;
        angle /= 2.0;
        double cos = System.Math.Cos(angle) * newHeight;
        newHeight = System.Math.Abs(newHeight) - System.Math.Abs(cos);

        double additionalDimensionRadius = 0.26;
        this._DimensionLineRadius = newHeight + additionalDimensionRadius;
    }

    /// <summary>
    /// Finds the arc centre, the chord ends and the chord midpoint in one of two ways, depending on
    /// whether the part is a polybeam or a plain beam. If neither branch sets _OriginPoint,
    /// DrawDimensions stops early.
    /// </summary>
    void GetOriginAndCornerPoint(Model model, Part part)
    {
        if (model == null || part == null) return;

        if (part is PolyBeam)
        {
            PolyBeam polyBeam = (PolyBeam)part;
            // Only the first, second and last contour points are used, so at least three are
            // required.
            if (polyBeam.Contour.ContourPoints.Count >= 3)
            {
                SetPlane setPlane = new SetPlane(model);
                setPlane.AddModelObjects(polyBeam);

                // Local frame at the first contour point, with X toward the second point and Y
                // toward the last. In this frame the second point lies on X, so half its X is the
                // middle of the first edge. The line from Y −5000 to 5000 at that X is therefore
                // the edge's perpendicular bisector.
                setPlane.Begin((Point)polyBeam.Contour.ContourPoints[0],
                                new Vector(new Point((Point)polyBeam.Contour.ContourPoints[1] - (Point)polyBeam.Contour.ContourPoints[0])),
                                new Vector(new Point((Point)polyBeam.Contour.ContourPoints[polyBeam.Contour.ContourPoints.Count - 1] - (Point)polyBeam.Contour.ContourPoints[0])));
                double origin = ((Point)polyBeam.Contour.ContourPoints[1]).X / 2;
                Point firstPoint = new Point(origin, -5000, 0);
                Point secondPoint = new Point(origin, 5000, 0);
                setPlane.AddPoints(firstPoint);
                setPlane.AddPoints(secondPoint);
                setPlane.End();
                SetPlane setPlane2 = new SetPlane(model);
                setPlane2.AddModelObjects(polyBeam);
                // Builds the same bisector for the last edge, in a frame at the last point with X
                // toward the second-to-last point and Y toward the first.
                setPlane2.Begin((Point)polyBeam.Contour.ContourPoints[polyBeam.Contour.ContourPoints.Count - 1],
                                    new Vector((Point)polyBeam.Contour.ContourPoints[polyBeam.Contour.ContourPoints.Count - 2] - (Point)polyBeam.Contour.ContourPoints[polyBeam.Contour.ContourPoints.Count - 1]),
                                    new Vector((Point)polyBeam.Contour.ContourPoints[0] - (Point)polyBeam.Contour.ContourPoints[polyBeam.Contour.ContourPoints.Count - 1]));
                origin = ((Point)polyBeam.Contour.ContourPoints[polyBeam.Contour.ContourPoints.Count - 2]).X / 2;
                Point origin2 = new Point(origin, -5000, 0);
                Point yAxis2 = new Point(origin, 5000, 0);
                setPlane2.AddPoints(origin2);
                setPlane2.AddPoints(yAxis2);
                setPlane2.End();
                LineSegment line = null;
                // The two bisectors are intersected after both End calls. LineToLine returns the
                // shortest segment between the lines, and its first point becomes the centre. A
                // null result leaves every point unset.
                line = Intersection.LineToLine(new Tekla.Structures.Geometry3d.Line(firstPoint, secondPoint), new Tekla.Structures.Geometry3d.Line(origin2, yAxis2));

                if (line != null)
                {
                    // The chord runs from the first to the last contour point, with _ContourPoint1
                    // at its middle. _Height becomes the radius; for example, a centre at (0,0,0)
                    // and a first point at (3000,4000,0) give 5000.
                    this._CornerPoint = new Point((Point)polyBeam.Contour.ContourPoints[0]);
                    this._ContourPoint2 = new Point((Point)polyBeam.Contour.ContourPoints[polyBeam.Contour.ContourPoints.Count - 1]);
                    this._ContourPoint1 = new Point(this._CornerPoint.X + (this._ContourPoint2.X - this._CornerPoint.X) / 2, this._CornerPoint.Y + (this._ContourPoint2.Y - this._CornerPoint.Y) / 2, this._CornerPoint.Z + (this._ContourPoint2.Z - this._CornerPoint.Z) / 2);
                    this._OriginPoint = new Point(line.Point1);
                    this._Height = Distance.PointToPoint(this._CornerPoint, this._OriginPoint);
                }
            }
        }
        else if (part is Beam)
        {
            Beam beam = (Beam)part;
            // CheckBeamOrientation returns true without inspecting the part while _Height is zero,
            // so it can only decide if a nonzero _Height was loaded beforehand.
            bool beamCoordinateSystemDetermination = CheckBeamOrientation(model);
            double tempHeight = 0.0;
            // Reads through the Part field rather than the part argument, so Part must be set
            // before DrawDimensions is called.
            this.Part.GetReportProperty(EmbeddedStringTable.LookupString(35580), ref tempHeight);
            SetPlane setPlane = new SetPlane(model);
            setPlane.AddModelObjects(beam);
            CoordinateSystem coordinateSystem = beam.GetCoordinateSystem();
            // The length of AxisX is used as the beam length. This relies on the beam coordinate
            // system's X axis spanning the full part.
            double length = coordinateSystem.AxisX.GetLength();
            Point origin = new Point(0, 0, 0);
            Point xAxis = new Point(0, 0, 0);
            setPlane.AddPoints(origin);
            setPlane.AddPoints(xAxis);

            // In the beam's frame the part runs along X from 0 to length, and _ContourPoint1 is
            // the chord midpoint.
            setPlane.Begin(coordinateSystem.Origin, coordinateSystem.AxisX, coordinateSystem.AxisY);

            origin = new Point(0, 0, 0);
            xAxis = new Point(length, 0, 0);
            this._ContourPoint1 = new Point(length / 2, 0, 0);
            setPlane.AddPoints(this._ContourPoint1);

            // A negative property value puts the corner at the start and _ContourPoint2 at the
            // end; any other value swaps them.
            if (tempHeight < 0)
            {
                this._CornerPoint = origin;
            }
            else
            {
                this._CornerPoint = xAxis;
            }
            setPlane.AddPoints(this._CornerPoint);

            if (tempHeight < 0)
            {
                this._ContourPoint2 = xAxis;
            }
            else
            {
                this._ContourPoint2 = origin;
            }
            setPlane.AddPoints(this._ContourPoint2);
            // With radius r and half chord c, the centre lies sqrt(r² − c²) from the chord
            // midpoint. For example, r = 5000 and length 6000 give c = 3000 and an offset of 4000.
            // The value is negated first, so the offset points to the side opposite the property's
            // original sign.
            tempHeight *= -1;

            double xAxisHalf = xAxis.X / 2;
            double newYAxis = System.Math.Sqrt(tempHeight * tempHeight - xAxisHalf * xAxisHalf);

            if (tempHeight < 0)
            {
                newYAxis *= -1;
            }

            // The orientation check decides whether the perpendicular through the chord midpoint
            // is local Z or local Y.
            if (beamCoordinateSystemDetermination)
            {
                this._OriginPoint = new Point(xAxisHalf, 0, newYAxis);
            }
            else
            {
                this._OriginPoint = new Point(xAxisHalf, newYAxis, 0);
            }
            setPlane.AddPoints(this._OriginPoint);
            setPlane.End();
        }
    }

    /// <summary>
    /// Returns the vertex of the solid nearest to point by scanning every vertex of every loop of
    /// every face. It returns null when solid or point is null or no vertex is met. On equal
    /// distances the first vertex found is kept.
    /// </summary>
    Point CalcLineSegmentIntersection(Point point, Tekla.Structures.Model.Solid solid)
    {
        Point closestPoint = null;

        if (solid == null)
        {
            return null;
        }

        if (point == null)
        {
            return null;
        }

        double minDistance = double.MaxValue;
        double distance;
        FaceEnumerator faceEnumerator = solid.GetFaceEnumerator();

        while (faceEnumerator.MoveNext())
        {
            Face currentFace = faceEnumerator.Current as Face;

            if (currentFace == null)
            {
                continue;
            }

            LoopEnumerator loopEnumerator = currentFace.GetLoopEnumerator();
            while (loopEnumerator.MoveNext())
            {
                Loop currentLoop = loopEnumerator.Current as Loop;

                if (currentLoop == null)
                {
                    continue;
                }

                VertexEnumerator vertexEnumerator = currentLoop.GetVertexEnumerator();
                while (vertexEnumerator.MoveNext())
                {
                    Point vertex = vertexEnumerator.Current as Point;
                    if (vertex != null)
                    {
                        distance = Distance.PointToPoint(vertex, point);
                        if (distance < minDistance)
                        {
                            minDistance = distance;
                            closestPoint = vertex;
                        }
                    }
                }
            }
        }

        return closestPoint;
    }

    /// <summary>
    /// Returns false when the solid's Z extent in the part's own frame equals _ProfileHeight, and
    /// true otherwise, whether the Y extent matches _ProfileWidth or neither matches. It returns
    /// true without checking when Part is null or _Height is zero.
    /// </summary>
    bool CheckBeamOrientation(Model model)
    {
        bool beamCoordinateSystemDetermination = true;

        if (this.Part != null && this._Height != 0.0)
        {
            // Reloads the report properties, which overwrites _Height and the profile fields.
            LoadReportProperties();
            SetPlane setPlane = new SetPlane(model);
            setPlane.AddModelObjects(this.Part);
            CoordinateSystem coordinateSystem = this.Part.GetCoordinateSystem();
            setPlane.Begin(coordinateSystem.Origin, coordinateSystem.AxisX, coordinateSystem.AxisY);
            Tekla.Structures.Model.Solid solid = this.Part.GetSolid();
            double extentZ = System.Math.Abs(solid.MaximumPoint.Z - solid.MinimumPoint.Z);
            double extentY = System.Math.Abs(solid.MaximumPoint.Y - solid.MinimumPoint.Y);

            if (pelnovel.Compare.EQ(extentZ, this._ProfileHeight))
            {
                beamCoordinateSystemDetermination = false;
            }

            else if (pelnovel.Compare.EQ(extentY, this._ProfileWidth))
            {
                beamCoordinateSystemDetermination = true;
            }

            // The part is removed from the plane before the plane is closed.
            setPlane.RemoveModelObjects(this.Part);
            setPlane.End();
        }

        return beamCoordinateSystemDetermination;
    }

    /// <summary>
    /// Sweeps one arc around the centre and records where it enters and leaves the solid, plus
    /// three points along the arc. Each recorded point is added to the caller's setPlane, which is
    /// the frame the sweep coordinates are in.
    /// </summary>
    void CalculatePointsForDimensions(CDG_DimensionLineSide dimensionLineSide, double upperCheckHalf, ref SetPlane setPlane)
    {
        Point beginIntersectingPoint = null;
        Point endIntersectingPoint = null;
        double distance;
        ArrayList intersectedPoints = new ArrayList();

        // Needs _StartAngle, _EndAngle, _SectorAngle and _OriginPoint from DrawDimensions.
        ComputeLabelGap();

        // The INNER arc lies half the member depth inside the radius and the OUTER arc half
        // outside it, each pulled back by the gap so its chords still cut the solid. Example: |h|
        // 5000, depth 400 and gap 0.27 give 4800.27 and 5199.73. Any other side uses the radius
        // itself.
        if (dimensionLineSide == CDG_DimensionLineSide.INNER)
        {
            distance = System.Math.Abs(this._Height) - upperCheckHalf / 2 + this._DimensionLineRadius;
        }
        else if (dimensionLineSide == CDG_DimensionLineSide.OUTER)
        {
            distance = System.Math.Abs(this._Height) + upperCheckHalf / 2 - this._DimensionLineRadius;
        }
        else
        {
            distance = System.Math.Abs(this._Height);
        }

        // Steps from _StartAngle to one step past _EndAngle, intersecting the solid with each
        // chord between consecutive arc points. Points use X = centre − d·cos and Y = centre +
        // d·sin, so 90 degrees lies straight along +Y from the centre.
        for (double angle = this._StartAngle; angle < this._EndAngle + this._SectorAngle; angle += this._SectorAngle)
        {
            double cos = distance * System.Math.Cos(angle);
            double sin = distance * System.Math.Sin(angle);
            Point firstPoint = new Point(this._OriginPoint.X - cos, this._OriginPoint.Y + sin, 0);

            cos = distance * System.Math.Cos((angle + this._SectorAngle));
            sin = distance * System.Math.Sin((angle + this._SectorAngle));
            Point secondPoint = new Point(this._OriginPoint.X - cos, this._OriginPoint.Y + sin, 0);
            LineSegment line = new LineSegment(firstPoint, secondPoint);

            intersectedPoints.Clear();
            intersectedPoints = this._ModelObjectViewSolid.Intersect(line);
            if (intersectedPoints.Count > 0)
            {
                // The first chord that hits sets both ends from its first intersection. Later hits
                // move only the end, to their last intersection, so the pair brackets the solid
                // along the arc.
                if (!(beginIntersectingPoint != null))
                {
                    beginIntersectingPoint = (Point)intersectedPoints[0];
                    endIntersectingPoint = (Point)intersectedPoints[0];
                }
                else
                {
                    endIntersectingPoint = (Point)intersectedPoints[intersectedPoints.Count - 1];
                }
            }
        }

        if (beginIntersectingPoint != null && endIntersectingPoint != null)
        {

            if (dimensionLineSide == CDG_DimensionLineSide.INNER || dimensionLineSide == CDG_DimensionLineSide.OUTER)
            {
                // Each end is replaced by the nearest solid vertex when one exists, which puts it
                // on a corner of the part.
                Point closestPoint = CalcLineSegmentIntersection(beginIntersectingPoint, _ModelObjectViewSolid);
                Point closestPoint2 = CalcLineSegmentIntersection(endIntersectingPoint, _ModelObjectViewSolid);

                if (closestPoint != null)
                {
                    beginIntersectingPoint = closestPoint;
                }

                if (closestPoint2 != null)
                {
                    endIntersectingPoint = closestPoint2;
                }

                setPlane.AddPoints(beginIntersectingPoint);
                setPlane.AddPoints(endIntersectingPoint);
            }

            if (dimensionLineSide == CDG_DimensionLineSide.INNER)
            {
                this.InnerPoints.Add(beginIntersectingPoint);
                this.InnerPoints.Add(endIntersectingPoint);
            }

            if (dimensionLineSide == CDG_DimensionLineSide.OUTER)
            {
                this.OuterPoints.Add(beginIntersectingPoint);
                this.OuterPoints.Add(endIntersectingPoint);
            }

            // The dimension points use the unshifted offset, without the gap.
            if (dimensionLineSide == CDG_DimensionLineSide.INNER)
            {
                distance = System.Math.Abs(this._Height) - upperCheckHalf / 2;
            }
            else if (dimensionLineSide == CDG_DimensionLineSide.OUTER)
            {
                distance = System.Math.Abs(this._Height) + upperCheckHalf / 2;
            }
            else
            {
                distance = System.Math.Abs(this._Height);
            }

            Point firstPoint = null;
            Point secondPoint = null;
            Point thirdPoint = null;
            // Places points at a quarter, a half and three quarters of the range. For example,
            // start 1.2 and end 1.9 give a step of 0.175 and angles 1.375, 1.55 and 1.725 rad.
            double fourthAngle = System.Math.Abs(this._EndAngle - this._StartAngle) / 4;
            double fourthAngle1 = this._StartAngle + fourthAngle;
            double cos = distance * System.Math.Cos(fourthAngle1);
            double sin = distance * System.Math.Sin(fourthAngle1);
            firstPoint = new Point(this._OriginPoint.X - cos, this._OriginPoint.Y + sin, 0);
            setPlane.AddPoints(firstPoint);
            fourthAngle1 = this._StartAngle + fourthAngle * 2;
            cos = distance * System.Math.Cos(fourthAngle1);
            sin = distance * System.Math.Sin(fourthAngle1);
            secondPoint = new Point(this._OriginPoint.X - cos, this._OriginPoint.Y + sin, 0);
            setPlane.AddPoints(secondPoint);
            fourthAngle1 = this._StartAngle + fourthAngle * 3;
            cos = distance * System.Math.Cos(fourthAngle1);
            sin = distance * System.Math.Sin(fourthAngle1);
            thirdPoint = new Point(this._OriginPoint.X - cos, this._OriginPoint.Y + sin, 0);
            setPlane.AddPoints(thirdPoint);

            if (dimensionLineSide == CDG_DimensionLineSide.INNER)
            {
                this.InnerDimensionPoints.Add(firstPoint);
                this.InnerDimensionPoints.Add(secondPoint);
                this.InnerDimensionPoints.Add(thirdPoint);
            }
            else if (dimensionLineSide == CDG_DimensionLineSide.OUTER)
            {
                this.OuterDimensionPoints.Add(firstPoint);
                this.OuterDimensionPoints.Add(secondPoint);
                this.OuterDimensionPoints.Add(thirdPoint);
            }
        }
    }

    /// <summary>
    /// Returns at once on a null model, view or part, and does nothing more if no centre was found.
    /// ArcDimensions asks for the inner side, WidthDimensions for the outer side, and
    /// ArcWidthDimensions for both sides plus midpoints.
    /// </summary>
    public void DrawDimensions(Model model, Tekla.Structures.Drawing.View view, Part part, int ArcDimensions, int WidthDimensions, int ArcWidthDimensions)
    {
        if (model == null || view == null || part == null)
            return;

        GetOriginAndCornerPoint(model, part);

        if (this._OriginPoint != null && this._ContourPoint1 != null)
        {
            Point originOfProjection = null;
            originOfProjection = view.DisplayCoordinateSystem.Origin;

            // Opens nested frames, each receiving the key points before Begin: the view frame
            // here, a frame at the centre toward the chord points, and then three more. All are
            // closed in reverse order at the end.
            SetPlane setPlane = new SetPlane(model);
            setPlane.AddPoints(_OriginPoint);
            setPlane.AddPoints(_ContourPoint1);
            setPlane.AddPoints(_ContourPoint2);
            setPlane.AddPoints(_CornerPoint);
            setPlane.AddPoints(originOfProjection);
            setPlane.Begin(view.ViewCoordinateSystem.Origin, view.ViewCoordinateSystem.AxisX, view.ViewCoordinateSystem.AxisY);

            SetPlane setPlane2 = new SetPlane(model);
            setPlane2.AddPoints(_OriginPoint);
            setPlane2.AddPoints(_ContourPoint1);
            setPlane2.AddPoints(_ContourPoint2);
            setPlane2.AddPoints(_CornerPoint);
            setPlane2.AddPoints(originOfProjection);
            setPlane2.Begin(_OriginPoint, new Vector(_ContourPoint1 - _OriginPoint), new Vector(_ContourPoint2 - _OriginPoint));

            Tekla.Structures.Model.Solid solidOfGeometrieObject = part.GetSolid();
            // When the solid's box lies wholly on one side of the projection origin in Z, the
            // origin moves just past the box's near face. For example, origin Z 0 and a box
            // spanning Z 100..400 give a distance of 100 and a new Z of 100.26. A box that
            // straddles the origin leaves it unchanged.
            double distance = System.Math.Min(System.Math.Abs(originOfProjection.Z - solidOfGeometrieObject.MinimumPoint.Z), System.Math.Abs(originOfProjection.Z - solidOfGeometrieObject.MaximumPoint.Z));
            double more = distance + 0.26;
            if (solidOfGeometrieObject.MinimumPoint.Z < originOfProjection.Z && solidOfGeometrieObject.MaximumPoint.Z < originOfProjection.Z)
            {
                originOfProjection.Z -= more;
            }
            else if (solidOfGeometrieObject.MinimumPoint.Z > originOfProjection.Z && solidOfGeometrieObject.MaximumPoint.Z > originOfProjection.Z)
            {
                originOfProjection.Z += more;
            }
            // All four key points take that Z, so the frames opened next lie at that depth.
            _OriginPoint.Z = originOfProjection.Z;
            _ContourPoint1.Z = originOfProjection.Z;
            _ContourPoint2.Z = originOfProjection.Z;
            _CornerPoint.Z = originOfProjection.Z;

            SetPlane setPlane3 = new SetPlane(model);
            setPlane3.AddPoints(_OriginPoint);
            setPlane3.AddPoints(_ContourPoint1);
            setPlane3.AddPoints(_ContourPoint2);
            setPlane3.AddPoints(_CornerPoint);
            setPlane3.AddPoints(originOfProjection);
            setPlane3.Begin(new Point(_OriginPoint.X, _OriginPoint.Y, originOfProjection.Z), new Vector(_ContourPoint1 - _OriginPoint), new Vector(_ContourPoint2 - _OriginPoint));

            Vector tempVector1 = new Vector(new Point(_ContourPoint2 - _CornerPoint));
            Vector tempVector2 = new Vector(new Point(_OriginPoint - _CornerPoint));
            // Frame at the corner point, with axes toward the chord's other end and toward the
            // centre.
            SetPlane setPlane4 = new SetPlane(model);
            setPlane4.AddPoints(_OriginPoint);
            setPlane4.AddPoints(_ContourPoint1);
            setPlane4.AddPoints(_ContourPoint2);
            setPlane4.AddPoints(_CornerPoint);
            setPlane4.Begin(_CornerPoint, tempVector1, tempVector2);

            // Frame at the centre, with X along the current X direction and Y toward the chord
            // midpoint. The sweep runs in this frame, which is why 90 degrees aims at the chord
            // midpoint.
            Vector xAxisFlanch = new Vector(new Point(new Point(_OriginPoint.X + 1000, _OriginPoint.Y, _OriginPoint.Z) - _OriginPoint));
            Vector yAxisFlanch = new Vector(new Point(_ContourPoint1 - _OriginPoint));
            SetPlane setPlane5 = new SetPlane(model);
            setPlane5.AddPoints(_OriginPoint);
            setPlane5.AddPoints(_ContourPoint1);
            setPlane5.AddPoints(_ContourPoint2);
            setPlane5.AddPoints(_CornerPoint);
            setPlane5.Begin(_OriginPoint, xAxisFlanch, yAxisFlanch);

            _ModelObjectViewSolid = part.GetSolid();

            // Both corners take the box's minimum Y and are pushed 10 further out in X and 10
            // lower in Y. They mark the left and right ends of the box's near side.
            Point minimumPoint = new Point(_ModelObjectViewSolid.MinimumPoint.X, _ModelObjectViewSolid.MinimumPoint.Y, 0);
            Point maximumPoint = new Point(_ModelObjectViewSolid.MaximumPoint.X, _ModelObjectViewSolid.MinimumPoint.Y, 0);
            minimumPoint.X -= 10;
            minimumPoint.Y -= 10;
            maximumPoint.X += 10;
            maximumPoint.Y -= 10;

            // Each offset is the angle between the Y axis and the ray from the centre to one
            // corner, so the range runs from 90° minus one offset to 90° plus the other. Example:
            // centre (0,0) and corner (−3000, 4000) give atan(0.75) ≈ 0.644 and a start of about
            // 0.927.
            _StartAngleOffset = System.Math.Atan(System.Math.Abs(_OriginPoint.X - minimumPoint.X) / System.Math.Abs(minimumPoint.Y - _OriginPoint.Y));
            _StartAngle = 90 * pelnovel.Constants.DEG_TO_RAD - _StartAngleOffset;
            _EndAngleOffset = System.Math.Atan(System.Math.Abs(_OriginPoint.X - maximumPoint.X) / System.Math.Abs(maximumPoint.Y - _OriginPoint.Y));
            _EndAngle = 90 * pelnovel.Constants.DEG_TO_RAD + _EndAngleOffset;
            _SectorAngle = _SectorAngleStep * pelnovel.Constants.DEG_TO_RAD;

            // A ray at the middle angle that reaches past the member by the larger profile value
            // plus 100, together with a point 100 higher in Z, defines a plane containing the
            // radius and the Z direction.
            double angle = _StartAngle + (_EndAngle - _StartAngle) / 2;
            double tempLength = System.Math.Max(_ProfileHeight, _ProfileWidth) + 100;
            double xAxis = (System.Math.Abs(_Height) + tempLength) * System.Math.Cos(angle);
            double yAxis = (System.Math.Abs(_Height) + tempLength) * System.Math.Sin(angle);
            Point firstPoint = new Point(_OriginPoint.X - xAxis, _OriginPoint.Y + yAxis, 0);
            Point secondPoint = new Point(_OriginPoint.X - xAxis, _OriginPoint.Y + yAxis, 100);
            SetPlane setPlane6 = new SetPlane(model);
            setPlane6.AddPoints(_OriginPoint);
            setPlane6.AddPoints(firstPoint);
            setPlane6.AddPoints(secondPoint);
            setPlane6.Begin(_OriginPoint, new Vector(firstPoint - _OriginPoint), new Vector(secondPoint - _OriginPoint));

            // Cutting the solid with that plane returns polygons, and only the first polygon is
            // scanned. The spread of its X values, which run along the radius in this frame, is
            // passed on as checkUpperHalf.
            ArrayList tempList = _ModelObjectViewSolid.Intersect(_OriginPoint, firstPoint, secondPoint);
            setPlane6.End();

            double leftIntersectionPointOfMember = double.MaxValue;
            double rightIntersectionPointOfMember = double.MinValue;
            double checkUpperHalf = 0.0;
            if (tempList.Count > 0)
            {
                ArrayList tempIntersectedPointsList = tempList[0] as ArrayList;
                foreach (Point point in tempIntersectedPointsList)
                {
                    if (point != null)
                    {
                        if (point.X < leftIntersectionPointOfMember)
                        {
                            leftIntersectionPointOfMember = point.X;
                        }

                        if (point.X > rightIntersectionPointOfMember)
                        {
                            rightIntersectionPointOfMember = point.X;
                        }
                    }
                }
            }

            checkUpperHalf = System.Math.Abs(rightIntersectionPointOfMember - leftIntersectionPointOfMember);

            // Inner side. A warning is logged when no points are found. The hits already went into
            // setPlane5 through the ref parameter, so these loops add them to the other four
            // frames.
            if (ArcDimensions > 0 || ArcWidthDimensions > 0)
            {
                CalculatePointsForDimensions(CDG_DimensionLineSide.INNER, checkUpperHalf, ref setPlane5);

                //In case of no points found, write logging.
                if (this.InnerPoints.Count == 0 || this.InnerDimensionPoints.Count == 0)
                    Logger.GetInstance().AddWarning(EmbeddedStringTable.LookupString(35575), LogItemInformationType.NOTHING);

                for (int i = 0; i < this.InnerPoints.Count; i++)
                {
                    setPlane4.AddPoints(this.InnerPoints[i]);
                    setPlane.AddPoints(this.InnerPoints[i]);
                    setPlane2.AddPoints(this.InnerPoints[i]);
                    setPlane3.AddPoints(this.InnerPoints[i]);
                }

                for (int i = 0; i < this.InnerDimensionPoints.Count; i++)
                {
                    setPlane4.AddPoints(this.InnerDimensionPoints[i]);
                    setPlane.AddPoints(this.InnerDimensionPoints[i]);
                    setPlane2.AddPoints(this.InnerDimensionPoints[i]);
                    setPlane3.AddPoints(this.InnerDimensionPoints[i]);
                }
            }

            // Outer side, handled the same way as the inner side.
            if (WidthDimensions > 0 || ArcWidthDimensions > 0)
            {
                CalculatePointsForDimensions(CDG_DimensionLineSide.OUTER, checkUpperHalf, ref setPlane5);

                //In case of no points found, write logging.
                if (this.OuterPoints.Count == 0 || this.OuterDimensionPoints.Count == 0)
                    Logger.GetInstance().AddWarning(EmbeddedStringTable.LookupString(35465), LogItemInformationType.NOTHING);

                for (int i = 0; i < this.OuterPoints.Count; i++)
                {
                    setPlane4.AddPoints(this.OuterPoints[i]);
                    setPlane.AddPoints(this.OuterPoints[i]);
                    setPlane2.AddPoints(this.OuterPoints[i]);
                    setPlane3.AddPoints(this.OuterPoints[i]);
                }

                for (int i = 0; i < this.OuterDimensionPoints.Count; i++)
                {
                    setPlane4.AddPoints(this.OuterDimensionPoints[i]);
                    setPlane.AddPoints(this.OuterDimensionPoints[i]);
                    setPlane2.AddPoints(this.OuterDimensionPoints[i]);
                    setPlane3.AddPoints(this.OuterDimensionPoints[i]);
                }
            }

            // Midpoints are built only when the inner and outer lists are non-empty and of equal
            // length, pairing entries by index. Otherwise a warning is logged and both midpoint
            // lists stay empty.
            if (ArcWidthDimensions > 0)
            {
                this.InnerMidPoints.Clear();
                this.OuterMidPoints.Clear();

                if (this.InnerPoints.Count > 0 && this.InnerPoints.Count == this.OuterPoints.Count && this.InnerDimensionPoints.Count > 0 && this.InnerDimensionPoints.Count == this.OuterDimensionPoints.Count)
                {
                    for (int i = 0; i < this.InnerPoints.Count; i++)
                    {
                        Point startingPoint = this.InnerPoints[i];
                        Point endPoint = this.OuterPoints[i];
                        // Each midpoint is the start point plus half the difference; for example,
                        // (0,0,0) and (400,0,0) give (200,0,0).
                        double xAxisHalf = (endPoint.X - startingPoint.X) / 2;
                        double yAxisHalf = (endPoint.Y - startingPoint.Y) / 2;
                        double zAxisHalf = (endPoint.Z - startingPoint.Z) / 2;
                        Point currPoint = new Point(startingPoint.X + xAxisHalf, startingPoint.Y + yAxisHalf, startingPoint.Z + zAxisHalf);
                        this.InnerMidPoints.Add(currPoint);
                    }

                    for (int i = 0; i < this.InnerDimensionPoints.Count; i++)
                    {
                        Point startingPoint = this.InnerDimensionPoints[i];
                        Point endPoint = this.OuterDimensionPoints[i];
                        double xAxisHalf = (endPoint.X - startingPoint.X) / 2;
                        double yAxisHalf = (endPoint.Y - startingPoint.Y) / 2;
                        double zAxisHalf = (endPoint.Z - startingPoint.Z) / 2;
                        Point currPoint = new Point(startingPoint.X + xAxisHalf, startingPoint.Y + yAxisHalf, startingPoint.Z + zAxisHalf);
                        this.OuterMidPoints.Add(currPoint);
                    }
                }
                else //In case of no points found, write logging.
                    Logger.GetInstance().AddWarning(EmbeddedStringTable.LookupString(35491), LogItemInformationType.NOTHING);


                // The midpoints go to all five frames, including setPlane5, since nothing else
                // added them there.
                for (int i = 0; i < this.InnerMidPoints.Count; i++)
                {
                    setPlane2.AddPoints(this.InnerMidPoints[i]);
                    setPlane.AddPoints(this.InnerMidPoints[i]);
                    setPlane3.AddPoints(this.InnerMidPoints[i]);
                    setPlane4.AddPoints(this.InnerMidPoints[i]);
                    setPlane5.AddPoints(this.InnerMidPoints[i]);
                }

                for (int i = 0; i < this.OuterMidPoints.Count; i++)
                {
                    setPlane2.AddPoints(this.OuterMidPoints[i]);
                    setPlane.AddPoints(this.OuterMidPoints[i]);
                    setPlane3.AddPoints(this.OuterMidPoints[i]);
                    setPlane4.AddPoints(this.OuterMidPoints[i]);
                    setPlane5.AddPoints(this.OuterMidPoints[i]);
                }
            }

            // Frames close in reverse order of opening; setPlane6 was already closed right after
            // its cut.
            setPlane5.End();
            setPlane4.End();
            setPlane3.End();
            setPlane2.End();
            setPlane.End();
        }
    }
    #endregion
}
