/*
 * Gathers shared compile-time values in one static class: string keys for user fields, project
 * fields and the assembly position, text labels for frame, window, door and panel kinds, the
 * export folder and file names, default swing-type texts, decimal-place counts, two small enums
 * and a language-key prefix. Because these are const, code that uses them gets the values copied
 * in when it is compiled, so a change here takes effect only in code rebuilt against this class.
 */
using System;

namespace CS_Matrix_Kozijn_Export_Import_DRABERIA
{
    public static class AllConstants
    {
        #region Strings

        public const String userField1 = "USER_FIELD_1";
        public const String userField2 = "USER_FIELD_2";
        public const String userField3 = "USER_FIELD_3";
        public const String userField4 = "USER_FIELD_4";

        public const String panelSwingAType = "PanelSwing_A";
        public const String panelSwingBType = "PanelSwing_B";

        public const String projectUserField1 = "PROJECT_USERFIELD_1";

        public const String assemblyPosition = "ASSEMBLY_POS";

        public const String defaultString = "default";
        public const String outerFrameString = "OUTER FRAME";
        public const String innerFrameString = "INNER FRAME";
        public const String windowString = "WINDOW";
        public const String doorString = "DOOR";
        public const String panelString = "PANEL";
        public const String falseString = "false";

        public const String exportFolderName = "CS_Matrix_Kozijn_Export_Import";
        public const String exportFileName = "export.xml";

        public const String defaultPanelSwingType = "BI vast";
        public const String defaultWindowSwingType = "BI raam links";

        #endregion Strings

        #region Numbers

        public const int decimalPrecision = 2;
        public const int noDecimals = 0;

        #endregion Numbers

        #region Enums

        /// <summary>
        /// Its three members match the panelString, windowString and doorString labels above.
        /// </summary>
        public enum panelType
        {
            Panel,
            Window,
            Door
        }

        public enum directions
        {
            X,
            Y,
            Z
        }

        #endregion Enums

        #region Language

        public const String multipleNameUse = "albl_Multiple_use_of_name_";

        #endregion Language

    }
}
