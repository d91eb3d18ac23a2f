using System.Collections;
using System.Collections.Generic;
using pelnovel;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Plugins;

namespace CS_Bricks_on_wall_Net_m004
{
    /// <summary>
    /// The Actions members that the other halves call but that stood nowhere, written from their
    /// callers.
    /// </summary>
    public partial class Actions : PluginBase
    {
        /// <summary>
        /// A start brick is full on every row that the bond does not cut (see IsCutBrick).
        /// </summary>
        private bool IsFullStartBrick(Point point, Part genericPart, bool flagUpper)
        {
            return !IsCutBrick(point, genericPart, flagUpper);
        }

        /// <summary>
        /// Shortens the first brick part of both layers by ShorterFirst and the right (last) part,
        /// where one is set, by ShorterLast.
        /// </summary>
        private void SetBrickPartLengths(Part part)
        {
            settings.BrickPartLength1 -= settings.ShorterFirst;
            settings.BrickPartLength2 -= settings.ShorterFirst;
            if (Compare.NE(settings.RightTopPart, Constants.DEF))
                settings.RightTopPart -= settings.ShorterLast;
            if (Compare.NE(settings.RightBottPart, Constants.DEF))
                settings.RightBottPart -= settings.ShorterLast;
        }

        /// <summary>
        /// Moves the corner points of the openings (the hole map of a divided wall) outwards by the
        /// opening offsets: left to the high X side, right to the low X side, up and down in Z. The
        /// map holds the contours' own point objects, so the contours move with them.
        /// </summary>
        private void MovePointsByOffsets(ref ArrayList contours, ref Dictionary<int, ArrayList> holes)
        {
            if (holes == null)
                return;
            double left = IsDefaultValue(settings.OffsetOpeningLeft) ? 0.0 : settings.OffsetOpeningLeft;
            double right = IsDefaultValue(settings.OffsetOpeningRight) ? 0.0 : settings.OffsetOpeningRight;
            double up = IsDefaultValue(settings.OffsetOpeningUp) ? 0.0 : settings.OffsetOpeningUp;
            double down = IsDefaultValue(settings.OffsetOpeningDown) ? 0.0 : settings.OffsetOpeningDown;
            for (int i = 1; i < contours.Count; i++)
            {
                ArrayList contour = contours[i] as ArrayList;
                if (contour == null || contour.Count == 0)
                    continue;
                double minX = double.MaxValue, maxX = double.MinValue, minZ = double.MaxValue, maxZ = double.MinValue;
                foreach (Point point in contour)
                {
                    minX = System.Math.Min(minX, point.X);
                    maxX = System.Math.Max(maxX, point.X);
                    minZ = System.Math.Min(minZ, point.Z);
                    maxZ = System.Math.Max(maxZ, point.Z);
                }
                foreach (ArrayList group in holes.Values)
                {
                    foreach (Point point in group)
                    {
                        if (!contour.Contains(point))
                            continue;
                        if (Compare.EQ(point.X, maxX))
                            point.X += left;
                        else if (Compare.EQ(point.X, minX))
                            point.X -= right;
                        if (Compare.EQ(point.Z, maxZ))
                            point.Z += up;
                        else if (Compare.EQ(point.Z, minZ))
                            point.Z -= down;
                    }
                }
            }
        }

        /// <summary>
        /// Helper plates where the wall's outline leaves its bounding box: along a broken top edge
        /// (CutBrickRows) and along broken sides or bottom (ComputeBrickOutline). They work on
        /// copies of the outline, as the plates pull their points to the layout limits.
        /// </summary>
        private void CreateOuterPlate(ArrayList contours, Part part)
        {
            if (contours == null || contours.Count == 0)
                return;
            ArrayList outline = contours[0] as ArrayList;
            if (outline == null || outline.Count == 0)
                return;
            Solid solid = part.GetSolid();
            if (!IsSectionFree(outline, solid))
            {
                ArrayList copy = new ArrayList();
                CopyPoints(copy, outline);
                CutBrickRows(copy, settings.UpperHeight, part);
            }
            if (!ValidateBottomEdge(outline, solid) || !ValidateLeftEdge(outline, solid) || !ValidateRightEdge(outline, solid))
            {
                ArrayList copy = new ArrayList();
                CopyPoints(copy, outline);
                ComputeBrickOutline(copy, settings.BottomHeight, part);
            }
        }

        /// <summary>
        /// One helper plate over each opening (contour 1 on) of the wall, made from a copy of its
        /// points; the plates trim the bricks laid across the openings.
        /// </summary>
        private void CreateBrickPlates(Part part, ArrayList contours, Dictionary<int, ArrayList>[] holes)
        {
            Solid solid = part.GetSolid();
            for (int i = 1; i < contours.Count; i++)
            {
                ArrayList contour = contours[i] as ArrayList;
                if (contour == null || contour.Count == 0)
                    continue;
                ArrayList copy = new ArrayList();
                CopyPoints(copy, contour);
                CreateContourPlate(copy, solid);
            }
        }

        /// <summary>
        /// Deletes the helper plates made for the cuts.
        /// </summary>
        private void DeletePlates()
        {
            foreach (ContourPlate plate in contourPlates)
                plate.Delete();
            contourPlates.Clear();
        }

        /// <summary>
        /// Whether both ends of the brick lie inside (or on) the treatment's polygon, in the wall
        /// plane (X and Z).
        /// </summary>
        private bool IsBeamInsidePolygon(SurfaceTreatment treatment, Beam beam)
        {
            if (treatment == null || beam == null)
                return false;
            Polygon polygon = new Polygon();
            foreach (Point point in treatment.Polygon.ContourPoints)
                polygon.Points.Add(new Point(point));
            return IsPointInsidePolygon(polygon, beam.StartPoint, true) && IsPointInsidePolygon(polygon, beam.EndPoint, true);
        }
    }
}
