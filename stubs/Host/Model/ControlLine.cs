// Part of the stand-in for the CAD host's API: a control line of the model, stored with its two
// points (Line.Point1, Line.Point2).
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Model
{
    public class ControlLine : ModelObject
    {
        public LineSegment Line = new LineSegment();
    }
}
