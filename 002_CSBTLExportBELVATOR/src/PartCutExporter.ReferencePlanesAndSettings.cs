/*
 * Turns a part's cutting-plane geometry into BTL processings, either a cut or, when a cut does not
 * apply, a marking, on the shared partItem, and holds the small formatting, name-check,
 * default-setting and logging helpers the exporter uses. AddReferencePlaneProcessings opens two
 * nested SetPlane scopes, intersects the plane through p1, p2 and p3 with boundary planes placed
 * at preP1 and preP3, and derives distances and angles from the corner points it finds. Each added
 * processing is numbered with the shared processingCount, which is then incremented, and each
 * success raises exportedCount and writes a log entry. The planeSide field is left at 3 on every
 * path except the vertical one, which leaves it at 4.
 */
using System;
using System.Collections.Generic;
using System.IO;
using pelnovel;
using Tekla.Structures;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using TSM = Tekla.Structures.Model;
using CS_BTL_Export__BELVATOR_;

// ===============================================================================================
internal partial class PartCutExporter
// ===============================================================================================
{
    /// <summary>
    /// Adds one processing for the plane through p1, p2 and p3, measured against the box corners
    /// preP1 and preP3. A plane with constant Y becomes a side-4 marking; otherwise the plane's
    /// four corner points are found and clamped to the box, and a side-3 Cut is added if both
    /// angles fall within 1 to 179 degrees, else a side-3 marking. Each Begin on setPlane must be
    /// matched by one End, so all three exits call End twice.
    /// </summary>
    private void AddReferencePlaneProcessings(Point p1, Point p2, Point p3, TSM.Part tsmPart, int intVariant,
        double cs_markOffset, bool sameCoordinateSystem, Identifier ID,
        Point preP1, Point preP3)
    {
        // The five points are handed to setPlane before the first Begin, and later code reads
        // their coordinates after the two nested Begin calls.
        SetPlane setPlane = new SetPlane(model);
        setPlane.AddPoints(new Point[] { p1, p2, p3, preP3, preP1 });

        setPlane.Begin(((ModelObject)tsmPart).GetCoordinateSystem());

        // The second work plane starts at the origin unless preP3.X is negative; in that case its
        // origin moves to that X so the box's lower X bound becomes the new zero.
        Point firstPoint = new Point();
        if (Compare.LT(preP3.X, 0))
        {
            firstPoint.X = preP3.X;
        }

        // With sameCoordinateSystem the second plane is spanned by the X and Z axes; otherwise it
        // is spanned by X and Y.
        if (sameCoordinateSystem == true)
        {
            setPlane.Begin(new CoordinateSystem(new Point(firstPoint),
                new Vector(100, 0, 0), new Vector(0, 0, 100)));
        }
        else
        {
            setPlane.Begin(new CoordinateSystem(new Point(firstPoint),
                new Vector(100, 0, 0), new Vector(0, 100, 0)));
        }
        bool testMarkingsVertical = false;


        // All three points share one Y, so the plane has constant Y, and the cut-angle path below
        // would have no usable intersection lines.
        if (Compare.EQ(p1.Y, p2.Y) && Compare.EQ(p1.Y, p3.Y))
        {
            testMarkingsVertical = true;
        }

        if (testMarkingsVertical)
        {
            // The vertical branch returns early and calls setPlane.End itself, like the path at
            // the end of the method.
            LogEvent(ExportConstants.eventTypes.INFO, ID.ID.ToString(), mainForm.Localization.GetText(GUI.FILE_TEXT_NO_MARKS_REQUIRED),
                string.Empty, partItem.exportedPart.Identifier.ID.ToString(), partItem.exportedPart.Name, partItem.exportedPart.Profile.ProfileString);

            // Two NORMAL solids are built, one for each bound. The solid from the default
            // GetSolid() overload is compared against minPoint to choose between variants 4 and 3.
            Point minPoint = tsmPart.GetSolid(Solid.SolidCreationTypeEnum.NORMAL).MinimumPoint;
            Point maxPoint = tsmPart.GetSolid(Solid.SolidCreationTypeEnum.NORMAL).MaximumPoint;
            // The reference point lies at the plane's Y, so DistanceY is the gap between the
            // solid's lowest Y and the plane.
            var refPointVertical = new Point(0, p1.Y, maxPoint.Z);

            planeSide = 4;
            if (Compare.GT(tsmPart.GetSolid().MinimumPoint.Y, minPoint.Y))
            {
                intVariant = 4;
            }
            else
            {
                intVariant = 3;
            }
            double pp_XDist = maxPoint.X;
            if (intVariant == 2)
            {
                pp_XDist += offset;
            }
            // Processing ids take the form variant_side_count, for example "4_4_7" when
            // processingCount is 7.
            string processType = intVariant + "_" + planeSide;
            ReferencePlane pp_refPlane = new ReferencePlane(0, 0, 0, 100, 0, 0, 0, 100, 0);
            partItem.AddProcessing(new Processing((processType + "_" + processingCount), ExportConstants.BTLProcessingsTypes.MARKING, planeSide,
                pp_refPlane, processingCount,
                new ProcessingParameter("DistanceX", pp_XDist),
                new ProcessingParameter("DistanceY", Math.Abs(minPoint.Y - refPointVertical.Y)),
                new ProcessingParameter("InclinationY", 0),
                new ProcessingParameter("InclinationZ", 0),
                new ProcessingParameter("RotationAlongX", 90),
                new ProcessingParameter("Type", 0),
                new ProcessingParameter("Depth", cs_markOffset),
                new ProcessingParameter("Orientation", maxPoint.X)));

            processingCount++;

            LogEvent(ExportConstants.eventTypes.INFO, ID.ID.ToString(), mainForm.Localization.GetText(GUI.FILE_TEXT_COMPONENT_MARKED),
                string.Empty, partItem.exportedPart.Identifier.ID.ToString(), partItem.exportedPart.Name, partItem.exportedPart.Profile.ProfileString);
            exportedCount++;
            // Two End calls close the part coordinate system and the second plane, in reverse
            // order of the Begin calls.
            setPlane.End();
            setPlane.End();
            return;
        }

        Point planePoint = null;
        Point planePoint1 = null;
        Point planePoint2 = null;
        Point planePoint3 = null;

        // gPlane and gPlane1 have constant Y at preP1.Y and preP3.Y. Cutting the part plane with
        // them gives lineDP1Plane and lineDP2Plane, the traces of the plane on those two faces.
        GeometricPlane gPlane = new GeometricPlane(preP1, new Vector(100, 0, 0), new Vector(0, 0, 100));
        GeometricPlane gPlane1 = new GeometricPlane(preP3, new Vector(100, 0, 0), new Vector(0, 0, 100));
        // PlaneToPlane returns null for parallel planes. In that case all four points stay null
        // and the method exits at the null check below.
        Line lineDP1Plane = Intersection.PlaneToPlane(new GeometricPlane(p1, new Vector(p2 - p1), new Vector(p3 - p1)), gPlane);
        Line lineDP2Plane = Intersection.PlaneToPlane(new GeometricPlane(p1, new Vector(p2 - p1), new Vector(p3 - p1)), gPlane1);

        if (lineDP1Plane != null && lineDP2Plane != null)
        {
            try
            {

                // Despite their names, pPlanexZ and pPlane1xZ are planes of constant Z (at preP1.Z
                // and preP3.Z), and pPlane1YZ and pPlaneYZ are planes of constant X (at preP3.X
                // and preP1.X).
                GeometricPlane pPlanexZ = new GeometricPlane(preP1, new Vector(100, 0, 0), new Vector(0, 100, 0));
                GeometricPlane pPlane1xZ = new GeometricPlane(preP3, new Vector(100, 0, 0), new Vector(0, 100, 0));

                GeometricPlane pPlane1YZ = new GeometricPlane(preP3, new Vector(0, 0, 100), new Vector(0, 100, 0));
                GeometricPlane pPlaneYZ = new GeometricPlane(preP1, new Vector(0, 0, 100), new Vector(0, 100, 0));

                // Corner layout: planePoint and planePoint2 lie on the preP1.Y trace at the Z
                // levels of preP1 and preP3. planePoint1 and planePoint3 lie on the preP3.Y trace
                // at those same Z levels.
                planePoint = Intersection.LineToPlane(lineDP1Plane, pPlanexZ);
                planePoint2 = Intersection.LineToPlane(lineDP1Plane, pPlane1xZ);
                planePoint3 = Intersection.LineToPlane(lineDP2Plane, pPlane1xZ);
                planePoint1 = Intersection.LineToPlane(lineDP2Plane, pPlanexZ);

                // A trace that runs parallel to the constant-Z planes has no such intersection, so
                // these points are taken on the constant-X planes instead.
                if (planePoint == null) planePoint = Intersection.LineToPlane(lineDP1Plane, pPlane1YZ);
                if (planePoint2 == null) planePoint2 = Intersection.LineToPlane(lineDP1Plane, pPlaneYZ);
                if (planePoint3 == null) planePoint3 = Intersection.LineToPlane(lineDP2Plane, pPlaneYZ);
                if (planePoint1 == null) planePoint1 = Intersection.LineToPlane(lineDP2Plane, pPlane1YZ);

                // evtl angleichen, falls planePoint gegen unendlich gehen
                bool smallX_PP_PP3 = Compare.LT(planePoint1.X, 0) && Compare.LT(planePoint.X, 0);
                bool largeX_PP_PP3 = Compare.GT(planePoint1.X, preP1.X) && Compare.GT(planePoint.X, preP1.X);
                bool smallX_PP1_PP3 = Compare.LT(planePoint1.X, 0) && Compare.LT(planePoint3.X, 0);
                bool largeX_PP1_PP3 = Compare.GT(planePoint1.X, preP1.X) && Compare.GT(planePoint3.X, preP1.X);
                bool smallZ_PP_PP3 = Compare.LT(planePoint1.Z, preP3.Z) && Compare.LT(planePoint3.Z, preP3.Z);
                bool largeZ_PP_PP3 = Compare.GT(planePoint1.Z, preP1.Z) && Compare.GT(planePoint3.Z, preP1.Z);
                bool smallZ_PP1_PP3 = Compare.LT(planePoint2.Z, preP3.Z) && Compare.LT(planePoint.Z, preP3.Z);
                bool largeZ_PP1_PP3 = Compare.GT(planePoint2.Z, preP1.Z) && Compare.GT(planePoint.Z, preP1.Z);
                bool smallIdentityFitX = Compare.LT(planePoint.X, 0) && Compare.LT(planePoint2.X, 0);
                bool largeIdentityFitX = Compare.GT(planePoint.X, preP1.X) && Compare.GT(planePoint2.X, preP1.X);


                // The flags mark pairs of corners lying beyond X = 0, X = preP1.X, Z = preP3.Z or
                // Z = preP1.Z. Each corner is then moved back onto the boundary it crosses by
                // re-intersecting its trace, or the line through the paired corners, with that
                // boundary plane. For planePoint the first flag that is true wins.
                if (smallX_PP_PP3)
                {
                    planePoint = Intersection.LineToPlane(lineDP1Plane, pPlane1YZ);
                }
                else if (largeX_PP_PP3)
                {
                    planePoint = Intersection.LineToPlane(lineDP1Plane, pPlaneYZ);
                }
                else if (largeZ_PP1_PP3)
                {
                    planePoint = Intersection.LineToPlane(new Line(planePoint, planePoint1), pPlanexZ);
                }
                else if (smallZ_PP1_PP3)
                {
                    planePoint = Intersection.LineToPlane(new Line(planePoint, planePoint1), pPlane1xZ);
                }
                else if (largeIdentityFitX)
                {
                    planePoint = Intersection.LineToPlane(new Line(planePoint, planePoint1), pPlaneYZ);
                }
                else if (smallIdentityFitX)
                {
                    planePoint = Intersection.LineToPlane(new Line(planePoint, planePoint1), pPlane1YZ);
                }

                // planePoint2 is corrected only by the Z flags and the identity-fit X flags. The
                // line used is built from planePoint2 and planePoint3.
                if (largeZ_PP1_PP3)
                {
                    planePoint2 = Intersection.LineToPlane(new Line(planePoint2, planePoint3), pPlanexZ);
                }
                else if (smallZ_PP1_PP3)
                {
                    planePoint2 = Intersection.LineToPlane(new Line(planePoint2, planePoint3), pPlane1xZ);
                }
                else if (largeIdentityFitX)
                {
                    planePoint2 = Intersection.LineToPlane(new Line(planePoint2, planePoint3), pPlaneYZ);
                }
                else if (smallIdentityFitX)
                {
                    planePoint2 = Intersection.LineToPlane(new Line(planePoint2, planePoint3), pPlane1YZ);
                }

                // planePoint3 uses the line through planePoint2 and planePoint3 as it stands at
                // this point, so it already includes any planePoint2 change made just above.
                if (largeZ_PP_PP3)
                {
                    planePoint3 = Intersection.LineToPlane(new Line(planePoint2, planePoint3), pPlanexZ);
                }
                else if (smallZ_PP_PP3)
                {
                    planePoint3 = Intersection.LineToPlane(new Line(planePoint2, planePoint3), pPlane1xZ);
                }
                else if (smallX_PP1_PP3)
                {
                    planePoint3 = Intersection.LineToPlane(new Line(planePoint2, planePoint3), pPlane1YZ);
                }
                else if (largeX_PP1_PP3)
                {
                    planePoint3 = Intersection.LineToPlane(new Line(planePoint2, planePoint3), pPlaneYZ);
                }

                // planePoint1 is corrected last, so its line through planePoint and planePoint1
                // uses the already corrected planePoint.
                if (smallX_PP_PP3)
                {
                    planePoint1 = Intersection.LineToPlane(lineDP2Plane, pPlane1YZ);
                }
                else if (largeX_PP_PP3)
                {
                    planePoint1 = Intersection.LineToPlane(lineDP2Plane, pPlaneYZ);
                }
                else if (largeZ_PP_PP3)
                {
                    planePoint1 = Intersection.LineToPlane(new Line(planePoint, planePoint1), pPlanexZ);
                }
                else if (smallZ_PP_PP3)
                {
                    planePoint1 = Intersection.LineToPlane(new Line(planePoint, planePoint1), pPlane1xZ);
                }
                else if (smallX_PP1_PP3)
                {
                    planePoint1 = Intersection.LineToPlane(new Line(planePoint, planePoint1), pPlane1YZ);
                }
                else if (largeX_PP1_PP3)
                {
                    planePoint1 = Intersection.LineToPlane(new Line(planePoint, planePoint1), pPlaneYZ);
                }
            }
            catch (Exception)
            {
            }
        }
        // An exception in the block above leaves some corners null. planePoint3 is not checked
        // here because the code below does not read it.
        if ((planePoint == null) || (planePoint2 == null) || (planePoint1 == null))
        {
            setPlane.End();
            setPlane.End();
            return;
        }
        bool evaluation = false;
        planeSide = 3;
        // vectorBC runs along the preP1.Y trace, from the preP1.Z level to the preP3.Z level.
        Vector vectorBC = new Vector(planePoint2 - planePoint);
        Vector vectorBCNormalized = new Vector((Point)Geo.GetNormalVectorInPlane(vectorBC, new Vector(100, 0, 100)));
        double pp_XDist_ = planePoint.X;
        // The Z and Y offsets of planePoint from preP1 become DistanceY and InclinationY
        // respectively.
        double pp_YDist_ = Math.Abs(preP1.Z - planePoint.Z);
        double pp_ZDist_ = Math.Abs(preP1.Y - planePoint.Y);
        // The X angle is the angle between the part's X axis and the trace, in degrees. For
        // example, a trace along (1, 0, 1) gives 45.
        double pp_XRot_ = GeometryExtensions.ToDegrees(new Vector(100, 0, 0).GetAngleBetween(vectorBC));
        double pp_YRot_ = GeometryExtensions.ToDegrees(vectorBCNormalized.GetAngleBetween(new Vector((Point)Geo.GetNormalVectorInPlane(vectorBC, new Vector(planePoint1 - planePoint)))));
        // Variant 1 measures from the opposite end of the part. Both angles are mirrored, so 60
        // becomes 120, and DistanceX is shifted by offset.
        if (intVariant == 1)
        {
            pp_YRot_ = 180 - pp_YRot_;
            pp_XRot_ = 180 - pp_XRot_;
            pp_XDist_ += offset;
        }
        // The Cut is added only when both angles fall between 1 and 179 degrees. Angles near 0 or
        // 180 fall through to the marking below.
        if (GeometryExtensions.IsWithinRange(1, 179, pp_XRot_, true, true)
            && GeometryExtensions.IsWithinRange(1, 179, pp_YRot_, true, true))
        {
            string processType = intVariant + "_" + planeSide;

            ReferencePlane pp_refPlane = new ReferencePlane(0, 0, 0, 100, 0, 0, 0, 100, 0);
            partItem.AddProcessing(new Processing((processType + "_" + processingCount), ExportConstants.BTLProcessingsTypes.Cut, planeSide,
                pp_refPlane, processingCount,
                new ProcessingParameter("DistanceX", pp_XDist_),
                new ProcessingParameter("DistanceY", pp_YDist_),
                new ProcessingParameter("InclinationY", pp_ZDist_),
                new ProcessingParameter("InclinationZ", pp_XRot_),
                new ProcessingParameter("RotationAlongX", pp_YRot_)));

            processingCount++;

            LogEvent(ExportConstants.eventTypes.INFO, ID.ID.ToString(), mainForm.Localization.GetText(GUI.FILE_TEXT_COMPONENT_MARKED),
                string.Empty, partItem.exportedPart.Identifier.ID.ToString(), partItem.exportedPart.Name, partItem.exportedPart.Profile.ProfileString);
            exportedCount++;
            evaluation = true;
        }
        // This path logs "no marks required" and still adds a side-3 marking built from the corner
        // points.
        if (!evaluation)
        {
            LogEvent(ExportConstants.eventTypes.INFO, ID.ID.ToString(), mainForm.Localization.GetText(GUI.FILE_TEXT_NO_MARKS_REQUIRED),
                string.Empty, partItem.exportedPart.Identifier.ID.ToString(), partItem.exportedPart.Name, partItem.exportedPart.Profile.ProfileString);

            planeSide = 3;
            // Here DistanceX is taken from planePoint2, the preP3.Z-level corner, and the X angle
            // is fixed at 0.
            pp_XDist_ = planePoint2.X;
            pp_YDist_ = Math.Abs(preP1.Z - planePoint.Z);
            pp_ZDist_ = Math.Abs(preP1.Y - planePoint.Y);
            pp_XRot_ = 0;
            pp_YRot_ = GeometryExtensions.ToDegrees(new Vector(0, 0, 100).GetAngleBetween(new Vector(planePoint1 - planePoint)));
            double pp_XHeelCut_ = 0;
            // Depth is the Y gap between the two corners at the preP1.Z level. Orientation is the
            // box length along X between preP3 and preP1.
            double pp_YHeelCut_ = Math.Abs(planePoint.Y - planePoint1.Y);
            double pp_ZHeelCut_ = Math.Abs(preP1.X - preP3.X);

            var solid = tsmPart.GetSolid();
            // The test segment runs in Y at X = min X + 1, from the corner planePoint to 10 below
            // the solid's lowest Y, and shows whether material lies on that side.
            var list = tsmPart.GetSolid().Intersect(new LineSegment(new Point(solid.MinimumPoint.X + 1, planePoint.Y, planePoint.Z), new Point(solid.MinimumPoint.X + 1, solid.MinimumPoint.Y - 10, planePoint.Z)));

            intVariant = 3;
            // The && operators bind before ||. Variant 4 is chosen when the segment hits the solid
            // while planePoint.Z <= planePoint1.Z, or when it misses while planePoint.Z >=
            // planePoint1.Z; otherwise the variant is 3.
            if (Compare.LE(planePoint.Z, planePoint1.Z) && list != null && list.Count > 0 ||
                Compare.GE(planePoint.Z, planePoint1.Z) && (list == null || list.Count == 0))
            {
                intVariant = 4;
            }
            string processType = intVariant + "_" + planeSide;

            ReferencePlane pp_refPlane = new ReferencePlane(0, 0, 0, 100, 0, 0, 0, 100, 0);
            partItem.AddProcessing(new Processing((processType + "_" + processingCount), ExportConstants.BTLProcessingsTypes.MARKING, planeSide,
                pp_refPlane, processingCount,
                new ProcessingParameter("DistanceX", pp_XDist_),
                new ProcessingParameter("DistanceY", pp_YDist_),
                new ProcessingParameter("InclinationY", pp_ZDist_),
                new ProcessingParameter("InclinationZ", pp_XRot_),
                new ProcessingParameter("RotationAlongX", pp_YRot_),
                new ProcessingParameter("Type", pp_XHeelCut_),
                new ProcessingParameter("Depth", pp_YHeelCut_),
                new ProcessingParameter("Orientation", pp_ZHeelCut_)));

            processingCount++;
            LogEvent(ExportConstants.eventTypes.INFO, ID.ID.ToString(), mainForm.Localization.GetText(GUI.FILE_TEXT_COMPONENT_MARKED),
                string.Empty, partItem.exportedPart.Identifier.ID.ToString(), partItem.exportedPart.Name, partItem.exportedPart.Profile.ProfileString);
            exportedCount++;
        }
        // Both the cut and the marking path leave planeSide at 3 and close the two plane scopes
        // opened at the start.
        planeSide = 3;
        setPlane.End();
        setPlane.End();

    }



    /// <summary>
    /// Writes p's coordinates into the Point object that target already references, so every holder
    /// of that object sees the new values. A null target throws on the first assignment.
    /// </summary>
    private void CopyPointInto(Point p, ref Point target)
    {
        Point current = target;
        current.X = p.X;
        current.Y = p.Y;
        current.Z = p.Z;
    }

    /// <summary>
    /// Adds a side-2 Cut at DistanceX x, with 90-degree InclinationZ and RotationAlongX, only when
    /// the solid meets the plane of constant X at coordinate y. The three points given to Intersect
    /// all have X = y.
    /// </summary>
    private void AddIntersectionProcessing(double x, double y, int i, TSM.Solid solid, double markOffset)
    {
        string ProcessType = i + "_2";
        var list3 = solid.Intersect(new Point(y, 0, 0), new Point(y, 0, 10), new Point(y, 10, 0));
        if (list3 != null && list3.Count > 0)
        {
            ReferencePlane pp_refPlane = new ReferencePlane(0, 0, 0, 100, 0, 0, 0, 100, 0);
            partItem.AddProcessing(new Processing((ProcessType + "_" + processingCount), ExportConstants.BTLProcessingsTypes.Cut, 2,
                pp_refPlane, processingCount,
                new ProcessingParameter("DistanceX", x),
                new ProcessingParameter("DistanceY", 0),
                new ProcessingParameter("InclinationY", 0),
                new ProcessingParameter("InclinationZ", 90),
                new ProcessingParameter("RotationAlongX", 90)));
            processingCount++;
        }
    }


    /// <summary>
    /// Converts a length to a fixed-point string with dialogData.scale decimals, padded with zeros
    /// to eight characters.
    /// </summary>
    private string FormatNumber(double wert)
    {
        string newValue = "";
        // With scale 2, 12.3 becomes 1230 and the result is "00001230". Values with eight or more
        // digits get no padding and are not cut short.
        int ganzzahl = (int)Math.Round(Math.Round(wert, dialogData.scale) * Math.Pow(10, dialogData.scale));
        string valString = ganzzahl + "";
        // For negative values the minus sign counts toward the length, so -5 at scale 0 becomes
        // "000000-5".
        int offset = 8 - valString.Length;
        for (int i = 0; i < offset; i++)
        {
            newValue += "0";
        }
        return "" + newValue + valString;
    }


    /// <summary>
    /// Pads one-character names to two characters, so "7" becomes "07". Empty and longer strings
    /// are returned unchanged.
    /// </summary>
    private static string NormalizeName(string wert)
    {
        string newValue = "";
        if (wert.Length == 1)
        {
            newValue += "0";
        }
        return newValue + wert;
    }

    /// <summary>
    /// Splits input at single spaces, upper-cases each word, and keeps only words not already
    /// present in ProcessingKeywords or knownPartNames. Each rejected word adds a message to
    /// errorMessages.
    /// </summary>
    private List<string> SplitNames(string input, string lastPart)
    {
        List<string> buffer = new List<string>();

        // Tokens equal to Constants.DEF_STR are skipped without any error.
        foreach (string temp in input.Split(' '))
        {
            if (temp != Constants.DEF_STR)
            {
                // The check runs against knownPartNames before this call's words are added. As a
                // result, a word repeated within one input is kept twice.
                if (!(ProcessingKeywords.Contains(temp.ToUpper()) || knownPartNames.Contains(temp.ToUpper())))
                {
                    buffer.Add(temp.ToUpper());
                }
                else
                {
                    string errMessage = mainForm.Localization.GetText("FILE_MARK_DOUBLED_ERR") + temp;
                    errorMessages.Add(errMessage);
                }
            }
        }
        // lastPart is appended as given, without upper-casing or the duplicate check.
        buffer.Add(lastPart);

        // Registering the kept names lets later calls reject them as duplicates.
        knownPartNames.AddRange(buffer);
        return buffer;
    }


    /// <summary>
    /// Starts with the path separator so it can be appended directly to a directory path.
    /// </summary>
    private static readonly string FILE_EXPORT_FILE_NAME = Path.DirectorySeparatorChar + ExportConstants.defaultExportFileName;

    /// <summary>
    /// Fills only the settings still holding their default sentinel: a part filter of 0, scale 2
    /// (the decimal count FormatNumber uses), and an export file in the current working directory.
    /// </summary>
    private void ApplyDefaultSettings()
    {
        SetIntIfDefault(ref dialogData.partFilter, 0);
        SetIntIfDefault(ref dialogData.scale, 2);
        SetStringIfDefault(ref dialogData.exportPath, (Directory.GetCurrentDirectory() + FILE_EXPORT_FILE_NAME));
    }


    /// <summary>
    /// Replaces value with the given default only if it still equals the Constants.DEF sentinel;
    /// any other value, including 0, is kept.
    /// </summary>
    private void SetIntIfDefault(ref int value, int voreingestellterWert)
    {
        if (Compare.EQ(value, Constants.DEF))
        {
            value = voreingestellterWert;
        }
    }


    /// <summary>
    /// Same sentinel rule as SetIntIfDefault, for double fields compared through Compare.EQ.
    /// </summary>
    private void SetDoubleIfDefault(ref double value, double voreingestellterWert)
    {
        if (Compare.EQ(value, Constants.DEF))
        {
            value = voreingestellterWert;
        }
    }


    /// <summary>
    /// Replaces value only if it equals Constants.DEF_STR.
    /// </summary>
    private void SetStringIfDefault(ref string value, string voreingestellterWert)
    {
        if (value == Constants.DEF_STR)
        {
            value = voreingestellterWert;
        }
    }

    /// <summary>
    /// Writes the event to the log file first and then refreshes the log window's text, so the
    /// window shows the entry just added.
    /// </summary>
    private void LogEvent(ExportConstants.eventTypes type, string description, string descriptionLabel, string assemblyMark, string assemblyMarkLabel, string partLabel, string profileLabel)
    {
        logFile.AddEvent(type, description, descriptionLabel, assemblyMark, assemblyMarkLabel, partLabel, profileLabel);
        logForm.AddLogFormText();
    }
}
