// Part of the stand-in for the CAD host's API: which symbol a symbol shows (the symbol file's name
// and the symbol's number in it).
namespace Tekla.Structures.Drawing
{
    public class SymbolInfo
    {
        internal SymbolInfo()
        {
        }

        public SymbolInfo(string symbolFile, int symbolIndex)
        {
            SymbolFile = symbolFile;
            SymbolIndex = symbolIndex;
        }

        public string SymbolFile { get; set; }

        public int SymbolIndex { get; set; }
    }
}
