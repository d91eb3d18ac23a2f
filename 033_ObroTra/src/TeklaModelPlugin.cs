/*
 * Lets the user pick parts, then cuts triangular bevel plates into each part along the sides of
 * its cross-section. Run checks a licence and calls CutParts. CutParts reads the dialog's side
 * groups into customParameters and frontBack. Then, for each part, it works in the part's local
 * coordinate system. It intersects the solid with the local XY plane and orders the contour with
 * GetSortedSolidList. It builds top and bottom edge loops with GetEdges, groups collinear edges
 * with GetIndexedEdges and classifies vertices with saveLinesInOrOut. Last, it calls
 * calculatePaths, which calls crossPaths once per edge. The fields contourVertices, cutSideEdges
 * and cutEdges are filled in that order and read by later steps, so the call order matters.
 */
using Tekla.Structures.Plugins;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Tekla.Structures.Model;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model.UI;
using Tekla.Structures;
using Tekla.Structures.Solid;

namespace ObroTra
{
    /// <summary>
    /// Registered under this name with the named form as its dialog. Tekla calls DefineInput, then
    /// builds the class with the saved PluginData and calls Run with the picked input.
    /// </summary>
    [Plugin("ObroTra")]
    [PluginUserInterface("ObroTra.MainForm")]
    public class TeklaModelPlugin : PluginBase
    {
        #region Fields
        /// <summary>
        /// Used as the bevel size when an opening size box is unset, as the end of the temporary
        /// beam and, through MAXIMUM1, as the axis length of the section plane in CutParts.
        /// </summary>
        private const double MAXIMUM = 10;
        private const double MAXIMUM1 = MAXIMUM;
        /// <summary>
        /// Offset along local X that is added to the middle contour point of a cutting triangle
        /// while the bevel or corner plane is active.
        /// </summary>
        private const double MAXIMUM2 = 5;
        /// <summary>
        /// Serves twice: as a distance tolerance of 1 unit, for collinear edges and vertex
        /// matching, and as the count 1 in index bounds such as edgesCount - DISTANCE.
        /// </summary>
        private const double DISTANCE = 1;
        /// <summary>
        /// Degrees per radian (180/π). GetAngleBetween gives radians, so each angle test multiplies
        /// by this before comparing with RIGHT or 180.
        /// </summary>
        private const double RAD_GRAD_CONSTANT = 57.29577951308232;
        private const double RIGHT = 90;

        private Model _Model;
        private PluginData _Data;

        /// <summary>
        /// Picks which edge loop of GetEdges supplies the side edges: 0 is the loop at the negative
        /// Z height, 1 the loop at the positive one. It is also passed to crossPaths as outOrInn,
        /// where 1 shifts points towards −Z and 0 towards +Z.
        /// </summary>
        private int frontBack;
        private double planDiagonal;
        private double pathLength;

        /// <summary>
        /// One BevelSetting per side number, from side 1 up to the highest side named in the
        /// dialog. Entry n holds side n+1, and unnamed sides in between get a default entry.
        /// </summary>
        private List<BevelSetting> customParameters;
        /// <summary>
        /// Both cut lists are rebuilt by calculatePaths for each part, so corner tests never see
        /// edges of another part.
        /// </summary>
        private List<LineSegment> cutSideEdges;
        private List<LineSegment> cutEdges;
        /// <summary>
        /// Rebuilt for each part in CutParts and filled by saveLinesInOrOut. It holds every contour
        /// vertex with its IN or OUT class.
        /// </summary>
        private List<BoundaryPoint> contourVertices;
        #endregion

        #region Properties
        private Model Model
        {
            get { return this._Model; }
            set { this._Model = value; }
        }
        private PluginData Data
        {
            get { return this._Data; }
            set { this._Data = value; }
        }
        #endregion

