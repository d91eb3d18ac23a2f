// Part of the stand-in for the CAD host's API: the base of the objects placed in a view (or on a
// drawing's sheet). Insert stores the object as an <object> child of its view's element; as the
// host, it refuses (false) an object whose view belongs to a drawing that is not the open one.
using System.Linq;
using System.Xml.Linq;
using Tekla.Structures.Model;

namespace Tekla.Structures.Drawing
{
    public abstract class DrawingObject : DatabaseObject
    {
        /// <summary>The view (or sheet) the object belongs to.</summary>
        internal ViewBase ParentView;

        protected DrawingObject()
        {
        }

        protected DrawingObject(ViewBase view)
        {
            ParentView = view;
        }

        /// <summary>The element name the object is stored under.</summary>
        internal virtual string ElementName
        {
            get { return DrawingStore.ObjectElement; }
        }

        internal override void ReadFrom(XElement element)
        {
            base.ReadFrom(element);
            XElement parent = element.Parent;
            if (parent != null && (parent.Name == DrawingStore.ViewElement || parent.Name == DrawingStore.DrawingElement))
                ParentView = ViewBase.Of(parent);
        }

        public override bool Insert()
        {
            XElement parent = ParentView == null ? null : ParentView.StoredElement;
            if (parent == null || DrawingStore.DrawingOf(parent) != DrawingStore.ActiveDrawing) return false;
            int id = ModelStore.NewId();
            XElement element = DrawingStore.Write(this, ElementName, id);
            parent.Add(element);
            StoredId = id;
            return true;
        }

        public ViewBase GetView()
        {
            return ParentView;
        }

        public Drawing GetDrawing()
        {
            XElement drawing = DrawingStore.DrawingOf(StoredElement ?? (ParentView == null ? null : ParentView.StoredElement));
            return DrawingStore.Load(drawing) as Drawing;
        }
    }
}
