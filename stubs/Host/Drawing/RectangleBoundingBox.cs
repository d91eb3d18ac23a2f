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

        public Point UpperLeft
        {
            get { return new Point(LowerLeft.X, LowerLeft.Y + Height, 0.0); }
        }

        public Point UpperRight
        {
            get { return new Point(LowerLeft.X + Width, LowerLeft.Y + Height, 0.0); }
        }

        public Point LowerRight
        {
            get { return new Point(LowerLeft.X + Width, LowerLeft.Y, 0.0); }
        }

        /// <summary>The axis-aligned box around a width x height rectangle centred on the point and turned by the angle (degrees).</summary>
        internal static RectangleBoundingBox Around(Point centre, double width, double height, double angle)
        {
            double radians = angle * System.Math.PI / 180.0;
            double halfWidth = (System.Math.Abs(System.Math.Cos(radians)) * width + System.Math.Abs(System.Math.Sin(radians)) * height) / 2.0;
            double halfHeight = (System.Math.Abs(System.Math.Sin(radians)) * width + System.Math.Abs(System.Math.Cos(radians)) * height) / 2.0;
            return new RectangleBoundingBox(new Point(centre.X - halfWidth, centre.Y - halfHeight, 0.0), new Point(centre.X + halfWidth, centre.Y + halfHeight, 0.0));
        }
    }
}
