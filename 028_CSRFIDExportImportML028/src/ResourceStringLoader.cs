// Stand-in for the part's hidden-string loader: answers each id with the placeholder "#" + id,
// never the hidden text.
namespace CS_RFID_Export_Import_ML028
{
    internal static class ResourceStringLoader
    {
        public static string LookupString(int id)
        {
            return "#" + id;
        }
    }
}
