// Part of the stand-in for the CAD host's API: makes straight dimension sets in a view.
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;

namespace Tekla.Structures.Drawing
{
    public class StraightDimensionSetHandler
    {
        /// <summary>
        /// Stores a set in the view with one dimension between each two following points (view
        /// coordinates), all drawn the distance off them towards the up direction; null when the
        /// view is not stored or fewer than two points are given.
        /// </summary>
        public StraightDimensionSet CreateDimensionSet(ViewBase view, PointList pointList, Vector upDirection, double distance,
            StraightDimensionSet.StraightDimensionSetAttributes attributes)
        {
            if (pointList == null || pointList.Count < 2) return null;
            var set = new StraightDimensionSet(view, attributes);
            if (!set.Insert()) return null;
            for (int i = 1; i < pointList.Count; i++)
            {
                var dimension = new StraightDimension(view, pointList[i - 1], pointList[i], upDirection, distance, set.Attributes);
                set.StoredElement.Add(DrawingStore.Write(dimension, DrawingStore.ObjectElement, ModelStore.NewId()));
            }
            return set;
        }
    }
}
