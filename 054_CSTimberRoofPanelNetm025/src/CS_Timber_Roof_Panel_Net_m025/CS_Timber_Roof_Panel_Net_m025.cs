/*
 * Builds timber roof panels over a picked contour plate, as a Tekla plugin whose dialog values
 * come from PanelParameters. DefineInput takes the plate and two points, and Run passes them
 * through a permission check to MakePanels and MakeTekplugin. MakeTekplugin opens three nested
 * local coordinate systems and slices the plate's solid at mid-height to get a plan contour in
 * clockwise order. MakeCalculations then steps element widths in from both ends of that contour's
 * bounding box and turns the widths into vertical lines. It splits the contour into panel polygons
 * along those lines and hands each polygon to ContourPlateBuilder, and to ComponentBuilder when
 * the default layout is on. PanelShapes holds the point, segment and shape types that carry a
 * PointKind through this path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Collections;
using System.Xml.Serialization;

using Tekla.Structures;
using Tekla.Structures.Catalogs;
using Tekla.Structures.Datatype;
using Tekla.Structures.Dialog;
using Tekla.Structures.Dialog.UIControls;
using Tekla.Structures.Filtering;
using Tekla.Structures.Filtering.Categories;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.Operations;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Plugins;

using PolygonOperation = pelnovel.PolygonOperation;


namespace CS_Timber_Roof_Panel_Net_m025
{
    /// <summary>
    /// Plugin entry point. Input order is plate identifier, start point, end point, and the same
    /// list goes to the PanelParameters dialog both when input is defined and when Run finds no
    /// stored list.
    /// </summary>
    [Plugin("CS_Timber_Roof_Net_Panel_m025")]
    [PluginUserInterface("CS_Timber_Roof_Panel_Net_m025.CSTimberRoofPanelNetm025Form")]

    [InputObjectDependency(InputObjectDependency.GEOMETRY_DEPENDENT)]
    public class CSTimberRoofPanelNetm025Plugin : PluginBase
    {
        /// <summary>
        /// Handed to every pelnovel.SetPlane built in MakeTekplugin.
        /// </summary>
        private Model MyModel;
        /// <summary>
        /// Holds the user's sizes, counts and offsets and the picked plate and points; every step
        /// reads its values from here.
        /// </summary>
        private PanelParameters MyCSPluginDialog;
        /// <summary>
        /// Null until DefineInput runs on this instance; MakePanels falls back to the input given
        /// to Run when it is still null.
        /// </summary>
        private List<InputDefinition> MyInputDefinitionList;

        /// <summary>
        /// Distance in model units that each split line reaches past the bounding box, above the
        /// top and below the bottom, so the lines fully cross the contour.
        /// </summary>
        private static double HoleInset = 1000;

        /// <summary>
        /// Creates the model connection before the dialog object, which receives this plugin and
        /// the stored structures data.
        /// </summary>
        public CSTimberRoofPanelNetm025Plugin(StructuresData data)
        {
            MyModel = new Model();

            MyCSPluginDialog = new PanelParameters(this, data);
        }


        //This method is used to define which input is required 

        override public List<InputDefinition> DefineInput()
        {
            // Starts a fresh list, so a failed pick leaves it empty or holding only the plate, and
            // that partial list is still passed to the dialog and returned.
            MyInputDefinitionList = new List<InputDefinition>();

            Picker catProfilePicker;
            catProfilePicker = new Picker();

            List<ContourPlate> ObjectPickList = new List<ContourPlate>();

            try
            {
                // Prompt texts are read from the Messages folder under the XS_TEKLA_APPINFO path,
                // in the language named by XS_LANGUAGE.
                string tekla_path = "";
                Tekla.Structures.Dialog.Dialogs.SetSettings(string.Empty);
                string language = (string)Tekla.Structures.Datatype.Settings.GetValue("XS_LANGUAGE");
                TeklaStructuresSettings.GetAdvancedOption("XS_TEKLA_APPINFO", ref tekla_path);
                tekla_path = Path.Combine(tekla_path, "Messages");
                Tekla.Structures.Dialog.Localization localization = new Tekla.Structures.Dialog.Localization(tekla_path, language);

                string prompt = localization.GetText("PickObjects");
                ModelObject PickedObject = catProfilePicker.PickObject(Picker.PickObjectEnum.PICK_ONE_PART, prompt);

                // The type is compared for exact equality, so only a part whose runtime type is
                // exactly ContourPlate is accepted; any other picked part adds nothing.
                if (PickedObject != null && PickedObject.GetType() == typeof(ContourPlate))
                {
                    ObjectPickList.Add(PickedObject as ContourPlate);

                    MyInputDefinitionList.Add(new InputDefinition(ObjectPickList[ObjectPickList.Count - 1].Identifier));
                }
            }
            catch
            {

            }

            // Points are asked for only after a plate was taken, so the list never holds points
            // without a plate in front of them.
            if (ObjectPickList.Count > 0)
            {
                try
                {
                    string tekla_path = "";
                    Tekla.Structures.Dialog.Dialogs.SetSettings(string.Empty);
                    string language = (string)Tekla.Structures.Datatype.Settings.GetValue("XS_LANGUAGE");
                    TeklaStructuresSettings.GetAdvancedOption("XS_TEKLA_APPINFO", ref tekla_path);
                    tekla_path = Path.Combine(tekla_path, "Messages");
                    Tekla.Structures.Dialog.Localization localization = new Tekla.Structures.Dialog.Localization(tekla_path, language);

                    string prompt = localization.GetText("StartPoint");
                    Point StartPoint = catProfilePicker.PickPoint(prompt);

                    prompt = localization.GetText("EndPoint");
                    Point EndPoint = catProfilePicker.PickPoint(prompt);

                    MyInputDefinitionList.Add(new InputDefinition(StartPoint));
                    MyInputDefinitionList.Add(new InputDefinition(EndPoint));
                }
                catch
                {


                }
            }

            // The dialog receives whatever was collected, including an empty list when every pick
            // failed.
            MyCSPluginDialog.Initialize(MyInputDefinitionList);
            return MyInputDefinitionList;
        }





        //The plugins main method
        public override bool Run(List<InputDefinition> input)
        {
            // The wait cursor is set back to default after the try block, so it is restored
            // whether or not an exception was caught.
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                pelnovel.Security SecurityObj = pelnovel.Security.GetInstance();

                bool ObtainPermsiionSuccessful = false;


                SecurityObj.SecretProgramNameString = "CS_Net_Trusses_From_Web_Plate_m019";
                SecurityObj.SecretVersionNumberString = "2.1.0.0";
                // MakePanels runs only when ObtainPermission returns true; when it returns false,
                // Run does nothing more.
                ObtainPermsiionSuccessful = SecurityObj.ObtainPermission();

                if (ObtainPermsiionSuccessful == false)
                {
                }
                else
                {
                    MakePanels(input);
                }
            }
            catch (Exception ex)
            {

                ex.ToString();
            }
            Cursor.Current = System.Windows.Forms.Cursors.Default;

            // Returns true on every path, including a refused permission and a caught exception.
            return true;
        }

        /// <summary>
        /// The job behind the licence check: the panels over the picked plate.
        /// </summary>
        internal void MakePanels(List<InputDefinition> input)
        {
                    // A temporary beam is inserted into the model and deleted at once, before any
                    // input is checked.
                    Beam beam = new Beam();
                    beam.Class = "52";
                    beam.StartPoint = new Point(0, 0, 0);
                    beam.EndPoint = new Point(10, 0, 0);
                    beam.Profile.ProfileString = "152x32";
                    beam.Insert();
                    beam.Delete();

                    // When DefineInput did not run on this instance, the input given to Run
                    // initializes the dialog instead.
                    if (MyInputDefinitionList == null)
                    {
                        MyInputDefinitionList = input;
                        MyCSPluginDialog.Initialize(MyInputDefinitionList);
                    }

                    // Geometry is built only when the dialog reports its values as valid.
                    if (MyCSPluginDialog.IsValid == true)
                    {
                        MakeTekplugin();
                    }
        }


        /// <summary>
        /// Prepares the plan contour for MakeCalculations. Each SetPlane has its End in a finally
        /// block, so the three systems are closed innermost first even when an inner step throws;
        /// the exception is then shown in a message box.
        /// </summary>
        private void MakeTekplugin()
        {
            GeometricPlane PanelPlane = new GeometricPlane(MyCSPluginDialog.SelectedPlate.GetCoordinateSystem());

            // The normal is turned to point upward, so a plate whose coordinate system faces down
            // gives the same plane orientation as one facing up.
            if (pelnovel.Compare.LT(PanelPlane.Normal.Z, 0))
            {
                PanelPlane.Normal.Z *= -1;
                PanelPlane.Normal.Y *= -1;
                PanelPlane.Normal.X *= -1;
            }

            // The picked points are dropped onto the plate plane; only the direction between them
            // is used, as the first axis of the first local system.
            Tekla.Structures.Geometry3d.Point PanelPlaneStartPoint = Projection.PointToPlane(MyCSPluginDialog.StartPoint, PanelPlane);
            Tekla.Structures.Geometry3d.Point PanelPlaneEndPoint = Projection.PointToPlane(MyCSPluginDialog.EndPoint, PanelPlane);
            Solid FrameSolid = MyCSPluginDialog.SelectedPlate.GetSolid();


            pelnovel.SetPlane LocalCoordSet = new pelnovel.SetPlane(MyModel);
            List<DistancePoint> ConturPointOrderList = new List<DistancePoint>();
            // Each contour point is wrapped with the solid's minimum point as reference and also
            // registered with the first local system before it begins.
            foreach (Point p in MyCSPluginDialog.SelectedPlate.Contour.ContourPoints)
            {
                ConturPointOrderList.Add(new DistancePoint(p, FrameSolid.MinimumPoint));
                LocalCoordSet.AddPoints(ConturPointOrderList[ConturPointOrderList.Count - 1]);
            }

            // After sorting by DistancePoint's own ordering, the first entry becomes the origin of
            // the first local system.
            ConturPointOrderList.Sort();

            //This coordinate system is used for calculating new points
            LocalCoordSet.Begin(ConturPointOrderList[0], pelnovel.Geo.GetVectorLineSegment(PanelPlaneEndPoint, PanelPlaneStartPoint), PanelPlane.Normal);
            try
            {

                bool ReferenceAtMax = false;

                bool ChangeMove = false;
                Tekla.Structures.Geometry3d.Point OutTopPoint = new Tekla.Structures.Geometry3d.Point(0, 0, 0);
                // The solid is read again here, inside the local system begun above, and its
                // maximum Y sets the origin height of the second system.
                FrameSolid = MyCSPluginDialog.SelectedPlate.GetSolid();
                OutTopPoint.Y = FrameSolid.MaximumPoint.Y;

                // SmallerDifference is tracked alongside but only BiggestDifference feeds the
                // origin.
                double BiggestDifference = double.MinValue;
                double SmallerDifference = double.MaxValue;
    
                // Contour points at X below 0 and above 0 are noted separately. When both exist,
                // the origin X moves to the largest X found; otherwise it stays at 0. Example:
                // contour X values -200, 0 and 3000 give an origin X of 3000.
                foreach (Tekla.Structures.Geometry3d.Point ConturPoint in ConturPointOrderList)
                {
                    if (pelnovel.Compare.LT(ConturPoint.X, OutTopPoint.X))
                    {
                        ReferenceAtMax = true;

                        if (pelnovel.Compare.LT(ConturPoint.X, SmallerDifference))
                        {
                            SmallerDifference = ConturPoint.X;
                        }
                    }
                    else if (pelnovel.Compare.GT(ConturPoint.X, OutTopPoint.X))
                    {
                        ChangeMove = true;

                        if (pelnovel.Compare.GT(ConturPoint.X, BiggestDifference))
                        {
                            BiggestDifference = ConturPoint.X;
                        }
                    }
                }

                if (ChangeMove == true)
                {
                    if (ReferenceAtMax == true)
                    {
                        OutTopPoint.X = BiggestDifference;
                    }
                }

                pelnovel.SetPlane LocalInnerCoordSet = new pelnovel.SetPlane(MyModel);
                // Second system: X stays (1, 0, 0) and the second axis is (0, 0, -1).
                LocalInnerCoordSet.Begin(OutTopPoint, new Vector(1, 0, 0), new Vector(0, 0, -1));
                try
                {
                    FrameSolid = MyCSPluginDialog.SelectedPlate.GetSolid();
                    // The centre of the solid's bounding box gives the height of the slicing
                    // plane.
                    Tekla.Structures.Geometry3d.Point Mid_P = pelnovel.Geo.GetCenterPoint3D(FrameSolid.MinimumPoint, FrameSolid.MaximumPoint);

                    // Three points at Mid_P.Z, two of them 1000 apart from the third along X and
                    // along Y, define a horizontal plane through the middle of the solid.
                    Tekla.Structures.Geometry3d.Point P1 = new Tekla.Structures.Geometry3d.Point(0, 1000, Mid_P.Z);
                    Tekla.Structures.Geometry3d.Point P2 = new Tekla.Structures.Geometry3d.Point(0, 0, Mid_P.Z);
                    Tekla.Structures.Geometry3d.Point P3 = new Tekla.Structures.Geometry3d.Point(1000, 0, Mid_P.Z);

                    // Solid.Intersect returns a list of point lists; only the first list is kept
                    // as the section outline.
                    List<Tekla.Structures.Geometry3d.Point> IntersectPointList = FrameSolid.Intersect(P1, P2, P3).Cast<ArrayList>().ToArray()[0].Cast<Tekla.Structures.Geometry3d.Point>().ToList();

                    foreach (Tekla.Structures.Geometry3d.Point p in IntersectPointList)
                    {
                        // Flattening to Z = 0 lets all later checks treat the outline as 2D.
                        p.Z = 0;
                    }

                    List<Tekla.Structures.Geometry3d.Point> PlanPoints = new System.Collections.Generic.List<Tekla.Structures.Geometry3d.Point>(IntersectPointList.Count);
                    PlanPoints.AddRange(IntersectPointList);
                    // Compare orders by X, so PlanPoints[0] is a point with the smallest X, within
                    // rounding to whole units.
                    PlanPoints.Sort(Compare);

                    pelnovel.SetPlane LocalInnerCoordSet2 = new pelnovel.SetPlane(MyModel);
                    // Third system has its origin at that smallest X on the X axis, with unit X
                    // and Y axes.
                    Tekla.Structures.Geometry3d.Point PlaniLocalPlaneOrigo = new Tekla.Structures.Geometry3d.Point(PlanPoints[0].X, 0, 0);

                    foreach (Tekla.Structures.Geometry3d.Point p in IntersectPointList)
                    {
                        LocalInnerCoordSet2.AddPoints(p);
                    }
                    LocalInnerCoordSet2.Begin(PlaniLocalPlaneOrigo, new Vector(1, 0, 0), new Vector(0, 1, 0));


                    try
                    {
                        PlanPoints.Clear();
                        PlanPoints.AddRange(IntersectPointList);
                        // PlanPoints is refilled and sorted by SortPoints2D about the origin; its
                        // first entry picks where the outline should start.
                        pelnovel.Geo.SortPoints2D(PlanPoints, new Point(0, 0, 0));
                        // IndexOf finds that start point in the outline, and Move is given its
                        // index. After a reversal, the former first point sits at Count - 1, which
                        // is the index then passed to Move.
                        int FirstIndex = ContourHelpers.IndexOf(IntersectPointList, PlanPoints[0]);
                        ContourHelpers.Move(IntersectPointList, FirstIndex);

                        if (ContourHelpers.PointsInClockWiseOrder(IntersectPointList) == false)
                        {
                            IntersectPointList.Reverse();

                            int MoveCount = IntersectPointList.Count - 1;
                            ContourHelpers.Move(IntersectPointList, MoveCount);
                        }

                        // MakeCalculations receives the outline after the ordering and clockwise
                        // steps above have been applied.
                        MakeCalculations(IntersectPointList);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.ToString());
                    }
                    finally
                    {
                        LocalInnerCoordSet2.End();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                }
                finally
                {
                    LocalInnerCoordSet.End();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                LocalCoordSet.End();
            }
        }

        //Compare the two points and return the difference
        int Compare(Tekla.Structures.Geometry3d.Point A, Tekla.Structures.Geometry3d.Point B)
        {
            // Returns the X difference rounded to whole units. Example: X values 12.6 and 10 give
            // 3, so the first point sorts after the second; 10.4 and 10 give 0, so they count as
            // equal.
            return Convert.ToInt32(Math.Round(A.X - B.X, 0));
        }

        /// <summary>
        /// Splits the outline into panels. Element widths are laid from the left edge of the
        /// bounding box rightward and from the right edge leftward until the two fronts meet. Every
        /// width becomes a vertical line across the outline, and the outline is cut into polygons
        /// along those lines.
        /// </summary>
        private void MakeCalculations(List<Tekla.Structures.Geometry3d.Point> ContourPlateList)
        {
            List<Tekla.Structures.Geometry3d.Point> HolePointList = GetBoundingBoxOfPolygon(ContourPlateList);
            List<PanelShapes.PanelPoint> OutterHolePointList = new System.Collections.Generic.List<PanelShapes.PanelPoint>();
            List<PanelShapes.PanelPoint> InnerHolePointList = new System.Collections.Generic.List<PanelShapes.PanelPoint>();
            List<PanelShapes.PanelPoint> SecoundInnerHoleList = new System.Collections.Generic.List<PanelShapes.PanelPoint>();

            List<bool> InnerForaboveBool = new List<bool>();

            List<List<PanelShapes.PanelPoint>> OtherPolyList = new System.Collections.Generic.List<System.Collections.Generic.List<PanelShapes.PanelPoint>>();

            // HolePointList[1] holds the minimum corner and [0] the maximum corner. These
            // variables are the same Point objects, so moving X here also changes the bounding box
            // entries; their Y values stay as they are.
            Tekla.Structures.Geometry3d.Point InteriorMovedX = HolePointList[1];
            Tekla.Structures.Geometry3d.Point OutSideMovedX = HolePointList[0];

            // Offsets apply only when positive; zero or negative values leave that edge of the
            // bounding box unchanged.
            if (pelnovel.Compare.GT(MyCSPluginDialog.StartOffset, 0))
            {
                InteriorMovedX.X += MyCSPluginDialog.StartOffset;
            }

            if (pelnovel.Compare.GT(MyCSPluginDialog.EndOffset, 0))
            {
                OutSideMovedX.X -= MyCSPluginDialog.EndOffset;
            }

            OutterHolePointList.Add(new PanelShapes.PanelPoint(InteriorMovedX, PanelShapes.PointKind.Notch));
            SecoundInnerHoleList.Add(new PanelShapes.PanelPoint(OutSideMovedX, PanelShapes.PointKind.Notch));

            // No room is left after the offsets, so nothing is built; this exits before any model
            // object is created.
            if (!pelnovel.Compare.GT(OutSideMovedX.X, InteriorMovedX.X))
            {
                return;
            }

            // Each side has its own running flag. Counts that are null mean no limit, and
            // decrementing a null count leaves it null.
            bool StartSideGoing = true;
            bool EndSideGoing = true;
            // Example for the loop below: left edge at 0, right edge at 10000, both first sizes
            // 1200, ElemOffset 50, no counts, no second sizes. The first pass puts a Normal point
            // at 1200 and a Notch at 1250 on the left, and an Edge point at 8800 and a Notch at
            // 8750 on the right.
            int? StartCount = MyCSPluginDialog.ElemStartCount;
            int? EndCount = MyCSPluginDialog.ElemEndCount;
            int? StartAfCount = MyCSPluginDialog.ElemStartAfCount;
            int? EndAfCount = MyCSPluginDialog.ElemEndAfCount;

            while (pelnovel.Compare.GT(OutSideMovedX.X, InteriorMovedX.X) && StartSideGoing && EndSideGoing)
            {
                // The first size is used while its count allows. After that comes the Af size, and
                // when neither applies, this side stops.
                if (pelnovel.Compare.GT(MyCSPluginDialog.ElemStartSize, 0) && (!StartCount.HasValue || StartCount > 0))
                {
                    InteriorMovedX.X += MyCSPluginDialog.ElemStartSize;
                    StartCount--;

                    if (pelnovel.Compare.GT(OutSideMovedX.X, InteriorMovedX.X))
                    {
                        // The notch left at the front takes the kind of the new element, so each
                        // element is bounded by two points of the same kind.
                        OutterHolePointList[OutterHolePointList.Count - 1].Kind = PanelShapes.PointKind.Normal;
                        OutterHolePointList.Add(new PanelShapes.PanelPoint(InteriorMovedX, PanelShapes.PointKind.Normal));
                        InteriorMovedX.X += MyCSPluginDialog.ElemOffset;
                        OutterHolePointList.Add(new PanelShapes.PanelPoint(InteriorMovedX, PanelShapes.PointKind.Notch));
                    }
                    else
                    {
                        StartSideGoing = false;
                    }
                }
                else if (pelnovel.Compare.GT(MyCSPluginDialog.ElemStartAfSize, 0) && (!StartAfCount.HasValue || StartAfCount > 0))
                {
                    // Same step with the Af size; its bounding points are of kind Cut.
                    InteriorMovedX.X += MyCSPluginDialog.ElemStartAfSize;
                    StartAfCount--;

                    if (pelnovel.Compare.GT(OutSideMovedX.X, InteriorMovedX.X))
                    {
                        OutterHolePointList[OutterHolePointList.Count - 1].Kind = PanelShapes.PointKind.Cut;
                        OutterHolePointList.Add(new PanelShapes.PanelPoint(InteriorMovedX, PanelShapes.PointKind.Cut));
                        InteriorMovedX.X += MyCSPluginDialog.ElemOffset;
                        OutterHolePointList.Add(new PanelShapes.PanelPoint(InteriorMovedX, PanelShapes.PointKind.Notch));
                    }
                    else
                    {
                        StartSideGoing = false;
                    }
                }
                else
                {
                    StartSideGoing = false;
                }

                // The right side mirrors the left, moving down in X with kinds Edge for the first
                // size and Slot for the Af size.
                if (pelnovel.Compare.GT(MyCSPluginDialog.ElemEndSize, 0) && (!EndCount.HasValue || EndCount > 0))
                {
                    OutSideMovedX.X -= MyCSPluginDialog.ElemEndSize;
                    EndCount--;

                    if (pelnovel.Compare.GT(OutSideMovedX.X, InteriorMovedX.X))
                    {
                        // Marks the previous right front as Edge, matching the new Edge point at
                        // the other side of this element.
                        SecoundInnerHoleList[SecoundInnerHoleList.Count - 1].Kind = PanelShapes.PointKind.Edge;
                        SecoundInnerHoleList.Add(new PanelShapes.PanelPoint(OutSideMovedX, PanelShapes.PointKind.Edge));
                        OutSideMovedX.X -= MyCSPluginDialog.ElemOffset;
                        SecoundInnerHoleList.Add(new PanelShapes.PanelPoint(OutSideMovedX, PanelShapes.PointKind.Notch));
                    }
                    else
                    {
                        EndSideGoing = false;
                    }
                }
                else if (pelnovel.Compare.GT(MyCSPluginDialog.ElemEndAfSize, 0) && (!EndAfCount.HasValue || EndAfCount > 0))
                {
                    OutSideMovedX.X -= MyCSPluginDialog.ElemEndAfSize;
                    EndAfCount--;

                    if (pelnovel.Compare.GT(OutSideMovedX.X, InteriorMovedX.X))
                    {
                        SecoundInnerHoleList[SecoundInnerHoleList.Count - 1].Kind = PanelShapes.PointKind.Slot;
                        SecoundInnerHoleList.Add(new PanelShapes.PanelPoint(OutSideMovedX, PanelShapes.PointKind.Slot));
                        OutSideMovedX.X -= MyCSPluginDialog.ElemOffset;
                        SecoundInnerHoleList.Add(new PanelShapes.PanelPoint(OutSideMovedX, PanelShapes.PointKind.Notch));
                    }
                    else
                    {
                        EndSideGoing = false;
                    }
                }
                else
                {
                    EndSideGoing = false;
                }

                // When only one side stopped, both flags are reset, so the other side keeps
                // placing widths. The loop ends when both stop in the same pass or the fronts
                // meet.
                if (EndSideGoing != StartSideGoing)
                {
                    StartSideGoing = true;
                    EndSideGoing = true;
                }
            }

            // A gap that passed the other side's front leaves no rest strip: both fronts are
            // dropped, so the combined list stays ascending and in element pairs.
            if (pelnovel.Compare.GT(OutterHolePointList[OutterHolePointList.Count - 1].X, SecoundInnerHoleList[SecoundInnerHoleList.Count - 1].X))
            {
                OutterHolePointList.RemoveAt(OutterHolePointList.Count - 1);
                SecoundInnerHoleList.RemoveAt(SecoundInnerHoleList.Count - 1);
            }

            // The right list was built in falling X; reversing it before appending gives one list
            // in rising X.
            SecoundInnerHoleList.Reverse();
            OutterHolePointList.AddRange(SecoundInnerHoleList);

            // Each X gets a line from LowerY, below the bounding box, to UpperY, above it, each
            // HoleInset beyond its edge.
            double UpperY = HolePointList[0].Y + HoleInset;
            double LowerY = HolePointList[1].Y - HoleInset;

            // A copy with the upper Y is made for every point, and the original is moved to the
            // lower Y, so index i in both lists gives the two ends of one line.
            for (int i = 0; i < OutterHolePointList.Count; i++)
            {
                InnerHolePointList.Add(new PanelShapes.PanelPoint(OutterHolePointList[i]));
                InnerHolePointList[InnerHolePointList.Count - 1].Y = UpperY;
                OutterHolePointList[i].Y = LowerY;
            }


            List<PanelShapes.PanelSegment> AllPointList = new System.Collections.Generic.List<PanelShapes.PanelSegment>(OutterHolePointList.Count);

            for (int i = 0; i < OutterHolePointList.Count; i++)
            {
                // The segment takes its kind from the lower point, which carries the kind set in
                // the loop.
                PanelShapes.PanelSegment firstLine_pg = new PanelShapes.PanelSegment(OutterHolePointList[i], InnerHolePointList[i]);

                AllPointList.Add(firstLine_pg);
            }
            
            // The outline and the vertical lines go to PolygonFromSimpleLines, which fills
            // OtherPolyList with the polygons read below.
            ContourHelpers.PolygonFromSimpleLines(ContourPlateList, AllPointList, ref OtherPolyList);

            // All polygon points are lifted to the top of the plate's solid.
            double ORinnerMostHolePointsZ = MyCSPluginDialog.SelectedPlate.GetSolid().MaximumPoint.Z;

            foreach (List<PanelShapes.PanelPoint> pg_polys in OtherPolyList)
            {
                for (int i = 0; i < pg_polys.Count; i++)
                {
                    pg_polys[i].Z = ORinnerMostHolePointsZ;
                }
            }
            
            for (int FindInnerOuterBool = 0; FindInnerOuterBool < OtherPolyList.Count; FindInnerOuterBool++)
            {
                InnerForaboveBool.Add(ContourHelpers.IsInnerPolyCheck(OtherPolyList[FindInnerOuterBool]));
            }


            // For each polygon, edges that lie on the outline are marked, and then one of them is
            // removed.
            foreach (List<PanelShapes.PanelPoint> pg_polys in OtherPolyList)
            {
                List<IndexedSegment> BBoxLineList = new System.Collections.Generic.List<IndexedSegment>();

                // Edges wrap from the last point back to the first, so a polygon with n points has
                // n edges.
                for (int i = 0; i < pg_polys.Count; i++)
                {
                    int j = i + 1;
                    if (j >= pg_polys.Count)
                    {
                        j = 0;
                    }

                    BBoxLineList.Add(new IndexedSegment(pg_polys, i, j));
                }

                // An edge is marked when its midpoint lies on any outline edge, the outline edge
                // also wrapping last to first; the search stops at the first match.
                foreach (IndexedSegment wBoxLine in BBoxLineList)
                {
                    for (int i = 0; i < ContourPlateList.Count; i++)
                    {
                        int j = i + 1;
                        if (j >= ContourPlateList.Count)
                        {
                            j = 0;
                        }

                        if (pelnovel.Geo.IsPointInLineSegment2D(ContourPlateList[i], ContourPlateList[j], wBoxLine.MidPoint))
                        {
                            wBoxLine.IsFlipped = true;
                            break;
                        }
                    }
                }

                // Among marked edges, the one whose midpoint is closest to Y = 0 by absolute value
                // wins. With ties, the earlier edge stays, since only a strictly smaller distance
                // replaces it.
                double DistanceY = double.MaxValue;
                int OpInnerLinePairRemoveFlag = -1;

                int ii = 0;
                foreach (IndexedSegment wBoxLine in BBoxLineList)
                {
                    if (wBoxLine.IsFlipped == true)
                    {
                        double ySmall = Math.Abs(wBoxLine.MidPoint.Y);

                        if (pelnovel.Compare.GT(DistanceY, ySmall))
                        {
                            DistanceY = ySmall;
                            OpInnerLinePairRemoveFlag = ii;
                        }
                    }

                    ii++;
                }


                // Polygons with no edge on the outline are kept whole.
                if (OpInnerLinePairRemoveFlag != -1)
                {
                    ContourHelpers.RemoveLine(pg_polys, OpInnerLinePairRemoveFlag);
                }
            }

            ContourPlateBuilder aCut = new ContourPlateBuilder(MyCSPluginDialog);

            // The representation type picks one builder call per polygon; a value other than these
            // three creates nothing here.
            if (MyCSPluginDialog.RepresentationType == PanelParameters.RepresentationType2.HangingCut)
            {
                foreach (List<PanelShapes.PanelPoint> pointsList in OtherPolyList)
                {
                    aCut.DrawOutline(pointsList);
                }
            }
            else if (MyCSPluginDialog.RepresentationType == PanelParameters.RepresentationType2.LeftCut)
            {
                foreach (List<PanelShapes.PanelPoint> pointsList in OtherPolyList)
                {
                    aCut.CreatePolygonComponent(pointsList);
                }
            }
            else if (MyCSPluginDialog.RepresentationType == PanelParameters.RepresentationType2.RightCut)
            {
                foreach (List<PanelShapes.PanelPoint> pointsList in OtherPolyList)
                {
                    aCut.CreateContourPlate(pointsList);
                }
            }


            // With the default layout on, every polygon gets the same four reference points,
            // derived from the largest spans found across all polygons.
            if (MyCSPluginDialog.UseDefaultLayout == true)
            {
                ComponentBuilder BiggestCkeck = new ComponentBuilder(MyCSPluginDialog);
                double BiggestY = 0;
                double Biggestheight = 0;

                // Every pair of points is compared. Despite its name, BiggestY collects the
                // largest X span and Biggestheight the largest Y span.
                foreach (List<PanelShapes.PanelPoint> pointsList in OtherPolyList)
                {
                    for (int i = 0; i < pointsList.Count; ++i)
                    {
                        for (int j = i + 1; j < pointsList.Count; ++j)
                        {
                            double BiggestlengthY = Math.Abs(pointsList[j].Y - pointsList[i].Y);
                            double typeheight = Math.Abs(pointsList[j].X - pointsList[i].X);

                            if (pelnovel.Compare.GT(typeheight, BiggestY))
                            {
                                BiggestY = typeheight;
                            }
                            if (pelnovel.Compare.GT(BiggestlengthY, Biggestheight))
                            {
                                Biggestheight = BiggestlengthY;
                            }
                        }
                    }
                }
                // Example: a largest X span of 1200 and Y span of 6000 give (600, 0), (600, 6000),
                // (0, 2000) and (0, 4000).
                Point PointMakeFirstString = new Point(BiggestY / 2, 0, 0);
                Point PointMakeSecoundString = new Point(BiggestY / 2, Biggestheight, 0);
                Point PointMakeThirdString = new Point(0, Biggestheight / 3, 0);
                Point PointMakeFourthString = new Point(0, Biggestheight / 3 * 2, 0);

                foreach (List<PanelShapes.PanelPoint> pointsList in OtherPolyList)
                {
                    BiggestCkeck.CreateFourPointComponent(pointsList, PointMakeFirstString, PointMakeSecoundString, PointMakeThirdString, PointMakeFourthString);
                }
            }
        }

        /// <summary>
        /// Returns two points at Z = 0: index 0 is the maximum corner and index 1 the minimum
        /// corner. An empty list leaves the starting extremes in place.
        /// </summary>
        private List<Tekla.Structures.Geometry3d.Point> GetBoundingBoxOfPolygon(List<Tekla.Structures.Geometry3d.Point> PolygonPoints)
        {
            double MinX = double.MaxValue;
            double MaxX = double.MinValue;
            double MinY = double.MaxValue;
            double MaxY = double.MinValue;

            foreach (Tekla.Structures.Geometry3d.Point p in PolygonPoints)
            {
                if (pelnovel.Compare.LT(p.X, MinX))
                {
                    MinX = p.X;
                }
                if (pelnovel.Compare.GT(p.X, MaxX))
                {
                    MaxX = p.X;
                }
                if (pelnovel.Compare.LT(p.Y, MinY))
                {
                    MinY = p.Y;
                }
                if (pelnovel.Compare.GT(p.Y, MaxY))
                {
                    MaxY = p.Y;
                }
            }

            List<Tekla.Structures.Geometry3d.Point> BoundingBox = new List<Tekla.Structures.Geometry3d.Point>();
            BoundingBox.Add(new Tekla.Structures.Geometry3d.Point(MaxX, MaxY, 0));
            BoundingBox.Add(new Tekla.Structures.Geometry3d.Point(MinX, MinY, 0));
            return BoundingBox;
        }
    }
}

/// <summary>
/// Holds the kinded geometry types for panel building; the kind on each point or segment is what
/// decides how that edge is treated downstream.
/// </summary>
internal class PanelShapes
{
    /// <summary>
    /// A Tekla point that also carries a PointKind, so the kind travels with the coordinate through
    /// list copies.
    /// </summary>
    public class PanelPoint : Tekla.Structures.Geometry3d.Point
    {
        private PanelShapes.PointKind kind;

        public PanelShapes.PointKind Kind
        {
            get => this.kind;
            set => this.kind = value;
        }

        public PanelPoint(double X, double Y, double Z, PanelShapes.PointKind pt)
          : base(X, Y, Z)
        {
            this.Kind = pt;
        }

        /// <summary>
        /// Copies X, Y and Z into a new point, so later changes to the source point do not reach
        /// it.
        /// </summary>
        public PanelPoint(Point p, PanelShapes.PointKind pt)
          : this(p.X, p.Y, p.Z, pt)
        {
        }

        /// <summary>
        /// Copy constructor that keeps the kind; MakeCalculations uses it to make the upper end of
        /// each line.
        /// </summary>
        public PanelPoint(PanelShapes.PanelPoint p)
          : base(p)
        {
            this.Kind = p.Kind;
        }
    }

    /// <summary>
    /// Line segment whose kind is taken from its first point once, at construction; later changes
    /// to that point's kind are not followed.
    /// </summary>
    public class PanelSegment : LineSegment
    {
        private PanelShapes.PointKind kind;

        public PanelShapes.PointKind Kind
        {
            get => this.kind;
            protected set => this.kind = value;
        }

        public PanelSegment(
          PanelShapes.PanelPoint p1_pg,
          PanelShapes.PanelPoint p2_pg)
          : base(p1_pg, p2_pg)
        {
            this.Kind = p1_pg.Kind;
        }
    }

    /// <summary>
    /// A polygon paired with a kind, starting empty; the kind can only be set from inside the class
    /// or its subclasses.
    /// </summary>
    public class PanelShape
    {
        private PanelShapes.PointKind kind;
        private Polygon shape;

        public PanelShapes.PointKind Kind
        {
            get => this.kind;
            protected set => this.kind = value;
        }

        public Polygon Shape
        {
            get => this.shape;
            set => this.shape = value;
        }

        public PanelShape(PanelShapes.PointKind ptype)
        {
            this.Shape = new Polygon();
            this.Kind = ptype;
        }
    }

    /// <summary>
    /// Takes over the contour and inner polygons of an existing polygon with holes and adds a kind.
    /// </summary>
    public class PanelShapeWithHoles : PolygonOperation.PolygonWithHoles
    {
        private PanelShapes.PointKind kind;

        public PanelShapes.PointKind Kind
        {
            get => this.kind;
            protected set => this.kind = value;
        }

        public PanelShapeWithHoles(
          PolygonOperation.PolygonWithHoles poly,
          PanelShapes.PointKind ptype)
        {
            this.contourPolygon = poly.contourPolygon;
            this.innerPolygons = poly.innerPolygons;
            this.Kind = ptype;
        }
    }

    /// <summary>
    /// Kinds a split point can have: Normal and Cut bound first-size and Af-size elements on the
    /// left, Edge and Slot on the right, and Notch marks the far side of each ElemOffset gap.
    /// </summary>
    public enum PointKind
    {
        Normal,
        Cut,
        Notch,
        Slot,
        Edge,
        // The names the plate builder reads: the first elements from each end, the rest between.
        End = Edge, Rest = Notch,
    }
}
