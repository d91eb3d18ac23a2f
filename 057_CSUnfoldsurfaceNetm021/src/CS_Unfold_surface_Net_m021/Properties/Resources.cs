// The form's pictures: blank images of the sizes the designer gives them.
namespace CS_Unfold_surface_Net_m021.Properties
{
    internal class Resources
    {
        internal static System.Drawing.Bitmap bih { get { return new System.Drawing.Bitmap(195, 58); } }

        internal static System.Drawing.Bitmap big { get { return new System.Drawing.Bitmap(362, 183); } }
    }
}
