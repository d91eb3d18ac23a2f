// Part of the stand-in for the CAD host's API: the font of a text.
namespace Tekla.Structures.Drawing
{
    public class FontAttributes
    {
        public DrawingColors Color { get; set; } = DrawingColors.Black;

        public string Name { get; set; } = string.Empty;

        /// <summary>Text height on the paper.</summary>
        public double Height { get; set; } = 2.5;

        public bool Bold { get; set; }

        public bool Italic { get; set; }
    }
}
