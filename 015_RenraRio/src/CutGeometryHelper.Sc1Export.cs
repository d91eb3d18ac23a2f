/*
 * Builds SC1 processing data for model parts and passes it to SC1XmlExporter, but only when
 * queuedNames is empty; otherwise it logs each queued name as an error. For each collected Part, a
 * pelnovel.SetPlane moves between the part's local system and planes derived from it, while a
 * BoardPart gathers the processings found. Only a part whose BoardPart reports IsFirstOfKind is
 * analysed and added to Parts. Cuts come from the part's CutPlane and Fitting children, from its
 * BooleanPart children sorted by the cutting part's upper-cased name against key sets, and from
 * its bolt groups. completedCount, partCounter and processingIndex are shared across parts, and
 * the first two feed the closing summary.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using RenraRio;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.Operations;
using Tekla.Structures.Solid;

internal partial class CutGeometryHelper
{
    /// <summary>
    /// Runs the whole export in one pass and writes the closing summary on both the export path and
    /// the queued-names path. On the export path the model work plane is switched to global for the
    /// whole run and put back only after SC1XmlExporter has finished. Every processing is added to
    /// this.processingWriter, the BoardPart built for the part being handled. This means
    /// processings must be added only inside the IsFirstOfKind block, after that BoardPart has been
    /// created.
    /// </summary>
    public void ExportToSc1()
    {
        // Both counters start at zero on each call. completedCount rises once per processing
        // written in this method, and partCounter rises once per boolean cut whose cutting part
        // passes neither test at the gate below. processingIndex is not reset here, so processing
        // numbers keep rising across parts and across calls.
        this.completedCount = 0;
        this.partCounter = 0;
        // The start entry carries a timestamp and an empty detail text. Every log entry in this
        // method passes false as the last AddLogEntry argument, except the closing summary, which
        // passes true.
        this.AddLogEntry(new ReportLine(this.mainForm.Localization.GetText(ResourceBootstrap.LookupString(26411)), ExportConstants.eventType.INFO, DateTime.Now, ""), false);
        // Export runs only when queuedNames holds nothing. If any name is queued, control goes to
        // the else branch: it writes one error entry per name and exports nothing, but the summary
        // is still logged, with both counters at zero.
        if (this.queuedNames.Count == 0)
        {
            // The error label is set on this path too. It uses the same resource string that joins
            // the part name and the message in the ERROR entry for unhandled cutting parts.
            this.mainForm.SetErrorLabelText(ResourceBootstrap.LookupString(25837));
            string text = "";
            string text2 = "";
            text = ResourceBootstrap.LookupString(26431);
            text2 = ResourceBootstrap.LookupString(26571);
            // The report header has twelve lines. Most values are wrapped between a prefix
            // resource and the shared 26622 suffix resource. The date is built from year, month
            // and day joined by the 25761 resource, with month and day passed through
            // PadSingleChar. The time comes from ToLongTimeString, so its format follows the
            // current culture.
            this.reportNames = new List<string>
            {
                ResourceBootstrap.LookupString(26579) + text,
                ResourceBootstrap.LookupString(26589) + text2,
                ResourceBootstrap.LookupString(26597),
                ResourceBootstrap.LookupString(26607) + this.Dialog.projectInfo.projectNumber + ResourceBootstrap.LookupString(26622),
                ResourceBootstrap.LookupString(26496) + this.Dialog.projectInfo.projectName + ResourceBootstrap.LookupString(26622),
                ResourceBootstrap.LookupString(26513) + this.Dialog.projectInfo.projectArchitect + ResourceBootstrap.LookupString(26622),
                ResourceBootstrap.LookupString(26524) + DateTime.Today.Year.ToString() + ResourceBootstrap.LookupString(25761) + PadSingleChar(DateTime.Today.Month.ToString()) + ResourceBootstrap.LookupString(25761) + PadSingleChar(DateTime.Today.Day.ToString()) + ResourceBootstrap.LookupString(26622),
                ResourceBootstrap.LookupString(26538) + DateTime.Now.ToLongTimeString() + ResourceBootstrap.LookupString(26622),
                ResourceBootstrap.LookupString(26552) + this.Dialog.projectInfo.language + ResourceBootstrap.LookupString(26622),
                ResourceBootstrap.LookupString(26692),
                ResourceBootstrap.LookupString(26707) + this.Dialog.projectInfo.computerName + ResourceBootstrap.LookupString(26622),
                ResourceBootstrap.LookupString(26723) + this.Dialog.projectInfo.userName + ResourceBootstrap.LookupString(26622)
            };
            // The work plane active on entry is saved here and restored after the exporter has
            // run. Every later plane change in this method goes through a SetPlane object, not
            // through this handler.
            TransformationPlane currentTransformationPlane = this.Model.GetWorkPlaneHandler().GetCurrentTransformationPlane();
            TransformationPlane workPlane = new TransformationPlane();
            // new TransformationPlane() is the global coordinate system, so part selection and
            // each part's first Begin start from global coordinates, whatever plane the user had
            // active.
            this.Model.GetWorkPlaneHandler().SetCurrentTransformationPlane(workPlane);
            Tekla.Structures.Model.UI.ModelObjectSelector modelObjectSelector = new Tekla.Structures.Model.UI.ModelObjectSelector();
            ModelObjectEnumerator modelObjectEnumerator;
            // OnlySelected reads the objects selected in the model view through the UI selector.
            // Any other filter value walks every object in the model.
            if (this.Dialog.partFilter == ExportConstants.ExportedPartsFilter.OnlySelected)
            {
                modelObjectEnumerator = modelObjectSelector.GetSelectedObjects();
            }
            else
            {
                modelObjectEnumerator = this.Model.GetModelObjectSelector().GetAllObjects();
            }
            List<Part> modelParts = new List<Part>();
            // Only objects that are Parts are kept, so bolts, welds and other model objects in the
            // enumeration are dropped here. Because the is-check comes first, the as-cast never
            // adds null.
            while (modelObjectEnumerator.MoveNext())
            {
                if (modelObjectEnumerator.Current is Part)
                {
                    modelParts.Add(modelObjectEnumerator.Current as Part);
                }
            }
            MainForm progressForm = MainForm.TryToGetInstance();
            // The progress label starts at 0 of the part count. It moves to j+1 at the end of each
            // iteration, including parts skipped because they are not first of their kind.
            progressForm.SetExportLabel(0, modelParts.Count);
            // These three points are declared outside the loop, so the same objects are handed to
            // every part's SetPlane and to every BoardPart. Their values are assigned once, while
            // the first part's plane is active.
            Point minpoint = new Point();
            Point orig_bottom_right = new Point();
            Point point = new Point();
            for (int j = 0; j < modelParts.Count; j++)
            {
                Part currentPart = modelParts[j];
                // Each part gets a fresh SetPlane. The planes begun on it are closed by the two
                // End calls at the bottom of the loop, before the next part starts.
                pelnovel.SetPlane setPlane = new pelnovel.SetPlane(this.Model);
                // The shared points are handed to this SetPlane before its first Begin. The same
                // pattern is used for every point whose coordinates are read or written under a
                // begun plane in this method.
                setPlane.AddPoints(new Point[]
                {
                    minpoint,
                    orig_bottom_right,
                    point
                });
                // From here on, solids, polygons and bounds are read with the main part's own
                // coordinate system active, unless a later Begin replaces it.
                setPlane.Begin(currentPart.GetCoordinateSystem());
                Position.RotationEnum rotation = currentPart.Position.Rotation;
                // This flag decides whether the local Z axis stands in for Y: for the extra Begin
                // just below, for the plane used by the plain and double cut branch, and for the
                // first birds mouth plane.
                bool isFrontOrBack = rotation == Position.RotationEnum.FRONT || rotation == Position.RotationEnum.BACK;
                Point origin = new Point();
                // These points lie 100 along each local axis and are registered before the
                // FRONT/BACK Begin. The plain and double cut branch later copies localYPoint or
                // localZPoint into its plane's Y axis.
                Point localXPoint = new Point(100.0, 0.0, 0.0);
                Point localYPoint = new Point(0.0, 100.0, 0.0);
                Point localZPoint = new Point(0.0, 0.0, 100.0);
                setPlane.AddPoints(new Point[]
                {
                    origin,
                    localXPoint,
                    localYPoint,
                    localZPoint
                });
                if (isFrontOrBack)
                {
                    // For FRONT or BACK rotation, a second plane is begun on top of the part
                    // plane. It keeps X and takes the current Z direction as its Y.
                    setPlane.Begin(new Point(), new Vector(100.0, 0.0, 0.0), new Vector(0.0, 0.0, 100.0));
                }
                // A drawAxes value of 1 turns plane drawing off; any other value draws the current
                // plane.
                if (this.Dialog.drawAxes != 1)
                {
                    pelnovel.UI.DrawPlane();
                }
                // The extents are absolute differences of the RAW solid's bounding box in the
                // active plane. Example: min (0, -50, -100) and max (4000, 50, 100) give 4000, 100
                // and 200.
                Solid solid = currentPart.GetSolid(Solid.SolidCreationTypeEnum.RAW);
                double extentX = Math.Abs(solid.MaximumPoint.X - solid.MinimumPoint.X);
                double extentY = Math.Abs(solid.MaximumPoint.Y - solid.MinimumPoint.Y);
                double extentZ = Math.Abs(solid.MaximumPoint.Z - solid.MinimumPoint.Z);
                // Only the first part sets the shared points. They get its local origin and points
                // 100 along local X and Y, written while that part's plane is active.
                if (j == 0)
                {
                    minpoint.X = 0.0;
                    minpoint.Y = 0.0;
                    minpoint.Z = 0.0;
                    orig_bottom_right.X = 100.0;
                    orig_bottom_right.Y = 0.0;
                    orig_bottom_right.Z = 0.0;
                    point.X = 0.0;
                    point.Y = 100.0;
                    point.Z = 0.0;
                }
                // Each part gets a new BoardPart built from its extents, the dialog settings, the
                // shared points and this.Parts. It becomes this.processingWriter, and every
                // AddProcessing call below targets it.
                this.processingWriter = new BoardPart(currentPart, extentX, extentY, extentZ, this.Dialog, minpoint, orig_bottom_right, point, ExportConstants.BoardSource.Optimization, 0.0, 1, this.Parts);
                // Only a BoardPart that reports IsFirstOfKind has its children and bolts analysed
                // and is added to Parts at the end of this block. Any other part only advances the
                // progress label.
                if (this.processingWriter.IsFirstOfKind)
                {
                    // Three solids of the same part are read: RAW without cuts, NORMAL with its
                    // cuts, and PLANECUTTED. The branches below take bounds and faces from
                    // whichever of these fits their test.
                    ModelObjectEnumerator children = currentPart.GetChildren();
                    ModelObjectEnumerator bolts = currentPart.GetBolts();
                    Solid rawSolid = currentPart.GetSolid(Solid.SolidCreationTypeEnum.RAW);
                    Solid netSolid = currentPart.GetSolid(Solid.SolidCreationTypeEnum.NORMAL);
                    Solid planeCutSolid = currentPart.GetSolid(Solid.SolidCreationTypeEnum.PLANECUTTED);
                    FaceEnumerator faceEnumerator = planeCutSolid.GetFaceEnumerator();
                    FaceEnumerator bodyFaceEnumerator = rawSolid.GetFaceEnumerator();
                    // planeCutPolygons comes from the PLANECUTTED faces and bodyPolygons from the
                    // RAW faces. Both feed FilterParallelPolygons. planeCutPolygons is also the
                    // face set searched by FindContainedPolygons and handed to
                    // WriteNotchProcessing.
                    List<Polygon> planeCutPolygons = GetPolygonsFromFaces(faceEnumerator);
                    List<Polygon> bodyPolygons = GetPolygonsFromFaces(bodyFaceEnumerator);
                    // The bounds are copied into new Points. RAW bounds drive the end cuts, slot
                    // and birds mouth sides, and WriteCut. NET bounds drive the ridge, valley and
                    // long cut sides.
                    Point rawMaxPoint = new Point(rawSolid.MaximumPoint);
                    Point rawMinPoint = new Point(rawSolid.MinimumPoint);
                    Point netMaxPoint = new Point(netSolid.MaximumPoint);
                    Point netMinPoint = new Point(netSolid.MinimumPoint);
                    // Every plane-cut polygon is handed to setPlane, the same way as the loose
                    // points above, before any Begin that comes later for this part.
                    foreach (Polygon polygon in planeCutPolygons)
                    {
                        setPlane.AddPolygons(new Polygon[]
                        {
                            polygon
                        });
                    }
                    // Two cuts are always added for a first-of-kind part: one at X 0 with 0.26,
                    // and one at the raw X length. Example: raw X from 0 to 3000 with net min X 0
                    // gives an end cut at 3000 with 2999.74.
                    this.AddCutAtX(0.0, 0.26, ExportConstants.cutAtStart, rawSolid, 0.0);
                    this.AddCutAtX(Math.Abs(rawMaxPoint.X - rawMinPoint.X), Math.Abs(rawMaxPoint.X - netMinPoint.X) - 0.26, ExportConstants.cutAtEnd, rawSolid, 1.0);
                    // The raw bounds are registered after the end cuts have been computed from
                    // them.
                    setPlane.AddPoints(new Point[]
                    {
                        rawMaxPoint,
                        rawMinPoint
                    });
                    List<CutForExport> booleanCuts = new List<CutForExport>();
                    // A single pass over the children. Boolean parts are stored for the loop
                    // below, while cut planes and fittings are exported at once when exportCut is
                    // set. Any other child type is ignored.
                    while (children.MoveNext())
                    {
                        // cutSide is reset to 3 for every child. The branches below overwrite it
                        // before writing a processing.
                        this.cutSide = 3;
                        if (children.Current is BooleanPart)
                        {
                            booleanCuts.Add(new CutForExport(children.Current as BooleanPart));
                        }
                        else if (children.Current is CutPlane || children.Current is Fitting)
                        {
                            if (this.Dialog.exportCut)
                            {
                                // The child's own coordinate system is begun for the export and
                                // closed by the End below, so each cut plane or fitting is handled
                                // in its own plane.
                                setPlane.Begin((children.Current as ModelObject).GetCoordinateSystem());
                                int childCutSide;
                                if (children.Current is CutPlane)
                                {
                                    // For a CutPlane, the side is taken from the main part's
                                    // coordinate system. For a Fitting, it comes from
                                    // GetFittingSide with both the part and the fitting.
                                    childCutSide = this.GetSideFromCoordinateSystem(currentPart.GetCoordinateSystem());
                                }
                                else
                                {
                                    childCutSide = this.GetFittingSide(currentPart, children.Current as Fitting);
                                }
                                // ExportPlaneCut receives new Point copies of the originPoint,
                                // xAxisPoint and yAxisPoint fields, so its arguments are separate
                                // objects from those fields.
                                Point originCopy = new Point(this.originPoint);
                                Point xAxisCopy = new Point(this.xAxisPoint);
                                Point yAxisCopy = new Point(this.yAxisPoint);
                                // The child's Identifier is passed so the export can be tied back
                                // to the CutPlane or Fitting.
                                this.ExportPlaneCut(originCopy, xAxisCopy, yAxisCopy, currentPart, setPlane, minpoint, childCutSide, extentZ, isFrontOrBack, children.Current.Identifier);
                                if (minpoint == null && currentPart is Beam)
                                {
                                    minpoint = new Point((currentPart as Beam).StartPoint);
                                }
                                setPlane.End();
                            }
                        }
                    }
                    // Boolean cuts are handled in the order the children were enumerated. Each one
                    // runs through every name-based branch below, so one cutting part can produce
                    // several processings.
                    foreach (CutForExport cutForExport in booleanCuts)
                    {
                        if (cutForExport.canBeExported)
                        {
                            this.cutSide = 3;
                            // The flag is cleared as each cut is taken up. The full list,
                            // including entries not yet reached, is later handed to
                            // ComputeCutOffsets in the block house branch.
                            cutForExport.canBeExported = false;
                            // The cutting body is the boolean's OperativePart cast to Part. Its
                            // name, profile and solid decide every branch below.
                            Part part = cutForExport.booleanPart.OperativePart as Part;
                            // profileDiameter starts at double.MaxValue, so a profile without the drill prefix
                            // fails the diameter test below.
                            double profileDiameter = double.MaxValue;
                            bool isDrillProfile = false;
                            // A drill profile is recognised only when a prefix other than DEF_STR
                            // is configured and the profile string contains it.
                            if (this.Dialog.drillSectionPrefix != pelnovel.Constants.DEF_STR && part.Profile.ProfileString.Contains(this.Dialog.drillSectionPrefix))
                            {
                                string diameterText = part.Profile.ProfileString;
                                diameterText = diameterText.Replace(this.Dialog.drillSectionPrefix, "").Trim();
                                // The remainder has ',' turned into '.' and is parsed with the
                                // invariant culture. A failed parse leaves profileDiameter at 0, which then
                                // passes the LE test against drillMaxDiameter whenever that limit
                                // is not negative. Example: prefix "D" and profile "D12.5" leave
                                // "12.5".
                                double.TryParse(diameterText.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out profileDiameter);
                                isDrillProfile = true;
                            }
                            // These polygons are the faces of the cutting part's default solid, in
                            // the active plane. The plain and double cut branch rereads them after
                            // its own Begin.
                            FaceEnumerator cuttingFaceEnumerator = part.GetSolid().GetFaceEnumerator();
                            List<Polygon> cuttingPolygons = GetPolygonsFromFaces(cuttingFaceEnumerator);
                            List<Polygon> cutFaces = new List<Polygon>();
                            // All key-set lookups and name comparisons below use this upper-cased
                            // name or an equal part.Name.ToUpper() call.
                            string cuttingPartName = part.Name.ToUpper();
                            // A cutting part is handled if its upper-cased name is in
                            // ignoredNames, or if it has a drill profile within drillMaxDiameter
                            // while exportDrilling is on. Anything else goes to the ERROR entry at
                            // the end and raises partCounter.
                            if (this.ignoredNames.Contains(cuttingPartName) || (pelnovel.Compare.LE(profileDiameter, this.Dialog.drillMaxDiameter) && isDrillProfile != false && this.Dialog.exportDrilling))
                            {
                                // The first name resource is compared as it stands, and the second
                                // is upper-cased first. exportCut and exportDoubleCut each unlock
                                // only their own name.
                                if ((cuttingPartName == ResourceBootstrap.LookupString(26731) && this.Dialog.exportCut) || (cuttingPartName == ResourceBootstrap.LookupString(26284).ToUpper() && this.Dialog.exportDoubleCut))
                                {
                                    Point planeYAxis = new Point(0.0, 100.0, 0.0);
                                    // The plane's Y axis is taken from localZPoint for FRONT and BACK
                                    // and from localYPoint otherwise, using whatever values those
                                    // points carry at this moment.
                                    if (rotation == Position.RotationEnum.FRONT || rotation == Position.RotationEnum.BACK)
                                    {
                                        planeYAxis.X = localZPoint.X;
                                        planeYAxis.Y = localZPoint.Y;
                                        planeYAxis.Z = localZPoint.Z;
                                    }
                                    else
                                    {
                                        planeYAxis.X = localYPoint.X;
                                        planeYAxis.Y = localYPoint.Y;
                                        planeYAxis.Z = localYPoint.Z;
                                    }
                                    // The plane begun here keeps global X and takes localYPoint or
                                    // localZPoint as Y. It is closed by the End after the double
                                    // cut block.
                                    setPlane.Begin(new CoordinateSystem(new Point(), new Vector(100.0, 0.0, 0.0), new Vector(planeYAxis)));
                                    // Faces are read again after Begin. From here on, bodyPolygons comes
                                    // from the NORMAL solid rather than RAW.
                                    faceEnumerator = currentPart.GetSolid(Solid.SolidCreationTypeEnum.PLANECUTTED).GetFaceEnumerator();
                                    cuttingFaceEnumerator = part.GetSolid().GetFaceEnumerator();
                                    bodyFaceEnumerator = currentPart.GetSolid(Solid.SolidCreationTypeEnum.NORMAL).GetFaceEnumerator();
                                    planeCutPolygons = GetPolygonsFromFaces(faceEnumerator);
                                    bodyPolygons = GetPolygonsFromFaces(bodyFaceEnumerator);
                                    cuttingPolygons = GetPolygonsFromFaces(cuttingFaceEnumerator);
                                    cutFaces = new List<Polygon>();
                                    // FilterParallelPolygons fills cutFaces by comparing the
                                    // cutting faces with the plane-cut and body faces. The plain
                                    // branch handles however many faces result, while the double
                                    // cut needs exactly two.
                                    this.FilterParallelPolygons(cuttingPolygons, planeCutPolygons, bodyPolygons, ref cutFaces);
                                    if (part.Name.ToUpper() == ResourceBootstrap.LookupString(26731) && this.Dialog.exportCut)
                                    {
                                        foreach (Polygon cutFace in cutFaces)
                                        {
                                            // Each face is handed to setPlane, then the main
                                            // part's plane is begun, so its points are read in
                                            // part coordinates. The End at the bottom of the loop
                                            // closes that Begin for every face.
                                            ArrayList points = cutFace.Points;
                                            setPlane.AddArrayList(points);
                                            setPlane.Begin(currentPart.GetCoordinateSystem());
                                            // The face is reordered to start at the index
                                            // FindLowestPointIndex returns. Example: quad A, B, C,
                                            // D with index 2 becomes C, D, A, B, so C, D and B are
                                            // passed as origin and neighbour points. Only
                                            // four-point results are exported.
                                            int maxZIndex = this.FindLowestPointIndex(cutFace.Points);
                                            points = this.RotateQuad(cutFace.Points, maxZIndex);
                                            if (points != null && points.Count == 4)
                                            {
                                                // The side comes from CompareByMaxX on the cutting
                                                // and main parts. The double cut branch uses the
                                                // same call for cut_side.
                                                int cutSide2 = this.CompareByMaxX(part, currentPart);
                                                this.ExportPlaneCut(points[0] as Point, points[1] as Point, points[3] as Point, currentPart, setPlane, minpoint, cutSide2, extentZ, isFrontOrBack, part.Identifier);
                                            }
                                            if (minpoint == null && currentPart is Beam)
                                            {
                                                minpoint = new Point((currentPart as Beam).StartPoint);
                                            }
                                            setPlane.End();
                                        }
                                    }
                                    else if (this.Dialog.exportDoubleCut && cutFaces.Count == 2)
                                    {
                                        ArrayList geometric_points = new ArrayList();
                                        Point cut_origin = null;
                                        Point first_cut_line_p1 = null;
                                        Point second_cut_line_p2 = null;
                                        int cut_side = this.CompareByMaxX(part, currentPart);
                                        // The net solid is sliced by the plane through points 1, 0
                                        // and 2 of each cut face. Only the first point list of
                                        // each result is read below.
                                        ArrayList right_per_profile = netSolid.Intersect(cutFaces[0].Points[1] as Point, cutFaces[0].Points[0] as Point, cutFaces[0].Points[2] as Point);
                                        ArrayList left_per_profile = netSolid.Intersect(cutFaces[1].Points[1] as Point, cutFaces[1].Points[0] as Point, cutFaces[1].Points[2] as Point);
                                        // The cutting part's NORMAL bounds limit which section
                                        // points are kept, by X, in the two loops below.
                                        Solid cuttingNetSolid = part.GetSolid(Solid.SolidCreationTypeEnum.NORMAL);
                                        Point cuttingMax = cuttingNetSolid.MaximumPoint;
                                        Point cuttingMin = cuttingNetSolid.MinimumPoint;
                                        Polygon rightSection = new Polygon();
                                        Polygon leftSection = new Polygon();
                                        PolygonEdgePair rightEdges = new PolygonEdgePair(cutFaces[0]);
                                        PolygonEdgePair leftEdges = new PolygonEdgePair(cutFaces[1]);
                                        // The first edges of both faces are crossed as infinite
                                        // lines, and likewise the second edges. The ridge points
                                        // are taken from the two crossing segments.
                                        Tekla.Structures.Geometry3d.LineSegment firstEdgeCrossing = Intersection.LineToLine(new Line(rightEdges.FirstEdge.Point1, rightEdges.FirstEdge.Point2), new Line(leftEdges.FirstEdge.Point1, leftEdges.FirstEdge.Point2));
                                        Tekla.Structures.Geometry3d.LineSegment secondEdgeCrossing = Intersection.LineToLine(new Line(rightEdges.SecondEdge.Point1, rightEdges.SecondEdge.Point2), new Line(leftEdges.SecondEdge.Point1, leftEdges.SecondEdge.Point2));
                                        setPlane.AddPolygons(new Polygon[]
                                        {
                                            cutFaces[0],
                                            cutFaces[1]
                                        });
                                        // If either crossing comes back null, both edge pairs are
                                        // rebuilt under a plane whose Y is the current Z. The
                                        // crossings are then computed again below, after End,
                                        // whether or not this retry ran.
                                        if (firstEdgeCrossing == null || secondEdgeCrossing == null)
                                        {
                                            setPlane.Begin(new CoordinateSystem(new Point(), new Vector(100.0, 0.0, 0.0), new Vector(0.0, 0.0, 100.0)));
                                            rightEdges = new PolygonEdgePair(cutFaces[0]);
                                            leftEdges = new PolygonEdgePair(cutFaces[1]);
                                            setPlane.End();
                                        }
                                        firstEdgeCrossing = Intersection.LineToLine(new Line(rightEdges.FirstEdge.Point1, rightEdges.FirstEdge.Point2), new Line(leftEdges.FirstEdge.Point1, leftEdges.FirstEdge.Point2));
                                        secondEdgeCrossing = Intersection.LineToLine(new Line(rightEdges.SecondEdge.Point1, rightEdges.SecondEdge.Point2), new Line(leftEdges.SecondEdge.Point1, leftEdges.SecondEdge.Point2));
                                        // Only section points whose X lies within the cutting
                                        // solid's X range, bounds included, are kept. Example:
                                        // cutting X 100 to 300 keeps X 300 and drops X 350.
                                        foreach (object item in (ArrayList)right_per_profile[0])
                                        {
                                            Point sectionPoint = (Point)item;
                                            if (pelnovel.Compare.GE(sectionPoint.X, cuttingMin.X) && pelnovel.Compare.LE(sectionPoint.X, cuttingMax.X))
                                            {
                                                rightSection.Points.Add(sectionPoint);
                                            }
                                        }
                                        foreach (object item in (ArrayList)left_per_profile[0])
                                        {
                                            Point sectionPoint = (Point)item;
                                            if (pelnovel.Compare.GE(sectionPoint.X, cuttingMin.X) && pelnovel.Compare.LE(sectionPoint.X, cuttingMax.X))
                                            {
                                                leftSection.Points.Add(sectionPoint);
                                            }
                                        }
                                        // From here on cutFaces holds the trimmed sections, not
                                        // the filtered cut faces. The beyond-X tests,
                                        // OrderHipPoints and the fallback plane cuts all read
                                        // these sections.
                                        cutFaces.Clear();
                                        cutFaces.Add(rightSection);
                                        cutFaces.Add(leftSection);
                                        // The ridge is made of Point1 of the first crossing and
                                        // Point2 of the second, and is only formed when both
                                        // crossings exist.
                                        if (firstEdgeCrossing != null && secondEdgeCrossing != null)
                                        {
                                            geometric_points.Add(firstEdgeCrossing.Point1);
                                            geometric_points.Add(secondEdgeCrossing.Point2);
                                        }
                                        // Without both ridge points nothing is written for this
                                        // double cut and no log entry is made.
                                        if (geometric_points.Count == 2)
                                        {
                                            // Side 2 needs at least one section point beyond the
                                            // ridge X, and side 1 needs all of them beyond it. Any
                                            // other outcome, including other cut_side values, goes
                                            // to the fallback at the else.
                                            if ((cut_side == 2 && this.HasPointBeyondX(cutFaces, (geometric_points[0] as Point).X)) || (cut_side == 1 && this.AllPointsBeyond(cutFaces, (geometric_points[0] as Point).X)))
                                            {
                                                // After this swap, geometric_points[0] has the lower
                                                // Y. Example: Y 500 then 200 become 200 then 500,
                                                // and equal Y values keep their order.
                                                if (pelnovel.Compare.GT((geometric_points[0] as Point).Y, (geometric_points[1] as Point).Y))
                                                {
                                                    Point swapPoint = geometric_points[0] as Point;
                                                    geometric_points[0] = geometric_points[1];
                                                    geometric_points[1] = swapPoint;
                                                }
                                                // The ridge direction picks the plane and a first
                                                // cutSide below. Those cutSide values are replaced
                                                // after the angles are computed, before the
                                                // processing is built.
                                                ExportConstants.cutDirection cutDirection = this.GetLineDirection(geometric_points);
                                                Point maxYPoint = null;
                                                // Both sections and the ridge points are handed to
                                                // setPlane before the Begin below, so they are read
                                                // in that plane.
                                                setPlane.AddPolygons(new Polygon[]
                                                {
                                                    cutFaces[0],
                                                    cutFaces[1]
                                                });
                                                setPlane.AddArrayList(geometric_points);
                                                // ABOVE_OR_LEFT takes a plane whose Y is global Z.
                                                // Any other direction takes the default
                                                // CoordinateSystem, which has the global origin and
                                                // axes.
                                                if (cutDirection == ExportConstants.cutDirection.ABOVE_OR_LEFT)
                                                {
                                                    setPlane.Begin(new CoordinateSystem(new Point(), new Vector(100.0, 0.0, 0.0), new Vector(0.0, 0.0, 100.0)));
                                                    if (cut_side == 2)
                                                    {
                                                        this.cutSide = 4;
                                                    }
                                                    else
                                                    {
                                                        this.cutSide = 2;
                                                    }
                                                }
                                                else
                                                {
                                                    setPlane.Begin(new CoordinateSystem());
                                                    if (cut_side == 2)
                                                    {
                                                        this.cutSide = 3;
                                                    }
                                                    else
                                                    {
                                                        this.cutSide = 1;
                                                    }
                                                }
                                                // OrderHipPoints fills the origin, max-Y point and
                                                // two line points from the sections and the ridge.
                                                // If any of the four stays null, only the End below
                                                // runs.
                                                this.OrderHipPoints(ref cut_origin, ref maxYPoint, ref first_cut_line_p1, ref second_cut_line_p2, cutFaces[0], cutFaces[1], geometric_points);
                                                if (first_cut_line_p1 != null && second_cut_line_p2 != null && cut_origin != null && maxYPoint != null)
                                                {
                                                    // As seeded here, second_cut_line_vector runs to
                                                    // first_cut_line_p1 and first_cut_line_vector to
                                                    // second_cut_line_p2. For side 2, angle1 is measured
                                                    // from +X and angle2 from -X.
                                                    Vector ninetyDeg_X_axis = new Vector(100.0, 0.0, 0.0);
                                                    Vector second_cut_line_vector = new Vector(first_cut_line_p1 - cut_origin);
                                                    Vector first_cut_line_vector = new Vector(second_cut_line_p2 - cut_origin);
                                                    Vector secondLineReference = new Vector(-100.0, 0.0, 0.0);
                                                    double cutOriginX = cut_origin.X;
                                                    double topToOriginZ = 0.0;
                                                    Point greaterYRidgeEnd;
                                                    Point lesserYRidgeEnd;
                                                    // greaterYRidgeEnd is the ridge end with the greater Y; after
                                                    // the earlier swap, that is the second point unless
                                                    // the Y values are equal.
                                                    if (pelnovel.Compare.GT((geometric_points[0] as Point).Y, (geometric_points[1] as Point).Y))
                                                    {
                                                        greaterYRidgeEnd = (geometric_points[0] as Point);
                                                        lesserYRidgeEnd = (geometric_points[1] as Point);
                                                    }
                                                    else
                                                    {
                                                        greaterYRidgeEnd = (geometric_points[1] as Point);
                                                        lesserYRidgeEnd = (geometric_points[0] as Point);
                                                    }
                                                    // LengthMeasure is the X of the point OrderHipPoints
                                                    // returned as maxYPoint, in the plane begun above.
                                                    double lengthMeasure = maxYPoint.X;
                                                    double z = cut_origin.Z;
                                                    // The Z bounds come from the PLANECUTTED solid, not
                                                    // the NET or RAW one, and are read in the plane
                                                    // begun for this cut.
                                                    double maximumPoint_Z = planeCutSolid.MaximumPoint.Z;
                                                    double minimumPoint_Z = planeCutSolid.MinimumPoint.Z;
                                                    // The bounds are ordered so maximumPoint_Z is the
                                                    // larger one, and topToOriginZ is the distance from it to
                                                    // the cut origin. Example: a top of 200 and an
                                                    // origin Z of 120 give 80.
                                                    if (pelnovel.Compare.GT(minimumPoint_Z, maximumPoint_Z))
                                                    {
                                                        double swapZ = maximumPoint_Z;
                                                        maximumPoint_Z = minimumPoint_Z;
                                                        minimumPoint_Z = swapZ;
                                                    }
                                                    // risingDiagonal and fallingDiagonal lie in the XZ plane at +45 and
                                                    // -45 degrees to X.
                                                    Vector risingDiagonal = new Vector(100.0, 0.0, 100.0);
                                                    Vector fallingDiagonal = new Vector(100.0, 0.0, -100.0);
                                                    double orientation = 0.0;
                                                    // For side 1, both reference axes flip, each vector
                                                    // is reassigned to the other line point, and
                                                    // Orientation becomes 1. Side 2 keeps Orientation 0.
                                                    if (cut_side == 1)
                                                    {
                                                        secondLineReference.X = 100.0;
                                                        ninetyDeg_X_axis.X = -100.0;
                                                        second_cut_line_vector = new Vector(second_cut_line_p2 - cut_origin);
                                                        first_cut_line_vector = new Vector(first_cut_line_p1 - cut_origin);
                                                        orientation = 1.0;
                                                    }
                                                    // Each bevel is the angle between the ridge
                                                    // direction, from greaterYRidgeEnd to
                                                    // lesserYRidgeEnd, and the GetNormalVectorInPlane
                                                    // result. bevel1 uses the second line vector with
                                                    // risingDiagonal, and bevel2 the first with
                                                    // fallingDiagonal.
                                                    double angle2 = DoubleExtensions.ToDegrees(secondLineReference.GetAngleBetween(second_cut_line_vector));
                                                    double bevel1 = DoubleExtensions.ToDegrees(new Vector(lesserYRidgeEnd - greaterYRidgeEnd).GetAngleBetween(new Vector(pelnovel.Geo.GetNormalVectorInPlane(second_cut_line_vector, risingDiagonal))));
                                                    double angle1 = DoubleExtensions.ToDegrees(ninetyDeg_X_axis.GetAngleBetween(first_cut_line_vector));
                                                    double bevel2 = DoubleExtensions.ToDegrees(new Vector(lesserYRidgeEnd - greaterYRidgeEnd).GetAngleBetween(new Vector(pelnovel.Geo.GetNormalVectorInPlane(first_cut_line_vector, fallingDiagonal))));
                                                    // The stored side swaps against the plane choice:
                                                    // ABOVE_OR_LEFT now gives 3 or 1, and the other
                                                    // direction 4 or 2.
                                                    if (cutDirection == ExportConstants.cutDirection.ABOVE_OR_LEFT)
                                                    {
                                                        if (cut_side == 2)
                                                        {
                                                            this.cutSide = 3;
                                                        }
                                                        else
                                                        {
                                                            this.cutSide = 1;
                                                        }
                                                    }
                                                    else if (cut_side == 2)
                                                    {
                                                        this.cutSide = 4;
                                                    }
                                                    else
                                                    {
                                                        this.cutSide = 2;
                                                    }
                                                    // Example: 180 becomes 0, and 120 stays 120.
                                                    angle1 %= 180.0;
                                                    topToOriginZ = Math.Abs(maximumPoint_Z - z);
                                                    // The label joins cut_side, the final cutSide and
                                                    // processingIndex with two resource separators.
                                                    string sideLabel = cut_side.ToString() + ResourceBootstrap.LookupString(26735) + this.cutSide.ToString();
                                                    BoardPart board = this.processingWriter;
                                                    string label = sideLabel + ResourceBootstrap.LookupString(26741) + this.processingIndex.ToString();
                                                    ExportConstants.SC1ProcessingsTypes processingType = ExportConstants.SC1ProcessingsTypes.DoubleCut;
                                                    int side = this.cutSide;
                                                    int processingNumber = this.processingIndex;
                                                    // The parameters go in a fixed order of ten.
                                                    // CrossMeasure1 is the Z distance from the origin to
                                                    // second_cut_line_p2. Example: origin Z 120 and p2 Z
                                                    // 40 give 80.
                                                    ProcessingParameter[] parameters = new ProcessingParameter[]
                                                    {
                                                        new ProcessingParameter(ExportConstants.SC1ParametersTypes.Unused, cutOriginX),
                                                        new ProcessingParameter(ExportConstants.SC1ParametersTypes.LengthMeasure, lengthMeasure),
                                                        new ProcessingParameter(ExportConstants.SC1ParametersTypes.Unused, topToOriginZ),
                                                        new ProcessingParameter(ExportConstants.SC1ParametersTypes.CrossMeasure1, Math.Abs(second_cut_line_p2.Z - cut_origin.Z)),
                                                        new ProcessingParameter(ExportConstants.SC1ParametersTypes.CrossMeasure2, 0.0),
                                                        new ProcessingParameter(ExportConstants.SC1ParametersTypes.Angle1, angle1),
                                                        new ProcessingParameter(ExportConstants.SC1ParametersTypes.Bevel1, bevel1),
                                                        new ProcessingParameter(ExportConstants.SC1ParametersTypes.Angle2, angle2),
                                                        new ProcessingParameter(ExportConstants.SC1ParametersTypes.Bevel2, bevel2),
                                                        new ProcessingParameter(ExportConstants.SC1ParametersTypes.Orientation, orientation)
                                                    };
                                                    board.AddProcessing(new Processing(label, processingType, side, processingNumber, parameters));
                                                    // processingIndex rises after every processing
                                                    // added, so each Processing in the run gets its own
                                                    // number.
                                                    this.processingIndex++;
                                                    this.AddLogEntry(new ReportLine(part.Identifier.ID.ToString(), this.mainForm.Localization.GetText(ResourceBootstrap.LookupString(26750)), ExportConstants.eventType.INFO), false);
                                                    this.completedCount++;
                                                }
                                                setPlane.End();
                                            }
                                            else
                                            {
                                                // When the beyond-X test fails, each trimmed section
                                                // with more than three points is exported as a plane
                                                // cut through its points 0, 1 and 3. Example: a
                                                // four-point section is exported, a three-point one
                                                // is not.
                                                this.AddLogEntry(new ReportLine(part.Identifier.ID.ToString(), this.mainForm.Localization.GetText(ResourceBootstrap.LookupString(26649)), ExportConstants.eventType.INFO), false);
                                                if (cutFaces[0].Points.Count > 3)
                                                {
                                                    this.ExportPlaneCut(cutFaces[0].Points[0] as Point, cutFaces[0].Points[1] as Point, cutFaces[0].Points[3] as Point, currentPart, setPlane, minpoint, this.CompareByMaxX(part, currentPart), extentZ, isFrontOrBack, part.Identifier);
                                                }
                                                if (cutFaces[1].Points.Count > 3)
                                                {
                                                    this.ExportPlaneCut(cutFaces[1].Points[0] as Point, cutFaces[1].Points[1] as Point, cutFaces[1].Points[3] as Point, currentPart, setPlane, minpoint, this.CompareByMaxX(part, currentPart), extentZ, isFrontOrBack, part.Identifier);
                                                }
                                                // completedCount drops by one once this fallback
                                                // ends, whatever number of plane cuts ran above.
                                                this.completedCount--;
                                            }
                                        }
                                    }
                                    // This End pairs with the Begin that set the plane from localYPoint
                                    // or localZPoint.
                                    setPlane.End();
                                }
                                // && binds tighter than ||, so each key set pairs only with its
                                // own flag. Example: a name in valleyCutKeys with exportValleyCut
                                // off can still pass through longCutKeys if exportLongCut is on.
                                if (this.ridgeCutKeys.Contains(part.Name.ToUpper()) && this.Dialog.exportRidgeCut || (this.valleyCutKeys.Contains(part.Name.ToUpper()) && this.Dialog.exportValleyCut || (this.Dialog.exportLongCut && this.longCutKeys.Contains(cuttingPartName))))
                                {
                                    // planeCutPolygons and bodyPolygons are whatever the double-cut branch above
                                    // last assigned. When that branch ran, bodyPolygons comes from the
                                    // NORMAL solid instead of RAW.
                                    this.FilterParallelPolygons(cuttingPolygons, planeCutPolygons, bodyPolygons, ref cutFaces);
                                    bool planeBegun = false;
                                    // The cutting bounds come from the cutting part's default
                                    // solid. The main bounds are copied from the main part's
                                    // default solid in the active plane.
                                    Point maximumPoint = part.GetSolid().MaximumPoint;
                                    Point minimumPoint = part.GetSolid().MinimumPoint;
                                    Solid mainSolid = currentPart.GetSolid();
                                    Point mainMax = new Point(mainSolid.MaximumPoint);
                                    Point mainMin = new Point(mainSolid.MinimumPoint);
                                    // With one face, the first rule that matches picks the side
                                    // and its plane. Side 2 begins no plane, so planeBegun stays
                                    // false and no End is issued for it.
                                    if (cutFaces.Count == 1)
                                    {
                                        if (pelnovel.Compare.GT(maximumPoint.Z, netMinPoint.Z) && pelnovel.Compare.GT(minimumPoint.Z, netMinPoint.Z))
                                        {
                                            setPlane.AddPoints(new Point[]
                                            {
                                                mainMax,
                                                mainMin
                                            });
                                            setPlane.Begin(new CoordinateSystem(new Point(), new Vector(100.0, 0.0, 0.0), new Vector(0.0, 0.0, 100.0)));
                                            this.cutSide = 1;
                                            planeBegun = true;
                                        }
                                        else if (pelnovel.Compare.LT(maximumPoint.Y, netMaxPoint.Y) && pelnovel.Compare.LT(minimumPoint.Y, netMaxPoint.Y))
                                        {
                                            setPlane.AddPoints(new Point[]
                                            {
                                                mainMax,
                                                mainMin
                                            });
                                            setPlane.Begin(new CoordinateSystem(new Point(), new Vector(100.0, 0.0, 0.0), new Vector(0.0, -100.0, 0.0)));
                                            this.cutSide = 4;
                                            planeBegun = true;
                                        }
                                        else if (pelnovel.Compare.LT(maximumPoint.Z, netMaxPoint.Z) && pelnovel.Compare.LT(minimumPoint.Z, netMaxPoint.Z))
                                        {
                                            setPlane.AddPoints(new Point[]
                                            {
                                                mainMax,
                                                mainMin
                                            });
                                            setPlane.Begin(new CoordinateSystem(new Point(), new Vector(100.0, 0.0, 0.0), new Vector(0.0, 0.0, -100.0)));
                                            this.cutSide = 3;
                                            planeBegun = true;
                                        }
                                        else
                                        {
                                            this.cutSide = 2;
                                        }
                                    }
                                    else if (cutFaces.Count == 2)
                                    {
                                        Point commonPoint = new Point();
                                        Point secondOnlyPoint = new Point();
                                        Point firstOnlyPoint = new Point();
                                        // commonPoint becomes the last point of the second polygon
                                        // that is also in the first, and secondOnlyPoint the last one that
                                        // is not. firstOnlyPoint is the first point of the first polygon
                                        // missing from the second.
                                        foreach (Point facePoint in cutFaces[1].Points)
                                        {
                                            if (cutFaces[0].Points.Contains(facePoint))
                                            {
                                                commonPoint = new Point(facePoint);
                                            }
                                            else
                                            {
                                                secondOnlyPoint = new Point(facePoint);
                                            }
                                        }
                                        foreach (Point facePoint in cutFaces[0].Points)
                                        {
                                            if (!cutFaces[1].Points.Contains(facePoint))
                                            {
                                                firstOnlyPoint = new Point(facePoint);
                                                break;
                                            }
                                        }
                                        double lowY;
                                        double highY;
                                        double lowZ;
                                        double highZ;
                                        this.OrderValues(secondOnlyPoint.Y, firstOnlyPoint.Y, out lowY, out highY);
                                        this.OrderValues(secondOnlyPoint.Z, firstOnlyPoint.Z, out lowZ, out highZ);
                                        // commonPoint inside the Y span of secondOnlyPoint and firstOnlyPoint selects
                                        // side 1 or side 3 by Z. Outside that span, side 2 is
                                        // chosen when the cutting solid lies above net min Y,
                                        // otherwise side 4.
                                        if (IsInRange(highY, lowY, commonPoint.Y, true, true) && pelnovel.Compare.GT(maximumPoint.Z, netMinPoint.Z) && pelnovel.Compare.GT(minimumPoint.Z, netMinPoint.Z))
                                        {
                                            setPlane.AddPoints(new Point[]
                                            {
                                                mainMax,
                                                mainMin
                                            });
                                            setPlane.Begin(new CoordinateSystem(new Point(), new Vector(100.0, 0.0, 0.0), new Vector(0.0, 0.0, 100.0)));
                                            this.cutSide = 1;
                                            planeBegun = true;
                                        }
                                        else if (IsInRange(highY, lowY, commonPoint.Y, true, true) && pelnovel.Compare.LT(maximumPoint.Z, netMaxPoint.Z) && pelnovel.Compare.LT(minimumPoint.Z, netMaxPoint.Z))
                                        {
                                            setPlane.AddPoints(new Point[]
                                            {
                                                mainMax,
                                                mainMin
                                            });
                                            setPlane.Begin(new CoordinateSystem(new Point(), new Vector(100.0, 0.0, 0.0), new Vector(0.0, 0.0, -100.0)));
                                            this.cutSide = 3;
                                            planeBegun = true;
                                        }
                                        else if (!IsInRange(highY, lowY, commonPoint.Y, true, true) && pelnovel.Compare.GT(maximumPoint.Y, netMinPoint.Y) && pelnovel.Compare.GT(minimumPoint.Y, netMinPoint.Y))
                                        {
                                            this.cutSide = 2;
                                        }
                                        else
                                        {
                                            setPlane.AddPoints(new Point[]
                                            {
                                                mainMax,
                                                mainMin
                                            });
                                            setPlane.Begin(new CoordinateSystem(new Point(), new Vector(100.0, 0.0, 0.0), new Vector(0.0, -100.0, 0.0)));
                                            this.cutSide = 4;
                                            planeBegun = true;
                                        }
                                    }
                                    // The names do not match their roles: mainPart_min_z takes the
                                    // larger main Z bound and hipHeight the smaller one. Example:
                                    // mainMax.Z 240 and mainMin.Z 0 give 240 and 0.
                                    double hipHeight = 0.0;
                                    double diff_y = 0.0;
                                    double mainPart_min_z = 0.0;
                                    if (pelnovel.Compare.GT(mainMax.Z, mainMin.Z))
                                    {
                                        mainPart_min_z = mainMax.Z;
                                        hipHeight = mainMin.Z;
                                    }
                                    else
                                    {
                                        mainPart_min_z = mainMin.Z;
                                        hipHeight = mainMax.Z;
                                    }
                                    // diff_y takes the smaller main Y bound. HipHeight below is
                                    // measured from it.
                                    if (pelnovel.Compare.GT(mainMax.Y, mainMin.Y))
                                    {
                                        diff_y = mainMin.Y;
                                    }
                                    else
                                    {
                                        diff_y = mainMax.Y;
                                    }
                                    // One face is extended here into a two-face set by building a
                                    // second polygon from it, so the shared-edge step below can
                                    // run.
                                    if (cutFaces.Count == 1)
                                    {
                                        Polygon pairedPolygon = new Polygon();
                                        // double.MinValue marks that no point off both Z bounds
                                        // has been found. The EQ check below then falls back to
                                        // greatestY.
                                        double pairedY = double.MinValue;
                                        double pairedZ = 0.0;
                                        double greatestY = double.MinValue;
                                        foreach (Point facePoint in cutFaces[0].Points)
                                        {
                                            // The first point off both Z bounds of the main part
                                            // gives the Y and Z used for the made-up polygon.
                                            // Until such a point is found, the point with the
                                            // greatest Y is tracked as the fallback for pairedY.
                                            if (pelnovel.Compare.NE(facePoint.Z, mainMax.Z) && pelnovel.Compare.NE(facePoint.Z, mainMin.Z))
                                            {
                                                pairedY = facePoint.Y;
                                                pairedZ = facePoint.Z;
                                                break;
                                            }
                                            if (pelnovel.Compare.GT(facePoint.Y, greatestY))
                                            {
                                                greatestY = facePoint.Y;
                                                pairedZ = facePoint.Z;
                                            }
                                        }
                                        if (pelnovel.Compare.EQ(pairedY, double.MinValue))
                                        {
                                            pairedY = greatestY;
                                        }
                                        // The bound test uses the ordered bounds mainPart_min_z
                                        // and hipHeight. The move step uses the raw mainMax.Z and
                                        // mainMin.Z.
                                        bool touchesZBound = false;
                                        foreach (Point facePoint in cutFaces[0].Points)
                                        {
                                            if (pelnovel.Compare.EQ(facePoint.Z, mainPart_min_z) || pelnovel.Compare.EQ(facePoint.Z, hipHeight))
                                            {
                                                touchesZBound = true;
                                                break;
                                            }
                                        }
                                        // When that Z is off both bounds and the face touches a
                                        // bound, points on one bound are moved to the other bound
                                        // at Y pairedY.
                                        if (pelnovel.Compare.NE(pairedZ, mainPart_min_z) && pelnovel.Compare.NE(pairedZ, hipHeight) && touchesZBound)
                                        {
                                            foreach (Point facePoint in cutFaces[0].Points)
                                            {
                                                if (pelnovel.Compare.EQ(facePoint.Z, mainMax.Z))
                                                {
                                                    pairedPolygon.Points.Add(new Point(facePoint.X, pairedY, mainMin.Z));
                                                }
                                                else if (pelnovel.Compare.EQ(facePoint.Z, mainMin.Z))
                                                {
                                                    pairedPolygon.Points.Add(new Point(facePoint.X, pairedY, mainMax.Z));
                                                }
                                                else
                                                {
                                                    pairedPolygon.Points.Add(facePoint);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Otherwise every point away from pairedZ moves to z2:
                                            // 100 above mainPart_min_z when pairedZ lies on it, else
                                            // 100 below hipHeight. Example: mainPart_min_z 240
                                            // with pairedZ 240 gives z2 340. In the other case,
                                            // hipHeight 0 gives z2 -100.
                                            double z2;
                                            if (pelnovel.Compare.EQ(pairedZ, mainPart_min_z))
                                            {
                                                z2 = mainPart_min_z + 100.0;
                                            }
                                            else
                                            {
                                                z2 = hipHeight - 100.0;
                                            }
                                            foreach (Point facePoint in cutFaces[0].Points)
                                            {
                                                if (pelnovel.Compare.NE(facePoint.Z, pairedZ))
                                                {
                                                    pairedPolygon.Points.Add(new Point(facePoint.X, pairedY, z2));
                                                }
                                                else
                                                {
                                                    pairedPolygon.Points.Add(facePoint);
                                                }
                                            }
                                        }
                                        // The built polygon is added only if it has points. An
                                        // empty face leaves cutFaces at one entry, and no
                                        // processing is written.
                                        if (pairedPolygon.Points.Count > 0)
                                        {
                                            cutFaces.Add(pairedPolygon);
                                        }
                                    }
                                    // Reached with two faces that came in as a pair, or with one
                                    // face plus the polygon built above.
                                    if (cutFaces.Count == 2)
                                    {
                                        // Shared points are those that ArrayList.Contains finds in
                                        // both faces, which means it judges by Point.Equals.
                                        List<Point> sharedPoints = new List<Point>();
                                        foreach (Point facePoint in cutFaces[0].Points)
                                        {
                                            if (cutFaces[1].Points.Contains(facePoint))
                                            {
                                                sharedPoints.Add(new Point(facePoint));
                                            }
                                        }
                                        // Exactly two shared points, one common edge, are needed.
                                        // Any other count writes nothing.
                                        if (sharedPoints.Count == 2)
                                        {
                                            Point sharedPoint = sharedPoints[0];
                                            Point firstAdjacent = this.FindAdjacentPoint(cutFaces[0], sharedPoint, sharedPoints);
                                            Point secondAdjacent = this.FindAdjacentPoint(cutFaces[1], sharedPoint, sharedPoints);
                                            // After the swap, firstAdjacent is the adjacent point with
                                            // the higher Z.
                                            if (pelnovel.Compare.LT(firstAdjacent.Z, secondAdjacent.Z))
                                            {
                                                this.SwapPointCoordinates(ref firstAdjacent, ref secondAdjacent);
                                            }
                                            // HipHeight is the Y distance from the shared point to
                                            // the lower Y bound, and CrossMeas the Z distance to
                                            // the lower Z bound. Example: shared point Y 150 and Z
                                            // 80 with bounds 0 give 150 and 80.
                                            double hipLength = Math.Abs(sharedPoint.Y - diff_y);
                                            double crossMeas = Math.Abs(sharedPoint.Z - hipHeight);
                                            // The angle for firstAdjacent is measured from +Z and the
                                            // angle for secondAdjacent from -Z. Each is made negative
                                            // when its adjacent point lies at greater Y than the
                                            // shared point. Example: firstAdjacent minus the shared
                                            // point = (0, -50, 50) gives 45.
                                            double rotationAngle = DoubleExtensions.ToDegrees(new Vector(0.0, 0.0, 100.0).GetAngleBetween(new Vector(firstAdjacent - sharedPoint)));
                                            double rotationAngle2 = DoubleExtensions.ToDegrees(new Vector(0.0, 0.0, -100.0).GetAngleBetween(new Vector(secondAdjacent - sharedPoint)));
                                            if (pelnovel.Compare.GT(firstAdjacent.Y, sharedPoint.Y))
                                            {
                                                rotationAngle *= -1.0;
                                            }
                                            if (pelnovel.Compare.GT(secondAdjacent.Y, sharedPoint.Y))
                                            {
                                                rotationAngle2 *= -1.0;
                                            }
                                            // The label joins two resource strings, the current
                                            // cutSide, another resource and processingIndex.
                                            string sideLabel = ResourceBootstrap.LookupString(25731).ToString() + ResourceBootstrap.LookupString(26827) + this.cutSide.ToString();
                                            BoardPart board = this.processingWriter;
                                            string label = sideLabel + ResourceBootstrap.LookupString(26833) + this.processingIndex.ToString();
                                            ExportConstants.SC1ProcessingsTypes processingType = ExportConstants.SC1ProcessingsTypes.RidgeValleyCut;
                                            int side = this.cutSide;
                                            int processingNumber = this.processingIndex;
                                            ProcessingParameter[] parameters = new ProcessingParameter[4];
                                            parameters[0] = new ProcessingParameter(ExportConstants.SC1ParametersTypes.HipHeight, hipLength);
                                            parameters[1] = new ProcessingParameter(ExportConstants.SC1ParametersTypes.CrossMeas, crossMeas);
                                            // Angle1 takes the angle from secondAdjacent, and Angle2
                                            // takes the one from firstAdjacent.
                                            parameters[2] = new ProcessingParameter(ExportConstants.SC1ParametersTypes.Angle1, rotationAngle2);
                                            parameters[3] = new ProcessingParameter(ExportConstants.SC1ParametersTypes.Angle2, rotationAngle);
                                            board.AddProcessing(new Processing(label, processingType, side, processingNumber, parameters));
                                            this.processingIndex++;
                                            this.AddLogEntry(new ReportLine(part.Identifier.ID.ToString(), this.mainForm.Localization.GetText(ResourceBootstrap.LookupString(26843)), ExportConstants.eventType.INFO), false);
                                            this.completedCount++;
                                        }
                                    }
                                    // planeBegun is set only where a Begin was issued above, so
                                    // this End pairs with it.
                                    if (planeBegun)
                                    {
                                        setPlane.End();
                                    }
                                }
                                // A slot needs its key and exportSlot. The first rule below that
                                // matches picks the side; side 2 begins no plane.
                                if (this.slotKeys.Contains(part.Name.ToUpper()) && this.Dialog.exportSlot)
                                {
                                    bool planeBegun = false;
                                    Solid slotSolid = part.GetSolid();
                                    Point slotMax = new Point(slotSolid.MaximumPoint);
                                    Point slotMin = new Point(slotSolid.MinimumPoint);
                                    // A slot solid bound at or past raw max Y gives side 2. At or
                                    // below raw min Y gives side 4, at or above raw max Z gives
                                    // side 1, and anything else gives side 3.
                                    if (pelnovel.Compare.GE(slotMax.Y, rawMaxPoint.Y) || pelnovel.Compare.GE(slotMin.Y, rawMaxPoint.Y))
                                    {
                                        this.cutSide = 2;
                                    }
                                    else if (pelnovel.Compare.LE(slotMax.Y, rawMinPoint.Y) || pelnovel.Compare.LE(slotMin.Y, rawMinPoint.Y))
                                    {
                                        this.cutSide = 4;
                                        setPlane.Begin(new CoordinateSystem(new Point(), new Vector(100.0, 0.0, 0.0), new Vector(0.0, -100.0, 0.0)));
                                        planeBegun = true;
                                    }
                                    else if (pelnovel.Compare.GE(slotMax.Z, rawMaxPoint.Z) || pelnovel.Compare.GE(slotMin.Z, rawMaxPoint.Z))
                                    {
                                        this.cutSide = 1;
                                        setPlane.Begin(new CoordinateSystem(new Point(), new Vector(100.0, 0.0, 0.0), new Vector(0.0, 0.0, 100.0)));
                                        planeBegun = true;
                                    }
                                    else
                                    {
                                        this.cutSide = 3;
                                        setPlane.Begin(new CoordinateSystem(new Point(), new Vector(100.0, 0.0, 0.0), new Vector(0.0, 0.0, -100.0)));
                                        planeBegun = true;
                                    }
                                    // planeCutPolygons may have been reread under the double-cut
                                    // plane if that branch ran earlier for this same cutting part.
                                    List<Polygon> containedPolygons = this.FindContainedPolygons(part, planeCutPolygons);
                                    Polygon polygon_to_move = null;
                                    GeometricPlane xyPlane = new GeometricPlane(new Point(), new Vector(100.0, 0.0, 0.0), new Vector(0.0, 100.0, 0.0));
                                    GeometricPlane yzPlane = new GeometricPlane(new Point(), new Vector(0.0, 100.0, 0.0), new Vector(0.0, 0.0, 100.0));
                                    // The first contained face parallel to neither the XY nor the
                                    // YZ plane is chosen. A face lying in XZ passes this test, and
                                    // so does an inclined one.
                                    foreach (Polygon containedPolygon in containedPolygons)
                                    {
                                        GeometricPlane facePlane = GetPolygonPlane(containedPolygon);
                                        if (!Parallel.PlaneToPlane(facePlane, xyPlane) && !Parallel.PlaneToPlane(facePlane, yzPlane))
                                        {
                                            polygon_to_move = containedPolygon;
                                            break;
                                        }
                                    }
                                    // Without such a face, the slot solid is sliced by the XZ
                                    // plane at raw min Y + 1, and the section's points are
                                    // flattened to raw min Y. Example: raw min Y 0 slices at Y 1
                                    // and writes Y 0.
                                    if (polygon_to_move == null)
                                    {
                                        Solid sectionedSolid = part.GetSolid();
                                        ArrayList sections = sectionedSolid.Intersect(new Point(0.0, rawMinPoint.Y + 1.0, 0.0), new Point(100.0, rawMinPoint.Y + 1.0, 0.0), new Point(0.0, rawMinPoint.Y + 1.0, 100.0));
                                        if (sections != null && sections.Count > 0)
                                        {
                                            Polygon section = new Polygon();
                                            foreach (object item in (ArrayList)sections[0])
                                            {
                                                Point sectionPoint = (Point)item;
                                                section.Points.Add(new Point(sectionPoint.X, rawMinPoint.Y, sectionPoint.Z));
                                            }
                                            polygon_to_move = section;
                                        }
                                    }
                                    // No processing and no log entry are written when neither a
                                    // face nor a section was found. The End for the plane still
                                    // runs below.
                                    if (polygon_to_move != null)
                                    {
                                        // Each outline point is offered to two ExtremePoints
                                        // holders. Only their primary and secondary points are
                                        // read afterwards.
                                        ExtremePoints minXPoints = new ExtremePoints();
                                        ExtremePoints minZPoints = new ExtremePoints();
                                        foreach (Point outlinePoint in polygon_to_move.Points)
                                        {
                                            minXPoints.RecordMinX(outlinePoint);
                                            minZPoints.RecordMinZ(outlinePoint);
                                        }
                                        double orig_min_z;
                                        double orig_max_z;
                                        double orig_min_y;
                                        double orig_max_y;
                                        // OrderValues returns the smaller bound first. Only
                                        // orig_max_z and orig_min_y are read below.
                                        this.OrderValues(rawMinPoint.Z, rawMaxPoint.Z, out orig_min_z, out orig_max_z);
                                        this.OrderValues(rawMinPoint.Y, rawMaxPoint.Y, out orig_min_y, out orig_max_y);
                                        Vector normVec;
                                        // normVec always points toward greater X, so the Angle
                                        // against -Y does not depend on which of the two minZPoints points
                                        // is primary.
                                        if (pelnovel.Compare.GT(minZPoints.secondary.X, minZPoints.primary.X))
                                        {
                                            normVec = new Vector(minZPoints.secondary - minZPoints.primary);
                                        }
                                        else
                                        {
                                            normVec = new Vector(minZPoints.primary - minZPoints.secondary);
                                        }
                                        Point lowerMinXPoint;
                                        // lowerMinXPoint is whichever of the two points held by minXPoints has the
                                        // lower Z.
                                        if (pelnovel.Compare.LT(minXPoints.primary.Z, minXPoints.secondary.Z))
                                        {
                                            lowerMinXPoint = minXPoints.primary;
                                        }
                                        else
                                        {
                                            lowerMinXPoint = minXPoints.secondary;
                                        }
                                        // slotLength is the X span of the minZPoints pair, and
                                        // slotWidth the Z span of the minXPoints pair. Example: X
                                        // 200 and 350 give length 150.
                                        double lengthMeasure = minXPoints.primary.X;
                                        double slotLength = Math.Abs(minZPoints.secondary.X - minZPoints.primary.X);
                                        // Depth is the Y distance from the lower raw Y bound to
                                        // lowerMinXPoint. Example: raw min Y 0 and point Y 30 give
                                        // 30.
                                        double slotDepth = Math.Abs(orig_min_y - lowerMinXPoint.Y);
                                        double slotWidth = Math.Abs(minXPoints.primary.Z - minXPoints.secondary.Z);
                                        // CrossMeasure is the distance from raw max Z down to lowerMinXPoint,
                                        // plus half the slot width. Example: lowerMinXPoint.Z 100, raw max Z
                                        // 200 and width 40 give 120.
                                        double crossMeasure = Math.Abs(lowerMinXPoint.Z - orig_max_z) + slotWidth / 2.0;
                                        double slotAngle = DoubleExtensions.ToDegrees(new Vector(0.0, -100.0, 0.0).GetAngleBetween(normVec));
                                        BoardPart board = this.processingWriter;
                                        string label = ResourceBootstrap.LookupString(26867) + this.processingIndex.ToString();
                                        ExportConstants.SC1ProcessingsTypes processingType = ExportConstants.SC1ProcessingsTypes.Slot;
                                        int side = this.cutSide;
                                        int processingNumber = this.processingIndex;
                                        ProcessingParameter[] parameters = new ProcessingParameter[6];
                                        parameters[0] = new ProcessingParameter(ExportConstants.SC1ParametersTypes.LengthMeasure, lengthMeasure);
                                        parameters[1] = new ProcessingParameter(ExportConstants.SC1ParametersTypes.CrossMeasure, crossMeasure);
                                        parameters[2] = new ProcessingParameter(ExportConstants.SC1ParametersTypes.Length, slotLength);
                                        parameters[3] = new ProcessingParameter(ExportConstants.SC1ParametersTypes.Depth, slotDepth);
                                        parameters[4] = new ProcessingParameter(ExportConstants.SC1ParametersTypes.Width, slotWidth);
                                        parameters[5] = new ProcessingParameter(ExportConstants.SC1ParametersTypes.Angle, slotAngle);
                                        board.AddProcessing(new Processing(label, processingType, side, processingNumber, parameters));
                                        this.processingIndex++;
                                        this.AddLogEntry(new ReportLine(part.Identifier.ID.ToString(), this.mainForm.Localization.GetText(ResourceBootstrap.LookupString(26873)), ExportConstants.eventType.INFO), false);
                                        this.completedCount++;
                                    }
                                    // The End runs only when one of the slot sides began a plane;
                                    // side 2 skips it.
                                    if (planeBegun)
                                    {
                                        setPlane.End();
                                    }
                                }
                                // Drilling is taken for a name in drillingKeys or for a drill
                                // profile within drillMaxDiameter. exportDrilling is checked
                                // inside.
                                if (this.drillingKeys.Contains(part.Name.ToUpper()) || pelnovel.Compare.LE(profileDiameter, this.Dialog.drillMaxDiameter) && isDrillProfile != false)
                                {
                                    if (this.Dialog.exportDrilling)
                                    {
                                        double countersinkDiameter = 0.0;
                                        double drillDiameter = 0.0;
                                        double num35 = 0.0;
                                        double countersinkDepth = 0.0;
                                        Point drillStart = new Point();
                                        Point drillEnd = new Point();
                                        // drillStart and drillEnd are registered before Begin and set
                                        // afterwards to the cutting part's local origin and to its
                                        // raw max X on the local X axis. WriteCut receives them
                                        // after End.
                                        setPlane.AddPoints(new Point[]
                                        {
                                            drillStart,
                                            drillEnd
                                        });
                                        // The cutting part's own plane is active from here to the
                                        // End before WriteCut, so the probes and sections below
                                        // run in its local axes.
                                        setPlane.Begin(part.GetCoordinateSystem());
                                        drillStart.X = 0.0;
                                        drillStart.Y = 0.0;
                                        drillStart.Z = 0.0;
                                        drillEnd.X = part.GetSolid(Solid.SolidCreationTypeEnum.RAW).MaximumPoint.X;
                                        drillEnd.Y = 0.0;
                                        drillEnd.Z = 0.0;
                                        // This is a line at local X 0.26 spanning ±50000 in Y
                                        // through the raw cutting solid. After duplicates are
                                        // removed, exactly two hits give the diameter, which is
                                        // used for both countersinkDiameter and drillDiameter.
                                        Point probeStart = new Point(0.26, 50000.0, 0.0);
                                        Point probeEnd = new Point(0.26, -50000.0, 0.0);
                                        ArrayList hits = part.GetSolid(Solid.SolidCreationTypeEnum.RAW).Intersect(probeStart, probeEnd);
                                        // A profile string containing '*' replaces the probe hits
                                        // with the section of the raw cutting solid by the local
                                        // XY plane.
                                        if (part.Profile.ProfileString.Contains('*'))
                                        {
                                            hits = part.GetSolid(Solid.SolidCreationTypeEnum.RAW).Intersect(new Point(), new Point(100.0, 0.0, 0.0), new Point(0.0, 100.0, 0.0));
                                            ArrayList sectionPoints = hits[0] as ArrayList;
                                            List<List<Point>> pointPairs = new List<List<Point>>();
                                            // Each remaining point is paired with the first later
                                            // point of exactly equal X, because boxed doubles are
                                            // compared with Equals. A point with no partner is
                                            // dropped. Example: X 0, 0, 40, 40, 250, 250 form
                                            // three pairs.
                                            while (sectionPoints.Count > 0)
                                            {
                                                Point pairFirst = sectionPoints[0] as Point;
                                                sectionPoints.RemoveAt(0);
                                                Point pairSecond = null;
                                                for (int l = 0; l < sectionPoints.Count; l++)
                                                {
                                                    if (object.Equals(pairFirst.X, (sectionPoints[l] as Point).X))
                                                    {
                                                        pairSecond = (sectionPoints[l] as Point);
                                                        sectionPoints.RemoveAt(l);
                                                        break;
                                                    }
                                                }
                                                if (pairSecond != null)
                                                {
                                                    pointPairs.Add(new List<Point>
                                                    {
                                                        pairFirst,
                                                        pairSecond
                                                    });
                                                }
                                            }
                                            // The depth is set only from exactly three pairs; any
                                            // other pair count leaves countersinkDepth at 0.
                                            if (pointPairs.Count == 3)
                                            {
                                                double[] pairXs = new double[]
                                                {
                                                    pointPairs[0][0].X,
                                                    pointPairs[1][0].X,
                                                    pointPairs[2][0].X
                                                };
                                                bool sorted = true;
                                                int unsortedCount;
                                                // This is a bubble sort with early exit over the
                                                // three pair X values, and countersinkDepth takes the middle
                                                // one. Example: 0, 250 and 40 sort to 0, 40, 250 and
                                                // give 40.
                                                for (unsortedCount = 3; unsortedCount > 0; unsortedCount--)
                                                {
                                                    sorted = true;
                                                    for (int m = 1; m < unsortedCount; m++)
                                                    {
                                                        if (pelnovel.Compare.LT(pairXs[m], pairXs[m - 1]))
                                                        {
                                                            double swapX = pairXs[m];
                                                            pairXs[m] = pairXs[m - 1];
                                                            pairXs[m - 1] = swapX;
                                                            sorted = false;
                                                        }
                                                    }
                                                    if (sorted)
                                                    {
                                                        break;
                                                    }
                                                }
                                                countersinkDepth = pairXs[1];
                                            }
                                            // Only letters are removed, so digits, '*', '.', ','
                                            // and any other non-letter characters stay for the
                                            // split.
                                            string profileDigits = "";
                                            string profileString = part.Profile.ProfileString;
                                            for (int charIndex = 0; charIndex < profileString.Length; charIndex++)
                                            {
                                                char c = profileString[charIndex];
                                                if (!char.IsLetter(c))
                                                {
                                                    profileDigits += c;
                                                }
                                            }
                                            // Letters are stripped and the rest is split on '*'.
                                            // Only a four-field result is used: field 1 goes to
                                            // countersinkDiameter, field 0 to drillDiameter and field 3 to num35, while
                                            // field 2 is skipped. Example: "X20*30*5*100" becomes
                                            // "20*30*5*100", giving countersinkDiameter 30, drillDiameter 20 and num35
                                            // 100. A field that does not parse stays 0.
                                            string[] profileFields = profileDigits.Split(new char[]
                                            {
                                                '*'
                                            });
                                            if (profileFields.Length == 4)
                                            {
                                                // These parses use the current culture, unlike the
                                                // invariant-culture parse of the drill prefix
                                                // diameter.
                                                double.TryParse(profileFields[1], out countersinkDiameter);
                                                double.TryParse(profileFields[0], out drillDiameter);
                                                double.TryParse(profileFields[3], out num35);
                                            }
                                        }
                                        else if (hits != null && hits.Count > 0)
                                        {
                                            // Without '*', duplicate hits are removed first.
                                            // Exactly two distinct hits are needed; otherwise both
                                            // diameters stay 0 when WriteCut is called.
                                            this.RemoveDuplicatePoints(ref hits);
                                            if (hits.Count == 2)
                                            {
                                                Point firstHit = hits[0] as Point;
                                                Point secondHit = hits[1] as Point;
                                                countersinkDiameter = Distance.PointToPoint(firstHit, secondHit);
                                                drillDiameter = countersinkDiameter;
                                            }
                                        }
                                        setPlane.End();
                                        // WriteCut is called after End, with the registered start
                                        // and end points, the main part's raw solid and bounds,
                                        // both diameters and the depth.
                                        this.WriteCut(drillStart, drillEnd, ref setPlane, rawSolid, rawMaxPoint, rawMinPoint, countersinkDiameter, drillDiameter, countersinkDepth, part.Identifier);
                                    }
                                }
                                if (this.lapKeys.Contains(part.Name.ToUpper()) && this.Dialog.exportLap)
                                {
                                    // WriteNotchProcessing gets the plane-cut faces, net and raw
                                    // bounds and the active SetPlane. The lap needs its key and
                                    // exportLap.
                                    this.WriteNotchProcessing(part, planeCutPolygons, netMaxPoint, netMinPoint, rawMinPoint, rawMaxPoint, currentPart, setPlane);
                                }
                                if (this.birdsMouthKeys.Contains(part.Name.ToUpper()) && this.Dialog.exportBirdsMouth)
                                {
                                    Point bird_clipping_vec;
                                    if (rotation == Position.RotationEnum.FRONT || rotation == Position.RotationEnum.BACK)
                                    {
                                        bird_clipping_vec = new Point(0.0, 0.0, 100.0);
                                    }
                                    else
                                    {
                                        bird_clipping_vec = new Point(0.0, 100.0, 0.0);
                                    }
                                    // The first plane is begun here, with Y along local Z for
                                    // FRONT or BACK. A second plane is stacked below, and both are
                                    // closed by the two Ends at the end of this branch.
                                    setPlane.Begin(new CoordinateSystem(new Point(), new Vector(100.0, 0.0, 0.0), new Vector(bird_clipping_vec)));
                                    Point maximumPoint2 = part.GetSolid().MaximumPoint;
                                    Point minimumPoint2 = part.GetSolid().MinimumPoint;
                                    double upperRawZ;
                                    double lowerRawZ;
                                    // The raw bounds are ordered so the upper and lower values
                                    // hold whatever the Begin above made of the registered raw
                                    // points.
                                    if (pelnovel.Compare.GT(rawMaxPoint.Z, rawMinPoint.Z))
                                    {
                                        upperRawZ = rawMaxPoint.Z;
                                        lowerRawZ = rawMinPoint.Z;
                                    }
                                    else
                                    {
                                        upperRawZ = rawMinPoint.Z;
                                        lowerRawZ = rawMaxPoint.Z;
                                    }
                                    double upperRawY;
                                    double lowerRawY;
                                    if (pelnovel.Compare.GT(rawMaxPoint.Y, rawMinPoint.Y))
                                    {
                                        upperRawY = rawMaxPoint.Y;
                                        lowerRawY = rawMinPoint.Y;
                                    }
                                    else
                                    {
                                        upperRawY = rawMinPoint.Y;
                                        lowerRawY = rawMaxPoint.Y;
                                    }
                                    Point rotationPoint;
                                    // Cutting Z bounds both above the lower raw Z give side 4, and
                                    // both below the upper raw Z give side 2. Both Y above the
                                    // lower raw Y while the Z bounds straddle it gives side 1, and
                                    // anything else gives side 3.
                                    if (pelnovel.Compare.GT(maximumPoint2.Z, lowerRawZ) && pelnovel.Compare.GT(minimumPoint2.Z, lowerRawZ))
                                    {
                                        this.cutSide = 4;
                                        rotationPoint = new Point(0.0, 0.0, 100.0);
                                    }
                                    else if (pelnovel.Compare.LT(maximumPoint2.Z, upperRawZ) && pelnovel.Compare.LT(minimumPoint2.Z, upperRawZ))
                                    {
                                        this.cutSide = 2;
                                        rotationPoint = new Point(0.0, 0.0, -100.0);
                                    }
                                    else if (pelnovel.Compare.GT(maximumPoint2.Y, lowerRawY) && pelnovel.Compare.GT(minimumPoint2.Y, lowerRawY) && ((pelnovel.Compare.GT(maximumPoint2.Z, lowerRawZ) && pelnovel.Compare.LE(minimumPoint2.Z, lowerRawZ)) || (pelnovel.Compare.LE(maximumPoint2.Z, lowerRawZ) && pelnovel.Compare.GT(minimumPoint2.Z, lowerRawZ))))
                                    {
                                        this.cutSide = 1;
                                        rotationPoint = new Point(0.0, 100.0, 0.0);
                                    }
                                    else
                                    {
                                        this.cutSide = 3;
                                        rotationPoint = new Point(0.0, -100.0, 0.0);
                                    }
                                    // The second plane keeps X and takes rotationPoint as Y, so
                                    // the section below is taken facing the chosen side.
                                    setPlane.Begin(new CoordinateSystem(new Point(), new Vector(100.0, 0.0, 0.0), new Vector(rotationPoint)));
                                    ArrayList sections = part.GetSolid().Intersect(new Point(), new Point(100.0, 0.0, 0.0), new Point(0.0, 100.0, 0.0));
                                    // The section must have more than two points. Otherwise only
                                    // the two Ends run and no processing is written.
                                    if (sections != null && sections.Count > 0 && (sections[0] as ArrayList).Count > 2)
                                    {
                                        ArrayList sectionPoints = sections[0] as ArrayList;
                                        // Each pass removes the point with the greatest Y. The
                                        // loop stops at three points or when the pass index
                                        // reaches the shrinking count. Example: six points end at
                                        // three.
                                        for (int pass = 0; pass < sectionPoints.Count; pass++)
                                        {
                                            if (sectionPoints.Count == 3)
                                            {
                                                break;
                                            }
                                            int index = 0;
                                            double highestY = double.MinValue;
                                            for (int l2 = 0; l2 < sectionPoints.Count; l2++)
                                            {
                                                if (pelnovel.Compare.GT((sectionPoints[l2] as Point).Y, highestY))
                                                {
                                                    highestY = (sectionPoints[l2] as Point).Y;
                                                    index = l2;
                                                }
                                            }
                                            sectionPoints.RemoveAt(index);
                                        }
                                        // Two bubble passes by X are enough to order three points,
                                        // so sectionPoints[1] ends with the middle X.
                                        for (int sortPass = 0; sortPass < 2; sortPass++)
                                        {
                                            for (int pointIndex = 0; pointIndex < sectionPoints.Count - 1; pointIndex++)
                                            {
                                                if (pelnovel.Compare.GT((sectionPoints[pointIndex] as Point).X, (sectionPoints[pointIndex + 1] as Point).X))
                                                {
                                                    Point swapPoint = sectionPoints[pointIndex] as Point;
                                                    sectionPoints[pointIndex] = sectionPoints[pointIndex + 1];
                                                    sectionPoints[pointIndex + 1] = swapPoint;
                                                }
                                            }
                                        }
                                        // upperRawY is read again from the raw bounds under the
                                        // stacked planes. It sets the reference for Depth.
                                        if (pelnovel.Compare.GT(rawMaxPoint.Y, rawMinPoint.Y))
                                        {
                                            upperRawY = rawMaxPoint.Y;
                                        }
                                        else
                                        {
                                            upperRawY = rawMinPoint.Y;
                                        }
                                        // Depth is the Y distance from upperRawY to the middle
                                        // point. Example: upperRawY 200 and point Y 150 give 50.
                                        // The slope is measured from -X to the middle-to-third
                                        // point vector.
                                        double lengthMeasure = (sectionPoints[1] as Point).X;
                                        double depth = Math.Abs(upperRawY - (sectionPoints[1] as Point).Y);
                                        double roofSlopeAngle = DoubleExtensions.ToDegrees(new Vector(-100.0, 0.0, 0.0).GetAngleBetween(new Vector((sectionPoints[1] as Point) - (sectionPoints[2] as Point))));
                                        string sideLabel = ResourceBootstrap.LookupString(25731).ToString() + ResourceBootstrap.LookupString(26827) + this.cutSide.ToString();
                                        BoardPart board = this.processingWriter;
                                        string label = sideLabel + ResourceBootstrap.LookupString(26762) + this.processingIndex.ToString();
                                        ExportConstants.SC1ProcessingsTypes processingType = ExportConstants.SC1ProcessingsTypes.BirdsMouth;
                                        int side = this.cutSide;
                                        int processingNumber = this.processingIndex;
                                        ProcessingParameter[] parameters = new ProcessingParameter[4];
                                        parameters[0] = new ProcessingParameter(ExportConstants.SC1ParametersTypes.LengthMeasure, lengthMeasure);
                                        parameters[1] = new ProcessingParameter(ExportConstants.SC1ParametersTypes.RoofSlopeAngle, roofSlopeAngle);
                                        parameters[2] = new ProcessingParameter(ExportConstants.SC1ParametersTypes.Depth, depth);
                                        // PurlinWidth is always written as 0 here.
                                        parameters[3] = new ProcessingParameter(ExportConstants.SC1ParametersTypes.PurlinWidth, 0.0);
                                        board.AddProcessing(new Processing(label, processingType, side, processingNumber, parameters));
                                        this.processingIndex++;
                                        this.AddLogEntry(new ReportLine(part.Identifier.ID.ToString(), this.mainForm.Localization.GetText(ResourceBootstrap.LookupString(26774)), ExportConstants.eventType.INFO), false);
                                        this.completedCount++;
                                    }
                                    setPlane.End();
                                    setPlane.End();
                                }
                                if (this.housingKeys.Contains(part.Name.ToUpper()) && this.Dialog.exportHousing)
                                {
                                    // Housing is handed to WriteCutProcessing with the raw bounds
                                    // and the FRONT/BACK flag, when the name is in housingKeys and
                                    // exportHousing is set.
                                    this.WriteCutProcessing(part, rawMaxPoint, rawMinPoint, currentPart, isFrontOrBack);
                                }
                                if (this.blockHouseKeys.Contains(part.Name.ToUpper()) && this.Dialog.exportBlockHouseHL)
                                {
                                    Point cuttingMin;
                                    Point cuttingMax;
                                    Point partMin;
                                    Point partMax;
                                    // GetSolidBounds returns the cutting and main bounds. They are
                                    // registered below before the groove plane is begun.
                                    this.GetSolidBounds(part, currentPart, out cuttingMin, out cuttingMax, out partMin, out partMax);
                                    Point upperMaxXPoint = null;
                                    Point lowerMaxXPoint = null;
                                    Point planeYAxis = new Point(0.0, 100.0, 0.0);
                                    // Side 1, with Y along Z, is used when cuttingMax.Y is at least
                                    // partMax.Y and cuttingMin.Y is at most partMin.Y. Otherwise side
                                    // 2 is used, with Y along Y.
                                    if (pelnovel.Compare.GE(cuttingMax.Y, partMax.Y) && pelnovel.Compare.LE(cuttingMin.Y, partMin.Y))
                                    {
                                        planeYAxis = new Point(0.0, 0.0, 100.0);
                                        this.cutSide = 1;
                                    }
                                    else
                                    {
                                        this.cutSide = 2;
                                    }
                                    setPlane.AddPoints(new Point[]
                                    {
                                        cuttingMin,
                                        cuttingMax,
                                        partMin,
                                        partMax
                                    });
                                    setPlane.Begin(new CoordinateSystem(new Point(), new Vector(100.0, 0.0, 0.0), new Vector(planeYAxis)));
                                    List<Polygon> containedPolygons = this.FindContainedPolygons(part, planeCutPolygons);
                                    Polygon grooveFace = null;
                                    // The groove face is the first contained face whose points all
                                    // share the Y of its first point, within the Compare
                                    // tolerance.
                                    foreach (Polygon containedPolygon in containedPolygons)
                                    {
                                        bool sameY = true;
                                        foreach (Point polygonPoint in containedPolygon.Points)
                                        {
                                            if (pelnovel.Compare.NE(polygonPoint.Y, (containedPolygon.Points[0] as Point).Y))
                                            {
                                                sameY = false;
                                                break;
                                            }
                                        }
                                        if (sameY)
                                        {
                                            grooveFace = containedPolygon;
                                            break;
                                        }
                                    }
                                    ExtremePoints minXPoints = new ExtremePoints();
                                    // With no groove face, both max-X points stay null and only
                                    // the End runs.
                                    if (grooveFace != null)
                                    {
                                        ExtremePoints maxXPoints = new ExtremePoints();
                                        foreach (Point grooveFacePoint in grooveFace.Points)
                                        {
                                            maxXPoints.RecordMaxX(grooveFacePoint);
                                            minXPoints.RecordMinX(grooveFacePoint);
                                        }
                                        // upperMaxXPoint is the max-X point with the higher Z, and
                                        // lowerMaxXPoint is the one with the lower Z.
                                        if (pelnovel.Compare.GT(maxXPoints.primary.Z, maxXPoints.secondary.Z))
                                        {
                                            upperMaxXPoint = new Point(maxXPoints.primary);
                                            lowerMaxXPoint = new Point(maxXPoints.secondary);
                                        }
                                        else
                                        {
                                            upperMaxXPoint = new Point(maxXPoints.secondary);
                                            lowerMaxXPoint = new Point(maxXPoints.primary);
                                        }
                                    }
                                    if (upperMaxXPoint != null && lowerMaxXPoint != null)
                                    {
                                        double sideDepth;
                                        double oppositeDepth;
                                        // ComputeCutOffsets also receives booleanCuts, which holds all
                                        // boolean parts of this part.
                                        this.ComputeCutOffsets(cuttingMin, partMin, partMax, upperMaxXPoint, lowerMaxXPoint, out sideDepth, out oppositeDepth, booleanCuts);
                                        Point minXPoint = new Point(minXPoints.primary);
                                        // LengthMeasure is the X of the lower max-X point. The
                                        // angle is measured from +Z to the lower-to-upper vector.
                                        // Example: a vertical edge gives 0.
                                        double lengthMeasure = lowerMaxXPoint.X;
                                        Vector normVec2 = new Vector(upperMaxXPoint - lowerMaxXPoint);
                                        double grooveAngle = DoubleExtensions.ToDegrees(new Vector(0.0, 0.0, 100.0).GetAngleBetween(normVec2));
                                        pelnovel.SetPlane setPlane2 = new pelnovel.SetPlane(this.Model);
                                        setPlane2.AddPoints(new Point[]
                                        {
                                            minXPoint,
                                            upperMaxXPoint
                                        });
                                        // setPlane2's X axis is normVec2 turned 90 degrees in XZ,
                                        // (nz, ny, -nx), and Width is the X distance from minXPoint
                                        // to upperMaxXPoint read while that plane is active. Example:
                                        // normVec2 (0, 0, 100) gives an X axis of (100, 0, 0).
                                        setPlane2.Begin(new CoordinateSystem(upperMaxXPoint, new Vector(normVec2.Z, normVec2.Y, -normVec2.X), new Vector(0.0, 100.0, 0.0)));
                                        double grooveWidth = Math.Abs(minXPoint.X - upperMaxXPoint.X);
                                        setPlane2.End();
                                        double grooveSide = 0.0;
                                        double grooveOpposite = 0.0;
                                        // Depth defaults to oppositeDepth and switches to sideDepth when sideDepth
                                        // is positive. When neither is positive, both groove flags
                                        // stay 0 and the depth is oppositeDepth.
                                        double grooveDepth = oppositeDepth;
                                        if (pelnovel.Compare.GT(sideDepth, 0.0))
                                        {
                                            grooveSide = 1.0;
                                            grooveDepth = sideDepth;
                                        }
                                        if (pelnovel.Compare.GT(oppositeDepth, 0.0))
                                        {
                                            grooveOpposite = 1.0;
                                        }
                                        // When both groove flags are set but the depths differ,
                                        // the opposite-side groove is written first as its own
                                        // processing with depth oppositeDepth. grooveOpposite is then cleared, so
                                        // the processing below carries only the side groove with
                                        // depth sideDepth. Example: sideDepth 20 and oppositeDepth 30 give two
                                        // processings, depth 30 then depth 20. sideDepth and oppositeDepth
                                        // both 20 give one processing with both flags and depth
                                        // 20.
                                        if (grooveSide == 1.0 && grooveOpposite == 1.0 && pelnovel.Compare.NE(sideDepth, oppositeDepth))
                                        {
                                            grooveOpposite = 0.0;
                                            BoardPart grooveOppBoard = this.processingWriter;
                                            string grooveOppLabel = ResourceBootstrap.LookupString(26800) + this.processingIndex.ToString();
                                            ExportConstants.SC1ProcessingsTypes grooveOppType = ExportConstants.SC1ProcessingsTypes.BlockHouseHalfLap;
                                            int grooveOppSide = this.cutSide;
                                            int grooveOppNumber = this.processingIndex;
                                            ProcessingParameter[] grooveOppParameters = new ProcessingParameter[10];
                                            // This extra processing keeps every value of the main
                                            // one except the groove flags and depth. It has no log
                                            // entry of its own and does not raise completedCount.
                                            grooveOppParameters[0] = new ProcessingParameter(ExportConstants.SC1ParametersTypes.GrooveSide, 0.0);
                                            grooveOppParameters[1] = new ProcessingParameter(ExportConstants.SC1ParametersTypes.GrooveOpp, 1.0);
                                            grooveOppParameters[2] = new ProcessingParameter(ExportConstants.SC1ParametersTypes.LengthMeasure, lengthMeasure);
                                            grooveOppParameters[3] = new ProcessingParameter(ExportConstants.SC1ParametersTypes.CrossMeasure, 0.0);
                                            grooveOppParameters[4] = new ProcessingParameter(ExportConstants.SC1ParametersTypes.CrossMeasLimit, 0.0);
                                            grooveOppParameters[5] = new ProcessingParameter(ExportConstants.SC1ParametersTypes.Width, grooveWidth);
                                            grooveOppParameters[6] = new ProcessingParameter(ExportConstants.SC1ParametersTypes.WidthOrientation, 1.0);
                                            grooveOppParameters[7] = new ProcessingParameter(ExportConstants.SC1ParametersTypes.Depth, oppositeDepth);
                                            grooveOppParameters[8] = new ProcessingParameter(ExportConstants.SC1ParametersTypes.Angle, grooveAngle);
                                            grooveOppParameters[9] = new ProcessingParameter(ExportConstants.SC1ParametersTypes.Bevel, 0.0);
                                            grooveOppBoard.AddProcessing(new Processing(grooveOppLabel, grooveOppType, grooveOppSide, grooveOppNumber, grooveOppParameters));
                                            this.processingIndex++;
                                        }
                                        BoardPart board = this.processingWriter;
                                        string label = ResourceBootstrap.LookupString(26800) + this.processingIndex.ToString();
                                        ExportConstants.SC1ProcessingsTypes processingType = ExportConstants.SC1ProcessingsTypes.BlockHouseHalfLap;
                                        int side = this.cutSide;
                                        int processingNumber = this.processingIndex;
                                        ProcessingParameter[] parameters = new ProcessingParameter[10];
                                        parameters[0] = new ProcessingParameter(ExportConstants.SC1ParametersTypes.GrooveSide, grooveSide);
                                        parameters[1] = new ProcessingParameter(ExportConstants.SC1ParametersTypes.GrooveOpp, grooveOpposite);
                                        parameters[2] = new ProcessingParameter(ExportConstants.SC1ParametersTypes.LengthMeasure, lengthMeasure);
                                        parameters[3] = new ProcessingParameter(ExportConstants.SC1ParametersTypes.CrossMeasure, 0.0);
                                        parameters[4] = new ProcessingParameter(ExportConstants.SC1ParametersTypes.CrossMeasLimit, 0.0);
                                        parameters[5] = new ProcessingParameter(ExportConstants.SC1ParametersTypes.Width, grooveWidth);
                                        parameters[6] = new ProcessingParameter(ExportConstants.SC1ParametersTypes.WidthOrientation, 1.0);
                                        parameters[7] = new ProcessingParameter(ExportConstants.SC1ParametersTypes.Depth, grooveDepth);
                                        parameters[8] = new ProcessingParameter(ExportConstants.SC1ParametersTypes.Angle, grooveAngle);
                                        parameters[9] = new ProcessingParameter(ExportConstants.SC1ParametersTypes.Bevel, 0.0);
                                        board.AddProcessing(new Processing(label, processingType, side, processingNumber, parameters));
                                        this.processingIndex++;
                                        this.AddLogEntry(new ReportLine(part.Identifier.ID.ToString(), this.mainForm.Localization.GetText(ResourceBootstrap.LookupString(26944)), ExportConstants.eventType.INFO), false);
                                        this.completedCount++;
                                    }
                                    // This End closes the groove plane begun above, whether or not
                                    // a processing was written.
                                    setPlane.End();
                                }
                            }
                            else
                            {
                                // The error entry joins the part name, a resource separator and a
                                // localized message, and partCounter counts it for the summary.
                                this.AddLogEntry(new ReportLine(part.Identifier.ID.ToString(), part.Name + ResourceBootstrap.LookupString(25837) + this.mainForm.Localization.GetText(ResourceBootstrap.LookupString(26974)), ExportConstants.eventType.ERROR), false);
                                this.partCounter++;
                            }
                        }
                    }
                    // Bolt holes are read only when exportDrilling is set, and they all use the
                    // main part's raw solid.
                    if (this.Dialog.exportDrilling)
                    {
                        while (bolts.MoveNext())
                        {
                            // Every bolt position in the group is handled on its own under the
                            // group's coordinate system.
                            BoltGroup boltGroup = bolts.Current as BoltGroup;
                            foreach (Point boltPosition in boltGroup.BoltPositions)
                            {
                                Point entryPoint = new Point();
                                Point exitPoint = new Point();
                                // p17 and p18 lie 50000 along X and along Z. After the Begin they
                                // go to GetCutDirectionFromPoints.
                                Point p17 = new Point(50000.0, 0.0, 0.0);
                                Point p18 = new Point(0.0, 0.0, 50000.0);
                                setPlane.AddPoints(new Point[]
                                {
                                    boltPosition,
                                    entryPoint,
                                    exitPoint,
                                    p17,
                                    p18
                                });
                                // The bolt group's plane makes local Z the bolt axis, so the probe
                                // below runs along it.
                                setPlane.Begin(boltGroup.GetCoordinateSystem());
                                // The probe runs from Z +50000 to -50000 through the bolt position
                                // and is intersected with the raw solid.
                                Point lineTop = new Point(boltPosition.X, boltPosition.Y, 50000.0);
                                Point lineBottom = new Point(boltPosition.X, boltPosition.Y, -50000.0);
                                ArrayList hits = rawSolid.Intersect(lineTop, lineBottom);
                                // Exactly two hits are needed. Any other count only closes the
                                // plane and skips the hole.
                                if (hits != null && hits.Count == 2)
                                {
                                    // The hits are copied into the registered entry and exit
                                    // points, so those objects carry the hole ends into WriteCut.
                                    this.CopyPoint(hits[0] as Point, ref entryPoint);
                                    this.CopyPoint(hits[1] as Point, ref exitPoint);
                                    this.GetCutDirectionFromPoints(new Point[]
                                    {
                                        p17,
                                        p18
                                    });
                                    setPlane.End();
                                    // The hole diameter is bolt size plus tolerance. Example: size
                                    // 12 and tolerance 2 give 14, passed as both diameters with
                                    // depth 0.
                                    double holeDiameter = boltGroup.BoltSize + boltGroup.Tolerance;
                                    this.WriteCut(entryPoint, exitPoint, ref setPlane, rawSolid, rawMaxPoint, rawMinPoint, holeDiameter, holeDiameter, 0.0, boltGroup.Identifier);
                                }
                                else
                                {
                                    setPlane.End();
                                }
                            }
                        }
                    }
                    // Only a first-of-kind part reaches this line, so Parts holds one BoardPart
                    // per kind.
                    this.Parts.Add(this.processingWriter);
                }
                progressForm.SetExportLabel(j + 1, modelParts.Count);
                // Two Ends close this part's planes before the loop moves on.
                setPlane.End();
                setPlane.End();
            }
            // The exporter receives this.parts together with the dialog settings. The saved work
            // plane is restored only after the export and the prompt.
            SC1XmlExporter exporter = new SC1XmlExporter(this.parts, this.Dialog);
            exporter.Export();
            Operation.DisplayPrompt(this.mainForm.Localization.GetText(ResourceBootstrap.LookupString(27007)));
            this.Model.GetWorkPlaneHandler().SetCurrentTransformationPlane(currentTransformationPlane);
        }
        else
        {
            this.mainForm.SetErrorLabelText(this.mainForm.Localization.GetText(ResourceBootstrap.LookupString(26907)));
            foreach (string queuedName in this.queuedNames)
            {
                // Each queued name becomes its own ERROR entry with no timestamp argument.
                ReportLine logInfoMsg = new ReportLine(queuedName, ExportConstants.eventType.ERROR);
                this.AddLogEntry(logInfoMsg, false);
            }
        }
        // The summary formats completedCount and partCounter into resource format strings. It is
        // built on both paths, so a blocked export reports two zeros.
        string summary = ResourceBootstrap.LookupString(27083) + this.mainForm.Localization.GetText(ResourceBootstrap.LookupString(27085)) + string.Format(ResourceBootstrap.LookupString(27103), this.completedCount) + this.mainForm.Localization.GetText(ResourceBootstrap.LookupString(27109)) + string.Format(ResourceBootstrap.LookupString(27125), this.partCounter) + ResourceBootstrap.LookupString(27128);
        this.AddLogEntry(new ReportLine(this.mainForm.Localization.GetText(ResourceBootstrap.LookupString(27130)), ExportConstants.eventType.INFO, DateTime.Now, summary), true);
        // A separator is added after the summary entry. The log form text is then refreshed with
        // false.
        this.exportLog.AddSeparator(ResourceBootstrap.LookupString(27025));
        this.mainForm.AddLogFormText(false);
    }
}