        #region Constructor
        public TeklaModelPlugin(PluginData data)
        {
            // Connects to the open model. Every selection, insert and delete in this class goes
            // through this instance.
            Model = new Model();
            Data = data;
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Ask the user to select parts.
        /// </summary>
        /// <returns>List of one InputDefinition, containing the identifiers of the selected parts</returns>
        public override List<InputDefinition> DefineInput()
        {
            // Returned empty if picking throws. Run then skips cutting because Input.Count is 0.
            var inputDefinitions = new List<InputDefinition>();

            try
            {
                Tekla.Structures.Model.UI.Picker picker = new Tekla.Structures.Model.UI.Picker();
                System.Collections.ArrayList pickedObjectsList = new System.Collections.ArrayList();
                // Lets the user pick any number of parts in one pick session.
                ModelObjectEnumerator objects = picker.PickObjects(Picker.PickObjectsEnum.PICK_N_PARTS);
                
                // Only identifiers are kept, so CutParts has to select each part again from the
                // model.
                while (objects.MoveNext())
                    pickedObjectsList.Add(objects.Current.Identifier);
                // All picked parts share one InputDefinition, which is why CutParts reads only
                // Input[0].
                inputDefinitions.Add(new InputDefinition(pickedObjectsList));
            }
            catch (Exception)
            { }
            return inputDefinitions;
        }

        /// <summary>
        /// Create bevel cuts on the selected parts
        /// </summary>
        /// <param name="Input">InputDefinition object, containing the selected parts</param>
        /// <returns>Always true</returns>
        public override bool Run(List<InputDefinition> Input)
        {
            try
            {
                // The program name and version strings come from the embedded string table and
                // must be set before permission is asked. Cutting runs only when permission is
                // granted and there is input.
                var security = pelnovel.Security.GetInstance();
                security.SecretProgramNameString = EmbeddedStringLoader.LookupCachedString(11056);
                security.SecretVersionNumberString = EmbeddedStringLoader.LookupCachedString(11089);
                var permission = security.ObtainPermission();

                if (permission && Input.Count > 0)
                {
                    CutParts(Input);
                }
            }
            catch (Exception Exc)
            {
                // Any exception, including ones thrown while cutting, is shown with its full text.
                // Run still returns true.
                System.Windows.Forms.MessageBox.Show(Exc.ToString());
            }
            return true;
        }

        /// <summary>
        /// The job that the licence check in Run guards: cuts the bevels and edges of the parts in
        /// the first input definition.
        /// </summary>
        internal void CutParts(List<InputDefinition> Input)
        {
            Beam wall = new Beam();
            wall.Class = EmbeddedStringLoader.LookupCachedString(11091);
            wall.StartPoint = new Point(0, 0, 0);
            wall.EndPoint = new Point(MAXIMUM, 0, 0);
            wall.Profile.ProfileString = EmbeddedStringLoader.LookupCachedString(11080);
            wall.Insert();
            wall.Delete();

            // Must run before the part loop: it fills customParameters and frontBack, which
            // calculatePaths reads.
            GetUserInputParameters();

            #region Check input
            // Each entry is an Identifier, as stored by DefineInput.
            foreach (var input in Input[0].GetInput() as System.Collections.ArrayList)
            {
                // Resolves the identifier against the live model. An object that is not a Part
                // becomes null.
                Part currPart = Model.SelectModelObject((Identifier)input) as Part;

                // From Begin until End, points and vectors are in the part's own coordinate
                // system, so Z = 0 is the part's local XY plane.
                pelnovel.SetPlane setLocalPlane = new pelnovel.SetPlane(Model);

                //Local coordinate system
                setLocalPlane.Begin(currPart.GetCoordinateSystem());

                // planDiagonal is the plan diagonal of the solid's bounding box. Each GetSolid call
                // asks the model for the solid again.
                planDiagonal = Distance.PointToPoint(new Point(currPart.GetSolid().MinimumPoint.X, currPart.GetSolid().MinimumPoint.Y),
                    new Point(currPart.GetSolid().MaximumPoint.X, currPart.GetSolid().MaximumPoint.Y));

                //Find intersection with planes
                pelnovel.Intersect.PlaneSolidIntersect intersector = new pelnovel.Intersect.PlaneSolidIntersect(Model);
                // The three points (0,0,0), (10,0,0) and (0,10,0) span the local XY plane, so the
                // result is the section at local Z = 0. Each result entry is one loop of points,
                // and only the first loop is used.
                ArrayList intersectionLoops = intersector.PlaneIntersect(currPart, new Point(0, 0, 0), new Point(MAXIMUM1, 0, 0), new Point(0, MAXIMUM1, 0));
                if (intersectionLoops.Count > 0)
                {
                    ArrayList contour = intersectionLoops[0] as ArrayList;
                    // Cleared before saveLinesInOrOut so vertices of earlier parts cannot match
                    // this part's points.
                    contourVertices = new List<BoundaryPoint>();

                    // Puts the contour in a fixed order, starting at its top-left vertex, so side
                    // numbers in the dialog map to the same sides on each part.
                    List<Point> sortedSolidPoints = GetSortedSolidList(contour);
                    // The result holds three entries: the edge loop at the negative height, the
                    // edge loop at the positive height, and the distance between the two heights.
                    ArrayList resultList = GetEdges(Model, currPart, sortedSolidPoints);

                    List<LineSegment> sideEdges = new List<LineSegment>();
                    // frontBack chooses one of the two loops. Both loops have the same plan shape.
                    foreach (LineSegment p in resultList[frontBack] as ArrayList)
                    {
                        sideEdges.Add(p);
                    }

                    // The plate thickness, read as outer Z minus inner Z. For example, faces at +5
                    // and −5 give 10.
                    double thickness = Convert.ToDouble(resultList[2]);

                    // Group and in/out data are both indexed by side, in the order of the
                    // sorted contour. Entry n of indexedEdges pairs with entry n of
                    // customParameters.
                    var indexedEdges = GetIndexedEdges(sideEdges);
                    // Also called for its side effect: it fills contourVertices, which
                    // isEdgeSelected reads throughout calculatePaths, so it has to run first.
                    var LinesInOrIn = saveLinesInOrOut(sideEdges);

                    calculatePaths(currPart, indexedEdges, frontBack, customParameters, thickness, pathLength, Model, sortedSolidPoints, LinesInOrIn);

                    // Restores the work plane that was active before Begin for this part.
                    setLocalPlane.End();
                }
            }
            #endregion
        }

        private void GetUserInputParameters()
        {
            // Rebuilt on each run, so settings from an earlier run never carry over.
            customParameters = new List<BevelSetting>();

            // Maps side number to dialog group 1 to 10. The keys stay sorted, so the last key is
            // the highest side named.
            SortedList<int, int> polygonEdgeComponents = new SortedList<int, int>();
            
            // The ten text boxes are parsed in order. A side named in two boxes keeps the later
            // box's group, because the indexer overwrites.
            string frontSides = Data.sidesTBox1String;
            int frontSide = 1;
            translateListOfNumbersToPolygonEdgeComponent(frontSides, ref polygonEdgeComponents, frontSide);
            string middleSides = Data.sidesTBox2String;
            int middleSide = 2;
            translateListOfNumbersToPolygonEdgeComponent(middleSides, ref polygonEdgeComponents, middleSide);
            string backSides = Data.sidesTBox3String;
            int backSide = 3;
            translateListOfNumbersToPolygonEdgeComponent(backSides, ref polygonEdgeComponents, backSide);

            translateListOfNumbersToPolygonEdgeComponent(Data.sidesTBox4String, ref polygonEdgeComponents, 4);
            translateListOfNumbersToPolygonEdgeComponent(Data.sidesTBox5String, ref polygonEdgeComponents, 5);
            translateListOfNumbersToPolygonEdgeComponent(Data.sidesTBox6String, ref polygonEdgeComponents, 6);
            translateListOfNumbersToPolygonEdgeComponent(Data.sidesTBox7String, ref polygonEdgeComponents, 7);
            translateListOfNumbersToPolygonEdgeComponent(Data.sidesTBox8String, ref polygonEdgeComponents, 8);
            translateListOfNumbersToPolygonEdgeComponent(Data.sidesTBox9String, ref polygonEdgeComponents, 9);
            translateListOfNumbersToPolygonEdgeComponent(Data.sidesTBox10String, ref polygonEdgeComponents, 10);

            // Counts the named sides already turned into settings, so the loop can stop at the
            // last named side.
            int checkPEComponents = 0;

            // With no side named, the first test fails, so Keys[Count - 1] is never read and
            // customParameters stays empty. Example: group 1 "1-3" and group 2 "5" give sides 1, 2
            // and 3 from group 1, side 4 with the default, and side 5 from group 2, which is five
            // entries.
            for (int currentSidesDivision = 1; checkPEComponents < polygonEdgeComponents.Count
                && currentSidesDivision <= polygonEdgeComponents.Keys[polygonEdgeComponents.Count - 1]; currentSidesDivision++)
            {
                if (polygonEdgeComponents.ContainsKey(currentSidesDivision))
                {
                    // Each group's combo value, opening size and holes value become the setting
                    // for this side.
                    switch (polygonEdgeComponents[currentSidesDivision])
                    {
                        case 1:
                            collectCustomParameters(Data.bevelCBox1Value, Data.openingSizeTBox1Value, Data.holesCBox1Value);
                            break;
                        case 2:
                            collectCustomParameters(Data.bevelCBox2Value, Data.openingSizeTBox2Value, Data.holesCBox2Value);
                            break;
                        case 3:
                            collectCustomParameters(Data.bevelCBox3Value, Data.openingSizeTBox3Value, Data.holesCBox3Value);
                            break;
                        case 4:
                            collectCustomParameters(Data.bevelCBox4Value, Data.openingSizeTBox4Value, Data.holesCBox4Value);
                            break;
                        case 5:
                            collectCustomParameters(Data.bevelCBox5Value, Data.openingSizeTBox5Value, Data.holesCBox5Value);
                            break;
                        case 6:
                            collectCustomParameters(Data.bevelCBox6Value, Data.openingSizeTBox6Value, Data.holesCBox6Value);
                            break;
                        case 7:
                            collectCustomParameters(Data.bevelCBox7Value, Data.openingSizeTBox7Value, Data.holesCBox7Value);
                            break;
                        case 8:
                            collectCustomParameters(Data.bevelCBox8Value, Data.openingSizeTBox8Value, Data.holesCBox8Value);
                            break;
                        case 9:
                            collectCustomParameters(Data.bevelCBox9Value, Data.openingSizeTBox9Value, Data.holesCBox9Value);
                            break;
                        case 10:
                            collectCustomParameters(Data.bevelCBox10Value, Data.openingSizeTBox10Value, Data.holesCBox10Value);
                            break;
                    }
                    checkPEComponents++;
                }
                else
                {
                    // A side that no box names still gets an entry with fixed values, so later
                    // sides keep their index.
                    collectCustomParameters(1, 0, 1);
                }
            }

            // A combo value of 0 selects the positive-height loop (index 1). Any other value
            // selects the negative-height loop.
            if (Data.frontBackCBoxValue == 0)
                frontBack = 1;
            else
                frontBack = 0;
        }

        /// <summary>
        /// Parses side lists such as "1 3-5 8" into the map, setting each side's group to
        /// polygonEdgeComponent. Characters other than digits, '-' and ' ' are skipped. A number
        /// too large for int makes Convert.ToInt32 throw, and the exception reaches the message box
        /// in Run.
        /// </summary>
        private void translateListOfNumbersToPolygonEdgeComponent(string numbers, ref SortedList<int, int> polygonEdgeComponents, int polygonEdgeComponent)
        {
            string numbers_ = numbers.Trim();
            string num_ = "";
            // Holds the last single side stored in this call. int.MinValue means none yet, and
            // that marks a range with no start.
            int indexOfNonNumber = int.MinValue;

            // True while a '-' is waiting for its end number.
            bool rectangleIsLow = false;

            for (int index = 0; index < numbers_.Length; index++)
            {
                char currentChar = numbers_[index];
                if (Char.IsNumber(currentChar))
                {
                    num_ = num_ + currentChar;
                }
                // For "3-5", the '-' stores side 3 at once and becomes the range start. "3- 5"
                // also works, because a space with no number pending leaves the range open.
                if (currentChar == '-')
                {
                    if (num_ != "")
                    {
                        indexOfNonNumber = Convert.ToInt32(num_);
                        polygonEdgeComponents[indexOfNonNumber] = polygonEdgeComponent;
                        num_ = "";
                    }
                    rectangleIsLow = true;
                }
                // A token ends at a space or at the last character. The digit test runs first, so
                // the last digit is already in num_.
                if (currentChar == ' ' || index == numbers_.Length - 1)
                {
                    if (rectangleIsLow == true)
                    {
                        if (num_ != "")
                        {
                            // A range with no start, such as "-4" with no number stored before it
                            // in this call, starts at side 1. Otherwise the range starts just after
                            // the last number stored in this call.
                            if (polygonEdgeComponents.Count == 0 || indexOfNonNumber == int.MinValue)
                            {
                                polygonEdgeComponents[1] = polygonEdgeComponent;
                                indexOfNonNumber = 1;
                            }
                            // Fills from just after the start up to the end number, inclusive.
                            // "3-5" adds 4 and 5 to the stored 3, and "-4" gives 1 to 4. A
                            // trailing "3-" stores only side 3, because no end number follows.
                            for (int bridgePointIndex = indexOfNonNumber + 1; bridgePointIndex < Convert.ToInt32(num_) + 1; bridgePointIndex++)
                            {
                                polygonEdgeComponents[bridgePointIndex] = polygonEdgeComponent;
                            }
                            rectangleIsLow = false;
                        }
                    }
                    else
                    {
                        if (num_ != "")
                        {
                            indexOfNonNumber = Convert.ToInt32(num_);
                            polygonEdgeComponents[indexOfNonNumber] = polygonEdgeComponent;
                        }
                    }
                    // Cleared at each token end, so digits never join across a space.
                    num_ = "";
                }
            }
        }

        /// <summary>
        /// pelnovel.Constants.DEF marks an empty opening size box. It is replaced by MAXIMUM
        /// (10), so an unset field still gives a bevel size of 10.
        /// </summary>
        private void collectCustomParameters(int bevelType, double maxDist, int side)
        {
            // For example, an unset box gives a size of 10, and a box holding 25 gives 25.
            double cuts = MAXIMUM;

            if (maxDist != pelnovel.Constants.DEF)
                cuts = maxDist;

            customParameters.Add(new BevelSetting(bevelType, cuts, side));
        }

        /// <summary>
        /// Rotates the closed contour so it starts at the highest vertex, by rounded Y, taking the
        /// smallest rounded X on ties. Example: (0,10),(0,0),(10,0),(10,10) becomes
        /// (0,10),(10,10),(10,0),(0,0). The top vertex is (0,10). Its next neighbour (0,0) does not
        /// lie further in +X, so the tail is reversed.
        /// </summary>
        public static List<Point> GetSortedSolidList(ArrayList inputList)
        {
            List<Point> solidList_ = new List<Point>();
            List<Point> solidList = new List<Point>();
            foreach (Point p in inputList)
            {
                solidList.Add(p);
            }

            // Rounded X of the best candidate so far, used to break ties between vertices of equal
            // height.
            double w = double.MaxValue;

            double maxHeight = double.MinValue;
            int maxIndexHeight = -1;
            for (int i1 = 0; i1 < solidList.Count; i1++)
            {
                // Heights are rounded to whole units before the tolerance compare, so vertices
                // that differ only by small amounts count as equal height.
                if (pelnovel.Compare.GT(Math.Round(solidList[i1].Y), maxHeight))
                {
                    w = Math.Round(solidList[i1].X);

                    maxHeight = Math.Round(solidList[i1].Y);
                    maxIndexHeight = i1;
                }
                else if (pelnovel.Compare.EQ(Math.Round(solidList[i1].Y), maxHeight) && pelnovel.Compare.LT(Math.Round(solidList[i1].X), w))
                {
                    w = Math.Round(solidList[i1].X);

                    maxIndexHeight = i1;
                }
            }

            // An empty loop leaves maxIndexHeight at −1, and this indexer then throws.
            Point ptMaxHeight = solidList[maxIndexHeight];

            // Holds the neighbour of the top vertex that the result must visit second: the next
            // vertex if it lies further in +X, otherwise the previous one, with wraparound at both
            // ends.
            Point ptLeftToEdge = new Point();
            int leftIndx = -1;
            if (maxIndexHeight == solidList.Count-1)
            {
                leftIndx = 0;
            }
            else
            {
                leftIndx = maxIndexHeight + 1;
            }

            if (pelnovel.Compare.GT(Math.Round(solidList[leftIndx].X), Math.Round(ptMaxHeight.X)))
            {
                ptLeftToEdge = solidList[leftIndx];
            }
            else if (maxIndexHeight == 0)
            {
                ptLeftToEdge = solidList[solidList.Count - 1];
            }
            else
            {
                ptLeftToEdge = solidList[maxIndexHeight - 1];
            }

            if (maxIndexHeight > 0)
            {
                // Rotation: the tail from the top vertex comes first, then the head, so the cyclic
                // order is kept.
                solidList_.AddRange(solidList.GetRange(maxIndexHeight, solidList.Count - maxIndexHeight));
                solidList_.AddRange(solidList.GetRange(0, maxIndexHeight));
            }
            else
                solidList_.AddRange(solidList);

            // If the second point is not the chosen neighbour, the order is reversed while the top
            // vertex stays first.
            if (pelnovel.Compare.GT(Distance.PointToPoint(solidList_[1], ptLeftToEdge), 0))
            {
                solidList_.RemoveAt(0);
                solidList_.Reverse();
                solidList_.Insert(0, ptMaxHeight);
            }

            return solidList_;
        }

        /// <summary>
        /// Classifies each vertex by removing the edge that starts there, which removes that vertex
        /// from the shoelace polygon. If the area grows, the vertex is a notch (IN); otherwise it
        /// is convex or straight (OUT). Example: in an L-shape, dropping the inner corner enlarges
        /// the area, so it is IN.
        /// </summary>
        private List<pointPosition> saveLinesInOrOut(List<LineSegment> sortedSolidLines)
        {
            List<pointPosition> ptPositionList = new List<pointPosition>();

            // The area of the whole contour, the reference for each removal test.
            double area = GetPolygonArea(sortedSolidLines);

            for (int index = 0; index < sortedSolidLines.Count; index++)
            {
                pointPosition position;

                // A fresh copy for each vertex, so each test removes exactly one vertex.
                List<LineSegment> edgesTest = new List<LineSegment>();
                edgesTest.AddRange(sortedSolidLines);
                edgesTest.RemoveAt(index);
                if (GetPolygonArea(edgesTest) > area)
                {
                    ptPositionList.Add(pointPosition.IN);
                    position = pointPosition.IN;
                }
                else
                {
                    ptPositionList.Add(pointPosition.OUT);
                    position = pointPosition.OUT;
                }
                // contourVertices records every contour vertex with its class. isEdgeSelected and the
                // boundary points in crossPaths read it later.
                contourVertices.Add(new BoundaryPoint(new Point(sortedSolidLines[index].Point1), position));
            }

            return ptPositionList;
        }

        /// <summary>
        /// Builds two closed edge loops over the ordered plan points, one at the inner height and
        /// one at the outer height. It also returns the height difference. The heights come from
        /// the first solid vertex with Z &gt; 0 and the first with Z &lt; 0, so the solid is
        /// assumed to straddle local Z = 0.
        /// </summary>
        public static ArrayList GetEdges(Model inputModel, Part inputPart, List<Point> inputList)
        {
            ArrayList edgesResult = new ArrayList();
            ArrayList edges1 = new ArrayList();
            ArrayList edges2 = new ArrayList();
            // Used only as a point list with Contains, to gather each solid vertex once.
            Tekla.Structures.Drawing.PointList pointsList = new Tekla.Structures.Drawing.PointList();
            Solid solid = inputPart.GetSolid();
            FaceEnumerator faceEnumerator = solid.GetFaceEnumerator();

            while (faceEnumerator.MoveNext())
            {
                Face face = faceEnumerator.Current as Face;
                LoopEnumerator loopEnumerator = face.GetLoopEnumerator();
                while (loopEnumerator.MoveNext())
                {
                    Loop loop = loopEnumerator.Current as Loop;
                    VertexEnumerator vertexEnumerator = loop.GetVertexEnumerator();
                    Point currentPoint;
                    while (vertexEnumerator.MoveNext())
                    {
                        currentPoint = vertexEnumerator.Current as Point;
                        if (!pointsList.Contains(currentPoint))
                        {
                            pointsList.Add(currentPoint);
                        }
                    }
                }
            }

            ArrayList arrayList = new ArrayList();
            double outerHeight = 0;
            double innerHeight = 0;
            // −1 means no vertex below Z = 0 was found. In that case the returned thickness stays
            // −1 and the inner height stays 0.
            double centralHeight = -1;

            foreach (Point p in pointsList)
            {
                if (p.Z > 0)
                {
                    outerHeight = p.Z;
                    break;
                }
            }

            for (int j = 0; j < pointsList.Count; j++)
            {
                if (pointsList[j].Z < 0)
                {
                    arrayList.Add(pointsList[j]);
                    if (centralHeight == -1)
                    {
                        innerHeight = pointsList[j].Z;
                        centralHeight = outerHeight - innerHeight;
                        break;
                    }
                }
            }

            Point point;
            Point point2;
            // Edge i runs from point i to point i+1, and the last edge closes back to point 0. So
            // n points give n edges per loop.
            for (int i = 0; i < inputList.Count; i++)
            {
                point = inputList[i];
                if (i < inputList.Count - 1)
                    point2 = inputList[i + 1];
                else
                    point2 = inputList[0];

                edges1.Add(new LineSegment(
                    new Point(point.X, point.Y, innerHeight),
                    new Point(point2.X, point2.Y, innerHeight)));

                edges2.Add(new LineSegment(
                    new Point(point.X, point.Y, outerHeight),
                    new Point(point2.X, point2.Y, outerHeight)));
            }

            edgesResult.Add(edges1);
            edgesResult.Add(edges2);
            edgesResult.Add(centralHeight);

            return edgesResult;
        }

        /// <summary>
        /// Walks the sides in order and cuts each side whose setting is active. BevelSize is the bevel
        /// size, Enabled switches the side on, and CutsInnerEdges also cuts the edges inside the group. Settings
        /// past the last side are skipped. ptFirst, ptSecond, ptThird and previousSize carry over
        /// from one crossPaths call to the next, so the order of the calls changes the result.
        /// </summary>
        private void calculatePaths(Part part, ArrayList inputList, int outOrInn, List<BevelSetting> usCoPa, double difference, double length, Model ourModel, List<Point> arr, List<pointPosition> ptPositionList)
        {
            List<Point> buf1Points = new List<Point>();

            cutSideEdges = new List<LineSegment>();
            cutEdges = new List<LineSegment>();
            Point ptFirst = new Point();
            Point ptSecond = new Point();
            Point ptThird = new Point();

            bool localTestFirst = false;
            double previousSize = 0;

            // One pass per side setting. Settings past the last edge group are skipped, and so are
            // settings that are not enabled.
            for (int sol = 0; sol < usCoPa.Count; sol++)
            {
                if (sol >= inputList.Count)
                    continue;

                BevelSetting currentSetting = usCoPa[sol];
                if (!currentSetting.Enabled)
                    continue;

                // Entry 0 holds the group's collinear side edges, and entry 1 the edges lying
                // between them.
                ArrayList currentEdges = (inputList[sol] as ArrayList)[0] as ArrayList;
                ArrayList aggregateEdges = (inputList[sol] as ArrayList)[1] as ArrayList;

                for (int j = 0; j < currentEdges.Count; j++)
                {
                    double angleA = 0;
                    double angleB = 0;
                    int indxBefore = 0;
                    int indxAfter = 0;
                    int indx = 0;

                    bool firstLine = false;
                    bool secondLine = false;

                    LineSegment l1 = currentEdges[j] as LineSegment;
                    indx = sol;

                    // Neighbouring groups wrap around. With four groups, group 0 uses 3 and 1, and
                    // group 3 uses 2 and 0.
                    if (sol > 0)
                    {
                        if (sol == inputList.Count - 1)
                        {
                            indxBefore = sol - 1;
                            indxAfter = 0;
                        }
                        else
                        {
                            indxBefore = sol - 1;
                            indxAfter = sol + 1;
                        }
                    }
                    if (sol == 0)
                    {
                        indxBefore = inputList.Count - 1;
                        indxAfter = 1;
                    }

                    // Only the first edge of each neighbouring group gives that group's direction.
                    LineSegment edgeBefore = ((inputList[indxBefore] as ArrayList)[0] as ArrayList)[0] as LineSegment;
                    LineSegment edgeCurrent = ((inputList[indx] as ArrayList)[0] as ArrayList)[0] as LineSegment;
                    LineSegment edgeAfter = ((inputList[indxAfter] as ArrayList)[0] as ArrayList)[0] as LineSegment;

                    buf1Points = new List<Point>();
                    buf1Points.Add(edgeBefore.Point1);
                    buf1Points.Add(edgeBefore.Point2);

                    // v1 is the current group's direction, v11 the previous group's and v2 the
                    // next group's. The current edge reversed is passed as v3.
                    Vector v1 = new Vector(edgeCurrent.Point2 - edgeCurrent.Point1);
                    Vector v11 = new Vector(buf1Points[1] - buf1Points[0]);
                    Vector v2 = new Vector(edgeAfter.Point2 - edgeAfter.Point1);

                    assignCheckValues(l1.Point1, l1.Point2, v1, v11, v2, new Vector(l1.Point1 - l1.Point2), ref firstLine, ref secondLine, ref localTestFirst, ref angleA, ref angleB);

                    crossPaths(l1, difference, outOrInn, ourModel, currentSetting.BevelSize, part, ref previousSize, ref ptFirst, ref ptSecond, ref ptThird,
                        aggregateEdges, false, firstLine, secondLine, localTestFirst, angleA, angleB, buf1Points, -1, new LineSegment(), 0);
                }

                if (!currentSetting.CutsInnerEdges)
                    continue;

                // Kept as a double because crossPaths compares index bounds against it in floating
                // point.
                double edgesCount = aggregateEdges.Count;

                // Each inner edge is paired with the next inner edge, the first with index 1. The
                // last inner edge gets an empty segment.
                for (int indq = 0; indq < aggregateEdges.Count; indq++)
                {
                    LineSegment l2StartA = aggregateEdges[indq] as LineSegment;
                    LineSegment l2EndA = new LineSegment();
                    if (indq == 0)
                    {
                        l2EndA = aggregateEdges[1] as LineSegment;
                    }
                    else if (indq < edgesCount - DISTANCE)
                    {
                        l2EndA = aggregateEdges[indq + 1] as LineSegment;
                    }

                    // Inner edges skip the corner flags and angles, so only the inner-edge tests
                    // in crossPaths apply to them.
                    crossPaths(l2StartA, difference, outOrInn, ourModel, currentSetting.BevelSize, part, ref previousSize, ref ptFirst, ref ptSecond, ref ptThird,
                        aggregateEdges, true, false, false, false, 0, 0, buf1Points, indq, l2EndA, edgesCount);
                }
            }
        }

        /// <summary>
        /// Decides the corner handling for one side edge from the angles to its neighbouring
        /// groups, in degrees. A notch at the start sets firstLine when the angle to the previous
        /// group is above 0 and not 90. A convex start sets secondLine and angleA for angles
        /// strictly between 0 and 90. It sets localTestFirst and angleB for any angle above 0
        /// except 90. A convex end whose next group forms 90 to 180 degrees with the reversed edge
        /// sets angleB and localTestFirst.
        /// </summary>
        private void assignCheckValues(Point ptTestA, Point ptTestB, Vector v1, Vector v11, Vector v2, Vector v3, ref bool firstLine, ref bool secondLine, ref bool localTestFirst, ref double angleA, ref double angleB)
        {
            // localTestFirst is a ref value kept across calls, and only the convex branch clears
            // it. After a notch start it keeps its earlier value unless the end test sets it.
            if (isEdgeSelected(ptTestA) == pointPosition.IN)
            {
                if (pelnovel.Compare.GT(v11.GetAngleBetween(v1) * RAD_GRAD_CONSTANT, 0) && !pelnovel.Compare.EQ(v11.GetAngleBetween(v1) * RAD_GRAD_CONSTANT, RIGHT))
                {
                    firstLine = true;
                }
            }
            else
            {
                // For a rectangle each angle is 90, so neither flag is set and plain corners get
                // no extra length.
                if (pelnovel.Compare.LT(v11.GetAngleBetween(v1) * RAD_GRAD_CONSTANT, RIGHT) && pelnovel.Compare.GT(v11.GetAngleBetween(v1) * RAD_GRAD_CONSTANT, 0))
                {
                    secondLine = true;
                    angleA = v11.GetAngleBetween(v1) * RAD_GRAD_CONSTANT;
                }

                if (pelnovel.Compare.GT(v11.GetAngleBetween(v1) * RAD_GRAD_CONSTANT, 0) && !pelnovel.Compare.EQ(v11.GetAngleBetween(v1) * RAD_GRAD_CONSTANT, RIGHT))
                {
                    angleB = v2.GetAngleBetween(v3) * RAD_GRAD_CONSTANT;
                    localTestFirst = true;
                }
                else
                {
                    localTestFirst = false;
                }
            }

            if ((isEdgeSelected(ptTestB) == pointPosition.OUT) && (pelnovel.Compare.GT(v2.GetAngleBetween(v3) * RAD_GRAD_CONSTANT, RIGHT) && pelnovel.Compare.LT(v2.GetAngleBetween(v3) * RAD_GRAD_CONSTANT, 180)))
            {
                angleB = v2.GetAngleBetween(v3) * RAD_GRAD_CONSTANT;
                localTestFirst = true;
            }
        }

        /// <summary>
        /// Shoelace area of the polygon through each segment's Point1, in X and Y only. The
        /// absolute value makes winding direction irrelevant. A 10 by 10 square gives 100, and an
        /// empty list gives 0.
        /// </summary>
        public static double GetPolygonArea(List<LineSegment> inputListOfSegments)
        {
            List<Point> points = new List<Point>();
            foreach (LineSegment l1 in inputListOfSegments)
            {
                points.Add(l1.Point1);
            }

            double Sum = 0;
            for (int i = 0; i < points.Count; i++)
            {
                Point point = points[i];
                Point point2 = points[(i + 1) % points.Count];
                Sum += point.X * point2.Y;
                Sum -= point.Y * point2.X;
            }
            Sum /= 2;
            return Math.Abs(Sum);
        }

        /// <summary>
        /// Groups side edges: for edge i, later edges whose two endpoints lie within 1 unit of the
        /// infinite line through edge i join its group. The edges skipped in between become that
        /// group's inner edges. Example: for edges A, B, C, D with A and D on one line, the result
        /// is group {A, D} with inner {B, C}, and the next group starts after D.
        /// </summary>
        public static ArrayList GetIndexedEdges(List<LineSegment> inputLineSegments)
        {
            ArrayList resultList = new ArrayList();

            for (int i = 0; i < inputLineSegments.Count; i++)
            {
                Line l = new Line(inputLineSegments[i].Point1, inputLineSegments[i].Point2);
                ArrayList edgesCheckList = new ArrayList();
                ArrayList aggregateEdges = new ArrayList();

                int testLine = edgesCheckList.Add(inputLineSegments[i]);
                for (int indexTest = i + 1; indexTest < inputLineSegments.Count; indexTest++)
                {
                    // Only edges after i are scanned, so an edge before i never joins i's group.
                    if (pelnovel.Compare.LT(Distance.PointToLine(inputLineSegments[indexTest].Point1, l), DISTANCE))
                    {
                        if (pelnovel.Compare.LT(Distance.PointToLine(inputLineSegments[indexTest].Point2, l), DISTANCE))
                        {
                            edgesCheckList.Add(inputLineSegments[indexTest]);
                            aggregateEdges.AddRange(inputLineSegments.GetRange(i + 1, indexTest - i - 1));
                            // Moving i to the matched edge lets the scan continue past it against
                            // the same line. It also makes the outer loop resume after the group.
                            i = indexTest;
                        }
                    }
                }
                ArrayList valueList = new ArrayList();
                valueList.Add(edgesCheckList);
                valueList.Add(aggregateEdges);
                resultList.Add(valueList);
            }
            return resultList;
        }

        /// <summary>
        /// Returns the class of the first stored vertex within 1 unit of p1, comparing in 3D.
        /// Points near no vertex count as IN.
        /// </summary>
        private pointPosition isEdgeSelected(Point p1)
        {
            double t = 0;
 
            for (int i1 = 0; i1 < contourVertices.Count; i1++)
            {
                t = Distance.PointToPoint(p1, contourVertices[i1].Vertex);
                if (pelnovel.Compare.LT(t, DISTANCE))
                {
                    return contourVertices[i1].Position;
                }
            }
            return pointPosition.IN;
        }

        /// <summary>
        /// Returns the index of the first edge that the point lies on, within the compare
        /// tolerance, or −1 if there is none.
        /// </summary>
        private int checkEqEdgesExistence(Point AddingPoint, ArrayList edges)
        {
            int test = -1;

            for (int index = 0; index < edges.Count; index++)
            {
                if (pelnovel.Compare.EQ(Distance.PointToLineSegment(AddingPoint, edges[index] as LineSegment), 0))
                {
                    test = index;
                    break;
                }
            }

            return test;
        }

        /// <summary>
        /// Builds one triangular cutting plate for edge l1 and subtracts it from the part. The
        /// triangle is edge end, edge end shifted by the thickness, and a point a further bevelSize
        /// beyond that. cutSideEdges and cutEdges hold the edges already cut, and the corner cuts test against
        /// them.
        /// </summary>
        private void crossPaths(LineSegment l1, double difference, int outOrInn, Model model, double bevelSize, Part part,
            ref double previousSize, ref Point ptFirst, ref Point ptSecond, ref Point ptThird, ArrayList aggregateEdges, bool isAggregate,
            bool firstLine, bool secondLine, bool localTestFirst, double angleA, double angleB, List<Point> s1, int listIndex, LineSegment lr, double el)
        {
            // Working copies of the edge ends. Later X shifts change these copies, not l1.
            Point edgeStart, edgeEnd, endShifted, startShifted;
            Point lastOuterStart = new Point();
            Point lastOuterEnd = new Point();
            Point lastEdgeStart = new Point();
            Point lastEdgeEnd = new Point();
            Point prevEdgeStart = new Point();
            Point prevEdgeEnd = new Point();
            Point nextStart = new Point(lr.Point1);
            Point nextEnd = new Point(lr.Point2);
            Point cornerPoint = new Point();
            edgeStart = new Point(l1.Point1);
            edgeEnd = new Point(l1.Point2);

            // Without earlier cuts, these stay at the origin. The lying-on-edge tests below then
            // check against a zero-length segment.
            if (cutSideEdges.Count > 0)
            {
                lastOuterStart = new Point(cutSideEdges[cutSideEdges.Count - 1].Point1);
                lastOuterEnd = new Point(cutSideEdges[cutSideEdges.Count - 1].Point2);
            }

            if (cutEdges.Count > 0)
            {
                lastEdgeStart = new Point(cutEdges[cutEdges.Count - 1].Point1);
                lastEdgeEnd = new Point(cutEdges[cutEdges.Count - 1].Point2);
            }

            // s1 holds the previous group's first edge when calculatePaths passes it.
            if (s1.Count == 2)
            {
                prevEdgeStart = new Point(s1[0]);
                prevEdgeEnd = new Point(s1[1]);
            }

            bool cutAtPrevious = false;
            double startAngle = 0;
            double endAngle = 0;
            bool extendStart = false;
            bool extendEnd = false;
            bool onLastOuter = false;
            bool cutPrevious = false;
            bool nextAtStart = false;
            bool nextInside = false;

            // Only side edges can be lengthened. Each end is tested against the inner edges of its
            // group.
            if (!isAggregate)
            {
                extendStart = checkExtensionAngle(edgeStart, edgeStart, edgeEnd, aggregateEdges, ref startAngle);
                extendEnd = checkExtensionAngle(edgeEnd, edgeStart, edgeEnd, aggregateEdges, ref endAngle);
            }

            // The shifted points lie on the opposite face: the part thickness towards −Z when
            // outOrInn is 1, towards +Z otherwise.
            if (outOrInn == 1)
            {
                endShifted = new Point(edgeEnd.X, edgeEnd.Y, edgeEnd.Z - difference);
                startShifted = new Point(edgeStart.X, edgeStart.Y, edgeStart.Z - difference);
            }
            else
            {
                endShifted = new Point(edgeEnd.X, edgeEnd.Y, edgeEnd.Z + difference);
                startShifted = new Point(edgeStart.X, edgeStart.Y, edgeStart.Z + difference);
            }

            Point origin;
            Vector axisX, axisY;
            // For 1, X runs start→end from the start. For 0, X runs end→start from the end. Local
            // Y points along the part's −Z in both cases.
            if (outOrInn == 1)
            {
                origin = l1.Point1;
                axisX = new Vector(edgeEnd - edgeStart);
                axisY = new Vector(startShifted - edgeStart);
            }
            else
            {
                origin = l1.Point2;
                axisX = new Vector(edgeStart - edgeEnd);
                axisY = new Vector(edgeStart - startShifted);
            }

            CoordinateSystem localCoordinates = new CoordinateSystem(origin, axisX, axisY);
            pelnovel.SetPlane localPlane = new pelnovel.SetPlane(model);
            ArrayList boundaryPoints = new ArrayList();
            foreach (BoundaryPoint boundaryPoint in contourVertices)
            {
                boundaryPoints.Add(boundaryPoint.Vertex);
            }
            // Each point that is adjusted while this plane is active, including the contour
            // vertices and the points carried over from the previous call, is registered before
            // Begin.
            localPlane.AddArrayList(boundaryPoints);
            localPlane.AddPoints(new Point[] { edgeStart, edgeEnd, endShifted, startShifted, lastEdgeStart, lastEdgeEnd, ptFirst, ptSecond, ptThird,
                prevEdgeStart, prevEdgeEnd, lastOuterStart, lastOuterEnd, nextStart, nextEnd });
            localPlane.Begin(localCoordinates);

            // The cut joins the previous cut when the edge start lies on the last cut edge and is
            // a notch. The plate then grows and an extra cut plane is added.
            if (pelnovel.Compare.EQ(Distance.PointToLineSegment(edgeStart, new LineSegment(lastEdgeStart, lastEdgeEnd)), 0) && isEdgeSelected(edgeStart) == pointPosition.IN)
            {
                cutAtPrevious = true;
            }

            double plateLength = Distance.PointToPoint(edgeStart, edgeEnd);

            // The third triangle point lies a further bevelSize beyond the shifted end, in the
            // same Z direction.
            Point bevelPoint;
            if (outOrInn == 1)
                bevelPoint = new Point(endShifted.X, endShifted.Y, endShifted.Z - bevelSize);
            else
                bevelPoint = new Point(endShifted.X, endShifted.Y, endShifted.Z + bevelSize);

            if (extendStart)
            {
                // extension = bevelSize·tan(angle). A bevel of 10 at 45° gives 10, and at 30°
                // about 5.77.
                double hypotenuse = bevelSize / Math.Cos(startAngle * Math.PI / 180);
                double extension = hypotenuse * Math.Sin(startAngle * Math.PI / 180);
                plateLength += extension;
            }

            if (extendEnd)
            {
                double hypotenuse = bevelSize / Math.Cos(endAngle * Math.PI / 180);
                double extension = hypotenuse * Math.Sin(endAngle * Math.PI / 180);
                // The end points move away from the start in both branches, because local X runs
                // end→start when outOrInn is 0.
                if (outOrInn == 0)
                {
                    edgeEnd.X -= extension;
                    endShifted.X -= extension;
                    bevelPoint.X -= extension;
                }
                else
                {
                    edgeEnd.X += extension;
                    endShifted.X += extension;
                    bevelPoint.X += extension;
                }
                plateLength += extension;
            }

            ContourPlate cuttingPlate = new ContourPlate();
            ContourPoint contourPoint1 = new ContourPoint(edgeEnd, new Chamfer(0, 0, Chamfer.ChamferTypeEnum.CHAMFER_NONE));
            ContourPoint contourPoint2 = new ContourPoint(endShifted, new Chamfer(0, 0, Chamfer.ChamferTypeEnum.CHAMFER_NONE));
            ContourPoint contourPoint3 = new ContourPoint(bevelPoint, new Chamfer(0, 0, Chamfer.ChamferTypeEnum.CHAMFER_NONE));
            // Taken before the bevel-plane offset. Its local Y sets the height of the cut along
            // the next inner edge later.
            cornerPoint = new Point(contourPoint2);

            Vector bevelAxisX = new Vector(contourPoint2 - contourPoint3);
            Vector bevelAxisY = new Vector(contourPoint1 - contourPoint2);
            pelnovel.SetPlane bevelPlane = new pelnovel.SetPlane(model);
            bevelPlane.AddPoints(new Point[] { contourPoint1, contourPoint2, contourPoint3 });
            // While this plane is active, the middle point moves 5 units along its X.
            bevelPlane.Begin(contourPoint3, bevelAxisX, bevelAxisY);
            contourPoint2.X += MAXIMUM2;
            bevelPlane.End();

            // A start lying on the last cut side edge stops firstLine from adding the cut through
            // the previous edge.
            if (pelnovel.Compare.EQ(Distance.PointToLineSegment(edgeStart, new LineSegment(lastOuterStart, lastOuterEnd)), 0))
            {
                onLastOuter = true;
            }

            // At a notch start the plate length doubles, and the middle point moves 5 along X and
            // back by bevelSize along Y in the corner plane.
            if (firstLine)
            {
                plateLength *= 2;
                pelnovel.SetPlane cornerPlane = new pelnovel.SetPlane(model);
                Vector cornerAxisY = new Vector(contourPoint3 - contourPoint2);
                Vector cornerAxisX = new Vector(contourPoint2 - contourPoint1);
                cornerPlane.AddPoints(new Point[] { contourPoint1, contourPoint2, contourPoint3 });
                cornerPlane.Begin(contourPoint2, cornerAxisX, cornerAxisY);
                contourPoint2.X += MAXIMUM2;
                contourPoint2.Y -= bevelSize;
                cornerPlane.End();

                if (!onLastOuter)
                {
                    cutPrevious = true;
                }
            }

            double w = 0;

            // w = bevelSize·cot(angleA). A bevel of 10 at 45° gives 10, and at 60° about 5.77. It
            // is added to the plate thickness.
            if (secondLine && angleA > 0)
            {
                double e = bevelSize / Math.Cos((RIGHT - angleA) * Math.PI / 180);
                w = Math.Sqrt(Math.Pow(e, 2) - Math.Pow(bevelSize, 2));
            }

            double shift = 0;

            if (localTestFirst && angleB > 0)
            {
                localPlane.AddPoints(new Point[] { contourPoint1, contourPoint2, contourPoint3, edgeStart, edgeEnd, startShifted });
                localPlane.Begin(edgeStart, new Vector(edgeEnd - edgeStart), new Vector(edgeStart - startShifted));

                // shift = bevelSize × |cot(angleB)|. Example: bevel 10 at 135° gives 10. The triangle
                // then shifts along the edge by that amount.
                double slantLength = bevelSize / Math.Cos((angleB - RIGHT) * Math.PI / 180);
                shift = Math.Abs(Math.Sqrt(Math.Pow(slantLength, 2) - Math.Pow(bevelSize, 2)));

                contourPoint1.X += shift;
                contourPoint2.X += shift;
                contourPoint3.X += shift;

                localPlane.End();
            }

            // For the first inner edge, the next inner edge counts as meeting at the start when it
            // forms less than 90° with the reversed edge.
            if (isAggregate && listIndex == 0)
            {
                Vector v1 = new Vector(edgeStart - edgeEnd);
                Vector v2 = new Vector(nextEnd - nextStart);

                if (pelnovel.Compare.LT(v2.GetAngleBetween(v1) * RAD_GRAD_CONSTANT, RIGHT))
                {
                    nextAtStart = true;
                }
            }

            // A middle inner edge gets the same treatment only when its end lies on the next inner
            // edge.
            if (isAggregate && listIndex > 0 && listIndex < el - DISTANCE &&
                pelnovel.Compare.EQ(Distance.PointToLineSegment(edgeEnd, new LineSegment(nextStart, nextEnd)), 0))
            {
                Vector v1 = new Vector(edgeStart - edgeEnd);
                Vector v2 = new Vector(nextEnd - nextStart);

                if (pelnovel.Compare.LT(v1.GetAngleBetween(v2) * RAD_GRAD_CONSTANT, RIGHT))
                {
                    nextInside = true;
                }
            }

            // The whole triangle moves along the edge by plateLength, and the same amount is added
            // to the thickness through shift.
            if (nextAtStart || nextInside)
            {
                shift = plateLength;

                localPlane.AddPoints(new Point[] { contourPoint1, contourPoint2, contourPoint3, edgeStart, edgeEnd, startShifted });
                localPlane.Begin(edgeStart, new Vector(edgeEnd - edgeStart), new Vector(edgeStart - startShifted));

                contourPoint1.X += shift;
                contourPoint2.X += shift;
                contourPoint3.X += shift;

                localPlane.End();
            }

            cuttingPlate.AddContourPoint(contourPoint1);
            cuttingPlate.AddContourPoint(contourPoint2);
            cuttingPlate.AddContourPoint(contourPoint3);

            // plateLength becomes twice its value plus the previous bevel size. A length of 100
            // after a bevel of 10 gives 210.
            if (cutAtPrevious)
                plateLength += previousSize + plateLength;

            // The profile string is the plate thickness: length + shift + w. A decimal comma from
            // the current culture becomes a point, so 210,5 is written as 210.5.
            cuttingPlate.Profile.ProfileString = (plateLength + shift + w).ToString().Replace(',', '.');
            cuttingPlate.Class = EmbeddedStringLoader.LookupCachedString(11091);

            // FRONT for outOrInn 0 and BEHIND for 1, the same split as the Z shift direction.
            if (outOrInn == 0)
                cuttingPlate.Position.Depth = Position.DepthEnum.FRONT;
            else
                cuttingPlate.Position.Depth = Position.DepthEnum.BEHIND;

            // If the insert fails, no cut is made. The carried points and the cut lists below are
            // still updated.
            if (cuttingPlate.Insert())
            {
                // The plate is read back from the model to compare its stored contour with the
                // requested one.
                ModelObject insertedObject = Model.SelectModelObject(cuttingPlate.Identifier);
                insertedObject.Select();

                if (insertedObject is ContourPlate)
                {
                    ContourPlate insertedPlate = insertedObject as ContourPlate;
                    ArrayList insertedPoints = insertedPlate.Contour.ContourPoints;
                    // When the contours match (checkEqContours also returns true for an empty or
                    // differently sized contour), the depth is swapped and saved.
                    if (checkEqContours(insertedPoints, cuttingPlate.Contour.ContourPoints))
                    {
                        if (insertedPlate.Position.Depth == Position.DepthEnum.FRONT)
                            insertedPlate.Position.Depth = Position.DepthEnum.BEHIND;
                        else
                            insertedPlate.Position.Depth = Position.DepthEnum.FRONT;

                        insertedObject.Modify();
                    }
                }

                // Adds a cut plane to the plate along the next inner edge, reaching bevelSize
                // below that edge's start.
                if (nextAtStart || nextInside)
                {
                    Point cutOrigin = new Point();
                    Point cutPoint = new Point(nextStart.X, cornerPoint.Y, nextStart.Z);
                    Vector cutAxisX = new Vector();
                    Vector cutAxisY = new Vector();

                    if (outOrInn == 1)
                    {
                        cutOrigin = nextStart;
                        cutAxisX = new Vector(nextEnd - nextStart);
                        cutAxisY = new Vector(cutPoint - nextStart);
                    }
                    else
                    {
                        cutOrigin = nextEnd;
                        cutAxisX = new Vector(nextEnd - nextStart);
                        cutAxisY = new Vector(nextStart - cutPoint);
                    }

                    localPlane.AddPoints(new Point[] { cutPoint });
                    localPlane.Begin(cutOrigin, cutAxisX, cutAxisY);
                    // Set while the plane is active, so the depth is taken in that plane's
                    // coordinates.
                    cutPoint.Z = nextStart.Z - bevelSize;
                    localPlane.End();

                    CutPlane nextCut = new CutPlane();
                    nextCut.Plane = new Plane();
                    nextCut.Plane.Origin = nextStart;
                    if (outOrInn == 1)
                    {
                        nextCut.Plane.AxisX = new Vector(cutPoint - nextStart);
                        nextCut.Plane.AxisY = new Vector(nextEnd - nextStart);
                    }
                    else
                    {
                        nextCut.Plane.AxisX = new Vector(nextEnd - nextStart);
                        nextCut.Plane.AxisY = new Vector(cutPoint - nextStart);
                    }
                    nextCut.Father = cuttingPlate;
                    nextCut.Insert();
                }

                // Cuts the plate along the previous group's edge, with a plane spanned by that
                // edge and an offset of the thickness along −Y.
                if (cutPrevious && !cutAtPrevious)
                {
                    Point point2 = new Point(prevEdgeEnd.X, prevEdgeEnd.Y - difference, prevEdgeEnd.Z);
                    CutPlane previousCut = new CutPlane();
                    previousCut.Plane = new Plane();
                    previousCut.Plane.Origin = prevEdgeEnd;
                    previousCut.Plane.AxisX = new Vector(point2 - prevEdgeEnd);
                    previousCut.Plane.AxisY = new Vector(prevEdgeStart - prevEdgeEnd);
                    previousCut.Father = cuttingPlate;
                    previousCut.Insert();
                }

                // Cuts the plate at the end of the last cut edge, towards the previous call's
                // ptFirst. Swapping the axes reverses the plane normal, their cross product, for
                // the other side.
                if (cutAtPrevious)
                {
                    Vector v11 = new Vector(ptFirst - lastEdgeEnd);
                    Vector v21 = new Vector(lastEdgeStart - lastEdgeEnd);
                    CutPlane up = new CutPlane();
                    up.Plane = new Plane();
                    up.Plane.Origin = lastEdgeEnd;
                    if (outOrInn == 0)
                    {
                        up.Plane.AxisX = new Vector(v11);
                        up.Plane.AxisY = new Vector(v21);
                    }
                    else
                    {
                        up.Plane.AxisX = new Vector(v21);
                        up.Plane.AxisY = new Vector(v11);
                    }
                    up.Father = cuttingPlate;
                    up.Insert();
                }

                // A BooleanPart with the plate as its operative part cuts the plate's volume from
                // the part. The plate itself is then deleted, and the cut stays.
                BooleanPart cutPart = new BooleanPart();
                cutPart.Father = part;
                cutPart.SetOperativePart(cuttingPlate);
                cutPart.Insert();
                cuttingPlate.Delete();
            }

            // Stores the shifted end and start, moved a further bevelSize, for the next crossPaths
            // call. ptThird always moves towards −Z.
            ptSecond.X = startShifted.X;
            ptSecond.Y = startShifted.Y;
            ptFirst.X = endShifted.X;
            ptFirst.Y = endShifted.Y;
            if (outOrInn == 0)
            {
                ptFirst.Z = endShifted.Z + bevelSize;
                ptSecond.Z = startShifted.Z + bevelSize;
            }
            else
            {
                ptFirst.Z = endShifted.Z - bevelSize;
                ptSecond.Z = startShifted.Z - bevelSize;
            }
            ptThird.X = startShifted.X;
            ptThird.Y = startShifted.Y;
            ptThird.Z = startShifted.Z - bevelSize;

            // Ends the edge's local plane after the carried points are set.
            localPlane.End();

            // Read by the next call when it joins this cut (cutAtPrevious).
            previousSize = bevelSize;

            // cutSideEdges holds only the main side edges. cutEdges also holds inner edges, so a later edge can
            // find its previous cut among either.
            if (!isAggregate)
            {
                // Inner edges go only into cutEdges. So the side-edge tests see side cuts only,
                // while cutAtPrevious sees both kinds.
                cutSideEdges.Add(new LineSegment(l1.Point1, l1.Point2));
            }

            cutEdges.Add(new LineSegment(l1.Point1, l1.Point2));
        }

        /// <summary>
        /// Compares the contour points pairwise in order, using pelnovel.Geo.CompareTwoPoints3D.
        /// It returns false only when the counts match and some pair differs.
        /// </summary>
        private bool checkEqContours(ArrayList firstPoints, ArrayList secondPoints)
        {
            bool result = true;

            if (firstPoints.Count > 0)
            {
                if (firstPoints.Count == secondPoints.Count)
                {
                    for (int index = 0; index < firstPoints.Count; index++)
                    {
                        if (!pelnovel.Geo.CompareTwoPoints3D(firstPoints[index] as Point, secondPoints[index] as Point))
                        {
                            result = false;
                            break;
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// For a convex start vertex, looks for an inner edge that the tested end lies on. If that
        /// edge forms less than 90° with this edge, angle is set to 90 minus that angle. Example:
        /// an inner edge at 60° gives 30, an extension of bevelSize·tan 30°.
        /// </summary>
        private bool checkExtensionAngle(Point testPoint, Point startPoint, Point endPoint, ArrayList edges, ref double angle)
        {
            bool result = false;

            if (isEdgeSelected(startPoint) == pointPosition.OUT)
            {
                int edgeIndex = checkEqEdgesExistence(testPoint, edges);
                if (edgeIndex >= 0)
                {
                    Vector edgeVector = new Vector(endPoint - startPoint);
                    Vector aggregateVector = new Vector((edges[edgeIndex] as LineSegment).Point2 - (edges[edgeIndex] as LineSegment).Point1);
                    if (pelnovel.Compare.LT(edgeVector.GetAngleBetween(aggregateVector) * RAD_GRAD_CONSTANT, RIGHT))
                    {
                        angle = RIGHT - edgeVector.GetAngleBetween(aggregateVector) * RAD_GRAD_CONSTANT;
                        result = true;
                    }
                }
            }

            return result;
        }
        #endregion
    }
}
