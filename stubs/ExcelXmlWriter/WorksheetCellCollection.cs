// Part of the stand-in for the spreadsheet-XML writer library: the cells of a row.
using System.Collections.Generic;

namespace CarlosAg.ExcelXmlWriter
{
    public sealed class WorksheetCellCollection : List<WorksheetCell>
    {
        public WorksheetCell Add()
        {
            WorksheetCell cell = new WorksheetCell();
            Add(cell);
            return cell;
        }

        public WorksheetCell Add(string text)
        {
            WorksheetCell cell = new WorksheetCell(text);
            Add(cell);
            return cell;
        }
    }
}
