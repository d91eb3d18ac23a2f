// Stand-in for the part's hidden-string loader: answers each id with the placeholder "#" + id,
// never the hidden text.
namespace CS_Border_cladding_profiles_Net_m023
{
    internal static class ResourceDecoder
    {
        public static string ResolveString(int id)
        {
            return "#" + id;
        }
    }
}
