// Part of the stand-in for the CAD host's API: the base of components (what GetFatherComponent answers).
namespace Tekla.Structures.Model
{
    public abstract class BaseComponent : ModelObject
    {
    }
}
