/*
 * Compares points by a single coordinate with tolerance, for sorting in the axis and direction
 * given by an ExportConstants.sortType value.
 */
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;

namespace RenraRio
{
    public class PointSorter : IComparer<Point>
    {
        ExportConstants.sortType sortType;

        public PointSorter(ExportConstants.sortType sortType)
        {
            this.sortType = sortType;
        }

        public int Compare(Point point1, Point point2)
        {
            int result = 0;

            // The Down cases swap the arguments to reverse the order: with X_Down, X values 5 and
            // 3 give CompareWithTolerance(3, 5) = -1, so the point with X 5 comes first. Values
            // equal within tolerance give 0, and so does any unmatched sortType.
            switch (sortType)
            {
                case ExportConstants.sortType.X_Up: 
                    result = point1.X.CompareWithTolerance(point2.X);
                    break;
                case ExportConstants.sortType.X_Down:
                    result = point2.X.CompareWithTolerance(point1.X);
                    break;
                case ExportConstants.sortType.Y_Up:
                    result = point1.Y.CompareWithTolerance(point2.Y);
                    break;
                case ExportConstants.sortType.Y_Down:
                    result = point2.Y.CompareWithTolerance(point1.Y);
                    break;
                case ExportConstants.sortType.Z_Up:
                    result = point1.Z.CompareWithTolerance(point2.Z);
                    break;
                case ExportConstants.sortType.Z_Down:
                    result = point2.Z.CompareWithTolerance(point1.Z);
                    break;
                default:
                    break;
            }

            return result;
        }
    }
}
