// Stand-in for the part's hidden-string loader: answers each id with the placeholder "#" + id,
// never the hidden text. The part calls it under three names.
internal static class ResourceStrings
{
    public static string Get(int id)
    {
        return "#" + id;
    }

    public static string GetString(int id)
    {
        return Get(id);
    }

    public static string bfh(int id)
    {
        return Get(id);
    }
}
