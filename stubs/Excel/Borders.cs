// Part of the stand-in for the spreadsheet program's interop: the borders of a block of cells, by edge.
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public class Borders
    {
        private readonly IXLRange range;

        internal Borders(IXLRange range)
        {
            this.range = range;
        }

        public Border this[XlBordersIndex Index]
        {
            get { return new Border(range, Index); }
        }
    }
}
