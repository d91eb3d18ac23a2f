/*
 * Adds extra beams as chamfers, narrowings and notches at the cuts, fittings and boolean cuts
 * found on the input beams, and writes sizes and settings onto each one as user properties.
 * HandleParts switches to global coordinates and, for each beam, opens the beam's system on the
 * shared setPlane. It collects the beam's flat face polygons and passes them with three reference
 * points to ReadSelectedPoints for cuts and fittings, and to ReadBooleanParts for boolean cuts.
 * Those paths lead to CreateNarrowing, which picks a chamfer or a narrowing, or to CreateNotch
 * when a boolean cut touches two beam faces that share an edge. Each Begin on setPlane is matched
 * by an End before its method returns. Measured values travel through the shared Data object to
 * WriteUDAs, and each inserted part is welded to the beam or added to its assembly.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.Operations;
using Tekla.Structures.Solid;
using Plane = Tekla.Structures.Model.Plane;
using Point = Tekla.Structures.Geometry3d.Point;
using Polygon = Tekla.Structures.Model.Polygon;
using Vector = Tekla.Structures.Geometry3d.Vector;

namespace CS_Investigating_cuts_and_niches_m034
{
    public class PartHandler
    {
        /// <summary>
        /// Connection to the open model. It is used to switch and restore the work plane, to build
        /// SetPlane helpers, and to commit once at the end of HandleParts.
        /// </summary>
        private Tekla.Structures.Model.Model model;
        /// <summary>
        /// Shared input and output. It holds the beams to process and the settings for chamfers,
        /// narrowings and notches. It also carries the UDA values that the create methods fill in
        /// just before WriteUDAs reads them, so values left from an earlier part stay until they
        /// are overwritten.
        /// </summary>
        private Data data;
        /// <summary>
        /// One plane helper shared by every method. The code nests Begin calls (FRONT or BACK beams
        /// open two and close two) and reads registered points in the newest system, so every Begin
        /// needs its End before the caller goes on.
        /// </summary>
        private pelnovel.SetPlane setPlane;

        public PartHandler(Data inputData)
        {
            // A new Model object attaches to the model currently open in Tekla Structures;
            // setPlane below is built on the same connection.
            model = new Tekla.Structures.Model.Model();
            data = inputData;
            setPlane = new pelnovel.SetPlane(model);
        }

        public void HandleParts()
        {
            // The user's work plane is saved here so it can be put back after all beam systems are
            // closed.
            var tmpWorkPlane = model.GetWorkPlaneHandler().GetCurrentTransformationPlane();
            var globalPlane = new Tekla.Structures.Model.TransformationPlane();
            // Each beam's system is opened from global coordinates, so every beam starts from the
            // same base.
            var inSOK = model.GetWorkPlaneHandler().SetCurrentTransformationPlane(globalPlane);

            // Each entry pairs a beam with its cuts, fittings and boolean parts.
            foreach (var beamParts in data.inputParts)
            {
                var transformationMatrix = beamParts.beam.GetCoordinateSystem();
                // Opens the beam's own system. The face polygons and reference points below are
                // handled in it.
                setPlane.Begin(transformationMatrix);
                // For beams rotated FRONT or BACK, a second system is nested inside the beam
                // system: it is built from the default X vector and uses the default Z vector as
                // its Y axis. A second End closes it at the bottom of the loop.
                if (beamParts.beam.Position.Rotation == Tekla.Structures.Model.Position.RotationEnum.FRONT ||
                    beamParts.beam.Position.Rotation == Tekla.Structures.Model.Position.RotationEnum.BACK)
                {
                    setPlane.Begin(new CoordinateSystem(new Point(), new Vector(Constants.defaultXPoint), new Vector(Constants.defaultZPoint)));
                }
                // Three reference points: the origin and the default X and Y points. They are
                // registered with setPlane and passed on as selectedPoint1 to selectedPoint3.
                // Later code treats point1→point2 and point1→point3 as the axis directions of the
                // system opened here.
                var point1X0Y0Z0 = new Point();
                var point2X100Y0Z0 = new Point(Constants.defaultXPoint);
                var point3X0Y100Z0 = new Point(Constants.defaultYPoint);
                setPlane.AddPoints(point1X0Y0Z0, point2X100Y0Z0, point3X0Y100Z0);
                // The solid is taken without edge chamfers, and its faces become the beam polygons
                // that every later test compares against.
                var solidFaceEnumerator = beamParts.beam.GetSolid(Tekla.Structures.Model.Solid.SolidCreationTypeEnum.NORMAL_WITHOUT_EDGECHAMFERS).GetFaceEnumerator();

                // Each polygon's point list is registered as well, so the face and cut systems
                // opened later read these points in their own coordinates.
                var planePolygonsFromPart = GetPlanePolygonsFromSolid(solidFaceEnumerator);
                foreach (var currentPoly in planePolygonsFromPart)
                {
                    setPlane.AddArrayList(currentPoly.Points);
                }
                // Cuts and fittings are handled before boolean cuts. Both paths may insert parts
                // and overwrite UDA values in data.
                ReadSelectedPoints(point1X0Y0Z0, point2X100Y0Z0, point3X0Y100Z0, beamParts.beam, planePolygonsFromPart, beamParts.cuts, beamParts.fittings);
                ReadBooleanParts(point1X0Y0Z0, point2X100Y0Z0, point3X0Y100Z0, beamParts.beam, beamParts.booleanParts, planePolygonsFromPart);
                // These two End calls close the systems opened at the start of the loop body, in
                // the same FRONT/BACK condition, so the next beam starts from the global plane.
                setPlane.End();
                if (beamParts.beam.Position.Rotation == Tekla.Structures.Model.Position.RotationEnum.FRONT ||
                    beamParts.beam.Position.Rotation == Tekla.Structures.Model.Position.RotationEnum.BACK)
                {
                    setPlane.End();
                }
            }
            // Puts the saved work plane back, then commits all inserted and modified parts in one
            // call.
            model.GetWorkPlaneHandler().SetCurrentTransformationPlane(tmpWorkPlane);
            model.CommitChanges();
        }

        /// <summary>
        /// Method for reading properties from Boolean parts of the beam.
        /// </summary>
        private void ReadBooleanParts(Point selectedPoint1, Point selectedPoint2, Point selectedPoint3, Beam inputBeam, List<BooleanPart> booleanParts, List<Polygon> planePolygonsFromPart)
        {
            // A null list is skipped. Only BOOLEAN_CUT parts are handled; other boolean types are
            // ignored.
            if (booleanParts != null)
            {
                foreach (var booleanPart in booleanParts)
                {
                    if (booleanPart.Type == BooleanPart.BooleanTypeEnum.BOOLEAN_CUT)
                    {
                        // The beam ID is stored before any part is created, because WriteUDAs
                        // writes the current udaID value onto each new part.
                        data.udaID.value = inputBeam.Identifier.ID.ToString();
                        ReadBooleanUnionOrDifferenceParts(booleanPart, selectedPoint1, selectedPoint2, selectedPoint3, inputBeam, planePolygonsFromPart);
                    }
                }
            }
        }

        /// <summary>
        /// Method for reading properties from Boolean parts of the beam.
        /// </summary>
        private void ReadBooleanUnionOrDifferenceParts(BooleanPart part, Point selectedPoint1, Point selectedPoint2, Point selectedPoint3, Beam inputBeam, List<Polygon> beamPolygons)
        {
            var operativePart = part.OperativePart;
            // Keeps the beam faces that lie flat inside some face of the cutting part. The count
            // picks the path: one face gives a chamfer or narrowing, and two faces that share an
            // edge give a notch.
            var filteredPolygons = GetPolygonsInsideFilteredPart(operativePart, beamPolygons);
            if (filteredPolygons == null)
            {
                return;
            }
            // With one face, a plane is built on it with its origin at vertex 1 and axes toward
            // vertices 0 and 2, the layout GetPlaneFromPolygon also uses. CreateNarrowing is then
            // called with no cut object, so it opens this plane.
            if (filteredPolygons.Count == 1)
            {
                var filteredPlane = new Plane();
                filteredPlane.Origin = filteredPolygons[0].Points[1] as Point;
                filteredPlane.AxisX = new Vector((filteredPolygons[0].Points[0] as Point) - (filteredPolygons[0].Points[1] as Point));
                filteredPlane.AxisY = new Vector((filteredPolygons[0].Points[2] as Point) - (filteredPolygons[0].Points[1] as Point));
                CreateNarrowing(null, selectedPoint1, selectedPoint2, selectedPoint3, inputBeam, beamPolygons, filteredPlane);
                return;
            }
            // Reached only with no matching face, since the single-face case has already returned.
            if (filteredPolygons.Count <= 1)
            {
                return;
            }
            // The full list is copied before cleanup, so CreateNotch still passes every matching
            // face to NotchDimensions.
            var tmp = new List<Polygon>();
            tmp.AddRange(filteredPolygons);
            // Cleanup acts only on three or more faces, and then may shrink the list in place to
            // two of them.
            CleanFilteredPolygonPoints(filteredPolygons);
            if (filteredPolygons.Count <= 1)
            {
                return;
            }
            var plainFrompoly1 = new PlaneFromPolygon(filteredPolygons[0]).plane;
            var plainFrompoly2 = new PlaneFromPolygon(filteredPolygons[1]).plane;
            // Collects the vertices the two faces share, found through ArrayList.Contains and
            // therefore Point.Equals. Two or more shared points mean the faces meet along an edge,
            // and the first two shared points become the notch beam's ends.
            var pointList = new List<Point>();
            foreach (var selectedPoint in filteredPolygons[0].Points)
            {
                if (filteredPolygons[1].Points.Contains(selectedPoint))
                {
                    pointList.Add((Point)selectedPoint);
                }
            }
            if (pointList.Count <= 1)
            {
                return;
            }
            var point1 = pointList[0];
            var point2 = pointList[1];
            // The notch filter is applied only when its name is among the form's filters; any
            // other name lets every beam through.
            if (CSInvestigatingcutsandnichesm034Form.filters.Contains(data.notch.filter))
            {
                if (!Operation.ObjectMatchesToFilter(inputBeam, data.notch.filter))
                {
                    return;
                }
            }
            // Passes the two faces that meet at the edge, plus the full list saved before cleanup
            // for the dimensions.
            CreateNotch(inputBeam, operativePart, point1, point2, filteredPolygons[0], filteredPolygons[1], tmp, selectedPoint1, selectedPoint2);
        }

        /// <summary>
        /// Keeps, in place, the first two polygons that share at least one vertex with every other
        /// polygon in the list. For example, with faces A, B, C and D, where only A and B each
        /// share a vertex with all three others, the list becomes A, B. With two or fewer polygons,
        /// or fewer than two that qualify, the list is left unchanged.
        /// </summary>
        private void CleanFilteredPolygonPoints(List<Polygon> filteredPolygons)
        {
            if (filteredPolygons.Count > 2)
            {
                var polygonsWithMatchedPoints = new List<Polygon>();
                for (var i = 0; i < filteredPolygons.Count; i++)
                {
                    var pointFound = true;
                    for (var j = 0; j < filteredPolygons.Count; j++)
                    {
                        if (i == j)
                        {
                            continue;
                        }
                        var hasMathcingPointsOnTwoPolygons = false;
                        foreach (var point in filteredPolygons[i].Points)
                        {
                            if (filteredPolygons[j].Points.Contains(point))
                            {
                                hasMathcingPointsOnTwoPolygons = true;
                                break;
                            }
                        }
                        pointFound = pointFound && hasMathcingPointsOnTwoPolygons;
                    }
                    if (pointFound)
                    {
                        polygonsWithMatchedPoints.Add(filteredPolygons[i]);
                    }
                    // Stops at the second polygon that qualifies, so later polygons are never
                    // tested.
                    if (polygonsWithMatchedPoints.Count > 1)
                    {
                        filteredPolygons.Clear();
                        filteredPolygons.AddRange(polygonsWithMatchedPoints);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Builds a plane through vertex 1 with vectors toward vertices 0 and 2, the two edges that
        /// meet at vertex 1. A polygon with fewer than three points gives null.
        /// </summary>
        public static GeometricPlane GetPlaneFromPolygon(Polygon inputPolygon)
        {
            GeometricPlane plane = null;
            if (inputPolygon.Points.Count > 2)
            {
                var polygonCenterPoint = inputPolygon.Points[1] as Point;
                var firstEdge = new Vector((inputPolygon.Points[0] as Point) - (inputPolygon.Points[1] as Point));
                var secondEdge = new Vector((inputPolygon.Points[2] as Point) - (inputPolygon.Points[1] as Point));
                plane = new GeometricPlane(polygonCenterPoint, firstEdge, secondEdge);
            }
            return plane;
        }

        /// <summary>
        /// Method for getting Filtered polygons from input polygons list
        /// </summary>
        private List<Tekla.Structures.Model.Polygon> GetPolygonsInsideFilteredPart(Part part, List<Polygon> inputPolygonsList)
        {
            // Returns the input polygons that lie flat inside a face of part. For each face of
            // part's solid, a system is opened on that face, and an input polygon qualifies when
            // all its points pass the 2D inside test and the Z test. A polygon matching two faces
            // is added twice, and an empty input gives an empty result.
            var outputPolygonList = new List<Tekla.Structures.Model.Polygon>();
            var faceEnumerator = part.GetSolid().GetFaceEnumerator();
            var tmpPlanePolygonList = GetPlanePolygonsFromSolid(faceEnumerator);
            foreach (var currentPoly in tmpPlanePolygonList)
            {
                var tmp = currentPoly.Points[1] as Point;
                var point2X100Y0Z0 = currentPoly.Points[0] as Point;
                var point3X0Y100Z0 = currentPoly.Points[2] as Point;
                // The face's own points are registered before Begin, so the 2D outline below is
                // taken in the face's system.
                setPlane.AddArrayList(currentPoly.Points);
                // Origin at vertex 1, X toward vertex 0 and Y toward vertex 2, so the face lies in
                // local XY.
                setPlane.Begin(new CoordinateSystem(tmp, new Vector(point2X100Y0Z0 - tmp), new Vector(point3X0Y100Z0 - tmp)));
                foreach (var filterList in inputPolygonsList)
                {
                    // The face outline is rebuilt as a flat copy for each candidate polygon,
                    // keeping only X and Y.
                    var filterdPoly = new Tekla.Structures.Model.Polygon();
                    var pointInside = true;
                    foreach (var p in currentPoly.Points)
                    {
                        filterdPoly.Points.Add(new Point((p as Point).X, (p as Point).Y));
                    }
                    foreach (var point in filterList.Points)
                    {
                        var localPoint = new Point((point as Point).X, (point as Point).Y);
                        // One point that fails the 2D inside test, or whose Z makes Compare.NZ
                        // true, rejects the whole polygon.
                        if (!pelnovel.Geo.IsPointInsidePolygon2D(filterdPoly, localPoint, true) || pelnovel.Compare.NZ((point as Point).Z))
                        {
                            pointInside = false;
                            break;
                        }
                    }
                    if (pointInside)
                    {
                        outputPolygonList.Add(filterList);
                    }
                }
                // Closed once per face, before the next face opens its own system.
                setPlane.End();
            }
            return outputPolygonList;
        }

        /// <summary>
        /// Method for retreiving PlanePolygons from the solids.
        /// </summary>
        private static List<Tekla.Structures.Model.Polygon> GetPlanePolygonsFromSolid(FaceEnumerator faceEnumerator)
        {
            // Turns each face of a solid into a polygon made from the vertices of its first loop
            // only; any further loops of the face are ignored. Faces with no loop or with fewer
            // than three vertices are skipped.
            var planePolygonList = new List<Tekla.Structures.Model.Polygon>();
            while (faceEnumerator.MoveNext())
            {
                var currentFace = faceEnumerator.Current as Face;
                var loopEnumerator = currentFace.GetLoopEnumerator();
                if (!loopEnumerator.MoveNext())
                {
                    continue;
                }
                var currentLoop = loopEnumerator.Current as Tekla.Structures.Solid.Loop;
                var vertexEnumerator = currentLoop.GetVertexEnumerator();
                var tmpPolygon = new Polygon();
                while (vertexEnumerator.MoveNext())
                {
                    tmpPolygon.Points.Add(vertexEnumerator.Current as Point);
                }
                if (tmpPolygon.Points.Count <= 2)
                {
                    continue;
                }
                planePolygonList.Add(tmpPolygon);
            }
            return planePolygonList;
        }

        /// <summary>
        /// Method for reading cuts and fittings from input part.
        /// </summary>
        private void ReadSelectedPoints(Point selectedPoint1, Point selectedPoint2, Point selectedPoint3, Beam inputBeam, List<Polygon> planePolygonsNotList, params ArrayList[] args)
        {
            // args carries the cut list and the fittings list. A null array or a null list inside
            // it is skipped.
            if (args == null)
            {
                return;
            }
            foreach (var arg in args)
            {
                if (arg == null)
                {
                    continue;
                }
                foreach (Tekla.Structures.Model.ModelObject Notch in arg)
                {
                    var transformationMatrix = Notch.GetCoordinateSystem();
                    // Objects whose XY plane is parallel to the plane through selectedPoint1
                    // spanned by (0,0,100) and (0,100,0) are skipped. Every other cut or fitting
                    // goes to CreateNarrowing, which opens the object's own coordinate system.
                    if (!Parallel.PlaneToPlane(new GeometricPlane(transformationMatrix.Origin, transformationMatrix.AxisX, transformationMatrix.AxisY), new GeometricPlane(selectedPoint1, new Vector(0, 0, 100), new Vector(0, 100, 0))))
                    {
                        data.udaID.value = inputBeam.Identifier.ID.ToString();
                        CreateNarrowing(Notch, selectedPoint1, selectedPoint2, selectedPoint3, inputBeam, planePolygonsNotList, null);
                    }
                }
            }
        }

        /// <summary>
        /// Returns false only when Compare.EQ holds between the first point's X and both the
        /// second's and the third's, read in the beam's system. Any other polygon, including one
        /// with two or fewer points, gives true. A separate SetPlane is used, so the shared
        /// setPlane stack is left as it is.
        /// </summary>
        private bool IsPolygonOnSelectedPlane(ArrayList inputPolygon, Beam inputBeam)
        {
            var value = true;
            var pointCount = inputPolygon.Count;
            const int minimumPointCount = 2;
            if (pointCount > minimumPointCount)
            {
                var gs = new pelnovel.SetPlane(model);
                gs.AddArrayList(inputPolygon);
                gs.Begin(inputBeam.GetCoordinateSystem());
                var currentPoint = inputPolygon[0] as Point;
                var secondPoint = inputPolygon[1] as Point;
                var thirdPoint = inputPolygon[2] as Point;
                if (pelnovel.Compare.EQ(currentPoint.X, secondPoint.X))
                {
                    if (pelnovel.Compare.EQ(currentPoint.X, thirdPoint.X))
                    {
                        value = false;
                    }
                }
                gs.End();
            }
            return value;
        }

        private Polygon GetPlanePolygonForInputPart(Beam inputBeam, List<Tekla.Structures.Model.Polygon> partPolygons)
        {
            var inputPartSolid = inputBeam.GetSolid();
            double planeValue = 1;
            ArrayList intersectedLines = inputPartSolid.Intersect(new Point(0, 0, planeValue), new Point(100, 0, planeValue), new Point(0, 100, planeValue));
            var inputPolygon = new Polygon();
            if (intersectedLines == null || intersectedLines.Count == 0)
            {
                planeValue = -1;
                intersectedLines = inputPartSolid.Intersect(new Point(0, 0, planeValue), new Point(100, 0, planeValue), new Point(0, 100, planeValue));
            }
            if (intersectedLines != null && intersectedLines.Count > 0)
            {
                var polyGonPointList = intersectedLines[0] as ArrayList;
                foreach (Point polygonPoint in polyGonPointList)
                {
                    inputPolygon.Points.Add(new Point(polygonPoint.X, polygonPoint.Y, 0));
                }
            }
            return inputPolygon;
        }

        private void CreateNarrowing(Tekla.Structures.Model.ModelObject negativeBoolean, Point selectedPoint1, Point selectedPoint2, Point selectedPoint3, Beam inputBeam, List<Tekla.Structures.Model.Polygon> partPolygons, Tekla.Structures.Model.Plane selectedPlane = null)
        {
            // Opens a system on the cut object when one is given, otherwise on selectedPlane. With
            // neither, the method returns before any Begin, so no End is owed.
            var value = false;
            if (negativeBoolean != null)
            {
                setPlane.Begin(negativeBoolean.GetCoordinateSystem());
                value = true;
            }
            else if (selectedPlane != null)
            {
                setPlane.Begin(new CoordinateSystem(selectedPlane.Origin, selectedPlane.AxisX, selectedPlane.AxisY));
                value = true;
            }
            if (!value)
            {
                return;
            }

            // Searches the beam's faces, over all their loops, for one whose every vertex Z leaves
            // Compare.NZ false in the system just opened. When several faces qualify, the last one
            // found wins; when none does, nothing is created.
            Polygon outputpolygonPartPlanePoints = null;
            var faceEnumerator = inputBeam.GetSolid().GetFaceEnumerator();
            while (faceEnumerator.MoveNext())
            {
                var currentFace = faceEnumerator.Current as Face;
                var loopEnumerator = currentFace.GetLoopEnumerator();
                var isFaceOnPlane = true;
                var facePolygon = new Polygon();
                while (loopEnumerator.MoveNext())
                {
                    var currentLoop = loopEnumerator.Current as Tekla.Structures.Solid.Loop;
                    var vertexEnumerator = currentLoop.GetVertexEnumerator();
                    while (vertexEnumerator.MoveNext())
                    {
                        var vertex = new Point(vertexEnumerator.Current as Point);
                        if (pelnovel.Compare.NZ(vertex.Z))
                        {
                            isFaceOnPlane = false;
                            break;
                        }
                        facePolygon.Points.Add(vertex);
                    }
                }
                if (isFaceOnPlane)
                {
                    outputpolygonPartPlanePoints = facePolygon;
                }
            }

            if (outputpolygonPartPlanePoints != null)
            {
                // The found face is registered with setPlane before it is measured below.
                setPlane.AddPolygons(outputpolygonPartPlanePoints);
                if (outputpolygonPartPlanePoints.Points.Count > 0)
                {
                    // The reference points are passed in the order 2, 3, 1, so the test checks the
                    // directions point1→point2 and point1→point3 in the cut system. If either
                    // fails, a chamfer is made. Otherwise a narrowing is made, but only when
                    // IsPolygonOnSelectedPlane accepts the face.
                    if (!IsCoincidentalWithAnyPlane(selectedPoint2, selectedPoint3, selectedPoint1))
                    {
                        // A filter name that is not among the form's filters means no filtering; a
                        // known name must match the beam.
                        if (!CSInvestigatingcutsandnichesm034Form.filters.Contains(data.chamfer.filter) ||
                            Operation.ObjectMatchesToFilter(inputBeam, data.chamfer.filter))
                        {
                            CreateChamferOrNotch(inputBeam, outputpolygonPartPlanePoints.Points, selectedPoint1, selectedPoint2);
                        }
                    }
                    else if (IsPolygonOnSelectedPlane(outputpolygonPartPlanePoints.Points, inputBeam))
                    {
                        if (!CSInvestigatingcutsandnichesm034Form.filters.Contains(data.narrowing.filter) ||
                            Operation.ObjectMatchesToFilter(inputBeam, data.narrowing.filter))
                        {
                            CreateNarrowingOrNotch(inputBeam, outputpolygonPartPlanePoints.Points, selectedPoint1, selectedPoint2);
                        }
                    }
                }
            }
            // Closes the system opened at the top of the method.
            setPlane.End();
        }

        /// <summary>
        /// Inserts a chamfer beam that starts at a point on the found face and runs along local Z,
        /// using the chamfer settings in data. The start point comes from ScanedPolygon when it
        /// supplies one, otherwise from the face outline. Without an outline of three or more
        /// points, it is where the line through the first two reference points crosses the default
        /// XY plane.
        /// </summary>
        private void CreateChamferOrNotch(Beam inputPart, ArrayList outputPolygonPartPlanePoints, Point selectedPoint1, Point selectedPoint2)
        {
            Point lineBeamPoint;
            if (outputPolygonPartPlanePoints != null && outputPolygonPartPlanePoints.Count > 2)
            {
                var ptsAV = new Point(outputPolygonPartPlanePoints[0] as Point);
                var ptsBV = new Point(outputPolygonPartPlanePoints[1] as Point);
                var ptsCV = new Point(outputPolygonPartPlanePoints[2] as Point);

                var lineFromAtoC = new Line(ptsAV, ptsCV);
                var beamPolygon = new Tekla.Structures.Model.Polygon();
                beamPolygon.Points = outputPolygonPartPlanePoints;
                var scanedPolygonValues = new ScanedPolygon(beamPolygon, setPlane, false, false);
                // Width and height are rounded to whole numbers and stored for WriteUDAs. On the
                // path without an outline, they and the length keep whatever values they held
                // before.
                data.udaWidth.value = ((int)Math.Round(scanedPolygonValues.width)).ToString();
                data.udaHeight.value = ((int)Math.Round(scanedPolygonValues.height)).ToString();
                if (scanedPolygonValues.planePoint != null)
                {
                    lineBeamPoint = scanedPolygonValues.planePoint;
                }
                else if (outputPolygonPartPlanePoints.Count == 3)
                {
                    var lineFromAtoB = new Line(ptsAV, ptsBV);
                    var vectorPointOnLine2 = Projection.PointToLine(ptsBV, lineFromAtoC);
                    var vectorPointOnLine1 = Projection.PointToLine(ptsCV, lineFromAtoB);
                    lineBeamPoint = Intersection.LineToLine(new Line(ptsBV, vectorPointOnLine2), new Line(ptsCV, vectorPointOnLine1)).Point1;
                }
                else
                {
                    var point4 = new Point(outputPolygonPartPlanePoints[3] as Point);
                    var lineFromBtoD = new Line(ptsBV, point4);
                    lineBeamPoint = new Point(Intersection.LineToLine(lineFromAtoC, lineFromBtoD).Point1);
                }
                // Both points are taken into the beam's coordinate system, so the length below is
                // measured along the beam's local X.
                var solidMat = MatrixFactory.ToCoordinateSystem(inputPart.GetCoordinateSystem());
                var translatedPoint = solidMat.Transform(new Point(lineBeamPoint));
                var translatedPoint2 = solidMat.Transform(new Point(beamPolygon.Points[0] as Point));
                // A chamfer dimension of zero means the length is measured: twice the X distance
                // in the beam system between the chamfer start point and the first face point. For
                // example, 37.4 - 12.1 = 25.3, doubled is 50.6, and the cast truncates it to 50.
                if (data.chamfer.chamferDimensions == 0)
                {
                    data.udaLength.value = ((int)(Math.Abs(translatedPoint.X - translatedPoint2.X) * 2)).ToString();
                }
                else
                {
                    data.udaLength.value = Constants.udaLength;
                }
            }
            else
            {
                // Fallback with no outline: the crossing of the line through the first two
                // reference points with the plane through the origin spanned by the default X and
                // Y vectors.
                lineBeamPoint = Intersection.LineToPlane(new Line(selectedPoint1, selectedPoint2), new GeometricPlane(new Point(), new Vector(Constants.defaultXPoint), new Vector(Constants.defaultYPoint)));
            }

            if (lineBeamPoint == null)
            {
                return;
            }
            // When Compare.LE holds for the length against 0, Constants.notchLength is written
            // back into data.chamfer.length, so later chamfers reuse it too.
            if (pelnovel.Compare.LE(data.chamfer.length, 0))
            {
                data.chamfer.length = Constants.notchLength;
            }
            Point endPoint;
            // The side depends on the beam's solid: when Compare.LE holds against 0 for both its
            // minimum and maximum Z, the end point goes to +length along local Z; otherwise it
            // goes to −length.
            if (pelnovel.Compare.LE(inputPart.GetSolid().MinimumPoint.Z, 0) && pelnovel.Compare.LE(inputPart.GetSolid().MaximumPoint.Z, 0))
            {
                endPoint = new Point(lineBeamPoint.X, lineBeamPoint.Y, lineBeamPoint.Z + data.chamfer.length);
            }
            else
            {
                endPoint = new Point(lineBeamPoint.X, lineBeamPoint.Y, lineBeamPoint.Z - data.chamfer.length);
            }
            var beam = new Beam();
            beam.StartPoint = new Point(lineBeamPoint);
            beam.EndPoint = new Point(endPoint);
            beam.Profile.ProfileString = data.chamfer.profile;
            beam.Material.MaterialString = data.chamfer.material;
            beam.Class = data.chamfer.classValue;
            beam.Name = data.chamfer.name;
            beam.PartNumber.Prefix = data.chamfer.prefix;
            beam.PartNumber.StartNumber = data.chamfer.startNumber;
            beam.AssemblyNumber.Prefix = data.chamfer.prefixA;
            beam.AssemblyNumber.StartNumber = data.chamfer.startNumberA;
            // MIDDLE plane and depth centre the profile on the line between the start and end
            // points.
            beam.Position.Plane = Position.PlaneEnum.MIDDLE;
            beam.Position.Depth = Position.DepthEnum.MIDDLE;
            // Only a part that was inserted is attached and tagged. Its UDA values are whatever
            // data holds now, including the udaID set by the caller.
            if (beam.Insert())
            {
                AddToAssemblyAndWeldPart(inputPart, beam);
                WriteUDAs(beam, data.chamfer.comment, Constants.partTypes.CHAMFER);
            }
        }

        /// <summary>
        /// Places the part the same way as CreateChamferOrNotch, but uses the narrowing settings.
        /// The length UDA is always Constants.udaLength, no position settings are set, and
        /// Constants.narrowingLength replaces a length for which Compare.LE against 0 holds.
        /// </summary>
        private void CreateNarrowingOrNotch(Beam inputPart, ArrayList outputPolygonPartPlanePoints, Point selectedPoint1, Point selectedPoint2)
        {
            Point lineBeamPoint;
            if (outputPolygonPartPlanePoints != null && outputPolygonPartPlanePoints.Count > 2)
            {
                var ptsAV = new Point(outputPolygonPartPlanePoints[0] as Point);
                var ptsBV = new Point(outputPolygonPartPlanePoints[1] as Point);
                var ptsCV = new Point(outputPolygonPartPlanePoints[2] as Point);

                var lineFromAtoC = new Line(ptsAV, ptsCV);
                var beamPolygon = new Tekla.Structures.Model.Polygon();
                beamPolygon.Points = outputPolygonPartPlanePoints;
                var scanedPolygonValues = new ScanedPolygon(beamPolygon, setPlane, false, false);
                data.udaLength.value = Constants.udaLength;
                data.udaWidth.value = ((int)Math.Round(scanedPolygonValues.width)).ToString();
                data.udaHeight.value = ((int)Math.Round(scanedPolygonValues.height)).ToString();
                if (scanedPolygonValues.planePoint != null)
                {
                    lineBeamPoint = new Point(scanedPolygonValues.planePoint);
                }
                else if (outputPolygonPartPlanePoints.Count == 3)
                {
                    var lineFromAtoB = new Line(ptsAV, ptsBV);
                    var vectorPointOnLine2 = Projection.PointToLine(ptsBV, lineFromAtoC);
                    var vectorPointOnLine1 = Projection.PointToLine(ptsCV, lineFromAtoB);
                    lineBeamPoint = Intersection.LineToLine(new Line(ptsBV, vectorPointOnLine2), new Line(ptsCV, vectorPointOnLine1)).Point1;
                }
                else
                {
                    var point4 = new Point(outputPolygonPartPlanePoints[3] as Point);
                    var lineFromBtoD = new Line(ptsBV, point4);
                    var pointOnLine = new Point(Intersection.LineToLine(lineFromAtoC, lineFromBtoD).Point1);
                    lineBeamPoint = pointOnLine;
                }
            }
            else
            {
                lineBeamPoint = Intersection.LineToPlane(new Line(selectedPoint1, selectedPoint2), new GeometricPlane(new Point(), new Vector(Constants.defaultXPoint), new Vector(Constants.defaultYPoint)));
            }

            if (lineBeamPoint == null)
            {
                return;
            }
            if (pelnovel.Compare.LE(data.narrowing.length, 0))
            {
                data.narrowing.length = Constants.narrowingLength;
            }
            Point startPoint;
            // The part's end point, chosen by the same Z-side rule as in the chamfer path.
            if (pelnovel.Compare.LE(inputPart.GetSolid().MinimumPoint.Z, 0) && pelnovel.Compare.LE(inputPart.GetSolid().MaximumPoint.Z, 0))
            {
                startPoint = new Point(lineBeamPoint.X, lineBeamPoint.Y, lineBeamPoint.Z + data.narrowing.length);
            }
            else
            {
                startPoint = new Point(lineBeamPoint.X, lineBeamPoint.Y, lineBeamPoint.Z - data.narrowing.length);
            }
            var beam = new Beam();
            beam.StartPoint = new Point(lineBeamPoint);
            beam.EndPoint = new Point(startPoint);
            beam.Profile.ProfileString = data.narrowing.profile;
            beam.Material.MaterialString = data.narrowing.material;
            beam.Class = data.narrowing.classValue;
            beam.Name = data.narrowing.name;
            beam.PartNumber.Prefix = data.narrowing.prefix;
            beam.PartNumber.StartNumber = data.narrowing.startNumber;
            beam.AssemblyNumber.Prefix = data.narrowing.prefixA;
            beam.AssemblyNumber.StartNumber = data.narrowing.startNumberA;
            if (beam.Insert())
            {
                AddToAssemblyAndWeldPart(inputPart, beam);
                WriteUDAs(beam, data.narrowing.comment, Constants.partTypes.NARROWING);
            }
        }

        /// <summary>
        /// Inserts a notch beam along the edge point1–point2 shared by firstPolygon and
        /// secondPolygon. It then swaps the beam's Plane and Depth settings according to where its
        /// solid lies, attaches it, and writes the sizes from NotchDimensions. allPolygons holds
        /// every matching face from before cleanup.
        /// </summary>
        private void CreateNotch(Beam inputBeam, Part operativePart, Point point1, Point point2, Polygon firstPolygon, Polygon secondPolygon, List<Polygon> allPolygons, Point selectedPoint1, Point selectedPoint2)
        {
            var beam = new Beam();
            beam.StartPoint = new Point(point1);
            beam.EndPoint = new Point(point2);
            // A positive notch length centres the part on the edge's midpoint at that length; zero
            // or less keeps the full edge. Example: with the edge running from local X 0 to 300
            // and a length of 100, middleX is 150 and the ends move to 100 and 200.
            if (data.notch.length > 0)
            {
                var notchDirection = new Vector(point2 - point1);
                var normalVector = pelnovel.Geo.GetNormalVectorInPlane(notchDirection, new Vector(100, 100, 100));
                // The beam's own end points are registered, so their X can be set in the edge
                // system and then returned to the caller's system at End.
                setPlane.AddPoints(beam.StartPoint, beam.EndPoint);
                setPlane.Begin(new CoordinateSystem(point1, notchDirection, normalVector));
                var middleX = (point1.X + point2.X) / 2;
                beam.StartPoint.X = middleX - data.notch.length / 2;
                beam.EndPoint.X = middleX + data.notch.length / 2;
                setPlane.End();
            }
            beam.Profile.ProfileString = data.notch.profile;
            beam.Material.MaterialString = data.notch.material;
            beam.Class = data.notch.classValue;
            beam.Name = data.notch.name;
            beam.PartNumber.Prefix = data.notch.prefix;
            beam.PartNumber.StartNumber = data.notch.startNumber;
            beam.Position.Depth = Position.DepthEnum.BEHIND;
            beam.Position.Plane = Position.PlaneEnum.RIGHT;
            beam.AssemblyNumber.Prefix = data.notch.prefixA;
            beam.AssemblyNumber.StartNumber = data.notch.startNumberA;
            if (!beam.Insert())
            {
                return;
            }

            // Each face's height is its largest Y step between neighbouring vertices, wrapping
            // from the last vertex to the first. For example, Y values 0, 0, 250, 250 give 250.
            // The taller face becomes main, and a tie makes the second face main.
            var firstPolygonHeight = 0.0;
            var secondPolygonHeight = 0.0;
            for (var i = 0; i < firstPolygon.Points.Count; i++)
            {
                var distance = Math.Abs((firstPolygon.Points[i] as Point).Y - (firstPolygon.Points[(i + 1) % firstPolygon.Points.Count] as Point).Y);
                if (distance > firstPolygonHeight)
                {
                    firstPolygonHeight = distance;
                }
            }
            for (var i = 0; i < secondPolygon.Points.Count; i++)
            {
                var distance = Math.Abs((secondPolygon.Points[i] as Point).Y - (secondPolygon.Points[(i + 1) % secondPolygon.Points.Count] as Point).Y);
                if (distance > secondPolygonHeight)
                {
                    secondPolygonHeight = distance;
                }
            }
            Polygon mainPolygon;
            Polygon sidePolygon;
            if (firstPolygonHeight > secondPolygonHeight)
            {
                mainPolygon = firstPolygon;
                sidePolygon = secondPolygon;
            }
            else
            {
                mainPolygon = secondPolygon;
                sidePolygon = firstPolygon;
            }
            var mainPlaneFromPolygon = new PlaneFromPolygon(mainPolygon).plane;
            var sidePlaneFromPolygon = new PlaneFromPolygon(sidePolygon).plane;

            // Between point1's neighbours in the main face, the next one is taken only when
            // Compare.GT holds for its Y change over the previous one's. If point1 is not found,
            // IndexOf returns -1, which picks the last vertex as previous and the first as next.
            var pointIndex = mainPolygon.Points.IndexOf(point1);
            int previousIndex;
            if (pointIndex > 0)
            {
                previousIndex = pointIndex - 1;
            }
            else
            {
                previousIndex = mainPolygon.Points.Count - 1;
            }
            var nextPoint = mainPolygon.Points[(pointIndex + 1) % mainPolygon.Points.Count] as Point;
            var previousPoint = mainPolygon.Points[previousIndex] as Point;
            Point thirdPoint;
            if (pelnovel.Compare.GT(Math.Abs(nextPoint.Y - point1.Y), Math.Abs(previousPoint.Y - point1.Y)))
            {
                thirdPoint = nextPoint;
            }
            else
            {
                thirdPoint = previousPoint;
            }
            // Notch system: X runs along the edge and Y toward the third point, so local Z stands
            // off the main face. The side and flip checks below read Y and Z in it.
            setPlane.Begin(new CoordinateSystem(point1, new Vector(point2 - point1), new Vector(thirdPoint - point1)));
            var isModified = false;
            var isBelowPlane = false;
            // Checks whether any side-face vertex makes Compare.LT true on its Z against 0.
            foreach (Point sidePoint in sidePolygon.Points)
            {
                if (pelnovel.Compare.LT(sidePoint.Z, 0))
                {
                    isBelowPlane = true;
                    break;
                }
            }
            // Select reloads the inserted beam, so GetSolid reflects its current position
            // settings.
            beam.Select();
            // When Compare.LE holds against 0 for both the minimum and maximum Y of the solid,
            // Plane is swapped between LEFT and RIGHT and the part is modified. The part starts as
            // RIGHT, so a swap makes it LEFT.
            if (pelnovel.Compare.LE(beam.GetSolid().MinimumPoint.Y, 0) && pelnovel.Compare.LE(beam.GetSolid().MaximumPoint.Y, 0))
            {
                if (beam.Position.Plane == Position.PlaneEnum.LEFT)
                {
                    beam.Position.Plane = Position.PlaneEnum.RIGHT;
                }
                else
                {
                    beam.Position.Plane = Position.PlaneEnum.LEFT;
                }
                isModified = true;
            }
            if (isModified)
            {
                beam.Modify();
                // Reset so the depth check below calls Modify again only if it changes the depth.
                isModified = false;
            }
            // When the side face was found below, a nested system keeps X but reverses Y, and with
            // it Z, so the depth check looks at the opposite side.
            if (isBelowPlane)
            {
                setPlane.Begin(new CoordinateSystem(point1, new Vector(100, 0, 0), new Vector(0, -100, 0)));
            }
            beam.Select();
            // The same rule on Z swaps Depth between BEHIND and FRONT.
            if (pelnovel.Compare.LE(beam.GetSolid().MinimumPoint.Z, 0) && pelnovel.Compare.LE(beam.GetSolid().MaximumPoint.Z, 0))
            {
                if (beam.Position.Depth == Position.DepthEnum.BEHIND)
                {
                    beam.Position.Depth = Position.DepthEnum.FRONT;
                }
                else
                {
                    beam.Position.Depth = Position.DepthEnum.BEHIND;
                }
                isModified = true;
            }
            if (isModified)
            {
                beam.Modify();
            }
            // Closes the nested system first, then the notch system.
            if (isBelowPlane)
            {
                setPlane.End();
            }
            setPlane.End();
            // The part is attached only after its position settings are final.
            AddToAssemblyAndWeldPart(inputBeam, beam);

            // Before measuring, main and side are reset to the first and second faces when
            // Compare.NE holds for any first-face Y against its first Y, read in the caller's
            // system. Otherwise the height-based choice stays.
            var firstY = (firstPolygon.Points[0] as Point).Y;
            foreach (Point polygonPoint in firstPolygon.Points)
            {
                if (pelnovel.Compare.NE(polygonPoint.Y, firstY))
                {
                    mainPolygon = firstPolygon;
                    sidePolygon = secondPolygon;
                    break;
                }
            }
            var sidePlane = GetPlaneFromPolygon(sidePolygon);
            var mainPlane = GetPlaneFromPolygon(mainPolygon);
            var selectedLine = new Line(selectedPoint1, selectedPoint2);
            // The line through the first two reference points is crossed with both face planes. If
            // only the side plane is crossed, the roles swap, so NotchDimensions gets the
            // uncrossed face as side and the crossed face as main.
            var sideIntersection = Intersection.LineToPlane(selectedLine, sidePlane);
            var mainIntersection = Intersection.LineToPlane(selectedLine, mainPlane);
            if (mainIntersection == null && sideIntersection != null)
            {
                var swapPolygon = sidePolygon;
                sidePolygon = mainPolygon;
                mainPolygon = swapPolygon;
            }
            var notchDimensions = new NotchDimensions(sidePolygon, mainPolygon, point1, point2, allPolygons);
            // Sizes are rounded to whole numbers and stored in data just before WriteUDAs reads
            // them.
            data.udaLength.value = ((int)Math.Round(notchDimensions.length)).ToString();
            data.udaHeight.value = ((int)Math.Round(notchDimensions.height)).ToString();
            data.udaWidth.value = ((int)Math.Round(notchDimensions.width)).ToString();
            WriteUDAs(beam, data.notch.comment, Constants.partTypes.NOTCH);
        }

        /// <summary>
        /// Data.addPartBy decides how the new part joins the beam. 2 welds it to the beam, 1 adds
        /// the part to the beam's assembly, and any other value adds the new part's own assembly
        /// into the beam's assembly.
        /// </summary>
        private void AddToAssemblyAndWeldPart(Beam mainPart, Beam newPart)
        {
            if (Data.addPartBy == 2)
            {
                var weld = new Weld();
                weld.MainObject = mainPart;
                weld.SecondaryObject = newPart;
                weld.Insert();
                return;
            }
            if (Data.addPartBy == 1)
            {
                var assembly = mainPart.GetAssembly();
                assembly.Add(newPart);
                assembly.Modify();
                return;
            }
            var mainAssembly = mainPart.GetAssembly();
            mainAssembly.Add(newPart.GetAssembly());
            mainAssembly.Modify();
        }

        private double GetAverageDistance(ArrayList pointArrayList, Constants.dimensionTypes inputPlane)
        {
            var averageD = 0.0;
            var averageCount = 0;
            for (var i = 0; i < pointArrayList.Count; i++)
            {
                var distValue = 0.0;
                if (inputPlane == Constants.dimensionTypes.WIDTH)
                {
                    if (pelnovel.Compare.ZR(Math.Abs(((pointArrayList[i] as Point).Z - (pointArrayList[(i + 1) % pointArrayList.Count] as Point).Z))))
                    {
                        distValue = Math.Abs(((pointArrayList[i] as Point).X - (pointArrayList[(i + 1) % pointArrayList.Count] as Point).X));
                    }
                }
                else if (inputPlane == Constants.dimensionTypes.HEIGHT)
                {
                    distValue = Math.Abs(((pointArrayList[i] as Point).Y - (pointArrayList[(i + 1) % pointArrayList.Count] as Point).Y));
                }
                else
                {
                    distValue = Math.Abs(((pointArrayList[i] as Point).Z - (pointArrayList[(i + 1) % pointArrayList.Count] as Point).Z));
                }
                if (pelnovel.Compare.GT(distValue, 0))
                {
                    averageD += distValue;
                    averageCount++;
                }
            }
            return averageD / averageCount;
        }

        private void WriteUDAs(Beam inputPart, string comments, Constants.partTypes inputType)
        {
            // Writes the comment and the internal marker property first, then every UDA holder in
            // data in a fixed order, each given the part type. The ID, height, width and length
            // values are whatever the caller last stored; uda1 to uda15 carry the remaining
            // settings.
            inputPart.SetUserProperty(Constants.Comment, comments);
            inputPart.SetUserProperty(Constants.internalUDAName, Constants.internalUDAValue);
            data.udaID.WriteUDA(inputPart, inputType);
            data.udaHeight.WriteUDA(inputPart, inputType);
            data.udaWidth.WriteUDA(inputPart, inputType);
            data.udaLength.WriteUDA(inputPart, inputType);
            data.uda1.WriteUDA(inputPart, inputType);
            data.uda2.WriteUDA(inputPart, inputType);
            data.uda3.WriteUDA(inputPart, inputType);
            data.uda4.WriteUDA(inputPart, inputType);
            data.uda5.WriteUDA(inputPart, inputType);
            data.uda6.WriteUDA(inputPart, inputType);
            data.uda7.WriteUDA(inputPart, inputType);
            data.uda8.WriteUDA(inputPart, inputType);
            data.uda9.WriteUDA(inputPart, inputType);
            data.uda10.WriteUDA(inputPart, inputType);
            data.uda11.WriteUDA(inputPart, inputType);
            data.uda12.WriteUDA(inputPart, inputType);
            data.uda13.WriteUDA(inputPart, inputType);
            data.uda14.WriteUDA(inputPart, inputType);
            data.uda15.WriteUDA(inputPart, inputType);
        }

        private GeometricPlane GetPlaneFromModelingObject(Plane plane)
        {
            return new GeometricPlane(plane.Origin, plane.AxisX, plane.AxisY);
        }

        /// <summary>
        /// Returns true only when both directions, intermediate→p1 and intermediate→p2, pass
        /// IsCoincidentalWithPlane against each of the default X, Y and Z vectors. A single failing
        /// angle among the six gives false.
        /// </summary>
        private bool IsCoincidentalWithAnyPlane(Point p1, Point p2, Point intermediate)
        {
            var vectorXPlane = IsCoincidentalWithPlane(new Vector(p1 - intermediate), new Vector(Constants.defaultXPoint));
            var vectorYPlane = IsCoincidentalWithPlane(new Vector(p1 - intermediate), new Vector(Constants.defaultYPoint));
            var vectorZPlane = IsCoincidentalWithPlane(new Vector(p1 - intermediate), new Vector(Constants.defaultZPoint));
            var vectorXPlaneP2 = IsCoincidentalWithPlane(new Vector(p2 - intermediate), new Vector(Constants.defaultXPoint));
            var vectorYPlaneP2 = IsCoincidentalWithPlane(new Vector(p2 - intermediate), new Vector(Constants.defaultYPoint));
            var vectorZPlaneP2 = IsCoincidentalWithPlane(new Vector(p2 - intermediate), new Vector(Constants.defaultZPoint));
            if (vectorXPlane && vectorYPlane && vectorZPlane)
            {
                if (vectorXPlaneP2)
                {
                    if (vectorYPlaneP2)
                    {
                        return vectorZPlaneP2;
                    }
                }
            }
            return false;
        }

        private bool IsCoincidentalWithPlane(Vector mainObjectOrientation, Vector selectedObjectOrientation)
        {
            // The angle between the vectors is converted from radians to degrees, the unit IsPlane
            // tests.
            var angle = AngleHelper.RadiansToDegrees(mainObjectOrientation.GetAngleBetween(selectedObjectOrientation));
            return IsPlane(angle);
        }

        /// <summary>
        /// Tests the angle with Compare.ZR, then with Compare.EQ against 90, 180, 270 and 360 in
        /// turn, returning true at the first check that holds and false when none does.
        /// </summary>
        private bool IsPlane(double angle)
        {
            var angleBetweenPlanesZero = pelnovel.Compare.ZR(angle);
            if (angleBetweenPlanesZero)
            {
                return true;
            }
            var angleBetweenPlanes90 = pelnovel.Compare.EQ(angle, 90);
            if (angleBetweenPlanes90)
            {
                return true;
            }
            if (pelnovel.Compare.EQ(angle, 180))
            {
                return true;
            }
            if (pelnovel.Compare.EQ(angle, 270))
            {
                return true;
            }
            return pelnovel.Compare.EQ(angle, 360);
        }
    }
}
