// Part of the stand-in for the spreadsheet-XML writer library: the cell table of a sheet.
namespace CarlosAg.ExcelXmlWriter
{
    public sealed class WorksheetTable
    {
        public WorksheetRowCollection Rows { get; } = new WorksheetRowCollection();
    }
}
