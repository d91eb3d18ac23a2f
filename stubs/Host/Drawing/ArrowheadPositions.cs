// Part of the stand-in for the CAD host's API: where a text's arrowhead is drawn.
namespace Tekla.Structures.Drawing
{
    public enum ArrowheadPositions
    {
        None,
    }
}
