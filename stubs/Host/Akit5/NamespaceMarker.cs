// Part of the stand-in for the CAD host's API: the macro kit's namespace Akit5, named by the parts
// only in using lines; a marker type so that those lines resolve.
namespace Akit5
{
    internal static class NamespaceMarker
    {
    }
}
