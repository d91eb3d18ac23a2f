// Part of the stand-in for the spreadsheet-XML writer library: the line of a border.
namespace CarlosAg.ExcelXmlWriter
{
    public enum LineStyleOption
    {
        NotSet,
        None,
        Continuous,
        Dash,
        Dot
    }
}
