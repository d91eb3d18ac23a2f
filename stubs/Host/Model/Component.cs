// Part of the stand-in for the CAD host's API: a component; the objects it made are its children
// (<object> elements nested in its own). Its input points are <input value=".."/> children (global
// coordinates) and the attribute set it loaded its "attributes" attribute.
using System.IO;
using System.Xml.Linq;
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Model
{
    public class Component : ModelObject
    {
        public string Name = string.Empty;
        public int Number;

        private ComponentInput input;
        private string attributeSet;

        /// <summary>Takes the set's attribute file (attributes/&lt;Name&gt;.&lt;set&gt;); false when there is no such file.</summary>
        public bool LoadAttributesFromFile(string filename)
        {
            attributeSet = filename;
            return File.Exists(Tekla.Structures.Dialog.AttributeFile.PathOf(Name, filename));
        }

        public bool SetComponentInput(ComponentInput componentInput)
        {
            input = componentInput;
            return componentInput != null;
        }

        public override bool Insert()
        {
            Matrix toGlobal = ModelStore.ToGlobal;
            if (!base.Insert()) return false;
            XElement stored = StoredElement;
            if (!string.IsNullOrEmpty(attributeSet)) stored.SetAttributeValue("attributes", attributeSet);
            if (input != null)
                foreach (Point point in input.Positions)
                    stored.Add(new XElement("input", new XAttribute("value", ModelStore.FormatPoint(toGlobal.Transform(point)))));
            return true;
        }
    }
}
