// Part of the stand-in for the CAD host's API: a list of points in a view.
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Drawing
{
    public class PointList : List<Point>
    {
    }
}
