// Part of the stand-in for the CAD host's API: the selection in the drawing list: the drawings
// marked selected="true" in model.xml.
using System.Linq;

namespace Tekla.Structures.Drawing.UI
{
    public class DrawingSelector
    {
        internal DrawingSelector()
        {
        }

        /// <summary>The selected drawings, in file order.</summary>
        public DrawingEnumerator GetSelected()
        {
            return new DrawingEnumerator(DrawingStore.LoadAll<Drawing>(DrawingStore.Drawings.Where(e => (string)e.Attribute("selected") == "true")));
        }
    }
}
