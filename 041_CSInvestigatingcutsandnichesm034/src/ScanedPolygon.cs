using System;
using Tekla.Structures.Geometry3d;
using Polygon = Tekla.Structures.Model.Polygon;

namespace CS_Investigating_cuts_and_niches_m034
{
    /// <summary>
    /// The size of a face polygon that lies in the current plane (Z = 0): its width along X, its
    /// height along Y (the other way round with swapAxes) and its plane point, the middle of its
    /// extent (its lowest corner with fromCorner). The plane point is handed to the SetPlane, so it
    /// moves with the face points when the plane changes. No points give no plane point.
    /// </summary>
    public class ScanedPolygon
    {
        public Point planePoint;
        public double width;
        public double height;

        public ScanedPolygon(Polygon polygon, pelnovel.SetPlane plane, bool swapAxes, bool fromCorner)
        {
            if (polygon == null || polygon.Points.Count == 0)
            {
                return;
            }
            double minX = double.MaxValue, minY = double.MaxValue, maxX = double.MinValue, maxY = double.MinValue;
            foreach (Point point in polygon.Points)
            {
                minX = Math.Min(minX, point.X);
                minY = Math.Min(minY, point.Y);
                maxX = Math.Max(maxX, point.X);
                maxY = Math.Max(maxY, point.Y);
            }
            width = swapAxes ? maxY - minY : maxX - minX;
            height = swapAxes ? maxX - minX : maxY - minY;
            planePoint = fromCorner ? new Point(minX, minY, 0) : new Point((minX + maxX) / 2, (minY + maxY) / 2, 0);
            plane.AddPoints(planePoint);
        }
    }
}
