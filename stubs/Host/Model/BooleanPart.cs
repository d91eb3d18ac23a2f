// Part of the stand-in for the CAD host's API: a boolean (cut or add) of an operative part on its father.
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
    }
}
