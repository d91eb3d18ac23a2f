// Part of the stand-in for the spreadsheet program's interop: a block of cells (one cell when its
// first and last cell are the same).
using System;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public class Range
    {
        private readonly IXLWorksheet sheet;
        private readonly int firstRow, firstColumn, lastRow, lastColumn;

        internal Range(IXLWorksheet sheet, int firstRow, int firstColumn, int lastRow, int lastColumn)
        {
            this.sheet = sheet;
            this.firstRow = firstRow;
            this.firstColumn = firstColumn;
            this.lastRow = lastRow;
            this.lastColumn = lastColumn;
        }

        /// <summary>The rows of the block (Count gives their number).</summary>
        public Range Rows
        {
            get { return this; }
        }

        public int Count
        {
            get { return lastRow - firstRow + 1; }
        }

        /// <summary>The cell [row, column] counted from the block's first cell (1-based); setting it sets the cell's value.</summary>
        /// <summary>With cell addresses ("A1", "C4"; the second may be left out) or two cells it is the block between them.</summary>
        public dynamic this[object RowIndex, object ColumnIndex]
        {
            get
            {
                if (RowIndex is string) return Block((string)RowIndex, ColumnIndex as string ?? (string)RowIndex);
                if (RowIndex is Range) return Span((Range)RowIndex, ColumnIndex as Range ?? (Range)RowIndex);
                return Cell(RowIndex, ColumnIndex);
            }
            set
            {
                Range cell = Cell(RowIndex, ColumnIndex);
                cell.Value = value is Range ? ((Range)value).Value : (object)value;
            }
        }

        private Range Cell(object rowIndex, object columnIndex)
        {
            int row = firstRow + Convert.ToInt32(rowIndex) - 1;
            // A column is given by its number or its letters ("A", "G").
            int column = firstColumn + (columnIndex is string ? XLHelper.GetColumnNumberFromLetter((string)columnIndex) : Convert.ToInt32(columnIndex)) - 1;
            return new Range(sheet, row, column, row, column);
        }

        private Range Block(string cell1, string cell2)
        {
            IXLAddress a = sheet.Cell(cell1).Address, b = sheet.Cell(cell2).Address;
            return new Range(sheet, Math.Min(a.RowNumber, b.RowNumber), Math.Min(a.ColumnNumber, b.ColumnNumber),
                Math.Max(a.RowNumber, b.RowNumber), Math.Max(a.ColumnNumber, b.ColumnNumber));
        }

        /// <summary>The block between two cells (or blocks) of the same sheet.</summary>
        private Range Span(Range a, Range b)
        {
            return new Range(sheet, Math.Min(a.firstRow, b.firstRow), Math.Min(a.firstColumn, b.firstColumn),
                Math.Max(a.lastRow, b.lastRow), Math.Max(a.lastColumn, b.lastColumn));
        }

        private IXLRange Cells
        {
            get { return sheet.Range(firstRow, firstColumn, lastRow, lastColumn); }
        }

        /// <summary>The horizontal alignment of every cell of the block.</summary>
        public object HorizontalAlignment
        {
            get { return First.Style.Alignment.Horizontal; }
            set
            {
                switch ((XlHAlign)Convert.ToInt32(value))
                {
                    case XlHAlign.xlHAlignCenter: Cells.Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center; break;
                    case XlHAlign.xlHAlignRight: Cells.Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right; break;
                    default: Cells.Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left; break;
                }
            }
        }

        /// <summary>Widens the block's used columns to their contents.</summary>
        public void AutoFit()
        {
            foreach (IXLColumn column in sheet.ColumnsUsed(c => c.ColumnNumber() >= firstColumn && c.ColumnNumber() <= lastColumn))
                column.AdjustToContents();
        }

        public Font Font
        {
            get { return new Font(Cells); }
        }

        public Borders Borders
        {
            get { return new Borders(Cells); }
        }

        private IXLCell First
        {
            get { return sheet.Cell(firstRow, firstColumn); }
        }

        /// <summary>The first cell's value: null when empty, a double for a number, else the text, truth value or date.</summary>
        public object Value
        {
            get
            {
                XLCellValue value = First.Value;
                if (value.IsBlank) return null;
                if (value.IsNumber) return value.GetNumber();
                if (value.IsBoolean) return value.GetBoolean();
                if (value.IsDateTime) return value.GetDateTime();
                return value.ToString();
            }
            set
            {
                IXLCell cell = First;
                if (value == null) cell.Value = Blank.Value;
                else if (value is string) cell.Value = (string)value;
                else if (value is bool) cell.Value = (bool)value;
                else if (value is DateTime) cell.Value = (DateTime)value;
                else cell.Value = Convert.ToDouble(value);
            }
        }

        /// <summary>The first cell's number format.</summary>
        public object NumberFormat
        {
            get { return First.Style.NumberFormat.Format; }
            set { First.Style.NumberFormat.Format = Convert.ToString(value); }
        }
    }
}
