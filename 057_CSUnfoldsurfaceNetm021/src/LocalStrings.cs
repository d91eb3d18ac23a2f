// Stand-in for the part's hidden-string loader: answers each id with the placeholder "#" + id,
// never the hidden text.
internal static class LocalStrings
{
    public static string ban(int id)
    {
        return "#" + id;
    }

    public static string GetString(int id)
    {
        return "#" + id;
    }
}
