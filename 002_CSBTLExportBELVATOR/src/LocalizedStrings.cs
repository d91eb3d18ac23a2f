// Placeholder for the program's hidden-string loader (called both as acb and as GetString): each text
// is given as "#" + its number; nothing is decoded.
internal static class LocalizedStrings
{
    internal static string acb(int id)
    {
        return "#" + id;
    }

    internal static string GetString(int id)
    {
        return acb(id);
    }
}
