/*
 * Turns the geometry of a beam and the joint box around it into machining entries:
 * WriteCutProcessing measures a plinth cut from a section of the beam solid, and
 * WriteNotchProcessing measures a plinth intersection from the joint polygons that lie on the
 * beam's faces, using FindContainedPolygons to pick those polygons. Both writers choose a side
 * number from where the solid's extreme points sit against the joint box, and store it in the
 * shared cutSide field. Each writer switches a SetPlane into a coordinate system built from that
 * side, reads coordinates there, and calls End on the way out. Every written processing takes the
 * current processingIndex, then increments it and completedCount and adds an info log line.
 * ToPointList and AllPointsBeyond are small list helpers.
 */
using pelnovel;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Tekla.Structures.Geometry3d;
using CoordinateSystem = Tekla.Structures.Geometry3d.CoordinateSystem;
using Line = Tekla.Structures.Geometry3d.Line;
using Point = Tekla.Structures.Geometry3d.Point;
using Polygon = Tekla.Structures.Model.Polygon;
using Solid = Tekla.Structures.Model.Solid;
using Vector = Tekla.Structures.Geometry3d.Vector;
using Part = Tekla.Structures.Model.Part;
using RenraRio;
using Tekla.Structures.Solid;

partial class CutGeometryHelper
{
    /// <summary>
    /// Compares the beam solid with the joint box, calculates the cut and adds it as a processing
    /// </summary>
    /// <param name="beam">The analyzed beam.</param>
    /// <param name="minimum">The minimum point of the joint.</param>
    /// <param name="maximum">The maximum point of the joint.</param>
    /// <param name="secundaryBeam">The secundary beam (it may be null).</param>
    private void WriteCutProcessing(Part beam, Point minimum, Point maximum, Part secundaryBeam, bool withExtension)
    {
        // The solid's minimum and maximum points are copied into new Points, so the side tests
        // below compare against fixed copies of the beam's extents.
        Solid beamSolid = beam.GetSolid();
        Point solidMax = new Point(beamSolid.MaximumPoint);
        Point solidMin = new Point(beamSolid.MinimumPoint);
        double upperY;
        double lowerY;
        // OrderValues splits the joint box's Y and Z bounds into an upper and a lower value, and
        // the side tests below compare the solid extremes against these values.
        OrderValues(minimum.Y, maximum.Y, out upperY, out lowerY);
        double upperZ;
        double lowerZ;
        OrderValues(minimum.Z, maximum.Z, out upperZ, out lowerZ);
        Point direction;
        // The side is chosen in order: 1 (+Z) if both solid Z extremes are above lowerZ, 3 (-Z) if
        // both are below upperZ, then 2 (+Y) or 4 (-Y). For example, with lowerZ = 0 and a solid
        // spanning Z 10..200, the first test matches and the direction is (0,0,100).
        if (Compare.GT(solidMax.Z, lowerZ) && Compare.GT(solidMin.Z, lowerZ))
        {
            this.cutSide = 1;
            direction = new Point(0.0, 0.0, 100.0);
        }
        else if (Compare.LT(solidMax.Z, upperZ) && Compare.LT(solidMin.Z, upperZ))
        {
            this.cutSide = 3;
            direction = new Point(0.0, 0.0, -100.0);
        }
        else
        {
            // Side 2 needs both Y extremes above lowerY and exactly one Z extreme above lowerZ.
            // Every other case falls through to side 4.
            if (Compare.GT(solidMax.Y, lowerY) && Compare.GT(solidMin.Y, lowerY) && ((Compare.GT(solidMax.Z, lowerZ) && Compare.LE(solidMin.Z, lowerZ)) || (Compare.LE(solidMax.Z, lowerZ) && Compare.GT(solidMin.Z, lowerZ))))
            {
                this.cutSide = 2;
                direction = new Point(0.0, 100.0, 0.0);
            }
            else
            {
                this.cutSide = 4;
                direction = new Point(0.0, -100.0, 0.0);
            }
        }
        // The solid extremes and joint corners are registered with the plane before Begin. Begin
        // uses X as the first axis and the chosen side direction as the second, and End below
        // closes it on both paths.
        SetPlane plane = new SetPlane(this.Model);
        plane.AddPoints(new Point[] { solidMax, solidMin, minimum, maximum });
        plane.Begin(new CoordinateSystem(new Point(), new Vector(100.0, 0.0, 0.0), new Vector(direction)));
        double z;
        // z is the smaller Y extreme of the solid.
        if (Compare.LT(solidMin.Y, solidMax.Y))
        {
            z = solidMin.Y;
        }
        else
        {
            z = solidMax.Y;
        }
        // Adding 1 puts the section plane just inside the solid, and the Y-- loop further down
        // moves the section vertices back onto the face.
        z++;
        // The three points (0,z,0), (100,z,0) and (0,z,100) span the plane Y = z, so the first
        // returned polygon is the solid's cross-section at that Y.
        ArrayList polygones = beamSolid.Intersect(new Point(0.0, z, 0.0), new Point(100.0, z, 0.0), new Point(0.0, z, 100.0));// Get the vertexs of the intersecting plane
        // The code indexes cut[0] to cut[3] below, so the section must have at least four
        // vertices, otherwise nothing is written.
        if (polygones != null && polygones.Count > 0 && ((ArrayList)polygones[0]).Count > 3)
        {
            List<Point> cut = ToPointList((ArrayList)polygones[0]);
            // After sorting, the first two vertices form one edge of the cut and the next two form
            // the opposite edge.
            cut.Sort(new PointSorter(ExportConstants.sortType.Z_Down)); // Sort the vertexs of the intersecting plane
            for (int i = 0; i < cut.Count; i++)
            {
                cut[i].Y--; // Move one plane
            }
            // Of the first pair, the vertex with the smaller X becomes the reference point for the
            // position values below.
            Point minimumX;
            if (Compare.LT(cut[0].X, cut[1].X))
            {
                minimumX = cut[0];
            }
            else
            {
                minimumX = cut[1];
            }
            Point minimumY;
            // From the second pair, the vertex with the smaller X is taken, and the width is
            // measured from the reference point to it.
            if (Compare.LT(cut[2].X, cut[3].X))
            {
                minimumY = cut[2];
            }
            else
            {
                minimumY = cut[3];
            }
            OrderValues(minimum.Y, maximum.Y, out upperY, out lowerY);
            OrderValues(minimum.Z, maximum.Z, out upperZ, out lowerZ);
            double lm = minimumX.X; // X position of the cut
            // Z is measured from the joint box's lowerZ. For example, a reference Z of 40 with
            // lowerZ = 10 gives qm = 30.
            double qm = minimumX.Z - lowerZ; // Z position of the cut
            // Y is measured from upperY down to the reference point.
            double q = upperY - minimumX.Y; // Y position of the cut
            // The length is the distance between the two vertices of the first sorted pair.
            double length = Distance.PointToPoint(cut[0], cut[1]); // Length of the cut
            double xorientation = 0.0; // X orientation of the length cut
            double width = Distance.PointToPoint(minimumX, minimumY); // Width of the cut
            // This is the angle, in degrees, between -X and the width edge. An edge running
            // straight along -X gives 0, and one running straight along Z gives 90.
            double angle = DoubleExtensions.ToDegrees(new Vector(-100.0, 0.0, 0.0).GetAngleBetween(new Vector(minimumY - minimumX))); // Angle of the cut
            double bevel = 0.0; // Bevel of the cut
            double rotation = 0.0; // Rotation of the cut

            // The name joins looked-up text with the side number and the index, so two processings
            // with the same index and side get the same name.
            string name = ResourceBootstrap.LookupString(25731) + ResourceBootstrap.LookupString(26827) + this.cutSide.ToString() + ResourceBootstrap.LookupString(27029) + this.processingIndex.ToString();
            this.processingWriter.AddProcessing(new Processing(name, ExportConstants.SC1ProcessingsTypes.plinthCut, this.cutSide, this.processingIndex,
                new ProcessingParameter[]
                {
                    new ProcessingParameter(ExportConstants.SC1ParametersTypes.LengthMeasure, lm),
                    new ProcessingParameter(ExportConstants.SC1ParametersTypes.CrossMeasure1, qm),
                    new ProcessingParameter(ExportConstants.SC1ParametersTypes.CrossMeasure2, q),
                    new ProcessingParameter(ExportConstants.SC1ParametersTypes.Length, length),
                    new ProcessingParameter(ExportConstants.SC1ParametersTypes.LengthOrientation, xorientation),
                    new ProcessingParameter(ExportConstants.SC1ParametersTypes.Width, width),
                    new ProcessingParameter(ExportConstants.SC1ParametersTypes.WidthOrientation, xorientation),
                    new ProcessingParameter(ExportConstants.SC1ParametersTypes.Angle, angle),
                    new ProcessingParameter(ExportConstants.SC1ParametersTypes.Bevel, bevel),
                    new ProcessingParameter(ExportConstants.SC1ParametersTypes.Rotation, rotation)
                }
            ));
            // The index is incremented only after a processing is written, so indices stay
            // consecutive across both writers.
            this.processingIndex++;
            AddLogEntry(new ReportLine(beam.Identifier.ID.ToString(), this.mainForm.Localization.GetText(ResourceBootstrap.LookupString(27036)), ExportConstants.eventType.INFO), false);
            this.completedCount++;
        }
        plane.End();
    }

