// Part of the stand-in for the CAD host's API: a boolean (cut or add) of an operative part on its father.
using System.Xml.Linq;

namespace Tekla.Structures.Model
{
    public class BooleanPart : ModelObject
    {
        public enum BooleanTypeEnum { BOOLEAN_ADD, BOOLEAN_CUT, BOOLEAN_WELDPREP }

        /// <summary>The class that marks a part as only the shape of a boolean.</summary>
        public const string BooleanOperativeClassName = "BlOpCl";

        public ModelObject Father;
        public BooleanTypeEnum Type = BooleanTypeEnum.BOOLEAN_CUT;
        public Part OperativePart { get; set; }

        public bool SetOperativePart(Part part)
        {
            OperativePart = part;
            return part != null;
        }

        /// <summary>
        /// The boolean keeps its own copy of the operative part's shape (nested in its element, with
        /// an id of its own), so deleting the operative part afterwards leaves the cut as it is.
        /// </summary>
        public override bool Insert()
        {
            XElement operative = OperativePart == null ? null : OperativePart.StoredElement;
            if (!base.Insert()) return false;
            if (operative != null)
            {
                XElement shape = new XElement(operative);
                int id = ModelStore.NewId();
                shape.SetAttributeValue("id", id);
                shape.SetAttributeValue("guid", null);
                shape.SetAttributeValue("selected", null);
                StoredElement.SetAttributeValue("OperativePart", id);
                StoredElement.Add(shape);
            }
            return true;
        }
    }
}
