// Part of the stand-in for the CAD host's API: the base of every model object.
namespace Tekla.Structures.Model
{
    public abstract class ModelObject
    {
    }
}
