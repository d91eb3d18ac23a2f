// Part of the stand-in for the CAD host's API: the namespace Tekla.Application.Library, named by the
// parts only in using lines; a marker type so that those lines resolve.
namespace Tekla.Application.Library
{
    internal static class NamespaceMarker
    {
    }
}
