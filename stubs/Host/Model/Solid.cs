// Part of the stand-in for the CAD host's API: the plain solid of a part: a box along a beam's axis
// sized from its profile (height, width), a prism for a contour plate (contour and thickness), a
// box per segment of a polybeam; a beam's box has the hollow cores that its profile's catalog entry
// gives. Faces, loops and vertices, and intersections with lines and planes, are computed on it for
// real, in the work plane current at each call; MinimumPoint and MaximumPoint stay as they were
// in the work plane current when the solid was taken.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Solid;

namespace Tekla.Structures.Model
{
    public class Solid
    {
        public enum SolidCreationTypeEnum { NORMAL, RAW, PLANECUTTED, FITTED, NORMAL_WITHOUT_EDGECHAMFERS }

        private const double Tolerance = 1e-6;

        private readonly List<Face> globalFaces;

        private TransformationPlane facesPlane;
        private List<Face> localFaces;

        /// <summary>The faces in the current work plane (worked out again when the plane has changed).</summary>
        private List<Face> faces
        {
            get
            {
                if (localFaces == null || !ReferenceEquals(facesPlane, ModelStore.CurrentPlane))
                {
                    facesPlane = ModelStore.CurrentPlane;
                    localFaces = Moved(globalFaces, ModelStore.ToLocal);
                }
                return localFaces;
            }
        }

        internal Solid(List<Face> globalFaces)
        {
            this.globalFaces = globalFaces;
            List<Point> vertices = faces.SelectMany(f => f.Vertices).ToList();
            minimumPoint = vertices.Count == 0 ? new Point() : new Point(vertices.Min(p => p.X), vertices.Min(p => p.Y), vertices.Min(p => p.Z));
            maximumPoint = vertices.Count == 0 ? new Point() : new Point(vertices.Max(p => p.X), vertices.Max(p => p.Y), vertices.Max(p => p.Z));
        }

        private readonly Point minimumPoint, maximumPoint;

        /// <summary>A new point each time: callers that write into it leave the solid as it is.</summary>
        public Point MinimumPoint { get { return new Point(minimumPoint); } }

        public Point MaximumPoint { get { return new Point(maximumPoint); } }

        public FaceEnumerator GetFaceEnumerator()
        {
            return new FaceEnumerator(faces);
        }

        /// <summary>The points where the segment crosses the solid's faces, in order from its first point.</summary>
        public ArrayList Intersect(LineSegment lineSegment)
        {
            return LineIntersections(lineSegment.Point1, lineSegment.Point2, true);
        }

        /// <summary>The points where the segment between the two points crosses the solid's faces, in order from the first
        /// (the callers reach past the solid when they want the whole crossing: 044, 045, 052, 056).</summary>
        public ArrayList Intersect(Point point1, Point point2)
        {
            return LineIntersections(point1, point2, true);
        }

        /// <summary>The outlines (ArrayLists of points) where the plane through the three points cuts the solid.</summary>
        public ArrayList Intersect(Point point1, Point point2, Point point3)
        {
            return new ArrayList(PlaneSections(point1, point2, point3).Select(l => (object)new ArrayList(l)).ToList());
        }

        /// <summary>One entry (an ArrayList of outlines) per face that the plane through the three points cuts.</summary>
        public IEnumerator IntersectAllFaces(Point point1, Point point2, Point point3)
        {
            var result = new ArrayList();
            GeometricPlane plane = new GeometricPlane(point1, new Vector(point2 - point1), new Vector(point3 - point1));
            foreach (Face face in faces)
            {
                List<LineSegment> segments = FaceSection(face, plane);
                if (segments.Count > 0)
                    result.Add(new ArrayList(segments.Select(s => (object)new ArrayList { new Point(s.Point1), new Point(s.Point2) }).ToList()));
            }
            return result.GetEnumerator();
        }

