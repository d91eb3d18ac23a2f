// Part of the stand-in for the CAD host's API: a welded mesh over its contour polygon (<point>
// children, in one plane). Its longitudinal wires run parallel to StartPoint -> EndPoint, every
// LongitudinalSpacing across the contour's extent; its cross wires run across them every
// CrossSpacing. The longitudinal wires come first in the geometries (one wire where a spacing is 0).
// Given LongitudinalDistances or CrossDistances, those wires are at the distances in turn instead.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Model
{
    public class RebarMesh : Reinforcement
    {
        public Polygon Polygon = new Polygon();

        public Point StartPoint = new Point();

        public Point EndPoint = new Point();

        public string LongitudinalSize = string.Empty;

        public string CrossSize = string.Empty;

        public double LongitudinalSpacing;

        public double CrossSpacing;

        public enum RebarMeshTypeEnum { POLYGON_MESH, RECTANGULAR_MESH, BENT_MESH }

        public enum RebarMeshSpacingMethodEnum { SPACING_TYPE_SAME_DISTANCE, SPACING_TYPE_EXACT_SPACINGS }

        public enum RebarMeshCrossBarLocationEnum { LOCATION_TYPE_ABOVE, LOCATION_TYPE_BELOW }

        public RebarMeshTypeEnum MeshType;

        public string CatalogName = string.Empty;

        public double LeftOverhangCross;

        public double LeftOverhangLongitudinal;

        public double RightOverhangCross;

        public double RightOverhangLongitudinal;

        public RebarMeshSpacingMethodEnum LongitudinalSpacingMethod;

        public ArrayList LongitudinalDistances = new ArrayList();

        public ArrayList CrossDistances = new ArrayList();

        public RebarMeshCrossBarLocationEnum CrossBarLocation;

        public ArrayList OnPlaneOffsets = new ArrayList();

        public bool CutByFatherPartCuts;

        internal override List<List<Point>> Bars()
        {
            List<Point> contour = Polygon.Points.OfType<Point>().ToList();
            var bars = new List<List<Point>>();
            if (contour.Count < 3) return bars;
            Vector along = new Vector(EndPoint - StartPoint);
            along.Normalize();
            Vector normal = Vector.Cross(new Vector(contour[1] - contour[0]), new Vector(contour[2] - contour[0]));
            Vector across = Vector.Cross(normal, along);
            across.Normalize();
            List<double> u = contour.Select(p => along.Dot(new Vector(p - StartPoint))).ToList();
            List<double> v = contour.Select(p => across.Dot(new Vector(p - StartPoint))).ToList();
            System.Func<double, double, Point> at = (a, b) => new Point(StartPoint.X + along.X * a + across.X * b,
                StartPoint.Y + along.Y * a + across.Y * b, StartPoint.Z + along.Z * a + across.Z * b);
            foreach (double b in Steps(v.Min(), v.Max(), LongitudinalSpacing, LongitudinalDistances))
                bars.Add(new List<Point> { at(u.Min(), b), at(u.Max(), b) });
            foreach (double a in Steps(u.Min(), u.Max(), CrossSpacing, CrossDistances))
                bars.Add(new List<Point> { at(a, v.Min()), at(a, v.Max()) });
            return bars;
        }

        private static IEnumerable<double> Steps(double from, double to, double spacing, ArrayList distances)
        {
            yield return from;
            if (distances.Count > 0)
            {
                double at = from;
                foreach (object distance in distances)
                    if ((at += Convert.ToDouble(distance)) <= to + 0.001) yield return at;
                yield break;
            }
            if (spacing <= 0.0) yield break;
            for (double value = from + spacing; value <= to + 0.001; value += spacing)
                yield return value;
        }
    }
}
