/*
 * Decides whether a slab rebar group's end hooks should be flipped, and derives hook angles and
 * lengths from the plugin's hook settings. Every static method reads the StructuresPluginData held
 * in m_PluginData, so a Hooks instance must be constructed before any of them is called.
 * GetHookValues maps the settings for one bar layer through SetHookGeometry into a fixed-end pair
 * and a free-end pair. SwapHookPairs can then exchange those pairs depending on bar direction.
 * FlipHooks compares the part's reference point with the Z range of the bar's first and last
 * segments, and negates both hook angles when that point lies within both ranges.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Tekla.Structures.Model;
using System.Windows.Forms;
using Tekla.Structures.Plugins;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model.UI;
using TSM = Tekla.Structures.Model;

namespace CS_Slab_Bars_Net_m018
{
    public class Hooks
    {

        //stores an instance to the plugin data object
        private static StructuresPluginData m_PluginData;

        /// <summary>
        /// get the reference for the plugin data object
        /// </summary>
        /// <param name="pluginData">
        /// lets the plugin insert a reference
        /// </param>
        internal Hooks(StructuresPluginData pluginData)
        {
            // The field is static, so the most recently constructed Hooks replaces the data that
            // all static methods use.
            m_PluginData = pluginData;
        }



        internal static void FlipHooks(RebarGroup reinforcement)
        {
            var doRotate = false;
            var point = GetStandardVector();
            // Only the first geometry of the group is tested, and the result is applied to the
            // whole group.
            var rebarGeometries = reinforcement.GetRebarGeometries(true);
            if (rebarGeometries == null || rebarGeometries.Count < 1)
                return;
            var Geom = rebarGeometries[0] as RebarGeometry;
            var points = GetList(Geom.Shape.Points);
            if (points == null || points.Count <= 2)
                return;

            // GetIndex returns a start index of 0, 1 or 2 and an end offset of 1, 2 or 3. For
            // example, a 90° start hook gives indexStart 1, so the start range runs from
            // points[0].Z to points[1].Z.
            var indexStart = GetIndex(reinforcement, true);
            var indexEnd = GetIndex(reinforcement, false);

            // With no end hook, indexEnd is 1, so both sides of the second test are the last
            // point. The range then collapses to that single Z value.
            if (IntervalContains(point.Z, points[indexStart].Z, points[0].Z)
                && IntervalContains(point.Z, points[(points.Count - indexEnd)].Z, points[points.Count - 1].Z))
            {
                doRotate = true;
            }

            if (!doRotate) 
                return;
            // Both hooks become CUSTOM_HOOK so that the negated angles below are kept when Modify
            // writes the group back.
            reinforcement.StartHook.Shape = RebarHookData.RebarHookShapeEnum.CUSTOM_HOOK;
            reinforcement.EndHook.Shape = RebarHookData.RebarHookShapeEnum.CUSTOM_HOOK;


            reinforcement.StartHook.Angle *= -1.0;
            reinforcement.EndHook.Angle *= -1.0;
            reinforcement.Modify();
        }

        /// <summary>
        /// The pairs are swapped for primaryBarDir 2 with directionUp 5 in every layer. For
        /// directionUp 4, or for primaryBarDir 1 with directionUp 6, only Bottom_Fix and Top_Fix
        /// are swapped. Every other combination leaves the values as they are.
        /// </summary>
        internal static void SwapHookPairs(Constants.SecondEnum base_Top, ref double hookAngleFixed, ref double hookAngleFixEnd, ref double hooklengthFixed, ref double hookLength)
        {

            if (m_PluginData.primaryBarDir == 2 && m_PluginData.directionUp == 4)
            {
                if (base_Top == Constants.SecondEnum.Bottom_Fix || base_Top == Constants.SecondEnum.Top_Fix)
                {
                    Geometry.SwapValues(ref hookAngleFixed, ref hookAngleFixEnd);
                    Geometry.SwapValues(ref hooklengthFixed, ref hookLength);
                    return;
                }
                return;
            }

            if (m_PluginData.primaryBarDir == 2 && m_PluginData.directionUp == 5)
            {
                Geometry.SwapValues(ref hookAngleFixed, ref hookAngleFixEnd);
                Geometry.SwapValues(ref hooklengthFixed, ref hookLength);
                return;
            }

            if (m_PluginData.primaryBarDir == 1 && m_PluginData.directionUp == 6)
            {
                if (base_Top == Constants.SecondEnum.Bottom_Fix || base_Top == Constants.SecondEnum.Top_Fix)
                {
                    Geometry.SwapValues(ref hookAngleFixed, ref hookAngleFixEnd);
                    Geometry.SwapValues(ref hooklengthFixed, ref hookLength);
                    return;
                }

            }



        }


        /// <summary>
        /// The outputs are zeroed first, so an unmatched base_Top, or a list entry of 0, yields
        /// zero angle and length. The left settings fill the fixed pair and the right settings fill
        /// the free pair.
        /// </summary>
        internal static void GetHookValues(Constants.SecondEnum base_Top, out double hookAngleFixed, out double hookAngleFree, out double hooklengthFixed, out double hookLength)
        {
            hookAngleFixed = 0;
            hookAngleFree = 0;
            hooklengthFixed = 0;
            hookLength = 0;

            if (base_Top == Constants.SecondEnum.Bottom_Fix)
            {
                SetHookGeometry(m_PluginData.leftBottHookPri, m_PluginData.leftBottomHookLengthPrimary, ref hookAngleFixed, ref hooklengthFixed);
                SetHookGeometry(m_PluginData.rightBottHookPri, m_PluginData.rightBottomHookLengthPrimary, ref hookAngleFree, ref hookLength);
            }
            else if (base_Top == Constants.SecondEnum.Bottom_Fix_End)
            {
                SetHookGeometry(m_PluginData.leftBottHookSec, m_PluginData.leftBottomHooklengthSecondary, ref hookAngleFixed, ref hooklengthFixed);
                SetHookGeometry(m_PluginData.rightBottHookSec, m_PluginData.rightBottomHookLengthSecondary, ref hookAngleFree, ref hookLength);
            }
            else if (base_Top == Constants.SecondEnum.Top_Fix)
            {
                SetHookGeometry(m_PluginData.leftTopHookPri, m_PluginData.leftTopHookLengthPrimary, ref hookAngleFixed, ref hooklengthFixed);
                SetHookGeometry(m_PluginData.rightTopHookPri, m_PluginData.rightTopHookLengthPrimary, ref hookAngleFree, ref hookLength);

            }
            else if (base_Top == Constants.SecondEnum.Top_Fix_End)
            {
                SetHookGeometry(m_PluginData.leftTopHookSec, m_PluginData.leftTopHookLenghtSecondary, ref hookAngleFixed, ref hooklengthFixed);
                SetHookGeometry(m_PluginData.rightTopHookSec, m_PluginData.rightTopHookLengthSecondary, ref hookAngleFree, ref hookLength);
            }
        }



        /// <summary>
        /// Entries 1, 2 and 3 give 90°, 135° and 180° and copy hookLength. Entry 0 sets the angle
        /// to 0 and leaves hookOut untouched. Any other entry changes nothing.
        /// </summary>
        internal static void SetHookGeometry(int listEntry, double hookLength, ref double hookAngle, ref double hookOut)
        {

            switch (listEntry)
            {
                case 0:
                    hookAngle = 0;
                    return;
                case 1:
                    hookAngle = 90;
                    hookOut = hookLength;
                    return;
                case 2:
                    hookAngle = 135;
                    hookOut = hookLength;
                    return;
                case 3:
                    hookAngle = 180;
                    hookOut = hookLength;
                    return;
            }
        }

        private static List<Point> GetList(System.Collections.ArrayList points)
        {
            var list = new List<Point>();

            // The foreach casts each element to Point, so a non-Point element throws
            // InvalidCastException.
            foreach (Point o in points)
            {

                list.Add(o);

            }


            return list;

        }


        /// <summary>
        /// The test is true when point lies between pnt1 and pnt2 in either order, with both ends
        /// included. For example, point 5 with bounds 10 and 0 passes through the second clause.
        /// </summary>
        private static bool IntervalContains(double point, double pnt1, double pnt2)
        {

            return pelnovel.Compare.GE(pnt1, point) && pelnovel.Compare.LE(pnt2, point)
            || pelnovel.Compare.GE(pnt2, point) && pelnovel.Compare.LE(pnt1, point);
        }

        private static int GetIndex(RebarGroup rebar, bool start)
        {

            if (start)
            {
                if (rebar.StartHook.Shape == RebarHookData.RebarHookShapeEnum.NO_HOOK)
                    return 0;

                if (pelnovel.Compare.EQ(rebar.StartHook.Angle, 90))
                    return 1;
                else return 2;
            }

            else
            {
                // The end value is subtracted from points.Count, so 1 selects the last point. With
                // 3 points, a return of 3 selects points[0].
                if (rebar.EndHook.Shape == RebarHookData.RebarHookShapeEnum.NO_HOOK)
                    return 1;

                if (pelnovel.Compare.EQ(rebar.EndHook.Angle, 90.0))
                    return 2;

                return 3;
            }
        }


        private static Point GetStandardVector()
        {
            double CenterX = 0;
            double CenterY = 0;
            double CenterZ = 0;

            // The three report properties are read into coordinates that start at zero.
            m_PluginData.Part.GetReportProperty(TextResources.afw(5998), ref CenterX);

            m_PluginData.Part.GetReportProperty(TextResources.afw(5988), ref CenterY);

            m_PluginData.Part.GetReportProperty(TextResources.afw(5986), ref CenterZ);

            Point POri = new Point(CenterX, CenterY, CenterZ);

            Point output;
            // The point is converted by Geometry.ToLocalPoint, so its Z can be compared with the
            // rebar shape points in FlipHooks.
            Geometry.ToLocalPoint(POri, out output);

            return output;
        }

    }


}