    /// <summary>
    /// Compares the joint polygons with the beam faces, calculates the notch and adds it as a processing
    /// </summary>
    /// <param name="beam">The analyzed beam.</param>
    /// <param name="points">The polygons of the joint.</param>
    /// <param name="minimum">The minimum point of the joint.</param>
    /// <param name="maximum">The maximum point of the joint.</param>
    /// <param name="extensionBeam">The extension beam.</param>
    /// <param name="plane">The SetPlane class (to compare the analyzed beam and the extension beam)</param>
    private void WriteNotchProcessing(Part beam, List<Polygon> points, Point minimum, Point maximum, Point minimum2, Point maximum2, Part extensionBeam, SetPlane plane)
    {
        // At least two joint polygons lying on beam faces are needed to find a shared edge, so
        // fewer ends the method with no processing and with the caller's plane left untouched.
        List<Polygon> matchingPolygones = FindContainedPolygons(beam, points); // Get the matching polygons of the joint
        if (matchingPolygones == null || matchingPolygones.Count <= 1)
        {
            return;
        }
        // Each pair of neighbouring polygons in list order is checked for a shared edge. Only a
        // pair sharing exactly two points yields a segment.
        List<LineSegment> jointIntersectedLineSegments = new List<LineSegment>();
        for (int i = 0; i < matchingPolygones.Count - 1; i++)
        {
            List<Point> jointIntersectedLine = new List<Point>();
            foreach (Point item in matchingPolygones[i].Points)
            {
                // Contains matches the points of the next polygon, and the new Points added here
                // are copies of the shared ones.
                if (!matchingPolygones[i + 1].Points.Contains(item))
                {
                    continue;
                }
                jointIntersectedLine.Add(new Point(item));
            }
            if (jointIntersectedLine.Count == 2)
            {
                jointIntersectedLineSegments.Add(new LineSegment(jointIntersectedLine[0], jointIntersectedLine[1]));
            }
        }
        // With only one shared edge found, a second edge is searched among the polygons' points
        // using IsOffEndpointY when the first edge has equal Y at both ends, and IsOffEndpointZ
        // when it does not. The first polygon giving exactly two such points supplies it.
        if (jointIntersectedLineSegments.Count == 1)
        {
            for (int j = 0; j < matchingPolygones.Count; j++)
            {
                List<Point> line = new List<Point>();
                foreach (Point item2 in matchingPolygones[j].Points)
                {
                    if ((Compare.EQ(jointIntersectedLineSegments[0].Point1.Y, jointIntersectedLineSegments[0].Point2.Y) && IsOffEndpointY(jointIntersectedLineSegments, item2))
                        || (!Compare.EQ(jointIntersectedLineSegments[0].Point1.Y, jointIntersectedLineSegments[0].Point2.Y) && IsOffEndpointZ(jointIntersectedLineSegments, item2)))
                    {
                        line.Add(new Point(item2));
                    }
                }
                if (line.Count == 2)
                {
                    jointIntersectedLineSegments.Add(new LineSegment(line[0], line[1]));
                    break;
                }
            }
        }
        // The rest of the method needs exactly two segments, one for the joint line and one for
        // the extension beam line.
        if (jointIntersectedLineSegments.Count != 2)
        {
            return;
        }
        Point maximumPoint = new Point(beam.GetSolid().MaximumPoint);
        LineSegment jointLine;
        LineSegment extensionBeamLine;
        Vector direction;
        int beamEnd;
        // If the beam's maximum X reaches the joint's minimum X, this is end 1 with direction -X,
        // and the joint line is the segment whose Point1 has the larger X. Otherwise it is end 2
        // with direction +X, and the segment with the smaller X is chosen.
        if (Compare.GE(maximumPoint.X, minimum.X))
        {
            beamEnd = 1;
            direction = new Vector(-100.0, 0.0, 0.0);
            if (Compare.GT(jointIntersectedLineSegments[0].Point1.X, jointIntersectedLineSegments[1].Point1.X))
            {
                jointLine = jointIntersectedLineSegments[0];
                extensionBeamLine = jointIntersectedLineSegments[1];
            }
            else
            {
                jointLine = jointIntersectedLineSegments[1];
                extensionBeamLine = jointIntersectedLineSegments[0];
            }
        }
        else
        {
            beamEnd = 2;
            direction = new Vector(100.0, 0.0, 0.0);
            if (Compare.LT(jointIntersectedLineSegments[0].Point1.X, jointIntersectedLineSegments[1].Point1.X))
            {
                jointLine = jointIntersectedLineSegments[0];
                extensionBeamLine = jointIntersectedLineSegments[1];
            }
            else
            {
                jointLine = jointIntersectedLineSegments[1];
                extensionBeamLine = jointIntersectedLineSegments[0];
            }
        }
        // The point found here only decides whether to go on. A polygon qualifies if it holds the
        // extension line's first point but not the joint line's, and a later qualifying polygon
        // overwrites an earlier one.
        Point intersectedPoint = null;
        foreach (Polygon polygon in matchingPolygones)
        {
            if (polygon.Points.Contains(extensionBeamLine.Point1) && !polygon.Points.Contains(jointLine.Point1))
            {
                foreach (Point polygonPoint in polygon.Points)
                {
                    if (polygonPoint != extensionBeamLine.Point1 && polygonPoint != extensionBeamLine.Point2)
                    {
                        intersectedPoint = new Point(polygonPoint);
                        break;
                    }
                }
            }
        }
        if (intersectedPoint == null)
        {
            return;
        }
        Solid solid = beam.GetSolid();
        maximumPoint = new Point(solid.MaximumPoint);
        Point minimumPoint = new Point(solid.MinimumPoint);
        double upperY;
        double lowerY;
        // The side is chosen the same way as in WriteCutProcessing, but against the second box
        // (minimum2, maximum2).
        OrderValues(minimum2.Y, maximum2.Y, out upperY, out lowerY);
        double upperZ;
        double lowerZ;
        OrderValues(minimum2.Z, maximum2.Z, out upperZ, out lowerZ);
        Point planeDirection;
        if (Compare.GT(maximumPoint.Z, lowerZ) && Compare.GT(minimumPoint.Z, lowerZ))
        {
            this.cutSide = 1;
            planeDirection = new Point(0.0, 0.0, 100.0);
        }
        else if (Compare.LT(maximumPoint.Z, upperZ) && Compare.LT(minimumPoint.Z, upperZ))
        {
            this.cutSide = 3;
            planeDirection = new Point(0.0, 0.0, -100.0);
        }
        else
        {
            if (Compare.GT(maximumPoint.Y, lowerY) && Compare.GT(minimumPoint.Y, lowerY) && ((Compare.GT(maximumPoint.Z, lowerZ) && Compare.LE(minimumPoint.Z, lowerZ)) || (Compare.LE(maximumPoint.Z, lowerZ) && Compare.GT(minimumPoint.Z, lowerZ))))
            {
                this.cutSide = 2;
                planeDirection = new Point(0.0, 100.0, 0.0);
            }
            else
            {
                this.cutSide = 4;
                planeDirection = new Point(0.0, -100.0, 0.0);
            }
        }
        // The caller's SetPlane receives the two segments and the joint corners before Begin. The
        // End at the bottom closes this Begin whether or not a processing is written.
        plane.AddPoints(new Point[] { jointLine.Point1, jointLine.Point2, extensionBeamLine.Point1, extensionBeamLine.Point2, minimum, maximum });
        plane.Begin(new CoordinateSystem(new Point(), new Vector(100.0, 0.0, 0.0), new Vector(planeDirection)));
        OrderValues(minimum2.Y, maximum2.Y, out upperY, out lowerY);
        // Both segments are turned so that Point1 has the higher or equal Z, and the later values
        // that start from Point1 depend on that.
        if (Compare.LT(jointLine.Point1.Z, jointLine.Point2.Z))
        {
            jointLine = new LineSegment(jointLine.Point2, jointLine.Point1);
        }
        if (Compare.LT(extensionBeamLine.Point1.Z, extensionBeamLine.Point2.Z))
        {
            extensionBeamLine = new LineSegment(extensionBeamLine.Point2, extensionBeamLine.Point1);
        }
        GeometricPlane finalPlane;
        LineSegment finalLine;
        // finalLine keeps the X span and the Y and Z values of the extension line. At end 2 it
        // starts at X 0, and at end 1 it ends at maximum2.X. For example, an X span of 30..80
        // gives 0..50 at end 2, and 950..1000 at end 1 when maximum2.X is 1000.
        if (beamEnd == 2)
        {
            if (Compare.LT(extensionBeamLine.Point2.X, extensionBeamLine.Point1.X))
            {
                finalLine = new LineSegment(new Point(Math.Abs(extensionBeamLine.Point2.X - extensionBeamLine.Point1.X), extensionBeamLine.Point1.Y, extensionBeamLine.Point1.Z), new Point(0.0, extensionBeamLine.Point2.Y, extensionBeamLine.Point2.Z));
            }
            else
            {
                finalLine = new LineSegment(new Point(0.0, extensionBeamLine.Point1.Y, extensionBeamLine.Point1.Z), new Point(Math.Abs(extensionBeamLine.Point2.X - extensionBeamLine.Point1.X), extensionBeamLine.Point2.Y, extensionBeamLine.Point2.Z));
            }
        }
        else if (Compare.GT(extensionBeamLine.Point2.X, extensionBeamLine.Point1.X))
        {
            finalLine = new LineSegment(new Point(maximum2.X - Math.Abs(extensionBeamLine.Point2.X - extensionBeamLine.Point1.X), extensionBeamLine.Point1.Y, extensionBeamLine.Point1.Z), new Point(maximum2.X, extensionBeamLine.Point2.Y, extensionBeamLine.Point2.Z));
        }
        else
        {
            finalLine = new LineSegment(new Point(maximum2.X, extensionBeamLine.Point1.Y, extensionBeamLine.Point1.Z), new Point(maximum2.X - Math.Abs(extensionBeamLine.Point2.X - extensionBeamLine.Point1.X), extensionBeamLine.Point2.Y, extensionBeamLine.Point2.Z));
        }
        // The plane passes through finalLine.Point1 and contains both the line's direction and the
        // Y axis.
        finalPlane = new GeometricPlane(finalLine.Point1, new Vector(finalLine.Point2 - finalLine.Point1), new Vector(0.0, 100.0, 0.0));
        Vector iv = new Vector(extensionBeamLine.Point2 - extensionBeamLine.Point1);
        // Swapping X and Z and negating the new Z turns a direction with no Y part by 90 degrees
        // in the XZ plane. For example, (50,0,-20) becomes (-20,0,-50).
        iv = new Vector(iv.Z, iv.Y, -iv.X);
        // The notch length runs from the extension line's first point to where this turned line
        // meets finalPlane.
        Point crossingPoint = Intersection.LineToPlane(new Line(extensionBeamLine.Point1, extensionBeamLine.Point1 + iv), finalPlane);
        // No intersection is found when the line runs parallel to finalPlane. No processing is written
        // then, but End below still runs.
        if (crossingPoint != null)
        {
            double lm = finalLine.Point1.X; // X position of the cut
            double qm = 0.0; // Z position of the cut
            // By default the Y position is measured from upperY.
            double q = Math.Abs(upperY - extensionBeamLine.Point1.Y); // Y position of the cut
            double length = Distance.PointToPoint(extensionBeamLine.Point1, crossingPoint); // Length of the cut
            double xorientation = 0.0; // X orientation of the length cut
            // When the extension line starts before finalLine in X, the side is swapped for its
            // opposite (1 with 3, 2 with 4) and the Y position is measured from lowerY instead.
            if (Compare.LT(extensionBeamLine.Point1.X, finalLine.Point1.X))
            {
                switch (this.cutSide)
                {
                    case 1:
                        this.cutSide = 3;
                        break;
                    case 2:
                        this.cutSide = 4;
                        break;
                    case 3:
                        this.cutSide = 1;
                        break;
                    case 4:
                        this.cutSide = 2;
                        break;
                }
                q = Math.Abs(lowerY - extensionBeamLine.Point1.Y);
            }
            // v keeps only the X change of the extension line, so angle2 comes out as 0 or 180.
            // For example, direction -X with a positive X change gives 180.
            Vector v = new Vector(extensionBeamLine.Point2.X - extensionBeamLine.Point1.X, 0.0, 0.0);
            Vector iv2 = new Vector(0.0, extensionBeamLine.Point2.Y - extensionBeamLine.Point1.Y, -100.0);
            Vector iv3 = new Vector(100.0, extensionBeamLine.Point2.Y - extensionBeamLine.Point1.Y, 0.0);
            double angle2 = DoubleExtensions.ToDegrees(direction.GetAngleBetween(v)); // Angle of the cut
            // The bevel is the angle between -Z and (0, dy, -100). A dy of 0 gives 0 degrees, and
            // a dy of 100 gives 45.
            double bevel2 = DoubleExtensions.ToDegrees(new Vector(0.0, 0.0, -100.0).GetAngleBetween(iv2)); // Bevel of the cut
            // The rotation is the angle between the end direction and (100, dy, 0). With dy = 0 it
            // is 0 at end 2 and 180 at end 1.
            double rotation2 = DoubleExtensions.ToDegrees(direction.GetAngleBetween(iv3)); // Rotation of the cut
            string name = ResourceBootstrap.LookupString(27058) + this.processingIndex.ToString();
            // Unlike the cut, this processing has no Width or WidthOrientation parameter, so it
            // carries eight parameters instead of ten.
            this.processingWriter.AddProcessing(new Processing(name, ExportConstants.SC1ProcessingsTypes.plinthIntersection, this.cutSide, this.processingIndex,
                new ProcessingParameter[]
                {
                    new ProcessingParameter(ExportConstants.SC1ParametersTypes.LengthMeasure, lm),
                    new ProcessingParameter(ExportConstants.SC1ParametersTypes.CrossMeasure1, qm),
                    new ProcessingParameter(ExportConstants.SC1ParametersTypes.CrossMeasure2, q),
                    new ProcessingParameter(ExportConstants.SC1ParametersTypes.Length, length),
                    new ProcessingParameter(ExportConstants.SC1ParametersTypes.LengthOrientation, xorientation),
                    new ProcessingParameter(ExportConstants.SC1ParametersTypes.Angle, angle2),
                    new ProcessingParameter(ExportConstants.SC1ParametersTypes.Bevel, bevel2),
                    new ProcessingParameter(ExportConstants.SC1ParametersTypes.Rotation, rotation2)
                }
            ));
            this.processingIndex++;
            AddLogEntry(new ReportLine(beam.Identifier.ID.ToString(), this.mainForm.Localization.GetText(ResourceBootstrap.LookupString(27065)), ExportConstants.eventType.INFO), false);
            this.completedCount++;
        }
        plane.End();
    }

