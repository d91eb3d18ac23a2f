//  Вспомогательный класс ПЕРЕКЛЮЧЕНИЯ ЯЗЫКОВ ОПИСАНИЙ.
public sealed class CultureInitializer
{
    public CultureInitializer() { }

    // Установить регион или язык интерфейса-описаний.
    public static int ApplyCulture(MathConstants.CultureChoice language)
    {
        // The switch covers both enum members, so this en-US default remains only for a value cast
        // from another integer.
        string culture = "en-US";
        switch (language)
        {
            case MathConstants.CultureChoice.English: { culture = "en-US"; break; }
            case MathConstants.CultureChoice.Russian: { culture = "ru-Ru"; break; }
        };

        // false ignores the user's regional overrides. Only the calling thread's formatting
        // culture changes, and 1 is always returned.
        System.Globalization.CultureInfo cultureInfo = new System.Globalization.CultureInfo(culture, false);
        System.Threading.Thread.CurrentThread.CurrentCulture = cultureInfo;
        return 1;
    }
}
