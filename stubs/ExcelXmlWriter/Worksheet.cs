// Part of the stand-in for the spreadsheet-XML writer library: one named sheet.
namespace CarlosAg.ExcelXmlWriter
{
    public sealed class Worksheet
    {
        public Worksheet(string name)
        {
            Name = name;
        }

        public string Name { get; set; }

        public WorksheetTable Table { get; } = new WorksheetTable();
    }
}