    /// <summary>
    /// Method to get the polygons of the joint that lie inside some face of the solid
    /// </summary>
    /// <param name="beam">The analyzed beam.</param>
    /// <param name="points">The polygons of the joint.</param>
    private List<Polygon> FindContainedPolygons(Part beam, List<Polygon> points)
    {
        // The result is never null, and it is empty when no joint polygon lies on any face. A
        // polygon lying on several faces is added once for each of them.
        List<Polygon> result = new List<Polygon>();
        FaceEnumerator faceEnumerator = beam.GetSolid().GetFaceEnumerator();
        List<Polygon> faceEnumeration = GetPolygonsFromFaces(faceEnumerator);
        SetPlane plane = new SetPlane(this.Model);
        // Every joint polygon is registered with the plane once, before the face loop, so each
        // Begin below applies to all of them.
        foreach (Polygon polygon in points)
        {
            plane.AddPolygons(new Polygon[] { polygon });
        }
        foreach (Polygon facePolygon in faceEnumeration)
        {
            // Each face gives a local system with its origin at the second vertex and axes towards
            // the first and third vertices. Faces must therefore have at least three points.
            Point faceOrigin = facePolygon.Points[1] as Point;
            Point firstAxisPoint = facePolygon.Points[0] as Point;
            Point secondAxisPoint = facePolygon.Points[2] as Point;
            plane.AddArrayList(facePolygon.Points);
            // After Begin, a joint point lying in the face's plane has local Z near zero, which
            // the test below relies on.
            plane.Begin(new CoordinateSystem(faceOrigin, new Vector(firstAxisPoint - faceOrigin), new Vector(secondAxisPoint - faceOrigin)));
            foreach (Polygon polygon in points)
            {
                Polygon faceOutline = new Polygon();
                bool allInside = true;
                foreach (Point p in facePolygon.Points)
                {
                    // The face outline is rebuilt for each joint polygon, using only the X and Y
                    // of each face point for the 2D inside test.
                    faceOutline.Points.Add(new Point(p.X, p.Y));
                }
                foreach (Point jointPoint in polygon.Points)
                {
                    Point p = new Point(jointPoint.X, jointPoint.Y);
                    // A single point outside the outline, or off the face plane (non-zero Z),
                    // rejects the whole polygon.
                    if (!Geo.IsPointInsidePolygon2D(faceOutline, p, true) || Compare.NZ(jointPoint.Z))
                    {
                        allInside = false;
                        break;
                    }
                }
                if (allInside)
                {
                    result.Add(polygon);
                }
            }
            plane.End();
        }
        return result;
    }

    /// <summary>
    /// Converts a ArrayList to a generic List of points
    /// </summary>
    /// <param name="onlyPoints">The ArrayList</param>
    private List<Point> ToPointList(ArrayList onlyPoints)
    {
        // Each item is cast to Point, so an item of another type throws InvalidCastException.
        List<Point> result = new List<Point>();
        foreach (object item in onlyPoints)
        {
            var point = (Point)item;
            result.Add(point);
        }
        return result;
    }

    /// <summary>
    /// Checks if all points of the polygons lie beyond the given X position
    /// </summary>
    /// <param name="polygons">The polygons</param>
    /// <param name="limitX">The X position</param>
    private bool AllPointsBeyond(List<Polygon> polygons, double limitX)
    {
        // The result is true only if every point's X is beyond limitX by Compare.LE's test, and an
        // empty list, or polygons with no points, also give true.
        bool result = true;
        foreach (Polygon polygon in polygons)
        {
            foreach (Point point in polygon.Points)
            {
                if (Compare.LE(point.X, limitX))
                {
                    result = false;
                    // The break leaves only the current polygon's loop. Later polygons are still
                    // visited, but the result stays false.
                    break;
                }
            }
        }
        return result;
    }
}
