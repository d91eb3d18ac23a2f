/*
 * Draws line segments, text labels and three-axis coordinate markers in the model view through
 * GraphicsDrawer. The overloads only supply defaults (red lines, blue text, a new default
 * CoordinateSystem or an empty caption) and pass on to DrawCoordinateSystem, DrawLine or
 * DrawLabel. Each of these creates its own GraphicsDrawer on every call.
 */
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model.UI;

public static class DrawingHelper  // Класс-помощник для рисования всяческих разностей.
{
    //**************************************** ОБЕСПЕЧЕНИЕ ЦВЕТОВ. *********************************
    public static Color White = new Color(1.0, 1.0, 1.0);
    /// <summary>
    /// Components run from 0.0 to 1.0, so black is all zeros and magenta is full red plus full
    /// blue.
    /// </summary>
    public static Color Black = new Color(0.0, 0.0, 0.0);
    public static Color Blue = new Color(0.0, 0.0, 1.0);
    public static Color Red = new Color(1.0, 0.0, 0.0);
    public static Color Green = new Color(0.0, 1.0, 0.0);
    public static Color Magenta = new Color(1.0, 0.0, 1.0);


    //************************** ОБЛАСТЬ ОТРИСОВКИ КООРДИНАТНЫХ ОСЕЙ **********************************
    public static void DrawCoordinateSystem(CoordinateSystem csIn, Color colorAxesIn, Color colorTextIn, string textIn)
    {
        Vector vectorAxisX = csIn.AxisX;
        Vector vectorAxisY = csIn.AxisY;
        // Z is computed as X cross Y, so it is perpendicular to both and right-handed; parallel X
        // and Y give a zero cross product.
        Vector vectorAxisZ = csIn.AxisX.Cross(csIn.AxisY);

        // Приведем длину осей к 1500.
        vectorAxisX.Normalize(1500.0);
        // Each arm is scaled to 1500 model units whatever the input length; for example an X axis
        // of (2,0,0) ends at Origin + (1500,0,0).
        vectorAxisY.Normalize(1500.0);
        vectorAxisZ.Normalize(1500.0);

        GraphicsDrawer myGD = new GraphicsDrawer();
        // These end points are where the axis lines stop and the X, Y and Z letters are placed.
        Point pointX = new Point(csIn.Origin + vectorAxisX);
        Point pointY = new Point(csIn.Origin + vectorAxisY);
        Point pointZ = new Point(csIn.Origin + vectorAxisZ);

        myGD.DrawLineSegment(csIn.Origin, pointX, colorAxesIn);
        myGD.DrawLineSegment(csIn.Origin, pointY, colorAxesIn);
        myGD.DrawLineSegment(csIn.Origin, pointZ, colorAxesIn);

        myGD.DrawText(pointX, "X", colorTextIn);
        myGD.DrawText(pointY, "Y", colorTextIn);
        myGD.DrawText(pointZ, "Z", colorTextIn);
        myGD.DrawText(csIn.Origin, textIn, colorTextIn);
    }

    /// <summary>Отрисовать заданными цветами координатную плоскость в текущей СК.</summary>
    public static void DrawDefaultCoordinateSystemColored(Color colorAxesIn, Color colorTextIn)
    {
        // A new default CoordinateSystem has its origin at zero and global X and Y axes, so this
        // marks the current coordinates.
        DrawCoordinateSystem(new CoordinateSystem(), colorAxesIn, colorTextIn, "");
    }

    /// <summary>Отрисовать координатную плоскость в текущей СК с подписью.</summary>
    public static void DrawLabeledCoordinateSystem(string textIn)
    {
        DrawCoordinateSystem(new CoordinateSystem(), Red, Blue, textIn);
    }

    /// <summary>Отрисовать координатную плоскость заданной СК.</summary>
    public static void DrawCoordinateSystem(CoordinateSystem csIn)
    {
        DrawCoordinateSystem(csIn, Red, Blue, "");
    }

    /// <summary>Отрисовать координатную плоскость в текущей СК цветами по умолчанию.</summary>
    public static void DrawDefaultCoordinateSystem()
    {
        DrawCoordinateSystem(new CoordinateSystem(), Red, Blue, "");
    }

    /// <summary>Визуализировать линию с отпечатыванием текста по краям</summary>
    public static void DrawLabeledLine(Point start, Point end, string startLabel, string endLabel)
    {
        // Both labels take DrawLabel's red default, and the segment is red as well.
        DrawLabel(start, startLabel);
        DrawLabel(end, endLabel);
        DrawLine(start, end, Red);
    }

    /// <summary>Визуализировать линию заданным цветом.</summary>
    public static void DrawLine(Point start, Point end, Color colorIn)
    {
        GraphicsDrawer myGD = new GraphicsDrawer();
        myGD.DrawLineSegment(start, end, colorIn);
    }

    /// <summary>Визуализировать линию цветом по умолчанию, равным Red.</summary>
    public static void DrawLine(Point start, Point end)
    {
        DrawLine(start, end, Red);
    }

    /// <summary>Дать по-умолчанию цвет, равный Red.</summary>
    public static void DrawLabel(Point point, string text)
    {
        DrawLabel(point, text, Red);
    }

    /// <summary>Визуализировать текст.</summary>
    public static void DrawLabel(Point point, string text, Color colorIn)
    {
        GraphicsDrawer myGD = new GraphicsDrawer();
        // Each label gets a leading underscore, so "A" shows as "_A".
        myGD.DrawText(point, "_" + text, colorIn);
    }
}
