// Part of the stand-in for the CAD host's API: the hatch filling a polygon (pattern name, colour,
// angle and scales).
namespace Tekla.Structures.Drawing
{
    public class HatchAttributes
    {
        public string Name { get; set; } = string.Empty;

        public DrawingColors Color { get; set; } = DrawingColors.Black;

        /// <summary>Angle of the hatch in degrees.</summary>
        public double Angle { get; set; }

        public double ScaleX { get; set; } = 1.0;

        public double ScaleY { get; set; } = 1.0;
    }
}
