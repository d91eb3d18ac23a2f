// Stand-in for the part's hidden-string loader: answers each id with the placeholder "#" + id,
// never the hidden text.
namespace BranoTec
{
    internal static class StringTable
    {
        public static string aey(int id)
        {
            return "#" + id;
        }
    }
}
