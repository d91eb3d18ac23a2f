// Part of the stand-in for the CAD host's API: the drawings of the one in-memory model (ModelStore).
// They live in model.xml next to the model objects:
//   <drawing type="GADrawing" id="100" Name="G1" active="true">     a drawing; its element is also its sheet
//     <view type="View" id="101" Name="front" Origin="0 0 0" Attributes.Scale="20">
//       <object type="Line" id="102" StartPoint="0 0 0" EndPoint="100 0 0" Attributes.Line.Color="Black"/>
//     </view>
//     <object type="Text" .../>                                     an object placed on the sheet itself
//   </drawing>
// Every drawing, view and drawing object is stored by reflection over its public members, as
// ObjectXml stores model objects (attribute names are the property names; nested attribute classes
// as "Attributes.Font.Height"; point lists as <point> children). Points stay in the coordinates
// of the view they belong to. Ids come from the model's one counter. A new drawing object type
// needs only a public class derived from DrawingObject (or Drawing, ViewBase) with public members;
// members that refer to other drawing objects are kept out of the public read/write members.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Tekla.Structures.Model;

namespace Tekla.Structures.Drawing
{
    internal static class DrawingStore
    {
        public const string DrawingElement = "drawing";
        public const string ViewElement = "view";
        public const string ObjectElement = "object";

        /// <summary>The drawings of the model, in file order.</summary>
        public static IEnumerable<XElement> Drawings
        {
            get
            {
                XElement root = ModelStore.Root;
                return root == null ? Enumerable.Empty<XElement>() : root.Elements(DrawingElement);
            }
        }

        /// <summary>The drawing element marked active="true", or null.</summary>
        public static XElement ActiveDrawing
        {
            get { return Drawings.FirstOrDefault(e => (string)e.Attribute("active") == "true"); }
        }

        /// <summary>The stored drawing, view or drawing object with the id, or null.</summary>
        public static XElement Find(int id)
        {
            if (id <= 0) return null;
            return Drawings.SelectMany(d => d.DescendantsAndSelf())
                .FirstOrDefault(e => (e.Name == DrawingElement || e.Name == ViewElement || e.Name == ObjectElement)
                    && ModelStore.ParseInt((string)e.Attribute("id")) == id);
        }

        public static int IdOf(XElement element)
        {
            return element == null ? 0 : ModelStore.ParseInt((string)element.Attribute("id"));
        }

        /// <summary>The drawing element an element belongs to (itself for a drawing).</summary>
        public static XElement DrawingOf(XElement element)
        {
            return element == null ? null : element.AncestorsAndSelf(DrawingElement).FirstOrDefault();
        }

        private static Dictionary<string, Type> typeByName;

        /// <summary>The drawing types by their names in the file: every public DatabaseObject class of the stand-in.</summary>
        public static Type TypeOf(string name)
        {
            if (typeByName == null)
            {
                var types = new Dictionary<string, Type>();
                foreach (Type type in typeof(DatabaseObject).Assembly.GetTypes())
                    if (type.IsPublic && !type.IsAbstract && typeof(DatabaseObject).IsAssignableFrom(type) && !types.ContainsKey(type.Name))
                        types[type.Name] = type;
                typeByName = types;
            }
            Type found;
            return name != null && typeByName.TryGetValue(name, out found) ? found : null;
        }

        /// <summary>A new object read from the element (a view with no type is a View); null for unknown types.</summary>
        public static DatabaseObject Load(XElement element)
        {
            if (element == null) return null;
            string typeName = (string)element.Attribute("type") ?? (element.Name == ViewElement ? "View" : null);
            Type type = TypeOf(typeName);
            if (type == null) return null;
            var databaseObject = (DatabaseObject)Activator.CreateInstance(type, true);
            databaseObject.ReadFrom(element);
            return databaseObject;
        }

        /// <summary>The element of an object: its type, id and stored members.</summary>
        public static XElement Write(DatabaseObject databaseObject, string elementName, int id)
        {
            var element = new XElement(elementName, new XAttribute("type", databaseObject.GetType().Name), new XAttribute("id", id));
            ObjectXml.WriteObject(element, databaseObject, null);
            return element;
        }

        /// <summary>The loaded objects of the elements, unknown types left out.</summary>
        public static List<T> LoadAll<T>(IEnumerable<XElement> elements) where T : DatabaseObject
        {
            return elements.Select(Load).OfType<T>().ToList();
        }
    }
}
