/*
 * Draws temporary graphics in the model view: coordinate axes, line segments and text labels, each
 * call creating its own GraphicsDrawer. The shorter overloads fill in defaults (red lines, blue
 * text, a default CoordinateSystem, an empty comment) and pass them on to the full DrawPlane,
 * DrawLine or DrawPoint.
 */
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model.UI;

namespace pelnovel
{
    public static class UI
    {
        /// <summary>
        /// Colors are given as red, green and blue parts, each from 0 to 1.
        /// </summary>
        public static Color white = new Color(1.0, 1.0, 1.0);
        public static Color black = new Color(0.0, 0.0, 0.0);
        public static Color blue = new Color(0.0, 0.0, 1.0);
        public static Color red = new Color(1.0, 0.0, 0.0);
        public static Color green = new Color(0.0, 1.0, 0.0);
        public static Color purple = new Color(1.0, 0.0, 1.0);

        /// <summary>
        /// Draws the axes of the coordinate system with their labels and the
        /// comment at the origin. The length of the coordinate system axis is 1500 units.
        /// </summary>
        public static void DrawPlane(CoordinateSystem planeCoord, Color lineColor, Color textColor, string comment)
        {
            // Z is the cross product of X and Y, so it is at right angles to both and follows the
            // right-hand rule.
            Vector z = planeCoord.AxisX.Cross(planeCoord.AxisY);
            // Normalize(1500.0) scales each axis to length 1500, so an X axis of (1,0,0) at the
            // origin ends at (1500,0,0).
            planeCoord.AxisX.Normalize(1500.0);
            planeCoord.AxisY.Normalize(1500.0);
            z.Normalize(1500.0);

            GraphicsDrawer graphicsDrawer = new GraphicsDrawer();
            // Each axis end point is the origin moved by the scaled axis; the labels "X", "Y" and
            // "Z" are drawn there.
            Point pointX = new Point(planeCoord.Origin + planeCoord.AxisX);
            Point pointY = new Point(planeCoord.Origin + planeCoord.AxisY);
            Point pointZ = new Point(planeCoord.Origin + z);

            graphicsDrawer.DrawLineSegment(planeCoord.Origin, pointX, lineColor);
            graphicsDrawer.DrawLineSegment(planeCoord.Origin, pointY, lineColor);
            graphicsDrawer.DrawLineSegment(planeCoord.Origin, pointZ, lineColor);
            graphicsDrawer.DrawText(pointX, "X", textColor);
            graphicsDrawer.DrawText(pointY, "Y", textColor);
            graphicsDrawer.DrawText(pointZ, "Z", textColor);
            graphicsDrawer.DrawText(planeCoord.Origin, comment, textColor);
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

        public static void DrawLine(Point p1, Point p2, string comment1, string comment2)
        {
            DrawPoint(p1, comment1);
            DrawPoint(p2, comment2);
            // The points are labelled first and the segment is then drawn in red.
            DrawLine(p1, p2, red);
        }
        public static void DrawLine(Point p1, Point p2, Color textColor)
        {
            GraphicsDrawer graphicsDrawer = new GraphicsDrawer();
            // The color argument sets the line color, despite its parameter name.
            graphicsDrawer.DrawLineSegment(p1, p2, textColor);
        }
        public static void DrawLine(Point p1, Point p2)
        {
            DrawLine(p1, p2, red);
        }


        public static void DrawPoint(Point point, string text)
        {
            DrawPoint(point,text,red);
        }
        public static void DrawPoint(Point point, string text, Color textColor)
        {
            GraphicsDrawer graphicsDrawer = new GraphicsDrawer();
            // The text is prefixed, so "A" is shown as "Point: A".
            graphicsDrawer.DrawText(point, "Point: " + text, textColor);
        }
    }
}
