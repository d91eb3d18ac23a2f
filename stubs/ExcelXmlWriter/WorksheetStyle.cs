// Part of the stand-in for the spreadsheet-XML writer library: a named cell style.
namespace CarlosAg.ExcelXmlWriter
{
    public sealed class WorksheetStyle
    {
        public WorksheetStyle(string id)
        {
            ID = id;
        }

        public string ID { get; }

        public Font Font { get; } = new Font();

        public WorksheetStyleBorderCollection Borders { get; } = new WorksheetStyleBorderCollection();
    }
}
