// Part of the stand-in for the spreadsheet-XML writer library: one cell: its text, type and style.
namespace CarlosAg.ExcelXmlWriter
{
    public sealed class WorksheetCell
    {
        public WorksheetCell()
        {
        }

        public WorksheetCell(string text)
            : this(text, DataType.String)
        {
        }

        public WorksheetCell(string text, string styleId)
            : this(text, DataType.String, styleId)
        {
        }

        public WorksheetCell(string text, DataType type)
            : this(text, type, null)
        {
        }

        public WorksheetCell(string text, DataType type, string styleId)
        {
            Text = text;
            Type = type;
            StyleID = styleId;
        }

        public string Text { get; set; }

        public DataType Type { get; set; }

        public string StyleID { get; set; }
    }
}
