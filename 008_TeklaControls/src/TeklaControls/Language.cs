/*
 * Reads the Tekla Structures language setting through the environment cache, falling back to
 * ENGLISH when it is unset or empty.
 */
namespace TeklaControls
{
    public class Language
    {
        public static string GetTeklaStructuresLanguage()
        {
            // Check language
            string lang = EnvironmentVariables.GetEnvironmentVariable(string.Intern("XS_LANGUAGE"));
            if (lang == null || lang == "")
                lang = string.Intern("ENGLISH");

            return lang;
        }
    }

}
