// Part of the stand-in for the CAD host's API: the kinds of values whose units the user sets.
namespace Tekla.Structures.Dialog
{
    public enum dotdiaUnitTypes_e
    {
        distance
    }
}
