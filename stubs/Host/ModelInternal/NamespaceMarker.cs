// Part of the stand-in for the CAD host's API: the namespace Tekla.Structures.ModelInternal, named by the
// parts only in using lines; a marker type so that those lines resolve.
namespace Tekla.Structures.ModelInternal
{
    internal static class NamespaceMarker
    {
    }
}
