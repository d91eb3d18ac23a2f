// Part of the stand-in for the CAD host's API: an assembly (a main part, secondary parts and
// sub-assemblies), kept in model.xml as <object type="Assembly" id=".." MainPart="12"> with
// <secondary id=".."/> and <subassembly id=".."/> children. Every part has one: GetAssembly makes
// it when the file gives none.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Tekla.Structures.Model
{
    public class Assembly : ModelObject
    {
        public string Name = string.Empty;
        public NumberingSeries AssemblyNumber = new NumberingSeries();

        private readonly List<ModelObject> added = new List<ModelObject>();
        private readonly List<ModelObject> removed = new List<ModelObject>();
        private readonly List<KeyValuePair<ArrayList, int>> secondaryLists = new List<KeyValuePair<ArrayList, int>>();

        /// <summary>Adds a part as a secondary or an assembly as a sub-assembly (stored by Insert or Modify).</summary>
        public bool Add(ModelObject modelObject)
        {
            if (!(modelObject is Part) && !(modelObject is Assembly)) return false;
            added.Add(modelObject);
            return true;
        }

        /// <summary>As Add(ModelObject), for an object given by its assemblable side.</summary>
        public bool Add(IAssemblable assemblable)
        {
            return Add(assemblable as ModelObject);
        }

        /// <summary>Takes a secondary part or a sub-assembly out (stored by Modify); false for other objects.</summary>
        public bool Remove(ModelObject modelObject)
        {
            if (!(modelObject is Part) && !(modelObject is Assembly)) return false;
            removed.Add(modelObject);
            return true;
        }

        public override bool Insert()
        {
            if (!base.Insert()) return false;
            return Store();
        }

        public override bool Modify()
        {
            return StoredElement != null && Store();
        }

        public Part GetMainPart()
        {
            XElement stored = StoredElement;
            XElement main = stored == null ? null : ModelStore.Find(ModelStore.ParseInt((string)stored.Attribute("MainPart")));
            return main == null ? null : ObjectXml.Load(main) as Part;
        }

        /// <summary>The secondary parts; objects the caller adds to this list are added (as by Add) when the assembly is stored.</summary>
        public ArrayList GetSecondaries()
        {
            ArrayList secondaries = Children("secondary");
            secondaryLists.Add(new KeyValuePair<ArrayList, int>(secondaries, secondaries.Count));
            return secondaries;
        }

        public ArrayList GetSubAssemblies()
        {
            return Children("subassembly");
        }

        /// <summary>The assembly this one is a sub-assembly of; null for a top-level assembly.</summary>
        public Assembly GetAssembly()
        {
            XElement stored = StoredElement;
            string id = stored == null ? null : (string)stored.Attribute("id");
            XElement parent = id == null ? null : ModelStore.Objects.FirstOrDefault(e => (string)e.Attribute("type") == "Assembly"
                && e.Elements("subassembly").Any(s => (string)s.Attribute("id") == id));
            return parent == null ? null : (Assembly)ObjectXml.Load(parent);
        }

        /// <summary>The assembly element whose main part or secondary the part is; made when there is none.</summary>
        internal static Assembly Of(Part part)
        {
            XElement partElement = part.StoredElement;
            if (partElement == null) return null;
            string id = (string)partElement.Attribute("id");
            XElement element = ModelStore.Objects.FirstOrDefault(e => (string)e.Attribute("type") == "Assembly"
                && ((string)e.Attribute("MainPart") == id || e.Elements("secondary").Any(s => (string)s.Attribute("id") == id)));
            if (element == null)
            {
                element = new XElement("object", new XAttribute("type", "Assembly"), new XAttribute("id", ModelStore.NewId()), new XAttribute("MainPart", id));
                ModelStore.Root.Add(element);
            }
            return (Assembly)ObjectXml.Load(element);
        }

        private ArrayList Children(string kind)
        {
            ArrayList result = new ArrayList();
            XElement stored = StoredElement;
            if (stored == null) return result;
            foreach (XElement child in stored.Elements(kind))
            {
                XElement element = ModelStore.Find(ModelStore.ParseInt((string)child.Attribute("id")));
                if (element != null) result.Add(ObjectXml.Load(element));
            }
            return result;
        }

        /// <summary>Writes the added objects into the stored element; a part leaves the assembly it was in.</summary>
        private bool Store()
        {
            XElement stored = StoredElement;
            foreach (KeyValuePair<ArrayList, int> list in secondaryLists)
                foreach (ModelObject modelObject in list.Key.Cast<object>().Skip(list.Value).OfType<ModelObject>()) Add(modelObject);
            secondaryLists.Clear();
            foreach (ModelObject modelObject in added)
            {
                string id = modelObject.Identifier.ID.ToString();
                if (modelObject is Assembly)
                {
                    stored.Add(new XElement("subassembly", new XAttribute("id", id)));
                    continue;
                }
                foreach (XElement other in ModelStore.Objects.Where(e => (string)e.Attribute("type") == "Assembly" && e != stored).ToList())
                {
                    other.Elements("secondary").Where(s => (string)s.Attribute("id") == id).Remove();
                    if ((string)other.Attribute("MainPart") == id && !other.Elements("secondary").Any()) other.Remove();
                }
                if (stored.Attribute("MainPart") == null) stored.SetAttributeValue("MainPart", id);
                else if ((string)stored.Attribute("MainPart") != id && !stored.Elements("secondary").Any(s => (string)s.Attribute("id") == id))
                    stored.Add(new XElement("secondary", new XAttribute("id", id)));
            }
            added.Clear();
            foreach (ModelObject modelObject in removed)
            {
                string id = modelObject.Identifier.ID.ToString();
                stored.Elements(modelObject is Assembly ? "subassembly" : "secondary").Where(e => (string)e.Attribute("id") == id).Remove();
            }
            removed.Clear();
            return true;
        }
    }
}
