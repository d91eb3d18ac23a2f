// Part of the stand-in for the CAD host's API: an assembly drawing.
namespace Tekla.Structures.Drawing
{
    public class AssemblyDrawing : Drawing
    {
    }
}
