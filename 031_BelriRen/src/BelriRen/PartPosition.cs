using System;
using System.Collections;
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;
using pelnovel;

namespace BelriRen
{
    /// <summary>
    /// this class stores temporary information about part's position to establish correct sequence. 
    /// Fields, properties and Sort methods to get correct sequence
    /// </summary>
    public class PartPosition
    {
        /// <summary>
        /// checked on Apr 20th 2013
        /// </summary>
        public static List<Delegate> sortListDelegate = new List<Delegate>(8);
        /// <summary>
        /// Comparer signature shared by every entry in sortListDelegate; positive means a comes
        /// after b in a List.Sort.
        /// </summary>
        public delegate int SortPartPosition(PartPosition a, PartPosition b);
        /// <summary>
        /// Stays 0 when the part carries no value for the chosen user property.
        /// </summary>
        public int orderNumber;
        Point positionPrivate;
        public LineSegment snakeLine;
        /// <summary>
        /// checked on Apr 20th 2013
        /// </summary>
        Tekla.Structures.Model.ModelObject partObjectPrivate;
        /// <summary>
        /// checked on Apr 20th 2013
        /// </summary>
        int numberOfSnakePrivate;// on position on wich snake it is. -1 means that isn't used by any snake
        /// <summary>
        /// checked on Apr 20th 2013
        /// </summary>
        double distanceOfSnakePrivate;//distance to projection on snake
        /// <summary>
        /// checked on Apr 20th 2013
        /// </summary>
        List<List<Point>> profilePointsPrivate;
        /// <summary>
        /// checked on Apr 20th 2013
        /// </summary>
        Tekla.Structures.Model.Part snakedPartPrivate;
        /// <summary>
        /// checked on Apr 20th 2013
        /// </summary>
        public static List<int> selectedDirection = new List<int>();
        /// <summary>
        /// checked on Apr 20th 2013
        /// </summary>
        public Point position
        {
            get
            {
                return positionPrivate;
            }
            set
            {
                positionPrivate = value;
            }
        }
        /// <summary>
        /// checked on Apr 20th 2013
        /// </summary>
        public Tekla.Structures.Model.ModelObject partObject
        {
            get
            {
                return partObjectPrivate;
            }
            set
            {
                partObjectPrivate = value;
            }
        }
        /// <summary>
        /// checked on Apr 20th 2013
        /// </summary>
        public int numberOfSnake
        {
            get
            {
                return numberOfSnakePrivate;
            }
            set
            {
                numberOfSnakePrivate = value;
            }
        }
        /// <summary>
        /// checked on Apr 20th 2013
        /// </summary>
        public double distanceOfSnake
        {
            get
            {
                return distanceOfSnakePrivate;
            }
            set
            {
                distanceOfSnakePrivate = value;
            }
        }
        /// <summary>
        /// checked on Apr 20th 2013
        /// </summary>
        public List<List<Point>> profilePoints
        {
            get
            {
                return profilePointsPrivate;
            }
            set
            {
                profilePointsPrivate = value;
            }
        }
        /// <summary>
        /// checked on Apr 20th 2013
        /// </summary>
        public Tekla.Structures.Model.Part snakedPart
        {
            get
            {
                return snakedPartPrivate;
            }
            set
            {
                snakedPartPrivate = value;
            }
        }
        /// <summary>
        /// checked on Apr 20th 2013
        /// </summary>
        public PartPosition(Tekla.Structures.Model.ModelObject part, string udaOrderNumber)
        {
            numberOfSnake = -1;
            distanceOfSnake = Double.MaxValue;
            profilePoints = null;
            snakedPart = null;
            snakeLine = null;
            // The table is static and shared by all instances; it is rebuilt only when it does not
            // hold exactly eight entries, so the first construction fills it and later ones leave
            // it alone.
            if (sortListDelegate.Count != 8)
            {
                sortListDelegate.Clear();
                // The indexes stored in selectedDirection point into this order: 0 big Y, 1 small
                // Y, 2 big X, 3 small X, 4 big Z, 5 small Z, 6 order number, 7 snake distance.
                sortListDelegate.Add(new SortPartPosition(GetBigY));
                sortListDelegate.Add(new SortPartPosition(GetSmallY));
                sortListDelegate.Add(new SortPartPosition(GetBigX));
                sortListDelegate.Add(new SortPartPosition(GetSmallX));
                sortListDelegate.Add(new SortPartPosition(GetBigZ));
                sortListDelegate.Add(new SortPartPosition(GetSmallZ));
                sortListDelegate.Add(new SortPartPosition(GetSmallUDA));
                sortListDelegate.Add(new SortPartPosition(GetDistanceSnake));
            }
            partObject = part;
            // Gives the PolyBeam, ContourPlate and fallback branches a fresh Point to write into,
            // so they never alter a point shared with another part.
            position = new Point();
            GetPositionOfObject(partObject);
            orderNumber = 0;
            // GetUserProperty leaves orderNumber unchanged when the property is missing, so it
            // stays 0.
            part.GetUserProperty(udaOrderNumber, ref orderNumber);
        }/// <summary>
        /// Gets the position of object.
        /// checked on Apr 20th 2013
        /// </summary>
        /// <param name="a">A.</param>
        private void GetPositionOfObject(Tekla.Structures.Model.ModelObject a)
        {
            // An exact type match is used, so subclasses of these types fall through to the origin
            // branch.
            Type type = a.GetType();
            if (type == typeof(Tekla.Structures.Model.Beam))
            {
                // This assigns the beam's own StartPoint object, so the position and the beam
                // share one Point.
                position = (a as Tekla.Structures.Model.Beam).StartPoint;
            }
            else if (type == typeof(Tekla.Structures.Model.PolyBeam))
            {
                IEnumerator x = (a as Tekla.Structures.Model.PolyBeam).Contour.ContourPoints.GetEnumerator();
                // The first contour point stands for the part; an empty contour makes Current
                // invalid and throws.
                x.MoveNext();
                Tekla.Structures.Model.ContourPoint cp = ((Tekla.Structures.Model.ContourPoint)x.Current);
                position.X = cp.X;
                position.Y = cp.Y;
                position.Z = cp.Z;
            }
            else if (type == typeof(Tekla.Structures.Model.ContourPlate))
            {
                IEnumerator y = (a as Tekla.Structures.Model.ContourPlate).Contour.ContourPoints.GetEnumerator();
                y.MoveNext();
                Tekla.Structures.Model.ContourPoint cpl = ((Tekla.Structures.Model.ContourPoint)y.Current);
                position.X = cpl.X;
                position.Y = cpl.Y;
                position.Z = cpl.Z;
            }
            else if (type == typeof(Tekla.Structures.Model.Assembly))
            {
                // An assembly takes its main part's position by recursion; its main part fills
                // position for this object.
                GetPositionOfObject((a as Tekla.Structures.Model.Assembly).GetMainPart());
            }
            else if (type == typeof(Tekla.Structures.Model.ReferenceModelObject))
            {
                Tekla.Structures.Model.ReferenceModelObject referenceModelObject = (a as Tekla.Structures.Model.ReferenceModelObject);
                double x1 = 0.0, y1 = 0.0, z1 = 0.0;
                // Coordinates not reported stay 0.0, so a missing report property puts that axis
                // at the origin.
                referenceModelObject.GetReportProperty(StringResourceCache.GetCachedString(7525), ref x1);
                referenceModelObject.GetReportProperty(StringResourceCache.GetCachedString(7434), ref y1);
                referenceModelObject.GetReportProperty(StringResourceCache.GetCachedString(7487), ref z1);
                position.X = x1;
                position.Y = y1;
                position.Z = z1;
            }
            else if (type == typeof(Tekla.Structures.Model.ReferenceModel))
            {
                Tekla.Structures.Model.ReferenceModel referenceModel = (a as Tekla.Structures.Model.ReferenceModel);
                position = new Point(referenceModel.Position);
            }
            else
            {
                // Types not handled, such as PourObject, are placed at the origin, so they sort as
                // equal to each other on every axis.
                position.X = 0;
                position.Y = 0;
                position.Z = 0;
            }
        }
        #region sorting methods

