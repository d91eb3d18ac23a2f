// Part of the stand-in for the CAD host's API: a selection filter made of filter expressions.
namespace Tekla.Structures.Filtering
{
    public class Filter
    {
    }
}
