// Stand-in for the part's hidden-string loader: answers each id with the placeholder "#" + id,
// never the text.
namespace CS_Brick_wall_opening_Net_m032 {
    internal static class EmbeddedPageLoader {
        internal static string ResolveString(int id) {
            return "#" + id;
        }
    }
}
