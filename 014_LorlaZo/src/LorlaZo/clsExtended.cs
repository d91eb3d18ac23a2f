/*
 * Gives ordering and range tests for Tekla points, vectors and doubles, built on the EQ, ZR, GT,
 * LT, LE and GE tests of Compare. The comparer classes pass their work to these extension methods:
 * PointAnticlockwiseSorter calls CompareAnticlockwise, and NotchLinesSorter and PointSorter call
 * CompareDoubles. PointSorterByDinstanceInXZ ranks points by the sum of their absolute X and Z
 * offsets from a fixed reference point. PointSorter picks its axis and direction once, in its
 * constructor, and every later Compare call uses that choice.
 */
using System;
using System.Globalization;
using Tekla.Structures.Geometry3d;
using pelnovel;

namespace LorlaZo
{
    #region extended class
    static class GeometryExtensions
    {
        /// <summary>
        /// Orders points in the XY plane by their Atan2 angle, which runs from -π to π, so the
        /// order goes anticlockwise starting next to the negative X axis; Z is ignored. For
        /// example, (1,0) against (0,1) has angles 0 and π/2 and returns -1.
        /// </summary>
        public static int CompareAnticlockwise(this Point p, Point op2)
        {
            int result = 0;

            double angle = Math.Atan2(p.Y, p.X);
            double otherAngle = Math.Atan2(op2.Y, op2.X);
            double distance = Math.Sqrt((Math.Pow(p.X, 2)) + (Math.Pow(p.Y, 2)));
            double otherDistance = Math.Sqrt((Math.Pow(op2.X, 2)) + (Math.Pow(op2.Y, 2)));
            if (Compare.EQ(angle, otherAngle) || Compare.ZR(distance) || Compare.ZR(otherDistance))
            { 
                // Ties, and points at the origin, are settled by distance: nearer comes first,
                // except when p's angle is π/2 (the positive Y axis), where the farther point
                // comes first. The test uses only p's angle, and Atan2(0,0) is 0, so p=(0,0)
                // against (0,3) compares the distances 0 and 3 and returns -1.
                if (Compare.EQ(angle, (Math.PI / 2)))
                {
                     result = otherDistance.CompareTo(distance);
                }
                else
                {
                    result = (distance.CompareTo(otherDistance));
                }
            }
            else
            {
                result = angle.CompareTo((otherAngle));
            }

            return result;
        }

        public static double ToDegrees(this double d)
        {
            return d * (180 / Math.PI);
        }

        /// <summary>
        /// Math.Round uses banker's rounding here, so 2.5 at zero places becomes 2. The invariant
        /// culture always writes a dot as the decimal separator.
        /// </summary>
        public static string ToRoundedString(this double d)
        {
            return Math.Round(d, ExportConstants.decimalPrecision).ToString(CultureInfo.InvariantCulture);
        }

        public static string FormatMessage(this string msg)
        {
            // Returns the text unchanged; a null message becomes an empty string.
            return string.Format("{0}", msg);
        }

        public static void OrderValues(double p, double op2, out double max, out double min)
        {
            // When GT is false, which includes values that Compare counts as equal, p becomes min
            // and op2 becomes max; for example, p=3 and op2=7 give min 3 and max 7.
            if (Compare.GT(p, op2))
            {
                min = op2;
                max = p;
            }
            else
            {
                min = p;
                max = op2;
            }
        }   

        public static int CompareDoubles(this double p, double op2)
        {
            int result = 0;
            // Returns 0 when neither GT nor LT holds, so values that Compare counts as equal tie.
            if (Compare.GT(p, op2))
                result = 1;
            else if (Compare.LT(p, op2))
                result = - 1;

            return result;
        }

        public static double GetClockwiseAngle(this Vector p, Vector op2)
        {
            double angle = 0.0;

            // GetAngleBetween returns radians, which are converted to degrees here.
            angle = p.GetAngleBetween(op2).ToDegrees();

            Vector corss = p.GetNormal().Cross(op2.GetNormal()).GetNormal();
            // When the cross product of the unit vectors has a positive Y component, the angle is
            // reflected, so 90° becomes 270°. This gives a result from 0 to 360 around the Y axis.
            if (Compare.GT(corss.Y, 0))
                angle = 360 - angle;

            return angle;
        }

        public static bool IsWithinRange(double xMin, double xMax, double pX, bool firstMin, bool firstMax)
        {
            bool matched = false;

            // firstMin makes xMin inclusive (GE) and firstMax makes xMax inclusive (LE); a false
            // flag makes that bound strict. With xMin=0, xMax=10 and pX=10, the result is true
            // only when firstMax is set.
            if (firstMin && firstMax)
            {
                if (Compare.LE(pX, xMax) && Compare.GE(pX, xMin))
                    matched = true;

            }
            else if (firstMin && !firstMax)
            {
                if (Compare.LT(pX, xMax) && Compare.GE(pX, xMin))
                    matched = true;
            }
            else if (!firstMin && firstMax)
            {
                if (Compare.LE(pX, xMax) && Compare.GT(pX, xMin))
                    matched = true;
            }
            else
            {
                if (Compare.LT(pX, xMax) && Compare.GT(pX, xMin))
                    matched = true;
            }
            return matched;
        }
    }
    #endregion

