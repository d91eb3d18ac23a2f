// Part of the stand-in for the CAD host's API: filter expressions on parts.
namespace Tekla.Structures.Filtering.Categories
{
    public static class PartFilterExpressions
    {
    }
}
