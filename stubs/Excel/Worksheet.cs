// Part of the stand-in for the spreadsheet program's interop: one worksheet.
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public class Worksheet : _Worksheet
    {
        internal readonly IXLWorksheet Sheet;

        internal Worksheet(IXLWorksheet sheet)
        {
            Sheet = sheet;
        }

        public string Name
        {
            get { return Sheet.Name; }
            set { Sheet.Name = value; }
        }

        /// <summary>The cells of the sheet, indexed [row, column] from 1.</summary>
        public Range Cells
        {
            get { return new Range(Sheet, 1, 1, XLHelper.MaxRowNumber, XLHelper.MaxColumnNumber); }
        }

        /// <summary>Blocks by their cell addresses: Range["A1", "C4"], or Range["A1", Missing.Value] for one cell.</summary>
        public Range Range
        {
            get { return Cells; }
        }

        /// <summary>The columns of the sheet (AutoFit widens the used ones to their contents).</summary>
        public Range Columns
        {
            get { return Cells; }
        }

        public Shapes Shapes
        {
            get { return new Shapes(Sheet); }
        }

        /// <summary>Writes the sheet's workbook as an xlsx package to the file, whatever its extension; the other options are not used.</summary>
        public void SaveAs(string Filename, object FileFormat, object Password, object WriteResPassword, object ReadOnlyRecommended,
            object CreateBackup, object AddToMru, object TextCodepage, object TextVisualLayout, object Local)
        {
            using (var stream = new System.IO.MemoryStream())
            {
                Sheet.Workbook.SaveAs(stream);
                System.IO.File.WriteAllBytes(Filename, stream.ToArray());
            }
        }

        /// <summary>The block from the first to the last cell that holds a value (A1 alone on an empty sheet).</summary>
        public Range UsedRange
        {
            get
            {
                IXLRange used = Sheet.RangeUsed();
                if (used == null) return new Range(Sheet, 1, 1, 1, 1);
                return new Range(Sheet, used.FirstRow().RowNumber(), used.FirstColumn().ColumnNumber(),
                    used.LastRow().RowNumber(), used.LastColumn().ColumnNumber());
            }
        }
    }
}
