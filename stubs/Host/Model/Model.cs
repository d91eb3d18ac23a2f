// Part of the stand-in for the CAD host's API: the model (the in-memory store is in ModelStore).
namespace Tekla.Structures.Model
{
    public class Model
    {
    }
}
