// Part of the stand-in for the CAD host's API: the model views; there is no view to zoom, so
// zooming succeeds and shows nothing, and no view is visible. The representation set and the box
// zoomed to last are kept.
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Model.UI
{
    public class ViewHandler
    {
        /// <summary>The name of the object representation set last (null before any).</summary>
        public static string CurrentRepresentation { get; private set; }

        /// <summary>The box zoomed to last (null before any).</summary>
        public static AABB ZoomedBox { get; private set; }

        public static bool ZoomToBoundingBox(AABB box)
        {
            ZoomedBox = box;
            return true;
        }

        public static ModelViewEnumerator GetVisibleViews()
        {
            return new ModelViewEnumerator(new List<View>());
        }

        public static bool SetRepresentation(string name)
        {
            CurrentRepresentation = name;
            return true;
        }
    }
}
