// Part of the stand-in for the CAD host's API: the box around a drawing object (view coordinates).
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Drawing
{
    public class RectangleBoundingBox
    {
        internal RectangleBoundingBox(double width, double height)
        {
            Width = width;
            Height = height;
        }

        /// <summary>The box between two corners.</summary>
        internal RectangleBoundingBox(Point lowerLeft, Point upperRight) : this(upperRight.X - lowerLeft.X, upperRight.Y - lowerLeft.Y)
        {
            LowerLeft = new Point(lowerLeft);
        }

        /// <summary>The lower left corner (the origin where the box was made from its size only).</summary>
        public Point LowerLeft { get; private set; } = new Point();

        public double Width { get; private set; }

        public double Height { get; private set; }
    }
}
