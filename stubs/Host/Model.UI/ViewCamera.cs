// Part of the stand-in for the CAD host's API: the camera of a model view; the stand-in has no
// screen, so the camera keeps the location it is given and selecting/modifying it succeeds.
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Model.UI
{
    public class ViewCamera
    {
        public View View { get; set; }

        public Point Location { get; set; } = new Point();

        public bool Select()
        {
            return View != null;
        }

        public bool Modify()
        {
            return View != null;
        }
    }
}
