// Part of the stand-in for the CAD host's API: a line through a list of points.
using System.Collections;

namespace Tekla.Structures.Geometry3d
{
    public class PolyLine
    {
        public ArrayList Points { get; private set; }

        public PolyLine(IEnumerable points)
        {
            Points = new ArrayList();
            foreach (object point in points) Points.Add(point);
        }
    }
}
