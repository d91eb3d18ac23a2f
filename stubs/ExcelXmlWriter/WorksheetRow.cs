// Part of the stand-in for the spreadsheet-XML writer library: one row of a sheet.
namespace CarlosAg.ExcelXmlWriter
{
    public sealed class WorksheetRow
    {
        public WorksheetCellCollection Cells { get; } = new WorksheetCellCollection();
    }
}
