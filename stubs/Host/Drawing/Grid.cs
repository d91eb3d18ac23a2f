// Part of the stand-in for the CAD host's API: the grid of a view (its lines are GridLine objects),
// stored as <object type="Grid" Attributes.OffsetAtStartOfLine=".."> in the view, its
// <object type="GridLine"> children the lines.
using System.Linq;
using System.Xml.Linq;

namespace Tekla.Structures.Drawing
{
    public class Grid : DrawingObject
    {
        public class GridAttributes
        {
            /// <summary>The distance of the grid labels beyond the start of the lines.</summary>
            public double OffsetAtStartOfLine { get; set; }
        }

        private Grid()
        {
        }

        public GridAttributes Attributes { get; set; } = new GridAttributes();

        /// <summary>The grid lines (its stored &lt;object type="GridLine"&gt; children).</summary>
        public DrawingObjectEnumerator GetObjects()
        {
            XElement stored = StoredElement;
            return new DrawingObjectEnumerator(stored == null ? Enumerable.Empty<XElement>() : stored.Elements(DrawingStore.ObjectElement));
        }
    }
}
