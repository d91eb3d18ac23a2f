// Part of the stand-in for the CAD host's API: the selection in the open drawing: the views and
// drawing objects marked selected="true" in model.xml.
using System.Linq;
using System.Xml.Linq;

namespace Tekla.Structures.Drawing.UI
{
    public class DrawingObjectSelector
    {
        internal DrawingObjectSelector()
        {
        }

        /// <summary>The selected views and objects of the open drawing (none when no drawing is open).</summary>
        public DrawingObjectEnumerator GetSelected()
        {
            XElement drawing = DrawingStore.ActiveDrawing;
            return new DrawingObjectEnumerator(drawing == null ? Enumerable.Empty<XElement>()
                : drawing.Descendants().Where(e => (e.Name == DrawingStore.ViewElement || e.Name == DrawingStore.ObjectElement)
                    && (string)e.Attribute("selected") == "true"));
        }

        /// <summary>Clears the selection of the open drawing.</summary>
        public bool UnselectAllObjects()
        {
            XElement drawing = DrawingStore.ActiveDrawing;
            if (drawing == null) return false;
            foreach (XElement element in drawing.Descendants().Where(e => e.Attribute("selected") != null).ToList())
                element.SetAttributeValue("selected", null);
            return true;
        }

        /// <summary>Adds the stored view or object to the selection.</summary>
        public bool SelectObject(DrawingObject drawingObject)
        {
            XElement stored = drawingObject == null ? null : drawingObject.StoredElement;
            if (stored == null) return false;
            stored.SetAttributeValue("selected", "true");
            return true;
        }

        /// <summary>Adds the stored views and objects of the list to the selection (the stand-in keeps no selection history).</summary>
        public bool SelectObjects(System.Collections.ArrayList drawingObjects, bool extendSelection)
        {
            bool all = drawingObjects != null;
            if (drawingObjects != null)
                foreach (object item in drawingObjects) all &= SelectObject(item as DrawingObject);
            return all;
        }
    }
}
