// Hidden-string placeholder: the part's own string loader, answering each id with "#" + id; nothing is decoded.
internal static class ResourceLoader
{
    public static string LookupString(int id)
    {
        return "#" + id;
    }
}
