/// <summary>
/// Placeholder for the part's hidden-string loader: answers each id with "#" + id; nothing is decoded.
/// </summary>
static class StringResourceCache
{
    public static string GetCachedString(int id)
    {
        return "#" + id;
    }
}
