/*
 * Lays bricks for one course of a wall part, one brick per LayCourse call, moving toward smaller
 * X. LayCourse first moves its start point onto the layout or wall-solid limits and past
 * right-side openings. It then works out the two X ends of a brick for the upper line or the lower
 * line, creates the brick and adds it to brickBeams. On an outside call it then calls itself with
 * the span just laid as minus_coravak. HasHeadJoint supplies the stagger check used when a brick
 * starts short of cordXNext or layout.LeftLimit. CreateCutTreatments is not called from here; it
 * turns a wall contour into surface treatments. All methods read the shared settings and layout,
 * and brickBeams keeps growing across calls, so earlier bricks feed the duplicate checks of later
 * ones.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Tekla.Structures.Model;
using pelnovel;

namespace CS_Bricks_on_wall_Net_m004
{
    public partial class Actions : Tekla.Structures.Plugins.PluginBase
    {
        /// <summary>
        /// pnt is read and reassigned in place throughout. IsCoTopLine picks the upper-line
        /// settings (UpperLength, MortarWidth1, BrickType1, FRONT depth, BrickAlignment.Wall) or
        /// the lower-line ones (BottomLength, MortarWidth2, BrickType2, BEHIND depth,
        /// BrickAlignment.Field). minus_coravak is 0 on an outside call. A nested call receives the
        /// X span of the brick just laid and starts that span plus one mortar width further toward
        /// smaller X. udlistkarys and CoPointAra are read only by the lower-line path.
        /// </summary>
        private void LayCourse(Tekla.Structures.Geometry3d.Point pnt, Tekla.Structures.Model.Part WallPart, bool RoofBrick, bool IsCoTopLine, Dictionary<int, ArrayList>[] udlistkarys, ArrayList CoPointAra, double minus_coravak = 0)
        {
            Tekla.Structures.Model.Solid WallSolid = WallPart.GetSolid();
            // wallX keeps the X as passed in, before the minus_coravak shift, the limit moves and
            // the opening jump; the corner test and the slip-brick reset read this value.
            double wallX = pnt.X;

            bool bIsSlipBrick = false;
            bool mBIsMultiCellCo1, bIsMultiCellCo2;
            // Both flags come from GetCornerFlags; only mBIsMultiCellCo1 decides below whether the X limits
            // come from the layout or from the wall solid's extents.
            this.GetCornerFlags(IsCoTopLine, out mBIsMultiCellCo1, out bIsMultiCellCo2);

            // cordXNext starts at layout.LeftLimit. It changes only when the corner combo box for
            // this line is 1, and it decides which positioning case each brick type uses. It is
            // also passed to CreateCornerBrick.
            double cordXNext = layout.LeftLimit;
            // height holds a length setting and is used everywhere below as the brick's extent
            // along X; the vertical size comes from UpperHeight or BottomHeight.
            double height = (double)settings.UpperLength;
            double mortar = (double)settings.MortarWidth1;

            if (!IsCoTopLine)
            {
                mortar = (double)settings.MortarWidth2;
                height = (double)settings.BottomLength;
            }

            if (Compare.NZ(minus_coravak))//KORAVAK
            {
                // Example: pnt.X 3000, minus_coravak 215 and mortar 10 give 3000 - (215 + 10) =
                // 2775. Math.Abs makes the sign of minus_coravak irrelevant here.
                pnt.X = pnt.X - (Math.Abs(minus_coravak) + mortar);
            }

            // IsCordSame stays true only if no limit move or opening jump below changes pnt; it is
            // handed to CreateWallBrick.
            bool IsCordSame = true;
            // Z is pulled into the band between layout.BottomLimit and layout.TopLimit before any
            // X work.
            if (Compare.GT(pnt.Z, layout.TopLimit))
            {
                pnt.Z = layout.TopLimit;
                IsCordSame = false;
            }
            else if (Compare.LT(pnt.Z, layout.BottomLimit))
            {
                pnt.Z = layout.BottomLimit;
                IsCordSame = false;
            }

            //min max
            if (Compare.GT(pnt.X, layout.LeftLimit) && mBIsMultiCellCo1 != false)
            {
                pnt.X = layout.LeftLimit;
                IsCordSame = false;
            }
            else if (Compare.LT(pnt.X, layout.RightLimit) && mBIsMultiCellCo1 != false)
            {
                pnt.X = layout.RightLimit;
                IsCordSame = false;
            }
            else if (Compare.GT(pnt.X, layout.LeftLimit) && mBIsMultiCellCo1 == false)
            {
                pnt.X = WallSolid.MaximumPoint.X;
                IsCordSame = false;
            }
            else if (Compare.LT(pnt.X, layout.RightLimit) && mBIsMultiCellCo1 == false)
            {
                pnt.X = WallSolid.MinimumPoint.X;
                IsCordSame = false;
            }
            // A second pass over X. With the flag set, an X sitting on the solid's maximum X is
            // mapped back to layout.LeftLimit. Without the flag, X is kept at or moved to the
            // solid's maximum X.
            if (Compare.EQ(pnt.X, WallSolid.MaximumPoint.X) && mBIsMultiCellCo1 != false)
            {
                pnt.X = layout.LeftLimit;
            }
            else if (Compare.GT(pnt.X, layout.LeftLimit) && mBIsMultiCellCo1 == false)
            {
                pnt.X = WallSolid.MaximumPoint.X;
            }
            else if (Compare.LT(pnt.X, layout.LeftLimit) && Compare.GT(pnt.X, WallSolid.MaximumPoint.X) && mBIsMultiCellCo1 == false)
            {
                pnt.X = WallSolid.MaximumPoint.X;
            }
            //For Bottom Multicell
            if (Compare.EQ(pnt.Z, WallSolid.MaximumPoint.Z))
            {
                pnt.Z = layout.TopLimit;
            }
            // With the flag clear, X values left on the solid's extreme X by the chains above are
            // mapped to the layout limits here. For example, X 6000 with a solid maximum of 5200
            // first becomes 5200 and then layout.LeftLimit.
            if (Compare.EQ(pnt.X, WallSolid.MaximumPoint.X) && mBIsMultiCellCo1 == false)
            {
                pnt.X = layout.LeftLimit;
            }
            if (Compare.EQ(pnt.Z, WallSolid.MinimumPoint.Z))
            {
                pnt.Z = layout.BottomLimit;
            }
            if (Compare.EQ(pnt.X, WallSolid.MinimumPoint.X) && mBIsMultiCellCo1 == false)
            {
                pnt.X = layout.RightLimit;
            }
            //Holes Start
            if (layout.RightUpperSlots != null && layout.RightLowerSlots != null)
            {
                foreach (DoorOpeningLayout.OpeningBound posmin in layout.RightUpperSlots)
                {
                    if (posmin.StartPoint != null && posmin.EndPoint != null)
                    {
                        foreach (DoorOpeningLayout.OpeningBound posmax in layout.RightLowerSlots)
                        {
                            if (posmax.StartPoint != null && posmax.EndPoint != null)
                            {
                                // The point matches when its X lines up with the upper slot's
                                // start X and its Z lies between the upper slot's start Z and the
                                // lower slot's start Z. It then jumps to the upper slot's end X.
                                if (Compare.EQ(pnt.X, posmin.StartPoint.X) && Compare.GE(pnt.Z, posmin.StartPoint.Z) && Compare.LE(pnt.Z, posmax.StartPoint.Z))
                                {
                                    pnt.X = posmin.EndPoint.X;
                                    IsCordSame = false;
                                }
                            }
                        }
                    }
                }
            }
            //Holes End

            Tekla.Structures.Geometry3d.Point startPoint = new Tekla.Structures.Geometry3d.Point();
            // startPoint and endPoint are both snapshots of pnt after the moves above. startPoint
            // seeds the recursion and may later be reset to wallX. endPoint (capital P, unlike
            // endpoint) stays fixed and is passed to FindOpeningEdgeX and CreateCornerBrick.
            CopyPoint(pnt, ref startPoint);
            Tekla.Structures.Geometry3d.Point endPoint = new Tekla.Structures.Geometry3d.Point(pnt);
            if (IsCoTopLine)
            {

                if (settings.LeftTopCoComBox == 1)
                {
                    // Example: a solid maximum X of 5000 and CoTopLWidth 100 give cordXNext 5100.
                    cordXNext = WallSolid.MaximumPoint.X;
                    cordXNext += settings.CoTopLWidth;

                    // Either the moved point or the original wallX may sit on the solid's maximum
                    // X, so a corner start is still found after the limit moves.
                    if (Compare.EQ(pnt.X, WallSolid.MaximumPoint.X) || Compare.EQ(wallX, WallSolid.MaximumPoint.X))
                    {
                        // On an outside call the brick starts at cordXNext and is marked as a slip
                        // brick. That sends it to CreateCornerBrick and skips the edge
                        // repositioning in brick types 2 and 3.
                        if (Compare.ZR(minus_coravak))
                        {
                            pnt.X = cordXNext;
                            bIsSlipBrick = true;
                        }
                        else
                        {
                            // In a nested call the start replaces the shift made near the top.
                            // Example: maximum X 5000, minus_coravak 215 and mortar 10 give 4775.
                            pnt.X = WallSolid.MaximumPoint.X - minus_coravak - mortar;
                        }
                    }
                }

            }
            else
            {
                if (settings.LeftBotCoComBox == 1)
                {
                    cordXNext = WallSolid.MaximumPoint.X;
                    cordXNext += settings.CoBotLWidth;
                    if (Compare.EQ(pnt.X, WallSolid.MaximumPoint.X) || Compare.EQ(wallX, WallSolid.MaximumPoint.X))
                    {
                        if (Compare.ZR(minus_coravak))
                        {
                            pnt.X = cordXNext;
                            bIsSlipBrick = true;
                        }
                        else
                        {
                            pnt.X = WallSolid.MaximumPoint.X - minus_coravak - mortar;
                        }
                    }
                }
            }



            if (IsCoTopLine)
            {
                // zCord keeps the Z before mortar is added; it is compared with baseHeight further
                // down to find the base course.
                double brickGap = this.baseHeight;
                double zCord = pnt.Z;
                int brickType = settings.BrickType1;
                bool IsOverWall = true;
                double wallLength = settings.BrickPartLength1;
                double brickHeight = settings.UpperHeight;//Wall Gövde Heigth
                double mortarHeight = settings.MortarHeight1;
                pnt.Z += mortarHeight;

                // Both ends start on the wall solid's maximum-Y face, or on its minimum-Y face
                // when scanMode is not 0. fPBrickEndPoint keeps the unshifted X and is used as the
                // cut-plane origin.
                Tekla.Structures.Geometry3d.Point fPBrickEndPoint = new Tekla.Structures.Geometry3d.Point(pnt.X, WallSolid.MaximumPoint.Y, pnt.Z);
                Tekla.Structures.Geometry3d.Point fPBrickptEdit = new Tekla.Structures.Geometry3d.Point(pnt.X, WallSolid.MaximumPoint.Y, pnt.Z);
                Tekla.Structures.Geometry3d.Point endpoint = null;
                CutPlane beamPlane = null;
                if (scanMode != 0)
                {
                    fPBrickEndPoint.Y = (double)WallSolid.MinimumPoint.Y;
                    fPBrickptEdit.Y = fPBrickEndPoint.Y;
                }
                // BrickCorner 1 always shifts by OffsetWallRight. BrickCorner 2 shifts only when
                // Compare.GE holds for the offset against 0. Any other value shifts and also
                // builds a cut plane.
                if (settings.BrickCorner == 1)//Butt End
                {
                    fPBrickptEdit.X = fPBrickptEdit.X - settings.OffsetWallRight;
                }
                else if (settings.BrickCorner == 2)//Profile Cut
                {
                    if (Compare.GE(settings.OffsetWallRight, 0))
                    {
                        fPBrickptEdit.X = fPBrickptEdit.X - settings.OffsetWallRight;
                    }
                }
                else
                {//Ust Koseden 45 Derece Profile Olusturuyor.
                    fPBrickptEdit.X = fPBrickptEdit.X - settings.OffsetWallRight;
                    beamPlane = new CutPlane();
                    beamPlane.Plane = new Tekla.Structures.Model.Plane();
                    // The plane's X axis follows the horizontal shift from fPBrickEndPoint to
                    // fPBrickptEdit, and its Y axis points straight down.
                    beamPlane.Plane.Origin = new Tekla.Structures.Geometry3d.Point(fPBrickEndPoint);

                    beamPlane.Plane.AxisX = new Tekla.Structures.Geometry3d.Vector(fPBrickptEdit.X - fPBrickEndPoint.X, fPBrickptEdit.Y - fPBrickEndPoint.Y, 0);
                    beamPlane.Plane.AxisY = new Tekla.Structures.Geometry3d.Vector(0, 0, -1000);
                }
                // The default brick spans height along X, ending at the shifted edge. Example:
                // edge at 3000 and height 215 give endpoint.X 2785. The type branches below may
                // overwrite both ends.
                endpoint = new Tekla.Structures.Geometry3d.Point(fPBrickptEdit.X - height, fPBrickptEdit.Y, fPBrickptEdit.Z);
                if (scanMode != 0)
                {
                    endpoint.Y = fPBrickEndPoint.Y;
                }
                double udGap = brickHeight;

                if (brickType == 1)
                {// Full

                    // Roof bricks keep their Z; other bricks are raised by one brick height on top
                    // of the mortar already added.
                    if (!RoofBrick)
                    {
                        pnt.Z += brickHeight;
                        fPBrickptEdit.Z += brickHeight;
                        endpoint.Z += brickHeight;
                    }

                    // Short of cordXNext, the brick is placed from GetBrickXOffset. A zero result
                    // falls back to one brick plus one joint.
                    if (Compare.LT(pnt.X, cordXNext))
                    {
                        Tekla.Structures.Geometry3d.Point astaerPoint = new Tekla.Structures.Geometry3d.Point(pnt.X, pnt.Y, fPBrickptEdit.Z);
                        double astaerdistance = GetBrickXOffset(astaerPoint, WallPart, true);
                        if (Compare.ZR(astaerdistance))
                        {
                            astaerdistance = height + mortar;
                        }
                        if (Compare.ZR(minus_coravak))//KORAVAK POZISYON DONDURME
                        {
                            double add_lenght;
                            // Example: height 215, mortar 10 and add_lenght 4 give astaerdistance
                            // 221. endpoint.X is then pnt.X - 221 and fPBrickptEdit.X is pnt.X -
                            // 6. These values replace any OffsetWallRight shift.
                            if (this.HasHeadJoint(astaerPoint, WallPart, true, out add_lenght))
                            {
                                astaerdistance = height + mortar - add_lenght;
                            }
                            endpoint.X = pnt.X - astaerdistance;
                            fPBrickptEdit.X = endpoint.X + height;
                        }

                    }
                    else
                    {
                        // At or past cordXNext, the right end is set back by ComputeEdgeOffset.
                        // Example: pnt.X 5100, add_reset 40, height 215 and mortar 10 give
                        // fPBrickptEdit.X 5060 and endpoint.X 5060 - 225 + 10 = 4845.
                        double add_reset = ComputeEdgeOffset(pnt.X, WallPart, true, pnt);
                        Tekla.Structures.Geometry3d.Point astaerPoint = new Tekla.Structures.Geometry3d.Point(pnt.X, pnt.Y, endpoint.Z);
                        double astaerdistance = GetBrickXOffset(astaerPoint, WallPart, true);
                        if (Compare.NZ(add_reset))
                        {
                            astaerdistance = height + mortar;
                        }

                        // In a nested call this block is skipped, so the ends stay where the
                        // shifted start and the default span put them.
                        if (Compare.ZR(minus_coravak))//KORAVAK POZISYON DONDURME
                        {
                            fPBrickptEdit.X = pnt.X - add_reset;
                            endpoint.X = fPBrickptEdit.X - astaerdistance + mortar;
                        }
                    }

                }
                else if (brickType == 2)
                {//Header
                    if (!RoofBrick)
                    {
                        pnt.Z += brickHeight;
                        fPBrickptEdit.Z += brickHeight;
                        endpoint.Z += brickHeight;
                    }
                    // Unlike type 1, the edge offset is taken before the branch. Here the
                    // HasHeadJoint adjustment is used without the zero fallback on astaerdistance.
                    double add_reset = ComputeEdgeOffset(pnt.X, WallPart, true, pnt);
                    if (Compare.LT(pnt.X, cordXNext))
                    {//Minimum Degeriz

                        double astaerdistance = GetBrickXOffset(pnt, WallPart, true);
                        if (Compare.ZR(minus_coravak))
                        {
                            Tekla.Structures.Geometry3d.Point endPointx = new Tekla.Structures.Geometry3d.Point(pnt.X, pnt.Y, fPBrickptEdit.Z);
                            double checkResult;
                            if (this.HasHeadJoint(endPointx, WallPart, true, out checkResult))
                            {
                                astaerdistance = height + mortar - checkResult;
                            }
                            endpoint.X = pnt.X - astaerdistance;
                            fPBrickptEdit.X = endpoint.X + height;
                        }
                    }
                    else
                    {
                        Tekla.Structures.Geometry3d.Point astaerPoint = new Tekla.Structures.Geometry3d.Point(pnt.X, pnt.Y, endpoint.Z);
                        double astaerdistance = GetBrickXOffset(astaerPoint, WallPart, true);
                        if (Compare.NZ(add_reset))
                        {
                            astaerdistance = height + mortar;
                        }
                        // A slip brick keeps the ends from the default span here, because
                        // CreateCornerBrick handles it.
                        if (Compare.ZR(minus_coravak) && bIsSlipBrick == false)
                        {
                            fPBrickptEdit.X = pnt.X - add_reset;
                            endpoint.X = fPBrickptEdit.X - astaerdistance + mortar;
                        }
                    }
                    // In a nested call the span is set to exactly height from the right end.
                    if (Compare.NZ(minus_coravak))
                    {
                        endpoint.X = fPBrickptEdit.X - height;
                    }
                }
                else if (brickType == 3)
                {//Ayak
                    if (!RoofBrick)
                    {
                        pnt.Z += brickHeight;
                        fPBrickptEdit.Z += brickHeight;
                        endpoint.Z += brickHeight;
                    }
                    double add_reset = ComputeEdgeOffset(pnt.X, WallPart, true, pnt);


                    // Type 3 repeats type 2's placement but has no final span reset for nested
                    // calls.
                    if (Compare.LT(pnt.X, cordXNext))
                    {
                        double astaerdistance = GetBrickXOffset(pnt, WallPart, true);
                        if (Compare.ZR(minus_coravak))
                        {
                            Tekla.Structures.Geometry3d.Point endPointx = new Tekla.Structures.Geometry3d.Point(pnt.X, pnt.Y, fPBrickptEdit.Z);
                            double checkResult;
                            if (this.HasHeadJoint(endPointx, WallPart, true, out checkResult))
                            {
                                astaerdistance = height + mortar - checkResult;
                            }
                            endpoint.X = pnt.X - astaerdistance;
                            fPBrickptEdit.X = endpoint.X + height;
                        }
                    }
                    else
                    {
                        Tekla.Structures.Geometry3d.Point astaerPoint = new Tekla.Structures.Geometry3d.Point(pnt.X, pnt.Y, endpoint.Z);
                        double astaerdistance = GetBrickXOffset(astaerPoint, WallPart, true);
                        if (Compare.NZ(add_reset))
                        {
                            astaerdistance = height + mortar;
                        }
                        if (Compare.ZR(minus_coravak) && bIsSlipBrick == false)
                        {
                            fPBrickptEdit.X = pnt.X - add_reset;
                            endpoint.X = fPBrickptEdit.X - astaerdistance + mortar;
                        }
                    }
                }



                // On the base course, a brick already in BrickListType1 one UpperHeight above
                // either end at the same X ends this call, including any recursion it would start.
                if (Compare.EQ(zCord, brickGap))
                {
                    foreach (var item in BrickListType1)
                    {
                        if (Compare.EQ(item.StartPoint.X, fPBrickptEdit.X) && Compare.EQ(item.StartPoint.Z, fPBrickptEdit.Z + settings.UpperHeight) || Compare.EQ(item.EndPoint.X, endpoint.X) && Compare.EQ(item.EndPoint.Z, endpoint.Z + settings.UpperHeight))
                        {
                            return;
                        }
                    }
                }

                // Control. Brick is Upper wall
                System.Collections.ArrayList intpoints = WallSolid.Intersect(fPBrickptEdit,
                                                                new Tekla.Structures.Geometry3d.Point(
                                                                fPBrickptEdit.X,
                                                                fPBrickptEdit.Y,
                                                                fPBrickptEdit.Z + udGap));
                // The wall solid is cut along a vertical segment from the right end up by udGap.
                // The Z distance to the first hit becomes the brick's height, so the brick stops
                // at the wall's upper edge.
                if (intpoints != null && intpoints.Count > 0)
                {
                    Tekla.Structures.Geometry3d.Point addedPoint = intpoints[0] as Tekla.Structures.Geometry3d.Point;
                    udGap = Math.Abs(addedPoint.Z - fPBrickptEdit.Z);
                }
                // Only roof bricks keep the height from the intersection; all other bricks use the
                // full UpperHeight.
                if (!RoofBrick)
                {
                    udGap = brickHeight;
                }




                if (Compare.LE(endpoint.X, fPBrickptEdit.X) && bIsSlipBrick == false)//Duvar Kesme İslemi
                {
                    // This case covers a zero-length brick sitting on startPoint. Both ends are
                    // rebuilt from startPoint. Example: startPoint.X 3000, mortar 10 and height
                    // 215 give endpoint.X 2990 and fPBrickptEdit.X 2775.
                    if (Compare.EQ(fPBrickptEdit.X, startPoint.X) && Compare.GE(endpoint.X, fPBrickptEdit.X))
                    {
                        double diısta = mortar - (endpoint.X - startPoint.X);
                        endpoint.X = startPoint.X - diısta;
                        fPBrickptEdit.X = endpoint.X - height;
                    }
                    // FindOpeningEdgeX may move both ends by ref against the fixed endPoint. The
                    // beam is created from the ends after that. AddBrick drops a null result from
                    // CreateWallBrick.
                    FindOpeningEdgeX(IsOverWall, ref fPBrickptEdit, ref endpoint, endPoint, udGap, BrickAlignment.Wall, mortar);
                    AddBrick(ref this.brickBeams, CreateWallBrick(fPBrickptEdit, endpoint, pnt, beamPlane, Tekla.Structures.Model.Position.DepthEnum.FRONT, IsOverWall, udGap, WallPart, true, IsCordSame, minus_coravak, null));
                }
                else if (bIsSlipBrick == true)
                {//Son Taş Wall Control
                    // The recursion seed goes back to the X the caller passed in, so the next
                    // brick is measured from the wall edge, not from cordXNext.
                    startPoint.X = wallX;
                    Tekla.Structures.Geometry3d.Point kaydirilanfPBrickptEdit;
                    Tekla.Structures.Geometry3d.Point kaydirilanEndpoint;

                    // Copies are taken before FindOpeningEdgeX moves the ends. CreateCornerBrick
                    // receives the adjusted lengths plus these unadjusted ends.
                    kaydirilanfPBrickptEdit = new Tekla.Structures.Geometry3d.Point(fPBrickptEdit);
                    kaydirilanEndpoint = new Tekla.Structures.Geometry3d.Point(endpoint);

                    FindOpeningEdgeX(IsOverWall, ref fPBrickptEdit, ref endpoint, endPoint, udGap, BrickAlignment.Wall, mortar);

                    CreateCornerBrick(Math.Abs(endpoint.X - fPBrickptEdit.X), Math.Abs(endPoint.X - fPBrickptEdit.X), kaydirilanfPBrickptEdit, kaydirilanEndpoint, startPoint, beamPlane, Tekla.Structures.Model.Position.DepthEnum.FRONT, IsOverWall, udGap,
                        WallPart, RoofBrick, EmbeddedResourceLoader.LookupString(21706), kaydirilanfPBrickptEdit.Z, cordXNext);

                    pnt.X = wallX;

                    // endpoint is moved by 0.1 when it equals startPoint.X, ahead of the
                    // Compare.NE test that gates recursion.
                    if (Compare.EQ(startPoint.X, endpoint.X))
                    {
                        endpoint.X = endpoint.X + 0.1;
                    }

                }

                // Only an outside call recurses. The nested call starts from startPoint and gets
                // the distance from endPoint to the brick's left end as its minus_coravak.
                if (Compare.ZR(minus_coravak) && Compare.NE(startPoint.X, endpoint.X))//Hole Gecmis isem
                {
                    new ArrayList();
                    Tekla.Structures.Geometry3d.Point newPnt = new Tekla.Structures.Geometry3d.Point();
                    CopyPoint(startPoint, ref newPnt);
                    this.LayCourse(newPnt, WallPart, RoofBrick, IsCoTopLine, udlistkarys, CoPointAra, endPoint.X - endpoint.X);
                }


                // The upper line never reaches the lower-line code below.
                return;
            }


            //Normal Brick
            ArrayList bodyColist = new ArrayList();
            ArrayList frontColist = new ArrayList();
            bool isFrontBrick = false;
            int brickType2 = settings.BrickType2;
            double wallLength2 = settings.BrickPartLength2;
            double brick2Height = settings.BottomHeight;
            double mortar2Height = settings.MortarHeight2;

            // udlistkarys[0] must hold key 4. TryGetValue leaves the list null otherwise, and
            // AddRange rejects a null collection.
            udlistkarys[0].TryGetValue(4, out bodyColist);
            frontColist.AddRange(bodyColist);

            // With more than one entry, every non-null dictionary must hold keys 4 and 3 for the
            // same reason. Entry 0's key-4 points end up in frontColist twice, which does not
            // change the match test below.
            if (udlistkarys.Length > 1)
            {
                foreach (var listu in udlistkarys)
                {
                    if (listu != null)
                    {

                        ArrayList itlist = new ArrayList();
                        listu.TryGetValue(4, out itlist);
                        frontColist.AddRange(itlist);

                        listu.TryGetValue(3, out itlist);
                        frontColist.AddRange(itlist);

                    }
                }
            }





            // udlistkarys needs at least two entries, because entry 1 is read whatever the length
            // check above found.
            Dictionary<int, ArrayList> ddlist = udlistkarys[1];
            ArrayList bBot = null;


            bool isAddBrick = true;
            bool hasBotItem = false;
            if (ddlist != null)
            {
                hasBotItem = ddlist.TryGetValue(3, out bBot);
            }

            // For brick types other than 1, matching a key-3 point of entry 1 sets isAddBrick to
            // false. That skips the frontColist check, so the brick is laid anyway.
            if (hasBotItem && bBot.Count > 0 && brickType2 != 1)
            {
                foreach (Tekla.Structures.Geometry3d.Point pptall in bBot)
                {
                    // The band runs from the listed point's Z up by BottomHeight. Example: a point
                    // at Z 1000 with BottomHeight 65 covers Z 1000 to 1065 at the same X.
                    if (Compare.EQ(pnt.X, pptall.X) && Compare.GE(pnt.Z, pptall.Z) && Compare.LE(pnt.Z, pptall.Z + (double)settings.BottomHeight))
                    {
                        isAddBrick = false;
                        break;
                    }
                }
            }


            if (isAddBrick)
            {

                // A start point inside the band of any listed point ends the call without a brick
                // or recursion.
                foreach (Tekla.Structures.Geometry3d.Point pptall in frontColist)
                {
                    if (Compare.EQ(pnt.X, pptall.X) && Compare.GE(pnt.Z, pptall.Z) && Compare.LE(pnt.Z, pptall.Z + (double)settings.BottomHeight))
                    {
                        return;
                    }
                }
            }



            // The lower-line ends are built exactly like the upper line's: same Y face rule, same
            // BrickCorner shift and cut plane, and a default span of height.
            Tekla.Structures.Geometry3d.Point fPBrickEndPoint2 = new Tekla.Structures.Geometry3d.Point(pnt.X, WallSolid.MaximumPoint.Y, pnt.Z);
            Tekla.Structures.Geometry3d.Point fPBrickptEdit2 = new Tekla.Structures.Geometry3d.Point(pnt.X, WallSolid.MaximumPoint.Y, pnt.Z);
            Tekla.Structures.Geometry3d.Point endpoint2 = null;
            CutPlane beamPlane2 = null;
            if (scanMode != 0)
            {
                fPBrickEndPoint2.Y = (double)WallSolid.MinimumPoint.Y;
                fPBrickptEdit2.Y = fPBrickEndPoint2.Y;
            }
            if (settings.BrickCorner == 1)//Butt End
            {
                fPBrickptEdit2.X = fPBrickptEdit2.X - settings.OffsetWallRight;
            }
            else if (settings.BrickCorner == 2)//Profile Cut
            {
                if (Compare.GE(settings.OffsetWallRight, 0))
                {
                    fPBrickptEdit2.X = fPBrickptEdit2.X - settings.OffsetWallRight;
                }
            }
            else
            {//Ust Koseden 45 Derece Profile Olusturuyor.
                fPBrickptEdit2.X = fPBrickptEdit2.X - settings.OffsetWallRight;
                beamPlane2 = new CutPlane();
                beamPlane2.Plane = new Tekla.Structures.Model.Plane();
                beamPlane2.Plane.Origin = new Tekla.Structures.Geometry3d.Point(fPBrickEndPoint2);

                beamPlane2.Plane.AxisX = new Tekla.Structures.Geometry3d.Vector(fPBrickptEdit2.X - fPBrickEndPoint2.X, fPBrickptEdit2.Y - fPBrickEndPoint2.Y, 0);
                beamPlane2.Plane.AxisY = new Tekla.Structures.Geometry3d.Vector(0, 0, -1000);
            }
            endpoint2 = new Tekla.Structures.Geometry3d.Point(fPBrickptEdit2.X - height, fPBrickptEdit2.Y, fPBrickptEdit2.Z);
            if (scanMode != 0)
            {
                endpoint2.Y = fPBrickEndPoint2.Y;
            }
            #region brickType 1,2,3
            double udGap2 = brick2Height;
            // Re-position bottom brick on wall, take mortar from above
            AdjustLowerZ(ref pnt, ref fPBrickptEdit2, ref endpoint2, brick2Height, mortar2Height);

            if (brickType2 == 1)//Header
            {

                if (!RoofBrick)
                {
                    // Non-roof bricks drop one lower course. Example: BottomHeight 65 and
                    // MortarHeight2 10 lower pnt and both ends by 75.
                    pnt.Z = pnt.Z - (brick2Height + mortar2Height);
                    fPBrickptEdit2.Z = fPBrickptEdit2.Z - (brick2Height + mortar2Height);
                    endpoint2.Z = endpoint2.Z - (brick2Height + mortar2Height);
                }

                // Type 1 here follows the upper line's type 1 placement, but with the isFrontBrick
                // value of false.
                if (Compare.LT(pnt.X, cordXNext))
                {
                    Tekla.Structures.Geometry3d.Point astaerPoint = new Tekla.Structures.Geometry3d.Point(pnt.X, pnt.Y, fPBrickptEdit2.Z);
                    double astaerdistance = GetBrickXOffset(astaerPoint, WallPart, isFrontBrick);
                    if (Compare.ZR(astaerdistance))
                    {
                        astaerdistance = height + mortar;
                    }

                    if (Compare.ZR(minus_coravak))//KORAVAK POZISYON DONDURME
                    {
                        double add_lenght;
                        if (this.HasHeadJoint(astaerPoint, WallPart, isFrontBrick, out add_lenght))
                        {
                            astaerdistance = height + mortar - add_lenght;
                        }
                        endpoint2.X = pnt.X - astaerdistance;
                        fPBrickptEdit2.X = endpoint2.X + height;
                    }
                }
                else
                {
                    double add_reset = ComputeEdgeOffset(pnt.X, WallPart, isFrontBrick, pnt);
                    Tekla.Structures.Geometry3d.Point astaerPoint = new Tekla.Structures.Geometry3d.Point(pnt.X, pnt.Y, endpoint2.Z);
                    double astaerdistance = GetBrickXOffset(astaerPoint, WallPart, isFrontBrick);
                    if (Compare.NZ(add_reset))
                    {
                        astaerdistance = height + mortar;
                    }
                    if (Compare.ZR(minus_coravak))//KORAVAK POZISYON DONDURME
                    {
                        fPBrickptEdit2.X = pnt.X - add_reset;
                        endpoint2.X = fPBrickptEdit2.X - astaerdistance + mortar;
                    }
                }

                // Above the layout bottom, GetVerticalOffset reduces the brick height used in
                // udGap2.
                if (Compare.GT(pnt.Z, layout.BottomLimit))
                {
                    double mmple = GetVerticalOffset(pnt.Z, WallPart, isFrontBrick);
                    udGap2 = brick2Height - mmple;
                }

            }
            else if (brickType2 == 2)
            {//Butt
                if (!RoofBrick)
                {
                    pnt.Z = pnt.Z - (brick2Height + mortar2Height);
                    fPBrickptEdit2.Z = fPBrickptEdit2.Z - (brick2Height + mortar2Height);
                    endpoint2.Z = endpoint2.Z - (brick2Height + mortar2Height);
                }
                if (Compare.GT(pnt.Z, layout.BottomLimit))
                {
                    double mmple = GetVerticalOffset(pnt.Z, WallPart, isFrontBrick);
                    udGap2 = brick2Height - mmple;
                }

                double mmp = ComputeEdgeOffset(pnt.X, WallPart, isFrontBrick, endpoint2);



                // Type 2 splits on layout.LeftLimit rather than cordXNext. It passes endpoint2,
                // not pnt, to ComputeEdgeOffset.
                if (Compare.LT(pnt.X, layout.LeftLimit))
                {//Minimum Degeriz
                    Tekla.Structures.Geometry3d.Point astaerPoint = new Tekla.Structures.Geometry3d.Point(pnt.X, pnt.Y, endpoint2.Z);
                    double astaerdistance = GetBrickXOffset(astaerPoint, WallPart, isFrontBrick);
                    if (Compare.ZR(minus_coravak))
                    {
                        double checkResult;
                        if (this.HasHeadJoint(astaerPoint, WallPart, isFrontBrick, out checkResult))
                        {
                            astaerdistance = height + mortar - checkResult;
                        }
                        endpoint2.X = pnt.X - astaerdistance;
                        fPBrickptEdit2.X = endpoint2.X + height;
                    }

                }
                else
                {
                    Tekla.Structures.Geometry3d.Point astaerPoint = new Tekla.Structures.Geometry3d.Point(pnt.X, pnt.Y, endpoint2.Z);
                    double astaerdistance = GetBrickXOffset(astaerPoint, WallPart, isFrontBrick);
                    if (Compare.NZ(mmp))
                    {
                        astaerdistance = height + mortar;
                    }
                    if (Compare.ZR(minus_coravak) && bIsSlipBrick == false)//KORAVAK POZISYON DONDURME
                    {
                        fPBrickptEdit2.X = (pnt.X - mmp);
                        endpoint2.X = fPBrickptEdit2.X - astaerdistance + mortar;
                    }
                }

            }
            else if (brickType2 == 3)//Ayak
            {
                if (!RoofBrick)
                {
                    pnt.Z = pnt.Z - (brick2Height + mortar2Height);
                    fPBrickptEdit2.Z = fPBrickptEdit2.Z - (brick2Height + mortar2Height);
                    endpoint2.Z = endpoint2.Z - (brick2Height + mortar2Height);
                }

                double mmp = ComputeEdgeOffset(pnt.X, WallPart, isFrontBrick, endpoint2);


                if (Compare.LT(pnt.X, layout.LeftLimit))
                {
                    Tekla.Structures.Geometry3d.Point astaerPoint = new Tekla.Structures.Geometry3d.Point(pnt.X, pnt.Y, endpoint2.Z);
                    double astaerdistance = GetBrickXOffset(astaerPoint, WallPart, isFrontBrick);
                    if (Compare.ZR(minus_coravak))
                    {
                        double checkResult;
                        if (this.HasHeadJoint(astaerPoint, WallPart, isFrontBrick, out checkResult))
                        {
                            astaerdistance = height + mortar - checkResult;
                        }
                        endpoint2.X = pnt.X - astaerdistance;
                        fPBrickptEdit2.X = endpoint2.X + height;
                    }
                }
                else
                {
                    Tekla.Structures.Geometry3d.Point astaerPoint = new Tekla.Structures.Geometry3d.Point(pnt.X, pnt.Y, endpoint2.Z);
                    double astaerdistance = GetBrickXOffset(astaerPoint, WallPart, isFrontBrick);
                    if (Compare.NZ(mmp))
                    {
                        astaerdistance = height + mortar;
                    }
                    if (Compare.ZR(minus_coravak) && bIsSlipBrick == false)
                    {
                        fPBrickptEdit2.X = pnt.X - mmp;
                        endpoint2.X = fPBrickptEdit2.X - astaerdistance + mortar;
                    }
                }
                if (Compare.GT(pnt.Z, layout.BottomLimit))
                {
                    double mmple = GetVerticalOffset(pnt.Z, WallPart, isFrontBrick);
                    udGap2 = brick2Height - mmple;
                }

                // When the span exceeds height, it is cut to height if there is an edge offset.
                // The second test sets height against endpoint2.X + height + mortar/2. The height
                // terms cancel, so it turns on endpoint2.X against -mortar/2.
                if (Compare.NZ(mmp) && Compare.GT(fPBrickptEdit2.X - endpoint2.X, height))
                {
                    endpoint2.X = fPBrickptEdit2.X - height;
                }
                else if (Compare.GT(fPBrickptEdit2.X - endpoint2.X, height) && Compare.GE(height, endpoint2.X + height + (mortar / 2)))
                {
                    // Example: endpoint2.X -20, height 215 and mortar 10 give -20 + 215 + 5 = 200.
                    endpoint2.X = endpoint2.X + height + (mortar / 2);
                }
                if (Compare.NZ(minus_coravak))
                {
                    endpoint2.X = fPBrickptEdit2.X - height;
                }
            }

            #endregion


            // The lookup uses pnt after its Z and X changes above. If pnt is found past the first
            // entry, the left end is not allowed below the previous point's X. Example: previous X
            // 2800 lifts endpoint2.X 2750 to 2800.
            int pos_int = CoPointAra.IndexOf(pnt);
            if (pos_int > 0 && Compare.LT(endpoint2.X, ((Tekla.Structures.Geometry3d.Point)CoPointAra[pos_int - 1]).X))
            {
                endpoint2.X = ((Tekla.Structures.Geometry3d.Point)CoPointAra[pos_int - 1]).X;
            }


            // Only X is compared, so any existing beam with the same X span, at any height, ends
            // this call.
            foreach (Tekla.Structures.Model.Beam item in brickBeams)
            {
                if (item != null && Compare.EQ(item.StartPoint.X, endpoint2.X) && Compare.EQ(item.EndPoint.X, fPBrickptEdit2.X))
                {
                    return;
                }
            }



            // For non-roof bricks the height cut from udGap2 is turned into a Z lift, and the full
            // height is restored. Example: BottomHeight 65 and an offset of 15 raise both ends by
            // 15 and reset udGap2 to 65.
            if (!RoofBrick)
            {
                double gapAddHeight = brick2Height - udGap2;
                udGap2 = brick2Height;
                fPBrickptEdit2.Z = fPBrickptEdit2.Z + gapAddHeight;
                endpoint2.Z = endpoint2.Z + gapAddHeight;
            }

            if (bIsSlipBrick == false)//Duvar Kesme İslemi
            {
                // This is the same zero-length rebuild from startPoint as on the upper line.
                if (Compare.EQ(fPBrickptEdit2.X, startPoint.X) && Compare.GE(endpoint2.X, fPBrickptEdit2.X))
                {
                    double diısta = mortar - (endpoint2.X - startPoint.X);
                    endpoint2.X = startPoint.X - diısta;
                    fPBrickptEdit2.X = endpoint2.X - height;
                }

                FindOpeningEdgeX(isFrontBrick, ref fPBrickptEdit2, ref endpoint2, endPoint, udGap2, BrickAlignment.Field, mortar);

                // Lower-line bricks use BEHIND depth and false for the front flag, where the upper
                // line uses FRONT and IsOverWall.
                AddBrick(ref this.brickBeams, CreateWallBrick(fPBrickptEdit2, endpoint2, pnt, beamPlane2, Tekla.Structures.Model.Position.DepthEnum.BEHIND, isFrontBrick, udGap2, WallPart, true, IsCordSame, minus_coravak, null));

            }
            else if (bIsSlipBrick == true)//Son Taş Wall Control
            {
                startPoint.X = wallX;
                Tekla.Structures.Geometry3d.Point kaydirilanfPBrickptEdit;
                Tekla.Structures.Geometry3d.Point kaydirilanEndpoint;

                kaydirilanfPBrickptEdit = new Tekla.Structures.Geometry3d.Point(fPBrickptEdit2);
                kaydirilanEndpoint = new Tekla.Structures.Geometry3d.Point(endpoint2);

                FindOpeningEdgeX(isFrontBrick, ref fPBrickptEdit2, ref endpoint2, endPoint, udGap2, BrickAlignment.Field, mortar);

                // The lower line always passes true to CreateCornerBrick in the slot where the
                // upper line passes RoofBrick.
                CreateCornerBrick(Math.Abs(endpoint2.X - fPBrickptEdit2.X),
                                            Math.Abs(endPoint.X - fPBrickptEdit2.X), kaydirilanfPBrickptEdit, kaydirilanEndpoint, startPoint,
                                            beamPlane2,
                                            Tekla.Structures.Model.Position.DepthEnum.BEHIND, isFrontBrick, udGap2, WallPart, true, EmbeddedResourceLoader.LookupString(21706), kaydirilanfPBrickptEdit.Z, cordXNext);

                pnt.X = wallX;

                if (Compare.EQ(startPoint.X, endpoint2.X))
                {
                    endpoint2.X = endpoint2.X + 0.1;
                }
            }

            // The lower line's nested offset is measured from startPoint, not from endPoint as on
            // the upper line. In the slip case startPoint is wallX at this point.
            if (Compare.ZR(minus_coravak) && Compare.NE(startPoint.X, endpoint2.X))//Hole Gecmis isem
            {
                new ArrayList();
                Tekla.Structures.Geometry3d.Point newPnt = new Tekla.Structures.Geometry3d.Point();
                CopyPoint(startPoint, ref newPnt);
                this.LayCourse(newPnt, WallPart, RoofBrick, IsCoTopLine, udlistkarys, CoPointAra, startPoint.X - endpoint2.X);
            }
        }
        /// <summary>
        /// The distance from layout.LeftLimit back to the brick's start, less the part length, is
        /// reduced modulo one brick plus one joint. The method returns true when the remainder
        /// falls inside the joint, and add_len always gets the remainder. Example: LeftLimit 1000,
        /// pnt.X 550, part length 0, height 215 and mortar 10 give 450 % 225 = 0, so it returns
        /// true with add_len 0. With pnt.X 500, 500 % 225 = 50, so it returns false.
        /// </summary>
        internal bool HasHeadJoint(Tekla.Structures.Geometry3d.Point pnt, Tekla.Structures.Model.Part WallPart, bool isFrontBrick, out double add_len)
        {
            Tekla.Structures.Model.Solid WallSolid = WallPart.GetSolid();
            double number = pnt.X;
            double numbersum = 0;
            double number2 = 0;
            double mortar = 0;
            double height = 0;
            double brickLength = 0;
            bool iss = false;
            if (isFrontBrick)
            {
                mortar = (double)settings.MortarWidth1;
                height = (double)settings.UpperLength;
                brickLength = (double)settings.BrickPartLength1;

                // When IsFullStartBrick is false, the part length becomes half a brick less, giving the
                // half-bond stagger. If that goes negative, half a brick is added instead.
                if (!this.IsFullStartBrick(pnt, WallPart, isFrontBrick))
                {
                    // Example: part length 50, height 215 and mortar 10 give 50 - 107.5 - 5 =
                    // -62.5. That is negative, so the length becomes 107.5 + 50 + 5 = 162.5.
                    number2 = brickLength - (height / 2) - (mortar / 2);
                    if (Compare.LT(number2, 0))
                    {
                        number2 = (height / 2) + brickLength + (mortar / 2);
                    }
                    brickLength = number2;
                }

                double pnt_ekle_min = layout.LeftLimit - number - brickLength;
                if (settings.LeftTopCoComBox == 1)
                {
                    // When the left corner combo is on, OutVerMALeft shifts the measured distance.
                    pnt_ekle_min += (double)settings.OutVerMALeft;
                }

                // C#'s % keeps the sign of the dividend, so a start beyond the left limit gives a
                // negative remainder and the result is false.
                numbersum = pnt_ekle_min % (height + mortar);
                if (Compare.GE(numbersum, 0) && Compare.LT(numbersum, mortar))
                {
                    iss = true;
                }
            }
            else
            {
                mortar = (double)settings.MortarWidth2;
                height = (double)settings.BottomLength;
                brickLength = (double)settings.BrickPartLength2;
                if (!this.IsFullStartBrick(pnt, WallPart, isFrontBrick))
                {

                    number2 = brickLength - (height / 2) - (mortar / 2);
                    if (Compare.LT(number2, 0))
                    {
                        number2 = (height / 2) + brickLength + (mortar / 2);
                    }
                    brickLength = number2;
                }

                double pnt_ekle_min = layout.LeftLimit - number - brickLength;
                if (settings.LeftBotCoComBox == 1)
                {
                    pnt_ekle_min += (double)settings.OutVerMALeft;
                }



                // The lower line rounds the distance to two decimals before the modulo and tests
                // the remainder against mortar with a plain < instead of a Compare call.
                pnt_ekle_min = Math.Round(pnt_ekle_min, 2);

                numbersum = pnt_ekle_min % (height + mortar);
                if (Compare.GE(numbersum, 0))
                {
                    if (numbersum < mortar)
                    {
                        iss = true;
                    }
                }
            }

            add_len = numbersum;
            return iss;
        }

        /// <summary>
        /// A null beam is dropped; otherwise the beam is appended to the brickBeams field.
        /// </summary>
        private void AddBrick(ref List<Tekla.Structures.Model.Beam> trbeam, Tekla.Structures.Model.Beam dd)
        {
            if (dd != null)
            {
                brickBeams.Add(dd);
            }
        }
        /// <summary>
        /// Returns null for a null or empty point list. Otherwise it returns a list of the non-null
        /// treatments from CreateBrickTreatment, which may be empty.
        /// </summary>
        private ArrayList CreateCutTreatments(Tekla.Structures.Model.Part WallPart, ArrayList CopWallULPointAra, bool IsTop)
        {
            if (CopWallULPointAra == null)
            {
                return null;
            }
            int COUNT = CopWallULPointAra.Count;
            int i = 0;
            if (COUNT > i)
            {
                Tekla.Structures.Model.Solid WallSolid = WallPart.GetSolid();
                ArrayList Surface_List = new ArrayList();
                ArrayList newPointAra = CopWallULPointAra;

                double waluYukseklik;
                ArrayList pointist;
                // BuildContourLoop supplies both the contour points and the reference height that
                // the grouping below tests against.
                this.BuildContourLoop(newPointAra, IsTop, WallSolid, out waluYukseklik, out pointist);

                bool isTopLine = false;
                bool userYukseklikStatus = false;

                // For the top edge the reference height is reset to layout.TopLimit, capped at the
                // solid's maximum Z. Points above it are lowered onto it, which only happens when
                // the cap is below the solid's top.
                if (IsTop)
                {
                    waluYukseklik = layout.TopLimit;

                    if (Compare.GT(layout.TopLimit, WallSolid.MaximumPoint.Z))
                    {
                        waluYukseklik = WallSolid.MaximumPoint.Z;
                    }

                    if (Compare.NE(waluYukseklik, WallSolid.MaximumPoint.Z))
                    {
                        foreach (Tekla.Structures.Geometry3d.Point pntt in pointist)
                        {
                            if (Compare.GE(pntt.Z, waluYukseklik))
                            {
                                pntt.Z = waluYukseklik;
                            }
                        }
                    }
                }



                ArrayList temparr = new ArrayList();
                // RemoveRedundantPoints runs on the points before scanning. Each group then starts at one point on
                // the top height and ends at the next point on the top height that has a point off
                // it between them.
                RemoveRedundantPoints(pointist);
                // Points are grouped in order. A point at the reference height opens a group, and
                // the next point at that height that is not directly after the opener closes it.
                // For heights H,H,L,L,H,H the group is points one to five, and the last H opens a
                // group that is never closed or turned into a treatment.
                foreach (Tekla.Structures.Geometry3d.Point pntturl in pointist)
                {
                    if (Compare.EQ(pntturl.Z, waluYukseklik) && isTopLine == false)
                    {
                        temparr.Add(pntturl);
                        isTopLine = true;
                        userYukseklikStatus = true;


                    }
                    else if (Compare.EQ(pntturl.Z, waluYukseklik) && isTopLine != false && userYukseklikStatus == false)
                    {
                        temparr.Add(pntturl);
                        isTopLine = false;

                        Tekla.Structures.Model.SurfaceTreatment yuzeyharke = CreateBrickTreatment(WallPart, temparr, IsTop);
                        if (yuzeyharke != null)
                        {
                            Surface_List.Add(yuzeyharke);
                        }
                        // The same list instance is reused for the next group after being cleared.
                        temparr.Clear();
                    }
                    else
                    {
                        temparr.Add(pntturl);
                        userYukseklikStatus = false;
                    }
                }

                return Surface_List;
            }
            return null;
        }
    }
}
