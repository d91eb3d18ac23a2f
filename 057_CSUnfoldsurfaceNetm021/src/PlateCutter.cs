/*
 * Takes a source part and a contour plate and finds where the part's two largest faces cross the
 * plate's matching largest face. From those two crossing lines it makes cutting beams, profile
 * beams or both. The constructor captures the part's marks, name, profile and class. CutPlate does
 * the geometry, cuts the plate, records the cutting beams and the profiles, and finally deletes
 * the model object with the source part's ID. ApplyResults later replays the recorded cuts and
 * handles the recorded profiles again against a given plate.
 */
using System;
using System.Collections.Generic;
using Tekla.Structures.Model;
using Tekla.Structures.Geometry3d;
using pelnovel;
using Tekla.Structures.Model.Operations;
using Point = Tekla.Structures.Geometry3d.Point;

internal class PlateCutter
{
    /// <summary>
    /// Holds the source part's ID plus whatever Select loads from the model. Its concrete type,
    /// Beam or ContourPlate, is set in the constructor.
    /// </summary>
    public Part ModelPart;
    /// <summary>
    /// Cutting beams recorded by CutPlate. Each one is already deleted from the model when stored,
    /// and ApplyResults inserts, uses and deletes it once more.
    /// </summary>
    private List<Part> cuts;
    /// <summary>
    /// Beams made by CreateProfile during CutPlate, handled again in ApplyResults.
    /// </summary>
    private List<Part> profiles;
    private UnfoldSettings settings;
    /// <summary>
    /// A mark is prefix plus start number as text; prefix "P" and start number 12 give "P12". This
    /// field and the next four are written into user properties of each profile.
    /// </summary>
    private string partMark;
    private string assemblyMark;
    private string partName;
    private string partProfile;
    private string partClass;

    public PlateCutter(Part part, UnfoldSettings newSettings)
    {
        // Only an exact Beam type yields a Beam. Any other part type, including a subclass of
        // Beam, is wrapped as a ContourPlate.
        var type = part.GetType();
        if (type == typeof(Beam))
        {
            this.ModelPart = new Beam();
        }
        else
        {
            this.ModelPart = new ContourPlate();
        }
        // Copying the ID and calling Select loads the existing model object into the new instance.
        // Later calls to GetCoordinateSystem, Modify and Delete therefore act on the source part
        // itself.
        this.ModelPart.Identifier.ID = part.Identifier.ID;
        this.ModelPart.Select();
        this.partMark = part.PartNumber.Prefix + part.PartNumber.StartNumber.ToString();
        this.assemblyMark = part.AssemblyNumber.Prefix + part.AssemblyNumber.StartNumber.ToString();
        this.partName = part.Name;
        this.partProfile = part.Profile.ProfileString;
        this.partClass = part.Class;
        this.settings = newSettings;
        this.cuts = new List<Part>();
        this.profiles = new List<Part>();
    }

    public void InsertPart()
    {
        this.ModelPart.Insert();
    }

    public void SelectPart()
    {
        this.ModelPart.Select();
    }

    public void ModifyPart()
    {
        this.ModelPart.Modify();
    }

