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
    }
}
