// Part of the stand-in for the CAD host's API: the colour (and type) of a drawn line.
namespace Tekla.Structures.Drawing
{
    public class LineTypeAttributes
    {
        public DrawingColors Color { get; set; } = DrawingColors.Black;

        public LineTypes Type { get; set; } = LineTypes.SolidLine;
    }
}
