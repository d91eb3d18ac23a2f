// Stand-in for the part's hidden-string loader: answers each id with the placeholder "#" + id,
// never the hidden text.
namespace CS_Bricks_on_wall_Net_m004
{
    internal static class EmbeddedResourceLoader
    {
        public static string LookupString(int id)
        {
            return "#" + id;
        }
    }
}
