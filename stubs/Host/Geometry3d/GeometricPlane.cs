// Part of the stand-in for the CAD host's API: an infinite plane (origin and normal).
namespace Tekla.Structures.Geometry3d
{
    public class GeometricPlane
    {
        public Point Origin;
        public Vector Normal;

        public GeometricPlane() : this(new Point(), new Vector(0, 0, 1)) { }

        public GeometricPlane(Point origin, Vector normal)
        {
            Origin = new Point(origin);
            Normal = new Vector(normal);
        }

        public GeometricPlane(Point origin, Vector xAxis, Vector yAxis) : this(origin, Vector.Cross(xAxis, yAxis)) { }

        public GeometricPlane(CoordinateSystem coordinateSystem)
            : this(coordinateSystem.Origin, coordinateSystem.AxisX, coordinateSystem.AxisY) { }

        public Vector GetNormal()
        {
            Vector normal = new Vector(Normal);
            normal.Normalize();
            return normal;
        }
    }
}
