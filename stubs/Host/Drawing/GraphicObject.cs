// Part of the stand-in for the CAD host's API: the base of drawn graphic objects; the parts name it
// only in a using alias.
namespace Tekla.Structures.Drawing
{
    public abstract class GraphicObject : DrawingObject
    {
    }
}