    /// <summary>
    /// Runs only if negative cuts or profiles are requested. Any exception is discarded, keeping
    /// whatever was already added to cuts and profiles, and ModelPart is still deleted in finally.
    /// </summary>
    public void CutPlate(ContourPlate plate)
    {
        try
        {
            if (this.settings.NegVolumeOff || this.settings.ProfilesCreate != UnfoldSettings.ProfileCreation.None)
            {
                // The plate's faces are read before the Begin/End bracket. The part's faces are
                // read inside it, where the bracket is opened on ModelPart's coordinate system,
                // and the Z tests below treat those points as given in that system.
                var plateFaces = this.GetLargestFaces(plate);
                var setPlane = new SetPlane(this.settings.Model);
                setPlane.Begin(this.ModelPart.GetCoordinateSystem());
                this.ModelPart.Select();
                var modelFaces = this.GetLargestFaces(this.ModelPart);
                for (int i = 0; i < modelFaces.Count; i++)
                    for (int j = 0; j < modelFaces[i].Count; j++)
                        setPlane.AddPoints(modelFaces[i][j]);

                setPlane.End();
                this.ModelPart.Select();

                // Picks one of the plate's two largest faces. The part's face points are counted
                // by the sign of Z, with zero counting as above. If at least as many lie above,
                // the plate face whose first point has the greater Z is kept; otherwise the lower
                // one is kept. For example, 8 above and 0 below keeps the higher plate face.
                if (plateFaces.Count == 2 && modelFaces.Count == 2)
                {
                    var countAbove = 0;
                    var countBelow = 0;

                    foreach (var face in modelFaces)
                    {
                        foreach (var point in face)
                        {
                            if (Compare.GE(point.Z, 0))
                                countAbove++;
                            else
                                countBelow++;
                        }
                    }
                    if (countAbove >= countBelow)
                    {
                        if (Compare.GT(plateFaces[0][0].Z, plateFaces[1][0].Z))
                            plateFaces.RemoveAt(1);
                        else
                            plateFaces.RemoveAt(0);
                    }
                    else
                    {
                        if (Compare.GT(plateFaces[0][0].Z, plateFaces[1][0].Z))
                            plateFaces.RemoveAt(0);
                        else
                            plateFaces.RemoveAt(1);
                    }
                }

                // Each face becomes a plane through its first three points, so those points must
                // not be collinear. Crossing the plate plane with each of the part's two face
                // planes gives two unbounded lines.
                if (plateFaces.Count == 1 && modelFaces.Count == 2)
                {
                    var platePoint1 = new Point(plateFaces[0][0]);
                    var platePoint2 = new Point(plateFaces[0][1]);
                    var platePoint3 = new Point(plateFaces[0][2]);
                    var firstPoint1 = new Point(modelFaces[0][0]);
                    var firstPoint2 = new Point(modelFaces[0][1]);
                    var firstPoint3 = new Point(modelFaces[0][2]);
                    var secondPoint1 = new Point(modelFaces[1][0]);
                    var secondPoint2 = new Point(modelFaces[1][1]);
                    var secondPoint3 = new Point(modelFaces[1][2]);

                    var platePlane = new GeometricPlane(platePoint1, pelnovel.Geo.GetVectorLineSegment(platePoint1, platePoint2), pelnovel.Geo.GetVectorLineSegment(platePoint1, platePoint3));
                    var firstPlane = new GeometricPlane(firstPoint1, pelnovel.Geo.GetVectorLineSegment(firstPoint1, firstPoint2), pelnovel.Geo.GetVectorLineSegment(firstPoint1, firstPoint3));
                    var secondPlane = new GeometricPlane(secondPoint1, pelnovel.Geo.GetVectorLineSegment(secondPoint1, secondPoint2), pelnovel.Geo.GetVectorLineSegment(secondPoint1, secondPoint3));

                    var firstLine = ModelHelpers.IntersectPlanes(platePlane, firstPlane);
                    var secondLine = ModelHelpers.IntersectPlanes(platePlane, secondPlane);

                    // Each line becomes a segment reaching 100000 units each way from its origin
                    // along the unit direction, 200000 in all, so the plate contour can clip it.
                    var firstLineStart = new Point(firstLine.Origin);
                    var firstLineEnd = new Point(firstLine.Origin);
                    var firstDirection = firstLine.Direction.GetNormal();
                    firstLineStart.X += firstDirection.X * 100000;
                    firstLineStart.Y += firstDirection.Y * 100000;
                    firstLineStart.Z += firstDirection.Z * 100000;
                    firstLineEnd.X -= firstDirection.X * 100000;
                    firstLineEnd.Y -= firstDirection.Y * 100000;
                    firstLineEnd.Z -= firstDirection.Z * 100000;

                    var secondLineStart = new Point(secondLine.Origin);
                    var secondLineEnd = new Point(secondLine.Origin);
                    var secondDirection = secondLine.Direction.GetNormal();
                    secondLineStart.X += secondDirection.X * 100000;
                    secondLineStart.Y += secondDirection.Y * 100000;
                    secondLineStart.Z += secondDirection.Z * 100000;
                    secondLineEnd.X -= secondDirection.X * 100000;
                    secondLineEnd.Y -= secondDirection.Y * 100000;
                    secondLineEnd.Z -= secondDirection.Z * 100000;

                    var listContour = new List<Point>();
                    foreach (Point t1 in plate.Contour.ContourPoints)
                        listContour.Add(new Point(t1));

                    // Clipping can return several pieces. Joining the first piece's start to the
                    // last piece's end spans the whole stretch inside the contour; an empty result
                    // fails on indexing and ends in the catch.
                    var line_2_isx = pelnovel.Geo.CutLineByPolygon2D(new LineSegment(firstLineStart, firstLineEnd), listContour, true);
                    var line_3_isx = pelnovel.Geo.CutLineByPolygon2D(new LineSegment(secondLineStart, secondLineEnd), listContour, true);

                    var line_2_isx_1 = new LineSegment(line_2_isx[0].Point1, line_2_isx[line_2_isx.Count - 1].Point2);
                    var line_3_isx_1 = new LineSegment(line_3_isx[0].Point1, line_3_isx[line_3_isx.Count - 1].Point2);

                    // If the second segment's start is farther from the first segment's start than
                    // its end is, the second segment is reversed, so both run the same way.
                    // Distances 500 and 20, for example, swap its ends. The Single branch pairs
                    // start with start and end with end, so it relies on this.
                    var dist = pelnovel.Geo.GetDistanceBeetveenTwoPoints3D(line_2_isx_1.Point1, line_3_isx_1.Point1);
                    var dist3 = pelnovel.Geo.GetDistanceBeetveenTwoPoints3D(line_2_isx_1.Point1, line_3_isx_1.Point2);

                    if (Compare.GT(dist, dist3))
                        line_3_isx_1 = new LineSegment(line_3_isx_1.Point2, line_3_isx_1.Point1);

                    // For each line, a beam with the negative profile is inserted, cuts the plate,
                    // is remembered in cuts and is then deleted, leaving only the cut.
                    if (this.settings.NegVolumeOff)
                    {
                        var p_test_1_1 = pelnovel.Geo.MovePointOnLine(line_2_isx_1.Point1, line_2_isx_1.Point2, 0);
                        var p_test_1_2 = pelnovel.Geo.MovePointOnLine(line_2_isx_1.Point2, line_2_isx_1.Point1, 0);

                        var temp = new Beam();
                        temp.Profile.ProfileString = this.settings.NegProfile;
                        temp.StartPoint = p_test_1_1;
                        temp.EndPoint = p_test_1_2;
                        temp.Position.Depth = Position.DepthEnum.MIDDLE;
                        temp.Insert();

                        pelnovel.Model.PartCutByExistingPart(plate, temp);
                        this.cuts.Add(temp);
                        temp.Delete();

                        p_test_1_1 = pelnovel.Geo.MovePointOnLine(line_3_isx_1.Point1, line_3_isx_1.Point2, 0);
                        p_test_1_2 = pelnovel.Geo.MovePointOnLine(line_3_isx_1.Point2, line_3_isx_1.Point1, 0);
                        temp = new Beam();
                        temp.Profile.ProfileString = this.settings.NegProfile;
                        temp.StartPoint = p_test_1_1;
                        temp.EndPoint = p_test_1_2;
                        temp.Position.Depth = Position.DepthEnum.MIDDLE;
                        temp.Insert();

                        pelnovel.Model.PartCutByExistingPart(plate, temp);
                        this.cuts.Add(temp);
                        temp.Delete();
                    }

                    // Double makes one profile on each line, both with NeiProfile1 but with
                    // separate prefix and start-number pairs. Attach mode Start welds the profile
                    // to the plate, None adds it to the plate's assembly, and any other mode
                    // leaves it unattached.
                    if (this.settings.ProfilesCreate == UnfoldSettings.ProfileCreation.Double)
                    {
                        var profile = this.CreateProfile(line_2_isx_1.Point1, line_2_isx_1.Point2, this.settings.NeiProfile1, this.settings.NeiPrefix1, this.settings.NeiStartNumber1);
                        if (this.settings.NeiAttach == UnfoldSettings.AttachMode.Start)
                            ModelHelpers.CreateWeld(plate, profile, false, this.settings, 0);
                        else if (this.settings.NeiAttach == UnfoldSettings.AttachMode.None)
                            ModelHelpers.AddToAssembly(plate, profile);

                        this.profiles.Add(profile);
                        profile = this.CreateProfile(line_3_isx_1.Point1, line_3_isx_1.Point2, this.settings.NeiProfile1, this.settings.NeiPrefix2, this.settings.NeiStartNumber2);
                        if (this.settings.NeiAttach == UnfoldSettings.AttachMode.Start)
                            ModelHelpers.CreateWeld(plate, profile, false, this.settings, 0);
                        else if (this.settings.NeiAttach == UnfoldSettings.AttachMode.None)
                            ModelHelpers.AddToAssembly(plate, profile);

                        this.profiles.Add(profile);
                    }
                    else if (this.settings.ProfilesCreate == UnfoldSettings.ProfileCreation.Single)
                    {
                        // Single makes one profile along the midline between the two segments. Its
                        // profile text ends with "L " and the larger end gap, rounded half to
                        // even: 39.6 and 40.4 give 40, and 40.5 also gives 40.
                        var dist1 = pelnovel.Geo.GetDistanceBeetveenTwoPoints3D(line_2_isx_1.Point1, line_3_isx_1.Point1);
                        var dist2 = pelnovel.Geo.GetDistanceBeetveenTwoPoints3D(line_2_isx_1.Point2, line_3_isx_1.Point2);
                        dist1 = Math.Round(Math.Max(dist1, dist2), 0);
                        var centerProfile = this.CreateProfile(pelnovel.Geo.GetCenterPoint3D(line_2_isx_1.Point1, line_3_isx_1.Point1), pelnovel.Geo.GetCenterPoint3D(line_2_isx_1.Point2, line_3_isx_1.Point2), this.settings.NeiProfile2 + "L " + dist1, this.settings.NeiPrefix1, this.settings.NeiStartNumber1);
                        if (this.settings.NeiAttach == UnfoldSettings.AttachMode.Start)
                            ModelHelpers.CreateWeld(plate, centerProfile, false, this.settings, 0);
                        else if (this.settings.NeiAttach == UnfoldSettings.AttachMode.None)
                            ModelHelpers.AddToAssembly(plate, centerProfile);

                        this.profiles.Add(centerProfile);
                    }

                }
            }
        }
        catch
        {
        }
        finally
        {
            // Runs on success and failure alike, deleting the model object whose ID the
            // constructor copied.
            this.ModelPart.Delete();
        }
    }

