/*
 * Places reinforcement bars in a slab part from the plugin data. The constructor resets static
 * state shared through `SupportMethods` and `Geometry`, builds helper objects from the data, then
 * runs `BuildReinforcement`. `BuildReinforcement` chooses top, bottom or both layers and calls
 * `PlaceBarsOnLevel` for each one. For each layer, the part's solid is cut with a horizontal plane
 * to get cross-section point groups, and the point lists are prepared according to the part type.
 * The work then goes to `RebarMeshBuilder` for straight bars or to `RebarLayoutBuilder` otherwise.
 * Data passes between steps through the static lists `PointGroups`, `Outline`, `PendingBars` and
 * `SpareList`, and through the layer distances written back into the plugin data.
 */
using System;
using System.Collections;
using System.Globalization;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Beam = Tekla.Structures.Model.Beam;
using Compare = pelnovel.Compare;
using PlaneSolidIntersect = pelnovel.Intersect.PlaneSolidIntersect;
using Point = Tekla.Structures.Geometry3d.Point;
using Solid = Tekla.Structures.Model.Solid;


namespace CS_Slab_Bars_Net_m018
{
    public class CreateRebars
    {
        /// <summary>
        /// Plugin input read by every method. It is also written to: `topDistance`,
        /// `bottomDistance` and `directionUp` can be changed here.
        /// </summary>
        private readonly StructuresPluginData _data;
       
        //Initializator of the class
        internal CreateRebars(StructuresPluginData data)
        {
            //Initializing variables
            InitializeVariablesAfterFirstplacementInRebar();
            // None of these four instances is stored; each is only constructed with the data.
            new SupportMethods(data);
            new Geometry(data);
            new Offsets(data);
            new Hooks(data);
            // Must be assigned before `BuildReinforcement`, because every step below reads
            // `_data`.
            _data = data;
            BuildReinforcement();
        }

