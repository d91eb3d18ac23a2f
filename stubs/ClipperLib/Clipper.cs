// Part of the stand-in for the old polygon-clipping library: subject and clip polygons given in
// integers, clipped by the Clipper2 package (even-odd filling, as the old Execute without fill types).
using System.Collections.Generic;
using Clipper2Lib;
using ClipType2 = Clipper2Lib.ClipType;

namespace ClipperLib
{
    public class Clipper
    {
        private readonly Paths64 subjects = new Paths64();
        private readonly Paths64 clips = new Paths64();

        public Clipper(int initOptions = 0)
        {
        }

        public bool AddPolygon(List<IntPoint> pg, PolyType polyType)
        {
            if (pg.Count < 3) return false;
            Path64 path = new Path64(pg.Count);
            foreach (IntPoint point in pg) path.Add(new Point64(point.X, point.Y));
            (polyType == PolyType.ptSubject ? subjects : clips).Add(path);
            return true;
        }

        /// <summary>A closed path is a polygon (the callers add closed paths only).</summary>
        public bool AddPath(List<IntPoint> pg, PolyType polyType, bool Closed)
        {
            return AddPolygon(pg, polyType);
        }

        public bool AddPolygons(List<List<IntPoint>> ppg, PolyType polyType)
        {
            bool result = false;
            foreach (List<IntPoint> pg in ppg)
                result |= AddPolygon(pg, polyType);
            return result;
        }

        public bool Execute(ClipType clipType, List<List<IntPoint>> solution)
        {
            solution.Clear();
            ClipType2 type = clipType == ClipType.ctIntersection ? ClipType2.Intersection
                : clipType == ClipType.ctUnion ? ClipType2.Union
                : clipType == ClipType.ctDifference ? ClipType2.Difference : ClipType2.Xor;
            Paths64 result = Clipper2Lib.Clipper.BooleanOp(type, subjects, clips, FillRule.EvenOdd);
            foreach (Path64 path in result)
            {
                List<IntPoint> polygon = new List<IntPoint>(path.Count);
                foreach (Point64 point in path) polygon.Add(new IntPoint(point.X, point.Y));
                solution.Add(polygon);
            }
            return true;
        }
    }
}
