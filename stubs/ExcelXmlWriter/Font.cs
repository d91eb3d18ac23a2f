// Part of the stand-in for the spreadsheet-XML writer library: the font of a style.
namespace CarlosAg.ExcelXmlWriter
{
    public sealed class Font
    {
        public bool Bold { get; set; }
    }
}
