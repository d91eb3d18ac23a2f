// Part of the stand-in for the CAD host's API: a group of equal bars: the first bar along its
// polygon's points (<point> children), the others the same bar moved from StartPoint towards
// EndPoint every Spacing, as far as EndPoint (one bar when Spacing is 0).
using System.Collections.Generic;
using System.Linq;
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Model
{
    public class RebarGroup : Reinforcement
    {
        public Polygon Polygon = new Polygon();

        public string Size = string.Empty;

        public Point StartPoint = new Point();

        public Point EndPoint = new Point();

        public double Spacing;

        internal override List<List<Point>> Bars()
        {
            List<Point> first = Polygon.Points.OfType<Point>().ToList();
            var bars = new List<List<Point>> { first };
            double length = Distance.PointToPoint(StartPoint, EndPoint);
            if (Spacing <= 0.0 || length <= 0.0) return bars;
            Vector direction = new Vector(EndPoint - StartPoint);
            direction.Normalize();
            for (double offset = Spacing; offset <= length + 0.001; offset += Spacing)
                bars.Add(first.Select(p => new Point(p.X + direction.X * offset, p.Y + direction.Y * offset, p.Z + direction.Z * offset)).ToList());
            return bars;
        }
    }
}
