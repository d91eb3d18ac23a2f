// Namespace that ExportConstants.2.cs names only in its using line, with nothing of it called.
namespace ClassStringValue { internal static class NamespaceMarker { } }
