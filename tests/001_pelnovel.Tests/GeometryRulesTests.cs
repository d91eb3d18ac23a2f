using System;
using System.Collections.Generic;
using System.IO;
using pelnovel;
using Tekla.Structures.Geometry3d;
using Xunit;
using TSM = Tekla.Structures.Model;

public class GeometryRulesTests
{
    private static TSM.Polygon Square(double x, double y, double size)
    {
        return Geo.ConvertPolygonFromListPoint(new List<Point> { new Point(x, y), new Point(x + size, y), new Point(x + size, y + size), new Point(x, y + size) });
    }

    [Fact]
    public void SetPlaneCarriesPointsIntoTheNewPlaneAndBackAgain()
    {
        // The work plane is kept only while a model is open.
        InModel(CarryPoints);
    }

    private static void InModel(Action test)
    {
        string folder = Path.Combine(Path.GetTempPath(), "pelnovel-geometry");
        Directory.CreateDirectory(folder);
        File.WriteAllText(Path.Combine(folder, "model.xml"), "<model name=\"geometry\"><profile name=\"HEA200\" height=\"190\" width=\"200\"/></model>");
        Environment.SetEnvironmentVariable("MODEL_FOLDER", folder);
        try
        {
            test();
        }
        finally
        {
            Environment.SetEnvironmentVariable("MODEL_FOLDER", null);
        }
    }

    [Fact]
    public void LinesAndPlanesMeetTheFacesOfAPartSolid()
    {
        InModel(() =>
        {
            TSM.Model model = new TSM.Model();
            TSM.Beam beam = new TSM.Beam(new Point(0, 0, 0), new Point(6000, 0, 0));
            beam.Profile.ProfileString = "HEA200";
            Assert.True(beam.Insert());
            // The line is given by two points close together; it is followed through the whole solid.
            List<Point> hits = new Intersect.LineSolidIntersect(model).LineIntersect(beam, new Point(3000, 0, -1), new Point(3000, 0, 1));
            Assert.Equal(2, hits.Count);
            Assert.Equal(190.0, hits[1].Z - hits[0].Z, 3);
            Assert.Empty(new Intersect.LineSolidIntersect(model).LineIntersect(beam, new Point(7000, 0, -1), new Point(7000, 0, 1)));

            System.Collections.ArrayList sections = new Intersect.PlaneSolidIntersect(model).PlaneIntersect(beam, new Point(3000, 0, 0), new Point(3000, 1, 0), new Point(3000, 0, 1));
            Assert.Single(sections);
            Assert.Equal(4, ((System.Collections.ArrayList)sections[0]).Count);
            Assert.Equal(6, Intersect.GetPartFacesPointsWithCuts(beam).Count);
        });
    }

    private static void CarryPoints()
    {
        TSM.Model model = new TSM.Model();
        Point point = new Point(1000, 500, 20), shared = point;
        SetPlane plane = new SetPlane(model);
        plane.AddPoints(point, shared);
        plane.Begin(new Point(1000, 0, 0), new Vector(0, 1, 0), new Vector(-1, 0, 0));
        Assert.True(Geo.CompareTwoPoints3D(point, new Point(500, 0, 20)));
        // A second Begin is given in the plane set by the first one.
        plane.Begin(new Point(0, 0, 20), new Vector(1, 0, 0), new Vector(0, 1, 0));
        Assert.True(Geo.CompareTwoPoints3D(point, new Point(500, 0, 0)));
        // Each End undoes one Begin.
        plane.End();
        Assert.True(Geo.CompareTwoPoints3D(point, new Point(500, 0, 20)));
        plane.End();
        Assert.True(Geo.CompareTwoPoints3D(point, new Point(1000, 500, 20)));
        Assert.True(Geo.CompareTwoPoints3D(model.GetWorkPlaneHandler().GetCurrentTransformationPlane().TransformationMatrixToGlobal.Transform(new Point(1, 2, 3)), new Point(1, 2, 3)));
    }

