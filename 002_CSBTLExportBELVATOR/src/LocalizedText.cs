// Placeholder for the program's hidden-string loader: each text is given as "#" + its number; nothing is decoded.
internal static class LocalizedText
{
    internal static string acb(int id)
    {
        return "#" + id;
    }
}
