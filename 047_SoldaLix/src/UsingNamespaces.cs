// The namespace MCF_DE_Net is named only in a using line, with nothing of it called: a marker type
// so that the line resolves.
namespace MCF_DE_Net { internal static class NamespaceMarker { } }