    /// <summary>
    /// Works only from the lists CutPlate filled. Each profile is inserted, given a user property
    /// for every non-empty property name, saved and attached as in CutPlate. Each cut beam is then
    /// inserted, applied to the plate and deleted.
    /// </summary>
    public void ApplyResults(ContourPlate plate)
    {
        foreach (var part in this.profiles)
        {
            part.Insert();

            if (this.settings.NeiUdaAssPos != "")
                part.SetUserProperty(this.settings.NeiUdaAssPos, this.assemblyMark);
            if (this.settings.NeiUdaClass != "")
                part.SetUserProperty(this.settings.NeiUdaClass, this.partClass);
            if (this.settings.NeiUdaName != "")
                part.SetUserProperty(this.settings.NeiUdaName, this.partName);
            if (this.settings.NeiUdaPartPos != "")
                part.SetUserProperty(this.settings.NeiUdaPartPos, this.partMark);
            if (this.settings.NeiUdaProfile != "")
                part.SetUserProperty(this.settings.NeiUdaProfile, this.partProfile);
            part.Modify();
            if (this.settings.NeiAttach == UnfoldSettings.AttachMode.Start)
            {
                ModelHelpers.CreateWeld(plate, part, false, this.settings, 0);
                continue;
            }
            if (this.settings.NeiAttach != UnfoldSettings.AttachMode.None)
            {
                continue;
            }
            ModelHelpers.AddToAssembly(plate, part);
        }
        foreach (var cut in this.cuts)
        {
            cut.Insert();
            pelnovel.Model.PartCutByExistingPart(plate, cut);
            cut.Delete();
        }
    }

