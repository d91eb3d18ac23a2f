// Part of the stand-in for the CAD host's API: a general arrangement drawing.
namespace Tekla.Structures.Drawing
{
    public class GADrawing : Drawing
    {
    }
}
