// Part of the stand-in for the CAD host's API: a surface treatment (tiles, finish) laid on a part's face within a polygon.
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Model
{
    public class SurfaceTreatment : ModelObject
    {
        public enum SurfaceTypeEnum { CONCRETE_FINISH, MIX, TILE_SURFACE, STEEL_FINISH }

        public Part Father;
        public Contour Polygon = new Contour();
        public Point StartPoint = new Point();
        public Point EndPoint = new Point();
        public SurfaceTypeEnum Type = SurfaceTypeEnum.CONCRETE_FINISH;
        public string Name = string.Empty;
        public string Class = string.Empty;
        public Material Material = new Material();
        public Position Position = new Position();
        public double Thickness;
        public bool CutByFatherBooleans;
    }
}
