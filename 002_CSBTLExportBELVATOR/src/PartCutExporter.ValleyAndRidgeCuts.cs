/*
 * Turns the faces where a masking part meets the main part into one BTL valley or ridge cut on the
 * exported part. Coplanar polygons are first collected into a list that drives every later step.
 * With one polygon, a partner polygon is built, so the slot geometry always comes from two faces
 * that share an edge. That shared edge gives the start X, length, depth and the two flank angles,
 * and the sign of the first angle chooses valley or ridge. The oSetPlane view begins only in some
 * branches, and a flag tracks whether End must be called. The method also updates the shared
 * planeSide, exportedCount and processingCount fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Tekla.Structures.Model;
using Tekla.Structures.Geometry3d;
using pelnovel;
using CS_BTL_Export__BELVATOR_;

internal partial class PartCutExporter
{

    #region Private Methods

    /// <summary>
    /// Valley cut && Ridge cut
    /// </summary>
    private void ExportPolygonCuts(Part main, Part other, Point oMinCornerFirst, Point oMaxCornerFirst, Point oMinCornerResult_Ridge, Point oMaxCornerResult_Ridge, Solid moSolid, List<Polygon> FaceInMaskingMainPart, List<Polygon> FaceInMainPart, List<Polygon> FaceInMaskingOtherPart, SetPlane oSetPlane)
    {
        // Filled by FindCoplanarPolygons; its count (one or two) chooses every branch below, and
        // any other count writes no processing.
        List<Polygon> tempPolygonList = new List<Polygon>();

        List<Polygon> polyListResult = FaceInMainPart;

        List<Polygon> polyListToUsing1 = FaceInMaskingMainPart;
        List<Polygon> polyListToUsing2 = FaceInMaskingOtherPart;

        FindCoplanarPolygons(polyListToUsing1, polyListResult, polyListToUsing2, ref tempPolygonList);

        // Only the found polygons are given to oSetPlane; the partner polygon built later for the
        // one-polygon case is never added.
        if (tempPolygonList.Count == 2)
        {
            oSetPlane.AddPolygons(new Polygon[] { tempPolygonList[0], tempPolygonList[1] });
        }
        else if (tempPolygonList.Count == 1)
        {
            oSetPlane.AddPolygons(new Polygon[] { tempPolygonList[0] });
        }

        // Set only where oSetPlane.Begin is called, so End at the bottom is paired with a Begin
        // and skipped otherwise.
        bool oBool = false;
        Solid mainSolid = main.GetSolid();
        Point mainMaximumPoint = mainSolid.MaximumPoint;
        Point mainMinimumPoint = mainSolid.MinimumPoint;
        Solid otherSolid = other.GetSolid();

        // With one face, the side comes from where the main solid's whole bounding box lies
        // against the first corner points: fully above min Z gives side 1, fully below max Y gives
        // side 4, and fully below max Z gives side 3. Any other case is side 2 and opens no view.
        if (tempPolygonList.Count == 1)
        {

            if (Compare.GT(mainMaximumPoint.Z, oMinCornerFirst.Z) && Compare.GT(mainMinimumPoint.Z, oMinCornerFirst.Z))
            {
                oSetPlane.Begin(new CoordinateSystem(new Point(), new Vector(100, 0, 0), new Vector(0, 0, 100)));
                planeSide = 1;


                oBool = true;
            }
            else if (Compare.LT(mainMaximumPoint.Y, oMaxCornerFirst.Y) && Compare.LT(mainMinimumPoint.Y, oMaxCornerFirst.Y))
            {
                oSetPlane.Begin(new CoordinateSystem(new Point(), new Vector(100, 0, 0), new Vector(0, -100, 0)));
                planeSide = 4;

                oBool = true;
            }
            else if (Compare.LT(mainMaximumPoint.Z, oMaxCornerFirst.Z) && Compare.LT(mainMinimumPoint.Z, oMaxCornerFirst.Z))
            {
                oSetPlane.Begin(new CoordinateSystem(new Point(), new Vector(100, 0, 0), new Vector(0, 0, -100)));
                planeSide = 3;

                oBool = true;
            }
            else
            {
                planeSide = 2;
            }
        }
        else if (tempPolygonList.Count == 2)
        {
            // With two faces, commonP ends as the last point of face 0 that face 1 also holds, and
            // maxP as the last point of face 0 that it does not. If no point matches, both stay at
            // the origin.
            Point minP = new Point();
            Point maxP = new Point();
            Point commonP = new Point();

            double max_Y, min_Y;

            foreach (Point point0 in tempPolygonList[0].Points)
            {
                if (tempPolygonList[1].Points.Contains(point0))
                {
                    commonP = new Point(point0);
                }
                else
                {
                    maxP = new Point(point0);
                }
            }

            // minP is the first point of face 1 that is missing from face 0.
            foreach (Point point1 in tempPolygonList[1].Points)
            {
                if (!tempPolygonList[0].Points.Contains(point1))
                {
                    minP = new Point(point1);
                    break;
                }
            }
            SortRange(maxP.Y, minP.Y, out max_Y, out min_Y);

            // The shared point lying within the Y span of the two outer points means the faces
            // meet in a fold along Y. Whether the main solid lies above or below then sets side 4
            // (+Z view) or side 2 (-Z view). Outside that span, side 3 opens no view, and every
            // remaining case falls to side 1 with a -Y view.
            if (GeometryExtensions.IsWithinRange(commonP.Y, max_Y, min_Y, true, true) && Compare.GT(mainMaximumPoint.Z, oMinCornerFirst.Z) && Compare.GT(mainMinimumPoint.Z, oMinCornerFirst.Z))
            {
                oSetPlane.Begin(new CoordinateSystem(new Point(), new Vector(100, 0, 0), new Vector(0, 0, 100)));
                planeSide = 4;

                oBool = true;
            }
            else if (GeometryExtensions.IsWithinRange(commonP.Y, max_Y, min_Y, true, true) && Compare.LT(mainMaximumPoint.Z, oMaxCornerFirst.Z) && Compare.LT(mainMinimumPoint.Z, oMaxCornerFirst.Z))
            {
                oSetPlane.Begin(new CoordinateSystem(new Point(), new Vector(100, 0, 0), new Vector(0, 0, -100)));
                planeSide = 2;

                oBool = true;
            }
            else if (!GeometryExtensions.IsWithinRange(commonP.Y, max_Y, min_Y, true, true) && Compare.GT(mainMaximumPoint.Y, oMinCornerFirst.Y) && Compare.GT(mainMinimumPoint.Y, oMinCornerFirst.Y))
            {
                planeSide = 3;
            }
            else
            {
                oSetPlane.Begin(new CoordinateSystem(new Point(), new Vector(100, 0, 0), new Vector(0, -100, 0)));
                planeSide = 1;

                oBool = true;
            }



        }

        double min_Z, max_Z;
        SortRange(oMinCornerResult_Ridge.Z, oMaxCornerResult_Ridge.Z, out max_Z, out min_Z);

        double commonPointYvalue = 0;
        double commonPointZvalue = 0;

        // These two hold the ridge Z limits, as SortRange returns them in max_Z and min_Z. Below
        // they are compared against point Z values.
        commonPointYvalue = (max_Z);
        commonPointZvalue = (min_Z);

        if (tempPolygonList.Count == 1)
        {
            Polygon tempPoly = new Polygon();
            double largeYvalue = double.MinValue;
            double zvalueSplit = 0;
            double largeYvalueInPolygonPoints = double.MinValue;

            // The first point lying strictly between the ridge Z limits sets largeYvalue and
            // zvalueSplit. If no point does, the point with the largest Y among the points at the
            // limits supplies both.
            foreach (Point Unit_point in tempPolygonList[0].Points)
            {
                if (Compare.NE(Unit_point.Z, oMinCornerResult_Ridge.Z) && Compare.NE(Unit_point.Z, oMaxCornerResult_Ridge.Z))
                {
                    largeYvalue = Unit_point.Y;
                    zvalueSplit = Unit_point.Z;
                    break;
                }
                else if (Compare.GT(Unit_point.Y, largeYvalueInPolygonPoints))
                {
                    largeYvalueInPolygonPoints = Unit_point.Y;
                    zvalueSplit = Unit_point.Z;
                }
            }

            if (Compare.EQ(largeYvalue, double.MinValue))
            {
                largeYvalue = largeYvalueInPolygonPoints;

            }
            // Checks whether the face touches either ridge Z limit. The swap below is taken only
            // when it does and the split point is not itself at a limit.
            bool EqualZvalue = false;
            foreach (Point tempPoint in tempPolygonList[0].Points)
            {
                if (Compare.EQ(tempPoint.Z, commonPointYvalue) || Compare.EQ(tempPoint.Z, commonPointZvalue))
                {
                    EqualZvalue = true;
                    break;
                }
            }

            if (Compare.NE(zvalueSplit, commonPointYvalue) && Compare.NE(zvalueSplit, commonPointZvalue) && EqualZvalue != false)
            {
                // Mirrors the face across the ridge: points at the lower Z limit move to the upper
                // one and the reverse, all at largeYvalue. Points between the limits are kept, so
                // the new face shares them with the original.
                foreach (Point Unit_point in tempPolygonList[0].Points)
                {
                    if (Compare.EQ(Unit_point.Z, oMinCornerResult_Ridge.Z))
                    {
                        tempPoly.Points.Add(new Point(Unit_point.X, largeYvalue, oMaxCornerResult_Ridge.Z));
                    }
                    else if (Compare.EQ(Unit_point.Z, oMaxCornerResult_Ridge.Z))
                    {
                        tempPoly.Points.Add(new Point(Unit_point.X, largeYvalue, oMinCornerResult_Ridge.Z));
                    }
                    else
                    {
                        tempPoly.Points.Add(Unit_point);
                    }
                }
            }
            else
            {
                // Otherwise the new face is pushed 100 past the limit the split point sits on. For
                // example, with limits 0 and 200 and a split at Z 200, the moved points get Z 300;
                // a split at any other Z gives -100.
                double newZvalue = double.MinValue;

                if (Compare.EQ(zvalueSplit, commonPointYvalue))
                {
                    newZvalue = commonPointYvalue + 100;
                }
                else
                {
                    newZvalue = commonPointZvalue - 100;
                }

                // Only points at the split Z are kept unchanged, which leaves the two faces
                // sharing an edge.
                foreach (Point Unit_point in tempPolygonList[0].Points)
                {
                    if (Compare.NE(Unit_point.Z, zvalueSplit))
                    {
                        tempPoly.Points.Add(new Point(Unit_point.X, largeYvalue, newZvalue));
                    }
                    else
                    {
                        tempPoly.Points.Add(Unit_point);
                    }
                }

            }

            // Adding the built face raises the count to two, so the same call goes on into the
            // slot export below.
            if (tempPoly.Points.Count > 0)
            {
                tempPolygonList.Add(tempPoly);
            }
        }

        if (tempPolygonList.Count == 2)
        {
            Point P1 = new Point();
            Point P2 = new Point();
            // Collects the vertices both faces share; a cut is written only when exactly two are
            // shared, meaning the faces share one edge.
            List<Point> pointinpolygonsA = new List<Point>();
            foreach (Point Unit_point in tempPolygonList[0].Points)
            {
                if (tempPolygonList[1].Points.Contains(Unit_point))
                {
                    pointinpolygonsA.Add(new Point(Unit_point));
                }
            }

            if (pointinpolygonsA.Count == 2)
            {
                // P1 is the shared point with the smaller X and P2 the one with the larger X; on
                // equal X, P1 is the first one found.
                if (Compare.GT(pointinpolygonsA[0].X, pointinpolygonsA[1].X))
                {
                    P2 = pointinpolygonsA[0];
                    P1 = pointinpolygonsA[1];
                }
                else
                {
                    P2 = pointinpolygonsA[1];
                    P1 = pointinpolygonsA[0];
                }

                // Clamping P2 to the masking solid's maximum X keeps the slot length from running
                // past that solid.
                if (Compare.GT(P2.X, moSolid.MaximumPoint.X))
                {
                    P2.X = moSolid.MaximumPoint.X;
                }

                Point oPointP1mpy = new Point();
                Point oPointP1ppy = new Point();

                double oNewNelZvalue = 0;
                double oSltHigthval = 0;
                double abgSltangle_ = 0;
                double angSltangle_ = 0;
                double SltXStart = 0;
                double SltWidth = 0;


                // Depth and Y offset are measured from P1 to the masking solid's maximum corner as
                // absolute values, so they are never negative.
                oNewNelZvalue = Math.Abs(moSolid.MaximumPoint.Z - P1.Z);
                oSltHigthval = Math.Abs(moSolid.MaximumPoint.Y - P1.Y);


                // IsNotHigher decides which face supplies the upper flank point (mpy) and which
                // supplies the lower one (ppy).
                if (IsNotHigher(tempPolygonList[0], tempPolygonList[1]))
                {
                    oPointP1mpy = GetLeftmostOtherPoint(tempPolygonList[0], P1);
                    oPointP1ppy = GetLeftmostOtherPoint(tempPolygonList[1], P1);
                }
                else
                {
                    oPointP1mpy = GetLeftmostOtherPoint(tempPolygonList[1], P1);
                    oPointP1ppy = GetLeftmostOtherPoint(tempPolygonList[0], P1);
                }

                // Flank angles in degrees: the first is measured against +Z and the second against
                // -Z. For example, a direction of (0, 10, 10) from P1 gives 45.
                abgSltangle_ = (new Vector(0, 0, 100).GetAngleBetween(new Vector(oPointP1mpy - P1)) * (180 / Math.PI));
                angSltangle_ = (new Vector(0, 0, -100).GetAngleBetween(new Vector(oPointP1ppy - P1)) * (180 / Math.PI));

                SltXStart = P1.X;
                SltWidth = Math.Abs(P2.X - P1.X);


                // When the upper flank point lies at a larger Y than P1, both angles are negated.
                // This sign later decides valley versus ridge.
                if (Compare.LT(P1.Y, oPointP1mpy.Y))
                {
                    abgSltangle_ *= -1;
                    angSltangle_ *= -1;
                }

                string cutDescription = "";
                ExportConstants.BTLProcessingsTypes _cuttingType;

                // A negative first angle gives a valley cut; zero or positive gives a ridge cut.
                // The log entry is written before the dialog check, so it appears even when that
                // cut type is not exported.
                if (Compare.LT((abgSltangle_), 0))
                {
                    _cuttingType = ExportConstants.BTLProcessingsTypes.ValleyCut;
                    cutDescription = LocalizedStrings.GetString(25312);

                    this.LogEvent(ExportConstants.eventTypes.INFO, main.Identifier.ID.ToString(), mainForm.Localization.GetText(LocalizedStrings.GetString(25337)), string.Empty, partItem.exportedPart.Identifier.ID.ToString(), partItem.exportedPart.Name, partItem.exportedPart.Profile.ProfileString);
                }
                else
                {
                    _cuttingType = ExportConstants.BTLProcessingsTypes.RidgeCut;
                    cutDescription = LocalizedStrings.GetString(25310);

                    this.LogEvent(ExportConstants.eventTypes.INFO, main.Identifier.ID.ToString(), mainForm.Localization.GetText(LocalizedStrings.GetString(25302)), string.Empty, partItem.exportedPart.Identifier.ID.ToString(), partItem.exportedPart.Name, partItem.exportedPart.Profile.ProfileString);
                }

                // Both counters and the offset shift are applied whether or not the processing is
                // added. Processing numbers can therefore skip values for cut types that are
                // turned off.
                exportedCount++;
                SltXStart += offset;

                if (
                    ((_cuttingType == ExportConstants.BTLProcessingsTypes.ValleyCut) && dialogData.exportValleyCut)
                    || ((_cuttingType == ExportConstants.BTLProcessingsTypes.RidgeCut) && dialogData.exportRidgeCut)
                   )
                {
                    // The processing name joins "C0", the plane side, the cut description, a
                    // localized separator and the running processing number.
                    string oSltStr_text = "C0" + planeSide.ToString();

                    ReferencePlane oPlane = new ReferencePlane(0, 0, 0, 100, 0, 0, 0, 100, 0);
                    partItem.AddProcessing(new Processing(oSltStr_text + cutDescription + LocalizedStrings.GetString(25151) + processingCount.ToString(), _cuttingType, planeSide, oPlane, processingCount, new ProcessingParameter[]{
                        new ProcessingParameter("StartX", SltXStart),
                        new ProcessingParameter("Z", oNewNelZvalue),
                        new ProcessingParameter("Angle1", abgSltangle_),
                        new ProcessingParameter("Angle2", angSltangle_),
                        new ProcessingParameter("Y", oSltHigthval),
                        new ProcessingParameter("Length", SltWidth)
                    }));
                }

                processingCount++;
            }
        }
        // Closes the oSetPlane view only when one of the branches above began it.
        if (oBool)
        {
            oSetPlane.End();
        }
    }

    #endregion
}
