// Stand-in for the part's hidden-string loader: answers each id with the placeholder "#" + id,
// never the hidden text.
namespace SoldaLix
{
    internal static class DefaultStrings
    {
        public static string GetString(int id)
        {
            return "#" + id;
        }
    }
}
