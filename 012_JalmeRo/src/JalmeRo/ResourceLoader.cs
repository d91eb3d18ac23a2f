// Stand-in for the part's hidden-string loader: answers each id with the placeholder "#" + id,
// never the hidden text.
namespace JalmeRo
{
    internal static class ResourceLoader
    {
        public static string GetCachedString(int id)
        {
            return "#" + id;
        }
    }
}
