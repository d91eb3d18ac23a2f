// Part of the stand-in for the CAD host's API: a placing at the object's own insertion point.
namespace Tekla.Structures.Drawing
{
    public class PointPlacing : PlacingBase
    {
        public PointPlacing()
        {
        }
    }
}
