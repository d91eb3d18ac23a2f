// Part of the stand-in for the CAD host's API: the model views; there is no view to zoom, so
// zooming succeeds and shows nothing.
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Model.UI
{
    public class ViewHandler
    {
        public static bool ZoomToBoundingBox(AABB box)
        {
            return true;
        }
    }
}
