// Part of the stand-in for the CAD host's API: drawing colours (other numbers are colours too).
namespace Tekla.Structures.Drawing
{
    public enum DrawingColors
    {
        Black = 1,
        Red = 2,
        DarkGreen = 3,
        DarkBlue = 4,
        Brown = 5,
        Orange = 6,
        Magenta = 7,
        Gray = 8,
        Invisible = 0,
        Green = 9,
        Blue = 10,
        Cyan = 11,
        Yellow = 12,
        DarkCyan = 13,
    }
}
