// Part of the stand-in for the CAD host's API: a custom part, a component standing as one part; the
// objects it is made of are its children (<object> elements nested in its own).
namespace Tekla.Structures.Model
{
    public class CustomPart : Component
    {
    }
}
