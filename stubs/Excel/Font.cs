// Part of the stand-in for the spreadsheet program's interop: the font of a block of cells.
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public class Font
    {
        private readonly IXLRange range;

        internal Font(IXLRange range)
        {
            this.range = range;
        }

        /// <summary>The font colour of every cell of the block: an RGB number (red in the low byte).</summary>
        public object Color
        {
            set
            {
                int rgb = System.Convert.ToInt32(value);
                range.Style.Font.FontColor = XLColor.FromArgb(rgb & 0xFF, (rgb >> 8) & 0xFF, (rgb >> 16) & 0xFF);
            }
        }

        /// <summary>Bold for every cell of the block; read from its first cell.</summary>
        public object Bold
        {
            get { return range.FirstCell().Style.Font.Bold; }
            set { range.Style.Font.Bold = System.Convert.ToBoolean(value); }
        }
    }
}
