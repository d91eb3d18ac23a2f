// Part of the stand-in for the CAD host's API: the base of drawings, stored as <drawing> elements
// of model.xml (type, id, Name, active="true" on the open one); its sheet holds its views.
using System.Xml.Linq;
using Tekla.Structures.Model;

namespace Tekla.Structures.Drawing
{
    public abstract class Drawing : DatabaseObject
    {
        public string Name { get; set; } = string.Empty;
        public string Mark { get; set; } = string.Empty;
        public string Title1 { get; set; } = string.Empty;
        public string Title2 { get; set; } = string.Empty;
        public string Title3 { get; set; } = string.Empty;
        public System.DateTime CreationDate { get; set; }
        public System.DateTime ModificationDate { get; set; }
        public System.DateTime IssuingDate { get; set; }

        /// <summary>The drawing's sheet (the container of its views).</summary>
        public ContainerView GetSheet()
        {
            return new ContainerView(StoredId);
        }

        /// <summary>Stores a new drawing in the model.</summary>
        public override bool Insert()
        {
            XElement root = ModelStore.Root;
            if (root == null) return false;
            int id = ModelStore.NewId();
            root.Add(DrawingStore.Write(this, DrawingStore.DrawingElement, id));
            StoredId = id;
            return true;
        }

        /// <summary>Arranges the views on the sheet; the stand-in's views stay where they are.</summary>
        public bool PlaceViews()
        {
            return StoredElement != null;
        }

        /// <summary>Writes the model and its drawings back to model.xml.</summary>
        public bool CommitChanges()
        {
            return ModelStore.Save();
        }
    }
}
