// Part of the stand-in for the CAD host's API: a detail (a component placed on one primary part at a
// reference point). Stored like a component: its primary part an <input object="id"/> child, its
// reference point an <input value=".."/> child (global coordinates), the attribute set it loaded its
// "attributes" attribute and the attributes set on it <attribute name=".." value=".." type=".."/> children.
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Model
{
    public class Detail : ModelObject
    {
        public string Name = string.Empty;
        public int Number;
        public PositionTypeEnum PositionType;
        public Vector UpVector = new Vector();
        public AutoDirectionTypeEnum AutoDirectionType;

        private ModelObject primaryObject;
        private Point referencePoint;
        private string attributeSet;
        private readonly Dictionary<string, object> attributes = new Dictionary<string, object>();

        /// <summary>Takes the set's attribute file (attributes/&lt;Name&gt;.&lt;set&gt;); false when there is no such file.</summary>
        public bool LoadAttributesFromFile(string filename)
        {
            attributeSet = filename;
            return File.Exists(Tekla.Structures.Dialog.AttributeFile.PathOf(Name, filename));
        }

        public bool SetPrimaryObject(ModelObject modelObject)
        {
            primaryObject = modelObject;
            return modelObject != null;
        }

        public bool SetReferencePoint(Point point)
        {
            referencePoint = point == null ? null : new Point(point);
            return point != null;
        }

        public bool SetAttribute(string name, int value) { return SetAttributeValue(name, value); }

        public bool SetAttribute(string name, double value) { return SetAttributeValue(name, value); }

        private bool SetAttributeValue(string name, object value)
        {
            attributes[name] = value;
            XElement stored = StoredElement;
            if (stored != null) Component.WriteAttribute(stored, name, value);
            return true;
        }

        public override bool Insert()
        {
            Matrix toGlobal = ModelStore.ToGlobal;
            if (primaryObject == null || referencePoint == null || !base.Insert()) return false;
            XElement stored = StoredElement;
            if (!string.IsNullOrEmpty(attributeSet)) stored.SetAttributeValue("attributes", attributeSet);
            foreach (KeyValuePair<string, object> attribute in attributes)
                Component.WriteAttribute(stored, attribute.Key, attribute.Value);
            stored.Add(new XElement("input", new XAttribute("object", primaryObject.Identifier.ID)));
            stored.Add(new XElement("input", new XAttribute("value", ModelStore.FormatPoint(toGlobal.Transform(referencePoint)))));
            return true;
        }

        public override bool Modify()
        {
            if (!base.Modify()) return false;
            if (!string.IsNullOrEmpty(attributeSet)) StoredElement.SetAttributeValue("attributes", attributeSet);
            return true;
        }
    }
}
