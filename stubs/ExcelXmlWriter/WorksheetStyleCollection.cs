// Part of the stand-in for the spreadsheet-XML writer library: the workbook's styles.
using System.Collections.Generic;

namespace CarlosAg.ExcelXmlWriter
{
    public sealed class WorksheetStyleCollection : List<WorksheetStyle>
    {
        public WorksheetStyle Add(string id)
        {
            WorksheetStyle style = new WorksheetStyle(id);
            Add(style);
            return style;
        }
    }
}
