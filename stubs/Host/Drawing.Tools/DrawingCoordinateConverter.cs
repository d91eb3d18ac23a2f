// Part of the stand-in for the CAD host's API: converts points between a view's coordinates and the
// sheet's (a view's point p lies on the sheet at its origin plus p over its scale).
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Drawing.Tools
{
    public static class DrawingCoordinateConverter
    {
        /// <summary>The point, given in the first view (or sheet), in the coordinates of the second.</summary>
        public static Point Convert(ViewBase fromView, ViewBase toView, Point point)
        {
            Point onSheet = ToSheet(fromView as View, point);
            View to = toView as View;
            if (to == null) return onSheet;
            double scale = to.Attributes.Scale == 0.0 ? 1.0 : to.Attributes.Scale;
            return new Point((onSheet.X - to.Origin.X) * scale, (onSheet.Y - to.Origin.Y) * scale, 0.0);
        }

        private static Point ToSheet(View view, Point point)
        {
            if (view == null) return new Point(point.X, point.Y, 0.0);
            double scale = view.Attributes.Scale == 0.0 ? 1.0 : view.Attributes.Scale;
            return new Point(view.Origin.X + point.X / scale, view.Origin.Y + point.Y / scale, 0.0);
        }
    }
}
