// Part of the stand-in for the CAD host's API: an object of a reference model; its values are its
// report properties.
namespace Tekla.Structures.Model
{
    public class ReferenceModelObject : ModelObject
    {
        /// <summary>The reference model this object belongs to, named by id (ReferenceModel="5").</summary>
        public ReferenceModel ReferenceModel;

        public ReferenceModel GetReferenceModel()
        {
            return ReferenceModel;
        }
    }
}
