// Part of the stand-in for the CAD host's API: a welded mesh over its contour polygon (<point>
// children, in one plane). Its longitudinal wires run parallel to StartPoint -> EndPoint, every
// LongitudinalSpacing across the contour's extent; its cross wires run across them every
// CrossSpacing. The longitudinal wires come first in the geometries (one wire where a spacing is 0).
using System.Collections.Generic;
using System.Linq;
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Model
{
    public class RebarMesh : Reinforcement
    {
        public Polygon Polygon = new Polygon();

        public Point StartPoint = new Point();

        public Point EndPoint = new Point();

        public string LongitudinalSize = string.Empty;

        public string CrossSize = string.Empty;

        public double LongitudinalSpacing;

        public double CrossSpacing;

        internal override List<List<Point>> Bars()
        {
            List<Point> contour = Polygon.Points.OfType<Point>().ToList();
            var bars = new List<List<Point>>();
            if (contour.Count < 3) return bars;
            Vector along = new Vector(EndPoint - StartPoint);
            along.Normalize();
            Vector normal = Vector.Cross(new Vector(contour[1] - contour[0]), new Vector(contour[2] - contour[0]));
            Vector across = Vector.Cross(normal, along);
            across.Normalize();
            List<double> u = contour.Select(p => along.Dot(new Vector(p - StartPoint))).ToList();
            List<double> v = contour.Select(p => across.Dot(new Vector(p - StartPoint))).ToList();
            System.Func<double, double, Point> at = (a, b) => new Point(StartPoint.X + along.X * a + across.X * b,
                StartPoint.Y + along.Y * a + across.Y * b, StartPoint.Z + along.Z * a + across.Z * b);
            foreach (double b in Steps(v.Min(), v.Max(), LongitudinalSpacing))
                bars.Add(new List<Point> { at(u.Min(), b), at(u.Max(), b) });
            foreach (double a in Steps(u.Min(), u.Max(), CrossSpacing))
                bars.Add(new List<Point> { at(a, v.Min()), at(a, v.Max()) });
            return bars;
        }

        private static IEnumerable<double> Steps(double from, double to, double spacing)
        {
            yield return from;
            if (spacing <= 0.0) yield break;
            for (double value = from + spacing; value <= to + 0.001; value += spacing)
                yield return value;
        }
    }
}
