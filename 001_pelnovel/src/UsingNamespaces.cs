// Namespaces that the parts name only in using lines, with nothing of them called: one marker
// type each, so that the using lines resolve. (pelnovel.ModelObject is not declared: inside namespace
// pelnovel it would hide the host's ModelObject; its one using line, in 056, is dropped there.)
namespace pelnovel.Eng { internal static class NamespaceMarker { } }
namespace pelnovel.Exceptions { internal static class NamespaceMarker { } }
namespace pelnovel.ExceptionHandling { internal static class NamespaceMarker { } }
namespace pelnovel.User_Interface { internal static class NamespaceMarker { } }
namespace pelnovel.Utility { internal static class NamespaceMarker { } }
namespace pelnovel.tekla { internal static class NamespaceMarker { } }
namespace cs_components { internal static class NamespaceMarker { } }
namespace cs_mtec30 { internal static class NamespaceMarker { } }
namespace cs_bw_calculation_class { internal static class NamespaceMarker { } }
namespace cs_persist_lib { internal static class NamespaceMarker { } }
namespace cs_type_lib { internal static class NamespaceMarker { } }
namespace cs_attribute_info { internal static class NamespaceMarker { } }
namespace addLib { internal static class NamespaceMarker { } }
namespace assemblyInfo { internal static class NamespaceMarker { } }
