// Part of the stand-in for the CAD host's API: a connection, a component that joins parts
// (048 names the type in a using alias only). Its primary and secondary objects are stored as its
// <input object="id"/> children, the primary first.
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Model
{
    public class Connection : Component
    {
        public PositionTypeEnum PositionType;
        public Vector UpVector = new Vector();
        public AutoDirectionTypeEnum AutoDirectionType;

        private ModelObject primaryObject;
        private ModelObject secondaryObject;

        public bool SetPrimaryObject(ModelObject modelObject)
        {
            primaryObject = modelObject;
            return modelObject != null;
        }

        public bool SetSecondaryObject(ModelObject modelObject)
        {
            secondaryObject = modelObject;
            return modelObject != null;
        }

        /// <summary>Inserts the connection on its primary and secondary objects; false without a primary object.</summary>
        public override bool Insert()
        {
            if (primaryObject == null) return false;
            var input = new ComponentInput();
            input.AddInputObject(primaryObject);
            if (secondaryObject != null) input.AddInputObject(secondaryObject);
            SetComponentInput(input);
            return base.Insert();
        }
    }
}
