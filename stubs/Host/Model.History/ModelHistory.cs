// Part of the stand-in for the CAD host's API: the model's modification history. Each insert, modify
// or user attribute change of an object stamps its element with the model's next modification
// number (attribute "modified", kept on the <model> root too); a model.xml may give such stamps.
using System.Linq;
using System.Xml.Linq;

namespace Tekla.Structures.Model.History
{
    public static class ModelHistory
    {
        public static ModificationStamp GetCurrentModificationStamp()
        {
            return new ModificationStamp { LocalStamp = Current() };
        }

        /// <summary>The objects changed after the stamp.</summary>
        public static ModelObjectEnumerator GetModifiedObjects(ModificationStamp stamp)
        {
            int since = stamp == null ? 0 : stamp.LocalStamp;
            return new ModelObjectEnumerator(ModelStore.Objects.Where(e => ModelStore.ParseInt((string)e.Attribute("modified")) > since)
                .ToList().Select(ObjectXml.Load).Where(o => o != null));
        }

        /// <summary>Marks the element as changed now.</summary>
        internal static void Stamp(XElement element)
        {
            XElement root = ModelStore.Root;
            if (root == null || element == null) return;
            int next = Current() + 1;
            root.SetAttributeValue("modified", next);
            element.SetAttributeValue("modified", next);
        }

        private static int Current()
        {
            XElement root = ModelStore.Root;
            if (root == null) return 0;
            // The root keeps the last number; a file without it counts from its objects' stamps. A
            // model's history starts at 1 (its creation).
            if (root.Attribute("modified") != null) return ModelStore.ParseInt((string)root.Attribute("modified"));
            return ModelStore.Objects.Select(e => ModelStore.ParseInt((string)e.Attribute("modified"))).DefaultIfEmpty(0).Max() + 1;
        }
    }
}
