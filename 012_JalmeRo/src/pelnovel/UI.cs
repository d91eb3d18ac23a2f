/*
 * Draws temporary debug graphics in the Tekla model view: labelled coordinate axes, line segments
 * and text markers. The short overloads fill in defaults (a default CoordinateSystem, red lines
 * and blue text) and pass on to the full DrawPlane, DrawLine or DrawPoint. Each drawing call
 * creates its own GraphicsDrawer.
 */
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model.UI;

namespace pelnovel
{

    public static class UI 
    {
        /// <summary>
        /// RGB components run from 0 to 1, so (1, 0, 1) is full red plus full blue.
        /// </summary>
        public static Color white = new Color(1, 1, 1);
        public static Color black = new Color(0, 0, 0);
        public static Color blue = new Color(0, 0, 1);
        public static Color red = new Color(1, 0, 0);
        public static Color green = new Color(0, 1, 0);
        public static Color purple = new Color(1, 0, 1);

        public static void DrawPlane(CoordinateSystem planeCoord, Color lineColor, Color textColor, string comment)
        {
            // Z is X cross Y, the right-handed normal of the plane. It is rescaled below, so only
            // its direction matters.
            Vector axisZ = planeCoord.AxisX.Cross(planeCoord.AxisY);

            // Each axis is scaled to length 1500, so the three drawn segments are equal whatever
            // the input lengths.
            planeCoord.AxisX.Normalize(1500);
            planeCoord.AxisY.Normalize(1500);
            axisZ.Normalize(1500);
            GraphicsDrawer drawer = new GraphicsDrawer();
            // Casting an axis vector to Point lets it be added to the origin, giving the tip of
            // that axis.
            Point xPoint = new Point(planeCoord.Origin + (Point)planeCoord.AxisX);
            Point yPoint = new Point(planeCoord.Origin + (Point)planeCoord.AxisY);
            Point zPoint = new Point(planeCoord.Origin + (Point)axisZ);
            drawer.DrawLineSegment(planeCoord.Origin, xPoint, lineColor);
            drawer.DrawLineSegment(planeCoord.Origin, yPoint, lineColor);
            drawer.DrawLineSegment(planeCoord.Origin, zPoint, lineColor);
            drawer.DrawText(xPoint, "x-axis", textColor);
            drawer.DrawText(yPoint, "y-axis", textColor);
            drawer.DrawText(zPoint, "z-axis", textColor);
            
            drawer.DrawText(planeCoord.Origin, comment, textColor);
        }
        public static void DrawPlane(Color lineColor, Color textColor)
        {
            DrawPlane(new CoordinateSystem(), lineColor, textColor, "");
        }

        public static void DrawPlane(string comment)
        {
            DrawPlane(new CoordinateSystem(), red, blue, comment);
        }

        public static void DrawPlane(CoordinateSystem planeCoord)
        {
            DrawPlane(planeCoord, red, blue, "");
        }

        public static void DrawPlane()
        {
            DrawPlane(new CoordinateSystem(), red, blue, "");
        }

        /// <summary>
        /// Labels both end points, then joins them with a red segment.
        /// </summary>
        public static void DrawLine(Point p1, Point p2, string comment1, string comment2)
        {
            DrawPoint(p1, comment1);
            DrawPoint(p2, comment2);
            DrawLine(p1, p2, red);
        }

        public static void DrawLine(Point p1, Point p2, Color textColor)
        {
            GraphicsDrawer drawer = new GraphicsDrawer();
            drawer.DrawLineSegment(p1, p2, textColor);
        }

        public static void DrawLine(Point p1, Point p2)
        {
            DrawLine(p1, p2, red);
        }

        /// <summary>
        /// Defaults to red text. The label is drawn at the point with a leading "| ".
        /// </summary>
        public static void DrawPoint(Point point, string text)
        {
            DrawPoint(point, text, red);
        }

        public static void DrawPoint(Point point, string text, Color textColor)
        {
            GraphicsDrawer drawer = new GraphicsDrawer();
            drawer.DrawText(point, "| " + text, textColor);
        }
    }
}
