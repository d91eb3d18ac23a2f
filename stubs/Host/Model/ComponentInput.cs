// Part of the stand-in for the CAD host's API: the input (points) a component is inserted with.
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Model
{
    public class ComponentInput
    {
        /// <summary>The input points, in the work plane they were given in.</summary>
        internal readonly List<Point> Positions = new List<Point>();

        public bool AddOneInputPosition(Point point)
        {
            if (point == null) return false;
            Positions.Add(new Point(point));
            return true;
        }
    }
}
