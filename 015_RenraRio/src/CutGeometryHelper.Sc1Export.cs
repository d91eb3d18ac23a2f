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
    /// Exports every part, or only the selected ones, as SC1 processings. A BoardPart is built per
    /// part, and for the first of each kind its plane cuts, fittings, cutting boolean parts and
    /// bolts become processings. SC1XmlExporter then writes all boards.
    /// </summary>
    public void ExportToSc1()
    {
        // completedCount counts written processings and partCounter counts refused boolean parts;
        // both feed the summary at the end.
        this.completedCount = 0;
        this.partCounter = 0;
        this.AddLogEntry(new ReportLine(this.mainForm.Localization.GetText(ResourceBootstrap.LookupString(26411)), ExportConstants.eventType.INFO, DateTime.Now, ""), false);
        // Export runs only when queuedNames is empty. Otherwise each queued name is logged as an
        // error and nothing is exported, though the summary is still written.
        if (this.queuedNames.Count == 0)
        {
            this.mainForm.SetErrorLabelText(ResourceBootstrap.LookupString(25837));
            string text = "";
            string text2 = "";
            text = ResourceBootstrap.LookupString(26431);
            text2 = ResourceBootstrap.LookupString(26571);
            // Report header lines. The date is year, month and day joined by the same separator,
            // with month and day passed through PadSingleChar.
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
            // The current plane is saved and replaced by the global plane for the whole export,
            // and it is restored after the XML is written.
            TransformationPlane currentTransformationPlane = this.Model.GetWorkPlaneHandler().GetCurrentTransformationPlane();
            TransformationPlane workPlane = new TransformationPlane();
            this.Model.GetWorkPlaneHandler().SetCurrentTransformationPlane(workPlane);
            Tekla.Structures.Model.UI.ModelObjectSelector modelObjectSelector = new Tekla.Structures.Model.UI.ModelObjectSelector();
            ModelObjectEnumerator modelObjectEnumerator;
            // OnlySelected reads the selection from the model view; any other filter reads every
            // object in the model.
            if (this.Dialog.partFilter == ExportConstants.ExportedPartsFilter.OnlySelected)
            {
                modelObjectEnumerator = modelObjectSelector.GetSelectedObjects();
            }
            else
            {
                modelObjectEnumerator = this.Model.GetModelObjectSelector().GetAllObjects();
            }
            // Only Part objects are kept; other objects are skipped.
            List<Part> list = new List<Part>();
            while (modelObjectEnumerator.MoveNext())
            {
                if (modelObjectEnumerator.Current is Part)
                {
                    list.Add(modelObjectEnumerator.Current as Part);
                }
            }
            MainForm progressForm = MainForm.TryToGetInstance();
            progressForm.SetExportLabel(0, list.Count);
            // These three points are registered with each part's new setPlane before its first
            // Begin, and are passed on to BoardPart and ExportPlaneCut.
            Point minpoint = new Point();
            Point orig_bottom_right = new Point();
            Point point = new Point();
            for (int j = 0; j < list.Count; j++)
            {
                Part currentPart = list[j];
                pelnovel.SetPlane setPlane = new pelnovel.SetPlane(this.Model);
                setPlane.AddPoints(new Point[]
                {
                    minpoint,
                    orig_bottom_right,
                    point
                });
                setPlane.Begin(currentPart.GetCoordinateSystem());
                Position.RotationEnum rotation = currentPart.Position.Rotation;
                // FRONT and BACK rotations get a second Begin whose Y axis follows local Z. The
                // same test picks the Y axis for the cut plane and for the birds mouth plane
                // below.
                bool flag = rotation == Position.RotationEnum.FRONT || rotation == Position.RotationEnum.BACK;
                Point origin = new Point();
                Point point3 = new Point(100.0, 0.0, 0.0);
                Point point4 = new Point(0.0, 100.0, 0.0);
                Point point5 = new Point(0.0, 0.0, 100.0);
                setPlane.AddPoints(new Point[]
                {
                    origin,
                    point3,
                    point4,
                    point5
                });
                if (flag)
                {
                    setPlane.Begin(new Point(), new Vector(100.0, 0.0, 0.0), new Vector(0.0, 0.0, 100.0));
                }
                // Axes are drawn for every drawAxes value except 1.
                if (this.Dialog.drawAxes != 1)
                {
                    pelnovel.UI.DrawPlane();
                }
                // Math.Abs makes the extents independent of which bound is larger.
                Solid solid = currentPart.GetSolid(Solid.SolidCreationTypeEnum.RAW);
                double num2 = Math.Abs(solid.MaximumPoint.X - solid.MinimumPoint.X);
                double num3 = Math.Abs(solid.MaximumPoint.Y - solid.MinimumPoint.Y);
                double num4 = Math.Abs(solid.MaximumPoint.Z - solid.MinimumPoint.Z);
                // Only for the first part are the three reference points overwritten after Begin,
                // with the origin and points 100 along X and Y. Later parts reuse whatever values
                // the points carry from earlier iterations.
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
                // A BoardPart is built for every part, but processings are gathered, and the board
                // added to Parts, only when IsFirstOfKind holds.
                this.processingWriter = new BoardPart(currentPart, num2, num3, num4, this.Dialog, minpoint, orig_bottom_right, point, ExportConstants.BoardSource.Optimization, 0.0, 1, this.Parts);
                if (this.processingWriter.IsFirstOfKind)
                {
                    ModelObjectEnumerator children = currentPart.GetChildren();
                    ModelObjectEnumerator bolts = currentPart.GetBolts();
                    Solid solid2 = currentPart.GetSolid(Solid.SolidCreationTypeEnum.RAW);
                    Solid solid3 = currentPart.GetSolid(Solid.SolidCreationTypeEnum.NORMAL);
                    Solid solid4 = currentPart.GetSolid(Solid.SolidCreationTypeEnum.PLANECUTTED);
                    FaceEnumerator faceEnumerator = solid4.GetFaceEnumerator();
                    FaceEnumerator faceEnumerator2 = solid2.GetFaceEnumerator();
                    List<Polygon> list2 = GetPolygonsFromFaces(faceEnumerator);
                    List<Polygon> list3 = GetPolygonsFromFaces(faceEnumerator2);
                    Point rawMaxPoint = new Point(solid2.MaximumPoint);
                    Point rawMinPoint = new Point(solid2.MinimumPoint);
                    Point netMaxPoint = new Point(solid3.MaximumPoint);
                    Point netMinPoint = new Point(solid3.MinimumPoint);
                    foreach (Polygon polygon in list2)
                    {
                        setPlane.AddPolygons(new Polygon[]
                        {
                            polygon
                        });
                    }
                    // Both ends get a cut: at X 0 with side 2, and at the raw X length with side
                    // 1. Example: raw X from 0 to 4000 with net min X 0 gives 4000 and 3999.74.
                    this.AddCutAtX(0.0, 0.26, 2, solid2, 0.0);
                    this.AddCutAtX(Math.Abs(rawMaxPoint.X - rawMinPoint.X), Math.Abs(rawMaxPoint.X - netMinPoint.X) - 0.26, 1, solid2, 1.0);
                    setPlane.AddPoints(new Point[]
                    {
                        rawMaxPoint,
                        rawMinPoint
                    });
                    // Boolean parts are collected here and handled after all plane cuts and
                    // fittings of the part.
                    List<CutForExport> list4 = new List<CutForExport>();
                    while (children.MoveNext())
                    {
                        // cutSide starts at 3 for each child and for each boolean part; the
                        // branches below change it before writing.
                        this.cutSide = 3;
                        if (children.Current is BooleanPart)
                        {
                            list4.Add(new CutForExport(children.Current as BooleanPart));
                        }
                        else if (children.Current is CutPlane || children.Current is Fitting)
                        {
                            // Plane cuts and fittings are skipped entirely when exportCut is off.
                            if (this.Dialog.exportCut)
                            {
                                setPlane.Begin((children.Current as ModelObject).GetCoordinateSystem());
                                int childCutSide;
                                if (children.Current is CutPlane)
                                {
                                    childCutSide = this.GetSideFromCoordinateSystem(currentPart.GetCoordinateSystem());
                                }
                                else
                                {
                                    childCutSide = this.GetFittingSide(currentPart, children.Current as Fitting);
                                }
                                // Copies are passed so ExportPlaneCut gets its own point objects.
                                Point point6 = new Point(this.originPoint);
                                Point point7 = new Point(this.xAxisPoint);
                                Point p = new Point(this.yAxisPoint);
                                this.ExportPlaneCut(point6, point7, p, currentPart, setPlane, minpoint, childCutSide, num4, flag, children.Current.Identifier);
                                if (minpoint == null && currentPart is Beam)
                                {
                                    minpoint = new Point((currentPart as Beam).StartPoint);
                                }
                                // This End pairs with the Begin in the cut's coordinate system
                                // above.
                                setPlane.End();
                            }
                        }
                    }
                    foreach (CutForExport cutForExport in list4)
                    {
                        if (cutForExport.canBeExported)
                        {
                            this.cutSide = 3;
                            // canBeExported is cleared before anything is written, so each boolean
                            // part is handled at most once.
                            cutForExport.canBeExported = false;
                            Part part = cutForExport.booleanPart.OperativePart as Part;
                            // val starts at double.MaxValue, so a profile without the drill prefix
                            // fails the diameter test below.
                            double val = double.MaxValue;
                            bool flag2 = false;
                            if (this.Dialog.drillSectionPrefix != pelnovel.Constants.DEF_STR && part.Profile.ProfileString.Contains(this.Dialog.drillSectionPrefix))
                            {
                                string text3 = part.Profile.ProfileString;
                                text3 = text3.Replace(this.Dialog.drillSectionPrefix, "").Trim();
                                // The remainder has ',' turned into '.' and is parsed with the
                                // invariant culture. A failed parse leaves val at 0, which then
                                // passes the LE test against drillMaxDiameter whenever that limit
                                // is not negative. Example: prefix "D" and profile "D12.5" leave
                                // "12.5".
                                double.TryParse(text3.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out val);
                                flag2 = true;
                            }
                            FaceEnumerator faceEnumerator3 = part.GetSolid().GetFaceEnumerator();
                            List<Polygon> list5 = GetPolygonsFromFaces(faceEnumerator3);
                            List<Polygon> list6 = new List<Polygon>();
                            string text4 = part.Name.ToUpper();
                            // Only boolean parts whose upper-cased name is in ignoredNames, or
                            // drill profiles within drillMaxDiameter while drilling export is on,
                            // reach the processing below. All others are logged as errors and
                            // counted in partCounter.
                            if (this.ignoredNames.Contains(text4) || (pelnovel.Compare.LE(val, this.Dialog.drillMaxDiameter) && flag2 != false && this.Dialog.exportDrilling))
                            {
                                // Plane cuts and double cuts are chosen by exact upper-cased name,
                                // each only with its own export flag on.
                                if ((text4 == ResourceBootstrap.LookupString(26731) && this.Dialog.exportCut) || (text4 == ResourceBootstrap.LookupString(26284).ToUpper() && this.Dialog.exportDoubleCut))
                                {
                                    Point point8 = new Point(0.0, 100.0, 0.0);
                                    // The plane's Y axis is taken from point5 for FRONT and BACK
                                    // and from point4 otherwise, using whatever values those
                                    // points carry at this moment.
                                    if (rotation == Position.RotationEnum.FRONT || rotation == Position.RotationEnum.BACK)
                                    {
                                        point8.X = point5.X;
                                        point8.Y = point5.Y;
                                        point8.Z = point5.Z;
                                    }
                                    else
                                    {
                                        point8.X = point4.X;
                                        point8.Y = point4.Y;
                                        point8.Z = point4.Z;
                                    }
                                    setPlane.Begin(new CoordinateSystem(new Point(), new Vector(100.0, 0.0, 0.0), new Vector(point8)));
                                    // Faces are read again after Begin. From here on, list3 comes
                                    // from the NORMAL solid rather than RAW.
                                    faceEnumerator = currentPart.GetSolid(Solid.SolidCreationTypeEnum.PLANECUTTED).GetFaceEnumerator();
                                    faceEnumerator3 = part.GetSolid().GetFaceEnumerator();
                                    faceEnumerator2 = currentPart.GetSolid(Solid.SolidCreationTypeEnum.NORMAL).GetFaceEnumerator();
                                    list2 = GetPolygonsFromFaces(faceEnumerator);
                                    list3 = GetPolygonsFromFaces(faceEnumerator2);
                                    list5 = GetPolygonsFromFaces(faceEnumerator3);
                                    list6 = new List<Polygon>();
                                    this.FilterParallelPolygons(list5, list2, list3, ref list6);
                                    if (part.Name.ToUpper() == ResourceBootstrap.LookupString(26731) && this.Dialog.exportCut)
                                    {
                                        foreach (Polygon polygon2 in list6)
                                        {
                                            ArrayList points = polygon2.Points;
                                            setPlane.AddArrayList(points);
                                            setPlane.Begin(currentPart.GetCoordinateSystem());
                                            int maxZIndex = this.FindLowestPointIndex(polygon2.Points);
                                            points = this.RotateQuad(polygon2.Points, maxZIndex);
                                            // Only four-corner polygons become plane cuts. They
                                            // use the corner found by FindLowestPointIndex and its
                                            // two neighbours after RotateQuad.
                                            if (points != null && points.Count == 4)
                                            {
                                                int cutSide2 = this.CompareByMaxX(part, currentPart);
                                                this.ExportPlaneCut(points[0] as Point, points[1] as Point, points[3] as Point, currentPart, setPlane, minpoint, cutSide2, num4, flag, part.Identifier);
                                            }
                                            if (minpoint == null && currentPart is Beam)
                                            {
                                                minpoint = new Point((currentPart as Beam).StartPoint);
                                            }
                                            // There is one End per polygon, pairing with the Begin
                                            // inside the loop.
                                            setPlane.End();
                                        }
                                    }
                                    else if (this.Dialog.exportDoubleCut && list6.Count == 2)
                                    {
                                        ArrayList geometric_points = new ArrayList();
                                        Point cut_origin = null;
                                        Point first_cut_line_p1 = null;
                                        Point second_cut_line_p2 = null;
                                        int cut_side = this.CompareByMaxX(part, currentPart);
                                        // Each face's plane is cut through the NORMAL solid, and
                                        // only the first outline of each section is used. Outline
                                        // points outside the cutting part's NORMAL X range are
                                        // dropped.
                                        ArrayList right_per_profile = solid3.Intersect(list6[0].Points[1] as Point, list6[0].Points[0] as Point, list6[0].Points[2] as Point);
                                        ArrayList left_per_profile = solid3.Intersect(list6[1].Points[1] as Point, list6[1].Points[0] as Point, list6[1].Points[2] as Point);
                                        Solid solid5 = part.GetSolid(Solid.SolidCreationTypeEnum.NORMAL);
                                        Point p2 = solid5.MaximumPoint;
                                        Point p3 = solid5.MinimumPoint;
                                        Polygon polygon3 = new Polygon();
                                        Polygon polygon4 = new Polygon();
                                        PolygonEdgePair p4 = new PolygonEdgePair(list6[0]);
                                        PolygonEdgePair p5 = new PolygonEdgePair(list6[1]);
                                        Tekla.Structures.Geometry3d.LineSegment lineSegment = Intersection.LineToLine(new Line(p4.FirstEdge.Point1, p4.FirstEdge.Point2), new Line(p5.FirstEdge.Point1, p5.FirstEdge.Point2));
                                        Tekla.Structures.Geometry3d.LineSegment lineSegment2 = Intersection.LineToLine(new Line(p4.SecondEdge.Point1, p4.SecondEdge.Point2), new Line(p5.SecondEdge.Point1, p5.SecondEdge.Point2));
                                        setPlane.AddPolygons(new Polygon[]
                                        {
                                            list6[0],
                                            list6[1]
                                        });
                                        // If either edge intersection is missing, the edge pairs
                                        // are rebuilt under a plane with Y along Z. Both
                                        // intersections are then computed again in every case.
                                        if (lineSegment == null || lineSegment2 == null)
                                        {
                                            setPlane.Begin(new CoordinateSystem(new Point(), new Vector(100.0, 0.0, 0.0), new Vector(0.0, 0.0, 100.0)));
                                            p4 = new PolygonEdgePair(list6[0]);
                                            p5 = new PolygonEdgePair(list6[1]);
                                            setPlane.End();
                                        }
                                        lineSegment = Intersection.LineToLine(new Line(p4.FirstEdge.Point1, p4.FirstEdge.Point2), new Line(p5.FirstEdge.Point1, p5.FirstEdge.Point2));
                                        lineSegment2 = Intersection.LineToLine(new Line(p4.SecondEdge.Point1, p4.SecondEdge.Point2), new Line(p5.SecondEdge.Point1, p5.SecondEdge.Point2));
                                        foreach (object obj in (ArrayList)right_per_profile[0])
                                        {
                                            Point point9 = (Point)obj;
                                            if (pelnovel.Compare.GE(point9.X, p3.X) && pelnovel.Compare.LE(point9.X, p2.X))
                                            {
                                                polygon3.Points.Add(point9);
                                            }
                                        }
                                        foreach (object obj2 in (ArrayList)left_per_profile[0])
                                        {
                                            Point point10 = (Point)obj2;
                                            if (pelnovel.Compare.GE(point10.X, p3.X) && pelnovel.Compare.LE(point10.X, p2.X))
                                            {
                                                polygon4.Points.Add(point10);
                                            }
                                        }
                                        list6.Clear();
                                        list6.Add(polygon3);
                                        list6.Add(polygon4);
                                        // The ridge line of the double cut runs from Point1 of the
                                        // first intersection to Point2 of the second. Without both
                                        // intersections, geometric_points stays short and nothing
                                        // is written.
                                        if (lineSegment != null && lineSegment2 != null)
                                        {
                                            geometric_points.Add(lineSegment.Point1);
                                            geometric_points.Add(lineSegment2.Point2);
                                        }
                                        if (geometric_points.Count == 2)
                                        {
                                            // Side 2 needs some section point beyond the ridge
                                            // line's X, and side 1 needs all of them beyond it.
                                            // Otherwise both faces are written as separate plane
                                            // cuts instead.
                                            if ((cut_side == 2 && this.HasPointBeyondX(list6, (geometric_points[0] as Point).X)) || (cut_side == 1 && this.AllPointsBeyond(list6, (geometric_points[0] as Point).X)))
                                            {
                                                // After the swap, the first ridge point has the
                                                // lower or equal Y.
                                                if (pelnovel.Compare.GT((geometric_points[0] as Point).Y, (geometric_points[1] as Point).Y))
                                                {
                                                    Point value = geometric_points[0] as Point;
                                                    geometric_points[0] = geometric_points[1];
                                                    geometric_points[1] = value;
                                                }
                                                ExportConstants.cutDirection cutDirection = this.GetLineDirection(geometric_points);
                                                Point point11 = null;
                                                // Polygons and ridge points are registered before
                                                // the Begin that OrderHipPoints then runs under.
                                                setPlane.AddPolygons(new Polygon[]
                                                {
                                                    list6[0],
                                                    list6[1]
                                                });
                                                setPlane.AddArrayList(geometric_points);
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
                                                this.OrderHipPoints(ref cut_origin, ref point11, ref first_cut_line_p1, ref second_cut_line_p2, list6[0], list6[1], geometric_points);
                                                // All four points from OrderHipPoints must be found;
                                                // otherwise this double cut writes nothing.
                                                if (first_cut_line_p1 != null && second_cut_line_p2 != null && cut_origin != null && point11 != null)
                                                {
                                                    Vector ninetyDeg_X_axis = new Vector(100.0, 0.0, 0.0);
                                                    Vector second_cut_line_vector = new Vector(first_cut_line_p1 - cut_origin);
                                                    Vector first_cut_line_vector = new Vector(second_cut_line_p2 - cut_origin);
                                                    Vector vector5 = new Vector(-100.0, 0.0, 0.0);
                                                    double num5 = cut_origin.X;
                                                    double num6 = 0.0;
                                                    Point point12;
                                                    Point point13;
                                                    // point12 is the ridge end with the greater Y; after
                                                    // the earlier swap, that is the second point unless
                                                    // the Y values are equal.
                                                    if (pelnovel.Compare.GT((geometric_points[0] as Point).Y, (geometric_points[1] as Point).Y))
                                                    {
                                                        point12 = (geometric_points[0] as Point);
                                                        point13 = (geometric_points[1] as Point);
                                                    }
                                                    else
                                                    {
                                                        point12 = (geometric_points[1] as Point);
                                                        point13 = (geometric_points[0] as Point);
                                                    }
                                                    double x3 = point11.X;
                                                    double z = cut_origin.Z;
                                                    double maximumPoint_Z = solid4.MaximumPoint.Z;
                                                    double minimumPoint_Z = solid4.MinimumPoint.Z;
                                                    // The bounds are ordered so maximumPoint_Z is the
                                                    // larger one, and num6 is the distance from it to
                                                    // the cut origin. Example: a top of 200 and an
                                                    // origin Z of 120 give 80.
                                                    if (pelnovel.Compare.GT(minimumPoint_Z, maximumPoint_Z))
                                                    {
                                                        double num7 = maximumPoint_Z;
                                                        maximumPoint_Z = minimumPoint_Z;
                                                        minimumPoint_Z = num7;
                                                    }
                                                    // vector6 and vector7 lie in the XZ plane at +45 and
                                                    // -45 degrees to X.
                                                    Vector vector6 = new Vector(100.0, 0.0, 100.0);
                                                    Vector vector7 = new Vector(100.0, 0.0, -100.0);
                                                    double num8 = 0.0;
                                                    // For side 1, the reference vectors flip to the
                                                    // other X direction and the two cut-line vectors are
                                                    // built from the opposite points. Orientation
                                                    // becomes 1.
                                                    if (cut_side == 1)
                                                    {
                                                        vector5.X = 100.0;
                                                        ninetyDeg_X_axis.X = -100.0;
                                                        second_cut_line_vector = new Vector(second_cut_line_p2 - cut_origin);
                                                        first_cut_line_vector = new Vector(first_cut_line_p1 - cut_origin);
                                                        num8 = 1.0;
                                                    }
                                                    double num9 = DoubleExtensions.ToDegrees(vector5.GetAngleBetween(second_cut_line_vector));
                                                    double num10 = DoubleExtensions.ToDegrees(new Vector(point13 - point12).GetAngleBetween(new Vector(pelnovel.Geo.GetNormalVectorInPlane(second_cut_line_vector, vector6))));
                                                    double num11 = DoubleExtensions.ToDegrees(ninetyDeg_X_axis.GetAngleBetween(first_cut_line_vector));
                                                    double num12 = DoubleExtensions.ToDegrees(new Vector(point13 - point12).GetAngleBetween(new Vector(pelnovel.Geo.GetNormalVectorInPlane(first_cut_line_vector, vector7))));
                                                    // cutSide is assigned again here with the pairings
                                                    // the other way round from those chosen before
                                                    // Begin: ABOVE_OR_LEFT now gives 3 or 1, and the
                                                    // other direction gives 4 or 2. This later value is
                                                    // the one put into the label and the processing.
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
                                                    // GetAngleBetween yields 0 to 180 degrees here, so
                                                    // the modulo only maps exactly 180 to 0. Example:
                                                    // 180 becomes 0, while 135 stays 135.
                                                    num11 %= 180.0;
                                                    num6 = Math.Abs(maximumPoint_Z - z);
                                                    string str = cut_side.ToString() + ResourceBootstrap.LookupString(26735) + this.cutSide.ToString();
                                                    BoardPart d2 = this.processingWriter;
                                                    string newLabel = str + ResourceBootstrap.LookupString(26741) + this.processingIndex.ToString();
                                                    ExportConstants.SC1ProcessingsTypes shapeType = ExportConstants.SC1ProcessingsTypes.DoubleCut;
                                                    int sh = this.cutSide;
                                                    int ilValue = this.processingIndex;
                                                    // CrossMeasure1 is the Z drop from the cut origin to
                                                    // second_cut_line_p2, and CrossMeasure2 is always 0.
                                                    ProcessingParameter[] arrayFromSC1Params = new ProcessingParameter[]
                                                    {
                                                        new ProcessingParameter(ExportConstants.SC1ParametersTypes.Unused, num5),
                                                        new ProcessingParameter(ExportConstants.SC1ParametersTypes.LengthMeasure, x3),
                                                        new ProcessingParameter(ExportConstants.SC1ParametersTypes.Unused, num6),
                                                        new ProcessingParameter(ExportConstants.SC1ParametersTypes.CrossMeasure1, Math.Abs(second_cut_line_p2.Z - cut_origin.Z)),
                                                        new ProcessingParameter(ExportConstants.SC1ParametersTypes.CrossMeasure2, 0.0),
                                                        new ProcessingParameter(ExportConstants.SC1ParametersTypes.Angle1, num11),
                                                        new ProcessingParameter(ExportConstants.SC1ParametersTypes.Bevel1, num10),
                                                        new ProcessingParameter(ExportConstants.SC1ParametersTypes.Angle2, num9),
                                                        new ProcessingParameter(ExportConstants.SC1ParametersTypes.Bevel2, num12),
                                                        new ProcessingParameter(ExportConstants.SC1ParametersTypes.Orientation, num8)
                                                    };
                                                    d2.AddProcessing(new Processing(newLabel, shapeType, sh, ilValue, arrayFromSC1Params));
                                                    // processingIndex is not reset in this method, so
                                                    // numbering runs on across all parts of the export.
                                                    this.processingIndex++;
                                                    this.AddLogEntry(new ReportLine(part.Identifier.ID.ToString(), this.mainForm.Localization.GetText(ResourceBootstrap.LookupString(26750)), ExportConstants.eventType.INFO), false);
                                                    this.completedCount++;
                                                }
                                                setPlane.End();
                                            }
                                            else
                                            {
                                                this.AddLogEntry(new ReportLine(part.Identifier.ID.ToString(), this.mainForm.Localization.GetText(ResourceBootstrap.LookupString(26649)), ExportConstants.eventType.INFO), false);
                                                if (list6[0].Points.Count > 3)
                                                {
                                                    this.ExportPlaneCut(list6[0].Points[0] as Point, list6[0].Points[1] as Point, list6[0].Points[3] as Point, currentPart, setPlane, minpoint, this.CompareByMaxX(part, currentPart), num4, flag, part.Identifier);
                                                }
                                                if (list6[1].Points.Count > 3)
                                                {
                                                    this.ExportPlaneCut(list6[1].Points[0] as Point, list6[1].Points[1] as Point, list6[1].Points[3] as Point, currentPart, setPlane, minpoint, this.CompareByMaxX(part, currentPart), num4, flag, part.Identifier);
                                                }
                                                this.completedCount--;
                                            }
                                        }
                                    }
                                    // This End pairs with the Begin that set the plane from point4
                                    // or point5.
                                    setPlane.End();
                                }
                                // && binds tighter than ||, so each key list is tested only
                                // together with its own export flag.
                                if (this.ridgeCutKeys.Contains(part.Name.ToUpper()) && this.Dialog.exportRidgeCut || (this.valleyCutKeys.Contains(part.Name.ToUpper()) && this.Dialog.exportValleyCut || (this.Dialog.exportLongCut && this.longCutKeys.Contains(text4))))
                                {
                                    // list2 and list3 are whatever the double-cut branch above
                                    // last assigned. When that branch ran, list3 comes from the
                                    // NORMAL solid instead of RAW.
                                    this.FilterParallelPolygons(list5, list2, list3, ref list6);
                                    bool flag3 = false;
                                    Point maximumPoint = part.GetSolid().MaximumPoint;
                                    Point minimumPoint = part.GetSolid().MinimumPoint;
                                    Solid solid6 = currentPart.GetSolid();
                                    Point p6 = new Point(solid6.MaximumPoint);
                                    Point p7 = new Point(solid6.MinimumPoint);
                                    // For one face, the side follows where the cutting solid lies
                                    // against the NET bounds, tested in order. Wholly above net
                                    // min Z gives side 1. Wholly below net max Y gives side 4.
                                    // Wholly below net max Z gives side 3. Anything else gives
                                    // side 2 with no plane change. An earlier test wins even when
                                    // a later one would also hold.
                                    if (list6.Count == 1)
                                    {
                                        if (pelnovel.Compare.GT(maximumPoint.Z, netMinPoint.Z) && pelnovel.Compare.GT(minimumPoint.Z, netMinPoint.Z))
                                        {
                                            setPlane.AddPoints(new Point[]
                                            {
                                                p6,
                                                p7
                                            });
                                            setPlane.Begin(new CoordinateSystem(new Point(), new Vector(100.0, 0.0, 0.0), new Vector(0.0, 0.0, 100.0)));
                                            this.cutSide = 1;
                                            flag3 = true;
                                        }
                                        else if (pelnovel.Compare.LT(maximumPoint.Y, netMaxPoint.Y) && pelnovel.Compare.LT(minimumPoint.Y, netMaxPoint.Y))
                                        {
                                            setPlane.AddPoints(new Point[]
                                            {
                                                p6,
                                                p7
                                            });
                                            setPlane.Begin(new CoordinateSystem(new Point(), new Vector(100.0, 0.0, 0.0), new Vector(0.0, -100.0, 0.0)));
                                            this.cutSide = 4;
                                            flag3 = true;
                                        }
                                        else if (pelnovel.Compare.LT(maximumPoint.Z, netMaxPoint.Z) && pelnovel.Compare.LT(minimumPoint.Z, netMaxPoint.Z))
                                        {
                                            setPlane.AddPoints(new Point[]
                                            {
                                                p6,
                                                p7
                                            });
                                            setPlane.Begin(new CoordinateSystem(new Point(), new Vector(100.0, 0.0, 0.0), new Vector(0.0, 0.0, -100.0)));
                                            this.cutSide = 3;
                                            flag3 = true;
                                        }
                                        else
                                        {
                                            this.cutSide = 2;
                                        }
                                    }
                                    else if (list6.Count == 2)
                                    {
                                        Point point14 = new Point();
                                        Point point15 = new Point();
                                        Point point16 = new Point();
                                        // point14 becomes the last point of the second polygon
                                        // that is also in the first, and point15 the last one that
                                        // is not. point16 is the first point of the first polygon
                                        // missing from the second.
                                        foreach (Point point17 in list6[1].Points)
                                        {
                                            if (list6[0].Points.Contains(point17))
                                            {
                                                point14 = new Point(point17);
                                            }
                                            else
                                            {
                                                point15 = new Point(point17);
                                            }
                                        }
                                        foreach (Point point18 in list6[0].Points)
                                        {
                                            if (!list6[1].Points.Contains(point18))
                                            {
                                                point16 = new Point(point18);
                                                break;
                                            }
                                        }
                                        double lowY;
                                        double highY;
                                        double lowZ;
                                        double highZ;
                                        this.OrderValues(point15.Y, point16.Y, out lowY, out highY);
                                        this.OrderValues(point15.Z, point16.Z, out lowZ, out highZ);
                                        // point14 inside the Y span of point15 and point16 selects
                                        // side 1 or side 3 by Z. Outside that span, side 2 is
                                        // chosen when the cutting solid lies above net min Y,
                                        // otherwise side 4.
                                        if (IsInRange(highY, lowY, point14.Y, true, true) && pelnovel.Compare.GT(maximumPoint.Z, netMinPoint.Z) && pelnovel.Compare.GT(minimumPoint.Z, netMinPoint.Z))
                                        {
                                            setPlane.AddPoints(new Point[]
                                            {
                                                p6,
                                                p7
                                            });
                                            setPlane.Begin(new CoordinateSystem(new Point(), new Vector(100.0, 0.0, 0.0), new Vector(0.0, 0.0, 100.0)));
                                            this.cutSide = 1;
                                            flag3 = true;
                                        }
                                        else if (IsInRange(highY, lowY, point14.Y, true, true) && pelnovel.Compare.LT(maximumPoint.Z, netMaxPoint.Z) && pelnovel.Compare.LT(minimumPoint.Z, netMaxPoint.Z))
                                        {
                                            setPlane.AddPoints(new Point[]
                                            {
                                                p6,
                                                p7
                                            });
                                            setPlane.Begin(new CoordinateSystem(new Point(), new Vector(100.0, 0.0, 0.0), new Vector(0.0, 0.0, -100.0)));
                                            this.cutSide = 3;
                                            flag3 = true;
                                        }
                                        else if (!IsInRange(highY, lowY, point14.Y, true, true) && pelnovel.Compare.GT(maximumPoint.Y, netMinPoint.Y) && pelnovel.Compare.GT(minimumPoint.Y, netMinPoint.Y))
                                        {
                                            this.cutSide = 2;
                                        }
                                        else
                                        {
                                            setPlane.AddPoints(new Point[]
                                            {
                                                p6,
                                                p7
                                            });
                                            setPlane.Begin(new CoordinateSystem(new Point(), new Vector(100.0, 0.0, 0.0), new Vector(0.0, -100.0, 0.0)));
                                            this.cutSide = 4;
                                            flag3 = true;
                                        }
                                    }
                                    double hipHeight = 0.0;
                                    double diff_y = 0.0;
                                    double mainPart_min_z = 0.0;
                                    // mainPart_min_z takes the larger Z bound of the main solid
                                    // and hipHeight the smaller one; diff_y takes the smaller Y
                                    // bound. Example: Z bounds 240 and 0 give mainPart_min_z 240
                                    // and hipHeight 0.
                                    if (pelnovel.Compare.GT(p6.Z, p7.Z))
                                    {
                                        mainPart_min_z = p6.Z;
                                        hipHeight = p7.Z;
                                    }
                                    else
                                    {
                                        mainPart_min_z = p7.Z;
                                        hipHeight = p6.Z;
                                    }
                                    if (pelnovel.Compare.GT(p6.Y, p7.Y))
                                    {
                                        diff_y = p7.Y;
                                    }
                                    else
                                    {
                                        diff_y = p6.Y;
                                    }
                                    if (list6.Count == 1)
                                    {
                                        // A single face is paired with a made-up second polygon so
                                        // the shared-point test below can run. Points not lying on
                                        // either Z bound of the main part are copied unchanged, so
                                        // the two polygons share them.
                                        Polygon polygon5 = new Polygon();
                                        double num19 = double.MinValue;
                                        double num20 = 0.0;
                                        double num21 = double.MinValue;
                                        foreach (Point point19 in list6[0].Points)
                                        {
                                            // The first point off both Z bounds of the main part
                                            // gives the Y and Z used for the made-up polygon.
                                            // Until such a point is found, the point with the
                                            // greatest Y is tracked as the fallback for num19.
                                            if (pelnovel.Compare.NE(point19.Z, p6.Z) && pelnovel.Compare.NE(point19.Z, p7.Z))
                                            {
                                                num19 = point19.Y;
                                                num20 = point19.Z;
                                                break;
                                            }
                                            if (pelnovel.Compare.GT(point19.Y, num21))
                                            {
                                                num21 = point19.Y;
                                                num20 = point19.Z;
                                            }
                                        }
                                        if (pelnovel.Compare.EQ(num19, double.MinValue))
                                        {
                                            num19 = num21;
                                        }
                                        bool flag4 = false;
                                        foreach (Point point20 in list6[0].Points)
                                        {
                                            if (pelnovel.Compare.EQ(point20.Z, mainPart_min_z) || pelnovel.Compare.EQ(point20.Z, hipHeight))
                                            {
                                                flag4 = true;
                                                break;
                                            }
                                        }
                                        // When that Z is off both bounds and the face touches a
                                        // bound, points on one bound are moved to the other bound
                                        // at Y num19.
                                        if (pelnovel.Compare.NE(num20, mainPart_min_z) && pelnovel.Compare.NE(num20, hipHeight) && flag4)
                                        {
                                            foreach (Point point21 in list6[0].Points)
                                            {
                                                if (pelnovel.Compare.EQ(point21.Z, p6.Z))
                                                {
                                                    polygon5.Points.Add(new Point(point21.X, num19, p7.Z));
                                                }
                                                else if (pelnovel.Compare.EQ(point21.Z, p7.Z))
                                                {
                                                    polygon5.Points.Add(new Point(point21.X, num19, p6.Z));
                                                }
                                                else
                                                {
                                                    polygon5.Points.Add(point21);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Otherwise every point away from num20 moves to z2:
                                            // 100 above mainPart_min_z when num20 lies on it, else
                                            // 100 below hipHeight. Example: mainPart_min_z 240
                                            // with num20 240 gives z2 340. In the other case,
                                            // hipHeight 0 gives z2 -100.
                                            double z2;
                                            if (pelnovel.Compare.EQ(num20, mainPart_min_z))
                                            {
                                                z2 = mainPart_min_z + 100.0;
                                            }
                                            else
                                            {
                                                z2 = hipHeight - 100.0;
                                            }
                                            foreach (Point point22 in list6[0].Points)
                                            {
                                                if (pelnovel.Compare.NE(point22.Z, num20))
                                                {
                                                    polygon5.Points.Add(new Point(point22.X, num19, z2));
                                                }
                                                else
                                                {
                                                    polygon5.Points.Add(point22);
                                                }
                                            }
                                        }
                                        if (polygon5.Points.Count > 0)
                                        {
                                            list6.Add(polygon5);
                                        }
                                    }
                                    if (list6.Count == 2)
                                    {
                                        List<Point> list7 = new List<Point>();
                                        foreach (Point point23 in list6[0].Points)
                                        {
                                            if (list6[1].Points.Contains(point23))
                                            {
                                                list7.Add(new Point(point23));
                                            }
                                        }
                                        // Exactly two shared points are needed; with any other
                                        // count nothing is written for this cut.
                                        if (list7.Count == 2)
                                        {
                                            Point sharedPoint = list7[0];
                                            Point point25 = this.FindAdjacentPoint(list6[0], sharedPoint, list7);
                                            Point point30 = this.FindAdjacentPoint(list6[1], sharedPoint, list7);
                                            // After the swap, point25 is the adjacent point with
                                            // the higher Z.
                                            if (pelnovel.Compare.LT(point25.Z, point30.Z))
                                            {
                                                this.SwapPointCoordinates(ref point25, ref point30);
                                            }
                                            // Example: a shared point at Y 150 and Z 200, with
                                            // diff_y 0 and hipHeight 0, gives HipHeight 150 and
                                            // CrossMeas 200.
                                            double hipLength = Math.Abs(sharedPoint.Y - diff_y);
                                            double num22 = Math.Abs(sharedPoint.Z - hipHeight);
                                            // The angle for point25 is measured from +Z and the
                                            // angle for point30 from -Z. Each is made negative
                                            // when its adjacent point lies at greater Y than the
                                            // shared point. Example: point25 minus the shared
                                            // point = (0, -50, 50) gives 45.
                                            double rotationAngle = DoubleExtensions.ToDegrees(new Vector(0.0, 0.0, 100.0).GetAngleBetween(new Vector(point25 - sharedPoint)));
                                            double rotationAngle2 = DoubleExtensions.ToDegrees(new Vector(0.0, 0.0, -100.0).GetAngleBetween(new Vector(point30 - sharedPoint)));
                                            if (pelnovel.Compare.GT(point25.Y, sharedPoint.Y))
                                            {
                                                rotationAngle *= -1.0;
                                            }
                                            if (pelnovel.Compare.GT(point30.Y, sharedPoint.Y))
                                            {
                                                rotationAngle2 *= -1.0;
                                            }
                                            string str3 = ResourceBootstrap.LookupString(25731).ToString() + ResourceBootstrap.LookupString(26827) + this.cutSide.ToString();
                                            BoardPart d3 = this.processingWriter;
                                            string newLabel2 = str3 + ResourceBootstrap.LookupString(26833) + this.processingIndex.ToString();
                                            ExportConstants.SC1ProcessingsTypes shapeType2 = ExportConstants.SC1ProcessingsTypes.RidgeValleyCut;
                                            int sh2 = this.cutSide;
                                            int ilValue2 = this.processingIndex;
                                            ProcessingParameter[] arrayFromSC1Params2 = new ProcessingParameter[4];
                                            arrayFromSC1Params2[0] = new ProcessingParameter(ExportConstants.SC1ParametersTypes.HipHeight, hipLength);
                                            arrayFromSC1Params2[1] = new ProcessingParameter(ExportConstants.SC1ParametersTypes.CrossMeas, num22);
                                            // Angle1 takes the angle from point30, and Angle2
                                            // takes the one from point25.
                                            arrayFromSC1Params2[2] = new ProcessingParameter(ExportConstants.SC1ParametersTypes.Angle1, rotationAngle2);
                                            arrayFromSC1Params2[3] = new ProcessingParameter(ExportConstants.SC1ParametersTypes.Angle2, rotationAngle);
                                            d3.AddProcessing(new Processing(newLabel2, shapeType2, sh2, ilValue2, arrayFromSC1Params2));
                                            this.processingIndex++;
                                            this.AddLogEntry(new ReportLine(part.Identifier.ID.ToString(), this.mainForm.Localization.GetText(ResourceBootstrap.LookupString(26843)), ExportConstants.eventType.INFO), false);
                                            this.completedCount++;
                                        }
                                    }
                                    // flag3 is set only where a Begin was issued above, so
                                    // this End pairs with it.
                                    if (flag3)
                                    {
                                        setPlane.End();
                                    }
                                }
                                if (this.slotKeys.Contains(part.Name.ToUpper()) && this.Dialog.exportSlot)
                                {
                                    bool flag5 = false;
                                    Solid solid7 = part.GetSolid();
                                    Point point31 = new Point(solid7.MaximumPoint);
                                    Point point32 = new Point(solid7.MinimumPoint);
                                    // The slot side follows the first bound test that holds
                                    // against the RAW bounds. Reaching raw max Y gives side 2 with
                                    // no plane change, reaching raw min Y gives side 4, and
                                    // reaching raw max Z gives side 1. Anything else gives side 3.
                                    if (pelnovel.Compare.GE(point31.Y, rawMaxPoint.Y) || pelnovel.Compare.GE(point32.Y, rawMaxPoint.Y))
                                    {
                                        this.cutSide = 2;
                                    }
                                    else if (pelnovel.Compare.LE(point31.Y, rawMinPoint.Y) || pelnovel.Compare.LE(point32.Y, rawMinPoint.Y))
                                    {
                                        this.cutSide = 4;
                                        setPlane.Begin(new CoordinateSystem(new Point(), new Vector(100.0, 0.0, 0.0), new Vector(0.0, -100.0, 0.0)));
                                        flag5 = true;
                                    }
                                    else if (pelnovel.Compare.GE(point31.Z, rawMaxPoint.Z) || pelnovel.Compare.GE(point32.Z, rawMaxPoint.Z))
                                    {
                                        this.cutSide = 1;
                                        setPlane.Begin(new CoordinateSystem(new Point(), new Vector(100.0, 0.0, 0.0), new Vector(0.0, 0.0, 100.0)));
                                        flag5 = true;
                                    }
                                    else
                                    {
                                        this.cutSide = 3;
                                        setPlane.Begin(new CoordinateSystem(new Point(), new Vector(100.0, 0.0, 0.0), new Vector(0.0, 0.0, -100.0)));
                                        flag5 = true;
                                    }
                                    // The slot face is the first contained face parallel to
                                    // neither the global XY plane nor the global YZ plane.
                                    List<Polygon> list8 = this.FindContainedPolygons(part, list2);
                                    Polygon polygon_to_move = null;
                                    GeometricPlane plane = new GeometricPlane(new Point(), new Vector(100.0, 0.0, 0.0), new Vector(0.0, 100.0, 0.0));
                                    GeometricPlane plane2 = new GeometricPlane(new Point(), new Vector(0.0, 100.0, 0.0), new Vector(0.0, 0.0, 100.0));
                                    foreach (Polygon polygon6 in list8)
                                    {
                                        GeometricPlane plane3 = GetPolygonPlane(polygon6);
                                        if (!Parallel.PlaneToPlane(plane3, plane) && !Parallel.PlaneToPlane(plane3, plane2))
                                        {
                                            polygon_to_move = polygon6;
                                            break;
                                        }
                                    }
                                    // With no such face, the cutting solid is sectioned 1 inside
                                    // raw min Y and the outline is moved back onto raw min Y.
                                    // Example: raw min Y -60 sections at -59 and writes Y -60.
                                    if (polygon_to_move == null)
                                    {
                                        Solid solid8 = part.GetSolid();
                                        ArrayList arrayList = solid8.Intersect(new Point(0.0, rawMinPoint.Y + 1.0, 0.0), new Point(100.0, rawMinPoint.Y + 1.0, 0.0), new Point(0.0, rawMinPoint.Y + 1.0, 100.0));
                                        if (arrayList != null && arrayList.Count > 0)
                                        {
                                            Polygon polygon7 = new Polygon();
                                            foreach (object obj3 in (ArrayList)arrayList[0])
                                            {
                                                Point point33 = (Point)obj3;
                                                polygon7.Points.Add(new Point(point33.X, rawMinPoint.Y, point33.Z));
                                            }
                                            polygon_to_move = polygon7;
                                        }
                                    }
                                    if (polygon_to_move != null)
                                    {
                                        ExtremePoints n = new ExtremePoints();
                                        ExtremePoints n2 = new ExtremePoints();
                                        foreach (Point orig in polygon_to_move.Points)
                                        {
                                            n.RecordMinX(orig);
                                            n2.RecordMinZ(orig);
                                        }
                                        double orig_min_z;
                                        double orig_max_z;
                                        double orig_min_y;
                                        double orig_max_y;
                                        this.OrderValues(rawMinPoint.Z, rawMaxPoint.Z, out orig_min_z, out orig_max_z);
                                        this.OrderValues(rawMinPoint.Y, rawMaxPoint.Y, out orig_min_y, out orig_max_y);
                                        Vector normVec;
                                        // normVec always points toward greater X, so the Angle
                                        // against -Y does not depend on which of the two n2 points
                                        // is primary.
                                        if (pelnovel.Compare.GT(n2.secondary.X, n2.primary.X))
                                        {
                                            normVec = new Vector(n2.secondary - n2.primary);
                                        }
                                        else
                                        {
                                            normVec = new Vector(n2.primary - n2.secondary);
                                        }
                                        Point p8;
                                        // p8 is whichever of the two points held by n has the
                                        // lower Z.
                                        if (pelnovel.Compare.LT(n.primary.Z, n.secondary.Z))
                                        {
                                            p8 = n.primary;
                                        }
                                        else
                                        {
                                            p8 = n.secondary;
                                        }
                                        double x4 = n.primary.X;
                                        double num28 = Math.Abs(n2.secondary.X - n2.primary.X);
                                        double num29 = Math.Abs(orig_min_y - p8.Y);
                                        double num30 = Math.Abs(n.primary.Z - n.secondary.Z);
                                        // CrossMeasure is the distance from raw max Z down to p8,
                                        // plus half the slot width. Example: p8.Z 100, raw max Z
                                        // 200 and width 40 give 120.
                                        double num31 = Math.Abs(p8.Z - orig_max_z) + num30 / 2.0;
                                        double num32 = DoubleExtensions.ToDegrees(new Vector(0.0, -100.0, 0.0).GetAngleBetween(normVec));
                                        BoardPart d4 = this.processingWriter;
                                        string newLabel3 = ResourceBootstrap.LookupString(26867) + this.processingIndex.ToString();
                                        ExportConstants.SC1ProcessingsTypes shapeType3 = ExportConstants.SC1ProcessingsTypes.Slot;
                                        int sh3 = this.cutSide;
                                        int ilValue3 = this.processingIndex;
                                        ProcessingParameter[] arrayFromSC1Params3 = new ProcessingParameter[6];
                                        arrayFromSC1Params3[0] = new ProcessingParameter(ExportConstants.SC1ParametersTypes.LengthMeasure, x4);
                                        arrayFromSC1Params3[1] = new ProcessingParameter(ExportConstants.SC1ParametersTypes.CrossMeasure, num31);
                                        arrayFromSC1Params3[2] = new ProcessingParameter(ExportConstants.SC1ParametersTypes.Length, num28);
                                        arrayFromSC1Params3[3] = new ProcessingParameter(ExportConstants.SC1ParametersTypes.Depth, num29);
                                        arrayFromSC1Params3[4] = new ProcessingParameter(ExportConstants.SC1ParametersTypes.Width, num30);
                                        arrayFromSC1Params3[5] = new ProcessingParameter(ExportConstants.SC1ParametersTypes.Angle, num32);
                                        d4.AddProcessing(new Processing(newLabel3, shapeType3, sh3, ilValue3, arrayFromSC1Params3));
                                        this.processingIndex++;
                                        this.AddLogEntry(new ReportLine(part.Identifier.ID.ToString(), this.mainForm.Localization.GetText(ResourceBootstrap.LookupString(26873)), ExportConstants.eventType.INFO), false);
                                        this.completedCount++;
                                    }
                                    if (flag5)
                                    {
                                        setPlane.End();
                                    }
                                }
                                // The test groups as drillingKeys, or else a drill profile within
                                // the diameter limit; exportDrilling is still required below.
                                if (this.drillingKeys.Contains(part.Name.ToUpper()) || pelnovel.Compare.LE(val, this.Dialog.drillMaxDiameter) && flag2 != false)
                                {
                                    if (this.Dialog.exportDrilling)
                                    {
                                        double num33 = 0.0;
                                        double num34 = 0.0;
                                        double num35 = 0.0;
                                        double num36 = 0.0;
                                        Point p9 = new Point();
                                        Point p10 = new Point();
                                        // p9 and p10 are registered before Begin and set
                                        // afterwards to the cutting part's local origin and to its
                                        // raw max X on the local X axis. WriteCut receives them
                                        // after End.
                                        setPlane.AddPoints(new Point[]
                                        {
                                            p9,
                                            p10
                                        });
                                        setPlane.Begin(part.GetCoordinateSystem());
                                        p9.X = 0.0;
                                        p9.Y = 0.0;
                                        p9.Z = 0.0;
                                        p10.X = part.GetSolid(Solid.SolidCreationTypeEnum.RAW).MaximumPoint.X;
                                        p10.Y = 0.0;
                                        p10.Z = 0.0;
                                        // This is a line at local X 0.26 spanning ±50000 in Y
                                        // through the raw cutting solid. After duplicates are
                                        // removed, exactly two hits give the diameter, which is
                                        // used for both num33 and num34.
                                        Point p11 = new Point(0.26, 50000.0, 0.0);
                                        Point p12 = new Point(0.26, -50000.0, 0.0);
                                        ArrayList arrayList2 = part.GetSolid(Solid.SolidCreationTypeEnum.RAW).Intersect(p11, p12);
                                        // Profiles containing '*' are measured instead from a
                                        // section through the local XY plane and from the profile
                                        // string.
                                        if (part.Profile.ProfileString.Contains('*'))
                                        {
                                            arrayList2 = part.GetSolid(Solid.SolidCreationTypeEnum.RAW).Intersect(new Point(), new Point(100.0, 0.0, 0.0), new Point(0.0, 100.0, 0.0));
                                            ArrayList arrayList3 = arrayList2[0] as ArrayList;
                                            List<List<Point>> list9 = new List<List<Point>>();
                                            while (arrayList3.Count > 0)
                                            {
                                                Point p13 = arrayList3[0] as Point;
                                                arrayList3.RemoveAt(0);
                                                Point p14 = null;
                                                for (int l = 0; l < arrayList3.Count; l++)
                                                {
                                                    // object.Equals on the boxed X values is exact
                                                    // equality with no tolerance, so two points pair
                                                    // only when their X values are exactly equal. A
                                                    // point left without a partner is dropped.
                                                    if (object.Equals(p13.X, (arrayList3[l] as Point).X))
                                                    {
                                                        p14 = (arrayList3[l] as Point);
                                                        arrayList3.RemoveAt(l);
                                                        break;
                                                    }
                                                }
                                                if (p14 != null)
                                                {
                                                    list9.Add(new List<Point>
                                                    {
                                                        p13,
                                                        p14
                                                    });
                                                }
                                            }
                                            if (list9.Count == 3)
                                            {
                                                double[] array = new double[]
                                                {
                                                    list9[0][0].X,
                                                    list9[1][0].X,
                                                    list9[2][0].X
                                                };
                                                bool flag6 = true;
                                                int n;
                                                // This is a bubble sort with early exit over the
                                                // three pair X values, and num36 takes the middle
                                                // one. Example: 0, 250 and 40 sort to 0, 40, 250 and
                                                // give 40.
                                                for (n = 3; n > 0; n--)
                                                {
                                                    flag6 = true;
                                                    for (int m = 1; m < n; m++)
                                                    {
                                                        if (pelnovel.Compare.LT(array[m], array[m - 1]))
                                                        {
                                                            double num37 = array[m];
                                                            array[m] = array[m - 1];
                                                            array[m - 1] = num37;
                                                            flag6 = false;
                                                        }
                                                    }
                                                    if (flag6)
                                                    {
                                                        break;
                                                    }
                                                }
                                                num36 = array[1];
                                            }
                                            string str4 = "";
                                            string profileString = part.Profile.ProfileString;
                                            for (int num38 = 0; num38 < profileString.Length; num38++)
                                            {
                                                char c = profileString[num38];
                                                if (!char.IsLetter(c))
                                                {
                                                    str4 += c;
                                                }
                                            }
                                            // Letters are stripped and the rest is split on '*'.
                                            // Only a four-field result is used: field 1 goes to
                                            // num33, field 0 to num34 and field 3 to num35, while
                                            // field 2 is skipped. Example: "X20*30*5*100" becomes
                                            // "20*30*5*100", giving num33 30, num34 20 and num35
                                            // 100. A field that does not parse stays 0.
                                            string[] array2 = str4.Split(new char[]
                                            {
                                                '*'
                                            });
                                            if (array2.Length == 4)
                                            {
                                                double.TryParse(array2[1], out num33);
                                                double.TryParse(array2[0], out num34);
                                                double.TryParse(array2[3], out num35);
                                            }
                                        }
                                        else if (arrayList2 != null && arrayList2.Count > 0)
                                        {
                                            this.RemoveDuplicatePoints(ref arrayList2);
                                            if (arrayList2.Count == 2)
                                            {
                                                Point point34 = arrayList2[0] as Point;
                                                Point point35 = arrayList2[1] as Point;
                                                num33 = Distance.PointToPoint(point34, point35);
                                                num34 = num33;
                                            }
                                        }
                                        // End comes before WriteCut, which takes setPlane by
                                        // reference.
                                        setPlane.End();
                                        this.WriteCut(p9, p10, ref setPlane, solid2, rawMaxPoint, rawMinPoint, num33, num34, num36, part.Identifier);
                                    }
                                }
                                if (this.lapKeys.Contains(part.Name.ToUpper()) && this.Dialog.exportLap)
                                {
                                    this.WriteNotchProcessing(part, list2, netMaxPoint, netMinPoint, rawMinPoint, rawMaxPoint, currentPart, setPlane);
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
                                    // The first plane has Y along Z for FRONT and BACK, and along
                                    // Y otherwise. The side chosen below adds a second Begin, and
                                    // both are closed by the two End calls at the end of this
                                    // block.
                                    setPlane.Begin(new CoordinateSystem(new Point(), new Vector(100.0, 0.0, 0.0), new Vector(bird_clipping_vec)));
                                    Point maximumPoint2 = part.GetSolid().MaximumPoint;
                                    Point minimumPoint2 = part.GetSolid().MinimumPoint;
                                    double val2;
                                    double val3;
                                    if (pelnovel.Compare.GT(rawMaxPoint.Z, rawMinPoint.Z))
                                    {
                                        val2 = rawMaxPoint.Z;
                                        val3 = rawMinPoint.Z;
                                    }
                                    else
                                    {
                                        val2 = rawMinPoint.Z;
                                        val3 = rawMaxPoint.Z;
                                    }
                                    double val4;
                                    double val5;
                                    if (pelnovel.Compare.GT(rawMaxPoint.Y, rawMinPoint.Y))
                                    {
                                        val4 = rawMaxPoint.Y;
                                        val5 = rawMinPoint.Y;
                                    }
                                    else
                                    {
                                        val4 = rawMinPoint.Y;
                                        val5 = rawMaxPoint.Y;
                                    }
                                    Point rotationPoint;
                                    // Tests run in order and the first match wins. Lying wholly
                                    // above the lower raw Z gives side 4, and lying wholly below
                                    // the upper raw Z gives side 2. Lying above the lower raw Y
                                    // while spanning the lower raw Z gives side 1. Anything else
                                    // gives side 3.
                                    if (pelnovel.Compare.GT(maximumPoint2.Z, val3) && pelnovel.Compare.GT(minimumPoint2.Z, val3))
                                    {
                                        this.cutSide = 4;
                                        rotationPoint = new Point(0.0, 0.0, 100.0);
                                    }
                                    else if (pelnovel.Compare.LT(maximumPoint2.Z, val2) && pelnovel.Compare.LT(minimumPoint2.Z, val2))
                                    {
                                        this.cutSide = 2;
                                        rotationPoint = new Point(0.0, 0.0, -100.0);
                                    }
                                    else if (pelnovel.Compare.GT(maximumPoint2.Y, val5) && pelnovel.Compare.GT(minimumPoint2.Y, val5) && ((pelnovel.Compare.GT(maximumPoint2.Z, val3) && pelnovel.Compare.LE(minimumPoint2.Z, val3)) || (pelnovel.Compare.LE(maximumPoint2.Z, val3) && pelnovel.Compare.GT(minimumPoint2.Z, val3))))
                                    {
                                        this.cutSide = 1;
                                        rotationPoint = new Point(0.0, 100.0, 0.0);
                                    }
                                    else
                                    {
                                        this.cutSide = 3;
                                        rotationPoint = new Point(0.0, -100.0, 0.0);
                                    }
                                    setPlane.Begin(new CoordinateSystem(new Point(), new Vector(100.0, 0.0, 0.0), new Vector(rotationPoint)));
                                    // The section must have more than two points. Highest-Y points
                                    // are then removed one at a time, stopping once three remain.
                                    ArrayList arrayList4 = part.GetSolid().Intersect(new Point(), new Point(100.0, 0.0, 0.0), new Point(0.0, 100.0, 0.0));
                                    if (arrayList4 != null && arrayList4.Count > 0 && (arrayList4[0] as ArrayList).Count > 2)
                                    {
                                        ArrayList arrayList5 = arrayList4[0] as ArrayList;
                                        for (int n2 = 0; n2 < arrayList5.Count; n2++)
                                        {
                                            if (arrayList5.Count == 3)
                                            {
                                                break;
                                            }
                                            int index = 0;
                                            double num39 = double.MinValue;
                                            for (int l2 = 0; l2 < arrayList5.Count; l2++)
                                            {
                                                if (pelnovel.Compare.GT((arrayList5[l2] as Point).Y, num39))
                                                {
                                                    num39 = (arrayList5[l2] as Point).Y;
                                                    index = l2;
                                                }
                                            }
                                            arrayList5.RemoveAt(index);
                                        }
                                        // Two bubble passes sort three points by ascending X, so
                                        // index 1 is the middle one.
                                        for (int n3 = 0; n3 < 2; n3++)
                                        {
                                            for (int num40 = 0; num40 < arrayList5.Count - 1; num40++)
                                            {
                                                if (pelnovel.Compare.GT((arrayList5[num40] as Point).X, (arrayList5[num40 + 1] as Point).X))
                                                {
                                                    Point value4 = arrayList5[num40] as Point;
                                                    arrayList5[num40] = arrayList5[num40 + 1];
                                                    arrayList5[num40 + 1] = value4;
                                                }
                                            }
                                        }
                                        if (pelnovel.Compare.GT(rawMaxPoint.Y, rawMinPoint.Y))
                                        {
                                            val4 = rawMaxPoint.Y;
                                        }
                                        else
                                        {
                                            val4 = rawMinPoint.Y;
                                        }
                                        // The X of the middle point is the LengthMeasure, and the
                                        // depth runs from the upper raw Y to the middle point.
                                        // Example: upper raw Y 120 and middle point Y 80 give 40.
                                        double x5 = (arrayList5[1] as Point).X;
                                        double num41 = Math.Abs(val4 - (arrayList5[1] as Point).Y);
                                        // RoofSlopeAngle is taken against -X for the vector from
                                        // the third point to the middle one.
                                        double num42 = DoubleExtensions.ToDegrees(new Vector(-100.0, 0.0, 0.0).GetAngleBetween(new Vector((arrayList5[1] as Point) - (arrayList5[2] as Point))));
                                        string str5 = ResourceBootstrap.LookupString(25731).ToString() + ResourceBootstrap.LookupString(26827) + this.cutSide.ToString();
                                        BoardPart d5 = this.processingWriter;
                                        string newLabel4 = str5 + ResourceBootstrap.LookupString(26762) + this.processingIndex.ToString();
                                        ExportConstants.SC1ProcessingsTypes shapeType4 = ExportConstants.SC1ProcessingsTypes.BirdsMouth;
                                        int sh4 = this.cutSide;
                                        int ilValue4 = this.processingIndex;
                                        ProcessingParameter[] arrayFromSC1Params4 = new ProcessingParameter[4];
                                        arrayFromSC1Params4[0] = new ProcessingParameter(ExportConstants.SC1ParametersTypes.LengthMeasure, x5);
                                        arrayFromSC1Params4[1] = new ProcessingParameter(ExportConstants.SC1ParametersTypes.RoofSlopeAngle, num42);
                                        arrayFromSC1Params4[2] = new ProcessingParameter(ExportConstants.SC1ParametersTypes.Depth, num41);
                                        arrayFromSC1Params4[3] = new ProcessingParameter(ExportConstants.SC1ParametersTypes.PurlinWidth, 0.0);
                                        d5.AddProcessing(new Processing(newLabel4, shapeType4, sh4, ilValue4, arrayFromSC1Params4));
                                        this.processingIndex++;
                                        this.AddLogEntry(new ReportLine(part.Identifier.ID.ToString(), this.mainForm.Localization.GetText(ResourceBootstrap.LookupString(26774)), ExportConstants.eventType.INFO), false);
                                        this.completedCount++;
                                    }
                                    setPlane.End();
                                    setPlane.End();
                                }
                                if (this.housingKeys.Contains(part.Name.ToUpper()) && this.Dialog.exportHousing)
                                {
                                    this.WriteCutProcessing(part, rawMaxPoint, rawMinPoint, currentPart, flag);
                                }
                                if (this.blockHouseKeys.Contains(part.Name.ToUpper()) && this.Dialog.exportBlockHouseHL)
                                {
                                    Point point36;
                                    Point point37;
                                    Point point38;
                                    Point point39;
                                    this.GetSolidBounds(part, currentPart, out point36, out point37, out point38, out point39);
                                    Point point40 = null;
                                    Point point41 = null;
                                    Point point42 = new Point(0.0, 100.0, 0.0);
                                    // Side 1, with Y along Z, is used when point37.Y is at least
                                    // point39.Y and point36.Y is at most point38.Y. Otherwise side
                                    // 2 is used, with Y along Y.
                                    if (pelnovel.Compare.GE(point37.Y, point39.Y) && pelnovel.Compare.LE(point36.Y, point38.Y))
                                    {
                                        point42 = new Point(0.0, 0.0, 100.0);
                                        this.cutSide = 1;
                                    }
                                    else
                                    {
                                        this.cutSide = 2;
                                    }
                                    setPlane.AddPoints(new Point[]
                                    {
                                        point36,
                                        point37,
                                        point38,
                                        point39
                                    });
                                    setPlane.Begin(new CoordinateSystem(new Point(), new Vector(100.0, 0.0, 0.0), new Vector(point42)));
                                    // The groove face is the first contained face whose points all
                                    // share one Y.
                                    List<Polygon> list10 = this.FindContainedPolygons(part, list2);
                                    Polygon polygon8 = null;
                                    foreach (Polygon polygon9 in list10)
                                    {
                                        bool flag7 = true;
                                        foreach (Point polygonPoint in polygon9.Points)
                                        {
                                            if (pelnovel.Compare.NE(polygonPoint.Y, (polygon9.Points[0] as Point).Y))
                                            {
                                                flag7 = false;
                                                break;
                                            }
                                        }
                                        if (flag7)
                                        {
                                            polygon8 = polygon9;
                                            break;
                                        }
                                    }
                                    ExtremePoints n3 = new ExtremePoints();
                                    if (polygon8 != null)
                                    {
                                        ExtremePoints n4 = new ExtremePoints();
                                        foreach (Point point43 in polygon8.Points)
                                        {
                                            n4.RecordMaxX(point43);
                                            n3.RecordMinX(point43);
                                        }
                                        // point40 is the max-X point with the higher Z, and
                                        // point41 is the one with the lower Z.
                                        if (pelnovel.Compare.GT(n4.primary.Z, n4.secondary.Z))
                                        {
                                            point40 = new Point(n4.primary);
                                            point41 = new Point(n4.secondary);
                                        }
                                        else
                                        {
                                            point40 = new Point(n4.secondary);
                                            point41 = new Point(n4.primary);
                                        }
                                    }
                                    if (point40 != null && point41 != null)
                                    {
                                        double num43;
                                        double num44;
                                        // ComputeCutOffsets also receives list4, which holds all
                                        // boolean parts of this part.
                                        this.ComputeCutOffsets(point36, point38, point39, point40, point41, out num43, out num44, list4);
                                        Point point44 = new Point(n3.primary);
                                        double x6 = point41.X;
                                        Vector normVec2 = new Vector(point40 - point41);
                                        double num45 = DoubleExtensions.ToDegrees(new Vector(0.0, 0.0, 100.0).GetAngleBetween(normVec2));
                                        pelnovel.SetPlane setPlane2 = new pelnovel.SetPlane(this.Model);
                                        setPlane2.AddPoints(new Point[]
                                        {
                                            point44,
                                            point40
                                        });
                                        // setPlane2's X axis is normVec2 turned 90 degrees in XZ,
                                        // (nz, ny, -nx), and Width is the X distance from point44
                                        // to point40 read while that plane is active. Example:
                                        // normVec2 (0, 0, 100) gives an X axis of (100, 0, 0).
                                        setPlane2.Begin(new CoordinateSystem(point40, new Vector(normVec2.Z, normVec2.Y, -normVec2.X), new Vector(0.0, 100.0, 0.0)));
                                        double num46 = Math.Abs(point44.X - point40.X);
                                        setPlane2.End();
                                        double num47 = 0.0;
                                        double num48 = 0.0;
                                        // Depth defaults to num44 and switches to num43 when num43
                                        // is positive. When neither is positive, both groove flags
                                        // stay 0 and the depth is num44.
                                        double val6 = num44;
                                        if (pelnovel.Compare.GT(num43, 0.0))
                                        {
                                            num47 = 1.0;
                                            val6 = num43;
                                        }
                                        if (pelnovel.Compare.GT(num44, 0.0))
                                        {
                                            num48 = 1.0;
                                        }
                                        // When both groove flags are set but the depths differ,
                                        // the opposite-side groove is written first as its own
                                        // processing with depth num44. num48 is then cleared, so
                                        // the processing below carries only the side groove with
                                        // depth num43. Example: num43 20 and num44 30 give two
                                        // processings, depth 30 then depth 20. num43 and num44
                                        // both 20 give one processing with both flags and depth
                                        // 20.
                                        if (num47 == 1.0 && num48 == 1.0 && pelnovel.Compare.NE(num43, num44))
                                        {
                                            num48 = 0.0;
                                            BoardPart d6 = this.processingWriter;
                                            string newLabel5 = ResourceBootstrap.LookupString(26800) + this.processingIndex.ToString();
                                            ExportConstants.SC1ProcessingsTypes shapeType5 = ExportConstants.SC1ProcessingsTypes.BlockHouseHalfLap;
                                            int sh5 = this.cutSide;
                                            int ilValue5 = this.processingIndex;
                                            ProcessingParameter[] arrayFromSC1Params5 = new ProcessingParameter[10];
                                            arrayFromSC1Params5[0] = new ProcessingParameter(ExportConstants.SC1ParametersTypes.GrooveSide, 0.0);
                                            arrayFromSC1Params5[1] = new ProcessingParameter(ExportConstants.SC1ParametersTypes.GrooveOpp, 1.0);
                                            arrayFromSC1Params5[2] = new ProcessingParameter(ExportConstants.SC1ParametersTypes.LengthMeasure, x6);
                                            arrayFromSC1Params5[3] = new ProcessingParameter(ExportConstants.SC1ParametersTypes.CrossMeasure, 0.0);
                                            arrayFromSC1Params5[4] = new ProcessingParameter(ExportConstants.SC1ParametersTypes.CrossMeasLimit, 0.0);
                                            arrayFromSC1Params5[5] = new ProcessingParameter(ExportConstants.SC1ParametersTypes.Width, num46);
                                            arrayFromSC1Params5[6] = new ProcessingParameter(ExportConstants.SC1ParametersTypes.WidthOrientation, 1.0);
                                            arrayFromSC1Params5[7] = new ProcessingParameter(ExportConstants.SC1ParametersTypes.Depth, num44);
                                            arrayFromSC1Params5[8] = new ProcessingParameter(ExportConstants.SC1ParametersTypes.Angle, num45);
                                            arrayFromSC1Params5[9] = new ProcessingParameter(ExportConstants.SC1ParametersTypes.Bevel, 0.0);
                                            d6.AddProcessing(new Processing(newLabel5, shapeType5, sh5, ilValue5, arrayFromSC1Params5));
                                            this.processingIndex++;
                                        }
                                        BoardPart d7 = this.processingWriter;
                                        string newLabel6 = ResourceBootstrap.LookupString(26800) + this.processingIndex.ToString();
                                        ExportConstants.SC1ProcessingsTypes shapeType6 = ExportConstants.SC1ProcessingsTypes.BlockHouseHalfLap;
                                        int sh6 = this.cutSide;
                                        int ilValue6 = this.processingIndex;
                                        ProcessingParameter[] arrayFromSC1Params6 = new ProcessingParameter[10];
                                        arrayFromSC1Params6[0] = new ProcessingParameter(ExportConstants.SC1ParametersTypes.GrooveSide, num47);
                                        arrayFromSC1Params6[1] = new ProcessingParameter(ExportConstants.SC1ParametersTypes.GrooveOpp, num48);
                                        arrayFromSC1Params6[2] = new ProcessingParameter(ExportConstants.SC1ParametersTypes.LengthMeasure, x6);
                                        arrayFromSC1Params6[3] = new ProcessingParameter(ExportConstants.SC1ParametersTypes.CrossMeasure, 0.0);
                                        arrayFromSC1Params6[4] = new ProcessingParameter(ExportConstants.SC1ParametersTypes.CrossMeasLimit, 0.0);
                                        arrayFromSC1Params6[5] = new ProcessingParameter(ExportConstants.SC1ParametersTypes.Width, num46);
                                        arrayFromSC1Params6[6] = new ProcessingParameter(ExportConstants.SC1ParametersTypes.WidthOrientation, 1.0);
                                        arrayFromSC1Params6[7] = new ProcessingParameter(ExportConstants.SC1ParametersTypes.Depth, val6);
                                        arrayFromSC1Params6[8] = new ProcessingParameter(ExportConstants.SC1ParametersTypes.Angle, num45);
                                        arrayFromSC1Params6[9] = new ProcessingParameter(ExportConstants.SC1ParametersTypes.Bevel, 0.0);
                                        d7.AddProcessing(new Processing(newLabel6, shapeType6, sh6, ilValue6, arrayFromSC1Params6));
                                        this.processingIndex++;
                                        // One log entry and one completedCount step cover both
                                        // processings when two were written.
                                        this.AddLogEntry(new ReportLine(part.Identifier.ID.ToString(), this.mainForm.Localization.GetText(ResourceBootstrap.LookupString(26944)), ExportConstants.eventType.INFO), false);
                                        this.completedCount++;
                                    }
                                    setPlane.End();
                                }
                            }
                            else
                            {
                                this.AddLogEntry(new ReportLine(part.Identifier.ID.ToString(), part.Name + ResourceBootstrap.LookupString(25837) + this.mainForm.Localization.GetText(ResourceBootstrap.LookupString(26974)), ExportConstants.eventType.ERROR), false);
                                this.partCounter++;
                            }
                        }
                    }
                    if (this.Dialog.exportDrilling)
                    {
                        // For each bolt position, a line is cast along the bolt group's local Z,
                        // ±50000, through the raw solid. Only exactly two hits, from a bolt
                        // passing through, produce a drilling.
                        while (bolts.MoveNext())
                        {
                            BoltGroup boltGroup = bolts.Current as BoltGroup;
                            foreach (Point point45 in boltGroup.BoltPositions)
                            {
                                Point p15 = new Point();
                                Point p16 = new Point();
                                Point p17 = new Point(50000.0, 0.0, 0.0);
                                Point p18 = new Point(0.0, 0.0, 50000.0);
                                setPlane.AddPoints(new Point[]
                                {
                                    point45,
                                    p15,
                                    p16,
                                    p17,
                                    p18
                                });
                                setPlane.Begin(boltGroup.GetCoordinateSystem());
                                Point p19 = new Point(point45.X, point45.Y, 50000.0);
                                Point p20 = new Point(point45.X, point45.Y, -50000.0);
                                ArrayList arrayList6 = solid2.Intersect(p19, p20);
                                if (arrayList6 != null && arrayList6.Count == 2)
                                {
                                    this.CopyPoint(arrayList6[0] as Point, ref p15);
                                    this.CopyPoint(arrayList6[1] as Point, ref p16);
                                    this.GetCutDirectionFromPoints(new Point[]
                                    {
                                        p17,
                                        p18
                                    });
                                    // Both branches call End, so each per-position Begin is
                                    // closed.
                                    setPlane.End();
                                    // The diameter is bolt size plus tolerance. Example: 12 and 2
                                    // give 14.
                                    double num49 = boltGroup.BoltSize + boltGroup.Tolerance;
                                    this.WriteCut(p15, p16, ref setPlane, solid2, rawMaxPoint, rawMinPoint, num49, num49, 0.0, boltGroup.Identifier);
                                }
                                else
                                {
                                    setPlane.End();
                                }
                            }
                        }
                    }
                    // The board joins Parts only after all its processings are added.
                    this.Parts.Add(this.processingWriter);
                }
                // Progress advances for every part, including those that are not the first of
                // their kind.
                progressForm.SetExportLabel(j + 1, list.Count);
                setPlane.End();
                setPlane.End();
            }
            // Every collected board is written, and the work plane is restored only after that.
            SC1XmlExporter exporter = new SC1XmlExporter(this.parts, this.Dialog);
            exporter.Export();
            Operation.DisplayPrompt(this.mainForm.Localization.GetText(ResourceBootstrap.LookupString(27007)));
            this.Model.GetWorkPlaneHandler().SetCurrentTransformationPlane(currentTransformationPlane);
        }
        else
        {
            this.mainForm.SetErrorLabelText(this.mainForm.Localization.GetText(ResourceBootstrap.LookupString(26907)));
            foreach (string text5 in this.queuedNames)
            {
                ReportLine logInfoMsg = new ReportLine(text5, ExportConstants.eventType.ERROR);
                this.AddLogEntry(logInfoMsg, false);
            }
        }
        // The summary reports completedCount and partCounter, and it is written even when nothing
        // was exported.
        string text6 = ResourceBootstrap.LookupString(27083) + this.mainForm.Localization.GetText(ResourceBootstrap.LookupString(27085)) + string.Format(ResourceBootstrap.LookupString(27103), this.completedCount) + this.mainForm.Localization.GetText(ResourceBootstrap.LookupString(27109)) + string.Format(ResourceBootstrap.LookupString(27125), this.partCounter) + ResourceBootstrap.LookupString(27128);
        this.AddLogEntry(new ReportLine(this.mainForm.Localization.GetText(ResourceBootstrap.LookupString(27130)), ExportConstants.eventType.INFO, DateTime.Now, text6), true);
        this.exportLog.AddSeparator(ResourceBootstrap.LookupString(27025));
        this.mainForm.AddLogFormText(false);
    }
}
