// Part of the stand-in for the CAD host's API: a model view; named by parts only as a type (an
// alias), no member is called.
namespace Tekla.Structures.Model.UI
{
    public class View
    {
    }
}
