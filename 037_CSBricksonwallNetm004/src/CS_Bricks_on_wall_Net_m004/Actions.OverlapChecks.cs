/*
 * Adjusts points against the left and right slots of an opening, and tests a new brick, given by
 * its start and end points, against bricks already placed in the model. SnapPointToWall moves a
 * vertex's X onto a slot end, the first-element indent or the right limit. Where needed it first
 * intersects short probe segments with the opening's solid. RemoveOverlappingBricks walks one of
 * two brick lists, each paired index for index with a list of outside flags, and asks
 * ProcessSecondBrick or IsBrickBlocked whether each existing brick overlaps. It may delete the
 * first hit and decrement the shared brick counters. The contact tests compare coordinates
 * truncated or rounded to whole units, allowing a Z offset of one wall size, and some of them
 * delete a front brick from the model and from a second-brick list as a side effect.
 */
using System;
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Plugins;
using TSM = Tekla.Structures.Model;
using Compare = pelnovel.Compare;

namespace CS_Bricks_on_wall_Net_m004
{
    public partial class Actions : PluginBase
    {
        /// <summary>
        /// Sets vertex.X on the passed point and returns nothing. The left-slot step runs first and
        /// the right-slot step sees its result. A null EndPoint on a slot skips that slot's step
        /// entirely.
        /// </summary>
        private void SnapPointToWall(Point vertex, double firstElementIndent, TSM.Part opening)
        {
            Point UpEdge;
            Point BottomEdge;
            Point edge;

            // The left-slot step only touches vertices lying past firstElementIndent.
            if (layout.LeftSlot.EndPoint != null)
            {
                if (Compare.GT(vertex.X, firstElementIndent))
                {
                    // The vertex must lie right of the slot end, with a Z between UpperZ and
                    // LowerZ, both bounds inclusive through GE and LE.
                    if (Compare.GT(vertex.X, layout.LeftSlot.EndPoint.X)
                        && Compare.GE(vertex.Z, layout.LeftSlot.UpperZ)
                        && Compare.LE(vertex.Z, layout.LeftSlot.LowerZ))
                    {
                        // A slot end at or past the indent is checked against the opening. A slot
                        // end before the indent sends the vertex straight to the indent in the
                        // else branch.
                        if (Compare.GE(layout.LeftSlot.EndPoint.X, firstElementIndent))
                        {
                            // Two probe segments are built at the slot's Y, one 0.1 below and one
                            // 0.1 above the vertex Z. Each runs from 0.1 inside the slot end to
                            // 0.1 inside the slot start.
                            UpEdge = new Point(layout.LeftSlot.EndPoint.X - 0.1, layout.LeftSlot.EndPoint.Y, vertex.Z - 0.1);
                            BottomEdge = new Point(
                                layout.LeftSlot.StartPoint.X + 0.1, 
                                layout.LeftSlot.StartPoint.Y, 
                                vertex.Z - 0.1);
                            edge = new Point(
                                layout.LeftSlot.EndPoint.X - 0.1, 
                                layout.LeftSlot.EndPoint.Y, 
                                vertex.Z + 0.1);

                            Point first = new Point(
                                layout.LeftSlot.StartPoint.X + 0.1, 
                                layout.LeftSlot.StartPoint.Y, 
                                vertex.Z + 0.1);

                            // When the vertex is right of the slot start, the lower probe is
                            // stretched to the vertex X. Example: slot start X 300, end X 500,
                            // vertex X 800: the lower probe then runs from 499.9 to 800 instead of
                            // to 300.1.
                            if (Compare.GT(vertex.X, layout.LeftSlot.StartPoint.X))
                            {
                                BottomEdge.X = vertex.X;
                            }

                            // Intersect returns the points where a segment crosses the opening's
                            // solid, and the solid is fetched again for each probe. The vertex
                            // snaps to the slot end when either probe crosses exactly once; any
                            // other pair of counts leaves X unchanged.
                            int UpFaces = opening.GetSolid().Intersect(UpEdge, BottomEdge).Count;
                            int DownFaces = opening.GetSolid().Intersect(edge, first).Count;

                            if ((UpFaces == 1 || DownFaces == 1))
                            {
                                vertex.X = layout.LeftSlot.EndPoint.X;
                            }
                        }
                        else
                        {
                            // The vertex goes to firstElementIndent without consulting the
                            // opening's solid.
                            vertex.X = firstElementIndent;
                        }
                    }
                }
            }

            if (layout.RightSlot.EndPoint != null)
            {
                // The right-slot step only handles a vertex lying left of both the right limit and
                // the slot end.
                if (        Compare.LT(vertex.X, layout.RightLimit)
                        &&  Compare.LT(vertex.X, layout.RightSlot.EndPoint.X))
                {
                    // A slot end within the right limit wins: a vertex inside the slot's Z band
                    // jumps to it and the method stops. Example: RightLimit 6000, slot end X 5800,
                    // vertex X 5000 in the band ends at X 5800.
                    if (Compare.LE(layout.RightSlot.EndPoint.X, layout.RightLimit))
                    {
                        if (        Compare.GE(vertex.Z, layout.RightSlot.UpperZ)
                                &&  Compare.LE(vertex.Z, layout.RightSlot.LowerZ))
                        {
                            vertex.X = layout.RightSlot.EndPoint.X;
                            return;
                        }
                    }

                    // An in-band vertex only gets here when the slot end lies beyond the right
                    // limit. Vertices outside the band keep their X.
                    if (        Compare.GE(vertex.Z, layout.RightSlot.UpperZ)
                            &&  Compare.LE(vertex.Z, layout.RightSlot.LowerZ))
                    {
                        // Trying our have a vertex inside the wall at the opening
                        if ((Compare.LT(baseHeight, vertex.Z))
                            && (Compare.EQ(settings.RiTopCoComBox, (int)1))
                            && (Compare.LE(vertex.X, layout.RightLimit)))
                        {
                            // A vertex above baseHeight keeps its X when RiTopCoComBox is 1.
                            return;
                        }

                        // Trying our have a vertex inside the wall at the opening
                        if ((Compare.GE(baseHeight, vertex.Z))
                            && (Compare.EQ(settings.RiBotCoComBox, (int)1))
                            && (Compare.LE(vertex.X, layout.RightLimit)))
                        {
                            // A vertex at or below baseHeight keeps its X when RiBotCoComBox is 1.
                            return;
                        }

                        // Neither flag applies, so the vertex is clamped to the right limit, which
                        // here lies before the slot end.
                        vertex.X = layout.RightLimit;
                    }
                }
            }
        }

