// Part of the stand-in for the CAD host's API: the base of drawings, views and drawing objects.
// Modify, Delete and Select work on their elements in model.xml (see DrawingStore); user
// attributes are their <uda name value/> children.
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

        /// <summary>Stores the user attribute as a &lt;uda name value/&gt; child; false when the object is not stored.</summary>
        public bool SetUserProperty(string name, string value)
        {
            XElement stored = StoredElement;
            if (stored == null || name == null) return false;
            XElement existing = stored.Elements("uda").FirstOrDefault(e => (string)e.Attribute("name") == name);
            var entry = new XElement("uda", new XAttribute("name", name), new XAttribute("value", value ?? string.Empty));
            if (existing != null) existing.ReplaceWith(entry);
            else stored.Add(entry);
            return true;
        }

        /// <summary>The stored user attribute; false (value unchanged) when the object has none of the name.</summary>
        public bool GetUserProperty(string name, ref string value)
        {
            XElement stored = StoredElement;
            XElement entry = stored == null ? null : stored.Elements("uda").FirstOrDefault(e => (string)e.Attribute("name") == name);
            if (entry == null) return false;
            value = (string)entry.Attribute("value") ?? string.Empty;
            return true;
        }

        public bool SetUserProperty(string name, int value)
        {
            return SetUserProperty(name, value.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        /// <summary>The stored user attribute as a whole number; false (value unchanged) when there is none or it is no number.</summary>
        public bool GetUserProperty(string name, ref int value)
        {
            string text = null;
            int number;
            if (!GetUserProperty(name, ref text) || !int.TryParse(text, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out number)) return false;
            value = number;
            return true;
        }

        /// <summary>The stored user attribute as a number; false (value unchanged) when there is none or it is no number.</summary>
        public bool GetUserProperty(string name, ref double value)
        {
            string text = null;
            double number;
            if (!GetUserProperty(name, ref text) || !double.TryParse(text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out number)) return false;
            value = number;
            return true;
        }

        /// <summary>True when both objects are the same stored object.</summary>
        public bool IsSameDatabaseObject(DatabaseObject other)
        {
            return other != null && StoredId > 0 && other.StoredId == StoredId;
        }
    }
}
