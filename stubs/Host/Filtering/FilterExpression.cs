// Part of the stand-in for the CAD host's API: the base of selection filter expressions.
namespace Tekla.Structures.Filtering
{
    public abstract class FilterExpression
    {
    }
}
