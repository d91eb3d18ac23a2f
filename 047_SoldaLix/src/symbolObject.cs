namespace SoldaLix
{
    /// <summary>
    /// One symbol of a mark: the symbol file and the symbol's number in it (a "17.file.number" mark
    /// item; RGMarking draws it at its "_" placeholder in the mark text).
    /// </summary>
    public class symbolObject
    {
        public string symbolFile;
        public int symbolNumber;
    }
}
