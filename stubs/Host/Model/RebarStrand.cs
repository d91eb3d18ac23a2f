// Part of the stand-in for the CAD host's API: one prestressing strand along its polygon's points.
using System.Collections.Generic;
using System.Linq;
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Model
{
    public class RebarStrand : Reinforcement
    {
        public Polygon Polygon = new Polygon();

        public string Size = string.Empty;

        internal override List<List<Point>> Bars()
        {
            return new List<List<Point>> { Polygon.Points.OfType<Point>().ToList() };
        }
    }
}
