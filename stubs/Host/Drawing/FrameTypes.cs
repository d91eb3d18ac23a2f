// Part of the stand-in for the CAD host's API: frames around texts and marks.
namespace Tekla.Structures.Drawing
{
    public enum FrameTypes
    {
        None,
        Sharpened,
    }
}
