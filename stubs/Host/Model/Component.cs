// Part of the stand-in for the CAD host's API: a component; the objects it made are its children
// (<object> elements nested in its own). Its input points are <input value=".."/> children (global
// coordinates), its input objects <input object="id"/> children, the attribute set it loaded its
// "attributes" attribute and the attributes set on it <attribute name=".." value=".." type=".."/> children.
// Its input polygons are <input> children with <point value=".."/> children. A catalog entry
// <component name=".."> with nested <object> elements makes those objects (their points taken along
// the work plane's axes from the first input point) as the component's children when it is inserted;
// its type attribute (type="CustomPart") gives the type the inserted component is stored as.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Model
{
    public class Component : BaseComponent
    {
        public string Name = string.Empty;
        public int Number;

        private ComponentInput input;
        private string attributeSet;
        private readonly Dictionary<string, object> attributes = new Dictionary<string, object>();

        public Component() { }

        /// <summary>A component on the given input (as SetComponentInput).</summary>
        public Component(ComponentInput componentInput) { input = componentInput; }

        /// <summary>Takes the set's attribute file (attributes/&lt;Name&gt;.&lt;set&gt;); false when there is no such file.</summary>
        public bool LoadAttributesFromFile(string filename)
        {
            attributeSet = filename;
            return File.Exists(Tekla.Structures.Dialog.AttributeFile.PathOf(Name, filename));
        }

        /// <summary>The input the component was inserted with: its stored &lt;input&gt; children (objects selected, points in the work plane); null when it is not in the model.</summary>
        public ComponentInput GetComponentInput()
        {
            XElement stored = StoredElement;
            if (stored == null) return null;
            var read = new ComponentInput();
            foreach (XElement entry in stored.Elements("input"))
            {
                XElement found = entry.Attribute("object") == null ? null : ModelStore.Find(ModelStore.ParseInt((string)entry.Attribute("object")));
                if (entry.Attribute("object") != null)
                    read.AddInputObject(found == null ? null : ObjectXml.Load(found));
                else if (entry.Attribute("value") != null)
                    read.Positions.Add(ModelStore.ToLocal.Transform(ModelStore.ParsePoint((string)entry.Attribute("value"))));
                else
                    read.Polygons.Add(entry.Elements("point").Select(p => ModelStore.ToLocal.Transform(ModelStore.ParsePoint((string)p.Attribute("value")))).ToList());
            }
            return read;
        }

        public bool SetComponentInput(ComponentInput componentInput)
        {
            input = componentInput;
            return componentInput != null;
        }

        public bool SetAttribute(string name, int value) { return SetAttributeValue(name, value); }

        public bool SetAttribute(string name, double value) { return SetAttributeValue(name, value); }

        public bool SetAttribute(string name, string value) { return SetAttributeValue(name, value); }

        private bool SetAttributeValue(string name, object value)
        {
            attributes[name] = value;
            XElement stored = StoredElement;
            if (stored != null) WriteAttribute(stored, name, value);
            return true;
        }

        /// <summary>An attribute set on the component or stored with it, as a whole number; false for other names.</summary>
        public bool GetAttribute(string name, ref int value)
        {
            object found;
            if (!attributes.TryGetValue(name, out found))
            {
                XElement stored = StoredElement;
                XElement entry = stored == null ? null : stored.Elements("attribute").FirstOrDefault(e => (string)e.Attribute("name") == name);
                if (entry == null) return false;
                found = (string)entry.Attribute("value");
            }
            double number;
            if (!double.TryParse(System.Convert.ToString(found, System.Globalization.CultureInfo.InvariantCulture), System.Globalization.NumberStyles.Float,
                System.Globalization.CultureInfo.InvariantCulture, out number)) return false;
            value = (int)System.Math.Round(number);
            return true;
        }

        internal static void WriteAttribute(XElement element, string name, object value)
        {
            XElement existing = element.Elements("attribute").FirstOrDefault(e => (string)e.Attribute("name") == name);
            var entry = new XElement("attribute", new XAttribute("name", name), new XAttribute("value", ObjectXml.Format(value)),
                new XAttribute("type", value is int ? "int" : value is string ? "string" : "double"));
            if (existing != null) existing.ReplaceWith(entry);
            else element.Add(entry);
        }

        public override bool Insert()
        {
            Matrix toGlobal = ModelStore.ToGlobal;
            if (!base.Insert()) return false;
            XElement stored = StoredElement;
            if (!string.IsNullOrEmpty(attributeSet)) stored.SetAttributeValue("attributes", attributeSet);
            foreach (KeyValuePair<string, object> attribute in attributes)
                WriteAttribute(stored, attribute.Key, attribute.Value);
            if (input != null)
                foreach (Point point in input.Positions)
                    stored.Add(new XElement("input", new XAttribute("value", ModelStore.FormatPoint(toGlobal.Transform(point)))));
            if (input != null)
                foreach (ModelObject inputObject in input.Objects)
                    stored.Add(new XElement("input", new XAttribute("object", inputObject.Identifier.ID)));
            if (input != null)
                foreach (List<Point> polygon in input.Polygons)
                    stored.Add(new XElement("input", polygon.Select(p => new XElement("point", new XAttribute("value", ModelStore.FormatPoint(toGlobal.Transform(p)))))));
            XElement entry = ModelStore.Catalog("component", Name);
            if (entry != null && input != null && input.Positions.Count > 0)
            {
                Matrix place = new Matrix();
                place[3, 0] = input.Positions[0].X; place[3, 1] = input.Positions[0].Y; place[3, 2] = input.Positions[0].Z;
                foreach (XElement made in entry.Elements("object"))
                {
                    ModelObject part = (ModelObject)System.Activator.CreateInstance(ObjectXml.TypeOf((string)made.Attribute("type")), true);
                    ObjectXml.Read(made, part, null);
                    part.Identifier = new Identifier(ModelStore.NewId());
                    XElement element = ObjectXml.Write(part, place * toGlobal);
                    element.Add(made.Elements("uda"));
                    stored.Add(element);
                }
            }
            // A catalog entry with a type (type="CustomPart") is stored as an object of that type.
            if (entry != null && entry.Attribute("type") != null) stored.SetAttributeValue("type", (string)entry.Attribute("type"));
            return true;
        }
    }
}
