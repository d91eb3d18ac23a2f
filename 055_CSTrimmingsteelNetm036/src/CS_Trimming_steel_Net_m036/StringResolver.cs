// Stand-in for the part's hidden-string loader: answers each id with the placeholder "#" + id,
// never the hidden text.
namespace CS_Trimming_steel_Net_m036
{
    internal static class StringResolver
    {
        public static string GetString(int id)
        {
            return "#" + id;
        }
    }
}
