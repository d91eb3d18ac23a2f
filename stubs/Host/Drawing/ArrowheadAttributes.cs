// Part of the stand-in for the CAD host's API: the arrowhead of a text.
namespace Tekla.Structures.Drawing
{
    public class ArrowheadAttributes
    {
        public ArrowheadPositions ArrowPosition { get; set; } = ArrowheadPositions.None;

        /// <summary>Arrowhead size on the paper.</summary>
        public double Height { get; set; }

        public double Width { get; set; }
    }
}
