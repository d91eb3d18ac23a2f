// Stand-in for the part's hidden-string loader: answers each id with the placeholder "#" + id,
// never the hidden text.
internal static class EmbeddedPayloadLoader
{
    public static string LookupCachedString(int id)
    {
        return "#" + id;
    }
}
