// Stand-in for the part's hidden-string loader: answers each id with the placeholder "#" + id,
// never the hidden text.
namespace CS_Spiral_concrete_stairs_Net_m006
{
    internal static class ResourceStrings
    {
        public static string LookupString(int id)
        {
            return "#" + id;
        }
    }
}
