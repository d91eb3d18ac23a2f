// Part of the stand-in for the CAD host's API: a point load (force vector P at Position).
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Model
{
    public class LoadPoint : Load
    {
        public Point Position = new Point();
        public Vector P = new Vector();
        public Vector Moment = new Vector();

        internal override IEnumerable<Point> PlacingPoints
        {
            get { return new[] { Position }; }
        }
    }
}
