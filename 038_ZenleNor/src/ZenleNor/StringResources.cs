// Stand-in for the part's hidden-string loader: answers each id with the placeholder "#" + id,
// never the hidden text.
namespace ZenleNor
{
    internal static class StringResources
    {
        public static string so(int id)
        {
            return "#" + id;
        }
    }
}
