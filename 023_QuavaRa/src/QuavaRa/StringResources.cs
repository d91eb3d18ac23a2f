// Stand-in for the part's hidden-string loader: answers each id with the placeholder "#" + id,
// never the hidden text.
namespace QuavaRa
{
    internal static class StringResources
    {
        public static string LookupString(int id)
        {
            return "#" + id;
        }
    }
}