        private ArrayList LineIntersections(Point point1, Point point2, bool segmentOnly)
        {
            Vector direction = new Vector(point2 - point1);
            var found = new List<KeyValuePair<double, Point>>();
            double length = direction.GetLength();
            if (length == 0.0) return new ArrayList();
            foreach (Face face in faces)
            {
                Vector normal = face.Normal;
                double denominator = Vector.Dot(direction, normal);
                if (Math.Abs(denominator) < Tolerance * length) continue;
                double t = Vector.Dot(new Vector(face.Vertices[0] - point1), normal) / denominator;
                if (segmentOnly && (t < -Tolerance || t > 1.0 + Tolerance)) continue;
                Point point = point1 + direction * t;
                if (!Inside(face, point)) continue;
                if (found.Any(f => Distance.PointToPoint(f.Value, point) < 1e-4)) continue;
                found.Add(new KeyValuePair<double, Point>(t, point));
            }
            return new ArrayList(found.OrderBy(f => f.Key).Select(f => (object)f.Value).ToList());
        }

        /// <summary>Whether a point on the face's plane lies inside or on its loop and not inside a hole (even-odd test in the plane).</summary>
        private static bool Inside(Face face, Point point)
        {
            return InLoop(face, face.Vertices, point) && !face.Holes.Any(hole => InLoop(face, hole, point) && !OnLoop(hole, point));
        }

        private static bool OnLoop(List<Point> loop, Point point)
        {
            return loop.Where((p, i) => Distance.PointToLineSegment(point, new LineSegment(loop[(i + loop.Count - 1) % loop.Count], p)) < 1e-4).Any();
        }

        private static bool InLoop(Face face, List<Point> loop, Point point)
        {
            Vector n = face.Normal;
            // Drop the axis the normal points along most.
            Func<Point, double> u, v;
            if (Math.Abs(n.X) >= Math.Abs(n.Y) && Math.Abs(n.X) >= Math.Abs(n.Z)) { u = p => p.Y; v = p => p.Z; }
            else if (Math.Abs(n.Y) >= Math.Abs(n.Z)) { u = p => p.X; v = p => p.Z; }
            else { u = p => p.X; v = p => p.Y; }
            bool inside = false;
            for (int i = 0, j = loop.Count - 1; i < loop.Count; j = i++)
            {
                if (Distance.PointToLineSegment(point, new LineSegment(loop[j], loop[i])) < 1e-4) return true;
                double ui = u(loop[i]), vi = v(loop[i]), uj = u(loop[j]), vj = v(loop[j]);
                if ((vi > v(point)) != (vj > v(point)) && u(point) < (uj - ui) * (v(point) - vi) / (vj - vi) + ui)
                    inside = !inside;
            }
            return inside;
        }

        /// <summary>The pieces of the face's loop that lie in the plane's cut.</summary>
        private static List<LineSegment> FaceSection(Face face, GeometricPlane plane)
        {
            var segments = new List<LineSegment>();
            Vector n = plane.GetNormal();
            var crossings = new List<Point>();
            foreach (List<Point> loop in new[] { face.Vertices }.Concat(face.Holes))
            {
            double[] side = loop.Select(p => Vector.Dot(new Vector(p - plane.Origin), n)).ToArray();
            if (side.All(s => Math.Abs(s) < Tolerance)) return segments;
            for (int i = 0; i < loop.Count; i++)
            {
                int j = (i + 1) % loop.Count;
                double si = Math.Abs(side[i]) < Tolerance ? 0.0 : side[i], sj = Math.Abs(side[j]) < Tolerance ? 0.0 : side[j];
                if (si == 0.0 && sj == 0.0) { segments.Add(new LineSegment(new Point(loop[i]), new Point(loop[j]))); continue; }
                if (si == 0.0) { crossings.Add(new Point(loop[i])); continue; }
                if (si * sj < 0.0) crossings.Add(loop[i] + new Vector(loop[j] - loop[i]) * (si / (si - sj)));
            }
            }
            if (segments.Count > 0) return segments;
            Vector along = Vector.Cross(face.Normal, n);
            List<Point> sorted = crossings.OrderBy(p => Vector.Dot(new Vector(p), along)).ToList();
            for (int i = 0; i + 1 < sorted.Count; i += 2)
                if (Distance.PointToPoint(sorted[i], sorted[i + 1]) > Tolerance) segments.Add(new LineSegment(sorted[i], sorted[i + 1]));
            return segments;
        }

