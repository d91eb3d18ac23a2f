// Part of the stand-in for the CAD host's API: a numbering series (prefix and start number).
namespace Tekla.Structures.Model
{
    public class NumberingSeries
    {
        public string Prefix = string.Empty;
        public int StartNumber = 1;

        public NumberingSeries() { }

        public NumberingSeries(string prefix, int startNumber)
        {
            Prefix = prefix;
            StartNumber = startNumber;
        }
    }
}
