// Part of the stand-in for the CAD host's API: a radial curved dimension in a view through the
// points given (view coordinates), at a distance from them; stored with its points as <point> children.
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Drawing
{
    public class CurvedDimensionRadial : DrawingObject
    {
        private CurvedDimensionRadial()
        {
        }

        public CurvedDimensionRadial(ViewBase view, Point point1, Point point2, Point point3, Point point4, Point point5, double distance,
            CurvedDimensionSetRadial.CurvedDimensionSetRadialAttributes attributes) : base(view)
        {
            Points = new PointList();
            foreach (Point point in new[] { point1, point2, point3, point4, point5 })
                Points.Add(new Point(point));
            Distance = distance;
            if (attributes != null) Attributes = attributes;
        }

        public PointList Points { get; set; } = new PointList();

        public double Distance { get; set; }

        public CurvedDimensionSetRadial.CurvedDimensionSetRadialAttributes Attributes { get; set; } = new CurvedDimensionSetRadial.CurvedDimensionSetRadialAttributes();
    }
}