    /// <summary>
    /// Returns the part's faces with cuts ignored, keeping only the two with the largest area in
    /// their original order. It returns fewer faces if the part has fewer.
    /// </summary>
    private List<List<Point>> GetLargestFaces(Part part)
    {
        var faces = pelnovel.Intersect.GetPartFacesPointsWithoutCuts(part);
        var areas = new List<double>(faces.Count);
        for (int i = 0; i < faces.Count; i++)
        {
            // Builds a frame on each face, with X along the first edge and Y perpendicular to it
            // within the face (the normal crossed with that edge), so the area can be measured in
            // 2D.
            var firstEdge = pelnovel.Geo.GetVectorLineSegment(faces[i][1], faces[i][0]);
            var secondEdge = pelnovel.Geo.GetVectorLineSegment(faces[i][2], faces[i][0]);
            var normal = firstEdge.Cross(secondEdge);
            var planeAxisY = normal.Cross(firstEdge).GetNormal();
            var setPlane = new SetPlane(this.settings.Model);
            setPlane.AddPoints(faces[i].ToArray());
            setPlane.Begin(faces[i][0], firstEdge, planeAxisY);
            areas.Insert(i, pelnovel.PolygonOperation.SummaryPolygonArea2D(faces[i]));
            setPlane.End();
        }
        var largestArea = double.MinValue;
        var secondLargestArea = double.MinValue;

        var largestIndex = -1;
        var secondLargestIndex = -1;
        // Keeps the top two areas. An area at least equal to the current largest pushes the old
        // largest to second place, so on ties the later face wins: areas 5, 20, 20, 3 keep indices
        // 2 and 1.
        for (int i = 0; i < areas.Count; i++)
        {
            if (Compare.GE(areas[i], largestArea))
            {
                secondLargestArea = largestArea;
                largestArea = areas[i];

                secondLargestIndex = largestIndex;
                largestIndex = i;
            }
            else
            if (Compare.GE(areas[i], secondLargestArea))
            {
                secondLargestArea = areas[i];
                secondLargestIndex = i;
            }
        }
        // Removing from the end keeps lower indices, including both kept ones, valid during
        // deletion.
        for (var i = faces.Count - 1; i >= 0; i--)
        {
            if (i != largestIndex && i != secondLargestIndex)
            {
                faces.RemoveAt(i);
            }
        }
        return faces;
    }

