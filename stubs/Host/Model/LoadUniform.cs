// Part of the stand-in for the CAD host's API: a uniform load on a polygon (its points are
// <point> children; P1 its magnitude).
using System.Collections.Generic;
using System.Linq;
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Model
{
    public class LoadUniform : Load
    {
        public Polygon Polygon = new Polygon();
        public Vector P1 = new Vector();

        internal override IEnumerable<Point> PlacingPoints
        {
            get { return Polygon.Points.OfType<Point>(); }
        }
    }
}
