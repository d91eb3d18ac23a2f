// Stand-in for the part's hidden-string loader: answers each id with the placeholder "#" + id,
// never the hidden text.
namespace CS_Model_Communication_Tool
{
    internal static class ResourceLoader
    {
        public static string LookupString(int id)
        {
            return "#" + id;
        }
    }
}
