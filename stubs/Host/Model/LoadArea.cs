// Part of the stand-in for the CAD host's API: an area load on the parallelogram of three corner
// points (P1 its magnitude).
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Model
{
    public class LoadArea : Load
    {
        public Point Position1 = new Point();
        public Point Position2 = new Point();
        public Point Position3 = new Point();
        public Vector P1 = new Vector();

        internal override IEnumerable<Point> PlacingPoints
        {
            get { return new[] { Position1, Position2, Position3, Position1 + (Position3 - Position2) }; }
        }
    }
}
