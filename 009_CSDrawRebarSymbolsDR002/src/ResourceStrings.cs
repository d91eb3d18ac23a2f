// Stand-in for the part's hidden-string loader: answers each id with the placeholder "#" + id,
// never the hidden text.
namespace CS_Draw_Rebar_Symbols_DR002
{
    internal static class ResourceStrings
    {
        public static string wj(int id)
        {
            return "#" + id;
        }
    }
}
