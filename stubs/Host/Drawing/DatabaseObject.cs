// Part of the stand-in for the CAD host's API: the base of drawings, views and drawing objects.
// Modify, Delete and Select work on their elements in model.xml (see DrawingStore).
using System;
using System.Linq;
using System.Xml.Linq;
using Tekla.Structures.Model;

namespace Tekla.Structures.Drawing
{
    public abstract class DatabaseObject
    {
        /// <summary>The id of the stored element; 0 until the object is inserted or read from the store.</summary>
        internal int StoredId;

        /// <summary>The stored element of this object, or null when it is not in the store.</summary>
        internal virtual XElement StoredElement
        {
            get { return DrawingStore.Find(StoredId); }
        }

        /// <summary>Sets the object from its stored element.</summary>
        internal virtual void ReadFrom(XElement element)
        {
            StoredId = DrawingStore.IdOf(element);
            ObjectXml.ReadObject(element, this, null);
        }

        public virtual bool Insert()
        {
            return false;
        }

        /// <summary>Writes the members again; children (views, objects) and the active mark stay.</summary>
        public virtual bool Modify()
        {
            XElement stored = StoredElement;
            if (stored == null) return false;
            XElement element = DrawingStore.Write(this, stored.Name.LocalName, StoredId);
            element.Add(stored.Elements().Where(e => e.Name != "point"));
            foreach (XAttribute attribute in stored.Attributes().Where(a => a.Name == "active" || a.Name == "selected"))
                element.SetAttributeValue(attribute.Name, attribute.Value);
            stored.ReplaceWith(element);
            return true;
        }

        public virtual bool Delete()
        {
            XElement stored = StoredElement;
            if (stored == null) return false;
            stored.Remove();
            return true;
        }

        /// <summary>Reads the object again from the store; false when it is not there (or of another type).</summary>
        public virtual bool Select()
        {
            XElement stored = StoredElement;
            Type storedType = stored == null ? null : DrawingStore.TypeOf((string)stored.Attribute("type") ?? "View");
            if (storedType == null || !GetType().IsAssignableFrom(storedType)) return false;
            ReadFrom(stored);
            return true;
        }

        /// <summary>True when both objects are the same stored object.</summary>
        public bool IsSameDatabaseObject(DatabaseObject other)
        {
            return other != null && StoredId > 0 && other.StoredId == StoredId;
        }
    }
}
