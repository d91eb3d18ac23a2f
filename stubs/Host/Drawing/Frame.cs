// Part of the stand-in for the CAD host's API: the frame of a text or mark.
namespace Tekla.Structures.Drawing
{
    public class Frame
    {
        public FrameTypes Type { get; set; } = FrameTypes.None;

        public DrawingColors Color { get; set; } = DrawingColors.Black;
    }
}
