// Part of the stand-in for the CAD host's API: a weld along a polygon between two parts.
namespace Tekla.Structures.Model
{
    public class PolygonWeld : BaseWeld
    {
        public Polygon Polygon = new Polygon();
    }
}
