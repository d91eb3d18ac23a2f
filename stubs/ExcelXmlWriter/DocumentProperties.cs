// Part of the stand-in for the spreadsheet-XML writer library: the workbook's document properties.
using System;

namespace CarlosAg.ExcelXmlWriter
{
    public sealed class DocumentProperties
    {
        public string Title { get; set; }

        public string Author { get; set; }

        public DateTime Created { get; set; }
    }
}
