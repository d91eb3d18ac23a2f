// The form's pictures: blank images of the sizes the designer gives them.
namespace JalbeRex.Properties
{
    internal class Resources
    {
        internal static System.Drawing.Bitmap aiy { get { return new System.Drawing.Bitmap(146, 104); } }

        internal static System.Drawing.Bitmap aiz { get { return new System.Drawing.Bitmap(192, 225); } }

        internal static System.Drawing.Bitmap aja { get { return new System.Drawing.Bitmap(192, 225); } }

        internal static System.Drawing.Bitmap ajb { get { return new System.Drawing.Bitmap(192, 228); } }
    }
}
