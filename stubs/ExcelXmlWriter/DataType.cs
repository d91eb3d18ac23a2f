// Part of the stand-in for the spreadsheet-XML writer library: the type of a cell's value.
namespace CarlosAg.ExcelXmlWriter
{
    public enum DataType
    {
        NotSet,
        String,
        Number,
        DateTime,
        Boolean,
        Error
    }
}
