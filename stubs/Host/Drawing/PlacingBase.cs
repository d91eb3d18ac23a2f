// Part of the stand-in for the CAD host's API: the base of the placings of drawing texts and marks.
namespace Tekla.Structures.Drawing
{
    public abstract class PlacingBase
    {
    }
}
