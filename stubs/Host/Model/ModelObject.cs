// Part of the stand-in for the CAD host's API: the base of every model object. Insert, Modify,
// Delete and Select work on the store (ModelStore); user attributes are <uda> and report
// properties <report> children of the object's element.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Model
{
    public abstract class ModelObject : IAssemblable
    {
        public enum ModelObjectEnum
        {
            UNKNOWN,
            BEAM,
            POLYBEAM,
            CONTOURPLATE,
            ASSEMBLY,
            WELD,
            POLYGON_WELD,
            REFERENCE_MODEL,
            REFERENCE_MODEL_OBJECT,
            DETAIL,
            CUSTOM_PART,
            BOLT_XYLIST,
            BOLT_CIRCLE,
            BOLT_ARRAY,
        }

        /// <summary>User attributes set before the object is inserted; they go into the store with it.</summary>
        private readonly Dictionary<string, object> pendingUserProperties = new Dictionary<string, object>();

        public Identifier Identifier { get; set; } = new Identifier();

        /// <summary>The stored element of this object, or null when it is not in the model.</summary>
        internal XElement StoredElement
        {
            get { return ModelStore.Find(Identifier); }
        }

        public virtual bool Insert()
        {
            if (!ModelStore.Connected) return false;
            int id = ModelStore.NewId();
            Identifier = new Identifier(id) { GUID = new Guid(id, 0, 0, new byte[8]) };
            XElement element = ObjectXml.Write(this, ModelStore.ToGlobal);
            foreach (KeyValuePair<string, object> property in pendingUserProperties)
                WriteProperty(element, "uda", property.Key, property.Value);
            pendingUserProperties.Clear();
            ModelStore.Add(element);
            History.ModelHistory.Stamp(element);
            return true;
        }

        public virtual bool Modify()
        {
            XElement stored = StoredElement;
            if (stored == null) return false;
            XElement element = ObjectXml.Write(this, ModelStore.ToGlobal);
            // User attributes, report properties and children stay with the object.
            element.Add(stored.Elements().Where(e => e.Name != "point"));
            foreach (XAttribute attribute in stored.Attributes().Where(a => a.Name == "selected" || a.Name == "guid"))
                element.SetAttributeValue(attribute.Name, attribute.Value);
            stored.ReplaceWith(element);
            History.ModelHistory.Stamp(element);
            return true;
        }

        public virtual bool Delete()
        {
            XElement stored = StoredElement;
            if (stored == null) return false;
            stored.Remove();
            return true;
        }

        public virtual bool Select()
        {
            XElement stored = StoredElement;
            Type storedType = stored == null ? null : ObjectXml.TypeOf((string)stored.Attribute("type"));
            if (storedType == null || !GetType().IsAssignableFrom(storedType)) return false;
            ObjectXml.Read(stored, this, ModelStore.ToLocal);
            return true;
        }

        /// <summary>The component whose element holds this object's (the component that made it); null when none.</summary>
        public BaseComponent GetFatherComponent()
        {
            XElement parent = StoredElement?.Parent;
            return parent != null && parent.Name == "object" ? ObjectXml.Load(parent) as BaseComponent : null;
        }

        /// <summary>The objects nested in this object's element in the store (what a component made), and the cuts, fittings and booleans whose Father it is.</summary>
        public ModelObjectEnumerator GetChildren()
        {
            XElement stored = StoredElement;
            IEnumerable<ModelObject> children = stored == null ? Enumerable.Empty<ModelObject>()
                : stored.Elements("object").Concat(ModelStore.Objects.Where(e => (string)e.Attribute("Father") == (string)stored.Attribute("id")).ToList())
                    .Select(ObjectXml.Load).Where(child => child != null);
            return new ModelObjectEnumerator(children);
        }

        /// <summary>The object's phase: the stored Phase whose PhaseNumber the object's "Phase" attribute
        /// gives (phase 1 when it gives none; a bare phase of that number when none is stored); false
        /// when the object is not in the model.</summary>
        public bool GetPhase(out Phase phase)
        {
            phase = new Phase();
            XElement stored = StoredElement;
            if (stored == null) return false;
            int number = ModelStore.ParseInt((string)stored.Attribute("Phase") ?? "1");
            XElement found = ModelStore.Objects.FirstOrDefault(e => (string)e.Attribute("type") == "Phase" && ModelStore.ParseInt((string)e.Attribute("PhaseNumber")) == number);
            phase = found == null ? new Phase(number, string.Empty, string.Empty, 0) : (Phase)ObjectXml.Load(found);
            return true;
        }

        /// <summary>The object's local coordinate system, in the current work plane.</summary>
        public virtual CoordinateSystem GetCoordinateSystem()
        {
            return new CoordinateSystem();
        }

        #region User attributes

        public bool SetUserProperty(string name, string value) { return SetProperty(name, value); }

        public bool SetUserProperty(string name, int value) { return SetProperty(name, value); }

        public bool SetUserProperty(string name, double value) { return SetProperty(name, value); }

        private bool SetProperty(string name, object value)
        {
            XElement stored = StoredElement;
            if (stored == null)
            {
                pendingUserProperties[name] = value;
                return true;
            }
            WriteProperty(stored, "uda", name, value);
            History.ModelHistory.Stamp(stored);
            return true;
        }

        public bool GetUserProperty(string name, ref string value) { return GetProperty("uda", name, ref value); }

        public bool GetUserProperty(string name, ref int value) { return GetProperty("uda", name, ref value); }

        public bool GetUserProperty(string name, ref double value) { return GetProperty("uda", name, ref value); }

        public bool GetAllUserProperties(ref Hashtable values)
        {
            foreach (KeyValuePair<string, object> property in Properties("uda"))
                values[property.Key] = property.Value;
            return true;
        }

        public bool GetStringUserProperties(ref Hashtable values) { return Typed("uda", typeof(string), ref values); }

        public bool GetIntegerUserProperties(ref Hashtable values) { return Typed("uda", typeof(int), ref values); }

        public bool GetDoubleUserProperties(ref Hashtable values) { return Typed("uda", typeof(double), ref values); }

        #endregion

        #region Report properties

        /// <summary>A report property: given in the file, else a stored user attribute, else computed geometry.</summary>
        public bool GetReportProperty(string name, ref string value)
        {
            object found;
            if (!FindReportProperty(name, out found)) return false;
            value = Convert.ToString(found, CultureInfo.InvariantCulture);
            return true;
        }

        public bool GetReportProperty(string name, ref int value)
        {
            object found;
            if (!FindReportProperty(name, out found)) return false;
            int number;
            if (!TryInt(found, out number)) return false;
            value = number;
            return true;
        }

        public bool GetReportProperty(string name, ref double value)
        {
            object found;
            if (!FindReportProperty(name, out found)) return false;
            double number;
            if (!TryDouble(found, out number)) return false;
            value = number;
            return true;
        }

        public bool GetStringReportProperties(ArrayList names, ref Hashtable values) { return Reports(names, typeof(string), ref values); }

        public bool GetIntegerReportProperties(ArrayList names, ref Hashtable values) { return Reports(names, typeof(int), ref values); }

        public bool GetDoubleReportProperties(ArrayList names, ref Hashtable values) { return Reports(names, typeof(double), ref values); }

        public bool GetAllReportProperties(ArrayList stringNames, ArrayList doubleNames, ArrayList integerNames, ref Hashtable values)
        {
            Reports(stringNames, typeof(string), ref values);
            Reports(doubleNames, typeof(double), ref values);
            Reports(integerNames, typeof(int), ref values);
            return true;
        }

        private bool Reports(ArrayList names, Type type, ref Hashtable values)
        {
            if (names == null) return false;
            foreach (object name in names)
            {
                string key = Convert.ToString(name);
                if (type == typeof(string)) { string v = null; if (GetReportProperty(key, ref v)) values[key] = v; }
                else if (type == typeof(int)) { int v = 0; if (GetReportProperty(key, ref v)) values[key] = v; }
                else { double v = 0; if (GetReportProperty(key, ref v)) values[key] = v; }
            }
            return true;
        }

        private bool FindReportProperty(string name, out object value)
        {
            value = null;
            XElement stored = StoredElement;
            if (stored == null || name == null) return false;
            XElement report = stored.Elements("report").FirstOrDefault(e => (string)e.Attribute("name") == name)
                ?? stored.Elements("uda").FirstOrDefault(e => (string)e.Attribute("name") == name);
            if (report != null)
            {
                value = ReadValue(report);
                return true;
            }
            return ComputedReportProperty(name, out value);
        }

        /// <summary>Report properties worked out from the stored object (global coordinates); false for unknown names.</summary>
        internal virtual bool ComputedReportProperty(string name, out object value)
        {
            value = null;
            switch (name)
            {
                case "ID": value = Identifier.ID; return true;
                case "GUID": value = ModelStore.IdentifierOf(StoredElement).GUID.ToString().ToUpperInvariant(); return true;
                case "TYPE": value = GetType().Name; return true;
            }
            return false;
        }

        #endregion

        #region Stored values

        private static void WriteProperty(XElement element, string kind, string name, object value)
        {
            XElement existing = element.Elements(kind).FirstOrDefault(e => (string)e.Attribute("name") == name);
            var entry = new XElement(kind, new XAttribute("name", name), new XAttribute("value", ObjectXml.Format(value)));
            if (value is int) entry.Add(new XAttribute("type", "int"));
            else if (value is double) entry.Add(new XAttribute("type", "double"));
            if (existing != null) existing.ReplaceWith(entry);
            else element.Add(entry);
        }

        /// <summary>The value of a &lt;uda&gt;/&lt;report&gt; entry: int or double where its type says so, else string.</summary>
        private static object ReadValue(XElement entry)
        {
            string text = (string)entry.Attribute("value") ?? string.Empty;
            switch ((string)entry.Attribute("type"))
            {
                case "int": return ModelStore.ParseInt(text);
                case "double": return ModelStore.ParseDouble(text);
                default: return text;
            }
        }

        private IEnumerable<KeyValuePair<string, object>> Properties(string kind)
        {
            XElement stored = StoredElement;
            if (stored == null) return pendingUserProperties.ToList();
            return stored.Elements(kind).Select(e => new KeyValuePair<string, object>((string)e.Attribute("name"), ReadValue(e))).ToList();
        }

        private bool Typed(string kind, Type type, ref Hashtable values)
        {
            foreach (KeyValuePair<string, object> property in Properties(kind))
                if (property.Value.GetType() == type) values[property.Key] = property.Value;
            return true;
        }

        private bool GetProperty<T>(string kind, string name, ref T value)
        {
            object found = null;
            bool exists = false;
            foreach (KeyValuePair<string, object> property in Properties(kind))
                if (property.Key == name) { found = property.Value; exists = true; }
            if (!exists) return false;
            if (typeof(T) == typeof(string)) { value = (T)(object)Convert.ToString(found, CultureInfo.InvariantCulture); return true; }
            if (typeof(T) == typeof(int)) { int number; if (!TryInt(found, out number)) return false; value = (T)(object)number; return true; }
            double d;
            if (!TryDouble(found, out d)) return false;
            value = (T)(object)d;
            return true;
        }

        private static bool TryInt(object value, out int number)
        {
            if (value is int) { number = (int)value; return true; }
            if (value is double) { number = (int)Math.Round((double)value); return true; }
            return int.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture), NumberStyles.Integer, CultureInfo.InvariantCulture, out number);
        }

        private static bool TryDouble(object value, out double number)
        {
            if (value is double) { number = (double)value; return true; }
            if (value is int) { number = (int)value; return true; }
            return double.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture, out number);
        }

        #endregion
    }
}
