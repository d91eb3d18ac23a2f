// The localization keys the exporter and its log look up (Localization.GetText); each key is its own name.

/// <summary>Column and event type keys of the export log.</summary>
internal static class lang
{
    internal const string
        BTLX_PARENTINFO = "BTLX_PARENTINFO", BTLX_PARENTPART_NAME = "BTLX_PARENTPART_NAME", BTLX_PARENTPART_POS = "BTLX_PARENTPART_POS",
        BTLX_PARENTPART_PROFILE = "BTLX_PARENTPART_PROFILE", BTLX_PARTPOSITION = "BTLX_PARTPOSITION", COL_SUMMARY = "COL_SUMMARY",
        COL_TYPE = "COL_TYPE", EXPORTFAILED_ID_ERROR = "EXPORTFAILED_ID_ERROR", EXPORTFAILED_ID_WARNING = "EXPORTFAILED_ID_WARNING";
}

/// <summary>Log texts of the reference plane markings.</summary>
internal static class GUI
{
    internal const string
        FILE_TEXT_NO_MARKS_REQUIRED = "FILE_TEXT_NO_MARKS_REQUIRED", FILE_TEXT_COMPONENT_MARKED = "FILE_TEXT_COMPONENT_MARKED";
}

/// <summary>Log texts of the plane processings; PlaneProcessInformation is formatted with the tilt direction and plane side.</summary>
internal static class Strings
{
    internal const string
        PlaneProcessInformation = "PlaneProcessInformation {0} {1}", InformationText = "InformationText", InformationBTL = "InformationBTL";
}