        /// <summary>
        /// Returns a list of point lists (each an `ArrayList` of `Point`) from cutting the part
        /// with a horizontal plane. For the top layer the plane sits distance + offset above the
        /// solid's minimum Z; for the bottom layer it sits that far below the maximum Z. Example:
        /// minZ 0, distance 40, offset 10 gives a top plane at Z = 50. Returns `null` for an
        /// out-of-range bottom distance.
        /// </summary>
        internal ArrayList GetIntersectionPoints(bool topCurve, bool placeDirectionSidePartHalfOne = false)
        {
            ArrayList gmNotCutted = null;
            //Getting Solid of the cutted CS element
            Solid solidCutted = _data.Part.GetSolid();
            //First three points
            double minPointX = solidCutted.MinimumPoint.X;
            double minPointY = solidCutted.MinimumPoint.Y;
            double minPointZ = solidCutted.MinimumPoint.Z;
            //Second three points
            double maxPointX = solidCutted.MaximumPoint.X;
            double maxPointY = solidCutted.MaximumPoint.Y;
            double maxPointZ = solidCutted.MaximumPoint.Z;

            // Both start at 0; `barOffset` stays 0 unless the layer's bar type is 0.
            double bottomDistance = 0;
            double topDistance = 0;

            //Getting dias and distances 
            
            GetDiasAndDistances(topCurve, ref bottomDistance, ref topDistance);

            if (topCurve)
            {
                //Plane measured from the bottom of the part
                PlaneSolidIntersect myIntersect = new PlaneSolidIntersect(_data.Model);
                // The three points span a horizontal plane: p1 to p2 runs along Y, p1 to p3 along
                // X, all at the same Z.
                Point p1 = new Point(minPointX, minPointY, minPointZ + bottomDistance + topDistance);
                Point p2 = new Point(minPointX, maxPointY, minPointZ + bottomDistance + topDistance);
                Point p3 = new Point(maxPointX, minPointY, minPointZ + bottomDistance + topDistance);
                // `PlaneSolidIntersect` is tried first; when it finds no section, the solid's own
                // `Intersect` with the same plane is used.
                gmNotCutted = myIntersect.PlaneIntersect(_data.Part, p1, p2, p3);
                if (gmNotCutted.Count == 0)
                {
                    gmNotCutted = solidCutted.Intersect(p1, p2, p3);
                }
            }

            else
            {
                //Plane measured from the top of the part
                PlaneSolidIntersect myIntersect = new PlaneSolidIntersect(_data.Model);
                Point p1 = new Point(minPointX, minPointY, maxPointZ - bottomDistance - topDistance);
                Point p2 = new Point(minPointX, maxPointY, maxPointZ - bottomDistance - topDistance);
                Point p3 = new Point(maxPointX, minPointY, maxPointZ - bottomDistance - topDistance);
                //If moved points are somewhere outside the part
                if (Compare.GT(bottomDistance, Math.Abs(maxPointZ - minPointZ)) || Compare.LT(bottomDistance, 0))
                {
                    return null;
                }
                if (Compare.LT(p1.Z, minPointZ))
                {
                    p1.Z = maxPointZ - bottomDistance - topDistance;
                    p2.Z = maxPointZ - bottomDistance - topDistance;
                    p3.Z = maxPointZ - bottomDistance - topDistance;
                }
                else if (Compare.GT(p1.Z, maxPointZ))
                {
                    p1.Z = minPointZ + bottomDistance + topDistance;
                    p2.Z = minPointZ + bottomDistance + topDistance;
                    p3.Z = minPointZ + bottomDistance + topDistance;
                }
                gmNotCutted = myIntersect.PlaneIntersect(_data.Part, p1, p2, p3);
                if (gmNotCutted.Count == 0)
                {
                    gmNotCutted = solidCutted.Intersect(p1, p2, p3);
                }
            }
            //Keeping only the intersection with the largest extent in X
            if (gmNotCutted.Count > 1)
            {
                double currentSizeX = 0, maxSizeX = 0;
                double maxMinX = double.MinValue, minMinX = double.MaxValue;
                int k = 0;
                // Each group's X span is compared with the best so far. A wider group removes the
                // entry just before it (the previous survivor); a narrower group removes itself; k
                // steps back after each removal. Example: spans 100, 300, 200 leave only the 300
                // group.
                while (k < gmNotCutted.Count)
                {
                    for (int pp=0 ; pp<(gmNotCutted[k] as ArrayList).Count ;pp++)
                    {
                      Point p = (gmNotCutted[k] as ArrayList)[pp] as Point;
                        if (Compare.GT(p.X, maxMinX))
                        {
                            maxMinX = p.X;
                        }
                        if (Compare.LT(p.X, minMinX))
                        {
                            minMinX = p.X;
                        }
                    }
                    currentSizeX = Math.Abs(maxMinX - minMinX);
                    if (currentSizeX > maxSizeX)
                    {
                        maxSizeX = currentSizeX;
                        if (k > 0)
                        {
                            gmNotCutted.RemoveAt(k - 1);--k;
                        }
                    }
                    else if (k > 0)
                    {
                        gmNotCutted.RemoveAt(k);--k;
                    }
                    // Reset so the next group's span is measured on its own points only.
                    maxMinX = double.MinValue; minMinX= double.MaxValue;
                    ++k;
                }
            }
            return gmNotCutted;
        }
        //Method for getting proper distanses for intersection among different rebars considering dias
        private void GetDiasAndDistances(bool topCurve, ref double distance, ref double barOffset)
        {
            // Sets distance to the layer's stored distance or to a centred value. Sets `barOffset`
            // only for bar type 0: half the primary diameter, plus the secondary diameter when the
            // layer's rebars setting is 1.
            RebarDiameterResolver helper = new RebarDiameterResolver(_data);
            if (topCurve)
            {
                // The centred value is used only when `placeCentral` is not 1 and one side is set
                // to 2. It is half the height left after both diameters: height 200 with diameters
                // 12 and 10 gives (200 − 22) / 2 = 89.
                if (_data.placeCentral == 1 || (_data.topRebars != 2 && _data.bottRebars != 2))
                {
                    distance = _data.topDistance;
                }
                else
                {
                    double height = Math.Abs(_data.Part.GetSolid().MaximumPoint.Z -
                                             _data.Part.GetSolid().MinimumPoint.Z);
                    double dimm = helper.GetMaxDiameter(_data.topDiaPri, _data.topGradePri);
                    double dimm1 = helper.GetMaxDiameter(_data.topDiaSec, _data.topGradeSec);
                    distance = (height - (dimm + dimm1))/2.0;
                    // Written back, so later readers of `_data.topDistance` see the centred value.
                    _data.topDistance = distance;
                }
                if (_data.barTypeTop == 0)
                {
                    double currentPriDimm = helper.GetMaxDiameter(_data.topDiaPri, _data.topGradePri);
                    double currentSecDimm = helper.GetMaxDiameter(_data.topDiaSec, _data.topGradeSec);
                    double currDiamValPri = 0;
                    double currDiamValSec = 0;
                    double.TryParse(_data.topDiaPri, NumberStyles.Float, CultureInfo.InvariantCulture, out currDiamValPri);
                    double.TryParse(_data.topDiaSec, NumberStyles.Float, CultureInfo.InvariantCulture, out currDiamValSec);
                    //if primary
                    if (_data.topRebars == 1)
                    {
                        // Example: primary 16, secondary 12 gives 16/2 + 12 = 20.
                        barOffset = (currentPriDimm/2.0) + currentSecDimm;
                    }
                    else
                    {
                        barOffset = (currentPriDimm/2.0);
                    }
                }
                return;
            }

            // The bottom layer follows the same rules, using the bottom diameters, grades and
            // distance.
            if (_data.placeCentral == 1 || (_data.topRebars != 2 && _data.bottRebars != 2))
            {
                distance = _data.bottomDistance;
            }
            else
            {
                double height = Math.Abs(_data.Part.GetSolid().MaximumPoint.Z -
                                         _data.Part.GetSolid().MinimumPoint.Z);
                double dimm = helper.GetMaxDiameter(_data.bottDiaPri, _data.bottGradePri);
                double dimm1 = helper.GetMaxDiameter(_data.bottDiaSec, _data.bottGradeSec);
                distance = (height - (dimm + dimm1))/2.0;
                // Stored back like the top distance.
                _data.bottomDistance = distance;
            }
            if (_data.barTypeBott == 0)
            {
                double bottPriDimm = helper.GetMaxDiameter(_data.bottDiaPri, _data.bottGradePri);
                double bottSecDimm = helper.GetMaxDiameter(_data.bottDiaSec, _data.bottGradeSec);
                double currDiamValPri = 0;
                double currDiamValSec = 0;
                double.TryParse(_data.topDiaPri, NumberStyles.Float, CultureInfo.InvariantCulture, out currDiamValPri);
                double.TryParse(_data.topDiaSec, NumberStyles.Float, CultureInfo.InvariantCulture, out currDiamValSec);
                //if primary
                if (_data.bottRebars == 1)
                {
                    // Example: bottom primary 20, secondary 10 gives 10 + 10 = 20.
                    barOffset = bottPriDimm/2.0 + bottSecDimm;
                }
                else
                {
                    barOffset = (bottPriDimm/2.0);
                }
            }
        }
          
