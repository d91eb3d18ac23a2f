// Part of the stand-in for the CAD host's API: the preferred placing of a mark at its own insertion
// point, stored by its name as the other placings are.
namespace Tekla.Structures.Drawing
{
    public class PointPlacingType : PreferredTextPlacingTypes
    {
        public PointPlacingType() : base("PointPlacing")
        {
        }
    }
}
