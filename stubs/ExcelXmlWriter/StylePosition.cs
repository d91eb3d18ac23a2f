// Part of the stand-in for the spreadsheet-XML writer library: the edge a border is drawn on.
namespace CarlosAg.ExcelXmlWriter
{
    public enum StylePosition
    {
        NotSet,
        Bottom,
        Left,
        Right,
        Top
    }
}
