// Part of the stand-in for the CAD host's API: the namespace Tekla.Structures.Dialog.UI, named by the parts
// only in using lines; a marker type so that those lines resolve.
namespace Tekla.Structures.Dialog.UI
{
    internal static class NamespaceMarker
    {
    }
}
