using System;

namespace pelnovel
{
    /// <summary>
    /// Constants shared by the parts: the "not set" values of plug-in fields, the tolerance of
    /// Compare, angle conversions, connection types, and the folder and file names the tools use.
    /// </summary>
    public static class Constants
    {
        /// <summary>Value of a numeric plug-in field the dialog left unset.</summary>
        public const double DEF = -2147483648.0;

        /// <summary>Value of a string plug-in field the dialog left unset.</summary>
        public const string DEF_STR = "";

        /// <summary>Tolerance of Compare and of point comparisons (model units, mm).</summary>
        public const double CS_EPSILON = 0.001;

        public const double PI = Math.PI;
        public const double DEG_TO_RAD = Math.PI / 180.0;
        public const double RAD_TO_DEG = 180.0 / Math.PI;

        /// <summary>
        /// How Connection.ConnectPartToPart joins two parts. The order follows the "connection"
        /// options of the dialogs, shifted by one (0 there means no connection).
        /// </summary>
        public enum ConnectionType
        {
            CREATE_NO_CONNECTION = 0,
            WELD = 1,
            CAST_UNIT = 2,
            SUB_ASSEMBLY = 3,
            SUBASSEMBLY = SUB_ASSEMBLY,
            SECONDARY = 4
        }

        /// <summary>Cultures Misc.SetCultureInfo can set.</summary>
        public enum Culture
        {
            ENGLISH,
            CZECH
        }

        /// <summary>
        /// Leading characters of a localized text that has no translation (the localization marks
        /// it "%lang..."); Security and MessageBoxDialog then use their built-in text.
        /// </summary>
        public const string DotConstant = "%lang";

        // Folders and files of the tools' settings.
        public const string DIRECTORY = "pelnovel";
        public const string FILE_LOCALIZATION = "pelnovel.ail";
        public const string Localization = @"Localization\pelnovel.ail";

        // Advanced options naming the host's folders.
        public const string m_UserProgramsDirectoryEnvironmentVariableName = "XSBIN";
        public const string m_UserFilesLibraryDirectoryEnvironmentVariableName = "XSDATADIR";
        public const string m_UserProjectDirectoryEnvironmentVariableName = "XS_PROJECT";
        public const string m_UserFirmDirectoryEnvironmentVariableName = "XS_FIRM";
        public const string m_UserSystemDirectoryEnvironmentVariableName = "XS_SYSTEM";

        /// <summary>Shared root of the option values (older hosts), replaced by VARIABLE.</summary>
        public const string ROOT = "%XS_ROOT%";
        /// <summary>Variable of the option values that names the root (newer hosts).</summary>
        public const string VARIABLE = "%XSDATADIR%";

        // Sub-folders appended to the folders above, and file patterns.
        public const string stringMacros = @"\macros\";
        public const string stringBitmaps = @"\bitmaps\";
        public const string stringAttributes = @"\attributes\";
        public const string m_regularExpAllChars = "*";
        public const string stringNewLineChar = "\n";

        /// <summary>Entry of the attribute lists that means no attribute file (an empty name: the tools take no file then).</summary>
        public const string stringNoneAttribute = "";
        /// <summary>Attribute file put first in the attribute lists.</summary>
        public const string m_defaultTeklaAttributeUsedToShowDepth = "standard";
        /// <summary>First letter of new section marks.</summary>
        public const string m_defaultTeklaSettingsMapUrl = "A";

        /// <summary>Version of the host API the tools run on, e.g. "1.0".</summary>
        public static string GetTSVersion()
        {
            Version version = typeof(Tekla.Structures.Model.Model).Assembly.GetName().Version;
            return version.Major + "." + version.Minor;
        }

        /// <summary>Version of this protected library, shown in the tools' about boxes.</summary>
        public static string GetProtectedVersion()
        {
            return typeof(Constants).Assembly.GetName().Version.ToString();
        }
    }
}
