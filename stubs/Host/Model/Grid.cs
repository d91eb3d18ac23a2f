// Part of the stand-in for the CAD host's API: a grid (of the model's grid lines); only made
// empty by the callers, never stored.
namespace Tekla.Structures.Model
{
    public class Grid : ModelObject
    {
    }
}