        private List<List<Point>> PlaneSections(Point point1, Point point2, Point point3)
        {
            GeometricPlane plane = new GeometricPlane(point1, new Vector(point2 - point1), new Vector(point3 - point1));
            List<LineSegment> segments = faces.SelectMany(f => FaceSection(f, plane)).ToList();
            var outlines = new List<List<Point>>();
            while (segments.Count > 0)
            {
                LineSegment first = segments[0];
                segments.RemoveAt(0);
                var outline = new List<Point> { first.Point1, first.Point2 };
                while (true)
                {
                    Point end = outline[outline.Count - 1];
                    int next = segments.FindIndex(s => Distance.PointToPoint(s.Point1, end) < 1e-4 || Distance.PointToPoint(s.Point2, end) < 1e-4);
                    if (next < 0) break;
                    LineSegment segment = segments[next];
                    segments.RemoveAt(next);
                    outline.Add(Distance.PointToPoint(segment.Point1, end) < 1e-4 ? segment.Point2 : segment.Point1);
                }
                if (outline.Count > 2 && Distance.PointToPoint(outline[0], outline[outline.Count - 1]) < 1e-4) outline.RemoveAt(outline.Count - 1);
                outlines.Add(outline);
            }
            return outlines;
        }

        /// <summary>The faces of a prism: the base polygon swept along the vector (outward normals).</summary>
        internal static List<Face> Prism(IList<Point> basePolygon, Vector sweep, Identifier partId)
        {
            var result = new List<Face>();
            List<Point> bottom = basePolygon.Select(p => new Point(p)).ToList();
            if (bottom.Count < 3 || sweep.GetLength() < Tolerance) return result;
            if (Vector.Dot(ContourPlate.ContourNormal(bottom), sweep) < 0.0) bottom.Reverse();
            List<Point> top = bottom.Select(p => p + sweep).ToList();
            Vector up = new Vector(sweep);
            up.Normalize();
            var reversed = new List<Point>(bottom);
            reversed.Reverse();
            result.Add(new Face(up * -1.0, reversed, partId));
            result.Add(new Face(new Vector(up), top, partId));
            for (int i = 0; i < bottom.Count; i++)
            {
                int j = (i + 1) % bottom.Count;
                Vector normal = Vector.Cross(new Vector(bottom[j] - bottom[i]), sweep);
                if (normal.Normalize() == 0.0) continue;
                result.Add(new Face(normal, new List<Point> { bottom[i], bottom[j], top[j], top[i] }, partId));
            }
            return result;
        }

        /// <summary>The faces moved by the matrix (into the current work plane).</summary>
        private static List<Face> Moved(List<Face> globalFaces, Matrix matrix)
        {
            Point origin = matrix.Transform(new Point());
            return globalFaces.Select(f =>
            {
                var face = new Face(new Vector(matrix.Transform(f.Normal) - origin), f.Vertices.Select(matrix.Transform).ToList(), f.OriginPartId);
                foreach (List<Point> hole in f.Holes) face.AddHole(hole.Select(matrix.Transform).ToList());
                return face;
            }).ToList();
        }

        /// <summary>
        /// The faces of a beam's box with the hollow cores of its profile's catalog entry cut through it
        /// (&lt;core y=".." z=".." height=".." width=".."/&gt;: a rectangle about the profile's centre,
        /// y along its height, z along its width): a hole in each end face and four walls facing into the core.
        /// </summary>
        internal static List<Face> WithCores(List<Face> box, XElement profile, Point centre, Vector heightAxis, Vector widthAxis, Vector sweep, Identifier partId)
        {
            if (profile == null || box.Count < 2) return box;
            foreach (XElement core in profile.Elements("core"))
            {
                double y = ModelStore.ParseDouble((string)core.Attribute("y")), z = ModelStore.ParseDouble((string)core.Attribute("z"));
                double h = ModelStore.ParseDouble((string)core.Attribute("height")) / 2, w = ModelStore.ParseDouble((string)core.Attribute("width")) / 2;
                List<Point> section = new[] { h, h, -h, -h }.Zip(new[] { w, -w, -w, w }, (a, b) => centre + heightAxis * (y + a) + widthAxis * (z + b)).ToList();
                List<Face> walls = Prism(section, sweep, partId);
                box[0].AddHole(walls[0].Vertices);
                box[1].AddHole(walls[1].Vertices);
                box.AddRange(walls.Skip(2).Select(f => new Face(f.Normal * -1.0, Enumerable.Reverse(f.Vertices).ToList(), partId)));
            }
            return box;
        }
    }
}
