using Tekla.Structures.Dialog;

namespace CS_Draw_Rebar_Symbols_DR002
{
    /// <summary>
    /// Texts shown before the dialog and its localization exist (the start's error message).
    /// </summary>
    public static class Language
    {
        public const string APPLICATION_CRASHED = "albl_The_application_crashed_";
        public const string MESSAGE_BOX_TITLE = "albl_Draw_rebar_symbols";

        /// <summary>The text of the key in the dialog strings (the key itself when none is loaded).</summary>
        public static string GET_LANGUAGE_STRING(string key)
        {
            return new Localization().GetText(key);
        }
    }
}
