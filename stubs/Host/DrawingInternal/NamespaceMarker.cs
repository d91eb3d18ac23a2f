// Part of the stand-in for the CAD host's API: the namespace Tekla.Structures.DrawingInternal, named by the
// parts only in using lines; a marker type so that those lines resolve.
namespace Tekla.Structures.DrawingInternal
{
    internal static class NamespaceMarker
    {
    }
}
