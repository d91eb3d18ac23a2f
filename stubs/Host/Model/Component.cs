// Part of the stand-in for the CAD host's API: a component; the objects it made are its children
// (<object> elements nested in its own).
namespace Tekla.Structures.Model
{
    public class Component : ModelObject
    {
    }
}
