using System.Text;

namespace BelriRen.Properties
{
    /// <summary>
    /// The filter files the tool writes into the model folder, in their plainest form: an empty
    /// colour representation and an empty view filter.
    /// </summary>
    internal static class Resources
    {
        internal static byte[] xs_color_representation
        {
            get { return Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<representation/>\n"); }
        }

        internal static byte[] xs_filter_view
        {
            get { return Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<filter/>\n"); }
        }
    }
}
