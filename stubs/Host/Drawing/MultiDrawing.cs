// Part of the stand-in for the CAD host's API: a multi drawing.
namespace Tekla.Structures.Drawing
{
    public class MultiDrawing : Drawing
    {
    }
}