    /// <summary>
    /// Inserts a middle-depth beam from start to end with the given profile and numbering plus the
    /// settings' class, material and name. It then writes the source part's marks, name, class and
    /// profile into whichever user property names are set, and saves with Modify.
    /// </summary>
    private Beam CreateProfile(Point start, Point end, string profile, string prefix, int startNumber)
    {
        var beam = new Beam();
        var part = beam;
        part.Position.Depth = Position.DepthEnum.MIDDLE;

        beam.Class = this.settings.NeiClass.ToString();
        beam.EndPoint = end;

        part.Material.MaterialString = this.settings.NeiMaterial;
        part.Name = this.settings.NeiName;

        part.PartNumber.Prefix = prefix;
        part.PartNumber.StartNumber = startNumber;

        part.Profile.ProfileString = profile;

        beam.StartPoint = start;
        beam.Insert();

        if (this.settings.NeiUdaAssPos != "")
            beam.SetUserProperty(this.settings.NeiUdaAssPos, this.assemblyMark);
        if (this.settings.NeiUdaClass != "")
            beam.SetUserProperty(this.settings.NeiUdaClass, this.partClass);
        if (this.settings.NeiUdaName != "")
            beam.SetUserProperty(this.settings.NeiUdaName, this.partName);
        if (this.settings.NeiUdaPartPos != "")
            beam.SetUserProperty(this.settings.NeiUdaPartPos, this.partMark);
        if (this.settings.NeiUdaProfile != "")
            beam.SetUserProperty(this.settings.NeiUdaProfile, this.partProfile);

        beam.Modify();
        return beam;
    }
}
