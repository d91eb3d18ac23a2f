/*
 * Static helpers that draw temporary debug graphics in the Tekla model view: axis triads for a
 * coordinate system, line segments, labelled points, and long segments standing in for infinite
 * lines. The shorter overloads fill in defaults (red lines, blue text, the default
 * CoordinateSystem, an empty comment) and pass everything on to the full DrawPlane or to
 * DrawLine(p1, p2, color), which do the drawing. Each drawing call creates its own GraphicsDrawer.
 * The color fields are public and not readonly, so assigning one changes the default for every
 * later call.
 */
using System;
using Tekla.Structures.Geometry3d;
using TeklaColor = Tekla.Structures.Model.UI.Color;
using TeklaDrawer = Tekla.Structures.Model.UI.GraphicsDrawer;

namespace pelnovel
{
    public static class UI
    {
        /// <summary>
        /// Components are red, green and blue fractions from 0.0 to 1.0.
        /// </summary>
        public static TeklaColor white = new TeklaColor(1.0, 1.0, 1.0);
        public static TeklaColor black = new TeklaColor(0.0, 0.0, 0.0);
        public static TeklaColor blue = new TeklaColor(0.0, 0.0, 1.0);
        public static TeklaColor red = new TeklaColor(1.0, 0.0, 0.0);
        public static TeklaColor green = new TeklaColor(0.0, 1.0, 0.0);
        public static TeklaColor purple = new TeklaColor(1.0, 0.0, 1.0);

        public static void DrawPlane(CoordinateSystem planeCoord, TeklaColor lineColor, TeklaColor textColor, string comment)
        {
            Vector planeX = new Vector(planeCoord.AxisX);
            Vector planeY = new Vector(planeCoord.AxisY);
            // Z is taken from the cross product rather than from planeCoord, so it is
            // perpendicular to both X and Y and follows the right-hand rule.
            Vector planeZ = planeX.Cross(planeY);

            // if X and Y axis is too small, it is difficult for users to see, so need increase the size
            planeX.Normalize(1500.0);
            planeY.Normalize(1500.0);
            // Z is drawn from planeZ, so its segment is always 1500 long. The X and Y segments are
            // drawn from copies of the axes, so planeCoord itself keeps its own lengths.
            planeZ.Normalize(1500.0);

            TeklaDrawer drawer = new TeklaDrawer();
            // The cast lets a vector be added to the origin. With origin (0,0,0) and AxisX
            // (1,0,0), the X endpoint is (1500,0,0).
            Point coordinatePositionX = new Point(
               planeCoord.Origin + (Point)planeX);

            Point coordinatePositionY = new Point(
                planeCoord.Origin + (Point)planeY);

            Point coordinatePositionZ = new Point(
                planeCoord.Origin + (Point)planeZ);

            drawer.DrawLineSegment(planeCoord.Origin, coordinatePositionX, lineColor);
            drawer.DrawLineSegment(planeCoord.Origin, coordinatePositionY, lineColor);
            drawer.DrawLineSegment(planeCoord.Origin, coordinatePositionZ, lineColor);
            // Axis letters go at the segment ends and the comment goes at the origin, so they do
            // not overlap.
            drawer.DrawText(coordinatePositionX, "X", textColor);
            drawer.DrawText(coordinatePositionY, "Y", textColor);
            drawer.DrawText(coordinatePositionZ, "Z", textColor);
            drawer.DrawText(planeCoord.Origin, comment, textColor);
        }

        public static void DrawPlane(TeklaColor lineColor, TeklaColor textColor)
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
        /// Both endpoints are labelled with red text before the red segment is drawn.
        /// </summary>
        public static void DrawLine(Point p1, Point p2, string comment1, string comment2)
        {
            Point p1_in = p1;
            string comment1_in = comment1;
            DrawPoint(p1_in, comment1_in);
            DrawPoint(p2, comment2);
            DrawLine(p1, p2, red);
        }

        /// <summary>
        /// The color argument sets the segment color, despite the parameter name.
        /// </summary>
        public static void DrawLine(Point p1, Point p2, TeklaColor textColor)
        {
            TeklaDrawer drawer = new TeklaDrawer();
            drawer.DrawLineSegment(p1, p2, textColor);
        }

        public static void DrawLine(Point p1, Point p2)
        {
            DrawLine(p1, p2, red);
        }

        public static void DrawPoint(Point point, string text)
        {
            DrawPoint(point, text, red);
        }

        public static void DrawPoint(Point point, string text, TeklaColor textColor)
        {
            TeklaDrawer drawer = new TeklaDrawer();
            // Each label gets the prefix "o: " to mark a point.
            drawer.DrawText(point, "o: " + text, textColor);
        }

        /// <summary>
        /// Extension method, so a Line can be drawn with line.DrawLine().
        /// </summary>
        public static void DrawLine(this Line line)
        {
            DrawLine(line, UI.red);
        }

        public static void DrawLine(this Line line, TeklaColor color)
        {
            // Both ends start as copies, so line.Origin is not moved.
            Point p1 = new Point(line.Origin);
            Point p2 = new Point(line.Origin);
            // The direction is normalized, so the drawn length does not depend on the magnitude of
            // Direction. Origin (0,0,0) with direction (0,0,5) gives ends (0,0,10000) and
            // (0,0,-10000), a segment 20000 long centered on the origin.
            Vector dirVector = line.Direction.GetNormal();
            p1.X += dirVector.X * 10000.0;
            p1.Y += dirVector.Y * 10000.0;
            p1.Z += dirVector.Z * 10000.0;
            p2.X -= dirVector.X * 10000.0;
            p2.Y -= dirVector.Y * 10000.0;
            p2.Z -= dirVector.Z * 10000.0;
            DrawLine(p1, p2, color);
        }
    }
}
