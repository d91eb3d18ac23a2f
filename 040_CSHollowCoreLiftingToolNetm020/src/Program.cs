/*
 * Adds lifting details to a picked beam. The user picks a part and a point, Run gets permission
 * from a security singleton, and both inputs go to CreateLifting. CreateLifting switches the work
 * plane to the beam's own coordinate system and probes the solid with intersection lines to find
 * where solid material and gaps lie across Z. It snaps the picked Z to one of those centres and
 * can insert a lifter component there. It can also cut a box opening with a filling beam, and both
 * are added to the beam's assembly. GetValues fills dialog defaults in MyPluginData first, and the
 * caller's work plane is always restored.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Tekla.Structures;
using Tekla.Structures.Plugins;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Geometry3d;

using T3D = Tekla.Structures.Geometry3d;
using System.Collections;

using Point = Tekla.Structures.Geometry3d.Point;
using Vector = Tekla.Structures.Geometry3d.Vector;

namespace CS_Hollow_Core_Lifting_Tool_Net_m020
{
    /// <summary>
    /// Registers the plug-in and its dialog class, and makes the plug-in depend on its input part
    /// so it is tied to that part's changes; the constructor keeps the PluginData so every method
    /// reads and writes the same dialog values.
    /// </summary>
    [Plugin("CS_Hollow_Core_Lifting_Tool_Net_m020")]
    [InputObjectDependency(PluginBase.InputObjectDependency.DEPENDENT)]
    [PluginUserInterface("CS_Hollow_Core_Lifting_Tool_Net_m020.MainForm")]
    public class HollowCoreLiftingTool : PluginBase
    {
        #region Constants
        /// <summary>
        /// Distance above the solid's top Y face at which DrawManualLift places the reference line
        /// of the temporary cutting beam.
        /// </summary>
        private const double MANUAL_HOLE_DISTANCE = 5;
        #endregion

        #region Fields

        private Model _Model;
        private PluginData _PluginData;
        /// <summary>
        /// Selects the axis and sign in GetUpDirection; at its default of 0 that method returns +Y
        /// scaled to 1000.
        /// </summary>
        private int _slopeBackDirection;

        #endregion

        #region Properties

        private Model myModel
        {
            get
            {
                return _Model;
            }
            set
            {
                _Model = value;
            }
        }

        private PluginData MyPluginData
        {
            get
            {
                return _PluginData;
            }
            set
            {
                _PluginData = value;
            }
        }

        #endregion

        #region Constructor

        public HollowCoreLiftingTool(PluginData data)
        {
            myModel = new Model();
            MyPluginData = data;
        }

        #endregion

        #region Override methods

        /// <summary>
        /// Input order matters: Run and CreateLifting read index 0 as the part's Identifier and
        /// index 1 as the picked point.
        /// </summary>
        public override List<InputDefinition> DefineInput()
        {
            List<InputDefinition> Inputs = new List<InputDefinition>();

            // If the user cancels either pick the exception is swallowed, so the list comes back
            // with fewer than two entries and Run skips the modelling.
            try
            {
                Picker picker = new Picker();
                Part part = picker.PickObject(Picker.PickObjectEnum.PICK_ONE_PART) as Part;
                Point p = picker.PickPoint("Pick plan line");

                Inputs.Add(new InputDefinition((part as Part).Identifier));
                Inputs.Add(new InputDefinition(p));
            }
            catch (Exception) { }

            return Inputs;
        }

        /// <summary>
        /// Always returns true, whether permission was refused, the input was incomplete or
        /// modelling threw; failures are only reported in a message box.
        /// </summary>
        public override bool Run(List<InputDefinition> Input)
        {
            try
            {
                bool OKForUsage = false;
                pelnovel.Security security = pelnovel.Security.GetInstance();
                // The security object is a shared instance; both strings must be set before
                // ObtainPermission is called.
                security.SecretProgramNameString = this.GetType().Namespace;
                security.SecretVersionNumberString = "20.0.0.0";

                OKForUsage = security.ObtainPermission();

                // CreateLifting indexes Input[0] and Input[1] directly, so the count check keeps
                // it from running on a cancelled pick.
                if (OKForUsage && Input.Count == 2)
                    CreateLifting(Input);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }

            return true;
        }

        /// <summary>
        /// The modelling that the licence check in Run guards: the lift point on the picked slab,
        /// the lifter component and the manual opening.
        /// </summary>
        internal void CreateLifting(List<InputDefinition> Input)
        {
            // Saved here so the finally block can put back the caller's work plane even if
            // modelling throws part way.
            TransformationPlane currentTransformationPlane = myModel.GetWorkPlaneHandler().GetCurrentTransformationPlane();

            try
            {
                {
                    // Must run before any MyPluginData value is read, so that default markers are
                    // already replaced by 0 or 100.
                    GetValues();
                    Identifier id = Input[0].GetInput() as Identifier;
                    Part part = myModel.SelectModelObject(id) as Part;

                    // Filled by GetPlanCoordinates with one segment per gap between solid
                    // stretches along Z; GetLiftPointZCoordinate reads it.
                    List<T3D.LineSegment> lines = new List<T3D.LineSegment>();
                    // Becomes the opening width along Z once GetLiftPointZCoordinate runs; it
                    // stays 0 if that never happens, which suppresses the manual opening.
                    double xValue = 0;
                    // Only beams are handled; any other part type leaves the model unchanged.
                    if (part is Beam)
                    {
                        Beam beam = myModel.SelectModelObject(id) as Beam;
                        Point mousePoint = Input[1].GetInput() as Point;
                        CoordinateSystem coordinateSystem = beam.GetCoordinateSystem();
                        if (coordinateSystem != null)
                        {
                            // From here on GetSolid bounds, intersections and inserted objects are
                            // all in the beam's local system: X along the beam, Y and Z across it.
                            myModel.GetWorkPlaneHandler().SetCurrentTransformationPlane(new TransformationPlane(coordinateSystem));

                            Matrix matrix = MatrixFactory.ToCoordinateSystem(coordinateSystem);

                            // The picked point was given in the caller's system, so it is moved
                            // into the beam's system to match the solid coordinates.
                            mousePoint = matrix.Transform(mousePoint);

                            IList<T3D.Point> points = GetPlanCoordinates(beam, ref lines);
                            IList<T3D.Point> section = GetSectionCoordinates(points);
                            IList<T3D.Point> liftersPoints;

                            // location 0 snaps the lift point to the centres of the solid
                            // stretches; any other value uses the midpoints between them from
                            // GetSectionCoordinates.
                            if (MyPluginData.location == 0)
                                liftersPoints = points;
                            else
                                liftersPoints = section;

                            if (liftersPoints.Count > 0)
                            {
                                double slopeBackDistance = 0;
                                Assembly assembly = beam.GetAssembly();
                                // X and Y come from the pick; only Z is snapped, and the call also
                                // returns the opening width in xValue and its Z position in
                                // slopeBackDistance.
                                Point liftPoint = new T3D.Point(mousePoint.X, mousePoint.Y, GetLiftPointZCoordinate(mousePoint, liftersPoints, lines, ref xValue, beam, ref slopeBackDistance));

                                if (!IsDefaultValue(MyPluginData.lifterComponent))
                                {
                                    LiftingDevice device = GetProperLifter();

                                    if (device != null)
                                        AddLifting(liftPoint, device, Math.Abs(beam.GetSolid().MaximumPoint.X - beam.GetSolid().MinimumPoint.X), ref assembly);
                                }

                                // length is the opening's extent along X, 100 unless set; the
                                // opening is only drawn when a non-zero width was found.
                                if (MyPluginData.length > 0 && xValue > 0)
                                    DrawManualLift(liftPoint, MyPluginData.length, xValue, beam, slopeBackDistance, ref assembly);
                            }
                        }
                    }
                }
            }
            finally
            {
                myModel.GetWorkPlaneHandler().SetCurrentTransformationPlane(currentTransformationPlane);
            }
        }
        #endregion

        #region Manual Lifter

        /// <summary>
        /// Cuts a box-shaped opening of lifterLength along X and xValue along Z, centred on the
        /// lift point's X, then inserts a filling beam of the same footprint and the slab's exact
        /// height into the assembly.
        /// </summary>
        private void DrawManualLift(Point liftPoint, double lifterLength, double xValue, Beam beam, double slopeBackDistance, ref Assembly assembly)
        {
            // Height is the solid's Y extent; the cut is made 10 taller than this and the filling
            // beam exactly this tall.
            double solidHeight = Math.Abs(beam.GetSolid().MaximumPoint.Y - beam.GetSolid().MinimumPoint.Y);

            try
            {
                Beam myBeam = new Beam();
                // Both ends share Y and Z, so the beam runs along X; its Z is the
                // slopeBackDistance from GetLiftPointZCoordinate, and the RIGHT and BEHIND
                // positions below offset the profile from that line.
                myBeam.StartPoint = new T3D.Point(liftPoint.X - (lifterLength / 2), beam.GetSolid().MaximumPoint.Y + MANUAL_HOLE_DISTANCE, slopeBackDistance);
                myBeam.EndPoint = new T3D.Point(liftPoint.X + (lifterLength / 2), beam.GetSolid().MaximumPoint.Y + MANUAL_HOLE_DISTANCE, slopeBackDistance);

                Profile p = myBeam.Profile;
                // Profile is width*height; Replace turns a comma decimal separator from the
                // current culture into a dot. Example: xValue 220 and height 200 give "220*210".
                string profile = (xValue.ToString() + "*" + (solidHeight + 10).ToString()).Replace(',', '.');

                p.ProfileString = profile;
                myBeam.Class = "-3";
                myBeam.Position.Plane = Position.PlaneEnum.RIGHT;
                myBeam.Position.Depth = Position.DepthEnum.BEHIND;
                myBeam.Insert();

                BooleanPart cutPart = new BooleanPart();
                cutPart.Father = beam;
                cutPart.SetOperativePart(myBeam);
                cutPart.Insert();
                // The temporary beam only gives the cut its shape; it is removed once the cut is
                // inserted.
                myBeam.Delete();

                myBeam = new Beam();
                myBeam.StartPoint = new T3D.Point(liftPoint.X - (lifterLength / 2), beam.GetSolid().MaximumPoint.Y, slopeBackDistance);
                myBeam.EndPoint = new T3D.Point(liftPoint.X + (lifterLength / 2), beam.GetSolid().MaximumPoint.Y, slopeBackDistance);

                myBeam.Profile.ProfileString = (xValue.ToString() + "*" + solidHeight.ToString()).Replace(',', '.');
                myBeam.Class = "-10";
                myBeam.Position.Plane = Position.PlaneEnum.RIGHT;
                myBeam.Position.Depth = Position.DepthEnum.BEHIND;

                // Uses the dialog's filling material when one is set, otherwise the material of
                // the cut beam, so the filling matches the slab.
                if (!IsDefaultValue(MyPluginData.fillingMaterial))
                    myBeam.Material.MaterialString = MyPluginData.fillingMaterial;
                else
                    myBeam.Material.MaterialString = beam.Material.MaterialString;

                // The filling beam joins the slab's assembly only if its insert succeeded; Modify
                // saves the change to the assembly.
                if (myBeam.Insert())
                {
                    assembly.Add(myBeam);
                    assembly.Modify();
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Draws red text "Sign: " plus the given string at the point in the model view, as a
        /// temporary graphic rather than a model object.
        /// </summary>
        private void SmartWrite(Point point, string signStr)
        {
            GraphicsDrawer drawer = new GraphicsDrawer();
            Tekla.Structures.Model.UI.Color color = new Tekla.Structures.Model.UI.Color(1, 0, 0);
            drawer.DrawText(point, "Sign: " +signStr, color);
        }

        /// <summary>
        /// Replaces Tekla's unset-value markers in the shared plugin data with working defaults: 0
        /// for angle, offsets, location and cut type, and 100 for the opening length.
        /// </summary>
        private void GetValues()
        {
            if (IsDefaultValue(MyPluginData.lifterAngle))
                MyPluginData.lifterAngle = 0;

            if (IsDefaultValue(MyPluginData.lifterOffsetDx))
                MyPluginData.lifterOffsetDx = 0;

            if (IsDefaultValue(MyPluginData.lifterOffsetDy))
                MyPluginData.lifterOffsetDy = 0;

            if (IsDefaultValue(MyPluginData.lifterOffsetDz))
                MyPluginData.lifterOffsetDz = 0;

            if (IsDefaultValue(MyPluginData.location))
                MyPluginData.location = 0;

            if (IsDefaultValue(MyPluginData.cutType))
                MyPluginData.cutType = 0;

            if (IsDefaultValue(MyPluginData.length))
                MyPluginData.length = 100;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Finds the centres of the solid stretches across Z at one X position and returns them.
        /// Through slopeList it also returns each gap between consecutive stretches as a segment
        /// along Z. Returns an empty list when no suitable X is found or the section shows too few
        /// crossings.
        /// </summary>
        private List<Point> GetPlanCoordinates(Part part, ref List<T3D.LineSegment> slopeList)
        {
            List<Point> newpolyXCoord = null;
            List<Point> pointList = new List<Point>();

            Point maximumPoint = part.GetSolid().MaximumPoint;
            Point minimumPoint = part.GetSolid().MinimumPoint;
            // Probe starts 10 inside the low X face and 10 below the top Y face, running along Z
            // from -10000 to 10000.
            double lineX = minimumPoint.X + 10;
            double lineY = maximumPoint.Y - 10;
            double lineZ = 10000;
            Point startPoint = new T3D.Point(lineX, lineY, -lineZ);
            Point endPoint = new T3D.Point(lineX, lineY, lineZ);

            // Steps along X by 100 looking for a spot where the line under the top face crosses
            // solid material for more than 95% of the Z extent.
            for (; lineX < maximumPoint.X; lineX += 100)
            {
                List<Point> planList = new List<Point>();
                ArrayList planIntersect = part.GetSolid().Intersect(startPoint, endPoint);
                {
                    // Duplicate intersection points are dropped so that each face crossing counts
                    // once.
                    foreach (Point point in planIntersect)
                        if (!planList.Contains(point))
                            planList.Add(point);
                }

                if (planList.Count == 2)
                {
                    planList.Sort(new PointSorter("Z"));
                    double plan = planList[1].Z - planList[0].Z;
                    if (plan > 0.95 * (maximumPoint.Z - minimumPoint.Z))
                    {
                        // lineY is reused as a found flag and as the Y used next: 0 is the beam
                        // axis height in local coordinates.
                        lineY = 0;
                        break;
                    }
                }

                startPoint.X = endPoint.X = lineX;
            }

            // No X position met the test, so an empty list is returned and CreateLifting does
            // nothing more.
            if (lineY != 0)
                return pointList;

            startPoint.Y = endPoint.Y = lineY;

            List<Point> sectionList = new List<Point>();
            ArrayList sectionIntersect = part.GetSolid().Intersect(startPoint, endPoint);
            foreach (Point point in sectionIntersect)
                if (!sectionList.Contains(point))
                    sectionList.Add(point);
            sectionList.Sort(new PointSorter("Z"));

            // Four or more crossings are needed so that the second and third bound a gap in the
            // material.
            if (sectionList.Count <= 3)
                return pointList;

            // Despite its name this is a Z value: crossings alternate between entering and leaving
            // the solid, so the midpoint of the second and third lies inside the first gap.
            double plusY = (sectionList[2].Z + sectionList[1].Z) / 2;
            // A probe along Y from +1000 to -1000 through that gap; its second and third crossings
            // give the gap's Y bounds.
            Point planPoint1 = new T3D.Point(startPoint.X, 1000, plusY);
            Point planPoint2 = new T3D.Point(planPoint1);
            planPoint2.Y = -1000;
            sectionList.Clear();

            sectionIntersect = part.GetSolid().Intersect(planPoint1, planPoint2);
            foreach (Point point in sectionIntersect)
                if (!sectionList.Contains(point))
                    sectionList.Add(point);
            sectionList.Sort(new PointSorter("Y"));

            if (sectionList.Count > 3)
            {
                // The gap's centre in Y; probing across Z at this height crosses every gap on its
                // widest line.
                double middleY = (sectionList[1].Y + sectionList[2].Y) / 2;
                startPoint.Y = middleY;
                endPoint.Y = middleY;

                sectionList.Clear();
                sectionIntersect = part.GetSolid().Intersect(startPoint, endPoint);
                foreach (Point point in sectionIntersect)
                    if (!sectionList.Contains(point))
                        sectionList.Add(point);

                sectionList.Sort(new PointSorter("Z"));

                // newpolyXCoord keeps the crossings sorted by Z; they alternate between entering
                // and leaving the solid.
                newpolyXCoord = sectionList;
            }

            // napakuvame novata lista za da bidat parovi tochkite
            List<Point> finalPlanList = new List<Point>();
            int coordCount = 0;

            // Takes crossings in pairs (0,1), (2,3), …; each pair bounds one solid stretch, and
            // the pairs between them, (1,2), (3,4), …, bound the gaps. Example: Z =
            // 0,20,120,140,240,260 give centres 10,130,250 and gap segments 20–120 and 140–240.
            while (coordCount < newpolyXCoord.Count - 1)
            {
                if ((coordCount > 0))
                {
                    finalPlanList.Add(newpolyXCoord[coordCount - 1]);
                    finalPlanList.Add(newpolyXCoord[coordCount]);
                }

                // The centre's X and Y come from the first crossing of the pair and its Z is the
                // midpoint of the two crossings.
                pointList.Add(new Point(newpolyXCoord[coordCount].X, newpolyXCoord[coordCount].Y, GetProcessedCoord(newpolyXCoord[coordCount].Z, newpolyXCoord[coordCount + 1].Z)));
                coordCount += 2;
            }

            int plusIncrement = 0;
            while ((plusIncrement + 1) < finalPlanList.Count)
            {
                slopeList.Add(new T3D.LineSegment(new Point(finalPlanList[plusIncrement]), new Point(finalPlanList[plusIncrement + 1])));
                plusIncrement += 2;
            }

            return pointList;
        }

        /// <summary>
        /// Returns the Z midpoint between each pair of neighbouring points, one fewer than the
        /// input; with centres 10,130,250 the result is 70 and 190. Points keep the first point's X
        /// and Y.
        /// </summary>
        private IList<Point> GetSectionCoordinates(IList<Point> pointList)
        {
            List<Point> sectionList = new List<Point>();

            //zemame presecna tochka za izlez na nastrani
            for (int i = 0; i < pointList.Count - 1; i++)
            {
                Point start = new Point(pointList[i]);
                Point end = new Point(pointList[i + 1]);
                // With the input sorted ascending by Z, adding half the absolute gap equals the
                // plain midpoint.
                Point pm = new Point(start.X, start.Y, start.Z + Math.Abs((start.Z - end.Z) / 2));

                sectionList.Add(pm);
            }

            return sectionList;
        }

        private double GetProcessedCoord(double first, double second)
        {
            return ((first + second) / 2);
        }

        /// <summary>
        /// Returns the candidate Z nearest the picked Z as the lift point's Z. Through the ref
        /// arguments it also returns the opening width along Z (sideCase) and the Z where the
        /// opening is placed (slopeBackDistance).
        /// </summary>
        private double GetLiftPointZCoordinate(Point pickPoint, IList<Point> intersectionList, List<T3D.LineSegment> slopeList, ref double sideCase, Beam part, ref double slopeBackDistance)
        {
            double returnValue = 0;

            // The body runs exactly once.
            for (int i = 0; i < 1; ++i)
            {
                double liftingPointToIntersectionMinimumPointDistance = double.MaxValue;

                double intersectionZCoord = 0;
                int intersectionBasedIndex = 0;
                // Nearest candidate by Z alone; on a tie the earlier index wins because the
                // comparison is strict.
                for (int j = 0; j < intersectionList.Count; j++)
                {
                    Point coordinate = intersectionList[j];
                    double tempDistance = Math.Abs(pickPoint.Z - coordinate.Z);
                    if (tempDistance < liftingPointToIntersectionMinimumPointDistance)
                    {
                        liftingPointToIntersectionMinimumPointDistance = tempDistance;
                        intersectionZCoord = coordinate.Z;
                        intersectionBasedIndex = j;
                    }
                }
                liftingPointToIntersectionMinimumPointDistance = double.MaxValue;
                int slopeIndex = 0;
                // All gap segments share one X and Y, so measuring from this point compares only Z
                // distances to each gap.
                Point startPoint = new Point(slopeList[0].Point1.X, slopeList[0].Point1.Y, pickPoint.Z);
                for (int slopeSettled = 0; slopeSettled < slopeList.Count; slopeSettled++)
                {
                    T3D.LineSegment slope = slopeList[slopeSettled];
                    double sourcePointToSlopeMinDistance = Distance.PointToLineSegment(startPoint, slope);
                    if (sourcePointToSlopeMinDistance < liftingPointToIntersectionMinimumPointDistance)
                    {
                        liftingPointToIntersectionMinimumPointDistance = sourcePointToSlopeMinDistance;
                        // Default width is the nearest gap's length; the cases below overwrite it
                        // for location 0 and for side cuts.
                        sideCase = slopeList[slopeSettled].Length();
                        slopeIndex = slopeSettled;
                    }
                }

                Point minimumPoint = part.GetSolid().MinimumPoint;
                Point maximumPoint = part.GetSolid().MaximumPoint;


                if (MyPluginData.location == 0)
                {
                    //ako se prvata tocka ili poslednata tocka
                    if (intersectionBasedIndex == 0)
                    {
                        sideCase = 2 * Math.Abs(slopeList[slopeIndex].Point2.Z - intersectionZCoord);
                        slopeBackDistance = slopeList[slopeIndex].Point2.Z;

                    }
                    else if (intersectionBasedIndex == intersectionList.Count - 1)
                    {
                        sideCase = 2 * Math.Abs(slopeList[slopeIndex].Point1.Z - intersectionZCoord);
                        slopeBackDistance = slopeList[slopeIndex].Point1.Z + sideCase;
                    }
                    else if (slopeIndex == 0)
                    {
                        sideCase = Math.Abs(slopeList[slopeIndex].Point1.Z - slopeList[slopeIndex + 1].Point2.Z);
                        slopeBackDistance = slopeList[slopeIndex + 1].Point2.Z;
                    }
                    else if (slopeIndex == slopeList.Count - 1)
                    {
                        sideCase = Math.Abs(slopeList[slopeIndex - 1].Point1.Z - slopeList[slopeIndex].Point2.Z);
                        slopeBackDistance = slopeList[slopeIndex].Point2.Z;
                    }
                    else
                    {
                        // Inside the list the width spans the nearest gap and whichever
                        // neighbouring gap is closer to the pick.
                        T3D.LineSegment prevSlope = slopeList[slopeIndex - 1];
                        T3D.LineSegment nextSlope = slopeList[slopeIndex + 1];

                        double prevDistance = Distance.PointToLineSegment(startPoint, prevSlope);
                        double nextDistance = Distance.PointToLineSegment(startPoint, nextSlope);

                        if (prevDistance < nextDistance)
                        {
                            sideCase = new T3D.LineSegment(prevSlope.Point1, slopeList[slopeIndex].Point2).Length();
                            slopeBackDistance = slopeList[slopeIndex].Point2.Z;
                        }
                        else
                        {
                            sideCase = new T3D.LineSegment(slopeList[slopeIndex].Point1, nextSlope.Point2).Length();
                            slopeBackDistance = nextSlope.Point2.Z;
                        }
                    }

                    //stranichno rashoduvanje
                    if ((intersectionBasedIndex == 1 || intersectionBasedIndex == intersectionList.Count - 2) && MyPluginData.cutType == 1)
                    {
                        if (IsADewCase(minimumPoint, maximumPoint, slopeList, slopeIndex))
                        {
                            sideCase = Math.Abs(minimumPoint.Z - slopeBackDistance);
                        }
                        else
                        {
                            sideCase = sideCase + Math.Abs(maximumPoint.Z - slopeBackDistance);
                            slopeBackDistance = maximumPoint.Z;
                        }
                    }
                }
                else
                {
                    // For gap-centre placement only the first and last positions take a side cut
                    // to a face; otherwise the opening starts at the nearest gap's high end.
                    if ((intersectionBasedIndex == 0 || intersectionBasedIndex == intersectionList.Count - 1) && MyPluginData.cutType == 1)
                    {
                        if (IsADewCase(minimumPoint, maximumPoint, slopeList, slopeIndex))
                        {
                            sideCase = Math.Abs(minimumPoint.Z - slopeList[slopeIndex].Point2.Z);
                            slopeBackDistance = slopeList[slopeIndex].Point2.Z;
                        }
                        else
                        {
                            sideCase = Math.Abs(maximumPoint.Z - slopeList[slopeIndex].Point1.Z);
                            slopeBackDistance = maximumPoint.Z;
                        }
                    }
                    else
                    {
                        slopeBackDistance = slopeList[slopeIndex].Point2.Z;
                    }
                }

                returnValue = intersectionZCoord;
            }


            return returnValue;
        }

        /// <summary>
        /// True when the Z of the solid's low face is closer to the segment than the Z of its high
        /// face, measured at the segment's own X and Y; a tie returns false.
        /// </summary>
        private bool IsADewCase(Point minPoint, Point maxPoint, List<T3D.LineSegment> slopeList, int i)
        {
            double distance = Distance.PointToLineSegment(new Point(slopeList[i].Point1.X, slopeList[i].Point1.Y, minPoint.Z), slopeList[i]);
            double distance2 = Distance.PointToLineSegment(new Point(slopeList[i].Point1.X, slopeList[i].Point1.Y, maxPoint.Z), slopeList[i]);

            if (distance < distance2)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Maps 0↔1, 2↔3 and 4↔5 into goodValue and returns true; any other value returns false and
        /// leaves goodValue unchanged. The while body exits on its first pass.
        /// </summary>
        private bool ContinueLoopX(int badValue, ref int goodValue)
        {
            bool returnBool = true;
            while (returnBool)
            {
                switch (badValue)
                {
                    case 0:
                        goodValue = 1;
                        break;
                    case 1:
                        goodValue = 0;
                        break;
                    case 2:
                        goodValue = 3;
                        break;
                    case 3:
                        goodValue = 2;
                        break;
                    case 4:
                        goodValue = 5;
                        break;
                    case 5:
                        goodValue = 4;
                        break;
                    default:
                        return false;
                }
                return returnBool;
            }
            return returnBool;
        }

        /// <summary>
        /// Returns a 1000-long vector along one of the given axes, picked by _slopeBackDirection: 0
        /// or unknown gives +Y, 1 −Y, 2 +Z, 3 −Z, 4 +X, 5 −X.
        /// </summary>
        public Vector GetUpDirection(Vector XAxis, Vector YAxis, Vector ZAxis)
        {
            Vector upDirection = new Vector();
            switch (_slopeBackDirection)
            {
                case 1:
                    upDirection = new Vector(YAxis);
                    upDirection.Normalize(-1000);
                    break;
                case 2:
                    upDirection = new Vector(ZAxis);
                    upDirection.Normalize(1000);
                    break;
                case 3:
                    upDirection = new Vector(ZAxis);
                    upDirection.Normalize(-1000);
                    break;
                case 4:
                    upDirection = new Vector(XAxis);
                    upDirection.Normalize(1000);
                    break;
                case 5:
                    upDirection = new Vector(XAxis);
                    upDirection.Normalize(-1000);
                    break;
                default:
                    upDirection = new Vector(YAxis);
                    upDirection.Normalize(1000);
                    break;
            }
            return upDirection;
        }

        /// <summary>
        /// The while loop runs at most once and acts as an if: with an empty component name it
        /// returns null and CreateLifting skips the lifter.
        /// </summary>
        public LiftingDevice GetProperLifter()
        {
            LiftingDevice lifter = null;
            while (MyPluginData.lifterComponent != String.Empty)
            {
                lifter = new LiftingDevice(MyPluginData.lifterComponent, MyPluginData.lifterProperties);
                lifter.upDirection = MyPluginData.lifterUpDirection;
                lifter.rotation = MyPluginData.lifterRotation;
                lifter.offsetX = MyPluginData.lifterOffsetDx;
                lifter.offsetY = MyPluginData.lifterOffsetDy;
                lifter.offsetZ = MyPluginData.lifterOffsetDz;
                lifter.rotationValue = MyPluginData.lifterAngle;
                // The at-depth and on-plane flags and values are zeroed here, so the sign changes
                // AddLifting applies to them have no effect.
                lifter.atDepth = 0;
                lifter.atDepthValue = 0;
                lifter.onPlane = 0;
                lifter.onPlaneValue = 0;
                break;
            }

            return lifter;
        }

        #endregion

        /// <summary>
        /// Inserts the lifter component at the lift point, shifted by the device offsets, with a
        /// second input point giving its up direction. When the insert succeeds, the assemblies of
        /// its child parts are added to the slab's assembly.
        /// </summary>
        private bool AddLifting(Point insertPoint, LiftingDevice device, double solidLength, ref Assembly assembly)
        {
            bool insert = false;
            Component component = new Component();
            component.LoadAttributesFromFile(device.attrFileName);
            component.Name = device.deviceName;

            Vector XAxis = new Vector(0, 0, 0);
            Vector YAxis = new Vector(0, 0, 0);
            // Local Y is the solid's height axis, so the Z offset below moves the point along Y.
            Vector ZAxis = new Vector(0, 1, 0);

            double rotationValue = device.rotationValue;
            double onPlaneValue = device.onPlaneValue;
            double atDepthValue = device.atDepthValue;

            // The four cases split by beam half in X and by sign of Z so the lifter's axes and
            // angle values mirror per quadrant. If X is exactly half the length or Z is 0, no case
            // matches and XAxis and YAxis stay zero vectors.
            if (insertPoint.X < (solidLength / 2) && insertPoint.Z < 0)
            {
                XAxis.X = 1;
                YAxis.Z = 1;
            }

            if (insertPoint.X > (solidLength / 2) && insertPoint.Z < 0)
            {
                XAxis.X = -1;
                YAxis.Z = 1;
                onPlaneValue = -onPlaneValue;
            }

            if (insertPoint.X > (solidLength / 2) && insertPoint.Z > 0)
            {
                XAxis.X = -1;
                YAxis.Z = -1;
                rotationValue = -rotationValue;
                onPlaneValue = -onPlaneValue;
                atDepthValue = -atDepthValue;
            }

            if (insertPoint.X < (solidLength / 2) && insertPoint.Z > 0)
            {
                XAxis.X = 1;
                YAxis.Z = -1;
                rotationValue = -rotationValue;
                atDepthValue = -atDepthValue;
            }

            Vector upDirection = device.GetUpDirection(XAxis, YAxis, ZAxis);

            // Each axis vector is rescaled to its offset length, so the translations below move
            // the point by offsetX, offsetY and offsetZ along the chosen directions.
            XAxis.Normalize(device.offsetX);
            YAxis.Normalize(device.offsetY);
            ZAxis.Normalize(device.offsetZ);

            ComponentInput CI = new ComponentInput();
            Point p = new Point(insertPoint);
            p.Translate(XAxis.X, XAxis.Y, XAxis.Z);
            p.Translate(YAxis.X, YAxis.Y, YAxis.Z);
            p.Translate(ZAxis.X, ZAxis.Y, ZAxis.Z);
            CI.AddOneInputPosition(p);

            Point p2 = new Point(p);
            // The second input point lies one up-vector beyond the first; the component reads its
            // up direction from these two points.
            p2.Translate(upDirection.X, upDirection.Y, upDirection.Z);
            CI.AddOneInputPosition(p2);

            component.SetComponentInput(CI);

            component.SetAttribute("INSERT_TYPE", device.rotation);
            component.SetAttribute("ROTATION_VALUE", rotationValue);
            component.SetAttribute("CHECKED_AT_DEPTH", device.atDepth);
            component.SetAttribute("AT_DEPTH", atDepthValue);
            component.SetAttribute("AT_PLANE_CHECK", device.onPlane);
            component.SetAttribute("AT_PLANE", onPlaneValue);

            insert = component.Insert();

            if (insert)
            {
                Assembly subAssembly = new Assembly();
                // Select refreshes the inserted component so GetChildren returns the parts it
                // created.
                component.Select();
                ModelObjectEnumerator modelObjects = component.GetChildren();

                while (modelObjects.MoveNext())
                {
                    if (modelObjects.Current is Part)
                    {
                        subAssembly = (modelObjects.Current as Part).GetAssembly();
                        if (subAssembly != null)
                            assembly.Add(subAssembly);
                    }
                }

                // Modify saves all added sub-assemblies in one update of the slab's assembly.
                assembly.Modify();
            }

            return insert;
        }
    }

    // PointSorter (keys "X", "Y", "Z" as well as "Xasc".."Zdesc"): the one copy is in Structs.cs.
}
