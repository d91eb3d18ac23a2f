// Part of the stand-in for the CAD host's API: the input (points and objects) a component is inserted with.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Model
{
    public class ComponentInput
    {
        /// <summary>The input points, in the work plane they were given in.</summary>
        internal readonly List<Point> Positions = new List<Point>();

        /// <summary>The input objects.</summary>
        internal readonly List<ModelObject> Objects = new List<ModelObject>();

        /// <summary>The input polygons (copies of their points), in the work plane they were given in.</summary>
        internal readonly List<List<Point>> Polygons = new List<List<Point>>();

        public bool AddInputObject(ModelObject modelObject)
        {
            if (modelObject == null) return false;
            Objects.Add(modelObject);
            return true;
        }

        public bool AddInputPolygon(Polygon polygon)
        {
            if (polygon == null) return false;
            Polygons.Add(polygon.Points.Cast<Point>().Select(p => new Point(p)).ToList());
            return true;
        }

        public bool AddOneInputPosition(Point point)
        {
            if (point == null) return false;
            Positions.Add(new Point(point));
            return true;
        }

        /// <summary>The input items: the input objects as one item (an ArrayList of them), then each point, then each polygon (an ArrayList of its points).</summary>
        public IEnumerator GetEnumerator()
        {
            var items = new List<InputItem>();
            if (Objects.Count > 0) items.Add(new InputItem(new ArrayList(Objects)));
            items.AddRange(Positions.Select(p => new InputItem(new Point(p))));
            items.AddRange(Polygons.Select(polygon => new InputItem(new ArrayList(polygon.Select(p => new Point(p)).ToList()))));
            return items.GetEnumerator();
        }
    }
}