        /// <summary>
        /// Returns true only when an overlapping brick is found and deletion is false. Returns
        /// false when nothing overlaps, or after deleting one overlapping brick, so at most one
        /// brick is removed per call. The flag picks the Type1 lists when true and the Type2 lists
        /// when false.
        /// </summary>
        private bool RemoveOverlappingBricks(
                                Point startPoint, 
                                Point endPoint, 
                                Point firstPoint, 
                                Solid solid, 
                                double wallSizeZ,
                                double wallSizeX, 
                                bool UpperPlacement0_UnderPlacemnt1,
                                Position.DepthEnum strict,
                                bool deletion)
        {
            List<TSM.Beam> selectedBrickList;
            List<bool> outsideBoolList;

            // The brick list and its outside-flag list must be index-aligned and equal in length,
            // since the flag at i describes the brick at i.
            if (UpperPlacement0_UnderPlacemnt1)
            {
                selectedBrickList = BrickListType1;
                outsideBoolList = OutsideFlagsType1;
            } else {
                selectedBrickList = BrickListType2;
                outsideBoolList = OutsideFlagsType2;
            }

            // This loop runs for the Type1 lists only; the Type2 lists are checked by the next one.
            for (int i = 0; UpperPlacement0_UnderPlacemnt1 && i < selectedBrickList.Count; i++)
            {
                TSM.Beam existingBrick = selectedBrickList[i];
                // Null entries are skipped in both passes.
                if (existingBrick != null)
                {

                    bool isOverlapping = false;

                    // Which test runs depends on the requested depth. FRONT uses
                    // ProcessSecondBrick, BEHIND uses IsBrickBlocked, and any other depth never
                    // counts as an overlap.
                    if (strict == Position.DepthEnum.FRONT) {
                        // ProcessSecondBrick can delete a front brick from a second-brick list and
                        // still return false. So this call may change the model even when no
                        // overlap is reported.
                        isOverlapping = ProcessSecondBrick(
                                startPoint, 
                                endPoint, 
                                existingBrick, 
                                wallSizeZ, 
                                wallSizeX, 
                                UpperPlacement0_UnderPlacemnt1);
                    }

                    if (!isOverlapping && strict == Position.DepthEnum.BEHIND)
                    {
                        isOverlapping = IsBrickBlocked(
                                startPoint, 
                                endPoint, 
                                existingBrick, 
                                wallSizeZ, 
                                wallSizeX, 
                                strict, 
                                UpperPlacement0_UnderPlacemnt1
                                );
                    }

                    if (isOverlapping)
                    {
                        if (deletion == true)
                        {
                            // The brick is removed from the model and then from the list. The
                            // outside flag at i is read before RemoveAt(i) so that the matching
                            // upper counter is decremented.
                            existingBrick.Delete();
                            selectedBrickList.Remove(existingBrick);

                            if (outsideBoolList[i])
                            {
                                upperOutsideBricksCount--;
                            }
                            else
                            {
                                upperInsideBricksCount--;
                            }

                            // Dropping the flag at the same index keeps both lists aligned after
                            // the brick's removal.
                            outsideBoolList.RemoveAt(i);
                            // Returning right after the deletion means the loop never continues
                            // over indices that have shifted down by one.
                            return false;
                        }
                        // Without deletion the caller is only told that an overlap exists, and
                        // both lists stay unchanged.
                        return true;
                    }
                }

            }

            // Scans the selected list. With the flag false this is the only pass, over the Type2
            // lists, and its deletions decrement the bottom counters. With the flag true it is
            // reached only when the first pass found no overlap.
            for (int i = 0; i < selectedBrickList.Count; i++)
            {
                TSM.Beam existingBrick = selectedBrickList[i];
                if (existingBrick != null)
                {
                    bool isOverlapping = false;

                    if (strict == Position.DepthEnum.FRONT)
                    {
                        isOverlapping = ProcessSecondBrick(
                                startPoint, 
                                endPoint, 
                                existingBrick, 
                                wallSizeZ, 
                                wallSizeX, 
                                UpperPlacement0_UnderPlacemnt1);
                    }

                    if (!isOverlapping && strict == Position.DepthEnum.BEHIND)
                    {
                        isOverlapping = IsBrickBlocked(
                                startPoint, 
                                endPoint, 
                                existingBrick, 
                                wallSizeZ, 
                                wallSizeX, 
                                strict, 
                                UpperPlacement0_UnderPlacemnt1);
                    }


                    if (isOverlapping)
                    {
                        if (deletion)
                        {
                            existingBrick.Delete();
                            selectedBrickList.Remove(existingBrick);

                            // Same bookkeeping as the first pass, applied to the bottom counters.
                            if (outsideBoolList[i])
                            {
                                bottomOutsideBricksCount--;
                            }
                            else
                            {
                                bottomInsideBricksCount--;
                            }

                            outsideBoolList.RemoveAt(i);
                            return false;
                        }
                        return true;
                    }

                }
            }

            // No brick in the selected list overlaps the new one.
            return false;
        }

