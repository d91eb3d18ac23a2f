// Part of the stand-in for the CAD host's API: the user's selection in the model: the objects
// marked selected="true" in model.xml.
using System.Collections;
using System.Linq;
using System.Xml.Linq;

namespace Tekla.Structures.Model.UI
{
    public class ModelObjectSelector
    {
        public ModelObjectEnumerator GetSelectedObjects()
        {
            return new ModelObjectEnumerator(Tekla.Structures.Model.ModelObjectSelector.All(e => (string)e.Attribute("selected") == "true"));
        }

        /// <summary>Makes the objects the selection (marks them selected="true", unmarks the rest).</summary>
        public bool Select(ArrayList objects)
        {
            var ids = objects.OfType<ModelObject>().Select(o => o.Identifier.ID).ToList();
            foreach (XElement element in ModelStore.Objects)
            {
                if (ids.Contains(ModelStore.ParseInt((string)element.Attribute("id")))) element.SetAttributeValue("selected", "true");
                else element.SetAttributeValue("selected", null);
            }
            return true;
        }
    }
}
