using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Tekla.Structures.Geometry3d;
using TSM = Tekla.Structures.Model;

namespace pelnovel
{
    /// <summary>
    /// Switches the model's work plane and carries registered points and model objects along:
    /// the point objects are transformed in place into the new plane's coordinates, the model
    /// objects are read again from the model. Begin is given in the current plane's coordinates
    /// (Begin after Begin goes on from the plane set last); each End undoes one Begin, returning to
    /// the plane that was current before it (the parts pair them: 018, 055, 056).
    /// </summary>
    public class SetPlane
    {
        private readonly TSM.Model model;
        private readonly List<object> points = new List<object>();
        private readonly List<TSM.ModelObject> modelObjects = new List<TSM.ModelObject>();
        private readonly Stack<TSM.TransformationPlane> previous = new Stack<TSM.TransformationPlane>();

        public SetPlane(TSM.Model model)
        {
            this.model = model;
        }

        public void Begin(CoordinateSystem coordinateSystem)
        {
            TSM.WorkPlaneHandler handler = model.GetWorkPlaneHandler();
            TSM.TransformationPlane current = handler.GetCurrentTransformationPlane();
            previous.Push(current);
            Matrix toGlobal = current.TransformationMatrixToGlobal;
            Point origin = toGlobal.Transform(coordinateSystem.Origin);
            // A beam's X axis is as long as the beam: its direction alone turns the plane.
            Vector directionX = new Vector(coordinateSystem.AxisX);
            directionX.Normalize();
            Point axisX = toGlobal.Transform(coordinateSystem.Origin + directionX) - origin;
            Point axisY = toGlobal.Transform(coordinateSystem.Origin + coordinateSystem.AxisY) - origin;
            SwitchTo(current, new TSM.TransformationPlane(new CoordinateSystem(origin, new Vector(axisX), new Vector(axisY))));
        }

        public void Begin(Point origin, Vector axisX, Vector axisY)
        {
            Begin(new CoordinateSystem(origin, axisX, axisY));
        }

        /// <summary>Returns to the plane current before the last Begin not yet ended; without one it does nothing.</summary>
        public void End()
        {
            if (previous.Count == 0)
            {
                return;
            }
            TSM.TransformationPlane current = model.GetWorkPlaneHandler().GetCurrentTransformationPlane();
            SwitchTo(current, previous.Pop());
        }

        public void AddPoints(params Point[] newPoints)
        {
            points.AddRange(newPoints);
        }

        /// <summary>Registers the points of the list (and of lists and polygons nested in it).</summary>
        public void AddArrayList(ArrayList list)
        {
            points.Add(list);
        }

        public void AddPolygons(params TSM.Polygon[] polygons)
        {
            points.AddRange(polygons);
        }

        public void AddModelObjects(params TSM.ModelObject[] objects)
        {
            modelObjects.AddRange(objects);
        }

        /// <summary>Unregisters the given points; called without points it unregisters all of them.</summary>
        public void RemovePoints(params Point[] oldPoints)
        {
            if (oldPoints.Length == 0)
            {
                RemoveAllPoints();
                return;
            }
            foreach (Point point in oldPoints)
            {
                points.RemoveAll(item => ReferenceEquals(item, point));
            }
        }

        public void RemoveAllPoints()
        {
            points.Clear();
        }

        public void RemoveModelObjects(params TSM.ModelObject[] objects)
        {
            foreach (TSM.ModelObject modelObject in objects)
            {
                modelObjects.RemoveAll(item => ReferenceEquals(item, modelObject));
            }
        }

        public void RemoveAllModelObjects()
        {
            modelObjects.Clear();
        }

        private void SwitchTo(TSM.TransformationPlane from, TSM.TransformationPlane to)
        {
            model.GetWorkPlaneHandler().SetCurrentTransformationPlane(to);
            Matrix matrix = from.TransformationMatrixToGlobal * to.TransformationMatrixToLocal;
            HashSet<Point> done = new HashSet<Point>(new ReferenceComparer());
            foreach (object item in points)
            {
                Transform(item, matrix, done);
            }
            foreach (TSM.ModelObject modelObject in modelObjects)
            {
                modelObject.Select();
            }
        }

        /// <summary>Moves each point object once, however often it is registered.</summary>
        private static void Transform(object item, Matrix matrix, HashSet<Point> done)
        {
            Point point = item as Point;
            if (point != null)
            {
                if (done.Add(point))
                {
                    Geo.CopyPointPosition(point, matrix.Transform(point));
                }
                return;
            }
            TSM.Polygon polygon = item as TSM.Polygon;
            IEnumerable list = polygon != null ? polygon.Points : item as IEnumerable;
            if (list != null)
            {
                foreach (object element in list)
                {
                    Transform(element, matrix, done);
                }
            }
        }

        private class ReferenceComparer : IEqualityComparer<Point>
        {
            public bool Equals(Point x, Point y)
            {
                return ReferenceEquals(x, y);
            }

            public int GetHashCode(Point point)
            {
                return RuntimeHelpers.GetHashCode(point);
            }
        }
    }
}
