// Part of the stand-in for the CAD host's API: a group of equal bars: the first bar along its
// polygon's points (<point> children), the others the same bar moved from StartPoint towards
// EndPoint every Spacing, as far as EndPoint (one bar when Spacing is 0). Given Polygons, the first
// bar is the first polygon; with two or more polygons the bars run from the first to the last one
// (each bar's points in between, a tapered group), otherwise from StartPoint towards EndPoint. The
// gaps are then the Spacings in turn (for an exact number, Spacings[0] bars spread evenly), and the
// excluded first or last bar is left out.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Model
{
    public class RebarGroup : BaseRebarGroup
    {
        public Polygon Polygon = new Polygon();

        // Size stands in BaseRebarGroup, where callers read it from any bar group.

        public Point StartPoint = new Point();

        public Point EndPoint = new Point();

        public double Spacing;

        public ArrayList Polygons = new ArrayList();

        public ArrayList Spacings = new ArrayList();

        public ArrayList RadiusValues = new ArrayList();

        public RebarGroupSpacingTypeEnum SpacingType;

        public ExcludeTypeEnum ExcludeType;

        public RebarHookData StartHook = new RebarHookData();

        public RebarHookData EndHook = new RebarHookData();

        /// <summary>How far the bars lie from the plane they are given in (kept with the group).</summary>
        public double FromPlaneOffset;

        internal override List<List<Point>> Bars()
        {
            List<Point> first = (Polygons.Count > 0 ? (Polygon)Polygons[0] : Polygon).Points.OfType<Point>().ToList();
            var bars = new List<List<Point>> { first };
            List<Point> last = Polygons.Count > 1 ? ((Polygon)Polygons[Polygons.Count - 1]).Points.OfType<Point>().ToList() : null;
            if (last != null && last.Count == first.Count && first.Count > 0)
            {
                double span = Distance.PointToPoint(first[0], last[0]);
                foreach (double offset in Offsets(span))
                    bars.Add(first.Select((p, i) => new Point(p.X + (last[i].X - p.X) * offset / span,
                        p.Y + (last[i].Y - p.Y) * offset / span, p.Z + (last[i].Z - p.Z) * offset / span)).ToList());
            }
            else
            {
                double length = Distance.PointToPoint(StartPoint, EndPoint);
                Vector direction = new Vector(EndPoint - StartPoint);
                if (length > 0.0) direction.Normalize();
                foreach (double offset in Offsets(length))
                    bars.Add(first.Select(p => new Point(p.X + direction.X * offset, p.Y + direction.Y * offset, p.Z + direction.Z * offset)).ToList());
            }
            if (bars.Count > 1 && (ExcludeType == ExcludeTypeEnum.EXCLUDE_TYPE_LAST || ExcludeType == ExcludeTypeEnum.EXCLUDE_TYPE_BOTH)) bars.RemoveAt(bars.Count - 1);
            if (bars.Count > 1 && (ExcludeType == ExcludeTypeEnum.EXCLUDE_TYPE_FIRST || ExcludeType == ExcludeTypeEnum.EXCLUDE_TYPE_BOTH)) bars.RemoveAt(0);
            return bars;
        }

        /// <summary>The distances of the bars after the first from the first one, as far as length.</summary>
        private List<double> Offsets(double length)
        {
            var offsets = new List<double>();
            if (length <= 0.0) return offsets;
            if (SpacingType == RebarGroupSpacingTypeEnum.SPACING_TYPE_EXACT_NUMBER && Spacings.Count > 0)
            {
                int number = (int)Convert.ToDouble(Spacings[0]);
                for (int i = 1; i < number; i++) offsets.Add(length * i / (number - 1));
                return offsets;
            }
            if (Spacings.Count > 0)
            {
                double at = 0.0;
                foreach (object spacing in Spacings)
                {
                    at += Convert.ToDouble(spacing);
                    if (at > length + 0.001) break;
                    offsets.Add(at);
                }
                return offsets;
            }
            if (Spacing <= 0.0) return offsets;
            for (double offset = Spacing; offset <= length + 0.001; offset += Spacing)
                offsets.Add(offset);
            return offsets;
        }
    }
}
