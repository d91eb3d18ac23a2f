/*
 * Holds an identifier with x and y coordinates so that lists of these can be sorted by one
 * coordinate. A static setting shared by every instance picks the sort key, so it must be set
 * before sorting.
 */
using System;

namespace Tekla.Structures.Drawing
{
    public class ClassId : IComparable
    {
        public enum SortMethod
        {
            ID,
            XCoord,
            YCoord,
        }

        private object id;
        public object ID
        {
            get { return id; }
            set { id = value; }
        }

        private double xCoord;
        public double XCoord
        {
            get { return xCoord; }
            set { xCoord = value; }
        }

        private double yCoord;
        public double YCoord
        {
            get { return yCoord; }
            set { yCoord = value; }
        }

        /// <summary>
        /// Shared by all instances. Until it is assigned it holds ID, the enum's first member.
        /// </summary>
        private static SortMethod sortOrder;
        public static SortMethod SortOrder
        {
            get { return sortOrder; }
            set { sortOrder = value; }
        }

        public ClassId(object ID, double XCoord, double YCoord)
        {
            id = ID;
            xCoord = XCoord;
            yCoord = YCoord;
        }
        /// <summary>
        /// Only the two coordinates are formatted; the identifier is left out.
        /// </summary>
        public override string ToString()
        {
            return string.Format(PayloadLoader.GetCachedString(9675), xCoord.ToString(), yCoord.ToString());
        }

        public int CompareTo(object obj)
        {
            ClassId item = obj as ClassId;
            // A null argument also lands here, because the as cast yields null.
            if (item == null)
            {
                throw new ArgumentException(PayloadLoader.GetCachedString(9636));
            }
            // Under ID, every pair compares equal.
            switch(SortOrder)
            {
                case SortMethod.XCoord:
                    // For example, comparing 1.5 with 3.0 gives a negative result, so this item
                    // sorts first.
                    return xCoord.CompareTo(item.xCoord);
                case SortMethod.YCoord:
                    return yCoord.CompareTo(item.yCoord);
                default:
                    return 0;
            }
        }
    }
}
