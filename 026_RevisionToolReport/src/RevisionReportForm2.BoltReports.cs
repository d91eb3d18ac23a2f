/*
 * Writes rows for a revision report to a database through ExecuteSql, and collects geometric sums
 * and extents of model parts. Four small writers each run SQL text fetched from ResourceLoader by
 * a fixed key. Three bolt reporters read a bolt group's settings and connected part IDs, call
 * Select on it, and splice about three dozen values into one SQL statement with string.Format. The
 * geometry helpers return coordinate sums, point counts, start and end points and bounding boxes
 * through ref parameters, so the caller owns those variables and their starting values.
 * SumSolidVertices uses CoordinatePlane in a fixed order: AddArrayList, Begin, End, then
 * RemoveAllPoints.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Tekla.Structures;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Dialog;

partial class RevisionReportForm2 : ApplicationFormBase
{
    /// <summary>
    /// x, y, z and countOfVertexesOfClosedSurface are added to, not reset, so the caller's starting
    /// values carry through. pointCenter must be an existing Point, because its fields are assigned
    /// directly.
    /// </summary>
    private void SumSolidVertices(ref double x, ref double y, ref double z, ref int countOfVertexesOfClosedSurface, Part part, ref Point pointCenter)
    {
        ArrayList vertexes = new ArrayList();
        Solid partSolid = part.GetSolid();
        Tekla.Structures.Solid.FaceEnumerator partFaces = partSolid.GetFaceEnumerator();
        // Walks every face, every loop of that face and every vertex of that loop. A corner shared
        // by several faces is therefore added once for each loop that holds it. For example, a
        // solid whose faces are six loops of four corners adds 24 points and raises the count by
        // 24.
        while (partFaces.MoveNext())
        {
            Tekla.Structures.Solid.Face face = partFaces.Current as Tekla.Structures.Solid.Face;
            if (face != null)
            {
                Tekla.Structures.Solid.LoopEnumerator loops = face.GetLoopEnumerator();
                while (loops.MoveNext())
                {
                    Tekla.Structures.Solid.Loop loop = loops.Current as Tekla.Structures.Solid.Loop;
                    if (loop != null)
                    {
                        Tekla.Structures.Solid.VertexEnumerator vertexes2 = loop.GetVertexEnumerator();
                        while (vertexes2.MoveNext())
                        {
                            Point p = vertexes2.Current as Point;
                            if (p != null)
                            {
                                x = x + p.X;
                                y = y + p.Y;
                                z = z + p.Z;

                                // Only non-null points are stored, so the later cast back to Point
                                // in the second loop always yields a point.
                                vertexes.Add(p);
                                countOfVertexesOfClosedSurface = countOfVertexesOfClosedSurface + 1;
                            }
                        }

                    }
                }
            }
        }

        // The same points are handed to CoordinatePlane and summed again between Begin and End,
        // with the part's own coordinate system passed to Begin. RemoveAllPoints must follow End,
        // so these points do not stay registered for the next call.
        CoordinatePlane.AddArrayList(vertexes);
        CoordinatePlane.Begin(part.GetCoordinateSystem());
        double localSumX = 0;
        double localSumY = 0;
        double localSumZ = 0;
        // localSumX/Y/Z start at zero and are kept apart from x, y and z. Only they reach
        // pointCenter.
        for (int i = 0; i < vertexes.Count; i++)
        {
            Point p = vertexes[i] as Point;
            localSumX = localSumX + p.X;
            localSumY = localSumY + p.Y;
            localSumZ = localSumZ + p.Z;
        }
        CoordinatePlane.End();
        CoordinatePlane.RemoveAllPoints();
        // pointCenter receives raw sums, not a mean. Dividing by the number of points gathered in
        // this call gives an average.
        pointCenter.X = localSumX;
        pointCenter.Y = localSumY;
        pointCenter.Z = localSumZ;
    }

    /// <summary>
    /// Any exception from the fetch or from ExecuteSql is swallowed, so a failed statement is
    /// silent to the caller.
    /// </summary>
    private void WriteIntro()
    {
        try
        {
            ExecuteSql(ResourceLoader.GetSharedValue(9874));

        }
        catch
        {
        }
    }

    private void WriteOutro()
    {
        try
        {
            ExecuteSql(ResourceLoader.GetSharedValue(10582));

        }
        catch
        {
        }
    }

    /// <summary>
    /// The three statements share one try block, so if the first or second fails, the ones after it
    /// are skipped without notice.
    /// </summary>
    private void WriteBodyLines()
    {
        try
        {
            ExecuteSql(ResourceLoader.GetSharedValue(10847));
            ExecuteSql(ResourceLoader.GetSharedValue(12160));
            ExecuteSql(ResourceLoader.GetSharedValue(12213));
        }
        catch
        {
        }
    }

    /// <summary>
    /// Runs one stored statement and, like the other writers, ignores any failure.
    /// </summary>
    private void WriteSummary()
    {
        try
        {
            ExecuteSql(ResourceLoader.GetSharedValue(12120));
        }
        catch
        {
        }
    }

    /// <summary>
    /// Builds and runs one INSERT-style statement for a bolt array. revi is passed into the
    /// statement unchanged, and any error during formatting or execution is shown in a message box
    /// rather than thrown.
    /// </summary>
    private void ReportBoltArray(BoltArray bgroup, int revi)
    {
        // xB/yB/zB hold the sum of the two defining positions, which is twice their midpoint. For
        // example, first (0,0,0) and second (100,0,0) give xB = 100.
        double xB = bgroup.FirstPosition.X + bgroup.SecondPosition.X;
        double yB = bgroup.FirstPosition.Y + bgroup.SecondPosition.Y;
        double zB = bgroup.FirstPosition.Z + bgroup.SecondPosition.Z;
        // -100 stays as the ID when the group has fewer than three extra parts or an entry is not
        // a Part.
        int firstOtherPartId = -100;
        int secondOtherPartId = -100;
        int thirdOtherPartId = -100;
        string distancesX = "";
        string distancesY = "";
        int bolcountx = bgroup.GetBoltDistXCount();
        int bolcounty = bgroup.GetBoltDistYCount();
        int ibol;
        double bolvall;
        for (ibol = 0; ibol < bolcountx; ibol++)
        {
            bolvall = bgroup.GetBoltDistX(ibol);
            // Each spacing is appended with no separator, in the current culture's number format.
            // For example, spacings 50 and 75 give "5075".
            distancesX = distancesX + bolvall.ToString();
        }
        int jbol;
        double bolvall2;
        for (jbol = 0; jbol < bolcounty; jbol++)
        {
            bolvall2 = bgroup.GetBoltDistY(jbol);
            distancesY = distancesY + bolvall2.ToString();
        }

        // Each index is read inside its own try, so an out-of-range index, a non-Part entry (null
        // after the cast) or a null list leaves only that ID at -100.
        ArrayList parts = bgroup.GetOtherPartsToBolt();
        Part firstOtherPart;
        try
        {
            firstOtherPart = parts[0] as Part;
            firstOtherPartId = firstOtherPart.Identifier.ID;
        }
        catch
        {
        }
        Part secondOtherPart;
        try
        {
            secondOtherPart = parts[1] as Part;
            secondOtherPartId = secondOtherPart.Identifier.ID;
        }
        catch
        {
        }
        Part thirdOtherPart;
        try
        {
            thirdOtherPart = parts[2] as Part;
            thirdOtherPartId = thirdOtherPart.Identifier.ID;
        }
        catch
        {
        }

        // boltdensity starts at 0 and is passed by ref, so 0 is what gets reported if the property
        // call leaves it unchanged.
        double boltdensity = 0;
        bgroup.GetReportProperty(ResourceLoader.GetSharedValue(21132), ref boltdensity);
        // Select runs after the positions, spacings and other parts above have been read, so those
        // values come from the object as passed in.
        bgroup.Select();
        try
        {
            // The prefix and format come from the same keys as in ReportBoltXYList, so both
            // methods must keep their 37 arguments in the same order for the shared placeholders.
            string sqlstring2 = ResourceLoader.GetSharedValue(21131);
            string sqlPrefix = sqlstring2;
            string format = ResourceLoader.GetSharedValue(21877);
            // Order defines placeholder indexes 0 to 36. Each true/false flag becomes one of two
            // stored strings. Only the six rounded coordinates pass through Replace(',', '.'). For
            // example, 1234.5678 formatted as "1234,5678" in a comma-decimal culture becomes
            // "1234.5678", while density, spacings and tolerance keep the current culture's
            // format.
            object[] args = new object[]
            {
                bgroup.Identifier.ID,
                bgroup.BoltSize,
                bgroup.BoltStandard,
                bgroup.BoltType.ToString(),
                boltdensity.ToString(),
                bgroup.BoltPositions.Count,
                ResourceLoader.GetSharedValue(21534),
                distancesX,
                distancesY,
                bgroup.Tolerance,
                bgroup.HoleType.ToString(),
                bgroup.SlottedHoleX,
                bgroup.SlottedHoleY,
                bgroup.RotateSlots.ToString(),
                bgroup.Bolt ? ResourceLoader.GetSharedValue(3623) : ResourceLoader.GetSharedValue(3620),
                bgroup.Washer1 ? ResourceLoader.GetSharedValue(3623) : ResourceLoader.GetSharedValue(3620),
                bgroup.Hole1 ? ResourceLoader.GetSharedValue(3623) : ResourceLoader.GetSharedValue(3620),
                bgroup.Hole2 ? ResourceLoader.GetSharedValue(3623) : ResourceLoader.GetSharedValue(3620),
                bgroup.Hole3 ? ResourceLoader.GetSharedValue(3623) : ResourceLoader.GetSharedValue(3620),
                bgroup.Hole4 ? ResourceLoader.GetSharedValue(3623) : ResourceLoader.GetSharedValue(3620),
                bgroup.Hole5 ? ResourceLoader.GetSharedValue(3623) : ResourceLoader.GetSharedValue(3620),
                bgroup.Washer2 ? ResourceLoader.GetSharedValue(3623) : ResourceLoader.GetSharedValue(3620),
                bgroup.Washer3 ? ResourceLoader.GetSharedValue(3623) : ResourceLoader.GetSharedValue(3620),
                bgroup.Nut1 ? ResourceLoader.GetSharedValue(3623) : ResourceLoader.GetSharedValue(3620),
                bgroup.Nut2 ? ResourceLoader.GetSharedValue(3623) : ResourceLoader.GetSharedValue(3620),
                Math.Round(xB, 6).ToString().Replace(',', '.'),
                Math.Round(yB, 6).ToString().Replace(',', '.'),
                Math.Round(zB, 6).ToString().Replace(',', '.'),
                bgroup.PartToBoltTo.Identifier.ID,
                bgroup.PartToBeBolted.Identifier.ID,
                firstOtherPartId, secondOtherPartId, thirdOtherPartId,
                revi,
                Math.Round(bgroup.FirstPosition.X, 6).ToString().Replace(',', '.'),
                Math.Round(bgroup.FirstPosition.Y, 6).ToString().Replace(',', '.'),
                Math.Round(bgroup.FirstPosition.Z, 6).ToString().Replace(',', '.')
            };
            // The statement is the stored prefix followed by the filled format. Fewer arguments
            // than the highest placeholder raise a FormatException, which is caught below.
            sqlstring2 = sqlPrefix + string.Format(format, args);
            ExecuteSql(sqlstring2);
        }
        catch (Exception ex)
        {
            // Shows the full exception text and returns. No row is written for this group, and the
            // caller is not told.
            MessageBox.Show(ex.ToString());
        }
    }

    /// <summary>
    /// Same steps as ReportBoltArray for a circular bolt group, but it uses its own prefix and
    /// format keys. It sends NumberOfBolts and Diameter where the array sends position count and
    /// X/Y spacings, which gives 36 arguments, indexes 0 to 35.
    /// </summary>
    private void ReportBoltCircle(BoltCircle bcircle, int revi)
    {
        double xB;
        double yB;
        double zB;
        // As in the array case, the result is the sum of the two positions, not their midpoint.
        xB = bcircle.FirstPosition.X + bcircle.SecondPosition.X;
        yB = bcircle.FirstPosition.Y + bcircle.SecondPosition.Y;
        zB = bcircle.FirstPosition.Z + bcircle.SecondPosition.Z;
        int firstOtherPartId = -100;
        int secondOtherPartId = -100;
        int thirdOtherPartId = -100;
        // Missing or non-Part entries leave the matching ID at -100, as in ReportBoltArray.
        ArrayList parts = bcircle.GetOtherPartsToBolt();
        Part firstOtherPart;
        try
        {
            firstOtherPart = parts[0] as Part;
            firstOtherPartId = firstOtherPart.Identifier.ID;
        }
        catch
        {
        }
        Part secondOtherPart;
        try
        {
            secondOtherPart = parts[1] as Part;
            secondOtherPartId = secondOtherPart.Identifier.ID;
        }
        catch
        {
        }
        Part thirdOtherPart;
        try
        {
            thirdOtherPart = parts[2] as Part;
            thirdOtherPartId = thirdOtherPart.Identifier.ID;
        }
        catch
        {
        }

        double boltdensity = 0;
        bcircle.GetReportProperty(ResourceLoader.GetSharedValue(21132), ref boltdensity);
        bcircle.Select();
        try
        {
            string sqlstring2 = ResourceLoader.GetSharedValue(21540);
            string sqlPrefix = sqlstring2;
            string format = ResourceLoader.GetSharedValue(22271);
            // The seventh argument is a stored string with its own key, and Diameter follows it
            // directly. The format text under key 22271 must match this shorter argument order.
            object[] args = new object[]
            {
                bcircle.Identifier.ID,
                bcircle.BoltSize,
                bcircle.BoltStandard,
                bcircle.BoltType.ToString(),
                boltdensity.ToString(),
                bcircle.NumberOfBolts,
                ResourceLoader.GetSharedValue(22936),
                bcircle.Diameter,
                bcircle.Tolerance,
                bcircle.HoleType.ToString(),
                bcircle.SlottedHoleX,
                bcircle.SlottedHoleY,
                bcircle.RotateSlots.ToString(),
                bcircle.Bolt ? ResourceLoader.GetSharedValue(3623) : ResourceLoader.GetSharedValue(3620),
                bcircle.Washer1 ? ResourceLoader.GetSharedValue(3623) : ResourceLoader.GetSharedValue(3620),
                bcircle.Hole1 ? ResourceLoader.GetSharedValue(3623) : ResourceLoader.GetSharedValue(3620),
                bcircle.Hole2 ? ResourceLoader.GetSharedValue(3623) : ResourceLoader.GetSharedValue(3620),
                bcircle.Hole3 ? ResourceLoader.GetSharedValue(3623) : ResourceLoader.GetSharedValue(3620),
                bcircle.Hole4 ? ResourceLoader.GetSharedValue(3623) : ResourceLoader.GetSharedValue(3620),
                bcircle.Hole5 ? ResourceLoader.GetSharedValue(3623) : ResourceLoader.GetSharedValue(3620),
                bcircle.Washer2 ? ResourceLoader.GetSharedValue(3623) : ResourceLoader.GetSharedValue(3620),
                bcircle.Washer3 ? ResourceLoader.GetSharedValue(3623) : ResourceLoader.GetSharedValue(3620),
                bcircle.Nut1 ? ResourceLoader.GetSharedValue(3623) : ResourceLoader.GetSharedValue(3620),
                bcircle.Nut2 ? ResourceLoader.GetSharedValue(3623) : ResourceLoader.GetSharedValue(3620),
                Math.Round(xB, 6).ToString().Replace(',', '.'),
                Math.Round(yB, 6).ToString().Replace(',', '.'),
                Math.Round(zB, 6).ToString().Replace(',', '.'),
                bcircle.PartToBoltTo.Identifier.ID,
                bcircle.PartToBeBolted.Identifier.ID,
                firstOtherPartId, secondOtherPartId, thirdOtherPartId,
                revi,
                Math.Round(bcircle.FirstPosition.X, 6).ToString().Replace(',', '.'),
                Math.Round(bcircle.FirstPosition.Y, 6).ToString().Replace(',', '.'),
                Math.Round(bcircle.FirstPosition.Z, 6).ToString().Replace(',', '.')
            };
            sqlstring2 = sqlPrefix + string.Format(format, args);
            ExecuteSql(sqlstring2);
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.ToString());
        }
    }

    /// <summary>
    /// Follows ReportBoltArray line for line with the same prefix and format keys. Only the stored
    /// string in the seventh argument differs, so changing one argument list means changing the
    /// other.
    /// </summary>
    private void ReportBoltXYList(BoltXYList bxy, int revi)
    {
        double xB = bxy.FirstPosition.X + bxy.SecondPosition.X;
        double yB = bxy.FirstPosition.Y + bxy.SecondPosition.Y;
        double zB = bxy.FirstPosition.Z + bxy.SecondPosition.Z;
        int firstOtherPartId = -100;
        int secondOtherPartId = -100;
        int thirdOtherPartId = -100;
        string distancesX = "";
        string distancesY = "";
        int bolcountx = bxy.GetBoltDistXCount();
        int bolcounty = bxy.GetBoltDistYCount();
        int ibol;
        double bolvall;
        // Spacings are joined with no separator, as in ReportBoltArray.
        for (ibol = 0; ibol < bolcountx; ibol++)
        {
            bolvall = bxy.GetBoltDistX(ibol);
            distancesX = distancesX + bolvall.ToString();
        }
        int jbol;
        double bolvall2;
        for (jbol = 0; jbol < bolcounty; jbol++)
        {
            bolvall2 = bxy.GetBoltDistY(jbol);
            distancesY = distancesY + bolvall2.ToString();
        }

        ArrayList parts = bxy.GetOtherPartsToBolt();
        Part firstOtherPart;
        try
        {
            firstOtherPart = parts[0] as Part;
            firstOtherPartId = firstOtherPart.Identifier.ID;
        }
        catch
        {
        }
        Part secondOtherPart;
        try
        {
            secondOtherPart = parts[1] as Part;
            secondOtherPartId = secondOtherPart.Identifier.ID;
        }
        catch
        {
        }
        Part thirdOtherPart;
        try
        {
            thirdOtherPart = parts[2] as Part;
            thirdOtherPartId = thirdOtherPart.Identifier.ID;
        }
        catch
        {
        }

        double boltdensity = 0;
        bxy.GetReportProperty(ResourceLoader.GetSharedValue(21132), ref boltdensity);
        bxy.Select();
        try
        {
            // This must stay aligned with ReportBoltArray, because both fill the same format under
            // key 21877.
            string sqlstring2 = ResourceLoader.GetSharedValue(21131);
            string sqlPrefix = sqlstring2;
            string format = ResourceLoader.GetSharedValue(21877);
            object[] args = new object[]
            {
                bxy.Identifier.ID,
                bxy.BoltSize,
                bxy.BoltStandard,
                bxy.BoltType.ToString(),
                boltdensity.ToString(),
                bxy.BoltPositions.Count,
                ResourceLoader.GetSharedValue(22951),
                distancesX,
                distancesY,
                bxy.Tolerance,
                bxy.HoleType.ToString(),
                bxy.SlottedHoleX,
                bxy.SlottedHoleY,
                bxy.RotateSlots.ToString(),
                bxy.Bolt ? ResourceLoader.GetSharedValue(3623) : ResourceLoader.GetSharedValue(3620),
                bxy.Washer1 ? ResourceLoader.GetSharedValue(3623) : ResourceLoader.GetSharedValue(3620),
                bxy.Hole1 ? ResourceLoader.GetSharedValue(3623) : ResourceLoader.GetSharedValue(3620),
                bxy.Hole2 ? ResourceLoader.GetSharedValue(3623) : ResourceLoader.GetSharedValue(3620),
                bxy.Hole3 ? ResourceLoader.GetSharedValue(3623) : ResourceLoader.GetSharedValue(3620),
                bxy.Hole4 ? ResourceLoader.GetSharedValue(3623) : ResourceLoader.GetSharedValue(3620),
                bxy.Hole5 ? ResourceLoader.GetSharedValue(3623) : ResourceLoader.GetSharedValue(3620),
                bxy.Washer2 ? ResourceLoader.GetSharedValue(3623) : ResourceLoader.GetSharedValue(3620),
                bxy.Washer3 ? ResourceLoader.GetSharedValue(3623) : ResourceLoader.GetSharedValue(3620),
                bxy.Nut1 ? ResourceLoader.GetSharedValue(3623) : ResourceLoader.GetSharedValue(3620),
                bxy.Nut2 ? ResourceLoader.GetSharedValue(3623) : ResourceLoader.GetSharedValue(3620),
                Math.Round(xB, 6).ToString().Replace(',', '.'),
                Math.Round(yB, 6).ToString().Replace(',', '.'),
                Math.Round(zB, 6).ToString().Replace(',', '.'),
                bxy.PartToBoltTo.Identifier.ID,
                bxy.PartToBeBolted.Identifier.ID,
                firstOtherPartId, secondOtherPartId, thirdOtherPartId,
                revi,
                Math.Round(bxy.FirstPosition.X, 6).ToString().Replace(',', '.'),
                Math.Round(bxy.FirstPosition.Y, 6).ToString().Replace(',', '.'),
                Math.Round(bxy.FirstPosition.Z, 6).ToString().Replace(',', '.')
            };
            sqlstring2 = sqlPrefix + string.Format(format, args);
            ExecuteSql(sqlstring2);
        }
        catch (Exception ex)
        {
            // Errors are shown and swallowed, as in the other bolt reporters.
            MessageBox.Show(ex.ToString());
        }
    }

    /// <summary>
    /// Select runs first, so the points and solid come from the beam as it is stored in the model.
    /// Unlike the contour helpers, barxx/baryy/barzz are overwritten here, not added to.
    /// </summary>
    private void GetBeamBounds(Beam myprofile, ref double barxx, ref double baryy, ref double barzz, ref int countCenterLines, ref double startX, ref double startY, ref double startZ, ref double endX, ref double endY, ref double endZ, ref double bboxminX, ref double bboxminY, ref double bboxminZ, ref double bboxmaxX, ref double bboxmaxY, ref double bboxmaxZ)
    {
        myprofile.Select();
        // Start plus end, paired with countCenterLines = 2, lets a division give the midpoint. For
        // example, start (0,0,0) and end (6000,0,0) give barxx 6000, which divided by 2 is 3000.
        barxx = myprofile.StartPoint.X + myprofile.EndPoint.X;
        baryy = myprofile.StartPoint.Y + myprofile.EndPoint.Y;
        barzz = myprofile.StartPoint.Z + myprofile.EndPoint.Z;
        countCenterLines = 2;
        startX = myprofile.StartPoint.X;
        startY = myprofile.StartPoint.Y;
        startZ = myprofile.StartPoint.Z;
        endX = myprofile.EndPoint.X;
        endY = myprofile.EndPoint.Y;
        endZ = myprofile.EndPoint.Z;
        // The bounding box comes from the solid's minimum and maximum points, not from the
        // reference line, so it includes the profile's cross-section.
        Solid solid2 = myprofile.GetSolid();
        bboxminX = solid2.MinimumPoint.X;
        bboxminY = solid2.MinimumPoint.Y;
        bboxminZ = solid2.MinimumPoint.Z;
        bboxmaxX = solid2.MaximumPoint.X;
        bboxmaxY = solid2.MaximumPoint.Y;
        bboxmaxZ = solid2.MaximumPoint.Z;
    }

    /// <summary>
    /// barxx/baryy/barzz are added onto the incoming values, so they must start at zero to hold a
    /// plain sum of the contour points.
    /// </summary>
    private void GetContourPlateBounds(ContourPlate mycpat, ref double barxx, ref double baryy, ref double barzz, ref int countCenterLines, ref double startX, ref double startY, ref double startZ, ref double endX, ref double endY, ref double endZ, ref double bboxminX, ref double bboxminY, ref double bboxminZ, ref double bboxmaxX, ref double bboxmaxY, ref double bboxmaxZ)
    {
        mycpat.Select();
        ArrayList cp = mycpat.Contour.ContourPoints;
        int i = 0;
        // Assumes every list entry is a ContourPoint. A failed cast leaves a null, which throws on
        // the first field read.
        for (; i < cp.Count;)
        {
            ContourPoint cpsingle = cp[i] as ContourPoint;

            // The first contour point becomes start and the second becomes end. With fewer than
            // two points, the end values keep whatever the caller passed in.
            if (i == 0)
            {
                startX = cpsingle.X;
                startY = cpsingle.Y;
                startZ = cpsingle.Z;
            }

            if (i == 1)
            {
                endX = cpsingle.X;
                endY = cpsingle.Y;
                endZ = cpsingle.Z;
            }

            // For example, corners (0,0,0), (1000,0,0), (1000,500,0) and (0,500,0) add 2000 to
            // barxx and 1000 to baryy, and countCenterLines becomes 4.
            barxx = barxx + cpsingle.X;
            baryy = baryy + cpsingle.Y;
            barzz = barzz + cpsingle.Z;
            ++i;
        }

        Solid solid = mycpat.GetSolid();
        bboxminX = solid.MinimumPoint.X;
        bboxminY = solid.MinimumPoint.Y;
        bboxminZ = solid.MinimumPoint.Z;
        bboxmaxX = solid.MaximumPoint.X;
        bboxmaxY = solid.MaximumPoint.Y;
        bboxmaxZ = solid.MaximumPoint.Z;
        // The count is set after the loop, so it equals the number of contour points summed, and
        // zero for an empty contour.
        countCenterLines = cp.Count;
    }

    /// <summary>
    /// Works the same way as GetContourPlateBounds on the polybeam's contour points. Sums add onto
    /// the incoming values, start and end are the first two points, and the bounding box comes from
    /// the solid.
    /// </summary>
    private void GetPolyBeamBounds(PolyBeam mypoly, ref double barxx, ref double baryy, ref double barzz, ref int countCenterLines, ref double startX, ref double startY, ref double startZ, ref double endX, ref double endY, ref double endZ, ref double bboxminX, ref double bboxminY, ref double bboxminZ, ref double bboxmaxX, ref double bboxmaxY, ref double bboxmaxZ)
    {
        mypoly.Select();
        ArrayList clist = mypoly.Contour.ContourPoints;
        int j = 0;
        for (; j < clist.Count;)
        {
            ContourPoint firstcp = clist[j] as ContourPoint;

            if (j == 0)
            {
                startX = firstcp.X;
                startY = firstcp.Y;
                startZ = firstcp.Z;
            }

            if (j == 1)
            {
                endX = firstcp.X;
                endY = firstcp.Y;
                endZ = firstcp.Z;
            }

            // All points are summed, including the first two already copied to start and end.
            barxx = barxx + firstcp.X;
            baryy = baryy + firstcp.Y;
            barzz = barzz + firstcp.Z;
            ++j;
        }

        Solid solid = mypoly.GetSolid();
        bboxminX = solid.MinimumPoint.X;
        bboxminY = solid.MinimumPoint.Y;
        bboxminZ = solid.MinimumPoint.Z;
        bboxmaxX = solid.MaximumPoint.X;
        bboxmaxY = solid.MaximumPoint.Y;
        bboxmaxZ = solid.MaximumPoint.Z;
        // countCenterLines equals the number of contour points added in the loop.
        countCenterLines = clist.Count;
    }
}
