// Part of the stand-in for the CAD host's API: a drawn polyline; the parts name it only in a using
// alias.
namespace Tekla.Structures.Drawing
{
    public class Polyline : GraphicObject
    {
    }
}
