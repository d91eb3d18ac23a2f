/*
 * Slices a wall part into contour plates and uses those plates to cut brick beams.
 * GetScanIntersections cuts the part's solid with a plane of constant Y. CreateBrickPlates turns a
 * list of point contours into thin plates that cut a surface treatment. It records each inserted
 * plate, with its contour points, in the shared contourPoints and contourPlates lists.
 * TrimBeamAgainstContours reads both lists by the same index, so it needs them filled first. The
 * remaining helpers test brick positions against existing beams, stretch a row end to the brick
 * module, and start or end work planes.
 */
namespace CS_Bricks_on_wall_Net_m004
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Windows.Forms;

    using Tekla.Structures;
    using Tekla.Structures.Geometry3d;
    using Tekla.Structures.Model;
    using Tekla.Structures.Model.UI;
    using Tekla.Structures.Plugins;
    using Tekla.Structures.Dialog;
    using Tekla.Structures.Dialog.UIControls;
    using Tekla.Structures.Datatype;
    using pelnovel;
    using Geometry3d = Tekla.Structures.Geometry3d;

    public partial class Actions : PluginBase
    {
        /// <summary>
        /// Returns true when the brick span from startPoint to endPoint lines up with the existing
        /// beam. That covers the same ends, the reversed ends, an end exactly one row height above
        /// or below, or the beam's start Z inside the range startPoint.Z to startPoint.Z + height
        /// at the same start X. Some depth cases then release the match, and so does a mortar-free
        /// joint found by IsMortarJoint.
        /// </summary>
        private bool IsBrickBlocked(Tekla.Structures.Geometry3d.Point endPoint, Geometry3d.Point startPoint, Beam beam, double height, double mortarWidth, Position.DepthEnum depth, bool isUpper)
        {
            // X and Z are truncated with (int) before comparing, while the ±height tests round
            // first with Math.Round, which rounds midpoints to even. Example: endPoint.Z 1000.4
            // with height 65 gives Round(1065.4) = 1065, which matches a beam end Z of 1064.6
            // rounded to 1065; a plain (int) cast of 1064.6 would give 1064.
            if (Compare.EQ((int)endPoint.X, (int)beam.EndPoint.X) && Compare.EQ((int)endPoint.Z, (int)beam.EndPoint.Z) && Compare.EQ((int)startPoint.X, (int)beam.StartPoint.X) && Compare.EQ((int)startPoint.Z, (int)beam.StartPoint.Z) && Compare.NZ(this.settings.MortarWidth1)
                || Compare.EQ((int)endPoint.X, (int)beam.EndPoint.X) && Compare.EQ((int)((Math.Round(endPoint.Z + height, 0))), (int)(Math.Round(beam.EndPoint.Z, 0)))
                || Compare.EQ((int)startPoint.X, (int)beam.StartPoint.X) && Compare.EQ((int)((Math.Round(startPoint.Z + height, 0))), (int)(Math.Round(beam.StartPoint.Z, 0)))
                || Compare.EQ((int)endPoint.X, (int)beam.EndPoint.X) && Compare.EQ((int)((Math.Round(endPoint.Z - height, 0))), (int)(Math.Round(beam.EndPoint.Z, 0)))
                || Compare.EQ((int)startPoint.X, (int)beam.StartPoint.X) && Compare.EQ((int)((Math.Round(startPoint.Z - height, 0))), (int)(Math.Round(beam.StartPoint.Z, 0)))
                || Compare.EQ((int)startPoint.X, (int)beam.EndPoint.X) && Compare.EQ((int)((Math.Round(startPoint.Z + height, 0))), (int)(Math.Round(beam.StartPoint.Z, 0)))
                || Compare.EQ((int)endPoint.X, (int)beam.StartPoint.X) && Compare.EQ((int)((Math.Round(endPoint.Z - height, 0))), (int)(Math.Round(beam.EndPoint.Z, 0)))
                || Compare.EQ((int)startPoint.X, (int)beam.EndPoint.X) && Compare.EQ((int)(Math.Round((startPoint.Z - height), 0)), (int)(Math.Round(beam.StartPoint.Z, 0)))
                || Compare.EQ((int)startPoint.X, (int)beam.StartPoint.X) && Compare.GE((int)(Math.Round(beam.StartPoint.Z, 0)), (int)(Math.Round(startPoint.Z, 0))) && Compare.LE((int)(Math.Round(beam.StartPoint.Z, 0)), (int)(Math.Round(startPoint.Z + height, 0)))
                || Compare.EQ((int)endPoint.X, (int)beam.EndPoint.X) && Compare.EQ((int)endPoint.Z, (int)beam.EndPoint.Z) && Compare.EQ((int)startPoint.X, (int)beam.StartPoint.X) && Compare.EQ((int)startPoint.Z, (int)beam.StartPoint.Z)
                || Compare.EQ((int)startPoint.X, (int)beam.EndPoint.X) && Compare.EQ((int)startPoint.Z, (int)beam.EndPoint.Z) && Compare.EQ((int)endPoint.X, (int)beam.StartPoint.X) && Compare.EQ((int)endPoint.Z, (int)beam.StartPoint.Z))
            {
                // For a beam placed BEHIND, the Z extent of its solid is used as the brick height.
                if ((beam.Position.Depth == Position.DepthEnum.BEHIND))
                {
                    var brickSolid = (beam as Part).GetSolid();
                    double brickHeight = (brickSolid.MaximumPoint.Z - brickSolid.MinimumPoint.Z);

                    // Example: beam start Z 500 and brick height 65 give a limit of 435. A
                    // startPoint.Z of 400 returns false here, while 450 goes on to the mortar
                    // check.
                    if (Compare.LT(startPoint.Z, ((beam.StartPoint.Z - brickHeight))))
                    {
                        return false;
                    }
                }
                else if (Compare.GT(beam.EndPoint.Z, endPoint.Z))
                {
                    if (Compare.GT(beam.StartPoint.Z, startPoint.Z))
                    {
                        if (beam.Position.Depth == Position.DepthEnum.FRONT)
                        {
                            return false;
                        }
                    }
                }
                // A touching joint with no mortar width is not treated as a collision.
                if (this.IsMortarJoint(isUpper, beam, endPoint))
                    return false;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Reports a joint only when the mortar width of the chosen row set is zero. Upper rows use
        /// MortarWidth1 and UpperHeight; bottom rows use MortarWidth2 and BottomHeight. The point
        /// must share the beam end's X and have either the same Z or a Z exactly one row height
        /// away. Any nonzero mortar width gives false.
        /// </summary>
        private bool IsMortarJoint(bool isUpper, Beam beam, Geometry3d.Point point)
        {
            if (isUpper)
            {
                double mortar = this.settings.MortarWidth1;
                double rowHeight = this.settings.UpperHeight;

                if (Compare.ZR(mortar))
                {
                    if (Compare.EQ(point.X, beam.EndPoint.X))
                    {
                        if (Compare.EQ(point.Z, beam.EndPoint.Z))
                        {
                            return true;
                        }
                        else
                        {
                            // Example: UpperHeight 65 and beam end Z 130 accept a point Z of 195
                            // or 65, since both give an absolute difference of 65.
                            if (Compare.EQ(Math.Abs((point.Z - beam.EndPoint.Z)), rowHeight))
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            else
            {
                double mortar = this.settings.MortarWidth2;
                double rowHeight = this.settings.BottomHeight;
                if (Compare.ZR(mortar))
                {
                    if (Compare.EQ(point.X, beam.EndPoint.X))
                    {
                        if (Compare.EQ(point.Z, beam.EndPoint.Z))
                        {
                            return true;
                        }
                        else
                        {
                            // Same test as for upper rows, but measured against BottomHeight.
                            if (Compare.EQ(Math.Abs((point.Z - beam.EndPoint.Z)), rowHeight))
                            {
                                return true;
                            }
                        }
                    }
                }

            }
            return false;
        }
        /// <summary>
        /// Cuts one beam with each stored contour plate that touches it. Before the plate is
        /// inserted as a cut, the beam's start may first be shifted by 0.5 where it meets a contour
        /// point. The plate is then inserted as a cut, its depth is flipped, and it is inserted as
        /// a second cut. A plate whose contour equals one already used for this beam in this call
        /// is skipped.
        /// </summary>
        private void TrimBeamAgainstContours(Geometry3d.Point point, Beam beam, Solid cutSolid)
        {
            // A null beam or a beam without a solid is left unchanged.
            if (beam == null) return;
            // in_d is declared outside both loops, so at most one start shift happens per call.
            // Once it is set, later points and contours skip the shifting blocks.
            bool in_d = false;
            Solid out_solid = (beam as Part).GetSolid();

            if (out_solid == null)
                return;

            // The two top corners take the beam's end X values with the solid's maximum Y and Z.
            // For BEHIND beams, the minimum Y and Z are used instead.
            Geometry3d.Point startTop = new Geometry3d.Point(beam.StartPoint.X, out_solid.MaximumPoint.Y, out_solid.MaximumPoint.Z);
            Geometry3d.Point endTop = new Geometry3d.Point(beam.EndPoint.X, out_solid.MaximumPoint.Y, out_solid.MaximumPoint.Z);

            if ((beam as Part).Position.Depth == Position.DepthEnum.BEHIND)
            {
                startTop = new Geometry3d.Point(beam.StartPoint.X, out_solid.MinimumPoint.Y, out_solid.MinimumPoint.Z);
                endTop = new Geometry3d.Point(beam.EndPoint.X, out_solid.MinimumPoint.Y, out_solid.MinimumPoint.Z);
            }
            // npol is the beam's quad, passed to IsPointInsidePolygon in the order start, end,
            // startTop, endTop.
            Polygon npol = new Polygon();
            npol.Points.Add(beam.StartPoint);
            npol.Points.Add(beam.EndPoint);
            npol.Points.Add(startTop);
            npol.Points.Add(endTop);

            // Holds the contourPlates indexes already inserted as cuts for this beam, so later
            // plates with an identical contour are not cut a second time.
            ArrayList out_points = new ArrayList();
            // contourPoints and contourPlates are indexed together here. Both get an entry only
            // for each plate that was inserted.
            for (int j = 0; j < this.contourPoints.Count; j++)
            {
                Polygon pol = new Polygon();

                // pol wraps the stored list itself; this loop only reads it.
                pol.Points = this.contourPoints[j] as ArrayList;

                // && binds tighter than ||, so the given point must lie inside both the contour
                // and the beam quad. Any one of the four beam corners inside the contour is enough
                // on its own.
                if (this.IsPointInsidePolygon(pol, point, true) && this.IsPointInsidePolygon(npol, point, true) || this.IsPointInsidePolygon(pol, beam.StartPoint, true) || this.IsPointInsidePolygon(pol, beam.EndPoint, true) || this.IsPointInsidePolygon(pol, startTop, true) || this.IsPointInsidePolygon(pol, endTop, true))
                {
                    foreach (Tekla.Structures.Geometry3d.Point i2 in this.contourPoints[j] as ArrayList)
                    {
                        // Beams with equal start and end X are never shifted, but they can still
                        // receive the cuts below.
                        if (!in_d && Compare.NE(beam.StartPoint.X, beam.EndPoint.X))
                        {
                            // The contour point coincides with the beam's start in X and Z.
                            if (Compare.EQ(i2.X, beam.StartPoint.X) && Compare.EQ(i2.Z, beam.StartPoint.Z))
                            {
                                if ((beam as Part).Position.Depth == Position.DepthEnum.BEHIND)
                                {
                                    if (Compare.GT(beam.StartPoint.X, beam.EndPoint.X))
                                    {
                                        // The shift happens only when the start X lies strictly
                                        // inside the cut solid's X range, and it moves away from
                                        // the end. Example: start X 1200 with end X 1000 becomes
                                        // 1200.5. BEHIND beams also rise 0.5 at both ends. This
                                        // branch calls no Modify, so only the beam object is
                                        // changed.
                                        if (Compare.GT(beam.StartPoint.X, cutSolid.MinimumPoint.X) && Compare.LT(beam.StartPoint.X, cutSolid.MaximumPoint.X))
                                        {
                                        beam.StartPoint.X += 0.5;
                                        beam.StartPoint.Z += 0.5;
                                        beam.EndPoint.Z += 0.5;
                                        in_d = true;
                                    }
                                    }
                                    else
                                    {
                                        if (Compare.GT(beam.StartPoint.X, cutSolid.MinimumPoint.X) && Compare.LT(beam.StartPoint.X, cutSolid.MaximumPoint.X))
                                    {
                                        beam.StartPoint.X -= 0.5;
                                        beam.StartPoint.Z += 0.5;
                                        beam.EndPoint.Z += 0.5;
                                        in_d = true;
                                    }
                                    }

                                }
                                else if ((beam as Part).Position.Depth == Position.DepthEnum.FRONT)
                                {
                                    if (Compare.GT(beam.StartPoint.X, beam.EndPoint.X))
                                    {
                                        if (Compare.GT(beam.StartPoint.X, cutSolid.MinimumPoint.X) && Compare.LT(beam.StartPoint.X, cutSolid.MaximumPoint.X))
                                        {
                                            beam.StartPoint.X += 0.5;
                                            // FRONT beams drop 0.5 at both ends only while the
                                            // start Z is above the layout's bottom limit. A start
                                            // at or below that limit keeps its Z.
                                            if (Compare.GT(beam.StartPoint.Z, this.layout.BottomLimit))
                                            {
                                                beam.StartPoint.Z -= 0.5;
                                                beam.EndPoint.Z -= 0.5;
                                            }
                                            in_d = true;
                                        }       
                                    }
                                    else
                                    {
                                        if (Compare.GT(beam.StartPoint.X, cutSolid.MinimumPoint.X) && Compare.LT(beam.StartPoint.X, cutSolid.MaximumPoint.X))
                                        {
                                            beam.StartPoint.X -= 0.5;
                                            if (Compare.GT(beam.StartPoint.Z, this.layout.BottomLimit))
                                            {
                                                beam.StartPoint.Z -= 0.5;
                                                beam.EndPoint.Z -= 0.5;
                                            }
                                            in_d = true;
                                        }
                                    }
                                }


                            }

                            else
                            {
                                #region

                                // Tripling the contour lets gFast ± 1 reach both neighbours
                                // without wrapping. Example: with 4 points and i2 at index 0,
                                // gFast is 4, so the neighbours sit at 3 and 5, which are points 3
                                // and 1 of the contour.
                                ArrayList nPoints = new ArrayList();
                                nPoints.AddRange(this.contourPoints[j] as ArrayList);
                                nPoints.AddRange(this.contourPoints[j] as ArrayList);
                                nPoints.AddRange(this.contourPoints[j] as ArrayList);
                                // IndexOf returns the first entry that Equals i2, so a repeated
                                // point always resolves to its first occurrence.
                                int gFast = nPoints.IndexOf(i2) + (this.contourPoints[j] as ArrayList).Count;

                                if ((beam as Part).Position.Depth == Position.DepthEnum.BEHIND)
                                {
                                    // For BEHIND beams, the start moves by 0.5 when the solid's
                                    // top lies below either neighbouring contour point. The change
                                    // is written to the model with Modify.
                                    Geometry3d.Point maxPoint = (beam as Part).GetSolid().MaximumPoint;

                                    if (Compare.LT(maxPoint.Z, (nPoints[gFast + 1] as Geometry3d.Point).Z) || Compare.LT(maxPoint.Z, (nPoints[gFast - 1] as Geometry3d.Point).Z))
                                    {
                                        if (Compare.GT(beam.StartPoint.X, beam.EndPoint.X))
                                    {
                                        if (Compare.GT(beam.StartPoint.X, cutSolid.MinimumPoint.X) && Compare.LT(beam.StartPoint.X, cutSolid.MaximumPoint.X))
                                    {
                                        beam.StartPoint.X += 0.5;
                                        in_d = true;
                                        beam.Modify();
                                    }
                                    }
                                        else
                                    {
                                        if (Compare.GT(beam.StartPoint.X, cutSolid.MinimumPoint.X) && Compare.LT(beam.StartPoint.X, cutSolid.MaximumPoint.X))
                                    {
                                        beam.StartPoint.X -= 0.5;
                                        in_d = true;
                                        beam.Modify();
                                    }
                                    }

                                    }
                                }
                                else if ((beam as Part).Position.Depth == Position.DepthEnum.FRONT)
                                {
                                    // For FRONT beams, the start moves when the solid's bottom
                                    // lies above either neighbour. The else branch handles a
                                    // bottom that equals either neighbour's Z in the same way.
                                    Geometry3d.Point minPoint = (beam as Part).GetSolid().MinimumPoint;
                                    if (Compare.GT(minPoint.Z, (nPoints[gFast + 1] as Geometry3d.Point).Z) || Compare.GT(minPoint.Z, (nPoints[gFast - 1] as Geometry3d.Point).Z))
                                    {

                                        if (Compare.GT(beam.StartPoint.X, beam.EndPoint.X))
                                        {
                                            if (Compare.GT(beam.StartPoint.X, cutSolid.MinimumPoint.X) && Compare.LT(beam.StartPoint.X, cutSolid.MaximumPoint.X))
                                            {
                                                beam.StartPoint.X += 0.5;
                                                in_d = true;
                                                beam.Modify();
                                            }
                                        }
                                        else
                                        {
                                            if (Compare.GT(beam.StartPoint.X, cutSolid.MinimumPoint.X) && Compare.LT(beam.StartPoint.X, cutSolid.MaximumPoint.X))
                                            {
                                                beam.StartPoint.X -= 0.5;
                                                in_d = true;
                                                beam.Modify();
                                            }
                                        }

                                    }
                                    else
                                    {
                                        if (Compare.EQ(minPoint.Z, (nPoints[gFast + 1] as Geometry3d.Point).Z) || Compare.EQ(minPoint.Z, (nPoints[gFast - 1] as Geometry3d.Point).Z))
                                    {
                                        if (Compare.GT(beam.StartPoint.X, beam.EndPoint.X))
                                    {
                                        if (Compare.GT(beam.StartPoint.X, cutSolid.MinimumPoint.X) && Compare.LT(beam.StartPoint.X, cutSolid.MaximumPoint.X))
                                    {
                                        beam.StartPoint.X += 0.5;
                                        in_d = true;
                                        beam.Modify();
                                    }
                                    }
                                        else
                                    {
                                        if (Compare.GT(beam.StartPoint.X, cutSolid.MinimumPoint.X) && Compare.LT(beam.StartPoint.X, cutSolid.MaximumPoint.X))
                                    {
                                        beam.StartPoint.X -= 0.5;
                                        in_d = true;
                                        beam.Modify();
                                    }
                                    }

                                    }
                                    }

                                }
                                #endregion
                            }

                        }
                        // in_b becomes true when an earlier cut plate has the same contour as
                        // plate j, compared point by point in order.
                        bool in_b = false;
                        if (out_points.Count > 0)
                        {
                            foreach (int j1 in out_points)
                            {
                                if (this.AreContourPointsEqual((this.contourPlates[j1] as ContourPlate).Contour.ContourPoints, (this.contourPlates[j] as ContourPlate).Contour.ContourPoints))
                                {
                                    in_b = true;
                                }
                            }
                        }
                        if (!in_b)
                        {
                            out_points.Add(j);
                            // The plate becomes the operative part of a boolean cut whose father
                            // is the beam.
                            BooleanPart booleanPart = null;
                            booleanPart = new BooleanPart();
                            booleanPart.Father = beam as ModelObject;
                            booleanPart.SetOperativePart(this.contourPlates[j] as ContourPlate);
                            booleanPart.Insert();

                            #region To remove Contour Plate in one contour plate overlaps with second one.
                            BooleanPart booleanPart2 = null;
                            booleanPart2 = new BooleanPart();
                            booleanPart2.Father = beam as ModelObject;

                            // cp is the same object stored in contourPlates, so the flipped depth
                            // stays on that plate for later beams.
                            ContourPlate cp = this.contourPlates[j] as ContourPlate;
                            if ((cp.Contour.ContourPoints[0] as Geometry3d.Point).Equals((this.contourPlates[j] as ContourPlate).Contour.ContourPoints[0] as Geometry3d.Point))
                            {
                                if ((cp as Part).Position.Depth == Position.DepthEnum.BEHIND)
                                {
                                    (cp as Part).Position.Depth = Position.DepthEnum.FRONT;
                                }
                                else if ((cp as Part).Position.Depth == Position.DepthEnum.FRONT)
                                {
                                    (cp as Part).Position.Depth = Position.DepthEnum.BEHIND;
                                }
                                // The flipped depth is written to the model before the plate is
                                // inserted as the second cut, so the two cuts use opposite depths
                                // of one plate.
                                cp.Modify();
                                booleanPart2.SetOperativePart(cp);
                                booleanPart2.Insert();

                                break;
                            }
                            #endregion
                            // After the cuts are inserted, the loop over this contour's points
                            // ends. If in_b was true, the loop instead moves on to the next point.
                            break;
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Maps a 1-based index into values, falling back to the last item when the index is out of
        /// range. Example: for values [a, b, c], index 2 gives b, while index 0 or index 5 gives c.
        /// An empty list throws, because index -1 is read.
        /// </summary>
        internal static double GetCyclicValue(List<double> values, int index)
        {
            double result = 0;

            if (values.Count <= index || Compare.LE(index, 0.0))
            {
                result = values[values.Count - 1];
            }
            else
            {
                result = values[index - 1];
            }
            return result;
        }
        /// <summary>
        /// Builds one contour plate per non-empty contour, starting at contours[1]; contours[0] is
        /// never used. Each plate sits 1 unit inside the part's front face, or inside its back face
        /// when scanMode is 1. Each plate cuts the treatment through a boolean part.
        /// </summary>
        private void CreateBrickPlates(Part part, ArrayList contours, SurfaceTreatment treatment)
        {
            Solid partSolid = part.GetSolid();
            // Example: a part with maximum Y 200 puts the plate points at Y 199. In scanMode 1
            // with minimum Y 0, they go at Y 1.
            double plateY = partSolid.MaximumPoint.Y - 1.0;
            Position.DepthEnum depth = Position.DepthEnum.FRONT;

            if (this.scanMode == 1)
            {
                plateY = partSolid.MinimumPoint.Y + 1.0;
                depth = Position.DepthEnum.BEHIND;
            }

            for (int i = 1; i < contours.Count; i++)
            {
                ArrayList nPoints = contours[i] as ArrayList;

                if (nPoints.Count > 0)
                {
                    ContourPlate contourPlate = new ContourPlate();
                    for (int j = 0; j < nPoints.Count; j++)
                    {
                        Geometry3d.Point point = nPoints[j] as Geometry3d.Point;
                        // Only X and Z are taken from the contour; Y is replaced by plateY so the
                        // whole plate lies in one plane.
                        Geometry3d.Point point2 = new Geometry3d.Point(point.X, plateY, point.Z);
                        contourPlate.AddContourPoint(new ContourPoint(point2, null));
                    }
                    contourPlate.Class = EmbeddedResourceLoader.LookupString(21009);
                    contourPlate.Material.MaterialString = EmbeddedResourceLoader.LookupString(21743);
                    // The profile number is the treatment thickness plus 2. Example: a thickness
                    // of 20 appends "22".
                    contourPlate.Profile.ProfileString = EmbeddedResourceLoader.LookupString(23453) + (treatment.Thickness + 2.0).ToString();
                    contourPlate.Profile.ProfileString = contourPlate.Profile.ProfileString.Replace(EmbeddedResourceLoader.LookupString(21752), EmbeddedResourceLoader.LookupString(22371));
                    contourPlate.Position.Depth = depth;

                    bool insert = false;
                    // The solid is read back after Insert so the placed plate's actual Y extent
                    // can be checked.
                    insert = contourPlate.Insert();
                    Solid solid = contourPlate.GetSolid();
                    // In scanMode 0, a plate whose maximum Y does not pass the part's maximum Y is
                    // switched to BEHIND. Otherwise, a plate whose minimum Y does not pass the
                    // part's minimum Y is switched to FRONT.
                    if (this.scanMode == 0)
                    {
                        if (Compare.LE(solid.MaximumPoint.Y, partSolid.MaximumPoint.Y))
                        {
                            contourPlate.Position.Depth = Position.DepthEnum.BEHIND;
                            contourPlate.Modify();
                        }
                    }
                    else
                    {
                        if (Compare.GE(solid.MinimumPoint.Y, partSolid.MinimumPoint.Y))
                        {
                            contourPlate.Position.Depth = Position.DepthEnum.FRONT;
                            contourPlate.Modify();
                        }
                    }



                    // The cut is created whatever Insert returned; only the list recording below
                    // depends on it.
                    BooleanPart booleanPart = null;
                    booleanPart = new BooleanPart();
                    booleanPart.Father = treatment as ModelObject;
                    booleanPart.SetOperativePart(contourPlate);
                    booleanPart.Insert();

                    // Points and plates are only recorded on success, so the two lists stay
                    // aligned.
                    if (insert)
                    {
                        contourPoints.Add(contourPlate.Contour.ContourPoints);
                        contourPlates.Add(contourPlate);
                    }
                }
            }
        }

        /// <summary>
        /// Extends endPoint.X by the remainder of |BrickPartLength - span| divided by one
        /// brick-plus-mortar module. Upper rows use UpperLength, MortarWidth1 and BrickPartLength1;
        /// bottom rows use the second set. startPoint is not changed.
        /// </summary>
        private void ShiftToBrickJoint(ref Geometry3d.Point startPoint, ref Geometry3d.Point endPoint, Part part, bool isUpper)
        {
            Solid solid = part.GetSolid();
            // The span runs from LeftLimit to RightLimit unless the matching combo setting is 1.
            // In that case, the solid's maximum or minimum X replaces that end.
            double maxPoint = this.layout.LeftLimit;
            double minPoint = this.layout.RightLimit;
            if (isUpper)
            {
                double UH = this.settings.UpperLength + this.settings.MortarWidth1;
                double EH = this.settings.BrickPartLength1;
                if (this.settings.LeftTopCoComBox == 1)
                {
                    maxPoint = solid.MaximumPoint.X;
                }
                if (this.settings.RiTopCoComBox == 1)
                {
                    minPoint = solid.MinimumPoint.X;
                }

                double disPoint = maxPoint - minPoint;
                // Example: a module of 250 + 10 = 260, BrickPartLength 125 and a span of 1000 give
                // |125 - 1000| / 260 = 3.365. The whole part 3 is dropped, leaving 0.365 × 260 ≈
                // 95 added to endPoint.X.
                double uValueH = Math.Abs((EH - disPoint) / UH);
                int iValueH = (int)uValueH;
                double differenceH = (uValueH - iValueH) * UH;
                endPoint.X += differenceH;
            }

            else
            {
                double LH = this.settings.BottomLength + this.settings.MortarWidth2;
                double EH = this.settings.BrickPartLength2;
                if (this.settings.LeftBotCoComBox == 1)
                {
                    maxPoint = solid.MaximumPoint.X;
                }
                if (this.settings.RiBotCoComBox == 1)
                {
                    minPoint = solid.MinimumPoint.X;
                }

                double disPoint = maxPoint - minPoint;
                double uValueH = Math.Abs((EH - disPoint) / LH);
                int iValueH = (int)uValueH;
                double differenceH = (uValueH - iValueH) * LH;
                endPoint.X += differenceH;
            }
        }
        /// <summary>
        /// Intersects the part's solid with a plane of constant Y and returns the result of
        /// Solid.Intersect. That plane is set by three points: two at the solid's maximum Z and its
        /// minimum and maximum X, and the part origin.
        /// </summary>
        internal ArrayList GetScanIntersections(Part part)
        {
            Solid solid = part.GetSolid();

            Geometry3d.Point mxPoint = new Geometry3d.Point(solid.MaximumPoint.X, part.GetCoordinateSystem().Origin.Y, solid.MaximumPoint.Z);
            Geometry3d.Point mnPoint = new Geometry3d.Point(solid.MinimumPoint.X, part.GetCoordinateSystem().Origin.Y, solid.MaximumPoint.Z);

            Geometry3d.Point fnPoint = part.GetCoordinateSystem().Origin;

            // Example with solid Y from 0 to 200 and ScanPosition 10: ScanCombo 0 gives Y 190,
            // ScanCombo 1 gives Y 10, and any other value gives (200 - 0) / 2 - 10 = 90.
            if (this.settings.ScanCombo == 0)
            {
                mxPoint.Y = solid.MaximumPoint.Y - this.settings.ScanPosition;
                mnPoint.Y = mxPoint.Y;
                fnPoint.Y = mxPoint.Y;
            }
            else if (this.settings.ScanCombo == 1)
            {
                mxPoint.Y = solid.MinimumPoint.Y + this.settings.ScanPosition;
                mnPoint.Y = mxPoint.Y;
                fnPoint.Y = mxPoint.Y;
            }
            else
            {
                mxPoint.Y = (solid.MaximumPoint.Y - solid.MinimumPoint.Y) / 2.0 - this.settings.ScanPosition;
                mnPoint.Y = mxPoint.Y;
                fnPoint.Y = mxPoint.Y;
            }
            return solid.Intersect(mxPoint, mnPoint, fnPoint);
        }



        /// <summary>
        /// Runs only for more than two contours. It walks from index 1 and compares each contour's
        /// largest X with that of the next one, where the last contour is paired with index 0. When
        /// the two values are equal, the contours swap places. The list is changed in place.
        /// </summary>
        private void SortContoursByX(ref ArrayList contours)
        {
            int count = contours.Count;
            if (count > 2)
            {
                for (int i = 1; i < contours.Count; i++)
                {
                    ArrayList cPoints = contours[i] as ArrayList;
                    ArrayList nPoints = contours[(i + 1) % contours.Count] as ArrayList;
                    double cD = this.GetMaxX(cPoints);
                    double nD = this.GetMaxX(nPoints);
                    if (Compare.EQ(cD, nD))
                    {
                        contours[i] = nPoints;
                        contours[(i + 1) % contours.Count] = cPoints;
                    }
                }
            }
        }

        /// <summary>
        /// Returns double.MinValue for an empty list. Any item that is not a Point throws when the
        /// foreach casts it.
        /// </summary>
        private double GetMaxX(ArrayList points)
        {
            double maxX = double.MinValue;
            foreach (Tekla.Structures.Geometry3d.Point i in points)
            {
                if (i.X > maxX)
                {
                    maxX = i.X;
                }
            }
            return maxX;
        }
        /// <summary>
        /// Ends a plane started by BeginPlaneSetting; both returned planes need this call.
        /// </summary>
        private void FinishPlane(SetPlane plane)
        {
            plane.End();
        }
        /// <summary>
        /// Begins two plane settings from the part's coordinate system and returns the first; the
        /// second is returned through mirroredPlane. The caller ends both with FinishPlane.
        /// </summary>
        private SetPlane BeginPlaneSetting(Part part, out SetPlane mirroredPlane)
        {
            Tekla.Structures.Geometry3d.Point origin = part.GetCoordinateSystem().Origin;
            Tekla.Structures.Geometry3d.Vector axisX = part.GetCoordinateSystem().AxisX;
            Tekla.Structures.Geometry3d.Vector axisY = part.GetCoordinateSystem().AxisY;

            axisX.Normalize();
            axisY.Normalize();
            // The Y axis is the cross product of the part's Y and X axes, which makes it
            // perpendicular to both; X keeps the part's direction.
            Tekla.Structures.Geometry3d.Vector vector = axisY.Cross(axisX);
            Tekla.Structures.Geometry3d.Vector axisX2 = axisX;

            Tekla.Structures.Geometry3d.CoordinateSystem coordinateSystem = new Tekla.Structures.Geometry3d.CoordinateSystem();
            coordinateSystem.Origin = origin;
            coordinateSystem.AxisX = axisX2;
            coordinateSystem.AxisY = vector;

            SetPlane setPlane = new SetPlane(this.model);
            setPlane.Begin(coordinateSystem);

            // These values are read after the first plane has begun.
            Solid solid = part.GetSolid();
            Tekla.Structures.Geometry3d.Point origin2 = part.GetCoordinateSystem().Origin;
            Tekla.Structures.Geometry3d.Vector vector2 = part.GetCoordinateSystem().AxisX;
            Tekla.Structures.Geometry3d.Vector axisY2 = part.GetCoordinateSystem().AxisY;
            // The second plane reverses X and takes Y as the part's Y crossed with that reversed
            // X.
            vector2 *= -1.0;
            Tekla.Structures.Geometry3d.Vector axisY3 = axisY2.Cross(vector2);
            Tekla.Structures.Geometry3d.Vector axisX3 = vector2;
            // Its origin is moved to the solid's maximum X.
            origin2.X = solid.MaximumPoint.X;
            Tekla.Structures.Geometry3d.CoordinateSystem coordinateSystem2 = new Tekla.Structures.Geometry3d.CoordinateSystem();
            coordinateSystem2.Origin = origin2;
            coordinateSystem2.AxisX = axisX3;
            coordinateSystem2.AxisY = axisY3;

            mirroredPlane = new SetPlane(this.model);
            mirroredPlane.Begin(coordinateSystem2);

            return setPlane;
        }

        /// <summary>
        /// Compares two point lists item by item in order using Equals. The same points listed from
        /// a different starting index count as different, as do lists of different length.
        /// </summary>
        private bool AreContourPointsEqual(ArrayList first, ArrayList second)
        {
            if (first.Count != second.Count)
            {
                return false;
            }
            int i;
            for (i = 0; i < first.Count; i++)
            {
                if (!first[i].Equals(second[i]))
                {
                    return false;
                }
            }
            return true;
        }

    }
}
