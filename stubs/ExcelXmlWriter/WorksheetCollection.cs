// Part of the stand-in for the spreadsheet-XML writer library: the sheets of a workbook.
using System.Collections.Generic;

namespace CarlosAg.ExcelXmlWriter
{
    public sealed class WorksheetCollection : List<Worksheet>
    {
        public Worksheet Add(string name)
        {
            Worksheet sheet = new Worksheet(name);
            Add(sheet);
            return sheet;
        }
    }
}
