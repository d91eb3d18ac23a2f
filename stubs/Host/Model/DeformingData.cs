// Part of the stand-in for the CAD host's API: the deforming data of a part.
namespace Tekla.Structures.Model
{
    public class DeformingData
    {
    }
}
