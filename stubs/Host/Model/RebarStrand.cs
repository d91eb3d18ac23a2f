// Part of the stand-in for the CAD host's API: prestressing strands: along its polygon's points, or one
// strand from each point of its patterns (the section at StartPoint) run parallel to EndPoint - StartPoint
// (from StartPoint to EndPoint when the patterns are not at hand), with their unbonded lengths.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Model
{
    public class RebarStrand : Reinforcement
    {
        public Polygon Polygon = new Polygon();

        public string Size = string.Empty;

        public ArrayList Patterns = new ArrayList();

        public Point StartPoint = new Point();

        public Point EndPoint = new Point();

        public double PullPerStrand;

        public ArrayList Unbondings = new ArrayList();

        internal override List<List<Point>> Bars()
        {
            if (Polygon.Points.Count > 0 || Distance.PointToPoint(StartPoint, EndPoint) == 0.0)
                return new List<List<Point>> { Polygon.Points.OfType<Point>().ToList() };
            List<Point> starts = Patterns.OfType<Polygon>().SelectMany(p => p.Points.OfType<Point>()).ToList();
            if (starts.Count == 0) starts.Add(StartPoint);
            Vector run = new Vector(EndPoint - StartPoint);
            return starts.Select(p => new List<Point> { new Point(p), new Point(p.X + run.X, p.Y + run.Y, p.Z + run.Z) }).ToList();
        }
    }
}
