/*
 * Provides sort comparers for points and beams, plus helpers that gather beams from an assembly
 * tree and narrow them by class and name. myReverserClass sorts points by descending X,
 * myPointDistance sorts them from farthest to nearest relative to a set start point, and
 * myPipeOrder sorts beams by ascending start X. GetAllBeamsAndSubAssemblies fills one shared list
 * recursively without duplicates, and FilterBeamsByClassAndName then copies matching beams into a
 * result list, treating an empty class or name list as no restriction.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;
using Tekla.Structures;
using Tekla.Structures.Plugins;
using Tekla.Structures.Dialog;
using Tekla.Structures.Dialog.UIControls;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using TSM = Tekla.Structures.Model;

using System.Linq;

using pelnovel;


namespace TelnoVan
{
    public partial class CsNetM063TubesInFloorSlabs : PluginBase
    {
        //Classes needed for sorting points out
        public class myReverserClass : IComparer
        {
            /// <summary>
            /// Returns 1 when p1 has the smaller X, so a sort gives descending X: X values 1, 5, 3
            /// come out as 5, 3, 1. Both arguments must be Points or the cast throws.
            /// </summary>
            int IComparer.Compare(Object p1, Object p2)
            {
                double X1 = ((Point)p1).X;
                double X2 = ((Point)p2).X;
                if ((X1 < X2))
                {
                    return 1;
                }
                else if ((X1 == X2))
                {
                    return 0;
                }
                else
                {
                    // Only a NaN coordinate fails both earlier tests and this one, ending at 0.
                    if (((Point)p1).X > ((Point)p2).X)
                    {
                        return -1;
                    }
                    return 0;
                }
            }
        } // end myReverserClass

        public class myPointDistance : IComparer
        {
            /// <summary>
            /// Must be assigned before sorting, because every comparison measures from this point.
            /// </summary>
            public Point startPoint;
            int IComparer.Compare(Object p1, Object p2)
            {
                // A nearer p1 returns 1, so the sort puts the farthest point first. The tolerance
                // test below is reached only when d1 is not strictly smaller, so it decides
                // near-ties only in that direction.
                double d1 = Distance.PointToPoint((Point)p1, startPoint);
                double d2 = Distance.PointToPoint((Point)p2, startPoint);
                if ((d1 < d2))
                {
                    return 1;
                }
                else
                {
                    if (Compare.EQ(Distance.PointToPoint((Point)p1, startPoint), Distance.PointToPoint((Point)p2, startPoint)))
                    {
                        return 0;
                    }
                    else
                    {
                        if (Distance.PointToPoint((Point)p1, startPoint) > Distance.PointToPoint((Point)p2, startPoint))
                        {
                            return -1;
                        }
                        return 0;
                    }
                }
            }
        } // end myPointDistance



        public class myPipeOrder : IComparer
        {
            /// <summary>
            /// Orders beams leftmost first by start X alone. Beams with equal start X compare as 0
            /// and may come out in any order.
            /// </summary>
            int IComparer.Compare(Object p1, Object p2)
            {
                double X1 = ((Beam)p1).StartPoint.X;
                double X2 = ((Beam)p2).StartPoint.X;
                if ((X1 > X2))
                {
                    return 1;
                }
                else if ((((Beam)p1).StartPoint.X == ((Beam)p2).StartPoint.X))
                {
                    return 0;
                }
                else
                {
                    if (((Beam)p1).StartPoint.X < ((Beam)p2).StartPoint.X)
                    {
                        return -1;
                    }
                    return 0;
                }
            }

        } // end myPipeOrder


        /// <summary>
        /// Runs once before the class is first used and fills the shared strings by numeric key
        /// through the string resolver.
        /// </summary>
        static CsNetM063TubesInFloorSlabs()
        {
            DefaultString = StringResolver.LookupString(7619);
            SecondaryLookupKey = StringResolver.LookupString(7482);
            EmptyPlaceholder = "";
        }


        /// <summary>
        /// A non-empty class list requires a class match, and then a non-empty name list also
        /// requires a name match. With both lists empty, every beam is copied. Class numbers are
        /// compared as text, so class 3 matches Class "3".
        /// </summary>
        void FilterBeamsByClassAndName(List<int> classes, List<string> refName, ArrayList startBeam, ref ArrayList result)
        {
            for (int ll = 0; ll < startBeam.Count; ll++)
            {
                TSM.Beam ptempBeam = startBeam[ll] as TSM.Beam;

                // For classes {3} and names {"PIPE"}, only a class "3" beam named "PIPE" is added.
                // A beam is added once for each matching class entry.
                if (classes.Count != 0)
                {
                    for (int ii = 0; ii < classes.Count; ii++)
                    {
                        if (ptempBeam.Class == classes[ii].ToString())
                        {
                            if (refName.Count == 0)
                            {
                                result.Add(ptempBeam);
                            }
                            else
                            {
                                AddBeamIfNameMatches(refName, ptempBeam, ref result);
                            }
                        }
                    }
                }
                else if (refName.Count != 0)
                {
                    AddBeamIfNameMatches(refName, ptempBeam, ref result);
                }
                else
                {
                    result.Add(ptempBeam);
                }
            }
        }

        /// <summary>
        /// Exact, case-sensitive name comparison. The beam is added once for each entry it equals.
        /// </summary>
        void AddBeamIfNameMatches(List<string> startName, TSM.Beam temPipe, ref ArrayList result)
        {
            for (int pp = 0; pp < startName.Count; pp++)
            {
                if (temPipe.Name == startName[pp])
                    result.Add(temPipe);
            }
        }

        /// <summary>
        /// The list passed by ref builds up across recursive calls, and the Contains checks stop a
        /// beam that is reached twice from being added again. Secondaries come first, then the main
        /// part, then sub-assemblies depth-first.
        /// </summary>
        public void GetAllBeamsAndSubAssemblies(TSM.Assembly assembly, ref ArrayList allConnectedBeams)
        {
            ArrayList partsSecondary = assembly.GetSecondaries();
            foreach (Object secondary in partsSecondary)
            {
                Beam s = secondary as Beam;
                if (s != null)
                {
                    if (!allConnectedBeams.Contains(s))
                    {
                        allConnectedBeams.Add(s);
                    }
                }
            }
            // A main part that is not a Beam is skipped.
            Beam mainPart = assembly.GetMainPart() as Beam;
            if (mainPart != null && !allConnectedBeams.Contains(mainPart))
            {
                allConnectedBeams.Add(mainPart);
            }

            ArrayList partsSub = assembly.GetSubAssemblies();
            for (int ss = 0; ss < partsSub.Count; ss++)
            {
                GetAllBeamsAndSubAssemblies(partsSub[ss] as TSM.Assembly, ref allConnectedBeams);
            }
        }
    }
}
