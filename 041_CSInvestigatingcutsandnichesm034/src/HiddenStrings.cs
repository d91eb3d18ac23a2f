// Stand-in for the part's hidden-string loader (p.vm): answers each id with the placeholder
// "#" + id, never the hidden text.
namespace CS_Investigating_cuts_and_niches_m034
{
    internal static class p
    {
        public static string vm(int id)
        {
            return "#" + id;
        }
    }
}