        #region sorting along single axis
        /// <summary>
        /// checked on Apr 20th 2013
        /// </summary>
        public static int GetBigX(PartPosition a, PartPosition b)
        {
            // Compare applies a tolerance, so nearly equal coordinates count as equal and return
            // 0.
            if (Compare.GT(a.position.X, b.position.X)) return 1;
            if (Compare.EQ(a.position.X, b.position.X)) return 0;
            return -1;
        }
        /// <summary>
        /// checked on Apr 20th 2013
        /// </summary>
        public static int GetBigY(PartPosition a, PartPosition b)
        {
            if (Compare.GT(a.position.Y, b.position.Y)) return 1;
            if (Compare.EQ(a.position.Y, b.position.Y)) return 0;
            return -1;
        }
        /// <summary>
        /// checked on Apr 20th 2013
        /// </summary>
        public static int GetBigZ(PartPosition a, PartPosition b)
        {
            if (Compare.GT(a.position.Z, b.position.Z)) return 1;
            if (Compare.EQ(a.position.Z, b.position.Z)) return 0;
            return -1;
        }
        /// <summary>
        /// checked on Apr 20th 2013
        /// </summary>
        public static int GetSmallX(PartPosition a, PartPosition b)
        {
            // Sign is reversed from GetBigX, so in a List.Sort the larger X comes first.
            if (Compare.LT(a.position.X, b.position.X)) return 1;
            if (Compare.EQ(a.position.X, b.position.X)) return 0;
            return -1;
        }
        /// <summary>
        /// checked on Apr 20th 2013
        /// </summary>
        public static int GetSmallY(PartPosition a, PartPosition b)
        {
            if (Compare.LT(a.position.Y, b.position.Y)) return 1;
            if (Compare.EQ(a.position.Y, b.position.Y)) return 0;
            return -1;
        }
        /// <summary>
        /// Gets the small Z.
        /// checked on Apr 20th 2013
        /// </summary>
        /// <param name="a">A.</param>
        /// <param name="b">The b.</param>
        /// <returns></returns>
        public static int GetSmallZ(PartPosition a, PartPosition b)
        {
            if (Compare.LT(a.position.Z, b.position.Z)) return 1;
            if (Compare.EQ(a.position.Z, b.position.Z)) return 0;
            return -1;
        }
        /// <summary>
        /// Gets the small UDA.
        /// checked on Apr 20th 2013
        /// </summary>
        /// <param name="a">A.</param>
        /// <param name="b">The b.</param>
        /// <returns></returns>
        public static int GetSmallUDA(PartPosition a, PartPosition b)
        {
            int aa = a.orderNumber;
            int bb = b.orderNumber;
            // Exact integer compare; equal order numbers give 0, which lets the caller fall
            // through to the next key.
            if (aa == bb) return 0;
            if (aa < bb) return -1;
            return 1;
        }
        /// <summary>
        /// Gets the distance snake.
        /// checked on Apr 20th 2013
        /// </summary>
        /// <param name="a">A.</param>
        /// <param name="b">The b.</param>
        /// <returns></returns>
        public static int GetDistanceSnake(PartPosition a, PartPosition b)
        {
            // Differences are rounded to whole units, so parts under 0.5 apart compare as equal;
            // e.g. 10.4 minus 10.0 rounds to 0, 10.6 minus 10.0 rounds to 1. Two parts both at
            // Double.MaxValue give 0.
            return Math.Sign(Math.Round(a.distanceOfSnake - b.distanceOfSnake));
        }

