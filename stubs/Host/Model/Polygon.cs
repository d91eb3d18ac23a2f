// Part of the stand-in for the CAD host's API: a list of points.
using System.Collections;

namespace Tekla.Structures.Model
{
    public class Polygon
    {
        public ArrayList Points = new ArrayList();
    }
}
