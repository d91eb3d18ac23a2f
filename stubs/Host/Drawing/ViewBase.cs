// Part of the stand-in for the CAD host's API: the base of views and of a drawing's sheet; lists
// the drawing objects stored in it.
using System.Linq;
using System.Xml.Linq;

namespace Tekla.Structures.Drawing
{
    public abstract class ViewBase : DrawingObject
    {
        protected ViewBase()
        {
        }

        protected ViewBase(ViewBase parent) : base(parent)
        {
        }

        internal override string ElementName
        {
            get { return DrawingStore.ViewElement; }
        }

        /// <summary>The view or sheet of a stored &lt;view&gt; or &lt;drawing&gt; element.</summary>
        internal static ViewBase Of(XElement element)
        {
            if (element == null) return null;
            if (element.Name == DrawingStore.DrawingElement) return new ContainerView(DrawingStore.IdOf(element));
            return DrawingStore.Load(element) as ViewBase;
        }

        /// <summary>The objects (and views) stored directly in this view.</summary>
        public DrawingObjectEnumerator GetObjects()
        {
            XElement stored = StoredElement;
            return new DrawingObjectEnumerator(stored == null ? Enumerable.Empty<XElement>()
                : stored.Elements().Where(e => e.Name == DrawingStore.ObjectElement || e.Name == DrawingStore.ViewElement));
        }

        /// <summary>Every object and view stored in this view (those of its views included) of one of the types.</summary>
        public DrawingObjectEnumerator GetAllObjects(System.Type[] types)
        {
            XElement stored = StoredElement;
            return new DrawingObjectEnumerator(stored == null ? Enumerable.Empty<XElement>()
                : stored.Descendants().Where(e => (e.Name == DrawingStore.ObjectElement || e.Name == DrawingStore.ViewElement)
                    && types.Any(t => t.IsAssignableFrom(DrawingStore.TypeOf((string)e.Attribute("type") ?? "View") ?? typeof(void)))));
        }

        /// <summary>Every object and view stored in this view (those of its views included) of the type.</summary>
        public DrawingObjectEnumerator GetAllObjects(System.Type type)
        {
            return GetAllObjects(new[] { type });
        }

        /// <summary>Every object and view stored in this view, those of its views included.</summary>
        public DrawingObjectEnumerator GetAllObjects()
        {
            XElement stored = StoredElement;
            return new DrawingObjectEnumerator(stored == null ? Enumerable.Empty<XElement>()
                : stored.Descendants().Where(e => e.Name == DrawingStore.ObjectElement || e.Name == DrawingStore.ViewElement));
        }
    }
}
