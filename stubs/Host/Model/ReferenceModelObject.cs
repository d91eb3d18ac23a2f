// Part of the stand-in for the CAD host's API: an object of a reference model; its values are its
// report properties.
namespace Tekla.Structures.Model
{
    public class ReferenceModelObject : ModelObject
    {
    }
}
