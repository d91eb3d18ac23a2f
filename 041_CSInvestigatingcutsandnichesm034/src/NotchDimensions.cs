using System;
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;
using Polygon = Tekla.Structures.Model.Polygon;

namespace CS_Investigating_cuts_and_niches_m034
{
    /// <summary>
    /// The size of a notch from the two faces that meet at its edge (point1 to point2): the length
    /// along the edge over all the faces of the notch, the height the main face reaches away from
    /// the edge and the width the side face reaches away from it.
    /// </summary>
    public class NotchDimensions
    {
        public double length;
        public double height;
        public double width;

        public NotchDimensions(Polygon sidePolygon, Polygon mainPolygon, Point point1, Point point2, List<Polygon> allPolygons)
        {
            Vector edge = new Vector(point2 - point1);
            edge.Normalize();
            double minimum = double.MaxValue, maximum = double.MinValue;
            foreach (Polygon polygon in allPolygons)
            {
                foreach (Point point in polygon.Points)
                {
                    double along = Vector.Dot(new Vector(point - point1), edge);
                    minimum = Math.Min(minimum, along);
                    maximum = Math.Max(maximum, along);
                }
            }
            length = maximum > minimum ? maximum - minimum : Distance.PointToPoint(point1, point2);
            height = Reach(mainPolygon, point1, edge);
            width = Reach(sidePolygon, point1, edge);
        }

        /// <summary>The largest distance of the polygon's points from the edge line.</summary>
        private static double Reach(Polygon polygon, Point point1, Vector edge)
        {
            double reach = 0.0;
            foreach (Point point in polygon.Points)
            {
                Vector offset = new Vector(point - point1);
                Vector across = offset - edge * Vector.Dot(offset, edge);
                reach = Math.Max(reach, across.GetLength());
            }
            return reach;
        }
    }
}
