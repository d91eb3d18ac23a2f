/*
 * Builds the ordered point sequence used to lay out slab bars, plus helpers that rotate lists and
 * wrap indices. The constructor stores the plugin data in a static field. IsContourPlate,
 * ComputeFlipFlag and BuildBarPoints read that field, so an instance must be created before any of
 * them is called. BuildBarPoints reads the shared static PointGroups and Outline lists and copies
 * the first group's points. It then picks a start corner from directionUp and reorders the copy
 * with RotateSequence, WrapIndex and TakeFrom.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Plugins;
using CS_Slab_Bars_Net_m018;
using pelnovel;

namespace CS_Slab_Bars_Net_m018
{
    public class SupportMethods
    {

        /// <summary>
        /// These static lists are shared by every caller. BuildBarPoints needs Outline and
        /// PointGroups to be filled first.
        /// </summary>
        internal static ArrayList Outline;
        internal static ArrayList PendingBars;
        internal static ArrayList PointGroups;
        internal static ArrayList SpareList;
        private static StructuresPluginData plugInformation;

        internal SupportMethods(StructuresPluginData pluginInfo)
        {
            plugInformation = pluginInfo;
        }

        internal static bool IsContourPlate()
        {
            bool isContour = false;
            if ((plugInformation.Part as ContourPlate) != null)
            {
                isContour = true;
            }
            return isContour;
        }

        /// <summary>
        /// Returns the first element when it is itself a nested list, otherwise the list unchanged.
        /// An empty list makes the index access throw.
        /// </summary>
        internal static ArrayList UnwrapList(ArrayList plate)
        {
            if (plate[0] is ArrayList)
                return plate[0] as ArrayList;
            return plate;
        }

        /// <summary>
        /// Reorders cList in place so it starts at numberToShift. It walks forward when
        /// startCoordIndex is the next index and backward otherwise. With 4 items and shift 1,
        /// start 2 gives [1,2,3,0], while start 0 gives [1,0,3,2].
        /// </summary>
        internal static void RotateSequence(ArrayList cList, int numberToShift, int startCoordIndex)
        {
            ArrayList myList = new ArrayList();
            int finalCoordIndex = (numberToShift + 1) % cList.Count;
            if (finalCoordIndex == startCoordIndex)
            {
                for (int i = 0; i < cList.Count; i++)
                    myList.Add(cList[(numberToShift + i) % cList.Count]);
            }
            else
            {
                for (int i = 0; i < cList.Count; i++)
                    myList.Add(cList[WrapIndex(numberToShift, i, cList)]);
            }


            // Clearing and refilling keeps the caller's list object, so the caller sees the new
            // order.
            cList.Clear();
            cList.AddRange(myList);

        }


        /// <summary>
        /// Returns num minus leftover, adding Count once if the result is negative. With num 0,
        /// leftover 1 and 5 items it returns 4. A difference below -Count stays negative.
        /// </summary>
        internal static int WrapIndex(int num, int leftover, ArrayList aList)
        {
            int result = num - leftover;

            if (result < 0)
                result = aList.Count + result;

            return result;
        }

        /// <summary>
        /// Performs the same single wrap as WrapIndex, for generic lists.
        /// </summary>
        internal static int WrapListIndex<T>(int num, int leftover, List<T> aList)
        {
            int result = num - leftover;

            if (result < 0)
                result = aList.Count + result;

            return result;
        }

        /// <summary>
        /// Walks PointGroups, where a nested list is a run of consecutive points and a lone Point
        /// is a single point. With doReversal true, every run and point is appended to a new list.
        /// With false, each run replaces the result with that run object itself, and later points
        /// are added to it.
        /// </summary>
        internal static ArrayList FlattenGroups(ArrayList closedPolyArray, bool doReversal = false)
        {
            ArrayList groups = PointGroups;
            ArrayList oList = new ArrayList();

            for (int i = 0; i < groups.Count; i++)
            {
                ArrayList pLine = groups[i] as ArrayList;
                if (pLine != null)// Any Arraylist is always a series of continious points
                {
                    if (doReversal)
                        oList.AddRange(PointGroups[i] as ArrayList);
                    else
                        oList = PointGroups[i] as ArrayList;
                }
                else if ((groups[i] as Point) != null)
                {
                    oList.Add(groups[i]); // adding a single point
                }
            }

            return oList;
        }

        /// <summary>
        /// Copies points into rList as new Point instances, so later edits do not touch the source.
        /// It returns false only when orderedCoords is null.
        /// </summary>
        internal static bool CopyPoints(ArrayList orderedCoords, ArrayList rList)
        {
            if (rList == null)
                rList = new ArrayList();
            if (orderedCoords == null)
                return false;
            // A one-element input is treated as a wrapper around a single polyline, and the points
            // inside it are copied. Otherwise every element must be a Point.
            if (orderedCoords.Count == 1) // If a single Polyline which is in array's pos= 0 remove the polyline reference and add all points manually
            {
                foreach (ArrayList vectors in orderedCoords)
                {
                    foreach (Point endP in vectors)
                    {
                        rList.Add(new Point(endP.X, endP.Y, endP.Z));
                    }

                }
                ArrayList myList = new ArrayList(rList);//Converting array to ArrayList object
                orderedCoords = myList;
                return true;
            }
            foreach (Point p in orderedCoords)
            {
                rList.Add(new Point(p.X, p.Y, p.Z));//this adds all the coordinates which are inserted in a single array of arrays
            }
            return true;
        }

        /// <summary>
        /// For primaryBarDir 2 or 4, the result is n1 when directionUp is 3, 4 or 6, true when it
        /// is 5, and !n1 otherwise. For primaryBarDir 1 or 3, the result is !n1 when directionUp is
        /// 1 or 2. In all other cases the incoming n2 is returned.
        /// </summary>
        internal static bool ComputeFlipFlag(bool n1, bool n2)
        {
            int primaryBarDirectionRef = plugInformation.primaryBarDir;
            if (primaryBarDirectionRef == 2 || primaryBarDirectionRef == 4)
            {
                n2 = !n1;

                if (plugInformation.directionUp == 3 || plugInformation.directionUp == 4 || plugInformation.directionUp == 6)
                {
                    n2 = n1;
                }
                else if (plugInformation.directionUp == 5)
                {
                    n2 = true;
                }
            }
            else if (plugInformation.primaryBarDir == 1 || plugInformation.primaryBarDir == 3)
            {
                if (plugInformation.directionUp == 1 || plugInformation.directionUp == 2)
                {
                    n2 = !n1;
                }
            }

            return n2;
        }




        /// <summary>
        /// Outline must hold at least one element and PointGroups[0] must be a list of at least one
        /// point, or the indexing below throws.
        /// </summary>
        internal static ArrayList BuildBarPoints()
        {
            ArrayList newOrderedEditedList = FlattenGroups(PointGroups, true);
            ArrayList plC = new ArrayList();
            Point PointResult = new Point();
            Point supportPointPlease = Outline[0] as Point;
            Point PR = PointResult;
            Geometry.CopyCoordinates(supportPointPlease, PR);
            bool result = CopyPoints(PointGroups[0] as ArrayList, plC); // Returns the list with everying confined to array list of type Point
            if (result == false)
                return null;

            int startIndex = 0;
            int requiredIndex = -1;

            if (plugInformation.Part != null)
            {
                // Picks the point with the smallest X, compared after rounding to one decimal. A
                // tie goes to the higher Z, so X values of 10.04 and 10.01 count as equal.
                if ((plugInformation.directionUp == 3) || (plugInformation.directionUp == 4))
                {
                    double minimumValueInX = (plC[0] as Point).X;
                    int minX = 0;
                    for (int j = 0; j < plC.Count; j++)
                    {
                        if (Compare.LT(Math.Round((plC[j] as Point).X, 1), Math.Round(minimumValueInX, 1)))
                        {
                            minX = j;
                            minimumValueInX = (plC[j] as Point).X;
                        }
                        else if (Compare.EQ(Math.Round((plC[j] as Point).X, 1), Math.Round(minimumValueInX, 1)) && Compare.GT((plC[j] as Point).Z, (plC[minX] as Point).Z))
                        {
                            minX = j;
                        }
                    }

                    startIndex = requiredIndex = minX;
                }
                else if ((plugInformation.directionUp == 5) || (plugInformation.directionUp == 6))
                {
                    double minimumValueInY = (plC[0] as Point).Y;
                    int minX = 0;
                    for (int j = 0; j < plC.Count; j++)
                    {
                        if (Compare.LT(Math.Round((plC[j] as Point).Y, 1), Math.Round(minimumValueInY, 1)))
                        {
                            minX = j;
                            minimumValueInY = (plC[j] as Point).Y;
                        }
                        else if (Compare.EQ(Math.Round((plC[j] as Point).Y, 1), Math.Round(minimumValueInY, 1)) && Compare.GT((plC[j] as Point).Z, (plC[minX] as Point).Z))
                        {
                            minX = j;
                        }
                    }

                    startIndex = requiredIndex = minX;
                }
            }

            // If the start point and the next point share a Y, the sequence is walked forward.
            // Otherwise b is the previous index and RotateSequence reverses direction.
            int b = 0;
            if (Compare.EQ((plC[startIndex] as Point).Y, (plC[(startIndex + 1) % plC.Count] as Point).Y))
            {
                b = (startIndex + 1) % plC.Count;
            }
            else
            {
                b = WrapIndex(startIndex, 1, plC);
            }
            RotateSequence(plC, startIndex, b);

            if (plC != null && plC.Count > 0)
                newOrderedEditedList = new ArrayList(plC); //making the list global
            ArrayList listToReturn2 = newOrderedEditedList;
            // When no start was chosen above, because Part is null or directionUp is outside 3 to
            // 6, the start index comes from Geometry.GetStartPoint. The list is then rotated to
            // begin there.
            if (requiredIndex == -1)
            {
                Point startPoint;
                requiredIndex = Geometry.GetStartPoint(newOrderedEditedList, out startPoint);
                listToReturn2 = TakeFrom(newOrderedEditedList, requiredIndex);
            }
            return listToReturn2;



        }
        /// <summary>
        /// Returns a new list that starts at index and wraps around, with index clamped into range.
        /// [a,b,c,d] with index 2 gives [c,d,a,b], and null gives null.
        /// </summary>
        internal static ArrayList TakeFrom(ArrayList list, int index)
        {
            if (list == null)
                return null;
            if (index < 0)
                index = 0;
            if (index >= list.Count)
                index = list.Count - 1;

            ArrayList otherList = new ArrayList();
            int i;
            for (i = index; i < list.Count; i++)
            {
                otherList.Add(list[i]);
            }
            for (i = 0; i < index; i++)
                otherList.Add(list[i]);
            return otherList;
        }


    }


}
