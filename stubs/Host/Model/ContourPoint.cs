// Part of the stand-in for the CAD host's API: a point of a contour, with its chamfer.
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Model
{
    public class ContourPoint : Point
    {
        public Chamfer Chamfer = new Chamfer();

        public ContourPoint() { }

        public ContourPoint(Point point, Chamfer chamfer) : base(point)
        {
            Chamfer = chamfer ?? new Chamfer();
        }

        public void SetPoint(Point point)
        {
            X = point.X;
            Y = point.Y;
            Z = point.Z;
        }
    }
}
