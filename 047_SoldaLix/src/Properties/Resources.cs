// The form's pictures: blank images, the leader variants of the layouts
// (image01 to image05: layouts 0 and 4; image06 to image09: layout 2; image10 to image13: layout 3).
namespace SoldaLix.Properties
{
    internal class Resources
    {
        internal static System.Drawing.Bitmap image01 { get { return new System.Drawing.Bitmap(16, 16); } }
        internal static System.Drawing.Bitmap image02 { get { return new System.Drawing.Bitmap(16, 16); } }
        internal static System.Drawing.Bitmap image03 { get { return new System.Drawing.Bitmap(16, 16); } }
        internal static System.Drawing.Bitmap image04 { get { return new System.Drawing.Bitmap(16, 16); } }
        internal static System.Drawing.Bitmap image05 { get { return new System.Drawing.Bitmap(16, 16); } }
        internal static System.Drawing.Bitmap image06 { get { return new System.Drawing.Bitmap(16, 16); } }
        internal static System.Drawing.Bitmap image07 { get { return new System.Drawing.Bitmap(16, 16); } }
        internal static System.Drawing.Bitmap image08 { get { return new System.Drawing.Bitmap(16, 16); } }
        internal static System.Drawing.Bitmap image09 { get { return new System.Drawing.Bitmap(16, 16); } }
        internal static System.Drawing.Bitmap image10 { get { return new System.Drawing.Bitmap(16, 16); } }
        internal static System.Drawing.Bitmap image11 { get { return new System.Drawing.Bitmap(16, 16); } }
        internal static System.Drawing.Bitmap image12 { get { return new System.Drawing.Bitmap(16, 16); } }
        internal static System.Drawing.Bitmap image13 { get { return new System.Drawing.Bitmap(16, 16); } }
    }
}