    #region IComparer
    public class PointSorterByDinstanceInXZ : System.Collections.Generic.IComparer<Point>
    {
        private Point refPoint = null;

        /// <summary>
        /// make IComparer of point list for find relative distance in XZ from reference point.
        /// </summary>
        /// <param name="referencePoint">Reference Point.</param>
        public PointSorterByDinstanceInXZ(Point referencePoint)
        {
            this.refPoint = referencePoint;
        }
        /// <returns>-1 if point1 is nearby referenec point, 1 if point2 is nearby, 0 if both are <br></br> 
        /// eqidistant from referenece point.</returns>

        public int Compare(Point point1, Point point2)
        {
            // Uses the XZ Manhattan distance and ignores Y, with a plain double CompareTo. From a
            // reference point at the origin, (3,0,4) scores 7 and (5,9,1) scores 6, so the second
            // point sorts first. refPoint must not be null.
            return ((Math.Abs(point1.X - refPoint.X) + Math.Abs(point1.Z - refPoint.Z)).CompareTo((Math.Abs(point2.X - refPoint.X) + Math.Abs(point2.Z - refPoint.Z))));
        }
    }

    public class PointAnticlockwiseSorter : System.Collections.Generic.IComparer<Point>
    {
        /// <summary>
        /// sorts point in counter clock wise manner in XY plane. 
        /// </summary>
        /// <returns>-1 if point1 comes before point2 counter clock wise, 1 if point2 comes first</returns>
        public int Compare(Point point1, Point point2)
        {
            return point1.CompareAnticlockwise(point2);
        }
    }

    public class NotchLinesSorter : System.Collections.Generic.IComparer<NotchLines>
    {
        /// <summary>
        /// sorts multimaterial notches on edge points.
        /// </summary>
        /// <returns>-1 if line1 comes before line 2, 1 if line 2 comes before line1 and 0 if same.</returns>
        public int Compare(NotchLines lines1, NotchLines lines2)
        {
            // Orders by the X of each item's first edge point, so every edgePoints list needs at
            // least one entry.
            return lines1.edgePoints[0].X.CompareDoubles(lines2.edgePoints[0].X);
        }
    } 
    #endregion


    public class PointSorter : System.Collections.Generic.IComparer<Point>
    {
        private delegate int PointComparison(Point point1, Point point2);
        private PointComparison pSort;

        public PointSorter(ExportConstants.sortType sortType)
        {
            // X_Up and X_Down compare X, Y_Up and Y_Down compare Y, and Z_Up and Z_Down compare Z.
            // Down swaps the arguments to give a descending order. A value with no case leaves
            // pSort null, and Compare then throws a NullReferenceException.
            switch (sortType)
            {

                case ExportConstants.sortType.X_Up:
                    this.pSort = new PointComparison(comparePointYUp);
                    break;

                case ExportConstants.sortType.X_Down:
                    this.pSort = new PointComparison(comparePointYDown);
                    break;

                case ExportConstants.sortType.Y_Up:
                    this.pSort = new PointComparison(comparePointXUp);
                    break;

                case ExportConstants.sortType.Y_Down:
                    this.pSort = new PointComparison(comparePointXDown);
                    break;

                case ExportConstants.sortType.Z_Up:
                    this.pSort = new PointComparison(comparePointZUp);
                    break;

                case ExportConstants.sortType.Z_Down:
                    this.pSort = new PointComparison(comparePointZDown);
                    break;
            }
        }

        private int comparePointYUp(Point point1, Point point2)
        {
            return point1.X.CompareDoubles(point2.X);
        }

        private int comparePointYDown(Point point1, Point point2)
        {
            return point2.X.CompareDoubles(point1.X);
        }

        private int comparePointXUp(Point point1, Point point2)
        {
            return point1.Y.CompareDoubles(point2.Y);
        }

        private int comparePointXDown(Point point1, Point point2)
        {
            return point2.Y.CompareDoubles(point1.Y);
        }

        private int comparePointZUp(Point point1, Point point2)
        {
            return point1.Z.CompareDoubles(point2.Z);
        }

        private int comparePointZDown(Point point1, Point point2)
        {
            return point2.Z.CompareDoubles(point1.Z);
        }

        public int Compare(Point point1, Point point2)
        {
            return this.pSort(point1, point2);
        }

    }
}
