/*
 * Models a run of step plates over a picked contour plate. DefineInput collects the plate, two
 * level points and any number of picked lines, and Run passes them to BuildStair only after
 * pelnovel.Security grants permission. BuildStair reduces the plate's section to corner points and
 * outline segments, matches each picked line to two hits on the plate solid, sets every line to
 * its step level, and traces inner and outer edges one depth away. CreateSteps then inserts one
 * plate per pair of consecutive lines and sets DZ2 chamfers to reach those edges. freeSegments,
 * remainingCorners and sideKnown are shared state that these stages use up or fix in that order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Tekla.Structures;
using Tekla.Structures.Catalogs;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Plugins;

namespace CS_Spiral_concrete_stairs_Net_m006
{
    [Plugin("CS_Spiral_concrete_stairs_Net_m006")]
    [PluginUserInterface("CS_Spiral_concrete_stairs_Net_m006.MainForm")]
    [InputObjectDependency(PluginBase.InputObjectDependency.NOT_DEPENDENT)]
    public class CS_Spiral_concrete_stairs_Net_m006 : PluginBase
    {
        /// <summary>
        /// Minimum edge segment length in SetChamferToEdge, the only place this constant is read;
        /// every other proximity check in the class writes the same value 2 as a literal, in model
        /// units.
        /// </summary>
        private const double Tolerance = 2;
        /// <summary>
        /// ExtendSingleSegments moves each end of a one-segment edge outward by this amount along
        /// the segment, so such a segment grows by 0.48 in total.
        /// </summary>
        private const double EdgeExtension = 0.24;
        /// <summary>
        /// DZ2 that CreateSteps gives each outline corner on the outer walk before SetChamferToEdge
        /// has a chance to replace it.
        /// </summary>
        private const double DefaultChamferDepth = -50;

        /// <summary>
        /// Direction in which OffsetByDepth moves points: Below subtracts depth from local Z and
        /// Above adds it. The first call in a run picks the side and every later call reuses it.
        /// </summary>
        private enum PlaneSide
        {
            Below,
            Above,
        }

        private Tekla.Structures.Model.Model model;
        private Tekla.Structures.Model.Model CurrentModel { get { return model; } set { model = value; } }
        /// <summary>
        /// The Data property and this field are the same storage; most of the class reads
        /// pluginData directly.
        /// </summary>
        private PluginData pluginData;
        private PluginData Data { get { return pluginData; } set { pluginData = value; } }

        /// <summary>
        /// Start and end of the two picked points. Their Z values give the bottom and top levels in
        /// mode 0, and their order in Z decides whether the stair X axis is flipped.
        /// </summary>
        private Point startPoint;
        private Point endPoint;
        /// <summary>
        /// XY end points of the outline segment chosen as the landing edge. They stay at the origin
        /// when no landing edge is found; CreateSteps uses them to pick the far corner of each side
        /// segment and TraceEdge to exclude that segment.
        /// </summary>
        private Point landingEdgeStart = new Point();
        private Point landingEdgeEnd = new Point();
        /// <summary>
        /// Width of the anti-slip profile, measured once from a temporary beam in CreateAntiSlip
        /// and reused for every later anti-slip.
        /// </summary>
        private double antiSlipWidth;
        /// <summary>
        /// Running top level of the plate being built in CreateSteps; all four corners of a plate
        /// share it, so every plate top is flat.
        /// </summary>
        private double currentLevel;
        /// <summary>
        /// Number of matched step lines less two; used as the divisor when the step height is
        /// spread over the rise.
        /// </summary>
        private double stepCount;
        private double stepHeight;
        private double bottomLevel;
        private double topLevel;
        private double topValue;
        private double bottomValue;
        private double topHeight;
        /// <summary>
        /// Fixed riser height used when top mode is 3; it also becomes stepHeight directly in that
        /// mode.
        /// </summary>
        private double stepLevel;
        private double firstStepHeight;
        private double lastStepHeight;
        /// <summary>
        /// Vertical thickness used both to lower the first step's points and to offset the traced
        /// edges in OffsetByDepth.
        /// </summary>
        private double depth;
        private double bottomOffset;
        private double topOffset;
        /// <summary>
        /// Chosen level rules: bottom mode 0 uses the start point Z and 1 uses the typed value; top
        /// modes 0 to 3 are handled in BuildStair. Any other value leaves the level at 0.
        /// </summary>
        private int bottomMode;
        private int topMode;
        /// <summary>
        /// Each entry is a two-point ArrayList taken from one picked line, in picking order.
        /// </summary>
        private ArrayList stepLines = new ArrayList();
        /// <summary>
        /// Closed loop of flat (Z 0) segments between consecutive corners of the plate section. It
        /// is built once and only read afterwards, unlike freeSegments.
        /// </summary>
        private ArrayList outlineSegments = new ArrayList();
        /// <summary>
        /// Working copy of outlineSegments from which segments are removed as they are used. It is
        /// rebuilt from the corners before ChainOutline consumes it and again before CreateSteps
        /// walks it.
        /// </summary>
        private ArrayList freeSegments = new ArrayList();
        private ArrayList outlineCorners = new ArrayList();
        /// <summary>
        /// Section corners not yet used. The landing edge end points are removed in BuildStair,
        /// then the inner and outer traces both remove from this same list by ref, so a corner
        /// taken by the inner trace is no longer there for the outer one.
        /// </summary>
        private ArrayList remainingCorners = new ArrayList();
        /// <summary>
        /// Each entry is one edge: an ArrayList of LineSegments lying one depth away from the step
        /// points, as produced by TraceEdges and extended by AddEdgeCorners.
        /// </summary>
        private ArrayList innerEdges = new ArrayList();
        private ArrayList outerEdges = new ArrayList();
        /// <summary>
        /// Per-edge lists of the corner points AddEdgeCorners inserts; index i belongs to edge i of
        /// the matching edge list.
        /// </summary>
        private ArrayList innerEdgeCorners = new ArrayList();
        private ArrayList outerEdgeCorners = new ArrayList();
        /// <summary>
        /// Set by the first OffsetByDepth call; once true, planeSide is no longer recomputed for
        /// the rest of the run.
        /// </summary>
        private bool sideKnown;
        private PlaneSide planeSide;
        /// <summary>
        /// True until TraceEdge first turns at a corner; TraceEdges resets it so each side starts
        /// with the landing-edge rule for its first corner.
        /// </summary>
        private bool isFirstTrace = true;
        /// <summary>
        /// Assembly that collects the step plates and anti-slip assemblies when assembly creation
        /// is on.
        /// </summary>
        private Assembly stairAssembly = new Assembly();
        private Weld stepWeld = new Weld();
        private ContourPlate basePlate;
        private MaterialItem stepMaterial;
        private MaterialItem antiSlipMaterial;
        /// <summary>
        /// Work plane begun in BuildStair in the stair system; Run ends it in its finally block
        /// when permission was granted.
        /// </summary>
        private pelnovel.SetPlane stairPlane;
        private double minimumDistance = 1.7976931348623157E+308;

        /// <summary>
        /// A new Model handle is opened per instance; data carries the dialog values read
        /// throughout the run.
        /// </summary>
        public CS_Spiral_concrete_stairs_Net_m006(PluginData data)
        {
            CurrentModel = new Tekla.Structures.Model.Model();
            Data = data;
        }

        /// <summary>
        /// Picks, in order, one contour plate, two points and then lines until picking is ended.
        /// The returned list holds the plate identifier at index 0 and, at index 1, one point list:
        /// start, end, then the two points of each line in picking order.
        /// </summary>
        public override List<InputDefinition> DefineInput()
        {
            List<InputDefinition> inputs = new List<InputDefinition>();
            Picker picker = new Picker();
            ArrayList points = new ArrayList();
            ContourPlate plate = new ContourPlate();
            // The slab is picked again until the picked object is a ContourPlate, so plate is
            // never null when plate.Identifier is read below.
            ContourPlate picked = picker.PickObject(Picker.PickObjectEnum.PICK_ONE_OBJECT, ResourceStrings.LookupString(7472)) as ContourPlate;
            while (picked == null)
            {
                picked = picker.PickObject(Picker.PickObjectEnum.PICK_ONE_OBJECT, ResourceStrings.LookupString(7472)) as ContourPlate;
            }
            plate = picked;
            // The first point becomes the start point and the second the end point in BuildStair.
            ArrayList pickedPoints = picker.PickPoints(Picker.PickPointEnum.PICK_TWO_POINTS);
            points.Add(pickedPoints[0] as Point);
            points.Add(pickedPoints[1] as Point);
            try
            {
                // The loop has no exit test; it ends only when the picker throws
                // ApplicationException, which the empty catch absorbs, so every line picked before
                // that is kept.
                while (true)
                {
                    ArrayList line = picker.PickLine();
                    // A two-item result whose items are both points is taken as a line. Such a
                    // result then fails the Count test below and goes back to picking.
                    if (line.Count == 2 && line[0] is Point && line[1] is Point)
                    {
                        points.Add(line[0]);
                        points.Add(line[1]);
                    }
                    // For a three-item result the first item is skipped and items 1 and 2 are kept
                    // when both are points.
                    if (line.Count != 3)
                    {
                        continue;
                    }
                    if (!(line[1] is Point))
                    {
                        continue;
                    }
                    if (!(line[2] is Point))
                    {
                        continue;
                    }
                    points.Add(line[1]);
                    points.Add(line[2]);
                }
            }
            catch (ApplicationException)
            {
            }
            // The identifier is stored instead of the plate, and BuildStair selects the plate
            // again from the model.
            inputs.Add(new InputDefinition(plate.Identifier));
            inputs.Add(new InputDefinition(points));
            return inputs;
        }

        /// <summary>
        /// Returns true whether or not permission is granted and whether or not BuildStair throws.
        /// Exceptions are swallowed, so plates already inserted before a failure stay in the model.
        /// </summary>
        public override bool Run(List<InputDefinition> Input)
        {
            bool permitted = false;
            try
            {
                pelnovel.Security security = pelnovel.Security.GetInstance();
                // Both strings are set on the shared instance before ObtainPermission is asked;
                // BuildStair runs only when it returns true.
                security.SecretProgramNameString = ResourceStrings.LookupString(7626);
                security.SecretVersionNumberString = ResourceStrings.LookupString(6044);
                permitted = security.ObtainPermission();
                if (permitted)
                {
                    BuildStair(Input);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                if (permitted)
                {
                    // Pairs with the Begin on stairPlane in BuildStair so the work plane is
                    // restored even after an exception.
                    stairPlane.End();
                }
            }
            return true;
        }

        /// <summary>
        /// The modelling that the licence check in Run guards: the stair from the slab, the two
        /// level points and the step lines.
        /// </summary>
        internal void BuildStair(List<InputDefinition> Input)
        {
            {
                {
                    // Created before anything else so that Run's finally block has a plane to end;
                    // its Begin comes only after the step lines are registered.
                    stairPlane = new pelnovel.SetPlane(CurrentModel);
                    // When the stored combo index equals pelnovel.Constants.DEF the mode keeps its
                    // field value 0 and the stored index is set to 0; any other index is copied.
                    if (pluginData.bottomComboBoxIndex != pelnovel.Constants.DEF)
                    {
                        bottomMode = pluginData.bottomComboBoxIndex;
                    }
                    else
                    {
                        pluginData.bottomComboBoxIndex = 0;
                    }
                    if (pluginData.topComboBoxIndex != pelnovel.Constants.DEF)
                    {
                        topMode = pluginData.topComboBoxIndex;
                    }
                    else
                    {
                        pluginData.topComboBoxIndex = 0;
                    }
                    // These two are copied with no DEF check, unlike the fields below.
                    bottomValue = pluginData.bottomBoxValue;
                    topValue = pluginData.topBoxValue;
                    // For each remaining numeric field, a value equal to DEF leaves the field at
                    // 0.
                    if (pluginData.bottomOffsetBoxValue != pelnovel.Constants.DEF)
                    {
                        bottomOffset = pluginData.bottomOffsetBoxValue;
                    }
                    if (pluginData.topOffsetBoxValue != pelnovel.Constants.DEF)
                    {
                        topOffset = pluginData.topOffsetBoxValue;
                    }
                    if (pluginData.topBoxValue != pelnovel.Constants.DEF)
                    {
                        topHeight = pluginData.topBoxValue;
                    }
                    if (pluginData.stepLevelBoxValue != pelnovel.Constants.DEF)
                    {
                        stepLevel = pluginData.stepLevelBoxValue;
                    }
                    if (pluginData.firstStepBoxValue != pelnovel.Constants.DEF)
                    {
                        firstStepHeight = pluginData.firstStepBoxValue;
                    }
                    if (pluginData.lastStepBoxValue != pelnovel.Constants.DEF)
                    {
                        lastStepHeight = pluginData.lastStepBoxValue;
                    }
                    if (pluginData.depthBoxValue != pelnovel.Constants.DEF)
                    {
                        depth = pluginData.depthBoxValue;
                    }
                    // The items are selected so that their Type can decide numbering
                    // (GetPartPrefix, GetPartStartNumber) and whether steps are joined by assembly
                    // or by weld.
                    stepMaterial = new MaterialItem();
                    antiSlipMaterial = new MaterialItem();
                    if (pluginData.materialBoxString != pelnovel.Constants.DEF_STR)
                    {
                        stepMaterial.Select(pluginData.materialBoxString);
                    }
                    else
                    {
                        stepMaterial.Select(ResourceStrings.LookupString(6854));
                    }
                    if (pluginData.antiSMatBoxValue != pelnovel.Constants.DEF_STR)
                    {
                        antiSlipMaterial.Select(pluginData.antiSMatBoxValue);
                    }
                    else
                    {
                        antiSlipMaterial.Select(ResourceStrings.LookupString(7679));
                    }
                    // Input[0] holds the plate identifier and Input[1] the point list built in
                    // DefineInput.
                    basePlate = CurrentModel.SelectModelObject(Input[0].GetInput() as Identifier) as ContourPlate;
                    startPoint = (Input[1].GetInput() as ArrayList)[0] as Point;
                    endPoint = (Input[1].GetInput() as ArrayList)[1] as Point;
                    // The offsets are local Z minus global Z of each picked point, so a typed
                    // level in mode 1 is read as global and moved into the current work plane.
                    // Example: local Z 0 and global Z 3000 give an offset of -3000, so a typed
                    // 3000 gives bottomLevel 0.
                    TransformationPlane workPlane = CurrentModel.GetWorkPlaneHandler().GetCurrentTransformationPlane();
                    Point globalStart = workPlane.TransformationMatrixToGlobal.Transform(startPoint);
                    Point globalEnd = workPlane.TransformationMatrixToGlobal.Transform(endPoint);
                    double startOffset = startPoint.Z - globalStart.Z;
                    double endOffset = endPoint.Z - globalEnd.Z;

                    switch (bottomMode)
                    {
                        case 0:
                            bottomLevel = startPoint.Z;
                            break;
                        case 1:
                            bottomLevel = bottomValue + startOffset;
                            break;
                    }

                    // Points from index 2 on are paired into lines; the bound Count - 1 drops a
                    // trailing unpaired point. Example: 7 points give pairs (2,3) and (4,5), and
                    // point 6 is dropped.
                    ArrayList inputPoints = Input[1].GetInput() as ArrayList;
                    for (int i = 2; i < inputPoints.Count - 1; i += 2)
                    {
                        ArrayList line = new ArrayList();
                        line.Add(inputPoints[i] as Point);
                        line.Add(inputPoints[i + 1] as Point);
                        stepLines.Add(line);
                    }

                    switch (topMode)
                    {
                        // Mode 0 takes the end point Z, mode 1 the typed value moved by the work
                        // plane offset, and mode 2 the bottom level plus the typed height.
                        case 0:
                            topLevel = endPoint.Z;
                            break;
                        case 1:
                            topLevel = topValue + endOffset;
                            break;
                        case 2:
                            topLevel = bottomLevel + topHeight;
                            break;
                        case 3:
                            // Mode 3 gives a top level from a fixed riser height: one rise
                            // between each two lines. Example: stepLevel 180 with 10 lines gives
                            // bottomLevel + 1620.
                            topLevel = bottomLevel + (stepLevel * (stepLines.Count - 1));
                            break;
                    }

                    // The stair system has its origin at the plate's first contour point and the
                    // plate's axes. X is reversed when the end point lies below the start point, a
                    // test made between platePlane's Begin and End, that is in the plate's own
                    // system.
                    CoordinateSystem stairSystem = new CoordinateSystem();
                    stairSystem.Origin = basePlate.Contour.ContourPoints[0] as Point;
                    stairSystem.AxisX = basePlate.GetCoordinateSystem().AxisX;
                    stairSystem.AxisY = basePlate.GetCoordinateSystem().AxisY;
                    pelnovel.SetPlane platePlane = new pelnovel.SetPlane(CurrentModel);
                    platePlane.AddPoints(new Point[] { startPoint, endPoint });
                    platePlane.Begin(basePlate.GetCoordinateSystem());
                    if (endPoint.Z < startPoint.Z)
                    {
                        stairSystem.AxisX = new Vector(-stairSystem.AxisX.X, -stairSystem.AxisX.Y, -stairSystem.AxisX.Z);
                    }
                    platePlane.End();
                    // The picked points and lines are registered with stairPlane before Begin, and
                    // the plane stays active until Run ends it, so all later geometry is in the
                    // stair system.
                    stairPlane.AddPoints(new Point[] { startPoint, endPoint });
                    stairPlane.AddArrayList(stepLines);
                    stairPlane.Begin(stairSystem);

                    // Each picked line is matched to two hits on the plate solid before the
                    // outline is built; the result is a list of two-point lists.
                    ArrayList stepIntersections = FindStepLines(stepLines);
                    ArrayList sectionPoints = new ArrayList();
                    // The plate is cut with the local XY plane given by the origin and points 100
                    // along X and Y. Only the first loop of the section is used.
                    pelnovel.Intersect.PlaneSolidIntersect planeIntersect = new pelnovel.Intersect.PlaneSolidIntersect(CurrentModel);
                    Point origin = new Point(0, 0, 0);
                    Point pointX = new Point(100, 0, 0);
                    Point pointY = new Point(0, 100, 0);
                    ArrayList sections = planeIntersect.PlaneIntersect(basePlate, origin, pointX, pointY);
                    if ((sections[0] as ArrayList).Count > 0)
                    {
                        sectionPoints.AddRange(sections[0] as ArrayList);
                    }
                    // Every section point is moved to minus the absolute value of the solid's
                    // lowest Z. Example: a minimum Z of -200 or of 200 both give -200.
                    double sectionLevel = -Math.Abs(basePlate.GetSolid().MinimumPoint.Z);
                    for (int i = 0; i < sectionPoints.Count; i++)
                    {
                        (sectionPoints[i] as Point).Z = sectionLevel;
                    }
                    // A section point is kept as a corner when it lies 2 or more from the segment
                    // joining its neighbours, so points in a straight run are dropped. Example:
                    // (0,0), (500,0), (1000,0): (500,0) lies 0 from (0,0)-(1000,0) and is dropped.
                    // The first point uses the last point as a neighbour, and the last uses the
                    // first corner found.
                    ArrayList corners = new ArrayList();
                    for (int i = 0; i < sectionPoints.Count; i++)
                    {
                        LineSegment neighbours = new LineSegment();
                        if (i == 0)
                        {
                            neighbours = new LineSegment(sectionPoints[i + 1] as Point, sectionPoints[sectionPoints.Count - 1] as Point);
                        }
                        else if (i == sectionPoints.Count - 1)
                        {
                            if (corners.Count > 0)
                            {
                                neighbours = new LineSegment(corners[0] as Point, sectionPoints[sectionPoints.Count - 2] as Point);
                            }
                            else
                            {
                                neighbours = new LineSegment(sectionPoints[0] as Point, sectionPoints[sectionPoints.Count - 2] as Point);
                            }
                        }
                        else
                        {
                            neighbours = new LineSegment(sectionPoints[i + 1] as Point, sectionPoints[i - 1] as Point);
                        }
                        if (!pelnovel.Compare.LT(Distance.PointToLineSegment(sectionPoints[i] as Point, neighbours), 2))
                        {
                            corners.Add(sectionPoints[i] as Point);
                        }
                    }
                    // The same corners seed both the fixed outline lists and remainingCorners.
                    outlineCorners.AddRange(corners);
                    remainingCorners.AddRange(corners);
                    // Consecutive corners are joined into flat segments, the last corner back to
                    // the first, closing the loop.
                    for (int i = 0; i < corners.Count; i++)
                    {
                        if (i < corners.Count - 1)
                        {
                            outlineSegments.Add(new LineSegment(new Point((corners[i] as Point).X, (corners[i] as Point).Y), new Point((corners[i + 1] as Point).X, (corners[i + 1] as Point).Y)));
                        }
                        else
                        {
                            outlineSegments.Add(new LineSegment(new Point((corners[i] as Point).X, (corners[i] as Point).Y), new Point((corners[0] as Point).X, (corners[0] as Point).Y)));
                        }
                    }
                    // freeSegments is built as a separate set of equal segments so that removals
                    // from it leave outlineSegments unchanged.
                    for (int i = 0; i < corners.Count; i++)
                    {
                        if (i < corners.Count - 1)
                        {
                            freeSegments.Add(new LineSegment(new Point((corners[i] as Point).X, (corners[i] as Point).Y), new Point((corners[i + 1] as Point).X, (corners[i + 1] as Point).Y)));
                        }
                        else
                        {
                            freeSegments.Add(new LineSegment(new Point((corners[i] as Point).X, (corners[i] as Point).Y), new Point((corners[0] as Point).X, (corners[0] as Point).Y)));
                        }
                    }

                    // The landing edge is looked for only when both hits of the first matched line
                    // lie on free segments. If one segment holds both hits it is used; otherwise
                    // the code falls back to the segments touching the two found edges.
                    if (FindFreeSegment((stepIntersections[0] as ArrayList)[0] as Point) >= 0 && FindFreeSegment((stepIntersections[0] as ArrayList)[1] as Point) >= 0)
                    {
                        LineSegment landingEdge = new LineSegment();
                        Point first = (stepIntersections[0] as ArrayList)[0] as Point;
                        Point second = (stepIntersections[0] as ArrayList)[1] as Point;
                        LineSegment firstEdge = outlineSegments[FindFreeSegment(first)] as LineSegment;
                        LineSegment secondEdge = outlineSegments[FindFreeSegment(second)] as LineSegment;
                        bool notFound = true;
                        if (pelnovel.Compare.LT(Distance.PointToLineSegment(new Point(first.X, first.Y), firstEdge), 2) && pelnovel.Compare.LT(Distance.PointToLineSegment(new Point(second.X, second.Y), firstEdge), 2))
                        {
                            landingEdge = firstEdge;
                            notFound = false;
                        }
                        if (pelnovel.Compare.LT(Distance.PointToLineSegment(new Point(first.X, first.Y), secondEdge), 2) && pelnovel.Compare.LT(Distance.PointToLineSegment(new Point(second.X, second.Y), secondEdge), 2))
                        {
                            landingEdge = secondEdge;
                            notFound = false;
                        }
                        if (notFound)
                        {
                            // FindTouchingSegments counts every outline segment within 2 of any of
                            // the four end points of firstEdge and secondEdge, the two edges
                            // included. With two candidates, the one with the smaller summed
                            // distance to both hits wins.
                            if (FindTouchingSegments(firstEdge, secondEdge).Count == 1)
                            {
                                landingEdge = outlineSegments[(int)FindTouchingSegments(firstEdge, secondEdge)[0]] as LineSegment;
                                notFound = false;
                            }
                            if (FindTouchingSegments(firstEdge, secondEdge).Count == 2)
                            {
                                ArrayList touching = FindTouchingSegments(firstEdge, secondEdge);
                                if (Distance.PointToLineSegment(first, outlineSegments[(int)touching[0]] as LineSegment) + Distance.PointToLineSegment(second, outlineSegments[(int)touching[0]] as LineSegment) < Distance.PointToLineSegment(first, outlineSegments[(int)touching[1]] as LineSegment) + Distance.PointToLineSegment(second, outlineSegments[(int)touching[1]] as LineSegment))
                                {
                                    landingEdge = outlineSegments[(int)touching[0]] as LineSegment;
                                }
                                else
                                {
                                    landingEdge = outlineSegments[(int)touching[1]] as LineSegment;
                                }
                                notFound = false;
                            }
                        }
                        // The chosen segment leaves freeSegments, and each of its end points found
                        // among the remaining corners is removed there and stored in flat form as
                        // a landing end point.
                        if (!notFound && FindSegment(landingEdge, freeSegments) >= 0)
                        {
                            freeSegments.RemoveAt(FindSegment(landingEdge, freeSegments));
                            if (FindCorner(remainingCorners, landingEdge.Point1) >= 0)
                            {
                                remainingCorners.RemoveAt(FindCorner(remainingCorners, landingEdge.Point1));
                                landingEdgeStart = new Point(landingEdge.Point1.X, landingEdge.Point1.Y);
                            }
                            if (FindCorner(remainingCorners, landingEdge.Point2) >= 0)
                            {
                                remainingCorners.RemoveAt(FindCorner(remainingCorners, landingEdge.Point2));
                                landingEdgeEnd = new Point(landingEdge.Point2.X, landingEdge.Point2.Y);
                            }
                        }
                    }

                    // Nothing further is built unless every matched line has hits; then no plate
                    // is inserted.
                    bool allFound = true;
                    foreach (ArrayList intersection in stepIntersections)
                    {
                        if (intersection.Count == 0)
                        {
                            allFound = false;
                        }
                    }
                    if (allFound)
                    {
                        // The height per step is the rise less both offsets spread over stepCount
                        // steps. Example: levels 0 and 1440, no offsets, 10 lines: stepCount 8 and
                        // stepHeight 180. With a first step of 200 set: (1440 - 200) / (8 - 1) =
                        // 177.14. Math.Abs keeps the height positive when the top lies below the
                        // bottom.
                        stepCount = stepIntersections.Count - 2;
                        if (pluginData.topComboBoxIndex == 3)
                        {
                            stepHeight = stepLevel;
                        }
                        else if (pluginData.firstStepBoxValue == pelnovel.Constants.DEF && pluginData.lastStepBoxValue == pelnovel.Constants.DEF)
                        {
                            stepHeight = Math.Abs(topLevel - bottomLevel - bottomOffset - topOffset) / stepCount;
                        }
                        else
                        {
                            int specialSteps = 0;
                            if (pluginData.firstStepBoxValue != pelnovel.Constants.DEF)
                            {
                                specialSteps++;
                            }
                            if (pluginData.lastStepBoxValue != pelnovel.Constants.DEF)
                            {
                                specialSteps++;
                            }
                            stepHeight = Math.Abs(topLevel - bottomLevel - bottomOffset - topOffset - firstStepHeight - lastStepHeight) / (stepCount - specialSteps);
                        }
                        // SetStepLevels writes each line's level into the same point lists, so
                        // stepIntersections now hold levelled points too.
                        ArrayList leveledLines = SetStepLevels(stepIntersections);
                        // ChainOutline uses up free segments while it walks, which is why
                        // freeSegments is rebuilt from the corners right after it.
                        ArrayList outline = ChainOutline(leveledLines);
                        freeSegments = new ArrayList();
                        for (int i = 0; i < corners.Count; i++)
                        {
                            if (i < corners.Count - 1)
                            {
                                freeSegments.Add(new LineSegment(new Point((corners[i] as Point).X, (corners[i] as Point).Y), new Point((corners[i + 1] as Point).X, (corners[i + 1] as Point).Y)));
                            }
                            else
                            {
                                freeSegments.Add(new LineSegment(new Point((corners[i] as Point).X, (corners[i] as Point).Y), new Point((corners[0] as Point).X, (corners[0] as Point).Y)));
                            }
                        }
                        // After orientation, index 0 of each line is the point lying on the
                        // chained outline side.
                        ArrayList orientedLines = OrientStepLines(leveledLines, outline);
                        // A local system with X from the first line's start to the second line's
                        // start and Y as (dy, -dx, 0) tests on which side the first line's end
                        // lies. If it has negative local Y, every line has its two points swapped.
                        bool reversed = false;
                        Point firstStart = (orientedLines[0] as ArrayList)[0] as Point;
                        Point secondStart = (orientedLines[1] as ArrayList)[0] as Point;
                        Point firstEnd = (orientedLines[0] as ArrayList)[1] as Point;
                        pelnovel.SetPlane checkPlane = new pelnovel.SetPlane(CurrentModel);
                        Vector direction = new Vector(secondStart - firstStart);
                        CoordinateSystem checkSystem = new CoordinateSystem(firstStart, direction, new Vector(direction.Y, -direction.X, 0));
                        checkPlane.AddPoints(new Point[] { firstStart, secondStart, firstEnd });
                        checkPlane.Begin(checkSystem);
                        if (firstEnd.Y < firstStart.Y)
                        {
                            reversed = true;
                        }
                        checkPlane.End();
                        if (reversed)
                        {
                            for (int i = 0; i < orientedLines.Count; i++)
                            {
                                Point lineStart = (orientedLines[i] as ArrayList)[0] as Point;
                                Point lineEnd = (orientedLines[i] as ArrayList)[1] as Point;
                                (orientedLines[i] as ArrayList)[0] = lineEnd;
                                (orientedLines[i] as ArrayList)[1] = lineStart;
                            }
                        }
                        // The inner trace uses index 0 of each line and runs first, then the outer
                        // trace uses index 1; both consume remainingCorners by ref, so the order
                        // matters.
                        innerEdges = TraceEdges(orientedLines, 0, ref remainingCorners);
                        innerEdgeCorners = AddEdgeCorners(ref innerEdges, corners);
                        ExtendSingleSegments(ref innerEdges);
                        outerEdges = TraceEdges(orientedLines, 1, ref remainingCorners);
                        outerEdgeCorners = AddEdgeCorners(ref outerEdges, corners);
                        ExtendSingleSegments(ref outerEdges);
                        // Plate creation needs the edge and corner lists above and the rebuilt
                        // freeSegments.
                        CreateSteps(orientedLines, basePlate);
                    }
                }
            }
        }

        /// <summary>
        /// Lengthens every edge that consists of exactly one segment by moving its end points
        /// outward along the segment; edges with more segments are left as they are. The Points are
        /// changed in place, so the LineSegment in the edge list sees the change.
        /// </summary>
        private void ExtendSingleSegments(ref ArrayList edges)
        {
            for (int i = 0; i < edges.Count; i++)
            {
                int segmentCount = (edges[i] as ArrayList).Count;
                if (segmentCount != 1)
                {
                    continue;
                }
                for (int j = 0; j < (edges[i] as ArrayList).Count; j++)
                {
                    LineSegment segment = (edges[i] as ArrayList)[j] as LineSegment;
                    Point start = segment.Point1;
                    Point end = segment.Point2;
                    // With the two end points registered and X along the segment, the changes to
                    // local X move them along the segment; End carries them back with the other
                    // registered points.
                    pelnovel.SetPlane plane = new pelnovel.SetPlane(CurrentModel);
                    plane.AddPoints(new Point[] { start, end });
                    Vector direction = new Vector(end - start);
                    plane.Begin(start, direction, new Vector(direction.Y, -direction.X, direction.Z));
                    start.X -= EdgeExtension;
                    end.X += EdgeExtension;
                    plane.End();
                }
            }
        }

        /// <summary>
        /// Builds, but does not insert, an anti-slip beam along the front of a step. The nose
        /// points are set in a local system with X along the front line, moved inward by the nose
        /// offsets and back by the plane offset, then clipped by any hits of the start and end edge
        /// lists on the nose and back planes.
        /// </summary>
        private Beam CreateAntiSlip(Point frontStart, Point frontEnd, ArrayList startEdge, ArrayList endEdge, int stepIndex, Point backFirst, Point backSecond)
        {
            Beam beam = new Beam();
            // Defaults are 10 for the plane offset and 50 for each nose offset when the dialog
            // values equal DEF.
            double planeOffset = 10;
            if (pluginData.planeOffBox != pelnovel.Constants.DEF)
            {
                planeOffset = pluginData.planeOffBox;
            }
            double noseStartOffset = 50;
            if (pluginData.noseStartOffBoxValue != pelnovel.Constants.DEF)
            {
                noseStartOffset = pluginData.noseStartOffBoxValue;
            }
            double noseEndOffset = 50;
            if (pluginData.noseEndOffBoxValue != pelnovel.Constants.DEF)
            {
                noseEndOffset = pluginData.noseEndOffBoxValue;
            }
            Point noseStart = new Point();
            Point noseEnd = new Point();
            pelnovel.SetPlane plane = new pelnovel.SetPlane(CurrentModel);
            Vector direction = new Vector(frontEnd - frontStart);
            CoordinateSystem system = new CoordinateSystem(frontStart, direction, new Vector(direction.Y, -direction.X, 0));
            plane.AddArrayList(startEdge);
            plane.AddArrayList(endEdge);
            // The nose points are registered before their coordinates are set, so the values given
            // after Begin are local and End carries them back with the others.
            plane.AddPoints(new Point[] { frontStart, frontEnd, noseStart, noseEnd, backFirst, backSecond });
            plane.Begin(system);
            // Example: a front line from local (0,0) to (1000,0) with default offsets gives
            // noseStart (50,-10) and noseEnd (950,-10).
            noseStart.X = frontStart.X + noseStartOffset;
            noseStart.Y = frontStart.Y - planeOffset;
            noseStart.Z = frontStart.Z;
            noseEnd.X = frontEnd.X - noseEndOffset;
            noseEnd.Y = frontEnd.Y - planeOffset;
            noseEnd.Z = frontEnd.Z;
            if (pluginData.antiSMatBoxValue != pelnovel.Constants.DEF_STR)
            {
                beam.Material.MaterialString = pluginData.antiSMatBoxValue;
            }
            else
            {
                beam.Material.MaterialString = ResourceStrings.LookupString(7679);
            }
            if (pluginData.profileBoxValue != pelnovel.Constants.DEF_STR)
            {
                beam.Profile.ProfileString = pluginData.profileBoxValue;
            }
            else
            {
                beam.Profile.ProfileString = ResourceStrings.LookupString(7675);
            }
            if (pluginData.antiSClassBoxValue != pelnovel.Constants.DEF_STR)
            {
                beam.Class = pluginData.antiSClassBoxValue;
            }
            else
            {
                beam.Class = ResourceStrings.LookupString(7557);
            }
            if (pluginData.depthOffBoxValue != pelnovel.Constants.DEF)
            {
                // The typed depth offset is used with its sign reversed.
                beam.Position.DepthOffset = -pluginData.depthOffBoxValue;
            }
            else
            {
                beam.Position.DepthOffset = 0;
            }
            beam.StartPointOffset.Dx = 0;
            beam.EndPointOffset.Dx = 0;
            beam.Position.PlaneOffset = 0;
            beam.Position.Plane = Position.PlaneEnum.LEFT;
            // Rotation combo values 0 to 3 map to FRONT, TOP, BACK and BELOW; any other non-DEF
            // value leaves the beam's rotation as created.
            if (pluginData.rotationCBoxValue != pelnovel.Constants.DEF)
            {
                switch (pluginData.rotationCBoxValue)
                {
                    case 0:
                        beam.Position.Rotation = Position.RotationEnum.FRONT;
                        break;
                    case 1:
                        beam.Position.Rotation = Position.RotationEnum.TOP;
                        break;
                    case 2:
                        beam.Position.Rotation = Position.RotationEnum.BACK;
                        break;
                    case 3:
                        beam.Position.Rotation = Position.RotationEnum.BELOW;
                        break;
                }
            }
            else
            {
                beam.Position.Rotation = Position.RotationEnum.FRONT;
            }
            beam.Position.Depth = Position.DepthEnum.FRONT;
            beam.Position.RotationOffset = 0;
            if (pluginData.antiSNameBoxValue != pelnovel.Constants.DEF_STR)
            {
                beam.Name = pluginData.antiSNameBoxValue;
            }
            else
            {
                beam.Name = ResourceStrings.LookupString(7555);
            }
            if (pluginData.antiSPrefixBoxValue != pelnovel.Constants.DEF_STR)
            {
                beam.PartNumber.Prefix = pluginData.antiSPrefixBoxValue;
            }
            else
            {
                beam.PartNumber.Prefix = GetPartPrefix(antiSlipMaterial);
            }
            if (pluginData.antiSStartNBoxValue != pelnovel.Constants.DEF)
            {
                beam.PartNumber.StartNumber = pluginData.antiSStartNBoxValue;
            }
            else
            {
                beam.PartNumber.StartNumber = GetPartStartNumber(antiSlipMaterial);
            }
            // && binds before ||, so this is step 0, or step 1 when footAntiBoxValue is 0.
            // CreateSteps calls this only for step 0 when footAntiBoxValue is 1, so the width is
            // measured on the first anti-slip made.
            if (stepIndex == 0 || stepIndex == 1 && pluginData.footAntiBoxValue == 0)
            {
                Beam measureBeam = new Beam();
                try
                {
                    // A copy with a different class is inserted only to read its solid; its Y
                    // extent, taken while the local plane is active, is the profile width. It is
                    // deleted in finally even if reading the solid fails.
                    measureBeam = pelnovel.Model.CopyBeam(beam);
                    measureBeam.StartPoint = noseStart;
                    measureBeam.EndPoint = noseEnd;
                    measureBeam.Class = ResourceStrings.LookupString(4469);
                    measureBeam.Insert();
                    antiSlipWidth = Math.Abs(measureBeam.GetSolid().MaximumPoint.Y - measureBeam.GetSolid().MinimumPoint.Y);
                }
                catch (Exception)
                {
                }
                finally
                {
                    measureBeam.Delete();
                }
            }
            // lowStart and lowEnd lie one profile width further back than the nose points.
            // backPlane passes through lowStart and contains local X and Z; nosePlane contains the
            // nose line and Z, so both are vertical.
            Point lowStart = new Point(noseStart.X, noseStart.Y - antiSlipWidth, noseStart.Z);
            Point lowEnd = new Point(noseEnd.X, noseEnd.Y - antiSlipWidth, noseEnd.Z);
            GeometricPlane backPlane = new GeometricPlane(lowStart, new Vector(1, 0, 0), new Vector(0, 0, 1));
            GeometricPlane nosePlane = new GeometricPlane(new CoordinateSystem(noseStart, new Vector(noseEnd - noseStart), new Vector(0, 0, 1)));
            ArrayList startHits = new ArrayList();
            ArrayList endHits = new ArrayList();
            // Each edge list is chained into segments and cut with both planes; with fewer than
            // two points in a list, only the segment from backFirst to backSecond can give a hit,
            // on the back plane.
            startHits = IntersectWithPlanes(startEdge, nosePlane, backPlane, backFirst, backSecond);
            endHits = IntersectWithPlanes(endEdge, nosePlane, backPlane, backFirst, backSecond);
            try
            {
                // With one hit on a two-point edge, the nose end is placed the nose offset in from
                // that hit.
                if (startHits.Count == 1 && startEdge.Count == 2)
                {
                    noseStart.X = (startHits[0] as Point).X + noseStartOffset;
                }
                if (endHits.Count == 1 && endEdge.Count == 2)
                {
                    noseEnd.X = (endHits[0] as Point).X - noseEndOffset;
                }
                // With two hits, the middle point of a three-point edge is used when it lies
                // between the hits in Y and beyond both in X. Otherwise, because noseStart.X
                // equals lowStart.X, the test takes the hit with the larger X. Example: hits at X
                // 20 and 35 with noseStart.X 50: 30 < 15 fails, so 35 is used and noseStart.X
                // becomes 85.
                if (startHits.Count == 2 && startEdge.Count > 1)
                {
                    double startX = 0;
                    Point edgeCorner = startEdge[1] as Point;
                    bool cornerUsed = false;
                    if (startEdge.Count == 3)
                    {
                        if (edgeCorner.Y > (startHits[0] as Point).Y && edgeCorner.Y < (startHits[1] as Point).Y || edgeCorner.Y < (startHits[0] as Point).Y && edgeCorner.Y > (startHits[1] as Point).Y)
                        {
                            if (edgeCorner.X > (startHits[0] as Point).X && edgeCorner.X > (startHits[1] as Point).X)
                            {
                                startX = edgeCorner.X;
                                cornerUsed = true;
                            }
                        }
                    }
                    if (!cornerUsed)
                    {
                        if (noseStart.X - (startHits[0] as Point).X < lowStart.X - (startHits[1] as Point).X)
                        {
                            startX = (startHits[0] as Point).X;
                        }
                        else
                        {
                            startX = (startHits[1] as Point).X;
                        }
                    }
                    noseStart.X = startX + noseStartOffset;
                }
                // Mirror of the start case, taking the smaller X. Example: hits at X 970 and 960
                // with noseEnd.X 950: 20 < 10 fails, so 960 is used and noseEnd.X becomes 910.
                if (endHits.Count == 2 && endEdge.Count > 1)
                {
                    double endX = 0;
                    Point edgeCorner = endEdge[1] as Point;
                    bool cornerUsed = false;
                    if (endEdge.Count == 3)
                    {
                        if (edgeCorner.Y > noseEnd.Y && edgeCorner.Y < lowEnd.Y || edgeCorner.Y < noseEnd.Y && edgeCorner.Y > lowEnd.Y)
                        {
                            if (edgeCorner.X < (endHits[0] as Point).X && edgeCorner.X < (endHits[1] as Point).X)
                            {
                                endX = edgeCorner.X;
                                cornerUsed = true;
                            }
                        }
                    }
                    if (!cornerUsed)
                    {
                        if ((endHits[0] as Point).X - noseEnd.X < (endHits[1] as Point).X - lowEnd.X)
                        {
                            endX = (endHits[0] as Point).X;
                        }
                        else
                        {
                            endX = (endHits[1] as Point).X;
                        }
                    }
                    noseEnd.X = endX - noseEndOffset;
                }
            }
            catch (Exception)
            {
            }
            // The end points are assigned before plane.End so that the Point objects now held by
            // the beam are the ones End moves back.
            beam.StartPoint = noseStart;
            beam.EndPoint = noseEnd;
            plane.End();
            return beam;
        }

        /// <summary>
        /// Returns boxed int indices into outlineSegments, in ascending order, of every segment
        /// within 2 in XY of any end point of either given segment.
        /// </summary>
        private ArrayList FindTouchingSegments(LineSegment first, LineSegment second)
        {
            ArrayList result = new ArrayList();
            Point firstStart = new Point(first.Point1.X, first.Point1.Y);
            Point firstEnd = new Point(first.Point2.X, first.Point2.Y);
            Point secondStart = new Point(second.Point1.X, second.Point1.Y);
            Point secondEnd = new Point(second.Point2.X, second.Point2.Y);
            for (int i = 0; i < outlineSegments.Count; i++)
            {
                if (pelnovel.Compare.LT(Distance.PointToLineSegment(firstStart, outlineSegments[i] as LineSegment), 2)
                    || pelnovel.Compare.LT(Distance.PointToLineSegment(firstEnd, outlineSegments[i] as LineSegment), 2)
                    || pelnovel.Compare.LT(Distance.PointToLineSegment(secondStart, outlineSegments[i] as LineSegment), 2)
                    || pelnovel.Compare.LT(Distance.PointToLineSegment(secondEnd, outlineSegments[i] as LineSegment), 2))
                {
                    result.Add(i);
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the index of the last free segment within 2 of the point in XY, or -1. At a
        /// corner shared by two free segments, the later index wins.
        /// </summary>
        private int FindFreeSegment(Point point)
        {
            int index = -1;
            for (int i = 0; i < freeSegments.Count; i++)
            {
                if (pelnovel.Compare.LT(Distance.PointToLineSegment(new Point(point.X, point.Y), freeSegments[i] as LineSegment), 2))
                {
                    index = i;
                }
            }
            return index;
        }

        /// <summary>
        /// Returns the last index whose segment has both given end points within 2 of it, or -1. A
        /// zero-length segment matches every segment passing within 2 of that one point.
        /// </summary>
        private int FindSegment(LineSegment segment, ArrayList segments)
        {
            int index = -1;
            Point start = new Point(segment.Point1.X, segment.Point1.Y);
            Point end = new Point(segment.Point2.X, segment.Point2.Y);
            for (int i = 0; i < segments.Count; i++)
            {
                if (pelnovel.Compare.LT(Distance.PointToLineSegment(start, segments[i] as LineSegment), 2) && pelnovel.Compare.LT(Distance.PointToLineSegment(end, segments[i] as LineSegment), 2))
                {
                    index = i;
                }
            }
            return index;
        }

        /// <summary>
        /// Builds a new two-point list per line; the point order is kept only when the first point
        /// lies within 2 of a segment of outline, otherwise the two are swapped. The points
        /// themselves are the same objects.
        /// </summary>
        private ArrayList OrientStepLines(ArrayList lines, ArrayList outline)
        {
            ArrayList result = new ArrayList();
            foreach (ArrayList line in lines)
            {
                Point first = line[0] as Point;
                Point second = line[1] as Point;
                bool swap = true;
                foreach (LineSegment segment in outline)
                {
                    if (pelnovel.Compare.LT(Distance.PointToLineSegment(new Point(first.X, first.Y), segment), 2))
                    {
                        swap = false;
                    }
                }
                ArrayList oriented = new ArrayList();
                if (swap)
                {
                    oriented.Add(second);
                    oriented.Add(first);
                }
                else
                {
                    oriented.Add(first);
                    oriented.Add(second);
                }
                result.Add(oriented);
            }
            return result;
        }

        /// <summary>
        /// Walks free segments from the first line to the last line along one side of the outline.
        /// The start segment is the last outline segment within 2 of the first line's first point
        /// that is not parallel to that line.
        /// </summary>
        private ArrayList ChainOutline(ArrayList lines)
        {
            ArrayList result = new ArrayList();
            ArrayList chain = new ArrayList();
            ArrayList firstLine = lines[0] as ArrayList;
            Point first = firstLine[0] as Point;
            Point second = firstLine[1] as Point;
            LineSegment current = new LineSegment();
            for (int i = 0; i < outlineSegments.Count; i++)
            {
                if (pelnovel.Compare.LT(Distance.PointToLineSegment(new Point(first.X, first.Y), outlineSegments[i] as LineSegment), 2))
                {
                    if (!Parallel.LineSegmentToLineSegment(outlineSegments[i] as LineSegment, new LineSegment(new Point(first.X, first.Y), new Point(second.X, second.Y))))
                    {
                        current = outlineSegments[i] as LineSegment;
                    }
                }
            }
            chain.Add(current);
            freeSegments.RemoveAt(FindSegment(current, freeSegments));
            // If the next free segment cannot be found from the current segment's endpoints,
            // the loop stops and the chain ends at the current segment.
            while (!pelnovel.Compare.LT(Distance.PointToLineSegment(new Point(((lines[lines.Count - 1] as ArrayList)[0] as Point).X, ((lines[lines.Count - 1] as ArrayList)[0] as Point).Y), chain[chain.Count - 1] as LineSegment), 2)
                && !pelnovel.Compare.LT(Distance.PointToLineSegment(new Point(((lines[lines.Count - 1] as ArrayList)[1] as Point).X, ((lines[lines.Count - 1] as ArrayList)[1] as Point).Y), chain[chain.Count - 1] as LineSegment), 2))
            {
                // The next segment is looked for at the current segment's Point1 first, then at
                // Point2; each segment taken leaves freeSegments, so the walk cannot go back over
                // itself.
                Point start = current.Point1;
                Point end = current.Point2;
                if (FindFreeSegment(start) >= 0)
                {
                    chain.Add(freeSegments[FindFreeSegment(start)] as LineSegment);
                    current = freeSegments[FindFreeSegment(start)] as LineSegment;
                    freeSegments.RemoveAt(FindFreeSegment(start));
                }
                else if (FindFreeSegment(end) >= 0)
                {
                    chain.Add(freeSegments[FindFreeSegment(end)] as LineSegment);
                    current = freeSegments[FindFreeSegment(end)] as LineSegment;
                    freeSegments.RemoveAt(FindFreeSegment(end));
                }
                else
                {
                    break;
                }
            }
            for (int i = 0; i < chain.Count; i++)
            {
                result.Add(chain[i] as LineSegment);
            }
            return result;
        }

        /// <summary>
        /// Returns Point2 of the first edge segment whose Point1 lies within 2 of the point in XY,
        /// or null. The returned object belongs to the edge, which is why callers wrap it in a new
        /// Point.
        /// </summary>
        private Point FindSegmentEnd(ArrayList edges, Point point)
        {
            Point end = new Point();
            Point start = new Point();
            Point flatPoint = new Point(point.X, point.Y);
            bool found = false;
            foreach (ArrayList edge in edges)
            {
                for (int i = 0; i < edge.Count; i++)
                {
                    start = new Point((edge[i] as LineSegment).Point1.X, (edge[i] as LineSegment).Point1.Y);
                    if (pelnovel.Compare.LT(Distance.PointToPoint(start, flatPoint), 2))
                    {
                        end = (edge[i] as LineSegment).Point2;
                        found = true;
                        break;
                    }
                }
                if (found)
                {
                    break;
                }
            }
            if (found)
            {
                return end;
            }
            return null;
        }

        /// <summary>
        /// Returns a copy of the first crossing between an edge segment and the plane that lies
        /// within 2 of the point in both X and Y, or null.
        /// </summary>
        private Point FindIntersectionNear(ArrayList edges, Point point, GeometricPlane plane)
        {
            Point result = new Point();
            Point intersection = new Point();
            bool found = false;
            foreach (ArrayList edge in edges)
            {
                for (int i = 0; i < edge.Count; i++)
                {
                    if (Intersection.LineSegmentToPlane(edge[i] as LineSegment, plane) != null)
                    {
                        intersection = Intersection.LineSegmentToPlane(edge[i] as LineSegment, plane);
                        if (pelnovel.Compare.LT(Math.Abs(point.X - intersection.X), 2) && pelnovel.Compare.LT(Math.Abs(point.Y - intersection.Y), 2))
                        {
                            result = new Point(intersection);
                            found = true;
                            break;
                        }
                    }
                }
                if (found)
                {
                    break;
                }
            }
            if (found)
            {
                return result;
            }
            return null;
        }

        /// <summary>
        /// Drops a vertical line through the point onto the plane. The Line is unbounded, so a
        /// plane above the point is found too; null comes back when the line is parallel to the
        /// plane.
        /// </summary>
        private Point ProjectDown(GeometricPlane plane, Point point)
        {
            Point result = new Point();
            Line vertical = new Line(new Point(point), new Point(point.X, point.Y, point.Z - 10));
            bool found = false;
            if (Intersection.LineToPlane(vertical, plane) != null)
            {
                result = Intersection.LineToPlane(vertical, plane);
                found = true;
            }
            if (found)
            {
                return result;
            }
            return null;
        }

        /// <summary>
        /// Runs only while DZ2 is still 0, so a value already set by SetChamferToEdge is kept. DZ2
        /// becomes minus the straight distance to where the line crosses the plane. Example: point
        /// Z 500 and a crossing directly below at Z 300 give DZ2 -200.
        /// </summary>
        private void SetChamferFromLine(ref ContourPoint point, GeometricPlane plane, Point lineStart, Point lineEnd)
        {
            if (pelnovel.Compare.EQ(point.Chamfer.DZ2, 0))
            {
                if (IntersectLineWithPlane(plane, new Line(new Point(lineStart), new Point(lineEnd))) != null)
                {
                    Point intersection = new Point(IntersectLineWithPlane(plane, new Line(new Point(lineStart), new Point(lineEnd))));
                    point.Chamfer.DZ2 = -Distance.PointToPoint(point, intersection);
                }
            }
        }

        /// <summary>
        /// Inserts one plate for each pair of consecutive lines, with line i as front and line i+1
        /// as back. Outline and edge corners are inserted between the four step points so the plate
        /// follows the slab, and each point's DZ2 reaches down to the traced edges or to a line one
        /// depth below the previous step.
        /// </summary>
        private void CreateSteps(ArrayList lines, ContourPlate plate)
        {
            GeometricPlane innerEdgePlane = new GeometricPlane();
            GeometricPlane outerEdgePlane = new GeometricPlane();
            LineSegment innerEdgeSegment = new LineSegment();
            LineSegment outerEdgeSegment = new LineSegment();
            ContourPlate previousStep = new ContourPlate();
            // Only the X and Y of these two points are used, by FindFreeSegment, so their Z from
            // currentLevel does not matter here.
            Point innerStart = new Point(((lines[0] as ArrayList)[0] as Point).X, ((lines[0] as ArrayList)[0] as Point).Y, currentLevel);
            Point outerStart = new Point(((lines[0] as ArrayList)[1] as Point).X, ((lines[0] as ArrayList)[1] as Point).Y, currentLevel);
            Point innerCorner = new Point();
            Point outerCorner = new Point();
            Point innerBottom = new Point();
            Point outerBottom = new Point();
            Point innerLow = new Point();
            Point innerHigh = new Point();
            Point outerLow = new Point();
            Point outerHigh = new Point();
            Line innerLine = new Line();
            Line outerLine = new Line();
            ArrayList startNoseEdge = new ArrayList();
            ArrayList endNoseEdge = new ArrayList();
            // Starts at the same level as SetStepLevels, so each plate top matches the level
            // stored in its front line.
            currentLevel = bottomLevel + bottomOffset;
            // Runs lines.Count - 1 times; the last line only serves as the back edge of the last
            // plate.
            for (int step = 0; step < lines.Count - 1; step++)
            {
                startNoseEdge = new ArrayList();
                endNoseEdge = new ArrayList();
                ContourPlate stepPlate = new ContourPlate();
                // Index 0 of each line is the inner point and index 1 the outer point; all four
                // take the current level, including the back points.
                Point frontInner = new Point(((lines[step] as ArrayList)[0] as Point).X, ((lines[step] as ArrayList)[0] as Point).Y, currentLevel);
                Point frontOuter = new Point(((lines[step] as ArrayList)[1] as Point).X, ((lines[step] as ArrayList)[1] as Point).Y, currentLevel);
                Point backInner = new Point(((lines[step + 1] as ArrayList)[0] as Point).X, ((lines[step + 1] as ArrayList)[0] as Point).Y, currentLevel);
                Point backOuter = new Point(((lines[step + 1] as ArrayList)[1] as Point).X, ((lines[step + 1] as ArrayList)[1] as Point).Y, currentLevel);

                // On the first step, the front line's free segment is removed, and the side
                // segments are the outline segments under each front point that are not parallel
                // to the front line (the last such index wins).
                if (step == 0)
                {
                    LineSegment innerSide = new LineSegment();
                    LineSegment outerSide = new LineSegment();
                    if (FindSegment(new LineSegment(frontInner, frontOuter), freeSegments) >= 0)
                    {
                        freeSegments.RemoveAt(FindSegment(new LineSegment(frontInner, frontOuter), freeSegments));
                    }
                    for (int i = 0; i < outlineSegments.Count; i++)
                    {
                        if (pelnovel.Compare.LT(Distance.PointToLineSegment(new Point(frontInner.X, frontInner.Y), outlineSegments[i] as LineSegment), 2) && !Parallel.LineSegmentToLineSegment(outlineSegments[i] as LineSegment, new LineSegment(new Point(frontInner.X, frontInner.Y), new Point(frontOuter.X, frontOuter.Y))))
                        {
                            innerSide = outlineSegments[i] as LineSegment;
                        }
                    }
                    for (int i = 0; i < outlineSegments.Count; i++)
                    {
                        if (pelnovel.Compare.LT(Distance.PointToLineSegment(new Point(frontOuter.X, frontOuter.Y), outlineSegments[i] as LineSegment), 2) && !Parallel.LineSegmentToLineSegment(outlineSegments[i] as LineSegment, new LineSegment(new Point(frontInner.X, frontInner.Y), new Point(frontOuter.X, frontOuter.Y))))
                        {
                            outerSide = outlineSegments[i] as LineSegment;
                        }
                    }
                    innerLine = new Line(innerSide.Point1, innerSide.Point2);
                    outerLine = new Line(outerSide.Point1, outerSide.Point2);
                    // Each corner is the side segment end farther from the landing edge. Example:
                    // landing edge on y = 0 and a side from (0,0) to (0,1000): Point2 is 1000 away
                    // and Point1 0, so (0,1000) is kept.
                    innerCorner = innerSide.Point2;
                    outerCorner = outerSide.Point2;
                    if (Distance.PointToLineSegment(new Point(innerSide.Point2.X, innerSide.Point2.Y), new LineSegment(landingEdgeStart, landingEdgeEnd)) < Distance.PointToLineSegment(new Point(innerSide.Point1.X, innerSide.Point1.Y), new LineSegment(landingEdgeStart, landingEdgeEnd)))
                    {
                        innerCorner = innerSide.Point1;
                    }
                    if (Distance.PointToLineSegment(new Point(outerSide.Point2.X, outerSide.Point2.Y), new LineSegment(landingEdgeStart, landingEdgeEnd)) < Distance.PointToLineSegment(new Point(outerSide.Point1.X, outerSide.Point1.Y), new LineSegment(landingEdgeStart, landingEdgeEnd)))
                    {
                        outerCorner = outerSide.Point1;
                    }
                }

                ContourPoint frontInnerPoint = new ContourPoint(frontInner, new Chamfer(0, 0, Chamfer.ChamferTypeEnum.CHAMFER_NONE));
                ContourPoint frontOuterPoint = new ContourPoint(frontOuter, new Chamfer(0, 0, Chamfer.ChamferTypeEnum.CHAMFER_NONE));
                ContourPoint backOuterPoint = new ContourPoint(backOuter, new Chamfer(0, 0, Chamfer.ChamferTypeEnum.CHAMFER_NONE));
                ContourPoint backInnerPoint = new ContourPoint(backInner, new Chamfer(0, 0, Chamfer.ChamferTypeEnum.CHAMFER_NONE));
                if (step == 0)
                {
                    // Only for the first step are the bottom points the front points lowered by
                    // depth; later steps take the previous back points.
                    innerBottom = new Point(frontInner.X, frontInner.Y, frontInner.Z - depth);
                    outerBottom = new Point(frontOuter.X, frontOuter.Y, frontOuter.Z - depth);
                }
                // Vertical planes through the back and front lines, each containing the line and
                // global Z.
                GeometricPlane backPlane = new GeometricPlane(backOuter, new Vector(backInner - backOuter), new Vector(0, 0, 1));
                GeometricPlane frontPlane = new GeometricPlane(frontOuter, new Vector(frontInner - frontOuter), new Vector(0, 0, 1));
                // Each offset line runs from the bottom point to the back point, moved one depth
                // to the side fixed by the first OffsetByDepth call; it is the lower line used for
                // chamfers.
                ArrayList offsetLine = OffsetByDepth(outerBottom, backOuter, frontOuter, ref sideKnown, ref planeSide);
                outerLow = offsetLine[0] as Point;
                outerHigh = offsetLine[1] as Point;
                offsetLine = OffsetByDepth(innerBottom, backInner, frontInner, ref sideKnown, ref planeSide);
                innerLow = offsetLine[0] as Point;
                innerHigh = offsetLine[1] as Point;
                Point outerFrontBottom = new Point();
                Point innerFrontBottom = new Point();
                // The first step's front DZ2 is the distance from each front point to where its
                // offset line meets the front plane.
                if (step == 0)
                {
                    outerFrontBottom = Intersection.LineToPlane(new Line(outerLow, outerHigh), frontPlane);
                    innerFrontBottom = Intersection.LineToPlane(new Line(innerLow, innerHigh), frontPlane);
                }
                if (step == 0)
                {
                    frontInnerPoint.Chamfer.DZ1 = 0;
                    frontInnerPoint.Chamfer.DZ2 = -Distance.PointToPoint(frontInner, innerFrontBottom);
                    frontOuterPoint.Chamfer.DZ1 = 0;
                    frontOuterPoint.Chamfer.DZ2 = -Distance.PointToPoint(frontOuter, outerFrontBottom);
                }
                else
                {
                    // Later steps take DZ2 from the traced edge first; SetChamferFromLine fills it
                    // only when the edge gives nothing.
                    frontInnerPoint.Chamfer.DZ1 = 0;
                    SetChamferToEdge(ref frontInnerPoint, innerEdges, frontPlane, innerEdgeSegment, innerEdgePlane, false);
                    SetChamferFromLine(ref frontInnerPoint, frontPlane, innerLow, innerHigh);
                    frontOuterPoint.Chamfer.DZ1 = 0;
                    SetChamferToEdge(ref frontOuterPoint, outerEdges, frontPlane, outerEdgeSegment, outerEdgePlane, false);
                    SetChamferFromLine(ref frontOuterPoint, frontPlane, outerLow, outerHigh);
                }
                stepPlate.AddContourPoint(frontInnerPoint);
                stepPlate.AddContourPoint(frontOuterPoint);
                // A back point that lies off the current side line means the outline turns between
                // front and back, and the corner walk below must fill in the outline corners.
                bool backOuterOffLine = true;
                bool backInnerOffLine = true;
                if (pelnovel.Compare.LT(Distance.PointToLine(new Point(backOuter.X, backOuter.Y), outerLine), 2))
                {
                    backOuterOffLine = false;
                }
                if (pelnovel.Compare.LT(Distance.PointToLine(new Point(backInner.X, backInner.Y), innerLine), 2))
                {
                    backInnerOffLine = false;
                }
                // When back outer stays on the side line, outer edge corners between front and
                // back are added in order of distance from the front. A point with no edge hit
                // takes the drop to its edge corner as DZ2, and points within 2 of any of the four
                // step points are skipped as duplicates.
                if (!backOuterOffLine && CollectPointsOnSegment(ref outerEdgeCorners, new LineSegment(new Point(frontOuter.X, frontOuter.Y), new Point(backOuter.X, backOuter.Y))).Count > 0)
                {
                    ArrayList edgePoints = SortByDistance(CollectPointsOnSegment(ref outerEdgeCorners, new LineSegment(new Point(frontOuter.X, frontOuter.Y), new Point(backOuter.X, backOuter.Y))), frontOuter);
                    foreach (Point edgePoint in edgePoints)
                    {
                        ContourPoint contourPoint = new ContourPoint(new Point(edgePoint.X, edgePoint.Y, currentLevel), new Chamfer(0, 0, Chamfer.ChamferTypeEnum.CHAMFER_NONE));
                        contourPoint.Chamfer.DZ1 = 0;
                        SetChamferToEdge(ref contourPoint, outerEdges, backPlane, outerEdgeSegment, outerEdgePlane, false);
                        if (pelnovel.Compare.EQ(contourPoint.Chamfer.DZ2, 0))
                        {
                            contourPoint.Chamfer.DZ2 = -Distance.PointToPoint(contourPoint, edgePoint);
                        }
                        if (pelnovel.Compare.GT(Distance.PointToPoint(frontOuterPoint, contourPoint), 2) && pelnovel.Compare.GT(Distance.PointToPoint(backOuterPoint, contourPoint), 2) && pelnovel.Compare.GT(Distance.PointToPoint(frontInnerPoint, contourPoint), 2) && pelnovel.Compare.GT(Distance.PointToPoint(backInnerPoint, contourPoint), 2))
                        {
                            stepPlate.AddContourPoint(contourPoint);
                        }
                    }
                }
                pelnovel.SetPlane linesPlane = new pelnovel.SetPlane(CurrentModel);
                linesPlane.AddArrayList(lines);
                try
                {
                    // Front outer point lowered by its DZ2, that is its point on the underside.
                    Point outerChamferTop = new Point(frontOuterPoint.X, frontOuterPoint.Y, frontOuterPoint.Z + frontOuterPoint.Chamfer.DZ2);
                    Point outerEdgeEnd = new Point();
                    // The outer edge plane passes through that lowered point, towards the end of
                    // the edge segment that starts at the back point, or else towards the edge
                    // crossing near the back point, and contains the back line direction.
                    if (backOuterOffLine)
                    {
                        if (FindSegmentEnd(outerEdges, backOuterPoint) != null)
                        {
                            outerEdgeEnd = new Point(FindSegmentEnd(outerEdges, backOuterPoint));
                            outerEdgeSegment = new LineSegment(new Point(backOuterPoint), new Point(FindSegmentEnd(outerEdges, backOuterPoint)));
                        }
                        else if (FindIntersectionNear(outerEdges, backOuterPoint, backPlane) != null)
                        {
                            outerEdgeEnd = new Point(FindIntersectionNear(outerEdges, backOuterPoint, backPlane));
                        }
                        outerEdgePlane = new GeometricPlane(outerChamferTop, new Vector(outerEdgeEnd - outerChamferTop), new Vector(backInner - backOuter));
                        ArrayList cornerPoints = new ArrayList();
                        LineSegment segment = new LineSegment();
                        // The free segment at the previous step's front outer point is dropped,
                        // and this front point becomes the one for the next step.
                        if (FindFreeSegment(outerStart) >= 0)
                        {
                            freeSegments.RemoveAt(FindFreeSegment(outerStart));
                        }
                        outerStart = frontOuter;
                        ContourPoint cornerPoint = new ContourPoint();
                        bool skipFirst = false;
                        // When the front point is more than 2 from the current corner, edge
                        // corners between them are added first. Otherwise the front already sits
                        // on the corner and skipFirst keeps that corner from being added again.
                        if (pelnovel.Compare.GT(Distance.PointToPoint(new Point(frontOuter.X, frontOuter.Y), new Point(outerCorner.X, outerCorner.Y)), 2))
                        {
                            if (CollectPointsOnSegment(ref outerEdgeCorners, new LineSegment(new Point(frontOuter.X, frontOuter.Y), new Point(outerCorner.X, outerCorner.Y))).Count > 0)
                            {
                                ArrayList edgePoints = SortByDistance(CollectPointsOnSegment(ref outerEdgeCorners, new LineSegment(new Point(frontOuter.X, frontOuter.Y), new Point(outerCorner.X, outerCorner.Y))), frontOuter);
                                foreach (Point edgePoint in edgePoints)
                                {
                                    ContourPoint contourPoint = new ContourPoint(new Point(edgePoint.X, edgePoint.Y, currentLevel), new Chamfer(0, 0, Chamfer.ChamferTypeEnum.CHAMFER_NONE));
                                    contourPoint.Chamfer.DZ1 = 0;
                                    SetChamferToEdge(ref contourPoint, outerEdges, backPlane, outerEdgeSegment, outerEdgePlane, backOuterOffLine);
                                    if (pelnovel.Compare.GT(Distance.PointToPoint(frontOuterPoint, contourPoint), 2) && pelnovel.Compare.GT(Distance.PointToPoint(backOuterPoint, contourPoint), 2) && pelnovel.Compare.GT(Distance.PointToPoint(frontInnerPoint, contourPoint), 2) && pelnovel.Compare.GT(Distance.PointToPoint(backInnerPoint, contourPoint), 2))
                                    {
                                        stepPlate.AddContourPoint(contourPoint);
                                    }
                                }
                            }
                        }
                        else
                        {
                            skipFirst = true;
                        }
                        Point firstOuterCorner = new Point(outerCorner.X, outerCorner.Y, outerCorner.Z);
                        int count = 0;
                        // Each pass takes the free segment at the current corner, removes it, adds
                        // the corner with DZ2 -50 (refined through a vertical plane from
                        // frontInner when possible), and moves to the segment's far end. It stops
                        // once a segment passes within 2 of back outer, or when no free segment
                        // touches the corner.
                        do
                        {
                            if (FindFreeSegment(outerCorner) < 0)
                            {
                                break;
                            }
                            segment = freeSegments[FindFreeSegment(outerCorner)] as LineSegment;
                            freeSegments.RemoveAt(FindSegment(segment, freeSegments));
                            cornerPoint = new ContourPoint(new Point(outerCorner.X, outerCorner.Y, currentLevel), new Chamfer(0, 0, Chamfer.ChamferTypeEnum.CHAMFER_NONE));
                            cornerPoint.Chamfer.DZ1 = 0;
                            cornerPoint.Chamfer.DZ2 = DefaultChamferDepth;
                            if (!skipFirst && pelnovel.Compare.GT(Distance.PointToPoint(frontOuterPoint, cornerPoint), 2) && pelnovel.Compare.GT(Distance.PointToPoint(backOuterPoint, cornerPoint), 2) && pelnovel.Compare.GT(Distance.PointToPoint(frontInnerPoint, cornerPoint), 2) && pelnovel.Compare.GT(Distance.PointToPoint(backInnerPoint, cornerPoint), 2))
                            {
                                Vector cornerDirection = new Vector(cornerPoint - frontInner);
                                GeometricPlane cornerPlane = new GeometricPlane(cornerPoint, cornerDirection, new Vector(0, 0, 1));
                                SetChamferToEdge(ref cornerPoint, outerEdges, cornerPlane, outerEdgeSegment, outerEdgePlane, backOuterOffLine);
                                cornerPoints.Add(cornerPoint);
                            }
                            outerLine = new Line(segment.Point1, segment.Point2);
                            if (Distance.PointToPoint(segment.Point2, outerCorner) < Distance.PointToPoint(segment.Point1, outerCorner))
                            {
                                outerCorner = segment.Point1;
                            }
                            else
                            {
                                outerCorner = segment.Point2;
                            }
                            // On the first pass after skipping the front corner, edge corners
                            // between the front point and the new corner are added, unless the
                            // segment already reaches the back point.
                            if (skipFirst && count == 0 && !pelnovel.Compare.LT(Distance.PointToLineSegment(new Point(backOuter.X, backOuter.Y), segment), 2) && CollectPointsOnSegment(ref outerEdgeCorners, new LineSegment(new Point(frontOuter.X, frontOuter.Y), new Point(outerCorner.X, outerCorner.Y))).Count > 0)
                            {
                                ArrayList edgePoints = SortByDistance(CollectPointsOnSegment(ref outerEdgeCorners, new LineSegment(new Point(frontOuter.X, frontOuter.Y), new Point(outerCorner.X, outerCorner.Y))), frontOuter);
                                foreach (Point edgePoint in edgePoints)
                                {
                                    ContourPoint contourPoint = new ContourPoint(new Point(edgePoint.X, edgePoint.Y, currentLevel), new Chamfer(0, 0, Chamfer.ChamferTypeEnum.CHAMFER_NONE));
                                    contourPoint.Chamfer.DZ1 = 0;
                                    SetChamferToEdge(ref contourPoint, outerEdges, backPlane, outerEdgeSegment, outerEdgePlane, backOuterOffLine);
                                    if (pelnovel.Compare.GT(Distance.PointToPoint(frontOuterPoint, contourPoint), 2) && pelnovel.Compare.GT(Distance.PointToPoint(backOuterPoint, contourPoint), 2) && pelnovel.Compare.GT(Distance.PointToPoint(frontInnerPoint, contourPoint), 2) && pelnovel.Compare.GT(Distance.PointToPoint(backInnerPoint, contourPoint), 2))
                                    {
                                        stepPlate.AddContourPoint(contourPoint);
                                    }
                                }
                            }
                            skipFirst = false;
                            count++;
                        }
                        while (!pelnovel.Compare.LT(Distance.PointToLineSegment(new Point(backOuter.X, backOuter.Y), segment), 2));
                        // Corner points are filtered and appended after any edge points already
                        // added, so the contour runs from front outer towards back outer.
                        if (cornerPoints.Count > 0)
                        {
                            AddEdgePoints(ref stepPlate, cornerPoints, frontOuterPoint, firstOuterCorner, backOuter);
                        }
                    }
                }
                catch (Exception)
                {
                }
                // The back outer point is added only when it is more than 2 from front outer; its
                // DZ2 comes from the edge first and from the offset line otherwise.
                if (pelnovel.Compare.GT(Distance.PointToPoint(frontOuterPoint, backOuterPoint), 2))
                {
                    SetChamferToEdge(ref backOuterPoint, outerEdges, backPlane, outerEdgeSegment, outerEdgePlane, false);
                    SetChamferFromLine(ref backOuterPoint, backPlane, outerLow, outerHigh);
                    stepPlate.AddContourPoint(backOuterPoint);
                }
                // An on-line back inner point is added here; an off-line one is added inside the
                // inner walk so that it comes before the inner corners.
                if (pelnovel.Compare.GT(Distance.PointToPoint(frontInnerPoint, backInnerPoint), 2) && !backInnerOffLine)
                {
                    SetChamferToEdge(ref backInnerPoint, innerEdges, backPlane, innerEdgeSegment, innerEdgePlane, false);
                    SetChamferFromLine(ref backInnerPoint, backPlane, innerLow, innerHigh);
                    stepPlate.AddContourPoint(backInnerPoint);
                }
                try
                {
                    Point innerChamferTop = new Point(frontInnerPoint.X, frontInnerPoint.Y, frontInnerPoint.Z + frontInnerPoint.Chamfer.DZ2);
                    Point innerEdgeEnd = new Point();
                    if (backInnerOffLine)
                    {
                        if (FindSegmentEnd(innerEdges, backInnerPoint) != null)
                        {
                            innerEdgeEnd = new Point(FindSegmentEnd(innerEdges, backInnerPoint));
                            innerEdgeSegment = new LineSegment(new Point(backInnerPoint), new Point(FindSegmentEnd(innerEdges, backInnerPoint)));
                        }
                        else if (FindIntersectionNear(innerEdges, backInnerPoint, backPlane) != null)
                        {
                            innerEdgeEnd = new Point(FindIntersectionNear(innerEdges, backInnerPoint, backPlane));
                        }
                        // The inner edge plane is built like the outer one, with the back line
                        // taken in the opposite direction.
                        innerEdgePlane = new GeometricPlane(innerChamferTop, new Vector(innerEdgeEnd - innerChamferTop), new Vector(backOuter - backInner));
                        SetChamferToEdge(ref backInnerPoint, innerEdges, backPlane, innerEdgeSegment, innerEdgePlane, false);
                        SetChamferFromLine(ref backInnerPoint, backPlane, innerLow, innerHigh);
                        stepPlate.AddContourPoint(backInnerPoint);
                        ArrayList cornerPoints = new ArrayList();
                        LineSegment segment = new LineSegment();
                        if (FindFreeSegment(innerStart) >= 0)
                        {
                            freeSegments.RemoveAt(FindFreeSegment(innerStart));
                        }
                        innerStart = frontInner;
                        ContourPoint cornerPoint = new ContourPoint();
                        Point firstInnerCorner = new Point(innerCorner.X, innerCorner.Y, innerCorner.Z);
                        // Same walk as on the outer side, but every corner gets its DZ2 from
                        // SetChamferToEdge with a vertical plane from frontOuter, and there is no
                        // skip for the first corner.
                        do
                        {
                            if (FindFreeSegment(innerCorner) < 0)
                            {
                                break;
                            }
                            segment = freeSegments[FindFreeSegment(innerCorner)] as LineSegment;
                            freeSegments.RemoveAt(FindSegment(segment, freeSegments));
                            cornerPoint = new ContourPoint(new Point(innerCorner.X, innerCorner.Y, currentLevel), new Chamfer(0, 0, Chamfer.ChamferTypeEnum.CHAMFER_NONE));
                            cornerPoint.Chamfer.DZ1 = 0;
                            Vector cornerDirection = new Vector(cornerPoint - frontOuter);
                            GeometricPlane cornerPlane = new GeometricPlane(cornerPoint, cornerDirection, new Vector(0, 0, 1));
                            SetChamferToEdge(ref cornerPoint, innerEdges, cornerPlane, innerEdgeSegment, innerEdgePlane, backInnerOffLine);
                            if (pelnovel.Compare.GT(Distance.PointToPoint(frontInnerPoint, cornerPoint), 2) && pelnovel.Compare.GT(Distance.PointToPoint(backInnerPoint, cornerPoint), 2) && pelnovel.Compare.GT(Distance.PointToPoint(frontOuterPoint, cornerPoint), 2) && pelnovel.Compare.GT(Distance.PointToPoint(backOuterPoint, cornerPoint), 2))
                            {
                                cornerPoints.Add(cornerPoint);
                            }
                            innerLine = new Line(segment.Point1, segment.Point2);
                            if (Distance.PointToPoint(segment.Point2, innerCorner) < Distance.PointToPoint(segment.Point1, innerCorner))
                            {
                                innerCorner = segment.Point1;
                            }
                            else
                            {
                                innerCorner = segment.Point2;
                            }
                        }
                        while (!pelnovel.Compare.LT(Distance.PointToLineSegment(new Point(backInner.X, backInner.Y), segment), 2));
                        if (cornerPoints.Count > 0)
                        {
                            // The walk runs front to back while the contour here runs from back
                            // inner towards front inner, so the list is reversed first.
                            cornerPoints.Reverse();
                            AddEdgePoints(ref stepPlate, cornerPoints, frontInnerPoint, firstInnerCorner, backInner);
                        }
                    }
                }
                catch (Exception)
                {
                }
                // Inner edge corners between front inner and the last contour point so far are
                // added in order from backInner, which closes the loop on the inner side.
                Point lastContourPoint = stepPlate.Contour.ContourPoints[stepPlate.Contour.ContourPoints.Count - 1] as Point;
                if (CollectPointsOnSegment(ref innerEdgeCorners, new LineSegment(new Point(frontInner.X, frontInner.Y), new Point(lastContourPoint.X, lastContourPoint.Y))).Count > 0)
                {
                    ArrayList edgePoints = SortByDistance(CollectPointsOnSegment(ref innerEdgeCorners, new LineSegment(new Point(frontInner.X, frontInner.Y), new Point(lastContourPoint.X, lastContourPoint.Y))), backInner);
                    foreach (Point edgePoint in edgePoints)
                    {
                        ContourPoint contourPoint = new ContourPoint(new Point(edgePoint.X, edgePoint.Y, currentLevel), new Chamfer(0, 0, Chamfer.ChamferTypeEnum.CHAMFER_NONE));
                        contourPoint.Chamfer.DZ1 = 0;
                        SetChamferToEdge(ref contourPoint, innerEdges, backPlane, innerEdgeSegment, innerEdgePlane, backInnerOffLine);
                        if (pelnovel.Compare.EQ(contourPoint.Chamfer.DZ2, 0))
                        {
                            contourPoint.Chamfer.DZ2 = -Distance.PointToPoint(contourPoint, edgePoint);
                        }
                        if (pelnovel.Compare.GT(Distance.PointToPoint(frontOuterPoint, contourPoint), 2) && pelnovel.Compare.GT(Distance.PointToPoint(backOuterPoint, contourPoint), 2) && pelnovel.Compare.GT(Distance.PointToPoint(frontInnerPoint, contourPoint), 2) && pelnovel.Compare.GT(Distance.PointToPoint(backInnerPoint, contourPoint), 2))
                        {
                            stepPlate.AddContourPoint(contourPoint);
                        }
                    }
                }
                if (pluginData.classBoxString != pelnovel.Constants.DEF_STR)
                {
                    stepPlate.Class = pluginData.classBoxString;
                }
                else
                {
                    stepPlate.Class = ResourceStrings.LookupString(6712);
                }
                if (pluginData.materialBoxString != pelnovel.Constants.DEF_STR)
                {
                    stepPlate.Material.MaterialString = pluginData.materialBoxString;
                }
                else
                {
                    stepPlate.Material.MaterialString = ResourceStrings.LookupString(6854);
                }
                stepPlate.Profile.ProfileString = ResourceStrings.LookupString(6044);
                if (pluginData.nameBoxString != pelnovel.Constants.DEF_STR)
                {
                    stepPlate.Name = pluginData.nameBoxString;
                }
                else
                {
                    stepPlate.Name = ResourceStrings.LookupString(6863);
                }
                // Assembly numbering uses the typed values, or start number 1 and a resource
                // prefix when they equal DEF.
                if (pluginData.startNumberBoxValue != pelnovel.Constants.DEF)
                {
                    stepPlate.AssemblyNumber.StartNumber = pluginData.startNumberBoxValue;
                }
                else
                {
                    stepPlate.AssemblyNumber.StartNumber = 1;
                }
                if (pluginData.prefixBoxValue != pelnovel.Constants.DEF_STR)
                {
                    stepPlate.AssemblyNumber.Prefix = pluginData.prefixBoxValue;
                }
                else
                {
                    stepPlate.AssemblyNumber.Prefix = ResourceStrings.LookupString(7562);
                }
                // Part numbering comes from the material's advanced options through
                // GetPartStartNumber and GetPartPrefix.
                stepPlate.PartNumber.StartNumber = GetPartStartNumber(stepMaterial);
                stepPlate.PartNumber.Prefix = GetPartPrefix(stepMaterial);
                // The plate is inserted before the anti-slip so that the plate exists when it is
                // cut by that beam.
                stepPlate.Insert();
                Beam antiSlip = new Beam();
                Assembly antiSlipAssembly = new Assembly();
                // Anti-slips are made when antiScrtCboxValue is 1, on every step but the first
                // unless footAntiBoxValue is 1. With incInCastUBoxValue 1 the beam takes the
                // plate's assembly prefix and start number.
                if (pluginData.antiScrtCboxValue == 1)
                {
                    if (step > 0 || pluginData.footAntiBoxValue == 1)
                    {
                        antiSlip = CreateAntiSlip(frontInner, frontOuter, startNoseEdge, endNoseEdge, step, new Point(backOuter.X, backOuter.Y, backOuter.Z), new Point(backInner.X, backInner.Y, backInner.Z));
                        if (pluginData.incInCastUBoxValue == 1)
                        {
                            antiSlip.AssemblyNumber.Prefix = stepPlate.AssemblyNumber.Prefix;
                            antiSlip.AssemblyNumber.StartNumber = stepPlate.AssemblyNumber.StartNumber;
                        }
                        antiSlip.Insert();
                        if (step == 0)
                        {
                            pelnovel.SetPlane beamPlane = new pelnovel.SetPlane(CurrentModel);
                            Vector beamDirection = new Vector(antiSlip.EndPoint - antiSlip.StartPoint);
                            beamPlane.Begin(new CoordinateSystem(antiSlip.StartPoint, beamDirection, new Vector(beamDirection.Y, -beamDirection.X, beamDirection.Z)));
                            beamPlane.End();
                        }
                        antiSlipAssembly = antiSlip.GetAssembly();
                        if (pluginData.cutOutBoxValue == 1)
                        {
                            pelnovel.Model.PartCutByExistingPart(stepPlate, antiSlip);
                        }
                    }
                }
                // Same level rule as SetStepLevels: step 0 adds the first step value when it is 0
                // or more, step lines.Count - 3 adds the last step value likewise, and every other
                // step adds stepHeight. Example: first 200, last 150, height 180, six lines: +200,
                // +180, +180, +150, +180.
                if (step == 0 && pluginData.firstStepBoxValue >= 0)
                {
                    currentLevel += pluginData.firstStepBoxValue;
                }
                else if (step == lines.Count - 3 && pluginData.lastStepBoxValue >= 0)
                {
                    currentLevel += pluginData.lastStepBoxValue;
                }
                else
                {
                    currentLevel += stepHeight;
                }
                // The next step's offset line starts from this step's back points, which still
                // carry this step's level, so the line slopes up by one step.
                innerBottom = backInner;
                outerBottom = backOuter;
                // Concrete steps share the first plate's assembly and it is modified on the last
                // step; other materials get a shop weld from the previous plate to this one from
                // the second step on. With incInCastUBoxValue, the anti-slip assembly joins
                // stairAssembly.
                if (pluginData.crtAsmblyBoxValue == 1)
                {
                    if (stepMaterial.Type == MaterialItem.MaterialItemTypeEnum.MATERIAL_CONCRETE)
                    {
                        if (step == 0)
                        {
                            stairAssembly = stepPlate.GetAssembly();
                        }
                        else
                        {
                            stairAssembly.Add(stepPlate);
                        }
                        if (step == lines.Count - 2)
                        {
                            stairAssembly.Modify();
                        }
                    }
                    else if (step > 0)
                    {
                        stepWeld = new Weld();
                        stepWeld.MainObject = previousStep;
                        stepWeld.SecondaryObject = stepPlate;
                        stepWeld.ShopWeld = true;
                        stepWeld.Insert();
                    }
                    if (pluginData.incInCastUBoxValue == 1 && (step > 0 || pluginData.footAntiBoxValue == 1))
                    {
                        if (stepMaterial.Type != MaterialItem.MaterialItemTypeEnum.MATERIAL_CONCRETE)
                        {
                            stairAssembly = stepPlate.GetAssembly();
                        }
                        stairAssembly.Add(antiSlipAssembly);
                        stairAssembly.Modify();
                    }
                }
                else
                {
                    // With assembly creation off, the assemblies returned for the plate and for
                    // the anti-slip beam are deleted when not null.
                    stairAssembly = stepPlate.GetAssembly();
                    if (stairAssembly != null)
                    {
                        stairAssembly.Delete();
                    }
                    stairAssembly = antiSlip.GetAssembly();
                    if (stairAssembly != null)
                    {
                        stairAssembly.Delete();
                    }
                }
                // Kept as the main object of the next step's weld.
                previousStep = stepPlate;
            }
        }

        /// <summary>
        /// Returns every point from every list that lies within 2 of the segment in XY; the points
        /// are the original objects with their Z kept.
        /// </summary>
        private ArrayList CollectPointsOnSegment(ref ArrayList pointLists, LineSegment segment)
        {
            ArrayList result = new ArrayList();
            for (int i = 0; i < pointLists.Count; i++)
            {
                for (int j = 0; j < (pointLists[i] as ArrayList).Count; j++)
                {
                    if (pelnovel.Compare.LT(Distance.PointToLineSegment(new Point(((pointLists[i] as ArrayList)[j] as Point).X, ((pointLists[i] as ArrayList)[j] as Point).Y), segment), 2))
                    {
                        result.Add((pointLists[i] as ArrayList)[j] as Point);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Between each pair of consecutive segments of an edge, the nearest point of their two
        /// lines becomes a corner, and segments from the first segment's end to the corner and from
        /// the corner to the next start are inserted. Edges with one segment are not changed, but
        /// still get an empty corner list so indices stay aligned.
        /// </summary>
        private ArrayList AddEdgeCorners(ref ArrayList edges, ArrayList corners)
        {
            ArrayList result = new ArrayList();
            for (int i = 0; i < edges.Count; i++)
            {
                ArrayList segments = new ArrayList();
                ArrayList edgeCorners = new ArrayList();
                for (int j = 0; j < (edges[i] as ArrayList).Count - 1; j++)
                {
                    LineSegment current = (edges[i] as ArrayList)[j] as LineSegment;
                    LineSegment next = (edges[i] as ArrayList)[j + 1] as LineSegment;
                    segments.Add((edges[i] as ArrayList)[j] as LineSegment);
                    if (Intersection.LineToLine(new Line(current.Point1, current.Point2), new Line(next.Point1, next.Point2)) != null)
                    {
                        Point corner = Intersection.LineToLine(new Line(current.Point1, current.Point2), new Line(next.Point1, next.Point2)).Point1;
                        Point currentEnd = new Point(current.Point2.X, current.Point2.Y, corner.Z);
                        Point nextStart = new Point(next.Point1.X, next.Point1.Y, corner.Z);
                        LineSegment gap = new LineSegment(currentEnd, nextStart);
                        // When the corner lies more than 2 from the gap, it is set to the local Z
                        // of currentEnd in a system whose X runs along the gap and Y is global Z,
                        // which moves it into the vertical plane through the gap.
                        if (pelnovel.Compare.GT(Distance.PointToLineSegment(corner, gap), 2))
                        {
                            pelnovel.SetPlane plane = new pelnovel.SetPlane(CurrentModel);
                            Vector direction = new Vector(nextStart - currentEnd);
                            Vector up = new Vector(0, 0, 1);
                            plane.AddPoints(new Point[] { currentEnd, nextStart, corner });
                            plane.Begin(currentEnd, direction, up);
                            corner.Z = currentEnd.Z;
                            plane.End();
                        }
                        edgeCorners.Add(corner);
                        segments.Add(new LineSegment(current.Point2, corner));
                        segments.Add(new LineSegment(corner, next.Point1));
                    }
                    segments.Add((edges[i] as ArrayList)[j + 1] as LineSegment);
                }
                result.Add(edgeCorners);
                if ((edges[i] as ArrayList).Count > 1)
                {
                    (edges[i] as ArrayList).Clear();
                    (edges[i] as ArrayList).AddRange(segments);
                }
            }
            return result;
        }

        private Point IntersectLineWithPlane(GeometricPlane plane, Line line)
        {
            if (Intersection.LineToPlane(line, plane) != null)
            {
                return Intersection.LineToPlane(line, plane);
            }
            return null;
        }

        /// <summary>
        /// Returns copies of start and end moved by depth in Z, in a local system with X along
        /// start to end and Y as (dy, -dx, 0). On the first call the side away from the reference
        /// is chosen. Example: line at local Z 0, depth 200, reference at Z 150: 350 to the lowered
        /// line against 50 to the raised one, so Below.
        /// </summary>
        private ArrayList OffsetByDepth(Point start, Point end, Point reference, ref bool sideFound, ref PlaneSide side)
        {
            ArrayList result = new ArrayList();
            Point offsetStart = new Point(start.X, start.Y, start.Z);
            Point offsetEnd = new Point(end.X, end.Y, end.Z);
            pelnovel.SetPlane plane = new pelnovel.SetPlane(CurrentModel);
            Vector direction = new Vector(end - start);
            CoordinateSystem system = new CoordinateSystem(start, direction, new Vector(direction.Y, -direction.X, 0));
            plane.AddPoints(new Point[] { start, end, offsetStart, offsetEnd, reference });
            plane.Begin(system);
            if (!sideFound)
            {
                sideFound = true;
                if (Distance.PointToLineSegment(reference, new LineSegment(new Point(offsetStart.X, offsetStart.Y, offsetStart.Z - depth), new Point(offsetEnd.X, offsetEnd.Y, offsetEnd.Z - depth))) > Distance.PointToLineSegment(reference, new LineSegment(new Point(offsetStart.X, offsetStart.Y, offsetStart.Z + depth), new Point(offsetEnd.X, offsetEnd.Y, offsetEnd.Z + depth))))
                {
                    side = PlaneSide.Below;
                }
                else
                {
                    side = PlaneSide.Above;
                }
            }
            if (side == PlaneSide.Below)
            {
                offsetStart.Z -= depth;
                offsetEnd.Z -= depth;
            }
            else
            {
                offsetStart.Z += depth;
                offsetEnd.Z += depth;
            }
            plane.End();
            result.Add(offsetStart);
            result.Add(offsetEnd);
            return result;
        }

        private ArrayList FindStepLines(ArrayList lines)
        {
            ArrayList pair = new ArrayList();
            ArrayList result = new ArrayList();
            double bottom = basePlate.GetSolid().MinimumPoint.Z;
            foreach (ArrayList line in lines)
            {
                Point upperStart = new Point((line[0] as Point).X, (line[0] as Point).Y, bottom + 0.26);
                Point upperEnd = new Point((line[1] as Point).X, (line[1] as Point).Y, bottom + 0.26);
                Point lowerStart = new Point((line[0] as Point).X, (line[0] as Point).Y, bottom);
                Point lowerEnd = new Point((line[1] as Point).X, (line[1] as Point).Y, bottom);
                pelnovel.SetPlane plane = new pelnovel.SetPlane(CurrentModel);
                Line lowerLine = new Line(lowerStart, lowerEnd);
                CoordinateSystem system = new CoordinateSystem(lowerStart, lowerLine.Direction, new Vector(0, 0, 1));
                plane.AddPoints(new Point[] { upperStart, upperEnd, lowerStart, lowerEnd });
                plane.Begin(system);
                upperStart.X = basePlate.GetSolid().MinimumPoint.X - 10;
                upperEnd.X = basePlate.GetSolid().MaximumPoint.X + 10;
                plane.End();
                pair = new ArrayList();
                ArrayList hits = basePlate.GetSolid().Intersect(upperStart, upperEnd);
                for (int i = 0; i < hits.Count; i++)
                {
                    Point hit = hits[i] as Point;
                    for (int j = i + 1; j < hits.Count; j++)
                    {
                        if (pelnovel.Compare.LT(Distance.PointToPoint(hit, hits[j] as Point), 2))
                        {
                            hits.RemoveAt(j);
                        }
                    }
                }
                // Exactly two hits are kept as they are and the line is done.
                if (hits.Count == 2)
                {
                    result.Add(hits);
                    continue;
                }
                plane.AddArrayList(hits);
                plane.Begin(system);
                // In the line's local system lowerStart is the origin, so this is the midpoint.
                // The hit nearest to it at or before the midpoint in X is taken first, then the
                // nearest after it; the start value for nearest is twice the solid's diagonal.
                Point middle = new Point((lowerEnd.X - lowerStart.X) / 2, (lowerEnd.Y - lowerStart.Y) / 2);
                double nearest = Distance.PointToPoint(basePlate.GetSolid().MaximumPoint, basePlate.GetSolid().MinimumPoint) * 2;
                int nearestIndex = -1;
                for (int i = 0; i < hits.Count; i++)
                {
                    double distance = Distance.PointToPoint(hits[i] as Point, middle);
                    if (distance < nearest && pelnovel.Compare.LE((hits[i] as Point).X, (lowerEnd.X - lowerStart.X) / 2))
                    {
                        nearest = Distance.PointToPoint(hits[i] as Point, middle);
                        nearestIndex = i;
                    }
                }
                if (hits.Count > 0 && nearestIndex >= 0)
                {
                    pair.Add(hits[nearestIndex]);
                    hits.RemoveAt(nearestIndex);
                }
                nearest = Distance.PointToPoint(basePlate.GetSolid().MaximumPoint, basePlate.GetSolid().MinimumPoint) * 2;
                nearestIndex = -1;
                for (int i = 0; i < hits.Count; i++)
                {
                    if (Distance.PointToPoint(hits[i] as Point, middle) < nearest && pelnovel.Compare.GT((hits[i] as Point).X, (lowerEnd.X - lowerStart.X) / 2))
                    {
                        nearest = Distance.PointToPoint(hits[i] as Point, middle);
                        nearestIndex = i;
                    }
                }
                if (hits.Count > 0 && nearestIndex >= 0)
                {
                    pair.Add(hits[nearestIndex]);
                }
                plane.End();
                plane.AddArrayList(result);
                plane.Begin(system);
                // A pair is added only when no earlier pair holds both of its points, compared
                // with the earlier results registered in the same system, so a line repeating an
                // earlier match adds nothing.
                bool isNew = true;
                for (int i = 0; i < result.Count; i++)
                {
                    ArrayList existing = result[i] as ArrayList;
                    if (existing.Contains(pair[0] as Point) && existing.Contains(pair[1] as Point))
                    {
                        isNew = false;
                    }
                }
                if (isNew)
                {
                    result.Add(pair);
                }
                plane.End();
            }
            return result;
        }

        /// <summary>
        /// Writes a level into every point of every line in place and returns the same lists. The
        /// level rule matches the one in CreateSteps, so plate tops match these stored points.
        /// </summary>
        private ArrayList SetStepLevels(ArrayList lines)
        {
            ArrayList result = new ArrayList();
            double level = bottomLevel + bottomOffset;
            for (int i = 0; i < lines.Count; i++)
            {
                ArrayList line = lines[i] as ArrayList;
                for (int j = 0; j < line.Count; j++)
                {
                    line[j] = new Point((line[j] as Point).X, (line[j] as Point).Y, level);
                }
                result.Add(line);
                if (i == 0 && pluginData.firstStepBoxValue >= 0)
                {
                    level += pluginData.firstStepBoxValue;
                    continue;
                }
                if (i == lines.Count - 3 && pluginData.lastStepBoxValue >= 0)
                {
                    level += pluginData.lastStepBoxValue;
                    continue;
                }
                level += stepHeight;
            }
            return result;
        }

        /// <summary>
        /// Traces one side of the stair, 0 for inner and 1 for outer, over every pair of
        /// consecutive lines. The first from point is lowered by depth, and from, to, the current
        /// line and the last segment carry over from one pair to the next through TraceEdge's ref
        /// parameters.
        /// </summary>
        private ArrayList TraceEdges(ArrayList lines, int side, ref ArrayList corners)
        {
            isFirstTrace = true;
            ArrayList currentSegments = new ArrayList();
            ArrayList edges = new ArrayList();
            LineSegment lastSegment = new LineSegment();
            Line currentLine = new Line();
            Point from = new Point();
            Point to = new Point();
            int lineCount = lines.Count;
            for (int i = 0; i < lines.Count - 1; i++)
            {
                int attempt = -1;
                to = new Point(((lines[i + 1] as ArrayList)[side] as Point).X, ((lines[i + 1] as ArrayList)[side] as Point).Y, ((lines[i] as ArrayList)[side] as Point).Z);
                if (i == 0)
                {
                    from = new Point(((lines[i] as ArrayList)[side] as Point).X, ((lines[i] as ArrayList)[side] as Point).Y, ((lines[i] as ArrayList)[side] as Point).Z - depth);
                    currentLine = new Line(new Point(from.X, from.Y), new Point(to.X, to.Y));
                }
                TraceEdge(lines, ref corners, side, ref from, ref to, i, ref edges, ref attempt, lineCount, ref currentSegments, ref currentLine, ref lastSegment);
            }
            return edges;
        }

        /// <summary>
        /// Returns the first point within 2 in XY, or -1.
        /// </summary>
        private int FindPoint(Point point, ArrayList points)
        {
            for (int i = 0; i < points.Count; i++)
            {
                Point candidate = new Point((points[i] as Point).X, (points[i] as Point).Y);
                if (pelnovel.Compare.LT(Distance.PointToPoint(new Point(point.X, point.Y), candidate), 2))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Removes at most one match for each given point.
        /// </summary>
        private void RemovePoints(ref ArrayList points, params Point[] toRemove)
        {
            foreach (Point point in toRemove)
            {
                int index = FindPoint(point, points);
                if (index >= 0)
                {
                    points.RemoveAt(index);
                }
            }
        }

        /// <summary>
        /// One tracing step. If from and to share an outline segment, an offset segment is added
        /// and the method returns. Otherwise it turns at the nearest corner, closes the current
        /// edge, and calls itself again, at most once per outline segment. With no corner left to
        /// turn at, it closes the current edge and stops.
        /// </summary>
        private void TraceEdge(ArrayList lines, ref ArrayList corners, int side, ref Point from, ref Point to, int index, ref ArrayList edges, ref int attempt, int lineCount, ref ArrayList currentSegments, ref Line currentLine, ref LineSegment lastSegment)
        {
            // from and to are removed so that they cannot be chosen as turning corners.
            RemovePoints(ref corners, from, to);
            int sharedSegment = -1;
            for (int i = 0; i < outlineSegments.Count; i++)
            {
                if (pelnovel.Compare.LT(Distance.PointToLineSegment(new Point(from.X, from.Y), outlineSegments[i] as LineSegment), 2)
                    && pelnovel.Compare.LT(Distance.PointToLineSegment(new Point(to.X, to.Y), outlineSegments[i] as LineSegment), 2))
                {
                    sharedSegment = i;
                    break;
                }
            }
            if (sharedSegment >= 0)
            {
                // When to is off the current line, the direction has changed, so the collected
                // segments are closed as one edge and a new line starts.
                if (!pelnovel.Compare.LT(Distance.PointToLine(new Point(to.X, to.Y), currentLine), 2))
                {
                    currentLine = new Line(new Point(from.X, from.Y), new Point(to.X, to.Y));
                    edges.Add(currentSegments.Clone());
                    currentSegments.Clear();
                }
                Point nextFrom = new Point();
                if (pelnovel.Compare.GT(Distance.PointToPoint(from, to), 2))
                {
                    // The offset reference is line index's point in XY at line index+1's level;
                    // the offset segment replaces from and to, and from then moves to the
                    // un-offset to.
                    ArrayList offsetLine = OffsetByDepth(from, to, new Point(((lines[index] as ArrayList)[side] as Point).X, ((lines[index] as ArrayList)[side] as Point).Y, ((lines[index + 1] as ArrayList)[side] as Point).Z), ref sideKnown, ref planeSide);
                    nextFrom = to;
                    from = offsetLine[0] as Point;
                    to = offsetLine[1] as Point;
                    LineSegment segment = new LineSegment(from, to);
                    lastSegment = segment;
                    currentSegments.Add(segment);
                    // On the last pair the collected segments are closed as the final edge.
                    if (index == lineCount - 2)
                    {
                        edges.Add(currentSegments.Clone());
                        currentSegments.Clear();
                    }
                }
                else
                {
                    nextFrom = to;
                }
                from = nextFrom;
                return;
            }
            double nearestDistance = double.MaxValue;
            int nearestCorner = -1;
            Point lastStart = new Point();
            Point lastEnd = new Point();
            // With no open segments, the last segment is widened to the outline segment it lies
            // on, so the turning corner is looked for along that whole side.
            if (currentSegments.Count > 0)
            {
                lastStart = new Point((currentSegments[currentSegments.Count - 1] as LineSegment).Point1.X, (currentSegments[currentSegments.Count - 1] as LineSegment).Point1.Y);
                lastEnd = new Point((currentSegments[currentSegments.Count - 1] as LineSegment).Point2.X, (currentSegments[currentSegments.Count - 1] as LineSegment).Point2.Y);
            }
            else
            {
                lastStart = new Point(lastSegment.Point1.X, lastSegment.Point1.Y);
                lastEnd = new Point(lastSegment.Point2.X, lastSegment.Point2.Y);
                for (int i = 0; i < outlineSegments.Count; i++)
                {
                    LineSegment outlineSegment = outlineSegments[i] as LineSegment;
                    if (pelnovel.Compare.LT(Distance.PointToLineSegment(lastEnd, outlineSegment), 2) && pelnovel.Compare.LT(Distance.PointToLineSegment(lastStart, outlineSegment), 2))
                    {
                        lastStart = outlineSegment.Point1;
                        lastEnd = outlineSegment.Point2;
                        break;
                    }
                }
            }
            if (index > 0 || !isFirstTrace)
            {
                // The corner nearest lastEnd that lies within 2 of the last segment's line is
                // chosen.
                for (int i = 0; i < corners.Count; i++)
                {
                    if (Distance.PointToPoint(corners[i] as Point, new Point(lastEnd.X, lastEnd.Y)) < nearestDistance && pelnovel.Compare.LT(Distance.PointToLine(corners[i] as Point, new Line(new Point(lastStart.X, lastStart.Y, (corners[i] as Point).Z), new Point(lastEnd.X, lastEnd.Y, (corners[i] as Point).Z))), 2))
                    {
                        nearestDistance = Distance.PointToPoint(corners[i] as Point, new Point(lastEnd.X, lastEnd.Y));
                        nearestCorner = i;
                    }
                }
                if (nearestCorner == -1)
                {
                    // Failing that, an outline segment near from with exactly one end on the last
                    // line gives its other end as the corner, matched in corners by FindCorner.
                    Point edgeCorner = new Point();
                    for (int i = 0; i < outlineSegments.Count; i++)
                    {
                        double bestDistance = double.MaxValue;
                        LineSegment outlineSegment = outlineSegments[i] as LineSegment;
                        Line lastLine = new Line(new Point(lastStart.X, lastStart.Y), new Point(lastEnd.X, lastEnd.Y));
                        double fromDistance = Distance.PointToLineSegment(new Point(from.X, from.Y), new LineSegment(new Point(outlineSegment.Point1.X, outlineSegment.Point1.Y), new Point(outlineSegment.Point2.X, outlineSegment.Point2.Y)));
                        double toDistance = Distance.PointToLineSegment(new Point(to.X, to.Y), new LineSegment(new Point(outlineSegment.Point1.X, outlineSegment.Point1.Y), new Point(outlineSegment.Point2.X, outlineSegment.Point2.Y)));
                        if (fromDistance < minimumDistance)
                        {
                            minimumDistance = fromDistance;
                        }
                        double startToLine = Distance.PointToLine(new Point(outlineSegment.Point1.X, outlineSegment.Point1.Y), lastLine);
                        double endToLine = Distance.PointToLine(new Point(outlineSegment.Point2.X, outlineSegment.Point2.Y), lastLine);
                        if (pelnovel.Compare.LT(fromDistance, 2) && pelnovel.Compare.LT(startToLine, 2) && pelnovel.Compare.GE(endToLine, 2))
                        {
                            if (pelnovel.Compare.LT(toDistance, bestDistance))
                            {
                                bestDistance = toDistance;
                                edgeCorner = outlineSegment.Point2;
                            }
                        }
                        else if (pelnovel.Compare.LT(fromDistance, 2) && pelnovel.Compare.GE(startToLine, 2) && pelnovel.Compare.LT(endToLine, 2) && pelnovel.Compare.LT(toDistance, bestDistance))
                        {
                            bestDistance = toDistance;
                            edgeCorner = outlineSegment.Point1;
                        }
                    }
                    nearestCorner = FindCorner(corners, edgeCorner);
                }
            }
            if (index == 0 && isFirstTrace)
            {
                // Only the very first turn uses this rule: among outline segments other than the
                // landing edge, the one through from is found, and the last corner lying on it is
                // taken.
                ArrayList candidates = new ArrayList();
                LineSegment startSegment = new LineSegment();
                candidates.AddRange(outlineSegments);
                int found = FindSegment(new LineSegment(landingEdgeStart, landingEdgeEnd), candidates);
                if (found >= 0)
                {
                    candidates.RemoveAt(found);
                }
                found = FindSegment(new LineSegment(from, from), candidates);
                if (found >= 0)
                {
                    startSegment = candidates[found] as LineSegment;
                }
                for (int i = 0; i < corners.Count; i++)
                {
                    if (pelnovel.Compare.LT(Distance.PointToLineSegment(new Point((corners[i] as Point).X, (corners[i] as Point).Y, startSegment.Point1.Z), startSegment), 2) || pelnovel.Compare.LT(Distance.PointToLineSegment(new Point((corners[i] as Point).X, (corners[i] as Point).Y, startSegment.Point2.Z), startSegment), 2))
                    {
                        nearestCorner = i;
                    }
                }
            }
            if (nearestCorner == -1)
            {
                // With no corner to turn at, the open segments are closed as an edge and the trace
                // stops for this pair.
                edges.Add(currentSegments.Clone());
                currentSegments.Clear();
                return;
            }
            Point next = new Point();
            try
            {
                // The corner takes the current line's level and is used up; if the index fails,
                // next stays at the origin.
                next = new Point((corners[nearestCorner] as Point).X, (corners[nearestCorner] as Point).Y, ((lines[index] as ArrayList)[side] as Point).Z);
                corners.RemoveAt(nearestCorner);
            }
            catch (Exception)
            {
            }
            to = next;
            lastSegment = new LineSegment(new Point(from), new Point(to));
            // The segment from from to the corner is offset and closed as an edge, then tracing
            // restarts from the corner towards the next line. The attempt count stops the
            // recursion after one try per outline segment.
            ArrayList offsetPoints = OffsetByDepth(from, to, (lines[index] as ArrayList)[side] as Point, ref sideKnown, ref planeSide);
            from = offsetPoints[0] as Point;
            to = offsetPoints[1] as Point;
            LineSegment offsetSegment = new LineSegment(from, to);
            currentSegments.Add(offsetSegment);
            isFirstTrace = false;
            to = new Point(((lines[index + 1] as ArrayList)[side] as Point).X, ((lines[index + 1] as ArrayList)[side] as Point).Y, ((lines[index] as ArrayList)[side] as Point).Z);
            from = new Point(next.X, next.Y, next.Z);
            edges.Add(currentSegments.Clone());
            currentSegments.Clear();
            currentLine = new Line(new Point(from.X, from.Y), new Point(to.X, to.Y));
            attempt = attempt + 1;
            if (attempt < outlineSegments.Count)
            {
                TraceEdge(lines, ref corners, side, ref from, ref to, index, ref edges, ref attempt, lineCount, ref currentSegments, ref currentLine, ref lastSegment);
            }
        }

        /// <summary>
        /// Matches within 2 in X and in Y separately, a square window rather than a circle.
        /// Example: a corner at (100,100) matches (101.5, 98.5).
        /// </summary>
        private int FindCorner(ArrayList corners, Point point)
        {
            for (int i = 0; i < corners.Count; i++)
            {
                if (pelnovel.Compare.LT(Math.Abs((corners[i] as Point).X - point.X), 2))
                {
                    if (pelnovel.Compare.LT(Math.Abs((corners[i] as Point).Y - point.Y), 2))
                    {
                        return i;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// Concrete and steel read their own advanced option. An empty option gives a resource
        /// default and a set option gets resource 7612 appended; any other material gets resource
        /// 7612 alone.
        /// </summary>
        private string GetPartPrefix(MaterialItem material)
        {
            string prefix = string.Empty;
            if (material.Type == MaterialItem.MaterialItemTypeEnum.MATERIAL_CONCRETE)
            {
                TeklaStructuresSettings.GetAdvancedOption(ResourceStrings.LookupString(7560), ref prefix);
                if (prefix == string.Empty)
                {
                    prefix = ResourceStrings.LookupString(7606);
                }
                else
                {
                    prefix += ResourceStrings.LookupString(7612);
                }
            }
            else if (material.Type == MaterialItem.MaterialItemTypeEnum.MATERIAL_STEEL)
            {
                TeklaStructuresSettings.GetAdvancedOption(ResourceStrings.LookupString(7610), ref prefix);
                if (prefix == string.Empty)
                {
                    prefix = ResourceStrings.LookupString(7259);
                }
                else
                {
                    prefix += ResourceStrings.LookupString(7612);
                }
            }
            else
            {
                prefix = ResourceStrings.LookupString(7612);
            }
            return prefix;
        }

        /// <summary>
        /// Concrete and steel read their own advanced option; anything else, an empty value or a
        /// value that Convert.ToInt32 rejects gives 1.
        /// </summary>
        private int GetPartStartNumber(MaterialItem material)
        {
            int startNumber = 1;
            string value = string.Empty;
            if (material.Type == MaterialItem.MaterialItemTypeEnum.MATERIAL_CONCRETE)
            {
                TeklaStructuresSettings.GetAdvancedOption(ResourceStrings.LookupString(7268), ref value);
            }
            if (material.Type == MaterialItem.MaterialItemTypeEnum.MATERIAL_STEEL)
            {
                TeklaStructuresSettings.GetAdvancedOption(ResourceStrings.LookupString(7180), ref value);
            }
            if (value != string.Empty)
            {
                try
                {
                    startNumber = Convert.ToInt32(value);
                }
                catch (Exception)
                {
                    startNumber = 1;
                }
            }
            return startNumber;
        }

        /// <summary>
        /// Repeatedly takes the point nearest the reference in XY and removes it from the input
        /// list, so the caller's list ends up empty. Equal distances keep the earlier point.
        /// </summary>
        private ArrayList SortByDistance(ArrayList points, Point reference)
        {
            Point flatReference = new Point(reference.X, reference.Y);
            ArrayList sorted = new ArrayList();
            int nearestIndex = 0;
            while (points.Count > 0)
            {
                double nearest = double.MaxValue;
                for (int i = 0; i < points.Count; i++)
                {
                    double distance = Distance.PointToPoint(flatReference, new Point((points[i] as Point).X, (points[i] as Point).Y));
                    if (distance < nearest)
                    {
                        nearest = Distance.PointToPoint(flatReference, new Point((points[i] as Point).X, (points[i] as Point).Y));
                        nearestIndex = i;
                    }
                }
                sorted.Add(points[nearestIndex] as Point);
                points.RemoveAt(nearestIndex);
            }
            return sorted;
        }

        /// <summary>
        /// When the point lies on the flat edge segment and that segment is longer than Tolerance,
        /// or when projectFirst is set, DZ2 is the vertical drop onto edgePlane, with the edge
        /// crossing on plane as fallback. Otherwise only that crossing is tried. With neither, DZ2
        /// is left unchanged, which callers check afterwards.
        /// </summary>
        private void SetChamferToEdge(ref ContourPoint point, ArrayList edges, GeometricPlane plane, LineSegment edgeSegment, GeometricPlane edgePlane, bool projectFirst)
        {
            Point target = new Point();
            LineSegment flatSegment = new LineSegment(new Point(edgeSegment.Point1.X, edgeSegment.Point1.Y), new Point(edgeSegment.Point2.X, edgeSegment.Point2.Y));
            bool onSegment = pelnovel.Compare.LT(Distance.PointToLineSegment(new Point(point.X, point.Y), flatSegment), 2);
            if ((onSegment && edgeSegment.Length() > Tolerance) || projectFirst)
            {
                if (ProjectDown(edgePlane, point) != null)
                {
                    target = ProjectDown(edgePlane, point);
                    point.Chamfer.DZ2 = -Distance.PointToPoint(point, target);
                    return;
                }
                if (FindIntersectionNear(edges, point, plane) != null)
                {
                    target = FindIntersectionNear(edges, point, plane);
                    point.Chamfer.DZ2 = -Distance.PointToPoint(point, target);
                }
                return;
            }
            if (FindIntersectionNear(edges, point, plane) != null)
            {
                target = FindIntersectionNear(edges, point, plane);
                point.Chamfer.DZ2 = -Distance.PointToPoint(point, target);
            }
        }

        /// <summary>
        /// Appends each point except the excluded one and those within 2 of endPoint, and only if
        /// it lies within 2 of some outline segment.
        /// </summary>
        private void AddEdgePoints(ref ContourPlate plate, ArrayList points, ContourPoint excluded, Point firstCorner, Point endPoint)
        {
            foreach (ContourPoint point in points)
            {
                if (object.Equals(point, excluded))
                {
                    continue;
                }
                if (!pelnovel.Compare.GT(Distance.PointToPoint(point, endPoint), 2))
                {
                    continue;
                }
                int segmentIndex = -1;
                for (int i = 0; i < outlineSegments.Count; i++)
                {
                    if (pelnovel.Compare.LT(Distance.PointToLineSegment(new Point(point.X, point.Y), outlineSegments[i] as LineSegment), 2))
                    {
                        segmentIndex = i;
                    }
                }
                if (segmentIndex >= 0)
                {
                    plate.AddContourPoint(point);
                }
            }
        }

        /// <summary>
        /// Chains the points into segments and collects, segment by segment, the crossing with
        /// firstPlane and then with secondPlane. With fewer than two hits, the segment from
        /// lineStart to lineEnd is tried on secondPlane; any exception leaves the hits found so
        /// far.
        /// </summary>
        private ArrayList IntersectWithPlanes(ArrayList points, GeometricPlane firstPlane, GeometricPlane secondPlane, Point lineStart, Point lineEnd)
        {
            ArrayList result = new ArrayList();
            ArrayList segments = new ArrayList();
            try
            {
                for (int i = 0; i < points.Count - 1; i++)
                {
                    segments.Add(new LineSegment(points[i] as Point, points[i + 1] as Point));
                }
                foreach (LineSegment segment in segments)
                {
                    if (Intersection.LineSegmentToPlane(segment, firstPlane) != null)
                    {
                        result.Add(Intersection.LineSegmentToPlane(segment, firstPlane));
                    }
                    if (Intersection.LineSegmentToPlane(segment, secondPlane) != null)
                    {
                        result.Add(Intersection.LineSegmentToPlane(segment, secondPlane));
                    }
                }
                if (result.Count < 2)
                {
                    if (Intersection.LineSegmentToPlane(new LineSegment(lineStart, lineEnd), secondPlane) != null)
                    {
                        result.Add(Intersection.LineSegmentToPlane(new LineSegment(lineStart, lineEnd), secondPlane));
                    }
                }
            }
            catch (Exception)
            {
            }
            return result;
        }
    }
}
