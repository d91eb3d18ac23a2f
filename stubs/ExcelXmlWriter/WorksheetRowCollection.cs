// Part of the stand-in for the spreadsheet-XML writer library: the rows of a sheet.
using System.Collections.Generic;

namespace CarlosAg.ExcelXmlWriter
{
    public sealed class WorksheetRowCollection : List<WorksheetRow>
    {
        public WorksheetRow Add()
        {
            WorksheetRow row = new WorksheetRow();
            Add(row);
            return row;
        }
    }
}
