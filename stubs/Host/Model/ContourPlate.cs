// Part of the stand-in for the CAD host's API: a plate given by its contour points.
using System.Collections.Generic;
using System.Linq;
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Model
{
    public class ContourPlate : Part
    {
        public enum ContourPlateTypeEnum { PLATE, SLAB, PANEL, STRIP_FOOTING, PAD_FOOTING }

        public Contour Contour = new Contour();
        public ContourPlateTypeEnum Type = ContourPlateTypeEnum.PLATE;

        public bool AddContourPoint(ContourPoint point)
        {
            Contour.AddContourPoint(point);
            return true;
        }

        internal override IList<Point> DefiningPoints
        {
            get { return Contour.ContourPoints.Cast<Point>().ToList(); }
        }

        /// <summary>The contour swept by the thickness (the profile's height) along its normal: MIDDLE centred, FRONT in front, BEHIND behind, plus the depth offset.</summary>
        internal override List<Tekla.Structures.Solid.Face> GlobalFaces()
        {
            IList<Point> points = DefiningPoints;
            if (points.Count < 3) return new List<Tekla.Structures.Solid.Face>();
            double thickness, width;
            ProfileSize(out thickness, out width);
            Vector normal = ContourNormal(points);
            double start = Position.DepthOffset + (Position.Depth == Position.DepthEnum.MIDDLE ? -thickness / 2 : Position.Depth == Position.DepthEnum.BEHIND ? -thickness : 0.0);
            return Solid.Prism(points.Select(p => p + normal * start).ToList(), normal * thickness, Identifier);
        }

        /// <summary>Origin at the first point, X towards the second, Z the contour's normal (Newell).</summary>
        public override CoordinateSystem GetCoordinateSystem()
        {
            IList<Point> points = DefiningPoints;
            if (points.Count < 2) return new CoordinateSystem();
            Vector normal = ContourNormal(points);
            Vector x = new Vector(points[1] - points[0]);
            x.Normalize();
            Vector y = Vector.Cross(normal, x);
            y.Normalize();
            return new CoordinateSystem(new Point(points[0]), x, y);
        }

        internal static Vector ContourNormal(IList<Point> points)
        {
            Vector normal = new Vector();
            for (int i = 0; i < points.Count; i++)
            {
                Point a = points[i], b = points[(i + 1) % points.Count];
                normal.X += (a.Y - b.Y) * (a.Z + b.Z);
                normal.Y += (a.Z - b.Z) * (a.X + b.X);
                normal.Z += (a.X - b.X) * (a.Y + b.Y);
            }
            if (normal.Normalize() == 0.0) normal = new Vector(0, 0, 1);
            return normal;
        }
    }
}
