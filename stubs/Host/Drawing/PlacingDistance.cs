// Part of the stand-in for the CAD host's API: how far automatic placing may move a text.
namespace Tekla.Structures.Drawing
{
    public class PlacingDistance
    {
        public double MinimalDistance { get; set; }

        public double SearchMargin { get; set; }
    }
}
