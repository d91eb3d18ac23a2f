// Part of the stand-in for the CAD host's API: temporary graphics in the model view. There is no
// renderer here: drawing reports success and shows nothing.
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Model.UI
{
    public class GraphicsDrawer
    {
        public bool DrawLineSegment(Point point1, Point point2, Color color)
        {
            return true;
        }

        public bool DrawLineSegment(LineSegment lineSegment, Color color)
        {
            return true;
        }

        public bool DrawText(Point location, string text, Color color)
        {
            return true;
        }
    }
}
