// Part of the stand-in for the CAD host's API: the box around a drawing object (view coordinates).
namespace Tekla.Structures.Drawing
{
    public class RectangleBoundingBox
    {
        internal RectangleBoundingBox(double width, double height)
        {
            Width = width;
            Height = height;
        }

        public double Width { get; private set; }

        public double Height { get; private set; }
    }
}
