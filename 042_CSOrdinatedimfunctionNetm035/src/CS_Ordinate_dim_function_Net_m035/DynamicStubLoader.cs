namespace CS_Ordinate_dim_function_Net_m035
{
    /// <summary>
    /// Stand-in for the plug-in's hidden-string loader: the text behind each number is not in the
    /// repository, so every lookup answers the placeholder "#" + id; nothing is decoded.
    /// </summary>
    internal static class DynamicStubLoader
    {
        public static string LookupString(int id)
        {
            return "#" + id;
        }
    }
}
