// Part of the stand-in for the CAD host's API: selects stored model objects by type or place.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Model
{
    public class ModelObjectSelector
    {
        internal ModelObjectSelector() { }

        internal static IEnumerable<ModelObject> All(Func<XElement, bool> filter)
        {
            return ModelStore.Objects.Where(filter).ToList().Select(ObjectXml.Load).Where(o => o != null);
        }

        public ModelObjectEnumerator GetAllObjects()
        {
            return new ModelObjectEnumerator(All(e => true));
        }

        /// <summary>The objects of the kind; the enum name is the type name in capitals (CONTOURPLATE: ContourPlate).</summary>
        public ModelObjectEnumerator GetAllObjectsWithType(ModelObject.ModelObjectEnum type)
        {
            string wanted = type.ToString().Replace("_", string.Empty);
            return new ModelObjectEnumerator(All(e => string.Equals(((string)e.Attribute("type") ?? string.Empty).Replace("_", string.Empty), wanted, StringComparison.OrdinalIgnoreCase)));
        }

        /// <summary>The objects of the kind that pass the selection filter of that name (see Operation.ObjectMatchesToFilter); an unknown filter gives none.</summary>
        public ModelObjectEnumerator GetFilteredObjectsWithType(ModelObject.ModelObjectEnum type, string filterName)
        {
            var passed = new List<ModelObject>();
            ModelObjectEnumerator all = GetAllObjectsWithType(type);
            while (all.MoveNext())
                if (Operations.Operation.ObjectMatchesToFilter(all.Current, filterName)) passed.Add(all.Current);
            return new ModelObjectEnumerator(passed);
        }

        public ModelObjectEnumerator GetAllObjectsWithType(Type[] types)
        {
            return new ModelObjectEnumerator(All(e => true).Where(o => types.Any(t => t.IsInstanceOfType(o))));
        }

        /// <summary>The objects that pass the selection filter of that name (see Operation.ObjectMatchesToFilter); none without its file.</summary>
        public ModelObjectEnumerator GetObjectsByFilterName(string filterName)
        {
            return new ModelObjectEnumerator(All(e => true).Where(o => Operations.Operation.ObjectMatchesToFilter(o, filterName)));
        }

        /// <summary>The parts whose bounding box meets the box, and the loads whose placing points' box meets it (corners in the current work plane).</summary>
        public ModelObjectEnumerator GetObjectsByBoundingBox(Point minPoint, Point maxPoint)
        {
            Matrix toGlobal = ModelStore.ToGlobal;
            AABB box = new AABB(toGlobal.Transform(minPoint), toGlobal.Transform(minPoint));
            foreach (Point corner in Corners(minPoint, maxPoint)) box = box + toGlobal.Transform(corner);
            return new ModelObjectEnumerator(All(e => true).Where(o =>
            {
                Load load = o as Load;
                if (load != null)
                {
                    List<Point> points = load.PlacingPoints.Select(p => toGlobal.Transform(p)).ToList();
                    return points.Count > 0 && points.Aggregate(new AABB(points[0], points[0]), (b, p) => b + p).Collide(box);
                }
                Part part = o as Part;
                Part global = part == null ? null : part.GlobalCopy();
                return global != null && global.GlobalBox().Collide(box);
            }));
        }

        private static IEnumerable<Point> Corners(Point a, Point b)
        {
            foreach (double x in new[] { a.X, b.X })
                foreach (double y in new[] { a.Y, b.Y })
                    foreach (double z in new[] { a.Z, b.Z })
                        yield return new Point(x, y, z);
        }
    }
}
