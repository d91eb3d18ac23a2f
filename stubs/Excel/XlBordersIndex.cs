// Part of the stand-in for the spreadsheet program's interop: which edge of a block a border is.
namespace Microsoft.Office.Interop.Excel
{
    public enum XlBordersIndex
    {
        xlEdgeLeft = 7,
        xlEdgeTop = 8,
        xlEdgeBottom = 9,
        xlEdgeRight = 10,
    }
}
