// Part of the stand-in for the CAD host's API: a mark of several objects in a view (see MarkBase).
namespace Tekla.Structures.Drawing
{
    public class MarkSet : MarkBase
    {
        private MarkSet()
        {
        }
    }
}
