// Part of the stand-in for the CAD host's API: whether a text may be moved by automatic placing.
namespace Tekla.Structures.Drawing
{
    public class PlacingAttributes
    {
        public bool IsFixed { get; set; }

        public PlacingDistance PlacingDistance { get; set; } = new PlacingDistance();
    }
}
