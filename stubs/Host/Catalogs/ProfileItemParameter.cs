// Part of the stand-in for the CAD host's API: one dimension of a profile catalog entry.
namespace Tekla.Structures.Catalogs
{
    public class ProfileItemParameter
    {
        public string Symbol;
        public double Value;
    }
}
