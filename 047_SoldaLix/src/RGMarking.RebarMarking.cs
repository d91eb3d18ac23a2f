/*
 * Builds the connecting lines of one marking in a Tekla drawing view and inserts them into the
 * drawing. DrawRebarMarking works on the shared FirstLine and BottomLine members. It first turns
 * the offset members (d1prop, d2prop, eprop, hprop, vprop) into use flags, checking each against
 * distances measured between the two edge points and StartPoint. It then moves the start points of
 * both lines so they meet in a straight, bent or diagonal connection chosen by indexCB1 and
 * indexCB2. Most inserted lines are also recorded in lineList unless ContainsLine reports them,
 * and each call resets and then sets IsFlipped, IsMirrored and LeaderLine for later readers.
 */
using System;
using Tekla.Structures;
using Tekla.Structures.Drawing;
using Tekla.Structures.Geometry3d;
using Line = Tekla.Structures.Drawing.Line;
using Point = Tekla.Structures.Geometry3d.Point;
using Compare = pelnovel.Compare;

namespace SoldaLix
{
    public partial class RGMarking
    {
        /// <summary>
        /// Computes and draws the marking geometry for the current FirstLine, BottomLine,
        /// StartPoint and EndPoint in the given view. edgePoint1 is the corner where both lines are
        /// cut back from, and edgePoint2 is the second reference point. The startpoint parameter,
        /// distinct from the StartPoint member, picks the side for vertical and horizontal shifts.
        /// FirstLine and BottomLine keep their moved start points after the call, and BottomLine is
        /// inserted near the end subject to a length check. Returns BottomLine when a placement
        /// branch or the final connecting step assigns it, otherwise null.
        /// </summary>
        private Line DrawRebarMarking(View view, Point edgePoint1, Point edgePoint2, Point startpoint)
        {
            Line MarkLine1 = null;

            // Unit directions of both lines, taken before any start point below is moved; every
            // offset such as d1prop or eprop is later applied as a multiple of these, so it acts
            // as a length along the line in view coordinates.
            Vector dirVec1 = new Vector(FirstLine.EndPoint - FirstLine.StartPoint);
            double length1 = dirVec1.Normalize();

            Vector dirVec2 = new Vector(BottomLine.EndPoint - BottomLine.StartPoint);
            double length2 = dirVec2.Normalize();

            Line MarkLine = null;
            Line markingLine = null;
            Line MarkLine2;
            Point Var = new Point();

            double dist1;
            dist1 = Math.Round(Distance.PointToPoint(edgePoint1, edgePoint2), 3);

            double vseP1, vseP1in;

            bool MarkP1Shortened = false;
            bool MarkP2Shortened = false;
            bool useEprop = false;
            bool useEprop2 = false;
            bool useDprop = false;
            bool useHprop = false;
            bool useVprop = false;
            bool WriteDprop = true;
            // These members are cleared on each call, so anything reading IsFlipped, IsMirrored,
            // AnchorPoint or LeaderLine afterwards sees only what this call sets; AnchorPoint
            // stays null in this method.
            IsFlipped = false;
            IsMirrored = false;
            AnchorPoint = null;
            LeaderLine = null;

            // Fallback when the two edge points coincide and StartPoint and EndPoint share X and
            // Y: 15 times the view scale, e.g. scale 20 gives 300, so the halving and ratio steps
            // below work on a non-zero dist1.
            if (Compare.ZR(dist1) && Compare.EQ(StartPoint.X, EndPoint.X) && Compare.EQ(StartPoint.Y, EndPoint.Y))
            {
                dist1 = Math.Round(15 * view.Attributes.Scale, 3);
            }

            // With parallel lines the gap is taken along one axis only: the Y distance from
            // edgePoint2 to EndPoint for indexCB1 3, the X distance for indexCB1 2; these values
            // are not rounded like the others.
            if (AreLinesParallel(FirstLine, BottomLine))
            {
                if (indexCB1 == 3)
                {
                    dist1 = Math.Abs(edgePoint2.Y - EndPoint.Y);
                }
                if (indexCB1 == 2)
                {
                    dist1 = Math.Abs(edgePoint2.X - EndPoint.X);
                }

                // d1prop replaces the measured gap when it is larger than that gap yet shorter
                // than StartPoint to EndPoint, e.g. gap 40, d1prop 60 and span 500 give dist1 60,
                // while a d1prop of 600 is ignored.
                if ((Compare.LT(dist1, d1prop)) && (Compare.LT(d1prop, Distance.PointToPoint(StartPoint, EndPoint))))
                {
                    dist1 = d1prop;
                }
            }
            // dist2 is the distance from the corner edgePoint1 to StartPoint, rounded to three
            // decimals like dist1; it bounds eprop and, in several branches, d1prop.
            double dist2;
            dist2 = Math.Round(Distance.PointToPoint(edgePoint1, StartPoint), 3);
            Point ProjectedStartPoint = StartPoint;
            // vseP1in is dist1 divided by the square root of two, e.g. 100 gives 70.711, and
            // bounds vprop; vseP1 is the hypotenuse over dist2 and dist1, e.g. 300 and 400 give
            // 500, and bounds hprop.
            vseP1in = Math.Round(Math.Sqrt((dist1 * dist1) / 2), 3);
            vseP1 = Math.Round(Math.Sqrt((dist2 * dist2) + (dist1 * dist1)), 3);

            // For indexCB1 0 or 4 with indexCB2 4, vseP1 becomes the diagonal of a square with
            // side dist1, e.g. 100 gives 141.421, instead of the dist2 hypotenuse.
            if ((indexCB1 == 0) || (indexCB1 == 4))
            {
                if (indexCB2 == 4)
                {
                    vseP1 = Math.Round(Math.Sqrt(2 * (dist1 * dist1)), 3);
                }
            }
            // For indexCB1 3 the limits follow the angle between the two directions, fed straight
            // into Math.Sin or Math.Tan, which take radians: an angle of 0.5 with dist1 100 gives
            // dist2 about 47.943 for indexCB2 3 or vseP1 about 54.630 for indexCB2 2.
            if (indexCB1 == 3)
            {
                if (indexCB2 == 3)
                {
                    dist2 = Math.Round(Math.Sin(dirVec2.GetAngleBetween(dirVec1)) * dist1, 3);
                }
                if (indexCB2 == 2)
                {
                    vseP1 = Math.Round(Math.Tan(dirVec2.GetAngleBetween(dirVec1)) * dist1, 3);
                }
                // When both lines end at the same X, both limits become the X gap between
                // edgePoint2 and StartPoint, overriding the angle values above.
                if (Compare.EQ(FirstLine.EndPoint.X, BottomLine.EndPoint.X))
                {
                    vseP1 = Math.Round(Math.Abs(edgePoint2.X - ProjectedStartPoint.X), 3);
                    dist2 = vseP1;
                }
            }

            // Flag stage: decides which offset members take effect and fills in missing ones.
            // d1prop, eprop, hprop and vprop are members, not locals, so values written here
            // replace the configured ones. A positive vprop is what sets useHprop and a positive
            // hprop what sets useVprop, and the placement code below reads the flags with that
            // pairing.
            if (indexCB2 > 0)
            {

                // indexCB2 1: when d1prop is not above zero and at most dist1, it is rebuilt from
                // d2prop counted from the far end, e.g. dist1 200 and d2prop 50 give 150, or else
                // set to half of dist1; WriteDprop false records that d1prop was derived. An eprop
                // strictly between zero and dist2 also sets useEprop2.
                if (indexCB2 == 1)
                {
                    if ((Compare.GT(eprop, 0)) && (Compare.LT(eprop, dist2)))
                    {
                        if (Compare.LE(d1prop, 0) || (Compare.GT(d1prop, dist1)))
                        {
                            if (Compare.GT(d2prop, 0) && Compare.LT(d2prop, dist1))
                            {
                                d1prop = dist1 - d2prop;
                                useDprop = true;
                            }
                            else
                            {
                                d1prop = dist1 / 2;
                            }
                            WriteDprop = false;
                        }
                        useEprop = true;
                        useEprop2 = true;
                    }
                    else
                    {
                        if (Compare.LE(d1prop, 0) || (Compare.GT(d1prop, dist1)))
                        {
                            if (Compare.GT(d2prop, 0) && Compare.LT(d2prop, dist1))
                            {
                                d1prop = dist1 - d2prop;
                                useDprop = true;
                            }
                            else
                            {
                                d1prop = dist1 / 2;
                            }
                            WriteDprop = false;
                        }
                        useEprop = true;
                    }

                }
                // indexCB2 2 or 3: a d1prop above zero and at most dist1 is used as it is;
                // otherwise WriteDprop turns false and d1prop is rebuilt from d2prop.
                if ((indexCB2 > 1) && (indexCB2 != 4))
                {
                    if (Compare.GT(d1prop, 0) && (Compare.LE(d1prop, dist1)))
                    {
                        useEprop = true;
                    }
                    else
                    {
                        WriteDprop = false;
                        // For indexCB1 2 with indexCB2 2, d2prop must lie beyond dist1 and short
                        // of the X gap between StartPoint and edgePoint2, and d1prop becomes the
                        // excess, e.g. dist1 100, d2prop 160 and gap 300 give 60; anything else
                        // halves dist1.
                        if ((indexCB1 == 2) && (indexCB2 == 2))
                        {
                            if (Compare.GT(d2prop, dist1) && Compare.LT(d2prop, (Math.Abs(StartPoint.X - edgePoint2.X))))
                            {
                                d1prop = d2prop - dist1;
                                useEprop = true;
                                useDprop = true;
                            }
                            else
                            {
                                d1prop = dist1 / 2;
                                useEprop = true;
                            }


                        }
                        else
                        {
                            // In the other pairings only a d2prop strictly between zero and dist1
                            // gives d1prop, as dist1 minus d2prop; with no such d2prop the flags
                            // stay false here and the default step further down may still fill
                            // d1prop in.
                            if (Compare.GT(d2prop, 0) && Compare.LT(d2prop, dist1))
                            {
                                d1prop = dist1 - d2prop;
                                useEprop = true;
                                useDprop = true;
                            }
                        }
                    }
                    // vprop counts only below vseP1in and only for indexCB2 2 with indexCB1 2, or
                    // indexCB2 3 with indexCB1 0 or 4.
                    if (Compare.GT(vprop, 0))
                    {
                        if ((((indexCB2 == 2) && (indexCB1 == 2) && (Compare.LT(vprop, vseP1in)))) || (((indexCB2 == 3) && ((indexCB1 == 0) || (indexCB1 == 4)) && Compare.LT(vprop, vseP1in))))
                        {
                            useHprop = true;
                        }
                    }


                    // eprop strictly between zero and dist2 sets useEprop2 for indexCB2 3 with
                    // indexCB1 2 or 3.
                    if (indexCB2 == 3)
                    {
                        if (indexCB1 == 2 || indexCB1 == 3)
                        {
                            if ((Compare.GT(eprop, 0) && Compare.LT(eprop, dist2)))
                            {
                                useEprop2 = true;
                            }
                        }
                    }

                    // hprop strictly between zero and vseP1 sets useVprop for indexCB2 2 with
                    // indexCB1 3, 0 or 4.
                    if (((indexCB2 == 2) && (indexCB1 == 3)) || ((indexCB2 == 2) && ((indexCB1 == 0) || (indexCB1 == 4))))
                    {
                        if ((Compare.GT(hprop, 0) && Compare.LT(hprop, vseP1)))
                        {
                            useVprop = true;
                        }
                    }


                    // Default when no flag was set: indexCB2 2 with indexCB1 3 takes hprop as the
                    // X gap from edgePoint2 to EndPoint; indexCB2 2 with indexCB1 2 takes d1prop
                    // as the X gap from edgePoint1 to EndPoint; every other pairing takes half of
                    // dist1 as d1prop.
                    if (!useHprop && !useEprop2 && !useVprop && !useEprop)
                    {
                        if (indexCB2 == 2 && indexCB1 == 3)
                        {
                            hprop = Math.Round(Math.Abs(edgePoint2.X - EndPoint.X), 3);
                            useVprop = true;
                        }
                        else
                        {
                            if (indexCB2 == 2 && indexCB1 == 2)
                            {
                                d1prop = Math.Round(Math.Abs(edgePoint1.X - EndPoint.X), 3);
                            }
                            else
                            {
                                d1prop = dist1 / 2;
                            }
                            useEprop = true;
                        }
                    }
                }
                // indexCB2 4, the diagonal form: vprop and hprop get the same range checks as
                // above, with vseP1 being the square diagonal when indexCB1 is 0 or 4. d1prop must
                // stay strictly below dist1 here, while the indexCB2 2 and 3 check accepts dist1
                // itself.
                if (indexCB2 == 4)
                {
                    if (Compare.GT(vprop, 0) && Compare.LT(vprop, vseP1in))
                    {
                        useHprop = true;
                    }
                    if (Compare.GT(hprop, 0) && Compare.LT(hprop, vseP1))
                    {
                        useVprop = true;
                    }

                    if (Compare.GT(d1prop, 0) && Compare.LT(d1prop, dist1))
                    {
                        useEprop = true;
                    }
                    else
                    {
                        // Rebuilding d1prop from d2prop also sets a default vprop of half the new
                        // d1prop when neither offset was accepted, e.g. dist1 120 and d2prop 40
                        // give d1prop 80 and vprop 40.
                        if (Compare.GT(d2prop, 0) && Compare.LT(d2prop, dist1))
                        {
                            d1prop = dist1 - d2prop;
                            useEprop = true;
                            useDprop = true;
                            if (!useHprop && !useVprop)
                            {
                                vprop = d1prop / 2;
                                useHprop = true;
                            }
                        }
                        // Without a d2prop result d1prop falls back to half of dist1; this runs
                        // unless both useHprop and useVprop are set.
                        if ((useHprop == false) || (useVprop == false))
                        {
                            if (useDprop == false)
                            {
                                d1prop = dist1 / 2;
                                useEprop = true;
                            }
                        }
                        // If still neither offset is accepted, vprop becomes half of d1prop, and
                        // indexCB1 4 also takes hprop equal to d1prop so both are set. WriteDprop
                        // turns false for this whole fallback path.
                        if (!useHprop && !useVprop)
                        {
                            vprop = d1prop / 2;
                            useHprop = true;
                            if (indexCB1 == 4)
                            {
                                hprop = d1prop;
                                useVprop = true;
                            }
                        }
                        WriteDprop = false;
                    }

                    // Same default for a d1prop accepted as given: d1prop 60 gives vprop 30, and
                    // for indexCB1 4 also hprop 60.
                    if (!useHprop && !useVprop)
                    {
                        if (useEprop)
                        {
                            vprop = d1prop / 2;
                            useHprop = true;
                            if (indexCB1 == 4)
                            {
                                hprop = d1prop;
                                useVprop = true;
                            }
                        }
                    }

                    // If both offsets, taken as a right-angle pair, reach further than dist1, both
                    // are cut to a third of vseP1in, e.g. dist1 100 with hprop and vprop 80 gives
                    // a pair length of about 113.1, so both become about 23.570.
                    if (useHprop)
                    {
                        if (useVprop)
                        {
                            if (Compare.GT(Math.Sqrt((hprop * hprop) + (vprop * vprop)), dist1))
                            {
                                vprop = vseP1in / 3;
                                hprop = vseP1in / 3;
                            }
                        }
                    }

                }
                // When d1prop exceeds dist2 and eprop was not accepted, eprop becomes half of
                // dist2 and useEprop2 turns on, e.g. d1prop 250 and dist2 200 give eprop 100.
                if ((useEprop == true) && (useEprop2 == false))
                {
                    if (Compare.GT(d1prop, dist2))
                    {
                        eprop = dist2 / 2;
                        useEprop2 = true;
                    }
                }
            }
            // A d1prop of zero or below, configured or computed, switches useEprop off so the
            // branches that test it skip the d1prop cut.
            if ((useEprop == true) && (Compare.LE(d1prop, 0)))
            {
                useEprop = false;
            }

            Point VarCislo;
            double VarD, Varuhel, Varuhel2;
            Vector MarkVector3;
            Point VarProject;
            Point MarkPoint, MarkPoint2;
            double Xr, Yr;
            double VarAngleDiff, VarNewAngle, VarProp, VarAngle3, VarsinX;
            Point markVectorNX;

            // Placement for indexCB1 0 and 4, skipped when both edge points coincide. Most moves
            // start from edgePoint1, FirstLine.StartPoint along dirVec1 and BottomLine.StartPoint
            // along dirVec2; MarkP1Shortened marks a straight or bent result and MarkP2Shortened a
            // diagonal one.
            if ((indexCB1 == 0) || (indexCB1 == 4))
            {
                if (!Point.AreEqual(edgePoint2, edgePoint1))
                {
                    if ((indexCB2 == 1) || (indexCB2 == 2) || (indexCB2 == 3))
                    {
                        // Straight connection with only d1prop: the FirstLine cut is capped at
                        // half of dist2 when d1prop exceeds dist2, e.g. d1prop 250 and dist2 200
                        // move FirstLine by 100, forward for indexCB2 1 and 2 and backward for 3,
                        // while BottomLine moves by the full d1prop.
                        if (useEprop && !useVprop && !useHprop)
                        {
                            double VarD1;
                            VarD1 = d1prop;
                            if (Compare.GT(d1prop, dist2))
                            {
                                VarD1 = dist2 / 2;
                            }
                            if (indexCB2 < 3)
                            {
                                FirstLine.StartPoint = edgePoint1 + (Point)(dirVec1 * VarD1);

                            }
                            else
                            {
                                FirstLine.StartPoint = edgePoint1 - (Point)(dirVec1 * VarD1);
                            }
                            BottomLine.StartPoint = edgePoint1 + (Point)(dirVec2 * d1prop);
                            MarkP1Shortened = true;
                        }
                        // For indexCB2 1 with both eprop flags, eprop replaces the FirstLine cut
                        // so the two lines are cut at different distances from the corner.
                        if (indexCB2 == 1)
                        {
                            if (useEprop)
                            {
                                if (useEprop2)
                                {
                                    BottomLine.StartPoint = edgePoint1 + (Point)(dirVec2 * d1prop);
                                    FirstLine.StartPoint = edgePoint1 + (Point)(dirVec1 * eprop);
                                    MarkP1Shortened = true;
                                }
                            }
                        }
                        else
                        {
                            if (useVprop || useHprop)
                            {
                                // indexCB1 0 builds a right triangle at edgePoint1, with d1prop
                                // (defaulting to half of dist1) as the leg along BottomLine and
                                // d2prop as the leg along FirstLine.
                                if (indexCB1 == 0)
                                {
                                    if (!useEprop || Compare.LE(d1prop, 0))
                                    {
                                        d1prop = dist1 / 2;
                                        useEprop = true;
                                    }
                                    // For example hprop 100 with d1prop 60 gives d2prop 80; unlike
                                    // the vprop case below, a result beyond dist2 also takes the
                                    // fallback.
                                    if (indexCB2 == 2 && useVprop != false)
                                    {
                                        // d2 is the other leg of a right triangle with hypotenuse
                                        // h and leg d1. When h < d1 the square root gives NaN,
                                        // which takes the same fallback as a zero or oversized
                                        // offset.
                                        d2prop = Math.Sqrt((hprop * hprop) - (d1prop * d1prop));
                                        if (double.IsNaN(d2prop) || Compare.ZR(d2prop) || Compare.GT(d2prop, dist2))
                                        {
                                            // The fallback makes both legs equal: Math.Sin(0.785)
                                            // is about 0.707, so hprop 100 gives d1prop and d2prop
                                            // of about 70.68.
                                            d1prop = Math.Sin(0.785) * hprop;
                                            useEprop = true;
                                            d2prop = d1prop;
                                        }
                                    }
                                    else
                                    {
                                        // With only useHprop the hypotenuse is vprop, e.g. vprop
                                        // 50 and d1prop 30 give d2prop 40; here only NaN or zero
                                        // take the equal-leg fallback, with no dist2 check.
                                        if (useHprop)
                                        {
                                            d2prop = Math.Sqrt((vprop * vprop) - (d1prop * d1prop));
                                            if (double.IsNaN(d2prop) || Compare.ZR(d2prop))
                                            {
                                                d1prop = Math.Sin(0.785) * vprop;
                                                useEprop = true;
                                                d2prop = d1prop;
                                            }
                                        }
                                    }
                                    // Both starts are cut by the two legs, FirstLine forward for
                                    // indexCB2 2 and backward for 3.
                                    if (useEprop)
                                    {
                                        if (indexCB2 == 2)
                                        {
                                            FirstLine.StartPoint = edgePoint1 + (Point)(dirVec1 * d2prop);
                                        }
                                        else
                                        {
                                            FirstLine.StartPoint = edgePoint1 - (Point)(dirVec1 * d2prop);
                                        }
                                        BottomLine.StartPoint = edgePoint1 + (Point)(dirVec2 * d1prop);
                                        MarkP1Shortened = true;
                                    }
                                }
                                else
                                {
                                    // indexCB1 4 brings the angle members a1prop and a2prop in and
                                    // hands the leg lengths to SolveTriangle instead of
                                    // Pythagoras; d1prop defaults to half of dist1 when not
                                    // accepted.
                                    if (!Point.AreEqual(edgePoint1, edgePoint2))
                                    {
                                        if (!useEprop)
                                        {
                                            d1prop = dist1 / 2;
                                        }
                                        // d1prop must stay below the accepted offset: a d1prop of
                                        // at least hprop, or vprop in the other case, is cut to
                                        // half of it, e.g. hprop 40 and d1prop 50 give 20.
                                        if (indexCB2 == 2 && useVprop != false)
                                        {
                                            if (Compare.GE(d1prop, hprop))
                                            {
                                                d1prop = hprop / 2;
                                            }
                                        }
                                        else
                                        {
                                            if (useHprop)
                                            {
                                                if (Compare.GE(d1prop, vprop))
                                                {
                                                    d1prop = vprop / 2;
                                                }
                                            }
                                        }
                                        // markVectorNX is the candidate BottomLine start; since
                                        // dirVec2 is a unit vector its distance from edgePoint1
                                        // equals d1prop, so the checks below compare d1prop with
                                        // hprop or vprop.
                                        markVectorNX = new Point(edgePoint1 + (Point)(dirVec2 * d1prop));
                                        if (indexCB2 == 2 && useVprop != false)
                                        {
                                            if (Compare.LE(Distance.PointToPoint(markVectorNX, edgePoint1), hprop))
                                            {
                                                // The angle passed is a1prop plus a2prop plus 90, so
                                                // both at zero give 90; VarD also receives a value
                                                // back through ref. Only a positive Xr moves
                                                // FirstLine.
                                                VarD = (a1prop + a2prop) + 90;
                                                Xr = SolveTriangle(hprop, d1prop, VarD, ref VarD);
                                                if (Xr > 0)
                                                {
                                                    FirstLine.StartPoint = edgePoint1 + (Point)(dirVec1 * Xr);
                                                    MarkP1Shortened = true;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (useHprop)
                                            {
                                                if (Compare.LE(Distance.PointToPoint(markVectorNX, edgePoint1), vprop))
                                                {
                                                    // The vprop case passes the supplement, 180 minus
                                                    // that sum, e.g. a sum of 120 becomes 60, and moves
                                                    // FirstLine backward by Yr.
                                                    Varuhel = (a1prop + a2prop) + 90;
                                                    Varuhel2 = 180 - Varuhel;
                                                    Yr = SolveTriangle(vprop, d1prop, Varuhel2, ref Varuhel);
                                                    if (Yr > 0)
                                                    {
                                                        FirstLine.StartPoint = edgePoint1 - (Point)(dirVec1 * Yr);
                                                        MarkP1Shortened = true;
                                                    }
                                                }
                                            }
                                        }
                                        // BottomLine moves to markVectorNX only when FirstLine was
                                        // moved, so the two starts change together or not at all.
                                        if (MarkP1Shortened)
                                        {
                                            BottomLine.StartPoint = markVectorNX;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Diagonal connection for indexCB2 4; which construction runs depends on which
                    // of useHprop and useVprop is set, and Var ends as the point where the two
                    // drawn legs meet.
                    if (indexCB2 == 4 && !Point.AreEqual(edgePoint2, edgePoint1))
                    {
                        // MarkVector3 is the reversed sum of the two unit directions, the bisector
                        // pointing away from both lines, e.g. dirVec1 (1,0,0) and dirVec2 (0,1,0)
                        // give about (-0.707,-0.707,0).
                        MarkVector3 = new Vector(dirVec1 + dirVec2);
                        MarkVector3 *= -1;
                        MarkVector3.Normalize();
                        // vprop only: BottomLine starts d1prop from the corner, Var lies vprop
                        // along the bisector from there, and FirstLine's start becomes the point
                        // IntersectLineWithPlane returns for Var, the bisector and FirstLine; a
                        // null result leaves FirstLine unchanged and skips the drawing below.
                        if (useEprop && useHprop != false && !useVprop)
                        {
                            BottomLine.StartPoint = edgePoint1 + (Point)(dirVec2 * d1prop);
                            Var = BottomLine.StartPoint + (Point)(MarkVector3 * vprop);
                            VarCislo = IntersectLineWithPlane(Var, MarkVector3, FirstLine, false);
                            if (VarCislo != null)
                            {
                                FirstLine.StartPoint = VarCislo;
                                MarkP2Shortened = true;
                            }
                        }
                        else
                        {
                            // hprop only: the new BottomLine start is first carried to FirstLine
                            // with the last argument true, then Var steps back hprop along the
                            // bisector from that point before the second intersection. The single
                            // & gives the same result as && for these bools.
                            if (useEprop & useVprop && !useHprop)
                            {
                                BottomLine.StartPoint = edgePoint1 + (Point)(dirVec2 * d1prop);
                                VarProject = IntersectLineWithPlane(BottomLine.StartPoint, MarkVector3, FirstLine, true);
                                Var = VarProject - (Point)(MarkVector3 * hprop);

                                VarCislo = IntersectLineWithPlane(Var, MarkVector3, FirstLine, false);
                                if (VarCislo != null)
                                {
                                    FirstLine.StartPoint = VarCislo;
                                    MarkP2Shortened = true;
                                }
                            }
                            else
                            {
                                if (useHprop)
                                {
                                    if (useVprop)
                                    {
                                        // Both offsets set: for indexCB1 0, or indexCB1 4 with
                                        // zero angles, the shape is built along dirVec1 from
                                        // edgePoint1 and Var is carried onto BottomLine.
                                        MarkPoint = new Point();
                                        MarkPoint2 = new Point();
                                        // MarkPoint2 is edgePoint1 for equal offsets, otherwise
                                        // shifted by their difference over the square root of two,
                                        // e.g. hprop 50 and vprop 30 give about 14.142; MarkPoint
                                        // lies hprop times the square root of two (about 70.711
                                        // for 50) behind it along dirVec1, and Var hprop against
                                        // the bisector from MarkPoint.
                                        if (indexCB1 == 0 || (indexCB1 == 4 && Compare.ZR(a1prop) && Compare.ZR(a2prop)))
                                        {
                                            if (Compare.EQ(hprop, vprop))
                                            {
                                                MarkPoint2 = new Point(edgePoint1);
                                            }
                                            else
                                            {
                                                double Length = Math.Abs(hprop - vprop);
                                                double Length21 = Length / Math.Sqrt(2);
                                                MarkPoint2 = new Point(edgePoint1 + (Point)(Length21 * dirVec1));
                                            }
                                            MarkPoint = new Point(MarkPoint2 - (Point)(Math.Sqrt(hprop * hprop + hprop * hprop) * dirVec1));
                                            Var = MarkPoint - (Point)(MarkVector3 * hprop);
                                            VarCislo = IntersectLineWithPlane(Var, MarkVector3, BottomLine, true);
                                            if (VarCislo != null && MarkPoint2 != null)
                                            {
                                                FirstLine.StartPoint = MarkPoint2;
                                                BottomLine.StartPoint = VarCislo;
                                                MarkP2Shortened = true;
                                            }
                                        }
                                        else
                                        {
                                            // General angled case: d1prop defaults to half of
                                            // dist1, and the bend is solved from the angle a1prop
                                            // plus a2prop plus 90 and the hypotenuse VarProp, e.g.
                                            // vprop 30 and hprop 40 give VarProp 50 and VarAngle3
                                            // about 53.13 degrees.
                                            if (!useEprop)
                                            {
                                                d1prop = dist1 / 2;
                                                useEprop = true;
                                            }
                                            VarAngleDiff = a1prop + a2prop + 90;
                                            VarNewAngle = 0;
                                            VarProp = Math.Sqrt((vprop * vprop) + (hprop * hprop));
                                            VarAngle3 = Math.Asin(hprop / VarProp) * 180 / Math.PI;
                                            VarsinX = SolveTriangle(VarProp, d1prop, VarAngleDiff, ref VarNewAngle);
                                            // SolveTriangle hands back VarNewAngle through ref;
                                            // its difference from VarAngle3 is converted from
                                            // degrees to radians before the rotation.
                                            VarAngleDiff = VarAngle3 - VarNewAngle;
                                            VarAngleDiff = (VarAngleDiff * Math.PI) / 180;
                                            // Unlike the branches above, BottomLine.StartPoint
                                            // moves on from its current position, not from
                                            // edgePoint1, and FirstLine.StartPoint below is
                                            // likewise advanced from where it stands.
                                            BottomLine.StartPoint = BottomLine.StartPoint + (Point)(dirVec2 * d1prop);
                                            // Standard rotation in the XY plane: MarkVector3
                                            // becomes dirVec2 turned by VarAngleDiff,
                                            // counter-clockwise for a positive angle; its Z
                                            // component keeps the earlier bisector value.
                                            MarkVector3.X = dirVec2.X * Math.Cos(VarAngleDiff) - dirVec2.Y * Math.Sin(VarAngleDiff);
                                            MarkVector3.Y = dirVec2.X * Math.Sin(VarAngleDiff) + dirVec2.Y * Math.Cos(VarAngleDiff);
                                            // Var is tried vprop behind the new BottomLine start
                                            // along the rotated direction, and Point1 vprop along
                                            // that direction turned 90 degrees counter-clockwise;
                                            // whichever lies farther from FirstLine.EndPoint is
                                            // kept.
                                            Var = BottomLine.StartPoint - (Point)(MarkVector3 * vprop);
                                            Vector Vector3 = new Vector(-MarkVector3.Y, MarkVector3.X, 0);
                                            Point Point1 = BottomLine.StartPoint + (Point)(Vector3 * vprop);
                                            if (Compare.LT(Distance.PointToPoint(FirstLine.EndPoint, Var), Distance.PointToPoint(FirstLine.EndPoint, Point1)))
                                            {
                                                Var = Point1;
                                            }
                                            FirstLine.StartPoint = FirstLine.StartPoint + (Point)(dirVec1 * VarsinX);
                                            MarkP2Shortened = true;
                                        }
                                    }

                                }
                            }
                        }
                        // A placed diagonal is drawn as two legs meeting at Var, and BottomLine is
                        // returned. With indexCB4 above zero a dimension line from
                        // DrawDimensionLine is tried first; when one is created, Var shifts back
                        // by cprop along dirVec1 and the first leg starts at that line's end.
                        if (MarkP2Shortened)
                        {
                            MarkLine1 = BottomLine;
                            markingLine = null;
                            if (indexCB4 > 0)
                            {
                                markingLine = DrawDimensionLine(edgePoint2, dist2, dirVec1, dirVec2, 1, edgePoint1);
                                if (markingLine != null)
                                {
                                    Var -= (Point)(dirVec1 * cprop);
                                }
                            }

                            // Zero-length legs are skipped; each leg uses lineColor2 and
                            // lineType2.
                            if (!Point.AreEqual(BottomLine.StartPoint, Var))
                            {
                                if (indexCB4 > 0 && markingLine != null)
                                {
                                    MarkLine = new Line(view, new Point(markingLine.EndPoint), Var);
                                }
                                else
                                {
                                    MarkLine = new Line(view, new Point(BottomLine.StartPoint), Var);
                                }
                                MarkLine.Attributes.Line.Color = GetTeklaColourByComboboxIndex(lineColor2);
                                MarkLine.Attributes.Line.Type = Constants.m_lineTypes[lineType2];
                                MarkLine.Insert();

                                // Inserted lines are also recorded in lineList as geometry lines,
                                // unless ContainsLine reports a matching line already there.
                                if (ContainsLine(MarkLine) == false)
                                {
                                    lineList.Add(new Tekla.Structures.Geometry3d.Line(MarkLine.StartPoint, MarkLine.EndPoint));
                                }
                            }
                            // The leg from FirstLine's new start to Var becomes LeaderLine.
                            if (!Point.AreEqual(FirstLine.StartPoint, Var))
                            {
                                MarkLine2 = new Line(view, new Point(FirstLine.StartPoint), Var);
                                MarkLine2.Attributes.Line.Color = GetTeklaColourByComboboxIndex(lineColor2);
                                MarkLine2.Attributes.Line.Type = Constants.m_lineTypes[lineType2];
                                MarkLine2.Insert();
                                LeaderLine = MarkLine2;
                                if (ContainsLine(MarkLine2) == false)
                                {
                                    lineList.Add(new Tekla.Structures.Geometry3d.Line(MarkLine2.StartPoint, MarkLine2.EndPoint));
                                }
                            }
                        }
                    }
                }
            }
            // varMusim is a sign, 1 or -1, for the vertical shifts of indexCB1 2; it is -1 when
            // the startpoint parameter lies above edgePoint2 and StartPoint is nearer in X to
            // edgePoint2 than to edgePoint1.
            int varMusim = 1;
            if (Compare.GT(startpoint.Y, edgePoint2.Y) && Compare.LT(Math.Abs(StartPoint.X - edgePoint2.X), Math.Abs(StartPoint.X - edgePoint1.X)))
            {
                varMusim = -1;
            }

            if (indexCB1 == 2)
            {
                // When both lines end at the same Y, BottomLine is shifted vertically by the Y gap
                // between startpoint and edgePoint2 and IsFlipped is set; the sign is then taken
                // from startpoint alone, so a startpoint above edgePoint2 gives a negative shift.
                if (Compare.EQ(FirstLine.EndPoint.Y, BottomLine.EndPoint.Y))
                {
                    if (Compare.GT(startpoint.Y, edgePoint2.Y))
                    {
                        varMusim = -1;
                    }
                    double VarDiamLX = Math.Abs(startpoint.Y - edgePoint2.Y);
                    IsFlipped = true;
                    // indexCB2 1: FirstLine is cut at eprop when both eprop flags are set,
                    // otherwise at d1prop; BottomLine moves as a whole by the gap times the sign,
                    // e.g. a gap of 25 with sign -1 lowers both ends by 25, and its start is
                    // pulled back d1prop along its own direction.
                    if (indexCB2 == 1)
                    {
                        if (useEprop && useEprop2 != false)
                        {
                            FirstLine.StartPoint = edgePoint1 + (Point)(dirVec1 * eprop);
                        }
                        else
                        {
                            FirstLine.StartPoint = edgePoint1 + (Point)(dirVec1 * d1prop);
                        }

                        BottomLine.StartPoint.Y += VarDiamLX * varMusim;
                        BottomLine.EndPoint.Y += VarDiamLX * varMusim;
                        BottomLine.StartPoint -= (Point)(dirVec2 * d1prop);
                        MarkP1Shortened = true;
                    }
                    // indexCB2 2 and 3 with useEprop shift BottomLine by the same Y gap, indexCB2
                    // 2 first restarting it d1prop behind edgePoint1; without useEprop the shift
                    // is vprop for indexCB2 2, with the start half of dist1 behind edgePoint1, or
                    // eprop for indexCB2 3.
                    if (indexCB2 == 2 || indexCB2 == 3)
                    {
                        if (useEprop)
                        {
                            if (indexCB2 == 2)
                            {
                                BottomLine.StartPoint = edgePoint1 - (Point)(dirVec2 * d1prop);
                            }

                            BottomLine.StartPoint.Y += VarDiamLX * varMusim;
                            BottomLine.EndPoint.Y += VarDiamLX * varMusim;
                        }
                        else
                        {
                            if (indexCB2 == 2)
                            {
                                BottomLine.StartPoint = edgePoint1 - (Point)(dirVec2 * (dist1 / 2));
                                BottomLine.StartPoint.Y += vprop * varMusim;
                                BottomLine.EndPoint.Y += vprop * varMusim;
                            }
                            else
                            {
                                BottomLine.StartPoint.Y += eprop * varMusim;
                                BottomLine.EndPoint.Y += eprop * varMusim;
                            }
                        }
                        MarkLine1 = BottomLine;
                        // FirstLine's start is found from BottomLine's new start and a vertical
                        // direction signed by varMusim; a null result leaves FirstLine unchanged.
                        Point VarembeddHY = IntersectLineWithPlane(BottomLine.StartPoint, new Vector(0, varMusim, 0), FirstLine, true);
                        if (VarembeddHY != null)
                        {
                            FirstLine.StartPoint = VarembeddHY;
                            MarkP1Shortened = true;
                        }
                    }
                }
                else if (useEprop)
                {
                    // Same indexCB1 2 placement with useEprop when the lines do not end at the
                    // same Y; indexCB2 1 cuts BottomLine at d1prop and FirstLine at eprop or
                    // d1prop.
                    if (indexCB2 == 1)
                    {
                        BottomLine.StartPoint = edgePoint1 + (Point)(dirVec2 * d1prop);
                        if (useEprop2)
                        {
                            FirstLine.StartPoint = edgePoint1 + (Point)(dirVec1 * eprop);
                        }
                        else
                        {
                            FirstLine.StartPoint = edgePoint1 + (Point)(dirVec1 * d1prop);
                        }
                        MarkP1Shortened = true;
                    }
                    if (indexCB2 > 1)
                    {
                        // For indexCB2 2 and 3 BottomLine's start moves d1prop from edgePoint1,
                        // forward for 3 and backward for 2, unless edgePoint1 shares its X with
                        // FirstLine's end.
                        if (Compare.NE(edgePoint1.X, FirstLine.EndPoint.X))
                        {
                            if (indexCB2 == 3)
                            {
                                BottomLine.StartPoint = edgePoint1 + (Point)(dirVec2 * d1prop);
                            }
                            else
                            {
                                BottomLine.StartPoint = edgePoint1 - (Point)(dirVec2 * d1prop);
                            }
                        }
                        // line1 runs vertically from the height of FirstLine's end to BottomLine's
                        // start; for indexCB2 3 it is replaced by a one-unit line along dirVec1
                        // turned 90 degrees clockwise, so the direction used is perpendicular to
                        // FirstLine instead of vertical.
                        Line line1 = new Line(view, new Point(BottomLine.StartPoint.X, FirstLine.EndPoint.Y), new Point(BottomLine.StartPoint));
                        Vector verticaalVector;
                        if (indexCB1 == 2 && indexCB2 == 3)
                        {
                            verticaalVector = new Vector(dirVec1.Y, -dirVec1.X, 0.0);
                            verticaalVector.Normalize();
                            line1 = new Line(view, new Point(BottomLine.StartPoint + (Point)verticaalVector), new Point(BottomLine.StartPoint));
                        }
                        // The point IntersectLineWithPlane returns for edgePoint1, dirVec1 and
                        // line1 becomes FirstLine's start; a null leaves FirstLine and the flags
                        // unchanged.
                        Point edgeVertical1 = IntersectLineWithPlane(edgePoint1, dirVec1, line1, true);
                        if (edgeVertical1 != null)
                        {
                            FirstLine.StartPoint = edgeVertical1;
                            // If d1prop reaches past StartPoint in X and indexCB5 is 0, an extra
                            // segment joins FirstLine's new start to ProjectedStartPoint, which is
                            // StartPoint as read at the top; it is skipped when indexCB4 is above
                            // zero with a negative cprop.
                            if ((Compare.GT(d1prop, Math.Abs(edgePoint1.X - ProjectedStartPoint.X)) && indexCB5 == 0))
                            {
                                if (indexCB4 <= 0 || !Compare.LT(cprop, 0))
                                {
                                    Line lineHVB = new Line(view, FirstLine.StartPoint, ProjectedStartPoint);
                                    lineHVB.Attributes.Line.Color = GetTeklaColourByComboboxIndex(lineColor2);
                                    lineHVB.Attributes.Line.Type = Constants.m_lineTypes[lineType2];
                                    lineHVB.Insert();

                                    if (ContainsLine(lineHVB) == false)
                                    {
                                        lineList.Add(new Tekla.Structures.Geometry3d.Line(lineHVB.StartPoint, lineHVB.EndPoint));
                                    }
                                }
                            }
                            MarkP1Shortened = true;
                        }
                    }
                }
                else
                {
                    // Without useEprop, indexCB2 2 with useHprop uses a horizontal line vprop from
                    // edgePoint2 in the varMusim direction, spanning the X of both line ends;
                    // FirstLine starts where its direction through edgePoint1 meets it, and
                    // BottomLine starts at that X on edgePoint1's Y.
                    if (indexCB2 == 2)
                    {
                        if (useHprop)
                        {
                            Line vHJR = new Line(view, new Point(FirstLine.EndPoint.X, edgePoint2.Y + (varMusim * vprop)), new Point(BottomLine.EndPoint.X, edgePoint2.Y + (varMusim * vprop)));
                            Var = IntersectLineWithPlane(edgePoint1, dirVec1, vHJR, true);
                            if (Var != null)
                            {
                                FirstLine.StartPoint = Var;
                                BottomLine.StartPoint = new Point(Var.X, edgePoint1.Y);
                                MarkP1Shortened = true;
                            }
                        }
                    }

                    // indexCB2 3 with useEprop2 offsets edgePoint1 by eprop to each side of
                    // FirstLine and keeps the point nearer to edgePoint2; the line through it
                    // along dirVec1 gives BottomLine's new start, and FirstLine is cut from
                    // edgePoint1 by the distance between that point and the new start.
                    if (indexCB2 == 3)
                    {
                        if (useEprop2)
                        {
                            Vector VarPovlak = new Vector(dirVec1.Y, -dirVec1.X, 0);
                            VarPovlak.Normalize();
                            Point VarPovlakPoint = new Point(edgePoint1 + (Point)(eprop * VarPovlak));
                            Point VarPovlakPoint2 = new Point(edgePoint1 + (Point)(eprop * -1 * VarPovlak));
                            if (Compare.LT(Distance.PointToPoint(VarPovlakPoint2, edgePoint2), Distance.PointToPoint(edgePoint2, VarPovlakPoint)))
                            {
                                VarPovlakPoint = VarPovlakPoint2;
                            }
                            Var = IntersectLineWithPlane(VarPovlakPoint, dirVec1, BottomLine, true);
                            if (Var != null)
                            {
                                double VarDistPP = Distance.PointToPoint(VarPovlakPoint, Var);
                                BottomLine.StartPoint = Var;
                                FirstLine.StartPoint = edgePoint1 + (Point)(VarDistPP * dirVec1);
                                MarkP1Shortened = true;
                            }
                        }
                    }
                }
            }

            // The sign is recomputed for the horizontal shifts of indexCB1 3: -1 when startpoint
            // lies to the right of edgePoint2.
            varMusim = 1;
            if (Compare.GT(startpoint.X, edgePoint2.X))
            {
                varMusim = -1;
            }

            if (indexCB1 == 3)
            {
                // When both lines end at the same X, the placement mirrors the indexCB1 2 case
                // with X shifts by the X gap between startpoint and edgePoint2, and IsMirrored is
                // set.
                if (Compare.EQ(FirstLine.EndPoint.X, BottomLine.EndPoint.X))
                {
                    double VarDiamX = (Math.Abs(startpoint.X - edgePoint2.X));

                    IsMirrored = true;
                    if (indexCB2 == 1)
                    {
                        // d1prop is measured against dist2 here: a derived d1prop (WriteDprop
                        // false) or one longer than dist2 ends as half of dist2, e.g. dist2 300
                        // gives 150.
                        if (useDprop)
                        {
                            if (Compare.LT(d2prop, dist2))
                            {
                                d1prop = dist2 - d2prop;
                            }
                            else
                            {
                                d1prop = dist2 / 2;
                            }
                        }
                        if ((Compare.GT(d1prop, dist2)) || WriteDprop == false)
                        {
                            d1prop = dist2 / 2;
                        }
                        if (useEprop && useEprop2 != false)
                        {
                            FirstLine.StartPoint = edgePoint1 + (Point)(dirVec1 * eprop);
                        }
                        else
                        {
                            FirstLine.StartPoint = edgePoint1 + (Point)(dirVec1 * d1prop);
                        }
                        // BottomLine moves only when startpoint and edgePoint2 differ in X:
                        // shifted by the gap times the sign and its start pulled back dist2 minus
                        // d1prop, e.g. dist2 300 and d1prop 150 pull it back 150.
                        if (Compare.NE(startpoint.X, edgePoint2.X))
                        {
                            BottomLine.StartPoint.X += VarDiamX * varMusim;
                            BottomLine.EndPoint.X += VarDiamX * varMusim;
                            BottomLine.StartPoint -= (Point)(dirVec2 * (dist2 - d1prop));
                        }
                        MarkP1Shortened = true;
                    }
                    // indexCB2 2 and 3 also shift only for differing X; with useEprop the start
                    // sits d1prop behind edgePoint1 and moves by the X gap, otherwise it sits half
                    // of dist1 behind and moves by hprop for indexCB2 2 or eprop for 3.
                    if (indexCB2 == 2 || indexCB2 == 3)
                    {
                        if (Compare.NE(startpoint.X, edgePoint2.X))
                        {
                            if (useEprop)
                            {
                                BottomLine.StartPoint = edgePoint1 - (Point)(dirVec2 * d1prop);
                                BottomLine.StartPoint.X += VarDiamX * varMusim;
                                BottomLine.EndPoint.X += VarDiamX * varMusim;
                            }
                            else
                            {
                                BottomLine.StartPoint = edgePoint1 - (Point)(dirVec2 * (dist1 / 2));
                                if (indexCB2 == 2)
                                {
                                    BottomLine.StartPoint.X += hprop * varMusim;
                                    BottomLine.EndPoint.X += hprop * varMusim;
                                }
                                else
                                {
                                    BottomLine.StartPoint.X += eprop * varMusim;
                                    BottomLine.EndPoint.X += eprop * varMusim;
                                }

                            }
                        }
                        MarkLine1 = BottomLine;
                        // FirstLine's start follows from BottomLine's start and the X axis
                        // direction; a null result leaves it unchanged.
                        Point VarembeddVX = IntersectLineWithPlane(BottomLine.StartPoint, new Vector(1, 0, 0), FirstLine, true);
                        if (VarembeddVX != null)
                        {
                            FirstLine.StartPoint = VarembeddVX;
                            MarkP1Shortened = true;
                        }
                    }
                }
                else if (useEprop)
                {
                    // Same indexCB1 3 placement with useEprop when the lines do not end at the
                    // same X; indexCB2 1 cuts the lines as in the indexCB1 2 case.
                    if (indexCB2 == 1)
                    {
                        BottomLine.StartPoint = edgePoint1 + (Point)(dirVec2 * d1prop);
                        if (useEprop2)
                        {
                            FirstLine.StartPoint = edgePoint1 + (Point)(dirVec1 * eprop);
                        }
                        else
                        {
                            FirstLine.StartPoint = edgePoint1 + (Point)(dirVec1 * d1prop);
                        }
                        MarkP1Shortened = true;
                    }
                    // For indexCB2 above 1 BottomLine starts d1prop forward from edgePoint1, and
                    // FirstLine's start is found along the X axis with the current sign for
                    // indexCB2 2, or along a perpendicular of dirVec1 for indexCB2 3.
                    if (indexCB2 > 1)
                    {
                        BottomLine.StartPoint = edgePoint1 + (Point)(dirVec2 * d1prop);
                        Point varpriamka;
                        if (indexCB2 == 2)
                        {
                            varpriamka = IntersectLineWithPlane(BottomLine.StartPoint, new Vector(varMusim, 0, 0), FirstLine, true);
                        }
                        else
                        {
                            // The perpendicular is dirVec1 turned clockwise when its Y is zero and
                            // counter-clockwise otherwise.
                            if (Compare.ZR(dirVec1.Y))
                            {
                                varpriamka = IntersectLineWithPlane(BottomLine.StartPoint, new Vector(dirVec1.Y, -1 * dirVec1.X, 0), FirstLine, true);
                            }
                            else
                            {
                                varpriamka = IntersectLineWithPlane(BottomLine.StartPoint, new Vector(-1 * dirVec1.Y, dirVec1.X, 0), FirstLine, true);
                            }
                        }
                        if (varpriamka != null)
                        {
                            FirstLine.StartPoint = varpriamka;
                            MarkP1Shortened = true;
                        }
                    }
                }
                else
                {
                    // Without useEprop, indexCB2 2 with useVprop uses a vertical line hprop from
                    // edgePoint1 in X; the sign becomes -1 only when FirstLine ends left of
                    // edgePoint1 and BottomLine ends above it.
                    if (indexCB2 == 2)
                    {
                        if (useVprop)
                        {
                            if (Compare.LT(FirstLine.EndPoint.X, edgePoint1.X) && Compare.GT(BottomLine.EndPoint.Y, edgePoint1.Y))
                            {
                                varMusim = -1;
                            }
                            else
                            {
                                varMusim = 1;
                            }
                            Line vertDrawLine = new Line(view, new Point(edgePoint1.X + (varMusim * hprop), BottomLine.StartPoint.Y), new Point(edgePoint1.X + (varMusim * hprop), BottomLine.EndPoint.Y));


                            Var = IntersectLineWithPlane(edgePoint1, dirVec1, vertDrawLine, true);
                            if (Var != null)
                            {
                                // BottomLine keeps its start X and takes the intersection's Y.
                                FirstLine.StartPoint = Var;
                                BottomLine.StartPoint = new Point(BottomLine.StartPoint.X, Var.Y);
                                // MarkLine3 joins edgePoint2's height to BottomLine's new start at
                                // constant X; it is drawn only when it has length and indexCB4 is
                                // 0.
                                Line MarkLine3 = new Line(view, new Point(BottomLine.StartPoint.X, edgePoint2.Y), BottomLine.StartPoint);
                                if (!Point.AreEqual(MarkLine3.StartPoint, MarkLine3.EndPoint) && indexCB4 == 0)
                                {
                                    MarkLine3.Attributes.Line.Color = GetTeklaColourByComboboxIndex(lineColor2);
                                    MarkLine3.Attributes.Line.Type = Constants.m_lineTypes[lineType2];
                                    MarkLine3.Insert();

                                    if (ContainsLine(MarkLine3) == false)
                                    {
                                        lineList.Add(new Tekla.Structures.Geometry3d.Line(MarkLine3.StartPoint, MarkLine3.EndPoint));
                                    }
                                }
                                MarkP1Shortened = true;
                            }
                        }
                    }

                    // indexCB2 3 with useEprop2 uses the same two eprop offsets as the indexCB1 2
                    // case but keeps the one whose Y is nearer to edgePoint2's Y; a null
                    // intersection moves nothing.
                    if (indexCB2 == 3)
                    {
                        if (useEprop2)
                        {
                            Vector VarPovlak = new Vector(dirVec1.Y, -dirVec1.X, 0);
                            VarPovlak.Normalize();
                            Point VarPovlakPoint = new Point(edgePoint1 + (Point)(eprop * VarPovlak));
                            Point VarPovlakPoint2 = new Point(edgePoint1 - (Point)(eprop * VarPovlak));
                            double varPovlakLen = 0.0;
                            if (Compare.LT(Math.Abs(VarPovlakPoint.Y - edgePoint2.Y), Math.Abs(edgePoint2.Y - VarPovlakPoint2.Y)))
                            {
                                Var = IntersectLineWithPlane(VarPovlakPoint, dirVec1, BottomLine, true);
                                if (Var != null)
                                {
                                    varPovlakLen = Distance.PointToPoint(VarPovlakPoint, Var);
                                }
                            }
                            else
                            {
                                Var = IntersectLineWithPlane(VarPovlakPoint2, dirVec1, BottomLine, true);
                                if (Var != null)
                                {
                                    varPovlakLen = Distance.PointToPoint(VarPovlakPoint2, Var);
                                }
                            }
                            if (Var != null)
                            {
                                BottomLine.StartPoint = Var;
                                FirstLine.StartPoint = edgePoint1 + (Point)(varPovlakLen * dirVec1);
                                Line MarkLine3 = new Line(view, new Point(BottomLine.StartPoint.X, edgePoint2.Y), BottomLine.StartPoint);
                                if (!Point.AreEqual(MarkLine3.StartPoint, MarkLine3.EndPoint) && indexCB4 == 0)
                                {
                                    MarkLine3.Attributes.Line.Color = GetTeklaColourByComboboxIndex(lineColor2);
                                    MarkLine3.Attributes.Line.Type = Constants.m_lineTypes[lineType2];
                                    MarkLine3.Insert();

                                    if (ContainsLine(MarkLine3) == false)
                                    {
                                        lineList.Add(new Tekla.Structures.Geometry3d.Line(MarkLine3.StartPoint, MarkLine3.EndPoint));
                                    }
                                }
                                MarkP1Shortened = true;
                            }

                        }
                    }
                }
            }

            // Final connecting step, run when a straight or bent placement succeeded or a
            // dimension line is wanted, but not after a diagonal, which drew its own legs.
            if (MarkP1Shortened || indexCB4 > 0)
            {
                if (!MarkP2Shortened)
                {
                    if (indexCB4 > 0)
                    {
                        // A dimension line is requested with the current sign, except in the
                        // mirrored case where startpoint and edgePoint2 share X.
                        if ((IsMirrored != true) || (false == Compare.EQ(startpoint.X, edgePoint2.X)))
                        {
                            if (markingLine == null)
                            {
                                markingLine = DrawDimensionLine(edgePoint2, dist2, dirVec1, dirVec2, varMusim, edgePoint1);
                            }
                        }
                    }
                    // Without a dimension line the connection is a plain line from FirstLine's
                    // start to BottomLine's start.
                    if (markingLine == null)
                    {
                        markingLine = new Line(view, FirstLine.StartPoint, BottomLine.StartPoint);
                    }
                    if (!Point.AreEqual(markingLine.StartPoint, markingLine.EndPoint))
                    {
                        // The connection is inserted unless all of these hold: startpoint shares X
                        // or Y with edgePoint2, indexCB1 is 0 or 4, indexCB5 is above zero and
                        // apropLS is above zero; && binds tighter than ||, so only the first pair
                        // is grouped.
                        if ((Compare.EQ(startpoint.X, edgePoint2.X) != true) && (Compare.EQ(startpoint.Y, edgePoint2.Y) != true) || ((indexCB1 != 0 && indexCB1 != 4) || ((indexCB5 <= 0) || !Compare.GT(apropLS, 0))))
                        {
                            markingLine.Attributes.Line.Color = GetTeklaColourByComboboxIndex(lineColor2);
                            markingLine.Attributes.Line.Type = Constants.m_lineTypes[lineType2];
                            markingLine.Insert();
                            // A connection parallel to FirstLine does not replace LeaderLine,
                            // which then keeps its earlier value or null.
                            if (AreLinesParallel(markingLine, FirstLine) == false)
                            {
                                LeaderLine = markingLine;
                            }

                            if (ContainsLine(markingLine) == false)
                            {
                                lineList.Add(new Tekla.Structures.Geometry3d.Line(markingLine.StartPoint, markingLine.EndPoint));
                            }
                        }

                    }
                    // BottomLine is returned whenever this step runs, even if the connection
                    // itself was skipped.
                    MarkLine1 = BottomLine;
                }
            }
            // When indexCB5 is 0 or apropLS is not positive, a line from FirstLine's start to
            // EndPoint is drawn if ProjectOntoLine returns null for that start, and it is not
            // recorded in lineList.
            if (indexCB5 == 0 || Compare.LE(apropLS, 0))
            {
                Line newctverec = new Line(view, FirstLine.StartPoint, EndPoint);
                if (ProjectOntoLine(StartPoint, EndPoint, FirstLine.StartPoint, false) == null)
                {
                    if (!Point.AreEqual(newctverec.StartPoint, newctverec.EndPoint))
                    {
                        newctverec.Attributes.Line.Color = GetTeklaColourByComboboxIndex(lineColor2);
                        newctverec.Attributes.Line.Type = Constants.m_lineTypes[lineType2];
                        newctverec.Insert();
                    }
                }
                // The base line from StartPoint to EndPoint uses lineColor and lineType rather
                // than the lineColor2 pair, and is skipped when the two points coincide.
                if (!Point.AreEqual(StartPoint, EndPoint))
                {
                    Line defaultline = new Line(view, StartPoint, EndPoint);
                    defaultline.Attributes.Line.Color = GetTeklaColourByComboboxIndex(lineColor);
                    defaultline.Attributes.Line.Type = Constants.m_lineTypes[lineType];
                    defaultline.Insert();
                    if (ContainsLine(defaultline) == false)
                    {
                        lineList.Add(new Tekla.Structures.Geometry3d.Line(defaultline.StartPoint, defaultline.EndPoint));
                    }
                }
            }

            // With both mark1Create and mark2Create non-zero, BottomLine is inserted only when
            // longer than 2, so a collapsed line is not placed; otherwise it is inserted
            // regardless of length.
            if (mark1Create != 0 && mark2Create != 0)
            {
                if (Compare.GT(Distance.PointToPoint(BottomLine.StartPoint, BottomLine.EndPoint), 2))
                {
                    BottomLine.Insert();
                }
            }
            else
            {
                BottomLine.Insert();
            }

            // BottomLine is recorded in lineList after the length check whether or not it was
            // inserted.
            if (ContainsLine(BottomLine) == false)
            {
                lineList.Add(new Tekla.Structures.Geometry3d.Line(BottomLine.StartPoint, BottomLine.EndPoint));
            }

            // Null unless one of the branches above assigned BottomLine.
            return MarkLine1;
        }
    }
}