        //Method for total placement of the RC on CS
        private void BuildReinforcement()
        {
            // Runs first, so a `directionUp` of 0 is replaced before any layer reads it.
            SetDefaultDirection();
            // A rebars value of 2 leaves that side out. Neither is 2: both layers. Top is 2:
            // bottom only. Bottom is 2: top only. Both are 2: nothing is placed.
            if (_data.topRebars != 2 && _data.bottRebars != 2)
            {
                PlaceBarsOnSide(true, true);
                return;
            }
            if (_data.topRebars == 2 && _data.bottRebars != 2)
            {
                PlaceBarsOnSide(false, true);
                return;
            }
            if (_data.topRebars != 2 && _data.bottRebars == 2)
            {
                PlaceBarsOnSide(true, false);
            }
        }
        //Setting default direction if none is chosen
        private void SetDefaultDirection()
        {
            // 0 becomes 2. `GetSidesByDirection` has no case for 2, so the sides keep their
            // initial Left/Right.
            if (_data.directionUp == 0)
            {
                _data.directionUp = 2;
            }
        }
        //Method, which set up side of the placement RC - offseting logic
        private void PlaceBarsOnSide(bool tCurve, bool bCurve)
        {
            // The top layer is processed before the bottom; each call rebuilds the shared point
            // lists for its own layer.
            if (tCurve)
            {
                PlaceBarsOnLevel(true);
            }
            if (!bCurve)
            {
                return;
            }
            PlaceBarsOnLevel(false);
        }
        //Method, which place reinforcements on each side
        private void PlaceBarsOnLevel(bool withDir)
        {//Creation of helper for bar diameters
            RebarDiameterResolver helper = new RebarDiameterResolver(_data);
            //Holding direction of the offset
            Constants.SecondEnum side1 = Constants.SecondEnum.Left;
            Constants.SecondEnum side2 = Constants.SecondEnum.Right;
            bool topAngle = false;
            // `withDir` true selects the top layer's settings, false the bottom's.
            int barType = withDir ? _data.barTypeTop : _data.barTypeBott;
            {
                //Getting necessary Points for rebar placement
                if (!SupportMethods.IsContourPlate())
                {
                    SupportMethods.PointGroups = GetIntersectionPoints(withDir);
                }
                // False means the part is not a contour plate, beam or polybeam, and no bars are
                // placed.
                bool br = PreparePartPoints();
                if (!br)
                {
                    return;
                }
                //First three points
                double minPointX = _data.Part.GetSolid().MinimumPoint.X;
                double minPointY = _data.Part.GetSolid().MinimumPoint.Y;
                double minPointZ = _data.Part.GetSolid().MinimumPoint.Z;
                //Second three points
                double maxPointX = _data.Part.GetSolid().MaximumPoint.X;
                double maxPointY = _data.Part.GetSolid().MaximumPoint.Y;
                GetSidesByDirection(ref side1, ref side2, ref topAngle, withDir);
                //Intersection once again in case of direction
                if (SupportMethods.IsContourPlate())
                {
                    SupportMethods.PointGroups = GetIntersectionPoints(withDir);
                }
                // Stops when the bottom plane was out of range (`null`) or the cut found no
                // section.
                if (SupportMethods.PointGroups == null || SupportMethods.PointGroups.Count <= 0)
                {
                    return;
                }
                //If straight
                if (barType == 0)
                {
                    new RebarMeshBuilder(withDir, helper,
                                         minPointX, minPointY, maxPointX, maxPointY, _data);
                }
                    //If angular
                else
                {
                    new RebarLayoutBuilder(withDir, helper, _data);
                }
            }
        }
        //Preparing point lists of the part, returns false for unsupported parts
        private bool PreparePartPoints()
        {
            // Contour plates and polybeams go straight to `FillPointLists`. Beams first build
            // `SpareList` from a section through their axis. Any other part type returns false.
            if (SupportMethods.IsContourPlate())
            {
                FillPointLists();
                return true;
            }
            if (_data.Part is Beam)
            {
                Beam beam = _data.Part as Beam;
                SupportMethods.SpareList = new ArrayList();
                Point startPoint = beam.StartPoint;
                Point endPoint = beam.EndPoint;
                // The plane through the beam's start and end points uses a third point fixed at X
                // 0, Y 1000 and the end point's Z.
                Point thirdPoint = new Point(0, 1000, beam.EndPoint.Z);
                PlaneSolidIntersect myIntersect = new PlaneSolidIntersect(_data.Model);
                ArrayList sections = myIntersect.PlaneIntersect(_data.Part, startPoint, endPoint, thirdPoint);
                // Only the first section's points are taken.
                if (sections != null && sections.Count > 0)
                {
                    SupportMethods.SpareList.AddRange(sections[0] as ArrayList);
                }
                else if (sections.Count == 0)
                {
                    // With no section, the flattened `PointGroups` from the earlier horizontal cut
                    // is used.
                    SupportMethods.SpareList = SupportMethods.UnwrapList(SupportMethods.PointGroups);
                }
                // Chooses a start point. If the second point shares the first point's Y, start at
                // 1. Else, if the last point shares it, start at the last. Otherwise, start at the
                // point nearest the beam end. Example: Y values 0, 0, 200, 200 give startIndex 1.
                int startIndex = 0;
                if (Compare.EQ((SupportMethods.SpareList[1] as Point).Y, (SupportMethods.SpareList[0] as Point).Y))
                {
                    startIndex = 1;
                }
                else if (Compare.EQ((SupportMethods.SpareList[SupportMethods.SpareList.Count - 1] as Point).Y, (SupportMethods.SpareList[0] as Point).Y))
                {
                    startIndex = SupportMethods.SpareList.Count - 1;
                }
                else
                {
                    //Point closest to the end of the beam
                    double minDistance = Distance.PointToPoint(beam.EndPoint, SupportMethods.SpareList[0] as Point);
                    int closestIndex = 0;
                    // Strictly smaller distances replace the current best, so on a tie the
                    // earliest index wins.
                    for (int i = 0; i < SupportMethods.SpareList.Count; i++)
                    {
                        double currentDistance = Distance.PointToPoint(beam.EndPoint, SupportMethods.SpareList[i] as Point);
                        if (Compare.LT(currentDistance, minDistance))
                        {
                            minDistance = currentDistance;
                            closestIndex = i;
                        }
                    }
                    startIndex = closestIndex;
                }
                // `SpareList` is passed to `RotateSequence` with the chosen start index before the
                // lists are filled.
                SupportMethods.RotateSequence(SupportMethods.SpareList, 0, startIndex);
                FillPointLists();
                return true;
            }
            if (_data.Part is PolyBeam)
            {
                FillPointLists();
                return true;
            }
            return false;
        }
        //Filling the point lists from the contour of the part
        private void FillPointLists()
        {
            // The lists may still be `null` after the constructor reset; each is created once
            // here.
            if (SupportMethods.PointGroups == null)
            {
                SupportMethods.PointGroups = new ArrayList();
            }
            if (SupportMethods.Outline == null)
            {
                SupportMethods.Outline = new ArrayList();
            }
            if (SupportMethods.PendingBars == null)
            {
                SupportMethods.PendingBars = new ArrayList();
            }
            if (SupportMethods.IsContourPlate())
            {
                // For contour plates and polybeams, `PointGroups` is replaced by the part's
                // contour points. For other parts it keeps its current contents.
                SupportMethods.PointGroups = (_data.Part as ContourPlate).Contour.ContourPoints;
            }
            else
            {
                PolyBeam polyBeam = _data.Part as PolyBeam;
                if (polyBeam != null)
                {
                    SupportMethods.PointGroups = (_data.Part as PolyBeam).Contour.ContourPoints;
                }
            }
            // `Outline` and `PendingBars` both receive the points of `PointGroups`.
            SupportMethods.CopyPoints(SupportMethods.PointGroups, SupportMethods.Outline);
            SupportMethods.CopyPoints(SupportMethods.PointGroups, SupportMethods.PendingBars);
            // `SpareList` is replaced by a new list; only contour plates and polybeams refill it
            // from their contour points.
            SupportMethods.SpareList = new ArrayList();
            if (SupportMethods.IsContourPlate())
            {
                SupportMethods.CopyPoints((_data.Part as ContourPlate).Contour.ContourPoints, SupportMethods.SpareList);
                return;
            }
            if (_data.Part is PolyBeam)
            {
                SupportMethods.CopyPoints((_data.Part as PolyBeam).Contour.ContourPoints, SupportMethods.SpareList);
            }
        }
        //Method for getting direction sides for rebar placement based on the direction up
        private void GetSidesByDirection(ref Constants.SecondEnum side1, ref Constants.SecondEnum side2, ref bool topAngle, bool withDir)
        {
            // Values 3 to 6 set the sides: Right/Left for the top layer, LowerLeft/LowerRight for
            // the bottom layer. Only 5 also sets `topAngle`. Any other value leaves the caller's
            // values unchanged.
            switch (_data.directionUp)
            {
                case 3:
                    {
                        if (withDir)
                        {
                            side1 = Constants.SecondEnum.Right;
                            side2 = Constants.SecondEnum.Left;
                            return;
                        }
                        side1 = Constants.SecondEnum.LowerLeft;
                        side2 = Constants.SecondEnum.LowerRight;
                        return;
                    }
                case 4:
                    {
                        if (withDir)
                        {
                            side1 = Constants.SecondEnum.Right;
                            side2 = Constants.SecondEnum.Left;
                            return;
                        }
                        side1 = Constants.SecondEnum.LowerLeft;
                        side2 = Constants.SecondEnum.LowerRight;
                        return;
                    }
                case 5:
                    {
                        topAngle = true;
                        if (withDir)
                        {
                            side1 = Constants.SecondEnum.Right;
                            side2 = Constants.SecondEnum.Left;
                            return;
                        }
                        side1 = Constants.SecondEnum.LowerLeft;
                        side2 = Constants.SecondEnum.LowerRight;
                        return;
                    }
                case 6:
                    {
                        if (withDir)
                        {
                            side1 = Constants.SecondEnum.Right;
                            side2 = Constants.SecondEnum.Left;
                            return;
                        }
                        side1 = Constants.SecondEnum.LowerLeft;
                        side2 = Constants.SecondEnum.LowerRight;
                        return;
                    }
            }
        }
        /// <summary>
        /// Sets the `Geometry` flags and nulls the three shared lists at the start of every
        /// `CreateRebars` run.
        /// </summary>
        private void InitializeVariablesAfterFirstplacementInRebar()
        {
            Geometry.UseOffsetCheck = true;
            Geometry.SkipOffsetCheck = false;
            SupportMethods.Outline = null;
            SupportMethods.PendingBars = null;
            SupportMethods.SpareList = null;
        }
    }
}