    [Fact]
    public void PolygonOperationsGiveOutlinesWithHolesAndCompareByCommonArea()
    {
        PolygonOperation operation = new PolygonOperation();
        List<PolygonOperation.PolygonWithHoles> union = operation.PolygonOperations(Square(0, 0, 100), Square(50, 50, 100), PolygonOperation.PolygonOperationsEnum.UNION);
        Assert.Single(union);
        Assert.Equal(17500.0, PolygonOperation.SummaryPolygonArea2D(union[0].contourPolygon), 3);

        List<PolygonOperation.PolygonWithHoles> difference = operation.PolygonOperations(Square(0, 0, 100), Square(25, 25, 50), PolygonOperation.PolygonOperationsEnum.DIFFERENCE);
        Assert.Single(difference);
        Assert.Single(difference[0].innerPolygons);
        Assert.Equal(2500.0, PolygonOperation.SummaryPolygonArea2D(difference[0].innerPolygons[0]), 3);

        Assert.Equal(PolygonOperation.ComparePolygonTypeEnum.POL2_IN_POL1, operation.CsCmpTwoPolygons(Square(0, 0, 100), Square(25, 25, 50)));
        Assert.Equal(PolygonOperation.ComparePolygonTypeEnum.POL1_COLLIDE_POL2, operation.CsCmpTwoPolygons(Square(0, 0, 100), Square(50, 50, 100)));
        // Squares that only share an edge do not collide.
        Assert.Equal(PolygonOperation.ComparePolygonTypeEnum.POL1_OUTSIDE_POL2, operation.CsCmpTwoPolygons(Square(0, 0, 100), Square(100, 0, 100)));
    }

    [Fact]
    public void PolygonOffsetMovesEdgesOutwardsForACounterClockwiseOutline()
    {
        TSM.Polygon square = Square(0, 0, 100);
        PolygonOperation.PolygonOffset(square, new List<double> { 10 }, false, false);
        Assert.True(Geo.CompareTwoPoints2D((Point)square.Points[0], new Point(-10, -10)));
        Assert.True(Geo.CompareTwoPoints2D((Point)square.Points[2], new Point(110, 110)));
    }

    [Fact]
    public void PointInPolygonAndCuttingALineByAnOutline()
    {
        List<Point> outline = Geo.ConvertListPointsFromPolygon(Square(0, 0, 100));
        Assert.True(Geo.IsPointInsidePolygon2D(outline, new Point(50, 50)));
        Assert.False(Geo.IsPointInsidePolygon2D(outline, new Point(100, 50)));
        Assert.True(Geo.IsPointInsidePolygon2D(outline, new Point(100, 50), true));
        Assert.False(Geo.IsPointInsidePolygon2D(outline, new Point(150, 50), true));

        LineSegment line = new LineSegment(new Point(-50, 50, 0), new Point(150, 50, 200));
        List<LineSegment> inside = Geo.CutLineByPolygon2D(line, outline, true);
        Assert.Single(inside);
        Assert.True(Geo.CompareTwoPoints3D(inside[0].Point1, new Point(0, 50, 50)));
        Assert.True(Geo.CompareTwoPoints3D(inside[0].Point2, new Point(100, 50, 150)));
        Assert.Equal(2, Geo.CutLineByPolygon2D(line, outline, false).Count);
    }

    [Fact]
    public void SegmentCrossingsAndPlaneSectionsOfFaces()
    {
        List<Point> points = null;
        Assert.True(Intersect.IntersectLineSegmentToLineSegment2D(new LineSegment(new Point(0, 0), new Point(100, 100)), new LineSegment(new Point(0, 100), new Point(100, 0)), ref points));
        Assert.True(Geo.CompareTwoPoints2D(points[0], new Point(50, 50)));
        // Collinear overlapping segments give both ends of the overlap.
        Intersect.IntersectLineSegmentToLineSegment2D(new LineSegment(new Point(0, 0), new Point(100, 0)), new LineSegment(new Point(60, 0), new Point(200, 0)), ref points);
        Assert.Equal(2, points.Count);
        Assert.False(Intersect.IntersectLineSegmentToLineSegment3D(new Point(0, 0, 0), new Point(100, 0, 0), new Point(50, -50, 10), new Point(50, 50, 10), ref points));

        // The six faces of a 100 x 200 x 300 box, cut at half height.
        Point[] c = { new Point(0, 0, 0), new Point(100, 0, 0), new Point(100, 200, 0), new Point(0, 200, 0),
                      new Point(0, 0, 300), new Point(100, 0, 300), new Point(100, 200, 300), new Point(0, 200, 300) };
        int[][] faces = { new[] { 0, 3, 2, 1 }, new[] { 4, 5, 6, 7 }, new[] { 0, 1, 5, 4 }, new[] { 1, 2, 6, 5 }, new[] { 2, 3, 7, 6 }, new[] { 3, 0, 4, 7 } };
        List<List<Point>> box = new List<List<Point>>();
        foreach (int[] face in faces) box.Add(new List<int>(face).ConvertAll(i => c[i]));
        List<List<Point>> sections = new Intersect.PlaneSolidIntersect(new TSM.Model()).PlaneIntersectList(box, new Point(0, 0, 150), new Point(1, 0, 150), new Point(0, 1, 150));
        Assert.Single(sections);
        Assert.Equal(4, sections[0].Count);
        Assert.Equal(20000.0, PolygonOperation.SummaryPolygonArea2D(sections[0]), 3);
        Assert.All(sections[0], p => Assert.Equal(150.0, p.Z, 6));
    }
}
