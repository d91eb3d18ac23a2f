/*
 * Builds rows of bent plate parts and optional clips in a Tekla model, along the X axis of a plane
 * set up from the model's StartPoint and EndPoint. The constructor picks a profile family from
 * Cb1Main and calls the per-profile methods, which work out each row's start offset and length and
 * pass them to CreateProfileRow. CreateProfileRow and CreateClipRow read a row's splitting rules
 * from GetSplittingData and call CreatePart once per piece or clip, advancing origin.X between
 * calls. CreatePart turns a type string and model values into a PolyBeam contour at a single X and
 * inserts it. Every part is created between plane.Begin and plane.End.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using CS_Border_cladding_profiles_Net_m023;

/// <summary>
/// Does all its work in the constructor, which is its only public member; nothing can be called on
/// an instance afterward.
/// </summary>
class CladdingPanel
{
    private CSBorderCladdingProfiles plugin;
    /// <summary>
    /// Source of every dimension, flag and attribute. The per-profile methods also write clamped
    /// overlap values back into it, so later reads see the clamped value.
    /// </summary>
    private BorderCladdingModel data;
    /// <summary>
    /// Begun in the constructor before any part is created and ended only after all parts and clips
    /// exist.
    /// </summary>
    private pelnovel.SetPlane plane;

    public CladdingPanel(CSBorderCladdingProfiles owner, BorderCladdingModel model)
    {
        plugin = owner;
        data = model;
        // The row direction, from StartPoint to EndPoint; it becomes the plane's X axis unchanged.
        Vector direction = new Vector(model.EndPoint.X - model.StartPoint.X, model.EndPoint.Y - model.StartPoint.Y, model.EndPoint.Z - model.StartPoint.Z);
        Vector down = new Vector(0d, 0d, -1000d);
        Vector axisX = direction;
        // down × direction is horizontal and perpendicular to the row. For example, direction (1,
        // 0, 0) gives (0, -1000, 0).
        Vector axisY = down.Cross(direction);
        plane = new pelnovel.SetPlane(model.TeklaModel);
        Point[] points = new Point[1];
        points[0] = model.EndPoint;
        plane.AddPoints(points);
        plane.Begin(model.StartPoint, axisX, axisY);
        // Cb1Main 0 builds profiles 1 to 3 and Cb1Main 1 builds profiles 1 and 2. Any other value
        // builds no profiles, but clips are still created when ClipCreate is 1.
        if (model.Cb1Main == 0)
        {
            CreateType0Profiles();
        }
        else if (model.Cb1Main == 1)
        {
            CreateType1Profiles();
        }
        // Clips come after the profiles. They rebuild profile 1's joint positions from the same
        // data rather than reading the created parts.
        if (model.ClipCreate == 1)
        {
            CreateClips();
        }
        // Must run after the last CreatePart call, so no part is inserted outside the Begin/End
        // pair.
        plane.End();
    }

    private bool CreateClips()
    {
        string type;
        // The clip's type string follows the same family switch as the profiles. Any nonzero
        // Cb1Main selects the second form.
        if (data.Cb1Main != 0)
        {
            type = ResourceDecoder.ResolveString(25445);
        }
        else
        {
            type = ResourceDecoder.ResolveString(25234);
        }
        // The offsets and length come from profile 1, so clips fall on profile 1's joints. The
        // length subtracts only the profile's own offsets, not the global ones.
        double startOffset = data.GlobalStartOffset + data.Profile1StartOffset;
        double endOffset = data.GlobalEndOffset + data.Profile1EndOffset;
        double length = data.GlobalLength - (data.Profile1StartOffset + data.Profile1EndOffset);
        Point origin = new Point(0d, data.Cb1H, -data.Cb1V);
        // Uses profile index 1 and Cb2Splitting1. The clip layout therefore follows the same
        // splitting mode and GetSplittingData values as profile 1's row.
        CreateClipRow(1, type, data.ClipThickness, data.ClipPartPrefix, data.ClipPartNum, data.ClipAssPrefix, data.ClipAssNum, data.ClipMaterial, data.ClipName, data.ClipClass, data.ClipUda, data.ClipFinish, Position.PlaneEnum.RIGHT, startOffset, endOffset, length, data.Cb2Splitting1, origin, Position.DepthEnum.BEHIND, 0d, 0d);
        return true;
    }

    /// <summary>
    /// Places one clip, ClipLength wide, centred on each overlap between consecutive pieces of the
    /// row CreateProfileRow would build. Each branch repeats that method's piece arithmetic but
    /// moves the origin to overlap centres.
    /// </summary>
    private void CreateClipRow(int profileIndex, string type, double thickness, string partPrefix, int partNumber, string assemblyPrefix, int assemblyNumber, string material, string name, string partClass, string uda, string finish, Position.PlaneEnum planeSide, double startOffset, double endOffset, double length, int splitting, Point origin, Position.DepthEnum depth = Position.DepthEnum.BEHIND, double depthOffset = 0d, double planeOffset = 0d)
    {
        // origin is moved in place from here on. Each clip is created at its current X, and the
        // loops advance it joint by joint.
        origin.X = origin.X + startOffset;
        if (splitting == 0)
        {
            // An unsplit row has no joints, so no clips.
            return;
        }
        double clipWidth = data.ClipLength;
        double maxLength, overlap, leftLength, rightLength, plateThickness;
        bool reversed;
        List<double> lengths;
        int lengthCount;
        // Only maxLength, overlap, leftLength, rightLength, reversed, lengths and lengthCount are
        // read below.
        GetSplittingData(profileIndex, out maxLength, out overlap, out leftLength, out rightLength, out reversed, out lengths, out lengthCount, out plateThickness);

        if (splitting == 1)
        {
            // Splitting 1 is a first piece of leftLength, then maxLength pieces, then a remainder.
            // For example, length 10000, leftLength 2000, maxLength 3000 and overlap 100 give
            // remaining 8000 and a step of 2900.
            double remaining = length - leftLength;
            if (remaining <= 0d)
            {
                return;
            }
            // With those numbers, count = (int)(8000 / 2900) = 2 and rest = 8000 % 2900 + 100 =
            // 2300.
            int count = (int)(remaining / (maxLength - overlap));
            double rest = remaining % (maxLength - overlap) + overlap;
            // Reversed rows start with the remainder piece, so the first joint sits rest from the
            // start instead of leftLength.
            if (reversed)
            {
                Swap(ref leftLength, ref rest);
            }
            // Centres the clip on the first overlap, which runs from leftLength - overlap to
            // leftLength. In the example the overlap spans 1900–2000, so the clip centre is at
            // 1950.
            origin.X = origin.X + leftLength - overlap / 2d - clipWidth / 2d;
            CreatePart(type, origin, thickness, clipWidth, material, partClass, uda, partPrefix, partNumber, assemblyPrefix, assemblyNumber, name, finish);
            // Each following joint is one step of maxLength - overlap further. The example gives
            // clips centred at 1950, 4850 and 7750, which is count + 1 clips for count + 2 pieces.
            origin.X += maxLength - overlap;
            for (int i = 0; i < count; i++)
            {
                CreatePart(type, origin, thickness, clipWidth, material, partClass, uda, partPrefix, partNumber, assemblyPrefix, assemblyNumber, name, finish);
                origin.X += maxLength - overlap;
            }
            return;
        }

        if (splitting == 2)
        {
            // Splitting 2 has fixed end pieces on both sides. For example, length 10000, left
            // 2000, right 1500, maxLength 3000 and overlap 100 give remaining 6500, count 2 and
            // rest 800.
            double remaining = length - leftLength - rightLength;
            if (remaining <= 0d)
            {
                return;
            }
            int count = (int)(remaining / (maxLength - overlap));
            double rest = remaining % (maxLength - overlap) + overlap;
            if (reversed)
            {
                Swap(ref leftLength, ref rightLength);
            }
            origin.X = origin.X + leftLength - overlap / 2d - clipWidth / 2d;
            CreatePart(type, origin, thickness, clipWidth, material, partClass, uda, partPrefix, partNumber, assemblyPrefix, assemblyNumber, name, finish);
            origin.X += maxLength - overlap;
            // In a reversed row the short piece follows the first one. Its far joint is rest +
            // overlap past the first joint, so the step is corrected from maxLength to that.
            if (reversed)
            {
                origin.X -= maxLength;
                origin.X += rest + overlap;
                CreatePart(type, origin, thickness, clipWidth, material, partClass, uda, partPrefix, partNumber, assemblyPrefix, assemblyNumber, name, finish);
                origin.X += maxLength - overlap;
            }
            for (int i = 0; i < count; i++)
            {
                CreatePart(type, origin, thickness, clipWidth, material, partClass, uda, partPrefix, partNumber, assemblyPrefix, assemblyNumber, name, finish);
                origin.X += maxLength - overlap;
            }
            // Undoes the last full step and moves only rest. In the unreversed example this leads
            // from 7750 to the final joint at 8550, before the right piece.
            origin.X -= maxLength - overlap;
            origin.X += rest;
            // Reversed rows already placed the short piece's joint, so no clip remains.
            if (reversed)
            {
                return;
            }
            CreatePart(type, origin, thickness, clipWidth, material, partClass, uda, partPrefix, partNumber, assemblyPrefix, assemblyNumber, name, finish);
            return;
        }

        if (splitting == 3)
        {
            // Splitting 3 puts the short piece in the middle. Adding overlap back here means rest
            // carries no overlap. With the same numbers, remaining 6600 gives count 2 and rest
            // 800.
            double remaining = length - leftLength - rightLength + overlap;
            if (remaining <= 0d)
            {
                return;
            }
            int count = (int)(remaining / (maxLength - overlap));
            double rest = remaining % (maxLength - overlap);
            int middle;
            // For even counts the middle is count / 2. For odd counts the integer division happens
            // first, so 3 gives (int)0.5 = 0 and 5 gives 1.
            if (count % 2 == 0)
            {
                middle = count / 2;
            }
            else
            {
                middle = (int)(count / 2 - 0.5);
            }
            // One more slot for the short middle piece: in the example 3 slots, the middle at
            // index 1.
            count++;
            if (reversed)
            {
                Swap(ref leftLength, ref rightLength);
            }
            origin.X = origin.X + leftLength - overlap / 2d - clipWidth / 2d;
            CreatePart(type, origin, thickness, clipWidth, material, partClass, uda, partPrefix, partNumber, assemblyPrefix, assemblyNumber, name, finish);
            origin.X += maxLength - overlap;
            for (int i = 0; i < count; i++)
            {
                // At the middle slot the full step just taken is replaced by rest. The example
                // gives clips at 1950, 4850, 5650 and 8550, matching the joints of
                // CreateProfileRow.
                if (i == middle)
                {
                    origin.X -= maxLength - overlap;
                    origin.X += rest;
                    CreatePart(type, origin, thickness, clipWidth, material, partClass, uda, partPrefix, partNumber, assemblyPrefix, assemblyNumber, name, finish);
                    origin.X += maxLength - overlap;
                }
                else
                {
                    CreatePart(type, origin, thickness, clipWidth, material, partClass, uda, partPrefix, partNumber, assemblyPrefix, assemblyNumber, name, finish);
                    origin.X += maxLength - overlap;
                }
            }
            return;
        }

        // Splitting 4 takes piece lengths from a list. Any other mode, or an empty list, creates
        // no clips.
        if (splitting != 4 || lengthCount <= 0)
        {
            return;
        }
        if (reversed)
        {
            // Reversed lists are laid from the far end, whose distance is taken as the row's
            // start offset plus its length. The origin starts there, less half of (clip width
            // - overlap).
            origin.X = origin.X + length - (clipWidth - overlap) / 2d;
        }
        else
        {
            // Starts half an overlap before the row start, less half a clip. Adding each piece
            // length then lands the clip centre on that piece's overlap.
            origin.X = origin.X - overlap / 2d - clipWidth / 2d;
        }
        // Counts only positive lengths, but it is compared against the full list count, so a clip
        // after the last listed piece is skipped.
        int index = 0;
        foreach (double value in lengths)
        {
            // Non-positive entries are ignored and do not advance the origin.
            if (value <= 0d)
            {
                continue;
            }
            if (index == lengths.Count - 1)
            {
                return;
            }
            if (reversed)
            {
                // For example, [3000, 3000, 2000] with overlap 100 (unreversed) gives clips
                // centred at 2950 and 5850, then stops at the last entry.
                origin.X -= value;
            }
            else
            {
                origin.X = origin.X + value;
            }
            CreatePart(type, origin, thickness, clipWidth, material, partClass, uda, partPrefix, partNumber, assemblyPrefix, assemblyNumber, name, finish);
            if (reversed)
            {
                origin.X += overlap;
            }
            else
            {
                origin.X -= overlap;
            }
            index++;
        }
    }

    /// <summary>
    /// Each CbProfileN flag must be exactly 1 for its profile to be built. Always returns true.
    /// </summary>
    private bool CreateType0Profiles()
    {
        if (data.CbProfile1 == 1)
        {
            CreateType0FirstProfile();
        }
        if (data.CbProfile2 == 1)
        {
            CreateType0SecondProfile();
        }
        if (data.CbProfile3 == 1)
        {
            CreateType0ThirdProfile();
        }
        return true;
    }

    /// <summary>
    /// The second family has no third profile.
    /// </summary>
    private bool CreateType1Profiles()
    {
        if (data.CbProfile1 == 1)
        {
            CreateType1FirstProfile();
        }
        if (data.CbProfile2 == 1)
        {
            CreateType1SecondProfile();
        }
        return true;
    }

    /// <summary>
    /// Each per-profile method has the same shape: resolve the type string, derive offsets and
    /// length from the global and per-profile values, clamp the overlap, and start the row at (0,
    /// Cb1H, -Cb1V).
    /// </summary>
    private void CreateType1FirstProfile()
    {
        string type = ResourceDecoder.ResolveString(25468);
        double startOffset = data.GlobalStartOffset + data.Profile1StartOffset;
        double endOffset = data.GlobalEndOffset + data.Profile1EndOffset;
        double length = data.GlobalLength - (data.Profile1StartOffset + data.Profile1EndOffset);
        // An overlap longer than the row becomes half the row length and is stored back into data,
        // so GetSplittingData reads the clamped value. For example, length 80 with overlap 100
        // becomes overlap 40.
        if (length < data.Profile1Overlap)
        {
            data.Profile1Overlap = length / 2d;
        }
        Point origin = new Point(0d, data.Cb1H, -data.Cb1V);
        CreateProfileRow(1, type, data.Profile1PartPrefix, data.Profile1PartNum, data.Profile1AssPrefix, data.Profile1AssNum, data.Profile1Material, data.Profile1Name, data.Profile1Class, data.Profile1Uda, startOffset, endOffset, length, data.Plate1Thickness, data.Cb2Splitting1, origin, data.Profile1Finish);
    }

    private void CreateType1SecondProfile()
    {
        string type = ResourceDecoder.ResolveString(25464);
        double startOffset = data.GlobalStartOffset + data.Profile2StartOffset;
        double endOffset = data.GlobalEndOffset + data.Profile2EndOffset;
        double length = data.GlobalLength - (data.Profile2StartOffset + data.Profile2EndOffset);
        if (length < data.Profile2Overlap)
        {
            data.Profile2Overlap = length / 2d;
        }
        Point origin = new Point(0d, data.Cb1H, -data.Cb1V);
        CreateProfileRow(2, type, data.Profile2PartPrefix, data.Profile2PartNum, data.Profile2AssPrefix, data.Profile2AssNum, data.Profile2Material, data.Profile2Name, data.Profile2Class, data.Profile2Uda, startOffset, endOffset, length, data.Plate2Thickness, data.Cb2Splitting2, origin, data.Profile2Finish);
    }

    private void CreateType0SecondProfile()
    {
        string type = ResourceDecoder.ResolveString(25460);
        double startOffset = data.GlobalStartOffset + data.Profile2StartOffset;
        double endOffset = data.GlobalEndOffset + data.Profile2EndOffset;
        double length = data.GlobalLength - (data.Profile2StartOffset + data.Profile2EndOffset);
        if (length < data.Profile2Overlap)
        {
            data.Profile2Overlap = length / 2d;
        }
        Point origin = new Point(0d, data.Cb1H, -data.Cb1V);
        CreateProfileRow(2, type, data.Profile2PartPrefix, data.Profile2PartNum, data.Profile2AssPrefix, data.Profile2AssNum, data.Profile2Material, data.Profile2Name, data.Profile2Class, data.Profile2Uda, startOffset, endOffset, length, data.Plate2Thickness, data.Cb2Splitting2, origin, data.Profile2Finish);
    }

    private void CreateType0ThirdProfile()
    {
        string type = ResourceDecoder.ResolveString(25423);
        double startOffset = data.GlobalStartOffset + data.Profile3StartOffset;
        double endOffset = data.GlobalEndOffset + data.Profile3EndOffset;
        double length = data.GlobalLength - (data.Profile3StartOffset + data.Profile3EndOffset);
        if (length < data.Profile3Overlap)
        {
            data.Profile3Overlap = length / 2d;
        }
        Point origin = new Point(0d, data.Cb1H, -data.Cb1V);
        CreateProfileRow(3, type, data.Profile3PartPrefix, data.Profile3PartNum, data.Profile3AssPrefix, data.Profile3AssNum, data.Profile3Material, data.Profile3Name, data.Profile3Class, data.Profile3Uda, startOffset, endOffset, length, data.Plate3Thickness, data.Cb2Splitting3, origin, data.Profile3Finish);
    }

    private void CreateType0FirstProfile()
    {
        string type = ResourceDecoder.ResolveString(25415);
        double startOffset = data.GlobalStartOffset + data.Profile1StartOffset;
        double endOffset = data.GlobalEndOffset + data.Profile1EndOffset;
        double length = data.GlobalLength - (data.Profile1StartOffset + data.Profile1EndOffset);
        if (length < data.Profile1Overlap)
        {
            data.Profile1Overlap = length / 2d;
        }
        Point origin = new Point(0d, data.Cb1H, -data.Cb1V);
        CreateProfileRow(1, type, data.Profile1PartPrefix, data.Profile1PartNum, data.Profile1AssPrefix, data.Profile1AssNum, data.Profile1Material, data.Profile1Name, data.Profile1Class, data.Profile1Uda, startOffset, endOffset, length, data.Plate1Thickness, data.Cb2Splitting1, origin, data.Profile1Finish);
    }

    /// <summary>
    /// Zero thickness always fails. When Cb1Main is 0, or any of Cb1Oh1Overlap, Cb1Oh2Overlap and
    /// Cb1LeftHeight is zero, only Cb1BLength must also be nonzero.
    /// </summary>
    private bool IsGeometryValid(double thickness)
    {
        bool valid = true;
        if (thickness == 0d)
        {
            valid = false;
        }
        if (data.Cb1Main == 0 || data.Cb1Oh1Overlap == 0d || data.Cb1Oh2Overlap == 0d || data.Cb1LeftHeight == 0d)
        {
            if (data.Cb1BLength == 0d)
            {
                valid = false;
            }
            return valid;
        }
        // Reached only with Cb1Main nonzero and all three values above nonzero. Here Cb1Main must
        // be 1, and four more dimensions must be nonzero.
        if (data.Cb1Main != 1)
        {
            return false;
        }
        if (data.Cb1BLength == 0d || data.Cb1CLength == 0d || data.Cb1TopWidth == 0d || data.Cb1RightTopHeight == 0d)
        {
            return false;
        }
        return valid;
    }

    /// <summary>
    /// Builds one part's section at X = point.X in the plane's Y–Z coordinates. The piece length
    /// arrives as width and appears only in the profile string, so the contour's points all share
    /// one X. Returns null, without inserting, for invalid geometry or an unknown type.
    /// </summary>
    private PolyBeam CreatePart(string type, Point point, double thickness, double width, string material, string partClass, string uda, string partPrefix, int partNumber, string assemblyPrefix, int assemblyNumber, string name, string finish)
    {
        PolyBeam part = new PolyBeam();
        // The validity check runs before any type branch, so it applies to every part and clip
        // alike.
        if (!IsGeometryValid(thickness))
        {
            return null;
        }
        if (type == ResourceDecoder.ResolveString(25460))
        {
            // Math.Tan takes radians, hence ToRadians. For example, Cb1A1 = 10° and Cb1BLength 200
            // give a drop of about 35.3.
            double slope = Math.Tan(ToRadians(data.Cb1A1));
            double drop = slope * data.Cb1BLength;
            Point top = new Point(point.X, point.Y, point.Z + data.Cb1RightHeight);
            Point corner = new Point(point.X, point.Y, point.Z);
            // The bottom point moves Cb1BLength + Cb1P2Distance in Y, but its Z drop uses
            // Cb1BLength alone.
            Point bottom = new Point(point.X, point.Y - data.Cb1BLength - data.Cb1P2Distance, point.Z - drop);
            Point bottomEnd = new Point(point.X, point.Y - data.Cb1BLength - data.Cb1P2Distance, point.Z - drop + data.Cb1LeftInnerHeight);
            if (data.Cb1RightHeight != 0d)
            {
                part.AddContourPoint(new ContourPoint(top, null));
            }
            part.AddContourPoint(new ContourPoint(corner, null));
            part.AddContourPoint(new ContourPoint(bottom, null));
            if (data.Cb1LeftInnerHeight != 0d)
            {
                part.AddContourPoint(new ContourPoint(bottomEnd, null));
            }
            // With neither optional height there are only two contour points, and the part is
            // dropped before insertion.
            if (data.Cb1LeftInnerHeight == 0d && data.Cb1RightHeight == 0d)
            {
                return null;
            }
            // The side the plate thickness goes to depends on which end leg exists.
            if (data.Cb1RightHeight == 0d)
            {
                part.Position.Depth = Position.DepthEnum.FRONT;
                part.Position.Plane = Position.PlaneEnum.LEFT;
                part.Position.Rotation = Position.RotationEnum.FRONT;
            }
            else
            {
                part.Position.Depth = Position.DepthEnum.FRONT;
                part.Position.Plane = Position.PlaneEnum.RIGHT;
                part.Position.Rotation = Position.RotationEnum.BELOW;
            }
        }
        else if (type == ResourceDecoder.ResolveString(25423))
        {
            double slope = Math.Tan(ToRadians(data.Cb1A1));
            // Dividing the distance by cos(A1) turns a distance measured square to the sloped line
            // into a vertical offset. At 0° it is unchanged.
            double offset = data.Cb1P1Distance / Math.Cos(ToRadians(data.Cb1A1));
            double outerLength = data.Cb1BLength + data.Cb1ALength + data.Cb1CLength + data.Cb1Oh1Overlap;
            double outerDrop = slope * outerLength + offset;
            Point outer = new Point(point.X, point.Y - outerLength, point.Z - outerDrop);
            // Steps back up the slope from the outer point by plate 1's thickness plus the offset,
            // rising slope × shift so the point stays on the sloped line.
            double shift = data.Plate1Thickness + data.Cb1LeftDwbOffset;
            double rise = slope * shift;
            Point start = new Point(outer.X, outer.Y + shift, outer.Z + rise);
            double cos = Math.Cos(ToRadians(data.Cb1A1));
            double lift = data.Cb1TopDwbOffset / cos;
            double flangeRise = slope * data.Cb1B1;
            Point baseCorner = new Point(point.X, start.Y, start.Z + lift);
            Point baseTop = new Point(point.X, baseCorner.Y, baseCorner.Z + data.Cb1H1);
            // The flange runs Cb1B1 in Y and rises with the slope, so it lies parallel to the
            // sloped line.
            Point flangeEnd = new Point(point.X, baseCorner.Y + data.Cb1B1, baseCorner.Z + flangeRise);
            Point flangeTop = new Point(point.X, flangeEnd.Y, flangeEnd.Z + data.Cb1H2);
            if (data.Cb1H2 != 0d)
            {
                part.AddContourPoint(new ContourPoint(flangeTop, null));
            }
            part.AddContourPoint(new ContourPoint(flangeEnd, null));
            part.AddContourPoint(new ContourPoint(baseCorner, null));
            if (data.Cb1H1 != 0d)
            {
                part.AddContourPoint(new ContourPoint(baseTop, null));
            }
            // Both legs zero would leave only two points, so nothing is inserted.
            if (data.Cb1H1 == 0d && data.Cb1H2 == 0d)
            {
                return null;
            }
            if (data.Cb1H2 == 0d)
            {
                part.Position.Depth = Position.DepthEnum.FRONT;
                part.Position.Plane = Position.PlaneEnum.LEFT;
                part.Position.Rotation = Position.RotationEnum.FRONT;
            }
            else
            {
                part.Position.Depth = Position.DepthEnum.FRONT;
                part.Position.Plane = Position.PlaneEnum.RIGHT;
                part.Position.Rotation = Position.RotationEnum.BELOW;
            }
        }
        else if (type == ResourceDecoder.ResolveString(25415))
        {
            // Unlike the other sloped branches, this offset includes the part's own thickness.
            double offset = (data.Cb1P1Distance + thickness) / Math.Cos(ToRadians(data.Cb1A1));
            double slope = Math.Tan(ToRadians(data.Cb1A1));
            double outerLength = data.Cb1BLength + data.Cb1ALength + data.Cb1CLength + data.Cb1Oh1Overlap;
            double innerLength = data.Cb1Oh2Overlap;
            double outerDrop = slope * outerLength + offset;
            // The inner point lies up-slope from point by Cb1Oh2Overlap, continuing the same line
            // that the outer point lies on down-slope.
            double innerDrop = -(slope * innerLength) + offset;
            // The end leg's angle is measured from vertical. For example, Cb1A2 = 100 and Cb1A1 =
            // 10 give 0°, so endZ = Cb1S2 and endY = 0, a straight upward leg.
            double endAngle = data.Cb1A2 - data.Cb1A1 - 90d;
            double endZ = Math.Cos(ToRadians(endAngle)) * data.Cb1S2;
            double endY = Math.Sin(ToRadians(endAngle)) * data.Cb1S2;
            double bendSlope = Math.Tan(ToRadians(data.Cb1A3));
            // Exactly 90° is handled apart because Math.Tan near π/2 returns about 1.6e16. The
            // rise then equals Cb1Oh1Overlap and the bend gets no Y shift.
            double bendRise = data.Cb1A3 == 90d ? data.Cb1Oh1Overlap : bendSlope * data.Cb1Oh1Overlap;
            Point outer = new Point(point.X, point.Y - outerLength, point.Z - outerDrop);
            Point inner = new Point(point.X, point.Y + innerLength, point.Z - innerDrop);
            Point outerTop = new Point(point.X, outer.Y, outer.Z + data.Cb1LeftHeight);
            Point bend = new Point(point.X, outerTop.Y + (data.Cb1A3 == 90d ? 0d : data.Cb1Oh1Overlap - thickness), outerTop.Z + bendRise);
            Point bendTop = new Point(point.X, bend.Y, bend.Z + data.Cb1S1);
            Point innerEnd = new Point(point.X, inner.Y + endY, inner.Z + endZ);
            if (data.Cb1S1 != 0d)
            {
                part.AddContourPoint(new ContourPoint(bendTop, null));
            }
            else
            {
                // Without the top leg the bend point is moved one thickness in Y. This runs before
                // the point is added, so the contour gets the moved point.
                bend.Y += thickness;
            }
            part.AddContourPoint(new ContourPoint(bend, null));
            part.AddContourPoint(new ContourPoint(outerTop, null));
            part.AddContourPoint(new ContourPoint(outer, null));
            part.AddContourPoint(new ContourPoint(inner, null));
            if (data.Cb1S2 != 0d)
            {
                part.AddContourPoint(new ContourPoint(innerEnd, null));
            }
            if (data.Cb1S1 == 0d)
            {
                part.Position.Depth = Position.DepthEnum.BEHIND;
                part.Position.Plane = Position.PlaneEnum.LEFT;
                part.Position.Rotation = Position.RotationEnum.FRONT;
            }
            else
            {
                part.Position.Depth = Position.DepthEnum.FRONT;
                part.Position.Plane = Position.PlaneEnum.LEFT;
                part.Position.Rotation = Position.RotationEnum.BELOW;
            }
        }
        else if (type == ResourceDecoder.ResolveString(25464))
        {
            // A six-point channel-like section. Each inner width is reduced by 2 × thickness and
            // each height by one thickness, keeping outer dimensions at the given widths and
            // heights.
            double startY = point.Y - data.Cb1BLength + (thickness + data.Plate1Thickness + data.Cb1BottomRightWidth);
            Point first = new Point(point.X, startY, point.Z - data.Cb1P2Distance);
            Point second = new Point(point.X, first.Y - (data.Cb1BottomRightWidth - data.Cb1TopWidth) - 2d * thickness, first.Z);
            Point third = new Point(point.X, second.Y, second.Z - data.Cb1RightTopHeight + thickness);
            Point fourth = new Point(point.X, third.Y - data.Cb1TopWidth + 2d * thickness, third.Z);
            Point fifth = new Point(point.X, fourth.Y, fourth.Z + data.Cb1RightTopHeight + data.Cb1RightHeight + data.Cb1P2Distance - thickness);
            Point sixth = new Point(point.X, fifth.Y - data.Cb1BottomLeftWidth, fifth.Z);
            part.AddContourPoint(new ContourPoint(first, null));
            part.AddContourPoint(new ContourPoint(second, null));
            part.AddContourPoint(new ContourPoint(third, null));
            part.AddContourPoint(new ContourPoint(fourth, null));
            part.AddContourPoint(new ContourPoint(fifth, null));
            // The last leg is added only when it has a width.
            if (data.Cb1BottomLeftWidth != 0d)
            {
                part.AddContourPoint(new ContourPoint(sixth, null));
            }
            part.Position.Rotation = Position.RotationEnum.FRONT;
            part.Position.Depth = Position.DepthEnum.BEHIND;
            part.Position.Plane = Position.PlaneEnum.LEFT;
        }
        else if (type == ResourceDecoder.ResolveString(25468))
        {
            double slope = Math.Tan(ToRadians(data.Cb1A1));
            double cos = Math.Cos(ToRadians(data.Cb1A1));
            double sin = Math.Sin(ToRadians(data.Cb1A1));
            double hookCos = Math.Cos(ToRadians(data.Cb1A2));
            double hookSin = Math.Sin(ToRadians(data.Cb1A2));
            Point top = new Point(point.X, point.Y - data.Cb1CLength, point.Z + data.Cb1RightHeight);
            double shiftY = (data.Cb1P1Distance + thickness) * sin;
            // cos + tan × sin equals 1 / cos, so shiftZ is (Cb1P1Distance + thickness) / cos(A1),
            // the same vertical offset as elsewhere. At 0° it is just the sum.
            double shiftZ = (data.Cb1P1Distance + thickness) * cos + slope * shiftY;
            top.Z -= shiftZ;
            double overlapRise = slope * data.Cb1Oh1Overlap;
            // The lower point ends at Y = point.Y - Cb1BLength, since upper starts at point.Y -
            // (Cb1Oh1Overlap + Cb1CLength).
            double slopeLength = data.Cb1CLength + data.Cb1Oh1Overlap - data.Cb1BLength;
            double slopeDrop = slope * slopeLength;
            double hookY = data.Cb1S1 * hookCos;
            double hookZ = data.Cb1S1 * hookSin;
            Point upper = new Point(point.X, point.Y - (data.Cb1Oh1Overlap + data.Cb1CLength), top.Z + overlapRise);
            Point lower = new Point(point.X, upper.Y + slopeLength, upper.Z - slopeDrop);
            Point lowerEnd = new Point(point.X, lower.Y, lower.Z - data.Cb1LeftInnerHeight);
            Point upperEnd = new Point(point.X, upper.Y, upper.Z + data.Cb1LeftDownHeight);
            // The hook leaves upperEnd at angle Cb1A2: S1·cos(A2) in Y and S1·sin(A2) downward in
            // Z.
            Point hook = new Point(point.X, upperEnd.Y + hookY, upperEnd.Z - hookZ);
            part.AddContourPoint(new ContourPoint(lowerEnd, null));
            part.AddContourPoint(new ContourPoint(lower, null));
            part.AddContourPoint(new ContourPoint(upper, null));
            part.AddContourPoint(new ContourPoint(upperEnd, null));
            if (data.Cb1S1 != 0d)
            {
                part.AddContourPoint(new ContourPoint(hook, null));
            }
            // Rotation is not set in this branch.
            part.Position.Depth = Position.DepthEnum.BEHIND;
            part.Position.Plane = Position.PlaneEnum.LEFT;
        }
        else if (type == ResourceDecoder.ResolveString(25234))
        {
            double slope = Math.Tan(ToRadians(data.Cb1A1));
            double offset = data.Cb1P1Distance / Math.Cos(ToRadians(data.Cb1A1));
            double outerLength = data.Cb1BLength + data.Cb1ALength + data.Cb1CLength + data.Cb1Oh1Overlap;
            double outerDrop = slope * outerLength + offset;
            Point outer = new Point(point.X, point.Y - outerLength, point.Z - outerDrop);
            double shift = data.Plate1Thickness + data.ClipP2;
            double rise = slope * shift;
            Point start = new Point(outer.X, outer.Y + shift, outer.Z + rise);
            double cos = Math.Cos(ToRadians(data.Cb1A1));
            double lift = data.ClipP1 / cos;
            double legY = cos * data.ClipL1;
            // tan × cos equals sin, so legEnd lies Clip L1 along the slope from the corner.
            double legZ = slope * legY;
            Point corner = new Point(point.X, start.Y, start.Z + lift);
            Point cornerTop = new Point(point.X, corner.Y, corner.Z + data.ClipL2);
            Point legEnd = new Point(point.X, corner.Y + legY, corner.Z + legZ);
            // A clip needs both legs; if either is zero, nothing is inserted.
            if (data.ClipL1 == 0d || data.ClipL2 == 0d)
            {
                return null;
            }
            part.AddContourPoint(new ContourPoint(legEnd, null));
            part.AddContourPoint(new ContourPoint(corner, null));
            part.AddContourPoint(new ContourPoint(cornerTop, null));
            part.Position.Depth = Position.DepthEnum.FRONT;
            part.Position.Plane = Position.PlaneEnum.LEFT;
            part.Position.Rotation = Position.RotationEnum.BACK;
        }
        else if (type == ResourceDecoder.ResolveString(25445))
        {
            double slope = Math.Tan(ToRadians(data.Cb1A1));
            double cos = Math.Cos(ToRadians(data.Cb1A1));
            double sin = Math.Sin(ToRadians(data.Cb1A1));
            Point top = new Point(point.X, point.Y - data.Cb1CLength, point.Z + data.Cb1RightHeight);
            // Same top-point construction as the first profile of this family, but it uses plate
            // 1's thickness instead of the clip's own thickness.
            double shiftY = (data.Cb1P1Distance + data.Plate1Thickness) * sin;
            double shiftZ = (data.Cb1P1Distance + data.Plate1Thickness) * cos + slope * shiftY;
            top.Z -= shiftZ;
            double overlapRise = slope * data.Cb1Oh1Overlap;
            Point upper = new Point(point.X, point.Y - (data.Cb1Oh1Overlap + data.Cb1CLength), top.Z + overlapRise);
            // Moves one plate thickness in Y onto the inner face, rising plate thickness / cos(A1)
            // minus the slope drop.
            double rise = data.Plate1Thickness / cos - slope * data.Plate1Thickness;
            Point inner = new Point(upper.X, upper.Y + data.Plate1Thickness, upper.Z + rise);
            double lift = data.ClipP1 / cos;
            double drop = slope * data.ClipP2;
            double legY = cos * data.ClipL1;
            double legZ = slope * legY;
            Point corner = new Point(point.X, inner.Y + data.ClipP2, inner.Z + lift - drop);
            Point cornerTop = new Point(point.X, corner.Y, corner.Z + data.ClipL2);
            // Unlike the other clip form, this leg goes down the slope.
            Point legEnd = new Point(point.X, corner.Y + legY, corner.Z - legZ);
            if (data.ClipL1 == 0d || data.ClipL2 == 0d)
            {
                return null;
            }
            part.AddContourPoint(new ContourPoint(legEnd, null));
            part.AddContourPoint(new ContourPoint(corner, null));
            part.AddContourPoint(new ContourPoint(cornerTop, null));
            part.Position.Depth = Position.DepthEnum.FRONT;
            part.Position.Plane = Position.PlaneEnum.LEFT;
            part.Position.Rotation = Position.RotationEnum.BACK;
        }
        else
        {
            // Type strings that match no branch create nothing.
            return null;
        }
        part.Material.MaterialString = material;
        // The profile string joins two resolved strings with the formatted thickness and width.
        // Every piece length or clip width therefore becomes a separate profile size.
        part.Profile.ProfileString = ResourceDecoder.ResolveString(25411) + FormatNumber(thickness) + ResourceDecoder.ResolveString(25436) + FormatNumber(width);
        part.Class = partClass;
        part.Name = name;
        part.PartNumber.Prefix = partPrefix;
        part.PartNumber.StartNumber = partNumber;
        part.AssemblyNumber.Prefix = assemblyPrefix;
        part.AssemblyNumber.StartNumber = assemblyNumber;
        part.Finish = finish;
        // The user property is set after Insert, on the inserted part.
        part.Insert();
        part.SetUserProperty(ResourceDecoder.ResolveString(25438), uda);
        if (part.Contour.ContourPoints.Count == 0)
        {
            return null;
        }
        return part;
    }

    /// <summary>
    /// Splits one row into overlapping pieces and creates each through CreatePart. origin.X is
    /// advanced by piece length minus overlap, so consecutive pieces share exactly overlap. The
    /// caller's origin is changed in place.
    /// </summary>
    private void CreateProfileRow(int profileIndex, string type, string partPrefix, int partNumber, string assemblyPrefix, int assemblyNumber, string material, string name, string partClass, string uda, double startOffset, double endOffset, double length, double thickness, int splitting, Point origin, string finish)
    {
        origin.X = origin.X + startOffset;
        if (splitting == 0)
        {
            // Unsplit rows are one part of the full row length.
            CreatePart(type, origin, thickness, length, material, partClass, uda, partPrefix, partNumber, assemblyPrefix, assemblyNumber, name, finish);
            return;
        }
        double maxLength, overlap, leftLength, rightLength, plateThickness;
        bool reversed;
        List<double> lengths;
        int lengthCount;
        GetSplittingData(profileIndex, out maxLength, out overlap, out leftLength, out rightLength, out reversed, out lengths, out lengthCount, out plateThickness);
        // When the first piece already reaches the row length (compared through
        // pelnovel.Compare.GE), one full-length part is placed here, and the splitting branch
        // below still runs.
        if (pelnovel.Compare.GE(leftLength, length))
        {
            CreatePart(type, origin, thickness, length, material, partClass, uda, partPrefix, partNumber, assemblyPrefix, assemblyNumber, name, finish);
        }

        if (splitting == 1)
        {
            double remaining = length - leftLength;
            if (remaining <= 0d)
            {
                CreatePart(type, origin, thickness, length, material, partClass, uda, partPrefix, partNumber, assemblyPrefix, assemblyNumber, name, finish);
                return;
            }
            // Same arithmetic as the clip row. For example, length 10000, leftLength 2000,
            // maxLength 3000 and overlap 100 give pieces 2000, 3000, 3000 and 2300, at 0, 1900,
            // 4800 and 7700.
            int count = (int)(remaining / (maxLength - overlap));
            double rest = remaining % (maxLength - overlap) + overlap;
            if (reversed)
            {
                // Reversal swaps the first and last pieces, so the remainder comes first and
                // leftLength ends the row.
                Swap(ref leftLength, ref rest);
            }
            CreatePart(type, origin, thickness, leftLength, material, partClass, uda, partPrefix, partNumber, assemblyPrefix, assemblyNumber, name, finish);
            origin.X += leftLength - overlap;
            for (int i = 0; i < count; i++)
            {
                CreatePart(type, origin, thickness, maxLength, material, partClass, uda, partPrefix, partNumber, assemblyPrefix, assemblyNumber, name, finish);
                origin.X += maxLength - overlap;
            }
            CreatePart(type, origin, thickness, rest, material, partClass, uda, partPrefix, partNumber, assemblyPrefix, assemblyNumber, name, finish);
            return;
        }

        if (splitting == 2)
        {
            double remaining = length - leftLength - rightLength;
            if (remaining <= 0d)
            {
                // When the fixed end pieces alone reach the row, CreateShortRow lays at most two
                // pieces instead.
                CreateShortRow(type, partPrefix, partNumber, assemblyPrefix, assemblyNumber, material, name, partClass, uda, finish, origin, overlap, thickness, leftLength, remaining, length, reversed);
                return;
            }
            int count = (int)(remaining / (maxLength - overlap));
            // For example, length 10000, left 2000, right 1500, maxLength 3000 and overlap 100
            // give count 2 and rest 800. The pieces are 2000, 3000, 3000, 900 and 1500, at 0,
            // 1900, 4800, 7700 and 8500, ending exactly at 10000.
            double rest = remaining % (maxLength - overlap) + overlap;
            if (reversed)
            {
                Swap(ref leftLength, ref rightLength);
            }
            CreatePart(type, origin, thickness, leftLength, material, partClass, uda, partPrefix, partNumber, assemblyPrefix, assemblyNumber, name, finish);
            origin.X += leftLength - overlap;
            // Reversed rows place the short piece (rest + overlap) second instead of next to last.
            // The origin then moves by rest, keeping the overlap.
            if (reversed)
            {
                CreatePart(type, origin, thickness, rest + overlap, material, partClass, uda, partPrefix, partNumber, assemblyPrefix, assemblyNumber, name, finish);
                origin.X += rest;
            }
            for (int i = 0; i < count; i++)
            {
                CreatePart(type, origin, thickness, maxLength, material, partClass, uda, partPrefix, partNumber, assemblyPrefix, assemblyNumber, name, finish);
                origin.X += maxLength - overlap;
            }
            if (!reversed)
            {
                CreatePart(type, origin, thickness, rest + overlap, material, partClass, uda, partPrefix, partNumber, assemblyPrefix, assemblyNumber, name, finish);
                origin.X += rest;
            }
            // The right end piece always comes last. After a reversal it carries the value that
            // was leftLength.
            CreatePart(type, origin, thickness, rightLength, material, partClass, uda, partPrefix, partNumber, assemblyPrefix, assemblyNumber, name, finish);
            return;
        }

        if (splitting == 3)
        {
            double remaining = length - leftLength - rightLength + overlap;
            if (remaining <= 0d)
            {
                CreateShortRow(type, partPrefix, partNumber, assemblyPrefix, assemblyNumber, material, name, partClass, uda, finish, origin, overlap, thickness, leftLength, remaining, length, reversed);
                return;
            }
            int count = (int)(remaining / (maxLength - overlap));
            // rest has no overlap added here because it was added to remaining above. The short
            // piece is still rest + overlap long.
            double rest = remaining % (maxLength - overlap);
            int middle;
            if (count % 2 == 0)
            {
                middle = count / 2;
            }
            else
            {
                // Same middle choice as in the clip row. For count 2 the middle is 1, so the
                // example gives 2000, 3000, 900, 3000 and 1500, at 0, 1900, 4800, 5600 and 8500.
                middle = (int)(count / 2 - 0.5);
            }
            count++;
            if (reversed)
            {
                Swap(ref leftLength, ref rightLength);
            }
            CreatePart(type, origin, thickness, leftLength, material, partClass, uda, partPrefix, partNumber, assemblyPrefix, assemblyNumber, name, finish);
            origin.X += leftLength - overlap;
            for (int i = 0; i < count; i++)
            {
                if (i == middle)
                {
                    CreatePart(type, origin, thickness, rest + overlap, material, partClass, uda, partPrefix, partNumber, assemblyPrefix, assemblyNumber, name, finish);
                    origin.X += rest;
                }
                else
                {
                    CreatePart(type, origin, thickness, maxLength, material, partClass, uda, partPrefix, partNumber, assemblyPrefix, assemblyNumber, name, finish);
                    origin.X += maxLength - overlap;
                }
            }
            CreatePart(type, origin, thickness, rightLength, material, partClass, uda, partPrefix, partNumber, assemblyPrefix, assemblyNumber, name, finish);
            return;
        }

        if (splitting != 4 || lengthCount <= 0)
        {
            return;
        }
        // Reversed lists are laid from the row end backwards, so the first listed length ends at
        // start offset + length.
        if (reversed)
        {
            origin.X = origin.X + length;
        }
        // Lengths are used as given and are not checked against the row length. Non-positive
        // entries are skipped.
        foreach (double value in lengths)
        {
            if (value <= 0d)
            {
                continue;
            }
            if (reversed)
            {
                origin.X -= value;
            }
            CreatePart(type, origin, thickness, value, material, partClass, uda, partPrefix, partNumber, assemblyPrefix, assemblyNumber, name, finish);
            if (reversed)
            {
                origin.X += overlap;
            }
            else
            {
                // Unreversed pieces start where the previous one ends less overlap. For example,
                // [3000, 3000, 2000] with overlap 100 sit at 0, 2900 and 5800.
                origin.X += value - overlap;
            }
        }
    }

    /// <summary>
    /// Returns the splitting settings for profiles 1 to 5. Profile 1's values are loaded first as
    /// defaults, so index 1, or an index outside 2–5, keeps them. reversed is true only when the
    /// matching Cb3SplittingN is 1.
    /// </summary>
    private void GetSplittingData(int profileIndex, out double maxLength, out double overlap, out double leftLength, out double rightLength, out bool reversed, out List<double> lengths, out int lengthCount, out double thickness)
    {
        maxLength = data.Profile1Lmax;
        overlap = data.Profile1Overlap;
        leftLength = data.Profile1LeftLength;
        rightLength = data.Profile1RightLength;
        thickness = data.Plate1Thickness;
        reversed = false;
        lengths = new List<double>();
        // Profile 1's list is always parsed first, through this class's own parser. For indices
        // 2–5 the same list object is then passed by ref to pelnovel.Input.ParseDistanceList with
        // that profile's text.
        lengthCount = ParseLengthList(data.Profile1Llist, ref lengths);
        if (profileIndex == 1 && data.Cb3Splitting1 == 1)
        {
            reversed = true;
        }
        if (profileIndex == 2)
        {
            maxLength = data.Profile2Lmax;
            overlap = data.Profile2Overlap;
            leftLength = data.Profile2LeftLength;
            rightLength = data.Profile2RightLength;
            thickness = data.Plate2Thickness;
            lengthCount = pelnovel.Input.ParseDistanceList(data.Profile2Llist, ref lengths);
            if (data.Cb3Splitting2 == 1)
            {
                reversed = true;
            }
        }
        else if (profileIndex == 3)
        {
            maxLength = data.Profile3Lmax;
            overlap = data.Profile3Overlap;
            leftLength = data.Profile3LeftLength;
            rightLength = data.Profile3RightLength;
            thickness = data.Plate3Thickness;
            lengthCount = pelnovel.Input.ParseDistanceList(data.Profile3Llist, ref lengths);
            if (data.Cb3Splitting3 == 1)
            {
                reversed = true;
            }
        }
        else if (profileIndex == 4)
        {
            maxLength = data.Profile4Lmax;
            overlap = data.Profile4Overlap;
            leftLength = data.Profile4LeftLength;
            rightLength = data.Profile4RightLength;
            thickness = data.Plate4Thickness;
            lengthCount = pelnovel.Input.ParseDistanceList(data.Profile4Llist, ref lengths);
            if (data.Cb3Splitting4 == 1)
            {
                reversed = true;
            }
        }
        else if (profileIndex == 5)
        {
            maxLength = data.Profile5Lmax;
            overlap = data.Profile5Overlap;
            leftLength = data.Profile5LeftLength;
            rightLength = data.Profile5RightLength;
            thickness = data.Plate5Thickness;
            lengthCount = pelnovel.Input.ParseDistanceList(data.Profile5Llist, ref lengths);
            if (data.Cb3Splitting5 == 1)
            {
                reversed = true;
            }
        }
    }

    /// <summary>
    /// Handles split rows whose end pieces already cover the length. If leftLength reaches the
    /// length, there is one full part. Otherwise there are two pieces overlapping by overlap, which
    /// together span exactly length.
    /// </summary>
    private void CreateShortRow(string type, string partPrefix, int partNumber, string assemblyPrefix, int assemblyNumber, string material, string name, string partClass, string uda, string finish, Point origin, double overlap, double thickness, double leftLength, double remaining, double length, bool reversed)
    {
        if (!(leftLength < length))
        {
            CreatePart(type, origin, thickness, length, material, partClass, uda, partPrefix, partNumber, assemblyPrefix, assemblyNumber, name, finish);
            return;
        }
        // For example, length 3000, leftLength 2000 and overlap 100 give a second piece of 1100.
        // The pieces sit at 0–2000 and 1900–3000, and reversal lays 1100 first.
        double secondLength = length - leftLength + overlap;
        if (reversed)
        {
            Swap(ref leftLength, ref secondLength);
        }
        CreatePart(type, origin, thickness, leftLength, material, partClass, uda, partPrefix, partNumber, assemblyPrefix, assemblyNumber, name, finish);
        origin.X += leftLength - overlap;
        CreatePart(type, origin, thickness, secondLength, material, partClass, uda, partPrefix, partNumber, assemblyPrefix, assemblyNumber, name, finish);
    }

    /// <summary>
    /// Exchanges two doubles; used to mirror a row by swapping its end piece lengths.
    /// </summary>
    private void Swap(ref double first, ref double second)
    {
        double temp = second;
        second = first;
        first = temp;
    }

    private string FormatNumber(double value)
    {
        // Converts the number with the current culture and then replaces one resolved string with
        // another. The profile text therefore does not follow the machine's number format alone.
        return value.ToString().Replace(ResourceDecoder.ResolveString(25430), ResourceDecoder.ResolveString(25424));
    }

    private double ToRadians(double degrees)
    {
        // Degrees to radians for Math's trigonometric functions; for example, 180 gives π.
        return Math.PI * degrees / 180d;
    }

    /// <summary>
    /// Appends lengths parsed from a space-separated list to lengths and returns the list's total
    /// count. Each item is either a single value or "count*value" (also x or X), so "3000 2*1500"
    /// adds 3000, 1500 and 1500.
    /// </summary>
    private int ParseLengthList(string text, ref List<double> lengths)
    {
        // Values are parsed with a fixed culture taken from a resolved name, not the current one.
        CultureInfo culture = new CultureInfo(ResourceDecoder.ResolveString(25426));
        // Empty text adds nothing and returns 0 before any splitting.
        if (text.Length == 0)
        {
            return 0;
        }
        double value = 0d;
        int count = 0;
        // Only single spaces separate items. Repeated spaces give empty items, which fail to parse
        // and are skipped.
        string[] items = text.Split(new char[] { ' ' });
        for (int i = 0; i < items.Length; i++)
        {
            char[] separators = new char[] { '*', 'x', 'X' };
            int position = items[i].IndexOfAny(separators);
            if (position == -1)
            {
                try
                {
                    // Parsed as float and widened to double, so values carry single precision; for
                    // example, 0.1 is stored as about 0.100000001.
                    value = float.Parse(items[i], culture);
                    count = 1;
                }
                catch (Exception)
                {
                    // A failed item adds nothing. value may keep the previous item's number, but
                    // count 0 means it is never added.
                    count = 0;
                }
            }
            else
            {
                // Only the first two parts are read, so "2*3*4" adds 3 twice. A missing count or
                // value, as in "*5" or "2*", throws and is skipped.
                string[] pair = items[i].Split(separators);
                try
                {
                    count = int.Parse(pair[0], culture);
                    value = float.Parse(pair[1], culture);
                }
                catch (Exception)
                {
                    count = 0;
                }
            }
            for (int j = 0; j < count; j++)
            {
                lengths.Add(value);
            }
        }
        // This is the list's full count, including any entries it held before the call.
        return lengths.Count;
    }
}
