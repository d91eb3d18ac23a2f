using Tekla.Structures.Geometry3d;
using Polygon = Tekla.Structures.Model.Polygon;

namespace CS_Investigating_cuts_and_niches_m034
{
    /// <summary>The plane of a face polygon (see PartHandler.GetPlaneFromPolygon); null for fewer than three points.</summary>
    public class PlaneFromPolygon
    {
        public GeometricPlane plane;

        public PlaneFromPolygon(Polygon polygon)
        {
            plane = PartHandler.GetPlaneFromPolygon(polygon);
        }
    }
}
