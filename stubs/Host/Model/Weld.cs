// Part of the stand-in for the CAD host's API: a weld between two parts.
namespace Tekla.Structures.Model
{
    public class Weld : BaseWeld
    {
    }
}
