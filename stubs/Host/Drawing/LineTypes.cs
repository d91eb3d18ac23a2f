// Part of the stand-in for the CAD host's API: the types of drawn lines.
namespace Tekla.Structures.Drawing
{
    public enum LineTypes
    {
        SolidLine,
        DashedLine,
        SlashedLine,
        DashDot,
        DottedLine,
        DashDoubleDot,
        SlashDash,
    }
}