        /// <summary>
        /// Returns true when the new brick's ends meet the existing brick in one of the listed
        /// contact patterns and the behind-depth check below passes. Returns false otherwise.
        /// </summary>
        private bool IsBrickPlacementValid(Point startPoint, 
                                Point endPoint, 
                                TSM.Beam existingBrick, 
                                double wallSizeZ, 
                                double wallSizeX)
        {
            // Because && binds tighter than ||, each blank-line group is one AND clause, and
            // isWrong is true if any clause holds; the MortarWidth2 non-zero check belongs only to
            // the second clause. The (int) casts truncate toward zero, so 12.9 and 12.1 both
            // compare as 12 while 12.9 and 13.0 do not. Math.Round rounds midpoints to even, so
            // 12.5 becomes 12. Offsets of -wallSizeZ match an existing brick one wall size below
            // the new one.
            bool isWrong = Compare.EQ((int)startPoint.X, (int)existingBrick.EndPoint.X)
                && Compare.EQ((int)startPoint.Z, (int)existingBrick.EndPoint.Z)

                || Compare.EQ((int)endPoint.X, (int)existingBrick.StartPoint.X)
                && Compare.EQ((int)endPoint.Z, (int)existingBrick.StartPoint.Z)
                && Compare.NZ(settings.MortarWidth2)

                || Compare.EQ((int)startPoint.X, (int)existingBrick.EndPoint.X)
                && Compare.EQ((int)Math.Round(startPoint.Z - wallSizeZ, 0), (int)Math.Round(existingBrick.EndPoint.Z, 0))

                || Compare.EQ((int)endPoint.X, (int)existingBrick.StartPoint.X)
                && Compare.EQ((int)Math.Round(endPoint.Z - wallSizeZ, 0), (int)Math.Round(existingBrick.StartPoint.Z, 0))

                || Compare.EQ((int)startPoint.X, (int)existingBrick.StartPoint.X)
                && Compare.EQ((int)Math.Round(startPoint.Z - wallSizeZ, 0), (int)Math.Round(existingBrick.EndPoint.Z, 0))
                
                || Compare.EQ((int)endPoint.X, (int)existingBrick.EndPoint.X)
                && Compare.EQ((int)Math.Round(endPoint.Z - wallSizeZ, 0), (int)Math.Round(existingBrick.StartPoint.Z, 0))
                
                || Compare.EQ((int)startPoint.X, (int)existingBrick.EndPoint.X)
                && Compare.GE((int)Math.Round(startPoint.Z, 0), (int)Math.Round(existingBrick.EndPoint.Z, 0))
                && Compare.LE((int)Math.Round(startPoint.Z - wallSizeZ, 0), (int)Math.Round(existingBrick.EndPoint.Z, 0))

                || Compare.EQ((int)endPoint.X, (int)existingBrick.StartPoint.X)
                && Compare.GE((int)Math.Round(endPoint.Z, 0), (int)Math.Round(existingBrick.StartPoint.Z, 0))
                && Compare.LE((int)Math.Round(endPoint.Z - wallSizeZ, 0), (int)Math.Round(existingBrick.StartPoint.Z, 0))

                || Compare.EQ((int)endPoint.X, (int)existingBrick.StartPoint.X)
                && Compare.GE((int)Math.Round(existingBrick.StartPoint.Z, 0), (int)Math.Round(endPoint.Z, 0))
                && Compare.LE((int)Math.Round(existingBrick.StartPoint.Z, 0), (int)Math.Round(endPoint.Z - wallSizeZ, 0))

                || Compare.EQ((int)Math.Round(endPoint.X), (int)Math.Round(existingBrick.StartPoint.X))
                && Compare.GE((int)Math.Round(existingBrick.StartPoint.Z), (int)Math.Round(endPoint.Z))
                && Compare.LE((int)Math.Round(existingBrick.StartPoint.Z), (int)Math.Round(endPoint.Z - wallSizeZ))

                || Compare.EQ((int)startPoint.X, (int)existingBrick.EndPoint.X)
                && Compare.EQ((int)startPoint.Z, (int)existingBrick.EndPoint.Z)
                && Compare.EQ((int)endPoint.X, (int)existingBrick.StartPoint.X)
                && Compare.EQ((int)endPoint.Z, (int)existingBrick.StartPoint.Z)

                || Compare.EQ((int)endPoint.X, (int)existingBrick.EndPoint.X)
                && Compare.EQ((int)endPoint.Z, (int)existingBrick.EndPoint.Z)
                && Compare.EQ((int)startPoint.X, (int)existingBrick.StartPoint.X)
                && Compare.EQ((int)startPoint.Z, (int)existingBrick.StartPoint.Z);
            
            // No contact pattern matched, so the existing brick does not count.
            if (isWrong == false) { return false; }

            // Any depth other than BEHIND counts as a match straight away.
            if (existingBrick.Position.Depth != Position.DepthEnum.BEHIND) { return true; }

            Solid existingSolid = existingBrick.GetSolid();
            double epxpt3dz = existingSolid.MaximumPoint.Z;
            double epxpt3dz2 = existingSolid.MinimumPoint.Z;

            // A behind brick starting lower than one wall size under the new end point does not
            // count. Example: end Z 1000 and wallSizeZ 65 give 935, so an existing start Z of 900
            // returns false while 950 returns true.
            if (Compare.LT(existingBrick.StartPoint.Z, endPoint.Z - wallSizeZ))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Same shape as ProcessSecondBrick, but deletions always use SecondBrickListType2 and
        /// IsMortarJoint is called with false. Returns true when the existing brick counts as
        /// conflicting with the new one.
        /// </summary>
        private bool ProcessSecondBrickType2(
                Point startPoint,
                Point endPoint,
                TSM.Beam existingBrick,
                double wallSizeZ,
                double wallSizeX
            )
        {
            // Clauses with +wallSizeZ match an existing brick one wall size above the new one, and
            // those with -wallSizeZ one wall size below. The same truncation and rounding rules as
            // in IsBrickPlacementValid apply.
            bool isWrong = Compare.EQ((int)startPoint.X, (int)existingBrick.EndPoint.X)
                && Compare.EQ((int)startPoint.Z, (int)existingBrick.EndPoint.Z)

                || Compare.EQ((int)endPoint.X, (int)existingBrick.StartPoint.X)
                && Compare.EQ((int)endPoint.Z, (int)existingBrick.StartPoint.Z)

                || Compare.EQ((int)startPoint.X, (int)existingBrick.EndPoint.X)
                && Compare.EQ((int)Math.Round(startPoint.Z + wallSizeZ, 0), (int)Math.Round(existingBrick.EndPoint.Z, 0))

                || Compare.EQ((int)endPoint.X, (int)existingBrick.StartPoint.X)
                && Compare.EQ((int)Math.Round(endPoint.Z + wallSizeZ, 0), (int)Math.Round(existingBrick.StartPoint.Z, 0))

                || Compare.EQ((int)startPoint.X, (int)existingBrick.EndPoint.X)
                && Compare.EQ((int)Math.Round(startPoint.Z - wallSizeZ, 0), (int)Math.Round(existingBrick.EndPoint.Z, 0))

                || Compare.EQ((int)endPoint.X, (int)existingBrick.StartPoint.X)
                && Compare.EQ((int)Math.Round(endPoint.Z - wallSizeZ, 0), (int)Math.Round(existingBrick.StartPoint.Z, 0))

                || Compare.EQ((int)startPoint.X, (int)existingBrick.StartPoint.X)
                && Compare.EQ((int)Math.Round(startPoint.Z + wallSizeZ, 0), (int)Math.Round(existingBrick.EndPoint.Z, 0))

                || Compare.EQ((int)endPoint.X, (int)existingBrick.EndPoint.X)
                && Compare.EQ((int)Math.Round(endPoint.Z + wallSizeZ, 0), (int)Math.Round(existingBrick.StartPoint.Z, 0))

                || Compare.EQ((int)startPoint.X, (int)existingBrick.StartPoint.X)
                && Compare.EQ((int)Math.Round(startPoint.Z - wallSizeZ, 0), (int)Math.Round(existingBrick.EndPoint.Z, 0))

                || Compare.EQ((int)endPoint.X, (int)existingBrick.EndPoint.X)
                && Compare.EQ((int)Math.Round(endPoint.Z - wallSizeZ, 0), (int)Math.Round(existingBrick.StartPoint.Z, 0))

                || Compare.EQ((int)startPoint.X, (int)existingBrick.EndPoint.X)
                && Compare.GE((int)Math.Round(startPoint.Z, 0), (int)Math.Round(existingBrick.EndPoint.Z, 0))
                && Compare.LE((int)Math.Round(startPoint.Z - wallSizeZ, 0), (int)Math.Round(existingBrick.EndPoint.Z, 0))

                || Compare.EQ((int)endPoint.X, (int)existingBrick.StartPoint.X)
                && Compare.GE((int)Math.Round(endPoint.Z, 0), (int)Math.Round(existingBrick.StartPoint.Z, 0))
                && Compare.LE((int)Math.Round(endPoint.Z - wallSizeZ, 0), (int)Math.Round(existingBrick.StartPoint.Z, 0))

                || Compare.EQ((int)endPoint.X, (int)existingBrick.StartPoint.X)
                && Compare.GE((int)Math.Round(existingBrick.StartPoint.Z, 0), (int)Math.Round(endPoint.Z, 0))
                && Compare.LE((int)Math.Round(existingBrick.StartPoint.Z, 0), (int)Math.Round(endPoint.Z - wallSizeZ, 0))

                || Compare.EQ((int)Math.Round(endPoint.X, 0), (int)Math.Round(existingBrick.StartPoint.X, 0))
                && Compare.GE((int)Math.Round(existingBrick.StartPoint.Z, 0), (int)Math.Round(endPoint.Z, 0))
                && Compare.LE((int)Math.Round(existingBrick.StartPoint.Z, 0), (int)Math.Round(endPoint.Z - wallSizeZ, 0))

                || Compare.EQ((int)Math.Round(endPoint.X, 0), (int)Math.Round(existingBrick.StartPoint.X, 0))
                && Compare.GE((int)Math.Round(existingBrick.StartPoint.Z, 0), (int)Math.Round(endPoint.Z, 0))
                && Compare.LE((int)Math.Round(existingBrick.StartPoint.Z, 0), (int)Math.Round(endPoint.Z + wallSizeZ, 0))

                || Compare.EQ((int)startPoint.X, (int)existingBrick.EndPoint.X)
                && Compare.EQ((int)startPoint.Z, (int)existingBrick.EndPoint.Z)
                && Compare.EQ((int)endPoint.X, (int)existingBrick.StartPoint.X)
                && Compare.EQ((int)endPoint.Z, (int)existingBrick.StartPoint.Z)

                || Compare.EQ((int)endPoint.X, (int)existingBrick.EndPoint.X)
                && Compare.EQ((int)endPoint.Z, (int)existingBrick.EndPoint.Z)
                && Compare.EQ((int)startPoint.X, (int)existingBrick.StartPoint.X)
                && Compare.EQ((int)startPoint.Z, (int)existingBrick.StartPoint.Z);

            if (isWrong == false) { return false; }

            // Only front bricks with a solid get the extra checks below. All other bricks go
            // straight to the mortar-joint test at the end.
            if (existingBrick.Position.Depth == Position.DepthEnum.FRONT)
            {
                Solid existingSolid = existingBrick.GetSolid();

                if (existingSolid != null)
                {
                    double exsldmXz = existingSolid.MaximumPoint.Z;
                    double exsldmxZ2 = existingSolid.MinimumPoint.Z;

                    // Together these two comparisons mean the existing start Z differs from
                    // endPoint.Z + wallSizeZ. With the next test, a front brick that is neither
                    // one wall size above nor level with the new end is deleted and reported as no
                    // conflict.
                    if (
                            Compare.LT(endPoint.Z + wallSizeZ, existingBrick.StartPoint.Z) 
                        ||  Compare.GT(endPoint.Z + wallSizeZ, existingBrick.StartPoint.Z)
                    )
                    {
                        if ((Compare.NE(endPoint.Z, existingBrick.StartPoint.Z)))
                        {
                            List<TSM.Beam> existingBrickList = SecondBrickListType2;

                            // The delete only happens when the brick is in SecondBrickListType2. A
                            // brick not in that list stays in the model, yet false is still
                            // returned.
                            if (existingBrickList.Contains(existingBrick))
                            {
                                existingBrickList.Remove(existingBrick);
                                existingBrick.Delete();
                            }

                            return false;
                        }
                    }

                    // An existing brick whose axis runs along Y (same X, different Y) is projected
                    // onto the X axis. The projection is a segment that starts at the brick's
                    // start X, is as long as its Y extent, and points the same way as the new
                    // brick along X.
                    if (
                            Compare.EQ(existingBrick.StartPoint.X, existingBrick.EndPoint.X)
                        &&  Compare.NE(existingBrick.StartPoint.Y, existingBrick.EndPoint.Y)
                    )
                    {
                        double secondpointofexisting;
                        // Example: existing start X 1000 with a Y extent of 250, and a new brick
                        // from X 1500 to 1000. Start X is greater than end X, so the segment runs
                        // from 1000 to 750.
                        if (Compare.GT(startPoint.X, endPoint.X))
                        {
                            secondpointofexisting = existingBrick.StartPoint.X - Math.Abs(existingBrick.StartPoint.Y - existingBrick.EndPoint.Y);
                        }
                        else
                        {
                            secondpointofexisting = existingBrick.StartPoint.X + Math.Abs(existingBrick.StartPoint.Y - existingBrick.EndPoint.Y);
                        }

                        LineSegment v = new LineSegment(
                                new Point(existingBrick.StartPoint.X, 0, 0),
                                new Point(secondpointofexisting, 0, 0));

                        // When the new end sits on the segment's first point and the new start
                        // lies beyond both segment ends on one side, there is no conflict. In the
                        // example, start X 1500 exceeds both 750 and 1000, giving false, whereas
                        // start X 900 lies between them and gives true.
                        if (Compare.EQ(endPoint.X, v.Point1.X))
                        {
                            if (
                                    Compare.GT(startPoint.X, v.Point2.X) 
                                &&  Compare.GT(startPoint.X, v.Point1.X)
                                || Compare.LT(startPoint.X, v.Point2.X)
                                && Compare.LT(startPoint.X, v.Point1.X)
                            )
                            {
                                return false;
                            }
                        }
                        // Any other layout of a Y-running front brick counts as a conflict.
                        return true;
                    }
                }
            }

            // IsMortarJoint decides the remaining cases, and a joint there means no conflict.
            if (IsMortarJoint(false, existingBrick, startPoint))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// RemoveOverlappingBricks uses this for FRONT depth. The flag picks SecondBrickListType1
        /// or SecondBrickListType2 for deletions and is passed on to IsMortarJoint. Returns true
        /// when the existing brick counts as overlapping.
        /// </summary>
        private bool ProcessSecondBrick(
                Point startPoint,
                Point endPoint,
                TSM.Beam existingBrick,
                double wallSizeZ,
                double wallSizeX,
                bool UpperPlacement0_UnderPlacemnt1
            )
        {
            // Same clause rules as above, mixing +wallSizeZ and -wallSizeZ offsets. The last two
            // clauses match bricks that share both ends, in the same or in reversed direction.
            // Math.Round without a digit count behaves the same as with 0.
            bool isWrong = Compare.EQ((int)startPoint.X, (int)existingBrick.EndPoint.X)
                && Compare.EQ((int)startPoint.Z, (int)existingBrick.EndPoint.Z)

                || Compare.EQ((int)endPoint.X, (int)existingBrick.StartPoint.X)
                && Compare.EQ((int)endPoint.Z, (int)existingBrick.StartPoint.Z)

                || Compare.EQ((int)startPoint.X, (int)existingBrick.EndPoint.X)
                && Compare.EQ((int)Math.Round(startPoint.Z + wallSizeZ, 0), (int)Math.Round(existingBrick.EndPoint.Z, 0))

                || Compare.EQ((int)endPoint.X, (int)existingBrick.StartPoint.X)
                && Compare.EQ((int)Math.Round(endPoint.Z + wallSizeZ), (int)Math.Round(existingBrick.StartPoint.Z, 0))

                || Compare.EQ((int)startPoint.X, (int)existingBrick.EndPoint.X)
                && Compare.EQ((int)Math.Round(startPoint.Z - wallSizeZ), (int)Math.Round(existingBrick.EndPoint.Z, 0))

                || Compare.EQ((int)endPoint.X, (int)existingBrick.StartPoint.X)
                && Compare.EQ((int)Math.Round(endPoint.Z - wallSizeZ), (int)Math.Round(existingBrick.StartPoint.Z, 0))

                || Compare.EQ((int)endPoint.X, (int)existingBrick.EndPoint.X)
                && Compare.EQ((int)Math.Round(endPoint.Z + wallSizeZ), (int)Math.Round(existingBrick.StartPoint.Z, 0))

                || Compare.EQ((int)startPoint.X, (int)existingBrick.StartPoint.X)
                && Compare.EQ((int)Math.Round(startPoint.Z - wallSizeZ), (int)Math.Round(existingBrick.EndPoint.Z, 0))

                || Compare.EQ((int)endPoint.X, (int)existingBrick.EndPoint.X)
                && Compare.EQ((int)Math.Round(endPoint.Z - wallSizeZ, 0), (int)Math.Round(existingBrick.StartPoint.Z, 0))

                || Compare.EQ((int)endPoint.X, (int)existingBrick.StartPoint.X)
                && Compare.GE((int)Math.Round(existingBrick.StartPoint.Z, 0), (int)Math.Round(endPoint.Z, 0))
                && Compare.LE((int)Math.Round(existingBrick.StartPoint.Z, 0), (int)Math.Round(endPoint.Z - wallSizeZ, 0))

                || Compare.EQ((int)startPoint.X, (int)existingBrick.EndPoint.X)
                && Compare.EQ((int)startPoint.Z, (int)existingBrick.EndPoint.Z)
                && Compare.EQ((int)endPoint.X, (int)existingBrick.StartPoint.X)
                && Compare.EQ((int)endPoint.Z, (int)existingBrick.StartPoint.Z)

                || Compare.EQ((int)endPoint.X, (int)existingBrick.EndPoint.X)
                && Compare.EQ((int)endPoint.Z, (int)existingBrick.EndPoint.Z)
                && Compare.EQ((int)startPoint.X, (int)existingBrick.StartPoint.X)
                && Compare.EQ((int)startPoint.Z, (int)existingBrick.StartPoint.Z);
            
            if (isWrong == false) { return false; }

            if (existingBrick.Position.Depth == Position.DepthEnum.FRONT)
            {
                Solid existingSolid = existingBrick.GetSolid();

                if (existingSolid != null)
                {
                    double exsldmXz = existingSolid.MaximumPoint.Z;
                    double exsldmxZ2 = existingSolid.MinimumPoint.Z;

                    if (
                            Compare.LT(endPoint.Z + wallSizeZ, existingBrick.StartPoint.Z) 
                        ||  Compare.GT(endPoint.Z + wallSizeZ, existingBrick.StartPoint.Z)
                    )
                    {
                        if ((Compare.NE(endPoint.Z, existingBrick.StartPoint.Z)))
                        {
                            // The flag decides which second-brick list a front brick failing the Z
                            // test is taken from. A brick not in that list is not deleted.
                            List<TSM.Beam> existingBrickList = null;
                            if (UpperPlacement0_UnderPlacemnt1)
                            {
                                existingBrickList = SecondBrickListType1;
                            } else
                            {
                                existingBrickList = SecondBrickListType2;
                            }

                            if (existingBrickList.Contains(existingBrick))
                            {
                                existingBrickList.Remove(existingBrick);
                                existingBrick.Delete();
                            }

                            return false;
                        }
                    }

                    // Same X-axis projection and example as in ProcessSecondBrickType2: the
                    // segment points the way the new brick runs along X.
                    if (
                            Compare.EQ(existingBrick.StartPoint.X, existingBrick.EndPoint.X)
                        &&  Compare.NE(existingBrick.StartPoint.Y, existingBrick.EndPoint.Y)
                    )
                    {
                        double secondpointofexisting;
                        if (Compare.GT(startPoint.X, endPoint.X))
                        {
                            secondpointofexisting = existingBrick.StartPoint.X - Math.Abs(existingBrick.StartPoint.Y - existingBrick.EndPoint.Y);
                        }
                        else
                        {
                            secondpointofexisting = existingBrick.StartPoint.X + Math.Abs(existingBrick.StartPoint.Y - existingBrick.EndPoint.Y);
                        }

                        LineSegment v = new LineSegment(
                                new Point(existingBrick.StartPoint.X, 0, 0),
                                new Point(secondpointofexisting, 0, 0));

                        if (Compare.EQ(endPoint.X, v.Point1.X))
                        {
                            if (
                                    Compare.GT(startPoint.X, v.Point2.X) 
                                &&  Compare.GT(startPoint.X, v.Point1.X)
                                || Compare.LT(startPoint.X, v.Point2.X)
                                && Compare.LT(startPoint.X, v.Point1.X)
                            )
                            {
                                return false;
                            }
                        }
                        return true;
                    }
                }
            }

            // Remaining cases fall to IsMortarJoint with the same flag, and a joint there means no
            // overlap.
            if (IsMortarJoint(UpperPlacement0_UnderPlacemnt1, existingBrick, startPoint))
            {
                return false;
            }
            return true;
        }
    }
}
