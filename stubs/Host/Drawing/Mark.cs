// Part of the stand-in for the CAD host's API: a mark of one object in a view (see MarkBase).
namespace Tekla.Structures.Drawing
{
    public class Mark : MarkBase
    {
        private Mark()
        {
        }
    }
}