        #endregion
        /// <summary>
        /// Compares the snake.
        /// checked on Apr 20th 2013
        /// </summary>
        /// <param name="a">A.</param>
        /// <param name="b">The b.</param>
        /// <returns></returns>
        public static int CompareSnake(PartPosition a, PartPosition b)
        {
            int result = 0;

            // Always uses entry 7, the snake distance comparer.
            result = ((SortPartPosition)sortListDelegate[7])(a, b);

            return result;
        }
        /// <summary>
        /// Compares the XXX.
        /// checked on Apr 20th 2013
        /// </summary>
        /// <param name="a">A.</param>
        /// <param name="b">The b.</param>
        /// <returns></returns>
        public static int CompareXXX(PartPosition a, PartPosition b)
        {
            int result = 0;
            // selectedDirection needs at least three entries, and four when its third is -1; each
            // value is an index into sortListDelegate. Index 2 is the primary key, then 1, then 0.
            if (selectedDirection[2] != -1)
            {
                result = ((SortPartPosition)sortListDelegate[selectedDirection[2]])(a, b);
            }
            if (result == 0)
            {
                result = ((SortPartPosition)sortListDelegate[selectedDirection[1]])(a, b);
                if (result == 0)
                {
                    result = ((SortPartPosition)sortListDelegate[selectedDirection[0]])(a, b);
                    // Index 3 is only used as a last tie-breaker when no primary key at index 2 is
                    // set.
                    if (result == 0 && selectedDirection[2] == -1)
                    {
                        result = ((SortPartPosition)sortListDelegate[selectedDirection[3]])(a, b);
                    }
                }
            }
            return result;

        }
        #endregion

    }
}
