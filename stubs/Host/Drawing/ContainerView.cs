// Part of the stand-in for the CAD host's API: a drawing's sheet. Its element is the <drawing>
// element itself; its views are the drawing's <view> children.
using System.Linq;
using System.Xml.Linq;

namespace Tekla.Structures.Drawing
{
    public class ContainerView : ViewBase
    {
        internal ContainerView()
        {
        }

        internal ContainerView(int drawingId)
        {
            StoredId = drawingId;
        }

        /// <summary>The sheet is the drawing's element; the sheet's own members are not stored.</summary>
        public override bool Select()
        {
            return StoredElement != null;
        }

        public override bool Modify()
        {
            return StoredElement != null;
        }

        public override bool Delete()
        {
            return false;
        }

        public override bool Insert()
        {
            return false;
        }

        /// <summary>The views of the sheet.</summary>
        public DrawingObjectEnumerator GetViews()
        {
            XElement stored = StoredElement;
            return new DrawingObjectEnumerator(stored == null ? Enumerable.Empty<XElement>() : stored.Elements(DrawingStore.ViewElement));
        }

        /// <summary>Every view of the sheet, those inside views included.</summary>
        public DrawingObjectEnumerator GetAllViews()
        {
            XElement stored = StoredElement;
            return new DrawingObjectEnumerator(stored == null ? Enumerable.Empty<XElement>() : stored.Descendants(DrawingStore.ViewElement));
        }
    }
}
